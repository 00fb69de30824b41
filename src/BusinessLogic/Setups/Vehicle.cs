/*
 * Shared base for trucks and trailers. It holds identity, plate, tire, ownership and ELD fields
 * and derives the model year from the VIN, an active flag from the start and end dates, and days
 * left on the plate, insurance and federal inspection. A subclass passes its unit word and number
 * to missingVehicleInfo to check what it still lacks before saving. Dates at or before 1900-01-01,
 * including an unset DateTime, count as no date throughout.
 */
using System;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// What trucks and trailers share: VIN, plate, tires, owner, insurance and inspection dates.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Taken once when the object is built, so every DaysToExpiration value counts from
        /// construction time, not from when it is read.
        /// </summary>
        private DateTime _rightNow = DateTime.Now;
        public string ID_DatabaseAssigned { get; set; }
        public string MC_Number { get; set; }
        public string VIN { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Model year read from the 10th VIN character (A = 1980/2010 ... Y = 2000/2030, 1-9 =
        /// 2001-2009/2031-2039); of the two, the latest not past next year. "" when unreadable.
        /// </summary>
        public string Year
        {
            get
            {
                // Thirty codes, one per year of a 30-year cycle; the letters I, O, Q, U and Z are
                // not in the list.
                string codes = "ABCDEFGHJKLMNPRSTVWXY123456789";
                if (string.IsNullOrWhiteSpace(VIN) || VIN.Trim().Length < 10) return "";
                // Index 9 is the tenth character; a character not in the list returns "".
                int i = codes.IndexOf(char.ToUpper(VIN.Trim()[9]));
                if (i < 0) return "";
                // Index 0 ('A') starts at 1980 and index 20 ('Y') at 2000; the loop then adds 30
                // while the later year is no later than next year, so 'A' moves from 1980 to 2010
                // once 2010 is reached.
                int year = 1980 + i;
                while (year + 30 <= DateTime.Today.Year + 1) year += 30;
                return year.ToString();
            }
        }
        public string Plate_Number { get; set; }
        public string Plate_State { get; set; }
        public string Tire_Size { get; set; }
        public string Tire_Count { get; set; }
        public string OwnerNumber { get; set; }
        public string ELD_ID_Number { get; set; }
        public string ELD_Provider { get; set; }
        public double Service_Interval { get; set; }

        public DateTime Plate_Expiration_Date { get; set; }
        public DateTime Cargo_Insured_Thru_Date { get; set; }
        public DateTime Federal_Inspection_Date { get; set; }
        public DateTime Liability_Insured_Thru_Date { get; set; }
        public DateTime State_Inspection_Date { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Year is "" for a short or unreadable VIN, and Trim then removes the leading space.
        /// </summary>
        public string Vehicle_Description { get => (Year + " " + Make + " " + Model).Trim(); }
        public bool isActive
        {
            get
            {
                DateTime noDate = new DateTime(1900, 1, 1);
                // Active means the start date is set and not in the future, and the end date is
                // unset or today or later.
                return StartDate > noDate && StartDate <= DateTime.Today && (EndDate <= noDate || EndDate >= DateTime.Today);
            }
        }

        /// <summary>
        /// Truncated toward zero, so 1.9 days left reads as 1; an unset date gives a large negative
        /// number.
        /// </summary>
        public int DaysToExpiration_Plate { get => (int)(Plate_Expiration_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_CargoInsurance { get => (int)(Cargo_Insured_Thru_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_FedInspection { get => (int)(Federal_Inspection_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_LiabilityInsurance { get => (int)(Liability_Insured_Thru_Date - _rightNow).TotalDays; }

        /// <summary>
        /// One line for each missing item, or "" when the vehicle can be saved.
        /// </summary>
        protected string missingVehicleInfo(string unit, string number)
        {
            // Dates at or before this value, including an unset DateTime, are reported as missing.
            DateTime noDate = new DateTime(1900, 1, 1);
            string missMe = "";
            // The unit word makes the line read, for example, "Truck Number" or "Trailer Number".
            if (string.IsNullOrWhiteSpace(number)) missMe += unit + " Number\n";
            if (string.IsNullOrWhiteSpace(VIN)) missMe += "VIN\n";
            if (string.IsNullOrWhiteSpace(Make)) missMe += "Make\n";
            if (string.IsNullOrWhiteSpace(Plate_Number)) missMe += "Plate Number\n";
            if (string.IsNullOrWhiteSpace(Plate_State)) missMe += "Plate State e.g. TX\n";
            if (Plate_Expiration_Date <= noDate) missMe += "Registration Expiration Date\n";
            if (StartDate <= noDate) missMe += "Start Date\n";
            return missMe;
        }
    }
}
