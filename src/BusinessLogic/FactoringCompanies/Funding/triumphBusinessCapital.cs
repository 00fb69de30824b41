/*
 * Imports a factoring-company spreadsheet that the user picks, matches each row to a load, records
 * new payments and refreshes the load's receipt totals. The constructor does all the work. It asks
 * for the file, reads it into a DataTable and may replace the default header lists with ones from
 * tblListItems. It then counts which header set the sheet's columns fully contain and takes one of
 * three paths: an error dialog, batch-funding rows or payments rows. Both row paths find the load
 * by load number and invoice amount, skip rows already recorded, insert a payment, recompute the
 * load's totals and add a note. updatePmtsSrc collects report text, and updatedLoads collects
 * touched loads; both are written out at the end along with a list of payments whose load no
 * longer exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static SyneRex.BusinessLogic.formats.format;
using static SyneRex.BusinessLogic.messages.showAlert;
using static SyneRex.BusinessLogic.time_settings.time;
using static SyneRex.DataAccess.getData;
using static SyneRex.DataAccess.updateData;
using static SyneRex.frmELNEBEX;

namespace SyneRex.BusinessLogic.FactoringCompanies.Funding
{
    /// <summary>
    /// Creating an instance runs the whole import, including its dialogs, so UpdatedLoads only has
    /// meaning once the constructor has returned.
    /// </summary>
    public class triumphBusinessCapital
    {
        /// <summary>
        /// Stays null unless one of the two row paths runs, so a cancelled dialog, an empty sheet
        /// or a header mismatch leaves UpdatedLoads null rather than empty.
        /// </summary>
        private List<string> updatedLoads;
        public List<string> UpdatedLoads
        {
            get { return updatedLoads; }
        }
        /// <summary>
        /// Rows are read by position in this list: index 1 is the factor's invoice number, 3 the
        /// load number, 4 the invoice date, 5 the age, 6 the customer, 7 the invoice amount, 8 the
        /// balance, 9 the status and 10 the reason. A replacement list from tblListItems must keep
        /// that order.
        /// </summary>
        public static List<string> pmtsHeaders = new List<string>{ "Note", "Invoice", "Batch #", "PO#", "Invoice Date", "Age", "Customer", "Invoice Amount", "Balance Amount", "Status", "Reason", "Code" };
        /// <summary>
        /// Only counted against the sheet's columns; no branch reads cell values by these names.
        /// </summary>
        public static List<string> chargeBackHeaders = new List<string> { "Note", "Customer", "Invoice #", "Batch #", "Purchase Date", "Invoice Amount", "Amount Paid", "Check #", "Type", "C/B Date", "Charge Back", "Total Paid", "Net Charge Back" };
        /// <summary>
        /// Read by position in the batch path: 0 the factor's invoice number, 1 the load number, 2
        /// the invoice date (also used as the funded date), 3 the customer, 4 the invoice amount, 5
        /// the status, 6 the advance, 7 the fee and 8 the funded amount. Being static, a list
        /// loaded from tblListItems stays in place for later instances in the same process.
        /// </summary>
        private static List<string> batchPaymentHeaders = "Invoice,PO #,Invoice Date,Customer,Invoice Amount,Status,Advance Amount,Fee,Funded Amount".Split(',').ToList();
        /// <summary>
        /// Evaluated once, when the type is first used, so every row of every import in the same
        /// process is stamped with that same time.
        /// </summary>
        private static string submittedLocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// The report file for updatePmtsSrc; the constructor creates its folder if it is missing.
        /// </summary>
        private string fileResult = @"C:\TalneVik\CardAuth\FactoringPmtsRecorded.txt";
        /// <summary>
        /// Insert paths append one line per recorded row. The "previously processed" branches
        /// assign a single message in place of the whole text, and the header error fills it with
        /// the expected header lists.
        /// </summary>
        private string updatePmtsSrc = "";

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted literal in a
        /// DataTable.Select filter; for example A'B becomes A''B, and null becomes an empty string.
        /// </summary>
        private static string filterLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled or the
        /// extension is rejected.
        /// </summary>
        public string getFilePath()
        {
            string f = "";
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Excel XLS, XLSX, CSV Files (*.xls,*.xlsx,*.csv)|*xls;*.xlsx;*.csv|CSV File (*.CSV)|*.csv|Excel 97-2003 Workbook (*.xls)|*.xls|Excel Workbook (*.xlsx)|*.xlsx" })
                if (d.ShowDialog() == DialogResult.OK)
                {
                    string path = d.FileName;
                    // The filter offers .xls files, but only extensions containing xlsx or csv get
                    // past this check, so picking an .xls file shows the message and returns an
                    // empty string.
                    if (!Path.GetExtension(path).ToLower().Contains("xlsx") && !Path.GetExtension(path).ToLower().Contains("csv"))
                    {
                        msg_Info("Please make sure to upload an xlsx or csv file", "Excel .xlsx or .csv File Required");
                        return "";
                    }
                    f = path;
                }

            return f;
        }

        /// <summary>
        /// Runs the whole import on the UI thread. It returns early, writing no report, when no
        /// file was chosen, the sheet has no rows or a header list is empty.
        /// </summary>
        public triumphBusinessCapital()
        {
            string fPath = getFilePath();
            // File.Exists is false for the empty string that getFilePath returns on cancel, so a
            // cancel ends the constructor silently.
            if (File.Exists(fPath))
            {
                DataTable dt;
                // The folder must exist before the report is written at the end of the
                // constructor.
                if (!Directory.Exists((new FileInfo(fileResult)).DirectoryName)) Directory.CreateDirectory((new FileInfo(fileResult)).DirectoryName);
                dt = read_documents.readExcelAndCSV.readDataToTable(fPath);
                if (dt == null || dt.Rows.Count < 1) return;

                // Each of the three Description values that is present replaces the matching
                // default list with its ListItem split on commas. No trimming is done, so any
                // space next to a comma becomes part of a header name and must also appear in the
                // sheet's column name.
                DataTable dtpmtMainListItems = get_dt("SELECT * FROM tblListItems WHERE Category = 'FactoringReports' AND Other1 = 'TriumphBP'");
                if (dtpmtMainListItems.Rows.Count > 0)
                {
                    //INVOICE_LIST STARTS
                    DataRow[] invoiceListRows = dtpmtMainListItems.Select("Description = 'InvoiceList'");
                    // Only the first row with this Description is used.
                    if (invoiceListRows.Count() > 0)
                        pmtsHeaders = invoiceListRows[0]["ListItem"].ToString().Split(',').ToList();
                    //INVOICE_LIST ENDS

                    //CHARGEBACKS STARTS
                    DataRow[] chargeBackRows = dtpmtMainListItems.Select("Description = 'ChargeBacks'");
                    if (chargeBackRows.Count() > 0)
                        chargeBackHeaders = chargeBackRows[0]["ListItem"].ToString().Split(',').ToList();
                    //CHARGEBACKS ENDS

                    //BATCH_FUNDING STARTS
                    DataRow[] batchFundingRows = dtpmtMainListItems.Select("Description = 'BatchFunding'");
                    if (batchFundingRows.Count() > 0)
                        batchPaymentHeaders = batchFundingRows[0]["ListItem"].ToString().Split(',').ToList();
                    //BATCH_FUNDING ENDS
                }
                if (pmtsHeaders.Count < 1 || chargeBackHeaders.Count < 1 || batchPaymentHeaders.Count < 1) return;
                // Snapshot taken before any row is processed; payments inserted during this run
                // are not added to it, so every duplicate check compares against what existed at
                // the start.
                var pmtsAlreadyRecorded = get_dt($"SELECT * FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{_MC}'");
                // Searched below by LoadNumber and LoadInvoiceAmount, and read for
                // LoadInvoiceNumber and LoadFactoredAmountReceipt.
                var loadsLoads = getTableData("Loads_All");

                var headerCols = dt.Columns.Cast<DataColumn>().ToList().Select((dtr) => dtr.ColumnName).ToList();
                // A set counts as present when its counter equals its list length. For example, a
                // sheet holding all nine batch headers plus extra columns gives batchMatches 9 and
                // selects the batch path.
                int countMatches = 0, cbMatches = 0, batchMatches = 0;
                foreach(string hc in headerCols)
                {
                    if (pmtsHeaders.Contains(hc)) countMatches++;
                    if (chargeBackHeaders.Contains(hc)) cbMatches++;
                    if (batchPaymentHeaders.Contains(hc)) batchMatches++;
                }
                // The error shows when neither the payments set nor the batch funding set is fully
                // present. No branch below records charge-backs, so a sheet that matches only the
                // charge-back set gets the error too.
                if (countMatches != pmtsHeaders.Count && batchMatches != batchPaymentHeaders.Count)
                {
                    // Newline-separated form of the expected headers. The return below ends the
                    // constructor before the report file is written.
                    updatePmtsSrc = "The spreadsheet is not correctly formatted. " +
                                                "\nPlease download a spreadsheet, from the Triumph portal, that has either of the following headers:" +
                                                "\n\n  ***** OPTION 1 ***** PAYMENTS AND FUNDING HEADERS *****" +
                                                "\n" + string.Join("\n", pmtsHeaders) +
                                                "\n\n  ***** OPTION 2 ***** BATCH FUNDING HEADERS *****" +
                                                "\n" + string.Join("\n", batchPaymentHeaders);

                    // Pipe-separated form of the same text, set just before the error form is
                    // shown.
                    errorReadingFile = "The spreadsheet is not correctly formatted. " +
                                                "\nPlease download a spreadsheet, from the Triumph portal, that has either of the following headers:" +
                                                "\n  ***** OPTION 1 ***** PAYMENTS AND FUNDING HEADERS *****" +
                                                "\n" + string.Join(" | ", pmtsHeaders) +
                                                "\n  ***** OPTION 2 ***** BATCH FUNDING HEADERS *****" +
                                                "\n" + string.Join(" | ", batchPaymentHeaders);
                    if (errorReadingFile != "")
                    {
                        UI.frmErrorMessage frmEM = new UI.frmErrorMessage();
                        frmEM.ShowDialog();
                        return;
                    }
                }
                else if (countMatches != pmtsHeaders.Count && cbMatches != chargeBackHeaders.Count && batchMatches == batchPaymentHeaders.Count)
                {
                    // Reached only when all batch headers are present and neither the payments set
                    // nor the charge-back set is complete. A sheet with both the batch and
                    // charge-back sets but not the payments set matches no branch, so no rows are
                    // recorded but the report files are still written.
                    updatedLoads = new List<string>();
                    int rowsCount = dt.Rows.Count;
                    int countIncrement = 0;
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        countIncrement++;
                        // Progress text such as "3 of 10", set before the row is processed.
                        UI.frmProcessCounter.processingStatement = string.Format("{0} of {1}", countIncrement, rowsCount);

                        // Each row gets its own worker, and the loop at the bottom pumps messages
                        // until it finishes. Rows therefore run one at a time, which keeps the
                        // closure's writes to updatedLoads and updatePmtsSrc in order while the
                        // form stays responsive.
                        BackgroundWorker strtPMtBW = new BackgroundWorker();
                        strtPMtBW.DoWork += new DoWorkEventHandler((s, ee) =>
                        {
                            fundingFromFactorCo factored = new fundingFromFactorCo
                            {
                                loadNum = dr[batchPaymentHeaders[1]].ToString(),
                                broker = dr[batchPaymentHeaders[3]].ToString(),
                                invoiceDate = dr[batchPaymentHeaders[2]].ToString(),
                                invoiceAmount = dr[batchPaymentHeaders[4]].ToString(),
                                invoiceNumFactoringCo = dr[batchPaymentHeaders[0]].ToString(),
                                invoiceStatus = dr[batchPaymentHeaders[5]].ToString(),
                                FactoringAmount = dr[batchPaymentHeaders[6]].ToString(),
                                fee = dr[batchPaymentHeaders[7]].ToString(),
                                FactoringNetAmount = dr[batchPaymentHeaders[8]].ToString(),
                                invoiceFundedDate = dr[batchPaymentHeaders[2]].ToString()
                            };

                            // A load must match both the sheet's load number and the invoice
                            // amount as formatted by invoiceAmount_forDB.
                            DataRow[] find_load_number = loadsLoads.Select($"LoadNumber = '{filterLiteral(factored.loadNum)}' AND LoadInvoiceAmount = '{filterLiteral(factored.invoiceAmount_forDB)}'");
                            // Retries with one to four leading zeros; for example, 1234 tries
                            // 01234, 001234, 0001234 and 00001234. The first try giving exactly
                            // one load replaces loadNum with the stored number. If none does, the
                            // array keeps the last try's result and loadNum stays as read.
                            if (find_load_number.Count() != 1)
                            {
                                string nextNum = "";
                                for (int i = 1; i < 5; i++)
                                {
                                    nextNum += "0";
                                    find_load_number = loadsLoads.Select($"LoadNumber = '{filterLiteral(nextNum + factored.loadNum)}' AND LoadInvoiceAmount = '{filterLiteral(factored.invoiceAmount_forDB)}'");
                                    if (find_load_number.Count() == 1)
                                    {
                                        factored.loadNum = find_load_number[0]["LoadNumber"].ToString();
                                        break;
                                    }
                                }
                            }
                            // When no load was found, indexing the empty array throws, the
                            // exception is swallowed and invoiceNum is left unset.
                            try
                            {
                                factored.invoiceNum = find_load_number[0]["LoadInvoiceNumber"].ToString();
                            }
                            catch { }

                            DataRow[] findOldPmts = pmtsAlreadyRecorded.Select($"pmtKey = '{filterLiteral(factored.pmtKey)}'");
                            DataRow[] findOldPmts_loadNum = pmtsAlreadyRecorded.Select($"LoadNumber = '{filterLiteral(factored.loadNum)}'");
                            DateTime pmtDate = DateTime.Now;
                            double alreadyPaidTotal = 0;
                            if (find_load_number != null && find_load_number.Count() > 0)
                            {
                                // Stays 0 when no load was found or the stored receipt does not
                                // parse.
                                double.TryParse(find_load_number[0]["LoadFactoredAmountReceipt"].ToString(), out alreadyPaidTotal);
                            }
                            double pmtAmt;
                            double.TryParse(factored.FactoringAmount, out pmtAmt);
                            // A row is recorded when its pmtKey is new and either the load has no
                            // earlier payment or its factored receipt is under 90% of the advance.
                            // For example, with an advance of 1000 a receipt of 850 is below 900
                            // and gets recorded, while 950 goes to the "previously processed"
                            // branch.
                            if (findOldPmts.Count() < 1 && (findOldPmts_loadNum.Count() < 1 || (alreadyPaidTotal < (pmtAmt * 0.9))))
                            {
                                updatedLoads.Add(factored.loadNum);
                                double rateFee, rateAmount;
                                double.TryParse(factored.fee, out rateFee);
                                double.TryParse(factored.FactoringAmount, out rateAmount);
                                // Fee divided by advance, to two decimals; a fee of 30 on an
                                // advance of 1000 gives "0.03".
                                factored.FactoringRate = (rateFee / rateAmount).ToString("#0.00");
                                // A blank status writes only a note holding the status text and
                                // records no payment.
                                if (!String.IsNullOrWhiteSpace(factored.invoiceStatus))
                                {
                                    // INSERT IGNORE drops a row that collides with a unique key
                                    // instead of failing. Payer 'Factor' separates these rows from
                                    // broker payments in the sums below. The header and value
                                    // lists are built in the same order, with null passed for the
                                    // ID and broker number.
                                    string queryToUse = @"INSERT IGNORE INTO tblBrokerFactoringPmtsMain (BrokerFactoringPmtID,Date,brokerName,brokerNumber,pmtRefNumber,pmtAmount,Payer,LoadNumber,MC_Number,InvoiceNumber,InvoiceNumberFactoringCo,payingFor,pmtKey,submittedBy,submittedLocalTime,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount) VALUES(@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime,@FactoringRate,@FactoringAmount,@FactoringFeeAmount,@ReserveRate,@ReserveAmount,@FactoringNetAmount);";
                                    List<string> valueHeaders = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime,@FactoringRate,@FactoringAmount,@FactoringFeeAmount,@ReserveRate,@ReserveAmount,@FactoringNetAmount".Split(',').ToList();
                                    List<string> valueValues = new List<string> { null, factored.invoiceFundedDate_forDB, factored.broker, null, factored.checkOrReferenceNumber, factored.invoiceAmount_forDB, "Factor", factored.loadNum, _MC, factored.invoiceNum, factored.invoiceNumFactoringCo, factored.activityTypeOrName, factored.pmtKey, time_settings.time.getUserName(), submittedLocalTime, factored.FactoringRate_forDB, factored.FactoringAmount_forDB, factored.fee_forDB, factored.ReserveRate_forDB, factored.ReserveAmount_forDB, factored.FactoringNetAmount_forDB };
                                    updatePmtsSrc = updatePmtsSrc + "\n" + string.Join(" ==> ", valueValues);
                                    update_with_Parameters(queryToUse, valueHeaders, null, valueValues);

                                    // Recomputes the load's factored receipt as the sum of all
                                    // Factor net amounts for that load and company, rather than
                                    // adding this row's amount. Because it runs after the insert,
                                    // the new row is counted, and a repeated run leaves the same
                                    // total.
                                    update_with_Parameters(@"UPDATE tblLoads1 SET LoadFactoredAmountFee = @LoadFactoredAmountFee, LoadFactoredAmountReceipt = " +
                                        @"(SELECT IFNULL(SUM(FactoringNetAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Factor')" +
                                        @", LoadFactoredAmountReceiptDate = @LoadFactoredAmountReceiptDate WHERE LoadThisCo = @LoadThisCo AND LoadNumber = @LoadNumber",
                                        new List<string> { "@LoadFactoredAmountFee", "@LoadFactoredAmountReceiptDate", "@LoadThisCo", "@LoadNumber" }, null,
                                        new List<string> { factored.fee_forDB, factored.invoiceFundedDate_forDB, _MC, factored.loadNum });
                                    // An unparsable date leaves DateTime.MinValue, so the note
                                    // would show 01/01/0001.
                                    DateTime.TryParse(factored.invoiceFundedDate_forDB, out DateTime pmtDaete);
                                    new SyneRex.BusinessLogic.Notes.enterNotes(_MC, factored.loadNum, "", "1022", $"Factoring Company paid on {pmtDaete.ToString("MM/dd/yyyy")}", time_settings.time.getUserName());
                                }
                                else new SyneRex.BusinessLogic.Notes.enterNotes(_MC, factored.loadNum, "", "1022", factored.invoiceStatus + " ", time_settings.time.getUserName());
                            }
                            else
                            {
                                // The amount shown is the net amount when it is positive, else the
                                // broker payment amount. For example, a net of 0 and a broker
                                // amount of 1234.5 prints "$ 1,234.50".
                                double pmtAmountToUse, newInvPmtAmt;
                                double.TryParse(factored.FactoringNetAmount_forDB, out pmtAmountToUse);
                                double.TryParse(factored.brokerPmtAmount_forDB, out newInvPmtAmt);
                                string processedDate = "";
                                // In the batch path this branch can run because the load number
                                // matched while no pmtKey matched. findOldPmts is then empty,
                                // indexing throws, processedDate stays empty and the message ends
                                // with a period.
                                try
                                {
                                    // A blank stored time makes TryParse fail and leaves
                                    // DateTime.MinValue, so the date printed is 01/01/0001 and not
                                    // an empty string.
                                    DateTime.TryParse(!string.IsNullOrWhiteSpace(findOldPmts[0]["submittedLocalTime"].ToString()) ? findOldPmts[0]["submittedLocalTime"].ToString() : "", out DateTime pmtDate2);
                                    processedDate = pmtDate2.ToString("MM/dd/yyyy");
                                }
                                catch { }
                                updatePmtsSrc = "Load Number " + factored.loadNum + " payment of " + ((pmtAmountToUse > 0 ? pmtAmountToUse : newInvPmtAmt).ToString("$ #,##0.00")) + " was previously processed" + (processedDate != "" ? " on " + processedDate : ".");
                            }
                        });
                        // Does nothing; ordering between rows relies only on the IsBusy loop
                        // below.
                        strtPMtBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                        {
                            return;
                        });
                        strtPMtBW.RunWorkerAsync();
                        while (strtPMtBW.IsBusy)
                            Application.DoEvents();
                    }
                }
                else if (countMatches == pmtsHeaders.Count)
                {
                    // Taken whenever all payments headers are present, even if the batch set is
                    // also complete, because the branch above requires the payments set to be
                    // incomplete. Unlike the batch path, rows are processed directly on the UI
                    // thread.
                    updatedLoads = new List<string>();
                    int rowsCount = dt.Rows.Count;
                    int countIncrement = 0;
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        countIncrement++;
                        UI.frmProcessCounter.processingStatement = string.Format("{0} of {1}", countIncrement, rowsCount);
                        // Columns 0, 2 and 11 (note, batch and code in the default list) are not
                        // read. The rates come from getFactorRate and getReserveRate, not from the
                        // sheet.
                        fundingFromFactorCo factored = new fundingFromFactorCo
                        {
                            loadNum = dr[pmtsHeaders[3]].ToString(),
                            broker = dr[pmtsHeaders[6]].ToString(),
                            invoiceDate = dr[pmtsHeaders[4]].ToString(),
                            invoiceAmount = dr[pmtsHeaders[7]].ToString(),
                            invoiceBalance = dr[pmtsHeaders[8]].ToString(),
                            invoiceNumFactoringCo = dr[pmtsHeaders[1]].ToString(),
                            activityTypeOrName = dr[pmtsHeaders[10]].ToString(),
                            invoiceStatus = dr[pmtsHeaders[9]].ToString(),
                            invoiceDays = dr[pmtsHeaders[5]].ToString(),
                            FactoringRate = getFactorRate,
                            ReserveRate = getReserveRate
                        };
                        // Same load lookup and leading-zero retry as in the batch path.
                        DataRow[] find_load_number = loadsLoads.Select($"LoadNumber = '{filterLiteral(factored.loadNum)}' AND LoadInvoiceAmount = '{filterLiteral(factored.invoiceAmount_forDB)}'");
                        if (find_load_number.Count() != 1)
                        {
                            string nextNum = "";
                            for (int i = 1; i < 5; i++)
                            {
                                nextNum += "0";
                                find_load_number = loadsLoads.Select($"LoadNumber = '{filterLiteral(nextNum + factored.loadNum)}' AND LoadInvoiceAmount = '{filterLiteral(factored.invoiceAmount_forDB)}'");
                                if (find_load_number.Count() == 1)
                                {
                                    factored.loadNum = find_load_number[0]["LoadNumber"].ToString();
                                    break;
                                }
                            }
                        }
                        try
                        {
                            factored.invoiceNum = find_load_number[0]["LoadInvoiceNumber"].ToString();
                        }
                        catch { }

                        DataRow[] findOldPmts = pmtsAlreadyRecorded.Select($"pmtKey = '{filterLiteral(factored.pmtKey)}'");
                        DataRow[] findOldPmts_loadNum = pmtsAlreadyRecorded.Select($"LoadNumber = '{filterLiteral(factored.loadNum)}'");
                        DateTime pmtDate = DateTime.Now;
                        double alreadyPaidTotal = 0;
                        if (find_load_number != null && find_load_number.Count() > 0)
                        {
                            double.TryParse(find_load_number[0]["LoadFactoredAmountReceipt"].ToString(), out alreadyPaidTotal);
                        }
                        // Here only the pmtKey decides whether a row is new; the 90% rule of the
                        // batch path is not applied.
                        if (findOldPmts.Count() < 1)
                        {
                            // Added even when the row below ends up writing only a note, or
                            // nothing.
                            updatedLoads.Add(factored.loadNum);
                            // Open/funded rows are skipped while the load's factored receipt is
                            // under 10. Closed/paid rows with a zero balance record a broker
                            // payment. Any other pair except open/funded writes a note such as
                            // "Closed : Paid ". An open/funded row whose receipt is 10 or more
                            // writes nothing.
                            if (!(factored.invoiceStatus.ToLower() == "open" && factored.activityTypeOrName.ToLower() == "funded" && alreadyPaidTotal < 10))
                            {
                                if (factored.invoiceStatus.ToLower() == "closed" && factored.activityTypeOrName.ToLower() == "paid" && double.Parse(factored.invoiceBalance_forDB) == 0)
                                {
                                    string queryToUse = @"INSERT IGNORE INTO tblBrokerFactoringPmtsMain (BrokerFactoringPmtID,Date,brokerName,brokerNumber,pmtRefNumber,pmtAmount,Payer,LoadNumber,MC_Number,InvoiceNumber,InvoiceNumberFactoringCo,payingFor,pmtKey,submittedBy,submittedLocalTime) VALUES(@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime);";
                                    List<string> valueHeaders = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime".Split(',').ToList();
                                    // The payment amount is the broker payment, unless that
                                    // formats as exactly "0.00", in which case the invoice amount
                                    // is used.
                                    List<string> valueValues = new List<string> { null, factored.brokerPmtDate_forDB, factored.broker, null, factored.checkOrReferenceNumber, factored.brokerPmtAmount_forDB == "0.00" ? factored.invoiceAmount_forDB : factored.brokerPmtAmount_forDB, "Broker", factored.loadNum, _MC, factored.invoiceNum, factored.invoiceNumFactoringCo, factored.activityTypeOrName, factored.pmtKey, time_settings.time.getUserName(), submittedLocalTime };
                                    updatePmtsSrc = updatePmtsSrc + "\n" + string.Join(" ==> ", valueValues);
                                    update_with_Parameters(queryToUse, valueHeaders, null, valueValues);
                                    // The load's broker receipt becomes the sum of every Broker
                                    // pmtAmount for that load and company, so the new row is
                                    // included.
                                    update_with_Parameters(@"UPDATE tblLoads1 SET LoadBrokerAmountReceipt = " +
                                            @"(SELECT IFNULL(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker')" +
                                            @", LoadBrokerAmountReceiptDate = @LoadBrokerAmountReceiptDate WHERE LoadThisCo = @LoadThisCo AND LoadNumber = @LoadNumber",
                                            new List<string> { "@LoadBrokerAmountReceiptDate", "@LoadThisCo", "@LoadNumber" }, null,
                                            new List<string> { factored.brokerPmtDate_forDB, _MC, factored.loadNum });
                                    DateTime.TryParse(factored.brokerPmtDate_forDB, out DateTime pmtDaete);
                                    new SyneRex.BusinessLogic.Notes.enterNotes(_MC, factored.loadNum, "", "1022", $"Broker {factored.activityTypeOrName} on {pmtDaete.ToString("MM/dd/yyyy")}", time_settings.time.getUserName());
                                }
                                else if (!(factored.invoiceStatus.ToLower() == "open" && factored.activityTypeOrName.ToLower() == "funded"))
                                    new SyneRex.BusinessLogic.Notes.enterNotes(_MC, factored.loadNum, "", "1022", factored.invoiceStatus + " : " + factored.activityTypeOrName + " ", time_settings.time.getUserName());
                            }
                        }
                        else
                        {
                            // Here findOldPmts always has a row, since this branch runs only when
                            // the pmtKey matched, so the stored submission date is normally found.
                            double pmtAmountToUse, newInvPmtAmt;
                            double.TryParse(factored.FactoringNetAmount_forDB, out pmtAmountToUse);
                            double.TryParse(factored.brokerPmtAmount_forDB, out newInvPmtAmt);
                            string processedDate = "";
                            try
                            {
                                DateTime.TryParse(!string.IsNullOrWhiteSpace(findOldPmts[0]["submittedLocalTime"].ToString()) ? findOldPmts[0]["submittedLocalTime"].ToString() : "", out DateTime pmtDate2);
                                processedDate = pmtDate2.ToString("MM/dd/yyyy");
                            }
                            catch { }
                            updatePmtsSrc = "Load Number " + factored.loadNum + " payment of " + ((pmtAmountToUse > 0 ? pmtAmountToUse : newInvPmtAmt).ToString("$ #,##0.00")) + " was previously processed" + (processedDate != "" ? " on " + processedDate : ".");

                        }
                    }
                }

                // Overwrites any earlier report with this run's text and then tries to open it,
                // ignoring any failure to open it.
                File.WriteAllText(fileResult, updatePmtsSrc);
                try { SyneRex.DataAccess.Helper.openWithShell(fileResult); } catch { }
                // Built from the database, not from the sheet. It lists every payment recorded
                // under _MC whose LoadNumber has no load in tblLoads1 for the same company.
                // Paid_Amount is pmtAmount for Broker rows and FactoringNetAmount otherwise,
                // broker names longer than 38 characters are cut to 38, and fields are read by
                // position in the SELECT order.
                List<string> notFoundLoads = get_dt($"SELECT Date AS Date_Paid,brokerName AS Broker,LoadNumber,InvoiceNumber AS ELNEBEX_Invoice_Number,InvoiceNumberFactoringCo AS FactorCo_Invoice_Number,CASE WHEN Payer = 'Broker' THEN pmtAmount ELSE FactoringNetAmount END AS Paid_Amount,Payer FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{_MC}' AND NOT LoadNumber IN(SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '{_MC}')").AsEnumerable().Select((dr) => { return "LOAD NOT FOUND:  Date Paid: " + dr[0].ToString().dateFormat_to_display() + "  Broker: " + new formats.spaceFormat((dr[1].ToString().Length > 38) ? dr[1].ToString().Substring(0, 38) : dr[1].ToString(), 40).RetStringWithSpaces_PostStr + "   Load Number: " + new formats.spaceFormat(dr[2].ToString(), 20).RetStringWithSpaces_PostStr + "   Invoice Number: " + new formats.spaceFormat(dr[3].ToString(), 8).RetStringWithSpaces_PostStr + "   Invoice Number2: " + new formats.spaceFormat(dr[4].ToString(), 15).RetStringWithSpaces_PostStr + "   Paid Amount: " + new formats.spaceFormat(dr[5].ToString().moneyFormat_to_display(), 12).RetStringWithSpaces + "   Payer: " + dr[6].ToString(); }).ToList();
                // Written even when the list is empty, which leaves an empty file.
                File.WriteAllLines(@"C:\TalneVik\Carriers\NotFoundLoads.txt", notFoundLoads);
                try { SyneRex.DataAccess.Helper.openWithShell(@"C:\TalneVik\Carriers\NotFoundLoads.txt"); } catch { }
            }
        }
    }
}
