/*
 * Speaks text aloud with a desktop voice and builds a daily notices report for the current MC
 * number. The one-argument constructor replaces the synthesizer and starts asynchronous speech,
 * swallowing any failure. The two-argument constructor runs a training-question query and ten
 * expiration and maintenance queries on a BackgroundWorker. When the worker completes, it turns
 * each result table into a written report and a spoken script. It speaks the script plus a random
 * regulation tip through the first constructor, writes the report to a text file and opens it,
 * pumping Windows messages while the worker is busy.
 */
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.speech
{

    public class textToSpeech
    {
        private SpeechSynthesizer speak_;
        private SpeechRecognitionEngine engine_;
        /// <summary>
        /// The parity of this counter picks the voice: even selects the Zira voice and odd selects
        /// the David voice.
        /// </summary>
        private int whoSpeaks = 1;

        public textToSpeech(string textToRead)
        {
            whoSpeaks += 1;
            try
            {
                try
                {
                    // Any earlier synthesizer is disposed before it is replaced, and disposal
                    // errors are ignored so that a new synthesizer is still created.
                    if (speak_ != null)
                        speak_.Dispose();
                }
                catch
                {

                }
                speak_ = new SpeechSynthesizer();


                if (whoSpeaks % 2 == 0)
                {
                    speak_.SelectVoice("Microsoft Zira Desktop");
                }
                else
                {
                    speak_.SelectVoice("Microsoft David Desktop");
                }

                // SpeakAsync returns at once. An error from creating the synthesizer, selecting a
                // voice (for example when that voice is not installed) or starting speech is
                // swallowed by the outer catch, so this constructor never throws.
                speak_.SpeakAsync(textToRead);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Separates every character with a space so that an ID is read digit by digit, e.g. "1234"
        /// becomes "1 2 3 4" after the trailing space is trimmed. Null or whitespace input gives
        /// "".
        /// </summary>
        public static Func<string, string> speech_formatted_id_number = z =>
        {
            return !string.IsNullOrWhiteSpace(z) ? z.ToCharArray().Aggregate("", (a, d) => a + d.ToString() + " ").Trim() : "";
        };

        public textToSpeech(string reportNow, string reportRightNow)
        {
            // The folder is created on first use, and each run overwrites the same report file.
            var path = @"C:\ManageTrucksRight\SetUp\";
            var reportText = path + "todaysReport.txt";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            //Defined Variables
            DataSet dtExpirations = new DataSet();
            DataTable dtFMCSA = new DataTable();

            // A correlated subquery: TrNumber and TrMC resolve to the outer tblTrucks row, which
            // gives that truck's latest maintenance date.
            var lastmaint = @"SELECT Date FROM tblTruckMaintenance WHERE Truck_Number = TrNumber AND MC_Number = TrMC ORDER BY Date DESC LIMIT 1";
            var maintAvailable = @"SELECT DISTINCT Truck_Number FROM tblTruckMaintenance WHERE MC_Number = TrMC";
            // Ten statements run as one command, and each fills its own table in this order. The
            // date queries cover dates from the fixed lower bound up to one month ahead. The last
            // two list trucks whose latest maintenance is over a month old, and trucks started
            // over a month ago with no maintenance rows at all.
            var findExpirations = $@"SELECT DriverNumber,FullName,ExpDate AS _Date,'Driver License Expiration Date' AS Title, DATEDIFF(ExpDate, CURDATE()) AS Days FROM tblDrivers WHERE ExpDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND MC_Number = @mc AND EndDate IS NULL ORDER BY ExpDate ASC;" +
                                    $@"SELECT DriverNumber,FullName,MedicalCardExpDate AS _Date,'Medical Card Expiration Date' AS Title, DATEDIFF(MedicalCardExpDate, CURDATE()) AS Days FROM tblDrivers WHERE MedicalCardExpDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND MC_Number = @mc AND EndDate IS NULL ORDER BY MedicalCardExpDate ASC;" +
                                    $@"SELECT DriverNumber,FullName,MVR_ExpDate AS _Date,'MVR Renewal Date' AS Title, DATEDIFF(MVR_ExpDate, CURDATE()) AS Days FROM tblDrivers WHERE MVR_ExpDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND MC_Number = @mc AND EndDate IS NULL ORDER BY MVR_ExpDate ASC;" +
                                    $@"SELECT DriverNumber,FullName,DrugClearingHouseDate AS _Date,'Drug And Alcohol Clearing House Renewal Date' AS Title, DATEDIFF(DrugClearingHouseDate, CURDATE()) AS Days FROM tblDrivers WHERE DrugClearingHouseDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND MC_Number = @mc AND EndDate IS NULL ORDER BY DrugClearingHouseDate ASC;" +
                                    $@"SELECT DriverNumber,FullName,CertificationOfViolationsDate AS _Date,'Certificate Of Violations Renewal Date' AS Title, DATEDIFF(CertificationOfViolationsDate, CURDATE()) AS Days FROM tblDrivers WHERE CertificationOfViolationsDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND MC_Number = @mc AND EndDate IS NULL ORDER BY CertificationOfViolationsDate ASC;" +
                                    $@"SELECT TrNumber,TrMake,TrExpDate AS _Date,'Registration Renewal Date' AS Title, DATEDIFF(TrExpDate, CURDATE()) AS Days FROM tblTrucks WHERE TrExpDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND TrMC = @mc AND TrEndDate IS NULL ORDER BY TrExpDate ASC;" +
                                    $@"SELECT TrNumber,TrMake,TrInspectionDate AS _Date,'Federal Inspection Renewal Date' AS Title, DATEDIFF(TrInspectionDate, CURDATE()) AS Days FROM tblTrucks WHERE TrInspectionDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND TrMC = @mc AND TrEndDate IS NULL ORDER BY TrInspectionDate ASC;" +
                                    $@"SELECT TrNumber,TrMake,TrInspectionStateDate AS _Date,'State Inspection Renewal Date' AS Title, DATEDIFF(TrInspectionStateDate, CURDATE()) AS Days FROM tblTrucks WHERE TrInspectionStateDate BETWEEN '2020-01-01' AND ADDDATE(CURDATE(), INTERVAL 1 MONTH) AND TrMC = @mc AND TrEndDate IS NULL ORDER BY TrInspectionStateDate ASC;" +
                                    $@"SELECT TrNumber,TrMake,({lastmaint}) AS _Date,'Last Maintenance Date Recorded' AS Title, DATEDIFF(({lastmaint}), CURDATE()) AS Days FROM tblTrucks WHERE ({lastmaint}) < ADDDATE(CURDATE(), INTERVAL -1 MONTH) AND TrMC = @mc AND TrEndDate IS NULL ORDER BY 3 ASC;" +
                                    $@"SELECT TrNumber,TrMake,TrStartDate AS _Date,'No Maintenance Records On File ' AS Title, DATEDIFF(TrStartDate, CURDATE()) AS Days FROM tblTrucks WHERE TrStartDate < ADDDATE(CURDATE(), INTERVAL -1 MONTH) AND TrMC = @mc AND NOT(TrNumber) IN({maintAvailable}) AND TrEndDate IS NULL ORDER BY 3 ASC;";
            // Read once on the calling thread, before the worker starts, so every query uses this
            // value.
            var mcNumber = frmELNEBEX._MC;


            var bwr = new BackgroundWorker();


            bwr.DoWork += (s, ee) =>
            {
                // These training rows feed only the random regulation tip.
                using (var da = new MySqlDataAdapter("SELECT FMCSA_TrainingID,Regulation,Question,Guidance FROM tblFMCSA_Training", Helper.ConnectionString))
                {
                    da.Fill(dtFMCSA);
                }

                using (var da = new MySqlDataAdapter(findExpirations, Helper.ConnectionString))
                {
                    da.SelectCommand.Parameters.AddWithValue("@mc", mcNumber);
                    da.Fill(dtExpirations);
                }

            };
            bwr.RunWorkerCompleted += (s, ee) =>
            {
                var repor = $"TODAY'S NOTICES:  " + DateTime.Now.ToString("yyyy-MM-dd") + "\n";
                var voice = "Today's Notices:\n\n";

                // A table with no rows adds no heading and no lines.
                foreach (DataTable dd in dtExpirations.Tables)
                {
                    if (dd.Rows.Count > 0)
                        repor += " \n-------------------------------------------------------------------------------------------------------------\n" + dd.Rows[0]["Title"].ToString().ToUpper() + "\n";

                    foreach (DataRow datRow in dd.AsEnumerable())
                    {
                        double _days;
                        // A value that does not parse, such as an empty Days, leaves _days at 0,
                        // so that row reads " Today.".
                        double.TryParse(datRow["Days"].ToString(), out _days);


                        // The first column name from the SELECT decides whether driver or truck
                        // wording is used.
                        if (dd.Columns[0].ColumnName == "DriverNumber")
                        {
                            // Day phrases are derived from DATEDIFF, which is negative for past
                            // dates. For example, -1 gives " Yesterday.", -3 gives " 3 days ago."
                            // and 5 gives " In 5 days time.". The written line also appends the
                            // driver's full name.
                            repor += new formats.spaceFormat(datRow["Title"].ToString(), 30).RetStringWithSpaces_PostStr + " for Driver Number " + new formats.spaceFormat(datRow["DriverNumber"].ToString(), 10).RetStringWithSpaces_PostStr + " is " + DateTime.Parse(datRow["_Date"].ToString()).ToString("yyyy-MM-dd") + " ; " + new formats.spaceFormat(_days == 0 ? " Today." : _days == -1 ? " Yesterday." : _days == 1 ? " Tomorrow." : _days < 0 ? $" {-1 * _days} days ago." : $" In {_days} days time.", 19).RetStringWithSpaces_PostStr + " " + datRow["FullName"].ToString() + "\n";
                            // The spoken line uses the spaced-out driver number, omits the name
                            // and does not pass the day phrase through spaceFormat.
                            voice += new formats.spaceFormat(datRow["Title"].ToString(), 30).RetStringWithSpaces_PostStr + " for Driver Number " + new formats.spaceFormat(speech_formatted_id_number(datRow["DriverNumber"].ToString()), 10).RetStringWithSpaces_PostStr + " is " + DateTime.Parse(datRow["_Date"].ToString()).ToString("yyyy-MM-dd") + " ; " + (_days == 0 ? " Today." : _days == -1 ? " Yesterday." : _days == 1 ? " Tomorrow." : _days < 0 ? $" {-1 * _days} days ago." : $" In {_days} days time.") + "\n";

                        }
                        else if (dd.Columns[0].ColumnName == "TrNumber")
                        {
                            var tt = datRow["Title"].ToString();




                            // Trucks without maintenance records are reported "since starting on"
                            // their start date. Every other truck title uses "is".
                            repor += new formats.spaceFormat(tt, 30).RetStringWithSpaces_PostStr + " for Truck Number " + new formats.spaceFormat(datRow["TrNumber"].ToString(), 10).RetStringWithSpaces_PostStr + " " +
                                          ((tt.ToLower().Contains("no maintenance records on file".ToLower())) ? "since starting on" : "is") +
                                          " " + DateTime.Parse(datRow["_Date"].ToString()).ToString("yyyy-MM-dd") + " ; " + (_days == 0 ? " Today." : _days == -1 ? " Yesterday." : _days == 1 ? " Tomorrow." : _days < 0 ? $" {-1 * _days} days ago." : $" In {_days} days time.") + "\n";

                            voice += new formats.spaceFormat(tt, 30).RetStringWithSpaces_PostStr + " for Truck Number " + new formats.spaceFormat(speech_formatted_id_number(datRow["TrNumber"].ToString()), 10).RetStringWithSpaces_PostStr + " " +
                                           ((tt.ToLower().Trim().Contains("no maintenance records on file".ToLower())) ? "since starting on" : "is") +
                                           " " + DateTime.Parse(datRow["_Date"].ToString()).ToString("yyyy-MM-dd") + " ; " + (_days == 0 ? " Today." : _days == -1 ? " Yesterday." : _days == 1 ? " Tomorrow." : _days < 0 ? $" {-1 * _days} days ago." : $" In {_days} days time.") + "\n";
                        }
                    }
                }


                var reported = "";
                if (dtFMCSA.Rows.Count > 0)
                {
                    var random = new Random();
                    // The upper bound is exclusive, so the index always falls within the rows.
                    var index = random.Next(0, dtFMCSA.Rows.Count);
                    var row = dtFMCSA.Rows[index];
                    var reg = row["Regulation"].ToString();
                    // Strips the question number, e.g. "Question 12:" or "Question 5 :" becomes
                    // "Question:".
                    var question = Regex.Replace(row["Question"].ToString(), @"(Question)+\s[0-9]{1,}\s?\:", "Question:");
                    var answer = row["Guidance"].ToString();
                    reported = "Today's tip from Regulation " + reg + ".\n\n " + question + "\n " + answer;
                }
                // The greeting follows the local hour: before 12 gives Morning, 12 to 17 gives
                // Afternoon, and 18 or later gives Evening. For example, 14 gives "Good
                // Afternoon".
                new textToSpeech("Good " + ((DateTime.Now.Hour < 12) ? "Morning" : ((DateTime.Now.Hour < 18) ? "Afternoon" : "Evening")) + ".: " + voice + ".\n\n" + reported);

                // The tip is written above the notices. When no training rows exist, the file
                // starts with two blank lines.
                File.WriteAllText(reportText, reported + "\n\n" + repor);

                Helper.openWithShell(reportText);


            };

            bwr.RunWorkerAsync();

            // Pumping messages keeps the UI responsive while the worker runs and lets the
            // completion handler be dispatched on this thread.
            while (bwr.IsBusy)
            {
                Application.DoEvents();
            }
        }
    }
}
