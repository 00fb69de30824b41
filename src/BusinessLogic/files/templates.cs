using SyneRex.BusinessLogic.formats;
using System;
using System.Data;
using System.IO;

namespace SyneRex.BusinessLogic.files
{
    /// <summary>
    /// The blank spreadsheets the upload window hands out: fuel data for a quarter, factoring
    /// funding and broker funding. Their headers are the ones the default column matches
    /// (tblCardSettings 'SOFTWARE TEMPLATE', tblConfiguredFactoringCo FNumber '0001') name, so a
    /// filled-in template uploads without matching. Each is written to doc_Destination\Templates
    /// and opened; the path is returned.
    /// </summary>
    public static class templates
    {
        /// <param name="dateInQuarter">A date in the quarter, yyyy-MM-dd; it names the file.</param>
        public static string getFuelTemplate(string dateInQuarter, string sheetName)
        {
            DateTime date = DateTime.Parse(dateInQuarter);
            return writeTemplate(null, sheetName + " Data Template Q" + ((date.Month + 2) / 3) + " " + date.Year, "MC_Number,Card#,Date,Time,Galons,Dollars,Vendor_Name,Vendor_City,Vendor_State");
        }

        /// <param name="rows">Rows to fill in under the headers, or null for a blank template.</param>
        public static string getFactoringFundingTemplate(DataTable rows, string sheetName)
        {
            return writeTemplate(rows, sheetName, "Date,pmtRefNumber,LoadNumber,InvoiceNumber,BrokerName,FactoringCompanyName,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount");
        }

        /// <param name="rows">Rows to fill in under the headers, or null for a blank template.</param>
        public static string getBrokerFundingTemplate(DataTable rows, string sheetName)
        {
            return writeTemplate(rows, sheetName, "Date,InvoiceDays,BrokerName,pmtRefNumber,pmtAmount,LoadNumber,InvoiceNumber");
        }

        static string writeTemplate(DataTable rows, string name, string headers)
        {
            DataTable dt = new DataTable(name);
            foreach (string h in headers.Split(',')) { dt.Columns.Add(h); }
            if (rows != null)
            {
                foreach (DataRow r in rows.Rows)
                {
                    DataRow n = dt.NewRow();
                    foreach (DataColumn c in dt.Columns) { if (rows.Columns.Contains(c.ColumnName)) { n[c.ColumnName] = r[c.ColumnName].ToString(); } }
                    dt.Rows.Add(n);
                }
            }
            string path = ManageDocuments.saveAsExcel(dt, name, Path.Combine(ManageDocuments.localPath(frmELNEBEX.doc_Destination), "Templates"));
            try { DataAccess.Helper.openWithShell(path); } catch { }
            return path;
        }
    }
}
