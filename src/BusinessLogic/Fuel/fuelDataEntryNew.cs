/*
 * Imports a fuel-card transaction file, spreadsheet or CSV, into tblExpensesMain and
 * tblExpenseForm, all inside the constructor. The issuer's settings row supplies the sheet name,
 * which upload columns hold the required fields, and the legend of expense columns. Each upload
 * row that has enough filled cells and a valid date becomes one transaction per legend entry with
 * a nonzero total. While it runs, the constructor reports progress through static fields on the
 * upload and progress forms. The inserted values are collected in DtResults, and a fixed-width
 * text summary is kept in UploadedTransactions.
 */
using System;
using System.Data;
using SyneRex.BusinessLogic.read_documents;
using System.Linq;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using System.Collections.Generic;
using SyneRex.UI;

namespace SyneRex.BusinessLogic.Fuel
{
    public class fuelDataEntryNew
    {
        /// <summary>
        /// Stays null when the constructor returns early because nothing was read.
        /// </summary>
        private DataTable dtResults;
        public DataTable DtResults { get => dtResults; }

        /// <summary>
        /// Holds the early-exit message, or one summary line per inserted transaction, each line
        /// starting with "\n". It stays null when rows were read but none produced a transaction.
        /// </summary>
        private string uploadedTransactions;
        public string UploadedTransactions
        {
            get { return uploadedTransactions; }
        }

