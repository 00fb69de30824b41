/*
 * Builds a dispatcher's settlement statement as a PDF and, depending on the mode text in
 * companyAndStatementInfo, emails it, records a payment and marks loads and expenses settled in
 * MySQL. All the work runs in the constructor. It totals load earnings less expenses plus claims
 * and stages a payment on the shared frmELNEBEX.pmtData when finalizing. It then writes the PDF
 * under doc_Destination and records the payment once the file is closed. Only the exact mode
 * "Finalized" uploads the file, writes settlement rows and may draw a check before emailing, while
 * "Email" only emails. Failures inside the main try are shown as an alert, and the PDF path is
 * exposed through statementAddress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SyneRex.BusinessLogic.settlements
{
    /// <summary>
    /// Holds no state but the statement path; creating an instance is what produces the statement,
    /// so callers construct it for its effects and then read statementAddress.
    /// </summary>
    public class settleDispatcher
    {
        // Information captured on screen for finalizing or emailing...
        public class dispatcherInfo
        {
            /// <summary>
            /// Printed in the payee line, embedded in the PDF file name and the uploaded name, and
            /// stored as IDNumber when finalizing.
            /// </summary>
            public string dispNumber { get; set; }
            public string dispFirstName { get; set; }
            public string dispLastName { get; set; }
            /// <summary>
            /// Joins first and last name with one space; a null part concatenates as empty text, so
            /// two nulls give a single space.
            /// </summary>
            public string dispFullName { get { return dispFirstName + " " + dispLastName; } }
            /// <summary>
            /// May hold several addresses separated by commas; the email step splits on ',' and
            /// sends to each one.
            /// </summary>
            public string dispEmail { get; set; }
            public string dispEmailFrom { get; set; }
            /// <summary>
            /// Money text; it is converted with moneyFormat_to_db and parsed as a double, and the
            /// finalized totals row shows it plus this run's payable.
            /// </summary>
            public string dispCurrentYTD { get; set; }
            /// <summary>
            /// Printed after the payment method in the Net Payable line, but only when
            /// paymentMethod is not an empty string.
            /// </summary>
            public string checkOrPmtNumber { get; set; }
            public string paymentMethod { get; set; }
            /// <summary>
            /// Copied into the staged payment as payeeAddress.
            /// </summary>
            public string dispFullAddress { get; set; }
        }

        // Dispatcher Loads...
        public class dispatcherSettleLoads
        {
            public string Date { get; set; }
            public string Load_Number { get; set; }
            public string Broker_Name { get; set; }
            public string Pick_Up { get; set; }
            public string Delivery { get; set; }
            public string Load_Amount { get; set; }
            public string Load_Detention { get; set; }
            public string Load_TONU { get; set; }
            /// <summary>
            /// Gross amount shown in the Load Amount column and summed into the TOTAL figure.
            /// </summary>
            public string Load_Total { get; set; }
            /// <summary>
            /// Printed as given, with no parsing or arithmetic.
            /// </summary>
            public string Dispatch_Percent { get; set; }
            /// <summary>
            /// Drives every payable figure: the staged payment amount, the Amount Payable column,
            /// the payable banner and the YTD line.
            /// </summary>
            public string Net_To_Dispatcher { get; set; }
            /// <summary>
            /// Escaped and used to match tblLoads1 rows when finalizing.
            /// </summary>
            public string LoadID { get; set; }
        }

        // Dispatcher Expenses...
        public class dispatcherSettleExpenses
        {
            /// <summary>
            /// Must parse with DateTime.Parse; a row whose date, amount or claim fails to parse is
            /// left out of the printed expense table.
            /// </summary>
            public string Date { get; set; }
            public string Expense { get; set; }
            /// <summary>
            /// Amount is subtracted from the payable and Claims is added back; for example,
            /// earnings of 1,500 with an expense of 200 and a claim of 50 give 1,350.
            /// </summary>
            public string Amount { get; set; }
            public string Claims { get; set; }
            /// <summary>
            /// Identifies the tblDispatcherAndOwnerSettle row whose Paid, DatePaid and statement
            /// address are set when finalizing.
            /// </summary>
            public string EntryID { get; set; }
        }

        public settleDispatcher(settleDriver.companyAndStatementInfo thisCo, dispatcherInfo disp, List<dispatcherSettleLoads> _loads, List<dispatcherSettleExpenses> _expenses)
        {
            // Get the Company Information sent by the driver and Match the Environment Information to variables...
            // such as startdate, enddate, statement run date
            var b = new string[] { "Date", "Expense Or Deduction", "Expense\nAmount", "Claim\nAmount", "Entry ID", "Document",  "Vendor", "Location" };

            string cre = string.Empty;
            
            var statementRunDate = DateTime.Now;
            // Formatting to a long date and parsing it back drops the time of day, leaving
            // midnight today before the MM/dd/yyyy text is taken.
            statementRunDate = DateTime.Parse(statementRunDate.ToString("MMMM d, yyyy"));
            var _statementRunDate = statementRunDate.ToString("MM/dd/yyyy");
            // The same variable is reused to parse the end and start dates; both strings must
            // parse, or the constructor throws before reaching the try below.
            statementRunDate = DateTime.Parse(thisCo.statementEndDate);
            var _statementEndDate = statementRunDate.ToString("MM/dd/yyyy");
            statementRunDate = DateTime.Parse(thisCo.statementStartDate);
            var _statementStartDate = statementRunDate.ToString("MM/dd/yyyy");

            // Case-sensitive check: only modes containing "Finalize" with a capital F switch the
            // file name and heading to finalized and show the YTD figure.
            string isFinalized = thisCo.statePreviewOrEmailOrFinalize.Contains("Finalize") ? "Yes" : "";
            // Label text run through properFormat for the payee line and the payable banner.
            string thisCo_DriverBankDisb = "Dispatch Fee";

            double thisCo_Total_Recs = _loads.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Net_To_Dispatcher)));
            double thisCo_Total_RecExpenses = _expenses.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Amount)));

            var thisCo_Total_RecExpensesClmWrite = _expenses.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Claims)));

            // Payment amount = load nets − expenses + claims. Example: nets of 1,000 and 500 and
            // one expense of 200 with a 50 claim give (1,500 − 200) + 50 = 1,350.
            thisCo_Total_Recs = (thisCo_Total_Recs - thisCo_Total_RecExpenses) + thisCo_Total_RecExpensesClmWrite;

            var entryIDs_Loads_Exps = new List<string>();

            var dispNumber = disp.dispNumber;
            var staffEmail = disp.dispEmail;
            var emailFrom = disp.dispEmailFrom;
            string check_Number = disp.checkOrPmtNumber;
            string paymentMethod = disp.paymentMethod;

            // Any mode containing "finalize" in any casing prepares the payment here. It is
            // recorded only after the PDF has been built.
            if (thisCo.statePreviewOrEmailOrFinalize.ToLower().Contains("finalize"))
            {
                // The staged payment is stored on the shared frmELNEBEX.pmtData, so the recording
                // and check-writing steps later in this constructor read the same object.
                var paymentInput = new writeChecks.payment_Input()
                {
                    driver_or_ID_number = disp.dispNumber,
                    payee = disp.dispFullName,
                    payeeAddress = disp.dispFullAddress,
                    payLedger = "Settlement Statement",
                    reference = "",
                    memo = "Ref: Statement Thru: " + _statementEndDate + " Dated: " + _statementRunDate,
                    payAmount = thisCo_Total_Recs.ToString(),
                };

                // check_Date takes the date from the clock again instead of reusing the statement
                // run date text.
                statementRunDate = DateTime.Now;
                paymentInput.check_Date = statementRunDate.ToString("MM/dd/yyyy");
                // Bank, fee and payment-method lists come from frmELNEBEX's settlement lists.
                paymentInput.master_BankList = frmELNEBEX.settlements_master_BankList;
                paymentInput.master_FeeOptions = frmELNEBEX.settlements_master_FeeOptions;
                paymentInput.master_PaymentMethods = frmELNEBEX.settlements_master_PaymentMethods;

                frmELNEBEX.pmtData = paymentInput;
            }

            // Same text as the subfolder name used below; passed as Department to the upload and
            // the inserts.
            var department = "1015";  
            // Outside the try, so a YTD text that does not parse throws to the caller instead of
            // reaching the alert.
            double driver_Current_YTD = double.Parse(format.moneyFormat_to_db(disp.dispCurrentYTD).Trim());
            
            var statementDocument = "";

            try
            {
                // Creates the subfolder on first use so the FileStream below can open its path.
                if (!Directory.Exists(frmELNEBEX.doc_Destination + "\\1015\\"))
                {
                    Directory.CreateDirectory(frmELNEBEX.doc_Destination + "\\1015\\");
                }

                // The stamp uses a 12-hour clock with an AM/PM marker, to the second, plus the
                // dispatcher number; two runs for one dispatcher in the same second share a name,
                // and FileMode.Create overwrites the earlier file.
                statementDocument = frmELNEBEX.doc_Destination + "\\1015\\SettlementStatement-Dispatcher" + DateTime.Now.ToString("MMddyyyy hhmmsstt") + "_" + dispNumber + ".pdf";

                if (isFinalized == "Yes")
                {
                    statementDocument = frmELNEBEX.doc_Destination + "\\1015\\FinalizedStatement-Dispatcher" + DateTime.Now.ToString("MMddyyyy hhmmsstt") + "_" + dispNumber + ".pdf";
                }

                // Both the caller's info object and this instance get the path before the PDF is
                // built, so the path is set even when building fails and the alert is shown.
                thisCo.statementAddress = statementDocument;
                _statementAddress = statementDocument;
                
                // !!!Build The Document !!!...
                var document = new Document(PageSize.Letter, 10, 10, 30, 10);
                // The writer owns the FileStream; document.Close at the end flushes and closes it.
                PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(statementDocument, FileMode.Create));
                var colorGray = new BaseColor(150, 150, 150);

                document.Open();

                // Add Heading...
                iTextSharp.text.pdf.PdfPTable table = settleDriver.driverSettleTable(10);
                // Each header section is its own one-row table from
                // settleDriver.driverSettleTable(10), with one cell spanning all 10 columns.
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("SETTLEMENT STATEMENT - (" + (isFinalized == "Yes" ? "Finalized" : "Draft") + ")", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10.0f, iTextSharp.text.Font.BOLD, colorGray)));
                cell.Colspan = 10;
                cell.Border = 0;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                document.Add(table);

                // Add Statement Date...
                table = settleDriver.driverSettleTable(10);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Statement Date: " + _statementRunDate + "             Period From: " + _statementStartDate + " Thru: " + _statementEndDate, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10.0f, iTextSharp.text.Font.BOLD, colorGray)));
                cell.Colspan = 10;
                cell.Border = 0;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                table.AddCell(cell);
                document.Add(table);

                // Add Clients Logo...
                iTextSharp.text.Image logo = null;
                // A logo file that exists but cannot be loaded as an image is deleted, and any
                // error from the delete is ignored, so later runs skip it.
                if (File.Exists(frmELNEBEX.manageTrucksClientLogo))
                {
                    try
                    {
                        logo = iTextSharp.text.Image.GetInstance(frmELNEBEX.manageTrucksClientLogo);
                        logo.ScaleToFit(120, 100);
                        // Absolute position in points from the lower-left corner; on Letter (612 x
                        // 792) this puts the logo near the top left, outside the table flow.
                        logo.SetAbsolutePosition(20, 720);
                        document.Add(logo);
                    }
                    catch
                    {
                        try
                        {
                            File.Delete(frmELNEBEX.manageTrucksClientLogo);
                        }
                        catch
                        {

                        }
                    }
                }

                // Add Client Header...
                table = settleDriver.driverSettleTable(10);
                // Order matters: the loop below picks fields by these indexes.
                var company = new List<String> { thisCo.companyName, thisCo.companyAddress, thisCo.companyCity, thisCo.companyState, thisCo.companyZip, thisCo.companyPhone, thisCo.companyEmail };
                
                // Index 2 prints city, state and zip on one line, so indexes 3 and 4 produce empty
                // cells; index 5 is the phone through phoneFormat, and indexes 0, 1 and 6 print as
                // they are. Only index 0 uses the 12-point font.
                for (int g = 0; g < 7; g++)
                {
                    string display = string.Empty;
                    if (g == 5)
                    {
                        display = format.phoneFormat(company[g]);
                    }
                    else if (g == 2)
                    {
                        display = company[g] + ", " + company[g + 1] + " " + company[g + 2];
                    }
                    else if (g < 2 || g > 5)
                    {
                        display = company[g];
                    }
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(display, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, g == 0 ? 12.0f : 9.0f, iTextSharp.text.Font.BOLD, colorGray)));
                    cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    cell.Colspan = 10;
                    cell.Border = 0;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    table.AddCell(cell);
                }

                cre = company[0];

                document.Add(table);

                // Three one-row tables: a blank row, then the fee label with the number and names,
                // then another blank row.
                for (int h = 0; h < 3; h++)
                {
                    table = settleDriver.driverSettleTable(10);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(h == 1 ? formats.format.properFormat(thisCo_DriverBankDisb.ToLower()) + ": " + dispNumber + " - " + disp.dispFirstName + " " + disp.dispLastName : " "));
                    cell.Colspan = 10;
                    cell.Border = 0;
                    table.AddCell(cell);
                    document.Add(table);
                }
                //Earnings...
                table = settleDriver.driverSettleTable(10);
                //Creating our table array objects...
                int c = 0;
                // tP sums gross Load_Total and tR sums Net_To_Dispatcher for the totals row and
                // the banners.
                double tP = 0, tR = 0, RTO = 0;

                // Seven columns whose spans 1+1+2+3+1+1+1 fill the 10-column table exactly; e,
                // colSpans and alginments must stay the same length as f below.
                string[] e = { "Load Date", "Load Number", "Broker", "Load First And Last Stops", "Load Amount", "Percent Pay", "Amount Payable" };
                int[] colSpans = { 1, 1, 2, 3, 1, 1, 1 };
                int[] alginments = { Element.ALIGN_LEFT, Element.ALIGN_LEFT, Element.ALIGN_LEFT, Element.ALIGN_LEFT, Element.ALIGN_RIGHT, Element.ALIGN_CENTER, Element.ALIGN_RIGHT };
                // EE stays 0 when there are no loads, so the totals loop writes no cells, and no
                // header row is drawn either.
                int EE = 0;

                //Write The transactions...
                foreach (var lds in _loads)
                {
                    EE = e.Count();
                    // The route strips ", USA" and "*," from the two stops and joins them with "
                    // TO  ".
                    string[] f = { format.dateFormat_to_display(lds.Date), lds.Load_Number, lds.Broker_Name, ((lds.Pick_Up + "  TO  " + lds.Delivery).Replace(", USA", "").Replace("*,", "")).Trim(), format.moneyFormat_to_display(lds.Load_Total), lds.Dispatch_Percent, format.moneyFormat_to_display(lds.Net_To_Dispatcher) };

                    // Header cells are added only before the first load row.
                    if (c == 0)
                    {
                        for (int h = 0; h < e.Count(); h++)
                        {
                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(e[h], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                            cell.Colspan = colSpans[h];
                            cell.Border = 2;
                            cell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                            cell.HorizontalAlignment = alginments[h];
                            table.AddCell(cell);
                        }
                    }

                    for (int h = 0; h < e.Count(); h++)
                    {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f[h], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                        cell.Colspan = colSpans[h];
                        cell.Border = 2;
                        cell.HorizontalAlignment = alginments[h];
                        table.AddCell(cell);
                    }

                    double _sum;
                    // TryParse leaves _sum at 0 on text it cannot read, so a bad value is printed
                    // but adds nothing. Example: totals of 1,200 and 800 with nets of 120 and 80
                    // give tP 2,000 and tR 200.
                    double.TryParse(format.moneyFormat_to_db(lds.Load_Total), out _sum);
                    tP += _sum;
                    double.TryParse(format.moneyFormat_to_db(lds.Net_To_Dispatcher), out _sum);
                    tR += _sum;
                    c++;
                }

                document.Add(table);

                //Total...
                table = settleDriver.driverSettleTable(10);
                // Seven cells spanning 1+1+2+1+3+1+1 = 10. The YTD shown only when finalized is
                // the prior YTD plus this run's tR, e.g. 10,000 + 200 = 10,200.
                var totals = new string[] { " ", " ", isFinalized == "Yes" ? "YTD - " + format.moneyFormat_to_display((driver_Current_YTD + tR).ToString()) : " ", " ", "TOTAL  " + format.moneyFormat_to_display(tP.ToString()), "", format.moneyFormat_to_display(tR.ToString()) };
                int[] colSpans1 = { 1, 1, 2, 1, 3, 1, 1 };

                for (int h = 0; h < EE; h++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(totals[h], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                    cell.Colspan = colSpans1[h];
                    cell.Border = 2;
                    cell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    // Column 3 is forced right; the other columns reuse the load table alignments.
                    cell.HorizontalAlignment = h == 3 ? Element.ALIGN_RIGHT : alginments[h];
                    table.AddCell(cell);
                }

                document.Add(table);

                //Blank...
                for (int h = 0; h < 1; h++)
                {
                    table = settleDriver.driverSettleTable(10);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" "));
                    cell.Colspan = 10;
                    cell.Border = 0;
                    table.AddCell(cell);
                    document.Add(table);
                }

                // Total....
                table = settleDriver.driverSettleTable(10);
                // This banner shows tR, the load payable before expenses and claims are applied.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(formats.format.properFormat(thisCo_DriverBankDisb.ToLower()) + " Payable = " + format.moneyFormat_to_display(tR.ToString()), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Yellow)));
                cell.Colspan = 10;
                cell.Border = 2;
                cell.BackgroundColor = iTextSharp.text.BaseColor.DarkGray;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                table.AddCell(cell);
                document.Add(table);

                // Expenses...
                table = settleDriver.driverSettleTable(10);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Expenses/Deductions", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10.0f, iTextSharp.text.Font.BOLD, colorGray)));
                cell.Colspan = 10;
                cell.Border = 0;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                document.Add(table);
                
                //Doing Finance Class columns width [Center to document width]...
                table = new PdfPTable(4);
                // Fixed 420-point width with relative widths 5:27:6:5, so the description column
                // gets most of the space; a PdfPTable is centered on the page by default.
                table.TotalWidth = 420f;
                table.LockedWidth = true;
                float[] widths_D = new float[] { 5f, 27f, 6f, 5f };
                table.SetWidths(widths_D);
                table.SpacingBefore = 5f;
                table.SpacingAfter = 5f;

                //Column Headings...
                double totalAmts = 0.0, totalClms = 0.0;

                // Only the first four entries of colSpans2 and alginments2 are read, matching the
                // four columns.
                int[] colSpans2 = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
                int[] alginments2 = { Element.ALIGN_CENTER, Element.ALIGN_LEFT, Element.ALIGN_RIGHT, Element.ALIGN_RIGHT, Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_CENTER };

                // Headers come from b[0] to b[3]; the \n in two of them splits those headers over
                // two lines.
                for (int h = 0; h < 4; h++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(b[h], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Yellow)));
                    cell.BackgroundColor = iTextSharp.text.BaseColor.DarkGray;
                    cell.HorizontalAlignment = alginments2[h];
                    table.AddCell(cell);
                }

                //Transactions on next rows...
                foreach (var dispExp in _expenses)
                {
                    try
                    {
                        // Any parse failure in this row jumps to the empty catch and drops the
                        // row; cells are added only after both totals are updated, so a row never
                        // appears half drawn.
                        var _dt = DateTime.Parse(dispExp.Date);
                        // A null Expense prints as empty text.
                        string exDate = _dt.ToString("MM/dd/yyyy"), exComments = dispExp.Expense is null ? "" : dispExp.Expense, exAmounts = format.moneyFormat_to_display(dispExp.Amount), exClaims = format.moneyFormat_to_display(dispExp.Claims);

                        string exEntryID = dispExp.EntryID;
                        entryIDs_Loads_Exps.Add(exEntryID);
                        totalAmts += double.Parse(format.moneyFormat_to_db(dispExp.Amount));
                        totalClms += double.Parse(format.moneyFormat_to_db(dispExp.Claims));

                        string[] f = { exDate, exComments, exAmounts, exClaims };

                        for (int g = 0; g < 4; g++)
                        {
                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f[g], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                            cell.Colspan = colSpans2[g];
                            cell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                            cell.Border = 2;
                            cell.HorizontalAlignment = alginments2[g];
                            table.AddCell(cell);
                        }
                    }
                    catch
                    {
                    }
                }

                //Totals...
                string[] f2 = { " ", "Total", format.moneyFormat_to_display(totalAmts.ToString()), format.moneyFormat_to_display(totalClms.ToString()) };
                // Totals row: a blank cell, "Total", the sum of the amounts and the sum of the
                // claims.
                for (int g = 0; g < 4; g++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(f2[g], new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black)));
                    cell.Colspan = colSpans2[g];
                    cell.Border = 2;
                    cell.HorizontalAlignment = alginments2[g];
                    table.AddCell(cell);
                }

                document.Add(table);

                // Net To Dispatcher...
                table = settleDriver.driverSettleTable(10);
                // Net Payable = tR − totalAmts + totalClms, the same formula as the staged payment
                // amount but counting only expense rows that were drawn; e.g. 200 − 30 + 5 = 175.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Net Payable: " + (paymentMethod != "" ? "(" + paymentMethod + ": " + check_Number + "):   " : "") + format.moneyFormat_to_display(((tR - totalAmts) + totalClms).ToString()), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9.0f, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Yellow)));
                cell.Colspan = 10;
                cell.Border = 2;
                cell.BackgroundColor = iTextSharp.text.BaseColor.DarkGray;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                table.AddCell(cell);
                document.Add(table);

                table = settleDriver.driverSettleTable(10);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Thank you", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8.0f, iTextSharp.text.Font.BOLD, colorGray)));
                cell.Colspan = 10;
                cell.Border = 0;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                document.Add(table);

                // WriteSelectedRows draws on the current page's direct content at 15,15, so the
                // caption lands at the bottom of the last page only; it must run before Close.
                bottomCaption().WriteSelectedRows(0, -1, 15, 15, writer.DirectContent);

                // Closing finishes the PDF and releases the file, which the upload and the email
                // below read.
                document.Close();

                // The payment is recorded only after the PDF is finished, using the object staged
                // on pmtData.
                if (thisCo.statePreviewOrEmailOrFinalize.ToLower().Contains("finalize"))
                {
                    writeChecks.CheckWriter.recordPaymentOtherThanCheck(frmELNEBEX.pmtData);
                }

                string[] filAttach = { statementDocument };

                // Exact, case-sensitive match: "Email" sends the draft, and "Finalized" also
                // uploads, writes settlement rows and may draw a check before emailing. Other
                // modes end after the PDF and the payment recording.
                if (thisCo.statePreviewOrEmailOrFinalize == "Email" || thisCo.statePreviewOrEmailOrFinalize == "Finalized")
                {
                    var emlSubject = "Settlement Statement";
                    var bBodyText = "Attached is your settlement statement for your review.\n\nThank you for your assistance.\n\n" + cre;

                    bBodyText = "Attached is your settlement statement for your review.\n\nThank you for your assistance.\n\n";

                    if (thisCo.statePreviewOrEmailOrFinalize == "Finalized")
                    {
                        // Tick-based name for this run, used for the uploaded copy and stored as
                        // SettleStatementAddress.
                        var orginalName = DateTime.Now.Ticks.ToString() + "_" + dispNumber + "_Settlement.pdf";

                        bBodyText = "Attached is your settlement statement for your records.\n\nThank you for your assistance.\n\n" + cre;


                        bBodyText = "Attached is your settlement statement for your records.\n\nThank you for your assistance.\n\n";

                        var newName = orginalName;
                        var driversNumber = dispNumber;
                        // Holds the statement end date in database format; it becomes DatePaid and
                        // LoadDispatcherSettleDate.
                        string startDate_fromSettlement_to = format.dateFormat_to_db(_statementEndDate);

                        // Load numbers passed along with the upload.
                        List<string> wo = _loads.Cast<dispatcherSettleLoads>().Select(lds=>lds.Load_Number).ToList();
                        new files_ftp.uploadFiles(statementDocument, "", driversNumber, startDate_fromSettlement_to, newName, "Settlement", department, "", wo);

                        // LoadIDs and EntryIDs are escaped with sqlSafe because they are spliced
                        // into the IN(...) lists.
                        List<string> abl = _loads.Cast<dispatcherSettleLoads>().Select(lds => sqlSafe(lds.LoadID)).ToList();
                        List<string> chk = _expenses.Cast<dispatcherSettleExpenses>().Select(lds => sqlSafe(lds.EntryID)).ToList();
                        string ins = "";
                        foreach (var l in _loads)
                        {
                            string netTo = sqlSafe(format.moneyFormat_to_db(l.Net_To_Dispatcher));
                            string loadNumber = sqlSafe(l.Load_Number);

                            // One INSERT per load; INSERT IGNORE makes MySQL skip a row that would
                            // break a unique key instead of failing the batch. _Key joins MC,
                            // department, load number and net, e.g. <MC>_1015_<load>_<net>.
                            ins += "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,LoadNumber,SettleStatementAddress,IDNumber,DatePaid,Paid,LedgerAcc,MC_Number,Department,_Key,ChartOfAccNumber) VALUES(NULL, '" + loadNumber + "', '" + sqlSafe(newName) + "', '" + sqlSafe(driversNumber) + "', '" + startDate_fromSettlement_to + "', '" + netTo + "', 'Settlement','" + frmELNEBEX._MC + "','" + department + "','" + frmELNEBEX._MC + "_" + department + "_" + loadNumber + "_" + netTo + "','" + Helper.getChartOfAccountNumber("", "", "304") + "');";
                        }
                        string updt = "";

                        // Expense rows are updated only when there is at least one entry ID; Paid
                        // takes the row's own Deduction value.
                        if (chk.Count > 0)
                        {

                            updt = "UPDATE tblDispatcherAndOwnerSettle SET Paid = Deduction,DatePaid = '" + startDate_fromSettlement_to + "', SettleStatementAddress = '" + sqlSafe(newName) + "' WHERE DispatcherAndOwnerSettleID IN('" + string.Join("','", chk.ToArray()) + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
                        }
                        // Spliced unquoted into CONCAT_WS as an SQL expression.
                        string _safeStampAmt = DataAccess.Helper.LoadAmountAndDataRecorder;

                        // CONCAT_WS skips a NULL first argument, so a load's first stamp has no
                        // leading '|', and later stamps are appended after a '|'.
                        string updateQuery = "UPDATE tblLoads1 SET " +
                                                        "LoadDispatcherSettleDate = '" + startDate_fromSettlement_to + "'," +
                                                        "LoadDispatcherSettleAddress = '" + sqlSafe(newName) + "'  " +
                                                        ",LoadDispatcherSettleAmounts = CONCAT_WS('|',LoadDispatcherSettleAmounts," + _safeStampAmt + ") " +
                                                        "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadID IN('" + string.Join("','", abl.ToArray()) + "')";
                        // A failure in either update is thrown, passed on to the alert below, and
                        // stops the email.
                        updateData.updateQRY_orThrow(updateQuery);
                        // Every INSERT already ends with ';'. Joining with ';' can produce
                        // ";;", which is collapsed here. With no inserts, the leading ';' is
                        // trimmed.
                        if (ins + updt != "")
                        {
                            updateData.updateQRY_orThrow((ins + ";" + updt).Replace(";;", ";").TrimStart(';'));
                        }
                        // pmtData was staged earlier in this constructor because "Finalized"
                        // contains "finalize"; check_Number is not set here, so a check is drawn
                        // only when it holds a value by this point.
                        if (frmELNEBEX.pmtData != null)
                        {
                            if (!string.IsNullOrWhiteSpace(frmELNEBEX.pmtData.check_Number))
                            {
                                List<writeChecks.CheckWriter.pdfTable_And_Location> _pdfTables = new List<writeChecks.CheckWriter.pdfTable_And_Location>();
                                writeChecks.CheckWriter.checkToWrite chReco = writeChecks.CheckWriter.writeThisCheckNow(frmELNEBEX.pmtData.payee, frmELNEBEX.pmtData.payeeAddress, frmELNEBEX.pmtData.payAmount, frmELNEBEX.pmtData.payLedger, frmELNEBEX.pmtData.memo, frmELNEBEX.pmtData.reference, "", frmELNEBEX.pmtData.check_Date, frmELNEBEX.pmtData.check_Number, frmELNEBEX.pmtData.paymentMethod, frmELNEBEX.pmtData.bank_account_number, frmELNEBEX.pmtData.driver_or_ID_number, frmELNEBEX.b, frmELNEBEX.c, _pdfTables);

                                // The check PDF is opened in the viewer only if it was written.
                                if (File.Exists(chReco.checkDocument_FullPath))
                                {
                                    //Showing the document...
                                    frmELNEBEX.docViewerNewDoc(chReco.checkDocument_FullPath, "1021", frmELNEBEX._MC, frmELNEBEX.doc_Destination + "\\1021\\", "No", "Yes", "No");
                                }
                            }
                        }
                    }

                    // The email runs on a worker thread while the loop below pumps UI messages
                    // with DoEvents, so the constructor does not return until sending ends, but
                    // the window keeps repainting.
                    BackgroundWorker st = new BackgroundWorker();

                    st.DoWork += delegate (object s_s, DoWorkEventArgs ee)
                    {
                        // staffEmail is split on commas into recipients; each of the two
                        // "".Split(',') lists holds one empty string.
                        new SyneRex.BusinessLogic.emails.emailDataFunction(emailFrom, staffEmail.Split(',').ToList(), "".Split(',').ToList(), "".Split(',').ToList(), emlSubject, bBodyText, false, filAttach.ToList(), "Display", "Outlook", "");
                    };
                    // The completed handler is empty, so an exception in DoWork lands in the
                    // event's Error and is not shown by the alert below.
                    st.RunWorkerCompleted += delegate (object s_s, RunWorkerCompletedEventArgs ee) 
                    { 

                    };

                    st.RunWorkerAsync();

                    while (st.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try, including the database updates, is shown as an
                // alert; the constructor then returns normally, so statementAddress may point to
                // an incomplete file.
                messages.showAlert.msg_Info(ex.Message, "Dispatcher Settle");
            }
        }

        /// <summary>
        /// Escapes quotes and other special characters with MySqlHelper.EscapeString; null becomes
        /// empty text, so callers can pass missing fields.
        /// </summary>
        private static string sqlSafe(string value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Set once in the constructor, before the PDF is built.
        /// </summary>
        private string _statementAddress;
        public string statementAddress
        {
            get { return _statementAddress; }
        }

        /// <summary>
        /// A single-cell table, 540 points wide, that the constructor draws at an absolute spot;
        /// the white border on a white background makes the cell look borderless.
        /// </summary>
        private PdfPTable bottomCaption()
        {
            string disclaimer = "Powered by TalneVik";
            PdfPTable table = new PdfPTable(1);
            table.TotalWidth = 540f; //Fix the absolute width of the table

            table.LockedWidth = true; ;
            PdfPCell _pd = new PdfPCell(new Phrase(disclaimer, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7f, iTextSharp.text.Font.ITALIC, iTextSharp.text.BaseColor.Black)));
            _pd.BackgroundColor = iTextSharp.text.BaseColor.White;
            _pd.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER; //0=Left, 1=Centre, 2=Right
            _pd.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);

            table.AddCell(_pd);
            return table;
        }

    }
}
