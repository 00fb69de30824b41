/*
 * Saves an edited load and refreshes the load data and dashboard captions that the rest of the
 * form reads. A save gathers the form's input and runs field validation plus a stop-date order
 * check. It then compares the stored row `current_load.Load_All[0]` with the new input through
 * `LoadAudit` and writes the load with `update_Load_Data`. Extra SQL built by the audit follows,
 * and the form is cleared. Several methods share `frmELNEBEX.loadsLoc`: background workers refill
 * it, and their completion handlers bind it to both load grids and to `frmLogin.mLoads`. Each
 * worker is started and then waited on by pumping `Application.DoEvents`, so the calling method
 * does not go on until the work is done while the window keeps repainting. The filter and report
 * methods use `dgvLoadsHolderNewSetup` as the unfiltered copy of the loads and `dgvLoadSelector`
 * as what is shown, and they switch between them.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.validate;
using SyneRex.UI;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.Reports;
using SyneRex.DataAccess;
using System.Runtime.Remoting.Messaging;

namespace SyneRex

{
    public partial class Form2 : MaterialForm
    {
        /// <summary>
        /// Adjusts only text, font and colours, not position or size. It is called after the
        /// caption buttons are rewritten, because the BOL caption is built with a line break that
        /// must be flattened. For example, "Missing BOLs \n$1,200.00 (3)" becomes "Missing BOLs
        /// $1,200.00 (3)", with two spaces, since a space already stood before the break. The two
        /// filter buttons get the shared back and fore colours from `frmELNEBEX`.
        /// </summary>
        private void setInvoiceAndFactorLocationsAndSize()
        {
            materialButtonBOLs.Text = materialButtonBOLs.Text.Replace("\n", " ");
            materiallblLoadColorCodedStatus.Font = new Font("Segoe UI Black", 16f, FontStyle.Regular);
            format.controlBackColorAndForeColor(btnShowFilteredLoadsGetData, frmELNEBEX.likeMaterialBackColor, frmELNEBEX.lightLightGrayText);
            format.controlBackColorAndForeColor(btnShowFilteredLoadsClearFilter, frmELNEBEX.likeMaterialBackColor, frmELNEBEX.lightLightGrayText);
        }

        /// <summary>
        /// Saves the load shown in the form. There is no catch here, so an exception still
        /// propagates, but the finally block runs on every path: a normal save, each early return
        /// and any exception. So the caption counts and the background reload of the Loads table
        /// happen even when nothing was saved.
        /// </summary>
        private void materialbtnSaveLoad_Click(object sender, EventArgs e)
        {
            try
            {
                var loadN = materialtxtLoadNumber.Text;

                // Nothing to save without a loaded record, because the audit further down needs
                // `Load_All[0]` as the stored state. Returning here still runs the finally block.
                if (current_load == null || current_load.Load_All == null)
                {
                    return;
                }

                // Builds the load object from the current form fields. Every later check and the
                // final update use this one object.
                var my_load = getUserInput();

                // All problems are collected into one list before anything is shown, so the user
                // sees every validation failure at once instead of one per attempt.
                BindingList<string> messages = new BindingList<string>();
                var validator = new LoadValidater();
                var validatorResult = validator.Validate(my_load);
                if (!validatorResult.IsValid)
                {
                    foreach (var failure in validatorResult.Errors)
                    {
                        messages.Add(failure.ErrorMessage);
                    }
                }

                //--------- check the dates in the stops are in correct order -----
                List<string> stopDates = new List<string>();
                // Only stops with a non-blank name add an entry, and entries keep the Stop1 to
                // Stop12 order, each as date and time joined by a space. Blank stops in between
                // are skipped. For example, filled Stop1 and Stop3 give a two-item list, with
                // Stop3's date second. A non-empty result from `validDateRangeAndCurrent` is
                // treated as an error message.
                if (!string.IsNullOrWhiteSpace(my_load.Stop1)) { stopDates.Add(my_load.Stop1_Date + " " + my_load.Stop1_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop2)) { stopDates.Add(my_load.Stop2_Date + " " + my_load.Stop2_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop3)) { stopDates.Add(my_load.Stop3_Date + " " + my_load.Stop3_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop4)) { stopDates.Add(my_load.Stop4_Date + " " + my_load.Stop4_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop5)) { stopDates.Add(my_load.Stop5_Date + " " + my_load.Stop5_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop6)) { stopDates.Add(my_load.Stop6_Date + " " + my_load.Stop6_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop7)) { stopDates.Add(my_load.Stop7_Date + " " + my_load.Stop7_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop8)) { stopDates.Add(my_load.Stop8_Date + " " + my_load.Stop8_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop9)) { stopDates.Add(my_load.Stop9_Date + " " + my_load.Stop9_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop10)) { stopDates.Add(my_load.Stop10_Date + " " + my_load.Stop10_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop11)) { stopDates.Add(my_load.Stop11_Date + " " + my_load.Stop11_Time); }
                if (!string.IsNullOrWhiteSpace(my_load.Stop12)) { stopDates.Add(my_load.Stop12_Date + " " + my_load.Stop12_Time); }
                var checkStopsDataResult = validateActions.validDateRangeAndCurrent(stopDates);
                if (checkStopsDataResult != "")
                {
                    messages.Add(checkStopsDataResult);
                }
                //--------- end -----

                if (messages.Count > 0)
                {
                    showAlert.msg_Info(String.Join("\n", messages), "LOAD ERRORS OR MISSING INFO");
                    return;
                }

                


                //---------- compare the data -----------------------
                var reviewLoad = new LoadAudit(current_load.Load_All[0],my_load);

                // The settlement and invoice notices are informational only. Each non-empty one
                // gets its own dialog, and the save still goes on.
                if (reviewLoad.DriverSettlementInfo != "")
                {
                    showAlert.msg_Info(reviewLoad.DriverSettlementInfo, "LOAD " + my_load.LoadNumber + " ADDITIONAL INFORMATION");
                }

                if (reviewLoad.DispatcherSettlementInfo != "")
                {
                    showAlert.msg_Info(reviewLoad.DispatcherSettlementInfo, "LOAD " + my_load.LoadNumber + " ADDITIONAL INFORMATION");
                }

                if (reviewLoad.InvoiceDifferenceInfo != "")
                {
                    showAlert.msg_Info(reviewLoad.InvoiceDifferenceInfo, "LOAD " + my_load.LoadNumber + " ADDITIONAL INFORMATION");
                }

                // A load whose dispatcher was already settled is not saved. This is checked before
                // the driver check, so if both were settled only the dispatcher dialog appears.
                if (reviewLoad.DispatcherHasBeenSettled != "")
                {
                    showAlert.msg_Info(reviewLoad.DispatcherHasBeenSettled, "LOAD " + my_load.LoadNumber + " DISPATCHER PREVIOUSLY SETTLED");
                    return;
                }


                // A load whose driver was already settled is likewise left unsaved. Both settled
                // checks come after the informational dialogs, so those dialogs are still shown
                // first.
                if (reviewLoad.DriverHasBeenSettled != "")
                {
                    showAlert.msg_Info(reviewLoad.DriverHasBeenSettled, "LOAD " + my_load.LoadNumber + " DRIVER PREVIOUSLY SETTLED");
                    return;
                }
                //---------------------- END -- --------------------------------

                if (updateData.update_Load_Data(my_load) == "updated")
                {
                    // Reached only when `update_Load_Data` returned "updated". Any other result
                    // skips the extra SQL and the form clearing and falls straight to the finally
                    // block. Each non-empty audit statement is appended with a trailing semicolon,
                    // building one batch.
                    var sqlToUpdate = "";

                    if(reviewLoad.LoadDetentionToDriverSQL != "")
                    {
                        sqlToUpdate = sqlToUpdate + reviewLoad.LoadDetentionToDriverSQL + ";";
                    }

                    if (reviewLoad.LoadLumperToDriverSQL != "")
                    {
                        sqlToUpdate = sqlToUpdate + reviewLoad.LoadLumperToDriverSQL + ";";
                    }

                    if (reviewLoad.LoadOtherToDriverSQL != "")
                    {
                        sqlToUpdate = sqlToUpdate + reviewLoad.LoadOtherToDriverSQL + ";";
                    }

                    if(reviewLoad.LoadTONUToDriverSQL != "")
                    {
                        sqlToUpdate = sqlToUpdate + reviewLoad.LoadTONUToDriverSQL + ";";
                    }

                    // The batch is sent only when it is longer than ten characters, which also
                    // rules out an empty batch. It runs as a single call after the load itself has
                    // been updated.
                    if (sqlToUpdate != "" && sqlToUpdate.Length > 10)
                    {
                        updateData.updateQRY(sqlToUpdate);
                    }

                    // Clears the form after a successful save, together with the load number box
                    // and the empty-miles label.
                    clearLoad();
                    materialtxtLoadNumber.Text = materiallblEmptyMiles.Text = "";

                    // Shows "SAVED" at the position of `materialCarrierPercent` until the reload
                    // below finishes. The completion handler then blanks `label2`.
                    label2.Text = "SAVED";
                    label2.Location = materialCarrierPercent.Location;
                    label2.Visible = true;
                    label2.BringToFront();

                    //------Do this in the background
                    BackgroundWorker worker5 = new BackgroundWorker();
                    // DoWork runs off the UI thread and only replaces the shared `loadsLoc` table.
                    // Grid binding happens in RunWorkerCompleted, which BackgroundWorker raises on
                    // the UI thread here, so both grids and `frmLogin.mLoads` end up pointing at
                    // the same table.
                    worker5.DoWork += (object s, DoWorkEventArgs ee) =>
                    {
                        frmELNEBEX.loadsLoc = getData.get_loads_table("1500");
                    };
                    worker5.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
                    {
                        dgvLoadSelector.DataSource = frmELNEBEX.loadsLoc;
                        dgvLoadsHolderNewSetup.DataSource = frmELNEBEX.loadsLoc;
                        frmLogin.mLoads = frmELNEBEX.loadsLoc;

                        label2.Text = "";
                    };
                    worker5.RunWorkerAsync();

                    // Waits for the worker while pumping messages, so the grids are rebound before
                    // the finally block reads the report counts. Other event handlers of the form
                    // can run during this loop.
                    while (worker5.IsBusy)
                        Application.DoEvents();
                }
            }
            finally
            {
                // Caption rule for all three buttons: a zero count gives the "No ..." text;
                // otherwise the caption shows the amount as currency and the count. For example,
                // an invoice count of 4 with 2500 gives "Ready To Invoice \n$2,500.00 (4)" under
                // an en-US culture.
                var reports = generalNotices.get_the_ready_reports(frmELNEBEX._MC);
                materialButtonInvoices.Text = reports.readyToInvoiceCount == 0 ?
                    "No Loads To Invoice" : String.Format("Ready To Invoice \n{0} ({1})",
                    reports.readyToInvoiceAmount.ToString("C2"), reports.readyToInvoiceCount);
                materialButtonFactor.Text = reports.readyToFactorCount == 0 ?
                    "No Loads To Factor" : String.Format("Ready To Factor \n{0} ({1})",
                    reports.readyToFactorAmount.ToString("C2"), reports.readyToFactorCount);
                materialButtonBOLs.Text = reports.readyForBOLCount == 0 ?
                    "No BOLs Missing" : String.Format("Missing BOLs \n{0} ({1})",
                    reports.readyForBOLAmount.ToString("C2"), reports.readyForBOLCount);
                // Must follow the caption assignments, since it replaces the line break in the BOL
                // caption that was just set.
                setInvoiceAndFactorLocationsAndSize();
                

                //------------ Run this in the background ------------
                BackgroundWorker worker7 = new BackgroundWorker();
                // Starts only after `worker5` has finished, because of the wait loop above, so it
                // gets the freshly loaded `loadsLoc` on the save path. On early-return paths it
                // gets whatever table was loaded before.
                worker7.DoWork += (object s, DoWorkEventArgs ee) =>
                {
                    getData.getTablesFromDB("Loads", frmELNEBEX.loadsLoc, "");
                };
                worker7.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
                {

                };
                worker7.RunWorkerAsync();

                while (worker7.IsBusy)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Unattended refresh: the same steps as `refreshData`, but with no processing counter, and
        /// Brokers is not reloaded. An exception in the first part is swallowed. The table reload
        /// below and the `previousUpdate` stamp still happen.
        /// </summary>
        private void refreshDataAuto()
        {
            try
            {
                // Starts as a new instance so that it exists when the captions are built. The
                // worker replaces it, and the wait loop guarantees that replacement is done before
                // the captions read it. If DoWork throws before assigning it, the captions use
                // this fresh instance.
                generalNotices.generalNoticesData the_reports = new generalNotices.generalNoticesData();
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += (object s, DoWorkEventArgs ee) =>
                {
                    frmELNEBEX.loadsLoc = getData.get_loads_table("1500");
                    the_reports = generalNotices.get_the_ready_reports(frmELNEBEX._MC);
                };
                worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
                {
                    dgvLoadSelector.DataSource = frmELNEBEX.loadsLoc;
                    dgvLoadsHolderNewSetup.DataSource = frmELNEBEX.loadsLoc;
                    frmLogin.mLoads = frmELNEBEX.loadsLoc;

                    label2.Text = "";
                };
                worker.RunWorkerAsync();

                while (worker.IsBusy)
                    Application.DoEvents();



                // Same caption rule as in the save handler: a zero count gives "No ...", otherwise
                // the amount as currency and the count.
                materialButtonInvoices.Text = the_reports.readyToInvoiceCount == 0 ?
                    "No Loads To Invoice" : String.Format("Ready To Invoice \n{0} ({1})",
                    the_reports.readyToInvoiceAmount.ToString("C2"), the_reports.readyToInvoiceCount);
                materialButtonFactor.Text = the_reports.readyToFactorCount == 0 ?
                    "No Loads To Factor" : String.Format("Ready To Factor \n{0} ({1})",
                    the_reports.readyToFactorAmount.ToString("C2"), the_reports.readyToFactorCount);
                materialButtonBOLs.Text = the_reports.readyForBOLCount == 0 ?
                    "No BOLs Missing" : String.Format("Missing BOLs \n{0} ({1})",
                    the_reports.readyForBOLAmount.ToString("C2"), the_reports.readyForBOLCount);
                // Shows the company value that the report queries are scoped by.
                materialMC.Text = frmELNEBEX._MC;

                // Called after the captions so the BOL caption's line break is flattened.
                setInvoiceAndFactorLocationsAndSize();
            }
            catch { }

            //------------ Run this in the background ------------
            BackgroundWorker worker2 = new BackgroundWorker();
            // The tables are reloaded one after another on the worker thread. Only Loads is given
            // the shared `loadsLoc` table; the others get null.
            worker2.DoWork += (object s, DoWorkEventArgs ee) =>
            {
                getData.getTablesFromDB("Loads", frmELNEBEX.loadsLoc, "");
                getData.getTablesFromDB("Dispatchers", null, "");
                getData.getTablesFromDB("Drivers", null, "");
                getData.getTablesFromDB("Trucks", null, "");
                getData.getTablesFromDB("Trailers", null, "");
                getData.getTablesFromDB("Loads_All", null, "");
            };
            worker2.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
            {

            };
            worker2.RunWorkerAsync();

            while (worker2.IsBusy)
                Application.DoEvents();

            // Stamped only after both workers have finished, so it marks a completed refresh even
            // when the first part failed silently.
            previousUpdate = DateTime.Now;
        }

        /// <summary>
        /// Manual refresh. It shows the processing counter, reloads the loads and report counts,
        /// rebuilds the captions, and then reloads seven tables, including Brokers. The finally
        /// block clears the shared processing statement even when the refresh threw.
        /// </summary>
        private void refreshData()
        {
            try
                {
                // Shows the progress window before any work starts, so it is visible during the
                // wait loops below.
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("Refreshing Data","Please wait...",50);

                generalNotices.generalNoticesData the_reports = new generalNotices.generalNoticesData();
                BackgroundWorker worker = new BackgroundWorker();
                // As in `refreshDataAuto`: DoWork fills `loadsLoc` and the report counts, and the
                // completion handler binds both grids on the UI thread.
                worker.DoWork += (object s, DoWorkEventArgs ee) =>
                {
                    frmELNEBEX.loadsLoc = getData.get_loads_table("1500");
                    the_reports = generalNotices.get_the_ready_reports(frmELNEBEX._MC);
                };
                worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
                {
                    dgvLoadSelector.DataSource = frmELNEBEX.loadsLoc;
                    dgvLoadsHolderNewSetup.DataSource = frmELNEBEX.loadsLoc;
                    frmLogin.mLoads = frmELNEBEX.loadsLoc;

                    label2.Text = "";
                };
                worker.RunWorkerAsync();

                // The wait loop keeps the progress window painting while the worker runs.
                while (worker.IsBusy)
                    Application.DoEvents();

                materialButtonInvoices.Text = the_reports.readyToInvoiceCount == 0 ?
                    "No Loads To Invoice" : String.Format("Ready To Invoice \n{0} ({1})",
                    the_reports.readyToInvoiceAmount.ToString("C2"), the_reports.readyToInvoiceCount);
                materialButtonFactor.Text = the_reports.readyToFactorCount == 0 ?
                    "No Loads To Factor" : String.Format("Ready To Factor \n{0} ({1})",
                    the_reports.readyToFactorAmount.ToString("C2"), the_reports.readyToFactorCount);
                materialButtonBOLs.Text = the_reports.readyForBOLCount == 0 ?
                    "No BOLs Missing" : String.Format("Missing BOLs \n{0} ({1})",
                    the_reports.readyForBOLAmount.ToString("C2"), the_reports.readyForBOLCount);
                // Shows the company value that the report queries are scoped by.
                materialMC.Text = frmELNEBEX._MC;

                setInvoiceAndFactorLocationsAndSize();
            }
            catch { }
            finally
            {
                // Runs whether the refresh succeeded or not, so the processing statement is
                // cleared in both cases.
                SyneRex.UI.frmProcessCounter.processingStatement = "";
            }

            //------------ Run this in the background ------------
            BackgroundWorker worker2 = new BackgroundWorker();
            // This reload runs after the processing statement has been cleared, so the progress
            // display does not cover this stage.
            worker2.DoWork += (object sb, DoWorkEventArgs eeb) =>
            {
                getData.getTablesFromDB("Loads", frmELNEBEX.loadsLoc, "");
                getData.getTablesFromDB("Dispatchers", null, "");
                getData.getTablesFromDB("Drivers", null, "");
                getData.getTablesFromDB("Trucks", null, "");
                getData.getTablesFromDB("Trailers", null, "");
                getData.getTablesFromDB("Loads_All", null, "");
                getData.getTablesFromDB("Brokers", null, "");
            };
            worker2.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs ee) =>
            {

            };
            worker2.RunWorkerAsync();

            while (worker2.IsBusy)
                Application.DoEvents();

            // Stamped after both stages, the same as in the automatic refresh.
            previousUpdate = DateTime.Now;
        }

        /// <summary>
        /// Filter loads for bols pending etc
        /// </summary>
        /// <param name="filterDepartment"></param>
        private void filterForBOLsPending(string filterDepartment)
        {
            // Works as a toggle. If the shown grid has as many rows as the holder, it counts as
            // unfiltered and is queried; a change of department also forces a query. A second
            // click on the same department restores the holder. For example, "bols" then "bols"
            // shows the BOL list and then all loads again, while "bols" then "invoices" runs two
            // queries. Both grids must already be bound to DataTables.
            DataTable dt = new DataTable();
             
            DataTable dataHolder = (DataTable)this.dgvLoadsHolderNewSetup.DataSource;
            DataTable currentDataShown = (DataTable)this.dgvLoadSelector.DataSource;
            // A filtered result with exactly as many rows as the holder is treated as unfiltered,
            // so the same button queries again instead of restoring.
            if (dataHolder.Rows.Count == currentDataShown.Rows.Count || filterDepartment != currentFilterDepartment)
            {
                var query = "";
                // All four queries are built on every call, and the department string picks one.
                // An unrecognised department leaves `query` empty when it is passed to `get_dt`.
                var selectStr = Helper.masterSelectLoad;
                var sqlSelectCmdText = "SELECT " + selectStr + " FROM tblLoads1 " + Helper.readyToInvoiceWhereStr + " ORDER BY LoadDate DESC";
                var sqlSelectCmdText_FACTOR = "SELECT " + selectStr + " FROM tblLoads1 " + Helper.readyToFactorWhereStr + " ORDER BY LoadDate DESC";
                var sqlSelectCmdText_BOLS = "SELECT " + selectStr + " FROM tblLoads1 " + Helper.bolPendingWhereStr + " ORDER BY LoadDate DESC";
                var sqlSelectCmdText_CONFIRMATION = "SELECT " + selectStr + " FROM tblLoads1 " + Helper.confirmationPendingWhereStr + " ORDER BY LoadDate DESC";
                if (filterDepartment == "bols") { query = sqlSelectCmdText_BOLS; }
                else if (filterDepartment == "invoices") { query = sqlSelectCmdText; }
                else if (filterDepartment == "factor") { query = sqlSelectCmdText_FACTOR; }
                else if (filterDepartment == "confirmation") { query = sqlSelectCmdText_CONFIRMATION; }
                dt = getData.get_dt(query);
            }
            else
            {
                dt = dataHolder;
            }
            // The chosen department is stored even when the holder was restored, so the next click
            // on the same button queries again if the counts match.
            currentFilterDepartment = filterDepartment;
            this.dgvLoadSelector.DataSource = dt;
        }



        /// <summary>
        /// Runs a named report into the shown grid, or restores the holder when `reportName` is
        /// empty. The total and row count of whatever ends up displayed are then written to
        /// `lblReportFilterStats`.
        /// </summary>
        private void front_MiniReports(string reportName, string valueToFind, string startDate = "", string endDate = "")
        {
            DataTable dt = new DataTable();

            DataTable dataHolder = (DataTable)this.dgvLoadsHolderNewSetup.DataSource;
            DataTable currentDataShown = (DataTable)this.dgvLoadSelector.DataSource;
            if (reportName != "")
            {
                var sqlStartDate = "";
                var sqlEndDate = "";
                Dictionary<string, string> reportTypes = new Dictionary<string, string>();
                // Report names arrive with spaces and the dictionary keys use underscores. For
                // example, "Ready To Invoice" becomes "Ready_To_Invoice" and "Driver 1" becomes
                // "Driver_1".
                if (reportName.Contains(" ")) { reportName = reportName.Replace(" ", "_"); }
                // Each date goes through `formatMy` into its database form and is escaped. A null
                // conversion becomes an empty string. Only `startDate` decides whether the
                // optional range clauses are added, so an empty `endDate` is inserted as '' in
                // those clauses.
                if (startDate != "" )
                {
                    var startDateObj = new formatMy(startDate, SyneRex.DataAccess.Helper.myDateTypes.Other, SyneRex.DataAccess.Helper.myDB_Types.BackEnd);
                    sqlStartDate = MySql.Data.MySqlClient.MySqlHelper.EscapeString(startDateObj.DateToDB ?? "");
                }
                if (endDate != "")
                {
                    var endDateObj = new formatMy(endDate, SyneRex.DataAccess.Helper.myDateTypes.Other, SyneRex.DataAccess.Helper.myDB_Types.BackEnd);
                    sqlEndDate = MySql.Data.MySqlClient.MySqlHelper.EscapeString(endDateObj.DateToDB ?? "");
                }
                var sqlS = "";
                var selectStr = Helper.masterSelectLoad;
                // The search value is escaped before it is concatenated. Most reports compare its
                // upper-case form, while load number, invoice number and amount use it unchanged.
                var valueToFindSql = MySql.Data.MySqlClient.MySqlHelper.EscapeString(valueToFind);
                // Builds one OR chain over Stop1 to Stop12: the first condition here plus eleven
                // from the loop, i = 2 to 12. For "dallas" it gives "Stop1 LIKE '%DALLAS%' OR ...
                // OR Stop12 LIKE '%DALLAS%'". The City and Zip reports share this clause.
                string whereStopsBuilder = "Stop1 LIKE '%" + valueToFindSql.ToUpper() + "%'";
                for (int i = 2; i < 13; i++)
                {
                    whereStopsBuilder = whereStopsBuilder + " OR " + String.Format("Stop{0} LIKE '%{1}%'", i, valueToFindSql.ToUpper());
                }
                // Every report is limited to rows whose `LoadThisCo` equals the current `_MC`.
                // Broker and factoring-company searches are partial LIKE matches. Dispatcher,
                // driver, trailer and truck use exact equality.
                reportTypes.Add("Broker", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + 
                    "' AND LoadBroker LIKE  '%" + valueToFindSql.ToUpper() + "%'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "" ) + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Dispatcher", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDispatcher =  '" + valueToFindSql.ToUpper() + "'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Driver_1", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDriver1 =  '" + valueToFindSql.ToUpper() + "'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Driver_2", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDriver2 =  '" + valueToFindSql.ToUpper() + "'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Factoring_Company", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + 
                    "' AND LoadFactoringCompany LIKE  '%" + valueToFindSql.ToUpper() + "%'" + (startDate != "" ? " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Trailer", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadTrailer =  '" + valueToFindSql.ToUpper() + "'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") +
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("Truck", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadTruck =  '" + valueToFindSql.ToUpper() + "'" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");

                // These four reuse the same Helper WHERE strings as `filterForBOLsPending` and
                // take no date range.
                reportTypes.Add("Ready_To_Invoice", "SELECT "+selectStr+" FROM tblLoads1 " + Helper.readyToInvoiceWhereStr + " ORDER BY LoadDate DESC");
                reportTypes.Add("Ready_To_Factor", "SELECT " + selectStr + " FROM tblLoads1 " + Helper.readyToFactorWhereStr + " ORDER BY LoadDate DESC");
                reportTypes.Add("Missing_BOL", "SELECT " + selectStr + " FROM tblLoads1 " + Helper.bolPendingWhereStr + " ORDER BY LoadDate DESC");
                reportTypes.Add("Missing_Confirmation", "SELECT " + selectStr + " FROM tblLoads1 " + Helper.confirmationPendingWhereStr + " ORDER BY LoadDate DESC");
                reportTypes.Add("Missing_Lumper", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadLumper > 0 AND LumperDoc IS NULL ORDER BY LoadDate DESC");
                reportTypes.Add("Missing_Driver", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDriver1 IS NULL AND LoadDriver2 IS NULL ORDER BY LoadDate DESC");
                reportTypes.Add("Missing_Dispatcher", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDispatcher IS NULL ORDER BY LoadDate DESC");
                reportTypes.Add("NEW_LOAD", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND is_new IS NOT NULL AND Cancelled IS NULL ORDER BY LoadDate DESC");
                // Rebuilds each load's key from Stop1, Stop2, amount, date and first driver,
                // joined by "|", and matches it against the `LoadData` values of
                // `viewLoadDuplicates` for the same company. Loads already marked `is_duplicate`
                // and cancelled loads are left out.
                reportTypes.Add("DUPLICATE_(Possible)", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND CONCAT_WS('|',Stop1,Stop2,LoadAmount,LoadDate,LoadDriver1) IN(SELECT LoadData FROM viewLoadDuplicates WHERE viewLoadDuplicates.LoadThisCo = tblLoads1.LoadThisCo) AND is_duplicate IS NULL AND Cancelled IS NULL ORDER BY LoadDate DESC");

                // In the By_Date reports the range applies to the named date column, and results
                // are sorted by that column and then by `LoadDate`.
                reportTypes.Add("By_Date_Cancelled", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND NOT(Cancelled) IS NULL"  + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("By_Date_Factored", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" + 
                    (startDate != "" ? " AND LoadFactoredDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadFactoredDate DESC,LoadDate DESC");
                reportTypes.Add("By_Date_Invoiced", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" + (startDate != "" ? 
                    " AND LoadInvoiceDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + " ORDER BY LoadInvoiceDate DESC,LoadDate DESC");
                reportTypes.Add("By_Date_Load_Date", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" + (startDate != "" ? " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("By_Date_Last_Stop_Date", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" + (startDate != "" ? 
                    " AND LoadLastStopDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadLastStopDate DESC,LoadDate DESC");

                reportTypes.Add("By_Location_City", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (" + whereStopsBuilder + ")" + (startDate != "" ? 
                    " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("By_Location_Zip", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (" + whereStopsBuilder + ")" + 
                    (startDate != "" ? " AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "'" : "") + 
                    " ORDER BY LoadDate DESC");
                reportTypes.Add("CANCELLED", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NOT NULL ORDER BY LoadDate DESC");

                reportTypes.Add("By_Load_Number", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + valueToFindSql + "' ORDER BY LoadDate DESC");
                reportTypes.Add("By_Invoice_Number", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceNumber = '" + valueToFindSql + "' ORDER BY LoadDate DESC");
                reportTypes.Add("By_Load_Amount", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL AND LoadAmount = '" + valueToFindSql + "' ORDER BY LoadDate DESC");

                // Unlike the reports above, these four always include the BETWEEN range, so they
                // expect both dates to be given.
                reportTypes.Add("By_Date_Submitted", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL AND DATE(loadSubmissionTimes) BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "' ORDER BY LoadDate DESC");
                reportTypes.Add("Do_Not_Invoice", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL AND doNotInvoice = 'Yes' AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "' ORDER BY LoadDate DESC");
                reportTypes.Add("Do_Not_Factor", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL AND doNotFactor = 'Yes' AND LoadDate BETWEEN '" + sqlStartDate + "' AND '" + sqlEndDate + "' ORDER BY LoadDate DESC");
                reportTypes.Add("UNASSIGNED", "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL AND (LoadDriver1 = 'UNASSIGNED' OR LoadTruck = 'UNASSIGNED' OR LoadDispatcher = 'UNASSIGNED') ORDER BY LoadDate DESC,LoadTime DESC");



                // `TryGetValue` leaves `sqlS` null for an unknown name, and the blank check below
                // catches that case.
                reportTypes.TryGetValue(reportName, out sqlS);
                if (String.IsNullOrWhiteSpace(sqlS))
                {
                    //this is given when no results SO next report shows no results also....
                    sqlS = "SELECT " + selectStr + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '2___2_'";
                }
                dt = getData.get_dt(sqlS);
            }
            else
            {
                dt = dataHolder;
            }
            // The holder path shows the full table, and the total below is then computed over all
            // loads.
            dgvLoadSelector.DataSource = dt;

            var totalAmount = dt.AsEnumerable().Sum(a => Convert.ToDouble(a["LoadAmount"].ToString()));
            var totalLoads = dt.Rows.Count;
            lblReportFilterStats.Text = String.Format("{0} ({1})",totalAmount.ToString("$ #,##0.00") ,totalLoads);
        }

        /// <summary>
        /// Reopens the load number shown in `materiallblLastLoad` for the company in `materialMC`.
        /// </summary>
        private void materialbtnViewLastLoad_Click(object sender, EventArgs e)
        {
            var mcCurrent = materialMC.Text;
            var currentLoadNumber = materiallblLastLoad.Text;

            // The placeholder text means there is no real load number: the label is blanked and
            // the method returns without recolouring the grid.
            if(currentLoadNumber == "Last Load#") //this appears if someone had issues with the database on Last Load attempt
            {
                currentLoadNumber = materiallblLastLoad.Text = "";
                return;
            }

            if (!String.IsNullOrWhiteSpace(mcCurrent) && !String.IsNullOrWhiteSpace(currentLoadNumber))
            {
                try
                {
                    // Errors from loading are swallowed, and the grid below is recoloured whether
                    // or not the load opened.
                    getLoad(currentLoadNumber, mcCurrent, null);
                }
                catch { }
            }
            color_code_loads(dgvLoadSelector);
        }

        /// <summary>
        /// The manual button uses the full refresh, with the progress window and the Brokers
        /// reload.
        /// </summary>
        private void materialbtnRefreshData_Click(object sender, EventArgs e)
        {
            refreshData();
        }
    }
}
