/*
 * Runs a Windows Forms dialog that sends either an email with attachments or a phone text
 * delivered as an email to a carrier gateway address, built from load data. Callers fill the
 * static fields before showing the form. The Load handler caches tables from getData, fills the
 * combo boxes and then, in its finally block, builds the text templates and the recipient list. On
 * the text tab, choosing a template, load or recipient refills the message through
 * get_Load_Text_Message and looks up the recipient's stored gateway address. The send handlers run
 * emailDataFunction on a BackgroundWorker, and a 50 ms timer flashes the notice and any field
 * still to be filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;

using MySql.Data.MySqlClient;

using System.Text.RegularExpressions;

namespace SyneRex.UI
{
    /// <summary>
    /// One form holds both an email tab and a text tab. They share the cached tables, the From
    /// address lists and the Gmail/Outlook radio buttons.
    /// </summary>
    public class frmEmail : Form
    {
        /// <summary>
        /// Read once by the Load handler. When it is true, Load opens the text tab and clears the
        /// flag, so the next form opened starts on the email tab unless a caller sets the flag
        /// again.
        /// </summary>
        public static bool openTexter = false;
        /// <summary>
        /// The static email fields carry values from the caller into Load and keep them between
        /// openings. Load only reads them, except emailAttachments. Only the first entry of emailTo
        /// is shown in the To box.
        /// </summary>
        public static List<string> emailTo = new List<string>();
        public static string emailFrom = "";
        public static List<string> emailCC = new List<string>();
        public static List<string> emailBCC = new List<string>();
        public static string emailSubject = "";
        /// <summary>
        /// Load may replace this list with the cleaned paths of files that exist. If none of the
        /// cleaned paths exist, the caller's list is kept as given.
        /// </summary>
        public static List<string> emailAttachments = new List<string>();
        public static string emailMessage = "";
        public static string emailCompanyCaption = "";
        /// <summary>
        /// Used by the text tab in place of the load number whenever the load combo holds the
        /// literal "Current".
        /// </summary>
        public static string emailLoadNumber = "";

        /// <summary>
        /// Maps a cell company name to its gateway pattern, loaded from tblCellProviders. The
        /// provider handler takes the first space-separated token of a value and replaces the word
        /// "number" in it with the phone digits.
        /// </summary>
        private Dictionary<string, string> cellProviders = new Dictionary<string, string>();
        /// <summary>
        /// Maps a template name (ListItem) to its text (Description). openTextMessageDialogue
        /// builds it, and the template and load handlers look names up in it.
        /// </summary>
        private Dictionary<string, string> textMsgTemplates = new Dictionary<string, string>();
        /// <summary>
        /// The master tables are cached once at Load. After a provider is saved, only Drivers and
        /// Staff are reloaded. The template handler fetches fresh copies of Loads and Drivers for
        /// its link lookup.
        /// </summary>
        private DataTable master_Drivers;
        private DataTable master_Staff;
        private DataTable master_DT;
        private DataTable master_Trucks;
        private DataTable master_Trailers;
        private DataTable master_TruckMaintenance;
        private DataTable master_TemplatesTexts;
        /// <summary>
        /// Counts timer ticks for the notice flash. The tick handler clamps it at 200.
        /// </summary>
        private int noticeFlasherTimeFrame;
        private string prior_message = "";
        private string phoneTextRegEx = @"\d{10}@[A-Za-z0-9_\-\.]+.\w+";
        /// <summary>
        /// Flasher phase values go through time.controlFlasher: each call gets the current value,
        /// and the value it returns is stored back so the next tick continues the cycle.
        /// </summary>
        private double checkBoxFlasher = 0;
        private double multiControlFlasher = 0;
        private double multiEmailFlasher = 0;
        private double multiDateFlasher = 0;
        private double multiAcceptFlasher = 0;

        /// <summary>
        /// Gives the send, exit and provider buttons the shared palette from frmELNEBEX. The tick
        /// handler compares the send buttons' colours against this palette to decide whether to
        /// reset them or flash them.
        /// </summary>
        public frmEmail()
        {
            InitializeComponent();

            // The timer starts before Load runs. The tick handler touches only controls, so it
            // does not depend on the cached tables.
            timerEmailText.Start();

            List<Button> buttonList = new List<Button>();
            buttonList.Add(btnSendTextSaveProvider);
            buttonList.Add(btnSendTextUpdateProvider);
            buttonList.Add(btnSendTextSendText);
            buttonList.Add(btnSendTextExit);

            buttonList.Add(btnSendEmailSendEmail);
            buttonList.Add(btnSendEmailExit);

            foreach (var item in buttonList)
            {
                item.BackColor = frmELNEBEX.lightNavy2;
                item.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            this.TopMost = true;

            // Both status labels stay hidden until a send finishes and its completion handler
            // shows one of them for about three seconds.
            lblSentViaOutlookText.Visible = lblSentViaOutlook.Visible = false;
        }

        /// <summary>
        /// The try block has no catch, so an error while loading stops the remaining steps and is
        /// rethrown after the finally block runs. The finally block still calls
        /// openTextMessageDialogue, which needs master_TemplatesTexts, master_Staff and
        /// master_Drivers to be set.
        /// </summary>
        private void frmEmail_Load(object sender, EventArgs e)
        {
            try
            {
                master_Drivers = getData.getTableData("Drivers");
                master_Staff = getData.getTableData("Dispatchers");
                master_DT = getData.getTableData("Loads");
                master_Trucks = getData.getTableData("Trucks");
                master_Trailers = getData.getTableData("Trailers");
                master_TruckMaintenance = getData.getTableData("TruckMaintenance");

                master_TemplatesTexts = getData.get_dt($@"SELECT ListItem,Description FROM tblListItems WHERE Category = 'TextMessageTemplate'");

                // The company's sender addresses, sorted. Both From combos get this list, and both
                // send handlers refuse a From text that is not one of these items.
                List<string> bl = frmELNEBEX.c.companyEmailList.OrderBy(a => a.email).Select(a => a.email).ToList();

                DataTable dtCellP = getData.get_dt($@"SELECT * FROM tblCellProviders");

                // Builds key/value pairs of cellCompany to cellDomain. ToDictionary throws if two
                // rows share a cellCompany, which ends the rest of Load.
                cellProviders = dtCellP.AsEnumerable().Select(dr => new BusinessLogic.quickVariables<string, string>(dr["cellCompany"].ToString(), dr["cellDomain"].ToString())).ToDictionary(a => a._key, b => b._val);

                cmbSendTextSelectProvider.Items.Clear();
                cmbSendTextSelectProvider.Items.AddRange(cellProviders.Keys.ToArray());

                List<string> attachList = new List<string>();
                // Fixed set of codes used in the prefix pattern below. The pattern matches runs of
                // "<MC>-<code>-" where MC is frmELNEBEX._MC.
                string ads = "1001|1002|1003|1004|1005|1006|1007|1008|1009|1010|1011|1012|1013|1014|1015|1016|1017|1018|1019|1020|1021|1022|1023|1024|1025|1026|1027|1028|1029|1030|1031";
                foreach (string a in emailAttachments)
                {
                    // Removes each such prefix from the path and keeps the result only if that
                    // file exists. For example, with _MC "77" the path "C:\docs\77-1005-bill.pdf"
                    // becomes "C:\docs\bill.pdf".
                    string regexTest = "(" + frmELNEBEX._MC + ")+\\-(" + ads + ")+\\-";
                    string fSnip = Regex.Replace(a, regexTest, "");
                    if (File.Exists(fSnip)) attachList.Add(fSnip);
                }
                if (attachList.Count > 0) emailAttachments = attachList;

                double totalSize = 0;

                cmbSendEmailFrom.Items.Clear();
                cmbSendEmailFrom.Items.AddRange(bl.ToArray());
                cmbSendTextFrom.Items.Clear();
                cmbSendTextFrom.Items.AddRange(bl.ToArray());

                // Only the first recipient is shown. An empty list or an empty first entry shows a
                // prompt text instead.
                rtxtSendEmailTo.Text = ((emailTo.Count > 0 && emailTo[0] != "") ? emailTo[0] : "Enter valid reciepient");
                rtxtSendEmailSubject.Text = emailSubject;
                rtxtSendEmailMessage.Text = emailMessage;
                cmbSendEmailFrom.Text = emailFrom;
                rtxtSendEmailSignature.Text = emailCompanyCaption;

                lbvSendEmailAttachments.Items.Clear();
                lbvSendEmailAttachments.View = View.Details;
                
                // Column 0 holds the full path and is hidden by the zero-width FilePath header.
                // Column 1 shows the file name. The email send handler reads the path back from
                // SubItems[0]. Missing files are skipped and add nothing to the size.
                foreach (string a in emailAttachments)
                {
                    if (File.Exists(a))
                    {
                        lbvSendEmailAttachments.Items.Add(new ListViewItem(new string[] { a, new FileInfo(a).Name }));

                        totalSize += new FileInfo(a).Length;
                    }
                }

                lbvSendEmailAttachments.Columns[1].Text = "Attachments";
                lbvSendEmailAttachments.HeaderStyle = ColumnHeaderStyle.None;
                lbvSendEmailAttachments.BackColor = Color.FromName("Info");
                lbvSendEmailAttachments.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                // Totals under 1,024,000 bytes are shown in KB (bytes / 1024), larger totals in MB
                // (bytes / 1048576), rounded to two places. For example, 512,000 bytes shows "500
                // KB" and 2,048,000 bytes shows "1.95 MB".
                lblSendEmailAttachmentSize.Text = ((totalSize < 1024000) ? Math.Round(Convert.ToDouble(totalSize / 1024), 2).ToString() + " KB" : Math.Round(Convert.ToDouble(totalSize / 1024 / 1024), 2).ToString() + " MB");

                cmbSendTextLoadNumber.Items.Clear();
                // Lists every cached load number. Choosing one raises
                // CmbSendTextLoadNumber_SelectedIndexChanged.
                cmbSendTextLoadNumber.Items.AddRange(master_DT.AsEnumerable().Cast<DataRow>().Select(dr => dr["LoadNumber"].ToString()).ToArray());
            }
            finally
            {
                // Runs even if loading failed partway, so the text tab's template and recipient
                // lists are always attempted. The openTexter check comes after, so the tab switch
                // happens once the lists exist.
                openTextMessageDialogue();
                label1.Visible = true;
                if (openTexter)
                {
                    openTexter = false;
                    tabControl3.SelectTab("tpgSendText");
                }
            }
        }

        /// <summary>
        /// frmEmailSetup reads its static email field, so it is set before the dialog is created.
        /// ShowDialog blocks until the setup dialog closes.
        /// </summary>
        private void btnSetupEmail_Click(object sender, EventArgs e)
        {
            frmEmailSetup.email = cmbSendEmailFrom.Text;
            frmEmailSetup openFrmEmailSetup = new frmEmailSetup();
            openFrmEmailSetup.ShowDialog();
            openFrmEmailSetup.StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnSendEmailSendEmail_Click(object sender, EventArgs e)
        {
            // Only a From text that exactly matches an item from the company list may send.
            // Anything typed by hand is rejected with an alert.
            if (!cmbSendEmailFrom.Items.Contains(cmbSendEmailFrom.Text))
            {
                BusinessLogic.messages.showAlert.msg_Info("This email is not setup to be a sending email", "EMAIL NOT SETUP");
                return;
            }

            string emailSendFrom = cmbSendEmailFrom.Text;

            string emailPassword = "";

            // Each box is split on commas with no trimming, so spaces after commas stay in the
            // addresses. An empty box gives a one-element list holding an empty string.
            List<string> emailTo = rtxtSendEmailTo.Text.Split(',').ToList();
            List<string> emailCC = rtxtSendEmailCC.Text.Split(',').ToList();
            List<string> emailBCC = rtxtSendEmailBCC.Text.Split(',').ToList();
            string emailSubject = rtxtSendEmailSubject.Text;
            string emailMessage = rtxtSendEmailMessage.Text;
            string emailSignature = rtxtSendEmailSignature.Text;

            // Passed to emailDataFunction. With the box ticked the message is shown for review;
            // otherwise it is sent directly.
            string displayOrSend = ((cbxSendEmailViewMessageBefore.Checked) ? "Display" : "Send");
            string sendVia = "Outlook";

            // Finds credentials only for a sender whose address contains gmail.com and whose
            // credentials are not blank. The first match is used, trimmed.
            List<string> gmailList = frmELNEBEX.c.companyEmailList.Where(a => a.email == emailSendFrom && a.email.ToLower().Contains("gmail.com") && !string.IsNullOrWhiteSpace(a.emailCredentials)).Select(a => a.emailCredentials).ToList();

            if (gmailList.Count > 0 && gmailList[0] != null)
            {
                emailPassword = gmailList[0].Trim();
            }

            // Gmail is used only when its radio button is checked and a credential was found.
            // Otherwise the send goes through Outlook even if Gmail was chosen.
            if (rbtnUseGmail.Checked && !string.IsNullOrWhiteSpace(emailPassword))
            {
                sendVia = "Gmail";
            }

            // Collects the full paths from the hidden column, so attachments Load dropped as
            // missing are not included.
            List<string> atachs = new List<string>();

            foreach (ListViewItem item in lbvSendEmailAttachments.Items)
            {
                atachs.Add(item.SubItems[0].Text);
            }

            // The send runs on a worker thread. This handler then loops on Application.DoEvents
            // until the worker finishes, so the window keeps repainting and processing input while
            // the click is still in progress.
            BackgroundWorker aa = new BackgroundWorker();
            aa.DoWork += (s, ee) =>
            {
                // The body is the message and the signature joined by a blank line. The worker's
                // locals are captured by the lambda, so later edits to the boxes do not affect
                // this send.
                emailDataFunction a = new emailDataFunction(emailSendFrom, emailTo, emailCC, emailBCC, emailSubject, string.Join("\n\n", emailMessage, emailSignature), true, atachs, displayOrSend ?? "", sendVia ?? "", emailPassword ?? "");
                // A failed send is reported in email_Not_Sent, not thrown; it is thrown here so the
                // completed handler sees it.
                if (!string.IsNullOrEmpty(a.email_Not_Sent))
                {
                    throw new Exception(a.email_Not_Sent);
                }
            };
            // Picks the status text. Success says "sent", an Outlook send asks the user to finish
            // in Outlook, and an error from DoWork overrides both with the failure text.
            aa.RunWorkerCompleted += (s, ee) =>
            {
                string message = "Message sent!!!";

                if (sendVia == "Outlook")
                {
                    message = "Message sent to Outlook.\nPlease make sure that the process is complete on Outlook";
                }

                if (ee.Error != null)
                {
                    message = "Message was not sent.\n" + ee.Error.Message;
                }

                lblSentViaOutlook.Text = message;
                lblSentViaOutlook.Visible = true;

                // A second worker sleeps three seconds and its completion hides the label. The
                // nested DoEvents loop keeps this handler running for those three seconds.
                BackgroundWorker a1 = new BackgroundWorker();
                a1.DoWork += (ss, see) =>
                {
                    Thread.Sleep(3000);
                };
                a1.RunWorkerCompleted += (ss, see) =>
                {
                    lblSentViaOutlook.Visible = false;
                };

                a1.RunWorkerAsync();
                while (a1.IsBusy)
                {
                    Application.DoEvents();
                }
            };

            aa.RunWorkerAsync();
            while (aa.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Template names come from tblListItems and fill the message combo; ToDictionary throws on
        /// a repeated template name. Each recipient entry is built as "phone  Category  number
        /// name" with double spaces. The other handlers collapse the double spaces and split on
        /// single spaces, reading token 0 as the phone, token 1 as the category and token 2 as the
        /// number.
        /// </summary>
        private void openTextMessageDialogue()
        {
            textMsgTemplates = master_TemplatesTexts.AsEnumerable().Cast<DataRow>().Select(drr => new BusinessLogic.quickTextTemplate<string, string>(drr["ListItem"].ToString(), drr["Description"].ToString())).ToDictionary(a => a.tName, b => b.tText);
            cmbSendTextSelectMessage.Items.Clear();
            cmbSendTextSelectMessage.Items.AddRange(textMsgTemplates.Keys.ToArray());
            
            // Dispatchers are sorted by first name and labelled "Dispatcher", with the name built
            // as first plus last. An empty phone leaves a leading double space, which still keeps
            // the category at token 1 after the split.
            List<string> a1 = master_Staff.Rows.Cast<DataRow>().OrderBy(dr => dr["sFirstName"].ToString()).Select(dr => string.Join("  ",format.phoneFormat(dr["sPhone"].ToString()),"Dispatcher", dr["sStaffNumber"].ToString(), dr["sFirstName"].ToString() + " " + dr["sLastName"].ToString())).ToList();

            List<string> a2 = master_Drivers.Rows.Cast<DataRow>().OrderBy(dr => dr["FullName"].ToString()).Select(dr => string.Join("  ",format.phoneFormat(dr["CellPhone"].ToString()), "Driver", dr["DriverNumber"].ToString(), dr["FullName"].ToString() ?? "")).ToList();

            // aa and a1 refer to the same list, so the drivers, sorted by FullName, are appended
            // after all the dispatchers.
            List<string> aa = a1;
            aa.AddRange(a2.ToArray());

            cmbSendTextTo.Items.Clear();
            cmbSendTextTo.Items.AddRange(aa.ToArray());
        }

        /// <summary>
        /// Fills a template with data for the given load. Each &lt;&lt;Token&gt;&gt; is replaced by
        /// its value. Returns the text as given when the load is not found. Tokens that are not
        /// known are left in the text unchanged.
        /// </summary>
        public string get_Load_Text_Message(string LoadNumber_for_Data, string input_template_message)
        {
            // Only the first matching load row is used. Every lookup below keys on its driver,
            // truck and trailer values.
            DataRow[] fDT = master_DT.Select("LoadNumber = '" + LoadNumber_for_Data + "'");
            if (fDT.Count() > 0)
            {
                // Takes the first five-digit run in each address. For example, "Dallas TX
                // 75001-1234" gives "75001". With no such run the result is empty.
                string PickUpZipCode = System.Text.RegularExpressions.Regex.Match(fDT[0]["Stop1"].ToString(), @"\d{5}").Value.ToString();
                string DeliveryZipCode = System.Text.RegularExpressions.Regex.Match(fDT[0]["LoadLastStopAddress"].ToString(), @"\d{5}").Value.ToString();

                string PickUpDate = "";
                string PickUpTime = "";
                string DeliveryDate = "";
                string DeliveryTime = "";

                // A date or time that fails to format leaves its token empty instead of stopping
                // the whole fill.
                try { PickUpDate = format.dateFormat_to_display(fDT[0]["LoadDate"].ToString()); } catch { }
                try { PickUpTime = format.timeFormat_to_display(fDT[0]["LoadTime"].ToString()); } catch { }
                try { DeliveryDate = format.dateFormat_to_display(fDT[0]["LoadLastStopDate"].ToString()); } catch { }
                try { DeliveryTime = format.timeFormat_to_display(fDT[0]["LoadLastStopTime"].ToString()); } catch { }

                string LoadNumber = LoadNumber_for_Data;

                string LoadDriver = fDT[0]["LoadDriver1"].ToString();
                string LoadTruck = fDT[0]["LoadTruck"].ToString();
                string LoadTrailer = fDT[0]["LoadTrailer"].ToString();

                DataRow[] fTruck = master_Trucks.Select("TrNumber = '" + LoadTruck + "'");
                DataRow[] fTrailer = master_Trailers.Select("TrailNumber = '" + LoadTrailer + "'");
                DataRow[] fBreakdown_DriverLicense = master_Drivers.Select("DriverNumber = '" + LoadDriver + "'");
                // Three orderings of the same truck's maintenance rows. Element 0 of each is the
                // earliest Next_Service_Date, the highest Odometer and the most recent Date.
                DataRow[] fBreakdown_nextService = master_TruckMaintenance.Select("Truck_Number = '" + LoadTruck + "'", "Next_Service_Date ASC");
                DataRow[] fBreakdown_OdometerThisService = master_TruckMaintenance.Select("Truck_Number = '" + LoadTruck + "'", "Odometer DESC");
                DataRow[] fBreakdown_lastServiceDate = master_TruckMaintenance.Select("Truck_Number = '" + LoadTruck + "'", "Date DESC");

                // These placeholder texts are what the template shows when no matching record
                // exists. DateTime.Parse fails on them below, so the matching day counts stay 0.
                string DLExpireDate = "NO DATE SETUP";
                string MExpireDate = "NO DATE SETUP";
                string TExpireDate = "NO DATE SETUP";
                string TRExpireDate = "NO DATE SETUP";

                if (fBreakdown_DriverLicense.Count() > 0)
                {
                    DLExpireDate = format.dateFormat_to_display(fBreakdown_DriverLicense[0]["ExpDate"].ToString());
                    MExpireDate = format.dateFormat_to_display(fBreakdown_DriverLicense[0]["MedicalCardExpDate"].ToString());
                }
                if (fTruck.Count() > 0) TExpireDate = format.dateFormat_to_display(fTruck[0]["TrExpDate"].ToString());
                if (fTrailer.Count() > 0) TRExpireDate = format.dateFormat_to_display(fTrailer[0]["TrailRegExpDate"].ToString());

                double DLDays = 0;
                double MEDDays = 0;
                double truckDays = 0;
                double trailDays = 0;

                string NextService = "NO SCHEDULED DATE";
                string OldService = "0";
                string lastServiceDate = "NOT RECORDED";

                if (fBreakdown_nextService.Count() > 0) NextService = format.dateFormat_to_display(fBreakdown_nextService[0]["Next_Service_Date"].ToString());
                if (fBreakdown_OdometerThisService.Count() > 0) OldService = fBreakdown_OdometerThisService[0]["Odometer"].ToString();
                // The last service date is converted to database format so it can bound the load
                // filter below.
                if (fBreakdown_lastServiceDate.Count() > 0) lastServiceDate = format.dateFormat_to_db(fBreakdown_lastServiceDate[0]["Date"].ToString());

                // Counts loads for this truck dated on or after the last service. With no service
                // record the filter becomes "LoadDate IS NULL", so only undated loads for the
                // truck are counted.
                DataRow[] fBreakRuns = master_DT.Select(
                "LoadTruck = '" + LoadTruck + "' " +
                "AND LoadDate " + ((lastServiceDate == "NOT RECORDED") ? "IS NULL" : " >= '" + lastServiceDate + "'"),
                "LoadDate ASC");

                // Starts from the highest recorded odometer and adds the mapped and deadhead miles
                // of each counted load. For example, odometer 100000 plus loads of 500+50 and
                // 300+0 gives 100850.
                double miles = new formatMy(OldService, 2, 2).DoubleDouble;

                foreach (DataRow br1 in fBreakRuns)
                {
                    miles += new formatMy(br1["LoadMappedMileage"].ToString(), 2, 2).DoubleDouble;
                    miles += new formatMy(br1["LoadMappedDeadHeadMileage"].ToString(), 2, 2).DoubleDouble;
                }

                string milesAppendiX = miles.ToString();

                // Both dates sit at midnight, so the result is a whole number of days, negative
                // once expired. For example, an expiry tomorrow gives 1. A date that the current
                // culture cannot parse leaves 0.
                try { DLDays = (DateTime.Parse(DLExpireDate) - DateTime.Today).TotalDays; } catch { }
                try { MEDDays = (DateTime.Parse(MExpireDate) - DateTime.Today).TotalDays; } catch { }
                try { truckDays = (DateTime.Parse(TExpireDate) - DateTime.Today).TotalDays; } catch { }
                try { trailDays = (DateTime.Parse(TRExpireDate) - DateTime.Today).TotalDays; } catch { }

                double ServiceOdometerTotal = 0;
                double ServiceOdometerToNextService = 0;

                // The next service is due 12000 miles after the highest recorded odometer, and the
                // remaining distance subtracts the running total. For example, 100000 + 12000 =
                // 112000, and 112000 − 100850 = 11150. With no record, OldService is "0", so the
                // due reading is 12000.
                try { ServiceOdometerTotal = double.Parse(OldService) + 12000; } catch { }

                try { ServiceOdometerToNextService = ServiceOdometerTotal - miles; } catch { }

                // The two lists are parallel: index i of replaceWord pairs with index i of
                // replaceValue. The values are objects, so doubles are written with their default
                // ToString for the current culture.
                List<string> replaceWord = new List<string>();
                List<object> replaceValue = new List<object>();

                replaceWord.Add("<<PickUpZipCode>>");
                replaceValue.Add(PickUpZipCode);
                replaceWord.Add("<<ZipCode>>");
                // "<<ZipCode>>" is filled with the delivery ZIP, not the pickup ZIP.
                replaceValue.Add(DeliveryZipCode);

                replaceWord.Add("<<LoadNumber>>");
                replaceValue.Add(LoadNumber);

                replaceWord.Add("<<PickUpDate>>");
                replaceValue.Add(PickUpDate);

                replaceWord.Add("<<PickUpTime>>");
                replaceValue.Add(PickUpTime);

                replaceWord.Add("<<DeliveryDate>>");
                replaceValue.Add(DeliveryDate);
                replaceWord.Add("<<DeliveryTime>>");
                replaceValue.Add(DeliveryTime);

                replaceWord.Add("<<DLDaysToExpiry>>");
                replaceValue.Add(DLDays.ToString());
                replaceWord.Add("<<DLExpiryDate>>");
                replaceValue.Add(DLExpireDate);

                replaceWord.Add("<<MEDDaysToExpiry>>");
                replaceValue.Add(MEDDays);
                replaceWord.Add("<<MEDExpiryDate>>");
                replaceValue.Add(MExpireDate);

                replaceWord.Add("<<TruckDaysToExpiry>>");
                replaceValue.Add(truckDays);
                replaceWord.Add("<<TruckExpiryDate>>");
                replaceValue.Add(TExpireDate);

                replaceWord.Add("<<TrailerDaysToExpiry>>");
                replaceValue.Add(trailDays);
                replaceWord.Add("<<TrailerExpiryDate>>");
                replaceValue.Add(TRExpireDate);

                replaceWord.Add("<<TruckServiceTitle>>");
                replaceValue.Add("Truck Service");
                replaceWord.Add("<<TrailerServiceTitle>>");
                replaceValue.Add("Trailer Service");
                replaceWord.Add("<<TruckMilesToNextService>>");
                replaceValue.Add(ServiceOdometerToNextService);
                replaceWord.Add("<<TruckDateForNextService>>");
                replaceValue.Add(NextService);
                replaceWord.Add("<<TruckOdometerNextService>>");
                replaceValue.Add(ServiceOdometerTotal);

                string message = input_template_message;

                // Each token is replaced in list order with a literal, case-sensitive Replace.
                // Every occurrence of a token is filled, and text that is not in the list stays as
                // it is.
                for (int i = 0; i < replaceWord.Count; i++)
                {
                    message = message.Replace(replaceWord[i].ToString(), replaceValue[i].ToString());
                }

                return message;
            }
            return input_template_message;
        }

        /// <summary>
        /// Reloads the selected template's raw text before filling it, so tokens are filled fresh
        /// from the template rather than on text that was already filled. A typed or selected load
        /// number is used as is; "Current" falls back to emailLoadNumber, and an empty result
        /// leaves the tab unchanged.
        /// </summary>
        private void getText_Data()
        {
            string LoadNumber_for_Data = cmbSendTextLoadNumber.Text;

            if (cmbSendTextLoadNumber.Text == "Current")
            {
                LoadNumber_for_Data = emailLoadNumber;
            }

            if (LoadNumber_for_Data == "") return;

            if (cmbSendTextSelectMessage.Text != "")
            {
                string textMessageToLoad = "";

                textMsgTemplates.TryGetValue(cmbSendTextSelectMessage.Text, out textMessageToLoad);

                rtxtSendTextMessage.Text = textMessageToLoad;
                rtxtSendTextSubject.Text = cmbSendTextSelectMessage.Text;
            }

            try
            {
                // Any error while filling is swallowed, leaving the unfilled template in the
                // message box.
                rtxtSendTextMessage.Text = get_Load_Text_Message(LoadNumber_for_Data, rtxtSendTextMessage.Text);
            }
            catch
            {
                
            }
            


            DataRow[] fDT = master_DT.Select("LoadNumber = '" + LoadNumber_for_Data + "'");
            
            // Stays empty when the load is not found, so the match below looks for "  Driver    ",
            // which fits only entries with an empty driver number.
            string LoadDriver = "";
            try
            {
                LoadDriver = fDT[0]["LoadDriver1"].ToString();
            }
            catch
            {
            }
            


            // Setting Text to a matching item selects it and raises the recipient handler, which
            // refreshes the provider setup for that driver. If several entries match, the last one
            // wins.
            foreach (string a in cmbSendTextTo.Items)
            {
                if (a.Contains("  Driver  "+LoadDriver+"  "))
                {
                    cmbSendTextTo.Text = a;
                }
            }

            if (fDT.Count() < 1) return;

            // Shows a fixed-format summary of broker, stops, dates and amount for the load.
            richTextBox6.Text = "";

            string LoadMessage = "Broker:   " + fDT[0]["LoadBroker"].ToString() +
                "\nFrom:      " + fDT[0]["Stop1"].ToString() + "     To:     " + fDT[0]["LoadLastStopAddress"].ToString() +
                "\nPick:        " + format.dateFormat_to_display(fDT[0]["LoadDate"].ToString()) + "      Deliver:        " + format.dateFormat_to_display(fDT[0]["LoadLastStopDate"].ToString()) +
                "\nFor:     " + format.moneyFormat_to_display(fDT[0]["LoadAmount"].ToString());

            richTextBox6.Text = LoadMessage;

            richTextBox6.Font = new Font("Segoe UI", 9, FontStyle.Bold);

            // Resets only the notice text. Its visibility is left to the recipient and provider
            // handlers.
            lblSendTextNotice.Text = "Recipient is not setup to receive texts from this service\n\nPlease set recipient up before proceeding...\n\nYou may setup by selecting and saving the provider below";

            rtxtSendTextSubject.Text = "";

            // Overwrites the template-name subject set above with "Load# " and the load number.
            rtxtSendTextSubject.Text = ((LoadNumber_for_Data != "") ? ("Load# " + LoadNumber_for_Data) : "");
        }

        private void CmbSendTextFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the recipient's stored gateway address when it contains their phone digits.
        /// Otherwise it shows the setup controls so the user can pick a provider. Any error is
        /// swallowed and leaves the controls as they were.
        /// </summary>
        private void CmbSendTextTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxtSendTextSendersProviderEmail.Text = cmbSendTextSelectProvider.Text = "";

            try
            {
                // A load combo that is empty or holds an unknown load falls back to "Current", so
                // the text tab then uses emailLoadNumber.
                if (master_DT.Select("LoadNumber = '" + cmbSendTextLoadNumber.Text + "'").Count() < 1 || cmbSendTextLoadNumber.Text == "")
                {
                    cmbSendTextLoadNumber.Text = "Current";
                }

                string phoneNumber = Regex.Match(cmbSendTextTo.Text, @"[0-9]{3}-[0-9]{3}-[0-9]{4}").Value.ToString();
                string[] removeDash = cmbSendTextTo.Text.Replace("  ", " ").Split(' ');

                // Needs at least five tokens: phone, category, number and at least two words of
                // name. An entry with a one-word name is skipped.
                if (removeDash.Count() > 4)
                {
                    string category = removeDash[1];
                    string staffNumber = removeDash[2];

                    // Any category other than "Dispatcher" is looked up in the Drivers table.
                    DataRow[] fDR = category == "Dispatcher" ? master_Staff.Select("sStaffNumber = '" + staffNumber + "'") : master_Drivers.Select("DriverNumber = '" + staffNumber + "'");

                    if (fDR.Count() > 0)
                    {
                        string provider = "";

                        try
                        {
                            provider = category == "Dispatcher" ? fDR[0]["cellPhoneProvider"].ToString() : fDR[0]["CellPhoneProvider"].ToString();
                        }
                        catch { }

                        // The recipient counts as set up when the stored value contains the phone
                        // digits, for example "5551234567@gw" for 555-123-4567. If the entry has
                        // no phone in ddd-ddd-dddd form, the empty string is contained in any
                        // value, so it also counts as set up.
                        if (provider.Contains(phoneNumber.Replace("-", "")))
                        {
                            lblSendTextNotice.Visible = btnSendTextSaveProvider.Visible = rtxtSendTextSendersProviderEmail.Visible = cmbSendTextSelectProvider.Visible = label411.Visible = label412.Visible = false;

                            rtxtSendTextSendersProviderEmail.Text = provider;

                            string replaceString1 = "";
                            string replaceString2 = "";

                            try
                            {
                                // Takes the "@domain" part of the stored address and selects the
                                // first provider whose pattern contains it, case-insensitively. If
                                // more than one matches, the last one found wins. A value without
                                // "@" throws here, is caught, and leaves an empty search string.
                                replaceString1 = provider.Substring(provider.IndexOf('@'));
                            }
                            catch { }
                            foreach (KeyValuePair<string, string> val in cellProviders)
                            {
                                if (val.Value.ToString().ToLower().Contains(replaceString1.ToLower()))
                                {
                                    replaceString2 = val.Key.ToString();
                                }
                            }

                            cmbSendTextSelectProvider.Text = replaceString2;

                            btnSendTextUpdateProvider.Enabled = true;
                        }
                        else
                        {
                            lblSendTextNotice.Text = "Recipient is not setup to receive texts from this service\n\nPlease set recipient up before proceeding...\n\nYou may setup by selecting and saving the provider below";
                            lblSendTextNotice.Visible = btnSendTextSaveProvider.Visible = rtxtSendTextSendersProviderEmail.Visible = cmbSendTextSelectProvider.Visible = label411.Visible = label412.Visible = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the chosen template and, if a load is set, fills it through the Leave handler.
        /// Templates whose name contains "LOAD" (in any case) then get a web link for the load
        /// appended, reusing a stored link when one exists. All errors are swallowed, so a link may
        /// be appended even if storing it failed.
        /// </summary>
        private void CmbSendTextSelectMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string textMessageToLoad = "";

                textMsgTemplates.TryGetValue(cmbSendTextSelectMessage.Text, out textMessageToLoad);

                rtxtSendTextMessage.Text = textMessageToLoad;
                rtxtSendTextSubject.Text = cmbSendTextSelectMessage.Text;

                if (cmbSendTextLoadNumber.Text != "")
                {
                    // Calls the Leave handler directly to run getText_Data. That fills the tokens
                    // and replaces the subject with the load number.
                    CmbSendTextLoadNumber_Leave(cmbSendTextLoadNumber, null);
                }

                string LoadNumber_for_Data = cmbSendTextLoadNumber.Text;

                if (LoadNumber_for_Data == "Current")
                {
                    LoadNumber_for_Data = emailLoadNumber;
                }

                if (cmbSendTextSelectMessage.Text.ToUpper().Contains("LOAD"))
                {
                    // Fresh copies of the tables are fetched here, not the cached master tables,
                    // so the link is built from current data.
                    DataTable DT_Loads = getData.getTableData("Loads");
                    DataTable DT_Drivers = getData.getTableData("Drivers");
                    DataRow[] fDT = DT_Loads.Select("LoadNumber = '" + LoadNumber_for_Data + "'");
                    if (fDT.Count() > 0)
                    {
                        DataTable dtLink = new DataTable();

                        using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                        {
                            conn.Open();
                            // ORDER BY ID DESC puts the newest link for this MC and load first,
                            // and only that row is used.
                            using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tblEmailAppDataLink WHERE mc_number = @mc AND load_number = @loadNumber ORDER BY EmailAppDataLinkID DESC", conn))
                            {
                                cmd.Parameters.AddWithValue("@mc", frmELNEBEX._MC);
                                cmd.Parameters.AddWithValue("@loadNumber", LoadNumber_for_Data);
                                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                                {
                                    da.Fill(dtLink);
                                }
                            }
                        }

                        if (dtLink.Rows.Count > 0)
                        {
                            rtxtSendTextMessage.Text += "\n Load web link: " + dtLink.Rows[0]["loadURL"].ToString();
                        }
                        else
                        {
                            // sendLoadInfo is built from the load row and the drivers table. A
                            // blank Error_Reporting is the condition for using the link and fields
                            // it produces.
                            sendLoadInfo sendIt = new sendLoadInfo(fDT[0], DT_Drivers);

                            if (string.IsNullOrWhiteSpace(sendIt.Error_Reporting))
                            {
                                rtxtSendTextMessage.Text += "\n Load web link: " + sendIt.Send_This_Message.email_URL_Link;

                                if (dtLink.Rows.Count < 1)
                                {
                                    // Stores the new link so the next selection for this load
                                    // reuses it instead of building another. INSERT IGNORE makes
                                    // MySQL skip a row that would break a unique key instead of
                                    // failing.
                                    string insertQuery = "INSERT IGNORE INTO tblEmailAppDataLink (EmailAppDataLinkID,webKey,driverNumber,driverEmail,mc_number,companyEmail,load_number,emailSubject,loadURL,loadsLoadID) VALUES (NULL,@webKey,@driverNumber,@driverEmail,@mc,@companyEmail,@loadNumber,@emailSubject,@loadURL,@loadID)";

                                    using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                                    {
                                        conn.Open();
                                        using (MySqlCommand cmd = new MySqlCommand(insertQuery, conn))
                                        {
                                            cmd.Parameters.AddWithValue("@webKey", $"{sendIt.Send_This_Message.load_web_key}");
                                            cmd.Parameters.AddWithValue("@driverNumber", $"{sendIt.Send_This_Message.driver_number}");
                                            cmd.Parameters.AddWithValue("@driverEmail", $"{sendIt.Send_This_Message.emailAddress}");
                                            cmd.Parameters.AddWithValue("@mc", $"{frmELNEBEX._MC}");
                                            cmd.Parameters.AddWithValue("@companyEmail", $"{sendIt.Send_This_Message.emailFromCompanyEmail}");
                                            cmd.Parameters.AddWithValue("@loadNumber", $"{sendIt.Send_This_Message.load_number}");
                                            cmd.Parameters.AddWithValue("@emailSubject", $"{sendIt.Send_This_Message.emailSubject}");
                                            cmd.Parameters.AddWithValue("@loadURL", $"{sendIt.Send_This_Message.email_URL_Link}");
                                            cmd.Parameters.AddWithValue("@loadID", $"{sendIt.Send_This_Message.load_ID}");
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// Selects the load's first driver as the recipient. Matching uses "Driver  N  " with the
        /// category's double spaces, and the last matching entry wins. getText_Data then refills
        /// the message and summary.
        /// </summary>
        private void CmbSendTextLoadNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            string DriverNumber = "";

            DataRow[] fDT = master_DT.Select("LoadNumber = '" + cmbSendTextLoadNumber.Text + "'");
            if (fDT.Count() > 0)
            {
                DriverNumber = fDT[0]["LoadDriver1"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(DriverNumber))
            {
                foreach (string to in cmbSendTextTo.Items)
                {
                    if (to.Contains("Driver  "+DriverNumber+"  "))
                    {
                        cmbSendTextTo.Text = to;
                    }
                }
            }

            getText_Data();
        }

        /// <summary>
        /// Leave covers load numbers typed by hand, which do not raise SelectedIndexChanged.
        /// </summary>
        private void CmbSendTextLoadNumber_Leave(object sender, EventArgs e)
        {
            getText_Data();
        }

        private void CmbSendTextSelectProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            string getProvider = "";

            try
            {
                rtxtSendTextSendersProviderEmail.Text = "";

                cellProviders.TryGetValue(cmbSendTextSelectProvider.Text, out getProvider);

                rtxtSendTextSendersProviderEmail.Text = getProvider;

                string nPlaceholder = getProvider;

                try
                {
                    // Only the first space-separated token of the pattern is used, so anything
                    // after a space in cellDomain is dropped.
                    nPlaceholder = getProvider.Split(' ')[0];
                }
                catch { }

                string[] removeDash = cmbSendTextTo.Text.Replace("  ", " ").Split(' ');
                string phoneRemove = "";
                try
                {
                    phoneRemove = removeDash[0].Replace("-", "");
                }
                catch { }

                nPlaceholder = nPlaceholder.Replace("number", phoneRemove);

                rtxtSendTextSendersProviderEmail.Text = nPlaceholder;

                btnSendTextSaveProvider.Enabled = true;
            }
            catch { }
        }

        private void RtxtSendTextSendersProviderEmail_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the gateway address in the text box to the recipient's staff or driver row. The
        /// finally block always reloads both cached tables and hides and clears the setup controls,
        /// whether or not anything was saved.
        /// </summary>
        private void BtnSendTextSaveProvider_Click(object sender, EventArgs e)
        {
            string phoneNumber = "";
            string category = "";
            string staffNumber = "";
            string[] removeDash = cmbSendTextTo.Text.Replace("  ", " ").Split(' ');

            string textBoxProvider = rtxtSendTextSendersProviderEmail.Text;
            string selectedToItem = cmbSendTextTo.Text;

            try
            {
                phoneNumber = removeDash[0].Trim().Replace("-", "");
                category = removeDash[1];
                staffNumber = removeDash[2];

                string fromTable = "";
                string providerColumn = "";
                string staffColumnName = "";
                string mcColumnName = "";

                // Table and column names come only from these fixed strings. A category that is
                // neither Dispatcher nor Driver leaves them empty, the UPDATE fails, and the catch
                // swallows it.
                if (category == "Dispatcher")
                {
                    fromTable = "tblStaff";
                    providerColumn = "cellPhoneProvider";
                    staffColumnName = "sStaffNumber";
                    mcColumnName = "MC_Number";
                }
                else if (category == "Driver")
                {
                    fromTable = "tblDrivers";
                    providerColumn = "CellPhoneProvider";
                    staffColumnName = "DriverNumber";
                    mcColumnName = "MC_Number";
                }

                // Saves only when a recipient is chosen, the phone has ten digits, and the address
                // holds those digits followed by "@". An edited address must keep that prefix.
                if (selectedToItem != "" && Regex.IsMatch(phoneNumber, "[0-9]{10}") && textBoxProvider.Contains(phoneNumber + "@"))
                {
                    // The provider value, staff number and MC go in as parameters, and the update
                    // is limited to rows of the current MC.
                    string query = "UPDATE " + fromTable + " SET " + providerColumn + " = @provider WHERE " + staffColumnName + " = @staffNumber AND " + mcColumnName + " = @mc";

                    using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                    {
                        conn.Open();
                        using (MySqlCommand cmd = new MySqlCommand(query, conn))
                        {
                            cmd.Parameters.AddWithValue("@provider", textBoxProvider);
                            cmd.Parameters.AddWithValue("@staffNumber", staffNumber);
                            cmd.Parameters.AddWithValue("@mc", frmELNEBEX._MC);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch { }
            finally {
                // Refreshes the shared tables from the database before re-reading them, so the new
                // provider appears in later recipient lookups and sends.
                getData.getTablesFromDB("Dispatchers");
                getData.getTablesFromDB("Drivers");

                master_Drivers = getData.getTableData("Drivers");
                master_Staff = getData.getTableData("Dispatchers");

                lblSendTextNotice.Visible = btnSendTextSaveProvider.Visible = rtxtSendTextSendersProviderEmail.Visible = cmbSendTextSelectProvider.Visible = label411.Visible = label412.Visible = false;
                rtxtSendTextSendersProviderEmail.Text = cmbSendTextSelectProvider.Text = "";
                btnSendTextSaveProvider.Enabled = false;
            }
            
        }

        /// <summary>
        /// Toggles the provider setup controls. The notice text switches to the change-provider
        /// wording before the toggle, and hiding the controls also disables Save.
        /// </summary>
        private void BtnSendTextUpdateProvider_Click(object sender, EventArgs e)
        {
            lblSendTextNotice.Text = "CHANGE CELLPHONE PROVIDER\n\nThis recipient is setup to receive texts from this service\n\nYou may change the provider below...";

            if (lblSendTextNotice.Visible)
            {
                lblSendTextNotice.Visible = btnSendTextSaveProvider.Visible = rtxtSendTextSendersProviderEmail.Visible = cmbSendTextSelectProvider.Visible = label411.Visible = label412.Visible = false;
                btnSendTextSaveProvider.Enabled = false;
            }
            else
            {
                lblSendTextNotice.Visible = btnSendTextSaveProvider.Visible = rtxtSendTextSendersProviderEmail.Visible = cmbSendTextSelectProvider.Visible = label411.Visible = label412.Visible = true;
                btnSendTextSaveProvider.Enabled = true;
            }
        }

        /// <summary>
        /// Clears frmTextSetup's static receiver before opening it. Show is non-modal, so this form
        /// stays usable.
        /// </summary>
        private void btnTextSetup_Click(object sender, EventArgs e)
        {
            frmTextSetup.textReceiver = "";

            frmTextSetup fmts = new frmTextSetup();
            fmts.Show();
        }

        /// <summary>
        /// Sends the text tab's subject and message to the selected recipient. The phone is the
        /// first space-separated token with dashes removed, prefixed "+1" for the twilio_use path.
        /// </summary>
        private void BtnSendTextSendText_Click(object sender, EventArgs e)
        {
            string emailSubject = rtxtSendTextSubject.Text;
            string emailMessage = rtxtSendTextMessage.Text;

            string whichselectedto = cmbSendTextTo.Text;
            string phoneNumber = "+1" + whichselectedto.Split(' ')[0].Replace("-", "");

            // When the current MC value is in this fixed list, the text goes out through
            // twilio_use from a fixed sender number, with subject, message and company name joined
            // by blank lines. The handler then returns without the From check or any status label.
            if ((new List<string>("010104,010101,059908,1101630,1001334,969421,010992,959335".Split(','))).Contains(frmELNEBEX._MC))
            {
                SyneRex.BusinessLogic.emails.twilio_use aTwilio = new SyneRex.BusinessLogic.emails.twilio_use("+15550100100", phoneNumber ?? "", emailSubject + "\n\n" + emailMessage + "\n\n" + frmELNEBEX.c.compThisName);

                string sentTextMessage = aTwilio.MessageResponse;

                return;
            }

            try
            {

                lblSendTextNotice.Text = "Recipient is not setup to receive texts from this service\n\nPlease set recipient up before proceeding...\n\nYou may setup by selecting and saving the provider below";

                // Outside that list, the text goes out as an email, so the From text must be one
                // of the company sender addresses.
                if (!cmbSendTextFrom.Items.Contains(cmbSendTextFrom.Text))
                {
                    BusinessLogic.messages.showAlert.msg_Info("This email is not setup to be a sending email/text", "EMAIL NOT SETUP");
                    return;
                }
                string selectCategory = "";
                string selectNumber = "";
                string provider = "";
                string emailSendFrom = cmbSendTextFrom.Text;

                string emailPassword = "";

                // CC and BCC are taken from the email tab's boxes, so whatever is typed there also
                // receives the text.
                List<string> emailCC = rtxtSendEmailCC.Text.Split(',').ToList();
                List<string> emailBCC = rtxtSendEmailBCC.Text.Split(',').ToList();

                // The first match of the load-link pattern is wrapped in an HTML anchor, so the
                // sent body shows a clickable label instead of the bare address.
                string aWebLink = Regex.Match(emailMessage, @"(https://www.talnevik.com/webapp/autologin/elnebex_driver_login\.php\?WebKey=elnebex)+[0-9a-zA-Z_]{10,}").Value.ToString();

                string aWebAnchor = $@"<a href='{aWebLink}'><b>Click or Tap to view Load</b></a>";

                if (!string.IsNullOrWhiteSpace(aWebLink))
                {
                    emailMessage = emailMessage.Replace(aWebLink, aWebAnchor);
                }

                string displayOrSend = ((cbxSendEmailViewMessageBefore.Checked) ? "Display" : "Send");
                string sendVia = "Outlook";

                List<string> gmailList = frmELNEBEX.c.companyEmailList.Where(a => a.email == emailSendFrom && a.email.ToLower().Contains("gmail.com") && !string.IsNullOrWhiteSpace(a.emailCredentials)).Select(a => a.emailCredentials).ToList();
                if (gmailList.Count > 0 && gmailList[0] != null)
                {
                    emailPassword = gmailList[0].Trim();
                }

                if (rbtnUseGmail.Checked && !string.IsNullOrWhiteSpace(emailPassword))
                {
                    sendVia = "Gmail";
                }

                try
                {
                    selectCategory = whichselectedto.Replace("  ", " ").Split(' ')[1];
                    selectNumber = whichselectedto.Replace("  ", " ").Split(' ')[2];
                    // Reparses the recipient without the "+1" prefix. A short entry throws, which
                    // is caught and leaves the earlier values in place.
                    phoneNumber = whichselectedto.Replace("  ", " ").Split(' ')[0].Replace("-", "");
                }
                catch { }

                if (selectCategory == "Dispatcher")
                {
                    try
                    {
                        provider = master_Staff.Select("sStaffNumber = '" + selectNumber + "'")[0]["cellPhoneProvider"].ToString();
                    }
                    catch { }
                }
                else if (selectCategory == "Driver")
                {
                    try
                    {
                        provider = master_Drivers.Select("DriverNumber = '" + selectNumber + "'")[0]["CellPhoneProvider"].ToString();
                    }
                    catch { }
                }

                string sendTo = "";
                if (provider.Contains("@"))
                {
                    // The gateway address is the phone digits plus the "@domain" part of the
                    // stored provider. For example, phone 555-123-4567 and stored "5551234567@gw"
                    // give "5551234567@gw". Without a stored "@", sendTo stays empty and the
                    // recipient list holds one empty string.
                    sendTo = phoneNumber + provider.Substring(provider.IndexOf("@"));
                }

                BackgroundWorker aa = new BackgroundWorker();
                aa.DoWork += (s, ee) =>
                {
                    // Same pattern as the email send: no attachments, and a failure text from
                    // emailDataFunction is thrown so the completion handler can report it. This
                    // tab reports on lblSentViaOutlookText.
                    emailDataFunction a = new emailDataFunction(emailSendFrom, sendTo.Split(',').ToList(), emailCC, emailBCC, emailSubject, emailMessage, true, new List<string>(), displayOrSend ?? "", sendVia ?? "", emailPassword ?? "");
                    if (!string.IsNullOrEmpty(a.email_Not_Sent))
                    {
                        throw new Exception(a.email_Not_Sent);
                    }
                };
                aa.RunWorkerCompleted += (s, ee) =>
                {
                    string message = "Message sent!!!";

                    if (sendVia == "Outlook")
                    {
                        message = "Message sent to Outlook.\nPlease make sure that the process is complete on Outlook";
                    }

                    if (ee.Error != null)
                    {
                        message = "Message was not sent.\n" + ee.Error.Message;
                    }

                    this.lblSentViaOutlookText.Text = message;
                    this.lblSentViaOutlookText.Visible = true;

                    BackgroundWorker a1 = new BackgroundWorker();
                    a1.DoWork += (ss, see) =>
                    {
                        Thread.Sleep(3000);
                    };
                    a1.RunWorkerCompleted += (ss, see) =>
                    {
                        this.lblSentViaOutlookText.Visible = false;
                    };

                    a1.RunWorkerAsync();
                    while (a1.IsBusy)
                    {
                        Application.DoEvents();
                    }
                };

                aa.RunWorkerAsync();
                while (aa.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch { }
        }

        /// <summary>
        /// Both exit buttons reset the notice text, push the panel back and close the form. The
        /// static fields keep their values for the next opening.
        /// </summary>
        private void BtnSendTextExit_Click(object sender, EventArgs e)
        {
            lblSendTextNotice.Text = "Recipient is not setup to receive texts from this service\n\nPlease set recipient up before proceeding...\n\nYou may setup by selecting and saving the provider below";
            panelEmailAndText.SendToBack();
            Close();
        }

        private void btnSendEmailExit_Click(object sender, EventArgs e)
        {
            lblSendTextNotice.Text = "Recipient is not setup to receive texts from this service\n\nPlease set recipient up before proceeding...\n\nYou may setup by selecting and saving the provider below";
            panelEmailAndText.SendToBack();
            Close();
        }

        /// <summary>
        /// Runs every 50 ms. It names the focused tab in label1, flashes the Outlook notice for the
        /// first 200 ticks (about ten seconds), and, when frmELNEBEX.showFlashers is set, flashes
        /// the send options and the first field on each tab that still needs input.
        /// </summary>
        private void timerEmailText_Tick(object sender, EventArgs e)
        {
            if (tabControl3.ContainsFocus)
            {
                if (tabControl3.TabPages[0].ContainsFocus)
                {
                    label1.Text = "Emailing...";
                }
                else if (tabControl3.TabPages[1].ContainsFocus)
                {
                    label1.Text = "Texting...";
                }
                else
                {
                    label1.Text = "What do you plan to do?";
                }
            }

            int topTicks = 200;

            noticeFlasherTimeFrame++;
            Color whiteColor = Color.WhiteSmoke;
            Color blueColor = Color.Navy;

            // The notice is visible for ticks 1 to 199 and swaps colours every 10 ticks, about
            // every half second. At tick 200 neither branch runs. From 201 on, the counter is
            // clamped back to 200 and the label is hidden, so it bounces between 200 and 201 and
            // the notice stays hidden.
            if (noticeFlasherTimeFrame < topTicks)
            {
                lblEmailAndTextNotice.Visible = true;

                if (noticeFlasherTimeFrame % 10 == 0)
                {
                    if (lblEmailAndTextNotice.ForeColor == whiteColor)
                        lblEmailAndTextNotice.ForeColor = blueColor;
                    else
                        lblEmailAndTextNotice.ForeColor = whiteColor;
                }
            }

            if (noticeFlasherTimeFrame > topTicks)
            {
                noticeFlasherTimeFrame = topTicks;
                lblEmailAndTextNotice.Visible = false;
            }

            if (frmELNEBEX.showFlashers)
            {
                // The Gmail call reuses the current phase without storing it. Only the Outlook
                // call's result is saved, so both radio buttons flash in step.
                time.controlFlasher(rbtnUseGmail, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, checkBoxFlasher);

                checkBoxFlasher = time.controlFlasher(rbtnUseOutlook, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, checkBoxFlasher);
            }
            
            if (frmELNEBEX.showFlashers)
            {
                // The email fields are checked in this order. The send button is listed so the
                // loop reaches it, but its branch below does nothing.
                List<Control> emailControls = new List<Control>()
                {
                    cmbSendEmailFrom,
                    rtxtSendEmailTo,
                    rtxtSendEmailSubject,
                    rtxtSendEmailMessage,
                    btnSendEmailSendEmail
                };

                List<Control> multiControls = new List<Control>();

                List<Control> acceptEmailControls = new List<Control>()
                {
                    btnSendEmailSendEmail
                };
                List<Control> checkEmailForValidity = new List<Control>() { cmbSendEmailFrom, rtxtSendEmailTo };
                int ecInt = -1;

                List<string> validityList = new List<string>();

                // Each break ends the scan at the first field that has focus or fails a check. At
                // most one field flashes per tick, and the fields after it keep their previous
                // colours.
                foreach (Control ecL in emailControls)
                {
                    ecInt++;

                    if (multiControls.Contains(ecL))
                    {
                        if (ecL.ContainsFocus)
                        {
                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                            break;
                        }

                        if (!Regex.IsMatch(ecL.Text, @"[0-9]{1,}\/[0-9]{1,}\/"))
                        {
                            multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                            validityList.Add(ecL.Name);

                            break;
                        }

                        if (string.IsNullOrWhiteSpace(ecL.Text))
                        {
                            multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                            validityList.Add(ecL.Name);

                            break;
                        }

                        ecL.BackColor = frmELNEBEX.inputs_BackColor;
                        ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                    }
                    else
                    {
                        if (acceptEmailControls.Contains(ecL))
                        {

                        }
                        else if (checkEmailForValidity.Contains(ecL))
                        {
                            // The From and To fields must contain "@". A focused field gets the
                            // normal input colours and also ends the scan.
                            if (ecL.ContainsFocus)
                            {
                                ecL.BackColor = frmELNEBEX.inputs_BackColor;
                                ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                                break;
                            }

                            if (!ecL.Text.Contains("@"))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            if (string.IsNullOrWhiteSpace(ecL.Text))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                        }
                        else
                        {
                            // The subject and message only need to be non-blank.
                            if (ecL.ContainsFocus)
                            {
                                ecL.BackColor = frmELNEBEX.inputs_BackColor;
                                ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                                break;
                            }

                            if (string.IsNullOrWhiteSpace(ecL.Text))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                        }
                    }
                }

                // If the send button's colours both differ from the palette and some field failed,
                // it is reset to the palette; otherwise it flashes. With a field still invalid,
                // this makes it alternate between the palette and a flash step on each tick.
                foreach (Control aC in acceptEmailControls)
                {
                    if (aC.BackColor != frmELNEBEX.lightNavy2 && aC.ForeColor != frmELNEBEX.lightLightGrayText && validityList.Count > 0)
                    {
                        aC.BackColor = frmELNEBEX.lightNavy2;
                        aC.ForeColor = frmELNEBEX.lightLightGrayText;
                    }
                    else
                    {
                        multiControlFlasher = time.controlFlasher(aC, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);
                    }
                }

                // Flashes the Gmail button and the view-before-sending box, then the Outlook
                // button. Only the Outlook result is stored, so all three share one phase.
                time.controlFlasher(rbtnUseGmail, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, checkBoxFlasher);
                time.controlFlasher(cbxSendEmailViewMessageBefore, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, checkBoxFlasher);

                checkBoxFlasher = time.controlFlasher(rbtnUseOutlook, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, checkBoxFlasher);
            }

            if (frmELNEBEX.showFlashers)
            {
                // Runs the same checks on the text tab. From and recipient need "@", subject and
                // message need text, and the send-text button is reset or flashed by the same rule
                // as the email send button.
                List<Control> textControls = new List<Control>()
                {
                    cmbSendTextFrom,
                    cmbSendTextTo,
                    rtxtSendTextSubject,
                    rtxtSendTextMessage,
                    btnSendTextSendText,
                };

                List<Control> multiControls = new List<Control>();

                List<Control> textAcceptEmailControls = new List<Control>()
                {
                    btnSendTextSendText
                };
                List<Control> checkEmailForValidity = new List<Control>() { cmbSendTextFrom, cmbSendTextTo };
                int ecInt = -1;

                List<string> validityList = new List<string>();

                foreach (Control ecL in textControls)
                {
                    ecInt++;

                    if (multiControls.Contains(ecL))
                    {
                        if (ecL.ContainsFocus)
                        {
                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                            break;
                        }

                        if (!Regex.IsMatch(ecL.Text, @"[0-9]{1,}\/[0-9]{1,}\/"))
                        {
                            multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                            validityList.Add(ecL.Name);

                            break;
                        }

                        if (string.IsNullOrWhiteSpace(ecL.Text))
                        {
                            multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                            validityList.Add(ecL.Name);

                            break;
                        }

                        ecL.BackColor = frmELNEBEX.inputs_BackColor;
                        ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                    }
                    else
                    {
                        if (textAcceptEmailControls.Contains(ecL))
                        {

                        }
                        else if (checkEmailForValidity.Contains(ecL))
                        {
                            if (ecL.ContainsFocus)
                            {
                                ecL.BackColor = frmELNEBEX.inputs_BackColor;
                                ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                                break;
                            }

                            if (!ecL.Text.Contains("@"))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            if (string.IsNullOrWhiteSpace(ecL.Text))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                        }
                        else
                        {
                            if (ecL.ContainsFocus)
                            {
                                ecL.BackColor = frmELNEBEX.inputs_BackColor;
                                ecL.ForeColor = frmELNEBEX.inputs_ForeColor;

                                break;
                            }

                            if (string.IsNullOrWhiteSpace(ecL.Text))
                            {
                                multiControlFlasher = time.controlFlasher(ecL, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);

                                validityList.Add(ecL.Name);

                                break;
                            }

                            ecL.BackColor = frmELNEBEX.inputs_BackColor;
                            ecL.ForeColor = frmELNEBEX.inputs_ForeColor;
                        }
                    }
                }

                foreach (Control aC in textAcceptEmailControls)
                {
                    if (aC.BackColor != frmELNEBEX.lightNavy2 && aC.ForeColor != frmELNEBEX.lightLightGrayText && validityList.Count > 0)
                    {
                        aC.BackColor = frmELNEBEX.lightNavy2;
                        aC.ForeColor = frmELNEBEX.lightLightGrayText;
                    }
                    else
                    {
                        multiControlFlasher = time.controlFlasher(aC, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, multiControlFlasher);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the components the designer registers, including the timer, so Dispose can release
        /// them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposing the container also disposes the timer, which stops further ticks once the form
        /// is closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tab control holds the email, text and a blank third tab. The
        /// timer is set to 50 ms. The FilePath column has width 0 so only file names show. Outlook
        /// is the checked radio button. The view-before-sending box starts checked, so sends
        /// default to Display. The radio buttons and that check box sit on the form itself, outside
        /// both tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEmail));
            this.panelEmailAndText = new Panel();
            this.label1 = new Label();
            this.tabControl3 = new TabControl();
            this.tpgSendEmail = new TabPage();
            this.btnSetupEmail = new Button();
            this.cmbSendEmailFrom = new ComboBox();
            this.lblSendEmailSent = new Label();
            this.cbxUseGmail = new CheckBox();
            this.btnSendEmailExit = new Button();
            this.cbkUseOutlook = new CheckBox();
            this.btnSendEmailSendEmail = new Button();
            this.lbvSendEmailAttachments = new ListView();
            this.FilePath = new ColumnHeader();
            this.FileName = new ColumnHeader();
            this.rtxtSendEmailSignature = new RichTextBox();
            this.rtxtSendEmailMessage = new RichTextBox();
            this.rtxtSendEmailSubject = new RichTextBox();
            this.rtxtSendEmailBCC = new RichTextBox();
            this.rtxtSendEmailCC = new RichTextBox();
            this.rtxtSendEmailTo = new RichTextBox();
            this.rtxtSendEmailFrom = new RichTextBox();
            this.lblSendEmailAttachmentSize = new Label();
            this.lblSendEmailAttachmentsAdd = new Label();
            this.label403 = new Label();
            this.label402 = new Label();
            this.label401 = new Label();
            this.label400 = new Label();
            this.label399 = new Label();
            this.label398 = new Label();
            this.label397 = new Label();
            this.tpgSendText = new TabPage();
            this.btnTextSetup = new Button();
            this.lblSendTextSent = new Label();
            this.btnSendTextSaveProvider = new Button();
            this.label411 = new Label();
            this.lblSendTextNotice = new Label();
            this.cmbSendTextSelectProvider = new ComboBox();
            this.cmbSendTextLoadNumber = new ComboBox();
            this.cmbSendTextSelectMessage = new ComboBox();
            this.cmbSendTextTo = new ComboBox();
            this.cmbSendTextFrom = new ComboBox();
            this.btnSendTextExit = new Button();
            this.btnSendTextUpdateProvider = new Button();
            this.btnSendTextSendText = new Button();
            this.rtxtSendTextMessage = new RichTextBox();
            this.rtxtSendTextSendersProviderEmail = new RichTextBox();
            this.rtxtSendTextSubject = new RichTextBox();
            this.richTextBox4 = new RichTextBox();
            this.richTextBox5 = new RichTextBox();
            this.richTextBox6 = new RichTextBox();
            this.label412 = new Label();
            this.label404 = new Label();
            this.label405 = new Label();
            this.label406 = new Label();
            this.label407 = new Label();
            this.label408 = new Label();
            this.label409 = new Label();
            this.tabPage10 = new TabPage();
            this.richTextBox7 = new RichTextBox();
            this.lbxSendEmailAttachments = new ListBox();
            this.rbtnUseGmail = new RadioButton();
            this.rbtnUseOutlook = new RadioButton();
            this.cbxSendEmailViewMessageBefore = new CheckBox();
            this.timerEmailText = new System.Windows.Forms.Timer(this.components);
            this.lblEmailAndTextNotice = new Label();
            this.lblSentViaOutlook = new Label();
            this.lblSentViaOutlookText = new Label();
            this.panelEmailAndText.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tpgSendEmail.SuspendLayout();
            this.tpgSendText.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEmailAndText
            // 
            this.panelEmailAndText.Controls.Add(this.label1);
            this.panelEmailAndText.Controls.Add(this.tabControl3);
            this.panelEmailAndText.Controls.Add(this.lbxSendEmailAttachments);
            this.panelEmailAndText.Location = new Point(12, 27);
            this.panelEmailAndText.Name = "panelEmailAndText";
            this.panelEmailAndText.Size = new Size(645, 631);
            this.panelEmailAndText.TabIndex = 453;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(257, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 30);
            this.label1.TabIndex = 208;
            this.label1.Text = "Sent!!!";
            this.label1.Visible = false;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tpgSendEmail);
            this.tabControl3.Controls.Add(this.tpgSendText);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Location = new Point(10, 38);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new Size(623, 571);
            this.tabControl3.TabIndex = 0;
            // 
            // tpgSendEmail
            // 
            this.tpgSendEmail.AllowDrop = true;
            this.tpgSendEmail.Controls.Add(this.lblSentViaOutlook);
            this.tpgSendEmail.Controls.Add(this.btnSetupEmail);
            this.tpgSendEmail.Controls.Add(this.cmbSendEmailFrom);
            this.tpgSendEmail.Controls.Add(this.lblSendEmailSent);
            this.tpgSendEmail.Controls.Add(this.cbxUseGmail);
            this.tpgSendEmail.Controls.Add(this.btnSendEmailExit);
            this.tpgSendEmail.Controls.Add(this.cbkUseOutlook);
            this.tpgSendEmail.Controls.Add(this.btnSendEmailSendEmail);
            this.tpgSendEmail.Controls.Add(this.lbvSendEmailAttachments);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailSignature);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailMessage);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailSubject);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailBCC);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailCC);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailTo);
            this.tpgSendEmail.Controls.Add(this.rtxtSendEmailFrom);
            this.tpgSendEmail.Controls.Add(this.lblSendEmailAttachmentSize);
            this.tpgSendEmail.Controls.Add(this.lblSendEmailAttachmentsAdd);
            this.tpgSendEmail.Controls.Add(this.label403);
            this.tpgSendEmail.Controls.Add(this.label402);
            this.tpgSendEmail.Controls.Add(this.label401);
            this.tpgSendEmail.Controls.Add(this.label400);
            this.tpgSendEmail.Controls.Add(this.label399);
            this.tpgSendEmail.Controls.Add(this.label398);
            this.tpgSendEmail.Controls.Add(this.label397);
            this.tpgSendEmail.Location = new Point(4, 22);
            this.tpgSendEmail.Name = "tpgSendEmail";
            this.tpgSendEmail.Padding = new Padding(3);
            this.tpgSendEmail.Size = new Size(615, 545);
            this.tpgSendEmail.TabIndex = 0;
            this.tpgSendEmail.Text = "Send Email";
            this.tpgSendEmail.UseVisualStyleBackColor = true;
            // 
            // btnSetupEmail
            // 
            this.btnSetupEmail.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnSetupEmail.Location = new Point(7, 515);
            this.btnSetupEmail.Name = "btnSetupEmail";
            this.btnSetupEmail.Size = new Size(93, 23);
            this.btnSetupEmail.TabIndex = 209;
            this.btnSetupEmail.Text = "Setup Email";
            this.btnSetupEmail.UseVisualStyleBackColor = true;
            this.btnSetupEmail.Click += new EventHandler(this.btnSetupEmail_Click);
            // 
            // cmbSendEmailFrom
            // 
            this.cmbSendEmailFrom.BackColor = SystemColors.Info;
            this.cmbSendEmailFrom.FlatStyle = FlatStyle.Popup;
            this.cmbSendEmailFrom.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendEmailFrom.FormattingEnabled = true;
            this.cmbSendEmailFrom.Location = new Point(103, 28);
            this.cmbSendEmailFrom.Name = "cmbSendEmailFrom";
            this.cmbSendEmailFrom.Size = new Size(486, 21);
            this.cmbSendEmailFrom.TabIndex = 186;
            // 
            // lblSendEmailSent
            // 
            this.lblSendEmailSent.AutoSize = true;
            this.lblSendEmailSent.BackColor = Color.Orange;
            this.lblSendEmailSent.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSendEmailSent.Location = new Point(148, 512);
            this.lblSendEmailSent.Name = "lblSendEmailSent";
            this.lblSendEmailSent.Size = new Size(80, 30);
            this.lblSendEmailSent.TabIndex = 208;
            this.lblSendEmailSent.Text = "Sent!!!";
            this.lblSendEmailSent.Visible = false;
            // 
            // cbxUseGmail
            // 
            this.cbxUseGmail.AutoSize = true;
            this.cbxUseGmail.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxUseGmail.Location = new Point(15, 220);
            this.cbxUseGmail.Name = "cbxUseGmail";
            this.cbxUseGmail.Size = new Size(76, 17);
            this.cbxUseGmail.TabIndex = 187;
            this.cbxUseGmail.Text = "Use gmail";
            this.cbxUseGmail.UseVisualStyleBackColor = true;
            this.cbxUseGmail.Visible = false;
            // 
            // btnSendEmailExit
            // 
            this.btnSendEmailExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSendEmailExit.BackColor = Color.DodgerBlue;
            this.btnSendEmailExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendEmailExit.ForeColor = Color.White;
            this.btnSendEmailExit.Location = new Point(535, 515);
            this.btnSendEmailExit.Name = "btnSendEmailExit";
            this.btnSendEmailExit.Size = new Size(54, 23);
            this.btnSendEmailExit.TabIndex = 190;
            this.btnSendEmailExit.Text = "Exit";
            this.btnSendEmailExit.UseVisualStyleBackColor = false;
            this.btnSendEmailExit.Click += new EventHandler(this.btnSendEmailExit_Click);
            // 
            // cbkUseOutlook
            // 
            this.cbkUseOutlook.AutoSize = true;
            this.cbkUseOutlook.Checked = true;
            this.cbkUseOutlook.CheckState = CheckState.Checked;
            this.cbkUseOutlook.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbkUseOutlook.Location = new Point(15, 197);
            this.cbkUseOutlook.Name = "cbkUseOutlook";
            this.cbkUseOutlook.Size = new Size(91, 17);
            this.cbkUseOutlook.TabIndex = 186;
            this.cbkUseOutlook.Text = "Use Outlook";
            this.cbkUseOutlook.UseVisualStyleBackColor = true;
            this.cbkUseOutlook.Visible = false;
            // 
            // btnSendEmailSendEmail
            // 
            this.btnSendEmailSendEmail.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendEmailSendEmail.Location = new Point(393, 515);
            this.btnSendEmailSendEmail.Name = "btnSendEmailSendEmail";
            this.btnSendEmailSendEmail.Size = new Size(111, 23);
            this.btnSendEmailSendEmail.TabIndex = 189;
            this.btnSendEmailSendEmail.Text = "Send Email";
            this.btnSendEmailSendEmail.UseVisualStyleBackColor = true;
            this.btnSendEmailSendEmail.Click += new EventHandler(this.btnSendEmailSendEmail_Click);
            // 
            // lbvSendEmailAttachments
            // 
            this.lbvSendEmailAttachments.BackColor = SystemColors.Info;
            this.lbvSendEmailAttachments.Columns.AddRange(new ColumnHeader[] {
            this.FilePath,
            this.FileName});
            this.lbvSendEmailAttachments.FullRowSelect = true;
            this.lbvSendEmailAttachments.GridLines = true;
            this.lbvSendEmailAttachments.HideSelection = false;
            this.lbvSendEmailAttachments.Location = new Point(102, 426);
            this.lbvSendEmailAttachments.Name = "lbvSendEmailAttachments";
            this.lbvSendEmailAttachments.Size = new Size(487, 82);
            this.lbvSendEmailAttachments.TabIndex = 1;
            this.lbvSendEmailAttachments.UseCompatibleStateImageBehavior = false;
            this.lbvSendEmailAttachments.View = View.List;
            // 
            // FilePath
            // 
            this.FilePath.Width = 0;
            // 
            // FileName
            // 
            this.FileName.Width = 250;
            // 
            // rtxtSendEmailSignature
            // 
            this.rtxtSendEmailSignature.Location = new Point(102, 350);
            this.rtxtSendEmailSignature.Name = "rtxtSendEmailSignature";
            this.rtxtSendEmailSignature.Size = new Size(486, 75);
            this.rtxtSendEmailSignature.TabIndex = 188;
            this.rtxtSendEmailSignature.Text = "Jane Doe\n555-010-0100 Tel\n555-010-0199 Fax\nwww.talnevik.com\nDelivering employee level support to the self-employed!\n\n";
            // 
            // rtxtSendEmailMessage
            // 
            this.rtxtSendEmailMessage.BackColor = SystemColors.Info;
            this.rtxtSendEmailMessage.Font = new Font("Segoe UI", 9F);
            this.rtxtSendEmailMessage.Location = new Point(102, 154);
            this.rtxtSendEmailMessage.Name = "rtxtSendEmailMessage";
            this.rtxtSendEmailMessage.Size = new Size(486, 194);
            this.rtxtSendEmailMessage.TabIndex = 188;
            this.rtxtSendEmailMessage.Text = "";
            // 
            // rtxtSendEmailSubject
            // 
            this.rtxtSendEmailSubject.BackColor = SystemColors.Info;
            this.rtxtSendEmailSubject.Location = new Point(102, 127);
            this.rtxtSendEmailSubject.Name = "rtxtSendEmailSubject";
            this.rtxtSendEmailSubject.Size = new Size(486, 24);
            this.rtxtSendEmailSubject.TabIndex = 188;
            this.rtxtSendEmailSubject.Text = "";
            // 
            // rtxtSendEmailBCC
            // 
            this.rtxtSendEmailBCC.Location = new Point(102, 102);
            this.rtxtSendEmailBCC.Name = "rtxtSendEmailBCC";
            this.rtxtSendEmailBCC.Size = new Size(486, 24);
            this.rtxtSendEmailBCC.TabIndex = 188;
            this.rtxtSendEmailBCC.Text = "";
            // 
            // rtxtSendEmailCC
            // 
            this.rtxtSendEmailCC.Location = new Point(102, 76);
            this.rtxtSendEmailCC.Name = "rtxtSendEmailCC";
            this.rtxtSendEmailCC.Size = new Size(486, 24);
            this.rtxtSendEmailCC.TabIndex = 188;
            this.rtxtSendEmailCC.Text = "";
            // 
            // rtxtSendEmailTo
            // 
            this.rtxtSendEmailTo.BackColor = Color.Orange;
            this.rtxtSendEmailTo.Location = new Point(102, 52);
            this.rtxtSendEmailTo.Name = "rtxtSendEmailTo";
            this.rtxtSendEmailTo.Size = new Size(486, 24);
            this.rtxtSendEmailTo.TabIndex = 187;
            this.rtxtSendEmailTo.Text = "";
            // 
            // rtxtSendEmailFrom
            // 
            this.rtxtSendEmailFrom.BackColor = SystemColors.Info;
            this.rtxtSendEmailFrom.Location = new Point(295, 28);
            this.rtxtSendEmailFrom.Name = "rtxtSendEmailFrom";
            this.rtxtSendEmailFrom.Size = new Size(313, 24);
            this.rtxtSendEmailFrom.TabIndex = 186;
            this.rtxtSendEmailFrom.Text = "";
            this.rtxtSendEmailFrom.Visible = false;
            // 
            // lblSendEmailAttachmentSize
            // 
            this.lblSendEmailAttachmentSize.AutoSize = true;
            this.lblSendEmailAttachmentSize.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSendEmailAttachmentSize.Location = new Point(24, 452);
            this.lblSendEmailAttachmentSize.Name = "lblSendEmailAttachmentSize";
            this.lblSendEmailAttachmentSize.Size = new Size(34, 13);
            this.lblSendEmailAttachmentSize.TabIndex = 0;
            this.lblSendEmailAttachmentSize.Text = "0 MB";
            // 
            // lblSendEmailAttachmentsAdd
            // 
            this.lblSendEmailAttachmentsAdd.AutoSize = true;
            this.lblSendEmailAttachmentsAdd.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSendEmailAttachmentsAdd.Location = new Point(24, 429);
            this.lblSendEmailAttachmentsAdd.Name = "lblSendEmailAttachmentsAdd";
            this.lblSendEmailAttachmentsAdd.Size = new Size(76, 13);
            this.lblSendEmailAttachmentsAdd.TabIndex = 0;
            this.lblSendEmailAttachmentsAdd.Text = "Attachments:";
            // 
            // label403
            // 
            this.label403.AutoSize = true;
            this.label403.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label403.Location = new Point(40, 353);
            this.label403.Name = "label403";
            this.label403.Size = new Size(60, 13);
            this.label403.TabIndex = 0;
            this.label403.Text = "Signature:";
            // 
            // label402
            // 
            this.label402.AutoSize = true;
            this.label402.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label402.Location = new Point(44, 157);
            this.label402.Name = "label402";
            this.label402.Size = new Size(56, 13);
            this.label402.TabIndex = 0;
            this.label402.Text = "Message:";
            // 
            // label401
            // 
            this.label401.AutoSize = true;
            this.label401.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label401.Location = new Point(52, 133);
            this.label401.Name = "label401";
            this.label401.Size = new Size(48, 13);
            this.label401.TabIndex = 0;
            this.label401.Text = "Subject:";
            // 
            // label400
            // 
            this.label400.AutoSize = true;
            this.label400.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label400.Location = new Point(69, 108);
            this.label400.Name = "label400";
            this.label400.Size = new Size(31, 13);
            this.label400.TabIndex = 0;
            this.label400.Text = "BCC:";
            // 
            // label399
            // 
            this.label399.AutoSize = true;
            this.label399.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label399.Location = new Point(76, 82);
            this.label399.Name = "label399";
            this.label399.Size = new Size(24, 13);
            this.label399.TabIndex = 0;
            this.label399.Text = "CC:";
            // 
            // label398
            // 
            this.label398.AutoSize = true;
            this.label398.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label398.Location = new Point(78, 58);
            this.label398.Name = "label398";
            this.label398.Size = new Size(22, 13);
            this.label398.TabIndex = 0;
            this.label398.Text = "To:";
            // 
            // label397
            // 
            this.label397.AutoSize = true;
            this.label397.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label397.Location = new Point(63, 32);
            this.label397.Name = "label397";
            this.label397.Size = new Size(37, 13);
            this.label397.TabIndex = 0;
            this.label397.Text = "From:";
            // 
            // tpgSendText
            // 
            this.tpgSendText.Controls.Add(this.lblSentViaOutlookText);
            this.tpgSendText.Controls.Add(this.btnTextSetup);
            this.tpgSendText.Controls.Add(this.lblSendTextSent);
            this.tpgSendText.Controls.Add(this.btnSendTextSaveProvider);
            this.tpgSendText.Controls.Add(this.label411);
            this.tpgSendText.Controls.Add(this.lblSendTextNotice);
            this.tpgSendText.Controls.Add(this.cmbSendTextSelectProvider);
            this.tpgSendText.Controls.Add(this.cmbSendTextLoadNumber);
            this.tpgSendText.Controls.Add(this.cmbSendTextSelectMessage);
            this.tpgSendText.Controls.Add(this.cmbSendTextTo);
            this.tpgSendText.Controls.Add(this.cmbSendTextFrom);
            this.tpgSendText.Controls.Add(this.btnSendTextExit);
            this.tpgSendText.Controls.Add(this.btnSendTextUpdateProvider);
            this.tpgSendText.Controls.Add(this.btnSendTextSendText);
            this.tpgSendText.Controls.Add(this.rtxtSendTextMessage);
            this.tpgSendText.Controls.Add(this.rtxtSendTextSendersProviderEmail);
            this.tpgSendText.Controls.Add(this.rtxtSendTextSubject);
            this.tpgSendText.Controls.Add(this.richTextBox4);
            this.tpgSendText.Controls.Add(this.richTextBox5);
            this.tpgSendText.Controls.Add(this.richTextBox6);
            this.tpgSendText.Controls.Add(this.label412);
            this.tpgSendText.Controls.Add(this.label404);
            this.tpgSendText.Controls.Add(this.label405);
            this.tpgSendText.Controls.Add(this.label406);
            this.tpgSendText.Controls.Add(this.label407);
            this.tpgSendText.Controls.Add(this.label408);
            this.tpgSendText.Controls.Add(this.label409);
            this.tpgSendText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tpgSendText.Location = new Point(4, 22);
            this.tpgSendText.Name = "tpgSendText";
            this.tpgSendText.Padding = new Padding(3);
            this.tpgSendText.Size = new Size(615, 545);
            this.tpgSendText.TabIndex = 1;
            this.tpgSendText.Text = "Send Text";
            this.tpgSendText.UseVisualStyleBackColor = true;
            // 
            // btnTextSetup
            // 
            this.btnTextSetup.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnTextSetup.Location = new Point(13, 423);
            this.btnTextSetup.Name = "btnTextSetup";
            this.btnTextSetup.Size = new Size(87, 27);
            this.btnTextSetup.TabIndex = 208;
            this.btnTextSetup.Text = "Setup Text";
            this.btnTextSetup.UseVisualStyleBackColor = true;
            this.btnTextSetup.Click += new EventHandler(this.btnTextSetup_Click);
            // 
            // lblSendTextSent
            // 
            this.lblSendTextSent.AutoSize = true;
            this.lblSendTextSent.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSendTextSent.Location = new Point(270, 510);
            this.lblSendTextSent.Name = "lblSendTextSent";
            this.lblSendTextSent.Size = new Size(80, 30);
            this.lblSendTextSent.TabIndex = 207;
            this.lblSendTextSent.Text = "Sent!!!";
            this.lblSendTextSent.Visible = false;
            // 
            // btnSendTextSaveProvider
            // 
            this.btnSendTextSaveProvider.Enabled = false;
            this.btnSendTextSaveProvider.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendTextSaveProvider.Location = new Point(425, 485);
            this.btnSendTextSaveProvider.Name = "btnSendTextSaveProvider";
            this.btnSendTextSaveProvider.Size = new Size(163, 23);
            this.btnSendTextSaveProvider.TabIndex = 206;
            this.btnSendTextSaveProvider.Text = "Save Provider Setup";
            this.btnSendTextSaveProvider.UseVisualStyleBackColor = true;
            this.btnSendTextSaveProvider.Visible = false;
            this.btnSendTextSaveProvider.Click += new EventHandler(this.BtnSendTextSaveProvider_Click);
            // 
            // label411
            // 
            this.label411.AutoSize = true;
            this.label411.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label411.Location = new Point(13, 490);
            this.label411.Name = "label411";
            this.label411.Size = new Size(87, 13);
            this.label411.TabIndex = 205;
            this.label411.Text = "Select Provider:";
            this.label411.Visible = false;
            // 
            // lblSendTextNotice
            // 
            this.lblSendTextNotice.AutoSize = true;
            this.lblSendTextNotice.BackColor = Color.Maroon;
            this.lblSendTextNotice.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblSendTextNotice.ForeColor = Color.White;
            this.lblSendTextNotice.Location = new Point(111, 352);
            this.lblSendTextNotice.Name = "lblSendTextNotice";
            this.lblSendTextNotice.Size = new Size(454, 105);
            this.lblSendTextNotice.TabIndex = 204;
            this.lblSendTextNotice.Text = "Receipient is not setup to receive texts from this service\r\n\r\nPlease set reciepient up before proceeding...\r\n\r\nYou may setup by selecting and saving the provider below";
            this.lblSendTextNotice.Visible = false;
            // 
            // cmbSendTextSelectProvider
            // 
            this.cmbSendTextSelectProvider.BackColor = SystemColors.Info;
            this.cmbSendTextSelectProvider.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendTextSelectProvider.FormattingEnabled = true;
            this.cmbSendTextSelectProvider.Location = new Point(103, 486);
            this.cmbSendTextSelectProvider.Name = "cmbSendTextSelectProvider";
            this.cmbSendTextSelectProvider.Size = new Size(316, 21);
            this.cmbSendTextSelectProvider.TabIndex = 203;
            this.cmbSendTextSelectProvider.Visible = false;
            this.cmbSendTextSelectProvider.SelectedIndexChanged += new EventHandler(this.CmbSendTextSelectProvider_SelectedIndexChanged);
            // 
            // cmbSendTextLoadNumber
            // 
            this.cmbSendTextLoadNumber.BackColor = SystemColors.Info;
            this.cmbSendTextLoadNumber.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendTextLoadNumber.FormattingEnabled = true;
            this.cmbSendTextLoadNumber.Location = new Point(103, 103);
            this.cmbSendTextLoadNumber.Name = "cmbSendTextLoadNumber";
            this.cmbSendTextLoadNumber.Size = new Size(486, 21);
            this.cmbSendTextLoadNumber.TabIndex = 203;
            this.cmbSendTextLoadNumber.SelectedIndexChanged += new EventHandler(this.CmbSendTextLoadNumber_SelectedIndexChanged);
            this.cmbSendTextLoadNumber.Leave += new EventHandler(this.CmbSendTextLoadNumber_Leave);
            // 
            // cmbSendTextSelectMessage
            // 
            this.cmbSendTextSelectMessage.BackColor = Color.Yellow;
            this.cmbSendTextSelectMessage.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendTextSelectMessage.FormattingEnabled = true;
            this.cmbSendTextSelectMessage.Location = new Point(103, 78);
            this.cmbSendTextSelectMessage.Name = "cmbSendTextSelectMessage";
            this.cmbSendTextSelectMessage.Size = new Size(486, 21);
            this.cmbSendTextSelectMessage.TabIndex = 203;
            this.cmbSendTextSelectMessage.SelectedIndexChanged += new EventHandler(this.CmbSendTextSelectMessage_SelectedIndexChanged);
            // 
            // cmbSendTextTo
            // 
            this.cmbSendTextTo.BackColor = Color.Orange;
            this.cmbSendTextTo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendTextTo.FormattingEnabled = true;
            this.cmbSendTextTo.Location = new Point(103, 54);
            this.cmbSendTextTo.Name = "cmbSendTextTo";
            this.cmbSendTextTo.Size = new Size(486, 21);
            this.cmbSendTextTo.TabIndex = 203;
            this.cmbSendTextTo.SelectedIndexChanged += new EventHandler(this.CmbSendTextTo_SelectedIndexChanged);
            // 
            // cmbSendTextFrom
            // 
            this.cmbSendTextFrom.BackColor = SystemColors.Info;
            this.cmbSendTextFrom.FlatStyle = FlatStyle.Popup;
            this.cmbSendTextFrom.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSendTextFrom.FormattingEnabled = true;
            this.cmbSendTextFrom.Location = new Point(103, 28);
            this.cmbSendTextFrom.Name = "cmbSendTextFrom";
            this.cmbSendTextFrom.Size = new Size(486, 21);
            this.cmbSendTextFrom.TabIndex = 203;
            // 
            // btnSendTextExit
            // 
            this.btnSendTextExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSendTextExit.BackColor = Color.DodgerBlue;
            this.btnSendTextExit.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnSendTextExit.ForeColor = Color.White;
            this.btnSendTextExit.Location = new Point(535, 515);
            this.btnSendTextExit.Name = "btnSendTextExit";
            this.btnSendTextExit.Size = new Size(54, 23);
            this.btnSendTextExit.TabIndex = 202;
            this.btnSendTextExit.Text = "Exit";
            this.btnSendTextExit.UseVisualStyleBackColor = false;
            this.btnSendTextExit.Click += new EventHandler(this.BtnSendTextExit_Click);
            // 
            // btnSendTextUpdateProvider
            // 
            this.btnSendTextUpdateProvider.Enabled = false;
            this.btnSendTextUpdateProvider.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendTextUpdateProvider.Location = new Point(102, 514);
            this.btnSendTextUpdateProvider.Name = "btnSendTextUpdateProvider";
            this.btnSendTextUpdateProvider.Size = new Size(137, 23);
            this.btnSendTextUpdateProvider.TabIndex = 201;
            this.btnSendTextUpdateProvider.Text = "Update Provider Info";
            this.btnSendTextUpdateProvider.UseVisualStyleBackColor = true;
            this.btnSendTextUpdateProvider.Visible = false;
            this.btnSendTextUpdateProvider.Click += new EventHandler(this.BtnSendTextUpdateProvider_Click);
            // 
            // btnSendTextSendText
            // 
            this.btnSendTextSendText.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendTextSendText.Location = new Point(393, 515);
            this.btnSendTextSendText.Name = "btnSendTextSendText";
            this.btnSendTextSendText.Size = new Size(111, 23);
            this.btnSendTextSendText.TabIndex = 201;
            this.btnSendTextSendText.Text = "Send Text";
            this.btnSendTextSendText.UseVisualStyleBackColor = true;
            this.btnSendTextSendText.Click += new EventHandler(this.BtnSendTextSendText_Click);
            // 
            // rtxtSendTextMessage
            // 
            this.rtxtSendTextMessage.BackColor = SystemColors.Info;
            this.rtxtSendTextMessage.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtxtSendTextMessage.Location = new Point(103, 154);
            this.rtxtSendTextMessage.Name = "rtxtSendTextMessage";
            this.rtxtSendTextMessage.Size = new Size(486, 113);
            this.rtxtSendTextMessage.TabIndex = 197;
            this.rtxtSendTextMessage.Text = "";
            // 
            // rtxtSendTextSendersProviderEmail
            // 
            this.rtxtSendTextSendersProviderEmail.BackColor = SystemColors.Info;
            this.rtxtSendTextSendersProviderEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtxtSendTextSendersProviderEmail.Location = new Point(195, 458);
            this.rtxtSendTextSendersProviderEmail.Name = "rtxtSendTextSendersProviderEmail";
            this.rtxtSendTextSendersProviderEmail.Size = new Size(393, 24);
            this.rtxtSendTextSendersProviderEmail.TabIndex = 198;
            this.rtxtSendTextSendersProviderEmail.Text = "";
            this.rtxtSendTextSendersProviderEmail.Visible = false;
            // 
            // rtxtSendTextSubject
            // 
            this.rtxtSendTextSubject.BackColor = SystemColors.Info;
            this.rtxtSendTextSubject.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtxtSendTextSubject.Location = new Point(103, 127);
            this.rtxtSendTextSubject.Name = "rtxtSendTextSubject";
            this.rtxtSendTextSubject.Size = new Size(486, 24);
            this.rtxtSendTextSubject.TabIndex = 198;
            this.rtxtSendTextSubject.Text = "";
            // 
            // richTextBox4
            // 
            this.richTextBox4.Location = new Point(36, 308);
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.Size = new Size(49, 24);
            this.richTextBox4.TabIndex = 199;
            this.richTextBox4.Text = "";
            this.richTextBox4.Visible = false;
            // 
            // richTextBox5
            // 
            this.richTextBox5.Location = new Point(32, 280);
            this.richTextBox5.Name = "richTextBox5";
            this.richTextBox5.Size = new Size(57, 24);
            this.richTextBox5.TabIndex = 200;
            this.richTextBox5.Text = "";
            this.richTextBox5.Visible = false;
            // 
            // richTextBox6
            // 
            this.richTextBox6.BackColor = SystemColors.Info;
            this.richTextBox6.Location = new Point(102, 269);
            this.richTextBox6.Name = "richTextBox6";
            this.richTextBox6.Size = new Size(487, 80);
            this.richTextBox6.TabIndex = 196;
            this.richTextBox6.Text = "";
            // 
            // label412
            // 
            this.label412.AutoSize = true;
            this.label412.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label412.Location = new Point(10, 463);
            this.label412.Name = "label412";
            this.label412.Size = new Size(187, 13);
            this.label412.TabIndex = 190;
            this.label412.Text = "Sender's Email From Text Received:";
            this.label412.Visible = false;
            // 
            // label404
            // 
            this.label404.AutoSize = true;
            this.label404.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label404.Location = new Point(44, 157);
            this.label404.Name = "label404";
            this.label404.Size = new Size(56, 13);
            this.label404.TabIndex = 189;
            this.label404.Text = "Message:";
            // 
            // label405
            // 
            this.label405.AutoSize = true;
            this.label405.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label405.Location = new Point(52, 133);
            this.label405.Name = "label405";
            this.label405.Size = new Size(48, 13);
            this.label405.TabIndex = 190;
            this.label405.Text = "Subject:";
            // 
            // label406
            // 
            this.label406.AutoSize = true;
            this.label406.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label406.Location = new Point(18, 108);
            this.label406.Name = "label406";
            this.label406.Size = new Size(82, 13);
            this.label406.TabIndex = 191;
            this.label406.Text = "Load Number:";
            // 
            // label407
            // 
            this.label407.AutoSize = true;
            this.label407.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label407.Location = new Point(11, 82);
            this.label407.Name = "label407";
            this.label407.Size = new Size(89, 13);
            this.label407.TabIndex = 192;
            this.label407.Text = "Select Message:";
            // 
            // label408
            // 
            this.label408.AutoSize = true;
            this.label408.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label408.Location = new Point(78, 58);
            this.label408.Name = "label408";
            this.label408.Size = new Size(22, 13);
            this.label408.TabIndex = 193;
            this.label408.Text = "To:";
            // 
            // label409
            // 
            this.label409.AutoSize = true;
            this.label409.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label409.Location = new Point(63, 32);
            this.label409.Name = "label409";
            this.label409.Size = new Size(37, 13);
            this.label409.TabIndex = 194;
            this.label409.Text = "From:";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.richTextBox7);
            this.tabPage10.Location = new Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new Padding(3);
            this.tabPage10.Size = new Size(615, 545);
            this.tabPage10.TabIndex = 2;
            this.tabPage10.Text = " ";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // richTextBox7
            // 
            this.richTextBox7.BackColor = SystemColors.Info;
            this.richTextBox7.Location = new Point(19, 304);
            this.richTextBox7.Name = "richTextBox7";
            this.richTextBox7.Size = new Size(576, 236);
            this.richTextBox7.TabIndex = 195;
            this.richTextBox7.Text = resources.GetString("richTextBox7.Text");
            this.richTextBox7.Visible = false;
            // 
            // lbxSendEmailAttachments
            // 
            this.lbxSendEmailAttachments.AllowDrop = true;
            this.lbxSendEmailAttachments.BackColor = SystemColors.Info;
            this.lbxSendEmailAttachments.ColumnWidth = 243;
            this.lbxSendEmailAttachments.FormattingEnabled = true;
            this.lbxSendEmailAttachments.Location = new Point(116, 534);
            this.lbxSendEmailAttachments.MultiColumn = true;
            this.lbxSendEmailAttachments.Name = "lbxSendEmailAttachments";
            this.lbxSendEmailAttachments.Size = new Size(486, 69);
            this.lbxSendEmailAttachments.TabIndex = 184;
            this.lbxSendEmailAttachments.Visible = false;
            // 
            // rbtnUseGmail
            // 
            this.rbtnUseGmail.AutoSize = true;
            this.rbtnUseGmail.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.rbtnUseGmail.Location = new Point(149, 664);
            this.rbtnUseGmail.Name = "rbtnUseGmail";
            this.rbtnUseGmail.Size = new Size(94, 23);
            this.rbtnUseGmail.TabIndex = 210;
            this.rbtnUseGmail.Text = "Use Gmail";
            this.rbtnUseGmail.UseVisualStyleBackColor = true;
            // 
            // rbtnUseOutlook
            // 
            this.rbtnUseOutlook.AutoSize = true;
            this.rbtnUseOutlook.Checked = true;
            this.rbtnUseOutlook.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.rbtnUseOutlook.Location = new Point(17, 664);
            this.rbtnUseOutlook.Name = "rbtnUseOutlook";
            this.rbtnUseOutlook.Size = new Size(109, 23);
            this.rbtnUseOutlook.TabIndex = 209;
            this.rbtnUseOutlook.TabStop = true;
            this.rbtnUseOutlook.Text = "Use Outlook";
            this.rbtnUseOutlook.UseVisualStyleBackColor = true;
            // 
            // cbxSendEmailViewMessageBefore
            // 
            this.cbxSendEmailViewMessageBefore.AutoSize = true;
            this.cbxSendEmailViewMessageBefore.Checked = true;
            this.cbxSendEmailViewMessageBefore.CheckState = CheckState.Checked;
            this.cbxSendEmailViewMessageBefore.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.cbxSendEmailViewMessageBefore.Location = new Point(430, 665);
            this.cbxSendEmailViewMessageBefore.Name = "cbxSendEmailViewMessageBefore";
            this.cbxSendEmailViewMessageBefore.Size = new Size(227, 23);
            this.cbxSendEmailViewMessageBefore.TabIndex = 185;
            this.cbxSendEmailViewMessageBefore.Text = "View message before sending";
            this.cbxSendEmailViewMessageBefore.UseVisualStyleBackColor = true;
            // 
            // timerEmailText
            // 
            this.timerEmailText.Interval = 50;
            this.timerEmailText.Tick += new EventHandler(this.timerEmailText_Tick);
            // 
            // lblEmailAndTextNotice
            // 
            this.lblEmailAndTextNotice.AutoSize = true;
            this.lblEmailAndTextNotice.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblEmailAndTextNotice.ForeColor = Color.WhiteSmoke;
            this.lblEmailAndTextNotice.Location = new Point(12, 2);
            this.lblEmailAndTextNotice.Name = "lblEmailAndTextNotice";
            this.lblEmailAndTextNotice.Size = new Size(645, 20);
            this.lblEmailAndTextNotice.TabIndex = 209;
            this.lblEmailAndTextNotice.Text = "To use this feature, please make sure you have Microsoft Outlook installed, setup and open";
            this.lblEmailAndTextNotice.Visible = false;
            // 
            // lblSentViaOutlook
            // 
            this.lblSentViaOutlook.BackColor = Color.Orange;
            this.lblSentViaOutlook.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblSentViaOutlook.Location = new Point(120, 201);
            this.lblSentViaOutlook.MaximumSize = new Size(448, 42);
            this.lblSentViaOutlook.MinimumSize = new Size(448, 42);
            this.lblSentViaOutlook.Name = "lblSentViaOutlook";
            this.lblSentViaOutlook.Size = new Size(448, 42);
            this.lblSentViaOutlook.TabIndex = 210;
            this.lblSentViaOutlook.Text = "Message sent to Outlook.\r\nPlease make sure that the process is complete on Outlook";
            this.lblSentViaOutlook.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSentViaOutlook.Visible = false;
            // 
            // lblSentViaOutlookText
            // 
            this.lblSentViaOutlookText.BackColor = Color.Orange;
            this.lblSentViaOutlookText.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblSentViaOutlookText.Location = new Point(119, 187);
            this.lblSentViaOutlookText.MaximumSize = new Size(448, 42);
            this.lblSentViaOutlookText.MinimumSize = new Size(448, 42);
            this.lblSentViaOutlookText.Name = "lblSentViaOutlookText";
            this.lblSentViaOutlookText.Size = new Size(448, 42);
            this.lblSentViaOutlookText.TabIndex = 211;
            this.lblSentViaOutlookText.Text = "Message sent to Outlook.\r\nPlease make sure that the process is complete on Outlook";
            this.lblSentViaOutlookText.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSentViaOutlookText.Visible = false;
            // 
            // frmEmail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSlateGray;
            this.ClientSize = new Size(670, 691);
            this.Controls.Add(this.rbtnUseGmail);
            this.Controls.Add(this.rbtnUseOutlook);
            this.Controls.Add(this.lblEmailAndTextNotice);
            this.Controls.Add(this.panelEmailAndText);
            this.Controls.Add(this.cbxSendEmailViewMessageBefore);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmail";
            this.Text = "ELNEBEX - Email & Text";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmEmail_Load);
            this.panelEmailAndText.ResumeLayout(false);
            this.panelEmailAndText.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tpgSendEmail.ResumeLayout(false);
            this.tpgSendEmail.PerformLayout();
            this.tpgSendText.ResumeLayout(false);
            this.tpgSendText.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelEmailAndText;
        private TabControl tabControl3;
        private TabPage tpgSendEmail;
        private ComboBox cmbSendEmailFrom;
        private Label lblSendEmailSent;
        private CheckBox cbxUseGmail;
        private Button btnSendEmailExit;
        private CheckBox cbkUseOutlook;
        private Button btnSendEmailSendEmail;
        /// <summary>
        /// Two columns: the hidden full path the send handler reads, and the visible file name.
        /// </summary>
        private ListView lbvSendEmailAttachments;
        private ColumnHeader FilePath;
        private ColumnHeader FileName;
        private RichTextBox rtxtSendEmailSignature;
        private RichTextBox rtxtSendEmailMessage;
        private RichTextBox rtxtSendEmailSubject;
        private RichTextBox rtxtSendEmailBCC;
        private RichTextBox rtxtSendEmailCC;
        private RichTextBox rtxtSendEmailTo;
        private RichTextBox rtxtSendEmailFrom;
        /// <summary>
        /// Shared by both tabs: its state decides Display or Send for email and text alike.
        /// </summary>
        private CheckBox cbxSendEmailViewMessageBefore;
        private Label lblSendEmailAttachmentSize;
        private Label lblSendEmailAttachmentsAdd;
        private Label label403;
        private Label label402;
        private Label label401;
        private Label label400;
        private Label label399;
        private Label label398;
        private Label label397;
        private TabPage tpgSendText;
        private Label lblSendTextSent;
        private Button btnSendTextSaveProvider;
        private Label label411;
        private Label lblSendTextNotice;
        private ComboBox cmbSendTextSelectProvider;
        private ComboBox cmbSendTextLoadNumber;
        private ComboBox cmbSendTextSelectMessage;
        private ComboBox cmbSendTextTo;
        private ComboBox cmbSendTextFrom;
        private Button btnSendTextExit;
        private Button btnSendTextUpdateProvider;
        private Button btnSendTextSendText;
        private RichTextBox rtxtSendTextMessage;
        /// <summary>
        /// Holds the gateway address that the Save button writes to the database. It must keep the
        /// "digits@" prefix to be saved.
        /// </summary>
        private RichTextBox rtxtSendTextSendersProviderEmail;
        private RichTextBox rtxtSendTextSubject;
        private RichTextBox richTextBox4;
        private RichTextBox richTextBox5;
        /// <summary>
        /// Shows the load summary that getText_Data writes for the chosen load.
        /// </summary>
        private RichTextBox richTextBox6;
        private Label label412;
        private Label label404;
        private Label label405;
        private Label label406;
        private Label label407;
        private Label label408;
        private Label label409;
        private TabPage tabPage10;
        private RichTextBox richTextBox7;
        private ListBox lbxSendEmailAttachments;
        private Label label1;
        /// <summary>
        /// Drives the notice flash and the field checks, and is created with the components
        /// container so it is disposed with the form.
        /// </summary>
        private System.Windows.Forms.Timer timerEmailText;
        /// <summary>
        /// Gmail is used only when this is checked and the sender has stored Gmail credentials;
        /// otherwise sends go through Outlook.
        /// </summary>
        private RadioButton rbtnUseGmail;
        private RadioButton rbtnUseOutlook;
        private Label lblEmailAndTextNotice;
        private Button btnSetupEmail;
        private Button btnTextSetup;
        private Label lblSentViaOutlook;
        private Label lblSentViaOutlookText;
    }
}
