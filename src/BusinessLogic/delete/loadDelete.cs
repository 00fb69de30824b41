/*
 * Deletes one or more loads for the current carrier. It first reads the documents linked to those
 * loads and turns each stored name into a local file path. That list is published through the
 * static filesToDelete property, and then the load rows are removed from eight tables in one
 * batch. The property is replaced on every call except when both arguments are null. A caller that
 * wants the paths should therefore read it after delete_Load returns and before the next call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.edits;

namespace SyneRex.BusinessLogic.delete
{
    public class loadDelete
    {
        /// <summary>
        /// Shared by all callers and null until the first call that gets past the both-null check.
        /// </summary>
        private static List<string> _filesToDelete;
        public static List<string> filesToDelete { get { return _filesToDelete; } }

        public static string delete_Load(List<string> loadNumbers, List<string> invoiceNumber = null)
        {
            string updateStatus = "";
            List<string> filesToDelete = new List<string>();
            string _loadNumbers = "";

            // Reassigned for each document row from its Doc_Dept, so this initial value is only
            // kept when no document rows are found.
            string pathToDocSub = frmELNEBEX.doc_Destination + @"\1001\";
            string carr_id = "";

            if (loadNumbers == null && invoiceNumber == null)
            {
                updateStatus = "No Loads selected for deletion";
                return updateStatus;
            }
            // If loadNumbers is null or empty, nothing is deleted. invoiceNumber itself is not used.
            if (loadNumbers == null || loadNumbers.Count == 0)
            {
                _filesToDelete = filesToDelete;
                updateStatus = "No Loads selected for deletion";
                return updateStatus;
            }
            // sqlList escapes each value and joins with "','", so the quotes around IN('...')
            // complete every literal; ["A1","B'2"] becomes A1','B''2.
            _loadNumbers = makeEdits.sqlList(loadNumbers);

            foreach (DataRow r in getData.get_dt("SELECT Doc_Name,Doc_Dept FROM tblTestDocs WHERE LoadNumber IN('" + _loadNumbers + "') AND Doc_MC = '" + frmELNEBEX._MC + "'").AsEnumerable())
            {
                string _file_name = "";
                pathToDocSub = frmELNEBEX.doc_Destination + @"\" + r["Doc_Dept"].ToString() + @"\";
                carr_id = frmELNEBEX._MC + "-" + r["Doc_Dept"].ToString() + "-";
                string _fullName = r["Doc_Name"].ToString();
                // A stored name that carries the carrier-department prefix is stripped of it; with
                // _MC "123" and Doc_Dept "1001", "123-1001-inv.pdf" maps to
                // doc_Destination\1001\inv.pdf, while any other name is appended unchanged.
                if (_fullName.StartsWith(carr_id, StringComparison.Ordinal))
                {
                    string _tr = _fullName.Substring(carr_id.Length);
                    _file_name = pathToDocSub + _tr;
                }
                else
                {
                    _file_name = pathToDocSub + _fullName;
                }
                filesToDelete.Add(_file_name);
            }

            // The paths are captured here because the batch below deletes the tblTestDocs rows
            // they were read from.
            _filesToDelete = filesToDelete;
            string sendQuery = "DELETE FROM tblLoads1 WHERE LoadNumber IN('" + _loadNumbers + "') AND LoadThisCo = '" + frmELNEBEX._MC + "'";
            string sendQuery2 = "DELETE FROM tblTestDocs WHERE LoadNumber IN('" + _loadNumbers + "') AND Doc_MC = '" + frmELNEBEX._MC + "'";
            string sendQuery3 = "DELETE FROM tblExpenseForm WHERE LoadNumber IN('" + _loadNumbers + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
            string sendQuery4 = "DELETE FROM tblNotes WHERE LoadNumber IN('" + _loadNumbers + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
            string sendQuery5 = "DELETE FROM tblDispatcherAndOwnerSettle WHERE LoadNumber IN('" + _loadNumbers + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
            string sendQuery6 = "DELETE FROM tblIFTA WHERE LoadNumber IN('" + _loadNumbers + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
            string sendQuery7 = "DELETE FROM tblRateConData WHERE LoadNumber IN('" + _loadNumbers + "') AND LoadMC = '" + frmELNEBEX._MC + "'";
            string sendQuery8 = "DELETE FROM tblIncomeAdjustments WHERE LoadNumber IN('" + _loadNumbers + "') AND MC_Number = '" + frmELNEBEX._MC + "'";
            // The eight statements go as one ';'-joined batch, each filtered on the carrier
            // through that table's own carrier column.
            updateData.updateQRY(sendQuery + ";" + sendQuery2 + ";" + sendQuery3 + ";" + sendQuery4 + ";" + sendQuery5 + ";" + sendQuery6 + ";" + sendQuery7 + ";" + sendQuery8);

            // On this path updateStatus is still empty, and the result of updateQRY is not
            // inspected.
            return updateStatus;
        }
    }
}
