/*
 * Builds a factoring or direct-billing package for a carrier's loads. The static entry points
 * select invoice rows from tblLoads1, check that each load's documents exist, and hand the rows to
 * the constructor, which does all the remaining work. The constructor merges each invoice PDF with
 * its supporting load PDFs into one file and copies that file into an FTP_Files subfolder. It then
 * writes an invoices-only PDF and a schedule or statement, stamps the loads in the database, and
 * uploads the statement. Last, it emails the package or, when integration settings allow, submits
 * the files over FTP on a BackgroundWorker while the UI thread keeps pumping messages. Instance
 * fields carry company, factoring-company and page-count state from the merge step into the
 * schedule and upload steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using iText = iTextSharp.text;
using iTextPdf = iTextSharp.text.pdf;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.FactoringCompanies;
using SyneRex.BusinessLogic.files_ftp;
using static SyneRex.BusinessLogic.files_ftp.uploadFiles;


namespace SyneRex.BusinessLogic.invoices
{
    public partial class createFactoringPackage
    {
        /// <summary>
        /// Holds the settlement method chosen for a payout: three amounts that start at zero and
        /// three method flags. ACH is preselected, so a caller that changes nothing gets ACH.
        /// </summary>
        public class settlement_options
        {
            public double ach_amount { get; set; } = 0;
            public double wire_amount { get; set; } = 0;
            public double fuel_card_amount { get; set; } = 0;
            public bool wire_ { get; set; } = false;
            public bool fuel_card_ { get; set; } = false;
            /// <summary>
            /// settle_options clears ACH only when it sets wire, so in the object it returns
            /// exactly one of ach_ and wire_ is true and fuel_card_ stays false.
            /// </summary>
            public bool ach_{ get; set; } = true;
        }

        /// <summary>
        /// Asks the user through the shared confirmation prompt whether to settle by wire. Only a
        /// result of exactly "Yes" switches the returned options to wire; any other result keeps
        /// the ACH default. No amounts are filled in here, so all three stay at zero.
        /// </summary>
        public static settlement_options settle_options()
        {
            settlement_options s_o = new settlement_options { ach_ = true };

            // The result is compared with "Yes" below, case-sensitively; the other arguments only
            // supply the expected text, title and prompt lines shown to the user.
            string confirmMsg = validate.validateActions.confirmAction(
                "WIRE",
                "SELECT WIRE OR ACH FROM FACTORING (ACH IS THE DEFAULT)",
                $"For wire, enter 'WIRE' or for ach enter 'ACH' below",
                $"Type 'WIRE' or 'ACH' in capitals here, to proceed",
                "", "",
                false);

            if(confirmMsg == "Yes")
            {
                s_o.ach_ = false;
                s_o.wire_ = true;
            }

            return s_o;
        }

        /// <summary>
        /// Shows a small modal prompt built entirely in code and returns the DialogResult of the
        /// button that closed it. The ref value seeds the text box, and after the dialog closes it
        /// is overwritten with the box's text whether the user pressed OK or Cancel. Callers must
        /// therefore check the returned result before trusting value.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            form.BackColor = Color.AliceBlue;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            // Giving each button a DialogResult makes a click close the modal form and become
            // ShowDialog's return value, with no click handlers needed.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // Fixed pixel bounds lay out a 396 by 107 client area: the label on top, the text box
            // under it, and the two 75-pixel buttons side by side at the bottom right.
            label.SetBounds(9, 17, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            // AutoSize lets a long prompt widen the label; its right edge is read back after the
            // controls are added to decide the dialog width.
            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Width becomes the larger of 300 and the label's right edge plus 10. A label at x 9
            // that sizes to 200 pixels ends at 209, giving 219, so the dialog stays 300 wide; a
            // 450-pixel label ends at 459 and widens it to 469. The right-anchored text box and
            // buttons follow the new width.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel through these form-level buttons.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Copied from frmELNEBEX at the start of the constructor. When true, the tblLoads1 update,
        /// the statement upload and the FTP submission are skipped, and the package is still built
        /// and emailed.
        /// </summary>
        public bool running_a_test_or_training_on_factoring = false;
        /// <summary>
        /// Both fields are read from frmELNEBEX's static fields when the object is created, before
        /// the constructor body runs. doc_Destination is the root whose numbered subfolders hold
        /// the invoices (1001), the letter (1018), statements (1022) and logos (1029). _MC is the
        /// company key used in this object's SQL updates and schedule calls.
        /// </summary>
        private string doc_Destination = frmELNEBEX.doc_Destination;
        private string _MC = frmELNEBEX._MC;

        /// <summary>
        /// Both folder fields end up holding the same timestamped desktop folder, and the code
        /// below uses the two names interchangeably.
        /// </summary>
        private string factorPackageFolder = "";
        private string factoringPackFolder = "";
        /// <summary>
        /// Set to doc_Destination\1001\1001, which receives one text file per invoice number
        /// containing that number.
        /// </summary>
        private string invoiceWatcher = "";
        /// <summary>
        /// Running page count over every PDF merged for all invoices together. The generic schedule
        /// header prints "Page 1 of" ppgs + 1.
        /// </summary>
        private int ppgs = 0;
        /// <summary>
        /// Starts with a header line and gains the full path of each supporting PDF that could not
        /// be opened or merged.
        /// </summary>
        private string missingFfiles = "Missing files: \n";
        /// <summary>
        /// Database server time moved back five hours, or the local clock when the server value is
        /// unusable. It supplies the dates written into tblLoads1.
        /// </summary>
        private DateTime _now_CST;
        /// <summary>
        /// Static, so a delay loaded from tblListItems by one constructor stays in effect for later
        /// instances. The default is 25 000 ms, waited between an FTP upload pass and the next
        /// directory listing.
        /// </summary>
        public static int ftp_delay_before_rechecking_in_milliseconds = 25000;
        private int _since_last_use;
        private string factoringCompName;
        private string FNumberID="";
        private string factorStatement_Path = "";
        private string factorTemplate_Path = "";
        private string docCoreFundTemp;
        private string docTriumphTemp;
        private double grossFig;
        private string compNameFactorSt;
        /// <summary>
        /// Short-date text in the current culture, fixed when the object is created. It is printed
        /// as the date of assignment on the generated schedules.
        /// </summary>
        private string myNowNow = DateTime.Now.ToString("d");
        private string mgrName;
        private string mgrTitle;
        private string companyNickName;
        private string companyEmail;
        private string companyPhone;
        private int minimumDaysForNOA_Letter = 29;
        double InvGrossAmount;
        int numberOfInvoices;
        string thisScheduleXls = "";
        /// <summary>
        /// Paths of the per-invoice PDF copies placed in FTP_Files, in invoice order. The upload
        /// steps later add a schedule workbook and reorder the list.
        /// </summary>
        List<string> ftp_Files = new List<string>();
        /// <summary>
        /// Receives the reFactorThisOne argument once an invoice's load number matches it.
        /// </summary>
        string reFactorNow = "";

        string triumphLogo = "";
        string manageTrucksLogo = "";
        string advisoryFinancialLogo = "";

        factoringCompany factorCo;
        company c;
        /// <summary>
        /// Name and source path of the single statement that is copied into the package, written
        /// into tblLoads1 and uploaded.
        /// </summary>
        factoringCompany.FactoringStatementDocuments factor_Statement_toDB;

        List<sftpFiles> filesSent;
        /// <summary>
        /// Fixed log file of upload results. It is deleted when the object is built and again
        /// before an FTP run, each upload attempt appends a line, and the file is opened for the
        /// user when the worker completes.
        /// </summary>
        private string uploadRecorder = "C:\\TalneVik\\Carriers\\Files Uploaded.txt";
        /// <summary>
        /// Size and name of each file that failed to upload. After a retry pass it holds only the
        /// files that failed both times, and it is shown to the user when the worker completes.
        /// </summary>
        private List<string> uploadErrorOnThisFile = new List<string>();
        /// <summary>
        /// The upload worker for ID 1014 waits until this string is non-empty and clears it after
        /// the wait.
        /// </summary>
        private string Loves_Schedule_Done = "";

        /// <summary>
        /// Doubles backslashes and then single quotes so a value can sit inside a single-quoted SQL
        /// literal: O'Brien\x becomes O''Brien\\x. A null input gives null through ?., and
        /// string.Join later writes that as an empty element.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Builds a SELECT of invoice fields, by load number or, when no load numbers are given, by
        /// invoice number, and passes it to updateData.updateQRY. Load numbers win when both lists
        /// are filled. The method returns an empty string in every case.
        /// </summary>
        public static string reverseFactoring(
            List<string> load_numbers,
            List<string> invoice_numbers = null)
        {
            string reverseFactoring = "";
            string qry = "";
            if (load_numbers != null && load_numbers.Count > 0)
            {
                // Joining with "','" inside the surrounding quotes turns [A1, B2] into 'A1','B2'
                // within IN(...).
                string loadNumbers = string.Join("','", load_numbers.Select(n => escapeSql(n)).ToArray());
                // The correlated subquery takes the invoice address from the first tblBrokers row
                // whose BrName equals the load's broker; a broker with no row yields NULL.
                qry = $"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND LoadNumber IN('{ loadNumbers }')";
            }
            else if (invoice_numbers != null && invoice_numbers.Count > 0)
            {
                string invoiceNumbers = string.Join("','", invoice_numbers.Select(n => escapeSql(n)).ToArray());
                qry = $"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND LoadInvoiceNumber IN('{ invoiceNumbers }')";
            }

            // When both lists are null or empty, qry is still the empty string at this point.
            updateData.updateQRY(qry);

            return reverseFactoring;
        }

        /// <summary>
        /// Selects every load of the current company that is ready to factor, verifies its
        /// documents and runs the constructor in factoring mode. The possible results are "Not
        /// Authorized", "No loads were selected", "Missing Documents" or "Complete". "Complete"
        /// comes back once the constructor returns, including when it stopped early after listing
        /// invoices with errors.
        /// </summary>
        public static string createFactoringPackageNew()
        {
            // A false result from the account check stops the run before any query or folder is
            // created.
            bool isAccountValid = company.isAccountUpToDate(true);

            if (!isAccountValid)
            {
                try
                {
                    // Any failure while closing the loader is ignored, so the caller still gets
                    // "Not Authorized".
                    showAlert.getProcessingCounter("", ""); // close any open loader
                }
                catch { }

                return "Not Authorized";
            }

            // A load qualifies only when all of these hold: doNotFactor is null or shorter than
            // two characters; RateConfirmation and BOL hold their expected values; the invoice
            // amount is positive and nothing has been factored yet; the load date is after the
            // cutoff; a truck, trailer and first driver are set; and Cancelled is null or shorter
            // than two characters.
            DataTable loads = getData.get_dt($"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND (doNotFactor IS NULL OR LENGTH(doNotFactor) < 2) AND RateConfirmation = 'Confirmation' AND BOL = 'BOL' AND LoadInvoiceAmount > 0 AND LoadFactoredAmount = 0 AND LoadDate > '2020-01-01' AND LoadTruck IS NOT NULL AND LoadTrailer IS NOT NULL AND LoadDriver1 IS NOT NULL AND (Cancelled IS NULL OR LENGTH(Cancelled) < 2)");

            if (loads.Rows.Count < 1)
            {
                return "No loads were selected";
            }

            List<invoice> iii = new List<invoice>();
            // Each row becomes an invoice. The date is reparsed and rewritten as MM/dd/yyyy, the
            // amount is kept both as text and as a double for totals, and the broker address is
            // trimmed. A date or amount that does not parse throws out of this method.
            foreach (System.Data.DataRow d in loads.AsEnumerable())
            {
                iii.Add(new invoice
                {
                    lodNumber = d["LoadNumber"].ToString(),
                    invNumber = d["LoadInvoiceNumber"].ToString(),
                    invDate = DateTime.Parse(d["LoadInvoiceDate"].ToString()).ToString("MM/dd/yyyy"),
                    invAmount = d["LoadInvoiceAmount"].ToString(),
                    invBroker = d["Broker"].ToString(),
                    invBrokerAddr = d["BrokerAddress"].ToString().Trim(),
                    dollarAmount = double.Parse(d["LoadInvoiceAmount"].ToString())
                });
            }

            // Load numbers come from the rows actually returned and are escaped for the document
            // query below.
            List<string> l = iii.Select(iv => iv.lodNumber).ToList();
            string lds = string.Join("','", l.Select(n => escapeSql(n)));
            
            // A thereAreMissingFiles value of "Yes" stops the run before the constructor creates
            // any folder or file.
            getFactoringDocuments missingFiles = new getFactoringDocuments(l);

            if (missingFiles.thereAreMissingFiles == "Yes")
            {
                return "Missing Documents";
            }

            // docs1 becomes master_DT: up to 5000 non-cancelled loads of this company, used by the
            // constructor to look up a broker's factoring history. docs holds the tblTestDocs rows
            // of department 1001 for just these loads.
            DataTable docs1 = getData.get_dt("SELECT * FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (Cancelled IS NULL OR LENGTH(Cancelled) < 2) LIMIT 5000");
            DataTable docs = getData.get_dt($"SELECT * FROM tblTestDocs WHERE Doc_MC = '{ frmELNEBEX._MC }' AND Doc_Dept = '1001' AND LoadNumber IN('{ lds }')");

            // All the work (PDFs, database updates, then upload or email) happens inside this
            // constructor call; the object itself is not kept.
            new createFactoringPackage(docs1, docs, iii); //master_DT, masterDT_Docs
            return "Complete";
        }

        /// <summary>
        /// Follows the same flow as the parameterless overload, but for load numbers chosen by the
        /// caller and without the readiness filters. It runs the constructor in direct-billing
        /// mode, so folder, file and column names say DirectBilling instead of Factoring.
        /// </summary>
        public static string createFactoringPackageNew(List<string> loads)
        {
            bool isAccountValid = company.isAccountUpToDate(true);

            if (!isAccountValid)
            {
                try
                {
                    showAlert.getProcessingCounter("", ""); // close any open loader
                }
                catch { }

                return "Not Authorized";
            }

            // An empty list returns before any query runs. Load numbers that do not exist for this
            // company simply produce no rows.
            if (loads.Count < 1)
            {
                return "No loads were selected";
            }

            // Only the company and the load number filter this query, so cancelled or already
            // factored loads in the list are included.
            DataTable loads1 = getData.get_dt($"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND LoadNumber IN('{ string.Join("','", loads.Select(n => escapeSql(n)).ToArray()) }')");

            List<invoice> iii = new List<invoice>();
            foreach (System.Data.DataRow d in loads1.AsEnumerable())
            {
                iii.Add(new invoice
                {
                    lodNumber = d["LoadNumber"].ToString(),
                    invNumber = d["LoadInvoiceNumber"].ToString(),
                    invDate = DateTime.Parse(d["LoadInvoiceDate"].ToString()).ToString("MM/dd/yyyy"),
                    invAmount = d["LoadInvoiceAmount"].ToString(),
                    invBroker = d["Broker"].ToString(),
                    invBrokerAddr = d["BrokerAddress"].ToString().Trim(),
                    dollarAmount = double.Parse(d["LoadInvoiceAmount"].ToString())
                });
            }

            List<string> l = iii.Select(iv => iv.lodNumber).ToList();
            string lds = string.Join("','", l.Select(n => escapeSql(n)));

            getFactoringDocuments missingFiles = new getFactoringDocuments(l);

            if (missingFiles.thereAreMissingFiles == "Yes")
            {
                return "Missing Documents";
            }

            DataTable docs1 = getData.get_dt($"SELECT * FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND (Cancelled IS NULL OR LENGTH(Cancelled) < 2) LIMIT 5000");
            DataTable docs = getData.get_dt($"SELECT * FROM tblTestDocs WHERE Doc_MC = '{ frmELNEBEX._MC }' AND Doc_Dept = '1001' AND LoadNumber IN('{ lds }')");

            // The final true selects direct billing. reFactorThisOne and
            // send_minimumDaysForNOA_Letter are empty, so no stored re-factor invoice or letter is
            // merged.
            new createFactoringPackage(docs1, docs, iii, "", "", true); // master_DT, masterDT_Docs
            return "Complete";
        }

        /// <summary>
        /// Rebuilds a package for chosen loads, picked by load number or, when none are given, by
        /// invoice number; cancelled loads are excluded. Unlike the other entry points it does not
        /// require LoadFactoredAmount to be zero, so loads that were already factored can be
        /// packaged again.
        /// </summary>
        public static string createFactoringPackageReFactor(
            List<string> load_numbers,
            List<string> invoice_numbers = null
            )
        {
            bool isAccountValid = company.isAccountUpToDate(true);

            if (!isAccountValid)
            {
                try
                {
                    showAlert.getProcessingCounter("","");
                }
                catch { }

                return "Not Authorized";
            }

            string qry = "";
            if(load_numbers != null && load_numbers.Count > 0)
            {
                string loadNumbers = string.Join("','", load_numbers.Select(n => escapeSql(n)).ToArray());
                qry = $"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND LoadNumber IN('{ loadNumbers }') AND (Cancelled IS NULL OR LENGTH(Cancelled) < 2)";
            }
            else if (invoice_numbers != null && invoice_numbers.Count > 0)
            {
                string invoiceNumbers = string.Join("','", invoice_numbers.Select(n => escapeSql(n)).ToArray());
                qry = $"SELECT LoadInvoiceDate,LoadNumber,LoadInvoiceNumber,LoadInvoiceAmount,LoadBroker AS Broker,(SELECT BrokerLineAddressInvoice FROM tblBrokers WHERE BrName = LoadBroker LIMIT 1) AS BrokerAddress FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND LoadInvoiceNumber IN('{ invoiceNumbers }') AND (Cancelled IS NULL OR LENGTH(Cancelled) < 2)";
            }

            DataTable loads1 = getData.get_dt(qry);

            // No matching rows returns before the document check or the constructor runs.
            if (loads1.Rows.Count < 1)
            {
                return "No loads were selected";
            }

            List<invoice> iii = new List<invoice>();
            foreach (System.Data.DataRow d in loads1.AsEnumerable())
            {
                iii.Add(new invoice
                {
                    lodNumber = d["LoadNumber"].ToString(),
                    invNumber = d["LoadInvoiceNumber"].ToString(),
                    invDate = DateTime.Parse(d["LoadInvoiceDate"].ToString()).ToString("MM/dd/yyyy"),
                    invAmount = d["LoadInvoiceAmount"].ToString(),
                    invBroker = d["Broker"].ToString(),
                    invBrokerAddr = d["BrokerAddress"].ToString().Trim(),
                    dollarAmount = double.Parse(d["LoadInvoiceAmount"].ToString())
                });
            }

            // The document check runs on the load numbers of the returned rows, even when the
            // caller selected by invoice number.
            getFactoringDocuments missingFiles = new getFactoringDocuments(iii.Select(iv => iv.lodNumber).ToList());

            if (missingFiles.thereAreMissingFiles == "Yes")
            {
                return "Missing Documents";
            }

            // Here master_DT covers all loads of the company with Cancelled null, with no row
            // limit and no length test. masterDT_Docs covers all department 1001 documents of the
            // company, not just these loads.
            DataTable docs1 = getData.get_dt($"SELECT * FROM tblLoads1 WHERE LoadThisCo = '{ frmELNEBEX._MC }' AND Cancelled IS NULL");
            DataTable docs = getData.get_dt($"SELECT * FROM tblTestDocs WHERE Doc_MC = '{ frmELNEBEX._MC }' AND Doc_Dept = '1001'");

            // No reFactorThisOne is passed, so each invoice is merged from its standard
            // "-Invoice.pdf" file, as in a first package.
            new createFactoringPackage(docs1, docs, iii); //master_DT, masterDT_Docs
            return "Complete";
        }

        /// <summary>
        /// Performs the whole package run: settings and folders, one merged PDF per invoice, an
        /// invoices-only PDF, the schedule or statement, database and document updates, then FTP
        /// upload or email. master_DT and masterDT_Docs supply load and document rows. t_Invoices
        /// is summed and indexed, so it must not be null. reFactorThisOne set to "Yes_" plus a load
        /// number swaps in that load's newest stored invoice. A non-empty
        /// send_minimumDaysForNOA_Letter merges the letter after every invoice, and isDirectBilling
        /// selects direct billing.
        /// </summary>
        public createFactoringPackage(
            DataTable master_DT,
            DataTable masterDT_Docs,
            List<invoice> t_Invoices = null,
            string reFactorThisOne = "",
            string send_minimumDaysForNOA_Letter = "",
            bool isDirectBilling = false)
        {
            // The mode is read once here; it later gates the database update, the statement upload
            // and the FTP submission.
            running_a_test_or_training_on_factoring = frmELNEBEX.running_a_test_or_training_on_factoring;

            // GET THE SPEED INDEX FOR FILE CHECK DELAY
            DataTable dt_spFCTD = getData.get_dt("SELECT ListItem FROM tblListItems WHERE Category = 'FileCheckTimeDelayMilliSeconds'");
            if(dt_spFCTD.Rows.Count > 0)
            {
                // Only a positive integer replaces the delay. A missing row, non-numeric text or
                // zero keeps the current static value.
                if(int.TryParse(dt_spFCTD.Rows[0]["ListItem"].ToString(),out int spFCTD) && spFCTD > 0)
                {
                    ftp_delay_before_rechecking_in_milliseconds = spFCTD;
                }
            }

            factorCo = new factoringCompany();
            // company wraps the carrier's own details; factoringCompany wraps the selected
            // factoring company's ID, name, e-mail, credentials and integration flags.
            c = new company(getData.getCarrierInfo());
            // The database clock is read from a one-row query. If the text does not parse,
            // TryParse leaves _now_CST at DateTime.MinValue, which the cutoff test below sends to
            // the local-clock branch.
            DateTime.TryParse(getData.get_dt("SELECT CURRENT_TIMESTAMP() FROM tblThisCo LIMIT 1").Rows[0][0].ToString(), out _now_CST);

            // A server time after the cutoff is moved back five hours, so 18:00 becomes 13:00 the
            // same day. An unusable value falls back to the local clock, which is not shifted.
            if (_now_CST > new DateTime(2020, 1, 1))
            {
                _now_CST = _now_CST.AddHours(-5);
            }
            else
            {
                _now_CST = DateTime.Now;
            }

            // Each run gets a new folder under a fixed desktop subfolder, named with the local
            // time as MM.dd.yyyy hh.mm.ss tt plus " FactoringPackage" or " DirectBillingPackage".
            // Two runs in the same second therefore share a folder.
            factorCo.factorPackageFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + $"\\TalneVik\\{DateTime.Now.ToString("MM.dd.yyyy hh.mm.ss tt")} { (isDirectBilling ? "DirectBilling" : "Factoring") }Package";
            factorPackageFolder = factorCo.factorPackageFolder;
            factoringPackFolder = factorPackageFolder;

            FNumberID = factorCo.FNumberID;
            factoringCompName = factorCo.factorCompName;

            compNameFactorSt = c.compThisName;
            companyPhone = c.compPhone;
            mgrName = c.compMgrName;
            mgrTitle = c.compMgrTitle;

            // Creates the package folder, its FTP_Files subfolder and the upload log's folder;
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(factorPackageFolder))
            { Directory.CreateDirectory(factorPackageFolder); }

            if (!Directory.Exists(factorPackageFolder + "\\FTP_Files\\"))
            { Directory.CreateDirectory(factorPackageFolder + "\\FTP_Files\\"); }
            if (!Directory.Exists(new FileInfo(uploadRecorder).DirectoryName))
            { Directory.CreateDirectory(new FileInfo(uploadRecorder).DirectoryName); }
            // A leftover log from an earlier run is removed, so the log opened at the end covers
            // only this run. A file that cannot be deleted is left in place.
            if (File.Exists(uploadRecorder))
            {
                try
                {
                    File.Delete(uploadRecorder);
                }
                catch { }
            }

            // The watcher folder is created on demand; each invoice below appends its own number
            // to "<invoice number>.txt" here.
            invoiceWatcher = doc_Destination + "\\1001\\1001";
            if (!Directory.Exists(invoiceWatcher))
            { Directory.CreateDirectory(invoiceWatcher); }

            // Generated statements are written under folder 1022, and the logos used on the
            // schedules are read from folder 1029.
            factorStatement_Path = doc_Destination + "\\1022";
            factorTemplate_Path = doc_Destination + "\\1029";

            // grossFig and InvGrossAmount both hold the sum of dollarAmount; for example 1200.5
            // plus 800 gives 2000.5. factorCo.invoiceItems is the same list object as t_Invoices,
            // so changes to its items show through both.
            grossFig = t_Invoices.Sum(a => a.dollarAmount);
            int numberOfInvoices = t_Invoices.Count;
            this.numberOfInvoices = numberOfInvoices;
            InvGrossAmount = grossFig;
            factorCo.invoiceItems = t_Invoices;

            // NOA letter
            string noaLetter = doc_Destination + "\\1018\\NOA and Release Letter.pdf";
            string reFactorPath = "";

            // number of days since last use of factoring company
            _since_last_use = 0;

            // THE LOGO FOR TRIUMPH FACTORING COMPANY
            triumphLogo = doc_Destination + "\\1029\\TriumphLogo.jpg";
            manageTrucksLogo = doc_Destination + "\\1029\\TalneVik.jpg";
            advisoryFinancialLogo = doc_Destination + "\\1029\\AdvisoryFinancial.jpg";
            // This helper is not referenced again after construction. The letter's presence at
            // noaLetter is checked separately for each invoice below.
            ftp_Download_Doc download_NOA_and_ReleaseLetter = new ftp_Download_Doc("NOA and Release Letter.pdf", "1018");

            List<string> errRecord = new List<string>();
            string errMsg = "";
            int cCounttt = 0;
            // For each invoice the loop logs its number, builds the combined PDF in the package
            // folder, and copies it to FTP_Files. Any exception text goes into errMsg, which
            // becomes one errRecord entry for that invoice.
            foreach (invoice i in factorCo.invoiceItems)
            {
                errMsg = "";

                cCounttt = (cCounttt) + 1;

                // Progress text read by the main form, for example "Combining 2 of 5".
                frmELNEBEX.processingInvoice = $"Combining {cCounttt} of {factorCo.invoiceItems.Count}";

                // write lvl to txt file
                // ----------------------------------------------------------
                using (StreamWriter outputFile_d = File.AppendText(invoiceWatcher + "\\" + i.invNumber + ".txt"))
                {
                    outputFile_d.WriteLine(i.invNumber);
                }
                // The list of merged supporting PDFs is rebuilt from scratch on every run.
                i.invPODsFullPath = new List<string>();

                // The merged file is named "<invoice nickname> Invoice <number>.pdf" in the
                // package folder; FileMode.Create below overwrites an existing file of that name.
                string master_pdf_invFolder = factorPackageFolder + "\\" + c.compInvoiceNickName + " Invoice " + i.invNumber + ".pdf";
                i.combinedDocPath = master_pdf_invFolder;

                // Re-factor this next section
                string refactorThisPath = "";
                // Only the invoice whose load number follows "Yes_" uses a stored document name,
                // taken from the newest tblTestDocs row (Doc_Date descending) with this load and
                // invoice number.
                if (reFactorThisOne == "Yes_" + i.lodNumber)
                {
                    refactorThisPath = new DataView(masterDT_Docs, "LoadNumber = '" + i.lodNumber + "' AND OtherIDNumber = '" + i.invNumber + "'", "Doc_Date DESC", DataViewRowState.CurrentRows).ToTable().Rows[0]["Doc_Name"].ToString();
                    reFactorNow = reFactorThisOne;
                }

                try
                {
                    // Nested using blocks own the stream, document and PdfCopy. Each layer's catch
                    // appends the exception message to errMsg, so a failure anywhere skips the
                    // rest of this invoice but not the other invoices.
                    using (FileStream stream = new FileStream(master_pdf_invFolder, FileMode.Create))
                    {
                        try
                        {
                            using (iText.Document document = new iText.Document(iText.PageSize.A4))
                            {
                                try
                                {
                                    using (iTextPdf.PdfCopy pdf = new iTextPdf.PdfCopy(document, stream))
                                    {
                                        try
                                        {
                                            document.Open();
                                            string invPOD_LN_Match = (i.lodNumber + "-");

                                            // Supporting files are found by the name pattern
                                            // <anything>-<load number>-<kind>*.pdf. The other
                                            // lists are appended to the Conf list, so pages are
                                            // merged in the order Conf, TON, BOL, Lump, Other.
                                            List<string> fileListInv_CNF = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.lodNumber + "-Conf*.pdf").ToList();
                                            List<string> fileListInv_TON = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.lodNumber + "-TON*.pdf").ToList();
                                            List<string> fileListInv_BOL = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.lodNumber + "-BOL*.pdf").ToList();
                                            List<string> fileListInv_Lump = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.lodNumber + "-Lump*.pdf").ToList();
                                            List<string> fileListInv_Other = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.lodNumber + "-Other*.pdf").ToList();

                                            if (fileListInv_TON.Count > 0) { fileListInv_CNF.AddRange(fileListInv_TON.ToArray()); }
                                            if (fileListInv_BOL.Count > 0) { fileListInv_CNF.AddRange(fileListInv_BOL.ToArray()); }
                                            if (fileListInv_Lump.Count > 0) { fileListInv_CNF.AddRange(fileListInv_Lump.ToArray()); }
                                            if (fileListInv_Other.Count > 0) { fileListInv_CNF.AddRange(fileListInv_Other.ToArray()); }

                                            // Save the invoice to use in upload location
                                            // -------------------------------------------------
                                            string invoiceFull = "";

                                            if (refactorThisPath != "")
                                            {
                                                // With a stored re-factor name, any file in 1001
                                                // whose name ends with that document name is
                                                // accepted.
                                                foreach (string s in Directory.GetFiles(doc_Destination + "\\1001", "*" + refactorThisPath))
                                                {
                                                    if (new FileInfo(s).Length > 10)
                                                    {
                                                        // invoice
                                                        try
                                                        {
                                                            invoiceFull = s;
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Otherwise the invoice is the file named
                                                // <anything>-<invoice number>-Invoice.pdf.
                                                foreach (string s in Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.invNumber + "-Invoice.pdf"))
                                                {
                                                    if (new FileInfo(s).Length > 10)
                                                    {
                                                        // invoice
                                                        try
                                                        {
                                                            invoiceFull = s;
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                            }
                                            // -------------------------------------------------

                                            iTextPdf.PdfReader reader1 = new iTextPdf.PdfReader(invoiceFull);
                                            // This static PdfReader flag lets readers open
                                            // owner-password-protected PDFs. Set here, it takes
                                            // effect for the readers opened after this first one.
                                            iTextPdf.PdfReader.AllowOpenWithFullPermissions = true;

                                            // Only a found invoice is merged and recorded as
                                            // invoiceFullPath_Final, and the letter is considered
                                            // only inside this branch, so its pages sit directly
                                            // after the invoice pages.
                                            if (!string.IsNullOrWhiteSpace(invoiceFull))
                                            {
                                                pdf.AddDocument(reader1);
                                                i.invoiceFullPath_Final = invoiceFull;

                                                if (File.Exists(noaLetter))
                                                {
                                                    DateTime todate = _now_CST.AddDays(-90);
                                                    DataRow[] dr = master_DT.Select("LoadBroker = '" + i.invBroker.Replace("'", "''") + "' AND NOT LoadFactoringStatementAddress = NULL", "LoadFactoredDate DESC");
                                                    if (dr.Count() > 0)
                                                    {
                                                        DateTime.TryParse(dr[0]["LoadFactoredDate"].ToString(), out DateTime lastFactored);
                                                    }

                                                    // The letter is appended whenever
                                                    // send_minimumDaysForNOA_Letter is non-empty and the
                                                    // file exists; the parameter's text is not parsed.
                                                    if (!string.IsNullOrWhiteSpace(send_minimumDaysForNOA_Letter))
                                                    {
                                                        iTextPdf.PdfReader reader2 = new iTextPdf.PdfReader(noaLetter);
                                                        iTextPdf.PdfReader.AllowOpenWithFullPermissions = true;
                                                        pdf.AddDocument(reader2);
                                                        ppgs = ppgs + reader2.NumberOfPages;
                                                    }
                                                }
                                            }

                                            // ppgs keeps growing across invoices. Two invoices of
                                            // one page each, each with a two-page BOL, leave ppgs
                                            // at 6, so the generic schedule header reads "Page 1
                                            // of 7".
                                            ppgs = ppgs + reader1.NumberOfPages;
                                            foreach (string s in fileListInv_CNF)
                                            {
                                                // A file is merged only when "<load number>-"
                                                // appears after the first character of its full path
                                                // and its name has no "-Invoice". The second test
                                                // keeps invoice PDFs that also match a supporting
                                                // pattern from being added twice.
                                                int l = s.IndexOf(invPOD_LN_Match);
                                                if (l > 0)
                                                {
                                                    if (!new FileInfo(s).Name.Contains("-Invoice"))
                                                    {
                                                        try
                                                        {
                                                            i.invPODsFullPath.Add(s);
                                                            iTextPdf.PdfReader reader2 = new iTextPdf.PdfReader(s);
                                                            iTextPdf.PdfReader.AllowOpenWithFullPermissions = true;
                                                            pdf.AddDocument(reader2);
                                                            ppgs = ppgs + reader2.NumberOfPages;
                                                        }
                                                        catch (Exception)
                                                        {
                                                            // A supporting file that cannot be read is recorded
                                                            // in missingFfiles and skipped, and the rest of the
                                                            // invoice still merges.
                                                            missingFfiles = missingFfiles + (s.Length > 0 ? s + "\n" : "");
                                                        }
                                                    }
                                                }
                                            }

                                            // Closing the document writes the PDF trailer, and by
                                            // iText's default it also closes the output stream.
                                            // That completes the file before it is copied to the
                                            // upload folder.
                                            if (document != null)
                                            {
                                                document.Close();
                                            }

                                            // add documents to the uploading folder
                                            try
                                            {
                                                // The upload copy is named just "<invoice
                                                // number>.pdf". Its path is added to ftp_Files
                                                // before the copy, and a copy error, such as an
                                                // existing file, is swallowed.
                                                string _packagePath = factorPackageFolder + "\\FTP_Files\\" + i.invNumber + ".pdf";
                                                ftp_Files.Add(_packagePath);
                                                File.Copy(i.combinedDocPath, _packagePath);
                                            }
                                            catch { }
                                        }
                                        catch (Exception ex)
                                        {
                                            string _msg = ex.Message;
                                            errMsg = errMsg + $"  {_msg}\n";
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // handle exception
                                    errMsg = errMsg + $"  {ex.Message}\n";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // handle exception
                            errMsg = errMsg + $"  {ex.Message}\n";
                        }

                    }
                }
                catch (Exception ex)
                {
                    // handle exception
                    errMsg = errMsg + $"  {ex.Message}\n";
                }

                // An entry is recorded only when at least one layer caught an exception for this
                // invoice; it names the load and invoice numbers and lists the messages.
                if (!string.IsNullOrWhiteSpace(errMsg))
                {
                    errRecord.Add($"LoadNumber: {i.lodNumber}   InvoiceNumber: {i.invNumber}\n  {errMsg}");
                }
            }

            // If any invoice failed, a single message lists them all and the constructor returns.
            // No schedule, database update, upload or email happens, though the merged PDFs
            // already written stay in the folder.
            if (errRecord.Count > 0)
            {
                showAlert.msg_Info(string.Join("\n\n", errRecord), "INVOICES WITH ERRORS");
                return;
            }
            
            // Opens the package folder for the user; any failure to open it is ignored.
            try { Helper.openWithShell(factorCo.factorPackageFolder); } catch { }

            // save the new package
            string combinedDocPath1 = factoringPackFolder + "\\InvoicesOnly.pdf"; //InvoicesOnly
            thisScheduleXls = combinedDocPath1;

            using (FileStream stream = new FileStream(combinedDocPath1, FileMode.Create))
            {
                using (iText.Document document = new iText.Document(iText.PageSize.A4))
                {
                    using (iTextPdf.PdfCopy pdf = new iTextPdf.PdfCopy(document, stream))
                    {
                        document.Open();

                        foreach (invoice i in factorCo.invoiceItems)
                        {
                            // Unlike the merge step, this always takes the first standard
                            // "-Invoice.pdf" match, even for a re-factored invoice, and overwrites
                            // invoiceFullPath_Final with it.
                            string[] invPDF_Find = Directory.GetFiles(doc_Destination + "\\1001", "*-" + i.invNumber + "-Invoice.pdf");
                            string invPDF = "";

                            try
                            {
                                // No match makes the index throw; the user sees the invoice number
                                // in a message box, and that invoice is left out of this PDF.
                                invPDF = invPDF_Find[0];
                            }
                            catch
                            {
                                MessageBox.Show(i.invNumber, "INVOICE WITH ERRORS");
                            }

                            if (!string.IsNullOrWhiteSpace(invPDF))
                            {
                                // save the invoice completely to use in another circumstance
                                i.invoiceFullPath_Final = invPDF;
                                iTextPdf.PdfReader reader = new iTextPdf.PdfReader(invPDF);
                                iTextPdf.PdfReader.AllowOpenWithFullPermissions = true;
                                pdf.AddDocument(reader);
                            }
                        }
                        if (document != null)
                        {
                            document.Close();
                        }
                    }

                }
            }

            string factoringStatementPath;
            // Name format is MMddyyyy, then the count padded to three digits, then the total in
            // cents padded to eight digits, then " - FactoringStatement.pdf". Three invoices
            // totalling 1234.56 give the date text followed by "00300123456 -
            // FactoringStatement.pdf"; in direct billing the suffix is
            // "DirectBillingStatement.pdf".
            factoringStatementPath = DateTime.Now.ToString("MMddyyyy") + numberOfInvoices.ToString("00#") + (grossFig * 100).ToString("0000000#") + " - " + (isDirectBilling ? "DirectBilling" : "Factoring") + "Statement.pdf";
            
            try
            {
                // The full statement path is stored only on the first invoice. An empty list makes
                // the index throw, and this step is skipped.
                factorCo.invoiceItems[0].factoringStatementFullPath = $"{factorStatement_Path}\\{factoringStatementPath}";
            }
            catch { }

            // create the schedule of accounts and statement
            factorCo.factorStatements = new List<string>();

            // new factoring companies will follow the triumph standard
            // for non-standardized companies, we can do the normal operation for all
            
            List<string> new_fcos_format = "1015,1016".Split(',').ToList();
            // Direct billing always uses its own schedule. Otherwise FNumberID selects a dedicated
            // schedule method, and any ID not listed falls through to the generic schedule of
            // accounts built below. Each call receives the company key, name, formatted phone and
            // the statement file name.
            if (isDirectBilling)
            { directBillingSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1006")
            { gulfCreditSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1007")
            { integraFunding(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1002")
            { triumphSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1009")
            { Pay4FreightSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1004")
            { RTSFinancialSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1013")
            { BAM_CapitalSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1012")
            { phoenixCapitalSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (FNumberID == "1014")
            { Loves_Schedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else if (new_fcos_format.Contains(FNumberID))
            { generalBillingSchedule(_MC, compNameFactorSt, format.phoneFormat(companyPhone), factoringStatementPath); }
            else
            {
                // don't move the factoring statment if it's to be sent to an external ftp - 
                // this is only necessary for the CLAUSE method below (to not create permission errors)
                string factoringStatement = factorStatement_Path + "\\" + factoringStatementPath;
                if (FNumberID == "1004")
                {
                    factoringStatement = factorStatement_Path + "\\" + factoringStatementPath.Replace("FactoringStatement", "FactoringStatement-2");
                }

                if (reFactorNow == "Yes" && File.Exists(factoringStatement))
                {
                    File.Move(factoringStatement, factoringStatement.Replace(".pdf", "-old-" + DateTime.Now.ToString("MMddyyyyhhmmsstt") + ".pdf"));
                }

                // Relative column widths that sum to 28. Over the locked 500-point table width the
                // broker column gets 10/28, about 179 points, and each date or invoice column
                // about 62.5 points.
                float[] widths_factoringStatement = new float[] { 10f, 3.5f, 3.5f, 5f, 6f };
                // Letter page with 20-point left and right margins, 55 points at the top and 35 at
                // the bottom.
                iText.Document doc_fcoSt = new iText.Document(iText.PageSize.Letter, 20, 20, 55, 35);

                // FileMode.Create replaces any statement of the same name, for example from a
                // second run on the same day with the same count and total.
                FileStream fsSt_fcoSt = new FileStream(factoringStatement, FileMode.Create);
                iTextPdf.PdfWriter writerSt_fcoSt = iTextPdf.PdfWriter.GetInstance(doc_fcoSt, fsSt_fcoSt);

                doc_fcoSt.Open();

                string logoPath = string.Empty;

                if (FNumberID == "1002")
                {
                    logoPath = triumphLogo;
                }
                else if (FNumberID == "1003")
                {
                    logoPath = advisoryFinancialLogo;
                }

                // The logo is drawn only when a file exists at the chosen path; with no logo for
                // the ID, logoPath stays empty and File.Exists returns false.
                if (File.Exists(logoPath))
                {
                    iText.Image image = iText.Image.GetInstance(logoPath);
                    image.ScaleToFit(140f, 175f);

                    // Position the Image 
                    image.SetAbsolutePosition(doc_fcoSt.PageSize.Width - 20 - 540, doc_fcoSt.PageSize.Height - 20 - 56);

                    doc_fcoSt.Add(image);
                }

                iText.Phrase phrase = null;
                iTextPdf.PdfPCell cell = null;
                iTextPdf.PdfPTable table = null;

                // The leading spaces push the title to the right, because the paragraph itself has
                // no alignment set.
                phrase = new iText.Phrase("                                                                                                                 SCHEDULE OF ACCOUNTS", new iText.Font(iText.Font.HELVETICA, 12, iText.Font.BOLD, iText.BaseColor.Black));
                doc_fcoSt.Add(new iText.Paragraph(phrase));

                var pageTable = new iTextPdf.PdfPTable(5);
                pageTable.SpacingBefore = 14f;
                pageTable.TotalWidth = 500f;
                pageTable.LockedWidth = true;

                // When factoringCompName equals the hard-coded full company name, the header reads
                // "Page 1 of 1". Otherwise it counts this page plus every merged page, ppgs + 1.
                var _pageTable = new iTextPdf.PdfPCell(new iText.Phrase($"Page 1 of {(factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? 1 : ppgs + 1)}", new iText.Font(iText.Font.HELVETICA, 11, iText.Font.BOLD, iText.BaseColor.Black)));
                _pageTable.BackgroundColor = new iText.BaseColor(255, 255, 255);
                _pageTable.BorderColor = new iText.BaseColor(255, 255, 255);
                _pageTable.Colspan = 5;
                _pageTable.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                pageTable.AddCell(_pageTable);

                // Other factoring companies also get a TO/FROM line naming the factoring company
                // and this carrier.
                if (factoringCompName != "TRIUMPH BUSINESS CAPITAL LLC")
                {
                    _pageTable = new iTextPdf.PdfPCell(new iText.Phrase($"TO: {factoringCompName}           FROM:  {compNameFactorSt}", new iText.Font(iText.Font.HELVETICA, 11, iText.Font.BOLD, iText.BaseColor.Black)));
                    _pageTable.BackgroundColor = new iText.BaseColor(255, 255, 255);
                    _pageTable.BorderColor = new iText.BaseColor(255, 255, 255);
                    _pageTable.Colspan = 5;
                    _pageTable.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    pageTable.AddCell(_pageTable);
                }

                doc_fcoSt.Add(pageTable);

                table = new iTextPdf.PdfPTable(5);
                table.TotalWidth = 500f;
                table.LockedWidth = true;
                table.SetWidths(widths_factoringStatement);
                table.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.SpacingBefore = 23f;
                table.SpacingAfter = 4f;

                // Header --- Header --- Header
                var f1 = new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black);
                var f1Br = new iText.Font(iText.Font.HELVETICA, 10, iText.Font.NORMAL, iText.BaseColor.Black);
                // The first heading set is used only for ID 1002; every other ID gets the broker
                // and load-number wording.
                string[] t_hdr_fcoSt = { "DTR_NAME", "INVOICE#", "INV_DATE", "PO", "INVAMT" };

                if (FNumberID != "1002")
                {
                    t_hdr_fcoSt = new string[] { "BROKER NAME", "INVOICE#", "INV_DATE", "LOAD NUMBER", "AMOUNT" };
                }

                for (int i = 0; i <= 4; i++)
                {
                    iTextPdf.PdfPCell cellDetailHdr = new iTextPdf.PdfPCell();
                    switch (i)
                    {
                        case 10:
                        case 30:
                        case 50:
                            {
                                cellDetailHdr = new iTextPdf.PdfPCell(new iText.Phrase(t_hdr_fcoSt[i], f1Br));
                                cellDetailHdr.Border = 0;
                                cellDetailHdr.BorderWidthBottom = 1;
                                if (FNumberID != "1002")
                                {
                                    cellDetailHdr.HorizontalAlignment = 0;
                                }
                                table.AddCell(cellDetailHdr);
                                break;
                            }
                        default:
                            {
                                // Header cells get a light gray background. For IDs other than
                                // 1002 they are left aligned with a 2-point indent, except the
                                // amount column, which is right aligned; ID 1002 centres them.
                                cellDetailHdr = new iTextPdf.PdfPCell(new iText.Phrase(t_hdr_fcoSt[i], f1));
                                cellDetailHdr.BackgroundColor = iText.BaseColor.LightGray;
                                if (FNumberID != "1002")
                                {
                                    cellDetailHdr.HorizontalAlignment = 0;
                                    cellDetailHdr.Indent = 2f;
                                }
                                else
                                {
                                    cellDetailHdr.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                                }

                                if (FNumberID != "1002" && i == 4)
                                {
                                    cellDetailHdr.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                                }
                                cellDetailHdr.RightIndent = 10f;
                                table.AddCell(cellDetailHdr);
                                break;
                            }
                    }
                }
                // Header --- Header --- Header

                // Try on Invoices until one remains --- Try on Invoices until one remains
                for (int k = 1; k <= Math.Max(30, numberOfInvoices); k++)
                {
                    if (k <= numberOfInvoices)
                    {
                        invoice ky = factorCo.invoiceItems[k - 1];

                        cell = new iTextPdf.PdfPCell(new iText.Phrase(ky.invBroker, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        cell.Indent = 2f;
                        table.AddCell(cell);

                        cell = new iTextPdf.PdfPCell(new iText.Phrase(ky.invNumber, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        cell.Indent = 2f;
                        table.AddCell(cell);

                        cell = new iTextPdf.PdfPCell(new iText.Phrase(ky.invDate, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        cell.Indent = 2f;
                        table.AddCell(cell);

                        cell = new iTextPdf.PdfPCell(new iText.Phrase(ky.lodNumber, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        cell.Indent = 2f;
                        table.AddCell(cell);

                        // Any "$" is stripped and the amount is reformatted as currency in the
                        // current culture, so "$1250" shows as $1,250.00 under en-US. Text that is
                        // not a number throws here.
                        cell = new iTextPdf.PdfPCell(new iText.Phrase(Convert.ToDouble((ky.invAmount.Replace("$", "").Trim())).ToString("C2"), new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                        cell.RightIndent = 10f;
                        table.AddCell(cell);
                    }
                    else
                    {
                        for (int r = 1; r <= 5; r++)
                        {
                            cell = new iTextPdf.PdfPCell(new iText.Phrase(" ", new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                            table.AddCell(cell);
                        }
                    }
                }
                // A borderless full-width spacer separates the invoice rows from the footer.
                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 5;
                cell.Border = 0;
                table.AddCell(cell);
                // Try on Invoices until one remains --- Try on Invoices until one remains

                // Footer --- Footer --- Footer
                cell = new iTextPdf.PdfPCell(new iText.Phrase($"{ numberOfInvoices }  { (numberOfInvoices == 1 ? "INVOICE" : "INVOICES")} - THIS SCHEDULE:"));
                cell.Border = 0;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // The total is the raw double rather than currency-formatted text, so 2000.5
                // prints as "$  2000.5".
                cell = new iTextPdf.PdfPCell(new iText.Phrase("$  " + InvGrossAmount.ToString()));
                cell.BorderWidth = 1.25f;
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                cell.Colspan = 1;
                table.AddCell(cell);

                // The assignment text names the factoring company twice. For the hard-coded full
                // company name it uses a fixed longer legal wording first and then a short form.
                iText.Phrase ph = new iText.Phrase("For valuable consideration, receipt of which is hereby acknowledged, the undersigned hereby SELLS, assigns, sets over and transfers to " + (factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? "Advance Business Capital LLC d/b/a Triumph Business Capital (\"TRIUMPH\")" : factoringCompName) + ", its successors or assigns, all its rights, title and interest in and to the invoices listed above, including all monies due or to become due thereon, all in accordance with and pursuant to the Factoring and Security Agreement now existing by and between the undersigned and " + (factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? "TRIUMPH" : factoringCompName) + ", the conditions, representations, warranties and agreements of which are made part of this SALE and assignment and incorporated herein by reference.", new iText.Font(iText.Font.HELVETICA, 8.25f, iText.Font.NORMAL, iText.BaseColor.Black));
                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 5;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(ph);
                cell.Colspan = 5;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 5;
                cell.Border = 0;
                table.AddCell(cell);

                // Each row of the signature block fills all five columns: 5; 2 + 3; 2 + 1 + 2; 2 +
                // 1 + 2. PdfPTable renders only completed rows, so a Colspan change that is not
                // rebalanced drops that trailing row.
                cell = new iTextPdf.PdfPCell(new iText.Phrase("Company Name", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                cell.Colspan = 5;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(compNameFactorSt));
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 3;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase("Authorization Signature", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                cell.Colspan = 2;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 1;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase("Date of Assignment", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                cell.Colspan = 2;
                cell.Border = 0;
                table.AddCell(cell);

                // The manager's name sits under the signature label, and the creation-time date
                // text sits under "Date of Assignment".
                cell = new iTextPdf.PdfPCell(new iText.Phrase(mgrName));
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                cell.Colspan = 1;
                cell.Border = 0;
                table.AddCell(cell);

                cell = new iTextPdf.PdfPCell(new iText.Phrase(myNowNow));
                cell.Colspan = 2;
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                // Footer --- Footer --- Footer

                doc_fcoSt.Add(table);

                // Closing the document writes the file. Its path is the only entry the generic
                // branch adds to factorStatements.
                doc_fcoSt.Close();
                factorCo.factorStatements.Add(factoringStatement);
            }

            // One recorded statement is used as is; several are merged by
            // ManageDocuments.combineDocuments into one file. In both cases the database name is
            // "<DateTime.Now.Ticks>-Factoring Statement.pdf" or "-Direct Billing Statement.pdf",
            // so it changes on every run.
            if (factorCo.factorStatements != null)
            {
                if (factorCo.factorStatements.Count == 1)
                {
                    factor_Statement_toDB = new factoringCompany.FactoringStatementDocuments
                    {
                        sourceStatementFullPath = factorCo.factorStatements[0],
                        doc_name_for_DB = $"{ DateTime.Now.Ticks }-{ (isDirectBilling ? "Direct Billing" : "Factoring")} Statement.pdf"
                    };
                }
                else if (factorCo.factorStatements.Count > 1)
                {
                    string comboFactoringStatement = ManageDocuments.combineDocuments(factorCo.factorStatements);

                    factor_Statement_toDB = new factoringCompany.FactoringStatementDocuments
                    {
                        sourceStatementFullPath = comboFactoringStatement,
                        doc_name_for_DB = $"{ DateTime.Now.Ticks }-{ (isDirectBilling ? "Direct Billing" : "Factoring")} Statement.pdf"
                    };
                }
            }

            // These five IDs also get a formatted copy of the schedule, named by inserting "-Ext"
            // into the statement name. For 1004 the name also gains "-2", giving
            // "FactoringStatement-2-Ext". The copy uses the generic layout and is copied into the
            // package as FactoringStatementFormatted.pdf.
            if (FNumberID == "1002" || FNumberID == "1003" || FNumberID == "1004" || FNumberID == "1005" || FNumberID == "1008")
            {
                string factoringStatement2 = factoringStatementPath.Replace("FactoringStatement", "FactoringStatement-Ext");
                reFactorPath = factorStatement_Path + "\\" + factoringStatement2;
                if (FNumberID == "1004")
                {
                    reFactorPath = factorStatement_Path + "\\" + factoringStatement2.Replace("FactoringStatement", "FactoringStatement-2");
                }

                if (reFactorNow == "Yes" && File.Exists(reFactorPath))
                {
                    File.Move(reFactorPath, reFactorPath.Replace(".pdf", "-old-" + DateTime.Now.ToString("MMddyyyyhhmmsstt") + ".pdf"));
                }

                // The layout repeats the generic schedule: the same widths, margins and logo
                // placement, and the same "Page 1 of" rule based on ppgs.
                float[] widths = new float[] { 10f, 3.5f, 3.5f, 5f, 6f };
                iText.Document doc = new iText.Document(iText.PageSize.Letter, 20, 20, 55, 35);

                // FileMode.Create replaces an earlier file of the same computed name in the
                // statements folder.
                FileStream fs = new FileStream(reFactorPath, FileMode.Create);
                iTextPdf.PdfWriter writer = iTextPdf.PdfWriter.GetInstance(doc, fs);

                doc.Open();

                string fcoLogoPath = string.Empty;

                if (FNumberID == "1002")
                {
                    fcoLogoPath = triumphLogo;
                }
                else if (FNumberID == "1003")
                {
                    fcoLogoPath = advisoryFinancialLogo;
                }

                if (File.Exists(fcoLogoPath))
                {
                    iText.Image image = iText.Image.GetInstance(fcoLogoPath);
                    image.ScaleToFit(140f, 175f);

                    // Position the Image 
                    image.SetAbsolutePosition(doc.PageSize.Width - 20 - 540, doc.PageSize.Height - 20 - 56);

                    doc.Add(image);
                }

                iText.Phrase _phrase = null;
                iTextPdf.PdfPCell _cell = null;
                iTextPdf.PdfPTable _table = null;

                _phrase = new iText.Phrase("                                                                                                                 SCHEDULE OF ACCOUNTS", new iText.Font(iText.Font.HELVETICA, 12, iText.Font.BOLD, iText.BaseColor.Black));
                doc.Add(new iText.Paragraph(_phrase));

                var _pageTable = new iTextPdf.PdfPTable(5);
                _pageTable.SpacingBefore = 14f;
                _pageTable.TotalWidth = 500f;
                _pageTable.LockedWidth = true;

                _cell = new iTextPdf.PdfPCell(new iText.Phrase($"Page 1 of {(factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? 1 : ppgs + 1)}", new iText.Font(iText.Font.HELVETICA, 11, iText.Font.BOLD, iText.BaseColor.Black)));
                _cell.BackgroundColor = new iText.BaseColor(255, 255, 255);
                _cell.BorderColor = new iText.BaseColor(255, 255, 255);
                _cell.Colspan = 5;
                _cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                _pageTable.AddCell(_cell);

                if (factoringCompName != "TRIUMPH BUSINESS CAPITAL LLC")
                {
                    _cell = new iTextPdf.PdfPCell(new iText.Phrase($"TO: {factoringCompName}           FROM:  {compNameFactorSt}", new iText.Font(iText.Font.HELVETICA, 11, iText.Font.BOLD, iText.BaseColor.Black)));
                    _cell.BackgroundColor = new iText.BaseColor(255, 255, 255);
                    _cell.BorderColor = new iText.BaseColor(255, 255, 255);
                    _cell.Colspan = 5;
                    _cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    _pageTable.AddCell(_cell);
                }
                doc.Add(_pageTable);

                _table = new iTextPdf.PdfPTable(5);
                _table.TotalWidth = 500f;
                _table.LockedWidth = true;
                _table.SetWidths(widths);
                _table.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                _table.SpacingBefore = 23f;
                _table.SpacingAfter = 4f;

                // Header --- Header --- Header
                var fc1 = new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black);
                var fc1Br = new iText.Font(iText.Font.HELVETICA, 10, iText.Font.NORMAL, iText.BaseColor.Black);
                // As in the generic schedule, only ID 1002 keeps the first heading set.
                string[] t_hdr = { "DTR_NAME", "INVOICE#", "INV_DATE", "PO", "INVAMT" };

                if (FNumberID != "1002")
                {
                    t_hdr = new string[] { "BROKER NAME", "INVOICE#", "INV_DATE", "LOAD NUMBER", "AMOUNT" };
                }

                for (int i = 0; i <= 4; i++)
                {
                    iTextPdf.PdfPCell cellDetailHdr = new iTextPdf.PdfPCell();
                    switch (i)
                    {
                        case 10:
                        case 30:
                        case 50:
                            {
                                cellDetailHdr = new iTextPdf.PdfPCell(new iText.Phrase(t_hdr[i], fc1Br));
                                cellDetailHdr.Border = 0;
                                cellDetailHdr.BorderWidthBottom = 1;
                                if (FNumberID != "1002")
                                {
                                    cellDetailHdr.HorizontalAlignment = 0;
                                }
                                _table.AddCell(cellDetailHdr);
                                break;
                            }
                        default:
                            {
                                cellDetailHdr = new iTextPdf.PdfPCell(new iText.Phrase(t_hdr[i], fc1));
                                cellDetailHdr.BackgroundColor = iText.BaseColor.LightGray;
                                if (FNumberID != "1002")
                                {
                                    cellDetailHdr.HorizontalAlignment = 0;
                                    cellDetailHdr.Indent = 2f;
                                }
                                else
                                {
                                    cellDetailHdr.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                                }

                                if (FNumberID != "1002" && i == 4)
                                {
                                    cellDetailHdr.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                                }

                                cellDetailHdr.RightIndent = 10f;
                                _table.AddCell(cellDetailHdr);
                                break;
                            }
                    }
                }
                // Header --- Header --- Header

                // Try on Invoices until one remains --- Try on Invoices until one remains
                for (int k = 1; k <= Math.Max(30, numberOfInvoices); k++)
                {
                    if (k <= numberOfInvoices)
                    {
                        // Rows come from t_Invoices, the same list object as
                        // factorCo.invoiceItems, so their order and content match the other
                        // schedule.
                        invoice i = t_Invoices[k - 1];

                        _cell = new iTextPdf.PdfPCell(new iText.Phrase(i.invBroker, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        _cell.Indent = 2f;
                        _table.AddCell(_cell);

                        _cell = new iTextPdf.PdfPCell(new iText.Phrase(i.invNumber, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        _cell.Indent = 2f;
                        _table.AddCell(_cell);

                        _cell = new iTextPdf.PdfPCell(new iText.Phrase(i.invDate, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        _cell.Indent = 2f;
                        _table.AddCell(_cell);

                        _cell = new iTextPdf.PdfPCell(new iText.Phrase(i.lodNumber, new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        _cell.Indent = 2f;
                        _table.AddCell(_cell);

                        // As above, the amount loses any "$" and is shown as culture currency; a
                        // non-numeric amount throws and ends the constructor.
                        _cell = new iTextPdf.PdfPCell(new iText.Phrase(Convert.ToDouble((i.invAmount.Replace("$", "").Trim())).ToString("C2"), new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                        _cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                        _cell.RightIndent = 10f;
                        _table.AddCell(_cell);
                    }
                    else
                    {
                        for (int r = 1; r <= 5; r++)
                        {
                            _cell = new iTextPdf.PdfPCell(new iText.Phrase(" ", new iText.Font(iText.Font.HELVETICA, 9, iText.Font.NORMAL, iText.BaseColor.Black)));
                            _table.AddCell(_cell);
                        }
                    }
                }

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 5;
                _cell.Border = 0;
                _table.AddCell(_cell);
                // Try on Invoices until one remains --- Try on Invoices until one remains

                // Footer --- Footer --- Footer
                _cell = new iTextPdf.PdfPCell(new iText.Phrase($"{ numberOfInvoices }  { (numberOfInvoices == 1 ? "INVOICE" : "INVOICES")} - THIS SCHEDULE:"));
                _cell.Border = 0;
                _cell.Colspan = 4;
                _cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                _table.AddCell(_cell);

                // Same raw-double total as the generic schedule, for example "$  2000.5".
                _cell = new iTextPdf.PdfPCell(new iText.Phrase("$  " + InvGrossAmount.ToString()));
                _cell.BorderWidth = 1.25f;
                _cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                _cell.Colspan = 1;
                _table.AddCell(_cell);

                iText.Phrase ph = new iText.Phrase("For valuable consideration, receipt of which is hereby acknowledged, the undersigned hereby SELLS, assigns, sets over and transfers to " + (factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? "Advance Business Capital LLC d/b/a Triumph Business Capital (\"TRIUMPH\")" : factoringCompName) + ", its successors or assigns, all its rights, title and interest in and to the invoices listed above, including all monies due or to become due thereon, all in accordance with and pursuant to the Factoring and Security Agreement now existing by and between the undersigned and " + (factoringCompName == "TRIUMPH BUSINESS CAPITAL LLC" ? "TRIUMPH" : factoringCompName) + ", the conditions, representations, warranties and agreements of which are made part of this SALE and assignment and incorporated herein by reference.", new iText.Font(iText.Font.HELVETICA, 8.25f, iText.Font.NORMAL, iText.BaseColor.Black));
                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 5;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(ph);
                _cell.Colspan = 5;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 5;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase("Company Name", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                _cell.Colspan = 5;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(compNameFactorSt));
                _cell.Colspan = 2;
                _cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 3;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase("Authorization Signature", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                _cell.Colspan = 2;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 1;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase("Date of Assignment", new iText.Font(iText.Font.HELVETICA, 7.50f, iText.Font.NORMAL, iText.BaseColor.Black)));
                _cell.Colspan = 2;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(mgrName));
                _cell.Colspan = 2;
                _cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(" "));
                _cell.Colspan = 1;
                _cell.Border = 0;
                _table.AddCell(_cell);

                _cell = new iTextPdf.PdfPCell(new iText.Phrase(myNowNow));
                _cell.Colspan = 2;
                _cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                _table.AddCell(_cell);
                // Footer --- Footer --- Footer

                doc.Add(_table);
                doc.Close();

                if (File.Exists(reFactorPath))
                {
                    try
                    {
                        // The copy is placed in the package only once; if
                        // FactoringStatementFormatted.pdf already exists, the error is ignored.
                        File.Copy(reFactorPath, factoringPackFolder + "\\FactoringStatementFormatted.pdf");
                    }
                    catch { }
                }
            }
            #region
            // The chosen statement is copied into the package as Factoring_Statement.pdf when its
            // source file exists.
            if (File.Exists(factor_Statement_toDB.sourceStatementFullPath))
            {
                File.Copy(factor_Statement_toDB.sourceStatementFullPath, $"{ factorCo.factorPackageFolder }\\Factoring_Statement.pdf");
            }

            // Create schedule to update load file 
            // CODE TO SAVE LOAD NUMBER, BROKER NAME AND FACTORED AMOUNT TO A TEXT FILE FOR RECORDS
            string tttxt = "";
            string ddtxt = "";
            // The summary file gets a title, a pipe-delimited heading, one row per invoice such as
            // "5521|<date>|<broker>|L-90|1250", a separator, and the money-formatted total and
            // count.
            string factoredSchedule = factoringPackFolder + "\\" + (isDirectBilling ? "Direct_Billed" : "Factored") + "_Invoice_Summary.txt";
            string stor = "Inv. Number|Inv. Date|Inv. Broker|Inv. Load Number|Inv. Amount";
            try
            {
                using (StreamWriter outputFile_info = File.AppendText(factoredSchedule))
                {
                    outputFile_info.WriteLine($" { (isDirectBilling ? "DIRECT BILLED" : "FACTORED") } INVOICE SUMMARY");
                    outputFile_info.WriteLine(stor);
                    foreach (invoice infc in factorCo.invoiceItems)
                    {
                        stor = $"{infc.invNumber}|{infc.invDate}|{infc.invBroker}|{infc.lodNumber}|{infc.invAmount}";
                        outputFile_info.WriteLine(stor);

                        // UPDATE THE SQL
                        if (isDirectBilling)
                        {
                            // One UPDATE per invoice is appended, each ending in a semicolon, and
                            // all run together later. Direct billing stamps the DirectBilling
                            // date, statement name and amount. Factoring stamps the date, company,
                            // statement name and sets LoadFactoredAmount to the invoice amount,
                            // which keeps the load out of the parameterless overload's selection
                            // on later runs.
                            tttxt = tttxt + "UPDATE tblLoads1 SET DirectBillingDate = '" + _now_CST.ToString("yyyy-MM-dd") + "', DirectBillingStatementAddress = '" + factor_Statement_toDB.doc_name_for_DB + "', DirectBillingAmount = LoadInvoiceAmount WHERE LoadInvoiceNumber = '" + escapeSql(infc.invNumber) + "' AND LoadThisCo = '" + _MC + "';";
                        }
                        else
                        {
                            tttxt = tttxt + "UPDATE tblLoads1 SET LoadFactoredDate = '" + _now_CST.ToString("yyyy-MM-dd") + "', LoadFactoringCompany = '" + factorCo.factorCompName.Replace("'", "''") + "', LoadFactoringStatementAddress = '" + factor_Statement_toDB.doc_name_for_DB + "', LoadFactoredAmount = LoadInvoiceAmount WHERE LoadInvoiceNumber = '" + escapeSql(infc.invNumber) + "' AND LoadThisCo = '" + _MC + "';";
                        }
                    }

                    outputFile_info.WriteLine("------------------------------------------------------");
                    // moneyFormat_to_display formats the gross total for this text line; the count
                    // comes from the constructor's local invoice count.
                    outputFile_info.WriteLine("Sum Total Invoice(s):  " + format.moneyFormat_to_display(InvGrossAmount.ToString()));
                    outputFile_info.WriteLine($"Count Total Invoice(s):     {numberOfInvoices}");
                }
            }
            catch { }

            // Outside test or training mode, the updates run in one call and the statement is
            // uploaded to folder 1022 under the same name written into tblLoads1.
            if (!running_a_test_or_training_on_factoring)
            {
                updateData.updateQRY(tttxt + ddtxt);

                new uploadFiles(factor_Statement_toDB.sourceStatementFullPath, "", "", DateTime.Now.ToString("yyyy-MM-dd"), factor_Statement_toDB.doc_name_for_DB, $"{(isDirectBilling ? "Direct Billing" : "Factoring")} Statement", "1022");
            }

            // PROCEED TO EMAIL
            //
            // collect all files excluding Invoice - last minute decision to remove all invoices from upload (new requirement without vouchers)
            List<string> docs = new List<string>();

            // The attachment list starts with the first FactoringSchedule or DirectBillingSchedule
            // workbook in the package folder. If neither exists it starts with the statement PDF,
            // and every PDF in FTP_Files follows.
            string[] invoiceLoc = Directory.GetFiles(factoringPackFolder + "\\", "*FactoringSchedule*.xls*");
            string[] invoiceLoc1 = Directory.GetFiles(factoringPackFolder + "\\", "*DirectBillingSchedule*.xls*");
            string invoiceLocu = invoiceLoc.Length > 0 ? invoiceLoc[0] : (invoiceLoc1.Length > 0 ? invoiceLoc1[0] : "");
            string[] ftpFiles = Directory.GetFiles(factoringPackFolder + "\\FTP_Files\\", "*.pdf");

            if (isDirectBilling)
            {
                if (File.Exists(invoiceLocu))
                {
                    docs.Add(invoiceLocu);
                }
                else if (File.Exists(factor_Statement_toDB.sourceStatementFullPath))
                {
                    docs.Add(factor_Statement_toDB.sourceStatementFullPath);
                }
                foreach (string f in ftpFiles)
                {
                    if (File.Exists(f))
                    {
                        docs.Add(f);
                    }
                }

                try
                {
                    // Direct billing always ends with an email here, and any error while sending
                    // is ignored.
                    emailDataFunction.sendEmailsWithDocumentSizeConsideration(docs, c.compEmail, "Enter a valid email address here", "We have attached a schedule of our invoices together with the supporting invoice documents, for payment." + "\n\nPlease remit payment as agreed.");
                }
                catch { }
            }
            else
            {
                //PROCEED TO FTP

                if (!running_a_test_or_training_on_factoring && factorCo.useIntergrationToSubmit)
                {
                    if (factorCo.hasFactoringCredentials || FNumberID == "1013" || FNumberID == "1014")
                    {
                        string fileUploaded = "";

                        if (File.Exists(uploadRecorder))
                        {
                            File.Delete(uploadRecorder);
                        }

                        // The upload runs on a BackgroundWorker, but the UI thread then loops on
                        // Application.DoEvents until the worker is done. The constructor therefore
                        // does not return until the upload and its completion handler have
                        // finished.
                        BackgroundWorker ftp_SendFiles = new BackgroundWorker();
                        ftp_SendFiles.DoWork += (s, e) =>
                        {
                            try
                            {
                                string ftpUser = factorCo.ftpUser;
                                string ftpPass = factorCo.ftpPass;
                                string ftpServer = factorCo.ftpServer;
                                string FtpServerFolder = "";
                                // For a server that matches the hard-coded host suffix, uploads go
                                // to /TMS_Input unless the server string already contains that
                                // folder.
                                if (ftpServer.Contains(".triumphbcap.com") && !ftpServer.Contains("TMS_Input"))
                                {
                                    FtpServerFolder = "/TMS_Input";
                                }

                                if (FNumberID == "1013")
                                {
                                    // ID 1013 replaces the factoring company's credentials with
                                    // server, user and password read from named connection strings
                                    // in the application configuration.
                                    ftpUser = ConfigurationManager.ConnectionStrings["ftpForAPIDldUser"].ConnectionString;
                                    ftpPass = ConfigurationManager.ConnectionStrings["ftpForAPIDldPword"].ConnectionString;
                                    ftpServer = ConfigurationManager.ConnectionStrings["ftpForAPIDldServer"].ConnectionString;
                                }

                                if (FNumberID == "1014")
                                {
                                    string companyCaseCode = factorCo.companyCodeWithFactoringCo;
                                    string nameCompanyForHeader = factorCo.factorCompName;
                                    string deltaZeeDateStamp = DateTime.Now.ToString("MMddyy");
                                    string deltaZeeTimeStamp = DateTime.Now.ToString("HHmmss");
                                    // The company code, name and the date and time stamps are
                                    // handed to SendFileToServer through its static fields before
                                    // the send.
                                    SendFileToServer.companyLovesCode = companyCaseCode;
                                    SendFileToServer.companyName = nameCompanyForHeader;
                                    SendFileToServer.dateStamp = DateTime.Now.ToString("MMddyy");
                                    SendFileToServer.timeStamp = DateTime.Now.ToString("HHmmss");

                                    string fileOne_1 = "";
                                    try
                                    {
                                        // These are the first Bill of Sale PDF in FTP_Files and
                                        // the first FactoringSchedule workbook in the package
                                        // folder; either stays an empty string when none exists.
                                        fileOne_1 = Directory.GetFiles(factoringPackFolder + "\\FTP_Files\\", "*Bill of Sale*.pdf")[0];
                                    }
                                    catch { }
                                    string fileOne_2 = "";
                                    try
                                    {
                                        fileOne_2 = Directory.GetFiles(factoringPackFolder + "\\", "*FactoringSchedule*.xls*")[0];
                                    }
                                    catch { }

                                    // files1 holds those two entries followed by every per-invoice
                                    // copy, so it always has two more entries than ftp_Files and
                                    // replaces it.
                                    List<string> files1 = new List<string> { fileOne_1, fileOne_2 };
                                    foreach (string s1 in ftp_Files)
                                    {
                                        files1.Add(s1);
                                    }

                                    if (files1.Count > ftp_Files.Count)
                                    {
                                        ftp_Files = files1;
                                    }

                                    string LovesComboCompanyCaseCode = companyCaseCode + "_" + nameCompanyForHeader;
                                    // A code longer than seven characters that contains "_" is
                                    // treated as already combined. "AB12345_XYZ" sets the code to
                                    // "AB12345" and passes the full value on, while a short code
                                    // such as "AB12" is passed as "AB12_" plus the factoring
                                    // company name.
                                    if ((companyCaseCode.Length > 7) && (companyCaseCode.Contains("_")))
                                    {
                                        SendFileToServer.companyLovesCode = companyCaseCode.Split('_')[0];
                                        LovesComboCompanyCaseCode = companyCaseCode;
                                    }
                                    // Waits in 250 ms steps until Loves_Schedule_Done is
                                    // non-empty, giving up after 30 000 ms (120 checks), then
                                    // clears it for the next run.
                                    for (long closureSchedule = 0; (Loves_Schedule_Done == "" && closureSchedule < 30000); closureSchedule = closureSchedule + 250)
                                    {
                                        System.Threading.Thread.Sleep(250);
                                    }
                                    Loves_Schedule_Done = "";
                                    SendFileToServer.Send(
                                        files1,
                                        ConfigurationManager.ConnectionStrings["ftpLovesServer"].ConnectionString,
                                        ConfigurationManager.ConnectionStrings["ftpLovesServerUser"].ConnectionString,
                                        ConfigurationManager.ConnectionStrings["ftpLovesServerPword"].ConnectionString,
                                        LovesComboCompanyCaseCode,
                                        $"Exhibit_{deltaZeeDateStamp}_{deltaZeeTimeStamp}"
                                        );

                                    // Files that SendFileToServer reports as unsent are appended
                                    // to FailedUpload.txt in FTP_Files, and that file is opened
                                    // for the user.
                                    if (SendFileToServer.unSent.Count > 0)
                                    {
                                        string flHist5 = factoringPackFolder + "\\FTP_Files\\FailedUpload.txt";
                                        using (StreamWriter outputFile_d = File.AppendText(flHist5))
                                        {
                                            outputFile_d.WriteLine("FILES NOT UPLOADED TO SERVER");
                                            foreach (string ii in SendFileToServer.unSent)
                                            {
                                                outputFile_d.WriteLine(ii);
                                            }
                                        }
                                        Helper.openWithShell(flHist5);
                                    }

                                    filesSent = SendFileToServer.master_SFTP_Files;

                                    try
                                    {
                                        // A confirmation email to the factoring company reports
                                        // filesSent.Count; any failure to create it is ignored.
                                        new emailThru_Outlook(c.compEmail,
                                            new List<string> { factorCo.factorCompEmail },
                                            new List<string>(), new List<string>(),
                                            "Factoring Invoices Uploaded",
                                            $"This email serves to confirm that we have uploaded {filesSent.Count} invoices for today.\n\nThank you.",
                                            false, new List<string>(), "", "Display");
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // The generic FTP path makes sure one spreadsheet is included.
                                    // If ftp_Files has none, it adds a fixed workbook name from
                                    // FTP_Files when present, or else the first spreadsheet in the
                                    // package folder.
                                    int hasExcel = 0;
                                    string locationExcel = "";

                                    foreach (string file in ftp_Files)
                                    {
                                        if (file.Contains(".xls"))
                                        {
                                            hasExcel++;
                                        }
                                    }

                                    if (hasExcel == 0)
                                    {
                                        locationExcel = factoringPackFolder + "\\FTP_Files\\RTS_FTP.xlsx";

                                        if (!Directory.Exists(factoringPackFolder + "\\FTP_Files\\"))
                                        { Directory.CreateDirectory(factoringPackFolder + "\\FTP_Files\\"); }

                                        if (File.Exists(locationExcel))
                                        {
                                            ftp_Files.Add(locationExcel);
                                        }
                                        else
                                        {
                                            string[] cff2 = Directory.GetFiles(factoringPackFolder + "\\", "*.xls*");
                                            if (cff2.Length > 0)
                                            {
                                                ftp_Files.Add(cff2[0]);
                                            }

                                            locationExcel = cff2.Length > 0 ? cff2[0] : "";
                                        }
                                    }

                                    // The list is rebuilt with the spreadsheet first and the other
                                    // files after it, and kept only if nothing was lost. For
                                    // [a.pdf, b.pdf] plus a found schedule.xlsx, ftp_Files becomes
                                    // [a, b, x] and files becomes [x, a, b], which replaces it.
                                    // When ftp_Files already held a spreadsheet, files drops it
                                    // and is shorter, so the old order is kept.
                                    List<string> files = string.IsNullOrEmpty(locationExcel) ? new List<string>() : new List<string> { locationExcel };
                                    foreach (string ii in ftp_Files)
                                    {
                                        if (!ii.Contains(".xls"))
                                        {
                                            files.Add(ii);
                                        }
                                    }

                                    if (files.Count >= ftp_Files.Count)
                                    {
                                        ftp_Files = files;
                                    }

                                    var uploadError = new List<string>();
                                    cCounttt = 0;
                                    string where_Now = "";

                                    // ID 1002 sends the files through SFTP into /TMS_Input, each
                                    // under a temporary .tmp name plus the real extension to
                                    // restore.
                                    if (FNumberID == "1002")
                                    {
                                        List<sftpFiles> filesSFTP = new List<sftpFiles>();

                                        foreach (string fUpload in ftp_Files)
                                        {
                                            // FileInfo.Extension already starts with a dot, so the
                                            // prefix gives "..pdf", which Replace folds back to
                                            // ".pdf". A name of "20451.pdf" then becomes
                                            // "20451.tmp", and sftpPermanentExtension keeps
                                            // ".pdf".
                                            string fo31t_ext = $".{new FileInfo(fUpload).Extension}";
                                            fo31t_ext = fo31t_ext.Replace("..", ".");
                                            string fo31t_name = new FileInfo(fUpload).Name.Replace(fo31t_ext, ".tmp");
                                            fo31t_name = fo31t_name.Replace("..", ".");

                                            sftpFiles fStr = new sftpFiles
                                            {
                                                sftpFile = fo31t_name,
                                                sftpFolder = "/TMS_Input/",
                                                sourceFile = fUpload,
                                                sftpTemporaryExtension = ".tmp",
                                                sftpPermanentExtension = fo31t_ext
                                            };
                                            filesSFTP.Add(fStr);
                                        }
                                        // The whole list goes in one call; this branch does no
                                        // listing or retry of its own.
                                        SendFileToServer.Send(filesSFTP, ftpServer, ftpUser, ftpPass);
                                    }
                                    else
                                    {
                                        int ftpFilesBeforeUpload = 0;
                                        List<sftpFiles> fileCloset = new List<sftpFiles>();
                                        List<string> clouseW = new List<string>();
                                        List<string> VasqW = new List<string>();

                                        // verify
                                        #region
                                        string request_ = String.Format("{0}{1}/{2}", "ftp://", ftpServer + FtpServerFolder, "");
                                        // Lists the remote folder before uploading. The count
                                        // taken here is overwritten by the later listings.
                                        FtpWebRequest request1 = (FtpWebRequest)WebRequest.Create(request_);
                                        request1.Method = WebRequestMethods.Ftp.ListDirectory;
                                        request1.Credentials = new NetworkCredential(ftpUser, ftpPass);
                                        FtpWebResponse response1 = (FtpWebResponse)request1.GetResponse();
                                        StreamReader streamReader1 = new StreamReader(response1.GetResponseStream());
                                        string results1 = streamReader1.ReadToEnd();
                                        streamReader1.Close();
                                        response1.Close();

                                        ftpFilesBeforeUpload = results1.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList().Count;
                                        #endregion
                                        string request2;
                                        // upload
                                        foreach (string fUpload in ftp_Files)
                                        {
                                            cCounttt = (cCounttt) + 1;

                                            // Progress text shows the running count and the
                                            // outcome of the previous file, for example
                                            // "Submitting 3 of 9 (#2 OK)".
                                            frmELNEBEX.processingInvoice = $"Submitting {cCounttt} of {ftp_Files.Count} (#{cCounttt - 1} {where_Now})";

                                            string f0 = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                                            string f1 = new FileInfo(fUpload).Name;
                                            string f2 = new FileInfo(fUpload).Extension;

                                            // Spreadsheet and CSV files get a DateTime.Now.Ticks
                                            // prefix, so each run uploads them under a new remote
                                            // name.
                                            if ((new List<string>("xls,xlsx,csv".Split(','))).Contains(f2.ToLower().Replace(".", "")))
                                            {
                                                f1 = DateTime.Now.Ticks.ToString() + "_" + f1;
                                            }

                                            string fileUploadZerov = fUpload;
                                            string fileUploadZero = String.Format("{0}{1}/{2}", "ftp://", ftpServer + FtpServerFolder, f1);
                                            // Sizes use integer division: 500 000 bytes shows as
                                            // 488 KB, and 3 500 000 bytes gives 3417 KB, which is
                                            // at least 1024 and so shows as 3 MB.
                                            string fileUploadZeroSt = new FileInfo(fUpload).Length / 1024 >= 1024 ?
                                                string.Format("{0} MB", Math.Round(double.Parse((new FileInfo(fUpload).Length / 1024 / 1024).ToString()), 2)) : string.Format("{0} KB", Math.Round((double)(new FileInfo(fUpload).Length / 1024), 2));

                                            // set the SFTP parameters
                                            sftpFiles _f_upload = new sftpFiles
                                            {
                                                sftpFile = fileUploadZero,
                                                sourceFile = fileUploadZerov
                                            };

                                            fileCloset.Add(_f_upload);

                                            using (WebClient client = new WebClient())
                                            {
                                                client.Credentials = new NetworkCredential(ftpUser, ftpPass);

                                                try
                                                {
                                                    // A failure is caught per file. It records
                                                    // "url|local path|size" for the retry pass and "size
                                                    // -  name" for the user, and the loop carries on
                                                    // with the next file.
                                                    client.UploadFile(_f_upload.sftpFile, WebRequestMethods.Ftp.UploadFile, _f_upload.sourceFile);
                                                    fileUploaded = f0 + " - Uploaded File: " + f1;
                                                    where_Now = "OK";
                                                }
                                                catch (Exception ive)
                                                {
                                                    string gg = ive.Message;
                                                    where_Now = $"Failed";
                                                    uploadError.Add($"{fileUploadZero}|{fileUploadZerov}|{fileUploadZeroSt}");
                                                    uploadErrorOnThisFile.Add($"{fileUploadZeroSt}  -  {f1}");
                                                }
                                            }

                                            // record the transaction
                                            using (StreamWriter outputFile_c_three = File.AppendText(uploadRecorder))
                                            {
                                                outputFile_c_three.WriteLine(fileUploaded);
                                            }
                                        }

                                        // Waits the configured delay, 25 000 ms by default, before
                                        // listing the server again.
                                        Thread.Sleep(ftp_delay_before_rechecking_in_milliseconds);

                                        #region
                                        request2 = String.Format("{0}{1}/{2}", "ftp://", ftpServer + FtpServerFolder, "");
                                        FtpWebRequest request3 = (FtpWebRequest)WebRequest.Create(request2);
                                        request3.Method = WebRequestMethods.Ftp.ListDirectory;
                                        request3.Credentials = new NetworkCredential(ftpUser, ftpPass);
                                        FtpWebResponse response3 = (FtpWebResponse)request3.GetResponse();
                                        StreamReader streamReader3 = new StreamReader(response3.GetResponseStream());
                                        results1 = streamReader3.ReadToEnd();
                                        streamReader3.Close();
                                        response3.Close();

                                        ftpFilesBeforeUpload = results1.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList().Count;
                                        #endregion

                                        // Re-upload the failed ones - once
                                        cCounttt = 0;
                                        where_Now = "";
                                        // Failed files are retried once in the same order.
                                        // uploadErrorOnThisFile is reset first, so afterwards it
                                        // holds only the files that failed again.
                                        if (uploadError.Count > 0)
                                        {
                                            // reset the upload errors to contain only the re-upload errors
                                            uploadErrorOnThisFile = new List<string>();
                                            foreach (string u_e in uploadError)
                                            {
                                                cCounttt = (cCounttt) + 1;

                                                frmELNEBEX.processingInvoice = $"Re-Submitting {cCounttt} of {uploadError.Count} (#{cCounttt - 1} {where_Now})";

                                                // Splits the stored "url|local path|size" back into
                                                // the remote URL, the source path and the size text
                                                // shown on a second failure.
                                                string[] splt = u_e.Split('|');
                                                string url_ = splt[0];
                                                string loc_ = splt[1];
                                                string loc_Total = splt[2];

                                                string loc_name = new FileInfo(loc_).Name;

                                                using (WebClient client = new WebClient())
                                                {
                                                    client.Credentials = new NetworkCredential(ftpUser, ftpPass);

                                                    try
                                                    {
                                                        client.UploadFile(url_, WebRequestMethods.Ftp.UploadFile, loc_);
                                                        where_Now = "OK";
                                                    }
                                                    catch (Exception eive)
                                                    {
                                                        string gg = eive.Message;
                                                        uploadErrorOnThisFile.Add($"{loc_Total}  -  {loc_name}");
                                                        where_Now = "Failed";
                                                    }
                                                }
                                            }
                                        }

                                        // A second wait precedes the listing used for the final
                                        // check; a failure of that listing is ignored and leaves
                                        // VasqW unchanged.
                                        Thread.Sleep(ftp_delay_before_rechecking_in_milliseconds);
                                        try
                                        {
                                            request2 = String.Format("{0}{1}/{2}", "ftp://", ftpServer + FtpServerFolder, "");
                                            FtpWebRequest request4 = (FtpWebRequest)WebRequest.Create(request2);
                                            request4.Method = WebRequestMethods.Ftp.ListDirectory;
                                            request4.Credentials = new NetworkCredential(ftpUser, ftpPass);
                                            FtpWebResponse response4 = (FtpWebResponse)request4.GetResponse();
                                            StreamReader streamReader4 = new StreamReader(response4.GetResponseStream());
                                            results1 = streamReader4.ReadToEnd();
                                            streamReader4.Close();
                                            response4.Close();

                                            VasqW = results1.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                            ftpFilesBeforeUpload = VasqW.Count;
                                        }
                                        catch (Exception)
                                        { }

                                        // Re-upload if still not set
                                        if (ftpFilesBeforeUpload != ftp_Files.Count)
                                        {
                                            foreach (sftpFiles sss in fileCloset)
                                            {
                                                int testEh = 0;
                                                // The match key is a run of four or more digits
                                                // followed by .pdf, or the .xls text. A local
                                                // "…\FTP_Files\20451.pdf" gives "20451.pdf" and
                                                // matches a server entry of the same name, while any
                                                // .xls or .xlsx name matches any other because both
                                                // yield ".xls". A file with no key never matches and
                                                // is uploaded again.
                                                string x1 = Regex.Match(sss.sourceFile, @"[0-9]{4,}\.(pdf|PDF)+").Value.ToString();
                                                string xls1 = Regex.Match(sss.sourceFile, @"\.(xls|XLS)+").Value.ToString();
                                                foreach (string rr in VasqW)
                                                {
                                                    string rr1 = rr.Trim();
                                                    string x2 = Regex.Match(rr1, @"[0-9]{4,}\.(pdf|PDF)+").Value.ToString();
                                                    string xls2 = Regex.Match(rr1, @"\.(xls|XLS)+").Value.ToString();
                                                    if (x1 == x2 && !string.IsNullOrWhiteSpace(x1))
                                                    {
                                                        testEh++;
                                                    }
                                                    else if (xls1 == xls2 && !string.IsNullOrWhiteSpace(xls1))
                                                    {
                                                        testEh++;
                                                    }
                                                }

                                                // Only files with no matching entry on the server
                                                // are uploaded again, and errors in this pass are
                                                // ignored.
                                                if (testEh < 1)
                                                {
                                                    //upload now
                                                    using (WebClient client = new WebClient())
                                                    {
                                                        client.Credentials = new NetworkCredential(ftpUser, ftpPass);

                                                        try
                                                        {
                                                            client.UploadFile(sss.sftpFile, WebRequestMethods.Ftp.UploadFile, sss.sourceFile);
                                                            where_Now = "OK";
                                                        }
                                                        catch (Exception ive)
                                                        {
                                                            string gg = ive.Message;
                                                        }
                                                    }
                                                }
                                            }
                                            // recheck
                                            FtpWebRequest request5 = (FtpWebRequest)WebRequest.Create(request2);
                                            request5.Method = WebRequestMethods.Ftp.ListDirectory;
                                            request5.Credentials = new NetworkCredential(ftpUser, ftpPass);
                                            FtpWebResponse response5 = (FtpWebResponse)request5.GetResponse();
                                            StreamReader streamReader5 = new StreamReader(response5.GetResponseStream());
                                            results1 = streamReader5.ReadToEnd();
                                            streamReader5.Close();
                                            response5.Close();

                                            VasqW = results1.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception that escapes the worker ends the upload and shows
                                // its message in an "FTP ERROR" box.
                                MessageBox.Show(ex.Message ?? "", "FTP ERROR");
                            }

                        };

                        // Runs after the worker finishes. It appends a separator and the number of
                        // planned files to the upload log, opens the log, and shows any files that
                        // still failed together with a reminder to check the login settings.
                        ftp_SendFiles.RunWorkerCompleted += (s, e) =>
                        {
                            using (StreamWriter outputFile = File.AppendText(uploadRecorder))
                            {
                                outputFile.WriteLine("---------------------------------");
                                outputFile.WriteLine($"Files uploaded: {ftp_Files.Count}");
                            }

                            try { Helper.openWithShell(uploadRecorder); } catch { }
                            double sumTotal = this.factorCo.invoiceItems.Select(dd => Convert.ToDouble(dd.invAmount.Replace("$", "").Trim())).ToList().Sum();

                            if(uploadErrorOnThisFile.Count > 0)
                            {
                                int errorCount = uploadErrorOnThisFile.Count;
                                MessageBox.Show($"Error uploading the following file{(errorCount == 1 ? "" : "s")}:\n\n{string.Join("\n", uploadErrorOnThisFile)}\n\nPlease also make sure that your login information is correct on the Factoring Company Setup page", $"ERROR UPLOADING FILE{(errorCount == 1 ? "" : "S")}");
                            }
                        };

                        // The worker starts here, and the loop keeps the UI responsive while
                        // blocking this method. The return then skips the email below, so an FTP
                        // submission sends no package email.
                        ftp_SendFiles.RunWorkerAsync();
                        while (ftp_SendFiles.IsBusy)
                            Application.DoEvents();
                        // ----------------------------------------------------------------
                        return;
                    }
                }

                // send the emails here -------------------------------------------
                if (File.Exists(invoiceLocu))
                {
                    docs.Add(invoiceLocu);
                }
                else if (File.Exists(factor_Statement_toDB.sourceStatementFullPath))
                {
                    docs.Add(factor_Statement_toDB.sourceStatementFullPath);
                }
                foreach (string f in ftpFiles)
                {
                    if (File.Exists(f))
                    {
                        docs.Add(f);
                    }
                }

                try
                {
                    // The package goes to the factoring company's address and the company's own
                    // address, joined with "; ". Any error while sending is ignored.
                    emailDataFunction.sendEmailsWithDocumentSizeConsideration(docs, c.compEmail, $"{factorCo.factorCompEmail}; {c.compEmail}", "We have attached a schedule of our invoices together with the supporting invoice documents, for payment." + "\n\nPlease remit payment as agreed.");
                }
                catch { }
                // -------------------------------------------
            }
            #endregion
        }
    }
}
