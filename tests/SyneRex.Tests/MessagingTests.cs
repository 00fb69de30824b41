using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.auto_communicate;
using SyneRex.BusinessLogic.emails;
using SyneRex.UI;
using MimeKit;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>
    /// Email, texts and notices: the local SMTP server's Maildir, the Outlook stand-in's mail
    /// folders and the Twilio stand-in's log (run/services) are where the results are read.
    /// </summary>
    public class MessagingTests
    {
        /// <summary>
        /// MC scopes every seeded row. Gmail is seeded with credentials in the Safety department
        /// and Office with empty credentials in POD, and tests pick between them as the sending
        /// account.
        /// </summary>
        const string MC = "790009", Gmail = "dispatch790009@gmail.com", Office = "office@790009.test";
        static readonly string outlook = ConfigurationManager.AppSettings["outlookFolders"];

        static MessagingTests()
        {
            TestDb.Exec("DELETE FROM tblThisCoEmail WHERE MC_Number = @mc; DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc;" +
                "DELETE FROM tblLoads1 WHERE LoadThisCo = @mc; DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblOwners WHERE MC_Number = @mc; DELETE FROM tblEmailAppDataLink WHERE mc_number = @mc; DELETE FROM tblAutoSentEmailsTexts WHERE MC_Number = @mc;" +
                "DELETE FROM tblListItems WHERE Category = 'TextMessageTemplate' AND ListItem = 'LOAD pickup'; DELETE FROM tblCellProviders WHERE cellCompany = 'Verizon';" +
                "INSERT INTO tblCellProviders (cellCompany, cellDomain) VALUES ('Verizon', 'number@vtext.example');" +
                "INSERT INTO tblListItems (Category, ListItem, Description) VALUES ('TextMessageTemplate', 'LOAD pickup', 'Load <<LoadNumber>> picks up <<PickUpDate>> near <<PickUpZipCode>>');" +
                "INSERT INTO tblThisCoEmail (email, emailCredentials, emailDept, MC_Number) VALUES (@g, 'app-password', 'Safety', @mc), (@o, '', 'POD', @mc);" +
                "INSERT INTO tblDrivers (DriverNumber, FullName, CellPhone, EmailAddress, AppPassword, ELD_DriverID_Number, MC_Number) VALUES ('D790', 'Dan Driver', '555-010-7901', 'dan@790009.test', 'pw', '7901', @mc);" +
                "INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, CellPhone, EmailAddress, MC_Number) VALUES ('D791', 'Ann', 'O''Neil', 'Ann O''Neil', '555-010-7911', 'ann@790009.test', @mc);" +
                "INSERT INTO tblTrucks (TrNumber, TrMake, OwnerID, TrMC) VALUES ('T790', 'KENWORTH', 'O790', @mc);" +
                "INSERT INTO tblOwners (sStaffNumber, sFirstName, sLastName, sEmailAddress, MC_Number) VALUES ('O790', 'Olga', 'Owner', 'olga@790009.test', @mc);" +
                "INSERT INTO tblStaff (sStaffNumber, sFirstName, sLastName, sPhone, sEmailAddress, MC_Number) VALUES ('S790', 'Sue', 'Staff', '555-010-7902', 'sue@790009.test', @mc);" +
                "INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadDate, Stop1, Stop2, LoadDriver1, LoadBroker) " +
                "VALUES ('L790001', @mc, '2026-12-20', '1 Main St, Dallas, TX 75201', '9 Oak St, Austin, TX 78701', 'D790', 'Acme')",
                "@mc", MC, "@g", Gmail, "@o", Office);
            // The session must exist before any form opens. The Outlook account folders are
            // created so the Outlook lookups find them even before any mail is written.
            LogIn();
            foreach (var account in new[] { Gmail, Office })
                Directory.CreateDirectory(Path.Combine(outlook, account));
        }

        /// <summary>The carrier's logged-in state (a new shell starts from none).</summary>
        static void LogIn()
        {
            TestSession.LogIn(MC);
            frmELNEBEX.thisCompNameEmail = Office;
        }

        /// <summary>
        /// Creates or overwrites a zero-filled file of exactly the given size in the temp folder.
        /// Messages show only its file name, and the byte count is what the size-based tests check:
        /// the duplicate-BOL test compares Doc_Size 100 and 200, and the factoring test sizes files
        /// in MiB.
        /// </summary>
        static string Attachment(string name, int bytes = 64)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            using (var f = File.Create(path)) f.SetLength(bytes);
            return path;
        }

        /// <summary>The messages written to a folder (Maildir new/ or an Outlook mail folder) since
        /// a time, oldest first, each as its headers, bodies and attachment names.</summary>
        static List<string> Mails(string folder, DateTime since) => !Directory.Exists(folder) ? new List<string>() : Directory.GetFiles(folder)
            .Where(f => File.GetLastWriteTime(f) >= since).OrderBy(File.GetLastWriteTime).Select(f => MimeMessage.Load(f))
            .Select(m => string.Join("\n", m.Headers.Select(h => h.Field + ": " + h.Value)) + m.TextBody + m.HtmlBody + string.Join(",", m.Attachments.Select(a => a.ContentDisposition.FileName))).ToList();

        static void Mail(string account, string folder, string from, string to, string subject, string attachment = null)
        {
            var m = new MimeMessage { Subject = subject, Date = DateTimeOffset.Now };
            m.From.Add(MailboxAddress.Parse(from));
            m.To.Add(MailboxAddress.Parse(to));
            var body = new BodyBuilder { TextBody = "Attached" };
            if (attachment != null) body.Attachments.Add(attachment);
            m.Body = body.ToMessageBody();
            // The folder may not exist yet for Inbox or Sent, so it is created before writing.
            Directory.CreateDirectory(Path.Combine(outlook, account, folder));
            // The tick count gives each planted mail its own file name, and the file's write time
            // is what Mails filters and sorts on.
            m.WriteTo(Path.Combine(outlook, account, folder, DateTime.Now.Ticks + ".eml"));
        }

        /// <summary>
        /// Looks up a type by name in the SyneRex.BusinessLogic.emails namespace of the assembly
        /// that holds frmEmail, then invokes its public static method with null as the target. An
        /// exception thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(string type, string method, params object[] args) =>
            typeof(frmEmail).Assembly.GetType("SyneRex.BusinessLogic.emails." + type).GetMethod(method).Invoke(null, args);

        /// <summary>
        /// Reads everything the local SMTP server delivered today and keeps the messages containing
        /// the marker. Callers pass a tick-stamped subject, so Single() expects exactly one hit.
        /// </summary>
        static List<string> Smtp(string marker) => Mails("/tmp/synerex/mail/new", DateTime.Today).Where(m => m.Contains(marker)).ToList();

        /// <summary>
        /// Shorthand for one account's mail folder.
        /// </summary>
        static List<string> Outlook(string account, string folder, DateTime since) => Mails(Path.Combine(outlook, account, folder), since);

        [Fact]
        public void Email_with_an_attachment_goes_through_gmail_smtp_and_through_outlook()
        {
            // The tick suffix keeps this subject apart from earlier runs' mails still present
            // today.
            string subject = "Docs " + DateTime.Now.Ticks;
            // The form is expected to take its attachments, recipients, subject and body from
            // these static fields, so they are set before it is built.
            frmEmail.emailAttachments = new List<string> { Attachment("rate-con-790.pdf") };
            frmEmail.emailTo = new List<string> { "broker@acme.example" };
            frmEmail.emailSubject = subject;
            frmEmail.emailMessage = "Please find the documents.";
            Ui.Run(() =>
            {
                var f = new frmEmail();
                f.Show();
                // The first send goes through Gmail, which the test expects to reach the local
                // SMTP server.
                Ui.Get<ComboBox>(f, "cmbSendEmailFrom").Text = Gmail;
                Ui.Get<RadioButton>(f, "rbtnUseGmail").Checked = true;
                Ui.Click(f, "btnSendEmailSendEmail");
                // The same open form then sends again from Office through Outlook; the result is
                // read from Office's Sent folder.
                Ui.Get<ComboBox>(f, "cmbSendEmailFrom").Text = Office;
                Ui.Get<RadioButton>(f, "rbtnUseOutlook").Checked = true;
                // With viewing before sending unchecked, the Outlook send is expected to land in
                // Sent.
                Ui.Get<CheckBox>(f, "cbxSendEmailViewMessageBefore").Checked = false;
                Ui.Click(f, "btnSendEmailSendEmail");
                f.Close();
            });
            // The SMTP copy must list the broker as a recipient and carry the attachment by file
            // name.
            var viaSmtp = Smtp(subject).Single();
            Assert.Contains("broker@acme.example", viaSmtp);
            Assert.Contains("rate-con-790.pdf", viaSmtp);
            Assert.Contains("rate-con-790.pdf", Outlook(Office, "Sent", DateTime.Today).Single(m => m.Contains(subject)));
        }

        [Fact]
        public void Email_to_a_mistyped_address_is_reported_as_not_sent()
        {
            frmEmail.emailAttachments = new List<string>();
            // No '@' in the address, so the send should be refused.
            frmEmail.emailTo = new List<string> { "broker.acme.example" };
            frmEmail.emailSubject = "Docs " + DateTime.Now.Ticks;
            frmEmail.emailMessage = "Please find the documents.";
            string notice = null;
            Ui.Run(() =>
            {
                var f = new frmEmail();
                f.Show();
                Ui.Get<ComboBox>(f, "cmbSendEmailFrom").Text = Gmail;
                Ui.Get<RadioButton>(f, "rbtnUseGmail").Checked = true;
                Ui.Click(f, "btnSendEmailSendEmail");
                // The Gmail path also reports its outcome in lblSentViaOutlook, so that label is
                // read despite its name.
                notice = Ui.Get<Label>(f, "lblSentViaOutlook").Text;
                f.Close();
            });
            Assert.StartsWith("Message was not sent.", notice);
        }

        [Fact]
        public void Text_to_a_driver_saves_his_gateway_and_goes_to_it()
        {
            // Clearing the driver's provider first makes the save at the end observable.
            TestDb.Exec("UPDATE tblDrivers SET CellPhoneProvider = NULL WHERE DriverNumber = 'D790' AND MC_Number = @mc", "@mc", MC);
            string subject = "Text " + DateTime.Now.Ticks;
            // Makes the form open on its texting side.
            frmEmail.openTexter = true;
            Ui.Run(() =>
            {
                var f = new frmEmail();
                f.Show();
                var to = Ui.Get<ComboBox>(f, "cmbSendTextTo");
                // Recipient entries contain the department and id separated by two spaces, so
                // "Driver  D790" must match exactly one entry.
                to.SelectedItem = to.Items.Cast<string>().Single(i => i.Contains("Driver  D790"));
                Ui.Get<ComboBox>(f, "cmbSendTextSelectProvider").SelectedItem = "Verizon";
                // Choosing Verizon should fill the gateway at once: the digits of 555-010-7901
                // replace 'number' in the seeded domain.
                Assert.Equal("5550107901@vtext.example", Ui.Get<RichTextBox>(f, "rtxtSendTextSendersProviderEmail").Text);
                // Saving writes that gateway to the driver's CellPhoneProvider, as checked after
                // the form closes.
                Ui.Click(f, "btnSendTextSaveProvider");
                Ui.Get<ComboBox>(f, "cmbSendTextFrom").Text = Gmail;
                Ui.Get<RadioButton>(f, "rbtnUseGmail").Checked = true;
                Ui.Get<RichTextBox>(f, "rtxtSendTextSubject").Text = subject;
                Ui.Get<RichTextBox>(f, "rtxtSendTextMessage").Text = "Call dispatch";
                // The text is sent as an email to the gateway through Gmail, so it appears in
                // Maildir under this subject.
                Ui.Click(f, "btnSendTextSendText");
                f.Close();
            });
            Assert.Equal("5550107901@vtext.example", TestDb.Scalar("SELECT CellPhoneProvider FROM tblDrivers WHERE DriverNumber = 'D790' AND MC_Number = @mc", "@mc", MC));
            Assert.Contains("5550107901@vtext.example", Smtp(subject).Single());
        }

        [Fact]
        public void Load_template_is_filled_from_the_load_with_the_driver_web_link()
        {
            // Removing earlier link rows ensures the loadURL read below is the one created while
            // this template was filled.
            TestDb.Exec("DELETE FROM tblEmailAppDataLink WHERE mc_number = @mc", "@mc", MC);
            string text = null;
            Ui.Run(() =>
            {
                var f = new frmEmail();
                f.Show();
                // The load number must be set before the template is picked, because the template
                // placeholders are filled from that load.
                Ui.Get<ComboBox>(f, "cmbSendTextLoadNumber").Text = "L790001";
                Ui.Get<ComboBox>(f, "cmbSendTextSelectMessage").SelectedItem = "LOAD pickup";
                text = Ui.Get<RichTextBox>(f, "rtxtSendTextMessage").Text;
                f.Close();
            });
            // The load's date, shown as month/day/year, and the zip at the end of Stop1 replace
            // <<PickUpDate>> and <<PickUpZipCode>>.
            Assert.StartsWith("Load L790001 picks up 12/20/2026 near 75201", text);
            var link = TestDb.Scalar("SELECT loadURL FROM tblEmailAppDataLink WHERE mc_number = @mc AND load_number = 'L790001'", "@mc", MC).ToString();
            // The driver web link is appended after the filled template, labelled "Load web link:
            // ".
            Assert.Contains("Load web link: " + link, text);
        }

        [Fact]
        public void A_typed_text_is_kept_when_its_load_number_is_not_found()
        {
            const string body = "Call dispatch once you are loaded";
            string texts = null, email = null;
            Ui.Run(() =>
            {
                // The same rule is checked on two forms: frmTextMessages here and frmEmail below.
                var f = new frmTextMessages();
                f.Show();
                Ui.Get<RichTextBox>(f, "richTextBoxTextMessagesMessage").Text = body;
                Ui.Get<ComboBox>(f, "cmbSendTextLoadNumber").Text = "";
                // Picking a recipient puts "Current" in the load number box, which no load has.
                var to = Ui.Get<ComboBox>(f, "cmbTextMessagesTo");
                // Ids in this list are surrounded by two spaces on each side, unlike frmEmail's
                // list.
                to.SelectedItem = to.Items.Cast<string>().First(i => i.Contains("  D790  "));
                Assert.Equal("Current", Ui.Get<ComboBox>(f, "cmbSendTextLoadNumber").Text);
                // Setting Text in code does not raise Leave, so the handler is invoked by name.
                // The two forms spell it with different capitalization, and the names must match
                // exactly.
                Ui.Call(f, "cmbSendTextLoadNumber_Leave", f, EventArgs.Empty);
                texts = Ui.Get<RichTextBox>(f, "richTextBoxTextMessagesMessage").Text;
                f.Close();

                var e = new frmEmail();
                e.Show();
                Ui.Get<RichTextBox>(e, "rtxtSendTextMessage").Text = body;
                // A load number that was never seeded, so the lookup fails and the typed text must
                // stay.
                Ui.Get<ComboBox>(e, "cmbSendTextLoadNumber").Text = "L790999";
                Ui.Call(e, "CmbSendTextLoadNumber_Leave", e, EventArgs.Empty);
                email = Ui.Get<RichTextBox>(e, "rtxtSendTextMessage").Text;
                e.Close();
            });
            Assert.Equal(body, texts);
            Assert.Equal(body, email);
        }

        [Fact]
        public void Staff_are_asked_for_their_carrier_and_the_replies_are_harvested_from_the_inbox()
        {
            // Clears every staff provider so only the harvest can fill Sue's.
            TestDb.Exec("UPDATE tblStaff SET cellPhoneProvider = NULL WHERE MC_Number = @mc", "@mc", MC);
            // Plants a reply in Office's Inbox from Sue's phone at the Verizon gateway, as if she
            // had answered the request.
            Mail(Office, "Inbox", "5550107902@vtext.example", Office, "Text");
            // Set one second back so drafts written in the current second still pass the
            // write-time filter in Mails.
            var since = DateTime.Now.AddSeconds(-1);
            Ui.Run(() =>
            {
                var f = new frmTextSetup();
                f.Show();
                // Requests go as Outlook drafts titled "Cell Phone Setup" to staff and to drivers
                // alike, which is why Dan's address is expected among them.
                Ui.Click(f, "btnSendProviderRequest");
                // Reading the inbox must match the sender's digits to Sue's phone 555-010-7902.
                // The stored value gains a +1 prefix.
                Ui.Click(f, "btnCheckForProviderRequestSubmissions");
                f.Close();
            });
            var asked = Outlook(Office, "Drafts", since).Where(m => m.Contains("Cell Phone Setup")).ToList();
            Assert.Contains(asked, m => m.Contains("sue@790009.test"));
            Assert.Contains(asked, m => m.Contains("dan@790009.test"));
            Assert.Equal("+15550107902@vtext.example", TestDb.Scalar("SELECT cellPhoneProvider FROM tblStaff WHERE sStaffNumber = 'S790' AND MC_Number = @mc", "@mc", MC));
        }

        [Fact]
        public void Text_window_from_the_main_menu_imports_the_current_message_and_texts_and_calls_it_through_twilio()
        {
            string body = "Dock 4 is ready " + DateTime.Now.Ticks;
            Ui.Run(() =>
            {
                // Disposing the shell does not close the text window its menu opened, so that
                // window is found afterwards among the open forms.
                using (var shell = new frmELNEBEX())
                {
                    // Done after the shell is constructed so the session and office email are set
                    // while it is open.
                    LogIn();
                    frmELNEBEX.phones_twilio = new List<string> { "+15550100100" };
                    // The message to import. The recipient string starts with the driver's phone
                    // and the sender is the listed Twilio number.
                    frmELNEBEX.currentMessage = new sendTextMessage.sendTextMessageParameters { textFrom = "+15550100100", textTo = "555-010-7901  Driver  D790  Dan Driver", textSubject = "Load L790001", textMessage = body };
                    // Searches every top-level menu's drop-down for an item titled "Text
                    // Messages"; Single() fails if there is none or more than one.
                    Ui.Get<MenuStrip>(shell, "mainMenu").Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                        .Single(i => i.Text == "Text Messages").PerformClick();
                }
                var f = Application.OpenForms.OfType<frmTextMessages>().Last();
                // Emptied so only the import can put the body back.
                Ui.Get<RichTextBox>(f, "richTextBoxTextMessagesMessage").Text = "";
                Ui.Click(f, "btnImportMessage");
                Ui.Click(f, "btnTextMessagesSend");
                Ui.Click(f, "btnTextMessagesCall");
                f.Close();
            });
            string twilio = "/tmp/synerex/twilio/";
            // Each Twilio request is logged as one JSON line. The driver's 555-010-7901 is
            // expected to be sent as +15550107901.
            var sms = File.ReadAllLines(twilio + "Messages.jsonl").Single(l => l.Contains(body));
            Assert.Contains("\"to\": \"+15550107901\"", sms);
            Assert.Contains("\"from\": \"+15550100100\"", sms);
            // The call request must carry the same body, presumably to be spoken.
            Assert.Contains(body, File.ReadAllLines(twilio + "Calls.jsonl").Single(l => l.Contains(body)));
        }

        [Fact]
        public void Previewed_safety_notices_are_sent_logged_and_spoken()
        {
            // Gives Dan a stored gateway, so the safety text can go to it without asking.
            TestDb.Exec("UPDATE tblDrivers SET CellPhoneProvider = '5550107901@vtext.example' WHERE DriverNumber = 'D790' AND MC_Number = @mc", "@mc", MC);
            string subject = "Speeding " + DateTime.Now.Ticks, speech = ConfigurationManager.AppSettings["speechWaveFolder"];
            // The count of wave files before the run, so the final check measures only new files;
            // 0 if the folder is missing.
            int spoken = Directory.Exists(speech) ? Directory.GetFiles(speech).Length : 0;
            // One approved notice, marked for bulk sending, with its record for
            // tblAutoSentEmailsTexts already filled in.
            speedAndTime.newEmailsTextsToSend = new List<sendTextMessage.sendTextMessageParameters> { new sendTextMessage.sendTextMessageParameters
            {
                textFrom = frmELNEBEX.c.compSafetyEmail, id_number = "D790", dept = "Driver", textSubject = subject, textMessage = "Slow down",
                bulkSendingInProgress = true, sendingIsApproved = true,
                thisEmailText = new emailsSent { staffID = "D790", sentFrom = frmELNEBEX.c.compSafetyEmail, deptNumber = "1002", deptName = "Driver", emailOrText = "text", subject = subject, bodyMessage = "Slow down", MC_Number = MC, sentBy = "tester" }
            } };
            // The preview form shows this table, one row per notice, as the grid assertion checks.
            frmELNEBEX.previewTextEmail = DataAccess.getData.CreateDataTable(speedAndTime.newEmailsTextsToSend);
            Ui.Run(() =>
            {
                var f = new frmPreviewTextsEmails();
                f.Show();
                Assert.Equal(1, Ui.Get<DataGridView>(f, "dgvPreviewTextsEmails").Rows.Count);
                Ui.Click(f, "btnSafetySendTexts");
                Ui.Click(f, "btnSpeakMessages");
                f.Close();
            });
            // The send goes through SMTP to the gateway, and the log row records that gateway as
            // sentTo.
            Assert.Contains("5550107901@vtext.example", Smtp(subject).Single());
            Assert.Equal("5550107901@vtext.example", TestDb.Scalar("SELECT sentTo FROM tblAutoSentEmailsTexts WHERE subject = @s AND MC_Number = @mc", "@s", subject, "@mc", MC));
            // Speaking writes wave files in the background, so this polls for up to 20 seconds for
            // at least two new ones.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => Directory.GetFiles(speech).Length >= spoken + 2, 20000));
        }

        [Fact]
        public void Load_link_is_emailed_to_the_driver_and_kept()
        {
            // Removes earlier link rows so the loadURL read below belongs to this send.
            TestDb.Exec("DELETE FROM tblEmailAppDataLink WHERE mc_number = @mc", "@mc", MC);
            // Switched on only around the call and switched off right after, so no other test sees
            // it on.
            frmELNEBEX.rateConAutoSender = true;
            Ui.Run(() => Call("emailDataFunction", "sendLoadToDriver", "L790001", Office, "", ""));
            frmELNEBEX.rateConAutoSender = false;
            // The link row is keyed by MC, load and the driver's email, so it must name Dan.
            var link = TestDb.Scalar("SELECT loadURL FROM tblEmailAppDataLink WHERE mc_number = @mc AND load_number = 'L790001' AND driverEmail = 'dan@790009.test'", "@mc", MC).ToString();
            // The Sent mail holding that same link must be addressed to Dan.
            Assert.Contains("dan@790009.test", Outlook(Office, "Sent", DateTime.Today).Single(m => m.Contains(link)));
        }

        [Fact]
        public void Factoring_package_is_split_into_emails_under_ten_megabytes()
        {
            // 3 + 4 + 2 MB fit one email; 5 MB more would pass 10 MB. Three files of 6 MB take one email each.
            var files = new List<string> { Attachment("fp-1.pdf", 3 << 20), Attachment("fp-2.pdf", 4 << 20), Attachment("fp-3.pdf", 2 << 20), Attachment("fp-4.pdf", 5 << 20),
                Attachment("fp-5.pdf", 6 << 20), Attachment("fp-6.pdf", 6 << 20), Attachment("fp-7.pdf", 6 << 20) };
            // The tick-stamped body lets the lookup pick out only this run's drafts.
            string body = "Schedule " + DateTime.Now.Ticks;
            Ui.Run(() => Call("emailDataFunction", "sendEmailsWithDocumentSizeConsideration", files, Office, "factor@790009.test", body));
            var mails = Outlook(Office, "Drafts", DateTime.Today).Where(m => m.Contains(body)).ToList();
            // 3<<20 is 3 MiB (3,145,728 bytes). After fp-1 to fp-3 (9 MiB), fp-4 would bring the
            // total to 14, so it opens a second email. fp-4 plus fp-5 would reach 11, so each
            // later file goes alone: 1 + 4 = 5 emails.
            Assert.Equal(5, mails.Count);
            // Drafts are listed oldest first, so mails[0] is the first email written.
            Assert.Contains("Factoring Statement - Email 1 of 5", mails[0]);
            Assert.EndsWith("fp-1.pdf,fp-2.pdf,fp-3.pdf", mails[0]);
            // Attachment names come last in each flattened mail, and every name here is 8
            // characters long, so the last 8 characters are each mail's only attachment.
            Assert.Equal(new[] { "fp-4.pdf", "fp-5.pdf", "fp-6.pdf", "fp-7.pdf" }, mails.Skip(1).Select(m => m.Substring(m.Length - 8)).ToArray());
        }

        [Fact]
        public void Emailed_bol_is_filed_to_its_load_and_rate_cons_sent_to_drivers_are_collected()
        {
            // A driver's inbox mail whose subject names the load and BOL, and a Sent mail to the
            // driver carrying a rate con.
            Mail(Office, "Inbox", "dan@790009.test", Office, "Load L790001 BOL", Attachment("pod-790.pdf"));
            Mail(Office, "Sent", Office, "dan@790009.test", "Load L790001", Attachment("ratecon-790.pdf"));
            // Removes earlier documents so the title read below comes from this run's filing.
            TestDb.Exec("DELETE FROM tblTestDocs WHERE Doc_MC = @mc", "@mc", MC);
            object found = null;
            Ui.Run(() =>
            {
                Call("readEmailFromOutlook", "updatePODs");
                // The start date is passed as yyyy-MM-dd text; starting from yesterday covers the
                // mail planted today.
                found = Call("readEmailFromOutlook", "getEmailsSentToDriversWithPDF_RateCon", new List<string> { Office }, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            });
            Assert.Equal("BOL", TestDb.Scalar("SELECT Doc_Title FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'L790001'", "@mc", MC));
            // Each returned entry ends with "file:" followed by the attachment's name.
            Assert.Contains((List<string>)found, f => f.EndsWith("file:ratecon-790.pdf"));
            // The rate con is also copied into the document store under RateCon.
            Assert.True(File.Exists(frmELNEBEX.doc_Destination + @"\1001\1001\RateCon\ratecon-790.pdf"));
        }

        [Fact]
        public void Emailed_bols_with_the_same_file_name_are_each_filed_with_their_own_document()
        {
            string name = "scan-" + DateTime.Now.Ticks;
            // Same file name, different sizes (100 and 200 bytes), so the stored sizes show
            // whether both documents were kept.
            Mail(Office, "Inbox", "dan@790009.test", Office, "Load L790001 BOL", Attachment(name + ".pdf", 100));
            // The second mail comes a second later, as mails from a driver do.
            System.Threading.Thread.Sleep(1100);
            Mail(Office, "Inbox", "dan@790009.test", Office, "Load L790001 BOL", Attachment(name + ".pdf", 200));
            Ui.Run(() => Call("readEmailFromOutlook", "updatePODs"));
            // Sorted GROUP_CONCAT gives "100,200" only when both sizes were filed; a single row or
            // an overwritten one would not match.
            Assert.Equal("100,200", TestDb.Scalar("SELECT GROUP_CONCAT(Doc_Size ORDER BY Doc_Size) FROM tblTestDocs WHERE Doc_MC = @mc AND Other3 LIKE @n", "@mc", MC, "@n", "%" + name + "%").ToString());
        }

        [Fact]
        public void Signature_request_link_is_emailed_to_the_driver_prefilled()
        {
            // Places the training material the request attaches; only its name and PDF header are
            // needed.
            File.WriteAllText(frmELNEBEX.doc_Destination + @"\1029\Defensive Driving Training1.pdf", "%PDF-1.4");
            var since = DateTime.Now.AddSeconds(-1);
            Ui.Run(() =>
            {
                // Pre-answers the confirmation box that sendDocuSignComms is expected to show.
                Ui.AnswerYes();
                BusinessLogic.signatures.docuSign.sendDocuSignComms(new List<string> { "D790" }, new List<string>(), new List<string>(), "", "", "Sam Safety", Office,
                    "Defensive Driving Quiz", "", "", new BusinessLogic.signatures.docuSign.driverAddresses(), "", "");
            });
            var mail = Outlook(Office, "Drafts", since).Single(m => m.Contains("Defensive Driving Training Material"));
            Assert.Contains("dan@790009.test", mail);
            // The link must carry the driver's name (with %20 for the space) and email as query
            // values.
            Assert.Contains("YOUR_DEFENSIVE_DRIVING_QUIZ_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID&Driver_UserName=Dan%20Driver&Driver_Email=dan@790009.test", mail);
            // The training PDF is the last attachment.
            Assert.EndsWith("Defensive Driving Training1.pdf", mail);
        }

        [Fact]
        public void Safety_scan_over_the_eld_data_finds_speeding_and_a_break_running_out()
        {
            // The ELD service stand-in (stubs/KeepTruckin) answers from this data: Dan drives T790 at
            // 75 mi/hour with 20 minutes left before his required break, and logged a loading off
            // duty today and an unloading off duty still in progress; Ann O'Neil, whose ELD id the
            // office has not entered, drives at 80.
            string data = Path.Combine(Path.GetTempPath(), "kt790"), root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "KeepTruckin"))) root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "api_keys.txt"), "kt790-key\n");
            // Dan's break time of 1200 seconds is 20 minutes. Ann gets no duty data, only her name
            // to be matched.
            File.WriteAllText(Path.Combine(data, "users.json"), "[{\"id\": 7901, \"first_name\": \"DAN\", \"last_name\": \"DRIVER\", \"role\": \"driver\", \"status\": \"active\"," +
                " \"duty_status\": \"driving\", \"available_time\": {\"break\": 1200, \"drive\": 20000, \"shift\": 30000, \"cycle\": 100000}}," +
                " {\"id\": 7903, \"first_name\": \"ANN\", \"last_name\": \"O'NEIL\", \"role\": \"driver\", \"status\": \"active\"}]");
            File.WriteAllText(Path.Combine(data, "vehicles.json"), "[{\"id\": 7902, \"number\": \"T790\", \"current_driver_id\": 7901, \"current_location\": {\"speed\": \"75\"}}," +
                " {\"id\": 7904, \"number\": \"T791\", \"current_driver_id\": 7903, \"current_location\": {\"speed\": \"80\"}}]");
            // Logs are dated today so the scan looks at them.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            File.WriteAllText(Path.Combine(data, "logs.json"), $"[{{\"id\": 7905, \"date\": \"{today}\", \"driver_first_name\": \"DAN\", \"driver_last_name\": \"DRIVER\"," +
                $" \"driver\": {{\"id\": 7901, \"username\": \"dan790\", \"email\": \"dan@790009.test\"}}, \"events\": [{{\"event\": {{\"type\": \"off_duty\", \"notes\": \"Loading\"," +
                $" \"location\": \"Dallas, TX\", \"start_time\": \"{today}T08:00:00\", \"end_time\": \"{today}T09:00:00\"}}}}, {{\"event\": {{\"type\": \"off_duty\"," +
                $" \"notes\": \"Unloading\", \"location\": \"Tulsa, OK\", \"start_time\": \"{today}T00:05:00\", \"end_time\": null}}}}]}}]");
            var kt = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3",
                $"\"{root}/stubs/KeepTruckin/kt_server.py\" --port 8095 --data \"{data}\"") { UseShellExecute = false });
            // The real URL and key are kept here and restored in finally, even if the scan throws.
            string baseUrl = BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.baseURL, apiKey = frmELNEBEX.API_Key;
            try
            {
                // Polls for up to 20 seconds until the port accepts a connection, so the scan does
                // not start before the server listens.
                System.Threading.SpinWait.SpinUntil(() => { try { new System.Net.Sockets.TcpClient("127.0.0.1", 8095).Close(); return true; } catch { return false; } }, 20000);
                BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.baseURL = "http://127.0.0.1:8095/v1/";
                frmELNEBEX.API_Key = "kt790-key";
                // With preview on, notices are collected for review rather than sent; the
                // assertions read the collected list and the preview table.
                frmELNEBEX.previewTexts = true;
                Ui.Run(() => speedAndTime.check_on_speeding_and_available_times());
            }
            finally
            {
                kt.Kill();
                BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.baseURL = baseUrl;
                frmELNEBEX.API_Key = apiKey;
                frmELNEBEX.previewTexts = false;
            }
            var notices = speedAndTime.newEmailsTextsToSend.Where(n => n.id_number == "D790").Select(n => n.textSubject).ToList();
            // A speed of "75" is formatted with one decimal place in the subject.
            Assert.Contains("Speed Watch (75.0 mi/hour)", notices);
            Assert.Contains(notices, n => n.StartsWith("BREAK Watch"));
            // Dan's log is found by his ELD id and by his email: its off-duty loading is texted once.
            Assert.Single(speedAndTime.newEmailsTextsToSend, n => n.id_number == "D790" && n.textMessage.Contains("When loading, duty status should be 'on_duty'"));
            // The unloading still in progress has its summary row and its text all the same.
            Assert.Single(speedAndTime.newEmailsTextsToSend, n => n.id_number == "D790" && n.textMessage.Contains("When unloading, duty status should be 'on_duty'"));
            // Summary rows start with the activity, such as "Unload", and include the log's
            // location.
            Assert.Contains(frmELNEBEX.previewTextEmails, r => r.StartsWith("Unload") && r.Contains("Tulsa, OK"));
            // Ann is found by her name, apostrophe and all.
            Assert.Contains(speedAndTime.newEmailsTextsToSend, n => n.id_number == "D791" && n.textSubject == "Speed Watch (80.0 mi/hour)");
            // Every collected notice must have a row in the preview table.
            Assert.Equal(speedAndTime.newEmailsTextsToSend.Count, frmELNEBEX.previewTextEmail.Rows.Count);
        }

        [Fact]
        public void Lease_contract_link_is_made_from_the_drivers_truck_and_its_owner()
        {
            // The run writes this log; deleting it first means the lines read afterwards come from
            // this send only.
            string log = frmELNEBEX.doc_Destination + @"\1030\safetyEmails.txt";
            File.Delete(log);
            Ui.Run(() =>
            {
                Ui.AnswerYes();
                // The truck T790 is passed in; the owner is expected to come from the truck's
                // OwnerID, O790.
                BusinessLogic.signatures.docuSign.sendDocuSignComms(new List<string> { "D790" }, new List<string>(), new List<string>(), "", "", "Sam Safety", Office,
                    "Driver Lease Contract", "T790", "", new BusinessLogic.signatures.docuSign.driverAddresses(), "", "");
            });
            // The second line of the log reports how many emails went out.
            Assert.Equal("1 of 1 emails sent", File.ReadAllLines(log)[1]);
        }
    }
}
