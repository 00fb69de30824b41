/*
 * Checks that each requested load has its required documents in department "1001", downloads any
 * of them missing from the local folder and warns the user about gaps. The constructor takes load
 * numbers directly, or looks them up from invoice numbers, then reads tblTestDocs sorted by load.
 * It groups consecutive rows into one invoiceFactoringDocuments per load and flags confirmation,
 * BOL and invoice files by their name suffix. hasDocs and misssingDocs on each group decide the
 * warning, and thereAreMissingFiles tells the caller "Yes" or "No" once the constructor has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;

using SyneRex.DataAccess;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex;
namespace SyneRex.BusinessLogic.FactoringCompanies
{
    public class getFactoringDocuments
    {
        string _thereAreMissingFiles = "";
        public string thereAreMissingFiles { get { return _thereAreMissingFiles; } }
        /// <summary>
        /// Load numbers take precedence; invoice numbers are used only when loadNumbers is null or
        /// empty.
        /// </summary>
        public getFactoringDocuments(List<string> loadNumbers, List<string> invoiceNumber = null, bool isForInvoicingPurposeEntered = false)
        {
            _thereAreMissingFiles = "No";
            string Doc_Dept = "1001";
            string fileDestination = frmELNEBEX.doc_Destination;
            string MC_Dept = frmELNEBEX._MC + "-" + Doc_Dept + "-";
            string LoadNumbers = "";
            if(loadNumbers != null && loadNumbers.Count > 0)
            {
                // Each value is escaped, quoted and comma-joined, so ["A","O'B"] becomes
                // 'A','O''B'.
                LoadNumbers = "'" + String.Join("','", loadNumbers.Select(l => sqlEscape(l)).ToArray()) + "'";
            }
            else if(invoiceNumber != null && invoiceNumber.Count > 0)
            {
                List<string> LoadNumbers_Inv_ = getData.get_dt("SELECT LoadNumber FROM tblLoads1 WHERE LoadInvoiceNumber IN('" + String.Join("','", invoiceNumber.Select(i => sqlEscape(i)).ToArray()) + "') AND LoadThisCo = '" + frmELNEBEX._MC + "'")
                .AsEnumerable().Cast<DataRow>().Select(dr => dr["LoadNumber"].ToString()).ToList();
                LoadNumbers = "'" + String.Join("','", LoadNumbers_Inv_.Select(l => sqlEscape(l)).ToArray()) + "'";
            }
            // The ORDER BY matters: the grouping below starts a new record only when LoadNumber
            // changes, so unsorted rows would split one load into several records.
            DataTable dt = getData.get_dt("SELECT LoadNumber,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Dept = '" + Doc_Dept + "' AND LoadNumber IN(" + LoadNumbers + ") ORDER BY LoadNumber");

            List<invoiceFactoringDocuments> invoiceDocs = new List<invoiceFactoringDocuments>();
            // The placeholder's LoadNumber is null, so the first row starts a new group, and the
            // blank check keeps the placeholder out of the list.
            invoiceFactoringDocuments invoice = new invoiceFactoringDocuments();
            foreach (DataRow dr in dt.AsEnumerable())
            {
                string LoadNumber = dr["LoadNumber"].ToString();
                string DocName = "";
                string Doc_Name = dr["Doc_Name"].ToString();
                // The "MC-1001-" prefix, when present, is dropped from the local file name.
                if (Doc_Name.StartsWith(MC_Dept, StringComparison.Ordinal))
                {
                    DocName = Doc_Name.Substring(MC_Dept.Length);
                }
                else
                {
                    DocName = Doc_Name;
                }

                if(LoadNumber != invoice.LoadNumber)
                {
                    if(!string.IsNullOrWhiteSpace(invoice.LoadNumber))
                    {
                        invoice.isForInvoicingPurposes = isForInvoicingPurposeEntered;
                        invoiceDocs.Add(invoice);
                    }
                    invoice = new invoiceFactoringDocuments();
                }
                invoice.LoadNumber = LoadNumber;
                // Only the first matching suffix counts, and a TONU file counts as the
                // confirmation.
                if (Doc_Name.Contains("-Confirmation.pdf") || Doc_Name.Contains("-TONU.pdf"))
                {
                    invoice.isConfirmation = "Confirmation";
                }
                else if (Doc_Name.Contains("-BOL.pdf"))
                {
                    invoice.isBOL = "BOL";
                }
                else if (Doc_Name.Contains("-Invoice.pdf"))
                {
                    invoice.isInvoice = "Invoice";
                    // The invoice number is the part before "Invoice.pdf", so "ticks-1234-Invoice.pdf"
                    // and "MC-1001-ticks-1234-Invoice.pdf" both give "1234". A name with fewer
                    // than three parts leaves InvoiceNumber unset.
                    string[] dname = Doc_Name.Split('-');
                    if(dname.Length > 2)
                    {
                        invoice.InvoiceNumber = dname[dname.Length - 2];
                    }
                }
                // The local check uses the name without the prefix. Constructing ftp_Download_Doc
                // is what starts the download.
                if (!File.Exists(fileDestination + "\\" + Doc_Dept + "\\" + DocName))
                {
                    ftp_Download_Doc retDoc = new ftp_Download_Doc(DocName, Doc_Dept, frmELNEBEX._MC, frmELNEBEX.doc_Destination, "", "");
                }
            }
            // The last group has no following load change to add it, so it is added here.
            if (!string.IsNullOrWhiteSpace(invoice.LoadNumber))
            {
                invoice.isForInvoicingPurposes = isForInvoicingPurposeEntered;
                invoiceDocs.Add(invoice);
            }
            string msg = "";
            foreach (invoiceFactoringDocuments inv in invoiceDocs)
            {
                if (!inv.hasDocs)
                {
                    msg = msg + inv.misssingDocs + "\n";
                }
            }
            // A non-empty message means at least one load is incomplete; it is shown to the user
            // and the flag is set to "Yes".
            if (msg != "")
            {
                _thereAreMissingFiles = "Yes";
                MessageBox.Show(msg, "MISSING DOCUMENT(S) - REQUIRED");
                showAlert.msg_Info("Please add the following missing document(s) before you proceed\n\n" + msg, "MISSING DOCUMENT(S) - REQUIRED");
            }
        }
        /// <summary>
        /// Null becomes "", backslashes are doubled and single quotes are doubled, so O'B\C becomes
        /// O''B\\C.
        /// </summary>
        static string sqlEscape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
        public class invoiceFactoringDocuments
        {
            public string LoadNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public string isConfirmation { get; set; }
            public string isBOL { get; set; }
            public string isInvoice { get; set; }
            public bool isForInvoicingPurposes { get; set; }
            /// <summary>
            /// For invoicing purposes only the confirmation and BOL are required; otherwise the
            /// invoice is required too.
            /// </summary>
            public bool hasDocs
            {
                get
                {
                    bool bldocs = false;
                    if(!isForInvoicingPurposes)
                    {
                        if (!string.IsNullOrWhiteSpace(isConfirmation) && !string.IsNullOrWhiteSpace(isBOL)
                        && !string.IsNullOrWhiteSpace(isInvoice))
                        {
                            bldocs = true;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(isConfirmation) && !string.IsNullOrWhiteSpace(isBOL))
                        {
                            bldocs = true;
                        }
                    }
                    return bldocs;
                }
            }
            /// <summary>
            /// Builds the list of missing items and trims the trailing ", ": a load 55 with no
            /// confirmation and no BOL gives "Load: 55 missing  Confirmation, BOL". It is empty
            /// exactly when hasDocs is true.
            /// </summary>
            public string misssingDocs
            {
                get
                {
                    string msg = "";
                    if (!isForInvoicingPurposes && string.IsNullOrWhiteSpace(isInvoice))
                    {
                        msg = "Invoice, ";
                    }
                    if (string.IsNullOrWhiteSpace(isConfirmation))
                    {
                        msg = msg + "Confirmation, ";
                    }
                    if (string.IsNullOrWhiteSpace(isBOL))
                    {
                        msg = msg + "BOL, ";
                    }
                    msg = msg.Trim().Trim(',');
                    if (msg != "")
                    {
                        if(!string.IsNullOrWhiteSpace(InvoiceNumber))
                        {
                            msg = "Invoice: " + InvoiceNumber + ": Load: " + LoadNumber + " missing  " + msg;
                        }
                        else
                        {
                            msg = "Load: " + LoadNumber + " missing  " + msg;
                        }
                    }
                    return msg;
                }
            }
        }

    }
}
