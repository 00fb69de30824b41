/*
 * Lets the user assign chart-of-accounts codes to grouped expense lines from one of four source
 * tables, lays out settled driver revenue and expenses in one row per driver and settle date, and
 * builds a draft income statement with a drill-down view. The expCodes descriptor picks the table
 * and columns that fetching, updating, expense search and the timer all use. Two hidden grids hold
 * shared tables through their DataSource: the chart list, which validation and chart search read,
 * and the fetched expense table, which the expense search filters. Load fills the chart list and
 * sets the descriptor first. Get Expenses must run before updates or searches do anything useful,
 * and the income statement must be built before its rows can be drilled into.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmAccounts : Form
    {
        /// <summary>
        /// Applies the shared colour scheme to the buttons and visible grids, and starts the
        /// recolouring timer.
        /// </summary>
        public frmAccounts()
        {
            InitializeComponent();
            // The designer sets no Interval, so the timer ticks at the Windows Forms default of
            // 100 ms. Each tick does nothing until the assign grid has a DataSource.
            this.timerAccounts.Start();

            this.BackColor = frmELNEBEX.lightNavy2;
            List<Button> btnsList = new List<Button>();
            btnsList.Add(this.btnSaveAsExcel);
            btnsList.Add(this.btnGetChartExpenses);
            btnsList.Add(this.btnUpdateChartingExpenses);
            btnsList.Add(this.btnGetDriverSettledChartOfAccountsFormatted);

            foreach(Button b in btnsList)
            {
                b.BackColor = frmELNEBEX.lightNavy2;
                b.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            // Only these five grids are restyled. The two hidden holder grids and
            // dgvIncomeStatementDetail keep the default look.
            List<DataGridView> dgvList = new List<DataGridView>();

            dgvList.Add(this.dgvChartOfAccAssign);
            dgvList.Add(this.dgvChartOfAccDisplay);
            dgvList.Add(this.dataGridView5);
            dgvList.Add(this.dgvDraftIncomeStatement);
            dgvList.Add(this.dgvIncomeStatementDrillDown);

            foreach (DataGridView thisDGV in dgvList)
            {
                thisDGV.EnableHeadersVisualStyles = false;
                thisDGV.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                thisDGV.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                thisDGV.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10.0f, FontStyle.Bold);
                thisDGV.RowHeadersVisible = false;
                thisDGV.BackgroundColor = frmELNEBEX.lightLightGray;
                thisDGV.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
                thisDGV.GridColor = frmELNEBEX.lightLightGrayText;
                thisDGV.BorderStyle = BorderStyle.Fixed3D;
                // With no placeholder row, every row in these grids comes from the bound table.
                thisDGV.AllowUserToAddRows = false;
            }

            // A chained assignment that gives all three inputs the same back colour.
            txtChartSearch.BackColor = txtExpenseSearch.BackColor = cmbChartSelectExpenseGroup.BackColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// Splits each ListItem at its first '-': the trimmed text before it becomes Chart_Code and
        /// the text after it becomes Chart_Title. For example, 'A1 - Rent' gives code 'A1' and
        /// title 'Rent'. Items without a '-' are left out. Rows with a NULL MC_Number are shared by
        /// every _MC. _MC is joined into the string when the form is constructed, so a later change
        /// to it is not seen.
        /// </summary>
        string getChartOfAcc = "SELECT ListItem AS Display_Item, " +
                                "TRIM(SUBSTR(ListItem, LOCATE('-',ListItem) + 1)) AS Chart_Title, " +
                                "TRIM(SUBSTR(ListItem, 1, LOCATE('-',ListItem) - 1)) AS Chart_Code, " +
                                "Description AS Class " +
                                "FROM tblListItems WHERE LOCATE('-', ListItem) > 0 AND Category = 'ChartOfAccounts' " +
                                "AND (MC_Number IS NULL OR MC_Number = '" + frmELNEBEX._MC + "') " +
                                "ORDER BY ListItem ASC";

        /// <summary>
        /// Holds the table and column names of the selected expense group. The combo handler
        /// replaces this object with a new one each time the group changes.
        /// </summary>
        BusinessLogic.Expenses.expenseChartingForCodes expCodes = new BusinessLogic.Expenses.expenseChartingForCodes();


        /// <summary>
        /// The chart table bound here is the one that code validation in CellEndEdit and the chart
        /// search both read from the hidden grid.
        /// </summary>
        private void frmAccounts_Load(object sender, EventArgs e)
        {
            DataTable dtAcc = DataAccess.getData.get_dt(getChartOfAcc);
            this.dgvChartOfAccHolderr.DataSource= dtAcc;
            this.dgvChartOfAccHolderr.Visible = false;
            this.dgvChartExpenseHolderr.Visible = false;

            // Called directly so that expCodes matches the group preset in the combo box text
            // before any fetch runs.
            cmbChartSelectExpenseGroup_SelectedIndexChanged(cmbChartSelectExpenseGroup, null);
        }

        /// <summary>
        /// Fills the assign grid with one row per distinct ledger value in the selected group's
        /// table, summing its amounts for the current _MC between the two picked dates.
        /// </summary>
        private void btnGetChartExpenses_Click(object sender, EventArgs e)
        {
            string MC = frmELNEBEX._MC;
            string startDate = dtpChartStart.Value.ToString("yyyy-MM-dd");
            string endDate = dtpChartEnd.Value.ToString("yyyy-MM-dd");

            // The chart list is re-read on every fetch, so codes added since the form opened
            // become valid for validation and search.
            DataTable dtAcc = DataAccess.getData.get_dt(getChartOfAcc);
            this.dgvChartOfAccHolderr.DataSource = dtAcc;
           
            // The chart column is selected twice. Existing_Chart is a read-only copy kept for
            // comparison, and the column under its own name is the editable New Code. The update
            // handler writes only rows where the two differ.
            string qryExpenses = "SELECT SUM(" + expCodes.amountField + ") AS Amount, " + expCodes.ledgerField + "," +
                                    expCodes.chartAccField + " AS Existing_Chart, " + expCodes.chartAccField +
                                    " FROM " + expCodes.tbl + " WHERE " + expCodes.mc_numberField + " = '" + MC + "' AND " +
                                    expCodes.dateField + " BETWEEN '" + startDate + "' AND '" + endDate + "' " +
                                    "GROUP BY " + expCodes.ledgerField + " ORDER BY " + expCodes.ledgerField + " ASC";

            this.dgvChartOfAccAssign.DataSource = DataAccess.getData.get_dt(qryExpenses);
            // The full result is also held by the hidden grid. The expense search filters this
            // table's view and clears the filter when the search box is cleared.
            this.dgvChartExpenseHolderr.DataSource = this.dgvChartOfAccAssign.DataSource;

            // Update column headers
            this.dgvChartOfAccAssign.Columns[expCodes.ledgerField].HeaderText = "Expense Title";
            this.dgvChartOfAccAssign.Columns["Existing_Chart"].HeaderText = "Existing Code";
            this.dgvChartOfAccAssign.Columns[expCodes.chartAccField].HeaderText = "New Code";

            // In Fill mode the widths split by weight. Ledger 100, New 15, Existing 15 and Amount
            // 20 give the ledger column 100/150, or two thirds, of the width.
            this.dgvChartOfAccAssign.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChartOfAccAssign.Columns[expCodes.ledgerField].FillWeight = 100;
            this.dgvChartOfAccAssign.Columns[expCodes.chartAccField].FillWeight = 15;
            this.dgvChartOfAccAssign.Columns["Existing_Chart"].FillWeight = 15;

            // Leaves the New Code column as the only editable one, so CellEndEdit in practice sees
            // edits to that column.
            this.dgvChartOfAccAssign.Columns["Existing_Chart"].ReadOnly = true;
            this.dgvChartOfAccAssign.Columns[expCodes.ledgerField].ReadOnly = true;
            this.dgvChartOfAccAssign.Columns["Amount"].ReadOnly = true;

            this.dgvChartOfAccAssign.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvChartOfAccAssign.Columns["Amount"].DefaultCellStyle.Format = "C2";

            this.dgvChartOfAccAssign.Columns["Amount"].FillWeight = 20;
            this.dgvChartOfAccAssign.Columns["Amount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The search boxes, their labels and the update button stay hidden until a fetch has
            // bound a table.
            if (this.dgvChartOfAccAssign.DataSource != null)
            {
                this.label72.Visible = this.label73.Visible = 
                this.btnUpdateChartingExpenses.Visible = this.txtChartSearch.Visible = this.txtExpenseSearch.Visible = true;

            }
        }

        private void btnUpdateChartingExpenses_Click(object sender, EventArgs e)
        {
            // In order to update the existing codes this query will look at the chart codes that are selected
            // and will update their existing counterparts only if the new vs. the existing codes are different. That way
            // the number of queries that are processed are a minimal amount. String List is used to load these different
            // update queries into their own query that is singular and can be passed to the updateData.updateQRY() method

            string MC = frmELNEBEX._MC;
            // The dates are read from the pickers again. If they changed after the fetch, the
            // updates apply to the new range rather than the one that was shown.
            string startDate = dtpChartStart.Value.ToString("yyyy-MM-dd");
            string endDate = dtpChartEnd.Value.ToString("yyyy-MM-dd");

            DataTable thisDGVSource = (DataTable)this.dgvChartOfAccAssign.DataSource;
            List<string> numOfUpdates = new List<string>();

            // Iterates the DataTable itself rather than the grid, so rows hidden by the expense
            // search filter are still written.
            foreach (DataRow r in thisDGVSource.AsEnumerable())
            {
                string thisExpenseName = r[expCodes.ledgerField].ToString();
                string thisNewCode = r[expCodes.chartAccField].ToString();
                string thisOldCode = r["Existing_Chart"].ToString();

                // A blank new code is skipped, so clearing a cell never writes an empty or NULL
                // code back to the table.
                if (!string.IsNullOrWhiteSpace(thisExpenseName) && !string.IsNullOrWhiteSpace(thisNewCode) && thisNewCode != thisOldCode)
                {
                    // Backslashes are doubled and single quotes doubled so the values sit inside
                    // MySQL string literals. For example, Tom's becomes Tom''s.
                    string qry = "UPDATE " + expCodes.tbl + " SET " + expCodes.chartAccField + " = '" + thisNewCode.Replace("\\", "\\\\").Replace("'", "''") + "' WHERE " + expCodes.mc_numberField +
                                    " = '" + MC + "' AND " + expCodes.ledgerField + " = '" + thisExpenseName.Replace("\\", "\\\\").Replace("'", "''") + "' AND " +
                                    expCodes.dateField + " BETWEEN '" + startDate + "' AND '" + endDate + "'";

                    numOfUpdates.Add(qry);
                }
            }

            if (numOfUpdates.Count > 0)
            {
                // All updates go in one call as a single ';'-joined string. The refetch that
                // follows makes Existing_Chart match the saved codes, and it binds a fresh table
                // with no row filter.
                DataAccess.updateData.updateQRY(string.Join(";", numOfUpdates.ToArray()));

                 
                // With this we refresh the DataGridView so modified fields update immediately
                 
                this.btnGetChartExpenses_Click(btnGetChartExpenses, null);
            }
        }

        /// <summary>
        /// Checks an edited code against Chart_Code in the hidden chart list and clears the cell if
        /// no exact match is found.
        /// </summary>
        private void dgvChartOfAccAssign_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || this.dgvChartOfAccAssign.Rows[e.RowIndex].IsNewRow) {return;}

            // A DBNull cell turns into an empty string here, which never matches a code, so an
            // emptied cell also brings up the message.
            string input = this.dgvChartOfAccAssign[expCodes.chartAccField, e.RowIndex].Value.ToString();

            DataTable thisSource = (DataTable)this.dgvChartOfAccHolderr.DataSource;

            if (thisSource != null)
            {
                // Isolates chart of accounts storing limited to chart code - to see if it's found in list. If it
                // is we don't display message, all set. Otherwise, display error message, clear existing input, and
                // disallow cell change:
                int count = thisSource.Select("Chart_Code = '" + input.Replace("'", "''") + "'").Count();

                // DataTable.Select compares strings case-insensitively by default, so 'a1' is
                // accepted when the list holds 'A1'.
                if (count < 1)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a valid code from the list/table",
                                                                "ACCOUNT CODE IS NOT VALID");
                    this.dgvChartOfAccAssign[expCodes.chartAccField, e.RowIndex].Value = DBNull.Value;
                    return;
                }
            } else
            {
                // With no chart list loaded, any entry is cleared without a message.
                this.dgvChartOfAccAssign[expCodes.chartAccField, e.RowIndex].Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Clicking a code in the chart list writes its Chart_Code into the New Code cell of every
        /// row that has a selected cell in the assign grid. This lets one click code many expense
        /// lines at once.
        /// </summary>
        private void dgvChartOfAccDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || this.dgvChartOfAccDisplay.Rows[e.RowIndex].IsNewRow) { return; }

            string thisChart = this.dgvChartOfAccDisplay.Rows[e.RowIndex].Cells["Chart_Code"].Value.ToString();

            // Several selected cells in one row write the same value more than once. Setting Value
            // in code does not end an edit, so CellEndEdit does not run here.
            foreach(DataGridViewCell thisCell in this.dgvChartOfAccAssign.SelectedCells)
            {
                thisCell.OwningRow.Cells[expCodes.chartAccField].Value = thisChart;
            }
        }

        /// <summary>
        /// Filters the hidden chart list by the typed words and shows the matches in the display
        /// grid, colouring each row's Class cell.
        /// </summary>
        private void txtChartSearch_TextChanged(object sender, EventArgs e)
        {
            string searchTxt = this.txtChartSearch.Text;
            string filterStatement = "";

            List<string> FilterStatementKeywords = new List<string>();
            // Splitting on single spaces always yields at least one word. Empty text gives one
            // empty word, whose LIKE '%%' matches every row.
            string[] searchTxtWords = searchTxt.Split(' ');

            foreach (string keyword in searchTxtWords)
            {
                FilterStatementKeywords.Add("Chart_Title LIKE '%" + keyword.Replace("'", "''") + "%' OR Chart_Code LIKE '%" + keyword.Replace("'", "''") + "%'");
            }

            // Each word becomes a substring match on title or code, and these are joined with OR,
            // followed by the clause for the first word. For example, 'fuel tax' gives the clauses
            // for 'fuel' and 'tax' and then the 'fuel' clause once more.
            filterStatement = string.Join(" OR ", FilterStatementKeywords.ToArray()) +
                                " AND " + "(Chart_Title LIKE '%" + searchTxtWords[0].Replace("'", "''") + "%' OR Chart_Code LIKE '%" + searchTxtWords[0].Replace("'", "''") + "%')"; //More narrow search by first word

            if (FilterStatementKeywords.Count > 0)
            {
                DataTable thisSource = (DataTable)this.dgvChartOfAccHolderr.DataSource;

                // ToTable copies the matches into a new table, so the filter never touches the
                // holder table's own view.
                DataTable thisDT = new DataView(thisSource, filterStatement, "", DataViewRowState.CurrentRows).ToTable();
                this.dgvChartOfAccDisplay.DataSource = thisDT;
                this.dgvChartOfAccDisplay.Columns["Display_Item"].Visible = false;

                this.dgvChartOfAccDisplay.Columns["Class"].Width = 155;
                this.dgvChartOfAccDisplay.Columns["Chart_Code"].Width = 65;
                this.dgvChartOfAccDisplay.Columns["Chart_Title"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.dgvChartOfAccDisplay.Columns["Chart_Code"].HeaderText = "Code";
                this.dgvChartOfAccDisplay.Columns["Chart_Title"].HeaderText = "Chart of Account Title";
            }
            

            // Cell styles are lost when the grid is rebound, so the colours are set again after
            // every search.
            foreach (DataGridViewRow row in this.dgvChartOfAccDisplay.Rows)
            {
                if (row.IsNewRow == false)
                {
                    string thisClass = row.Cells["Class"].Value.ToString().ToLower();

                    // 'expense' is tested first, so a class containing both words turns red. A
                    // class with neither word, or an empty class, turns light blue.
                    if (thisClass.Contains("expense"))
                    {
                        row.Cells["Class"].Style.BackColor = Color.Red;
                        row.Cells["Class"].Style.ForeColor = Color.White;
                    } else if (thisClass.Contains("income"))
                    {
                        row.Cells["Class"].Style.BackColor = Color.Green;
                        row.Cells["Class"].Style.ForeColor = Color.White;
                    } else
                    {
                        row.Cells["Class"].Style.BackColor = Color.LightSkyBlue;
                        row.Cells["Class"].Style.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Filters the fetched expense table in place by ledger text or saved code. Changing the
        /// group clears the box, which runs this handler whenever the box held text.
        /// </summary>
        private void txtExpenseSearch_TextChanged(object sender, EventArgs e)
        {

            string searchTxt = this.txtExpenseSearch.Text;

            // Before expenses are fetched there is no table, so typing does nothing.
            DataTable thisSource = (DataTable)this.dgvChartExpenseHolderr.DataSource;

            if (thisSource != null)
            {
                string filterStatement = "";

                List<string> FilterStatementKeywords = new List<string>();
                string[] searchTxtWords = searchTxt.Split(' ');

                foreach (string keyword in searchTxtWords)
                {
                    // Matches Existing_Chart, the saved code, so codes typed into New Code but not
                    // yet saved do not affect the search.
                    FilterStatementKeywords.Add(expCodes.ledgerField + " LIKE '%" + keyword.Replace("'", "''") + "%' OR Existing_Chart LIKE '%" + keyword.Replace("'", "''") + "%'");
                }

                filterStatement = string.Join(" OR ", FilterStatementKeywords.ToArray()) +
                                    " AND " + "(" + expCodes.ledgerField + " LIKE '%" + searchTxtWords[0].Replace("'", "''") + "%' OR " +
                                    "Existing_Chart LIKE '%" + searchTxtWords[0].Replace("'", "''") + "%')"; //More narrow search by first word

                // A blank box clears the filter so every row shows.
                if (!string.IsNullOrWhiteSpace(searchTxt))
                {
                    thisSource.DefaultView.RowFilter = filterStatement;
                } else
                {
                    thisSource.DefaultView.RowFilter = "";

                }
                // The holder and assign grids share this table, so the new RowFilter on its
                // DefaultView is what changes the visible rows.
                this.dgvChartOfAccAssign.DataSource = thisSource;
            }
        }

        /// <summary>
        /// Builds one row per driver and settle date, with gross, dispatch and net revenue plus one
        /// column per account code, for loads and settled expenses between the chart date pickers.
        /// </summary>
        private void btnGetDriverSettledChartOfAccountsFormatted_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> chartOfAccs = new Dictionary<string, string>();

            chartOfAccs.Add("4111", "Driver Gross Pay");
            chartOfAccs.Add("4112", "Violations");
            chartOfAccs.Add("4113", "Driver Refunds");

            chartOfAccs.Add("5111", "Cash Advances");
            chartOfAccs.Add("5112", "Insurance - Cargo");
            chartOfAccs.Add("5113", "Insurance - Physical Damage");
            chartOfAccs.Add("5114", "Fuel");
            chartOfAccs.Add("5115", "Trailer Rent");
            chartOfAccs.Add("5119", "ELD Service");
            chartOfAccs.Add("5120", "PrePass Service");
            chartOfAccs.Add("5124", "IFTA Tax");
            chartOfAccs.Add("5129", "Bonuses & Misc");
            chartOfAccs.Add("5131", "Pre-Employment Screening");
            chartOfAccs.Add("5132", "Parking");
            chartOfAccs.Add("5133", "Lumper Fees");

            chartOfAccs.Add("2115", "Insurance - Down Payment");
           


            string startDate = this.dtpChartStart.Value.ToString("yyyy-MM-dd");
            string endDate = this.dtpChartEnd.Value.ToString("yyyy-MM-dd");

            // Reads chart list rows whose code appears on this _MC's coded expense forms, so those
            // codes can be added as extra columns.
            DataTable thisDT = DataAccess.getData.get_dt("SELECT * " +
                "FROM (SELECT ListItem AS Display_Item, TRIM(SUBSTR(ListItem, LOCATE('-', ListItem) + 1)) AS Chart_Title, " +
                "TRIM(SUBSTR(ListItem, 1, LOCATE('-', ListItem) - 1)) AS Chart_Code, Description AS Class FROM tblListItems " +
                "WHERE LOCATE('-', ListItem) > 0 AND Category = 'ChartOfAccounts' AND (MC_Number IS NULL OR MC_Number = @mc)) AS tbl " +
                "WHERE Chart_Code IN (SELECT ChartOfAccNumber FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' AND NOT(ChartOfAccNumber) IS NULL) ORDER BY Chart_Title ASC", new MySql.Data.MySqlClient.MySqlParameter("@mc", frmELNEBEX._MC));

            // Add throws on a key that is already present, and the empty catch drops it. As a
            // result, the titles entered above win over the chart list's titles for the same code.
            foreach (DataRow r in thisDT.AsEnumerable())
            {
                try
                {
                    chartOfAccs.Add(r["Chart_Code"].ToString(), r["Chart_Title"].ToString());
                }
                catch { }
            }

            // Only settled expense rows count, meaning those with a SettleDocNameString. They are
            // grouped down to driver, year, month, settle date and account, so one account can
            // give several rows per settle date.
            string qryDrivers =
                "SELECT " +
                    "DriverID,(SELECT FullName FROM tblDrivers WHERE tblDrivers.MC_Number = tblExpenseForm.MC_Number AND DriverNumber = tblExpenseForm.DriverID LIMIT 1) AS Driver_Name, " +
                    "YEAR(dExpenseDate), " +
                    "MONTH(dExpenseDate), " +
                    "SUM(IFNULL(dExpenseAmount, 0)) AS Expense, " +
                    "SUM(IFNULL(dExpenseAmountRefundable,0)) AS Refunds," +
                    "ChartOfAccNumber,SettleDate " +
                    "FROM " +
                    "tblExpenseForm " +
                    "WHERE " +
                    "MC_Number = '" + frmELNEBEX._MC + "' AND " +
                    "SettleDocNameString IS NOT NULL AND " +
                    "dExpenseDate BETWEEN '" + startDate + "' AND '" + endDate + "' " +
                " GROUP BY " +
                    "DriverID,YEAR(dExpenseDate),MONTH(dExpenseDate),SettleDate,ChartOfAccNumber ORDER BY SettleDate DESC,DriverID ASC";

            // Revenue per driver and settle date is LoadAmount + LoadDetention + LoadTONU, and the
            // dispatch fees are each load's total times LoadDispatchPercent. For example, one load
            // of 1000 + 100 + 0 at 0.1 gives Amt 1100 and fees 110. Every row is tagged '4111'.
            string qryGross = "SELECT LoadDriver1,(SELECT FullName FROM tblDrivers WHERE tblDrivers.MC_Number = LoadThisCo AND DriverNumber = LoadDriver1 LIMIT 1) AS Driver_Name,LoadDriver1SettleDate," +
                    "SUM(LoadAmount + LoadDetention + LoadTONU) AS Amt, '4111' AS ChartOf,SUM((LoadAmount + LoadDetention + LoadTONU) * LoadDispatchPercent) AS Dispatch_Fees FROM tblLoads1 WHERE LoadThisCo = '" +
                    frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + startDate + "' AND '" + endDate + "' AND LoadDriver1SettleDate IS NOT NULL GROUP BY LoadDriver1, LoadDriver1SettleDate ORDER BY LoadDriver1SettleDate DESC,LoadDriver1 ASC";


            DataTable dtExpenses = DataAccess.getData.get_dt(qryDrivers);
            DataTable dtGross = DataAccess.getData.get_dt(qryGross);

            // Rows are keyed by the Driver and Settled pair. Settled is typed DateTime, so the
            // settle date strings assigned below are converted into it.
            DataTable newDT = new DataTable();
            newDT.Columns.Add("Settled", typeof(DateTime));
            newDT.Columns.Add("Driver", typeof(string));
            newDT.Columns.Add("Driver_Name", typeof(string));

            newDT.Columns.Add("Gross_Revenue", typeof(Double));
            newDT.Columns.Add("Dispatch_Revenue", typeof(Double));
            // An expression column that DataTable computes itself. Gross 1100 minus dispatch 110
            // shows 990.
            newDT.Columns.Add("Gross_After_Dispatch", typeof(Double), "Gross_Revenue - Dispatch_Revenue");


            // Adds one Double column per dictionary key. Codes found only in the query results are
            // added later, inside the loops.
            foreach (string key in chartOfAccs.Keys)
            {
                newDT.Columns.Add(key.ToString(), typeof(Double));
            }

            foreach (DataRow row in dtExpenses.AsEnumerable())
            {
                string driverID = row["DriverID"].ToString();
                string driverName = row["Driver_Name"].ToString();
                string settleDate = row["SettleDate"].ToString();
                string chartAcc = row["ChartOfAccNumber"].ToString();

                double amount = double.Parse(row["Expense"].ToString());
                double refunds = double.Parse(row["Refunds"].ToString());

                // Expense rows with no account code are left out of the table.
                if (!string.IsNullOrWhiteSpace(chartAcc))
                {
                    // Looks for a row that already exists for this driver and settle date, so
                    // every account for the pair lands on the same row.
                    DataRow[] settledRow = newDT.Select("Driver = '" + driverID.Replace("'", "''") + "' AND Settled = '" + settleDate.Replace("'", "''") + "'");

                    if (settledRow.Count() < 1)
                    {
                        // Adds an empty row and then fills it through its index, which is the row
                        // just appended.
                        newDT.Rows.Add();
                        DataRow newRow = newDT.Rows[newDT.Rows.Count - 1];

                        // 03/10/21 - ignore column if already exists
                        if (!newDT.Columns.Contains(chartAcc)) { newDT.Columns.Add(chartAcc, typeof(Double)); }

                        // A row with no expense but a positive refund records the refund instead.
                        // Expense 0 with refunds 50 gives 50, and expense 30 with refunds 50 gives
                        // 30.
                        newRow[chartAcc] = (amount == 0 && refunds > 0) ? refunds : amount;
                        newRow["Driver"] = driverID;
                        newRow["Settled"] = settleDate;
                        newRow["Driver_Name"] = driverName;
                    }
                    else
                    {
                        if (!newDT.Columns.Contains(chartAcc)) { newDT.Columns.Add(chartAcc, typeof(Double)); }

                        // The value is added, so result rows with the same driver, settle date
                        // and account are summed.
                        object prior = settledRow[0][chartAcc];
                        settledRow[0][chartAcc] = (prior == DBNull.Value ? 0 : (double)prior) + ((amount == 0 && refunds > 0) ? refunds : amount);
                    }
                }
            }

            // Merges revenue into the same rows. Because qryGross has one row per driver and
            // settle date, each pair is written once.
            foreach (DataRow row in dtGross.AsEnumerable())
            {
                string driverID = row["LoadDriver1"].ToString();
                string driverName = row["Driver_Name"].ToString();
                string settleDate = row["LoadDriver1SettleDate"].ToString();
                string chartAcc = row["ChartOf"].ToString();

                double amount = double.Parse(row["Amt"].ToString());
                double dispatchFees = double.Parse(row["Dispatch_Fees"].ToString());

                if (!string.IsNullOrWhiteSpace(chartAcc))
                {
                    DataRow[] settledRow = newDT.Select("Driver = '" + driverID.Replace("'", "''") + "' AND Settled = '" + settleDate.Replace("'", "''") + "'");

                    if (settledRow.Count() < 1)
                    {
                        newDT.Rows.Add();
                        DataRow newRow = newDT.Rows[newDT.Rows.Count - 1];

                        // 03/10/21 - ignore column if already exists
                        if (!newDT.Columns.Contains(chartAcc)) { newDT.Columns.Add(chartAcc, typeof(Double)); }

                        newRow[chartAcc] = amount;
                        newRow["Gross_Revenue"] = amount;
                        newRow["Dispatch_Revenue"] = dispatchFees;
                        newRow["Driver"] = driverID;
                        newRow["Settled"] = settleDate;
                        newRow["Driver_Name"] = driverName;
                    }
                    else
                    {
                        // Assignment rather than addition: the 4111 column, Gross_Revenue and
                        // Dispatch_Revenue take this row's values as they stand.
                        DataRow thisRow = settledRow[0];
                        thisRow[chartAcc] = amount;
                        thisRow["Gross_Revenue"] = amount;
                        thisRow["Dispatch_Revenue"] = dispatchFees;

                    }
                }
            }



            this.dataGridView5.DataSource = newDT;

            List<string> colNamesCheck = "Settled,Driver,Driver_Name".Split(',').ToList();

            foreach (DataGridViewColumn thisCol in this.dataGridView5.Columns)
            {
                string headerText = "";

                // Code columns show the dictionary title as their header. Columns with no
                // dictionary entry keep their code as the header.
                if(chartOfAccs.TryGetValue(thisCol.Name, out headerText))
                {
                    thisCol.HeaderText = headerText;
                }

                // Every column other than Settled, Driver and Driver_Name is shown as
                // right-aligned currency.
                if (!colNamesCheck.Contains(thisCol.Name) && thisCol.Name != "Settled")
                {
                    thisCol.DefaultCellStyle.Format = "C2";
                    thisCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                } 
            }
        }

        /// <summary>
        /// Exports dataGridView5, the settlement table, through the shared Excel helper.
        /// </summary>
        private void btnSaveAsExcel_Click(object sender, EventArgs e)
        {
            BusinessLogic.formats.format.columnFormats colFormats = new BusinessLogic.formats.format.columnFormats();

            colFormats.textFieldsString = new List<string>() { "B" };
            // Column B is marked as text, and the 21 fixed letters D through X as dollars, no
            // matter how many account columns the grid holds.
            colFormats.dollarFieldsString = "D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X".Split(',').ToList();

            BusinessLogic.formats.ManageDocuments.saveAsExcel(this.dataGridView5, "thisReport", colFormats);
        }

        /// <summary>
        /// Shades each New Code cell green when it holds a code and orange when it is blank.
        /// Running on the timer keeps the colours right after edits, clicks, searches and
        /// refetches.
        /// </summary>
        private void timerAccounts_Tick(object sender, EventArgs e)
        {
            if (this.dgvChartOfAccAssign.DataSource != null && !string.IsNullOrWhiteSpace(expCodes.chartAccField))
            {

                foreach (DataGridViewRow dr in this.dgvChartOfAccAssign.Rows)
                {
                    try
                    {
                        // A null cell value makes ToString throw. The catch below skips that row,
                        // so it keeps its last colour.
                        if(!dr.IsNewRow && dr != null && dr.Cells[expCodes.chartAccField] != null && 
                            !string.IsNullOrWhiteSpace(dr.Cells[expCodes.chartAccField].Value.ToString()))
                        {
                            dr.Cells[expCodes.chartAccField].Style.BackColor = Color.LightGreen;
                        } else if (!dr.IsNewRow)
                        {
                            dr.Cells[expCodes.chartAccField].Style.BackColor = Color.Orange;
                        }
                    } catch {}
                }
            }
        }

        /// <summary>
        /// Clearing the search box first runs the expense search handler and removes any filter.
        /// </summary>
        private void cmbChartSelectExpenseGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtExpenseSearch.Text = "";

            // Text typed into the box that is not one of the four items leaves expCodes unchanged.
            if(this.cmbChartSelectExpenseGroup.Items.Contains(this.cmbChartSelectExpenseGroup.Text))
            {
                string thisItem = this.cmbChartSelectExpenseGroup.Text.ToLower();

                // Every group uses ChartOfAccNumber and MC_Number and differs in table, ledger,
                // amount and date columns. The grid keeps the previous group's rows until Get
                // Expenses runs again, while update, search and the timer already use the new
                // descriptor.
                switch (thisItem)
                {
                    case "bank":
                        // Bank
                        expCodes = new BusinessLogic.Expenses.expenseChartingForCodes();
                        expCodes.tbl = "tblBanks";
                        expCodes.chartAccField = "ChartOfAccNumber";
                        expCodes.ledgerField = "TransactionDescription";
                        expCodes.amountField = "TransactionAmount";
                        expCodes.dateField = "PostingDate";
                        expCodes.mc_numberField = "MC_Number";

                        break;
                    case "checks":
                        // Checks
                        expCodes = new BusinessLogic.Expenses.expenseChartingForCodes();
                        expCodes.tbl = "tblChecksWritten";
                        expCodes.chartAccField = "ChartOfAccNumber";
                        expCodes.ledgerField = "ExpLedgerAcc";
                        expCodes.amountField = "CheckAmount";
                        expCodes.dateField = "Date";
                        expCodes.mc_numberField = "MC_Number";

                        break;
                    case "drivers":
                        // Driver Expenses
                        expCodes = new BusinessLogic.Expenses.expenseChartingForCodes();
                        expCodes.tbl = "tblExpenseForm";
                        expCodes.chartAccField = "ChartOfAccNumber";
                        expCodes.ledgerField = "dSelectExpenseType";
                        expCodes.amountField = "dExpenseAmount";
                        expCodes.dateField = "dExpenseDate";
                        expCodes.mc_numberField = "MC_Number";

                        break;
                    case "office":
                        // Office Expenses
                        expCodes = new BusinessLogic.Expenses.expenseChartingForCodes();
                        expCodes.tbl = "tblOfficeExpenses";
                        expCodes.chartAccField = "ChartOfAccNumber";
                        expCodes.ledgerField = "Description";
                        expCodes.amountField = "Amount";
                        expCodes.dateField = "Date";
                        expCodes.mc_numberField = "MC_Number";
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a summary statement (qry) and a row-level detail table (qryAlt) whose Title
        /// values match, so clicking a summary row can list its source rows.
        /// </summary>
        private void btnGetDraftIncomeStatement_Click(object sender, EventArgs e)
        {
            // dateTimePicker2 sits beside the From label and dateTimePicker1 beside the To label,
            // so the names here run opposite to their numbers.
            string dStart = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
            string dEnd = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");

            // Income rows put '' in Expense, and expense rows put NULL in Income. Coded expenses
            // are grouped by code and titled with the first ListItem that starts with that code.
            // Uncoded ones are grouped by type or description under 'Not Coded - '. All expense
            // titles are indented with four spaces.
            string qry = "SELECT 'Haulage Fees' AS Title, '' AS Expense, ROUND(SUM(LoadAmount), 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +
                
                "UNION ALL SELECT 'Detention Fees' AS Title, '' AS Expense, ROUND(SUM(LoadDetention), 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +
                
                "UNION ALL SELECT 'TONU Fees' AS Title, '' AS Expense, ROUND(SUM(LoadTONU), 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +
                
                "UNION ALL SELECT 'Other Fees' AS Title, '' AS Expense, ROUND(SUM(LoadOther1), 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +

                "UNION ALL SELECT LedgerAcc, '' AS Expense, ROUND(SUM(Amount), 2) AS Income " +
                "FROM tblIncomeAdjustments WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' " +
                "AND NOT(LedgerAcc) IN('Detention','TONU') GROUP BY LedgerAcc " +

                "UNION ALL SELECT CONCAT('    ', (SELECT ListItem FROM tblListItems WHERE Category = 'ChartOfAccounts' AND ListItem LIKE CONCAT(ChartOfAccNumber,'%') LIMIT 1))," +
                "ROUND(SUM(dExpenseAmount), 2), NULL FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' AND dExpenseDate BETWEEN '" + dStart + "' AND '" + dEnd + "' AND NOT(ChartOfAccNumber) IS NULL GROUP BY ChartOfAccNumber " +

                "UNION ALL SELECT CONCAT('    ','Not Coded - ',dSelectExpenseType),ROUND(SUM(dExpenseAmount), 2), NULL FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' " +
                "AND dExpenseDate BETWEEN '" + dStart + "' AND '" + dEnd + "' AND ChartOfAccNumber IS NULL GROUP BY dSelectExpenseType " +

                "UNION ALL SELECT CONCAT('    ', (SELECT ListItem FROM tblListItems WHERE Category = 'ChartOfAccounts' AND ListItem LIKE CONCAT(ChartOfAccNumber,'%') LIMIT 1))," +
                "ROUND(SUM(Amount), 2), NULL FROM tblOfficeExpenses WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' AND NOT(ChartOfAccNumber) IS NULL GROUP BY ChartOfAccNumber " +

                "UNION ALL SELECT CONCAT('    ','Not Coded - ',Description),ROUND(SUM(Amount), 2), NULL FROM tblOfficeExpenses WHERE MC_Number = '" + frmELNEBEX._MC + "' " +
                "AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' AND ChartOfAccNumber IS NULL GROUP BY Description ";

            // The same branches without SUM or GROUP BY, giving one row per source record. For
            // example, three fuel rows coded alike give one summed row in qry and three rows here,
            // all with the same Title.
            string qryAlt = "SELECT 'Haulage Fees' AS Title, '' AS Expense, ROUND(LoadAmount, 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +

                "UNION ALL SELECT 'Detention Fees' AS Title, '' AS Expense, ROUND(LoadDetention, 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +

                "UNION ALL SELECT 'TONU Fees' AS Title, '' AS Expense, ROUND(LoadTONU, 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +

                "UNION ALL SELECT 'Other Fees' AS Title, '' AS Expense, ROUND(LoadOther1, 2) AS Income " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadDate BETWEEN '" + dStart + "' AND '" + dEnd + "' " +

                "UNION ALL SELECT LedgerAcc, '' AS Expense, ROUND(Amount, 2) AS Income " +
                "FROM tblIncomeAdjustments WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' " +
                "AND NOT(LedgerAcc) IN('Detention','TONU') " +

                "UNION ALL SELECT CONCAT('    ', (SELECT ListItem FROM tblListItems WHERE Category = 'ChartOfAccounts' AND ListItem LIKE CONCAT(ChartOfAccNumber,'%') LIMIT 1))," +
                "ROUND(dExpenseAmount, 2), NULL FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' AND dExpenseDate BETWEEN '" + dStart + "' AND '" + dEnd + "' AND NOT(ChartOfAccNumber) IS NULL " +

                "UNION ALL SELECT CONCAT('    ','Not Coded - ',dSelectExpenseType),ROUND(dExpenseAmount, 2), NULL FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' " +
                "AND dExpenseDate BETWEEN '" + dStart + "' AND '" + dEnd + "' AND ChartOfAccNumber IS NULL " +

                "UNION ALL SELECT CONCAT('    ', (SELECT ListItem FROM tblListItems WHERE Category = 'ChartOfAccounts' AND ListItem LIKE CONCAT(ChartOfAccNumber,'%') LIMIT 1))," +
                "ROUND(Amount, 2), NULL FROM tblOfficeExpenses WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' AND NOT(ChartOfAccNumber) IS NULL " +

                "UNION ALL SELECT CONCAT('    ','Not Coded - ',Description),ROUND(Amount, 2), NULL " +
                "FROM tblOfficeExpenses WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Date BETWEEN '" + dStart + "' AND '" + dEnd + "' AND ChartOfAccNumber IS NULL ";

            DataTable dt = DataAccess.getData.get_dt(qryAlt);
            DataTable dtCharting = DataAccess.getData.get_dt(qry);

            // Calculate DraftIncomeStatement Totals:
            double inc = dtCharting.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a["Income"].ToString())).Select(a => Double.Parse(a["Income"].ToString())).ToList().Sum();
            // Blank and NULL cells become empty strings and are skipped. This also covers a SUM
            // over no loads, which returns NULL.
            double exp = dtCharting.AsEnumerable().Where(a => !string.IsNullOrWhiteSpace(a["Expense"].ToString())).Select(a => Double.Parse(a["Expense"].ToString())).ToList().Sum();

            // The totals are computed before these rows are added, so the totals are not counted
            // twice. The values follow the Title, Expense, Income column order. Income 10000 and
            // expenses 6500 give a NET INCOME of 3500.
            dtCharting.Rows.Add("    TOTAL EXPENSES", exp, DBNull.Value);
            dtCharting.Rows.Add("    TOTAL INCOME", DBNull.Value, inc);
            dtCharting.Rows.Add("NET INCOME", DBNull.Value, inc - exp);

            this.dgvDraftIncomeStatement.DataSource = dtCharting;
            this.dgvIncomeStatementDetail.DataSource = dt;


            // Format DGV
            this.dgvDraftIncomeStatement.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            this.dgvDraftIncomeStatement.Columns["Title"].FillWeight = 400f;
            this.dgvDraftIncomeStatement.Columns["Title"].HeaderText = dStart + " - " + dEnd + " Draft Income Statement";

            this.dgvDraftIncomeStatement.Columns["Expense"].FillWeight = 100f;
            this.dgvDraftIncomeStatement.Columns["Income"].FillWeight = 100f;

            this.dgvDraftIncomeStatement.Columns["Expense"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDraftIncomeStatement.Columns["Income"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvDraftIncomeStatement.Columns["Expense"].DefaultCellStyle.Format = "C2";
            this.dgvDraftIncomeStatement.Columns["Income"].DefaultCellStyle.Format = "C2";


            // The last table row is NET INCOME. With no placeholder row, its grid index matches
            // the table index.
            this.dgvDraftIncomeStatement["Income", dtCharting.Rows.Count - 1].Style.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Lists the detail rows behind a clicked summary row by exact Title match. Total rows and
        /// empty titles have no detail rows, so they give an empty table.
        /// </summary>
        private void dgvDraftIncomeStatement_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex > -1 && e.ColumnIndex > -1 && !this.dgvDraftIncomeStatement.Rows[e.RowIndex].IsNewRow)
            {
                string dStart = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
                string dEnd = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");

                DataTable holderDT = (DataTable)this.dgvIncomeStatementDetail.DataSource;
                // The Title keeps its four leading spaces, which both queries add alike, so the
                // exact match still works.
                string thisTile = this.dgvDraftIncomeStatement["Title", e.RowIndex].Value.ToString();

                // Copies the matches into a new table, so the detail table's own view stays
                // unfiltered.
                this.dgvIncomeStatementDrillDown.DataSource = new DataView(holderDT, "Title = '" + thisTile.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows).ToTable();

                // Format DGV
                this.dgvIncomeStatementDrillDown.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                this.dgvIncomeStatementDrillDown.Columns["Title"].FillWeight = 400f;
                // The dates are read from the pickers again for the header only. If they changed
                // after the statement was built, the header shows the new range over the old data.
                this.dgvIncomeStatementDrillDown.Columns["Title"].HeaderText = dStart + " - " + dEnd + " Draft Income Statement Detail";

                this.dgvIncomeStatementDrillDown.Columns["Expense"].FillWeight = 100f;
                this.dgvIncomeStatementDrillDown.Columns["Income"].FillWeight = 100f;

                this.dgvIncomeStatementDrillDown.Columns["Expense"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvIncomeStatementDrillDown.Columns["Income"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.dgvIncomeStatementDrillDown.Columns["Expense"].DefaultCellStyle.Format = "C2";
                this.dgvIncomeStatementDrillDown.Columns["Income"].DefaultCellStyle.Format = "C2";

            }
        }
    }
}
