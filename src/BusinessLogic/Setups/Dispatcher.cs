/*
 * Holds a dispatcher or office staff member's details on top of Person: a staff number, a pay plan
 * choice with its salary, hourly or percent value, and the linked company and pay plan. isMissing
 * lists the required fields still blank or unset for settlement.
 */
using System;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// This class is for Dispatcher/Office Staff/Employee Details that are Used for Producing Monthly Staff Settlements
    /// 
    /// Created:  12/20/2017
    /// </summary>
    public class Dispatcher : Person
    {
        public string DispatcherNumber { get; set; }
        public PayPlan PayPlanInfo { get; set; }
        public Company CompanyInfo { get; set; }
        public string DBA_Name { get; set; }
        public string EIN_Number { get; set; }

        // Dispatcher/Office Staff/Employee Pay Plan 
        public string sStaffPayPlan { get; set; } // Percentage or Hourly or Salary
        public double sStaffSalary { get; set; } // Value of Salary
        public double sStaffHourlyRate { get; set; } // Value of Hourly Rate
        public double sStaffPayPercent { get; set; } // Value of Pay Percentage

        /// <summary>
        /// MC_Number comes from Person; for example, MC "123" and number "D7" give "123_D7".
        /// </summary>
        public string DispatcherKey { get => MC_Number + "_" + DispatcherNumber; }
        public string isMissing
        {
            get
            {
                string missMe = "";

                if (string.IsNullOrWhiteSpace(DispatcherNumber)) missMe += "Dispatcher or Staff Number\n";
                if (string.IsNullOrWhiteSpace(FirstName)) missMe += "First Name\n";
                if (string.IsNullOrWhiteSpace(LastName)) missMe += "Last Name\n";
                if (string.IsNullOrWhiteSpace(Address)) missMe += "Street Address\n";
                if (string.IsNullOrWhiteSpace(City)) missMe += "City\n";
                if (string.IsNullOrWhiteSpace(State)) missMe += "State\n";
                if (string.IsNullOrWhiteSpace(Zip)) missMe += "Zip\n";
                if (string.IsNullOrWhiteSpace(Email)) missMe += "Email Address\n";
                if (string.IsNullOrWhiteSpace(CellPhone)) missMe += "Cell Phone\n";
                // An unset DateTime is year 1, so it fails this 1900 bound and is reported as
                // missing.
                if (DOB < new DateTime(1900, 1, 1)) missMe += "Valid Date of Birth is missing\n";
                if (string.IsNullOrWhiteSpace(SSN)) missMe += "Social Security Number\n";
                if (StartDate < new DateTime(1900, 1, 1)) missMe += "Valid Start Date is missing\n";

                if (string.IsNullOrWhiteSpace(sStaffPayPlan))
                {
                    missMe += "Pay Plan\n";
                }
                else
                {
                    // The plan name is compared case-insensitively. Only the percent plan has its
                    // value checked, so a zero salary or hourly rate is not reported.
                    if (sStaffPayPlan.ToLower() == "percent" && sStaffPayPercent == 0)
                        missMe += "Pay Plan Percentage is 0.00%\n";
                }

                return missMe;
            }
        }

    }
}
