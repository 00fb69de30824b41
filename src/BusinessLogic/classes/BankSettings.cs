/*
 * Holds one bank's settings as settable properties, with a long ID and every other value stored as
 * a string.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class BankSettings
    {
        public long BankSettingsID { get; set; }
        public string BankName { get; set; }
        public string BankOfficialName { get; set; }
        public string BankTelephone { get; set; }
        public string BankRoutingNumber { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankLineID { get; set; }
        public string BankLogo { get; set; }
        public string BankLogoSettings { get; set; }
        public string MC_Number { get; set; }
        /// <summary>
        /// Starts with a sample address, so a new instance never has a null full address; any value
        /// assigned afterwards replaces it.
        /// </summary>
        public string BankAddress_Full { get; set; } = "100 SAMPLE AVE, SPRINGFIELD, TX 75000, USA";
        public string BankAcc_Key { get; set; }
        public string BankLogoDocument { get; set; }
        public string AccountType { get; set; }
    }
}
