/*
 * Fills the safety grid with the drivers, trucks or trailers of the current _MC and colors each
 * active row's date and required cells by urgency. Each load also rewrites a plain-text report of
 * missing documents covering all three kinds of record. The combo box text ("Drivers", "Trucks",
 * "Trailers") drives everything: its trailing 's' is trimmed to pick the entity, and the entity
 * maps to department codes 1002, 1003 and 1004 in document and maintenance lookups. The button
 * handlers read the grid's selected row to start a new document or maintenance entry, and the view
 * button opens the report file that getStatsAndInfo writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BusinessLogic = SyneRex.BusinessLogic;
using DataAccess = SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using DataGet = SyneRex.DataAccess.getData;
using static SyneRex.frmELNEBEX;
using DataGetNEW = SyneRex.DataAccess.getData;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        /// <summary>
        /// Returns null for null input; otherwise MySqlHelper.EscapeString escapes quotes and
        /// backslashes so the value can sit inside a single-quoted literal in the concatenated
        /// queries below.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        #region getstats
        /// <summary>
        /// Takes the combo text in plural form, with "Drivers" when called without an argument. It
        /// builds the grid first and writes the report file last, so an exception while building
        /// the grid leaves the previous report file in place.
        /// </summary>
        private void getStatsAndInfo(string _id_department = "Drivers")
        {
            BusinessLogic.validate.protectFiles.mcGet(decoypath_str);

            // Trim removes 's' from both ends, so "Drivers" becomes "Driver" and "Trailers"
            // becomes "Trailer".
            string whichSelection = _id_department.Trim('s');
            // These defaults survive only when whichSelection matches none of the three entity
            // names below; then qry stays empty, colList stays empty and every visible column gets
            // weight 55.
            List<string> colList = new List<string>();
            List<string> colIgnoreList = new List<string>();
            List<int> colListWidth = new List<int>();
            List<string> colDateList = "ExpDate,MedicalCardExpDate,MVR_ExpDate,DrugClearingHouseDate,CertificationOfViolationsDate".Split(',').ToList();
            List<string> requiredList = "TrRegistration,TrStateReg,TrServiceIntervals,TrTireSize,TrTireCount,ELD_ID,ELD_UserName".Split(',').ToList();
            string qry = "";
            // Each entity is described by parallel lists: column names, header texts at the same
            // index, fill weights at the same index, date columns to color and required columns to
            // flag. The driver name, header and width lists each hold 12 entries.
            List<string> driverNames = "Status,DriverNumber,FullName,StartDate,EndDate,ExpDate,MedicalCardExpDate,MVR_ExpDate,CDL_Since,DrugClearingHouseDate,CertificationOfViolationsDate,ELD_UserName".Split(',').ToList();
            List<string> driverNames_dis = "Status,Driver#,Full_Name,Start Date,End Date,Exp Date,Medical Card Exp Date,MVR Exp Date,CDL Since,Drug Clearing House Date,Certification Of Violations Date,ELD User Name".Split(',').ToList();
            List<int> driverWidth = new List<int>() { 30, 30, 130, 45, 45, 45, 45, 45, 45, 45, 45, 70 };
            List<string> driverDates = "ExpDate,MedicalCardExpDate,MVR_ExpDate,DrugClearingHouseDate,CertificationOfViolationsDate".Split(',').ToList();
            List<string> driverRequired = "StartDate,ELD_UserName".Split(',').ToList();


            List<string> truckNames = "Status,TrNumber,TrVIN,TrYear,TrMake,TrModel,TrRegistration,TrStateReg,OwnerID,TrStartDate,TrEndDate,TrExpDate,TrInsuredThru,TrServiceIntervals,Last_Maintenance_Date,TrInspectionDate,TrInspectionStateDate,TrTireSize,TrTireCount,ELD_ID".Split(',').ToList();
            List<string> truckNames_dis = "Status,Truck#,VIN,Year,Make,Model,Plate Number,Truck State,Owner#,Start Date,End Date,Truck Exp Date,Insured Thru,Service Intervals,Last Maintenance Date,Truck Inspection Date,Truck Inspection State Date,Truck Tire Size,Truck Tire Count,ELD Device#".Split(',').ToList();
            List<int> truckWidth = new List<int>() { 45, 45, 85, 35, 55, 45, 45, 45, 45, 45, 45, 45, 45, 30, 45, 45, 45, 30, 30, 45 };
            // These are the weights used for trucks, one per entry of truckNames, 20 in all.
            truckWidth = new List<int>() { 35, 31, 75, 24, 59, 49, 49, 27, 51, 43, 42, 53, 53, 35, 53, 53, 53, 35, 35, 53 };
            List<string> truckDates = "TrExpDate,TrInsuredThru,Last_Maintenance_Date,TrInspectionDate,TrInspectionStateDate".Split(',').ToList();
            List<string> truckRequired = "TrStartDate,TrRegistration,TrStateReg,TrServiceIntervals,TrTireSize,TrTireCount,ELD_ID".Split(',').ToList();


            // Trailer lists also hold 20 entries each; TrailType sits at index 6 here although the
            // query selects it later, which does not matter because headers and weights are
            // matched by column name.
            List<string> trailerNames = "Status,TrailNumber,TrailVIN,TrailYear,TrailMake,TrailModel,TrailType,TrailRegNumber,TrailStateReg,OwnerID,TrailStartDate,TrailEndDate,TrailRegExpDate,TrailInsuredThru,TrailServiceIntervals,Last_Maintenance_Date,TrailInspectionDate,TrailInspectionStateDate,TrailTireSize,TrailTireCount".Split(',').ToList();
            List<string> trailerNames_dis = "Status,Trailer#,VIN,Year,Make,Model,Type,Plate Number,Trailer State,Owner#,Start Date,End Date,Trailer Exp Date,Insured Thru,Service Intervals,Last Maintenance Date,Trailer Inspection Date,Trailer Inspection State Date,Trailer Tire Size,Trailer Tire Count".Split(',').ToList();
            List<int> trailerWidth = new List<int>() { 35, 31, 75, 24, 59, 49, 49, 49, 27, 51, 43, 42, 53, 53, 35, 53, 53, 53, 35, 35 };
            List<string> trailerDates = "TrailRegExpDate,TrailInsuredThru,Last_Maintenance_Date,TrailInspectionDate,TrailInspectionStateDate".Split(',').ToList();
            List<string> trailerRequired = "TrailStartDate,TrailType,TrailRegNumber,TrailStateReg,TrailServiceIntervals,TrailTireSize,TrailTireCount".Split(',').ToList();




            // Each query returns the record ID first, a computed Status, then the listed columns,
            // filtered by the escaped _MC. Rows sort with 'Active' before 'InActive' because ASC
            // compares the strings alphabetically.
            string qry_driver = "SELECT DriverID,CASE WHEN EndDate IS NULL OR NOT(EndDate) LIKE '%0%' THEN 'Active' ELSE 'InActive' END AS Status,DriverNumber,FullName,StartDate,EndDate,ExpDate,MedicalCardExpDate,MVR_ExpDate,CDL_Since,DrugClearingHouseDate,CertificationOfViolationsDate,ELD_UserName FROM tblDrivers WHERE MC_Number = '" + escapeSqlValue(_MC) + "' ORDER BY Status ASC,FullName ASC";
            // A truck is 'InActive' only when TrEndDate contains "20", e.g. "2023-04-01"; a NULL
            // end date makes LIKE yield NULL, so IF falls to 'Active'. Last_Maintenance_Date is
            // the newest Date in tblTruckMaintenance for the same MC and truck number under
            // department 1003.
            string qry_truck = "SELECT TruckID,IF(TrEndDate LIKE '%20%', 'InActive', 'Active') AS Status,TrNumber,TrVIN,TrYear,TrMake,TrModel,TrRegistration,TrStateReg,OwnerID,TrStartDate,TrEndDate,TrExpDate,TrInsuredThru,TrServiceIntervals, (SELECT Date FROM tblTruckMaintenance WHERE MC_Number = TrMC AND Truck_Number = TrNumber AND Dept = '1003' ORDER BY Date DESC LIMIT 1) AS Last_Maintenance_Date,TrInspectionDate,TrInspectionStateDate,TrTireSize,TrTireCount,ELD_ID FROM tblTrucks WHERE TrMC = '" + escapeSqlValue(_MC) + "' ORDER BY Status ASC,TrNumber ASC";
            // Trailers use the same latest-maintenance subquery, under department 1004.
            string qry_trailer = "SELECT TrailerID,CASE WHEN TrailEndDate IS NULL OR NOT(TrailEndDate) LIKE '%20%' THEN 'Active' ELSE 'InActive' END AS Status,TrailNumber,TrailVIN,TrailYear,TrailMake,TrailModel,TrailRegNumber,TrailStateReg,OwnerID,TrailStartDate,TrailEndDate,TrailRegExpDate,TrailInsuredThru,TrailServiceIntervals,(SELECT Date FROM tblTruckMaintenance WHERE MC_Number = TrailMC AND Truck_Number = TrailNumber AND Dept = '1004' ORDER BY Date DESC LIMIT 1) AS Last_Maintenance_Date,TrailType,TrailInspectionDate,TrailInspectionStateDate,TrailTireSize,TrailTireCount FROM tblTrailers WHERE TrailMC = '" + escapeSqlValue(_MC) + "' ORDER BY Status ASC,TrailNumber ASC";

            if (whichSelection == "Driver")
            {
                colList = driverNames;
                colIgnoreList = driverNames_dis;
                colListWidth = driverWidth;
                colDateList = driverDates;
                requiredList = driverRequired;
                qry = qry_driver;
            }

            if (whichSelection == "Truck")
            {
                colList = truckNames;
                colIgnoreList = truckNames_dis;
                colListWidth = truckWidth;
                colDateList = truckDates;
                requiredList = truckRequired;
                qry = qry_truck;
            }
            if (whichSelection == "Trailer")
            {
                colList = trailerNames;
                colIgnoreList = trailerNames_dis;
                colListWidth = trailerWidth;
                colDateList = trailerDates;
                requiredList = trailerRequired;
                qry = qry_trailer;
            }


            // Unbinding first clears the previous table's generated columns before the new result
            // is bound.
            dgvSafetyExpirationDates.DataSource = null;
            dgvSafetyExpirationDates.DataSource = DataGet.get_dt(qry);

            // Counts rows whose computed Status is 'Active' for whichever entity is shown: 1 gives
            // "1 Active Truck", 0 or 3 give the plural. The label is set before the column check
            // below, so it updates even when the grid has no columns.
            DataRow[] activeDrivers = ((DataTable)dgvSafetyExpirationDates.DataSource).Select("Status = 'Active'");
            lblSafetyActiveCount.Text = string.Format("{0} Active {1}{2}", activeDrivers.Count(), whichSelection,
                activeDrivers.Count() == 1 ? "" : "s");

            if (dgvSafetyExpirationDates.Columns.Count < 1)
            { return; }

            dgvSafetyExpirationDates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Column 0 is the record ID each query selects first (DriverID, TruckID or TrailerID);
            // hiding it also keeps it out of the visible-column loop below.
            dgvSafetyExpirationDates.Columns[0].Visible = false;
            dgvSafetyExpirationDates.AllowUserToAddRows = false;

            dgvSafetyExpirationDates.BackgroundColor = Color.LightSkyBlue;
            dgvSafetyExpirationDates.AllowUserToAddRows = false;
            dgvSafetyExpirationDates.AllowUserToOrderColumns = false;
            dgvSafetyExpirationDates.AllowUserToResizeColumns = false;
            dgvSafetyExpirationDates.AllowUserToResizeRows = false;
            dgvSafetyExpirationDates.RowHeadersVisible = false;

            // DateTime.Today has no time part, so the day differences below count from midnight.
            DateTime presentDateTime = DateTime.Today;

            dgvSafetyExpirationDates.DefaultCellStyle.BackColor = Color.LightSkyBlue;

            // Names repeat across entities, which Contains tolerates; every visible column not
            // listed, including the date columns, stays editable.
            List<string> readOnlyColnames = "Status,DriverNumber,FullName,StartDate,Status,TrNumber,TrVIN,TrYear,OwnerID,TrStartDate,Last_Maintenance_Date,Status,TrailNumber,TrailVIN,TrailYear,OwnerID,TrailStartDate,Last_Maintenance_Date".Split(',').ToList();

            foreach (DataGridViewColumn dgvCol in dgvSafetyExpirationDates.Columns)
            {
                if (dgvCol.Visible)
                {
                    if (readOnlyColnames.Contains(dgvCol.Name))
                    {
                        dgvCol.ReadOnly = true;
                    }
                    else
                    {
                        dgvCol.ReadOnly = false;
                    }

                    // Matching is by name, so query column order does not matter. Status sits at
                    // index 0 and therefore takes the else branch, getting weight 55 and keeping
                    // its own header; columns absent from colList also get 55.
                    if (colList.IndexOf(dgvCol.Name) > 0)
                    {
                        dgvCol.FillWeight = colListWidth[colList.IndexOf(dgvCol.Name)];
                        dgvCol.HeaderText = colIgnoreList[colList.IndexOf(dgvCol.Name)];
                    }
                    else
                    {
                        dgvCol.FillWeight = 55;
                    }
                }
            }


            // Inactive rows only get a gray background; the date and required checks run for every
            // other row.
            foreach (DataGridViewRow row in dgvSafetyExpirationDates.Rows)
            {
                // In case we've added a final 'Add new per' row
                if (row.IsNewRow) { continue; }

                // Status comes from the SQL CASE or IF, so it always holds 'Active' or 'InActive'.
                if (row.Cells["Status"].Value.ToString().ToLower() != "inactive")
                {
                    row.DefaultCellStyle.BackColor = Color.LightSkyBlue;

                    // Each name in colDateList and requiredList must be a column of the result,
                    // because cells are looked up by name. A NULL date reads as DBNull, whose
                    // ToString is empty, so it lands in the red branch at the bottom.
                    foreach (string datesToCheck in colDateList)
                    {
                        if (!string.IsNullOrWhiteSpace(row.Cells[datesToCheck].Value.ToString()))
                        {
                            DateTime cellDateTime;
                            if (DateTime.TryParse(row.Cells[datesToCheck].Value.ToString(), out cellDateTime))
                            {
                                var daysRemainingCheck = (cellDateTime.Subtract(presentDateTime)).TotalDays;
                                var daysSinceCheck = (presentDateTime.Subtract(cellDateTime)).TotalDays;

                                // Last_Maintenance_Date measures age, not time left: 20 days ago
                                // stays blue, 35 days ago turns orange, and 40 or more turns red.
                                // A future maintenance date gives a negative age and stays blue.
                                if (datesToCheck == "Last_Maintenance_Date")
                                {
                                    if (daysSinceCheck <= 30)
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.LightSkyBlue;
                                    }
                                    else if (daysSinceCheck > 30 && daysSinceCheck < 40)
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.Orange;
                                    }
                                    else
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    // Other dates measure time left: 45 days ahead stays blue, 10
                                    // days ahead turns orange, and today (0 days) or any past date
                                    // turns red.
                                    if (daysRemainingCheck > 30)
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.LightSkyBlue;
                                    }
                                    else if (daysRemainingCheck < 30 && daysRemainingCheck > 0)
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.Orange;
                                    }
                                    else if (daysRemainingCheck < 1)
                                    {
                                        row.Cells[datesToCheck].Style.BackColor = Color.Red;
                                    }
                                }


                            }
                            else
                            {
                                // A non-empty value that DateTime.TryParse cannot read is treated
                                // like a missing date.
                                row.Cells[datesToCheck].Style.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            row.Cells[datesToCheck].Style.BackColor = Color.Red;
                        }


                        // Any highlighted cell, orange or red, is drawn in bold Segoe UI 10; blue
                        // cells take the style font of the row's first cell instead.
                        if (row.Cells[datesToCheck].Style.BackColor != Color.LightSkyBlue)
                        {
                            row.Cells[datesToCheck].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        }
                        else
                        {
                            row.Cells[datesToCheck].Style.Font = row.Cells[0].Style.Font;
                        }
                    }

                    // Check if any required fields are not filled
                    foreach (string colsRequired in requiredList)
                    {
                        // Blank names are skipped, so an empty entry in requiredList does no
                        // lookup. A required cell is only ever turned red here; filled cells keep
                        // the color the row or date pass gave them.
                        if (!string.IsNullOrWhiteSpace(
                            colsRequired
                        )) // In case there are no stated required fields
                        {
                            if (string.IsNullOrWhiteSpace(row.Cells[colsRequired].Value.ToString()))
                            {
                                row.Cells[colsRequired].Style.BackColor = Color.Red;
                            }
                        }
                    }
                }
                else if (row.Cells["Status"].Value.ToString().ToLower() == "inactive")
                {
                    row.DefaultCellStyle.BackColor = Color.LightSlateGray;
                }
            }

            // The report covers active drivers, trucks and trailers whatever entity the grid
            // shows, is rebuilt from scratch on each call, and File.WriteAllText overwrites
            // missingDocumentList with it at the end.
            string missingDocs = "MISSING DOCUMENTS.\n\n";
            string mc_filter_docs = escapeSqlValue(_MC);

            // Get ListOfAllDocuments
            string qry_get_allDocs = "SELECT ListItem,Category,Description FROM tblListItems WHERE Category IN('DriverDocs','TruckDocs','TrailerDocs') AND NOT(ListItem) IN('Other') ORDER BY Category ASC, ListItem ASC";
            string qry_get_existingDocs = "SELECT OtherIDNumber,Doc_Title,Doc_Dept FROM tblTestDocs WHERE Doc_MC = '" + mc_filter_docs + "' AND Doc_Dept IN('1002','1003') AND NOT(Doc_Title) IN('Truck Maintenance','Trailer Maintenance','Other','Drug Test - Random','Drug Test') ORDER BY Doc_Dept ASC";
            // Existing documents come from tblTestDocs for this MC in departments 1002 to 1004,
            // leaving out the two maintenance titles; a document counts as present when its
            // OtherIDNumber equals the record number and its title matches.
            qry_get_existingDocs = "SELECT OtherIDNumber,Doc_Title,Doc_Dept FROM tblTestDocs WHERE Doc_MC = '" + mc_filter_docs + "' AND Doc_Dept IN('1002','1003','1004') AND NOT(Doc_Title) IN('Truck Maintenance','Trailer Maintenance') ORDER BY Doc_Dept ASC";

            // Active here means an end date shorter than two characters or NULL, e.g. '' or 'X',
            // which is a different test from the Status used in the grid.
            string qry_get_activeRecord_driver = "SELECT DriverNumber,FullName,CellPhone FROM tblDrivers WHERE MC_Number = '" + mc_filter_docs + "' AND (LENGTH(EndDate) < 2 OR EndDate IS NULL)";
            string qry_get_activeRecord_truck = "SELECT TrNumber,CONCAT(TrYear,' ',TrMake,' ',TrModel) AS Truck FROM tblTrucks WHERE TrMC = '" + mc_filter_docs + "' AND (LENGTH(TrEndDate) < 2 OR TrEndDate IS NULL)";
            string qry_get_activeRecord_trailer = "SELECT TrailNumber,CONCAT(TrailYear,' ',TrailMake,' ',TrailModel) AS Trailer FROM tblTrailers WHERE TrailMC = '" + mc_filter_docs + "' AND (LENGTH(TrailEndDate) < 2 OR TrailEndDate IS NULL)";


            DataTable dt_get_allDocs = DataGet.get_dt(qry_get_allDocs);
            // Collects the catalog items whose Description is "optional" in any letter case; these
            // titles are never reported as missing.
            var get_allDocs = dt_get_allDocs.AsEnumerable().Cast<DataRow>().Where(drr => drr["Description"].ToString().ToLower() == "optional").OrderBy(drr => drr["ListItem"].ToString())
                .Select(drr =>
                new
                {
                    doc_title_name = drr["ListItem"].ToString(),
                    doc_dept = drr["Category"].ToString()
                }
                ).ToList();
            DataTable dt_get_existingDocs = DataGet.get_dt(qry_get_existingDocs);


            DataTable dt_get_activeDrivers = DataGet.get_dt(qry_get_activeRecord_driver);

            DataTable dt_get_activeTrucks = DataGet.get_dt(qry_get_activeRecord_truck);
            DataTable dt_get_activeTrailers = DataGet.get_dt(qry_get_activeRecord_trailer);

            // For each active driver, a header line "DRIVER: number - name" is written, then one
            // line per required title not on file, then a separator; a record with nothing missing
            // still gets its header and separator.
            foreach (DataRow drRow in dt_get_activeDrivers.AsEnumerable())
            {
                string driverNumber = drRow["DriverNumber"].ToString();
                string doc_dept_name = "DriverDocs";
                missingDocs = missingDocs + "DRIVER: " + driverNumber + " - " + drRow["FullName"].ToString() + "\n\n";

                // The category values are constants, so this filter needs no escaping, unlike the
                // numbers and titles below, whose single quotes are doubled as DataTable.Select
                // expressions require.
                foreach (DataRow drDoc in dt_get_allDocs.Select("Category = '" + doc_dept_name + "'"))
                {
                    string doc_title = drDoc["ListItem"].ToString();

                    // A title is missing only when it is not optional for this category and no
                    // existing document matches both the record number and the title.
                    if (get_allDocs.Where(a => a.doc_title_name == doc_title && a.doc_dept == doc_dept_name).ToList().Count < 1
                        && dt_get_existingDocs.Select("OtherIDNumber = '" + driverNumber.Replace("'", "''") + "' AND Doc_Title = '" + doc_title.Replace("'", "''") + "'").Count() < 1)
                    {
                        missingDocs = missingDocs + doc_title + "\n";
                    }
                }
                missingDocs = missingDocs + "\n*****    *****\n\n";
            }

            // Trucks follow the same pattern with "TRUCK:" headers and TruckDocs titles; CONCAT
            // yields NULL if year, make or model is NULL, and that DBNull prints as an empty
            // description.
            foreach (DataRow drRow in dt_get_activeTrucks.AsEnumerable())
            {
                string truckNumber = drRow["TrNumber"].ToString();
                string doc_dept_name = "TruckDocs";
                missingDocs = missingDocs + "TRUCK: " + truckNumber + " - " + drRow["Truck"].ToString() + "\n\n";

                foreach (DataRow drDoc in dt_get_allDocs.Select("Category = '" + doc_dept_name + "'"))
                {
                    string doc_title = drDoc["ListItem"].ToString();


                    if (get_allDocs.Where(a => a.doc_title_name == doc_title && a.doc_dept == doc_dept_name).ToList().Count < 1
                        && dt_get_existingDocs.Select("OtherIDNumber = '" + truckNumber.Replace("'", "''") + "' AND Doc_Title = '" + doc_title.Replace("'", "''") + "'").Count() < 1)
                    {
                        missingDocs = missingDocs + doc_title + "\n";
                    }
                }
                missingDocs = missingDocs + "\n*****    *****\n\n";
            }

            // Trailers repeat it with "TRAILER:" headers and TrailerDocs titles.
            foreach (DataRow drRow in dt_get_activeTrailers.AsEnumerable())
            {
                string trailerNumber = drRow["TrailNumber"].ToString();
                string doc_dept_name = "TrailerDocs";
                missingDocs = missingDocs + "TRAILER: " + trailerNumber + " - " + drRow["Trailer"].ToString() + "\n\n";

                foreach (DataRow drDoc in dt_get_allDocs.Select("Category = '" + doc_dept_name + "'"))
                {
                    string doc_title = drDoc["ListItem"].ToString();


                    if (get_allDocs.Where(a => a.doc_title_name == doc_title && a.doc_dept == doc_dept_name).ToList().Count < 1
                        && dt_get_existingDocs.Select("OtherIDNumber = '" + trailerNumber.Replace("'", "''") + "' AND Doc_Title = '" + doc_title.Replace("'", "''") + "'").Count() < 1)
                    {
                        missingDocs = missingDocs + doc_title + "\n";
                    }
                }
                missingDocs = missingDocs + "\n*****    *****\n\n";
            }


            // Write text to file

            File.WriteAllText(missingDocumentList, missingDocs);

        }
        #endregion

        #region view search list

        /// <summary>
        /// Opens the report last written by getStatsAndInfo; when the file does not exist yet, the
        /// click does nothing.
        /// </summary>
        private void btnViewMissingDocumentList_Click(object sender, EventArgs e)
        {
            if (File.Exists(missingDocumentList))
            {
                Helper.openWithShell(missingDocumentList);
            }
        }
        #endregion


        #region btn_add_new_document
        private void btnSafetyAddNewDocument_Click(object sender, EventArgs e)
        {
            var thisValue = "";
            var dept_number = "";
            thisValue = cmbSafetyExpirationDates.Text.Trim('s');


            // "Driver" maps to 1002, "Truck" to 1003 and "Trailer" to 1004; any other text leaves
            // the code empty, so the drop-down options passed on stay an empty list.
            if (thisValue == "Driver")
            {
                dept_number = "1002";
            }
            else if (thisValue == "Truck")
            {
                dept_number = "1003";
            }
            else if (thisValue == "Trailer")
            {
                dept_number = "1004";
            }

            DataTable dt_listItems = new DataTable();
            try
            {
                // A throw from the first read is swallowed and leaves the empty table; then, or
                // when it returned no rows, ListItems is fetched with getTablesFromDB and read
                // again, this time without a catch.
                dt_listItems = DataGet.getTableData("ListItems");
            }
            catch { }
            if (dt_listItems.Rows.Count < 1)
            {
                DataGet.getTablesFromDB("ListItems");
                dt_listItems = DataGet.getTableData("ListItems");
            }
            // Each list holds every item of its category sorted by name; no Description or 'Other'
            // filter applies here, unlike the report query.
            List<string> driverDropDown1 = dt_listItems.AsEnumerable()
                .Where(dt => dt["Category"].ToString() == "DriverDocs").OrderBy(dt => dt["ListItem"].ToString())
                .Select(dt => dt["ListItem"].ToString()).ToList();
            List<string> truckDropDown1 = dt_listItems.AsEnumerable()
                .Where(dt => dt["Category"].ToString() == "TruckDocs").OrderBy(dt => dt["ListItem"].ToString())
                .Select(dt => dt["ListItem"].ToString()).ToList();
            List<string> trailerDropDown1 = dt_listItems.AsEnumerable()
               .Where(dt => dt["Category"].ToString() == "TrailerDocs").OrderBy(dt => dt["ListItem"].ToString())
               .Select(dt => dt["ListItem"].ToString()).ToList();

            // Nothing happens without a selected cell. The number comes from the row of the first
            // selected cell; each entity's query has only one of the three number columns, so one
            // branch assigns.
            if (dgvSafetyExpirationDates.SelectedCells.Count > 0)
            {
                var this_id_value = "";
                if (dgvSafetyExpirationDates.Columns.Contains("DriverNumber"))
                {
                    this_id_value = dgvSafetyExpirationDates["DriverNumber", dgvSafetyExpirationDates.SelectedCells[0].RowIndex].Value.ToString();
                }
                if (dgvSafetyExpirationDates.Columns.Contains("TrNumber"))
                {
                    this_id_value = dgvSafetyExpirationDates["TrNumber", dgvSafetyExpirationDates.SelectedCells[0].RowIndex].Value.ToString();
                }
                if (dgvSafetyExpirationDates.Columns.Contains("TrailNumber"))
                {
                    this_id_value = dgvSafetyExpirationDates["TrailNumber", dgvSafetyExpirationDates.SelectedCells[0].RowIndex].Value.ToString();
                }

                var dept_number_selected = dept_number;
                string dept_name_selected = thisValue;

                List<string> dropDownOptions_get = new List<string>();

                // Options follow the department code from the combo text, not the grid's columns,
                // so the combo and the loaded grid must refer to the same entity.
                if (dept_number == "1002")
                {
                    dropDownOptions_get = driverDropDown1;
                }
                if (dept_number == "1003")
                {
                    dropDownOptions_get = truckDropDown1;
                }
                if (dept_number == "1004")
                {
                    dropDownOptions_get = trailerDropDown1;
                }


                SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocument(new ManageDocuments.documentDisplaySetup()
                {
                    id_number = this_id_value,
                    deptNumber = dept_number_selected,
                    deptName = dept_name_selected,
                    dropDownOptions = dropDownOptions_get,
                    showDocSelectionControls = "Yes",
                    isNewRateCon = "No"
                });
            }
        }
        #endregion

        #region btn_add_new_maintenance
        private void btnSafetyAddNewMaintenance_Click(object sender, EventArgs e)
        {
            var thisValue = cmbSafetyExpirationDates.Text.Trim('s');
            var id_number = "";
            var rowIndex = 0;

            // Prefers the first selected cell's row; if SelectedCells is empty the indexing throws
            // and the first selected row is used, which throws in turn when no row is selected
            // either.
            try { rowIndex = dgvSafetyExpirationDates.SelectedCells[0].RowIndex; } catch { rowIndex = dgvSafetyExpirationDates.SelectedRows[0].Index; }

            // Only trucks and trailers have maintenance records, so a driver selection returns
            // before any dialog opens.
            if (thisValue == "Truck")
            {
                id_number = dgvSafetyExpirationDates["TrNumber", rowIndex].Value.ToString();
            }
            else if (thisValue == "Trailer")
            {
                id_number = dgvSafetyExpirationDates["TrailNumber", rowIndex].Value.ToString();
            }
            else
            {
                return;
            }


            frmMaintenanceInput.newVehicleMaintenanceDocument = "";
            // Launch frmMaintenanceInput
            ManageDocuments.documentDisplaySetup mds = new ManageDocuments.documentDisplaySetup();
            // thisValue is already trimmed, so this Trim changes nothing; the code is 1003 for
            // "Truck" and 1004 otherwise, which here can only be "Trailer".
            mds.deptName = thisValue.Trim('s');
            mds.deptNumber = (thisValue == "Truck" ? "1003" : "1004");
            mds.showDeleteButton = "No";
            mds.showDocSelectionControls = "No";
            mds.id_number = id_number;
            mds.docTitle = "Maintenance Document";
            ManageDocuments.getNewDocument(mds);
            // Reads the stored document's name that getNewDocument left in the shared static setup.
            // This must happen after that call returns.
            frmMaintenanceInput.newVehicleMaintenanceDocument = ManageDocuments.document_display_setup.file_path;
            // All three static values are in place before frmMaintenanceInput is constructed and
            // shown.
            frmMaintenanceInput.newVehicleMaintenanceNumber = id_number;
            frmMaintenanceInput.newVehicleMaintenanceIsTruckOrTrailer = thisValue;

            frmMaintenanceInput fmi = new frmMaintenanceInput();
            fmi.Show();
        }
        #endregion

        #region change dropdown selection
        /// <summary>
        /// Clears both detail grids and replaces SafetyExpirationDates_update_qry_qry with an empty
        /// list, dropping whatever was gathered for the previous selection.
        /// </summary>
        private void cmbSafetyExpirationDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvSafetyMemberDocuments.DataSource = null;
            dgvSafetyMemberDocumentsMaintenance.DataSource = null;

            SafetyExpirationDates_update_qry_qry = new List<string>();

            // Requires the grid to already have columns. This means the first load must come from
            // elsewhere, for example at startup.
            if (!string.IsNullOrWhiteSpace(cmbSafetyExpirationDates.Text) && dgvSafetyExpirationDates.Columns.Count > 0)
            {
                // During startup the reload is skipped, but the maintenance button's visibility is
                // still updated.
                if (!safetyIsStartingUp)
                {
                    getStatsAndInfo(cmbSafetyExpirationDates.Text);
                }
                // Compares the plural combo text, so the button shows only for exactly "Trucks" or
                // "Trailers".
                if (cmbSafetyExpirationDates.Text == "Trucks" || cmbSafetyExpirationDates.Text == "Trailers")
                {
                    btnSafetyAddNewMaintenance.Visible = true;

                }
                else
                {
                    btnSafetyAddNewMaintenance.Visible = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the maintenance history of one truck or trailer, where whichGroup is the plural
        /// combo text and whichID the vehicle number. The whole body sits in an empty catch, so a
        /// failed read or a missing column leaves the grid as far as it got.
        /// </summary>
        private void getSelectedDeptMantenanceRecordsAndFiles(string whichGroup, string whichID)
        {
            DataTable dt_checks = new DataTable();
            try
            {
                dt_checks = DataGet.getTableData("TruckMaintenance");
                // 1002 remains when whichGroup matches none of the three names.
                var deptNum = "1002";
                if (whichGroup == "Drivers") { deptNum = "1002"; }
                else if (whichGroup == "Trucks") { deptNum = "1003"; }
                else if (whichGroup == "Trailers") { deptNum = "1004"; }

                // Filter for driver
                if (whichGroup == "Drivers")
                {
                    dgvSafetyMemberDocumentsMaintenance.DataSource = null;
                    return;
                }
                // Filters the TruckMaintenance table to one vehicle number and department and
                // sorts newest first, e.g. truck "12" under 1003 shows only that truck's rows.
                dgvSafetyMemberDocumentsMaintenance.DataSource = new DataView(dt_checks, "Truck_Number = '" + whichID + "' AND Dept = '" + deptNum + "'", "Date DESC", DataViewRowState.CurrentRows);
                // C2 uses the current culture's currency symbol with two decimals, and the cells
                // are right-aligned.
                dgvSafetyMemberDocumentsMaintenance.Columns["Amount_Paid"].DefaultCellStyle.Format = "C2";
                dgvSafetyMemberDocumentsMaintenance.Columns["Amount_Paid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Columns named here are hidden; every other column gets its underscores turned
                // into line breaks, e.g. "Amount_Paid" shows as "Amount" over "Paid".
                List<string> colList = "MaintenanceID,Truck_Number,Document,MC_Number,submissionDate,submittedBy,Dept,ChartOfAccNumber".Split(',').ToList();
                List<int> colListWidth = new List<int>() { 30, 30, 154, 264, 84, 59, 28, 28 };
                // counter starts at -1 so the first visible column takes colListWidth[0]; weights
                // go to the non-hidden columns in grid order, so colListWidth needs one entry per
                // such column or the index throws into the empty catch.
                int counter = -1;
                foreach (DataGridViewColumn dgvCol in dgvSafetyMemberDocumentsMaintenance.Columns)
                {
                    if (colList.Contains(dgvCol.Name))
                    {
                        dgvCol.Visible = false;
                    }
                    else
                    {
                        counter++;
                        dgvCol.HeaderText = dgvCol.HeaderText.Replace("_", "\n");
                        dgvCol.FillWeight = colListWidth[counter];
                    }
                }
            }
            catch { }
        }
    }
}
