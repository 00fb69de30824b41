/*
 * Loads one carrier's identity, contact, billing and authorization data into a company object and
 * exposes it through mostly read-only properties. It also publishes the MC number, the per-MC
 * document folder and the messaging phone list into static fields on frmELNEBEX, which the rest of
 * the program reads. Static helpers use that published state to build the local folder tree,
 * download setup files and the newest client package, and decide once per day whether the
 * account's subscription balance lets work continue. setupFolders and setupFiles depend on the
 * constructor having set frmELNEBEX._MC and doc_Destination. isAccountUpToDate builds frmELNEBEX.c
 * itself when it is missing or has no name.
 */
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.income;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using PdfPrintingNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using static Dapper.SqlMapper;

namespace SyneRex.BusinessLogic.companyCarrier
{
    /// <summary>
    /// Holds one carrier's profile. Most values are copied from the first row of the carrier info
    /// table, upper-cased and trimmed, and are exposed only through getters after construction.
    /// </summary>
    public class company
    {

        #region Company - carrier info
        private string _compThisName;
        public string compThisName
        {
            get
            {
                return _compThisName;
            }
        }

        /// <summary>
        /// Static, so every company instance shares it, and the most recently constructed
        /// instance's officer name replaces any earlier one.
        /// </summary>
        private static string _compMgrName;
        public string compMgrName
        {
            get
            {
                return _compMgrName;
            }
        }
        private string _compMgrSigns;
        public string compMgrSigns
        {
            get
            {
                return _compMgrName;
            }
        }
        private string _compMgrTitle;
        public string compMgrTitle
        {
            get
            {
                return _compMgrTitle;
            }
        }

        private string _compNickName;
        public string compNickName
        {
            get
            {
                return _compNickName;
            }
        }

        /// <summary>
        /// Static like _compMgrName: shared across instances and overwritten on every constructor
        /// run.
        /// </summary>
        private static string _compEmail;

        private string _compPhone;
        private string _compAddress;
        private string _compCity;
        private string _compState;
        private string _compZip;
        private string _compIFTA_Number;
        private string _compIFTA_PayerNumber;

        /// <summary>
        /// Upper-cased, trimmed MC number from the carrier row; the constructor also publishes it
        /// as frmELNEBEX._MC.
        /// </summary>
        private string _mc;
        private string _ein;
        private string _dot;
        private string _compInvoiceNickName;
        private string _lastFactoringSchedule;
        private string _compSafetyContactName;
        private string _compSafetyEmail;

        /// <summary>
        /// Property initializers run before the constructor body, so this takes whatever the shared
        /// static officer name held at that moment, not the name this constructor reads later.
        /// </summary>
        public string compSafetyContactName { get; set; } = _compMgrName;
        /// <summary>
        /// Picks the first address whose department is exactly "Safety" and falls back to the main
        /// company email. The comparison is case-sensitive, unlike getDepartmentEmail, and it needs
        /// the list the constructor assigns.
        /// </summary>
        public string compSafetyEmail
        {
            get
            {
                var compEmail = _compEmail;

                if (_companyEmailList.Count > 0)
                {
                    var compSafetyEmail = _companyEmailList.Where(a => a.emailDept == "Safety").Select(a => a.email).ToList();
                    if (compSafetyEmail.Count > 0)
                    {
                        compEmail = compSafetyEmail[0];
                    }
                }

                return compEmail;
            }
        }
        private string _billingAccountNumber;
        private string _billingEmailAddress;
        /// <summary>
        /// Department email entries loaded by the constructor; read by compSafetyEmail,
        /// companyEmailList and getDepartmentEmail.
        /// </summary>
        List<emailClass> _companyEmailList;
        /// <summary>
        /// Starts as an empty object in the constructor and is replaced by the first
        /// tblAuthorizedMC row for this MC when one is found.
        /// </summary>
        private company_authorizations authorizations;

        public string compEmail
        {
            get
            {
                return _compEmail;
            }
        }

        public string compPhone
        {
            get
            {
                // Formatting happens on every read; the stored value is the trimmed raw column.
                return format.phoneFormat(_compPhone);
            }
        }
        public string compAddress
        {
            get
            {
                return _compAddress;
            }
        }
        public string compCity
        {
            get
            {
                return _compCity;
            }
        }
        public string compState
        {
            get
            {
                return _compState;
            }
        }

        public string compZip
        {
            get
            {
                return _compZip;
            }
        }

        /// <summary>
        /// Parts are joined without checks, so empty parts keep their separators. For example, a
        /// city of AUSTIN with everything else empty yields ", AUSTIN,  ".
        /// </summary>
        public string compAddressFull
        {
            get
            {
                return _compAddress + ", " + _compCity + ", " + _compState + " " + _compZip;
            }
        }

        public string compCityStateZip
        {
            get
            {
                return _compCity + ", " + _compState + " " + _compZip;
            }
        }

        /// <summary>
        /// Starts empty and is filled from Helper.get_logo in the constructor.
        /// </summary>
        private string _compLogo = "";
        public string companyLogo
        {
            get
            {
                return _compLogo;
            }

        }

        public string compEIN
        {
            get
            {
                return _ein;
            }
        }

        public string compDOT
        {
            get
            {
                return _dot;
            }
        }

        public string compIFTA_Number
        {
            get
            {
                return _compIFTA_Number;
            }
        }

        public string compIFTA_PayerNumber
        {
            get
            {
                return _compIFTA_PayerNumber;
            }
        }

