/*
 * Reacts to an edit in a grid of load stops, choosing its work by the column the edited cell
 * belongs to. An edit in the address column rechecks the address of every row. For brokers whose
 * name contains AMAZON that check uses broker code lookups; otherwise it uses a routing address
 * search that also fills time-zone and coordinate columns when they exist. An edit in the date or
 * time column rewrites that one cell through the Helper parsers. After any of these, the edited
 * row gets a stop number when it has an address. getMasterEditForm separately keeps a single
 * edit-load window, tracked through a handle stored on frmELNEBEX.
 */
using SyneRex.BusinessLogic.address_distance;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.edits
{
    public class dgvEditsAndFormats
    {

        public dgvEditsAndFormats(DataGridView dgvWithStops, string brokerName, int rowIndex, int columnIndex, string stopNumberColumnName, string stopAddressColumnName, string stopDateColumnName, string stopTimeColumnName, Dictionary<int, string> columnIndexAndColumnName, string stopTimeZoneColumnName = "Time Zone", string stopLatLonColumnName = "Lat_Lon")
        {
            // Header cells report index -1, and the grid's blank new row holds no data yet, so
            // both are ignored.
            if (rowIndex > -1 && columnIndex > -1 && !dgvWithStops.Rows[rowIndex].IsNewRow)
            {
                // An unmapped column leaves addressHeader null, so none of the branches match, but
                // the stop-number step at the end still runs.
                columnIndexAndColumnName.TryGetValue(columnIndex, out string addressHeader);

                try

                {
                    // An address edit reprocesses every row, not only the edited one.
                    if (addressHeader == stopAddressColumnName)
                    {
                        if (brokerName.ToUpper().Contains("AMAZON"))
                        {
                            var brkrCodes = new DataTable();

                            // The code table is read fresh on every address edit.
                            using (var aData = new MySqlDataAdapter("SELECT * FROM tblBrokerCodes", Helper.ConnectionString))
                            {
                                aData.Fill(brkrCodes);
                            }
                            var thisCode = "";

                            foreach (DataGridViewRow row in dgvWithStops.Rows)
                            {
                                if (!row.IsNewRow)
                                {
                                    thisCode = row.Cells[stopAddressColumnName].Value?.ToString() ?? "";

                                    // Quotes are doubled so that a code containing an apostrophe
                                    // still forms a valid filter expression.
                                    var brokerCodes = brkrCodes.Select("Code = '" + thisCode.Replace("'", "''") + "'");

                                    // A value that splits into exactly four comma parts counts as
                                    // already formatted and is left as is; *, DALLAS, TX 75201,
                                    // USA splits into four. A known code with any other shape is
                                    // replaced by the address found for the code's stored Zip.
                                    if (thisCode.Split(',').Length != 4 && brokerCodes.Count() > 0)
                                    {
                                        try
                                        {
                                            // A failed lookup is swallowed and leaves the cell as
                                            // typed.
                                            row.Cells[stopAddressColumnName].Value = new addressValidater(brokerCodes[0]["Zip"].ToString()).address_Valid;
                                        }
                                        catch
                                        {

                                        }

                                    }
                                    else
                                    {
                                        // Text that is not a known code is validated as an address
                                        // itself.
                                        if (thisCode.Split(',').Length != 4)
                                        {
                                            try
                                            {
                                                row.Cells[stopAddressColumnName].Value = new addressValidater(thisCode).address_Valid;
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                }
                            }


                        }
                        else
                        {

                            // One try wraps the whole loop, so an exception in one row stops
                            // processing of every later row.
                            try
                            {
                                for (int r = 0; r < dgvWithStops.Rows.Count; r++)
                                {
                                    if (!dgvWithStops.Rows[r].IsNewRow)
                                    {
                                        if (dgvWithStops[stopAddressColumnName, r].Value != null && dgvWithStops[stopAddressColumnName, r].Value.ToString() != "")
                                        {
                                            // Four comma parts marks an address already in the
                                            // format written below, so it is not looked up again.
                                            if (dgvWithStops[stopAddressColumnName, r].Value.ToString().Split(',').Length != 4)
                                            {

                                                // The last five-digit run in the text becomes the
                                                // zip. For 12 MAIN ST 45678 DALLAS 75201 that is
                                                // 75201.
                                                MatchCollection mClctn = Regex.Matches(dgvWithStops[stopAddressColumnName, r].Value.ToString(), @"[0-9]{5}");
                                                string zipCode = "";
                                                string thisAddr = dgvWithStops[stopAddressColumnName, r].Value.ToString();
                                                foreach (dynamic m in mClctn)
                                                {
                                                    zipCode = m.Value.ToString();
                                                }

                                                addressValidater.ALK_Addr addr = SyneRex.BusinessLogic.address_distance.addressValidater.ALK_AddressFinder(thisAddr);
                                                addressValidater.Address address = addr.Address;
                                                // This text goes into the cell when the lookup finds
                                                // no city. It names the zip when one was found,
                                                // otherwise the whole upper-cased address.
                                                string value = zipCode + " is not a valid routing Zip Code";
                                                if (zipCode != "")
                                                {
                                                    value = zipCode + " is not a valid routing Zip Code";
                                                }
                                                else
                                                {
                                                    value = thisAddr.ToUpper() + " is not a valid routing Address";
                                                }

                                                string timeZone = "";
                                                string coords = "";

                                                if (address != null && address.City != null)
                                                {
                                                    // A found city produces the four-part form. For
                                                    // example, city Dallas, state TX, zip 75201 and
                                                    // country US give *, DALLAS, TX 75201, USA, while
                                                    // other country codes are kept as given.
                                                    value = ("*, " + address.City + ", " + address.State + " " + address.Zip + ", " + (address.CountryAbbreviation.ToUpper() == "US" ? "USA" : address.CountryAbbreviation)).ToUpper();

                                                    timeZone = addr.TimeZone;
                                                    // Coordinates are stored longitude first, then
                                                    // latitude, separated by a comma.
                                                    coords = addr.Coords.Lon + "," + addr.Coords.Lat;
                                                }
                                                dgvWithStops[stopAddressColumnName, r].Value = value;
                                                // The time-zone and coordinate columns are optional.
                                                // When they exist, a failed lookup blanks them,
                                                // since timeZone and coords stay empty.
                                                if (dgvWithStops.Columns[stopTimeZoneColumnName] != null)
                                                {
                                                    dgvWithStops[stopTimeZoneColumnName, r].Value = timeZone;
                                                }
                                                if (dgvWithStops.Columns[stopLatLonColumnName] != null)
                                                {
                                                    dgvWithStops[stopLatLonColumnName, r].Value = coords;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    else if (addressHeader == stopDateColumnName)
                    {
                        try
                        {
                            var dte = "";
                            // Dots become slashes before parsing, so a dotted entry is read like a
                            // slashed one. Item2 of the result replaces the cell. An empty cell
                            // throws on ToString, and the catch leaves it unchanged.
                            dte = dgvWithStops[stopDateColumnName, rowIndex].Value.ToString().Replace(".", "/");
                            dgvWithStops[stopDateColumnName, rowIndex].Value = Helper.getDates(dte).Item2;
                        }
                        catch
                        {

                        }
                    }
                    else if (addressHeader == stopTimeColumnName)
                    {
                        var tm = "";
                        try
                        {
                            tm = dgvWithStops[stopTimeColumnName, rowIndex].Value.ToString();

                            // As with dates, an empty cell throws and is skipped; otherwise Item2
                            // of Helper.getTimes replaces the typed value.
                            dgvWithStops[stopTimeColumnName, rowIndex].Value = Helper.getTimes(tm).Item2;

                        }
                        catch
                        {

                        }
                    }


                }
                catch
                {

                }


                try
                {
                    // The edited row is numbered from its position whenever it has an address,
                    // e.g. row index 2 becomes stop 3. This runs after an edit in any column.
                    if (dgvWithStops[stopAddressColumnName, rowIndex].Value != null && !string.IsNullOrWhiteSpace(dgvWithStops[stopAddressColumnName, rowIndex].Value.ToString()))
                    {
                        dgvWithStops[stopNumberColumnName, rowIndex].Value = (rowIndex + 1);
                    }

                }
                catch { }


            }
        }

        /// <summary>
        /// Reuses the edit-load form whose handle was stored on frmELNEBEX, or creates one.
        /// Control.FromHandle gives null once that handle no longer belongs to a live control,
        /// which leads to a new form. Reading Handle forces the new window's handle to exist so it
        /// can be stored before Show. The return value is always Done.
        /// </summary>
        public static string getMasterEditForm()
        {
            var _frmMasterEdit = frmELNEBEX.masterEdit_handle == IntPtr.Zero ? null : Control.FromHandle(frmELNEBEX.masterEdit_handle) as Form;
            if (_frmMasterEdit != null)
            {
                _frmMasterEdit.Show();
                _frmMasterEdit.BringToFront();
            }
            else
            {
                var fEditLoad = new SyneRex.UI.frmEditLoad
                {
                    TopLevel = true
                };

                frmELNEBEX.masterEdit_handle = fEditLoad.Handle;
                fEditLoad.Show();
                fEditLoad.BringToFront();
            }
            return "Done";
        }
    }
}
