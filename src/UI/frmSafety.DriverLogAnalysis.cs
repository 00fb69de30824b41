/*
 * Builds a queue of log-book violation and ELD-disconnect notices for every active driver over a
 * date range, without sending anything. For each driver it finds the truck from the driver's
 * latest assigned load and resolves ELD ids. Drivers with no ELD driver id go into
 * notSetupDrivers. For the others it fetches and analyses the log books, then compares consecutive
 * driving periods to find odometer gaps. It then appends one text per kept log entry, one text per
 * gap and one combined email to the shared messages list. Each message is approved only if an
 * identical body was not recorded for that driver in the recent sent-message window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.emails;
using static SyneRex.BusinessLogic.emails.sendTextMessage;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.DataAccess;
namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        /// <summary>
        /// start_date and end_date are parsed with DateTime.Parse inside the driver loop, so an
        /// unparsable date throws on the first driver. The log request gets them as yyyyMMdd, and
        /// the driving-period request gets them unchanged.
        /// </summary>
        private void getDriverAnalysed(string start_date, string end_date)
        {
            // notSetupDrivers is replaced on every call, but messages is only appended to, so
            // repeated calls add to whatever is already queued there.
            notSetupDrivers = new List<string>();
            // This is the de-duplication source: messages for the current _MC sent within the last
            // three hours, limited to today's date. Shortly after midnight the window is shorter;
            // at 01:00 only the last hour counts.
            DataTable autoEmailsSent = getData.get_dt("SELECT *, CURRENT_TIMESTAMP AS rightNow, DATE_ADD(CURRENT_TIMESTAMP, INTERVAL -3 HOUR) AS HoursSinceSending FROM tblAutoSentEmailsTexts WHERE MC_Number = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND DATE(timeSent) = CURDATE() AND timeSent > DATE_ADD(CURRENT_TIMESTAMP, INTERVAL -3 HOUR) ORDER BY timeSent DESC");
            // Active drivers are those whose EndDate is null or holds no date (EndDate is read as
            // a date, so it is compared as text: a date has a "2" in its year).
            foreach (DataRow activeDriver in new DataView(getData.getTableData("Drivers"), "EndDate IS NULL OR NOT Convert(EndDate, 'System.String') LIKE '%2%'", "", DataViewRowState.CurrentRows).ToTable().AsEnumerable())
            {
                // The report date strings are parsed before the blank-number check, so even a row
                // that is skipped still needs valid dates.
                string driverNumber = activeDriver["DriverNumber"].ToString();
                DateTime endDay = DateTime.Parse(end_date);
                DateTime startDay = DateTime.Parse(start_date);
                if (string.IsNullOrWhiteSpace(driverNumber))
                {
                    continue;
                }
                string startYmd = startDay.ToString("yyyyMMdd");
                string endYmd = endDay.ToString("yyyyMMdd");
                string driverPhone = "";
                double internalPenaltyRate = 10;
                double externalPenaltyRate = 100;
                string eldDriverId = "";
                string truckNumber = "";
                // The shared tables on frmELNEBEX are loaded only while they have no columns. Once
                // filled they are reused as they are, and later changes in the database are not
                // picked up here.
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
                // Single quotes are doubled because DataTable.Select uses quoted string literals.
                // The first row of this LoadDate-descending result is the latest load with a real
                // truck. truckNumber stays empty when the driver has no such load.
                DataRow[] recentLoads = frmELNEBEX.loadsLoc.Select(string.Concat("LoadDriver1 = '", driverNumber.Replace("'", "''"), "' AND NOT LoadTruck = 'UNASSIGNED'"), "LoadDate DESC");
                if (recentLoads.Count() > 0)
                {
                    truckNumber = recentLoads[0]["LoadTruck"].ToString();
                }
                // The ELD ids are looked up from the driver number together with the truck found
                // above, which may be empty.
                KeepTruckingAPI.KT_ID eldIds = KeepTruckingAPI.getELD_ID(driverNumber, truckNumber);
                eldDriverId = eldIds.driver_id;
                _ = eldIds.truck_id;
                // Only the phone number from the cached driver row is used afterwards, in the
                // not-set-up list. It stays empty when the driver is missing from the cache.
                DataRow[] driverRows = frmELNEBEX.driversLoc.Select(string.Concat("DriverNumber = '", driverNumber.Replace("'", "''"), "'"));
                if (driverRows.Count() > 0)
                {
                    DataRow driverRow = driverRows[0];
                    string driverName = driverRow["FullName"].ToString();
                    driverPhone = format.phoneFormat(driverRow["CellPhone"].ToString());
                    string driverEmail = driverRow["EmailAddress"].ToString();
                }
                // A driver with no ELD driver id gets no log fetch and no messages. The driver is
                // only listed with number and phone.
                if (string.IsNullOrWhiteSpace(eldDriverId))
                {
                    notSetupDrivers.Add(string.Concat("Driver ID#: ", driverNumber, "   Phone: ", driverPhone));
                }
                else
                {
                    // The fetched log is analysed with an internal rate of 10 and an external rate
                    // of 100. Its analysed_List supplies the per-entry texts built below.
                    get_Driver_Logs.logs_After_Analysis andAnalyseLogBooksKT = get_Driver_Logs.getAndAnalyseLogBooks_KT(KeepTruckingAPI.getKT_Log(eldDriverId, "", frmELNEBEX.API_Key, frmELNEBEX._MC, "1", string.Concat("start_date=", startYmd, "&end_date=", endYmd)), frmELNEBEX._MC, internalPenaltyRate, externalPenaltyRate);
                    DataTable drivingPeriods = new DataTable();
                    try
                    {
                        // If the driving-period request throws, the table stays empty. The driver
                        // then gets no disconnect notices, but log-entry texts and the email are
                        // still queued.
                        drivingPeriods = KeepTruckingAPI.get_Driving_Period(new KeepTruckingAPI.get_driving_period_inputs()
                        {
                            _eld_driver_id = eldDriverId,
                            _start_date = start_date,
                            _end_date = end_date,
                            _api = frmELNEBEX.API_Key,
                            _status_type = "driving"
                        });
                    }
                    catch
                    {
                    }
                    int pcCount = 0;
                    int ymCount = 0;
                    int disconnectCount = 0;
                    DataTable disconnects = new DataTable();
                    disconnects.Columns.Add("Date", typeof(DateTime));
                    disconnects.Columns.Add("Notes", typeof(string));
                    disconnects.Columns.Add("Miles", typeof(double));
                    disconnects.Columns.Add("From", typeof(string));
                    disconnects.Columns.Add("To", typeof(string));
                    disconnects.Columns.Add("Duration", typeof(string));
                    disconnects.Columns.Add("MilesPenalty", typeof(double), "IIF(Miles > 1,Miles * 0.5, 0)");
                    List<string> pcYmTypes = "pc,ym".Split(new char[] { ',' }).ToList();
                    int periodIndex = -1;
                    // Each period is compared with the row after it. A disconnect is recorded when
                    // this period's start odometer exceeds the next row's end odometer by more
                    // than 1 km.
                    foreach (DataRow period in drivingPeriods.AsEnumerable())
                    {
                        periodIndex++;
                        if (pcYmTypes.Contains(period["type"].ToString()))
                        {
                            if (period["type"].ToString() == "pc")
                            {
                                pcCount++;
                            }
                            else if (period["type"].ToString() == "ym")
                            {
                                ymCount++;
                            }
                        }
                        // The last period has no following row, so it is counted by type but never
                        // checked for a gap.
                        if (periodIndex + 1 > drivingPeriods.Rows.Count - 1)
                        {
                            continue;
                        }
                        try
                        {
                            // These defaults stay in place when a column is missing, because the
                            // inner catch blocks leave them untouched.
                            string startKm = "0";
                            string nextEndKm = "0";
                            string nextDestination = "";
                            string origin = "";
                            string nextEndTime = "";
                            string startTime = "";
                            try
                            {
                                startKm = period["start_kilometers"].ToString();
                                origin = period["origin"].ToString();
                                startTime = period["_start_time_CST"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (periodIndex + 1 < drivingPeriods.Rows.Count)
                                {
                                    nextEndKm = drivingPeriods.Rows[periodIndex + 1]["end_kilometers"].ToString();
                                    nextDestination = drivingPeriods.Rows[periodIndex + 1]["destination"].ToString();
                                    nextEndTime = drivingPeriods.Rows[periodIndex + 1]["_end_time_CST"].ToString();
                                }
                            }
                            catch
                            {
                            }
                            double startKmValue = 0;
                            // Blank or unparsable odometer text becomes 0, since TryParse writes 0
                            // on failure.
                            double.TryParse((string.IsNullOrWhiteSpace(startKm) ? "0" : startKm), out startKmValue);
                            double nextEndKmValue = 0;
                            double.TryParse((string.IsNullOrWhiteSpace(nextEndKm) ? "0" : nextEndKm), out nextEndKmValue);
                            // Example: start_kilometers 1205 and next end_kilometers 1200 give a 5
                            // km gap. That gap exceeds 1, so a row is added with the 5 km
                            // converted by format.kilometers_To_Miles. If the next end odometer is
                            // 1 or less, for example a missing value read as 0, the row is still
                            // added, but with 0 miles.
                            if (startKmValue > nextEndKmValue)
                            {
                                double kmGap = startKmValue - nextEndKmValue;
                                if (kmGap > 1)
                                {
                                    // The gap duration runs from the next row's end time to this
                                    // period's start time.
                                    string gapDuration = KeepTruckingAPI.get_duration_from_seconds(nextEndTime, startTime);
                                    // The Date column is typed DateTime, so the start-time string
                                    // is converted on insert. If that conversion fails, the outer
                                    // catch skips just this gap.
                                    disconnects.Rows.Add(new object[] { period["_start_time_CST"].ToString(), period["notes"].ToString(), (nextEndKmValue > 1 ? format.kilometers_To_Miles(startKmValue - nextEndKmValue, 1) : 0), string.Concat(nextDestination, " on ", nextEndTime), string.Concat(origin, " on ", startTime), gapDuration ?? "" });
                                    disconnectCount++;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The current user is stamped as sentBy on every queued message for this
                    // driver.
                    string userName = time.getUserName();
                    bool sendingApproved = true;
                    string noticeSubject = "Log Book Violation/Notices - Please Correct";
                    string noticeText = "Log Book Violations/Notices - Please Correct";
                    // The combined email is created now with the generic subject. Its body and
                    // approval are filled in only after all entries and disconnects are collected.
                    sendTextMessageParameters sendTextMessageParameter = new sendTextMessageParameters()
                    {
                        textFrom = frmELNEBEX.c.compSafetyEmail,
                        id_number = driverNumber,
                        dept = "Driver",
                        textSubject = noticeText,
                        bulkSendingInProgress = true,
                        thisEmailText = new emailsSent()
                        {
                            staffID = driverNumber,
                            LoadNumber = null,
                            sentFrom = frmELNEBEX.c.compSafetyEmail,
                            deptNumber = "1002",
                            deptName = "Driver",
                            emailOrText = "email",
                            subject = noticeText,
                            attachments = null,
                            MC_Number = frmELNEBEX._MC,
                            sentBy = userName
                        }
                    };
                    // entryPrefixPattern strips the leading "Date yyyy-MM-dd : Driver  : name :"
                    // part of an entry to leave the detail. datePattern keeps only the "Date
                    // yyyy-MM-dd" part, which is used as the text's prefix.
                    string entryPrefixPattern = "(Date )+[0-9]{4}\\-[0-9]{2}\\-[0-9]{2}( : Driver  : )+[A-Za-z\\s]{2,}( :)+";
                    string datePattern = "(Date )+[0-9]{4}\\-[0-9]{2}\\-[0-9]{2}";
                    string emailBody = "";
                    if (andAnalyseLogBooksKT.analysed_List != null)
                    {
                        foreach (string entry in andAnalyseLogBooksKT.analysed_List)
                        {
                            string entryDetail = Regex.Replace(entry, entryPrefixPattern, "").Trim();
                            string value = Regex.Match(entry, datePattern).Value;
                            // && binds tighter than ||, so the today's-date test applies only to
                            // "No Driver Signature". A missing signature on an earlier day is
                            // still reported. Entries with driver email or miles driven are
                            // skipped on any day. Skipped entries are left out of the email body
                            // as well.
                            if (entry.Contains(" Driver Email: ") || entry.Contains(" miles driven") || "Date " + DateTime.Today.ToString("yyyy-MM-dd") == value && entry.Contains("No Driver Signature"))
                            {
                                continue;
                            }
                            // The email receives the full entry, while the text uses only the date
                            // prefix plus the stripped detail.
                            emailBody = string.Concat(emailBody, entry, "\n\n");
                            noticeSubject = "Log Book Violation/Notices - Please Correct";
                            noticeText = string.Concat(value, ":- ", entryDetail);
                            // Approval depends on an exact match of the text body for this driver
                            // in the recent-sent table. Any change in wording counts as a new
                            // message.
                            DataRow[] recentSameText = autoEmailsSent.Select(string.Concat("bodyMessage = '", noticeText.Replace("'", "''"), "' AND staffID = '", driverNumber.Replace("'", "''"), "'"));
                            sendingApproved = false;
                            if (recentSameText.Count() < 1)
                            {
                                sendingApproved = true;
                            }
                            // Every kept entry is queued, including unapproved ones;
                            // sendingIsApproved carries the decision to whatever processes
                            // messages.
                            messages.Add(new sendTextMessageParameters()
                            {
                                textFrom = frmELNEBEX.c.compSafetyEmail,
                                id_number = driverNumber,
                                dept = "Driver",
                                textSubject = noticeSubject,
                                textMessage = noticeText,
                                bulkSendingInProgress = true,
                                sendingIsApproved = sendingApproved,
                                thisEmailText = new emailsSent()
                                {
                                    staffID = driverNumber,
                                    LoadNumber = null,
                                    sentFrom = frmELNEBEX.c.compSafetyEmail,
                                    deptNumber = "1002",
                                    deptName = "Driver",
                                    emailOrText = "text",
                                    subject = noticeSubject,
                                    bodyMessage = noticeText,
                                    attachments = null,
                                    MC_Number = frmELNEBEX._MC,
                                    sentBy = userName
                                }
                            });
                        }
                    }
                    foreach (DataRow disconnectRow in disconnects.AsEnumerable())
                    {
                        // The fine settings are parsed on every row. A setting that
                        // moneyFormat_to_db does not turn into a number makes double.Parse throw,
                        // and nothing in this method catches it.
                        double perMileFine = double.Parse(format.moneyFormat_to_db(frmSafety.safetyDisconnectPerMileFine));
                        double baseFine = double.Parse(format.moneyFormat_to_db(frmSafety.safetyDisconnectBaseFine));
                        double miles = double.Parse(disconnectRow["Miles"].ToString());
                        string duration = disconnectRow["Duration"].ToString();
                        string fromPlace = disconnectRow["From"].ToString();
                        string toPlace = disconnectRow["To"].ToString();
                        // Example: 3.1 miles at a per-mile fine of 2.00 with a base fine of 50.00
                        // gives 3.1 × 2 + 50 = 56.2, shown as "$ 56.20". The closing part of the
                        // text is appended after string.Format.
                        string disconnectNotice = string.Format("DISCONNECTED MILES:  {0}   DISCONNECTED HOURS:  {1}\nFROM:  {2}\nTO:  {3}\nSUGGESTED FINE:  {4}  ({5} X {6}", new object[] { miles, duration, fromPlace, toPlace, (perMileFine * miles + baseFine).ToString("$ #,##0.00"), miles, perMileFine.ToString("$ #,##0.00") }) + "/mile + " + baseFine.ToString("$ #,##0.00") + " disconnect base fine)";
                        emailBody = string.Concat(emailBody, disconnectNotice, "\n\n");
                        noticeSubject = "Log Book Violations - ELD Disconnects";
                        noticeText = disconnectNotice;
                        // Disconnect texts are de-duplicated the same way, against the exact
                        // notice body for this driver.
                        DataRow[] recentSameDisconnect = autoEmailsSent.Select(string.Concat("bodyMessage = '", disconnectNotice.Replace("'", "''"), "' AND staffID = '", driverNumber.Replace("'", "''"), "'"));
                        sendingApproved = false;
                        if (recentSameDisconnect.Count() < 1)
                        {
                            sendingApproved = true;
                        }
                        messages.Add(new sendTextMessageParameters()
                        {
                            textFrom = frmELNEBEX.c.compSafetyEmail,
                            id_number = driverNumber,
                            dept = "Driver",
                            textSubject = noticeSubject,
                            textMessage = noticeText,
                            bulkSendingInProgress = true,
                            sendingIsApproved = sendingApproved,
                            thisEmailText = new emailsSent()
                            {
                                staffID = driverNumber,
                                LoadNumber = null,
                                sentFrom = frmELNEBEX.c.compSafetyEmail,
                                deptNumber = "1002",
                                deptName = "Driver",
                                emailOrText = "text",
                                subject = noticeSubject,
                                bodyMessage = noticeText,
                                attachments = null,
                                MC_Number = frmELNEBEX._MC,
                                sentBy = userName
                            }
                        });
                    }
                    // The footer is always appended, so an email is queued even when no entry or
                    // disconnect was kept. In that case the body holds only the footer.
                    emailBody = string.Concat(emailBody, "<br><br><b>REMEMBER: </b>It is your duty to:<br><b>1)</b> Observe and operate within the DOT Hours of Service.<br><b>2)</b> Observe all relevant laws.<br><b>3)</b> Ensure that the ELD is properly connected and working.<br><br><b>Safety Department</b><br>", frmELNEBEX.c.compThisName);
                    sendTextMessageParameter.textMessage = emailBody;
                    sendTextMessageParameter.isEmail = true;
                    sendTextMessageParameter.thisEmailText.bodyMessage = emailBody;
                    // The whole email body is matched for de-duplication. For example, a
                    // footer-only email repeated inside the window is queued but not approved.
                    DataRow[] recentSameEmail = autoEmailsSent.Select(string.Concat("bodyMessage = '", emailBody.Replace("'", "''"), "' AND staffID = '", driverNumber.Replace("'", "''"), "'"));
                    sendingApproved = false;
                    if (recentSameEmail.Count() < 1)
                    {
                        sendingApproved = true;
                    }
                    sendTextMessageParameter.sendingIsApproved = sendingApproved;
                    // The email is queued after all of this driver's texts, so within each driver
                    // the texts come before the email.
                    messages.Add(sendTextMessageParameter);
                }
            }
        }
    }
}
