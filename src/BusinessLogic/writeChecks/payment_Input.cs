/*
 * Holds one payment's inputs as settable properties with no logic: payee and amount, ledger, memo
 * and references, check number and date, bank account, payment method and fee, plus stub tables
 * and three master lookup tables.
 */
using static SyneRex.BusinessLogic.writeChecks.CheckWriter;
using System.Collections.Generic;
using System.Data;

namespace SyneRex.BusinessLogic.writeChecks
{
    public class payment_Input
    {
        public string driver_or_ID_number { get; set; }
        public string payee { get; set; }
        public string payeeAddress { get; set; }
        /// <summary>
        /// The amount is kept as text, unlike processingFeeAmount, so whoever reads it must parse
        /// it.
        /// </summary>
        public string payAmount { get; set; }
        public string payLedger { get; set; }
        public string memo { get; set; }
        public string reference { get; set; }
        public string orderNumber { get; set; }
        public List<pdfTable_And_Location> checkStubTables { get; set; }
        public string other_Stub_Data { get; set; }
        public string check_Number { get; set; }
        public string check_Date { get; set; }
        public string bank_account_number { get; set; }
        public string chekPrint_OK_Yes { get; set; }
        public string paymentMethod { get; set; }
        public string processingFeeName { get; set; }
        public double processingFeeAmount { get; set; }
        /// <summary>
        /// These tables travel with each payment rather than being looked up here.
        /// </summary>
        public DataTable master_BankList { get; set; }
        public DataTable master_PaymentMethods { get; set; }
        public DataTable master_FeeOptions { get; set; }

        public payment_Input() { }

    }

}
