/*
 * Static helpers for a load, driver and document desktop app. They build SQL fragments and
 * dashboard queries for the current carrier number in frmELNEBEX._MC, and turn free-typed dates,
 * times, addresses and driver keys into normalised values from cached DataTables. They also find
 * or download the carrier's logo and keep the carrier number in an encoded last-login file. mcGet
 * or mcSave must run first, because they set _MC and doc_Destination, which every WHERE string,
 * get_logo and the document paths read. getDates and getTimes do the parsing, and get_date and
 * get_time only choose which of their formatted results to return.
 */
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.DataAccess
{
    public static class Helper
    {
        public enum myDateTypes { Other }
        public enum myDB_Types { BackEnd }

        #region fields
        /// <summary>
        /// Digit-to-token table, rebuilt from scratch on every mcSave call, so this field only
        /// holds the table from the last call.
        /// </summary>
        private static Dictionary<int,string> number_to_code = new Dictionary<int, string>();
        /// <summary>
        /// Token-to-digit table, the inverse of number_to_code, rebuilt on every mcGet call.
        /// </summary>
        private static Dictionary<string,int> code_to_number = new Dictionary<string,int>();
        /// <summary>
        /// Path of the file holding the encoded carrier number of the last login. It sits directly
        /// under pre_doc_Destination, not in the per-carrier folder, so it can be read before the
        /// carrier is known.
        /// </summary>
        private static string lastLoginMC => frmELNEBEX.pre_doc_Destination + "elnebex_.txt";

        /// <summary>
        /// Select list of every column plus the last stop that is filled in: COALESCE checks Stop12
        /// down to Stop1. If only Stop1 to Stop3 are set, both aliases get Stop3. LoadDateTime uses
        /// CONCAT_WS, which skips NULLs, so a NULL LoadTime still leaves the date.
        /// LoadLastStopDateTime uses plain CONCAT, so a NULL time makes it NULL. NowTime is the
        /// database server's clock.
        /// </summary>
        public static string masterSelectLoad                   { get { return "*" +
                                                  ", COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1) AS LoadLastStop"+
                                                  ",COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1) AS LoadLastStopAddress" +
                                                  ",CONCAT_WS(' ', CONCAT(DATE(LoadDate),''),LoadTime) AS LoadDateTime"+
                                                  ",CONCAT(CONCAT(DATE(LoadLastStopDate),''),' ',LoadLastStopTime) AS LoadLastStopDateTime" +
                                                  ",CURRENT_TIMESTAMP() AS NowTime"
            ; } }

        #endregion
        #region fieldsZone
        /// <summary>
        /// SQL expression that packs the money and assignment columns into one
        /// "key=value|key=value" string. CONCAT with a NULL column yields NULL and CONCAT_WS drops
        /// NULL arguments, so empty fields vanish: LoadAmount 1500 with a NULL LoadLumper gives
        /// "LoadAmount=1500|LoadDetention=…". The extra charge uses its custom title when that is
        /// longer than two characters, otherwise "Other". The user name is inlined with '|' removed
        /// so it cannot split the record, and with quotes doubled.
        /// </summary>
        public static string LoadAmountAndDataRecorder          
                                                                { get { return "CONCAT_WS('|'" + 
                                                                                ", CONCAT('LoadAmount=', LoadAmount)" +
                                                                                ", CONCAT('LoadLumper=', LoadLumper)" +
                                                                                ", CONCAT('LoadDetention=', LoadDetention)" +
                                                                                ", CONCAT('LoadTONU=', LoadTONU)" +
                                                                                ", CONCAT(IF(LENGTH(LoadOtherTitle1) > 2,LoadOtherTitle1,'Other'), '=', LoadOther1)" +
                                                                                ", CONCAT_WS('=','LoadDriver',LoadDriver1)" +
                                                                                ", CONCAT_WS('=','LoadDispatcher',LoadDispatcher)" +
                                                                                ", CONCAT_WS('=','LoadTruck',LoadTruck)" +
                                                                                ", CONCAT_WS('=','LoadTrailer',LoadTrailer)" +
                                                                                ", CONCAT_WS('=','UTCTime',CURRENT_TIMESTAMP())" +
                                                                                ", CONCAT_WS('=','UserDetails','" + SyneRex.BusinessLogic.time_settings.time.getUserName().Replace("|","").Replace("'", "''") + "')" +
                                                                               ")"; } }

        /// <summary>
        /// Same first eleven pairs as LoadAmountAndDataRecorder, followed by the load number,
        /// broker, dispatch percent, dates, first and last stop, mileages and the two do-not flags.
        /// The last stop uses the same Stop12 to Stop1 COALESCE as masterSelectLoad. The user name
        /// is read again on every property access.
        /// </summary>
        public static string LoadAmountAndDataSaveRecorder          
                                                                { get { return "CONCAT_WS('|'" + 
                                                                                ", CONCAT('LoadAmount=', LoadAmount)" +
                                                                                ", CONCAT('LoadLumper=', LoadLumper)" +
                                                                                ", CONCAT('LoadDetention=', LoadDetention)" +
                                                                                ", CONCAT('LoadTONU=', LoadTONU)" +
                                                                                ", CONCAT(IF(LENGTH(LoadOtherTitle1) > 2,LoadOtherTitle1,'Other'), '=', LoadOther1)" +
                                                                                ", CONCAT_WS('=','LoadDriver',LoadDriver1)" +
                                                                                ", CONCAT_WS('=','LoadDispatcher',LoadDispatcher)" +
                                                                                ", CONCAT_WS('=','LoadTruck',LoadTruck)" +
                                                                                ", CONCAT_WS('=','LoadTrailer',LoadTrailer)" +
                                                                                ", CONCAT_WS('=','UTCTime',CURRENT_TIMESTAMP())" +
                                                                                ", CONCAT_WS('=','UserDetails','" + SyneRex.BusinessLogic.time_settings.time.getUserName().Replace("|", "").Replace("'", "''") + "')" +
                                                                                ", CONCAT('LoadNumber=', LoadNumber)" +
                                                                                ", CONCAT('LoadDispatchPercent=', LoadDispatchPercent)" +
                                                                                ", CONCAT('LoadBroker=', LoadBroker)" +
                                                                                ", CONCAT('LoadDate=', LoadDate)" +
                                                                                ", CONCAT('LoadStop1=', Stop1)" +
                                                                                ", CONCAT('LoadLastStopDate=', LoadLastStopDate)" +
                                                                                ", CONCAT('LoadLastStopAddress=', COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1))" +
                                                                                ", CONCAT('LoadEmptyMiles=', LoadMappedDeadHeadMileage)" +
                                                                                ", CONCAT('LoadLoadedMiles=', LoadMappedMileage)" +
                                                                                ", CONCAT('doNotInvoice=', doNotInvoice)" +
                                                                                ", CONCAT('doNotFactor=', doNotFactor)" +

                                                                               ")"; } }

        /// <summary>
        /// Regex alternation of every fixed key that LoadAmountAndDataSaveRecorder writes. The
        /// title-based key taken from LoadOtherTitle1 is the one key left out. The pattern has no
        /// anchors, so it also matches these names inside longer text.
        /// </summary>
        public static string fieldsOtherThan_LoadOtherTitle1        {get { return "(LoadAmount|LoadLumper|LoadDetention|LoadTONU|LoadDriver|LoadDispatcher|LoadTruck|LoadTrailer|UTCTime|UserDetails|LoadNumber|LoadDispatchPercent|LoadBroker|LoadDate|LoadStop1|LoadLastStopDate|LoadLastStopAddress|LoadEmptyMiles|LoadLoadedMiles|doNotInvoice|doNotFactor)"; } }
        #endregion
        #region ConnectionStrings
        /// <summary>
        /// Read from the app config on every access. If the named entry is missing, the indexer
        /// returns null and reading ConnectionString throws NullReferenceException.
        /// </summary>
        public static string ConnectionString                   { get { return System.Configuration.ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString; } }

        /// <summary>
        /// FTP server, user and password for setup files, kept in the connectionStrings section and
        /// read on each access.
        /// </summary>
        public static string setupFileServer                    { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpForSetupFileServer"].ConnectionString; } }
        public static string setupFileUser                      { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpForSetupFileUser"].ConnectionString; } }
        public static string setupFilePass                      { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpForSetupFilePword"].ConnectionString; } }

        /// <summary>
        /// A second FTP server and its credentials, used for documents.
        /// </summary>
        public static string setupFileServerNew                 { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpServerForDocsNew"].ConnectionString; } }
        public static string setupFileUserNew                   { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpServerUserNew"].ConnectionString; } }
        public static string setupFilePassNew                   { get { return System.Configuration.ConfigurationManager.ConnectionStrings["ftpServerPwordNew"].ConnectionString; } }

        /// <summary>
        /// Dashboard total for loads ready to invoice: amount + detention + lumper + TONU + other,
        /// with each NULL counted as 0, and the load count. For example 1000 + NULL + 50 gives
        /// 1050. The outer IFNULL turns the NULL SUM of an empty set into 0.
        /// </summary>
        public static string readyToInvoice                     { get { return "SELECT IFNULL(SUM(IFNULL(LoadAmount,0) + IFNULL(LoadDetention,0) + IFNULL(LoadLumper,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)),0) AS InvAmount, COUNT(LoadNumber) AS InvCount FROM tblLoads1  " + readyToInvoiceWhereStr; } }
       
        /// <summary>
        /// Sums the already-invoiced amount, since factoring applies to loads that carry an invoice
        /// amount but no factored amount yet.
        /// </summary>
        public static string readyToFactor                      { get { return "SELECT IFNULL(SUM(IFNULL(LoadInvoiceAmount,0)),0) AS InvAmount, COUNT(LoadNumber) AS InvCount FROM tblLoads1  " + readyToFactorWhereStr; } }
       
        /// <summary>
        /// Same billable total and count as readyToInvoice, for loads whose BOL is still missing
        /// after the last stop.
        /// </summary>
        public static string bolPending                         { get { return "SELECT IFNULL(SUM(IFNULL(LoadAmount,0) + IFNULL(LoadDetention,0) + IFNULL(LoadLumper,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)),0) AS InvAmount, COUNT(LoadNumber) AS InvCount FROM tblLoads1  " + bolPendingWhereStr; } }

        /// <summary>
        /// Same billable total and count, for loads without a rate confirmation.
        /// </summary>
        public static string confirmationPending                { get { return "SELECT IFNULL(SUM(IFNULL(LoadAmount,0) + IFNULL(LoadDetention,0) + IFNULL(LoadLumper,0) + IFNULL(LoadTONU,0) + IFNULL(LoadOther1,0)),0) AS InvAmount, COUNT(LoadNumber) AS InvCount FROM tblLoads1  " + confirmationPendingWhereStr; } }

        /// <summary>
        /// Aging of unpaid invoices: one row per distinct day count since the invoice date, each
        /// with its sum and count. A receipt date counts as empty when it is NULL or shorter than
        /// four characters. An invoice dated 30 days ago lands in the DaysInvoice = 30 row.
        /// </summary>
        public static string invoiceAge                         { get { return "SELECT SUM(IFNULL(LoadInvoiceAmount,0)) AS FactoredAmount,COUNT(LoadNumber) AS FactoredCount,DATEDIFF(CURDATE(),LoadInvoiceDate) AS DaysInvoice FROM tblLoads1 "
                                                                              +" WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceDate > '2020-01-01'"
                                                                              + " AND (LENGTH(LoadBrokerAmountReceiptDate) < 4 OR LoadBrokerAmountReceiptDate IS NULL) AND LoadDate > '2020-01-01' AND LoadInvoiceAmount > 0 GROUP BY DATEDIFF(CURDATE(), LoadInvoiceDate)"; } }

        /// <summary>
        /// Ready-to-invoice rule set: current carrier, not cancelled, not yet invoiced,
        /// confirmation and BOL both marked, and driver, dispatcher and truck set and not
        /// 'UNASSIGNED', above a fixed cutoff LoadDate. The doNotInvoice flag needs the IS NULL
        /// branch, because a comparison with NULL is neither true nor false and would drop
        /// unflagged rows.
        /// </summary>
        public static string readyToInvoiceWhereStr             {get { return " WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" +
                                                                            " AND (NOT(doNotInvoice) = 'Yes' OR doNotInvoice IS NULL)" +
                                                                            " AND Cancelled IS NULL AND LoadInvoiceAmount = 0" +
                                                                            " AND RateConfirmation = 'Confirmation'" +
                                                                            " AND BOL = 'BOL'" +
                                                                            " AND LoadDriver1 IS NOT NULL AND LoadDispatcher IS NOT NULL AND LoadTruck IS NOT NULL" +
                                                                            " AND NOT(LoadDriver1) = 'UNASSIGNED' AND NOT(LoadTruck) = 'UNASSIGNED' AND NOT(LoadDispatcher) = 'UNASSIGNED'" +
                                                                            " AND LoadDate > '2020-01-01'"; } }

        /// <summary>
        /// Invoiced (non-zero invoice amount) but not yet factored, with the same confirmation, BOL
        /// and cutoff rules. doNotFactor is handled NULL-aware in the same way as doNotInvoice.
        /// </summary>
        public static string readyToFactorWhereStr              { get { return " WHERE LoadThisCo = '" + frmELNEBEX._MC + "'" +
                                                                            " AND (NOT(doNotFactor) = 'Yes' OR doNotFactor IS NULL)" +
                                                                            " AND Cancelled IS NULL AND NOT(LoadInvoiceAmount) = 0 AND LoadFactoredAmount = 0" +
                                                                            " AND RateConfirmation = 'Confirmation'" +
                                                                            " AND BOL = 'BOL'" +
                                                                            " AND LoadDate > '2020-01-01'"; } }
        
        /// <summary>
        /// A BOL counts as pending only once the last stop is in the past. That means an earlier
        /// day, or today at an earlier time: with the PC clock at 14:00, a stop today at 13:30 is
        /// included and one at 15:00 is not. "Now" is taken from the local PC as literal strings,
        /// not from the database clock.
        /// </summary>
        public static string bolPendingWhereStr                 { get { return " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL" +
                                                                            " AND (NOT(BOL) = 'BOL' OR BOL IS NULL)" +
                                                                            " AND (DATE(LoadLastStopDate) < '" + DateTime.Now.ToString("yyyy-MM-dd") + "' OR (DATE(LoadLastStopDate) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND LoadLastStopTime < '" + DateTime.Now.ToString("HH:mm:ss") + "'))" +
                                                                            " AND LoadDate > '2020-01-01'"; } }

        /// <summary>
        /// Loads without 'Confirmation', NULL included, for the current carrier, not cancelled,
        /// past the cutoff.
        /// </summary>
        public static string confirmationPendingWhereStr        { get { return " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND Cancelled IS NULL" +
                                                                            " AND (NOT(RateConfirmation) = 'Confirmation' OR RateConfirmation IS NULL)" +
                                                                            " AND LoadDate > '2020-01-01'"; } }

        #endregion

        #region dateToStr_and_vice_versa

        /// <summary>
        /// Parses with the current culture and returns the DateTime, display text (MM/dd/yyyy),
        /// database text (yyyy-MM-dd), a validity flag and a message. A failed TryParse leaves
        /// DateTime.MinValue, which is the invalid marker. The two strings are still filled
        /// ("01/01/0001"), so callers must check Item4.
        /// </summary>
        public static (DateTime,string, string,bool, string) getDates(string value)
        {
            DateTime the_date;
            DateTime.TryParse(value, out the_date);
            the_date = the_date != new DateTime(1, 1, 1) ? the_date : default(DateTime);
            return (the_date
                    , the_date.ToString("MM/dd/yyyy")
                    , the_date.ToString("yyyy-MM-dd")
                    , the_date != new DateTime(1, 1, 1) ? true : false
                    , the_date == new DateTime(1, 1, 1) ? value + " is not a valid date" : value + " is a valid date");

        }
        /// <summary>
        /// Normalises shorthand times before parsing. "930p" becomes "9:30pm" and parses to 21:30;
        /// "7" becomes "7:00"; "9.30" becomes "9:30". It returns the DateTime, "hh:mm tt" text,
        /// "HH:mm:ss" text, a validity flag, a message, and full date-time strings in display and
        /// database form.
        /// </summary>
        public static (DateTime, string, string, bool, string, string, string) getTimes(string value)
        {
            string _value = value.Trim();
            // Removes every a, p and m so that only the digits of inputs like "930pm" are left for
            // the checks below.
            var valTrim = value.Trim().ToLower().Replace("p", "").Replace("a", "").Replace("m", "").Trim();
            //xx:xx get :
            if (valTrim.All(char.IsDigit) && valTrim.Trim().Length < 5)
            {
                // An empty string also passes All(char.IsDigit). Its length 0 falls to default, so
                // _value stays the trimmed input.
                switch (valTrim.Trim().Length)
                {
                    case 1:
                    // One or two digits are taken as whole hours: "12" becomes "12:00".
                    case 2: _value = valTrim + ":00"; break;
                    case 3:
                    // Three or four digits: the last two are minutes. "930" becomes "9:30" and
                    // "1145" becomes "11:45".
                    case 4: var val = valTrim.Trim().Length; _value = valTrim.Substring(0,val - 2) + ":" + valTrim.Substring(val - 2); break; 
                    default: break;
                }
            }else if(value.Trim().Contains(".") || value.Trim().Contains("-"))
            {
                // Only short texts like "9.30" or "9-30" are treated as times; longer ones such as
                // full dates with dashes keep their separators.
                if(value.Trim().Length < 8)
                {
                    _value = value.Replace(".", ":").Replace("-", ":");
                }
            }
            //xx:xxp get xx:xx p need to add m
            //xx:xx:xxp
            if (value.Trim().ToLower().EndsWith("p") || value.Trim().ToLower().EndsWith("a"))
            {
                // The trailing 'a' or 'p' of the lowercased input.
                var pmam = value.Trim().ToLower().Substring(value.Trim().ToLower().Length -1);
                // If _value still ends in the letter, it was never rewritten, so only "m" is added
                // ("9:30p" becomes "9:30pm"). Otherwise the digits were rebuilt and need the
                // letter plus "m" ("9:30" becomes "9:30pm"). The check is case-sensitive against
                // _value, which keeps the input's casing.
                _value = _value.EndsWith("p") || _value.EndsWith("a") ? _value + "m" : _value + pmam + "m";
            }
            //xx:xxpm get xx:xx pm this is right
            //xx:xx:xxpm
            if (value.Trim().ToLower().EndsWith("pm") || value.Trim().ToLower().EndsWith("am"))
            {
                // Restores an "am"/"pm" suffix lost in the digit rewrite: "930pm" becomes "9:30"
                // and then "9:30pm". An input already ending in "m" is left alone.
                _value = !_value.ToLower().EndsWith("m") ? _value + value.Trim().ToLower().Substring(value.Trim().ToLower().Length - 2) : _value;
            }
            DateTime the_date;
            // TryParse gives time-only text today's date, so Items 6 and 7 carry the current day
            // unless the input had a date.
            DateTime.TryParse(_value, out the_date);
            the_date = the_date != new DateTime(1, 1, 1) ? the_date : default(DateTime);
            return (the_date
                    , the_date.ToString("hh:mm tt")
                    , the_date.ToString("HH:mm:ss")
                    , the_date != new DateTime(1, 1, 1) ? true : false
                    , the_date == new DateTime(1, 1, 1) ? value + " is not a valid time" : value + " is a valid time"
                    , the_date.ToString("MM/dd/yyyy hh:mm tt")
                    , the_date.ToString("yyyy-MM-dd HH:mm:ss")
                    );
        }
        /// <summary>
        /// Returns the database form when Display_or_DB is exactly "DB", and the display form for
        /// any other value. For unparseable input it returns the "… is not a valid date" message
        /// instead, so callers can only tell failure by the text.
        /// </summary>
        public static string get_date(string the_date, string Display_or_DB = "Display")
        {
            var result = getDates(the_date);
            string _val = Display_or_DB == "DB" ? result.Item3 : result.Item2;
            return !result.Item4 ? result.Item5 : _val;
        }

        /// <summary>
        /// Same selection as get_date. is_date_time switches to the combined date-and-time strings,
        /// and invalid input returns the message text.
        /// </summary>
        public static string get_time(string the_date, string Display_or_DB = "Display",bool is_date_time = false)
        {
            var result = getTimes(the_date);
            string _val = Display_or_DB == "DB" ? result.Item3 : result.Item2;
            string _val2 = Display_or_DB == "DB" ? result.Item7 : result.Item6;
            _val = is_date_time ? _val2 : _val;
            return !result.Item4 ? result.Item5 : _val;
        }
        #endregion

        #region address
        /// <summary>
        /// Turns free text into "*, CITY, ST 12345, USA" from frmELNEBEX.master_ZipCodeAndCities.
        /// It tries, in order: a four-part comma address passed through, a five-digit zip lookup,
        /// then a city/state word lookup. Zip types containing "po box" are rejected when
        /// show_routing_addresses_only is set. It returns null (or "" when every city match is a PO
        /// box) and sets _message on failure.
        /// </summary>
        public static string get_address(string address_entry, out string _message, bool show_routing_addresses_only = true, bool show_message = true)
        {
            string address1 = "";
            string message = "";
            var the_input = address_entry.Trim().ToUpper();

            var zipCodesAndCities = frmELNEBEX.master_ZipCodeAndCities;


            // Commas become spaces and double spaces are collapsed twice, so "DALLAS, TX" splits
            // into ["DALLAS", "TX"].
            string[] theInput = the_input.Replace("  "," ").Replace(","," ").Replace("  "," ").Split(' ');
            // Finds runs of five digits. Only the first match is used, and a six-digit run matches
            // on its first five digits.
            var the_regs = Regex.Matches(the_input, @"([\d]{5}$|[\d]{5})+");

            // Counts the original commas: "street, city, state zip, country" has four parts and is
            // kept as typed apart from double spaces, with no table check.
            if (the_input.Split(',').Length == 4)
            {
                address1 = the_input.Replace("  "," ");
            }
            else if (the_regs.Count > 0)
            {
                var the_record = zipCodesAndCities.Select("Zip_Code = '" + the_regs[0].Value.ToString() + "'");
                if (the_record.Count() > 0)
                {
                    // A zip shared by several cities is narrowed by taking the input's first word
                    // as a city prefix. If that matches nothing, every row is kept and the first
                    // one wins.
                    if (the_record.Count() > 1 && theInput.Length > 1)
                    {
                        var cityFirstWord = theInput[0];
                        var the_record_next = zipCodesAndCities.Select("Zip_Code = '" + the_regs[0].Value.ToString() + "' AND City LIKE '" + cityFirstWord.Replace("'", "''") + "%'");
                        if (the_record_next.Count() > 0)
                        {
                            the_record = the_record_next;
                        }
                    }
                    var zip_type_check = the_record[0]["Zip_Type"].ToString();
                    var the_result = "*, " + the_record[0]["City"].ToString() + ", " + the_record[0]["State"].ToString() + " " + the_record[0]["Zip_Code"].ToString() + ", USA";
                    message = zip_type_check.ToLower().Contains("po box") ? "Not a valid address for routing" : "";
                    // When the zip is a PO box and routing addresses only are wanted, the result
                    // is null. Otherwise the formatted result is returned, even for a PO box.
                    address1 = (message.Contains("valid") & show_routing_addresses_only == true) ? null : the_result;
                }
                else
                {
                    message = the_input + " : Not a valid address for routing";
                    address1 = null;
                }
            }
            else if (theInput.Length > 1)
            {
                // With exactly three words, the first is the city prefix, the middle must also
                // appear in the city and the last is the state. "SAN ANTONIO TX" becomes City LIKE
                // 'SAN%' AND City LIKE '%ANTONIO%' AND State 'TX'. With any other count the
                // second-to-last word is the city, as in "DALLAS TX".
                string state = theInput.Length == 3 ? theInput[theInput.Length - 2].Trim() : "";
                string state2 = theInput[theInput.Length - 1].Trim();
                string city = theInput.Length == 3 ? theInput[theInput.Length - theInput.Length].Trim() : theInput[theInput.Length - 2].Trim();
                // The last word may be either the two-letter State or the State_Full name.
                var the_record_alt = zipCodesAndCities.Select("City LIKE '" + city.Replace("'", "''") + "%'" + (state == "" ? "" : " AND City LIKE '%" + state.Replace("'", "''") + "%'") +
                                                                " AND (State = '" + state2.Replace("'", "''") + "' OR State_Full = '" + state2.Replace("'", "''") + "')");
                if (the_record_alt.Count() > 0)
                {
                    // Takes the first row that is not a PO box and stops. If all rows are PO
                    // boxes, address1 and message stay "".
                    for (int i = 0; i < the_record_alt.Count(); i++)
                    {
                        var zipType = the_record_alt[i]["Zip_Type"].ToString();
                        if (zipType != null && !zipType.ToLower().Contains("po box"))
                        {
                            var the_result = "*, " + the_record_alt[i]["City"].ToString() + ", " + the_record_alt[i]["State"].ToString() + " " + the_record_alt[i]["Zip_Code"].ToString() + ", USA";
                            message = zipType.ToLower().Contains("po box") ? "Not a valid address for routing" : "";
                            address1 = (message.Contains("valid") & show_routing_addresses_only == true) ? null : the_result;
                            break;
                        }
                    }                    
                }
                else
                {
                    message = the_input + " : Not a valid address for routing";
                    address1 = null;
                }
            }
            else
            {
                message = the_input + " : Not a valid address for routing";
                address1 = null;
            }
            _message = message;
            // Every non-empty message contains "valid", so any failure pops a box unless
            // show_message is false or the input was blank.
            if (show_message == true && _message.ToLower().Contains("valid") && !string.IsNullOrWhiteSpace(address_entry))
            {
                MessageBox.Show(_message);
            }

            return address1;
        }

        #endregion
        #region driver_info
        //name_number_phone_etc_input can be a driver number, an email address, a phone number, or part of name. 
        public static (string,string,string,string,string,string) get_driver(string name_number_phone_etc_input, DataTable driverTable = null)
        {
            // Loads the Drivers table only when none was passed or the passed one has no columns.
            // Callers doing many lookups can pass a cached table.
            if (driverTable == null || driverTable.Columns.Count < 1)
            {
                driverTable = SyneRex.DataAccess.getData.getTableData("Drivers");
            }
            string driver_number               = "";
            string driver_email                = "";
            string driver_cell_number          = "";
            string driver_first_name           = "";
            string driver_last_name            = "";
            string driver_full_name            = "";
            // Blank input returns six empty strings without querying.
            if (string.IsNullOrWhiteSpace(name_number_phone_etc_input))
            {
                return (driver_number, driver_email, driver_cell_number,driver_first_name, driver_last_name, driver_full_name);
            }

            var filter                          = "";            
            // Uppercased, with quotes doubled for the DataTable filter syntax used below.
            string the_driver1                  = name_number_phone_etc_input.Trim().ToUpper().Replace("'","''");
            // Requires a run of letters, spaces, hyphens or apostrophes as long as the whole
            // input, so every character must be one of those. "JOHN SM" (7 chars) matches; "JOHN2"
            // does not and falls through to the driver-number branch.
            string driverNameRegExpr1           = "[A-Z\\s\\-\\']{" + the_driver1.Length.ToString() + "}";

            // Seven or more digits, brackets, dashes, dots or spaces anywhere. Because this branch
            // comes before the name and number branches, a driver number with seven or more digits
            // is treated as a phone number.
            string DriverNumberRegExpr1         = @"[0-9\(\)\-\.\s]{7,}";

            DataRow[] result;
            if (the_driver1.Contains("@"))
            {
                // Both terms are the same uppercased text. Whether case matters depends on the
                // table's CaseSensitive setting, which is false by default.
                filter = "EmailAddress = '" + the_driver1 + "' OR EmailAddress = '" + the_driver1.ToUpper() + "'";
            }else if(Regex.IsMatch(the_driver1, DriverNumberRegExpr1))
            {
                // The typed phone is passed through phoneFormat before it is compared with
                // CellPhone.
                var the_driver_phone = SyneRex.BusinessLogic.formats.format.phoneFormat(the_driver1);
                filter = "CellPhone = '" + the_driver_phone + "' OR CellPhone = '" + the_driver_phone.ToUpper() + "'";
            }else if (Regex.IsMatch(the_driver1, driverNameRegExpr1))
            {
                var driverNameArray1 = the_driver1.Split(' ');
                if (driverNameArray1.Length == 1)
                {
                    // A single word matches either name as a prefix: "SMI" finds a first or last
                    // name starting with SMI.
                    filter = "FirstName LIKE '" + the_driver1 + "%' OR LastName LIKE '" + the_driver1 + "%'";
                }else
                {
                    // The first word is a first-name prefix and the second a last-name prefix;
                    // later words are ignored. "MARY ANN LEE" uses MARY% and ANN%.
                    filter = "FirstName LIKE '" + driverNameArray1[0] + "%' AND LastName LIKE '" + driverNameArray1[1] + "%'";
                }
            }else
             {
                filter = "DriverNumber = '" + the_driver1 + "'";
            }
            result = driverTable.Select(filter);
            // Only a single unambiguous row fills the result. No match or several matches leave
            // all six strings empty.
            if (result.Count() == 1)
            {
                driver_number = result[0]["DriverNumber"].ToString();
                driver_email = result[0]["EmailAddress"].ToString();
                driver_cell_number = result[0]["CellPhone"].ToString();
                driver_first_name = result[0]["FirstName"].ToString();
                driver_last_name = result[0]["LastName"].ToString();
                driver_full_name = result[0]["FullName"].ToString();
            }

            return(driver_number, driver_email, driver_cell_number, driver_first_name, driver_last_name, driver_full_name);

        }
        #endregion
        #region logo
        /// <summary>
        /// Gives the logo path under doc_Destination\1018. A cached
        /// frmELNEBEX.manageTrucksClientLogo is used when its file exists locally. Otherwise the
        /// newest 'Logo' document (highest Doc_ID) for the carrier is looked up, cached and
        /// downloaded if missing. It returns "" when there is no cache and no record.
        /// </summary>
        public static string get_logo()
        {
            string broker_logo = "";
            DataTable dt = new DataTable();
            if (string.IsNullOrWhiteSpace(frmELNEBEX.manageTrucksClientLogo))
            {
                dt = SyneRex.DataAccess.getData.get_dt("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Logo' ORDER BY Doc_ID DESC");
            }
            else if(!File.Exists(frmELNEBEX.doc_Destination + "\\1018\\" + new FileInfo(frmELNEBEX.manageTrucksClientLogo).Name))
            {
                dt = SyneRex.DataAccess.getData.get_dt("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Logo' ORDER BY Doc_ID DESC");
            }else
            {
                broker_logo = frmELNEBEX.doc_Destination + "\\1018\\" + new FileInfo(frmELNEBEX.manageTrucksClientLogo).Name;
            }
            // dt stays empty when the cached file was found, so this block runs only after a
            // lookup.
            if (dt.Rows.Count > 0)
            {
                broker_logo = frmELNEBEX.doc_Destination + "\\1018\\" + dt.Rows[0]["Doc_Name"].ToString();
                frmELNEBEX.manageTrucksClientLogo = broker_logo;
                // A blank Doc_Name would leave only the folder path. The download starts only for
                // a real file name that is not on disk yet.
                if(!string.IsNullOrWhiteSpace(frmELNEBEX.manageTrucksClientLogo.Replace(frmELNEBEX.doc_Destination + "\\1018\\", "")) && !File.Exists(frmELNEBEX.manageTrucksClientLogo))
                {
                    new ftp_Download_Doc(new FileInfo(frmELNEBEX.manageTrucksClientLogo).Name, "1018");
                }
            }
            return broker_logo;

        }
        #endregion

        #region codes_and_numbers
        /// <summary>
        /// Decodes the saved carrier number. Each 7-character token maps back to one digit through
        /// the table below, and it is the reverse of mcSave. It also sets frmELNEBEX._MC and the
        /// document folder as side effects.
        /// </summary>
        public static string mcGet(string _code_mc)
        {
            string mc = "";
            
            // The token lengths are all seven, which the fixed step below relies on.
            code_to_number = new Dictionary<string, int>();
            code_to_number.Add("a5fgdr5", 0);
            code_to_number.Add("7f64gfr", 1);
            code_to_number.Add("hg76h09", 2);
            code_to_number.Add("jddfg97", 3);
            code_to_number.Add("wefof55", 4);
            code_to_number.Add("ey46t5y", 5);
            code_to_number.Add("dgh664y", 6);
            code_to_number.Add("h67tht5", 7);
            code_to_number.Add("46gh5g5", 8);
            code_to_number.Add("yru67t7", 9);

            // A blank argument falls back to the first line of the last-login file that mcSave
            // writes. If the file is absent, the code stays blank and the result is "".
            if(string.IsNullOrWhiteSpace(_code_mc))
            {
                if (File.Exists(lastLoginMC))
                {
                    var lastFory = File.ReadAllLines(lastLoginMC);
                    if(lastFory.Length > 0)
                    {
                        _code_mc = lastFory[0].Trim();
                    }
                }
            }

            // Walks the code in 7-character steps, so its length must be a multiple of seven or
            // Substring throws. An unknown token leaves TryGetValue's default 0, giving the digit
            // "0". The token for 1 followed by the token for 2 decodes to "12".
            int toAdd = _code_mc.Length;
            int j= 7;
            for(int i = 0; i < toAdd; i += j)
            {
                var mcCode = _code_mc.Substring(i, j);
                int nextCode;
                code_to_number.TryGetValue(mcCode, out nextCode);
                mc += nextCode.ToString();
            }

            // Sets the global carrier number and points doc_Destination at pre_doc_Destination
            // plus that number, which later document paths rely on.
            frmELNEBEX._MC = mc;
            SyneRex.frmELNEBEX.doc_Destination = SyneRex.frmELNEBEX.pre_doc_Destination + SyneRex.frmELNEBEX._MC;


            return mc;
        }
        /// <summary>
        /// Encodes each digit of the carrier number as its 7-character token ("12" gives 14
        /// characters) and sets the same globals as mcGet. It then overwrites the last-login file,
        /// so a later mcGet with a blank argument restores this carrier.
        /// </summary>
        public static string mcSave(string _mc_code)
        {
            string the_mc_code = "";

            number_to_code = new Dictionary<int, string>();
            number_to_code.Add(0, "a5fgdr5");
            number_to_code.Add(1, "7f64gfr");
            number_to_code.Add(2, "hg76h09");
            number_to_code.Add(3, "jddfg97");
            number_to_code.Add(4, "wefof55");
            number_to_code.Add(5, "ey46t5y");
            number_to_code.Add(6, "dgh664y");
            number_to_code.Add(7, "h67tht5");
            number_to_code.Add(8, "46gh5g5");
            number_to_code.Add(9, "yru67t7");

            // A blank argument reuses the carrier already in frmELNEBEX._MC.
            if (string.IsNullOrWhiteSpace(_mc_code) && frmELNEBEX._MC != "")
            {
                _mc_code = frmELNEBEX._MC;
            }

            var mc_code_length = _mc_code.Length;
            for (int i = 0; i < mc_code_length; i++)
            {
                var mc_code_txt = _mc_code.Substring(i, 1);
                string nextCode;
                // int.Parse throws FormatException on any non-digit character, so the number must
                // be digits only.
                number_to_code.TryGetValue(int.Parse(mc_code_txt), out nextCode);
                the_mc_code += nextCode.ToString();
            }

            frmELNEBEX._MC = _mc_code;
            SyneRex.frmELNEBEX.doc_Destination = SyneRex.frmELNEBEX.pre_doc_Destination + SyneRex.frmELNEBEX._MC;
            File.WriteAllText(lastLoginMC, the_mc_code);
            return the_mc_code;
        }
        #endregion

        #region other
        /// <summary>Opens a file, folder or web address as the shell does; Mono's shell-execute finds xdg-open but never starts it, so on Unix the path is handed to xdg-open, with its '\' joins as '/' (as MONO_IOMAP maps them for the program's own file access).</summary>
        public static Process openWithShell(string path)
        {
            return Environment.OSVersion.Platform == PlatformID.Unix ? Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"") : Process.Start(path);
        }

        /// <summary>
        /// Creates the folder if needed and overwrites the file with the text. Write failures are
        /// swallowed, and the file is opened in the shell only if asked and it exists afterwards.
        /// </summary>
        public static void dataToNotePad(string txtFile, string dataToWrite, bool displayFile = false)
        {
            if (!Directory.Exists(new FileInfo(txtFile).DirectoryName))
            {
                Directory.CreateDirectory(new FileInfo(txtFile).DirectoryName);
            }
            try
            {
                File.WriteAllText(txtFile, dataToWrite);
            }
            catch
            {

            }
            if (displayFile && File.Exists(txtFile))
            {
                openWithShell(txtFile);
            }
        }

        /// <summary>
        /// Appends each string as its own line to any existing content, reopening the file for
        /// every line, so a failed line is skipped and the rest are still written. Null entries
        /// become empty lines.
        /// </summary>
        public static void dataToNotePad(string txtFile, List<string> dataToWrite, bool displayFile = false)
        {
            if (!Directory.Exists(new FileInfo(txtFile).DirectoryName))
            {
                Directory.CreateDirectory(new FileInfo(txtFile).DirectoryName);
            }
            foreach (string str in dataToWrite)
            {
                try
                {
                    using (StreamWriter wrt = File.AppendText(txtFile))
                    {
                        wrt.WriteLine(str ?? "");
                    }
                }
                catch
                {

                }
            }
            if (displayFile && File.Exists(txtFile))
            {
                openWithShell(txtFile);
            }
        }

        /// <summary>
        /// Built fresh on every call. Several names share an account number, for example "Oil",
        /// "Oil Change" and "Washer Fluid" all give 402. Keys use the default case-sensitive
        /// comparer.
        /// </summary>
        public static Dictionary<string, string> chartDictionary()
        {
            Dictionary<string, string> ChartOfAccounts = new Dictionary<string, string>()
            {
                {"Additives","414"},
                {"Cash Advance","311"},
                {"DEF - Truck","414"},
                {"Fuel - Trailer","501"},
                {"Fuel - Truck","401"},
                {"Oil","402"},
                {"Oil Change","402"},
                {"Scales","411"},
                {"Tires","403"},
                {"Transaction Fee","211"},
                {"Truck Care Maintenance","402"},
                {"Washer Fluid","402"},
            };
            return ChartOfAccounts;
        }


        /// <summary>
        /// Resolves an account number in three steps and returns null if none applies. First, a
        /// non-empty all-digit accNumber is used as given. Second, the exact name is looked up in
        /// chartDictionary. Third, ListItems rows are searched, and any exception there is
        /// swallowed.
        /// </summary>
        public static string getChartOfAccountNumber(string fullLedgerAccName,string accountDepartment,string accNumber="")
        {
            string the_accNumber = null;               
            if(accNumber != "" && (accNumber).All(char.IsDigit))
            {
                the_accNumber = accNumber;
            }
            else
            {
                string chartAccountPlain = "";
                if(SyneRex.DataAccess.Helper.chartDictionary().TryGetValue(fullLedgerAccName, out chartAccountPlain))
                {
                    the_accNumber = chartAccountPlain;
                }
                else
                {
                    try
                    {
                        var chartDT = SyneRex.DataAccess.getData.getTableData("ListItems");
                        // Rows in the ChartOfAccounts category whose Description contains the
                        // department and whose ListItem ends with the ledger name, so a leading
                        // account number is allowed, as in "401 Fuel - Truck".
                        DataView chartView = new DataView(chartDT, "Category = 'ChartOfAccounts' AND Description LIKE '%" + accountDepartment.Replace("'", "''") + "%' AND ListItem LIKE '%" + fullLedgerAccName.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                        DataTable chartTable = chartView.ToTable();
                        if (chartTable.Rows.Count > 0)
                        {
                            var listItemVals = chartTable.Rows[0]["ListItem"].ToString().Split(' ');
                            // The first word is used only when the item has more than two words
                            // and that word is all digits. "401 Fuel - Truck" gives "401", but a
                            // two-word item such as "414 Additives" is rejected.
                            if (listItemVals.Length > 2)
                            {
                                var accNumberPlain = listItemVals[0].Trim();
                                if (accNumberPlain.All(Char.IsDigit))
                                {
                                    the_accNumber = accNumberPlain;
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return the_accNumber;
        }



        /// <summary>
        /// Maps each maintenance category to its subtypes, built on every call. "TOWING" maps to a
        /// list holding one empty string, because splitting "" yields [""].
        /// </summary>
        public static Dictionary<string, List<string>> maintenanceTypeTitles()
        {
            Dictionary<string, List<string>> maintenanceTypes = new Dictionary<string, List<string>>();
            maintenanceTypes.Add("BRAKES", ("Tractor Brakes,Trailer Brakes").Split(',').ToList());
            maintenanceTypes.Add("INSPECTIONS", ("Tractor Federal Inspection,Tractor Mid-Trip-Inspection,Tractor TX DOT Inspection,Trailer Federal Inspection,Trailer Mid-Trip-Inspection,Trailer TX DOT Inspection").Split(',').ToList());
            maintenanceTypes.Add("LIGHTS", ("Tractor Lights,Trailer Lights").Split(',').ToList());
            maintenanceTypes.Add("MISCELLANEOUS", ("Cab Supplies,Clothes,Hotel,Parking,Supplies,Tractor/Trailer Wash,Tolls,Weight/Scale Ticket").Split(',').ToList());
            maintenanceTypes.Add("TOWING", ("").Split(',').ToList());
            maintenanceTypes.Add("PREVENTATIVE MAINTENANCE", ("Oil Change,Oil Change SATA,Tractor Lube,Trailer Lube,Parts and Accessories,Tractor Parts / Accessories,Trailer Parts / Accessories").Split(',').ToList());
            maintenanceTypes.Add("REPAIRS & MAINTENANCE", ("Heating & Air-Conditioning,Tractor Repairs & Maintenance & Parts,Trailer Repairs & Maintenance").Split(',').ToList());
            maintenanceTypes.Add("SCHEDULE 1 - 2290", ("Processing Fee,Schedule 1 Fee").Split(',').ToList());
            maintenanceTypes.Add("TIRE MAINTENANCE", ("Tractor Tire Maintenance,Trailer Tire Maintenance").Split(',').ToList());

            return maintenanceTypes;
        }


        #endregion
    }
}
