/*
 * Turns rows of a fuel-card spreadsheet into expense transactions and stores them in MySQL.
 * uploadFuelData reads the file and picks a saved column setup from cardSets whose mapped column
 * names all appear among the file's headers. It builds one transaction per usable row through the
 * row constructor, and adds separate DEF and transaction-fee entries when those columns hold
 * amounts. It then matches each card to a driver, inserts each transaction into tblExpensesMain
 * and copies that row into tblExpenseForm. Several getters write back to fields (Vendor_State,
 * LedgerAcc, expKey), so the order in which properties are read changes what later reads return.
 * Progress and the last processed row are reported through static fields of frmFuelUploads and
 * frmProcessCounter.
 */
using ExcelDataReader;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using SyneRex.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SyneRex.BusinessLogic.messages;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.Fuel
{
    /// <summary>
    /// One fuel-card transaction. Its amounts are split into truck, trailer, cash advance, other
    /// expense and fee buckets. Its ledger account is resolved from a map of card expense codes to
    /// ledger names. Instances come from the row constructor, or from the parameterless constructor
    /// with properties set by hand, as uploadFuelData does for fee entries.
    /// </summary>
    class fuelDataSingleTransaction
    {
        string dExpenseMainID;
        string dDate;
        string dTime;
        string dAuthorization_Number;
        string dCard_Number;
        string dDriver_Number;
        string dTruckOrTrailer_Number;
        string dVendor_Number;
        string dVendor_Name;
        string dVendor_City;
        string dVendor_State;
        double dTruck_Diesel_Galons;
        double dTruck_Diesel_Dollars;
        double dTrailer_Diesel_Galons;
        double dTrailer_Diesel_Dollars;
        double dCash_Advance;
        double dOther_Expense;
        double dTransaction_Fee;
        double dTotal;
        string dUniqueID;
        string dOtherExp1;
        string dOtherExp2;
        double dOtherExp3;
        string dOtherExp4;
        string dMC_Number;
        string dexpKey;
        string dCard_By;
        string dsubmittedDateTime;
        string dsubmittedBy;
        string dLedgerAcc;
        /// <summary>
        /// Maps a card's expense code to a ledger account name, filled from tblFuelCardParameters.
        /// It stays null on the parameterless constructor, so LedgerAccount_Or_Description and the
        /// code-lookup branch of LedgerAcc need an instance built with the map.
        /// </summary>
        Dictionary<string, string> cardLedgers;

        // must be done last b/c the other variables must had a value first
        string addTransactionFeeEntry;

        // temporarily holding varaibles b/c we need to handle debit vs credit
        double d_galonQuantity;
        /// <summary>
        /// Raw quantity and amount, together with the gallons field above. They must be assigned
        /// before LedgerAccount_Or_Description is set, because that setter reads them once to fill
        /// the bucket chosen by the ledger.
        /// </summary>
        double d_dollarAmount;

        /// <summary>
        /// Parses with the current culture first. If that fails and the text has a slashed date, it
        /// swaps the first two parts and tries again. For example, "25/12/2023" fails under a
        /// month-first culture and is retried as "12/25/2023". When both tries fail the result is
        /// DateTime.MinValue. time_Str formats that value as "00:00:00", which uploadFuelData later
        /// treats as a missing time.
        /// </summary>
        public static DateTime toDateTime(string _date_time)
        {
            DateTime.TryParse(_date_time, out DateTime odt);
            // The regex guarantees at least two slashes, so the split below yields at least three
            // parts and temp[2] exists. Any parts beyond the third are dropped.
            if(odt.ToString("yyyy-MM-dd") == "0001-01-01" && (Regex.IsMatch(_date_time, @"[0-9]{1,2}/[0-9]{1,2}/[0-9]{2,4}"))){
                try
                {
                    var temp = _date_time.Split('/');
                    
                    DateTime.TryParse(temp[1] + "/" + temp[0] + "/" + temp[2], out odt);
                }
                catch
                {
                }
            }

            return odt;
        }

        /// <summary>
        /// Normalises free-form time text to "HH:mm:ss". Bare times get a fixed date prepended so
        /// the parser sees a full date-time, and only the time part of the parse is returned.
        /// Running it on its own output gives the same value: "23:56:00" matches no branch and
        /// parses back to "23:56:00". This is why the Time getter and setter can both call it.
        /// </summary>
        public static string time_Str(string t_Time)
        {
            List<string> morningEvening = new List<string>() { ".", "a", "p", "am", "pm" };

            string tStr = "";
            string tStrToDate = "";
            // force date since you can not have date + time unless it is date + time individually and separately processed
            string t_Date = "2020-01-01";

            // Text containing '/' or '-' is treated as a full date-time and passed through
            // unchanged. Only bare times are rebuilt by the branches below.
            if (!t_Time.Contains("/") && !t_Time.Contains("-"))
            {   // it does not
                var fullTimeStr = t_Time;

                // One or two digits are taken as a whole hour. For example, "7" becomes "7:00" and
                // formats as "07:00:00".
                if (Regex.IsMatch(t_Time, @"\b\d{1,2}\b") && t_Time.Length < 3)
                {   // it is 2 digit =>  23
                    fullTimeStr = t_Time + ":00";
                }
                else if (Regex.IsMatch(t_Time, @"\b\d{4}\b") && t_Time.Length < 5)
                {   // it is 4 digit =>  2356
                    // The custom number format places a colon before the last two digits, so 2356
                    // becomes "23:56". Three-digit text such as "945" matches none of these
                    // branches and is passed on as is.
                    fullTimeStr = string.Format("{0:0#:#0}", double.Parse(t_Time));
                }
                else if (t_Time.Contains(morningEvening[0]) || t_Time.ToLower().Contains(morningEvening[1]) || t_Time.ToLower().Contains(morningEvening[2]))
                {   // it has a morning or evening marker =>  11.56a
                    // Turns the short marker form into something the parser reads, e.g. "11.56a"
                    // -> "11:56AM".
                    fullTimeStr = Regex.Replace(t_Time.Replace(".", ":"), @"([aApP])[mM]?\s*$", m => m.Groups[1].Value.ToUpper() + "M");
                }
                else if (t_Time.Split(':').Length == 2)
                {   // it is hours and minutes =>  23:56
                    fullTimeStr = t_Time + ":00";
                }

                tStr = t_Date + " " + fullTimeStr;
            }
            else
            {
                tStr = t_Time;
            }

            // Collapses doubled marker letters such as "11:56aa" before parsing.
            tStr = tStr.Replace("aa", "a").Replace("AA", "A").Replace("pp", "p").Replace("PP", "P");

            try
            {
                // toDateTime returns MinValue rather than throwing on bad input, so an unreadable
                // time normally comes back as "00:00:00" and not as the empty string from the
                // catch.
                tStrToDate = toDateTime(tStr).ToString("HH:mm:ss");

            }
            catch
            {
                tStrToDate = "";
            }

            return tStrToDate;
        }

        /// <summary>
        /// Runs a query on a new connection from Helper.ConnectionString and returns the filled
        /// table. Any exception is caught, so a failed query returns the rows filled so far,
        /// usually none, and callers cannot tell it apart from an empty result.
        /// </summary>
        public static DataTable get_dt(string qry_)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter(qry_, Helper.ConnectionString))
            {
                try
                {
                    adapt.Fill(dt);
                }
                catch (Exception e)
                {
                    string errxx = e.Message;
                }
            }

            return dt;
        }

        static DataTable get_dt_byMC(string qry_, string mc_)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter(qry_, Helper.ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC_Number", mc_);
                try
                {
                    adapt.Fill(dt);
                }
                catch
                {
                }
            }

            return dt;
        }

        #region Getter and Setter variables

        public string ExpenseMainID { get; set; }
        /// <summary>
        /// The getter parses the stored value on every read and returns it as yyyy-MM-dd, or the
        /// text "Invalid date" when the value is empty, null or unparseable. The row constructor
        /// stores the raw cell, so a bad cell shows up here rather than as a message box. Parsing
        /// here uses DateTime.TryParse directly, without the day/month swap in toDateTime.
        /// </summary>
        public string Date
        {
            get
            {
                string dateReturn = dDate;
                if (dDate != "")
                {
                    DateTime _date_;
                    if (DateTime.TryParse(dDate, out _date_))
                    {
                        dateReturn = _date_.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        dateReturn = "Invalid date";
                    }
                }
                else
                {
                    dateReturn = "Invalid date";
                }
                return dateReturn;
            }

            set
            {
                // dDate is cleared first, so an empty or unparseable value both shows a message
                // box and leaves the getter returning "Invalid date".
                dDate = null;
                if(value != "")
                { 
                    DateTime _date_;
                    if (DateTime.TryParse(value, out _date_))
                    {
                        dDate = _date_.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid date", "VALID DATE REQUIRED");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter a date", "DATE REQUIRED");
                }
            }
        }
        /// <summary>
        /// Both directions go through time_Str, so a value set here is stored already normalised
        /// and comes back unchanged on reads.
        /// </summary>
        public string Time
        {
            get
            {
                return time_Str(dTime);
            }

            set
            {
                dTime = time_Str(value);
            }
        }
        public string Authorization_Number { get; set; }
        /// <summary>
        /// Stored value rules: one character gets "00" in front, two get "0", three to five are
        /// kept, and longer values keep their last five characters. For example, "7" becomes "007"
        /// and "1234567" becomes "34567". An empty value is stored as "0" and also raises the
        /// message box. The row constructor and the fee entry write dCard_Number directly and skip
        /// this setter.
        /// </summary>
        public string Card_Number {
            get 
            { 
                return dCard_Number; 
            }

            set 
            {
                dCard_Number = value.Length < 3 ? value.Length == 1 ?  "00" + value : "0" + value
                               : value.Length > 5 ? value.Substring(value.Length - 5, 5) : value;
                               
                if (value == "")
                {
                    MessageBox.Show("Please enter a fuel card number that is unique to the user, usually a 4 or 5 digit number e.g. 00786",
                                    "CARD NUMBER REQUIRED");
                }
            } 
        }

        public string Driver_Number { get; set; }
        public string TruckOrTrailer_Number { get; set; }
        public string Vendor_Number { get; set; }
        /// <summary>
        /// Removes surrounding commas and then whitespace, so "MAIN ST STOP," reads as "MAIN ST
        /// STOP".
        /// </summary>
        public string Vendor_Name {
            get
            {
                return dVendor_Name.Trim(',').Trim();
            }

            set
            {
                dVendor_Name = value;
            }
        }
        /// <summary>
        /// Removes every occurrence of the detected state code from the city, then trims commas and
        /// spaces. For example, "DALLAS, TX" with state "TX" reads as "DALLAS". When the state is
        /// empty, Replace throws on an empty search string, and a null state makes the Vendor_State
        /// regex throw. In both cases the catch returns the raw city.
        /// </summary>
        public string Vendor_City
        {
            get
            {
                string city_str = "";
                try
                {
                    city_str = dVendor_City.Replace(Vendor_State, "").Trim(',').Trim();
                }
                catch
                {
                    city_str = dVendor_City;
                }

                return city_str;
            }

            set
            {
                dVendor_City = value;
            }
        }
        /// <summary>
        /// Two-letter region codes joined with '|' so they can be dropped into a regex alternation
        /// by the Vendor_State getter.
        /// </summary>
        string _states_US_CA = "AB|AL|AR|AZ|BC|CA|CO|CT|DE|FL|GA|IA|ID|IL|IN|KS|KY|LA|MA|MB|MD|ME|MI|MN|MO|MS|MT|NB|NC|ND|NE|NH|NJ|NL|NM|NS|NV|NY|OH|OK|ON|OR|PA|PE|QC|RI|SC|SD|SK|TN|TX|UT|VA|VT|WA|WI|WV|WY";
        /// <summary>
        /// Reads the last code found at a word start in the stored state text, and writes it back
        /// to dVendor_State. After the first read, the field and OtherExp2 hold the code alone. The
        /// match is case-sensitive, and the last match is the one taken because a code can also
        /// start a street word. For example, "MAIN ST, TX" yields "MA" and "TX", and "TX" wins.
        /// With no match the text is kept as is.
        /// </summary>
        public string Vendor_State
        {
            get
            {
                string vendor_state = dVendor_State;
                var matchesSt = Regex.Matches(dVendor_State, @"\b(" + _states_US_CA + ")+");

                if (matchesSt.Count > 0)
                {
                    vendor_state = matchesSt[matchesSt.Count - 1].ToString().ToUpper();
                }

                dVendor_State = vendor_state;
                return dVendor_State;
            }

            set
            {
                dVendor_State = value;
            }
        }
        /// <summary>
        /// Routes dollarAmount and galonQuantity into one bucket by ledger. The value is looked up
        /// as a card code, a nonzero cash advance or other expense overrides that lookup, and the
        /// text "Transaction Fee" overrides everything. A code missing from cardLedgers leaves
        /// dLedgerAcc null, which falls through to the final else and books the amount as other
        /// expense.
        /// </summary>
        public string LedgerAccount_Or_Description
        {
            set
            {
                List<string> colCashAdv = new List<string>();
                List<string> colOtherExpense = new List<string>();
                List<string> colOtherExpenseNonRefundable = new List<string>();
                List<string> colFuelTruck = new List<string>();

                // initial multiplier for dollar amount - used when there is transaction fee
                double? factor = d_dollarAmount;

                addTransactionFeeEntry = "";
                cardLedgers.TryGetValue(value, out dLedgerAcc);

                if (dCash_Advance != 0) { dLedgerAcc = "Cash Advance"; }

                else if (dOther_Expense != 0) { dLedgerAcc = "Other Expense"; }

                if (value == "Transaction Fee") { dLedgerAcc = "Transaction Fee"; }

                // When a fee is present on a non-fee ledger with a nonzero amount, the fee is
                // split out. For example, dollarAmount 105 and fee 5 on "Fuel - Truck" give truck
                // dollars 100, truck gallons from galonQuantity, and AddTransactionFeeEntry "Yes
                // 5".
                if (dTransaction_Fee != 0 && d_dollarAmount != 0 && dLedgerAcc != "Transaction Fee")
                {
                    addTransactionFeeEntry = string.Format("Yes {0}", dTransaction_Fee);
                }

                if (addTransactionFeeEntry.Contains("Yes"))
                { 
                    factor = d_dollarAmount - dTransaction_Fee;
                }

                // uploading with onlineconverter where the quantity and amount is along the supposed ledger row - they specify the ledger in the exceptions row
                if (dLedgerAcc == "Cash Advance") { dCash_Advance = (double)factor; }

                else if (dLedgerAcc == "Other Expense") { dOther_Expense = (double)factor; }

                else if (dLedgerAcc == "Fuel - Trailer") 
                { 
                    dTrailer_Diesel_Dollars = (double)factor;
                    dTrailer_Diesel_Galons = d_galonQuantity;
                }

                else if (dLedgerAcc == "Fuel - Truck")
                {
                    dTruck_Diesel_Dollars = (double)factor;
                    dTruck_Diesel_Galons = d_galonQuantity;
                }

                else if(dLedgerAcc == "Transaction Fee")
                {
                    // The fee ledger leaves every amount field as it was.
                    _ = dOtherExp3; 
                }
                // uploading with transriot - the ledger in in the same row as data so we do not have exception row - usually it is other expense
                else
                {
                    dOther_Expense = (double)factor;
                }
            }
        }
        /// <summary>
        /// Raw inputs read by LedgerAccount_Or_Description; nothing else in this class writes them.
        /// </summary>
        public double galonQuantity { get => d_galonQuantity; set => d_galonQuantity = value; }
        public double dollarAmount { get => d_dollarAmount; set => d_dollarAmount = value; }
        public double Truck_Diesel_Galons
        { 
            get { return dTruck_Diesel_Galons; }
            
            set { dTruck_Diesel_Galons = value; } 
        }

        public double Truck_Diesel_Dollars
        {
            get { return dTruck_Diesel_Dollars; }

            set { dTruck_Diesel_Dollars = value; }
        }

        public double Trailer_Diesel_Galons
        {
            get { return dTrailer_Diesel_Galons; }

            set { dTrailer_Diesel_Galons = value; }
        }

        public double Trailer_Diesel_Dollars
        {
            get { return dTrailer_Diesel_Dollars; }

            set { dTrailer_Diesel_Dollars = value; }
        }

        public double Cash_Advance
        {
            get { return dCash_Advance; }

            set { dCash_Advance = value; }
        }

        public double Other_Expense
        {
            get { return dOther_Expense; }

            set { dOther_Expense = value; }
        }
        /// <summary>
        /// The row constructor fills this from the fee column after removing "$", commas and
        /// spaces. The fee entry built in uploadFuelData reads it from the transaction it follows.
        /// </summary>
        public double Transaction_Fee { get => dTransaction_Fee; set => dTransaction_Fee = value; }    
        public double Total
        {
            get { return dTotal; }

            set { dTotal = value; }
        }
        /// <summary>
        /// Returns the key last built by a read of expKey, so it is null until expKey has been read
        /// at least once.
        /// </summary>
        public string UniqueID
        {
            get { return dexpKey; }
        }
        /// <summary>
        /// The raw ledger field, without the input override or code translation that the LedgerAcc
        /// getter applies.
        /// </summary>
        public string OtherExp1 { get => dLedgerAcc; }
        /// <summary>
        /// Uses the raw fields rather than the cleaned getters. The state part is only the bare
        /// code after Vendor_State has been read once, which the insert in uploadFuelData does
        /// before it reads this property.
        /// </summary>
        public string OtherExp2 { get { return dVendor_City + ", " + dVendor_State; } }
        /// <summary>
        /// The assigned value is ignored. The setter stores the first nonzero amount in the order
        /// truck, trailer, cash advance, other expense, fee, total, or 0 when all are zero. For
        /// example, truck 0 and cash advance 50 store 50.
        /// </summary>
        public double OtherExp3 
        { 
            get { return dOtherExp3; }

            set 
            {
                double dCurrent = 0.0;

                if (dTruck_Diesel_Dollars != 0) { dCurrent = dTruck_Diesel_Dollars; }
                else if (dTrailer_Diesel_Dollars != 0) { dCurrent = dTrailer_Diesel_Dollars; }
                else if (dCash_Advance != 0) { dCurrent = dCash_Advance; }
                else if (dOther_Expense != 0) { dCurrent = dOther_Expense; }
                else if (dTransaction_Fee != 0) { dCurrent = dTransaction_Fee; }
                else if (dTotal != 0) { dCurrent = dTotal; }
                else { dCurrent = dTruck_Diesel_Dollars; }

                dOtherExp3 = dCurrent;

            }
        }

        public string OtherExp4 { get; set; }
        public string MC_Number { get => dMC_Number;  set => dMC_Number = value; }
        /// <summary>
        /// Rebuilt on every read, and the setter ignores its value and rebuilds the same way. The
        /// key joins date, card, time, ledger, city, state, MC number, total and card-by, with
        /// apostrophes removed from the text parts. Two transactions with identical values produce
        /// identical keys, while a main entry and its fee entry differ by ledger and total.
        /// dLedgerAcc and dCard_By must be non-null here, because Replace is called on them.
        /// </summary>
        public string expKey {
            get
            {
                dexpKey = $"{Date}{dCard_Number}{Time}{dLedgerAcc.Replace("'", "")}{Vendor_City.Replace("'", "")}, {Vendor_State}{dMC_Number}{dTotal}{dCard_By.Replace("'", "")}";
                return dexpKey;
            }
            set
            {
                dexpKey = $"{Date}{dCard_Number}{Time}{dLedgerAcc.Replace("'", "")}{Vendor_City.Replace("'", "")}, {Vendor_State}{dMC_Number}{dTotal}{dCard_By.Replace("'", "")}";
            }
        }
        /// <summary>
        /// Apostrophes are removed on the way in. Because of this, uploadFuelData can embed the
        /// value in DataTable filter strings without escaping it.
        /// </summary>
        public string Card_By { get => dCard_By; set => dCard_By = value.Replace("'", ""); }
        public string submittedDateTime { get; set; }
        public string submittedBy { get; set; }
        public string LedgerAccInput { get; set; }
        /// <summary>
        /// Resolves the ledger and stores the result back in dLedgerAcc, which expKey and OtherExp1
        /// then read. A non-blank LedgerAccInput always wins. Otherwise the current value is looked
        /// up as a card code and replaced by its ledger name when the mapped name is not blank. For
        /// example, a code read from an exceptions column becomes its ledger name on the first
        /// read.
        /// </summary>
        public string LedgerAcc { get 
            {
                var accomp = dLedgerAcc;
                var contains = dLedgerAcc;

                string _dLedgerAcc_ = "";

                // use directly provided ledger account - ledger is through exception reader
                if (!string.IsNullOrWhiteSpace(LedgerAccInput))
                {
                    dLedgerAcc = LedgerAccInput;
                }
                // use the ledger detected via the card ledger codes
                else
                {
                    // This branch needs cardLedgers set and dLedgerAcc non-null, since the
                    // dictionary lookup throws on a null key.
                    if (cardLedgers.TryGetValue(accomp, out _dLedgerAcc_))
                    {
                        var dLedgerAccck = dLedgerAcc;
                    }

                    if (!string.IsNullOrWhiteSpace(_dLedgerAcc_))
                    {
                        dLedgerAcc = _dLedgerAcc_;
                    }
                }

                return dLedgerAcc; 
            }
        }
        public string AddTransactionFeeEntry { get => addTransactionFeeEntry; }

        /// <summary>
        /// Goes through LedgerAcc, so reading this also performs that getter's write-back.
        /// </summary>
        public string ChartOfAccountCode
        {
            get
            {
                 return Helper.getChartOfAccountNumber(LedgerAcc, "", "");
            }
        }
        #endregion Getter and Setter variables

        // general object initialization
        public fuelDataSingleTransaction() { }
        // object initialize based on subscription
        public fuelDataSingleTransaction(Dictionary<string, string> cardLedgerCodesAndLedgers)
        {
            // Only the ledger map is set here. All other fields keep their defaults until the
            // properties are assigned.
            cardLedgers = cardLedgerCodesAndLedgers;
        }
        // object initialization based on complete spreadsheet row entry - use object properties only
        public fuelDataSingleTransaction(DataRow fuelData_DataTable_Row, Dictionary<string, string> cardLedgerCodesAndLedgers, string d_DateColumn, string d_TimeColumn, string d_CardNumberColumn, string d_DriverNumberOrNameColumn,
                                          string d_VendorNameColumn, string d_VendorCityColumn, string d_VendorStateColumn, string d_TruckDieselGalonsColumn, string d_TruckDieselDollarsColumn,
                                          string d_TrailerDieselGalonsColumn, string d_TrailerDieselDollarsColumn, string d_CashAdvanceColumn, string d_OtherExpenseColumn,
                                          string d_TransactionFeeColumn, string d_TotalExpenseDollarsColumn, string d_MCMC_Column, string d_Card_By_Column, string d_Card_LedgerAcc, string card_By)
        {
            // Column arguments name columns of the row's table. Everything is read inside one try,
            // so the first conversion that throws skips every later field. The object is still
            // returned with those fields at their defaults, and the catch records the row as an
            // error row.
            cardLedgers = cardLedgerCodesAndLedgers;
            try
            {
                // Stored raw. The Date getter validates it on each read, so a bad cell surfaces as
                // "Invalid date" instead of a message box.
                dDate = fuelData_DataTable_Row[d_DateColumn].ToString();
                dTime = time_Str(fuelData_DataTable_Row[d_TimeColumn].ToString());
                dAuthorization_Number = fuelData_DataTable_Row[d_TimeColumn].ToString();

                string crdNum = fuelData_DataTable_Row[d_CardNumberColumn].ToString();
                string padding_ = "";
                // Left-pads with zeros to the card length configured on frmFuelUploads. For
                // example, with length 5, "786" becomes "00786". Longer numbers are kept whole,
                // unlike the five-character cut in the Card_Number setter.
                if (crdNum.Length < frmFuelUploads.formatCardLengthInnumberOfDigits)
                {
                    for (int i = crdNum.Length; i < frmFuelUploads.formatCardLengthInnumberOfDigits; i++)
                    {
                        padding_ += "0";
                    }
                }
                dCard_Number = padding_ + crdNum;

                dDriver_Number = fuelData_DataTable_Row[d_TimeColumn].ToString();
                if (d_DriverNumberOrNameColumn != "")
                {
                    // this is used to relate the truck and trailer with the transactio but we need to update the make sure we map to the right driver as this could also be the driver
                    dTruckOrTrailer_Number = fuelData_DataTable_Row[d_DriverNumberOrNameColumn].ToString();
                }
                // Vendor fields are stored as read; the property getters trim them and pull the
                // state code out on each read.
                dVendor_Name = fuelData_DataTable_Row[d_VendorNameColumn].ToString();
                dVendor_City = fuelData_DataTable_Row[d_VendorCityColumn].ToString();
                dVendor_State = fuelData_DataTable_Row[d_VendorStateColumn].ToString();
                double gallons = 0;
                double dollars = 0;

                // An argument that parses as a number is used as the value itself, and otherwise
                // it is treated as a column name. This lets the DEF entry pass amounts instead of
                // columns. A cell that does not parse leaves 0.
                if (!double.TryParse(d_TruckDieselGalonsColumn, out gallons))
                {
                    double.TryParse(fuelData_DataTable_Row[d_TruckDieselGalonsColumn].ToString(), out gallons);
                }

                if (!double.TryParse(d_TruckDieselDollarsColumn, out dollars))
                {
                    double.TryParse(fuelData_DataTable_Row[d_TruckDieselDollarsColumn].ToString(), out dollars);
                }

                dTruck_Diesel_Galons = gallons;
                dTruck_Diesel_Dollars = dollars;

                // Trailer, cash advance and other expense cells are converted as is. A blank or
                // non-numeric cell throws, which ends the try and skips the fields after it.
                if (d_TrailerDieselGalonsColumn != "")
                {
                    dTrailer_Diesel_Galons = Convert.ToDouble(fuelData_DataTable_Row[d_TrailerDieselGalonsColumn].ToString());
                }

                if (d_TrailerDieselDollarsColumn != "")
                {
                    dTrailer_Diesel_Dollars = Convert.ToDouble(fuelData_DataTable_Row[d_TrailerDieselDollarsColumn].ToString());
                }

                if (d_CashAdvanceColumn != "")
                {
                    dCash_Advance = Convert.ToDouble(fuelData_DataTable_Row[d_CashAdvanceColumn].ToString());
                }

                if (d_OtherExpenseColumn != "")
                {
                    dOther_Expense = Convert.ToDouble(fuelData_DataTable_Row[d_OtherExpenseColumn].ToString());
                }

                if (d_TransactionFeeColumn != "")
                {
                    // Currency formatting is removed first, so "$1,234.50" converts to 1234.5.
                    dTransaction_Fee = Convert.ToDouble(fuelData_DataTable_Row[d_TransactionFeeColumn].ToString().Replace("$", "").Replace(",", "").Replace(" ", "").Trim());
                }

                double _total = 0;
                try
                {
                    // this must be the same as the dolar amount spent - we will rely on the file provided by the user and ignore calculation of total + fee - can me more than one column depending on file
                    _total = Convert.ToDouble(fuelData_DataTable_Row[d_TotalExpenseDollarsColumn].ToString());
                }
                catch
                {
                    _total = dollars;
                }
                dTotal = _total;

                // An argument with six or more leading digits is taken as the MC number itself
                // rather than a column name. The upload passes its MC number this way. With no
                // argument, the current MC number from frmELNEBEX is used.
                if (d_MCMC_Column != "" && !Regex.IsMatch(d_MCMC_Column, @"\b[0-9]{6,}"))
                {
                    dMC_Number = fuelData_DataTable_Row[d_MCMC_Column].ToString();
                }
                else if (Regex.IsMatch(d_MCMC_Column, @"\b[0-9]{6,}"))
                {
                    dMC_Number = d_MCMC_Column;
                }
                else
                {
                    dMC_Number = frmELNEBEX._MC;
                }

                // manual selection of card_by status - the card_by status holds the vendor name where the transactions originates
                if (!string.IsNullOrWhiteSpace(card_By))
                {
                    // A card-by value chosen by the caller is uppercased and takes priority.
                    // Otherwise the setup's Card_By value passed in is stored directly.
                    dCard_By = card_By.ToUpper();
                }
                else
                {
                    // automatic detection - take card_by status from the spreadsheet/excel
                    dCard_By = d_Card_By_Column;
                }

                // An argument that is itself a known card code maps straight to its ledger name.
                // Otherwise the row's cells from the fourth column on are scanned for known codes,
                // and the last matching column's name is remembered. dLedgerAcc then takes the raw
                // cell text of that column, or of the argument's column when no cell matched, or
                // "" when no such column exists. LedgerAcc translates that text later.
                var cardKeywordStr = d_Card_LedgerAcc;
                if (cardLedgers.TryGetValue(cardKeywordStr, out string _dLedgerAcc_))
                {
                    dLedgerAcc = _dLedgerAcc_;
                }
                else
                {
                    // -- BEGIN exceptions row search
                    var dtlocal = fuelData_DataTable_Row.Table;

                    // iterate columns header
                    for (int i = 3; i < dtlocal.Columns.Count; i++)
                    {
                        // loop the exception ledgers (can cover more than two rows title where one is the expense amount)
                        if (cardLedgers.TryGetValue(fuelData_DataTable_Row[i].ToString(), out _))
                        {
                            cardKeywordStr = dtlocal.Columns[i].ColumnName;
                        }
                    }
                    // -- END exceptions row search
                    dLedgerAcc = dtlocal.Columns.Contains(cardKeywordStr) ? fuelData_DataTable_Row[cardKeywordStr].ToString() : "";
                }
            }
            catch
            {
                // Writes a pipe-separated summary of the row ending in the error marker. Gallons
                // and dollars arguments that are not columns, such as the DEF amounts, are written
                // as given.
                frmFuelUploads.lastProcessedFuelTransaction = $"{fuelData_DataTable_Row[d_DateColumn].ToString()}|{fuelData_DataTable_Row[d_TimeColumn].ToString()}|" 
                                                              +
                                                              $"{fuelData_DataTable_Row[d_CardNumberColumn].ToString()}|{fuelData_DataTable_Row[d_VendorNameColumn].ToString()}|{fuelData_DataTable_Row[d_VendorCityColumn].ToString()}|" 
                                                              +
                                                              $"{fuelData_DataTable_Row[d_VendorStateColumn].ToString()}|{(fuelData_DataTable_Row.Table.Columns.Contains(d_TruckDieselGalonsColumn) ? fuelData_DataTable_Row[d_TruckDieselGalonsColumn].ToString() : d_TruckDieselGalonsColumn)}|{(fuelData_DataTable_Row.Table.Columns.Contains(d_TruckDieselDollarsColumn) ? fuelData_DataTable_Row[d_TruckDieselDollarsColumn].ToString() : d_TruckDieselDollarsColumn)}|Last Pocessed Row - Error Row";
            }
            finally
            {
                try
                {
                    // Runs after the catch as well. The error marker stops a successful summary
                    // from replacing it, and uploadFuelData writes a fresh line without the marker
                    // before each row, so the marker does not carry over to later rows. When the
                    // gallons argument is a number rather than a column, the row lookup throws and
                    // the inner catch leaves the line as it was.
                    if (!frmFuelUploads.lastProcessedFuelTransaction.Contains("Last Pocessed Row - Error Row"))
                    {
                        frmFuelUploads.lastProcessedFuelTransaction = $"{fuelData_DataTable_Row[d_DateColumn].ToString()}|{fuelData_DataTable_Row[d_TimeColumn].ToString()}|"
                                                              +
                                                              $"{fuelData_DataTable_Row[d_CardNumberColumn].ToString()}|{fuelData_DataTable_Row[d_VendorNameColumn].ToString()}|{fuelData_DataTable_Row[d_VendorCityColumn].ToString()}|"
                                                              +
                                                              $"{fuelData_DataTable_Row[d_VendorStateColumn].ToString()}|{fuelData_DataTable_Row[d_TruckDieselGalonsColumn].ToString()}|{fuelData_DataTable_Row[d_TruckDieselDollarsColumn].ToString()}|Last Pocessed Row - Successful";
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns either a short message, an empty string when the file has no rows, or a
        /// newline-separated report with one padded line per created entry. cardSets holds the
        /// saved column setups, with one column per mapped field. _MC selects the drivers and card
        /// assignments used for matching and is passed into each transaction as its MC number.
        /// </summary>
        public static string uploadFuelData(DataTable cardSets, string fuelTransactions, string submitted_By, string _MC, string card_By)
        {
            string noUploaded = "";

            if (!File.Exists(fuelTransactions))
            {
                noUploaded = "No file was selected!";
                return noUploaded;
            }

            // The second argument is passed through as an empty string to readExcelAndCSV.
            DataTable dt_fuel = readExcelAndCSV.readDataToTable(fuelTransactions, "");

            // An unreadable or empty file returns "" rather than a message.
            if (dt_fuel == null || dt_fuel.Rows.Count < 1)
                return "";

            // create a dictionary/subscription of the card ledger codes and ledger accounts
            Dictionary<string, string> cardLedgerCodesAndLedgers =
                                        get_dt("SELECT ExpenseCode,ExpenseLedger FROM tblFuelCardParameters").AsEnumerable().Select(dd => new { dictKey = dd["ExpenseCode"].ToString(), dictValue = dd["ExpenseLedger"].ToString() }).
                                        ToDictionary(a => a.dictKey, b => b.dictValue);
            // get the drivers attached to the MC
            DataTable drivers = get_dt_byMC("SELECT * FROM tblDrivers WHERE MC_Number = @MC_Number", _MC);

            // Only ever receives index 0. A non-empty list makes the main loop skip the first data
            // row.
            List<int> skipRows = new List<int>();

            // Template files must contain MC_Number and every listed column, because indexing a
            // missing column throws. Empty required cells are counted across all rows, including a
            // sample row, and any empty cell stops the upload with a message.
            if (card_By.ToLower() == "software template")
            {
                int totalCountEmpty = 0;
                List<string> requiredcol = "Card#,Date,Time,Galons,Dollars,Vendor_Name,Vendor_City,Vendor_State".Split(',').ToList();
                foreach (DataRow dr in dt_fuel.AsEnumerable())
                {
                    // skip row 1 in spreadsheet's sample data if the Mc# does not match
                    if (_MC != dr["MC_Number"].ToString() && dr["MC_Number"].ToString() == "010101")
                    {
                        skipRows.Add(0);
                    }

                    // check for empty column data
                    foreach (string rqc in requiredcol)
                    {
                        if (string.IsNullOrWhiteSpace(dr[rqc].ToString()))
                            totalCountEmpty++;
                    }
                }

                if (totalCountEmpty > 0)
                {
                    noUploaded = "There is some missing data.\nPlease make sure to enter data for all fields in the template";
                    return noUploaded;
                }

                // An expression column with a constant gives every row the ledger text "Fuel -
                // Truck".
                dt_fuel.Columns.Add("LedgerAcc", typeof(string), "'Fuel - Truck'");
            }

            // save the fuel transactions to a private variable
            frmFuelUploads.fuelTransactionsTable = dt_fuel;

            // Quoted header list used in the IN(...) filters below. An apostrophe in a header
            // is doubled, as those filter expressions need.
            string fuelTransactionHeaderArr = string.Join(",", dt_fuel.Columns.Cast<DataColumn>().Select(dcc => "'" + dcc.ColumnName.Replace("'", "''") + "'").ToArray());

            // create a dictionary of the card headers and their values in the first row
            Dictionary<string, string> listOfFuelCardHeaders = dt_fuel.Columns.Cast<DataColumn>().Select(dcc => new { dictKey = dcc.ColumnName, dictValue = dt_fuel.Rows[0][dcc.ColumnName].ToString() }).
                                                                ToDictionary(a => a.dictKey, b => b.dictValue);

            // search the card spreadsheet setups for the same header values
            DataRow[] testRows = cardSets.Select("Card_Number IN(" + fuelTransactionHeaderArr + ") AND Transact_Date IN(" + fuelTransactionHeaderArr + ") AND Transact_Time IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Vendor IN(" + fuelTransactionHeaderArr + ") AND Transact_City IN(" + fuelTransactionHeaderArr + ") AND Transact_State IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Galons IN(" + fuelTransactionHeaderArr + ") AND Transact_Amount IN(" + fuelTransactionHeaderArr + ") AND LedgerAccColumn IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Card_By IN(" + fuelTransactionHeaderArr + ")");
            // Each Select reassigns testRows, so the setups used below come from the next Select
            // or its fallback. This one also filters on a fixed Card_By value.
            testRows = cardSets.Select("Card_By = 'PILOTer' AND Card_Number IN(" + fuelTransactionHeaderArr + ") AND Transact_Date IN(" + fuelTransactionHeaderArr + ") AND Transact_Time IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Vendor IN(" + fuelTransactionHeaderArr + ") AND Transact_City IN(" + fuelTransactionHeaderArr + ") AND Transact_State IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Galons IN(" + fuelTransactionHeaderArr + ") AND Transact_Amount IN(" + fuelTransactionHeaderArr + ") AND LedgerAccColumn IN(" + fuelTransactionHeaderArr + ")");
            // Keeps setups whose mapped column names all appear among the file's headers,
            // including the ledger column. For example, a setup mapping Card_Number to "Card #"
            // matches only if "Card #" is a header.
            testRows = cardSets.Select("Card_Number IN(" + fuelTransactionHeaderArr + ") AND Transact_Date IN(" + fuelTransactionHeaderArr + ") AND Transact_Time IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Vendor IN(" + fuelTransactionHeaderArr + ") AND Transact_City IN(" + fuelTransactionHeaderArr + ") AND Transact_State IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Galons IN(" + fuelTransactionHeaderArr + ") AND Transact_Amount IN(" + fuelTransactionHeaderArr + ") AND LedgerAccColumn IN(" + fuelTransactionHeaderArr + ")");
            // Compatability if database table values are less ai.e. use this even if the ledger code is not provided unless is is really required
            if (testRows.Count() < 1)
            {
                // Fallback match that drops the ledger column and instead requires the setup's
                // DEFGalons and DEFAmount columns to be headers.
                testRows = cardSets.Select("Card_Number IN(" + fuelTransactionHeaderArr + ") AND Transact_Date IN(" + fuelTransactionHeaderArr + ") AND Transact_Time IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Vendor IN(" + fuelTransactionHeaderArr + ") AND Transact_City IN(" + fuelTransactionHeaderArr + ") AND Transact_State IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND Transact_Galons IN(" + fuelTransactionHeaderArr + ") AND Transact_Amount IN(" + fuelTransactionHeaderArr + ") AND DEFGalons IN(" + fuelTransactionHeaderArr + ")" +
                                                 " AND DEFAmount IN(" + fuelTransactionHeaderArr + ")");
            }

            DataTable selectedHeaders = new DataTable();
            // With no matching setup, the file is handed to fuelDataEntryNew with the "Cardholder
            // Detail" mode. The MC number passed there is frmELNEBEX._MC, not the _MC argument,
            // and that class's report becomes the return value.
            if (testRows.Count() < 1 && dt_fuel.Columns.Count > 0 && dt_fuel.Rows.Count > 0)
            {
                fuelDataEntryNew fee = new fuelDataEntryNew(cardSets, fuelTransactions, frmELNEBEX._MC, card_By, submitted_By, "Cardholder Detail");
                noUploaded = fee.UploadedTransactions;
            }
            else
            {
                if (testRows.Count() < 1)
                {
                    // Builds a header and first-row value table for frmFuelSetup, shares it
                    // through frmFuelUploads, and opens the setup dialog modally before returning.
                    DataTable listOfFuelCardHeadersDT = new DataTable();
                    listOfFuelCardHeadersDT.Columns.AddRange(new DataColumn[] { new DataColumn("Header", typeof(string)), new DataColumn("Value", typeof(string)) });
                    foreach (KeyValuePair<string, string> keyV in listOfFuelCardHeaders)
                    {
                        listOfFuelCardHeadersDT.Rows.Add(new object[] { keyV.Key, keyV.Value });
                    }

                    frmFuelSetup frmS = new frmFuelSetup();
                    frmFuelUploads.listOfFuelCardHeaders = listOfFuelCardHeaders;
                    frmFuelUploads.listOfHeaders = listOfFuelCardHeadersDT;
                    frmS.ShowDialog();
                    noUploaded = "Spreadsheet setup is required!";
                    return noUploaded;
                }

                // The first matching setup is the default; the time preference below may replace
                // it.
                selectedHeaders = testRows.CopyToDataTable();
                DataRow selectedHeader = testRows[0];

                if (fuelTransactionHeaderArr.ToLower().Contains("time"))
                {
                    // When the headers mention time, setups whose key contains "time" are
                    // preferred. Otherwise the first matched setup is kept.
                    selectedHeader = selectedHeaders.Select("settings_Key LIKE '%time%'").FirstOrDefault() ?? selectedHeader;
                }

                // exception columns include
                // transaction fee
                // cash advance
                string colTransactionFee = "";
                // These names are detected again from the headers on every row. Clearing one after
                // a failed parse therefore affects only that row, and when several headers match,
                // the last one wins.
                string colCashAdv = "";

                string lDFTruck = "";
                string lDFTruckAmount = "";

                // Holds the main, DEF and fee entries in creation order. A fee entry copies from
                // whatever entry was added just before it.
                List<fuelDataSingleTransaction> fuelInfo = new List<fuelDataSingleTransaction>();

                // insert (no duplicates) into 1. database and 2. uploaded transactions table for report viewing
                int totalCounter = -1;
                foreach (DataRow dr in dt_fuel.AsEnumerable())
                {
                    // Zero-based row index, also shown one-based in the progress line.
                    totalCounter++;

                    // skip the sample data row (i.e. index 0)
                    if (skipRows.Count > 0 && totalCounter == 0)
                    {
                        // Drops the first row only, which is the row skipRows was filled for.
                        continue;
                    }

                    // skip rows where the essential fields are blank
                    if (!string.IsNullOrWhiteSpace(dr[selectedHeader["Transact_Date"].ToString()].ToString()) && !string.IsNullOrWhiteSpace(dr[selectedHeader["Transact_Time"].ToString()].ToString()) &&
                        !string.IsNullOrWhiteSpace(dr[selectedHeader["Card_Number"].ToString()].ToString()) && !string.IsNullOrWhiteSpace(dr[selectedHeader["Transact_State"].ToString()].ToString()))
                    {
                        // date, tme, card number and vendor state are essential - for time calc --> time = t_date + ' ' + t_time - for validity: date, number
                        frmFuelUploads.lastProcessedFuelTransaction = $"{dr[selectedHeader["Transact_Date"].ToString()]}|{dr[selectedHeader["Transact_Time"].ToString()]}|{dr[selectedHeader["Card_Number"].ToString()]}|" 
                                                                      + $"{dr[selectedHeader["Transact_Vendor"].ToString()]}|{dr[selectedHeader["Transact_City"].ToString()]}|{dr[selectedHeader["Transact_State"].ToString()]}|" 
                                                                      + $"{dr[selectedHeader["Transact_Galons"].ToString()]}|{ dr[selectedHeader["Transact_Amount"].ToString()]}|Last Pocessed Row Number {totalCounter+1}";

                        // check aand holf exceptions column
                        foreach (DataColumn dc in dt_fuel.Columns)
                        {
                            // Substring matches on lowercase header names. For example,
                            // "Transaction Fee" sets colTransactionFee.
                            if (dc.ColumnName.ToLower().Contains("fee"))
                            {
                                colTransactionFee = dc.ColumnName;
                            }

                            if (dc.ColumnName.ToLower().Contains("cash adv"))
                            {
                                colCashAdv = dc.ColumnName;
                            }

                            if (dc.ColumnName.ToLower().Contains("bulk def gallons"))
                            {
                                lDFTruck = dc.ColumnName;
                            }

                            if (dc.ColumnName.ToLower().Contains("bulk def amount"))
                            {
                                lDFTruckAmount = dc.ColumnName;
                            }
                        }

                        // check if the rows have valid information, if not empty them
                        double _dbl_TransactionFee = 0 ;
                        double _dbl_CashAdv = 0;
                        double _dbl_lDFTruck = 0;
                        double _dbl_lDFTruckAmount = 0;
                        try
                        {
                            // A cell that does not parse clears the column name, so the
                            // constructor books no fee for this row. When no fee header exists,
                            // indexing by "" throws, the catch runs, and the amount stays 0. For
                            // example, "$2.50" parses as 2.5.
                            bool invft = double.TryParse(dr[colTransactionFee].ToString().Replace("$", "").Replace(",", "").Replace(" ", "").Trim(), out _dbl_TransactionFee);
                            if (!invft)
                            {
                                colTransactionFee = "";
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            bool invca = double.TryParse(dr[colCashAdv].ToString().Replace("$", "").Replace(",", "").Replace(" ", "").Trim(), out _dbl_CashAdv);
                            if (!invca)
                            {
                                colCashAdv = "";
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The DEF amount is read only when the DEF gallons cell parses.
                            // Otherwise the DEF column name is cleared, and no DEF entry is made
                            // for this row.
                            bool inv1 = double.TryParse(dr[lDFTruck].ToString().Replace("$", "").Replace(",", "").Replace(" ", "").Trim(), out _dbl_lDFTruck);
                            if (inv1)
                            {
                                bool inv2 = double.TryParse(dr[lDFTruckAmount].ToString().Replace("$", "").Replace(",", "").Replace(" ", "").Trim(), out _dbl_lDFTruckAmount);
                            }
                            else
                            {
                                lDFTruck = "";
                            }
                        }
                        catch
                        {
                        }



                        // Transact_Amount is passed both as the truck dollars column and as the
                        // total column, so total and dollars come from the same cell. The empty
                        // driver, trailer and other-expense arguments skip those fields.
                        fuelDataSingleTransaction singleFuelTransaction = new fuelDataSingleTransaction(dr,
                        cardLedgerCodesAndLedgers,
                        selectedHeader["Transact_Date"].ToString(),
                        selectedHeader["Transact_Time"].ToString(),
                        selectedHeader["Card_Number"].ToString(),
                        "", // driver name/number usually not provided in spreadsheet
                        selectedHeader["Transact_Vendor"].ToString(),
                        selectedHeader["Transact_City"].ToString(),
                        selectedHeader["Transact_State"].ToString(),
                        selectedHeader["Transact_Galons"].ToString(),
                        selectedHeader["Transact_Amount"].ToString(),
                        "", // trailer diesel gallon quantity
                        "", // trailers diesel dollar amount
                        colCashAdv,
                        "", // other expense
                        colTransactionFee,
                        selectedHeader["Transact_Amount"].ToString(), // total expense amount
                        _MC,
                        selectedHeader["Card_By"].ToString(),
                        selectedHeader["LedgerAccColumn"].ToString(),
                        card_By
                        );

                        // Reading LedgerAcc for the report line sets dLedgerAcc, which expKey
                        // relies on during the insert.
                        fuelInfo.Add(singleFuelTransaction);
                        // load the data in the datagrid
                        noUploaded = noUploaded + $"\n{fuelInfo[fuelInfo.Count - 1].Card_Number}  {fuelInfo[fuelInfo.Count - 1].Date}    {fuelInfo[fuelInfo.Count - 1].Time}    " +
                                                  $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].LedgerAcc,15).RetStringWithSpaces_PostStr}  " +
                                                  $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Vendor_City + ", " + fuelInfo[fuelInfo.Count - 1].Vendor_State, 25).RetStringWithSpaces_PostStr} " +
                                                  $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Truck_Diesel_Galons.ToString(), 10).RetStringWithSpaces_PreStr }  " +
                                                  $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Total.ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr}    " +
                                                  $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Card_By, 15).RetStringWithSpaces_PostStr}";

                        // create DEF entry on main ledger
                        if (lDFTruck != "" && _dbl_lDFTruck != 0)
                        {
                            // Passes the DEF gallons and amount as numbers, and the constructor
                            // uses them directly. The total argument is not a column, so the total
                            // falls back to the DEF amount. The fixed ledger argument goes through
                            // the card-code lookup and, if it is not a code, through the
                            // exceptions scan.
                            fuelDataSingleTransaction singleFuelTransactionDEF = new fuelDataSingleTransaction(dr,
                                cardLedgerCodesAndLedgers,
                                selectedHeader["Transact_Date"].ToString(),
                                selectedHeader["Transact_Time"].ToString(),
                                selectedHeader["Card_Number"].ToString(),
                                "", // driver name/number usually not provided in spreadsheet
                                selectedHeader["Transact_Vendor"].ToString(),
                                selectedHeader["Transact_City"].ToString(),
                                selectedHeader["Transact_State"].ToString(),
                                _dbl_lDFTruck.ToString(),
                                _dbl_lDFTruckAmount.ToString(),
                                "", // trailer diesel gallon quantity
                                "", // trailers diesel dollar amount
                                colCashAdv,
                                "", // other expense
                                colTransactionFee,
                                _dbl_lDFTruckAmount.ToString(), // total expense amount
                                _MC,
                                selectedHeader["Card_By"].ToString(),
                                "DEFD",
                                card_By
                                );

                            fuelInfo.Add(singleFuelTransactionDEF);
                            // load the data in the datagrid
                            noUploaded = noUploaded + $"\n{fuelInfo[fuelInfo.Count - 1].Card_Number}  {fuelInfo[fuelInfo.Count - 1].Date}    {fuelInfo[fuelInfo.Count - 1].Time}    " +
                                                      $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].LedgerAcc, 15).RetStringWithSpaces_PostStr}  " +
                                                      $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Vendor_City + ", " + fuelInfo[fuelInfo.Count - 1].Vendor_State, 25).RetStringWithSpaces_PostStr} " +
                                                      $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Truck_Diesel_Galons.ToString(), 10).RetStringWithSpaces_PreStr }  " +
                                                      $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Total.ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr}    " +
                                                      $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Card_By, 15).RetStringWithSpaces_PostStr}";
                        }


                        // create transaction fee columns data row
                        if (colTransactionFee != "" && _dbl_TransactionFee != 0)
                        {

                            // Copies from the entry added just before, which is the DEF entry when
                            // one was created for this row. The fee amount becomes the total.
                            fuelDataSingleTransaction fda = fuelInfo[fuelInfo.Count - 1];
                            // The card number is set through the field so the already padded value
                            // is not cut to five characters. LedgerAccInput makes LedgerAcc return
                            // "Transaction Fee" without touching cardLedgers, which is null on
                            // this instance. Setting Date through its setter shows a message box
                            // if the source date reads "Invalid date".
                            var ant = new fuelDataSingleTransaction() {
                                Card_By = fda.Card_By,
                                dCard_Number = fda.Card_Number,
                                dollarAmount = fda.dollarAmount,
                                Total = fda.Transaction_Fee,
                                LedgerAccInput = "Transaction Fee",
                                Transaction_Fee = 0,
                                Truck_Diesel_Dollars = 0,
                                Truck_Diesel_Galons = 0,

                                Date = fda.Date,
                                Vendor_Name = fda.Vendor_Name,
                                Vendor_City = fda.Vendor_City,
                                Vendor_State = fda.Vendor_State,
                                Time = fda.Time,
                                MC_Number = fda.MC_Number
                            };
                            fuelInfo.Add(ant);

                            // load the data in the datagrid
                            noUploaded = noUploaded + $"\n{fuelInfo[fuelInfo.Count - 1].Card_Number}  {fuelInfo[fuelInfo.Count - 1].Date}    {fuelInfo[fuelInfo.Count - 1].Time}    " +
                                                        $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].LedgerAcc, 15).RetStringWithSpaces_PostStr}  " +
                                                        $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Vendor_City + ", " + fuelInfo[fuelInfo.Count - 1].Vendor_State, 25).RetStringWithSpaces_PostStr} " +
                                                        $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Truck_Diesel_Galons.ToString(), 10).RetStringWithSpaces_PreStr }  " +
                                                        $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Total.ToString("$ #,##0.00"), 15).RetStringWithSpaces_PreStr}    " +
                                                        $"{new spaceFormat(fuelInfo[fuelInfo.Count - 1].Card_By, 15).RetStringWithSpaces_PostStr}";
                        }
                    }
                }

                // NO RECORDS WERE FOUND TO BE TIME BASED - TIME BASED UPLOADS IS REQUIRED IN ORDER TO ASSURE CORRECT USE OF PROGRAM
                if (fuelInfo.Where(t => t.Time == "00:00" || t.Time == "00:00:00").ToList().Count == fuelInfo.Count)
                {
                    // Runs when every entry's time is midnight, which is what time_Str yields for
                    // unreadable times. The condition is also true when no entries were created at
                    // all, since zero equals zero, so that case also ends with "Time column is
                    // required!".
                    showAlert.msg_Info("The time column is either missing or has invalid data. Please make sure that your spreadsheet data has a valid transaction time column.",
                        "TIME COLUMN IS REQUIRED");
                    frmFuelUploads.fuelTransactionCounterActive = "";

                    noUploaded = "Time column is required!";
                    return noUploaded;
                }


                // insert into database
                string d_DateTime_Issued = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Active card assignments only, since DateRemoved is null, newest first. When
                // several match, the first row is the most recent assignment.
                DataTable driverCardIDs = get_dt_byMC("SELECT FuelCardsAssignedID,Card_Number,Card_By,DriverNumber,MC_Number,DateAdded,DateRemoved,Assigned_By,submittedDateTime,Card_Key,removedDateTime,Removed_By FROM " +
                                                         "tblFuelCardsAssigned WHERE MC_Number = @MC_Number AND DateRemoved IS NULL ORDER BY DateAdded DESC", _MC);

                // One connection is opened for all inserts of this upload. The copy into
                // tblExpenseForm goes through updateData separately.
                using (MySqlConnection cone = new MySqlConnection(Helper.ConnectionString))
                {
                    cone.Open();

                    int totalNumRow = fuelInfo.Count;

                    // process date and time of purchase
                    int processCounter = 0;
                    foreach (fuelDataSingleTransaction flit in fuelInfo)
                    {
                        processCounter++;

                        // for process counter
                        frmProcessCounter.processingStatement = $"Processing.. {processCounter} of {totalNumRow} transactions";

                        // assignd card number
                        string driverNumber = "";

                        // reference back to main exppense table
                        Double exp_main_id = 0;

                        string _crdNum = "";
                        try
                        {
                            // Apostrophes are removed because the card number is placed inside
                            // quoted DataTable filter literals below.
                            _crdNum = flit.Card_Number.Replace("'", "");
                        }
                        catch
                        {
                        }

                        // get driver cb status
                        string _cbstatus = null;
                        try
                        {
                            _cbstatus = flit.Card_By.ToUpper();
                        }
                        catch
                        {
                        }

                        // DIRECT DRIVERS MATCH
                        string _cbstatus_ = $"= '{_cbstatus}'";
                        // A blank card-by is matched with IS NULL. For example, card-by "ABC"
                        // builds the filter text "= 'ABC'".
                        if (string.IsNullOrWhiteSpace(_cbstatus))
                        {
                            _cbstatus_ = "IS NULL";
                        }
                        // A driver's first card matches when its card-by is null or equal. The
                        // second card requires an equal card-by. The first matching driver is
                        // used, and the card assignments are consulted only when no driver
                        // matches.
                        DataRow[] drss = drivers.Select($"(FuelCard = '{_crdNum}' AND (FuelCard_By IS NULL OR FuelCard_By {_cbstatus_})) OR " +
                                     $"(FuelCard_2 = '{_crdNum}' AND FuelCard_2_By {_cbstatus_})");
                        if (drss.Count() > 0)
                        {
                            driverNumber = drss[0]["DriverNumber"].ToString();
                        }
                        // ASSIGNED FUEL CARD DRIVERS
                        else
                        {
                            DataRow[] drssAssign = driverCardIDs.Select($"Card_Number = '{_crdNum}' AND Card_By {_cbstatus_}");
                            if (drssAssign.Count() > 0)
                            {
                                driverNumber = drssAssign[0]["DriverNumber"].ToString();
                            }
                        }

                        // INSERT IGNORE turns errors such as duplicate keys into warnings. A
                        // repeated upload with the same keys therefore does not fail, and that row
                        // is not inserted again.
                        string addExpMainEntries = "INSERT IGNORE INTO tblExpensesMain (ExpenseMainID,Date,Time,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars," +
                                                   "UniqueID,OtherExp1,OtherExp2,OtherExp3," +
                                                   "OtherExp4,MC_Number,expKey,Card_By,submittedDateTime,submittedBy,ChartOfAcc) " +
                                                   $"VALUES(@ExpenseMainID,@Date,@Time,@Card_Number,@Driver_Number,@Vendor_Name,@Vendor_City,@Vendor_State,@Truck_Diesel_Galons,@Truck_Diesel_Dollars,@UniqueID," +
                                                   $"@OtherExp1,@OtherExp2,@OtherExp3,@OtherExp4,@MC_Number,@expKey,@Card_By,@submittedDateTime,@submittedBy,@ChartOfAcc)";
                        string date = flit.Date;
                        string time = flit.Time;
                        string mc = flit.MC_Number;
                        // cast to datetime for use
                        using (MySqlCommand cmd = new MySqlCommand(addExpMainEntries, cone))
                        {
                            // Null is passed for the id column. The row's id is read back from
                            // LastInsertedId after the insert.
                            cmd.Parameters.AddWithValue("@ExpenseMainID", null);
                            cmd.Parameters.AddWithValue("@Date", date);
                            cmd.Parameters.AddWithValue("@Time", time);
                            cmd.Parameters.AddWithValue("@Card_Number", _crdNum);
                            cmd.Parameters.AddWithValue("@Driver_Number", driverNumber);
                            cmd.Parameters.AddWithValue("@Vendor_Name", flit.Vendor_Name);
                            cmd.Parameters.AddWithValue("@Vendor_City", flit.Vendor_City);
                            cmd.Parameters.AddWithValue("@Vendor_State", flit.Vendor_State);
                            cmd.Parameters.AddWithValue("@Truck_Diesel_Galons", flit.Truck_Diesel_Galons);
                            cmd.Parameters.AddWithValue("@Truck_Diesel_Dollars", flit.Truck_Diesel_Dollars);
                            // expKey is read here before LedgerAcc on the next line. It depends on
                            // dLedgerAcc having been set when the report line read LedgerAcc.
                            cmd.Parameters.AddWithValue("@UniqueID", flit.expKey);
                            cmd.Parameters.AddWithValue("@OtherExp1", flit.LedgerAcc);
                            cmd.Parameters.AddWithValue("@OtherExp2", flit.OtherExp2);
                            // The total, not the OtherExp3 property, is stored as the amount.
                            cmd.Parameters.AddWithValue("@OtherExp3", flit.Total);
                            cmd.Parameters.AddWithValue("@OtherExp4", "Done");
                            cmd.Parameters.AddWithValue("@MC_Number", mc);
                            cmd.Parameters.AddWithValue("@expKey", flit.expKey);
                            cmd.Parameters.AddWithValue("@Card_By", flit.Card_By);
                            cmd.Parameters.AddWithValue("@submittedDateTime", d_DateTime_Issued);
                            cmd.Parameters.AddWithValue("@submittedBy", submitted_By);
                            cmd.Parameters.AddWithValue("@ChartOfAcc", flit.ChartOfAccountCode);

                            try
                            {
                                // Errors are caught and ignored, so the loop continues with the
                                // next transaction.
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {

                            }

                            // The copy into tblExpenseForm selects the main row by this id. It
                            // maps ledger to expense type, the stored total to amount and the city
                            // and state text to location, and sets the refundable amount to '0'.
                            // When the stored chart-of-account value is null, it uses a lookup on
                            // the transaction's ledger.
                            exp_main_id = cmd.LastInsertedId;
                        }
                        // insert into main expense formm - bookkeeper view tables
                        updateData.updateQRY("INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID, dExpenseDate, dSelectExpenseType, dExpenseFor, dExpenseAmount, dExpenseAmountRefundable, dExpenseLocation, dOther9, TruckNumber," +
                                                $"MC_Number,expKey,submittedDateTime,submittedBy,ChartOfAccNumber) SELECT NULL,Driver_Number,Date,OtherExp1,Vendor_Name,OtherExp3,'0',OtherExp2,UniqueID,Card_Number,MC_Number,expKey," +
                                                $"submittedDateTime,submittedBy,IFNULL(ChartOfAcc,'{Helper.getChartOfAccountNumber(flit.LedgerAcc, "", "")}') FROM tblExpensesMain WHERE ExpenseMainID = '{exp_main_id}'");
                    }
                    // end of process date and time of purchase
                }
            }

            // Reached after both the delegated upload and the normal loop, clearing the counter
            // flag before the report is returned.
            frmFuelUploads.fuelTransactionCounterActive = "";
            return noUploaded;
        }
    }
}
