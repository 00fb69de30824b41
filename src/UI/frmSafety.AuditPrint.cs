/*
 * Handlers for the driver-safety screen: one sends a text message to the selected driver, one
 * builds a PDF log book analysis for that driver and date range, and one opens the accident crash
 * records form. The audit print reads the DataTables bound to several grids, turns each row into a
 * pipe-delimited string, and renders four sections (log book issues, ELD disconnects, driver
 * logged notes, personal conveyance events) from parallel lists indexed by section. The PDF is
 * saved, opened in the document viewer and can then be emailed on a background task. Errors in
 * each handler are caught and swallowed, so a failure ends the action silently.
 */
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        #region VARIABLES
        /// <summary>
        /// SelectedValue is read as the driver number, and DataSource is cast to a DataTable with
        /// DriverNumber, FullName, CellPhone and EmailAddress columns.
        /// </summary>
        private ComboBox cmbSafetyLogsDriver;
        /// <summary>
        /// DataSource is cast to a DataTable whose "Entry" column supplies the log book issues
        /// section of the audit PDF.
        /// </summary>
        private DataGridView dgvSafetyLogsDisplay;
        private DateTimePicker dtpSafetyLogsEndDate;
        /// <summary>
        /// Text of this picker and of the end-date picker is used as shown, both in the PDF caption
        /// and file name and later through DateTime.Parse for the email subject.
        /// </summary>
        private DateTimePicker dtpSafetyLogsStartDate;
        /// <summary>
        /// Holds the body of the text message sent to the driver; an empty or whitespace box stops
        /// the send.
        /// </summary>
        private RichTextBox richTextBox3;
        /// <summary>
        /// DataSource is a DataTable with type, distance, How_Long, origin, destination, start/end
        /// time and notes columns; only rows with type 'pc' reach the PDF.
        /// </summary>
        private DataGridView dgvSafetyDrivingPeriodsSelected;
        /// <summary>
        /// DataSource is a DataTable with Miles, Duration, From and To columns, one row per ELD
        /// disconnect.
        /// </summary>
        private DataGridView dgvSafetyDisconnectsPC;
        /// <summary>
        /// Grid whose column names must include log_entry, log_entry_title, log_date_time,
        /// log_address and log_time, because its rows are copied into a table read by those names.
        /// </summary>
        private DataGridView dgvExtraDriverInputs;
        #endregion

        #region DIRECT MESSAGE THE DRIVER

        /// <summary>
        /// Builds a text message to the selected driver from the rich text box and hands it to
        /// frmELNEBEX's text dialog; a null SelectedValue throws and is swallowed by the outer
        /// catch.
        /// </summary>
        private void btnSafetyDriversTestNew_Click(object sender, EventArgs e)
        {
            try
            {
                string driver = cmbSafetyLogsDriver.SelectedValue.ToString();
                string start_date = dtpSafetyLogsStartDate.Text;
                string end_date = dtpSafetyLogsEndDate.Text;

                string defTitle = "Your Log Book";
                string typeids = "";

                string sendEmail = "use_a_valid_email";
                // The sender defaults to a placeholder, then takes the company safety email,
                // falling back to the company email when the safety email is blank; any exception
                // leaves the placeholder.
                try
                {
                    sendEmail = frmELNEBEX.c.compSafetyEmail;

                    if (string.IsNullOrWhiteSpace(frmELNEBEX.c.compSafetyEmail))
                    {
                        sendEmail = frmELNEBEX.c.compEmail;
                    }
                }
                catch { }

                // Still having the placeholder or a blank value means neither company email is
                // set, so the user is told and nothing is sent.
                if (sendEmail == "use_a_valid_email" || string.IsNullOrWhiteSpace(sendEmail))
                {
                    showAlert.msg_Info("Safety email is not setup. Please set the email up on the App settings", "SAFETY EMAIL IS NOT SETUP");
                    return;
                }

                if (dgvSafetyLogsDisplay.SelectedCells != null)
                {
                    if (dgvSafetyLogsDisplay.SelectedCells.Count > 0)
                    {
                        foreach (DataGridViewCell dgvCell in dgvSafetyLogsDisplay.SelectedCells)
                        {
                            typeids = typeids + dgvCell.Value.ToString() + "\n";
                        }
                    }
                }

                // An empty message box ends the handler before any driver lookup or dialog.
                if (string.IsNullOrWhiteSpace(richTextBox3.Text))
                {
                    showAlert.msg_Info("Please select a message to send.", "NO MESSAGE WAS SELECTED");
                    return;
                }
                // The message body sent is the rich text box content.
                typeids = richTextBox3.Text;

                // The send happens only when the phone list holds at least one number; its first
                // entry becomes the sender, replacing the email chosen above.
                if (frmELNEBEX.phones_twilio.Count > 0)
                {
                    sendEmail = frmELNEBEX.phones_twilio[0];

                    //send the message to the driver
                    DataRow[] foundRows = getData.getTableData("Drivers").Select("DriverNumber = '" + driver.Replace("'", "''") + "'");

                    string driverPhone = "";
                    // When no driver row matches, the message goes out with an empty recipient
                    // phone.
                    if (foundRows.Count() > 0)
                    {
                        driverPhone = format.phoneFormat(foundRows[0]["CellPhone"].ToString());
                    }

                    // The parameters are stored in the shared static currentMessage before
                    // get_text_dialog is called, so the shared field holds this message when that
                    // call runs; viewMessageBeforeSending asks for a preview.
                    frmELNEBEX.currentMessage = new BusinessLogic.emails.sendTextMessage.sendTextMessageParameters()
                    {
                        textFrom = sendEmail,
                        textTo = driverPhone,
                        textSubject = defTitle,
                        textMessage = typeids,
                        dept = "Driver",
                        id_number = driver,
                        sendViaOutlook = true,
                        showMessageSentNotice = false,
                        viewMessageBeforeSending = true
                    };
                    frmELNEBEX.get_text_dialog();
                }
            }
            catch { }
        }
        #endregion

        #region PRINT DRIVER AUDIT ANALYSIS

        /// <summary>
        /// Collects the grids' data into per-section row strings, writes a Letter-size PDF with a
        /// title, four sections and a closing table of contents, opens it, and optionally emails it
        /// to the driver.
        /// </summary>
        private void btnPrintAuditAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                string start_date = dtpSafetyLogsStartDate.Text;
                string end_date = dtpSafetyLogsEndDate.Text;

                string sDriverNumber = "";
                string sDriverPhone = "";
                string sDriverEmail = "";
                // Without a selected driver the report is not built at all.
                if (cmbSafetyLogsDriver.SelectedValue != null)
                {
                    sDriverNumber = cmbSafetyLogsDriver.SelectedValue.ToString();
                }
                else
                {
                    return;
                }

                // Looks the driver up in the combo box's own DataTable, with quotes doubled for
                // the filter; with no match the phone line and email stay empty.
                DataRow[] dataRows = ((DataTable)cmbSafetyLogsDriver.DataSource).Select("DriverNumber = '" + sDriverNumber.Replace("'", "''") + "'");
                if (dataRows.Count() > 0)
                {
                    // The leading space and newline lay the name and phone out under the "Driver#"
                    // line of the PDF title.
                    sDriverPhone = " " + dataRows[0]["FullName"].ToString() + "\n" + dataRows[0]["CellPhone"].ToString();
                    sDriverEmail = dataRows[0]["EmailAddress"].ToString();
                }

                DataTable dtLogBookIssues = (DataTable)this.dgvSafetyLogsDisplay.DataSource;
                DataTable dtDisconnectEvents = (DataTable)this.dgvSafetyDisconnectsPC.DataSource;
                DataTable dtLogBookEventsInput = new DataTable();
                // The DataView filter keeps only personal conveyance rows, and ToTable copies them
                // so later reads are independent of the grid's view.
                DataTable dtDrivingPeriodEvents = new DataView((DataTable)this.dgvSafetyDrivingPeriodsSelected.DataSource, "type = 'pc'", "", DataViewRowState.CurrentRows).ToTable();

                // Every grid column becomes a string column of the same name, so the row values
                // below line up with the columns by position.
                foreach (DataGridViewColumn dgvColumn in dgvExtraDriverInputs.Columns)
                {
                    dtLogBookEventsInput.Columns.Add(dgvColumn.Name, typeof(string));
                }

                foreach (DataGridViewRow dgvRow in dgvExtraDriverInputs.Rows)
                {
                    // The placeholder new row at the bottom of an editable grid is skipped so it
                    // does not appear as an empty note.
                    if (!dgvRow.IsNewRow)
                    {
                        var parameters = new List<object>(); //create a list of parameters before your method

                        foreach (DataGridViewColumn dgvColumn in dgvExtraDriverInputs.Columns)
                        {
                            object thevalue = null;
                            // Null cells are passed as null; other values are stored as their
                            // ToString text.
                            if (dgvRow.Cells[dgvColumn.Name].Value != null)
                            {
                                thevalue = dgvRow.Cells[dgvColumn.Name].Value.ToString();
                            }
                            parameters.Add(thevalue);
                        }

                        dtLogBookEventsInput.Rows.Add(parameters.ToArray());
                    }
                }

                List<string> listReviewHeader = new List<string>();
                List<string> listDisconnects = new List<string>();
                List<string> listLogBookEvents = new List<string>();
                List<string> listDriverPCEvents = new List<string>();

                List<string> thecolnames = new List<string>()
                {
                    "LogBook Issues/Notices"
                };

                List<string> listDisconnectsHeaders = new List<string>()
                {
                    "Miles",
                    "Hours",
                    "Between These Locations",
                    "Suggested Fine"
                };

                List<string> listLogBooksHeaders = new List<string>()
                {
                    "Date",
                    "Subject",
                    "Driver Entry",
                    "LogBook Location",
                    "Duration"
                };

                List<string> listDriverPCHeaders = new List<string>()
                {
                    "Miles",
                    "Hours",
                    "Between These Locations",
                    "Driver Notes"
                };

                // Relative column widths for each section, in the same order as the header lists;
                // each array must have as many entries as its section has headers.
                float[] widths_logbook_issue = new float[] { 1 };
                float[] widths_disconnects = new float[] { 1, 1, 10, 1 };
                float[] widths_logbooks_entered = new float[] { 1, 2, 3, 4, 3 };
                float[] widths_driver_pc = new float[] { 1, 1, 8, 3 };

                foreach (DataRow drLogBook in dtLogBookIssues.AsEnumerable())
                {
                    if (!drLogBook["Entry"].ToString().ToLower().Contains("Driver Email") && !drLogBook["Entry"].ToString().ToLower().Contains("Driver Phone"))
                    {
                        // Bold and line-break markup from the grid is removed or turned into real
                        // newlines, because PDF phrases take plain text.
                        listReviewHeader.Add(drLogBook["Entry"].ToString().Replace("</b>", "").Replace("<b>", "").Replace("<br>", "\n") ?? "");
                    }
                }

                foreach (DataRow drPenalty in dtDisconnectEvents.AsEnumerable())
                {
                    // The fine settings are converted by format.moneyFormat_to_db and parsed per
                    // row; a value that does not parse throws and aborts the whole report.
                    double fine_base = double.Parse(format.moneyFormat_to_db(safetyDisconnectBaseFine));
                    double fine_amt = double.Parse(format.moneyFormat_to_db(safetyDisconnectPerMileFine));
                    double miles = double.Parse(drPenalty["Miles"].ToString());
                    string hours = drPenalty["Duration"].ToString();
                    string from = drPenalty["From"].ToString();
                    string to = drPenalty["To"].ToString();
                    // For example, 12 miles at a $2.00 per-mile fine with a $50.00 base gives
                    // "SUGGESTED FINE:  $ 74.00  (12 X $ 2.00/mile + $ 50.00 disconnect base
                    // fine)".
                    string events = string.Format("DISCONNECTED MILES:  {0} | DISCONNECTED HOURS:  {1}\nFROM:  {2}\nTO:  {3}\nSUGGESTED FINE:  {4}  ({5} X {6}", new object[]
                        {
                            miles,
                            hours,
                            from,
                            to,
                            ((fine_amt*miles)+fine_base).ToString("$ #,##0.00"),
                            miles,
                            fine_amt.ToString("$ #,##0.00")
                        }) + "/mile + " + fine_base.ToString("$ #,##0.00") + " disconnect base fine)";

                    List<string> thecolnames_disconnects = "Miles,Hours,From_To,Penalty".Split(new char[] { ',' }).ToList();
                    // From and To are merged into one field, so each row splits into exactly the
                    // four disconnect headers; with the numbers above the row reads "12|1:30|A  TO
                    // B|$ 74.00".
                    listDisconnects.Add(string.Format("{0}|{1}|{2}  TO  {3}|{4}", new object[]
                    {
                        miles,
                        hours,
                        from,
                        to,
                        ((fine_amt*miles)+fine_base).ToString("$ #,##0.00")
                    }));
                }

                foreach (DataRow drLogBookEvent in dtLogBookEventsInput.AsEnumerable())
                {
                    string entry = drLogBookEvent["log_entry"].ToString();
                    string entry_title = drLogBookEvent["log_entry_title"].ToString();
                    string log_date = format.dateFormat_to_display(drLogBookEvent["log_date_time"].ToString());
                    string log_loc = drLogBookEvent["log_address"].ToString();
                    string log_hours = drLogBookEvent["log_time"].ToString();

                    // Five fields joined by '|', matching the five headers of the logged notes
                    // section; the string is split back on '|' when rendered.
                    listLogBookEvents.Add(log_date + "|" + entry_title + "|" + entry + "|" + log_loc + "|" + log_hours);
                }

                foreach (DataRow drPC in dtDrivingPeriodEvents.AsEnumerable())
                {
                    // The distance text goes through the money converter before parsing, and a
                    // non-numeric distance throws and ends the report.
                    double miles = double.Parse(format.moneyFormat_to_db(drPC["distance"].ToString()));
                    string hours = drPC["How_Long"].ToString();
                    // Start and end times are appended in brackets so each location shows when the
                    // period began and ended.
                    string from = drPC["origin"].ToString() + " [" + drPC["_start_time_CST"].ToString() + "]";
                    string to = drPC["destination"].ToString() + " [" + drPC["_end_time_CST"].ToString() + "]";
                    string notes = drPC["notes"].ToString();

                    listDriverPCEvents.Add(string.Format("{0}|{1}|{2}  TO  {3}|{4}", new object[]
                    {
                        miles,
                        hours,
                        from,
                        to,
                        notes
                    }));
                }

                // The file name carries both dates and the driver number, and FileMode.Create
                // below overwrites a report from an earlier run with the same values.
                string _coverSheet = frmELNEBEX.doc_Destination + @"\1018\" + format.dateFormat_to_db(start_date) + " - " + format.dateFormat_to_db(end_date) + "_Driver_" + sDriverNumber + " Log_Analysis.pdf";
                // Letter page with 10-point left and right margins, 42 top and 35 bottom; the
                // using block disposes the document at its end.
                using (Document document = new Document(PageSize.Letter, 10, 10, 42, 35))
                {
                    BaseColor darkBlue = new BaseColor(1, 1, 72);
                    BaseColor ligntBlue = new BaseColor(1, 1, 112);
                    BaseColor medBlue = new BaseColor(100, 100, 100);

                    PdfPTable table;
                    PdfPCell cell;

                    //Report Formatting
                    List<List<string>> thecaptions = new List<List<string>>()
                    {
                        thecolnames,
                        listDisconnectsHeaders,
                        listLogBooksHeaders,
                        listDriverPCHeaders
                    };

                    // Index i picks the same section in thecaptions, dataHolder, columnWidth and
                    // thecolHeaders, so all four lists must stay in the same order.
                    List<List<string>> dataHolder = new List<List<string>>()
                    {
                        listReviewHeader,
                        listDisconnects,
                        listLogBookEvents,
                        listDriverPCEvents
                    };

                    List<float[]> columnWidth = new List<float[]>()
                    {
                        widths_logbook_issue,
                        widths_disconnects,
                        widths_logbooks_entered,
                        widths_driver_pc
                    };

                    // Section titles are built as one comma-separated string and split, so the
                    // counts show in each title and no title may contain a comma.
                    List<string> thecolHeaders = string.Format("LOG BOOK ISSUES/NOTICES,ELD DISCONNECTS ({0}),DRIVER LOGGED NOTES ({1}),DRIVER PERSONAL CONVEYANCE (PC) EVENTS ({2})",
                        listDisconnects.Count,
                    listLogBookEvents.Count,
                    listDriverPCEvents.Count).Split(new char[] { ',' }).ToList();

                    //Write pdf content
                    using (PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(_coverSheet, FileMode.Create)))
                    {
                        // The document is opened before anything is added; content added earlier
                        // is not written.
                        document.Open();
                        document.AddDocListener(writer);

                        // A logo that exists but cannot be loaded as an image is deleted, so later
                        // reports skip it instead of failing again.
                        if (File.Exists(frmELNEBEX.manageTrucksClientLogo))
                        {
                            try
                            {
                                Image image = Image.GetInstance(frmELNEBEX.manageTrucksClientLogo);
                                image.ScaleToFit(100f, 125f);
                                document.Add(image);
                            }
                            catch
                            {
                                try
                                {
                                    File.Delete(frmELNEBEX.manageTrucksClientLogo);
                                }
                                catch { }
                            }
                        }

                        string last_date = "";
                        // Title block with the date range, driver number, and the name and phone
                        // line built above.
                        string caption = "\nLog Book Analysis\n" + start_date + " - " + end_date + "\nDriver#  " + sDriverNumber + "\n" + sDriverPhone;
                        string reportNames = "";

                        // A four-column table with one cell spanning all columns centres the
                        // title; font style 3 is bold italic in iTextSharp.
                        table = new PdfPTable(4);
                        cell = new PdfPCell(new Phrase(caption, new Font(iTextSharp.text.Font.HELVETICA, 25, 3, BaseColor.Black)));
                        cell.BackgroundColor = new BaseColor(255, 255, 255);
                        cell.BorderColor = new BaseColor(255, 255, 255);
                        cell.Colspan = 4;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                        table.SpacingAfter = 3f;
                        document.Add(table);

                        List<string> contentsTOC = new List<string>();
                        string captionCurrent = "";
                        // Each pass renders one section and records its start and end page for the
                        // table of contents.
                        for (int i = 0; i < dataHolder.Count; i++)
                        {
                            List<string> rowdata = dataHolder[i];

                            int a = 0;

                            // Every section after the first starts on a new page; the first
                            // follows the title.
                            if (i > 0)
                            {
                                document.NewPage();
                            }

                            // Records the section title and the page it starts on; the end page is
                            // appended after the section is written.
                            captionCurrent = thecolHeaders[i] + "|" + writer.CurrentPageNumber;
                            foreach (string drRow in rowdata)
                            {
                                //print the header
                                if (a == 0)
                                {
                                    // The section banner and column header row are created only on
                                    // the first row, so a section with no rows prints neither.
                                    table = new PdfPTable(1);
                                    table.TotalWidth = 600f;
                                    table.SpacingBefore = 3f;
                                    cell = new PdfPCell(new Phrase(thecolHeaders[i], new Font(iTextSharp.text.Font.TIMES_ROMAN, 11, 1, BaseColor.White)));
                                    cell.BackgroundColor = darkBlue;
                                    cell.BorderColor = new BaseColor(255, 255, 255);
                                    cell.Colspan = 1;
                                    cell.HorizontalAlignment = 1;
                                    table.AddCell(cell);
                                    document.Add(table);

                                    //content header
                                    table = new PdfPTable(thecaptions[i].Count);
                                    // SetWidths is relative: for disconnects {1, 1, 10, 1} the
                                    // location column gets 10/13 of 600, about 461.5 points, and
                                    // LockedWidth makes TotalWidth apply.
                                    table.TotalWidth = 600f;
                                    table.SetWidths(columnWidth[i]);
                                    table.LockedWidth = true;
                                    table.SpacingAfter = 3f;

                                    // Header cells go in first, so they fill the table's first row
                                    // before the data cells, which wrap at the column count.
                                    for (int j = 0; j < thecaptions[i].Count; j++)
                                    {
                                        cell = new PdfPCell(new Phrase(thecaptions[i][j] ?? "", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 1, BaseColor.White)));
                                        cell.BackgroundColor = darkBlue;
                                        cell.BorderColor = new BaseColor(255, 255, 255);
                                        cell.Colspan = 1;
                                        cell.HorizontalAlignment = 2;
                                        table.AddCell(cell);
                                    }
                                }
                                a++;

                                // Each pipe-delimited field becomes one cell in order, so the
                                // field count must equal the section's column count.
                                List<string> arr = drRow.Split(new char[] { '|' }).ToList();

                                if (thecolHeaders[i] == "LOG BOOK ISSUES/NOTICES")
                                {
                                    // Only the issues section is grouped by date: the first
                                    // yyyy-mm-dd found in the row decides the group.
                                    string date = Regex.Match(drRow, "[0-9]{4,}\\-[0-9]{2,}\\-[0-9]{2,}").Value.ToString();
                                    // A full-width "Log Book Date" band is inserted only when the
                                    // date changes, so consecutive issues for the same day share
                                    // one band.
                                    if (last_date != date && !string.IsNullOrWhiteSpace(date))
                                    {
                                        cell = new PdfPCell(new Phrase("Log Book Date:  " + date, new Font(iTextSharp.text.Font.TIMES_ROMAN, 10, 1, BaseColor.White)));
                                        cell.BackgroundColor = ligntBlue;
                                        cell.BorderColor = new BaseColor(0, 0, 0);
                                        cell.Colspan = thecaptions[i].Count;
                                        cell.HorizontalAlignment = 2;
                                        table.AddCell(cell);
                                        last_date = date;
                                    }
                                }

                                List<string> removefromlogb = new List<string>() { "Driver Email:", "Driver Phone:" };

                                foreach (string pdr in arr)
                                {
                                    // In the issues section, cells mentioning the driver's email
                                    // or phone are left out of the PDF.
                                    if (!(thecolHeaders[i] == "LOG BOOK ISSUES/NOTICES" &&
                                        (pdr.Contains("Driver Email:") || pdr.Contains("Driver Phone:"))))
                                    {
                                        string pdr_formm = pdr;

                                        if (thecolHeaders[i] == "LOG BOOK ISSUES/NOTICES")
                                        {
                                            // Strips a leading prefix shaped like "Date
                                            // <yyyy-mm-dd> : Driver : <name> :" so only the issue
                                            // text remains in the cell.
                                            pdr_formm = Regex.Replace(pdr, @"(Date|Date)+\s[0-9]{4,}\-[0-9]{2,}\-[0-9]{2,}\s\:\s(Driver|Driver)+\s\s?\:\s?[A-Za-z\s]{5,}\s\s?\:", "").Trim();
                                        }

                                        cell = new PdfPCell(new Phrase(pdr_formm ?? "", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 0, BaseColor.Black)));
                                        cell.BackgroundColor = new BaseColor(255, 255, 255);
                                        cell.BorderColor = new BaseColor(0, 0, 0);
                                        cell.Colspan = 1;
                                        cell.HorizontalAlignment = 2;
                                        table.AddCell(cell);
                                    }
                                }

                            }

                            // When a section had no rows the table variable still points at a
                            // table already added, so this guard keeps it from being added twice.
                            if (a > 0)
                            {
                                document.Add(table);
                            }

                            // The title is compared with the count included, and this reminder
                            // block is added after the logged notes section even when that section
                            // is empty.
                            if (thecolHeaders[i] == string.Format("DRIVER LOGGED NOTES ({0})", listLogBookEvents.Count))
                            {
                                table = new PdfPTable(1);
                                table.TotalWidth = 600f;
                                table.LockedWidth = true;
                                table.SpacingAfter = 1f;

                                cell = new PdfPCell(new Phrase("***Please make sure to enter the correct shipping document number for each respective load", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 0, BaseColor.Black)));
                                cell.BackgroundColor = new BaseColor(255, 255, 0);
                                cell.BorderColor = new BaseColor(0, 0, 0);
                                cell.Colspan = 1;
                                cell.HorizontalAlignment = 0;
                                table.AddCell(cell);

                                cell = new PdfPCell(new Phrase("***Please make sure to log a pick up as 'Load' and a delivery as 'Unload' on your log book.", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 0, BaseColor.Black)));
                                cell.BackgroundColor = new BaseColor(255, 255, 0);
                                cell.BorderColor = new BaseColor(0, 0, 0);
                                cell.Colspan = 1;
                                cell.HorizontalAlignment = 0;
                                table.AddCell(cell);

                                document.Add(table);
                            }

                            // The end page is taken after the section's content, so a section
                            // spanning pages 2 to 3 is stored as "ELD DISCONNECTS (2)|2|3".
                            captionCurrent += "|" + writer.CurrentPageNumber;
                            contentsTOC.Add(captionCurrent);
                        }

                        //create table of contents
                        table = new PdfPTable(2);
                        // The table of contents is built after all sections so their page numbers
                        // are known, and it is written on its own page at the end.
                        table.TotalWidth = 250f;
                        table.SetWidths(new float[] { 2, 10 });
                        table.LockedWidth = true;
                        table.SpacingAfter = 3f;

                        cell = new PdfPCell(new Phrase("Table of Contents", new Font(iTextSharp.text.Font.TIMES_ROMAN, 11, 0, BaseColor.White)));
                        cell.BackgroundColor = new BaseColor(100, 100, 100);
                        cell.BorderColor = new BaseColor(255, 255, 255);
                        cell.Colspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("Page(s)", new Font(iTextSharp.text.Font.TIMES_ROMAN, 11, 0, BaseColor.White)));
                        cell.BackgroundColor = new BaseColor(100, 100, 100);
                        cell.BorderColor = new BaseColor(255, 255, 255);
                        cell.Colspan = 1;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("Report Name", new Font(iTextSharp.text.Font.TIMES_ROMAN, 11, 0, BaseColor.White)));
                        cell.BackgroundColor = new BaseColor(100, 100, 100);
                        cell.BorderColor = new BaseColor(255, 255, 255);
                        cell.Colspan = 1;
                        cell.HorizontalAlignment = 0;
                        table.AddCell(cell);

                        foreach (string pdrows in contentsTOC)
                        {
                            string[] bbs = pdrows.Split(new char[] { '|' });

                            // Each entry has three parts: title, start page and end page; for
                            // "...|2|3" the page column reads "2 - 3", and for "...|4|4" it reads
                            // just "4".
                            if (bbs.Length == 3)
                            {
                                int pg_from = int.Parse(bbs[1]);
                                int pg_to = int.Parse(bbs[2]);
                                string the_pager = (pg_from != pg_to) ? string.Format("{0} - {1}", pg_from, pg_to) : string.Format("{0}", pg_from);
                                string rept_name = bbs[0];

                                cell = new PdfPCell(new Phrase(the_pager ?? "", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 0, BaseColor.Black)));
                                cell.BackgroundColor = new BaseColor(255, 255, 255);
                                cell.BorderColor = new BaseColor(0, 0, 0);
                                cell.Colspan = 1;
                                cell.HorizontalAlignment = 1;
                                table.AddCell(cell);

                                cell = new PdfPCell(new Phrase(rept_name ?? "", new Font(iTextSharp.text.Font.TIMES_ROMAN, 8, 0, BaseColor.Black)));
                                cell.BackgroundColor = new BaseColor(255, 255, 255);
                                cell.BorderColor = new BaseColor(0, 0, 0);
                                cell.Colspan = 1;
                                cell.HorizontalAlignment = 0;
                                table.AddCell(cell);
                            }
                        }

                        document.NewPage();
                        document.Add(table);

                        // Closing the document flushes the PDF to the file before it is checked
                        // for and opened below.
                        document.Close();
                        writer.Dispose();
                    }
                }

                // The report is opened and offered for email only if the file was actually
                // written.
                if (File.Exists(_coverSheet))
                {
                    ManageDocuments.docViewerNewDoc(_coverSheet, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);

                    if (showAlert.msg_Question("Do you wish to send this report as an email?", "EMAIL THIS REPORT?") == "Yes")
                    {
                        // The email goes out from the company safety address, or the company name
                        // email when that is blank.
                        string safetyEmail = string.IsNullOrWhiteSpace(frmELNEBEX.c.compSafetyEmail) ? frmELNEBEX.thisCompNameEmail : frmELNEBEX.c.compSafetyEmail;
                        // Splitting an empty string yields one empty entry, so this list is never
                        // empty.
                        string[] otherEmails = "".Split(new char[] { ',' });

                        // The email is prepared on a background task so the form stays responsive;
                        // any failure there is swallowed and nothing is reported to the user.
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                string appendMessage = "\n\n";

                                string emailSubject = "";

                                // The picker texts are parsed again here to show the period as
                                // MM/dd/yyyy in the subject; unparseable text throws into the
                                // catch below.
                                string frDateH = DateTime.Parse(start_date).ToString("MM/dd/yyyy");
                                string toDateH = DateTime.Parse(end_date).ToString("MM/dd/yyyy");

                                appendMessage = appendMessage + "Attached, is your log book review for the period described therein.\n\n" +
                                    "Please make sure to correct the errors and ommissions that are on this report.\n\n " +
                                    "The log book is part of your daily responsibilities and requires that you take the time to complete it accurately as, and when the events or status change.\n\n" +
                                    "****Remember that the DOT allows 3 hours in a day for you to complete non-driving tasks such as the log book!\n\n" +
                                    "We will be discussing the issues raised in this report with you. \n\n" +
                                    "Thank you and drive safely.\n\n" + frmELNEBEX.thisCompName;

                                emailSubject = "Log Book Analysis For Period " + frDateH + " - " + toDateH;

                                // Driver emails are split on commas so a field holding several
                                // addresses becomes several recipients, and the saved PDF path is
                                // passed as the single attachment.
                                new emailDataFunction(safetyEmail, sDriverEmail.Split(new char[] { ',' }).ToList(), otherEmails.ToList(), "".Split(new char[] { ',' }).ToList(), emailSubject, appendMessage, false,
                                 _coverSheet.Split(new char[] { ',' }).ToList(), "Display", "Outlook", "");
                            }
                            catch { }
                        });
                    }
                }

            }
            catch { }
        }
        #endregion

        #region ACCIDENTS
        /// <summary>
        /// Opens a new, non-modal accident crash records form on every click, so repeated clicks
        /// open several windows.
        /// </summary>
        private void btnSafetyAccidentCrashRecords_Click(object sender, EventArgs e)
        {
            AccidentCrashForm acf = new AccidentCrashForm();
            acf.Show();
        }
        #endregion ACCIDENTS
    }
}
