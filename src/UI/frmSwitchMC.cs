/*
 * Lets the user switch the running program to another carrier (MC number) and log in to it. On
 * load, the carrier list is filled with the carriers registered for this computer, Windows user
 * and runtime version, and picking one copies its MC number into the login box. A successful login
 * writes the new identity into static fields on frmLogin and frmELNEBEX. A BackgroundWorker then
 * rebuilds folders, files, dates, cached tables, company data and the API key for that carrier. A
 * failed login shows a notice for three seconds and then clears the credentials.
 */
using System;
using SyneRex.BusinessLogic.companyCarrier;
using System.Drawing;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using System.ComponentModel;
using SyneRex.DataAccess;
using System.Data;


namespace SyneRex.UI
{
    public partial class frmSwitchMC : Form
    {
        /// <summary>
        /// These fields are static, so their values are shared by every instance of this form.
        /// </summary>
        public static String
           lastMc = @"C:\ManageTrucksRight\Carriers\LastMC.txt"
            , mc_Number = "", user_Level = "", user_Name = "";
        /// <summary>
        /// Carries the entered credentials into loginCheck and comes back holding the userLevel
        /// that the success path reads.
        /// </summary>
        loginValidater.loginLL lg = new loginValidater.loginLL();
        loginValidater daa = new loginValidater();
        /// <summary>
        /// Static, and replaced with a new table each time the form loads.
        /// </summary>
        public static DataTable availableMC = new DataTable();
        DateTime
          exp_date_now, db_TimeToday;
        public static DataTable mLoads;
        public static DataTable mDocs;

        public frmSwitchMC()
        {
            InitializeComponent();
            BackColor = frmELNEBEX.lightNavy2;
            btnLogin.ForeColor = btnLoginCancel.ForeColor = frmELNEBEX.lightNavy2;
            label1.ForeColor = btnLogin.ForeColor = btnLoginCancel.ForeColor = frmELNEBEX.lightLightGrayText;
            salutation_();
            lblSettingUpPleaseWait.Visible = false;
        }

