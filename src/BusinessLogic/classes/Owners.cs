/*
 * Holds one owner or staff record as settable properties: a long OwnerID, with all other values,
 * including dates and identifiers, stored as strings. There is no logic or default, so unset
 * fields stay null.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class Owners
    {
        public long OwnerID { get; set; }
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
        public string cellPhoneProvider { get; set; }
        /// <summary>
        /// sAddressSingleLine is stored on its own and is not built from the address parts.
        /// </summary>
        public string sAddressSingleLine { get; set; }
        public string sStartDate { get; set; }
        public string sEndDate { get; set; }
        public string sStaffWorkEmail { get; set; }
        /// <summary>
        /// The five numbered Other fields are generic slots with no meaning fixed in this class.
        /// </summary>
        public string sStaffOther1 { get; set; }
        public string sStaffOther2 { get; set; }
        public string sStaffOther3 { get; set; }
        public string sStaffOther4 { get; set; }
        public string sStaffOther5 { get; set; }
        public string unik_Field_Added { get; set; }
        public string MC_Number { get; set; }
        public string submittedOn { get; set; }
        public string submittedFromIP { get; set; }
        public string DBAName { get; set; }
        public string SSN { get; set; }
        public string EIN { get; set; }
        public string DateOfBirth { get; set; }
    }
}
