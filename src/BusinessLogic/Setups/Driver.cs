/*
 * Holds a driver's details on top of Person: licence and compliance dates, app and ELD logins,
 * fuel cards and the linked company and pay plan. From these it derives database date strings,
 * years of driving and days left until each document expires, all measured from a time captured at
 * construction. changeDriverNumber renumbers a driver across the database tables and renames the
 * stored document files. isMissing lists what is still required, with more checks when the carrier
 * package includes Safety.
 */
using System;
using System.Data;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// This class is for Driver Details that are Used for Producing Settlements
    /// 
    /// Created:  04/15/2017
    /// </summary>
    public class Driver : Person
    {
        /// <summary>
        /// Round-trips the text through DateTime.TryParse. Unparseable text leaves d at its
        /// default, so the result is "0001-01-01".
        /// </summary>
        public string toDBFormatt(string dt_to_format)
        {
            DateTime.TryParse(dt_to_format, out DateTime d);
            return d.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Renumbers a driver in loads, expenses, the driver row, checks, YTD and stored documents
        /// for the current MC only. Returns a success message that names any stored file not
        /// renamed, or the failure message with the error when the update batch fails, in which
        /// case no table is changed and no file renamed.
        /// </summary>
        public static string changeDriverNumber(string driverNumberFROM, string driverNumberTO)
        {
            // Starts as the failure message so that any exception before the success line leaves
            // it, with the exception text appended in the catch.
            string myReturn = "Driver Number " + driverNumberFROM + " to " + driverNumberTO + " failed!"
            ;
            try
            {
                // Values are escaped before being placed in the SQL strings; a null number becomes
                // an empty string.
                string fromSQL = MySqlHelper.EscapeString(driverNumberFROM ?? ""), toSQL = MySqlHelper.EscapeString(driverNumberTO ?? "");
                // The MC value comes from a static field on the main form, so every update and the
                // document query are limited to that carrier.
                string mcSQL = MySqlHelper.EscapeString(Convert.ToString(SyneRex.frmELNEBEX._MC) ?? "");

                // Swaps "-FROM-" for "-TO-" inside document names and moves the documents' owner
                // number, only for the listed department codes.
                string moveDoc_SQL = "UPDATE tblTestDocs SET Doc_Name = REPLACE(Doc_Name,'-" + fromSQL + "-','-" + toSQL + "-'), OtherIDNumber = '" + toSQL + "' "
                        + " WHERE OtherIDNumber = '" + fromSQL + "' AND Doc_MC = '" + mcSQL + "' AND Doc_Dept IN('1002','1007','1006','1019')";

                // Read before the update batch runs, so these rows still carry the old names that
                // the file renames below need.
                DataTable docsToMove = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + mcSQL + "' AND OtherIDNumber = '" + fromSQL + "' AND Doc_Dept IN('1002','1007','1006','1019')");

                // All statements go in one batch inside one transaction: a failure partway through
                // throws before COMMIT, and closing the connection rolls the earlier updates back.
                DataAccess.updateData.updateQRY_orThrow("START TRANSACTION;UPDATE tblLoads1 SET LoadDriver1 = '" + toSQL + "' WHERE LoadDriver1 = '" + fromSQL + "' AND LoadThisCo = '" + mcSQL + "';" +
            "UPDATE tblLoads1 SET LoadDriver2 = '" + toSQL + "' WHERE LoadDriver2 = '" + fromSQL + "' AND LoadThisCo = '" + mcSQL + "';" +
            "UPDATE tblExpenseForm SET DriverID = '" + toSQL + "' WHERE DriverID = '" + fromSQL + "' AND MC_Number = '" + mcSQL + "';" +
            "UPDATE tblExpensesMain SET Driver_Number = '" + toSQL + "' WHERE Driver_Number = '" + fromSQL + "' AND MC_Number = '" + mcSQL + "';" +
            moveDoc_SQL + ";" +
            "UPDATE tblDrivers SET DriverNumber = '" + toSQL + "',unik_Field_Added = REPLACE(unik_Field_Added,'_" + fromSQL + "','_" + toSQL + "') WHERE DriverNumber = '" + fromSQL + "' AND MC_Number = '" + mcSQL + "';" +
            "UPDATE tblChecksWritten SET Driver_Number = '" + toSQL + "' WHERE Driver_Number = '" + fromSQL + "' AND MC_Number = '" + mcSQL + "';" +
            "UPDATE tblYTD SET staffID = '" + toSQL + "' WHERE staffID = '" + fromSQL + "' AND MC_Number = '" + mcSQL + "';COMMIT;");
            
                // Collects a line for each file that fails to move; failures do not stop the loop
                // or undo the database change.
                string notRenamed = "";
                foreach (DataRow dr in docsToMove.AsEnumerable())
                {
                    string oldFileName = dr["Doc_Name"].ToString();
                    // Uses the unescaped numbers because this works on the stored file name, with
                    // the same "-number-" pattern as the SQL REPLACE.
                    string newFileName = oldFileName.Replace("-" + driverNumberFROM + "-", "-" + driverNumberTO + "-");
                    string department = dr["Doc_Dept"].ToString();

                    // Each document is moved in its own department folder under the current MC,
                    // and any status other than "Success" counts as a failure.
                    if (new files_ftp.ftp_MoveRename_Doc(oldFileName, newFileName, department, SyneRex.frmELNEBEX._MC)._Status != "Success")
                        notRenamed += "\n" + oldFileName + " was not renamed.";
                }                

                // Runs only after the update batch succeeds, so the Drivers data is fetched again
                // with the new number.
                getData.getTablesFromDB("Drivers");

                myReturn = "SUCCESS!  Driver Number " + driverNumberFROM + " to " + driverNumberTO + " succeeded!" + notRenamed;
            }
            catch (Exception ex) { myReturn += "\n" + ex.Message; }

            return myReturn;
        }
        //================================================
        //  Driver's Info Page
        //================================================
        #region CLASS Driver Information Properties
        public string DriverNumber { get; set; }  // DriverNumber  -- 'Driver Number
        public PayPlan PayPlanInfo { get; set; }
        public Company CompanyInfo { get; set; }

        #region Legal Documents Dates Properties

        /// <summary>
        /// Fixed when the object is created; every day count and the years-as-driver text measure
        /// from this moment, not from the time of the read.
        /// </summary>
        private DateTime _rightNow = DateTime.Now;
        /// <summary>
        /// Both licence dates are aliases for the Person licence fields, so setting those fields
        /// changes these values.
        /// </summary>
        public DateTime LicenseFirstDate { get => DriverLicenseIssueDate; }
        public DateTime MedicalCardExpiryDate { get; set; }
        public DateTime LicenseExpiryDate { get => DriverLicenseExpiryDate; }
        public DateTime MVRExpiryDate { get; set; }
        public DateTime CertificateOfViolationsDate { get; set; }
        public DateTime DrugAndAlcoholClearingDate { get; set; }

        // DB Formatted Dates  -- 'UPDATE DB Database
        public string LicenseFirstDate_DB { get => toDBFormatt(LicenseFirstDate.ToString()); }
        public string MedicalCardExpiryDate_DB { get => toDBFormatt(MedicalCardExpiryDate.ToString()); }
        public string LicenseExpiryDate_DB { get => toDBFormatt(LicenseExpiryDate.ToString()); }
        public string MVRExpiryDate_DB { get => toDBFormatt(MVRExpiryDate.ToString()); }
        public string CertificateOfViolationsDate_DB { get => toDBFormatt(CertificateOfViolationsDate.ToString()); }
        public string DrugAndAlcoholClearingDate_DB { get => toDBFormatt(DrugAndAlcoholClearingDate.ToString()); }

        // Other Calculated Date Fields
        private string yearsAsADriver = "", licenseFirstDate = "";
        public string YearsAsADriver
        {
            get
            {
                string myReturn = "";
                try
                {
                    // Years are days over 365.25 and months are the remaining days over 30.4375,
                    // both truncated. For example, 800 days give 2 years with 69.5 days left,
                    // which is 2 months: "2 yrs 2 mos". A future issue date gives negative
                    // numbers.
                    int years = (int)((_rightNow - LicenseFirstDate).TotalDays / 365.25), months = (int)((_rightNow - LicenseFirstDate).TotalDays % 365.25 / 30.4375);
                    myReturn = years + " yr" + (years == 1 ? "" : "s") + " " + months + " mo" + (months == 1 ? "" : "s");
                }
                catch { }
                return myReturn;
            }
        }

        // Number of Days to Expirations
        public int DaysToExpiration_Licence { get => (int)(LicenseExpiryDate - _rightNow).TotalDays + 1; }
        public int DaysToExpiration_Medical { get => (int)(MedicalCardExpiryDate - _rightNow).TotalDays + 1; }
        public int DaysToExpiration_MVR { get => (int)(MVRExpiryDate  - _rightNow).TotalDays; }
        public int DaysToExpiration_CertificateOfViolations
        {
            get
            {
                int days = 0;
                // The result is the truncated number of days from now to the stored date, and it
                // turns negative once that date has passed.
                if (CertificateOfViolationsDate < _rightNow && CertificateOfViolationsDate.AddYears(-1) > _rightNow)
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
                // Same as the violations count: days from now to the clearing date, negative once
                // past.
                if (DrugAndAlcoholClearingDate < _rightNow && DrugAndAlcoholClearingDate.AddYears(-1) > _rightNow)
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
        /// For example, MC "123" and driver "45" give "123_45".
        /// </summary>
        public string DriverKey { get => MC_Number + "_" + DriverNumber; }
        public string isMissing
        {
            get
            {
                string missMe = "";

                if (string.IsNullOrWhiteSpace(DriverNumber)) missMe += "Driver Number\n";
                if (string.IsNullOrWhiteSpace(FirstName)) missMe += "First Name\n";
                if (string.IsNullOrWhiteSpace(LastName)) missMe += "Last Name\n";
                if (string.IsNullOrWhiteSpace(Address)) missMe += "Street Address\n";
                if (string.IsNullOrWhiteSpace(City)) missMe += "City\n";
                if (string.IsNullOrWhiteSpace(State)) missMe += "State e.g. TX\n";
                if (string.IsNullOrWhiteSpace(Zip)) missMe += "Zip Code\n";
                if (string.IsNullOrWhiteSpace(Email)) missMe += "Email Address\n";
                if (string.IsNullOrWhiteSpace(CellPhone)) missMe += "Cell Phone Number\n";
                if (string.IsNullOrWhiteSpace(DOB.ToString())) missMe += "Date of Birth\n";
                if (string.IsNullOrWhiteSpace(SSN)) missMe += "Social Security Number\n";
                // A DateTime's text is never blank, so the year bound decides here: an unset date
                // (year 1), or one before 2010, is listed.
                if (string.IsNullOrWhiteSpace(StartDate.ToString()) || StartDate < new DateTime(2010, 1, 1)) missMe += "Start Date i.e. when the Driver started with the carrier\n";
                if (string.IsNullOrWhiteSpace(DriverLicenseNumber)) missMe += "Driver License Number\n";
                if (string.IsNullOrWhiteSpace(DriverLicenseState)) missMe += "Driver License State - the State that issued the License\n";
                if (string.IsNullOrWhiteSpace(DriverLicenseNumber)) missMe += "Driver License Number\n";
                if (string.IsNullOrWhiteSpace(DriverLicenseIssueDate.ToString()) || DriverLicenseIssueDate < new DateTime(1900, 1, 1)) missMe += "Driver License Issue Date i.e. the date when the Driver first received his/her license\n";
                if (string.IsNullOrWhiteSpace(DriverLicenseExpiryDate.ToString()) || DriverLicenseExpiryDate < new DateTime(2010, 1, 1)) missMe += "Driver License Expiration Date \n";
                // The Safety check is a case-sensitive substring test on the static carrier
                // package string. Inside it, a null PayPlanInfo throws when its fields are read.
                if (frmELNEBEX.carrierPackage.Contains("Safety"))
                {
                    if (string.IsNullOrWhiteSpace(ELD_UserName)) missMe += "ELD User Name i.e. the Driver's user name to log into the ELD service\n";
                    if (string.IsNullOrWhiteSpace(MedicalCardExpiryDate.ToString()) || MedicalCardExpiryDate < new DateTime(2010, 1, 1)) missMe += "Medical Card Expiration Date\n";
                    if (string.IsNullOrWhiteSpace(MVRExpiryDate.ToString()) || MVRExpiryDate < new DateTime(2010, 1, 1)) missMe += "MVR Report Expiration Date\n";
                    if (string.IsNullOrWhiteSpace(CertificateOfViolationsDate.ToString()) || CertificateOfViolationsDate < new DateTime(2010, 1, 1)) missMe += "Certificate of Violations Expiration Date\n";
                    if (string.IsNullOrWhiteSpace(DrugAndAlcoholClearingDate.ToString()) || DrugAndAlcoholClearingDate < new DateTime(2010, 1, 1)) missMe += "Drugs And Alcohol Clearing House Report Expiration Date\n";
                    if (string.IsNullOrWhiteSpace(PayPlanInfo.PayPlanType)) missMe += "Pay Plan Type e.g. Percent pay plan\n";
                    if (string.IsNullOrWhiteSpace(PayPlanInfo.Carrier_Dispatch_Percent_Charged.ToString())) missMe += "Carrier Fee (Dispatch Fee) charged to the Driver e.g. 12%\n";
                    if (string.IsNullOrWhiteSpace(PayPlanInfo.PayPlanRate.ToString())) missMe += "Driver Pay Rate\n";
                }

                return missMe;
            }
        }
    }
}
