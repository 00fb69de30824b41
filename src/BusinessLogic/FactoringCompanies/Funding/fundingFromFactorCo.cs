/*
 * Turns rows of a factoring-company spreadsheet into payment records. The raw text of each row
 * goes into string properties, and the `_forDB` getters turn it into database-ready values:
 * amounts become two-decimal strings through convertFromStrToDouble, and dates become yyyy-MM-dd.
 * Where a value is missing, the getters derive it from related fields, such as a payment date from
 * the invoice date plus fee days, a fee or reserve from a rate, or a net amount from the gross
 * amount minus fee and reserve. pmtKey joins several derived values into a key used to detect rows
 * that are already stored. RTSFinancial's constructor asks for an xlsx or csv file and decides
 * from its column headers whether it is a funding report or a broker-payment report. It then
 * builds a fundingFromFactorCo and a parameter list for each row, and finally turns all parsed
 * rows into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;

using ExcelDataReader;

using SyneRex;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.BusinessLogic.time_settings;

namespace SyneRex.BusinessLogic.FactoringCompanies.Funding
{
    /// <summary>
    /// Every property keeps the sheet's text unchanged, and the `_forDB` getters and pmtKey
    /// recompute on each read, so changing a raw field changes every value derived from it.
    /// </summary>
    public class fundingFromFactorCo
    {
        /// <summary>
        /// Holds a query string, its parameter names and rows of values; thisfactor is static, so
        /// one instance is shared by every user of this class in the process.
        /// </summary>
        public class FactoringAndBroker
        {
            public string queryStr_ { get; set; }
            public List<string> parameters_ { get; set; }
            public List<List<object>> object_Values { get; set; }
            public List<List<string>> string_Values { get; set; }
            public List<string> loads_updated { get; set; }
        }
        public static FactoringAndBroker thisfactor = new FactoringAndBroker();

        /// <summary>
        /// Returns a string that callers feed straight into double.Parse, so each path yields a
        /// two-decimal text: blank input, input that fails the parse check and any exception all
        /// give "0.00". For example, "$1,234.5" passes the check, while "abc" gives "0.00".
        /// </summary>
        public static string convertFromStrToDouble(string vValue)
        {
            string retstr = "0";
            try
            {
                if (string.IsNullOrWhiteSpace(vValue))
                {
                    retstr = "0.00";
                }
                else
                {
                    double dbl = 0.00;
                    // This parse only validates: it ignores commas, "$" and surrounding spaces,
                    // but the returned value comes from formatMy, which is given the untouched
                    // input.
                    if (double.TryParse(vValue.Replace(",", "").Replace("$", "").Trim(), out dbl))
                    {
                        retstr = new formatMy(vValue, 2, 2).DoubleDouble.ToString("0.00");
                    }
                    else
                    {
                        retstr = "0.00";
                    }
                }
            }
            catch
            {
                retstr = "0.00";
            }
            return retstr;
        }

        public string invoiceStatus { get; set; }
        public string invoiceNum { get; set; }
        public string invoiceNumFactoringCo { get; set; }
        public string broker { get; set; }
        public string brokerPmtAmount { get; set; }
        public string brokerPmtDate { get; set; }
        public string invoiceFundedDate { get; set; } = "";
        public string invoiceDate { get; set; }
        public string heldAmount { get; set; }
        public string deniedAmount { get; set; }
        public string daysDue { get; set; }
        public string invoiceAmount { get; set; }
        public string fee { get; set; }
        public string reserveEscrow { get; set; }
        public string fundedAmount { get; set; }
        public string invoiceBalance { get; set; }
        public string invoiceDays { get; set; }
        public string loadNum { get; set; }
        public string chargeBack { get; set; }
        public string checkOrReferenceNumber { get; set; }
        public string activityTypeOrName { get; set; }
        public string Payer { get; set; }

        /// <summary>
        /// Uses brokerPmtDate when it is filled in; otherwise it takes invoiceDate plus
        /// invoiceDays, so 30 fee days give the date 30 days after the invoice. A date that cannot
        /// be parsed does not throw: TryParse leaves DateTime.MinValue, so the result is 0001-01-01
        /// shifted by the days. The "2010-01-01" value is returned only if something throws, such
        /// as AddDays going out of range.
        /// </summary>
        public string brokerPmtDate_forDB
        {
            get
            {
                string prevDt = invoiceDate;
                if (!string.IsNullOrWhiteSpace(brokerPmtDate))
                {
                    prevDt = brokerPmtDate;
                }
                try
                {
                    DateTime dt;
                    DateTime.TryParse(prevDt, out dt);
                    // Chooses the branch by whether brokerPmtDate is filled in, not by whether the
                    // parse succeeded; invoiceDays that is blank or not a number counts as 0.
                    if (!string.IsNullOrWhiteSpace(brokerPmtDate))
                    {
                        prevDt = dt.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        int invDays;
                        int.TryParse(invoiceDays, out invDays);
                        prevDt = dt.AddDays(invDays).ToString("yyyy-MM-dd");
                    }
                }
                catch
                {
                    prevDt = "2010-01-01";
                }

                return prevDt;
            }
        }
        /// <summary>
        /// A null, blank or unparseable invoiceDate gives the fixed "2010-01-01".
        /// </summary>
        public string invoiceDate_forDB
        {
            get
            {
                string prevDt = invoiceDate;
                DateTime dt;
                if (DateTime.TryParse(prevDt, out dt))
                {
                    prevDt = dt.ToString("yyyy-MM-dd");
                }
                else
                {
                    prevDt = "2010-01-01";
                }
                return prevDt;
            }
        }
        /// <summary>
        /// Takes the first non-blank of brokerPmtAmount, fundedAmount and FactoringAmount. A
        /// non-blank but non-numeric value such as "n/a" still wins and becomes "0.00", and if all
        /// three are blank the result is "0.00".
        /// </summary>
        public string brokerPmtAmount_forDB
        {
            get
            {
                string retAmt = "0";
                if (!string.IsNullOrWhiteSpace(brokerPmtAmount))
                {
                    retAmt = brokerPmtAmount;
                }
                else if (!string.IsNullOrWhiteSpace(fundedAmount))
                {
                    retAmt = fundedAmount;
                }
                else if (!string.IsNullOrWhiteSpace(FactoringAmount))
                {
                    retAmt = this.FactoringAmount;
                }
                return fundingFromFactorCo.convertFromStrToDouble(retAmt);
            }
        }
        public string heldAmount_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(heldAmount);
            }
        }
        public string deniedAmount_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(deniedAmount);
            }
        }
        public string invoiceAmount_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(invoiceAmount);
            }
        }
        /// <summary>
        /// An explicit fee wins. Otherwise, when the factoring amount is above zero and the rate is
        /// not zero, a rate of 1 or more is taken as a flat fee and a smaller rate as a fraction of
        /// the amount: amount 1000 with rate 0.03 gives "30.00", and rate 25 gives "25.00". If
        /// neither case applies, the result is the unformatted "0".
        /// </summary>
        public string fee_forDB
        {
            get
            {
                string facAmt = fundingFromFactorCo.convertFromStrToDouble(this.FactoringAmount);
                string facRate = fundingFromFactorCo.convertFromStrToDouble(this.FactoringRate);
                string Fee = "0";
                if (!string.IsNullOrWhiteSpace(fee))
                {
                    Fee = fundingFromFactorCo.convertFromStrToDouble(fee);
                }
                else if (double.Parse(facAmt) > 0.00 && double.Parse(facRate) != 0.00)
                {
                    // FactoringAmount_forDB reads only the raw FactoringNetAmount, so it does not
                    // call back into fee_forDB.
                    if (double.Parse(facRate) >= 1.00)
                    {
                        Fee = facRate;
                    }
                    else
                    {
                        // facAmt is above zero here, so FactoringAmount is non-blank and
                        // FactoringAmount_forDB equals facAmt.
                        Fee = fundingFromFactorCo.convertFromStrToDouble((double.Parse(FactoringAmount_forDB) * double.Parse(facRate)).ToString());
                    }
                }
                return Fee;
            }
        }
        public string reserveEscrow_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(reserveEscrow);
            }
        }
        public string fundedAmount_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(fundedAmount);
            }
        }
        public string invoiceBalance_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(invoiceBalance);
            }
        }
        public string chargeBack_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(chargeBack);
            }
        }
        /// <summary>
        /// Prefers invoiceFundedDate and falls back to invoiceDate; that property starts as "", so
        /// an unset funded date counts as blank. If neither date parses, the result is
        /// "2010-01-01".
        /// </summary>
        public string invoiceFundedDate_forDB
        {
            get
            {
                string prevDt = invoiceDate;
                if (!string.IsNullOrWhiteSpace(invoiceFundedDate))
                {
                    prevDt = invoiceFundedDate;
                }
                DateTime dt;
                if (DateTime.TryParse(prevDt, out dt))
                {
                    prevDt = dt.ToString("yyyy-MM-dd");
                }
                else
                {
                    prevDt = "2010-01-01";
                }
                return prevDt;
            }
        }
        /// <summary>
        /// Raw rate and amount text; fee_forDB and the getters below read these fields.
        /// </summary>
        public string FactoringRate { get; set; }
        public string ReserveRate { get; set; }
        public string FactoringAmount { get; set; }
        public string ReserveAmount { get; set; }
        public string FactoringNetAmount { get; set; }
        public string FactoringRate_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(this.FactoringRate);
            }
        }
        public string ReserveRate_forDB
        {
            get
            {
                return fundingFromFactorCo.convertFromStrToDouble(this.ReserveRate);
            }
        }
        /// <summary>
        /// Uses FactoringAmount when it is present. If it is blank but the net amount is above
        /// zero, the invoice amount is taken as the gross: a blank FactoringAmount, net "950" and
        /// invoice "1000" give "1000.00". Otherwise the result is "0.00".
        /// </summary>
        public string FactoringAmount_forDB
        {
            get
            {
                string prevAmount = "0";
                if (!string.IsNullOrWhiteSpace(FactoringAmount))
                {
                    prevAmount = this.FactoringAmount;
                }
                else if (string.IsNullOrWhiteSpace(FactoringAmount) && double.Parse(fundingFromFactorCo.convertFromStrToDouble(this.FactoringNetAmount)) > 0.00)
                {
                    prevAmount = invoiceAmount_forDB;
                }
                return fundingFromFactorCo.convertFromStrToDouble(prevAmount);
            }
        }
        /// <summary>
        /// A non-zero reserve amount wins. Otherwise a rate of 1 or more is a flat amount, and a
        /// smaller rate is a fraction of the invoice amount, not of the factoring amount: invoice
        /// 1000 with rate 0.1 gives "100.00".
        /// </summary>
        public string ReserveAmount_forDB
        {
            get
            {
                string prevAmount = fundingFromFactorCo.convertFromStrToDouble(this.ReserveAmount);
                string prevRate = fundingFromFactorCo.convertFromStrToDouble(this.ReserveRate);

                if (double.Parse(prevAmount) == 0.00 && double.Parse(prevRate) != 0.00)
                {
                    if (double.Parse(prevRate) >= 1.00)
                    {
                        prevAmount = prevRate;
                    }
                    else
                    {
                        prevAmount = fundingFromFactorCo.convertFromStrToDouble((double.Parse(invoiceAmount_forDB) * double.Parse(prevRate)).ToString());
                    }
                }
                return prevAmount;
            }
        }
        /// <summary>
        /// A non-zero net amount wins. Otherwise, if the fee or the reserve is non-zero, net is
        /// gross minus fee minus reserve, so 1000 - 30 - 100 gives "870.00". When both fee and
        /// reserve are zero, the net stays "0.00" even if a gross amount exists.
        /// </summary>
        public string FactoringNetAmount_forDB
        {
            get
            {
                string prevAmount = fundingFromFactorCo.convertFromStrToDouble(this.FactoringNetAmount);
                // fee_forDB can return a bare "0", so it is normalised again, like the reserve,
                // before the arithmetic.
                string FactFee = fundingFromFactorCo.convertFromStrToDouble(this.fee_forDB);
                string FactReserve = fundingFromFactorCo.convertFromStrToDouble(this.ReserveAmount_forDB);
                if (double.Parse(FactReserve) != 0.00 || double.Parse(FactFee) != 0.00)
                {
                    if (double.Parse(prevAmount) == 0.00)
                    {
                        prevAmount = fundingFromFactorCo.convertFromStrToDouble((double.Parse(FactoringAmount_forDB) - double.Parse(FactFee) - double.Parse(FactReserve)).ToString());
                    }
                }
                return prevAmount;
            }
        }
        /// <summary>
        /// Joins frmELNEBEX._MC, loadNum, a date, the broker with apostrophes removed and an
        /// amount, separated by underscores. Removing apostrophes keeps the quoted DataTable.Select
        /// filter that uses this key balanced. broker must not be null, because Replace is called
        /// on it, while a null loadNum just adds nothing.
        /// </summary>
        public string pmtKey
        {
            get
            {
                string retKey = frmELNEBEX._MC + "_" + loadNum + "_" +
                                brokerPmtDate_forDB + "_" +
                                broker.Replace("'", "") + "_" +
                                brokerPmtAmount_forDB;
                // When a net amount is present, the key uses the funded date (or the payment date
                // if there is no funded date) and the net amount instead of the payment date and
                // payment amount.
                if (!string.IsNullOrWhiteSpace(FactoringNetAmount))
                {
                    retKey = frmELNEBEX._MC + "_" + loadNum + "_" +
                    ((!string.IsNullOrWhiteSpace(invoiceFundedDate)) ? invoiceFundedDate_forDB : brokerPmtDate_forDB) + "_" +
                    broker.Replace("'", "") + "_" +
                    FactoringNetAmount_forDB;
                }
                return retKey;
            }
        }


    }

    /// <summary>
    /// All the work happens in the constructor, which opens a modal file dialog, so creating an
    /// instance needs a thread that can show UI.
    /// </summary>
    public class RTSFinancial
    {
        /// <summary>
        /// A file counts as one of these two kinds only if every header in the list is one of its
        /// column names. Matching is exact and case-sensitive, and extra columns are allowed.
        /// </summary>
        public static List<string> brokerPmtsHeaders = new List<string>() { "Invoice Number", "Reference Number", "Purchase Date", "Payment Date", "Check Number", "Customer", "Fee Days", "Invoice Amount", "Activity Type", "Check Amount" };
        public static List<string> fundingHeaders = new List<string>() { "Status", "Invoice #", "Customer", "Date", "Held Amount", "Denied Amount", "Days Due", "Invoice Amount", "Fee", "Reserve Escrow", "Funded Amount" };
        /// <summary>
        /// Static, so it is captured once when the type is initialised, and every later import in
        /// the same process reuses that same timestamp.
        /// </summary>
        static string submittedLocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// Returns "" when the dialog is cancelled or the extension contains neither "xlsx" nor
        /// "csv". An .xls file offered by the filter is therefore turned away with a message.
        /// </summary>
        public string getFilePath()
        {
            String FilePath = "";
            using (OpenFileDialog openfiledialog1 = new OpenFileDialog()
            {
                Filter = "Excel XLS, XLSX, CSV Files (*.xls,*.xlsx,*.csv)|*xls;*.xlsx;*.csv|CSV File (*.CSV)|*.csv|Excel 97-2003 Workbook (*.xls)|*.xls|Excel Workbook (*.xlsx)|*.xlsx"
            })
            {
                if (openfiledialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FilePath = openfiledialog1.FileName;
                    //only allow xlsx or csv files
                    if (!Path.GetExtension(FilePath).ToLower().Contains("xlsx")
                        && !Path.GetExtension(FilePath).ToLower().Contains("csv"))
                    {
                        showAlert.msg_Info("Please make sure to upload an xlsx or csv file", "Excel .xlsx or .csv File Required");
                        return "";
                    }
                }
                else
                {
                    //no file selected
                    return "";
                }
            }
            return FilePath;
        }
        string fileResult = @"C:\ManageTrucksRight\CardAuth\FactoringPmtsRecorded.txt";
        string updatePmtsSrc = "";


        public RTSFinancial()
        {
            // An empty path fails File.Exists, so a cancelled or rejected choice ends the
            // constructor without doing anything.
            string myPath = getFilePath();
            if (File.Exists(myPath))
            {
                DataTable dtProcess = readExcelAndCSV.readDataToTable(myPath, "");
                // Existing payment rows for this company are loaded once, so each row's pmtKey can
                // be looked up in memory instead of querying per row.
                DataTable dtPmts = getData.get_dt(@"SELECT * FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '" + frmELNEBEX._MC + "'");
                // The 18-month cutoff is put into the SQL text using the current culture's default
                // DateTime formatting.
                DataTable dtLoads = getData.get_dt(@"SELECT * FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate > '" + DateTime.Now.AddMonths(-18) + "'");
                List<string> loads_updated = new List<string>();
                string thisQry = "";
                // The header check below works on these column names as the reader produced them.
                List<string> data_headers = dtProcess.Columns.Cast<DataColumn>().Select(dtr => { return dtr.ColumnName; }).ToList();

                int hdr_match_fund_cnt = 0;
                int hdr_match_pmt_cnt = 0;

                foreach (string col in data_headers)
                {
                    if (fundingHeaders.Contains(col))
                    {
                        hdr_match_fund_cnt++;
                    }
                    if (brokerPmtsHeaders.Contains(col))
                    {
                        hdr_match_pmt_cnt++;
                    }
                }
                List<fundingFromFactorCo> PmtsFactor = new List<fundingFromFactorCo>();

                // DataTable column names are unique, so each header is counted at most once, and a
                // count equal to the list size means every required header is present.
                if (hdr_match_fund_cnt == fundingHeaders.Count || hdr_match_pmt_cnt == brokerPmtsHeaders.Count)
                {
                    // If a file matches both layouts, the funding layout is used.
                    if (hdr_match_fund_cnt == fundingHeaders.Count)
                    {
                        foreach (DataRow dr in dtProcess.AsEnumerable())
                        {
                            //Header: "Date" --> this is funded and pmt date
                            //Header: "Fee" --> factoring
                            //Header: "Reserve Escrow" --> What amount was reserved from factor
                            //Header: "Funded Amount" --> What the factor paid to the carrier
                            fundingFromFactorCo InvoiceData = new fundingFromFactorCo()
                            {
                                invoiceStatus = dr["Status"].ToString(),
                                invoiceNum = dr["Invoice #"].ToString(),
                                broker = dr["Customer"].ToString(),
                                invoiceDate = dr["Date"].ToString(),
                                heldAmount = dr["Held Amount"].ToString(),
                                deniedAmount = dr["Denied Amount"].ToString(),
                                daysDue = dr["Days Due"].ToString(),
                                invoiceAmount = dr["Invoice Amount"].ToString(),
                                fee = dr["Fee"].ToString(),
                                reserveEscrow = dr["Reserve Escrow"].ToString(),
                                fundedAmount = dr["Funded Amount"].ToString()
                            };
                            // Every parsed row is collected, whether or not its key is already
                            // stored.
                            PmtsFactor.Add(InvoiceData);
                            // For a funding row, brokerPmtAmount, invoiceDays and
                            // FactoringNetAmount are unset, so the key uses the sheet's Date plus
                            // 0 days and the Funded Amount. The parameter values are built only
                            // when no stored row has the same key.
                            if (dtPmts.Select("pmtKey = '" + InvoiceData.pmtKey + "'").Count() < 1)
                            {
                                // Fourteen parameter names; the values below must be added in
                                // exactly this order so positions match.
                                List<string> param_ = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@pmtToFactorOrCarrier,@LoadNumber,@MC_Number,@InvoiceNumber,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime".Split(',').ToList();
                                List<object> vals = new List<object>();
                                vals.Add(null); //@BrokerFactoringPmtID --> auto increment DB ID
                                // Funding rows never set invoiceFundedDate, so this falls back to
                                // the sheet's "Date" column.
                                vals.Add(InvoiceData.invoiceFundedDate_forDB); //@Date --> Date paid to carrier from factor company
                                vals.Add(InvoiceData.broker); //@brokerName --> Factor name
                                vals.Add(null); //@brokerNumber --> Factor number
                                vals.Add(InvoiceData.checkOrReferenceNumber); //@pmtRefNumber --> check number from factor or null
                                vals.Add(InvoiceData.invoiceAmount_forDB); //@pmtAmount --> payment amount from factor
                                vals.Add("Factor"); //@pmtToFactorOrCarrier --> Factor, Carrier
                                vals.Add(InvoiceData.loadNum); //@LoadNumber --> load number from factor or from load
                                vals.Add(frmELNEBEX._MC); //@MC_Number --> MC_Number from factor
                                vals.Add(InvoiceData.invoiceNum); //@InvoiceNumber --> invoice number from factor or from load
                                vals.Add(InvoiceData.activityTypeOrName); //@payingFor --> Freight; however this is not reliable as factor could be Chargebacks
                                vals.Add(InvoiceData.pmtKey); //@pmtKey --> key generated from columns to prevent duplicates
                                vals.Add(time.getUserName()); //@submittedBy --> person who uploaded the file
                                vals.Add(submittedLocalTime); //@submittedLocalTime --> time that the upload occurred
                                thisQry = @"UPDATE tblLoads1 SET LoadFactoredAmountReceipt = (SELECT IFNULL(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Factor'), LoadFactoredAmountReceiptDate = '" + InvoiceData.invoiceFundedDate_forDB + "' WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + InvoiceData.loadNum + "'";

                            }

                            thisQry = @"UPDATE tblLoads1 SET ";
                            if (thisQry != @"UPDATE tblLoads1 SET ")
                            {
                                loads_updated.Add(thisQry);
                            }
                        }
                    }
                    else if (hdr_match_pmt_cnt == brokerPmtsHeaders.Count)
                    {
                        // Broker-payment layout: "Reference Number" becomes loadNum and "Purchase
                        // Date" becomes the funded date.
                        foreach (DataRow dr in dtProcess.AsEnumerable())
                        {
                            //OPEN INVOICE NUMBER
                            //REFERENCE NUM CouNT LOAD NUM
                            //PURCH DATE INVOICE FUNDED DATE, DATE PAID TO CARRIER
                            //PAY DATE CHECK DATE, DATE FACTOR PAID
                            //CHECK NUMBER - CHECK OR REFERENCE NUM
                            //CUSTOMER NAME -  BROKER SENDING THE PAYMENT
                            //FEE DAYS  -- INVOICE DAYS
                            //INVOICE AMT  -- INVOICE AMOUNT - what broker said was owed
                            //ACTIVITY TYPE -- NAME OF PAYMENT - This is really unreliable as factor company can label for other reasons
                            //CHK AMT -- PAYMENT AMOUNT BROKER PAID TO FACTOR
                            fundingFromFactorCo InvoiceData = new fundingFromFactorCo()
                            {
                                invoiceNum = dr["Invoice Number"].ToString(),
                                loadNum = dr["Reference Number"].ToString(),
                                invoiceFundedDate = dr["Purchase Date"].ToString(),
                                brokerPmtDate = dr["Payment Date"].ToString(),
                                checkOrReferenceNumber = dr["Check Number"].ToString(),
                                broker = dr["Customer"].ToString(),
                                invoiceDays = dr["Fee Days"].ToString(),
                                invoiceAmount = dr["Invoice Amount"].ToString(),
                                activityTypeOrName = dr["Activity Type"].ToString(),
                                brokerPmtAmount = dr["Check Amount"].ToString()
                            };
                            PmtsFactor.Add(InvoiceData);

                            thisQry = @"UPDATE tblLoads1 SET ";
                            List<string> param_ = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@pmtToFactorOrCarrier,@LoadNumber,@MC_Number,@InvoiceNumber,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime".Split(',').ToList();
                            List<object> vals = new List<object>();
                            vals.Add(null); //@BrokerFactoringPmtID --> auto increment DB ID
                            // Payment Date is filled in for these rows; only a blank cell falls
                            // back to Purchase Date plus Fee Days.
                            vals.Add(InvoiceData.brokerPmtDate_forDB); //@Date --> Date paid to carrier from factor company
                            vals.Add(InvoiceData.broker); //@brokerName --> Factor name
                            vals.Add(null); //@brokerNumber --> Factor number
                            vals.Add(InvoiceData.checkOrReferenceNumber); //@pmtRefNumber --> check number from factor or null
                            // fundedAmount and FactoringAmount are not set for these rows, so a
                            // blank Check Amount gives "0.00".
                            vals.Add(InvoiceData.brokerPmtAmount_forDB); //@pmtAmount --> payment amount from factor
                            vals.Add("Broker"); //@pmtToFactorOrCarrier --> Factor, Carrier
                            vals.Add(InvoiceData.loadNum); //@LoadNumber --> load number from factor or from load
                            vals.Add(frmELNEBEX._MC); //@MC_Number --> MC_Number from factor
                            vals.Add(InvoiceData.invoiceNum); //@InvoiceNumber --> invoice number from factor or from load
                            vals.Add(InvoiceData.activityTypeOrName); //@payingFor --> Freight; however this is not reliable as factor could be Chargebacks
                            vals.Add(InvoiceData.pmtKey); //@pmtKey --> key generated from columns to prevent duplicates
                            vals.Add(time.getUserName()); //@submittedBy --> person who uploaded the file
                            vals.Add(submittedLocalTime); //@submittedLocalTime --> time that the upload occurred

                            // A second value set for the same row records the factor's side: it is
                            // dated by the purchase date, takes the invoice amount, has no broker
                            // name, uses "Factor" as the payer and keeps the same pmtKey.
                            vals = new List<object>();
                            vals.Add(null);
                            vals.Add(InvoiceData.invoiceFundedDate_forDB);
                            vals.Add(null);
                            vals.Add(null);
                            vals.Add(InvoiceData.checkOrReferenceNumber);
                            vals.Add(InvoiceData.invoiceAmount_forDB);
                            vals.Add("Factor");
                            vals.Add(InvoiceData.loadNum);
                            vals.Add(frmELNEBEX._MC);
                            vals.Add(InvoiceData.invoiceNum);
                            vals.Add(InvoiceData.activityTypeOrName);
                            vals.Add(InvoiceData.pmtKey);
                            vals.Add(time.getUserName());
                            vals.Add(submittedLocalTime);


                            thisQry = @"UPDATE tblLoads1 SET ";
                            if (thisQry != @"UPDATE tblLoads1 SET ")
                            {
                                loads_updated.Add(thisQry);
                            }
                        }
                    }
                }

                // Builds a DataTable from every parsed row of either layout.
                DataTable dtProcessedCardResultsPmts = getData.CreateDataTable<fundingFromFactorCo>(PmtsFactor);
            }
        }

    }
}
