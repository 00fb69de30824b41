/*
 * Runs the invoicing and receivables features end to end through the program's own windows and
 * static methods, against a shared test database and the program's document folders. Each test
 * first calls Start, which closes leftover windows, clears this process's carrier rows and
 * folders, can seed a factoring company, and resets the static fields that stand for a passed
 * login. Loads are seeded by ReadyLoad with two filed PDFs, invoiced through createInvoicesNew
 * reached by reflection, and any step that opens modal dialogs is wrapped in Answering, whose
 * timer answers them. Results are read back from tblLoads1 and tblTestDocs, from the text of the
 * drawn PDFs, and from exported spreadsheets and CSV files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.invoices;
using SyneRex.BusinessLogic.Reports;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>
    /// Invoicing, factoring, direct billing, payments, collections, accounts and the FMCSA lookup,
    /// each through the program's own code, behind the account check (the tests set the answer a
    /// passed check leaves, as the login does).
    /// </summary>
    [Collection("ui")]
    public class InvoicesTests
    {
        // One carrier per test process, so runs overlapping on a shared database do not meet.
        static readonly string MC = "8" + (System.Diagnostics.Process.GetCurrentProcess().Id % 100000).ToString("00000");
        /// <summary>
        /// A property, so it is worked out again on each read. The year-month-day form is how the
        /// SQL date columns and the account-check answer are given.
        /// </summary>
        static string today => DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// A null factorNumber seeds no factoring company, which is how the direct-billing and
        /// accounts tests run. A non-empty ftp path also sets useIntergrationToSubmit to "Yes", so
        /// only the SFTP factoring test submits.
        /// </summary>
        static void Start(string factorNumber = null, string ftp = "", string factorName = "TEST FACTOR LLC")
        {
            // Windows an earlier test left open would go on acting on the shared state.
            Ui.Run(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); });
            // Built by plain concatenation with no separator, for example pre_doc_Destination
            // followed by "823456". It is removed with its contents, so each test starts with none
            // of an earlier run's carrier files.
            string carrierFolder = frmELNEBEX.pre_doc_Destination + MC;
            if (Directory.Exists(carrierFolder)) Directory.Delete(carrierFolder, true);
            // The session is set to this process's carrier before the rows below are cleared and
            // reseeded for it.
            TestSession.LogIn(MC, "Invoice Test Carrier");
            BusinessLogic.validate.protectFiles.mcSave(MC); // as the login does
            // The desktop package folder is emptied so that the direct-billing test, which takes
            // the newest package folder under it, sees only this run's output.
            string packages = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "TalneVik");
            if (Directory.Exists(packages)) Directory.Delete(packages, true);
            // Each entry pairs a table with its carrier column, so one template clears all five.
            // For example "tblLoads1 WHERE LoadThisCo" becomes "DELETE FROM tblLoads1 WHERE
            // LoadThisCo = @mc".
            foreach (string t in new[] { "tblLoads1 WHERE LoadThisCo", "tblTestDocs WHERE Doc_MC", "tblFactoringCompany WHERE MC", "tblBrokerFactoringPmtsMain WHERE MC_Number", "tblExpenseForm WHERE MC_Number" })
                TestDb.Exec("DELETE FROM " + t + " = @mc", "@mc", MC);
            // The category is deleted before the insert, so it holds the single value 50 no matter
            // how many earlier runs added one.
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'FileCheckTimeDelayMilliSeconds'");
            TestDb.Exec("INSERT INTO tblListItems (Category, ListItem) VALUES ('FileCheckTimeDelayMilliSeconds', '50')");
            if (factorNumber != null)
            {
                // Delete-then-insert keeps one configured row per factor number, allowing at most
                // 30 invoices per schedule.
                TestDb.Exec("DELETE FROM tblConfiguredFactoringCo WHERE FNumber = @f", "@f", factorNumber);
                TestDb.Exec("INSERT INTO tblConfiguredFactoringCo (FNumber, MaxNoOfInvoicesPerSchedule) VALUES (@f, 30)", "@f", factorNumber);
                // The rate 0.03 and reserve 0.1 match the payment test's figures: on an 1100 load,
                // 1100 × 0.03 = 33 fee and 1100 × 0.1 = 110 reserve.
                TestDb.Exec("INSERT INTO tblFactoringCompany (FName, FAddress, FCity, FState, FZip, FEmail, FNumber, FactorRate, FactorReserve, MC, ftpWebPath, ftpUserName, ftpPassword, useIntergrationToSubmit) " +
                    "VALUES (@n, '1 Factor Way', 'Austin', 'TX', '78701', 'factor@test', @f, 0.03, 0.1, @mc, @ftp, 'synerex', 'synerex', @use)",
                    "@n", factorName, "@f", factorNumber, "@mc", MC, "@ftp", ftp, "@use", ftp == "" ? "No" : "Yes");
            }
            // These statics are reset on every start because they outlive a test. They are a fresh
            // factoring company object, today as the server date, an account answer of "Yes - "
            // plus today, the test/training flag off, and invoice numbering back at 1001.
            frmELNEBEX.f = new BusinessLogic.companyCarrier.factoringCompany();
            frmELNEBEX._now_CST_fromDB = today;
            frmELNEBEX.isAccountUpToDateAnswer = "Yes - " + today;
            frmELNEBEX.running_a_test_or_training_on_factoring = false;
            frmInvoices.nextInvoiceNumber = "1001";
        }

        // createInvoices is internal to the program: reached by name, as the windows call it.
        static readonly Type CI = typeof(createFactoringPackage).Assembly.GetType("SyneRex.BusinessLogic.invoices.createInvoices");

        /// <summary>
        /// The third argument is always an empty string and the invoice list defaults to null. The
        /// tests compare the returned string with "Not Authorized", "Missing Documents" or "No
        /// qualifying invoices were found". An exception thrown inside arrives wrapped in a
        /// TargetInvocationException, as with any reflective Invoke.
        /// </summary>
        static string CreateInvoices(List<string> loads, List<string> invoices = null) =>
            (string)CI.GetMethod("createInvoicesNew").Invoke(null, new object[] { loads, invoices, "" });

        /// <summary>A load with its rate confirmation and BOL filed, ready to invoice.</summary>
        static void ReadyLoad(string load, double amount, double lumper = 0)
        {
            // Inserts a load whose RateConfirmation and BOL columns hold the document titles filed
            // below, with a lumper charge and two stops in order, Austin then Dallas. The
            // outstanding test depends on that stop order when it deletes stop 1.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadBroker, LoadBrokerInvoiceAddress, LoadBrokerInvoiceEmail, LoadDispatcher, LoadDriver1, LoadTruck, LoadTrailer, LoadAmount, LoadLumper, " +
                "RateConfirmation, BOL, LoadDate, Stop1, Stop2) VALUES (@l, @mc, 'ACME BROKERS', '100 Main St, Dallas, TX 75001', 'ar@acme.test', 'DS1', 'D1', 'T1', 'TR1', @a, @lu, 'Confirmation', 'BOL', @d, 'Austin, TX', 'Dallas, TX')",
                "@l", load, "@mc", MC, "@a", amount, "@lu", lumper, "@d", today);
            // Each title gets both a PDF on disk in department 1001 and a matching tblTestDocs row
            // tied to the load.
            foreach (string title in new[] { "Confirmation", "BOL" })
            {
                // The tick count in front keeps names unique across both titles and repeated runs,
                // for example "<ticks>-INV-1-BOL.pdf".
                string name = DateTime.Now.Ticks + "-" + load + "-" + title + ".pdf";
                // The PDF's only text is the title and load, such as "BOL INV-1", so any file can
                // be told apart by its contents.
                Pdf(Path.Combine(frmELNEBEX.doc_Destination, "1001", name), title + " " + load);
                TestDb.Exec("INSERT INTO tblTestDocs (Doc_Name, Doc_Dept, Doc_MC, Doc_Title, LoadNumber, Doc_Date) VALUES (@n, '1001', @mc, @t, @l, NOW())", "@n", name, "@mc", MC, "@t", title, "@l", load);
            }
        }

        /// <summary>
        /// Writes a one-paragraph PDF with iTextSharp at the given path.
        /// </summary>
        static void Pdf(string path, string text)
        {
            // The folder is created first because opening a FileStream in a missing folder throws.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Document.Close finishes the PDF inside the using block, before the stream is
            // disposed. Reversing that order would leave a truncated file.
            using (var fs = new FileStream(path, FileMode.Create))
            {
                var doc = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.Add(new iTextSharp.text.Paragraph(text));
                doc.Close();
            }
        }

        /// <summary>
        /// Extracts the text of every page with PdfPig and joins the pages with newlines. Callers
        /// only use Contains, so layout and page order do not matter.
        /// </summary>
        static string PdfText(string path)
        {
            // Backslashes become forward slashes, so a path joined with a backslash still opens
            // where only the forward slash separates folders.
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path.Replace('\\', '/')))
                return string.Join("\n", pdf.GetPages().Select(p => p.Text));
        }

        /// <summary>
        /// Reads the carrier's row for the load. Rows[0] throws IndexOutOfRangeException if the
        /// load does not exist.
        /// </summary>
        static DataRow Load(string load) => TestDb.Table("SELECT * FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @l", "@mc", MC, "@l", load).Rows[0];

        /// <summary>
        /// Matches files ending in "-&lt;invoice number&gt;-Invoice.pdf" in department 1001. More
        /// than one matches after a re-create, and the re-create test relies on the last one by
        /// name being the revised copy.
        /// </summary>
        static string Invoice(string load) => Directory.GetFiles(Path.Combine(frmELNEBEX.doc_Destination, "1001"), "*-" + Load(load)["LoadInvoiceNumber"] + "-Invoice.pdf").OrderBy(f => f).Last();

        /// <summary>Runs the action on the UI thread, typing the keyword into each confirmation and closing message boxes (shown first to seen, if given).</summary>
        static void Answering(string keyword, Action action, string file = null, Action<Form> seen = null)
        {
            // The whole body runs on the UI thread, so the timer's ticks are handled by the same
            // message loop, including the loop of any modal dialog that action opens.
            Ui.Run(() =>
            {
                // A Windows Forms timer fires on the UI thread whenever messages are pumped, which
                // is what lets it act while a modal dialog blocks action.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // This is a snapshot copy for the same reason as in Start: closing forms
                    // changes the open-forms list.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Collects top-level controls and their direct children only, two levels
                        // deep. A control nested deeper is not found by the checks below.
                        var controls = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                        // A window with an editable combo box and an Open or Save button is
                        // treated as a file chooser, but only when a file path was passed in.
                        var fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                        var openSave = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                        // The file-chooser branch comes first, so with a file given such a window
                        // gets the path, never the keyword or a Yes.
                        if (file != null && fileName != null && openSave != null)
                        {
                            fileName.Text = file;
                            openSave.PerformClick();
                        }
                        else if (f is frmInputCommands input)
                        {
                            // The test passes the word its confirmation is expected to want, such
                            // as "INVOICE", "DELETE MULTIPLE" or "YES". An empty keyword types
                            // nothing useful.
                            Ui.Get<TextBox>(input, "txtInputCommand").Text = keyword;
                            Ui.Get<Button>(input, "btnInputOk").PerformClick();
                        }
                        else if (f.Modal && !(f is frmInputCommands)) { seen?.Invoke(f); f.DialogResult = DialogResult.Yes; f.Close(); }
                    }
                };
                // The timer starts before action so it can answer dialogs opened during action.
                t.Start();
                // finally stops the timer even when action throws, so it cannot go on answering
                // dialogs in later steps on the same thread.
                try { action(); } finally { t.Stop(); }
            });
        }

        /// <summary>
        /// Covers the full invoice path from the grid: amount with lumper, consecutive numbers, PDF
        /// contents, the document row, the server copy, and refusal to invoice twice.
        /// </summary>
        [Fact]
        public void Invoicing_ready_loads_numbers_them_draws_the_pdf_records_and_uploads_it()
        {
            Start();
            ReadyLoad("INV-1", 1500, 100);
            ReadyLoad("INV-2", 900);
            // A filed document whose name is shorter than the carrier-department prefix.
            Pdf(Path.Combine(frmELNEBEX.doc_Destination, "1001", "W9.pdf"), "W9");
            // Ties the short-named W9 document to INV-2. The numbering assert below then also
            // proves INV-2 was still invoiced.
            TestDb.Exec("INSERT INTO tblTestDocs (Doc_Name, Doc_Dept, Doc_MC, Doc_Title, LoadNumber, Doc_Date) VALUES ('W9.pdf', '1001', @mc, 'W9', 'INV-2', NOW())", "@mc", MC);
            Answering("INVOICE", () =>
            {
                var form = new frmInvoices();
                form.Show();
                // Ticks Send on every listed row through the bound DataTable, so both ready loads
                // are chosen without clicking cells.
                foreach (DataRow r in ((DataTable)Ui.Get<DataGridView>(form, "dgvDirectBill").DataSource).Rows) r["Send"] = true;
                Ui.Click(form, "btnCreateInvoices");
                form.Close();
            });

            DataRow one = Load("INV-1");
            // The invoice amount is the load amount plus the lumper: 1500 + 100 = 1600.
            Assert.Equal(1600.0, Convert.ToDouble(one["LoadInvoiceAmount"]));
            // Each number is parsed as a number and the two are sorted. This checks they are
            // consecutive without fixing which load got the lower one.
            var numbers = new[] { "INV-1", "INV-2" }.Select(l => long.Parse(Load(l)["LoadInvoiceNumber"].ToString())).OrderBy(n => n).ToList();
            Assert.Equal(numbers[0] + 1, numbers[1]);
            string pdf = PdfText(Invoice("INV-1"));
            Assert.Contains("ACME BROKERS", pdf);
            // The PDF is expected to show the amount as "$ 1,600.00", with a space after the sign
            // and a thousands comma.
            Assert.Contains("$ 1,600.00", pdf);
            Assert.Contains("Lumper", pdf);
            // The invoice document's file name, as recorded in tblTestDocs, must equal the load's
            // LoadInvoiceAddress column.
            string docName = TestDb.Scalar("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Title = 'Invoice' AND LoadNumber = 'INV-1'", "@mc", MC).ToString();
            Assert.Equal(one["LoadInvoiceAddress"].ToString(), docName);
            // The same name must also be present on the server under department 1001.
            Assert.True(BusinessLogic.files_ftp.ftp_Save_Doc.CheckIfFileExistsOnServer_Light(docName, "1001"));
            // An invoiced load is not invoiced again.
            Assert.Equal("No qualifying invoices were found", CreateInvoices(new List<string> { "INV-1" }));
        }

        /// <summary>
        /// Checks that NULL detention and TONU columns do not drop the row from the list or change
        /// its invoice amount, which stays 800.
        /// </summary>
        [Fact]
        public void The_invoice_screen_lists_a_ready_load_whose_other_charges_are_empty()
        {
            Start();
            ReadyLoad("INV-6", 800);
            // Null is set after the insert, because ReadyLoad's insert never names these columns.
            TestDb.Exec("UPDATE tblLoads1 SET LoadDetention = NULL, LoadTONU = NULL WHERE LoadThisCo = @mc AND LoadNumber = 'INV-6'", "@mc", MC);
            Ui.Run(() =>
            {
                var form = new frmInvoices();
                form.Show();
                var rows = ((DataTable)Ui.Get<DataGridView>(form, "dgvDirectBill").DataSource).AsEnumerable();
                // Single also asserts that the load is listed exactly once.
                Assert.Equal(800.0, Convert.ToDouble(rows.Single(r => r["LoadNumber"].ToString() == "INV-6")["LoadInvoiceAmount"]));
                form.Close();
            });
        }

        /// <summary>
        /// Checks two gates that stop invoicing before any number is given: a blank account answer,
        /// and a missing BOL document.
        /// </summary>
        [Fact]
        public void Invoicing_stops_at_the_account_check_and_at_missing_documents()
        {
            Start();
            ReadyLoad("INV-3", 700);
            // Clearing the answer that Start set stands in for a failed account check.
            frmELNEBEX.isAccountUpToDateAnswer = "";
            Assert.Equal("Not Authorized", CreateInvoices(new List<string> { "INV-3" }));
            // No invoice number is written when the check fails.
            Assert.Equal(DBNull.Value, Load("INV-3")["LoadInvoiceNumber"]);

            // Start runs again to clear the first half's rows and restore the account answer
            // before the second case.
            Start();
            ReadyLoad("INV-3", 700);
            // Removes only the BOL row. The rate confirmation and both PDFs on disk stay.
            TestDb.Exec("DELETE FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Title = 'BOL'", "@mc", MC);
            string result = "";
            // Wrapped in Answering with no keyword because the missing-documents case may raise a
            // dialog.
            Answering("", () => result = CreateInvoices(new List<string> { "INV-3" }));
            Assert.Equal("Missing Documents", result);
            Assert.Equal(DBNull.Value, Load("INV-3")["LoadInvoiceNumber"]);
        }

        [Fact]
        public void Recreating_keeps_the_number_marks_it_revised_deleting_clears_it_and_do_not_invoice_holds_a_load_back()
        {
            // Checks four things: re-creating keeps an invoice number and marks the PDF revised,
            // the window's number field tracks the chosen load, deleting invoices clears the
            // columns, and do-not-invoice holds a load back.
            Start();
            ReadyLoad("INV-4", 1200);
            ReadyLoad("INV-5", 800);
            frmInvoices.nextInvoiceNumber = "1005"; // leaves 1001 to 1004 free to type below
            CreateInvoices(new List<string> { "INV-4" });
            // Records the number given to INV-4, so the re-create can be checked to keep it.
            string number = Load("INV-4")["LoadInvoiceNumber"].ToString();

            frmELNEBEX.loadsLoc = TestDb.Table("SELECT * FROM tblLoads1 WHERE LoadThisCo = @mc", "@mc", MC); // as the login loads it
            Answering("INVOICE", () =>
            {
                var form = new frmInvoicesReCreate();
                form.Show();
                // The tuples below mean: INV-4 shows its own number on green; INV-5 shows blank on
                // orange; INV-5 with 1002 typed keeps 1002 and turns green.
                var invoiceBox = Ui.Get<TextBox>(form, "textBoxInvoiceNumber");
                // The number the window put in for the invoiced load does not carry over to a load
                // without one; a number then typed for that load is kept.
                foreach (var (load, typed, shown, color) in new[] { ("INV-4", null, number, Color.LightGreen), ("INV-5", null, "", Color.Orange), ("INV-5", "1002", "1002", Color.LightGreen) })
                {
                    // Loads are chosen by setting the text box and then calling termsAndCond,
                    // rather than by raising a focus event.
                    Ui.Get<TextBox>(form, "textBoxLoadNumber").Text = load;
                    if (typed != null) invoiceBox.Text = typed;
                    Ui.Call(form, "termsAndCond", load); // what leaving either box does
                    Assert.Equal(shown, invoiceBox.Text);
                    Assert.Equal(color, form.BackColor);
                }
                // INV-4 is chosen again before the re-create, so the click acts on the invoiced
                // load and not on INV-5 with its typed 1002.
                Ui.Get<TextBox>(form, "textBoxLoadNumber").Text = "INV-4";
                Ui.Call(form, "termsAndCond", "INV-4"); // what leaving the box does
                // checkBox1 is ticked before the click as part of the re-create path this test
                // takes.
                Ui.Get<CheckBox>(form, "checkBox1").Checked = true;
                Ui.Click(form, "buttonReeCreateInvoice");
                form.Close();
            });
            // The static invoiceToReCreate is expected back at null once the re-create finishes,
            // so no pending load carries into the next call.
            Assert.Null(CI.GetField("invoiceToReCreate").GetValue(null));
            // The re-created invoice keeps the number recorded above rather than taking a new one.
            Assert.Equal(number, Load("INV-4")["LoadInvoiceNumber"].ToString());
            // Invoice picks the last matching PDF, which here must carry "REVISED INVOICE".
            Assert.Contains("REVISED INVOICE", PdfText(Invoice("INV-4")));

            // Deleting the load's invoices (both documents) clears its invoice columns.
            foreach (var (keyword, button, load) in new[] { ("DELETE MULTIPLE", "btnDeleteInvoices_Click", "INV-4"), ("DO NOT", "btnDoNotInvoice_Click", "INV-5") })
                Answering(keyword, () =>
                {
                    // A fresh window is opened for each of the two actions. The load goes in the
                    // selected-loads box and the click handler is called directly, with the form
                    // as sender.
                    var form = new frmInvoices();
                    form.Show();
                    Ui.Get<RichTextBox>(form, "richTextBoxLoadSelected").Text = load;
                    Ui.Call(form, button, form, EventArgs.Empty);
                    form.Close();
                });
            // After the delete, the number is NULL and the amount 0, not NULL.
            Assert.Equal(DBNull.Value, Load("INV-4")["LoadInvoiceNumber"]);
            Assert.Equal(0.0, Convert.ToDouble(Load("INV-4")["LoadInvoiceAmount"]));
            // INV-5 is still ready, yet it yields nothing to invoice, because do-not-invoice held
            // it back.
            Assert.Equal("No qualifying invoices were found", CreateInvoices(new List<string> { "INV-5" }));
        }

        /// <summary>
        /// Checks that factoring one invoice completes, writes the factored columns and a schedule
        /// document, and places both files in the SFTP input folder.
        /// </summary>
        [Fact]
        public void Factoring_merges_each_invoice_schedules_marks_the_loads_and_submits_by_sftp()
        {
            // Factor 1002 is seeded with an SFTP path on the local machine, so integration submit
            // is "Yes".
            Start("1002", "127.0.0.1:2222");
            // The server's input folder is read straight from disk. It is emptied first so only
            // this run's files are checked.
            foreach (string f in Directory.GetFiles("/srv/synerex-sftp/TMS_Input")) File.Delete(f);
            ReadyLoad("FAC-1", 2000);
            CreateInvoices(new List<string> { "FAC-1" });
            string number = Load("FAC-1")["LoadInvoiceNumber"].ToString();

            string result = "";
            // Answering with no keyword closes any message boxes the package step shows.
            Answering("", () => result = createFactoringPackage.createFactoringPackageNew());
            Assert.Equal("Complete", result);

            DataRow row = Load("FAC-1");
            // The whole 2000 invoice amount is recorded as factored, under the seeded factor's
            // name.
            Assert.Equal(2000.0, Convert.ToDouble(row["LoadFactoredAmount"]));
            Assert.Equal("TEST FACTOR LLC", row["LoadFactoringCompany"]);
            Assert.NotEqual(DBNull.Value, row["LoadFactoredDate"]);
            // The load's statement address must match the end of exactly one document name in
            // department 1022.
            string statement = row["LoadFactoringStatementAddress"].ToString();
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1022' AND Doc_Name LIKE @n", "@mc", MC, "@n", "%" + statement)));
            // The invoice and the schedule reach the factor's SFTP folder under their final names.
            var sent = Directory.GetFiles("/srv/synerex-sftp/TMS_Input").Select(Path.GetFileName).ToList();
            // The invoice goes up named by its number alone, for example "1001.pdf".
            Assert.Contains(number + ".pdf", sent);
            Assert.Contains(sent, f => f.EndsWith("FactoringSchedule.xlsx"));
            // No upload is left under a .tmp name.
            Assert.DoesNotContain(sent, f => f.EndsWith(".tmp"));
        }

        /// <summary>
        /// Checks that factoring still completes when the factor has no row in
        /// tblConfiguredFactoringCo.
        /// </summary>
        [Fact]
        public void Factoring_for_a_factor_missing_from_the_configured_list_makes_the_package()
        {
            Start("1016");
            // Removes the configured row that Start just inserted, leaving only the
            // tblFactoringCompany row.
            TestDb.Exec("DELETE FROM tblConfiguredFactoringCo WHERE FNumber = '1016'");
            ReadyLoad("FAC-3", 1500);
            CreateInvoices(new List<string> { "FAC-3" });
            string result = "";
            Answering("", () => result = createFactoringPackage.createFactoringPackageNew());
            Assert.Equal("Complete", result);
            Assert.Equal(1500.0, Convert.ToDouble(Load("FAC-3")["LoadFactoredAmount"]));
        }

        /// <summary>
        /// Checks that refactoring yields a new statement, and that reversing clears the factored
        /// columns only for the highlighted invoice.
        /// </summary>
        [Fact]
        public void Refactoring_resends_and_reversing_clears_the_factored_columns()
        {
            Start("1015");
            ReadyLoad("FAC-2", 1000);
            CreateInvoices(new List<string> { "FAC-2" });
            // The first factoring sets a statement address for the reverse test to compare
            // against.
            Answering("", () => createFactoringPackage.createFactoringPackageNew());
            string first = Load("FAC-2")["LoadFactoringStatementAddress"].ToString();
            Assert.NotEqual("", first);

            System.Threading.Thread.Sleep(1100); // a later run gets its own package folder
            string result = "";
            // Refactoring is given the load list directly and must also return "Complete".
            Answering("", () => result = createFactoringPackage.createFactoringPackageReFactor(new List<string> { "FAC-2" }));
            Assert.Equal("Complete", result);
            // A different statement address shows the refactor wrote a new package and did not
            // reuse the first.
            Assert.NotEqual(first, Load("FAC-2")["LoadFactoringStatementAddress"].ToString());

            // Of the two factored invoices shown, only the highlighted one is reversed.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadBroker, LoadDate, LoadInvoiceNumber, LoadInvoiceAmount, LoadFactoredDate, LoadFactoredAmount) VALUES ('FAC-3', @mc, 'ACME BROKERS', @d, '7003', 700, @d, 700)", "@mc", MC, "@d", today);
            // Reversal is confirmed with "YES" through the input window.
            Answering("YES", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                // Called with an empty first argument, both load numbers and true, so the grid
                // holds FAC-2 and the inserted FAC-3.
                Ui.Call(form, "showFactorAndBroker", "", new List<string> { "FAC-2", "FAC-3" }, true);
                var grid = Ui.Get<DataGridView>(form, "dgvFactorAndBrokerPmtsFactoredInvoices");
                Assert.Equal(2, grid.Rows.Count);
                // Clearing the selection first leaves one selected cell, in FAC-2's row, as the
                // only highlight.
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["LoadNumber"].Value.ToString() == "FAC-2").Cells["BrokerName"].Selected = true;
                Ui.Call(form, "btnReverseFactoring_Click", form, EventArgs.Empty); // its tab is not the one shown
                form.Close();
            });
            // FAC-2 loses its factored date, and its factored amount drops to 0.
            Assert.Equal(DBNull.Value, Load("FAC-2")["LoadFactoredDate"]);
            Assert.Equal(0.0, Convert.ToDouble(Load("FAC-2")["LoadFactoredAmount"]));
            // FAC-3 keeps its 700, so only the highlighted row was reversed.
            Assert.Equal(700.0, Convert.ToDouble(Load("FAC-3")["LoadFactoredAmount"]));
        }

        /// <summary>
        /// Checks that direct billing to a broker marks the load and writes a schedule spreadsheet.
        /// </summary>
        [Fact]
        public void Direct_billing_a_broker_writes_its_schedule_and_marks_the_loads()
        {
            Start();
            ReadyLoad("DB-1", 640);
            CreateInvoices(new List<string> { "DB-1" });
            string result = "";
            // No factor is seeded here. Passing a load list takes the direct-billing path, judging
            // by the columns checked below.
            Answering("", () => result = createFactoringPackage.createFactoringPackageNew(new List<string> { "DB-1" }));
            Assert.Equal("Complete", result);
            DataRow row = Load("DB-1");
            Assert.Equal(640.0, Convert.ToDouble(row["DirectBillingAmount"]));
            Assert.NotEqual(DBNull.Value, row["DirectBillingDate"]);
            // A directly billed load is not marked as factored.
            Assert.Equal(DBNull.Value, row["LoadFactoredDate"]);
            // The newest package folder by creation time is taken, in case more than one exists
            // under the desktop folder.
            string folder = Directory.GetDirectories(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "TalneVik"), "*DirectBillingPackage").OrderBy(d => Directory.GetCreationTime(d)).Last();
            string schedule = Directory.GetFiles(folder, "*DirectBillingSchedule.xlsx").Single();
            using (var s = File.OpenRead(schedule))
            using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(s))
            {
                // Row one holds headers, with "BROKER NAME" first. Row two holds the broker, with
                // the amount in the sixth column, index 5.
                reader.Read();
                Assert.Equal("BROKER NAME", reader.GetString(0));
                reader.Read();
                Assert.Equal("ACME BROKERS", reader.GetString(0));
                Assert.Equal(640.0, reader.GetDouble(5));
            }
        }

        [Fact]
        public void Direct_billing_unticks_a_load_of_a_second_broker()
        {
            // Two invoiced do-not-factor loads for different brokers both show in the direct-bill
            // grid.
            Start();
            foreach (var (load, broker) in new[] { ("DB-2", "ACME BROKERS"), ("DB-3", "ZETA BROKERS") })
                TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadBroker, LoadDate, LoadInvoiceNumber, LoadInvoiceAmount, doNotFactor) VALUES (@l, @mc, @b, @d, '7001', 500, 'Yes')", "@l", load, "@mc", MC, "@b", broker, "@d", today);
            // The timer is captured outside the action so the seen callback can read its state
            // while an alert is open.
            Timer timer = null;
            var runningWhileAlertShown = new List<bool>();
            Answering("", () =>
            {
                var form = new frmDirectBill();
                form.Show();
                timer = Ui.Get<Timer>(form, "timerDirectBill"); // running, as the constructor leaves it
                var table = (DataTable)Ui.Get<DataGridView>(form, "dgvDirectBill").DataSource;
                DataRow second = table.AsEnumerable().Single(r => r["LoadNumber"].ToString() == "DB-3");
                // This is done through the DataTable, as a user tick would arrive, before the tick
                // handler runs.
                second["Send"] = true; // the user ticks the other broker's load
                // The tick handler is called directly, once, rather than waiting for the form's
                // timer.
                Ui.Call(form, "timerDirectBill_Tick", form, EventArgs.Empty);
                // The second broker's load is unticked, while the first broker's load stays
                // ticked.
                Assert.False((bool)second["Send"]);
                Assert.True((bool)table.AsEnumerable().Single(r => r["LoadNumber"].ToString() == "DB-2")["Send"]);
                // After the alert closes, the timer is expected to be running again.
                Assert.True(timer.Enabled); // started again after the alert
                form.Close();
            }, seen: dialog => runningWhileAlertShown.Add(timer.Enabled));
            // One alert, shown while the timer was stopped: a running timer's Tick would open
            // another inside the alert's message loop.
            Assert.Equal(new[] { false }, runningWhileAlertShown);
        }

        /// <summary>
        /// Checks that a broker payment typed into the grid is saved on the load, that the grid
        /// exports, and the factoring balance once the load is factored.
        /// </summary>
        [Fact]
        public void A_broker_payment_entered_on_the_grid_is_saved_to_the_load_and_the_grid_exports()
        {
            Start("1015");
            ReadyLoad("PAY-1", 1100);
            CreateInvoices(new List<string> { "PAY-1" });
            // The CSV goes to the temp folder and is deleted first, so the later read proves this
            // run wrote it. File.Delete does not throw when the file is absent.
            string csv = Path.Combine(Path.GetTempPath(), "invoices-factored.csv");
            File.Delete(csv);
            Answering("", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                Ui.Call(form, "showFactorAndBroker", "", new List<string> { "PAY-1" }, true);
                var grid = Ui.Get<DataGridView>(form, "dgvFactorAndBrokerPmtsFactoredInvoices");
                // The funded amount and date are typed into row 0's broker columns before saving.
                grid["FundedAmount_Broker", 0].Value = 1100.0;
                grid["FundedDate_Broker", 0].Value = new DateTime(2025, 2, 3);
                Ui.Click(form, "btnFactoringAndBrokerPmtsSaveInfo");
                // PumpUntil keeps pumping messages until the load shows 1100 received, so the
                // check does not race the save.
                Assert.True(Ui.PumpUntil(() => Convert.ToDouble(Load("PAY-1")["LoadBrokerAmountReceipt"]) == 1100.0));
                // The export's file chooser is answered with the csv path passed to Answering.
                Ui.Click(form, "btnFactorSaveAsExcel");
                form.Close();
            }, csv);
            Assert.Equal(new DateTime(2025, 2, 3), Convert.ToDateTime(Load("PAY-1")["LoadBrokerAmountReceiptDate"]));
            Assert.Contains("PAY-1", File.ReadAllText(csv));

            // Once factored, the reserve received counts in the factoring balance, as on the row.
            TestDb.Exec("UPDATE tblLoads1 SET LoadFactoredDate = @d, LoadFactoredAmount = 1100, LoadFactoredAmountFee = 33, LoadFactoredAmountReceipt = 957, LoadReserveAmountReceipt = 110 WHERE LoadThisCo = @mc AND LoadNumber = 'PAY-1'", "@d", today, "@mc", MC);
            // The load now shows as factored: 1100 with a 33 fee, 957 received and a 110 reserve
            // received.
            Answering("", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                Ui.Call(form, "showFactorAndBroker", "", new List<string> { "PAY-1" }, true);
                // The expected balance is 1100 − 33 − 957 − 110 = 0, shown as "$ 0.00".
                Assert.Equal("Factoring Receipts Balance : $ 0.00", Ui.Get<Label>(form, "label171").Text);
                form.Close();
            });
        }

        /// <summary>
        /// Checks that the outstanding filter lists only the unpaid load and its details, that a
        /// stop can be deleted, and that the export holds the load.
        /// </summary>
        [Fact]
        public void The_broker_outstanding_filter_lists_the_unpaid_load_with_its_details_and_the_export_holds_it()
        {
            Start();
            ReadyLoad("OUT-1", 1500);
            ReadyLoad("OUT-2", 2750);
            CreateInvoices(new List<string> { "OUT-1", "OUT-2" });
            // OUT-1 is marked paid in full, 1500 of 1500, so only OUT-2 should be outstanding.
            TestDb.Exec("UPDATE tblLoads1 SET LoadBrokerAmountReceipt = 1500, LoadBrokerAmountReceiptDate = @d WHERE LoadThisCo = @mc AND LoadNumber = 'OUT-1'", "@d", today, "@mc", MC);
            string csv = Path.Combine(Path.GetTempPath(), "invoices-outstanding.csv");
            File.Delete(csv);
            Answering("", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                // The tab is selected first so the filter controls on it are the ones in use.
                Ui.Get<TabControl>(form, "tabControl3").SelectedTab = Ui.Get<TabPage>(form, "tabPage14");
                Ui.Get<ComboBox>(form, "comboBox1").SelectedItem = "Broker - Outstanding";
                // The window runs from yesterday to tomorrow and so takes in today's loads.
                Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Today.AddDays(-1);
                Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Today.AddDays(1);
                Ui.Click(form, "btnFactoringAndBrokerViewFilteredLoads");
                var grid = Ui.Get<DataGridView>(form, "dgvFactorAndBrokerPmtsFactoredInvoices");
                // Only OUT-2 is listed. Listing OUT-2 also fills the details labels with its
                // broker.
                Assert.Equal(new[] { "OUT-2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LoadNumber"].Value.ToString()));
                Assert.Equal("ACME BROKERS", Ui.Get<Label>(form, "lblFactorSelectedBrokerName").Text); // its Load Details
                // Double-clicking stop 1 deletes it; Dallas becomes stop 1.
                var stops = Ui.Get<DataGridView>(form, "dgvFactorStops");
                // OnCellDoubleClick is protected, so it is reached by name with column 1 and row
                // 0, the first stop.
                Ui.Call(stops, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
                // The one stop left is renumbered to 1 and holds Dallas, the second stop ReadyLoad
                // wrote.
                Assert.Equal("1|Dallas, TX", string.Join("|", ((DataTable)stops.DataSource).Rows.Cast<DataRow>().Single().ItemArray.Take(2)));
                Ui.Click(form, "btnFactorSaveAsExcel");
                form.Close();
            }, csv);
            Assert.Contains("OUT-2", File.ReadAllText(csv));
        }

        [Fact]
        public void A_Triumph_funding_spreadsheet_records_the_factor_payment_on_its_load()
        {
            // The factor is named as the funding sheet's importer is expected to recognise it,
            // with no SFTP path.
            Start("1002", "", "TRIUMPH BUSINESS CAPITAL LLC");
            ReadyLoad("PAY-2", 1100);
            CreateInvoices(new List<string> { "PAY-2" });
            // The "PO #" column carries the load number. The amounts follow funded = advance −
            // fee: 1100 − 33 = 1067.
            string sheet = Sheet("triumph-funding.xlsx", "Funding",
                new object[] { "Invoice", "PO #", "Invoice Date", "Customer", "Invoice Amount", "Status", "Advance Amount", "Fee", "Funded Amount" },
                new object[] { "T-77", "PAY-2", DateTime.Today.ToString("MM/dd/yyyy"), "ACME BROKERS", 1100, "Funded", 1100, 33, 1067 });
            Answering("", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                Ui.Call(form, "btnFactoringAndBrokerPmtsEnterReceiptFactor_Click", form, EventArgs.Empty); // on the Receipts tab
                form.Close();
            }, sheet);
            // The net 1067 and the fee 33 land on the load's columns.
            Assert.Equal(1067.0, Convert.ToDouble(Load("PAY-2")["LoadFactoredAmountReceipt"]));
            Assert.Equal(33.0, Convert.ToDouble(Load("PAY-2")["LoadFactoredAmountFee"]));
            // The sheet's own invoice number is kept in the payments table on a row with Payer
            // "Factor".
            Assert.Equal("T-77", TestDb.Scalar("SELECT InvoiceNumberFactoringCo FROM tblBrokerFactoringPmtsMain WHERE MC_Number = @mc AND LoadNumber = 'PAY-2' AND Payer = 'Factor'", "@mc", MC));

            // A charge-back sheet, which the import does not record, is turned away with the error.
            string chargeBacks = Sheet("triumph-chargebacks.xlsx", "Charge Backs",
                new object[] { "Note", "Customer", "Invoice #", "Batch #", "Purchase Date", "Invoice Amount", "Amount Paid", "Check #", "Type", "C/B Date", "Charge Back", "Total Paid", "Net Charge Back" },
                new object[] { "", "ACME BROKERS", "T-77", "B-1", DateTime.Today.ToString("MM/dd/yyyy"), 1100, 0, "", "Charge Back", DateTime.Today.ToString("MM/dd/yyyy"), 1100, 0, 1100 });
            // Every dialog seen is recorded, so an error window can be found among them
            // afterwards.
            var shown = new List<Form>();
            Answering("", () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                Ui.Call(form, "btnFactoringAndBrokerPmtsEnterReceiptFactor_Click", form, EventArgs.Empty);
                form.Close();
            }, chargeBacks, shown.Add);
            // The charge-back sheet must bring up a frmErrorMessage window.
            Assert.Contains(shown, f => f is frmErrorMessage);
        }

        [Fact]
        public void A_funding_row_with_a_fee_but_no_advance_or_net_amount_is_read()
        {
            // Only the invoice amount and fee are set. Advance and funded amounts stay unset.
            var row = new BusinessLogic.FactoringCompanies.Funding.fundingFromFactorCo { invoiceAmount = "1000", fee = "30" };
            // The fee is formatted to two decimals, and the unset factoring amount comes out as
            // "0.00" instead of failing.
            Assert.Equal("30.00", row.fee_forDB);
            Assert.Equal("0.00", row.FactoringAmount_forDB);
        }

        [Fact]
        public void An_Amazon_payments_sheet_records_the_broker_receipt_on_its_load()
        {
            Start();
            // Rate-confirmation rows for the carrier are cleared, so only the row below links the
            // sheet's IDs to the load.
            TestDb.Exec("DELETE FROM tblRateConData WHERE LoadMC = @mc", "@mc", MC);
            // The load's number is the sheet's Trip ID, and its 780 invoice amount matches the
            // sheet's gross pay.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadBroker, LoadAmount, LoadDate, LoadInvoiceNumber, LoadInvoiceDate, LoadInvoiceAmount) VALUES ('T-112ABCDEF', @mc, 'AMAZON LOGISTICS', 780, @d, '6001', @d, 780)", "@mc", MC, "@d", today);
            // RawData holds both the Trip ID and the Load ID, joined by '|'.
            TestDb.Exec("INSERT INTO tblRateConData (LoadNumber, LoadMC, RawData, LoadBroker) VALUES ('T-112ABCDEF', @mc, 'T-112ABCDEF|112ABCDEF', 'AMAZON LOGISTICS')", "@mc", MC);
            // Gross pay is text with a dollar sign, and the status text ends with today's date as
            // MM/dd/yyyy.
            string sheet = Sheet("amazon-payments.xlsx", "Payment Details",
                new object[] { "Invoice", "Block ID", "Trip ID", "Load ID", "Gross Pay", "Status" },
                new object[] { "AZ-1", "", "T-112ABCDEF", "112ABCDEF", "$780.00", "Paid " + DateTime.Today.ToString("MM/dd/yyyy") });
            // The same upload action is reused below with a second sheet.
            Action upload = () =>
            {
                var form = new frmFactorAndBroker();
                form.Show();
                // The payments button sits on tabPage12, so that tab is selected before the click.
                Ui.Get<TabControl>(form, "tabControl3").SelectedTab = Ui.Get<TabPage>(form, "tabPage12");
                Ui.Click(form, "btnFactoringAndBrokerPmtsAmazonPmts");
                form.Close();
            };
            Answering("", upload, sheet);
            // The receipt lands both on the load and in the payments table, on a row with Payer
            // "Broker".
            Assert.Equal(780.0, Convert.ToDouble(Load("T-112ABCDEF")["LoadBrokerAmountReceipt"]));
            Assert.Equal(780.0, Convert.ToDouble(TestDb.Scalar("SELECT pmtAmount FROM tblBrokerFactoringPmtsMain WHERE MC_Number = @mc AND LoadNumber = 'T-112ABCDEF' AND Payer = 'Broker'", "@mc", MC)));

            // Deleting that upload takes its receipt off the load again.
            Answering("DELETE", () =>
            {
                // The same button is clicked twice: first to fill the prior-uploads grid, then
                // again with its first row selected, under the "DELETE" answer.
                var form = new frmFactorAndBroker();
                form.Show();
                Ui.Get<TabControl>(form, "tabControl3").SelectedTab = Ui.Get<TabPage>(form, "tabPage12");
                Ui.Click(form, "btnAmazonPriorUploads");
                Ui.Get<DataGridView>(form, "dgvAmazonPriorUploads").Rows[0].Selected = true;
                Ui.Click(form, "btnAmazonPriorUploads");
                form.Close();
            });
            // The load's receipt goes back to 0 once the upload is deleted.
            Assert.Equal(0.0, Convert.ToDouble(Load("T-112ABCDEF")["LoadBrokerAmountReceipt"]));

            // A sheet whose paid date cannot be read stops the upload, and the user is told so.
            var shown = new List<string>();
            // Only the Status cell differs from the first sheet, and the test expects its date to
            // stop the upload.
            sheet = Sheet("amazon-payments.xlsx", "Payment Details",
                new object[] { "Invoice", "Block ID", "Trip ID", "Load ID", "Gross Pay", "Status" },
                new object[] { "AZ-2", "", "T-112ABCDEF", "112ABCDEF", "$780.00", "Paid 31/05/2025" });
            // The seen hook records the text of a frmMyMessageBox, or else the dialog's title, for
            // the check below.
            Answering("", upload, sheet, d => shown.Add(d is frmMyMessageBox m ? Ui.Get<TextBox>(m, "txtMessage").Text : d.Text));
            Assert.Contains(shown, t => t.StartsWith("Amazon payments stopped: "));
        }

        /// <summary>A one-sheet spreadsheet in the temp folder with these rows.</summary>
        static string Sheet(string name, string sheetName, params object[][] rows)
        {
            // The file is deleted first, because an ExcelPackage built on an existing file opens
            // it. Adding a sheet that already exists there would then fail.
            string sheet = Path.Combine(Path.GetTempPath(), name);
            File.Delete(sheet);
            using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(sheet)))
            {
                var ws = package.Workbook.Worksheets.Add(sheetName);
                // Cells are 1-based, so rows[0][0] goes to cell (1,1). The first array is the
                // header row.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) ws.Cells[r + 1, c + 1].Value = rows[r][c];
                package.Save();
            }
            return sheet;
        }

        [Fact]
        public void Collections_drafts_an_inquiry_for_each_unpaid_invoice_in_the_window_and_notices_count_ready_loads()
        {
            // Checks that collections drafts a follow-up only for invoices inside the day window,
            // and that the main window counts ready loads.
            Start();
            // COL-1 was factored 30 days ago and COL-2 10 days ago. Both are invoiced and unpaid.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadBroker, LoadBrokerInvoiceEmail, LoadInvoiceNumber, LoadInvoiceAmount, LoadInvoiceDate, LoadFactoredDate, LoadFactoringCompany) VALUES " +
                "('COL-1', @mc, 'ACME', 'ar@acme.test', '5001', 900, @d, DATE_SUB(CURDATE(), INTERVAL 30 DAY), 'TEST FACTOR LLC'), " +
                "('COL-2', @mc, 'ACME', 'ar@acme.test', '5002', 900, @d, DATE_SUB(CURDATE(), INTERVAL 10 DAY), 'TEST FACTOR LLC')", "@mc", MC, "@d", today);
            // With a window of 25 to 35 days, only COL-1, at 30 days, qualifies, so exactly one
            // draft comes back.
            var drafts = ((System.Collections.IList)CI.GetMethod("sendInvoiceFollowUpEmails").Invoke(null, new object[] { 25.0, 35.0 })).Cast<object>().ToList();
            // The draft's type is reached by reflection, and its emailSubject names the load.
            Assert.Equal("Load Number COL-1 Payment Inquiry", drafts.Single().GetType().GetProperty("emailSubject").GetValue(drafts[0]));
            // The drafted text is also written to invEmails.txt under the document folder.
            Assert.Contains("Invoice Number: 5001", File.ReadAllText(frmELNEBEX.doc_Destination + "\\invEmails.txt"));

            // The main window's counts: one load ready to invoice, and one delivered yesterday
            // evening that still waits for its BOL.
            ReadyLoad("COL-3", 700);
            // COL-4's last stop was yesterday at 23:59:59, it has no invoice and no BOL, and its
            // amount is 500.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadAmount, LoadDate, LoadLastStopDate, LoadLastStopTime) VALUES ('COL-4', @mc, 500, @d, @d, '23:59:59')", "@mc", MC, "@d", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            // Only COL-3 is ready to invoice, with 700. COL-4 is the one ready for its BOL, with
            // 500. The invoiced COL-1 and COL-2 count in neither.
            var notices = generalNotices.get_the_ready_reports(MC);
            Assert.Equal(1, notices.readyToInvoiceCount);
            Assert.Equal(700.0, notices.readyToInvoiceAmount);
            Assert.Equal(1, notices.readyForBOLCount);
            Assert.Equal(500.0, notices.readyForBOLAmount);
        }

        [Fact]
        public void Accounts_codes_a_driver_expense_type_to_a_chart_account_and_drafts_the_income_statement()
        {
            // Checks that a chart code assigned to a driver expense type is saved, and that the
            // draft income statement then carries the coded and the uncoded expense.
            Start();
            // Two expenses today: Fuel 250 and Tolls 20.
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID, dExpenseDate, dSelectExpenseType, dExpenseAmount, MC_Number) VALUES ('D1', @d, 'Fuel', 250, @mc), ('D1', @d, 'Tolls', 20, @mc)", "@d", today, "@mc", MC);
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ChartOfAccounts' AND MC_Number = @mc", "@mc", MC);
            // The carrier's chart list holds one account, "6100 - Fuel".
            TestDb.Exec("INSERT INTO tblListItems (Category, ListItem, Description, MC_Number) VALUES ('ChartOfAccounts', '6100 - Fuel', 'Expense', @mc)", "@mc", MC);
            Ui.Run(() =>
            {
                var form = new frmAccounts();
                form.Show();
                // The window runs from yesterday to tomorrow.
                Ui.Get<DateTimePicker>(form, "dtpChartStart").Value = DateTime.Today.AddDays(-1);
                Ui.Get<DateTimePicker>(form, "dtpChartEnd").Value = DateTime.Today.AddDays(1);
                Ui.Click(form, "btnGetChartExpenses");
                var table = (DataTable)Ui.Get<DataGridView>(form, "dgvChartOfAccAssign").DataSource;
                // The code is set on the Fuel row only. Tolls stays uncoded.
                table.AsEnumerable().Single(r => r["dSelectExpenseType"].ToString() == "Fuel")["ChartOfAccNumber"] = "6100";
                Ui.Click(form, "btnUpdateChartingExpenses");
                // The draft income statement then carries the coded and the uncoded expense.
                Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
                // On the statement tab, dateTimePicker2 is the start and dateTimePicker1 the end.
                // They are set in that order here.
                Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Today.AddDays(1);
                Ui.Call(form, "btnGetDraftIncomeStatement_Click", form, EventArgs.Empty); // on the statement tab
                // Rows are keyed by title. Titles carry four leading spaces for the indented
                // lines.
                var statement = ((DataTable)Ui.Get<DataGridView>(form, "dgvDraftIncomeStatement").DataSource).AsEnumerable().ToDictionary(r => r["Title"].ToString(), r => r);
                Assert.Equal(250.0, Convert.ToDouble(statement.Single(r => r.Key.StartsWith("    6100")).Value["Expense"]));
                Assert.Equal(20.0, Convert.ToDouble(statement["    Not Coded - Tolls"]["Expense"]));
                // No loads exist for the carrier, so net income is 0 − 250 − 20 = −270.
                Assert.Equal(-270.0, Convert.ToDouble(statement["NET INCOME"]["Income"]));
                form.Close();
            });
            // Only Fuel is stored with 6100. Tolls keeps a NULL code.
            Assert.Equal("6100", TestDb.Scalar("SELECT ChartOfAccNumber FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Fuel'", "@mc", MC));
            Assert.Equal(DBNull.Value, TestDb.Scalar("SELECT ChartOfAccNumber FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Tolls'", "@mc", MC));
        }

        [Fact]
        public void The_driver_report_has_a_column_for_each_of_the_carriers_own_chart_codes()
        {
            // Checks that the driver report adds a column for each of the carrier's own chart
            // codes, headed by the account name.
            Start();
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ChartOfAccounts' AND MC_Number = @mc", "@mc", MC);
            // The two codes are "6917 - Truck Wash" and "6918 - Scales".
            TestDb.Exec("INSERT INTO tblListItems (Category, ListItem, Description, MC_Number) VALUES ('ChartOfAccounts', '6917 - Truck Wash', 'Expense', @mc), ('ChartOfAccounts', '6918 - Scales', 'Expense', @mc)", "@mc", MC);
            // Both expenses are settled today with their codes, 40 and 12, for the same driver.
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID, dExpenseDate, dExpenseAmount, ChartOfAccNumber, SettleDate, SettleDocNameString, MC_Number) VALUES ('D1', @d, 40, '6917', @d, 'st', @mc), ('D1', @d, 12, '6918', @d, 'st', @mc)", "@d", today, "@mc", MC);
            Ui.Run(() =>
            {
                var form = new frmAccounts();
                form.Show();
                Ui.Get<DateTimePicker>(form, "dtpChartStart").Value = DateTime.Today.AddDays(-1);
                Ui.Get<DateTimePicker>(form, "dtpChartEnd").Value = DateTime.Today.AddDays(1);
                Ui.Click(form, "btnGetDriverSettledChartOfAccountsFormatted");
                var grid = Ui.Get<DataGridView>(form, "dataGridView5");
                // One driver gives a single report row, with one column per code.
                DataRow row = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single();
                Assert.Equal(40.0, Convert.ToDouble(row["6917"]));
                Assert.Equal(12.0, Convert.ToDouble(row["6918"]));
                // The column's header drops the code, so "6917 - Truck Wash" shows as "Truck
                // Wash".
                Assert.Equal("Truck Wash", grid.Columns["6917"].HeaderText);
                form.Close();
            });
        }

        [Fact]
        public void Equal_rows_all_count_in_the_income_statement_and_the_driver_report()
        {
            // Checks that identical rows are all counted, both in the income statement and in the
            // driver report.
            Start();
            TestDb.Exec("DELETE FROM tblOfficeExpenses WHERE MC_Number = @mc", "@mc", MC);
            // Two loads with the same amount and date, differing only in number.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadAmount, LoadDate) VALUES ('EQ1', @mc, 900, @d), ('EQ2', @mc, 900, @d)", "@mc", MC, "@d", today);
            // An office expense of 20 today, on top of the driver expenses below.
            TestDb.Exec("INSERT INTO tblOfficeExpenses (Date, Description, Amount, MC_Number) VALUES (@d, 'Tolls', 20, @mc)", "@mc", MC, "@d", today);
            // One account settled on one day from two months, and two codes outside the report's list.
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID, dExpenseDate, dSelectExpenseType, dExpenseAmount, ChartOfAccNumber, SettleDate, SettleDocNameString, MC_Number) VALUES " +
                "('D1', @d, 'Tolls', 20, NULL, NULL, NULL, @mc), ('D1', @d, 'Fuel', 40, '5114', @d, 'st', @mc), ('D1', @m, 'Fuel', 15, '5114', @d, 'st', @mc), ('D1', @d, 'Wash', 7, '7771', @d, 'st', @mc), ('D1', @d, 'Scale', 3, '7772', @d, 'st', @mc)",
                "@mc", MC, "@d", today, "@m", DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd"));
            Ui.Run(() =>
            {
                var form = new frmAccounts();
                form.Show();
                // The statement window runs from yesterday to tomorrow.
                Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
                Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Today.AddDays(1);
                Ui.Call(form, "btnGetDraftIncomeStatement_Click", form, EventArgs.Empty);
                var statement = ((DataTable)Ui.Get<DataGridView>(form, "dgvDraftIncomeStatement").DataSource).AsEnumerable();
                // The total is 90 = office 20 + driver tolls 20 + fuel 40 + wash 7 + scale 3. The
                // 15 fuel dated a month back falls outside the window.
                Assert.Equal(90.0, Convert.ToDouble(statement.Single(r => r["Title"].ToString() == "    TOTAL EXPENSES")["Expense"]));
                var detail = ((DataTable)Ui.Get<DataGridView>(form, "dgvIncomeStatementDetail").DataSource).AsEnumerable();
                // The two 900 loads each give a "Haulage Fees" detail row rather than merging into
                // one.
                Assert.Equal(2, detail.Count(r => r["Title"].ToString() == "Haulage Fees"));

                // The chart window starts a month and a day back, so the month-old fuel is
                // included.
                Ui.Get<DateTimePicker>(form, "dtpChartStart").Value = DateTime.Today.AddMonths(-1).AddDays(-1);
                Ui.Get<DateTimePicker>(form, "dtpChartEnd").Value = DateTime.Today.AddDays(1);
                Ui.Click(form, "btnGetDriverSettledChartOfAccountsFormatted");
                DataRow row = ((DataTable)Ui.Get<DataGridView>(form, "dataGridView5").DataSource).Rows.Cast<DataRow>().Single();
                // Code 5114 adds both fuel rows, 40 + 15 = 55. Codes 7771 and 7772 still get their
                // own columns, with 7 and 3.
                Assert.Equal(new[] { 55.0, 7.0, 3.0 }, new[] { "5114", "7771", "7772" }.Select(c => Convert.ToDouble(row[c])));
                form.Close();
            });
        }

        [Fact]
        public void The_carrier_snapshot_page_is_parsed_into_the_company_data()
        {
            // Builds one label row: the label in a link inside TH and the value in a TD.
            Func<string, string, string> label = (t, v) => $"<TR><TH><A class=\"querylabel\" href=\"saferhelp.aspx#x\">{t}</A></TH><TD class=\"queryfield\">{v}</TD></TR>";
            // The MC value is wrapped in a link, and the parsed value is expected without the tag.
            string html = "<TABLE border=1>" + label("Legal Name:", "ACME TRUCKING LLC") + label("Phone:", "(512) 555-0100") +
                label("MC/MX/FF Number(s):", "<a href=\"q\">MC-123456</a>") + label("MCS-150 Mileage (Year):", "100,000 (2024)") + "</TABLE>" +
                string.Concat(Enumerable.Range(1, 6).Select(i => "<!-- BEGIN: part --><TABLE class=s><TR><TH>" +
                    (i == 5 ? "\r\n Type\r\n Inspections\r\n Out of Service\r\n Out of Service %\r\n Nat'l Average %\r\n Vehicle\r\n 4\r\n 1\r\n 25%\r\n 21%" : "part") + "</TH></TR></TABLE>"));
            // Built straight from the HTML string, so no network lookup takes place.
            var data = new FMCSA_Carrier_Or_Broker_Data(html);
            Assert.Equal("ACME TRUCKING LLC", data.FMCSA_Data.Legal_Name);
            Assert.Equal("(512) 555-0100", data.FMCSA_Data.Phone);
            Assert.Equal("MC-123456", data.FMCSA_Data.MC_MX_FF_Numbers);
            DataTable inspections = data.DtQuery.Tables["Company_Inspections"];
            // Column 1 of the inspections table takes its name from the header line "Inspections",
            // and the first row holds 4 under it.
            Assert.Equal("Inspections", inspections.Columns[1].ColumnName);
            Assert.Equal("4", inspections.Rows[0]["Inspections"]);
        }
    }
}
