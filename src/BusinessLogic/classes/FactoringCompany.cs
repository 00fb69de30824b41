/*
 * Holds one factoring company record as settable string properties with a long key, and adds one
 * computed property that turns the stored integration setting into a bool.
 */
using System;

namespace SyneRex.BusinessLogic.classes
{
    public class FactoringCompany
    {
        public long FactoringCompanyID { get; set; }
        public string FName { get; set; }
        public string FAddress { get; set; }
        public string FCity { get; set; }
        public string FState { get; set; }
        public string FZip { get; set; }
        public string FTelephone { get; set; }
        public string FFax { get; set; }
        public string FEmail { get; set; }
        public string FAddressCo { get; set; }
        public string FCityCo { get; set; }
        public string FStateCo { get; set; }
        public string FZipCo { get; set; }
        public string FTelephoneCo { get; set; }
        public string FEmailCo { get; set; }
        public string FContactName { get; set; }
        public string FContactTitle { get; set; }
        public string FContactPhone { get; set; }
        public string FContactEmail { get; set; }
        public string FStatement1 { get; set; }
        public string FStatement2 { get; set; }
        public string FStatement3 { get; set; }
        public string FStatement4 { get; set; }
        public string FStatement5 { get; set; }
        public string FStatementDate { get; set; }
        public string FStatementFirstInputCell { get; set; }
        public string FStatementColumnsNumber { get; set; }
        public string FStatementTemplateLocation { get; set; }
        public string DDocNameString { get; set; }
        public string FactorRate { get; set; }
        public string FNumber { get; set; }
        public string WireFee { get; set; }
        public string OtherFee { get; set; }
        public string MC { get; set; }
        public string ftpUserName { get; set; }
        /// <summary>
        /// FTP values are stored as given; the class itself opens no connection.
        /// </summary>
        public string ftpPassword { get; set; }
        public string ftpWebPath { get; set; }
        public string FactorReserve { get; set; }
        public string CompanyIDCode { get; set; }
        /// <summary>
        /// This is the raw text behind useIntergrationToSubmitBool; nothing is cached, so a change
        /// here shows on the next read of the bool.
        /// </summary>
        public string useIntergrationToSubmit { get; set; }
        /// <summary>
        /// Compares the lower-cased text against exactly "no" and "false"; anything else gives
        /// true. For example, "NO" or "False" give false, while "yes", "0" or " no " with spaces
        /// give true, since no trimming is done.
        /// </summary>
        public bool useIntergrationToSubmitBool
        {
            get
            {
                bool success = true;
                // A null useIntergrationToSubmit is treated like an empty string and gives true.
                if (this.useIntergrationToSubmit != null && (this.useIntergrationToSubmit.ToLower() == "no" || this.useIntergrationToSubmit.ToLower() == "false"))
                {
                    success = false;
                }
                return success;
            }
        }
    }
}
