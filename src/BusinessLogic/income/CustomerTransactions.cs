/*
 * Writes and reads customer ledger rows in tblCustomerTransactions and builds the account summary
 * shown for the billing account. PayAccount and ChargeAccount check the amount and wrap it in a
 * Transaction, negated for payments. They take the newest row's RunningBalance from
 * recent_transactions as the starting balance, then insert through enterTransaction. get_balances
 * starts from defaults held by frmELNEBEX and replaces them with the newest ledger row when that
 * row is newer than the last payment in tblSubscriptionsPaid. It also prices last month's driver
 * and truck counts into invoicing and safety fee rows, using the fee settings in frmELNEBEX.c.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.income
{
    /// <summary>
    /// Row shape for tblCustomerTransactions as read by Dapper in recent_transactions, which maps
    /// columns onto properties by name.
    /// </summary>
    public class CustomerTransactions
    {
        
        
        public double Previous_Running_Balance
        {
            get;
            set;
        }
        public long CustomerTransactionsID
        {
            get;
            set;
        }
        public DateTime Date
        {
            get;
            set;
        }
        public string Reference
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public double Amount
        {
            get;
            set;
        }
        public double RunningBalance
        {
            get;
            set;
        }
        public string MC_Number
        {
            get;
            set;
        }
        public string Account_Number
        {
            get;
            set;
        }
        public int Month
        {
            get;
            set;
        }
        public int Quarter
        {
            get;
            set;
        }
        public int Year
        {
            get;
            set;
        }
        public string ChartOfAccount
        {
            get;
            set;
        }
        /// <summary>
        /// Compared in get_balances against the last payment time to decide whether the ledger or
        /// the frmELNEBEX default is current.
        /// </summary>
        public DateTime submittedDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to true, so if a result set has no debit column, Dapper leaves every row
        /// counted as a debit in the last-payment filter.
        /// </summary>
        public bool debit { get; set; } = true;

        public static bool enterTransaction(CustomerTransactions transact)
        {

            var _didItSubmit = false;


            List<object> obj = new List<object>() { { null } };

            obj.Add(transact.Date.ToString("yyyy-MM-dd"));
            obj.Add(transact.Reference);
            obj.Add(transact.Description);
            obj.Add(transact.Amount);
            obj.Add(transact.RunningBalance);
            obj.Add(transact.MC_Number);
            obj.Add(transact.Account_Number);
            obj.Add(transact.ChartOfAccount);

            return _didItSubmit;
        }
        /// <summary>
        /// Inserts one ledger row and reports true only when the helper's lastRow comes back
        /// positive.
        /// </summary>
        public static bool enterTransaction(Transaction transact)
        {

            var _didItSubmit = false;

            // With INSERT IGNORE, MySQL skips a row that would break a unique key instead of
            // raising an error, so a duplicate is reported as false rather than thrown.
            string insert = @"INSERT IGNORE INTO tblCustomerTransactions(CustomerTransactionsID,Date,Reference,Description,Amount,RunningBalance,MC_Number,Account_Number,Subscription_ID,ChartOfAccount,Month,Quarter,Year) VALUES(@CustomerTransactionsID,@Date,@Reference,@Description,@Amount,@RunningBalance,@MC_Number,@Account_Number,@Subscription_ID,@ChartOfAccount,@Month,@Quarter,@Year)";

            // The leading null binds @CustomerTransactionsID, so the values below must stay in the
            // same order as the names in _fields.
            List<object> obj = new List<object>() { { null } };

            // Only the date part is stored, so two entries on the same day are told apart only by
            // CustomerTransactionsID in recent_transactions' ordering.
            obj.Add(transact.Date.ToString("yyyy-MM-dd"));
            obj.Add(transact.Reference);
            obj.Add(transact.Description);
            obj.Add(transact.Amount);
            obj.Add(transact.RunningBalance);
            obj.Add(transact.MC_Number);
            obj.Add(transact.Account_Number);
            obj.Add(transact.Subscription_ID);
            obj.Add(transact.ChartOfAccount);
            obj.Add(transact.Month);
            obj.Add(transact.Quarter);
            obj.Add(transact.Year);

            // Values are paired with these names by position, so adding a column means adding it
            // here, in the INSERT and in obj at the same index.
            var _fields = "@CustomerTransactionsID,@Date,@Reference,@Description,@Amount,@RunningBalance,@MC_Number,@Account_Number,@Subscription_ID,@ChartOfAccount,@Month,@Quarter,@Year".Split(',').ToList();

            var ds = updateData.update_with_Parameters(insert, _fields, obj);

            if (ds.lastRow > 0)
            {
                _didItSubmit = true;
            }

            return _didItSubmit;
        }

        /// <summary>
        /// Matches PayAccount's default gl_code, so the last-payment lookup in get_balances finds
        /// payments entered with that default.
        /// </summary>
        static string fee_received_gl_code = "1002 - Fee Received";

        public CustomerTransactions()
        {

        }
        /// <summary>
        /// Returns up to 250 ledger rows for the given MC number or account number, newest first,
        /// so element 0 carries the latest running balance.
        /// </summary>
        public static List<CustomerTransactions> recent_transactions(string mcNumber = "", string acc_number = "")
        {
            List<CustomerTransactions> returnValue = new List<CustomerTransactions>();

            // Ties on Date are broken by the higher id, which puts the later of two same-day
            // entries first.
            var _query = "SELECT * FROM tblCustomerTransactions WHERE MC_Number = @mcNumber OR Account_Number = @acc_number ORDER BY Date DESC, CustomerTransactionsID DESC LIMIT 250";

            using(IDbConnection con = new MySqlConnection(DataAccess.Helper.ConnectionString))
            {
                try
                {

                    if (con.State == ConnectionState.Closed)
                        con.Open();

                    // If opening or querying throws, the catch leaves returnValue as the empty
                    // list, so callers see the same result as for an account with no history.
                    returnValue = con.Query<CustomerTransactions>(_query, new { mcNumber, acc_number }, transaction: null, buffered: true, commandTimeout: null, commandType: CommandType.Text).ToList();
                       
                    

                }
                catch(Exception e)
                {

                }
            }
            return returnValue;
        }
        /// <summary>
        /// Builds the summary text and two fee tables for the current frmELNEBEX account; -1 in any
        /// fee setting means the setting is not set.
        /// </summary>
        public static balances get_balances()
        {
            var _advance_safety = false;

            //billing fields
            var per_driver_or_truck_fee = frmELNEBEX.c.Authorizations.Monthly_Fee_PerTruck;
            // A per-truck fee of -1 falls back to 5 per driver or truck.
            per_driver_or_truck_fee = (per_driver_or_truck_fee == -1) ? 5 : per_driver_or_truck_fee;
            var fixed_base_monthly_fee = frmELNEBEX.c.Authorizations.fixedMonthlyPmtAmount_Base;
            // The fixed total is used only when fixedMonthlyPmt is "yes" in any letter case;
            // otherwise it is -1 and the tiered or base pricing applies.
            var fixed_total_monthly_fee = ((frmELNEBEX.c.Authorizations.fixedMonthlyPmt.ToLower() == "yes") ? frmELNEBEX.c.Authorizations.fixedMonthlyPmtAmount : -1);

            //safety fields
            var fixed_safety_fee = frmELNEBEX.c.Authorizations.fixedMonthlyPmtAmount_Safety;
            var per_driver_safety_fee = frmELNEBEX.c.Authorizations.fixedMonthlyPmtAmount_Safety_PerTruckOrDriver;
            var fee_by_truck_invoicing = frmELNEBEX.c.Authorizations.fee_By_Truck_Or_Driver_Invoicing;
            var fee_by_truck_safety = frmELNEBEX.c.Authorizations.fee_By_Truck_Or_Driver_Safety;

            // The Safety row is added to the fee table only when at least one safety fee is
            // configured.
            if (fixed_safety_fee > -1 || per_driver_safety_fee > -1)
            {
                _advance_safety = true;
            }

            var returnValue = new balances();

            var acc_number = frmELNEBEX.c.billingAccountNumber;

            // get the sub info
            var dt_subInfo = get_dt_with_parameters("SELECT SubscriptionIDHolderID,SubscriptionID,SubscriptionError,AccountNumber,SubscriptionAmount,SubscriptionDate,'<Cancel>' AS Cancel FROM tblSubscriptionIDHolder WHERE AccountNumber = @acc_number AND SubscriptionID IS NOT NULL AND SubscriptionError IS NULL", new Dictionary<string, object>() { { "@acc_number", acc_number } });


            // These defaults from frmELNEBEX hold unless a ledger entry is newer than the last
            // recorded payment.
            returnValue.running_balance = frmELNEBEX.isAccountUpToDateAmount.ToString("#,##0.00");
            returnValue.last_paid_statement = "Current Due: " + frmELNEBEX.isAccountUpToDateAmount.ToString("$ #,##0.00");


            // Only the newest payment is read; its submittedDateTime is preferred, and PmtDate is
            // used when that field is blank.
            var dt_lastPmt = get_dt_with_parameters("SELECT * FROM tblSubscriptionsPaid WHERE MC_Number = @mc ORDER BY PmtDate DESC LIMIT 1", new Dictionary<string, object>() { { "@mc", frmELNEBEX._MC } });

            // With no recorded payment this early default makes any ledger entry count as newer.
            var _d = new DateTime(2000, 1, 1);

            if (dt_lastPmt.Rows.Count > 0)
            {
                _d = DateTime.Parse(string.IsNullOrWhiteSpace(dt_lastPmt.Rows[0]["submittedDateTime"].ToString()) ? dt_lastPmt.Rows[0]["PmtDate"].ToString() : dt_lastPmt.Rows[0]["submittedDateTime"].ToString());

                // The "Last Paid" line always shows PmtDate, even when submittedDateTime was used
                // for the comparison above.
                returnValue.last_paid_statement += "\nLast Paid: " + double.Parse(dt_lastPmt.Rows[0]["PmtAmount"].ToString()).ToString("$ #,##0.00") + " on " + DateTime.Parse(dt_lastPmt.Rows[0]["PmtDate"].ToString()).ToString("MM/dd/yyyy");
            }

            // get the transactions this customer has ever made
            var transactions = recent_transactions(frmELNEBEX._MC);

            // Ledger values replace the defaults only when the newest ledger entry was submitted
            // after the last payment time.
            if (transactions !=  null && transactions.Count > 0 && _d < transactions[0].submittedDateTime)
            {

                returnValue.running_balance = transactions[0].RunningBalance.ToString("#,##0.00");
                // A negative balance is credit, shown as a positive figure: -25 gives "Current
                // Advance Payment Balance: $ 25.00", while 40 gives "Current Payment Due: $
                // 40.00".
                returnValue.last_paid_statement = "Current " + ((transactions[0].RunningBalance < 0) ? "Advance Payment Balance: $ " + (transactions[0].RunningBalance * -1).ToString("#,##0.00") : "Payment Due: $ " + (transactions[0].RunningBalance).ToString("#,##0.00"));


                // Payments are stored as negative amounts by PayAccount, so the amount is negated
                // for display; -100 prints as "$ 100.00".
                var lastPayment = transactions.Where(a => a.debit && a.ChartOfAccount == fee_received_gl_code).OrderByDescending(a => a.Date).Select(a => a).ToList();


                if(lastPayment.Count > 0)
                    returnValue.last_paid_statement += "\nLast Paid: " + ((lastPayment[0].Amount * -1).ToString("$ #,##0.00")) + " on " + lastPayment[0].Date.ToString("MM/dd/yyyy");
            }



            //* Fees for the Last Month Column b/c we're in end of month now - get the last month and break it down further down
            var _today = DateTime.Today;
            // Whatever day of the month it runs, the range covers the whole previous month: from
            // its first day to the day before the first of the current month.
            var dt_fee_date_range_last_month = _today.AddMonths(-1);

            var date_start = "'" + dt_fee_date_range_last_month.ToString("yyyy-MM-01") + "'";
            var date_end = "'" + new DateTime(_today.Year, _today.Month, 1).AddDays(-1).ToString("yyyy-MM-dd") + "'";

            // Returns one row titled 'Count' with four counts in this column order: drivers with
            // loads, active drivers, trucks with loads and active trucks; the fee rows below
            // depend on that order.
            var query = "SELECT 'Count' AS Title,"
                + "(SELECT COUNT(DISTINCT LoadDriver1) FROM tblLoads1 WHERE LoadThisCo = @mc AND Stop1_Date BETWEEN " + date_start + " AND " + date_end + ") AS Drivers_With_Loads,"
                + "(SELECT COUNT(DriverNumber) FROM tblDrivers WHERE MC_Number = @mc AND ((EndDate IS NULL AND StartDate < '" + _today.ToString("yyyy-MM-01") + "') OR (EndDate BETWEEN " + date_start + " AND " + date_end + "))) AS Drivers_Setup_Active, "
                + "(SELECT COUNT(DISTINCT LoadTruck) FROM tblLoads1 WHERE LoadThisCo = @mc AND Stop1_Date BETWEEN " + date_start + " AND " + date_end + ") AS Trucks_With_Loads,"
                + "(SELECT COUNT(TrNumber) FROM tblTrucks WHERE TrMC = @mc AND ((TrEndDate IS NULL AND (TrStartDate < '" + _today.ToString("yyyy-MM-01") + "' OR TrStartDate IS NULL)) OR (TrEndDate BETWEEN " + date_start + " AND " + date_end + "))) AS Trucks_Setup_Active";

 
            var feeBasis = get_dt_with_parameters(query, new Dictionary<string, object>() { { "@mc", frmELNEBEX._MC } }) ;

            // Prices each of the four counts: a fixed total wins, then base plus count times
            // per-truck fee, else a tier of 150 (over 14), 100 (over 5), 50 (over 0) or 0 plus the
            // per-truck part; with a fee of 5, a count of 20 gives 150 + 100 = 250 and a count of
            // 3 gives 50 + 15 = 65.
            var feeBasis_InvoicingCalculations = feeBasis.Columns.Cast<DataColumn>().Where(dcol => dcol.ColumnName != "Title").Select(dcol => new { _dc = dcol, _count = Convert.ToInt32(feeBasis.Rows[0][dcol].ToString()) }).Select(a =>
                            (fixed_total_monthly_fee > -1) ?
                             fixed_total_monthly_fee
                            :
                            (fixed_base_monthly_fee > -1) ?
                             fixed_base_monthly_fee + (a._count * per_driver_or_truck_fee)
                            :
                             ((a._count > 14) ? 150 : (a._count > 5) ? 100 : (a._count > 0) ? 50 : 0) + (a._count * per_driver_or_truck_fee)
                            ).ToList();

            // Safety pricing per count is the fixed safety fee, else count times the per-driver
            // safety fee, else count times 55; a count of 4 at 55 gives 220.
            var feeBasis_SafetyCalculations = feeBasis.Columns.Cast<DataColumn>().Where(dcol => dcol.ColumnName != "Title").Select(dcol => new { _dc = dcol, _count = Convert.ToInt32(feeBasis.Rows[0][dcol].ToString()) }).Select(a =>
                            (fixed_safety_fee > -1) ?
                             fixed_safety_fee
                            :
                            (per_driver_safety_fee > -1) ?
                             a._count * per_driver_safety_fee
                            :
                             a._count * 55
                            ).ToList();

            // The new row lists Title and then the four prices, which matches the five columns of
            // the query.
            feeBasis.Rows.Add("Invoicing", feeBasis_InvoicingCalculations[0], feeBasis_InvoicingCalculations[1], feeBasis_InvoicingCalculations[2], feeBasis_InvoicingCalculations[3]);
            if (_advance_safety)
            {
                feeBasis.Rows.Add("Safety", feeBasis_SafetyCalculations[0], feeBasis_SafetyCalculations[1], feeBasis_SafetyCalculations[2], feeBasis_SafetyCalculations[3]);
            }


            returnValue.dt_Fees_Subscriptions = dt_subInfo;
            returnValue.dt_Fees_Billable = feeBasis;

            return returnValue;
        }
        /// <summary>
        /// Runs a parameterized query into a new DataTable; Fill opens and closes the connection
        /// itself, and parameter names must include the @ used in the SQL.
        /// </summary>
        private static DataTable get_dt_with_parameters(string query, Dictionary<string, object> parameters)
        {
            var dt = new DataTable();
            using (var con = new MySqlConnection(DataAccess.Helper.ConnectionString))
            using (var cmd = new MySqlCommand(query, con))
            using (var da = new MySqlDataAdapter(cmd))
            {
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                da.Fill(dt);
            }
            return dt;
        }
        /// <summary>
        /// An entry being written to the ledger, whose Month, Quarter, Year and RunningBalance are
        /// derived rather than stored.
        /// </summary>
        public class Transaction
        {
            public Transaction(object _date, string reference, string description, object amount, string mcNumber, string accountNumber = "", string subscriptionID = "", string gl_code = "1002 - Fee Received")
            {
                DateTime _date_;
                // A date or amount that fails to parse leaves DateTime.MinValue or 0 rather than
                // throwing.
                DateTime.TryParse(_date.ToString(), out _date_);
                double _amount_;
                // Dollar signs are stripped first, so "$ 12.50" parses as 12.50.
                double.TryParse(amount.ToString().Replace("$", "").Trim(), out _amount_);

                // An empty account number is replaced with the current billing account number.
                accountNumber = (string.IsNullOrEmpty(accountNumber)) ? frmELNEBEX.c.billingAccountNumber : accountNumber;

                Date = _date_;
                Reference = reference;
                Description = description;
                Amount = _amount_;
                MC_Number = mcNumber;
                Account_Number = accountNumber;
                Subscription_ID = subscriptionID;
                ChartOfAccount = gl_code;
            }
            public DateTime Date
            {
                get;
                set;
            }
            public string Reference
            {
                get;
                set;
            }
            public string Description
            {
                get;
                set;
            }
            public double Amount
            {
                get;
                set;
            }
            public string MC_Number
            {
                get;
                set;
            }
            public string Account_Number
            {
                get;
                set;
            }
            public string Subscription_ID
            {
                get;
                set;
            }
            public int Month
            {
                get
                {
                    return this.Date.Month;
                }
            }
            /// <summary>
            /// Months 1–3 give 1, 4–6 give 2, 7–9 give 3 and 10–12 give 4; for example, month 8
            /// gives 3.
            /// </summary>
            public int Quarter
            {
                get
                {
                    if (this.Date.Month <= 3)
                    {
                        return 1;
                    }
                    else if (this.Date.Month <= 6)
                    {
                        return 2;
                    }
                    else if (this.Date.Month <= 9)
                    {
                        return 3;
                    }
                    else
                    {
                        return 4;
                    }
                }
            }
            public int Year
            {
                get
                {
                    return this.Date.Year;
                }
            }
            public double StartingBalance
            {
                get;
                set;
            }
            /// <summary>
            /// Computed on each read, so StartingBalance must be set before enterTransaction reads
            /// it; a starting balance of 40 and a payment of -25 give 15.
            /// </summary>
            public double RunningBalance
            {
                get
                {
                    return this.StartingBalance + this.Amount;
                }
            }
            public string ChartOfAccount
            {
                get;
                set;
            } = "101";
        }
        /// <summary>
        /// Records a payment that must be above 0 and at most 10000, and returns the built
        /// transaction with its starting balance filled in.
        /// </summary>
        public static Transaction PayAccount(DateTime _date, double amount, string mcNumber, string reference, string description, string acc_number = "", string subscription_id = "", string gl_code = "1002 - Fee Received")
        {

            if (amount > 10000)
            {
                throw new ArgumentOutOfRangeException("amount", "Amount must be less than $ 10,000.01");
            }

            if (amount <= 0)
            {
                throw new InvalidOperationException("Cannot pay a negative or $0.00 amount");
            }

            // Payments are stored as negative amounts so they lower the running balance.
            var _amount = amount * -1;

            var _cust = new CustomerTransactions.Transaction(
                          _date,
                          reference,
                          description,
                          _amount,
                          mcNumber,
                          acc_number,
                          subscription_id,
                          gl_code
                          );

            var previousTransactions = CustomerTransactions.recent_transactions(mcNumber, acc_number);

            // With no earlier rows, the balance starts at 0; the lookup matches rows by MC number
            // or account number.
            _cust.StartingBalance = (previousTransactions.Count > 0) ? previousTransactions[0].RunningBalance : 0;

            CustomerTransactions.enterTransaction(_cust);

            return _cust;

        }
        /// <summary>
        /// Records a charge under the same bounds as PayAccount; the positive amount raises the
        /// balance, so a previous balance of 15 and a charge of 50 give 65.
        /// </summary>
        public static Transaction ChargeAccount(DateTime _date, double amount, string mcNumber, string reference, string description, string acc_number = "", string subscription_id = "", string gl_code = "1001 - Fee Charged")
        {

            if (amount > 10000)
            {
                throw new ArgumentOutOfRangeException("amount", "Amount must be less than $ 10,000.01");
            }

            if (amount <= 0)
            {
                throw new InvalidOperationException("Cannot charge a negative or $0.00 amount");
            }

            var _cust = new CustomerTransactions.Transaction(
                          _date,
                          reference,
                          description,
                          amount,
                          mcNumber,
                          acc_number,
                          subscription_id,
                          gl_code
                          );

            var previousTransactions = CustomerTransactions.recent_transactions(mcNumber, acc_number);

            _cust.StartingBalance = (previousTransactions.Count > 0) ? previousTransactions[0].RunningBalance : 0;

            CustomerTransactions.enterTransaction(_cust);

            return _cust;

        }
        /// <summary>
        /// Result of get_balances: display strings plus the subscription table and the fee table
        /// with its Count, Invoicing and optional Safety rows.
        /// </summary>
        public class balances
        {
            public string last_paid_statement
            {
                get;
                set;
            }
            public string running_balance
            {
                get;
                set;
            }
            public DataTable dt_Fees_Subscriptions
            {
                get;
                set;
            }
            public DataTable dt_Fees_Billable
            {
                get;
                set;
            }
        }
    }
}
