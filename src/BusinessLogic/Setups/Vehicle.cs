using System;
using System.Collections.Generic;
using System.Data;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// What trucks and trailers share: VIN, plate, tires, owner, insurance and inspection dates.
    /// </summary>
    public class Vehicle
    {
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
                string codes = "ABCDEFGHJKLMNPRSTVWXY123456789";
                if (string.IsNullOrWhiteSpace(VIN) || VIN.Trim().Length < 10) return "";
                int i = codes.IndexOf(char.ToUpper(VIN.Trim()[9]));
                if (i < 0) return "";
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

        public string Vehicle_Description { get => (Year + " " + Make + " " + Model).Trim(); }
        public bool isActive
        {
            get
            {
                DateTime noDate = new DateTime(1900, 1, 1);
                return StartDate > noDate && StartDate <= DateTime.Today && (EndDate <= noDate || EndDate >= DateTime.Today);
            }
        }

        public int DaysToExpiration_Plate { get => (int)(Plate_Expiration_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_CargoInsurance { get => (int)(Cargo_Insured_Thru_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_FedInspection { get => (int)(Federal_Inspection_Date - _rightNow).TotalDays; }
        public int DaysToExpiration_LiabilityInsurance { get => (int)(Liability_Insured_Thru_Date - _rightNow).TotalDays; }

        /// <summary>
        /// Renumbers a truck or trailer (unit "Truck" or "Trailer") in its own row, loads,
        /// maintenance records and stored documents for the current MC only, as
        /// Driver.changeDriverNumber does for a driver. Returns a success message that names any
        /// stored file not renamed, or the failure message with the error when the update batch
        /// fails, in which case no table is changed and no file renamed.
        /// </summary>
        public static string changeVehicleNumber(string unit, string numberFROM, string numberTO)
        {
            string myReturn = unit + " Number " + numberFROM + " to " + numberTO + " failed!";
            if (string.IsNullOrWhiteSpace(numberFROM) || string.IsNullOrWhiteSpace(numberTO))
                return myReturn;
            string mc = Convert.ToString(SyneRex.frmELNEBEX._MC), dept = unit == "Truck" ? "1003" : "1004";
            string tbl = unit == "Truck" ? "tblTrucks" : "tblTrailers", pre = unit == "Truck" ? "Tr" : "Trail";

            // The documents are read before the batch runs, because the update rewrites
            // OtherIDNumber and the file names, and afterwards this query would find nothing.
            DataTable docsToMove = getData.get_dt("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND OtherIDNumber = @from AND Doc_Dept = @dept",
                new MySqlParameter("@mc", mc), new MySqlParameter("@from", numberFROM), new MySqlParameter("@dept", dept));

            // All statements go in one batch inside one transaction: a failure partway through
            // (such as a number another unit holds, which breaks the unique key) changes no table.
            string result = updateData.update_with_Parameters("START TRANSACTION;" +
                "UPDATE " + tbl + " SET " + pre + "Number = @to, " + pre + "Key = CONCAT(" + pre + "MC, '_', @to) WHERE " + pre + "Number = @from AND " + pre + "MC = @mc;" +
                "UPDATE tblLoads1 SET Load" + unit + " = @to WHERE Load" + unit + " = @from AND LoadThisCo = @mc;" +
                "UPDATE tblTruckMaintenance SET Truck_Number = @to, Document = REPLACE(Document, CONCAT('-', @from, '-'), CONCAT('-', @to, '-')) WHERE Truck_Number = @from AND MC_Number = @mc AND Dept = @dept;" +
                "UPDATE tblTestDocs SET OtherIDNumber = @to, Doc_Name = REPLACE(Doc_Name, CONCAT('-', @from, '-'), CONCAT('-', @to, '-')) WHERE OtherIDNumber = @from AND Doc_MC = @mc AND Doc_Dept = @dept;COMMIT;",
                new List<string> { "@from", "@to", "@mc", "@dept" }, new List<object> { numberFROM, numberTO, mc, dept }).status_;
            if (result.StartsWith("Error"))
                return myReturn + "\n" + result;

            // The stored files are renamed after the database, with the same "-number-"
            // replacement as the SQL, so the file names match the new Doc_Name values.
            string notRenamed = "";
            foreach (DataRow dr in docsToMove.Rows)
            {
                string oldFileName = dr["Doc_Name"].ToString();
                if (new files_ftp.ftp_MoveRename_Doc(oldFileName, oldFileName.Replace("-" + numberFROM + "-", "-" + numberTO + "-"), dept, mc)._Status != "Success")
                    notRenamed += "\n" + oldFileName + " was not renamed.";
            }
            return "SUCCESS!  " + unit + " Number " + numberFROM + " to " + numberTO + " succeeded!" + notRenamed;
        }

        /// <summary>
        /// One line for each missing item, or "" when the vehicle can be saved.
        /// </summary>
        protected string missingVehicleInfo(string unit, string number)
        {
            DateTime noDate = new DateTime(1900, 1, 1);
            string missMe = "";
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
