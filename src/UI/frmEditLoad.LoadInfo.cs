/*
 * Fills the load editor for one load number: it fetches the load through `get_load_data`, builds
 * five small tables (stops, amounts, people, documents, vehicles) from the load row and from
 * lookups in the driver, dispatcher, owner, truck and trailer tables, and binds them to grids.
 * Lookup tables that come back empty are filled by a background worker, and the method pumps UI
 * messages until that worker ends. A `finally` block then styles every grid, using the column
 * names built here or carried by the bound lists. It also checks the database for other
 * uncancelled loads that share this one's key fields and opens a duplicate-load window when any
 * exist.
 */
using SyneRex.BusinessLogic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmEditLoad : Form
    {
        /// <summary>
        /// Any exception in the main body is swallowed and ends filling silently. The `finally`
        /// block still runs in every case, including the early return for a blank load number, so
        /// grid styling and the duplicate check always get a chance to run.
        /// </summary>
        private void showLoadInfo(string load_number)
        {
            // Built up front so that `loadData` is never null when the code below or the `finally`
            // block reads it before `get_load_data` is reached, as in the blank-number return.
            SyneRex.BusinessLogic.Load_Data loadData = new SyneRex.BusinessLogic.Load_Data();
            try
            {
                DataTable dtDriver, dtDispatcher, dtOwner, dtDocuments, dtTrucks, dtTrailers;
                // A blank or whitespace number returns here. `loadData` is then still the freshly
                // constructed instance, and the `finally` block still runs against it.
                if(string.IsNullOrWhiteSpace(load_number)) { return; }
                // The last four strings act as shared scratch slots. Dispatcher, drivers and owner
                // each reuse them in turn for name, phone and email, so each lookup below resets
                // them before filling its row.
                string dispatcher = "", driver1 = "", driver2 = "", broker = "", truck = "", trailer = "", ownerID = "",
                       truckMakeModelYear = "", truckVIN = "", truckPlate = "", dispatcherPhone = "", driverEmail = "",
                       trailerMakeModelYear = "", trailerVIN = "", trailerPlate = "", ownerDisplayName = ""
                    ;


                // These five tables are built locally and bound to grids further down. The
                // `finally` block addresses their columns by name, so renaming a column here
                // breaks that styling.
                DataTable dt_stops = new DataTable();
                DataTable dt_amounts = new DataTable();
                DataTable dt_people = new DataTable();
                DataTable dt_documents = new DataTable();
                DataTable dt_vehicles = new DataTable();
                dt_stops.Columns.Add("Stop", typeof(string));
                dt_stops.Columns.Add("Stop_Address", typeof(string));
                dt_stops.Columns.Add("Stop_Date", typeof(string));
                dt_stops.Columns.Add("Stop_Time", typeof(string));

                dt_amounts.Columns.Add("Title", typeof(string));
                dt_amounts.Columns.Add("Amount", typeof(Double));

                dt_people.Columns.Add("Department", typeof(string));
                dt_people.Columns.Add("Number", typeof(string));
                dt_people.Columns.Add("Name", typeof(string));
                dt_people.Columns.Add("Phone", typeof(string));
                dt_people.Columns.Add("Email", typeof(string));

                dt_documents.Columns.Add("Title", typeof(string));
                dt_documents.Columns.Add("Date", typeof(string));
                dt_documents.Columns.Add("Doc_Name", typeof(string));

                dt_vehicles.Columns.Add("Vehicle_Type", typeof(string));
                dt_vehicles.Columns.Add("Vehicle_Number", typeof(string));
                dt_vehicles.Columns.Add("Vehicle_Make_Model", typeof(string));
                dt_vehicles.Columns.Add("Vehicle_VIN", typeof(string));
                dt_vehicles.Columns.Add("Vehicle_Plate", typeof(string));


                // Starts empty so that the dispatch-percent lookup further down sees zero rows
                // when the load is not found.
                DataTable dtLoads = new DataTable();
                loadData = SyneRex.DataAccess.getData.get_load_data(load_number);
                // The form field takes the fetch result before the found check, so it also holds a
                // null or not-found result.
                currLoad = loadData;
                // On a missing load, the broker, invoice, ID and mileage controls are reset and
                // the cancel button returns to its "Cancel Load" state. The five grid tables stay
                // empty but are still bound below.
                if (loadData == null || loadData.loadFound == false)
                {
                    cmbEditLoadBroker.Text = "";
                    cmbEditLoadInvoice.Text = "";
                    lblEditLoadID.Text = "";
                    lblLoadMiles.Text = "Empty: 0.0 Loaded: 0.0";
                    btn_LoadsCancel.Text = "Cancel Load";
                    btn_LoadsCancel.BackColor = Color.Orange;
                    lblFactorSelectedBrokerName.Text = "";



                }
                else
                {
                    // Loads and documents come from lists on the fetched load. The other lookups
                    // come from `getTableData`, and any table that is empty is refetched below.
                    dtLoads = SyneRex.DataAccess.getData.CreateDataTable(loadData.Load_All);
                    dtDocuments = SyneRex.DataAccess.getData.CreateDataTable(loadData.Documents_All);


                    dtDriver = SyneRex.DataAccess.getData.getTableData(@"Drivers");
                    dtDispatcher = SyneRex.DataAccess.getData.getTableData(@"Dispatchers");
                    dtOwner = SyneRex.DataAccess.getData.getTableData(@"Owners");
                    dtTrucks = SyneRex.DataAccess.getData.getTableData(@"Trucks");
                    dtTrailers = SyneRex.DataAccess.getData.getTableData(@"Trailers");

                    // The `DoWork` and `RunWorkerCompleted` lambdas capture these locals by
                    // reference. When the completion handler reassigns them, the code after the
                    // wait loop sees the new tables.
                    BackgroundWorker loadTablesBW = new BackgroundWorker();
                    loadTablesBW.DoWork += (s, ee) =>
                    {
                        // Runs on a worker thread and only calls `getTablesFromDB` for tables that
                        // are null or have no rows. It reassigns nothing; the completion handler
                        // rereads the tables.
                        if (dtLoads == null || dtLoads.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Loads"); }
                        if (dtDriver == null || dtDriver.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Drivers"); }
                        if (dtDispatcher == null || dtDispatcher.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Dispatchers"); }
                        if (dtOwner == null || dtOwner.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Owners"); }
                        if (dtDocuments == null || dtDocuments.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Load_Documents"); }

                        if (dtTrucks == null || dtTrucks.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Trucks"); }
                        if (dtTrailers == null || dtTrailers.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Trailers"); }
                    };
                    loadTablesBW.RunWorkerCompleted += (s, ee) =>
                    {
                        // Runs back on the UI thread. It rereads with `getTableData` only the
                        // tables that were still null or empty before the worker started.
                        if (dtLoads == null || dtLoads.Rows.Count < 1) { dtLoads = SyneRex.DataAccess.getData.getTableData(@"Loads"); }
                        if (dtDriver == null || dtDriver.Rows.Count < 1) { dtDriver = SyneRex.DataAccess.getData.getTableData(@"Drivers"); }
                        if (dtDispatcher == null || dtDispatcher.Rows.Count < 1) { dtDispatcher = SyneRex.DataAccess.getData.getTableData(@"Dispatchers"); }
                        if (dtOwner == null || dtOwner.Rows.Count < 1) { dtOwner = SyneRex.DataAccess.getData.getTableData(@"Owners"); }
                        if (dtDocuments == null || dtDocuments.Rows.Count < 1) { dtDocuments = SyneRex.DataAccess.getData.getTableData(@"Load_Documents"); }
                        if (dtTrucks == null || dtTrucks.Rows.Count < 1) { dtTrucks = SyneRex.DataAccess.getData.getTableData(@"Trucks"); }
                        if (dtTrailers == null || dtTrailers.Rows.Count < 1) { dtTrailers = SyneRex.DataAccess.getData.getTableData(@"Trailers"); }

                    };
                    loadTablesBW.RunWorkerAsync();
                    // Blocks this method until the worker finishes. `DoEvents` keeps the form
                    // pumping messages, so the completion handler posted to the UI thread can run
                    // before the code below reads the tables.
                    while (loadTablesBW.IsBusy)
                    {
                        Application.DoEvents();
                    }

                    // Expression columns give all three people tables a common `Full_Name`.
                    // Drivers copy `FullName`, while dispatchers and owners join first and last
                    // names with a space. Adding an existing column name throws, so each table
                    // gets the column only once.
                    if (!dtDriver.Columns.Contains(@"Full_Name"))
                    { dtDriver.Columns.Add("Full_Name", typeof(string), "FullName"); }
                    if (!dtDispatcher.Columns.Contains(@"Full_Name"))
                    { dtDispatcher.Columns.Add("Full_Name", typeof(string), "sFirstName + ' ' + sLastName"); }
                    if (!dtOwner.Columns.Contains(@"Full_Name"))
                    { dtOwner.Columns.Add("Full_Name", typeof(string), "sFirstName + ' ' + sLastName"); }



                    if (dtLoads == null || dtLoads.Rows.Count < 1) { SyneRex.DataAccess.getData.getTablesFromDB("Loads"); }

                    // Only the first matching row is used. With no match, every grid stays empty
                    // but bound, and the labels keep their old text.
                    DataRow[] foundWebLoad = dtLoads.Select(@"LoadNumber = '" + load_number + "'");
                    DataRow webLoad = null;
                    if (foundWebLoad.Count() > 0)
                    {
                        webLoad = foundWebLoad[0];

                        // Walks the fixed columns `Stop1` to `Stop12`. Blank stops are skipped,
                        // but the stop number keeps its slot: with `Stop3` blank, the rows are
                        // numbered 1, 2, 4 and so on.
                        for (int y = 1; y < 13; y++)
                        {
                            if (!string.IsNullOrWhiteSpace(webLoad["Stop" + y].ToString()))
                            {
                                // A date or time that cannot be parsed is shown as its stored text.
                                DateTime stopDate, stopTime;
                                // For example, a stored time of "14:30" becomes "02:30 PM", while
                                // text that does not parse, such as "TBD", is shown unchanged.
                                string stopDateText = webLoad["Stop" + y + "_Date"].ToString(), stopTimeText = webLoad["Stop" + y + "_Time"].ToString();
                                dt_stops.Rows.Add(y, webLoad["Stop" + y].ToString(), DateTime.TryParse(stopDateText, out stopDate) ? stopDate.ToString("MM/dd/yyyy") : stopDateText, DateTime.TryParse(stopTimeText, out stopTime) ? stopTime.ToString("hh:mm tt") : stopTimeText);
                            }
                        }

                        double LoadAmount, LoadLumper, LoadDetention, LoadTONU, LoadOther1;
                        // A blank field is parsed as "0", and any text that fails to parse also
                        // leaves the amount at 0, because `TryParse` sets the out value to zero on
                        // failure.
                        double.TryParse(string.IsNullOrWhiteSpace(webLoad["LoadAmount"].ToString()) ? "0" : webLoad["LoadAmount"].ToString(), out LoadAmount);
                        double.TryParse(string.IsNullOrWhiteSpace(webLoad["LoadLumper"].ToString()) ? "0" : webLoad["LoadLumper"].ToString(), out LoadLumper);
                        double.TryParse(string.IsNullOrWhiteSpace(webLoad["LoadDetention"].ToString()) ? "0" : webLoad["LoadDetention"].ToString(), out LoadDetention);
                        double.TryParse(string.IsNullOrWhiteSpace(webLoad["LoadTONU"].ToString()) ? "0" : webLoad["LoadTONU"].ToString(), out LoadTONU);
                        double.TryParse(string.IsNullOrWhiteSpace(webLoad["LoadOther1"].ToString()) ? "0" : webLoad["LoadOther1"].ToString(), out LoadOther1);

                        // The four fixed charges always get a row, even at zero, so the amounts
                        // grid shows at least four lines for a found load.
                        dt_amounts.Rows.Add("Amount", LoadAmount);
                        dt_amounts.Rows.Add("Lumper", LoadLumper);
                        dt_amounts.Rows.Add("Detention", LoadDetention);
                        dt_amounts.Rows.Add("TONU", LoadTONU);
                        // The fifth row appears only when a custom title is stored, and that title
                        // becomes the row label. An `LoadOther1` amount with no title is not
                        // shown.
                        if (!string.IsNullOrWhiteSpace(webLoad["LoadOtherTitle1"].ToString()))
                        {
                            dt_amounts.Rows.Add(webLoad["LoadOtherTitle1"].ToString(), LoadOther1);
                        }


                        dispatcher = webLoad["LoadDispatcher"].ToString();
                        driver1 = webLoad["LoadDriver1"].ToString();
                        driver2 = webLoad["LoadDriver2"].ToString();
                        broker = webLoad["LoadBroker"].ToString();
                        truck = webLoad["LoadTruck"].ToString();
                        trailer = webLoad["LoadTrailer"].ToString();
                        // Cleared here so that the values from the people rows start empty for
                        // this load.
                        ownerID = "";
                        ownerDisplayName = "";
                        dispatcherPhone = "";
                        driverEmail = "";


                        // Only the first matching truck and trailer are used. With no match, the
                        // detail strings keep their empty starting values, but both vehicle rows
                        // are still added below.
                        DataRow[] foundTruck = dtTrucks.Select(@"TrNumber = '" + truck + "'");
                        DataRow[] foundTrailer = dtTrailers.Select(@"TrailNumber = '" + trailer + "'");



                        if (foundTruck.Count() > 0)
                        {
                            DataRow tr = foundTruck[0];
                            // Year, make and model are upper-cased and joined with single spaces.
                            // A missing part leaves a double or trailing space.
                            truckMakeModelYear = (tr["TrYear"].ToString().ToUpper() + " " + tr["TrMake"].ToString().ToUpper() + " " + tr["TrModel"].ToString().ToUpper());
                            truckVIN = (tr["TrVIN"].ToString().ToUpper());
                            // The state is appended in parentheses only when present: plate
                            // "ABC123" with state "TX" gives "ABC123 (TX)", and without a state it
                            // stays "ABC123".
                            truckPlate = tr["TrRegistration"].ToString().ToUpper() + (!string.IsNullOrWhiteSpace(tr["TrStateReg"].ToString()) ? " (" + tr["TrStateReg"].ToString().ToUpper() + ")" : "");
                            // The owner row further down is looked up by this ID, so a load whose
                            // truck is not found gets an owner row with an empty ID, or none if
                            // the owner table is empty.
                            ownerID = (tr["OwnerID"].ToString());
                        }

                        if (foundTrailer.Count() > 0)
                        {
                            DataRow tr = foundTrailer[0];
                            trailerMakeModelYear = (tr["TrailYear"].ToString().ToUpper() + " " + tr["TrailMake"].ToString().ToUpper() + " " + tr["TrailModel"].ToString().ToUpper());
                            trailerVIN = (tr["TrailVIN"].ToString().ToUpper());
                            trailerPlate = tr["TrailRegNumber"].ToString().ToUpper() + (!string.IsNullOrWhiteSpace(tr["TrailStateReg"].ToString()) ? " (" + tr["TrailStateReg"].ToString().ToUpper() + ")" : "");
                        }

                        dt_vehicles.Rows.Add("Truck", truck, truckMakeModelYear, truckVIN, truckPlate);
                        dt_vehicles.Rows.Add("Trailer", trailer, trailerMakeModelYear, trailerVIN, trailerPlate);

                        // The dispatcher row is added even when no match is found, and it then
                        // carries only the staff number. Its email slot is still empty from the
                        // reset above.
                        if (dtDispatcher != null)
                        {
                            DataRow[] foundDispatcher = dtDispatcher.Select(@"sStaffNumber = '" + dispatcher + "'");
                            if (foundDispatcher.Count() > 0)
                            {

                                ownerDisplayName = foundDispatcher[0]["Full_Name"].ToString();
                                dispatcherPhone = foundDispatcher[0]["sPhone"].ToString();

                            }

                            dt_people.Rows.Add("Dispatcher", dispatcher, ownerDisplayName, dispatcherPhone, driverEmail);
                        }


                        if (dtDriver != null)
                        {

                            DataRow[] foundDriver1 = dtDriver.Select(@"DriverNumber = '" + driver1 + "'");
                            // Clears all three scratch slots so that a second driver missing from
                            // the table does not inherit the first driver's name, phone or email.
                            driverEmail = (driverEmail = dispatcherPhone = ownerDisplayName = @"");
                            if (foundDriver1.Count() > 0)
                            {

                                ownerDisplayName = foundDriver1[0]["Full_Name"].ToString();
                                dispatcherPhone = foundDriver1[0]["CellPhone"].ToString();
                                driverEmail = foundDriver1[0]["EmailAddress"].ToString();
                            }
                            dt_people.Rows.Add("Driver1", driver1, ownerDisplayName, dispatcherPhone, driverEmail);

                            // `Driver2` gets a row even when the load has no second driver. The
                            // row then shows an empty number and blank details.
                            DataRow[] foundDriver2 = dtDriver.Select(@"DriverNumber = '" + driver2 + "'");
                            driverEmail = (driverEmail = dispatcherPhone = ownerDisplayName = @"");
                            if (foundDriver2.Count() > 0)
                            {

                                ownerDisplayName = foundDriver2[0]["Full_Name"].ToString();
                                dispatcherPhone = foundDriver2[0]["CellPhone"].ToString();
                                driverEmail = foundDriver2[0]["EmailAddress"].ToString();
                            }
                            dt_people.Rows.Add("Driver2", driver2, ownerDisplayName, dispatcherPhone, driverEmail);
                        }

                        try
                        {
                            // Wrapped in its own `try`, so a failure in the owner lookup drops
                            // only the owner row and the documents and controls below are still
                            // filled. Unlike dispatchers and drivers, the owner row is skipped
                            // when the table has no rows.
                            if (dtOwner != null && dtOwner.Rows.Count > 0)
                            {
                                DataRow[] foundOwner = dtOwner.Select(@"sStaffNumber = '" + ownerID + "'");
                                driverEmail = (driverEmail = dispatcherPhone = ownerDisplayName = @"");
                                if (foundOwner.Count() > 0)
                                {

                                    // Builds the name directly from first and last name rather
                                    // than the `Full_Name` column added above. Both give the same
                                    // "First Last" form.
                                    ownerDisplayName = foundOwner[0]["sFirstName"].ToString() + " " + foundOwner[0]["sLastName"].ToString();
                                    dispatcherPhone = foundOwner[0]["sPhone"].ToString();
                                    driverEmail = foundOwner[0]["sEmailAddress"].ToString();

                                }

                                dt_people.Rows.Add("Owner", ownerID, ownerDisplayName, dispatcherPhone, driverEmail);
                            }
                        }
                        catch { }

                        // Documents are filtered again by load number and sorted by title, A to Z.
                        if (dtDocuments != null && dtDocuments.Rows.Count > 0)
                        {
                            DataRow[] foundDocs = dtDocuments.Select(@"LoadNumber = '" + load_number + "'", "Doc_Title ASC");
                            foreach (DataRow row in foundDocs)
                            {
                                dt_documents.Rows.Add(row["Doc_Title"].ToString(), row["Doc_Date"].ToString(), row["Doc_Name"].ToString());
                            }
                        }


                        // `broker` is never null here because it comes from `ToString`, so this
                        // shows the stored broker text.
                        lblFactorSelectedBrokerName.Text = broker == null ? "" : broker;



                        // Any non-blank value in `Cancelled` marks the load as cancelled. The
                        // button then offers a restore in green instead of a cancel in orange.
                        if (string.IsNullOrWhiteSpace(webLoad["Cancelled"].ToString()))
                        {
                            btn_LoadsCancel.Text = "Cancel Load";
                            btn_LoadsCancel.BackColor = Color.Orange;
                        }
                        else
                        {
                            btn_LoadsCancel.Text = "Restore Load";
                            btn_LoadsCancel.BackColor = Color.LightGreen;
                        }


                        cmbEditLoadBroker.Text = broker;
                        cmbEditLoadInvoice.Text = webLoad["LoadInvoiceNumber"].ToString();
                        lblEditLoadID.Text = webLoad["LoadID"].ToString();
                        // Both mileage texts go through `formatMy` with the arguments 2 and 1, and
                        // its `DoubleDouble` value fills the "Empty" and "Loaded" slots.
                        lblLoadMiles.Text = string.Format("Empty: {0} Loaded: {1}", new SyneRex.BusinessLogic.formats.formatMy(webLoad["LoadMappedDeadHeadMileage"].ToString(), 2, 1).DoubleDouble,
                                                             new SyneRex.BusinessLogic.formats.formatMy(webLoad["LoadMappedMileage"].ToString(), 2, 1).DoubleDouble);
                    }


                }

                // Each notice is shown only when its list exists and has entries, for example
                // "Notes: 3". Otherwise the label is blanked.
                lblAdjustmentsNotice.Text = loadData.Adjustments_All != null && loadData.Adjustments_All.Count > 0 ? string.Format("Adjustments: {0}", loadData.Adjustments_All.Count) : "";
                lblNotesNotice.Text = loadData.Notes_All != null && loadData.Notes_All.Count > 0 ? string.Format("Notes: {0}", loadData.Notes_All.Count) : "";

                lblActiveStatus.Visible = true;
                lblActiveStatus.Font = new Font("Segoe UI Black", 16, FontStyle.Regular);
                if (loadData != null && loadData.Load_All != null && loadData.Load_All.Count > 0)
                {
                    // Only the first color-code result for the first load row is used. An empty
                    // code value is shown as "Completed".
                    List<SyneRex.BusinessLogic.formats.format.color_code_load_result> load_codes = SyneRex.BusinessLogic.formats.format.color_code_load(null, null, loadData.Load_All[0]);
                    SyneRex.BusinessLogic.formats.format.controlBackColorAndForeColor(lblActiveStatus, load_codes[0].CodeBackColor, load_codes[0].CodeForeColor);
                    lblActiveStatus.Text = load_codes[0].CodeValue == "" ? "Completed" : load_codes[0].CodeValue;
                }
                else
                {
                    lblActiveStatus.Text = "Load Not Found!!!";
                    SyneRex.BusinessLogic.formats.format.controlBackColorAndForeColor(lblActiveStatus, Color.Yellow, Color.Black);
                }



                // These four grids take their columns from the properties of the listed objects.
                // The `finally` block names columns such as `IFTAID` and `AcceptPickUpDeliveryID`
                // that come from these lists.
                dgvLoadAdjustments.DataSource = SyneRex.DataAccess.getData.CreateDataTable(loadData.Adjustments_All);
                dgvLoadIFTAMiles.DataSource = SyneRex.DataAccess.getData.CreateDataTable(loadData.IFTA_All);
                dgvLoadAcceptStopsAndTimes.DataSource = SyneRex.DataAccess.getData.CreateDataTable(loadData.Accepts_All);
                dgvLoadNotes.DataSource = SyneRex.DataAccess.getData.CreateDataTable(loadData.Notes_All);



                dgvFactorAmounts.DataSource = dt_amounts;
                dgvFactorStops.DataSource = dt_stops;
                dgvFactorPeople.DataSource = dt_people;
                dgvFactorDocuments.DataSource = dt_documents;
                dgvFactorVehicles.DataSource = dt_vehicles;

                // The percent is taken from `driver1`'s most recent load by `LoadDate` in
                // `dtLoads`, not necessarily from this load. It stays "0" when nothing matches.
                string dispatchPercent = "0";
                if (dtLoads != null && dtLoads.Rows.Count > 0)
                {
                    DataRow[] foundLoad = dtLoads.Select(@"LoadDriver1 = '" + driver1 + "'", "LoadDate DESC");
                    if (foundLoad.Count() > 0)
                    {
                        dispatchPercent = foundLoad[0]["LoadDispatchPercent"].ToString();
                    }
                }
                txtLoadInfoChangeCarrierPercentFrom.Text = SyneRex.BusinessLogic.formats.format.percentFormat_from_db(dispatchPercent);
                txtLoadInfoChangeCarrierPercentDriverNumber.Text = driver1;
            }
            catch { }
            finally
            {
                // Styling runs inside its own `try`. A column name that is missing from any grid
                // throws and skips every step after it, including the visibility whitelists.
                try
                {
                    // `Doc_Name` is hidden from view but stays in the bound table.
                    dgvFactorDocuments.Columns["Doc_Name"].Visible = false;
                    dgvFactorAmounts.Columns["Amount"].DefaultCellStyle.Format = "C2";
                    dgvFactorAmounts.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    List<DataGridView> dgvs = new List<DataGridView>();
                    dgvs.Add(dgvFactorAmounts);
                    dgvs.Add(dgvFactorStops);
                    dgvs.Add(dgvFactorPeople);
                    dgvs.Add(dgvFactorDocuments);
                    dgvs.Add(dgvFactorVehicles);
                    dgvs.Add(dgvLoadAdjustments);
                    dgvs.Add(dgvLoadIFTAMiles);
                    dgvs.Add(dgvLoadNotes);
                    dgvs.Add(dgvLoadAcceptStopsAndTimes);

                    foreach (DataGridView dgv in dgvs)
                    {
                        // The same font, header colors, background and fill sizing are applied to
                        // all nine grids. Row headers and any initial selection are removed.
                        dgv.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                        dgv.RowHeadersVisible = false;
                        dgv.EnableHeadersVisualStyles = false;
                        dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;

                        dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        dgv.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                        dgv.BackgroundColor = Color.LightSkyBlue;
                        dgv.GridColor = frmELNEBEX.lightLightGrayText;
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        // Only the stops grid keeps the blank new-row line, so stops are the one
                        // list where users can add rows directly.
                        if (dgv.Name != "dgvFactorStops")
                        {
                            dgv.AllowUserToAddRows = false;
                        }
                        dgv.ClearSelection();
                    }

                    // The counts are read back from the bound tables and shown in the headers, for
                    // example "Stop Addresses   (3)" and "Files: 2". A grid with no data source
                    // counts as 0.
                    int stopCount = dgvFactorStops.DataSource == null ? 0 : ((DataTable)dgvFactorStops.DataSource).Rows.Count;
                    int docCount = dgvFactorDocuments.DataSource == null ? 0 : ((DataTable)dgvFactorDocuments.DataSource).Rows.Count;
                    dgvFactorStops.Columns["Stop_Address"].HeaderText = string.Format("Stop Addresses   ({0})", stopCount);

                    // With `Fill` sizing, fill weights are relative shares, not pixels. In the
                    // stops grid, the address column's 299 out of a total of 535 gives it a little
                    // over half the width.
                    dgvFactorAmounts.Columns["Amount"].FillWeight = 91;
                    dgvFactorAmounts.Columns["Amount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvFactorAmounts.Columns["Title"].FillWeight = 86;

                    dgvFactorStops.Columns["Stop"].FillWeight = 50;
                    dgvFactorStops.Columns["Stop_Address"].FillWeight = 299;
                    dgvFactorStops.Columns["Stop_Date"].FillWeight = 93;
                    dgvFactorStops.Columns["Stop_Time"].FillWeight = 93;
                    dgvFactorStops.Columns["Stop"].ReadOnly = true;
                    dgvFactorStops.Columns["Stop_Date"].HeaderText = "Date";
                    dgvFactorStops.Columns["Stop_Time"].HeaderText = "Time";

                    dgvFactorPeople.Columns["Department"].HeaderText = "Dept";
                    dgvFactorPeople.Columns["Department"].FillWeight = 56;
                    dgvFactorPeople.Columns["Number"].FillWeight = 52;
                    dgvFactorPeople.Columns["Name"].FillWeight = 180;
                    dgvFactorPeople.Columns["Phone"].FillWeight = 65;
                    dgvFactorPeople.Columns["Email"].FillWeight = 150;

                    dgvFactorDocuments.Columns["Title"].FillWeight = 75;
                    dgvFactorDocuments.Columns["Date"].FillWeight = 120;
                    dgvFactorDocuments.Columns["Title"].HeaderText = string.Format("Files: {0}", docCount);
                    dgvFactorDocuments.Columns["Date"].HeaderText = "Date Filed";

                    dgvFactorVehicles.Columns["Vehicle_Type"].FillWeight = 25;
                    dgvFactorVehicles.Columns["Vehicle_Number"].FillWeight = 35;
                    dgvFactorVehicles.Columns["Vehicle_Make_Model"].FillWeight = 95;
                    dgvFactorVehicles.Columns["Vehicle_VIN"].FillWeight = 55;
                    dgvFactorVehicles.Columns["Vehicle_Plate"].FillWeight = 40;
                    dgvFactorVehicles.Columns["Vehicle_Type"].HeaderText = "Vehicle";
                    dgvFactorVehicles.Columns["Vehicle_Number"].HeaderText = "Number";
                    dgvFactorVehicles.Columns["Vehicle_Make_Model"].HeaderText = "Make & Model";
                    dgvFactorVehicles.Columns["Vehicle_VIN"].HeaderText = "VIN";
                    dgvFactorVehicles.Columns["Vehicle_Plate"].HeaderText = "Plate & State";
                    dgvFactorVehicles.ScrollBars = ScrollBars.None;



                    // People and documents are fully read-only. In amounts, only the title is
                    // locked, so amounts stay editable.
                    dgvFactorPeople.ReadOnly = dgvFactorDocuments.ReadOnly = true;
                    dgvFactorAmounts.Columns["Title"].ReadOnly = true;

                    // The IFTA columns are each checked for null before use because they depend on
                    // the shape of `IFTA_All`. The adjustment and accept grids below are not
                    // checked, so a missing column there ends the styling.
                    if (dgvLoadIFTAMiles.Columns["IFTAID"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["IFTAID"].Visible = false;
                    }
                    if (dgvLoadIFTAMiles.Columns["EmptyLoaded"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["EmptyLoaded"].Visible = true;
                    }
                    try
                    {
                        if (dgvLoadIFTAMiles.Columns["State"] != null)
                        {
                            dgvLoadIFTAMiles.Columns["State"].FillWeight = 40;
                        }
                    }
                    catch { }
                    if (dgvLoadIFTAMiles.Columns["Miles_Total"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["Miles_Total"].FillWeight = 50;
                    }
                    if (dgvLoadIFTAMiles.Columns["EmptyLoaded"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["EmptyLoaded"].HeaderText = "Status";
                    }
                    if (dgvLoadIFTAMiles.Columns["Miles_Total"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["Miles_Total"].HeaderText = "Miles";
                    }
                    if (dgvLoadIFTAMiles.Columns["Miles_Total"] != null)
                    {
                        // The pattern "#.0" shows one decimal: 123.45 appears as 123.5, and 0.4 as
                        // .4 because "#" drops a leading zero.
                        dgvLoadIFTAMiles.Columns["Miles_Total"].DefaultCellStyle.Format = @"#.0";
                    }
                    if (dgvLoadIFTAMiles.Columns["Miles_Total"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["Miles_Total"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (dgvLoadIFTAMiles.Columns["Miles_Total"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["Miles_Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    dgvLoadIFTAMiles.Width = 165;
                    if (dgvLoadIFTAMiles.Columns["EmptyLoaded"] != null)
                    {
                        dgvLoadIFTAMiles.Columns["EmptyLoaded"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    dgvLoadAdjustments.Columns["IncomeAdjustmentsID"].Visible = false;
                    dgvLoadAdjustments.Columns["Amount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLoadAdjustments.Columns["AmountPaid"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLoadAdjustments.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLoadAdjustments.Columns["AmountPaid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLoadAdjustments.Columns["Amount"].DefaultCellStyle.Format = "C2";
                    dgvLoadAdjustments.Columns["AmountPaid"].DefaultCellStyle.Format = "C2";
                    dgvLoadAdjustments.DefaultCellStyle.Font = new Font("Segoe UI Black", 9, FontStyle.Regular);
                    dgvLoadIFTAMiles.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);

                    dgvLoadAcceptStopsAndTimes.Visible = true;
                    dgvLoadAcceptStopsAndTimes.Columns["AcceptPickUpDeliveryID"].Visible = false;
                    dgvLoadAcceptStopsAndTimes.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);

                    dgvLoadAcceptStopsAndTimes.Columns["StopNumber"].HeaderText = "Stop";
                    dgvLoadAcceptStopsAndTimes.Columns["Activity"].HeaderText = "Activity";
                    dgvLoadAcceptStopsAndTimes.Columns["ActivityDateTime"].HeaderText = "Activity Date & Time";
                    try
                    {
                        dgvLoadAcceptStopsAndTimes.Columns["StopNumber"].FillWeight = 230;
                    }
                    catch { }
                    dgvLoadAcceptStopsAndTimes.Columns["Activity"].FillWeight = 170;
                    dgvLoadAcceptStopsAndTimes.Columns["ActivityDateTime"].FillWeight = 140;
                    dgvLoadAcceptStopsAndTimes.Width = 540;

                    // The accept grid is sized to its header plus six rows, using the real row
                    // height when rows exist and 22 pixels per row otherwise. With a 25-pixel
                    // header and no rows, that is 25 + 132 = 157.
                    dgvLoadAcceptStopsAndTimes.Height = dgvLoadAcceptStopsAndTimes.ColumnHeadersHeight
                        + (dgvLoadAcceptStopsAndTimes.Rows.Count > 0 ? dgvLoadAcceptStopsAndTimes.Rows[0].Height * 6 : 22 * 6);
                    dgvLoadAcceptStopsAndTimes.Left = 10;



                    // This is made visible here, and the headers2 whitelist below keeps it shown.
                    dgvLoadAdjustments.Columns["OtherNumber"].Visible = true;
                    dgvLoadAdjustments.Columns["submittedTime"].Visible = false;
                    dgvLoadAdjustments.Columns["IncomeAdjustmentsID"].Visible = false;



                    // Renames adjustment headers and sets their widths. `Replace` only changes the
                    // "Paid" names, so "Date" and "Amount" keep their names as header text and
                    // become "Date Paid" and "Amount Paid" for the paid columns.
                    foreach (DataGridViewColumn col in dgvLoadAdjustments.Columns)
                    {
                        if (col.Name == "Date" || col.Name == "DatePaid")
                        {
                            col.FillWeight = 75;
                            col.HeaderText = col.Name.Replace("DatePaid", "Date Paid");
                        }
                        else if (col.Name.Contains("OtherNumber"))
                        {
                            col.HeaderText = "Description/Notes";
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        }
                        else if (col.Name == "LedgerAcc")
                        {
                            col.FillWeight = 100;
                            col.HeaderText = "Adjustment Name";
                        }
                        else if (col.Name == "Amount" || col.Name == "AmountPaid")
                        {
                            col.FillWeight = 75;
                            col.HeaderText = col.Name.Replace("AmountPaid", "Amount Paid");
                        }
                        else if (col.Name == "submittedBy")
                        {
                            col.FillWeight = 75;
                            col.HeaderText = "submitted By";
                        }
                    }



                    // These whitelists list the columns allowed to stay visible in the accept,
                    // adjustment and IFTA grids.
                    List<string> headers = "StopNumber,Activity,ActivityDateTime".Split(',').ToList();

                    List<string> headers2 = "Date,LedgerAcc,OtherNumber,Amount,DatePaid,AmountPaid,submittedBy,submittedTime".Split(',').ToList();


                    List<string> headers3 = "State,Miles_Total".Split(',').ToList();



                    // The whitelist loops only hide columns and never show them. They run last, so
                    // any column not listed ends up hidden whatever was set above, while a listed
                    // column such as `submittedTime` keeps the hidden state it was given earlier.
                    foreach (DataGridViewColumn col in dgvLoadAcceptStopsAndTimes.Columns)
                    {
                        if (!headers.Contains(col.Name)) { col.Visible = false; }
                    }

                    foreach (DataGridViewColumn col in dgvLoadAdjustments.Columns)
                    {
                        if (!headers2.Contains(col.Name)) { col.Visible = false; }
                    }
                    foreach (DataGridViewColumn col in dgvLoadIFTAMiles.Columns)
                    {
                        if (!headers3.Contains(col.Name)) { col.Visible = false; }
                    }

                }
                catch { }

                // These four labels are hidden on every call, whether or not a load was found.
                lblInvoiceToDelete.Visible = lblDocumentToDelete.Visible = lblEditLoadID.Visible = lblLocationUpdatedTime.Visible = false;
                if (loadData != null && loadData.loadFound)
                {
                    // Only the first load row is used. Its `LoadDate` is reformatted as yyyy-MM-dd
                    // to match the query.
                    SyneRex.BusinessLogic.Load_Data.Load l = loadData.Load_All[0];
                    // A load counts as a possible duplicate when it shares the company, date,
                    // first two stops, amount and first driver with this one and is not cancelled.
                    // Every value goes through `escapeSqlValue` before it is placed inside quotes.
                    DataTable dtDups = SyneRex.DataAccess.getData.get_dt(@"SELECT * FROM tblLoads1 WHERE LoadThisCo = '" + escapeSqlValue(frmELNEBEX._MC) +
                                                                            @"' AND LoadDate = '" + DateTime.Parse(l.LoadDate).ToString("yyyy-MM-dd") + @"'" +
                                                                            @" AND Stop1 = '" + escapeSqlValue(l.Stop1) + @"' AND Stop2 = '" + escapeSqlValue(l.Stop2) + @"' AND LoadAmount = '" + escapeSqlValue(l.LoadAmount) + @"'" +
                                                                            @" AND LoadDriver1 = '" + escapeSqlValue(l.LoadDriver1) + @"' AND Cancelled IS NULL"
                                                                           );
                    // The current load matches its own query, so more than one row means at least
                    // one other load with the same key fields exists.
                    if (dtDups.Rows.Count > 1)
                    {
                        // Both result tables are handed to the duplicate window through static
                        // fields before it is created. The document query lists this company's
                        // "Confirmation" documents, newest first by `Doc_ID`.
                        frmDuplicateLoad.duplicateLoads = dtDups;
                        frmDuplicateLoad.duplicateLoadDocs = SyneRex.DataAccess.getData.get_dt("SELECT Doc_ID, LoadNumber,Doc_Title,submittedBy,dateSubmitted,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + escapeSqlValue(frmELNEBEX._MC) + "' AND Doc_Title = 'Confirmation' ORDER BY Doc_ID DESC");

                        frmDuplicateLoad frmDP = new frmDuplicateLoad();
                        frmDP.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Turns any value into text, with null becoming an empty string through
        /// `Convert.ToString`. It then uses MySQL's escaping to neutralize quotes and backslashes
        /// so the text can sit inside a single-quoted SQL literal.
        /// </summary>
        private static string escapeSqlValue(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }
    }
}