        public string billingAccountNumber
        {
            get
            {
                return _billingAccountNumber;
            }
        }

        public string billingEmailAddress
        {
            get
            {
                return _billingEmailAddress;
            }
        }

        public string compInvoiceNickName
        {
            get
            {
                return _compInvoiceNickName;
            }
        }

        public string lastFactoringSchedule
        {
            get { return _lastFactoringSchedule; }
        }

        /// <summary>
        /// Computed once, when the type is first used, from frmELNEBEX.docsRoot at that moment. The
        /// trailing separator lets callers append a file name directly.
        /// </summary>
        public static string ifta_path = Path.Combine(frmELNEBEX.docsRoot, "IFTA") + Path.DirectorySeparatorChar;
        #endregion


        #region constructor
        /// <summary>
        /// An absent or empty table triggers getCarrierInfo. Only row 0 is read, so a table with
        /// several rows yields its first carrier, and a missing column throws from the row indexer.
        /// </summary>
        public company(DataTable companyInfo = null)
        {
            if (companyInfo == null || companyInfo.Rows.Count < 1)
            {
                companyInfo = getData.getCarrierInfo();
            }

            // The MC number is published first because the authorization query and the
            // registration code lookup below filter on frmELNEBEX._MC. The document folder is the
            // shared prefix with the MC appended.
            _mc = companyInfo.Rows[0]["MC_Number"].ToString().ToUpper().Trim();
            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + _mc;
            frmELNEBEX._MC = _mc;

            List<emailClass> emailList = getData.companyEmailList();

            authorizations = new company_authorizations();

            // Dapper maps tblAuthorizedMC columns onto company_authorizations by property name.
            // Any failure is swallowed, which leaves the empty default object with a null
            // twilio_phones.
            using (IDbConnection connection = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    var authorizationList = connection.Query<company_authorizations>("SELECT * FROM tblAuthorizedMC WHERE MC_Number = @mc", new { mc = frmELNEBEX._MC }).ToList();
                    if (authorizationList.Count > 0)
                    {
                        authorizations = authorizationList[0];
                    }
                }
                catch (Exception)
                {
                }
            }

            string twilioPhones = authorizations.twilio_phones;
            // The list is always replaced, so constructing a second company drops the numbers
            // loaded for an earlier one.
            frmELNEBEX.phones_twilio = new List<string>();
            if (!string.IsNullOrWhiteSpace(twilioPhones))
            {
                // Each comma-separated entry goes through format.phoneFormat, has its dashes
                // removed and gets +1 prepended. Every split entry, including an empty one between
                // two commas, adds an item.
                string[] phones = twilioPhones.Split(new char[] { ',' });
                if (phones.Length != 0)
                {
                    foreach (string phone in phones)
                    {
                        string twilioPhone = "+1" + format.phoneFormat(phone).Replace("-", "");
                        frmELNEBEX.phones_twilio.Add(twilioPhone);
                    }
                }
            }

            // The remaining fields are read after the authorization lookup, all from row 0 and
            // mostly upper-cased and trimmed; the email keeps its case.
            _compLogo = Helper.get_logo();
            _compThisName = companyInfo.Rows[0]["CompanyName"].ToString().ToUpper().Trim();
            _compAddress = companyInfo.Rows[0]["CompanyAddress"].ToString().ToUpper().Trim();
            _compCity = companyInfo.Rows[0]["CompanyCity"].ToString().ToUpper().Trim();
            _compState = companyInfo.Rows[0]["CompanyState"].ToString().ToUpper().Trim();
            _compZip = companyInfo.Rows[0]["CompanyZip"].ToString().ToUpper().Trim();
            _compPhone = companyInfo.Rows[0]["CompanyPhone"].ToString().ToUpper().Trim();
            _compEmail = companyInfo.Rows[0]["CompanyEmail"].ToString().Trim();
            _compMgrName = companyInfo.Rows[0]["OfficerName"].ToString().ToUpper().Trim();
            _compMgrTitle = companyInfo.Rows[0]["OfficerTitle"].ToString().ToUpper().Trim();
            _compInvoiceNickName = companyInfo.Rows[0]["InvoiceNickName"].ToString().ToUpper().Trim();
            _ein = companyInfo.Rows[0]["CompanyEIN"].ToString().ToUpper().Trim();
            _dot = companyInfo.Rows[0]["CompanyDOT"].ToString().ToUpper().Trim();
            // Unlike the other columns, this one is neither trimmed nor upper-cased, and a blank
            // value becomes a single space, so the property is never empty.
            _lastFactoringSchedule = string.IsNullOrWhiteSpace(companyInfo.Rows[0]["thisCo2"].ToString()) ? " " : companyInfo.Rows[0]["thisCo2"].ToString();
            _compIFTA_Number = companyInfo.Rows[0]["IFTA_Number"].ToString().ToUpper().Trim();
            _compIFTA_PayerNumber = companyInfo.Rows[0]["IFTA_Tax_Payer_Number"].ToString().ToUpper().Trim();
            _companyEmailList = emailList;

            // tblRegCodes supplies the billing account number and email; with no matching row both
            // stay null.
            DataTable dtRegCodes = getData.get_dt("SELECT * FROM tblRegCodes WHERE MC = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'");
            if (dtRegCodes.Rows.Count > 0)
            {
                _billingAccountNumber = dtRegCodes.Rows[0]["AccountNumber"].ToString();
                _billingEmailAddress = dtRegCodes.Rows[0]["BillingEmail"].ToString();
            }

