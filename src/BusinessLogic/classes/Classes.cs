/*
 * Defines plain data holders for staff members, trailers and trucks, each a set of auto-properties
 * with a long numeric ID and mostly string fields. None of the classes has logic, validation or
 * defaults beyond what the language gives.
 */
namespace SyneRex.BusinessLogic.classes
{
    /// <summary>
    /// One staff member; dates such as sStartDate, sEndDate and DateOfBirth are strings, so no date
    /// format is enforced here.
    /// </summary>
    public class Staff
    {
        public long StaffID { get; set; }
        public string sFirstName { get; set; }
        public string sLastName { get; set; }
        public string sAddress { get; set; }
        public string sCity { get; set; }
        public string sState { get; set; }
        public string sZip { get; set; }
        public string sPhone { get; set; }
        public string sPhone2 { get; set; }
        public string sStaffNumber { get; set; }
        public string sEmailAddress { get; set; }
        /// <summary>
        /// Kept as free text, like every other Staff field except StaffID and the two pay amounts.
        /// </summary>
        public string cellPhoneProvider { get; set; }
        public string sAddressSingleLine { get; set; }
        public string sStartDate { get; set; }
        public string sEndDate { get; set; }
        public string sStaffWorkEmail { get; set; }
        public string sStaffOther1 { get; set; }
        public string sStaffOther2 { get; set; }
        public string sStaffOther3 { get; set; }
        public string sStaffOther4 { get; set; }
        public string sStaffOther5 { get; set; }
        public string unik_Field_Added { get; set; }
        public string MC_Number { get; set; }
        public string SSN { get; set; }
        public string EIN { get; set; }
        public string DateOfBirth { get; set; }
        /// <summary>
        /// sStaffPayPercent and sStaffPayPlan are strings while the salary and hourly rate below
        /// are doubles, so a percentage must be parsed before any arithmetic.
        /// </summary>
        public string sStaffPayPercent { get; set; }
        public string sStaffPayPlan { get; set; }
        /// <summary>
        /// A double defaults to 0 when unset, so an unset salary reads the same as a zero salary.
        /// </summary>
        public double sStaffSalary { get; set; }
        public double sStaffHourlyRate { get; set; }
    }

    /// <summary>
    /// One trailer; OwnerID is a string even though the IDs of these classes are long, and counts
    /// such as TrailTireCount are strings too.
    /// </summary>
    public class Trailers
    {
        public long TrailerID { get; set; }
        public string TrailVIN { get; set; }
        public string TrailRegNumber { get; set; }
        /// <summary>
        /// Registration expiry, insurance and inspection dates are strings with no format rule in
        /// this class.
        /// </summary>
        public string TrailRegExpDate { get; set; }
        public string TrailNumber { get; set; }
        public string OwnerID { get; set; }
        public string TrailModel { get; set; }
        public string TrailCode { get; set; }
        public string TrailMake { get; set; }
        public string TrailYear { get; set; }
        public string TrailInsuredThru { get; set; }
        public string TrailServiceIntervals { get; set; }
        public string TrailMC { get; set; }
        public string TrailKey { get; set; }
        public string TrailType { get; set; }
        public string TrailStartDate { get; set; }
        public string TrailEndDate { get; set; }
        public string TrailInspectionDate { get; set; }
        public string TrailInspectionStateDate { get; set; }
        public string TrailTireSize { get; set; }
        public string TrailTireCount { get; set; }
        public string TrailStateReg { get; set; }
    }

    /// <summary>
    /// One truck, laid out like Trailers but with a second owner field and ELD fields.
    /// </summary>
    public class Trucks
    {
        public long TruckID { get; set; }
        public string TrVIN { get; set; }
        public string TrMake { get; set; }
        public string TrModel { get; set; }
        public string TrRegistration { get; set; }
        /// <summary>
        /// Expiry, insurance, start, end and inspection dates are strings, as in Trailers.
        /// </summary>
        public string TrExpDate { get; set; }
        public string TrYear { get; set; }
        public string TrNumber { get; set; }
        public string OwnerID { get; set; }
        /// <summary>
        /// A second owner reference alongside OwnerID; nothing here requires either one to be set.
        /// </summary>
        public string OwnerID2 { get; set; }
        public string TruckCode { get; set; }
        public string TrInsuredThru { get; set; }
        public string YearVer { get; set; }
        public string TrServiceIntervals { get; set; }
        public string TrMC { get; set; }
        public string TrKey { get; set; }
        public string TrStartDate { get; set; }
        public string TrEndDate { get; set; }
        public string TrInspectionDate { get; set; }
        public string TrInspectionStateDate { get; set; }
        public string TrTireSize { get; set; }
        public string TrTireCount { get; set; }
        public string ELD_ID { get; set; }
        public string ELD_Provider { get; set; }
        public string ELD_TruckID_Number { get; set; }
        public string TrStateReg { get; set; }
    }



}
