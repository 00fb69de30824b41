/*
 * Builds the driver settlement screen for one company (MC) and driver, then computes a preview of
 * the settlement from it. getDGV_set finds the date range from the newest filed statement and
 * queries recurring expenses, unsettled loads, unsettled expenses and assigned fuel cards. It can
 * drop loads not yet invoiced or factored and list them in a notice panel. It then ticks the rows
 * dated inside the range, styles every grid and calls clickCalculate. The load and expense grids'
 * DataSource tables are the only state passed between the two methods, so both grids must be bound
 * before clickCalculate runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a single-quoted
        /// SQL literal, e.g. a\b'c becomes a\\b''c; a null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Rebinds all six settlement grids for the given company and driver, then calls
        /// clickCalculate. The override checkbox is read once at the start, so toggling it later
        /// has no effect until the method runs again.
        /// </summary>
        private void getDGV_set(string MC, string driverNumber)
        {
            // When checked, the whole invoice/factor pre-check below is skipped, so loads not yet
            // invoiced or factored stay in the load grid.
            bool ignoreBrokerPreCheck = checkBoxOverride.Checked;
            // An empty three-column table is bound to the preview grid so its "Values" and
            // "ValuesSelected" columns exist when they are styled further down; clickCalculate
            // later replaces this binding with the computed table.
            var tblpreview = new DataTable();
            tblpreview.Columns.Add("Headers", typeof(string));
            tblpreview.Columns.Add("Values", typeof(double));
            tblpreview.Columns.Add("ValuesSelected", typeof(double));

            // Statements are sorted newest first, so row 0 holds the latest filing date used to
            // set the range start.
            dgvDriverStatements.DataSource = DataAccess.getData.get_dt($"SELECT Doc_Date,Doc_Title,Doc_Name FROM tblTestDocs WHERE Doc_MC = '{EscapeSql(MC)}' AND OtherIDNumber = '{EscapeSql(driverNumber)}' AND Doc_Dept = '1007' ORDER BY Doc_Date DESC");
            DataTable dt10 = (DataTable)dgvDriverStatements.DataSource;

            // Settlement range: from the last statement date, else from the first of last month, through yesterday
            string startDate = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01");
            // Both defaults are yyyy-MM-dd text; run on the 15th of a month, start is the 1st of
            // the previous month and end is the 14th.
            string endDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

            // Only the newest statement counts; with no statements the default start from the
            // previous month stays.
            if (dt10.Rows.Count > 0)
            {
                DateTime lastDocDate;
                // An unparseable date also keeps the default start.
                if (DateTime.TryParse(dt10.Rows[0]["Doc_Date"].ToString(), out lastDocDate))
                {
                    // Dates ten or more years old are ignored. The range is inclusive, so items
                    // dated on the last statement's own day fall inside it again. A statement
                    // dated today or later puts the start after the end, and then no row is ticked
                    // below.
                    if (lastDocDate > DateTime.Today.AddYears(-10))
                    {
                        startDate = lastDocDate.ToString("yyyy-MM-dd");
                    }
                }
            }

            /////////////Expenses Recurring
            DataTable dtExRecurring = BusinessLogic.settlements.settleDriver.getRecurringExpense(driverNumber,startDate);
            // Recurring expenses for this driver are fetched from the chosen start date and bound
            // directly to their grid.
            dgvRecurringExpenses.DataSource = dtExRecurring;
            var dgv = dgvRecurringExpenses;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Frequency can't be edited in the grid, but only when the returned table has that
            // column.
            if (dgv.Columns.Contains("ExpenseFrequency"))
            {
                dgv.Columns["ExpenseFrequency"].ReadOnly = true;
            }

            // These three lists are read in parallel by index (column name, header text, fill
            // weight). They must keep the same length and order; a name without a matching header
            // or weight throws ArgumentOutOfRangeException in the loop.
            var dgvExpRecuringColumHeaders = ("DueDate,dSelectExpenseType,dExpenseFor,"
                       + "dExpenseAmount,ExpenseFrequency,StartDate,EndDate").Split(',').ToList();

            var dgvExpRecuringHeaderAlias = ("Due Date,Recurring Expense Description,Vendor,"
                       + "Amount,Frequency,Start Date,End Date").Split(',').ToList();

            var dgvExpRecuringColumWeight = new List<int> { 40, 140, 120,
                66, 66, 66, 66 };

            // Names missing from the returned table are skipped, so the loop tolerates a narrower
            // result.
            for (int i = 0; i < dgvExpRecuringColumHeaders.Count; i++)
            {
                var columnName = dgvExpRecuringColumHeaders[i];
                if (dgv.Columns.Contains(columnName))
                {
                    dgv.Columns[columnName].HeaderText = dgvExpRecuringHeaderAlias[i];
                }
                if (dgv.Columns.Contains(columnName))
                {
                    dgv.Columns[columnName].FillWeight = dgvExpRecuringColumWeight[i];
                }
            }
            /////////////Expenses Recurring

            var dbTrucksLoads1 = "SELECT CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,IFNULL(LoadLastDelivery,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,(SELECT LedgerAcc FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Type,LoadDriver1,(SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Load_Amount,LoadDispatchPercent,((SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) * (1 - LoadDispatchPercent)) AS Payable,(SELECT IncomeAdjustmentsID FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS LoadID FROM tblLoads1 WHERE LoadThisCo = '" + EscapeSql(MC) + "' AND LoadDriver1 = '" + EscapeSql(driverNumber) + "' AND LoadNumber IN(SELECT LoadNumber FROM tblIncomeAdjustments WHERE MC_Number = tblLoads1.LoadThisCo AND StaffID = '" + EscapeSql(driverNumber) + "' AND NOT(Amount) = 0 AND AmountPaid = 0)";

            // First branch: loads not yet settled to the driver that have BOL and rate
            // confirmation, are fully assigned and are not cancelled. A positive TONU amount
            // replaces the load amount and sets Type to 'TONU'. UNION takes column names from this
            // first SELECT, so the grid sees LoadAmount, and identical rows from both branches
            // collapse into one.
            var dt5 = DataAccess.getData.get_dt($"SELECT CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,IFNULL(LoadLastDelivery,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,IF(LoadTONU > 0, 'TONU', 'Delivered') AS Type,LoadDriver1,IF(LoadTONU > 0, LoadTONU, LoadAmount) AS LoadAmount,LoadDispatchPercent, " +
                "((IF(LoadTONU > 0, LoadTONU, LoadAmount)) * (1 - LoadDispatchPercent)) AS Payable,LoadID " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + EscapeSql(MC) + "' AND LoadDriver1 = '" + EscapeSql(driverNumber) + "' AND LoadDriver1SettleAddress IS NULL AND BOL = 'BOL' AND RateConfirmation = 'Confirmation' AND NOT(LoadDriver1) = 'UNASSIGNED' AND NOT(LoadTruck) = 'UNASSIGNED' AND NOT(LoadDispatcher) = 'UNASSIGNED' AND Cancelled IS NULL " +
                "UNION " + dbTrucksLoads1 + " " +
                "ORDER BY LoadDate ASC");

            // Unsettled expenses dated today or earlier, oldest first. A null refundable amount
            // becomes 0 so the amount can still be summed.
            var dt6 = DataAccess.getData.get_dt($"SELECT EntryID,dExpenseDate,TruckNumber AS Card_Number,dSelectExpenseType,dExpenseFor,dExpenseAmount,IFNULL(dExpenseAmountRefundable,0) AS dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber,expKey FROM tblExpenseForm WHERE MC_Number = '" + EscapeSql(MC) + "' AND DriverID = '" + EscapeSql(driverNumber) + "' AND SettleDocNameString IS NULL AND dExpenseDate <= CURDATE() ORDER BY dExpenseDate ASC");
            // Fuel cards still assigned to the driver (no removal date), in assignment order; the
            // row count later appears in the card header.
            dgvDriverCards.DataSource = DataAccess.getData.get_dt($"SELECT Card_Number,Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '{EscapeSql(MC)}' AND DriverNumber = '{EscapeSql(driverNumber)}' AND (Card_Number IS NOT NULL OR LENGTH(Card_Number) > 1) AND (Card_By IS NOT NULL OR LENGTH(Card_By) > 1) AND DateRemoved IS NULL ORDER BY FuelCardsAssignedID ASC");

            //Add check, Loads not yet factored or invoiced
            panelLoadsNotFactored.Visible = false;
            // The pre-check only runs when there are loads to check.
            if (dt5.Rows.Count > 0)
            {
                List<string> lnsListWhole = dt5.AsEnumerable().Select(a => a["LoadNumber"].ToString()).ToList<string>();
                // Re-reads the same loads with their invoice and factoring flags. Each number is
                // escaped and quoted into the IN list, e.g. A1 and B'2 give IN('A1','B''2').
                var dt7 = DataAccess.getData.get_dt($"SELECT LoadDate AS Load_Date,LoadNumber AS Load_Number,LoadInvoiceNumber,LoadBroker AS Broker,LoadAmount AS Load_Amount,doNotInvoice,doNotFactor,IFNULL(LoadFactoredAmountReceipt,0) AS FactoredReceipt FROM tblLoads1 WHERE LoadThisCo = '" + EscapeSql(MC) + "' AND LoadNumber IN('" + string.Join("','", lnsListWhole.Select(EscapeSql)) + "')");
                if (dt7.Rows.Count > 0)
                {
                    //Excludes any loads where do not factor is yes, they should not have an expectation of being factored
                    dt7 = new DataView(dt7, "(doNotFactor IS NULL AND FactoredReceipt = 0) OR LoadInvoiceNumber IS NULL" , "Load_Date ASC", DataViewRowState.CurrentRows).ToTable();
                    // Rows left here are loads still awaiting factoring or lacking an invoice
                    // number; with none left, nothing is excluded.
                    if (dt7.Rows.Count > 0)
                    {
                        // Exclusion happens only when invoiceBeforeSettle or factorBeforeSettle
                        // equals "yes", case-insensitively.
                        if (frmELNEBEX.c.invoiceBeforeSettle.ToLower() == "yes" || frmELNEBEX.c.factorBeforeSettle.ToLower() == "yes")
                        {
                            if (!ignoreBrokerPreCheck)
                            {
                                List<string> usListFiltered = new List<string>();
                                string filteredMessage = "";
                                // Three cases. With both settings on, or only factoring on, every
                                // remaining row is excluded under the "Not Yet Factored" message.
                                // With only invoicing on, just the rows with a blank invoice
                                // number are excluded.
                                if (frmELNEBEX.c.invoiceBeforeSettle.ToLower() == "yes" && frmELNEBEX.c.factorBeforeSettle.ToLower() == "yes")
                                {
                                    usListFiltered = dt7.AsEnumerable().Select(a => a["Load_Number"].ToString()).ToList<string>();
                                    filteredMessage = "Loads Excluded: Not Yet Factored";
                                }
                                else if (frmELNEBEX.c.invoiceBeforeSettle.ToLower() == "yes")
                                {
                                    filteredMessage = "Loads Excluded: Not Yet Invoiced";
                                    // A DBNull invoice number turns into blank text and so counts
                                    // as missing.
                                    usListFiltered = dt7.AsEnumerable().Where(a => string.IsNullOrWhiteSpace(a["LoadInvoiceNumber"].ToString())).Select(a => a["Load_Number"].ToString()).ToList<string>();
                                }
                                else
                                {
                                    usListFiltered = dt7.AsEnumerable().Select(a => a["Load_Number"].ToString()).ToList<string>();
                                    filteredMessage = "Loads Excluded: Not Yet Factored";
                                }

                                // Rebuilds dt5 without the excluded loads, e.g. excluding A1 and
                                // A2 uses the row filter NOT LoadNumber IN('A1','A2').
                                dt5 = new DataView(dt5, "NOT LoadNumber IN('" + string.Join("','", usListFiltered) + "')", "", DataViewRowState.CurrentRows).ToTable();

                                ///Binds unfiltered data to panel
                                dgvLoadsNotYetFactored.EnableHeadersVisualStyles = false;
                                dgvLoadsNotYetFactored.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.DarkGray;
                                dgvLoadsNotYetFactored.RowHeadersVisible = false;
                                // The panel lists all of dt7, so in invoice-only mode it can also
                                // show loads that stayed in the load grid.
                                dgvLoadsNotYetFactored.DataSource = dt7;
                                dgvLoadsNotYetFactored.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                                // Label text is the message, the summed load amounts and the
                                // count, e.g. 1200 and 800 give "Loads Excluded: Not Yet Factored
                                // $ 2,000.00 (2)".
                                lblLoadsNotYetFactored.Text = filteredMessage + $"  {dt7.AsEnumerable().Sum(a => Convert.ToDouble(a["Load_Amount"].ToString())).ToString("$ #,##0.00")} ({dt7.Rows.Count})";
                                // The chained assignment hides all three flag columns; they stay
                                // in the table because the row filter above needs them.
                                dgvLoadsNotYetFactored.Columns["doNotInvoice"].Visible = dgvLoadsNotYetFactored.Columns["doNotFactor"].Visible = dgvLoadsNotYetFactored.Columns["FactoredReceipt"].Visible = false;
                                dgvLoadsNotYetFactored.Columns["Load_Date"].FillWeight = 50;
                                dgvLoadsNotYetFactored.Columns["Load_Date"].HeaderText = "Load Date";
                                dgvLoadsNotYetFactored.Columns["Load_Number"].FillWeight = 50;
                                dgvLoadsNotYetFactored.Columns["Load_Number"].HeaderText = "Load Number"; ;
                                dgvLoadsNotYetFactored.Columns["LoadInvoiceNumber"].FillWeight = 50;
                                dgvLoadsNotYetFactored.Columns["LoadInvoiceNumber"].HeaderText = "Invoice Number"; ;
                                dgvLoadsNotYetFactored.Columns["Broker"].FillWeight = 150;
                                dgvLoadsNotYetFactored.Columns["Load_Amount"].FillWeight = 50;
                                dgvLoadsNotYetFactored.Columns["Load_Amount"].HeaderText = "Load Amount";; ;
                                dgvLoadsNotYetFactored.Columns["Load_Amount"].DefaultCellStyle.Format = "C2";
                                dgvLoadsNotYetFactored.Columns["Load_Amount"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                dgvLoadsNotYetFactored.Columns["Load_Amount"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                dgvLoadsNotYetFactored.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                                dgvLoadsNotYetFactored.AllowUserToAddRows = false;
                                dgvLoadsNotYetFactored.ReadOnly = true;
                                dgvLoadsNotYetFactored.ClearSelection();
                                // The panel is brought to the front so it covers the grids until
                                // btnNotFactoredClose hides it.
                                panelLoadsNotFactored.Visible = true;
                                panelLoadsNotFactored.BringToFront();
                            }
                        }
                    }
                }
            }

            // If any source table is null, the method stops here, before the selection columns are
            // added and before clickCalculate runs.
            if (dt5 == null || dt6 == null || (DataTable)dgvDriverStatements.DataSource == null || (DataTable)dgvDriverCards.DataSource == null)
            {
                return;
            }

            // The checkbox column is moved to ordinal 0 so it shows leftmost. The expense table
            // also gets Driver_Only and Owner_Only at positions 1 and 2, left unset (DBNull) on
            // every row.
            dt5.Columns.Add("Choose", typeof(bool));
            dt6.Columns.Add("Choose", typeof(bool));

            dt5.Columns["Choose"].SetOrdinal(0);
            dt6.Columns["Choose"].SetOrdinal(0);
            dt6.Columns.Add("Driver_Only", typeof(bool));
            dt6.Columns.Add("Owner_Only", typeof(bool));
            dt6.Columns["Driver_Only"].SetOrdinal(1);
            dt6.Columns["Owner_Only"].SetOrdinal(2);
            // The pickers show the same inclusive range that decides the ticks below.
            dtpDriverSettleStartDate.Value = DateTime.Parse(startDate);
            dtpDriverSettleEndDate.Value = DateTime.Parse(endDate);

            DateTime sdtp1 = DateTime.Parse(startDate);
            DateTime edtp2 = DateTime.Parse(endDate);

            // LoadDate holds "first - last" text, so splitting on a space keeps the first date,
            // and only that date is tested against the range. The Boolean column stores the text
            // "True" or "False" as the matching Boolean.
            foreach (DataRow dr in dt5.Rows)
            {
                DateTime d = DateTime.Parse(dr["LoadDate"].ToString().Split(' ')[0].Trim());
                if (d >= sdtp1 && d <= edtp2)
                {
                    dr["Choose"] = "True";
                }
                else
                {
                    dr["Choose"] = "False";
                }
            }

            // Expenses are ticked by their own date; any time part after the first space is
            // dropped before parsing.
            foreach (DataRow dr in dt6.Rows)
            {
                DateTime d = DateTime.Parse(dr["dExpenseDate"].ToString().Split(' ')[0].Trim());
                if (d >= sdtp1 && d <= edtp2)
                {
                    dr["Choose"] = "True";
                }
                else
                {
                    dr["Choose"] = "False";
                }
            }

            // These bound tables are the ones clickCalculate reads back through DataSource, so
            // selection changes made in the grid reach the calculation.
            dgvDriverLoads2.DataSource = dt5;
            dgvDriverExpenses.DataSource = dt6;
            dgvDriverPreview.DataSource = tblpreview;

            // Account number and key stay in the bound table but are hidden from view.
            if (dgvDriverExpenses.Columns.Contains("ChartOfAccNumber"))
            {
                dgvDriverExpenses.Columns["ChartOfAccNumber"].Visible = false;
            }
            if (dgvDriverExpenses.Columns.Contains("expKey"))
            {
                dgvDriverExpenses.Columns["expKey"].Visible = false;
            }

            // The six grids get one shared header, font and colour style; per-grid widths and
            // headers follow.
            List<DataGridView> dgvList1 = new List<DataGridView>();
            dgvList1.Add(dgvDriverLoads2);
            dgvList1.Add(dgvDriverExpenses);
            dgvList1.Add(dgvDriverStatements);
            dgvList1.Add(dgvDriverPreview);
            dgvList1.Add(dgvDriverCards);
            dgvList1.Add(dgvRecurringExpenses);

            foreach (DataGridView dgvD in dgvList1)
            {
                dgvD.EnableHeadersVisualStyles = false;
                dgvD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                dgvD.ColumnHeadersHeight = 40;
                dgvD.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                dgvD.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgvD.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgvD.DefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
                dgvD.GridColor = System.Drawing.Color.WhiteSmoke;

                dgvD.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgvD.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgvD.BackgroundColor = System.Drawing.Color.LightSkyBlue;
                dgvD.AllowUserToAddRows = false;
                dgvD.RowHeadersVisible = false;
                dgvD.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                dgvD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            }

            // Both amount columns of the preview are right-aligned and shown as currency.
            DataGridViewCellStyle lc = dgvDriverPreview.Columns["Values"].DefaultCellStyle;
            DataGridViewCellStyle lcsel = dgvDriverPreview.Columns["ValuesSelected"].DefaultCellStyle;

            lcsel.Alignment = lc.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverPreview.Columns["Values"].DefaultCellStyle.Format = dgvDriverPreview.Columns["ValuesSelected"].DefaultCellStyle.Format = "C2";

            // Fill weights are relative shares of the width, e.g. LoadBroker at 270 gets about
            // five times the width of Choose at 55.
            dgvDriverLoads2.Columns["Choose"].FillWeight = 55;
            dgvDriverLoads2.Columns["LoadDate"].FillWeight = 165;
            dgvDriverLoads2.Columns["LoadNumber"].FillWeight = 130;
            dgvDriverLoads2.Columns["LoadBroker"].FillWeight = 270;
            dgvDriverLoads2.Columns["Stop1"].FillWeight = 270;
            dgvDriverLoads2.Columns["LoadLastStop"].FillWeight = 270;
            dgvDriverLoads2.Columns["Empty_Miles"].FillWeight = 55;
            dgvDriverLoads2.Columns["Type"].FillWeight = 75;
            dgvDriverLoads2.Columns["LoadDriver1"].FillWeight = 100;
            dgvDriverLoads2.Columns["LoadAmount"].FillWeight = 70;
            dgvDriverLoads2.Columns["LoadDispatchPercent"].FillWeight = 65;
            dgvDriverLoads2.Columns["Payable"].FillWeight = 70;

            if (dgvDriverLoads2 != null && dgvDriverLoads2.Columns.Contains("Empty_Miles"))
            {
                dgvDriverLoads2.Columns["Empty_Miles"].HeaderText = "Empty Miles";
            }
            dgvDriverExpenses.Columns["Choose"].FillWeight = 55;
            dgvDriverExpenses.Columns["Driver_Only"].FillWeight = 55;
            dgvDriverExpenses.Columns["Owner_Only"].FillWeight = 55;
            dgvDriverExpenses.Columns["dExpenseDate"].FillWeight = 100;
            dgvDriverExpenses.Columns["Card_Number"].FillWeight = 130;
            dgvDriverExpenses.Columns["dSelectExpenseType"].FillWeight = 230;
            dgvDriverExpenses.Columns["dExpenseFor"].FillWeight = 230;
            dgvDriverExpenses.Columns["dExpenseAmount"].FillWeight = 70;
            dgvDriverExpenses.Columns["dExpenseAmountRefundable"].FillWeight = 70;
            dgvDriverExpenses.Columns["dExpenseLocation"].FillWeight = 315;
            dgvDriverStatements.Columns["Doc_Date"].FillWeight = 140;
            dgvDriverStatements.Columns["Doc_Title"].FillWeight = 160;
            dgvDriverStatements.Columns["Doc_Name"].FillWeight = 100;
            dgvDriverPreview.Columns["Headers"].FillWeight = 130;
            dgvDriverPreview.Columns["Values"].FillWeight = 75;
            dgvDriverPreview.Columns["ValuesSelected"].FillWeight = 75;
            dgvDriverCards.Columns["Card_Number"].FillWeight = 200;
            dgvDriverCards.Columns["Card_By"].FillWeight = 200;

            // Header pluralises the count, e.g. 1 gives "Card Number (1 card)" and 3 gives "Card
            // Number (3 cards)".
            int cardCount = dgvDriverCards.DataSource == null ? 0 : ((DataTable)dgvDriverCards.DataSource).Rows.Count;
            dgvDriverCards.Columns["Card_Number"].HeaderText = $"Card Number ({cardCount} card{(cardCount == 1 ? "" : "s")})";

            dgvDriverLoads2.Columns["Empty_Miles"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverLoads2.Columns["Empty_Miles"].DefaultCellStyle.Format = "#,##0.0";
            // Driver and LoadID are hidden but kept in the bound table.
            dgvDriverLoads2.Columns["LoadDriver1"].Visible = dgvDriverLoads2.Columns["LoadID"].Visible = false;
            dgvDriverLoads2.Columns["LoadAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverLoads2.Columns["LoadAmount"].DefaultCellStyle.Format = "C2";
            dgvDriverLoads2.Columns["LoadDispatchPercent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // P2 shows a fraction such as 0.1 as ten percent with two decimals.
            dgvDriverLoads2.Columns["LoadDispatchPercent"].DefaultCellStyle.Format = "P2";
            dgvDriverLoads2.Columns["Payable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverLoads2.Columns["Payable"].DefaultCellStyle.Format = "C2";

            dgvDriverExpenses.Columns["EntryID"].Visible = false;
            dgvDriverExpenses.Columns["dExpenseAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverExpenses.Columns["dExpenseAmount"].DefaultCellStyle.Format = "C2";
            dgvDriverExpenses.Columns["dExpenseAmountRefundable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDriverExpenses.Columns["dExpenseAmountRefundable"].DefaultCellStyle.Format = "C2";
            dgvDriverStatements.Columns["Doc_Name"].Visible = false;
            dgvDriverPreview.Columns["ValuesSelected"].DefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);

            dgvDriverLoads2.Columns["Choose"].HeaderText = "Select";
            dgvDriverLoads2.Columns["LoadDate"].HeaderText = "Date";
            dgvDriverLoads2.Columns["LoadNumber"].HeaderText = "Load Number";
            dgvDriverLoads2.Columns["Stop1"].HeaderText = "Pick Up";
            dgvDriverLoads2.Columns["LoadLastStop"].HeaderText = "Delivery";
            dgvDriverLoads2.Columns["Type"].HeaderText = "Status";
            dgvDriverLoads2.Columns["LoadAmount"].HeaderText = "Load Amount";
            dgvDriverLoads2.Columns["LoadDispatchPercent"].HeaderText = "Dispatch %";
            dgvDriverLoads2.Columns["Payable"].HeaderText = "Net To Driver";
            dgvDriverExpenses.Columns["Choose"].HeaderText = "Select";
            dgvDriverExpenses.Columns["Driver_Only"].HeaderText = "Driver Only";
            dgvDriverExpenses.Columns["Owner_Only"].HeaderText = "Owner Only";
            dgvDriverExpenses.Columns["dExpenseDate"].HeaderText = "Date";
            dgvDriverExpenses.Columns["Card_Number"].HeaderText = "Card#";
            dgvDriverExpenses.Columns["dSelectExpenseType"].HeaderText = "Expense";
            dgvDriverExpenses.Columns["dExpenseFor"].HeaderText = "Vendor";
            dgvDriverExpenses.Columns["dExpenseAmount"].HeaderText = "Amount";
            dgvDriverExpenses.Columns["dExpenseAmountRefundable"].HeaderText = "Refund";
            dgvDriverExpenses.Columns["dExpenseLocation"].HeaderText = "Location";
            dgvDriverStatements.Columns["Doc_Date"].HeaderText = "Date Filed";
            dgvDriverStatements.Columns["Doc_Title"].HeaderText = "Title";
            dgvDriverPreview.Columns["Headers"].HeaderText = "Settlement Calculations";
            dgvDriverPreview.Columns["Values"].HeaderText = "Amount Available";
            dgvDriverPreview.Columns["ValuesSelected"].HeaderText = "Amount Selected";

            dgvRecurringExpenses.Columns["DueDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvRecurringExpenses.Columns["dExpenseAmount"].DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold);

            // Columns named in this list are shown, and every other column of the recurring grid
            // is hidden.
            var hideRecurColumns = "dSelectExpenseType,dExpenseFor,dExpenseAmount,DueDate,StartDate,EndDate,ExpenseFrequency".Split(',').ToList();
            foreach (DataGridViewColumn dgvRC in dgvRecurringExpenses.Columns)
            {
                if (hideRecurColumns.Contains(dgvRC.Name)) { dgvRC.Visible = true; } else { dgvRC.Visible = false; };
            }

            // The buttons are placed from the expense grid's geometry at this moment, before
            // clickCalculate resets that grid's height and top.
            btnAddNewExpense.Top = dgvDriverExpenses.Top + dgvDriverExpenses.Height + 2;
            btnAddNewExpense.Left = dgvDriverExpenses.Left;
            btnGetEditLoads.Top = btnAddNewExpense.Top;

            // The preview is computed only after the grids are bound and ticked, because
            // clickCalculate reads their tables.
            clickCalculate();
        }

        /// <summary>
        /// Reads the load and expense tables back from their grids and passes them with
        /// driverSelectedForSettlement to settleDriver.clickCalculate. It binds the returned table
        /// to the preview and then lays out the grids. It can be called again after selections
        /// change, since it reads only the current bindings.
        /// </summary>
        private void clickCalculate()
        {
            var dt5 = (DataTable)dgvDriverLoads2.DataSource;
            var dt6 = (DataTable)dgvDriverExpenses.DataSource;

            DataTable tblpreview = BusinessLogic.settlements.settleDriver.clickCalculate(driverSelectedForSettlement, dt5, dt6);

            var dataSource = new DataTable();
            dataSource.Columns.Add("Headers", typeof(string));
            dataSource.Columns.Add("Values", typeof(double));
            dataSource.Columns.Add("ValuesSelected", typeof(double));
            // The effective row height is 25 and the header height is 32. A 12-row grid is
            // therefore 32 + 25 × 12 = 332 pixels tall.
            int rowHeight = 17;
            rowHeight = 25;
            int headerHeight = 32;
            dataSource = tblpreview;
            dgvDriverPreview.DataSource = dataSource;
            try
            {
                dgvDriverStatements.Height = headerHeight + rowHeight * 12;
                // The preview is sized to its exact row count, e.g. 8 rows give 232 pixels, so it
                // can drop scrollbars below.
                dgvDriverPreview.Height = headerHeight + rowHeight * dataSource.Rows.Count;
                dgvDriverLoads2.Height = headerHeight + rowHeight * 12;
                dgvDriverExpenses.Height = headerHeight + rowHeight * 12;
                dgvDriverStatements.ColumnHeadersHeight = headerHeight;
                dgvDriverPreview.ColumnHeadersHeight = headerHeight;
                dgvDriverLoads2.ColumnHeadersHeight = headerHeight;
                dgvDriverExpenses.ColumnHeadersHeight = headerHeight;
                dgvDriverCards.ColumnHeadersHeight = headerHeight;
                dgvDriverPreview.AllowUserToAddRows = false;
                // Expenses and statements sit side by side, 3 pixels below the load grid.
                dgvDriverExpenses.Top = dgvDriverStatements.Top = dgvDriverLoads2.Top + dgvDriverLoads2.Height + 3;
                dgvDriverPreview.ScrollBars = ScrollBars.None;
                dgvDriverCards.Left = dgvDriverPreview.Left;
                dgvDriverCards.Top = dgvDriverPreview.Top + dgvDriverPreview.Height + 3;
                // The cards grid's bottom is lined up with the statements grid's bottom. E.g.
                // statements at top 400 with height 332 and cards at top 600 leave the cards 132
                // pixels tall.
                dgvDriverCards.Height = dgvDriverStatements.Height - (dgvDriverCards.Top - dgvDriverStatements.Top);
                // The recurring grid spans from the statements grid's left edge to the cards
                // grid's right edge.
                dgvRecurringExpenses.Width = dgvDriverCards.Left - dgvDriverStatements.Left + dgvDriverCards.Width;
                dgvRecurringExpenses.Left = dgvDriverStatements.Left;
                // Amount formatting is guarded by Contains, so a recurring table without that
                // column is left as is. Any exception in this layout block is caught and ignored,
                // leaving the grids bound but possibly only partly sized.
                if (dgvRecurringExpenses.Columns.Contains("dExpenseAmount")) { dgvRecurringExpenses.Columns["dExpenseAmount"].DefaultCellStyle.Format = "C2"; }
                if (dgvRecurringExpenses.Columns.Contains("dExpenseAmount")) { dgvRecurringExpenses.Columns["dExpenseAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
            }
            catch
            {
            }
        }

        private void btnNotFactoredClose_Click(object sender, EventArgs e)
        {
            // Only hides the notice; the excluded loads stay out of the load grid until getDGV_set
            // runs again.
            panelLoadsNotFactored.Visible = false;
        }
    }
}
