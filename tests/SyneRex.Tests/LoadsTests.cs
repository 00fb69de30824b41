/*
 * Runs end-to-end xUnit tests of load handling against a MySQL database and real WinForms windows.
 * The tests cover entering loads from rate-confirmation PDFs, trip spreadsheets or built objects,
 * viewing and editing them in Form2 and frmEditLoad, and renaming, cancelling, settling and
 * deleting them. Each test calls Seed to reset one carrier's people and equipment and log in, then
 * Load to clear a load number's rows in related tables and write a fresh two-stop load row, so the
 * tests can run again on the same database. Form steps run inside Ui.Run, and windows that pop up
 * during a call are answered by timers that poll Application.OpenForms and act once. Each outcome
 * is checked by reading rows back through Value and TestDb.Scalar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The loads jobs: enter, view, edit and change loads (Form2 and the load forms).</summary>
    public class LoadsTests
    {
        /// <summary>
        /// Carrier number that every seeded row and every cleanup and lookup query is scoped by.
        /// The deletes therefore reach only this carrier's rows in the shared tables.
        /// </summary>
        const string MC = "LOADS1";

        /// <summary>Logs in to a carrier with one driver, truck, trailer, dispatcher and broker.</summary>
        static void Seed()
        {
            TestSession.Carrier(MC, "Loads Carrier");
            // Deleting before inserting leaves this carrier with exactly one driver, truck,
            // trailer and staff row on every run. tblBrokers is neither carrier-scoped nor cleared
            // here, so its insert is guarded by NOT EXISTS to keep repeated runs from adding the
            // broker twice.
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblTrailers WHERE TrailMC = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc;" +
                "INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, MC_Number) VALUES ('D1', 'ANN', 'LEE', 'ANN LEE', @mc);" +
                "INSERT INTO tblTrucks (TrNumber, TrMC) VALUES ('T1', @mc); INSERT INTO tblTrailers (TrailNumber, TrailMC) VALUES ('TR1', @mc);" +
                "INSERT INTO tblStaff (sStaffNumber, sFirstName, MC_Number) VALUES ('DS1', 'BOB', @mc);" +
                "INSERT INTO tblBrokers (BrName, BrokerLineAddressInvoice) SELECT 'ACME LOGISTICS LLC', '1 MAIN ST, DALLAS, TX 75242, USA' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblBrokers WHERE BrName = 'ACME LOGISTICS LLC')", "@mc", MC);
            TestSession.LogIn(MC, "Loads Carrier");
        }

        /// <summary>A load of this carrier, its other rows removed first.</summary>
        static void Load(string load, string date = null)
        {
            // With no date given, the load's first stop is tomorrow.
            date = date ?? Day(1);
            // Each entry joins a table with the column that holds its carrier, since that column's
            // name differs between tables. The text that follows completes it, so "tblNotes WHERE
            // MC_Number" becomes "DELETE FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = @l".
            // Clearing these rows makes counts and single-row reads in the tests see only what the
            // test itself writes.
            foreach (var t in new[] { "tblLoads1 WHERE LoadThisCo", "tblNotes WHERE MC_Number", "tblTestDocs WHERE Doc_MC", "tblIFTA WHERE MC_Number", "tblExpenseForm WHERE MC_Number", "tblRateConData WHERE LoadMC" })
                TestDb.Exec("DELETE FROM " + t + " = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);
            // Stop 2 and the last-stop fields are one day after stop 1 at 14:00. The amount is
            // 1000 plus the absolute remainder of the hash by 997. The remainder lies in
            // -996..996, so the amount falls in 1000..1996 and never equals the 2000, 2222 or 9999
            // that later tests write.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadBroker, LoadDispatcher, LoadDriver1, LoadTruck, LoadTrailer, LoadAmount, Stop1, Stop1_Date, Stop1_Time, Stop2, Stop2_Date, Stop2_Time, LoadDate, LoadTime, LoadLastStopDate, LoadLastStopTime) " +
                "VALUES (@l, @mc, CONCAT(@mc, '_', @l), 'ACME LOGISTICS LLC', 'DS1', 'D1', 'T1', 'TR1', @amount, '*, DALLAS, TX 75242, USA', @d, '08:00:00', '*, ST LOUIS, MO 63101, USA', DATE_ADD(@d, INTERVAL 1 DAY), '14:00:00', @d, '08:00:00', DATE_ADD(@d, INTERVAL 1 DAY), '14:00:00')",
                "@l", load, "@mc", MC, "@d", date, "@amount", 1000 + Math.Abs(load.GetHashCode() % 997));
            // The Loads data is read again after the insert, so code working from that data can
            // find the new row.
            getData.getTablesFromDB("Loads");
        }

        /// <summary>Runs the steps on a shown Form2 and closes it whatever happens.</summary>
        static void InForm2(Action<Form2> steps)
        {
            // Set before the form is built, so Form2 is given the freshly read loads table.
            frmLogin.mLoads = getData.getTableData("Loads");
            Ui.Run(() =>
            {
                var f = new Form2();
                try
                {
                    f.Show();
                    steps(f);
                }
                finally
                {
                    // Cleanup runs even when an assertion fails. Otherwise a leftover Form2 or
                    // duplicate-load window, or a true showMainMenu flag, would carry into the
                    // next test.
                    f.Close();
                    foreach (var d in Application.OpenForms.OfType<frmDuplicateLoad>().ToList()) d.Close();
                    Form2.showMainMenu = false;
                }
            });
        }

        /// <summary>Shows the load in Form2 as typing its number does.</summary>
        static void View(Form2 f, string load)
        {
            Ui.Get<Control>(f, "materialtxtLoadNumber").Text = load;
            // Typing alone is not enough here. The Leave handler is called directly to make the
            // form look up the number typed.
            Ui.Call(f, "materialtxtLoadNumber_Leave", f, EventArgs.Empty);
            // Every seeded load has a stop 2, so a filled stop-2 box shows that the load has been
            // displayed. The test fails if it never fills.
            Assert.True(Ui.PumpUntil(() => Ui.Get<Control>(f, "materialtxtStop2Address").Text != ""));
        }

        /// <summary>The date this many days from today, as the database writes it.</summary>
        static string Day(int days, string format = "yyyy-MM-dd") => DateTime.Today.AddDays(days).ToString(format);

        /// <summary>
        /// The column text is spliced into the query, so callers can pass expressions such as
        /// CONCAT_WS. Tests expect null when no row matches and DBNull.Value when the column is
        /// NULL.
        /// </summary>
        static object Value(string load, string column) =>
            TestDb.Scalar("SELECT " + column + " FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);

        /// <summary>
        /// Writes a Letter-size PDF with one paragraph per given line to a uniquely named temp file
        /// and returns its path. It stands in for a scanned or emailed document.
        /// </summary>
        static string RateCon(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var doc = new Document(PageSize.Letter);
            using (var fs = new FileStream(path, FileMode.Create))
            {
                // The writer must be attached to the document before Open. doc.Close runs inside
                // the using block so the PDF is complete before the stream is closed.
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                foreach (var l in lines) doc.Add(new Paragraph(l));
                doc.Close();
            }
            return path;
        }

        [Fact]
        public void NewLoad_from_a_rate_confirmation_is_read_saved_with_miles_and_its_document()
        {
            Seed();
            // Load is used only to clear RC100's related rows. The load row is then deleted so the
            // rate confirmation creates it as new.
            Load("RC100");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'RC100'", "@mc", MC);
            // The lines give the broker, the load number, a pick-up tomorrow at 08:00 and a
            // delivery the day after at 14:30, then a lumper fee and the total pay. The reader
            // must take 2450, not 150, as the amount.
            string pdf = RateCon("ACME LOGISTICS LLC", "Load # RC100   Phone (214) 555-1212   ops@acme.test", "Pick Up", "1200 INDUSTRIAL BLVD", "DALLAS, TX 75242",
                Day(1, "MM/dd/yyyy") + " 08:00", "Delivery", "55 COMMERCE DR", "ST LOUIS, MO 63101", Day(2, "MM/dd/yyyy") + " 14:30", "Lumper: $150.00", "Total Carrier Pay: $2,450.00");
            string read = "";
            Ui.Run(() =>
            {
                // The reader window shows what it read; the user picks the people and saves.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var r = Application.OpenForms.OfType<frmRateConReadMessage>().FirstOrDefault();
                    if (r == null || !r.Visible) return;
                    t.Stop();
                    // Captures what was read, as load number and broker joined by "|", before the
                    // save closes the window.
                    read = r.Controls["txtLoadNumber"].Text + "|" + r.Controls["cmbBroker"].Text;
                    r.Controls["cmbDriver"].Text = "D1"; r.Controls["cmbTruck"].Text = "T1"; r.Controls["cmbTrailer"].Text = "TR1"; r.Controls["cmbDispatcher"].Text = "DS1";
                    Ui.Call(r, "btnSave_Click", r, EventArgs.Empty);
                };
                t.Start();
                SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocumentRateCon(pdf);
            });

            Assert.Equal("RC100|ACME LOGISTICS LLC", read);
            // Checks that the amount comes from the total-pay line and that stop 2 is built from
            // the two delivery lines with ", USA" added.
            Assert.Equal(2450.0, Convert.ToDouble(Value("RC100", "LoadAmount")));
            Assert.Equal("55 COMMERCE DR, ST LOUIS, MO 63101, USA", Value("RC100", "Stop2"));
            // Mileage is computed on save. Over 200 only checks that a real road distance between
            // the two cities was written.
            Assert.True(Convert.ToDouble(Value("RC100", "LoadMappedMileage")) > 200);
            Assert.Equal("Confirmation", Value("RC100", "RateConfirmation"));
            // Exactly one Confirmation document row is expected, since Load cleared any earlier
            // ones for RC100.
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'RC100' AND Doc_Title = 'Confirmation'", "@mc", MC)));
            // The same rate confirmation again is refused as a duplicate.
            rate_con_read again = newRateCon.read(pdf);
            again.driver_number = "D1"; again.truck_number = "T1"; again.trailer_number = "TR1"; again.dispatcher_number = "DS1";
            Assert.Equal("Load number RC100 is already entered.", frmRateConReadMessage.saveNewLoad(again));
        }

        [Fact]
        public void Form2_lists_the_carriers_loads_and_shows_one_by_number()
        {
            Seed();
            Load("V200");
            InForm2(f =>
            {
                // Gives the form time to fill its load grid before it is inspected.
                Ui.Pump(300);
                var grid = Ui.Get<DataGridView>(f, "dgvLoadSelector");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["LoadNumber"].Value?.ToString() == "V200");
                View(f, "V200");
                Assert.Equal("*, ST LOUIS, MO 63101, USA", Ui.Get<Control>(f, "materialtxtStop2Address").Text);
                Assert.Equal("D1", Ui.Get<Control>(f, "materialDriver1").Text);
            });
        }
    

        [Fact]
        public void Form2_keeps_the_load_when_tabbing_through_an_empty_invoice_box()
        {
            Seed();
            Load("V202");
            Load("V203");
            // V203's invoice number is an empty string, so a load exists whose invoice matches an
            // empty invoice box.
            TestDb.Exec("UPDATE tblLoads1 SET LoadInvoiceNumber = '' WHERE LoadThisCo = @mc AND LoadNumber = 'V203'", "@mc", MC);
            InForm2(f =>
            {
                View(f, "V202");
                // Leaving the empty invoice box must not switch the form to V203. The title still
                // ends with V202 and V202's driver is still shown.
                Ui.Call(f, "materialtxtInvoiceNumber_Leave", f, EventArgs.Empty);
                Ui.Pump(300);
                Assert.EndsWith("V202", f.Text);
                Assert.Equal("D1", Ui.Get<Control>(f, "materialDriver1").Text);
            });
        }

        [Fact]
        public void Form2_saves_an_edited_load_with_the_detention_owed_to_the_driver()
        {
            Seed();
            Load("E300");
            // Cleared so the single Amount read below can only come from this save.
            TestDb.Exec("DELETE FROM tblIncomeAdjustments WHERE MC_Number = @mc AND LoadNumber = 'E300'", "@mc", MC);
            InForm2(f =>
            {
                View(f, "E300");
                Ui.Get<Control>(f, "materialLoadAmount").Text = "2000";
                Ui.Get<Control>(f, "materialLoadDetention").Text = "100";
                // The reply is set before the save so it is ready for the question the save asks.
                Ui.Answer("YES");
                Ui.Call(f, "materialbtnSaveLoad_Click", f, EventArgs.Empty);
            });
            Assert.Equal(2000.0, Convert.ToDouble(Value("E300", "LoadAmount")));
            Assert.Equal(100.0, Convert.ToDouble(Value("E300", "LoadDetention")));
            Assert.Equal(100.0, Convert.ToDouble(TestDb.Scalar("SELECT Amount FROM tblIncomeAdjustments WHERE MC_Number = @mc AND LoadNumber = 'E300'", "@mc", MC)));
            // The last stop's date and time are taken again from stop 2, not emptied.
            Assert.Equal(Day(2) + " 14:00:00", Value("E300", "CONCAT_WS(' ', LoadLastStopDate, LoadLastStopTime)"));
        }

        [Fact]
        public void EditLoad_changes_and_deletes_stops_and_saves_them()
        {
            Seed();
            Load("F400");
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                f.Show();
                Ui.Get<ComboBox>(f, "cmbEditLoadNumber").Text = "F400";
                Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                var stops = Ui.Get<DataGridView>(f, "dgvFactorStops");
                Assert.True(Ui.PumpUntil(() => stops.Rows.Count >= 2));
                var table = (DataTable)stops.DataSource;
                // Adds a third stop straight into the grid's bound table, dated two days after
                // stop 1.
                table.Rows.Add(table.NewRow());
                table.Rows[2]["Stop"] = 3;
                table.Rows[2]["Stop_Address"] = "*, CHICAGO, IL 60601, USA";
                table.Rows[2]["Stop_Date"] = Day(3, "MM/dd/yyyy");
                table.Rows[2]["Stop_Time"] = "09:00";
                // Double-clicking stop 2 deletes it; the rest are renumbered.
                Ui.Call(stops, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
                Assert.Equal(2, ((DataTable)stops.DataSource).Rows.Count);
                Ui.Call(f, "btnEditSaveLoadChanges_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal("*, CHICAGO, IL 60601, USA", Value("F400", "Stop2"));
            Assert.Equal(DBNull.Value, Value("F400", "Stop3"));
            Assert.Equal(Day(3), Convert.ToDateTime(Value("F400", "LoadLastStopDate")).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void EditLoad_shows_a_load_whose_stop_has_no_date_or_time()
        {
            Seed();
            Load("F410");
            // Leaves stop 2 with an address but no date or time, which the edit window must still
            // load.
            TestDb.Exec("UPDATE tblLoads1 SET Stop2_Date = NULL, Stop2_Time = NULL WHERE LoadThisCo = @mc AND LoadNumber = 'F410'", "@mc", MC);
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                f.Show();
                Ui.Get<ComboBox>(f, "cmbEditLoadNumber").Text = "F410";
                Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                var stops = Ui.Get<DataGridView>(f, "dgvFactorStops");
                Assert.True(Ui.PumpUntil(() => stops.Rows.Count >= 2));
                Assert.Equal("*, ST LOUIS, MO 63101, USA", stops.Rows[1].Cells["Stop_Address"].Value);
                // The amounts grid still fills with its four rows despite the missing stop date.
                Assert.Equal(4, Ui.Get<DataGridView>(f, "dgvFactorAmounts").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void EditLoad_opens_a_short_named_document_and_deletes_the_only_invoice_unopened()
        {
            Seed();
            Load("I240");
            // The folder name is the same value written to Doc_Dept below. The invoice name starts
            // with the current ticks, so each run writes a new file.
            string folder = Path.Combine(frmELNEBEX.doc_Destination, "1001"), invoice = DateTime.Now.Ticks + "-7240-Invoice.pdf";
            Directory.CreateDirectory(folder);
            // A stored name of just "a.pdf" is shorter than the carrier-department prefix the
            // window works with.
            File.Copy(RateCon("BOL I240"), Path.Combine(folder, "a.pdf"), true);
            File.Copy(RateCon("INVOICE 7240"), Path.Combine(folder, invoice), true);
            TestDb.Exec("UPDATE tblLoads1 SET LoadInvoiceNumber = '7240', LoadInvoiceAmount = 1000, LoadInvoiceDate = CURDATE() WHERE LoadThisCo = @mc AND LoadNumber = 'I240';" +
                "INSERT INTO tblTestDocs (Doc_Name, Doc_Dept, Doc_MC, Doc_Title, LoadNumber, Doc_Date) VALUES ('a.pdf', '1001', @mc, 'BOL', 'I240', NOW()), (@n, '1001', @mc, 'Invoice', 'I240', NOW())", "@mc", MC, "@n", invoice);
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                try
                {
                    f.Show();
                    Ui.Get<ComboBox>(f, "cmbEditLoadNumber").Text = "I240";
                    Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                    var docs = Ui.Get<DataGridView>(f, "dgvFactorDocuments");
                    Assert.True(Ui.PumpUntil(() => docs.Rows.Count >= 2));
                    // A stored name shorter than the carrier-department prefix opens as it is.
                    int bol = docs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Doc_Name"].Value.ToString() == "a.pdf").Index;
                    // Column 0 on the BOL row opens the document. viewDocsStr then holds a key
                    // ending in the stored name.
                    Ui.Call(f, "dgvFactorDocuments_CellContentClick", docs, new DataGridViewCellEventArgs(0, bol));
                    Assert.Contains(frmELNEBEX.viewDocsStr.Keys, k => k.EndsWith("a.pdf"));
                    // The load's one invoice is deleted without being opened first.
                    Ui.Answer("DELETE");
                    Ui.Call(f, "btn_LoadsInvoiceDelete_Click", f, EventArgs.Empty);
                }
                finally
                {
                    f.Close();
                    // Closes document viewers opened by the click above, even after a failure.
                    foreach (var v in Application.OpenForms.OfType<viewDocs>().ToList()) v.Close();
                }
            });
            // The deleted invoice's row is kept but moved to the carrier number with "D" appended.
            // The load's invoice number is cleared and the file is removed.
            Assert.Equal(MC + "D", TestDb.Scalar("SELECT Doc_MC FROM tblTestDocs WHERE LoadNumber = 'I240' AND Doc_Name = @n", "@n", invoice));
            Assert.Equal(DBNull.Value, Value("I240", "LoadInvoiceNumber"));
            Assert.False(File.Exists(Path.Combine(folder, invoice)));
        }

        [Fact]
        public void Changing_a_load_number_renames_the_load_its_notes_and_documents()
        {
            Seed();
            Load("Q500");
            Load("Q501");
            Load("Q502");
            // Q501 and Q502 were loaded only to clear their related rows. Their load rows are then
            // removed so both numbers are free as rename targets.
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber IN ('Q501', 'Q502')", "@mc", MC);
            // A note and a document whose stored name contains the old number, so the rename must
            // reach both tables and the file name.
            TestDb.Exec("INSERT INTO tblNotes (NoteText, LoadNumber, MC_Number) VALUES ('n', 'Q500', @mc); INSERT INTO tblTestDocs (Doc_Name, LoadNumber, Doc_MC, Doc_Title, DocKey) VALUES ('1-Q500-BOL.pdf', 'Q500', @mc, 'BOL', CONCAT(@mc, '_Q500_BOL'))", "@mc", MC);
            Ui.Run(() =>
            {
                var f = new frmQuickEdits();
                f.Show();
                Ui.Get<TextBox>(f, "txtLoadNumberFrom").Text = "Q500";
                Ui.Get<TextBox>(f, "txtLoadNumberTo").Text = "Q501";
                Ui.Call(f, "btnSaveNewLoadNumber_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal("Q501", Value("Q501", "LoadNumber"));
            Assert.Null(Value("Q500", "LoadNumber"));
            Assert.Equal("Q501", TestDb.Scalar("SELECT LoadNumber FROM tblNotes WHERE MC_Number = @mc AND NoteText = 'n' AND LoadNumber = 'Q501'", "@mc", MC));
            // The document name has its load-number part rewritten, from the Q500 form to the Q501
            // form.
            Assert.Equal("1-Q501-BOL.pdf", TestDb.Scalar("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'Q501'", "@mc", MC));
            // The edit-load window renames the load it shows and goes on showing it by its new number.
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                f.Show();
                var number = Ui.Get<ComboBox>(f, "cmbEditLoadNumber");
                number.Text = "Q501";
                Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                // The change-number button opens an input window during the call. The timer
                // answers it with the CHANGE command and the new number, then clicks OK.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var d = Application.OpenForms.OfType<frmInputCommands>().FirstOrDefault();
                    if (d == null || !d.Visible) return;
                    t.Stop();
                    Ui.Get<TextBox>(d, "txtInputCommand").Text = "CHANGE";
                    Ui.Get<TextBox>(d, "txtInputNewValue").Text = "Q502";
                    Ui.Click(d, "btnInputOk");
                };
                t.Start();
                Ui.Call(f, "btn_LoadsChangeNumber_Click", f, EventArgs.Empty);
                Assert.Equal("Q502", number.Text);
                // Both the window's number box and the static number being edited must follow the
                // rename.
                Assert.Equal("Q502", frmELNEBEX.load_number_for_edit);
                f.Close();
            });
            Assert.Equal("Q502", Value("Q502", "LoadNumber"));
        }

        [Fact]
        public void A_load_is_cancelled_restored_and_deleted_with_its_rows()
        {
            Seed();
            Load("C600");
            // The same one-item list is passed to cancel, un-cancel and delete.
            var one = new System.Collections.Generic.List<string> { "C600" };
            SyneRex.BusinessLogic.edits.makeEdits.cancel_Load(one);
            Assert.NotEqual(DBNull.Value, Value("C600", "Cancelled"));
            // The "Yes" argument reverses the cancel, and Cancelled goes back to NULL.
            SyneRex.BusinessLogic.edits.makeEdits.cancel_Load(one, "Yes");
            Assert.Equal(DBNull.Value, Value("C600", "Cancelled"));
            // Related rows are added after the cancel steps so the delete below can be shown to
            // remove them.
            TestDb.Exec("INSERT INTO tblNotes (NoteText, LoadNumber, MC_Number) VALUES ('n', 'C600', @mc); INSERT INTO tblIFTA (MC_Number, LoadNumber, State) VALUES (@mc, 'C600', 'TX')", "@mc", MC);
            SyneRex.BusinessLogic.delete.loadDelete.delete_Load(one);
            Assert.Null(Value("C600", "LoadID"));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = 'C600'", "@mc", MC)));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblIFTA WHERE MC_Number = @mc AND LoadNumber = 'C600'", "@mc", MC)));
        }

        [Fact]
        public void Deleting_no_loads_keeps_the_carriers_rows_without_a_load_number()
        {
            Seed();
            // Clearing first leaves exactly one note with an empty load number, so the count of 1
            // shows the delete touched none.
            TestDb.Exec("DELETE FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = ''; INSERT INTO tblNotes (NoteText, LoadNumber, MC_Number) VALUES ('carrier note', '', @mc)", "@mc", MC);
            // An empty list of loads must not turn into a delete of rows whose load number is
            // empty.
            SyneRex.BusinessLogic.delete.loadDelete.delete_Load(new System.Collections.Generic.List<string>());
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = ''", "@mc", MC)));
        }

        [Fact]
        public void Settling_driver_1_records_the_date_and_statement_and_reverses()
        {
            Seed();
            Load("S700");
            var one = new System.Collections.Generic.List<string> { "S700" };
            // Settling writes "NOT RECORDED" where a statement would be named.
            SyneRex.BusinessLogic.edits.makeEdits.settled_Driver1(one);
            Assert.Equal("NOT RECORDED", Value("S700", "LoadDriver1SettleAddress"));
            // "Yes" reverses the settlement and clears the settle date.
            SyneRex.BusinessLogic.edits.makeEdits.settled_Driver1(one, "Yes");
            Assert.Equal(DBNull.Value, Value("S700", "LoadDriver1SettleDate"));
        }

        [Fact]
        public void A_driver_paid_lumper_writes_the_load_a_note_and_a_refundable_expense()
        {
            Seed();
            Load("L800");
            // Cleared so the single refund expense read below is the one this save writes.
            TestDb.Exec("DELETE FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Lumper Refund Load L800'", "@mc", MC);
            // The lumper window works from the current load and the pending lumper amount, both
            // static, so they are set before it is built.
            Form2.current_load = getData.load_Data("L800", MC);
            frmELNEBEX.new_Lumper_Amount = 150;
            Ui.Run(() =>
            {
                var f = new frmLumper();
                f.Show();
                Ui.Get<RadioButton>(f, "radioButtonDriverPaid").Checked = true;
                Ui.Get<TextBox>(f, "txtLumperRefund").Text = "150";
                Ui.Call(f, "btnSaveLumper_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal(150.0, Convert.ToDouble(Value("L800", "LoadDriverPaidLumper")));
            Assert.Equal(150.0, Convert.ToDouble(Value("L800", "LoadLumper")));
            Assert.Contains("Lumper Fee", TestDb.Scalar("SELECT NoteText FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = 'L800'", "@mc", MC).ToString());
            Assert.Equal(150.0, Convert.ToDouble(TestDb.Scalar("SELECT dExpenseAmountRefundable FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Lumper Refund Load L800'", "@mc", MC)));
        }

        [Fact]
        public void A_bill_of_lading_is_matched_to_the_load_by_the_zips_it_holds()
        {
            Seed();
            // A fixed date that matches the date printed in the scanned text below.
            Load("P900", "2026-11-02");
            TestDb.Exec("UPDATE tblLoads1 SET Stop1 = '*, DENVER, CO 80202, USA', Stop2 = '*, PHOENIX, AZ 85004, USA' WHERE LoadThisCo = @mc AND LoadNumber = 'P900'", "@mc", MC);
            // Read again because the stop update came after Load's own reread.
            getData.getTablesFromDB("Loads");
            // The text holds the shipper and consignee zips of the updated stops and the load's
            // date. Item1 of the result is the matched load number.
            var found = get_load_number_and_pod_title.get_POD_load_number_OCR("BILL OF LADING SHIPPER 9 MILL ST, DENVER, CO 80202 11/02/2026 CONSIGNEE 4 SUN AVE, PHOENIX, AZ 85004");
            Assert.Equal("P900", found.Item1);
        }
    
        [Fact]
        public void A_repeated_load_opens_the_duplicate_window_where_it_is_marked_not_duplicate()
        {
            Seed();
            Load("U110", Day(5));
            Load("U111", Day(5));
            // Same date and same amount on two loads make them look like duplicates, so viewing
            // U111 opens the duplicate window.
            TestDb.Exec("UPDATE tblLoads1 SET LoadAmount = 1234 WHERE LoadThisCo = @mc AND LoadNumber IN ('U110', 'U111')", "@mc", MC);
            InForm2(f =>
            {
                View(f, "U111");
                Assert.True(Ui.PumpUntil(() => Application.OpenForms.OfType<frmDuplicateLoad>().Any()));
                var d = Application.OpenForms.OfType<frmDuplicateLoad>().First();
                var rows = (DataTable)Ui.Get<DataGridView>(d, "dataGridView1").DataSource;
                // Ticks the NotDuplicate cell of U111 in the bound table before the mark button is
                // clicked.
                rows.Select("LoadNumber = 'U111'")[0]["NotDuplicate"] = true;
                Ui.Answer("DUPLICATE");
                Ui.Call(d, "btnDuplicateMarkSelectedAsNotDuplicate_Click", d, EventArgs.Empty);
            });
            // After the click, U111's is_duplicate column is filled and U110's stays NULL.
            Assert.NotEqual(DBNull.Value, Value("U111", "is_duplicate"));
            Assert.Equal(DBNull.Value, Value("U110", "is_duplicate"));
        }

        [Fact]
        public void A_note_is_added_to_a_load()
        {
            Seed();
            Load("N120");
            Ui.Run(() =>
            {
                // displayNotesStatic opens a notes window, and the newest open one is taken. Load
                // cleared this carrier's N120 notes, so the one note read back is the one saved
                // here.
                SyneRex.BusinessLogic.Notes.enterNotes.displayNotesStatic("1001", "N120", getData.get_dt("SELECT * FROM tblNotes WHERE LoadNumber = 'N120'"));
                var f = Application.OpenForms.OfType<frmNotes>().Last();
                Ui.Get<RichTextBox>(f, "richTextNotesNew").Text = "Driver called at pick up";
                Ui.Call(f, "btnNotesSaveNote_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal("Driver called at pick up", TestDb.Scalar("SELECT NoteText FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = 'N120'", "@mc", MC));
        }

        [Fact]
        public void The_trip_sheet_of_a_load_is_written_as_a_pdf()
        {
            Seed();
            Load("T130");
            string folder = Path.Combine(frmELNEBEX.doc_Destination, "1001");
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                f.Show();
                Ui.Get<ComboBox>(f, "cmbEditLoadNumber").Text = "T130";
                Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => Ui.Get<DataGridView>(f, "dgvFactorStops").Rows.Count >= 2));
                // The trip-sheet window appears during the button call. The timer enters a pick-up
                // number and clicks OK once.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var sheet = Application.OpenForms.OfType<frmTripSheet>().FirstOrDefault();
                    if (sheet == null) return;
                    t.Stop();
                    Ui.Get<TextBox>(sheet, "txtTripSheetPickUpNumber").Text = "PU-77";
                    Ui.Click(sheet, "btnTripSheetOK");
                };
                t.Start();
                Ui.Call(f, "btnLoadInfoSendDriverTripSheet_Click", f, EventArgs.Empty);
                f.Close();
            });
            // The file name ends with the load number and "Trip Instructions". Runs leave earlier
            // files, so the last name in sorted order is taken.
            string pdf = Directory.GetFiles(folder, "*-T130-Trip Instructions.pdf").OrderBy(x => x).Last();
            string text = newRateCon.pdfText(pdf);
            Assert.Contains("PU-77", text);
            Assert.Contains("ST LOUIS, MO 63101", text);
        }

        [Fact]
        public void Amazon_trips_from_a_spreadsheet_become_loads()
        {
            Seed();
            Load("AMZ140");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'AMZ140'", "@mc", MC);
            var trips = new DataTable();
            // Column names copy the spreadsheet headers, double spaces included, since the reader
            // looks columns up by these names.
            foreach (var c in new[] { "Block ID", "Trip ID", "Load ID", "Driver Name", "Tractor Vehicle ID", "Trailer ID", "Estimate Distance", "Estimated Cost", "Stop 1", "Stop 2",
                "Stop 1  Planned Departure Date", "Stop 2  Planned Departure Date", "Stop 1  Planned Departure Time", "Stop 2  Planned Departure Time", "Trip Stage", "Load Execution Status" })
                trips.Columns.Add(c);
            trips.Rows.Add("B1", "AMZ140", "L1", "ANN LEE", "T1", "TR1", "640", "1500", "*, DALLAS, TX 75242, USA", "*, ST LOUIS, MO 63101, USA", Day(6, "MM/dd/yyyy"), Day(7, "MM/dd/yyyy"), "08:00", "14:00", "Upcoming", "Not Started");
            Ui.Run(() =>
            {
                // The first constructor reads the sheet against the broker codes and keeps trips
                // not yet entered. One is expected, as AMZ140 was removed above. The second
                // constructor is then given those entries and writes them as loads.
                var read = new AmazonLoads(trips, getData.get_dt("SELECT * FROM tblBrokerCodes"));
                Assert.Single(read.New_Load_Entries);
                new AmazonLoads(read.New_Load_Entries, getData.getTableData("Loads"), getData.getTableData("Trucks"), getData.getTableData("Drivers"));
            });
            Assert.Equal("*, DALLAS, TX 75242, USA", Value("AMZ140", "Stop1"));
            Assert.Equal(1500.0, Convert.ToDouble(Value("AMZ140", "LoadAmount")));
        }
    
        [Fact]
        public void Empty_miles_are_recomputed_from_the_drivers_previous_load()
        {
            Seed();
            Load("K160", Day(-13));
            Load("K161", Day(-11));
            // Both loads move to a driver with no other loads, so K160 is the previous load of
            // K161. The 999 makes a recomputed value visible.
            TestDb.Exec("UPDATE tblLoads1 SET LoadDriver1 = 'D9' WHERE LoadThisCo = @mc AND LoadNumber IN ('K160', 'K161'); UPDATE tblLoads1 SET LoadMappedDeadHeadMileage = 999 WHERE LoadThisCo = @mc AND LoadNumber = 'K161'", "@mc", MC);
            getData.getTablesFromDB("Loads");
            InForm2(f =>
            {
                View(f, "K161");
                Ui.Call(f, "materiallblEmptyMiles_Click", f, EventArgs.Empty);
            });
            // From the last stop of K160 (St Louis) back to Dallas.
            Assert.InRange(Convert.ToDouble(Value("K161", "LoadMappedDeadHeadMileage")), 550, 750);
            Assert.Equal("*, ST LOUIS, MO 63101, USA", Value("K161", "deadHeadStartStop"));
            // The recomputed empty miles also produce at least one mileage row whose key ends in
            // "Empty".
            Assert.True(Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblIFTA WHERE MC_Number = @mc AND LoadNumber = 'K161' AND ifta_Key LIKE '%Empty'", "@mc", MC)) > 0);
        }

        [Fact]
        public void The_column_order_is_set_and_kept()
        {
            Seed();
            Load("O170");
            // File the column order is kept in, read back after the form closes.
            string file = frmELNEBEX.doc_Destination + @"\indexData.txt";
            int place = -1;
            InForm2(f =>
            {
                Ui.Pump(200);
                Ui.Call(f, "btnColumnOrder_Click", f, EventArgs.Empty);
                var order = Ui.Get<DataGridView>(f, "dgvColumnOrder");
                int row = ((DataTable)order.DataSource).Rows.IndexOf(((DataTable)order.DataSource).Select("Name = 'LoadNumber'")[0]);
                var loadNumber = Ui.Get<DataGridView>(f, "dgvLoadSelector").Columns["LoadNumber"];
                int before = loadNumber.DisplayIndex;
                // Picks place 2 when LoadNumber sits past index 3 and place 5 otherwise, so the
                // new place always differs from the current one.
                order["Place", row].Value = before > 3 ? 2 : 5;
                // Column 1 is the Place column just edited. Ending the edit applies the new order
                // to the loads grid.
                Ui.Call(f, "dgvColumnOrder_CellEndEdit", order, new DataGridViewCellEventArgs(1, row));
                Assert.NotEqual(before, loadNumber.DisplayIndex);
                place = loadNumber.DisplayIndex;
                Ui.Call(f, "btnColumnOrder_Click", f, EventArgs.Empty);
            });
            // After the second button click, the file must hold a line of the new display index,
            // "|", then LoadNumber.
            Assert.Contains(place + "|LoadNumber", File.ReadAllLines(file));
        }

        [Fact]
        public void A_drivers_carrier_percent_changes_on_his_unsettled_loads_only()
        {
            Seed();
            Load("R180");
            Load("R181");
            // Both of D1's loads start at 0.1, and R181 is marked settled by naming a statement.
            TestDb.Exec("UPDATE tblLoads1 SET LoadDispatchPercent = 0.1 WHERE LoadThisCo = @mc AND LoadDriver1 = 'D1'; UPDATE tblLoads1 SET LoadDriver1SettleAddress = 'statement.pdf' WHERE LoadThisCo = @mc AND LoadNumber = 'R181'", "@mc", MC);
            Ui.Run(() =>
            {
                var f = new frmEditLoad();
                f.Show();
                Ui.Get<ComboBox>(f, "cmbEditLoadNumber").Text = "R180";
                Ui.Call(f, "cmbEditLoadNumber_Leave", f, EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => Ui.Get<DataGridView>(f, "dgvFactorStops").Rows.Count >= 2));
                Ui.Get<ComboBox>(f, "cmbChangePercentageForID").Text = "Driver";
                Ui.Get<TextBox>(f, "txtLoadInfoChangeCarrierPercentDriverNumber").Text = "D1";
                // The percent is typed with a sign. It is checked below as the fraction 0.15 on
                // the unsettled load only, while settled R181 keeps 0.1.
                Ui.Get<TextBox>(f, "txtLoadInfoChangeCarrierPercentTo").Text = "15%";
                Ui.Answer("CHANGE");
                Ui.Call(f, "btnLoadInfoChangeCarrierPercent_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal(0.15, Convert.ToDouble(Value("R180", "LoadDispatchPercent")), 3);
            Assert.Equal(0.1, Convert.ToDouble(Value("R181", "LoadDispatchPercent")), 3);
        }
    
        [Fact]
        public void A_load_of_more_than_12_stops_keeps_all_of_them_in_tblStops()
        {
            Seed();
            Load("M190");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'M190'; DELETE FROM tblStops WHERE MC_Number = @mc AND Load_Number = 'M190'", "@mc", MC);
            string[] zips = { "75242 DALLAS, TX", "76102 FORT WORTH, TX", "78701 AUSTIN, TX", "78205 SAN ANTONIO, TX", "77002 HOUSTON, TX", "70112 NEW ORLEANS, LA", "39201 JACKSON, MS",
                "35203 BIRMINGHAM, AL", "30303 ATLANTA, GA", "37402 CHATTANOOGA, TN", "37203 NASHVILLE, TN", "38103 MEMPHIS, TN", "72201 LITTLE ROCK, AR" };
            var rc = new rate_con_read
            {
                load = new newRateCon.load_just_read { load_number = "M190", load_broker = "ACME LOGISTICS LLC", load_amount = 5000 },
                stops = zips.Select((z, i) => new newRateCon.load_stop { Address = "*, " + z.Substring(6) + " " + z.Substring(0, 5) + ", USA", DateTime = DateTime.Today.AddDays(1).AddHours(6 + 2 * i) }).ToList(),
                driver_number = "D1", truck_number = "T1", trailer_number = "TR1", dispatcher_number = "DS1"
            };
            // The save reads Date and Time as text, so they are filled from DateTime in the
            // formats it expects.
            rc.stops.ForEach(x => { x.Date = x.DateTime.ToString("MM/dd/yyyy"); x.Time = x.DateTime.ToString("HH:mm"); });
            Assert.Equal("", frmRateConReadMessage.saveNewLoad(rc));
            // Stop12 holds the twelfth stop. The thirteenth appears only as the last delivery,
            // while the load data still lists all 13 stops.
            Assert.Equal("*, MEMPHIS, TN 38103, USA", Value("M190", "Stop12"));
            Assert.Equal("*, LITTLE ROCK, AR 72201, USA", Value("M190", "LoadLastDelivery"));
            Assert.Equal(13, getData.load_Data("M190", MC).Stop_All.Count);
        }
    
        [Fact]
        public void The_loads_list_is_filtered_by_driver()
        {
            Seed();
            Load("Z210");
            // A driver no other load has, so filtering on it should show Z210 alone.
            TestDb.Exec("UPDATE tblLoads1 SET LoadDriver1 = 'D7' WHERE LoadThisCo = @mc AND LoadNumber = 'Z210'", "@mc", MC);
            getData.getTablesFromDB("Loads");
            InForm2(f =>
            {
                Ui.Get<ComboBox>(f, "cmbShowFilteredLoadsCategory").Text = "Driver 1";
                Ui.Get<ComboBox>(f, "cmbShowFilteredLoadsSearchItem").Text = "D7";
                // The load is dated tomorrow, so an end date 30 days ahead includes it.
                Ui.Get<DateTimePicker>(f, "dtpShowFilteredLoadsEndDate").Value = DateTime.Today.AddDays(30);
                Ui.Call(f, "btnShowFilteredLoadsGetData_Click", f, EventArgs.Empty);
                var shown = Ui.Get<DataGridView>(f, "dgvLoadSelector").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["LoadNumber"].Value.ToString()).ToList();
                Assert.Equal(new[] { "Z210" }, shown);
            });
        }
    
        [Fact]
        public void Form2_does_not_save_a_load_settled_for_another_driver()
        {
            Seed();
            Load("G220");
            // The settlement statement names a different driver from the load's D1, so the save
            // must be refused.
            TestDb.Exec("UPDATE tblLoads1 SET LoadDriver1SettleAddress = '1-D5-Statement.pdf', LoadDriver1SettleDate = CURDATE() WHERE LoadThisCo = @mc AND LoadNumber = 'G220'", "@mc", MC);
            object before = Value("G220", "LoadAmount");
            string said = "";
            InForm2(f =>
            {
                View(f, "G220");
                Ui.Get<Control>(f, "materialLoadAmount").Text = "9999";
                // The refusal appears as a message window. The timer collects its title and
                // control texts, then clicks OK.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var m = Application.OpenForms.OfType<frmMyMessageBox>().FirstOrDefault();
                    if (m == null || !m.Visible) return;
                    t.Stop();
                    said = m.Text + " " + string.Join(" ", m.Controls.Cast<Control>().Select(c => c.Text));
                    Ui.Click(m, "btnMessageOk");
                };
                t.Start();
                Ui.Call(f, "materialbtnSaveLoad_Click", f, EventArgs.Empty);
            });
            Assert.Contains("does not match the driver who was settled", said);
            Assert.Equal(before, Value("G220", "LoadAmount"));
        }

        [Fact]
        public void A_rate_confirmation_of_a_broker_not_set_up_or_with_no_stops_is_not_saved()
        {
            Seed();
            Load("B230");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'B230'", "@mc", MC);
            var rc = new rate_con_read
            {
                load = new newRateCon.load_just_read { load_number = "B230", load_broker = "NOBODY FREIGHT", load_amount = 900 },
                stops = new[] { "*, DALLAS, TX 75242, USA", "*, AUSTIN, TX 78701, USA" }.Select((a, i) => new newRateCon.load_stop { Address = a, DateTime = DateTime.Today.AddDays(1).AddHours(8 + 5 * i) }).ToList(),
                driver_number = "D1", truck_number = "T1", trailer_number = "TR1", dispatcher_number = "DS1"
            };
            rc.stops.ForEach(x => { x.Date = x.DateTime.ToString("MM/dd/yyyy"); x.Time = x.DateTime.ToString("HH:mm"); });
            // A broker name not found in tblBrokers is refused, and no load row is written.
            Assert.Contains("NOBODY FREIGHT is not setup", frmRateConReadMessage.saveNewLoad(rc));
            Assert.Null(Value("B230", "LoadID"));
            // With no stops read the load is not valid, and the empty first stop is named.
            rc.load.load_broker = "ACME LOGISTICS LLC";
            // With no stops, the load is invalid, and the first missing field named is Stop1.
            rc.stops.Clear();
            Assert.False(rc.is_valid);
            Assert.Contains("Stop1 is empty", rc.isMissing);
        }

        [Fact]
        public void A_whole_number_dispatch_percent_counts_as_a_fraction_in_the_profit_and_the_driver_payout()
        {
            // A percent of 12 is read as 0.12: 1000 × (1 − 0.12) = 880 for both the driver payout
            // and the profit.
            var load = new one_Load(new DataTable()) { LoadNumber = "P240", LoadAmount = 1000, DispatchPercent = 12 };
            Assert.Equal(880, load.driver_payout_amount_by_percent, 6);
            Assert.Equal(880, load.Load_Profitability.load_Profitability_Calculated, 6);
        }

        [Fact]
        public void A_load_row_that_fails_to_save_is_reported_and_no_mileage_is_written_for_it()
        {
            Seed();
            Load("S250");
            string id = Value("S250", "LoadID").ToString();
            // Same LoadID as the seeded row, so the save updates it. The new amount 2222 lies
            // outside Load's 1000..1996 range, so any write would show.
            var load = new one_Load { LoadID = id, MC_Number = MC, LoadNumber = "S250", BrokerName = "ACME LOGISTICS LLC", LoadAmount = 2222, LoadDriver1 = "D1", LoadTruck = "T1",
                stops = new[] { "*, DALLAS, TX 75242, USA", "*, ST LOUIS, MO 63101, USA" }.Select((a, i) => new one_Load.load_stop { StopNumber = i + 1, StopAddress = a, StopDate = DateTime.Today, StopTime = DateTime.Today.AddHours(8 + 10 * i) }).ToList() };
            // Another session holds the row, and the save's update is stopped while it waits.
            saveLoad stopped;
            using (var hold = new MySqlConnection(Helper.ConnectionString))
            {
                hold.Open();
                var tx = hold.BeginTransaction();
                try
                {
                    // Locks the load row in this open transaction, so the save's update waits on
                    // it.
                    new MySqlCommand("SELECT LoadID FROM tblLoads1 WHERE LoadID = " + id + " FOR UPDATE", hold, tx).ExecuteScalar();
                    var save = Task.Run(() => new saveLoad(load));
                    object waiting = null;
                    // Polls every 100 ms, up to 300 times (30 seconds), for the save's UPDATE
                    // waiting on another connection.
                    for (int i = 0; i < 300 && waiting == null; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        waiting = new MySqlCommand("SELECT ID FROM information_schema.PROCESSLIST WHERE INFO LIKE 'UPDATE tblLoads1 SET LoadBroker%' AND ID <> CONNECTION_ID()", hold, tx).ExecuteScalar();
                    }
                    Assert.NotNull(waiting);
                    // Killing the waiting query makes the save's update fail while the lock is
                    // still held.
                    new MySqlCommand("KILL QUERY " + waiting, hold, tx).ExecuteNonQuery();
                    stopped = save.Result;
                }
                finally
                {
                    // Rolling back releases the lock. Nothing was changed in this transaction.
                    tx.Rollback();
                }
            }
            // The failure is reported in SaveError, the amount is unchanged, and no mileage rows
            // were written for the failed save.
            Assert.StartsWith("Error: ", stopped.SaveError);
            Assert.NotEqual(2222.0, Convert.ToDouble(Value("S250", "LoadAmount")));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblIFTA WHERE MC_Number = @mc AND LoadNumber = 'S250'", "@mc", MC)));
            // Saved again unhindered, the row and its mileage are written.
            Assert.Equal("", new saveLoad(load).SaveError);
            Assert.Equal(2222.0, Convert.ToDouble(Value("S250", "LoadAmount")));
            Assert.True(Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblIFTA WHERE MC_Number = @mc AND LoadNumber = 'S250'", "@mc", MC)) > 0);
        }

        [Fact]
        public void A_name_search_keeps_its_results_on_its_own_directory_and_resolves_the_pick()
        {
            var brokers = new DataTable();
            brokers.Columns.Add("BrName");
            brokers.Columns.Add("DisplayData");
            brokers.Rows.Add("ACME LOGISTICS LLC", "B1 - DALLAS");
            brokers.Rows.Add("ZEN FREIGHT", "B2 - TULSA");
            string picked = null;
            Ui.Run(() =>
            {
                using (var f = new Form())
                {
                    var box = new TextBox();
                    var grid = new DataGridView();
                    f.Controls.Add(box);
                    f.Controls.Add(grid);
                    f.Show();
                    // The text box is focused before the search runs.
                    box.Focus();
                    var search = new BusinessLogic.searchFor.id_directory { dtSource = brokers, fieldNameSought = "BrName", fieldValueSought = "ACME",
                        displayFieldName = "DisplayData", displayFieldNameAKA = "Broker Info", displayDGV = grid, affected_textboxes = new List<TextBox> { box } };
                    // "ACME" matches one of the two broker names. The grid header then shows the
                    // display alias and the count.
                    BusinessLogic.searchFor.id_directory.searchResults(search);
                    Assert.Equal(1, search.dtSearchedResults == null ? -1 : search.dtSearchedResults.Rows.Count);
                    Assert.Equal("Broker Info  -  1 Record Found", grid.Columns["DisplayData"].HeaderText);
                    // The chosen row resolves to its BrName value, not the display text.
                    picked = BusinessLogic.searchFor.id_directory.searchResultsValue(search);
                }
            });
            Assert.Equal("ACME LOGISTICS LLC", picked);
        }
    }
}
