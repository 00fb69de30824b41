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
            DateTime dueDate = DateTime.Parse(_startDate);
            double annualRate = 0.0;
            double interestPmt = 0.0;
            double principal;
            double paymentCount = 0.0;
            double balance;
            double totalInterest = 0.0;
            double principalPmt = 0.0;
            double totalPrincipal = 0.0;
            double totalLoanPlusInterest = 0.0;
            principal = double.Parse(format.moneyFormat_to_db(_principal));
            balance = principal;
            annualRate = double.Parse(format.percentFormat_to_db(_interestRate));
            // A months value that will not parse leaves the term at zero; the exception is
            // swallowed on purpose.
            try
            {
                paymentCount = short.Parse(_periodMonths);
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
                    paymentCount = short.Parse(_periodYears) * 12;
                }
            }
            catch
            {
            }
            // The term in months becomes a count of payments at the interval (12 months weekly: 52).
            paymentCount = Math.Ceiling(Math.Round(paymentCount * perYear / 12.0, 6));
            // This is the level-payment formula P * r / (1 - (1 + r)^-n) with r as the annual rate
            // divided by the payments a year. With a rate of 0.12, a principal of 1000 and 12
            // monthly periods: r = 0.01, and the payment is 0.01 / (1 - 1.01^-12) * 1000, about 88.85.
            double payment = annualRate / perYear / (1.0 - Math.Pow(1.0 + annualRate / perYear, -paymentCount)) * principal;
            // At zero interest the formula above divides 0 by 0, so the payment becomes a straight
            // split of principal over the term.
            if (annualRate == 0.0)
            {
                payment = 1.0 / paymentCount * principal;
            }
            // The payment is rounded before the loop so every row uses the same cent amount. The
            // drift this causes is settled on the last row.
            payment = Math.Round(payment, 2);
            string[] amortHeaders = amortColumns.Split(',');
            DataTable amortPmt = new DataTable();
            foreach (string header in amortHeaders)
            {
                amortPmt.Columns.Add(header, header == amortHeaders[0] ? typeof(int) : ((header == amortHeaders[1]) ? typeof(DateTime) : typeof(double)));
            }
            // Each row takes interest on the running balance, and the rest of the payment reduces
            // principal.
            for (int j = 0; j < paymentCount; j++)
            {
                interestPmt = balance * annualRate / perYear;
                principalPmt = payment - interestPmt;
                balance -= principalPmt;
                // On the final period, whatever balance is left from rounding the payment is added
                // to that payment, and the balance is forced to zero so the schedule closes
                // exactly.
                if (j == paymentCount - 1.0 && balance != payment)
                {
                    payment += balance;
                    balance = 0.0;
                }
                dueDate = step[1] > 0 ? dueDate.AddMonths(step[1]) : dueDate.AddDays(-step[1]);
                totalInterest += interestPmt;
                totalPrincipal += principalPmt;
                // This is the running total of principal plus interest so far, not the sum of
                // payments made.
                totalLoanPlusInterest = principal + totalInterest;
                amortPmt.Rows.Add(j + 1, dueDate, Math.Round(payment, 2), Math.Round(interestPmt, 2), Math.Round(payment - interestPmt, 2), Math.Round(balance, 2), Math.Round(totalInterest, 2), Math.Round(totalPrincipal, 2), Math.Round(totalLoanPlusInterest, 2));
            }
            return new calculationResults
            {
                amortTable = amortPmt,
                _headers = "Principal :      \nTotal Interest : \nTotal Payments :",
                _values = format.moneyFormat_to_display(principal.ToString()) + "\n" + format.moneyFormat_to_display(totalInterest.ToString()) + "\n" + format.moneyFormat_to_display(totalLoanPlusInterest.ToString())
            };
        }
    }
}
