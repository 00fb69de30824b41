/*
 * Builds the schedule of accounts that goes into a factoring or direct-billing package. Each
 * factor-specific method supplies only a title, an addressee, whether the assignment clause is
 * printed, its column headers and a function that turns an invoice into one row. writeSchedule
 * uses these to write both an Excel schedule and a signed PDF. The PDF is appended to
 * factorCo.factorStatements, and two factors also copy a file into the package's FTP_Files folder.
 * The methods share the package state held on the class: factorCo, factoringPackFolder,
 * factorStatement_Path and the signer fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using iText = iTextSharp.text;
using iTextPdf = iTextSharp.text.pdf;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.BusinessLogic.invoices
{
    /// <summary>
    /// The schedules of accounts for the factoring companies that take their own layout, and for
    /// direct billing. Each writes the package's invoices to a spreadsheet schedule in the package
    /// folder and a signed schedule PDF in doc_Destination\1022, which it adds to
    /// factorCo.factorStatements (the statement that is stored and sent).
    /// </summary>
    public partial class createFactoringPackage
    {
        /// <summary>
        /// Returns a double, not a string, so writeSchedule recognises the amount column: double
        /// cells get the money number format in Excel and are right-aligned and money-formatted in
        /// the PDF.
        /// </summary>
        private static double amountOf(invoice i)
        {
            return format.toDouble_string(i.invAmount);
        }

        private void directBillingSchedule(string mc, string name, string phone, string stmtPath)
        {
            // The schedule is addressed to the broker on the first invoice, so it needs at least
            // one invoice. It has no assignment clause because nothing is being sold to a factor.
            writeSchedule(mc, name, phone, stmtPath, "DIRECT BILLING SCHEDULE", factorCo.invoiceItems[0].invBroker, false,
                new[] { "BROKER NAME", "BROKER ADDRESS", "INVOICE#", "INV_DATE", "LOAD NUMBER", "AMOUNT" },
                i => new object[] { i.invBroker, i.invBrokerAddr, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void gulfCreditSchedule(string mc, string name, string phone, string stmtPath)
        {
            // The client MC is repeated in the first column of every row.
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "CLIENT MC", "DEBTOR", "INVOICE#", "INVOICE DATE", "LOAD#", "AMOUNT" },
                i => new object[] { mc, i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void integraFunding(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Debtor Name", "Invoice Number", "Invoice Date", "PO/Load Number", "Invoice Amount" },
                i => new object[] { i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void triumphSchedule(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "DTR_NAME", "INVOICE#", "INV_DATE", "PO", "INVAMT" },
                i => new object[] { i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void Pay4FreightSchedule(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Broker", "Invoice #", "Invoice Date", "Load #", "Amount" },
                i => new object[] { i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void RTSFinancialSchedule(string mc, string name, string phone, string stmtPath)
        {
            // This factor's statement is stored as "FactoringStatement-2", and its spreadsheet is
            // also submitted as FTP_Files\RTS_FTP.xlsx, the file the FTP submission sends first.
            string schedule = writeSchedule(mc, name, phone, stmtPath.Replace("FactoringStatement", "FactoringStatement-2"), "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Client Name", "Debtor", "Invoice Number", "Invoice Date", "Load Number", "Invoice Amount" },
                i => new object[] { name, i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
            // writeSchedule returns the spreadsheet's path, and that spreadsheet is copied over
            // any earlier RTS_FTP.xlsx.
            File.Copy(schedule, factoringPackFolder + "\\FTP_Files\\RTS_FTP.xlsx", true);
        }

        private void BAM_CapitalSchedule(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Carrier MC", "Customer", "Invoice No", "Invoice Date", "Reference", "Amount" },
                i => new object[] { mc, i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void phoenixCapitalSchedule(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Account Debtor", "Invoice #", "Invoice Date", "Load #", "Invoice Amount" },
                i => new object[] { i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        private void Loves_Schedule(string mc, string name, string phone, string stmtPath)
        {
            // The signed schedule is this factor's bill of sale: a copy goes in FTP_Files, where
            // the SFTP submission picks it up, and the submission waits for Loves_Schedule_Done.
            writeSchedule(mc, name, phone, stmtPath, "BILL OF SALE - SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "Client Code", "Debtor", "Invoice Number", "Invoice Date", "Load Number", "Invoice Amount" },
                i => new object[] { factorCo.companyCodeWithFactoringCo, i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
            // Last() is the PDF that writeSchedule has just added. The copy is named with today's
            // date, for example "03052024 Bill of Sale.pdf".
            File.Copy(factorCo.factorStatements.Last(), factoringPackFolder + "\\FTP_Files\\" + DateTime.Now.ToString("MMddyyyy") + " Bill of Sale.pdf", true);
            Loves_Schedule_Done = "Yes";
        }

        private void generalBillingSchedule(string mc, string name, string phone, string stmtPath)
        {
            writeSchedule(mc, name, phone, stmtPath, "SCHEDULE OF ACCOUNTS", factoringCompName, true,
                new[] { "BROKER NAME", "INVOICE#", "INV_DATE", "LOAD NUMBER", "AMOUNT" },
                i => new object[] { i.invBroker, i.invNumber, i.invDate, i.lodNumber, amountOf(i) });
        }

        /// <summary>
        /// Writes the spreadsheet schedule (package folder, "...Schedule.xlsx", a header row and
        /// one row an invoice) and the schedule PDF (doc_Destination\1022\stmtPath), adds the PDF
        /// to factorCo.factorStatements and returns the spreadsheet's path. Factoring schedules
        /// carry the assignment to the factor above the signature.
        /// </summary>
        private string writeSchedule(string mc, string name, string phone, string stmtPath, string title, string to, bool assignment,
            string[] headers, Func<invoice, object[]> row)
        {
            List<invoice> items = factorCo.invoiceItems;
            // Both statement names map to the same spreadsheet name: "…FactoringStatement-2.pdf"
            // first becomes "…FactoringStatement.pdf", and then becomes "…FactoringSchedule.xlsx".
            string xls = factoringPackFolder + "\\" + stmtPath.Replace("Statement-2.pdf", "Statement.pdf").Replace("Statement.pdf", "Schedule.xlsx");
            // ExcelPackage opens an existing file rather than replacing it, and adding a second
            // "Schedule" sheet would then fail, so any earlier workbook is removed first.
            File.Delete(xls);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(xls.Replace('\\', Path.DirectorySeparatorChar))))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add("Schedule");
                // EPPlus cells are 1-based: row 1 holds the headers and invoice r goes in row r +
                // 2.
                for (int c = 0; c < headers.Length; c++)
                {
                    ws.Cells[1, c + 1].Value = headers[c];
                    ws.Cells[1, c + 1].Style.Font.Bold = true;
                }
                for (int r = 0; r < items.Count; r++)
                {
                    // The row function has to return one value per header. The PDF table below has
                    // headers.Length columns and fills its cells left to right, so a longer or
                    // shorter row would shift every row after it.
                    object[] values = row(items[r]);
                    for (int c = 0; c < values.Length; c++)
                    {
                        ws.Cells[r + 2, c + 1].Value = values[c];
                        // Only the amount is a double; dates and numbers stay as text, exactly as
                        // they are stored on the invoice.
                        if (values[c] is double) { ws.Cells[r + 2, c + 1].Style.Numberformat.Format = "#,##0.00"; }
                    }
                }
                ws.Cells.AutoFitColumns();
                package.Save();
            }

            // The PDF is written under the stored statement name and replaces any earlier file of
            // that name.
            string pdf = factorStatement_Path + "\\" + stmtPath;
            Directory.CreateDirectory(factorStatement_Path);
            iText.Font bold = new iText.Font(iText.Font.HELVETICA, 11, iText.Font.BOLD, iText.BaseColor.Black);
            iText.Font normal = new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black);
            using (FileStream fs = new FileStream(pdf, FileMode.Create))
            {
                iText.Document doc = new iText.Document(iText.PageSize.Letter, 20, 20, 55, 35);
                iTextPdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                // Alignment 1 centres the title.
                doc.Add(new iText.Paragraph(new iText.Phrase(title, new iText.Font(iText.Font.HELVETICA, 12, iText.Font.BOLD, iText.BaseColor.Black))) { Alignment = 1 });
                doc.Add(new iText.Paragraph(new iText.Phrase($"TO: {to}\nFROM: {name}   MC# {mc}   {phone}\nDATE: {myNowNow}", bold)) { SpacingAfter = 14f });

                iTextPdf.PdfPTable table = new iTextPdf.PdfPTable(headers.Length) { WidthPercentage = 100 };
                foreach (string h in headers)
                {
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(h, normal)) { BackgroundColor = iText.BaseColor.LightGray });
                }
                foreach (invoice i in items)
                {
                    foreach (object v in row(i))
                    {
                        bool money = v is double;
                        // Alignment 2 is right and 0 is left, so amounts line up on the right.
                        table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(money ? format.moneyFormat_to_display(v.ToString()) : Convert.ToString(v), normal)) { HorizontalAlignment = money ? 2 : 0 });
                    }
                }
                // The label spans every column but the last, which only lines up because every
                // caller puts the amount last. Three invoices of 100.00, 250.50 and 49.50 give "3
                // INVOICES - THIS SCHEDULE:" with a total of 400.00.
                table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase($"{items.Count} {(items.Count == 1 ? "INVOICE" : "INVOICES")} - THIS SCHEDULE:", bold)) { Colspan = headers.Length - 1, Border = 0, HorizontalAlignment = 2 });
                table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(format.moneyFormat_to_display(items.Sum(amountOf).ToString()), bold)) { HorizontalAlignment = 2 });
                doc.Add(table);

                if (assignment)
                {
                    // The addressee is named twice: once as the buyer and once as the other party
                    // to the factoring agreement.
                    doc.Add(new iText.Paragraph(new iText.Phrase("\nFor valuable consideration, receipt of which is hereby acknowledged, the undersigned hereby SELLS, assigns, sets over and transfers to " + to + ", its successors or assigns, all its rights, title and interest in and to the invoices listed above, including all monies due or to become due thereon, all in accordance with and pursuant to the Factoring and Security Agreement now existing by and between the undersigned and " + to + ".", normal)));
                }
                doc.Add(new iText.Paragraph(new iText.Phrase($"\n\nCompany Name: {name}\nAuthorization Signature: {mgrName}, {mgrTitle}\nDate: {myNowNow}", normal)));
                doc.Close();
            }
            // The path is recorded only after the document is closed, so the list holds finished
            // files only.
            factorCo.factorStatements.Add(pdf);
            return xls;
        }
    }
}
