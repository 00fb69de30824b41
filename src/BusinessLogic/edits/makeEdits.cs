/*
 * Builds and runs SQL that edits a carrier's loads, invoices and settlement statements. The
 * sqlText and sqlList helpers prepare values for quoted literals and IN lists. Flag setters update
 * single columns of tblLoads1, and the invoice and load-number methods also touch the linked
 * document and key columns. Most methods send their statements to updateData.updateQRY as one
 * ';'-joined batch. The settlement deletions instead split the batch with splitSql and run each
 * piece alone, so a failing statement does not stop the rest. Local files are removed through
 * deleteDocuments, which keeps an XML list of files that could not be deleted and retries them on
 * each later call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.BusinessLogic.edits
{
    /// <summary>
    /// Static helpers that build SQL strings for load, invoice and settlement edits. Every query is
    /// scoped to the current carrier through frmELNEBEX._MC.
    /// </summary>
    public class makeEdits
    {
        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        internal static string sqlText(string value)
        {
            // Null returns null, which string concatenation then treats as empty. Backslashes are
            // doubled so a value ending in one cannot escape the closing quote on servers that
            // treat backslash as an escape; quotes are doubled as standard SQL; O'Brien\ becomes
            // O''Brien\\.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Joins escaped values for use inside an SQL IN('...') list
        /// </summary>
        internal static string sqlList(List<string> values)
        {
            // An empty list yields "", so IN('') matches only empty load numbers; a null list
            // throws from Select.
            return string.Join("','", values.Select(v => sqlText(v)).ToArray());
        }

        /// <summary>
        /// Splits a batch on ';' that are outside quoted SQL string literals
        /// </summary>
        private static List<string> splitSql(string batch)
        {
            List<string> parts = new List<string>();
            System.Text.StringBuilder cur = new System.Text.StringBuilder();
            // True while scanning inside a single-quoted literal, where ';' must not split.
            bool inQuote = false;
            for (int i = 0; i < batch.Length; i++)
            {
                char c = batch[i];
                // Inside a literal a backslash and the character after it are copied as a pair, so
                // the \' form cannot end the literal early.
                if (inQuote && c == '\\' && i + 1 < batch.Length)
                {
                    cur.Append(c).Append(batch[++i]);
                    continue;
                }
                if (c == '\'')
                {
                    // A doubled '' inside a literal is an escaped quote, copied as a pair without
                    // leaving the literal.
                    if (inQuote && i + 1 < batch.Length && batch[i + 1] == '\'')
                    {
                        cur.Append(c).Append(batch[++i]);
                        continue;
                    }
                    // Any other quote opens or closes a literal; the quote itself is still
                    // appended below.
                    inQuote = !inQuote;
                }
                // Only a ';' outside quotes ends a statement, and the separator is dropped;
                // "A='x;y';B" splits into "A='x;y'" and "B".
                if (c == ';' && !inQuote)
                {
                    parts.Add(cur.ToString());
                    cur.Clear();
                    continue;
                }
                cur.Append(c);
            }
            // The last piece is added even when empty, so a trailing ';' gives a blank final
            // element that callers skip.
            parts.Add(cur.ToString());
            return parts;
        }

        /// <summary>
        /// FUNCTION: Delete a single file in the local private network destination folder
        /// <para>Adds incomplete last deletes to delete_docs.xml</para>
        /// </summary>
        /// <param name="documentToDelete">Full network file path of file to delete</param>
        /// <param name="doc_dept">Optional, part of the network file path</param>
        /// <returns>"Done"</returns>
        public static string deleteDocuments(string documentToDelete, string doc_dept = "")
        {
            // The retry list is kept as delete_docs.xml in the 1018 folder under doc_Destination.
            string doc_del_path = frmELNEBEX.doc_Destination + @"\1018\delete_docs.xml";
            if (!Directory.Exists(new FileInfo(doc_del_path).DirectoryName))
            {
                Directory.CreateDirectory(new FileInfo(doc_del_path).DirectoryName);
            }
            DataTable _pastDelete = new DataTable();
            if (File.Exists(doc_del_path))
            {
                // Loads the paths saved by an earlier call, which wrote the file with its schema.
                _pastDelete.ReadXml(doc_del_path);
            }
            // Needed when the XML file did not exist yet or held no column, so rows can be added
            // below.
            if (!_pastDelete.Columns.Contains("Doc_To_Delete"))
                _pastDelete.Columns.Add("Doc_To_Delete", typeof(string));

            // The target is queued only if it exists at the given path; otherwise, with a
            // department, the same file name is looked for under doc_Destination\dept, so
            // "C:\x\a.pdf" with "1007" tries doc_Destination\1007\a.pdf. If neither exists,
            // nothing is queued.
            if (File.Exists(documentToDelete))
            {
                _pastDelete.Rows.Add(documentToDelete);
            }
            else
            {
                if (doc_dept != "")
                {
                    string _docpath = frmELNEBEX.doc_Destination + @"\" + doc_dept + @"\" + new FileInfo(documentToDelete).Name;
                    if (File.Exists(_docpath))
                    {
                        _pastDelete.Rows.Add(_docpath);
                    }
                }
            }

            DataTable _dt = new DataTable();
            _dt.Columns.Add("Doc_To_Delete", typeof(string));
            _dt.TableName = "toDelete";
            // Every queued path, old or new, is tried. Paths that no longer exist are dropped, and
            // only those whose deletion throws are kept for the next call.
            foreach (DataRow dr in _pastDelete.AsEnumerable())
            {
                string _del = dr["Doc_To_Delete"].ToString();
                if (File.Exists(_del))
                {
                    try
                    {
                        File.Delete(_del);
                    }
                    catch
                    {
                        _dt.Rows.Add(_del);
                    }
                }
            }

            try
            {
                // Overwrites the list with just the failed paths. If writing fails, the previous
                // file stays and its already deleted entries are skipped next time by the
                // existence check.
                _dt.WriteXml(doc_del_path, XmlWriteMode.WriteSchema);
            }
            catch (Exception) { }
            // Returned whether or not any file was deleted.
            return "Done";
        }

        /// <summary>
        /// Mark load as settled for driver 1
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark settled</param>
        /// <param name="_reverse">Blank to mark settled, otherwise reverse.</param>
        public static string settled_Driver1(List<string> loadNumbers, string _reverse = "")
        {
            // Local date in yyyy-MM-dd form, written as a quoted literal when marking.
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            // Any non-empty _reverse value, whatever its text, switches to reversal.
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Marking writes quoted values, e.g. '2024-05-01' and 'NOT RECORDED'. Reversal writes
            // the bare keyword NULL, so the columns become SQL NULL and not the text 'NULL'.
            updateData.updateQRY("UPDATE tblLoads1 SET LoadDriver1SettleDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadDriver1SettleAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark load as settled for driver 2
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark settled</param>
        /// <param name="_reverse">Blank to mark settled, otherwise reverse.</param>
        public static string settled_Driver2(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Same pattern as settled_Driver1, applied to the Driver2 columns.
            updateData.updateQRY("UPDATE tblLoads1 SET LoadDriver2SettleDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadDriver2SettleAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark load as settled for dispathcer
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark settled</param>
        /// <param name="_reverse">Blank to mark settled, otherwise reverse.</param>
        public static string settled_Dispatcher(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Same pattern, applied to the Dispatcher settle columns.
            updateData.updateQRY("UPDATE tblLoads1 SET LoadDispatcherSettleDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadDispatcherSettleAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark load as settled for owner
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark settled</param>
        /// <param name="_reverse">Blank to mark settled, otherwise reverse.</param>
        public static string settled_Owner(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Same pattern, applied to the Owner settle columns.
            updateData.updateQRY("UPDATE tblLoads1 SET LoadOwnerSettleDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadOwnerSettleAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark load do not invoice flag
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark do not invoice</param>
        /// <param name="_reverse">Blank to mark do not invoice, otherwise reverse.</param>
        public static string doNotInvoice(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "Yes";
            if (_reverse != "")
            {
                _address = "NULL";
            }

            // The flag becomes 'Yes' when marking and SQL NULL when reversed.
            updateData.updateQRY("UPDATE tblLoads1 SET doNotInvoice = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark load as do not factor flag
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark do not factor</param>
        /// <param name="_reverse">Blank to mark do not factor, otherwise reverse.</param>
        public static string doNotFactor(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "Yes";
            if (_reverse != "")
            {
                _address = "NULL";
            }

            // The flag becomes 'Yes' when marking and SQL NULL when reversed.
            updateData.updateQRY("UPDATE tblLoads1 SET doNotFactor = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Toggle the cancelled flag of the loads
        /// </summary>
        /// <param name="loadNumbers">Load numbers to toggle</param>
        /// <param name="_reverse">Not used, the flag is always toggled.</param>
        public static string cancel_Load(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "Yes";
            if (_reverse != "")
            {
                _address = "NULL";
            }
            string _cancel = "UPDATE tblLoads1 SET Cancelled = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')";

            // The CASE flips each row on its own: NULL becomes 'Yes' and any non-null value
            // becomes NULL. A selection with mixed states therefore ends mixed the other way, and
            // calling twice restores the original.
            updateData.updateQRY("UPDATE tblLoads1 SET Cancelled = CASE WHEN Cancelled IS NULL THEN 'Yes' ELSE NULL END WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark loads as factored
        /// </summary>
        /// <param name="loadNumbers">Load numbers to mark</param>
        /// <param name="_reverse">Blank to mark, otherwise reverse.</param>
        public static string factored_mark(List<string> loadNumbers, string _reverse = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Marking copies each row's LoadInvoiceAmount column into LoadFactoredAmount. In C#
            // "\'" is just a quote, so reversal writes the literal '0'.
            updateData.updateQRY("UPDATE tblLoads1 SET LoadFactoredAmount = " + (_reverse == "" ? @"LoadInvoiceAmount" : "'0\'") + ", LoadFactoredDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadFactoringStatementAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')");
            return "Complete";
        }
        /// <summary>
        /// Mark loads as invoiced and factored, or clear those values when reversed
        /// <para>Set invoice documents as deleted</para>
        /// </summary>
        /// <param name="loadNumbers">Load numbers to update</param>
        /// <param name="_reverse">Blank to mark invoiced, otherwise reverse.</param>
        /// <param name="invoice_number">Invoice number to record</param>
        public static string invoice_delete(List<string> loadNumbers, string _reverse = "", string invoice_number = "")
        {
            string _date = DateTime.Now.ToString("yyyy-MM-dd");
            string _address = "NOT RECORDED";
            if (_reverse != "")
            {
                _date = "NULL";
                _address = "NULL";
            }

            // Marking sets the invoice amount to the sum of five charge columns and stores the
            // escaped invoice number. Reversal sets the amounts to '0' and the number, date and
            // address columns to NULL. LoadFactoringCompany is cleared in both cases.
            string sendQuery = "UPDATE tblLoads1 SET LoadInvoiceAmount = " + (_reverse == "" ? "(LoadAmount + LoadDetention + LoadLumper + LoadTONU + LoadOther1)" : "'0'") + ", LoadInvoiceDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadInvoiceAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + ", LoadInvoiceNumber = " + (_reverse == "" ? "'" + sqlText(invoice_number) + "'" : _address) + ", LoadFactoredAmount = " + (_reverse == "" ? @"LoadInvoiceAmount" : "'0\'") + ", LoadFactoredDate = " + (_reverse == "" ? "'" + _date + "'" : _date) + ", LoadFactoringStatementAddress = " + (_reverse == "" ? "'" + _address + "'" : _address) + ", LoadFactoringCompany = NULL WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "')";
            // Invoice documents of department 1001 are not deleted. Appending 'D' to their carrier
            // code, e.g. "123" to "123D", moves them out of every query that filters on the
            // current carrier. This runs whether or not _reverse is set.
            string docQuery = "UPDATE tblTestDocs SET Doc_MC = CONCAT(Doc_MC,'D') WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + sqlList(loadNumbers) + "') AND Doc_Title = 'Invoice' AND Doc_Dept = '1001'";

            updateData.updateQRY(sendQuery + "; " + docQuery);
            return "Complete";
        }

        /// <summary>
        /// Delete the invoice of a single load
        /// <para>Set invoice as deleted</para>
        /// </summary>
        /// <param name="loadNumber">Load number of the invoice</param>
        /// <param name="invoiceDocName">Invoice document name</param>
        /// <param name="invoice_number">Not used</param>
        public static string invoice_delete_one(string loadNumber, string invoiceDocName, string invoice_number = "")
        {
            string sendQuery = "";
            string _loadSql = sqlText(loadNumber);
            string _docSql = sqlText(invoiceDocName);
            // Reads all department 1001 documents of the load once; the branches below count
            // invoices in memory.
            DataTable _loadDocs = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Dept = '1001' AND LoadNumber = '" + _loadSql + "'");
            // All invoice rows of the load, whatever their name.
            DataRow[] _await_notTrue = _loadDocs.Select("Doc_Title = 'Invoice'");
            string mark_IsDeleted = "UPDATE tblLoads1 SET LoadInvoiceAmount = '0', LoadInvoiceDate = NULL, LoadInvoiceAddress = NULL, LoadInvoiceNumber = NULL, LoadFactoredAmount = '0', LoadFactoredDate = NULL, LoadFactoringStatementAddress = NULL, LoadFactoringCompany = NULL WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + _loadSql + "')";
            string docQuery = "UPDATE tblTestDocs SET Doc_MC = CONCAT(Doc_MC,'D') WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + _loadSql + "') AND Doc_Name = '" + _docSql + "' AND Doc_Title = 'Invoice' AND Doc_Dept = '1001'";
            // This default clears the load's invoice fields and marks the document. It stays in
            // effect when the load has no invoice rows at all.
            sendQuery = mark_IsDeleted + ";" + docQuery;
            // The named document is not among the load's invoices but others exist, so only the
            // document update is sent and the load's invoice fields stay.
            if (_loadDocs.Select("Doc_Title = 'Invoice' AND Doc_Name = '" + invoiceDocName + "'").Count() == 0 && _await_notTrue.Count() > 0)
            {
                sendQuery = docQuery;
            }
            else if (_await_notTrue.Count() > 1)
            {
                sendQuery = docQuery;
            }
            else if (_await_notTrue.Count() == 1 && _loadDocs.Select("Doc_Title = 'Invoice' AND Doc_Name = '" + invoiceDocName + "'").Count() == 1)
            {
                sendQuery = mark_IsDeleted + ";" + docQuery;
            }
            updateData.updateQRY(sendQuery ?? "");
            // The local file is queued for deletion regardless of branch, with 1001 as the
            // fallback folder.
            deleteDocuments(invoiceDocName, "1001");
            return "Complete";
        }

        /// <summary>
        /// FUNCTION: Change the load numbers on all loads and docs, expense and dispatcher forms, will update sub ID's with new load number
        /// </summary>
        /// <param name="currentLoadNumber">The current load number to update</param>
        /// <param name="newLoadNumber">The new load number</param>
        /// <returns>"No load was selected" status if load numbers are blank; "Duplicate Load Number", "Error changing Load Number" or "Success"</returns>
        public static string change_load_number(string currentLoadNumber, string newLoadNumber)
        {
            string _updateStatus = "";
            string _currentLoadNumber = currentLoadNumber;
            // Only the new number is upper-cased; the current number is matched as given.
            string _newLoadNumber = newLoadNumber.ToUpper();
            if (string.IsNullOrWhiteSpace(_currentLoadNumber) || string.IsNullOrWhiteSpace(_newLoadNumber))
            {
                _updateStatus = "No load was selected";
                return _updateStatus;
            }
            // All load numbers of the carrier are fetched so the duplicate check can run in
            // memory.
            DataTable _loads = getData.get_dt("SELECT LoadNumber,RateConfirmation,BOL,LumperDoc FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "'");
            DataRow[] _currentLoadRows = _loads.Select("LoadNumber = '" + _currentLoadNumber + "'");
            string _currentLoad_Docs = "";
            if (_currentLoadRows.Count() > 0)
            {
                _currentLoad_Docs = _currentLoadRows[0]["BOL"].ToString() + _currentLoadRows[0]["LumperDoc"].ToString();
            }
            // DataTable.Select compares strings case-insensitively by default, so an existing
            // "abc" also blocks "ABC".
            if (_loads.Select("LoadNumber = '" + _newLoadNumber.ToUpper() + "'").Count() > 0)
            {
                showAlert.msg_Info("Load Number " + _newLoadNumber.ToUpper() + " already exists in the system.\nPlease enter a unique load number.", "Duplicate Load Number");
                _updateStatus = "Duplicate Load Number";
                return _updateStatus;
            }
            try
            {
                string _cur = sqlText(_currentLoadNumber);
                string _new = sqlText(_newLoadNumber);
                // Read before the batch renames the rows, because the old Doc_Name values are
                // needed to rename the files afterwards.
                DataTable _docs = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + _cur + "'");
                string load_query = "UPDATE tblLoads1 SET LoadNumber = '" + _new + "',loadKey = '" + frmELNEBEX._MC + "_" + _new + "' WHERE LoadNumber = '" + _cur + "' AND LoadThisCo = '" + frmELNEBEX._MC + "'";
                // The old number is replaced only where it is delimited. Doc_Name matches '-old-'
                // and DocKey matches '_old_', so with old "L5" and new "L6", "x-L5-inv" becomes
                // "x-L6-inv" while "x-L55-inv" is left as it is.
                string doc_query = "UPDATE tblTestDocs SET LoadNumber = '" + _new + "',Doc_Name = REPLACE(Doc_Name,'-" + _cur + "-','-" + _new + "-'),DocKey = REPLACE(DocKey,'_" + _cur + "_','_" + _new + "_') WHERE LoadNumber = '" + _cur + "' AND Doc_MC = '" + frmELNEBEX._MC + "'";
                string exp_query = "UPDATE tblExpenseForm SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string note_query = "UPDATE tblNotes SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string dispatcher_query = "UPDATE tblDispatcherAndOwnerSettle SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _ifta_query = "UPDATE tblIFTA SET LoadNumber = '" + _new + "',ifta_Key = REPLACE(ifta_Key,'_" + _cur + "_','_" + _new + "_') WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _rateConData_query = "UPDATE tblRateConData SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND LoadMC = '" + frmELNEBEX._MC + "'";
                string _loadAdjustments_query = "UPDATE tblIncomeAdjustments SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _recurring_query = "UPDATE tblRecurringExpenses SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _acceptPmt_query = "UPDATE tblAcceptPickUpDelivery SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _autoEmailKeys_query = "UPDATE tblAutoSentEmailsTexts SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                // pmtKey is matched with the carrier prefix, MC_old_ to MC_new_, so a number that
                // only looks similar is not touched.
                string _brokerPmts_query = "UPDATE tblBrokerFactoringPmtsMain SET LoadNumber = '" + _new + "',pmtKey = REPLACE(pmtKey,'" + frmELNEBEX._MC + "_" + _cur + "_','" + frmELNEBEX._MC + "_" + _new + "_') WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _dataApp_query = "UPDATE tblDataFromApp SET LoadNumber = '" + _new + "' WHERE LoadNumber = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                string _appDataLink_query = "UPDATE tblEmailAppDataLink SET load_number = '" + _new + "' WHERE load_number = '" + _cur + "' AND mc_number = '" + frmELNEBEX._MC + "'";
                string _loadstops_query = "UPDATE tblStops SET Load_Number = '" + _new + "' WHERE Load_Number = '" + _cur + "' AND MC_Number = '" + frmELNEBEX._MC + "'";

                // All linked tables are renamed in one batch before any file is moved. If the
                // batch fails, no file is renamed and the error status is returned.
                if (updateData.updateQRY(load_query + ";" + doc_query + ";" + exp_query + ";" + note_query + ";" + dispatcher_query + ";" + _ifta_query + ";" + _rateConData_query + ";" + _loadAdjustments_query + ";" + _recurring_query + ";" +
                    _acceptPmt_query + ";" + _autoEmailKeys_query + ";" + _brokerPmts_query + ";" + _dataApp_query + ";" + _appDataLink_query + ";" + _loadstops_query + ";").StartsWith("Error"))
                {
                    return "Error changing Load Number";
                }

                // Each file is renamed with the same '-old-' to '-new-' replacement used on
                // Doc_Name, always in folder 1001 whatever the document's department.
                foreach (System.Data.DataRow r in _docs.AsEnumerable())
                {
                    string _pastFileName = r["Doc_Name"].ToString();
                    string _newFileName = _pastFileName.Replace("-" + _currentLoadNumber + "-", "-" + _newLoadNumber + "-");
                    new ftp_MoveRename_Doc(_pastFileName, _newFileName, "1001", frmELNEBEX._MC);
                }
                _updateStatus = "Success";
            }
            catch (Exception) { _updateStatus = "Error changing Load Number"; }
            return _updateStatus;
        }
        /// <summary>
        /// Deletes multiple settlement document to driver columns in the DB
        /// </summary>
        /// <param name="dDate">Statement date to delete</param>
        /// <param name="driver_N">Driver ID number</param>
        /// <param name="statement_Name">Statement name document</param>
        /// <returns>"Success", or "Failed" when no date is given</returns>
        public static string delete_driver_settlement(string dDate, string driver_N, string statement_Name)
        {
            string updateStatus = "Failed";

            // Statement documents and YTD rows use department 1007, while the settle table rows
            // use 1009.
            string _driver_ftp_path = "1007";
            string _driver_network_path = "1009";

            if (dDate != "")
            {
                string statementName = statement_Name;
                // Converted to the database date form, used only to match the Date column of
                // tblDispatcherAndOwnerSettle.
                string delSettleDate = format.dateFormat_to_db(dDate);
                string _statementSql = sqlText(statementName);
                string _driverSql = sqlText(driver_N);
                // Clears the statement from loads where the driver was Driver1 or Driver2, and
                // from expense forms. It deletes the matching settle rows, resets income
                // adjustments to unpaid and unlinks deposit or loan rows. Each step matches both
                // the statement name and the driver ID.
                string sendQuery = ""
                    + "UPDATE tblLoads1 SET LoadDriver1SettleDate = NULL,"
                    + "LoadDriver1SettleAddress = NULL,"
                    + "LoadDriver1SettleAmounts = NULL"
                    + " WHERE LoadDriver1SettleAddress = '" + _statementSql + "'"
                    + " AND LoadDriver1 = '" + _driverSql + "'"
                    + " AND LoadThisCo = '" + frmELNEBEX._MC + "';"
                    + ""
                    + "UPDATE tblLoads1 SET LoadDriver2SettleDate = NULL,"
                    + "LoadDriver2SettleAddress = NULL,"
                    + "LoadDriver2SettleAmounts = NULL"
                    + " WHERE LoadDriver2SettleAddress = '" + _statementSql + "'"
                    + " AND LoadDriver2 = '" + _driverSql + "'"
                    + " AND LoadThisCo = '" + frmELNEBEX._MC + "';"
                    + ""
                    + "UPDATE tblExpenseForm SET SettleDate = NULL, SettleDocNameString = NULL"
                    + " WHERE SettleDocNameString = '" + _statementSql + "'"
                    + " AND DriverID = '" + _driverSql + "'"
                    + " AND MC_Number = '" + frmELNEBEX._MC + "';"
                    + ""
                    + "DELETE FROM tblDispatcherAndOwnerSettle WHERE SettleStatementAddress = '" + _statementSql + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND Date = '" + delSettleDate + "' AND Department = '" + _driver_network_path + "';"
                    + ""
                    + "UPDATE tblIncomeAdjustments SET DatePaid = NULL,AmountPaid = 0,SettleAddress = NULL"
                    + " WHERE StaffID = '" + _driverSql + "'"
                    + " AND MC_Number = '" + frmELNEBEX._MC + "'"
                    + " AND SettleAddress = '" + _statementSql + "' AND Staff_Dept = '1001';"
                    + ""
                    + "UPDATE tblDepositLoanAccounts SET SettleDocName = NULL"
                    + " WHERE SettleDocName = '" + _statementSql + "'"
                    + " AND MC_Number = '" + frmELNEBEX._MC + "'"
                    + " AND StaffNumber = '" + _driverSql + "'";

                // YTD rows are kept, but their statement name is replaced by a stamp with the
                // local time, the user name and the server's UTC timestamp, so they no longer
                // match the statement.
                string _isDeletedTrue_Query = "UPDATE tblYTD SET SettleDocName = CONCAT_WS(' ','DELETED " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " BY " + sqlText(time.getUserName()) + "','UTC TIME',CURRENT_TIMESTAMP()) WHERE MC_Number = '" + frmELNEBEX._MC + "' AND SettleDocName = '" + _statementSql + "' AND StaffID = '" + _driverSql + "' AND Dept = '" + _driver_ftp_path + "'";

                string _sendQuery = "DELETE FROM tblTestDocs WHERE OtherIDNumber = '" + _driverSql + "' AND Doc_Dept = '" + _driver_ftp_path + "' AND Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Name = '" + _statementSql + "'";


                // Files are removed before any SQL runs, so they are gone even if the statements
                // below fail.
                new ftp_Delete_Doc(statementName, _driver_ftp_path);
                deleteDocuments(statementName, _driver_ftp_path);

                // The batch is split on ';' and each statement runs separately, so one failure
                // does not stop the rest. A ';' inside a quoted value does not split the statement.
                foreach (string _q in splitSql(sendQuery + ";" + _isDeletedTrue_Query + ";" + _sendQuery))
                {
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(_q))
                            updateData.updateQRY(_q);
                    }
                    catch { }
                }
                // Set whenever a date is given, whatever the individual statements returned or
                // threw.
                updateStatus = "Success";
            }
            return updateStatus;
        }
        /// <summary>
        /// Deletes multiple settlement statement from the dispatcher column in the DB
        /// </summary>
        /// <param name="dDate">Statement date to delete</param>
        /// <param name="driver_N">Dispatcher ID number</param>
        /// <param name="statement_Name">Statement name document</param>
        /// <returns>"Failed"</returns>
        public static string delete_dispatcher_settlement(string dDate, string driver_N, string statement_Name)
        {
            string updateStatus = "Failed";
            string _driver_network_path = "1015";

            if (dDate != "")
            {
                // An exception from date conversion or file deletion skips every statement;
                // exceptions from single statements are caught inside the loop.
                try
                {
                    string statementName = statement_Name;
                    string delSettleDate = format.dateFormat_to_db(dDate);
                    string _statementSql = sqlText(statementName);
                    string _driverSql = sqlText(driver_N);

                    // The settle rows whose LedgerAcc starts with 'Settlement' are deleted first.
                    // The third statement then resets the remaining rows of that statement and
                    // date to unpaid instead of deleting them. Loads are cleared only where this
                    // dispatcher is LoadDispatcher.
                    string sendQuery = "UPDATE tblLoads1 SET LoadDispatcherSettleDate = NULL,LoadDispatcherSettleAddress = NULL,LoadDispatcherSettleAmounts = NULL WHERE LoadDispatcherSettleAddress = '" + _statementSql + "' AND LoadDispatcher = '" + _driverSql + "' AND LoadThisCo = '" + frmELNEBEX._MC + "';DELETE FROM tblDispatcherAndOwnerSettle WHERE SettleStatementAddress = '" + _statementSql + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND DatePaid = '" + delSettleDate + "' AND Department = '" + _driver_network_path + "' AND LedgerAcc LIKE 'Settlement%';UPDATE tblDispatcherAndOwnerSettle SET SettleStatementAddress = NULL, Paid = 0, DatePaid = NULL WHERE SettleStatementAddress = '" + _statementSql + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND DatePaid = '" + delSettleDate + "' AND Department = '" + _driver_network_path + "' AND NOT(LedgerAcc) LIKE 'Settlement%'";

                    string _sendQuery = "DELETE FROM tblTestDocs WHERE OtherIDNumber = '" + _driverSql + "' AND Doc_Dept = '" + _driver_network_path + "' AND Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Name = '" + _statementSql + "'";

                    new ftp_Delete_Doc(statementName, _driver_network_path);
                    deleteDocuments(statementName, _driver_network_path);

                    foreach (string _q in splitSql(sendQuery + ";" + _sendQuery))
                    {
                        try
                        {
                            if (!string.IsNullOrWhiteSpace(_q))
                                updateData.updateQRY(_q);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return updateStatus;
        }
        /// <summary>
        /// Deletes multiple settlement statement from the owner column in the DB
        /// </summary>
        /// <param name="dDate">Statement date to delete</param>
        /// <param name="driver_N">Owner ID number</param>
        /// <param name="statement_Name">Statement name document</param>
        /// <returns>"Failed"</returns>
        public static string delete_owner_settlement(string dDate, string driver_N, string statement_Name)
        {
            string updateStatus = "Failed";
            string _driver_network_path = "1009";

            if (dDate != "")
            {
                // As in the dispatcher case, a conversion or file error skips all SQL, while
                // per-statement errors are ignored.
                try
                {
                    string statementName = statement_Name;
                    string delSettleDate = format.dateFormat_to_db(dDate);
                    string _statementSql = sqlText(statementName);
                    string _driverSql = sqlText(driver_N);

                    // Loads are matched by statement name and carrier only, not by owner ID.
                    // Settle rows are reset only where Deduction or Payable is nonzero, and none
                    // are deleted.
                    string sendQuery = "UPDATE tblLoads1 SET LoadOwnerSettleDate = NULL,LoadOwnerSettleAddress = NULL,LoadOwnerSettleAmounts = NULL WHERE LoadOwnerSettleAddress = '" + _statementSql + "' AND LoadThisCo = '" + frmELNEBEX._MC + "';UPDATE tblDispatcherAndOwnerSettle SET SettleStatementAddress = NULL, Paid = 0, DatePaid = NULL WHERE SettleStatementAddress = '" + _statementSql + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND DatePaid = '" + delSettleDate + "' AND Department = '" + _driver_network_path + "' AND (NOT(Deduction) = 0 OR NOT(Payable) = 0);";

                    string _sendQuery = "DELETE FROM tblTestDocs WHERE OtherIDNumber = '" + _driverSql + "' AND Doc_Dept = '" + _driver_network_path + "' AND Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Name = '" + _statementSql + "'";

                    new ftp_Delete_Doc(statementName, _driver_network_path);
                    deleteDocuments(statementName, _driver_network_path);

                    // The query ends in ';', and joining adds another. The blank piece between
                    // them is skipped below.
                    foreach (string _q in splitSql(sendQuery + ";" + _sendQuery))
                    {
                        try
                        {
                            if (!string.IsNullOrWhiteSpace(_q))
                                updateData.updateQRY(_q);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return updateStatus;
        }
    }
}
