/*
 * Holds one expense entry as settable properties: a long EntryID, with every other value,
 * including amounts, dates and flags, kept as a string. Entries link to other records only through
 * matching string values such as DriverID, LoadNumber and TruckNumber, not through typed
 * references.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class ExpenseForm
    {
        public long EntryID { get; set; }
        public string DriverID { get; set; }
        public string dExpenseDate { get; set; }
        public string dExpenseTime { get; set; }
        public string LoadNumber { get; set; }
        public string TruckNumber { get; set; }
        public string dSelectExpenseType { get; set; }
        public string dExpenseFor { get; set; }
        /// <summary>
        /// The total and refundable amounts are separate strings; nothing here checks that the
        /// refundable part is no larger than the total.
        /// </summary>
        public string dExpenseAmount { get; set; }
        public string dExpenseAmountRefundable { get; set; }
        public string dExpenseLocation { get; set; }
        public string DocNameString { get; set; }
        public string dExpenseRefunded { get; set; }
        public string dLoanPaidDate { get; set; }
        public string dExpenseRefundedDate { get; set; }
        public string dNotes { get; set; }
        /// <summary>
        /// The reconciled and refunded flags sit apart from their dates; nothing clears a date when
        /// its flag is unset.
        /// </summary>
        public string dReconciled { get; set; }
        public string dReconciledDate { get; set; }
        public string dOther1 { get; set; }
        public string dOther2 { get; set; }
        public string dOther3 { get; set; }
        public string dOther4 { get; set; }
        public string dOther5 { get; set; }
        public string dOther6 { get; set; }
        public string dOther7 { get; set; }
        public string dOther8 { get; set; }
        public string dOther9 { get; set; }
        public string SettleDocNameString { get; set; }
        public string SettleDate { get; set; }
        public string MC_Number { get; set; }
        public string expKey { get; set; }
        public string submittedDateTime { get; set; }
        public string submittedBy { get; set; }
        public string ChartOfAccNumber { get; set; }
    }
}
