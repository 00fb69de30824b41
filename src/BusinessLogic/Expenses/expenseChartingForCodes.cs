/*
 * Carries six settable strings, tbl and five ...Field values, with no logic of its own; the code
 * that reads them decides what they name.
 */
namespace SyneRex.BusinessLogic.Expenses
{
    public class expenseChartingForCodes
    {
        public string tbl { get; set; }
        public string ledgerField { get; set; }
        public string chartAccField { get; set; }
        public string dateField { get; set; }
        public string amountField { get; set; }
        public string mc_numberField { get; set; }
    }

}
