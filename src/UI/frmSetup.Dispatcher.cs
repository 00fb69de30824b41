/*
 * Drives the dispatcher section of the setup form, plus driver app credentials and the owner list.
 * Driver credentials are created and fetched by posting form fields to the web app, scraping the
 * password from the returned HTML and writing it back to tblDrivers. The dispatcher flow centres
 * on doDispatcher, which rebuilds the shared dispatchPerson field from either a tblStaff row or
 * the text boxes and then rewrites the boxes from it. That lets each Leave handler both normalise
 * input and keep dispatchPerson current before a save. Lookups by dispatcher number filter the
 * hidden dgvDispatchersHolder grid, which updateDispatcherData must have filled first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Setups;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Escapes text for a MySQL string literal using the MySQL connector helper. Null becomes
        /// an empty string, so callers can pass text box values without checking them.
        /// </summary>
        private static string sqlText(string value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Escapes text for DataTable.Select and DataView row filters, whose expression syntax
        /// writes a quote inside a literal as two quotes. These filters follow ADO.NET expression
        /// rules rather than MySQL, which is why sqlText is not used for them.
        /// </summary>
        private static string filterText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Only a driver already saved under the current MC may get credentials. The loop runs over
        /// a one-row table built from the text boxes. That row's PassWord and SQL columns start
        /// empty and are filled only if the returned page parses.
        /// </summary>
        private async void btnCreateAndGetCreds_Click(object sender, EventArgs e)
        {
            // Copies the typed MC into frmELNEBEX._MC, which every later query in this file reads,
            // so from here on the MC box drives the whole form.
            string qry = ""; frmELNEBEX._MC = txtMC.Text;
            string This_MC_Number = frmELNEBEX._MC;
            string driverNumber = txtDriverNumber.Text;
            string dEmail = txtDriverEmail1.Text;
            //check for a saved driver
            DataTable dt = get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "'");
            // The Select runs on rows already restricted to this MC, so a driver number that
            // exists only under another MC fails this check.
            if (dt.Select("DriverNumber = '" + filterText(driverNumber) + "'").Count() < 1)
            {
                MessageBox.Show("You may only setup a Driver that has already been setup and saved.", "DRIVER MUST BE SETUP FIRST");
                return;
            }

            string[] driverSpecsArray = "DriverNumber,MC_Number,EmailAddress,PassWord,SQL".Split(',');
            DataTable srcDriverData = new DataTable();
            foreach (string str in driverSpecsArray)
            {
                srcDriverData.Columns.Add(str, typeof(System.String));
            }
            srcDriverData.Rows.Add(driverNumber, This_MC_Number, dEmail, "", "");
            getAndSetDriverCredentialsUser thisDriverCreds = new getAndSetDriverCredentialsUser();
            webBrowserGetCred.Visible = webBrowserCreateCred.Visible = false;
            // The web-app forms are posted directly with the fields the pages hold; the hidden
            // browsers have no engine under Mono and never finish loading.
            var http = new System.Net.Http.HttpClient();
            foreach (DataRow dr in srcDriverData.AsEnumerable())
            {
                thisDriverCreds.driver_Number = dr["DriverNumber"].ToString();
                thisDriverCreds.MC_Number = dr["MC_Number"].ToString();
                thisDriverCreds.email_Address = dr["EmailAddress"].ToString();
                // Both posts reuse this dictionary. The create call sends all three fields, then
                // EmailAddress is removed so the get call sends only driver number and MC.
                var fields = new Dictionary<string, string> { { "DriverNumber", thisDriverCreds.driver_Number }, { "MC_Number", thisDriverCreds.MC_Number }, { "EmailAddress", thisDriverCreds.email_Address } };
                try
                {
                    // A network or HTTP failure in either post is swallowed by the empty catch.
                    // The parse below then works on whatever htmlResult holds at that point.
                    await http.PostAsync(thisDriverCreds.url_CreateCreds, new System.Net.Http.FormUrlEncodedContent(fields));
                    fields.Remove("EmailAddress");
                    thisDriverCreds.htmlResult = await (await http.PostAsync(thisDriverCreds.url_GetCreds, new System.Net.Http.FormUrlEncodedContent(fields))).Content.ReadAsStringAsync();
                }
                catch { }
                try
                {
                    // Parsing expects the text after the first "Driver Name" to hold at least five
                    // segments separated by <br>. If "Driver Name" is absent or fewer segments
                    // exist, indexing throws and the catch leaves PassWord and SQL empty. Each
                    // "label: value" segment is matched by label words ignoring case, and only the
                    // text between the first and second colon is kept. Example: "Password: abc123"
                    // gives pw = abc123.
                    string[] resultArray = Regex.Split(Regex.Split(thisDriverCreds.htmlResult ?? "", "Driver Name")[1], "<br>");
                    string pw = "";
                    string mcNum = "";
                    string drNum = "";
                    string emailAdd = "";

                    string theResult = "Driver Name";
                    for (int i = 0; i < 5; i++)
                    {
                        theResult += resultArray[i] + "\n";
                        if (resultArray[i].Split(':').Length > 1)
                        {
                            if (resultArray[i].ToLower().Contains("password"))
                            {
                                pw = resultArray[i].Split(':')[1].Trim();
                            }
                            if (resultArray[i].ToLower().Contains("mc_number"))
                            {
                                mcNum = resultArray[i].Split(':')[1].Trim();
                            }
                            if (resultArray[i].ToLower().Contains("driver number"))
                            {
                                drNum = resultArray[i].Split(':')[1].Trim();
                            }
                            if (resultArray[i].ToLower().Contains("email"))
                            {
                                emailAdd = resultArray[i].Split(':')[1].Trim();
                            }
                        }
                    }
                    string theResults = "EmailAddress:  " + emailAdd + "\nPassword:  " + pw + "\nMC Number:  " + mcNum + "\nDriver Number:  " + drNum;
                    // The WHERE clause uses the MC and driver number read back from the page, not
                    // the typed ones, so the update targets the driver the web app reported.
                    qry = "UPDATE tblDrivers SET AppPassword = '" + sqlText(pw) + "' WHERE MC_Number = '" + sqlText(mcNum) + "' AND DriverNumber = '" + sqlText(drNum) + "'";
                    dr["PassWord"] = pw;
                    dr["SQL"] = qry;
                }
                catch { }
            }

            // Row 0 always exists because one row was added above. If parsing failed, PassWord and
            // SQL are empty, so the password box is cleared and updateQRY receives an empty
            // statement.
            if (srcDriverData.Rows.Count > 0) { txtAppPassword.Text = srcDriverData.Rows[0]["PassWord"].ToString(); updateQRY(srcDriverData.Rows[0]["SQL"].ToString()); }
            updateDriverData();
        }
        /// <summary>
        /// Runs one statement on its own connection from the cnAMZ connection string and reports
        /// the outcome as text instead of throwing. lastInserted starts at -10 as a not-run marker.
        /// An exception at open or execute leaves it negative and returns "Error: " plus the
        /// message. A nonzero LastInsertedId returns "Inserted", and zero, as after an UPDATE,
        /// returns "Updated/Ignored".
        /// </summary>
        private string updateQRY(string QRY_to_Update)
        {
            long lastInserted = -10;
            string errorReturned = "";
            try
            {
                using (var cn = new MySql.Data.MySqlClient.MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
                {
                    cn.Open();
                    using (var cmd = new MySql.Data.MySqlClient.MySqlCommand(QRY_to_Update, cn))
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                            lastInserted = cmd.LastInsertedId;

                        }
                        catch (Exception e)
                        {
                            // The inner catch keeps the connection's using block running, so the
                            // connection is still closed and disposed after a failed command.
                            errorReturned = e.Message;
                        }
                    }
                    cn.Close();

                }
            }
            catch (Exception e)
            {
                errorReturned = e.Message;
            }
            if (lastInserted >= 0)
            {
                if (lastInserted != 0)
                {
                    return "Inserted";
                }
                else
                {
                    return "Updated/Ignored";
                }
            }
            else
            {
                return "Error: " + errorReturned;
            }
        }
        /// <summary>
        /// Fills a table from the query on the cnAMZ connection. Any failure is swallowed and a new
        /// table with no columns or rows is returned, so on error callers get zero rows rather than
        /// an exception.
        /// </summary>
        public DataTable get_dt(string QRY)
        {
            DataTable dt = new DataTable();
            try
            {
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString;
                using (var conn = new MySql.Data.MySqlClient.MySqlDataAdapter(QRY, connectionString))
                {
                    conn.Fill(dt);
                }
            }
            catch (Exception) { }
            return dt;
        }

        /// <summary>
        /// Opens the driver, dispatcher and truck assignment dialog modally, so this form waits
        /// until it closes.
        /// </summary>
        private void btnAssignTruckDispatcher_Click(object sender, EventArgs e)
        {
            //open
            frmAssignDriverDispatchTruck asf = new frmAssignDriverDispatchTruck();
            asf.ShowDialog();
        }

        /// <summary>
        /// Refreshes two views. The hidden grid receives every tblStaff row for the current MC and
        /// serves as the in-memory source for txtDispatcherNumber_Leave lookups. The visible list
        /// is filled from the query that getTablesFromDB returns for Dispatchers, showing number
        /// and first name in columns 45 and 100 wide.
        /// </summary>
        private void updateDispatcherData()
        {
            dgvDispatchersHolder.DataSource = getData.get_dt("SELECT * FROM tblStaff WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "'");
            dgvDispatchersHolder.Visible = false;
            DataTable dt = getData.get_dt(getData.getTablesFromDB("Dispatchers", null, "Yes"));
            getData.getTablesFromDB("Dispatchers", dt, "");
            ListDisplayer(dt, new List<string>() { "sStaffNumber", "sFirstName" }, new List<string>() { "Dispatch Number", "First Name" }, new List<int>() { 45, 100 });
        }

        #region Dispatcher
        /// <summary>
        /// Rebuilds dispatchPerson from a tblStaff row when one is passed, otherwise from the form
        /// controls, then writes its values back to the controls. The round trip normalises input:
        /// a state that is not two characters is blanked, phones show their formatted form, dates
        /// become MM/dd/yyyy, and pay values are redisplayed as percent and money. Leave handlers
        /// and the save button's Enter rely on this to keep dispatchPerson in step with the screen.
        /// </summary>
        private void doDispatcher(DataRow from_DB_Or_GUI = null)
        {
            dispatchPerson = new Dispatcher();
            dispatchPerson.DispatcherNumber = txtDispatcherNumber.Text;
            dispatchPerson.MC_Number = frmELNEBEX._MC;
            // An empty ID label becomes null, so a dispatcher not yet saved carries a null StaffID
            // into the save.
            string IDcheck = lblDispatcherDB_ID.Text == "" ? null : lblDispatcherDB_ID.Text;
            dispatchPerson.ID_DatabaseAssigned = from_DB_Or_GUI == null ? IDcheck : from_DB_Or_GUI["StaffID"].ToString();
            dispatchPerson.FirstName = from_DB_Or_GUI == null ? txtDispatcherFirstName.Text : from_DB_Or_GUI["sFirstName"].ToString();
            dispatchPerson.LastName = from_DB_Or_GUI == null ? txtDispatcherLastName.Text : from_DB_Or_GUI["sLastName"].ToString();
            dispatchPerson.Address = from_DB_Or_GUI == null ? txtDispatcherAddress.Text : from_DB_Or_GUI["sAddress"].ToString();
            dispatchPerson.City = from_DB_Or_GUI == null ? txtDispatcherCity.Text : from_DB_Or_GUI["sCity"].ToString();
            dispatchPerson.State = from_DB_Or_GUI == null ? txtDispatcherState.Text : from_DB_Or_GUI["sState"].ToString();
            dispatchPerson.Zip = from_DB_Or_GUI == null ? txtDispatcherZip.Text : from_DB_Or_GUI["sZip"].ToString();
            dispatchPerson.CellPhone = from_DB_Or_GUI == null ? txtDispatcherCellPhone1.Text : from_DB_Or_GUI["sPhone"].ToString();
            dispatchPerson.CellPhone2 = from_DB_Or_GUI == null ? txtDispatcherCellPhone2.Text : from_DB_Or_GUI["sPhone2"].ToString();
            dispatchPerson.Email = from_DB_Or_GUI == null ? txtDispatcherEmail1.Text : from_DB_Or_GUI["sEmailAddress"].ToString();
            dispatchPerson.Email2 = from_DB_Or_GUI == null ? txtDispatcherEmail2.Text : from_DB_Or_GUI["sStaffWorkEmail"].ToString();
            dispatchPerson.SSN = from_DB_Or_GUI == null ? mtxtDispatcherSSN.Text : from_DB_Or_GUI["SSN"].ToString();
            dispatchPerson.EIN_Number = from_DB_Or_GUI == null ? mtxtDispatcherEIN.Text : from_DB_Or_GUI["EIN"].ToString();
            // Percent text passes through percentFormat_to_db, and a blank box counts as "0". Text
            // that still cannot be parsed makes double.Parse throw. The value is shown below with
            // P2, which multiplies by 100, so a stored 0.1 displays as 10.00%.
            PayPlan thisPP = new PayPlan(); thisPP.PayPlanRateInput = from_DB_Or_GUI == null ? (!string.IsNullOrWhiteSpace(txtDispatcherPercent.Text) ? percentFormat_to_db(txtDispatcherPercent.Text) : "0") : from_DB_Or_GUI["sStaffPayPercent"].ToString();
            dispatchPerson.sStaffPayPercent = double.Parse(from_DB_Or_GUI == null ? (!string.IsNullOrWhiteSpace(txtDispatcherPercent.Text) ? percentFormat_to_db(txtDispatcherPercent.Text) : "0") : from_DB_Or_GUI["sStaffPayPercent"].ToString());
            dispatchPerson.sStaffPayPlan = from_DB_Or_GUI == null ? cmbDispatcherPayPlan.Text : from_DB_Or_GUI["sStaffPayPlan"].ToString();
            // Salary and hourly rate follow the same rule using the money converter: a blank box
            // is "0", otherwise the display text is converted before parsing.
            dispatchPerson.sStaffSalary = double.Parse(from_DB_Or_GUI == null ? (!string.IsNullOrWhiteSpace(txtDispatcherSalary.Text) ? format.moneyFormat_to_db(txtDispatcherSalary.Text) : "0") : from_DB_Or_GUI["sStaffSalary"].ToString());
            dispatchPerson.sStaffHourlyRate = double.Parse(from_DB_Or_GUI == null ? (!string.IsNullOrWhiteSpace(txtDispatcherHourlyRate.Text) ? format.moneyFormat_to_db(txtDispatcherHourlyRate.Text) : "0") : from_DB_Or_GUI["sStaffHourlyRate"].ToString());
            dispatchPerson.PayPlanInfo = thisPP;
            DateTime tryToConvertStartDate;
            // When TryParse fails it leaves DateTime.MinValue (0001-01-01), and the 1900 checks
            // below treat that as no date.
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtDispatcherStart.Text : from_DB_Or_GUI["sStartDate"].ToString(), out tryToConvertStartDate);
            DateTime tryToConvertLastDate;
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtDispatcherLast.Text : from_DB_Or_GUI["sEndDate"].ToString(), out tryToConvertLastDate);
            DateTime tryConvertDOBDate;
            DateTime.TryParse(from_DB_Or_GUI == null ? mtxtDispatcherDOB.Text : from_DB_Or_GUI["DateOfBirth"].ToString(), out tryConvertDOBDate);
            // A parsed DOB equal to today's date is not assigned to dispatchPerson.
            if (tryConvertDOBDate != DateTime.Today)
            {
                dispatchPerson.DOB = tryConvertDOBDate;
            }
            dispatchPerson.StartDate = tryToConvertStartDate;
            dispatchPerson.EndDate = tryToConvertLastDate;
            // Dates on or before 1900-01-01, including the MinValue from a failed parse, are shown
            // as blank.
            if (dispatchPerson.StartDate > new DateTime(1900, 1, 1))
            {
                mtxtDispatcherStart.Text = dispatchPerson.StartDate.ToString("MM/dd/yyyy");
            }
            else
            {
                mtxtDispatcherStart.Text = "";
            }
            if (dispatchPerson.EndDate > new DateTime(1900, 1, 1))
            {
                mtxtDispatcherLast.Text = dispatchPerson.EndDate.ToString("MM/dd/yyyy");
            }
            else
            {
                mtxtDispatcherLast.Text = "";
            }
            //check if start date is greater than end date
            if (dispatchPerson.StartDate > new DateTime(1900, 1, 1) && dispatchPerson.EndDate > new DateTime(1900, 1, 1) && dispatchPerson.StartDate > dispatchPerson.EndDate)
            {
                MessageBox.Show("Please make sure that the starting date is earlier than the last day.", "START TIME SHOULD BE EARLIER THAN THE LAST DAY");
                mtxtDispatcherLast.Text = "";
                dispatchPerson.EndDate = new DateTime(1, 1, 1);
            }
            lblDispatcherDB_ID.Text = dispatchPerson.ID_DatabaseAssigned;
            txtDispatcherFirstName.Text = dispatchPerson.FirstName;
            txtDispatcherLastName.Text = dispatchPerson.LastName;
            txtDispatcherAddress.Text = dispatchPerson.Address;
            txtDispatcherCity.Text = dispatchPerson.City;
            // Example: "Texas" or "T" is cleared, while "TX" stays.
            txtDispatcherState.Text = dispatchPerson.State.Trim().Length != 2 ? "" : dispatchPerson.State;
            txtDispatcherZip.Text = dispatchPerson.Zip;
            mtxtDispatcherDOB.Text = dispatchPerson.DOB.ToString("MM/dd/yyyy");
            // Formatted phone text containing "valid" in any case is blanked here.
            txtDispatcherCellPhone1.Text = dispatchPerson.CellPhoneFormatted.ToLower().Contains("valid") ? "" : dispatchPerson.CellPhoneFormatted;
            txtDispatcherCellPhone2.Text = dispatchPerson.CellPhone2Formatted.ToLower().Contains("valid") ? "" : dispatchPerson.CellPhone2Formatted;
            txtDispatcherEmail1.Text = dispatchPerson.Email;
            txtDispatcherEmail2.Text = dispatchPerson.Email2;
            mtxtDispatcherSSN.Text = dispatchPerson.SSN;
            mtxtDispatcherEIN.Text = dispatchPerson.EIN_Number;
            // P2 output depends on the current culture's percent format, and percentFormat_to_db
            // reads this same text back on the next pass.
            txtDispatcherPercent.Text = dispatchPerson.sStaffPayPercent.ToString("P2");
            cmbDispatcherPayPlan.Text = dispatchPerson.sStaffPayPlan;
            txtDispatcherSalary.Text = format.moneyFormat_to_display(dispatchPerson.sStaffSalary.ToString());
            txtDispatcherHourlyRate.Text = format.moneyFormat_to_display(dispatchPerson.sStaffHourlyRate.ToString());
            string FullName = dispatchPerson.FullName;
            lblDispatcherFullName.Text = FullName;
            lblDispatcherFullAddress.Text = dispatchPerson.FullAddress;
            if (dispatchPerson.isActive)
            {
                lblDispatcherActiveInActive.Text = "Active";
                lblDispatcherActiveInActive.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lblDispatcherActiveInActive.Text = "InActive";
                lblDispatcherActiveInActive.BackColor = System.Drawing.Color.Orange;
            }
            // Age and the adult/minor label appear only for a DOB after 1900-01-01; otherwise both
            // are blank.
            if (dispatchPerson.DOB > new DateTime(1900, 1, 1))
            {
                txtDispatcherAge.Text = dispatchPerson.Age.ToString();
                lblDispatcherAdultMinor.Text = dispatchPerson.AdultOrMinor;
            }
            else
            {
                txtDispatcherAge.Text = lblDispatcherAdultMinor.Text = "";
            }
            //telephone numbers
            txtDispatcherCellPhone1.Text = dispatchPerson.CellPhoneFormatted;
            txtDispatcherCellPhone2.Text = dispatchPerson.CellPhone2Formatted;
        }
        /// <summary>
        /// Resets every dispatcher control to empty or its default (0.0%, Percent plan, $ 0.00
        /// amounts). It does not touch dispatchPerson or txtDispatcherNumber, so the number being
        /// looked up survives the clear.
        /// </summary>
        private void Dispatcher_Cancel()
        {
            lblDispatcherDB_ID.Text = "";
            txtDispatcherFirstName.Text = "";
            txtDispatcherLastName.Text = "";
            txtDispatcherAddress.Text = "";
            txtDispatcherCity.Text = "";
            txtDispatcherState.Text = "";
            txtDispatcherZip.Text = "";
            mtxtDispatcherDOB.Text = "";
            txtDispatcherCellPhone1.Text = "";
            txtDispatcherCellPhone2.Text = "";
            txtDispatcherEmail1.Text = "";
            txtDispatcherEmail2.Text = "";
            mtxtDispatcherSSN.Text = "";
            mtxtDispatcherEIN.Text = "";
            txtELD_UserName.Text = "";
            txtAppPassword.Text = "";
            txtDispatcherPercent.Text = "0.0%";
            cmbDispatcherPayPlan.Text = "Percent";
            txtDispatcherSalary.Text = "$ 0.00";
            txtDispatcherHourlyRate.Text = "$ 0.00";
            lblDispatcherFullName.Text = "";
            lblDispatcherFullAddress.Text = "";
            lblDispatcherActiveInActive.Text = "";
            txtDispatcherAge.Text = "";
            lblDispatcherAdultMinor.Text = "";
            mtxtDispatcherStart.Text = mtxtDispatcherLast.Text = "";
        }

        #endregion

        private void btnAssignDispatcherToDriver_Click(object sender, EventArgs e)
        {
            //open
            frmAssignDriverDispatchTruck asf = new frmAssignDriverDispatchTruck();
            asf.ShowDialog();
        }

        private void txtDispatcherNumber_Leave(object sender, EventArgs e)
        {
            // Clearing first means a failed lookup never leaves the previous dispatcher's values
            // on screen.
            Dispatcher_Cancel();//make sure to clear the last one
            if (string.IsNullOrWhiteSpace(txtDispatcherNumber.Text))
            {
                return;
            }
            string dispatcherNum = txtDispatcherNumber.Text;
            string mcNum = txtMC.Text;

            //look into tblStaff
            DataTable lookIntoDatabase = new DataView((DataTable)dgvDispatchersHolder.DataSource, "sStaffNumber = '" + filterText(dispatcherNum) + "'", "", DataViewRowState.CurrentRows).ToTable();
            if (lookIntoDatabase.Rows.Count < 1)
            {
                // On a miss with the new-dispatcher box checked, the form stays blank apart from
                // today's start date. Otherwise a not-found message is shown.
                if (cbxDispatcherNewDispatcher.Checked)
                {

                    lblDispatcherNewNotice.Visible = true; lblDispatcherNewNotice.BackColor = System.Drawing.Color.Yellow;
                    mtxtDispatcherStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
                    return;
                }
                MessageBox.Show("Dispatcher# " + dispatcherNum + " was not found.", "DISPATCHER NOT FOUND");
                return;
            }

            // Unchecking the box fires its CheckedChanged handler, which hides the new-dispatcher
            // notice.
            cbxDispatcherNewDispatcher.Checked = false;
            doDispatcher(lookIntoDatabase.Rows[0]);
        }

        /// <summary>
        /// Leaving these fields re-runs doDispatcher, so the full name, address, age and formatted
        /// values refresh from what was typed.
        /// </summary>
        private void txtDispatcherFirstName_Leave(object sender, EventArgs e)
        {
            doDispatcher();
        }

        private void txtDispatcherState_Leave(object sender, EventArgs e)
        {
            doDispatcher();
        }

        private void mtxtDispatcherStart_Leave(object sender, EventArgs e)
        {
            doDispatcher();
        }

        private void mtxtDispatcherLast_Leave(object sender, EventArgs e)
        {
            doDispatcher();
        }

        /// <summary>
        /// Emails a dispatcher the web app link and login. The link is the newest
        /// "WebApp-Dispatcher" list item (highest ListItemsID), and if there is none the method
        /// does nothing.
        /// </summary>
        private void btnSendAppSettings_Click(object sender, EventArgs e)
        {
            string webAppLink = "";
            string thisDispatcherNumber = txtDispatcherNumber.Text.Trim();
            DataTable getDispatcherAppLink = getData.get_dt("SELECT ListItem FROM tblListItems WHERE Category = 'WebApp-Dispatcher' ORDER BY ListItemsID DESC");
            if (getDispatcherAppLink.Rows.Count > 0)
            {
                webAppLink = getDispatcherAppLink.Rows[0]["ListItem"].ToString();
                string emailTo = txtDispatcherEmail1.Text;
                //get dispatcher username and password
                string username = ""; string pw = "";
                // Credentials come from the Dispatch-level row for this MC and staff number. A
                // missing row or a blank first email stops the send with a message.
                DataTable getAppInfo = getData.get_dt("SELECT UserName,Password FROM tblPwaosrsd WHERE MC = '" + sqlText(frmELNEBEX._MC) + "' AND staffNum = '" + sqlText(thisDispatcherNumber) + "' AND UserLevel = 'Dispatch'");
                if (getAppInfo.Rows.Count > 0 && !string.IsNullOrWhiteSpace(emailTo))
                {
                    username = getAppInfo.Rows[0]["UserName"].ToString(); pw = getAppInfo.Rows[0]["Password"].ToString();
                }
                else
                {
                    showAlert.msg_Info("Dispatcher is not properly setup. Please complete all settings, including the user name and password for this dispatcher", "DISPATCHER SETUP IS INCOMPLETE");
                    return;
                }
                // The body is HTML, using <br> for line breaks and <b> for the link and
                // credentials. It opens with "Good" followed by time.salutation().
                string Message = "Good " + time.salutation() + "<br><br>Please use the following web link for entering loads:<br><br><b>" + webAppLink + "</b><br>" +
                    "User Name: <b>" + username + "</b><br>Password: <b>" + pw + "</b><br>MC Number: <b>" + frmELNEBEX._MC + "</b><br>" +
                    "Choose a domain: <b>Dispatchers</b><br><br>" +
                    "Thank you<br><br>" + frmELNEBEX.c.compThisName;
                string subj = "Dispatcher Web App - " + frmELNEBEX.c.compThisName + " - MC# " + frmELNEBEX._MC;
                //send
                var aWorker = new BackgroundWorker();
                aWorker.DoWork += (s, ee) =>
                {
                    new emailThru_Outlook(frmELNEBEX.c.compEmail, new List<string> { emailTo }, new List<string>(), new List<string>(), subj, Message, true, new List<string>(), null, "Display");
                };
                aWorker.RunWorkerCompleted += (s, ee) =>
                {
                    ;
                };
                aWorker.RunWorkerAsync();
                while (aWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        //others
        private void btnDispatcherSaveData_Click(object sender, EventArgs e)
        {
            // Saves whatever dispatchPerson currently holds; the button's Enter handler runs
            // doDispatcher first so the object matches the form. Nothing is saved for an empty or
            // "UNASSIGNED" number. When isMissing has text, it lists the gaps and stops the save.
            if (dispatchPerson.DispatcherNumber == "UNASSIGNED" || string.IsNullOrWhiteSpace(dispatchPerson.DispatcherNumber))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(dispatchPerson.isMissing))
            {
                showAlert.msg_Info("Missing info;\n\n" + dispatchPerson.isMissing, "REQUIRED INFORMATION IS MISSING");
                return;
            }
            // The button's look is kept in locals so both the failure and success paths can
            // restore it.
            System.Drawing.Color bkColor = btnDispatcherSaveData.BackColor;
            string btnText = btnDispatcherSaveData.Text;
            btnDispatcherSaveData.BackColor = System.Drawing.Color.Yellow;
            btnDispatcherSaveData.Enabled = false;
            btnDispatcherSaveData.Text = "Saving...";
            var aWorker = new BackgroundWorker();
            aWorker.DoWork += (s, ee) =>
            {
                {
                    Dispatcher dForInsert = this.dispatchPerson;
                    // Column names and the values array are paired by position, so any change to
                    // one list must be mirrored in the other.
                    string Query = "StaffID,sFirstName,sLastName,sAddress,sCity,sState,sZip,sPhone,sStaffNumber,sEmailAddress,sStartDate,sEndDate,unik_Field_Added,DateOfBirth,SSN,EIN,MC_Number,sAddressSingleLine,sStaffPayPercent,sStaffWorkEmail,sStaffPayPlan,sStaffSalary,sStaffHourlyRate";
                    // Dates go out as yyyy-MM-dd. An end date before 2000-01-01, such as the
                    // 0001-01-01 of a blank or rejected date, is sent as null. StaffID is null for
                    // a new dispatcher and is also the key column given to insertUpdateSQL.
                    object[] theValues = new object[] { dForInsert.ID_DatabaseAssigned,dForInsert.FirstName,dForInsert.LastName,dForInsert.Address,dForInsert.City,dForInsert.State,dForInsert.Zip,dForInsert.CellPhoneFormatted,dForInsert.DispatcherNumber,dForInsert.Email,
                dForInsert.StartDate.ToString("yyyy-MM-dd"),dForInsert.EndDate < new DateTime(2000,1,1)? (string)null :dForInsert.EndDate.ToString("yyyy-MM-dd"), dForInsert.DispatcherKey, dForInsert.DOB.ToString("yyyy-MM-dd"), dForInsert.SSN, dForInsert.EIN_Number,
                dForInsert.MC_Number,dForInsert.FullAddress, dForInsert.sStaffPayPercent,dForInsert.Email2,dForInsert.sStaffPayPlan,dForInsert.sStaffSalary,dForInsert.sStaffHourlyRate};
                    updateData.insertUpdateSQL(Query, "tblStaff", "StaffID", theValues.ToList());
                }
            };
            // Runs on the UI thread after DoWork. On error only the button is restored, so the
            // form keeps the unsaved data. On success the grid is reloaded before the form is
            // cleared, so a later lookup sees the saved row.
            aWorker.RunWorkerCompleted += (s, ee) =>
            {
                if (ee.Error != null)
                {
                    btnDispatcherSaveData.BackColor = bkColor;
                    btnDispatcherSaveData.Enabled = true;
                    btnDispatcherSaveData.Text = btnText;
                    showAlert.msg_Info("Dispatcher data was not saved.\n\n" + ee.Error.Message, "SAVE FAILED");
                    return;
                }
                updateDispatcherData();
                // Emptying the number and calling the Leave handler directly clears every field
                // through Dispatcher_Cancel, then returns at the blank-number check.
                txtDispatcherNumber.Text = "";
                txtDispatcherNumber_Leave(txtDispatcherNumber, null);
                btnDispatcherSaveData.BackColor = bkColor;
                btnDispatcherSaveData.Enabled = true;
                btnDispatcherSaveData.Text = btnText;
                // Unchecking the box last also hides the new-dispatcher notice through
                // CheckedChanged.
                cbxDispatcherNewDispatcher.Checked = false;
            };
            aWorker.RunWorkerAsync();
            // The click handler stays here, pumping messages, until the worker finishes.
            while (aWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Entering the save button, by click or tab, rebuilds dispatchPerson from the controls
        /// before the Click handler reads it.
        /// </summary>
        private void btnDispatcherSaveData_Enter(object sender, EventArgs e)
        {
            doDispatcher();
        }

        /// <summary>
        /// Checking the box starts a blank new dispatcher. The ID and number are cleared, and the
        /// Leave handler wipes the form, returning at the blank number. The start date is set to
        /// today after that wipe, since Dispatcher_Cancel would otherwise clear it.
        /// </summary>
        private void cbxDispatcherNewDispatcher_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDispatcherNewDispatcher.Checked)
            {
                lblDispatcherDB_ID.Text = "";
                txtDispatcherNumber.Text = "";
                lblDispatcherNewNotice.Visible = true; lblDispatcherNewNotice.BackColor = System.Drawing.Color.Yellow;
                txtDispatcherNumber_Leave(txtDispatcherNumber, null);
                mtxtDispatcherStart.Text = DateTime.Now.ToString("MM/dd/yyyy");
            }
            else
            {
                lblDispatcherNewNotice.Visible = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as updateDispatcherData for owners: the hidden grid gets the
        /// tblOwners rows for the current MC, and the list uses the Owners query with number and
        /// first name columns.
        /// </summary>
        private void updateOwnerData()
        {
            dgvOwnersHolder.DataSource = getData.get_dt("SELECT * FROM tblOwners WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "'");
            dgvOwnersHolder.Visible = false;
            DataTable dt = getData.get_dt(getData.getTablesFromDB("Owners", null, "Yes"));
            getData.getTablesFromDB("Owners", dt, "");
            ListDisplayer(dt, new List<string>() { "sStaffNumber", "sFirstName" }, new List<string>() { "Owner Number", "First Name" }, new List<int>() { 45, 100 });
        }
    }
}
