/*
 * Drives the owner and truck sections of the setup form: each section builds a fresh Owner or
 * Truck object from either a database row or the current control contents, then writes that
 * object's normalized values back into the controls. Lookups that run when the user leaves a
 * number box filter the rows already held in a hidden grid's DataSource, clear the section, and
 * load the first match, or prepare an empty entry when the "new" checkbox is ticked. Leave
 * handlers on single fields rebuild the object from the controls, so formatting, date checks and
 * derived labels stay current. Saving an owner first rebuilds it, writes it on a BackgroundWorker,
 * and on success calls updateOwnerData and clears the section. The doNotValueChanged flag is
 * shared between doTruck and the owner combo handlers, so filling the combos in code does not
 * start owner lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Net.Mail;
using System.Data;
using System.Windows.Media;

using SyneRex.BusinessLogic.Setups;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using Renci.SshNet.Messages;
using System.ComponentModel;
using System.Drawing;
using MySqlX.XDevAPI;
using DataTable = System.Data.DataTable;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        #region owner

        private void doOwner(DataRow from_DB_Or_GUI = null)
        {
            // A new Owner is created on every call, so ownerPerson holds only this call's inputs,
            // and anything still holding the previous instance keeps the old values.
            ownerPerson = new Owner();
            ownerPerson.OwnerNumber = txtOwnerNumber.Text;
            ownerPerson.MC_Number = frmELNEBEX._MC;

            // In the GUI case, an empty ID label becomes null rather than an empty string. In the
            // row case, the OwnerID column is taken as text.
            ownerPerson.ID_DatabaseAssigned = from_DB_Or_GUI == null ? lblOwnerDB_ID.Text == "" ? null : lblOwnerDB_ID.Text : from_DB_Or_GUI["OwnerID"].ToString();
            ownerPerson.FirstName = from_DB_Or_GUI == null ? txtOwnerFirstName.Text : from_DB_Or_GUI["sFirstName"].ToString();
            ownerPerson.LastName = from_DB_Or_GUI == null ? txtOwnerLastName.Text : from_DB_Or_GUI["sLastName"].ToString();
            ownerPerson.Address = from_DB_Or_GUI == null ? txtOwnerAddress.Text : from_DB_Or_GUI["sAddress"].ToString();
            ownerPerson.City = from_DB_Or_GUI == null ? txtOwnerCity.Text : from_DB_Or_GUI["sCity"].ToString();
            ownerPerson.State = from_DB_Or_GUI == null ? txtOwnerState.Text : from_DB_Or_GUI["sState"].ToString();
            ownerPerson.Zip = from_DB_Or_GUI == null ? txtOwnerZip.Text : from_DB_Or_GUI["sZip"].ToString();
            ownerPerson.CellPhone = from_DB_Or_GUI == null ? txtOwnerCellPhone1.Text : from_DB_Or_GUI["sPhone"].ToString();
            ownerPerson.CellPhone2 = from_DB_Or_GUI == null ? txtOwnerCellPhone2.Text : from_DB_Or_GUI["sPhone2"].ToString();
            ownerPerson.Email = from_DB_Or_GUI == null ? txtOwnerEmail1.Text : from_DB_Or_GUI["sEmailAddress"].ToString();
            ownerPerson.Email2 = from_DB_Or_GUI == null ? txtOwnerEmail2.Text : from_DB_Or_GUI["sStaffWorkEmail"].ToString();

            ownerPerson.SSN = from_DB_Or_GUI == null ? mtxtOwnerSSN.Text : from_DB_Or_GUI["SSN"].ToString();
            ownerPerson.EIN_Number = from_DB_Or_GUI == null ? mtxtOwnerEIN.Text : from_DB_Or_GUI["EIN"].ToString();



            // A fresh PayPlan is attached on every call and no pay plan control is read here, so
            // the rate and type written back below come from PayPlan's own initial values.
            PayPlan pp = new PayPlan();
            ownerPerson.PayPlanInfo = pp;

            DateTime start;
            DateTime end;
            // TryParse leaves DateTime.MinValue in start or end when the text is blank or not a
            // date. The 1900 checks below treat that value as not set.
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtOwnerStart.Text : from_DB_Or_GUI["sStartDate"].ToString(), out start);
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtOwnerLast.Text : from_DB_Or_GUI["sEndDate"].ToString(), out end);

            DateTime dob;
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtOwnerDOB.Text : from_DB_Or_GUI["DateOfBirth"].ToString(), out dob);
            // DOB is assigned only when the parsed value is not today's date. A date of birth
            // equal to today is not stored, and the Owner keeps its own initial DOB.
            if (dob != DateTime.Today)
            {
                ownerPerson.DOB = dob;
            }


            ownerPerson.StartDate = start;
            ownerPerson.EndDate = end;

            // Only dates after the 1900 threshold are shown, and a failed parse clears the box.
            // Writing the value back also normalizes it, so a single-digit month or day gains a
            // leading zero.
            if (ownerPerson.StartDate > new DateTime(1900, 1, 1))
            {
                mtxtOwnerStart.Text = ownerPerson.StartDate.ToString("MM/dd/yyyy");
            }
            else
            {
                mtxtOwnerStart.Text = "";
            }
            if (ownerPerson.EndDate > new DateTime(1900, 1, 1))
            {
                mtxtOwnerLast.Text = ownerPerson.EndDate.ToString("MM/dd/yyyy");
            }
            else
            {
                mtxtOwnerLast.Text = "";
            }

            // When both dates are set and the start is later than the end, the user is warned and
            // the end date is dropped to DateTime(1,1,1). Later checks then treat it as unset, and
            // the save sends null for it.
            if (ownerPerson.StartDate > new DateTime(1900, 1, 1) && ownerPerson.EndDate > new DateTime(1900, 1, 1))
            {
                if (ownerPerson.StartDate > ownerPerson.EndDate)
                {
                    MessageBox.Show("Please make sure that the starting date is earlier than the last day.", "START TIME SHOULD BE EARLIER THAN THE LAST DAY");
                    mtxtOwnerLast.Text = "";
                    ownerPerson.EndDate = new DateTime(1, 1, 1);
                }
            }

            //MAINTAINING THE OBJECT'S DATA
            lblOwnerDB_ID.Text = ownerPerson.ID_DatabaseAssigned;
            txtOwnerFirstName.Text = ownerPerson.FirstName;
            txtOwnerLastName.Text = ownerPerson.LastName;
            txtOwnerAddress.Text = ownerPerson.Address;
            txtOwnerCity.Text = ownerPerson.City;
            // A state is kept only if it is exactly two characters after trimming, so "TX" stays
            // while "Tex" or a blank is cleared.
            txtOwnerState.Text = ownerPerson.State.Trim().Length != 2 ? "" : ownerPerson.State;

            txtOwnerZip.Text = ownerPerson.Zip;
            mtxtOwnerDOB.Text = ownerPerson.DOB.ToString("MM/dd/yyyy");
            // The lowercase Contains("valid") test matches any formatted phone containing that
            // word in any case, including "invalid", and shows an empty box instead.
            txtOwnerCellPhone1.Text = ownerPerson.CellPhoneFormatted.ToLower().Contains("valid") ? "" : ownerPerson.CellPhoneFormatted;
            txtOwnerCellPhone2.Text = ownerPerson.CellPhone2Formatted.ToLower().Contains("valid") ? "" : ownerPerson.CellPhone2Formatted;
            txtOwnerEmail1.Text = ownerPerson.Email;
            txtOwnerEmail2.Text = ownerPerson.Email2;

            mtxtOwnerSSN.Text = ownerPerson.SSN;
            mtxtOwnerEIN.Text = ownerPerson.EIN_Number;
            txtOwnerPercent.Text = ownerPerson.PayPlanInfo.PayPlanRate.ToString("P2");
            cmbOwnerPayPlan.Text = ownerPerson.PayPlanInfo.PayPlanType;


            string fullName = ownerPerson.FullName;
            lblOwnerFullName.Text = ownerPerson.FullName;
            lblOwnerFullAddress.Text = ownerPerson.FullAddress;
            // The Active/InActive text and its green or orange background follow Owner.isActive.
            if (ownerPerson.isActive)
            {
                lblOwnerActiveInActive.Text = "Active";
                lblOwnerActiveInActive.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lblOwnerActiveInActive.Text = "InActive";
                lblOwnerActiveInActive.BackColor = System.Drawing.Color.Orange;
            }

            // Age and adult/minor are shown only when DOB is after the 1900 threshold, so an
            // unparsed or unset date of birth leaves both blank.
            if (ownerPerson.DOB > new DateTime(1900, 1, 1))
            {
                txtOwnerAge.Text = ownerPerson.Age.ToString();
                lblOwnerAdultMinor.Text = ownerPerson.AdultOrMinor;
            }
            else
            {
                txtOwnerAge.Text = lblOwnerAdultMinor.Text = "";
            }
            txtOwnerCellPhone1.Text = ownerPerson.CellPhoneFormatted;
            txtOwnerCellPhone2.Text = ownerPerson.CellPhone2Formatted;
        }

        /// <summary>
        /// Blanks every owner control except txtOwnerNumber, which is why txtOwnerNumber_Leave can
        /// call it first and still read the number being looked up. It also clears txtELD_UserName
        /// and txtAppPassword, which doOwner never fills.
        /// </summary>
        private void Owner_Cancel()
        {
            lblOwnerDB_ID.Text = "";
            txtOwnerFirstName.Text = "";
            txtOwnerLastName.Text = "";
            txtOwnerAddress.Text = "";
            txtOwnerCity.Text = "";
            txtOwnerState.Text = "";
            txtOwnerZip.Text = "";
            mtxtOwnerDOB.Text = "";
            txtOwnerCellPhone1.Text = "";
            txtOwnerCellPhone2.Text = "";
            txtOwnerEmail1.Text = "";
            txtOwnerEmail2.Text = "";

            mtxtOwnerSSN.Text = "";
            mtxtOwnerEIN.Text = "";
            txtELD_UserName.Text = "";
            txtAppPassword.Text = "";
            txtOwnerPercent.Text = "";
            cmbOwnerPayPlan.Text = "";

            lblOwnerFullName.Text = "";
            lblOwnerFullAddress.Text = "";
            lblOwnerActiveInActive.Text = "";
            txtOwnerAge.Text = "";
            lblOwnerAdultMinor.Text = "";
            mtxtOwnerStart.Text = mtxtOwnerLast.Text = "";
        }

        /// <summary>
        /// Looks up the typed owner number in the rows already loaded into dgvOwnersHolder's
        /// DataSource, not in the database. The section is cleared first, so a blank number or a
        /// failed lookup leaves empty fields.
        /// </summary>
        private void txtOwnerNumber_Leave(object sender, EventArgs e)
        {
            Owner_Cancel();
            if (string.IsNullOrWhiteSpace(txtOwnerNumber.Text))
            {
                return;
            }

            string ownerNumber = txtOwnerNumber.Text;
            string MC_Number = txtMC.Text;

            // The row filter matches sStaffNumber against the number passed through filterText.
            // ToTable copies the matching rows so the first match can be handed to doOwner.
            DataTable dt = new DataView((DataTable)dgvOwnersHolder.DataSource, "sStaffNumber = '" + filterText(ownerNumber) + "'", "", DataViewRowState.CurrentRows).ToTable();
            if (dt.Rows.Count < 1)
            {
                // With the new-owner box ticked, a missing number is the expected case, so the
                // notice is shown and the start date defaults to today instead of an error
                // message.
                if (cbxOwnerNewOwner.Checked)
                {
                    lblOwnerNewNotice.Visible = true;
                    lblOwnerNewNotice.BackColor = System.Drawing.Color.Yellow;
                    mtxtOwnerStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                    return;
                }
                MessageBox.Show("Owner# " + ownerNumber + " was not found.", "Owner NOT FOUND");
                return;
            }

            // Unticking here raises cbxOwnerNewOwner_CheckedChanged, which hides the new-owner
            // notice before the row is loaded.
            cbxOwnerNewOwner.Checked = false;

            doOwner(dt.Rows[0]);
        }

        /// <summary>
        /// Leaving the first-name or state box rebuilds the owner from the controls, so typed
        /// values are normalized and the full name, address, age and status labels refresh at once.
        /// </summary>
        private void txtOwnerFirstName_Leave(object sender, EventArgs e)
        {
            doOwner();
        }

        private void txtOwnerState_Leave(object sender, EventArgs e)
        {
            doOwner();
        }

        /// <summary>
        /// Leaving either date box reruns the start-before-end check in doOwner, which may clear
        /// the end date.
        /// </summary>
        private void mtxtOwnerStart_Leave(object sender, EventArgs e)
        {
            doOwner();
        }

        private void mtxtOwnerLast_Leave(object sender, EventArgs e)
        {
            doOwner();
        }

        /// <summary>
        /// Rebuilds the owner from the controls and refuses a blank or UNASSIGNED owner number. It
        /// then writes the record on a background thread while the button is disabled and reads
        /// "Saving...".
        /// </summary>
        private void btnOwnerSaveData_Click(object sender, EventArgs e)
        {
            doOwner();
            if (ownerPerson.OwnerNumber == "UNASSIGNED" || string.IsNullOrWhiteSpace(ownerPerson.OwnerNumber))
            {
                return;
            }
            // The original colour and caption are captured so both completion paths, success and
            // error, can restore the button.
            System.Drawing.Color bk = btnOwnerSaveData.BackColor;
            string btnText = btnOwnerSaveData.Text;
            btnOwnerSaveData.BackColor = System.Drawing.Color.Yellow;
            btnOwnerSaveData.Enabled = false;
            btnOwnerSaveData.Text = "Saving...";
            BackgroundWorker saveData = new BackgroundWorker();
            saveData.DoWork += (s, ee) =>
            {
                // The worker reads ownerPerson once, at the start. If a UI handler run through
                // DoEvents builds a new owner meanwhile, this save keeps using the object it read.
                Owner own = ownerPerson;
                // The column names and the values below are matched by position: there are 20 of
                // each, in the same order. Adding, removing or reordering one list without the
                // other writes values into the wrong columns.
                string cols = "OwnerID,sFirstName,sLastName,sAddress,sCity,sState,sZip,sPhone,sStaffNumber,sEmailAddress,sStartDate,unik_Field_Added,DateOfBirth,SSN,EIN,MC_Number,sAddressSingleLine,sStaffWorkEmail,sEndDate,sPhone2";

                // Dates are sent as yyyy-MM-dd text, an unset end date as null. The phones are sent
                // already formatted (a second phone that is not valid as null), and sAddressSingleLine
                // receives FullAddress.
                var vals = new List<object> {
                own.ID_DatabaseAssigned,
                own.FirstName,
                own.LastName,
                own.Address,
                own.City,
                own.State,
                own.Zip,
                own.CellPhoneFormatted,
                own.OwnerNumber,
                own.Email,
                own.StartDate.ToString("yyyy-MM-dd"),
                own.OwnerKey,
                own.DOB.ToString("yyyy-MM-dd"),
                own.SSN,
                own.EIN_Number,
                  own.MC_Number,
                  own.FullAddress,
                own.Email2,
                own.EndDate > new DateTime(1900, 1, 1) ? own.EndDate.ToString("yyyy-MM-dd") : null,
                own.CellPhone2Formatted.ToLower().Contains("valid") ? null : own.CellPhone2Formatted
                };

                // OwnerID is passed as the key column, and the first value is ID_DatabaseAssigned,
                // which is null for an owner whose ID label was empty.
                updateData.insertUpdateSQL(cols, "tblOwners", "OwnerID", vals);
            };
            // The worker was started from the UI thread, so RunWorkerCompleted is raised there and
            // can touch controls directly. ee.Error carries any exception thrown while building
            // the values or inside insertUpdateSQL.
            saveData.RunWorkerCompleted += (s, ee) =>
            {
                if (ee.Error != null)
                {
                    MessageBox.Show(ee.Error.Message, "SAVE FAILED");
                    btnOwnerSaveData.BackColor = bk;
                    btnOwnerSaveData.Enabled = true;
                    btnOwnerSaveData.Text = btnText;
                    return;
                }
                // After a successful save, the number is cleared and the Leave handler is called.
                // It runs Owner_Cancel and returns on the blank number, which empties the owner
                // section.
                updateOwnerData();
                txtOwnerNumber.Text = "";
                txtOwnerNumber_Leave(txtOwnerNumber, null);

                btnOwnerSaveData.BackColor = bk;
                btnOwnerSaveData.Enabled = true;
                btnOwnerSaveData.Text = btnText;
                cbxOwnerNewOwner.Checked = false;
            };
            saveData.RunWorkerAsync();
            // The loop keeps the message pump running until the worker finishes, so the form
            // repaints and the completed handler runs during one of these DoEvents calls. The
            // click handler returns only after that handler has run.
            while (saveData.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Rebuilding on Enter normalizes the controls when focus reaches the button, before the
        /// click handler rebuilds once more.
        /// </summary>
        private void btnOwnerSaveData_Enter(object sender, EventArgs e)
        {
            doOwner();
        }

        /// <summary>
        /// Ticking the box drops the current database ID and number, then reuses the Leave handler
        /// with a blank number only to clear the section.
        /// </summary>
        private void cbxOwnerNewOwner_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxOwnerNewOwner.Checked)
            {
                lblOwnerDB_ID.Text = "";
                txtOwnerNumber.Text = "";

                lblOwnerNewNotice.Visible = true;
                lblOwnerNewNotice.BackColor = System.Drawing.Color.Yellow;
                txtOwnerNumber_Leave(txtOwnerNumber, null);

                // Set after the Leave call, because Owner_Cancel inside that call clears the start
                // date box.
                mtxtOwnerStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
            }
            else
            {
                lblOwnerNewNotice.Visible = false;
            }
        }

        /// <summary>
        /// Fills a label from the first row of dt whose sStaffNumber equals ownerID, as four lines:
        /// first and last name, address, "city, state zip", and phone. A blank ownerID leaves the
        /// label untouched. No match, or any exception such as a null dt or a missing column,
        /// clears it.
        /// </summary>
        private void getOwnerDetails(Label lblVehicleOwner, string ownerID = "", DataTable dt = null)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(ownerID))
                {
                    DataRow[] _docs = dt.Select("sStaffNumber = '" + ownerID + "'");
                    if (_docs.Count() > 0)
                    {
                        lblVehicleOwner.Text = _docs[0]["sFirstName"].ToString() + " " + _docs[0]["sLastName"].ToString() + "\n" + _docs[0]["sAddress"].ToString() + "\n" + _docs[0]["sCity"].ToString() + ", " + _docs[0]["sState"].ToString() + " " + _docs[0]["sZip"].ToString() + "\n" + _docs[0]["sPhone"].ToString();
                    }
                    else
                    {
                        lblVehicleOwner.Text = "";
                    }
                }
            }
            catch
            {
                lblVehicleOwner.Text = "";
            }
        }

        private void updateTruckData()
        {

            // Loads only the tblTrucks rows whose TrMC equals the current MC, with single quotes
            // doubled inside the SQL literal. The hidden grid holding them is what
            // txtTruckNumber_Leave later filters.
            dgvTrucksHolder.DataSource = getData.get_dt("SELECT * FROM tblTrucks WHERE TrMC = '" + (frmELNEBEX._MC ?? "").Replace("'", "''") + "'");
            dgvTrucksHolder.Visible = false;
            // ListDisplayer receives the TrNumber and TrMake columns, their captions, and widths
            // 45 and 100, matched by position.
            ListDisplayer((DataTable)dgvTrucksHolder.DataSource, new List<string> { "TrNumber", "TrMake" }, new List<string> { "Truck Number", "Make" }, new List<int> { 45, 100 });
        }

        /// <summary>
        /// Works like doOwner but for trucks: it builds a new Truck from a tblTrucks row or from
        /// the controls, writes the values back, and refreshes the owner labels, the status and the
        /// expiration counters.
        /// </summary>
        private void doTruck(DataRow from_DB_Or_GUI = null)
        {
            // While the flag is set, both owner combo handlers return at once, so the
            // SelectedValue assignments below start no lookups. The finally block clears it on
            // every exit, including the return from catch.
            doNotValueChanged = true;
            try
            {

                truckVehicle = new Truck();
                truckVehicle.TruckNumber = txtTruckNumber.Text;
                truckVehicle.MC_Number = frmELNEBEX._MC;
                truckVehicle.ID_DatabaseAssigned = from_DB_Or_GUI == null ? lblTruckDB_ID.Text == "" ? null : lblTruckDB_ID.Text : from_DB_Or_GUI["TruckID"].ToString();
                truckVehicle.TruckNumber = from_DB_Or_GUI == null ? txtTruckNumber.Text : from_DB_Or_GUI["TrNumber"].ToString();
                truckVehicle.VIN = from_DB_Or_GUI == null ? txtTruckVIN.Text : from_DB_Or_GUI["TrVIN"].ToString();
                truckVehicle.Make = from_DB_Or_GUI == null ? txtTruckMake.Text : from_DB_Or_GUI["TrMake"].ToString();
                truckVehicle.Model = from_DB_Or_GUI == null ? txtTruckModel.Text : from_DB_Or_GUI["TrModel"].ToString();
                truckVehicle.Plate_Number = from_DB_Or_GUI == null ? txtTruckPlate.Text : from_DB_Or_GUI["TrRegistration"].ToString();
                truckVehicle.Plate_State = from_DB_Or_GUI == null ? txtTruckState.Text : from_DB_Or_GUI["TrStateReg"].ToString();
                truckVehicle.Tire_Size = from_DB_Or_GUI == null ? txtTruckTireSize.Text : from_DB_Or_GUI["TrTireSize"].ToString();
                truckVehicle.Tire_Count = from_DB_Or_GUI == null ? txtTruckTireCount.Text : from_DB_Or_GUI["TrTireCount"].ToString();
                truckVehicle.OwnerNumber = from_DB_Or_GUI == null ? cmbTruckOwner.SelectedValue != null ? cmbTruckOwner.SelectedValue.ToString() : "" : from_DB_Or_GUI["OwnerID"].ToString();
                truckVehicle.OwnerNumber2 = from_DB_Or_GUI == null ? cmbTruckOwner2.SelectedValue != null ? cmbTruckOwner2.SelectedValue.ToString() : "" : from_DB_Or_GUI["OwnerID2"].ToString();
                truckVehicle.OwnerNumber = from_DB_Or_GUI == null ? cmbTruckOwner.SelectedValue != null ? cmbTruckOwner.SelectedValue.ToString() : "" : from_DB_Or_GUI["OwnerID"].ToString();
                truckVehicle.OwnerNumber2 = from_DB_Or_GUI == null ? cmbTruckOwner2.SelectedValue != null ? cmbTruckOwner2.SelectedValue.ToString() : "" : from_DB_Or_GUI["OwnerID2"].ToString();
                truckVehicle.ELD_ID_Number = from_DB_Or_GUI == null ? txtTruckELD_Number.Text : from_DB_Or_GUI["ELD_ID"].ToString();
                truckVehicle.ELD_Provider = from_DB_Or_GUI == null ? cmbTruckELD_Provider.Text : from_DB_Or_GUI["ELD_Provider"].ToString();

                // The service interval goes through formatMy with the same arguments whichever
                // source is used, so row and GUI values are handled alike.
                truckVehicle.Service_Interval = from_DB_Or_GUI == null ? new SyneRex.BusinessLogic.formats.formatMy(txtTruckServiceInterval.Text, 2, 2).DoubleDouble : new SyneRex.BusinessLogic.formats.formatMy(from_DB_Or_GUI["TrServiceIntervals"].ToString(), 2, 2).DoubleDouble;

                // DateTime.Parse throws on text it cannot read, which jumps to the catch below.
                // The controls after that point are then not updated, and truckVehicle is left
                // only partly filled.
                truckVehicle.Plate_Expiration_Date = DateTime.Parse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckPlateExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrExpDate"].ToString()));
                truckVehicle.Cargo_Insured_Thru_Date = DateTime.Parse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckCargoInsuranceExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrInsuredThru"].ToString()));
                truckVehicle.Federal_Inspection_Date = DateTime.Parse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckFedInspectionExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrInspectionDate"].ToString()));
                truckVehicle.Liability_Insured_Thru_Date = DateTime.Parse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckLiabilityInsuranceExpirationDate.Text) : toDBFormatt(from_DB_Or_GUI["TrInsuredLiabilityThru"].ToString()));

                DateTime start;
                DateTime end;
                // Start and end use TryParse instead, so a bad value becomes MinValue and is
                // treated as unset, as in doOwner.
                DateTime.TryParse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckStart.Text) : toDBFormatt(from_DB_Or_GUI["TrStartDate"].ToString()), out start);
                DateTime.TryParse(from_DB_Or_GUI == null ? toDBFormatt(mtxtTruckLast.Text) : toDBFormatt(from_DB_Or_GUI["TrEndDate"].ToString()), out end);

                truckVehicle.StartDate = start;
                truckVehicle.EndDate = end;

                if (truckVehicle.StartDate > new DateTime(1900, 1, 1))
                {
                    mtxtTruckStart.Text = truckVehicle.StartDate.ToString("MM/dd/yyyy");
                }
                else
                {
                    mtxtTruckStart.Text = "";
                }
                if (truckVehicle.EndDate > new DateTime(1900, 1, 1))
                {
                    mtxtTruckLast.Text = truckVehicle.EndDate.ToString("MM/dd/yyyy");
                }
                else
                {
                    mtxtTruckLast.Text = "";
                }

                // As with owners, an end date earlier than the start triggers a warning and resets
                // the end date to DateTime(1,1,1).
                if (truckVehicle.StartDate > new DateTime(1900, 1, 1) && truckVehicle.EndDate > new DateTime(1900, 1, 1))
                {
                    if (truckVehicle.StartDate > truckVehicle.EndDate)
                    {
                        MessageBox.Show("Please make sure that the starting date is earlier than the last day.", "START TIME SHOULD BE EARLIER THAN THE LAST DAY");
                        mtxtTruckLast.Text = "";
                        truckVehicle.EndDate = new DateTime(1, 1, 1);
                    }
                }

                txtTruckNumber.Text = truckVehicle.TruckNumber;
                lblTruckDB_ID.Text = truckVehicle.ID_DatabaseAssigned;
                txtTruckVIN.Text = truckVehicle.VIN;
                txtTruckYear.Text = truckVehicle.Year;
                txtTruckMake.Text = truckVehicle.Make;
                txtTruckModel.Text = truckVehicle.Model;
                lblTruckFullName.Text = truckVehicle.Vehicle_Description;
                txtTruckPlate.Text = truckVehicle.Plate_Number;
                txtTruckState.Text = truckVehicle.Plate_State;
                txtTruckTireSize.Text = truckVehicle.Tire_Size;
                txtTruckTireCount.Text = truckVehicle.Tire_Count;
                cmbTruckOwner.SelectedValue = "";
                cmbTruckOwner2.SelectedValue = "";
                cmbTruckOwner.SelectedValue = truckVehicle.OwnerNumber;
                cmbTruckOwner2.SelectedValue = truckVehicle.OwnerNumber2;
                txtTruckELD_Number.Text = truckVehicle.ELD_ID_Number;
                cmbTruckELD_Provider.Text = truckVehicle.ELD_Provider;
                txtTruckServiceInterval.Text = truckVehicle.Service_Interval.ToString();

                // Owner labels are refreshed only for non-blank owner numbers, with the Owners
                // table fetched separately for each. A blank number leaves that label's old text,
                // which Truck_Cancel clears before a lookup loads a row.
                if (!string.IsNullOrWhiteSpace(truckVehicle.OwnerNumber))
                {
                    getOwnerDetails(lblTruckOwner, truckVehicle.OwnerNumber, getData.getTableData("Owners"));
                }

                if (!string.IsNullOrWhiteSpace(truckVehicle.OwnerNumber2))
                {
                    getOwnerDetails(lblTruckOwner2, truckVehicle.OwnerNumber2, getData.getTableData("Owners"));
                }


                if (truckVehicle.isActive)
                {
                    lblTruckActiveInActive.Text = "Active";
                    lblTruckActiveInActive.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    lblTruckActiveInActive.Text = "InActive";
                    lblTruckActiveInActive.BackColor = System.Drawing.Color.Orange;
                }

                // All four expiry dates follow the same rule: after the 1900 threshold, the date
                // and its days-to-expiration count are shown; otherwise both boxes are cleared.
                if (truckVehicle.Plate_Expiration_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTruckPlateExpirationDate.Text = truckVehicle.Plate_Expiration_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTruckPlateValid.Text = truckVehicle.DaysToExpiration_Plate.ToString();
                }
                else
                {
                    mtxtTruckPlateExpirationDate.Text = txtTruckPlateValid.Text = "";
                }

                if (truckVehicle.Cargo_Insured_Thru_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTruckCargoInsuranceExpirationDate.Text = truckVehicle.Cargo_Insured_Thru_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTruckInsuranceValid.Text = truckVehicle.DaysToExpiration_CargoInsurance.ToString();
                }
                else
                {
                    mtxtTruckCargoInsuranceExpirationDate.Text = txtTruckInsuranceValid.Text = "";
                }

                if (truckVehicle.Federal_Inspection_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTruckFedInspectionExpirationDate.Text = truckVehicle.Federal_Inspection_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTruckInspectionValid.Text = truckVehicle.DaysToExpiration_FedInspection.ToString();
                }
                else
                {
                    mtxtTruckFedInspectionExpirationDate.Text = txtTruckInspectionValid.Text = "";
                }

                if (truckVehicle.Liability_Insured_Thru_Date > new DateTime(1900, 1, 1))
                {
                    try
                    {
                        mtxtTruckLiabilityInsuranceExpirationDate.Text = truckVehicle.Liability_Insured_Thru_Date.ToString("MM/dd/yyyy");
                    }
                    catch { }
                    txtTruckLiabilityInsuranceValid.Text = truckVehicle.DaysToExpiration_LiabilityInsurance.ToString();
                }
                else
                {
                    mtxtTruckLiabilityInsuranceExpirationDate.Text = txtTruckLiabilityInsuranceValid.Text = "";
                }
            }
            catch
            {
                return;
            }
            finally
            {
                doNotValueChanged = false;
            }
        }

        /// <summary>
        /// Clears every truck control except txtTruckNumber, so the Leave handler can still use the
        /// typed number after calling it.
        /// </summary>
        private void Truck_Cancel()
        {
            lblTruckActiveInActive.Text = "";
            lblTruckDB_ID.Text = "";
            txtTruckVIN.Text = "";

            txtTruckYear.Text = "";
            txtTruckMake.Text = "";
            txtTruckModel.Text = "";
            lblTruckFullName.Text = "";
            txtTruckPlate.Text = "";
            txtTruckState.Text = "";
            txtTruckTireSize.Text = "";
            txtTruckTireCount.Text = "";

            cmbTruckOwner.Text = cmbTruckOwner2.Text = "";
            lblTruckOwner.Text = lblTruckOwner2.Text= "";
            txtTruckELD_Number.Text = "";
            txtTruckELD_Provider.Text = "";
            cmbTruckELD_Provider.Text = "";
            mtxtTruckPlateExpirationDate.Text = "";
            mtxtTruckCargoInsuranceExpirationDate.Text = "";
            mtxtTruckFedInspectionExpirationDate.Text = "";
            txtTruckPlateValid.Text = "";
            txtTruckInsuranceValid.Text = "";
            txtTruckInspectionValid.Text = "";

            mtxtTruckFedInspectionExpirationDate.Text = txtTruckInspectionValid.Text = "";
            mtxtTruckLiabilityInsuranceExpirationDate.Text = txtTruckLiabilityInsuranceValid.Text = "";
            txtTruckServiceInterval.Text = "";
            mtxtTruckStart.Text = mtxtTruckLast.Text = "";
        }

        /// <summary>
        /// Opens the assignment dialog modally, and nothing from it is read back here.
        /// </summary>
        private void btnAssignToDriver_Click(object sender, EventArgs e)
        {
            var form = new frmAssignDriverDispatchTruck();
            form.ShowDialog();

        }

        #endregion "truck"
        /// <summary>
        /// Unlike the owner lookup, the section is not cleared before searching. In new-truck mode,
        /// a missing number therefore keeps whatever is already in the fields and only shows the
        /// notice and today's start date.
        /// </summary>
        private void txtTruckNumber_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTruckNumber.Text))
            {
                return;
            }

            string truckNumber = txtTruckNumber.Text;
            string MC_Number = txtMC.Text;

            // Filters the rows that updateTruckData placed in dgvTrucksHolder, matching TrNumber
            // against the number passed through filterText.
            DataTable dt = new DataView((DataTable)dgvTrucksHolder.DataSource, "TrNumber = '" + filterText(truckNumber) + "'", "", DataViewRowState.CurrentRows).ToTable();
            if (dt.Rows.Count < 1)
            {

                if (cbxTruckNewTruck.Checked)
                {
                    lblTruckNewNotice.Visible = true;
                    lblTruckNewNotice.BackColor = System.Drawing.Color.Yellow;
                    mtxtTruckStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                    return;
                }
                Truck_Cancel();
                MessageBox.Show("Truck# " + truckNumber + " was not found.", "TRUCK NOT FOUND");
                return;
            }
            // Cleared before loading so values from the previous truck, such as owner labels that
            // doTruck skips for blank owners, do not remain.
            Truck_Cancel();
            cbxTruckNewTruck.Checked = false;
            doTruck(dt.Rows[0]);
        }

        /// <summary>
        /// Leaving the VIN box rebuilds the truck from the controls, which refreshes the
        /// description, the dates and the expiry counters.
        /// </summary>
        private void txtTruckVIN_Leave(object sender, EventArgs e)
        {
            doTruck();
        }

        /// <summary>
        /// Shows the chosen owner's details under the combo when the user changes it. It is skipped
        /// while doTruck fills the form, and a blank selection leaves the label as it is.
        /// </summary>
        private void cmbTruckOwner_SelectedValueChanged(object sender, EventArgs e)
        {
            if (doNotValueChanged)
            {
                return;
            }

            if (cmbTruckOwner.SelectedValue != null && !string.IsNullOrWhiteSpace(cmbTruckOwner.SelectedValue.ToString()))
            {
                getOwnerDetails(lblTruckOwner, cmbTruckOwner.SelectedValue.ToString(), getData.getTableData("Owners"));
            }
        }

        /// <summary>
        /// Same as the first owner combo, but fills lblTruckOwner2 for the second owner.
        /// </summary>
        private void cmbTruckOwner2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (doNotValueChanged)
            {
                return;
            }

            if (cmbTruckOwner2.SelectedValue != null && !string.IsNullOrWhiteSpace(cmbTruckOwner2.SelectedValue.ToString()))
            {
                getOwnerDetails(lblTruckOwner2, cmbTruckOwner2.SelectedValue.ToString(), getData.getTableData("Owners"));
            }
        }
    }
}
