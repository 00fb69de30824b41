/*
 * Runs the safety expiration-dates screen: a grid of drivers, trucks or trailers chosen by
 * cmbSafetyExpirationDates, document panels for the clicked record, and a bulk text-notice sender.
 * CellEndEdit normalizes each edited cell. CellValueChanged then turns each changed value into an
 * update keyed by the row's ID and queues it. The update button works through that queue, reloads
 * the cached table, refreshes the grid and empties the queue. Clicking a cell either rewrites a
 * driver status field at once or fills the document grids through getClickInfoDisplay; rows in
 * those grids open in ManageDocuments. Most handlers read the combo text to pick the table, the
 * key column and the department number ("1002", "1003" or "1004").
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        private System.Windows.Forms.Label lblLastInspections;
        private System.Windows.Forms.Label lblDocumentDept;
        private System.Windows.Forms.Label lblSafetyDriverMissingDocuments;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btnSafetySaveRecord;
        private System.Windows.Forms.DataGridView dgvSafetyMemberDocumentsMaintenance;
        private System.Windows.Forms.DataGridView dgvSafetyExpirationDates;
        private System.Windows.Forms.DataGridView dgvSafetyMemberDocuments;
        private System.Windows.Forms.ComboBox cmbSafetyExpirationDates;
        private System.Windows.Forms.Label label451;
        private System.Windows.Forms.Label label428;

        /// <summary>
        /// Columns whose text is only trimmed and keeps its case, both when edited and when queued
        /// for update. Every other column is upper-cased.
        /// </summary>
        private List<string> noUpperCaseColumnsForUpdateQry = new List<string>();

        /// <summary>
        /// Columns that trigger the service-interval message in the DataError handler. Any other
        /// column gets its bad value cleared without a message.
        /// </summary>
        private List<string> intColumns = "FuelCapacity,MilesConsumed,Distance".Split(',').ToList();
        /// <summary>
        /// Pending updates, one per changed cell value, added by CellValueChanged in edit order. If
        /// the same cell is edited twice, both entries stay in the queue. The update button
        /// replaces the list with a new one after each run, even when the run fails.
        /// </summary>
        List<updateData.getUpdateInsertSQL> SafetyExpirationDates_update_qry_qry_class = new List<updateData.getUpdateInsertSQL>();

        /// <summary>
        /// Returns DBNull instead of a display string when the formatted date equals 01/01/0001. A
        /// cell bound this way then shows as empty rather than as that date.
        /// </summary>
        private object isDate_(string dateToEvaluate)
        {
            string datestring = format.dateFormat_to_display(dateToEvaluate);
            if (datestring == "01/01/0001")
            {
                return DBNull.Value;
            }
            return datestring;
        }

        /// <summary>
        /// Normalizes a cell after editing. Date columns go through isDate_, service-interval
        /// columns must be digits only, and all other text is trimmed and, unless exempted,
        /// upper-cased. Setting Value here can raise CellValueChanged again, which queues the
        /// normalized value as well.
        /// </summary>
        private void dgvSafetyExpirationDates_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The three date lists cover the driver, truck and trailer views. A column name
                // found in any of them is treated as a date, whichever view is showing.
                var dateColsList = "StartDate,EndDate,ExpDate,MedicalCardExpDate,MVR_ExpDate,DrugClearingHouseDate,CertificationOfViolationsDate".Split(',').ToList();
                var dateColsListTr = "TrStartDate,TrEndDate,TrExpDate,TrInsuredThru,Last_Maintenance_Date,TrInspectionDate,TrInspectionStateDate".Split(',').ToList();
                var dateColsListTrailer = "TrailStartDate,TrailEndDate,TrailRegExpDate,TrailInsuredThru,Last_Maintenance_Date,TrailInspectionDate,TrailInspectionStateDate".Split(',').ToList();
                var intColsList = "TrServiceIntervals,TrailServiceIntervals".Split(',').ToList();

                string currColName = dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name;
                string currColValue = dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (dateColsList.Contains(currColName) || dateColsListTr.Contains(currColName) || dateColsListTrailer.Contains(currColName))
                {
                    //dates
                    try
                    {
                        // Any exception while formatting is swallowed, so the cell keeps whatever
                        // value it had.
                        dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value = isDate_(dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString());
                    }
                    catch
                    {

                    }
                }
                else if (intColsList.Contains(currColName))
                {
                    //ints
                    if (!currColValue.All(Char.IsDigit))
                    {
                        dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
                        return;
                    }
                }
                else
                {
                    if (noUpperCaseColumnsForUpdateQry.Contains(currColName))
                    {
                        dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value = dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();
                        return;
                    }
                    dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value = dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().ToUpper().Trim();
                }
            }
        }

        /// <summary>
        /// Fires when the grid cannot store the typed value in the bound column. The cell is always
        /// reset to DBNull, so the bad input is discarded rather than kept.
        /// </summary>
        private void dgvSafetyExpirationDates_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string currColName = dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name;
            if (intColumns.Contains(currColName))
            {
                showAlert.msg_Info("Please enter the number of miles in-between services.\nWe recommend that you enter miles between 10,000 and 25,000, or leave this entry empty.", "Vehicle Maintenance Service Interval");
            }
            dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
        }

        /// <summary>
        /// Builds one pending update for the changed cell. The update carries the row's key column
        /// and the edited column, with the key value first. It is only queued here; nothing is
        /// written until the update button is pressed.
        /// </summary>
        private void dgvSafetyExpirationDates_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            string s_ = cmbSafetyExpirationDates.Text;
            string tableName = "";
            string colName = "";
            string colValue = "";
            string id_Column_name = "";
            string t_id_number = "";
            // The combo text must be one of the three values. The key column name chosen here is
            // also used to read the ID cell further down.
            if (s_ == "Drivers")
            {
                tableName = "tblDrivers";
                id_Column_name = "DriverID";
            }
            else if (s_ == "Trucks")
            {
                tableName = "tblTrucks";
                id_Column_name = "TruckID";
            }
            else if (s_ == "Trailers")
            {
                tableName = "tblTrailers";
                id_Column_name = "TrailerID";
            }
            colName = dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name;
            if (noUpperCaseColumnsForUpdateQry.Contains(colName))
            {
                colValue = dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();
            }
            else
            {
                colValue = dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().ToUpper().Trim();
            }

            // The row's ID comes from the key column of the same grid row, so that column must be
            // present in the grid.
            t_id_number = dgvSafetyExpirationDates[id_Column_name, e.RowIndex].Value.ToString();

            DateTime dt;
            // Text that parses as a date later than 1920-01-01 is stored in ISO form. For example,
            // "3/5/2024" becomes "2024-03-05". Dates on or before that cutoff, and non-dates, keep
            // their original text.
            if (DateTime.TryParse(colValue, out dt))
            {
                if (dt > new DateTime(1920, 01, 01))
                {
                    colValue = dt.ToString("yyyy-MM-dd");
                }
            }

            updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
            theSqlClass.fieldsCommaSeparated = (id_Column_name + "," + colName);
            theSqlClass.table_name = tableName;
            theSqlClass.table_key_id_fieldName = id_Column_name;
            // A blank or whitespace value is queued as null rather than as an empty string.
            theSqlClass.value_list = new List<object>() { t_id_number, (string.IsNullOrWhiteSpace(colValue) ? null : colValue) };

            SafetyExpirationDates_update_qry_qry_class.Add(theSqlClass);
        }

        /// <summary>
        /// Does nothing when no edits are queued. Otherwise it shows the processing counter and
        /// reads last_id_entered from each queued entry. It then reloads the cached table named by
        /// the combo text and re-runs the combo's selection handler so the grid shows the stored
        /// data.
        /// </summary>
        private void btnSafetyExpirationDatesUpdateData_Click(object sender, EventArgs e)
        {
            string s_ = cmbSafetyExpirationDates.Text;
            if (SafetyExpirationDates_update_qry_qry_class.Count > 0)
            {
                try
                {
                    showAlert.getProcessingCounter("Updating " + s_, "Updating, please wait...", 500);
                    foreach (updateData.getUpdateInsertSQL theSqlClass in SafetyExpirationDates_update_qry_qry_class)
                    {
                        long last_id_entered = theSqlClass.last_id_entered;
                    }


                    if (s_ == "Drivers")
                    {
                        getData.getTablesFromDB("Drivers", null, "");
                    }
                    else if (s_ == "Trucks")
                    {
                        getData.getTablesFromDB("Trucks", null, "");
                    }
                    else if (s_ == "Trailers")
                    {
                        getData.getTablesFromDB("Trailers", null, "");
                    }
                    // Passing null as the event args is enough for the selection handler to
                    // rebuild the grid for the current combo text.
                    cmbSafetyExpirationDates_SelectedIndexChanged(cmbSafetyExpirationDates, null);
                }
                catch
                {

                }
                finally
                {
                    frmProcessCounter.processingStatement = "";
                    SafetyExpirationDates_update_qry_qry_class = new List<updateData.getUpdateInsertSQL>();
                }
            }
        }

        /// <summary>
        /// Dispatches a cell click by view and column. In the truck and trailer views it opens the
        /// unit's documents. In the driver view, four status columns are rewritten directly in the
        /// database, the Teletrack column goes to its own handler, and any other column opens the
        /// driver's documents.
        /// </summary>
        private async void dgvSafetyExpirationDates_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                string s_ = cmbSafetyExpirationDates.Text;
                var selRow = dgvSafetyExpirationDates.Rows[e.RowIndex];

                // Only grids that have a View_Maintenance column respond to clicks in the truck
                // and trailer views.
                bool cardView = dgvSafetyExpirationDates.Columns.Contains("View_Maintenance");
                if (s_ != "Drivers")
                {
                    // the column "View_Maintenance" is for truck and trailer maintenance...
                    if (!cardView)
                    {
                        return;
                    }
                    else
                    {
                        try
                        {
                            // getClickInfoDisplay resets its first two arguments from the combo
                            // text, so only the unit number passed third affects what it shows.
                            dgvSafetyMemberDocumentsMaintenance.DataSource = null;
                            // The ID cell name follows the combo text: "Trucks" gives "TrNumber"
                            // and "Trailers" gives "TrailNumber".
                            getClickInfoDisplay(s_, dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Description" || dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Truck_Number" || dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Truck_Number" ? "View_Maintenance_" : "", selRow.Cells[s_ == "Trucks" ? "TrNumber" : "TrailNumber"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else if (dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "MVR")
                {
                    // Each status column works as a toggle. A blank cell is filled with "SENT TO
                    // MC AT " plus the time (for example, "SENT TO MC AT 02:15 PM"), and a filled
                    // cell is reset to an empty string. The value is written straight away through
                    // applyChanges for the row's DriverID, bypassing the queue.
                    if (dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim() == "")
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "MVR";
                        theSqlClass.value_list = new List<object>() { "SENT TO MC AT " + DateTime.Now.ToString("hh:mm tt") };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                    else
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "MVR";
                        theSqlClass.value_list = new List<object>() { "" };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                }
                else if (dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "DrugClearingHouse")
                {
                    if (dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim() == "")
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "DrugClearingHouse";
                        theSqlClass.value_list = new List<object>() { "SENT TO MC AT " + DateTime.Now.ToString("hh:mm tt") };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                    else
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "DrugClearingHouse";
                        theSqlClass.value_list = new List<object>() { "" };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                }
                else if (dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "ROAD_TEST_MADE")
                {
                    if (dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim() == "")
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "ROAD_TEST_MADE";
                        theSqlClass.value_list = new List<object>() { "SENT TO MC AT " + DateTime.Now.ToString("hh:mm tt") };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                    else
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "ROAD_TEST_MADE";
                        theSqlClass.value_list = new List<object>() { "" };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                }
                else if (dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "CertOfViolations")
                {
                    // Same toggle as above, but the stamp reads "OBTAINED AT" plus the time.
                    if (dgvSafetyExpirationDates[e.ColumnIndex, e.RowIndex].Value.ToString().Trim() == "")
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "CertOfViolations";
                        theSqlClass.value_list = new List<object>() { "OBTAINED AT " + DateTime.Now.ToString("hh:mm tt") };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                    else
                    {
                        updateData.getUpdateInsertSQL theSqlClass = new updateData.getUpdateInsertSQL();
                        theSqlClass.fieldsCommaSeparated = "CertOfViolations";
                        theSqlClass.value_list = new List<object>() { "" };
                        string s = theSqlClass.applyChanges(dgvSafetyExpirationDates.Rows[e.RowIndex].Cells["DriverID"].Value.ToString());
                    }
                }
                else if (dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "TeletrackDriverCode")
                {
                    cellClick_Teletrack(selRow.Cells["DriverID"].Value.ToString(), e.RowIndex);
                }
                else
                {
                    // Trim removes the 's' characters from both ends of the combo text, so
                    // "Drivers" gives the cell name "DriverNumber".
                    getClickInfoDisplay(s_, dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Description" || dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Truck_Number" || dgvSafetyExpirationDates.Columns[e.ColumnIndex].Name == "Truck_Number" ? "View_Maintenance_" : "", selRow.Cells[s_.Trim(new char[] { 's' }) + "Number"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Fills the document panels for one unit. It shows the unit and its driver in the two
        /// orange labels and lists the unit's stored documents with their full paths. It loads
        /// maintenance records through getSelectedDeptMantenanceRecordsAndFiles and, for drivers,
        /// lists required documents that have not been uploaded. Only updateID_ is used; the other
        /// two parameters are overwritten from the combo text.
        /// </summary>
        private void getClickInfoDisplay(string _category, string dDept, string updateID_)
        {
            DataTable dtb = getData.getTableData("Safety_Documents_All");
            DataTable dtb2 = getData.getTableData("ListItems");
            DataTable dtb3 = getData.getTableData("Drivers");
            DataTable dtb4 = getData.getTableData("Loads");

            // Every DriverDocs list item, sorted by name. Each title found among the unit's
            // documents is removed later, and what remains is shown as missing.
            List<string> listItems_driverDocs = dtb2.Rows.Cast<DataRow>().Where(drr => drr["Category"].ToString() == "DriverDocs").OrderBy(drr => drr["ListItem"].ToString()).Select(drr => drr["ListItem"].ToString()).ToList();
            // DriverDocs items whose Description is "optional" (compared in lower case). They are
            // taken out of the missing list, so they are never reported as missing.
            List<string> listItems_driverDocs_optional = dtb2.Rows.Cast<DataRow>().Where(drr => drr["Category"].ToString() == "DriverDocs" && drr["Description"].ToString().ToLower() == "optional").OrderBy(drr => drr["ListItem"].ToString()).Select(drr => drr["ListItem"].ToString()).ToList();
            lblLastInspections.Text = "";

            switch (cmbSafetyExpirationDates.Text)
            {
                case "Drivers":
                    _category = "DriverDocs";
                    dDept = "1002";
                    break;

                case "Trucks":
                    _category = "TruckDocs";
                    dDept = "1003";
                    break;

                case "Trailers":
                    _category = "TrailerDocs";
                    dDept = "1004";
                    break;
            }

            try
            {
                lblSafetyDriverMissingDocuments.Text = "";
                dgvSafetyMemberDocuments.DataSource = null;
                dgvSafetyMemberDocumentsMaintenance.DataSource = null;
                label428.Text = "";
                label451.Text = "";

                label428.Visible = true;
                btnSafetySaveRecord.Visible = false;
                textBox2.Visible = false;

                string drVn = "";

                // The unit number is held in drVn, and updateID_ is cleared.
                drVn = updateID_;
                updateID_ = "";

                label428.Text = cmbSafetyExpirationDates.Text.Trim(new char[] { 's' }) + ": " + drVn;

                label428.BackColor = System.Drawing.Color.Orange;
                label428.ForeColor = System.Drawing.Color.Black;
                label451.BackColor = System.Drawing.Color.Orange;
                label451.ForeColor = System.Drawing.Color.Black;
                label451.Visible = true;

                DataRow[] result = null;
                string driver_id = "";
                if (cmbSafetyExpirationDates.Text == "Drivers")
                {
                    result = dtb3.Select("DriverNumber = '" + drVn + "'");
                }
                else if (cmbSafetyExpirationDates.Text == "Trucks")
                {
                    // For a truck or trailer, the driver shown is LoadDriver1 of the unit's most
                    // recent load, found by sorting on LoadDate descending. If the unit has no
                    // load, indexing throws and is swallowed, driver_id stays "", and the driver
                    // lookup returns no rows.
                    try
                    {
                        driver_id = dtb4.Select("LoadTruck = '" + drVn + "'", "LoadDate DESC")[0]["LoadDriver1"].ToString();
                    }
                    catch { }
                    result = dtb3.Select("DriverNumber = '" + driver_id + "'");
                }
                else if (cmbSafetyExpirationDates.Text == "Trailers")
                {
                    try
                    {
                        driver_id = dtb4.Select("LoadTrailer = '" + drVn + "'", "LoadDate DESC")[0]["LoadDriver1"].ToString();
                    }
                    catch { }
                    result = dtb3.Select("DriverNumber = '" + driver_id + "'");
                }
                try
                {
                    // When no driver row was found, result[0] throws and the catch leaves the
                    // driver label empty, but the panel continues.
                    label451.Text = "Driver#: " + result[0]["DriverNumber"].ToString() + "  Driver: " + result[0]["FullName"].ToString() + "   Phone: " + format.phoneFormat(result[0]["CellPhone"].ToString());
                }
                catch
                {

                }

                dgvSafetyMemberDocuments.DataSource = null;
                dgvSafetyMemberDocumentsMaintenance.DataSource = null;

                string deptID = "1002";
                string category = cmbSafetyExpirationDates.Text;
                string unitNumber = drVn;
                if (category == "Drivers")
                {
                    deptID = "1002";
                }
                else if (category == "Trucks")
                {
                    deptID = "1003";
                }
                else if (category == "Trailers")
                {
                    deptID = "1004";
                }
                // Document files are expected under doc_Destination in a subfolder named after the
                // department number, for example ...\1003\ for trucks.
                string docPath = frmELNEBEX.doc_Destination + "\\" + deptID + "\\";


                // Lists the unit's documents for this department and leaves out the three
                // maintenance titles, which the maintenance grid shows instead.
                var result2 = dtb.Select("OtherIDNumber = '" + unitNumber + "' AND Doc_Dept = '" + deptID + "' AND NOT (Doc_Title) IN('Truck Maintenance','Trailer Maintenance', 'Maintenance Document')");
                DataTable dtb7 = new DataTable();
                dtb7.Columns.Add("Doc_Title", typeof(string));
                dtb7.Columns.Add("Doc_Path", typeof(string));
                foreach (DataRow drr in result2)
                {
                    string docTitle = drr["Doc_Title"].ToString();
                    // Doc_Path holds the full file path and is the second column. The documents
                    // grid's click handler reads the path from column index 1, so the column order
                    // must not change.
                    dtb7.Rows.Add(docTitle, docPath + drr["Doc_Name"].ToString());
                    if (listItems_driverDocs.Contains(docTitle))
                    {
                        listItems_driverDocs.Remove(docTitle);
                    }
                }
                dgvSafetyMemberDocuments.DataSource = dtb7;
                dgvSafetyMemberDocuments.Columns["Doc_Path"].Visible = false;
                dgvSafetyMemberDocuments.Columns["Doc_Title"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvSafetyMemberDocuments.Columns["Doc_Title"].HeaderText = "Document";
                dgvSafetyMemberDocuments.AllowUserToAddRows = false;

                lblDocumentDept.Text = deptID;

                getSelectedDeptMantenanceRecordsAndFiles(category, unitNumber);

                // Worked example for the missing list: required items A, B and C, with B optional
                // and only A uploaded. The label then lists just C.
                if (category == "Drivers")
                {
                    foreach (var item in listItems_driverDocs_optional)
                    {
                        listItems_driverDocs.Remove(item);
                    }

                    lblSafetyDriverMissingDocuments.Text = "MISSING DRIVER DOCUMENTS:  #" + drVn + "\n\n" + string.Join("\n", listItems_driverDocs.ToArray());
                    lblSafetyDriverMissingDocuments.Font = new System.Drawing.Font("Segoe UI", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                    format.controlBackColorAndForeColor(lblSafetyDriverMissingDocuments, "White", "Navy");
                }
            }
            catch
            {
                updateID_ = "";
            }
        }

        /// <summary>
        /// Opens a maintenance document read-only: the viewer gets no delete button and no document
        /// selection controls. The file name is the Document cell with the "_MC-dept-" prefix
        /// removed, placed under doc_Destination in the folder for that row's Dept. For example,
        /// with _MC value M and Dept 1003, "M-1003-oil.pdf" becomes "oil.pdf".
        /// </summary>
        private void dgvSafetyMemberDocumentsMaintenance_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            string docT = "";
            string dDept = dgvSafetyMemberDocumentsMaintenance["Dept", e.RowIndex].Value.ToString();
            string MC_Dept = frmELNEBEX._MC + "-" + dDept + "-";
            string docName = dgvSafetyMemberDocumentsMaintenance["Document", e.RowIndex].Value.ToString().Replace(MC_Dept, "");
            string filename = frmELNEBEX.doc_Destination + "\\" + dDept + "\\" + docName;

            string _category = "Drivers";
            _category = cmbSafetyExpirationDates.Text;

            // The unit number always comes from the Truck_Number column, including in the trailer
            // view.
            string unitNumber = dgvSafetyMemberDocumentsMaintenance["Truck_Number", e.RowIndex].Value.ToString();
            docT = "Maintenance Document";

            ManageDocuments.documentDisplaySetup docDisplaySetup = new ManageDocuments.documentDisplaySetup()
            {
                file_path = filename,
                deptName = _category.Trim(new char[] { 's' }),
                deptNumber = dDept,
                showDeleteButton = "No",
                showDocSelectionControls = "No",
                id_number = unitNumber,
                docTitle = docT
            };

            try
            {
                ManageDocuments.getNewDocument(docDisplaySetup, "");
            }
            catch { }
        }

        /// <summary>
        /// Opens a stored document of the selected unit with delete and rename controls. The rename
        /// drop-down offers the list items of the current department's category.
        /// </summary>
        private void dgvSafetyMemberDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // If the cached ListItems table is empty, the three document categories are loaded
            // directly from tblListItems instead.
            DataTable dtb2 = getData.getTableData("ListItems");
            if (dtb2.Rows.Count < 1)
            {
                dtb2 = getData.get_dt("SELECT * FROM tblListItems WHERE Category IN('DriverDocs','TruckDocs','TrailerDocs')");
            }

            string docT = "";
            string _category = "Drivers";
            string dDept = "1002";
            string dcolname = "DriverNumber";

            _category = cmbSafetyExpirationDates.Text;
            if (_category == "Trucks")
            {
                dDept = "1003";
                dcolname = "TrNumber";
            }
            if (_category == "Trailers")
            {
                dDept = "1004";
                dcolname = "TrailNumber";
            }
            docT = dgvSafetyMemberDocuments["Doc_Title", e.RowIndex].Value.ToString();
            int selRow = 0;
            // The unit is taken from the row of the first selected cell in the expiration grid. If
            // there is no selected cell, indexing throws and the first selected row is used
            // instead.
            try
            {
                selRow = dgvSafetyExpirationDates.SelectedCells[0].RowIndex;
            }
            catch
            {
                selRow = dgvSafetyExpirationDates.SelectedRows[0].Index;
            }
            string SecID = dgvSafetyExpirationDates[dcolname, selRow].Value.ToString();
            // Column 1 is the hidden Doc_Path, which already holds the full path. The "_MC-dept-"
            // prefix is removed wherever it appears in that path.
            string filename = dgvSafetyMemberDocuments[1, e.RowIndex].Value.ToString();
            if (filename.Contains(frmELNEBEX._MC + "-" + dDept + "-"))
            {
                filename = filename.Replace(frmELNEBEX._MC + "-" + dDept + "-", "");
            }

            List<string> listItems_driverDocs = dtb2.AsEnumerable().Where(dt => dt["Category"].ToString() == "DriverDocs").OrderBy(dt => dt["ListItem"].ToString()).Select(dt => dt["ListItem"].ToString()).ToList();
            List<string> listItems_truckDocs = dtb2.AsEnumerable().Where(dt => dt["Category"].ToString() == "TruckDocs").OrderBy(dt => dt["ListItem"].ToString()).Select(dt => dt["ListItem"].ToString()).ToList();
            List<string> listItems_trailDocs = dtb2.AsEnumerable().Where(dt => dt["Category"].ToString() == "TrailerDocs").OrderBy(dt => dt["ListItem"].ToString()).Select(dt => dt["ListItem"].ToString()).ToList();
            List<string> listItems = new List<string>();
            if (dDept == "1002")
            {
                listItems = listItems_driverDocs;
            }
            if (dDept == "1003")
            {
                listItems = listItems_truckDocs;
            }
            if (dDept == "1004")
            {
                listItems = listItems_trailDocs;
            }

            ManageDocuments.documentDisplaySetup docDisplaySetup = new ManageDocuments.documentDisplaySetup()
            {
                file_path = filename,
                deptName = _category.Trim(new char[] { 's' }),
                deptNumber = dDept,
                showDeleteButton = "Yes",
                showDocSelectionControls = "No",
                showDocRenameControls = true,
                dropDownOptions = listItems,
                id_number = SecID,
                docTitle = docT
            };

            try
            {
                ManageDocuments.getNewDocument(docDisplaySetup, "");
            }
            catch { }
        }

        /// <summary>
        /// Text notices to send, reset at the start of each bulk run and read after the background
        /// work completes.
        /// </summary>
        private List<sendTextMessage.sendTextMessageParameters> messages = new List<sendTextMessage.sendTextMessageParameters>();
        /// <summary>
        /// Names of drivers with no text setup. They are merged into the report in the completion
        /// handler, which reads Count without a null check, so this list must be assigned before
        /// that handler runs.
        /// </summary>
        private List<string> notSetupDrivers;

        /// <summary>
        /// Analyses drivers for the range from two days ago to tomorrow on a BackgroundWorker. When
        /// the work completes, it sends each approved non-blank message and logs it to
        /// tblAutoSentEmailsTexts when it has a recipient. It then writes and opens a report of
        /// drivers without a phone provider setup, and finally opens the sent-messages file.
        /// </summary>
        private void btnSendMultipleNotices_Click(object sender, EventArgs e)
        {
            messages = new List<sendTextMessage.sendTextMessageParameters>();
            DateTime rangeDate1 = DateTime.Today.AddDays(-2);
            DateTime rangeDate2 = DateTime.Today.AddDays(1);
            var bgw = new BackgroundWorker();
            bgw.DoWork += (s, ee) => {
                // Both dates are passed as strings made by DateTime.ToString(), so their format
                // follows the current culture.
                getDriverAnalysed(rangeDate1.ToString(), rangeDate2.ToString());
            };
            // RunWorkerCompleted is raised on the thread that started the worker, here the UI
            // thread, so this handler can open files and read form fields.
            bgw.RunWorkerCompleted += (s, ee) => {
                string fileNotSetupPdriverPhone = frmELNEBEX.doc_Destination + @"\textSetupRequired.txt";

                List<string> missingDrivers = new List<string>();
                foreach (sendTextMessage.sendTextMessageParameters _textMessage in messages)
                {
                    if (!string.IsNullOrWhiteSpace(_textMessage.textMessage) && _textMessage.sendingIsApproved)
                    {
                        sendTextMessage tmsg = new sendTextMessage(_textMessage);
                        if (!string.IsNullOrWhiteSpace(_textMessage.thisEmailText.sentTo))
                        {
                            bool last_ID_notSet = false;
                            // A blank AutoSentEmailsTextsID is sent as null in the key position,
                            // and any other value is passed through unchanged.
                            if (string.IsNullOrWhiteSpace(_textMessage.thisEmailText.AutoSentEmailsTextsID))
                            {
                                last_ID_notSet = true;
                            }
                            updateData.insertUpdateSQL(
                       "AutoSentEmailsTextsID,staffID,LoadNumber,sentTo,sentFrom,deptName,deptNumber,emailOrText,subject,bodyMessage,attachments,MC_Number,sentBy",
                       "tblAutoSentEmailsTexts",
                       "AutoSentEmailsTextsID",
                       new List<Object> () { last_ID_notSet ? null : _textMessage.thisEmailText.AutoSentEmailsTextsID, _textMessage.thisEmailText.staffID, _textMessage.thisEmailText.LoadNumber, _textMessage.thisEmailText.sentTo, _textMessage.thisEmailText.sentFrom, _textMessage.thisEmailText.deptName, _textMessage.thisEmailText.deptNumber, _textMessage.thisEmailText.emailOrText, _textMessage.thisEmailText.subject, _textMessage.thisEmailText.bodyMessage, _textMessage.thisEmailText.attachments_to_db, frmELNEBEX._MC, _textMessage.thisEmailText.sentBy }
                                    );
                        }
                    }

                    //if no setup
                    if (_textMessage.textSetupIsMissing)
                    {
                        // Each missing setup is reported as "dept ID#: id   Phone: number".
                        // Identical entries are added only once.
                        var dname = _textMessage.dept + " ID#: " + _textMessage.id_number + "   Phone: " + _textMessage.textTo;
                        if (!missingDrivers.Contains(dname))
                        {
                            missingDrivers.Add(dname);
                        }
                    }
                }

                if (notSetupDrivers.Count > 0)
                {
                    foreach (string driverName in notSetupDrivers)
                    {
                        if (!missingDrivers.Contains(driverName))
                        {
                            missingDrivers.Add(driverName);
                        }
                    }
                }

                //write notSetupDrivers
                if (missingDrivers.Count > 0)
                {
                    // The report is written only when at least one driver lacks setup, and any
                    // earlier file at that path is overwritten. The sent-messages file is opened
                    // in every case.
                    File.WriteAllText(fileNotSetupPdriverPhone, "PHONE PROVIDER NOT SETUP\n\n" + string.Join("\n", missingDrivers.ToArray()));
                    if (File.Exists(fileNotSetupPdriverPhone))
                    {
                        Helper.openWithShell(fileNotSetupPdriverPhone);
                    }
                }
                Helper.openWithShell(sendTextMessage.textMessageSentFile);
            };
            bgw.RunWorkerAsync();
            // Keeps processing UI messages while the worker is busy, so the click handler does not
            // return until the background part has ended.
            while (bgw.IsBusy)
            {
                Application.DoEvents();
            }
        }
    }
}
