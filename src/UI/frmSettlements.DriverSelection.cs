/*
 * Builds the driver settlement screen by configuring three list views (prior statements, loads,
 * expenses) and filling them from the grids dgvDriverDocs, dgvDriverLoads, dgvDriverAdjust and
 * dgvDriverExps. Loads and matched income adjustments are first staged in one DataTable, sorted by
 * date and load number, and then copied into the loads list while gross, net and adjustment totals
 * build up. Each expense is added to the deductions and refunds totals and sorted into one
 * category by keywords in its type, or by a cash-advance chart-of-account code. Items are
 * pre-checked by date while dontRunCheckedEventProcess is held at "Yes". The totals are then
 * written into a fifteen-row summary table, bound to dgvSettlementSummary, followed by a call to
 * updateWithSelectedCheckedValues and the styling of the grid.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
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
        /// calcDispatchPercent only seeds dispatchPercentage, which every load or adjustment row
        /// overwrites, so it shows in the summary titles only when there are no rows.
        /// calcDriverPercent scales INCOME OVER EXPENSES in the share row and in NET SETTLEMENT;
        /// with the default 0, the net settlement is just refunds minus advances.
        /// </summary>
        private void driverSettlementLoadAndExpenseSelection(Double calcDriverPercent = 0, Double calcDispatchPercent = 0)
        {
            // Setup View Section - Job History (All Statements)
            listViewDriverSettleStatements.Items.Clear();
            // Columns are cleared before they are re-added so that calling this method again does
            // not stack duplicate columns.
            listViewDriverSettleStatements.Columns.Clear();
            listViewDriverSettleStatements.Columns.Add("Date", 100, HorizontalAlignment.Right);
            listViewDriverSettleStatements.Columns.Add("Statement", 150, HorizontalAlignment.Left);
            listViewDriverSettleStatements.Columns.Add("DocPath", 0, HorizontalAlignment.Left);
            listViewDriverSettleStatements.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDriverSettleStatements.FullRowSelect = true;
            listViewDriverSettleStatements.GridLines = true;
            listViewDriverSettleStatements.Scrollable = true;
            listViewDriverSettleStatements.AllowColumnReorder = false;
            listViewDriverSettleStatements.BackColor = Color.LightSkyBlue;
            listViewDriverSettleStatements.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Regular);
            groupBoxDriverSettleStatements.Width = 285; listViewDriverSettleStatements.Width = 275;
            groupBoxDriverSettleStatements.Height = 370; listViewDriverSettleStatements.Height = 310;
            groupBoxDriverSettleStatements.Text = "Prior Statements";

            // Setup View Section - Expenses
            listViewDriverSettleExpenses.Items.Clear();
            listViewDriverSettleExpenses.Columns.Clear();
            listViewDriverSettleExpenses.Columns.Add("Date", 95, HorizontalAlignment.Right);
            listViewDriverSettleExpenses.Columns.Add("Card#", 95, HorizontalAlignment.Left);
            listViewDriverSettleExpenses.Columns.Add("Expense", 220, HorizontalAlignment.Left);
            listViewDriverSettleExpenses.Columns.Add("Vendor", 220, HorizontalAlignment.Left);
            listViewDriverSettleExpenses.Columns.Add("Location", 220, HorizontalAlignment.Left);
            listViewDriverSettleExpenses.Columns.Add("Amount", 95, HorizontalAlignment.Right);
            listViewDriverSettleExpenses.Columns.Add("Claims", 95, HorizontalAlignment.Right);
            // The zero-width EntryID column keeps the expense entry id in SubItems[7] without
            // showing it.
            listViewDriverSettleExpenses.Columns.Add("EntryID", 0, HorizontalAlignment.Right);
            listViewDriverSettleExpenses.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDriverSettleExpenses.FullRowSelect = true;
            listViewDriverSettleExpenses.GridLines = true;
            listViewDriverSettleExpenses.Scrollable = true;
            listViewDriverSettleExpenses.AllowColumnReorder = false;
            listViewDriverSettleExpenses.BackColor = Color.Silver;
            listViewDriverSettleExpenses.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Regular);
            groupBoxDriverSettleExpenses.Width = 1110; listViewDriverSettleExpenses.Width = 1100;
            groupBoxDriverSettleExpenses.Height = 370; listViewDriverSettleExpenses.Height = 310;

            // Setup View Section - Loads (Per Period Desired)
            listViewDriverSettleLoads.Items.Clear();
            listViewDriverSettleLoads.Columns.Clear();
            listViewDriverSettleLoads.Columns.Add("Date", 95, HorizontalAlignment.Right);
            listViewDriverSettleLoads.Columns.Add("Load Number", 115, HorizontalAlignment.Left);
            listViewDriverSettleLoads.Columns.Add("Pick Up", 230, HorizontalAlignment.Left);
            listViewDriverSettleLoads.Columns.Add("Delivery", 230, HorizontalAlignment.Left);
            listViewDriverSettleLoads.Columns.Add("Status", 80, HorizontalAlignment.Left);
            listViewDriverSettleLoads.Columns.Add("Load Amount", 85, HorizontalAlignment.Right);
            listViewDriverSettleLoads.Columns.Add("Dispatch %", 78, HorizontalAlignment.Right);
            listViewDriverSettleLoads.Columns.Add("Dispatch $", 78, HorizontalAlignment.Right);
            listViewDriverSettleLoads.Columns.Add("Net To Driver", 85, HorizontalAlignment.Right);
            // The zero-width LoadID_DB column holds LoadID for real loads and IncomeAdjustmentsID
            // for adjustment rows, in SubItems[9].
            listViewDriverSettleLoads.Columns.Add("LoadID_DB", 0, HorizontalAlignment.Right);
            listViewDriverSettleLoads.BackColor = Color.LightSkyBlue;
            listViewDriverSettleLoads.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Regular);
            listViewDriverSettleLoads.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDriverSettleLoads.FullRowSelect = true;
            listViewDriverSettleLoads.GridLines = true;
            listViewDriverSettleLoads.Scrollable = true;
            listViewDriverSettleLoads.AllowColumnReorder = false;
            groupBoxDriverSettleLoads.Width = 1110; listViewDriverSettleLoads.Width = 1100;
            groupBoxDriverSettleLoads.Height = 370; listViewDriverSettleLoads.Height = 310;

            // The statement number starts at 1 and gains one for each prior document dated in the
            // current year, so three statements this year give 4; syr is reused below for the
            // default start date.
            int newStatementNumber = 1; var syr = DateTime.Now;
            foreach (DataGridViewRow row in dgvDriverDocs.Rows)
            {
                if (!row.IsNewRow)
                {
                    ListViewItem lvDocs = new ListViewItem(format.dateFormat_to_display(row.Cells["Doc_Date"].Value.ToString()));
                    lvDocs.SubItems.Add(row.Cells["Doc_Title"].Value.ToString());
                    lvDocs.SubItems.Add(row.Cells["Doc_Name"].Value.ToString()); // this is hidden .... need it to open doc
                    listViewDriverSettleStatements.Items.Add(lvDocs);
                    // The raw Doc_Date cell is parsed here, not the display string; DateTime.Parse
                    // throws if the text is not a date.
                    if (DateTime.Parse(row.Cells["Doc_Date"].Value.ToString()).Year == DateTime.Now.Year) { newStatementNumber++; }
                }
            }

            // Update the Add New Payroll STatement Board with the New Statement Number
            txtSettleDriverStatementNumber.Text = newStatementNumber.ToString();

            // Set field values
            syr = DateTime.Now.AddDays(-45); var settlementStartDate = new DateTime(syr.Year, syr.Month, 1);
            // By default the start is the 1st of the month that lies 45 days back; run on the
            // 10th, that is the 1st of the month before last. With prior statements, the date of
            // the first listed statement is used instead, so the row order of dgvDriverDocs
            // decides which one.
            if (listViewDriverSettleStatements.Items.Count > 0) { settlementStartDate = DateTime.Parse(listViewDriverSettleStatements.Items[0].SubItems[0].Text); }
            dtpSettlementStartDate1.Value = settlementStartDate;
            // The period ends yesterday, so today's loads and expenses are never pre-checked by
            // date alone.
            dtpSettlementEndDate1.Value = DateTime.Today.AddDays(-1);

            // Create datatable with all loads that can be used to filter for each settlement period
            DataTable settlementStatementLines = new DataTable();
            // Only LoadDate is typed DateTime, which makes the later sort chronological; money and
            // percent columns hold display-formatted strings, so they are later parsed back after
            // removing "$" and spaces.
            settlementStatementLines.Columns.AddRange(new DataColumn[] { new DataColumn("LoadDate", typeof(DateTime)), new DataColumn("Load Number", typeof(String)), new DataColumn("Pick Up", typeof(String)), new DataColumn("Delivery", typeof(String)), new DataColumn("Status", typeof(String)), new DataColumn("Load Amount", typeof(String)), new DataColumn("DispatchP", typeof(String)), new DataColumn("DispatchD", typeof(String)), new DataColumn("NetToDriver", typeof(String)), new DataColumn("LoadID_DB", typeof(String)) });

            // After the loops this holds the dispatch percent of the last processed row, which the
            // summary titles use.
            Double dispatchPercentage = calcDispatchPercent;
            var selectedDriverID = ""; if (cmbSettleDriver.SelectedValue != null) { selectedDriverID = cmbSettleDriver.SelectedValue.ToString(); }
            foreach (DataGridViewRow row in dgvDriverLoads.Rows)
            {
                if (!row.IsNewRow)
                {
                    // A failed TryParse leaves 0. The percent is a fraction: an amount of 2000 at
                    // 0.10 gives a fee of 200 and a net of 1800.
                    Double.TryParse(row.Cells["LoadAmount"].Value.ToString(), out Double dgvLoadAmount);
                    Double.TryParse(row.Cells["LoadDispatchPercent"].Value.ToString(), out Double dgvLoadPercent);
                    Double dispatchFee = dgvLoadAmount * dgvLoadPercent;
                    Double netAmount = dgvLoadAmount - dispatchFee; dispatchPercentage = dgvLoadPercent;

                    var pickUp1 = row.Cells["Stop1"].Value.ToString();
                    // The loop scans Stop1 through Stop12 and keeps the last non-blank one, which
                    // goes in the Delivery column while Stop1 is the Pick Up; with Stop1 to Stop3
                    // filled, Delivery is Stop3.
                    for (var i = 1; i < 13; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(row.Cells[$"Stop{i}"].Value.ToString()))
                        {
                            pickUp1 = row.Cells[$"Stop{i}"].Value.ToString();
                        }
                    }

                    // Real loads always get the status "Delivered"; adjustments get their ledger
                    // account instead, which the totals loop below counts as not delivered.
                    settlementStatementLines.Rows.Add(new object[] { format.dateFormat_to_display(row.Cells["LoadDate"].Value.ToString()), row.Cells["LoadNumber"].Value.ToString(), row.Cells["Stop1"].Value.ToString().Replace("*,","").Trim(), pickUp1.Replace("*,", "").Trim(), "Delivered", format.moneyFormat_to_display(dgvLoadAmount.ToString()), format.percentFormat_from_db(dgvLoadPercent.ToString(), ""), format.moneyFormat_to_display(dispatchFee.ToString()), format.moneyFormat_to_display(netAmount.ToString()), row.Cells["LoadID"].Value.ToString() });
                }
            }
            // Create datatable of all Load Income Adjustments
            DataTable loadsWithIncomeAdjustments = getData.getTableData("Loads");
            // Add Rows to statement table
            foreach (DataGridViewRow row in dgvDriverAdjust.Rows)
            {
                if (!row.IsNewRow)
                {
                    string adLoadNumber = row.Cells["LoadNumber"].Value.ToString();
                    string adLedgerAcc = row.Cells["LedgerAcc"].Value.ToString();
                    Double.TryParse(row.Cells["Amount"].Value.ToString(), out Double dgvAdAmount);
                    // Single quotes are doubled so that the load number stays one literal in the
                    // DataTable filter expression: A'1 becomes 'A''1'.
                    DataRow[] dlAdjustAddIn = loadsWithIncomeAdjustments.Select("LoadNumber = '" + adLoadNumber.Replace("'", "''") + "'");
                    // An adjustment whose load number is not found in the Loads table is skipped
                    // without a row or a message.
                    if (dlAdjustAddIn.Count() > 0)
                    {
                        // If several loads share the number, only the first match supplies the
                        // date, stops and dispatch percent.
                        DataRow loadAdjustmentRow = dlAdjustAddIn[0];
                        Double.TryParse(loadAdjustmentRow["LoadDispatchPercent"].ToString(), out Double dgvLoadPercent);
                        // The load's dispatch percent is applied to the adjustment amount, so a
                        // negative adjustment of -100 at 0.10 gives a fee of -10 and a net of -90.
                        Double dispatchFee = dgvAdAmount * dgvLoadPercent;
                        Double netAmount = dgvAdAmount - dispatchFee; dispatchPercentage = dgvLoadPercent;

                        var pickUp1 = loadAdjustmentRow["Stop1"].ToString();
                        for (var i = 1; i < 13; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(loadAdjustmentRow[$"Stop{i}"].ToString()))
                            {
                                pickUp1 = loadAdjustmentRow[$"Stop{i}"].ToString();
                            }
                        }

                        // Any exception while formatting or adding the row is swallowed, so that
                        // adjustment is left out of the list, but the remove button below is still
                        // enabled.
                        try { settlementStatementLines.Rows.Add(new object[] { format.dateFormat_to_display(loadAdjustmentRow["LoadDate"].ToString()), adLoadNumber, loadAdjustmentRow["Stop1"].ToString().Replace("*,", "").Trim(), pickUp1.Replace("*,", "").Trim(), adLedgerAcc, format.moneyFormat_to_display(dgvAdAmount.ToString()), format.percentFormat_from_db(dgvLoadPercent.ToString(), ""), format.moneyFormat_to_display(dispatchFee.ToString()), format.moneyFormat_to_display(netAmount.ToString()), row.Cells["IncomeAdjustmentsID"].Value.ToString() }); }
                        catch { }
                        // The button is enabled once any adjustment matches a load; nothing in
                        // this method disables it.
                        btnSettleRemoveAdjustments.Enabled = true;
                    }
                }
            }

            // Populate the UI with the Selected
            Double nonSelectedLoadsAmount = 0;
            // Totals for the summary board; nonSelectedLoadsAmount collects the amounts of rows
            // whose status is not "Delivered", that is, the income adjustments.
            Double allGrossLoadsAmount = 0, allNetLoadsAmount = 0, allDeductionsAmount = 0, allRefundsAmount = 0;
            Double allFuelAmount = 0, allDefAmount = 0, allInsuranceAmount = 0, allTransactionFeesAmount = 0, allOtherAmount = 0;
            int undeliveredLoads = 0, deliveredLoads = 0, expWithFuel = 0, expWithDef = 0, expWithInsurance = 0, expWithTransactionFees = 0, expWithAdvance = 0, expOthers = 0, expRefunds = 0;
            Double allDriverAdvancesAmount = 0;
            // The view drops rows with a null Load Number, sorts by date and then load number, and
            // ToTable copies the result for the loop below.
            var NewDT = new DataView(settlementStatementLines, "NOT [Load Number] IS NULL", "LoadDate ASC, [Load Number] ASC", DataViewRowState.CurrentRows).ToTable();
            foreach (DataRow row in NewDT.AsEnumerable())
            {
                ListViewItem newStatementLoadSubitem = new ListViewItem(format.dateFormat_to_display(row["LoadDate"].ToString()));
                newStatementLoadSubitem.SubItems.Add(row["Load Number"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["Pick Up"].ToString().Replace("*,","").Trim());
                newStatementLoadSubitem.SubItems.Add(row["Delivery"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["Status"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["Load Amount"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["DispatchP"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["DispatchD"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["NetToDriver"].ToString());
                newStatementLoadSubitem.SubItems.Add(row["LoadID_DB"].ToString());
                // deliveredLoads counts every row, adjustments included, so the Gross Amount title
                // subtracts undeliveredLoads to show only real loads.
                deliveredLoads++;
                // The "$" and spaces are stripped so that the display string parses back into a
                // number.
                double propNetLoadAmount = Double.Parse(row["Load Amount"].ToString().Replace("$", "").Replace(" ", "").Trim());
                // With a load of 2000 and an adjustment of -100, the gross is 1900,
                // nonSelectedLoadsAmount is -100 and the Gross Amount row shows 2000.
                if (row["Status"].ToString() != "Delivered") { nonSelectedLoadsAmount += propNetLoadAmount; undeliveredLoads++; }
                allGrossLoadsAmount += propNetLoadAmount;
                allNetLoadsAmount += Double.Parse(row["NetToDriver"].ToString().Replace("$", "").Replace(" ", "").Trim());
                listViewDriverSettleLoads.Items.Add(newStatementLoadSubitem);
            }

            foreach (DataGridViewRow row in dgvDriverExps.Rows)
            {
                if (!row.IsNewRow)
                {
                    // An expense whose chart-of-account code is in cashAdvanceChartOfAccountCodes
                    // is treated as an advance, but only if no earlier keyword below matches.
                    var assignVariableCashAdvance = false; var accChart = row.Cells["ChartOfAccNumber"].Value.ToString().Trim();
                    if (cashAdvanceChartOfAccountCodes.Contains(accChart)) { assignVariableCashAdvance = true; }
                    ListViewItem newStatementExpSubitem = new ListViewItem(format.dateFormat_to_display(row.Cells["dExpenseDate"].Value.ToString()));
                    // The truck number fills the column headed Card#.
                    newStatementExpSubitem.SubItems.Add(row.Cells["TruckNumber"].Value.ToString());
                    newStatementExpSubitem.SubItems.Add(row.Cells["dSelectExpenseType"].Value.ToString());
                    newStatementExpSubitem.SubItems.Add(row.Cells["dExpenseFor"].Value.ToString());
                    newStatementExpSubitem.SubItems.Add(row.Cells["dExpenseLocation"].Value.ToString());
                    newStatementExpSubitem.SubItems.Add(format.moneyFormat_to_display(row.Cells["dExpenseAmount"].Value.ToString()));
                    newStatementExpSubitem.SubItems.Add(format.moneyFormat_to_display(row.Cells["dExpenseAmountRefundable"].Value.ToString()));
                    newStatementExpSubitem.SubItems.Add(row.Cells["EntryID"].Value.ToString());
                    Double expAmount = Double.Parse(format.moneyFormat_to_db(row.Cells["dExpenseAmount"].Value.ToString()));
                    Double expRefund = Double.Parse(format.moneyFormat_to_db(row.Cells["dExpenseAmountRefundable"].Value.ToString()));
                    // Every expense counts in deductions whatever its category; refundable amounts
                    // are totalled separately and added back in the summary.
                    allDeductionsAmount += expAmount;
                    allRefundsAmount += expRefund;
                    if (expRefund != 0) { expRefunds++; }
                    listViewDriverSettleExpenses.Items.Add(newStatementExpSubitem);
                    // Only the first match counts, checked in the order fuel, "def " with a
                    // trailing space, insurance, transaction fee, then advance or chart code; a
                    // type containing both "fuel" and "advance" counts as fuel.
                    if (row.Cells["dSelectExpenseType"].Value.ToString().ToLower().Contains("fuel")) { allFuelAmount += expAmount; expWithFuel++; }
                    else if (row.Cells["dSelectExpenseType"].Value.ToString().ToLower().Contains("def ")) { allDefAmount += expAmount; expWithDef++; }
                    else if (row.Cells["dSelectExpenseType"].Value.ToString().ToLower().Contains("insurance")) { allInsuranceAmount += expAmount; expWithInsurance++; }
                    else if (row.Cells["dSelectExpenseType"].Value.ToString().ToLower().Contains("transaction fee")) { allTransactionFeesAmount += expAmount; expWithTransactionFees++; }
                    else if (row.Cells["dSelectExpenseType"].Value.ToString().ToLower().Contains("advance") || assignVariableCashAdvance == true) { allDriverAdvancesAmount += expAmount; expWithAdvance++; }
                    else { allOtherAmount += expAmount; expOthers++; }
                }
            }

            // If this is first time settlement, select all loads and expenses
            if (listViewDriverSettleStatements.Items.Count < 1)
            { dontRunCheckedEventProcess = "Yes";
                // Every item is checked here, because without prior statements there is no start
                // date to filter by.
                foreach (ListViewItem lviLoad in listViewDriverSettleLoads.Items) { lviLoad.Checked = true; }
                foreach (ListViewItem lviExpense in listViewDriverSettleExpenses.Items) { lviExpense.Checked = true; }
                dontRunCheckedEventProcess = "";
            }
            // If this is NOT first time settlement, select all loads and expenses dated on or after the settlement start date
            else
            {
                // The flag is held at "Yes" only while the items are checked and is cleared right
                // after.
                dontRunCheckedEventProcess = "Yes";
                // The comparison is >=, so items dated on the start date itself are checked; items
                // dated after the end date picker are checked as well.
                foreach (ListViewItem lviLoad in listViewDriverSettleLoads.Items) { if (DateTime.Parse(lviLoad.SubItems[0].Text) >= settlementStartDate) { lviLoad.Checked = true; } }
                foreach (ListViewItem lviExpense in listViewDriverSettleExpenses.Items) { if (DateTime.Parse(lviExpense.SubItems[0].Text) >= settlementStartDate) { lviExpense.Checked = true; } }
                dontRunCheckedEventProcess = "";
            }

            // Setup View Section - Payroll Summary Board
            groupBoxDriverSettleExpenses.Font = groupBoxDriverSettleLoads.Font = groupBoxDriverSettleStatements.Font = new System.Drawing.Font("Segoe UI Black", 10F, FontStyle.Regular);
            // The statements group box is aligned with the top of the loads group box and placed 3
            // pixels to its right.
            groupBoxDriverSettleStatements.Top = groupBoxDriverSettleLoads.Top;
            groupBoxDriverSettleStatements.Left = groupBoxDriverSettleLoads.Left + groupBoxDriverSettleLoads.Width + 3;
            lblDriverSettleGrossLoads.Text = "Gross Loads: " + allGrossLoadsAmount.ToString("$ #,##0.00");
            lblDriverSettleNetToDriver.Text = "Net To Driver: " + allNetLoadsAmount.ToString("$ #,##0.00");
            lblDriverSettleDeductions.Text = "Deductions: " + allDeductionsAmount.ToString("$ #,##0.00");
            lblDriverSettleRefunds.Text = "Refunds: " + allRefundsAmount.ToString("$ #,##0.00");
            DataTable dtSettlementSummary = new DataTable();
            dtSettlementSummary.Columns.Add("Title", typeof(string));
            dtSettlementSummary.Columns.Add("Amount", typeof(double));
            dtSettlementSummary.Columns.Add("Amount_Selected", typeof(double));
            dtSettlementSummary.Columns.Add("Dispatch_Percent", typeof(double));
            dtSettlementSummary.Columns.Add("Driver_Percent", typeof(double));
            dtSettlementSummary.Columns.Add("Title_Selected", typeof(string));
            // The Amount here is the gross of Delivered rows only. The hidden Dispatch_Percent and
            // Driver_Percent columns carry the two rates on this first row, and Amount_Selected
            // starts at 0.
            dtSettlementSummary.Rows.Add(new object[] { $"Gross Amount:   ({deliveredLoads - undeliveredLoads} Loads)", allGrossLoadsAmount-nonSelectedLoadsAmount, 0.00, dispatchPercentage, calcDriverPercent, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Income Adjustments:  ({undeliveredLoads})", nonSelectedLoadsAmount, 0.00, 0.00 , 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"ADJUSTED GROSS AMOUNT", allGrossLoadsAmount, 0.00, 0.00, 0.00, " " });
            // The dispatch fee is gross minus net, shown as a negative: a gross of 1900 and a net
            // of 1710 give -190.
            dtSettlementSummary.Rows.Add(new object[] { $"Dispatch Fee @ {dispatchPercentage.ToString("P2")}", (allGrossLoadsAmount - allNetLoadsAmount) * -1, 0.00, 0.00, 0.00, " " });
            // The title shows the driver's side of the dispatch split; a rate of 0.10 shows 90%.
            dtSettlementSummary.Rows.Add(new object[] { $"{(1.00-dispatchPercentage).ToString("P2")} GROSS PAYABLE", allNetLoadsAmount, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Less Fuel ({expWithFuel})", allFuelAmount * -1, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Less DEF ({expWithDef})", allDefAmount * -1, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Less Insurance ({expWithInsurance})", allInsuranceAmount * -1, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Less Transaction Fees ({expWithTransactionFees})", allTransactionFeesAmount * -1, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"Less Other Expenses ({expOthers})", allOtherAmount * -1, 0.00, 0.00, 0.00, " " });
            // Advances are removed from the deductions here and subtracted separately further
            // down: a net of 1800 and deductions of 500 that include a 100 advance give 1800 - 400
            // = 1400.
            dtSettlementSummary.Rows.Add(new object[] { $"INCOME OVER EXPENSES", allNetLoadsAmount - (allDeductionsAmount - allDriverAdvancesAmount), 0.00, 0.00, 0.00, " " });
            // When the driver percent is not 1, the owner's share is shown as a negative: 1400 at
            // 0.70 gives -420. At exactly 1, the row shows the full driver's share instead.
            dtSettlementSummary.Rows.Add(new object[] { (calcDriverPercent !=1) ? $"less Truck Owner's Share ({(1.00-calcDriverPercent).ToString("P2")})" : $"Driver's Share ({calcDriverPercent.ToString("P2")})", (calcDriverPercent != 1) ? ((allNetLoadsAmount - (allDeductionsAmount - allDriverAdvancesAmount)) * (1 - calcDriverPercent) * -1) : (allNetLoadsAmount - (allDeductionsAmount - allDriverAdvancesAmount)) * (calcDriverPercent), 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"add Driver Refunds: ({expRefunds})", allRefundsAmount, 0.00, 0.00, 0.00, " " });
            dtSettlementSummary.Rows.Add(new object[] { $"less Driver Advances: ({expWithAdvance})", allDriverAdvancesAmount * -1, 0.00, 0.00, 0.00, " " });

            // Following the same numbers: 1400 * 0.70 = 980, plus 50 in refunds, minus 100 in
            // advances, gives 930.
            var allNetDriverToPayAmount = ((allNetLoadsAmount - (allDeductionsAmount - allDriverAdvancesAmount)) * calcDriverPercent) + allRefundsAmount - allDriverAdvancesAmount;
            dtSettlementSummary.Rows.Add(new object[] { $"NET SETTLEMENT", allNetDriverToPayAmount, 0.00, 0.00, 0.00, " " });
            // The grid is bound before it is styled, because the columns styled below come from
            // this table.
            dgvSettlementSummary.DataSource = dtSettlementSummary;

            // This runs after binding and before the colouring loop, so any Amount_Selected values
            // it writes are coloured by that loop.
            updateWithSelectedCheckedValues();

            var amountColumnStyle = dgvSettlementSummary.Columns["Amount_Selected"].DefaultCellStyle; var tripColumnStyle = dgvSettlementSummary.Columns["Amount"].DefaultCellStyle;
            int style = (int)DataGridViewContentAlignment.MiddleRight;
            tripColumnStyle.Alignment = amountColumnStyle.Alignment = (DataGridViewContentAlignment)style;
            // C2 displays both amount columns as currency with two decimals in the current
            // culture.
            dgvSettlementSummary.Columns["Amount_Selected"].DefaultCellStyle.Format = dgvSettlementSummary.Columns["Amount"].DefaultCellStyle.Format = "C2";
            dgvSettlementSummary.ColumnHeadersVisible = true; dgvSettlementSummary.EnableHeadersVisualStyles = false;
            dgvSettlementSummary.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold);
            dgvSettlementSummary.ColumnHeadersDefaultCellStyle.BackColor = Color.Silver; dgvSettlementSummary.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvSettlementSummary.AllowUserToAddRows = false;
            foreach (DataGridViewRow row in dgvSettlementSummary.Rows)
            {
                // A cell is coloured red when its text contains "-", which marks negative amounts
                // such as the deduction rows.
                if (row.Cells["Amount"].Value.ToString().Contains("-")) { row.Cells["Amount"].Style.ForeColor = Color.Red; } else { row.Cells["Amount"].Style.ForeColor = Color.Black; }
                if (row.Cells["Amount_Selected"].Value.ToString().Contains("-")) { row.Cells["Amount_Selected"].Style.ForeColor = Color.Red; } else { row.Cells["Amount_Selected"].Style.ForeColor = Color.Black; }
            }

            dgvSettlementSummary.Columns["Title"].DefaultCellStyle.BackColor = Color.Silver;
            // The last row is NET SETTLEMENT and is shown in bold.
            dgvSettlementSummary.Rows[dtSettlementSummary.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);

            dgvSettlementSummary.Columns["Dispatch_Percent"].Visible = false;
            dgvSettlementSummary.Columns["Driver_Percent"].Visible = false;
            dgvSettlementSummary.Columns["Title_Selected"].Visible = false;
            dgvSettlementSummary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSettlementSummary.Columns["Title"].FillWeight = 380;
            dgvSettlementSummary.Columns["Amount"].FillWeight = 140;
            dgvSettlementSummary.Columns["Amount_Selected"].FillWeight = 140;
            dgvSettlementSummary.Columns["Title"].HeaderText = "Settlement Calculations";
            dgvSettlementSummary.Columns["Amount"].HeaderText = "Amount\nAvailable";
            dgvSettlementSummary.Columns["Amount_Selected"].HeaderText = "Amount\nSelected";
            // The height fits the headers plus all fifteen rows at the height of the first row,
            // plus 1 pixel; AllowUserToAddRows is set to false earlier, so no empty new row adds
            // to it.
            dgvSettlementSummary.Height = dgvSettlementSummary.ColumnHeadersHeight + dgvSettlementSummary.Rows[0].Height * dtSettlementSummary.Rows.Count + 1;
            dgvSettlementSummary.ClearSelection();
        }
    }
}
