/*
 * Builds an owner settlement statement as a PDF from a list of loads and a list of expenses, then
 * acts on it according to the state text in the company info. All the work runs in the
 * constructor. When the state contains "finalize" it records a payment first and leaves it in the
 * shared frmELNEBEX.pmtData. It then lays out the statement, puts each driver's settlement PDF
 * after it in the same file, and for the "Email" or "Finalized" states sends the file by email.
 * The "Finalized" state also saves a copy, attaches it to the matching loads, marks loads and
 * expenses paid in the database and may write a check from frmELNEBEX.pmtData.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.writeChecks;
using System.IO;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.emails;
using MySql.Data.MySqlClient;


namespace SyneRex.BusinessLogic.settlements
{
    /// <summary>
    /// The constructor does all the work. Afterwards the instance only exposes the path of the
    /// statement it wrote.
    /// </summary>
    public class settleOwner
    {
        /// <summary>
        /// Set to the output path before any PDF content is written. It stays null if the
        /// constructor throws before the path is chosen.
        /// </summary>
        private string _statementAddress;
        public string statementAddress { get { return _statementAddress; } }
        /// <summary>
        /// Builds a one-column table locked at 540 points wide, holding a centred 7-point italic
        /// caption with a white border. It has no place in the page flow; the constructor draws it
        /// at a fixed position with WriteSelectedRows.
        /// </summary>
        private PdfPTable bottomCaption()
        {
            string caption1 = "Powered by TalneVik";
            PdfPTable tableBottomCaption = new PdfPTable(1);
            tableBottomCaption.TotalWidth = 540;
            tableBottomCaption.LockedWidth = true;
            PdfPCell cell = new PdfPCell(new Phrase(caption1, new Font(Font.HELVETICA, 7, Font.ITALIC, BaseColor.Black)));
            cell.BackgroundColor = BaseColor.White;
            cell.HorizontalAlignment = 1;
            cell.BorderColor = new BaseColor(255, 255, 255);
            tableBottomCaption.AddCell(cell);
            return tableBottomCaption;
        }
        /// <summary>
        /// Escapes one value with MySqlHelper.EscapeString before it is pasted between single
        /// quotes in hand-built SQL. A null returns null, which string concatenation turns into an
        /// empty literal.
        /// </summary>
        private static string sqlSafe(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }
        /// <summary>
        /// The state string in thisCo picks the work: anything containing "finalize" records a
        /// payment, "Email" or "Finalized" sends the statement, and only "Finalized" also updates
        /// the database and writes a check. Parse failures before the try block (the dates and the
        /// gross sum) are not caught here and leave the constructor.
        /// </summary>
        public settleOwner(settleDriver.companyAndStatementInfo thisCo, ownerInfo disp, List<ownerSettleLoads> _loads, List<ownerSettleExpenses> _expenses)
        {
            /********************************
             * 
             * 
             * Actions
             * 
             * State - Preview     = CreatePDF + Display = Settle Statement Found (Draft)
             * State - Email       = CreatePDF + Display + Email + Save = Settle Statement Emailed
             * State - Save        = CreatePDF + Save  = Settle Statement Completed
             * State - Check       = CreatePDF + Save + Create and Save Check / Debit = Check Made
             * 
             * ********************************/

            string[] lvwItemFilterColumns = new string[] { "Date", "Expense Or Deduction", "Expense\nAmount", "Claim\nAmount", "Entry ID", "Document", "Vendor", "Location" };

            // Filled from the first company cell once the header is built, and read later when the
            // email body is composed.
            string companyName = "";

            string myDestination = "";
            string[] filAttach;

            // email subject and body
            string emlSubject = "", bBodyText = "";

            // Formatting to "MMMM d, yyyy" and parsing back drops the time of day, so a run at
            // 3:45 PM keeps only the date before it is shown as MM/dd/yyyy. DateTime.Parse uses
            // the current culture.
            var currentDateFormatted = DateTime.Now;
            currentDateFormatted = DateTime.Parse(currentDateFormatted.ToString("MMMM d, yyyy"));
            string txtToday = currentDateFormatted.ToString("MM/dd/yyyy");

            // The statement start and end dates must be text that DateTime.Parse accepts. A bad
            // value throws here, outside the try, so no alert is shown.
            currentDateFormatted = DateTime.Parse(thisCo.statementEndDate);
            string txtStmntThrueDate = currentDateFormatted.ToString("MM/dd/yyyy");

            currentDateFormatted = DateTime.Parse(thisCo.statementStartDate);
            string txtStmntFromDate = currentDateFormatted.ToString("MM/dd/yyyy");

            // This match is case-sensitive. It decides the "Finalized" title, the file prefix and
            // whether the YTD figure appears.
            string _finalized = thisCo.statePreviewOrEmailOrFinalize.Contains("Finalize") ? "Yes" : "";
            string ownLabel = "Truck Owner";

            double totalDriverGross = _loads.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Net_To_Owner)));
            double currentClaimCount = _expenses.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Amount)));
            double currentDeductionCount = _expenses.Sum(a => Convert.ToDouble(format.moneyFormat_to_db(a.Claims)));

            // Payment amount = owner net minus expense Amount plus Claims. Example: loads of 1000
            // and 500, an expense Amount of 200 and Claims of 50 give 1500 - 200 + 50 = 1350.
            totalDriverGross = (totalDriverGross - currentClaimCount + currentDeductionCount);

            List<string> expensesText = new List<string>();

            // details
            string ownDetailNumber = disp.ownNumber;
            string staffEmail = disp.ownEmail;
            string emailFrom = disp.ownEmailFrom;
            string checkNumber = disp.checkOrPmtNumber;
            string paymentMethod = disp.paymentMethod;
            //-----------------------------------------------
            if (thisCo.statePreviewOrEmailOrFinalize.ToLower().Contains("finalize"))
            {
                SyneRex.BusinessLogic.writeChecks.payment_Input fee = new payment_Input();
                fee.driver_or_ID_number = disp.ownNumber;
                fee.payee = disp.ownFullName;
                fee.payeeAddress = disp.ownFullAddress;
                fee.payLedger = "Settlement Statement";
                fee.reference = "";
                fee.memo = "Ref: Statement Thru: " + txtStmntThrueDate + " Dated: " + txtToday;
                // Plain double.ToString in the current culture, with no money formatting; 1350.5
                // becomes "1350.5".
                fee.payAmount = totalDriverGross.ToString();

                var currentDateFormatted2 = DateTime.Now;
                fee.check_Date = currentDateFormatted2.ToString("MM/dd/yyyy");
                // The bank, fee and payment-method lists are copied from the shared settlement
                // settings on frmELNEBEX.
                fee.master_BankList = frmELNEBEX.settlements_master_BankList;
                fee.master_FeeOptions = frmELNEBEX.settlements_master_FeeOptions;
                fee.master_PaymentMethods = frmELNEBEX.settlements_master_PaymentMethods;

                // Kept on the shared frmELNEBEX.pmtData so the "Finalized" branch below can read
                // it when writing a check. A value left there from an earlier call is also read.
                frmELNEBEX.pmtData = fee;

                CheckWriter.recordPaymentOtherThanCheck(frmELNEBEX.pmtData);
            }
            //-----------------------------------------------
            var doctype = "1009";
            // The year-to-date figure is parsed once normalized. A blank or non-numeric value
            // counts as zero, so the statement is still produced.
            double intYTD;
            double.TryParse(format.moneyFormat_to_db(disp.ownCurrentYTD).Trim(), out intYTD);
            try
            {
                // The FileStream below fails if the doc_Destination\1009 folder is missing, so the
                // folder is created first.
                if (!Directory.Exists(frmELNEBEX.doc_Destination + "\\" + doctype + "\\"))
                {
                    Directory.CreateDirectory(frmELNEBEX.doc_Destination + "\\" + doctype + "\\");
                }


                // The name carries a 12-hour timestamp down to the second, with AM/PM, plus the
                // owner number. Two runs in the same second for the same owner write to the same
                // file. Finalized statements use the "FinalizedStatement" prefix instead.
                myDestination = frmELNEBEX.doc_Destination + "\\" + doctype + "\\SettlementStatement-Owner" + DateTime.Now.ToString("MMddyyyy hhmmsstt") + "_" + ownDetailNumber + ".pdf";
                if (_finalized == "Yes")
                    myDestination = frmELNEBEX.doc_Destination + "\\" + doctype + "\\FinalizedStatement-Owner" + DateTime.Now.ToString("MMddyyyy hhmmsstt") + "_" + ownDetailNumber + ".pdf";

                // The path is published to thisCo and to the property before writing. Callers get
                // it even if a later step fails and the catch below swallows the error.
                thisCo.statementAddress = myDestination;
                _statementAddress = myDestination;


                // Letter page with margins of 10 points left, right and bottom and 30 points at
                // the top.
                Document doc = new Document(PageSize.Letter, 10f, 10f, 30f, 10f);
                PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(myDestination, FileMode.Create));
                BaseColor grayColor = new BaseColor(150, 150, 150);

                doc.Open();

                //Blank Line
                PdfPTable blankLine_01 = settleDriver.driverSettleTable(10);
                // Title row, centred across all 10 columns of the shared table layout; it shows
                // Finalized or Draft from _finalized.
                PdfPCell blankLineData_01 = new PdfPCell(new Phrase("SETTLEMENT STATEMENT - (" + (_finalized == "Yes" ? "Finalized" : "Draft") + ")",
                    new Font(Font.HELVETICA, 10, Font.BOLD, grayColor)));
                blankLineData_01.Colspan = 10;
                blankLineData_01.Border = 0;
                blankLineData_01.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                blankLine_01.AddCell(blankLineData_01);

                doc.Add(blankLine_01);

                //Blank Line
                PdfPTable blankLine_02 = settleDriver.driverSettleTable(10);
                // Right-aligned row with today's date and the statement period.
                PdfPCell blankLineData_02 = new PdfPCell(new Phrase("Statement Date: " + txtToday + "             Period From: " + txtStmntFromDate + " Thru: " + txtStmntThrueDate,
                    new Font(Font.HELVETICA, 10, Font.BOLD, grayColor)));
                blankLineData_02.Colspan = 10;
                blankLineData_02.Border = 0;
                blankLineData_02.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                blankLine_02.AddCell(blankLineData_02);

                doc.Add(blankLine_02);

                // The logo is scaled to fit 120 by 100 points and placed at an absolute spot near
                // the top left, outside the page flow. If the file cannot be loaded it is deleted,
                // so later statements skip it; errors while deleting are ignored.
                Image img = null;
                if (File.Exists(frmELNEBEX.manageTrucksClientLogo))
                {
                    try
                    {
                        img = Image.GetInstance(frmELNEBEX.manageTrucksClientLogo); // outbound truck logo
                        img.ScaleToFit(120f, 100f);
                        img.SetAbsolutePosition(20, 720);
                        doc.Add(img);
                    }
                    catch
                    {
                        try
                        {
                            File.Delete(frmELNEBEX.manageTrucksClientLogo);
                        }
                        catch { }
                    }//if there is an error remove the logo
                }

                // Company block: one full-width row per index of cellText. Only the company name
                // at index 0 uses 12-point type.
                PdfPTable settlementTable = settleDriver.driverSettleTable(10);
                List<string> cellText = new List<string>() {
                        thisCo.companyName,
                        thisCo.companyAddress,
                        thisCo.companyCity,
                        thisCo.companyState,
                        thisCo.companyZip,
                        thisCo.companyPhone,
                        thisCo.companyEmail
                    };//defaults

                // Index 2 joins city, state and zip, for example "City, ST 12345". Indexes 3 and 4
                // keep forText empty so their rows print blank. Index 5 goes through
                // format.phoneFormat.
                for (var i = 0; i < 7; i++)
                {
                    var forText = string.Empty;
                    if (i == 5)//phone#
                        forText = format.phoneFormat(cellText[i]);
                    else if (i == 2)//format the city, state and zip
                        forText = cellText[(i)] + ", " + cellText[(i + 1)] + " " + cellText[(i + 2)];
                    else if (i < 2 || i > 5)//previously combined fields stay empty
                        forText = cellText[i];
                    PdfPCell settlementData = new PdfPCell(new Phrase(forText, new Font(Font.HELVETICA, (i == 0 ? 12 : 9), Font.BOLD, grayColor)));
                    settlementData.BackgroundColor = BaseColor.White;
                    settlementData.Colspan = 10;
                    settlementData.Border = 0;
                    settlementData.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    settlementTable.AddCell(settlementData);
                }
                // Kept for the email body after the document is closed.
                companyName = cellText[0];

                doc.Add(settlementTable);


                //Blank Line
                for (int i = 0; i < 3; i++)
                {
                    PdfPTable blankLine_04 = settleDriver.driverSettleTable(10);
                    // Three rows. The middle one (i == 1) holds the owner label, owner number and
                    // first and last name; the other two are single spaces used as spacing.
                    PdfPCell blankLineData_04 = new PdfPCell(new Phrase(i == 1 ? format.properFormat(ownLabel.ToLower()) + ": " + ownDetailNumber + " - " + disp.ownFirstName + " " + disp.ownLastName : " "));
                    blankLineData_04.Colspan = 10;
                    blankLineData_04.Border = 0;
                    blankLine_04.AddCell(blankLineData_04);

                    doc.Add(blankLine_04);
                }

                //Driver Settlement Detail
                PdfPTable payeeTable02 = settleDriver.driverSettleTable(10);

                // Running totals for the load table. loadCount only decides when the header row is
                // added.
                var loadCount = 0;
                var totalPayout = 0.00;
                var totalLoadGross = 0.00;
                double defaultVal;

                // The column spans 1, 8 and 1 add up to the 10 columns of driverSettleTable. The
                // alignments are left, left and right.
                string[] dataHeaders_01 = new string[] { "Statement\nDate", "Settlement Detail", "Amount Payable" };
                int[] columnWidths_01 = new int[] { 1, 8, 1 };
                int[] columnAlign_01 = new int[] { 0, 0, 2 };
                int columnTotal_01 = 3;

                foreach (var _load in _loads) //driver settlement detail table
                {
                    // The middle "Settlement Detail" column shows the driver number taken from the
                    // load.
                    var loadData = new string[] { format.dateFormat_to_display(_load.Date), " " + _load.Driver_Number, format.moneyFormat_to_display(_load.Net_To_Owner) };

                    // The header row is added only before the first load, so an empty load list
                    // gives a table with no header.
                    if (loadCount == 0)
                        for (int i = 0; i < columnTotal_01; i++)
                        {
                            PdfPCell payeeData01 = new PdfPCell(new Phrase(dataHeaders_01[i], new Font(Font.HELVETICA, 9, Font.BOLD, BaseColor.Black)));
                            payeeData01.Colspan = columnWidths_01[i];
                            payeeData01.Border = 2;
                            payeeData01.BackgroundColor = BaseColor.LightGray;
                            payeeData01.HorizontalAlignment = columnAlign_01[i]; //0=Left, 1=Centre, 2=Right
                            payeeTable02.AddCell(payeeData01);
                        }

                    //---------------------------------------

                    for (int i = 0; i < columnTotal_01; i++)
                    {
                        PdfPCell payeeData02 = new PdfPCell(new Phrase(loadData[i], new Font(Font.HELVETICA, 8, Font.BOLD, BaseColor.Black)));
                        payeeData02.Colspan = columnWidths_01[i];
                        payeeData02.Border = 2;
                        payeeData02.HorizontalAlignment = columnAlign_01[i]; //0=Left, 1=Centre, 2=Right
                        payeeTable02.AddCell(payeeData02);
                    }

                    // TryParse leaves 0 on failure, so a value that will not parse adds nothing to
                    // totalPayout.
                    double.TryParse(format.moneyFormat_to_db(_load.Net_To_Owner), out defaultVal);
                    totalPayout += defaultVal;
                    loadCount = loadCount + 1;
                }

                doc.Add(payeeTable02);

                //Sole Proprietors TOTAL
                PdfPTable ownerTotalTable01 = settleDriver.driverSettleTable(10);

                // The YTD text appears only on finalized statements. It is intYTD plus this
                // statement's payout; for example 5000 + 1500 shows 6500.
                string[] singleTotalData = new string[] { " ", !_finalized.Contains("Yes") ? " " : "YTD - " + format.moneyFormat_to_display((intYTD + totalPayout).ToString()), " ", "TOTAL", format.moneyFormat_to_display(totalLoadGross.ToString()), format.moneyFormat_to_display(totalPayout.ToString()) };
                // Only the first columnTotal_01 (3) entries are laid out, across the same 1/8/1
                // spans as the detail rows.
                for (int i = 0; i < columnTotal_01; i++)
                {
                    PdfPCell totalCell2 = new PdfPCell(new Phrase(singleTotalData[i], new Font(Font.HELVETICA, 8, Font.BOLD, BaseColor.Black)));
                    totalCell2.Colspan = columnWidths_01[i];
                    totalCell2.Border = 2;
                    totalCell2.BackgroundColor = BaseColor.LightGray;
                    totalCell2.HorizontalAlignment = (i == 3) ? 2 : columnAlign_01[i]; //0=Left, 1=Centre, 2=Right
                    ownerTotalTable01.AddCell(totalCell2);
                }
                doc.Add(ownerTotalTable01);


                // ============================
                //Blank Line

                for (int i = 0; i < 1; i++)
                {
                    PdfPTable blankLine_03 = settleDriver.driverSettleTable(10);
                    PdfPCell blankLineData_03 = new PdfPCell(new Phrase(" "));
                    blankLineData_03.Colspan = 10;
                    blankLineData_03.Border = 0;
                    blankLine_03.AddCell(blankLineData_03);

                    doc.Add(blankLine_03);
                }


                

                //-------------------------

                PdfPTable payeeTable03 = settleDriver.driverSettleTable(10);

                // Gross Payable is the sum of the load nets before expenses, shown right-aligned
                // in yellow on dark gray.
                PdfPCell payeeItem03 = new PdfPCell(new Phrase("Gross Payable (from Driver Settlement(s)):  " + format.moneyFormat_to_display(totalPayout.ToString()),
                        new Font(Font.HELVETICA, 9, Font.BOLD, BaseColor.Yellow)));
                payeeItem03.Colspan = 10;
                payeeItem03.Border = 2;
                payeeItem03.BackgroundColor = BaseColor.DarkGray;
                payeeItem03.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                payeeTable03.AddCell(payeeItem03);

                doc.Add(payeeTable03);

                // ============================
                //Expenses/Claims/Fees

                PdfPTable payeeTable04 = settleDriver.driverSettleTable(10);

                PdfPCell payeeItem04 = new PdfPCell(new Phrase("Expenses/Deductions",
                        new Font(Font.HELVETICA, 10, Font.BOLD, grayColor)));
                payeeItem04.Colspan = 10;
                payeeItem04.Border = 0;
                payeeItem04.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                payeeTable04.AddCell(payeeItem04);

                doc.Add(payeeTable04);

                //Expenses/Claims/Fees detail

                PdfPTable expenseTable05 = new PdfPTable(4);
                // The four relative widths add up to 43, so the description column gets 420 × 27 /
                // 43 ≈ 264 points.
                expenseTable05.TotalWidth = 420;
                expenseTable05.LockedWidth = true;
                float[] widths = new float[] { 5f, 27f, 6f, 5f };
                expenseTable05.SetWidths(widths);
                expenseTable05.SpacingBefore = 5;
                expenseTable05.SpacingAfter = 5;
                double intExpense = 0.00, intClaim = 0.00;

                // Only the first four entries are used. The date is centred, the description
                // left-aligned and the two amounts right-aligned.
                int[] columnWidths_02 = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
                int[] columnAlign_02 = new int[] { 1, 0, 2, 2, 1, 1, 1, 1, 1, 1 };

                // Headers are the first four names in lvwItemFilterColumns: date, description,
                // expense amount and claim amount.
                for (int i = 0; i < 4; i++)
                {
                    PdfPCell expenseTableHeaders = new PdfPCell(new Phrase(lvwItemFilterColumns[i], new Font(Font.HELVETICA, 9, Font.BOLD, BaseColor.Yellow)));
                    expenseTableHeaders.BackgroundColor = BaseColor.DarkGray;
                    expenseTableHeaders.HorizontalAlignment = columnAlign_02[i]; //0=Left, 1=Centre, 2=Right
                    expenseTable05.AddCell(expenseTableHeaders);
                }

                foreach (var _expense in _expenses)
                {
                    // Each expense row is built in its own try, and a failure drops the row
                    // silently. The running totals are updated before the cells are added, so a
                    // bad Claims value leaves the Amount already counted and the EntryID recorded,
                    // with no row drawn.
                    try
                    {
                        // The expense date must parse with DateTime.Parse; otherwise the whole row
                        // is skipped.
                        currentDateFormatted = DateTime.Parse(_expense.Date);
                        var expenseTableData01 = currentDateFormatted.ToString("MM/dd/yyyy");
                        var expenseTableData02 = _expense.Expense ?? "";
                        var expenseTableData03 = format.moneyFormat_to_display(_expense.Amount);
                        var expenseTableData04 = format.moneyFormat_to_display(_expense.Claims);
                        var expenseTableData05 = _expense.EntryID;
                        expensesText.Add(expenseTableData05);
                        intExpense += double.Parse(format.moneyFormat_to_db(_expense.Amount));
                        intClaim += double.Parse(format.moneyFormat_to_db(_expense.Claims));

                        var expenseTableData = new string[] { expenseTableData01, expenseTableData02, expenseTableData03, expenseTableData04 };
                        for (int i = 0; i < 4; i++)
                        {
                            PdfPCell expenseTable01Body = new PdfPCell(new Phrase(expenseTableData[i], new Font(Font.HELVETICA, 8, Font.BOLD, BaseColor.Black)));
                            expenseTable01Body.Colspan = columnWidths_02[i];
                            expenseTable01Body.BackgroundColor = BaseColor.LightGray;
                            expenseTable01Body.Border = 2;
                            expenseTable01Body.HorizontalAlignment = columnAlign_02[i]; //0=Left, 1=Centre, 2=Right
                            expenseTable05.AddCell(expenseTable01Body);
                        }
                    }
                    catch
                    {

                    }
                }

                //total row
                var expenseTotalData = new string[] { " ", "Total", format.moneyFormat_to_display(intExpense.ToString()), format.moneyFormat_to_display(intClaim.ToString()) };
                // The total row uses the totals of the rows whose amounts parsed.
                for (int i = 0; i < 4; i++)//total * total row = 4
                {
                    PdfPCell totalRowCol = new PdfPCell(new Phrase(expenseTotalData[i], new Font(Font.HELVETICA, 9, Font.BOLD, BaseColor.Black)));
                    totalRowCol.Colspan = columnWidths_02[i];
                    totalRowCol.Border = 2;
                    totalRowCol.HorizontalAlignment = columnAlign_02[i]; //0=Left, 1=Centre, 2=Right
                    expenseTable05.AddCell(totalRowCol);
                }
                doc.Add(expenseTable05);
                // ============================

                PdfPTable payeeTable06 = settleDriver.driverSettleTable(10);

                // Net Payable = gross payable minus expenses plus claims; for example 1500 - 200 +
                // 50 = 1350. The payment method and number show in parentheses only when
                // paymentMethod is not empty.
                PdfPCell payeeItem06 = new PdfPCell(new Phrase("Net Payable: " + (paymentMethod == "" ? "" : "(" + paymentMethod + ": " + checkNumber + "):   ") + format.moneyFormat_to_display((totalPayout - intExpense + intClaim).ToString()),
                        new Font(Font.HELVETICA, 9, Font.BOLD, BaseColor.Yellow)));
                payeeItem06.Colspan = 10;
                payeeItem06.Border = 2;
                payeeItem06.BackgroundColor = BaseColor.DarkGray;
                payeeItem06.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                payeeTable06.AddCell(payeeItem06);
                doc.Add(payeeTable06);


                // ============================

                PdfPTable thankYou01 = settleDriver.driverSettleTable(10);
                PdfPCell thankYou01Data = new PdfPCell(new Phrase("Thank you", new Font(Font.HELVETICA, 8, Font.BOLD, grayColor)));
                thankYou01Data.Colspan = 10;
                thankYou01Data.Border = 0;
                thankYou01Data.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                thankYou01.AddCell(thankYou01Data);

                doc.Add(thankYou01);

                // Draws the caption with its top edge 15 points above the bottom of the current
                // page, over the margin. It has to run before doc.Close.
                bottomCaption().WriteSelectedRows(0, -1, 15, 15, writer.DirectContent);

                doc.Close();

                int keepPrintingPageCount = 0;
                // put the owner statement at the front, followed by the driver settlements
                
                var tmpFile = myDestination.Replace(".pdf", "-holder.pdf");
                try
                {
                    // The finished statement is renamed to a "-holder" file so a new file can be
                    // written at the original path. That new file holds the holder's pages first,
                    // then each driver's settlement. If any step in this try fails, the error is
                    // swallowed.
                    File.Move(myDestination, tmpFile);

                    keepPrintingPageCount = 0;
                    var outPathAndFile = myDestination;
                    using (FileStream stream = new FileStream(outPathAndFile, FileMode.Create))
                    {  //begin using

                        // overall doc
                        Document concatDoc = new Document(PageSize.A4);
                        PdfCopy copy = new PdfCopy(concatDoc, stream);
                        concatDoc.Open();

                        if (File.Exists(tmpFile))
                        {
                            copy.AddDocument(new PdfReader(tmpFile));
                            keepPrintingPageCount += new PdfReader(tmpFile).NumberOfPages;
                        }

                        foreach (var _driver in _loads)
                        {
                            string dfic = "";
                            var drivAddy = _driver.Driver_Settlement; // driver settlement address

                            try
                            {
                                // Driver settlements live under doc_Destination\1007. A missing
                                // file triggers ftp_Download_Doc with the name and folder "1007".
                                var pathAttach = frmELNEBEX.doc_Destination + "\\1007\\" + drivAddy;
                                if (!File.Exists(pathAttach))
                                    new ftp_Download_Doc(drivAddy, "1007");

                                // The extension is forced to .pdf, so a stored name "x" or
                                // "x.docx" is read as "x.pdf".
                                dfic = Path.ChangeExtension(pathAttach, ".pdf");
                                copy.AddDocument(new PdfReader(dfic));
                                keepPrintingPageCount += new PdfReader(dfic).NumberOfPages;
                            }
                            catch (Exception da)
                            {
                                // A failed settlement is skipped and the rest are still added. The
                                // alert is shown for every error except one whose message contains
                                // "Object reference".
                                if (!da.Message.Contains("Object reference"))
                                    showAlert.msg_Info(da.Message, "Doc Add Error");
                            }

                        }

                        // Closing the document finishes the merged PDF before the using block
                        // disposes of the stream.
                        if (concatDoc != null)
                            concatDoc.Close();
                    }//using

                }
                catch { }

                // The attachment is the file at the original path, merged or not.
                filAttach = new string[] { myDestination };

                try
                {
                    // Removes the holder copy; an error here is ignored.
                    File.Delete(tmpFile);
                }
                catch { }

                // Exact, case-sensitive comparisons. Other states, such as a preview, stop after
                // the PDF is built.
                if (thisCo.statePreviewOrEmailOrFinalize == "Email" || thisCo.statePreviewOrEmailOrFinalize == "Finalized")
                {
                    /**************************
                     * Start Email Thread
                     * ************************/

                    emlSubject = "Settlement Statement";
                    bBodyText = "Attached is your settlement statement for your review.\n\nThank you for your assistance.\n\n" + companyName;
                    bBodyText = "Attached is your settlement statement for your review.\n\nThank you for your assistance.\n\n";

                    /*******************************
                    * Send Email BackgroundWorker
                    * *****************************/
                    if (thisCo.statePreviewOrEmailOrFinalize == "Finalized")
                    {
                        bBodyText = "Attached is your settlement statement for your records.\n\nThank you for your assistance.\n\n" + companyName;
                        bBodyText = "Attached is your settlement statement for your records.\n\nThank you for your assistance.\n\n";
                        // Ticks make the saved copy's name unique for each run. The copy goes into
                        // the 1009 folder so it shows in the file manager, and copy errors are
                        // ignored.
                        var docName = DateTime.Now.Ticks.ToString() + "_" + ownDetailNumber + "_Settlement.pdf";
                        var TODestination = frmELNEBEX.doc_Destination + "\\" + doctype + "\\" + docName;
                        var toDate = format.dateFormat_to_db(txtStmntThrueDate);//sql format except years are 2 digit when returned
                        try
                        {
                            File.Copy(myDestination, TODestination);// for saving into file manager
                        }
                        catch { }

                        // Driver settlement addresses are escaped and joined into a quoted IN
                        // list, so "a" and "b" become 'a','b'. An empty load list gives '', which
                        // matches only blank addresses.
                        List<string> test = _loads.Cast<ownerSettleLoads>().Select(lds => lds.Driver_Settlement).ToList();
                        var driverSettlements = "'" + string.Join("','", test.Select(sqlSafe).ToArray()) + "'";

                        // Finds this company's loads (_MC) where either driver's settlement
                        // address is one of those on the statement.
                        DataTable dt = getData.get_dt("SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + sqlSafe(frmELNEBEX._MC) + "' AND (LoadDriver1SettleAddress IN(" + driverSettlements + ") OR LoadDriver2SettleAddress IN(" + driverSettlements + "))");
                        // These load numbers are the loads the saved statement is attached to
                        // through uploadFiles.
                        List<string> loadsUpdated = dt.AsEnumerable().Select(ddrr => ddrr["LoadNumber"].ToString()).ToList();

                        // attach the settlement statement to the loads it covers
                        new uploadFiles(myDestination, "", ownDetailNumber, toDate, docName, "Settlement", doctype, "", loadsUpdated, null, null);

                        // mark the settled loads and expenses as paid
                        List<string> loadIDs = _loads.Cast<ownerSettleLoads>().Select(lds => lds.LoadID).ToList();
                        // EntryID values serve as row keys in the second update, and LoadID values
                        // in the first.
                        List<string> expenseIDs = _expenses.Cast<ownerSettleExpenses>().Select(lds => lds.EntryID).ToList();
                        // Settled load rows get Paid copied from Payable and the statement end
                        // date as DatePaid. IFNULL keeps an existing IDNumber and fills the owner
                        // number only where it is null. Only rows for this company's MC are
                        // updated.
                        var sqlRec1 = "UPDATE tblDispatcherAndOwnerSettle SET Paid = Payable," +
                            "DatePaid = '" + sqlSafe(toDate) + "', IDNumber = IFNULL(IDNumber,'" + sqlSafe(ownDetailNumber) +
                            "') WHERE DispatcherAndOwnerSettleID IN('" + string.Join("','", loadIDs.Select(sqlSafe).ToArray()) + "') AND MC_Number = '" + sqlSafe(frmELNEBEX._MC) + "'";

                        // The expense update is built only when there are expense IDs. Otherwise
                        // it stays empty and the combined text ends with a single semicolon.
                        var sqlRec2 = "";
                        // Expense rows get Paid copied from Deduction, plus the saved copy's name
                        // as SettleStatementAddress.
                        if (expenseIDs.Count > 0)
                            sqlRec2 = "UPDATE tblDispatcherAndOwnerSettle SET Paid = Deduction," +
                            "DatePaid = '" + sqlSafe(toDate) + "', SettleStatementAddress = '" + sqlSafe(docName) +
                            "' WHERE DispatcherAndOwnerSettleID IN('" + string.Join("','", expenseIDs.Select(sqlSafe).ToArray()) + "') AND MC_Number = '" + sqlSafe(frmELNEBEX._MC) + "'";

                        // Both updates go in one call, separated by a semicolon. A failure is
                        // passed on to the alert below and stops the email.
                        updateData.updateQRY_orThrow((sqlRec1 + ";" + sqlRec2).Replace(";;", ";"));

                        //write a check
                        if (frmELNEBEX.pmtData != null)
                        {
                            //SAVE PDF
                            if (!string.IsNullOrWhiteSpace(frmELNEBEX.pmtData.check_Number))
                            {
                                
                                // A check is written only when the shared payment data has a
                                // non-blank check_Number. This file never sets that number, so it
                                // must already be on frmELNEBEX.pmtData.
                                List<CheckWriter.pdfTable_And_Location> columnTable = new List<CheckWriter.pdfTable_And_Location>();
                                CheckWriter.checkToWrite newCheck = CheckWriter.writeThisCheckNow(frmELNEBEX.pmtData.payee, frmELNEBEX.pmtData.payeeAddress, frmELNEBEX.pmtData.payAmount,
                                    frmELNEBEX.pmtData.payLedger, frmELNEBEX.pmtData.memo, frmELNEBEX.pmtData.reference, "", frmELNEBEX.pmtData.check_Date,
                                    frmELNEBEX.pmtData.check_Number, frmELNEBEX.pmtData.paymentMethod, frmELNEBEX.pmtData.bank_account_number, frmELNEBEX.pmtData.driver_or_ID_number, frmELNEBEX.b, frmELNEBEX.c, columnTable);

                                // The check PDF is passed to docViewerNewDoc with the "1021"
                                // folder only if CheckWriter actually created the file.
                                if (File.Exists(newCheck.checkDocument_FullPath))
                                    frmELNEBEX.docViewerNewDoc(newCheck.checkDocument_FullPath, "1021", frmELNEBEX._MC, frmELNEBEX.doc_Destination + "\\1021\\", "No", "Yes", "No");
                            }
                        }
                    }

                    // The email is sent on a BackgroundWorker, and the loop below pumps window
                    // messages until it finishes. The constructor does not return before the send
                    // is done, yet the UI stays responsive. Recipients are the owner's
                    // comma-separated email list; the two empty splits each yield one empty
                    // string.
                    var bgWorker = new BackgroundWorker();
                    bgWorker.DoWork += delegate (object s_s, DoWorkEventArgs ee)
                    {
                        new emailDataFunction(emailFrom, staffEmail.Split(',').ToList(), "".Split(',').ToList(), "".Split(',').ToList(),
                                                      emlSubject, bBodyText, false, filAttach.ToList(), "Display", "Outlook", "");
                    };

                    bgWorker.RunWorkerCompleted += delegate (object s_s, RunWorkerCompletedEventArgs ee)
                    {
                        
                    };

                    bgWorker.RunWorkerAsync();
                    while (bgWorker.IsBusy)
                        Application.DoEvents();

                    /************************
                     * End Email BWorker
                     * ********************/
                    /************************
                    * End Email Thread
                    *************************/

                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try ends up here as an info alert captioned "Owner
                // Settle". The constructor then returns normally, and statementAddress keeps
                // whatever path was already set.
                showAlert.msg_Info(ex.Message, "Owner Settle");
            }
        }

        /// <summary>
        /// One row of the load list. Every value is a string, and dates and money are converted by
        /// the format helpers when read.
        /// </summary>
        public class ownerSettleLoads
        {
            public string Date { get; set; }
            public string Driver_Number { get; set; }
            public string Driver_Settlement { get; set; }
            public string Gross_Amount { get; set; }
            public string Net_To_Owner { get; set; }
            public string Load_Number { get; set; }
            public string Broker_Name { get; set; }
            public string Pick_Up { get; set; }
            public string Delivery { get; set; }
            public string Load_Amount { get; set; }
            public string Load_Detention { get; set; }
            public string Load_TONU { get; set; }
            public string Load_Total { get; set; }
            public string Dispatch_Percent { get; set; }
            public string Net_To_Dispatcher { get; set; }
            /// <summary>
            /// Row key used in the Paid update.
            /// </summary>
            public string LoadID { get; set; }
        }

        /// <summary>
        /// One expense or deduction row. Amount is subtracted from the payable and Claims is added
        /// back.
        /// </summary>
        public class ownerSettleExpenses
        {
            /// <summary>
            /// Must be text that DateTime.Parse accepts, or the row is left off the PDF.
            /// </summary>
            public string Date { get; set; }
            public string Expense { get; set; }
            public string Amount { get; set; }
            public string Claims { get; set; }
            /// <summary>
            /// Key used in the Paid update for expenses.
            /// </summary>
            public string EntryID { get; set; }
        }

        // main object to pass in owner statement
        public class ownerInfo
        {
            public string ownNumber { get; set; }
            public string ownFirstName { get; set; }
            public string ownLastName { get; set; }

            /// <summary>
            /// Joins first and last name with a space; a null part becomes empty, so with both null
            /// the result is a single space.
            /// </summary>
            public string ownFullName { get { return ownFirstName + ' ' + ownLastName; } }
            public string ownEmail { get; set; }
            public string ownEmailFrom { get; set; }
            /// <summary>
            /// Parsed once at the start; blank or bad text counts as zero.
            /// </summary>
            public string ownCurrentYTD { get; set; }
            /// <summary>
            /// Shown after the payment method in the Net Payable line.
            /// </summary>
            public string checkOrPmtNumber { get; set; }
            /// <summary>
            /// An empty value drops the payment method and number from the Net Payable line.
            /// </summary>
            public string paymentMethod { get; set; }
            public string ownFullAddress { get; set; }
        }
    }
}
