/*
 * Loads, edits, saves and renames truck drivers on the setup form, and also holds the app-wide
 * toggle handlers and department email buttons. Leaving the driver number box resolves the text
 * against the grid's driver table and passes the matching row to doDriver. doDriver fills the
 * shared firstPerson and writes normalised values back to the controls. Leaving other fields or
 * the save button calls doDriver with no row, so it rebuilds firstPerson from what is on screen.
 * Saving sends firstPerson and a few raw text boxes to tblDrivers on a background worker, then
 * reloads the form through the same Leave handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Setups;
using SyneRex.BusinessLogic.signatures;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        #region Driver

        /// <summary>
        /// Builds firstPerson from a tblDrivers row, or from the form when the row is null, then
        /// writes the normalised values back to the form, as doDispatcher does.
        /// </summary>
        private void doDriver(DataRow from_DB_Or_GUI = null)
        {
            // Every field below picks its source from this one test: with no row, the value comes
            // from the matching control, otherwise from the named tblDrivers column, where
            // ToString turns DBNull into an empty string.
            DataRow r = from_DB_Or_GUI;
            firstPerson = new Driver();
            firstPerson.DriverNumber = txtDriverNumber.Text;
            firstPerson.MC_Number = frmELNEBEX._MC;
            // An empty ID label becomes null, so a driver built from the form before its first
            // save carries no database ID.
            firstPerson.ID_DatabaseAssigned = r == null ? (lblDriverDB_ID.Text == "" ? null : lblDriverDB_ID.Text) : r["DriverID"].ToString();
            firstPerson.FirstName = r == null ? txtDriverFirstName.Text : r["FirstName"].ToString();
            firstPerson.LastName = r == null ? txtDriverLastName.Text : r["LastName"].ToString();
            firstPerson.Address = r == null ? txtDriverAddress.Text : r["Address"].ToString();
            firstPerson.City = r == null ? txtDriverCity.Text : r["City"].ToString();
            firstPerson.State = r == null ? txtDriverState.Text : r["State"].ToString();
            firstPerson.Zip = r == null ? txtDriverZip.Text : r["Zip"].ToString();
            firstPerson.CellPhone = r == null ? txtDriverCellPhone1.Text : r["CellPhone"].ToString();
            // The second cell phone lives in the HomePhone column, and saving writes it back
            // there.
            firstPerson.CellPhone2 = r == null ? txtDriverCellPhone2.Text : r["HomePhone"].ToString();
            firstPerson.Email = r == null ? txtDriverEmail1.Text : r["EmailAddress"].ToString();
            // Email2 only ever comes from the form; loading a row always leaves it empty.
            firstPerson.Email2 = r == null ? txtDriverEmail2.Text : "";
            firstPerson.SSN = r == null ? mtxtDriverSSN.Text : r["SSN"].ToString();
            firstPerson.EIN_Number = r == null ? mtxtDriverEIN.Text : r["EIN"].ToString();
            firstPerson.DBA_Name = r == null ? txtDriverDBA_Name.Text : r["DBAName"].ToString();
            firstPerson.DriverLicenseNumber = r == null ? txtDriverLicenseNumber.Text : r["DriverLicense"].ToString();
            firstPerson.DriverLicenseState = r == null ? txtDriverLicenseState.Text : r["DriverLicenseState"].ToString();
            firstPerson.ELD_UserName = r == null ? txtELD_UserName.Text : r["ELD_UserName"].ToString();
            // The form has no control for this value, so it is only set when a row is loaded.
            firstPerson.ELD_DriverID = r == null ? "" : r["ELD_DriverID_Number"].ToString();
            firstPerson.AppPassWord = r == null ? txtAppPassword.Text : r["AppPassword"].ToString();

            PayPlan pp = new PayPlan();
            pp.PayPlanType = r == null ? cmbDriverPayPlan.Text : r["CurrentPayPlan"].ToString();
            // Form text goes through percentFormat_to_db, but a row's column is used as stored;
            // the result is read back later through PayPlanRate.
            pp.PayPlanRateInput = r == null ? percentFormat_to_db(txtDriverPercent.Text) : r["DriverPayPercent"].ToString();
            // A value that does not parse leaves dispatchPercent at 0.
            double.TryParse(r == null ? percentFormat_to_db(txtDriverDispatchPercent.Text) : r["DispatchPercent"].ToString(), out double dispatchPercent);
            pp.Carrier_Dispatch_Percent_Charged = dispatchPercent;
            firstPerson.PayPlanInfo = pp;

            // DateTime.TryParse sets the result to DateTime.MinValue when parsing fails, so a
            // blank or bad entry becomes 1/1/0001 instead of throwing.
            Func<string, DateTime> toDate = s => { DateTime.TryParse(s, out DateTime d); return d; };
            DateTime dob = toDate(r == null ? mtxtDriverDOB.Text : r["DOB"].ToString());
            // A DOB equal to today is not assigned, so firstPerson keeps the default DOB of a new
            // Driver.
            if (dob != DateTime.Today)
            {
                firstPerson.DOB = dob;
            }
            firstPerson.StartDate = toDate(r == null ? mtxtDriverStart.Text : r["StartDate"].ToString());
            firstPerson.EndDate = toDate(r == null ? mtxtDriverLast.Text : r["EndDate"].ToString());
            firstPerson.DriverLicenseIssueDate = toDate(r == null ? mtxtDriverLicenseFirstIssuedDate.Text : r["CDL_Since"].ToString());
            firstPerson.DriverLicenseExpiryDate = toDate(r == null ? mtxtDriverLicenseExpiryDate.Text : r["ExpDate"].ToString());
            firstPerson.MedicalCardExpiryDate = toDate(r == null ? mtxtDriverMedicalCardExpiryDate.Text : r["MedicalCardExpDate"].ToString());
            firstPerson.MVRExpiryDate = toDate(r == null ? mtxtDriverMVRExpiry.Text : r["MVR_ExpDate"].ToString());
            firstPerson.CertificateOfViolationsDate = toDate(r == null ? mtxtDriverCertificateOfViolationsExpiry.Text : r["CertificationOfViolationsDate"].ToString());
            firstPerson.DrugAndAlcoholClearingDate = toDate(r == null ? mtxtDriverDrugAndAlcoholClearingExpiry.Text : r["DrugClearingHouseDate"].ToString());

            // Any date on or before this counts as absent, which includes the MinValue from a
            // failed parse and the year-1 date set just below.
            DateTime noDate = new DateTime(1900, 1, 1);
            // Only runs when both dates are present. If the start falls after the last day, the
            // user is warned and the end date is reset to year 1, which showDate then shows as
            // blank.
            if (firstPerson.StartDate > noDate && firstPerson.EndDate > noDate && firstPerson.StartDate > firstPerson.EndDate)
            {
                MessageBox.Show("Please make sure that the starting date is earlier than the last day.", "START TIME SHOULD BE EARLIER THAN THE LAST DAY");
                firstPerson.EndDate = new DateTime(1, 1, 1);
            }

            // Columns with no field on the Driver object go straight between the row and the form.
            if (r != null)
            {
                // These rates, miles and bank numbers are only written here when a row is loaded.
                // When rebuilding from the form they keep what was typed, and the save reads them
                // straight from the text boxes.
                txtDriverLoadedRate.Text = format.moneyFormat_to_display(r["HiredMileageRate"].ToString());
                txtDriverEmptyRate.Text = format.moneyFormat_to_display(r["DeadHeadMileageRate"].ToString());
                txtDriverFreeEmptyMiles.Text = r["FreeDeadHeadMiles"].ToString();
                txtDriversACHRouting.Text = r["ACHRoutingNumber"].ToString();
                txtDriversWireRouting.Text = r["WireRoutingNumber"].ToString();
                txtDriversBankAccountNumber.Text = r["AccountNumber"].ToString();
            }

            // A present date shows as MM/dd/yyyy; an absent one shows as an empty string.
            Func<DateTime, string> showDate = d => d > noDate ? d.ToString("MM/dd/yyyy") : "";
            lblDriverDB_ID.Text = firstPerson.ID_DatabaseAssigned;
            txtDriverFirstName.Text = firstPerson.FirstName;
            txtDriverLastName.Text = firstPerson.LastName;
            txtDriverAddress.Text = firstPerson.Address;
            txtDriverCity.Text = firstPerson.City;
            // Only a two-letter state survives the round trip: "TX" is kept, while "Tex" or "T" is
            // cleared.
            txtDriverState.Text = firstPerson.State.Trim().Length != 2 ? "" : firstPerson.State;
            txtDriverZip.Text = firstPerson.Zip;
            mtxtDriverDOB.Text = showDate(firstPerson.DOB);
            // When the formatted phone contains "valid" in any case, the raw entry is put back so
            // it can be corrected; otherwise the formatted number replaces it.
            txtDriverCellPhone1.Text = firstPerson.CellPhoneFormatted.ToLower().Contains("valid") ? firstPerson.CellPhone : firstPerson.CellPhoneFormatted;
            txtDriverCellPhone2.Text = firstPerson.CellPhone2Formatted.ToLower().Contains("valid") ? firstPerson.CellPhone2 : firstPerson.CellPhone2Formatted;
            txtDriverEmail1.Text = firstPerson.Email;
            txtDriverEmail2.Text = firstPerson.Email2;
            mtxtDriverSSN.Text = firstPerson.SSN;
            mtxtDriverEIN.Text = firstPerson.EIN_Number;
            txtDriverDBA_Name.Text = firstPerson.DBA_Name;
            txtDriverLicenseNumber.Text = firstPerson.DriverLicenseNumber;
            txtDriverLicenseState.Text = firstPerson.DriverLicenseState;
            txtELD_UserName.Text = firstPerson.ELD_UserName;
            txtAppPassword.Text = firstPerson.AppPassWord;
            cmbDriverPayPlan.Text = firstPerson.PayPlanInfo.PayPlanType;
            // "P2" turns the stored fraction into a percent with two decimals, so 0.25 shows as
            // "25.00%" under an en-US culture.
            txtDriverPercent.Text = firstPerson.PayPlanInfo.PayPlanRate.ToString("P2");
            txtDriverDispatchPercent.Text = firstPerson.PayPlanInfo.Carrier_Dispatch_Percent_Charged.ToString("P2");
            mtxtDriverStart.Text = showDate(firstPerson.StartDate);
            mtxtDriverLast.Text = showDate(firstPerson.EndDate);
            mtxtDriverLicenseFirstIssuedDate.Text = showDate(firstPerson.LicenseFirstDate);
            mtxtDriverLicenseExpiryDate.Text = showDate(firstPerson.LicenseExpiryDate);
            mtxtDriverMedicalCardExpiryDate.Text = showDate(firstPerson.MedicalCardExpiryDate);
            mtxtDriverMVRExpiry.Text = showDate(firstPerson.MVRExpiryDate);
            mtxtDriverCertificateOfViolationsExpiry.Text = showDate(firstPerson.CertificateOfViolationsDate);
            mtxtDriverDrugAndAlcoholClearingExpiry.Text = showDate(firstPerson.DrugAndAlcoholClearingDate);
            // Each derived figure is only shown when its date is present, so a missing date gives
            // an empty box and not a count based on year 1.
            txtDriverYearsAsDriver.Text = firstPerson.LicenseFirstDate > noDate ? firstPerson.YearsAsADriver : "";
            txtDriverLicenseValidDays.Text = firstPerson.LicenseExpiryDate > noDate ? firstPerson.DaysToExpiration_Licence.ToString() : "";
            txtDriverMedicalValidDays.Text = firstPerson.MedicalCardExpiryDate > noDate ? firstPerson.DaysToExpiration_Medical.ToString() : "";
            txtDriverMVRValidDays.Text = firstPerson.MVRExpiryDate > noDate ? firstPerson.DaysToExpiration_MVR.ToString() : "";
            txtDriverCertificateOfViolationsValidDays.Text = firstPerson.CertificateOfViolationsDate > noDate ? firstPerson.DaysToExpiration_CertificateOfViolations.ToString() : "";
            txtDriverDrugAndAlcoholClearingValidDays.Text = firstPerson.DrugAndAlcoholClearingDate > noDate ? firstPerson.DaysToExpiration_DrugAndAlcoholClearing.ToString() : "";

            lblDriverFullName.Text = firstPerson.FullName;
            lblDriverFullAddress.Text = firstPerson.FullAddress;
            lblDriverActiveInActive.Text = firstPerson.isActive ? "Active" : "InActive";
            lblDriverActiveInActive.BackColor = firstPerson.isActive ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
            // Age and the adult/minor label need a real DOB; without one both are cleared
            // together.
            if (firstPerson.DOB > noDate)
            {
                txtDriverAge.Text = firstPerson.Age.ToString();
                lblDriverAdultMinor.Text = firstPerson.AdultOrMinor;
            }
            else
            {
                txtDriverAge.Text = lblDriverAdultMinor.Text = "";
            }
        }

        /// <summary>
        /// Blanks every driver field except the driver number, so a lookup can still read it.
        /// </summary>
        private void Driver_Cancel()
        {
            // Clears each control in the list. Because lblDriverDB_ID is cleared here, later code
            // sees no saved driver loaded until a row is read again.
            foreach (Control c in new Control[] { lblDriverDB_ID, txtDriverFirstName, txtDriverLastName, txtDriverAddress, txtDriverCity, txtDriverState, txtDriverZip,
                mtxtDriverDOB, txtDriverCellPhone1, txtDriverCellPhone2, txtDriverEmail1, txtDriverEmail2, mtxtDriverSSN, mtxtDriverEIN, txtDriverDBA_Name,
                txtDriverLicenseNumber, txtDriverLicenseState, txtELD_UserName, txtAppPassword, mtxtDriverStart, mtxtDriverLast,
                mtxtDriverLicenseFirstIssuedDate, mtxtDriverLicenseExpiryDate, mtxtDriverMedicalCardExpiryDate, mtxtDriverMVRExpiry,
                mtxtDriverCertificateOfViolationsExpiry, mtxtDriverDrugAndAlcoholClearingExpiry, txtDriverYearsAsDriver, txtDriverLicenseValidDays,
                txtDriverMedicalValidDays, txtDriverMVRValidDays, txtDriverCertificateOfViolationsValidDays, txtDriverDrugAndAlcoholClearingValidDays,
                txtDriverLoadedRate, txtDriverEmptyRate, txtDriverFreeEmptyMiles, txtDriversACHRouting, txtDriversWireRouting, txtDriversBankAccountNumber,
                lblDriverFullName, lblDriverFullAddress, lblDriverActiveInActive, txtDriverAge, lblDriverAdultMinor })
            {
                c.Text = "";
            }
            // Resets the pay fields to their defaults and not to blank, so the next build from the
            // form still finds a pay plan type and a percent to parse.
            txtDriverPercent.Text = txtDriverDispatchPercent.Text = "0.0%";
            cmbDriverPayPlan.Text = "Percent";
        }

        private void txtDriverNumber_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the box, passing it and the decoder label to driverSearcher.
            driverSearcher(txtDriverNumber, lblLoadInfoIDDecoder);
        }

        /// <summary>
        /// Resolves the typed text to a driver and loads it. A number that is not found, typed
        /// over a loaded driver, offers to renumber that driver in all its records.
        /// </summary>
        private void txtDriverNumber_Leave(object sender, EventArgs e)
        {
            // Captured before Driver_Cancel clears the ID label. Without this ordering the
            // renumber offer below could never see the previous driver's number.
            string loadedNumber = lblDriverDB_ID.Text != "" && firstPerson != null ? firstPerson.DriverNumber : "";
            Driver_Cancel();
            // A blank entry leaves the form cleared, which the save and new-driver paths rely on
            // to reset the screen.
            string driverNum = txtDriverNumber.Text.Trim();
            if (string.IsNullOrWhiteSpace(driverNum))
            {
                return;
            }
            // Filters the grid's bound table with a RowFilter on DriverNumber, with the text
            // passed through filterText, and copies the current matching rows into a new table. An
            // unknown number gives an empty table.
            Func<string, DataTable> findDriver = n => new DataView((DataTable)dgvDriversHolder.DataSource, "DriverNumber = '" + filterText(n) + "'", "", DataViewRowState.CurrentRows).ToTable();
            DataTable found = findDriver(driverNum);
            // A number not on file while New Driver is checked is treated as the new driver's
            // number: the notice shows and the start date defaults to today, leaving the rest for
            // entry.
            if (found.Rows.Count < 1 && cbxDriverNewDriver.Checked)
            {
                lblDriverNewNotice.Visible = true; lblDriverNewNotice.BackColor = System.Drawing.Color.Yellow;
                mtxtDriverStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                return;
            }
            // The rename offer needs all of these: no match for the new text, a saved driver
            // loaded before, text with no "[", and a Yes answer.
            if (found.Rows.Count < 1 && !string.IsNullOrWhiteSpace(loadedNumber) && !driverNum.Contains("[") &&
                showAlert.msg_Question("Change Driver# " + loadedNumber + " to Driver# " + driverNum + " in all of its loads, expenses, checks and documents?", "CHANGE DRIVER NUMBER") == "Yes")
            {
                // Shows the message returned by changeDriverNumber, then calls updateDriverData
                // and searches again under the new number so the renamed driver loads.
                showAlert.msg_Info(Driver.changeDriverNumber(loadedNumber, driverNum), "CHANGE DRIVER NUMBER");
                updateDriverData();
                txtDriverNumber.Text = driverNum;
                found = findDriver(driverNum);
            }
            else if (found.Rows.Count < 1)
            {
                // A name, phone or list choice resolves to a driver number; the search warns
                // when nothing matches.
                driverPopulater(txtDriverNumber, lblLoadInfoIDDecoder);
                // driverPopulater may rewrite the box, so the lookup uses the box's current text
                // and not driverNum.
                found = findDriver(txtDriverNumber.Text);
            }
            if (found.Rows.Count < 1)
            {
                return;
            }
            // Unchecking fires cbxDriverNewDriver_CheckedChanged, which hides the new-driver
            // notice once an existing driver is loaded.
            cbxDriverNewDriver.Checked = false;
            doDriver(found.Rows[0]);
        }

        private void txtDriverFirstName_Leave(object sender, EventArgs e)
        {
            // Rebuilds from the form so the full name and other derived labels update as soon as
            // the field is left.
            doDriver();
        }

        private void txtDriverState_Leave(object sender, EventArgs e)
        {
            // Rebuilds so a state that is not two letters is cleared right away.
            doDriver();
        }

        private void mtxtDriverStart_Leave(object sender, EventArgs e)
        {
            // Rebuilds so the start-after-end check runs as soon as the start date is left.
            doDriver();
        }

        private void mtxtDriverLast_Leave(object sender, EventArgs e)
        {
            // Rebuilds so the same date check runs when the last day is left.
            doDriver();
        }

        private void btnDriverSaveData_Enter(object sender, EventArgs e)
        {
            // Rebuilds when focus reaches the button, so the screen shows the normalised values
            // before the click saves them.
            doDriver();
        }

        private void btnDriverSaveData_Click(object sender, EventArgs e)
        {
            doDriver();
            // A driver with no number, or the "UNASSIGNED" number, is never saved, and no message
            // is shown.
            if (firstPerson.DriverNumber == "UNASSIGNED" || string.IsNullOrWhiteSpace(firstPerson.DriverNumber))
            {
                return;
            }
            // isMissing lists whatever the Driver reports as required and absent; any text there
            // stops the save.
            if (!string.IsNullOrWhiteSpace(firstPerson.isMissing))
            {
                showAlert.msg_Info("Missing info;\n\n" + firstPerson.isMissing, "REQUIRED INFORMATION IS MISSING");
                return;
            }
            // The button's colour and text are saved here so the completion handler can put them
            // back.
            System.Drawing.Color bkColor = btnDriverSaveData.BackColor;
            string btnText = btnDriverSaveData.Text;
            btnDriverSaveData.BackColor = System.Drawing.Color.Yellow;
            // A disabled button takes no clicks, so a second save cannot start while this one
            // runs.
            btnDriverSaveData.Enabled = false;
            btnDriverSaveData.Text = "Saving...";
            Driver d = firstPerson;
            DateTime noDate = new DateTime(1900, 1, 1);
            // Absent dates are sent as null; present ones use the ISO form yyyy-MM-dd.
            Func<DateTime, string> dbDate = dt => dt > noDate ? dt.ToString("yyyy-MM-dd") : null;
            // The column names and the values below are matched by position, 39 of each, so any
            // column added or moved must change both lists in the same place.
            string cols = "DriverID,FirstName,LastName,Address,City,State,Zip,CellPhone,HomePhone,EmailAddress,DOB,SSN,DriverLicense,DriverLicenseState,ExpDate,MedicalCardExpDate,DBAName,EIN,DriverNumber,FullName,StartDate,EndDate," +
                "ACHRoutingNumber,WireRoutingNumber,AccountNumber,AddressSingleLine,DispatchPercent,DriverPayPercent,HiredMileageRate,DeadHeadMileageRate,FreeDeadHeadMiles,CurrentPayPlan,unik_Field_Added,MC_Number," +
                "MVR_ExpDate,CDL_Since,DrugClearingHouseDate,CertificationOfViolationsDate,ELD_UserName";
            // Rates and bank numbers come from the text boxes and not from firstPerson, since
            // doDriver only copies them from a row to the form.
            List<object> vals = new List<object> { d.ID_DatabaseAssigned, d.FirstName, d.LastName, d.Address, d.City, d.State, d.Zip, d.CellPhoneFormatted, d.CellPhone2Formatted.Contains("Valid") ? d.CellPhone2 : d.CellPhone2Formatted,
                d.Email, dbDate(d.DOB), d.SSN, d.DriverLicenseNumber, d.DriverLicenseState, dbDate(d.LicenseExpiryDate), dbDate(d.MedicalCardExpiryDate), d.DBA_Name, d.EIN_Number, d.DriverNumber, d.FullName,
                dbDate(d.StartDate), dbDate(d.EndDate), txtDriversACHRouting.Text.Trim(), txtDriversWireRouting.Text.Trim(), txtDriversBankAccountNumber.Text.Trim(), d.FullAddress,
                d.PayPlanInfo.Carrier_Dispatch_Percent_Charged, d.PayPlanInfo.PayPlanRate, format.moneyFormat_to_db(txtDriverLoadedRate.Text), format.moneyFormat_to_db(txtDriverEmptyRate.Text),
                new formatMy(txtDriverFreeEmptyMiles.Text, 0, 0).DoubleDouble, d.PayPlanInfo.PayPlanType, d.DriverKey, d.MC_Number,
                dbDate(d.MVRExpiryDate), dbDate(d.LicenseFirstDate), dbDate(d.DrugAndAlcoholClearingDate), dbDate(d.CertificateOfViolationsDate), d.ELD_UserName };
            var aWorker = new BackgroundWorker();
            aWorker.DoWork += (s, ee) =>
            {
                // Runs on a worker thread and touches no controls; DriverID is named as the key
                // column for the insert or update.
                updateData.insertUpdateSQL(cols, "tblDrivers", "DriverID", vals);
            };
            aWorker.RunWorkerCompleted += (s, ee) =>
            {
                // RunWorkerCompleted is raised on the UI thread, so controls can be changed here.
                // Clearing the number and calling the Leave handler blanks the form after the
                // save.
                updateDriverData();
                txtDriverNumber.Text = "";
                txtDriverNumber_Leave(txtDriverNumber, null);
                btnDriverSaveData.BackColor = bkColor;
                btnDriverSaveData.Enabled = true;
                btnDriverSaveData.Text = btnText;
                cbxDriverNewDriver.Checked = false;
            };
            aWorker.RunWorkerAsync();
            // Keeps the click handler from returning until the worker is no longer busy, pumping
            // messages meanwhile so the completion handler can run.
            while (aWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void cbxDriverNewDriver_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDriverNewDriver.Checked)
            {
                // Clearing the ID label first means the Leave call below finds no loaded driver,
                // so it cannot offer a rename.
                lblDriverDB_ID.Text = "";
                txtDriverNumber.Text = "";
                lblDriverNewNotice.Visible = true; lblDriverNewNotice.BackColor = System.Drawing.Color.Yellow;
                // With an empty number the Leave handler only clears the form and returns.
                txtDriverNumber_Leave(txtDriverNumber, null);
                // Set after the Leave call, because Driver_Cancel would clear a date set any
                // earlier.
                mtxtDriverStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
            }
            else
            {
                lblDriverNewNotice.Visible = false;
            }
        }

        /// <summary>
        /// Sends the lease contract for the loaded driver with the truck and trailer typed in the
        /// contract box.
        /// </summary>
        private void btnDriverContractSend_Click(object sender, EventArgs e)
        {
            string driverNum = txtDriverNumber.Text.Trim();
            // A blank ID label means the driver has never been saved or loaded, so there is no
            // record to send a contract for.
            if (string.IsNullOrWhiteSpace(lblDriverDB_ID.Text) || string.IsNullOrWhiteSpace(driverNum))
            {
                MessageBox.Show("You may only send a contract to a Driver that has already been setup and saved.", "DRIVER MUST BE SETUP FIRST");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtDriverContractTruckNumber.Text) || string.IsNullOrWhiteSpace(txtDriverContractTrailerNumber.Text))
            {
                showAlert.msg_Info("Please enter the Truck and Trailer numbers for this contract", "TRUCK AND TRAILER NUMBERS REQUIRED");
                return;
            }
            // The address and name come from what is on screen, not from firstPerson, so they
            // match the form as it stands when the button is pressed.
            var addr = new docuSign.driverAddresses
            {
                addressOnly = txtDriverAddress.Text,
                addressFull = lblDriverFullAddress.Text,
                addressCityStateZip = txtDriverCity.Text + ", " + txtDriverState.Text + " " + txtDriverZip.Text,
                Name = lblDriverFullName.Text,
                Email = txtDriverEmail1.Text
            };
            // Only the driver number list is filled; the company name and safety email come from
            // frmELNEBEX.c.
            docuSign.sendDocuSignComms(new List<string> { driverNum }, new List<string>(), new List<string>(), "", "", frmELNEBEX.c.compThisName,
                frmELNEBEX.c.compSafetyEmail, "Driver Lease Contract", txtDriverContractTruckNumber.Text.Trim(), txtDriverContractTrailerNumber.Text.Trim(), addr, "", "");
        }

        #endregion

        #region App Settings toggles and department emails

        private void checkBoxEnableAutoAssignTruckDispatcherToDriver_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the static flag on AssignDispatcherTruckToDriver, then updates the box's text
            // and colour (green on, orange off) to match.
            BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssign = checkBoxEnableAutoAssignTruckDispatcherToDriver.Checked;
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Text = "Enable Auto-Assign Truck To Driver " + (checkBoxEnableAutoAssignTruckDispatcherToDriver.Checked ? "On" : "Off");
            checkBoxEnableAutoAssignTruckDispatcherToDriver.BackColor = checkBoxEnableAutoAssignTruckDispatcherToDriver.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
        }

        private void checkBoxEnableAutoAssignDispatcherToDriver_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the dispatcher flag: set the static value, then update text and
            // colour.
            BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher = checkBoxEnableAutoAssignDispatcherToDriver.Checked;
            checkBoxEnableAutoAssignDispatcherToDriver.Text = "Enable Auto-Assign Dispatcher To Driver " + (checkBoxEnableAutoAssignDispatcherToDriver.Checked ? "On" : "Off");
            checkBoxEnableAutoAssignDispatcherToDriver.BackColor = checkBoxEnableAutoAssignDispatcherToDriver.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
        }

        private void checkBoxAutoSendDriverWebLink_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the static flag on frmELNEBEX, which the box's label calls auto-sending the
            // driver load web link.
            frmELNEBEX.rateConAutoSender = checkBoxAutoSendDriverWebLink.Checked;
            checkBoxAutoSendDriverWebLink.Text = "Auto Send Driver Load Web Link " + (checkBoxAutoSendDriverWebLink.Checked ? "On" : "Off");
            checkBoxAutoSendDriverWebLink.BackColor = checkBoxAutoSendDriverWebLink.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
        }

        private void checkBoxShowDriverMultipleTrucks_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the static flag on frmDriverMultipleTrucks from the box's state.
            frmDriverMultipleTrucks.displayDriverMultipleTrucks = checkBoxShowDriverMultipleTrucks.Checked;
            checkBoxShowDriverMultipleTrucks.Text = "Show Driver With Multiple Trucks " + (checkBoxShowDriverMultipleTrucks.Checked ? "On" : "Off");
            checkBoxShowDriverMultipleTrucks.BackColor = checkBoxShowDriverMultipleTrucks.Checked ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
        }

        private void btnEmailCredentialsSetup_Click(object sender, EventArgs e)
        {
            // Set before the dialog is created, so the company email is already in place when its
            // code runs; ShowDialog blocks until it closes.
            frmEmailSetup.email = frmELNEBEX.c.compEmail;
            new frmEmailSetup().ShowDialog();
        }

        private void btnSaveAccounts_Email_Click(object sender, EventArgs e)
        {
            // The chosen entry is trimmed and lowercased before it is stored under the "Accounts"
            // name.
            saveUpdateAppEmail(cmbSelectAccount_Email.Text.Trim().ToLower(), "Accounts");
        }

        private void btnSaveSafety_Email_Click(object sender, EventArgs e)
        {
            // Same as the accounts button, stored under "Safety".
            saveUpdateAppEmail(cmbSelectSafety_Email.Text.Trim().ToLower(), "Safety");
        }

        private void btnSaveRateCon_Email_Click(object sender, EventArgs e)
        {
            // Same again, stored under "RateCon".
            saveUpdateAppEmail(cmbSelectRateCon_Email.Text.Trim().ToLower(), "RateCon");
        }

        #endregion
    }
}
