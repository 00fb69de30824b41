using System;
using System.Collections.Generic;
using System.Data;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.BusinessLogic.settlements
{
    /// <summary>
    /// Amortization schedule of an instalment loan (frmInstalmentLoans): one row a payment with
    /// its due date, interest, principal and running totals.
    /// </summary>
    public static class Calculate_Loans
    {
        public class calculationResults
        {
            public DataTable amortTable { get; set; }
            public string _headers { get; set; }
            public string _values { get; set; }
        }

        private const string amortColumns = "Pmt_Number,Due_Date,Monthly_Pmt,Interest_Pmt,Principal_Pmt,Principal_Balance,Total_Interest_Paid,Total_Principal_Paid,Total_Loan_Plus_Interest";

        // Interval name (frmInstalmentLoans' list) -> { payments a year, months between due dates, or minus the days }.
        private static readonly Dictionary<string, int[]> intervals = new Dictionary<string, int[]>
        {
            { "Weekly", new[] { 52, -7 } }, { "Bi-Weekly", new[] { 26, -14 } }, { "Monthly", new[] { 12, 1 } },
            { "Bi-Monthly", new[] { 6, 2 } }, { "Quarterly", new[] { 4, 3 } }, { "4-Monthly", new[] { 3, 4 } },
            { "Semi-Annually", new[] { 2, 6 } }, { "Annually", new[] { 1, 12 } }
        };

        public static calculationResults CalculateLoan(string _startDate, string _principal, string _interestRate, string _periodMonths, string _periodYears, string _interval)
        {
            // Payments a year and the step between due dates for the chosen interval; Monthly when
            // none is chosen.
            int[] step = intervals.ContainsKey(_interval ?? "") ? intervals[_interval] : intervals["Monthly"];
            double perYear = step[0];
            // Builds the schedule from raw text inputs, one row a payment at the chosen interval.
            DateTime dateTime = DateTime.Parse(_startDate);
            double num = 0.0;
            double num2 = 0.0;
            double num3;
            double num4 = 0.0;
            double num5;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            num3 = double.Parse(format.moneyFormat_to_db(_principal));
            num5 = num3;
            num = double.Parse(format.percentFormat_to_db(_interestRate));
            // A months value that will not parse leaves the term at zero; the exception is
            // swallowed on purpose.
            try
            {
                num4 = short.Parse(_periodMonths);
            }
            catch
            {
            }
            // A non-empty years value replaces the months value entirely; the two are never added.
            // For example, months 6 and years 2 gives a term of 24.
            try
            {
                if (_periodYears != "")
                {
                    num4 = short.Parse(_periodYears) * short.Parse(12.ToString());
                }
            }
            catch
            {
            }
            // The term in months becomes a count of payments at the interval (12 months weekly: 52).
            num4 = Math.Ceiling(Math.Round(num4 * perYear / 12.0, 6));
            // This is the level-payment formula P * r / (1 - (1 + r)^-n) with r as the annual rate
            // divided by the payments a year. With a rate of 0.12, a principal of 1000 and 12
            // monthly periods: r = 0.01, and the payment is 0.01 / (1 - 1.01^-12) * 1000, about 88.85.
            double num10 = num / perYear / (1.0 - Math.Pow(1.0 + num / perYear, 0.0 - num4)) * num3;
            // At zero interest the formula above divides 0 by 0, so the payment becomes a straight
            // split of principal over the term.
            if (num == 0.0)
            {
                num10 = 1.0 / num4 * num3;
            }
            // The payment is rounded before the loop so every row uses the same cent amount. The
            // drift this causes is settled on the last row.
            num10 = Math.Round(num10, 2);
            string[] amortHeaders = amortColumns.Split(',');
            DataTable amortPmt = new DataTable();
            string[] array = amortHeaders;
            foreach (string text in array)
            {
                amortPmt.Columns.Add(text, text == amortHeaders[0] ? typeof(int) : ((text == amortHeaders[1]) ? typeof(DateTime) : typeof(double)));
            }
            // Each row takes interest on the running balance, and the rest of the payment reduces
            // principal.
            for (int j = 0; j < num4; j++)
            {
                num2 = num5 * num / perYear;
                num7 = num10 - num2;
                num5 -= num7;
                // On the final period, whatever balance is left from rounding the payment is added
                // to that payment, and the balance is forced to zero so the schedule closes
                // exactly.
                if ((double)j == num4 - 1.0 && num5 != num10)
                {
                    num10 += num5;
                    num5 = 0.0;
                }
                dateTime = step[1] > 0 ? dateTime.AddMonths(step[1]) : dateTime.AddDays(-step[1]);
                num6 += num2;
                num8 += num7;
                // This is the running total of principal plus interest so far, not the sum of
                // payments made.
                num9 = num3 + num6;
                amortPmt.Rows.Add(j + 1, dateTime, Math.Round(num10, 2), Math.Round(num2, 2), Math.Round(num10 - num2, 2), Math.Round(num5, 2), Math.Round(num6, 2), Math.Round(num8, 2), Math.Round(num9, 2));
            }
            return new calculationResults
            {
                amortTable = amortPmt,
                _headers = "Principal :      \nTotal Interest : \nTotal Payments :",
                _values = format.moneyFormat_to_display(num3.ToString()) + "\n" + format.moneyFormat_to_display(num6.ToString()) + "\n" + format.moneyFormat_to_display(num9.ToString())
            };
        }
    }
}
