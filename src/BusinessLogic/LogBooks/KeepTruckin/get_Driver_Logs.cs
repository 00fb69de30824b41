/*
 * Turns KeepTruckin responses into readable output for dispatch. getAndAnalyseLogBooks_KT walks
 * the log days newest first and produces notice lines plus a table of the driver's own entries.
 * getCurrentLocationAndHours works only from data the caller has already fetched into
 * one_driver_location_inputs, and each null input just drops its lines. location_hours_all does
 * its own fetching: it loads all users first, then locations, vehicles, available times, fault
 * codes and today's logs, and joins them to each user by KeepTruckin id. It also maps users to the
 * local Drivers table where it can.
 */
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyneRex.BusinessLogic.LogBooks.KeepTruckin
{
    /// <summary>
    /// Reads the KeepTruckin log books: the review notices of each log day, the entries the driver
    /// typed on the logs, and the current location and hours of one driver or of all drivers.
    /// </summary>
    public class get_Driver_Logs
    {
        /// <summary>
        /// Both members start filled, so a caller gets an empty list and an empty table, never
        /// null, even when there are no logs.
        /// </summary>
        public class logs_After_Analysis
        {
            /// <summary>
            /// One line per notice, "Date yyyy-MM-dd : Driver  : First Last : notice".
            /// </summary>
            public List<string> analysed_List { get; set; } = new List<string>();
            /// <summary>
            /// The driver's own log entries: log_date_time, log_entry_title, log_entry,
            /// log_address, log_time.
            /// </summary>
            public DataTable log_Dates_And_Entries { get; set; } = newEntriesTable();
        }

        /// <summary>
        /// The caller fills whatever it has; each member left null makes getCurrentLocationAndHours
        /// skip the lines that depend on it.
        /// </summary>
        public class one_driver_location_inputs
        {
            /// <summary>
            /// Matched against DriverNumber in driversELNEBEX, against driver_company_id from
            /// KeepTruckin, and against LoadDriver1 in loads.
            /// </summary>
            public string driverNumber_ELNEBEX { get; set; }
            /// <summary>
            /// Compared with the KeepTruckin vehicle number; when nothing matches, the first
            /// vehicle in the response is used instead.
            /// </summary>
            public string truckNumber_ELNEBEX { get; set; }
            public KeepTruckingAPI.DriverLocation_Get drivers { get; set; }
            public KeepTruckingAPI.VehicleLocation_Get vehicles { get; set; }
            public DataTable trucks_ELNEBEX { get; set; }
            public DataTable driversELNEBEX { get; set; }
            public DataTable loads { get; set; }
            public KeepTruckingAPI.LogBooks_Get logs { get; set; }
            public KeepTruckingAPI.available_times times { get; set; }
            public KeepTruckingAPI.get_Fault_Codes faults { get; set; }
        }

        /// <summary>
        /// Column order matters, because rows are later added by position (start time, type or
        /// "remark", notes, location, duration).
        /// </summary>
        private static DataTable newEntriesTable()
        {
            DataTable dt = new DataTable();
            foreach (string col in "log_date_time,log_entry_title,log_entry,log_address,log_time".Split(','))
            {
                dt.Columns.Add(col, typeof(string));
            }
            return dt;
        }

        /// <summary>
        /// Custom format with thousands separators and two decimals, e.g. 1234.5 gives "$
        /// 1,234.50".
        /// </summary>
        private static string money(double amount)
        {
            return amount.ToString("$ #,##0.00");
        }

        /// <summary>
        /// Reviews each log day. A day the truck moved needs shipping documents, a trailer number
        /// and an inspection report; every day needs the driver's signature. HOS violations and form
        /// and manner errors are listed as they come. Violations carry the suggested company fine
        /// (internalPenaltyRate) and the DOT penalty they risk (externalPenaltyRate).
        /// </summary>
        public static logs_After_Analysis getAndAnalyseLogBooks_KT(KeepTruckingAPI.LogBooks_Get logs, string MC, double internalPenaltyRate, double externalPenaltyRate)
        {
            // Returned as is when there is nothing to read, so both members stay empty.
            logs_After_Analysis result = new logs_After_Analysis();
            if (logs == null || logs.logs == null)
            {
                return result;
            }

            // Built once and appended to every finable notice; with rates 250 and 16000 it reads "
            // - Suggested fine: $ 250.00 (DOT penalty up to $ 16,000.00)".
            string fines = string.Format(" - Suggested fine: {0} (DOT penalty up to {1})", money(internalPenaltyRate), money(externalPenaltyRate));
            // Makes the driver's email appear only once, on the newest day that has one, because
            // days are visited newest first.
            bool emailListed = false;

            // Null wrappers and wrappers without a log are dropped before sorting, so the loop
            // body never sees a null log.
            foreach (KeepTruckingAPI.Log1 log in logs.logs.Where(l => l != null && l.log != null).Select(l => l.log).OrderByDescending(l => l.date))
            {
                // Prefers the name fields on the log and falls back to the embedded driver; when
                // both are missing the result is "" because Trim removes the joining space.
                string name = ((log.driver_first_name ?? (log.driver != null ? log.driver.first_name : "")) + " " + (log.driver_last_name ?? (log.driver != null ? log.driver.last_name : ""))).Trim();
                string prefix = "Date " + log.date + " : Driver  : " + name + " : ";
                double miles = 0;
                // A missing or unparsable figure leaves miles at 0, so the day then counts as
                // driven only if driving_duration is positive.
                double.TryParse(log.total_miles, out miles);
                bool drove = log.driving_duration > 0 || miles > 0;

                if (!emailListed && log.driver != null && !string.IsNullOrWhiteSpace(log.driver.email))
                {
                    result.analysed_List.Add(prefix + "Driver Email: " + log.driver.email);
                    emailListed = true;
                }
                if (drove)
                {
                    // One decimal with separators, e.g. 1234.56 miles gives "1,234.6 miles driven
                    // today".
                    result.analysed_List.Add(prefix + miles.ToString("#,##0.0") + " miles driven today");
                }
                // Checked on every day, whether or not the truck moved, and carries no fine.
                if (string.IsNullOrWhiteSpace(log.driver_signed_at))
                {
                    result.analysed_List.Add(prefix + "No Driver Signature - please certify this log");
                }
                if (drove && string.IsNullOrWhiteSpace(log.shipping_docs))
                {
                    result.analysed_List.Add(prefix + "No Shipping Documents entered" + fines);
                }
                if (drove && string.IsNullOrWhiteSpace(log.trailer_numbers))
                {
                    result.analysed_List.Add(prefix + "No Trailer Number entered" + fines);
                }
                // A null array and an empty array both count as no report.
                if (drove && (log.inspection_reports == null || log.inspection_reports.Length == 0))
                {
                    result.analysed_List.Add(prefix + "No Vehicle Inspection Report (DVIR)" + fines);
                }
                if (log.hos_violations != null)
                {
                    // Each violation becomes its own line with its start and end times and the
                    // fine suffix, so one day can add several fines.
                    foreach (KeepTruckingAPI.Hos_Violations v in log.hos_violations.Where(v => v != null && v.hos_violation != null))
                    {
                        result.analysed_List.Add(prefix + "HOS Violation: " + v.hos_violation.name + " from " + v.hos_violation.start_time + " to " + v.hos_violation.end_time + fines);
                    }
                }
                if (log.form_and_manner_errors != null)
                {
                    // Entries are untyped; Convert.ToString gives each one's string form and turns
                    // a null into "".
                    foreach (object err in log.form_and_manner_errors)
                    {
                        result.analysed_List.Add(prefix + "Form and Manner Error: " + Convert.ToString(err) + fines);
                    }
                }

                // The driver's own entries are the events and remarks that carry notes.
                if (log.events != null)
                {
                    // Only events whose notes are not blank are kept; an event without notes is
                    // dropped.
                    foreach (KeepTruckingAPI.Eventt ev in log.events.Where(x => x != null && x.eventt != null && !string.IsNullOrWhiteSpace(x.eventt.notes)).Select(x => x.eventt))
                    {
                        string duration = "";
                        DateTime st, en;
                        // The duration column stays "" unless both the start and end times parse
                        // as dates.
                        if (DateTime.TryParse(ev.start_time, out st) && DateTime.TryParse(ev.end_time, out en))
                        {
                            duration = KeepTruckingAPI.get_duration_from_seconds(st, en);
                        }
                        result.log_Dates_And_Entries.Rows.Add(ev.start_time, ev.type, ev.notes, ev.location, duration);
                    }
                }
                if (log.remarks != null)
                {
                    foreach (KeepTruckingAPI.Remark1 rm in log.remarks.Where(x => x != null && x.remark != null).Select(x => x.remark))
                    {
                        // Unlike events, remarks are kept even when their notes are blank; the
                        // title is always "remark" and there is no duration.
                        result.log_Dates_And_Entries.Rows.Add(rm.time, "remark", rm.notes, rm.location, "");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The driver's situation now, one fact a line: location, truck, duty status, hours left,
        /// shipping documents on the last log, open vehicle faults and the current load.
        /// </summary>
        public static List<string> getCurrentLocationAndHours(one_driver_location_inputs inputs, string heading = "")
        {
            List<string> lines = new List<string>();
            // A null input returns an empty list, without even the heading.
            if (inputs == null)
            {
                return lines;
            }
            if (!string.IsNullOrWhiteSpace(heading))
            {
                lines.Add(heading);
            }

            // A null driver number becomes "", and "" is then used in every match below.
            string driverNum = inputs.driverNumber_ELNEBEX ?? "";
            string eldDriverId = "";
            if (inputs.driversELNEBEX != null && inputs.driversELNEBEX.Columns.Contains("DriverNumber"))
            {
                // Single quotes are doubled so the number cannot break the filter; the matched row
                // must also have FullName, CellPhone and EmailAddress columns, because indexing a
                // missing column throws.
                DataRow[] drs = inputs.driversELNEBEX.Select("DriverNumber = '" + driverNum.Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    lines.Add("Driver: " + driverNum + " - " + drs[0]["FullName"]);
                    lines.Add("Driver Phone: " + drs[0]["CellPhone"]);
                    lines.Add("Driver Email: " + drs[0]["EmailAddress"]);
                    if (inputs.driversELNEBEX.Columns.Contains("ELD_DriverID_Number"))
                    {
                        // Stays "" when the driver is not found or the column is absent, and then
                        // only the company id can match below.
                        eldDriverId = drs[0]["ELD_DriverID_Number"].ToString();
                    }
                }
            }

            if (inputs.drivers != null && inputs.drivers.users != null)
            {
                // Matches on the KeepTruckin id taken from the driver row, or on driver_company_id
                // when that id is not blank.
                KeepTruckingAPI.Driver_Location user = inputs.drivers.users.Where(u => u != null && u.user != null).Select(u => u.user)
                    .FirstOrDefault(u => u.id.ToString() == eldDriverId || (!string.IsNullOrWhiteSpace(u.driver_company_id) && u.driver_company_id == driverNum));
                if (user != null && user.current_location != null)
                {
                    lines.Add("Location: " + user.current_location.description + " at " + user.current_location.located_at);
                }
            }

            if (inputs.vehicles != null && inputs.vehicles.vehicles != null)
            {
                // The fallback means a line is still written for the first vehicle in the response
                // when the truck number matches none.
                KeepTruckingAPI.Vehicle_Location veh = inputs.vehicles.vehicles.Where(v => v != null && v.vehicle != null).Select(v => v.vehicle)
                    .FirstOrDefault(v => v.number == inputs.truckNumber_ELNEBEX) ?? inputs.vehicles.vehicles.Where(v => v != null && v.vehicle != null).Select(v => v.vehicle).FirstOrDefault();
                if (veh != null && veh.current_location != null)
                {
                    lines.Add("Truck " + veh.number + ": " + veh.current_location.description + " | Speed: " + veh.current_location.speed);
                }
            }

            if (inputs.times != null && inputs.times.users != null)
            {
                KeepTruckingAPI.User_Times t = inputs.times.users.Where(u => u != null && u.user != null).Select(u => u.user)
                    .FirstOrDefault(u => u.id.ToString() == eldDriverId || u.driver_company_id == driverNum);
                if (t != null)
                {
                    lines.Add("Duty Status: " + t.duty_status + (t.last_hos_status != null ? " since " + t.last_hos_status.time : ""));
                    if (t.available_time != null)
                    {
                        // Each remaining allowance is turned into a readable duration by
                        // get_duration_from_seconds.
                        lines.Add("Drive Time Left: " + KeepTruckingAPI.get_duration_from_seconds(t.available_time.drive));
                        lines.Add("Shift Time Left: " + KeepTruckingAPI.get_duration_from_seconds(t.available_time.shift));
                        lines.Add("Cycle Time Left: " + KeepTruckingAPI.get_duration_from_seconds(t.available_time.cycle));
                        lines.Add("Time Until Break: " + KeepTruckingAPI.get_duration_from_seconds(t.available_time._break));
                    }
                }
            }

            if (inputs.logs != null && inputs.logs.logs != null)
            {
                // Only the newest log by date is read for the shipping documents line.
                KeepTruckingAPI.Log1 last = inputs.logs.logs.Where(l => l != null && l.log != null).Select(l => l.log).OrderByDescending(l => l.date).FirstOrDefault();
                if (last != null)
                {
                    lines.Add("Shipping Documents: " + (string.IsNullOrWhiteSpace(last.shipping_docs) ? "none entered" : last.shipping_docs) + " (log of " + last.date + ")");
                }
            }

            if (inputs.faults != null && inputs.faults.fault_codes != null)
            {
                // Counts only faults whose status is exactly "open", across every vehicle in the
                // response.
                lines.Add("Vehicle Fault Codes: " + inputs.faults.fault_codes.Count(f => f != null && f.fault_code != null && f.fault_code.status == "open"));
            }

            if (inputs.loads != null && inputs.loads.Columns.Contains("LoadDriver1"))
            {
                // Sorted by LoadDate descending, so the first row is the newest load where the
                // driver is LoadDriver1; loads held as second driver are not looked at.
                DataRow[] lds = inputs.loads.Select("LoadDriver1 = '" + driverNum.Replace("'", "''") + "'", "LoadDate DESC");
                if (lds.Length > 0)
                {
                    lines.Add("Current Load: " + lds[0]["LoadNumber"] + " (" + lds[0]["LoadDate"] + ")");
                }
            }
            return lines;
        }

        /// <summary>
        /// All active ELD drivers with where they are, their truck and speed, duty status, today's
        /// shipping documents and the open fault codes of their truck.
        /// </summary>
        public static DataTable location_hours_all(string API_Key)
        {
            // Rows are added by position, so the column order here must match the values at the
            // end of the loop; only the fault count is an int.
            DataTable dt = new DataTable();
            foreach (string col in "Driver_Number,Truck_Number,Driver_Name,Current_Phone,Current_Email,Driver_Location,Driver_Speed,Current_Event_And_Since,Shipping_Documents,Number_Of_Vehicle_Fault_Codes".Split(','))
            {
                dt.Columns.Add(col, col == "Number_Of_Vehicle_Fault_Codes" ? typeof(int) : typeof(string));
            }

            // Without users there is nothing to join on, so the other calls are skipped and an
            // empty table with its columns is returned.
            KeepTruckingAPI.Users_Get users = KeepTruckingAPI.getKT_Users("", API_Key, "", "1");
            if (users == null || users.users == null)
            {
                return dt;
            }
            KeepTruckingAPI.DriverLocation_Get locations = KeepTruckingAPI.getKT_per_driver_CurrentLocation("", API_Key, "");
            KeepTruckingAPI.VehicleLocation_Get vehicles = KeepTruckingAPI.getKT_CurrentLocation("", API_Key, "", "1");
            KeepTruckingAPI.available_times times = KeepTruckingAPI.getKT_AvailableTimes("", API_Key, "", "1");
            KeepTruckingAPI.get_Fault_Codes faults = KeepTruckingAPI.getKT_FaultCodes("", API_Key, "");
            // Used as both start_date and end_date, so only today's logs come back.
            string today = DateTime.Today.ToString("yyyyMMdd");
            KeepTruckingAPI.LogBooks_Get logs = KeepTruckingAPI.getKT_Log("", "", API_Key, "", "1", "start_date=" + today + "&end_date=" + today);
            DataTable drivers = new DataTable();
            // A failed read is swallowed and leaves a table with no columns, so every driver
            // number then falls back to driver_company_id.
            try { drivers = getData.getTableData("Drivers"); } catch { }

            foreach (KeepTruckingAPI.User1 u in users.users.Where(x => x != null && x.user != null).Select(x => x.user))
            {
                string driverNumber = u.driver_company_id ?? "";
                if (drivers.Columns.Contains("ELD_DriverID_Number"))
                {
                    // The KeepTruckin user id is written straight into the filter and compared
                    // with ELD_DriverID_Number.
                    DataRow[] found = drivers.Select("ELD_DriverID_Number = '" + u.id + "'");
                    if (found.Length > 0)
                    {
                        driverNumber = found[0]["DriverNumber"].ToString();
                    }
                }

                // Each lookup below returns null when its response or its list is missing, and
                // that column is then written as "" or 0.
                KeepTruckingAPI.Driver_Location loc = locations != null && locations.users != null ? locations.users.Where(x => x != null && x.user != null).Select(x => x.user).FirstOrDefault(x => x.id == u.id) : null;
                // The truck is found by its current driver, not by truck number, so a driver not
                // assigned to a truck gets no truck, speed or faults.
                KeepTruckingAPI.Vehicle_Location veh = vehicles != null && vehicles.vehicles != null ? vehicles.vehicles.Where(x => x != null && x.vehicle != null).Select(x => x.vehicle).FirstOrDefault(x => x.current_driver != null && x.current_driver.id == u.id) : null;
                KeepTruckingAPI.User_Times tm = times != null && times.users != null ? times.users.Where(x => x != null && x.user != null).Select(x => x.user).FirstOrDefault(x => x.id == u.id) : null;
                // Only logs that carry an embedded driver can be matched; the first one found for
                // the user is used.
                KeepTruckingAPI.Log1 log = logs != null && logs.logs != null ? logs.logs.Where(x => x != null && x.log != null && x.log.driver != null).Select(x => x.log).FirstOrDefault(x => x.driver.id == u.id) : null;
                // Counts open faults only for the matched truck's vehicle id; 0 when no truck was
                // found.
                int faultCount = veh != null && faults != null && faults.fault_codes != null ? faults.fault_codes.Count(f => f != null && f.fault_code != null && f.fault_code.vehicle != null && f.fault_code.vehicle.id == veh.id && f.fault_code.status == "open") : 0;

                dt.Rows.Add(driverNumber,
                    veh != null ? veh.number : "",
                    (u.first_name + " " + u.last_name).Trim(),
                    u.phone,
                    u.email,
                    loc != null && loc.current_location != null ? loc.current_location.description : "",
                    veh != null && veh.current_location != null ? veh.current_location.speed : "",
                    tm != null ? tm.duty_status + (tm.last_hos_status != null ? " since " + tm.last_hos_status.time : "") : u.duty_status,
                    log != null ? log.shipping_docs : "",
                    faultCount);
            }
            return dt;
        }
    }
}
