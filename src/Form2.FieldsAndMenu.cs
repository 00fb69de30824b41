/*
 * Event handlers for the load-entry form. Leave handlers reformat money and percent text. Enter
 * and text-changed handlers build a table of brokers, drivers or trucks and pass it to
 * Searches.getNameChoices, which fills the shared dataGridView1 suggestion grid. The matching
 * leave handlers commit a choice with Searches.enterNameChoice and, for drivers, may fill in the
 * truck, percent and dispatcher fields. Most field handlers return at once while gettingLoad is
 * "Yes", so filling the form from a stored load fires no lookups or reformatting. The remaining
 * handlers open settlement documents for the first row of current_load.Load_All, forward menu
 * clicks to existing button handlers, run the filtered mini report, tint a combo box from three
 * RGB lists, and keep the order of dgvLoadSelector's columns in a text file under doc_Destination.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.searchFor;
using SyneRex.BusinessLogic.time_settings;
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
using System.Threading;
using System.Windows.Forms;

namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {
        #region CONTROL CODING
        /// <summary>
        /// Non-blank text is rewritten as display money through formatMy with arguments 2 and 2.
        /// Blank text is left alone, so the field can stay empty. This handler also runs while
        /// gettingLoad is "Yes", unlike the percent fields.
        /// </summary>
        private void materialLoadTONU_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(materialLoadTONU.Text))
            {
                materialLoadTONU.Text = new BusinessLogic.formats.formatMy(materialLoadTONU.Text, 2, 2).MoneyToDisplay;
            }
        }

        private void materialOtherAmount_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(materialOtherAmount.Text))
            {
                materialOtherAmount.Text = new BusinessLogic.formats.formatMy(materialOtherAmount.Text, 2, 2).MoneyToDisplay;
            }
        }

        /// <summary>
        /// Percent fields skip reformatting while a load is being filled in, so stored values keep
        /// their text. Otherwise non-blank text goes through formatMy's PercentToDisplay_1 with
        /// arguments 2 and 3.
        /// </summary>
        private void materialDispatcherPercent_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(materialDispatcherPercent.Text))
            {
                materialDispatcherPercent.Text = new BusinessLogic.formats.formatMy(materialDispatcherPercent.Text, 2, 3).PercentToDisplay_1;
            }
        }

        private void materialCarrierPercent_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(materialCarrierPercent.Text))
            {
                materialCarrierPercent.Text = new formatMy(materialCarrierPercent.Text, 2, 3).PercentToDisplay_1;
            }
        }

        /// <summary>
        /// Entering the box runs the search at once, so suggestions appear before any typing. The
        /// null EventArgs is harmless because the handler never reads its arguments.
        /// </summary>
        private void materialtxtBroker_Enter(object sender, EventArgs e)
        {
            this.materialtxtBroker_TextChanged(materialtxtBroker, null);
        }

        private void materialtxtBroker_TextChanged(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            // The broker table is fetched again on every keystroke, and the typed text is trimmed
            // and upper-cased for the exact-match test below.
            DataTable dt = getData.getTableData("Brokers");

            string input = materialtxtBroker.Text.ToUpper();

            input = input.Trim().ToUpper();

            // Single quotes are doubled so the DataTable.Select filter stays valid; for example
            // O'NEIL becomes O''NEIL. An exact BrName match means the broker is already chosen, so
            // no suggestions are shown.
            var rows = dt.Select("BrName = '" + input.Replace("'", "''") + "'");
            if (rows.Count() > 0)
            {
                return;
            }

            // The computed column is added only when missing, because adding a second column with
            // the same name to the same table throws a DuplicateNameException.
            if (!dt.Columns.Contains("DisplayBroker"))
            {
                // For example, BrokerNumber 12 with BrName ACME, a null BrokerLineAddress and an
                // invoice address of PO BOX 5 shows as "12 - ACME : PO BOX 5".
                dt.Columns.Add("DisplayBroker", typeof(string), "BrokerNumber + ' - ' + BrName + ' : ' + IIF(BrokerLineAddress IS NULL,BrokerLineAddressInvoice,BrokerLineAddress)");
            }

            Searches.getNameChoices(materialtxtBroker.Text, dataGridView1, dt, materialtxtBroker, "DisplayBroker");
        }

        /// <summary>
        /// Runs a broker lookup through id_directory instead of the shared suggestion grid. A null
        /// or empty table is replaced by all brokers ordered by BrName, with a DisplayData column
        /// built in SQL. CONCAT_WS skips null parts. Reassigning the parameter does not change the
        /// caller's reference.
        /// </summary>
        void getBrokerInfoNew(DataTable master_Brokers, string input_value)
        {
            if (master_Brokers == null || master_Brokers.Rows.Count < 1)
            {
                master_Brokers = getData.get_dt("SELECT *, CONCAT_WS(' - ',BrokerNumber, BrokerLineAddressInvoice) AS DisplayData FROM tblBrokers ORDER BY BrName ASC");
            }

            // A table supplied by the caller may lack DisplayData, so the expression column is
            // added here. The SQL-loaded table already has it.
            if (!master_Brokers.Columns.Contains("DisplayData"))
            {
                master_Brokers.Columns.Add("DisplayData", typeof(string), "BrokerNumber + ' - ' + BrokerLineAddressInvoice");
            }

            // The setup is kept in the id_number field, and searchResults then takes it. It names
            // the four columns listed in multipleFieldNamesSought for the search and places
            // results in dgvSearchResults at (700, 0).
            id_number = new id_directory
            {
                dtSource = master_Brokers,
                fieldNameSought = "BrName",
                fieldNameSoughtAKA = "Broker Name",
                fieldValueSought = input_value.ToUpper(),
                displayFieldName = "DisplayData",
                displayFieldNameAKA = "Broker Info",
                dgvLocation = new Point(700, 0),
                displayDGV = dgvSearchResults,
                fieldNameWidth = 250,
                multipleFieldNamesSought = "BrName,BrokerNumber,BrokerNickName,BrDBA_Name",
                affected_controls = affected_controls_for_user_input
            };
            id_directory.searchResults(id_number);
        }

        /// <summary>
        /// Commits the highlighted suggestion and copies the broker ID left in
        /// selectedBrokerBrokerID into the broker number label. It then blanks that field and
        /// selectedDriverNumber, so a stale selection is not reused.
        /// </summary>
        private void materialtxtBroker_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            Searches.enterNameChoice(materialtxtBroker, dataGridView1, false);
            materialLabelBrokerNumber.Text = frmELNEBEX.selectedBrokerBrokerID;
            frmELNEBEX.selectedBrokerBrokerID = "";
            frmELNEBEX.selectedDriverNumber = "";

            // Driver and truck entry is turned off for about half a second after a broker is
            // chosen.
            materialDriver2.Enabled = materialTruck.Enabled = materialDriver1.Enabled = false;

            // The worker only sleeps 500 ms. The loop below pumps messages with
            // Application.DoEvents until it is no longer busy, so this handler returns only after
            // the completion handler has turned the fields back on and blanked the shared
            // selection fields again. Other queued UI events can run during that wait.
            BackgroundWorker getDriver = new BackgroundWorker();
            getDriver.DoWork += (s, ee) =>
            {
                Thread.Sleep(500);
            };
            getDriver.RunWorkerCompleted += (s, ee) =>
            {
                materialDriver2.Enabled = materialTruck.Enabled = materialDriver1.Enabled = true;
                frmELNEBEX.selectedBrokerBrokerID = "";
                frmELNEBEX.selectedDriverNumber = "";
            };

            getDriver.RunWorkerAsync();
            while (getDriver.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Fills the suggestions, then hides the grid on entry, so the list shows again once the
        /// text changes.
        /// </summary>
        private void materialDriver1_Enter(object sender, EventArgs e)
        {
            this.materialDriver1_TextChanged(materialDriver1, null);
            dataGridView1.Visible = false;
        }

        private void materialDriver1_TextChanged(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            // Any non-blank loginInterval turns driver lookup off, whatever the typed text.
            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
            {
                return;
            }

            // The view keeps drivers whose EndDate does not contain "20", or is null. ToTable
            // copies those rows into a new table, so the display column goes onto the copy and not
            // onto the table that getTableData returns.
            DataView dv = new DataView(getData.getTableData("Drivers"), "NOT EndDate LIKE '%20%' OR EndDate IS NULL", "", System.Data.DataViewRowState.CurrentRows);

            DataTable dt = dv.ToTable();

            if (!dt.Columns.Contains("DisplayDriver"))
            {
                // For example, DriverNumber 7 with FullName TEST DRIVER shows as "7 - TEST DRIVER
                // ".
                dt.Columns.Add("DisplayDriver", typeof(string), "DriverNumber + ' - ' + FullName + ' ' + IIF(EndDate LIKE '%20%','[Inactive]','')");
            }

            Searches.getNameChoices(materialDriver1.Text, dataGridView1, dt, materialDriver1, "DisplayDriver");
        }

        private void materialDriver1_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }
            // The suggestion count is read before the choice is committed. Zero suggestions for
            // the typed text clears the field at the end, after any auto-assign has run.
            int found = dataGridView1.Rows.Count;
            Searches.enterNameChoice(materialDriver1, dataGridView1, true);
            // The committed text, not the raw typed text, is passed on to
            // checkTrucksDataAssociatedWithDriver.
            getData.checkTrucksDataAssociatedWithDriver(materialDriver1.Text);

            // When the static auto-assign flag is on, the driver's truck and carrier percent are
            // filled in from AssignDispatcherTruckToDriver. Dispatcher values are filled only when
            // enforceAutoAssignDispatcher is also on. The early return for a blank driver skips
            // the clearing below, which would change nothing on blank text.
            if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssign)
            {
                string driver_number = materialDriver1.Text;
                if (string.IsNullOrWhiteSpace(driver_number))
                {
                    return;
                }
                BusinessLogic.Assign.AssignDispatcherTruckToDriver autoDriverData = new BusinessLogic.Assign.AssignDispatcherTruckToDriver(driver_number);

                if (!string.IsNullOrWhiteSpace(autoDriverData.truck_Number))
                {
                    materialTruck.Text = autoDriverData.truck_Number;
                }

                if (!string.IsNullOrWhiteSpace(autoDriverData.driver_Percent_Fee.ToString()))
                {
                    // The "P2" format multiplies by 100 and adds the culture's percent sign; under
                    // en-US, 0.25 becomes "25.00%".
                    materialCarrierPercent.Text = autoDriverData.driver_Percent_Fee.ToString("P2");
                }

                if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher)
                {
                    if (!string.IsNullOrWhiteSpace(autoDriverData.dispatcher_Number))
                    {
                        materialDispatcher.Text = autoDriverData.dispatcher_Number;
                    }

                    if (!string.IsNullOrWhiteSpace(autoDriverData.dispatcher_Percent_Fee.ToString()))
                    {
                        materialDispatcherPercent.Text = autoDriverData.dispatcher_Percent_Fee.ToString("P2");
                    }
                }
            }

            // No matching suggestion means the typed driver is not accepted, so the box is
            // emptied.
            if (found < 1)
            {
                materialDriver1.Text = "";
                return;
            }
        }

        private void materialDriver2_Enter(object sender, EventArgs e)
        {
            this.materialDriver2_TextChanged(materialDriver2, null);
        }

        /// <summary>
        /// Same lookup as the first driver. The display text here puts the "[InActive] " tag before
        /// the number instead of after the name.
        /// </summary>
        private void materialDriver2_TextChanged(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
            {
                return;
            }

            DataView dv = new DataView(getData.getTableData("Drivers"), "NOT EndDate LIKE '%20%' OR EndDate IS NULL", "", System.Data.DataViewRowState.CurrentRows);

            DataTable dt = dv.ToTable();

            if(!dt.Columns.Contains("DisplayDriver"))
            {
                dt.Columns.Add("DisplayDriver", typeof(string), "IIF(EndDate LIKE '%20%','[InActive] ','') + DriverNumber + ' - ' + FullName");
            }

            Searches.getNameChoices(materialDriver2.Text, dataGridView1, dt, materialDriver2, "DisplayDriver");
        }

        private void materialDriver2_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }
            // Follows the same order as the first driver: count suggestions, commit, check trucks,
            // auto-assign, then clear the box when nothing matched. Auto-assign here also
            // overwrites the truck and percent fields.
            int found = dataGridView1.Rows.Count;
            Searches.enterNameChoice(materialDriver2, dataGridView1, true);
            getData.checkTrucksDataAssociatedWithDriver(materialDriver2.Text);

            if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssign)
            {
                string driver_number = materialDriver2.Text;
                if (string.IsNullOrWhiteSpace(driver_number))
                {
                    return;
                }
                BusinessLogic.Assign.AssignDispatcherTruckToDriver autoDriverData = new BusinessLogic.Assign.AssignDispatcherTruckToDriver(driver_number);

                if (!string.IsNullOrWhiteSpace(autoDriverData.truck_Number))
                {
                    materialTruck.Text = autoDriverData.truck_Number;
                }

                if (!string.IsNullOrWhiteSpace(autoDriverData.driver_Percent_Fee.ToString()))
                {
                    materialCarrierPercent.Text = autoDriverData.driver_Percent_Fee.ToString("P2");
                }

                if (BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher)
                {
                    if (!string.IsNullOrWhiteSpace(autoDriverData.dispatcher_Number))
                    {
                        materialDispatcher.Text = autoDriverData.dispatcher_Number;
                    }

                    if (!string.IsNullOrWhiteSpace(autoDriverData.dispatcher_Percent_Fee.ToString()))
                    {
                        materialDispatcherPercent.Text = autoDriverData.dispatcher_Percent_Fee.ToString("P2");
                    }
                }
            }

            if (found < 1)
            {
                materialDriver2.Text = "";
                return;
            }
        }

        private void materialTruck_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }
            // A truck is kept only when the grid showed at least one suggestion before the commit;
            // otherwise the box is emptied.
            int found = dataGridView1.Rows.Count;
            Searches.enterNameChoice(materialTruck, dataGridView1, true);
            if (found < 1)
            {
                materialTruck.Text = "";
            }
        }

        private void materialTruck_Enter(object sender, EventArgs e)
        {
            this.materialTruck_TextChanged(materialTruck, null);
        }

        /// <summary>
        /// Skips on a non-blank loginInterval before checking gettingLoad. Either condition alone
        /// stops the lookup.
        /// </summary>
        private void materialTruck_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
            {
                return;
            }

            if (gettingLoad == "Yes")
            {
                return;
            }

            // Keeps trucks whose TrEndDate is before 2010-01-01 or is null, copied into a fresh
            // table for the display column.
            DataView dv = new DataView(getData.getTableData("Trucks"), "TrEndDate < '2010-01-01' OR TrEndDate IS NULL", "", System.Data.DataViewRowState.CurrentRows);

            DataTable dt = dv.ToTable();

            if (!dt.Columns.Contains("DisplayTruck"))
            {
                // For example, TrNumber 101 with year 2019, make MAKE, model MODEL, VIN V1 and
                // registration R1 shows as "101 - 2019 MAKE MODEL V1 R1".
                dt.Columns.Add("DisplayTruck", typeof(string), "IIF(TrEndDate > '2010-01-01','[InActive] ','') + TrNumber + ' - ' + TrYear + ' ' + TrMake + ' ' + TrModel + ' ' + TrVIN + ' ' + TrRegistration");
            }

            Searches.getNameChoices(materialTruck.Text, dataGridView1, dt, materialTruck, "DisplayTruck");
        }

        private void materialTrailer_Leave(object sender, EventArgs e)
        {
            if (gettingLoad == "Yes")
            {
                return;
            }

            string input = materialTrailer.Text.ToUpper();
            string hook_trailer = "";

            // Text is upper-cased first, so "hook" is matched too. "HOOK 45" becomes "HOOK-45",
            // and "45 HOOK" or "45-HOOK" becomes "45-HOOK". The "--" replacement removes the extra
            // dash that an existing dash would produce.
            if (input.IndexOf("HOOK") == 0)
            {
                //hook should be set first then the number
                hook_trailer = input.Replace("HOOK", "HOOK-").Replace("--", "-").Replace(" ", "").Trim();
            }
            else if (input.IndexOf("HOOK") > 0)
            {
                //number should be set first then the hook
                hook_trailer = input.Replace("HOOK", "-HOOK").Replace("--", "-").Replace(" ", "").Trim();
            }
            else if (getData.getTableData("Trailers").Select("TrailNumber = '" + input.Replace("'", "''") + "'").Count() > 0)
            {
                // Text without HOOK is kept only when it exactly matches a TrailNumber in the
                // Trailers table. Quotes are doubled as in the broker filter.
                hook_trailer = input;
            }

            // Any other input leaves hook_trailer empty, so an unknown trailer number clears the
            // box.
            materialTrailer.Text = hook_trailer;
        }

        /// <summary>
        /// Needs current_load with at least one row in Load_All. A blank settlement path does
        /// nothing; otherwise the document opens for the load number with the delete and
        /// document-selection controls hidden.
        /// </summary>
        private void materialbtnDriver1Settled_Click(object sender, EventArgs e)
        {
            string path = current_load.Load_All[0].LoadDriver1SettleAddress;
            if (!String.IsNullOrWhiteSpace(path))
            {
                string tempFilePath = path;
                string id_num = current_load.Load_All[0].LoadNumber;

                BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new BusinessLogic.formats.ManageDocuments.documentDisplaySetup()
                {
                    file_path = tempFilePath,
                    id_number = id_num,
                    deptName = "Load",
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle = "Driver Settlement",
                    showDeleteButton = "No",
                    showDocSelectionControls = "No",
                    deptNumber = "1007"
                });
            }
        }

        /// <summary>
        /// Same viewer setup as the first driver's settlement, but reads LoadDriver2SettleAddress.
        /// </summary>
        private void materialbtnDriver2Settled_Click(object sender, EventArgs e)
        {
            string path = current_load.Load_All[0].LoadDriver2SettleAddress;

            if (!String.IsNullOrWhiteSpace(path))
            {
                string tempFilePath = path;
                string id_num = current_load.Load_All[0].LoadNumber;

                BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new BusinessLogic.formats.ManageDocuments.documentDisplaySetup()
                {
                    file_path = tempFilePath,
                    id_number = id_num,
                    deptName = "Load",
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle = "Driver Settlement",
                    showDeleteButton = "No",
                    showDocSelectionControls = "No",
                    deptNumber = "1007"
                });
            }
        }

        /// <summary>
        /// Uses the dispatcher settlement path and its own deptNumber and title. The rest of the
        /// viewer setup matches the driver buttons.
        /// </summary>
        private void materialbtnDispatcherSettled_Click(object sender, EventArgs e)
        {
            string path = current_load.Load_All[0].LoadDispatcherSettleAddress;

            if (!String.IsNullOrWhiteSpace(path))
            {
                string tempFilePath = path;
                string id_num = current_load.Load_All[0].LoadNumber;
                BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new BusinessLogic.formats.ManageDocuments.documentDisplaySetup()
                {
                    file_path = tempFilePath,
                    id_number = id_num,
                    deptName = "Load",
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle = "Dispatcher Settlement",
                    showDeleteButton = "No",
                    showDocSelectionControls = "No",
                    deptNumber = "1015"
                });
            }
        }

        /// <summary>
        /// Uses the owner settlement path with its own deptNumber and title.
        /// </summary>
        private void materialbtnOwnerSettled_Click(object sender, EventArgs e)
        {
            string path = current_load.Load_All[0].LoadOwnerSettleAddress;

            if (!string.IsNullOrWhiteSpace(path))
            {
                string tempFilePath = path;
                string id_num = current_load.Load_All[0].LoadNumber;
                BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new BusinessLogic.formats.ManageDocuments.documentDisplaySetup()
                {
                    file_path = tempFilePath,
                    id_number = id_num,
                    deptName = "Load",
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle = "Owner Settlement",
                    showDeleteButton = "No",
                    showDocSelectionControls = "No",
                    deptNumber = "1009"
                });
            }
        }

        #endregion

        /// <summary>
        /// Passes the current load number to the shared load_number_for_edit field before opening
        /// the modal quick-edit dialog. With no load, that field keeps whatever value it held
        /// before.
        /// </summary>
        private void materialbtnOtherEdits_Click(object sender, EventArgs e)
        {
            if (current_load != null)
            {
                if (current_load.Load_All != null)
                {
                    frmELNEBEX.load_number_for_edit = current_load.Load_All[0].LoadNumber;
                }
            }

            frmQuickEdits frmQuickEdits_ = new frmQuickEdits();
            frmQuickEdits_.ShowDialog();
        }

        #region MINI REPORT SELECTION CONDITIONS
        /// <summary>
        /// Category text must be one of the list items, but blank text passes and means no
        /// category. Date pickers are passed as their displayed text. Errors from the report are
        /// swallowed, and finally resets processingStatement whether the report ran or threw.
        /// </summary>
        private void btnShowFilteredLoadsGetData_Click(object sender, EventArgs e)
        {
            try
            {
                string searchFromCMB = cmbShowFilteredLoadsCategory.Text;
                string selectedItem = cmbShowFilteredLoadsSearchItem.Text;
                string filterStartDate = dtpShowFilteredLoadsStartDate.Text;
                string filterEndDate = dtpShowFilteredLoadsEndDate.Text;

                if (!cmbShowFilteredLoadsCategory.Items.Contains(searchFromCMB) && !string.IsNullOrWhiteSpace(searchFromCMB))
                {
                    showAlert.msg_Info("Please select from the 'Search From' list drop down", "VALID 'Search From' VALUE IS REQUIRED");
                    return;
                }

                showAlert.getProcessingCounter("Getting Load Data", "Please wait...", 50);

                front_MiniReports(searchFromCMB, selectedItem, filterStartDate, filterEndDate);
            }
            catch
            {

            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }

        /// <summary>
        /// Passing four empty strings reruns the mini report with no category, item or dates.
        /// </summary>
        private void btnShowFilteredLoadsClearFilter_Click(object sender, EventArgs e)
        {
            try
            {
                showAlert.getProcessingCounter("Clearing Load Data Filter", "Please wait...", 50);
                front_MiniReports("", "", "", "");
            }
            catch
            {

            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }
        #endregion

        #region COLOR PICKER
        private void cmbRGB_R_SelectedIndexChanged(object sender, EventArgs e)
        {
            fixColor();
        }

        private void cmbRGB_G_SelectedIndexChanged(object sender, EventArgs e)
        {
            fixColor();
        }

        private void cmbRGB_B_SelectedIndexChanged(object sender, EventArgs e)
        {
            fixColor();
        }

        /// <summary>
        /// While the blue list has fewer than 255 items, the call only fills all three lists and
        /// returns without coloring. populateCMBs adds exactly 255 items, so later calls go on to
        /// coloring.
        /// </summary>
        private void fixColor()
        {
            if (cmbRGB_B.Items.Count < 255)
            {
                populateCMBs();
                return;
            }
            // Each list must hold an integer from 0 to 255. For example, 200, 100 and 50 give
            // Color.FromArgb(200, 100, 50).
            if (cmbRGB_R.Text != "" && cmbRGB_G.Text != "" && cmbRGB_B.Text != "")
            {
                int r = Int32.Parse(cmbRGB_R.Text);
                int g = Int32.Parse(cmbRGB_G.Text);
                int b = Int32.Parse(cmbRGB_B.Text);
                Color c_1 = System.Drawing.Color.FromArgb(r, g, b);
                // The target combo box is found by name among the panel's direct child controls.
                // ToList()[0] throws if no control with that name sits directly in that panel.
                panelShowFilteredLoadsReportFilterSelection.Controls.Cast<Control>().Where(ct => ct.Name == "cmbShowFilteredLoadsSearchItem").ToList()[0].BackColor = c_1;
            }
        }

        private void populateCMBs()
        {
            List<ComboBox> combos = new List<ComboBox> { cmbRGB_R, cmbRGB_G, cmbRGB_B };
            var args = new List<object>();

            // Adds the values 1 to 255, which is 255 items, matching the count test in fixColor.
            // Zero is not offered.
            for (int i = 1; i < 256; i++)
            {
                args.Add(i);
            }

            foreach (ComboBox ccmb in combos)
            {
                // Clearing first keeps repeated calls from doubling the lists.
                ccmb.Items.Clear();
                ccmb.Items.AddRange(args.ToArray());
            }
        }
        #endregion

        #region MENU STRIP
        private void panelLoadDetail_DragOver(object sender, DragEventArgs e)
        {

        }

        private void panelLoadDetail_DragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Each menu item calls the matching button's click handler with that button as sender and
        /// null EventArgs, so menu and button share one code path.
        /// </summary>
        private void enterNewLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnNewLoad_Click(materialbtnNewLoad, null);
        }

        private void enterNewBOLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnNewDocument_Click(materialbtnNewDocument, null);
        }

        private void viewLoadDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnViewLoadDocuments_Click(materialbtnViewLoadDocuments, null);
        }

        private void editLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnOtherEdits_Click(materialbtnOtherEdits, null);
        }

        private void createInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialButtonInvoices_Click(materialButtonInvoices, null);
        }

        private void factorInvoicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialButtonFactor_Click(materialButtonFactor, null);
        }

        private void directBillInvoicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnDirectBill_Click(materialbtnDirectBill, null);
        }

        private void viewMissingBOLsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialButtonBOLs_Click(materialButtonBOLs, null);
        }

        private void brokerSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The broker setup window opens modeless and TopMost, so it stays above this form
            // while the user keeps working here.
            frmBrokerSetup quick_setup = new frmBrokerSetup
            {
                TopMost = true
            };
            quick_setup.Show();
        }

        private void payELNEBEXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPayELNEBEX payELNEBEX = new frmPayELNEBEX();
            payELNEBEX.Show();
        }

        private void clearFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnShowFilteredLoadsClearFilter_Click(btnShowFilteredLoadsClearFilter, null);
        }

        private void refreshDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            materialbtnRefreshData_Click(materialbtnRefreshData, null);
        }

        private void trainingVideosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTrainingMaterial frmTrainingMaterial_ = new frmTrainingMaterial();
            frmTrainingMaterial_.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string localIPAddress;
            // GetPublicIpAddress returns the public address, which is kept in ip_address, and
            // hands back the local address through the out argument.
            frmELNEBEX.ip_address = time.GetPublicIpAddress(out localIPAddress);
            showAlert.msg_Info("Computer Time:  " + System.DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "\n" + "Version:  " + frmELNEBEX.version_ + "\n" + "User:  " + frmLogin.user_Name + "\n" + "User Level:  " + frmLogin.user_Level + "\n" + "Machine Name:  " + System.Environment.MachineName + "\n" + "Machine UserName:  " + System.Environment.UserName + "\n" + "IP Address:  " + frmELNEBEX.ip_address + "\nLocal IP Address:  " + localIPAddress, "System Info - Version: " + frmELNEBEX.version_);
        }

        private void pickDeliveryDaysApartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When confirmAction returns "Yes", the new value is read from msgPlaceHolderNewValue.
            // Text that is not an integer keeps the old limit; "7" sets 7, "abc" changes nothing.
            // Zero and negative integers are accepted.
            if (BusinessLogic.validate.validateActions.confirmAction("DAYS", "CHANGE DAYS BETWEEN FIRST AND LAST STOPS", $"To change from {frmELNEBEX.max_days_between_pick_and_delivery} days, type 'DAYS' below and enter the new value", "Type 'DAYS' in caps, here", "New Days between:", $"{frmELNEBEX.max_days_between_pick_and_delivery}", false) == "Yes")
            {
                frmELNEBEX.max_days_between_pick_and_delivery = int.TryParse(frmELNEBEX.msgPlaceHolderNewValue, out int ddays) ? ddays : frmELNEBEX.max_days_between_pick_and_delivery;
            }
        }
        #endregion

        /// <summary>
        /// With indxData null, this reads indexData.txt and applies the saved column places; with
        /// indxData given, it overwrites the file. The get argument is not read. Both paths fold
        /// panelColumnOrder to the size of the grid's top-left corner, the row header width by the
        /// column header height.
        /// </summary>
        private void getAndSetDisplayIndex(bool get = true, List<string> indxData = null)
        {
            string file_path = frmELNEBEX.doc_Destination + @"\indexData.txt";

            if (indxData == null && File.Exists(file_path))
            {
                string[] rows = File.ReadAllLines(file_path);
                foreach (string row in rows)
                {
                    // Each line is "place|column name", for example "3|LoadBroker". A line without
                    // '|' throws here. An unreadable place defaults to 1.
                    string[] col_dispIdx = row.Split('|');
                    string col_name = col_dispIdx[1];
                    int col_display_idx = int.TryParse(col_dispIdx[0], out int ttt) ? ttt : 1;

                    // Places outside 0 to Columns.Count-1 and names of columns the grid lacks are
                    // skipped, since an out-of-range DisplayIndex would throw.
                    if (dgvLoadSelector.Columns.Contains(col_name) && col_display_idx > -1 && col_display_idx < dgvLoadSelector.Columns.Count)
                    {
                        dgvLoadSelector.Columns[col_name].DisplayIndex = col_display_idx;
                    }
                }

                panelColumnOrder.Location = dgvLoadSelector.Location;
                panelColumnOrder.Size = new System.Drawing.Size(dgvLoadSelector.RowHeadersWidth, dgvLoadSelector.ColumnHeadersHeight);
            }
            else if (indxData != null)
            {
                // Lines are joined with "\n" and replace the whole file, so columns left out of
                // indxData lose their saved place.
                string input = string.Join("\n", indxData.ToArray());
                File.WriteAllText(file_path, input);
                panelColumnOrder.Size = new System.Drawing.Size(dgvLoadSelector.RowHeadersWidth, dgvLoadSelector.ColumnHeadersHeight);
            }

            panelColumnOrder.BackColor = frmELNEBEX.lightNavy2;
            // With no saved file, the folded panel is still placed over the grid's corner so the
            // column-order button stays reachable.
            if (!File.Exists(file_path))
            {
                panelColumnOrder.Location = dgvLoadSelector.Location;
                panelColumnOrder.Size = new System.Drawing.Size(dgvLoadSelector.RowHeadersWidth, dgvLoadSelector.ColumnHeadersHeight);
            }

            if (dgvLoadSelector.Columns.Contains("LoadDate"))
            {
                // Widths follow LoadDate's fill weight: invoice date and number match it, and the
                // broker column gets 2.5 times it. LoadDate at 100 gives the broker column 250.
                float ttWid = dgvLoadSelector.Columns["LoadDate"].FillWeight;
                if (dgvLoadSelector.Columns.Contains("LoadInvoiceDate"))
                {
                    dgvLoadSelector.Columns["LoadInvoiceDate"].FillWeight = ttWid;
                }

                if (dgvLoadSelector.Columns.Contains("LoadInvoiceNumber"))
                {
                    dgvLoadSelector.Columns["LoadInvoiceNumber"].FillWeight = ttWid;
                }

                if (dgvLoadSelector.Columns.Contains("LoadBroker"))
                {
                    dgvLoadSelector.Columns["LoadBroker"].FillWeight = ttWid * 2.5f;
                }
            }
        }
    
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Compares the running version with the newest ELNEBEX_New version listed now.
            getData.getTablesFromDB("ListItems");
            // Both messages show version_new; which message appears depends only on
            // is_software_update_available.
            showAlert.msg_Info(time.is_software_update_available() ? "A newer version than " + elnebex_update.version_new + " is listed.\nNew versions are installed with the setup program."
                : "You are running the newest version listed, " + elnebex_update.version_new + ".", "CHECK FOR UPDATES");
        }

        private void btnColumnOrder_Click(object sender, EventArgs e)
        {
            // The folded panel shows only this button over the grid's corner: the first click
            // opens the list of shown columns with their places, the second saves the order.
            if (panelColumnOrder.Height < 100)
            {
                DataTable order = new DataTable();
                order.Columns.Add("Column", typeof(string));
                order.Columns.Add("Place", typeof(int));
                order.Columns.Add("Name", typeof(string));
                // Only visible columns are listed, in display order. Header text is shown
                // read-only, Place is editable, and Name stays hidden as the key that finds the
                // column again.
                foreach (DataGridViewColumn c in dgvLoadSelector.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
                {
                    order.Rows.Add(c.HeaderText, c.DisplayIndex, c.Name);
                }
                dgvColumnOrder.DataSource = order;
                dgvColumnOrder.Columns["Name"].Visible = false;
                dgvColumnOrder.Columns["Column"].ReadOnly = true;
                // The open size of 183 by 356 is well above the height of 100 tested above, so the
                // next click takes the save branch.
                panelColumnOrder.Size = new Size(183, 356);
                panelColumnOrder.BringToFront();
                btnColumnOrder.Text = "Save The Column Order";
            }
            else
            {
                btnColumnOrder.Text = "Set The Column Order";
                // Every column, hidden ones included, is saved as "DisplayIndex|Name", for example
                // "2|LoadDate". getAndSetDisplayIndex writes the file and folds the panel back to
                // the corner size.
                getAndSetDisplayIndex(false, dgvLoadSelector.Columns.Cast<DataGridViewColumn>().Select(c => c.DisplayIndex + "|" + c.Name).ToList());
            }
        }

        private void dgvColumnOrder_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A typed place moves the column in the loads grid at once.
            string name = dgvColumnOrder["Name", e.RowIndex].Value?.ToString() ?? "";
            // Uses the same range test as loading from the file. Setting one DisplayIndex shifts
            // the other columns, and the Place values already shown in this list are not
            // refreshed.
            if (int.TryParse(dgvColumnOrder["Place", e.RowIndex].Value?.ToString(), out int place) && dgvLoadSelector.Columns.Contains(name) && place > -1 && place < dgvLoadSelector.Columns.Count)
            {
                dgvLoadSelector.Columns[name].DisplayIndex = place;
            }
        }

        private void dgvColumnOrder_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A place that is not a number is refused and the old value stays.
            e.ThrowException = false;
            // ThrowException set to false keeps the grid from raising the parse error. CancelEdit
            // then returns the cell to its value before the edit.
            e.Cancel = false;
            dgvColumnOrder.CancelEdit();
        }
    }
}
