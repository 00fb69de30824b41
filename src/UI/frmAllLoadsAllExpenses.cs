/*
 * Shows one driver's loads and expenses, and lets the user mark selected rows as settled or as not
 * settled. On load it fetches a single DataSet, keeps the full Loads and ExpensesAll tables as
 * data sources, and binds the driver combo. Each driver change filters both tables into fresh
 * per-driver copies for the two grids and rebuilds the summary rows in the two list views. The two
 * buttons read the selected grid rows, ask for a typed confirmation, send one UPDATE per action
 * scoped to company, driver and row IDs, raise frmSettlements' refresh flag when needed, then
 * close the form.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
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
    public partial class frmAllLoadsAllExpenses : Form
    {
        /// <summary>
        /// driverLoadsBindingSource keeps the unfiltered Loads table for the whole session; the
        /// driver handler filters it again on every selection change, so it must be assigned before
        /// the driver combo gets its DataSource.
        /// </summary>
        BindingSource driversBindingSource = new BindingSource(),
                        driverLoadsBindingSource = new BindingSource();

        /// <summary>
        /// Designer setup runs first so the controls exist before the window style and the shared
        /// frmELNEBEX colours are applied to them.
        /// </summary>
        public frmAllLoadsAllExpenses()
        {
            InitializeComponent();

            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;

            // The two panels and the form share one background colour, so the grids' matching
            // BackgroundColor set later blends in with them.
            panel1.BackColor = panelDriverExpenseAllLoads.BackColor = frmELNEBEX.lightLightGray;
            this.BackColor = frmELNEBEX.lightLightGray;
            label3.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Null becomes an empty string before MySqlHelper escapes the special characters, so
        /// callers can splice the result straight into a single-quoted SQL literal.
        /// </summary>
        static string escapeSql(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Styles one of the two grids by key, using fixed pixel widths and named colours; it runs
        /// only when called with "ExpenseList" or "AllLoads", and any other key does nothing.
        /// </summary>
        void formatDGV_DriverExpenses2(string whichList)
        {
            switch (whichList)
            {
                case "ExpenseList":
                    // The three show lists are paired by index: showColNames[i] gets
                    // showColHeaders[i] and showColFormatWidth[i]. For example dExpenseAmount is
                    // at index 4, so it gets "Amount" and width 60. All three lists must stay the
                    // same length and order.
                    var hideCols = "EntryID,DriverID,dReconciled".Split(',').ToList();
                    var showColNames = "dExpenseDate,TruckNumber,dSelectExpenseType,dExpenseFor,dExpenseAmount,dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber".Split(',').ToList();
                    var showColHeaders = new List<string>() { "Date", "Card#", "Description", "Vendor", "Amount", "Refund", "Vendor Location", "Chart Acct#" };
                    var showColFormatWidth = new List<int>() { 70, 50, 150, 140, 60, 60, 150, 60 };

                    var formatCurrencyCols = "dExpenseAmount,dExpenseAmountRefundable".Split(',').ToList();
                    var dgv = this.dgvDriverExpenseAllExpenses;
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                    dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromName("Navy");
                    dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromName("White");
                    dgv.RowHeadersVisible = false;
                    dgv.BackgroundColor = Color.FromName("SteelBlue");
                    dgv.BorderStyle = BorderStyle.None;
                    dgv.AllowUserToAddRows = false;

                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        if (hideCols.Contains(c.Name)) { c.Visible = false; }
                        // IndexOf is looked up for each column, so a name listed twice would
                        // always resolve to its first position.
                        if (showColNames.Contains(c.Name)) { c.HeaderText = showColHeaders[showColNames.IndexOf(c.Name)]; c.Width = showColFormatWidth[showColNames.IndexOf(c.Name)]; }
                        if (formatCurrencyCols.Contains(c.Name)) { c.DefaultCellStyle.Format = "C2"; c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                    }
                    // The string indexer returns null for a missing column, so this line throws if
                    // the bound table has no dSelectExpenseType column.
                    dgv.Columns["dSelectExpenseType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // Sizes the grid to the header plus ten rows: a 25px header and 22px rows give
                    // 25 + 220 = 245. With no rows Rows[0] throws, and the empty catch keeps the
                    // current height.
                    try { dgv.Height = dgv.ColumnHeadersHeight + (dgv.Rows[0].Height * 10); } catch { }
                    dgv.ClearSelection();
                    break;
                case "AllLoads":
                    var dgv2 = this.dgvDriverExpenseAllLoads;
                    // Every column named in this case must exist in the bound Loads table; a
                    // missing one makes the indexer return null and the property set throw.
                    dgv2.Columns["LoadID"].Visible = false;
                    dgv2.RowHeadersVisible = false;
                    dgv2.Columns["Cancelled"].Visible = false;
                    dgv2.Columns["Status"].Width = 65;
                    dgv2.Columns["Date"].Width = 65;
                    dgv2.Columns["LoadAmount"].Width = 80;
                    dgv2.Columns["Dispatcher"].Width = 68;
                    dgv2.Columns["Broker"].Width = 95;
                    dgv2.Columns["Driver"].Width = 55;
                    dgv2.Columns["Truck"].Width = 55;
                    dgv2.Columns["Trailer"].Width = 60;
                    dgv2.Columns["DriverSettled"].Width = 65;
                    dgv2.Columns["DispatcherSettled"].Width = 65;

                    dgv2.Columns["Date"].HeaderText = "Load Date";
                    dgv2.Columns["LoadNumber"].HeaderText = "Load Number";
                    dgv2.Columns["LoadAmount"].HeaderText = "Load Amount";
                    dgv2.Columns["DriverSettled"].HeaderText = "Driver Settled";
                    dgv2.Columns["DispatcherSettled"].HeaderText = "Dispatcher Settled";
                    dgv2.Columns["From_To"].HeaderText = "From Origin  -  To Destination";
                    dgv2.Columns["From_To"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dgv2.EnableHeadersVisualStyles = false;
                    dgv2.Columns["LoadAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    dgv2.Columns["LoadAmount"].DefaultCellStyle.Format = "C2";
                    dgv2.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
                    dgv2.ColumnHeadersDefaultCellStyle.BackColor = Color.Navy;
                    dgv2.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                    dgv2.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular);
                    dgv2.BackgroundColor = Color.FromName("AliceBlue");
                    dgv2.BorderStyle = BorderStyle.None;
                    try
                    {
                        // Same sizing rule as the expense grid but with twelve rows; an empty grid
                        // keeps its current height.
                        dgv2.Height = dgv2.ColumnHeadersHeight + (dgv2.Rows[0].Height * 12);
                    }
                    catch { }

                    dgv2.AllowUserToAddRows = false;
                    dgv2.ClearSelection();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Styles a grid using the shared frmELNEBEX palette. The expense grid shares its width
        /// through fill weights, while the loads grid keeps fixed widths plus one fill column. Load
        /// calls it for both grids once the data is bound.
        /// </summary>
        void formatDGV_DriverExpenses(string whichList)
        {
            switch (whichList)
            {
                case "ExpenseList":
                    // SettleDocNameString stays in the table even though it is hidden, because the
                    // SettleDate click handler reads the document name from it.
                    var hideCols = "EntryID,DriverID,dReconciled,SettleDocNameString".Split(',').ToList();
                    var showColNames = "Status,dExpenseDate,TruckNumber,dSelectExpenseType,dExpenseFor,dExpenseAmount,dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber,SettleDate".Split(',').ToList();
                    var showColHeaders = new List<string>() { "Status", "Date", "Card#", "Description", "Vendor", "Amount", "Refund", "Vendor Location", "Chart Acct#", "Driver Settled" };
                    var showColFormatWidth = new List<int>() { 50, 50, 50, 150, 140, 50, 50, 150, 50, 50 };

                    var formatCurrencyCols = "dExpenseAmount,dExpenseAmountRefundable".Split(',').ToList();
                    var dgv = this.dgvDriverExpenseAllExpenses;
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                    dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                    dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.inputBackColor();
                    dgv.RowHeadersVisible = false;
                    dgv.BackgroundColor = frmELNEBEX.lightLightGray;
                    dgv.BorderStyle = BorderStyle.None;
                    dgv.AllowUserToAddRows = false;
                    // In Fill mode the width of each visible column follows its FillWeight;
                    // unlisted columns keep the default weight of 100.
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        if (hideCols.Contains(c.Name)) { c.Visible = false; }
                        if (showColNames.Contains(c.Name)) { c.HeaderText = showColHeaders[showColNames.IndexOf(c.Name)];
                                                             // The numbers here act as relative weights rather
                                                             // than pixels: Description (150) gets three times
                                                             // the width of Date (50).
                                                             c.FillWeight = showColFormatWidth[showColNames.IndexOf(c.Name)];
                                                           }
                        if (formatCurrencyCols.Contains(c.Name)) { c.DefaultCellStyle.Format = "C2"; c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                    }
                    // Ten rows of height, or unchanged when the grid is empty, since Rows[0] then
                    // throws into the empty catch.
                    try { dgv.Height = dgv.ColumnHeadersHeight + (dgv.Rows[0].Height * 10); } catch { }
                    dgv.ClearSelection();
                    break;
                case "AllLoads":
                    var dgv2 = this.dgvDriverExpenseAllLoads;
                    dgv2.Columns["LoadID"].Visible = false;
                    dgv2.RowHeadersVisible = false;
                    dgv2.Columns["Cancelled"].Visible = false;
                    dgv2.Columns["Status"].Width = 65;
                    dgv2.Columns["Date"].Width = 65;
                    dgv2.Columns["LoadAmount"].Width = 80;
                    dgv2.Columns["Dispatcher"].Width = 68;
                    dgv2.Columns["Broker"].Width = 95;
                    dgv2.Columns["Driver"].Width = 55;
                    dgv2.Columns["Truck"].Width = 55;
                    dgv2.Columns["Trailer"].Width = 60;
                    dgv2.Columns["DriverSettled"].Width = 65;
                    dgv2.Columns["DispatcherSettled"].Width = 65;

                    dgv2.Columns["Date"].HeaderText = "Load Date";
                    dgv2.Columns["LoadNumber"].HeaderText = "Load Number";
                    dgv2.Columns["LoadAmount"].HeaderText = "Load Amount";
                    dgv2.Columns["DriverSettled"].HeaderText = "Driver Settled";
                    dgv2.Columns["DispatcherSettled"].HeaderText = "Dispatcher Settled";
                    dgv2.Columns["From_To"].HeaderText = "From Origin  -  To Destination";
                    // From_To absorbs whatever width the fixed-width columns leave over.
                    dgv2.Columns["From_To"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dgv2.EnableHeadersVisualStyles = false;
                    dgv2.Columns["LoadAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    dgv2.Columns["LoadAmount"].DefaultCellStyle.Format = "C2";
                    dgv2.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.inputBackColor();
                    dgv2.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                    dgv2.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                    dgv2.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular);
                    dgv2.BackgroundColor = frmELNEBEX.lightLightGray;
                    dgv2.BorderStyle = BorderStyle.None;
                    try
                    {
                        dgv2.Height = dgv2.ColumnHeadersHeight + (dgv2.Rows[0].Height * 12);
                    }
                    catch { }

                    dgv2.AllowUserToAddRows = false;
                    dgv2.ClearSelection();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resolves the chosen driver, then rebuilds both grids and both summary rows from the
        /// tables held since Load. It is also called directly from Load with a null EventArgs, so e
        /// must not be used.
        /// </summary>
        private void cmbDriverExpenseDriverName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var driverNum = "";
            var driversDataTable = (DataTable)(cmbDriverExpenseDriverName.DataSource);
            try
            {
                // No selection yet, for example while the combo is being bound, leaves the screen
                // as it is.
                if (cmbDriverExpenseDriverName.SelectedValue == null) { return; }
                driverNum = (cmbDriverExpenseDriverName.SelectedValue).ToString();
            }
            catch
            {
                // When reading SelectedValue throws, the typed text is matched with LIKE against
                // number, info and full name. The first matching row's DriverNumber is written
                // back as the selection.
                var driverInfo = "";
                var rows = driversDataTable.Select($"DriverNumber LIKE '%{cmbDriverExpenseDriverName.Text}%' OR DriverInfo LIKE '%{cmbDriverExpenseDriverName.Text}%' OR FullName LIKE '%{cmbDriverExpenseDriverName.Text}%'");
                if (rows.Count() > 0) { driverInfo = rows[0]["DriverNumber"].ToString(); }
                cmbDriverExpenseDriverName.SelectedValue = driverInfo;
                driverNum = (cmbDriverExpenseDriverName.SelectedValue).ToString();
            }

            // An exact DriverNumber match is required; with none, the method returns and the grids
            // keep showing the previous driver.
            var driverRows = driversDataTable.Select($"DriverNumber = '{driverNum}'");
            if (driverRows.Count() < 1) { return; }
            var driverName = cmbDriverExpenseDriverName.Text;
            var driverPhone = "";
            // A blank EndDate means Active; a DBNull EndDate also counts as blank, because its
            // ToString is empty.
            var driverActiveText = string.IsNullOrWhiteSpace(driverRows[0]["EndDate"].ToString()) ? "Active" : "InActive";
            var driverFirstExp = "";
            var driverLastExp = "";
            var driverIndex = cmbDriverExpenseDriverName.SelectedIndex;
            if (driverRows.Count() > 0)
            {
                driverPhone = driverRows[0]["CellPhone"].ToString();
                var femail = driverRows[0]["EmailAddress"].ToString();
            }
            // =================================================================================================================
            var dataTable = (new DataView((DataTable)(driverLoadsBindingSource.DataSource), $"Driver = '{driverNum}'", "", DataViewRowState.CurrentRows)).ToTable(); // Selects only certain rows from the dataSource table.
            // Rows whose Date is null are left out, and sorting the same rows both ways puts the
            // earliest and the latest load at index 0.
            var firstData = dataTable.Select($"NOT(Date) IS NULL", "Date ASC");
            var lastData = dataTable.Select($"NOT(Date) IS NULL", "Date DESC");
            if (firstData.Count() > 0)
            {
                // Both dates are parsed from the cell text and shown as MM/dd/yyyy, for example
                // 2/3 becomes "02/03/…" with the row's year.
                driverFirstExp = DateTime.Parse(firstData[0]["Date"].ToString()).ToString("MM/dd/yyyy");
                driverLastExp = DateTime.Parse(lastData[0]["Date"].ToString()).ToString("MM/dd/yyyy");
            }
            // The grid gets the filtered copy made by DataView.ToTable, so edits in the grid do
            // not reach driverLoadsBindingSource's table.
            dgvDriverExpenseAllLoads.DataSource = dataTable;
            label17.Text = "Driver:  " + driverName;
            lblDriverExpensesActiveInActiveIndicator.Text = driverActiveText;
            // The indicator shows green for Active and orange for InActive.
            lblDriverExpensesActiveInActiveIndicator.BackColor = Color.FromName(driverActiveText == "Active" ? "LightGreen" : "Orange");
            listView1.Columns.Clear();
            listView1.Font = new Font("Segoe UI Black", 14f, FontStyle.Regular);
            // The columns were cleared two lines above, so this block runs on every call and
            // rebuilds all six columns.
            if (listView1.Columns.Count < 4)
            {
                // The first column takes the list width minus 695: with the designer width of 1128
                // that is 433 pixels.
                listView1.Columns.Add("Driver - All Loads", (listView1.Width - 695), HorizontalAlignment.Left);
                listView1.Columns.Add("Amount", 150, HorizontalAlignment.Right);
                listView1.Columns.Add("Count", 120, HorizontalAlignment.Center);
                listView1.Columns.Add("First Load", 120, HorizontalAlignment.Left);
                listView1.Columns.Add("Last Load", 120, HorizontalAlignment.Left);
                listView1.Columns.Add("Phone", 170, HorizontalAlignment.Left);
            }
            listView1.Items.Clear();
            // One summary row is built: the sum of LoadAmount, parsed from each cell's text,
            // formatted "$ #,##0.00" (1234.5 shows as "$ 1,234.50"), followed by the load count,
            // the first and last dates, and the phone.
            listView1.Items.Add(new ListViewItem
            (new[] { driverName
                    , (dataTable.AsEnumerable().Sum(a =>double.Parse(a["LoadAmount"] != null ? a["LoadAmount"].ToString() : "0"))).ToString("$ #,##0.00")
                    , dataTable.Rows.Count.ToString()
                    , driverFirstExp
                    , driverLastExp
                    , driverPhone, }));
            listView1.BackColor = Color.FromName("Info");
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            // ===================================================================================================================================
            dgvDriverExpenseAllExpenses.DataSource = (new DataView((DataTable)(cmbDriverExpensesHolder.DataSource),
                                                                   $"DriverID = '{driverNum}'", "", DataViewRowState.CurrentRows)).ToTable(); // Selects only certain rows from the dataSource table.
            // The hidden combo exists only to hold the full ExpensesAll table as its DataSource,
            // and the line above filters that table by DriverID.
            cmbDriverExpensesHolder.Visible = false;
            var dataTable2 = (DataTable)(dgvDriverExpenseAllExpenses.DataSource);
            double driverAllCollectedAmt = 0, driverAllRefundedAmt = 0;
            string driverexpensesFirst = "", driverexpensesLast = "";
            try
            {
                // Blank amounts are skipped before the sum: "12.50", "" and "7.50" total 20. If
                // any value fails to parse, the catch leaves this total at 0.
                driverAllCollectedAmt = dataTable2.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a["dExpenseAmount"].ToString())).Sum(a => double.Parse(a["dExpenseAmount"].ToString()));
            }
            catch { }
            try
            {
                driverAllRefundedAmt = dataTable2.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a["dExpenseAmountRefundable"].ToString())).Sum(a => double.Parse(a["dExpenseAmountRefundable"].ToString()));
            }
            catch { }
            try
            {
                // The last row's date is shown as the first expense, and the row at index 0 as the
                // last. This reads correctly when rows arrive newest first; no sort is applied
                // here.
                if (dataTable2.Rows.Count > 0 && DateTime.TryParse(dataTable2.Rows[dataTable2.Rows.Count - 1]["dExpenseDate"].ToString(), out DateTime dt6))
                {
                    driverexpensesFirst = dt6.ToString("MM/dd/yyyy");
                }
            }
            catch { }
            try
            {
                if (dataTable2.Rows.Count > 0 && DateTime.TryParse(dataTable2.Rows[0]["dExpenseDate"].ToString(), out DateTime dt6))
                {
                    driverexpensesLast = dt6.ToString("MM/dd/yyyy");
                }
            }
            catch { }
            listView2.Columns.Clear();
            listView2.Font = new Font("Segoe UI Black", 14f, FontStyle.Regular);
            if (listView2.Columns.Count < 4)
            {
                // The width is taken from listView1; both lists are 1128 wide in the designer, so
                // the two summaries line up.
                listView2.Columns.Add("Driver - All Expenses", (listView1.Width - 695), HorizontalAlignment.Left);
                listView2.Columns.Add("Amount", 150, HorizontalAlignment.Right);
                listView2.Columns.Add("Refunds", 120, HorizontalAlignment.Center);
                listView2.Columns.Add("First Exp", 120, HorizontalAlignment.Left);
                listView2.Columns.Add("Last Exp", 120, HorizontalAlignment.Left);
                listView2.Columns.Add("Phone", 170, HorizontalAlignment.Left);
            }
            listView2.Items.Clear();
            listView2.Items.Add(new ListViewItem
                               (new[] { driverName
                    , driverAllCollectedAmt.ToString("$ #,##0.00")
                    , driverAllRefundedAmt.ToString("$ #,##0.00")
                    , driverexpensesFirst
                    , driverexpensesLast
                    , driverPhone, }));
            listView2.BackColor = Color.FromName("Info");
            listView2.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        /// <summary>
        /// Startup order matters. Both data sources are assigned before the driver combo gets its
        /// DataSource, because binding that combo can already raise SelectedIndexChanged, and the
        /// handler reads both tables.
        /// </summary>
        private void frmAllLoadsAllExpenses_Load(object sender, EventArgs e)
        {
            var _MC = frmELNEBEX._MC;
            var driverNum = frmELNEBEX.selectedDriverNumber;
            // One DataSet supplies the Loads, ExpensesAll and Drivers tables, each looked up by
            // name.
            var ds = getData.getDriverSettlementExpenses();
            driverLoadsBindingSource.DataSource = ds.Tables["Loads"];
            dgvDriverExpenseAllLoads.DataSource = ds.Tables["Loads"];
            dgvDriverExpenseAllExpenses.DataSource = ds.Tables["ExpensesAll"];
            cmbDriverExpensesHolder.DataSource = ds.Tables["ExpensesAll"];
            cmbDriverExpensesHolder.DisplayMember = "DriverID";
            cmbDriverExpensesHolder.ValueMember = "DriverID";
            cmbDriverExpenseDriverName.DataSource = ds.Tables["Drivers"];
            cmbDriverExpenseDriverName.DisplayMember = "DriverInfo";
            cmbDriverExpenseDriverName.ValueMember = "DriverNumber";

            // Formatting runs after both grids are bound, because it looks up columns by name in
            // the bound tables.
            formatDGV_DriverExpenses("ExpenseList");
            formatDGV_DriverExpenses("AllLoads");
            // The driver preselected on frmELNEBEX is shown first. The handler is then called
            // explicitly so that the grids are filled even if setting the value did not change the
            // index.
            cmbDriverExpenseDriverName.SelectedValue = driverNum;
            cmbDriverExpenseDriverName_SelectedIndexChanged(cmbDriverExpenseDriverName, null);
            // Full-row selection is required, because the settle and reverse buttons read
            // SelectedRows rather than selected cells.
            dgvDriverExpenseAllExpenses.SelectionMode = dgvDriverExpenseAllLoads.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            label3.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Marks the selected loads or expenses of the shown driver as settled with the picked
        /// effective date. Nothing happens when the type combo text is not one of its items, or
        /// when the driver text is blank.
        /// </summary>
        private void btnDriverExpenseMarkAsSettled_Click(object sender, EventArgs e)
        { 
            var selSett = cmbSelectLoadsOrExpenses.Text;
            var driverName = cmbDriverExpenseDriverName.Text;
            var username = BusinessLogic.time_settings.time.getUserName();
            // The placeholder "---Select Load or Expense here---" is itself an item, so it passes
            // this check and reaches the else branch message at the end.
            if (cmbSelectLoadsOrExpenses.Items.Contains(selSett) && !string.IsNullOrWhiteSpace(driverName))
            {
                // The driver ID is the first space-separated token of the displayed DriverInfo
                // text. The update therefore matches rows only when that text starts with the
                // driver's ID.
                var driverNum = driverName.Split(' ')[0].Trim();
                var _MC = frmELNEBEX._MC;
                var doc_SettlementName = $"NOT RECORDED by {username}";
                // The picker date is formatted yyyy-MM-dd so MySQL reads it as a date literal.
                var effectiveDate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
                if (selSett == "Load")
                {
                    var selLoads = this.dgvDriverExpenseAllLoads.SelectedRows;
                    if (selLoads.Count > 0)
                    {
                        var loadsSelectedCount = selLoads.Count;
                        // Only an answer_ of "Yes" proceeds; any other answer shows a message and
                        // returns with the form still open.
                        var resp1 = BusinessLogic.messages.showAlert.confirmActionWithResponseData("REMOVE", $"PERMANENTLY REMOVING {loadsSelectedCount} LOAD{(loadsSelectedCount == 1 ? "" : "S")} FROM SETTLEMENT", $"Removing {loadsSelectedCount} load{(loadsSelectedCount == 1 ? "" : "s")} from the driver settlement (no payment), type 'REMOVE'", "Type 'REMOVE' here", "", "");
                        if (resp1.answer_ != "Yes") { BusinessLogic.messages.showAlert.msg_Info("No action was taken - no loads removed", "NO LOADS WERE REMOVED"); return; }

                        string loadNumbers = "";
                        // Only rows whose DriverSettled cell is blank are kept. If 3 rows are
                        // selected and 1 is already settled, the dialog says 3 but 2 load numbers
                        // are updated.
                        var responseArray = selLoads.Cast<DataGridViewRow>().Where(drr => !drr.IsNewRow).Where(drr => string.IsNullOrWhiteSpace(drr.Cells["DriverSettled"].Value.ToString())).Select(drr => drr.Cells["LoadNumber"].Value.ToString()).ToArray();
                        if (responseArray.Count() > 0)
                        {
                            // Each number is escaped and then joined: "A1" and "B2" give A1','B2,
                            // which the query wraps into IN ('A1','B2').
                            loadNumbers = string.Join("','", responseArray.Select(escapeSql));
                            if (loadNumbers != "")
                            {
                                // The WHERE clause also restricts by company and driver, so load
                                // numbers belonging to another driver stay unchanged. CONCAT_WS
                                // skips a NULL capture, so a first entry stores only the tag.
                                var updateQuery = $"UPDATE tblLoads1 SET " +
                                                     $" LoadDriver1SettleAddress = '{escapeSql(doc_SettlementName)}'" +
                                                     $", LoadDriver1SettleDate = '{effectiveDate}'" +
                                                     $", driver1_Capture = CONCAT_WS('|-|', 'SETTLED - {escapeSql(username)}',driver1_Capture)" +
                                                     $" WHERE LoadThisCo = '{escapeSql(_MC)}'" +
                                                     $" AND LoadNumber IN ('{loadNumbers}') " +
                                                     $" AND LoadDriver1 = '{escapeSql(driverNum)}'";
                                try
                                {
                                    // A database failure is reported, and the form stays open.
                                    updateData.updateQRY_orThrow(updateQuery);
                                }
                                catch (Exception ex) { BusinessLogic.messages.showAlert.msg_Info($"The loads were not settled: {ex.Message}", "SETTLEMENT FAILED"); return; }
                                // UPDATE driver settlement screening (below)
                                if (frmSettlements.isDriverSettlement)
                                {
                                    // Raises the static refresh flag only while
                                    // frmSettlements.isDriverSettlement is true.
                                    frmSettlements.refreshDriverSettlement = true;
                                }
                            }
                        }
                        
                    }
                }
                else if (selSett == "Expense")
                {
                    // Expenses are matched by EntryID, which is read from the hidden EntryID
                    // column of each selected row.
                    var selExpenses = this.dgvDriverExpenseAllExpenses.SelectedRows;
                    if (selExpenses.Count > 0)
                    {
                        var expSelectedCount = selExpenses.Count;
                        var resp1 = BusinessLogic.messages.showAlert.confirmActionWithResponseData("REMOVE", $"PERMANENTLY REMOVING {expSelectedCount} EXPENSE{(expSelectedCount == 1 ? "" : "S")} FROM SETTLEMENT", $"Removing {expSelectedCount} expense{(expSelectedCount == 1 ? "" : "s")} from the driver settlement (no collection), type 'REMOVE'", "Type 'REMOVE' here", "", "");
                        if (resp1.answer_ != "Yes") { BusinessLogic.messages.showAlert.msg_Info("No action was taken - no expenses removed", "NO EXPENSES WERE REMOVED"); return; }

                        string expNumbers = "";
                        // Only rows whose Status is exactly "Pending" are settled; selected rows
                        // with any other status are skipped.
                        var responseArray = selExpenses.Cast<DataGridViewRow>().Where(drr => !drr.IsNewRow).Where(drr => drr.Cells["Status"].Value.ToString() == "Pending").Select(drr => drr.Cells["EntryID"].Value.ToString()).ToArray();
                        if (responseArray.Count() > 0)
                        {
                            expNumbers = string.Join("','", responseArray.Select(escapeSql));
                            if (expNumbers != "")
                            {
                                // This mirrors the load update on tblExpenseForm: it stores the
                                // settlement text and date, and prepends the tag to dNotes.
                                var updateQuery = $"UPDATE tblExpenseForm SET " +
                                                     $" SettleDocNameString = '{escapeSql(doc_SettlementName)}'" +
                                                     $", SettleDate = '{effectiveDate}'" +
                                                     $", dNotes = CONCAT_WS('|-|', 'SETTLED - {escapeSql(username)}',dNotes)" +
                                                     $" WHERE MC_Number = '{escapeSql(_MC)}'" +
                                                     $" AND EntryID IN ('{expNumbers}') " +
                                                     $" AND DriverID = '{escapeSql(driverNum)}'";
                                try
                                {
                                    updateData.updateQRY_orThrow(updateQuery);
                                }
                                catch (Exception ex) { BusinessLogic.messages.showAlert.msg_Info($"The expenses were not settled: {ex.Message}", "SETTLEMENT FAILED"); return; }
                                // UPDATE driver settlement screening (below)
                                if (frmSettlements.isDriverSettlement)
                                {
                                    // The refresh flag is raised here under the same condition as
                                    // for loads.
                                    frmSettlements.refreshDriverSettlement = true;
                                }
                            }
                        }
                        
                    }
                }
                else { BusinessLogic.messages.showAlert.msg_Info("Select either 'Load' or 'Expense' from the drop down list, before you proceed.", "VALID SELECTION REQUIRED"); return; }
                // The form closes after a successful update. It also closes when no rows were
                // selected or none qualified, and in those cases no message is shown.
                this.Close();
            }
        }

        /// <summary>
        /// Clears the settlement on selected rows that are already settled. The checks, the driver
        /// ID taken from the first token and the confirm step follow the settle button.
        /// </summary>
        private void btnDriverExpenseMarkAsNotSettled_Click(object sender, EventArgs e)
        {
            var selSett = cmbSelectLoadsOrExpenses.Text;
            var driverName = cmbDriverExpenseDriverName.Text;
            var username = BusinessLogic.time_settings.time.getUserName();
            if (cmbSelectLoadsOrExpenses.Items.Contains(selSett) && !string.IsNullOrWhiteSpace(driverName))
            {
                var driverNum = driverName.Split(' ')[0].Trim();
                var _MC = frmELNEBEX._MC;
                var doc_SettlementName = $"NOT RECORDED by {username}";
                // This date is not written: the update sets both settlement fields to NULL.
                var effectiveDate = DateTime.Now.ToString("yyyy-MM-dd");
                if (selSett == "Load")
                {
                    var selLoads = this.dgvDriverExpenseAllLoads.SelectedRows;
                    if (selLoads.Count > 0)
                    {
                        var loadsSelectedCount = selLoads.Count;
                        // Typing 'REVERSE' and getting an answer_ of "Yes" is required; otherwise
                        // a message is shown and the form stays open.
                        var resp1 = BusinessLogic.messages.showAlert.confirmActionWithResponseData("REVERSE", $"REVERSING {loadsSelectedCount} LOAD{(loadsSelectedCount == 1 ? "" : "S")} FROM SETTLEMENT", $"Reversing {loadsSelectedCount} load{(loadsSelectedCount == 1 ? "" : "s")} from previous driver settlement, type 'REVERSE'", "Type 'REVERSE' here", "", "");
                        if (resp1.answer_ != "Yes") { BusinessLogic.messages.showAlert.msg_Info("No action was taken - no loads reversed", "NO LOADS WERE REVERSED"); return; }

                        string loadNumbers = "";
                        // The filter is the inverse of settling: only loads with a non-blank
                        // DriverSettled cell are kept.
                        var responseArray = selLoads.Cast<DataGridViewRow>().Where(drr => !drr.IsNewRow).Where(drr => !string.IsNullOrWhiteSpace(drr.Cells["DriverSettled"].Value.ToString())).Select(drr => drr.Cells["LoadNumber"].Value.ToString()).ToArray();
                        if (responseArray.Count() > 0)
                        {
                            loadNumbers = string.Join("','", responseArray.Select(escapeSql));
                            if (loadNumbers != "")
                            {
                                // Both settlement fields become NULL, and a REVERSED tag with the
                                // user name is prepended to driver1_Capture, again limited to this
                                // company and driver.
                                var updateQuery = $"UPDATE tblLoads1 SET " +
                                                     $" LoadDriver1SettleAddress = NULL" +
                                                     $", LoadDriver1SettleDate = NULL" +
                                                     $", driver1_Capture = CONCAT_WS('|-|', 'REVERSED - {escapeSql(username)}',driver1_Capture)" +
                                                     $" WHERE LoadThisCo = '{escapeSql(_MC)}'" +
                                                     $" AND LoadNumber IN ('{loadNumbers}') " +
                                                     $" AND LoadDriver1 = '{escapeSql(driverNum)}'";
                                try
                                {
                                    updateData.updateQRY_orThrow(updateQuery);
                                }
                                catch (Exception ex) { BusinessLogic.messages.showAlert.msg_Info($"The loads were not reversed: {ex.Message}", "REVERSAL FAILED"); return; }
                                // UPDATE driver settlement screening (below)
                                if (frmSettlements.isDriverSettlement)
                                {
                                    // The refresh flag is set only while
                                    // frmSettlements.isDriverSettlement is true.
                                    frmSettlements.refreshDriverSettlement = true;
                                }
                            }
                        }
                    }
                }
                else if (selSett == "Expense")
                {
                    var selExpenses = this.dgvDriverExpenseAllExpenses.SelectedRows;
                    if (selExpenses.Count > 0)
                    {
                        var expSelectedCount = selExpenses.Count;
                        var resp1 = BusinessLogic.messages.showAlert.confirmActionWithResponseData("REVERSE", $"REVERSE {expSelectedCount} EXPENSE{(expSelectedCount == 1 ? "" : "S")} FROM SETTLEMENT", $"Reversing {expSelectedCount} expense{(expSelectedCount == 1 ? "" : "s")} from previous driver settlement, type 'REVERSE'", "Type 'REVERSE' here", "", "");
                        if (resp1.answer_ != "Yes") { BusinessLogic.messages.showAlert.msg_Info("No action was taken - no expenses reversed", "NO EXPENSES WERE REVERSED"); return; }

                        string expNumbers = "";
                        // Only expenses whose Status is exactly "Settled" are reversed.
                        var responseArray = selExpenses.Cast<DataGridViewRow>().Where(drr => !drr.IsNewRow).Where(drr => drr.Cells["Status"].Value.ToString() == "Settled").Select(drr => drr.Cells["EntryID"].Value.ToString()).ToArray();
                        if (responseArray.Count() > 0)
                        {
                            expNumbers = string.Join("','", responseArray.Select(escapeSql));
                            if (expNumbers != "")
                            {
                                // Clears SettleDocNameString and SettleDate, and prepends the
                                // REVERSED tag to dNotes.
                                var updateQuery = $"UPDATE tblExpenseForm SET " +
                                                     $" SettleDocNameString = NULL" +
                                                     $", SettleDate = NULL" +
                                                     $", dNotes = CONCAT_WS('|-|', 'REVERSED - {escapeSql(username)}',dNotes)" +
                                                     $" WHERE MC_Number = '{escapeSql(_MC)}'" +
                                                     $" AND EntryID IN ('{expNumbers}') " +
                                                     $" AND DriverID = '{escapeSql(driverNum)}'";
                                try
                                {
                                    updateData.updateQRY_orThrow(updateQuery);
                                }
                                catch (Exception ex) { BusinessLogic.messages.showAlert.msg_Info($"The expenses were not reversed: {ex.Message}", "REVERSAL FAILED"); return; }
                                // UPDATE driver settlement screening (below)
                                if (frmSettlements.isDriverSettlement)
                                {
                                    // Same refresh signal as the other three update paths.
                                    frmSettlements.refreshDriverSettlement = true;
                                }
                            }
                        }
                        
                    }
                }
                else { BusinessLogic.messages.showAlert.msg_Info("Select either 'Load' or 'Expense' from the drop down list, before you proceed.", "VALID SELECTION REQUIRED"); return; }
                // The form also closes when nothing qualified, without a message.
                this.Close();
            }
        }

        /// <summary>
        /// Clicking a load number opens that load in its own window. The number is passed through a
        /// static field on frmELNEBEX, which frmViewLoad reads.
        /// </summary>
        private void dgvDriverExpenseAllLoads_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so they are ignored, and so is a new row.
            var dgv = this.dgvDriverExpenseAllLoads;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            if (dgv.Rows[e.RowIndex].IsNewRow) { return; }

            try
            {
                // The load number is read before the column check; a null cell value throws here,
                // and the empty catch swallows it.
                var loadNo = dgv["LoadNumber", e.RowIndex].Value.ToString();
                var columnName = dgv.Columns[e.ColumnIndex].Name;

                if (columnName == "LoadNumber")
                {
                    // The static field is set before the form is constructed.
                    frmELNEBEX.load_number_for_edit = loadNo;
                    var frmEdit = new frmViewLoad();
                    frmEdit.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// A click in the SettleDate column opens the document named in the hidden
        /// SettleDocNameString cell of that row. Clicks in other columns and in headers do nothing.
        /// </summary>
        private void dgvDriverExpenseAllExpenses_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)   // opens attachments
            {
                if (dgvDriverExpenseAllExpenses.Columns[e.ColumnIndex].Name == "SettleDate")
                {
                    var _MC = frmELNEBEX._MC;
                    var doc_Name = dgvDriverExpenseAllExpenses["SettleDocNameString", e.RowIndex].Value.ToString();
                    // The document folder is rebuilt from the prefix and the company code on every
                    // click and stored back on frmELNEBEX, which is then passed to the viewer.
                    frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + _MC;
                    var doc_Description = frmELNEBEX.doc_Destination;
                    var fc = "1007";
                    var sourceFile = doc_Description + $"\\{fc}\\{doc_Name}";
                    // The viewer gets the document name, the folder code "1007", the company code
                    // and the folder, plus fixed flags.
                    ManageDocuments.docViewerNewDoc(doc_Name, fc, frmELNEBEX._MC, frmELNEBEX.doc_Destination, "Yes", "No", "No", false, false);
                }
            }
        }
    }
}
