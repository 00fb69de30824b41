/*
 * Carries one broker record as plain settable properties: a long key, then strings for contact
 * details, a separate invoicing address, fee settings and load-number format hints. It has no
 * logic, so any parsing or checking falls to callers.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class Brokers
    {
        public long BrokerID { get; set; }
        public string BrokerNumber { get; set; }
        public string BrName { get; set; }
        public string BrDBA_Name { get; set; }
        public string BrAddress { get; set; }
        public string BrCity { get; set; }
        public string BrState { get; set; }
        public string BrZip { get; set; }
        public string BrTelephone { get; set; }
        public string BrExtension { get; set; }
        public string BrFax { get; set; }
        public string BrEmailAddress { get; set; }
        public string BrContactName { get; set; }

        /// <summary>
        /// The invoice fields form a second address beside BrAddress and its parts; nothing here
        /// copies one into the other, so a caller must fill both.
        /// </summary>
        public string BrInvoiceAddress { get; set; }
        public string BrInvoiceCity { get; set; }
        public string BrInvoiceState { get; set; }
        public string BrInvoiceZip { get; set; }
        public string BrInvoiceEmailAddress { get; set; }

        /// <summary>
        /// Fee and amount are kept as strings, so a caller must parse the amount before doing
        /// arithmetic with it.
        /// </summary>
        public string BrStandardFee { get; set; }
        public string BrStandardFeeAmount { get; set; }

        public string BrokerLineAddress { get; set; }
        public string BrokerLineAddressInvoice { get; set; }
        public string myBrokers { get; set; }
        public string myBrokerOther1 { get; set; }
        public string myBrokerOther2 { get; set; }
        public string myBrokerOther3 { get; set; }
        public string myBrokerOther4 { get; set; }
        public string myBrokerOther5 { get; set; }
        public string BrokerNickName { get; set; }
        public string BrNameAlphaNumeric { get; set; }
        public string BrLoadNumberAveLength { get; set; }
        /// <summary>
        /// Holds a regex pattern as text; nothing here compiles or checks it.
        /// </summary>
        public string BrLoadNumberRegexFormat { get; set; }
    }
}
