/*
 * Part of the load editor that handles its save and send buttons. this_load gathers the load from
 * the form's grids into a saveLoadMini and validates it; it returns an empty object on any error.
 * Saving and the trip sheet both stop when that object has no load number. Other handlers change
 * one driver's or dispatcher's percentage on all matching loads of the carrier, open the
 * adjustments form, draft an email to the driver and send the load to the driver. Company name and
 * email are read into shared static fields on frmELNEBEX, which the trip sheet also uses.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.print;
using static SyneRex.BusinessLogic.Load_Data;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.BusinessLogic.validate;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmEditLoad : Form
    {
        private void btnLoadInfoChangeCarrierPercent_Click(object sender, EventArgs e)
        {
            string qry_;
            string btnText;

            // The percentage text is converted to its stored form; the match check below requires
            // "0." followed by digits somewhere in the result, e.g. 0.85.
            string testTo = format.percentFormat_to_db(txtLoadInfoChangeCarrierPercentTo.Text);
            string testDN = txtLoadInfoChangeCarrierPercentDriverNumber.Text;
            // The Select filter only needs quotes doubled; the SQL literal also doubles
            // backslashes, because MySQL reads a backslash in a string literal as an escape.
            string filterDN = testDN.Replace("'", "''");
            string safeDN = testDN.Replace("\\", "\\\\").Replace("'", "''");
            string safeTo = testTo == null ? testTo : testTo.Replace("\\", "\\\\").Replace("'", "''");


            DataTable tblD = getData.getTableData("Drivers");
            DataTable tblDp = getData.getTableData("Dispatchers");
            string selType = cmbChangePercentageForID.Text;

            if(!cmbChangePercentageForID.Items.Contains(selType))
            {
                showAlert.msg_Info("Please make a valid selection from the dropdown list.", "VALID SELECTIO REQUIRED");
            }

            // The placeholder entry means nothing was chosen, so no change is made.
            if(selType == "--Select Driver Or Dispatcher--")
            {
                return;
            }

            // An empty or missing cached table is reloaded once from the database before the
            // lookup.
            if (tblD == null || tblD.Rows.Count < 1)
            {
                getData.getTablesFromDB("Drivers");
                tblD = getData.getTableData("Drivers");
            }

            DataRow[] foundStaff = tblD.Select("DriverNumber = '" + filterDN + "'");
            
            // For a dispatcher, the lookup is redone against the Dispatchers table by
            // sStaffNumber; otherwise the Drivers result is kept.
            if(selType == "Dispatcher")
            {
                if (tblDp == null || tblDp.Rows.Count < 1)
                {
                    getData.getTablesFromDB("Dispatchers");
                    tblDp = getData.getTableData("Dispatchers");
                }

                foundStaff = tblDp.Select("sStaffNumber = '" + filterDN + "'");
            }

            // The change runs only when the percentage has the stored shape, exactly one person
            // matches, a number was typed and the user types CHANGE in the confirmation.
            if (
                Regex.IsMatch(testTo, @"[0]{1}\.[0-9]{1,}") &&
                (foundStaff.Count() == 1) &&
                !string.IsNullOrWhiteSpace(testDN) &&
                showAlert.confirmActionWithResponseData("CHANGE", "Change "+ selType + "'s Carrier Percentage", "Type 'CHANGE' in caps to make the change from " + txtLoadInfoChangeCarrierPercentFrom.Text + " to " + txtLoadInfoChangeCarrierPercentTo.Text, "Type 'change' here", "", "").answer_ == "Yes"
                )
            {
                // A driver's percentage is written to LoadDispatchPercent on every load of this
                // carrier where that person is driver 1 or 2. Only loads whose driver 1 settle
                // address is null or shorter than 4 characters and whose driver 2 settle address
                // is null or shorter than 3 characters are changed.
                qry_ = "UPDATE tblLoads1 SET LoadDispatchPercent = '" + safeTo + "' WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (LoadDriver1 = '" + safeDN + "' OR LoadDriver2 =  '" + safeDN + "') AND (LoadDriver1SettleAddress IS NULL OR LENGTH(LoadDriver1SettleAddress) < 4) AND (LoadDriver2SettleAddress IS NULL OR LENGTH(LoadDriver2SettleAddress) < 3)";
                if(selType == "Dispatcher")
                {
                    // A dispatcher's value goes to LoadDispatchFee instead, limited to loads whose
                    // dispatcher settle date is null or shorter than 4 characters and whose settle
                    // address is null or shorter than 3.
                    qry_ = "UPDATE tblLoads1 SET LoadDispatchFee = '" + safeTo + "' WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDispatcher = '" + safeDN + "' AND (LoadDispatcherSettleDate IS NULL OR LENGTH(LoadDispatcherSettleDate) < 4) AND (LoadDispatcherSettleAddress IS NULL OR LENGTH(LoadDispatcherSettleAddress) < 3)";
                }
                // The button text is kept so the completed handler can restore it after the Saving
                // state.
                btnText = btnLoadInfoChangeCarrierPercent.Text;
                btnLoadInfoChangeCarrierPercent.Text = "Saving...";
                btnLoadInfoChangeCarrierPercent.BackColor = Color.Yellow;
                btnLoadInfoChangeCarrierPercent.ForeColor = Color.Black;
                btnLoadInfoChangeCarrierPercent.Enabled = false;

                var saveTruckWorker = new System.ComponentModel.BackgroundWorker();
                // The update and the reload of the cached Loads table run off the UI thread. The
                // 1.5 second pause keeps the button in its Saving state that much longer before
                // the completed handler resets it.
                saveTruckWorker.DoWork += (s, ee) =>
                {
                    updateData.updateQRY(qry_);
                    getData.getTablesFromDB("Loads");
                    System.Threading.Thread.Sleep(1500);
                };

                saveTruckWorker.RunWorkerCompleted += (s, ee) =>
                {
                    btnLoadInfoChangeCarrierPercent.Text = btnText;
                    btnLoadInfoChangeCarrierPercent.BackColor = frmELNEBEX.lightNavy2;
                    btnLoadInfoChangeCarrierPercent.ForeColor = frmELNEBEX.lightLightGrayText;
                    btnLoadInfoChangeCarrierPercent.Enabled = true;
                    cmbChangePercentageForID.Text = "--Select Driver Or Dispatcher--";
                    // Calls the load-number box's Leave handler directly, with null event args, so
                    // the load shown is handled again after the update.
                    cmbEditLoadNumber_Leave(cmbEditLoadNumber, null);
                };

                saveTruckWorker.RunWorkerAsync();
                // Pumps window messages until the worker is no longer busy, so the completed
                // handler can run on the UI thread while this click handler has not yet returned.
                while (saveTruckWorker.IsBusy)
                {
                    Application.DoEvents();
                }
                

            }

        }

        private void txtLoadInfoChangeCarrierPercentFrom_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLoadInfoChangeCarrierPercentFrom.Text) && txtLoadInfoChangeCarrierPercentFrom.Text.Length > 0)
            {
                // A value starting with 0 is treated as a stored fraction such as 0.85; anything
                // else is formatted as a typed number.
                if (txtLoadInfoChangeCarrierPercentFrom.Text.Substring(0, 1) == "0")
                {
                    txtLoadInfoChangeCarrierPercentFrom.Text = format.percentFormat_from_db(txtLoadInfoChangeCarrierPercentFrom.Text);
                }
                else
                {
                    txtLoadInfoChangeCarrierPercentFrom.Text = format.percentFormat_from_number(txtLoadInfoChangeCarrierPercentFrom.Text);
                }
            }
        }

        private void txtLoadInfoChangeCarrierPercentTo_Leave(object sender, EventArgs e)
        {
            // The new value is always formatted as a typed number, and the click handler converts
            // it back with percentFormat_to_db.
            txtLoadInfoChangeCarrierPercentTo.Text = format.percentFormat_from_number(txtLoadInfoChangeCarrierPercentTo.Text);
        }

        private void btnLoadInfoAddEditAdjustments_Click(object sender, EventArgs e)
        {
            frmELNEBEX.loadNumberKeeper = cmbEditLoadNumber.Text.ToUpper();
            // A zero handle means no adjustments form exists; Control.FromHandle or the cast gives
            // null when the handle is not a Form of this process, and then nothing is shown.
            Form frm2 = (frmELNEBEX.adjust_handle == IntPtr.Zero) ? null : Control.FromHandle(frmELNEBEX.adjust_handle) as Form;
            if (frm2 != null)
            {
                // Centers the form on the start panel with integer division, e.g. panel left 100,
                // width 800 and form width 400 give 100 + 400 - 200 = 300.
                frm2.Left = frmELNEBEX.start_panel.pnlLeft + ((frmELNEBEX.start_panel.pnlWidth / 2) - (frm2.Width / 2));
                frm2.Top = frmELNEBEX.start_panel.pnlTop + ((frmELNEBEX.start_panel.pnlHeight / 2) - (frm2.Height / 2));
                frm2.Show();
                frm2.BringToFront();
                frm2.WindowState = FormWindowState.Normal;
                frm2.Visible = true;
            }
        }

        private void btnLoadInfoSendDriverTripSheet_Click(object sender, EventArgs e)
        {
            // this_load shows the validation errors itself and returns an object with no load
            // number when the load is invalid, which ends the handler here.
            saveLoadMini thisLoad = this_load();
            if (thisLoad.LoadNumber == null || string.IsNullOrWhiteSpace(thisLoad.LoadNumber))
            {
                return;
            }
            
            tripSheet_Load d = new tripSheet_Load();
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadNumber))
            {
                // thisCompName is whatever was last stored in the shared field, such as by the
                // driver-email handler.
                d.companyName = frmELNEBEX.thisCompName;
                d.dispatcherNumber = thisLoad.LoadDispatcher;
                d.driverNumber = thisLoad.LoadDriver1;
                d.loadNumber = thisLoad.LoadNumber;
                d.brokerName         = thisLoad.BrName;
                d.loadAmount         = thisLoad.LoadAmount;
                // The first stop's stored date and time are parsed and reformatted, e.g. a time of
                // 14:30 becomes 02:30 PM; stop 1 is always read, even when blank.
                d.loadTime = DateTime.Parse(thisLoad.LoadStops[0].Stop_Time).ToString("hh:mm tt");
                d.loadDate = DateTime.Parse(thisLoad.LoadStops[0].Stop_Date).ToString("MM/dd/yyyy");
                d.loadStop1_FullAddress  = thisLoad.LoadStops[0].Stop_Address;
                d.truckNumber        = thisLoad.LoadTruck;
                d.trailerNumber      = thisLoad.LoadTrailer;
                // Takes the third colon-separated piece of the miles label, e.g. "a:b: 512.3"
                // gives "512.3"; with fewer than two colons it uses 0.0.
                d.loadMiles          = lblLoadMiles.Text.Split(':').Length > 2 ? lblLoadMiles.Text.Split(':')[2].Trim() : "0.0";
                List<Stop> testStops = new List<Stop>();
                // Stops with no address are skipped and the rest are numbered from 1 without gaps,
                // e.g. addresses in slots 1, 2 and 4 become stops 1, 2 and 3.
                int onC = 0;
                foreach (saveLoadMini.StopMini stp in thisLoad.LoadStops)
                {
                    if (!string.IsNullOrWhiteSpace(stp.Stop_Address))
                    {
                        onC++;
                        testStops.Add(new Stop() { Stop_Number = onC, Stop_Address = stp.Stop_Address, Stop_Date = stp.Stop_Date, Stop_Time = stp.Stop_Time });
                    }
                }
                d.loadStops = testStops;
                d.ShowRate = true;

                // Builds the trip-instruction PDF from the filled tripSheet_Load, with the rate
                // shown because ShowRate is true.
                ManageDocuments.saveExcelToPdf_Trip_Sheet_Instructions(d);
                
                List<string> folderToEmail2 = Directory.GetFiles(frmELNEBEX.doc_Destination + @"\1001", "*-" + d.loadNumber + "-Trip Instructions.pdf").ToList<string>();
                
            }
            

        }

        private void btnLoadInfoSendDriverEmail_Click(object sender, EventArgs e)
        {
            // When the typed number does not match exactly one driver, the placeholder stays as
            // the recipient and the greeting name stays empty.
            string testEmail = @"Please Enter Driver Email Here";
            string txtFirstName = "";
            DataTable tblD = getData.getTableData("Drivers");
            DataTable tblC = getData.getTableData("Company");
            if (tblC == null || tblC.Rows.Count < 1)
            {
                getData.getTablesFromDB("Company");
                tblC = getData.getTableData("Company");
            }
            DataRow[] foundDrivers = tblD.Select("DriverNumber = '" + txtLoadInfoChangeCarrierPercentDriverNumber.Text.Replace("'", "''") + "'");
            if (foundDrivers.Count() == 1)
            {
                testEmail = foundDrivers[0]["EmailAddress"].ToString();
                txtFirstName = foundDrivers[0]["FirstName"].ToString();
            }
            // Stores the first company row's name and email in shared static fields, which the
            // sender address and signature below and the trip sheet then read.
            frmELNEBEX.thisCompName = tblC.Rows[0]["CoName"].ToString();
            frmELNEBEX.thisCompNameEmail = tblC.Rows[0]["CoEmail"].ToString();

            // Builds the message with the driver's first name as greeting and the company name as
            // signature; "Display" is passed as the last argument.
            var m = new emailThru_Outlook(frmELNEBEX.thisCompNameEmail,
                    new List<string> { testEmail },
                    new List<string> { },
                    new List<string> { },
                    "About Load Number " + cmbEditLoadNumber.Text,
                    txtFirstName + ",\n\n\n\n\nThank you,\n" + frmELNEBEX.thisCompName,
                    true,
                    new List<string> { }, null, "Display");
        }


        private saveLoadMini this_load()
        {
            saveLoadMini thisLoad = new saveLoadMini();
            saveLoadMini.StopMini thisLoadStop = new saveLoadMini.StopMini();

            thisLoad.LoadID = lblEditLoadID.Text == "" ? null : lblEditLoadID.Text;
            thisLoad.LoadNumber = cmbEditLoadNumber.Text;

            // The grids have fixed row positions: people rows 0, 1 and 2 hold dispatcher, driver 1
            // and driver 2; vehicle rows 0 and 1 hold truck and trailer.
            thisLoad.LoadDriver1 = dgvFactorPeople["Number", 1].Value.ToString().ToUpper();
            thisLoad.LoadDriver2 = dgvFactorPeople["Number", 2].Value.ToString().ToUpper();
            thisLoad.LoadDispatcher = dgvFactorPeople["Number", 0].Value.ToString().ToUpper();

            thisLoad.LoadTruck = dgvFactorVehicles["Vehicle_Number", 0].Value.ToString().ToUpper();
            thisLoad.LoadTrailer = dgvFactorVehicles["Vehicle_Number", 1].Value.ToString().ToUpper();

            // The broker name has single quotes doubled and is upper-cased before it is stored on
            // the load.
            thisLoad.BrName = cmbEditLoadBroker.Text.Replace("'", "''").ToUpper();

            // Amount rows 0 to 3 are read as load amount, lumper, detention and TONU, each
            // converted to its stored money form.
            thisLoad.LoadAmount = format.moneyFormat_to_db(dgvFactorAmounts["Amount", 0].Value.ToString());
            thisLoad.LoadLumper = format.moneyFormat_to_db(dgvFactorAmounts["Amount", 1].Value.ToString());
            thisLoad.LoadDetention = format.moneyFormat_to_db(dgvFactorAmounts["Amount", 2].Value.ToString());
            thisLoad.LoadTONU = format.moneyFormat_to_db(dgvFactorAmounts["Amount", 3].Value.ToString());

            // Each stop row becomes a StopMini with its address upper-cased and its date and time
            // converted to their stored forms.
            thisLoad.LoadStops = ((DataTable)dgvFactorStops.DataSource).AsEnumerable().Cast<DataRow>().Select(dr => new saveLoadMini.StopMini() { Stop_Address = dr["Stop_Address"].ToString().ToUpper(), Stop_Date = format.dateFormat_to_db(dr["Stop_Date"].ToString()), Stop_Time = format.timeFormat_to_db(dr["Stop_Time"].ToString()) }).ToList();

            // Pads the list to 12 stops with null entries so the fixed indexes 0 to 11 below
            // always exist; a longer list is kept, but only its first 12 stops are date-checked.
            for (int x = thisLoad.LoadStops.Count; x < 12;x++)
            {
                thisLoad.LoadStops.Add(new saveLoadMini.StopMini() { Stop_Address = null, Stop_Date = null, Stop_Time = null });
            }

            BindingList<string> errors = new BindingList<string>();
            // Validation messages are collected rather than shown one by one, so the user sees
            // every problem in one alert.
            var results = new LoadValidaterMini().Validate(thisLoad);

            if (!results.IsValid)
            {
                foreach (var failure in results.Errors)
                {
                    errors.Add(failure.ErrorMessage);
                }
            }

            List<string> myDates = new List<string>();
            // Each stop with an address adds "date time" to the list; stops without an address are
            // left out of the date range check.
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[0].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[0].Stop_Date + " " + thisLoad.LoadStops[0].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[1].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[1].Stop_Date + " " + thisLoad.LoadStops[1].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[2].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[2].Stop_Date + " " + thisLoad.LoadStops[2].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[3].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[3].Stop_Date + " " + thisLoad.LoadStops[3].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[4].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[4].Stop_Date + " " + thisLoad.LoadStops[4].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[5].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[5].Stop_Date + " " + thisLoad.LoadStops[5].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[6].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[6].Stop_Date + " " + thisLoad.LoadStops[6].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[7].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[7].Stop_Date + " " + thisLoad.LoadStops[7].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[8].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[8].Stop_Date + " " + thisLoad.LoadStops[8].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[9].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[9].Stop_Date + " " + thisLoad.LoadStops[9].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[10].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[10].Stop_Date + " " + thisLoad.LoadStops[10].Stop_Time);
            }
            if (!string.IsNullOrWhiteSpace(thisLoad.LoadStops[11].Stop_Address))
            {
                myDates.Add(thisLoad.LoadStops[11].Stop_Date + " " + thisLoad.LoadStops[11].Stop_Time);
            }

            // An empty string means the dates passed; any other text is added as one more error.
            string DateMSG = validateActions.validDateRangeAndCurrent(myDates);

            if (DateMSG != "")
            {
                errors.Add(DateMSG);
            }

            if (errors.Count > 0)
            {
                showAlert.msg_Info(String.Join<string>("\n", errors), "LOAD ERRORS OR MISSING INFO");
                // On any error an empty saveLoadMini is returned after the alert; callers check
                // LoadNumber for null or whitespace and stop.
                return new saveLoadMini();
            }
            else
            {
                return thisLoad;
            }
            
        }

        private void btnEditSaveLoadChanges_Click(object sender, EventArgs e)
        {
            saveLoadMini saveStop = this_load();
            if (saveStop.LoadNumber == null || string.IsNullOrWhiteSpace(saveStop.LoadNumber))
            {
                return;
            }
            
            // Called with driver 1 before the save starts.
            getData.checkTrucksDataAssociatedWithDriver(saveStop.LoadDriver1);
            Color currentColor = btnEditSaveLoadChanges.ForeColor;
            Color currentBackColor = btnEditSaveLoadChanges.BackColor;
            string currentBtnText = btnEditSaveLoadChanges.Text;

            btnEditSaveLoadChanges.Enabled = false;
            btnEditSaveLoadChanges.ForeColor = Color.Black;
            btnEditSaveLoadChanges.BackColor = Color.Orange;
            btnEditSaveLoadChanges.Text = "Saving...";

            try
            {
                var saveTruckWorker = new System.ComponentModel.BackgroundWorker();
                saveTruckWorker.DoWork += (sb, eeb) =>
                {
                    // The worker only sleeps 100 ms; the save itself happens in the completed
                    // handler, which runs on the UI thread.
                    System.Threading.Thread.Sleep(100);
                };

                saveTruckWorker.RunWorkerCompleted += (sb, eeb) =>
                {
                    saveLoadMini.getToUpdateLoadPartTwo(saveStop);
                };
                saveTruckWorker.RunWorkerAsync();
                // Pumps messages until the worker finishes, so the completed handler can run
                // before the finally block refreshes the form.
                while (saveTruckWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                // Runs even when the save throws, so the form is refreshed and the button's color,
                // text and enabled state are always restored.
                refreshAfterAction();
                btnEditSaveLoadChanges.Enabled = true;
                btnEditSaveLoadChanges.ForeColor = currentColor;
                btnEditSaveLoadChanges.BackColor = currentBackColor;
                btnEditSaveLoadChanges.Text = currentBtnText;
            }

        }

        private void btnLoadInfoSendLoadToDriver_Click(object sender, EventArgs e)
        {
            // Cleared before sending, so this send is the manual one and not the rate-confirmation
            // auto send.
            frmELNEBEX.rateConAutoSender = false;
            string sendLoadNumber = cmbEditLoadNumber.Text;
            string sendFromMethod = "from email";
            string sendFromAddy = "";
            if (sendFromAddy != "")
            {

                emailDataFunction.sendLoadToDriver(sendLoadNumber, sendFromMethod, "gmail", sendFromAddy);
            }
            else
            {
                emailDataFunction.sendLoadToDriver(sendLoadNumber, sendFromMethod, "", "");
            }
        }
    }
}
