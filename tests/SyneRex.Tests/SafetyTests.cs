/*
 * Integration tests for the safety window's jobs: log analysis, notices, ELD sync, stop times,
 * regulation lookup, carrier reports, record edits and saves, report files and document sends.
 * Each test calls carrier() inside Ui.Run to reset one carrier's rows and reload the cached
 * tables, then builds the window through safetyWindow(). Most tests call private handlers by name
 * through call and read private members through field instead of clicking, so they need no shown
 * window; shownSafetyWindow is for the few that do. The ELD and FMCSA expectations, such as ids
 * 1002 and 2002, come from service data outside this file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.DataAccess;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>
    /// The safety window's jobs against the local database and the KeepTruckin and FMCSA
    /// stand-ins (run/services starts them; their data is in stubs/).
    /// </summary>
    public class SafetyTests
    {
        /// <summary>
        /// The carrier every row here is keyed by; the ELD key test relies on 710010 being its
        /// first six characters.
        /// </summary>
        const string MC = "7100100";

        static void sql(string query, params object[] values)
        {
            object[] nv = new object[values.Length * 2];
            for (int i = 0; i < values.Length; i++) { nv[2 * i] = "@p" + i; nv[2 * i + 1] = values[i]; }
            TestDb.Exec(query, nv);
        }

        /// <summary>
        /// Same numbering as sql; Convert.ToString turns a null or DBNull result into an empty
        /// string, so a missing row compares as "".
        /// </summary>
        static string scalar(string query, params object[] values)
        {
            object[] nv = new object[values.Length * 2];
            for (int i = 0; i < values.Length; i++) { nv[2 * i] = "@p" + i; nv[2 * i + 1] = values[i]; }
            return Convert.ToString(TestDb.Scalar(query, nv));
        }

        /// <summary>
        /// The carrier logged in, with two drivers, two trucks, a load and its ELD key.
        /// </summary>
        static void carrier()
        {
            TestSession.LogIn(MC, "Safety Test Carrier");
            // Both cached ELD keys are cleared so that key lookups start from tblAPI and not from
            // a value left by an earlier test.
            frmELNEBEX.API_Key_MC = frmELNEBEX.API_Key = "";
            BusinessLogic.validate.protectFiles.mcSave(MC);
            // Deletes the carrier's rows table by table; trucks are keyed by TrMC, the rest by
            // MC_Number, and loads (next line) by LoadThisCo.
            foreach (string t in "tblDrivers,tblTrucks,tblAPI,tblTruckMaintenance,tblAccidentRegister,tblListItems".Split(','))
                sql("DELETE FROM " + t + " WHERE " + (t == "tblTrucks" ? "TrMC" : "MC_Number") + " = @p0", MC);
            sql("DELETE FROM tblLoads1 WHERE LoadThisCo = @p0", MC);
            // The ELD key row that KeepTruckingAPI reads for this carrier.
            sql("INSERT INTO tblAPI (MC_Number, API, Provider) VALUES (@p0, 'kt-standin-key', 'KT')", MC);
            // D101 has ELD ids and D102 has none, so the sync test can see D102's id filled in;
            // D102's phone also has no dashes.
            sql("INSERT INTO tblDrivers (DriverNumber, FirstName, LastName, FullName, CellPhone, EmailAddress, StartDate, ExpDate, ELD_DriverID_Number, ELD_UserName, MC_Number) VALUES " +
                "('D101','JOHN','SMITH','JOHN SMITH','555-201-0001','john.smith@example.com','2025-01-01','2027-01-01','1001','jsmith',@p0)," +
                "('D102','MARY','JONES','MARY JONES','5552010002','mary.jones@example.com','2025-01-01','2027-01-01',NULL,NULL,@p0)", MC);
            // Likewise T201 has an ELD truck id and T202 does not.
            sql("INSERT INTO tblTrucks (TrNumber, TrVIN, TrMake, TrMC, TrStartDate, ELD_TruckID_Number) VALUES ('T201','1XKAD49X0EJ000201','KENWORTH',@p0,'2025-01-01','2001')," +
                "('T202','1XKAD49X0EJ000202','PETERBILT',@p0,'2025-01-01',NULL)", MC);
            // Miles come from mapped plus deadhead mileage: 800 + 200 + 500 + 0 = 1,500, and
            // revenue is 2,500 + 1,500 = 4,000, matching the period test.
            sql("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadDate, LoadDriver1, LoadTruck, LoadAmount, LoadMappedMileage, LoadMappedDeadHeadMileage) VALUES " +
                "('L-9001',@p0,'2026-12-07','D101','T201',2500,800,200),('L-9002',@p0,'2026-12-09','D102','T202',1500,500,0)", MC);
            // The window reads through the getData cache, so the cache is reloaded after the
            // direct SQL; these names have no tbl prefix.
            foreach (string t in "Drivers,Trucks,Trailers,Loads,ListItems,TruckMaintenance,Safety_Documents_All".Split(','))
                getData.getTablesFromDB(t);
        }

        static T field<T>(object o, string name) => Ui.Get<T>(o, name);

        static object call(object o, string name, params object[] args) => Ui.Call(o, name, args);

        /// <summary>
        /// Runs the message loop until the condition holds, giving up after 15 seconds.
        /// </summary>
        static void pumpUntil(Func<bool> done) => Ui.PumpUntil(done, 15000);

        static frmSafety safetyWindow()
        {
            // Installs a WinForms synchronization context if the thread has none, so awaited work
            // inside the window returns to this thread while pumpUntil runs the loop.
            if (!(System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            frmSafety f = new frmSafety();
            // The flag is cleared only after the constructor, so handler calls made later by the
            // tests do their work.
            frmSafety.safetyIsStartingUp = false;
            return f;
        }

        [Fact]
        public void Driver_analysis_finds_the_disconnect_the_notices_and_the_fine()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                // The analysis covers the picker range, from the start date to the end date.
                field<DateTimePicker>(f, "dtpSafetyLogsStartDate").Value = new DateTime(2026, 12, 7);
                field<DateTimePicker>(f, "dtpSafetyLogsEndDate").Value = new DateTime(2026, 12, 10);
                ComboBox drivers = field<ComboBox>(f, "cmbSafetyLogsDriver");
                // With the flag set, binding the combo and setting its value do not set off the
                // analysis; the handler is then called once, by hand, with the flag cleared.
                frmSafety.safetyIsStartingUp = true;
                drivers.DisplayMember = drivers.ValueMember = "DriverNumber";
                drivers.DataSource = getData.getTableData("Drivers").Copy();
                drivers.SelectedValue = "D101";
                frmSafety.safetyIsStartingUp = false;
                // Runs the analysis for D101, filling the disconnect, notice and extra-input
                // grids.
                call(f, "cmbSafetyLogsDriver_SelectionIndexChanged", drivers, EventArgs.Empty);

                DataTable disconnects = (DataTable)field<DataGridView>(f, "dgvSafetyDisconnectsPC").DataSource;
                Assert.Equal(1, disconnects.Rows.Count);
                // 150 km between the 12-07 evening odometer and the 12-08 morning one.
                Assert.Equal(93.2, (double)disconnects.Rows[0]["Miles"], 1);
                // The penalty is a quarter per mile plus a flat 25: 93.2 × 0.25 + 25 = 48.30.
                Assert.Equal(93.2 * 0.25 + 25, (double)disconnects.Rows[0]["MilesPenalty"], 1);

                List<string> notices = ((DataTable)field<DataGridView>(f, "dgvSafetyLogsDisplay").DataSource).AsEnumerable().Select(r => r["Entry"].ToString()).ToList();
                Assert.Contains("Date 2026-12-08 : Driver  : JOHN SMITH : No Driver Signature - please certify this log", notices);
                // The driving-limit notice on the last day carries a $ 10.00 fine.
                Assert.Contains(notices, n => n.StartsWith("Date 2026-12-10") && n.Contains("11 Hour Driving Limit") && n.Contains("$ 10.00"));
                Assert.DoesNotContain(notices, n => n.StartsWith("Date 2026-12-07") && n.Contains("No Driver Signature"));
                DataTable entries = (DataTable)field<DataGridView>(f, "dgvExtraDriverInputs").DataSource;
                // The driver's extra log entries, sorted so that the check does not depend on
                // their order.
                Assert.Equal(new[] { "Load", "Unload" }, entries.AsEnumerable().Select(r => r["log_entry"].ToString()).OrderBy(x => x).ToArray());
            });
        }

        [Fact]
        public void Bulk_notices_are_queued_per_driver_with_the_disconnect_fine()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                // Runs the bulk analysis over the period for every driver and queues the results
                // in the private messages list.
                call(f, "getDriverAnalysed", "2026-12-07", "2026-12-10");
                var messages = field<List<BusinessLogic.emails.sendTextMessage.sendTextMessageParameters>>(f, "messages");
                Assert.Contains(messages, m => m.id_number == "D101" && m.textMessage.Contains("No Driver Signature"));
                // The fine is the single disconnect's 93.2 × 0.25 + 25 = 48.30, written with two
                // decimals.
                Assert.Contains(messages, m => m.id_number == "D101" && m.textSubject == "Log Book Violations - ELD Disconnects" && m.textMessage.Contains("SUGGESTED FINE:  $ 48.30"));
                // D102's clean log gives no text notice, only the summary email.
                Assert.DoesNotContain(messages, m => m.id_number == "D102" && !m.isEmail);
            });
        }

        [Fact]
        public void Eld_users_and_vehicles_sync_their_ids_and_list_with_status()
        {
            Ui.Run(() =>
            {
                carrier();
                // Matches the ELD service's users and vehicles to this carrier's rows and stores
                // the ids it is missing.
                KeepTruckingAPI.updateELNEBEX_ELD_IDs(MC, "kt-standin-key");
                Assert.Equal("1002", scalar("SELECT ELD_DriverID_Number FROM tblDrivers WHERE MC_Number = @p0 AND DriverNumber = 'D102'", MC));
                Assert.Equal("2002", scalar("SELECT ELD_TruckID_Number FROM tblTrucks WHERE TrMC = @p0 AND TrNumber = 'T202'", MC));

                // One row per driver, holding the driver's current truck and vehicle state, read
                // with the carrier's key.
                DataTable all = get_Driver_Logs.location_hours_all("kt-standin-key");
                Assert.Equal(new[] { "D101", "D102" }, all.AsEnumerable().Select(r => r["Driver_Number"].ToString()).OrderBy(x => x).ToArray());
                DataRow john = all.Select("Driver_Number = 'D101'")[0];
                Assert.Equal("T201", john["Truck_Number"]);
                // Assert.Equal compares the boxed values, so this passes only if the column holds
                // an Int32 of 1.
                Assert.Equal(1, john["Number_Of_Vehicle_Fault_Codes"]);
            });
        }

        [Fact]
        public void Eld_key_is_read_anew_for_a_carrier_whose_number_begins_the_cached_one()
        {
            Ui.Run(() =>
            {
                carrier();
                // The first read takes this carrier's key and caches it.
                Assert.Equal("kt-standin-key", KeepTruckingAPI.getAPI_KT());
                // The carrier 710010 is a different carrier even though its number is the first
                // six characters of 7100100.
                sql("DELETE FROM tblAPI WHERE MC_Number = '710010'");
                sql("INSERT INTO tblAPI (MC_Number, API, Provider) VALUES ('710010', 'kt-other-key', 'KT')");
                frmELNEBEX._MC = "710010";
                // After switching _MC, the lookup has to read 710010's own key rather than return
                // the cached one.
                Assert.Equal("kt-other-key", KeepTruckingAPI.getAPI_KT());
            });
        }

        [Fact]
        public void Eld_vehicle_update_leaves_trucks_of_other_ids_and_vins_alone()
        {
            Ui.Run(() =>
            {
                carrier();
                // T202 gets a plate and state that the test vehicle's plate does not match.
                sql("UPDATE tblTrucks SET TrRegistration = 'PLT202', TrStateReg = 'TX' WHERE TrMC = @p0 AND TrNumber = 'T202'", MC);
                getData.getTablesFromDB("Trucks");
                DataTable vehicles = new DataTable();
                // The columns follow the layout that updateTrucks_ELNEBEX_KT_ELD expects for ELD
                // vehicles.
                foreach (string c in "id,vin,license_plate_number,license_plate_state,ELD_ID,status,Driver_ELD_ID".Split(','))
                    vehicles.Columns.Add(c);
                // A vehicle with no VIN yet, whose id 200 begins T201's stored 2001.
                vehicles.Rows.Add("200", "", "NEW200", "TX", "KT-3200", "active", "");
                // The second argument is passed as null.
                call(safetyWindow(), "updateTrucks_ELNEBEX_KT_ELD", vehicles, null);
                // No truck takes id 200, neither T201 with its longer stored id nor T202 with its
                // other plate.
                Assert.Equal("0", scalar("SELECT COUNT(*) FROM tblTrucks WHERE TrMC = @p0 AND ELD_TruckID_Number = '200'", MC));
            });
        }

        [Fact]
        public void Load_stops_show_the_log_book_arrival_and_departure()
        {
            Ui.Run(() =>
            {
                carrier();
                // Stop1 has its own date, time and time zone, and the log book times are set
                // beside them.
                sql("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, LoadDate, LoadDriver1, LoadTruck, Stop1, Stop1_Date, Stop1_Time, Stop1_TimeZone) VALUES " +
                    "('L-9003',@p0,'2026-12-08','D101','T201','Dock 4, OKLAHOMA CITY, OK, 73102','2026-12-07','17:30','CST')", MC);
                frmSafety f = safetyWindow();
                field<DateTimePicker>(f, "dtpSafetyLogsStartDate").Value = new DateTime(2026, 12, 7);
                field<DateTimePicker>(f, "dtpSafetyLogsEndDate").Value = new DateTime(2026, 12, 10);
                ComboBox drivers = field<ComboBox>(f, "cmbSafetyLogsDriver");
                frmSafety.safetyIsStartingUp = true;
                drivers.DisplayMember = drivers.ValueMember = "DriverNumber";
                drivers.DataSource = getData.getTableData("Drivers").Copy();
                drivers.SelectedValue = "D101";
                frmSafety.safetyIsStartingUp = false;
                call(f, "cmbSafetyLogsDriver_SelectionIndexChanged", drivers, EventArgs.Empty);

                DataGridView loads = field<DataGridView>(f, "dgvSafetyLoadsSelected");
                // L-9001 has no stops; L-9003 (newest first) stops at Oklahoma City.
                Assert.Equal(new[] { "L-9003", "L-9001" }, loads.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["LoadNumber"].Value.ToString()).ToArray());
                // The arguments are (column, row): row 1 (L-9001) is clicked first, then row 0, so
                // the detail grid ends on L-9003's stops.
                call(f, "dgvSafetyLoadsSelected_CellContentClick", loads, new DataGridViewCellEventArgs(0, 1));
                call(f, "dgvSafetyLoadsSelected_CellContentClick", loads, new DataGridViewCellEventArgs(0, 0));
                DataRow stop = ((DataTable)field<DataGridView>(f, "dgvSafetyLoadDetail").DataSource).Rows[0];
                // The log reaches Oklahoma City at 17:00 on 12-07 and leaves it at 08:00 on 12-08.
                Assert.Equal("12/07/2026 05:00 PM", stop["StopArrivalLogBook"]);
                Assert.Equal("12/08/2026 08:00 AM", stop["StopDepartureLogBook"]);
            });
        }

        [Fact]
        public void Regulation_lookup_shows_the_section_and_its_guidance()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                // The lookup reads the section number from the text; the guidance argument is
                // empty.
                call(f, "get_regulation_and_guidance", "Sec 395.3 driving time", "");
                RichTextBox regulation = field<RichTextBox>(f, "richTextBoxSafetyRegulationHolder");
                RichTextBox guidance = field<RichTextBox>(f, "richTextBoxSafetyGuidanceHolder");
                // Both boxes are filled in the background, so the test waits for text in each.
                pumpUntil(() => regulation.Text != "" && guidance.Text != "");
                Assert.Contains("Maximum driving time", regulation.Text);
                // Only the asked section's text is kept; text from another section must not be in
                // the box.
                Assert.DoesNotContain("Driver's record of duty status", regulation.Text);
                Assert.Contains("30-minute break", guidance.Text);
            });
        }

        [Fact]
        public void Carrier_search_and_sms_report_read_the_outside_pages()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                field<TextBox>(f, "txtGetName").Text = "ACME";
                field<TextBox>(f, "txtGetNameState").Text = "TX";
                // The search runs by name and state, with the DOT box empty.
                field<TextBox>(f, "txtGetNameDOT").Text = "";
                DataGridView results = field<DataGridView>(f, "dgvSearchResults");
                call(f, "btnGetNameDOT_Click", null, EventArgs.Empty);
                // The results grid is bound in the background, so the test waits until it has a
                // source.
                pumpUntil(() => results.DataSource != null);
                DataTable found = (DataTable)results.DataSource;
                Assert.Equal(1, found.Rows.Count);
                Assert.Equal("1234567", found.Rows[0]["DOT_Number"]);

                // The report type is read from the combo's text; the report below is for the DOT
                // number that the search found.
                field<ComboBox>(f, "comboBox1").Text = "HOSCompliance";
                field<TextBox>(f, "txtReportDOT").Text = "1234567";
                call(f, "btnGetSaferReports_Click", null, EventArgs.Empty);
                DataTable sms = (DataTable)field<DataGridView>(f, "dgvSaferReports").DataSource;
                // Rows keep the order of the report, and the severity points are compared as text.
                Assert.Equal(new[] { "7", "5" }, sms.AsEnumerable().Select(r => r["Severity_Points"].ToString()).ToArray());
            });
        }

        [Fact]
        public void Expiration_grid_edit_is_saved()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                field<ComboBox>(f, "cmbSafetyExpirationDates").Text = "Drivers";
                call(f, "getStatsAndInfo", "Drivers");
                DataGridView grid = field<DataGridView>(f, "dgvSafetyExpirationDates");
                // Looks up D102's row by driver number, since the grid's order is not fixed.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["DriverNumber"].Value.ToString() == "D102").Index;
                grid["ExpDate", row].Value = new DateTime(2028, 3, 5);
                call(f, "btnSafetyExpirationDatesUpdateData_Click", null, EventArgs.Empty);
                // The stored value is parsed and reformatted, since the column may come back with
                // a time part.
                Assert.Equal("2028-03-05", DateTime.Parse(scalar("SELECT ExpDate FROM tblDrivers WHERE MC_Number = @p0 AND DriverNumber = 'D102'", MC)).ToString("yyyy-MM-dd"));
            });
        }

        [Fact]
        public void Maintenance_and_accident_records_are_saved_and_listed()
        {
            Ui.Run(() =>
            {
                carrier();
                // The input form reads these statics when it is built, so they are set before it
                // is constructed.
                frmMaintenanceInput.newVehicleMaintenanceNumber = "T201";
                frmMaintenanceInput.newVehicleMaintenanceIsTruckOrTrailer = "Truck";
                frmMaintenanceInput.newVehicleMaintenanceDocument = frmELNEBEX.doc_Destination + "\\1003\\oil.pdf";
                frmMaintenanceInput m = new frmMaintenanceInput();
                field<TextBox>(m, "txtTypeOfService").Text = "oil change";
                // The amount is typed as currency text, with its dollar sign and thousands format.
                field<TextBox>(m, "txtAmountPaid").Text = "$ 250.00";
                call(m, "btnSave_Click", null, EventArgs.Empty);
                frmSafety f = safetyWindow();
                call(f, "getSelectedDeptMantenanceRecordsAndFiles", "Trucks", "T201");
                DataView shown = (DataView)field<DataGridView>(f, "dgvSafetyMemberDocumentsMaintenance").DataSource;
                // The service type is typed in lower case and listed upper-cased.
                Assert.Equal("OIL CHANGE", shown[0]["Type_of_Service"]);
                Assert.Equal("oil.pdf", shown[0]["Document"]);

                AccidentCrashForm a = new AccidentCrashForm();
                // The accident form's input controls, keyed by column name.
                Dictionary<string, Control> inputs = field<Dictionary<string, Control>>(a, "inputs");
                inputs["DriverNumber"].Text = "D101";
                inputs["Number_of_Deaths"].Text = "0";
                call(a, "btnSave_Click", null, EventArgs.Empty);
                // The record's incident type is Accident even though no input set it.
                Assert.Equal("Accident", scalar("SELECT TypeOfIncident FROM tblAccidentRegister WHERE MC_Number = @p0 AND DriverNumber = 'D101'", MC));
            });
        }

        [Fact]
        public void Dot_audit_lists_and_load_documents_report_are_written()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                // One second early allows for coarse file times, so a list written during this
                // click is not missed.
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnGetAuditLists_Click", null, EventArgs.Empty);
                string lists = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "ManageTrucksRight", "ExcelFiles");
                // Single() fails if this click wrote no drivers list or more than one.
                string drivers = System.IO.Directory.GetFiles(lists, "Drivers List*", System.IO.SearchOption.AllDirectories)
                    .Where(x => System.IO.File.GetLastWriteTime(x) >= before).Single();
                Assert.Contains("MARY", System.IO.File.ReadAllText(drivers));

                ComboBox who = field<ComboBox>(f, "cmbLoadDocumentDriver");
                who.DisplayMember = who.ValueMember = "DriverNumber";
                who.DataSource = getData.getTableData("Drivers").Copy();
                who.SelectedValue = "D101";
                field<DateTimePicker>(f, "dtpLoadDocumentFrom").Value = new DateTime(2026, 12, 1);
                field<DateTimePicker>(f, "dtpLoadDocumentTo").Value = new DateTime(2026, 12, 31);
                call(f, "btnLoadDocumentGet_Click", null, EventArgs.Empty);
                // The report's file name is made from the chosen period and driver number.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(frmELNEBEX.doc_Destination, "1018", "2026-12-01 - 2026-12-31_Loads_D101 LoadsReport.pdf")));
            });
        }

        [Fact]
        public void Missing_document_list_opens_in_the_desktop_viewer()
        {
            // A stand-in xdg-open first on PATH notes what it was asked to open.
            string bin = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xdg-" + Guid.NewGuid().ToString("N")), opened = System.IO.Path.Combine(bin, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            System.IO.Directory.CreateDirectory(bin);
            // The script writes its first argument, the path it was asked to open, to the opened
            // file.
            System.IO.File.WriteAllText(System.IO.Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + System.IO.Path.Combine(bin, "xdg-open")).WaitForExit();
            // Prepending the folder makes this script the first xdg-open found on PATH.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    carrier();
                    frmSafety f = safetyWindow();
                    f.Show();
                    call(f, "btnViewMissingDocumentList_Click", null, EventArgs.Empty);
                    // Opening may happen in the background, so the test waits until the script has
                    // run.
                    pumpUntil(() => System.IO.File.Exists(opened));
                    f.Close();
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            string openedPath = System.IO.File.ReadAllText(opened).Trim();
            System.IO.Directory.Delete(bin, true);
            // The viewer must be given exactly the missing-document list's path.
            Assert.Equal(frmELNEBEX.missingDocumentList, openedPath);
            // D102 is missing documents, so the list names that driver.
            Assert.Contains("MARY JONES", System.IO.File.ReadAllText(frmELNEBEX.missingDocumentList));
        }

        [Fact]
        public void Miles_and_revenue_for_the_period()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = safetyWindow();
                foreach (string picker in new[] { "dtpPeriodicStartDate", "dtpPeriodicEndDate" })
                {
                    DateTimePicker d = field<DateTimePicker>(f, picker);
                    // A month-long range that holds both seeded loads.
                    d.Value = picker.Contains("Start") ? new DateTime(2026, 12, 1) : new DateTime(2026, 12, 31);
                    // Shown, as the user sees it: the picker then has its text.
                    d.CreateControl();
                    IntPtr h = d.Handle;
                }
                call(f, "btnGetMilesAndRevenue_Click", null, EventArgs.Empty);
                // 800 mapped + 200 deadhead + 500 mapped = 1,500 miles, one decimal shown.
                Assert.Equal("1,500.0", field<TextBox>(f, "txtPeriodicMiles").Text);
                // 2,500 + 1,500 = 4,000, shown as currency.
                Assert.Equal("$ 4,000.00", field<TextBox>(f, "txtPeriodicRevenue").Text);
            });
        }

        /// <summary>The documents panel filled as the user fills it, sent with every box answered Yes; returns the send log.</summary>
        static string sendDocuments(frmSafety f, string template, bool allDrivers)
        {
            // Deleting the send log first means that the text returned covers this send only.
            string log = System.IO.Path.Combine(frmELNEBEX.doc_Destination, "1030", "safetyEmails.txt");
            System.IO.File.Delete(log);
            // Opens the send-documents panel before its fields are filled.
            call(f, "btnSafetySendDocumentsDocuSign_Click", null, EventArgs.Empty);
            field<ComboBox>(f, "cmbSafetyViolationWarningDriverNumber").Text = "D101";
            field<ComboBox>(f, "cmbSafetyViolationWarningDocumentTemplate").Text = template;
            field<ComboBox>(f, "cmbSafetyViolationWarningSafetyDeptPerson").Text = "Sam Safety";
            field<RichTextBox>(f, "rtxtSafetyViolationWarningViolationInfo").Text = "Speeding 15 over";
            field<RichTextBox>(f, "rtxtSafetyViolationWarningActionInfo").Text = "Written warning";
            field<CheckBox>(f, "cbxSafetyViolationWarningEmailAllDrivers").Checked = allDrivers;
            // Answered Yes in advance, so the send's dialog boxes do not wait for a user.
            Ui.AnswerYes();
            call(f, "btnSafetyViolationWarningSendLetter_Click", null, EventArgs.Empty);
            return System.IO.File.ReadAllText(log);
        }

        [Fact]
        public void Warning_letter_is_sent_to_the_chosen_driver_with_his_address()
        {
            Ui.Run(() =>
            {
                carrier();
                // The warning letter reads the driver's address from the cache, which is reloaded
                // next.
                sql("UPDATE tblDrivers SET Address = '12 Elm St', City = 'Tulsa', State = 'OK', Zip = '74103' WHERE MC_Number = @p0 AND DriverNumber = 'D101'", MC);
                getData.getTablesFromDB("Drivers");
                frmSafety f = safetyWindow();
                Assert.Contains("1 of 1 emails sent", sendDocuments(f, "Violation Warning Letter", false));
                // The stored address joins the street, city, then state and zip, as in 12 Elm St,
                // Tulsa, OK 74103.
                Assert.Equal("12 Elm St, Tulsa, OK 74103", field<BusinessLogic.signatures.docuSign.driverAddresses>(f, "thisDrivAddr").addressFull);
            });
        }

        [Fact]
        public void Quiz_for_all_drivers_goes_to_each_active_driver()
        {
            Ui.Run(() =>
            {
                carrier();
                // The quiz email attaches this training file, so it must exist first.
                System.IO.File.WriteAllText(System.IO.Path.Combine(frmELNEBEX.doc_Destination, "1029", "Accident Procedure Training1.pdf"), "%PDF-1.4");
                // With all drivers ticked, both seeded drivers get the quiz, giving 2 of 2.
                Assert.Contains("2 of 2 emails sent", sendDocuments(safetyWindow(), "Accident Procedure Quiz", true));
            });
        }

        /// <summary>The window as the shell opens it (its Load reads the ELD service), on the given tab.</summary>
        static frmSafety shownSafetyWindow(string tab)
        {
            frmSafety f = safetyWindow();
            f.Show();
            // Switches to the given tab after Show, once the Load handler has started.
            field<TabControl>(f, "tabControlSafetyManagement").SelectedTab = field<TabPage>(f, tab);
            // The test waits until the all-drivers grid has a source, which marks the end of
            // Load's ELD read.
            pumpUntil(() => field<DataGridView>(f, "dgvSafetyLogsAllDrivers").DataSource != null);
            return f;
        }

        [Fact]
        public void Documents_tab_button_shows_the_send_documents_panel()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = shownSafetyWindow("tpgSafetyDocumentsMain");
                // The button makes the documents panel visible.
                Ui.Click(f, "btnSafetyViolationWarning");
                var panel = field<Panel>(f, "panelSafetyViolationWarning");
                Assert.True(panel.Visible);
                // Its Send button lies inside the panel as the form's font scaling laid them out.
                Assert.True(panel.ClientRectangle.Contains(field<Button>(f, "btnSafetyViolationWarningSendLetter").Bounds));
                f.Close();
            });
        }

        [Fact]
        public void Trucks_are_updated_from_the_eld_vehicles()
        {
            Ui.Run(() =>
            {
                carrier();
                frmSafety f = shownSafetyWindow("tabPageDriverLogs");
                // Fills T201's ELD id and provider from the service's vehicle list.
                Ui.Click(f, "btnUpdateELNEBEX_ELD_Trucks");
                // CONCAT_WS joins the two columns with one space.
                Assert.Equal("KT-3001 KeepTruckin", scalar("SELECT CONCAT_WS(' ', ELD_ID, ELD_Provider) FROM tblTrucks WHERE TrMC = @p0 AND TrNumber = 'T201'", MC));
                f.Close();
            });
        }

        [Fact]
        public void Truck_maintenance_report_is_written()
        {
            Ui.Run(() =>
            {
                carrier();
                // A record inside the report's range, so the report has a line to print.
                sql("INSERT INTO tblTruckMaintenance (Date, MC_Number, Truck_Number, Dept, Document, Type_of_Service, Amount_Paid) VALUES ('2026-03-02', @p0, 'T201', '1003', 'oil.pdf', 'OIL CHANGE', 250)", MC);
                getData.getTablesFromDB("TruckMaintenance");
                frmSafety f = safetyWindow();
                // Fills the truck combo, so the SelectedValue set on the next line can take
                // effect.
                call(f, "getDataForCMB");
                field<ComboBox>(f, "cmbTruckDocumentTruck").SelectedValue = "T201";
                field<DateTimePicker>(f, "dtpTruckDocumentFrom").Value = new DateTime(2026, 1, 1);
                field<DateTimePicker>(f, "dtpTruckDocumentTo").Value = new DateTime(2026, 12, 31);
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnTruckDocumentGet_Click", null, EventArgs.Empty);
                // The report file is named after the truck and written under docsRoot; only a file
                // written during this click counts.
                Assert.Contains(System.IO.Directory.GetFiles(frmELNEBEX.docsRoot, "* Maintenance Truck T201.pdf"), x => System.IO.File.GetLastWriteTime(x) >= before);
                // Closes any document viewer the report opened, so it stays open after the test.
                Application.OpenForms.OfType<viewDocs>().ToList().ForEach(w => w.Close());
            });
        }

        [Fact]
        public void Log_book_window_shows_the_logs_and_training_plays_the_video()
        {
            Ui.Run(() =>
            {
                carrier();
                // The analysis window reads these statics when it is built, so they are set before
                // it is constructed.
                frmLogBook_Analysis.driver_driver = "D101";
                frmLogBook_Analysis.eld_driverID = "1001";
                frmLogBook_Analysis.eld_truckID = "2001";
                frmLogBook_Analysis.drLogs = KeepTruckingAPI.get_logDataETC("D101", "T201", "2026-12-07", "2026-12-10");
                frmLogBook_Analysis.locationInfo = new List<string>() { "Location: Dallas, TX" };
                frmLogBook_Analysis w = new frmLogBook_Analysis();
                w.Show();
                Assert.Contains("No Driver Signature", field<RichTextBox>(w, "richTextBox2").Text);
                // One disconnect, the same one that the driver analysis finds in this period.
                Assert.Equal("Disconnects: 1", field<Label>(w, "label83").Text);
                w.Close();

                // The training window lists this carrier's video rows.
                sql("INSERT INTO tblListItems (Category, Description, ListItem, MC_Number, Other1) VALUES ('TrainingVideos','Pre-trip inspection','pretrip.mp4',@p0,'Drivers')", MC);
                frmTrainingMaterial t = new frmTrainingMaterial();
                t.Show();
                ComboBox videos = field<ComboBox>(t, "cmbTrainingVideos");
                // With a single video row, it is the one selected.
                Assert.Equal("pretrip.mp4", videos.SelectedValue);
                call(t, "btnViewVideo_Click", null, EventArgs.Empty);
                AxWMPLib.AxWindowsMediaPlayer player = field<AxWMPLib.AxWindowsMediaPlayer>(t, "axWindowsMediaPlayer1");
                Assert.EndsWith("pretrip.mp4", player.URL);
                // Playing the video sets the player's URL and its status to Playing.
                Assert.Equal("Playing", player.status);
                t.Close();
            });
        }
    }
}