        /// <summary>
        /// The sheetName argument is used only as a fallback and is replaced by the settings row's
        /// value. card_by must be non-null once any transaction is built, because it is later used
        /// without a null check.
        /// </summary>
        public fuelDataEntryNew(DataTable cardSettings, string fuelTransactionsFile, string MC_Num, string card_by, string userName = "Admin", string sheetName = "Cardholder Detail")
        {
            string requiredColsAsString = "";
            string csv_legend = "";
            DataTable dtAllUploadsData = new DataTable();

            // The issuer-level settings row is the one with a null Card_Number. The file is read
            // only when exactly one such row exists; with zero or several, the upload ends with
            // the "no transactions" message.
            var dt_=  cardSettings.Select("Card_By = '" + card_by?.Replace("'", "''") + "' AND Card_Number IS NULL");
            if (dt_.Count() == 1)
            {
                sheetName = dt_[0]["sheetName"].ToString();
                requiredColsAsString = dt_[0]["CardSettings_Basics"].ToString();
                csv_legend = dt_[0]["CardSettings"].ToString();
            
                //Get uploaded Data
                dtAllUploadsData = readExcelAndCSV.readDataToTable(fuelTransactionsFile, sheetName);
            
            }
            
            if(dtAllUploadsData.Rows.Count < 1)
            {
                uploadedTransactions = "No transactions were selected for upload!";
                return;
            }
            

            //Get Col
            DataTable dtCol = getData.get_dt("SELECT * FROM tblExpensesMain WHERE MC_Number = '1' LIMIT 1");
            // The dtCol table above is fetched only for its column layout. The 29 values added to
            // it per transaction must follow tblExpensesMain's column order.
            List<string> legend_Cols = csv_legend.Split('|').ToList();
            // Each entry is "Field,UploadColumn", separated by '|', e.g. "Date,Trans
            // Date|Time,Trans Time"; only the part after the comma names a column of the upload.
            List<string> required_Cols = requiredColsAsString.Split('|').ToList();
            // Target column names. An expense-type entry in the legend equal to one of these is
            // taken as literal text, even when the upload has a column of that name.
            List<string> sql_cols_and_excel_cols = "ExpenseMainID,Date,Time,Authorization_Number,Card_Number,Driver_Number,TruckOrTrailer_Number,Vendor_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars,Trailer_Diesel_Galons,Trailer_Diesel_Dollars,Cash_Advance,Other_Expense,Transaction_Fee,Total,UniqueID,OtherExp1,OtherExp2,OtherExp3,OtherExp4,MC_Number,expKey,Card_By,submittedDateTime,submittedBy".Split(',').ToList();

            //Fuel Expense upload
            string attachedDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            var transactions_count = dtAllUploadsData.Rows.Count;
            // Drives the "n of m" progress text and counts every row read, including rows that are
            // later skipped.
            int transaction_counter = 0;

            //update fuel counter
            frmFuelUploads.fuelTransactionCounterActive = "Yes";

            //check each row to see if a transactions
            foreach (DataRow dr in dtAllUploadsData.AsEnumerable())
            {
                transaction_counter++;
                frmProcessCounter.processingStatement = string.Format("Processing.. {0} of {1} transactions", transaction_counter, transactions_count);

                List<string> rowAllCols = new List<string>();

                //collect the non-empty values of the row
                foreach (DataColumn dc in dtAllUploadsData.Columns)
                {
                    // Only non-blank cells are counted; the values themselves are used only for
                    // the length check below.
                    if (!string.IsNullOrWhiteSpace(dr[dc.ColumnName].ToString()))
                        rowAllCols.Add(dr[dc.ColumnName].ToString());
                }
                //get the cols w/ Date and Time
                var col_Date = required_Cols.Where(str => str.Split(',')[0] == "Date").Select(str => str.Split(',')[1]).ToList().First();
                var col_Time = required_Cols.Where(str => str.Split(',')[0] == "Time").Select(str => str.Split(',')[1]).ToList().First();
                var col_cardNumber = required_Cols.Where(str => str.Split(',')[0] == "Card_Number").Select(str => str.Split(',')[1]).ToList().First();
                var col_vendorsName = required_Cols.Where(str => str.Split(',')[0] == "Vendor_Name").Select(str => str.Split(',')[1]).ToList().First();
                var col_vendorsCity = required_Cols.Where(str => str.Split(',')[0] == "Vendor_City").Select(str => str.Split(',')[1]).ToList().First();
                var col_vendorsState = required_Cols.Where(str => str.Split(',')[0] == "Vendor_State").Select(str => str.Split(',')[1]).ToList().First();

                // Pipe-separated status for the upload form, in this order: date, time, card,
                // vendor, city, state, gallons, amount, state text. It is rewritten with real
                // gallons and amount for each transaction below.
                frmFuelUploads.lastProcessedFuelTransaction = dr[col_Date].ToString() + "|" + dr[col_Time].ToString() + "|" + dr[col_cardNumber].ToString() + "|" + dr[col_vendorsName].ToString() + "|" + dr[col_vendorsCity].ToString() + "|" + dr[col_vendorsState].ToString() + "|0" + "|$ 0.00" + "|Last Pocessed Transaction Started";

                //process date
                string fuelExpenseDateFormatedForDatabase = new formatMy(dr[col_Date].ToString(), 1, 2).DateToDB;
                string fuelExpenseTimeFormatedForDatabase = new formatMy(dr[col_Time].ToString(), 1, 2).TimeToDB;

                // A row needs at least two more filled cells than there are required entries. With
                // 6 entries it needs 8 or more, and its formatted date must parse, otherwise the
                // row is skipped silently.
                if (rowAllCols.Count >= required_Cols.Count + 2 && DateTime.TryParse(fuelExpenseDateFormatedForDatabase, out DateTime result))
                {
                    string DATE = fuelExpenseDateFormatedForDatabase;
                    string TIME = fuelExpenseTimeFormatedForDatabase;
                    string CARD_NUM = dr[col_cardNumber].ToString();
                    string VENDOR_NAME = dr[col_vendorsName].ToString().Replace("  ", " ").Trim().ToUpper();
                    string VENDOR_CITY = dr[col_vendorsCity].ToString().ToUpper();
                    string VENDOR_STATE = dr[col_vendorsState].ToString().ToUpper();

                    // Card numbers are forced to this length so they line up with the numbers
                    // stored by other uploads and matched by the card-assignment queries.
                    int formatCardLengthInnumberOfDigits = (int)frmFuelUploads.formatCardLengthInnumberOfDigits;

                    //2. Ensure that Card# always has the configured number of digits
                    string strToChange = CARD_NUM;
                    string addNewAfterRemovingAnyWhiteSpace = CARD_NUM;
                    string zerosToFill = "";
                    // Shorter numbers are left-padded with zeros and longer ones keep their
                    // rightmost digits. With length 10, "12345" becomes "0000012345" and
                    // "123456789012" becomes "3456789012".
                    if (strToChange.Length < formatCardLengthInnumberOfDigits)
                    {
                        for (int i = strToChange.Length; i < formatCardLengthInnumberOfDigits; i++)
                        {
                            zerosToFill = zerosToFill + "0";
                        }
                        addNewAfterRemovingAnyWhiteSpace = zerosToFill + strToChange;
                    }
                    else if (strToChange.Length > formatCardLengthInnumberOfDigits)
                    {
                        addNewAfterRemovingAnyWhiteSpace = strToChange.Substring(strToChange.Length - formatCardLengthInnumberOfDigits, formatCardLengthInnumberOfDigits);
                    }
                    CARD_NUM = addNewAfterRemovingAnyWhiteSpace;

                    // Each legend entry is "ExpenseType,GallonsColumn,TotalColumn". Entries with
                    // any other number of parts are ignored, so one upload row can yield several
                    // transactions.
                    foreach (string str in legend_Cols)
                    {
                        string[] colCoupler = str.Split(',');
                        if (colCoupler.Length == 3)
                        {
                            string TOTAL = colCoupler[2];
                            string EXPENSE_TYPE = colCoupler[0];
                            string GALLONS = colCoupler[1];
                            double DOLLARS;
                            if (double.TryParse(dr[TOTAL].ToString(), out DOLLARS))
                            {
                                // A total that is zero or does not parse produces no transaction
                                // for that legend entry.
                                if (DOLLARS != 0.00)
                                {
                                    //check is col and if it is col then transfer value else use the word
                                    if (dtAllUploadsData.Columns.Contains(EXPENSE_TYPE) && !sql_cols_and_excel_cols.Contains(EXPENSE_TYPE))
                                    {
                                        // When the expense type names an upload column, that row's
                                        // cell becomes the type. A blank result falls back to
                                        // "Other".
                                        EXPENSE_TYPE = dr[EXPENSE_TYPE].ToString();
                                    }
                                    if (string.IsNullOrWhiteSpace(EXPENSE_TYPE))
                                        EXPENSE_TYPE = "Other";

                                    // An empty gallons column name, a blank cell or an unparsable
                                    // value all leave gallons at 0.
                                    double GALS = 0.00;
                                    if (!string.IsNullOrWhiteSpace(GALLONS))
                                        double.TryParse(string.IsNullOrWhiteSpace(dr[GALLONS].ToString()) ? "0" : dr[GALLONS].ToString(), out GALS);


                                    frmFuelUploads.lastProcessedFuelTransaction = DATE + "|" + TIME + "|" + dr[col_cardNumber].ToString() + "|" + dr[col_vendorsName].ToString() + "|" + dr[col_vendorsCity].ToString() + "|" + dr[col_vendorsState].ToString() + "|" + GALS.ToString() + "|" + DOLLARS.ToString("$ #,##0.00") + "|Last Pocessed Transaction";

                                    // This concatenation is stored as both UniqueID and expKey, so
                                    // two rows agreeing on all these parts get the same key.
                                    // Quotes and backslashes are stripped from the free-text
                                    // parts.
                                    string fuelExpenseForLogs = string.Format("{0}{1}{2}{3}{4}, {5}{6}{7}{8}", DATE, CARD_NUM, TIME, EXPENSE_TYPE.Replace("'", "").Replace(@"\", ""), VENDOR_NAME.Replace("'", ""), VENDOR_STATE, MC_Num, DOLLARS, card_by.Replace("'", ""));

                                    //This will be to display a undo of the transactions just uploaded
                                    dtCol.Rows.Add(null, DATE, TIME, null, CARD_NUM, null, null, null, VENDOR_NAME, VENDOR_CITY, VENDOR_STATE, GALS, DOLLARS, null, null, null, null, null, null, (fuelExpenseForLogs), EXPENSE_TYPE, VENDOR_CITY + ", " + VENDOR_STATE, DOLLARS, null, MC_Num, (fuelExpenseForLogs), card_by, attachedDateTime, userName);

                                    //code to run when importing the file
                                    var queryUpdateObj = new List<object> { null, DATE, TIME, null, CARD_NUM, null, null, null, VENDOR_NAME, VENDOR_CITY, VENDOR_STATE, GALS, DOLLARS, null, null, null, null, null, null, (fuelExpenseForLogs), EXPENSE_TYPE, VENDOR_CITY + ", " + VENDOR_STATE, DOLLARS, null, MC_Num, (fuelExpenseForLogs), card_by, attachedDateTime, userName };
                                    // Fixed-width columns of 15, 25, 10, 15 and 15 characters.
                                    // Text pads after, and the numbers pad before, as the Post/Pre
                                    // names show.
                                    uploadedTransactions = uploadedTransactions + "\n" + CARD_NUM + "  " + DATE + "    " + TIME + 
                                                                                "    " + new spaceFormat(EXPENSE_TYPE, 15).RetStringWithSpaces_PostStr + 
                                                                                "  " + new spaceFormat(VENDOR_CITY + ", " + VENDOR_STATE, 25).RetStringWithSpaces_PostStr + 
                                                                                " " + new spaceFormat(GALS.ToString(), 10).RetStringWithSpaces_PreStr + 
                                                                                "  " + new spaceFormat(DOLLARS.ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + 
                                                                                "    " + new spaceFormat(card_by, 15).RetStringWithSpaces_PostStr;

                                    //QRY to add data
                                    var QRY = "INSERT IGNORE INTO tblExpensesMain (ExpenseMainID,Date,Time,Authorization_Number,Card_Number,Driver_Number,TruckOrTrailer_Number,Vendor_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars,Trailer_Diesel_Galons,Trailer_Diesel_Dollars,Cash_Advance,Other_Expense,Transaction_Fee,Total,UniqueID,OtherExp1,OtherExp2,OtherExp3,OtherExp4,MC_Number,expKey,Card_By,submittedDateTime,submittedBy) VALUES(@ExpenseMainID,@Date,@Time,@Authorization_Number,@Card_Number,@Driver_Number,@TruckOrTrailer_Number,@Vendor_Number,@Vendor_Name,@Vendor_City,@Vendor_State,@Truck_Diesel_Galons,@Truck_Diesel_Dollars,@Trailer_Diesel_Galons,@Trailer_Diesel_Dollars,@Cash_Advance,@Other_Expense,@Transaction_Fee,@Total,@UniqueID,@OtherExp1,@OtherExp2,@OtherExp3,@OtherExp4,@MC_Number,@expKey,@Card_By,@submittedDateTime,@submittedBy)";
                                    var qryCols = "@ExpenseMainID,@Date,@Time,@Authorization_Number,@Card_Number,@Driver_Number,@TruckOrTrailer_Number,@Vendor_Number,@Vendor_Name,@Vendor_City,@Vendor_State,@Truck_Diesel_Galons,@Truck_Diesel_Dollars,@Trailer_Diesel_Galons,@Trailer_Diesel_Dollars,@Cash_Advance,@Other_Expense,@Transaction_Fee,@Total,@UniqueID,@OtherExp1,@OtherExp2,@OtherExp3,@OtherExp4,@MC_Number,@expKey,@Card_By,@submittedDateTime,@submittedBy";

                                    // INSERT IGNORE turns a duplicate-key or similar error into a
                                    // warning, so that row is not inserted and the loop carries
                                    // on.
                                    var qryResultUpdate = updateData.update_with_Parameters(QRY, qryCols.Split(',').ToList(), queryUpdateObj);
                                    // The returned lastRow is used as the new row's ExpenseMainID.
                                    // Only when it exceeds 1 is the row copied into
                                    // tblExpenseForm, with OtherExp1 as type, OtherExp2 as
                                    // location and OtherExp3 as amount.
                                    if (qryResultUpdate.lastRow > 1)
                                        updateData.updateQRY("INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID, dExpenseDate, dSelectExpenseType, dExpenseFor, dExpenseAmount, dExpenseAmountRefundable, dExpenseLocation, dOther9, TruckNumber,MC_Number,expKey,submittedDateTime,submittedBy) " +
                                        String.Format("SELECT NULL,Driver_Number,Date,OtherExp1,Vendor_Name,OtherExp3,'0',OtherExp2,UniqueID,Card_Number,MC_Number,expKey,submittedDateTime,submittedBy FROM tblExpensesMain WHERE ExpenseMainID = '{0}'", qryResultUpdate.lastRow));

                                }

                            }
                        }
                    }
                }
            }
            //update fuel counter
            frmFuelUploads.fuelTransactionCounterActive = "";

            // Reached only after the loop has run. Every transaction built, including any the
            // IGNORE skipped, is in this table.
            dtResults = dtCol;
        }
    }
}
