using System;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// Name, address, phone, e-mail, identity and date details shared by drivers, owners and
    /// dispatchers/staff.
    /// </summary>
    public class Person
    {
        public string ID_DatabaseAssigned { get; set; }
        public string MC_Number { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string CellPhone { get; set; }
        public string CellPhone2 { get; set; }
        public string Email { get; set; }
        public string Email2 { get; set; }
        public string SSN { get; set; }
        public string DriverLicenseNumber { get; set; }
        public string DriverLicenseState { get; set; }

        public DateTime DOB { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime DriverLicenseIssueDate { get; set; }
        public DateTime DriverLicenseExpiryDate { get; set; }

        /// <summary>
        /// Same rule as the company phones: ten digits as 555-123-4567, else "Not Valid".
        /// </summary>
        public string CellPhoneFormatted { get => new Company().phoneFormat(CellPhone ?? ""); }
        public string CellPhone2Formatted { get => new Company().phoneFormat(CellPhone2 ?? ""); }

        public string FullName { get => ((FirstName ?? "").Trim() + " " + (LastName ?? "").Trim()).Trim(); }
        public string FullAddress { get => Address + ", " + City + ", " + State + " " + Zip; }

        /// <summary>
        /// Whole years from DOB to today.
        /// </summary>
        public int Age
        {
            get
            {
                DateTime today = DateTime.Today;
                int age = today.Year - DOB.Year;
                if (DOB.Date > today.AddYears(-age)) age--;
                return age;
            }
        }
        public string AdultOrMinor { get => Age >= 18 ? "Adult" : "Minor"; }

        /// <summary>
        /// Active from a real start date on, until a real last date has passed.
        /// </summary>
        public bool isActive
        {
            get
            {
                DateTime noDate = new DateTime(1900, 1, 1);
                return StartDate > noDate && StartDate <= DateTime.Today && (EndDate <= noDate || EndDate >= DateTime.Today);
            }
        }
    }
}
