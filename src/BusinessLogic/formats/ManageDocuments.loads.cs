/*
 * Starts three load workflows from this class's static members. For a rate confirmation, the PDF
 * path is found or chosen, stored in document_display_setup and frmELNEBEX.theRateCon, and then
 * the reader window is shown modally. For Amazon loads, a chosen spreadsheet passes through two
 * AmazonLoads instances. For trip sheets, the load is kept in ld_trip while frmTripSheet is open,
 * and a PDF is then built from ld_trip and its path returned. In every case the shared static
 * values are set before the modal window opens.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.print;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.DataAccess;
using SyneRex.UI;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// The ManageDocuments members that hand on to the load classes (rate confirmation
    /// reader, Amazon loads, trip sheet).
    /// </summary>
    public static partial class ManageDocuments
    {
        /// <summary>The load frmTripSheet shows and edits.</summary>
        public static tripSheet_Load ld_trip;

        /// <summary>
        /// Starts a new load from a rate confirmation PDF (the given file or one the user chooses):
        /// the file becomes the Confirmation of the load the reader window builds.
        /// </summary>
        public static void getNewDocumentRateCon(string rateConFile)
        {
            // If no file exists at the mapped path, a PDF picker is offered instead. Cancelling it
            // returns before any shared value is changed.
            string path = localPath(rateConFile);
            if (!File.Exists(path))
            {
                using (OpenFileDialog fd = new OpenFileDialog { Filter = file_actions.getFileFilterDone("PDF Documents", "pdf", "PDF") })
                {
                    if (fd.ShowDialog() != DialogResult.OK) { return; }
                    path = fd.FileName;
                }
            }
            // These static values and the flag are all set before the window is created.
            // ShowDialog then blocks until the window closes.
            document_display_setup.file_path = path;
            document_display_setup.deptNumber = "1001";
            document_display_setup.deptName = "Load";
            document_display_setup.docTitle = "Confirmation";
            document_display_setup.isNewRateCon = "Yes";
            frmELNEBEX.theRateCon = path;
            frmRateConReadMessage.isNewRateConBeingProcessed = true;
            using (frmRateConReadMessage f = new frmRateConReadMessage())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Reads an Amazon trips spreadsheet the user chooses and enters its new loads, with
        /// their placeholder documents.
        /// </summary>
        public static void getNewDocumentAmazonLoads()
        {
            DataTable trips = readExcelAndCSV.readDataToTable("", "");
            // A null or empty table ends the import with nothing entered.
            if (trips == null || trips.Rows.Count < 1) { return; }
            DataTable codes = getData.get_dt("SELECT * FROM tblBrokerCodes");
            // The first instance checks the trips against the broker codes. Its New_Load_Entries
            // go to a second instance along with the current Loads, Trucks and Drivers tables, and
            // that instance is not kept.
            AmazonLoads read = new AmazonLoads(trips, codes);
            if (read.New_Load_Entries == null || read.New_Load_Entries.Count < 1) { return; }
            new AmazonLoads(read.New_Load_Entries, getData.getTableData("Loads"), getData.getTableData("Trucks"), getData.getTableData("Drivers"));
        }

        /// <summary>
        /// Lets the user adjust the trip sheet (frmTripSheet), then writes the driver's trip
        /// instructions to doc_Destination\1001\TICKS-LOAD-Trip Instructions.pdf.
        /// </summary>
        public static string saveExcelToPdf_Trip_Sheet_Instructions(tripSheet_Load trip)
        {
            // The PDF below reads ld_trip only after the dialog closes, so it prints whatever the
            // form left in it.
            ld_trip = trip;
            using (frmTripSheet f = new frmTripSheet())
            {
                f.ShowDialog();
            }
            string folder = Path.Combine(localPath(frmELNEBEX.doc_Destination), "1001");
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            // The Ticks prefix keeps each save's name distinct: Ticks 5000 and load L12 give
            // "5000-L12-Trip Instructions.pdf".
            string path = Path.Combine(folder, DateTime.Now.Ticks + "-" + ld_trip.loadNumber + "-Trip Instructions.pdf");
            Document document = new Document(PageSize.Letter, 40, 40, 40, 40);
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                // The writer must be attached before Open, and Close runs inside the using block
                // so the PDF is finished before the stream is disposed.
                PdfWriter.GetInstance(document, fs);
                document.Open();
                Font title = new Font(Font.HELVETICA, 16, Font.BOLD, BaseColor.Black);
                Font text = new Font(Font.HELVETICA, 11, Font.NORMAL, BaseColor.Black);
                document.Add(new Paragraph(ld_trip.companyName + " - Trip Instructions", title));
                document.Add(new Paragraph(" ", text));
                PdfPTable table = new PdfPTable(2) { WidthPercentage = 100 };
                // Each call adds a label cell and then a value cell, so labels stay in the left
                // column; a null value becomes an empty cell.
                Action<string, string> row = (a, b) => { table.AddCell(new Phrase(a, text)); table.AddCell(new Phrase(b ?? "", text)); };
                row("Load Number", ld_trip.loadNumber);
                row("Driver", ld_trip.driverNumber);
                row("Truck / Trailer", ld_trip.truckNumber + " / " + ld_trip.trailerNumber);
                row("Dispatcher", ld_trip.dispatcherNumber);
                row("Broker", ld_trip.brokerName);
                row("Pick Up", ld_trip.loadDate + " " + ld_trip.loadTime);
                row("Pick Up Address", ld_trip.loadStop1_FullAddress);
                row("Pick Up Number", ld_trip.pickUpNumber);
                row("Miles", ld_trip.loadMiles);
                // The rate row appears only when ShowRate is set; "1234.5" prints as "$ 1,234.50".
                if (ld_trip.ShowRate) { row("Rate", format.moneyFormat_to_display(ld_trip.loadAmount)); }
                // Stops follow the fixed rows, one row per stop in list order.
                foreach (var stop in ld_trip.loadStops)
                {
                    row("Stop " + stop.Stop_Number, stop.Stop_Address + "  " + stop.Stop_Date + " " + stop.Stop_Time);
                }
                document.Add(table);
                document.Close();
            }
            return path;
        }
    }
}
