/*
 * Refreshes the load list on this form from a timer, and formats the load grids. Each tick sets
 * visibility and enabled state from static flags held on frmLogin, frmELNEBEX and
 * AssignDispatcherTruckToDriver. It then refreshes on a schedule and reloads frmELNEBEX.loadsLoc
 * when the carrier MC changes or an update flag or file is set. That one table is bound to
 * dgvLoadSelector, dgvLoadsHolderNewSetup and frmLogin.mLoads. showInvoiceFactorBOLs fills the
 * three summary buttons, displayLoads renames, formats, shows and orders columns, and
 * color_code_loads writes a status label and colour into each row header by reading cells by
 * column name.
 */
using SyneRex.DataAccess;
using SyneRex.UI;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {
        /// <summary>
        /// The order of steps matters: UI state flags, then the scheduled refresh, then an early
        /// return while frmLogin.loginInterval is non-empty, then the MC-driven reload, then the
        /// snapshot check, then the pointer flashers. Everything after the return is skipped while
        /// loginInterval stays set.
        /// </summary>
        private void timerForLoadUpdate_Tick(object sender, EventArgs e)
        {
            // Login state only controls visibility while the user is working in the load selector
            // or the detail panel. Otherwise visibility is left as it is.
            if (dgvLoadSelector.ContainsFocus || panelLoadDetail.ContainsFocus)
            {
                if (frmLogin.isLoggedIn == false)
                {
                    this.Visible = false;
                }
                else
                {
                    this.Visible = true;
                }
            }

            // dataGridView1 is hidden as soon as none of the five lookup fields (broker, both
            // drivers, truck, trailer) has focus.
            if (dataGridView1.Visible && !materialtxtBroker.ContainsFocus && !materialDriver1.ContainsFocus
                 && !materialDriver2.ContainsFocus && !materialTruck.ContainsFocus && !materialTrailer.ContainsFocus)
                dataGridView1.Visible = false;

            var enabled = true;
            // When auto-assign is enforced, the truck and carrier-percent fields are locked
            // together; the chained assignment gives both the same Enabled value.
            if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssign)
                enabled = false;
            materialTruck.Enabled =
            materialCarrierPercent.Enabled = enabled;

            var enabled2 = true;
            // The dispatcher fields follow their own flag, independently of the truck lock above.
            if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher)
                enabled2 = false;
            materialDispatcher.Enabled =
            materialDispatcherPercent.Enabled = enabled2;

            // The whole form stays disabled for as long as frmELNEBEX reports that a carrier
            // change is in progress.
            if (frmELNEBEX.currentlyChangingCarrier)
            {
                this.Enabled = false;
            }
            else this.Enabled = true;

            if (this.ContainsFocus)
                showMainMenu = true;

            // logOutMC records the MC text shown at this point of the tick, before the sync with
            // frmELNEBEX._MC further down can change it.
            logOutMC = materialMC.Text;

            // A refresh needs both conditions: more minutes than refreshRate have passed, and the
            // current hour is inside the inclusive start–end range. With a range of 7–18, 18:45
            // refreshes and 19:00 does not. previousUpdate is only reset inside the range, so
            // outside it the elapsed test keeps passing but nothing happens.
            if ((DateTime.Now.Subtract(previousUpdate)).TotalMinutes > frmELNEBEX.refreshRate)
            {
                if (DateTime.Now.Hour >= this.refreshStartHour && DateTime.Now.Hour <= this.refreshEndHour)
                {
                    previousUpdate = DateTime.Now;

                    refreshDataAuto();

                    clearLoad();

                    // The settings are re-read after each refresh, so edits take effect on the
                    // next cycle. ORDER BY ListItemsID DESC makes the newest row the one used.
                    var dt1dt1 = getData.get_dt("SELECT * FROM tblListItems WHERE Category = 'ELNEBEX Refresh Rate' ORDER BY ListItemsID DESC");

                    // A blank value falls back to 60 minutes. A non-numeric value makes TryParse
                    // write 0. If the table is empty or null, indexing Rows[0] throws, the catch
                    // swallows it and the previous value is kept.
                    try { int.TryParse((string.IsNullOrWhiteSpace(dt1dt1.Rows[0]["ListItem"].ToString()) ? "60" : dt1dt1.Rows[0]["ListItem"].ToString()), out frmELNEBEX.refreshRate); }
                    catch { }

                    // The "StartHour=" prefix is stripped, so a stored "StartHour=7" yields 7. A
                    // blank value defaults to 7.
                    try { int.TryParse((string.IsNullOrWhiteSpace(dt1dt1.Rows[0]["Other1"].ToString()) ? "7" : dt1dt1.Rows[0]["Other1"].ToString().Replace("StartHour=", "")), out this.refreshStartHour); }
                    catch { }

                    // Same as the start hour, with the "EndHour=" prefix and a default of 18.
                    try { int.TryParse((string.IsNullOrWhiteSpace(dt1dt1.Rows[0]["Other2"].ToString()) ? "18" : dt1dt1.Rows[0]["Other2"].ToString().Replace("EndHour=", "")), out this.refreshEndHour); }
                    catch { }

                }
            }

            // Focusing this form clears loginInterval. While another form holds focus and the
            // interval is set, the reload and pointer logic below does not run.
            if (this.ContainsFocus)
                frmLogin.loginInterval = "";

            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
                return;

            if (materialMC.Text != frmELNEBEX._MC)
                materialMC.Text = frmELNEBEX._MC;

            //Update MC
            if (frmELNEBEX.updateLoadsNow == "Yes" || this.current_mc_running != frmELNEBEX._MC || File.Exists(frmELNEBEX.updateLoadsNow_File))
            {
                // The reload fires on any of three triggers: updateLoadsNow is "Yes", the MC
                // differs from current_mc_running, or the update file exists. Storing the MC first
                // stops the MC trigger from firing again next tick.
                this.current_mc_running = frmELNEBEX._MC;
                materialMC.Text = frmELNEBEX._MC;

                previousUpdate = DateTime.Now;

                // Deleting the file makes the file trigger fire once. Errors are ignored, so a
                // file that cannot be deleted triggers a reload again on the next tick.
                try { File.Delete(frmELNEBEX.updateLoadsNow_File); } catch { }

                frmELNEBEX.updateLoadsNow = "";

                // On a carrier change, the button texts and load fields are reset. The selector is
                // bound to a query scoped to the new MC, with single quotes doubled for the SQL
                // literal, before the full list is loaded below.
                if (frmELNEBEX.changingCarrier == "Yes")
                {
                    frmELNEBEX.changingCarrier = "";
                    materialButtonInvoices.Text = "No Loads To Invoice";
                    materialButtonFactor.Text = "No Loads To Factor";
                    materialButtonBOLs.Text = "No BOLs Missing";

                    materialtxtLoadNumber.Text = "";
                    materialMC.Text = "";

                    var strSelectLoadNow = DataAccess.Helper.masterSelectLoad;
                    var tbl1 = getData.get_dt("SELECT " + strSelectLoadNow + " FROM tblLoads1 WHERE LoadThisCo = '" + (frmELNEBEX._MC ?? "").Replace("'", "''") + "' AND LoadNumber = '2___2_'");
                    dgvLoadSelector.DataSource = tbl1;
                }

                try
                {
                    // The query text is looked up under "Loads" in dictionary "1500". loadsLoc is
                    // only replaced when the result is non-null. NowTime of the first row is
                    // normalised to "yyyy-MM-dd HH:mm:ss" so the snapshot check below can compare
                    // it. An empty result throws at Rows[0], and the catch clears the flag.
                    var dict1 = getData.xmlTableQueryDictionary("1500");
                    dict1.TryGetValue("Loads", out string query);
                    var dt_tmp = getData.get_dt(query);
                    if (dt_tmp != null)
                    {
                        frmELNEBEX.loadsLoc = dt_tmp;
                        frmELNEBEX.updateLoadsNowTime = DateTime.Parse(frmELNEBEX.loadsLoc.Rows[0]["NowTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // Both grids and frmLogin.mLoads receive the same table instance, not separate
                    // copies.
                    frmLogin.mLoads = frmELNEBEX.loadsLoc;

                    dgvLoadSelector.DataSource = frmELNEBEX.loadsLoc;
                    dgvLoadsHolderNewSetup.DataSource = frmELNEBEX.loadsLoc;
                    materialLabel19.Text = "";

                    setInvoiceAndFactorLocationsAndSize();
                }
                catch { frmELNEBEX.updateLoadsNow = ""; }
                finally
                {
                    // The finally block runs whether or not the load failed: it clears the flag
                    // and clears the load detail through the Clear Load button handler.
                    frmELNEBEX.updateLoadsNow = "";

                    materialtxtLoadNumber.Text = "";
                    this.materialbtnClearLoad_Click(materialbtnClearLoad, null);

                    dgvLoadSelector.Focus();
                    // With more than two rows, the code selects row 1, invokes the click handler,
                    // then moves the current cell to LoadNumber of row 0. Any error here, such as
                    // a missing column, is swallowed.
                    if (this.dgvLoadSelector.Rows.Count > 2)
                        try
                        {
                            this.dgvLoadSelector.CurrentCell = this.dgvLoadSelector["LoadTime", 1];
                            dgvLoadSelector_Click(this.dgvLoadSelector, null);
                            this.dgvLoadSelector.CurrentCell = this.dgvLoadSelector["LoadNumber", 0];
                        }
                        catch { }

                    // getTablesFromDB runs on a worker thread with the loaded table.
                    // RunWorkerCompleted is raised back on the UI thread, where it updates the
                    // summary buttons.
                    BackgroundWorker bw = new BackgroundWorker();

                    bw.DoWork += (s, ee) =>
                    {
                        getData.getTablesFromDB("Loads", frmELNEBEX.loadsLoc, "");
                    };

                    bw.RunWorkerCompleted += (s, ee) =>
                    {

                        this.showInvoiceFactorBOLs();
                    };

                    bw.RunWorkerAsync();
                    // The loop pumps window messages until the worker finishes, so the tick does
                    // not return before the save completes. Other events, including later timer
                    // ticks, can run re-entrantly during this wait.
                    while (bw.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }

            // Snapshot check against the NowTime of three sources: the table bound to the holder
            // grid, the stored updateLoadsNowTime (2020-01-01 if blank) and loadsLoc. Any mismatch
            // rebinds everything. Example: holder shows 10:00 and loadsLoc shows 10:05, so the
            // grids rebind and the stored time becomes 10:05; the next tick then finds all three
            // equal.
            if (frmELNEBEX.loadsLoc != null && frmELNEBEX.loadsLoc.Rows.Count > 0 && frmELNEBEX.loadsLoc.Columns.Count > 10)
            {
                var dt1 = (DataTable)dgvLoadsHolderNewSetup.DataSource;
                if (dt1 != null && dt1.Columns.Count > 10 && dt1.Rows.Count > 0)
                {
                    // DateTime.Parse is not guarded here, so an unparsable NowTime throws out of
                    // the tick handler.
                    DateTime dtCurrent = DateTime.Parse(dt1.Rows[0]["NowTime"].ToString());
                    DateTime otherOne = DateTime.Parse(string.IsNullOrWhiteSpace(frmELNEBEX.updateLoadsNowTime) ? "2020-01-01" : frmELNEBEX.updateLoadsNowTime);

                    DateTime dtMini = DateTime.Parse(frmELNEBEX.loadsLoc.Rows[0]["NowTime"].ToString());

                    if (otherOne != dtMini || dtCurrent != dtMini)
                    {
                        frmELNEBEX.updateLoadsNowTime = dtMini.ToString("yyyy-MM-dd HH:mm:ss");
                        frmLogin.mLoads = frmELNEBEX.loadsLoc;

                        dgvLoadSelector.DataSource = frmELNEBEX.loadsLoc;
                        dgvLoadsHolderNewSetup.DataSource = frmELNEBEX.loadsLoc;
                        materialLabel19.Text = "";
                        this.showInvoiceFactorBOLs();
                        setInvoiceAndFactorLocationsAndSize();

                        materialtxtLoadNumber.Text = "";
                        // The leave handler is called directly with the cleared text so the detail
                        // area resets the same way as when the user leaves the field.
                        this.materialtxtLoadNumber_Leave(materialtxtLoadNumber, null);
                    }
                }
            }

            //NEW LOAD
            if (string.IsNullOrWhiteSpace(materialtxtBroker.Text))
            {
                // While Broker is empty, the pointer sits 3 pixels to the right of the New Load
                // button.
                lblNewLoadPointer.Left = (materialbtnNewLoad.Left + materialbtnNewLoad.Width) + 3;
                lblNewLoadPointer.Visible = true;
            }
            else
            {
                lblNewLoadPointer.Visible = false;
            }
            if (lblNewLoadPointer.Visible)
            {
                // The previous flasher state is passed in and the returned state stored, so the
                // flashing carries on across ticks.
                this.newLoadPointerFlasher = BusinessLogic.time_settings.time.controlFlasher(lblNewLoadPointer, Color.Yellow, Color.Black, this.newLoadPointerFlasher);
            }

            //NEW Document
            if (materiallblLoadColorCodedStatus.Text.ToLower().Contains("bol") || materiallblLoadColorCodedStatus.Text.ToLower().Contains("lumper"))
            {
                // The label word is swapped to match the status. If the status contains both
                // words, the lumper check runs second, so LUMPER wins. Each Replace only changes
                // the text if the label currently holds the other word.
                lblNewBOLPointer.Left = materialbtnNewDocument.Left;
                if (materiallblLoadColorCodedStatus.Text.ToLower().Contains("bol"))
                {
                    lblNewBOLPointer.Text = lblNewBOLPointer.Text.Replace("LUMPER", "BOL");
                }
                if (materiallblLoadColorCodedStatus.Text.ToLower().Contains("lumper"))
                {
                    lblNewBOLPointer.Text = lblNewBOLPointer.Text.Replace("BOL", "LUMPER");
                }

                lblNewBOLPointer.Visible = true;
            }
            else
            {
                lblNewBOLPointer.Visible = false;
            }
            if (lblNewBOLPointer.Visible)
            {
                // The BOL pointer uses its own state field, so the two pointers flash
                // independently.
                this.newBOLPointerFlasher = BusinessLogic.time_settings.time.controlFlasher(lblNewBOLPointer, Color.Yellow, Color.Black, this.newBOLPointerFlasher);
            }
        }

        /// <summary>
        /// Shows the counts and amounts for invoice, factor and missing-BOL on the three buttons,
        /// using the carrier's ready reports. A count of 0 shows the "No ..." text.
        /// </summary>
        public void showInvoiceFactorBOLs()
        {
            // The buttons keep their text unless loadsLoc exists and has more than one column.
            if (frmELNEBEX.loadsLoc != null && frmELNEBEX.loadsLoc.Columns.Count > 1)
            {
                var pa = BusinessLogic.Reports.generalNotices.get_the_ready_reports(frmELNEBEX._MC);

                materialLabel19.Text = "";

                int cc = pa.readyToInvoiceCount;
                int fc = pa.readyToFactorCount;
                int bc = pa.readyForBOLCount;

                double ca = pa.readyToInvoiceAmount;
                double fa = pa.readyToFactorAmount;
                double ba = pa.readyForBOLAmount;

                // With cc = 3 and ca = 1250.5, the button reads "Ready To Invoice", a line break,
                // then "$1,250.50 (3)" under a US culture. C2 uses the current culture's currency
                // format.
                materialButtonInvoices.Text = cc == 0 ? "No Loads To Invoice" : string.Format("Ready To Invoice \n{0} ({1})", ca.ToString("C2"), cc);
                materialButtonFactor.Text = fc == 0 ? "No Loads To Factor" : string.Format("Ready To Factor \n{0} ({1})", fa.ToString("C2"), fc);
                materialButtonBOLs.Text = bc == 0 ? "No BOLs Missing" : string.Format("Missing BOLs \n{0} ({1})", ba.ToString("C2"), bc);
                setInvoiceAndFactorLocationsAndSize();
            }
        }

        #region New Loads Displaying Setup

        /// <summary>
        /// Static, so it can format any grid. A non-null dtbl is bound first; otherwise the
        /// existing DataSource is reused. With neither, the method returns without formatting.
        /// </summary>
        public static void displayLoads(DataGridView dgvv, DataTable dtbl = null)
        {
            if (dtbl != null)
                dgvv.DataSource = dtbl;
            else
            {
                if (dgvv.DataSource == null)
                    return;
            }

            var dgvs = new List<DataGridView>() { dgvv };
            var oldColumns = @"LoadBroker,LoadNumber,LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadOtherTitle1,LoadDate,LoadTime,Stop1,Stop2,Stop3,Stop4,Stop5,Stop6,Stop7,Stop8,Stop9,Stop10,Stop11,Stop12,LoadLastStopDate,LoadLastStopTime,LoadDriver1,LoadDriver2,LoadTruck,LoadTrailer,LoadDispatcher,LoadDispatchFee,LoadMappedMileage,LoadMappedDeadHeadMileage,LoadDispatchPercent,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,LoadFactoredDate,LoadFactoredAmount,deadHeadStartStop,LoadLastStopAddress"
                    .Split(',').ToList();
            var newColumns = @"Broker,Load Number,Amount,Lumper,Detention,TONU,Other,Other Title,Load Date,Load Time,Pick Up,Stop2,Stop3,Stop4,Stop5,Stop6,Stop7,Stop8,Stop9,Stop10,Stop11,Stop12,Last Stop Date,Last Stop Time,Driver1,Driver2,Truck,Trailer,Dispatcher,Dispatch Fee,Mapped Mileage,Mapped Empty Mileage,Carrier Fee,Invoice Number,Invoice Date,Invoice Amount,Factored Date,Factored Amount,Empty From,Last Stop"
                .Split(',').ToList();

            var displayColumns = @"LoadDate,LoadTime,LoadDriver1,LoadTruck,LoadBroker,LoadAmount,LoadNumber,Stop1,LoadLastStopAddress,LoadLastStopDate,LoadLastStopTime,LoadLumper,LoadDetention,LoadTONU,LoadInvoiceDate,LoadInvoiceNumber,LoadInvoiceAmount,LoadFactoredAmount,LoadFactoredDate,LoadTrailer,LoadDispatcher,LoadDispatchFee"
                .Split(',').ToList();

            var forCurrency = @"LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadDispatchFee,LoadDispatchPercent,LoadInvoiceAmount,LoadFactoredAmount"
                .Split(',').ToList();

            // The two lists are paired by index, so newColumns[i] must stay the display name of
            // oldColumns[i]. After the first call, Add throws on duplicate keys and the catch
            // keeps the earlier mapping.
            for (var i = 0; i < oldColumns.Count; i++)
            {
                try { displayedLoadColumnsDictionary.Add(newColumns[i], oldColumns[i]); } catch { }
            }

            foreach (var dgv in dgvs)
            {
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(242, 242, 242);

                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgv.DefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                dgv.RowHeadersWidth = displayAllLoadsRowWidth;
                dgv.ColumnHeadersHeight = 44;
                dgv.GridColor = Color.FromArgb(242, 242, 242);
                dgv.BackgroundColor = frmELNEBEX.lightLightGray;
                dgv.AllowUserToAddRows = false;

                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    // Columns not in oldColumns are hidden. Mapped columns get their display
                    // header. Currency columns are right-aligned at 65 pixels; the other mapped
                    // columns autosize.
                    if (oldColumns.Contains(column.Name))
                    {
                        column.HeaderText = newColumns[oldColumns.IndexOf(column.Name)];

                        if (forCurrency.Contains(column.Name))
                        {
                            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            column.Width = 65;
                            // LoadDispatchFee and LoadDispatchPercent use the percent format, so
                            // 0.1 shows as "10.00%". The rest use currency format.
                            if (new List<string>() { "LoadDispatchFee", "LoadDispatchPercent" }.Contains(column.Name))
                                column.DefaultCellStyle.Format = "P2";
                            else
                                column.DefaultCellStyle.Format = "C2";
                        }
                        else
                        {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                    }
                    else
                    {
                        column.Visible = false;
                    }
                }

                // Only the listed columns are forced visible. Mapped columns left out of the list
                // keep their earlier visibility. Names that do not exist in the grid are skipped
                // by the catch.
                for (var x = 0; x < displayColumns.Count; x++)
                {
                    try { dgv.Columns[displayColumns[x]].Visible = true; }
                    catch { }
                }

                // userColumnOrderPreference holds display names, which are translated back through
                // the dictionary. Each visible column found gets its position in the preference
                // list as its DisplayIndex.
                for (var x = 0; x < userColumnOrderPreference.Count; x++)
                {
                    var newColName = userColumnOrderPreference[x];

                    string oldColName = "";
                    displayedLoadColumnsDictionary.TryGetValue(newColName, out oldColName);

                    if (dgv.Columns.Contains(oldColName) && dgv.Columns[oldColName].Visible)
                    {
                        dgv.Columns[oldColName].DisplayIndex = x;
                    }
                }

                // Unlike the guarded lookups above, this line throws if LoadAmount or LoadNumber
                // is missing from the grid.
                dgv.Columns["LoadAmount"].DefaultCellStyle.Font = dgv.Columns["LoadNumber"].DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Status rules in priority order: do-not-factor or do-not-invoice, then timing (Future,
        /// Active, or after the last stop, where paperwork, invoice and factor are checked). An
        /// unassigned driver, dispatcher or truck then prefixes the label and overrides the colour.
        /// Cancelled replaces the label, and the NEW and DUPLICATE? prefixes come last.
        /// </summary>
        private void color_code_loads(DataGridView dgvToFormat)
        {
            if (dgvToFormat.Rows.Count < 1)
            {
                return;
            }

            // These are colour names resolved with Color.FromName. "White" is never resolved; it
            // is mapped to the grid background colour when the header is styled.
            var colorActive = "LightBlue";
            var colorPending = "Yellow";
            var colorInvoice = "Green";
            var colorFactor = "LightGreen";
            var colorDocument = "Orange";
            var colorDoNotFactorDoNotInvoice = "DarkRed";
            var colorDriver = "Navy";
            var colorDispatcher = "Navy";
            var colorTruck = "Navy";
            var colorCancelled = "Gray";
            var forecolorCancelled = "Yellow";

            dgvToFormat.EnableHeadersVisualStyles = false;

            var cell_value = "";
            var color_to_use = "";
            var forecolor_to_use = "";

            foreach (DataGridViewRow row in dgvToFormat.Rows)
            {
                cell_value = "";
                color_to_use = "White";
                forecolor_to_use = "Black";

                if (!row.IsNewRow)
                {
                    DateTime loadStart;
                    // Only the text before the first space of LoadDate is joined with LoadTime,
                    // dropping any time part stored in the date. If parsing fails, the value stays
                    // DateTime.MinValue, which counts as a past time in the checks below.
                    DateTime.TryParse(string.Join(" ", row.Cells["LoadDate"].Value.ToString().Split(' ')[0], row.Cells["LoadTime"].Value.ToString()), out loadStart);
                    DateTime loadEnd;
                    DateTime.TryParse(string.Join(" ", row.Cells["LoadLastStopDate"].Value.ToString().Split(' ')[0], row.Cells["LoadLastStopTime"].Value.ToString()), out loadEnd);

                    row.HeaderCell.Style.ForeColor = Color.FromName("Black");

                    // A do-not-factor load that already has an invoice number gets a blank white
                    // status and skips every timing check.
                    if (row.Cells["doNotFactor"].Value != null && row.Cells["doNotFactor"].Value.ToString() == "Yes")
                    {
                        if (String.IsNullOrWhiteSpace(row.Cells["LoadInvoiceNumber"].Value.ToString()))
                        {
                            cell_value = "Do Not Factor";
                            color_to_use = colorDoNotFactorDoNotInvoice;
                            forecolor_to_use = "White";
                        }
                        else
                        {
                            cell_value = "";
                            color_to_use = "White";
                        }
                    }
                    else if (row.Cells["doNotInvoice"].Value != null && row.Cells["doNotInvoice"].Value.ToString() == "Yes")
                    {
                        cell_value = "Do Not Invoice";
                        color_to_use = colorDoNotFactorDoNotInvoice;
                        forecolor_to_use = "White";
                    }

                    // main logic

                    else if (loadStart > DateTime.Now)
                    {
                        cell_value = "Future";
                        color_to_use = colorActive;
                    }
                    else if (loadStart < DateTime.Now &&
                        loadEnd > DateTime.Now)
                    {
                        cell_value = "Active";
                        color_to_use = colorPending;
                    }
                    else if (loadEnd < DateTime.Now)
                    {
                        var rateConfirmationValue = "";
                        var bolValue = "";
                        var lumperValue = "";
                        // A document column is only treated as satisfied when it is null or holds
                        // its own name ("Confirmation", "BOL", "Lumper"). Any other text,
                        // including empty, adds the word to the label.
                        if (!(row.Cells["RateConfirmation"].Value == null || row.Cells["RateConfirmation"].Value.ToString() == "Confirmation"))
                        {
                            rateConfirmationValue = "Confirmation";
                        }
                        if (!(row.Cells["BOL"].Value == null || row.Cells["BOL"].Value.ToString() == "BOL"))
                        {
                            bolValue = "BOL";
                        }
                        // Lumper paperwork counts only when the lumper amount is non-zero.
                        // A blank amount counts as zero. double.Parse throws on a non-numeric amount.
                        if (!((row.Cells["LumperDoc"].Value == null || row.Cells["LumperDoc"].Value.ToString() == "Lumper") || (row.Cells["LoadLumper"].Value == null || string.IsNullOrWhiteSpace(row.Cells["LoadLumper"].Value.ToString()) || (double.Parse(row.Cells["LoadLumper"].Value.ToString()) == 0))))
                        {
                            lumperValue = "Lumper";
                        }

                        // Example: "Confirmation", "" and "Lumper" join to "Confirmation  Lumper".
                        // The double space is collapsed, the result trimmed, and the remaining
                        // space becomes a slash: "Confirmation/Lumper". Three empty values end as
                        // "".
                        var addedWords = string.Join(" ", new List<string>() { rateConfirmationValue, bolValue, lumperValue }).Replace("  ", " ").Trim().Replace(" ", "/");

                        if (addedWords.Length > 0)
                        {
                            cell_value = addedWords;
                            color_to_use = colorDocument;
                        }
                        else if (row.Cells["LoadInvoiceNumber"].Value != null && row.Cells["LoadInvoiceNumber"].Value.ToString() == "")
                        {
                            cell_value = "Invoice";
                            color_to_use = colorInvoice;
                            forecolor_to_use = "White";
                        }
                        else if (row.Cells["LoadFactoredDate"].Value != null && row.Cells["LoadFactoredDate"].Value.ToString() == "")
                        {
                            cell_value = "Factor";
                            color_to_use = colorFactor;
                        }
                        else
                        {
                            cell_value = "";
                            color_to_use = "White";
                        }
                    }
                    else
                    {
                        cell_value = "";
                        color_to_use = "White";
                    }

                    // Only the first unassigned role, in the order driver, dispatcher, truck, is
                    // reported. Example: a "BOL" status with no driver becomes "Driver/BOL" in
                    // navy with white text.
                    if (string.IsNullOrWhiteSpace(row.Cells["LoadDriver1"].Value.ToString()) || row.Cells["LoadDriver1"].Value.ToString() == "UNASSIGNED")
                    {
                        if (string.IsNullOrWhiteSpace(cell_value))
                            cell_value = "Driver";
                        else
                            cell_value = "Driver/" + cell_value;

                        color_to_use = colorDriver;
                        forecolor_to_use = "White";
                    }
                    else if (string.IsNullOrWhiteSpace(row.Cells["LoadDispatcher"].Value.ToString()) || row.Cells["LoadDispatcher"].Value.ToString() == "UNASSIGNED")
                    {
                        if (string.IsNullOrWhiteSpace(cell_value))
                            cell_value = "Dispatcher";
                        else
                            cell_value = "Dispatcher/" + cell_value;

                        color_to_use = colorDispatcher;
                        forecolor_to_use = "Yellow";
                    }
                    else if (string.IsNullOrWhiteSpace(row.Cells["LoadTruck"].Value.ToString()) || row.Cells["LoadTruck"].Value.ToString() == "UNASSIGNED")
                    {
                        if (string.IsNullOrWhiteSpace(cell_value))
                            cell_value = "Truck";
                        else
                            cell_value = "Truck/" + cell_value;

                        color_to_use = colorTruck;
                        forecolor_to_use = "Orange";
                    }

                    // Cancelled replaces the whole label and both colours, whatever was found
                    // above.
                    if (row.Cells["Cancelled"].Value != null && !string.IsNullOrWhiteSpace(row.Cells["Cancelled"].Value.ToString()))
                    {
                        cell_value = "Cancelled";
                        color_to_use = colorCancelled;
                        forecolor_to_use = forecolorCancelled;
                    }

                    // NEW is prefixed after the cancelled check, so "(NEW) Cancelled" can occur.
                    if (row.Cells["is_new"].Value != null && !string.IsNullOrWhiteSpace(row.Cells["is_new"].Value.ToString()))
                    {
                        cell_value = "(NEW) " + cell_value;
                    }

                    // The duplicate prefix needs is_duplicate to be non-null but blank, and the
                    // load number to appear in frmELNEBEX.duplicatePossible. It goes outermost,
                    // giving for example "(DUPLICATE?) (NEW) Invoice".
                    if (row.Cells["is_duplicate"].Value != null && string.IsNullOrWhiteSpace(row.Cells["is_duplicate"].Value.ToString()))
                    {
                        if (frmELNEBEX.duplicatePossible.Contains(row.Cells["LoadNumber"].Value.ToString()))
                            cell_value = "(DUPLICATE?) " + cell_value;
                    }

                    row.HeaderCell.Value = cell_value;
                    // "White" is mapped to lightLightGray, the grid background colour set in
                    // displayLoads, so rows with no status blend into the background.
                    row.HeaderCell.Style.BackColor = color_to_use == "White" ? frmELNEBEX.lightLightGray : Color.FromName(color_to_use);
                    row.HeaderCell.Style.ForeColor = Color.FromName(forecolor_to_use);

                    // format row header
                    dgvToFormat.RowHeadersWidth = displayAllLoadsRowWidth;
                }
            }
        }

        #endregion
    }
}
