/*
 * Changes a load's number for the active company in three stages: it checks the request against
 * the in-memory loads table, sends one batch of UPDATE statements covering the load and each table
 * listed below, and then renames the load's stored document files to match. The loads table
 * supplies both the permission check and the duplicate check, while the documents table supplies
 * the file names to rename. Each stage either returns early or reports through showAlert, so the
 * caller gets no result value. A failed check changes nothing, and a failed batch skips the file
 * renames.
 */
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.edits
{
    public class change_LoadNumber
    {
        /// <summary>
        /// Renames a load across every company table and its stored documents. The change is scoped
        /// to the active company in frmELNEBEX._MC, so frmELNEBEX._MC must be set before this runs.
        /// </summary>
        public change_LoadNumber(DataTable master_DT, DataTable masterDT_Docs, string loadNumberFROM, string loadNumberTO)
        {
            var MC = frmELNEBEX._MC;
            // A blank source or target ends the call silently, before any lookup or alert.
            if (string.IsNullOrWhiteSpace(loadNumberFROM) || string.IsNullOrWhiteSpace(loadNumberTO))
            {
                return;
            }

            var findRowFrom = master_DT.Select("LoadNumber = '" + loadNumberFROM + "'");
            var qrt_doc = "";

            if (findRowFrom.Count() > 0)
            {

                // Only the first matching row is read. Joining BOL and LumperDoc gives a non-empty
                // string when either column has a value, e.g. BOL "" and LumperDoc "L1" give "L1".
                // A load absent from the table leaves it empty.
                qrt_doc = findRowFrom[0]["BOL"].ToString() + findRowFrom[0]["LumperDoc"].ToString();
            }

            // Non-admin users may renumber only loads with no BOL or lumper value. The role check
            // ignores case, so "Admin" also passes.
            if (frmLogin.user_Level.ToLower() != "admin" && !string.IsNullOrWhiteSpace(qrt_doc))
            {
                showAlert.msg_Info("You do not have the necessary permission to change the Load Number.", "NOT PERMITTED");
                return;
            }

            // The duplicate check upper-cases the target and runs only against loads already held
            // in master_DT.
            var findRow = master_DT.Select("LoadNumber = '" + loadNumberTO.ToUpper() + "'");
            if (findRow.Count() > 0)
            {
                showAlert.msg_Info("Load Number " + loadNumberTO.ToUpper() + " already exists in the system.\nPlease enter a unique load number.", "Duplicate Load Number");
                return;
            }

            try
            {
                // Document rows come from the in-memory table, which the SQL below does not touch,
                // so their Doc_Name values still hold the old number when the file loop reads
                // them.
                var findFileRowFrom = masterDT_Docs.Select("LoadNumber = '" + loadNumberFROM + "'");
                // Escaped copies go into the SQL text only. The raw values are kept for the
                // file-name replacement further down. A null company becomes an empty string here.
                var sqlFrom = MySqlHelper.EscapeString(loadNumberFROM);
                var sqlTo = MySqlHelper.EscapeString(loadNumberTO);
                var sqlMC = MySqlHelper.EscapeString(MC ?? "");
                // loadKey is rebuilt from company and new number, e.g. company 123456 and target
                // B34 give 123456_B34. The company filter leaves loads of other companies with the
                // same number untouched.
                var updateLoads = "UPDATE tblLoads1 SET LoadNumber = '" + sqlTo + "',loadKey = '" + sqlMC + "_" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND LoadThisCo = '" + sqlMC + "'";
                // Only delimited occurrences are replaced. With FROM A12 and TO B34, a Doc_Name of
                // BOL-A12-1.pdf becomes BOL-B34-1.pdf, while a name holding -A123- is left alone.
                // DocKey uses underscores as its delimiters instead.
                var updateDocs = "UPDATE tblTestDocs SET LoadNumber = '" + sqlTo + "',Doc_Name = REPLACE(Doc_Name,'-" + sqlFrom + "-','-" + sqlTo + "-'),DocKey = REPLACE(DocKey,'_" + sqlFrom + "_','_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND Doc_MC = '" + sqlMC + "'";
                var updateExpenses = "UPDATE tblExpenseForm SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateNotes = "UPDATE tblNotes SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateDispatcherOwnerSettle = "UPDATE tblDispatcherAndOwnerSettle SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateIfta = "UPDATE tblIFTA SET LoadNumber = '" + sqlTo + "',ifta_Key = REPLACE(ifta_Key,'_" + sqlFrom + "_','_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateRateCon = "UPDATE tblRateConData SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND LoadMC = '" + sqlMC + "'";
                var updateIncomeAdjustments = "UPDATE tblIncomeAdjustments SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateRecurringExpenses = "UPDATE tblRecurringExpenses SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateAcceptPickUpDelivery = "UPDATE tblAcceptPickUpDelivery SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateAutoSent = "UPDATE tblAutoSentEmailsTexts SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                // pmtKey changes only where it holds the company_FROM_ prefix pattern, which is
                // then replaced by company_TO_.
                var updateBrokerFactoringPmts = "UPDATE tblBrokerFactoringPmtsMain SET LoadNumber = '" + sqlTo + "',pmtKey = REPLACE(pmtKey,'" + sqlMC + "_" + sqlFrom + "_','" + sqlMC + "_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var updateDataFromApp = "UPDATE tblDataFromApp SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                // These two tables use their own column names for load and company, so their WHERE
                // clauses differ from the rest.
                var updateEmailAppDataLink = "UPDATE tblEmailAppDataLink SET load_number = '" + sqlTo + "' WHERE load_number = '" + sqlFrom + "' AND mc_number = '" + sqlMC + "'";
                var updateStops = "UPDATE tblStops SET Load_Number = '" + sqlTo + "' WHERE Load_Number = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";

                // Each statement ends in a semicolon, and the whole string is sent in one call, so
                // a single round trip carries every table's update.
                var fnlStr = updateLoads + ";" +
                    updateDocs + ";" +
                    updateExpenses + ";" +
                    updateNotes + ";" +
                    updateDispatcherOwnerSettle + ";" +
                    updateIfta + ";" +
                    updateRateCon + ";" +
                    updateIncomeAdjustments + ";" +
                    updateRecurringExpenses + ";" +
                    updateAcceptPickUpDelivery + ";" +
                    updateAutoSent + ";" +
                    updateBrokerFactoringPmts + ";" +
                    updateDataFromApp + ";" +
                     updateEmailAppDataLink + ";" +
                     updateStops + ";";

                // A failed batch is reported below, and no file is renamed.
                updateData.updateQRY_orThrow(fnlStr);


                // Files are renamed only after the batch returned without throwing. They use the
                // same -FROM- to -TO- replacement as the SQL, so each stored file keeps matching
                // its Doc_Name row.
                foreach (var f_Row in findFileRowFrom)
                {
                    var fileName = f_Row["Doc_Name"].ToString();
                    var newFileName = fileName.Replace("-" + loadNumberFROM + "-", "-" + loadNumberTO + "-");
                    // A file that fails to move is reported on its own, and the loop goes on with
                    // the next one.
                    if (new ftp_MoveRename_Doc(fileName, newFileName, "1001", MC)._Status != "Success")
                    {
                        showAlert.msg_Info(fileName + " was not renamed.", "Error");
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are reported to the user with the message built here.
                var message = ex.Message + " changeLoadNumber(";
                showAlert.msg_Info(message, "Error");
            }


        }
    }

}
