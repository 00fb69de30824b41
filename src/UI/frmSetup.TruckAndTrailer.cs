/*
 * Handles the truck and trailer sections of the setup form. A typed truck or trailer number is
 * looked up, its record is loaded into the edit controls, and edited values are written back to
 * tblTrucks or tblTrailers. The shared truckVehicle and trailerVehicle objects are kept in step
 * with the controls by doTruck and doTrailer, which the save buttons' Enter handlers call before
 * Click reads the object. Each save fills a getUpdateInsertSQL on a BackgroundWorker and refuses a
 * new record whose VIN already matches one stored for the current MC. Afterwards it reloads the
 * list and clears the form. Trailer lookups read the hidden grid that updateTrailerData fills, so
 * they see only what that method last loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.Setups;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        #region Truck

        #region User Control Actions

        /// <summary>
        /// Saves truckVehicle as it stands, without rebuilding it first, so it holds whatever
        /// btnTruckSaveData_Enter's doTruck call last built. A number of "UNASSIGNED" or blank ends
        /// the save silently, and any text in isMissing is shown and stops it.
        /// </summary>
        private void btnTruckSaveData_Click(object sender, EventArgs e)
        {
            if (truckVehicle.TruckNumber == "UNASSIGNED" || String.IsNullOrWhiteSpace(truckVehicle.TruckNumber))
            {
                return;
            }

            if (truckVehicle.isMissing != "")
            {
                showAlert.msg_Info(truckVehicle.isMissing, "MISSING TRUCK INFORMATION");
                return;
            }
            // The button's colour and caption are kept here and restored in RunWorkerCompleted.
            // Meanwhile it shows a yellow "Saving..." and is disabled, so it cannot be clicked
            // again mid-save.
            Color bkColor = btnTruckSaveData.BackColor;
            string btnText = btnTruckSaveData.Text;

            btnTruckSaveData.BackColor = Color.Yellow;
            btnTruckSaveData.Enabled = false;
            btnTruckSaveData.Text = "Saving...";
            // DoWork sets this local and RunWorkerCompleted reads it; both lambdas capture the
            // same variable, so a duplicate found during the work also skips the post-save
            // refresh.
            bool isDuplicateVIN = false;
            // TopMost is off while the worker runs and is turned back on at completion, so prompts
            // and message boxes raised during the save are not held beneath this form.
            TopMost = false;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler((s, ee) =>
            {
                Truck v = truckVehicle;
                updateData.getUpdateInsertSQL data = new updateData.getUpdateInsertSQL();
                data.fieldsCommaSeparated = "TruckID,TrVIN,TrMake,TrModel,TrRegistration,TrStateReg,TrExpDate,TrYear,TrNumber,OwnerID,OwnerID2,TrInsuredThru,TrMC,TrKey,TrStartDate,TrEndDate,TrInspectionDate,TrInspectionStateDate,TrTireSize,TrTireCount,ELD_ID,ELD_Provider,TrInsuredLiabilityThru,TrServiceIntervals";
                data.table_name = "tblTrucks";
                data.table_key_id_fieldName = "TruckID";
                string sql_insert = data.insertSQL;
                string sql_update = data.updateSQL;
                // Only a record with a null database ID, that is a new truck, is checked for a
                // duplicate VIN; edits to an existing truck skip the query.
                if (String.IsNullOrWhiteSpace(v.ID_DatabaseAssigned) && v.ID_DatabaseAssigned == null)
                {
                    // Matches on the current MC and on any stored VIN containing the entered one,
                    // so a stored "1ABC234" matches an entered "ABC2". Both values pass through
                    // MySqlHelper.EscapeString, and a null MC or VIN becomes an empty string.
                    DataTable dt = getData.get_dt("SELECT TrVIN,TrNumber,TrEndDate FROM tblTrucks WHERE TrMC= '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND TrVIN LIKE '%" + MySqlHelper.EscapeString(v.VIN ?? "") + "%'");
                    if (dt.Rows.Count > 0)
                    {
                        isDuplicateVIN = true;
                        string truckN = dt.Rows[0]["TrNumber"].ToString();
                        string endDate = dt.Rows[0]["TrEndDate"].ToString();
                        // Only the first matching row is reported. A blank TrEndDate reads as
                        // Active; otherwise the truck is shown as InActive with its end date
                        // formatted by dateFormat_to_display.
                        showAlert.msg_Info("VIN " + v.VIN + " already exists and is linked to " + (String.IsNullOrWhiteSpace(endDate) ? "Active " : "InActive (" + format.dateFormat_to_display(endDate) + ") ") + "Truck# " + truckN + ". \n\n  This information will not be saved", "DUPLICATE VIN NUMBER DETECTED");
                    }
                }

                // Owner confirmation runs inside the worker. With both owner numbers set, the user
                // must type TWO or the second owner is dropped. With only the first set, the user
                // must type ONE or that owner is dropped. Example: owners 5 and 8, prompt
                // cancelled, answer_ is not "Yes", so OwnerNumber2 becomes null and only 5 is
                // saved.
                if (!String.IsNullOrWhiteSpace(v.OwnerNumber) && !String.IsNullOrWhiteSpace(v.OwnerNumber2))
                {
                    if (showAlert.confirmActionWithResponseData("TWO", "TRUCK HAS 2 OWNERS", "Type 'TWO' if there are 2 owners", "Type 'TWO' here").answer_ != "Yes")
                    {
                        v.OwnerNumber2 = null;
                    }
                }
                else if (!String.IsNullOrWhiteSpace(v.OwnerNumber))
                {
                    if (showAlert.confirmActionWithResponseData("ONE", "TRUCK HAS 1 OWNER", "Type 'ONE' if there is an owner other than the driver", "Type 'ONE' here").answer_ != "Yes")
                    {
                        v.OwnerNumber = null;
                    }
                }

                List<string> fields = "@TruckID,@TrVIN,@TrMake,@TrModel,@TrRegistration,@TrStateReg,@TrExpDate,@TrYear,@TrNumber,@OwnerID,@OwnerID2,@TrInsuredThru,@TrMC,@TrKey,@TrStartDate,@TrEndDate,@TrInspectionDate,@TrInspectionStateDate,@TrTireSize,@TrTireCount,@ELD_ID,@ELD_Provider,@TrInsuredLiabilityThru,@TrServiceIntervals".Split(',').ToList();
                if (!isDuplicateVIN)
                {
                    // There are 24 values in the same order as fieldsCommaSeparated, so a new
                    // column must be added to both in step. Dates go out as yyyy-MM-dd, except the
                    // liability date, which passes through format.dateFormat_to_db. The plate
                    // state is upper-cased, so "tx" becomes "TX". Any end date before 2010 is
                    // saved as null: the default DateTime(1,1,1) becomes null, while an end date
                    // in 2015 is written.
                    List<object> vals = new List<object> { v.ID_DatabaseAssigned, v.VIN, v.Make, v.Model, v.Plate_Number, v.Plate_State.ToUpper(), v.Plate_Expiration_Date.ToString("yyyy-MM-dd"), v.Year, v.TruckNumber, v.OwnerNumber, v.OwnerNumber2, v.Cargo_Insured_Thru_Date.ToString("yyyy-MM-dd"), v.MC_Number, v.TruckKey, v.StartDate.ToString("yyyy-MM-dd"), (v.EndDate < new DateTime(2010, 1, 1)) ? null  :  v.EndDate.ToString("yyyy-MM-dd"), v.Federal_Inspection_Date.ToString("yyyy-MM-dd"), v.State_Inspection_Date.ToString("yyyy-MM-dd"), v.Tire_Size, v.Tire_Count, v.ELD_ID_Number, v.ELD_Provider, format.dateFormat_to_db(v.Liability_Insured_Thru_Date.ToString() ), v.Service_Interval };
                    data.value_list = vals; long id = data.last_id_entered;
                }
             
            });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
            {
                // do this after completion of process
                TopMost = true;
                // After a real save, the truck list is reloaded, the number box is cleared and
                // new-truck mode is switched off. On a duplicate VIN only the reset below runs, so
                // the entered data is dropped as the alert said.
                if(!isDuplicateVIN)
                { 
                    updateTruckData();
                    txtTruckNumber.Text = "";
                    txtTruckNumber_Leave(txtTruckNumber, null);
                    cbxTruckNewTruck.Checked = false;
                }

                btnTruckSaveData.BackColor = bkColor;
                btnTruckSaveData.Enabled = true;
                btnTruckSaveData.Text = btnText;
                // Runs in every case and clears the truck detail controls once the button is
                // restored.
                Truck_Cancel();
            });

            bw.RunWorkerAsync();
            // Blocks this handler until the save finishes, while DoEvents keeps the form
            // responsive. The worker reports not busy only after its posted completion callback
            // runs on this thread, and DoEvents pumps that message. So RunWorkerCompleted has
            // already run when Click returns.
            while (bw.IsBusy) { Application.DoEvents(); }

        }

        /// <summary>
        /// When the save button gains focus, doTruck rebuilds truckVehicle from the form before the
        /// Click handler reads it.
        /// </summary>
        private void btnTruckSaveData_Enter(object sender, EventArgs e)
        {
            doTruck();
        }

        /// <summary>
        /// Every toggle first clears the truck details. Checking prepares a blank new truck: no
        /// database ID, an empty number, the yellow notice, a start date of today, the tireSize
        /// field's value, 10 tires and a 12000 service interval. Unchecking only hides the notice.
        /// </summary>
        private void cbxTruckNewTruck_CheckedChanged(object sender, EventArgs e)
        {
            Truck_Cancel();
            if (cbxTruckNewTruck.Checked == true)
            {
                lblTruckDB_ID.Text = "";
                txtTruckNumber.Text = "";
                lblTruckNewNotice.Visible = true;
                lblTruckNewNotice.BackColor = Color.Yellow;
                txtTruckNumber_Leave(txtTruckNumber, null);
                mtxtTruckStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                txtTruckTireSize.Text = tireSize;
                txtTruckTireCount.Text = "10";
                txtTruckServiceInterval.Text = "12000";

            }
            else
            {
                lblTruckNewNotice.Visible = false;
            }
        }

        #endregion

        #endregion


        #region Trailer

        #region functions

        /// <summary>
        /// Reloads the trailer list. The query result is bound to the hidden dgvTrailersHolder,
        /// which txtTrailerNumber_Leave filters as its lookup source. It is then shown through
        /// ListDisplayer with the TrailNumber and TrailMake columns, headed "Trailer Number" and
        /// "Make", at widths 45 and 100.
        /// </summary>
        private void updateTrailerData()
        {
            DataTable dt = getData.get_dt(getData.getTablesFromDB("Trailers",   null,   "Yes"));
            dgvTrailersHolder.DataSource = dt;
            dgvTrailersHolder.Visible = false;
            getData.getTablesFromDB("Trailers", dt, "");
            ListDisplayer(dt, new List<string> { "TrailNumber", "TrailMake" }, new List<string> { "Trailer Number", "Make" }, new List<int> { 45, 100 });
        }

        /// <summary>
        /// Builds a fresh trailerVehicle from the form controls when no row is given, or from a
        /// tblTrailers row otherwise. It then writes the object back into the controls, refreshing
        /// derived fields such as the description, status and days to expiration. doNotValueChanged
        /// stays true throughout so the owner combo's handler ignores these programmatic changes;
        /// the finally block resets it even after an early return.
        /// </summary>
        private void doTrailer(DataRow from_DB_Or_GUI = null)
        {
            doNotValueChanged = true;
            try
            {
                trailerVehicle = new Trailer();
                trailerVehicle.TrailerNumber = txtTrailerNumber.Text;
                trailerVehicle.MC_Number = frmELNEBEX._MC;
                // On the form path, an empty ID label means a new trailer and gives a null ID,
                // which btnTrailerSaveData_Click uses to decide whether to check for a duplicate
                // VIN.
                trailerVehicle.ID_DatabaseAssigned = (from_DB_Or_GUI == null) ? (lblTrailerDB_ID.Text == "" ? null : lblTrailerDB_ID.Text) : from_DB_Or_GUI["TrailerID"].ToString();
                trailerVehicle.TrailerNumber = (from_DB_Or_GUI == null) ? txtTrailerNumber.Text : from_DB_Or_GUI["TrailNumber"].ToString();
                trailerVehicle.VIN = (from_DB_Or_GUI == null) ? txtTrailerVIN.Text : from_DB_Or_GUI["TrailVIN"].ToString();
                trailerVehicle.Make = (from_DB_Or_GUI == null) ? txtTrailerMake.Text : from_DB_Or_GUI["TrailMake"].ToString();
                trailerVehicle.Model = (from_DB_Or_GUI == null) ? txtTrailerModel.Text : from_DB_Or_GUI["TrailModel"].ToString();
                trailerVehicle.Plate_Number = (from_DB_Or_GUI == null) ? txtTrailerPlate.Text : from_DB_Or_GUI["TrailRegNumber"].ToString();
                trailerVehicle.Plate_State = (from_DB_Or_GUI == null) ? txtTrailerState.Text : from_DB_Or_GUI["TrailStateReg"].ToString();
                trailerVehicle.Tire_Size = (from_DB_Or_GUI == null) ? txtTrailerTireSize.Text : from_DB_Or_GUI["TrailTireSize"].ToString();
                trailerVehicle.Tire_Count = (from_DB_Or_GUI == null) ? txtTrailerTireCount.Text : from_DB_Or_GUI["TrailTireCount"].ToString();
                trailerVehicle.OwnerNumber = (from_DB_Or_GUI == null) ? ((cmbTrailerOwner.SelectedValue != null) ? cmbTrailerOwner.SelectedValue.ToString() : "") : from_DB_Or_GUI["OwnerID"].ToString();
                trailerVehicle.Trailer_Type = (from_DB_Or_GUI == null) ? ((cmbTrailerType.Text != null) ? cmbTrailerType.Text : "") : from_DB_Or_GUI["TrailType"].ToString();
                // The service interval text goes through formatMy with arguments 2 and 2, and its
                // DoubleDouble value is stored.
                trailerVehicle.Service_Interval = (from_DB_Or_GUI == null) ? new formatMy(txtTrailerServiceInterval.Text, 2, 2).DoubleDouble : new formatMy(from_DB_Or_GUI["TrailServiceIntervals"].ToString(), 2, 2).DoubleDouble;

                // Each of these four dates must parse. If DateTime.Parse throws, the outer catch
                // returns with trailerVehicle only partly filled and the controls not yet written
                // back.
                trailerVehicle.Plate_Expiration_Date = DateTime.Parse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerPlateExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrailRegExpDate"].ToString()));
                trailerVehicle.Cargo_Insured_Thru_Date = DateTime.Parse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerCargoInsuranceExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrailInsuredThru"].ToString()));
                trailerVehicle.Federal_Inspection_Date = DateTime.Parse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerFedInspectionExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrailInspectionDate"].ToString()));
                trailerVehicle.Liability_Insured_Thru_Date = DateTime.Parse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerLiabilityInsuranceExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrailInsuredLiabilityThru"].ToString()));
                // Start and end dates are optional. A failed TryParse leaves DateTime.MinValue,
                // which fails the 1900 test below and clears the box.
                DateTime.TryParse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerStart.Text) : toDBFormatt(from_DB_Or_GUI["TrailStartDate"].ToString()), out DateTime startDate);
                DateTime.TryParse((from_DB_Or_GUI == null) ? toDBFormatt(mtxtTrailerLast.Text) : toDBFormatt(from_DB_Or_GUI["TrailEndDate"].ToString()), out DateTime lastDay);

                trailerVehicle.StartDate = startDate;
                trailerVehicle.EndDate = lastDay;
                if (trailerVehicle.StartDate > new DateTime(1900, 1, 1))
                { mtxtTrailerStart.Text = trailerVehicle.StartDate.ToString("MM/dd/yyyy"); }
                else { mtxtTrailerStart.Text = ""; }
                if (trailerVehicle.EndDate > new DateTime(1900, 1, 1))
                { mtxtTrailerLast.Text = trailerVehicle.EndDate.ToString("MM/dd/yyyy"); }
                else { mtxtTrailerLast.Text = ""; }

                // Applies only when both dates are set and the start is later, e.g. start on the
                // 10th and end on the 1st of the same month. The end date is then cleared on
                // screen and reset to DateTime(1,1,1), which the save writes as null.
                if (trailerVehicle.StartDate > new DateTime(1900, 1, 1) && trailerVehicle.EndDate > new DateTime(1900, 1, 1) && trailerVehicle.StartDate > trailerVehicle.EndDate)
                {
                    MessageBox.Show("Please make sure that the starting date is earlier than the last day.", "START TIME SHOULD BE EARLIER THAN THE LAST DAY");
                    mtxtTrailerLast.Text = "";
                    trailerVehicle.EndDate = new DateTime(1, 1, 1);
                }

                txtTrailerNumber.Text = trailerVehicle.TrailerNumber;
                lblTrailerDB_ID.Text = trailerVehicle.ID_DatabaseAssigned;
                txtTrailerVIN.Text = trailerVehicle.VIN;
                txtTrailerYear.Text = trailerVehicle.Year;
                txtTrailerMake.Text = trailerVehicle.Make;
                txtTrailerModel.Text = trailerVehicle.Model;
                lblTrailerFullName.Text = trailerVehicle.Vehicle_Description;
                txtTrailerPlate.Text = trailerVehicle.Plate_Number;
                txtTrailerState.Text = trailerVehicle.Plate_State;
                txtTrailerTireSize.Text = trailerVehicle.Tire_Size;
                txtTrailerTireCount.Text = trailerVehicle.Tire_Count;
                // The owner and type controls are blanked first, then set to the trailer's values.
                cmbTrailerOwner.SelectedValue = "";
                cmbTrailerType.Text = "";
                cmbTrailerOwner.SelectedValue = trailerVehicle.OwnerNumber;
                cmbTrailerType.Text = trailerVehicle.Trailer_Type;
                txtTrailerServiceInterval.Text = trailerVehicle.Service_Interval.ToString();


                // The owner label is filled only when an owner number is present; otherwise it
                // keeps its current text.
                if (!String.IsNullOrWhiteSpace(trailerVehicle.OwnerNumber)) { getOwnerDetails(lblTrailerOwner, trailerVehicle.OwnerNumber, getData.getTableData("Owners")); }



                // isActive decides the status label: a green Active or an orange InActive.
                if (trailerVehicle.isActive) { lblTrailerActiveInActive.Text = "Active"; lblTrailerActiveInActive.BackColor = Color.LightGreen; }
                else { lblTrailerActiveInActive.Text = "InActive"; lblTrailerActiveInActive.BackColor = Color.Orange; }

                // Each expiration date is shown, with its days-remaining figure, only when it is
                // later than 1900; an unset date clears both boxes. An exception while writing the
                // masked box is swallowed, and the days figure is still filled.
                if (trailerVehicle.Plate_Expiration_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTrailerPlateExpirationDate.Text = trailerVehicle.Plate_Expiration_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTrailerPlateValid.Text = trailerVehicle.DaysToExpiration_Plate.ToString();
                }
                else { mtxtTrailerPlateExpirationDate.Text = txtTrailerPlateValid.Text = ""; }

                if (trailerVehicle.Cargo_Insured_Thru_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTrailerCargoInsuranceExpirationDate.Text = trailerVehicle.Cargo_Insured_Thru_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }

                    txtTrailerInsuranceValid.Text = trailerVehicle.DaysToExpiration_CargoInsurance.ToString();
                }
                else { mtxtTrailerCargoInsuranceExpirationDate.Text = txtTrailerInsuranceValid.Text = ""; }

                if (trailerVehicle.Federal_Inspection_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTrailerFedInspectionExpirationDate.Text = trailerVehicle.Federal_Inspection_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTrailerInspectionValid.Text = trailerVehicle.DaysToExpiration_FedInspection.ToString();
                }
                else { mtxtTrailerFedInspectionExpirationDate.Text = txtTrailerInspectionValid.Text = ""; }

                if (trailerVehicle.Liability_Insured_Thru_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTrailerLiabilityInsuranceExpirationDate.Text = trailerVehicle.Liability_Insured_Thru_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTrailerLiabilityInsuranceValid.Text = trailerVehicle.DaysToExpiration_LiabilityInsurance.ToString();
                }
                else { mtxtTrailerLiabilityInsuranceExpirationDate.Text = txtTrailerLiabilityInsuranceValid.Text = ""; }
            }
            catch { return; }
            finally
            {
                doNotValueChanged = false;
            }
        }

        /// <summary>
        /// Clears every trailer detail control, including dates and the owner label. It leaves
        /// txtTrailerNumber and the new-trailer notice untouched, so the typed number survives a
        /// reset.
        /// </summary>
        private void Trailer_Cancel()
        {
            lblTrailerActiveInActive.Text = "";
            lblTrailerDB_ID.Text = "";
            txtTrailerVIN.Text = "";
            txtTrailerYear.Text = "";
            txtTrailerMake.Text = "";
            txtTrailerModel.Text = "";
            lblTrailerFullName.Text = "";
            txtTrailerPlate.Text = "";
            txtTrailerState.Text = "";
            txtTrailerTireSize.Text = "";
            txtTrailerTireCount.Text = "";
            cmbTrailerOwner.Text = "";
            lblTrailerOwner.Text = "";
            mtxtTrailerPlateExpirationDate.Text = "";
            mtxtTrailerCargoInsuranceExpirationDate.Text = "";
            mtxtTrailerFedInspectionExpirationDate.Text = "";
            txtTrailerPlateValid.Text = "";
            txtTrailerInsuranceValid.Text = "";
            txtTrailerInspectionValid.Text = "";
            mtxtTrailerLiabilityInsuranceExpirationDate.Text =   txtTrailerLiabilityInsuranceValid.Text =  "";
            mtxtTrailerStart.Text = mtxtTrailerLast.Text = "";
            txtTrailerServiceInterval.Text = "";
            cmbTrailerType.Text = "";

        }

        #endregion

        #region User Control Actions
        /// <summary>
        /// Looks up the typed number in the cached table from updateTrailerData, not in the
        /// database. A blank number returns at once, so calling this right after clearing the box
        /// has no effect.
        /// </summary>
        private void txtTrailerNumber_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtTrailerNumber.Text)) { return; }
            string trNumber = txtTrailerNumber.Text;
            string code = txtMC.Text;
            // Single quotes are doubled for the DataView filter, so O'Neil becomes TrailNumber =
            // 'O''Neil'. The match is exact, and the first matching row is loaded.
            DataTable dt = new DataView((DataTable)dgvTrailersHolder.DataSource, "TrailNumber = '" + trNumber.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows).ToTable();
            if (dt.Rows.Count < 1)
            {
                // An unknown number is accepted only in new-trailer mode, which shows the notice
                // and sets the start date to today. Otherwise the details are cleared and the user
                // is told it was not found.
                if (cbxTrailerNewTrailer.Checked == true)
                {
                    lblTrailerNewNotice.Visible = true;
                    lblTrailerNewNotice.BackColor = Color.Yellow;
                    mtxtTrailerStart.Text = DateTime.Now.ToString("MM/dd/yyyy");

                }
                else
                {
                    Trailer_Cancel();
                    MessageBox.Show("Trailer# " + trNumber + " was not found.", "TRAILER NOT FOUND");
                }
                return;
            }
            Trailer_Cancel();
            // If new-trailer mode was on, unchecking it raises
            // cbxTrailerNewTrailer_CheckedChanged, which clears the form again and hides the
            // notice before doTrailer loads the found row.
            cbxTrailerNewTrailer.Checked = false;
            doTrailer(dt.Rows[0]);

        }


        /// <summary>
        /// Leaving the VIN box rebuilds trailerVehicle from the form and refreshes the derived
        /// fields.
        /// </summary>
        private void txtTrailerVIN_Leave(object sender, EventArgs e)
        {
            doTrailer();
        }

        private void cmbTrailerOwner_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made by doTrailer. A null or blank selection leaves the owner label
            // as it is, and an exception while reading owner details blanks it.
            if (doNotValueChanged) { return; }
            try
            {
                if (cmbTrailerOwner.SelectedValue != null)
                {
                    if (!string.IsNullOrWhiteSpace(cmbTrailerOwner.SelectedValue.ToString()))
                        getOwnerDetails(lblTrailerOwner, cmbTrailerOwner.SelectedValue.ToString(), getData.getTableData("Owners"));
                }
            }
            catch { lblTrailerOwner.Text = ""; }
        }

        private void btnTrailerSaveData_Click(object sender, EventArgs e)
        {
            // Unlike the truck save, the object is rebuilt from the form here, so this save does
            // not depend on the Enter handler having run.
            doTrailer();

            // A blank or "UNASSIGNED" number stops silently; a non-empty isMissing message is
            // shown and stops the save.
            if (trailerVehicle.TrailerNumber == "UNASSIGNED" || String.IsNullOrWhiteSpace(trailerVehicle.TrailerNumber))
            {
                return;
            }

            if (trailerVehicle.isMissing != "")
            {
                showAlert.msg_Info(trailerVehicle.isMissing, "MISSING TRAILER INFORMATION");
                return;
            }

            Color bkColor = btnTrailerSaveData.BackColor;
            string btnText = btnTrailerSaveData.Text;

            btnTrailerSaveData.BackColor = Color.Yellow;
            btnTrailerSaveData.Enabled = false;
            btnTrailerSaveData.Text = "Saving...";
            // DoWork sets this through the shared closure and RunWorkerCompleted reads it. No
            // TopMost change is made around this save.
            bool isDuplicateVIN = false;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler((s, ee) =>
            {
                Trailer v = trailerVehicle;
                updateData.getUpdateInsertSQL data = new updateData.getUpdateInsertSQL();
                data.fieldsCommaSeparated = "TrailerID,TrailVIN,TrailMake,TrailModel,TrailType,TrailRegNumber,TrailStateReg,TrailRegExpDate,TrailYear,TrailNumber,OwnerID,TrailInsuredThru,TrailMC,TrailKey,TrailStartDate,TrailEndDate,TrailInspectionDate,TrailInspectionStateDate,TrailTireSize,TrailTireCount,TrailServiceIntervals,TrailInsuredLiabilityThru";
                data.table_name = "tblTrailers";
                data.table_key_id_fieldName = "TrailerID";
                string sql_insert = data.insertSQL;
                string sql_update = data.updateSQL;
                // Same duplicate check as for trucks: only a new trailer with a null ID is
                // checked, against any stored VIN in this MC that contains the entered one.
                if (String.IsNullOrWhiteSpace(v.ID_DatabaseAssigned) && v.ID_DatabaseAssigned == null )
                {
                    DataTable dt = getData.get_dt("SELECT TrailVIN,TrailNumber,TrailEndDate FROM tblTrailers WHERE TrailMC = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND TrailVIN LIKE '%" + MySqlHelper.EscapeString(v.VIN ?? "") + "%'");
                    if (dt.Rows.Count > 0)
                    {
                        isDuplicateVIN = true;
                        string truckN = dt.Rows[0]["TrailNumber"].ToString();
                        string endDate = dt.Rows[0]["TrailEndDate"].ToString();
                        showAlert.msg_Info("VIN " + v.VIN + " already exists and is linked to " + (String.IsNullOrWhiteSpace(endDate) ? "Active " : "InActive (" + format.dateFormat_to_display(endDate) + ") ") + "Trailer# " + truckN + ". \n\n  This information will not be saved", "DUPLICATE VIN NUMBER DETECTED");
                    }
                }

                if (!isDuplicateVIN)
                { 
                    // The order must match fieldsCommaSeparated, 22 entries. As with trucks, an
                    // unset end date is saved as null.
                    List<object> vals = new List<object> { v.ID_DatabaseAssigned, v.VIN, v.Make, v.Model, v.Trailer_Type, v.Plate_Number, v.Plate_State.ToUpper(), v.Plate_Expiration_Date.ToString("yyyy-MM-dd"), v.Year, v.TrailerNumber, v.OwnerNumber, v.Cargo_Insured_Thru_Date.ToString("yyyy-MM-dd"), v.MC_Number, v.TrailerKey, v.StartDate.ToString("yyyy-MM-dd"), (v.EndDate > new DateTime(1900, 1, 1)) ? v.EndDate.ToString("yyyy-MM-dd") : null, v.Federal_Inspection_Date.ToString("yyyy-MM-dd"), v.State_Inspection_Date.ToString("yyyy-MM-dd"), v.Tire_Size, v.Tire_Count, v.Service_Interval, v.Liability_Insured_Thru_Date.ToString("yyyy-MM-dd") };
                    data.value_list = vals; long id = data.last_id_entered;
                }
               
            });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
            {
                // do this after completion of process
                if (!isDuplicateVIN)
                {
                    // After a successful save, the list is reloaded and the number box is cleared;
                    // the Leave call then returns at once on the blank text. New-trailer mode is
                    // switched off.
                    updateTrailerData();
                    txtTrailerNumber.Text = "";
                    txtTrailerNumber_Leave(txtTrailerNumber, null);
                    cbxTrailerNewTrailer.Checked = false;
                }
                btnTrailerSaveData.BackColor = bkColor;
                btnTrailerSaveData.Enabled = true;
                btnTrailerSaveData.Text = btnText;
                // Runs in every case, so after a duplicate VIN the entered trailer data is cleared
                // from the form.
                Trailer_Cancel();
            });

            bw.RunWorkerAsync();
            // Waits here, pumping messages, until RunWorkerCompleted has run, as in the truck
            // save.
            while (bw.IsBusy) { Application.DoEvents(); }

        }

        /// <summary>
        /// Rebuilds trailerVehicle when the save button gains focus; the Click handler then
        /// rebuilds it again.
        /// </summary>
        private void btnTrailerSaveData_Enter(object sender, EventArgs e)
        {
            doTrailer();
        }

        /// <summary>
        /// Every toggle first clears the details through Trailer_Cancel. Checking prepares a new
        /// trailer: a blank ID and number, the notice shown, a start date of today, the tireSize
        /// value, 8 tires, a 12000 service interval and the DRY VAN type. Its Leave call returns at
        /// once on the empty number. Unchecking only hides the notice.
        /// </summary>
        private void cbxTrailerNewTrailer_CheckedChanged(object sender, EventArgs e)
        {
            Trailer_Cancel();
            if (cbxTrailerNewTrailer.Checked == true)
            {
                lblTrailerDB_ID.Text = "";
                txtTrailerNumber.Text = "";
                lblTrailerNewNotice.Visible = true;
                lblTrailerNewNotice.BackColor = Color.Yellow;
                txtTrailerNumber_Leave(txtTrailerNumber, null);
                mtxtTrailerStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                txtTrailerTireSize.Text = tireSize;
                txtTrailerTireCount.Text = "8";
                txtTrailerServiceInterval.Text = "12000";
                cmbTrailerType.Text = "DRY VAN";

            }
            else
            {
                lblTrailerNewNotice.Visible = false;
            }
        }
        #endregion

        #endregion
    }
}
