/*
 * Builds four compliance reports (drivers, trucks, trailers and accidents) and saves each as an
 * Excel file. Every query is filtered by the carrier MC number in the static frmELNEBEX._MC, and
 * all the work runs inside the auditSafety constructor. Each query fills its own table in one
 * DataSet, and the table name becomes the sheet name passed to ManageDocuments.saveAsExcel. The
 * files go into a new folder on the desktop, named with the current time and a random number.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.UI;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;


namespace SyneRex.BusinessLogic.LogBooks
{
    public class auditSafety
    {
        public class safetyLists
        {
            public string listName { get; set; }
            public string listSQL { get; set; }

            public string listReportTitle { get; set; }
            public string listTemplateName { get; set; }
        }

        /// <summary>
        /// Constructing the object runs every query and writes the files, so creating it blocks
        /// until all four reports are saved.
        /// </summary>
        public auditSafety()
        {
            //create a list
            List<safetyLists> safetyList = new List<safetyLists>();

            // A driver is kept if EndDate is null, shorter than 4 characters (treated as blank),
            // or later than one year before today; for example, a driver who ended 300 days ago is
            // listed and one who ended 400 days ago is not.
            safetyList.Add(new safetyLists
            {
                listName = "Drivers List",
                listSQL = "SELECT FirstName AS Driver_First_Name,LastName AS Driver_Last_Name, DOB AS Date_of_Birth,"
                + "DriverLicense AS License_Number, DriverLicenseState AS License_State,'Yes' AS CDL,CellPhone AS Phone_Number,StartDate AS Date_of_Hire,"
                + "EndDate AS Date_of_Termination FROM tblDrivers WHERE MC_Number = @MC AND (EndDate IS NULL OR LENGTH(EndDate) < 4 OR EndDate > DATE_ADD(CURDATE(), INTERVAL -365 DAY))"  ,
                listReportTitle = "Drivers List"
            });

            // Vehicle type, weight rating and leased status are fixed literals, not columns, so
            // every truck reports 'Truck Tractors', '80,000' and 'Leased'.
            safetyList.Add(new safetyLists
            {
                listName = "Vehicle List",
                listSQL = "SELECT TrNumber AS Unit_Number,'Truck Tractors' AS Vehicle_Type,TrYear AS Year,TrMake AS Make,TrModel AS Model,"
            + "'80,000' AS Gross_Vehicle_Weight_Rating,TrVIN AS VIN_Number,TrRegistration AS License_Plate_Number,TrStateReg AS License_Plate_State,"
            + "'Leased' AS Leased_Owned,ELD_Provider AS ELD_Provider,ELD_ID AS ELD_Device_Number,TrEndDate AS Last_Date FROM tblTrucks WHERE TrMC = @MC AND (TrEndDate IS NULL OR LENGTH(TrEndDate) < 4 OR TrEndDate > DATE_ADD(CURDATE(), INTERVAL -365 DAY))" ,
                listReportTitle = "Trucks List"
            });

            // Gives the same column names as the truck query, with single-space ELD columns, so
            // both sheets share one layout.
            safetyList.Add(new safetyLists
            {
                listName = "Trailers List",
                listSQL = "SELECT TrailNumber AS Unit_Number,'Trailers' AS Vehicle_Type,TrailYear AS Year,TrailMake AS Make,TrailModel AS Model,"
            + "'80,000' AS Gross_Vehicle_Weight_Rating,TrailVIN AS VIN_Number,TrailRegNumber AS License_Plate_Number,TrailStateReg AS License_Plate_State,"
            + "'Leased' AS Leased_Owned,' ' AS ELD_Provider,' ' AS ELD_Device_Number,TrailEndDate AS Last_Date FROM tblTrailers WHERE TrailMC = @MC AND (TrailEndDate IS NULL OR LENGTH(TrailEndDate) < 4 OR TrailEndDate > DATE_ADD(CURDATE(), INTERVAL -365 DAY))" ,
                listReportTitle = "Trailers List"
            });

            // The date range is built from the local clock as literal strings covering three years
            // back to today, and only rows whose TypeOfIncident is 'Accident' are included.
            safetyList.Add(new safetyLists
            {
                listName = "Accident Register",
                listSQL = "SELECT AccidentRegisterID,Date,Time,DriverNumber,TruckNumber,TrailerNumber,StreetAddress,ZipCode,FMCSA_Crash_Report_Number,Police_Report_Number,Number_of_Deaths,Number_of_Non_Fatal_Injuries,Tow_Aways,HM,MC_Number,TypeOfIncident FROM tblAccidentRegister WHERE MC_Number = @MC AND TypeOfIncident = 'Accident' AND Date BETWEEN '" +  DateTime.Now.AddYears(-3).ToString("yyyy-MM-dd") + "' AND '" + DateTime.Now.ToString("yyyy-MM-dd") + "'",
                listReportTitle = "Accident Register"
            });

            DataSet dataSet = new DataSet();

            //go though each
            foreach (safetyLists lst in safetyList)
            {
                // Each query gets its own connection, which is disposed at the end of the using
                // block; the adapter opens and closes it around Fill.
                using (MySqlConnection conn = new MySqlConnection(DataAccess.Helper.ConnectionString))
                {
                    MySqlDataAdapter myDa = new MySqlDataAdapter(lst.listSQL, conn);
                    myDa.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                    // The table is named after listName, so the four list names must stay distinct
                    // or rows would merge into one table.
                    myDa.Fill(dataSet,
                    lst.listName
                    );
                }
            }

            Random rand = new Random();

            // Next's upper bound is exclusive, so the suffix is 1000 to 4999; it keeps two runs
            // within the same minute from usually sharing a folder.
            int headerNumber = rand.Next(1000, 5000);
            // The folder name is month.day.year hour.minute AM/PM, then a hyphen and the random
            // number, under ManageTrucksRight\ExcelFiles on the desktop.
            string saveFilesToDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) +
                                                    "\\ManageTrucksRight\\ExcelFiles\\" + DateTime.Now.ToString("MM.dd.yyyy hh.mm tt") + "-" + headerNumber.ToString();

            //Check for and create directory
            if (!Directory.Exists(saveFilesToDirectory)) { Directory.CreateDirectory(saveFilesToDirectory); }

            //foreach data table in the dataset
            foreach (DataTable dataTableObj in dataSet.Tables)
            {
                //save the table name
                string SheetName = dataTableObj.TableName;
                //Save the table to as an excel file
                SyneRex.BusinessLogic.formats.ManageDocuments.saveAsExcel(dataTableObj, SheetName, saveFilesToDirectory);
            }
        }
    }
}
