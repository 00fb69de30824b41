/*
 * Formats the time of day, durations and dates, and converts times between zones. Most members are
 * static helpers that read and write shared state on frmELNEBEX: the cached public and local IP
 * addresses, the database date in _now_CST_fromDB and the cached timeZones table. Each helper
 * fills that state lazily on first use, so callers need no set-up order. The update check compares
 * the version table in ListItems with frmELNEBEX.version_ and blocks until its background download
 * finishes. The flashers toggle control colours at most once per wall-clock second; the caller
 * stores the returned second and passes it back on the next call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using SyneRex;
using SyneRex.DataAccess;
using Dapper;

namespace SyneRex.BusinessLogic.time_settings
{
    class time
    {
        #region Fields and Properties
        private DateTime _now_CST_from_db_update;
        private DateTime _now_Computer;
        private DateTime _now_CST;
        #endregion Fields and Properties

        #region Methods

        public DateTime now_CST_from_db_update
        {
            get
            {
                return _now_CST_from_db_update;
            }
        }

        public DateTime now_Computer
        {
            get
            {
                return _now_Computer;
            }
        }

        public DateTime now_CST
        {
            get
            {
                return _now_CST;
            }
        }

        /// <summary>
        /// Picks the greeting by local hour: 0 to 11 gives morning, 12 to 17 afternoon, 18 to 23
        /// evening; for example 17:59 gives afternoon and 18:00 gives evening.
        /// </summary>
        public static string salutation()
        {
            int hour = DateTime.Now.Hour;
            String timeOfDay = "morning";
            if (hour >= 12)
            {
                if (hour < 18)
                {
                    timeOfDay = "afternoon";
                }
                else
                {
                    timeOfDay = "evening";
                }
            }

            return timeOfDay;
        }

        /// <summary>
        /// Splits a count of seconds into hours, minutes and the remainder. For example, 3725 gives
        /// 1 hour, 125 % 60... more exactly (3725 % 3600) / 60 = 2 minutes and 5 seconds, so the
        /// result is "01:02:05", or "1 hour 2 minutes 5 seconds" when showHoursMinutesSeconds is
        /// set. Zero parts are left out of the word form, so 0 gives an empty string there.
        /// </summary>
        public static string get_duration_from_seconds_2(int _duration, bool showHoursMinutesSeconds = false)
        {
            string duration = "";
            int hour = _duration / 3600;
            int minutes = (_duration % 3600) / 60;
            int seconds = _duration - (hour * 60 * 60) - (minutes * 60);
            // The "0#" format pads to at least two digits and does not cap the value, so 100 hours
            // prints as "100".
            duration = hour.ToString("0#") + ":" + minutes.ToString("0#") + ":" + seconds.ToString("0#");
            if (showHoursMinutesSeconds)
            {
                duration = ((hour > 0 ? string.Format("{0}{1}", hour, hour== 1 ? " hour" : " hours"  ) : "")
                    + (minutes > 0 ? string.Format(" {0}{1}", minutes, minutes == 1 ? " minute" : " minutes") : "")
                    + (seconds > 0 ? string.Format(" {0}{1}", seconds, seconds == 1 ? " second" : " seconds") : "")).Trim();
            }
            return duration;
        }

        /// <summary>
        /// DateTime.Parse throws on either string if it cannot be read. The cast to int drops any
        /// fractional second.
        /// </summary>
        public static string  get_duration_from_seconds_2(string start_time, string end_time)
        {
            DateTime start_date_time = DateTime.Parse(start_time);
            DateTime end_date_time=DateTime.Parse(end_time);

            int secondsInTime = (int)(end_date_time.Subtract(start_date_time).TotalSeconds);
            int hour = secondsInTime / 3600;
            int minutes = (secondsInTime % 3600) / 60;
            int seconds = secondsInTime - (hour * 60 * 60) - (minutes * 60);
            return hour.ToString("0#") + ":" + minutes.ToString("0#") + ":" + seconds.ToString("0#");
        }

        /// <summary>
        /// Uses the same arithmetic as the string overload. An end that comes before the start
        /// gives negative parts, for example "00:-01:-30" for -90 seconds.
        /// </summary>
        public static string get_duration_from_seconds_2(DateTime start_time, DateTime end_time)
        {
            DateTime start_date_time = start_time;
            DateTime end_date_time = end_time;

            int secondsInTime = (int)(end_date_time.Subtract(start_date_time).TotalSeconds);
            int hour = secondsInTime / 3600;
            int minutes = (secondsInTime % 3600) / 60;
            int seconds = secondsInTime - (hour * 60 * 60) - (minutes * 60);
            return hour.ToString("0#") + ":" + minutes.ToString("0#") + ":" + seconds.ToString("0#");
        }

        /// <summary>
        /// Holds the arguments for the column-header flasher: the grid, the two colours to swap,
        /// and the name of the column whose header cell is styled.
        /// </summary>
        public class flashThisControl
        {
            public DataGridView dgvToFlash { get; set; }
            public Color foreColor1 { get; set; }
            public Color backColor2 { get; set; }
            public string columnHeaderName { get; set; }
        };

        /// <summary>
        /// Swaps the two colours between BackColor and ForeColor, but only while the control is
        /// visible and only when the current second differs from currTimeLast. For example, last 13
        /// and now 14 toggles and returns 14; another call within second 14 changes nothing and
        /// returns 14 again. Feeding the result back in keeps a fast timer to at most one toggle
        /// per second.
        /// </summary>
        public static double controlFlasher(Control ctrlToFlash, Color foreColor, Color backColor, double currTimeLast)
        {
            double second = System.DateTime.Now.Second;
            if ((ctrlToFlash.Visible) && second != currTimeLast)
            {
                // If the background currently shows foreColor, the control goes back to the normal
                // pair. Any other background, including its starting one, turns into the inverted
                // pair.
                if (ctrlToFlash.BackColor == foreColor) {
                    ctrlToFlash.BackColor = backColor;
                    ctrlToFlash.ForeColor = foreColor;
                }
                else
                {
                    ctrlToFlash.BackColor = foreColor;
                    ctrlToFlash.ForeColor = backColor;
                }
                currTimeLast = second;
            }
            return currTimeLast;
        }

        public static double controlFlasher(flashThisControl flashDGV, double currTimeLast)
        {
            DataGridView ctrlToFlash = flashDGV.dgvToFlash;
            Color ctrlForeColor = flashDGV.foreColor1;
            Color ctrlBackColor = flashDGV.backColor2;
            // The column must exist under columnHeaderName, or the indexer returns null and
            // reading HeaderCell fails before any check runs.
            DataGridViewCellStyle ctrlHeader = ctrlToFlash.Columns[flashDGV.columnHeaderName].HeaderCell.Style;
            double second = System.DateTime.Now.Second;
            if ((ctrlToFlash.Visible) && second != currTimeLast)
            {
                if (ctrlHeader.BackColor == ctrlForeColor)
                {
                    ctrlHeader.BackColor = ctrlBackColor;
                    ctrlHeader.ForeColor = ctrlForeColor;
                }
                else
                {
                    ctrlHeader.BackColor = ctrlForeColor;
                    ctrlHeader.ForeColor = ctrlBackColor;
                }
                currTimeLast = second;
            }
            return currTimeLast;
        }

        /// <summary>
        /// Builds the window caption from the version, the carrier number, the computer name and
        /// the logged-in user. It stores the caption in frmELNEBEX.MgtTrkVersion and returns it.
        /// </summary>
        public static string coNameCaption(string company_c = "")
        {
            frmELNEBEX.MgtTrkVersion = "ManageTrucksRight : Version " + frmELNEBEX.version_ + " |  " + frmELNEBEX._MC + " - " + frmELNEBEX.thisCompName + " | ELNEBEX_User : " + SyneRex.UI.frmLogin.user_Name;
            return frmELNEBEX.MgtTrkVersion;
        }

        /// <summary>
        /// Returns a one-line description of the session: public IP, version, machine, Windows
        /// user, local IP, app user and the local time. The IP pair is looked up only when either
        /// cached value is blank, and the database date is fetched once if it has not been loaded
        /// yet.
        /// </summary>
        public static string getUserName()
        {
            string local_ip_address = "Not Found";
            if (string.IsNullOrWhiteSpace(frmELNEBEX.ip_address) || string.IsNullOrWhiteSpace(frmELNEBEX.local_ip_address))
            {
                // GetPublicIpAddress returns the public address and fills local_ip_address through
                // its out parameter, so both caches are refreshed together.
                frmELNEBEX.ip_address = GetPublicIpAddress(out local_ip_address);
                frmELNEBEX.local_ip_address = local_ip_address;
            }
            if (frmELNEBEX._now_CST_fromDB == "")
            {
                todaysDateFromUTC();
            }
            
            string computer_info = " MachineName: " + Environment.MachineName +
                    " |MachineUserName: " + Environment.UserName + 
                    " | Local IP " + frmELNEBEX.local_ip_address;
            return "IP: " + frmELNEBEX.ip_address + " Software: " + frmELNEBEX.version_ + " "
                + computer_info +" ELNEBEX_User: " + SyneRex.UI.frmLogin.user_Name + " Time: " + DateTime.Now.ToString("MM/dd/yyyy hh:mm tt");
        }

        public static bool is_software_update_available()
        {
            bool update_available = false;

            // Version strings are compared part by part as numbers, so "0.9.10" is older than
            // "1.0.0"; the newest listed version comes first.
            List<Version> sortedListItems = (from dr in getData.getTableData("ListItems").AsEnumerable()
                                            where dr["Category"].ToString() == "ELNEBEX_New"
                                            select new be<DataRow, Version>(dr, new Version(dr["Description"].ToString().Trim()))
                                             into a
                                            orderby a.vNum descending
                                            select a.vNum).ToList();
            List<string> setup_update_files = new List<string>();

            // frmELNEBEX.version_ must parse as a Version, for example "1.2.3". new Version throws
            // on a blank or malformed string, and the same holds for each Description row.
            Version previousVersion = new Version(frmELNEBEX.version_.Trim());

            // At least one ELNEBEX_New list row must exist or indexing the empty list throws.
            if (sortedListItems[0] > previousVersion)
            {
                //upgrade the software
                update_available = true;
                BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                // The download runs on a worker thread. The loop below keeps pumping UI messages
                // with Application.DoEvents, so the window stays responsive while this method
                // still does not return until the worker finishes.
                backgroundWorker1.DoWork += (s, ee) =>
                {
                    foreach (string file_name in setup_update_files)
                    {
                        new BusinessLogic.files_ftp.ftp_Download_Doc(file_name,
                            DataAccess.elnebex_update.updates_folder + "\\" + file_name, true);
                    }
                };

                backgroundWorker1.RunWorkerCompleted += (s, ee) =>
                {

                };
                backgroundWorker1.RunWorkerAsync();
                while (backgroundWorker1.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            return update_available;
        }

        /// <summary>
        /// Does the same version comparison as the bool overload but reports through a button: it
        /// is shown when a newer version is listed and hidden otherwise. A null button is allowed
        /// and skips only the visibility change.
        /// </summary>
        public static void is_software_update_available(Button btnUpdateDisplay)
        {
            List<Version> sortedListItems = (from dr in getData.getTableData("ListItems").AsEnumerable()
                                            where dr["Category"].ToString() == "ELNEBEX_New"
                                            select new be<DataRow, Version>(dr, new Version(dr["Description"].ToString().Trim()))
                                             into a
                                            orderby a.vNum descending
                                            select a.vNum).ToList();
            List<string> setup_update_files = new List<string>();

            Version previousVersion = new Version(frmELNEBEX.version_.Trim());

            if (sortedListItems[0] > previousVersion)
            {
                if (btnUpdateDisplay != null)
                {
                    btnUpdateDisplay.Visible = true;
                }
                //upgrade the software
                BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.DoWork += (s, ee) =>
                {
                    foreach (string file_name in setup_update_files)
                    {
                        new BusinessLogic.files_ftp.ftp_Download_Doc(file_name,
                            DataAccess.elnebex_update.updates_folder + "\\" + file_name, true);
                    }
                };

                backgroundWorker1.RunWorkerCompleted += (s, ee) =>
                {
                    
                };
                backgroundWorker1.RunWorkerAsync();
                while (backgroundWorker1.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            else
            {
                if (btnUpdateDisplay!=null)
                {
                    btnUpdateDisplay.Visible = false;
                }
            }
        }

        /// <summary>
        /// Takes today's date from the database server with CURDATE() and caches it in
        /// frmELNEBEX._now_CST_fromDB as yyyy-MM-dd. The query reads from tblThisCo, so that table
        /// needs at least one row; if it has none, the cached value is left as it was and returned
        /// unchanged.
        /// </summary>
        public static string todaysDateFromUTC()
        {
            DataTable dt = getData.get_dt(@"SELECT CURDATE() FROM tblThisCo LIMIT 1");
            if (dt.Rows.Count > 0)
            {
                frmELNEBEX._now_CST_fromDB = DateTime.Parse(dt.Rows[0][0].ToString()).ToString("yyyy-MM-dd");
            }
            return frmELNEBEX._now_CST_fromDB;
        }

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int conn, int val);

        /// <summary>
        /// Returns the public IP reported by ifconfig.me and sets local_ip_address to the first
        /// IPv4-shaped address found for this host. If any step throws, the out value keeps
        /// whatever it held at that point and a fixed address string is returned in place of the
        /// public IP.
        /// </summary>
        public static string GetPublicIpAddress(out string local_ip_address)
        {
            string ip_address = "Not Found";
            local_ip_address = ip_address;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://ifconfig.me");

                // A curl user agent makes the service answer with the bare address as plain text
                // rather than an HTML page. Its trailing newline is removed at the return.
                request.UserAgent = "curl"; // this simulate curl linux command

                request.Method = "GET";
                string publicIP;
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        publicIP = reader.ReadToEnd();
                    }
                }
                int description;
                InternetGetConnectedState(out description, 0);
                var hostEntry = Dns.GetHostEntry("");
                IPAddress[] addr = hostEntry.AddressList;
                // Joins the host name and every address into "host|addr1|addr2|". The regex then
                // takes the first dotted-quad match, so IPv6 entries are skipped. If no IPv4
                // address is present, the match Value is an empty string.
                string localIPAddresses = hostEntry.HostName.ToString() + "|";
                foreach (IPAddress a in addr)
                {
                    localIPAddresses += a.ToString() + "|";
                }
                try
                {
                    ip_address = Regex.Match(localIPAddresses, "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}").Value.ToString();
                }
                catch 
                { }
                local_ip_address = ip_address;

                return publicIP.Replace("\n", "");
            }
            catch (Exception ex)
            {
                
                var f = ex.Message;
                local_ip_address = ip_address;

                return "10.1.1.1"; // return it if failed
            }
        }

        
        public class IP_TimeZone_Info
        {
            public string ip { get; set; }
            public string hostname { get; set; }
            public string city { get; set; }
            public string region { get; set; }
            public string country { get; set; }
            public string loc { get; set; }
            public string org { get; set; }
            public string postal { get; set; }
            public string timezone { get; set; }
            public string readme { get; set; }
        }

        public static IP_TimeZone_Info times_and_ip()
        {
            return new IP_TimeZone_Info(); 
        }

        /// <summary>
        /// Tries the current culture first. If that fails and the text looks like n/n/n, the first
        /// two parts are swapped and the parse is retried, so "25/12/2023" is read as "12/25/2023"
        /// under a month-first culture. If both attempts fail, the result is DateTime.MinValue.
        /// </summary>
        public static DateTime toDateTime(string _date_time)
        {
            DateTime build_date;
            DateTime.TryParse(_date_time, out build_date);
            if (build_date.ToString("yyyy-MM-dd") == "0001-01-01" && System.Text.RegularExpressions.Regex.IsMatch(_date_time, @"[0-9]{1,2}/[0-9]{1,2}/[0-9]{2,4}"))
            {
                try
                {
                    string[] mmddyyyy = _date_time.Split('/');
                    DateTime.TryParse(mmddyyyy[1] + "/" + mmddyyyy[0] + "/" + mmddyyyy[2], out build_date); 
                }
                catch 
                {  }
            }

            return build_date;
        }

        /// <summary>
        /// Normalises a typed time. Four digits with no a or p become hh:mm, for example "0930"
        /// becomes 930, which the "0#:00" format prints as "09:30". One or two digits become whole
        /// hours, for example "7" gives "07:00", and values outside 0 to 23, such as "30", fall
        /// back to "08:00". Text with am or pm has its dots turned into colons, and a bare a or p
        /// is expanded, so "2.30p" gives "2:30pm".
        /// </summary>
        public static string time_Str(string t_Time)
        {
            string t_time_02 = "";
            string testHoldDouble = "";
            try
            {
                t_time_02 = t_Time;
                if (t_time_02.Contains("/") || t_time_02.Contains("-"))
                {
                    t_time_02 = formats.format.timeFormat_to_display(t_time_02);
                }
                if (Regex.IsMatch(t_time_02, @"\b\d{4}\b") && !t_time_02.ToLower().Contains("p") && !t_time_02.ToLower().Contains("a"))
                {
                    testHoldDouble = (double.Parse(t_time_02)).ToString("0#:00");
                }
                else if (t_time_02.Length < 3 && Regex.IsMatch(t_time_02, @"\b\d{1,2}\b") && !t_time_02.ToLower().Contains("p") && !t_time_02.ToLower().Contains("a"))
                {
                    double tryParse = double.Parse(t_time_02);
                    if (tryParse > -1 && tryParse < 24)
                    {
                        testHoldDouble = (double.Parse(t_time_02)).ToString("0#") + ":00";
                    }
                    else
                    {
                        testHoldDouble = "08:00";
                    }
                    
                }
                else if (t_time_02.ToLower().Contains("pm") || t_time_02.ToLower().Contains("am"))
                {
                    testHoldDouble = (t_time_02).Replace(".", ":");
                }
                else if (t_time_02.ToLower().Contains("p") || t_time_02.ToLower().Contains("a"))
                {
                    // The a/p test ignores case but Replace does not, so "2P" is left as "2P".
                    testHoldDouble = t_time_02.Replace(".", ":").Replace("a", "am").Replace("p", "pm");
                }
                else if (!t_time_02.ToLower().Contains(":"))
                {
                    testHoldDouble = t_time_02.Replace(".", ":").Replace("a", "am").Replace("p", "pm");
                }
            }
            catch
            {
                // A parse failure, or a null input that throws on Contains, gives "00:00".
                testHoldDouble = "00:00";

            }
            return testHoldDouble;
        }

        /// <summary>
        /// Adds the Amount hours listed for the zone in the TimeZones list items to the parsed
        /// time. Blank arguments return 2010-01-01. The zone table is loaded once into
        /// frmELNEBEX.timeZones and then reused. For example, an Amount of -6 turns 18:00 into
        /// 12:00.
        /// </summary>
        public static DateTime localTimeFromUTC(string dateTimeUTC, string timeZone)
        {
            DateTime output = new DateTime(2010, 1, 1);
            if (!string.IsNullOrWhiteSpace(dateTimeUTC) && !string.IsNullOrWhiteSpace(timeZone))  
            {
                DateTime dateTime;
                DateTime.TryParse(dateTimeUTC, out dateTime);
                if (frmELNEBEX.timeZones.Rows.Count < 1)
                {
                    frmELNEBEX.timeZones = getData.get_dt("SELECT * FROM tblListItems WHERE Category = 'TimeZones'");
                }
                double amount;
                // The zone is upper-cased and its quotes are doubled to fit DataTable.Select
                // syntax. A zone with no row makes [0] throw, and an Amount that does not parse
                // counts as 0 hours.
                double.TryParse(frmELNEBEX.timeZones.Select("ListItem = '" + timeZone.ToUpper().Replace("'", "''") + "'")[0]["Amount"].ToString(), out amount);

                output = dateTime.AddHours(amount);
            }
            return output;
        }

        /// <summary>
        /// This is the inverse of localTimeFromUTC: it subtracts the zone's Amount, so with -6 a
        /// local 12:00 becomes 18:00. The same defaults and lookup rules apply.
        /// </summary>
        public static DateTime localTimeToUTC(string dateTimeLocal, string timeZone)
        {
            DateTime output = new DateTime(2010, 1, 1);
            if (!string.IsNullOrWhiteSpace(dateTimeLocal)  && !string.IsNullOrWhiteSpace(timeZone))
            {
                DateTime dateTime;
                DateTime.TryParse(dateTimeLocal, out dateTime);
                if (frmELNEBEX.timeZones.Rows.Count < 1)
                {
                    frmELNEBEX.timeZones = getData.get_dt("SELECT * FROM tblListItems WHERE Category = 'TimeZones'");
                }
                double amount;
                double.TryParse(frmELNEBEX.timeZones.Select("ListItem = '" + timeZone.ToUpper().Replace("'", "''") + "'")[0]["Amount"].ToString(), out amount);

                output = dateTime.AddHours(-1 * amount);
            }
            return output;
        }

        /// <summary>
        /// Carries a zone-shifted time as text. time_output re-parses time_in on each read and
        /// falls back to 0001-01-01, and the two string properties format that result. A null
        /// time_in throws on ToString.
        /// </summary>
        public class timeZoneTimeAdjusted
        {
            public object time_in { get; set; }
            public string time_zone_in { get; set; }
            public DateTime time_output 
            {
                get
                {
                    DateTime output;
                    if (DateTime.TryParse(time_in.ToString(), out output))
                    {
                        return output;
                        
                    }
                    return new DateTime(1, 1,1 );
                }
            }
            public string time_output_str
            {
                get
                {
                    return time_output.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            public string time_output_str2
            {
                get
                {
                    return time_output.ToString("MM/dd/yyyy hh:mm tt");
                }
            }
        }

        /// <summary>
        /// Shifts a time from Central to the given zone by a fixed offset chosen from letters in
        /// the zone name. The letters are tested in the order e, c, m, p, so "EST" gives +1, "CST"
        /// 0, "MST" -1 and "PST" -2, and any name containing an e counts as Eastern. A blank zone
        /// is recorded as "CST" with no shift. Text that does not parse is stored unshifted as
        /// DateTime.MinValue.
        /// </summary>
        public static timeZoneTimeAdjusted fromCentralTime(string time_zone, object destinationTimeStringOrDate)
        {
            timeZoneTimeAdjusted output = new timeZoneTimeAdjusted();
            DateTime baseTime = new DateTime(1, 1, 1);
            bool parsed = DateTime.TryParse(destinationTimeStringOrDate.ToString(), out baseTime);
            int timeZoneDiff = 0;
            if(string.IsNullOrWhiteSpace(time_zone))
            {
                time_zone = "CST";
            }
            else if(time_zone.ToLower().Contains("e"))
            {
                timeZoneDiff = 1;
            }
            else if (time_zone.ToLower().Contains("c"))
            {
                timeZoneDiff = 0;
            }
            else if (time_zone.ToLower().Contains("m"))
            {
                timeZoneDiff = -1;
            }
            else if (time_zone.ToLower().Contains("p"))
            {
                timeZoneDiff = -2;
            }

            output.time_in = (parsed ? baseTime.AddHours(timeZoneDiff) : baseTime).ToString();
            output.time_zone_in = time_zone;

            return output;
        }
        #endregion Methods
    }
}
