/*
 * Lets the user record, for each driver, dispatcher and owner, the email-to-text address of their
 * cell provider. getStartUpInfo merges three cached tables into tblPhones, binds the person combo
 * to it, and loads provider names and domains from tblCellProviders. Choosing a person fills the
 * phone and stored-address boxes. Choosing a provider builds an address from that provider's
 * domain template and the phone digits, and Save writes that address to every record sharing the
 * phone number. Two buttons run BackgroundWorker jobs: one mails every current person a request to
 * text the company address, and the other turns replies from the last ten days into provider
 * updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SyneRex.DataAccess;
using Dapper;
using SyneRex.BusinessLogic;
using System.Data.SqlClient;
using System.Linq;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.emails;

namespace SyneRex.UI
{
    public partial class frmTextSetup : Form
    {
        /// <summary>
        /// Static, so a caller can set it before the form opens; on load it is assigned to
        /// cmbID_Number.SelectedValue, which is bound to the ID_Number column.
        /// </summary>
        public static string textReceiver = "";
        /// <summary>
        /// Rebuilt by each getStartUpInfo call; the combo is bound to it, and the handlers find a
        /// row by its DisplayColumn text.
        /// </summary>
        DataTable tblPhones = new DataTable();

        public frmTextSetup()
        {
            this.InitializeComponent();
            this.timerTextSettings.Start();
            this.TopMost = true;
        }
        /// <summary>
        /// Provider name (cellCompany) to domain template (cellDomain); ToDictionary throws if two
        /// rows share a cellCompany.
        /// </summary>
        Dictionary<string, string> cellProviders = new Dictionary<string, string>();

        /// <summary>
        /// Turns the value into a string and escapes the characters that are special inside a MySQL
        /// quoted literal; callers wrap the result in single quotes.
        /// </summary>
        private static string sqlValue(object value)
        {
            return MySqlHelper.EscapeString(Convert.ToString(value) ?? "");
        }

        private void timerTextSettings_Tick(object sender, EventArgs e)
        {

        }
        private void frmTextSetup_Load(object sender, EventArgs e)
        {
            getStartUpInfo();

            // Must run after getStartUpInfo so the combo is already bound and ValueMember is set.
            cmbID_Number.SelectedValue = textReceiver;
            // Clears the designer text so the notice is blank until an action reports something.
            lblUpdatingNotice.Text = "";
        }
        private void getStartUpInfo() {

            // assign to dataTables
            DataTable driver_phone = getData.getTableData("Drivers");
            DataTable staff_phone = getData.getTableData("Dispatchers");
            DataTable owner_phone = getData.getTableData("Owners");

            #region exclude the ones w/o records

            // eliminate the ones w/o a record
            driver_phone = new DataView(driver_phone, "NOT DriverID IS NULL", "FullName ASC", DataViewRowState.CurrentRows).ToTable();
            // The filter drops rows with a null key and sorts by first name; the sorting holds
            // only within each group, because groups are appended one after another below.
            staff_phone = new DataView(staff_phone, "NOT StaffID IS NULL", "sFirstName ASC", DataViewRowState.CurrentRows).ToTable();
            owner_phone = new DataView(owner_phone, "NOT OwnerID IS NULL", "sFirstName ASC", DataViewRowState.CurrentRows).ToTable();

            #endregion

            #region add phone numbers/providers
            // A fresh table on each call keeps repeated reloads from duplicating rows.
            tblPhones = new DataTable();
            tblPhones.Columns.Add("ID_Number", typeof(string));
            tblPhones.Columns.Add("PhoneNumber", typeof(string));
            tblPhones.Columns.Add("PhoneProvider", typeof(string));
            tblPhones.Columns.Add("Dept", typeof(string));

            // These four columns tell the save handler which table, provider column and key
            // column/value to update for the row.
            tblPhones.Columns.Add("PhoneProviderField", typeof(string));
            tblPhones.Columns.Add("tblName", typeof(string));
            tblPhones.Columns.Add("tblKeyID_Name", typeof(string));
            tblPhones.Columns.Add("tblKeyID_Value", typeof(string));

            tblPhones.Columns.Add("Person", typeof(string));
            // Computed expression column. For PhoneNumber "X", Dept "Driver" and Person "Ann Lee"
            // it yields "X Driver Ann Lee". Rows that produce the same text cannot be told apart
            // by the lookups, which take the first match.
            tblPhones.Columns.Add("DisplayColumn", typeof(string), "PhoneNumber + ' ' + Dept + ' ' + Person");

            // add STAFF
            foreach (DataRow dr in staff_phone.AsEnumerable()) {
                // Values must follow the column order declared above; staff rows use Dept
                // "Dispatcher" and the lowercase provider column.
                tblPhones.Rows.Add(
                    dr["sStaffNumber"].ToString(),
                    formatMy.phoneFormat(dr["sPhone"].ToString()),
                    dr["cellPhoneProvider"].ToString(),
                    "Dispatcher",
                    "cellPhoneProvider", "tblStaff", "StaffID", dr["StaffID"].ToString(),
                    dr["sFirstName"].ToString() + " " + dr["sLastName"].ToString()
                );
            }
            // add OWNERS
            foreach (DataRow dr in owner_phone.AsEnumerable())
            {
                // Owner rows also take their ID from sStaffNumber and update tblOwners by OwnerID.
                tblPhones.Rows.Add(
                    dr["sStaffNumber"].ToString(),
                    formatMy.phoneFormat(dr["sPhone"].ToString()),
                    dr["cellPhoneProvider"].ToString(),
                    "Owner",
                    "cellPhoneProvider", "tblOwners", "OwnerID", dr["OwnerID"].ToString(),
                    dr["sFirstName"].ToString() + " " + dr["sLastName"].ToString()
                );
            }
            // add DRIVERS
            foreach (DataRow dr in driver_phone.AsEnumerable())
            {
                // Driver source columns have different names, and the provider column is
                // capitalised CellPhoneProvider.
                tblPhones.Rows.Add(
                    dr["DriverNumber"].ToString(),
                    formatMy.phoneFormat(dr["CellPhone"].ToString()),
                    dr["CellPhoneProvider"].ToString(),
                    "Driver",
                    "CellPhoneProvider", "tblDrivers", "DriverID", dr["DriverID"].ToString(),
                    dr["FullName"].ToString()
                );
            }

            // Nulling the source first forces the combo to rebind to the new table object.
            cmbID_Number.DataSource = null;
            cmbID_Number.DataSource = tblPhones;
            cmbID_Number.DisplayMember = "DisplayColumn";
            cmbID_Number.ValueMember = "ID_Number";
            #endregion

            // The dictionary keys become the provider choices.
            DataTable dtCellProviders = getData.get_dt("SELECT * FROM tblCellProviders");
            cellProviders = dtCellProviders.AsEnumerable()
                .Select(dr => new { key = dr["cellCompany"].ToString(), val = dr["cellDomain"].ToString() })
                .ToDictionary(a => a.key, b => b.val);

            cmbServiceProvider.Items.Clear();
            cmbServiceProvider.Items.AddRange(cellProviders.Keys.ToArray());
        }

        private void cmbID_Number_SelectedIndexChanged(object sender, EventArgs e)
        {
            string val = txtPhoneNumber.Text;
            string sel = cmbID_Number.Text;
            // Single quotes are doubled so the display text forms a valid filter literal.
            DataRow[] selectedRowsInData = tblPhones.Select("DisplayColumn = '" + sel.Replace("'", "''") + "'");
            if (selectedRowsInData.Count() > 0) {
                DataRow chosenRow = selectedRowsInData[0];
                // The box holds digits only; the provider handler puts these digits into the
                // domain template.
                txtPhoneNumber.Text = formatMy.numericOnly(chosenRow["PhoneNumber"].ToString());
                txtPhoneFormatted.Text = chosenRow["PhoneProvider"].ToString();

                string[] providerDomPts = txtPhoneFormatted.Text.Split('@');
                if (providerDomPts.Count() > 1) {
                    string em = providerDomPts[1].ToLower();
                    var getProv = cellProviders.Where(a => a.Value.ToString().ToLower().Contains(em)).Select(a => a.Key.ToString()).ToList();
                    cmbServiceProvider.Text = getProv.Count > 0 ? getProv[0] : "";
                } else {
                    cmbServiceProvider.Text = "";
                }
            }
        }

        private void btnSendProviderRequest_Click(object sender, EventArgs e) {
            string textText = "Please text 'Text' to our email." +
                "\n\nInstead of entering a phone number to text to, enter our email address." +
                "\n We need this information for our texting service. Thank you." +
                "\n\nManagement\n" + frmELNEBEX.c.compThisName;

            // Email addresses of current people for the active _MC, where current means an end
            // date that is null or has no "20" in it. UNION removes duplicate addresses, so each
            // address receives one message.
            string qry = @"SELECT EmailAddress AS Email_Address FROM tblDrivers WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (EndDate IS NULL OR NOT(EndDate) LIKE '%20%') " +
                "UNION " +
                "SELECT sEmailAddress AS Email_Address FROM tblStaff WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (sEndDate IS NULL OR NOT(sEndDate) LIKE '%20%') " +
                "UNION " +
                "SELECT sEmailAddress AS Email_Address FROM tblOwners WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (sEndDate IS NULL OR NOT(sEndDate) LIKE '%20%')";

            DataTable dtCells = getData.get_dt(qry);

            // The row count is read on the UI thread before the worker starts, and both status
            // texts use it for wording.
            int emlCounter = dtCells.Rows.Count;
            lblUpdatingNotice.Text = $"Sending {emlCounter} Email{(emlCounter == 1 ? "" : "s")}";
            // DoWork runs on a pool thread; because the worker is started from the UI thread,
            // RunWorkerCompleted comes back on it and may touch the label.
            BackgroundWorker file = new BackgroundWorker();
            file.DoWork += (s, ee) => {
                string sendingFrom = frmELNEBEX.c.compEmail;
                string subject = @"Cell Phone Setup For Intra-Company Communication";

                // One message per address, with no CC and no attachments.
                var tasks = new List<emailDataFunction>();
                foreach (DataRow dr in dtCells.AsEnumerable())
                {
                    string _to = dr["Email_Address"].ToString();
                    List<string> attachedFiles = new List<string> { };
                    var task = new emailDataFunction {
                        email_FromAcc = sendingFrom,
                        email_To = _to,
                        email_CC = "",
                        email_Subject = subject,
                        email_BodyText = textText,
                        email_docsToAttach = attachedFiles.ToArray()
                    };
                    tasks.Add(task);
                }

                // The batch is passed through a static list before emailerFunction sends it, so
                // this assignment replaces any previous list.
                SyneRex.BusinessLogic.emails.emailDataFunction.thisEmail_List = tasks;
                SyneRex.BusinessLogic.emails.emailDataFunction.emailerFunction();
            };
            file.RunWorkerCompleted += (s, ee) => {
                // An exception thrown in DoWork arrives here as ee.Error instead of crashing the
                // form.
                if (ee.Error != null)
                {
                    lblUpdatingNotice.Text = "Email sending failed: " + ee.Error.Message;
                    return;
                }
                string compYes = @"Email" + (emlCounter == 1 ? "" : "s") + " Processed: " + DateTime.Now.ToString("M/d/yyyy h:mm tt");
                lblUpdatingNotice.Text = compYes;
            };
            file.RunWorkerAsync();
            // The click handler returns only once the worker finishes; DoEvents keeps the form
            // painting and lets the completion handler run in the meantime.
            while (file.IsBusy)
            {
                Application.DoEvents();
            }
        }
        private void btnCheckForProviderRequestSubmissions_Click(object sender, EventArgs e)
        {
            lblUpdatingNotice.Text = "Updating...";
            BackgroundWorker file = new BackgroundWorker();
            file.DoWork += (s, ee) => {
                // build search
                string qry = @"SELECT CONCAT_WS(' = ','DriverID',DriverID) AS ID,'CellPhoneProvider' AS providerColumnName,CellPhone AS cellPhone,EmailAddress,'tblDrivers' AS tbl FROM tblDrivers WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (EndDate IS NULL OR NOT(EndDate) LIKE '%20%') " +
                "UNION " +
                "SELECT CONCAT_WS(' = ','StaffID',StaffID) AS ID,'cellPhoneProvider' AS providerColumnName,sPhone AS cellPhone,sEmailAddress,'tblStaff' AS tbl FROM tblStaff WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (sEndDate IS NULL OR NOT(sEndDate) LIKE '%20%') " +
                "UNION " +
                "SELECT CONCAT_WS(' = ','OwnerID',OwnerID) AS ID,'cellPhoneProvider' AS providerColumnName,sPhone AS cellPhone,sEmailAddress,'tblOwners' AS tbl FROM tblOwners WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (sEndDate IS NULL OR NOT(sEndDate) LIKE '%20%')";
                DataTable dtCells = getData.get_dt(qry);
                // Inboxes to search are the addresses in the company email list.
                List<string> l = frmELNEBEX.c.companyEmailList.Cast<emailClass>().Select(eml => eml.email).ToList();
                // Replies older than ten days are ignored; the cutoff is passed as 24-hour
                // "yyyy-MM-dd HH:mm:ss" text.
                DateTime dateToCheck = DateTime.Now.AddDays(-10);
                string deskDateToCheck = dateToCheck.ToString("yyyy-MM-dd HH:mm:ss");
                var emails = readEmailFromOutlook.getEmailsForCellProviderData(l, deskDateToCheck);
                List<string> cmpRw = new List<string>();
                foreach (string eml in emails)
                {
                    var emlPts = eml.Split('@').ToList();
                    if (emlPts.Count() > 1)
                    {
                        string providerPart = "@" + emlPts[1].Trim();
                        // Both sides are passed through the same phoneFormat so the stored phone
                        // and the sender's digits compare in the same form.
                        string thisPhone = format.phoneFormat(format.getNumericOnly(emlPts[0]));
                        string thisPhone_NumbersOnly = format.getNumericOnly(thisPhone);
                        var getEmptyCellsForAssignment =
                            dtCells.AsEnumerable().Where(dr => !string.IsNullOrWhiteSpace(dr["cellPhone"].ToString()))
                                .Select(dr => new { dr, cPhone = format.phoneFormat(dr["cellPhone"].ToString()) })
                            .Where(a => a.cPhone == thisPhone)
                            .Select(a => "UPDATE " + a.dr["tbl"].ToString() + " SET " + a.dr["providerColumnName"].ToString() + " = '+1" + sqlValue(thisPhone_NumbersOnly + providerPart) + "' WHERE " + a.dr["ID"].ToString()).ToList();
                        cmpRw.AddRange(getEmptyCellsForAssignment.ToArray());
                    }
                }

                // All statements run as one ';'-joined batch, and only if some reply matched; the
                // three cached tables are then reloaded so getStartUpInfo sees the new values.
                if (cmpRw.Count > 0)
                {
                    updateData.updateQRY_orThrow(String.Join(";", cmpRw.ToArray()));
                    getData.getTablesFromDB("Drivers"); getData.getTablesFromDB("Owners"); getData.getTablesFromDB("Dispatchers");
                }

            };
            file.RunWorkerCompleted += (s, ee) => {
                // Shows the error or a time stamp, and rebuilds the lists even when the update
                // failed.
                string compare = ee.Error != null ? "Update failed: " + ee.Error.Message : "Updated " + DateTime.Now.ToString("M/d/yyyy h:mm tt");
                lblUpdatingNotice.Text = compare;
                getStartUpInfo();
            };
            file.RunWorkerAsync();
            while (file.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void btnEmailSave_Click(object sender, EventArgs e)
        {
            try {
                #region update system with cell phone and cell service

                // store provider in a variable
                string provider = txtPhoneFormatted.Text;
                // store number in a variable
                string sel = cmbID_Number.Text;
                DataRow[] selectedRowsInData = tblPhones.Select("DisplayColumn = '" + sel.Replace("'", "''") + "'");
                if (selectedRowsInData.Count() > 0) {
                    string getPhonePulled = selectedRowsInData[0]["PhoneNumber"].ToString();

                    // get ALL phone records w/ this phone number    
                    var getAllPhoneRelatives = tblPhones.Select("PhoneNumber = '" + getPhonePulled + "'");
                    foreach (var rw in getAllPhoneRelatives) {
                        string tblName = rw["tblName"].ToString();
                        string phone = formatMy.numericOnly(txtPhoneNumber.Text);
                        string phoneCol = rw["PhoneProviderField"].ToString();
                        string keyIDname = rw["tblKeyID_Name"].ToString();
                        string keyIDval = rw["tblKeyID_Value"].ToString();

                        // build update query for this record
                        string query = @"UPDATE " + tblName + " SET " + phoneCol + " = @provider WHERE " + keyIDname + " = @staffIDField AND MC_Number = @mcNumber";

                        // update
                        using (var sqlConnection = new MySqlConnection(Helper.ConnectionString))
                        {
                            sqlConnection.Open();
                            using (var cmd = new MySqlCommand(query, sqlConnection))
                            {
                                cmd.Parameters.AddWithValue("@provider", provider);
                                cmd.Parameters.AddWithValue("@staffIDField", keyIDval);
                                cmd.Parameters.AddWithValue("@mcNumber", Convert.ToString(frmELNEBEX._MC) ?? "");
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Updates already run for earlier records are not rolled back.
                MessageBox.Show(this, "The carrier could not be saved: " + ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the combo and boxes always reflect what is in
                // the database.
                getData.getTablesFromDB("Dispatchers"); getData.getTablesFromDB("Drivers"); getData.getTablesFromDB("Owners");
                getStartUpInfo();
            }
        }

        private void btnEmailClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbServiceProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            string prov = "";
            try
            {
                // Cleared first so that an unknown provider name leaves the box empty.
                txtPhoneFormatted.Text = "";

                // When the name is not a key, prov is null; the Split below then throws, and the
                // outer catch leaves the box as set here, which shows empty.
                var getProv = cellProviders.TryGetValue(this.cmbServiceProvider.Text, out prov);
                txtPhoneFormatted.Text = prov;

                var acct = formatMy.numericOnly(txtPhoneNumber.Text);
                string replaceProv = prov;
                try
                {
                    // Keeps only the text before the first space of the domain template.
                    replaceProv = prov.Split(' ')[0];
                }
                catch { }
                replaceProv = replaceProv.Replace("number", acct);
                txtPhoneFormatted.Text = replaceProv;
            }
            catch { }
        }
    }
}
