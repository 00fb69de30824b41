/*
 * Turns spreadsheet exports of trip legs and payment schedules into load rows, generated PDFs,
 * payment rows and plain-text summaries in MySQL tables. Each public constructor is a separate
 * job: reading trip rows into amazonLoadNumber objects, saving stop-code addresses, matching a
 * payment schedule to stored loads, posting those matches as broker payments, and inserting new
 * loads with documents. The static code table and missing-code list are set by the trip-reading
 * constructor and used by amazonStop_Leg's setters. Loads inserted by addNewLoadFromDT store
 * pipe-joined block and load IDs in tblRateConData.RawData, which the payment code later searches
 * with LIKE.
 */
using ExcelDataReader;
using SyneRex.BusinessLogic.Notes;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SyneRex.UI;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.FactoringCompanies.Funding;
namespace SyneRex.BusinessLogic.read_documents
{
    public class AmazonLoads
    {
        #region CLASSES

        /// <summary>
        /// One stop code and the address text typed for it, the input of the constructor that
        /// inserts codes into tblBrokerCodes; that constructor splits amazonAddress on commas and
        /// reads the city from the second part and state plus zip from the third.
        /// </summary>
        public class amazonCodeAndAddress
        {
            public string amazonCode { get; set; }
            public string amazonAddress { get; set; }

        }

        /// <summary>
        /// Describes one generated PDF waiting to be registered in tblTestDocs and passed to
        /// ftp_Save_Doc after all loads are inserted: the local path it was written to, the file
        /// name stored in the database, its load number, title and department code.
        /// </summary>
        public class amazonPlaceHolderDocs
        {
            public string documentFullPathSrc { get; set; }
            public string documentDB_Name { get; set; }
            public string documentLoadNumber { get; set; }
            public string documentTitle { get; set; }
            public string documentDept { get; set; }
        }


        #region FORMAT FOR DISPLAY
        /// <summary>
        /// Pads a value to a fixed width for the plain-text summary files, giving three variants:
        /// inner spaces widened, padding in front, and padding behind.
        /// </summary>
        public class spaceFormat
        {
            /// <summary>
            /// The pad is one space plus (max - length) more, so it grows only when the value is
            /// shorter than the width; a value at or over the width gets a single space. Example:
            /// "$ 12.50" (7 chars) with width 12 gets 5 extra spaces, a 6-space pad, and
            /// RetStringWithSpaces becomes "$" + 6 spaces + "12.50", exactly 12 characters, which
            /// right-aligns amounts in a column.
            /// </summary>
            public spaceFormat(string FormattedDollarLENstring, int maxFormattedDollarLEN)
            {
                // Null or blank input becomes an empty string, so all three outputs are just the
                // pad.
                string str = string.IsNullOrWhiteSpace(FormattedDollarLENstring) == true ? "" : FormattedDollarLENstring;
                int le = 0;
                try
                {
                    le = str.Length;
                }
                catch
                {
                }

                for (int y = 0; y < maxFormattedDollarLEN - le; y++)
                {
                    retSpace = retSpace + " ";
                }

                // Every space inside the value is replaced by the whole pad, so a value with two
                // spaces grows by twice the pad length; the alignment trick only holds for values
                // with one inner space such as the "$ #,##0.00" format.
                retStringWithSpaces = str.Replace(" ", retSpace);
                retStringWithSpaces_PreStr = retSpace + str;
                retStringWithSpaces_PostStr = str + retSpace;
            }

            /// <summary>
            /// Starts as one space and is extended by the constructor loop, so even a full-width
            /// value ends up separated from the next column by one space.
            /// </summary>
            private string retSpace = " ";
            public string RetSpace { get { return retSpace; } }

            private string retStringWithSpaces;
            public string RetStringWithSpaces { get { return retStringWithSpaces; } }
            private string retStringWithSpaces_PreStr;
            public string RetStringWithSpaces_PreStr { get { return retStringWithSpaces_PreStr; } }
            private string retStringWithSpaces_PostStr;
            public string RetStringWithSpaces_PostStr { get { return retStringWithSpaces_PostStr; } }
        }
        #endregion

        #region BUILD LOAD NUMBER LIST(s)
        public class amazonStopOrder
        {
            public string stopAddress { get; set; }
            public DateTime stopDate { get; set; }
            public DateTime stopTime { get; set; }
        }

        /// <summary>
        /// One leg of a trip, built from one spreadsheet row; its two stop setters turn a short
        /// stop code into a "City, State Zip" address using the static dtAmazonCodes table.
        /// </summary>
        public class amazonStop_Leg
        {
            public string legID { get; set; }
            /// <summary>
            /// Depends on the static dtAmazonCodes and _stopCodesNoAddress having been set by the
            /// trip-reading constructor; if they are still null, the setter throws.
            /// </summary>
            public string legStop1
            {
                get { return _legStop_1; }
                set
                {
                    // A value is treated as a code when it has no comma or is under 9 characters;
                    // e.g. "XYZ1" is looked up, while "Austin, TX 78701" passes through. The
                    // placeholder "None Found - Please Enter Manually" has no comma, so it is
                    // looked up too and, with no match, is logged as a missing code.
                    if (value.Contains(",") == false || value.Length < 9)
                    {
                        // LIKE with wildcards on both sides returns any code containing the value,
                        // and the first matching row wins, so a short value can match a longer
                        // code.
                        DataRow[] drBrkrAddress = dtAmazonCodes.Select("Code LIKE '%" + value + "%'");
                        if (drBrkrAddress.Count() > 0)
                        {
                            _legStop_1 = drBrkrAddress[0]["City"] + ", " + drBrkrAddress[0]["State"] + " " + drBrkrAddress[0]["Zip"];
                        }
                        else
                        {
                            // Uses legID, so in an object initializer legID must be assigned
                            // before legStop1 or legStop2; the trip-reading constructor lists it
                            // first for that reason. The fixed message wording is parsed back
                            // apart when the summary file is written, so its layout must not
                            // change.
                            stopCodesNoAddress.Add("Amazon code without an address:    Load ID ==> " + legID + "    Amazon Code ==> " + value);
                            _legStop_1 = value;
                        }

                    }
                    else
                    {
                        _legStop_1 = value;
                    }

                }
            }
            private string _legStop_1 = "";
            public string legStop2
            {
                get { return _legStop_2; }
                set
                {
                    // Same rule as legStop1: no comma or under 9 characters means a code to
                    // resolve through dtAmazonCodes.
                    if (value.Contains(",") == false || value.Length < 9)
                    {
                        DataRow[] drBrkrAddress = dtAmazonCodes.Select("Code LIKE '%" + value + "%'");
                        if (drBrkrAddress.Count() > 0)
                        {
                            _legStop_2 = drBrkrAddress[0]["City"] + ", " + drBrkrAddress[0]["State"] + " " + drBrkrAddress[0]["Zip"];
                        }
                        else
                        {
                            stopCodesNoAddress.Add("Amazon code without an address:    Load ID ==> " + legID + "    Amazon Code ==> " + value);
                            _legStop_2 = value;
                        }
                    }
                    else
                    {
                        _legStop_2 = value;
                    }
                }
            }
            private string _legStop_2 = "";

            public DateTime Stop_1_Planned_Departure_Date { get; set; }
            public DateTime Stop_2_Planned_Departure_Date { get; set; }
            public DateTime Stop_1_Planned_Departure_Time { get; set; }
            public DateTime Stop_2_Planned_Departure_Time { get; set; }

            public string legStage { get; set; }
            public string legExecutionStatus { get; set; }
            public double legEstimatedDistance { get; set; }
            public double legEstimatedAmount { get; set; }
        }

        /// <summary>
        /// One trip: its block and trip IDs, the load IDs of all its rows, and one amazonStop_Leg
        /// per row, with totals computed from the legs on each read.
        /// </summary>
        public class amazonLoadNumber
        {
            public string block_ID { get; set; }
            public string trip_ID { get; set; }
            public List<string> load_ID { get; set; }
            public string Driver_Name { get; set; }

            /// <summary>
            /// Sums leg amounts, skipping legs whose status is exactly "Cancelled"
            /// (case-sensitive), rounded to cents; e.g. legs 400, 350 (Cancelled) and 500 give 900.
            /// </summary>
            public double Estimated_Cost
            {
                get { return Math.Round(leg_Stops.Where(d => d.legExecutionStatus != "Cancelled").Sum(a => a.legEstimatedAmount), 2); }
            }


            /// <summary>
            /// Same filtering as Estimated_Cost applied to leg distances, so cancelled legs add no
            /// miles.
            /// </summary>
            public double Estimate_Distance
            {
                get { return Math.Round(leg_Stops.Where(d => d.legExecutionStatus != "Cancelled").Sum(a => a.legEstimatedDistance), 2); }
            }

            public List<amazonStop_Leg> leg_Stops { get; set; }
            /// <summary>
            /// Builds "|block|load1|load2|" from the block ID and every load ID; the new-loads
            /// constructor splits it back into IDs to store as RawData, which payment matching
            /// later searches.
            /// </summary>
            public string loadID_and_blockID_Key
            {
                get { return "|" + block_ID + "|" + String.Join("|", load_ID.ToArray()) + "|"; }
            }

            private string __lastStopAddress = "";
            private DateTime __lastStopDate;
            private DateTime __lastStopTime;
            private void calcLastStop()
            {
            }

            /// <summary>
            /// Reading this property also refreshes the hidden last-stop date and time, so
            /// _lastStopDate and _lastStopTime hold current values only after this getter has run.
            /// </summary>
            public string _lastStopAddress
            {
                get
                {
                    // Only non-cancelled legs are kept; the last one in list order is taken as the
                    // final leg, and its second stop is the last stop.
                    var stopAddress = (from stp in leg_Stops.Where(stp => stp.legExecutionStatus != "Cancelled")
                                       select new
                                       {
                                           stpStop1Address = stp.legStop1,
                                           stpStop1Date = stp.Stop_1_Planned_Departure_Date,
                                           stpStop1Time = stp.Stop_1_Planned_Departure_Time,
                                           stpStop2Address = stp.legStop2,
                                           stpStop2Date = stp.Stop_2_Planned_Departure_Date,
                                           stpStop2Time = stp.Stop_2_Planned_Departure_Time
                                       }).ToList();
                    int last_Stop_Count = stopAddress.Count();
                    string stop2Add = "";
                    string stop2Date = "";
                    string stop2Time = "";

                    // With no non-cancelled legs the index is -1 and throws; each catch leaves its
                    // string empty, so the address is "" and both dates parse to
                    // DateTime.MinValue.
                    try
                    {
                        stop2Add = stopAddress[last_Stop_Count - 1].stpStop2Address.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The DateTime is turned to text and parsed back with the current culture,
                        // so the stored value is what TryParse reads from that text.
                        stop2Date = stopAddress[last_Stop_Count - 1].stpStop2Date.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        stop2Time = stopAddress[last_Stop_Count - 1].stpStop2Time.ToString();
                    }
                    catch
                    {
                    }

                    DateTime Stop2_Date;
                    DateTime.TryParse(stop2Date, out Stop2_Date);
                    DateTime Stop2_Time;
                    DateTime.TryParse(stop2Time.ToString(), out Stop2_Time);
                    __lastStopAddress = stop2Add;
                    __lastStopDate = Stop2_Date;
                    __lastStopTime = Stop2_Time;
                    return __lastStopAddress;
                }
            }

            public DateTime _lastStopDate { get { return __lastStopDate; } }
            public DateTime _lastStopTime { get { return __lastStopTime; } }
            public string Truck_RegNumber { get; set; }
            public string Trailer_RegNumber { get; set; }
        }

