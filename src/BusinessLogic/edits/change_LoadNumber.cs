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
            if (string.IsNullOrWhiteSpace(loadNumberFROM) || string.IsNullOrWhiteSpace(loadNumberTO))
            {
                return;
            }

            var findRowFrom = master_DT.Select("LoadNumber = '" + loadNumberFROM + "'");
            var qrt_doc = "";

            if (findRowFrom.Count() > 0)
            {

                // Once a BOL or lumper document exists, only admins may rename the load.
                qrt_doc = findRowFrom[0]["BOL"].ToString() + findRowFrom[0]["LumperDoc"].ToString();
            }

            if (frmLogin.user_Level.ToLower() != "admin" && !string.IsNullOrWhiteSpace(qrt_doc))
            {
                showAlert.msg_Info("You do not have the necessary permission to change the Load Number.", "NOT PERMITTED");
                return;
            }

            // The duplicate check upper-cases the new number, but the update below writes it as it
            // was typed.
            var findRow = master_DT.Select("LoadNumber = '" + loadNumberTO.ToUpper() + "'");
            if (findRow.Count() > 0)
            {
                showAlert.msg_Info("Load Number " + loadNumberTO.ToUpper() + " already exists in the system.\nPlease enter a unique load number.", "Duplicate Load Number");
                return;
            }

            try
            {
                var findFileRowFrom = masterDT_Docs.Select("LoadNumber = '" + loadNumberFROM + "'");
                // The values are escaped because they are concatenated into SQL. The
                // DataTable.Select filters above are not escaped.
                var sqlFrom = MySqlHelper.EscapeString(loadNumberFROM);
                var sqlTo = MySqlHelper.EscapeString(loadNumberTO);
                var sqlMC = MySqlHelper.EscapeString(MC ?? "");
                // loadKey has the form MC_LoadNumber and must be rebuilt together with LoadNumber,
                // or key lookups stop matching.
                var str1 = "UPDATE tblLoads1 SET LoadNumber = '" + sqlTo + "',loadKey = '" + sqlMC + "_" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND LoadThisCo = '" + sqlMC + "'";
                // Document names hold the load number between dashes, and DocKey holds it between
                // underscores. Both are rewritten with those delimiters so that other numbers
                // containing the same digits are left alone.
                var str2 = "UPDATE tblTestDocs SET LoadNumber = '" + sqlTo + "',Doc_Name = REPLACE(Doc_Name,'-" + sqlFrom + "-','-" + sqlTo + "-'),DocKey = REPLACE(DocKey,'_" + sqlFrom + "_','_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND Doc_MC = '" + sqlMC + "'";
                var str3 = "UPDATE tblExpenseForm SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str4 = "UPDATE tblNotes SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str5 = "UPDATE tblDispatcherAndOwnerSettle SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str9 = "UPDATE tblIFTA SET LoadNumber = '" + sqlTo + "',ifta_Key = REPLACE(ifta_Key,'_" + sqlFrom + "_','_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str10 = "UPDATE tblRateConData SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND LoadMC = '" + sqlMC + "'";
                var str11 = "UPDATE tblIncomeAdjustments SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str12 = "UPDATE tblRecurringExpenses SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str13 = "UPDATE tblAcceptPickUpDelivery SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str14 = "UPDATE tblAutoSentEmailsTexts SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str15 = "UPDATE tblBrokerFactoringPmtsMain SET LoadNumber = '" + sqlTo + "',pmtKey = REPLACE(pmtKey,'" + sqlMC + "_" + sqlFrom + "_','" + sqlMC + "_" + sqlTo + "_') WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str16 = "UPDATE tblDataFromApp SET LoadNumber = '" + sqlTo + "' WHERE LoadNumber = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";
                var str17 = "UPDATE tblEmailAppDataLink SET load_number = '" + sqlTo + "' WHERE load_number = '" + sqlFrom + "' AND mc_number = '" + sqlMC + "'";
                var str18 = "UPDATE tblStops SET Load_Number = '" + sqlTo + "' WHERE Load_Number = '" + sqlFrom + "' AND MC_Number = '" + sqlMC + "'";

                // All the updates go out as one batch. Whether they succeed or fail together
                // depends on updateQRY.
                var fnlStr = str1 + ";" +
                    str2 + ";" +
                    str3 + ";" +
                    str4 + ";" +
                    str5 + ";" +
                    str9 + ";" +
                    str10 + ";" +
                    str11 + ";" +
                    str12 + ";" +
                    str13 + ";" +
                    str14 + ";" +
                    str15 + ";" +
                    str16 + ";" +
                     str17 + ";" +
                     str18 + ";";

                // A failed batch is reported below, and no file is renamed.
                var result = updateData.updateQRY(fnlStr);
                if (result.StartsWith("Error"))
                {
                    throw new Exception(result);
                }


                // The files are renamed after the database update, using the same "-number-"
                // pattern, so the stored names and the files match. findFileRowFrom was read
                // before the update, so it still holds the old names.
                foreach (var f_Row in findFileRowFrom)
                {
                    var fileName = f_Row["Doc_Name"].ToString();
                    var newFileName = fileName.Replace("-" + loadNumberFROM + "-", "-" + loadNumberTO + "-");
                    if (new ftp_MoveRename_Doc(fileName, newFileName, "1001", MC)._Status != "Success")
                    {
                        showAlert.msg_Info(fileName + " was not renamed.", "Error");
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are reported to the user with the message built here.
                var str = ex.Message + " changeLoadNumber(";
                showAlert.msg_Info(str, "Error");
            }


        }
    }

}
