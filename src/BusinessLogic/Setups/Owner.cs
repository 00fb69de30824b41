/*
 * Holds an owner's details on top of Person, with the same licence and compliance dates, logins,
 * fuel cards and company and pay plan links as a driver. Years of driving and the day counts to
 * each expiry are measured from a time captured when the object is created. OwnerKey joins the MC
 * number and the owner number. Unlike the driver's counts, none of these add a day.
 */
using System;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// This class is for Owner Details that are Used for Producing Settlements
    /// 
    /// Created:  08/07/2019
    /// </summary>
    public class Owner : Person
    {
        //================================================
        //  Owner's Info Page
        //================================================
        #region CLASS Owner Information Properties
        public string OwnerNumber { get; set; }  // OwnerNumber  -- 'Owner Number
        public PayPlan PayPlanInfo { get; set; }
        public Company CompanyInfo { get; set; }

        #region Legal Documents Dates Properties

        /// <summary>
        /// Captured once at construction, so an object kept in memory gives counts that grow stale
        /// as real time moves on.
        /// </summary>
        private DateTime _rightNow = DateTime.Now;
        public DateTime LicenseFirstDate { get => DriverLicenseIssueDate; }
        public DateTime MedicalCardExpiryDate { get; set; }
        public DateTime LicenseExpiryDate { get => DriverLicenseExpiryDate; }
        public DateTime MVRExpiryDate { get; set; }
        public DateTime CertificateOfViolationsDate { get; set; }
        public DateTime DrugAndAlcoholClearingDate { get; set; }

        // Other Calculated Date Fields
        private string yearsAsADriver = "", licenseFirstDate = "";
        public string YearsAsADriver
        {
            get
            {
                string myReturn = "";
                try
                {
                    // Same arithmetic as for drivers, but spelled out: 400 days give 1 year and
                    // 34.75 days, which is 1 month, so "1 year 1 month".
                    int years = (int)((_rightNow - LicenseFirstDate).TotalDays / 365.25), months = (int)((_rightNow - LicenseFirstDate).TotalDays % 365.25 / 30.4375);
                    myReturn = years + " year" + (years == 1 ? "" : "s") + " " + months + " month" + (months == 1 ? "" : "s");
                }
                catch { }
                return myReturn;
            }
        }

        // Number of Days to Expirations
        public int DaysToExpiration_Licence { get => (int)(LicenseExpiryDate - _rightNow).TotalDays; }
        public int DaysToExpiration_Medical { get => (int)(MedicalCardExpiryDate - _rightNow).TotalDays; }
        public int DaysToExpiration_MVR { get => (int)(MVRExpiryDate - _rightNow).TotalDays; }
        public int DaysToExpiration_CertificateOfViolations
        {
            get
            {
                int days = 0;
                // A date within the past year rolls forward one year; otherwise the count is the
                // plain difference to the stored date.
                if (CertificateOfViolationsDate < _rightNow && CertificateOfViolationsDate.AddYears(1) > _rightNow)
                    days = (int)(CertificateOfViolationsDate.AddYears(1) - _rightNow).TotalDays;
                else
                    days = (int)(CertificateOfViolationsDate - _rightNow).TotalDays;

                return days;
            }
        }

        public int DaysToExpiration_DrugAndAlcoholClearing
        {
            get
            {
                int days = 0;
                // Same rollover as the violations date. A clearing done 100 days ago counts to its
                // anniversary, about 265 days ahead.
                if (DrugAndAlcoholClearingDate < _rightNow && DrugAndAlcoholClearingDate.AddYears(1) > _rightNow)
                    days = (int)(DrugAndAlcoholClearingDate.AddYears(1) - _rightNow).TotalDays;
                else
                    days = (int)(DrugAndAlcoholClearingDate - _rightNow).TotalDays;

                return days;
            }
        }

        #endregion

        public string AppPassWord { get; set; }
        public string ELD_UserName { get; set; }
        public string ELD_DriverID { get; set; }

        #endregion

        //================================================
        //  Driver's Finance Page
        //================================================
        #region CLASS Driver Finance Properties

        public string fuelCard1 { get; set; }
        public string fuelCard1_By { get; set; }
        public string fuelCard2 { get; set; }
        public string fuelCard2_By { get; set; }

        #endregion

        //================================================
        //  End Driver's Finance Page
        //================================================

        public string DBA_Name { get; set; }
        public string EIN_Number { get; set; }

        /// <summary>
        /// For example, MC "123" and owner "O9" give "123_O9".
        /// </summary>
        public string OwnerKey { get => MC_Number + "_" + OwnerNumber; }
    }
}