        /// <summary>
        /// One payment-schedule entry, later reused as a per-load or per-identifier total; notFound
        /// is "" when a stored load number was found, "Yes" on a failed match in the first pass, or
        /// a formatted summary line for unmatched totals.
        /// </summary>
        public class amazonLoadNumberPayment
        {
            public string block_ID { get; set; }
            public string trip_ID { get; set; }
            public List<string> load_ID { get; set; }
            public double grossPayBlock_ID { get; set; }
            public double grossPayTrip_ID { get; set; }
            public double grossPayLoad_ID { get; set; }
            /// <summary>
            /// Adds the three gross-pay fields; in this code only grossPayTrip_ID is set, so the
            /// total equals that field.
            /// </summary>
            public double paymentIn { get { return grossPayBlock_ID + grossPayTrip_ID + grossPayLoad_ID; } }
            public string notFound { get; set; }
            public string Load_Number { get; set; }
        }
        /// <summary>
        /// Canonical column names: the constructors rename any column whose header contains one of
        /// these phrases (case-insensitive) to exactly this text, and every later lookup by column
        /// name relies on that.
        /// </summary>
        string block_id_column = "Block ID";
        string trip_id_column = "Trip ID";
        string load_id_column = "Load ID";
        private string block_ID;
        private string trip_ID;
        private List<string> load_ID;
        #endregion
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Reads a trip-leg export into New_Load_Entries, writes a per-trip summary file, collects
        /// stop codes without an address into DT_AmazonCodesToUpdate and opens the summary; the
        /// outcome is reported only through NoLoadsOrPaymentsToProcess, since every failure is
        /// caught.
        /// </summary>
        public AmazonLoads(DataTable loadsDataSrc, DataTable amazonCodes)
        {
            try
            {
                // Set before the empty check so callers get an empty list, not null, when there is
                // nothing to process.
                new_Load_Entries = new List<amazonLoadNumber>();
                if (loadsDataSrc.Columns.Count < 1 || loadsDataSrc.Rows.Count < 1)
                {
                    noLoadsOrPaymentsToProcess = "No Loads To Process";
                    return;
                }
                // Stored in a static field so that every amazonStop_Leg setter below can resolve
                // stop codes.
                dtAmazonCodes = amazonCodes;
                // Reset on each run so missing-code lines from an earlier file do not carry into
                // this summary.
                _stopCodesNoAddress = new List<string>();

                // When the reader auto-named columns Column0, Column1 and so on, the first data
                // row holds the real headers and is copied into the column names. That header row
                // stays in the table as data, which is why the trip-ID list later drops rows whose
                // trip ID equals the header text.
                if (loadsDataSrc.Columns.Contains("Column0") && loadsDataSrc.Columns.Contains("Column1"))
                {
                    foreach (DataColumn dc in loadsDataSrc.Columns)
                    {
                        dc.ColumnName = loadsDataSrc.Rows[0][dc.ColumnName.ToString()].ToString();
                    }
                }


                // If two columns both contain the same phrase, renaming the second to a name
                // already taken throws, and the outer catch reports the file as incompatible.
                foreach (DataColumn dc in loadsDataSrc.Columns)
                {
                    if (dc.ColumnName.ToLower().Contains(block_id_column.ToLower()))
                    {
                        dc.ColumnName = block_id_column;
                    }
                    if (dc.ColumnName.ToLower().Contains(trip_id_column.ToLower()))
                    {
                        dc.ColumnName = trip_id_column;
                    }
                    if (dc.ColumnName.ToLower().Contains(load_id_column.ToLower()))
                    {
                        dc.ColumnName = load_id_column;
                    }
                }


                string summLoadFile = @"C:\ManageTrucksRight\Carriers\AmazonLoads.txt";
                // The fixed summary path is used; its folder is created if missing, and an old
                // file is deleted so the appends below start a fresh summary. A locked file that
                // cannot be deleted is appended to instead.
                if (!Directory.Exists(new FileInfo(summLoadFile).Directory.FullName))
                {
                    Directory.CreateDirectory(new FileInfo(summLoadFile).Directory.FullName);
                }

                if (File.Exists(summLoadFile))
                {
                    try
                    {
                        File.Delete(summLoadFile);
                    }
                    catch
                    {
                    }
                }

                List<amazonLoadNumber> lstLoad_Entries = new List<amazonLoadNumber>();

                List<string> lstLoadNumbersOnly = new List<string>();
                try
                {
                    // Distinct non-blank trip IDs in first-seen order, skipping the promoted
                    // header row; if the trip column is missing, the indexer throws and the run
                    // stops as incompatible.
                    lstLoadNumbersOnly = loadsDataSrc.AsEnumerable().Select(dt => new
                    {
                        dt,
                        load_id_id = dt[trip_id_column].ToString()
                    }).Where(a => !string.IsNullOrWhiteSpace(a.load_id_id) && !a.load_id_id.Equals(trip_id_column))
                        .GroupBy(a => a.load_id_id, a => a.dt)
                        .Select(g => g.Key).ToList();
                }
                catch (Exception ex)
                {
                    noLoadsOrPaymentsToProcess = "No Loads To Process - Data Incompatible.";
                    return;
                }

                foreach (string loadNumber in lstLoadNumbersOnly)
                {
                    amazonLoadNumber amzSingles = new amazonLoadNumber();
                    // Every row of the trip, one per leg, in table order; that order decides which
                    // leg is first and last in the summary and later in the stop list.
                    DataRow[] loadRows = loadsDataSrc.Select("[" + trip_id_column + "] = '" + loadNumber + "'");
                    if (loadRows.Count() > 0)
                    {
                        try
                        {
                            // Block, trip, truck and trailer come from the trip's first row and
                            // are optional, but Driver Name is read without a catch, so a missing
                            // driver column ends the whole run in the outer catch.
                            amzSingles.block_ID = loadRows[0][block_id_column].ToString();
                        }
                        catch
                        {
                        }


                        try
                        {
                            amzSingles.trip_ID = loadRows[0][trip_id_column].ToString();
                        }
                        catch
                        {
                        }

                        amzSingles.Driver_Name = loadRows[0]["Driver Name"].ToString();
                        amzSingles.load_ID = new List<string>();
                        amzSingles.leg_Stops = new List<amazonStop_Leg>();
                        try
                        {
                            amzSingles.Truck_RegNumber = loadRows[0]["Tractor Vehicle ID"].ToString();
                        }
                        catch
                        {
                        }


                        try
                        {
                            amzSingles.Trailer_RegNumber = loadRows[0]["Trailer ID"].ToString();
                        }
                        catch
                        {
                        }


                        foreach (DataRow loadRow in loadRows)
                        {
                            double leg_Estimated_Distance = 0;
                            // Unparsable distance or cost becomes 0 and adds nothing to the trip
                            // totals; dates and times that do not parse become DateTime.MinValue.
                            double.TryParse(loadRow["Estimate Distance"].ToString(), out leg_Estimated_Distance);
                            double leg_Estimated_Amount = 0;
                            double.TryParse(loadRow["Estimated Cost"].ToString(), out leg_Estimated_Amount);

                            DateTime Stop1Date;
                            // The stop date and time column names contain two spaces after the
                            // stop number, and must match the sheet headers exactly.
                            DateTime.TryParse(loadRow["Stop 1  Planned Departure Date"].ToString(), out Stop1Date);
                            DateTime Stop2Date;
                            DateTime.TryParse(loadRow["Stop 2  Planned Departure Date"].ToString(), out Stop2Date);

                            DateTime Stop1Time;
                            DateTime.TryParse(loadRow["Stop 1  Planned Departure Time"].ToString(), out Stop1Time);
                            DateTime Stop2Time;
                            DateTime.TryParse(loadRow["Stop 2  Planned Departure Time"].ToString(), out Stop2Time);

                            amzSingles.load_ID.Add(loadRow[load_id_column].ToString());
                            // legID is set first because the stop setters below include it in any
                            // missing-code message; blank stops are replaced with a placeholder
                            // that is then logged as a missing code.
                            amzSingles.leg_Stops.Add(new amazonStop_Leg()
                            {
                                legID = loadRow[load_id_column].ToString(),
                                legStop1 = string.IsNullOrWhiteSpace(loadRow["Stop 1"].ToString()) == true ? "None Found - Please Enter Manually" : loadRow["Stop 1"].ToString(),
                                legStop2 = string.IsNullOrWhiteSpace(loadRow["Stop 2"].ToString()) == true ? "None Found - Please Enter Manually" : loadRow["Stop 2"].ToString(),
                                Stop_1_Planned_Departure_Date = Stop1Date,
                                Stop_2_Planned_Departure_Date = Stop2Date,
                                Stop_1_Planned_Departure_Time = Stop1Time,
                                Stop_2_Planned_Departure_Time = Stop2Time,
                                legStage = loadRow["Trip Stage"].ToString(),
                                legExecutionStatus = loadRow["Load Execution Status"].ToString(),
                                legEstimatedDistance = Math.Round(leg_Estimated_Distance, 2),
                                legEstimatedAmount = Math.Round(leg_Estimated_Amount, 2)
                            });
                        }
                    }
                    lstLoad_Entries.Add(amzSingles);
                }

                new_Load_Entries = lstLoad_Entries;


                // Code is unique, so a second row for the same code would throw; the Any check
                // below prevents that.
                DataTable dtAmazonCodesToInput = new DataTable();
                dtAmazonCodesToInput.Columns.Add("LoadNumber", typeof(string));
                dtAmazonCodesToInput.Columns.Add("Code", typeof(string));
                dtAmazonCodesToInput.Columns.Add("AddressOrZip", typeof(string));
                dtAmazonCodesToInput.Columns["Code"].Unique = true;

                using (StreamWriter wro = File.AppendText(summLoadFile))
                {
                    wro.WriteLine("Date:  " + DateTime.Now.ToString("MM/dd/yyyy"));
                    wro.WriteLine("Data Read: Success");
                    foreach (amazonLoadNumber load in lstLoad_Entries)
                    {
                        // Rate per mile is computed only when both totals are positive, avoiding
                        // division by zero; e.g. 1,250.00 over 500 miles gives 2.50.
                        double rate_PerMile = 0.00;
                        if (load.Estimated_Cost > 0 && load.Estimate_Distance > 0)
                        {
                            rate_PerMile = Math.Round(load.Estimated_Cost / load.Estimate_Distance, 2);
                        }
                        spaceFormat SecPrt = new spaceFormat(load.trip_ID, 12);
                        spaceFormat Rate = new spaceFormat(load.Estimated_Cost.ToString("$ #,##0.00"), 12);
                        spaceFormat RatePerMile = new spaceFormat(rate_PerMile.ToString("$ #,##0.00"), 8);
                        // First leg's first stop and last leg's second stop are shown as the
                        // trip's ends, even when those legs are cancelled.
                        spaceFormat stop1 = new spaceFormat((load.leg_Stops[0].legStop1.ToString()), 25);
                        spaceFormat lastStop = new spaceFormat((load.leg_Stops[load.leg_Stops.Count - 1].legStop2.ToString()), 25);
                        string loadLine = "LoadNumber: " + SecPrt.RetStringWithSpaces_PostStr + ": Est. LoadAmount: " + Rate.RetStringWithSpaces + " : LoadRate: " + RatePerMile.RetStringWithSpaces + " : Stop1: " + stop1.RetStringWithSpaces_PostStr + " : LastStop: " + lastStop.RetStringWithSpaces_PostStr + " : Stop1_Date: " + load.leg_Stops[0].Stop_1_Planned_Departure_Date.ToString("MM/dd/yyyy") + " : LastStop_Date: " + load.leg_Stops[load.leg_Stops.Count - 1].Stop_2_Planned_Departure_Date.ToString("MM/dd/yyyy") + ": Driver: " + load.Driver_Name;

                        wro.WriteLine(loadLine.ToString());

                    }
                    wro.WriteLine("------------------------------");
                    wro.WriteLine(string.Format("Total Loads: $  {0}  Count: {1}", lstLoad_Entries.Sum(a => a.Estimated_Cost).ToString("#,##0.00"), lstLoad_Entries.Count));

                    if (stopCodesNoAddress.Count > 0)
                    {
                        wro.WriteLine(" ");
                        wro.WriteLine("------------------------------");
                        wro.WriteLine("AMAZON LOAD ADDRESS CODES WITHOUT MATCHING ADDRESS");
                        foreach (string stopCodeWithoutAddress in stopCodesNoAddress)
                        {
                            wro.WriteLine(stopCodeWithoutAddress);
                            // After the fixed prefix is removed, the message reads "<loadID>
                            // Amazon Code ==> <code>"; splitting on spaces makes the first token
                            // the load ID and the last token the code. These fill the LoadNumber
                            // and Code columns, and AddressOrZip stays empty.
                            string[] loadLine_ = stopCodeWithoutAddress.Replace("Amazon code without an address:    Load ID ==>", "").Trim().Split(' ');
                            string loadLineAddress = loadLine_[loadLine_.Length - 1].Trim();
                            string loadLineCode = loadLine_[0].Trim();
                            if (!dtAmazonCodesToInput.AsEnumerable().Any(r => string.Equals(r["Code"].ToString(), loadLineAddress, StringComparison.OrdinalIgnoreCase)))
                            {
                                dtAmazonCodesToInput.Rows.Add(loadLineCode, loadLineAddress);
                            }
                        }
                    }
                }
                // Published through the static DT_AmazonCodesToUpdate, so each new run replaces
                // what an earlier instance set.
                dtAmazonCodesToUpdate = dtAmazonCodesToInput;
                Helper.openWithShell(summLoadFile);
                noLoadsOrPaymentsToProcess = "Loads processed";
            }
            catch
            {
                noLoadsOrPaymentsToProcess = "Processing Incomplete - Data Incompatible.";
                return;
            }
        }

