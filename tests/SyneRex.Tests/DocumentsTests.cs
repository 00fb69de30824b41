/*
 * Drives the document windows end to end against a shared test database and real files. Each test
 * logs in as a carrier, seeds load rows and builds PDFs with iTextSharp. It then opens the windows
 * and answers them from WinForms timers whose ticks run while the call that opened the window is
 * still running. Results are checked in the database tables, in the server and local folders, and
 * by reading page text back out of the PDFs produced. Pdf and Pages are the write and read halves
 * used to prove page order, while When and All find windows and their nested controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The documents jobs: add, split, view, delete, email and combine PDFs.</summary>
    public class DocumentsTests
    {
        /// <summary>
        /// Carrier number every test here logs in as and scopes its rows by; the tests share it, so
        /// each one clears the load rows it uses before writing them.
        /// </summary>
        const string MC = "DOCS1";
        /// <summary>
        /// Folder the assertions treat as the server store; a stored file appears there as carrier,
        /// dash, department, dash, document name.
        /// </summary>
        const string FtpFolder = "/tmp/synerex/ftp";

        /// <summary>
        /// Writes a Letter-size PDF to a fresh temp path named by a GUID, so calls never overwrite
        /// each other, with each string as the text of its own page; Pages reads the same text
        /// back, which is how tests tell the pages apart.
        /// </summary>
        static string Pdf(params string[] pages)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var doc = new Document(PageSize.Letter);
            using (var fs = new FileStream(path, FileMode.Create))
            {
                // Binding the writer to the document before Open is what makes the added
                // paragraphs land in the file stream.
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                foreach (var p in pages) { doc.Add(new Paragraph(p)); doc.NewPage(); }
                // Closing the document writes out the last page while still inside the using
                // block, before the stream is disposed.
                doc.Close();
            }
            return path;
        }

        /// <summary>
        /// Returns the trimmed text of every page in order; iText numbers pages from 1, so the
        /// range runs from 1 to NumberOfPages. Trimming lets a page built by Pdf("page one")
        /// compare equal to "page one".
        /// </summary>
        static List<string> Pages(string pdf)
        {
            using (var r = new PdfReader(pdf))
                return Enumerable.Range(1, r.NumberOfPages).Select(i => PdfTextExtractor.GetTextFromPage(r, i, new LocationTextExtractionStrategy()).Trim()).ToList();
        }


        /// <summary>
        /// Logs in first so the session carrier is set, then removes any load and document rows an
        /// earlier run left for this number and inserts a bare load row, so the flag assertions
        /// start from empty columns.
        /// </summary>
        static void NewLoad(string load)
        {
            TestSession.LogIn(MC);
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);
            TestDb.Exec("DELETE FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo) VALUES (@l, @mc)", "@l", load, "@mc", MC);
        }

        /// <summary>
        /// Reads one column of this carrier's load; the column name is joined into the SQL text, so
        /// callers pass a fixed column name. A NULL column comes back as DBNull.Value, which the
        /// delete test compares against.
        /// </summary>
        static object LoadValue(string load, string column) =>
            TestDb.Scalar("SELECT " + column + " FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);

        [Fact]
        public void AddDocument_GoesToServerFolderAndDatabase_AndMarksTheLoadReady()
        {
            NewLoad("D100");
            // With the rate confirmation already on record, saving the BOL is what the test
            // expects to turn ReadyToInvoice to Yes.
            TestDb.Exec("UPDATE tblLoads1 SET RateConfirmation = 'Confirmation' WHERE LoadThisCo = @mc AND LoadNumber = 'D100'", "@mc", MC);
            string src = Pdf("bill of lading");
            Ui.Run(() =>
            {
                // Started before getNewDocument, the timer reaches the document window while that
                // call is still running; each tick returns until the window exists and is visible,
                // and the timer stops before acting so the save happens once.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmManageDocuments>().FirstOrDefault();
                    if (f == null || !f.Visible) return;
                    t.Stop();
                    Ui.Get<ComboBox>(f, "cmbDisplaySaveDocument").Text = "BOL";
                    Ui.Answer("SAVE");
                    Ui.Click(f, "btnDisplaySaveDocument");
                };
                t.Start();
                ManageDocuments.getNewDocument(new ManageDocuments.documentDisplaySetup { id_number = "D100", file_path = src });
            });

            // Exactly one row must match the load, department '1001' and title; its Doc_Name then
            // locates both the server copy and the local copy under the department folder.
            var rows = TestDb.Table("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'D100' AND Doc_Dept = '1001' AND Doc_Title = 'BOL'", "@mc", MC);
            Assert.Equal(1, rows.Rows.Count);
            string name = rows.Rows[0][0].ToString();
            Assert.True(File.Exists(Path.Combine(FtpFolder, MC + "-1001-" + name)));
            Assert.True(File.Exists(Path.Combine(frmELNEBEX.doc_Destination, "1001", name)));
            Assert.Equal("BOL", LoadValue("D100", "BOL"));
            Assert.Equal("Yes", LoadValue("D100", "ReadyToInvoice"));
        }

        [Fact]
        public void PageRange_BuildsTheNewDocumentFromTheChosenPagesInTypedOrder()
        {
            TestSession.LogIn(MC);
            string src = Pdf("page one", "page two", "page three");
            string made = null;
            Ui.Run(() =>
            {
                // The static incomingFile is cleared before the window is constructed, so it
                // starts without a preset file and the source label is set by hand below.
                frmManageDocuments.incomingFile = "";
                var f = new frmManageDocuments();
                f.Show();
                Ui.Get<Label>(f, "lblGetThisFileAsSourceDoc").Text = src;
                // Pages are typed out of order to show the new document follows the typed order:
                // "3, 1" yields page three, then page one.
                Ui.Get<TextBox>(f, "txtManageDocumentsPageRange").Text = "3, 1";
                // The range is applied when the text box loses focus, so its Leave handler is
                // invoked directly; the new file's path is then read from lblDisplayDoc_Path.
                Ui.Call(f, "txtManageDocumentsPageRange_Leave", f, EventArgs.Empty);
                made = Ui.Get<Label>(f, "lblDisplayDoc_Path").Text;
                f.Close();
            });
            Assert.Equal(new[] { "page three", "page one" }, Pages(made));
        }

        [Fact]
        public void ViewDocuments_FetchesAMissingFileFromTheServerAndShowsIt()
        {
            TestSession.LogIn(MC);
            // Ticks make the name unique per run; the file is stored on the server first and its
            // local copy is then deleted, so the viewer can only show it by fetching it again.
            string name = DateTime.Now.Ticks + "-D300-Confirmation.pdf";
            new ftp_Save_Doc(Pdf("rate confirmation"), name, "D300", "", "Confirmation", "1001", MC);
            string local = Path.Combine(frmELNEBEX.doc_Destination, "1001", name);
            File.Delete(local);
            Ui.Run(() =>
            {
                ManageDocuments.docViewerMultiple(new List<Load_Data.Documents> { new Load_Data.Documents { Doc_Name = name, Doc_Dept = "1001", Doc_Title = "Confirmation", LoadNumber = "D300", Doc_Date = "2024-03-05" } });
                var v = Application.OpenForms.OfType<viewDocs>().Last();
                // The selector text is the document date as a short date, then the load number, a
                // dash and the title.
                Assert.Equal("3/5/2024 D300 - Confirmation", Ui.Get<ComboBox>(v, "cmbDocSelector").Text);
                Assert.True(Ui.Get<PdfViewerNet.PdfViewer>(v, "pdfViewer1").IsDocumentLoaded);
                v.Close();
            });
            // The fetched file stays in the local folder after the viewer closes.
            Assert.True(File.Exists(local));
        }

        [Fact]
        public void DeleteDocument_RemovesServerFileAndRow_AndRecomputesTheFlags()
        {
            NewLoad("D400");
            // With the confirmation, the BOL and one other document stored, the load counts as
            // ready to invoice.
            new uploadFiles(Pdf("rate confirmation"), "D400", "", "2024-03-05", "", "Confirmation", "1001");
            var bol = new uploadFiles(Pdf("bill of lading"), "D400", "", "2024-03-05", "", "BOL", "1001");
            var other = new uploadFiles(Pdf("other paper"), "D400", "", "2024-03-05", "", "Other", "1001");
            Assert.Equal("Yes", LoadValue("D400", "ReadyToInvoice"));
            // Each document is deleted in its own viewer; the title passed in is chosen by
            // reference, BOL for the bol upload and Other for the rest.
            foreach (var doc in new[] { bol, other })
                Ui.Run(() =>
                {
                    ManageDocuments.docViewerMultiple(new List<Load_Data.Documents> { new Load_Data.Documents { Doc_Name = doc.Doc_Name, Doc_Dept = "1001", Doc_Title = doc == bol ? "BOL" : "Other", LoadNumber = "D400", Doc_Date = "2024-03-05" } });
                    var v = Application.OpenForms.OfType<viewDocs>().Last();
                    Ui.Answer("DELETE");
                    Ui.Call(v, "btnDeleteSelectedDocument_Click", v, EventArgs.Empty);
                    v.Close();
                });
            // After both deletions the BOL server file and both rows are gone. The flags are
            // derived again from what is left: the BOL column and ReadyToInvoice become NULL,
            // while the confirmation keeps RateConfirmation set.
            Assert.False(File.Exists(Path.Combine(FtpFolder, MC + "-1001-" + bol.Doc_Name)));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'D400' AND Doc_Title IN ('BOL', 'Other')", "@mc", MC)));
            Assert.Equal(DBNull.Value, LoadValue("D400", "BOL"));
            Assert.Equal(DBNull.Value, LoadValue("D400", "ReadyToInvoice"));
            Assert.Equal("Confirmation", LoadValue("D400", "RateConfirmation"));
        }

        [Fact]
        public void SignRateCon_StampsTheConfirmationWithTheDriversNameAndCell_AndFilesTheSignedCopy()
        {
            NewLoad("D700");
            // The carrier's earlier driver rows are deleted in the same batch, so the stamp can
            // only take its name and cell from DR7.
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; INSERT INTO tblDrivers (DriverNumber, FirstName, CellPhone, MC_Number) VALUES ('DR7', 'PAT', '555-300-0007', @mc)", "@mc", MC);
            // Form2 and frmEditLoad hand the load's driver on before they open the document window.
            frmRateConReadMessage.driverNum = "DR7";
            string stamp = "", filed = "";
            Ui.Run(() =>
            {
                // One timer per window in the chain: the document window, the stamp window opened
                // by btnSignRateCon, and the reader that receives the signed file. Each acts once
                // and closes its window so the chain can continue.
                var timers = new[]
                {
                    When<frmManageDocuments>(f =>
                    {
                        Ui.Get<ComboBox>(f, "cmbDisplaySaveDocument").Text = "Confirmation";
                        Ui.Click(f, "btnSignRateCon");
                        f.Close();
                    }),
                    When<frmSignatureStamp>(f => { stamp = Ui.Get<Label>(f, "lblStampDriver").Text; f.Close(); }),
                    // The signed copy is handed to the rate confirmation reader.
                    When<frmRateConReadMessage>(f => { filed = frmELNEBEX.theRateCon; f.Close(); })
                };
                ManageDocuments.getNewDocument(new ManageDocuments.documentDisplaySetup { id_number = "D700", file_path = Pdf("rate confirmation", "page two") });
                // Timers whose window never appeared are stopped here, so they cannot fire during
                // later tests.
                foreach (var t in timers) t.Stop();
            });
            Assert.Contains("PAT", stamp);
            Assert.Contains("CELL: 555-300-0007", stamp);
            // The signed copy is named from the carrier and load numbers.
            Assert.EndsWith("MC_" + MC + "_Load_D700_Accepted_RateCon.pdf", filed);
            // Every page of the signed copy must reference an XObject in its resources; the pages
            // written by Pdf hold only text, so this shows something was drawn onto every page,
            // not just the first.
            using (var r = new PdfReader(filed))
                Assert.All(Enumerable.Range(1, r.NumberOfPages), i => Assert.NotNull(r.GetPageN(i).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject)));
        }

        [Fact]
        public void AddMaintenance_RecordsTheStoredDocumentsName()
        {
            // The safety window reads the carrier number a finished login saves, which must be digits.
            const string mc = "913013";
            TestSession.LogIn(mc);
            BusinessLogic.validate.protectFiles.mcSave(mc);
            // Clears this carrier's trucks, maintenance rows and department '1003' documents, then
            // adds truck K72, which the Trucks list must show in its first row.
            TestDb.Exec("DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblTruckMaintenance WHERE MC_Number = @mc; DELETE FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1003';" +
                "INSERT INTO tblTrucks (TrNumber, TrMC, TrStartDate) VALUES ('K72', @mc, '2025-01-01')", "@mc", mc);
            // File.Copy is called with overwrite set, so a copy left by an earlier run is
            // replaced.
            string src = Path.Combine(Path.GetTempPath(), "k72-brakes.pdf");
            File.Copy(Pdf("brake job"), src, true);
            Ui.Run(() =>
            {
                var f = new frmSafety();
                // The flag is cleared after construction, before the list is loaded for Trucks.
                frmSafety.safetyIsStartingUp = false;
                Ui.Get<ComboBox>(f, "cmbSafetyExpirationDates").Text = "Trucks";
                Ui.Call(f, "getStatsAndInfo", "Trucks");
                var grid = Ui.Get<DataGridView>(f, "dgvSafetyExpirationDates");
                // Selecting K72's row picks the truck the new maintenance record is for.
                grid.CurrentCell = grid["TrNumber", 0];
                bool saving = false;
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // Each tick scans a snapshot of the visible windows and handles whichever step
                    // is showing: the file dialog, then the document window, then the maintenance
                    // input.
                    foreach (Form w in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                    {
                        if (w.GetType().Name.Contains("FileDialog") || w.GetType().Name == "DialogForm")
                        {
                            // In the open-file dialog, the editable combo box of exactly type
                            // ComboBox is the file name field; the path is typed there, and the
                            // Open button, matched with its ampersand removed, is clicked.
                            All(w).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = src;
                            All(w).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                        else if (w is frmManageDocuments && !saving)
                        {
                            // The document window stays open across ticks while its save runs, so
                            // this flag makes sure the save is started only once.
                            saving = true;
                            Ui.Get<ComboBox>(w, "cmbDisplaySaveDocument").Text = "Maintenance Document";
                            Ui.Answer("SAVE");
                            Ui.Click(w, "btnDisplaySaveDocument");
                        }
                        else if (w is frmMaintenanceInput)
                        {
                            // Stopping here ends the sequence; the PumpUntil below waits for this
                            // and for the input window to close.
                            t.Stop();
                            Ui.Get<TextBox>(w, "txtTypeOfService").Text = "brakes";
                            Ui.Click(w, "btnSave");
                        }
                    }
                };
                t.Start();
                Ui.Call(f, "btnSafetyAddNewMaintenance_Click", f, EventArgs.Empty);
                Ui.PumpUntil(() => !t.Enabled && Application.OpenForms.OfType<frmMaintenanceInput>().Count() == 0);
                f.Close();
            });
            // The stored document row is keyed by the truck number in OtherIDNumber, and the
            // maintenance row must hold the same name.
            string stored = TestDb.Scalar("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1003' AND OtherIDNumber = 'K72'", "@mc", mc).ToString();
            Assert.EndsWith("-K72-Maintenance Document.pdf", stored);
            Assert.Equal(stored, TestDb.Scalar("SELECT Document FROM tblTruckMaintenance WHERE MC_Number = @mc AND Truck_Number = 'K72'", "@mc", mc));
        }

        /// <summary>Once a window of this kind is shown, acts on it (each dialog level needs its own timer).</summary>
        static Timer When<T>(Action<T> act) where T : Form
        {
            // Polls every 100 ms for the first visible window of type T. The timer stops itself
            // before running act, because act can open another window whose loop would otherwise
            // let this timer fire again and repeat the action.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                act(f);
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Flattens the control tree depth-first, each control before its children, so controls
        /// nested inside a dialog's panels are found.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void EmailDocuments_HandsTheFilesAndOneCombinedPdfToTheEmailWindow()
        {
            NewLoad("D500");
            var bol = new uploadFiles(Pdf("bill of lading"), "D500", "", "2024-03-05", "", "BOL", "1001");
            var conf = new uploadFiles(Pdf("rate confirmation"), "D500", "", "2024-03-05", "", "Confirmation", "1001");
            List<string> attached = null;
            Ui.Run(() =>
            {
                // Each upload is titled BOL or Confirmation by whether its stored name contains
                // BOL.
                ManageDocuments.docViewerMultiple(new[] { bol, conf }.Select(u => new Load_Data.Documents { Doc_Name = u.Doc_Name, Doc_Dept = "1001", Doc_Title = u.Doc_Name.Contains("BOL") ? "BOL" : "Confirmation", LoadNumber = "D500", Doc_Date = "2024-03-05" }).ToList());
                var v = Application.OpenForms.OfType<viewDocs>().Last();
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmEmail>().FirstOrDefault();
                    if (f == null) return;
                    t.Stop();
                    // The attachment list is copied as soon as the email window appears, before it
                    // is closed.
                    attached = frmEmail.emailAttachments.ToList();
                    f.Close();
                };
                t.Start();
                Ui.Click(v, "btnEmailDocuments");
                v.Close();
            });
            Assert.Equal("Load Number D500 Documents", frmEmail.emailSubject);
            // Three attachments: the two files plus the combined PDF, which comes last.
            Assert.Equal(3, attached.Count);
            // The combined copy puts the Confirmation before the BOL.
            Assert.Equal(new[] { "rate confirmation", "bill of lading" }, Pages(attached.Last()));
        }

        [Fact]
        public void CombineDocuments_JoinsPagesInListOrder_SkippingFilesThatCannotBeRead()
        {
            TestSession.LogIn(MC);
            // A file with a .pdf name but text content and a path that does not exist both sit
            // between readable files; they are skipped and the others keep list order, giving a1,
            // a2, b1.
            string broken = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(broken, "not a pdf");
            string combined = ManageDocuments.combineDocuments(new List<string> { Pdf("a1", "a2"), broken, "/nonexistent.pdf", Pdf("b1") });
            Assert.Equal(new[] { "a1", "a2", "b1" }, Pages(combined));
            // When no file can be read, the result is an empty string rather than a path.
            Assert.Equal("", ManageDocuments.combineDocuments(new List<string> { broken }));
        }

        [Fact]
        public void PageRange_ExpandsNumberRangesAndKeepsOtherEntries()
        {
            // Ranges are expanded in place and other entries kept: "1-3, 7,5" gives 1,2,3,7,5. A
            // descending range counts down, so 13-11 gives 13,12,11; a non-number such as A12
            // passes through; empty entries are dropped.
            Assert.Equal("1,2,3,7,5", ManageDocuments.PageRange("1-3, 7,5"));
            Assert.Equal("A12,13,12,11", ManageDocuments.PageRange("A12, 13-11,, "));
        }
    }
}
