/*
 * Holds one ledger entry of a deposit or loan account as settable string properties, including
 * debit and credit amounts, dates, and the related staff and truck numbers; even the ID and the
 * amounts are strings.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class DriverTruckDeposits
    {
        public string DepositLoanAccountsID { get; set; }
        public string StaffNumber { get; set; }
        public string Dept { get; set; }
        public string Ledger { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// Debit and Credit are separate strings, so a caller that parses them decides how an empty
        /// side is treated.
        /// </summary>
        public string Debit { get; set; }
        public string Credit { get; set; }
        public string Activity { get; set; }
        public string IDNumber { get; set; }
        public string AccountNumber { get; set; }
        public string Description { get; set; }
        public string MC_Number { get; set; }
        public string submittedBy { get; set; }
        public string SettleDocName { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public string PmtReference { get; set; }
        public string dateSubmitted { get; set; }
        public string systemDateTime { get; set; }
        public string TruckNumber { get; set; }
    }
}
