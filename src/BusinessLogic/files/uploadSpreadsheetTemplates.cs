using ExcelDataReader;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyneRex.BusinessLogic.files
{
    public class uploadSpreadsheetTemplates
    {
        // Updated: February 28, 2024
        // Created: February 25, 2024
        public static DataTable dtChartOfAcc = new DataTable();
        public static fuelCardTransactionForDB fuelTransactBase = new fuelCardTransactionForDB();
        public string spreadSheetDept { get; set; } // Text/TEXT NOT NULL (This has to be a char like 's' for sales, 'a' for accounting, 'c' for customer support, 'i' - for it/programmers, 'h' hr, or 'm' for management)
        public string spreadSheetBaseColumns { get; set; } // TEXT/LongText NOT NULL
        public string spreadSheetBaseColumnsAKA { get; set; } // TEXT/LongText NOT NULL
        public string spreadSheetBaseColumnsDataType { get; set; } // TEXT/LongText NOT NULL - e.g. Text or String, Number, Money, Percent, Date, Time, DateTime
        public string spreadSheetBaseColumnsFillWeightWidth { get; set; } // TEXT/LongText NOT NULL
        /// <summary>
        /// Each list property splits its source on commas and newlines, trims the items and drops
        /// blanks, so "A,\nB, ,C" gives [A, B, C]. A null source throws inside the try and yields
        /// an empty list.
        /// </summary>
        public List<string> columns
        {
            get
            {
                List<string> result = new List<string>();
                try
                {
                    foreach (var item in spreadSheetBaseColumns.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item)) result.Add(item.Trim());
                    }
                }
                catch { }
                return result;
            }
        }
        public List<string> columnsAKA
        {
            get
            {
                List<string> result = new List<string>();
                try
                {
                    foreach (var item in spreadSheetBaseColumnsAKA.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item)) result.Add(item.Trim());
                    }
                }
                catch { }
                return result;
            }
        }
        /// <summary>
        /// Unknown type names fall back to string. "money" and "percent" map to double like
        /// "double", and their formatting differs only in columnsDataTypeFormat.
        /// </summary>
        public List<Type> columnsDataType
        {
            get
            {
                List<Type> result = new List<Type>();
                try
                {
                    foreach (var item in spreadSheetBaseColumnsDataType.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            Type columnType = typeof(string); // default type
                            switch (item.Trim().ToLower())
                            {
                                case "double":
                                case "percent":
                                    columnType = typeof(double);
                                    break;
                                case "money":
                                    // This will be processed differently in the spreadsheet with money format
                                    columnType = typeof(double);
                                    break;
                                case "date":
                                    columnType = typeof(DateTime);
                                    break;
                                case "time":
                                    columnType = typeof(DateTime);
                                    break;
                                case "datetime":
                                    columnType = typeof(DateTime);
                                    break;
                                case "int":
                                    columnType = typeof(int);
                                    break;
                                default:
                                    break;
                            }
                            result.Add(columnType);
                        }
                    }
                }
                catch { }
                return result;
            }
        }
        public List<string> columnsDataTypeStringDescription
        {
            get
            {
                List<string> result = new List<string>();
                try
                {
                    foreach (var item in spreadSheetBaseColumnsDataType.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            result.Add(item.Trim());
                        }
                    }
                }
                catch { }
                return result;
            }
        }
        /// <summary>
        /// "@" is the text format used for unknown types. The list stays aligned item by item with
        /// columnsDataType because both split the same string the same way.
        /// </summary>
        public List<string> columnsDataTypeFormat
        {
            get
            {
                List<string> result = new List<string>();
                try
                {
                    foreach (var item in spreadSheetBaseColumnsDataType.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            string columnFormat = "@";
                            switch (item.Trim().ToLower())
                            {
                                case "double":
                                    columnFormat = "#,##0.00";
                                    break;
                                case "money":
                                    columnFormat = "$ #,##0.00";
                                    break;
                                case "percent":
                                    columnFormat = "#0.00%";
                                    break;
                                case "date":
                                    columnFormat = "yyyy-MM-dd";
                                    break;
                                case "time":
                                    columnFormat = "HH:mm:ss";
                                    break;
                                case "datetime":
                                    columnFormat = "yyyy-MM-dd HH:mm:ss";
                                    break;
                                case "int":
                                    columnFormat = "#0";
                                    break;
                                default:
                                    break;
                            }
                            result.Add(columnFormat);
                        }
                    }
                }
                catch { }
                return result;
            }
        }
        /// <summary>
        /// One non-integer width aborts the parse. The list is cut at that point, and isMissing
        /// then reports the template as incomplete.
        /// </summary>
        public List<int> columnsFillWeightWidths
        {
            get
            {
                List<int> result = new List<int>();
                try
                {
                    foreach (var item in spreadSheetBaseColumnsFillWeightWidth.Replace("\n", ",").Trim().Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(item)) result.Add(int.Parse(item.Trim()));
                    }
                }
                catch { }
                return result;
            }
        }
        /// <summary>
        /// A template counts as complete only when all six derived lists have the same length, so
        /// one extra comma-separated item in any source string marks it missing.
        /// </summary>
        public bool isMissing
        {
            get
            {
                bool result = true;
                if (columns.Count == columnsAKA.Count && columns.Count == columnsDataType.Count && columns.Count == columnsDataTypeFormat.Count && columns.Count == columnsFillWeightWidths.Count && columns.Count == columnsDataTypeStringDescription.Count) result = false;
                return result;
            }
        }
        /// <summary>
        /// The account codes here take priority over the database chart whenever the ledger name
        /// matches exactly, including case.
        /// </summary>
        public static Dictionary<string, string> chartDictionary()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            result.Add("Additives", "414");
            result.Add("Cash Advance", "311");
            result.Add("DEF - Truck", "414");
            result.Add("Fuel - Trailer", "501");
            result.Add("Fuel - Truck", "401");
            result.Add("Oil", "402");
            result.Add("Oil Change", "402");
            result.Add("Scales", "411");
            result.Add("Tires", "403");
            result.Add("Transaction Fee", "211");
            result.Add("Truck Care Maintenance", "402");
            result.Add("Washer Fluid", "402");
            return result;
        }
        /// <summary>
        /// Single quotes are doubled for embedding in DataTable.Select or RowFilter literals. Null
        /// passes through as null.
        /// </summary>
        private static string filterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// The lookup order is an explicit all-digit accNumber first, then the fixed
        /// chartDictionary, then tblListItems. The first token of the first matching item is used
        /// only if that item has at least three space-separated parts and the token is all digits,
        /// as in "401 Fuel - Truck". Otherwise the result is null.
        /// </summary>
        public static string getChartOfAccountNumber(string fullLedgerAccName, string accountDepartment, string accNumber = "")
        {
            // Updated: February 28, 2024
            // Created: February 28, 2024
            string parsedString = null;
            if (accNumber != "" && accNumber.All(Char.IsDigit)) parsedString = accNumber;
            else if (chartDictionary().TryGetValue(fullLedgerAccName, out string dict_result)) parsedString = dict_result;
            else
            {
                try
                {
                    // The table is filled lazily only when it is empty, so a static copy from an
                    // earlier MC can linger if it is not reloaded, as isDataUpdated does.
                    if (dtChartOfAcc == null || dtChartOfAcc.Rows.Count < 1) dtChartOfAcc = getData.get_dt($@"SELECT * FROM tblListItems WHERE Category = 'ChartOfAccounts' AND(MC_Number = '{frmELNEBEX._MC}' OR MC_Number IS NULL OR LENGTH(MC_Number) < 4) AND ListItem REGEXP '[0-9]+'");
                    // filterValue doubles single quotes because DataView row filters use
                    // quote-delimited string literals. A name ending in the ledger text also
                    // matches, because of the leading wildcard.
                    DataTable dt = new DataView(dtChartOfAcc, "Category = 'ChartOfAccounts' AND Description LIKE '%" + filterValue(accountDepartment) + "%' AND ListItem LIKE '%" + filterValue(fullLedgerAccName) + "'", "", DataViewRowState.CurrentRows).ToTable();
                    if (dt.Rows.Count > 0)
                    {
                        string[] listItem = dt.Rows[0]["ListItem"].ToString().Split(' ');
                        // Any failure, such as a bad filter expression or a database error, is
                        // swallowed and leaves the result null.
                        if (listItem.Length > 2 && listItem[0].Trim().All(Char.IsDigit)) parsedString = listItem[0].Trim();
                    }
                }
                catch { }
            }
            return parsedString;
        }
        /// <summary>
        /// This returns base_list itself after appending ten values to it, not a copy.
        /// expKey_string is built from fixed positions 1, 2, 3, 6 and 7 of base_list, so base_list
        /// must have at least eight entries. Otherwise the exception is swallowed and an empty list
        /// is returned.
        /// </summary>
        public static List<object> getValueList(List<object> base_list, string quantityAmount, string dollarAmount, string ledger_name, string ledgerAccCode, string card_by, string MC, string submittedBy, string submittedDateTime, string dexpKey)
        {
            // Updated: March 25, 2024
            // Created: February 28, 2024
            List<object> result = new List<object>();
            try
            {
                string expKey_string = base_list[1].ToString() + base_list[3].ToString() + base_list[2].ToString() + ledger_name.Replace("'", "") + base_list[6].ToString().Replace("'", "") + ", " + base_list[7].ToString() + frmELNEBEX._MC + dollarAmount + card_by.Replace("'", "");
                result = base_list;
                result.Add(quantityAmount);
                result.Add(dollarAmount);
                result.Add(ledger_name);
                result.Add(ledgerAccCode);
                result.Add(card_by);
                result.Add(frmELNEBEX._MC);
                result.Add(card_by);
                result.Add(submittedBy);
                result.Add(submittedDateTime);
                result.Add(expKey_string);
            }
            catch { }
            return result;
        }
        public static uploadResults isDataUpdated(spreadSheetData importedData)
        {
            bool result_ = false;
            uploadResults results = new uploadResults { success_ = result_ };
            // Fuel transactions first
            List<List<object>> values_list = new List<List<object>>();
            List<fuelCardTransactionForDB> fuelTransactBase_list = new List<fuelCardTransactionForDB>();
            string alreadyExistTransactions = "", updatedExpenses = "", notFoundLoads = "";
            string submittedBy = SyneRex.BusinessLogic.time_settings.time.getUserName();
            string submittedDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The chart of accounts is reloaded on every upload so getChartOfAccountNumber sees
            // this MC's rows, plus shared rows with no MC or an MC shorter than 4 characters. Only
            // items containing a digit are kept.
            dtChartOfAcc = getData.get_dt($@"SELECT * FROM tblListItems WHERE Category = 'ChartOfAccounts' AND (MC_Number = '{frmELNEBEX._MC}' OR MC_Number IS NULL OR LENGTH(MC_Number) < 4) AND ListItem REGEXP '[0-9]+'"); // https://dev.mysql.com/doc/refman/5.7/en/regexp.html: REGEXP '[0-9]+'
            if (importedData.fuelTransactions != null && importedData.fuelTransactions.Count > 0)
            {
                updatedExpenses = "";
                DataTable dt = getData.get_dt("SELECT ExpenseCode,ExpenseLedger,ChartOfAccountCode FROM tblFuelCardParameters");
                var legerDict = dt.AsEnumerable().Select(dr => new { dictKey = dr["ExpenseCode"].ToString(), dictValue = dr["ExpenseLedger"].ToString() }).ToDictionary(a => a.dictKey, b => b.dictValue);
                DataTable table = getData.get_dt("SELECT UniqueID,Date,Time,Card_Number,Vendor_Name,OtherExp2,OtherExp3,submittedDateTime FROM tblExpensesMain WHERE MC_Number = '" + frmELNEBEX._MC + "'");
                DataTable dt_drivers = getData.get_dt($@"SELECT DriverNumber,FuelCard,FuelCard_By,FuelCard_2,FuelCard_2_By FROM tblDrivers WHERE MC_Number = '{frmELNEBEX._MC}'");
                DataTable dt_fuelCardsAssigned = getData.get_dt($@"SELECT DriverNumber,Card_Number,Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '{frmELNEBEX._MC}' AND (DateRemoved IS NULL OR LENGTH(DateRemoved) < 3)");
                var loginName = submittedBy;
                var submittedLocalTime = submittedDateTime;
                var driveCardAssignmentList = dt_fuelCardsAssigned.AsEnumerable().Select(droww => new driverCardAssignments { driver_number = droww["DriverNumber"].ToString(), card_number = droww["Card_Number"].ToString(), card_provider = droww["Card_By"].ToString() }).ToList();
                // Cards recorded directly on the driver row are added only when
                // tblFuelCardsAssigned has no active entry with the same card_provider key. The
                // assignment table therefore wins for a card found in both places.
                foreach (var drive in dt_drivers.AsEnumerable())
                {
                    if (!string.IsNullOrWhiteSpace(drive["FuelCard"].ToString()) && !string.IsNullOrWhiteSpace(drive["FuelCard_By"].ToString()))
                    {
                        string assignment_key = drive["FuelCard"].ToString() + "_" + drive["FuelCard_By"].ToString();
                        // The key is compared case-insensitively, so "12345_X" and "12345_x" count
                        // as the same assignment.
                        if (driveCardAssignmentList.Where(a => a.assignmentKey.ToLower() == assignment_key.ToLower()).Select(a => a).ToList().Count < 1)
                        {
                            driveCardAssignmentList.Add(new driverCardAssignments { driver_number = drive["DriverNumber"].ToString(), card_number = drive["FuelCard"].ToString(), card_provider = drive["FuelCard_By"].ToString() });
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(drive["FuelCard_2"].ToString()) && !string.IsNullOrWhiteSpace(drive["FuelCard_2_By"].ToString()))
                    {
                        string assignment_key = drive["FuelCard_2"].ToString() + "_" + drive["FuelCard_2_By"].ToString();
                        if (driveCardAssignmentList.Where(a => a.assignmentKey.ToLower() == assignment_key.ToLower()).Select(a => a).ToList().Count < 1)
                        {
                            driveCardAssignmentList.Add(new driverCardAssignments { driver_number = drive["DriverNumber"].ToString(), card_number = drive["FuelCard_2"].ToString(), card_provider = drive["FuelCard_2_By"].ToString() });
                        }
                    }
                }
                try
                {
                    // Distinguish between missing süpplied columns between weekly summary and transactions
                    if (importedData.fuelTransactions.Cast<fuelTransactionTemplate>().Where(t => t.Time == "00:00" || t.Time == "00:00:00").ToList().Count == importedData.fuelTransactions.Count)
                    {
                        results.errorMessage = "The time column is either missing or has invalid data. Please make sure that your spreadsheet data has a valid transaction time column.";
                        updatedExpenses = "Time column is required!";
                        results.justProcessed = updatedExpenses;
                        return results;
                    }
                    else if (!string.IsNullOrWhiteSpace(importedData.fuelTransactions[0].isMissing))
                    {
                        results.errorMessage = "The columns for the following are required:\n\n" + importedData.fuelTransactions[0].isMissing + ".\n  Please make sure that your spreadsheet data has all the valid columns.";
                        results.success_ = false;
                        return results;
                    }
                    else getData.CreateDataTable(importedData.fuelTransactions);
                    // this is for the fuel/gas transactions only
                    foreach (fuelTransactionTemplate fuel in importedData.fuelTransactions)
                    {
                        string vendorCity = "", vendorState = "", ledgerName = "", ledgerAccCode = "";
                        string card_by = importedData.cardProviderOrFactoringCompany;
                        // Card numbers are normalised to their last 5 characters. Shorter numbers
                        // are left-padded with zeros through the "0000#" format, so "123" becomes
                        // "00123" and "9876543" becomes "76543". A short card number that is not
                        // numeric makes double.Parse throw, which ends the whole upload through
                        // the outer catch.
                        int digits = 5;
                        string digitFormat = "";
                        for (int i = 1; i < digits; i++)
                        {
                            digitFormat += "0";
                        }
                        digitFormat += "#";
                        string scrapedCardNumber = fuel.Card_Number;
                        string card_number_now = fuel.Card_Number;
                        if (card_number_now.Length > digits) card_number_now = scrapedCardNumber.Substring(scrapedCardNumber.Length - digits, digits);
                        else if (card_number_now.Length < digits) card_number_now = double.Parse(scrapedCardNumber).ToString(digitFormat);
                        string dateForDB = formats.format.dateFormat_to_db(fuel.Date);
                        string timeForDB = formats.format.timeFormat_to_db(fuel.Time);
                        if (!string.IsNullOrWhiteSpace(fuel.Vendor_City) && !string.IsNullOrWhiteSpace(fuel.Vendor_State))
                        {
                            vendorCity = fuel.Vendor_City;
                            vendorState = fuel.Vendor_State;
                        }
                        else if (!string.IsNullOrWhiteSpace(fuel.Vendor_City_State))
                        {
                            string[] vendorCityState = fuel.Vendor_City_State.Split(',');
                            if (vendorCityState.Length > 1)
                            {
                                vendorCity = vendorCityState[0].Trim();
                                vendorState = vendorCityState[1].Trim();
                            }
                        }
                        // math the card_number on fuel template with the cards in the database then get the driver; use the cards or driver logs to do this
                        var fuelCardSubmittedBy = driveCardAssignmentList.Where(a => a.card_number == card_number_now && a.card_provider.ToLower() == card_by.ToLower()).Select(a => a).ToList();
                        if (fuelCardSubmittedBy.Count > 0) fuel.Driver_Number = fuelCardSubmittedBy[0].driver_number;
                        // This list is passed into getValueList, which appends to it and returns
                        // the same list. It therefore grows with each expense type taken from one
                        // row, but values_list is replaced before any insert.
                        var entryBasics = new List<object> { null, dateForDB, timeForDB, card_number_now, fuel.Driver_Number, fuel.Vendor_Name, vendorCity, vendorState };
                        fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                        if (!string.IsNullOrWhiteSpace(fuel.Truck_Diesel_Dollars))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string truck_per_dollar = formats.format.moneyFormat_to_db(fuel.Truck_Diesel_Dollars);
                            string truck_per_gallon = formats.format.moneyFormat_to_db(fuel.Truck_Diesel_Galons);
                            ledgerName = "Fuel - Truck";
                            ledgerAccCode = "401";   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(truck_per_dollar, out quantity);
                            // Zero, negative or unparsable amounts add no entry for this expense
                            // type.
                            if (quantity > 0)
                            {
                                // The ledger from tblFuelCardParameters replaces the "Fuel -
                                // Truck" default only when exactly one ExpenseCode equals the
                                // transaction description. No match or more than one match keeps
                                // 401.
                                var ledgerMatches = dt.AsEnumerable().Where(dr => dr["ExpenseCode"].ToString().ToLower().Trim() == fuel.Transaction_Description.ToLower().Trim()).Select(dr => new { ledger_acc = dr["ExpenseLedger"].ToString(), ledger_acc_code = dr["ChartOfAccountCode"].ToString() }).ToList();
                                if (ledgerMatches.Count == 1)
                                {
                                    ledgerName = ledgerMatches[0].ledger_acc;
                                    ledgerAccCode = ledgerMatches[0].ledger_acc_code;
                                }
                                string truck_expKey = "";
                                values_list.Add(getValueList(entryBasics, truck_per_gallon, truck_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, truck_expKey));
                                // entryBasics2 refers to the same object as fuelTransactBase,
                                // which is why a new object is built at the start of every expense
                                // block. Without that, each entry would overwrite the previous one
                                // already in the list.
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = truck_per_gallon;
                                entryBasics2.expAmount = truck_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Trailer_Diesel_Dollars))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string trailer_per_dollar = formats.format.moneyFormat_to_db(fuel.Trailer_Diesel_Dollars);
                            string trailer_per_gallon = formats.format.moneyFormat_to_db(fuel.Trailer_Diesel_Galons);
                            ledgerName = "Fuel - Trailer";
                            ledgerAccCode = "501";   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(trailer_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string trailer_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + trailer_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, trailer_per_gallon, trailer_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, trailer_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = trailer_per_gallon;
                                entryBasics2.expAmount = trailer_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.DEF_Dollars))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string def_per_dollar = formats.format.moneyFormat_to_db(fuel.DEF_Dollars);
                            string def_per_gallon = formats.format.moneyFormat_to_db(fuel.DEF_Galons);
                            ledgerName = "DEF - Truck";
                            ledgerAccCode = "414";   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(def_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string def_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + def_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, def_per_gallon, def_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, def_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = def_per_gallon;
                                entryBasics2.expAmount = def_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Cash_Advance))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string cash_advance_per_dollar = formats.format.moneyFormat_to_db(fuel.Cash_Advance);
                            string cash_advance_quantity = "1";
                            ledgerName = "Cash Advance";
                            ledgerAccCode = "311";   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(cash_advance_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string cashAdvance_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + cash_advance_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, cash_advance_quantity, cash_advance_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, cashAdvance_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = cash_advance_quantity;
                                entryBasics2.expAmount = cash_advance_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Oil_Dollars))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string oil_per_dollar = formats.format.moneyFormat_to_db(fuel.Oil_Dollars);
                            string oil_quantity = formats.format.moneyFormat_to_db(fuel.Oil_Quantity);
                            ledgerName = "Oil";
                            // " Expense" is removed before the lookup, so "Truck Miscellaneous
                            // Expense" is searched as "Truck Miscellaneous". The stored ledger
                            // name keeps the full text.
                            ledgerAccCode = getChartOfAccountNumber(ledgerName.Replace(" Expense", ""), "EXPENSES");   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(oil_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string oil_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + oil_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, oil_quantity, oil_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, oil_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = oil_quantity;
                                entryBasics2.expAmount = oil_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Other_Expense))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string misc_trans_per_dollar = formats.format.moneyFormat_to_db(fuel.Other_Expense);
                            string misc_trans_quantity = "1";
                            ledgerName = "Truck Miscellaneous Expense";
                            ledgerAccCode = getChartOfAccountNumber(ledgerName.Replace(" Expense", ""), "EXPENSES");   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(misc_trans_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string misc_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + misc_trans_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, misc_trans_quantity, misc_trans_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, misc_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = misc_trans_quantity;
                                entryBasics2.expAmount = misc_trans_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Total))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            // The Total branch reads the truck diesel columns, not Total, so a row
                            // with both produces two entries with the same amount. They share one
                            // key, and the second is reported as already uploaded only if the
                            // first is already in the table.
                            string total_per_dollar = formats.format.moneyFormat_to_db(fuel.Truck_Diesel_Dollars);
                            string total_per_gallon = formats.format.moneyFormat_to_db(fuel.Truck_Diesel_Galons);
                            ledgerName = "Fuel - Truck";
                            ledgerAccCode = getChartOfAccountNumber(ledgerName, "EXPENSES");   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(total_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string total_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + total_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, total_per_gallon, total_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, total_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = total_per_gallon;
                                entryBasics2.expAmount = total_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(fuel.Transaction_Fee))
                        {
                            fuelTransactBase = new fuelCardTransactionForDB { expenseID = null, expDate = dateForDB, expTime = timeForDB, expCard = card_number_now, expDriver_Number = fuel.Driver_Number, expVendor_Name = fuel.Vendor_Name, expCity = vendorCity, expState = vendorState };
                            string trans_per_dollar = formats.format.moneyFormat_to_db(fuel.Transaction_Fee);
                            string trans_quantity = "1";
                            ledgerName = "Transaction Fee";
                            // An empty department matches any Description. " (Fuel Card)" is
                            // removed so the chart lookup uses the plain ledger name.
                            ledgerAccCode = getChartOfAccountNumber(ledgerName.Replace(" (Fuel Card)", ""), "");   // For reference only: 5010-Truck,tractor and trailer - > Fuel - {Truck || Trailer} | {400 || 500}; Oil | 402; Tires | 403; Def - Truck | 414
                            double quantity = 0;
                            double.TryParse(trans_per_dollar, out quantity);
                            if (quantity > 0)
                            {
                                string trans_expKey = dateForDB + fuel.Card_Number + timeForDB + ledgerName.Replace("'", "") + vendorCity.Replace("'", "") + ", " + vendorState + frmELNEBEX._MC + trans_per_dollar + card_by.Replace("'", "");
                                values_list.Add(getValueList(entryBasics, trans_quantity, trans_per_dollar, ledgerName, ledgerAccCode, card_by, frmELNEBEX._MC, loginName, submittedLocalTime, trans_expKey));
                                fuelCardTransactionForDB entryBasics2 = fuelTransactBase;
                                entryBasics2.expQuantity = trans_quantity;
                                entryBasics2.expAmount = trans_per_dollar;
                                entryBasics2.expLedger_name = ledgerName;
                                entryBasics2.expLedgerAccCode = ledgerAccCode;
                                entryBasics2.expCard_by = card_by;
                                entryBasics2.exp_MC = frmELNEBEX._MC;
                                entryBasics2.expSubmittedBy = loginName;
                                entryBasics2.expSubmittedDateTime = submittedLocalTime;
                                fuelTransactBase_list.Add(entryBasics2);
                                updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            }
                        }
                    }

                    // Rows are picked up by MC, submittedDateTime and submittedBy, so only the
                    // rows from this run are copied. Two uploads by the same user within the same
                    // second would be picked up together. INSERT IGNORE lets a row that already
                    // exists be skipped without failing the statement.
                    var toExpForm = $@"INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID, dExpenseDate, dSelectExpenseType, dExpenseFor, dExpenseAmount, dExpenseAmountRefundable, dExpenseLocation, dOther9, TruckNumber,MC_Number,expKey,submittedDateTime,submittedBy,ChartOfAccNumber) SELECT NULL,Driver_Number,Date,OtherExp1,Vendor_Name,OtherExp3,'0',OtherExp2,UniqueID,Card_Number,MC_Number,expKey,submittedDateTime,submittedBy,ChartOfAcc FROM tblExpensesMain WHERE MC_Number = '{frmELNEBEX._MC}' AND submittedDateTime = '{submittedLocalTime}' AND submittedBy = '{loginName.Replace("'", "''")}'";
                    var insertStr = "INSERT IGNORE INTO tblExpensesMain (ExpenseMainID,Date,Time,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars,UniqueID,OtherExp1,OtherExp2,OtherExp3,OtherExp4,MC_Number,expKey,Card_By,submittedDateTime,submittedBy,ChartOfAcc) VALUES(@ExpenseMainID,@Date,@Time,@Card_Number,@Driver_Number,@Vendor_Name,@Vendor_City,@Vendor_State,@Truck_Diesel_Galons,@Truck_Diesel_Dollars,@UniqueID,@Ledger_Name,@CityAndState,@ExpenseAmount,'Done',@MC_Number,@expKey,@Card_By,@submittedDateTime,@submittedBy,@ChartOfAcc)";
                    var params_ = "@ExpenseMainID,@Date,@Time,@Card_Number,@Driver_Number,@Vendor_Name,@Vendor_City,@Vendor_State,@Truck_Diesel_Galons,@Truck_Diesel_Dollars,@UniqueID,@Ledger_Name,@CityAndState,@ExpenseAmount,@MC_Number,@expKey,@Card_By,@submittedDateTime,@submittedBy,@ChartOfAcc".Split(',').ToList();
                    values_list = new List<List<dynamic>>();
                    updatedExpenses = "";
                    foreach (fuelCardTransactionForDB entryBasics2 in fuelTransactBase_list)
                    {
                        string tgal = "0", tdol = "0";
                        string scrapedDollarAmount = entryBasics2.expAmount;
                        string scrapedExpKey = entryBasics2.expKey;
                        string cityState = entryBasics2.expCity + ", " + entryBasics2.expState;
                        string cardProvider_string = entryBasics2.expCard_by;
                        string ledgerAccCode_string = entryBasics2.expLedgerAccCode;
                        string submittedBy_string = entryBasics2.expSubmittedBy;
                        string submittedDateTime_string = entryBasics2.expSubmittedDateTime;
                        // The lookup key is built from date, card, time, ledger, city, state, MC,
                        // amount and card provider, so the same spreadsheet row uploaded twice
                        // produces the same key. Both the key as built and its upper-cased form
                        // are tried against UniqueID.
                        System.Data.DataRow[] exp = table.Select("UniqueID = '" + filterValue(scrapedExpKey) + "' OR UniqueID = '" + filterValue(scrapedExpKey.ToUpper()) + "'");
                        // A key match means the row was uploaded before. It is reported as
                        // previously uploaded and not inserted again, so re-uploading a file does
                        // not duplicate expenses.
                        if (exp.Count() > 0)
                        {
                            // Skip fuel card transactions that are already in the database
                            string dspExpenseDate = formats.format.dateFormat_to_display(exp[0]["Date"].ToString());
                            string dspExpenseTime = formats.format.timeFormat_to_display(exp[0]["Time"].ToString());
                            string dspCard_number = exp[0]["Card_Number"].ToString();
                            string dspVendorName = exp[0]["Vendor_Name"].ToString();
                            string dspVendorLocation = exp[0]["OtherExp2"].ToString();
                            string dspExpenseAmount = formats.format.moneyFormat_to_display(exp[0]["OtherExp3"].ToString());
                            string submittedLocalTime_string = DateTime.Parse(exp[0]["submittedDateTime"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
                            alreadyExistTransactions = alreadyExistTransactions + "Date: " + dspExpenseDate + " Time: " + dspExpenseTime + "  Card: " + dspCard_number + "   Amount: " + new formats.spaceFormat(dspExpenseAmount, 12).RetStringWithSpaces + " PREVIOUSLY UPLOADED ON " + submittedLocalTime_string + " Vendor:  " + dspVendorName + "  in  " + dspVendorLocation + "\n";
                        }
                        else
                        {
                            updatedExpenses += "\n" + entryBasics2.expCard + "  " + entryBasics2.expDate + "    " + entryBasics2.expTime + "    " + new formats.spaceFormat(entryBasics2.expLedger_name, 15).RetStringWithSpaces_PostStr + "  " + new formats.spaceFormat(entryBasics2.expCity + ", " + entryBasics2.expState, 25).RetStringWithSpaces_PostStr + " " + new formats.spaceFormat(entryBasics2.expQuantity, 10).RetStringWithSpaces_PreStr + "  " + new formats.spaceFormat(double.Parse(entryBasics2.expAmount).ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr + "    " + new formats.spaceFormat(entryBasics2.expCard_by, 15).RetStringWithSpaces_PostStr;
                            string ledger_name = entryBasics2.expLedger_name;
                            // Gallons and dollars are copied into the truck fuel columns only for
                            // fuel, DEF and oil ledgers ("oil " with a trailing space, as in the
                            // ledger name "Oil " prefix). Cash advances, fees and other charges
                            // keep "0" there.
                            if (ledger_name.ToLower().Contains("fuel - ") || ledger_name.ToLower().Contains("def - ") || ledger_name.ToLower().Contains("oil "))
                            {
                                tgal = entryBasics2.expQuantity;
                                tdol = entryBasics2.expAmount;
                            }
                            // The order of this list must match params_ one to one: the expense
                            // key fills both @UniqueID and @expKey, and @ChartOfAcc comes last.
                            var entryBasics3 = new List<object> { null, entryBasics2.expDate, entryBasics2.expTime, entryBasics2.expCard, entryBasics2.expDriver_Number, entryBasics2.expVendor_Name, entryBasics2.expCity, entryBasics2.expState, tgal, tdol, scrapedExpKey, ledger_name, cityState, scrapedDollarAmount, frmELNEBEX._MC, scrapedExpKey, cardProvider_string, submittedDateTime_string, submittedBy_string, ledgerAccCode_string };
                            values_list.Add(entryBasics3);
                        }
                    }
                    // When every row was already uploaded, nothing is inserted and the copy into
                    // tblExpenseForm is skipped as well.
                    if (values_list.Count > 0)
                    {
                        // The insert runs on a background worker while the UI thread pumps
                        // messages, so the form stays responsive but this method still returns
                        // only after the worker finishes.
                        using (var backgroundWorker = new System.ComponentModel.BackgroundWorker())
                        {
                            backgroundWorker.DoWork += (s, e) => updateData.update_with_Parameters(insertStr, params_, null, null, values_list);
                            // The copy into tblExpenseForm runs only after the insert completes,
                            // because it selects the tblExpensesMain rows stamped with this
                            // upload's submittedDateTime and submittedBy.
                            backgroundWorker.RunWorkerCompleted += (s, e) => updateData.updateQRY(toExpForm);
                            backgroundWorker.RunWorkerAsync();
                            while (backgroundWorker.IsBusy) System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    result_ = true;
                }
                catch { result_ = false; }
                results.errorMessage = "";
                results.justProcessed = updatedExpenses;
                results.success_ = result_;
                results.previouslyProcessed = alreadyExistTransactions;
            }
            else
            {
                if ((importedData.factorPayments != null && importedData.factorPayments.Count > 0) || (importedData.brokerPayments != null && importedData.brokerPayments.Count > 0))
                {
                    try
                    {
                        DataTable dtBrokerReceipts = getData.get_dt($@"SELECT * FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{frmELNEBEX._MC}'");
                        DataTable dtLoads = getData.get_dt($@"SELECT * FROM tblLoads1 WHERE LoadThisCo = '{frmELNEBEX._MC}'");
                        if (importedData.factorPayments != null && importedData.factorPayments.Count > 0)
                        {
                            string insertStr = @"INSERT IGNORE INTO tblBrokerFactoringPmtsMain (BrokerFactoringPmtID,Date,brokerName,brokerNumber,pmtRefNumber,pmtAmount,Payer,LoadNumber,MC_Number,InvoiceNumber,InvoiceNumberFactoringCo,payingFor,pmtKey,submittedBy,submittedLocalTime,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount) VALUES(@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime,@FactoringRate,@FactoringAmount,@FactoringFeeAmount,@ReserveRate,@ReserveAmount,@FactoringNetAmount);";
                            var params_ = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime,@FactoringRate,@FactoringAmount,@FactoringFeeAmount,@ReserveRate,@ReserveAmount,@FactoringNetAmount".Split(',').ToList();
                            foreach (factoringPmtTemplate pmt in importedData.factorPayments)
                            {
                                // This checks only the first payment row's columns, but on every
                                // iteration. A problem returns early after earlier rows may
                                // already be written.
                                if (!string.IsNullOrWhiteSpace(importedData.factorPayments[0].isMissing))
                                {
                                    results.errorMessage = "The columns for the following are required:\n\n" + importedData.factorPayments[0].isMissing + ".\n  Please make sure that your spreadsheet data has all the valid columns.";
                                    results.success_ = false;
                                    return results;
                                }
                                SyneRex.BusinessLogic.FactoringCompanies.Funding.fundingFromFactorCo pmtSubmit = new SyneRex.BusinessLogic.FactoringCompanies.Funding.fundingFromFactorCo
                                {
                                    loadNum = pmt.LoadNumber != null ? pmt.LoadNumber.ToUpper() : "",
                                    broker = pmt.BrokerName != null ? pmt.BrokerName : "",
                                    checkOrReferenceNumber = pmt.pmtRefNumber != null ? pmt.pmtRefNumber : "",
                                    invoiceNum = !string.IsNullOrWhiteSpace(pmt.InvoiceNumber) ? System.Text.RegularExpressions.Regex.Match(pmt.InvoiceNumber, "[0-9]{4,}").Value.ToString() : pmt.InvoiceNumber,
                                    invoiceAmount = double.TryParse(pmt.FactoringAmount, out double pmtPmtAmount) ? pmtPmtAmount.ToString() : "0",
                                    FactoringAmount = double.TryParse(pmt.FactoringAmount, out double fsAmt) ? fsAmt.ToString() : "0",
                                    fee = double.TryParse(pmt.FactoringFeeAmount, out double pmtReserve) ? pmtReserve.ToString() : "0",
                                    FactoringNetAmount = double.TryParse(pmt.FactoringNetAmount, out double pmtNetAmount) ? pmtNetAmount.ToString() : "0",
                                    invoiceFundedDate = DateTime.TryParse(pmt.Date, out DateTime pmtPmtDate) ? pmtPmtDate.ToString() : ""
                                };
                                // The load is matched by invoice number first, then by exact load
                                // number, then by the load number with one to five leading zeros.
                                // With several zero-padded hits, the invoice amount must also
                                // match. A search counts only when it finds exactly one load.
                                DataRow[] loadResult = dtLoads.Select("LoadInvoiceNumber = '" + filterValue(pmtSubmit.invoiceNum) + "'");
                                if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.invoiceNum))
                                {
                                    loadResult = dtLoads.Select("LoadNumber = '" + filterValue(pmtSubmit.loadNum) + "'");
                                    if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                    {
                                        loadResult = dtLoads.Select("LoadNumber IN('00000" + filterValue(pmtSubmit.loadNum) + "','0000" + filterValue(pmtSubmit.loadNum) + "','000" + filterValue(pmtSubmit.loadNum) + "','00" + filterValue(pmtSubmit.loadNum) + "','0" + filterValue(pmtSubmit.loadNum) + "')");
                                        if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                        {
                                            if (loadResult.Count() > 1)
                                            {
                                                loadResult = dtLoads.Select("LoadInvoiceAmount = '" + filterValue(pmtSubmit.invoiceAmount_forDB) + "' AND LoadNumber IN('00000" + filterValue(pmtSubmit.loadNum) + "','0000" + filterValue(pmtSubmit.loadNum) + "','000" + filterValue(pmtSubmit.loadNum) + "','00" + filterValue(pmtSubmit.loadNum) + "','0" + filterValue(pmtSubmit.loadNum) + "')");
                                                if (loadResult.Count() == 1 && !string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                                {
                                                    pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                                    pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                                    pmtSubmit.invoiceNumFactoringCo = loadResult[0]["LoadBroker"].ToString();
                                                    pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                            pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                            pmtSubmit.invoiceNumFactoringCo = loadResult[0]["LoadBroker"].ToString();
                                            pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                        pmtSubmit.invoiceNumFactoringCo = loadResult[0]["LoadBroker"].ToString();
                                        pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                    }
                                }
                                else
                                {
                                    pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                    pmtSubmit.invoiceNumFactoringCo = loadResult[0]["LoadBroker"].ToString();
                                    pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                }
                                // A duplicate payment has the same pmtKey, payer and net amount.
                                // The amount is written unquoted into the filter, so it must be a
                                // plain number.
                                DataRow[] qryResult = dtBrokerReceipts.Select("pmtKey = '" + filterValue(pmtSubmit.pmtKey) + "' AND Payer = 'Factor' AND FactoringNetAmount = " + pmtSubmit.FactoringNetAmount_forDB);
                                if (qryResult.Count() < 1)
                                {
                                    // Payments are recorded only for loads that exist for this MC.
                                    // Others are listed in notFoundLoads and not inserted.
                                    if (dtLoads.Select("LoadNumber = '" + filterValue(pmtSubmit.loadNum) + "'").Count() > 0 && !string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                    {
                                        List<string> insertValues = new List<string> { null, pmtSubmit.invoiceFundedDate_forDB, pmtSubmit.broker, null, pmtSubmit.checkOrReferenceNumber, pmtSubmit.invoiceAmount_forDB, "Factor", pmtSubmit.loadNum, frmELNEBEX._MC, pmtSubmit.invoiceNum, pmtSubmit.invoiceNumFactoringCo, pmtSubmit.activityTypeOrName, pmtSubmit.pmtKey, submittedBy, submittedDateTime, pmtSubmit.FactoringRate_forDB, pmtSubmit.FactoringAmount_forDB, pmtSubmit.fee_forDB, pmtSubmit.ReserveRate_forDB, pmtSubmit.ReserveAmount_forDB, pmtSubmit.FactoringNetAmount_forDB };
                                        // The received amount is recomputed as the sum of all
                                        // factor payments for the load, so a rerun or a partial
                                        // payment keeps the total correct instead of adding to it.
                                        string updateStr = "UPDATE tblLoads1 SET LoadFactoredAmountFee = @LoadFactoredAmountFee, LoadFactoredAmountReceipt = (SELECT IFNULL(SUM(FactoringNetAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Factor'), " +
                                            "LoadFactoredAmountReceiptDate = @LoadFactoredAmountReceiptDate WHERE LoadThisCo = @LoadThisCo AND LoadNumber = @LoadNumber";
                                        var updateParams = "@LoadFactoredAmountFee,@LoadFactoredAmountReceiptDate,@LoadThisCo,@LoadNumber".Split(',').ToList();
                                        List<string> updateValues = new List<string> { pmtSubmit.fee_forDB, pmtSubmit.invoiceFundedDate_forDB, frmELNEBEX._MC, pmtSubmit.loadNum };
                                        updateData.update_with_Parameters(insertStr, params_, null, insertValues);
                                        updateData.update_with_Parameters(updateStr, updateParams, null, updateValues);
                                        double fee = 0.0; double.TryParse(pmtSubmit.fee_forDB, out fee);
                                        double payAmt = 0.0; double.TryParse(pmtSubmit.FactoringNetAmount_forDB, out payAmt);
                                        updatedExpenses += $@"PAYMENT PROCESSED: Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr}  Invoice Number {new formats.spaceFormat(pmtSubmit.invoiceNum, 8).RetStringWithSpaces_PreStr}  Factoring Fee {new formats.spaceFormat(fee.ToString("$ #,##0.00"), 10).RetStringWithSpaces_PreStr}  Factoring Payment {new formats.spaceFormat(payAmt.ToString("$ #,##0.00"), 12).RetStringWithSpaces_PreStr}{"\n"}";
                                    }
                                    else
                                    {
                                        notFoundLoads += $@"NOT FOUND IN THE DATABASE - Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr} : Invoice Number {pmtSubmit.invoiceNum}{"\n"}";
                                    }
                                }
                                else
                                {
                                    string submittedLocalTime_string = DateTime.Parse(qryResult[0]["submittedLocalTime"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
                                    double pmtAmount_dspInt = 0.0;
                                    // pmtAmount_dspInt is always 0, so the reported amount is the
                                    // net amount from the spreadsheet.
                                    double checkAmount_dspInt = 0.0; double.TryParse(pmtSubmit.FactoringNetAmount_forDB, out checkAmount_dspInt);
                                    alreadyExistTransactions += $@"Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr} payment of {new formats.spaceFormat(((pmtAmount_dspInt > 0 ? pmtAmount_dspInt : checkAmount_dspInt)).ToString("$ #,##0.00"), 12).RetStringWithSpaces_PreStr} was previously processed/uploaded{(submittedLocalTime_string != "" ? " on " + submittedLocalTime_string : ".")}{"\n"}";
                                }
                            }
                            // Success here means the loop finished. Unmatched loads still count as
                            // success and are reported through notFoundLoads.
                            result_ = true;
                        }
                        else if (importedData.brokerPayments != null && importedData.brokerPayments.Count > 0)
                        {
                            string insertStr = $@"INSERT IGNORE INTO tblBrokerFactoringPmtsMain (BrokerFactoringPmtID,Date,brokerName,brokerNumber,pmtRefNumber,pmtAmount,Payer,LoadNumber,MC_Number,InvoiceNumber,InvoiceNumberFactoringCo,payingFor,pmtKey,submittedBy,submittedLocalTime) VALUES(@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime);";
                            var params_ = "@BrokerFactoringPmtID,@Date,@brokerName,@brokerNumber,@pmtRefNumber,@pmtAmount,@Payer,@LoadNumber,@MC_Number,@InvoiceNumber,@InvoiceNumberFactoringCo,@payingFor,@pmtKey,@submittedBy,@submittedLocalTime".Split(',').ToList();
                            foreach (brokerPmtTemplate pmt in importedData.brokerPayments)
                            {
                                // As with factoring payments, only row 0 is validated, and rows
                                // handled before the check may already be written.
                                if (!string.IsNullOrWhiteSpace(importedData.brokerPayments[0].isMissing))
                                {
                                    results.errorMessage = "The columns for the following are required:\n\n" + importedData.brokerPayments[0].isMissing + ".\n  Please make sure that your spreadsheet data has all the valid columns.";
                                    results.success_ = false;
                                    return results;
                                }
                                SyneRex.BusinessLogic.FactoringCompanies.Funding.fundingFromFactorCo pmtSubmit = new SyneRex.BusinessLogic.FactoringCompanies.Funding.fundingFromFactorCo
                                {
                                    loadNum = pmt.LoadNumber != null ? pmt.LoadNumber.ToUpper() : "",
                                    broker = pmt.BrokerName != null ? pmt.BrokerName : "",
                                    daysDue = pmt.InvoiceDays != null ? pmt.InvoiceDays : "0",
                                    brokerPmtAmount = pmt.pmtAmount != null ? pmt.pmtAmount : "0",
                                    brokerPmtDate = pmt.Date != null ? pmt.Date : "",
                                    invoiceNum = !string.IsNullOrWhiteSpace(pmt.InvoiceNumber) ? System.Text.RegularExpressions.Regex.Match(pmt.InvoiceNumber, "[0-9]{4,}").Value.ToString() : pmt.InvoiceNumber,
                                    checkOrReferenceNumber = pmt.pmtRefNumber != null ? pmt.pmtRefNumber : ""
                                };
                                DataRow[] loadResult = dtLoads.Select("LoadInvoiceNumber = '" + filterValue(pmtSubmit.invoiceNum) + "'");
                                if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.invoiceNum))
                                {
                                    loadResult = dtLoads.Select("LoadNumber = '" + filterValue(pmtSubmit.loadNum) + "'");
                                    if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                    {
                                        loadResult = dtLoads.Select("LoadNumber IN('00000" + filterValue(pmtSubmit.loadNum) + "','0000" + filterValue(pmtSubmit.loadNum) + "','000" + filterValue(pmtSubmit.loadNum) + "','00" + filterValue(pmtSubmit.loadNum) + "','0" + filterValue(pmtSubmit.loadNum) + "')");
                                        if (loadResult.Count() != 1 || string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                        {
                                            if (loadResult.Count() > 1)
                                            {
                                                loadResult = dtLoads.Select("LoadInvoiceAmount = '" + filterValue(pmtSubmit.invoiceAmount_forDB) + "' AND LoadNumber IN('00000" + filterValue(pmtSubmit.loadNum) + "','0000" + filterValue(pmtSubmit.loadNum) + "','000" + filterValue(pmtSubmit.loadNum) + "','00" + filterValue(pmtSubmit.loadNum) + "','0" + filterValue(pmtSubmit.loadNum) + "')");
                                                if (loadResult.Count() == 1 && !string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                                {
                                                    pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                                    pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                                    pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                            pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                            pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        pmtSubmit.invoiceNum = loadResult[0]["LoadInvoiceNumber"].ToString();
                                        pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                    }
                                }
                                else
                                {
                                    pmtSubmit.loadNum = loadResult[0]["LoadNumber"].ToString();
                                    pmtSubmit.invoiceDate = loadResult[0]["LoadInvoiceDate"].ToString();
                                }
                                // Broker payments without an activity name are recorded as "Paid".
                                if (string.IsNullOrWhiteSpace(pmtSubmit.activityTypeOrName)) pmtSubmit.activityTypeOrName = "Paid";
                                DataRow[] qryResult = dtBrokerReceipts.Select("pmtKey = '" + filterValue(pmtSubmit.pmtKey) + "' AND Payer = 'Broker' AND pmtAmount = " + pmtSubmit.brokerPmtAmount_forDB);
                                if (qryResult.Count() < 1)
                                {
                                    if (dtLoads.Select("LoadNumber = '" + filterValue(pmtSubmit.loadNum) + "'").Count() > 0 && !string.IsNullOrWhiteSpace(pmtSubmit.loadNum))
                                    {
                                        // A zero broker payment amount falls back to the invoice
                                        // amount for the stored payment.
                                        List<string> insertValues = new List<string> { null, pmtSubmit.brokerPmtDate_forDB, pmtSubmit.broker, null, pmtSubmit.checkOrReferenceNumber, pmtSubmit.brokerPmtAmount_forDB == "0.00" ? pmtSubmit.invoiceAmount_forDB : pmtSubmit.brokerPmtAmount_forDB, "Broker", pmtSubmit.loadNum, frmELNEBEX._MC, pmtSubmit.invoiceNum, pmtSubmit.invoiceNumFactoringCo, pmtSubmit.activityTypeOrName, pmtSubmit.pmtKey, submittedBy, submittedDateTime };
                                        // LoadBrokerAmountReceipt is recomputed from every broker
                                        // payment row for the load, not incremented.
                                        string updateStr = "UPDATE tblLoads1 SET LoadBrokerAmountReceipt = (SELECT IFNULL(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = tblLoads1.LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker'), " +
                                            "LoadBrokerAmountReceiptDate = @LoadBrokerAmountReceiptDate WHERE LoadThisCo = @LoadThisCo AND LoadNumber = @LoadNumber";
                                        var updateParams = "@LoadBrokerAmountReceiptDate,@LoadThisCo,@LoadNumber".Split(',').ToList();
                                        List<string> updateValues = new List<string> { pmtSubmit.brokerPmtDate_forDB, frmELNEBEX._MC, pmtSubmit.loadNum };
                                        updateData.update_with_Parameters(insertStr, params_, null, insertValues);
                                        updateData.update_with_Parameters(updateStr, updateParams, null, updateValues);
                                        double pmtAmount = 0.0; double.TryParse(pmtSubmit.brokerPmtAmount_forDB, out pmtAmount);
                                        updatedExpenses += $@"PAYMENT PROCESSED: Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr}  Invoice Number {new formats.spaceFormat(pmtSubmit.invoiceNum, 8).RetStringWithSpaces_PreStr}  Broker Payment {new formats.spaceFormat(pmtAmount.ToString("$ #,##0.00"), 10).RetStringWithSpaces_PreStr}{"\n"}";
                                    }
                                    else
                                    {
                                        notFoundLoads += $@"NOT FOUND IN THE DATABASE - Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr} : Invoice Number {pmtSubmit.invoiceNum}{"\n"}";
                                    }
                                }
                                else
                                {
                                    string submittedLocalTime_string = DateTime.Parse(qryResult[0]["submittedLocalTime"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
                                    double pmtAmount_dspInt = 0.0;
                                    double checkAmount_dspInt = 0.0; double.TryParse(pmtSubmit.brokerPmtAmount_forDB, out checkAmount_dspInt);
                                    alreadyExistTransactions += $@"Load Number {new formats.spaceFormat(pmtSubmit.loadNum, 18).RetStringWithSpaces_PostStr} payment of {new formats.spaceFormat(((pmtAmount_dspInt > 0 ? pmtAmount_dspInt : checkAmount_dspInt)).ToString("$ #,##0.00"), 12).RetStringWithSpaces_PreStr} was previously processed/uploaded{(submittedLocalTime_string != "" ? " on " + submittedLocalTime_string : ".")}{"\n"}";
                                }
                            }
                            result_ = true;
                        }
                    }
                    catch { result_ = false; }
                }
            }
            // With no rows in any list, result_ stays false and all report strings are empty.
            results.success_ = result_;
            results.justProcessed = updatedExpenses;
            results.previouslyProcessed = alreadyExistTransactions;
            results.notFoundLoads = notFoundLoads;

            return results;
        }


        // Using classes to store data
        public class spreadSheetDepartment
        {
            // Created: February 25, 2024
            public string deptName { get; set; }
            public string deptValue { get; set; }
        }
        public class factoringPmtTemplate
        {
            // Updated: March 12, 2024
            // Created: March 12, 2024

            public string Date { get; set; } // Check (Payment) Date from HTML table or eMail text
            public string pmtRefNumber { get; set; } // ELNEBEX ACH REFERENCE NUMBER: 10023291 pmtRefNumber
            public string LoadNumber { get; set; } // Load Number: 0013006-IN
            public string InvoiceNumber { get; set; } // Invoice Number: 6330
            public string BrokerName { get; set; } // Broker Name
            public string FactoringCompanyName { get; set; } // Factoring Company Name: ELNEBEX
            public string FactoringRate { get; set; } // Factoring Rate: $1,650.00
            public string FactoringAmount { get; set; } // Factoring Amount: $3.00
            public string FactoringFeeAmount { get; set; } // Factoring Fee: $1.25 - fee
            public string ReserveRate { get; set; } // Reserve Rate: 3.00%
            public string ReserveAmount { get; set; } // Reserve Amount: $18.00
            public string FactoringNetAmount { get; set; } // Factoring Net Amount: $2,631.75
            public string isMissing
            {
                get
                {
                    string result = "";
                    // Dates before the year 2000 are treated as invalid. An unparsable date adds
                    // the message only once, because the second check needs a successful parse.
                    if (string.IsNullOrWhiteSpace(Date) || !DateTime.TryParse(Date, out DateTime result_date)) result += "Valid Payment Date\n";
                    if (DateTime.TryParse(Date, out DateTime result_DateTime) && result_DateTime < new DateTime(2000, 1, 1)) result += "Valid Payment Date\n";
                    if (string.IsNullOrWhiteSpace(LoadNumber) && string.IsNullOrWhiteSpace(InvoiceNumber)) result += "Load Number and Invoice Number.\n  Either Load Number or ELNEBEX Invoice Number is required.\n";
                    if (string.IsNullOrWhiteSpace(BrokerName)) result += "Broker Name\n";
                    if (string.IsNullOrWhiteSpace(FactoringFeeAmount) || !double.TryParse(FactoringFeeAmount, out double result_double)) result += "Valid Factoring Fee Amount\n";
                    if (string.IsNullOrWhiteSpace(FactoringNetAmount) || !double.TryParse(FactoringNetAmount, out result_double)) result += "Valid Factoring Payment Amount\n";
                    return result;
                }
            }
        }
        public class brokerPmtTemplate
        {
            // Updated: March 24, 2024
            // Created: March 12, 2024
            public string Date { get; set; }
            public string InvoiceDays { get; set; }
            public string BrokerName { get; set; }
            public string pmtRefNumber { get; set; }
            public string pmtAmount { get; set; }
            public string LoadNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public string isMissing
            {
                get
                {
                    string result = "";
                    if (string.IsNullOrWhiteSpace(Date) || !DateTime.TryParse(Date, out DateTime result_date)) result += "Valid Payment Date\n";
                    if (DateTime.TryParse(Date, out DateTime result_DateTime) && result_DateTime < new DateTime(2000, 1, 1)) result += "Valid Payment Date\n";
                    if (string.IsNullOrWhiteSpace(LoadNumber) && string.IsNullOrWhiteSpace(InvoiceNumber)) result += "Load Number and Invoice Number.\n  Either Load Number or ELNEBEX Invoice Number is required.\n";
                    if (string.IsNullOrWhiteSpace(BrokerName)) result += "Broker Name\n";
                    if (string.IsNullOrWhiteSpace(pmtAmount) || !double.TryParse(pmtAmount, out double result_double)) result += "Valid Broker Payment Amount\n";
                    return result;
                }
            }
        }
        public class fuelTransactionTemplate
        {
            // Updated: February 28, 2024
            // Created: February 25, 2024
            public string Date { get; set; } // TEXT/LongText NOT NULL
            public string Time { get; set; } // TEXT/LongText NOT NULL
            public string Authorization_Number { get; set; } // TEXT/LongText NOT NULL
            public string Card_Number { get; set; } // TEXT/LongText NOT NULL
            public string Driver_Number { get; set; } // TEXT/LongText NOT NULL
            public string Vendor_Name { get; set; } // TEXT/LongText NOT NULL
            public string Vendor_City { get; set; } // TEXT/LongText NOT NULL
            public string Vendor_State { get; set; } // TEXT/LongText NOT NULL
            public string Vendor_City_State { get; set; } // TEXT/LongText NOT NULL
            public string Transaction_Description { get; set; } // TEXT/LongText NOT NULL
            public string Truck_Diesel_Galons { get; set; } // TEXT/LongText NOT NULL
            public string Truck_Diesel_Dollars { get; set; } // TEXT/LongText NOT NULL
            public string Trailer_Diesel_Galons { get; set; } // TEXT/LongText NOT NULL
            public string Trailer_Diesel_Dollars { get; set; } // TEXT/LongText NOT NULL
            public string DEF_Galons { get; set; } // TEXT/LongText NOT NULL
            public string DEF_Dollars { get; set; } // TEXT/LongText NOT NULL
            public string Oil_Quantity { get; set; } // TEXT/LongText NOT NULL
            public string Oil_Dollars { get; set; } // TEXT/LongText NOT NULL
            public string Cash_Advance { get; set; } // TEXT/LongText NOT NULL
            public string Other_Expense { get; set; } // TEXT/LongText NOT NULL
            public string Transaction_Fee { get; set; } // TEXT/LongText NOT NULL
            public string Total { get; set; } // TEXT/LongText NOT NULL
            public string isMissing
            {
                get
                {
                    string result = "";
                    if (string.IsNullOrWhiteSpace(Date) || !DateTime.TryParse(Date, out DateTime result_date)) result += "Valid Transaction Date\n";
                    if (DateTime.TryParse(Date, out DateTime result_DateTime) && result_DateTime < new DateTime(2000, 1, 1)) result += "Valid Transaction Date\n";
                    // Time is validated with DateTime.TryParse, so "00:00" passes here. An
                    // all-midnight sheet is caught separately in isDataUpdated.
                    if (string.IsNullOrWhiteSpace(Time) || !DateTime.TryParse(Time, out result_date)) result += "Valid Transaction Time\n";
                    if (string.IsNullOrWhiteSpace(Card_Number)) result += "Card Number\n";
                    if (string.IsNullOrWhiteSpace(Vendor_Name)) result += "Vendor Name\n";
                    if (string.IsNullOrWhiteSpace(Vendor_City) && string.IsNullOrWhiteSpace(Vendor_State) && string.IsNullOrWhiteSpace(Vendor_City_State)) result += "Vendor City and Vendor State (Location).\n  Either separate City and State columns or the combined City and State column is required.\n";
                    else if (!string.IsNullOrWhiteSpace(Vendor_City) && string.IsNullOrWhiteSpace(Vendor_State)) result += "Vendor State (Location).\n  Vendor State column is required.\n";
                    else if (string.IsNullOrWhiteSpace(Vendor_City) && !string.IsNullOrWhiteSpace(Vendor_State)) result += "Vendor City (Location).\n  Vendor City column is required.\n";
                    // This repeats the first location check, so a row with no location at all
                    // lists the location message twice.
                    if (string.IsNullOrWhiteSpace(Vendor_City) && string.IsNullOrWhiteSpace(Vendor_State) && string.IsNullOrWhiteSpace(Vendor_City_State)) result += "Vendor City and Vendor State (Location).\n  Either separate City and State columns or the combined City and State column is required.\n";
                    if (string.IsNullOrWhiteSpace(Transaction_Description)) result += "Transaction Description e.g Fuel, Diesel #2 or ULSD etc.\n";
                    // Truck gallons and dollars are required on every row. The other expense
                    // columns are checked only when present, and each quantity/amount pair must be
                    // filled together.
                    if (string.IsNullOrWhiteSpace(Truck_Diesel_Galons) || !double.TryParse(Truck_Diesel_Galons, out double result_double)) result += "Quantity or Galons\n";
                    if (string.IsNullOrWhiteSpace(Truck_Diesel_Dollars) || !double.TryParse(Truck_Diesel_Dollars, out result_double)) result += "Dollar Amount\n";
                    if (!string.IsNullOrWhiteSpace(Trailer_Diesel_Galons) && !double.TryParse(Trailer_Diesel_Galons, out result_double)) result += "Trailer Fuel Galons - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(Trailer_Diesel_Dollars) && !double.TryParse(Trailer_Diesel_Dollars, out result_double)) result += "Trailer Fuel Amount - is not a valid number\n";
                    if (string.IsNullOrWhiteSpace(Trailer_Diesel_Galons) && !string.IsNullOrWhiteSpace(Trailer_Diesel_Dollars))
                    {
                        result += "Trailer Fuel Amount\n";
                        if (!double.TryParse(Trailer_Diesel_Galons, out result_double)) result += "Trailer Fuel Galons - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(Trailer_Diesel_Galons) && string.IsNullOrWhiteSpace(Trailer_Diesel_Dollars))
                    {
                        result += "Trailer Fuel Quantity or Galons\n";
                        if (!double.TryParse(Trailer_Diesel_Dollars, out result_double)) result += "Trailer Fuel Amount - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(DEF_Galons) && !double.TryParse(DEF_Galons, out result_double)) result += "DEF Galons - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(DEF_Dollars) && !double.TryParse(DEF_Dollars, out result_double)) result += "DEF Amount - is not a valid number\n";
                    if (string.IsNullOrWhiteSpace(DEF_Galons) && !string.IsNullOrWhiteSpace(DEF_Dollars))
                    {
                        result += "DEF Amount\n";
                        if (!double.TryParse(DEF_Galons, out result_double)) result += "DEF Galons - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(DEF_Galons) && string.IsNullOrWhiteSpace(DEF_Dollars))
                    {
                        result += "DEF Quantity or Galons\n";
                        if (!double.TryParse(DEF_Dollars, out result_double)) result += "DEF Amount - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(Oil_Quantity) && !double.TryParse(Oil_Quantity, out result_double)) result += "Oil Galons - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(Oil_Dollars) && !double.TryParse(Oil_Dollars, out result_double)) result += "Oil Amount - is not a valid number\n";
                    if (string.IsNullOrWhiteSpace(Oil_Quantity) && !string.IsNullOrWhiteSpace(Oil_Dollars))
                    {
                        result += "Oil Amount\n";
                        if (!double.TryParse(Oil_Quantity, out result_double)) result += "Oil Galons - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(Oil_Quantity) && string.IsNullOrWhiteSpace(Oil_Dollars))
                    {
                        result += "Oil Quantity or Galons\n";
                        if (!double.TryParse(Oil_Dollars, out result_double)) result += "Oil Amount - is not a valid number\n";
                    }
                    if (!string.IsNullOrWhiteSpace(Cash_Advance) && !double.TryParse(Cash_Advance, out result_double)) result += "Cash Advance - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(Other_Expense) && !double.TryParse(Other_Expense, out result_double)) result += "Other Expense - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(Transaction_Fee) && !double.TryParse(Transaction_Fee, out result_double)) result += "Transaction Fee - is not a valid number\n";
                    if (!string.IsNullOrWhiteSpace(Total) && !double.TryParse(Total, out result_double)) result += "Total - is not a valid number\n";
                    return result;
                }
            }
        }
        public class columnMatches
        {
            public string templateHeader { get; set; }
            public string spreadsheetHeader { get; set; }
        }
        public class columnMatchTemplateAndSpreadsheet
        {
            public string templateName { get; set; }
            public string sourceProviderName { get; set; }
            public string MC_Number { get; set; } = frmELNEBEX._MC;
            public List<columnMatches> matchedColumns { get; set; }
            public List<columnMatches> matchedColumnsFromDB
            {
                get
                {
                    List<columnMatches> result = new List<columnMatches>();
                    // Stored matches use "|||" between pairs and "|" between template header and
                    // spreadsheet header, as written by matchedColumnsToDB_String. Pairs with a
                    // blank side are dropped. A null string throws.
                    string[] items = System.Text.RegularExpressions.Regex.Split(matchedColumnsFromDB_String, @"[\|]{3}");
                    if (items.Count() > 0)
                    {
                        foreach (string item in items)
                        {
                            string[] keyValue = item.Split('|');
                            if (keyValue.Length > 1)
                            {
                                string templateHeader = keyValue[0];
                                string spreadsheetHeader = keyValue[1];
                                if (!string.IsNullOrWhiteSpace(templateHeader) && !string.IsNullOrWhiteSpace(spreadsheetHeader))
                                {
                                    result.Add(new columnMatches { templateHeader = templateHeader, spreadsheetHeader = spreadsheetHeader });
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            public string matchedColumnsFromDB_String { get; set; }
            /// <summary>
            /// This is the inverse of matchedColumnsFromDB. Headers that themselves contain "|"
            /// would not read back correctly.
            /// </summary>
            public string matchedColumnsToDB_String
            {
                get
                {
                    string result = "";
                    for (int i = 0; i < matchedColumns.Count; i++)
                    {
                        columnMatches match = matchedColumns[i];
                        if (i == 0) result += match.templateHeader + "|" + match.spreadsheetHeader;
                        else result += "|||" + match.templateHeader + "|" + match.spreadsheetHeader;
                    }
                    return result;
                }
            }
        }
        public class uploadResults
        {
            public bool success_ { get; set; }
            public string notFoundLoads { get; set; }
            public string previouslyProcessed { get; set; }
            public string justProcessed { get; set; }
            public string errorMessage { get; set; }
        }
        public class fuelCardTransactionForDB
        {
            // Updated: March 25, 2024
            // Created: March 25, 2024
            public string expenseID { get; set; }
            public string expDate { get; set; }
            public string expTime { get; set; }
            public string expCard { get; set; }
            public string expDriver_Number { get; set; }
            public string expVendor_Name { get; set; }
            public string expCity { get; set; }
            public string expState { get; set; }
            public string expQuantity { get; set; }
            public string expAmount { get; set; }
            public string expLedger_name { get; set; }
            public string expLedgerAccCode { get; set; }
            public string expCard_by { get; set; }
            public string exp_MC { get; set; }
            public string expSubmittedBy { get; set; }
            public string expSubmittedDateTime { get; set; }
            public string expKey
            {
                get
                {
                    // This must stay identical to the key format checked against UniqueID in
                    // isDataUpdated. Changing any part makes rows uploaded earlier look new and
                    // get inserted again. A null ledger, city or provider makes this getter throw.
                    return expDate + expCard + expTime + expLedger_name.Replace("'", "") + expCity.Replace("'", "") + ", " + expState + exp_MC + expAmount + expCard_by.Replace("'", "");
                }
            }
            public string isMissing
            {
                get
                {
                    string result = "";
                    if (string.IsNullOrWhiteSpace(expDate)) result += "Expense Date\n";
                    if (string.IsNullOrWhiteSpace(expTime)) result += "Expense Time\n";
                    if (string.IsNullOrWhiteSpace(expCard)) result += "Expense Card Number\n";
                    if (string.IsNullOrWhiteSpace(expVendor_Name)) result += "Expense Vendor Name\n";
                    if (string.IsNullOrWhiteSpace(expCity)) result += "Expense Vendor City\n";
                    if (string.IsNullOrWhiteSpace(expState)) result += "Expense Vendor State\n";
                    if (string.IsNullOrWhiteSpace(expQuantity)) result += "Expense Quantity or Galons\n";
                    if (string.IsNullOrWhiteSpace(expAmount)) result += "Expense Amount\n";
                    if (string.IsNullOrWhiteSpace(expLedger_name)) result += "Expense Ledger Account Name\n";
                    if (string.IsNullOrWhiteSpace(expCard_by)) result += "Expense Card Provider Name\n";
                    return result;
                }
            }
        }
        public class spreadSheetData
        {
            public string columnMatchesForDB { get; set; }
            public string cardProviderOrFactoringCompany { get; set; }
            public List<fuelTransactionTemplate> fuelTransactions { get; set; }
            public List<brokerPmtTemplate> brokerPayments { get; set; }
            public List<factoringPmtTemplate> factorPayments { get; set; }
        }
        public class driverCardAssignments
        {
            public string driver_number { get; set; }
            public string card_number { get; set; }
            public string card_provider { get; set; }
            /// <summary>
            /// Card number and provider joined by "_", compared case-insensitively by the caller.
            /// </summary>
            public string assignmentKey { get { return card_number + "_" + card_provider; } }
        }
    }
}
