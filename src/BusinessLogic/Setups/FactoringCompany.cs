/*
 * Extends Company with a factoring company's number, its rate, reserve and fees, and its FTP login
 * and path. Its own isMissing reports no required fields.
 */
namespace SyneRex.BusinessLogic.Setups
{
    internal class FactoringCompany : Company
    {
        //
        // Factoring Company Info on Setups Tab
        //

        public string FactoringCoNumber { get; set; }
        public double FactorRate { get; set; }
        public double FactorReserve { get; set; }
        public double WireFee { get; set; }
        public double OtherFee { get; set; }
        public string ftpUserName { get; set; }
        public string ftpPassword { get; set; }
        public string ftpWebPath { get; set; }
        public string CompanyCode { get; set; }

        /// <summary>
        /// Hides Company.isMissing: through a FactoringCompany reference it always returns an empty
        /// string, while through a Company reference the company field check still runs.
        /// </summary>
        public string isMissing
        {
            get
            {
                string missMe = "";

                return missMe;
            }
        }
    }
}
