/*
 * Shows a fourteen-day logbook analysis for one driver in a fixed-size window that stays on top.
 * The static fields must hold the driver number, the ELD ids, the location lines and a fetched log
 * response before the form loads, because the Load handler passes them to getLogBookInfo2.
 * getLogBookInfo2 binds the analysed entries and the driving periods to grids, then scans each
 * period for personal conveyance, yard moves, odometer gaps to the next period and source "4" rows
 * that cover distance. It writes the counts and colors into summary labels. getLogBookInfo follows
 * the same path but looks up the truck, the ELD ids and the log data itself. The result panel
 * stays hidden unless both text boxes end up holding text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.LogBooks;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{
    public partial class frmLogBook_Analysis : Form
    {
        /// <summary>
        /// MaximumSize and MinimumSize are set to the same 1459x798, which locks the window size so
        /// the designer's fixed control positions never shift. Reading this.Handle creates the
        /// window handle here, so it can be recorded in frmELNEBEX.appWindowsOpen together with the
        /// form name and the time it opened.
        /// </summary>
        public frmLogBook_Analysis()
        {
            InitializeComponent();
            this.MaximumSize = new Size(1459, 798);
            this.MinimumSize = new Size(1459, 798);
            this.BackColor = frmELNEBEX.lightLightGray;
            frmELNEBEX.appWindowsOpen.Add(new AppWindowsOpen { windowID = this.Handle, windowName = this.Name, timeOpened = DateTime.Now });
            this.TopMost = true;
        }

        /// <summary>
        /// Inputs read by the Load handler. Being static, they are shared by every instance and
        /// must be set before the form is shown. driver_driver is the driver number used to filter
        /// the Drivers and Loads tables.
        /// </summary>
        public static string driver_driver = "";
        public static List<string> locationInfo = new List<string>();
        public static string eld_driverID = "", eld_truckID = "";
        /// <summary>
        /// Log response whose dt_after_analysis, driving_periods and Logs_after_analysis feed the
        /// grids. getLogBookInfo2 dereferences it whenever either ELD id is non-blank, so it must
        /// not be null in that case. getLogBookInfo overwrites it with freshly fetched data.
        /// </summary>
        public static KeepTruckingAPI.get_logDataETC_response drLogs = null;

        private void frmLogBook_Analysis_Load(object sender, EventArgs e)
        {
            DateTime dt1 = DateTime.Today;

            // The window runs from midnight fourteen days before today to midnight today. Both
            // dates are passed as current-culture strings and parsed back with DateTime.Parse in
            // the same culture, so the values survive the round trip.
            getLogBookInfo2(driver_driver, $"{dt1.AddDays(-14)}", $"{dt1.AddDays(0)}", drLogs, locationInfo, eld_driverID, eld_truckID);

            btnCloseLogAnalysis.BackColor = frmELNEBEX.lightLightGray;
            lblLogBookTitleAndDates.Text = "Log Book Analysis: " + format.dateFormat_to_display($"{dt1.AddDays(-14)}") + " to " + format.dateFormat_to_display($"{dt1.AddDays(0)}");
            lblLogBookTitleAndDates.BackColor = frmELNEBEX.lightLightGrayText;
            // Centers the title only after its text is set, because AutoSize has updated the width
            // by then. With the 1419-pixel panel, a 300-pixel label lands at Left 559.
            lblLogBookTitleAndDates.Left = panelLogAnalysis.Width / 2 - lblLogBookTitleAndDates.Width / 2;

            // The designer starts the panel hidden. If the analysis returned early because both
            // ELD ids are blank, neither text box gets text and the panel stays hidden.
            if ((!string.IsNullOrWhiteSpace(richTextBox1.Text)) && (!string.IsNullOrWhiteSpace(richTextBox2.Text))) { panelLogAnalysis.Visible = true; }
        }

        /// <summary>
        /// Fetches its own data instead of using the static inputs. It takes the truck from the
        /// driver's newest assigned load, looks up the ELD ids, fetches log data with ppay 10 and
        /// lpay 100, and builds the location lines. It then runs the same period scan as
        /// getLogBookInfo2, but with a disconnect rule that accepts gaps in either direction.
        /// </summary>
        private void getLogBookInfo(string driverNum, string logStartDate, string logEndDate)
        {
            DateTime logEndD = DateTime.Parse(logEndDate); DateTime logStartD = DateTime.Parse(logStartDate);
            panelLogAnalysis.BackColor = frmELNEBEX.lightNavy2;
            string param1 = logStartD.ToString("yyyy-MM-dd"), param2 = logEndD.ToString("yyyy-MM-dd"), param3 = logStartD.ToString("yyyyMMdd"), param4 = logEndD.ToString("yyyyMMdd");
            string driverNumber = driverNum;
            double ppay = 10; double lpay = 100;
            string truckNum = "";

            {
                // The tables cached in frmELNEBEX are loaded from the database only while they
                // have no columns, so later calls reuse them.
                if (frmELNEBEX.driversLoc.Columns.Count < 1)
                {
                    frmELNEBEX.driversLoc = getData.getTableData("Drivers");
                }
                if (frmELNEBEX.trucksLoc.Columns.Count < 1)
                {
                    frmELNEBEX.trucksLoc = getData.getTableData("Trucks");
                }
                if (frmELNEBEX.loadsLoc.Columns.Count < 1)
                {
                    frmELNEBEX.loadsLoc = getData.getTableData("Loads");
                }

                // Single quotes are doubled so that a driver number containing one stays inside
                // the DataTable.Select string literal. A null driver number becomes an empty
                // string.
                string driverNumberFilter = (driverNumber ?? "").Replace("'", "''");
                // Rows are sorted by LoadDate descending, so the first row is the latest load that
                // has an assigned truck. If there is no such load, truckNum stays empty.
                DataRow[] drLoads = frmELNEBEX.loadsLoc.Select("LoadDriver1 = '" + driverNumberFilter + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");
                if (drLoads.Count() > 0)
                {
                    truckNum = drLoads[0]["LoadTruck"].ToString();
                }
                KeepTruckingAPI.KT_ID kt_Ids = KeepTruckingAPI.getELD_ID(driverNumber, truckNum);
                // These locals hide the static fields of the same names, so the static ELD ids are
                // left unchanged here.
                string eld_driverID = kt_Ids.driver_id, eld_truckID = kt_Ids.truck_id;

                // With neither ELD id there is nothing to fetch, so the method stops before it
                // touches any control.
                if (string.IsNullOrWhiteSpace(eld_driverID) && string.IsNullOrWhiteSpace(eld_truckID))
                {
                    return;
                }
                DataRow[] drRows = frmELNEBEX.driversLoc.Select("DriverNumber = '" + driverNumberFilter + "'");
                if (drRows.Count() > 0)
                {
                    DataRow drRow = drRows[0];
                    string fullName = drRow["FullName"].ToString(); string phoneNum = format.phoneFormat(drRow["CellPhone"].ToString());
                }

                drLogs = KeepTruckingAPI.get_logDataETC(driverNumber, truckNum, param1, param2, ppay, lpay);
                // This local list hides the static locationInfo, so the lines built here reach
                // only richTextBox1.
                List<string> locationInfo = get_Driver_Logs.getCurrentLocationAndHours(
                    new get_Driver_Logs.one_driver_location_inputs
                    {
                        driverNumber_ELNEBEX = driverNum, truckNumber_ELNEBEX = truckNum, drivers = drLogs.driver_location, vehicles = drLogs.vehicle_location,
                        trucks_ELNEBEX = frmELNEBEX.trucksLoc, driversELNEBEX = frmELNEBEX.driversLoc, loads = frmELNEBEX.loadsLoc, logs = drLogs.logs,
                        times = drLogs.available_time, faults = drLogs.fault_codes
                    }
                );

                DataTable dt3 = new DataTable();
                dt3.Columns.Add(new DataColumn("Entry", typeof(string)));

                if (locationInfo != null)
                {
                    richTextBox1.Text = string.Join("\n", locationInfo.ToArray());
               
                    foreach (string s in locationInfo)
                    {
                        dt3.Rows.Add(new object[] { s });
                    }
                }

                // The grids must be bound before the loop below, because the scan walks the grid
                // rows that these DataSource assignments create.
                dataGridView2.DataSource = drLogs.dt_after_analysis;
                dgvSafetyDrivingPeriodsSelected.DataSource = drLogs.driving_periods;
                dgvExtraDriverInputs.DataSource = drLogs.Logs_after_analysis.log_Dates_And_Entries;

                // Each Entry value of the analysed table becomes one line of the right-hand text
                // box.
                richTextBox2.Text = string.Join("\n", drLogs.dt_after_analysis.AsEnumerable().Select(dr => { return dr["Entry"].ToString(); }).ToList().ToArray());

                int PC_100 = 0, YM_100 = 0, DISCONNECT_100 = 0, GENERAL_100 = 0;

                DataTable dtConn100 = new DataTable();
                dtConn100.Columns.Add("Date", typeof(DateTime));
                dtConn100.Columns.Add("Notes", typeof(string));
                dtConn100.Columns.Add("Miles", typeof(double));
                
                dgvSafetyDrivingPeriodsSelected.DefaultCellStyle.BackColor = Color.White;
                foreach (DataGridViewRow dgvr in dgvSafetyDrivingPeriodsSelected.Rows)
                {
                    if (!dgvr.IsNewRow)
                    {
                        // The type cell must hold a value on every data row, or ToString throws
                        // out of the method. pc rows turn orange and ym rows turn yellow, and each
                        // type is counted separately.
                        if (dgvr.Cells["type"].Value.ToString() == "pc" || dgvr.Cells["type"].Value.ToString() == "ym")
                        {
                            if (dgvr.Cells["type"].Value.ToString() == "pc") { PC_100++; dgvr.DefaultCellStyle.BackColor = Color.Orange; }
                            else if (dgvr.Cells["type"].Value.ToString() == "ym") { YM_100++; dgvr.DefaultCellStyle.BackColor = Color.Yellow; }
                        }
                    }

                    // True when a row follows this one, so each period is compared with the next
                    // row. The new-row check below skips the empty placeholder row at the end.
                    if (dgvr.Index + 1 <= dgvSafetyDrivingPeriodsSelected.Rows.Count - 1)
                    {
                        string start_Kms = "0", end_Kms = "0";

                        try { start_Kms = dgvr.Cells["start_kilometers"].Value.ToString(); } catch { }
                        try
                        {
                            if (!dgvSafetyDrivingPeriodsSelected.Rows[dgvr.Index + 1].IsNewRow)
                            { end_Kms = dgvSafetyDrivingPeriodsSelected["end_kilometers", dgvr.Index + 1].Value.ToString(); }
                        }
                        catch { }

                        // TryParse sets the out value to 0 when parsing fails, so both branches
                        // yield either the parsed number or 0. Blank strings are turned into "0"
                        // first.
                        double start_Km = double.TryParse((string.IsNullOrWhiteSpace(start_Kms)) ? "0" : start_Kms, out start_Km) ? start_Km : start_Km;
                        double end_Km = double.TryParse((string.IsNullOrWhiteSpace(end_Kms)) ? "0" : end_Kms, out end_Km) ? end_Km : end_Km;

                        // A gap of more than 1 km in either direction between this row's start
                        // odometer and the next row's end odometer counts as a disconnect. For
                        // example, start 5000 and next end 4900 give a gap of 100, so the row
                        // turns dark red.
                        if (start_Km - end_Km < -1 || start_Km - end_Km > 1)
                        {
                            dgvr.DefaultCellStyle.BackColor = Color.DarkRed;
                            dgvr.DefaultCellStyle.ForeColor = Color.White;
                            // Miles is 0 when the next row's end reading is 1 km or less, for
                            // instance a missing value parsed as 0. Such rows are dropped later by
                            // the Miles filter.
                            dtConn100.Rows.Add(new object[] { dgvr.Cells["_start_time_CST"].Value.ToString(), dgvr.Cells["notes"].Value.ToString()
                            , ((end_Km > 1)?format.kilometers_To_Miles(start_Km-end_Km):0) });
                            DISCONNECT_100++;
                        }
                    }

                    if (dgvr != null)
                    {
                        if (dgvr.Cells["source"] != null)
                        {
                            if (dgvr.Cells["source"].Value != null)
                            {
                                // A source "4" row whose own end and start odometers differ by
                                // more than 1 km in either direction is counted as unidentified.
                                // Because this check runs after the disconnect check, its red
                                // replaces dark red on rows that meet both.
                                if (!string.IsNullOrWhiteSpace(dgvr.Cells["source"].Value.ToString()) && dgvr.Cells["source"].Value.ToString() == "4")
                                {
                                    //check distance traveled over to make up some miles.
                                    string end_Kms = "0", start_Kms = "0";

                                    try { end_Kms = dgvr.Cells["end_kilometers"].Value.ToString(); } catch { }
                                    try { start_Kms = dgvr.Cells["start_kilometers"].Value.ToString(); } catch { }

                                    double end_Km = double.TryParse((string.IsNullOrWhiteSpace(end_Kms)) ? "0" : end_Kms, out end_Km) ? end_Km : end_Km;
                                    double start_Km = double.TryParse((string.IsNullOrWhiteSpace(start_Kms)) ? "0" : start_Kms, out start_Km) ? start_Km : start_Km;

                                    if (end_Km - start_Km < -1 || end_Km - start_Km > 1)
                                    {
                                        dgvr.DefaultCellStyle.BackColor = Color.Red;
                                        GENERAL_100++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Only disconnects above 0.09 miles are listed and summed. DISCONNECT_100 still
                // counts every flagged row, so the disconnect labels can be dark red while showing
                // a count of 0.
                DataTable dtConn100A = new DataView(dtConn100, "Miles > 0.09", "", DataViewRowState.CurrentRows).ToTable();
                double miles = dtConn100A.AsEnumerable().Select(ddrr => { return Convert.ToDouble(ddrr["Miles"].ToString()); }).ToList().Sum();

                label66.Text = string.Format("Personal Conveyance: {0}", PC_100);
                label67.Text = string.Format("Yard Move: {0}", YM_100);
                label83.Text = string.Format("Disconnects: {0}", dtConn100A.Rows.Count);
                label84.Text = "Disconnected Miles: " + miles.ToString("#,##0.0");
                // GENERAL_100 counts source "4" rows, not distance.
                label85.Text = string.Format("# of Unidentified Miles: {0}", GENERAL_100);
                label86.Text = "";

                label66.BackColor = (PC_100 > 0) ? Color.Orange : Color.AliceBlue;
                label67.BackColor = (YM_100 > 0) ? Color.Yellow : Color.AliceBlue;

                label83.BackColor = label84.BackColor = (DISCONNECT_100 > 0) ? Color.DarkRed : Color.AliceBlue; label83.ForeColor = label84.ForeColor = (DISCONNECT_100 > 0) ? Color.White : Color.Black;
                label85.BackColor = label86.BackColor = (GENERAL_100 > 0) ? Color.Red : Color.AliceBlue;

                dgvDisconnects.DataSource = dtConn100A;
                dgvDisconnects.RowHeadersVisible = false;

                label66.AutoSize = label67.AutoSize = label83.AutoSize = label84.AutoSize = label85.AutoSize = label51.AutoSize = false;
                label66.Width = label67.Width = label83.Width = label84.Width = label85.Width = label51.Width = 190;
                // Right-aligns these labels with richTextBox1: 18 + 402 - 190 places them at Left
                // 230.
                label84.Left = label85.Left = label86.Left = richTextBox1.Left + richTextBox1.Width - label84.Width;
                // Log issues are the analysed entries minus the daily mileage and driver e-mail
                // lines. The cast requires the bound source to be a DataTable.
                DataTable dt14 = new DataView((DataTable)dataGridView2.DataSource, "NOT Entry LIKE '% miles driven today%' AND NOT Entry LIKE '%Driver Email:%'", "", DataViewRowState.CurrentRows).ToTable();
                label51.Text = string.Format("Log book issues:  {0}", dt14.Rows.Count);
                label51.BackColor = Color.AliceBlue;
                label51.Left = richTextBox2.Left;

                dataGridView2.Visible = dgvDisconnects.Visible = dgvSafetyDrivingPeriodsSelected.Visible = false;
                richTextBox2.BackColor = frmELNEBEX.lightLightGray;
            }
        }

        /// <summary>
        /// Uses data fetched beforehand: the log response, the location lines and the ELD ids
        /// arrive as parameters, and Load passes the static fields. Apart from the truck lookup it
        /// does no fetching. It binds and scans the periods and records each disconnect with its
        /// places, times and duration.
        /// </summary>
        private void getLogBookInfo2(string driverNum, string logStartDate, string logEndDate, KeepTruckingAPI.get_logDataETC_response drLogs, List<string> locationInfo,
            string eld_driverID, string eld_truckID)
        {
            DateTime logEndD = DateTime.Parse(logEndDate); DateTime logStartD = DateTime.Parse(logStartDate);
            panelLogAnalysis.BackColor = frmELNEBEX.lightNavy2;
            string param1 = logStartD.ToString("yyyy-MM-dd"), param2 = logEndD.ToString("yyyy-MM-dd"), param3 = logStartD.ToString("yyyyMMdd"), param4 = logEndD.ToString("yyyyMMdd");
            string driverNumber = driverNum;

            string truckNumber = "";

            {
                if (frmELNEBEX.driversLoc.Columns.Count < 1)
                {
                    frmELNEBEX.driversLoc = getData.getTableData("Drivers");
                }
                if (frmELNEBEX.trucksLoc.Columns.Count < 1)
                {
                    frmELNEBEX.trucksLoc = getData.getTableData("Trucks");
                }
                if (frmELNEBEX.loadsLoc.Columns.Count < 1)
                {
                    frmELNEBEX.loadsLoc = getData.getTableData("Loads");
                }

                string driverNumberFilter = (driverNumber ?? "").Replace("'", "''");
                DataRow[] drLoads = frmELNEBEX.loadsLoc.Select("LoadDriver1 = '" + driverNumberFilter + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");
                if (drLoads.Count() > 0)
                {
                    truckNumber = drLoads[0]["LoadTruck"].ToString();
                }
                // drLogs is not read before this check, so it may be null only when both ids are
                // blank.
                if (string.IsNullOrWhiteSpace(eld_driverID) && string.IsNullOrWhiteSpace(eld_truckID))
                {
                    return;
                }
                DataRow[] drRows = frmELNEBEX.driversLoc.Select("DriverNumber = '" + driverNumberFilter + "'");
                if (drRows.Count() > 0)
                {
                    DataRow drRow = drRows[0];
                    string fullName = drRow["FullName"].ToString(); string phoneNum = format.phoneFormat(drRow["CellPhone"].ToString());
                }

                DataTable dt3 = new DataTable();
                dt3.Columns.Add(new DataColumn("Entry", typeof(string)));

                if (locationInfo != null)
                {
                    richTextBox1.Text = string.Join("\n", locationInfo.ToArray());

                    foreach (string s in locationInfo)
                    {
                        dt3.Rows.Add(new object[] { s });
                    }
                }

                dataGridView2.DataSource = drLogs.dt_after_analysis;
                dgvSafetyDrivingPeriodsSelected.DataSource = drLogs.driving_periods;
                dgvExtraDriverInputs.DataSource = drLogs.Logs_after_analysis.log_Dates_And_Entries;

                richTextBox2.Text = string.Join("\n", drLogs.dt_after_analysis.AsEnumerable().Select(dr => { return dr["Entry"].ToString(); }).ToList().ToArray());

                int PC_100 = 0, YM_100 = 0, DISCONNECT_100 = 0, GENERAL_100 = 0;

                DataTable dtConn100 = new DataTable();
                dtConn100.Columns.Add("Date", typeof(DateTime));
                dtConn100.Columns.Add("Notes", typeof(string));
                dtConn100.Columns.Add("Miles", typeof(double));
                dtConn100.Columns.Add("From", typeof(string));
                dtConn100.Columns.Add("To", typeof(string));
                dtConn100.Columns.Add("Duration", typeof(string));
                // Computed column: MilesPenalty is half of Miles when Miles exceeds 1, and 0
                // otherwise. Miles 20 gives 10, shown as currency by the C2 format below. Miles
                // 0.95 passes the listing filter but carries a penalty of 0.
                dtConn100.Columns.Add("MilesPenalty", typeof(double), "IIF(Miles > 1,Miles * 0.5, 0)");

                dgvSafetyDrivingPeriodsSelected.DefaultCellStyle.BackColor = Color.White;
                foreach (DataGridViewRow dgvr in dgvSafetyDrivingPeriodsSelected.Rows)
                {
                    if (!dgvr.IsNewRow)
                    {
                        if (dgvr.Cells["type"].Value.ToString() == "pc" || dgvr.Cells["type"].Value.ToString() == "ym")
                        {
                            if (dgvr.Cells["type"].Value.ToString() == "pc") { PC_100++; dgvr.DefaultCellStyle.BackColor = Color.Orange; }
                            else if (dgvr.Cells["type"].Value.ToString() == "ym") { YM_100++; dgvr.DefaultCellStyle.BackColor = Color.Yellow; }
                        }
                    }

                    if (dgvr.Index + 1 <= dgvSafetyDrivingPeriodsSelected.Rows.Count - 1)
                    {
                        // Any exception inside is swallowed, such as a null notes cell or a start
                        // time that cannot convert to the DateTime Date column. The row then keeps
                        // any dark red already applied but is neither listed nor counted.
                        try
                        {
                            string start_Kms = "0", end_Kms = "0", start_Lctn = "", end_Lctn = "", start_Tm = "", end_Tm = "";

                            try { start_Kms = dgvr.Cells["start_kilometers"].Value.ToString(); start_Lctn = dgvr.Cells["origin"].Value.ToString(); start_Tm = dgvr.Cells["_start_time_CST"].Value.ToString(); } catch { }
                            try
                            {
                                if (!dgvSafetyDrivingPeriodsSelected.Rows[dgvr.Index + 1].IsNewRow)
                                { end_Kms = dgvSafetyDrivingPeriodsSelected["end_kilometers", dgvr.Index + 1].Value.ToString(); end_Lctn = dgvSafetyDrivingPeriodsSelected["destination", dgvr.Index + 1].Value.ToString();
                                    end_Tm = dgvSafetyDrivingPeriodsSelected["_end_time_CST", dgvr.Index + 1].Value.ToString();
                                }
                            }
                            catch { }

                            double start_Km = double.TryParse((string.IsNullOrWhiteSpace(start_Kms)) ? "0" : start_Kms, out start_Km) ? start_Km : start_Km;
                            double end_Km = double.TryParse((string.IsNullOrWhiteSpace(end_Kms)) ? "0" : end_Kms, out end_Km) ? end_Km : end_Km;

                            // Only a forward gap counts here: this period's start odometer must
                            // exceed the next row's end odometer by more than 1 km. Start 5000
                            // with next end 4900 qualifies; start 4900 with next end 5000 does
                            // not.
                            if (start_Km > end_Km && start_Km - end_Km > 1)
                            {
                                dgvr.DefaultCellStyle.BackColor = Color.DarkRed;
                                dgvr.DefaultCellStyle.ForeColor = Color.White;
                                // The duration runs from the next row's end time to this row's
                                // start time. From gets the next row's destination and end time,
                                // and To gets this row's origin and start time. A null duration is
                                // stored as an empty string.
                                string durr = KeepTruckingAPI.get_duration_from_seconds(end_Tm, start_Tm);
                                dtConn100.Rows.Add(new object[] { dgvr.Cells["_start_time_CST"].Value.ToString(), dgvr.Cells["notes"].Value.ToString()
                            , ((end_Km > 1)?format.kilometers_To_Miles(start_Km-end_Km):0), end_Lctn + " on " + end_Tm, start_Lctn + " on "+ start_Tm, durr??"" });
                                DISCONNECT_100++;
                            }
                        }
                        catch
                        { }
                    }

                    if (dgvr != null)
                    {
                        if (dgvr.Cells["source"] != null)
                        {
                            if (dgvr.Cells["source"].Value != null)
                            {
                                if (!string.IsNullOrWhiteSpace(dgvr.Cells["source"].Value.ToString()) && dgvr.Cells["source"].Value.ToString() == "4")
                                {
                                    //check distance traveled over to make up some miles.
                                    string end_Kms = "0", start_Kms = "0";

                                    try { end_Kms = dgvr.Cells["end_kilometers"].Value.ToString(); } catch { }
                                    try { start_Kms = dgvr.Cells["start_kilometers"].Value.ToString(); } catch { }

                                    double end_Km = double.TryParse((string.IsNullOrWhiteSpace(end_Kms)) ? "0" : end_Kms, out end_Km) ? end_Km : end_Km;
                                    double start_Km = double.TryParse((string.IsNullOrWhiteSpace(start_Kms)) ? "0" : start_Kms, out start_Km) ? start_Km : start_Km;

                                    if (end_Km - start_Km < -1 || end_Km - start_Km > 1)
                                    {
                                        dgvr.DefaultCellStyle.BackColor = Color.Red;
                                        GENERAL_100++;
                                    }
                                }
                            }
                        }
                    }
                }

                // The threshold here is 0.9 miles, ten times the one in getLogBookInfo.
                DataTable dtConn100A = new DataView(dtConn100, "Miles > 0.9", "", DataViewRowState.CurrentRows).ToTable();
                double miles = dtConn100A.AsEnumerable().Select(ddrr => { return Convert.ToDouble(ddrr["Miles"].ToString()); }).ToList().Sum();

                label66.Text = string.Format("Personal Conveyance: {0}", PC_100);
                label67.Text = string.Format("Yard Move: {0}", YM_100);
                label83.Text = string.Format("Disconnects: {0}", dtConn100A.Rows.Count);
                label84.Text = "Disconnected Miles: " + miles.ToString("#,##0.0");
                label85.Text = string.Format("# of Unidentified Miles: {0}", GENERAL_100);
                label86.Text = "";

                label66.BackColor = (PC_100 > 0) ? Color.Orange : Color.AliceBlue;
                label67.BackColor = (YM_100 > 0) ? Color.Yellow : Color.AliceBlue;

                label83.BackColor = label84.BackColor = (DISCONNECT_100 > 0) ? Color.DarkRed : Color.AliceBlue; label83.ForeColor = label84.ForeColor = (DISCONNECT_100 > 0) ? Color.White : Color.Black;
                label85.BackColor = label86.BackColor = (GENERAL_100 > 0) ? Color.Red : Color.AliceBlue;

                dgvDisconnects.DataSource = dtConn100A;
                if (dgvDisconnects.Columns.Contains("Miles"))
                { try { dgvDisconnects.Columns["Miles"].Width = 85; } catch { } }
                if (dgvDisconnects.Columns.Contains("MilesPenalty"))
                { dgvDisconnects.Columns["MilesPenalty"].Width = dgvDisconnects.Columns["Date"].Width = 85; }
                if (dgvDisconnects.Columns.Contains("Duration"))
                { dgvDisconnects.Columns["Duration"].Width = 85; }
                dgvDisconnects.RowHeadersVisible = false;
                // In Fill mode the FillWeight values set below divide the width. With Date and
                // Notes hidden, the visible columns share the weights 25, 25, 100, 100 and 25.
                dgvDisconnects.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvDisconnects.AllowUserToAddRows = false;
                dgvDisconnects.BackgroundColor = frmELNEBEX.lightNavy2;

                // The three lists are parallel by index (column name, header text, fill weight),
                // so a change at one position must be made at the same position in the other two.
                List<string> dgvrrdd = "Date,Notes,Miles,MilesPenalty,From,To,Duration".Split(',').ToList();
                List<string> dgvrrdt = "Date,Notes,Miles Disconnected,Disconnect Penalty/Fine,Location & Time Disconnected From,Location & Time Disconnected To,Hours Disconnected".Split(',').ToList();
                List<int> colfillw = new List<int> { 70, 70, 25, 25, 100, 100, 25 };
                dgvDisconnects.EnableHeadersVisualStyles = false;
                for (int i = 0; i < dgvrrdd.Count; i++)
                {
                    if (dgvDisconnects.Columns.Contains(dgvrrdd[i]))
                    { dgvDisconnects.Columns[dgvrrdd[i]].HeaderText = dgvrrdt[i]; }

                    if (dgvDisconnects.Columns.Contains(dgvrrdd[i]))
                    {
                        dgvDisconnects.Columns[dgvrrdd[i]].FillWeight = colfillw[i];
                    }
                }
                dgvDisconnects.GridColor = Color.SteelBlue;
                dgvDisconnects.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
                dgvDisconnects.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
                dgvDisconnects.Height = 146;

                // Date and Notes stay in the bound table but are hidden from view.
                if (dgvDisconnects.Columns.Contains("Date"))
                { dgvDisconnects.Columns["Date"].Visible = dgvDisconnects.Columns["Notes"].Visible = false; }
                if (dgvDisconnects.Columns.Contains("Miles"))
                { dgvDisconnects.Columns["Miles"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                if (dgvDisconnects.Columns.Contains("MilesPenalty"))
                { dgvDisconnects.Columns["MilesPenalty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                if (dgvDisconnects.Columns.Contains("MilesPenalty"))
                { dgvDisconnects.Columns["MilesPenalty"].DefaultCellStyle.Format = "C2"; }

                // Clears the default selection so that no disconnect row shows as highlighted when
                // the form opens.
                dgvDisconnects.ClearSelection();
                label66.AutoSize = label67.AutoSize = label83.AutoSize = label84.AutoSize = label85.AutoSize = label51.AutoSize = false;
                label66.Width = label67.Width = label83.Width = label84.Width = label85.Width = label51.Width = 190;
                label84.Left = label85.Left = label86.Left = richTextBox1.Left + richTextBox1.Width - label84.Width;
                DataTable dt14 = new DataView((DataTable)dataGridView2.DataSource, "NOT Entry LIKE '% miles driven today%' AND NOT Entry LIKE '%Driver Email:%'", "", DataViewRowState.CurrentRows).ToTable();
                label51.Text = string.Format("Log book issues:  {0}", dt14.Rows.Count);
                label51.BackColor = Color.AliceBlue;
                label51.Left = richTextBox2.Left;

                // Unlike getLogBookInfo, this leaves dgvDisconnects visible, so the disconnect
                // list shows beside the issue count.
                dataGridView2.Visible = dgvSafetyDrivingPeriodsSelected.Visible = false;
                richTextBox2.BackColor = frmELNEBEX.lightLightGray;
            }

        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnCloseLogAnalysis_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
