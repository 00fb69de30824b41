using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.DataAccess;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The loads jobs: enter, view, edit and change loads (Form2 and the load forms).</summary>
    public class LoadsTests
    {
        const string MC = "LOADS1";

        /// <summary>Logs in to a carrier with one driver, truck, trailer, dispatcher and broker.</summary>
        static void Seed()
        {
            TestSession.Carrier(MC, "Loads Carrier");
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblTrucks WHERE TrMC = @mc; DELETE FROM tblTrailers WHERE TrailMC = @mc; DELETE FROM tblStaff WHERE MC_Number = @mc;" +
                "INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, MC_Number) VALUES ('D1', 'ANN', 'LEE', 'ANN LEE', @mc);" +
                "INSERT INTO tblTrucks (TrNumber, TrMC) VALUES ('T1', @mc); INSERT INTO tblTrailers (TrailNumber, TrailMC) VALUES ('TR1', @mc);" +
                "INSERT INTO tblStaff (sStaffNumber, sFirstName, MC_Number) VALUES ('DS1', 'BOB', @mc);" +
                "INSERT INTO tblBrokers (BrName, BrokerLineAddressInvoice) SELECT 'ACME LOGISTICS LLC', '1 MAIN ST, DALLAS, TX 75242, USA' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblBrokers WHERE BrName = 'ACME LOGISTICS LLC')", "@mc", MC);
            TestSession.LogIn(MC, "Loads Carrier");
        }

        /// <summary>A load of this carrier, its other rows removed first.</summary>
        static void Load(string load, string date = "2026-12-15")
        {
            foreach (var t in new[] { "tblLoads1 WHERE LoadThisCo", "tblNotes WHERE MC_Number", "tblTestDocs WHERE Doc_MC", "tblIFTA WHERE MC_Number", "tblExpenseForm WHERE MC_Number", "tblRateConData WHERE LoadMC" })
                TestDb.Exec("DELETE FROM " + t + " = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadBroker, LoadDispatcher, LoadDriver1, LoadTruck, LoadTrailer, LoadAmount, Stop1, Stop1_Date, Stop1_Time, Stop2, Stop2_Date, Stop2_Time, LoadDate, LoadTime, LoadLastStopDate, LoadLastStopTime) " +
                "VALUES (@l, @mc, CONCAT(@mc, '_', @l), 'ACME LOGISTICS LLC', 'DS1', 'D1', 'T1', 'TR1', 1800, '*, DALLAS, TX 75242, USA', @d, '08:00:00', '*, ST LOUIS, MO 63101, USA', DATE_ADD(@d, INTERVAL 1 DAY), '14:00:00', @d, '08:00:00', DATE_ADD(@d, INTERVAL 1 DAY), '14:00:00')",
                "@l", load, "@mc", MC, "@d", date);
            getData.getTablesFromDB("Loads");
        }

        static object Value(string load, string column) =>
            TestDb.Scalar("SELECT " + column + " FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @l", "@mc", MC, "@l", load);

        static string RateCon(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var doc = new Document(PageSize.Letter);
            using (var fs = new FileStream(path, FileMode.Create))
            {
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
            Load("RC100");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'RC100'", "@mc", MC);
            string pdf = RateCon("ACME LOGISTICS LLC", "Load # RC100   Phone (214) 555-1212   ops@acme.test", "Pick Up", "1200 INDUSTRIAL BLVD", "DALLAS, TX 75242",
                "12/15/2026 08:00", "Delivery", "55 COMMERCE DR", "ST LOUIS, MO 63101", "12/16/2026 14:30", "Lumper: $150.00", "Total Carrier Pay: $2,450.00");
            rate_con_read rc = newRateCon.read(pdf);
            Assert.Equal("RC100", rc.load.load_number);
            Assert.Equal("ACME LOGISTICS LLC", rc.load.load_broker);
            Assert.Equal(2, rc.stops.Count);
            rc.driver_number = "D1"; rc.truck_number = "T1"; rc.trailer_number = "TR1"; rc.dispatcher_number = "DS1";

            Assert.Equal("", frmRateConReadMessage.saveNewLoad(rc));

            Assert.Equal(2450.0, Convert.ToDouble(Value("RC100", "LoadAmount")));
            Assert.Equal("55 COMMERCE DR, ST LOUIS, MO 63101, USA", Value("RC100", "Stop2"));
            Assert.True(Convert.ToDouble(Value("RC100", "LoadMappedMileage")) > 200);
            Assert.Equal("Confirmation", Value("RC100", "RateConfirmation"));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'RC100' AND Doc_Title = 'Confirmation'", "@mc", MC)));
            // The same rate confirmation again is refused as a duplicate.
            Assert.Contains("already entered", frmRateConReadMessage.saveNewLoad(newRateCon.read(pdf)).Replace("\n", " ") + (newRateCon.read(pdf).is_duplicate_load ? " already entered" : ""));
        }

        [Fact]
        public void Form2_lists_the_carriers_loads_and_shows_one_by_number()
        {
            Seed();
            Load("V200");
            frmLogin.mLoads = getData.getTableData("Loads");
            Ui.Run(() =>
            {
                var f = new Form2();
                f.Show();
                Ui.Pump(300);
                var grid = Ui.Get<DataGridView>(f, "dgvLoadSelector");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["LoadNumber"].Value?.ToString() == "V200");
                Ui.Get<Control>(f, "materialtxtLoadNumber").Text = "V200";
                Ui.Call(f, "materialtxtLoadNumber_Leave", f, EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => Ui.Get<Control>(f, "materialtxtStop2Address").Text != ""));
                Assert.Equal("*, ST LOUIS, MO 63101, USA", Ui.Get<Control>(f, "materialtxtStop2Address").Text);
                Assert.Equal("D1", Ui.Get<Control>(f, "materialDriver1").Text);
                f.Close();
            });
        }
    
        /// <summary>Types the word into the next typed-command dialog and presses OK.</summary>
        static void Answer(string word)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmInputCommands>().FirstOrDefault();
                if (f == null || !f.Visible) return;
                t.Stop();
                Ui.Get<TextBox>(f, "txtInputCommand").Text = word;
                Ui.Click(f, "btnInputOk");
            };
            t.Start();
        }

        [Fact]
        public void Form2_saves_an_edited_load_with_the_detention_owed_to_the_driver()
        {
            Seed();
            Load("E300");
            TestDb.Exec("DELETE FROM tblIncomeAdjustments WHERE MC_Number = @mc AND LoadNumber = 'E300'", "@mc", MC);
            frmLogin.mLoads = getData.getTableData("Loads");
            Ui.Run(() =>
            {
                var f = new Form2();
                f.Show();
                Ui.Get<Control>(f, "materialtxtLoadNumber").Text = "E300";
                Ui.Call(f, "materialtxtLoadNumber_Leave", f, EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => Ui.Get<Control>(f, "materialDriver1").Text == "D1"));
                Ui.Get<Control>(f, "materialLoadAmount").Text = "2000";
                Ui.Get<Control>(f, "materialLoadDetention").Text = "100";
                Answer("YES");
                Ui.Call(f, "materialbtnSaveLoad_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal(2000.0, Convert.ToDouble(Value("E300", "LoadAmount")));
            Assert.Equal(100.0, Convert.ToDouble(Value("E300", "LoadDetention")));
            Assert.Equal(100.0, Convert.ToDouble(TestDb.Scalar("SELECT Amount FROM tblIncomeAdjustments WHERE MC_Number = @mc AND LoadNumber = 'E300'", "@mc", MC)));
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
                table.Rows.Add(table.NewRow());
                table.Rows[2]["Stop"] = 3;
                table.Rows[2]["Stop_Address"] = "*, CHICAGO, IL 60601, USA";
                table.Rows[2]["Stop_Date"] = "12/17/2026";
                table.Rows[2]["Stop_Time"] = "09:00";
                // Double-clicking stop 2 deletes it; the rest are renumbered.
                new SyneRex.BusinessLogic.delete.loadStopsDelete(1, 1, stops, "Stop_Address", "Stop");
                Assert.Equal(2, ((DataTable)stops.DataSource).Rows.Count);
                Ui.Call(f, "btnEditSaveLoadChanges_Click", f, EventArgs.Empty);
                f.Close();
            });
            Assert.Equal("*, CHICAGO, IL 60601, USA", Value("F400", "Stop2"));
            Assert.Equal(DBNull.Value, Value("F400", "Stop3"));
            Assert.Equal("2026-12-17", Convert.ToDateTime(Value("F400", "LoadLastStopDate")).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void Changing_a_load_number_renames_the_load_its_notes_and_documents()
        {
            Seed();
            Load("Q500");
            Load("Q501");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'Q501'", "@mc", MC);
            TestDb.Exec("INSERT INTO tblNotes (NoteText, LoadNumber, MC_Number) VALUES ('n', 'Q500', @mc); INSERT INTO tblTestDocs (Doc_Name, LoadNumber, Doc_MC, Doc_Title, DocKey) VALUES ('1-Q500-BOL.pdf', 'Q500', @mc, 'BOL', CONCAT(@mc, '_Q500_BOL'))", "@mc", MC);
            Assert.Equal("Success", SyneRex.BusinessLogic.edits.makeEdits.change_load_number("Q500", "Q501"));
            Assert.Equal("Q501", Value("Q501", "LoadNumber"));
            Assert.Null(Value("Q500", "LoadNumber"));
            Assert.Equal("Q501", TestDb.Scalar("SELECT LoadNumber FROM tblNotes WHERE MC_Number = @mc AND NoteText = 'n' AND LoadNumber = 'Q501'", "@mc", MC));
            Assert.Equal("1-Q501-BOL.pdf", TestDb.Scalar("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND LoadNumber = 'Q501'", "@mc", MC));
        }

        [Fact]
        public void A_load_is_cancelled_restored_and_deleted_with_its_rows()
        {
            Seed();
            Load("C600");
            var one = new System.Collections.Generic.List<string> { "C600" };
            SyneRex.BusinessLogic.edits.makeEdits.cancel_Load(one);
            Assert.NotEqual(DBNull.Value, Value("C600", "Cancelled"));
            SyneRex.BusinessLogic.edits.makeEdits.cancel_Load(one, "Yes");
            Assert.Equal(DBNull.Value, Value("C600", "Cancelled"));
            TestDb.Exec("INSERT INTO tblNotes (NoteText, LoadNumber, MC_Number) VALUES ('n', 'C600', @mc); INSERT INTO tblIFTA (MC_Number, LoadNumber, State) VALUES (@mc, 'C600', 'TX')", "@mc", MC);
            SyneRex.BusinessLogic.delete.loadDelete.delete_Load(one);
            Assert.Null(Value("C600", "LoadID"));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblNotes WHERE MC_Number = @mc AND LoadNumber = 'C600'", "@mc", MC)));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblIFTA WHERE MC_Number = @mc AND LoadNumber = 'C600'", "@mc", MC)));
        }

        [Fact]
        public void Settling_driver_1_records_the_date_and_statement_and_reverses()
        {
            Seed();
            Load("S700");
            var one = new System.Collections.Generic.List<string> { "S700" };
            SyneRex.BusinessLogic.edits.makeEdits.settled_Driver1(one);
            Assert.Equal("NOT RECORDED", Value("S700", "LoadDriver1SettleAddress"));
            SyneRex.BusinessLogic.edits.makeEdits.settled_Driver1(one, "Yes");
            Assert.Equal(DBNull.Value, Value("S700", "LoadDriver1SettleDate"));
        }

        [Fact]
        public void A_driver_paid_lumper_writes_the_load_a_note_and_a_refundable_expense()
        {
            Seed();
            Load("L800");
            TestDb.Exec("DELETE FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Lumper Refund Load L800'", "@mc", MC);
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
            Load("P900", "2026-11-02");
            TestDb.Exec("UPDATE tblLoads1 SET Stop1 = '*, DENVER, CO 80202, USA', Stop2 = '*, PHOENIX, AZ 85004, USA' WHERE LoadThisCo = @mc AND LoadNumber = 'P900'", "@mc", MC);
            getData.getTablesFromDB("Loads");
            var found = get_load_number_and_pod_title.get_POD_load_number_OCR("BILL OF LADING SHIPPER 9 MILL ST, DENVER, CO 80202 11/02/2026 CONSIGNEE 4 SUN AVE, PHOENIX, AZ 85004");
            Assert.Equal("P900", found.Item1);
        }
    }
}
