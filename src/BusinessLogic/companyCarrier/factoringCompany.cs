/*
 * Loads the factoring company set up for the current MC number and exposes its details as
 * read-only properties for invoice schedules and submission. The constructor does all the work: it
 * runs one query, takes the first matching row, builds address strings, parses the rates, reads
 * the FTP credentials, creates the invoice print folder and picks a schedule template from it.
 * Callers then assign invoiceItems, factorStatements and factorPackageFolder themselves.
 * factoringStatementsExtended turns statement paths into records with generated document names,
 * and hasFactoringCredentials reports whether the FTP details are complete. If no row matches,
 * every property keeps its default.
 */
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.companyCarrier
{
    public class factoringCompany
    {
        #region "public vars"
        /// <summary>
        /// Backing fields are set only in the constructor, so each getter reflects the row read
        /// when the object was built.
        /// </summary>
        private string _factorCompEmail;
        public string factorCompEmail
        {
            get { return this._factorCompEmail; }
        }

        private string _factorCompName;
        public string factorCompName
        {
            get { return this._factorCompName; }
        }

        private string _factorCompAddress;
        public string factorCompAddress
        {
            get { return this._factorCompAddress; }
        }
        private string _factorStreetAddress;
        public string factorStreetAddress
        {
            get { return this._factorStreetAddress; }
        }


        private string _factorCityStateZip;
        public string factorCityStateZip
        {
            get { return this._factorCityStateZip; }
        }

        private string _factorCompPhone;
        public string factorCompPhone
        {
            get { return this._factorCompPhone; }
        }

        private string _FNumberID;
        public string FNumberID
        {
            get { return this._FNumberID; }
        }

        private double _maxNoOfInvoices;
        public double maxNoOfInvoices
        {
            get { return this._maxNoOfInvoices; }
        }


        private double _factorPercent;
        public double factorPercent
        {
            get { return this._factorPercent; }
        }

        private double _factorReserve;
        public double factorReserve
        {
            get { return this._factorReserve; }
        }

        private string _factorLogo;
        public string factorLogo
        {
            get { return this._factorLogo; }
        }

        private string _factorTemplate;
        public string factorTemplate
        {
            get { return this._factorTemplate; }
        }

        private string _companyCodeWithFactoringCo;
        public string companyCodeWithFactoringCo
        {
            get { return this._companyCodeWithFactoringCo; }
        }

        /// <summary>
        /// Filled from the ftpWebPath column; together with ftpUser and ftpPass it decides
        /// hasFactoringCredentials.
        /// </summary>
        private string _ftpServer;
        public string ftpServer
        {
            get { return this._ftpServer; }
        }


        private string _ftpUser;
        public string ftpUser
        {
            get { return this._ftpUser; }
        }
        private string _ftpPass;
        public string ftpPass
        {
            get { return this._ftpPass; }
        }

        /// <summary>
        /// The constructor does not set these, so they stay null until a caller assigns them.
        /// </summary>
        public List<invoices.invoice> invoiceItems { get; set; }
        public List<string> factorStatements { get; set; }

        private string _factoringStatement_toDB = "";
        public string factoringStatement_toDB
        {
            get { return this._factoringStatement_toDB; }
        }


        /// <summary>
        /// Builds a new list on every read, so names can differ between reads. Each name is
        /// DateTime.Now.Ticks at that step plus the count already added: if Ticks reads 1000 each
        /// time, three statements get 1000-, 1001- and 1002-Factoring Statement.pdf.
        /// factorStatements must be assigned first, because the loop reads it directly.
        /// </summary>
        public List<FactoringStatementDocuments> factoringStatementsExtended
        {
            get
            {
                List<FactoringStatementDocuments> fordst = new List<FactoringStatementDocuments>();
                foreach(string statement in this.factorStatements)
                {
                    fordst.Add(new FactoringStatementDocuments()
                    {
                        sourceStatementFullPath = statement,
                        doc_name_for_DB = string.Format("{0}-Factoring Statement.pdf", DateTime.Now.Ticks + fordst.Count)
                    });
                }
                return fordst;
            }
        }

        /// <summary>
        /// Pairs a statement's source path with the name it is stored under.
        /// </summary>
        public class FactoringStatementDocuments
        {
            public string sourceStatementFullPath { get; set; }
            public string doc_name_for_DB { get; set; }
        }
        #endregion

        #region "check for credentials"
        /// <summary>
        /// True only when server, user and password are all non-blank; with no matching row they
        /// stay null and this gives false.
        /// </summary>
        public bool hasFactoringCredentials
        {
            get
            {
                bool success = false;
                if(!string.IsNullOrWhiteSpace(this.ftpServer) 
                    && !string.IsNullOrWhiteSpace(this.ftpUser) 
                    && !string.IsNullOrWhiteSpace(this.ftpPass))
                {
                    success = true;
                }
                return success;
            }
        }
        #endregion

        public string factorPackageFolder { get; set; }

        /// <summary>
        /// Stays false when no row was found, although a found row whose value is anything but no
        /// or false gives true.
        /// </summary>
        private bool _useIntergrationToSubmit;
        public bool useIntergrationToSubmit
        {
            get
            {
                return this._useIntergrationToSubmit;
            }
        }

        public factoringCompany()
        {
            // Loads the first tblFactoringCompany row whose MC matches frmELNEBEX._MC; a null MC is
            // sent as an empty string and escaped with MySqlHelper.EscapeString before it is
            // joined into the SQL.
            DataTable dt_factorComp = getData.get_dt("SELECT FactoringCompanyID,FName,FAddress,FCity,FState,FZip,FTelephone,FFax,FEmail,FContactName,FContactTitle,FStatement1,FStatement2,FStatement3,FStatement4,FStatement5,FStatementDate,FStatementFirstInputCell,FStatementColumnsNumber,FStatementTemplateLocation,DDocNameString,FactorRate,FNumber,WireFee,OtherFee,MC,ftpUserName,ftpPassword,ftpWebPath,FactorReserve,CompanyIDCode,(SELECT MaxNoOfInvoicesPerSchedule FROM tblConfiguredFactoringCo WHERE tblConfiguredFactoringCo.FNumber = tblFactoringCompany.FNumber LIMIT 1) AS MaxNoOfInvoices,useIntergrationToSubmit FROM tblFactoringCompany WHERE MC = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'");
            // With no matching row, the constructor ends with strings null, numbers 0 and the
            // integration flag false.
            if (dt_factorComp.Rows.Count > 0)
            {
                DataRow row = dt_factorComp.Rows[0];
                this._factorCompEmail = row["FEmail"].ToString();
                this._factorCompName = row["FName"].ToString();
                // Joins the parts as "street, city, state zip", for example "12 Oak St,
                // Springfield, TX 75000".
                this._factorCompAddress = row["FAddress"].ToString() + ", " + row["FCity"].ToString() + ", " + row["FState"].ToString() + " " + row["FZip"].ToString();
                // Turns # into SUITE and collapses the double space this creates: "12 Oak St #200"
                // becomes "12 Oak St  SUITE 200" and then "12 Oak St SUITE 200".
                _factorStreetAddress = row["FAddress"].ToString().Replace("#", " SUITE ").Replace("  ", " ").Trim();
                this._factorCityStateZip = row["FCity"].ToString() + ", " + row["FState"].ToString() + " " + row["FZip"].ToString();
                this._factorCompPhone = row["FTelephone"].ToString();
                this._FNumberID = row["FNumber"].ToString();
                // A factor with no tblConfiguredFactoringCo row gives a NULL MaxNoOfInvoices,
                // read as 0, the column's default.
                this._maxNoOfInvoices = row["MaxNoOfInvoices"] == DBNull.Value ? 0 : double.Parse(row["MaxNoOfInvoices"].ToString());
                // double.Parse uses the current culture and throws on an empty or non-numeric
                // value, so FactorRate, and FactorReserve below, must hold numbers.
                this._factorPercent = double.Parse(row["FactorRate"].ToString());
                this._factorCompEmail = row["FEmail"].ToString();
                this._companyCodeWithFactoringCo = row["CompanyIDCode"].ToString();
                this._ftpServer = row["ftpWebPath"].ToString();
                this._ftpUser = row["ftpUserName"].ToString();
                this._ftpPass = row["ftpPassword"].ToString();
                this._factorReserve = double.Parse(row["FactorReserve"].ToString());

                // The folder is created when it is missing so that the file search below does not
                // fail on an absent directory.
                string printInvoiceFolder = frmELNEBEX.doc_Destination + "\\1029\\";
                if (!Directory.Exists(printInvoiceFolder))
                {
                    Directory.CreateDirectory(printInvoiceFolder);
                }
                // Only the file name of the stored template path is kept, because the search runs
                // in the print folder; a blank column falls back to InvoiceListSchedule.xls.
                string fileName = !string.IsNullOrWhiteSpace((row["FStatementTemplateLocation"].ToString())) ?
                    new FileInfo(row["FStatementTemplateLocation"].ToString()).Name :
                    "InvoiceListSchedule.xls";
                // The trailing * also matches longer names, so "InvoiceListSchedule.xls" finds
                // both .xls and .xlsx files. The first match returned is used, and with no match
                // factorTemplate stays null.
                string[] invoiceTemplates = Directory.GetFiles(printInvoiceFolder, fileName + "*");
                if (invoiceTemplates.Count() > 0)
                {
                    this._factorTemplate = invoiceTemplates[0];
                }

                // A NULL column reads as an empty string and so gives true; only "no" or "false",
                // in any letter case, give false.
                this._useIntergrationToSubmit = (row["useIntergrationToSubmit"].ToString().ToLower() == "no" ||
                    row["useIntergrationToSubmit"].ToString().ToLower() == "false") ? false : true;
            }
        }
    }
}
