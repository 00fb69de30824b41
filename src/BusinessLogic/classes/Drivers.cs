/*
 * Holds one driver record as settable properties, with only DriverID typed as a long and
 * everything else, including pay rates, percentages and dates, stored as strings. Four fee slots
 * are spread across parallel numbered properties: slot n is FeeTitlen, FeeAmountn, FeeCyclen,
 * FeeStartDaten and FeeEndDaten. There is no logic, so parsing, validation and keeping related
 * fields consistent fall to callers.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class Drivers
    {
        public long DriverID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string CellPhone { get; set; }
        public string HomePhone { get; set; }
        public string EmailAddress { get; set; }
        public string DOB { get; set; }
        public string SSN { get; set; }
        public string DriverLicense { get; set; }
        public string DriverLicenseState { get; set; }
        public string ExpDate { get; set; }
        public string MedicalCardExpDate { get; set; }
        public string DBAName { get; set; }
        public string EIN { get; set; }
        public string DriverNumber { get; set; }
        public string TruckID { get; set; }
        public string FuelCard { get; set; }
        /// <summary>
        /// FullName is stored separately and is not built from FirstName and LastName; setting
        /// either of those leaves it unchanged.
        /// </summary>
        public string FullName { get; set; }
        public string DriverCode { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string MaritalStatus { get; set; }
        public string Dependents { get; set; }
        public string ACHRoutingNumber { get; set; }
        public string WireRoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CellPhoneProvider { get; set; }
        public string lastEntryID { get; set; }
        /// <summary>
        /// AddressSingleLine is likewise its own value, not derived from the address parts.
        /// </summary>
        public string AddressSingleLine { get; set; }
        /// <summary>
        /// Slot numbers run from 1 to 4 only; a fifth fee has no place in this class.
        /// </summary>
        public string FeeTitle1 { get; set; }
        public string FeeTitle2 { get; set; }
        public string FeeTitle3 { get; set; }
        public string FeeTitle4 { get; set; }
        public string FeeAmount1 { get; set; }
        public string FeeAmount2 { get; set; }
        public string FeeAmount3 { get; set; }
        public string FeeAmount4 { get; set; }
        public string EffectiveDate { get; set; }
        /// <summary>
        /// Percent and rate values are strings, so their form is whatever the caller stored;
        /// nothing here normalises them.
        /// </summary>
        public string DispatchPercent { get; set; }
        public string DriverPayPercent { get; set; }
        public string HiredMileageRate { get; set; }
        public string DeadHeadMileageRate { get; set; }
        public string FreeDeadHeadMiles { get; set; }
        public string CurrentPayPlan { get; set; }
        public string FeeCycle1 { get; set; }
        public string FeeCycle2 { get; set; }
        public string FeeCycle3 { get; set; }
        public string FeeCycle4 { get; set; }
        public string FeeStartDate1 { get; set; }
        public string FeeStartDate2 { get; set; }
        public string FeeStartDate3 { get; set; }
        public string FeeStartDate4 { get; set; }
        public string FeeEndDate1 { get; set; }
        public string FeeEndDate2 { get; set; }
        public string FeeEndDate3 { get; set; }
        public string FeeEndDate4 { get; set; }
        public string unik_Field_Added { get; set; }
        public string MC_Number { get; set; }
        /// <summary>
        /// Each fuel card has its own _By companion; the second card pairs with FuelCard_2_By.
        /// </summary>
        public string FuelCard_2 { get; set; }
        public string FuelCard_By { get; set; }
        public string FuelCard_2_By { get; set; }
        public string MVR_ExpDate { get; set; }
        public string CDL_Since { get; set; }
        public string DrugClearingHouseDate { get; set; }
        public string CertificationOfViolationsDate { get; set; }
        public string AppPassword { get; set; }
        public string ELD_UserName { get; set; }
        public string ELD_DriverID_Number { get; set; }
        /// <summary>
        /// showLoadAmount is a string rather than a bool, so callers compare its text.
        /// </summary>
        public string showLoadAmount { get; set; }
    }
}
