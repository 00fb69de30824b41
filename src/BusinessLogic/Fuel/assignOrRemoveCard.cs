/*
 * Records fuel-card assignments and pushes them into the driver, transaction and register tables,
 * all from inside the constructor, so creating an instance performs the whole operation and the
 * object keeps no state afterwards. Each call first copies any new rows of tblExpensesMain for the
 * current MC into tblExpenseForm. It then gathers the matching card transactions, picks which of
 * the driver's two card slots to touch, and runs one of three branches: add, remove, or transfer,
 * which is a remove followed by an add for the receiving driver. The static
 * updateDriverCardNumbers copies driver numbers back from tblExpenseForm into tblExpensesMain.
 */
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyneRex.BusinessLogic.Fuel
{
    public class assignOrRemoveCard
    {
        /// <summary>
        /// The adding argument is compared case-insensitively against "add", "remove" and
        /// "transfer", and an empty value means add. Any other value runs only the copy step and
        /// the lookups, with no assignment change. adding and cardBy must not be null, because both
        /// are dereferenced with ToLower or ToUpper before any check.
        /// </summary>
        public assignOrRemoveCard(string adding, string driverNum, string cardNum, string cardBy, bool showMessage = true, string driverNumToReceiveCardTransfer = "")
        {
            // Every value spliced into SQL text below goes through sqlEscape and is then wrapped
            // in single quotes by the query; the escaping alone does not supply those quotes.
            string mc = sqlEscape(frmELNEBEX._MC);
            string driverNumSql = sqlEscape(driverNum);
            string cardNumSql = sqlEscape(cardNum);
            string cardBySql = sqlEscape(cardBy);
            string receivingDriverSql = sqlEscape(driverNumToReceiveCardTransfer);

            //Step1. Add transaction to Fuel System
            string add_transaction_QRY = "INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID, dExpenseDate, dSelectExpenseType, dExpenseFor, dExpenseAmount, dExpenseAmountRefundable, dExpenseLocation, dOther9, TruckNumber,MC_Number,tblExpenseForm.expKey,submittedDateTime,submittedBy,ChartOfAccNumber) SELECT NULL,Driver_Number,Date,OtherExp1,Vendor_Name,OtherExp3,'0',OtherExp2,UniqueID,Card_Number,MC_Number,expKey,submittedDateTime,submittedBy,ChartOfAcc FROM tblExpensesMain WHERE tblExpensesMain.MC_Number = '" + mc + "' AND NOT(tblExpensesMain.expKey) IN(SELECT dOther9 FROM tblExpenseForm WHERE tblExpenseForm.MC_Number = '" + mc + "' AND (dOther9 IS NOT NULL OR LENGTH(dOther9) > 4) AND (TruckNumber IS NOT NULL OR LENGTH(TruckNumber) > 1)) AND Date > '2020-12-31'";
            // A failure of the copy step is caught and ignored, so the assignment steps below
            // still run against whatever tblExpenseForm already holds.
            try
            {
                updateData.updateQRY(add_transaction_QRY);
            }
            catch { }

            //first check if adding or removing
            if (adding == "")
                adding = "add";

            //build the card key
            string card_Key = String.Join("", new List<string> { cardNum, frmELNEBEX._MC, cardBy.ToUpper() });
            // The key is card number, MC and upper-cased issuer joined with no separator, e.g.
            // "1234" + "55" + "abc" gives "123455ABC"; the register lookups below match on it, and
            // the card number sits first so a stored key ending in this one is found by LIKE
            // '%key'.
            string card_KeySql = sqlEscape(card_Key);

            //then get transaction that need updating
            DataTable dtTransactions = getData.get_dt("SELECT UniqueID,CONCAT(Card_Number,MC_Number,Card_By) AS Card_Key FROM tblExpensesMain WHERE MC_Number = '" + mc + "' AND Card_By = '" + cardBySql + "' AND Card_Number LIKE '%" + cardNumSql + "' AND NOT(UniqueID) IN(SELECT dOther9 FROM tblExpenseForm WHERE LENGTH(SettleDocNameString) > 6 AND MC_Number = '" + mc + "' AND TruckNumber LIKE '%" + cardNumSql + "')");

            //select driver and update Fuel Card and Fuel Card memo
            DataTable dtDriv = getData.get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + mc + "' AND DriverNumber = '" + driverNumSql + "'");
            // Slot 1 stays the default when the driver row is not found, so a remove for an
            // unknown driver targets FuelCard.
            string fuelCardColumnName = "FuelCard";
            string fuelCardByColumnName = "FuelCard_By";
            List<string> transIDs;
            string transIDs_str;
            if (dtDriv.Rows.Count > 0)
            {
                string fuelCard1 = dtDriv.Rows[0]["FuelCard"].ToString();
                string fuelCard2 = dtDriv.Rows[0]["FuelCard_2"].ToString();

                // When adding, slot 2 is used as soon as slot 1 holds anything. Slot 2 is not
                // checked first, so whatever it holds is replaced.
                if (!string.IsNullOrWhiteSpace(fuelCard1) && adding.ToLower() == "add")
                {
                    fuelCardColumnName = "FuelCard_2";
                    fuelCardByColumnName = "FuelCard_2_By";
                }
                else
                {
                    // For removal or transfer, the first slot is cleared when it holds a card and either
                    // number contains the other, which allows for padded or truncated card numbers.
                    // Otherwise the second slot is cleared.
                    if (!string.IsNullOrWhiteSpace(fuelCard1) && (fuelCard1.Contains(cardNum) || cardNum.Contains(fuelCard1)) && (adding.ToLower() == "remove" || adding.ToLower() == "transfer"))
                    {
                        fuelCardColumnName = "FuelCard";
                        fuelCardByColumnName = "FuelCard_By";
                    }
                    else if (adding.ToLower() == "remove" || adding.ToLower() == "transfer")
                    {
                        fuelCardColumnName = "FuelCard_2";
                        fuelCardByColumnName = "FuelCard_2_By";
                    }
                }
            }

            //ids of all transactions that contain this card number
            transIDs = dtTransactions.AsEnumerable().Select(dr => dr["UniqueID"].ToString().Replace("'", "''")).ToList();
            // Ids are joined with "','" and the query supplies the outer quotes, so ids A and B
            // become IN('A','B'). With no matching transactions the clause becomes IN('') and the
            // transaction updates change no rows.
            transIDs_str = "";
            if (transIDs.Count > 0)
            {
                transIDs_str = String.Join("','", transIDs);
            }

            if (adding.ToLower() == "add")
            {
                //check if card is already assigned
                DataTable dtAssigned = getData.get_dt("SELECT DriverNumber FROM tblFuelCardsAssigned WHERE Card_Key LIKE '%" + card_KeySql + "' AND MC_Number = '" + mc + "' AND DateRemoved IS NULL");
                // Only an active register row counts as assigned, meaning one with DateRemoved
                // NULL. Earlier removed rows for the same key do not block a new assignment.
                if (dtAssigned.Rows.Count < 1)
                {
                    //add driverNum assigned to all transactions with this card's number
                    string add_driver_to_form_QRY = "UPDATE tblExpenseForm SET DriverID = '" + driverNumSql + "' WHERE dOther9 IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";
                    string add_driver_to_transaction_QRY = "UPDATE tblExpensesMain SET Driver_Number = '" + driverNumSql + "' WHERE UniqueID IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";

                    //add Card numnber to List of Cards assigned to Drivers
                    string add_to_card_assigned_register_QRY = "INSERT IGNORE INTO tblFuelCardsAssigned " +
                        "(FuelCardsAssignedID,Card_Number,Card_By,DriverNumber,MC_Number,DateAdded,DateRemoved,Assigned_By,submittedDateTime,Card_Key,removedDateTime,Removed_By) " +
                        "VALUES(NULL,@Card_Number,@Card_By,@DriverNumber,@MC_Number,@DateAdded,@DateRemoved,@Assigned_By,@submittedDateTime,@Card_Key,@removedDateTime,@Removed_By)";

                    // The names and the values in parameterValues are paired by position, 11 of
                    // each. Both lists must be changed together. The two nulls at DateRemoved and
                    // removedDateTime mark the row as active.
                    string parameters = "@Card_Number,@Card_By,@DriverNumber,@MC_Number,@DateAdded,@DateRemoved,@Assigned_By,@submittedDateTime,@Card_Key,@removedDateTime,@Removed_By";
                    List<Object> parameterValues = new List<Object>() { cardNum, cardBy, driverNum, frmELNEBEX._MC, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), null, time.getUserName(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), card_Key, null, null };

                    //add card number to Drivers tbl as well
                    string add_card_to_driver_tbl_QRY = "UPDATE tblDrivers SET " + fuelCardColumnName + " = '" + cardNumSql + "'," + fuelCardByColumnName + " = '" + sqlEscape(cardBy.ToUpper()) + "' WHERE MC_Number = '" + mc + "' AND DriverNumber = '" + driverNumSql + "'";

                    //execute queries
                    updateData.update_with_Parameters(add_to_card_assigned_register_QRY, parameters.Split(',').ToList(), parameterValues);

                    // The register insert runs before this batch. The driver is then written onto
                    // the matching tblExpenseForm and tblExpensesMain rows and into the chosen
                    // slot of tblDrivers, in one semicolon-joined statement.
                    updateData.updateQRY(add_driver_to_form_QRY + ";" + add_driver_to_transaction_QRY + ";" + add_card_to_driver_tbl_QRY);
                }
                else
                {
                    //show message stating that the card is already assigned
                    string driverAssigned = dtAssigned.Rows[0]["DriverNumber"].ToString();
                    string msg = "Card# " + cardNum + " (" + cardBy + ") is currently assigned to Driver# " + driverAssigned + "\n\nTo assign to Driver# " + driverNum + ", you would need to first remove the card from Driver# " + driverAssigned;
                    // When showMessage is false the conflict is silent: nothing is written and the
                    // caller gets no signal.
                    if (showMessage == true)
                        showAlert.msg_Info(msg ?? "", "CARD (" + cardNum + ") IS ALREADY ASSIGNED");
                }
            }
            else if (adding.ToLower() == "remove")
            {
                //remove driverNum from all transactions with this card's number
                string remove_driver_to_form_QRY = "UPDATE tblExpenseForm SET DriverID = NULL WHERE dOther9 IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";
                // Removal marks the register row by an exact Card_Key match, unlike the LIKE
                // suffix match used when checking for an active assignment. It clears whichever
                // slot the code above chose, either the slot whose number contains or is contained
                // in cardNum, or else slot 2.
                string remove_driver_to_transaction_QRY = "UPDATE tblExpensesMain SET Driver_Number = NULL WHERE UniqueID IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";

                //mark Card number as removed in List of Cards assigned to Drivers
                string remove_from_card_assigned_register_QRY = "UPDATE tblFuelCardsAssigned SET DateRemoved = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', removedDateTime = CURRENT_TIMESTAMP, Removed_By = '" + sqlEscape(time.getUserName()) + "' WHERE MC_Number = '" + mc + "' AND Card_Key = '" + card_KeySql + "' AND DateRemoved IS NULL";

                //remove card number from Drivers tbl as well
                string remove_card_from_driver_tbl_QRY = "UPDATE tblDrivers SET " + fuelCardColumnName + " = NULL," + fuelCardByColumnName + " = NULL WHERE MC_Number = '" + mc + "' AND DriverNumber = '" + driverNumSql + "'";

                //execute queries
                updateData.updateQRY(remove_driver_to_form_QRY + ";" + remove_driver_to_transaction_QRY + ";" + remove_from_card_assigned_register_QRY + ";" + remove_card_from_driver_tbl_QRY);
            }
            else if (adding.ToLower() == "transfer")
            {
                //remove driverNum from all transactions with this card's number
                string remove_driver_to_form_QRY = "UPDATE tblExpenseForm SET DriverID = NULL WHERE dOther9 IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";
                // The first half of a transfer is identical to remove and acts on driverNum, the
                // driver losing the card. The query variables are then reused to hold the add
                // queries for the receiving driver.
                string remove_driver_to_transaction_QRY = "UPDATE tblExpensesMain SET Driver_Number = NULL WHERE UniqueID IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";

                //mark Card number as removed in List of Cards assigned to Drivers
                string remove_from_card_assigned_register_QRY = "UPDATE tblFuelCardsAssigned SET DateRemoved = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', removedDateTime = CURRENT_TIMESTAMP, Removed_By = '" + sqlEscape(time.getUserName()) + "' WHERE MC_Number = '" + mc + "' AND Card_Key = '" + card_KeySql + "' AND DateRemoved IS NULL";

                //remove card number from Drivers tbl as well
                string remove_card_from_driver_tbl_QRY = "UPDATE tblDrivers SET " + fuelCardColumnName + " = NULL," + fuelCardByColumnName + " = NULL WHERE MC_Number = '" + mc + "' AND DriverNumber = '" + driverNumSql + "'";

                //execute queries
                updateData.updateQRY(remove_driver_to_form_QRY + ";" + remove_driver_to_transaction_QRY + ";" + remove_from_card_assigned_register_QRY + ";" + remove_card_from_driver_tbl_QRY);

                //check if card is already assigned
                DataTable dtAssigned = getData.get_dt("SELECT DriverNumber FROM tblFuelCardsAssigned WHERE Card_Key LIKE '%" + card_KeySql + "' AND MC_Number = '" + mc + "' AND DateRemoved IS NULL");
                // The reassignment runs whenever a receiving driver is given. It also runs when
                // none is given but no active register row for the key remains after the removal
                // above.
                if (dtAssigned.Rows.Count < 1 || driverNumToReceiveCardTransfer != "")
                {
                    //add driverNum assigned to all transactions with this card's number
                    remove_driver_to_form_QRY = "UPDATE tblExpenseForm SET DriverID = '" + receivingDriverSql + "' WHERE dOther9 IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";
                    remove_driver_to_transaction_QRY = "UPDATE tblExpensesMain SET Driver_Number = '" + receivingDriverSql + "' WHERE UniqueID IN('" + transIDs_str + "') AND MC_Number = '" + mc + "'";

                    //add Card numnber to List of Cards assigned to Drivers
                    remove_from_card_assigned_register_QRY = "INSERT IGNORE INTO tblFuelCardsAssigned " +
                        "(FuelCardsAssignedID,Card_Number,Card_By,DriverNumber,MC_Number,DateAdded,DateRemoved,Assigned_By,submittedDateTime,Card_Key,removedDateTime,Removed_By) " +
                        "VALUES(NULL,@Card_Number,@Card_By,@DriverNumber,@MC_Number,@DateAdded,@DateRemoved,@Assigned_By,@submittedDateTime,@Card_Key,@removedDateTime,@Removed_By)";

                    string parameters = "@Card_Number,@Card_By,@DriverNumber,@MC_Number,@DateAdded,@DateRemoved,@Assigned_By,@submittedDateTime,@Card_Key,@removedDateTime,@Removed_By";
                    // Same 11-value layout as the add branch, except DriverNumber is the receiving
                    // driver.
                    List<Object> parameterValues = new List<Object>() { cardNum, cardBy, driverNumToReceiveCardTransfer, frmELNEBEX._MC, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), null, time.getUserName(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), card_Key, null, null };

                    //pick the receiving driver's slot: second slot if the first already holds a card
                    DataTable dtReceiver = getData.get_dt("SELECT FuelCard FROM tblDrivers WHERE MC_Number = @MC_Number AND DriverNumber = @DriverNumber", new MySqlParameter("@MC_Number", frmELNEBEX._MC), new MySqlParameter("@DriverNumber", driverNumToReceiveCardTransfer));
                    // The receiving driver's slot is chosen from a fresh, parameterized lookup.
                    // Slot 1 is used unless it already holds a card, and slot 1 is also used when
                    // that driver row is not found.
                    fuelCardColumnName = "FuelCard";
                    fuelCardByColumnName = "FuelCard_By";
                    if (dtReceiver.Rows.Count > 0 && !string.IsNullOrWhiteSpace(dtReceiver.Rows[0]["FuelCard"].ToString()))
                    {
                        fuelCardColumnName = "FuelCard_2";
                        fuelCardByColumnName = "FuelCard_2_By";
                    }

                    //add card number to Drivers tbl as well
                    remove_card_from_driver_tbl_QRY = "UPDATE tblDrivers SET " + fuelCardColumnName + " = '" + cardNumSql + "'," + fuelCardByColumnName + " = '" + sqlEscape(cardBy.ToUpper()) + "' WHERE MC_Number = '" + mc + "' AND DriverNumber = '" + receivingDriverSql + "'";

                    //execute queries
                    updateData.update_with_Parameters(remove_from_card_assigned_register_QRY, parameters.Split(',').ToList(), parameterValues);

                    // As in add, the register insert goes first, then the batched updates that
                    // write the receiving driver onto the transactions and into tblDrivers.
                    updateData.updateQRY(remove_driver_to_form_QRY + ";" + remove_driver_to_transaction_QRY + ";" + remove_card_from_driver_tbl_QRY);
                }
                else
                {
                    //show message stating that the card is already assigned
                    string driverAssigned = dtAssigned.Rows[0]["DriverNumber"].ToString();
                    // This message is reached only when no receiving driver was given, so the
                    // driver number it quotes is empty.
                    string msg = "Card# " + cardNum + " (" + cardBy + ") is currently assigned to Driver# " + driverAssigned + "\n\nTo assign to Driver# " + driverNumToReceiveCardTransfer + ", you would need to first remove the card from Driver# " + driverAssigned;
                    if (showMessage == true)
                        showAlert.msg_Info(msg ?? "", "CARD (" + cardNum + ") IS ALREADY ASSIGNED");
                }
            }
        }
        /// <summary>
        /// For the current MC, fills a blank Driver_Number in tblExpensesMain from the DriverID of
        /// the tblExpenseForm row whose dOther9 equals its expKey. Rows with no match stay NULL.
        /// More than one matching form row makes MySQL reject the scalar subquery.
        /// </summary>
        public static void updateDriverCardNumbers()
        {
            string mc = sqlEscape(frmELNEBEX._MC);
            string QRY = "UPDATE tblExpensesMain SET Driver_Number = (SELECT DriverID FROM tblExpenseForm WHERE tblExpenseForm.MC_Number = '" + mc + "' AND tblExpenseForm.dOther9 = tblExpensesMain.expKey AND NOT(tblExpenseForm.dOther9) IS NULL) WHERE tblExpensesMain.MC_Number = '" + mc + "' AND NOT(tblExpensesMain.expKey) IS NULL AND Driver_Number IS NULL";
            updateData.updateQRY(QRY);
        }

        /// <summary>
        /// Passes null through unchanged and otherwise escapes quotes and backslashes with
        /// MySqlHelper.EscapeString, for use inside a quoted SQL literal.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }
    }
}
