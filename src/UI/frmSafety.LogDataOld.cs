/*
 * Builds a plain-text report comparing a driver's scheduled load stops and fuel purchases with ELD
 * driving periods from the KeepTruckin API over a date range. The driver's and truck's ELD ids are
 * looked up in the local Drivers and Trucks tables. The driving-period table then serves as the
 * single source for matching: each stop is paired with rows whose destination or origin agrees by
 * five-digit ZIP or by city. Two pieces of state carry from one stop to the next, even across
 * loads: lastStopDepartureTime and thisStopArrivalTime. Each search only considers driving rows
 * after the previous stop, so stops must be processed in their listed order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;

using System.Windows.Forms;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.classes;
using SyneRex.BusinessLogic.emails.sendTextMessage;
using System.Net.Mail;
using SyneRex;
using SyneRex.BusinessLogic.emails.emailMessages;
using SyneRex.BusinessLogic.EmailSMTP;
using SyneRex.BusinessLogic.truckCarrierDOTs;
using SyneRex.BusinessLogic.LogBooks;
using SyneRex.BusinessLogic.classes.Settings;
using SyneRex.BusinessLogic.classes.Authorize_Net;
using SyneRex.BusinessLogic.classes.Backup_and_Restore;
using System.Security.AccessControl;
using SyneRex.BusinessLogic.sFTP_Connection;
using System.Net.Security;
using System.Reflection.Emit;
using SyneRex.BusinessLogic.colorTheme;
using SyneRex.UI.LoginForms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using SyneRex.BusinessLogic.classes.Drivers;
using HtmlAgilityPack;
using DataTable = System.Data.DataTable;
using static SyneRex.BusinessLogic.Load_Data;
using SyneRex.BusinessLogic.hyperSprintv2;
using SyneRex.UI.TruckCarrier_Forms.Invoices;
using System.Windows.Media;
using ExcelDataReader;
using static SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI;
using Color = System.Drawing.Color;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        /// <summary>
        /// Any exception inside the outer try shows one info message, and the finally block runs on
        /// every exit. That includes a null driverNumber, which fails at ToUpper before anything
        /// else.
        /// </summary>
        private void get_logDataETC(string driverNumber, string truckNumber, string startDate, string endDate)
        {
            try
            {

                // Opens the progress display. The finally block at the end resets
                // frmProcessCounter.processingStatement whether the analysis succeeds or fails.
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("LOG ANALYSIS: DRIVER " + driverNumber.ToUpper(), "Please wait while we analyse the selected logs.", 500);

                // These initial values are always replaced below, either by the table value or by
                // an empty string.
                string ELD_DriverID_Number = "1989504";
                string ELD_TruckID_Number = "506870";

                string CurrentDate = startDate; // "2025-01-01";
                string CurrentTime_to = endDate; // "2025-01-03";
                var api = KeepTruckingAPI.getAPI_KT();
                var dtD = getData.getTableData("Drivers");
                var dtT = getData.getTableData("Trucks");
                // Single quotes are doubled so the number stays a valid string literal inside the
                // DataTable.Select filter expression. A null truck number is treated as empty.
                var dr = dtD.Select("DriverNumber = '" + driverNumber.Replace("'", "''") + "'");
                var dr2 = dtT.Select("TrNumber = '" + (truckNumber ?? "").Replace("'", "''") + "'");
                // Only the first matching row is used. When there is no row, the id becomes empty
                // and the API calls below run with it.
                if (dr.Count() > 0)
                {
                    ELD_DriverID_Number = dr[0]["ELD_DriverID_Number"].ToString();
                }
                else
                {
                    ELD_DriverID_Number = "";
                }
                if (dr2.Count() > 0)
                {
                    ELD_TruckID_Number = dr2[0]["ELD_TruckID_Number"].ToString();
                }
                else
                {
                    ELD_TruckID_Number = "";
                }

                KeepTruckingAPI.DriverLocation_Get driverInfo = null;
                KeepTruckingAPI.LogBooks_Get respLog = null;
                DataTable dtx = new DataTable();


                // Each API call has its own empty catch, so one failing call doesn't stop the
                // rest. Most of these results are assigned to a local and not read again.
                try { var dkt = KeepTruckingAPI.getKT_per_driver_HOSViolations(ELD_DriverID_Number, CurrentDate, CurrentTime_to, api); } catch { }
                try { var dkt = KeepTruckingAPI.getKT_per_driver_HoursOfService(ELD_DriverID_Number, CurrentDate, CurrentTime_to, api); } catch { }
                try { var dkt = KeepTruckingAPI.getKT_per_vehicle_CurrentLocation(ELD_TruckID_Number, api); } catch { }
                // driverInfo and respLog stay null on failure. They are dereferenced only at the
                // end, after the report text has already been displayed.
                try { driverInfo = KeepTruckingAPI.getKT_per_driver_CurrentLocation(ELD_DriverID_Number, api); } catch { driverInfo = null; }
                try { respLog = KeepTruckingAPI.getKT_per_driver_Log(ELD_DriverID_Number, CurrentDate, CurrentTime_to, api); } catch { respLog = null; }
                try { var dkt = KeepTruckingAPI.getKT_per_vehicle_FaultCodes(ELD_TruckID_Number, api); } catch { }
                try
                {
                    // Requests only periods with status "driving". The resulting table dtx
                    // supplies the origin, destination, _start_time_CST and _end_time_CST columns
                    // that every match below reads.
                    var inp = new KeepTruckingAPI.get_driving_period_inputs()
                    {
                        _eld_driver_id = ELD_DriverID_Number,
                        _start_date = CurrentDate,
                        _end_date = CurrentTime_to,
                        _api = api,
                        _status_type = "driving"
                    };
                    // If this call throws, dtx stays an empty table, and every stop and fuel stop
                    // ends up without ELD times.
                    dtx = KeepTruckingAPI.get_Driving_Period(inp);
                }
                catch { }
                try { var dkt = KeepTruckingAPI.getKT_per_driver_AvailableTimes(ELD_DriverID_Number, api); } catch { }

                // Get loads from database
                var loadsList = getData.getLoads_List(CurrentDate, CurrentTime_to, driverNumber);

                var expensesList = getData.getExpenses_List(CurrentDate, CurrentTime_to, driverNumber);

                // Load-stop rows and fuel-stop rows are kept in separate lists and printed as
                // separate blocks.
                List<KeepTruckingAPI.arrivalDepartureTimes> arrivalDepartureTimes = new List<KeepTruckingAPI.arrivalDepartureTimes>();
                List<KeepTruckingAPI.arrivalDepartureTimes> arrivalDepartureTimesFuelStops = new List<KeepTruckingAPI.arrivalDepartureTimes>();


                // This sentinel date is earlier than any log time, so the first search accepts
                // every driving row. Both values persist across loads rather than resetting per
                // load.
                DateTime lastStopDepartureTime = new DateTime(2010, 1, 1);
                DateTime thisStopArrivalTime = new DateTime(2010, 1, 1);
                string content_text_FuelStopDetails = "***  FUEL INFO ***\n";

                foreach (var f in expensesList)
                {
                    // The match is case-sensitive, so only expense types containing "Fuel" exactly
                    // are treated as fuel stops.
                    if (f.dSelectExpenseType.Contains("Fuel") == true)
                    {
                        string fuelAddress = f.dExpenseLocation.ToUpper().Trim();
                        DateTime fuelDate = DateTime.Parse(f.dExpenseDate);
                        DateTime fuelDate2;
                        // Fuel expenses without a time are skipped entirely and get no row in the
                        // fuel report.
                        if (!String.IsNullOrWhiteSpace(f.dExpenseTime))
                        {
                            // Combines the expense date with the expense time of day. A matching
                            // row's end (arrival) or start (departure) time must fall strictly
                            // between 160 minutes before and 100 minutes after this point. For a
                            // 12:00 receipt, that is after 09:20 and before 13:40. Addresses match
                            // when either contains the other, so an empty expense location matches
                            // every row. Blank log times count as the current time.
                            fuelDate2 = DateTime.Parse((DateTime.Parse(f.dExpenseDate)).ToString("yyyy-MM-dd") + " " + DateTime.Parse(f.dExpenseTime).ToString("HH:mm:ss"));

                            // Arrivals
                            List<string> arrivalFuelStops = ((from lg in dtx.AsEnumerable()
                                                              select new { lg = lg, endTimeCalculated = String.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString()) })
                                                           .Select(a => new { a, logAddress = a.lg["destination"].ToString().ToUpper() })
                             .Where(a => (a.logAddress.Trim().Contains(fuelAddress) || fuelAddress.Contains(a.logAddress.Trim())) && (a.a.endTimeCalculated < fuelDate2.AddMinutes(100) && a.a.endTimeCalculated > fuelDate2.AddMinutes(-160)))
                    .Select(a => a.a.endTimeCalculated.ToString()).ToList());

                            // Departures
                            List<string> departureFuelStops = (from a in (from lg in dtx.AsEnumerable()
                                                                           select new { lg = lg, startTimeCalculated = String.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString()) })
                                                         .Select(a => new { a, logAddress = a.lg["origin"].ToString().ToUpper() })
                             .Where(a => (a.logAddress.Trim().Contains(fuelAddress) || fuelAddress.Contains(a.logAddress.Trim())) && (a.a.startTimeCalculated < fuelDate2.AddMinutes(100) && a.a.startTimeCalculated > fuelDate2.AddMinutes(-160)))
                                                               select a.a.startTimeCalculated.ToString()).ToList();

                            // When several rows match, the latest time is kept. A side with no
                            // match is left as an empty string.
                            KeepTruckingAPI.arrivalDepartureTimes a1 = new KeepTruckingAPI.arrivalDepartureTimes()
                            {
                                stopNumber = "Fuel Stop",
                                stopAddress = fuelAddress,
                                stopDateTimeScheduled = fuelDate2.ToString(),
                                stopDateTimeArrivalELD = arrivalFuelStops.Count() > 0 ? arrivalFuelStops.OrderBy(d => DateTime.Parse(d)).Last() : "",
                                stopDateTimeDepartELD = departureFuelStops.Count() > 0 ? departureFuelStops.OrderBy(d => DateTime.Parse(d)).Last() : "",
                            };
                            arrivalDepartureTimesFuelStops.Add(a1);
                        }
                    }
                }

                // The minutes column comes from the timeAtStop property of each row.
                foreach (var s in arrivalDepartureTimesFuelStops)
                {
                    content_text_FuelStopDetails += s.stopNumber + " | " + s.stopAddress + " | " + s.stopDateTimeScheduled + " | " + s.stopDateTimeArrivalELD + " | " + s.stopDateTimeDepartELD + " | " + s.timeAtStop.ToString("#,##0") + " minutes\n";
                }
                content_text_FuelStopDetails += "*** END ***";

                foreach (var l in loadsList)
                {
                    // Wraps the single load in a one-row table so the stop columns can be read by
                    // name: Stop1 through Stop12, plus their _Date and _Time columns.
                    DataTable dtl = getData.CreateDataTable(new List<Load>() { l });
                    for (var s = 1; s <= 12; s++)
                    {
                        string stopAddress = dtl.Rows[0][string.Format("Stop{0}", s)].ToString();
                        string stopDate;
                        string loadCity;

                        // Blank stop slots are skipped without changing the carried times, so gaps
                        // between numbered stops are allowed.
                        if (!String.IsNullOrWhiteSpace(stopAddress))
                        {

                            // This assumes a non-blank stop has a parsable date. A parse failure
                            // ends the whole analysis in the outer catch.
                            stopDate = DateTime.Parse(dtl.Rows[0][string.Format("Stop{0}_Date", s)].ToString()).ToString("yyyy-MM-dd");
                            var stopTime = dtl.Rows[0][string.Format("Stop{0}_Time", s)].ToString();

                            // Takes the second comma-separated part, which is the city in an
                            // address like "street, city, state zip". An address without a comma
                            // throws here.
                            loadCity = stopAddress.Split(',')[1].Trim();

                            // For the first stop of each load, the search start is re-anchored
                            // near the start of that day's trip instead of relying on the previous
                            // load's last stop.
                            if (s == 1)
                            {
                                // A destination counts only if it splits into exactly three comma
                                // parts and its end time falls on the stop date. It must then
                                // match by ZIP or by city containment in either direction. When
                                // neither string contains five digits, both regex values are empty
                                // and compare equal, so the ZIP test passes.
                                var departureTimeOrigin = (from lg in dtx.AsEnumerable()
                                                           select new
                                                           {
                                                               lg,
                                                               logAddress = lg["destination"].ToString().ToUpper().Split(','),
                                                               endTimeCalculated = String.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString()),
                                                           })
             .Where(a => a.logAddress.Length == 3)
                            .Where(a => ((Regex.Match(a.lg["destination"].ToString().ToUpper(), @"\d{5}").Value.ToString() == Regex.Match(stopAddress, @"\d{5}").Value.ToString()) || (a.logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(a.logAddress[1].Trim()))) && a.endTimeCalculated.ToString("yyyy-MM-dd") == DateTime.Parse(stopDate).ToString("yyyy-MM-dd"))
                .Select(a => a.endTimeCalculated.ToString()).ToList();

                                if (departureTimeOrigin.Count() > 0)
                                {
                                    // Uses the earliest matching end time minus an hour. For
                                    // example, a first match ending at 08:15 gives 07:15. When
                                    // nothing matches, the previous value stays.
                                    lastStopDepartureTime = departureTimeOrigin.Min(d => DateTime.Parse(d)).AddMinutes(-60);
                                }
                            }
                            // Arrival is found first by exact ZIP on the destination, limited to
                            // rows ending after the previous stop's departure.
                            List<string> arrivalDestination = ((from lg in dtx.AsEnumerable()
                                                                select new
                                                                {
                                                                    lg,
                                                                    endTimeCalculated = String.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString()),
                                                                })
                               .Where(a => (Regex.Match(a.lg["destination"].ToString().ToUpper(), @"\d{5}").Value.ToString() == Regex.Match(stopAddress, @"\d{5}").Value.ToString()) && a.endTimeCalculated > lastStopDepartureTime)
               .Select(a => a.endTimeCalculated.ToString()).ToList());

                            // Only when no ZIP match exists does it fall back to city matching,
                            // and then only for three-part destinations.
                            if (arrivalDestination.Count() < 1)
                            {
                                arrivalDestination = ((from lg in dtx.AsEnumerable()
                                                       select new
                                                       {
                                                           lg,
                                                           logAddress = lg["destination"].ToString().ToUpper().Split(','),
                                                           endTimeCalculated = String.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString()),
                                                       })
              .Where(a => a.logAddress.Length == 3)
              .Where(a => (a.logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(a.logAddress[1].Trim())) && a.endTimeCalculated > lastStopDepartureTime)
             .Select(a => a.endTimeCalculated.ToString()).ToList());

                            }
                            // Keeps the latest matching arrival. With no match,
                            // thisStopArrivalTime keeps the previous stop's value and still bounds
                            // the departure search below.
                            if (arrivalDestination.Count() > 0)
                            {
                                thisStopArrivalTime = arrivalDestination.Max(d => DateTime.Parse(d));
                            }

                            // Departure must start after both the previous departure and this
                            // stop's arrival. It returns the raw start-time strings rather than
                            // the calculated times.
                            List<string> departureOrigin = ((from lg in dtx.AsEnumerable()
                                                             select new
                                                             {
                                                                 lg,
                                                                 startTimeCalculated = String.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString()),
                                                             })
                               .Where(a => (Regex.Match(a.lg["origin"].ToString().ToUpper(), @"\d{5}").Value.ToString() == Regex.Match(stopAddress, @"\d{5}").Value.ToString()) && a.startTimeCalculated > lastStopDepartureTime && a.startTimeCalculated > thisStopArrivalTime)
               .Select(a => a.lg["_start_time_CST"].ToString()).ToList());
                            // Same ZIP-then-city fallback as for arrivals, applied to the origin
                            // column.
                            if (departureOrigin.Count() < 1)
                            {
                                departureOrigin = (from a in (from lg in dtx.AsEnumerable()
                                                              select new { lg, logAddress = lg["origin"].ToString().ToUpper().Split(','), startTimeCalculated = String.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString()) })
                  .Where(a => a.logAddress.Length == 3)
                  .Where(a => ((a.logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(a.logAddress[1].Trim())) && a.startTimeCalculated > lastStopDepartureTime) && a.startTimeCalculated > thisStopArrivalTime)
                               select a.lg["_start_time_CST"].ToString()).ToList();
                            }

                            // The latest of an empty list is null (LastOrDefault), so a stop with
                            // no match has null ELD times rather than empty ones.
                            var arrivalDepartureTimesLoadStops = new KeepTruckingAPI.arrivalDepartureTimes()
                            {
                                loadNumber = l.LoadNumber,
                                stopNumber = string.Format("Stop {0}", s),
                                stopAddress = stopAddress,
                                stopDateTimeScheduled = (stopDate + " " + stopTime),
                                stopDateTimeArrivalELD = arrivalDestination.OrderBy(d => DateTime.Parse(d)).LastOrDefault(),
                                stopDateTimeDepartELD = departureOrigin.OrderBy(d => DateTime.Parse(d)).LastOrDefault(),
                            };
                            arrivalDepartureTimes.Add(arrivalDepartureTimesLoadStops);
                            // Advances the search point to this stop's departure, or to its
                            // arrival if there was none. If neither was found, the next stop
                            // searches from the same point as this one.
                            if (!String.IsNullOrWhiteSpace(arrivalDepartureTimesLoadStops.stopDateTimeDepartELD))
                            {
                                lastStopDepartureTime = DateTime.Parse(arrivalDepartureTimesLoadStops.stopDateTimeDepartELD);
                            }
                            else if (!String.IsNullOrWhiteSpace(arrivalDepartureTimesLoadStops.stopDateTimeArrivalELD))
                            {
                                lastStopDepartureTime = DateTime.Parse(arrivalDepartureTimesLoadStops.stopDateTimeArrivalELD);
                            }
                        }
                    }
                }

                // Report rows appear in load order, then in stop order within each load.
                string content_text = "***  LOAD INFO ***\n";
                foreach (var s in arrivalDepartureTimes)
                {
                    content_text += s.loadNumber + " | " + s.stopNumber + " | " + s.stopAddress + " | " + s.stopDateTimeScheduled + " | " + s.stopDateTimeArrivalELD + " | " + s.stopDateTimeDepartELD + " | " + s.timeAtStop.ToString("#,##0") + " minutes\n";
                }
                content_text += "*** END ***";


                // The load block is followed by a blank line and then the fuel block.
                richTextBoxLoggedStops.Text = content_text + "\n\n" + content_text_FuelStopDetails;
                richTextBoxLoggedStops.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);


                // These lines use only the first user, the first log and its first event. A null
                // or empty API response throws here and produces the error message, but the report
                // text set above remains visible.
                var driver_current_location = driverInfo.users.First().user.current_location.description;
                var driver_current_time = driverInfo.users.First().user.current_location.located_at;
                var driver_timeZoneName = respLog.logs.First().log.time_zone;
                var respLogDate = respLog.logs.First().log.date;
                var statusDate = respLog.logs.First().log.events.First().eventt.start_time;
                var statusEndDate = respLog.logs.First().log.events.First().eventt.end_time;


                // TryParse leaves a value at DateTime.MinValue when its string can't be parsed.
                DateTime.TryParse(driver_current_time, out var driver_current_time_CTS);
                DateTime.TryParse(statusDate, out var driver_status_date_CTS);
                DateTime.TryParse(statusEndDate, out var driver_status_end_date_CTS);
                // Formats the first event's end time, not the driver's located_at time.
                var driver_current_time_CST = driver_status_end_date_CTS.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                // The message shows the exception text and points the user at the driver and truck
                // settings, since missing ELD ids are a common cause.
                SyneRex.BusinessLogic.messages.showAlert.msg_Info(ex.Message + "\n\nPlease make sure that your settings for both the Driver and Truck are accurate on ELNEBEX.", "LOG ANALYSIS ERROR");

            }
            finally
            {
                // Runs after success and after errors alike, clearing the shared processing
                // statement.
                frmProcessCounter.processingStatement = "";
            }
        }
    }
}
