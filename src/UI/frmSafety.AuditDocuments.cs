/*
 * Adds several features to the safety form. The driver-analysis section pulls a driver's ELD
 * periods and logs for a date range, then scans the periods grid for odometer gaps between
 * consecutive periods. The regulation search filters the SMS violation list and prices the points
 * of the picked violation. The audit section runs a parameterised query per report type, turns
 * each result row into a pipe-separated line for the cover, and hands that to a shared report
 * builder. The rest refreshes the all-drivers grid on a timer, opens notes, and stores a driver's
 * TeletrackDriverCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.LogBooks;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Notes;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        #region DRIVER ANALYSIS
        /// <summary>
        /// Analyses the picked driver's logs for the picked dates: the ELD driving periods with the
        /// loads and fuel of the period, the log notices, the driver's own entries, where the driver
        /// is now, and the disconnects with their suggested fines.
        /// </summary>
        private void cmbSafetyLogsDriver_SelectionIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can still be a DataRowView while the combo's data source is being
            // bound. The analysis also waits until safetyIsStartingUp is cleared.
            if (safetyIsStartingUp || cmbSafetyLogsDriver.SelectedValue == null || cmbSafetyLogsDriver.SelectedValue is DataRowView)
            {
                return;
            }
            string driverNum = cmbSafetyLogsDriver.SelectedValue.ToString();
            string startDate = dtpSafetyLogsStartDate.Value.ToString("yyyy-MM-dd");
            string endDate = dtpSafetyLogsEndDate.Value.ToString("yyyy-MM-dd");

            string truckNum = "";
            // Takes the truck from the driver's most recent load by LoadDate that has a truck
            // assigned. Quotes are doubled so the driver number stays inside the filter literal.
            // When no such load exists, truckNum stays "" and is passed on as is.
            DataRow[] drLoads = getData.getTableData("Loads").Select("LoadDriver1 = '" + driverNum.Replace("'", "''") + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");
            if (drLoads.Length > 0)
            {
                truckNum = drLoads[0]["LoadTruck"].ToString();
            }

            // Runs before the disconnect scan below, which reads the rows of
            // dgvSafetyDrivingPeriodsSelected.
            getDrivingPeriods(startDate, endDate, driverNum, truckNum);

            // One call returns everything shown next: the analysed logs, the driver's entries,
            // stop and fuel times, locations, available time and fault codes.
            KeepTruckingAPI.get_logDataETC_response drLogs = KeepTruckingAPI.get_logDataETC(driverNum, truckNum, startDate, endDate);
            dgvSafetyLogsDisplay.DataSource = drLogs.dt_after_analysis;
            dgvExtraDriverInputs.DataSource = drLogs.Logs_after_analysis.log_Dates_And_Entries;
            richTextBoxLoggedStops.Text = drLogs.stops_times + "\n\n" + drLogs.fuel_times;
            richTextBoxDriverStatus.Text = string.Join("\n", get_Driver_Logs.getCurrentLocationAndHours(new get_Driver_Logs.one_driver_location_inputs
            {
                driverNumber_ELNEBEX = driverNum, truckNumber_ELNEBEX = truckNum, drivers = drLogs.driver_location, vehicles = drLogs.vehicle_location,
                trucks_ELNEBEX = getData.getTableData("Trucks"), driversELNEBEX = getData.getTableData("Drivers"), loads = getData.getTableData("Loads"),
                logs = drLogs.logs, times = drLogs.available_time, faults = drLogs.fault_codes
            }));

            // Periods run newest first: a period that starts more than 1 km past where the next
            // (older) period ended was driven with the ELD disconnected.
            int pc = 0, ym = 0, unidentified = 0;
            // Columns follow the order of the values in Rows.Add below. MilesPenalty is always
            // added as 0.
            DataTable dtDisconnects = new DataTable();
            dtDisconnects.Columns.Add("Date", typeof(DateTime));
            dtDisconnects.Columns.Add("Notes", typeof(string));
            dtDisconnects.Columns.Add("Miles", typeof(double));
            dtDisconnects.Columns.Add("From", typeof(string));
            dtDisconnects.Columns.Add("To", typeof(string));
            dtDisconnects.Columns.Add("Duration", typeof(string));
            dtDisconnects.Columns.Add("MilesPenalty", typeof(double));
            DataGridView dgv = dgvSafetyDrivingPeriodsSelected;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataGridViewRow row = dgv.Rows[i];
                // The grid's placeholder row has no data and is left out of the counts and
                // comparisons.
                if (row.IsNewRow) { continue; }
                string type = Convert.ToString(row.Cells["type"].Value);
                if (type == "pc") { pc++; row.DefaultCellStyle.BackColor = Color.Orange; }
                else if (type == "ym") { ym++; row.DefaultCellStyle.BackColor = Color.Yellow; }

                double startKm, endKm;
                // A missing or unparsable odometer reading parses to 0.
                double.TryParse(Convert.ToString(row.Cells["start_kilometers"].Value), out startKm);
                // The last real row has no older neighbour, so it is never checked for a gap.
                if (i + 1 < dgv.Rows.Count && !dgv.Rows[i + 1].IsNewRow)
                {
                    double.TryParse(Convert.ToString(dgv["end_kilometers", i + 1].Value), out endKm);
                    // Only a forward jump larger than 1 km counts. For example, a start of 1500.4
                    // against an older end of 1498.2 gives a 2.2 km gap, so the row is marked as a
                    // disconnect.
                    if (startKm > endKm && startKm - endKm > 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.DarkRed;
                        row.DefaultCellStyle.ForeColor = Color.White;
                        string fromTm = Convert.ToString(dgv["_end_time_CST", i + 1].Value), toTm = Convert.ToString(row.Cells["_start_time_CST"].Value);
                        // From is the older period's destination and end time, and To is this
                        // period's origin and start time. Miles is 0 when the older end reading is
                        // 1 km or less, which is what an unread value gives, so such rows fall to
                        // the 0.9-mile filter below.
                        dtDisconnects.Rows.Add(toTm, Convert.ToString(row.Cells["notes"].Value), endKm > 1 ? format.kilometers_To_Miles(startKm - endKm, 1) : 0,
                            Convert.ToString(dgv["destination", i + 1].Value) + " on " + fromTm, Convert.ToString(row.Cells["origin"].Value) + " on " + toTm,
                            KeepTruckingAPI.get_duration_from_seconds(fromTm, toTm), 0);
                    }
                }
                // A row whose source is "4" and whose own odometer moves more than 1 km either way
                // counts as unidentified. Because Red is applied after DarkRed, a row that is both
                // ends up Red with white text. The origin-click handler then reports it as
                // unidentified, not as a disconnect.
                if (Convert.ToString(row.Cells["source"].Value) == "4")
                {
                    double.TryParse(Convert.ToString(row.Cells["end_kilometers"].Value), out endKm);
                    if (Math.Abs(endKm - startKm) > 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                        unidentified++;
                    }
                }
            }
            // Only disconnects above 0.9 miles are listed. ToTable copies them, and that copy
            // becomes the grid's data source.
            dgvSafetyDisconnectsPC.DataSource = new DataView(dtDisconnects, "Miles > 0.9", "", DataViewRowState.CurrentRows).ToTable();
            // Runs only once the disconnect grid holds the filtered copy.
            reCalculateFines();

            DataTable listed = (DataTable)dgvSafetyDisconnectsPC.DataSource;
            // Summed from the listed copy, so the label matches the grid. Every row carries a
            // numeric Miles value, so Field<double> never meets a null.
            double disconnectedMiles = listed.AsEnumerable().Sum(r => r.Field<double>("Miles"));
            label66.Text = string.Format("Personal Conveyance: {0}", pc);
            label67.Text = string.Format("Yard Move: {0}", ym);
            // Counts the listed disconnects, not every gap found by the scan.
            label83.Text = string.Format("Disconnects: {0}", listed.Rows.Count);
            label84.Text = "Disconnected Miles: " + disconnectedMiles.ToString("#,##0.0");
            label85.Text = string.Format("# of Unidentified Miles: {0}", unidentified);
        }
        #endregion

        #region REGULATION SEARCH
        /// <summary>
        /// Shows the picked SMS violation: its section for the regulation lookup, its description,
        /// and its points (severity weight, plus 2 when it puts the unit out of service) priced at
        /// the internal and external rates.
        /// </summary>
        private void dgvSearchViolation_SelectionChanged(object sender, EventArgs e)
        {
            // The SMS columns may not be on the grid yet, for example before the first search
            // fills it.
            if (dgvSearchViolation.CurrentRow == null || dgvSearchViolation.CurrentRow.IsNewRow || !dgvSearchViolation.Columns.Contains("Section"))
            {
                return;
            }
            DataGridViewRow row = dgvSearchViolation.CurrentRow;
            string section = Convert.ToString(row.Cells["Section"].Value);
            string description = Convert.ToString(row.Cells["Violation_Description_Shown_On_Examination_Report"].Value);
            double points, addOOS, internalRate, externalRate;
            double.TryParse(Convert.ToString(row.Cells["Violation_Severity_Weight"].Value), out points);
            // Adds 2 points when the description mentions OOS or "out of service", in any letter
            // case.
            double autoOOS = description.ToUpper().Contains("OOS") || description.ToLower().Contains("out of service") ? 2 : 0;
            // Extra points typed by the user. Blank or non-numeric text counts as 0.
            double.TryParse(textBox11.Text, out addOOS);
            // Blank rate boxes are filled with the defaults of 10 and 100, so the pricing always
            // has a rate and the user sees it.
            if (string.IsNullOrWhiteSpace(textBox7.Text)) { textBox7.Text = (10.0).ToString("$ #,##0.00"); }
            if (string.IsNullOrWhiteSpace(textBox6.Text)) { textBox6.Text = (100.0).ToString("$ #,##0.00"); }
            // The money text is turned back into a plain number before parsing. A value that still
            // fails to parse makes that rate 0.
            double.TryParse(format.moneyFormat_to_db(textBox7.Text), out internalRate);
            double.TryParse(format.moneyFormat_to_db(textBox6.Text), out externalRate);
            // For example, weight 7, plus 2 for out of service, plus 1 typed extra gives 10
            // points. That prices at $ 100.00 internally and $ 1,000.00 externally with the
            // default rates.
            double total = points + autoOOS + addOOS;

            textBox4.Text = points.ToString();
            textBox5.Text = autoOOS.ToString();
            textBox10.Text = total.ToString();
            textBox9.Text = (internalRate * total).ToString("$ #,##0.00");
            textBox8.Text = (externalRate * total).ToString("$ #,##0.00");

            linkLabel1.Text = section;
            cmbDocuSignSelectViolation.Text = description;
            rtxtDocuSignViolationDescription.Text = "Section " + section + ": " + description + " (" + Convert.ToString(row.Cells["Violation_Group_Description"].Value) + ")";
            // The fine quoted uses the internal price only when the chosen action's text starts
            // with "Internal"; every other action uses the external price.
            bool internalAction = cmbDocuSignSelectDisciplinaryAction.Text.StartsWith("Internal");
            rtxtDocuSignDisciplinaryAction.Text = cmbDocuSignSelectDisciplinaryAction.Text + ": fine of " + (internalAction ? textBox9.Text : textBox8.Text) + " for " + total + " point(s).";
        }

        /// <summary>
        /// Lists the SMS violations whose section, description or group holds the typed text.
        /// </summary>
        private void txtDocuSignSearchViolation_TextChanged(object sender, EventArgs e)
        {
            // dgvSMS_ViolationsHolder keeps the full list. Until it is bound, typing does nothing.
            DataTable all = dgvSMS_ViolationsHolder.DataSource as DataTable;
            if (all == null)
            {
                return;
            }
            // Doubles quotes and wraps [, % and * in brackets, so the typed text is matched
            // literally by the DataView LIKE. Empty text matches every row.
            string text = txtDocuSignSearchViolation.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            dgvSearchViolation.DataSource = new DataView(all, "Section LIKE '%" + text + "%' OR Violation_Description_Shown_On_Examination_Report LIKE '%" + text
                + "%' OR Violation_Group_Description LIKE '%" + text + "%'", "", DataViewRowState.CurrentRows).ToTable();
        }
        #endregion

        #region DOT AUDIT DOCUMENTS
        /// <summary>
        /// Builds one audit report: a cover listing the rows, followed by the documents of
        /// dtDocs, then opens it.
        /// </summary>
        private void auditReport(string title, string fileTag, string number, ComboBox who, DateTimePicker from, DateTimePicker to,
            DataTable dtDocs, List<string> rows, List<string> headers, float[] widths)
        {
            string dateStart = from.Value.ToString("yyyy-MM-dd");
            string dateEnd = to.Value.ToString("yyyy-MM-dd");
            // The folder is created when missing. CreateDirectory does nothing when it already
            // exists.
            string folder = Path.Combine(frmELNEBEX.doc_Destination, "1018");
            Directory.CreateDirectory(folder);
            // The name is built from the start and end dates, the tag and the number. For example,
            // the load report for driver 25 is named "<start> - <end>_Loads_25 LoadsReport.pdf".
            string file_destination = Path.Combine(folder, dateStart + " - " + dateEnd + "_" + fileTag + "_" + number + " " + fileTag + "Report.pdf");
            string header_line1 = $"\n{title}\n{who.Text}\n{format.dateFormat_to_display(dateStart)} - {format.dateFormat_to_display(dateEnd)}";
            // Each cover line holds fields joined by "|". Callers keep the field count equal to
            // the number of headers and widths, which go in as a single table.
            string file = scheduleFile(dateStart, dateEnd, file_destination, dtDocs, header_line1, new List<List<string>>() { headers },
                new List<List<string>>() { rows }, new List<float[]>() { widths }, new List<string>() { title.ToUpper() });
            // The report is opened only when scheduleFile has left a file at the path it returned.
            if (File.Exists(file))
            {
                ManageDocuments.docViewerNewDoc(file, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);
            }
        }

        /// <summary>
        /// Shared by the three audit queries. The dates are yyyy-MM-dd strings, so BETWEEN includes
        /// both the first and the last day.
        /// </summary>
        private Dictionary<string, object> auditValues(ComboBox who, DateTimePicker from, DateTimePicker to)
        {
            return new Dictionary<string, object>()
            {
                { "@MC", frmELNEBEX._MC },
                { "@ID", Convert.ToString(who.SelectedValue) },
                { "@FROM", from.Value.ToString("yyyy-MM-dd") },
                { "@TO", to.Value.ToString("yyyy-MM-dd") }
            };
        }

        private void btnLoadDocumentGet_Click(object sender, EventArgs e)
        {
            if (cmbLoadDocumentDriver.SelectedValue == null) { return; }
            // Loads without documents are listed too, so the report shows what is missing.
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT d.Doc_Name,d.Doc_Dept,l.LoadNumber,IFNULL(d.Doc_Title,'(no documents)') AS Doc_Title,d.Doc_Date,l.LoadDate FROM tblLoads1 l LEFT JOIN tblTestDocs d ON d.LoadNumber = l.LoadNumber AND d.Doc_Dept = '1001' AND d.Doc_MC = l.LoadThisCo "
                + "WHERE l.LoadThisCo = @MC AND (l.LoadDriver1 = @ID OR l.LoadDriver2 = @ID) AND l.Cancelled IS NULL AND l.LoadDate BETWEEN @FROM AND @TO ORDER BY l.LoadDate, l.LoadNumber",
                auditValues(cmbLoadDocumentDriver, dtpLoadDocumentFrom, dtpLoadDocumentTo));
            // Each line is date|load number|title. A load without documents still gives a line,
            // with the title "(no documents)" from the IFNULL.
            List<string> rows = dt.AsEnumerable().Select(r => DateTime.Parse(r["LoadDate"].ToString()).ToString("yyyy-MM-dd") + "|" + r["LoadNumber"] + "|" + r["Doc_Title"]).ToList();
            // Same columns as the query result, but holding only the rows that joined a document,
            // so loads without documents add nothing to the document list.
            DataTable docs = dt.Clone();
            foreach (DataRow r in dt.Select("Doc_Name IS NOT NULL")) { docs.ImportRow(r); }
            auditReport("Load Documents Report", "Loads", Convert.ToString(cmbLoadDocumentDriver.SelectedValue), cmbLoadDocumentDriver, dtpLoadDocumentFrom, dtpLoadDocumentTo,
                docs, rows, new List<string>() { "Load Date", "Load Number", "Document Title" }, new float[] { 10f, 10f, 15f });
        }

        private void btnSettlementDocumentGet_Click(object sender, EventArgs e)
        {
            if (cmbSettlementDocumentDriver.SelectedValue == null) { return; }
            // DATE() strips the time, so documents dated later in the day on the end date are
            // still included.
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Title,Doc_Date FROM tblTestDocs WHERE Doc_MC = @MC AND Doc_Dept = '1007' AND OtherIDNumber = @ID AND DATE(Doc_Date) BETWEEN @FROM AND @TO ORDER BY Doc_Date",
                auditValues(cmbSettlementDocumentDriver, dtpSettlementDocumentFrom, dtpSettlementDocumentTo));
            // Two fields per line, matching the two headers and widths.
            List<string> rows = dt.AsEnumerable().Select(r => DateTime.Parse(r["Doc_Date"].ToString()).ToString("yyyy-MM-dd") + "|" + r["Doc_Title"]).ToList();
            auditReport("Driver Settlements Report", "Settlements", Convert.ToString(cmbSettlementDocumentDriver.SelectedValue), cmbSettlementDocumentDriver, dtpSettlementDocumentFrom, dtpSettlementDocumentTo,
                dt, rows, new List<string>() { "Settlement Date", "Document Title" }, new float[] { 10f, 15f });
        }

        private void btnFuelDocumentGet_Click(object sender, EventArgs e)
        {
            if (cmbFuelDocumentDriver.SelectedValue == null) { return; }
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT Date,Time,Card_Number,Vendor_Name,Vendor_City,Vendor_State FROM tblExpensesMain WHERE MC_Number = @MC AND Driver_Number = @ID AND Date BETWEEN @FROM AND @TO ORDER BY Date, Time",
                auditValues(cmbFuelDocumentDriver, dtpFuelDocumentFrom, dtpFuelDocumentTo));
            // Date and time share the first field. City and state are joined into the location
            // field, giving four fields for the four headers.
            List<string> rows = dt.AsEnumerable().Select(r => DateTime.Parse(r["Date"].ToString()).ToString("yyyy-MM-dd") + " " + r["Time"] + "|" + r["Card_Number"] + "|" + r["Vendor_Name"] + "|" + r["Vendor_City"] + ", " + r["Vendor_State"]).ToList();
            // Fuel purchases have no documents. This empty table carries the same Doc_Name and
            // Doc_Dept columns the other queries select, so the report is the cover alone.
            DataTable noDocs = new DataTable();
            noDocs.Columns.Add("Doc_Name");
            noDocs.Columns.Add("Doc_Dept");
            auditReport("Fuel Purchases Report", "Fuel", Convert.ToString(cmbFuelDocumentDriver.SelectedValue), cmbFuelDocumentDriver, dtpFuelDocumentFrom, dtpFuelDocumentTo,
                noDocs, rows, new List<string>() { "Date & Time", "Card", "Vendor", "Location" }, new float[] { 8f, 6f, 12f, 10f });
        }

        private void btnTruckDocumentGet_Click(object sender, EventArgs e)
        {
            if (cmbTruckDocumentTruck.SelectedValue == null) { return; }
            // Trucks and trailers go through printSendSafetyDocs with the picked dates, not
            // through auditReport.
            printSendSafetyDocs(cmbTruckDocumentTruck.SelectedValue.ToString(), "Trucks", null, dtpTruckDocumentFrom.Value.ToString("yyyy-MM-dd"), dtpTruckDocumentTo.Value.ToString("yyyy-MM-dd"), "Yes");
        }

        private void btnTrailerDocumentGet_Click(object sender, EventArgs e)
        {
            if (cmbTrailerDocumentTrailer.SelectedValue == null) { return; }
            printSendSafetyDocs(cmbTrailerDocumentTrailer.SelectedValue.ToString(), "Trailers", null, dtpTrailerDocumentFrom.Value.ToString("yyyy-MM-dd"), dtpTrailerDocumentTo.Value.ToString("yyyy-MM-dd"), "Yes");
        }

        /// <summary>
        /// Saves the DOT audit lists (drivers, trucks, trailers, accident register) as Excel files.
        /// </summary>
        private void btnGetAuditLists_Click(object sender, EventArgs e)
        {
            // The processing counter is shown before the lists are built.
            showAlert.getProcessingCounter("DOT AUDIT LISTS", "Getting the lists, please wait...", 500);
            try
            {
                // The constructor does all the work, and the instance is not kept.
                new auditSafety();
            }
            finally
            {
                // Cleared in finally, so the statement is reset even when building the lists
                // throws.
                frmProcessCounter.processingStatement = "";
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the all-drivers status grid while the timer runs.
        /// </summary>
        private void timerSafety_Tick(object sender, EventArgs e)
        {
            DataTable current = dgvSafetyLogsAllDrivers.DataSource as DataTable;
            // Nothing happens until the grid has been bound to a DataTable.
            if (current != null)
            {
                DataTable fresh = get_Driver_Logs.location_hours_all(frmELNEBEX.API_Key);
                // Clearing and merging keeps the same table object bound, so the grid keeps its
                // columns and settings. Merge copies the fresh rows into it.
                current.Clear();
                current.Merge(fresh);
            }
        }

        #region GET NOTES
        private void showSafetyNotes(string dept, string idNumber)
        {
            // A blank id opens nothing.
            if (string.IsNullOrWhiteSpace(idNumber))
            {
                return;
            }
            // Notes are filtered by carrier, department and id, newest first.
            DataTable notes = frmDriverTruckDeposit.getDataTableWithParameters("SELECT * FROM tblNotes WHERE MC_Number = @MC AND Dept = @DEPT AND Other_ID = @ID ORDER BY dateSubmitted DESC",
                new Dictionary<string, object>() { { "@MC", frmELNEBEX._MC }, { "@DEPT", dept }, { "@ID", idNumber } });
            enterNotes.displayNotesStatic(dept, idNumber, notes, "", "");
        }

        /// <summary>
        /// Notes of the driver last picked on the expiration grid, else of the analysed driver.
        /// </summary>
        private void driverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A driver picked on the expiration grid takes precedence. Otherwise the driver chosen
            // for log analysis is used.
            string driver = !string.IsNullOrWhiteSpace(selected_driver) ? selected_driver : Convert.ToString(cmbSafetyLogsDriver.SelectedValue);
            showSafetyNotes("1002", driver);
        }

        /// <summary>
        /// Notes of the truck picked on the expiration grid.
        /// </summary>
        private void truckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only while the expiration grid shows Trucks and the remembered row index is
            // still inside the grid.
            if (cmbSafetyExpirationDates.Text == "Trucks" && dgvSafetyExpirationDatesRowSelected > -1 && dgvSafetyExpirationDatesRowSelected < dgvSafetyExpirationDates.Rows.Count)
            {
                showSafetyNotes("1003", Convert.ToString(dgvSafetyExpirationDates["TrNumber", dgvSafetyExpirationDatesRowSelected].Value));
            }
        }
        #endregion

        /// <summary>
        /// Records the driver's Teletrack code, asked for with the current code shown.
        /// </summary>
        private void cellClick_Teletrack(string driverID, int rowIndex)
        {
            // The current code is read from the grid and offered as the box's default answer.
            string current = Convert.ToString(dgvSafetyExpirationDates["TeletrackDriverCode", rowIndex].Value);
            string code = Microsoft.VisualBasic.Interaction.InputBox("Teletrack code for this driver:", "TELETRACK DRIVER CODE", current);
            // A cancelled box answers "", which keeps the current code.
            if (code == current || code == "")
            {
                return;
            }
            updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
            theSqlClass.fieldsCommaSeparated = "TeletrackDriverCode";
            // The code is stored trimmed. The comparison above uses the untrimmed answer, so
            // answers that differ only in spaces still write.
            theSqlClass.value_list = new List<object>() { code.Trim() };
            theSqlClass.applyChanges(driverID);
            // The grid cell is updated after the database write, so the row shows the new code
            // without a reload.
            dgvSafetyExpirationDates["TeletrackDriverCode", rowIndex].Value = code.Trim();
        }
    }
}
