/*
 * Carries the figures of a driver settlement preview: two share values and a set of titled lines,
 * each with an amount over all listed items and one over the chosen items. It holds data only;
 * nothing here computes, checks or links the amounts, and every line property stays null until
 * assigned.
 */
namespace SyneRex.BusinessLogic.settlements
{
    /// <summary>
    /// The lines of a driver settlement preview, as settleDriver.clickCalculate fills them: each
    /// line has a title, the amount over everything listed and the amount over what is chosen.
    /// </summary>
    public class settlementSummary
    {
        /// <summary>
        /// AvailableAmount and SelectedAmount are separate doubles; nothing here requires the
        /// selected amount to stay within the available one.
        /// </summary>
        public class settlementSummaryItem
        {
            public string Title { get; set; }
            public double AvailableAmount { get; set; }
            public double SelectedAmount { get; set; }
        }

        /// <summary>
        /// Both default to 0 and are not tied here to Owners_Share or to either net settlement
        /// line.
        /// </summary>
        public double driver1_share { get; set; }
        public double owner1_share { get; set; }

        public settlementSummaryItem Gross_Amount { get; set; }
        public settlementSummaryItem Income_Adjustment { get; set; }
        public settlementSummaryItem Adjusted_Gross { get; set; }
        public settlementSummaryItem Carrier_Fee { get; set; }
        public settlementSummaryItem Gross_Payable { get; set; }
        public settlementSummaryItem less_Fuel { get; set; }
        public settlementSummaryItem less_DEF { get; set; }
        public settlementSummaryItem less_Insurance { get; set; }
        public settlementSummaryItem less_ELD { get; set; }
        public settlementSummaryItem less_Transaction_Fee { get; set; }
        public settlementSummaryItem less_Other { get; set; }
        public settlementSummaryItem Income_Over_Expense { get; set; }
        public settlementSummaryItem Owners_Share { get; set; }
        public settlementSummaryItem less_Driver_Only_Expenses { get; set; }
        public settlementSummaryItem less_Owner_Only_Expenses { get; set; }
        public settlementSummaryItem add_Driver_Only_Expenses_Refunds { get; set; }
        public settlementSummaryItem add_Owner_Only_Expenses_Refunds { get; set; }
        public settlementSummaryItem less_Driver_Advances { get; set; }
        public settlementSummaryItem add_Driver_Refunds { get; set; }
        public settlementSummaryItem Net_Settlement_Owner { get; set; }
        public settlementSummaryItem Net_Settlement_Driver { get; set; }
    }
}
