/*
 * Backs a fixed-size editing window that switches between two tab sets. The bulk tabs mark a
 * driver's or dispatcher's open loads settled, save year-to-date income adjustments and carrier
 * percentages, and delete pasted lists of invoices or loads. The individual tabs change one load,
 * driver, truck or trailer number, and re-invoice, delete or flag a single load. Lookups build
 * MySQL text from the company value frmELNEBEX._MC and user input passed through sqlValue, run it
 * with getData.get_dt, and show the rows in labels or grids. Leave handlers fill the grids that
 * the settle and delete buttons later read, so those buttons act on whatever rows the last lookup
 * displayed. Slow writes and cache reloads run on a BackgroundWorker while the click handler pumps
 * messages until the worker finishes.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.delete;
using SyneRex.BusinessLogic.invoices;
using SyneRex.DataAccess;
using messages = SyneRex.BusinessLogic.messages;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmQuickEdits : Form
    {
        /// <summary>
        /// Department code for dispatcher settlement. getID_Loads compares against it to switch to
        /// the dispatcher columns, and btnUpdateIncomeAdjustment stores it as the Dept of a tblYTD
        /// row unless label1 reads "Driver".
        /// </summary>
        string dispatchSettleDept = "1015";
        /// <summary>
        /// Department code for driver settlement. It is passed to getID_Loads by the driver settle
        /// grid and written to tblYTD when the income adjustment is for a driver.
        /// </summary>
        string driverSettleDept = "1007";
        public frmQuickEdits()
        {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();

            // Reads the cached Dispatchers table, keeps only rows with a staff number, sorts by
            // first name and copies the result with ToTable. The copy means the computed column
            // added below does not change the shared cache.
            DataTable dispatcherMasterData = new DataView(
            getData.getTableData(dataTableName: "Dispatchers"),
            "NOT sStaffNumber IS NULL",
            "sFirstName ASC",
            DataViewRowState.CurrentRows).ToTable();
            // Guards against adding the computed column twice, since DataTable throws on a
            // duplicate column name. The expression builds text such as "D12 - Ann Lee" from the
            // staff number and the two name columns.
            if (!dispatcherMasterData.Columns.Contains("Display"))
            {
                dispatcherMasterData.Columns.Add("Display", typeof(string), "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName");
            }
            // Clearing DataSource before assigning drops any earlier binding, so DisplayMember and
            // ValueMember are applied to the new table.
            cmbMarkDispatcherSettledID.DataSource = null;
            cmbMarkDispatcherSettledID.DataSource = dispatcherMasterData;
            cmbMarkDispatcherSettledID.DisplayMember = "Display";
            // ValueMember makes SelectedValue return the staff number, which the
            // SelectedIndexChanged handler passes to getID_Loads.
            cmbMarkDispatcherSettledID.ValueMember = "sStaffNumber";

            //Update Driver Income compoments
            DataTable driverMasterData = new DataView(
                    getData.getTableData(dataTableName: "Drivers"),
                    "NOT DriverNumber IS NULL",
                "FullName ASC",
                DataViewRowState.CurrentRows).ToTable();
            // Adds the same kind of computed "Display" column for drivers, for example "104 - John
            // Smith" from DriverNumber and FullName.
            if (!driverMasterData.Columns.Contains("Display"))
            {
                driverMasterData.Columns.Add("Display", typeof(string), "DriverNumber + ' - ' + FullName");
            }
            cmbMarkDriverSettledID.DataSource = null;
            cmbMarkDriverSettledID.DataSource = driverMasterData;
            cmbMarkDriverSettledID.DisplayMember = "Display";
            cmbMarkDriverSettledID.ValueMember = "DriverNumber";
            
            cmbID_Number.DataSource = null;
            // cmbID_Number gets a Copy of the driver table rather than the same instance. Two
            // combo boxes bound to one DataTable share a CurrencyManager in the form's
            // BindingContext, so choosing a driver in one would move the selection in the other.
            cmbID_Number.DataSource = driverMasterData.Copy();
            cmbID_Number.DisplayMember = "Display";
            cmbID_Number.ValueMember = "DriverNumber";

            this.BackColor = frmELNEBEX.lightNavy2;
            // Applies the shared navy and light-gray text theme from frmELNEBEX to each action
            // button. A button left off this list keeps the designer colours.
            foreach (Button btn in new List<Button>{ btnDeleteDisplayedLoads, btnDeleteMultipleInvoices, btnUpdateMarkDriverSettled, btnUpdateMarkDispatcherSettled, btnUpdateIncomeAdjustment, btnUpdatePercentages, btnSaveNewLoadNumber, btnSaveNewTruckNumber, btnSaveNewDriverNumber, btnSaveNewTrailerNumber, btnGetMasterEditor ,btnClose})
            {
                btn.BackColor = frmELNEBEX.lightNavy2;
                btn.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            // Input controls get the shared input background colour returned by
            // frmELNEBEX.inputBackColor().
            foreach (Control ctrl in new List<Control> { cmbMarkDriverSettledID, cmbMarkDispatcherSettledID, cmbID_Number, txtAmount, txtReason, txtPercentage, txtLoadNumberFrom, txtLoadNumberTo, txtDriverNumberFrom, txtDriverNumberTo, txtTruckNumberFrom, txtTruckNumberTo, txtTrailerNumberFrom, txtTrailerNumberTo, txtEditLoadNumber, txtEditInvoiceNumber })
            {
                ctrl.BackColor = frmELNEBEX.inputBackColor();
            }

            //Group Box Colors
            List<GroupBox> groupBoxes = new List<GroupBox>();
            groupBoxes.Add(groupBoxChangeDriverNumber);
            groupBoxes.Add(groupBoxChangeLoadNumber);
            groupBoxes.Add(groupBoxChangeTrailerNumber);
            groupBoxes.Add(groupBoxChangeTruckNumber);
            groupBoxes.Add(groupBoxLoadOrInvoiceToEdit);

            foreach (GroupBox gb in groupBoxes)
            {
                gb.BackColor = frmELNEBEX.lightLightGray2;
            }

            // Local aliases only. The chained assignment below clears the placeholder text that
            // the designer puts in all five info labels, so they start empty until a lookup fills
            // them.
            Label lbl1 = lblLoadInfo;
            Label lbl2 = lblDriverInfo;
            Label lbl3 = lblTruckInfo;

            lbl1.Text =
            lbl2.Text =
            lbl3.Text =
            lblEditLoadInfo.Text =
            lblTrailerInfo.Text = "";

            // The two paste boxes use the inputs_BackColor field rather than the inputBackColor()
            // call used for the other inputs.
            rtxtLoadList.BackColor =
            rtxtInvoiceList.BackColor = frmELNEBEX.inputs_BackColor;

            // The designer starts with Bulk Edit checked, so this change fires the CheckedChanged
            // handlers. Those handlers hide one tab control, show the other and lay the individual
            // tabs over the bulk tabs' area. The form therefore opens on the individual edits.
            radioButtonIndividualEdits.Checked = true;
            radioButtonIndividualEdits.ForeColor = 
            radioButtonBulkEdits.ForeColor = frmELNEBEX.lightLightGrayText;

            //Pass the selected load number to the edits for loads..
            if (!string.IsNullOrWhiteSpace(frmELNEBEX.load_number_for_edit))
            {
                // When the main form has recorded a load number to edit, it is copied into both
                // the change-number "From" box and the other-edits load box. Their Leave handlers
                // then look the load up when focus first leaves them.
                txtLoadNumberFrom.Text = 
                txtEditLoadNumber.Text = frmELNEBEX.load_number_for_edit;
            }

            // Setting the minimum and maximum size to the current size stops the user from
            // resizing the window.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
        }

        /// <summary>
        /// Escapes text for a single-quoted MySQL literal with MySqlHelper.EscapeString. A null
        /// value becomes an empty string, so callers never pass null into the query text.
        /// </summary>
        private static string sqlValue(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Returns the open loads for one driver or dispatcher, with a leading bool "Select" column
        /// that the grid shows as a checkbox. deptNum picks the column set: dispatchSettleDept
        /// switches to LoadDispatcher and the dispatcher settle columns, and any other value uses
        /// LoadDriver1.
        /// </summary>
        private DataTable getID_Loads(string ID_Number, string deptNum)
        {
            DataTable dt = new DataTable();
            string driverNumColumn = "LoadDriver1";
            // A load counts as unsettled when its settle date is null or shorter than 4 characters
            // and its settle address is null or shorter than 3. A row with a date such as
            // "2024-01-05" is therefore treated as settled.
            string notSettledExtraQuery = " AND (LoadDriver1SettleDate IS NULL OR LENGTH(LoadDriver1SettleDate) < 4) AND (LoadDriver1SettleAddress IS NULL OR LENGTH(LoadDriver1SettleAddress) < 3)";
            if (deptNum == dispatchSettleDept)
            {
                notSettledExtraQuery = " AND (LoadDispatcherSettleDate IS NULL OR LENGTH(LoadDispatcherSettleDate) < 4) AND (LoadDispatcherSettleAddress IS NULL OR LENGTH(LoadDispatcherSettleAddress) < 3)";
                driverNumColumn = "LoadDispatcher";
            }
            // Unloading is the last filled stop, because COALESCE returns the first non-null value
            // from Stop12 down to Stop1. For a load with only Stop1 and Stop2 set, Unloading is
            // Stop2. Cancelled loads are left out, and rows are ordered by LoadDate.
            dt = getData.get_dt("SELECT LoadID,LoadDate,LoadNumber,LoadBroker,LoadAmount,Stop1 AS Loading,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1) AS Unloading FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND " + driverNumColumn + " = '" + sqlValue(ID_Number) + "' " + notSettledExtraQuery + " AND Cancelled IS NULL ORDER BY LoadDate ASC");
            if (!dt.Columns.Contains("Select"))
            {
                // The new column starts as DBNull in every row. The settle buttons compare
                // ToString() with "True", and DBNull and unticked false both fail that test, so
                // only ticked rows are selected.
                dt.Columns.Add("Select", typeof(bool));
            }
            // Moves the checkbox to the first grid column. The SQL fixes the order of the other
            // columns.
            dt.Columns["Select"].SetOrdinal(0);

            return dt;
        }

        /// <summary>
        /// Collects the LoadNumber of each ticked row in dataGridView1, asks for the typed "SETTLE"
        /// confirmation, and passes the numbers to makeEdits.settled_Driver1. The grid must already
        /// be bound by cmbMarkDriverSettledID_SelectedIndexChanged, because its DataSource is cast
        /// to a DataTable.
        /// </summary>
        private void btnUpdateMarkDriverSettled_Click(object sender, EventArgs e)
        {
            List<string> loadNumbers = ((DataTable)dataGridView1.DataSource).AsEnumerable().Cast<DataRow>().Where(dr => dr["Select"].ToString() == "True").Select(dr => dr["LoadNumber"].ToString()).ToList();
            
            // Continues only when the dialog's answer_ is "Yes". Any other answer leaves the loads
            // untouched.
            if (messages.showAlert.confirmActionWithResponseData("SETTLE", "Mark As Driver 1 Settled" , "To mark Driver 1 settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here").answer_ != "Yes")
            {
                return;
            }

            makeEdits.settled_Driver1(loadNumbers);
        }

        /// <summary>
        /// Same flow as the driver button, but reads dataGridView2 and calls
        /// makeEdits.settled_Dispatcher.
        /// </summary>
        private void btnUpdateMarkDispatcherSettled_Click(object sender, EventArgs e)
        {
            List<string> loadNumbers = ((DataTable)dataGridView2.DataSource).AsEnumerable().Cast<DataRow>().Where(dr => dr["Select"].ToString() == "True").Select(dr => dr["LoadNumber"].ToString()).ToList();

            if (messages.showAlert.confirmActionWithResponseData("SETTLE", "Mark As Dispatcher Settled", "To mark Dispatcher settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here").answer_ != "Yes")
            {
                return;
            }

            makeEdits.settled_Dispatcher(loadNumbers);
        }

        /// <summary>
        /// Inserts one tblYTD row for the chosen driver or dispatcher, with the amount converted by
        /// format.moneyFormat_to_db. Nothing happens when no entry is selected in cmbID_Number.
        /// </summary>
        private void btnUpdateIncomeAdjustment_Click(object sender, EventArgs e)
        {
            if (cmbID_Number.SelectedValue != null)
            {
                string driverDispatchNumber = cmbID_Number.SelectedValue.ToString();
                string dept = dispatchSettleDept;
                string cat = "Dispatcher Settlement";
                string amnt = format.moneyFormat_to_db(txtAmount.Text);
                string reason = txtReason.Text;

                // The driver or dispatcher choice is read from label1, which
                // rdbDriver_CheckedChanged sets to "Driver" and rdbDispatcher_CheckedChanged sets
                // to "Dispatcher". Any other label text keeps the dispatcher department and
                // category.
                if (label1.Text == "Driver")
                {
                    dept = driverSettleDept;
                    cat = "Driver Settlement";
                }

                // The column list and the value list are matched by position. YTDID gets null,
                // YTDNetPayable gets "0", dateAdjusted gets the current local time as "yyyy-MM-dd
                // HH:mm:ss", and the reason text is stored in SettleDocName.
                updateData.insertUpdateSQL("YTDID,staffID,Dept,Category,YTDAmount,YTDNetPayable,dateAdjusted,MC_Number,SettleDocName",
                    "tblYTD",
                    "YTDID",
                    new List<object> { null, driverDispatchNumber, dept, cat, amnt, "0", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), frmELNEBEX._MC, reason }
                    );
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when either changes, so this handler only acts
        /// when Driver has become the checked one. It rebuilds cmbID_Number from the Drivers cache,
        /// sets label1 to the exact text the income adjustment checks, and resets the percent
        /// caption and its default text.
        /// </summary>
        private void rdbDriver_CheckedChanged(object sender, EventArgs e)
        {
            bool rdbIsChecked = rdbDriver.Checked;
            if (rdbIsChecked)
            {       
                label1.Text = "Driver";
                //Update Driver Income compoments
                DataTable driverMasterData = new DataView(
                getData.getTableData(dataTableName: "Drivers"),
                    "NOT DriverNumber IS NULL",
                "FullName ASC",
                DataViewRowState.CurrentRows).ToTable();
                if (!driverMasterData.Columns.Contains("Display"))
                {
                    driverMasterData.Columns.Add("Display", typeof(string), "DriverNumber + ' - ' + FullName");
                }
                // This binds a fresh table, not the copy made in the constructor, so cmbID_Number
                // stays independent of cmbMarkDriverSettledID after a switch.
                cmbID_Number.DataSource = null;
                cmbID_Number.DataSource = driverMasterData;
                cmbID_Number.DisplayMember = "Display";
                cmbID_Number.ValueMember = "DriverNumber";

                label7.Text = "Update Driver Dispatch Percent";
                txtPercentage.Text = "12.00 %";
            }
        }

        /// <summary>
        /// The dispatcher counterpart. It binds the Dispatchers cache with sStaffNumber as the
        /// value, sets label1 to "Dispatcher" and puts in the dispatcher default percentage text.
        /// </summary>
        private void rdbDispatcher_CheckedChanged(object sender, EventArgs e)
        {
            bool rdbIsChecked = rdbDispatcher.Checked;
            if (rdbIsChecked)
            {
                label1.Text = "Dispatcher";
                DataTable dispatcherMasterData = new DataView(
                getData.getTableData(dataTableName: "Dispatchers"),
                "NOT sStaffNumber IS NULL",
                "sFirstName ASC",
                DataViewRowState.CurrentRows).ToTable();
                if (!dispatcherMasterData.Columns.Contains("Display"))
                {
                    dispatcherMasterData.Columns.Add("Display", typeof(string), "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName");
                }
                cmbID_Number.DataSource = null;
                cmbID_Number.DataSource = dispatcherMasterData;
                cmbID_Number.DisplayMember = "Display";
                cmbID_Number.ValueMember = "sStaffNumber";

                label7.Text = "Update Dispatcher Dispatch Percent";
                txtPercentage.Text = "3.00 %";
            }
        }

        /// <summary>
        /// When a dispatcher is chosen, loads their unsettled loads into dataGridView2 through
        /// getID_Loads and styles the grid. A null SelectedValue, as while the binding is being
        /// reset, leaves the grid as it is.
        /// </summary>
        private void cmbMarkDispatcherSettledID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMarkDispatcherSettledID.SelectedValue != null)
            {
                var dgv = dataGridView2;

                dgv.DataSource = getID_Loads(cmbMarkDispatcherSettledID.SelectedValue.ToString(), dispatchSettleDept);

                // LoadID stays in the bound table but is hidden. Rebinding rebuilds the columns,
                // so the hiding and styling below are redone on every selection.
                if (dgv.Columns.Contains("LoadID"))
                {
                    dgv.Columns["LoadID"].Visible = false;
                }
                dgv.RowHeadersVisible = false;
                // With no new-row line, every grid row is a real DataRow. The settle button relies
                // on this when it reads the Select and LoadNumber cells.
                dgv.AllowUserToAddRows = false;
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.BackColor =
                frmELNEBEX.lightNavy2;

                dgv.ColumnHeadersDefaultCellStyle.ForeColor =
                frmELNEBEX.lightLightGrayText;

                // "C2" shows two-decimal currency in the current culture, for example 1250.5 as
                // $1,250.50 under en-US. It only applies when the column holds numbers.
                if (dgv.Columns.Contains("LoadAmount"))
                {
                    dgv.Columns["LoadAmount"].DefaultCellStyle.Format = "C2";
                }
                if (dgv.Columns.Contains("LoadAmount"))
                {
                    dgv.Columns["LoadAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                if (dgv.Columns.Contains("Select"))
                {
                    dgv.Columns["Select"].DefaultCellStyle.BackColor = Color.Yellow;
                }
                // AllCells sizes each column to its widest header or cell, so long broker or stop
                // text widens the grid and can make it scroll sideways.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv.GridColor = Color.LightSkyBlue;

            }
        }

        /// <summary>
        /// The driver counterpart. It fills dataGridView1 with the chosen driver's unsettled
        /// LoadDriver1 loads and applies the same styling.
        /// </summary>
        private void cmbMarkDriverSettledID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMarkDriverSettledID.SelectedValue != null)
            {
                var dgv = dataGridView1;
                dgv.DataSource = getID_Loads(cmbMarkDriverSettledID.SelectedValue.ToString(), driverSettleDept);
                if (dgv.Columns.Contains("LoadID"))
                {                    
                    dgv.Columns["LoadID"].Visible = false;
                }
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToAddRows = false;
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.BackColor =
                frmELNEBEX.lightNavy2;

                dgv.ColumnHeadersDefaultCellStyle.ForeColor = 
                frmELNEBEX.lightLightGrayText;

                if (dgv.Columns.Contains("LoadAmount"))
                {
                    dgv.Columns["LoadAmount"].DefaultCellStyle.Format = "C2";
                }
                if (dgv.Columns.Contains("LoadAmount"))
                {
                    dgv.Columns["LoadAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                if (dgv.Columns.Contains("Select"))
                {
                    dgv.Columns["Select"].DefaultCellStyle.BackColor = Color.Yellow;
                }
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv.GridColor = Color.LightSkyBlue;

            }
        }

        /// <summary>
        /// Sets a new carrier percentage on the selected person's unsettled loads:
        /// LoadDispatchPercent for a driver, LoadDispatchFee for a dispatcher. Nothing runs without
        /// a selection in cmbID_Number.
        /// </summary>
        private void btnUpdatePercentages_Click(object sender, EventArgs e)
        {
            string dspPtext = format.percentFormat_to_db(txtPercentage.Text);
            string sStaffNmbr = "";
            string driverOrDispatcher = (rdbDriver.Checked) ? "Driver" : "Dispatcher";
            string driverOrDispatcherText = txtPercentage.Text;
            string qry_;
            if (cmbID_Number.SelectedValue != null)
            {
                sStaffNmbr = cmbID_Number.SelectedValue.ToString();

                // Both caches are read. An empty or missing Drivers cache is reloaded from the
                // database before it is searched.
                DataTable maysterDataDrivers = getData.getTableData(dataTableName: "Drivers");
                DataTable maysterDataDispatchers = getData.getTableData(dataTableName: "Dispatchers");
                if (maysterDataDrivers == null || maysterDataDrivers.Rows.Count < 1)
                {
                    getData.getTablesFromDB(dataTableName: "Drivers");
                    maysterDataDrivers = getData.getTableData(dataTableName: "Drivers");
                }
                // The driver row is found first and then replaced by the dispatcher row when
                // Dispatcher is checked. The Dispatchers cache is only reloaded on that path.
                var drvInfo = maysterDataDrivers.Select("DriverNumber = '" + sStaffNmbr + "'");
                if (driverOrDispatcher == "Dispatcher")
                {
                    if (maysterDataDispatchers == null || maysterDataDispatchers.Rows.Count < 1)
                    {
                        getData.getTablesFromDB(dataTableName: "Dispatchers");
                        maysterDataDispatchers = getData.getTableData(dataTableName: "Dispatchers");
                    }
                    drvInfo = maysterDataDispatchers.Select("sStaffNumber = '" + sStaffNmbr + "'");
                }

                // All four tests must pass, in order. The converted text must contain a 0, a dot
                // and at least one digit (for example "0.12" passes and "12" does not). Exactly
                // one master row must match, so a missing or duplicated number stops here. The
                // number must not be blank. Last, the user must confirm. Because && stops at the
                // first failure, the dialog only appears when the first three tests pass.
                if (System.Text.RegularExpressions.Regex.IsMatch(dspPtext, @"[0]{1}\.[0-9]{1,}") 
                    && drvInfo.Count() == 1
                    && !string.IsNullOrWhiteSpace(sStaffNmbr)
                    && messages.showAlert.confirmActionWithResponseData("CHANGE", "Change " + driverOrDispatcher + "'s Carrier Percentage", "Type 'CHANGE' in caps to make the change to " + driverOrDispatcherText, "Type 'change' here").answer_ == "Yes")
                {
                    //Load query to be run
                    qry_ = "UPDATE tblLoads1 SET LoadDispatchPercent = '" + sqlValue(dspPtext) + "' WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (LoadDriver1 = '" + sqlValue(sStaffNmbr) + "' OR LoadDriver2 =  '" + sqlValue(sStaffNmbr) + "') AND (LoadDriver1SettleAddress IS NULL OR LENGTH(LoadDriver1SettleAddress) < 4) AND (LoadDriver2SettleAddress IS NULL OR LENGTH(LoadDriver2SettleAddress) < 3)";
                    // For a driver, loads match on either LoadDriver1 or LoadDriver2 and both
                    // driver settle addresses must be empty or short. For a dispatcher, only
                    // LoadDispatcher is matched, with the same date-and-address test used in
                    // getID_Loads.
                    if (driverOrDispatcher == "Dispatcher")
                    {
                        qry_ = "UPDATE tblLoads1 SET LoadDispatchFee = '" + sqlValue(dspPtext) + "' WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDispatcher = '" + sqlValue(sStaffNmbr) + "' AND (LoadDispatcherSettleDate IS NULL OR LENGTH(LoadDispatcherSettleDate) < 4) AND (LoadDispatcherSettleAddress IS NULL OR LENGTH(LoadDispatcherSettleAddress) < 3)";
                    }

                    // The caption is saved before the button is disabled and turned yellow, so
                    // RunWorkerCompleted can put it back afterwards.
                    string btnText = btnUpdatePercentages.Text;
                    //update state
                    btnUpdatePercentages.Text = "Saving...";
                    btnUpdatePercentages.BackColor = Color.Yellow;
                    btnUpdatePercentages.ForeColor = Color.Black;
                    btnUpdatePercentages.Enabled = false;

                    BackgroundWorker background = new BackgroundWorker();
                    background.DoWork += (s, ee) =>
                    {
                        updateData.updateQRY(qry_);
                    };
                    background.RunWorkerCompleted += (s, ee) =>
                    {
                        btnUpdatePercentages.Text = btnText;
                        btnUpdatePercentages.BackColor = frmELNEBEX.lightNavy2;
                        btnUpdatePercentages.ForeColor = frmELNEBEX.lightLightGrayText;
                        btnUpdatePercentages.Enabled = true;
                    };
                    background.RunWorkerAsync();

                    // The loop keeps the UI responsive and lets the completion callback run on the
                    // UI thread. The handler does not return until the update and its button reset
                    // are done.
                    while (background.IsBusy)
                        Application.DoEvents();
                }
            }

        }

        /// <summary>
        /// Reformats the typed amount for display when focus leaves. Blank text is left as it is,
        /// so an empty box stays empty.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtAmount.Text))
            {
                txtAmount.Text = format.moneyFormat_to_display(txtAmount.Text);
            }
        }

        /// <summary>
        /// Reformats the typed percentage for display on leave, which gives btnUpdatePercentages a
        /// consistent format to convert.
        /// </summary>
        private void txtPercentage_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtPercentage.Text))
            {
                txtPercentage.Text = format.percentFormat_from_number(txtPercentage.Text);
            }
        }

        /// <summary>
        /// Splits pasted text into a list of identifiers. A TextBox source takes priority over a
        /// RichTextBox. When both are null, the result is an empty list.
        /// </summary>
        private List<string> loadListToQuery(TextBox srcTextBox = null, RichTextBox srcRichTextBox = null)
        {
            List<string> result = new List<string>();
            string textHolder = "";
            if (srcTextBox != null)
            {
                textHolder = srcTextBox.Text;
            }
            else
            {
                if (srcRichTextBox == null)
                {
                    return result;
                }
                textHolder = srcRichTextBox.Text;
            }

            // Lines are split on '\n'. Blank lines are skipped and a trailing '\r' is removed, so
            // Windows and Unix line endings give the same result.
            foreach (string row in textHolder.Split('\n'))
            {
                if (!string.IsNullOrWhiteSpace(row))
                {
                    result.Add(row.TrimEnd(new char[] { '\r'}));
                }
            }

            // Joining with commas and splitting again also separates comma lists inside a line.
            // For example "A1\r\nA2,A3\r\n\r\n" becomes ["A1","A2","A3"]. Spaces are not trimmed,
            // so "A2, A3" yields " A3", and a source with no non-blank line yields a single empty
            // string.
            return string.Join(@",", result).Replace("\r", "").Split(',').ToList();
        }

        /// <summary>
        /// Binds a load or invoice table to a grid and gives it the shared look, friendly headings
        /// and relative column widths. Both delete-list tabs use it.
        /// </summary>
        private void formatDisplayDGV(DataGridView dgv, DataTable dt)
        {
            //Load columns
            List<string> displayColumnNames = "LoadNumber,LoadInvoiceNumber,LoadBroker,LoadDate,LoadInvoiceDate,LoadFactoredDate,LoadInvoiceAmount".Split(',').ToList();
            // The names, headings and fill weights are matched by index and must stay the same
            // length. For example LoadBroker gets the heading "Broker Name" and weight 225. Under
            // Fill mode that gives it about 225/500 of the width taken by these seven columns.
            List<string> displayColumnHeadings = "Load Number,Invoice Number,Broker Name,Load Date,Invoice Date,Factored Date,Invoice Amount".Split(',').ToList();
            List<int> displayColumnFillWeights = new List<int> { 85, 66, 225, 66, 66, 66, 66 };

            dgv.DataSource = dt;
            dgv.EnableHeadersVisualStyles = false;
            dgv.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            dgv.BackgroundColor = frmELNEBEX.inputs_BackColor;
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            dgv.GridColor = frmELNEBEX.lightLightGrayText;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;

            if (dgv.Columns.Contains("LoadInvoiceAmount"))
            {
                dgv.Columns["LoadInvoiceAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (dgv.Columns.Contains("LoadInvoiceAmount"))
            {
                dgv.Columns["LoadInvoiceAmount"].DefaultCellStyle.Format = "C2";
            }
            if (dgv.Columns.Contains("LoadID"))
            {
                dgv.Columns["LoadID"].Visible = false;
            }
            // InvoiceAddress is hidden but stays in the bound table, because
            // btnDeleteMultipleInvoices reads it from each row.
            if (dgv.Columns.Contains("InvoiceAddress"))
            {
                dgv.Columns["InvoiceAddress"].Visible = false;
            }
            for (int i = 0; i < displayColumnNames.Count; i++)
            {
                string displayColumnName = displayColumnNames[i].Trim();
                // Columns missing from the table are skipped, so a query without one of these
                // names does not throw here.
                if (dgv.Columns.Contains(displayColumnName))
                {
                    dgv.Columns[displayColumnName].HeaderText = displayColumnHeadings[i].Trim();
                    dgv.Columns[displayColumnName].FillWeight = displayColumnFillWeights[i];
                }
            }
        }

        /// <summary>
        /// Deletes every invoice currently shown in dgvInvoiceList, one row at a time. It does
        /// nothing when the grid has never been filled or shows no rows, and nothing unless the
        /// typed "DELETE MULTIPLE" confirmation returns "Yes". The prompt includes the row count.
        /// </summary>
        private void btnDeleteMultipleInvoices_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvInvoiceList.DataSource;
            if (dt == null)
            {
                return;
            }
            if (dt.Rows.Count < 1)
            {
                return;
            }

            if (messages.showAlert.confirmActionWithResponseData("DELETE MULTIPLE", string.Format("DELETE MULTIPLE INVOICES ({0})", dt.Rows.Count), "Please type 'DELETE MULTIPLE' below, to proceed. (THIS IS NOT REVERSIBLE)", "Type 'DELETE MULTIPLE' here").answer_ != "Yes")
            {
                return;
            }

            BackgroundWorker background = new BackgroundWorker();
            background.DoWork += (s, ee) =>
            {
                // The rows are copied to a list before the loop. Each row's delete is in its own
                // try, so an exception on one invoice does not stop the rest. Each call gets the
                // load number and the document name from the InvoiceAddress subquery.
                foreach (DataRow dr in dt.AsEnumerable().ToList())
                {
                    try
                    {
                        makeEdits.invoice_delete_one(dr["LoadNumber"].ToString(), dr["InvoiceAddress"].ToString());
                    }
                    catch
                    {

                    }
                }
            };
            background.RunWorkerCompleted += (s, ee) =>
            {
                // The flag signals the main form to reload loads. The message reports the number
                // of rows shown in the table, not the number of calls that succeeded.
                frmELNEBEX.updateLoadsNow = "Yes";
                messages.showAlert.msg_Info(string.Format("{0} Invoice{1} Deleted!", dt.Rows.Count, (dt.Rows.Count == 1) ? "" : "s"), "INVOICE DELETION COMPLETED");
            };
            background.RunWorkerAsync();

            // Blocks the click handler until the worker and its completion message have run, while
            // still processing window messages.
            while (background.IsBusy)
                Application.DoEvents();

        }

        /// <summary>
        /// When the invoice box loses focus with text in it, its lines become an escaped IN list on
        /// LoadInvoiceNumber for this company, and the matches are shown in dgvInvoiceList. Pasting
        /// "1001\n1002" queries IN('1001','1002').
        /// </summary>
        private void rtxtInvoiceList_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(rtxtInvoiceList.Text))
            {
                //Load the query query load list to query list..
                var invoiceListForQuery = loadListToQuery(null, rtxtInvoiceList);
                //Query here..
                var dt = getData.get_dt("SELECT LoadID,LoadNumber,LoadInvoiceNumber,LoadBroker,LoadDate,LoadInvoiceDate,LoadFactoredDate,LoadInvoiceAmount,(SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Invoice' AND OtherIDNumber = tblLoads1.LoadInvoiceNumber LIMIT 1) AS InvoiceAddress FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceNumber IN('" + string.Join("','", invoiceListForQuery.Select(v => sqlValue(v)).ToArray()) + "') ORDER BY CONVERT(LoadInvoiceNumber, UNSIGNED) ASC");
                // The InvoiceAddress subquery takes one Doc_Name from the Invoice documents whose
                // OtherIDNumber equals the invoice number. Ordering by CONVERT(..., UNSIGNED)
                // sorts numerically, so "10" comes after "9".
                var dgv = dgvInvoiceList;
                //Format and display

                formatDisplayDGV(dgv: dgv,dt: dt);
            }
        }

        /// <summary>
        /// Deletes every load shown in dgvLoadList, after the same empty-grid checks and typed
        /// "DELETE MULTIPLE" confirmation as the invoice tab.
        /// </summary>
        private void btnDeleteDisplayedLoads_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvLoadList.DataSource;
            if (dt == null)
            {
                return;
            }
            if (dt.Rows.Count < 1)
            {
                return;
            }

            if (messages.showAlert.confirmActionWithResponseData("DELETE MULTIPLE", string.Format("DELETE MULTIPLE LOADS ({0})", dt.Rows.Count), "Please type 'DELETE MULTIPLE' below, to proceed. (THIS IS NOT REVERSIBLE)", "Type 'DELETE MULTIPLE' here").answer_ != "Yes")
            {
                return;
            }

            BackgroundWorker background = new BackgroundWorker();
            background.DoWork += (s, ee) =>
            {
                // All load numbers go to loadDelete.delete_Load in one call. There is no per-row
                // try here, so an exception ends the whole DoWork.
                loadDelete.delete_Load(dt.AsEnumerable().Select(r => r["LoadNumber"].ToString()).ToList());
            };
            background.RunWorkerCompleted += (s, ee) =>
            {
                frmELNEBEX.updateLoadsNow = "Yes";
                messages.showAlert.msg_Info(string.Format("{0} Load{1} Deleted!", dt.Rows.Count, (dt.Rows.Count == 1) ? "" : "s"), "LOAD DELETION COMPLETED");
            };
            background.RunWorkerAsync();

            while (background.IsBusy)
                Application.DoEvents();
        }

        /// <summary>
        /// Parses the pasted load numbers, queries them with IN on LoadNumber ordered by LoadDate,
        /// and shows them through formatDisplayDGV. The columns are the same as on the invoice tab.
        /// </summary>
        private void rtxtLoadList_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(rtxtLoadList.Text))
            {
                //Load the query query load list to query list..
                var loadListForQuery = loadListToQuery(null, rtxtLoadList);
                //Query here..
                var dt = getData.get_dt("SELECT LoadID,LoadNumber,LoadInvoiceNumber,LoadBroker,LoadDate,LoadInvoiceDate,LoadFactoredDate,LoadInvoiceAmount,(SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Invoice' AND OtherIDNumber = tblLoads1.LoadInvoiceNumber LIMIT 1) AS InvoiceAddress FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN('" + string.Join("','", loadListForQuery.Select(v => sqlValue(v)).ToArray()) + "') ORDER BY LoadDate ASC");
                var dgv = dgvLoadList;
                //Format and display
                formatDisplayDGV(dgv: dgv, dt: dt);
            }
        }

        /// <summary>
        /// Neither radio handler reads Checked, so each one runs when its button is unchecked as
        /// well as when it is checked. Both copy the bulk tab control's location and size onto the
        /// individual one, so the two tab sets occupy the same area.
        /// </summary>
        private void radioButtonIndividualEdits_CheckedChanged(object sender, EventArgs e)
        {
            tabControlIndividualEdits.Visible = true;
            tabControlBulkEdits.Visible = false;

            tabControlIndividualEdits.Location = tabControlBulkEdits.Location;
            tabControlIndividualEdits.Size = tabControlBulkEdits.Size;
        }

        private void radioButtonBulkEdits_CheckedChanged(object sender, EventArgs e)
        {
            tabControlBulkEdits.Visible = true;
            tabControlIndividualEdits.Visible = false;

            tabControlIndividualEdits.Location = tabControlBulkEdits.Location;
            tabControlIndividualEdits.Size = tabControlBulkEdits.Size;
        }

        /// <summary>
        /// Looks up the load to be renumbered, using the trimmed, upper-cased text. It shows stops,
        /// broker, driver, date and amount from the first matching row, or clears the label and
        /// reports that the load was not found.
        /// </summary>
        private void txtLoadNumberFrom_Leave(object sender, EventArgs e)
        {
            string loadNum = txtLoadNumberFrom.Text.Trim().ToUpper();

            DataTable dt = getData.get_dt("SELECT " + DataAccess.Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + sqlValue(loadNum) + "'");
            if (dt.Rows.Count > 0)
            {
                lblLoadInfo.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
                string dataDisplay = "";
                // The label text is joined with "\n". The date and amount are passed through the
                // shared format helpers for display.
                dataDisplay += "From: " + dt.Rows[0]["Stop1"].ToString() + "\n";
                dataDisplay += "To  : " + dt.Rows[0]["LoadLastStopAddress"].ToString() + "\n";
                dataDisplay += "Broker: " + dt.Rows[0]["LoadBroker"].ToString() + "\n";
                dataDisplay += "Driver: " + dt.Rows[0]["LoadDriver1"].ToString() + "  Date: " + format.dateFormat_to_display(dt.Rows[0]["LoadDate"].ToString()) + "  Amount:  " + format.moneyFormat_to_display(dt.Rows[0]["LoadAmount"].ToString());
                lblLoadInfo.Text = dataDisplay;
            }
            else
            {
                lblLoadInfo.Text = "";
                messages.showAlert.msg_Info("Load Number " + loadNum.ToUpper() + " was not found in the system." + "\n" + "Please enter a valid load number.", "Load Number Not found");
            }
        }

        /// <summary>
        /// Normalises the new load number with format.Identifier_Number_Formatted and writes it
        /// back to the box. It only warns if the number already exists and does not block the save
        /// button.
        /// </summary>
        private void txtLoadNumberTo_Leave(object sender, EventArgs e)
        {
            string loadNum = txtLoadNumberTo.Text.Trim().ToUpper();
            loadNum = format.Identifier_Number_Formatted(loadNum);
            txtLoadNumberTo.Text = loadNum;

            DataTable dt = getData.get_dt("SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + sqlValue(loadNum) + "'");
            // The database result is checked again with DataTable.Select on the upper-cased
            // number, so the warning depends on a row coming back for that exact value.
            if (dt.Select("LoadNumber = '" + loadNum.ToUpper() + "'").Count() > 0)
            {
                messages.showAlert.msg_Info("Load Number " + loadNum.ToUpper() + " already exists in the system." + "\n" + "Please enter a unique load number.", "Duplicate Load Number");
            }
        }

        /// <summary>
        /// Renames a load through makeEdits.change_load_number, which must return exactly
        /// "Success". On success, the Loads and Load_Documents caches are reloaded in the
        /// background before the handler returns.
        /// </summary>
        private void btnSaveNewLoadNumber_Click(object sender, EventArgs e)
        {
            string loadFrom = txtLoadNumberFrom.Text.Trim().ToUpper();
            string loadTo = txtLoadNumberTo.Text.Trim().ToUpper();
            // The group box is turned orange while saving, and its colour is kept here so the
            // finally block can restore it.
            Color backupBackColor = groupBoxChangeLoadNumber.BackColor;
            try
            {
                btnSaveNewLoadNumber.Text = "Saving...";
                groupBoxChangeLoadNumber.BackColor = Color.Orange;
                if (makeEdits.change_load_number(loadFrom, loadTo) == "Success")
                {
                    //update state
                    btnSaveNewLoadNumber.Text = "Saving...";
                    
                    BackgroundWorker background = new BackgroundWorker();
                    background.DoWork += (s, ee) =>
                    {
                        getData.getTablesFromDB(dataTableName: "Loads");
                        getData.getTablesFromDB(dataTableName: "Load_Documents");
                    };
                    background.RunWorkerCompleted += (s, ee) =>
                    {
                        btnSaveNewLoadNumber.Text = "Save";
                    };
                    background.RunWorkerAsync();

                    while (background.IsBusy)
                        Application.DoEvents();

                }
                else
                {
                    // Any other result from the rename shows a bold message in the info label and
                    // leaves the caches as they are.
                    lblLoadInfo.Text = "No changes were made";
                    lblLoadInfo.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
                }
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                // finally runs after both the returns and the swallowed exception. The caption,
                // the group colour and updateLoadsNow are therefore reset whether or not the
                // rename worked.
                btnSaveNewLoadNumber.Text = "Save";
                frmELNEBEX.updateLoadsNow = "Yes";
                groupBoxChangeLoadNumber.BackColor = backupBackColor;
            }
        }

        /// <summary>
        /// Shows the name, address, formatted phone and email of the driver whose number is being
        /// replaced, or reports that the number was not found. Exceptions, such as a missing
        /// column, are caught and ignored.
        /// </summary>
        private void txtDriverNumberFrom_Leave(object sender, EventArgs e)
        {
            try
            {
                string driverNum = txtDriverNumberFrom.Text.Trim().ToUpper();

                DataTable dt = getData.get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + frmELNEBEX._MC + "' AND DriverNumber = '" + sqlValue(driverNum) + "'");
                if (dt.Rows.Count > 0)
                {
                    lblDriverInfo.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
                    string dataDisplay = "";
                    dataDisplay += "Name: " + dt.Rows[0]["FullName"].ToString() + "\n";
                    dataDisplay += "Address: " + dt.Rows[0]["AddressSingleLine"].ToString() + "\n";
                    dataDisplay += "Phone: " + format.phoneFormat(dt.Rows[0]["CellPhone"].ToString()) + "\n";
                    dataDisplay += "Email: " + dt.Rows[0]["EmailAddress"].ToString() + "";
                    lblDriverInfo.Text = dataDisplay;
                }
                else
                {
                    lblDriverInfo.Text = "";
                    messages.showAlert.msg_Info("Driver Number " + driverNum.ToUpper() + " was not found in the system." + "\n" + "Please enter a valid driver number.", "Driver Number Not found");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Normalises the proposed driver number, writes it back to the box, and warns if
        /// tblDrivers already has it for this company.
        /// </summary>
        private void txtDriverNumberTo_Leave(object sender, EventArgs e)
        {
            string driverNum = txtDriverNumberTo.Text.Trim().ToUpper();
            driverNum = format.Identifier_Number_Formatted(driverNum);
            txtDriverNumberTo.Text = driverNum;

            DataTable dt = getData.get_dt("SELECT DriverNumber FROM tblDrivers WHERE MC_Number = '" + frmELNEBEX._MC + "' AND DriverNumber = '" + sqlValue(driverNum) + "'");
            if (dt.Select("DriverNumber = '" + driverNum.ToUpper() + "'").Count() > 0)
            {
                messages.showAlert.msg_Info("Driver Number " + driverNum.ToUpper() + " already exists in the system." + "\n" + "Please enter a unique driver number.", "Duplicate Driver Number");
            }
        }

        /// <summary>
        /// Changes a driver number through BusinessLogic.Setups.Driver.changeDriverNumber. Any
        /// result starting with "SUCCESS" counts as success and triggers a background reload of the
        /// Drivers cache.
        /// </summary>
        private void btnSaveNewDriverNumber_Click(object sender, EventArgs e)
        {
            string driverFrom = txtDriverNumberFrom.Text.Trim().ToUpper();
            string driverTo = txtDriverNumberTo.Text.Trim().ToUpper();
            try
            {
                if (BusinessLogic.Setups.Driver.changeDriverNumber(driverFrom, driverTo).StartsWith("SUCCESS"))
                {
                    //update state
                    btnSaveNewDriverNumber.Text = "Saving...";
                    
                    BackgroundWorker background = new BackgroundWorker();
                    background.DoWork += (s, ee) =>
                    {
                        getData.getTablesFromDB(dataTableName: "Drivers");
                    };
                    background.RunWorkerCompleted += (s, ee) =>
                    {
                        btnSaveNewDriverNumber.Text = "Save";
                    };
                    background.RunWorkerAsync();

                    while (background.IsBusy)
                        Application.DoEvents();
                }
                else
                {
                    lblDriverInfo.Text = "No changes were made";
                    lblDriverInfo.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
                }
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                // As with the load rename, this runs on every path, so the caption resets and the
                // loads refresh flag is set even after a failure.
                btnSaveNewDriverNumber.Text = "Save";               
                frmELNEBEX.updateLoadsNow = "Yes";
            }
        }

        /// <summary>
        /// Shows VIN, year, make, model, plate and registration state for the truck being
        /// renumbered, or clears the label and reports that it was not found.
        /// </summary>
        private void txtTruckNumberFrom_Leave(object sender, EventArgs e)
        {
            string truckNum = txtTruckNumberFrom.Text.Trim().ToUpper();

            DataTable dt = getData.get_dt("SELECT * FROM tblTrucks WHERE TrMC = '" + frmELNEBEX._MC + "' AND TrNumber = '" + sqlValue(truckNum) + "'");
            if (dt.Rows.Count > 0)
            {
                lblTruckInfo.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
                string dataDisplay = "";
                dataDisplay += "VIN: " + dt.Rows[0]["TrVIN"].ToString() + "  Year: " + dt.Rows[0]["TrYear"].ToString() + "\n";
                dataDisplay += "Make  : " + dt.Rows[0]["TrMake"].ToString() + "\n";
                dataDisplay += "Model  : " + dt.Rows[0]["TrModel"].ToString() + "\n";
                dataDisplay += "Plate: " + dt.Rows[0]["TrRegistration"].ToString() + "  State: " + dt.Rows[0]["TrStateReg"].ToString();
                lblTruckInfo.Text = dataDisplay;
            }
            else
            {
                lblTruckInfo.Text = "";
                messages.showAlert.msg_Info("Truck Number " + truckNum.ToUpper() + " was not found in the system." + "\n" + "Please enter a valid Truck Number.", "Truck Number Not found");
            }
        }
        /// <summary>
        /// Normalises the new truck number, writes it back, and warns if tblTrucks already holds it
        /// for this company.
        /// </summary>
        private void txtTruckNumberTo_Leave(object sender, EventArgs e)
        {
            string truckNum = txtTruckNumberTo.Text.Trim().ToUpper();
            truckNum = format.Identifier_Number_Formatted(truckNum);
            txtTruckNumberTo.Text = truckNum;

            DataTable dt = getData.get_dt("SELECT TrNumber FROM tblTrucks WHERE TrMC = '" + frmELNEBEX._MC + "' AND TrNumber = '" + sqlValue(truckNum) + "'");
            if (dt.Select("TrNumber = '" + truckNum.ToUpper() + "'").Count() > 0)
            {
                messages.showAlert.msg_Info("Truck Number " + truckNum.ToUpper() + " already exists in the system." + "\n" + "Please enter a unique Truck Number.", "Duplicate Truck Number");
            }
        }

        /// <summary>
        /// Renames a truck through changeVehicleNumber("Truck", ...). On a "SUCCESS" prefix it
        /// reloads the Trucks and Safety_Documents_All caches, since vehicle documents are cached
        /// separately.
        /// </summary>
        private void btnSaveNewTruckNumber_Click(object sender, EventArgs e)
        {
            string truckFrom = txtTruckNumberFrom.Text.Trim().ToUpper();
            string truckTo = txtTruckNumberTo.Text.Trim().ToUpper();
            try
            {
                if (BusinessLogic.Setups.Vehicle.changeVehicleNumber("Truck", truckFrom, truckTo).StartsWith("SUCCESS"))
                {
                    //update state
                    btnSaveNewTruckNumber.Text = "Saving...";
                     
                    BackgroundWorker background = new BackgroundWorker();
                    background.DoWork += (s, ee) =>
                    {
                        getData.getTablesFromDB(dataTableName: "Trucks");
                        getData.getTablesFromDB(dataTableName: "Safety_Documents_All");
                    };
                    background.RunWorkerCompleted += (s, ee) =>
                    {
                        btnSaveNewTruckNumber.Text = "Save";
                    };
                    background.RunWorkerAsync();

                    while (background.IsBusy)
                        Application.DoEvents();
                }
                else
                {
                    lblTruckInfo.Text = "No changes were made";
                    lblTruckInfo.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
                }
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                btnSaveNewTruckNumber.Text = "Save";               
                frmELNEBEX.updateLoadsNow = "Yes";
            }
        }

        /// <summary>
        /// The trailer counterpart of the truck lookup, reading the Trail-prefixed columns of
        /// tblTrailers.
        /// </summary>
        private void txtTrailerNumberFrom_Leave(object sender, EventArgs e)
        {
            string trailerNum = txtTrailerNumberFrom.Text.Trim().ToUpper();

            DataTable dt = getData.get_dt("SELECT * FROM tblTrailers WHERE TrailMC = '" + frmELNEBEX._MC + "' AND TrailNumber = '" + sqlValue(trailerNum) + "'");
            if (dt.Rows.Count > 0)
            {
                lblTrailerInfo.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
                string dataDisplay = "";
                dataDisplay += "VIN: " + dt.Rows[0]["TrailVIN"].ToString() + "  Year: " + dt.Rows[0]["TrailYear"].ToString() + "\n";
                dataDisplay += "Make  : " + dt.Rows[0]["TrailMake"].ToString() + "\n";
                dataDisplay += "Model  : " + dt.Rows[0]["TrailModel"].ToString() + "\n";
                dataDisplay += "Plate: " + dt.Rows[0]["TrailRegNumber"].ToString() + "  State: " + dt.Rows[0]["TrailStateReg"].ToString();
                lblTrailerInfo.Text = dataDisplay;
            }
            else
            {
                lblTrailerInfo.Text = "";
                messages.showAlert.msg_Info("Trailer Number " + trailerNum.ToUpper() + " was not found in the system." + "\n" + "Please enter a valid Trailer Number.", "Trailer Number Not found");
            }
        }
        /// <summary>
        /// Normalises and checks the new trailer number against tblTrailers. The local is named
        /// truckNum but holds the trailer number.
        /// </summary>
        private void txtTrailerNumberTo_Leave(object sender, EventArgs e)
        {
            string truckNum = txtTrailerNumberTo.Text.Trim().ToUpper();
            truckNum = format.Identifier_Number_Formatted(truckNum);
            txtTrailerNumberTo.Text = truckNum;

            DataTable dt = getData.get_dt("SELECT TrailNumber FROM tblTrailers WHERE TrailMC = '" + frmELNEBEX._MC + "' AND TrailNumber = '" + sqlValue(truckNum) + "'");
            if (dt.Select("TrailNumber = '" + truckNum.ToUpper() + "'").Count() > 0)
            {
                messages.showAlert.msg_Info("Trailer Number " + truckNum.ToUpper() + " already exists in the system." + "\n" + "Please enter a unique Trailer Number.", "Duplicate Trailer Number");
            }
        }

        /// <summary>
        /// Renames a trailer through changeVehicleNumber("Trailer", ...) and reloads the Trailers
        /// and Safety_Documents_All caches on success.
        /// </summary>
        private void btnSaveNewTrailerNumber_Click(object sender, EventArgs e)
        {
            string trailerFrom = txtTrailerNumberFrom.Text.Trim().ToUpper();
            string trailerTo = txtTrailerNumberTo.Text.Trim().ToUpper();
            try
            {
                if (BusinessLogic.Setups.Vehicle.changeVehicleNumber("Trailer", trailerFrom, trailerTo).StartsWith("SUCCESS"))
                {
                    //update state
                    btnSaveNewTrailerNumber.Text = "Saving...";
                    BackgroundWorker background = new BackgroundWorker();
                    background.DoWork += (s, ee) =>
                    {
                        getData.getTablesFromDB(dataTableName: "Trailers");
                        getData.getTablesFromDB(dataTableName: "Safety_Documents_All");
                    };
                    background.RunWorkerCompleted += (s, ee) =>
                    {
                        btnSaveNewTrailerNumber.Text = "Save";
                    };
                    background.RunWorkerAsync();

                    while (background.IsBusy)
                        Application.DoEvents();
                }
                else
                {
                    lblTrailerInfo.Text = "No changes were made";
                    lblTrailerInfo.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
                }
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                btnSaveNewTrailerNumber.Text = "Save";               
                frmELNEBEX.updateLoadsNow = "Yes";
            }
        }

        /// <summary>
        /// Shared lookup for the other-edits tab. isLoadNumber picks whether idNumber is matched
        /// against LoadNumber or LoadInvoiceNumber, and typeStr words the not-found message.
        /// </summary>
        private void search_Leave(bool isLoadNumber, string idNumber)
        {
           string loadNum = idNumber.Trim().ToUpper();
            string srchStr = "LoadNumber = '" + sqlValue(loadNum) + "'";
            string typeStr = "Load";
            if (!isLoadNumber)
            {
                srchStr = "LoadInvoiceNumber = '" + sqlValue(loadNum) + "'";
                typeStr = "Invoice";
            }

            DataTable dt = getData.get_dt("SELECT " + DataAccess.Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND " + srchStr);
            if (dt.Rows.Count > 0)
            {
                lblEditLoadInfo.Font = new Font("Segoe UI", 10f, FontStyle.Regular);
                string dataDisplay = "";
                dataDisplay += "From: " + dt.Rows[0]["Stop1"].ToString() + "\n";
                dataDisplay += "To  : " + dt.Rows[0]["LoadLastStopAddress"].ToString() + "\n";
                dataDisplay += "Broker: " + dt.Rows[0]["LoadBroker"].ToString() + "\n";
                dataDisplay += "Driver: " + dt.Rows[0]["LoadDriver1"].ToString() + "  Date: " + format.dateFormat_to_display(dt.Rows[0]["LoadDate"].ToString()) + "  Amount:  " + format.moneyFormat_to_display(dt.Rows[0]["LoadAmount"].ToString());

                lblEditLoadInfo.Text = dataDisplay;
                // Both boxes are overwritten from the found row, so entering either number fills
                // in the other. The re-invoice button needs this, because it requires both numbers
                // to match one load. Setting Text in code does not raise Leave, so this does not
                // start another lookup.
                txtEditLoadNumber.Text = dt.Rows[0]["LoadNumber"].ToString();
                txtEditInvoiceNumber.Text = dt.Rows[0]["LoadInvoiceNumber"].ToString();
            }
            else
            {
                // On a miss only the label is cleared. The typed numbers stay in the boxes, and
                // the action buttons still read them.
                lblEditLoadInfo.Text = "";
                messages.showAlert.msg_Info(typeStr + " Number " + loadNum.ToUpper() + " was not found in the system." + "\n" + "Please enter a valid " + typeStr.ToLower() + " number.", typeStr + " Number Not found");
            }
        }

        /// <summary>
        /// Reloads the loads table after a single-load action. The query text comes from the
        /// "Loads" entry of getData.xmlTableQueryDictionary, and the handler waits until the reload
        /// is finished.
        /// </summary>
        private void refreshAfterAction()
        {
            BackgroundWorker background = new BackgroundWorker();
            background.DoWork += (s, ee) =>
            {
                //Load the loads into the datatable
                string tableQueryX;
                getData.xmlTableQueryDictionary(numberX: "1500").TryGetValue("Loads", out tableQueryX);
                //Update the loads datatable in the backend ..                
                DataTable dt = getData.get_dt(tableQueryX);
                if (dt != null)
                {
                    // The shared table is replaced only when the query returned something. The
                    // result, null or not, is still passed on to getTablesFromDB.
                    frmELNEBEX.loadsLoc = dt;
                }
                frmELNEBEX.updateLoadsNow = "Yes";
                getData.getTablesFromDB(dataTableName: "Loads", dtx: dt);
            };
            background.RunWorkerCompleted += (s, ee) =>
            {

            };
            background.RunWorkerAsync();

            while (background.IsBusy)
                Application.DoEvents();
        }


        /// <summary>
        /// Blank text is ignored, so tabbing through an empty box does not show a not-found
        /// message.
        /// </summary>
        private void txtEditLoadNumber_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtEditLoadNumber.Text))
            {
                search_Leave(isLoadNumber: true, idNumber: txtEditLoadNumber.Text);
            }
        }

        private void txtEditInvoiceNumber_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtEditInvoiceNumber.Text))
            {
                search_Leave(isLoadNumber: false, idNumber: txtEditInvoiceNumber.Text);
            }
        }

        //Invoice Re invoice is this function...
        private void btn_LoadsInvoiceReInvoice_Click(object sender, EventArgs e)
        {
            // Re-invoices a load only when exactly one row for this company has both the entered
            // invoice number and the entered load number. Zero or several matches end the handler
            // without any message.
            string loadInvoiceNumber = txtEditInvoiceNumber.Text.Trim();
            string loadNumber = txtEditLoadNumber.Text.Trim();
            DataTable dt = getData.get_dt("SELECT LoadID,LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceNumber = '" + sqlValue(loadInvoiceNumber) + "' AND LoadNumber = '" + sqlValue(loadNumber) + "'");
            if (dt.Rows.Count == 1)
            {
                string loadID = dt.Rows[0]["LoadID"].ToString();
                if (messages.showAlert.confirmActionWithResponseData("INVOICE", "Re-Invoice This Load", "To re-invoice this invoice, type 'INVOICE' in caps, below", "Type 'invoice' in caps, here").answer_ == "Yes")
                {
                    // The invoice number is passed as a one-item list together with the load's
                    // LoadID through loadID_for_reInvoice, and the loads table is refreshed
                    // afterwards.
                    createInvoices.createInvoicesNew(null, new List<string> { loadInvoiceNumber }, loadID_for_reInvoice: loadID);
                    refreshAfterAction();
                }
            }
        }

        private void btn_LoadsInvoiceDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the single load in txtEditLoadNumber after the typed "DELETE" confirmation. It
        /// then recomputes frmELNEBEX.duplicatePossible and reloads the loads table.
        /// </summary>
        private void btn_LoadsDelete_Click(object sender, EventArgs e)
        {
            string loadNumber = txtEditLoadNumber.Text.Trim();
            if (messages.showAlert.confirmActionWithResponseData("DELETE", "Delete This Load", "To delete this load, type 'DELETE' in caps, below", "Type 'delete' in caps, here").answer_ == "Yes")
            {
                loadDelete.delete_Load(new List<string> { loadNumber }, null);
                frmELNEBEX.duplicatePossible = getData.duplicatePossible();
                refreshAfterAction();
            }
        }

        /// <summary>
        /// Passes the load number from the box to makeEdits.doNotInvoice after confirmation. The
        /// reverse button makes the same call with "Yes" as a second argument.
        /// </summary>
        private void btn_LoadsInvoiceDoNotInvoice_Click(object sender, EventArgs e)
        {
            string loadNumber = txtEditLoadNumber.Text;
            if (messages.showAlert.confirmActionWithResponseData("YES", "Do Not Invoice This Load", "Do not invoice this load, type 'YES' in caps, below", "Type 'YES' here, to proceed").answer_ == "Yes")
            {
                makeEdits.doNotInvoice(new List<string> { loadNumber });
                refreshAfterAction();
            }
        }

        /// <summary>
        /// Passes the load to makeEdits.doNotFactor after the "FACTOR" confirmation and refreshes
        /// the loads. The reverse button calls the same method with "Yes".
        /// </summary>
        private void btn_LoadsInvoiceDoNotFactor_Click(object sender, EventArgs e)
        {
            string loadNumber = txtEditLoadNumber.Text;
            if (messages.showAlert.confirmActionWithResponseData("FACTOR", "Do Not Factor This Invoice", "Do not factor this invoice, type 'FACTOR' in caps, below", "Type 'FACTOR' in caps, here").answer_ == "Yes")
            {
                makeEdits.doNotFactor(new List<string> { loadNumber });
                refreshAfterAction();
            }
        }

        /// <summary>
        /// Calls makeEdits.doNotInvoice for the load with "Yes" as the second argument and then
        /// refreshes the loads.
        /// </summary>
        private void btn_LoadsInvoiceReverseDoNotInvoice_Click(object sender, EventArgs e)
        {
            string loadNumber = txtEditLoadNumber.Text;
            if (messages.showAlert.confirmActionWithResponseData("REVERSE", "Reverse Do Not Invoice This Load", "To reverse this load, type 'REVERSE' in caps, below", "Type 'REVERSE' here, to proceed").answer_ == "Yes")
            {
                makeEdits.doNotInvoice(new List<string> { loadNumber }, "Yes");
                refreshAfterAction();
            }
        }

        /// <summary>
        /// Calls makeEdits.doNotFactor for the load with "Yes" as the second argument and then
        /// refreshes the loads.
        /// </summary>
        private void btn_LoadsInvoiceReverseDoNotFactor_Click(object sender, EventArgs e)
        {
            string loadNumber = txtEditLoadNumber.Text;
            if (messages.showAlert.confirmActionWithResponseData("REVERSE", "Reverse Do Not Factor This Invoice", "To reverse do not factor this invoice, type 'REVERSE' in caps, below", "Type 'reverse' in caps, here").answer_ == "Yes")
            {
                makeEdits.doNotFactor(new List<string> { loadNumber }, "Yes");
                refreshAfterAction();
            }
        }

        /// <summary>
        /// Shows the processing counter and opens the master load editor. Exceptions are swallowed,
        /// and finally clears frmProcessCounter.processingStatement, so the counter text is cleared
        /// whether or not the editor opened.
        /// </summary>
        private void btnGetMasterEditor_Click(object sender, EventArgs e)
        {
            try
            {
                messages.showAlert.getProcessingCounter("Load Editor", "Opening, please wait...",500);
                dgvEditsAndFormats.getMasterEditForm();
            }
            catch
            {

            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
