/*
 * Exercises the expense windows, the spreadsheet upload window and the fuel card assignment window
 * against the shared database. Every test first resets its carrier's people and expense tables
 * through People, then drives the windows. Meanwhile, Answering runs a timer that fills input
 * prompts, picks files in file dialogs and closes message boxes, keeping their text. Results are
 * read back from the expense, load, settlement, payment and card tables. Spreadsheets are made on
 * the fly: CSV with File.WriteAllLines and .xlsx with WriteXlsx, which zips the minimal set of
 * package parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>Expenses, all loads and expenses of a driver, fuel-card and payment uploads, templates and fuel cards.</summary>
    public class ExpensesTests
    {
        // One carrier per test process, so runs that overlap on the shared database do not meet.
        static readonly string MC = "71" + (System.Diagnostics.Process.GetCurrentProcess().Id % 10000).ToString("0000");

        /// <summary>
        /// Answers the dialogs the job opens while it runs: types the word into frmInputCommands,
        /// picks the file in the file dialog, closes information boxes (their text is kept).
        /// </summary>
        static List<string> Answering(string typed, string file, Action job)
        {
            // Texts of the messages closed while the job ran, in the order seen; callers search
            // them for expected notices.
            var seen = new List<string>();
            var timer = new Timer { Interval = 150 };
            // Each tick walks every open window. A snapshot list is taken because closing a form
            // removes it from Application.OpenForms while it is being walked.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The prompt gets the given word and OK on every tick while it stays open.
                    if (f is frmInputCommands)
                    {
                        Ui.Get<TextBox>(f, "txtInputCommand").Text = typed;
                        Ui.Click(f, "btnInputOk");
                    }
                    else if (f is frmMyMessageBox || f is frmErrorMessage)
                    {
                        // frmMyMessageBox is matched before the generic name test below, which its
                        // name would also pass; its message is read from txtMessage rather than
                        // from the window title.
                        seen.Add(Ui.Get<TextBox>(f, "txtMessage").Text);
                        f.Close();
                    }
                    else if (f.GetType().Name.Contains("FileDialog") || f.GetType().Name == "DialogForm")
                    {
                        // In a file dialog, the editable plain ComboBox is the file name field;
                        // the path goes there, and the Open button, matched without its ampersand,
                        // is clicked.
                        All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Any other message box is recorded by its window text.
                        seen.Add(f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            // The timer is stopped in finally, so a failing job does not leave it answering
            // windows during later tests.
            try { job(); } finally { timer.Stop(); }
            return seen;
        }

        /// <summary>
        /// Flattens nested controls depth-first, parent before children, so a dialog's inner fields
        /// can be searched.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static void People()
        {
            // Clears the people tables for this carrier, so the fixed numbers D71, D72, S71 and
            // O71 can be inserted again.
            foreach (var t in new[] { "tblDrivers", "tblStaff", "tblOwners" })
                TestDb.Exec("DELETE FROM " + t + " WHERE MC_Number = @mc", "@mc", MC);
            // unik_Field_Added is the carrier number followed by the person number: a process id
            // of 123456 gives MC "71" plus 3456, that is 713456, and D71's key becomes 713456D71.
            TestDb.Exec("INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, CellPhone, MC_Number, unik_Field_Added) VALUES ('D71','Dan','Hale','Dan Hale','555-0101',@mc,CONCAT(@mc,'D71')),('D72','Eve','Moss','Eve Moss','555-0102',@mc,CONCAT(@mc,'D72'))", "@mc", MC);
            TestDb.Exec("INSERT INTO tblStaff (sStaffNumber, sFirstName, sLastName, MC_Number, unik_Field_Added) VALUES ('S71','Sam','Ray',@mc,CONCAT(@mc,'S71'))", "@mc", MC);
            TestDb.Exec("INSERT INTO tblOwners (sStaffNumber, sFirstName, sLastName, MC_Number, unik_Field_Added) VALUES ('O71','Ola','Finn',@mc,CONCAT(@mc,'O71'))", "@mc", MC);
            // Expense, settlement, recurring, card assignment and payment rows of this carrier are
            // cleared as well, then card settings and loads, so uploads and counts start from
            // nothing.
            foreach (var t in new[] { "tblExpenseForm", "tblExpensesMain", "tblDispatcherAndOwnerSettle", "tblRecurringExpenses", "tblFuelCardsAssigned", "tblBrokerFactoringPmtsMain" })
                TestDb.Exec("DELETE FROM " + t + " WHERE MC_Number = @mc", "@mc", MC);
            TestDb.Exec("DELETE FROM tblCardSettings WHERE MC_Number = @mc", "@mc", MC);
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = @mc", "@mc", MC);
            // Login comes last, after the rows exist, with the carrier name passed in too.
            TestSession.LogIn(MC, "Expense Carrier");
        }

        static void Fill(frmAddExpenseNew f, string dept, string owner, string title, string amount)
        {
            Ui.Get<ComboBox>(f, "cmbExpenseDepartment").Text = dept;
            // The owner is chosen by SelectedValue, which is the person number rather than the
            // displayed name.
            Ui.Get<ComboBox>(f, "cmbExpenseIDNumber").SelectedValue = owner;
            Ui.Get<TextBox>(f, "txtExpExpenseDescription").Text = title;
            // The accounting code text starts with the account number; the first test expects only
            // 401 to be stored in ChartOfAccNumber.
            Ui.Get<TextBox>(f, "txtExpExpenseAccountingCode").Text = "401 - Fuel - Truck";
            // Amounts may carry a currency sign: "$ 25.00" is saved as 25.
            Ui.Get<TextBox>(f, "txtExpExpenseAmount").Text = amount;
            Ui.Get<TextBox>(f, "txtExpExpenseRefundableAmount").Text = "0";
            Ui.Get<TextBox>(f, "txtExpExpenseVendorName").Text = "Pilot";
            Ui.Get<TextBox>(f, "txtExpExpenseVendorAddress").Text = "1 Main St, Dallas, TX 75201, USA";
        }

        static frmAddExpenseNew OpenExpense()
        {
            var f = new frmAddExpenseNew();
            f.Show();
            Ui.Pump(300);
            return f;
        }

        [Fact]
        public void Add_driver_recurring_owner_and_dispatcher_expenses_edit_one_and_delete_one_but_not_a_fuel_card_row()
        {
            People();
            Ui.Run(() =>
            {
                // A blank incoming expense opens the window for new entries; four expenses are
                // saved in turn from one window, refilled each time.
                frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver();
                var f = OpenExpense();
                Fill(f, "Driver Expense", "D71", "Escrow", "$ 25.00");
                Ui.Click(f, "btnExpExpenseSave");
                Fill(f, "Driver Expense", "D72", "Insurance", "40");
                // Checking recurring with an end date three months ahead stores the D72 expense in
                // tblRecurringExpenses with frequency Monthly, as asserted below.
                Ui.Get<CheckBox>(f, "checkBoxRecurringExpenses").Checked = true;
                Ui.Get<DateTimePicker>(f, "dtpExpExpenseRecurringUntilDate").Value = DateTime.Today.AddMonths(3);
                Ui.Click(f, "btnExpExpenseSave");
                Fill(f, "Owner Expense", "O71", "Plates", "300");
                Ui.Click(f, "btnExpExpenseSave");
                Fill(f, "Dispatcher Expense", "S71", "Phone", "60");
                Ui.Click(f, "btnExpExpenseSave");
                f.Close();
            });
            Assert.Equal(25.0, Convert.ToDouble(TestDb.Scalar("SELECT dExpenseAmount FROM tblExpenseForm WHERE MC_Number = @mc AND DriverID = 'D71'", "@mc", MC)));
            Assert.Equal("401", TestDb.Scalar("SELECT ChartOfAccNumber FROM tblExpenseForm WHERE MC_Number = @mc AND DriverID = 'D71'", "@mc", MC));
            Assert.Equal("Monthly", TestDb.Scalar("SELECT ExpenseFrequency FROM tblRecurringExpenses WHERE MC_Number = @mc AND DriverID = 'D72'", "@mc", MC));
            // Owner and dispatcher expenses go to tblDispatcherAndOwnerSettle as deductions, told
            // apart by Department '1009' and '1015'.
            Assert.Equal(300.0, Convert.ToDouble(TestDb.Scalar("SELECT Deduction FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND Department = '1009' AND IDNumber = 'O71'", "@mc", MC)));
            Assert.Equal(60.0, Convert.ToDouble(TestDb.Scalar("SELECT Deduction FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @mc AND Department = '1015' AND IDNumber = 'S71'", "@mc", MC)));

            // Edit the driver expense as the settlements window hands it over, then delete it.
            DateTime day = DateTime.Today.AddDays(-2);
            // Moving the date back two days lets the edit check show that the saved edit keeps the
            // original date rather than taking today's.
            TestDb.Exec("UPDATE tblExpenseForm SET dExpenseDate = @d WHERE MC_Number = @mc AND DriverID = 'D71'", "@d", day, "@mc", MC);
            var row = TestDb.Table("SELECT EntryID, expKey FROM tblExpenseForm WHERE MC_Number = @mc AND DriverID = 'D71'", "@mc", MC).Rows[0];
            // A card transaction in tblExpensesMain and an expense row share the key of the
            // carrier number plus 'fk', which ties that expense row to a fuel card.
            TestDb.Exec("INSERT INTO tblExpensesMain (Card_Number, MC_Number, expKey, UniqueID) VALUES ('12345', @mc, CONCAT(@mc,'fk'), CONCAT(@mc,'fk'))", "@mc", MC);
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID, dExpenseDate, dSelectExpenseType, dExpenseAmount, MC_Number, expKey, dOther9) VALUES ('D71', CURDATE(), 'Fuel - Truck', 99, @mc, CONCAT(@mc,'fk'), CONCAT(@mc,'fk'))", "@mc", MC);
            long fuelRow = Convert.ToInt64(TestDb.Scalar("SELECT EntryID FROM tblExpenseForm WHERE expKey = CONCAT(@mc,'fk')", "@mc", MC));
            List<string> notices = null;
            Ui.Run(() =>
            {
                // The incoming expense carries the existing row's EntryID and expKey, which makes
                // the save update that row.
                frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver { expID = Convert.ToInt64(row["EntryID"]), expKey = row["expKey"].ToString(), ExpTitle = "Escrow", ExpCode = "401", ExpAmount = 25, ExpVendor = "PILOT", ExpVendorAddress = "1 MAIN ST, DALLAS, TX 75201, USA", ExpOwner = "D71", ExpOwnerDepartment = "Driver Expense", expStartDate = day, expEndDate = day };
                var f = OpenExpense();
                Ui.Get<TextBox>(f, "txtExpExpenseAmount").Text = "30";
                Ui.Click(f, "btnExpExpenseSave");
                var edited = TestDb.Table("SELECT dExpenseAmount, dExpenseDate, expKey FROM tblExpenseForm WHERE EntryID = @id", "@id", row["EntryID"]).Rows[0];
                // Only the amount changes: 30 is stored, while the date and expKey stay as they
                // were.
                Assert.Equal(new object[] { 30.0, day, row["expKey"] }, new object[] { Convert.ToDouble(edited[0]), edited[1], edited[2] });
                // Deletion acts on the id in lblExpenseID; pointing it at the fuel card row first
                // yields the refusal notice, then pointing it at the edited row deletes that row.
                Ui.Get<Label>(f, "lblExpenseID").Text = fuelRow.ToString();
                Ui.Get<ComboBox>(f, "cmbExpenseDepartment").Text = "Driver Expense";
                notices = Answering("", "", () => Ui.Click(f, "btnExpExpenseDelete"));
                Ui.Get<Label>(f, "lblExpenseID").Text = row["EntryID"].ToString();
                Ui.Get<ComboBox>(f, "cmbExpenseDepartment").Text = "Driver Expense";
                Ui.Click(f, "btnExpExpenseDelete");
                f.Close();
            });
            // The fuel card row survives and the edited row is gone.
            Assert.Contains(notices, n => n.Contains("Fuel Card transaction cannot be deleted"));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpenseForm WHERE EntryID = @id", "@id", fuelRow)));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpenseForm WHERE EntryID = @id", "@id", row["EntryID"])));
        }

        [Fact]
        public void An_expense_for_all_drivers_dated_ahead_is_written_for_each_driver()
        {
            People();
            Ui.Run(() =>
            {
                frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver();
                var f = OpenExpense();
                Fill(f, "Driver Expense", "D71", "Trailer Rent", "75");
                // The expense is dated two days ahead; choosing Yes for every driver asks for the
                // words ALL DRIVERS before it applies.
                Ui.Get<DateTimePicker>(f, "dtpExpExpenseDate").Value = DateTime.Today.AddDays(2);
                Answering("ALL DRIVERS", "", () => Ui.Get<ComboBox>(f, "cmbExpExpenseIsForEveryDriver").Text = "Yes");
                Ui.Pump(300);
                Ui.Click(f, "btnExpExpenseSave");
                f.Close();
            });
            // One row per driver: GROUP_CONCAT ordered by DriverID gives D71,D72.
            Assert.Equal("D71,D72", TestDb.Scalar("SELECT GROUP_CONCAT(DriverID ORDER BY DriverID) FROM tblExpenseForm WHERE MC_Number = @mc AND dSelectExpenseType = 'Trailer Rent' AND dExpenseDate = CURDATE() + INTERVAL 2 DAY", "@mc", MC));
        }

        [Fact]
        public void All_loads_and_expenses_of_a_driver_marked_settled_and_not_settled()
        {
            People();
            // One load per driver; only L71 belongs to D71, the driver selected below.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDriver1, LoadDate, LoadAmount, Stop1, Stop2) VALUES ('L71', @mc, CONCAT(@mc,'L71'), 'D71', CURDATE(), 1500, 'Dallas, TX', 'Tulsa, OK'),('L72', @mc, CONCAT(@mc,'L72'), 'D72', CURDATE(), 900, 'Waco, TX', 'Austin, TX')", "@mc", MC);
            // Two unsettled D71 expenses, so both grid rows can be selected and settled together.
            TestDb.Exec("INSERT INTO tblExpenseForm (DriverID, dExpenseDate, dSelectExpenseType, dExpenseAmount, MC_Number, expKey) VALUES ('D71', CURDATE(), 'Escrow', 25, @mc, CONCAT(@mc,'e71')),('D71', CURDATE(), 'Tolls', 12, @mc, CONCAT(@mc,'e72'))", "@mc", MC);
            // Set before the window is built, so its grids show D71's loads and expenses.
            frmELNEBEX.selectedDriverNumber = "D71";
            Ui.Run(() =>
            {
                var f = new frmAllLoadsAllExpenses();
                f.Show();
                Ui.Pump(300);
                var loads = Ui.Get<DataGridView>(f, "dgvDriverExpenseAllLoads");
                var expenses = Ui.Get<DataGridView>(f, "dgvDriverExpenseAllExpenses");
                Assert.Equal(new[] { "L71" }, loads.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LoadNumber"].Value.ToString()));
                Assert.Equal(2, expenses.Rows.Count);
                expenses.Rows[0].Selected = expenses.Rows[1].Selected = true;
                Ui.Get<ComboBox>(f, "cmbSelectLoadsOrExpenses").Text = "Expense";
                // Marking the selected expenses settled asks for REMOVE; afterwards no row of this
                // carrier has an empty SettleDocNameString.
                Answering("REMOVE", "", () => Ui.Click(f, "btnDriverExpenseMarkAsSettled"));
            });
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpenseForm WHERE MC_Number = @mc AND SettleDocNameString IS NULL", "@mc", MC)));
            Ui.Run(() =>
            {
                var f = new frmAllLoadsAllExpenses();
                f.Show();
                Ui.Pump(300);
                var loads = Ui.Get<DataGridView>(f, "dgvDriverExpenseAllLoads");
                // The single load row is settled the same way, which fills its
                // LoadDriver1SettleDate.
                loads.Rows[0].Selected = true;
                Ui.Get<ComboBox>(f, "cmbSelectLoadsOrExpenses").Text = "Load";
                Answering("REMOVE", "", () => Ui.Click(f, "btnDriverExpenseMarkAsSettled"));
                // A fresh window reloads the grids; the first expense now shows Settled and is
                // reversed with REVERSE.
                f = new frmAllLoadsAllExpenses();
                f.Show();
                Ui.Pump(300);
                var expenses = Ui.Get<DataGridView>(f, "dgvDriverExpenseAllExpenses");
                Assert.Equal("Settled", expenses.Rows[0].Cells["Status"].Value);
                expenses.Rows[0].Selected = true;
                Ui.Get<ComboBox>(f, "cmbSelectLoadsOrExpenses").Text = "Expense";
                Answering("REVERSE", "", () => Ui.Click(f, "btnDriverExpenseMarkAsNotSettled"));
            });
            Assert.NotEqual(DBNull.Value, TestDb.Scalar("SELECT LoadDriver1SettleDate FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = 'L71'", "@mc", MC));
            // The reversed expense again has no settle document, and its notes begin with
            // REVERSED.
            Assert.StartsWith("REVERSED", TestDb.Scalar("SELECT dNotes FROM tblExpenseForm WHERE MC_Number = @mc AND SettleDocNameString IS NULL", "@mc", MC).ToString());
        }

        [Fact]
        public void A_workbook_whose_extension_is_in_capitals_is_read_as_a_workbook()
        {
            // The extension is in capitals on purpose; MC in the name keeps parallel processes
            // apart.
            string xlsx = Path.Combine(Path.GetTempPath(), "caps" + MC + ".XLSX");
            WriteXlsx(xlsx, new[] { FuelHeaders, new[] { "12/03/2026", "09:05", "7123456", "TA 3", "Waco", "TX", "ULSD", "50", "210.25" } });
            var table = SyneRex.BusinessLogic.read_documents.readExcelAndCSV.readThisExcelToDGV(xlsx);
            // Row 1 is the data row, so row 0 holds the header line, and column 8 is Amount.
            Assert.Equal("210.25", table.Rows[1][8].ToString());
        }

        /// <summary>A one-sheet .xlsx with inline strings (numbers stay text, as many card exports write them).</summary>
        static void WriteXlsx(string path, string[][] rows)
        {
            // ZipFile.Open in Create mode fails when the file already exists, so any earlier copy
            // is deleted first.
            File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // Writes one package entry from an XML string.
                Action<string, string> add = (name, xml) => { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml); };
                // Parts written, in order: content types, the root relationship to the workbook,
                // the workbook with one sheet named Fuel, its relationship to the sheet, and the
                // sheet itself.
                add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"r1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Fuel\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"r1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Each value becomes an inline string cell without a cell reference, so cells fill
                // columns from the left. Values go in unescaped, so they must not contain XML
                // markup characters.
                add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" +
                    string.Concat(rows.Select(r => "<row>" + string.Concat(r.Select(v => "<c t=\"inlineStr\"><is><t>" + v + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            }
        }

        static frmUploadSpreadsheet Upload(string department, string provider, string file)
        {
            // The window reads static settings, so the department is set and the provider cleared
            // before construction.
            frmUploadSpreadsheet.department = department;
            frmUploadSpreadsheet.cardProviderOrFactoringCompany = "";
            var f = new frmUploadSpreadsheet();
            f.Show();
            Ui.Pump(200);
            // A provider is chosen only when one is given; the receipts uploads pass null.
            if (provider != null) Ui.Get<ComboBox>(f, "cmbSpreadsheetProvider").Text = provider;
            // The upload button opens a file dialog, which Answering fills with the given path.
            Answering("", file, () => Ui.Click(f, "btnUploadSpreadsheet"));
            return f;
        }

        /// <summary>
        /// Header row shared by the fuel CSV and .xlsx files.
        /// </summary>
        static readonly string[] FuelHeaders = { "Trans Date", "Trans Time", "Card No", "Truck Stop", "City", "State", "Item", "Qty", "Amount" };

        [Fact]
        public void Fuel_card_csv_and_xlsx_uploads_keep_the_column_matching_write_the_expenses_and_a_batch_is_reviewed_and_deleted()
        {
            People();
            // The Replace turns the placeholder into CONCAT('23456',@mc,'TCHX'), so Card_Key is
            // the card number, the carrier and the provider joined; the card is assigned to D71.
            TestDb.Exec("INSERT INTO tblFuelCardsAssigned (Card_Number, Card_By, DriverNumber, MC_Number, Card_Key) VALUES ('23456','TCHX','D71',@mc,'23456' @mc 'TCHX')".Replace("'23456' @mc 'TCHX'", "CONCAT('23456',@mc,'TCHX')"), "@mc", MC);
            string dir = Path.Combine(Path.GetTempPath(), "exp" + MC);
            Directory.CreateDirectory(dir);
            string csv = Path.Combine(dir, "fuel.csv"), xlsx = Path.Combine(dir, "fuel.xlsx");
            // Two transactions: 402.00 + 330.50 = 732.50, the total the batch shows later.
            File.WriteAllLines(csv, new[] { string.Join(",", FuelHeaders), "12/01/2026,08:15,7123456,Pilot 12,Dallas,TX,ULSD,100.5,402.00", "12/02/2026,17:40,7123456,Loves 7,Tulsa,OK,ULSD,80,330.50" });
            Ui.Run(() =>
            {
                var f = Upload("Fuel Transactions", "TCHX", csv);
                var grid = Ui.Get<DataGridView>(f, "dgvHeaderMatchingVertical");
                var match = new Dictionary<string, string> { { "Date", "Trans Date" }, { "Time", "Trans Time" }, { "Card_Number", "Card No" }, { "Vendor_Name", "Truck Stop" }, { "Vendor_City", "City" }, { "Vendor_State", "State" }, { "Transaction_Description", "Item" }, { "Truck_Diesel_Galons", "Qty" }, { "Truck_Diesel_Dollars", "Amount" } };
                // Each template header found in match gets its spreadsheet column. The CellEndEdit
                // handler is called directly, since setting a cell value in code does not raise
                // it.
                foreach (DataGridViewRow r in grid.Rows)
                    if (match.TryGetValue(r.Cells["Template_Headers_Name"].Value.ToString(), out var header))
                    {
                        r.Cells["SpreadSheet_Headers"].Value = header;
                        Ui.Call(f, "dgvHeaderMatchingVertical_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["SpreadSheet_Headers"].Index, r.Index));
                    }
                // Once every needed column is matched the label reads Ready To Save, and
                // btnViewFormattedEntries then writes the entries.
                Assert.Equal("Ready To Save", Ui.Get<Label>(f, "lblReadyToSave").Text);
                Ui.Call(f, "btnViewFormattedEntries_Click", f, EventArgs.Empty);
            });
            // Both rows land on D71, the driver the card is assigned to, with the card number
            // stored in TruckNumber; the matching is saved once in tblCardSettings for the
            // provider.
            Assert.Equal(2L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpenseForm WHERE MC_Number = @mc AND DriverID = 'D71' AND TruckNumber = '23456'", "@mc", MC)));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblCardSettings WHERE MC_Number = @mc AND Card_By = 'TCHX'", "@mc", MC)));

            // The same card's next statement as .xlsx: matched by the saved columns and written at once.
            // An upload batch is its submission second, so the second upload waits for the next one.
            System.Threading.Thread.Sleep(1100);
            // This upload gets no matching step: the saved columns are used, and its single row of
            // 210.25 is written.
            WriteXlsx(xlsx, new[] { FuelHeaders, new[] { "12/03/2026", "09:05", "7123456", "TA 3", "Waco", "TX", "ULSD", "50", "210.25" } });
            Ui.Run(() => Upload("Fuel Transactions", "TCHX", xlsx));
            Assert.Equal(210.25, Convert.ToDouble(TestDb.Scalar("SELECT dExpenseAmount FROM tblExpenseForm WHERE MC_Number = @mc AND dExpenseDate = '2026-12-03'", "@mc", MC)));

            // Review the first batch and delete it; the settled-free rows go from both tables.
            Ui.Run(() =>
            {
                frmUploadSpreadsheet.department = "Fuel Transactions";
                var f = new frmUploadSpreadsheet();
                f.Show();
                Ui.Pump(200);
                var uploads = Ui.Get<DataGridView>(f, "dgvFuelUploads");
                // Two batches exist and the grid lists the newer one first, so the CSV batch is
                // the last row.
                Assert.Equal(2, uploads.Rows.Count);
                int first = uploads.Rows.Count - 1;
                Ui.Call(f, "dgvFuelUploads_CellContentClick", uploads, new DataGridViewCellEventArgs(0, first));
                // Opening the CSV batch shows its 732.50 total.
                Assert.Equal("Uploaded Amount $ 732.50", Ui.Get<Label>(f, "lblSumUploadedTransactions").Text);
                uploads.CurrentCell = uploads.Rows[first].Cells[0];
                Answering("DELETE", "", () => Ui.Click(f, "btnFuelUploadDelete"));
                f.Close();
            });
            // Deleting the CSV batch leaves only the .xlsx row in both tblExpensesMain and
            // tblExpenseForm.
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpensesMain WHERE MC_Number = @mc", "@mc", MC)));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tblExpenseForm WHERE MC_Number = @mc", "@mc", MC)));
        }

        static void Factor()
        {
            // Replaces this carrier's factoring company with one at rate 0.03 and registers it as
            // configured, both keyed by the carrier number.
            TestDb.Exec("DELETE FROM tblFactoringCompany WHERE MC = @mc", "@mc", MC);
            TestDb.Exec("DELETE FROM tblConfiguredFactoringCo WHERE FNumber = @mc", "@mc", MC);
            TestDb.Exec("INSERT INTO tblFactoringCompany (FName, FNumber, MC, FactorRate) VALUES (CONCAT('Apex ',@mc), @mc, @mc, 0.03)", "@mc", MC);
            TestDb.Exec("INSERT INTO tblConfiguredFactoringCo (FNumber, FName) VALUES (@mc, CONCAT('Apex ',@mc))", "@mc", MC);
        }

        [Fact]
        public void Factoring_and_broker_receipts_spreadsheets_record_the_payments_on_their_loads()
        {
            Factor();
            People();
            // Two invoiced loads: L75 for 2000 paid through factoring, and L76 for 1000 paid by
            // the broker.
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadBroker, LoadAmount, LoadInvoiceNumber, LoadInvoiceAmount) VALUES ('L75', @mc, CONCAT(@mc,'L75'), 'Acme Brokers', 2000, '7501', 2000),('L76', @mc, CONCAT(@mc,'L76'), 'Best Brokers', 1000, '7601', 1000)", "@mc", MC);
            string dir = Path.Combine(Path.GetTempPath(), "exp" + MC);
            Directory.CreateDirectory(dir);
            string factoring = Path.Combine(dir, "factor.csv"), broker = Path.Combine(dir, "broker.csv");
            // At rate 0.03 the 2000 invoice costs a 60 fee and nets 1940, the values the load must
            // hold afterwards.
            File.WriteAllLines(factoring, new[] { "Date,pmtRefNumber,LoadNumber,InvoiceNumber,BrokerName,FactoringCompanyName,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount",
                "12/05/2026,HF-55012,L75,7501,Acme Brokers,Apex Factor 71,0.03,2000,60,0,0,1940" });
            File.WriteAllLines(broker, new[] { "Date,InvoiceDays,BrokerName,pmtRefNumber,pmtAmount,LoadNumber,InvoiceNumber", "12/06/2026,30,Best Brokers,CHK9,1000,L76,7601" });
            string noAmount = Path.Combine(dir, "broker-no-amount.csv");
            // Same broker row as broker.csv, with the pmtAmount column left out.
            File.WriteAllLines(noAmount, new[] { "Date,InvoiceDays,BrokerName,pmtRefNumber,LoadNumber,InvoiceNumber", "12/06/2026,30,Best Brokers,CHK9,L76,7601" });
            Ui.Run(() =>
            {
                // A sheet without the payment amount is not ready to save.
                var missing = Upload("Broker Receipts", null, noAmount);
                Assert.Equal("Not Ready To Save", Ui.Get<Label>(missing, "lblReadyToSave").Text);
                missing.Close();
                // Each receipts sheet is uploaded without a provider and saved once it reports
                // Ready To Save.
                foreach (var (dept, file) in new[] { ("Factoring Receipts", factoring), ("Broker Receipts", broker) })
                {
                    var f = Upload(dept, null, file);
                    Assert.Equal("Ready To Save", Ui.Get<Label>(f, "lblReadyToSave").Text);
                    Ui.Call(f, "btnViewFormattedEntries_Click", f, EventArgs.Empty);
                }
            });
            // Ordered by LoadNumber, row 0 is L75 and row 1 is L76.
            var loads = TestDb.Table("SELECT LoadNumber, LoadFactoredAmountReceipt, LoadFactoredAmountFee, LoadBrokerAmountReceipt FROM tblLoads1 WHERE LoadThisCo = @mc ORDER BY LoadNumber", "@mc", MC);
            Assert.Equal(1940.0, Convert.ToDouble(loads.Rows[0]["LoadFactoredAmountReceipt"]));
            Assert.Equal(60.0, Convert.ToDouble(loads.Rows[0]["LoadFactoredAmountFee"]));
            Assert.Equal(1000.0, Convert.ToDouble(loads.Rows[1]["LoadBrokerAmountReceipt"]));
            // Each payment is recorded with its payer and reference; ordering by Payer puts Broker
            // before Factor.
            Assert.Equal(new[] { "Broker CHK9", "Factor HF-55012" }, TestDb.Table("SELECT Payer, pmtRefNumber FROM tblBrokerFactoringPmtsMain WHERE MC_Number = @mc ORDER BY Payer", "@mc", MC).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void Blank_fuel_factoring_and_broker_templates_are_written()
        {
            Factor();
            People();
            // All three templates are written under the Templates folder of doc_Destination.
            string folder = Path.Combine(frmELNEBEX.doc_Destination, "Templates");
            Ui.Run(() =>
            {
                foreach (var dept in new[] { "Fuel Transactions", "Factoring Receipts", "Broker Receipts" })
                {
                    frmUploadSpreadsheet.department = dept;
                    var f = new frmUploadSpreadsheet();
                    f.Show();
                    Ui.Pump(200);
                    var quarter = Ui.Get<ComboBox>(f, "cmbFuelDataTemplateQuarter");
                    // The quarter text becomes part of the fuel template's file name.
                    quarter.Text = "Q3 2025";
                    // Each department has its own template button, picked by the start of the
                    // department name.
                    Ui.Call(f, dept.StartsWith("Fuel") ? "btnBlankFuelDataTemplate_Click" : dept.StartsWith("Factoring") ? "btnFactoringFundingTemplate_Click" : "btnBrokerFundingTemplate_Click", f, EventArgs.Empty);
                    f.Close();
                }
            });
            // The fuel template is a single quoted header row with no data lines.
            Assert.Equal("\"MC_Number\",\"Card#\",\"Date\",\"Time\",\"Galons\",\"Dollars\",\"Vendor_Name\",\"Vendor_City\",\"Vendor_State\"", File.ReadAllLines(Path.Combine(folder, "Fuel Data Template Q3 2025.csv")).Single());
            Assert.StartsWith("\"Date\",\"pmtRefNumber\",\"LoadNumber\"", File.ReadAllText(Path.Combine(folder, "Factoring Template.csv")));
            Assert.StartsWith("\"Date\",\"InvoiceDays\",\"BrokerName\"", File.ReadAllText(Path.Combine(folder, "Broker Template.csv")));
        }

        [Fact]
        public void Fuel_cards_are_assigned_transferred_and_removed()
        {
            People();
            // Two unassigned transactions from the same provider on different cards, each with its
            // own key and amount.
            TestDb.Exec("INSERT INTO tblExpensesMain (Date, Time, Card_Number, Card_By, MC_Number, expKey, UniqueID, OtherExp3) VALUES ('2026-12-01','08:00','55555','TCHX',@mc,CONCAT('k55',@mc),CONCAT('k55',@mc),'100'),('2026-12-01','09:00','66666','TCHX',@mc,CONCAT('k66',@mc),CONCAT('k66',@mc),'200')", "@mc", MC);
            // pick opens the assignment window, sets the card's driver from the column's choices
            // and saves; the typed word answers any prompt the edit raises, such as TRANSFER or
            // REMOVE.
            Action<string, string, string> pick = (card, driver, typed) => Ui.Run(() =>
            {
                var f = new frmAssignFuelCards();
                f.Show();
                Ui.Pump(200);
                var grid = Ui.Get<DataGridView>(f, "dgvAssignFuelCards");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Card_Number"].Value.ToString() == card);
                // The driver column's choices begin with the driver number, so the first entry
                // starting with the given number is picked; "Click Here" is passed when the card
                // is to be removed.
                var choices = (List<string>)((DataGridViewComboBoxColumn)grid.Columns["Driver_Number"]).DataSource;
                row.Cells["Driver_Number"].Value = choices.First(c => c.StartsWith(driver));
                // CellEndEdit is called directly, because setting the cell value in code does not
                // raise it.
                Answering(typed, "", () => Ui.Call(f, "dgvAssignFuelCards_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Driver_Number"].Index, row.Index)));
                Ui.Click(f, "btnSaveAssignments");
                f.Close();
            });
            pick("55555", "D71", "");
            pick("66666", "D72", "");
            Assert.Equal("D71", TestDb.Scalar("SELECT Driver_Number FROM tblExpensesMain WHERE MC_Number = @mc AND Card_Number = '55555'", "@mc", MC));
            // Moving 55555 from D71 to D72, who already holds 66666, asks for TRANSFER.
            pick("55555", "D72", "TRANSFER");
            // The receiver keeps the card it held in its first slot; the transferred card takes the second.
            Assert.Equal("66666 55555", TestDb.Scalar("SELECT CONCAT_WS(' ', FuelCard, FuelCard_2) FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D72'", "@mc", MC));
            pick("66666", "Click Here", "REMOVE");
            // Assignment history in insertion order: the transfer marks the D71 row removed and
            // adds a new D72 row, and removing 66666 marks its row removed; Removed_By is only
            // checked for being set.
            var cards = TestDb.Table("SELECT Card_Number, DriverNumber, Removed_By FROM tblFuelCardsAssigned WHERE MC_Number = @mc ORDER BY FuelCardsAssignedID", "@mc", MC);
            Assert.Equal(new[] { "55555 D71 removed", "66666 D72 removed", "55555 D72 " }, cards.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + (r[2] == DBNull.Value ? "" : "removed")));
            // The card's expense row now belongs to D72, and the removed card's transactions in
            // tblExpensesMain have no driver.
            Assert.Equal("D72", TestDb.Scalar("SELECT DriverID FROM tblExpenseForm WHERE MC_Number = @mc AND TruckNumber = '55555'", "@mc", MC));
            Assert.Equal(DBNull.Value, TestDb.Scalar("SELECT Driver_Number FROM tblExpensesMain WHERE MC_Number = @mc AND Card_Number = '66666'", "@mc", MC));
            // Removing the card left in the second slot, with the first slot empty, clears it.
            pick("55555", "Click Here", "REMOVE");
            Assert.Equal("", TestDb.Scalar("SELECT CONCAT_WS(' ', FuelCard, FuelCard_2) FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D72'", "@mc", MC));
        }
    }
}
