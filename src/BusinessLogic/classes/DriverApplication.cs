/*
 * Holds one driver's job application as a flat set of settable string properties, with only AppID
 * typed as a long. Address history is spread over a current block and three numbered blocks, and
 * employer history over a current block and three numbered previous ones, each with the same city,
 * state, zip and from/to fields. Dates, pay rates and yes/no answers are all plain strings, so
 * nothing here checks formats or whether related fields agree; callers must validate and parse
 * them. The class has no methods, defaults or logic.
 */
namespace SyneRex.BusinessLogic.classes
{
    public class DriverApplication
    {
        /// <summary>
        /// The creation date is a string, not a DateTime, so it sorts and compares as text unless a
        /// caller parses it.
        /// </summary>
        public string DateCreated { get; set; }
        public long AppID { get; set; }
        public string MC_Number { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        /// <summary>
        /// Each address block keeps From, To and a separate Duration; none is computed from the
        /// others, so a caller must keep them consistent.
        /// </summary>
        public string Address_DurationFrom { get; set; }
        public string Address_DurationTo { get; set; }
        public string Address_Duration { get; set; }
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
        public string CellPhoneProvider { get; set; }
        /// <summary>
        /// MC_Number, driver_MC_Number and DriverMC_Number are independent properties; setting one
        /// leaves the other two unchanged.
        /// </summary>
        public string driver_MC_Number { get; set; }
        public string CDL_Since { get; set; }

        public string Address1_StreetAddress { get; set; }
        public string Address1_City { get; set; }
        public string Address1_State { get; set; }
        public string Address1_Zip { get; set; }
        public string Address1_DurationFrom { get; set; }
        public string Address1_DurationTo { get; set; }
        public string Address1_Duration { get; set; }

        public string Address2_StreetAddress { get; set; }
        public string Address2_City { get; set; }
        public string Address2_State { get; set; }
        public string Address2_Zip { get; set; }
        public string Address2_DurationFrom { get; set; }
        public string Address2_DurationTo { get; set; }
        public string Address2_Duration { get; set; }

        public string Address3_StreetAddress { get; set; }
        public string Address3_City { get; set; }
        public string Address3_State { get; set; }
        public string Address3_Zip { get; set; }
        public string Address3_DurationFrom { get; set; }
        public string Address3_DurationTo { get; set; }
        public string Address3_Duration { get; set; }

        public string PositionApplyingFor { get; set; }
        public string ExpectedAnnualPayRate { get; set; }

        /// <summary>
        /// Yes/no answers are free strings, so their spelling and case are whatever the caller
        /// stored.
        /// </summary>
        public string WorkedHereBeforeYesOrNo { get; set; }

        public string WorkingHistoryStartDate { get; set; }
        public string WorkingHistoryEndDate { get; set; }
        public string WorkingHistoryLocation { get; set; }
        public string WorkingHistoryPositionHeld { get; set; }
        public string WorkingHistoryLastPayRate { get; set; }
        public string WorkingHistoryReasonForLeaving { get; set; }
        public string RelativeWorkingHereYesOrNo { get; set; }

        public string CurrentEmployer_DurationFrom { get; set; }
        public string CurrentEmployer_DurationTo { get; set; }
        public string CurrentEmployer_CompanyName { get; set; }
        public string CurrentEmployer_City { get; set; }
        public string CurrentEmployer_State { get; set; }
        public string CurrentEmployer_Zip { get; set; }

        /// <summary>
        /// The previous employers are declared in the order 3, 2, 1; the number is only part of
        /// each name and implies no ordering in code.
        /// </summary>
        public string PreviousEmployer3_DurationFrom { get; set; }
        public string PreviousEmployer3_DurationTo { get; set; }
        public string PreviousEmployer3_CompanyName { get; set; }
        public string PreviousEmployer3_City { get; set; }
        public string PreviousEmployer3_State { get; set; }
        public string PreviousEmployer3_Zip { get; set; }

        public string PreviousEmployer2_DurationFrom { get; set; }
        public string PreviousEmployer2_DurationTo { get; set; }
        public string PreviousEmployer2_CompanyName { get; set; }
        public string PreviousEmployer2_City { get; set; }
        public string PreviousEmployer2_State { get; set; }
        public string PreviousEmployer2_Zip { get; set; }

        public string PreviousEmployer1_DurationFrom { get; set; }
        public string PreviousEmployer1_DurationTo { get; set; }
        public string PreviousEmployer1_CompanyName { get; set; }
        public string PreviousEmployer1_City { get; set; }
        public string PreviousEmployer1_State { get; set; }
        public string PreviousEmployer1_Zip { get; set; }
        public string RelativeWorkingHereName { get; set; }
        public string CurrentlyEmployedYesOrNo { get; set; }
        public string LastDayOfEmployment { get; set; }
        public string DurationSinceLastEmployment { get; set; }
        public string LegallyQualifiedToWorkHereYesOrNo { get; set; }
        /// <summary>
        /// The explanation is independent of the yes/no answer; nothing clears it when the answer
        /// is no.
        /// </summary>
        public string ConvictedOfFelonyYesOrNo { get; set; }
        public string ConvictedOfFelonyYesExplanation { get; set; }
        public string DriverMC_Number { get; set; }
        /// <summary>
        /// The licence and health card images are held as strings; the class itself neither loads
        /// nor checks what they refer to.
        /// </summary>
        public string driverLicense_Front { get; set; }
        public string driverLicense_Back { get; set; }
        public string driverHealthCard_Front { get; set; }
    }
}
