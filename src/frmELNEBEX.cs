/*
 * Main window: it shows the login as an embedded child, keeps the static state that every other
 * window reads and writes, and reveals the menu once Form2.showMainMenu turns true. A 200 ms timer
 * drives everything after construction. On each tick it closes the window when frmClose is set and
 * ends a carrier change once the login has been sent back. After login it also creates Form2
 * exactly once and runs the periodic background jobs. Menu items open the other windows on demand,
 * and changing carrier reloads the login's carrier list from the database before bringing the
 * login forward again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.formats;
using SyneRex.UI;

namespace SyneRex
{
    /// <summary>
    /// The main window. It hosts the login window, holds the program-wide state the other windows
    /// read, builds the load window (Form2) once the login succeeds and gives the main menu.
    /// </summary>
    public class frmELNEBEX : Form
    {
        #region colors
        /// <summary>
        /// This is the shared palette. The fields are static and not readonly, so any window can
        /// change them and every later reader sees the change. inputBackColor, borderColor and
        /// loadDataPanelBackColor return the current field value on each call, so they follow such
        /// changes.
        /// </summary>
        public static Color lightNavy2 = Color.FromArgb(31, 45, 94);
        public static Color lightLightGrayText = Color.FromArgb(235, 235, 235);
        public static Color lightLightGray = Color.FromArgb(242, 242, 242);
        public static Color lightLightGray2 = Color.FromArgb(225, 225, 225);
        public static Color inputs_BackColor = Color.White;
        public static Color inputs_ForeColor = Color.Black;
        public static Color showFlasherColor1 = Color.DarkRed;
        public static Color showFlasherColor2 = Color.Yellow;
        public static Color likeMaterialBackColor = Color.FromArgb(57, 73, 171);
        public static Color signatureStampColor = Color.DarkBlue;
        public static Color inputBackColor() { return inputs_BackColor; }
        public static Color borderColor() { return lightNavy2; }
        public static Color loadDataPanelBackColor() { return lightLightGray; }
        #endregion

        #region session
        /// <summary>
        /// These static session fields last as long as the process, and nothing here resets them
        /// when the carrier changes.
        /// </summary>
        public static string _MC = "";
        public static company c;
        public static factoringCompany f;
        public static List<bankDetails.bankDetail> b;
        public static string version_ = "1.0.0";
        public static string MgtTrkVersion = "", user_function = "", carrierPackage = "", API_Key = "", API_Key_MC = "";
        public static string isAccountUpToDateAnswer = "", _now_CST_fromDB = "", thisCompName = "", thisCompNameEmail = "";
        public static string ip_address = "", local_ip_address = "", current_quarter = "", changingCarrier = "";
        public static double isAccountUpToDateAmount, thisPmt;
        public static bool currentlyChangingCarrier, frmClose;
        public static List<string> phones_twilio = new List<string>(), current_quarters = new List<string>();
        public static DataTable timeZones = new DataTable();
        #endregion

        #region paths and web addresses (settings "docsRoot" and "webAppBase" in App.config)
        /// <summary>
        /// If App.config has no docsRoot setting, this falls back to a SyneRex folder in the user's
        /// profile. The paths below are built from it once, during static initialisation, so
        /// changing docsRoot later does not move them.
        /// </summary>
        public static string docsRoot = ConfigurationManager.AppSettings["docsRoot"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SyneRex");
        /// <summary>
        /// The path ends with the directory separator so callers can append a file or folder name
        /// by plain concatenation. doc_Destination starts equal to it.
        /// </summary>
        public static string pre_doc_Destination = Path.Combine(docsRoot, "Carriers") + Path.DirectorySeparatorChar;
        public static string doc_Destination = pre_doc_Destination;
        public static string updateLoadsNow_File = Path.Combine(docsRoot, "updateLoadsNow.txt");
        // The safety window's missing-documents report, and the coded carrier it re-reads the
        // carrier from (protectFiles.mcGet: blank means the one the last login saved).
        public static string missingDocumentList = Path.Combine(Path.GetTempPath(), "missingDocumentList.txt"), decoypath_str = "";
        public static string viewDocPath = "", fromOutlookInboxBOLFolder = "", fromOutlookSentRateConFolder = "", theRateCon = "", manageTrucksClientLogo = "";
        static string webAppBase = ConfigurationManager.AppSettings["webAppBase"] ?? "http://127.0.0.1/";
        public static string webAppCreateCreds = webAppBase + "CreateCreds", webAppGetCreds = webAppBase + "GetCreds",
            webAppDriver = webAppBase + "Driver", webAppDriverAuto = webAppBase + "DriverAuto?key=";
        #endregion

        #region tables
        /// <summary>
        /// These tables start empty and are shared by reference, so a change made to one instance
        /// is seen by every window holding it.
        /// </summary>
        public static DataTable loadsLoc = new DataTable(), driversLoc = new DataTable(), trucksLoc = new DataTable();
        public static DataTable master_Loads = new DataTable(), master_Drivers = new DataTable(), master_Dispatchers = new DataTable(),
            master_Trucks = new DataTable(), master_Trailers = new DataTable(), master_TruckMaintenance = new DataTable();
        public static DataTable master_ZipCodeAndCities = new DataTable(), settlements_master_BankList = new DataTable(),
            settlements_master_FeeOptions = new DataTable(), settlements_master_PaymentMethods = new DataTable();
        public static DataTable dt_Notes_Notes = new DataTable(), previewTextEmail = new DataTable();
        public static string loadsReadyToInvoice = "";
        #endregion

        #region handles and layout
        public static IntPtr adjust_handle = IntPtr.Zero, driverTruckDeposit_new_handle = IntPtr.Zero, expense_new_handle = IntPtr.Zero,
            masterEdit_handle = IntPtr.Zero, displayHandle = IntPtr.Zero, displayHandleTextAndCall = IntPtr.Zero;
        public static List<AppWindowsOpen> appWindowsOpen = new List<AppWindowsOpen>();
        public static appColorMode.startPanel_Dimensions start_panel = new appColorMode.startPanel_Dimensions();
        public static int formHeight, formWidth;
        #endregion

        #region dialogs
        public static string msgHeader = "", msgInstruction = "", msgPlaceHolder = "", msgPlaceHolderNewHeader = "", msgPlaceHolderNewValue = "";
        public static bool msgMaskCharacters;
        public static BusinessLogic.emails.sendTextMessage.sendTextMessageParameters currentMessage;
        public static Dictionary<string, string> viewDocsStr = new Dictionary<string, string>();
        public static bool previewTexts;
        public static List<string> previewTextEmails = new List<string>();
        public static string errorReadingFile = "", processingInvoice = "", get_last_reconciled_statement = "";
        /// <summary>
        /// Blocks the calling thread for ms milliseconds; called on the UI thread, it freezes every
        /// window for that time.
        /// </summary>
        public static void notice_time(int ms) { Thread.Sleep(ms); }
        #endregion

        #region loads and settlements
        public static string load_number_for_edit = "", load_number_to_view = "", load_header = "", loadNumberKeeper = "",
            selectedBrokerBrokerID = "", selectedDriverNumber = "", updateLoadsNow = "", updateLoadsNowTime = "", WhichSettlement = "",
            settlementDept_Number = "", settlementID_Number = "", getFactorRate = "", getReserveRate = "", otherAmount1Title = "";
        public static List<string> load_numbers_to_view = new List<string>(), duplicatePossible = new List<string>();
        public static double otherAmount1, new_Lumper_Amount;
        public static List<BusinessLogic.read_documents.one_Load.iftaMiles> ifta_miles_for_this_load = new List<BusinessLogic.read_documents.one_Load.iftaMiles>();
        public static BusinessLogic.writeChecks.payment_Input pmtData;
        #endregion

        #region settings
        /// <summary>
        /// refreshRate is in minutes. shellTimer_Tick compares it with TotalMinutes since the last
        /// run, so the value 60 runs the automatic jobs at most once an hour.
        /// </summary>
        public static int refreshRate = 60, max_days_between_pick_and_delivery = 14;
        public static double daysBeforeToday = 180, daysAfterToday = 7, emptyMilesWarningThreshhold = 100, maxFileSize = 10;
        public static bool showFlashers = true, showLogAnalysisBeforeSettlement, SettleAfterFactoringReceipt, rateConAutoSender, running_a_test_or_training_on_factoring;
        public static string[] broker_name_allowed_additional_characters = { " ", "-", ".", ",", "&", "'" };
        public static string[] load_and_other_number_allowed_additional_characters = { "-", ".", "_" };
        public static string _states_US_CA = "AB|AL|AR|AZ|BC|CA|CO|CT|DE|FL|GA|IA|ID|IL|IN|KS|KY|LA|MA|MB|MD|ME|MI|MN|MO|MS|MT|NB|NC|ND|NE|NH|NJ|NL|NM|NS|NV|NY|OH|OK|ON|OR|PA|PE|QC|RI|SC|SD|SK|TN|TX|UT|VA|VT|WA|WI|WV|WY";
        public static string note_dept = "", note_elnebex_user_id = "", note_owner_id_number = "", user_to_view_all_notes = "";
        #endregion

        /// <summary>
        /// loginWindow is created once in the constructor and reused for every carrier change.
        /// form2 stays null until the first tick after Form2.showMainMenu becomes true.
        /// </summary>
        frmLogin loginWindow;
        Form2 form2;
        readonly Panel pnlStart = new Panel { Dock = DockStyle.Fill };
        readonly MenuStrip mainMenu = new MenuStrip { Visible = false };
        readonly System.Windows.Forms.Timer shellTimer = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// Starting at DateTime.MinValue makes the first check after login see a huge gap, so the
        /// automatic jobs run on that first tick.
        /// </summary>
        DateTime autoJobsRun = DateTime.MinValue;

        public frmELNEBEX()
        {
            Text = "SyneRex";
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            pnlStart.BackColor = lightLightGray;
            Controls.Add(pnlStart);
            Controls.Add(mainMenu);
            MainMenuStrip = mainMenu;
            buildMenu();

            // The login is a borderless child: it shows itself with BringToFront and hides behind
            // the start panel with SendToBack.
            loginWindow = new frmLogin { TopLevel = false, StartPosition = FormStartPosition.Manual };
            // A Form can only be added to Controls once TopLevel is false, which is why that is
            // set in the initializer above.
            Controls.Add(loginWindow);
            loginWindow.Show();
            loginWindow.BringToFront();

            Resize += (s, e) => layoutShell();
            loginWindow.SizeChanged += (s, e) => layoutShell();
            // Called once directly because Resize and SizeChanged do not fire for the sizes
            // already set, so the login is centred before the first paint.
            layoutShell();
            shellTimer.Tick += shellTimer_Tick;
            // The timer starts last, so its first tick sees the menu, start panel and login
            // already in place.
            shellTimer.Start();
        }

        /// <summary>The windows nothing else opens, one line each.</summary>
        private void buildMenu()
        {
            // Every click builds a new window instance, so choosing an item twice opens two
            // copies.
            var windows = new ToolStripMenuItem("Windows");
            mainMenu.Items.Add(windows);
            windows.DropDownItems.Add("Change Carrier (Login)", null, (s, e) => changeCarrier());
            windows.DropDownItems.Add("Switch Carrier", null, (s, e) => new frmSwitchMC().Show());
            windows.DropDownItems.Add("Setup", null, (s, e) => new frmSetup().Show());
            windows.DropDownItems.Add("Driver With Multiple Trucks", null, (s, e) => new frmDriverMultipleTrucks().Show());
            windows.DropDownItems.Add("Safety", null, (s, e) => new UI.frmSafety().Show());
            windows.DropDownItems.Add("Log Book Analysis", null, (s, e) => new UI.frmLogBook_Analysis().Show());
            windows.DropDownItems.Add("Settlements", null, (s, e) => new UI.frmSettlements().Show());
            windows.DropDownItems.Add("Factor And Broker Payments", null, (s, e) => new frmFactorAndBroker().Show());
            windows.DropDownItems.Add("Accounts", null, (s, e) => new frmAccounts().Show());
            windows.DropDownItems.Add("Text Messages", null, (s, e) => get_text_dialog());
            // The static department is set before construction, so it is already in place when the
            // new upload window is created.
            windows.DropDownItems.Add("Upload Fuel Card Transactions", null, (s, e) => { frmUploadSpreadsheet.department = "Fuel Transactions"; new frmUploadSpreadsheet().Show(); });
            windows.DropDownItems.Add("Enter Load Documents", null, (s, e) => enterLoadDocuments());
        }

        /// <summary>
        /// The PDFs the user chooses, each matched from its text to one of the carrier's loads and
        /// given a title, are filed to that load as that title (Add New Document's path).
        /// </summary>
        private static void enterLoadDocuments()
        {
            // Every row of the Loads table is offered. get_load_files receives both the list of
            // load numbers and the table itself, and only results marked okay_to_upload are filed,
            // each under department 1001, "Load".
            DataTable loads = DataAccess.getData.getTableData("Loads");
            foreach (var doc in BusinessLogic.read_documents.get_load_number_and_pod_title.get_load_files(loads.AsEnumerable().Select(r => r["LoadNumber"].ToString()).ToList(), loads).Where(d => d.okay_to_upload))
                BusinessLogic.formats.ManageDocuments.getNewDocument(new BusinessLogic.formats.ManageDocuments.documentDisplaySetup { id_number = doc.load_Number, deptNumber = "1001", deptName = "Load", docTitle = doc.doc_Title, file_path = doc.doc_source_Path });
        }

        /// <summary>
        /// Opens the text message window filled from currentMessage (From, To, subject, message);
        /// its Import button loads currentMessage again.
        /// </summary>
        public static void get_text_dialog()
        {
            // Without a currentMessage, an empty parameters object is used so the window opens
            // with blank fields instead of failing on null.
            var m = currentMessage ?? new BusinessLogic.emails.sendTextMessage.sendTextMessageParameters();
            frmTextMessages.textMsg = new BusinessLogic.emails.emailsSent { sentFrom = m.textFrom, sentTo = m.textTo, subject = m.textSubject, bodyMessage = m.textMessage };
            new frmTextMessages().Show();
        }

        private void layoutShell()
        {
            // These record the outer window size, including borders and title bar, not ClientSize.
            formHeight = Height;
            formWidth = Width;
            start_panel = appColorMode.StartPanel_Dimensions(pnlStart);
            // This centres the login in the client area. Math.Max clamps it to the top-left when
            // the window is smaller: client width 300 with a login 400 wide gives (300-400)/2 =
            // -50, which becomes 0.
            if (loginWindow != null)
                loginWindow.Location = new Point(Math.Max(0, (ClientSize.Width - loginWindow.Width) / 2), Math.Max(0, (ClientSize.Height - loginWindow.Height) / 2));
        }

        /// <summary>
        /// Offers the carriers registered for this machine in the login's list and shows the login.
        /// Form2 stays disabled until the login ends.
        /// </summary>
        private void changeCarrier()
        {
            // The machine name, user name and runtime version go in as parameters, not as SQL
            // text. A carrier matches only if one tblComputers row agrees on all three. Results
            // show as "MC - name", sorted by company name, and Environment.Version is the runtime
            // version, so the same user gets a different list after that changes.
            frmLogin.availableMC_here = DataAccess.getData.get_dt("SELECT CONCAT_WS(' - ',MC_Number,CoName) AS CoNameDisplay,MC_Number FROM tblThisCo WHERE MC_Number IN " +
                "(SELECT MC_Number FROM tblComputers WHERE ComputerName = @mn AND ComputerUserName = @u AND ComputerVersion = @v) ORDER BY CoName ASC",
                new MySqlParameter("@mn", Environment.MachineName), new MySqlParameter("@u", Environment.UserName), new MySqlParameter("@v", Environment.Version.ToString()));
            // The flag is raised before the login comes forward. The timer lowers it once the
            // login's child index is above 0 again.
            currentlyChangingCarrier = true;
            loginWindow.BringToFront();
        }

        private void shellTimer_Tick(object sender, EventArgs e)
        {
            // Any window can end the program by setting frmClose. The timer is stopped before
            // Close so no further tick runs during shutdown.
            if (frmClose)
            {
                shellTimer.Stop();
                Close();
                return;
            }
            // The login was sent back without logging in (cancel): the change is over.
            if (currentlyChangingCarrier && Controls.GetChildIndex(loginWindow) > 0)
                currentlyChangingCarrier = false;

            // Until Form2.showMainMenu is set, each tick stops here, so the menu, title, Form2 and
            // automatic jobs wait for the first successful login.
            if (!Form2.showMainMenu)
                return;
            mainMenu.Visible = true;
            // The title is reassigned only when it differs, so a 200 ms tick does not redraw it
            // needlessly.
            if (Text != "SyneRex - " + Form2.logOutMC)
                Text = "SyneRex - " + Form2.logOutMC;
            // Form2 is built only once; later carrier changes reuse the same instance instead of
            // opening another.
            if (form2 == null)
            {
                form2 = new Form2();
                form2.Show();
            }
            // Every refreshRate minutes once logged in (the time is set first, so a failing job is
            // not retried on every tick): the ELD scan for speeding and hours running out when the
            // carrier has an ELD key, the BOLs and lumpers mailed to the POD address filed to their
            // loads, and the rate confirmations sent to drivers in the last three days collected.
            if (DateTime.Now.Subtract(autoJobsRun).TotalMinutes > refreshRate)
            {
                autoJobsRun = DateTime.Now;
                if (!string.IsNullOrWhiteSpace(API_Key))
                    BusinessLogic.auto_communicate.speedAndTime.check_on_speeding_and_available_times();
                BusinessLogic.emails.readEmailFromOutlook.updatePODs();
                // The cutoff is passed as text in yyyy-MM-dd form: run on the 10th of a month, it
                // is the 7th. The company addresses are lowercased before they are passed.
                BusinessLogic.emails.readEmailFromOutlook.getEmailsSentToDriversWithPDF_RateCon(c.companyEmailList.Select(a => a.email.ToLower()).ToList(), DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
            }
        }
    
        /// <summary>Shows one stored document in the ManageDocuments viewer.</summary>
        public static void docViewerNewDoc(string document, string deptNumber, string MC_Number, string docDestination, string showDeleteButton,
            string showDocSelectionControls, string isNewRateCon, bool showDocRenameControls = false, bool unused = false)
        {
            // This forwards every argument unchanged, including the two optional flags, so callers
            // can reach the viewer through the main window.
            BusinessLogic.formats.ManageDocuments.docViewerNewDoc(document, deptNumber, MC_Number, docDestination, showDeleteButton, showDocSelectionControls, isNewRateCon, showDocRenameControls, unused);
        }
    }
}
