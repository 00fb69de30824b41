/*
 * Holds one expense as raw values, plus read-only _toDB forms derived from them for storage.
 * ExpCode_toDB pulls a numeric code out of ExpCode, ExpOwnerDepartmentNumber maps department text
 * to a code, and the date properties format as yyyy-MM-dd. expKey_toDB falls back to a composite
 * key, and updateOrInsert picks the statement kind from whether expID is positive.
 */
using System;
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.Expenses
{
    public class expenses
    {
        public long expID { get; set; }
        public DateTime ExpDate { get; set; }
        public DateTime expStartDate { get; set; }
        public DateTime expEndDate { get; set; }
        public string ExpTitle { get; set; }
        public string ExpCode { get; set; }
        public string ExpCode_toDB { get
            {
                string newExpCode = null;
                if (!string.IsNullOrWhiteSpace(ExpCode))
                {
                    // Takes the first standalone run of three or more digits. "Fuel 6100 diesel"
                    // gives "6100", while "61" or "A6100" (no word boundary before the digits)
                    // give an empty string rather than null.
                    newExpCode = Regex.Match(ExpCode, @"\b[0-9]{3,}\b").Value.ToString();
                }
                return newExpCode;
                } }
        public double  ExpAmount { get; set; }
        public double  ExpRefundableAmount { get; set; }
        public string ExpVendor { get; set; }
        public string ExpVendorAddress { get; set; }
        public string ExpOwner { get; set; }
        public string ExpOwnerDepartment { get; set; }
        public string ExpOwnerDepartmentNumber { get {
                string number = "";
                // Expects ExpOwnerDepartment to be non-null. The tests run in order and the first
                // keyword found wins, so "company owner" maps to 1018, not 1009; text with none of
                // the keywords yields an empty string.
                if (ExpOwnerDepartment.ToLower().Contains("company"))
                {
                    number = "1018";
                }
                else if (ExpOwnerDepartment.ToLower().Contains("driver"))
                {
                    number = "1007";    
                }
                else if (ExpOwnerDepartment.ToLower().Contains("dispatcher"))
                {
                    number = "1015";
                }
                else if (ExpOwnerDepartment.ToLower().Contains("owner"))
                {
                    number = "1009";
                }
                else if (ExpOwnerDepartment.ToLower().Contains("truck"))
                {
                    number = "1003";
                }
                else if (ExpOwnerDepartment.ToLower().Contains("trailer"))
                {
                    number = "1004";
                }

                return number;
            } }
        public string expID_toDB { get {
                string id = null;
                // A zero or negative ID yields null, which updateOrInsert reads as a new row.
                if (expID > 0)
                {
                    id = expID.ToString();
                }
                return id;
            } }
        public string expStartDate_toDB { get {
                return expStartDate.ToString("yyyy-MM-dd");
            }
        }
        public string expEndDate_toDB { get {
                return expEndDate.ToString("yyyy-MM-dd");
            }
        }
        public string expKey { get; set; }


        public string expKey_toDB { get {
                if (!string.IsNullOrWhiteSpace(expKey))
                {
                    return expKey;
                }
                else
                {
                    // The start date is round-tripped through its yyyy-MM-dd text, so the time of
                    // day is dropped and the ticks are those of midnight; expenses that differ
                    // only in time of day get the same key.
                    return frmELNEBEX._MC + "_" + ExpOwnerDepartment + "_" + DateTime.Parse(expStartDate_toDB.Replace("'","")).Ticks + "_" + ExpAmount + "_" + ExpOwner + "_" + ExpTitle;
                }
            } }

        public bool isExpenseAnAdvance { get; set; }

        public string updateOrInsert { get {
                string tsql = "Update";
                if (string.IsNullOrWhiteSpace(expID_toDB))
                {
                    tsql = "Insert";
                }
                return tsql;
            } }
    }

}
