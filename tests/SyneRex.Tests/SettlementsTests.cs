/*
 * Drives the settlement windows and their business logic end to end against a test database. The
 * tests call Seed to load one carrier's rows under a carrier number, open windows on the UI thread
 * through Ui.Run, fill controls and call handlers by name, and then check the rows and files the
 * jobs wrote. The dialogs a job opens are answered by a polling timer from Answer, which also
 * records closed message boxes in the shared Shown list. The constructor and Dispose move the
 * static document root to a folder for this process and back again. Static state (Shown, the
 * answering timer, frmELNEBEX fields) is shared between tests, so Seed resets it before each test
 * uses it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.settlements;
using SyneRex.BusinessLogic.writeChecks;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The settlement jobs: driver (both tabs), dispatcher, owner, payment, loans, deposits, adjustments.</summary>
    public class SettlementsTests : IDisposable
    {
        // The windows read the logged-in carrier back from a file under the document root; a
        // folder of this run's own keeps other programs' logins on this machine out of it.
        readonly string documentRoot = frmELNEBEX.pre_doc_Destination;
        /// <summary>
        /// Field initializers run before the constructor body, so documentRoot already holds the
        /// previous root when this replaces it. xUnit builds a new instance for each test, so every
        /// test starts under the folder for this process id.
        /// </summary>
        public SettlementsTests() => frmELNEBEX.pre_doc_Destination = Path.Combine(documentRoot, "settlement-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id) + Path.DirectorySeparatorChar;
        /// <summary>
        /// xUnit calls Dispose after each test because the class is IDisposable, which puts back
        /// the root that was captured when the instance was built.
        /// </summary>
        public void Dispose() => frmELNEBEX.pre_doc_Destination = documentRoot;

        /// <summary>One carrier with driver D1 (75 %, truck T1 of owner O1), dispatcher S1, a delivered load and a fuel expense.</summary>
        static void Seed(string mc)
        {
            // Every table in this list names the carrier in MC_Number, so clearing them first lets
            // a test rerun, or a second test reuse a carrier number (760114 is used twice), from
            // the same rows; the three tables below key the carrier under other columns.
            foreach (var t in new[] { "tblDrivers", "tblStaff", "tblOwners", "tblBankSettings", "tblExpenseForm", "tblDispatcherAndOwnerSettle", "tblYTD", "tblChecksWritten", "tblDepositLoanAccounts", "tblRecurringExpenses", "tblIncomeAdjustments" })
                TestDb.Exec("DELETE FROM " + t + " WHERE MC_Number = @mc", "@mc", mc);
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc", "@mc", mc);
            TestDb.Exec("DELETE FROM tblTrucks WHERE TrMC = @mc", "@mc", mc);
            TestDb.Exec("DELETE FROM tblTestDocs WHERE Doc_MC = @mc", "@mc", mc);
            // Driver D1 is paid 75 %. With the load and fuel expense below, the preview's gross
            // payable is 2000 less the 10 % dispatch share, 1800. The driver's pay is 0.75 * (1800
            // - 300) = 1125, and the owner's share is 0.25 * 1500 = 375.
            TestDb.Exec("INSERT INTO tblDrivers (DriverNumber,FirstName,LastName,FullName,EmailAddress,DriverPayPercent,CurrentPayPlan,AddressSingleLine,MC_Number,unik_Field_Added) VALUES ('D1','Dan','Road','Dan Road','dan@d1.test',0.75,'Percent','1 Main St, Dallas, TX',@mc,CONCAT(@mc,'D1'))", "@mc", mc);
            // T1 links the load to owner O1, which is how the owner share and the owner tab find
            // O1; keys join the carrier number and the item number so they stay unique across
            // carriers.
            TestDb.Exec("INSERT INTO tblTrucks (TrNumber,OwnerID,TrMC,TrKey) VALUES ('T1','O1',@mc,CONCAT(@mc,'T1'))", "@mc", mc);
            TestDb.Exec("INSERT INTO tblOwners (sStaffNumber,sFirstName,sLastName,sEmailAddress,sAddressSingleLine,MC_Number,unik_Field_Added) VALUES ('O1','Olga','Owner','olga@o1.test','2 Oak St',@mc,CONCAT(@mc,'O1'))", "@mc", mc);
            // The 0.05 here is the dispatcher rate that the dispatcher tab applies to the 2000
            // load, giving $ 100.00.
            TestDb.Exec("INSERT INTO tblStaff (sStaffNumber,sFirstName,sLastName,sEmailAddress,sAddressSingleLine,sStaffPayPercent,MC_Number,unik_Field_Added) VALUES ('S1','Sam','Disp','sam@s1.test','3 Elm St',0.05,@mc,CONCAT(@mc,'S1'))", "@mc", mc);
            // The payment test expects account 123456789 to be copied into the payment data, and
            // its second check uses 999999999 so that no bank row matches.
            TestDb.Exec("INSERT INTO tblBankSettings (BankName,BankOfficialName,BankRoutingNumber,BankAccountNumber,MC_Number,BankAcc_Key) VALUES ('First Bank','First Bank NA','111000025','123456789',@mc,CONCAT(@mc,'bank'))", "@mc", mc);
            // Dates are relative to CURDATE, so the load always lies a few days back whichever day
            // the tests run.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber,LoadThisCo,loadKey,LoadDriver1,LoadTruck,LoadTrailer,LoadDispatcher,LoadBroker,LoadAmount,LoadDispatchPercent,LoadDate,LoadLastStopDate,LoadLastStopTime,Stop1,Stop1_Date,Stop2,Stop2_Date,Stop2_Time,BOL,RateConfirmation,LoadInvoiceNumber,LoadFactoredAmountReceipt) " +
                "VALUES ('L1',@mc,CONCAT(@mc,'L1'),'D1','T1','R1','S1','Acme Brokers',2000,0.1,CURDATE() - INTERVAL 3 DAY,CURDATE() - INTERVAL 2 DAY,'10:00','Dallas, TX',CURDATE() - INTERVAL 3 DAY,'Austin, TX',CURDATE() - INTERVAL 2 DAY,'10:00','BOL','Confirmation','INV1',2000)", "@mc", mc);
            // The expense key 760101E1 comes from the carrier number plus E1, and it is what the
            // expense editor shows in the first driver test.
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID,TruckNumber,dExpenseDate,dSelectExpenseType,dExpenseFor,dExpenseLocation,dExpenseAmount,dExpenseAmountRefundable,MC_Number,expKey) VALUES ('D1','T1',CURDATE() - INTERVAL 3 DAY,'Fuel','Pilot','Waco, TX',300,0,@mc,CONCAT(@mc,'E1'))", "@mc", mc);
            TestSession.LogIn(mc);
            // The login keeps the carrier where the windows read it back (protectFiles.mcGet).
            BusinessLogic.validate.protectFiles.mcSave(mc);
            // The shell's size, which the settlement windows use to place the document viewer.
            frmELNEBEX.formHeight = 1000;
            // The width is set alongside the height; both must be set before any settlement window
            // opens.
            frmELNEBEX.formWidth = 1600;
            // Clearing pmtData keeps payment details left by an earlier test out of this test's
            // jobs.
            frmELNEBEX.pmtData = null;
            // Shown is cleared so the test's assertions count only the message boxes its own jobs
            // raise.
            Shown.Clear();
            Ui.Run(() =>
            {
                // A timer left running by an earlier test that failed would keep typing answers
                // into this test's dialogs, so it is stopped on the UI thread that owns it.
                answering?.Stop();
                // Windows left open by earlier tests would react, from their timers, to this test's changes.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            });
        }

        /// <summary>
        /// Holds the type names of the message-box forms that the answering timer closed, in the
        /// order it closed them.
        /// </summary>
        static readonly List<string> Shown = new List<string>();
        /// <summary>
        /// Holds the single active answering timer; Answer replaces it and Seed stops it.
        /// </summary>
        static System.Windows.Forms.Timer answering;

        /// <summary>Answers, on the UI thread, the dialogs a job opens: the typed confirmation, the payment window, info boxes.</summary>
        static System.Windows.Forms.Timer Answer(string keyword, string method = "ACH", string number = "", string fee = "0.00")
        {
            // Only one timer may answer at a time, or two ticks could answer the same dialog with
            // different keywords.
            answering?.Stop();
            // A Windows Forms timer ticks on the UI thread's message loop, so it fires while a
            // modal dialog runs its own loop or while Ui.Pump pumps messages. That is how a dialog
            // opened inside a handler call gets answered before the call returns.
            var timer = answering = new System.Windows.Forms.Timer { Interval = 100 };
            // Each tick handles three kinds of form: the typed confirmation gets the keyword and
            // OK, the payment window gets the method, number and fee and records the payment, and
            // message boxes are logged and closed.
            timer.Tick += (s, e) =>
            {
                // The list is snapshotted because closing a form changes Application.OpenForms
                // while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms that are built but hidden, such as windows not yet shown, are skipped
                    // so only dialogs on screen are answered.
                    if (!f.Visible) continue;
                    // The keyword is whatever the job asks to be typed, such as DELETE, REMOVE,
                    // TRANSFER, ADJUST or YES; an empty keyword is used where no typed
                    // confirmation is expected.
                    if (f is frmInputCommands) { Ui.Get<TextBox>(f, "txtInputCommand").Text = keyword; Ui.Get<Button>(f, "btnInputOk").PerformClick(); }
                    else if (f is frmPaymentMethods)
                    {
                        // The method is picked by its item text ("ACH" or "Check"); the number
                        // goes into the check-number box even for ACH, which is how the fee test
                        // tags its payment row as 7001.
                        Ui.Get<ComboBox>(f, "cmbPaymentMethod").SelectedItem = method;
                        Ui.Get<TextBox>(f, "txtCheckNumber").Text = number;
                        Ui.Get<TextBox>(f, "txtFeeAmount").Text = fee;
                        Ui.Get<Button>(f, "btnRecordPayment").PerformClick();
                    }
                    else if (f is frmMyMessageBox || f.GetType().Name == "MessageBoxForm") { Shown.Add(f.GetType().Name); f.Close(); }
                }
            };
            timer.Start();
            // The timer is already running when it is returned, and the caller stops it once the
            // handler under test has returned.
            return timer;
        }

        /// <summary>
        /// With no tab given, the window stays on the tab it opens on, which the tests call the
        /// current tab.
        /// </summary>
        static frmSettlements Open(string tab = null)
        {
            var f = new frmSettlements();
            f.Show();
            // Pumping for 300 ms lets the window's load handlers and first timer ticks finish
            // before controls are read or set.
            Ui.Pump(300);
            if (tab != null) Ui.Get<TabControl>(f, "tabControl1").SelectedTab = Ui.Get<TabPage>(f, tab);
            // The second pump lets the tab-change handlers fill the newly selected page.
            Ui.Pump(100);
            return f;
        }

        /// <summary>
        /// Convert.ToString turns both null and DBNull into an empty string, so tests that expect
        /// "" accept a cleared column whether it holds NULL or empty text.
        /// </summary>
        static string Scalar(string sql, string mc) => Convert.ToString(TestDb.Scalar(sql, "@mc", mc));

        /// <summary>Blank MICR glyphs in the carrier's bank-logo folder, which a check or payment PDF is drawn with.</summary>
        static void MicrArt()
        {
            // The folder sits under the current doc_Destination, which the constructor moved to
            // this process's folder.
            string art = Path.Combine(frmELNEBEX.doc_Destination, "1024");
            Directory.CreateDirectory(art);
            foreach (var c in "0123456789UT")
                using (var b = new Bitmap(10, 9)) b.Save(Path.Combine(art, "1-MICR " + c + "U1.jpg"), ImageFormat.Jpeg);
        }

        /// <summary>Gets driver D1 on the current tab and presses Finalize, paying by ACH.</summary>
        static void FinalizeOnCurrentTab(string number = "", string fee = "0.00")
        {
            // Used by tests that need only a finalized statement: the flow matches the first
            // driver test without its checks.
            Ui.Run(() =>
            {
                var f = Open();
                // The answering timer starts before the settlement is fetched, so any dialog
                // raised while the driver is loading is answered as well.
                var answer = Answer("", "ACH", number, fee);
                Ui.Get<TextBox>(f, "txtSettleDriver2").Text = "D1 - Dan Road";
                Ui.Call(f, "btnGetSettlement_Click", f, EventArgs.Empty);
                // The finalize button is clicked, not its handler called, so whatever the button's
                // click wiring does runs too.
                Ui.Click(f, "btnDriverSettlementFinalize");
                answer.Stop();
                f.Close();
            });
        }

        [Fact]
        public void Driver_settlement_current_tab_previews_and_finalizes()
        {
            // Each test has its own carrier number so its rows and assertions do not mix with
            // another test's.
            Seed("760101");
            Ui.Run(() =>
            {
                var f = Open();
                var answer = Answer("", "ACH", "");
                Ui.Get<TextBox>(f, "txtSettleDriver2").Text = "D1 - Dan Road";
                Ui.Call(f, "btnGetSettlement_Click", f, EventArgs.Empty);
                var loads = (DataTable)Ui.Get<DataGridView>(f, "dgvDriverLoads2").DataSource;
                Assert.Equal("L1", loads.Rows[0]["LoadNumber"]);
                var expenses = Ui.Get<DataGridView>(f, "dgvDriverExpenses");
                Assert.Single(((DataTable)expenses.DataSource).Rows);
                // A double-click on the expense row opens the editor on that expense.
                Ui.Call(expenses, "OnCellDoubleClick", new DataGridViewCellEventArgs(expenses.Columns["dExpenseAmount"].Index, 0));
                // Single also asserts that exactly one expense editor opened.
                var editor = Application.OpenForms.OfType<frmAddExpenseNew>().Single();
                Assert.Equal("760101E1", Ui.Get<Label>(editor, "lblExpenseKey").Text);
                editor.Close();
                var preview = (DataTable)Ui.Get<DataGridView>(f, "dgvDriverPreview").DataSource;
                // 1800 is the 2000 load less its 10 % dispatch share.
                Assert.Equal(1800, (double)preview.Select("Headers = 'GROSS PAYABLE: '")[0]["ValuesSelected"], 2);
                Ui.Call(f, "btnDriverSettlementView_Click", f, EventArgs.Empty);
                // Viewing writes a temporary statement PDF whose name contains the driver number;
                // finalizing comes next in the same window.
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(frmELNEBEX.doc_Destination, "1030", "Temp", "Invoices"), "*D1*.pdf"));
                Ui.Call(f, "btnDriverSettlementFinalize_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            // An empty list means the whole run, finalize and payment included, raised no message
            // box.
            Assert.Empty(Shown);
            // The finalized statement's file name is written back to the load, the expense, the
            // document list and the year-to-date row, and the asserts below follow it through each
            // of them.
            string doc = Scalar("SELECT LoadDriver1SettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'L1'", "760101");
            Assert.EndsWith("-D1-Settlement Statement.pdf", doc);
            Assert.True(File.Exists(Path.Combine(frmELNEBEX.doc_Destination, "1007", doc)));
            Assert.Equal(doc, Scalar("SELECT SettleDocNameString FROM tblExpenseForm WHERE MC_Number = @mc AND DriverID = 'D1'", "760101"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1007' AND OtherIDNumber = 'D1'", "760101"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM tblYTD WHERE MC_Number = @mc AND staffID = 'D1'", "760101"));
            // The owner of T1 gets 25 % of income over expenses: (1800 - 300) * 0.25.
            Assert.Equal(375, Convert.ToDouble(TestDb.Scalar("SELECT Payable FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND IDNumber = 'O1'", "@mc", "760101")), 2);
        }

        [Fact]
        public void A_finalized_statement_marks_the_drivers_income_adjustment_paid()
        {
            Seed("760112");
            // The adjustment is tied to load L1, is worth 190 and starts with nothing paid.
            TestDb.Exec("INSERT INTO tblIncomeAdjustments (Date,StaffID,LedgerAcc,LoadNumber,Amount,AmountPaid,MC_Number,Staff_Dept) VALUES (CURDATE() - INTERVAL 2 DAY,'D1','Detention','L1',190,0,@mc,'1001')", "@mc", "760112");
            FinalizeOnCurrentTab();
            string doc = Scalar("SELECT LoadDriver1SettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'L1'", "760112");
            Assert.EndsWith("-D1-Settlement Statement.pdf", doc);
            // CONCAT_WS joins the rounded paid amount and the statement name, so one comparison
            // shows the adjustment is fully paid and points at this statement.
            Assert.Equal("190|" + doc, Scalar("SELECT CONCAT_WS('|', ROUND(AmountPaid), SettleAddress) FROM tblIncomeAdjustments WHERE MC_Number = @mc", "760112"));
        }

        [Fact]
        public void A_payment_with_a_fee_records_the_statements_net()
        {
            Seed("760113");
            MicrArt();
            // The payment is made by ACH with 7001 as its number and a 2.50 fee.
            FinalizeOnCurrentTab("7001", "2.50");
            // The driver's 1125.00 less the 2.50 fee, on the statement's year-to-date row and on the payment.
            Assert.Equal(1122.5, Convert.ToDouble(TestDb.Scalar("SELECT YTDNetPayable FROM tblYTD WHERE MC_Number = @mc AND staffID = 'D1'", "@mc", "760113")), 2);
            Assert.Equal(1122.5, Convert.ToDouble(TestDb.Scalar("SELECT CheckAmount FROM tblChecksWritten WHERE MC_Number = @mc AND Check_Number = '7001' AND PmtMethod = 'ACH'", "@mc", "760113")), 2);
        }

        [Fact]
        public void A_truck_naming_its_owner_twice_pays_that_owner_one_share()
        {
            Seed("760114");
            // With OwnerID2 equal to OwnerID, a second share row for O1 would make the SUM below
            // 750.
            TestDb.Exec("UPDATE tblTrucks SET OwnerID2 = 'O1' WHERE TrMC = @mc", "@mc", "760114");
            FinalizeOnCurrentTab();
            // (1800 - 300) * 0.25, once.
            Assert.Equal(375, Convert.ToDouble(TestDb.Scalar("SELECT SUM(Payable) FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND IDNumber = 'O1'", "@mc", "760114")), 2);
        }

        [Fact]
        public void Driver_settlement_previous_tab_finalizes_and_deletes_the_statement()
        {
            Seed("760102");
            Ui.Run(() =>
            {
                // The named page holds the older driver flow, which works with list views and
                // check boxes rather than grids.
                var f = Open("tabPageDriverSettlement");
                Ui.Get<TextBox>(f, "txtSettleDriver").Text = "D1 - Dan Road";
                Ui.Call(f, "btnGetDriver_Click", f, EventArgs.Empty);
                var loads = Ui.Get<ListView>(f, "listViewDriverSettleLoads");
                Assert.Equal("L1", loads.Items[0].SubItems[1].Text);
                // Every load and expense is checked so that the finalize settles all of them.
                foreach (ListViewItem i in loads.Items) i.Checked = true;
                foreach (ListViewItem i in Ui.Get<ListView>(f, "listViewDriverSettleExpenses").Items) i.Checked = true;
                // The same DELETE answer serves the finalize's confirmation and, later, the
                // statement delete.
                var answer = Answer("DELETE");
                Ui.Call(f, "btnSettleFinalize_Click", f, EventArgs.Empty);
                // Fetching the driver again refreshes the statements list so it includes the
                // statement just finalized.
                Ui.Call(f, "btnGetDriver_Click", f, EventArgs.Empty);
                var statements = Ui.Get<ListView>(f, "listViewDriverSettleStatements");
                Assert.Equal(1, statements.Items.Count);
                statements.Items[0].Selected = true;
                // Selecting the item alone does not fire the click handler, so it is called so
                // that the delete acts on this statement.
                Ui.Call(f, "listViewDriverSettleStatements_Click", f, EventArgs.Empty);
                Ui.Call(f, "btnDriverSettleDelete_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            // After the delete no document row is left for the carrier, and the load's statement
            // column is empty or null, so the load can be settled again.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1007'", "760102"));
            Assert.Equal("", Scalar("SELECT LoadDriver1SettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'L1'", "760102"));
        }

        [Fact]
        public void Removing_a_load_and_sending_an_expense_to_the_owner_take_them_out_of_the_settlement()
        {
            Seed("760103");
            Ui.Run(() =>
            {
                var f = Open();
                Ui.Get<TextBox>(f, "txtSettleDriver2").Text = "D1 - Dan Road";
                Ui.Call(f, "btnGetSettlement_Click", f, EventArgs.Empty);
                // REMOVE confirms taking the load out of the settlement; the load is then tagged
                // as not recorded instead of carrying a statement name.
                var answer = Answer("REMOVE");
                Ui.Call(f, "btnMarkLoadSettled_Click", f, EventArgs.Empty);
                answer.Stop();
                // TRANSFER confirms moving the fuel expense to the truck's owner, which empties
                // the driver's expense grid.
                answer = Answer("TRANSFER");
                Ui.Call(f, "btnSettleTransferExpensesToOwner2_Click", f, EventArgs.Empty);
                answer.Stop();
                Assert.Empty(((DataTable)Ui.Get<DataGridView>(f, "dgvDriverExpenses").DataSource).Rows);
                f.Close();
            });
            Assert.StartsWith("NOT RECORDED", Scalar("SELECT LoadDriver1SettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'L1'", "760103"));
            // The 300 fuel expense shows up as the owner's deduction in the owner settlement
            // table.
            Assert.Equal("300", Scalar("SELECT ROUND(Deduction) FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND IDNumber = 'O1' AND Department = '1009'", "760103"));
        }

        [Fact]
        public void Dispatcher_settlement_finalizes_and_deletes_the_statement()
        {
            Seed("760104");
            Ui.Run(() =>
            {
                var f = Open("tabPageDispatcherSettlement");
                Ui.Get<TextBox>(f, "txtSettleDispatcher").Text = "S1 - Sam Disp";
                Ui.Call(f, "btnGetDispatcher_Click", f, EventArgs.Empty);
                var loads = Ui.Get<ListView>(f, "listViewDispatcherSettleLoads");
                // 5 % of the load for dispatcher S1.
                Assert.Equal("$ 100.00", loads.Items[0].SubItems[10].Text);
                loads.Items[0].Checked = true;
                var answer = Answer("DELETE");
                Ui.Call(f, "btnSettleDispatcherFinalize_Click", f, EventArgs.Empty);
                // The statement name is checked before the delete, so the empty value asserted at
                // the end shows the delete cleared it.
                Assert.NotEmpty(Scalar("SELECT LoadDispatcherSettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc", "760104"));
                var statements = Ui.Get<ListView>(f, "listViewDispatcherSettleStatements");
                statements.Items[0].Selected = true;
                Ui.Call(f, "listViewDispatcherSettleStatements_Click", f, EventArgs.Empty);
                Ui.Call(f, "btnDispatcherSettleDelete_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            Assert.Equal("", Scalar("SELECT LoadDispatcherSettleAddress FROM tblLoads1 WHERE LoadThisCo = @mc", "760104"));
        }

        [Fact]
        public void Owner_settlement_merges_the_driver_statement_and_pays_the_share()
        {
            Seed("760105");
            // A driver statement document and an owner share row, both pointing at d1.pdf, stand
            // in place of a driver settlement that was already finalized.
            TestDb.Exec("INSERT INTO tblTestDocs (Doc_Name,Doc_Date,OtherIDNumber,Doc_Dept,Doc_MC,Doc_Title,DocKey) VALUES ('d1.pdf',CURDATE(),'D1','1007',@mc,'Settlement',CONCAT(@mc,'d1'))", "@mc", "760105");
            TestDb.Exec("INSERT INTO tblDispatcherAndOwnerSettle (Date,Earned,Payable,SettleStatementAddress,MC_Number,LedgerAcc,IDNumber,Department,_Key) VALUES (CURDATE() - INTERVAL 1 DAY,450,375,'d1.pdf',@mc,'Settlement','O1','1009',CONCAT(@mc,'share'))", "@mc", "760105");
            // A real one-page PDF is written at that path so the owner finalize has a file to
            // merge behind its owner page.
            WritePdf(Path.Combine(frmELNEBEX.doc_Destination, "1007", "d1.pdf"));
            Ui.Run(() =>
            {
                var f = Open("tabPageOwnerSettlement");
                Ui.Get<TextBox>(f, "txtSettleOwner").Text = "O1 - Olga Owner";
                Ui.Call(f, "btnGetOwner_Click", f, EventArgs.Empty);
                var loads = Ui.Get<ListView>(f, "listViewOwnerSettleLoads");
                // Column 1 of the owner list shows the driver whose statement the share came from.
                Assert.Equal("D1", loads.Items[0].SubItems[1].Text);
                loads.Items[0].Checked = true;
                var answer = Answer("", "ACH", "");
                Ui.Call(f, "btnSettleOwnerFinalize_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            Assert.NotEmpty(Scalar("SELECT DatePaid FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND IDNumber = 'O1'", "760105"));
            // Earlier runs can leave files of the same pattern in the folder, so the newest one by
            // write time is taken.
            string owner = Directory.GetFiles(Path.Combine(frmELNEBEX.doc_Destination, "1009"), "FinalizedStatement-Owner*_O1.pdf").OrderBy(File.GetLastWriteTime).Last();
            // The owner page and the driver statement behind it.
            Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(owner).NumberOfPages);
        }

        [Fact]
        public void Paying_by_check_writes_the_check_pdf_and_its_row()
        {
            Seed("760106");
            MicrArt();
            // The bank details are loaded from the seeded bank row so the payment window and the
            // check writer can find account 123456789.
            frmELNEBEX.b = new BusinessLogic.companyCarrier.bankDetails().BankDetailList;
            // Payment data is filled in ahead of time, as a finalize would leave it, so the
            // payment step can be tested alone.
            frmELNEBEX.pmtData = new payment_Input { payee = "Dan Road", payeeAddress = "1 Main St", payAmount = "1125", payLedger = "Settlement Statement", memo = "Ref", check_Date = DateTime.Now.ToString("MM/dd/yyyy"), driver_or_ID_number = "D1" };
            Ui.Run(() =>
            {
                // The payment window is answered with the Check method and number 5001.
                var answer = Answer("", "Check", "5001");
                // Recording the payment copies the chosen number and the bank account into the
                // same pmtData object, which the asserts below read back.
                CheckWriter.recordPaymentOtherThanCheck(frmELNEBEX.pmtData);
                answer.Stop();
            });
            var p = frmELNEBEX.pmtData;
            Assert.Equal("5001", p.check_Number);
            Assert.Equal("123456789", p.bank_account_number);
            // The check is then written from the recorded fields with an empty value in the
            // seventh argument, and it must produce a file and a Check row of 1125.
            var chk = CheckWriter.writeThisCheckNow(p.payee, p.payeeAddress, p.payAmount, p.payLedger, p.memo, p.reference, "", p.check_Date, p.check_Number, p.paymentMethod, p.bank_account_number, p.driver_or_ID_number, frmELNEBEX.b, frmELNEBEX.c);
            Assert.True(File.Exists(chk.checkDocument_FullPath));
            Assert.Equal("1125", Scalar("SELECT ROUND(CheckAmount) FROM tblChecksWritten WHERE MC_Number = @mc AND Check_Number = '5001' AND PmtMethod = 'Check'", "760106"));
            // No bank entry holds this account: nothing is written or recorded, and the user is told.
            Shown.Clear();
            Ui.Run(() =>
            {
                var answer = Answer("");
                // Only the number and the account change from the first call, so the message box
                // and the missing row come from the account not matching any bank entry.
                CheckWriter.writeThisCheckNow(p.payee, p.payeeAddress, p.payAmount, p.payLedger, p.memo, p.reference, "", p.check_Date, "5002", p.paymentMethod, "999999999", p.driver_or_ID_number, frmELNEBEX.b, frmELNEBEX.c);
                answer.Stop();
            });
            Assert.Contains("frmMyMessageBox", Shown);
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM tblChecksWritten WHERE MC_Number = @mc AND Check_Number = '5002'", "760106"));
        }

        [Fact]
        public void Preview_all_drivers_makes_one_pdf()
        {
            Seed("760107");
            // The seeded carrier has one driver with an open load, so the list holds exactly one
            // statement.
            var list = settleDriver.settleDriverMulti();
            Assert.Single(list);
            // The statement paths are combined into one document, and the test checks that the
            // combined file exists.
            Assert.True(File.Exists(BusinessLogic.formats.ManageDocuments.combineDocuments(list.Select(a => a.statementPath).ToList())));
        }

        [Fact]
        public void Instalment_loan_schedule_is_computed_and_written()
        {
            // 1000 at 12 % a year over 12 months is 1 % a month, and the level payment is 1000 *
            // 0.01 / (1 - 1.01^-12) = 88.85, which brings the balance to zero on the twelfth row.
            var r = Calculate_Loans.CalculateLoan("2026-01-01", "1000", "12%", "12", "", "Monthly");
            Assert.Equal(12, r.amortTable.Rows.Count);
            Assert.Equal(88.85, (double)r.amortTable.Rows[0]["Monthly_Pmt"], 2);
            Assert.Equal(0, (double)r.amortTable.Rows[11]["Principal_Balance"], 2);
            // The first payment falls one interval after the start date: one month for monthly,
            // one week for weekly.
            Assert.Equal(new DateTime(2026, 2, 1), (DateTime)r.amortTable.Rows[0]["Due_Date"]);
            // Twelve months paid weekly gives 52 rows, here with no interest.
            var weekly = Calculate_Loans.CalculateLoan("2026-01-01", "1000", "0", "12", "", "Weekly");
            Assert.Equal(52, weekly.amortTable.Rows.Count);
            Assert.Equal(new DateTime(2026, 1, 8), (DateTime)weekly.amortTable.Rows[0]["Due_Date"]);
            // The pure calculation needs no data; the window below does, so seeding comes
            // afterwards.
            Seed("760111");
            Ui.Run(() =>
            {
                var f = new frmInstalmentLoans();
                f.Show();
                Ui.Pump(200);
                Ui.Get<ComboBox>(f, "cmbCalculateLoanDriverNumber").Text = "D1";
                // The account A7, like the carrier and the driver, ends up in the name of the
                // saved schedule PDF that the test looks for.
                Ui.Get<ComboBox>(f, "cmbCalculateAccountNumber").Text = "A7";
                Ui.Get<TextBox>(f, "txtLoanCalcPrincipal").Text = "1000";
                Ui.Get<TextBox>(f, "txtLoanCalcInterest").Text = "12%";
                Ui.Get<TextBox>(f, "txtLoanCalcMonths").Text = "12";
                Ui.Get<ComboBox>(f, "cmbLoanCalcInterval").Text = "Monthly";
                Ui.Call(f, "btnCalculateAmort_Click", f, EventArgs.Empty);
                Assert.Equal(12, ((DataTable)Ui.Get<DataGridView>(f, "dgvLoanCalcView").DataSource).Rows.Count);
                // YES confirms saving the schedule and entering the loan.
                var answer = Answer("YES");
                Ui.Call(f, "btnCalculateSaveAndEnterLoan_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            Assert.NotEmpty(Directory.GetFiles(BusinessLogic.companyCarrier.company.ifta_path, "*_760111_D1_A7_LoanSchedule.pdf"));
        }

        [Fact]
        public void Recurring_expenses_and_1099_windows_show_the_carrier_rows()
        {
            Seed("760108");
            // DueDate 1 is the day of the month when the monthly ELD charge is due.
            TestDb.Exec("INSERT INTO tblRecurringExpenses (MC_Number,DriverID,dSelectExpenseType,dExpenseAmount,ExpenseFrequency,DueDate,StartDate) VALUES (@mc,'D1','ELD',35,'Monthly',1,CURDATE())", "@mc", "760108");
            // MAKEDATE(YEAR - 1, 100) is the 100th day of last year, so the row always lands in
            // the previous year whatever today's date is.
            TestDb.Exec("INSERT INTO tblYTD (staffID,Dept,Category,YTDAmount,YTDNetPayable,dateAdjusted,MC_Number,SettleDocName) VALUES ('D1','1007','Driver Settlement',1350,1100,MAKEDATE(YEAR(CURDATE()) - 1, 100),@mc,'a.pdf')", "@mc", "760108");
            Ui.Run(() =>
            {
                var r = new frmRecurringExpenses();
                r.Show();
                Ui.Pump(200);
                var grid = Ui.Get<DataGridView>(r, "dgvRecurring");
                Assert.Equal("ELD", ((DataTable)grid.DataSource).Rows[0]["dSelectExpenseType"]);
                ((DataTable)grid.DataSource).Rows[0]["dExpenseAmount"] = 40;
                Ui.Call(r, "saveRecurring");
                r.Close();
                var y = new frm1099();
                y.Show();
                Ui.Pump(200);
                var totals = (DataTable)Ui.Get<DataGridView>(y, "dgv1099").DataSource;
                Assert.Equal("Dan Road", totals.Rows[0]["Name"]);
                // The 1099 window lists D1 by full name from last year's 1350 and flags that a
                // 1099 is needed.
                Assert.True((bool)totals.Rows[0]["Needs_1099"]);
                y.Close();
            });
            Assert.Equal("40", Scalar("SELECT ROUND(dExpenseAmount) FROM tblRecurringExpenses WHERE MC_Number = @mc", "760108"));
        }

        [Fact]
        public void Weekly_charges_without_a_due_day_post_until_the_drivers_last_day()
        {
            Seed("760116");
            // EndDate yesterday marks D1 as gone; D2 is added with no end date.
            TestDb.Exec("UPDATE tblDrivers SET EndDate = CURDATE() - INTERVAL 1 DAY WHERE MC_Number = @mc", "@mc", "760116");
            TestDb.Exec("INSERT INTO tblDrivers (DriverNumber,FullName,MC_Number,unik_Field_Added) VALUES ('D2','Ann Lane',@mc,CONCAT(@mc,'D2'))", "@mc", "760116");
            foreach (var d in new[] { "D1", "D2" })
                TestDb.Exec("INSERT INTO tblRecurringExpenses (MC_Number,DriverID,dSelectExpenseType,dExpenseFor,dExpenseAmount,ExpenseFrequency,ExpenseWeekDay,StartDate,EndDate,LastPostingUpdate) VALUES (@mc,@d,'ELD','Motive',35,'Weekly',DAYNAME(CURDATE()),CURDATE() - INTERVAL 30 DAY,CURDATE() + INTERVAL 1 YEAR,CURDATE() - INTERVAL 3 DAY)", "@mc", "760116", "@d", d);
            // Setting the shell's current date to today keeps the posting logic in step with the
            // dates written above.
            frmELNEBEX._now_CST_fromDB = DateTime.Today.ToString("yyyy-MM-dd");
            foreach (var d in new[] { "D1", "D2" })
                settleDriver.getRecurringExpense(d, DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"));
            // D1 left yesterday, so only D2 is charged for today.
            Assert.Equal("D2", Scalar("SELECT GROUP_CONCAT(DriverID) FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'ELD'", "760116"));
        }

        [Fact]
        public void Income_adjustment_is_added_then_edited()
        {
            Seed("760109");
            // tblListItems is not kept per carrier and Seed does not clear it, so the item is
            // added only when it is missing, which keeps reruns from duplicating it.
            TestDb.Exec("INSERT INTO tblListItems (ListItem, Category) SELECT 'Detention','Load_Adjustments' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblListItems WHERE ListItem = 'Detention' AND Category = 'Load_Adjustments')");
            Ui.Run(() =>
            {
                // The load number is set before the window is built.
                frmELNEBEX.loadNumberKeeper = "L1";
                var f = new frmAdjustments();
                f.Show();
                Ui.Pump(300);
                Ui.Get<TextBox>(f, "txtAdjustmentsLoads").Text = "L1";
                Ui.Get<RadioButton>(f, "rbtnAdjustmentsToDriver").Checked = true;
                Ui.Get<ComboBox>(f, "cmbAdjustmentsToDriverTo").SelectedValue = "D1";
                Ui.Get<ComboBox>(f, "cmbAdjustmentsLedgerAcc").Text = "Detention";
                Ui.Get<TextBox>(f, "txtAdjustmentsAmount").Text = "150";
                // ADJUST answers each confirmation in both the save and the later delete.
                var answer = Answer("ADJUST");
                Ui.Call(f, "btnAdjustmentsEnterSave_Click", f, EventArgs.Empty);
                var items = Ui.Get<DataGridView>(f, "dgvAdjustmentsItems");
                // Clicking cell 0 of row 0 loads the saved adjustment back into the fields for
                // editing.
                Ui.Call(f, "dgvAdjustmentsItems_CellContentClick", f, new DataGridViewCellEventArgs(0, 0));
                Ui.Get<TextBox>(f, "txtAdjustmentsAmount").Text = "0";
                // After an amount of 0 and the delete, the asserts find one row with Amount 0, so
                // the delete leaves the row with a zeroed amount rather than removing it.
                Ui.Call(f, "btnAdjustmentsEnterDelete_Click", f, EventArgs.Empty);
                answer.Stop();
                f.Close();
            });
            var row = TestDb.Table("SELECT StaffID, LedgerAcc, Amount FROM tblIncomeAdjustments WHERE MC_Number = @mc", "@mc", "760109");
            Assert.Single(row.Rows);
            Assert.Equal("D1", row.Rows[0]["StaffID"]);
            Assert.Equal(0, Convert.ToDouble(row.Rows[0]["Amount"]));
        }

        [Fact]
        public void Truck_deposit_collect_refund_and_adjust()
        {
            Seed("760110");
            Ui.Run(() =>
            {
                // These static fields choose the driver, department and truck before the window is
                // built.
                frmDriverTruckDeposit.driverNumberForDeposits = "D1";
                frmDriverTruckDeposit.deptNumberForDeposits = "1002";
                frmDriverTruckDeposit.truckNumberForDeposits = "T1";
                var f = new frmDriverTruckDeposit();
                f.Show();
                Ui.Pump(300);
                var answer = Answer("");
                // The three passes collect 500, refund 200 and set a -50 starting balance, and
                // their Debit values sum to 500 - 200 - 50 = 250.
                foreach (var (box, amount) in new[] { ("cbxDepositAccountCollect", "500"), ("cbxDepositAccountRefund", "200"), ("cbxDepositAccountStartingBalance", "-50") })
                {
                    // The truck, date and amount are set again on each pass before that pass's
                    // check box is ticked.
                    Ui.Get<ComboBox>(f, "cmbDepositAccountTruckList").Text = "T1";
                    Ui.Get<Control>(f, "mtxtDepositAccountDate").Text = DateTime.Today.ToString("MM/dd/yyyy");
                    Ui.Get<TextBox>(f, "txtDepositAccountAmount").Text = amount;
                    Ui.Get<CheckBox>(f, box).Checked = true;
                    Ui.Call(f, "btnDepositAccountSave_Click", f, EventArgs.Empty);
                }
                answer.Stop();
                f.Close();
            });
            Assert.Equal("250", Scalar("SELECT ROUND(SUM(Debit)) FROM tblDepositLoanAccounts WHERE MC_Number = @mc AND StaffNumber = 'D1'", "760110"));
            // The starting balance is recorded as an Adjust activity, and GROUP_CONCAT returning
            // three names shows one row for each action.
            Assert.Equal("Adjust,Collect,Refund", Scalar("SELECT GROUP_CONCAT(Activity ORDER BY Activity) FROM tblDepositLoanAccounts WHERE MC_Number = @mc", "760110"));
            // Collect and refund are settled through the driver's pay: 500 charged, 200 given back.
            Assert.Equal("500|200", Scalar("SELECT CONCAT(ROUND(SUM(dExpenseAmount)),'|',ROUND(SUM(dExpenseAmountRefundable))) FROM tblExpenseForm WHERE MC_Number = @mc AND dOther1 LIKE 'DepositsTable%'", "760110"));
        }

        [Fact]
        public void Two_equal_deposit_collects_on_one_day_both_reach_the_drivers_pay()
        {
            // This reuses 760114 from the owner test; Seed clears that carrier's rows first, so
            // either test can run first.
            Seed("760114");
            Ui.Run(() =>
            {
                frmDriverTruckDeposit.driverNumberForDeposits = "D1";
                frmDriverTruckDeposit.deptNumberForDeposits = "1002";
                frmDriverTruckDeposit.truckNumberForDeposits = "T1";
                var f = new frmDriverTruckDeposit();
                f.Show();
                Ui.Pump(300);
                var answer = Answer("");
                // Two collects of the same amount, truck and date are saved one after the other.
                for (int i = 0; i < 2; i++)
                {
                    Ui.Get<ComboBox>(f, "cmbDepositAccountTruckList").Text = "T1";
                    Ui.Get<Control>(f, "mtxtDepositAccountDate").Text = DateTime.Today.ToString("MM/dd/yyyy");
                    Ui.Get<TextBox>(f, "txtDepositAccountAmount").Text = "100";
                    Ui.Get<CheckBox>(f, "cbxDepositAccountCollect").Checked = true;
                    Ui.Call(f, "btnDepositAccountSave_Click", f, EventArgs.Empty);
                }
                answer.Stop();
                f.Close();
            });
            // A sum of 200 shows that the second collect reached the driver's expenses as its own
            // charge instead of being merged with the first.
            Assert.Equal("200", Scalar("SELECT ROUND(SUM(dExpenseAmount)) FROM tblExpenseForm WHERE MC_Number = @mc AND dOther1 LIKE 'DepositsTable%'", "760114"));
        }

        static void WritePdf(string path)
        {
            var doc = new iTextSharp.text.Document();
            // The writer owns the FileStream and closes it when the document is closed, so the
            // file is complete once WritePdf returns.
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
            doc.Open();
            doc.Add(new iTextSharp.text.Paragraph("driver statement"));
            doc.Close();
        }
    }
}
