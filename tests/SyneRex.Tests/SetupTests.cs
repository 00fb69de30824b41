/*
 * Drives the carrier setup window and a few related forms through their controls, then checks the
 * rows they write in a test database, with every query scoped to one carrier number. Each test
 * first calls Start to make sure a configured factoring company exists and to log in, then deletes
 * or seeds the rows it will check. Most tests run their steps inside WithSetup, which opens the
 * setup form on the UI thread and polls open windows with a timer, answering each confirmation so
 * the step that raised it can carry on. The static upload path and static fields on other forms
 * are shared state: tests set them before the step that reads them, and the multiple-trucks flag
 * is set back afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SyneRex.BusinessLogic.Assign;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The setup jobs: company, drivers, owners, staff, trucks, trailers, brokers, factoring, bank, users, assignments.</summary>
    public class SetupTests
    {
        const string MC = "SETUP1";

        /// <summary>
        /// Must run before any form is opened. The insert is guarded by NOT EXISTS, so calling it
        /// from every test adds the factoring row once and never a duplicate.
        /// </summary>
        static void Start()
        {
            // A factoring company is one of the configured ones (the panel's list); the carrier's
            // factoring data read at log in needs its invoice limit.
            TestDb.Exec("INSERT INTO tblConfiguredFactoringCo (FNumber, FName, MaxNoOfInvoicesPerSchedule) SELECT '1099', 'SETUP FACTOR INC', 25 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblConfiguredFactoringCo WHERE FNumber = '1099')");
            // Logs in after the insert, so the factoring data read at log in finds the row and its
            // invoice limit of 25.
            TestSession.LogIn(MC, "Setup Carrier");
        }

        /// <summary>
        /// Runs the job on the UI thread with frmSetup open, typing the asked word into each typed
        /// confirmation and answering Yes to each other modal window; each must have been made on
        /// this thread.
        /// </summary>
        static void WithSetup(Action<frmSetup> job)
        {
            // The timer and the form are both made inside Ui.Run, so the timer's Tick fires on the
            // thread that owns the form, including while a modal window's own message loop blocks
            // the job.
            Ui.Run(() =>
            {
                // Polls every 100 ms; a dialog opened by a click blocks that click until a later
                // tick answers and closes it.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // Takes a copy of Application.OpenForms first, because closing a form during
                    // the loop changes the collection being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is frmInputCommands input && input.Visible)
                        {
                            // A dialog made on a save's worker races this thread's loop under Mono:
                            // it is answered all the same, so no worker is left waiting, then refused.
                            bool onWindowThread = !input.InvokeRequired;
                            // Takes the first text between single quotes in the placeholder
                            // message as the word to type. For example, a message of "Type 'YES'
                            // to go on" gives YES; with no quotes, or a null message, the box gets
                            // an empty string.
                            Ui.Get<TextBox>(input, "txtInputCommand").Text = Regex.Match(frmELNEBEX.msgPlaceHolder ?? "", "'([^']*)'").Groups[1].Value;
                            // The answer is clicked before the thread check is asserted, so the
                            // dialog is closed even when the assertion fails.
                            Ui.Click(input, "btnInputOk");
                            Assert.True(onWindowThread, "the typed confirmation opened off the window's thread");
                        }
                        else if (f.Modal && f.GetType().Name == "DialogForm")
                        {
                            // The open-file dialog: the file name box, then Open.
                            All(f).OfType<ComboBox>().OrderBy(c => c.Top).ElementAt(1).Text = upload;
                            // The ampersand is stripped so a button labelled "&Open" matches. The
                            // path comes from the static upload field, so a test must set that
                            // field before the click that opens the dialog.
                            All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                        else if (f.Modal && !(f is frmInputCommands))
                        {
                            // Any other modal form gets DialogResult.Yes, so message boxes and
                            // prompts take their Yes branch; frmInputCommands is left out so a
                            // hidden typed-confirmation form is never closed this way.
                            bool onWindowThread = !f.InvokeRequired;
                            f.DialogResult = DialogResult.Yes; f.Close();
                            Assert.True(onWindowThread, f.Text + " opened off the window's thread");
                        }
                    }
                };
                // Show rather than ShowDialog keeps the job free to drive the form directly; the
                // 300 ms pump lets its load handlers finish before the timer starts.
                var setup = new frmSetup();
                setup.Show();
                Ui.Pump(300);
                t.Start();
                // The finally block stops the timer and closes the form even when an assertion in
                // the job throws, so the next test does not meet a leftover form or a stray timer.
                try { job(setup); } finally { t.Stop(); setup.Close(); }
            });
        }

        /// <summary>
        /// Shared between the test body and the timer's open-file branch. It stays at its last
        /// value across tests until a test sets it again.
        /// </summary>
        static string upload = "";

        /// <summary>
        /// Yields every nested control depth-first, each parent before its children, so controls
        /// inside panels or group boxes are reached too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Only sets Text; focus events such as Leave do not fire, which is why Leave below calls
        /// the handler itself.
        /// </summary>
        static void Type(frmSetup f, string control, string text) => Ui.Get<Control>(f, control).Text = text;

        /// <summary>Types a number and leaves the box, as the user does.</summary>
        static void Leave(frmSetup f, string box, string value, string handler)
        {
            Type(f, box, value);
            // Calls the named handler directly, with the box as sender and empty event data, to
            // stand in for the focus leaving the box.
            Ui.Call(f, handler, Ui.Get<Control>(f, box), EventArgs.Empty);
        }

        static object Scalar(string sql) => TestDb.Scalar(sql, "@mc", MC);

        [Fact]
        public void Company_setup_saves_the_company_and_a_department_email()
        {
            Start();
            // Clears earlier department emails so the later lookup matches only the row this run
            // saves.
            TestDb.Exec("DELETE FROM tblThisCoEmail WHERE MC_Number = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnCompanySetup");
                foreach (var (c, v) in new[] { ("txtCompanyName", "SETUP HAUL LLC"), ("txtCompanyAddress1", "1 ELM ST"), ("txtCompanyCity1", "DALLAS"), ("txtCompanyState1", "TX"),
                    ("txtCompanyZip1", "75001"), ("txtCompanyEmail1", "office@setup1.test"), ("txtCompanyPhone1", "2145550100"), ("mtxtCompanyEIN", "12-3456789"), ("txtCompanyDOT", "1234567"),
                    ("txtCompanyContactName", "ANN LEE"), ("txtCompanyContactTitle", "OWNER"), ("txtCompanyContactPhone", "2145550101"), ("txtCompanyContactEmail", "ann@setup1.test") })
                    Type(f, c, v);
                Ui.Click(f, "btnCompanySaveData");
                // The account email is typed into a separate settings panel; its save is what
                // records the "Accounts" department asserted at the end.
                Ui.Click(f, "btnAppSettings");
                Type(f, "cmbSelectAccount_Email", "accounts@setup1.test");
                Ui.Click(f, "btnSaveAccounts_Email");
            });
            Assert.Equal("SETUP HAUL LLC", Scalar("SELECT CoName FROM tblThisCo WHERE MC_Number = @mc"));
            Assert.Equal("Accounts", Scalar("SELECT emailDept FROM tblThisCoEmail WHERE MC_Number = @mc AND email = 'accounts@setup1.test'"));
        }

        /// <summary>
        /// Percentages are typed with a percent sign; the driver test checks that 25% is stored as
        /// 0.25.
        /// </summary>
        static void DriverFields(frmSetup f, string city)
        {
            foreach (var (c, v) in new[] { ("txtDriverFirstName", "JOE"), ("txtDriverLastName", "DOE"), ("txtDriverAddress", "2 OAK ST"), ("txtDriverCity", city),
                ("txtDriverState", "TX"), ("txtDriverZip", "75002"), ("txtDriverEmail1", "joe@setup1.test"), ("txtDriverCellPhone1", "2145550111"), ("mtxtDriverSSN", "123-45-6789"),
                ("mtxtDriverDOB", "01/02/1980"), ("txtDriverLicenseNumber", "DL123"), ("txtDriverLicenseState", "TX"), ("mtxtDriverLicenseFirstIssuedDate", "03/04/2005"),
                ("mtxtDriverLicenseExpiryDate", "03/04/2030"), ("txtDriverPercent", "25%"), ("txtDriverDispatchPercent", "10%") })
                Type(f, c, v);
        }

        [Fact]
        public void New_driver_is_saved_edited_and_renumbered_across_its_tables()
        {
            Start();
            // Seeds one load and one expense row that point at D100, so the later rename to D200
            // can be seen outside the driver table. It also removes the document row that the
            // second part of the test inserts, so a rerun does not meet a duplicate key.
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblLoads1 WHERE LoadThisCo = @mc; DELETE FROM tblExpenseForm WHERE MC_Number = @mc;" +
                "INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDriver1) VALUES ('S-1', @mc, CONCAT(@mc, 'S-1'), 'D100');" +
                "INSERT INTO tblExpenseForm (DriverID, MC_Number) VALUES ('D100', @mc); DELETE FROM tblTestDocs WHERE DocKey = CONCAT(@mc, '_D200_MED')", "@mc", MC);
            WithSetup(f =>
            {
                // With the new-driver box checked, leaving the number box with D100 starts a new
                // record instead of looking one up.
                Ui.Get<CheckBox>(f, "cbxDriverNewDriver").Checked = true;
                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                DriverFields(f, "DALLAS");
                Ui.Click(f, "btnDriverSaveData");
                Assert.Equal("DALLAS", Scalar("SELECT City FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D100'"));

                // Leaving with the saved number loads the record back; the full-name label proves
                // the load before the city is edited.
                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                Assert.Equal("JOE DOE", Ui.Get<Label>(f, "lblDriverFullName").Text);
                Type(f, "txtDriverCity", "AUSTIN");
                Ui.Click(f, "btnDriverSaveData");

                // Loading D100 and then leaving with D200 renumbers the driver. The asserts below
                // show the driver row, the load and the expense row all moved to D200; any
                // confirmation on the way is answered Yes by the timer.
                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                Leave(f, "txtDriverNumber", "D200", "txtDriverNumber_Leave");
            });
            var driver = TestDb.Table("SELECT * FROM tblDrivers WHERE MC_Number = @mc", "@mc", MC);
            // A single row proves the edit updated D100 in place rather than inserting a second
            // driver.
            Assert.Single(driver.Rows);
            Assert.Equal("D200", driver.Rows[0]["DriverNumber"]);
            Assert.Equal("AUSTIN", driver.Rows[0]["City"]);
            Assert.Equal(0.25, Convert.ToDouble(driver.Rows[0]["DriverPayPercent"]), 3);
            Assert.Equal("D200", Scalar("SELECT LoadDriver1 FROM tblLoads1 WHERE LoadThisCo = @mc"));
            Assert.Equal("D200", Scalar("SELECT DriverID FROM tblExpenseForm WHERE MC_Number = @mc"));

            // A number another driver holds fails at the driver row: no table is renumbered and the
            // error is returned. A stored file that cannot be renamed is named in the message.
            TestDb.Exec("INSERT INTO tblDrivers (DriverNumber, MC_Number, unik_Field_Added) VALUES ('D300', @mc, CONCAT(@mc, '_D300'));" +
                "INSERT INTO tblTestDocs (Doc_Name, OtherIDNumber, Doc_MC, Doc_Dept, DocKey) VALUES (CONCAT(@mc, '-1002-D200-MED.pdf'), 'D200', @mc, '1002', CONCAT(@mc, '_D200_MED'))", "@mc", MC);
            // Called directly; it returns a message string instead of throwing. D300 already
            // exists, so the driver row update fails first and the load and document rows keep
            // D200.
            Assert.Contains("Duplicate entry", BusinessLogic.Setups.Driver.changeDriverNumber("D200", "D300"));
            Assert.Equal("D200", Scalar("SELECT LoadDriver1 FROM tblLoads1 WHERE LoadThisCo = @mc"));
            Assert.Equal("D200", Scalar("SELECT OtherIDNumber FROM tblTestDocs WHERE DocKey = CONCAT(@mc, '_D200_MED')"));
            // Only the document row is inserted by this test, with no file behind it, so the
            // rename reports that file by name. The loads are still moved to D400, as the next
            // assert shows.
            Assert.Contains(MC + "-1002-D200-MED.pdf was not renamed.", BusinessLogic.Setups.Driver.changeDriverNumber("D200", "D400"));
            Assert.Equal("D400", Scalar("SELECT LoadDriver1 FROM tblLoads1 WHERE LoadThisCo = @mc"));
        }
        static void Fill(frmSetup f, params string[] pairs)
        {
            // Expects name and value pairs; an odd count throws on the last pairs[i + 1].
            for (int i = 0; i < pairs.Length; i += 2) Type(f, pairs[i], pairs[i + 1]);
        }

        /// <summary>
        /// Field suffixes and values in pairs; Person adds "txt" and the panel name, so "Owner"
        /// plus "City" targets txtOwnerCity.
        /// </summary>
        static readonly string[] person = { "FirstName", "ANN", "LastName", "LEE", "Address", "3 PINE ST", "City", "WACO", "State", "TX", "Zip", "76701", "Email1", "ann@setup1.test", "CellPhone1", "2545550122" };

        static void Person(frmSetup f, string who) { for (int i = 0; i < person.Length; i += 2) Type(f, "txt" + who + person[i], person[i + 1]); }

        [Fact]
        public void Driver_app_credentials_are_made_on_the_web_app_and_kept_with_the_driver()
        {
            Start();
            // The driver is seeded with an email but no app password, so the password checked at
            // the end can only come from the button.
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, EmailAddress, MC_Number) VALUES ('D5', 'KIM', 'RAY', 'KIM RAY', 'kim@setup1.test', @mc)", "@mc", MC);
            string password = null;
            WithSetup(f =>
            {
                // Refreshes the panel's driver data after the form is open, so the seeded D5 is
                // found when its number is left.
                Ui.Call(f, "updateDriverData");
                Leave(f, "txtDriverNumber", "D5", "txtDriverNumber_Leave");
                Ui.Click(f, "btnCreateAndGetCreds");
                // The password arrives later than the click, so the test pumps messages until the
                // box holds 10 characters. If it never does, PumpUntil returns false and the
                // assertion fails.
                Assert.True(Ui.PumpUntil(() => Ui.Get<TextBox>(f, "txtAppPassword").Text.Length == 10));
                password = Ui.Get<TextBox>(f, "txtAppPassword").Text;
            });
            // The password shown in the box must be the one stored with the driver.
            Assert.Equal(password, Scalar("SELECT AppPassword FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D5'"));
        }

        [Fact]
        public void Owner_staff_truck_and_trailer_are_added_and_edited_and_a_known_VIN_is_refused()
        {
            Start();
            TestDb.Exec("DELETE FROM tblOwners WHERE MC_Number = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc; DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblTrailers WHERE TrailMC = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnOwnerSetup");
                Ui.Get<CheckBox>(f, "cbxOwnerNewOwner").Checked = true;
                Leave(f, "txtOwnerNumber", "O1", "txtOwnerNumber_Leave");
                Person(f, "Owner");
                Ui.Click(f, "btnOwnerSaveData");
                Leave(f, "txtOwnerNumber", "O1", "txtOwnerNumber_Leave");
                Type(f, "txtOwnerCity", "TYLER");
                Ui.Click(f, "btnOwnerSaveData");

                Ui.Click(f, "btnDispatcherSetup");
                Ui.Get<CheckBox>(f, "cbxDispatcherNewDispatcher").Checked = true;
                Leave(f, "txtDispatcherNumber", "S1", "txtDispatcherNumber_Leave");
                Person(f, "Dispatcher");
                // Choosing the Percent pay plan with 5% is what the later edit to 7% overwrites;
                // 228 checks 0.07.
                Fill(f, "mtxtDispatcherDOB", "05/06/1985", "mtxtDispatcherSSN", "987-65-4321", "cmbDispatcherPayPlan", "Percent", "txtDispatcherPercent", "5%");
                // Raises the save button's Enter handler before the click, as moving focus to the
                // button would, so the typed percent goes through the same path as a user's save.
                Ui.Call(f, "btnDispatcherSaveData_Enter", f, EventArgs.Empty);
                Ui.Click(f, "btnDispatcherSaveData");
                Leave(f, "txtDispatcherNumber", "S1", "txtDispatcherNumber_Leave");
                Type(f, "txtDispatcherPercent", "7%");
                Ui.Call(f, "btnDispatcherSaveData_Enter", f, EventArgs.Empty);
                Ui.Click(f, "btnDispatcherSaveData");

                // Both trucks and the trailer get the same VIN. Only T1 ends up in the trucks
                // table, because T2's VIN is already known; the trailer, kept in its own table, is
                // saved.
                foreach (var (unit, number) in new[] { ("Truck", "T1"), ("Truck", "T2"), ("Trailer", "TR1") })
                {
                    Ui.Click(f, "btn" + unit + "Setup");
                    Ui.Get<CheckBox>(f, "cbx" + unit + "New" + unit).Checked = true;
                    Leave(f, "txt" + unit + "Number", number, "txt" + unit + "Number_Leave");
                    Fill(f, "txt" + unit + "Make", "KENWORTH", "txt" + unit + "Model", "T680", "txt" + unit + "Plate", "PL" + number, "txt" + unit + "State", "tx",
                        "mtxt" + unit + "PlateExpirationDate", "06/30/2027");
                    // No year is typed anywhere, yet 2022 is asserted for the truck and shown for
                    // the trailer, so it arrives through this VIN leave handler.
                    Leave(f, "txt" + unit + "VIN", "1XKYD49X0NJ123456", "txt" + unit + "VIN_Leave");
                    Ui.Click(f, "btn" + unit + "SaveData");
                }
                Ui.Click(f, "btnTrailerSetup");
                Leave(f, "txtTrailerNumber", "TR1", "txtTrailerNumber_Leave");
                // The label joins year, make and model, and shows the saved trailer was loaded
                // before its plate is edited.
                Assert.Equal("2022 KENWORTH T680", Ui.Get<Label>(f, "lblTrailerFullName").Text);
                Type(f, "txtTrailerPlate", "NEWPLATE");
                Ui.Click(f, "btnTrailerSaveData");
            });
            Assert.Equal("TYLER", Scalar("SELECT sCity FROM tblOwners WHERE MC_Number = @mc AND sStaffNumber = 'O1'"));
            Assert.Equal(0.07, Convert.ToDouble(Scalar("SELECT sStaffPayPercent FROM tblStaff WHERE MC_Number = @mc AND sStaffNumber = 'S1'")), 3);
            Assert.Equal("T1", Scalar("SELECT GROUP_CONCAT(TrNumber) FROM tblTrucks WHERE TrMC = @mc"));
            Assert.Equal("2022", Scalar("SELECT TrYear FROM tblTrucks WHERE TrMC = @mc"));
            Assert.Equal("O1", Scalar("SELECT OwnerID2 FROM tblTrucks WHERE TrMC = @mc")); // the owner prompt's answer reached the save
            Assert.Equal("NEWPLATE", Scalar("SELECT GROUP_CONCAT(TrailRegNumber) FROM tblTrailers WHERE TrailMC = @mc"));
            // The trailer's plate change must not invent an end date when no last day was entered.
            Assert.Equal(DBNull.Value, Scalar("SELECT TrailEndDate FROM tblTrailers WHERE TrailMC = @mc")); // no last day is no end date

            // Quick Edits renumbers the truck and the trailer in their rows, loads and documents.
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc; DELETE FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1003';" +
                "INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadTruck, LoadTrailer) VALUES ('S-2', @mc, CONCAT(@mc, 'S-2'), 'T1', 'TR1');" +
                "INSERT INTO tblTestDocs (Doc_Name, OtherIDNumber, Doc_MC, Doc_Dept, DocKey) VALUES ('1-T1-REG.pdf', 'T1', @mc, '1003', CONCAT(@mc, '_T1_REG'))", "@mc", MC);
            // Quick Edits runs in its own Ui.Run without the dialog-answering timer, after the
            // setup form has closed.
            Ui.Run(() =>
            {
                var q = new frmQuickEdits();
                q.Show();
                foreach (var (unit, from, to) in new[] { ("Truck", "T1", "T9"), ("Trailer", "TR1", "TR9") })
                {
                    Ui.Get<TextBox>(q, "txt" + unit + "NumberFrom").Text = from;
                    Ui.Get<TextBox>(q, "txt" + unit + "NumberTo").Text = to;
                    // The truck is renumbered before the trailer; each pair is read from its own
                    // From and To boxes.
                    Ui.Call(q, "btnSaveNew" + unit + "Number_Click", q, EventArgs.Empty);
                }
                q.Close();
            });
            Assert.Equal("T9|TR9", Scalar("SELECT CONCAT(LoadTruck, '|', LoadTrailer) FROM tblLoads1 WHERE LoadThisCo = @mc"));
            Assert.Equal("T9|TR9", Scalar("SELECT CONCAT((SELECT GROUP_CONCAT(TrNumber) FROM tblTrucks WHERE TrMC = @mc), '|', (SELECT GROUP_CONCAT(TrailNumber) FROM tblTrailers WHERE TrailMC = @mc))"));
            // The document's id and the T1 inside its file name both change, giving 1-T9-REG.pdf.
            Assert.Equal("T9|1-T9-REG.pdf", Scalar("SELECT CONCAT(OtherIDNumber, '|', Doc_Name) FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1003'"));
        }

        [Fact]
        public void Owner_last_day_and_second_phone_are_kept_and_numbers_with_an_apostrophe_are_looked_up()
        {
            Start();
            TestDb.Exec("DELETE FROM tblOwners WHERE MC_Number = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnTruckSetup");
                // Numbers with an apostrophe are left in the truck and owner boxes; the test
                // passes as long as these lookups do not throw.
                Leave(f, "txtTruckNumber", "O'BRIEN", "txtTruckNumber_Leave");
                Ui.Click(f, "btnOwnerSetup");
                Leave(f, "txtOwnerNumber", "O'BRIEN", "txtOwnerNumber_Leave");
                Ui.Get<CheckBox>(f, "cbxOwnerNewOwner").Checked = true;
                Leave(f, "txtOwnerNumber", "O2", "txtOwnerNumber_Leave");
                Person(f, "Owner");
                // Dates are typed as MM/dd/yyyy and the second phone as bare digits; 272 shows
                // them stored as 2026-11-30 and 214-555-0199.
                Fill(f, "txtOwnerCellPhone2", "2145550199", "mtxtOwnerStart", "01/05/2026", "mtxtOwnerLast", "11/30/2026");
                Ui.Click(f, "btnOwnerSaveData");
                Assert.Equal("2026-11-30|214-555-0199", Scalar("SELECT CONCAT(sEndDate, '|', sPhone2) FROM tblOwners WHERE MC_Number = @mc AND sStaffNumber = 'O2'"));
                Leave(f, "txtOwnerNumber", "O2", "txtOwnerNumber_Leave");
                // Clearing the last-day box and saving again must store NULL, as checked at 277,
                // not keep the earlier date.
                Type(f, "mtxtOwnerLast", "");
                Ui.Click(f, "btnOwnerSaveData");
            });
            Assert.Equal(DBNull.Value, Scalar("SELECT sEndDate FROM tblOwners WHERE MC_Number = @mc AND sStaffNumber = 'O2'"));
        }

        [Fact]
        public void Broker_is_saved_with_its_options_found_again_and_a_new_one_entered()
        {
            Start();
            // Brokers are deleted by name, not by carrier, while their options are cleared per
            // carrier.
            TestDb.Exec("DELETE FROM tblBrokers WHERE BrName IN ('SETUP FREIGHT LLC', 'SETUP NEW BROKER'); DELETE FROM tblBrokersOptions WHERE CarrierMC = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnBrokerSetup");
                Ui.Get<CheckBox>(f, "cbxBrokerNewBroker").Checked = true;
                Fill(f, "txtBrokerName", "SETUP FREIGHT LLC", "txtBrokerAddress", "9 MAIN ST", "txtBrokerCity", "TULSA", "txtBrokerState", "OK", "txtBrokerZip", "74101",
                    "txtBrokerInvoiceAddress", "PO BOX 9", "txtBrokerInvoiceCity", "TULSA", "txtBrokerInvoiceState", "OK", "txtBrokerInvoiceZip", "74102",
                    "txtBrokerInvoiceEmail", "ap@freight.test", "txtBrokerPhone1", "9185550133");
                // checkBox6 is checked before the save and comes back as the Blocked option
                // checked at 307.
                Ui.Get<CheckBox>(f, "checkBox6").Checked = true;
                Ui.Click(f, "btnBrokerSaveData");
                Ui.Get<CheckBox>(f, "checkBox3").Checked = true;
                // A shorter, lowercase name still loads the saved broker, as the invoice address
                // and checkBox6 read back show.
                Leave(f, "txtBrokerName", "setup freight", "txtBrokerName_Leave");
                Assert.Equal("PO BOX 9", Ui.Get<TextBox>(f, "txtBrokerInvoiceAddress").Text);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox6").Checked);

                // A second form opened inside the same job, so the timer answers its dialogs too.
                // Controls.Find with false only searches direct children.
                var b = new frmBrokerSetup();
                b.Show();
                foreach (var (c, v) in new[] { ("BrokerName", "SETUP NEW BROKER"), ("Address", "1 A ST"), ("City", "MOBILE"), ("State", "AL"), ("Zip", "36601"), ("InvoiceAddress", "1 A ST"),
                    ("InvoiceCity", "MOBILE"), ("InvoiceState", "AL"), ("InvoiceZip", "36601"), ("InvoiceEmail", "ap@new.test") })
                    b.Controls.Find("txt" + c, false)[0].Text = v;
                // Focus moves to Save before the click, as a user's mouse click would, so the last
                // text box loses focus first.
                b.Controls.Find("btnSave", false)[0].Select();
                ((Button)b.Controls.Find("btnSave", false)[0]).PerformClick();
            });
            Assert.Equal("Blocked", Scalar("SELECT GROUP_CONCAT(Option1) FROM tblBrokersOptions WHERE CarrierMC = @mc AND BrokerName = 'SETUP FREIGHT LLC'"));
            Assert.NotNull(Scalar("SELECT BrokerNumber FROM tblBrokers WHERE BrName = 'SETUP NEW BROKER'"));
        }

        [Fact]
        public void Broker_search_passes_over_an_asterisk_typed_in_the_name()
        {
            Start();
            WithSetup(f =>
            {
                Ui.Click(f, "btnBrokerSetup");
                Type(f, "txtBrokerName", "SETUP FREIGHT");
                // Typing in the name box runs the search; no count is fixed, only that the
                // asterisk changes nothing.
                int found = Ui.Get<DataGridView>(f, "dgvBrokerSearchResults").Rows.Count;
                Type(f, "txtBrokerName", "SETUP*FREIGHT");
                Assert.Equal(found, Ui.Get<DataGridView>(f, "dgvBrokerSearchResults").Rows.Count);
            });
        }

        [Fact]
        public void Factoring_company_and_two_new_bank_accounts_are_saved()
        {
            Start();
            TestDb.Exec("DELETE FROM tblFactoringCompany WHERE MC = @mc; DELETE FROM tblBankSettings WHERE MC_Number = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnFactoringCompanySetup");
                // Number 1099 matches the configured factoring company that Start inserts; 3% is
                // stored as 0.03, as checked at 345.
                Fill(f, "txtFactoringCompanyName", "SETUP FACTOR INC", "txtFactoringCompanyNumber", "1099", "txtFactoringCompanyNOA_Address", "5 BANK ST", "txtFactoringCompanyNOA_City", "RENO",
                    "txtFactoringCompanyNOA_State", "NV", "txtFactoringCompanyNOA_Zip", "89501", "txtFactoringCompanyFactoringRate", "3%", "txtFactoringCompanyReserveRate", "10%");
                Ui.Click(f, "btnFactoringCompanySaveData");
                Ui.Click(f, "btnBankSetup");
                Ui.Get<CheckBox>(f, "checkBoxNewAccount").Checked = true;
                // The account number is text, so its leading zeros must survive, as the asserts at
                // 346 and 347 compare them as strings.
                Fill(f, "txtBankName", "FIRST BANK", "cmbBankAccountNumber", "000123456", "txtBankRoutingNumber", "111000222", "cmbBankAccountType", "Checking", "txtBankLineID", "32-10/1110");
                Ui.Click(f, "btnBankSaveData");
                // The panel has loaded the first account; a second is typed over it.
                Ui.Get<CheckBox>(f, "checkBoxNewAccount").Checked = true;
                Fill(f, "txtBankName", "SECOND BANK", "cmbBankAccountNumber", "000987654", "txtBankRoutingNumber", "111000333", "cmbBankAccountType", "Savings", "txtBankLineID", "32-10/1110");
                // Both accounts must exist afterwards, so checking the new-account box again makes
                // the second save add a row rather than overwrite the first.
                Ui.Click(f, "btnBankSaveData");
            });
            Assert.Equal(0.03, Convert.ToDouble(Scalar("SELECT FactorRate FROM tblFactoringCompany WHERE MC = @mc AND FNumber = '1099'")), 3);
            Assert.Equal("111000222", Scalar("SELECT BankRoutingNumber FROM tblBankSettings WHERE MC_Number = @mc AND BankAccountNumber = '000123456'"));
            Assert.Equal("111000333", Scalar("SELECT BankRoutingNumber FROM tblBankSettings WHERE MC_Number = @mc AND BankAccountNumber = '000987654'"));
        }

        [Fact]
        public void A_user_is_added_the_admin_password_reset_and_a_user_logged_out()
        {
            Start();
            // Seeds staff S9, an Admin user with a LoggedIn time, and the Dispatch user level. The
            // list item insert is guarded so reruns add it only once.
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc;" +
                "INSERT INTO tblStaff (sStaffNumber, sFirstName, sLastName, MC_Number) VALUES ('S9', 'SAM', 'ROE', @mc);" +
                "INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked, LoggedIn) VALUES ('Admin', 'old', 'Admin', @mc, 'No', '2026-12-14 08:00:00');" +
                "INSERT INTO tblListItems (Category, ListItem) SELECT 'UserLevels', 'Dispatch' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblListItems WHERE Category = 'UserLevels' AND ListItem = 'Dispatch')", "@mc", MC);
            // Reloads the cached list items so the Dispatch level added above is among them.
            DataAccess.getData.getTablesFromDB("ListItems");
            // The panel acts as the Admin user for the reset; the name is put back to tester after
            // the job.
            frmLogin.user_Name = "Admin";
            WithSetup(f =>
            {
                Ui.Click(f, "btnAppSettings");
                Ui.Click(f, "btnUserGetData");
                Ui.Click(f, "btnUserDataClear");
                // Choosing staff S9 ties the new user to it, which 375 checks through staffNum.
                Ui.Get<ComboBox>(f, "cmbSelectUser").SelectedValue = "S9";
                Fill(f, "txtUserName", "sam", "txtUserPassword", "pw9", "txtUserLevel", "Dispatch", "cmbUserActive", "No");
                Ui.Click(f, "btnUserSaveData");
                Type(f, "txtUserAdminReset", "new");
                Ui.Click(f, "btnUserAdminReset");
                var grid = Ui.Get<DataGridView>(f, "dgvStaffUserNames");
                int admin = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["UserName"].Value.ToString() == "Admin").Index;
                // Double-clicking the Admin user name logs that user out, which clears LoggedIn to
                // NULL, as 377 checks.
                Ui.Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(grid.Columns["UserName"].Index, admin));
            });
            frmLogin.user_Name = "tester";
            Assert.Equal("pw9", Scalar("SELECT Password FROM tblPwaosrsd WHERE MC = @mc AND UserName = 'sam' AND staffNum = 'S9'"));
            Assert.Equal("new", Scalar("SELECT Password FROM tblPwaosrsd WHERE MC = @mc AND UserName = 'Admin'"));
            Assert.Equal(DBNull.Value, Scalar("SELECT LoggedIn FROM tblPwaosrsd WHERE MC = @mc AND UserName = 'Admin'"));
        }

        [Fact]
        public void A_user_is_saved_for_the_staff_member_listed_first()
        {
            Start();
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc; INSERT INTO tblStaff (sStaffNumber, sFirstName, sLastName, MC_Number) VALUES ('S8', 'ANN', 'LEE', @mc);" +
                "INSERT INTO tblListItems (Category, ListItem) SELECT 'UserLevels', 'Dispatch' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblListItems WHERE Category = 'UserLevels' AND ListItem = 'Dispatch')", "@mc", MC);
            DataAccess.getData.getTablesFromDB("ListItems");
            WithSetup(f =>
            {
                Ui.Click(f, "btnAppSettings");
                Ui.Click(f, "btnUserGetData");
                // No staff member is chosen, so the save uses the one the list shows first, the
                // only seeded staff S8.
                Fill(f, "txtUserName", "ann", "txtUserPassword", "pw8", "txtUserLevel", "Dispatch", "cmbUserActive", "No");
                Ui.Click(f, "btnUserSaveData");
            });
            Assert.Equal("S8", Scalar("SELECT staffNum FROM tblPwaosrsd WHERE MC = @mc AND UserName = 'ann'"));
        }

        [Fact]
        public void A_new_broker_is_filled_from_its_FMCSA_snapshot()
        {
            Start();
            TestDb.Exec("DELETE FROM tblBrokers WHERE BrName = 'GULF COAST BROKERAGE INC'");
            WithSetup(f =>
            {
                Ui.Click(f, "btnBrokerSetup");
                Ui.Get<CheckBox>(f, "cbxBrokerNewBroker").Checked = true;
                Leave(f, "txtBrokerMC", "4567890", "txtBrokerMC_Leave"); // a USDOT number
                // The city is filled by the lookup, not typed.
                Assert.Equal("HOUSTON", Ui.Get<TextBox>(f, "txtBrokerCity").Text);
                Leave(f, "txtBrokerMC", "MC-445566", "txtBrokerMC_Leave");
                Type(f, "txtBrokerInvoiceEmail", "ap@gulfcoast.test");
                // Only the invoice email is typed; every other field checked at 413 comes from the
                // lookups.
                Ui.Click(f, "btnBrokerSaveData");
            });
            var b = TestDb.Table("SELECT * FROM tblBrokers WHERE BrName = 'GULF COAST BROKERAGE INC'").Rows[0];
            Assert.Equal("200 BAY ST|HOUSTON|TX|77002|PO BOX 500|77001|713-555-0100", string.Join("|", new[] { "BrAddress", "BrCity", "BrState", "BrZip", "BrInvoiceAddress", "BrInvoiceZip", "BrTelephone" }.Select(c => b[c])));
        }

        static void SeedFleet()
        {
            // D1 and D2 carry dispatch percents of 0.12 and 0.1; T9 has an end date in 2020, which
            // makes it the inactive truck; S1 pays 0.05.
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc; DELETE FROM tblLoads1 WHERE LoadThisCo = @mc;" +
                "INSERT INTO tblDrivers (DriverNumber, FullName, MC_Number, DispatchPercent) VALUES ('D1', 'JOE DOE', @mc, 0.12), ('D2', 'AL POE', @mc, 0.1);" +
                "INSERT INTO tblTrucks (TrNumber, TrMake, TrMC, TrEndDate) VALUES ('T1', 'MACK', @mc, NULL), ('T2', 'VOLVO', @mc, NULL), ('T9', 'OLD', @mc, '2020-01-01');" +
                "INSERT INTO tblStaff (sStaffNumber, sFirstName, MC_Number, sStaffPayPercent) VALUES ('S1', 'BOB', @mc, 0.05)", "@mc", MC);
        }

        [Fact]
        public void Truck_and_dispatcher_are_assigned_to_a_driver_and_read_back_for_loads()
        {
            Start();
            SeedFleet();
            Ui.Run(() =>
            {
                var a = new frmAssignDriverDispatchTruck();
                a.Show();
                Ui.Pump(200);
                // The three combos are taken in the form's control order: driver, truck,
                // dispatcher.
                var combos = a.Controls.OfType<ComboBox>().ToList();
                combos[0].SelectedValue = "D1";
                combos[1].SelectedValue = "T2";
                combos[2].SelectedValue = "S1";
                ((Button)a.Controls.Find("btnSave", false)[0]).PerformClick();
                a.Close();
            });
            // Reading back D1 gives its truck and dispatcher plus their fees: 0.12 from D1's
            // DispatchPercent and 0.05 from S1's sStaffPayPercent in SeedFleet.
            var d1 = new AssignDispatcherTruckToDriver("D1");
            Assert.Equal(("T2", "S1", 0.12, 0.05), (d1.truck_Number, d1.dispatcher_Number, d1.driver_Percent_Fee, d1.dispatcher_Percent_Fee));
        }

        [Fact]
        public void Assignment_refuses_an_inactive_truck_and_an_unknown_dispatcher()
        {
            Start();
            SeedFleet();
            // Each refusal comes back as a message string. T9 is refused for its end date; S7 is
            // refused because SeedFleet only adds S1.
            Assert.Equal("Truck# T9 is not active", AssignDispatcherTruckToDriver.assign("D1", "T9", ""));
            Assert.Equal("Dispatcher# S7 was not found", AssignDispatcherTruckToDriver.assign("D1", "T1", "S7"));
            // Neither refused call wrote a truck to D1.
            Assert.Equal(DBNull.Value, Scalar("SELECT TruckID FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D1'"));
        }

        [Fact]
        public void KeepTruckin_key_replaces_the_last_and_logo_and_broker_packet_files_are_uploaded()
        {
            Start();
            TestDb.Exec("DELETE FROM tblAPI WHERE MC_Number = @mc; DELETE FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1018'", "@mc", MC);
            string logo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "setup-logo.png"), w9 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "setup-w9.pdf");
            // A 40 by 20 PNG is enough to serve as the logo file.
            using (var bmp = new System.Drawing.Bitmap(40, 20)) bmp.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            // No logo was ever uploaded and log in left no logo folder.
            string logos = System.IO.Path.Combine(frmELNEBEX.doc_Destination, "1018");
            // Removes the logo folder so the upload below starts with none.
            if (System.IO.Directory.Exists(logos)) System.IO.Directory.Delete(logos, true);
            var doc = new iTextSharp.text.Document();
            // Writes a one-page PDF to stand in for the W-9 upload.
            using (var fs = new System.IO.FileStream(w9, System.IO.FileMode.Create)) { iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs); doc.Open(); doc.Add(new iTextSharp.text.Paragraph("W-9")); doc.Close(); }
            WithSetup(f =>
            {
                Ui.Click(f, "btnAppSettings");
                // Saving two keys in a row must leave only the second; 481 checks that KEY-TWO is
                // the only value.
                foreach (var key in new[] { "KEY-ONE", "KEY-TWO" })
                {
                    Type(f, "txtKeepTruckinAPI", key);
                    Ui.Click(f, "btnKeepTruckinAPISave");
                }
                // Set before each click, so the timer types this path into the open-file dialog
                // the button raises.
                upload = logo;
                Ui.Click(f, "btnUploadLatestCompanyLogo");
                Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBoxLogo").Image);
                upload = w9;
                Ui.Click(f, "btnAddNewFormW9");
            });
            Assert.Equal("KEY-TWO", Scalar("SELECT GROUP_CONCAT(API) FROM tblAPI WHERE MC_Number = @mc"));
            // Both uploads land in department 1018, under the titles Form W-9 and Logo.
            Assert.Equal("Form W-9,Logo", Scalar("SELECT GROUP_CONCAT(Doc_Title ORDER BY Doc_Title) FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1018'"));
        }

        [Fact]
        public void Driver_with_several_trucks_shows_the_trucks_other_drivers_and_loads()
        {
            Start();
            SeedFleet();
            // D1 drove T1 and T2, and D2 also drove T2, so T2 is the truck with another driver.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDriver1, LoadTruck, LoadDate) VALUES " +
                "('M-1', @mc, CONCAT(@mc, 'M-1'), 'D1', 'T1', '2026-12-01'), ('M-2', @mc, CONCAT(@mc, 'M-2'), 'D1', 'T2', '2026-12-02'), ('M-3', @mc, CONCAT(@mc, 'M-3'), 'D2', 'T2', '2026-12-03')", "@mc", MC);
            // Reloads the cached loads so the inserted rows are seen.
            DataAccess.getData.getTablesFromDB("Loads");
            // Lets the check below open the multiple-trucks window; it is reset at 507.
            frmDriverMultipleTrucks.displayDriverMultipleTrucks = true;
            Ui.Run(() =>
            {
                // Opens the window for D1; Single fails if none or more than one is open.
                DataAccess.getData.checkTrucksDataAssociatedWithDriver("D1");
                var w = Application.OpenForms.OfType<frmDriverMultipleTrucks>().Single();
                Ui.Pump(200);
                var trucks = Ui.Get<DataGridView>(w, "dgvDriverTruckList");
                Assert.Equal("T1,T2", string.Join(",", trucks.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Truck"].Value).OrderBy(t => t)));
                var t2 = trucks.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Truck"].Value.ToString() == "T2");
                Assert.Equal("D2", t2.Cells["OtherDriver1"].Value);
                // Clicking T2's OtherDriver1 cell lists that driver's loads, and D2's only load is
                // M-3.
                Ui.Call(w, "dgvDriverTruckList_CellContentClick", trucks, new DataGridViewCellEventArgs(trucks.Columns["OtherDriver1"].Index, t2.Index));
                Assert.Equal("M-3", Ui.Get<DataGridView>(w, "dgvLoadsForSelection").Rows[0].Cells["LoadNumber"].Value);
                w.Close();
            });
            frmDriverMultipleTrucks.displayDriverMultipleTrucks = false;
        }
        [Fact]
        public void Signature_stamp_stamps_every_page_of_the_rate_confirmation()
        {
            Start();
            // A new GUID in the name keeps runs from colliding with an earlier file.
            string rateCon = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "setup-ratecon-" + Guid.NewGuid().ToString("N") + ".pdf");
            // Writes a two-page Letter PDF, so the stamp must reach the second page as well as the
            // first.
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter);
            using (var fs = new System.IO.FileStream(rateCon, System.IO.FileMode.Create))
            {
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.Add(new iTextSharp.text.Paragraph("RATE CONFIRMATION page 1"));
                doc.NewPage();
                doc.Add(new iTextSharp.text.Paragraph("page 2"));
                doc.Close();
            }
            // The stamp form reads the rate confirmation path, driver, truck, trailer and load
            // number from these static fields.
            frmELNEBEX.theRateCon = rateCon;
            frmRateConReadMessage.driverFirstName = "JOE";
            frmRateConReadMessage.truckNum = "T1";
            frmRateConReadMessage.trailerNum = "TR1";
            frmSignatureStamp.loadNumberForSignature = "S-9";
            Ui.Run(() =>
            {
                var t = new Timer { Interval = 100 };
                // Closes every modal window on each tick, without setting a result.
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                t.Start();
                var stamp = new frmSignatureStamp();
                stamp.Show();
                Ui.Pump(300);
                stamp.Close();
                t.Stop();
            });
            // The signed copy sits next to the source with -Signed before the extension, e.g.
            // setup-ratecon-abc.pdf becomes setup-ratecon-abc-Signed.pdf.
            string signed = rateCon.Replace(".pdf", "-Signed.pdf");
            var reader = new iTextSharp.text.pdf.PdfReader(signed);
            Assert.Equal(2, reader.NumberOfPages);
            // " Do" is the PDF content operator that paints an XObject such as an image, so
            // finding it on both pages shows each page was stamped.
            Assert.All(new[] { 1, 2 }, p => Assert.Contains(" Do", System.Text.Encoding.ASCII.GetString(reader.GetPageContent(p))));
            // A copy is also filed under SignedRateCon, named from the carrier and load number:
            // MC_SETUP1_Load_S-9_Accepted_RateCon.pdf.
            Assert.True(System.IO.File.Exists(frmELNEBEX.doc_Destination + "\\SignedRateCon\\MC_" + MC + "_Load_S-9_Accepted_RateCon.pdf"));
        }
    }
}
