/*
 * Runs the login screen. The constructor styles the form, reads an expiry date for the running
 * version and the database clock, builds quarter labels up to today, and hides the login controls
 * once that expiry has passed. The login button checks credentials against support entries in
 * tblListItems, or through daa.loginCheck followed by an account-status check. On success it runs
 * thirteen parallel setup tasks and stores user and carrier details in shared static fields on
 * frmELNEBEX. A timer keeps the version label, carrier picker and blinking update button current,
 * and a text handler keeps only the leading digits of the MC box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.validate;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;

namespace SyneRex.UI
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
            BackColor = frmELNEBEX.lightNavy2;
            panel1.BackColor = btnLogin.ForeColor = btnLoginCancel.ForeColor = frmELNEBEX.lightNavy2;
            label1.ForeColor = btnLogin.ForeColor = btnLoginCancel.ForeColor = frmELNEBEX.lightLightGrayText;
            this.salutation_();
            lblSettingUpPleaseWait.Visible = false;
            btnClickForUpdateELNEBEX.Visible = false;
            btnClickForUpdateELNEBEX.Location = new Point(61, 185);
            btnClickForUpdateELNEBEX.BackColor = frmELNEBEX.lightNavy2;
            btnClickForUpdateELNEBEX.ForeColor = frmELNEBEX.lightLightGrayText;
            protectFiles.mcGet("");
            txtLoginMCNumber.Text = frmELNEBEX._MC;

            // Looks up the expiry date stored for the running version. If no row matches, a fixed
            // built-in date is used, and a ListItem that cannot be parsed as a date throws out of
            // the constructor.
            var dtVersion = getData.get_dt($"SELECT ListItem FROM tblListItems WHERE Category = 'ELNEBEX_New' AND Description = '{sqlText(frmELNEBEX.version_)}' LIMIT 1");
            if (dtVersion.Rows.Count > 0)
                exp_date_now = DateTime.Parse(dtVersion.Rows[0]["ListItem"].ToString());
            else
                exp_date_now = new DateTime(2021, 6, 15, 17, 30, 30);

            // Time and quarter come from the database server, not the local clock, so a wrong PC
            // clock cannot move the expiry check or the quarter labels.
            DataTable db_TimeNow = getData.get_dt(@"SELECT CURRENT_TIMESTAMP(), QUARTER(CURDATE()) FROM tblThisCo LIMIT 1");

            if (db_TimeNow.Rows.Count > 0)
            {
                frmELNEBEX.current_quarters = new List<string>();
                db_TimeToday = DateTime.Parse(db_TimeNow.Rows[0][0].ToString());
                frmELNEBEX.current_quarter = $@"Q{db_TimeNow.Rows[0][1].ToString()} {db_TimeToday.Year}";

                // Walks forward in three-month steps from the first month of a fixed start year,
                // and counter numbers the quarters. For example, i = 15 lands in April of the
                // second year, with counter 5 giving the label "Q2" and that year. A quarter is
                // added only if its first month is not after today, so the current quarter is
                // included. The cap of 1000 months bounds the loop if the date is far off.
                var startOfAllTime = new DateTime(2019, 1, 01);
                var counter = -1;
                for (var i = 0; i < 1000; i = i + 3)
                {
                    var theMon = startOfAllTime.AddMonths(i);
                    counter++;
                    var q = $"Q{((counter % 4) + 1)} {theMon.Year}";
                    if (theMon > db_TimeToday)
                        break;
                    frmELNEBEX.current_quarters.Add(q);
                }
            }

            // If the clock query returned no rows, db_TimeToday was never set in this constructor,
            // so the missing-row test is what blocks login in that case.
            if (db_TimeToday > exp_date_now || db_TimeNow.Rows.Count < 1)
            {
                btnLogin.Visible = btnLoginCancel.Visible = txtLoginPassword.Visible = label88.Visible = false;

                lblSettingUpPleaseWait.Text = "This version of ELNEBEX has expired!";
                lblSettingUpPleaseWait.Visible = true;
                lblLoginFailed.Text = "Logging in will not succeed!";
                btnClickForUpdateELNEBEX.Visible = true;
            }
            btnLogin.BackColor = btnLoginCancel.BackColor = frmELNEBEX.lightNavy2;
            timerLogin.Start();
        }

        /// <summary>
        /// Escapes text for interpolation into MySQL statements, and null becomes an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted DataTable.Select filter
        /// literal, which uses that escaping rather than MySQL's.
        /// </summary>
        private static string filterText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void salutation_()
        {
            // Before noon says morning, before 18:00 afternoon, and otherwise evening, all from
            // the local clock.
            lblLoginFailed.Text = $@"Good {((DateTime.Now.Hour < 12) ? "morning" : (DateTime.Now.Hour < 18) ? "afternoon" : "evening")}...";
            lblLoginFailed.Font = new Font("Segoe UI Black", 14, FontStyle.Italic);
            lblLoginFailed.ForeColor = frmELNEBEX.lightNavy2;
        }

        /// <summary>
        /// Appends a time-stamped line to the shared loginInterval log. The finally block in
        /// btnLogin_Click clears that log after every attempt.
        /// </summary>
        public static void loginIntervalBuilder(string headerProcess)
        {
            loginInterval += $"{DateTime.Now} : {headerProcess}\n";
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            bool successs = false;
            try
            {
                lg.mc_number = txtLoginMCNumber.Text.Trim();
                lg.username = txtLoginUserName.Text.Trim();
                lg.password = txtLoginPassword.Text.Trim();

                // Checks the raw text, so a box holding only spaces passes here even though the
                // trimmed value stored in lg is empty. The finally block still runs on this
                // return.
                if (txtLoginMCNumber.Text == "" || txtLoginUserName.Text == "" || txtLoginPassword.Text == "") //if the textboxs are empty
                    return;

                // While the carrier picker is shown, logging in to the carrier that is already
                // active is ignored, so only a switch to another MC proceeds.
                if (cmbNewCarrier.Visible && lg.mc_number == frmELNEBEX._MC)
                    return;

                // Support logins are rows whose ListItem equals the password. The in-memory
                // filters then require the password and the username, held in Description, to
                // appear in the result.
                var AdminTable = getData.get_dt($"SELECT * FROM tblListItems WHERE Category = '_support_' AND ListItem = '{sqlText(lg.password)}'");

                bool isAdmin = false;
                // Admin logins skip both daa.loginCheck and the account-status check that follows.
                if (AdminTable.Select($@"ListItem = '{filterText(lg.password)}'").Count() > 0 && AdminTable.Select($@"Description = '{filterText(lg.username)}'").Count() > 0)
                {
                    lg.userLevel = "Admin";
                    isLoggedIn = successs = true;
                    isAdmin = true;
                }
                else
                    isLoggedIn = successs = daa.loginCheck(lg);

                DateTime currDate;
                // If this query returns no rows, Rows[0] throws and the catch block ends the
                // attempt as a failure without a message. A failed parse leaves currDate at its
                // default value.
                DateTime.TryParse(getData.get_dt($"SELECT CURRENT_TIMESTAMP() FROM tblThisCo LIMIT 1").Rows[0][0].ToString(), out currDate);
                frmELNEBEX._now_CST_fromDB = currDate.ToString("yyyy-MM-dd");

                if (successs && !isAdmin)
                {
                    frmELNEBEX._MC = lg.mc_number;
                    frmELNEBEX.isAccountUpToDateAnswer = "";
                    user_Level = lg.userLevel;
                    // A non-admin login that passed the credential check still fails if the
                    // account is not up to date, and lg is then replaced with an empty instance.
                    successs = company.isAccountUpToDate(true);
                    isLoggedIn = successs;
                    if (!successs)
                        lg = new DataAccess.loginValidater.loginLL();
                }

                if (successs)
                {
                    lg.userLevel.ToLower();

                    if (cmbNewCarrier.Visible)
                    {
                        frmELNEBEX.changingCarrier = "Yes";
                    }

                    btnLogin.Enabled = false;
                    mc_Number = lg.mc_number;
                    user_Level = lg.userLevel;
                    user_Name = lg.username;
                    lblSettingUpPleaseWait.Visible = false;
                    btnLogin.Enabled = true;
                    lblSettingUpPleaseWait.Visible = true;

                    // Each index runs exactly one setup step on its own long-running thread, and
                    // the steps may finish in any order. Raising the count without adding a case
                    // only creates tasks that do nothing.
                    var numberOfTasksToRun = 13;
                    var tasks33 = Enumerable.Range(0, numberOfTasksToRun).Select(sel =>
                    Task.Factory.StartNew(() =>
                    {
                        switch (sel)
                        {
                            case 0:
                                company.setupFolders();
                                break;
                            case 1:
                                company.setupFiles();
                                break;
                            case 2:
                                protectFiles.mcSave(mc_Number);
                                break;
                            case 3:
                                frmELNEBEX.c = new company();
                                break;
                            case 4:
                                frmELNEBEX.f = new factoringCompany();
                                break;
                            case 5:
                                getData.getTablesFromDB("Loads");
                                break;
                            case 6:
                                getData.getTablesFromDB("Load_Documents");
                                break;
                            case 7:
                                getData.getTablesFromDB("Factor");
                                break;
                            case 8:
                                getData.getTablesFromDB("Dispatchers");
                                break;
                            case 9:
                                getData.getTablesFromDB("Brokers");
                                break;
                            case 10:
                                getData.getTablesFromDB("Drivers");
                                break;
                            case 11:
                                getData.getTablesFromDB("Trucks");
                                break;
                            case 12:
                                getData.getTablesFromDB("Trailers");
                                break;
                            default:
                                break;
                        }
                    }, TaskCreationOptions.LongRunning)).ToList();

                    // Everything below reads results of these tasks, such as frmELNEBEX.c from
                    // case 3, so it must stay after this await.
                    await Task.WhenAll(tasks33);

                    frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + mc_Number;
                    frmELNEBEX._MC = mc_Number;
                    frmELNEBEX.thisCompName = frmELNEBEX.c.compThisName;
                    frmELNEBEX.thisCompNameEmail = frmELNEBEX.c.compEmail;

                    //get api key here
                    var dtAPI = getData.get_dt($"SELECT * FROM tblAPI WHERE MC_Number = '{sqlText(frmELNEBEX._MC)}'");
                    // A carrier without a tblAPI row gets an empty API key instead of an error.
                    frmELNEBEX.API_Key = dtAPI.Rows.Count > 0 ? dtAPI.Rows[0]["API"].ToString() : "";

                    //download loads and docs to memory
                    mLoads = getData.getTableData("Loads");
                    mDocs = getData.getTableData("Load_Documents");
                }
                else
                {
                    lblLoginFailed.Text = @"Login failed, try again!";
                    lblLoginFailed.Font = new Font("Calibri", 12, FontStyle.Bold | FontStyle.Italic);
                    lblLoginFailed.ForeColor = Color.DarkRed;
                    if (!string.IsNullOrWhiteSpace(is_authorized))
                    {
                        lblSettingUpPleaseWait.Text = is_authorized;
                        lblSettingUpPleaseWait.Visible = true;
                    }

                    // Keeps the failure message on screen for five seconds, then restores the
                    // greeting, clears the credentials and re-enables the button.
                    var backgroundWorker1 = new BackgroundWorker();
                    backgroundWorker1.DoWork += (s, ee) => Thread.Sleep(5000);
                    backgroundWorker1.RunWorkerCompleted += (s, ee) =>
                    {
                        this.salutation_();
                        txtLoginUserName.Text =
                        txtLoginPassword.Text = "";
                        lblSettingUpPleaseWait.Visible = false;
                        btnLogin.Enabled = true;
                        lblSettingUpPleaseWait.Text = @"Starting up, please wait....";
                    };
                    backgroundWorker1.RunWorkerAsync();
                    // Pumps the message queue so the form keeps repainting while the handler waits
                    // for the worker to finish.
                    while (backgroundWorker1.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
                isLoggedIn = successs = false;
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch path. It clears
                // the typed credentials and the carrier list, and on success it sends the form
                // back and signals Form2 to show the main menu.
                loginInterval = "";
                loginInterval = "";
                txtLoginUserName.Text = txtLoginPassword.Text = "";
                availableMC_here = new DataTable();
                frmELNEBEX.currentlyChangingCarrier = false;

                if (successs)
                {
                    SendToBack();
                    Form2.showMainMenu = true;
                }
                else
                {
                    BringToFront();
                }
            }
        }

        private void btnLoginCancel_Click(object sender, EventArgs e)
        {
            // With every box empty, Cancel hides the login form. Otherwise it only clears the
            // boxes.
            if (txtLoginMCNumber.Text == "" && txtLoginUserName.Text == "" && txtLoginPassword.Text == "")
            {
                this.SendToBack();
                lblSettingUpPleaseWait.Text = "";
            }
            else
            {
                txtLoginMCNumber.Text = txtLoginUserName.Text = txtLoginPassword.Text = "";
                lblSettingUpPleaseWait.Text = "";
            }
        }

        private void btnViewInitialSetupVideo_Click(object sender, EventArgs e)
        {
            newSetupAndUpdateELNEBEX.get_software_setup_video("instal");
        }

        private void btnClickForUpdateELNEBEX_Click(object sender, EventArgs e)
        {
            newSetupAndUpdateELNEBEX.get_software_setup_video("update");

            showAlert.msg_Info(
                $"{"Please check with your supervisor or call customer support for assistance\n\nYou may also copy and paste the following link to download ELNEBEX.\nhttps://downloads.example/Setup/MgtSetup.exe.msi\n\nAfter downloading, do the following steps:\n\n1) Uninstall the current ELNEBEX using 'Add or Remove Programs'\n2) Select 'TalneVik' on the Programs to remove and then remove it.\n3) Install the downloaded 'MgtSetup.exe' by double-clicking it and following the pop-up instructions.\n4) Make sure to allow and/or grant permissions for the program until it is fully installed\n5) Find the TalneVik (ELNEBEX) shortcut on your desktop, double-click and open the updated ELNEBEX\n\nA pdf document with the guidance on this process, should open up shortly!"}",
                "CUSTOMER SUPPORT");
            // The guide is downloaded only when no local copy exists, and it is opened only if it
            // is present after that attempt.
            string uninstallDoc = @"C:\TalneVik\Carriers\Carriers\Uninstalling ELNEBEX.pdf";
            if (!File.Exists(uninstallDoc))
                new ftp_Download_Doc("Uninstalling ELNEBEX.pdf", "1029", frmELNEBEX._MC, @"C:\TalneVik\Carriers\Carriers", "No", uninstallDoc);
            if (File.Exists(uninstallDoc))
                Helper.openWithShell(uninstallDoc);
            // Sets the shared close flag after the instructions are shown.
            frmELNEBEX.frmClose = true;
        }

        private void cmbNewCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLoginUserName.Text = "";
            txtLoginPassword.Text = "";

            // The selection is copied into the MC box only when there is more than one carrier to
            // choose from. This also skips the event raised while the DataSource is being bound.
            if (cmbNewCarrier.DataSource != null && ((DataTable)cmbNewCarrier.DataSource).Rows.Count > 1 && cmbNewCarrier.SelectedValue != null)
            {
                try
                {
                    txtLoginMCNumber.Text = cmbNewCarrier.SelectedValue.ToString();
                    txtLoginUserName.Text = "";
                    txtLoginPassword.Text = "";
                }
                catch
                {
                }
            }
        }

        private void timerLogin_Tick(object sender, EventArgs e)
        {
            labelStartUpVersion.Text = "Version " + DataAccess.elnebex_update.version_new;
            labelStartUpVersion.ForeColor = frmELNEBEX.lightLightGrayText;
            // The picker appears only when more than one carrier is available. It is rebound only
            // when the active MC differs from the one cached in mc_number or the row count has
            // changed, so each tick does not reset the user's choice.
            if (availableMC_here.Rows.Count > 1)
            {
                cmbNewCarrier.Visible = true;
                if (mc_number != frmELNEBEX._MC || ((DataTable)cmbNewCarrier.DataSource).Rows.Count != availableMC_here.Rows.Count)
                {
                    mc_number = frmELNEBEX._MC;
                    cmbNewCarrier.Visible = true;
                    cmbNewCarrier.DataSource = availableMC_here;
                    cmbNewCarrier.DisplayMember = "CoNameDisplay";
                    cmbNewCarrier.ValueMember = "MC_Number";
                    cmbNewCarrier.SelectedValue = frmELNEBEX._MC;
                }
            }
            else
            {
                cmbNewCarrier.Visible = false;
            }

            if (btnClickForUpdateELNEBEX.Visible)
            {
                var dateVar = DateTime.Now.Second;
                // The condition is true whenever the current second differs from the one stored at
                // the last swap, so the colours swap at most once per second change and the button
                // blinks.
                if ((dateVar - currTimeLast) > 0 || (currTimeLast - dateVar) > 0)
                {
                    if (btnClickForUpdateELNEBEX.BackColor == frmELNEBEX.lightLightGrayText)
                    {
                        btnClickForUpdateELNEBEX.BackColor = frmELNEBEX.lightNavy2;
                        btnClickForUpdateELNEBEX.ForeColor = frmELNEBEX.lightLightGrayText;
                    }
                    else
                    {
                        btnClickForUpdateELNEBEX.BackColor = frmELNEBEX.lightLightGrayText;
                        btnClickForUpdateELNEBEX.ForeColor = frmELNEBEX.lightNavy2;
                    }
                    currTimeLast = dateVar;
                }
            }
        }

        private void txtLoginMCNumber_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLoginMCNumber.Text))
            {
                // Keeps only the leading digits. For example, "12a3" becomes "12" and "a12"
                // becomes empty. Setting Text raises this handler again, and the already-filtered
                // value then matches itself and stays unchanged.
                string pattern = @"^[0-9]{1,}";
                Match match = Regex.Match(txtLoginMCNumber.Text.Trim(), pattern);
                txtLoginMCNumber.Text = match.Success ? match.ToString() : "";
                // Puts the caret back at the end, because replacing Text moves it to the start.
                txtLoginMCNumber.SelectionStart = txtLoginMCNumber.Text.Length;
            }
        }
    }
}
