/*
 * Extends the expense record with recurring-payment settings: a day of month, a frequency, a
 * weekly day and which drivers the expense applies to. The constructor fills these from form text,
 * and expDueDate_toDB clamps the day for storage. isMissing lists the labels of required values
 * that are blank, so a caller can show them or go ahead when the list is empty.
 */
using System;
using System.Collections.Generic;

namespace SyneRex.BusinessLogic.Expenses
{
    public class expensesDriver : expenses
    {

        private int _expDueDate;
        private long _expID;
        /// <summary>
        /// Defaults to day 1 when the parameterless constructor is used.
        /// </summary>
        public int expDueDate { get; set; } = 1;
        /// <summary>
        /// Clamped to 1..28 so the day exists in every month: 0 becomes 1 and 31 becomes 28.
        /// </summary>
        public int expDueDate_toDB { get {
                int newDueDate = expDueDate;
                if (expDueDate < 1)
                {
                    newDueDate = 1;
                }
                else if (expDueDate > 28)
                {
                    newDueDate = 28;
                }
                return newDueDate;
            }
        }
        public string  expFrequency { get; set; }
        public string expWeeklyExpenseDay { get; set; } = "Wednesday";
        public bool isExpenseForAllDrivers { get; set; }
        public bool isExpenseForASelectFewDrivers { get; set; }
        public List<string > allDrivers { get; set; }
        public List<string > selectFewDrivers{ get; set; }
        public List<long> lastInsertedRow { get; set; }
        public string isMissing { get {
                // Each blank item adds one newline-terminated label; an empty result means nothing
                // is missing.
                string missing = "";

                if (string.IsNullOrWhiteSpace(ExpTitle))
                {
                    missing += "Expense Title or Description\n";
                }

                if (string.IsNullOrWhiteSpace(ExpCode))
                {
                    missing += "Expense Accounting Code\n";
                }

                if (string.IsNullOrWhiteSpace(ExpAmount.ToString()))
                {
                    missing += "Expense Amount\n";
                }
                if (string.IsNullOrWhiteSpace(ExpRefundableAmount.ToString()))
                {
                    missing += "Expense Refundable Amount\n";
                }
                if (string.IsNullOrWhiteSpace(ExpVendor))
                {
                    missing += "Expense Vendor\n";
                }
                if (string.IsNullOrWhiteSpace(ExpVendorAddress))
                {
                    missing += "Expense Vendor Address\n";
                }
                if (string.IsNullOrWhiteSpace(ExpOwner))
                {
                    missing += "Expense Owner ID Number\n";
                }
                if (string.IsNullOrWhiteSpace(ExpOwnerDepartment))
                {
                    missing += "Expense Department\n";
                }
                if (string.IsNullOrWhiteSpace(expStartDate.ToString()))
                {
                    missing += "Expense Date\n";
                }

                // The due date and frequency are checked only when start and end differ. If both
                // dates failed to parse in the constructor, both are DateTime.MinValue, so these
                // checks are skipped.
                if (expStartDate != expEndDate)
                {
                    if (string.IsNullOrWhiteSpace(expDueDate.ToString()))
                    {
                        missing += "Expense Due Date\n";
                    }
                    if (string.IsNullOrWhiteSpace(expFrequency))
                    {
                        missing += "Expense Payment Frequency\n";
                    }
                }
                
                return missing;
            } }


        public expensesDriver()
        {
        }

        public expensesDriver(int dueDate_, string cycleFrequency, string postToAll, string _startDate, string _endDate)
        {
            // The due day, frequency, posting choice ("Yes" posts to every driver) and the dates
            // that parse are stored here.
            _expDueDate = dueDate_;
            expDueDate = dueDate_;
            expFrequency = cycleFrequency;
            // Null counts as no, and the match ignores case, so "YES" and "yes" both post to all
            // drivers.
            isExpenseForAllDrivers = (postToAll ?? "").ToLower() == "yes";
            // A date that does not parse leaves the property at its default rather than throwing.
            if (DateTime.TryParse(_startDate, out DateTime startDate)) { expStartDate = startDate; }
            if (DateTime.TryParse(_endDate, out DateTime endDate)) { expEndDate = endDate; }
        }
    }
}