        private void salutation_()
        {
            // The greeting is picked from the local hour: 0–11 gives morning, 12–17 afternoon and
            // 18–23 evening, so 17:59 still greets with afternoon.
            lblLoginFailed.Text = "Good " +
            (DateTime.Now.Hour < 12 ? "morning" : DateTime.Now.Hour < 18 ? "afternoon" : "evening") + "...";
            lblLoginFailed.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Italic);
            lblLoginFailed.ForeColor = frmELNEBEX.lightNavy2;
        }
        private void populate_Available_MCs()
        {
            // Each value is escaped before it is joined into the SQL text below.
            var mn = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Environment.MachineName);
            var d = Environment.UserDomainName;
            var u = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Environment.UserName);
            var v = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Environment.Version.ToString());
            // Lists only companies whose MC number has a tblComputers row matching this machine,
            // user and runtime version, sorted by name and shown as "MC - Name".
            availableMC = getData.get_dt("SELECT CONCAT_WS(' - '" +
            ",MC_Number,CoName) AS CoNameDisplay,MC_Number " +
            "FROM tblThisCo WHERE MC_Number IN" +
            "(SELECT MC_Number " +
            "FROM tblComputers WHERE " +
            "ComputerName = '" + mn + "' " +
            "AND ComputerUserName = '" + u + "' " +
            "AND ComputerVersion = '" + v + "') " +
            "ORDER BY CoName ASC");

            // Display and value members are set before DataSource, so the binding picks up these
            // columns; binding can select the first row and raise SelectedIndexChanged.
            cmbNewCarrier.DisplayMember = "CoNameDisplay";
            cmbNewCarrier.ValueMember = "MC_Number";
            cmbNewCarrier.DataSource = availableMC;
        }

        private void cmbNewCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the MC_Number column because of the ValueMember set in
            // populate_Available_MCs.
            string mcNumber = cmbNewCarrier.SelectedValue.ToString();
            txtLoginMCNumber.Text = mcNumber;
        }

        private void frmSwitchMC_Load(object sender, EventArgs e)
        {
            populate_Available_MCs();

            // The picker is shown only when there are two or more carriers; with one or none, the
            // user types the carrier details by hand.
            if (availableMC.Rows.Count > 1)
            {
                cmbNewCarrier.Visible = true;
                label1.Text = "Select Carrier Below";
                label1.Visible = true;
            }
            else
            {
                cmbNewCarrier.Visible = false;
                label1.Text = "Enter New Carrier Info Below";
                label1.Visible = true;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {

            try
            {
                lg.mc_number = txtLoginMCNumber.Text.Trim();
                lg.username = txtLoginUserName.Text.Trim();
                lg.password = txtLoginPassword.Text.Trim();

                // If any field is empty, the handler returns with no message, and the finally
                // block still runs.
                if (txtLoginMCNumber.Text == "" ||
                    txtLoginUserName.Text == "" || txtLoginPassword.Text == "")
                {
                    return;
                }
                else if (frmLogin.isLoggedIn = daa.loginCheck(lg))
                {
                    var _ul = lg.userLevel.ToLower().ToString();
                    // Stops a second click from starting another setup while one is running; the
                    // completion handler turns it back on.
                    btnLogin.Enabled = false;

                    // Publishes the new carrier identity in the static fields that the worker
                    // below and other forms read.
                    frmLogin.mc_Number = lg.mc_number;
                    frmLogin.user_Level = lg.userLevel;
                    frmLogin.user_Name = lg.username;

                    frmELNEBEX._MC = lg.mc_number;

                    lblSettingUpPleaseWait.Visible = false;
                    lblSettingUpPleaseWait.Visible = true;

                    // Order matters in the worker: doc_Destination must include the new MC before
                    // setupFolders and setupFiles run.
                    BackgroundWorker bw1 = new BackgroundWorker();
                    bw1.DoWork += (s, ee) =>
                    {
                        //SAVE LOCKED FILES BY COMPANY & APP INDEPENDENTLY

                        frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;

                        company.setupFolders();
                        company.setupFiles();

                        //Save files for availability of carrier
                        BusinessLogic.validate.protectFiles.mcSave(mc_Number);

                        //SET APP DATE

                        DateTime dbTimeToday;
                        // If the timestamp cannot be parsed, dbTimeToday stays DateTime.MinValue
                        // and the app date becomes "0001-01-01"; an empty tblThisCo makes Rows[0]
                        // throw, and the exception ends up in RunWorkerCompleted's Error.
                        var db_TimeToday_CST_fromDB =
                            getData.get_dt("SELECT CURRENT_TIMESTAMP() " +
                            "FROM tblThisCo LIMIT 1");
                        DateTime.TryParse(db_TimeToday_CST_fromDB.Rows[0][0].ToString(), out dbTimeToday);
                        frmELNEBEX._now_CST_fromDB = dbTimeToday.ToString("yyyy-MM-dd");

                        string mLoad_pre;
                        getData.xmlTableQueryDictionary("1500")
                        .TryGetValue("Loads", out mLoad_pre);
                        frmELNEBEX.duplicatePossible = getData.duplicatePossible();
                        SyneRex.DataAccess.updateData.dealWithDateFields();

                        //Populate datagridview tables
                        getData.getTablesFromDB("Loads");
                        getData.getTablesFromDB("Load_Documents");

                        //Carrier Name for Email Subject
                        frmELNEBEX.c = new company(null);
                        // The company object has to exist before its name and email are copied out
                        // on the next lines.
                        frmELNEBEX.f = new factoringCompany();

                        frmELNEBEX.thisCompName = frmELNEBEX.c.compThisName;
                        frmELNEBEX.thisCompNameEmail = frmELNEBEX.c.compEmail;

                        getData.getTablesFromDB("Factor");
                        getData.getTablesFromDB("Dispatchers");
                        getData.getTablesFromDB("Brokers");
                        getData.getTablesFromDB("Drivers");
                        getData.getTablesFromDB("Trucks");
                        getData.getTablesFromDB("Trailers");


                        // The MC number is escaped before it goes into the query text.
                        DataTable API = getData.get_dt("SELECT * FROM tblAPI WHERE MC_Number = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(frmELNEBEX._MC) + "'");
                        // With no row, API_Key is cleared so the previous carrier's key is not used.
                        frmELNEBEX.API_Key = API.Rows.Count > 0 ? API.Rows[0]["API"].ToString() : "";
                        
                    };
                    // Runs on the UI thread, so it can safely touch the controls here.
                    bw1.RunWorkerCompleted += (s, ee) =>
                    {
                        lblSettingUpPleaseWait.Visible = false;
                        btnLogin.Enabled = true;
                        if (ee.Error != null)
                            BusinessLogic.messages.showAlert.msg_Info("The carrier could not be set up.\n\n" + ee.Error.Message, "SWITCH CARRIER FAILED");
                        // This runs on the UI thread after DoWork, so the Loads and Load_Documents
                        // tables fetched in the worker are ready here unless it failed before them.
                        frmLogin.mLoads = getData.getTableData("Loads");
                        frmLogin.mDocs = getData.getTableData("Load_Documents");
                    };
                    // The loop that follows keeps the message pump running until the worker
                    // finishes, so the click handler and its finally block do not finish before
                    // setup ends.
                    bw1.RunWorkerAsync();

                    while (bw1.IsBusy) System.Windows.Forms.Application.DoEvents();
                }
                else
                {

                    // Failure path: the red notice stays up while a worker sleeps, and then the
                    // greeting comes back.
                    lblLoginFailed.Text = "Login failed, try again!";
                    lblLoginFailed.Font = new System.Drawing.Font
                   ("Calibri", 12F, (System.Drawing.FontStyle.Bold
                   | System.Drawing.FontStyle.Italic));
                    lblLoginFailed.ForeColor = System.Drawing.Color.DarkRed;

                    BackgroundWorker bw1 = new BackgroundWorker();
                    bw1.DoWork += (s, ee) =>
                    {
                        // Sleeping on the worker thread keeps the form responsive during the
                        // three-second notice.
                        System.Threading.Thread.Sleep(3000);
                    };
                    bw1.RunWorkerCompleted += (s, ee) =>
                    {
                        // Clears the user name and password but keeps the MC number, so the user
                        // can retry the same carrier.
                        salutation_();
                        txtLoginUserName.Text = "";
                        txtLoginPassword.Text = "";
                        lblSettingUpPleaseWait.Visible = false;
                        btnLogin.Enabled = true;
                    };
                    bw1.RunWorkerAsync();

                    while (bw1.IsBusy) System.Windows.Forms.Application.DoEvents();
                }
            }
            catch
            {
                // Any exception thrown in this handler is swallowed; exceptions from the setup
                // worker arrive as ee.Error instead.
                return;
            }
            finally
            {
                // Runs on every exit path, including the early return for empty fields.
                frmLogin.loginInterval = "";
            }
        }

        private void btnLoginCancel_Click(object sender, EventArgs e)
        {
            // Clears all three credential boxes before the form closes.
            txtLoginMCNumber.Text = "";
            txtLoginUserName.Text = "";
            txtLoginPassword.Text = "";
            this.Close();

        }
    }
}
