/*
 * Loads driver activity for the safety form: it fetches driving periods and log events through
 * KeepTruckingAPI, reads loads and fuel purchases for the company in frmELNEBEX._MC from MySQL
 * tables, and binds each result to a grid. Each fetch runs on a BackgroundWorker while the calling
 * method loops on Application.DoEvents, so the method returns only after its data is ready and the
 * window still repaints meanwhile. Clicking a load rebuilds a per-stop table and matches each stop
 * against the driving periods already bound for the chosen driver, so the parameterized
 * getDrivingPeriods must run before that click gives logbook times. Every value put into SQL text,
 * apart from formatted dates, goes through escapeSafetySqlValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using System.Data.OleDb;
using static SyneRex.BusinessLogic.emails.sendTextMessage;
using static SyneRex.BusinessLogic.Load_Data;
using MySql.Data.MySqlClient;

namespace SyneRex.UI {
    public partial class frmSafety : Form {
        #region Driving
        /// <summary>
        /// Fills dgvDrivingPeriods180Days and dgvSafetyDrivingPeriodMaster with driving periods for
        /// all drivers, over a window from 15 days before now to one day after.
        /// </summary>
        private void getDrivingPeriods() {
            DateTime _timeNow = System.DateTime.Now;
            DataTable dt180dayDrivingPeriods = new DataTable();

            // Unbinding first leaves the grid empty while the fetch runs, and the grid stays empty
            // if the fetch fails.
            dgvDrivingPeriods180Days.DataSource = null;

            KeepTruckingAPI.get_driving_period_inputs _inputs180 = new KeepTruckingAPI.get_driving_period_inputs();
            _inputs180._api = KeepTruckingAPI.getAPI_KT();
            // Driver and truck ids are left empty here, while the parameterized overload passes
            // the driver's ELD id.
            _inputs180._eld_driver_id = "";
            _inputs180._eld_truck_id = "";
            // Dates go out as yyyy-MM-dd strings, so a run on day D sends start D-15 and end D+1,
            // and today's periods fall inside the window.
            _inputs180._start_date = _timeNow.AddDays(-15).ToString("yyyy-MM-dd");
            _inputs180._end_date = _timeNow.AddDays(1).ToString("yyyy-MM-dd");
            _inputs180._status_type = "driving";
            // Reparsing the formatted strings drops the time of day, so the SQL windows below
            // start and end at midnight.
            DateTime _start_180dayCount = DateTime.Parse(_inputs180._start_date);
            DateTime _end_180dayCount = DateTime.Parse(_inputs180._end_date);

            try {
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                // DoWork runs on a pool thread and only fills the local table; the grid is touched
                // only in RunWorkerCompleted, which runs back on the UI thread.
                bw.DoWork += (ss, ee) => {
                    dt180dayDrivingPeriods = KeepTruckingAPI.get_Driving_Period(_inputs180);
                };
                bw.RunWorkerCompleted += (ss, ee) => {
                    try {
                        dgvDrivingPeriods180Days.DataSource = dt180dayDrivingPeriods;
                    } catch {
                        // Do nothing...
                    }
                };
                // The loop pumps window messages until the worker finishes, so the caller is
                // blocked but the form stays responsive. An exception thrown in DoWork is handed
                // to RunWorkerCompleted in ee.Error instead of reaching the catch below, so
                // dt180dayDrivingPeriods then stays the empty table created above.
                bw.RunWorkerAsync();
                while (bw.IsBusy == true) {
                    System.Windows.Forms.Application.DoEvents();
                }
            } catch {

            }

            // Loads qualify when LoadDate or LoadLastStopDate falls in the window, so a load that
            // began before the window but ended inside it still appears; BETWEEN includes both end
            // dates.
            var loadsSQL =
                "SELECT LoadDate,LoadLastStopDate,LoadNumber,LoadBroker,LoadDriver1,LoadDriver2,Stop1,CONCAT_WS(' ',Stop1_Date,Stop1_Time) AS Stop1Time,Stop1_TimeZone,Stop2,CONCAT_WS(' ',Stop2_Date,Stop2_Time) AS Stop2Time,Stop2_TimeZone,Stop3,CONCAT_WS(' ',Stop3_Date,Stop3_Time) AS Stop3Time,Stop3_TimeZone,Stop4,CONCAT_WS(' ',Stop4_Date,Stop4_Time) AS Stop4Time,Stop4_TimeZone,Stop5,CONCAT_WS(' ',Stop5_Date,Stop5_Time) AS Stop5Time,Stop5_TimeZone,Stop6,CONCAT_WS(' ',Stop6_Date,Stop6_Time) AS Stop6Time,Stop6_TimeZone,Stop7,CONCAT_WS(' ',Stop7_Date,Stop7_Time) AS Stop7Time,Stop7_TimeZone,Stop8,CONCAT_WS(' ',Stop8_Date,Stop8_Time) AS Stop8Time,Stop8_TimeZone,Stop9,CONCAT_WS(' ',Stop9_Date,Stop9_Time) AS Stop9Time,Stop9_TimeZone,Stop10,CONCAT_WS(' ',Stop10_Date,Stop10_Time) AS Stop10Time,Stop10_TimeZone,Stop11,CONCAT_WS(' ',Stop11_Date,Stop11_Time) AS Stop11Time,Stop11_TimeZone,Stop12,CONCAT_WS(' ',Stop12_Date,Stop12_Time) AS Stop12Time,Stop12_TimeZone FROM tblLoads1 WHERE LoadThisCo = '"
                + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND (LoadDate BETWEEN '"
                + _start_180dayCount.ToString("yyyy-MM-dd") + "' AND '"
                + _end_180dayCount.ToString("yyyy-MM-dd") + "' OR LoadLastStopDate BETWEEN '"
                + _start_180dayCount.ToString("yyyy-MM-dd") + "' AND '"
                + _end_180dayCount.ToString("yyyy-MM-dd") + "') ORDER BY LoadDate DESC";


            // Fuel rows in the same window, newest first by date and then by time.
            var fuelSQL =
                "SELECT CONCAT_WS(' ',Date,Time) AS FuelTime,Card_Number,Card_By,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,OtherExp1 AS Ledger FROM tblExpensesMain WHERE MC_Number = '"
                + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND Date BETWEEN '"
                + _start_180dayCount.ToString("yyyy-MM-dd") + "' AND '"
                + _end_180dayCount.ToString("yyyy-MM-dd") + "' ORDER BY Date DESC, Time DESC";

            getData.get_dt(loadsSQL);
            getData.get_dt(fuelSQL);

            DataTable holdTable = new DataTable();

            // The master grid gets the same table instance already bound to
            // dgvDrivingPeriods180Days, so both grids share one data source.
            holdTable = dt180dayDrivingPeriods;
            dgvSafetyDrivingPeriodMaster.DataSource = holdTable;

        }

        /// <summary>
        /// Looks up the driver's ELD id, then fetches that driver's driving periods, loads and fuel
        /// for the given dates and binds them to the three Selected grids. startDate and endDate
        /// must parse as dates, or DateTime.Parse throws before any grid is cleared.
        /// </summary>
        private void getDrivingPeriods(string startDate, string endDate, string driverNum, string truckNum) {
            DateTime _start = DateTime.Parse(startDate);
            DateTime _end = DateTime.Parse(endDate);

            DataTable dt_loadsForPeriod = new DataTable();
            DataTable dt_fuelForPeriod = new DataTable();
            DataTable dtDrivingPeriods = new DataTable();

            string driver_eld_user = "";
            // The driver is matched by company and DriverNumber, and only ELD_DriverID_Number from
            // the first row is used.
            DataTable dtDriverInfo = getData.get_dt(
                "SELECT DriverNumber,ELD_DriverID_Number,ELD_UserName,FuelCard,FuelCard_2,FuelCard_By,FuelCard_2_By,FullName,StartDate,EndDate,EmailAddress FROM tblDrivers WHERE MC_Number = '"
                + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND DriverNumber = '" + escapeSafetySqlValue(driverNum) + "'");
            // With no matching driver the ELD id stays empty, and the API request carries that
            // empty driver id.
            if (dtDriverInfo.Rows.Count > 0) {
                driver_eld_user = dtDriverInfo.Rows[0]["ELD_DriverID_Number"].ToString();
            }


            KeepTruckingAPI.get_driving_period_inputs _inputs = new KeepTruckingAPI.get_driving_period_inputs();
            _inputs._api = KeepTruckingAPI.getAPI_KT();
            _inputs._eld_driver_id = driver_eld_user;
            _inputs._eld_truck_id = "";
            _inputs._start_date = _start.ToString("yyyy-MM-dd");
            _inputs._end_date = _end.ToString("yyyy-MM-dd");
            _inputs._status_type = "driving";
            DateTime _start_countDays = DateTime.Parse(_inputs._start_date);
            DateTime _end_countDays = DateTime.Parse(_inputs._end_date);

            // Only loads where the driver is LoadDriver1 and Cancelled is NULL are selected. The
            // aliases Stop{n}, Stop{n}Time and Stop{n}_TimeZone are the column names
            // dgvSafetyLoadsSelected_CellContentClick reads back.
            string _loadsForPeriod =
                "SELECT LoadDate,LoadLastStopDate,LoadNumber,LoadBroker,LoadDriver1,LoadDriver2,Stop1,CONCAT_WS(' ',Stop1_Date,Stop1_Time) AS Stop1Time,Stop1_TimeZone,Stop2,CONCAT_WS(' ',Stop2_Date,Stop2_Time) AS Stop2Time,Stop2_TimeZone,Stop3,CONCAT_WS(' ',Stop3_Date,Stop3_Time) AS Stop3Time,Stop3_TimeZone,Stop4,CONCAT_WS(' ',Stop4_Date,Stop4_Time) AS Stop4Time,Stop4_TimeZone,Stop5,CONCAT_WS(' ',Stop5_Date,Stop5_Time) AS Stop5Time,Stop5_TimeZone,Stop6,CONCAT_WS(' ',Stop6_Date,Stop6_Time) AS Stop6Time,Stop6_TimeZone,Stop7,CONCAT_WS(' ',Stop7_Date,Stop7_Time) AS Stop7Time,Stop7_TimeZone,Stop8,CONCAT_WS(' ',Stop8_Date,Stop8_Time) AS Stop8Time,Stop8_TimeZone,Stop9,CONCAT_WS(' ',Stop9_Date,Stop9_Time) AS Stop9Time,Stop9_TimeZone,Stop10,CONCAT_WS(' ',Stop10_Date,Stop10_Time) AS Stop10Time,Stop10_TimeZone,Stop11,CONCAT_WS(' ',Stop11_Date,Stop11_Time) AS Stop11Time,Stop11_TimeZone,Stop12,CONCAT_WS(' ',Stop12_Date,Stop12_Time) AS Stop12Time,Stop12_TimeZone FROM tblLoads1 WHERE LoadDriver1 = '"
                + escapeSafetySqlValue(driverNum) + "' AND LoadThisCo = '"
                + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND (LoadDate BETWEEN '"
                + _start_countDays.ToString("yyyy-MM-dd") + "' AND '"
                + _end_countDays.ToString("yyyy-MM-dd") + "' OR LoadLastStopDate BETWEEN '"
                + _start_countDays.ToString("yyyy-MM-dd") + "' AND '" + _end_countDays.ToString("yyyy-MM-dd") + "') AND Cancelled IS NULL ORDER BY LoadDate DESC";
            string _fuelForPeriod =
                "SELECT CONCAT_WS(' ',Date,Time) AS FuelTime,Card_Number,Card_By,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,OtherExp1 AS Ledger FROM tblExpensesMain WHERE Driver_Number = '"
                + escapeSafetySqlValue(driverNum) + "' AND MC_Number = '"
                + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND Date BETWEEN '"
                + _start_countDays.ToString("yyyy-MM-dd") + "' AND '"
                + _end_countDays.ToString("yyyy-MM-dd") + "' ORDER BY Date DESC, Time DESC";

            // Clearing the three grids before the fetch means clicks handled during the DoEvents
            // loop find no rows from the previous driver.
            dtDrivingPeriods = new DataTable();
            dgvSafetyDrivingPeriodsSelected.DataSource = null;
            dgvSafetyLoadsSelected.DataSource = null;
            dgvSafetyFuelSelected.DataSource = null;

            try {
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                // All three fetches share one worker and run in order. An exception in one skips
                // the rest, and any table not yet assigned keeps the empty instance created above.
                bw.DoWork += (ss, ee) => {
                    dtDrivingPeriods = KeepTruckingAPI.get_Driving_Period(_inputs);
                    dt_loadsForPeriod = getData.get_dt(_loadsForPeriod);
                    dt_fuelForPeriod = getData.get_dt(_fuelForPeriod);
                };
                bw.RunWorkerCompleted += (ss, ee) => {
                };
                bw.RunWorkerAsync();
                while (bw.IsBusy == true) {
                    System.Windows.Forms.Application.DoEvents();
                }
            } catch {

            }


            // Binding happens after the wait loop instead of in RunWorkerCompleted; this works
            // because the loop only exits once the worker has finished.
            dgvSafetyDrivingPeriodsSelected.DataSource = dtDrivingPeriods;
            dgvSafetyLoadsSelected.DataSource = dt_loadsForPeriod;
            dgvSafetyFuelSelected.DataSource = dt_fuelForPeriod;
        }

        /// <summary>
        /// Converts any value to text, where Convert.ToString turns null into an empty string, and
        /// escapes it with MySqlHelper.EscapeString. Callers still wrap the result in single quotes
        /// themselves.
        /// </summary>
        private static string escapeSafetySqlValue(object value) {
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Collects the company's log events for the last 15 days across all API pages, flattens
        /// them to one row per event with a computed duration, and binds the table to
        /// dgvLogEventsHolder.
        /// </summary>
        private void getAllLogEvents() {
            string _api_key = frmELNEBEX.API_Key;
            DataTable dtEvents = new DataTable();

            label81.Text = "Getting Log data...";
            // Uses UTC dates in yyyyMMdd form, unlike the local yyyy-MM-dd dates used by
            // getDrivingPeriods.
            DateTime _timeNow = System.DateTime.UtcNow;
            string end_time = _timeNow.ToString("yyyyMMdd");
            string start_6monthsAgo = _timeNow.AddDays(-15).ToString("yyyyMMdd");

            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += (s, ee) => {
                // Page 1 is fetched first because its pagination block gives the total that sizes
                // the loop below. A null response, log list or pagination ends the work early, and
                // the grid then shows an empty table.
                var _logs = KeepTruckingAPI.getKT_Log("", "", _api_key, frmELNEBEX._MC, "1", ("start_date=" + start_6monthsAgo + "&end_date=" + end_time));
                if (_logs == null || _logs.logs == null || _logs.pagination == null) {
                    return;
                }

                int total = _logs.pagination.total;
                int perPage = _logs.pagination.per_page;

                // This is ceiling division: a total of 125 with per_page 50 gives 2 + 1 = 3 pages,
                // and a total of 100 gives exactly 2.
                int totalPages = (total / perPage) + (total % perPage > 0 ? 1 : 0);
                string cur_page = "1";

                // Logs without a driver or events are dropped. The vehicle id comes from the first
                // vehicle only when that vehicle has a VIN, otherwise it is 0, and a missing first
                // or last name becomes an empty part around the space.
                var holder__ = _logs.logs.Cast<KeepTruckingAPI.Log>()
                     .Where(cc => cc.log.driver != null && cc.log.events != null)
                     .Select(cc => new {
                         driver = cc.log.driver.id,
                         driverName = (cc.log.driver.first_name != null ? cc.log.driver.first_name : "") + " " + (cc.log.driver.last_name != null ? cc.log.driver.last_name : ""),
                         events = cc.log.events,
                         vehicle__ = (cc.log.vehicles != null && cc.log.vehicles.Count() > 0 && cc.log.vehicles[0].vehicle != null && cc.log.vehicles[0].vehicle.vin != null) ? cc.log.vehicles[0].vehicle.id : 0
                     }).ToList();

                // Pages 2 onward use the same projection. A page that comes back null is skipped
                // rather than ending the loop, so the result can hold fewer logs than total.
                if (totalPages > 1) {
                    for (int i = 2; i <= totalPages; i++) {
                        cur_page = i.ToString();
                        _logs = KeepTruckingAPI.getKT_Log("", "", _api_key, frmELNEBEX._MC, cur_page, ("start_date=" + start_6monthsAgo + "&end_date=" + end_time));
                        if (_logs != null && _logs.logs != null) {
                            var holder2 = _logs.logs.Cast<KeepTruckingAPI.Log>()
                                 .Where(cc => cc.log.driver != null && cc.log.events != null)
                                 .Select(cc => new {
                                     driver = cc.log.driver.id,
                                     driverName = (cc.log.driver.first_name != null ? cc.log.driver.first_name : "") + " " + (cc.log.driver.last_name != null ? cc.log.driver.last_name : ""),
                                     events = cc.log.events,
                                     vehicle__ = (cc.log.vehicles != null && cc.log.vehicles.Count() > 0 && cc.log.vehicles[0].vehicle != null && cc.log.vehicles[0].vehicle.vin != null) ? cc.log.vehicles[0].vehicle.id : 0
                                 }).ToList();

                            holder__.AddRange(holder2);
                        }
                    }
                }

                // The table is built inside DoWork and bound only in RunWorkerCompleted. The
                // column order here must match the value order in Rows.Add below.
                dtEvents = new DataTable();
                dtEvents.Columns.Add("eld_driver_id", typeof(long));
                dtEvents.Columns.Add("eld_truck_id", typeof(long));
                dtEvents.Columns.Add("eld_event_id", typeof(long));
                dtEvents.Columns.Add("eld_start_time", typeof(string));
                dtEvents.Columns.Add("eld_end_time", typeof(string));
                dtEvents.Columns.Add("eld_location", typeof(string));
                dtEvents.Columns.Add("eld_notes", typeof(string));
                dtEvents.Columns.Add("eld_type_status", typeof(string));
                dtEvents.Columns.Add("eld_driver_name", typeof(string));
                dtEvents.Columns.Add("eld_location_time_zone", typeof(string));
                dtEvents.Columns.Add("eld_duration", typeof(string));
                dtEvents.Columns.Add("eld_duration_seconds", typeof(int));

                foreach (var holdEvents in holder__) {
                    foreach (var eventLog in holdEvents.events) {
                        string durationSeconds = "";
                        string duration = "";
                        DateTime timeNow = System.DateTime.UtcNow;
                        DateTime eventTimestamp = DateTime.Parse(eventLog.eventt.start_time).ToUniversalTime();

                        string _location_zone = "";

                        // An event with no end_time is measured up to the current UTC time, so its
                        // duration grows on each refresh; both ends are converted to UTC before
                        // subtracting.
                        if (!string.IsNullOrWhiteSpace(eventLog.eventt.end_time)) {
                            timeNow = DateTime.Parse(eventLog.eventt.end_time).ToUniversalTime();
                        }
                        // The "#0" format rounds to whole seconds, so 5400.6 s gives "5401". The
                        // same text is parsed back for both the readable duration and the integer
                        // column.
                        durationSeconds = (timeNow.Subtract(eventTimestamp).TotalSeconds).ToString("#0");
                        duration = KeepTruckingAPI.get_duration_from_seconds(int.Parse(durationSeconds));

                        dtEvents.Rows.Add(holdEvents.driver, holdEvents.vehicle__, eventLog.eventt.id, eventLog.eventt.start_time, eventLog.eventt.end_time, eventLog.eventt.location, eventLog.eventt.notes, eventLog.eventt.type, holdEvents.driverName, _location_zone, duration, int.Parse(durationSeconds));
                    }
                }

            };
            bw.RunWorkerCompleted += (s, ee) => {
                // This runs on the UI thread after DoWork, so the label counts flattened event
                // rows, not logs.
                dgvLogEventsHolder.DataSource = dtEvents;
                label81.Text = string.Format("{0} Events from source", dtEvents.Rows.Count);
            };
            bw.RunWorkerAsync();
            while (bw.IsBusy == true) {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        #endregion
        #region  SafetyLoads

        /// <summary>
        /// Double-clicking a stop row opens the documents for the load in
        /// lblSafetyDrivingLoadNumber, the same as pressing the button.
        /// </summary>
        private void dgvSafetyLoadDetail_DoubleClick(object sender, EventArgs e) {
            btnSafetyDrivingViewDocs_Click(btnSafetyDrivingViewDocs, null);
        }

        /// <summary>
        /// Opens the documents stored for the load number shown in lblSafetyDrivingLoadNumber under
        /// this company with Doc_Dept 1001; when none are found, nothing happens.
        /// </summary>
        private void btnSafetyDrivingViewDocs_Click(object sender, EventArgs e) {
            string loadNum = lblSafetyDrivingLoadNumber.Text;

            DataTable dt = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + escapeSafetySqlValue(frmELNEBEX._MC) + "' AND LoadNumber = '" + escapeSafetySqlValue(loadNum) + "' AND Doc_Dept = '1001'");
            // Filters again in memory with DataTable expression syntax, where a quote inside a
            // value is escaped by doubling it, so A'1 becomes 'A''1'.
            string selectStatement = "LoadNumber = '" + loadNum.Replace("'", "''") + "'";
            var documents = dt.Select(selectStatement);

            if (documents.Count() > 0) {
                try {
                    // The matching rows are copied into Documents objects and handed to
                    // ManageDocuments.docViewerMultiple in one call.
                    showAlert.getProcessingCounter("Load Documents", "Processing, please wait...", 150);
                    List<Documents> _docs = new List<Documents>();

                    foreach (var dr in documents) {
                        _docs.Add(new Documents {
                            Doc_ID = dr["Doc_ID"].ToString(),
                            Doc_Name = dr["Doc_Name"].ToString(),
                            Doc_Dept = dr["Doc_Dept"].ToString(),
                            Doc_Title = dr["Doc_Title"].ToString(),
                            Doc_Date = dr["Doc_Date"].ToString(),
                            LoadNumber = dr["LoadNumber"].ToString(),
                            OtherIDNumber = dr["OtherIDNumber"].ToString(),
                            dateSubmitted = dr["dateSubmitted"].ToString()
                        });
                    }

                    ManageDocuments.docViewerMultiple(_docs);

                } catch {

                } finally {
                    // The finally clears the shared processing text whether or not the viewer
                    // threw, because the catch above swallows any error.
                    frmProcessCounter.processingStatement = "";
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a stop table from the clicked load row's twelve stop column groups. It then fills
        /// each stop's logbook arrival and departure times from the driving periods already bound
        /// to dgvSafetyDrivingPeriodsSelected.
        /// </summary>
        private void dgvSafetyLoadsSelected_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks give index -1 and the new-row placeholder holds no load, so both are
            // ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            if (dgvSafetyLoadsSelected.Rows[e.RowIndex].IsNewRow) {
                return;
            }

            DataTable dtLD = (DataTable)dgvSafetyLoadDetail.DataSource;
            dgvSafetyLoadDetail.DataSource = null;

            DataTable dt = new DataTable();
            dt.Columns.Add("StopNumber", typeof(string));
            dt.Columns.Add("StopAddress", typeof(string));
            dt.Columns.Add("StopTime", typeof(string));
            dt.Columns.Add("StopTimeZone", typeof(string));
            dt.Columns.Add("StopArrivalLogBook", typeof(string));
            dt.Columns.Add("StopDepartureLogBook", typeof(string));
            dt.Columns.Add("StopBackColor", typeof(string));

            string stopTimeZone = "CST";
            int time_add = 0;

            DataGridViewRow row = dgvSafetyLoadsSelected.Rows[e.RowIndex];
            // btnSafetyDrivingViewDocs_Click reads this label, so it must be set before any
            // document lookup.
            lblSafetyDrivingLoadNumber.Text = row.Cells["LoadNumber"].Value.ToString().Trim();
            btnSafetyDrivingViewDocs.Text = "Click Here To View Load Documents: " + lblSafetyDrivingLoadNumber.Text;
            btnSafetyDrivingViewDocs.BackColor = System.Drawing.Color.Orange;

            // Stops 1 to 12 map to the aliases from the loads query, and stops with a blank
            // address are skipped, so rows keep stop order but numbering can have gaps. Each row
            // also keeps the stop cell's back color name so the row can be recolored later.
            for (int i = 0; i < 12; i++) {
                string stopFieldHeader = string.Format("Stop{0}", (i + 1));
                string stopFieldDateTime = string.Format("Stop{0}Time", (i + 1));
                string stopFieldTimeZone = string.Format("Stop{0}_TimeZone", (i + 1));
                string location = row.Cells[stopFieldHeader].Value.ToString();
                if (!string.IsNullOrWhiteSpace(location)) {
                    dt.Rows.Add(stopFieldHeader, location, DateTime.Parse(row.Cells[stopFieldDateTime].Value.ToString()).ToString("MM/dd/yyyy hh:mm tt"), row.Cells[stopFieldTimeZone].Value.ToString(), null, null, row.Cells[stopFieldHeader].Style.BackColor.Name);
                }
            }

            dgvSafetyLoadDetail.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;

            var start_time_field = "_start_time_CST";
            var end_time_field = "_end_time_CST";
            // With no stops there is nothing to match, and the detail grid stays unbound.
            if (dt.Rows.Count == 0) { return; }
            // Only periods that start after 23:55 on the day before the first listed stop and end
            // before 23:55 on the day after the last listed stop are matched. For stops from day D
            // to D+2, a period must start after D-1 23:55 and end before D+3 23:55.
            string dateForFirstStop = DateTime.Parse(dt.Rows[0]["StopTime"].ToString()).AddDays(-1).ToString("yyyy-MM-dd 23:55:00");
            string dateForLastStop = DateTime.Parse(dt.Rows[dt.Rows.Count - 1]["StopTime"].ToString()).AddDays(1).ToString("yyyy-MM-dd 23:55:00");

            if (string.IsNullOrWhiteSpace(dt.Rows[0]["StopTime"].ToString())) { dateForFirstStop = "2000-01-01 23:55:00"; }
            if (string.IsNullOrWhiteSpace(dt.Rows[dt.Rows.Count - 1]["StopTime"].ToString())) { dateForLastStop = "2000-01-01 23:55:00"; }
            // This table must carry _start_time_CST, _end_time_CST, origin and destination
            // columns. Rows with a blank start or end time are removed before any parsing.
            var drivingPeriod = dgvSafetyDrivingPeriodsSelected.DataSource as DataTable;

            DataRow[] drivingPeriodArray = drivingPeriod.AsEnumerable()
                .Where(dr => (!string.IsNullOrWhiteSpace(dr[start_time_field].ToString())))
                .Where(dr => (!string.IsNullOrWhiteSpace(dr[end_time_field].ToString())))
                .Where(dr => (DateTime.Parse(dr[start_time_field].ToString()) > DateTime.Parse(dateForFirstStop)) && (DateTime.Parse(dr[end_time_field].ToString()) < DateTime.Parse(dateForLastStop))).ToArray();

            foreach (DataRow drRow in dt.AsEnumerable()) {
                // The city is the second comma-separated part when the address has more than three
                // parts, so "12 Main St, Dallas, TX, 75201" gives "dallas". With three parts or
                // fewer, stopAddress stays empty, and Contains("") matches every period.
                string[] az = drRow["StopAddress"].ToString().Split(',');
                string stopAddress = "";
                if (az.Count() > 3) {
                    stopAddress = az[1].Trim().ToLower();
                }

                stopTimeZone = drRow["StopTimeZone"].ToString();
                time_add = 0;

                // Periods are scanned in table order, and each match overwrites the one before it,
                // so the last matching period sets the arrival and the last matching period sets
                // the departure.
                foreach (var drvRow in drivingPeriodArray) {
                    DateTime dt_destin;
                    DateTime dt_origin;

                    // A period whose destination contains the stop's city supplies the arrival
                    // time, but only when its end time is later than the fixed cutoff date.
                    if (drvRow["destination"].ToString().ToLower().Contains(stopAddress)
                        && DateTime.TryParse(drvRow[end_time_field].ToString(), out dt_destin)
                        && dt_destin > new DateTime(2020, 1, 1, 12, 59, 0)
                        ) {
                        // The CST-based time is shifted by checking the zone text for e, c, m and
                        // p in that order: "EST" gives +1, "CST" 0, "MST" -1 and "PST" -2. Text
                        // with none of these letters keeps the value set for this stop, which
                        // starts at 0.
                        if (stopTimeZone.ToLower().Contains("e")) {
                            time_add = 1;
                        } else if (stopTimeZone.ToLower().Contains("c")) {
                            time_add = 0;
                        } else if (stopTimeZone.ToLower().Contains("m")) {
                            time_add = -1;
                        } else if (stopTimeZone.ToLower().Contains("p")) {
                            time_add = -2;
                        }
                        drRow["StopArrivalLogBook"] = dt_destin.AddHours(time_add).ToString("MM/dd/yyyy hh:mm tt");
                    }

                    // The departure time uses the same test on the period's origin and start time.
                    if (drvRow["origin"].ToString().ToLower().Contains(stopAddress)
                        && DateTime.TryParse(drvRow[start_time_field].ToString(), out dt_origin)
                        && dt_origin > new DateTime(2020, 1, 1, 12, 59, 0)
                        ) {
                        if (stopTimeZone.ToLower().Contains("e")) {
                            time_add = 1;
                        } else if (stopTimeZone.ToLower().Contains("c")) {
                            time_add = 0;
                        } else if (stopTimeZone.ToLower().Contains("m")) {
                            time_add = -1;
                        } else if (stopTimeZone.ToLower().Contains("p")) {
                            time_add = -2;
                        }
                        drRow["StopDepartureLogBook"] = dt_origin.AddHours(time_add).ToString("MM/dd/yyyy hh:mm tt");
                    }


                }
            }

            dgvSafetyLoadDetail.DataSource = dt;

            dgvSafetyLoadDetail.AllowUserToAddRows = false;
            dgvSafetyLoadDetail.EnableHeadersVisualStyles = false;

            // The hidden column only carries each stop's original cell color name for the coloring
            // pass below.
            dgvSafetyLoadDetail.Columns["StopBackColor"].Visible = false;
            //Coloring pass in DataTable
            foreach (DataGridViewRow rowc in dgvSafetyLoadDetail.Rows) {
                if (rowc.IsNewRow) { continue; }
                var c = rowc.Cells["StopBackColor"].Value.ToString();
                // An unset Color reports its Name as "0", so that value and blanks leave the row
                // at the WhiteSmoke default set earlier.
                if (!string.IsNullOrWhiteSpace(c) && c != "0") {
                    rowc.DefaultCellStyle.BackColor = System.Drawing.Color.FromName(c);
                }
            }

            // The three lists pair by index (column name, header text and relative fill weight),
            // so they must keep the same length and order.
            var pd_holder = "StopNumber,StopAddress,StopTime,StopTimeZone,StopArrivalLogBook,StopDepartureLogBook".Split(',').ToList();
            var holderStrings = "Stop,Stop Address,Stop Time,Time Zone,Log Book Arrival Time,Log Book Departure Time".Split(',').ToList();
            var col_width_base = new List<int>() { 30, 150, 70, 35, 70, 70 };
            for (int i = 0; i < pd_holder.Count; i++) {
                dgvSafetyLoadDetail.Columns[pd_holder[i]].HeaderText = holderStrings[i];
                dgvSafetyLoadDetail.Columns[pd_holder[i]].FillWeight = col_width_base[i];
            }
            dgvSafetyLoadDetail.ClearSelection();
        }
    }
}
