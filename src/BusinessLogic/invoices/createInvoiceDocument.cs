using System;
using System.Collections.Generic;
using System.IO;
using iText = iTextSharp.text;
using iTextPdf = iTextSharp.text.pdf;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.BusinessLogic.invoices
{
    /// <summary>
    /// Draws one load's invoice as a PDF in doc_Destination\1001 (named "ticks-invoice-Invoice.pdf")
    /// and sets invoiceFullPath_Final on the invoice: the carrier's header, the broker billed, the
    /// load, its charges and total, and the factoring company to remit to when the carrier factors.
    /// </summary>
    public class createInvoiceDocument
    {
        public createInvoiceDocument(invoice inv, company c, factoringCompany f)
        {
            string path = inv.invoiceFullPath;
            Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar)));

            iText.Font title = new iText.Font(iText.Font.HELVETICA, 20, iText.Font.BOLD, iText.BaseColor.Black);
            iText.Font bold = new iText.Font(iText.Font.HELVETICA, 10, iText.Font.BOLD, iText.BaseColor.Black);
            iText.Font normal = new iText.Font(iText.Font.HELVETICA, 10, iText.Font.NORMAL, iText.BaseColor.Black);
            string invoiceDate = inv.reInvoice ? inv.reInvoiceDate.ToString("MM/dd/yyyy") : inv.invDate;

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                iText.Document doc = new iText.Document(iText.PageSize.Letter, 40, 40, 40, 40);
                iTextPdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();

                if (!string.IsNullOrWhiteSpace(c.companyLogo) && File.Exists(c.companyLogo))
                {
                    try
                    {
                        iText.Image logo = iText.Image.GetInstance(c.companyLogo);
                        logo.ScaleToFit(140f, 70f);
                        doc.Add(logo);
                    }
                    catch { }
                }

                iTextPdf.PdfPTable head = new iTextPdf.PdfPTable(2) { WidthPercentage = 100 };
                head.AddCell(plainCell(c.compThisName + "\n" + c.compAddress + "\n" + c.compCityStateZip + "\n" + c.compPhone + "\n" + c.compEmail + "\nMC# " + frmELNEBEX._MC, bold, 0));
                head.AddCell(plainCell((inv.reInvoiceAsRevised == "Yes" ? "REVISED " : "") + "INVOICE", title, 2));
                head.AddCell(plainCell("BILL TO:\n" + inv.invBroker + "\n" + inv.brokerStreetAddress + "\n" + inv.brokerCityStateZip, normal, 0));
                head.AddCell(plainCell("Invoice Number: " + inv.invNumber + "\nInvoice Date: " + invoiceDate + "\nLoad Number: " + inv.lodNumber + "\nLoad Date: " + inv.loadDate.ToString("MM/dd/yyyy"), normal, 2));
                head.SpacingAfter = 14f;
                doc.Add(head);

                iTextPdf.PdfPTable load = new iTextPdf.PdfPTable(4) { WidthPercentage = 100, SpacingAfter = 14f };
                foreach (string h in new[] { "Truck", "Trailer", "Pick Up", "Delivery" })
                {
                    load.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(h, bold)) { BackgroundColor = iText.BaseColor.LightGray });
                }
                foreach (string v in new[] { inv.loadTruck, inv.loadTrailer, inv.firstStop, inv.lastStop })
                {
                    load.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(v ?? "", normal)));
                }
                doc.Add(load);

                List<KeyValuePair<string, double>> charges = new List<KeyValuePair<string, double>>
                {
                    new KeyValuePair<string, double>("Line Haul", inv.loadAmount),
                    new KeyValuePair<string, double>("Lumper", inv.loadLumper),
                    new KeyValuePair<string, double>("Detention", inv.loadDetention),
                    new KeyValuePair<string, double>("TONU", inv.loadTONU),
                    new KeyValuePair<string, double>(string.IsNullOrWhiteSpace(inv.loadOtherTitle) ? "Other" : inv.loadOtherTitle, inv.loadOther)
                };
                iTextPdf.PdfPTable lines = new iTextPdf.PdfPTable(new float[] { 4f, 1.5f }) { WidthPercentage = 100 };
                lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase("Description", bold)) { BackgroundColor = iText.BaseColor.LightGray });
                lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase("Amount", bold)) { BackgroundColor = iText.BaseColor.LightGray, HorizontalAlignment = 2 });
                foreach (KeyValuePair<string, double> charge in charges)
                {
                    // Only the charges the load carries are listed; the line haul always is.
                    if (charge.Value == 0 && charge.Key != "Line Haul") { continue; }
                    lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(charge.Key, normal)));
                    lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(format.moneyFormat_to_display(charge.Value.ToString()), normal)) { HorizontalAlignment = 2 });
                }
                lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase("TOTAL DUE", bold)) { HorizontalAlignment = 2 });
                lines.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(format.moneyFormat_to_display(inv.invAmount), bold)) { HorizontalAlignment = 2 });
                doc.Add(lines);

                // A carrier that factors (any factoring company but the "0001" no-factoring entry)
                // has the broker pay the factoring company.
                string remit = (f != null && !string.IsNullOrWhiteSpace(f.factorCompName) && f.FNumberID != "0001")
                    ? "PLEASE REMIT PAYMENT TO:\n" + f.factorCompName + "\n" + f.factorStreetAddress + "\n" + f.factorCityStateZip
                    : "PLEASE REMIT PAYMENT TO:\n" + c.compThisName + "\n" + c.compAddress + "\n" + c.compCityStateZip;
                doc.Add(new iText.Paragraph(new iText.Phrase("\n" + remit + "\n\nThank you for your business.", normal)));
                doc.Close();
            }
            inv.invoiceFullPath_Final = path;
        }

        private static iTextPdf.PdfPCell plainCell(string text, iText.Font font, int align)
        {
            return new iTextPdf.PdfPCell(new iText.Phrase(text, font)) { Border = 0, HorizontalAlignment = align };
        }
    }
}
