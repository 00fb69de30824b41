/*
 * Tests run the program's forms on the UI thread through Ui.Run, seed and clear the test database
 * with TestDb.Exec before each scenario, and set the shared static login state in frmLogin, Form2
 * and frmELNEBEX that the forms read. InShell opens the shell, sets what a finished login would
 * set for one carrier, and waits until the shell has built Form2 before it runs a job. Its finally
 * block stops the shell timer and closes every other open window, so no leftover form acts on a
 * later test. Messages polls for frmMyMessageBox windows, records their text and closes them, so
 * code that shows a message box can run to its end. Because these static fields are shared between
 * tests, some tests restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.auto_communicate;
using SyneRex.BusinessLogic.emails;
using SyneRex.DataAccess;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>
    /// The start, the login behind its expiry check, switching carrier, and what the shell and
    /// Form2 join: the automatic jobs, Enter Load Documents and Check For Updates.
    /// </summary>
    public class FoundationTests
    {
        [Fact]
        public void Start_shows_the_login_with_the_expired_notice()
        {
            // With no ELNEBEX_New row, no listed version matches the running one. The asserts
            // below expect this to show the expired notice and hide both the login button and the
            // main menu.
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ELNEBEX_New'");
            Ui.Run(() =>
            {
                var shell = new frmELNEBEX();
                shell.Show();
                // Gives the shell 300 ms of message processing so its startup can create and show
                // the login window before it is looked up.
                Ui.Pump(300);
                var login = Ui.Get<frmLogin>(shell, "loginWindow");
                Assert.True(login.Visible);
                Assert.Equal("This version of ELNEBEX has expired!", Ui.Get<Label>(login, "lblSettingUpPleaseWait").Text);
                Assert.False(Ui.Get<Button>(login, "btnLogin").Visible);
                Assert.False(Ui.Get<MenuStrip>(shell, "mainMenu").Visible);
                shell.Close();
            });
        }

        [Fact]
        public void LoginCheck_accepts_the_right_password_and_refuses_wrong_empty_and_locked()
        {
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC IN ('700001','700002')");
            // Carrier 700001 has two users: ann, unlocked, with password Secret1, and bob, locked.
            // The asserts check one success and four refusals.
            TestDb.Exec("INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked) VALUES ('ann','Secret1','Admin','700001','No'),('bob','Pw2','User','700001','Yes')");
            var check = new loginValidater();
            var ok = new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "Secret1" };
            Assert.True(check.loginCheck(ok));
            Assert.Equal("Admin", ok.userLevel);
            // A successful check is expected to fill userLevel and to write a LoggedIn value for
            // that user.
            Assert.NotEqual(DBNull.Value, TestDb.Scalar("SELECT LoggedIn FROM tblPwaosrsd WHERE UserName = 'ann' AND MC = '700001'"));
            // secret1 differs from Secret1 only in case, so the password comparison is expected to
            // be case-sensitive.
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "secret1" }));
            // The right user and password under another MC number is refused.
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700002", username = "ann", password = "Secret1" }));
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "" }));
            // bob's password is right, so the refusal can only come from Locked = 'Yes'.
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "bob", password = "Pw2" }));
        }

        [Fact]
        public void Login_with_an_empty_field_returns_before_any_check()
        {
            Ui.Run(() =>
            {
                // A load window left open by an earlier test sets showMainMenu from its timer.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                // Both flags are cleared first so the asserts below can only see a change made by
                // this click.
                Form2.showMainMenu = false;
                frmLogin.isLoggedIn = false;
                var login = new frmLogin();
                Ui.Get<TextBox>(login, "txtLoginMCNumber").Text = "700001";
                Ui.Get<TextBox>(login, "txtLoginUserName").Text = "ann";
                Ui.Get<TextBox>(login, "txtLoginPassword").Text = "";
                // Calls the click handler directly with the password field empty. Neither flag may
                // change.
                Ui.Call(login, "btnLogin_Click", login, EventArgs.Empty);
                Ui.Pump(200);
                Assert.False(frmLogin.isLoggedIn);
                Assert.False(Form2.showMainMenu);
                login.Dispose();
            });
        }

        [Fact]
        public void Switch_carrier_between_two_carriers_of_this_computer()
        {
            TestSession.Carrier("700011", "Alpha Freight");
            TestSession.Carrier("700012", "Beta Haul");
            // Tying both carriers to this machine's name in tblComputers is what the test expects
            // to make exactly two carriers available in availableMC.
            TestDb.Exec("DELETE FROM tblComputers WHERE ComputerName = @n", "@n", Environment.MachineName);
            foreach (var mc in new[] { "700011", "700012" })
                TestDb.Exec("INSERT INTO tblComputers (MC_Number, ComputerName, ComputerUserName, ComputerVersion) VALUES (@mc, @n, @u, @v)",
                    "@mc", mc, "@n", Environment.MachineName, "@u", Environment.UserName, "@v", Environment.Version.ToString());
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC IN ('700011','700012')");
            TestDb.Exec("INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked) VALUES ('cy','pw','Admin','700011','No'),('cy','pw','Admin','700012','No')");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo IN ('700011','700012')");
            // Only 700012 has a load, B-1, so after the switch mLoads should hold exactly that one
            // row.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDate) VALUES ('B-1','700012','700012B-1',CURDATE())");
            // Neither carrier has a tblAPI row, so the switch is expected to replace the key set
            // below with "".
            TestDb.Exec("DELETE FROM tblAPI WHERE MC_Number IN ('700011','700012')");
            TestSession.LogIn("700011", "Alpha Freight");
            frmELNEBEX.API_Key = "key-700011";

            Ui.Run(() =>
            {
                var sw = new frmSwitchMC();
                sw.Show();
                Ui.Pump(200);
                var carriers = Ui.Get<ComboBox>(sw, "cmbNewCarrier");
                Assert.True(carriers.Visible);
                Assert.Equal(2, frmSwitchMC.availableMC.Rows.Count);
                carriers.SelectedValue = "700012";
                Ui.Get<TextBox>(sw, "txtLoginUserName").Text = "cy";
                Ui.Get<TextBox>(sw, "txtLoginPassword").Text = "pw";
                // Login stays disabled while the setup runs, so a second click cannot start a second setup.
                var login = Ui.Get<Button>(sw, "btnLogin");
                bool clickableDuringSetup = false;
                // Sampled every 10 ms while the click is handled. The flag is set if the wait
                // label is ever visible while Login is still enabled.
                var t = new Timer { Interval = 10 };
                t.Tick += (s, e) => clickableDuringSetup |= Ui.Get<Label>(sw, "lblSettingUpPleaseWait").Visible && login.Enabled;
                t.Start();
                Ui.Click(sw, "btnLogin");
                t.Stop();
                // Waits until the carrier, the loads and the row count have all changed. A check
                // made straight after the click could see partial state.
                Assert.True(Ui.PumpUntil(() => frmELNEBEX._MC == "700012" && frmLogin.mLoads != null && frmLogin.mLoads.Rows.Count == 1));
                Assert.Equal("B-1", frmLogin.mLoads.Rows[0]["LoadNumber"].ToString());
                // The document destination is expected to end with the new carrier's MC number.
                Assert.EndsWith("700012", frmELNEBEX.doc_Destination);
                Assert.Equal("", frmELNEBEX.API_Key);
                Assert.False(clickableDuringSetup);
                // Once the setup is over, Login is expected to be enabled again.
                Assert.True(login.Enabled);
                sw.Close();
            });
        }

        [Fact]
        public void Switch_carrier_to_a_carrier_without_company_info_tells_the_user()
        {
            // 700013 has a valid user but no tblThisCo row, so the credentials pass and only the
            // company info is missing.
            TestDb.Exec("DELETE FROM tblThisCo WHERE MC_Number = '700013'");
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC = '700013'");
            TestDb.Exec("INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked) VALUES ('cy','pw','Admin','700013','No')");
            TestSession.LogIn("700011", "Alpha Freight");
            Ui.Run(() =>
            {
                var sw = new frmSwitchMC();
                sw.Show();
                Ui.Pump(200);
                Ui.Get<TextBox>(sw, "txtLoginMCNumber").Text = "700013";
                Ui.Get<TextBox>(sw, "txtLoginUserName").Text = "cy";
                Ui.Get<TextBox>(sw, "txtLoginPassword").Text = "pw";
                // Messages closes each message box as it appears, so the click returns and its
                // texts can be checked.
                var seen = Messages(() => Ui.Click(sw, "btnLogin"));
                Assert.Contains(seen, m => m.StartsWith("The carrier could not be set up."));
                sw.Close();
            });
        }

        /// <summary>
        /// Opens the shell, sets what a finished login sets for the carrier and, once the shell's
        /// timer has built Form2 (and started the automatic jobs), runs the job.
        /// </summary>
        static void InShell(string mc, Action<frmELNEBEX, Form2> job)
        {
            Ui.Run(() =>
            {
                var shell = new frmELNEBEX();
                shell.Show();
                try
                {
                    // These four steps set the state that a completed login leaves behind for this
                    // carrier.
                    TestSession.LogIn(mc, "Shell Carrier");
                    SyneRex.BusinessLogic.validate.protectFiles.mcSave(mc);
                    Form2.logOutMC = mc;
                    Form2.showMainMenu = true;
                    // Form2 is built by the shell's timer, not by Show, so the job waits for it.
                    Assert.True(Ui.PumpUntil(() => Ui.Get<Form2>(shell, "form2") != null));
                    job(shell, Ui.Get<Form2>(shell, "form2"));
                }
                finally
                {
                    // Clearing showMainMenu and stopping shellTimer before closing windows keeps
                    // the timer from building another Form2 or opening windows for the next test.
                    Form2.showMainMenu = false;
                    Ui.Get<Timer>(shell, "shellTimer").Stop();
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != shell).ToList()) f.Close();
                    shell.Close();
                }
            });
        }

        /// <summary>
        /// Flattens the whole control tree depth-first, each parent before its children. It is used
        /// to reach the inner controls of a file dialog.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Reads and closes the message boxes that open while the job runs.</summary>
        static List<string> Messages(Action job)
        {
            var seen = new List<string>();
            var t = new Timer { Interval = 100 };
            // ToList copies the open forms before any is closed, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            t.Tick += (s, e) => Application.OpenForms.OfType<frmMyMessageBox>().ToList().ForEach(f => { seen.Add(Ui.Get<TextBox>(f, "txtMessage").Text); f.Close(); });
            t.Start();
            // The timer is stopped even when the job throws, so it cannot close message boxes in a
            // later test.
            try { job(); } finally { t.Stop(); }
            return seen;
        }

        [Fact]
        public void After_the_login_the_shell_opens_Form2_with_the_carriers_loads_and_its_menu_opens_each_window()
        {
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = '700021'");
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDate) VALUES ('S-7','700021','700021S-7',CURDATE())");
            InShell("700021", (shell, form2) =>
            {
                var grid = Ui.Get<DataGridView>(form2, "dgvLoadSelector");
                // Waits up to 10 s for the grid to show load S-7. On failure the message lists the
                // grid's load numbers and the mLoads count.
                Assert.True(Ui.PumpUntil(() => grid.Rows.Cast<DataGridViewRow>().Any(r => grid.Columns.Contains("LoadNumber") && r.Cells["LoadNumber"].Value?.ToString() == "S-7"), 10000),
                    "rows: " + string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => grid.Columns.Contains("LoadNumber") ? r.Cells["LoadNumber"].Value : "?")) + " mLoads: " + frmLogin.mLoads?.Rows.Count);
                var menu = Ui.Get<MenuStrip>(shell, "mainMenu");
                Assert.True(menu.Visible);

                // Enter Load Documents starts with a file dialog: its own test below.
                var windows = ((ToolStripMenuItem)menu.Items[0]).DropDownItems.Cast<ToolStripItem>().Skip(1).Where(i => i.Text != "Enter Load Documents").ToList();
                Assert.True(windows.Count >= 2);
                foreach (var item in windows)
                {
                    // The new windows are those open after the click and not before it.
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    item.PerformClick();
                    Ui.Pump(200);
                    var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
                    Assert.True(opened.Count > 0, item.Text + " opened no window");
                    opened.ForEach(f => f.Close());
                }
            });
        }

        [Fact]
        public void Form2_shows_the_amount_ready_to_invoice_in_dollars()
        {
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = '918001'");
            // A load of 1234.5 with no invoiced amount and its confirmation, BOL, driver,
            // dispatcher and truck filled is expected to count once, shown as $1,234.50 with the
            // count (1).
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadDate, LoadAmount, LoadInvoiceAmount, RateConfirmation, BOL, LoadDriver1, LoadDispatcher, LoadTruck) " +
                "VALUES ('C-1','918001',CURDATE(),1234.5,0,'Confirmation','BOL','D1','S1','T1')");
            InShell("918001", (shell, form2) =>
            {
                Ui.Click(form2, "materialbtnRefreshData");
                Assert.Equal("Ready To Invoice \n$1,234.50 (1)", Ui.Get<Button>(form2, "materialButtonInvoices").Text);
            });
        }

        [Fact]
        public void The_shells_timer_runs_the_eld_scan_only_when_the_carrier_has_an_eld_key()
        {
            string key = frmELNEBEX.API_Key;
            // A fresh list is assigned and kept. Assert.Same then proves that no scan replaced it.
            var before = speedAndTime.newEmailsTextsToSend = new List<sendTextMessage.sendTextMessageParameters>();
            frmELNEBEX.previewTexts = true;
            try
            {
                frmELNEBEX.API_Key = "";
                // With an empty key the list must stay the same object.
                InShell("918002", (shell, form2) => Ui.Pump(500));
                Assert.Same(before, speedAndTime.newEmailsTextsToSend);
                // The ELD service stand-in's key (stubs/KeepTruckin).
                frmELNEBEX.API_Key = "kt-standin-key";
                InShell("918002", (shell, form2) => Ui.Pump(500));
                // With a key the scan replaces the list, and the preview table is expected to hold
                // one row per queued text.
                Assert.NotSame(before, speedAndTime.newEmailsTextsToSend);
                Assert.Equal(speedAndTime.newEmailsTextsToSend.Count, frmELNEBEX.previewTextEmail.Rows.Count);
            }
            finally
            {
                // The saved key and the preview flag are restored even when an assert fails.
                frmELNEBEX.API_Key = key;
                frmELNEBEX.previewTexts = false;
            }
        }

        [Fact]
        public void Enter_Load_Documents_files_a_bill_of_lading_to_the_load_its_zips_match()
        {
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = '918003'; DELETE FROM tblTestDocs WHERE Doc_MC = '918003'");
            // The stops' ZIP codes, 80202 and 85004, are the ones the PDF text below carries. They
            // are expected to tie the scan to load E-1.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadDate, Stop1, Stop2) VALUES ('E-1','918003',CURDATE(),'*, DENVER, CO 80202, USA','*, PHOENIX, AZ 85004, USA')");
            // A one-page PDF whose only text is a bill of lading naming both addresses.
            string pdf = Path.Combine(Path.GetTempPath(), "scan918003.pdf");
            var doc = new iTextSharp.text.Document();
            using (var fs = new FileStream(pdf, FileMode.Create))
            {
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.Add(new iTextSharp.text.Paragraph("BILL OF LADING SHIPPER 9 MILL ST, DENVER, CO 80202 CONSIGNEE 4 SUN AVE, PHOENIX, AZ 85004"));
                doc.Close();
            }
            InShell("918003", (shell, form2) =>
            {
                // Each tick answers the file dialog with the PDF path, then finishes the save once
                // the document window shows.
                var t = new Timer { Interval = 150 };
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("FileDialog") || f.GetType().Name == "DialogForm")
                        {
                            // The editable file-name box is the plain ComboBox with DropDown
                            // style. The & marks are removed before Open is compared, since they
                            // only mark keyboard mnemonics.
                            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = pdf;
                            All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                        else if (f is frmManageDocuments m && m.Visible)
                        {
                            // The timer is stopped before saving so a later tick cannot click Save
                            // a second time.
                            t.Stop();
                            Ui.Get<ComboBox>(m, "cmbDisplaySaveDocument").Text = Ui.Get<Label>(m, "lblDocumentTitle").Text;
                            // "SAVE" is given through Ui.Answer before the save button is clicked.
                            Ui.Answer("SAVE");
                            Ui.Click(m, "btnDisplaySaveDocument");
                        }
                };
                t.Start();
                ((ToolStripMenuItem)Ui.Get<MenuStrip>(shell, "mainMenu").Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Enter Load Documents").PerformClick();
                t.Stop();
            });
            // A saved BOL is expected both as a document row in department 1001 and in the load's
            // BOL column.
            Assert.Equal("BOL", TestDb.Scalar("SELECT Doc_Title FROM tblTestDocs WHERE Doc_MC = '918003' AND LoadNumber = 'E-1' AND Doc_Dept = '1001'"));
            Assert.Equal("BOL", TestDb.Scalar("SELECT BOL FROM tblLoads1 WHERE LoadThisCo = '918003' AND LoadNumber = 'E-1'"));
        }

        [Fact]
        public void Check_for_updates_tells_whether_a_newer_version_is_listed()
        {
            // Neither row is for the running version, so neither passes the login's expiry check.
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ELNEBEX_New'");
            // 0.9.10 is older than 1.0.0 and 1.1 newer, each part compared as a number.
            TestDb.Exec("INSERT INTO tblListItems (Category, ListItem, Description) VALUES ('ELNEBEX_New', '2020-01-01', '0.9.0'), ('ELNEBEX_New', '2020-01-01', '0.9.10')");
            try
            {
                InShell("918004", (shell, form2) =>
                {
                    var item = Ui.Get<ToolStripMenuItem>(form2, "checkForUpdatesToolStripMenuItem");
                    // With only older versions listed, the single message reports 1.0.0 as the
                    // newest.
                    Assert.Equal("You are running the newest version listed, 1.0.0.", Messages(item.PerformClick).Single());
                    TestDb.Exec("INSERT INTO tblListItems (Category, ListItem, Description) VALUES ('ELNEBEX_New', '2020-01-01', '1.1')");
                    // 1.1 is newer than 1.0.0.
                    Assert.StartsWith("A newer version than 1.0.0 is listed.", Messages(item.PerformClick).Single());
                    TestDb.Exec("INSERT INTO tblListItems (Category, ListItem, Description) VALUES ('ELNEBEX_New', '2020-01-01', '9.9.9')");
                    // A second newer row must still give exactly one message.
                    Assert.StartsWith("A newer version than 1.0.0 is listed.", Messages(item.PerformClick).Single());
                });
            }
            finally
            {
                // Clearing the rows here keeps them from reaching the login's expiry check in
                // later tests.
                TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ELNEBEX_New'");
            }
        }
    }
}
