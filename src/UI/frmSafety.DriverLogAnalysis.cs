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
        private void getDriverAnalysed(string start_date, string end_date)
        {
            notSetupDrivers = new List<string>();
            // Only notices logged today and within the last three hours count as already sent, so
            // the same body goes out again once it is more than three hours old or the date rolls
            // over.
            DataTable autoEmailsSent = getData.get_dt("SELECT *, CURRENT_TIMESTAMP AS rightNow, DATE_ADD(CURRENT_TIMESTAMP, INTERVAL -3 HOUR) AS HoursSinceSending FROM tblAutoSentEmailsTexts WHERE MC_Number = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND DATE(timeSent) = CURDATE() AND timeSent > DATE_ADD(CURRENT_TIMESTAMP, INTERVAL -3 HOUR) ORDER BY timeSent DESC");
            // Active drivers are those whose EndDate is null or holds no date (EndDate is read as
            // a date, so it is compared as text: a date has a "2" in its year).
            foreach (DataRow dataRow in new DataView(getData.getTableData("Drivers"), "EndDate IS NULL OR NOT Convert(EndDate, 'System.String') LIKE '%2%'", "", DataViewRowState.CurrentRows).ToTable().AsEnumerable())
            {
                string str = dataRow["DriverNumber"].ToString();
                // DateTime.Parse throws on unparseable input, which ends the whole run, not just
                // this driver.
                DateTime dateTime = DateTime.Parse(end_date);
                DateTime dateTime1 = DateTime.Parse(start_date);
                if (string.IsNullOrWhiteSpace(str))
                {
                    continue;
                }
                dateTime1.ToString("yyyy-MM-dd");
                dateTime.ToString("yyyy-MM-dd");
                string str1 = dateTime1.ToString("yyyyMMdd");
                string str2 = dateTime.ToString("yyyyMMdd");
                string str3 = "";
                string str4 = str;
                double num = 10;
                double num1 = 100;
                string str5 = "";
                string str6 = "";
                // The shared tables are loaded only when they have no columns yet, so data already
                // loaded is reused.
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
                // The truck comes from the driver's most recent load that has a truck assigned. It
                // stays empty when there is none.
                DataRow[] dataRowArray = frmELNEBEX.loadsLoc.Select(string.Concat("LoadDriver1 = '", str4.Replace("'", "''"), "' AND NOT LoadTruck = 'UNASSIGNED'"), "LoadDate DESC");
                if (dataRowArray.Count<DataRow>() > 0)
                {
                    str6 = dataRowArray[0]["LoadTruck"].ToString();
                }
                KeepTruckingAPI.KT_ID kTID = KeepTruckingAPI.getELD_ID(str4, str6);
                str5 = kTID.driver_id;
                _ = kTID.truck_id;
                DataRow[] dataRowArray1 = frmELNEBEX.driversLoc.Select(string.Concat("DriverNumber = '", str4.Replace("'", "''"), "'"));
                if (dataRowArray1.Count<DataRow>() > 0)
                {
                    DataRow dataRow1 = dataRowArray1[0];
                    string str7 = dataRow1["FullName"].ToString();
                    str3 = format.phoneFormat(dataRow1["CellPhone"].ToString());
                    string str8 = dataRow1["EmailAddress"].ToString();
                }
                // A driver with no logbook driver id is only listed in notSetupDrivers; no logs
                // are fetched and no notices are queued.
                if (string.IsNullOrWhiteSpace(str5))
                {
                    notSetupDrivers.Add(string.Concat("Driver ID#: ", str4, "   Phone: ", str3));
                }
                else
                {
                    // 10 and 100 are passed to the log analysis as thresholds. The date range goes
                    // to the API as yyyyMMdd.
                    get_Driver_Logs.logs_After_Analysis andAnalyseLogBooksKT = get_Driver_Logs.getAndAnalyseLogBooks_KT(KeepTruckingAPI.getKT_Log(str5, "", frmELNEBEX.API_Key, frmELNEBEX._MC, "1", string.Concat("start_date=", str1, "&end_date=", str2)), frmELNEBEX._MC, num, num1);
                    DataTable dataTable = new DataTable();
                    try
                    {
                        // Any failure here leaves an empty table, so the driver gets no disconnect
                        // rows but log notices still go out.
                        dataTable = KeepTruckingAPI.get_Driving_Period(new KeepTruckingAPI.get_driving_period_inputs()
                        {
                            _eld_driver_id = str5,
                            _start_date = start_date,
                            _end_date = end_date,
                            _api = frmELNEBEX.API_Key,
                            _status_type = "driving"
                        });
                    }
                    catch
                    {
                    }
                    // These hold the count of pc periods, ym periods, and disconnect rows found.
                    int num2 = 0;
                    int num3 = 0;
                    int num4 = 0;
                    DataTable dataTable1 = new DataTable();
                    dataTable1.Columns.Add("Date", typeof(DateTime));
                    dataTable1.Columns.Add("Notes", typeof(string));
                    dataTable1.Columns.Add("Miles", typeof(double));
                    dataTable1.Columns.Add("From", typeof(string));
                    dataTable1.Columns.Add("To", typeof(string));
                    dataTable1.Columns.Add("Duration", typeof(string));
                    // This is a computed column: half the miles when Miles is over 1, else 0. For
                    // example, 10 miles gives 5.
                    dataTable1.Columns.Add("MilesPenalty", typeof(double), "IIF(Miles > 1,Miles * 0.5, 0)");
                    List<string> list = "pc,ym".Split(new char[] { ',' }).ToList<string>();
                    int num5 = -1;
                    foreach (DataRow dataRow2 in dataTable.AsEnumerable())
                    {
                        num5++;
                        if (list.Contains(dataRow2["type"].ToString()))
                        {
                            if (dataRow2["type"].ToString() == "pc")
                            {
                                num2++;
                            }
                            else if (dataRow2["type"].ToString() == "ym")
                            {
                                num3++;
                            }
                        }
                        // The last driving period has no following period to compare with, so it
                        // is only counted for pc/ym and adds no disconnect row.
                        if (num5 + 1 > dataTable.Rows.Count - 1)
                        {
                            continue;
                        }
                        try
                        {
                            string str9 = "0";
                            string str10 = "0";
                            string str11 = "";
                            string str12 = "";
                            string str13 = "";
                            string str14 = "";
                            try
                            {
                                str9 = dataRow2["start_kilometers"].ToString();
                                str12 = dataRow2["origin"].ToString();
                                str14 = dataRow2["_start_time_CST"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (num5 + 1 < dataTable.Rows.Count)
                                {
                                    str10 = dataTable.Rows[num5 + 1]["end_kilometers"].ToString();
                                    str11 = dataTable.Rows[num5 + 1]["destination"].ToString();
                                    str13 = dataTable.Rows[num5 + 1]["_end_time_CST"].ToString();
                                }
                            }
                            catch
                            {
                            }
                            double num6 = 0;
                            double.TryParse((string.IsNullOrWhiteSpace(str9) ? "0" : str9), out num6);
                            double num7 = 0;
                            double.TryParse((string.IsNullOrWhiteSpace(str10) ? "0" : str10), out num7);
                            // A disconnect is a gap where this period's start odometer is ahead of
                            // the next period's end odometer by more than 1 km. Equal or lower
                            // readings add no row.
                            if (num6 > num7)
                            {
                                double num8 = num6 - num7;
                                if (num8 > 1)
                                {
                                    string str15 = KeepTruckingAPI.get_duration_from_seconds(str13, str14);
                                    // Miles is recorded as 0 when the next period's end reading is
                                    // 1 km or less, so a missing reading adds no fine per mile,
                                    // though the row is still listed.
                                    dataTable1.Rows.Add(new object[] { dataRow2["_start_time_CST"].ToString(), dataRow2["notes"].ToString(), (num7 > 1 ? format.kilometers_To_Miles(num6 - num7, 1) : 0), string.Concat(str11, " on ", str13), string.Concat(str12, " on ", str14), str15 ?? "" });
                                    num4++;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    string userName = time.getUserName();
                    bool flag = true;
                    string str16 = "Log Book Violation/Notices - Please Correct";
                    string empty = "";
                    string str17 = "Log Book Violations/Notices - Please Correct";
                    sendTextMessageParameters sendTextMessageParameter = new sendTextMessageParameters()
                    {
                        textFrom = frmELNEBEX.c.compSafetyEmail,
                        id_number = str4,
                        dept = "Driver",
                        textSubject = str17,
                        bulkSendingInProgress = true,
                        thisEmailText = new emailsSent()
                        {
                            staffID = str4,
                            LoadNumber = null,
                            sentFrom = frmELNEBEX.c.compSafetyEmail,
                            deptNumber = "1002",
                            deptName = "Driver",
                            emailOrText = "email",
                            subject = str17,
                            attachments = null,
                            MC_Number = frmELNEBEX._MC,
                            sentBy = userName
                        }
                    };
                    // This strips the leading "Date yyyy-MM-dd : Driver  : name :" part, so the
                    // text body becomes the date, ":- ", then the rest of the notice.
                    string str18 = "(Date )+[0-9]{4}\\-[0-9]{2}\\-[0-9]{2}( : Driver  : )+[A-Za-z\\s]{2,}( :)+";
                    string str19 = "(Date )+[0-9]{4}\\-[0-9]{2}\\-[0-9]{2}";
                    string str20 = "";
                    if (andAnalyseLogBooksKT.analysed_List != null)
                    {
                        foreach (string str21 in andAnalyseLogBooksKT.analysed_List)
                        {
                            string empty1 = Regex.Replace(str21, str18, "").Trim();
                            string value = Regex.Match(str21, str19).Value.ToString();
                            // These entries are left out of the driver's notices: e-mail lines,
                            // mileage lines, and a missing signature for today's date, because
                            // today's log can still be signed.
                            if (str21.Contains(" Driver Email: ") || str21.Contains(" miles driven") || "Date " + DateTime.Today.ToString("yyyy-MM-dd") == value && str21.Contains("No Driver Signature"))
                            {
                                continue;
                            }
                            // Every notice, including held-back duplicates, is added to the
                            // summary e-mail body.
                            str20 = string.Concat(str20, str21, "\n\n");
                            str16 = "Log Book Violation/Notices - Please Correct";
                            str17 = string.Concat(value, ":- ", empty1);
                            // A notice is held back only on an exact match of body text and driver
                            // number. Any change in wording counts as new and is approved for
                            // sending.
                            DataRow[] dataRowArray2 = autoEmailsSent.Select(string.Concat("bodyMessage = '", str17.Replace("'", "''"), "' AND staffID = '", str4.Replace("'", "''"), "'"));
                            flag = false;
                            if (dataRowArray2.Count<DataRow>() < 1)
                            {
                                flag = true;
                            }
                            // Each log notice is queued as its own text. Duplicates are still
                            // queued, but with sendingIsApproved false.
                            messages.Add(new sendTextMessageParameters()
                            {
                                textFrom = frmELNEBEX.c.compSafetyEmail,
                                id_number = str4,
                                dept = "Driver",
                                textSubject = str16,
                                textMessage = str17,
                                bulkSendingInProgress = true,
                                sendingIsApproved = flag,
                                thisEmailText = new emailsSent()
                                {
                                    staffID = str4,
                                    LoadNumber = null,
                                    sentFrom = frmELNEBEX.c.compSafetyEmail,
                                    deptNumber = "1002",
                                    deptName = "Driver",
                                    emailOrText = "text",
                                    subject = str16,
                                    bodyMessage = str17,
                                    attachments = null,
                                    MC_Number = frmELNEBEX._MC,
                                    sentBy = userName
                                }
                            });
                        }
                    }
                    // Fine rates are read again for each row from the form's shared values and
                    // must parse as numbers after money formatting, or double.Parse throws.
                    foreach (DataRow dataRow3 in dataTable1.AsEnumerable())
                    {
                        double num9 = double.Parse(format.moneyFormat_to_db(frmSafety.safetyDisconnectPerMileFine));
                        double num10 = double.Parse(format.moneyFormat_to_db(frmSafety.safetyDisconnectBaseFine));
                        double num11 = double.Parse(dataRow3["Miles"].ToString());
                        string str22 = dataRow3["Duration"].ToString();
                        string str23 = dataRow3["From"].ToString();
                        string str24 = dataRow3["To"].ToString();
                        // Suggested fine = per-mile fine × miles + base fine. For example, 40
                        // miles at $2.00 with a $100.00 base gives $180.00.
                        string str25 = string.Format("DISCONNECTED MILES:  {0}   DISCONNECTED HOURS:  {1}\nFROM:  {2}\nTO:  {3}\nSUGGESTED FINE:  {4}  ({5} X {6}", new object[] { num11, str22, str23, str24, (num9 * num11 + num10).ToString("$ #,##0.00"), num11, num9.ToString("$ #,##0.00") }) + "/mile + " + num10.ToString("$ #,##0.00") + " disconnect base fine)";
                        str20 = string.Concat(str20, str25, "\n\n");
                        str16 = "Log Book Violations - ELD Disconnects";
                        str17 = str25;
                        DataRow[] dataRowArray3 = autoEmailsSent.Select(string.Concat("bodyMessage = '", str25.Replace("'", "''"), "' AND staffID = '", str4.Replace("'", "''"), "'"));
                        flag = false;
                        if (dataRowArray3.Count<DataRow>() < 1)
                        {
                            flag = true;
                        }
                        // Each disconnect is queued as a separate text under its own subject.
                        messages.Add(new sendTextMessageParameters()
                        {
                            textFrom = frmELNEBEX.c.compSafetyEmail,
                            id_number = str4,
                            dept = "Driver",
                            textSubject = str16,
                            textMessage = str17,
                            bulkSendingInProgress = true,
                            sendingIsApproved = flag,
                            thisEmailText = new emailsSent()
                            {
                                staffID = str4,
                                LoadNumber = null,
                                sentFrom = frmELNEBEX.c.compSafetyEmail,
                                deptNumber = "1002",
                                deptName = "Driver",
                                emailOrText = "text",
                                subject = str16,
                                bodyMessage = str17,
                                attachments = null,
                                MC_Number = frmELNEBEX._MC,
                                sentBy = userName
                            }
                        });
                    }
                    string str26 = str20;
                    // The footer is appended after all notices, so the summary e-mail is queued
                    // even when there are no notices.
                    str20 = string.Concat(str26, "<br><br><b>REMEMBER: </b>It is your duty to:<br><b>1)</b> Observe and operate within the DOT Hours of Service.<br><b>2)</b> Observe all relevant laws.<br><b>3)</b> Ensure that the ELD is properly connected and working.<br><br><b>Safety Department</b><br>", frmELNEBEX.c.compThisName);
                    sendTextMessageParameter.textMessage = str20;
                    sendTextMessageParameter.isEmail = true;
                    sendTextMessageParameter.thisEmailText.bodyMessage = str20;
                    // The summary e-mail is checked against the whole combined body, so it is held
                    // back only when every notice and the footer match a recent send exactly.
                    DataRow[] dataRowArray4 = autoEmailsSent.Select(string.Concat("bodyMessage = '", str20.Replace("'", "''"), "' AND staffID = '", str4.Replace("'", "''"), "'"));
                    flag = false;
                    if (dataRowArray4.Count<DataRow>() < 1)
                    {
                        flag = true;
                    }
                    sendTextMessageParameter.sendingIsApproved = flag;
                    // The summary e-mail is queued after the texts, and its subject differs from
                    // the text subjects.
                    messages.Add(sendTextMessageParameter);
                }
            }
        }
    }
}