            // Kept as raw strings from the carrier row; no parsing is done here.
            invoiceBeforeSettle = companyInfo.Rows[0]["invoiceBeforeSettle"].ToString();
            factorBeforeSettle = companyInfo.Rows[0]["factorBeforeSettle"].ToString();
        }
        #endregion


        #region public methods
        /// <summary>
        /// Expects doc_Destination to already hold the per-MC folder set by the constructor.
        /// Creates numbered subfolders 1001 through 1030 (the loop stops before 1031), a Temp
        /// folder inside 1030, then fixed folders under file_to, ifta_path and a root carriers
        /// folder. Existing folders are left as they are, and "Done" is returned whenever no
        /// exception escapes.
        /// </summary>
        public static string setupFolders()
        {

            for (int iCtr = 1001; iCtr < 1031; iCtr++)
            {
                // The number is joined with a literal backslash, so doc_Destination must not end
                // with a separator or the path gets a doubled one.
                if (!Directory.Exists(frmELNEBEX.doc_Destination + (string.Format(@"\{0}", iCtr))))
                {
                    Directory.CreateDirectory(frmELNEBEX.doc_Destination + (string.Format(@"\{0}", iCtr)));

                }
            }

            // Runs after the loop has made 1030, although Directory.CreateDirectory would also
            // create that parent if it were missing.
            if (!Directory.Exists(frmELNEBEX.doc_Destination + "\\1030\\Temp"))
            {
                Directory.CreateDirectory(frmELNEBEX.doc_Destination + "\\1030\\Temp");
            }

            foreach (string i in new string[] { "Previous", "Bank", "Templates" })
            {
                // Directory.CreateDirectory creates missing parents, so these calls already create
                // file_to itself before the explicit check below.
                if (!Directory.Exists(file_to + i))
                {
                    Directory.CreateDirectory(file_to + i);
                }
            }

            if (!Directory.Exists(file_to))
            {
                Directory.CreateDirectory(file_to);
            }

            if (!Directory.Exists(ifta_path))
            {
                Directory.CreateDirectory(ifta_path);
            }


            if (!Directory.Exists(@"C:\TalneVik\Carriers\"))
            {
                Directory.CreateDirectory(@"C:\TalneVik\Carriers\");
            }

            return "Done";
        }

        /// <summary>
        /// Downloads each setup file listed in tblListItems into the per-MC document folder, copies
        /// the IFTA template into ifta_path, then fetches the newest client package for this MC.
        /// Download failures are ignored, so "Done" is returned even when nothing was fetched.
        /// </summary>
        public static string setupFiles()
        {
            ////Create list so that all source paths will prepared to be copied
            List<string> files_To_Copy = new List<string>();


            ///////File List sources based on Database values
            ////This is dependent on database table 'tblListItems'

            List<string> dir_For_Files = getData.get_dt("SELECT Description,ListItem FROM tblListItems WHERE Category = 'SetupFiles'").AsEnumerable().Select(df =>
             df["Description"].ToString() + @"\" + df["ListItem"].ToString()
            ).ToList();


            /////Download all files listed in the database 'tblListItems'
            /////
            /////Files will be available for copy even after the downloads.



            System.Net.WebClient wc = new WebClient();

            // Base web address. Each download appends only the target's file name, so the remote
            // side is flat while local files keep their Description subfolder.
            string ftp = "http://www.talnevik.com/invoices/";

            foreach (string aFile in dir_For_Files)
            {
                // Example: a row with Description 1005 and ListItem form.pdf is saved as
                // doc_Destination\1005\form.pdf and fetched from the base address plus form.pdf.
                string fileAddress = frmELNEBEX.doc_Destination + @"\" + aFile;
                string address = ftp + new FileInfo(fileAddress).Name;

                // A file that already exists locally is never downloaded again, so a changed
                // remote copy does not replace it.
                if (!File.Exists(fileAddress))
                {
                    try
                    {
                        wc.DownloadFile(address, fileAddress);
                    }
                    catch 
                    {
                        /////////don't do anything
                    }
                }

                // Only paths containing the IFTA template name are queued for copying into
                // ifta_path.
                if (fileAddress.Contains("International Fuel Tax Agreement Template"))
                {
                    files_To_Copy.Add(fileAddress);
                }


            }

            /////////Copy all file that not already on software directory
            /////
            /////Currently only IFTA template is copied on file.

            foreach (string iFile in files_To_Copy)
            {
                // Copies only when the destination file is absent; the per-MC download stays where
                // it is.
                if (!File.Exists(ifta_path + (new FileInfo(iFile).Name)))
                {
                    File.Copy(iFile, ifta_path + (new FileInfo(iFile).Name));
                }
            }


            /////////////Get the latest client software version and download

            var dr = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "' AND Doc_Name LIKE '%TalneVikClient%' ORDER BY Doc_Date DESC").Select("Doc_Name LIKE '%TalneVikClient%'", "Doc_Date DESC");
            
            // The SQL already filters and sorts by date, and DataTable.Select repeats both, so
            // dr[0] is the client package row with the latest Doc_Date.
            if (dr.Count() > 0)
            {
                // The package is stored in the folder named by Doc_Dept under the per-MC document
                // folder.
                string client_file = frmELNEBEX.doc_Destination + @"\" + dr[0]["Doc_Dept"].ToString() + @"\" + dr[0]["Doc_Name"].ToString();
                string address2 = ftp + new FileInfo(client_file).Name;
                if (!File.Exists(client_file))
                {
                    try
                    {
                        wc.DownloadFile(address2, client_file);
                    }
                    catch 
                    {
                        /////////don't do anything
                    }
                }
                
                // When the web download left no file, ftp_Download_Doc is constructed with the
                // file name and the literal "1018" as a second attempt.
                if (!File.Exists(client_file))
                {
                    new ftp_Download_Doc((new FileInfo(client_file)).Name,"1018");
                }

            }
            

            return "Done";

        }

        /// <summary>
        /// Raw text copied from the carrier row's invoiceBeforeSettle and factorBeforeSettle
        /// columns; nothing here interprets it.
        /// </summary>
        public string invoiceBeforeSettle { get; set; }
        public string factorBeforeSettle { get; set; }

        /// <summary>
        /// Exposes the mutable authorization object; isAccountUpToDate writes Pmt_Block and
        /// Pmt_Block_Date through it.
        /// </summary>
        public company_authorizations Authorizations
        {
            get { return authorizations; }
        }

        /// <summary>
        /// Returns total subscriptions due minus total paid for this MC's billing account, so a
        /// positive result is money owed. Example: paid 300 and due 350 gives amtDue -50, which is
        /// returned as 50.
        /// </summary>
        public static double amountDue(string todaysGMT_Date)
        {
            double amtDue = 0;
            try
            {
                DateTime todayGMT_Date;
                DateTime.TryParse(todaysGMT_Date, out todayGMT_Date);


                // With no tblRegCodes row, Rows[0] throws and the outer catch leaves the result at
                // 0.
                string accountNumber = getData.get_dt("SELECT AccountNumber FROM tblRegCodes WHERE MC = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'").Rows[0]["AccountNumber"].ToString();
                string sqlAccountNumber = MySqlHelper.EscapeString(accountNumber);

                DataTable dtBal = getData.get_dt(string.Format("SELECT IFNULL(SUM(PmtAmount), 0) AS amtPaidToTal, IFNULL((SELECT SUM(Amount) FROM tblSubscriptionsDue WHERE AccountNumber ='{0}'), 0) AS amtDueTotal, IFNULL((SELECT SUM(Amount) AS Amount FROM tblSubscriptionsDue WHERE AccountNumber ='{1}' AND Month = '{2}' AND Year = '{3}'), 0) AS dueThisMonth FROM tblSubscriptionsPaid WHERE AccountNumber ='{4}'", sqlAccountNumber, sqlAccountNumber, todayGMT_Date.Month, todayGMT_Date.Year, sqlAccountNumber));

                // An empty account number also keeps amtDue at 0.
                if (dtBal.Rows.Count > 0 && accountNumber != "")
                {
                    try
                    {
                        amtDue = Convert.ToDouble(dtBal.Rows[0]["amtPaidToTal"].ToString()) - Convert.ToDouble(dtBal.Rows[0]["amtDueTotal"].ToString());
                    }
                    catch { }
                }

            }
            catch { }

            return -1 * amtDue;

        }
        /// <summary>
        /// Decides whether the current MC may keep working and caches the decision in
        /// frmELNEBEX.isAccountUpToDateAnswer as "Yes - date" or "No - date". A Yes for the same
        /// date returns at once; a No is recomputed on every call, so the payment prompt can
        /// reappear. The parameter is not read, and it is the bool that selects this overload. The
        /// method refreshes frmELNEBEX._now_CST_fromDB from the database, may create frmELNEBEX.c,
        /// updates isAccountUpToDateAmount and can open the payment form.
        /// </summary>
        public static bool isAccountUpToDate(bool new_Calculator_for_fees = true)
        {
            bool ableToCreate = false;

            var currentIsUpToDateAnswer = frmELNEBEX.isAccountUpToDateAnswer;

            var todayGMT = frmELNEBEX._now_CST_fromDB;

            string thisMC = frmELNEBEX._MC;
            // An empty MC is replaced by a fixed placeholder value so the queries below have a
            // key; a null MC is passed through unchanged.
            if (thisMC == "")
            {
                thisMC = "010101";
            }

            // Default last day of the month on which a positive balance is still accepted, before
            // the one-day grace added below.
            int maxCutOffDateToPay = 6;

            double reconFee = -1;
            string accountNumber = "";

            DateTime todayGMT_Date;
            // Parsed from the cached date before the database refresh. This value, not the
            // refreshed one, drives the day-of-month test and the stored answer date, and a failed
            // parse leaves DateTime.MinValue.
            DateTime.TryParse(todayGMT, out todayGMT_Date);

            if (currentIsUpToDateAnswer == ("Yes - " + todayGMT_Date.ToString("yyyy-MM-dd")))
            {
                return ableToCreate = true;
            }

            // A missing company, or one built without a name, is rebuilt so Authorizations can be
            // written below. With only a whitespace MC, the answer is recorded as No.
            if (frmELNEBEX.c == null)
            {
                if (!string.IsNullOrWhiteSpace(thisMC))
                {
                    frmELNEBEX.c = new company();
                }
                else
                {
                    frmELNEBEX.isAccountUpToDateAnswer = "No" + " - " + todayGMT_Date.ToString("yyyy-MM-dd");
                    return ableToCreate = false;
                }
            }
            else if (string.IsNullOrWhiteSpace(frmELNEBEX.c.compThisName))
            {
                if (!string.IsNullOrWhiteSpace(thisMC))
                {
                    frmELNEBEX.c = new company();
                }
                else
                {
                    frmELNEBEX.isAccountUpToDateAnswer = "No" + " - " + todayGMT_Date.ToString("yyyy-MM-dd");
                    return ableToCreate = false;
                }
            }


            List<string> list_ToBeUpdatedOnly = new List<string>();

            // The join with tblAuthorizedMC adds the payment block fields. CURDATE() supplies the
            // database server's date, which then replaces the locally cached date.
            DataTable dt_accountNo = getData.get_dt("SELECT AccountNumber,CURDATE() AS DateToday,Pmt_Block,Pmt_Block_Date FROM tblRegCodes INNER JOIN tblAuthorizedMC ON MC = MC_Number WHERE MC = '" + MySqlHelper.EscapeString(thisMC ?? "") + "'");

            string emailLabel = "Yes";

            // MCs in this list get a later cutoff day below.
            List<string> mc_Monthly_Recon_Fee_5_Count = "030630,1001334".Split(new char[]{','}).ToList();


            #region Get the Recon values from TBL List Items
            try
            {
                if (dt_accountNo.Rows.Count > 0)
                {
                    /////The server's current date is taken from the database
                    frmELNEBEX._now_CST_fromDB = DateTime.Parse(dt_accountNo.Rows[0]["DateToday"].ToString()).ToString("yyyy-MM-dd");
                    accountNumber = dt_accountNo.Rows[0]["AccountNumber"].ToString();
                    frmELNEBEX.c.Authorizations.Pmt_Block = dt_accountNo.Rows[0]["Pmt_Block"].ToString();

                    if (DateTime.TryParse(dt_accountNo.Rows[0]["Pmt_Block_Date"].ToString(), out DateTime _pmt_Block_Date))
                    {
                        frmELNEBEX.c.Authorizations.Pmt_Block_Date = _pmt_Block_Date;

                    }
                    else
                    {
                        // An unparseable block date is replaced by a fixed default date, which the
                        // exemption test below compares against.
                        frmELNEBEX.c.Authorizations.Pmt_Block_Date = new DateTime(2022, 1, 1);

                    }

                }

                // An unblocked account whose block date is today or later is exempt. It is added
                // to this list and forced to Yes after the balance checks, even when those later
                // checks deny access or throw.
                if (frmELNEBEX.c.Authorizations.Pmt_Block == "No" && frmELNEBEX.c.Authorizations.Pmt_Block_Date >= DateTime.Parse(frmELNEBEX._now_CST_fromDB))
                {
                    list_ToBeUpdatedOnly.Add(frmELNEBEX._MC);
                }


                // The overdue message row is required: without it Rows[0] throws and the catch
                // skips the rest of the check. Its Amount is the late fee added to the amount due,
                // and its ListItem is inserted into the message text.
                DataTable dt_mc_Pmt = getData.get_dt("SELECT * FROM tblListItems WHERE Category = 'OverduePaymentMessage' AND Description = 'Message1'");

                double reconFeePostDueAmount = Convert.ToDouble(dt_mc_Pmt.Rows[0]["Amount"]);
                string payMessagee = dt_mc_Pmt.Rows[0]["ListItem"].ToString();

                todayGMT = frmELNEBEX._now_CST_fromDB;
                DateTime todayGMT_Date_Date = DateTime.Parse(todayGMT);

                var dtTransactions = CustomerTransactions.recent_transactions(thisMC, accountNumber);

                // Overwritten just below. The value actually used is the running balance of the
                // highest CustomerTransactionsID for this MC, or 0 when there is none.
                double runningTotalAmount = dtTransactions.Count > 0 ? dtTransactions[0].RunningBalance : 0;


                var monthlyReconFee = dtTransactions.Where(a => a.MC_Number == thisMC).OrderByDescending(a => a.CustomerTransactionsID).Select(a => a.RunningBalance).ToList();
                runningTotalAmount = monthlyReconFee.Count > 0 ? monthlyReconFee[0] : 0;


                if (dtTransactions.Count > 0)
                {
                    // reconFee becomes the first fee charge dated in the current month for this
                    // MC. It stays -1 when none exists, so any positive balance then fails the
                    // comparison below.
                    var monthlyReconFee2 = dtTransactions.Where(d => d.ChartOfAccount == "1001 - Fee Charged").Where(d => d.Date.Month == todayGMT_Date_Date.Month && d.Date.Year == todayGMT_Date_Date.Year && d.MC_Number == thisMC).Select(d => d.Amount).ToList();


                    if (monthlyReconFee2.Count > 0)
                    {
                        reconFee = monthlyReconFee2[0];
                    }
                }


                string privateEmailAnswer = "";
                // XXXXXX is replaced by the balance. The two recon placeholders can only come from
                // the database text in payMessagee; they receive the balance plus the late fee and
                // the late fee alone.
                privateEmailAnswer = ("This service is currently not available because our records show that there is an outstanding balance of XXXXXX.\n\nTo restore service, please make a payment in the amount of " + payMessagee + ".\n\nThank you for your business.\n\nManage Trucks Right")
                    .Replace("XXXXXX", format.moneyFormat_to_display(runningTotalAmount.ToString()).Replace(" ", ""))
                    .Replace("XXXreconTotalXXX", format.moneyFormat_to_display((runningTotalAmount + reconFeePostDueAmount).ToString()).Replace(" ", ""))
                    .Replace("XXXreconFeeXXX", format.moneyFormat_to_display(reconFeePostDueAmount.ToString()).Replace(" ", ""));

                string adminHasNotCreated = "This activity/function is not enabled, please contact your Supervisor or System Administrator for assistance";

                int maxDayOfMonthToPayRecon = maxCutOffDateToPay;


                // Example with the default cutoff of 6: on day 7, a balance of 50 with this
                // month's fee of 50 passes and the late fee is dropped. On day 8, or with a
                // balance of 60, the answer is No. A zero or negative balance always passes.
                if (runningTotalAmount > 0)
                {

                    if (mc_Monthly_Recon_Fee_5_Count.Contains(thisMC))
                    {
                        maxDayOfMonthToPayRecon = 13;
                    }

                    ////Balance due is all that matters

                    if (maxDayOfMonthToPayRecon > 0)
                    {
                        // The +1 grants one extra grace day past the cutoff, and the balance may
                        // not exceed this month's fee charge.
                        if ((todayGMT_Date.Day <= maxDayOfMonthToPayRecon + 1) && runningTotalAmount <= reconFee)
                        {
                            emailLabel = "Yes";
                            ableToCreate = true;
                            // Zeroing the late fee makes isAccountUpToDateAmount the bare balance
                            // during the grace period.
                            reconFeePostDueAmount = 0;
                        }
                        else
                        {
                            emailLabel = "No";
                            ableToCreate = false;
                        }
                    }
                }
                else
                {
                    emailLabel = "Yes";
                    ableToCreate = true;
                    frmELNEBEX.isAccountUpToDateAmount = runningTotalAmount;
                }


                // Amount handed to the payment flow: the balance plus the late fee, unless the fee
                // was zeroed above.
                frmELNEBEX.isAccountUpToDateAmount = runningTotalAmount + reconFeePostDueAmount;

                // Prompts only when access is denied and the payment form is not already in
                // progress. Admins may pay now, which sets frmELNEBEX.thisPmt before opening
                // frmPayELNEBEX; other users get a warning. Paying here does not change the
                // returned result.
                if (emailLabel == "No" && !frmPayELNEBEX.PreparingToPay)
                {
                    #region Payment prompt


                    /////Pay to view.
                    /////



                    if (frmLogin.user_Level.ToLower() == "admin")
                    {
                        if (showAlert.msg_Question(privateEmailAnswer + "\n\nWould you like to make a payment of " + (runningTotalAmount + reconFeePostDueAmount).ToString("$ #,##0.00") + ", now?\n\nAfter the payment is completed, please allow up to an hour for the service to be restored", "MONTHLY PAYMENT IS OVERDUE") == "Yes")
                        {
                            frmPayELNEBEX frm = new frmPayELNEBEX();
                            frmELNEBEX.thisPmt = runningTotalAmount + reconFeePostDueAmount;
                            frm.ShowDialog();

                        }
                    }
                    else
                    {
                        showAlert.msg_Warning(adminHasNotCreated, "FUNCTION IS NOT ENABLED");
                    }

                    #endregion
                }
            }
            catch { }
            #endregion


            if (list_ToBeUpdatedOnly.Contains(frmELNEBEX._MC))
            {
                emailLabel = "Yes";
                ableToCreate = true;
            }
            // Stores the decision with the date parsed at entry. Exceptions caught above still
            // reach this line, keeping whatever emailLabel held when they occurred.
            frmELNEBEX.isAccountUpToDateAnswer = emailLabel + " - " + todayGMT_Date.ToString("yyyy-MM-dd");

            return ableToCreate;

        }


        #endregion


        #region deprecated

        /// <summary>
        /// Older balance check, selected by passing a string as the first argument; neither
        /// parameter is read. It compares payments with subscriptions due over the last 48 months
        /// and derives the cutoff day from the subscription start date.
        /// </summary>
        public static bool isAccountUpToDate(string newCalc, string but_not_any_more= "Used to be this one")
        {
            var ableToCreate = false;

            var currentIsUpToDateAnswer = frmELNEBEX.isAccountUpToDateAnswer;

            var todayGMT = frmELNEBEX._now_CST_fromDB;

            // Window length in months; firstDayOfPmts is the first day of the month this many
            // months back.
            int monthsToCheck = 48;

            DateTime todayGMT_Date_2;
            DateTime.TryParse(todayGMT, out todayGMT_Date_2);
            if (currentIsUpToDateAnswer == ("Yes - " + todayGMT_Date_2.ToString("yyyy-MM-dd")))
            {
                return ableToCreate = true;
            }

            string emailLabel = "Yes";

            #region Get the Recon values from TBL List Items
            try
            {
                string thisMC = frmELNEBEX._MC;
                if (thisMC == "")
                {
                    thisMC = "010101";
                }

                // Sentinel meaning no subscription record was found; while it holds,
                // maxCutOffDateToPay stays -1.
                DateTime d_start = new DateTime(2010, 1, 1);
                int maxCutOffDateToPay = -1;
                double overDuePmt = -1;

                DataTable dt_accountNo = getData.get_dt("SELECT AccountNumber,CURDATE() AS DateToday FROM tblRegCodes WHERE MC = '" + MySqlHelper.EscapeString(thisMC ?? "") + "'");
                string accountNumber = "";
                if (dt_accountNo.Rows.Count > 0)
                {
                    frmELNEBEX._now_CST_fromDB = DateTime.Parse(dt_accountNo.Rows[0]["DateToday"].ToString()).ToString("yyyy-MM-dd");

                    accountNumber = dt_accountNo.Rows[0]["AccountNumber"].ToString();
                }

                todayGMT = frmELNEBEX._now_CST_fromDB;
                DateTime todayGMT_Date = DateTime.Parse(todayGMT);
                DataTable dt_mc_Pmt = getData.get_dt("SELECT * FROM tblListItems WHERE Category = 'OverduePaymentMessage' AND Description = 'Message1'");

                double reconFeePostDueAmount = Convert.ToDouble(dt_mc_Pmt.Rows[0]["Amount"]);
                string payMessagee = dt_mc_Pmt.Rows[0]["ListItem"].ToString();

                DateTime firstDayOfPmts = DateTime.Parse(todayGMT_Date.AddMonths(-monthsToCheck).ToString("yyyy-MM-01"));
                string firstDatePlusOne = firstDayOfPmts.ToString("yyyy-MM-01");

                List<string> years = new List<string>();
                List<string> months = new List<string>();

                // Collects month and year numbers for the 49 months from the window start to the
                // current month. Months repeat across years, while years are de-duplicated. Both
                // lists are joined with quote-comma-quote to form the SQL IN lists.
                for (int countDate = 0; countDate <= monthsToCheck; countDate++)
                {
                    DateTime _d = firstDayOfPmts.AddMonths(countDate);
                    if (_d <= todayGMT_Date)
                    {
                        months.Add(_d.Month.ToString());

                        string year1_Add = _d.Year.ToString();
                        if (!(years.Contains(year1_Add)))
                        {
                            years.Add(year1_Add);
                        }
                    }
                }

                string sqlAccountNumber = MySqlHelper.EscapeString(accountNumber);

                // Payments and dues are both limited to the window start through today;
                // dueThisMonth uses the month and year parsed at entry.
                DataTable dtBal = getData.get_dt(string.Format("SELECT IFNULL(SUM(PmtAmount), 0) AS amtPaidToTal, IFNULL((SELECT SUM(Amount) FROM tblSubscriptionsDue WHERE AccountNumber ='{0}' AND Date BETWEEN '{1}' AND '{2}' AND Year IN('{3}') AND Month IN('{4}')), 0) AS amtDueTotal, IFNULL((SELECT Amount FROM tblSubscriptionsDue WHERE AccountNumber ='{5}' AND Month = '{6}' AND Year = '{7}'), 0) AS dueThisMonth FROM tblSubscriptionsPaid WHERE AccountNumber = '{8}' AND PmtDate BETWEEN '{9}' AND '{10}'", sqlAccountNumber, firstDatePlusOne, todayGMT, string.Join("','", years.ToArray()), string.Join("','", months.ToArray()), sqlAccountNumber, todayGMT_Date_2.Month, todayGMT_Date_2.Year, sqlAccountNumber, firstDatePlusOne, todayGMT));

                DataTable dtTestCardInfoAdded = getData.get_dt("SELECT * FROM tblSubscriptionIDHolder WHERE AccountNumber = '" + sqlAccountNumber + "' AND SubscriptionID IS NOT NULL ORDER BY SubscriptionDate DESC");
                if (dtTestCardInfoAdded.Rows.Count > 0)
                {
                    DateTime.TryParse(dtTestCardInfoAdded.Rows[0]["SubscriptionDate"].ToString(), out d_start);
                }

                if (d_start != new DateTime(2010, 1, 1))
                {
                    // The cutoff is the day after the subscription day, capped at 28 so it exists
                    // in every month: a subscription on the 15th gives 16, and one on the 30th
                    // gives 28.
                    maxCutOffDateToPay = (d_start.Day + 1) > 28 ? 28 : d_start.Day + 1;
                }

                double amtDue = 0;
                if (dtBal.Rows.Count > 0 && accountNumber != "")
                {
                    try
                    {
                        amtDue = Convert.ToDouble(dtBal.Rows[0]["amtPaidToTal"].ToString()) - Convert.ToDouble(dtBal.Rows[0]["amtDueTotal"].ToString());

                    }
                    catch { }
                    // A failed parse sets overDuePmt to 0.
                    Double.TryParse(dtBal.Rows[0]["dueThisMonth"].ToString(), out overDuePmt);
                }

                // A positive amtDues is the amount owed; for example, paid 200 and due 250 gives
                // amtDue -50 and amtDues 50.
                double amtDues = -1 * amtDue;

                string privateEmailAnswer = "";
                privateEmailAnswer = ("This service is currently not available because our records show that there is an outstanding balance of XXXXXX.\n\nTo restore service, please make a payment in the amount of " + payMessagee + ".\n\nThank you for your business.\n\nManage Trucks Right")
                    .Replace("XXXXXX", format.moneyFormat_to_display(amtDues.ToString()).Replace(" ", ""))
                    .Replace("XXXreconTotalXXX", format.moneyFormat_to_display((amtDues + reconFeePostDueAmount).ToString()).Replace(" ", ""))
                    .Replace("XXXreconFeeXXX", format.moneyFormat_to_display(reconFeePostDueAmount.ToString()).Replace(" ", ""));

                string adminHasNotCreated = "This activity/function is not enabled, please contact your Supervisor or System Administrator for assistance";

                // Only amounts owed beyond 1 are judged. With a known cutoff, the account passes
                // only up to that day and when owing no more than this month's charge. Otherwise,
                // days 1 to 7 accept up to this month's charge and later days accept less than 1.
                if (amtDue < -1)
                {
                    if (maxCutOffDateToPay > 0)
                    {
                        if ((todayGMT_Date_2.Day <= maxCutOffDateToPay) && amtDues <= overDuePmt)
                        {
                            emailLabel = "Yes";
                            ableToCreate = true;
                        }
                        else
                        {
                            emailLabel = "No";
                            ableToCreate = false;
                        }
                    }
                    else if (todayGMT_Date_2.Day > 7)
                    {
                        if (amtDues < 1)
                        {
                            emailLabel = "Yes";
                            ableToCreate = true;
                        }
                        else
                        {
                            emailLabel = "No";
                            ableToCreate = false;
                        }
                    }
                    else if (todayGMT_Date_2.Day <= 7)
                    {
                        if (amtDues <= overDuePmt)
                        {
                            emailLabel = "Yes";
                            ableToCreate = true;
                        }
                        else
                        {
                            emailLabel = "No";
                            ableToCreate = false;
                        }
                    }


                    if (emailLabel == "No" && !frmPayELNEBEX.PreparingToPay)
                    {
                        #region Payment prompt


                        /////Pay to view.
                        /////



                        if (frmLogin.user_Level.ToLower() == "admin")
                        {
                            if (showAlert.msg_Question(privateEmailAnswer + "\n\nWould you like to make a payment of " + (amtDues + reconFeePostDueAmount).ToString("$ #,##0.00") + ", now?\n\nAfter the payment is completed, please allow up to an hour for the service to be restored", "MONTHLY PAYMENT IS OVERDUE") == "Yes")
                            {
                                frmPayELNEBEX frm = new frmPayELNEBEX();
                                frmELNEBEX.thisPmt = amtDues + reconFeePostDueAmount;
                                frm.ShowDialog();

                                // For one hard-coded MC, the result turns to Yes once the payment
                                // form closes.
                                if (frmELNEBEX._MC == "010104")
                                {
                                    emailLabel = "Yes";
                                    ableToCreate = true;
                                }
                            }
                        }
                        else
                        {
                            showAlert.msg_Warning(adminHasNotCreated, "FUNCTION IS NOT ENABLED");
                        }

                        #endregion
                    }

                    // Amount handed to the payment flow: the amount owed plus the late fee.
                    frmELNEBEX.isAccountUpToDateAmount = amtDues + reconFeePostDueAmount;

                }
                else if (amtDue >= 0)
                {
                    emailLabel = "Yes";
                    ableToCreate = true;

                    frmELNEBEX.isAccountUpToDateAmount = amtDue;
                }
            }
            catch { }
            #endregion

            // Stores the decision with the date parsed at entry, including after a caught
            // exception.
            frmELNEBEX.isAccountUpToDateAnswer = emailLabel + " - " + todayGMT_Date_2.ToString("yyyy-MM-dd");

            return ableToCreate;
    

        }

        #endregion

        #region Email List
        /// <summary>
        /// Returns the list reference the instance holds, so callers see, and can change, the same
        /// list.
        /// </summary>
        public List<emailClass> companyEmailList
        {
            get
            {
                return _companyEmailList;
            }
        }
        #endregion
        /// <summary>
        /// Row shape for tblAuthorizedMC as mapped by Dapper in the constructor. Only
        /// twilio_phones, Pmt_Block and Pmt_Block_Date are used in this class.
        /// </summary>
        public class company_authorizations
        {
            public string AuthorizedMCID { get; set; }
            public string MC_Number { get; set; }
            public string MC_Status { get; set; }
            public string MC_CompanyName { get; set; }
            public double Monthly_Fee { get; set; }
            public string Last_Pmt_Date { get; set; }
            public DateTime Start_Date { get; set; }
            public string Past_Due_Amount { get; set; }
            public string Last_Pmt_Amount { get; set; }
            public double Monthly_Fee_PerTruck { get; set; }
            public DateTime trialExpires { get; set; }
            public string TBYB { get; set; }
            public string PromoCode { get; set; }
            public DateTime promotionExpires { get; set; }
            public string fixedMonthlyPmt { get; set; }
            public double fixedMonthlyPmtAmount { get; set; }
            public double fixedMonthlyPmtAmount_Base { get; set; }
            public double fixedMonthlyPmtAmount_Safety { get; set; }
            public double fixedMonthlyPmtAmount_Safety_PerTruckOrDriver { get; set; }
            public string fee_By_Truck_Or_Driver_Invoicing { get; set; }
            public string fee_By_Truck_Or_Driver_Safety { get; set; }

            public string Pmt_Block { get; set; }
            public DateTime Pmt_Block_Date { get; set; }
            public string twilio_phones { get; set; }
        }
        /// <summary>
        /// Root for setup folders. setupFolders appends Previous, Bank and Templates by plain
        /// concatenation, which relies on the trailing backslash.
        /// </summary>
        public static string file_to = @"C:\TalneVik\Setup\Setup\";

        #region Get department email
        /// <summary>
        /// Returns the first company email whose department contains departmentName, ignoring case,
        /// or the main company email when none match; entries without a department are skipped. For
        /// example, "safe" matches a "Safety" entry. It reads the global frmELNEBEX.c, so a company
        /// must already have been constructed.
        /// </summary>
        public static string getDepartmentEmail(string departmentName)
        {
            var result = frmELNEBEX.c.compEmail;

            var companyEmails = frmELNEBEX.c.companyEmailList.Where(a => !string.IsNullOrWhiteSpace(a.emailDept) && a.emailDept.ToLower().Contains(departmentName.ToLower())).Select(a => a.email).ToList();

            if (companyEmails.Count > 0)
            {
                result = companyEmails[0];
            }

            return result;
        }
        #endregion
    }
}
