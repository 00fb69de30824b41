/*
 * Wraps the ELD service's REST endpoints for one carrier and links their records to the local
 * truck, driver, load and expense data. Every fetch goes through getResponseHttp, which adds
 * default paging, sends the key in an x-api-key header and returns the raw body. The typed getters
 * rewrite JSON keys that clash with C# keywords, then let Json.NET fill the nested response
 * classes at the end of the class. getAPI_KT resolves the carrier's key and caches it in fields
 * reached through frmELNEBEX, which getELD_ID and get_logDataETC later read. Most failures are
 * swallowed, so callers get empty objects, nulls or empty tables rather than exceptions.
 */
using SyneRex.BusinessLogic.address_distance;
using SyneRex.BusinessLogic.classes;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using SyneRex.UI;
using static SyneRex.BusinessLogic.Load_Data;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.LogBooks.KeepTruckin
{
    /// <summary>
    /// Holds only static members and nested data classes and keeps no instance state. The shared
    /// state is baseURL plus the key cache fields read and written through frmELNEBEX, so getAPI_KT
    /// has to run before getELD_ID can pick a key.
    /// </summary>
    public class KeepTruckingAPI
    {
        public static string mainAPI = "YOUR_API_KEY";
        /// <summary>
        /// The service's address: the KeepTruckinBaseUrl setting (the environment variable of that
        /// name, else App.config), else the public service.
        /// </summary>
        public static string baseURL = Environment.GetEnvironmentVariable("KeepTruckinBaseUrl") ?? System.Configuration.ConfigurationManager.AppSettings["KeepTruckinBaseUrl"] ?? "https://api.keeptruckin.com/v1/";


        /// <summary>
        /// Flat row combining a driver's identity, last cycle and HOS status, available times and
        /// latest location. The four avail_* integers hold seconds, and the *_Formatted getters
        /// turn them into hh:mm:ss text on every read.
        /// </summary>
        public class driver_current_location
        {
            public string drivEmail { get; set; }
            public string drivNumber { get; set; }            
            public string drivFirstName { get; set; }
            public string drivLastName { get; set; }
            public string drivLastCycleEnd { get; set; }
            public string drivLastCycleType { get; set; }
            public string drivLastHOSstatus { get; set; }
            public string drivLastHOStime { get; set; }
            public string drivDutyStatus { get; set; }
            public int avail_Break { get; set; }
            public int avail_Cycle { get; set; }
            public int avail_Drive { get; set; }
            public int avail_Shift { get; set; }
            public string userLocationDescription { get; set; }
            public string userLocationTime { get; set; }
            public string userLocationLatLon { get; set; }
            public string userLocationSpeed { get; set; }
            public string userLocationTypeFinder { get; set; }
            public string userTruckNumber { get; set; }
            /// <summary>
            /// Worked example: an avail_Break of 1830 is 0 hours, 30 minutes and 30 seconds, so it
            /// reads as "00:30:30".
            /// </summary>
            public string avail_Break_Formatted { get { return get_duration_from_seconds(avail_Break); } }
            public string avail_Cycle_Formatted { get { return get_duration_from_seconds(avail_Cycle); } }
            public string avail_Drive_Formatted { get{return get_duration_from_seconds(avail_Drive); } }
            public string avail_Shift_Formatted { get { return get_duration_from_seconds(avail_Shift); } }
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal in the statements built below. Null
        /// becomes empty, each backslash is doubled and each quote is doubled, so O'Neil\ becomes
        /// O''Neil\\. Every value placed inside quotes in the tblTrucks, tblDrivers and tblAPI SQL
        /// of this class passes through here first.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Used only on values placed inside DataTable.Select filter strings. In those filters a
        /// literal quote is written as two quotes, so only quotes are doubled and null becomes
        /// empty.
        /// </summary>
        private static string filterEscape(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the carrier's service key. The cache string has the form key|MC and counts as
        /// valid only when it is at least five characters long and ends with a pipe plus the
        /// current frmELNEBEX._MC. For example, a cache of abc123|M77 with an MC of M77 returns
        /// abc123 without touching the database. A different MC fails the suffix test and forces a
        /// new tblAPI lookup. The result is "api" when the carrier has no KT row, and getELD_ID
        /// treats that value as having no key.
        /// </summary>
        public static string getAPI_KT()
        {
          
            string APIKey = "api";
            if (
                frmELNEBEX.API_Key_MC.Length < 5 
                || !frmELNEBEX.API_Key_MC.EndsWith("|" + frmELNEBEX._MC)
                ) {//GET API KEY FROM DATABASE

                // Reads the first KT provider row stored for the current MC; the MC is escaped
                // with sqlEscape before it goes into the quoted literal.
                DataTable dt_API = getData.get_dt("SELECT API FROM tblAPI WHERE MC_Number = '" + sqlEscape(frmELNEBEX._MC) + "' AND Provider = 'KT' LIMIT 1");

                if(dt_API.Rows.Count > 0)
                {
                    APIKey = dt_API.Rows[0]["API"].ToString();
                    // Stores the key together with its MC so a later change of carrier invalidates
                    // the cache. frmELNEBEX.API_Key is set only on this path, and getELD_ID later
                    // sends that field to the service.
                    frmELNEBEX.API_Key_MC = APIKey + "|" + frmELNEBEX._MC;
                    frmELNEBEX.API_Key = APIKey;
                }
                else
                {
                    // "api" is shorter than five characters, so the next call misses the cache and
                    // queries tblAPI again instead of caching the absence of a key.
                    frmELNEBEX.API_Key_MC = "api";
                }

            }
            else
            {
                // Cache hit: the key is the text before the first pipe of the cached key|MC value.
                APIKey = frmELNEBEX.API_Key_MC.Split('|')[0];
            }

            return APIKey;

        }

        /// <summary>
        /// Splits a count of seconds into hours, minutes and seconds using integer division, and
        /// pads each part to at least two digits. Hours are not wrapped at 24. For example, 90061
        /// gives 25 hours (90000 seconds), then 61 seconds left, which is 1 minute and 1 second, so
        /// the result is "25:01:01". A negative input gives negative parts, such as "00:-01:-01"
        /// for -61.
        /// </summary>
        public static string get_duration_from_seconds(int _duration)
        {
            int hours = _duration / 3600;
            int minutes = _duration % 3600 / 60;
            int seconds = _duration - hours * 60 * 60 - minutes * 60;
            return hours.ToString("0#") + ":" + minutes.ToString("0#") + ":" + seconds.ToString("0#");
        }

        /// <summary>
        /// Both strings go through DateTime.Parse with the current culture, so text it cannot read
        /// throws to the caller instead of giving a zero duration.
        /// </summary>
        public static string get_duration_from_seconds(string start_time, string end_time)
        {
            return get_duration_from_seconds(DateTime.Parse(start_time), DateTime.Parse(end_time));
        }

        /// <summary>
        /// The difference is end minus start, and the cast drops fractional seconds. If start comes
        /// after end, the duration formatted above is negative.
        /// </summary>
        public static string get_duration_from_seconds(DateTime start_time, DateTime end_time)
        {
            return get_duration_from_seconds((int)end_time.Subtract(start_time).TotalSeconds);
        }

        /// <summary>
        /// Catch-all shape: JsonExtensionData puts every JSON property of the object into
        /// ExtensionData, keyed by property name, with nothing mapped to fixed properties.
        /// </summary>
        public class get_data
        {
            [JsonExtensionData]
            public Dictionary<string,object> ExtensionData { get; set; }
        }

        /// <summary>
        /// Paging block that the service returns with most lists. get_Driving_Period derives the
        /// page count from total and per_page, and page_no reports the page that was returned.
        /// </summary>
        public class Pagination
        {
            public int per_page { get; set; }
            public int page_no { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        /// Turns a seconds count into words with singular or plural units. For example, "3725"
        /// gives 1 hr (3725/3600), 2 minutes (62 % 60) and 5 seconds, which reads as "1 hr 02 mins
        /// 05 secs". Minutes and seconds are padded to two digits, but hours are not. The seconds
        /// remainder may be fractional and is rounded by the "0#" format.
        /// </summary>
        public static string displayTimeLeft(string timeInSeconds)
        {
            string displayed = "";
            double seconds;
            if (double.TryParse(timeInSeconds, out seconds))
            {
                // get hours minutes and seconds 
                displayed = (int)(seconds / 60 / 60) + " hr" + (((int)(seconds / 60 / 60)) == 1 ? "" : "s") + " " + ((int)(seconds / 60 % 60)).ToString("0#") + " min" + (((int)(seconds / 60 % 60)) == 1 ? "" : "s") + " " + (seconds % 60).ToString("0#") + " sec" + ((seconds % 60) == 1 ? "" : "s");
            }
            else
            {
                // Any text that double.TryParse rejects, including null or empty, gives this
                // all-zero wording instead of an error.
                displayed = "0 hrs 0 mins 0 secs";
            }


            return displayed;
        }

        #region getHTTP RESPONSE
        /// <summary>
        /// Sends a GET to baseURL plus URL_ext and returns the raw response body. Only apikey is
        /// put on the request, as the x-api-key header. If the body cannot be read, the result is
        /// an empty string; Json.NET turns an empty string into null, so the typed getters below
        /// can return null even where they start from a new object.
        /// </summary>
        public static string getResponseHttp(
        string apikey,
        string URL_ext,
            string userName,
            string passWord
            )
        {


            string per_page_conatins = "?per_page=25&page_no=1";

            // Chooses the default paging suffix. If URL_ext already names per_page, nothing is
            // added. If it already has a query, "&per_page=25&page_no=1" is added. Otherwise
            // "?per_page=25&page_no=1" is added. For example, "vehicles" becomes
            // "vehicles?per_page=25&page_no=1", while "users/lookup?email=x" gets the ampersand
            // form. Every other method here passes per_page=100 itself, so only the lookup calls
            // get the 25-row default.
            per_page_conatins = (URL_ext.Contains("per_page=") ? "" : (URL_ext.Contains("?") && !URL_ext.Contains("per_page=") ? "&per_page=25&page_no=1" : "?per_page=25&page_no=1"));

            // Query values from callers are joined in as they are, without URL encoding, so ids
            // and emails must already be valid in a URL.
            string myURI = baseURL + URL_ext + per_page_conatins;
            string response_content = "";

            try
            {
                var client = new RestClient(myURI);
                var request = new RestRequest(Method.GET);
                request.AddHeader("postman-token", "d7bf1edd-5468-1093");
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("x-api-key", apikey);

                // The content is returned whatever the HTTP status, so an error page or error JSON
                // reaches the caller as the body. get_Driving_Period checks that text for "server
                // error" and "connection failure".
                response_content = client.Execute(request).Content.ToString();
            }
            catch (Exception ex)
            {
                // Any exception inside the request block is caught here, and the method then
                // returns the empty string it started with.
                string x = ex.Message;
            }


            return response_content;
        }

        public static string postResponseHttp()
        {
            return "";
        }
        #endregion

        #region getting classes
        /// <summary>
        /// Links the carrier's active service vehicles and drivers to local tblTrucks and
        /// tblDrivers rows by writing the service ids back. It reads only the first page of 100 of
        /// each list. Rows that are found but not fully set up get UPDATE statements, which run as
        /// one batch per list. Service records with no local match are written to
        /// missingNotFound.txt, and that file is opened. The method returns "Updated." or, when an
        /// exception escapes the inner catches, "Error Updating...".
        /// </summary>
        public static string updateELNEBEX_ELD_IDs(string _MC, string API_Key)
        {
            List<string> missing = new List<string>();

            try
            {
                //BRING IN VEHICLE AND DRIVER LIST
                get_Vehicle_Lists vehl = JsonConvert.DeserializeObject<get_Vehicle_Lists>(getResponseHttp(API_Key, "vehicles?status=active&per_page=100&page_no=1", "string userName", "string passWord").ToString());
                // The query already sets per_page=100 and page_no=1, so getResponseHttp adds no
                // paging of its own, and drivers beyond the first 100 are never seen here.
                Users_Get uslst = JsonConvert.DeserializeObject<Users_Get>(getResponseHttp(API_Key, "users?role=driver&status=active&per_page=100&page_no=1", "string userName", "string passWord").ToString());

                //CONVERT ELD STUFF TO DATATABLES
                DataTable dtvehl = new DataTable();
                DataTable dtboth_T_D = new DataTable();

                //ADD A COLUMN FOR THE STANDARIZED DEVICE NUMBER
                if (vehl != null)
                {
                    // Flattens the active vehicles into a table. The loops below read columns
                    // named after vList_Vehicle1's properties (id, vin, license_plate_number and
                    // so on). A null vehicles array throws here and is handled by the outer catch,
                    // so the run ends with the error text.
                    dtvehl = getData.CreateDataTable(vehl.vehicles.Where(a => a.vehicle.status == "active").Select(a => a.vehicle));

                    // The nested eld_device object cannot live in a flat column, so its identifier
                    // is copied into an added eld_device_calc column.
                    if (!dtvehl.Columns.Contains("eld_device_calc")) //ADD THE STANDARDIZED DEVICE NUMBER
                    {
                        dtvehl.Columns.Add("eld_device_calc");
                        foreach (System.Data.DataRow dr in dtvehl.AsEnumerable())
                        {
                            try
                            {
                                // Looks the vehicle up again by id in the parsed list. The
                                // identifier is stored only when exactly one active vehicle with
                                // that id has a device. Otherwise the cell stays empty, which
                                // later reads as an empty device id.
                                List<string> device = vehl.vehicles
                                    .Where(a => a.vehicle.status == "active")
                                    .Where(a => a.vehicle.id.ToString() == dr["id"].ToString())
                                    .Where(a => a.vehicle.eld_device != null)
                                    .Select(a => a.vehicle.eld_device.identifier).ToList();

                                if (device.Count == 1)
                                {
                                    dr["eld_device_calc"] = device[0].Trim();
                                }
                            }
                            catch { }
                        }
                    }
                  
                    //GET TRUCKS SETUP ON ELNEBEX AND TURN TO LIST 
                    DataTable dt_T = getData.get_dt("SELECT * FROM tblTrucks WHERE TrMC = '" + sqlEscape(_MC) + "' AND (TrEndDate IS NULL OR LENGTH(TrEndDate) < 3)");
                    // Collects UPDATE statements for matched trucks so they can run together after
                    // the loop.
                    List<string> dt_T_List = new List<string>();


                    //GO BY EACH ROW IN THE ELD TRUCK LIST AND TRY TO FIND A MATCHING ELNEBEX TRUCK 
                    try
                    {
                        // Matches each service vehicle to a local truck, first by device id
                        // against ELD_ID and then by VIN against TrVIN. A vehicle with an empty
                        // device id matches any local truck whose ELD_ID is an empty string. If
                        // any row throws, the loop stops with the statements gathered so far, and
                        // those still run.
                        foreach (DataRow dr in dtvehl.AsEnumerable())
                        {
                            string vehicle_id = dr["id"].ToString();
                            string vin = dr["vin"].ToString().ToUpper();
                            string plateNum = dr["license_plate_number"].ToString().ToUpper();
                            string plateState = dr["license_plate_state"].ToString().ToUpper();
                            string ELD_Dev_ID = dr["eld_device_calc"].ToString().ToUpper();
                            string make = dr["make"].ToString().ToUpper();
                            string model = dr["model"].ToString().ToUpper();
                            string year = dr["year"].ToString().ToUpper();
                            string status = dr["status"].ToString().ToUpper();


                            //FIND A DATAROW IN THE MTRTRUCKS DATATABLE THAT HAS THE SAME ELD DEVICE ID
                            DataRow[] drSelected_T = dt_T.Select("ELD_ID = '" + ELD_Dev_ID + "'");

                            //OR IF NOT FIND IT BY VIN
                            if (drSelected_T.Count() < 1)
                            {
                                // The VIN fallback uses the uppercased service VIN for an exact
                                // comparison in the DataTable filter.
                                drSelected_T = dt_T.Select("TrVIN = '" + vin + "'");
                            }

                            string dt_T_add = "";
                            if (drSelected_T.Count() > 0) //IF WE CAN FIND A MATCHING TRUCK IN ELNEBEX, THEN ADD THE SELECTED VALUES TO A LIST THAT WILL BE EXECUTED BELOW.
                            {

                                string t_Reg = drSelected_T[0]["TrRegistration"].ToString();
                                string t_State = drSelected_T[0]["TrStateReg"].ToString();

                                // Only a matched truck that lacks a registration number or
                                // registration state is updated. A truck with both filled keeps
                                // its stored values, and its ELD_TruckID_Number is not rewritten
                                // either.
                                if (string.IsNullOrWhiteSpace(t_Reg) || string.IsNullOrWhiteSpace(t_State))
                                {
                                    // Stores the service vehicle id and copies the plate and plate
                                    // state, each only when longer than one character and
                                    // otherwise NULL. When the VIN is known, rows are chosen by a
                                    // substring LIKE on TrVIN, which can touch more than one
                                    // truck. Without a VIN, the matched TruckID is used. The
                                    // carrier's TrMC limits every statement.
                                    dt_T_add = "UPDATE tblTrucks SET ELD_TruckID_Number = '" + sqlEscape(vehicle_id) + "', TrRegistration = IF(LENGTH('" + sqlEscape(plateNum) + "') > 1, '" + sqlEscape(plateNum) + "', NULL), TrStateReg = IF(LENGTH('" + sqlEscape(plateState) + "') > 1, '" + sqlEscape(plateState) + "', NULL) WHERE " + (string.IsNullOrWhiteSpace(vin) ? "TruckID = '" + sqlEscape(drSelected_T[0]["TruckID"].ToString()) + "'" : "UPPER(TrVIN) LIKE '%" + sqlEscape(vin) + "%' AND TrVIN IS NOT NULL") + " AND TrMC = '" + sqlEscape(_MC) + "'";
                                    if (!string.IsNullOrWhiteSpace(dt_T_add)) { dt_T_List.Add(dt_T_add); }
                                }

                            }

                            else
                            {
                                // The TRUCKS header line is added once, just before the first
                                // unmatched vehicle. Its tab-separated details follow.
                                if (!missing.Contains("******************************* TRUCKS *********************************************"))
                                {
                                    missing.Add("******************************* TRUCKS *********************************************");
                                }
                                missing.Add("Status: " + status + " | VIN: " + vin + " | ELD Device: " + ELD_Dev_ID + " | Plate: " + plateNum + " | State: " + plateState + " | Vehicle: " + year + " " + make + " " + model);
                            }

                        }
                    }
                    catch { }

                    if(dt_T_List.Count > 0)
                    {
                        // All truck statements are joined with semicolons and sent in a single
                        // updateQRY call, so the batch depends on that call accepting several
                        // statements at once.
                        updateData.updateQRY(String.Join(";", dt_T_List.ToArray()));
                    }
                }
                
                if (uslst != null)
                {
                    // Drops users without a first name and sorts the rest by mobile_last_active_at
                    // as text, ascending. The UPDATEs run in this order and do not re-check the
                    // local row. So when two service users match the same local driver, the values
                    // of the later one in this order are the ones kept.
                    dtboth_T_D = new DataView(getData.CreateDataTable(uslst.users.Select(a => a.user)), "NOT first_name IS NULL", "mobile_last_active_at ASC", DataViewRowState.CurrentRows).ToTable();

                    // Current local drivers of this carrier: no EndDate, or one shorter than three
                    // characters.
                    DataTable dt_D = getData.get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + sqlEscape(_MC) + "' AND (EndDate IS NULL OR LENGTH(EndDate) < 3)");
                    List<string> dt_D_ADD = new List<string>();

                    //GO BY EACH ROW IN THE ELD DRIVER LIST AND TRY TO FIND A MATCHING ELNEBEX DRIVER 
                    try
                    {
                        foreach (DataRow dr in dtboth_T_D.AsEnumerable())
                        {
                            string userId = dr["id"].ToString();
                            string email = dr["email"].ToString().Trim();
                            string phone = dr["phone"].ToString().Trim();
                            string username = dr["username"].ToString().Trim();
                            string first_name = dr["first_name"].ToString().Trim();
                            string last_name = dr["last_name"].ToString().Trim();
                            string status = dr["status"].ToString().Trim().ToUpper();



                            // A user is skipped when a local driver already has both the same ELD
                            // username and the same service id. A user with a blank username never
                            // passes that test, so it always goes on to matching.
                            if (dt_D.Select("ELD_UserName = '" + filterEscape(username) + "' AND ELD_DriverID_Number = '" + filterEscape(userId) + "'").Count() <= 0 || string.IsNullOrWhiteSpace(username))
                            {
                                // Match order: service username against ELD_UserName, then email
                                // against ELD_UserName, then phone text against CellPhone. Each
                                // comparison is exact within the filter, so phones must use the
                                // same punctuation to match.
                                DataRow[] drSelected_driver = dt_D.Select("ELD_UserName = '" + filterEscape(username) + "'");
                                if (drSelected_driver.Count() < 1)
                                {
                                    drSelected_driver = dt_D.Select("ELD_UserName = '" + filterEscape(email) + "'");
                                }

                                if (drSelected_driver.Count() < 1)
                                {
                                    drSelected_driver = dt_D.Select("CellPhone = '" + filterEscape(phone) + "'");
                                }




                                string dt_T_add = "";
                                if (drSelected_driver.Count() > 0)
                                {

                                    string t_Username = drSelected_driver[0]["ELD_UserName"].ToString();
                                    string t_UserId = drSelected_driver[0]["ELD_DriverID_Number"].ToString();
                                    // Only a matched driver that is missing its ELD username or
                                    // its service id gets an update. Drivers that are fully linked
                                    // are left as they are.
                                    if (string.IsNullOrWhiteSpace(t_Username) || string.IsNullOrWhiteSpace(t_UserId))
                                    {
                                        // Sets the service id. The ELD username becomes the
                                        // service username if it is longer than one character,
                                        // else the email if it is longer than three, else the
                                        // stored EmailAddress. Rows are chosen by a digits-only
                                        // phone substring or an email substring, together with
                                        // first and last names found by LIKE within the carrier.
                                        // For example, a service phone "(AAA) BBB-CCCC" is reduced
                                        // to "AAABBBCCCC" and compared with CellPhone stripped the
                                        // same way.
                                        dt_T_add = "UPDATE tblDrivers SET ELD_DriverID_Number = '" + sqlEscape(userId) + "', ELD_UserName = IF(LENGTH('" + sqlEscape(username) + "') > 1, '" + sqlEscape(username) + "', IF(LENGTH('" + sqlEscape(email) + "') > 3, '" + sqlEscape(email) + "', EmailAddress)) WHERE  (TRIM(REPLACE(REPLACE(REPLACE(REPLACE(CellPhone,'(',''),')',''),'-',''),' ','')) LIKE '%" + sqlEscape(phone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim()) + "%'  OR LOWER(EmailAddress) LIKE '%" + sqlEscape(email.ToLower().Trim()) + "%') AND (FirstName LIKE '%" + sqlEscape(first_name.ToUpper().Trim()) + "%' AND LastName LIKE '%" + sqlEscape(last_name.ToUpper().Trim()) + "%') AND EmailAddress IS NOT NULL AND CellPhone IS NOT NULL AND FirstName IS NOT NULL AND LastName IS NOT NULL AND MC_Number = '" + sqlEscape(_MC) + "'";
                                        // A statement is queued only when phone, first name and
                                        // last name are all present. Otherwise the user is neither
                                        // updated nor listed as missing.
                                        if (!string.IsNullOrWhiteSpace(phone) && !string.IsNullOrWhiteSpace(first_name) && !string.IsNullOrWhiteSpace(last_name))
                                        {
                                            dt_D_ADD.Add(dt_T_add);
                                        }
                                    }

                                }
                                else
                                {



                                    // The DRIVERS header is added once, before the first unmatched
                                    // driver. It appears after any truck entries because trucks
                                    // are processed first.
                                    if (!missing.Contains("******************************* DRIVERS *********************************************"))
                                    {
                                        missing.Add("******************************* DRIVERS *********************************************");
                                    }


                                    missing.Add("Status: " + status + " | Phone: " + phone + " | User_Name: " + username + " | Name: " + first_name + " " + last_name + " | Email: " + email);
                                }                                
                            }

                        }
                    }
                    catch { }

                    if (dt_D_ADD.Count > 0)
                    {
                        updateData.updateQRY(String.Join(";", dt_D_ADD.ToArray()));
                    }
              }

                if (missing.Count > 0)
                {
                    // The report is written to the missingNotFound.txt file in
                    // frmELNEBEX.doc_Destination, replacing any earlier copy, with pipes turned
                    // into tabs. It is then opened through the shell, and a failure to open it is
                    // ignored.
                    string nfdoc = frmELNEBEX.doc_Destination + "\\missingNotFound.txt";
                    string tsNF = "**********NOT FOUND OR NOT PROPERLY SETUP TRUCKS AND DRIVERS************\n" + String.Join("\n", missing.ToArray());
                    System.IO.File.WriteAllText(nfdoc, tsNF.Replace("|", "\t"));

                    try
                    {
                        Helper.openWithShell(nfdoc);
                    }
                    catch
                    {

                    }
                }

                return "Updated.";
            }
            catch (Exception ex)
            {
                string x = ex.Message;
                // An exception here means earlier batches may already have been written; the
                // caller gets only this text and no detail.
                return "Error Updating...";
            }

        }



        /// <summary>
        /// Looks up one service user. A driver company id, when given, takes priority over the
        /// email. Note that a null userDriverNumber counts as given, because it is not equal to "".
        /// The body is read into the all-string user class. A parse exception leaves the new empty
        /// user, while a body that parses to nothing replaces it with null.
        /// </summary>
        public static user getKT_User(string userEmail, string userDriverNumber, string sr_user, string API_Key, string MC)
        {
            user uInfo = new user();

            string DriverByName = "users/lookup?driver_company_id=" + userDriverNumber;
                string UserByEmail = "users/lookup?email=" + userEmail;

            if (userDriverNumber != "") { UserByEmail = DriverByName; }

            string resp = getResponseHttp(API_Key, UserByEmail, "string userName", "string passWord");

            try { uInfo = JsonConvert.DeserializeObject<user>(resp); } catch { }

            
            return uInfo;
        }



        /// <summary>
        /// Reads one page of up to 100 active drivers. This method starts from null rather than a
        /// new object, so a parse failure or empty body returns null, and callers check both the
        /// result and its users array.
        /// </summary>
        public static Users_Get getKT_Users(string str_user, string API_Key, string MC, string page_number = "1")
        {
            Users_Get users_List = null;
            string resp = getResponseHttp(API_Key, "users?role=driver&status=active&per_page=100&page_no=" + page_number, "", "");

            try { users_List = JsonConvert.DeserializeObject<Users_Get>(resp); } catch { }

            
            return users_List; 
        }

        #region GET LOGS
        /// <summary>
        /// Builds logs?driver_ids=ID&amp;RANGE&amp;per_page=100&amp;page_no=N, leaving out the
        /// driver or range part when it is empty. logsDateRange is inserted as it is, so it must
        /// already be in key=value query form. The request is sent before the key length is
        /// checked. A key of three characters or fewer, such as "api", gives an empty LogBooks_Get.
        /// </summary>
        public static LogBooks_Get getKT_Log(string userEmailOrELD_id, string sr_log, string API_Key, string MC, string page_number = "1", string logsDateRange = ""
            )
        {
            string resp = getResponseHttp(API_Key, "logs?" + (userEmailOrELD_id != "" ? "driver_ids=" + userEmailOrELD_id + "&" : "") + (logsDateRange != "" ? logsDateRange + "&" : "") + "per_page=100&page_no=" + page_number, "string userName", "string passWord");

            //rename "event" to "eventt"
            string removeString = "\"event\":";
            // event is a C# keyword, so the Events class exposes eventt. Each exact "event": key
            // text in the body is renamed before deserializing so those objects fill in.
            string replaceString = "\"eventt\":";
            LogBooks_Get logs = new LogBooks_Get();

            if (API_Key.Length > 3)
            {
                try
                {
                    logs = JsonConvert.DeserializeObject<LogBooks_Get>(resp.ToString().Replace(removeString, replaceString));
                }
                catch { }

            }
            
            return logs;
        }
        #endregion

        /// <summary>
        /// Reads the first page of up to 100 vehicle locations. Calls with three arguments bind
        /// here and not to the overload below, because C# prefers the candidate that needs no
        /// default argument. Parse failures return an empty VehicleLocation_Get.
        /// </summary>
        public static VehicleLocation_Get getKT_CurrentLocation(string str_currLoc, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "vehicle_locations?per_page=100&page_no=1", "", "");

            VehicleLocation_Get results = new VehicleLocation_Get();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<VehicleLocation_Get>(resp);
                }
                catch { }

            }
            return results;
        }

        /// <summary>
        /// Same as the overload above, but reads any page; it is reached only when the page number
        /// is passed explicitly.
        /// </summary>
        public static VehicleLocation_Get getKT_CurrentLocation(string str_currLoc, string API_Key, string MC, string pageNumber = "1")
        {
            string resp = getResponseHttp(API_Key, "vehicle_locations?per_page=100&page_no=" + pageNumber, "", "");

            VehicleLocation_Get results = new VehicleLocation_Get();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<VehicleLocation_Get>(resp);
                }
                catch { }

            }
            return results;
        }



        /// <summary>
        /// Available_Time names its field _break because break is a C# keyword. Every occurrence of
        /// the text break in the whole body is rewritten before parsing so that key maps onto it.
        /// The same rewrite is applied in the getters below, including those whose shapes have no
        /// such field.
        /// </summary>
        public static available_times getKT_AvailableTimes(string str_availTimes, string API_Key, string MC, string pageNumber = "1")
        {
            string resp = getResponseHttp(API_Key, "available_time?per_page=100&page_no=" + pageNumber, "", "");

            available_times results = new available_times();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<available_times>(resp.Replace("break", "_break"));
                }
                catch { }

            }
            return results;
        }
        /// <summary>
        /// First page of up to 100 daily HOS summaries. It returns an empty object for short keys
        /// or parse failures.
        /// </summary>
        public static get_hours_of_service getKT_HoursOfService(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "hours_of_service?per_page=100&page_no=1", "", "");

            get_hours_of_service results = new get_hours_of_service();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_hours_of_service>(resp.Replace("break", "_break"));
                }
                catch { }

            }
            return results;
        }
        /// <summary>
        /// First page of up to 100 HOS violations. hos_Hos_Violation holds its times as DateTime,
        /// so a null or unreadable time makes the whole parse fail and returns the empty object.
        /// </summary>
        public static get_HOS_Violations getKT_HOSViolations(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "hos_violations?per_page=100&page_no=1", "", "");

            get_HOS_Violations results = new get_HOS_Violations();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_HOS_Violations>(resp.Replace("break", "_break"));
                }
                catch { }

            }
            return results;
        }
        /// <summary>
        /// get_Fault_Codes reads per_page, page_no and total from the top level of the body, not
        /// from a pagination object.
        /// </summary>
        public static get_Fault_Codes getKT_FaultCodes(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "fault_codes?per_page=100&page_no=1", "", "");

            get_Fault_Codes results = new get_Fault_Codes();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_Fault_Codes>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }


        /// <summary>
        /// First page of up to 100 fuel purchases, read into get_Fuel_Purchases; the results start
        /// as a new empty object.
        /// </summary>
        public static get_Fuel_Purchases getKT_FuelPurchases(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "fuel_purchases?per_page=100&page_no=1", "", "");

            get_Fuel_Purchases results = new get_Fuel_Purchases();

            if (API_Key.Length > 3)
            {

                try
                {
                    results = JsonConvert.DeserializeObject<get_Fuel_Purchases>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }



        /// <summary>
        /// The scorecard_summary endpoint returns driver_performance_rollups, which
        /// get_Driver_Performance maps.
        /// </summary>
        public static get_Driver_Performance getKT_DriverPerformance(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "scorecard_summary?per_page=100&page_no=1"
            , "", "");

            get_Driver_Performance results = new get_Driver_Performance();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_Driver_Performance>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }



        public static get_Driver_Performance_Events getKT_DriverPerformanceEvents(string str_availTimes, string API_Key, string MC)
        {
            // The event type, the date window and the empty driver and vehicle filters are fixed
            // in the query text, so every call asks for the same hard_brake window.
            string resp = getResponseHttp(API_Key, "driver_performance_events?driver_ids=&vehicle_ids=&event_types=hard_brake&start_date=20201201&end_date=20201228&per_page=100&page_no=1", "", "");

            get_Driver_Performance_Events results = new get_Driver_Performance_Events();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_Driver_Performance_Events>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }

        /// <summary>
        /// First page of up to 100 driving periods for all drivers and all types.
        /// get_Driving_Period is the version that filters and walks every page.
        /// </summary>
        public static get_Driving_Periods getKT_Driving_Periods(string str_availTimes, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "driving_periods?per_page=100&page_no=1", "", ""
            );

            get_Driving_Periods results = new get_Driving_Periods();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_Driving_Periods>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }



        /// <summary>
        /// Reads one page of vehicles of any status. getELD_ID reads page one of this list to find
        /// a truck's service id.
        /// </summary>
        public static get_Vehicle_Lists getKT_Vehicle_Lists(string str_availTimes, string API_Key, string MC, string page_number = "1")
        {
            string resp = getResponseHttp(API_Key, "vehicles?per_page=100&page_no=" + page_number, "", ""
            );

            get_Vehicle_Lists results = new get_Vehicle_Lists();

            if (API_Key.Length > 3)
            {
                try
                {
                    results = JsonConvert.DeserializeObject<get_Vehicle_Lists>(resp.Replace("break", "_break"));
                }
                catch { }
                

            }
            return results;
        }



        /// <summary>
        /// Builds a table of one driver's driving periods of the given type between two dates. It
        /// walks every page, and for "driving" it also adds the pc and ym types. It then adds
        /// readable time, duration, driver and vehicle columns, with rows sorted by start_time
        /// descending. It returns an empty table on error text, a short key, a parse failure or a
        /// missing list or pagination block. Unparsable input dates throw to the caller.
        /// </summary>
        public static DataTable get_Driving_Period(get_driving_period_inputs _inputs)
        {
            DataTable dt_ready2return = new DataTable();

            DateTime _start_date = DateTime.Parse(_inputs._start_date);
            DateTime _end_date = DateTime.Parse(_inputs._end_date);
            string _api = _inputs._api;
            string _eld_driver_id = _inputs._eld_driver_id;
            // The service takes its date filters as yyyyMMdd, so only the calendar day of each
            // input is sent.
            string start_date = _start_date.ToString("yyyyMMdd");
            string end_date = _end_date.ToString("yyyyMMdd");
            string status_type = _inputs._status_type;
            string status_type_pc = "pc";
            string status_type_ym = "ym";
            string pageNumber = "1";


            string resp1 = getResponseHttp(_api, "driving_periods?driver_ids=" + _eld_driver_id + "&type=" + status_type + "&start_date=" + start_date + "&end_date=" + end_date + "&per_page=100&page_no=" + pageNumber, "", "");
            string resp2 = "";
            string resp3 = "";

            // These checks run after the first request has already been sent. A key shorter than
            // four characters, such as "api", also ends the method here.
            if (
                resp1.ToString().ToLower().Contains("server error")
                || resp1.ToString().ToLower().Contains("connection failure")
                || _api.Length < 4
                ) { return dt_ready2return; }

            get_Driving_Periods driving_Periods = new get_Driving_Periods();

            try
            {
                driving_Periods = JsonConvert.DeserializeObject<get_Driving_Periods>(resp1.ToString());
            }
            catch
            {
                return dt_ready2return;
            }


            if (driving_Periods == null 
                || driving_Periods.driving_periods == null || driving_Periods.pagination == null)
            {
                return dt_ready2return;
            }



            int total = driving_Periods.pagination.total;
            int per_page = driving_Periods.pagination.per_page;
            int page_number = driving_Periods.pagination.page_no;

            // Page count is the ceiling of total / per_page. For example, total 230 with per_page
            // 100 gives 2 full pages plus 1 for the remainder, so 3. A per_page of zero would
            // throw here, outside any catch, and reach the caller.
            int total_pages = total / per_page + ((total % per_page) > 0 ? 1 : 0);

            // Unwraps each {"driving_period": {...}} wrapper so the list holds the period objects
            // themselves.
            List<Driving_Period> logsList = driving_Periods.driving_periods.Cast<Driving_Periods>().Select(t => t.driving_period).ToList();

            if (total_pages > 1) //more pages to be read
            {
                // Fetches pages 2 through N with the same filters. A page that fails to download
                // or parse is skipped silently, so the result can be partial without any sign of
                // it.
                for (int i = 2; i <= total_pages; i++)
                {

                    pageNumber = i.ToString();
                    try
                    {
                        get_Driving_Periods dp = JsonConvert.DeserializeObject<get_Driving_Periods>(getResponseHttp(_api, "driving_periods?driver_ids=" + _eld_driver_id + "&type=" + status_type + "&start_date=" + start_date + "&end_date=" + end_date + "&per_page=100&page_no=" + pageNumber, "", "").ToString());
                        if (dp != null)
                        {
                            IEnumerable<Driving_Period> logsListnext = dp.driving_periods.Cast<Driving_Periods>().Select(t => t.driving_period);
                            logsList.AddRange(logsListnext.ToList());
                        }
                        
                    }
                    catch { }
                }


            }

            #region /// get pc & ym statuses for driving if vehicle is in motion
            // Driving requests also bring in the pc and ym period types, first page and then any
            // further pages, and add them all to the same list.
            if (status_type == "driving")
            {
                pageNumber = "1";
                resp2 = getResponseHttp(_api, "driving_periods?driver_ids=" + _eld_driver_id + "&type=" + status_type_pc + "&start_date=" + start_date + "&end_date=" + end_date + "&per_page=100&page_no=" + pageNumber, "", "");
                resp3 = getResponseHttp(_api, "driving_periods?driver_ids=" + _eld_driver_id + "&type=" + status_type_ym + "&start_date=" + start_date + "&end_date=" + end_date + "&per_page=100&page_no=" + pageNumber, "", "");


                List<string> resp23 = new List<string>() { resp2, resp3 };
                List<string> resp23Types = new List<string>() { status_type_pc, status_type_ym };
                if (resp23 != null)
                {
                    for (int i = 0; i < resp23.Count; i++)
                    {
                        string currentResp = resp23[i];
                        // Overwriting status_type here is what makes the later page requests ask
                        // for the pc or ym type instead of driving.
                        status_type = resp23Types[i];

                        try
                        {

                            driving_Periods = JsonConvert.DeserializeObject<get_Driving_Periods>(currentResp.ToString());

                            total = driving_Periods.pagination.total;
                            per_page = driving_Periods.pagination.per_page;
                            page_number = driving_Periods.pagination.page_no;
                            total_pages = total / per_page + ((total % per_page) > 0 ? 1 : 0);
                            IEnumerable<Driving_Period> logsList23 = driving_Periods.driving_periods.Cast<Driving_Periods>().Select(t => t.driving_period);
                            logsList.AddRange(logsList23.ToList());

                            // Extra pc and ym pages are fetched only when a driver id was given.
                            // Any exception in this block drops the rest of that type but keeps
                            // the periods already added.
                            if (total_pages > 1) //more pages to be read
                            {
                                for (int j = 2; j <= total_pages; j++)
                                {

                                    pageNumber = j.ToString();
                                    if (!string.IsNullOrWhiteSpace(_eld_driver_id))
                                    {
                                        IEnumerable<Driving_Period> logsListnext = JsonConvert.DeserializeObject<get_Driving_Periods>(getResponseHttp(_api, "driving_periods?driver_ids=" + _eld_driver_id + "&type=" + status_type + "&start_date=" + start_date + "&end_date=" + end_date + "&per_page=100&page_no=" + pageNumber, "", "").ToString()).driving_periods.Cast<Driving_Periods>().Select(t => t.driving_period);
                                        logsList.AddRange(logsListnext.ToList());
                                    }
                                       
                                }
                            }
                        }
                        catch { }
                    }
                }

            }
            #endregion

            // Column names follow Driving_Period's properties, which lets the code below read id,
            // start_time, end_time and duration by name.
            DataTable dt = getData.CreateDataTable(logsList);

            dt.Columns.AddRange(new DataColumn[] {
            new DataColumn("_start_time_CST", typeof(string))
            ,new DataColumn("_end_time_CST", typeof(string))
            ,new DataColumn("How_Long", typeof(string))
            ,new DataColumn("driverELD_IDNum", typeof(string))
            ,new DataColumn("driverNum", typeof(string))
            ,new DataColumn("vehicleELD_IDNum", typeof(string))
            ,new DataColumn("vehicleNum", typeof(string))
            ,new DataColumn("vehicleVINNum", typeof(string))
            ,new DataColumn("driver_First_Name", typeof(string))
            ,new DataColumn("driver_Last_Name", typeof(string))
            ,new DataColumn("driver_Email", typeof(string))
            ,new DataColumn("driver_UserName", typeof(string))
            });

            

            // Rows with a null id are removed, and the rest are sorted by start_time as text,
            // newest first for uniform ISO-style stamps.
            dt = new DataView(dt, "NOT id IS NULL", "start_time DESC", DataViewRowState.CurrentRows).ToTable();


            foreach (DataRow lg in dt.AsEnumerable())
            {
                // The duration text is parsed as a double and cut to whole seconds, with blank
                // counting as 0. For example, "5400.7" becomes 5400, which reads as "01:30:00".
                string duration = get_duration_from_seconds(string.IsNullOrWhiteSpace(lg["duration"].ToString()) ? 0 : (int)(Double.Parse(lg["duration"].ToString())));
                string id = lg["id"].ToString();
                // Finds the source period by start_time and id to reach its nested driver and
                // vehicle, which the flat table cannot hold. Every remaining row came from
                // logsList, so there is at least one match. When a period appears twice, such as
                // under two types, the first one found is used.
                var driverObj = logsList.Where(dp => dp.start_time == lg["start_time"].ToString() && dp.id == lg["id"].ToString()).Select(dp => new
                {
                    driverELD_ID = dp.driver != null ? dp.driver.id : ""
                    , driverNumber = dp.driver != null ? dp.driver.driver_company_id : ""
                    , truckELD_ID = dp.vehicle != null ? dp.vehicle.id : 0
                    , truckNumber = dp.vehicle != null ? dp.vehicle.number : ""
                    , truckVINNumber = dp.vehicle != null ? dp.vehicle.vin : ""
                    , driverFirstName = dp.driver != null ? dp.driver.first_name : ""
                    , driverLastName = dp.driver != null ? dp.driver.last_name : ""
                    , driverEmail = dp.driver != null ? dp.driver.email : ""
                    , driverUserName = dp.driver != null ? dp.driver.username : ""
                }).ToList();

                // AddHours(0) leaves the time unchanged, so despite the CST column names the value
                // is the parsed start time written as MM/dd/yyyy HH:mm:ss. DateTime.Parse converts
                // text carrying an offset into the machine's local time.
                lg["_start_time_CST"] =  string.IsNullOrWhiteSpace(lg["start_time"].ToString()) ? "" : DateTime.Parse(lg["start_time"].ToString()).AddHours(0).ToString("MM/dd/yyyy HH:mm:ss");
                lg["_end_time_CST"] = string.IsNullOrWhiteSpace(lg["end_time"].ToString()) ? "" : DateTime.Parse(lg["end_time"].ToString()).AddHours(0).ToString("MM/dd/yyyy HH:mm:ss");
                lg["How_Long"] = duration;
                lg["driverNum"] = driverObj[0].driverNumber;
                lg["vehicleNum"] = driverObj[0].truckNumber;
                lg["driverELD_IDNum"] = driverObj[0].driverELD_ID;
                // The vehicle id is an int, so a period without a vehicle stores 0 here, not an
                // empty string.
                lg["vehicleELD_IDNum"] = driverObj[0].truckELD_ID;
                lg["vehicleVINNum"] = driverObj[0].truckVINNumber;
                lg["driver_First_Name"] = driverObj[0].driverFirstName;
                lg["driver_Last_Name"] = driverObj[0].driverLastName;
                lg["driver_Email"] = driverObj[0].driverEmail;
                lg["driver_UserName"] = driverObj[0].driverUserName;

            }

            dt_ready2return = dt;
            return dt_ready2return;
        }


        #endregion

        #region getting classes based on driver_ids then dates





        /// <summary>
        /// Fetches one page of up to 100 HOS violations for the given driver ids, filtered by start
        /// time. The bounds are reduced to yyyyMMdd days. Unparsable dates throw before any
        /// request, because the parsing is outside the try.
        /// </summary>
        public static get_HOS_Violations getKT_per_driver_HOSViolations(string driver_ids, string min_start_time, string max_start_time, string API_Key, string MC)
        {
            string min_start_time_formatted = DateTime.Parse(min_start_time).ToString("yyyyMMdd");
            string max_start_time_formatted = DateTime.Parse(max_start_time).ToString("yyyyMMdd");
            string resp = getResponseHttp(API_Key, "hos_violations?driver_ids=" + driver_ids + "&min_start_time=" + min_start_time_formatted + "&max_start_time=" + max_start_time_formatted + "&per_page=100&page_no=1", "", "");

            get_HOS_Violations results = new get_HOS_Violations();

            try
            {
                results = JsonConvert.DeserializeObject<get_HOS_Violations>(resp.Replace("break", "_break"));
            }
            catch { }
            
            return results;
        }
        /// <summary>
        /// Daily HOS summaries for the given drivers and day range. A parse failure keeps the empty
        /// object created first.
        /// </summary>
        public static get_hours_of_service getKT_per_driver_HoursOfService(string driver_ids, string start_date, string end_date, string API_Key, string MC)
        {
            string start_date_formatted = DateTime.Parse(start_date).ToString("yyyyMMdd");
            string end_date_formatted = DateTime.Parse(end_date).ToString("yyyyMMdd");
            string resp = getResponseHttp(API_Key, "hours_of_service?driver_ids=" + driver_ids + "&start_date=" + start_date_formatted + "&end_date=" + end_date_formatted + "&per_page=100&page_no=1", "", "");

            get_hours_of_service results = new get_hours_of_service();

            try
            {
                results = JsonConvert.DeserializeObject<get_hours_of_service>(resp.Replace("break", "_break"));
            }
            catch { }

            
            return results;
        }

        /// <summary>
        /// Latest location of the given vehicles. A parse exception returns an empty
        /// VehicleLocation_Get, while an empty body yields null.
        /// </summary>
        public static VehicleLocation_Get getKT_per_vehicle_CurrentLocation(string vehicle_ids, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "vehicle_locations?vehicle_ids=" + vehicle_ids + "&per_page=100&page_no=1", "", "");

            try
            {
                return JsonConvert.DeserializeObject<VehicleLocation_Get>(resp);
            }
            catch { return new VehicleLocation_Get(); }



        }

        /// <summary>
        /// Driver locations are read from a users array, so DriverLocation_Get mirrors that shape
        /// and not the vehicle one.
        /// </summary>
        public static DriverLocation_Get getKT_per_driver_CurrentLocation(string driver_ids, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "driver_locations?driver_ids=" + driver_ids + "&per_page=100&page_no=1", "", "");

            try
            {
                return JsonConvert.DeserializeObject<DriverLocation_Get>(resp);
            }
            catch { return new DriverLocation_Get(); }
        }

        /// <summary>
        /// Per-driver logs for a day range. It applies the same event-to-eventt rename as getKT_Log
        /// but always sends the request and has no key-length check.
        /// </summary>
        public static LogBooks_Get getKT_per_driver_Log(string driver_ids, string start_date, string end_date, string API_Key, string MC)
        {
            string start_date_formatted = DateTime.Parse(start_date).ToString("yyyyMMdd");
            string end_date_formatted = DateTime.Parse(end_date).ToString("yyyyMMdd");
            string resp = getResponseHttp(API_Key, "logs?driver_ids=" + driver_ids + "&start_date=" + start_date_formatted + "&end_date=" + end_date_formatted + "&per_page=100&page_no=1", "", "");

            string removeString = "\"event\":";
            string replaceString = "\"eventt\":";
            

            try
            {
                return JsonConvert.DeserializeObject<LogBooks_Get>(resp.ToString().Replace(removeString, replaceString));
            }
            catch { return new LogBooks_Get(); }
        }


        /// <summary>
        /// Fault codes for the given vehicle ids; a failure returns an empty get_Fault_Codes.
        /// </summary>
        public static get_Fault_Codes getKT_per_vehicle_FaultCodes(string vehicle_ids, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "fault_codes?vehicle_ids=" + vehicle_ids + "&per_page=100&page_no=1", "", "");

            try
            {
                return JsonConvert.DeserializeObject<get_Fault_Codes>(resp.Replace("break", "_break"));
            }
            catch { return new get_Fault_Codes(); }
        }
        /// <summary>
        /// Available time for the given drivers, using the same break rewrite as
        /// getKT_AvailableTimes.
        /// </summary>
        public static available_times getKT_per_driver_AvailableTimes(string driver_ids, string API_Key, string MC)
        {
            string resp = getResponseHttp(API_Key, "available_time?driver_ids=" + driver_ids + "&per_page=100&page_no=1", "", "");

            try
            {
                return JsonConvert.DeserializeObject<available_times>(resp.Replace("break", "_break"));
            }
            catch
            { return new available_times(); }
        }

        /// <summary>
        /// Gathers one driver's and one truck's service data for a date range, then estimates time
        /// at fuel stops and load stops. Service ids come from getELD_ID. Each service fetch is
        /// guarded separately, so a failing one only leaves its field null. Fuel expenses and load
        /// stops are matched against driving-period end times (arrivals) and start times
        /// (departures). Any other exception shows an alert and returns the partly filled response.
        /// The progress text is always cleared.
        /// </summary>
        public static get_logDataETC_response get_logDataETC(string driverNumber, string truckNumber, string startDate, string endDate, double internalPenaltyRate = 10, double externalPenaltyRate = 100)
        {
            get_logDataETC_response response = new get_logDataETC_response();

            try
            {
                // Starts the progress display that the finally block ends by clearing
                // frmProcessCounter.processingStatement.
                showAlert.getProcessingCounter("LOG ANALYSIS: DRIVER " + driverNumber.ToUpper(), "Please wait while we analyse the selected logs.", 500);

                // These literal ids are replaced a few lines below by getELD_ID's results. When
                // getELD_ID finds no key or no match, the ids used become empty strings.
                string driverEldID = "1989504";
                string truckEldID = "506870";
                string start_date = startDate;
                string end_date = endDate;
                string API_Key = getAPI_KT();

                KT_ID eldIds = getELD_ID(driverNumber, truckNumber);
                driverEldID = eldIds.driver_id;
                truckEldID = eldIds.truck_id;

                get_HOS_Violations hos_violations = null;
                get_hours_of_service hours_of_service = null;
                VehicleLocation_Get vehicle_location = null;
                DriverLocation_Get driver_location = null;
                LogBooks_Get logs = null;
                get_Fault_Codes fault_codes = null;
                DataTable dt_driving_periods = new DataTable();
                available_times available_time = null;

                // Each fetch gets its own try, so one failing endpoint leaves only its own field
                // null while the others continue.
                try { hos_violations = getKT_per_driver_HOSViolations(driverEldID, start_date, end_date, API_Key, ""); } catch { }
                try { hours_of_service = getKT_per_driver_HoursOfService(driverEldID, start_date, end_date, API_Key, ""); } catch { }
                try { vehicle_location = getKT_per_vehicle_CurrentLocation(truckEldID, API_Key, ""); } catch { }
                try { driver_location = getKT_per_driver_CurrentLocation(driverEldID, API_Key, ""); } catch { }
                try { logs = getKT_per_driver_Log(driverEldID, start_date, end_date, API_Key, ""); } catch { }
                try { fault_codes = getKT_per_vehicle_FaultCodes(truckEldID, API_Key, ""); } catch { }
                try
                {
                    // Asks for driving periods, which also brings in the pc and ym types. The
                    // matching below depends on the _start_time_CST, _end_time_CST, origin and
                    // destination columns of this table.
                    dt_driving_periods = get_Driving_Period(new get_driving_period_inputs()
                    {
                        _eld_driver_id = driverEldID,
                        _start_date = start_date,
                        _end_date = end_date,
                        _api = API_Key,
                        _status_type = "driving"
                    });
                }
                catch { }
                try { available_time = getKT_per_driver_AvailableTimes(driverEldID, API_Key, ""); } catch { }

                response.hours_of_service = hours_of_service;
                response.hos_violations = hos_violations;
                response.vehicle_location = vehicle_location;
                response.driver_location = driver_location;
                response.logs = logs;
                response.fault_codes = fault_codes;
                response.driving_periods = dt_driving_periods;
                response.available_time = available_time;
                response.internalPenaltyRate = internalPenaltyRate;
                response.externalPenaltyRate = externalPenaltyRate;

                // Local loads and expenses for the same driver and date range supply the scheduled
                // stops and fuel purchases to compare against.
                List<Load> loads = getData.getLoads_List(start_date, end_date, driverNumber, "");
                List<ExpenseForm> expenses = getData.getExpenses_List(start_date, end_date, driverNumber, "");

                List<arrivalDepartureTimes> stopsList = new List<arrivalDepartureTimes>();
                List<arrivalDepartureTimes> fuelList = new List<arrivalDepartureTimes>();

                // Starting values for the stop search. A period must end after
                // lastStopDepartureTime to count as an arrival, and the search moves this bound
                // forward as stops are resolved.
                DateTime lastStopDepartureTime = new DateTime(2010, 1, 1);
                DateTime thisStopArrivalTime = new DateTime(2010, 1, 1);

                #region FUEL STOPS
                string fuelInfo = "***  FUEL INFO ***\n";

                // Only expenses whose type contains "Fuel" and that have a time become fuel stops.
                // An unparsable expense date throws into the outer catch and ends the analysis,
                // even for expenses without a time.
                foreach (ExpenseForm expense in expenses)
                {
                    if (!string.IsNullOrWhiteSpace(expense.dSelectExpenseType) && expense.dSelectExpenseType.Contains("Fuel"))
                    {
                        string fuelAddress = expense.dExpenseLocation.ToUpper().Trim();
                        DateTime fuelDate = DateTime.Parse(expense.dExpenseDate);

                        if (!string.IsNullOrWhiteSpace(expense.dExpenseTime))
                        {
                            // Joins the expense's date part with its time part to get the purchase
                            // moment used as the center of the window.
                            DateTime fuelDateTime = DateTime.Parse(DateTime.Parse(expense.dExpenseDate).ToString("yyyy-MM-dd") + " " + DateTime.Parse(expense.dExpenseTime).ToString("HH:mm:ss"));

                            // A period counts as a fuel arrival when its destination and the
                            // expense location contain each other either way, and it ends more
                            // than 160 minutes before and less than 100 minutes after the
                            // purchase. For a purchase at 14:00, that is between 11:20 and 15:40.
                            // A blank end time counts as now, and a blank destination passes the
                            // address test, since every string contains the empty string.
                            List<string> fuelArrivals = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                                         let endTimeCalculated = string.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString())
                                                         let logAddress = lg["destination"].ToString().ToUpper()
                                                         where (logAddress.Trim().Contains(fuelAddress) || fuelAddress.Contains(logAddress.Trim()))
                                                            && (endTimeCalculated < fuelDateTime.AddMinutes(100) && endTimeCalculated > fuelDateTime.AddMinutes(-160))
                                                         select endTimeCalculated.ToString()).ToList();

                            List<string> fuelDepartures = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                                           let startTimeCalculated = string.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString())
                                                           let logAddress = lg["origin"].ToString().ToUpper()
                                                           where (logAddress.Trim().Contains(fuelAddress) || fuelAddress.Contains(logAddress.Trim()))
                                                              && (startTimeCalculated < fuelDateTime.AddMinutes(100) && startTimeCalculated > fuelDateTime.AddMinutes(-160))
                                                           select startTimeCalculated.ToString()).ToList();

                            // The latest arrival and the latest departure inside the window are
                            // taken. Either stays empty when nothing matched, and then timeAtStop
                            // is 0.
                            arrivalDepartureTimes fuelStop = new arrivalDepartureTimes()
                            {
                                stopNumber = "Fuel Stop",
                                stopAddress = fuelAddress,
                                stopDateTimeScheduled = fuelDateTime.ToString(),
                                stopDateTimeArrivalELD = fuelArrivals.Count > 0 ? fuelArrivals.OrderBy(a => DateTime.Parse(a)).Last() : "",
                                stopDateTimeDepartELD = fuelDepartures.Count > 0 ? fuelDepartures.OrderBy(d => DateTime.Parse(d)).Last() : ""
                            };
                            fuelList.Add(fuelStop);
                        }
                    }
                }

                response.arrival_departure_times_Fuel = fuelList;

                foreach (arrivalDepartureTimes fuelStop in fuelList)
                {
                    // Each fuel line lists stop, address, scheduled time, ELD arrival, ELD
                    // departure and minutes at the stop, separated by pipes.
                    fuelInfo = fuelInfo + fuelStop.stopNumber + " | " + fuelStop.stopAddress + " | " + fuelStop.stopDateTimeScheduled + " | " + fuelStop.stopDateTimeArrivalELD + " | " + fuelStop.stopDateTimeDepartELD + " | " + fuelStop.timeAtStop.ToString("#,##0") + " minutes\n";
                }
                fuelInfo += "*** END ***";
                #endregion

                #region LOAD STOPS
                // Each load is turned into a one-row table so its Stop1 to Stop12 columns, with
                // their _Date and _Time partners, can be read by name. Blank stop addresses are
                // skipped.
                foreach (Load load in loads)
                {
                    DataTable dtLoad = getData.CreateDataTable(new List<Load>() { load });

                    for (int i = 1; i <= 12; i++)
                    {
                        string stopAdrr = dtLoad.Rows[0][string.Format("Stop{0}", i)].ToString();

                        if (!string.IsNullOrWhiteSpace(stopAdrr))
                        {
                            string stopDate = DateTime.Parse(dtLoad.Rows[0][string.Format("Stop{0}_Date", i)].ToString()).ToString("yyyy-MM-dd");
                            string stopTime = dtLoad.Rows[0][string.Format("Stop{0}_Time", i)].ToString();
                            // The city is the second comma-separated part. For example, "STREET,
                            // CITY, ST 12345" gives "CITY". An address with no comma throws into
                            // the outer catch. string.Contains is case-sensitive, so the city
                            // matches only when its case agrees with the uppercased log address.
                            string loadCity = stopAdrr.Split(',')[1].Trim();

                            //FIRST STOP: START LOOKING AN HOUR BEFORE THE FIRST ARRIVAL OF THE DAY
                            if (i == 1)
                            {
                                // For the first stop of each load, the lower bound is reset to an
                                // hour before the earliest arrival on the scheduled day. Only
                                // destinations with exactly three comma parts are used, matched by
                                // the first five-digit number or by city. Two addresses with no
                                // five-digit number both yield empty text, so they count as a zip
                                // match.
                                List<string> firstArrivals = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                                              let logAddress = lg["destination"].ToString().ToUpper().Split(',')
                                                              let endTimeCalculated = string.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString())
                                                              where logAddress.Length == 3
                                                              where (Regex.Match(lg["destination"].ToString().ToUpper(), @"\d{5}").Value == Regex.Match(stopAdrr, @"\d{5}").Value
                                                                     || logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(logAddress[1].Trim()))
                                                                 && endTimeCalculated.ToString("yyyy-MM-dd") == DateTime.Parse(stopDate).ToString("yyyy-MM-dd")
                                                              select endTimeCalculated.ToString()).ToList();

                                if (firstArrivals.Count > 0)
                                {
                                    lastStopDepartureTime = firstArrivals.Min(a => DateTime.Parse(a)).AddMinutes(-60);
                                }
                            }

                            //ARRIVAL BY ZIP CODE, OR BY CITY
                            List<string> arrivals = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                                     let endTimeCalculated = string.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString())
                                                     where Regex.Match(lg["destination"].ToString().ToUpper(), @"\d{5}").Value == Regex.Match(stopAdrr, @"\d{5}").Value
                                                        && endTimeCalculated > lastStopDepartureTime
                                                     select endTimeCalculated.ToString()).ToList();

                            if (arrivals.Count < 1)
                            {
                                arrivals = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                            let logAddress = lg["destination"].ToString().ToUpper().Split(',')
                                            let endTimeCalculated = string.IsNullOrWhiteSpace(lg["_end_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_end_time_CST"].ToString())
                                            where logAddress.Length == 3
                                            where (logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(logAddress[1].Trim()))
                                               && endTimeCalculated > lastStopDepartureTime
                                            select endTimeCalculated.ToString()).ToList();
                            }

                            if (arrivals.Count > 0)
                            {
                                // The latest candidate becomes this stop's arrival. When none is
                                // found, the previous stop's arrival stays in place and still
                                // limits the departure search below.
                                thisStopArrivalTime = DateTime.Parse(arrivals.OrderBy(a => DateTime.Parse(a)).Last());
                            }

                            //DEPARTURE BY ZIP CODE, OR BY CITY
                            List<string> departures = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                                       let startTimeCalculated = string.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString())
                                                       where Regex.Match(lg["origin"].ToString().ToUpper(), @"\d{5}").Value == Regex.Match(stopAdrr, @"\d{5}").Value
                                                          && startTimeCalculated > lastStopDepartureTime
                                                          && startTimeCalculated > thisStopArrivalTime
                                                       select lg["_start_time_CST"].ToString()).ToList();

                            if (departures.Count < 1)
                            {
                                departures = (from DataRow lg in dt_driving_periods.AsEnumerable()
                                              let startTimeCalculated = string.IsNullOrWhiteSpace(lg["_start_time_CST"].ToString()) ? DateTime.Now : DateTime.Parse(lg["_start_time_CST"].ToString())
                                              let logAddress = lg["origin"].ToString().ToUpper().Split(',')
                                              where logAddress.Length == 3
                                              where (logAddress[1].Trim().Contains(loadCity) || loadCity.Contains(logAddress[1].Trim()))
                                                 && startTimeCalculated > lastStopDepartureTime
                                                 && startTimeCalculated > thisStopArrivalTime
                                              select lg["_start_time_CST"].ToString()).ToList();
                            }

                            // LastOrDefault leaves the arrival or departure null when nothing
                            // matched, and timeAtStop then reports 0.
                            arrivalDepartureTimes stop = new arrivalDepartureTimes()
                            {
                                loadNumber = load.LoadNumber,
                                stopNumber = string.Format("Stop {0}", i),
                                stopAddress = stopAdrr,
                                stopDateTimeScheduled = stopDate + " " + stopTime,
                                stopDateTimeArrivalELD = arrivals.OrderBy(a => DateTime.Parse(a)).LastOrDefault(),
                                stopDateTimeDepartELD = departures.OrderBy(d => DateTime.Parse(d)).LastOrDefault()
                            };
                            stopsList.Add(stop);

                            // The next stop searches after this stop's departure, or after its
                            // arrival when it has no departure. With neither, the bound is
                            // unchanged, so a missed stop does not move the search forward.
                            if (!string.IsNullOrWhiteSpace(stop.stopDateTimeDepartELD))
                            {
                                lastStopDepartureTime = DateTime.Parse(stop.stopDateTimeDepartELD);
                            }
                            else if (!string.IsNullOrWhiteSpace(stop.stopDateTimeArrivalELD))
                            {
                                lastStopDepartureTime = DateTime.Parse(stop.stopDateTimeArrivalELD);
                            }
                        }
                    }
                }

                string stopsInfo = "***  LOAD INFO ***\n";
                response.arrival_departure_times_Stops = stopsList;

                foreach (arrivalDepartureTimes stop in stopsList)
                {
                    stopsInfo = stopsInfo + stop.loadNumber + " | " + stop.stopNumber + " | " + stop.stopAddress + " | " + stop.stopDateTimeScheduled + " | " + stop.stopDateTimeArrivalELD + " | " + stop.stopDateTimeDepartELD + " | " + stop.timeAtStop.ToString("#,##0") + " minutes\n";
                }
                stopsInfo += "*** END ***";
                #endregion

                // stops_times and fuel_times hold the readable pipe-separated summaries, and the
                // lists above hold the same data as objects.
                response.stops_times = stopsInfo;
                response.fuel_times = fuelInfo;
            }
            catch (Exception ex)
            {
                showAlert.msg_Info(ex.Message + "\n\nPlease make sure that your settings for both the Driver and Truck are accurate on ELNEBEX.", "LOG ANALYSIS ERROR");
            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }

            return response;
        }


        /// <summary>
        /// One scheduled stop compared with the times taken from driving periods, all kept as text.
        /// Times are parsed only when timeAtStop is read.
        /// </summary>
        public class arrivalDepartureTimes
        {
            public string loadNumber { get; set; }
            public string stopNumber { get; set; }
            public string stopAddress { get; set; }
            public string stopDateTimeScheduled { get; set; }
            public string stopDateTimeArrivalELD { get; set; }
            public string stopDateTimeDepartELD { get; set; }
            /// <summary>
            /// Minutes from arrival to departure, for example 10:00 to 11:30 gives 90. It is 0
            /// unless both times parse and both come after the fixed cutoff in the code, which
            /// keeps the method's starting bounds out of the result. A departure earlier than the
            /// arrival gives a negative value.
            /// </summary>
            public double timeAtStop
            {
                get
                {
                    double timeAt = 0;

                    if (DateTime.TryParse(stopDateTimeArrivalELD, out DateTime arrival) && DateTime.TryParse(stopDateTimeDepartELD, out DateTime depart) && arrival > new DateTime(2020, 01, 01) && depart > new DateTime(2020, 01, 01))
                    {
                        timeAt = depart.Subtract(arrival).TotalMinutes;
                    }

                    return timeAt;
                }
            }
        }

        /// <summary>
        /// Input bundle for get_Driving_Period. The dates are any text DateTime.Parse accepts, _api
        /// is the service key, and _status_type is the period type, where "driving" also pulls in
        /// pc and ym.
        /// </summary>
        public class get_driving_period_inputs
        {
            public string _start_date { get; set; }
            public string _end_date { get; set; }
            public string _api { get; set; }
            public string _status_type { get; set; }
            public string _eld_driver_id { get; set; }
            public string _eld_truck_id { get; set; }
        }

        /// <summary>
        /// Result of get_logDataETC. The raw service objects may be null when their fetch failed.
        /// The derived getters below run their analysis again on every read.
        /// </summary>
        public class get_logDataETC_response
        {
            public LogBooks_Get logs { get; set; }
            public DataTable driving_periods { get; set; }
            public get_HOS_Violations hos_violations { get; set; }
            public get_hours_of_service hours_of_service { get; set; }
            public VehicleLocation_Get vehicle_location { get; set; }
            public DriverLocation_Get driver_location { get; set; }
            public get_Fault_Codes fault_codes { get; set; }
            public available_times available_time { get; set; }

            /// <summary>
            /// Defaults that get_logDataETC always overwrites with its own arguments, which have
            /// the same default values.
            /// </summary>
            public double internalPenaltyRate { get; set; } = 10;
            public double externalPenaltyRate { get; set; } = 100;

            public string stops_times { get; set; }
            public string fuel_times { get; set; }
            public string service_times { get; set; }

            public List<arrivalDepartureTimes> arrival_departure_times_Stops { get; set; }
            public List<arrivalDepartureTimes> arrival_departure_times_Fuel { get; set; }
            public List<arrivalDepartureTimes> arrival_departure_times_Service { get; set; }

            /// <summary>
            /// Calls get_Driver_Logs.getAndAnalyseLogBooks_KT on each read, with the current
            /// frmELNEBEX._MC and the stored penalty rates. It caches nothing, so every access
            /// repeats the analysis.
            /// </summary>
            public get_Driver_Logs.logs_After_Analysis Logs_after_analysis
            {
                get
                {
                    return get_Driver_Logs.getAndAnalyseLogBooks_KT(logs, frmELNEBEX._MC, internalPenaltyRate, externalPenaltyRate);
                }
            }

            /// <summary>
            /// Single-column table with one row per analysed entry. Reading it references
            /// Logs_after_analysis up to three times, and each reference reruns the analysis.
            /// </summary>
            public DataTable dt_after_analysis
            {

                get
                {
                   
                    DataTable dtlogs_after = new DataTable();
                    dtlogs_after.Columns.Add(new DataColumn("Entry", typeof(string)));
                    List<string> listLogsAfter = new List<string>();
                    if (Logs_after_analysis != null && Logs_after_analysis.analysed_List != null)
                    {
                        listLogsAfter = Logs_after_analysis.analysed_List;

                        if (listLogsAfter.Count > 0)
                        {
                            foreach (string li in listLogsAfter)
                            {
                                dtlogs_after.Rows.Add(li);
                            }
                        }
                    }
                    return dtlogs_after;
                }
            }
        }

        #region GET ELD ID

        /// <summary>
        /// Resolves the service driver id and truck id for a local driver number and truck number.
        /// Stored ELD ids in the local Drivers and Trucks tables are used first. When one is empty
        /// but the local row exists, the first page of 100 service drivers or vehicles is searched
        /// instead. It returns an empty KT_ID when both inputs are blank or no key is configured,
        /// and an empty string for whichever id stays unresolved.
        /// </summary>
        public static KT_ID getELD_ID(string driverNumber = "", string truckNumber = "")
        {
            KT_ID eld = new KT_ID();

            if (string.IsNullOrWhiteSpace(driverNumber) && string.IsNullOrWhiteSpace(truckNumber)) { return eld; }

            string driverEldID = "1989504";
            string truckEldID = "506870";

            string API_Key = getAPI_KT();
            // "api" is the value getAPI_KT returns when the carrier has no key row.
            if (string.IsNullOrWhiteSpace(API_Key) || API_Key.ToLower() == "api") { return eld; } //no api key


            DataTable dt_D = getData.getTableData("Drivers");
            DataTable dt_T = getData.getTableData("Trucks");

            // Despite their names, dt_T_Selected holds the matching Drivers rows and dt_D_Selected
            // holds the matching Trucks rows. The rest of the method reads them through drDriver
            // and drVehicle.
            DataRow[] dt_T_Selected = dt_D.Select("DriverNumber = '" + driverNumber + "'");
            DataRow[] dt_D_Selected = dt_T.Select("TrNumber = '" + truckNumber + "'");

            if (dt_T_Selected.Count() > 0)
            {
                driverEldID = dt_T_Selected[0]["ELD_DriverID_Number"].ToString();
            }
            else
            {
                driverEldID = "";
            }

            if (dt_D_Selected.Count() > 0)
            {
                truckEldID = dt_D_Selected[0]["ELD_TruckID_Number"].ToString();
            }
            else
            {
                truckEldID = "";
            }

            string truckID = truckEldID;
            string driverID = driverEldID;
            DataRow[] drVehicle = dt_D_Selected;
            DataRow[] drDriver = dt_T_Selected;

            if (driverID == "" && drDriver.Count() > 0)
            {


                // Sends frmELNEBEX.API_Key, which getAPI_KT sets only when it reads the key from
                // the database.
                Users_Get uslst = KeepTruckingAPI.getKT_Users("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");

                if (uslst != null && uslst.users != null)
                {
                    //GO THROUGH THE USER LIST ANS TRY TO FIND A MATCH
                    foreach (User mUser in uslst.users)
                    {
                        if (mUser.user != null)
                        {
                            int userId = mUser.user.id;
                            string first_name = mUser.user.first_name.ToUpper().Trim();
                            string last_name = mUser.user.last_name.ToUpper().Trim();
                            string email = (mUser.user.email != null ? mUser.user.email.ToLower().Trim() : "");
                            string username = (mUser.user.username != null ? mUser.user.username.ToLower().Trim() : "");
                            string driver_id = (mUser.user.driver_company_id != null ? mUser.user.driver_company_id.ToUpper().Trim() : "");


                            string l_DriNum = drDriver[0]["DriverNumber"].ToString().ToUpper().Trim();
                            string l_DriFName = drDriver[0]["FirstName"].ToString().ToUpper().Trim();
                            string l_DriLName = drDriver[0]["LastName"].ToString().ToUpper().Trim();
                            string l_DriEmail = drDriver[0]["EmailAddress"].ToString().ToLower().Trim();
                            string l_DriName = drDriver[0]["FullName"].ToString().ToUpper().Trim();


                            //EXCLUDED USERNAME.... USING DRIVER_ID
                            if ((l_DriNum.Contains(driver_id) && driver_id != "") || (
                                (l_DriName.Contains(first_name) && l_DriName.Contains(last_name)) ||
                                (l_DriEmail.Contains(email) && email != "")
                                ))
                            {
                                driverID = userId.ToString();
                            }

                        }
                    }
                }


            }



            //TRUCKS ELD
            if (truckID == "" && drVehicle.Count() > 0)
            {


                // Only the first page of up to 100 vehicles is searched, whatever their status.
                get_Vehicle_Lists truckLst = KeepTruckingAPI.getKT_Vehicle_Lists("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");

                if (truckLst != null && truckLst.vehicles != null)
                {
                    //GO THROUGH THE VEHICLE LIST AND TRY TO FIND A MATCH
                    foreach (vList_Vehicle truckList in truckLst.vehicles)
                    {
                        if (truckList.vehicle != null)
                        {

                            int id = truckList.vehicle.id;
                            // Letters and digits only are kept from the service VIN, as produced
                            // by format.getAlphaNumericOnly, and the result is uppercased.
                            string vin = format.getAlphaNumericOnly.Invoke(truckList.vehicle.vin).ToUpper().Trim();
                            string num = (truckList.vehicle.number != null ? truckList.vehicle.number.ToUpper().Trim() : "");


                            string l_TrNum = drVehicle[0]["TrNumber"].ToString().ToUpper().Trim();
                            string l_TrVIN = drVehicle[0]["TrVIN"].ToString().ToUpper().Trim();


                            // Matches when the service unit number or the cleaned VIN is inside
                            // the local TrNumber or TrVIN. Empty values are excluded, and the last
                            // match in the list wins.
                            if ((l_TrNum.Contains(num) && num != "")
                                || (l_TrVIN.Contains(vin) && vin != ""))
                            {
                                truckID = id.ToString();
                            }

                        }
                    }
                }


            }

            eld.driver_id = driverID;
            eld.truck_id = truckID;


            return eld;

        }

        /// <summary>
        /// Pair of service ids as strings, where an empty string means the id was not resolved.
        /// </summary>
        public class KT_ID
        {
            public string driver_id { get; set; }
            public string truck_id { get; set; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Shape of a single user lookup. Every field is text so mixed JSON values all fit.
        /// external_ids is ignored because the service sends it as an array, which cannot be read
        /// into a string property.
        /// </summary>
        public class user
        {
            public string id { get; set; }
            public string email { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string phone { get; set; }
            public string phone_ext { get; set; }
            public string time_zone { get; set; }
            public string metric_units { get; set; }
            public string carrier_name { get; set; }
            public string carrier_street { get; set; }
            public string carrier_city { get; set; }
            public string carrier_state { get; set; }
            public string carrier_zip { get; set; }
            public string violation_alerts { get; set; }
            public string terminal_street { get; set; }
            public string terminal_city { get; set; }
            public string terminal_state { get; set; }
            public string terminal_zip { get; set; }
            public string cycle { get; set; }
            public string exception_24_hour_restart { get; set; }
            public string exception_8_hour_break { get; set; }
            public string exception_wait_time { get; set; }
            public string exception_short_haul { get; set; }
            public string exception_ca_farm_school_bus { get; set; }
            public string cycle2 { get; set; }
            public string exception_24_hour_restart2 { get; set; }
            public string exception_8_hour_break2 { get; set; }
            public string exception_wait_time2 { get; set; }
            public string exception_short_haul2 { get; set; }
            public string exception_ca_farm_school_bus2 { get; set; }
            public string export_combined { get; set; }
            public string export_recap { get; set; }
            public string export_odometers { get; set; }
            public string username { get; set; }
            public string driver_company_id { get; set; }
            public string minute_logs { get; set; }
            public string duty_status { get; set; }
            public string eld_mode { get; set; }
            public string drivers_license_number { get; set; }
            public string drivers_license_state { get; set; }
            public string yard_moves_enabled { get; set; }
            public string personal_conveyance_enabled { get; set; }
            public string role { get; set; }
            public string mobile_last_active_at { get; set; }
            public string mobile_current_sign_in_at { get; set; }
            public string mobile_last_sign_in_at { get; set; }
            public string web_last_active_at { get; set; }
            public string status { get; set; }
            public string web_current_sign_in_at { get; set; }
            public string web_last_sign_in_at { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
            [JsonIgnore]
            public string external_ids { get; set; }
        }

        public class LogBooks_Get
        {
            public Log[] logs { get; set; }
            public Pagination pagination { get; set; }

        }

        /// <summary>
        /// A list of users plus paging. Each entry is wrapped as {"user": {...}}, which is why User
        /// holds a User1.
        /// </summary>
        public class Users_Get
        {
            public User[] users { get; set; }
            public Pagination pagination { get; set; }
        }


        public class User  //{"users":[],"pagination":{"per_page":100,"page_no":1,"total":0}}
        {
            public User1 user { get; set; }
        }

        /// <summary>
        /// Full driver record from the user list. updateELNEBEX_ELD_IDs flattens these into a table
        /// and reads id, email, phone, username, names, status and mobile_last_active_at.
        /// </summary>
        public class User1
        {
            public int id { get; set; }
            public string email { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string phone { get; set; }
            public string phone_ext { get; set; }
            public string time_zone { get; set; }
            public bool metric_units { get; set; }
            public string carrier_name { get; set; }
            public string carrier_street { get; set; }
            public string carrier_city { get; set; }
            public string carrier_state { get; set; }
            public string carrier_zip { get; set; }
            public string violation_alerts { get; set; }
            public string terminal_street { get; set; }
            public string terminal_city { get; set; }
            public string terminal_state { get; set; }
            public string terminal_zip { get; set; }
            public string cycle { get; set; }
            public bool exception_24_hour_restart { get; set; }
            public bool exception_8_hour_break { get; set; }
            public bool exception_wait_time { get; set; }
            public bool exception_short_haul { get; set; }
            public bool exception_ca_farm_school_bus { get; set; }
            public object cycle2 { get; set; }
            public bool exception_24_hour_restart2 { get; set; }
            public bool exception_8_hour_break2 { get; set; }
            public bool exception_wait_time2 { get; set; }
            public bool exception_short_haul2 { get; set; }
            public bool exception_ca_farm_school_bus2 { get; set; }
            public bool export_combined { get; set; }
            public bool export_recap { get; set; }
            public bool export_odometers { get; set; }
            public string username { get; set; }
            public string driver_company_id { get; set; }
            public bool minute_logs { get; set; }
            public string duty_status { get; set; }
            public string eld_mode { get; set; }
            public string drivers_license_number { get; set; }
            public string drivers_license_state { get; set; }
            public bool yard_moves_enabled { get; set; }
            public bool personal_conveyance_enabled { get; set; }
            public bool manual_driving_enabled { get; set; }
            public string mobile_last_active_at { get; set; }
            public string mobile_current_sign_in_at { get; set; }
            public string mobile_last_sign_in_at { get; set; }
            public string web_last_active_at { get; set; }
            public string role { get; set; }
            public string status { get; set; }
            public string web_current_sign_in_at { get; set; }
            public string web_last_sign_in_at { get; set; }
            public object[] external_ids { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
        }

        //LOG BOOKS//

        public class Log  //{"logs":[],"pagination":{"per_page":100,"page_no":1,"total":0}}//
        {
            public Log1 log { get; set; }
        }

        /// <summary>
        /// One daily log. Its durations are integers, and its nested arrays use the same
        /// one-property wrapper style as the other lists.
        /// </summary>
        public class Log1
        {
            public int id { get; set; }
            public string date { get; set; }
            public string total_miles { get; set; }
            public bool metric_units { get; set; }
            public string driver_signed_at { get; set; }
            public string driver_signature_url { get; set; }
            public string time_zone { get; set; }
            public string cycle { get; set; }
            public string driver_first_name { get; set; }
            public string driver_last_name { get; set; }
            public string carrier_name { get; set; }
            public string carrier_street { get; set; }
            public string carrier_city { get; set; }
            public string carrier_state { get; set; }
            public string carrier_zip { get; set; }
            public string terminal_street { get; set; }
            public string terminal_city { get; set; }
            public string terminal_state { get; set; }
            public string terminal_zip { get; set; }
            public string notes { get; set; }
            public string driver_company_id { get; set; }
            public string origin { get; set; }
            public string destination { get; set; }
            public bool exception_24_hour_restart { get; set; }
            public bool exception_8_hour_break { get; set; }
            public bool exception_wait_time { get; set; }
            public bool exception_short_haul { get; set; }
            public bool short_haul { get; set; }
            public string eld_mode { get; set; }
            public object[] co_driver_full_names { get; set; }
            public Odometers odometers { get; set; }
            public string trailer_numbers { get; set; }
            public string vehicle_numbers { get; set; }
            public int off_duty_duration { get; set; }
            public int on_duty_duration { get; set; }
            public int sleeper_duration { get; set; }
            public int driving_duration { get; set; }
            public int waiting_duration { get; set; }

            public Driver driver { get; set; }
            public Vehicle[] vehicles { get; set; }
            public Co_Drivers[] co_drivers { get; set; }
            public Remark[] remarks { get; set; }
            public Cycle_Restarts[] cycle_restarts { get; set; }
            public string shipping_docs { get; set; }
            public object[] form_and_manner_errors { get; set; }
            public Hos_Violations[] hos_violations { get; set; }
            public Events[] events { get; set; }

            public Inspection_Reports[] inspection_reports { get; set; }
        }

        /// <summary>
        /// Has no properties, so any odometers object in the JSON is accepted and nothing from it
        /// is kept.
        /// </summary>
        public class Odometers
        {
        }

        public class Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        public class Vehicle
        {
            public Vehicle1 vehicle { get; set; }
        }

        public class Vehicle1
        {
            public int id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public bool metric_units { get; set; }
        }

        public class Co_Drivers
        {
            public Co_Driver co_driver { get; set; }
        }

        public class Co_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        public class Remark
        {
            public Remark1 remark { get; set; }
        }

        public class Remark1
        {
            public int id { get; set; }
            public string time { get; set; }
            public string notes { get; set; }
            public string location { get; set; }
        }

        public class Cycle_Restarts
        {
            public Cycle_Restart cycle_restart { get; set; }
        }

        public class Cycle_Restart
        {
            public int id { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
            public string type { get; set; }
            public string name { get; set; }

        }

        public class Hos_Violations
        {
            public Hos_Violation hos_violation { get; set; }
        }

        public class Hos_Violation
        {
            public int id { get; set; }
            public string type { get; set; }
            public string name { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
        }

        public class Events
        {
            //RENAME EVENT TO EVENTT
            public Eventt eventt { get; set; }
        }

        /// <summary>
        /// A log event that the raw event key is renamed to reach; the times stay as the text the
        /// service sent.
        /// </summary>
        public class Eventt
        {
            public long id { get; set; }
            public string type { get; set; }
            public string notes { get; set; }
            public string location { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
        }



        public class Inspection_Reports
        {
            public Inspection_Report inspection_report { get; set; }
        }

        public class Inspection_Report
        {
            public int id { get; set; }
            public string date { get; set; }
            public string time { get; set; }
            public string odometer { get; set; }
            public string carrier_name { get; set; }
            public string vehicle_number { get; set; }
            public string[] trailer_nums { get; set; }
            public string location { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string status { get; set; }
            public string mechanic_signed_at { get; set; }
            public string mechanic_signature_url { get; set; }
            public string driver_signed_at { get; set; }
            public string driver_signature_url { get; set; }
            public string reviewer_signed_at { get; set; }
            public string reviewer_signature_url { get; set; }
            public Defect[] defects { get; set; }
        }

        public class Defect
        {
            public Defect1 defect { get; set; }
        }

        public class Defect1
        {
            public int id { get; set; }
            public string area { get; set; }
            public string category { get; set; }
            public string notes { get; set; }
        }




        /// <summary>
        /// Vehicle location list. Each vehicle wraps its current location and current driver, and
        /// the location values are all text.
        /// </summary>
        public class VehicleLocation_Get 
        {
            public Vehicle_Vehicle[] vehicles { get; set; }
            public Pagination pagination { get; set; }
        }

        public class Vehicle_Vehicle
        {
            public Vehicle_Location vehicle { get; set; }
        }


        public class Vehicle_Location
        {
            public int id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public Current_Location current_location { get; set; }
            public Current_Driver current_driver { get; set; }
        }

        public class Current_Location
        {
            public string id { get; set; }
            public string lat { get; set; }
            public string lon { get; set; }
            public string description { get; set; }
            public string located_at { get; set; }
            public string bearing { get; set; }
            public string type { get; set; }
            public string speed { get; set; }
            public string engine_hours { get; set; }
            public string fuel { get; set; }
            public string odometer { get; set; }
        }

        public class Current_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        /// <summary>
        /// Driver locations come back under a users key, each user carrying a current location and
        /// current vehicle.
        /// </summary>
        public class DriverLocation_Get
        {
            public Driver_Driver[] users { get; set; }
            public Pagination pagination { get; set; }
        }

        public class Driver_Driver
        {
            public Driver_Location user { get; set; }
        }



        public class current_location
        {
            public string id { get; set; }
            public string lat { get; set; }
            public string lon { get; set; }
            public string located_at { get; set; }
            public string description { get; set; }


        }

        public class current_vehicle
        {
            public string id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
        }

        public class Driver_Location
        {
            public long id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
            public current_location current_location { get; set; }
            public current_vehicle current_vehicle { get; set; }
        }



        public class available_times
        {
            public User_available_times[] users { get; set; }
            public Pagination pagination { get; set; }
        }

        public class User_available_times
        {
            public User_Times user { get; set; }
        }

        /// <summary>
        /// Per-driver available time. Available_Time holds whole seconds, and Recap holds per-day
        /// on-duty and driving durations as doubles.
        /// </summary>
        public class User_Times
        {
            public string duty_status { get; set; }
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
            public Available_Time available_time { get; set; }
            public Recap recap { get; set; }
            public Last_Hos_Status last_hos_status { get; set; }
            public Last_Cycle_Reset last_cycle_reset { get; set; }


        }

        public class Available_Time
        {
            public int cycle { get; set; }
            public int shift { get; set; }
            public int drive { get; set; }
            /// <summary>
            /// Receives the JSON break key only because the getters rewrite that text to _break
            /// before parsing.
            /// </summary>
            public int _break { get; set; }
        }

        public class Recap
        {
            public On_Duty_Duration[] on_duty_duration { get; set; }
            public Driving_Duration[] driving_duration { get; set; }
            public int seconds_available { get; set; }
            public int seconds_tomorrow { get; set; }
        }

        public class On_Duty_Duration
        {
            public string date { get; set; }
            public double duration { get; set; }
        }

        public class Driving_Duration
        {
            public string date { get; set; }
            public double duration { get; set; }
        }

        public class Last_Hos_Status
        {
            public string status { get; set; }
            public string time { get; set; }
        }

        public class Last_Cycle_Reset
        {
            public string type { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
        }

        public class get_hours_of_service
        {
            public Hours_Of_Services[] hours_of_services { get; set; }
            public Pagination pagination { get; set; }
        }

        public class Hours_Of_Services
        {
            public Hours_Of_Service hours_of_service { get; set; }
        }

        /// <summary>
        /// Daily HOS totals per driver, as integers, in the same unit as the log durations.
        /// </summary>
        public class Hours_Of_Service
        {

            public int id { get; set; }
            public string date { get; set; }
            public int off_duty_duration { get; set; }
            public int on_duty_duration { get; set; }
            public int sleeper_duration { get; set; }
            public int driving_duration { get; set; }
            public int waiting_duration{ get; set; }
            public Driver driver { get; set; }


        }

        public class get_HOS_Violations
        {
            public hos_Hos_Violations[] hos_violations { get; set; }

            public Pagination pagination { get; set; }
        }

        public class hos_Hos_Violations
        {
            public hos_Hos_Violation hos_violation { get; set; }
        }

        /// <summary>
        /// The times are DateTime, so Json.NET parses them itself, and a null or unreadable value
        /// makes the whole response fall back to an empty object.
        /// </summary>
        public class hos_Hos_Violation
        {
            public int id { get; set; }
            public string type { get; set; }
            public DateTime start_time { get; set; }
            public DateTime end_time { get; set; }
            public string name { get; set; }

            public hos_User user { get; set; }
        }

        public class hos_User
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public object email { get; set; }
            public object driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        /// <summary>
        /// Unlike the other list shapes, the paging numbers sit beside fault_codes at the top
        /// level.
        /// </summary>
        public class get_Fault_Codes
        {
            public Fault_Codes[] fault_codes { get; set; }
            public int per_page { get; set; }
            public int page_no { get; set; }
            public int total { get; set; }
        }

        public class Fault_Codes
        {
            public Fault_Code fault_code { get; set; }
        }

        public class Fault_Code
        {
            public int id { get; set; }
            public string code_label { get; set; }
            public string code_description { get; set; }
            public string source_address_label { get; set; }
            public string status { get; set; }
            public DateTime first_observed_at { get; set; }
            public DateTime last_observed_at { get; set; }
            public string type { get; set; }
            public int fmi { get; set; }

            public Eld_Device eld_device { get; set; }
            public fault_Vehicle vehicle { get; set; }
        }

        public class Eld_Device
        {
            public int id { get; set; }
            public string identifier { get; set; }
            public string model { get; set; }
        }

        public class fault_Vehicle
        {
            public int id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public bool metric_units { get; set; }
        }

        public class get_Fuel_Purchases
        {
            public Fuel_Purchases[] fuel_purchases { get; set; }


            public Pagination pagination { get; set; }
        }

        public class Fuel_Purchases
        {
            public Fuel_Purchase fuel_purchase { get; set; }
        }

        /// <summary>
        /// One fuel purchase, with vehicle, driver and uploader nested. Loosely typed values such
        /// as the odometer and receipt fields are held as object.
        /// </summary>
        public class Fuel_Purchase
        {
            public int id { get; set; }
            public string offline_id { get; set; }
            public DateTime purchased_at { get; set; }
            public string jurisdiction { get; set; }
            public string fuel_type { get; set; }
            public string ref_no { get; set; }
            public string vendor { get; set; }
            public int total_cost { get; set; }
            public string currency { get; set; }
            public int fuel { get; set; }
            public string fuel_unit { get; set; }
            public object odometer { get; set; }
            public string odometer_unit { get; set; }
            public object receipt_upload_url { get; set; }
            public object receipt_filename { get; set; }

            public Uploader uploader { get; set; }
            public fuel_Vehicle vehicle { get; set; }
            public fuel_Driver driver { get; set; }
        }

        public class Uploader
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string email { get; set; }
            public string role { get; set; }
            public object deactivated_at { get; set; }
        }

        public class fuel_Vehicle
        {
            public int id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public bool metric_units { get; set; }
        }

        public class fuel_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public object driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }


        public class get_Driver_Performance
        {
            public Driver_Performance_Rollups[] driver_performance_rollups { get; set; }
            public Pagination pagination { get; set; }
        }

        public class Driver_Performance_Rollups
        {
            public Driver_Performance_Rollup driver_performance_rollup { get; set; }
        }

        /// <summary>
        /// Per-driver scorecard counts and score, read from the scorecard_summary endpoint.
        /// </summary>
        public class Driver_Performance_Rollup
        {
            public int num_coached_events { get; set; }
            public int num_hard_accels { get; set; }
            public int num_hard_brakes { get; set; }
            public int num_hard_corners { get; set; }
            public float score { get; set; }
            public int total_kilometers { get; set; }
            public perf_Driver driver { get; set; }
        }

        public class perf_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public object username { get; set; }
            public string email { get; set; }
            public object driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }



        public class get_Driving_Periods
        {
            public Driving_Periods[] driving_periods { get; set; }
            public Pagination pagination { get; set; }
        }

        public class Driving_Periods
        {
            public Driving_Period driving_period { get; set; }
        }

        /// <summary>
        /// One driving, pc or ym period, all text. get_Driving_Period parses duration as a double
        /// and start_time and end_time as dates, and get_logDataETC compares origin and destination
        /// with stop addresses.
        /// </summary>
        public class Driving_Period
        {
            public string id { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
            public string status { get; set; }
            public string type { get; set; }
            public string annotation_status { get; set; }
            public string notes { get; set; }
            public string duration { get; set; }
            public string start_kilometers { get; set; }
            public string end_kilometers { get; set; }
            public string source { get; set; }
            public dPeriods_Driver driver { get; set; }
            public dPeriods_Vehicle vehicle { get; set; }

            public string origin { get; set; }
            public string destination { get; set; }
            public string distance { get; set; }


        }

        public class dPeriods_Driver
        {
            public string id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        public class dPeriods_Vehicle
        {
            /// <summary>
            /// The vehicle id is an int, which is why get_Driving_Period writes 0 when a period has
            /// no vehicle.
            /// </summary>
            public int id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public string metric_units { get; set; }
        }




        public class get_Vehicle_Lists
        {
            public vList_Vehicle[] vehicles { get; set; }
            public Pagination pagination { get; set; }
        }

        public class vList_Vehicle
        {
            public vList_Vehicle1 vehicle { get; set; }
        }

        /// <summary>
        /// Vehicle list entry. eld_device is the nested object whose identifier
        /// updateELNEBEX_ELD_IDs copies into eld_device_calc, and status is compared with "active"
        /// there.
        /// </summary>
        public class vList_Vehicle1
        {
            public int id { get; set; }
            public string company_id { get; set; }
            public string number { get; set; }
            public string status { get; set; }
            public bool ifta { get; set; }
            public string vin { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string year { get; set; }
            public string license_plate_state { get; set; }
            public string license_plate_number { get; set; }
            public bool metric_units { get; set; }
            public string fuel_type { get; set; }
            public bool prevent_auto_odometer_entry { get; set; }
            public vList_Eld_Device eld_device { get; set; }
            public vList_Current_Driver current_driver { get; set; }
            public External_Ids[] external_ids { get; set; }
        }

        public class vList_Eld_Device
        {
            public int id { get; set; }
            public string identifier { get; set; }
            public string model { get; set; }
        }

        public class vList_Current_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public string email { get; set; }
            public string driver_company_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        public class External_Ids
        {
            public string external_id { get; set; }
            public string integration_name { get; set; }
        }


        public class get_Driver_Performance_Events
        {
            public Driver_Performance_Events[] driver_performance_events { get; set; }
            public int per_page { get; set; }
            public int page_no { get; set; }
            public int total { get; set; }
        }

        public class Driver_Performance_Events
        {
            public Driver_Performance_Event driver_performance_event { get; set; }
        }

        /// <summary>
        /// One driver performance event. Its *_str getters turn the raw values into display text on
        /// each read. The time getters look up a time zone from the event's coordinates every time,
        /// so each read of a time does that lookup again.
        /// </summary>
        public class Driver_Performance_Event
        {
            public int id { get; set; }
            public double acceleration { get; set; }
            public double duration { get; set; }
            public double end_bearing { get; set; }
            public double end_speed { get; set; }
            public DateTime end_time { get; set; }
            /// <summary>
            /// Converts the UTC end time to local time in the event's location zone and formats it
            /// as yyyy-MM-dd HH:mm:ss.
            /// </summary>
            public string end_time_str
            {
                get
                {
                    DateTime timingstr = end_time;
                    timingstr = time.localTimeFromUTC(timingstr.ToString(), location_timeZone);
                    return timingstr.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            public object lat { get; set; }
            public object lon { get; set; }
            public float[] m_gps_heading { get; set; }
            public float[] m_gps_lat { get; set; }
            public float[] m_gps_lon { get; set; }
            public float[] m_veh_odo { get; set; }
            public float[] m_veh_spd { get; set; }
            public double start_bearing { get; set; }
            public double start_speed { get; set; }
            public DateTime start_time { get; set; }
            public string start_time_str
            {
                get
                {
                    DateTime timingstr = start_time;
                    timingstr = time.localTimeFromUTC(timingstr.ToString(), location_timeZone);
                    return timingstr.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            public string type { get; set; }
            public perf_Events_Driver driver { get; set; }
            /// <summary>
            /// Gives the driver id as text only when a driver with a first name is present,
            /// otherwise an empty string.
            /// </summary>
            public string driver_str { get
                {
                    if (driver != null && driver.first_name != null)
                    {
                        return driver.id.ToString();
                    }
                    else
                    {
                        return "";
                    }

                } }
            public perf_Events_Vehicle vehicle { get; set; }
            /// <summary>
            /// Gives the vehicle id as text only when the vehicle has a make, otherwise an empty
            /// string.
            /// </summary>
            public string vehicle_str
            {
                get
                {
                    if (vehicle != null && vehicle.make != null)
                    {
                        return vehicle.id.ToString();
                    }
                    else
                    {
                        return "";
                    }

                }
            }

            public perf_Events_Eld_Device eld_device { get; set; }
            public string eld_device_str
            {
                get
                {
                    if (eld_device != null && eld_device.identifier != null)
                    {
                        return eld_device.identifier.ToString();
                    }
                    else
                    {
                        return "";
                    }

                }
            }

            public string location { get; set; }


            /// <summary>
            /// Parses lon and lat from their text form and passes them, with start_time, to
            /// addressValidater.addressValidaterFromLatLon, then takes its TimeZone. Null or
            /// non-numeric coordinates throw from every time getter.
            /// </summary>
            public string location_timeZone { get { return addressValidater.addressValidaterFromLatLon(Double.Parse(lon.ToString()), Double.Parse(lat.ToString()), start_time).TimeZone; } }

            public string intensity { get; set; }

            /// <summary>
            /// Takes the number before the first space of intensity. For example, "0.45 g" gives
            /// 0.45. Blank or unparsable text gives 0.
            /// </summary>
            public double intensity_double { 
                get {
                    double xDouble = 0;
                    if (!String.IsNullOrWhiteSpace(intensity))
                    {
                        var split = intensity.Split(' ');
                        
                        if(split.Length > 0)
                        {
                            Double.TryParse(split[0], out xDouble);
                        }                        
                    }
                    else
                    {
                        xDouble = 0;
                    }

                    return xDouble;
                } }

            public string coaching_status { get; set; }
        }

        public class perf_Events_Driver
        {
            public int id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public object email { get; set; }
            public string driver_company_id { get; set; }
            public object mcleod_id { get; set; }
            public string status { get; set; }
            public string role { get; set; }
        }

        public class perf_Events_Vehicle
        {
            public long id { get; set; }
            public string number { get; set; }
            public string year { get; set; }
            public string make { get; set; }
            public string model { get; set; }
            public string vin { get; set; }
            public bool metric_units { get; set; }
            public object mcleod_id { get; set; }
        }

        public class perf_Events_Eld_Device
        {
            public int id { get; set; }
            public string identifier { get; set; }
            public string model { get; set; }
        }

    }
}
