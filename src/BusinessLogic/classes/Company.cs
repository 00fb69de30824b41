/*
 * Holds one carrier company record as settable properties: a long key, then strings for two
 * address blocks, phones, emails, tax and permit numbers, a contact person, a logo and submission
 * data. No property has logic or a default, so unset values stay null.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class Company
    {
        public long CompanyID { get; set; }
        public string CoName { get; set; }
        public string CoDBA_Name { get; set; }
        public string CoAddress { get; set; }
        public string CoCity { get; set; }
        public string CoState { get; set; }
        public string CoZip { get; set; }
        /// <summary>
        /// The second address, phone and email fields are a separate set beside the first; nothing
        /// links them or falls back from one set to the other.
        /// </summary>
        public string CoAddress2 { get; set; }
        public string CoCity2 { get; set; }
        public string CoState2 { get; set; }
        public string CoZip2 { get; set; }
        public string CoTelephone { get; set; }
        public string CoTelephone2 { get; set; }
        public string CoFax { get; set; }
        public string CoEmail { get; set; }
        public string CoEmail2 { get; set; }
        public string CoWebsite { get; set; }
        public string CoNumber { get; set; }
        public string MC_Number { get; set; }
        /// <summary>
        /// The factor rate is text here, so a caller must parse it before using it.
        /// </summary>
        public string CoFactorRate { get; set; }
        public string ColorChoice { get; set; }

        public string CoContactName { get; set; }
        public string CoContactTitle { get; set; }
        public string CoContactPhone { get; set; }
        public string CoContactEmail { get; set; }
        public string CoEIN { get; set; }
        public string CoStateEIN { get; set; }
        public string CoDOT { get; set; }
        public string CoIRP { get; set; }
        public string InvoiceNickName { get; set; }
        public string thisCo1 { get; set; }
        public string thisCo2 { get; set; }
        public string thisCo3 { get; set; }
        public string thisCo4 { get; set; }
        public string thisCo5 { get; set; }
        public string Company_Logo { get; set; }
        public string CoEmail_POD { get; set; }
        public string IFTA_Tax_Payer_Number { get; set; }
        public string IFTA_Number { get; set; }
        public string CoIFTA_Jurisdiction { get; set; }
        public string PromoCode { get; set; }
        /// <summary>
        /// The truck count is kept as a string, not a number.
        /// </summary>
        public string NumberOfTrucks { get; set; }
        public string CoKentuckyNumber { get; set; }
        public string CoNewMexicoNumber { get; set; }
        public string CoNewYorkNumber { get; set; }
        public string CoOregonNumber { get; set; }
        /// <summary>
        /// The submission time is a string, so no date format is enforced.
        /// </summary>
        public string submittedDateTime { get; set; }
        public string webDriverAppFormWebKey { get; set; }
    }
}