        /// <summary>
        /// inserts codes that are not yet in the database and updates loads that match an amazon code with City, State, Zip of the address
        /// </summary>
        /// <param name="codeAndAddressesToUpdate"></param>
        public AmazonLoads(List<amazonCodeAndAddress> codeAndAddressesToUpdate, DataTable amazonCodes, string MC_)
        {
            List<string> stopCodesInsertOrUpdateSQL = new List<string>();
            try
            {
                string initial_update_sql = "INSERT IGNORE INTO tblBrokerCodes (BrokerCodesID,Code,BrokerName,City,State,Zip) VALUES (NULL,";

                foreach (amazonCodeAndAddress codeOrAddress in codeAndAddressesToUpdate)
                {
                    // Codes are upper-cased and trimmed before the existence check, so matching is
                    // against that form.
                    string code = codeOrAddress.amazonCode.ToUpper().Trim();
                    DataRow[] dr_code = amazonCodes.Select("Code = '" + code + "'");
                    string city = ""; string state = ""; string zip = "";
                    try
                    {
                        // Address parts are split on commas: part 1 is the city, and part 2 holds
                        // state and zip, with the state taken from its first three characters and
                        // the zip from the rest. Example ", Dallas, TX 75201" gives DALLAS, TX,
                        // 75201. Fewer than three parts or a short part 2 throws, and that pair is
                        // skipped.
                        city = codeOrAddress.amazonAddress.Split(',')[1].Trim().ToUpper();
                        state = codeOrAddress.amazonAddress.Split(',')[2].Trim().Substring(0, 3).Trim().ToUpper();
                        zip = codeOrAddress.amazonAddress.Split(',')[2].Trim().Substring(3).Trim().ToUpper();
                        // Only codes absent from the supplied table are inserted; INSERT IGNORE
                        // also skips a code already present in the database.
                        if (dr_code.Count() < 1)
                        {
                            stopCodesInsertOrUpdateSQL.Add(initial_update_sql + "'" + escapeSql(code) + "','AMAZON','" + escapeSql(city) + "','" + escapeSql(state) + "','" + escapeSql(zip) + "')");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // For each stop column, a value without a comma is treated as a code and replaced by
            // "City, State Zip" from tblBrokerCodes. IFNULL keeps the original text when no code
            // matches, so unknown codes are left as they are.
            string updateLoadStopsSQL = "UPDATE tblLoads1 SET Stop1 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop1),Stop1) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop1) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop2 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop2),Stop2) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop2) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop3 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop3),Stop3) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop3) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop4 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop4),Stop4) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop4) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop5 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop5),Stop5) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop5) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop6 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop6),Stop6) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop6) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop7 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop7),Stop7) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop7) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop8 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop8),Stop8) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop8) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop9 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop9),Stop9) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop9) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop10 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop10),Stop10) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop10) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop11 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop11),Stop11) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop11) LIKE '%,%';" + "UPDATE tblLoads1 SET Stop12 = IFNULL((SELECT CONCAT(City,', ',State,' ',Zip) FROM tblBrokerCodes WHERE Code = Stop12),Stop12) WHERE LoadThisCo = '" + MC_ + "' AND LoadBroker = 'AMAZON' AND NOT(Stop12) LIKE '%,%';";
            // The inserts are placed before the updates in one batch, so codes added here are
            // already visible to the stop rewrites that follow.
            DataAccess.updateData.updateQRY(((stopCodesInsertOrUpdateSQL.Count > 0) ? string.Join(";", stopCodesInsertOrUpdateSQL.ToArray()) + ";" + updateLoadStopsSQL : updateLoadStopsSQL));
        }

        #endregion
        #region Properties
        public DataTable PmtsWithLoadNumbers
        {
            get
            {
                return pmtsWithLoaNumbers;
            }
        }
        /// <summary>
        /// Static and shared by all instances; amazonStop_Leg setters append to it, and it is null
        /// until the trip-reading constructor has run once.
        /// </summary>
        public static List<string> stopCodesNoAddress
        {
            get { return _stopCodesNoAddress; }
        }


        public string NoLoadsOrPaymentsToProcess
        {
            get
            {
                return noLoadsOrPaymentsToProcess;
            }
        }

        public List<string> InsertOrUpdateSQL
        {
            get
            {
                return insertOrUpdateSQL;
            }
        }

        public List<amazonLoadNumber> New_Load_Entries
        {
            get
            {
                return new_Load_Entries;
            }
        }

        public List<amazonLoadNumberPayment> New_Load_Payments
        {
            get
            {
                return new_Load_Payments;
            }
        }

        /// <summary>
        /// Static and replaced by each trip-reading run, so it reflects only the most recent file.
        /// </summary>
        public static DataTable DT_AmazonCodesToUpdate
        {
            get
            {
                return dtAmazonCodesToUpdate;
            }
        }
        public string AmzPmtDate
        {
            get
            {
                return _AmzPmtDate;
            }
        }
        public string AmzPmtUpload_LocalTime
        {
            get
            {
                return _AmzPmtUpload_LocalTime;
            }
        }
        public List<string> UpdatedLoads
        {
            get
            {
                return updatedLoads;
            }
        }
        #endregion

        #region VARIABLES
        /// <summary>
        /// Static so the nested amazonStop_Leg setters can reach the code table; set by the
        /// trip-reading constructor and shared by every instance afterwards.
        /// </summary>
        private static DataTable dtAmazonCodes;
        private static DataTable dtAmazonCodesToUpdate;
        private static List<string> _stopCodesNoAddress;
        /// <summary>
        /// The only result channel of several constructors, which catch their errors and record a
        /// status text here.
        /// </summary>
        private string noLoadsOrPaymentsToProcess;
        private List<string> insertOrUpdateSQL;
        private List<amazonLoadNumber> new_Load_Entries;
        private List<amazonLoadNumberPayment> new_Load_Payments;
        private DataTable pmtsWithLoaNumbers;
        private string _AmzPmtDate = "";
        private string _AmzPmtUpload_LocalTime = "";
        string pmtsSummary = @"C:\ManageTrucksRight\Carriers\AmazonPmts.txt";
        private List<string> updatedLoads;
        #endregion

        /// <summary>
        /// Null passes through; any other value is escaped by MySqlHelper.EscapeString for use
        /// inside a single-quoted SQL literal built by string concatenation.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        #region Payment Schedule

        /// <summary>
        /// Matches each payment-schedule row to a stored load through tblRateConData rows in
        /// amazonLoads, then folds the matches into one total per load number and one per unmatched
        /// block, trip or load ID in New_Load_Payments, writing a summary file. The string argument
        /// is not read in the body.
        /// </summary>
        public AmazonLoads(string newLoadsOrNewPayments, DataTable paymentsDataSrc, DataTable amazonLoads)
        {
            // The payment date is taken from the last row before any header promotion: for each
            // cell containing "paid" or "pending", that word is removed and the rest is parsed as
            // a date. A later matching cell overwrites an earlier one, and text that does not
            // parse makes DateTime.Parse throw out of the constructor.
            if (paymentsDataSrc.Rows.Count > 0)
            {
                List<string> transfer_or_paid = "paid,pending".Split(',').ToList();
                DataRow lastRow_InPmtSchedule = paymentsDataSrc.Rows[paymentsDataSrc.Rows.Count - 1];
                foreach (DataColumn dt in paymentsDataSrc.Columns)
                {
                    foreach (string type in transfer_or_paid)
                    {
                        string str = lastRow_InPmtSchedule[dt.ColumnName.ToString()].ToString().ToLower();
                        if (str.Contains(type))
                        {
                            DateTime pmtDate = DateTime.Parse(str.Replace(type, "").Trim());
                            string pmtDateYear = pmtDate.ToString("yyyy-MM-dd");
                            this._AmzPmtDate = pmtDateYear;
                        }
                    }
                }
            }
            this._AmzPmtUpload_LocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            new_Load_Payments = new List<amazonLoadNumberPayment>();
            amazonLoadNumberPayment amzLoadNumPayment = new amazonLoadNumberPayment();
            if (paymentsDataSrc.Columns.Count < 1 || paymentsDataSrc.Rows.Count < 1)
            {
                noLoadsOrPaymentsToProcess = "No Payments To Process";
                return;
            }

            // Same header promotion and column-name normalizing as the trip-reading constructor,
            // so lookups below can use the canonical names.
            if (paymentsDataSrc.Columns.Contains("Column0") && paymentsDataSrc.Columns.Contains("Column1"))
            {
                foreach (DataColumn dc in paymentsDataSrc.Columns)
                {
                    dc.ColumnName = paymentsDataSrc.Rows[0][dc.ColumnName.ToString()].ToString();
                }
            }

            foreach (DataColumn dc in paymentsDataSrc.Columns)
            {
                if (dc.ColumnName.ToLower().Contains(block_id_column.ToLower()))
                {
                    dc.ColumnName = block_id_column;
                }
                if (dc.ColumnName.ToLower().Contains(trip_id_column.ToLower()))
                {
                    dc.ColumnName = trip_id_column;
                }
                if (dc.ColumnName.ToLower().Contains(load_id_column.ToLower()))
                {
                    dc.ColumnName = load_id_column;
                }
            }

            List<string> lstBlockIDs = (from drBlock in (from DataRow drBlock in paymentsDataSrc.AsEnumerable() where !string.IsNullOrWhiteSpace(drBlock[block_id_column].ToString()) select drBlock) select drBlock[block_id_column].ToString()).Distinct().ToList();
            List<string> lstTripIdsPmts = (from drBlock in (from DataRow drBlock in paymentsDataSrc.AsEnumerable() where string.IsNullOrWhiteSpace(drBlock[block_id_column].ToString()) && !string.IsNullOrWhiteSpace(drBlock[trip_id_column].ToString()) select drBlock) select drBlock[trip_id_column].ToString()).Distinct().ToList();
            List<string> lstLoadIdsPmts = (from drBlock in (from DataRow drBlock in paymentsDataSrc.AsEnumerable() where string.IsNullOrWhiteSpace(drBlock[block_id_column].ToString()) && (string.IsNullOrWhiteSpace(drBlock[trip_id_column].ToString()) && !string.IsNullOrWhiteSpace(drBlock[load_id_column].ToString())) select drBlock) select drBlock[load_id_column].ToString()).Distinct().ToList();
            // A row with a blank trip ID gets its load ID copied into the trip column, so such
            // payments can still be grouped and matched by the trip key.
            foreach (DataRow dr in paymentsDataSrc.AsEnumerable())
            {
                if (string.IsNullOrWhiteSpace(dr[trip_id_column].ToString()))
                {
                    dr[trip_id_column] = dr[load_id_column].ToString();
                }
            }
            if (!Directory.Exists(new FileInfo(pmtsSummary).Directory.FullName))
            {
                Directory.CreateDirectory(new FileInfo(pmtsSummary).Directory.FullName);
            }

            if (File.Exists(pmtsSummary))
            {
                try
                {
                    File.Delete(pmtsSummary);
                }
                catch
                {
                }
            }
            List<string> lstWarnings = new List<string>();
            DataTable dtPmtSchedule = paymentsDataSrc;
            // The added columns are appended to the caller's table itself, because dtPmtSchedule
            // refers to the same DataTable; calling this twice with one table would throw on a
            // duplicate column.
            dtPmtSchedule.Columns.Add("Reconciled", typeof(string));
            dtPmtSchedule.Columns.Add("LoadNumber", typeof(string));

            if (dtPmtSchedule.Columns.Contains(block_id_column))
            {
                // Rows whose first column is blank are dropped, then rows are grouped by trimmed
                // block, trip and load ID; each row still becomes its own payment entry, since the
                // inner loop visits every row of a group.
                foreach (var trip_ in dtPmtSchedule.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a[0].ToString())).GroupBy(row => new
                {
                    block_ID = row[block_id_column] != null ? row[block_id_column].ToString().Trim() : "",
                    trip_Id = row[trip_id_column] != null ? row[trip_id_column].ToString().Trim() : "",
                    load_ID = row[load_id_column] != null ? row[load_id_column].ToString().Trim() : ""
                }))
                {
                    foreach (DataRow dr in trip_)
                    {
                        amzLoadNumPayment = new amazonLoadNumberPayment();
                        string load = "";
                        DataRow[] loadPayment = null;



                        // The search tries block, then trip, then load ID, moving on only when the
                        // earlier search found nothing. Each search matches a load whose RawData
                        // contains the ID anywhere, such as "|B1|L1|" for B1, or whose LoadNumber
                        // equals it.
                        if (!trip_.Key.block_ID.Equals(""))
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(trip_.Key.block_ID.Trim()))
                                {
                                    loadPayment = amazonLoads.Select("RawData LIKE '%" + trip_.Key.block_ID.Trim() + "%' OR LoadNumber = '" + trip_.Key.block_ID.Trim() + "'");
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (loadPayment == null || loadPayment.Length == 0)
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(trip_.Key.trip_Id.Trim()))
                                {
                                    loadPayment = amazonLoads.Select("RawData LIKE '%" + trip_.Key.trip_Id.Trim() + "%' OR LoadNumber = '" + trip_.Key.trip_Id.Trim() + "'");
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (loadPayment == null || loadPayment.Length == 0)
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(trip_.Key.load_ID.Trim()))
                                {
                                    loadPayment = amazonLoads.Select("RawData LIKE '%" + trip_.Key.load_ID.Trim() + "%' OR LoadNumber = '" + trip_.Key.load_ID.Trim() + "'");
                                }
                            }
                            catch
                            {
                            }
                        }

                        // "$" is stripped and default parsing accepts thousands separators, so
                        // "$1,234.50" gives 1234.50; unparsable text gives 0.
                        double grossPay = 0;
                        double.TryParse(dr["Gross Pay"].ToString().Replace("$", "").Trim(), out grossPay);
                        // Select returns an empty array, not null, when nothing matches, so this
                        // branch runs whenever any ID was searched; the [0] read then throws, load
                        // stays "", and the entry is flagged "Yes". Only rows whose three IDs are
                        // all blank reach the warning branch.
                        if (loadPayment != null)
                        {
                            try
                            {
                                load = loadPayment[0]["LoadNumber"].ToString().Trim();
                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.block_ID = dr[block_id_column].ToString().Trim();
                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.trip_ID = dr[trip_id_column].ToString().Trim();
                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.load_ID = new List<string>() { dr[load_id_column].ToString().Trim() };

                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.grossPayTrip_ID = grossPay;
                            }
                            catch
                            {
                            }

                            // A found load number must be longer than two characters to count as a
                            // match.
                            if (load.Length > 2)
                            {
                                amzLoadNumPayment.Load_Number = load;
                                amzLoadNumPayment.notFound = "";
                            }
                            else
                            {
                                amzLoadNumPayment.notFound = "Yes";
                            }
                            new_Load_Payments.Add(amzLoadNumPayment);
                        }
                        else
                        {
                            lstWarnings.Add("NO LOAD NUMBER REFERENCE FOR THIS PAYMENT IN THIS SCHEDULE: " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(grossPay.ToString()));
                        }
                    }
                }
            }
            else if (dtPmtSchedule.Columns.Contains(trip_id_column))
            {
                // Without a block column, rows are grouped by trip ID, except that a trip ID
                // shorter than 5 characters is replaced by the row's load ID.
                foreach (var trip_ in dtPmtSchedule.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a[0].ToString())).GroupBy(row => new
                {
                    trip_Id = row[trip_id_column] != null ? (row[trip_id_column].ToString().Trim().Length < 5 ? row[load_id_column].ToString().Trim() : row[trip_id_column].ToString().Trim()) : "",
                    load_ID = row[load_id_column] != null ? row[load_id_column].ToString().Trim() : ""
                }))
                {
                    foreach (DataRow dr in trip_)
                    {
                        amzLoadNumPayment = new amazonLoadNumberPayment();
                        string load = "";
                        DataRow[] loadPayment = null;


                        // Here a search is retried by load ID only when the trip search left null,
                        // that is when the trip key is blank; an empty trip result is not retried.
                        if (loadPayment == null)
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(trip_.Key.trip_Id.Trim()))
                                {
                                    loadPayment = amazonLoads.Select("RawData LIKE '%" + trip_.Key.trip_Id.Trim() + "%' OR LoadNumber = '" + trip_.Key.trip_Id.Trim() + "'");
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (loadPayment == null)
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(trip_.Key.load_ID.Trim()))
                                {
                                    loadPayment = amazonLoads.Select("RawData LIKE '%" + trip_.Key.load_ID.Trim() + "%' OR LoadNumber = '" + trip_.Key.load_ID.Trim() + "'");
                                }
                            }
                            catch
                            {
                            }
                        }
                        double grossPay = 0;
                        double.TryParse(dr["Gross Pay"].ToString().Replace("$", "").Trim(), out grossPay);
                        if (loadPayment != null)
                        {
                            try
                            {
                                load = loadPayment[0]["LoadNumber"].ToString().Trim();
                            }
                            catch
                            {
                            }

                            try
                            {
                                // Trip IDs shorter than 4 characters are replaced by the load ID
                                // before being stored on the entry.
                                amzLoadNumPayment.trip_ID = dr[trip_id_column].ToString().Trim().Length < 4 ? dr[load_id_column].ToString().Trim() : dr[trip_id_column].ToString().Trim();
                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.load_ID = new List<string>() { dr[load_id_column].ToString().Trim() };

                            }
                            catch
                            {
                            }

                            try
                            {
                                amzLoadNumPayment.grossPayTrip_ID = grossPay;
                            }
                            catch
                            {
                            }

                            if (load.Length > 2)
                            {
                                amzLoadNumPayment.Load_Number = load;
                                amzLoadNumPayment.notFound = "";
                            }
                            else
                            {
                                amzLoadNumPayment.notFound = "Yes";
                            }
                            new_Load_Payments.Add(amzLoadNumPayment);
                        }
                        else
                        {
                            lstWarnings.Add("NO LOAD NUMBER REFERENCE FOR THIS PAYMENT IN THIS SCHEDULE: " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(grossPay.ToString()));
                        }
                    }
                }
            }

            List<amazonLoadNumberPayment> sdf = new List<amazonLoadNumberPayment>();
            List<string> lstLoadNum = new List<string>();
            List<string> lstBlockId = new List<string>();
            List<string> lstTripId = new List<string>();
            List<string> lstLoadId = new List<string>();

            try
            {
                // Distinct load numbers of matched entries; each becomes one consolidated payment
                // below.
                lstLoadNum = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where !string.IsNullOrWhiteSpace(amz.Load_Number) select amz.Load_Number).GroupBy(a => a).Select(g => g.Key).ToList();
            }
            catch
            { }

            if (dtPmtSchedule.Columns.Contains(block_id_column))
            {
                try
                {
                    // Unmatched entries are filed under the first long identifier: block ID over 4
                    // characters, else trip ID over 4 with block under 4, else load ID with both
                    // under 4. An identifier of exactly 4 characters meets neither test, so such
                    // an entry lands in no list.
                    lstBlockId = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where string.IsNullOrWhiteSpace(amz.Load_Number) && amz.block_ID.Length > 4 select amz.block_ID).GroupBy(a => a).Select(g => g.Key).ToList();
                }
                catch
                { }

                try
                {
                    lstTripId = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where string.IsNullOrWhiteSpace(amz.Load_Number) && amz.block_ID.Length < 4 && amz.trip_ID.Length > 4 select amz.trip_ID).GroupBy(a => a).Select(g => g.Key).ToList();
                }
                catch
                { }

                try
                {
                    lstLoadId = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where string.IsNullOrWhiteSpace(amz.Load_Number) && amz.block_ID.Length < 4 && amz.trip_ID.Length < 4 && amz.load_ID.Count > 0 select amz.load_ID[0]).GroupBy(a => a).Select(g => g.Key).ToList();
                }
                catch
                { } 
            }
            else
            {
                try
                {
                    lstTripId = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where string.IsNullOrWhiteSpace(amz.Load_Number) && amz.trip_ID.Length > 4 select amz.trip_ID).GroupBy(a => a).Select(g => g.Key).ToList();
                }
                catch
                { }

                try
                {
                    lstLoadId = (from amz in new_Load_Payments.Cast<amazonLoadNumberPayment>() where string.IsNullOrWhiteSpace(amz.Load_Number) && amz.trip_ID.Length < 4 && amz.load_ID.Count > 0 select amz.load_ID[0]).GroupBy(a => a).Select(g => g.Key).ToList();
                }
                catch
                { }
            }


            double pmtSum = 0;
            // Sums every matched entry with this load number; e.g. two rows of 600.00 and 650.25
            // for one load give one entry of 1,250.25 with notFound "".
            foreach (string ldNum in lstLoadNum)
            {
                pmtSum = 0;
                amazonLoadNumberPayment amz = new amazonLoadNumberPayment();
                {
                    pmtSum = (from pd in new_Load_Payments where pd.Load_Number == ldNum && pd.Load_Number.Length > 4 select pd.grossPayTrip_ID).ToList().Sum();
                    amz.grossPayTrip_ID = Math.Round(pmtSum, 2);
                    amz.notFound = "";
                    amz.Load_Number = ldNum;
                }
                sdf.Add(amz);
            }

            // Unmatched totals carry a ready-made summary line in notFound, padded with
            // spaceFormat, which the summary writer and the posting constructor print as it is.
            foreach (string ldNum in lstBlockId)
            {
                pmtSum = 0;
                amazonLoadNumberPayment amz = new amazonLoadNumberPayment();
                {
                    pmtSum = (from pd in new_Load_Payments where pd.block_ID == ldNum && pd.block_ID.Length > 4 select pd.grossPayTrip_ID).ToList().Sum();
                    amz.grossPayTrip_ID = Math.Round(pmtSum, 2);
                    amz.notFound = new spaceFormat(block_id_column + ":", 12).RetStringWithSpaces_PostStr + " " + (new spaceFormat(ldNum, 12).RetStringWithSpaces_PostStr) + "   Payment Amount: " + (new spaceFormat(pmtSum.ToString("$ #,##0.00"), 11).RetStringWithSpaces) + "  -  NOT FOUND";
                    amz.block_ID = ldNum;
                }
                sdf.Add(amz);
            }



            foreach (string ldNum in lstTripId)
            {
                pmtSum = 0;
                amazonLoadNumberPayment amz = new amazonLoadNumberPayment();
                {
                    pmtSum = (from pd in new_Load_Payments where pd.trip_ID == ldNum && pd.trip_ID.Length > 4 select pd.grossPayTrip_ID).ToList().Sum();
                    amz.grossPayTrip_ID = Math.Round(pmtSum, 2);
                    amz.notFound = new spaceFormat(trip_id_column + ":", 12).RetStringWithSpaces_PostStr + " " + (new spaceFormat(ldNum, 12).RetStringWithSpaces_PostStr) + "   Payment Amount: " + (new spaceFormat(pmtSum.ToString("$ #,##0.00"), 11).RetStringWithSpaces) + "  -  NOT FOUND";
                    amz.trip_ID = ldNum;
                }
                sdf.Add(amz);
            }

            foreach (string ldNum in lstLoadId)
            {
                pmtSum = 0;
                amazonLoadNumberPayment amz = new amazonLoadNumberPayment();
                {
                    pmtSum = (from pd in new_Load_Payments where pd.load_ID[0] == ldNum && pd.load_ID[0].Length > 4 select pd.grossPayTrip_ID).ToList().Sum();
                    amz.grossPayTrip_ID = Math.Round(pmtSum, 2);
                    amz.notFound = new spaceFormat(load_id_column + ":", 12).RetStringWithSpaces_PostStr + " " + (new spaceFormat(ldNum, 12).RetStringWithSpaces_PostStr) + "   Payment Amount: " + (new spaceFormat(pmtSum.ToString("$ #,##0.00"), 11).RetStringWithSpaces) + "  -  NOT FOUND";
                    amz.load_ID = new List<string>();
                    amz.load_ID.Add(ldNum);
                }
                sdf.Add(amz);
            }

            // From here New_Load_Payments holds the consolidated totals, not the per-row entries,
            // and the posting constructor reads that list.
            new_Load_Payments = sdf;
            using (StreamWriter srpm = File.AppendText(pmtsSummary))
            {
                srpm.WriteLine("Date:  " + DateTime.Now.ToString("MM/dd/yyyy"));
                srpm.WriteLine("Data Read: Success");
                srpm.WriteLine("Payment Date: " + (string.IsNullOrWhiteSpace(this._AmzPmtDate) ? "" : DateTime.Parse(this._AmzPmtDate).ToString("MM/dd/yyyy")));
                srpm.WriteLine(" ");
                // Totals of exactly 0 are left out of both the listing and the count below.
                foreach (amazonLoadNumberPayment load in sdf)
                {
                    if (load.grossPayTrip_ID != 0)
                    {
                        if (load.notFound == "")
                        {
                            srpm.WriteLine((new spaceFormat("Load Number:", 12).RetStringWithSpaces_PostStr) + " " + (new spaceFormat(load.Load_Number, 12).RetStringWithSpaces_PostStr) + "   Payment Amount: " + (new spaceFormat(load.paymentIn.ToString("$ #,##0.00"), 11).RetStringWithSpaces) + "  -  UPDATED!");
                        }
                        else
                        {
                            srpm.WriteLine(load.notFound.Replace("-  NOT FOUND", "******LOAD NOT FOUND IN THE DATABASE******"));
                        }
                    }
                }
                srpm.WriteLine("------------------------------");
                srpm.WriteLine(string.Format("Total Pmts: $  {0}  Count: {1}", sdf.Where(a => a.grossPayTrip_ID != 0).Sum(a => a.grossPayTrip_ID).ToString("#,##0.00"), sdf.Where(a => a.grossPayTrip_ID != 0).Count()));
                srpm.WriteLine(" ");
                if (lstWarnings.Count > 0)
                {
                    double lstWarnings_sum = 0;
                    foreach (string unmatchedPmt in lstWarnings)
                    {
                        srpm.WriteLine(unmatchedPmt);
                        try
                        {
                            double unmatchedPmtAmount;
                            // The first run of three or more digits, commas or dots in each
                            // warning is taken as its amount, e.g. "1,234.50" from a warning
                            // ending "$ 1,234.50", and added to the total of payments without a
                            // reference.
                            double.TryParse(SyneRex.BusinessLogic.formats.format.moneyFormat_to_db(Regex.Match(unmatchedPmt, @"[0-9\,\.]{3,}").Value.ToString()), out unmatchedPmtAmount);
                            lstWarnings_sum = lstWarnings_sum + unmatchedPmtAmount;
                        }
                        catch
                        {
                        }
                    }
                    double totlPmts = sdf.Where(a => a.grossPayTrip_ID != 0).Sum(a => a.grossPayTrip_ID) + lstWarnings_sum;
                    srpm.WriteLine("Total Payments From This Schedule: " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(sdf.Where(a => a.grossPayTrip_ID != 0).Sum(a => a.grossPayTrip_ID).ToString()) + " + " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(lstWarnings_sum.ToString()) + " = " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totlPmts.ToString()));

                    srpm.WriteLine(" ");
                }
                srpm.WriteLine("PLEASE NOTE *****  ");
                noLoadsOrPaymentsToProcess = "Payments processed";
            }
        }



        /// <summary>
        /// Posts a payment schedule as broker payments: reads the sheet, consolidates it through
        /// the payment constructor, then for each matched load inserts a payment row unless one
        /// with a nearby date exists, recomputes the load's totals, adds a note and appends a line
        /// to the summary file. UpdatedLoads receives the load numbers processed.
        /// </summary>
        public AmazonLoads(string pay, string payy, string payyy)
        {

            string pmtsSummary = @"C:\ManageTrucksRight\Carriers\AmazonPmts.txt";
            if (!Directory.Exists(new FileInfo(pmtsSummary).Directory.FullName))
            {
                Directory.CreateDirectory(new FileInfo(pmtsSummary).Directory.FullName);
            }

            string loadNumber = "";
            string __user = SyneRex.BusinessLogic.time_settings.time.getUserName();
            string Amount = "";
            double Amount_ = 0;
            string ConFail = "";
            string NL = "";
            var pmts_sql = new List<string>();
            List<string> load_num_paid = new List<string>();
            string invoiceNum = "";
            // A schedule that shows no paid or pending date is taken as paid on the day it is read.
            string pmtDate = DateTime.Now.ToString("yyyy-MM-dd");

            _AmzPmtUpload_LocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Only rate-confirmation rows of the current MC whose broker starts with the fixed
            // name and whose RawData holds pipe-joined IDs or is longer than 4 characters; these
            // rows are what payment lines are matched against.
            DataTable dt_amzLoads = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblRateConData WHERE LoadMC = '" + SyneRex.frmELNEBEX._MC + "' AND LoadBroker LIKE 'AMAZON%' AND (RawData LIKE '%|%' OR LENGTH(RawData) > 4)");
            DataTable dt_amazonPayments = new DataTable();
            dt_amazonPayments = readExcelAndCSV.readDataToTable("", "Payment Details");
            try
            {
                if (dt_amazonPayments != null && dt_amazonPayments.Rows.Count > 0)
                {
                    // Load status is cached for at most 4000 loads of this MC; a matched load
                    // outside the cache is fetched with its own query further down.
                    DataTable dt_pmtStatus = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,LoadAmount,LoadInvoiceAmount,LoadInvoiceDate,LoadBrokerAmountReceipt,LoadBrokerAmountReceiptDate FROM tblLoads1 WHERE LoadThisCo = '" + SyneRex.frmELNEBEX._MC + "' LIMIT 4000");
                    // The nested payment constructor rewrites the summary file, so the lines
                    // appended in this loop follow its listing in the same file.
                    AmazonLoads pymnts = new AmazonLoads("payments", dt_amazonPayments, dt_amzLoads);

                    if (string.IsNullOrWhiteSpace(pymnts.AmzPmtDate == null ? "" : pymnts.AmzPmtDate) == false)
                    {
                        pmtDate = pymnts.AmzPmtDate;

                    }
                    DataTable dt_MainFactoringCo = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '" + SyneRex.frmELNEBEX._MC + "'");
                    foreach (AmazonLoads.amazonLoadNumberPayment amzPmt in pymnts.New_Load_Payments)
                    {
                        string Data = amzPmt.trip_ID;
                        // Only the load number is used from here; unmatched totals have no load
                        // number, so Data is null for them and they skip the header test and the
                        // load lookups.
                        Data = amzPmt.Load_Number;
                        try
                        {
                            if (Data != null && Data.ToLower().Contains("trip id"))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                        // Every entry that is not a header line is recorded, including unmatched
                        // ones with a null load number.
                        load_num_paid.Add(Data);
                        Amount = "";
                        invoiceNum = "";
                        Amount_ = 0;
                        double recAmt = amzPmt.paymentIn;
                        DataRow[] drLd_Loads = dt_pmtStatus.Select("LoadNumber = '" + Data + "'");
                        // The cache is checked first; only a matched entry missing from it is
                        // looked up directly with query parameters.
                        if (drLd_Loads.Count() < 1 && amzPmt.notFound == "")
                        {
                            drLd_Loads = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,LoadAmount,LoadInvoiceAmount,LoadInvoiceDate,LoadBrokerAmountReceipt,LoadBrokerAmountReceiptDate FROM tblLoads1 WHERE LoadThisCo = @mc AND LoadNumber = @load", new MySqlParameter("@mc", SyneRex.frmELNEBEX._MC), new MySqlParameter("@load", Data)).Select();
                        }
                        if ((drLd_Loads.Count() > 0) && amzPmt.notFound == "")
                        {
                            Amount = drLd_Loads[0]["LoadAmount"].ToString();
                            Amount_ = Math.Round(SyneRex.BusinessLogic.formats.format.toDouble_string(drLd_Loads[0]["LoadBrokerAmountReceipt"].ToString()), 2);

                            string InvoiceDate = drLd_Loads[0]["LoadInvoiceDate"].ToString();
                            double InvoiceAmount;
                            double.TryParse(drLd_Loads[0]["LoadInvoiceAmount"].ToString(), out InvoiceAmount);
                            double paidAmount = recAmt;

                            fundingFromFactorCo pmt_Info = new fundingFromFactorCo()
                            {
                                loadNum = Data,
                                broker = "AMAZON",
                                invoiceDate = InvoiceDate == "" ? null : InvoiceDate,
                                invoiceAmount = InvoiceAmount.ToString("#0.00"),
                                brokerPmtAmount = paidAmount.ToString("#0.00"),
                                brokerPmtDate = DateTime.Parse(pmtDate).ToString("yyyy-MM-dd"),
                            };

                            // The key is produced by fundingFromFactorCo and contains the payment
                            // date between underscores; the duplicate check below depends on that
                            // part.
                            string _pmtKey_ = pmt_Info.pmtKey;

                            if (true)
                            {
                                DateTime dt_chekDate = DateTime.Parse(pmtDate);
                                string _Date = dt_chekDate.ToString("yyyy-MM-dd");
                                int Dys = 3;

                                string criteria = "(";
                                // With Dys = 3, i runs from -2 to 2, so for payment date D the IN
                                // list holds five keys, D-2 through D+2, with a closing
                                // parenthesis after the last. An existing payment within two days
                                // of this one counts as already processed.
                                for (int i = -(Dys - 1); i < Dys; i++)
                                {
                                    if (i != Dys - 1)
                                        criteria = criteria + "'" + pmt_Info.pmtKey.Replace("_" + _Date + "_", "_" + dt_chekDate.AddDays((double)i).ToString("yyyy-MM-dd") + "_") + "',";
                                    else
                                        criteria = criteria + "'" + pmt_Info.pmtKey.Replace("_" + _Date + "_", "_" + dt_chekDate.AddDays((double)i).ToString("yyyy-MM-dd") + "_") + "')";
                                }
                                DataRow[] drPmts = dt_MainFactoringCo.Select("pmtKey IN" + criteria);
                                if (drPmts.Count() < 1)
                                {
                                    string ins_sql = "INSERT IGNORE INTO tblBrokerFactoringPmtsMain (BrokerFactoringPmtID,Date,brokerName,brokerNumber,pmtRefNumber,pmtAmount,Payer,LoadNumber,MC_Number,InvoiceNumber,InvoiceNumberFactoringCo,payingFor,pmtKey,submittedBy,submittedLocalTime) VALUES(@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime);";
                                    var lst_ins_para = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime".Split(',').ToList();
                                    // A payment amount of "0.00" is replaced by the invoice
                                    // amount, so a zero payment is still recorded with a value.
                                    var lst_ins_VAL = new List<string>() { null, pmt_Info.brokerPmtDate_forDB, pmt_Info.broker, null, pmt_Info.checkOrReferenceNumber, pmt_Info.brokerPmtAmount_forDB == "0.00" ? pmt_Info.invoiceAmount_forDB : pmt_Info.brokerPmtAmount_forDB, "Broker", pmt_Info.loadNum, SyneRex.frmELNEBEX._MC, pmt_Info.invoiceNum, pmt_Info.invoiceNumFactoringCo, pmt_Info.activityTypeOrName, _pmtKey_, SyneRex.BusinessLogic.time_settings.time.getUserName(), _AmzPmtUpload_LocalTime };

                                    SyneRex.DataAccess.updateData.update_with_Parameters(ins_sql, lst_ins_para, null, lst_ins_VAL, null);
                                    // Both the load amount and the received amount are recomputed
                                    // as the sum of all Broker payments for this load and MC, so
                                    // the load reflects every posted payment, not just this one.
                                    SyneRex.DataAccess.updateData.updateQRY("UPDATE tblLoads1 SET LoadAmount = (SELECT IFNULL(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker'), LoadBrokerAmountReceipt = (SELECT IFNULL(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker'), LoadBrokerAmountReceiptDate = '" + pmt_Info.brokerPmtDate_forDB + "' WHERE LoadThisCo = '" + SyneRex.frmELNEBEX._MC + "' AND LoadNumber = '" + escapeSql(pmt_Info.loadNum) + "'");
                                    DateTime pmtDateForNotes;
                                    DateTime.TryParse(pmt_Info.brokerPmtDate_forDB, out pmtDateForNotes);
                                    SyneRex.BusinessLogic.Notes.enterNotes notes = new SyneRex.BusinessLogic.Notes.enterNotes(SyneRex.frmELNEBEX._MC, pmt_Info.loadNum, "", "1022", "Broker paid " + recAmt.ToString("$ #,##0.00") + " on " + pmtDateForNotes.ToString("MM/dd/yyyy"), time.getUserName(), "");
                                    Amount = "Load Number: " + (new spaceFormat(pmt_Info.loadNum, 12).RetStringWithSpaces_PostStr) + "  Load Amount Before Update: " + (new spaceFormat(SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(Amount.ToString()), 12).RetStringWithSpaces) + " : Paid Amount: " + (new spaceFormat(SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(recAmt.ToString()), 12).RetStringWithSpaces);
                                }
                                else if (drPmts.Count() > 0)
                                {
                                    DateTime.TryParse(string.IsNullOrWhiteSpace(drPmts[0]["submittedLocalTime"].ToString()) == false ? drPmts[0]["submittedLocalTime"].ToString() : drPmts[0]["submittedTime"].ToString(), out DateTime dt_subTime);
                                    Amount = "Load Number: " + (new spaceFormat(pmt_Info.loadNum, 12).RetStringWithSpaces_PostStr) + "  PREVIOUSLY PROCESSED PAYMENT AMOUNT OF  " + (new spaceFormat(SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(pmt_Info.brokerPmtAmount_forDB), 12).RetStringWithSpaces) + " ON " + dt_subTime.ToString("MM/dd/yyyy") + "  IS EQUAL TO CURRENT PAYMENT OF  " + (new spaceFormat(SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(recAmt.ToString()), 12).RetStringWithSpaces);
                                }
                                using (StreamWriter sr = File.AppendText(pmtsSummary))
                                {
                                    sr.WriteLine(Amount);
                                }
                                // Matched loads end here; the lines below run for unmatched
                                // totals, which print their ready-made text, and for matched loads
                                // not found in tblLoads1, whose notFound is empty and prints a
                                // blank line.
                                continue;
                            }
                        }
                        ConFail = amzPmt.notFound;
                        using (StreamWriter srp = File.AppendText(pmtsSummary))
                        {
                            srp.WriteLine(ConFail);
                        }
                    }

                    BackgroundWorker bw_par = new BackgroundWorker();
                    bw_par.DoWork += new DoWorkEventHandler(
                    delegate (object o, DoWorkEventArgs args)
                    {
                        try
                        {
                            SyneRex.DataAccess.updateData.updateQRY(string.Join(";", pmts_sql.ToArray()));
                        }
                        catch
                        {
                        }
                    });
                    bw_par.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate (object o, RunWorkerCompletedEventArgs args)
                    {
                    });
                    bw_par.RunWorkerAsync();
                    // The constructor blocks until the worker finishes, pumping window messages
                    // with Application.DoEvents so the form keeps repainting in the meantime.
                    while (bw_par.IsBusy)
                        Application.DoEvents();

                    updatedLoads = load_num_paid;
                }

            }
            catch (Exception ex)
            {
                SyneRex.BusinessLogic.messages.showAlert.msg_Info("Amazon payments stopped: " + ex.Message, "Show Error");
            }
            finally
            {
                try
                {
                    // The summary file is opened after success and after an error alike; a failure
                    // to open it is ignored.
                    Helper.openWithShell(pmtsSummary);
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// Inserts one load row with up to 12 stops, a note with driver and miles when a new row is
        /// created, and a tblRateConData row whose RawData is the pipe-joined sub IDs used later
        /// for payment matching. Errors in the database part are caught and dropped.
        /// </summary>
        private void addNewLoadFromDT(string loadNumber, string _broker, string loadAmount, string dispatchPercent, string _driver, List<string> stopps_Addresses, List<string> stopps_Dates, List<string> stopps_Times, string _miles, List<string> loadSubNumber, DataTable dt_AllLoads = null)
        {
            long lastInsertedId = 0;
            one_Load load = new one_Load(dt_AllLoads);
            load.LoadNumber = loadNumber;
            load.Dispatcher = null;
            load.BrokerName = _broker;
            load.LoadDriver1 = null;
            load.LoadDriver2 = null;
            load.LoadTruck = null;
            load.LoadTrailer = null;
            // Commas, "$" and spaces are removed first; text still not numeric makes double.Parse
            // throw before the try block, so the caller's catch skips the whole load.
            load.LoadAmount = double.Parse(loadAmount.Replace(",", "").Replace("$", "").Replace(" ", "").Trim());
            load.LoadLumper = 0;
            load.LoadDetention = 0;
            load.LoadOtherDollars = 0;
            load.LoadOtherTitle = null;
            load.LoadTONU = 0;
            load.LoadLabor = 0;
            double dispatchFracion = 0;
            // A "%" sign is removed and unparsable text gives 0; the value is stored as given, so
            // "12%" is kept as 12.
            double.TryParse(dispatchPercent.Replace("%", "").Trim(), out dispatchFracion);
            load.DispatchPercent = dispatchFracion;
            load.Broker_Contact_Name = null;
            load.Broker_Contact_Phone = null;
            load.Broker_Contact_Email = null;
            load.BrokerInvoiceEmail = null;
            load.BrokerRateConEmail = null;
            load.Shipper_Name = null;
            load.Shipper_Contact_Name = null;
            load.Shipper_Contact_Phone = null;
            load.Load_Freight = null;
            load.Load_Weight = null;
            load.Load_Instructions = null;
            List<one_Load.load_stop> stops = new List<one_Load.load_stop>();
            one_Load.load_stop stopX = new one_Load.load_stop();

            // Stop address, date and time lists are read by the same index, so all three must have
            // at least as many entries as the address list; DateTime.Parse throws on text it
            // cannot read, again before the try.
            for (int xx = 0; xx < stopps_Addresses.Count; xx++)
            {
                stops.Add(new one_Load.load_stop()
                {
                    StopNumber = xx + 1,
                    StopAddress = stopps_Addresses[xx],
                    StopDate = DateTime.Parse(stopps_Dates[xx]),
                    StopTime = DateTime.Parse(stopps_Times[xx])
                });

            }

            load.stops = stops;
            string sql = "";
            string val = "";
            string seq = "";

            try
            {

                // INSERT IGNORE adds the row only when no unique key conflicts, so a load number
                // already stored for this company is left untouched by this call.
                string insert_sql = "INSERT IGNORE INTO tblLoads1 (LoadID,LoadNumber,LoadBroker,LoadDispatcher,LoadDispatchPercent,LoadAmount,LoadLumper,LoadDetention,LoadLabor,LoadTONU,LoadOtherTitle1,LoadOther1,LoadDriver1,LoadDriver2,LoadTruck,LoadTrailer,Stop1,Stop1_Date,Stop1_Time,Stop2,Stop2_Date,Stop2_Time,Stop3,Stop3_Date,Stop3_Time,Stop4,Stop4_Date,Stop4_Time,Stop5,Stop5_Date,Stop5_Time,Stop6,Stop6_Date,Stop6_Time,Stop7,Stop7_Date,Stop7_Time,Stop8,Stop8_Date,Stop8_Time,Stop9,Stop9_Date,Stop9_Time,Stop10,Stop10_Date,Stop10_Time,Stop11,Stop11_Date,Stop11_Time,Stop12,Stop12_Date,Stop12_Time,LoadThisCo,LoadMappedMileage,LoadMappedDeadHeadMileage,loadKey,LoadDate,LoadTime,LoadLastStopDate,LoadLastStopTime,deadHeadStartStop,LoadBrokerContact,LoadBrokerPhone,LoadBrokerEmail,LoadBrokerInvoiceEmail,LoadShipper,LoadShipperContact,LoadShipperPhone,LoadFreight,LoadWeight,LoadPickUpNumber" + sql + ") VALUES(NULL,@LoadNumber,@LoadBroker,@LoadDispatcher,@LoadDispatchPercent,@LoadAmount,@LoadLumper,@LoadDetention,@LoadLabor,@LoadTONU,@LoadOtherTitle1,@LoadOther1,@LoadDriver1,@LoadDriver2,@LoadTruck,@LoadTrailer,@Stop1,@Stop1_Date,@Stop1_Time,@Stop2,@Stop2_Date,@Stop2_Time,@Stop3,@Stop3_Date,@Stop3_Time,@Stop4,@Stop4_Date,@Stop4_Time,@Stop5,@Stop5_Date,@Stop5_Time,@Stop6,@Stop6_Date,@Stop6_Time,@Stop7,@Stop7_Date,@Stop7_Time,@Stop8,@Stop8_Date,@Stop8_Time,@Stop9,@Stop9_Date,@Stop9_Time,@Stop10,@Stop10_Date,@Stop10_Time,@Stop11,@Stop11_Date,@Stop11_Time,@Stop12,@Stop12_Date,@Stop12_Time,@LoadThisCo,@LoadMappedMileage,@LoadMappedDeadHeadMileage,@loadKey,@LoadDate,@LoadTime,@LoadLastStopDate,@LoadLastStopTime,@deadHeadStartStop,@LoadBrokerContact,@LoadBrokerPhone,@LoadBrokerEmail,@LoadBrokerInvoiceEmail,@LoadShipper,@LoadShipperContact,@LoadShipperPhone,@LoadFreight,@LoadWeight,@LoadPickUpNumber" + val + ")"; string update_sql = "UPDATE tblLoads1 SET LoadBroker = @LoadBroker,LoadDispatcher = @LoadDispatcher,LoadDispatchPercent = @LoadDispatchPercent,LoadAmount = @LoadAmount,LoadLumper = @LoadLumper,LoadDetention = @LoadDetention,LoadLabor = @LoadLabor,LoadTONU = @LoadTONU,LoadOtherTitle1 = @LoadOtherTitle1,LoadOther1 = @LoadOther1,LoadDriver1 = @LoadDriver1,LoadDriver2 = @LoadDriver2,LoadTruck = @LoadTruck,LoadTrailer = @LoadTrailer,Stop1 = @Stop1,Stop1_Date = @Stop1_Date,Stop1_Time = @Stop1_Time,Stop2 = @Stop2,Stop2_Date = @Stop2_Date,Stop2_Time = @Stop2_Time,Stop3 = @Stop3,Stop3_Date = @Stop3_Date,Stop3_Time = @Stop3_Time,Stop4 = @Stop4,Stop4_Date = @Stop4_Date,Stop4_Time = @Stop4_Time,Stop5 = @Stop5,Stop5_Date = @Stop5_Date,Stop5_Time = @Stop5_Time,Stop6 = @Stop6,Stop6_Date = @Stop6_Date,Stop6_Time = @Stop6_Time,Stop7 = @Stop7,Stop7_Date = @Stop7_Date,Stop7_Time = @Stop7_Time,Stop8 = @Stop8,Stop8_Date = @Stop8_Date,Stop8_Time = @Stop8_Time,Stop9 = @Stop9,Stop9_Date = @Stop9_Date,Stop9_Time = @Stop9_Time,Stop10 = @Stop10,Stop10_Date = @Stop10_Date,Stop10_Time = @Stop10_Time,Stop11 = @Stop11,Stop11_Date = @Stop11_Date,Stop11_Time = @Stop11_Time,Stop12 = @Stop12,Stop12_Date = @Stop12_Date,Stop12_Time = @Stop12_Time,LoadMappedMileage = @LoadMappedMileage,LoadMappedDeadHeadMileage = @LoadMappedDeadHeadMileage,LoadDate = @LoadDate,LoadTime = @LoadTime,LoadLastStopDate = @LoadLastStopDate,LoadLastStopTime = @LoadLastStopTime,deadHeadStartStop = @deadHeadStartStop,LoadBrokerContact = @LoadBrokerContact,LoadBrokerPhone = @LoadBrokerPhone,LoadBrokerEmail = @LoadBrokerEmail,LoadBrokerInvoiceEmail = @LoadBrokerInvoiceEmail,LoadShipper = @LoadShipper,LoadShipperContact = @LoadShipperContact,LoadShipperPhone = @LoadShipperPhone,LoadFreight = @LoadFreight,LoadWeight = @LoadWeight,LoadPickUpNumber = @LoadPickUpNumber" + (string.IsNullOrWhiteSpace(seq) == true ? "" : ("," + sql + " = " + val.Replace(",", ""))) + " WHERE LoadNumber = @LoadNumber AND LoadThisCo = '" + frmELNEBEX._MC + "'";
                string sq = insert_sql;
                string called = "Yes";
                using (MySqlConnection cn = new MySqlConnection(SyneRex.DataAccess.Helper.ConnectionString))
                {
                    cn.Open();

                    using (MySqlCommand cmd = new MySqlCommand(sq, cn))
                    {
                        if (called == "Yes")
                        {
                            cmd.Parameters.AddWithValue("@LoadID", load.LoadID);
                        }
                        cmd.Parameters.AddWithValue("@LoadNumber", load.LoadNumber);
                        cmd.Parameters.AddWithValue("@LoadBroker", load.BrokerName);
                        cmd.Parameters.AddWithValue("@LoadDispatcher", load.Dispatcher);
                        cmd.Parameters.AddWithValue("@LoadDispatchPercent", load.DispatchPercentFraction);
                        cmd.Parameters.AddWithValue("@LoadAmount", load.LoadAmount);
                        cmd.Parameters.AddWithValue("@LoadLumper", load.LoadLumper);
                        cmd.Parameters.AddWithValue("@LoadDetention", load.LoadDetention);
                        cmd.Parameters.AddWithValue("@LoadLabor", load.LoadLabor);
                        cmd.Parameters.AddWithValue("@LoadTONU", load.LoadTONU);
                        cmd.Parameters.AddWithValue("@LoadOtherTitle1", load.LoadOtherTitle);
                        cmd.Parameters.AddWithValue("@LoadOther1", load.LoadOtherDollars);
                        cmd.Parameters.AddWithValue("@LoadDriver1", load.LoadDriver1);
                        cmd.Parameters.AddWithValue("@LoadDriver2", load.LoadDriver2);
                        cmd.Parameters.AddWithValue("@LoadTruck", load.LoadTruck);
                        cmd.Parameters.AddWithValue("@LoadTrailer", load.LoadTrailer);

                        // Slots 1 to 12 are always bound: stops that exist supply address, date as
                        // yyyy-MM-dd and time as HH:mm:ss, and missing slots get null. Stops
                        // beyond the twelfth are not stored.
                        for (int ar = 1; ar < 13; ar++)
                        {
                            var addressKey = String.Format("@Stop{0}", ar);
                            var dateKey = String.Format("@Stop{0}_Date", ar);
                            var timeKey = String.Format("@Stop{0}_Time", ar);
                            try
                            {
                                if (ar <= load.stops.Count)
                                {
                                    var Address = load.stops[ar - 1].StopAddress;
                                    cmd.Parameters.AddWithValue(addressKey, Address);
                                    cmd.Parameters.AddWithValue(dateKey, load.stops[ar - 1].StopDate.ToString("yyyy-MM-dd"));
                                    cmd.Parameters.AddWithValue(timeKey, load.stops[ar - 1].StopTime.ToString("HH:mm:ss"));
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue(addressKey, null);
                                    cmd.Parameters.AddWithValue(dateKey, null);
                                    cmd.Parameters.AddWithValue(timeKey, null);
                                }
                            }
                            catch
                            {
                                cmd.Parameters.AddWithValue(addressKey, null);
                                cmd.Parameters.AddWithValue(dateKey, null);
                                cmd.Parameters.AddWithValue(timeKey, null);
                            }
                        }
                        cmd.Parameters.AddWithValue("@LoadBrokerContact", string.IsNullOrEmpty(load.Broker_Contact_Name) == true ? null : load.Broker_Contact_Name);
                        cmd.Parameters.AddWithValue("@LoadBrokerPhone", string.IsNullOrEmpty(load.Broker_Contact_Phone) == true ? null : load.Broker_Contact_Phone);
                        cmd.Parameters.AddWithValue("@LoadBrokerEmail", string.IsNullOrEmpty(load.Broker_Contact_Email) == true ? null : load.Broker_Contact_Email);
                        cmd.Parameters.AddWithValue("@LoadBrokerInvoiceEmail", string.IsNullOrEmpty(load.BrokerInvoiceEmail) == true ? null : load.BrokerInvoiceEmail);
                        cmd.Parameters.AddWithValue("@LoadShipper", string.IsNullOrEmpty(load.Shipper_Name) == true ? null : load.Shipper_Name);
                        cmd.Parameters.AddWithValue("@LoadShipperContact", string.IsNullOrEmpty(load.Shipper_Contact_Name) == true ? null : load.Shipper_Contact_Name);
                        cmd.Parameters.AddWithValue("@LoadShipperPhone", string.IsNullOrEmpty(load.Shipper_Contact_Phone) == true ? null : load.Shipper_Contact_Phone);
                        cmd.Parameters.AddWithValue("@LoadFreight", string.IsNullOrEmpty(load.Load_Freight) == true ? null : load.Load_Freight);
                        cmd.Parameters.AddWithValue("@LoadWeight", string.IsNullOrEmpty(load.Load_Weight) == true ? null : load.Load_Weight);
                        cmd.Parameters.AddWithValue("@LoadPickUpNumber", string.IsNullOrEmpty(load.Load_Instructions) == true ? null : load.Load_Instructions);
                        cmd.Parameters.AddWithValue("@LoadMappedMileage", load.LoadMappedMileage);
                        cmd.Parameters.AddWithValue("@LoadMappedDeadHeadMileage", load.LoadMappedMileageEmpty);
                        if (called == "Yes")
                        {
                            cmd.Parameters.AddWithValue("@LoadThisCo", frmELNEBEX._MC);
                        }
                        if (called == "Yes")
                        {
                            // The load key is the MC and load number joined by an underscore.
                            cmd.Parameters.AddWithValue("@loadKey", frmELNEBEX._MC + "_" + load.LoadNumber);
                        }
                        cmd.Parameters.AddWithValue("@LoadDate", load.Stop1_Date_toDB);
                        cmd.Parameters.AddWithValue("@LoadTime", load.Stop1_Time_toDB);
                        cmd.Parameters.AddWithValue("@LoadLastStopDate", load.LastStopDate_toDB);
                        cmd.Parameters.AddWithValue("@LoadLastStopTime", load.LastStopTime_toDB);
                        if (called == "Yes")
                        {
                            cmd.Parameters.AddWithValue("@RateConfirmation", load.RateConfirmation);
                        }
                        if (called == "Yes")
                        {
                            cmd.Parameters.AddWithValue("@BOL", load.BOL);
                        }
                        cmd.Parameters.AddWithValue("@deadHeadStartStop", load.deadHeadStartStopAddress_toDB);

                        cmd.ExecuteNonQuery();
                        lastInsertedId = cmd.LastInsertedId;
                    }

                    string user = time.getUserName();
                    string str = "INSERT IGNORE INTO tblNotes (NoteID,NoteText,LoadNumber,MC_Number,dateSubmitted,Other_ID,Dept,submittedBy) VALUES(NULL,@NoteText,@LoadNumber,'" + SyneRex.frmELNEBEX._MC + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@Other_ID,@Dept,@submittedBy)";
                    string NoteForLoad = load.LoadNumber;
                    string Other_ID = "";
                    string Dept = "";

                    // A note is added only when the insert reports an id above 100; an insert
                    // skipped by INSERT IGNORE reports no new id, so an existing load gets no
                    // second note.
                    if (lastInsertedId > 100)
                    {
                        using (MySqlCommand cmd = new MySqlCommand(str, cn))
                        {
                            cmd.Parameters.AddWithValue("@NoteText", "Driver: " + _driver + "\nMiles: " + _miles);
                            cmd.Parameters.AddWithValue("@LoadNumber", NoteForLoad == "" ? null : NoteForLoad);
                            cmd.Parameters.AddWithValue("@Other_ID", Other_ID == "" ? null : Other_ID);
                            cmd.Parameters.AddWithValue("@Dept", Dept == "" ? null : Dept);
                            cmd.Parameters.AddWithValue("@submittedBy", SyneRex.BusinessLogic.time_settings.time.getUserName());
                            cmd.ExecuteNonQuery();
                            lastInsertedId = cmd.LastInsertedId;
                        }
                    }
                    using (MySqlCommand cmd = new MySqlCommand("INSERT IGNORE INTO tblRateConData (RateConDataID,LoadNumber,LoadMC,RawData,LoadBroker,dateTimeSubmitted,submittedByUser) VALUES(NULL,@LoadNumber,@LoadMC,@RawData,@LoadBroker,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@submittedByUser)", cn))
                    {
                        // Example: IDs B1, L1 and L2 are stored as "|B1|L1|L2|", so a later
                        // payment search for "L1" with LIKE finds this load.
                        string rawData = "|" + String.Join("|", loadSubNumber.ToArray()) + "|";
                        cmd.Parameters.AddWithValue("@LoadNumber", NoteForLoad == "" ? null : NoteForLoad);
                        cmd.Parameters.AddWithValue("@LoadMC", frmELNEBEX._MC);
                        cmd.Parameters.AddWithValue("@RawData", "|" + String.Join("|", loadSubNumber.ToArray()) + "|");
                        cmd.Parameters.AddWithValue("@LoadBroker", load.BrokerName);
                        cmd.Parameters.AddWithValue("@submittedByUser", SyneRex.BusinessLogic.time_settings.time.getUserName());
                        cmd.ExecuteNonQuery();
                        lastInsertedId = cmd.LastInsertedId;
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
            }
        }

        /// <summary>
        /// ADDS NEW LOADS BY READING VIA DATA TABLE
        /// </summary>
        /// <param name="new_loads"></param>
        public AmazonLoads(List<amazonLoadNumber> new_loads, DataTable _loads, DataTable _trucks, DataTable _drivers, bool addAmazonBOL = true, DataTable dt_AllLOads = null)
        {
            // Shows the processing counter, then waits about 300 ms in a worker while pumping
            // window messages before the per-load work starts on this thread.
            SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("New Amazon Loads", "Processing, please wait...");
            BackgroundWorker bwPreDel = new BackgroundWorker();
            bwPreDel.DoWork += new DoWorkEventHandler(
            delegate (object so, DoWorkEventArgs eei)
            {
                Thread.Sleep(300);
            });
            bwPreDel.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
            delegate (object so, RunWorkerCompletedEventArgs eei)
            {
            });

            bwPreDel.RunWorkerAsync();
            while (bwPreDel.IsBusy)
                Application.DoEvents();

            int current = 0;
            // Starting dispatch fraction; it is overwritten by later lookups and not reset between
            // loads, so a load's insert uses the value left by the previous load, while its UPDATE
            // uses the value found for it.
            string dispatchFractionX = "0.12";
            List<string> updupd = new List<string>();
            List<string> updupdDocs = new List<string>();

            List<amazonPlaceHolderDocs> docs_for_ftp = new List<amazonPlaceHolderDocs>();
            amazonPlaceHolderDocs docs_standard = new amazonPlaceHolderDocs();
            amazonPlaceHolderDocs docs_BOL = new amazonPlaceHolderDocs();

            foreach (amazonLoadNumber new_load in new_loads)
            {
                try
                {
                    #region DOCS
                    string dpath = frmELNEBEX.doc_Destination;
                    var pdfPath = "\\1020\\{0}-{1}-Confirmation.pdf";
                    // Ticks of the current time in the file name keep repeated runs for the same
                    // trip from overwriting earlier PDFs.
                    string fullPath = dpath + string.Format(pdfPath, DateTime.Now.Ticks, new_load.trip_ID);

                    docs_standard = new amazonPlaceHolderDocs();
                    docs_standard.documentFullPathSrc = fullPath;
                    docs_standard.documentDB_Name = new FileInfo(fullPath).Name;
                    docs_standard.documentTitle = "Confirmation";
                    docs_standard.documentDept = "1001";
                    docs_standard.documentLoadNumber = new_load.trip_ID;

                    Document doc = new Document(PageSize.Letter, 10, 10, 30, 10);
                    PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(docs_standard.documentFullPathSrc, FileMode.Create));
                    BaseColor grey = new BaseColor(150, 150, 150);
                    doc.Open();

                    PdfPTable headerTbl_Detail1 = new PdfPTable(1);
                    headerTbl_Detail1 = new PdfPTable(1);
                    headerTbl_Detail1.TotalWidth = 420;
                    //Fix the absolute width of the table
                    headerTbl_Detail1.LockedWidth = true;
                    PdfPCell loadNumberCell = new PdfPCell(new Phrase(String.Format("{0} Load Number: {1}:\n\n", "AMAZON", new_load.trip_ID), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                    loadNumberCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    loadNumberCell.BorderWidth = 0;
                    headerTbl_Detail1.AddCell(loadNumberCell);
                    doc.Add(headerTbl_Detail1);

                    PdfPTable headerTbl_Detail2 = new PdfPTable(1);
                    headerTbl_Detail2.TotalWidth = 420;
                    //Fix the absolute width of the table
                    headerTbl_Detail2.LockedWidth = true;
                    PdfPCell TotalPayTxt = new PdfPCell(new Phrase(String.Format("Load Amount(Est)  {0}   Driver: {1}:\n\nSTOPS:\n", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(new_load.Estimated_Cost.ToString()), new_load.Driver_Name), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                    TotalPayTxt.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    TotalPayTxt.BorderWidth = 0;
                    headerTbl_Detail2.AddCell(TotalPayTxt);
                    doc.Add(headerTbl_Detail2);

                    // Index of the last leg; both the PDF and the stop list add that leg's second
                    // stop, so a trip of N legs gives N + 1 stops.
                    current = new_load.leg_Stops.Count - 1;
                    int index1 = 0;
                    foreach (var byLeg in new_load.leg_Stops)
                    {
                        // Each leg prints its first stop with that stop's planned departure date
                        // and time; only the last leg also prints its second stop, so shared stops
                        // between legs are not repeated.
                        var LegStop11 = String.Format("Load ID: {4} : {0:MM/dd/yyyy} {1:hh:mm tt}:  {2} - {3}", byLeg.Stop_1_Planned_Departure_Date, byLeg.Stop_1_Planned_Departure_Time, byLeg.legStop1, byLeg.legStop1, byLeg.legID);
                        PdfPTable Tbl_Stop1 = new PdfPTable(1);
                        Tbl_Stop1.TotalWidth = 420;
                        //Fix the absolute width of the table
                        Tbl_Stop1.LockedWidth = true;
                        PdfPCell StopCell1 = new PdfPCell(new Phrase(LegStop11, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                        StopCell1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        StopCell1.BorderWidth = 0;
                        Tbl_Stop1.AddCell(StopCell1);
                        doc.Add(Tbl_Stop1);


                        if (index1 == current)
                        {
                            var LegStop22 = String.Format("Load ID: {4} : {0:MM/dd/yyyy} {1:hh:mm tt}:  {2} - {3}", byLeg.Stop_2_Planned_Departure_Date, byLeg.Stop_2_Planned_Departure_Time, byLeg.legStop2, byLeg.legStop2, byLeg.legID);
                            PdfPTable Tbl_Stop2 = new PdfPTable(1);
                            Tbl_Stop2.TotalWidth = 420;
                            //Fix the absolute width of the table
                            Tbl_Stop2.LockedWidth = true;
                            PdfPCell StopCell2 = new PdfPCell(new Phrase(LegStop22, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                            StopCell2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            StopCell2.BorderWidth = 0;
                            Tbl_Stop2.AddCell(StopCell2);
                            doc.Add(Tbl_Stop2);
                        }
                        index1++;
                    }

                    // Closing the document finishes the PDF file before it is queued; a failure
                    // while writing skips the rest of this load through the catch at the end of
                    // the loop.
                    doc.Close();
                    writer.Dispose();

                    docs_for_ftp.Add(docs_standard);

                    if (addAmazonBOL == true)
                    {
                        string dpath_BOL = frmELNEBEX.doc_Destination;
                        var pdfPath_BOL = "\\1020\\{0}-{1}-BOL.pdf";
                        string fullPath_BOL = dpath_BOL + string.Format(pdfPath_BOL, DateTime.Now.Ticks, new_load.trip_ID);


                        docs_BOL = new amazonPlaceHolderDocs();
                        docs_BOL.documentFullPathSrc = fullPath_BOL;
                        docs_BOL.documentDB_Name = new FileInfo(fullPath_BOL).Name;
                        docs_BOL.documentTitle = "BOL";
                        docs_BOL.documentDept = "1001";
                        docs_BOL.documentLoadNumber = new_load.trip_ID;

                        Document doc_BOL = new Document(PageSize.Letter, 10, 10, 30, 10);
                        PdfWriter writer_BOL = PdfWriter.GetInstance(doc_BOL, new FileStream(docs_BOL.documentFullPathSrc, FileMode.Create));
                        BaseColor grey_BOL = new BaseColor(150, 150, 150);
                        doc_BOL.Open();


                        PdfPTable headerTbl_BOL_Desc = new PdfPTable(1);
                        headerTbl_BOL_Desc = new PdfPTable(1);
                        headerTbl_BOL_Desc.TotalWidth = 420;
                        //Fix the absolute width of the table
                        headerTbl_BOL_Desc.LockedWidth = true;
                        PdfPCell loadNumberCell_BOL = new PdfPCell(new Phrase(String.Format("Place holder BOL/POD\n\n{0} Load Number: {1}:\n\n", "AMAZON", new_load.trip_ID), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 16, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                        loadNumberCell_BOL.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        loadNumberCell_BOL.BorderWidth = 0;
                        headerTbl_BOL_Desc.AddCell(loadNumberCell_BOL);
                        doc_BOL.Add(headerTbl_BOL_Desc);


                        doc_BOL.Close();
                        writer_BOL.Dispose();

                        docs_for_ftp.Add(docs_BOL);
                    }


                    #endregion

                    #region 
                    List<string> StopLocations = new List<string>();
                    List<string> LocationDates = new List<string>();
                    List<string> LocationTimes = new List<string>();
                    List<string> Load_Num_W_B_ID = new List<string>();

                    index1 = 0;
                    // Same stop order as the PDF: legs A→B, B→C and C→D give A, B, C, D, with
                    // dates as MM-dd-yyyy and times as hh:mm tt that addNewLoadFromDT parses back.
                    foreach (var byLeg in new_load.leg_Stops)
                    {
                        try
                        {
                            StopLocations.Add(byLeg.legStop1);
                            LocationDates.Add(byLeg.Stop_1_Planned_Departure_Date.ToString("MM-dd-yyyy"));
                            LocationTimes.Add(byLeg.Stop_1_Planned_Departure_Time.ToString("hh:mm tt"));
                            Load_Num_W_B_ID.Add(byLeg.legID);

                            if (index1 == current)
                            {
                                StopLocations.Add(byLeg.legStop2);
                                LocationDates.Add(byLeg.Stop_2_Planned_Departure_Date.ToString("MM-dd-yyyy"));
                                LocationTimes.Add(byLeg.Stop_2_Planned_Departure_Time.ToString("hh:mm tt"));
                                Load_Num_W_B_ID.Add(byLeg.legID);
                            }
                            index1++;
                        }
                        catch
                        {
                        }
                    }

                    // Splitting "|block|load1|load2|" on pipes and dropping empty pieces gives the
                    // block ID followed by every load ID for RawData.
                    List<string> loadsWith_B___ID = (from lds in new_load.loadID_and_blockID_Key.Split('|').ToList() where !string.IsNullOrWhiteSpace(lds) select lds).ToList();

                    // The trip ID becomes the load number, and the estimated cost and distance of
                    // non-cancelled legs become the load amount and the miles in the note.
                    addNewLoadFromDT(new_load.trip_ID, "AMAZON", new_load.Estimated_Cost.ToString(), dispatchFractionX, new_load.Driver_Name, StopLocations, LocationDates, LocationTimes, new_load.Estimate_Distance.ToString(), loadsWith_B___ID, _loads);



                    #endregion

                    #region DOCS


                    string sql_Docs1 = "INSERT IGNORE INTO tblTestDocs (Doc_ID,Doc_Name,Doc_Size,Doc_Date,LoadNumber,Doc_Dept,Doc_MC,Doc_Title,submittedBy,DocKey,dateSubmitted) VALUES(NULL,'" + escapeSql(docs_standard.documentDB_Name) + "','125','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + escapeSql(docs_standard.documentLoadNumber) + "','1001','" + SyneRex.frmELNEBEX._MC + "','Confirmation','" + escapeSql(time.getUserName()) + "','" + escapeSql(docs_standard.documentDB_Name) + "_125_" + DateTime.Now.ToString("yyyy-MM-dd") + "_" + escapeSql(docs_standard.documentLoadNumber) + "_1001_" + SyneRex.frmELNEBEX._MC + "_Confirmation','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    // Built for every load, but added to the batch only when BOL PDFs are
                    // requested, since docs_BOL is refreshed only in that case.
                    string sql_Docs2 = "INSERT IGNORE INTO tblTestDocs (Doc_ID,Doc_Name,Doc_Size,Doc_Date,LoadNumber,Doc_Dept,Doc_MC,Doc_Title,submittedBy,DocKey,dateSubmitted) VALUES(NULL,'" + escapeSql(docs_BOL.documentDB_Name) + "','125','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + escapeSql(docs_BOL.documentLoadNumber) + "','1001','" + SyneRex.frmELNEBEX._MC + "','BOL','" + escapeSql(time.getUserName()) + "','" + escapeSql(docs_BOL.documentDB_Name) + "_125_" + DateTime.Now.ToString("yyyy-MM-dd") + "_" + escapeSql(docs_BOL.documentLoadNumber) + "_1001_" + SyneRex.frmELNEBEX._MC + "_BOL','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    updupdDocs.Add(sql_Docs1);

                    if (addAmazonBOL == true)
                    {
                        updupdDocs.Add(sql_Docs2);
                    }
                    #endregion

                    #region TRUCKS

                    string capturedTrkReg = new_load.Truck_RegNumber.Trim();
                    // A blank trailer gives "HOOK-DROP", otherwise the trailer ID with "-HOOK"
                    // appended; it is written only when a driver is matched.
                    string trailerName = (string.IsNullOrWhiteSpace(new_load.Trailer_RegNumber.Trim()) == true) ? "HOOK-DROP" : (new_load.Trailer_RegNumber.Trim() + "-HOOK");

                    // Stored registrations lose hyphens and spaces and are upper-cased, while the
                    // captured value only loses spaces, so it matches only when it has no hyphens
                    // and is already in upper case.
                    List<string> lstTruckNum = (from ddd in _trucks.AsEnumerable() where ddd["TrRegistration"].ToString().Replace("-", "").Replace(" ", "").ToUpper().Trim() == capturedTrkReg.Replace(" ", "").Trim() select ddd["TrNumber"].ToString()).ToList();
                    #endregion

                    #region DRIVER AND DISPATCHER
                    string driverNum = "";
                    string name1 = ""; string name2 = "";
                    // Semicolons become spaces and doubled spaces are collapsed once before
                    // splitting; the first token is taken as first name and the second as last
                    // name, left empty when absent.
                    string[] nam = new_load.Driver_Name.Replace(";", " ").Replace("  ", " ").Split(' ');
                    try
                    {
                        name1 = nam[0].ToUpper().Trim();
                    }
                    catch
                    {
                    }
                    try
                    {
                        name2 = nam[1].ToUpper().Trim();
                    }
                    catch
                    {
                    }

                    // A single first-name match is used as it is; with several, the last name must
                    // narrow them to exactly one, otherwise no driver is set from the name.
                    DataRow[] drs = _drivers.Select("FirstName LIKE '%" + name1 + "%'");
                    if (drs.Count() == 1)
                    {
                        driverNum = drs[0]["DriverNumber"].ToString();
                    }
                    else if (drs.Count() > 1)
                    {
                        var drImTHREE = _drivers.Select("FirstName LIKE '%" + name1 + "%' AND LastName LIKE '%" + name2 + "%'");
                        if (drImTHREE.Count() == 1)
                        {
                            driverNum = drImTHREE[0]["DriverNumber"].ToString();
                        }
                    }
                    #endregion


                    #region FETCH DISPATCHER

                    string sql_realDate = "";
                    // The most recent load with a dispatch percent above zero supplies the default
                    // fraction; the filter compares against the text '0'.
                    var drsLds = _loads.Select("LoadDispatchPercent > '0'", "LoadDate DESC");
                    if (drsLds.Count() > 0)
                    {
                        dispatchFractionX = drsLds[0]["LoadDispatchPercent"].ToString();
                    }
                    // When no driver matched by name but the truck is known, the latest load on
                    // that truck supplies both the driver and the dispatch fraction.
                    if (lstTruckNum.Count > 0 && driverNum == "")
                    {
                        var truckNo = lstTruckNum[0];
                        DataRow[] drLds_ = _loads.Select("LoadTruck = '" + truckNo + "'", "LoadDate DESC");
                        if (drLds_.Count() > 0)
                        {
                            driverNum = drLds_[0]["LoadDriver1"].ToString();
                            dispatchFractionX = drLds_[0]["LoadDispatchPercent"].ToString();
                        }
                    }
                    #endregion

                    #region DISPATCHER


                    string dispatcherNum = "";
                    // The dispatcher comes from the driver's most recent load; with an empty
                    // driver number, the filter searches loads whose driver field is empty.
                    DataRow[] drDriverLds = _loads.Select("LoadDriver1 = '" + driverNum + "'", "LoadDate DESC");
                    if (drDriverLds.Count() > 0)
                    {
                        dispatcherNum = drDriverLds[0]["LoadDispatcher"].ToString();
                    }
                    #endregion

                    #region ADD TO SQL
                    // Fields are set only when a value was found, so an unmatched truck, driver or
                    // dispatcher leaves the inserted nulls in place. The row is also marked as not
                    // to factor and as new, and the statement runs after the loop, once every
                    // insert has finished.
                    sql_realDate = "UPDATE tblLoads1 SET " + ((driverNum != "") ? "LoadDriver1 = '" + escapeSql(driverNum) + "',LoadTrailer = '" + escapeSql(trailerName) + "'," : "") + ((lstTruckNum.Count > 0) ? "LoadTruck = '" + escapeSql(lstTruckNum[0]) + "'," : "") + ((dispatcherNum != "") ? "LoadDispatcher = '" + escapeSql(dispatcherNum) + "'," : "") + "RateConfirmation = 'Confirmation'," + (addAmazonBOL == true ? "BOL = 'BOL'," : "") + "LoadDispatchPercent = '" + escapeSql(dispatchFractionX) + "',doNotFactor = 'Yes',LoadMappedMileage = '" + new_load.Estimate_Distance + "', is_new = 'Yes' WHERE LoadNumber = '" + escapeSql(new_load.trip_ID) + "' And LoadThisCo = '" + frmELNEBEX._MC + "'";
                    updupd.Add(sql_realDate);

                    string str = "INSERT IGNORE INTO tblNotes (NoteID,NoteText,LoadNumber,MC_Number,dateSubmitted,Other_ID,Dept,submittedBy) VALUES(NULL,@NoteText,@LoadNumber,'" + SyneRex.frmELNEBEX._MC + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@Other_ID,@Dept,@submittedBy)";
                    string NoteForLoad = new_load.trip_ID;
                    string Other_ID = "";
                    string Dept = "";
                    string stopsForNote = "";
                    foreach (var stpSts in new_load.leg_Stops)
                    {
                        // The note lists each leg's two stops and its status in upper case, one
                        // line per leg, cancelled legs included.
                        stopsForNote = stopsForNote + stpSts.legStop1 + "  -  " + stpSts.legStop2 + "  Status:  " + stpSts.legExecutionStatus.ToUpper() + "\n";
                    }
                    var lstPar = "@NoteText,@LoadNumber,@Other_ID,@Dept,@submittedBy".Split(',').ToList();
                    var lstVal = new List<object> { stopsForNote, NoteForLoad == "" ? null : NoteForLoad, Other_ID == "" ? null : Other_ID, Dept == "" ? null : Dept, time.getUserName() };
                    SyneRex.DataAccess.updateData.update_with_Parameters(str, lstPar, lstVal, new List<string>(), null);
                    #endregion
                }
                catch
                {
                }
            }
            // All queued UPDATEs run first, then the document rows, then each PDF is passed to
            // ftp_Save_Doc with a "Processing i of n" progress text; the constructor waits,
            // pumping messages, until this job ends.
            BackgroundWorker bw_par = new BackgroundWorker();
            bw_par.DoWork += new DoWorkEventHandler(
           delegate (object _s, DoWorkEventArgs e_)
            {
                SyneRex.DataAccess.updateData.updateQRY(String.Join(";", updupd.ToArray()));
                SyneRex.DataAccess.updateData.updateQRY(String.Join(";", updupdDocs.ToArray()));

                int tot = docs_for_ftp.Count;
                int cur = 0;
                foreach (var ftp in docs_for_ftp)
                {
                    SyneRex.UI.frmProcessCounter.processingStatement = String.Format("Processing {0} of {1}", ++cur, tot);
                    SyneRex.BusinessLogic.files_ftp.ftp_Save_Doc newfiles_ = new SyneRex.BusinessLogic.files_ftp.ftp_Save_Doc(ftp.documentFullPathSrc, ftp.documentDB_Name, ftp.documentLoadNumber, "", ftp.documentTitle, ftp.documentDept, SyneRex.frmELNEBEX._MC, SyneRex.frmELNEBEX.doc_Destination);
                }
            });
            bw_par.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
            delegate (object _s, RunWorkerCompletedEventArgs e_)
            {
                SyneRex.UI.frmProcessCounter.processingStatement = "";
            });
            bw_par.RunWorkerAsync();
            while (bw_par.IsBusy)
                Application.DoEvents();
        }
        #endregion
    }
}
