/*
 * Runs the settlement screen's current driver, previous driver, dispatcher and owner tabs. A
 * driver or owner is picked through a name search whose Leave handler reveals the Get button, and
 * Get fills the grids and lists and shows the tab's controls. After that, date changes and
 * check-box clicks re-tick lines, and the preview or totals are recomputed from the ticked lines
 * only. The handlers share driverSelectedForSettlement, MessWithDatesNow and
 * dontRunCheckedEventProcess. They pass data to the forms they open through static fields set just
 * before each form is created. Most actions that write data end by re-running the Get handler so
 * the tab reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.settlements;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// The handlers the designer wires for the current driver tab, the previous driver tab's dates
    /// and lists, the dispatcher tab's dates and lists, and the whole owner tab. Each follows its
    /// counterpart on another tab.
    /// </summary>
    public partial class frmSettlements : Form
    {
        #region current driver tab

        /// <summary>
        /// Shows or hides what the current driver tab holds once a driver is loaded. The Get
        /// button follows the same flag; the name box's Leave shows it again.
        /// </summary>
        private void showOrHideControlsDriverSettle(bool YesNo)
        {
            dgvDriverLoads2.Visible = dgvDriverExpenses.Visible = dgvDriverStatements.Visible = dgvDriverPreview.Visible = dgvDriverCards.Visible =
                dgvRecurringExpenses.Visible = groupBoxDriverSettleDates.Visible = groupBoxDriverSettleMenu.Visible = btnAddNewExpense.Visible =
                btnGetEditLoads.Visible = btnSettleTransferExpensesToOwner2.Visible = btnCalculateLoanPayments.Visible = btnGetSettlement.Visible = YesNo;
            // The delete button stays hidden either way. dgvDriverStatements_CellContentClick is
            // the only handler here that shows it, and it does so only after writing the
            // "date|file" text the delete reads.
            btnDriverSettleDelete2.Visible = false;
        }

        /// <summary>
        /// Ticks the loads and expenses whose date falls in the picked range and recomputes the
        /// preview. A load's date is the first date of its "start - last stop" text.
        /// </summary>
        private void selectByDateRange()
        {
            DateTime start, end;
            // Not while a driver is being loaded: getDGV_set sets the dates and ticks the lines itself.
            if (!MessWithDatesNow) { return; }
            // Both pickers must parse or nothing is re-ticked. Comparisons use .Date at both ends
            // and are inclusive, so a row dated on the end day at any hour is still ticked.
            if (!DateTime.TryParse(dtpDriverSettleStartDate.Text, out start) || !DateTime.TryParse(dtpDriverSettleEndDate.Text, out end)) { return; }
            var loads = dgvDriverLoads2.DataSource as DataTable;
            var expenses = dgvDriverExpenses.DataSource as DataTable;
            // Before a driver is loaded, the grids have no DataTable or no Choose column, and the
            // method leaves without recalculating.
            if (loads == null || expenses == null || !loads.Columns.Contains("Choose") || !expenses.Columns.Contains("Choose")) { return; }
            foreach (DataRow dr in loads.Rows)
            {
                DateTime d;
                // Only the text before the first space is parsed, so "start - last stop" yields
                // its start date. A load whose text does not parse is unticked rather than left as
                // it was.
                dr["Choose"] = DateTime.TryParse(dr["LoadDate"].ToString().Split(' ')[0].Trim(), out d) && d.Date >= start.Date && d.Date <= end.Date;
            }
            foreach (DataRow dr in expenses.Rows)
            {
                DateTime d;
                // Expense dates are parsed whole. An unparsable date unticks the row, the same as
                // one outside the range.
                dr["Choose"] = DateTime.TryParse(dr["dExpenseDate"].ToString(), out d) && d.Date >= start.Date && d.Date <= end.Date;
            }
            // Runs once after both loops, so the preview is recomputed from every new tick
            // together.
            clickCalculate();
        }

        private void txtSettleDriver2_TextChanged(object sender, EventArgs e)
        {
            // Refilters the suggestion grid from the driver table's DriverDisplay column on each
            // keystroke.
            Searches.getNameChoices(txtSettleDriver2.Text, dgvNameSearch2, (DataTable)cmbSettleDriver.DataSource, txtSettleDriver2, "DriverDisplay");
            // Hides the loaded driver's controls and clears the driver, truck and delete labels,
            // so nothing from the previous driver stays visible beside new text.
            showOrHideControlsDriverSettle(false);
            lblDriverNumberSettle2.Text = lblDriverSettleDelete2.Text = lblTruckNumberSettle2.Text = "";
            panelLoadsNotFactored.Visible = false;
        }

        private void txtSettleDriver2_Leave(object sender, EventArgs e)
        {
            Searches.enterNameChoice(txtSettleDriver2, dgvNameSearch2, true);
            List<Searches.nameSearch> found = (List<Searches.nameSearch>)dgvNameSearch2.DataSource;
            // string.Contains is case-sensitive and every string contains the empty string, so the
            // whitespace test below keeps blank text from matching.
            string typed = txtSettleDriver2.Text;
            // Get is offered only when the first suggestion holds the typed text.
            if (found != null && found.Count > 0 && found[0].displayedStr.Contains(typed) && !string.IsNullOrWhiteSpace(typed))
            {
                // This only ever shows the button. Hiding it again is left to TextChanged through
                // showOrHideControlsDriverSettle(false).
                btnGetSettlement.Visible = true;
            }
        }

        /// <summary>
        /// Loads the chosen driver's open loads, expenses, recurring expenses, statements and cards
        /// into the current tab and computes the preview.
        /// </summary>
        private void btnGetSettlement_Click(object sender, EventArgs e)
        {
            dgvNameSearch2.Visible = false;
            DataTable drivers = cmbSettleDriver.DataSource as DataTable;
            if (string.IsNullOrWhiteSpace(txtSettleDriver2.Text) || drivers == null) { return; }
            // Single quotes are doubled so a name containing an apostrophe stays a literal in the
            // DataTable filter. The match is exact on DriverDisplay, and with duplicates the first
            // row wins.
            DataRow[] found = drivers.Select("DriverDisplay = '" + txtSettleDriver2.Text.Replace("'", "''") + "'");
            if (found.Length < 1) { return; }
            // This field is read later by the override, add expense and mark-as-settled handlers,
            // so it must be set before any of them runs.
            driverSelectedForSettlement = found[0]["DriverNumber"].ToString();
            lblDriverNumberSettle2.Text = driverSelectedForSettlement;
            // The truck is taken from the driver's most recent load by LoadDate, skipping
            // UNASSIGNED. With no such load the truck label is empty, and the transfer-to-owner
            // handler then finds no truck and does nothing.
            DataRow[] lastLoad = getData.getTableData("Loads").Select("LoadDriver1 = '" + driverSelectedForSettlement.Replace("'", "''") + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");
            lblTruckNumberSettle2.Text = lastLoad.Length > 0 ? lastLoad[0]["LoadTruck"].ToString() : "";
            // The flag is off while getDGV_set sets the dates and ticks, so selectByDateRange
            // returns at once instead of re-ticking and recalculating mid-load.
            MessWithDatesNow = false;
            getDGV_set(frmELNEBEX._MC, driverSelectedForSettlement);
            MessWithDatesNow = true;
            showOrHideControlsDriverSettle(true);
        }

        private void checkBoxOverride_CheckedChanged(object sender, EventArgs e)
        {
            // With the override ticked, the loads held back for invoicing or factoring come back.
            if (!string.IsNullOrWhiteSpace(driverSelectedForSettlement)) { btnGetSettlement_Click(btnGetSettlement, null); }
        }

        private void dgvDriverLoads2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the Choose column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvDriverLoads2.Columns[e.ColumnIndex].Name != "Choose") { return; }
            // Pushes the clicked check box into the bound DataTable first. Otherwise
            // clickCalculate would still read the value held in the cell editor.
            dgvDriverLoads2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgvDriverLoads2.EndEdit();
            clickCalculate();
        }

        private void dgvDriverExpenses_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any of the three check-box columns changes the preview, so each one commits and
            // recalculates.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !"Choose,Driver_Only,Owner_Only".Split(',').Contains(dgvDriverExpenses.Columns[e.ColumnIndex].Name)) { return; }
            dgvDriverExpenses.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgvDriverExpenses.EndEdit();
            clickCalculate();
        }

        private void dgvDriverStatements_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            string fil = dgvDriverStatements["Doc_Name", e.RowIndex].Value.ToString();
            // The display-format date serves both the button caption and the delete key written
            // below.
            string sett = format.dateFormat_to_display(dgvDriverStatements["Doc_Date", e.RowIndex].Value.ToString());
            frmELNEBEX.docViewerNewDoc(Path.Combine(frmELNEBEX.doc_Destination, "1007", fil), "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");
            btnDriverSettleDelete2.Text = "Delete Selected Statement For " + sett;
            // "date|file" for the delete button, as on the previous tab.
            lblDriverSettleDelete2.Text = sett + "|" + fil;
            btnDriverSettleDelete2.Visible = true;
        }

        private void btnDriverSettleDelete2_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the dialog's answer_ is "Yes".
            if (showAlert.confirmActionWithResponseData("DELETE", btnDriverSettleDelete2.Text, "To delete this statement, type 'DELETE' in caps, below", "Type 'delete' in caps, here", "", "").answer_ != "Yes") { return; }
            // Needs exactly two parts and a loaded driver number. A file name containing '|' gives
            // more parts, and then nothing is deleted.
            string[] fina = lblDriverSettleDelete2.Text.Split('|');
            if (lblDriverNumberSettle2.Text != "" && fina.Length == 2)
            {
                makeEdits.delete_driver_settlement(fina[0].Trim(), lblDriverNumberSettle2.Text.Trim(), fina[1].Trim());
                lblDriverSettleDelete2.Text = "";
                btnDriverSettleDelete2.Text = "Select Statement To Delete";
                // Reloads the tab so the deleted statement and any lines it covered show their new
                // state.
                btnGetSettlement_Click(btnGetSettlement, null);
            }
        }

        private void btnViewDepositBalance2_Click(object sender, EventArgs e)
        {
            // frmDriverTruckDeposit takes the driver, the department number and the truck through
            // static fields, so they are set before the form is constructed.
            frmDriverTruckDeposit.driverNumberForDeposits = lblDriverNumberSettle2.Text;
            frmDriverTruckDeposit.deptNumberForDeposits = "1002";
            frmDriverTruckDeposit.truckNumberForDeposits = lblTruckNumberSettle2.Text;
            var f = new frmDriverTruckDeposit { TopMost = true, StartPosition = FormStartPosition.CenterScreen };
            f.Show();
        }

        private void btnAddNewExpense_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(driverSelectedForSettlement)) { return; }
            // isDriverSettlement and the static incomingExpense are set before the editor opens,
            // so it starts with this driver as the expense's owner. Because it opens with Show,
            // this tab is not reloaded when it closes.
            isDriverSettlement = true;
            frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver { ExpOwnerDepartment = "Driver Expense", ExpOwner = driverSelectedForSettlement };
            new frmAddExpenseNew().Show();
        }

        private void btnCalculateLoanPayments_Click(object sender, EventArgs e)
        {
            var f = new frmInstalmentLoans { StartPosition = FormStartPosition.CenterScreen };
            f.Show();
        }

        /// <summary>
        /// Sends the chosen expenses of the current tab to the owner of the driver's truck, as the
        /// previous tab's button does with its list.
        /// </summary>
        private void btnSettleTransferExpensesToOwner2_Click(object sender, EventArgs e)
        {
            var expenses = dgvDriverExpenses.DataSource as DataTable;
            string truck = lblTruckNumberSettle2.Text;
            DataRow[] tr = getData.getTableData("Trucks").Select("TrNumber = '" + truck.Replace("'", "''") + "'");
            // Requires a bound expense table, a truck row and a non-blank OwnerID. With an empty
            // truck label, the lookup finds no row and the method returns.
            if (expenses == null || tr.Length < 1 || string.IsNullOrWhiteSpace(tr[0]["OwnerID"].ToString())) { return; }
            string owner = tr[0]["OwnerID"].ToString();
            // Only ticked rows are sent. If none are ticked, the condition below returns before
            // the confirmation prompt appears.
            List<string> ids = expenses.Select("Choose = True").Select(r => r["EntryID"].ToString()).ToList();
            if (ids.Count < 1 || showAlert.confirmActionWithResponseData("TRANSFER", "TRANSFER EXPENSE TO OWNER", "To transfer to Owner# " + owner + ", please type 'TRANSFER' before you proceed", "Please type the word 'TRANSFER' to proceed", "", "").answer_ != "Yes") { return; }
            // Copies each expense into tblDispatcherAndOwnerSettle as a deduction with Payable 0,
            // tagged with the owner and the truck. For example, type "Fuel" on truck "12" gives
            // the LedgerAcc "Fuel_Truck(12)". INSERT IGNORE skips a row the table's unique keys
            // would reject.
            string ins = "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,Date,Payable,Deduction,MC_Number,LedgerAcc,IDNumber,Department,_Key,ChartOfAccNumber) SELECT NULL,dExpenseDate,0,dExpenseAmount,MC_Number,CONCAT(dSelectExpenseType,'_Truck(',@Truck,')'),@Owner,'1009',expKey,ChartOfAccNumber FROM tblExpenseForm WHERE MC_Number = @MC AND EntryID = @ID";
            // Stamps the expense with the owner and today's date. It runs after the insert, which
            // selects the expense by the same MC_Number and EntryID.
            string upd = "UPDATE tblExpenseForm SET SettleDocNameString = CONCAT('SettledToOwner_',@Owner), SettleDate = CURDATE() WHERE MC_Number = @MC AND EntryID = @ID";
            // One name list and one value list serve both statements. The update uses only @Owner,
            // @MC and @ID of them.
            var names = "@Truck,@Owner,@MC,@ID".Split(',').ToList();
            foreach (string id in ids)
            {
                // The values must stay in the order of the names above.
                var values = new List<object> { truck, owner, frmELNEBEX._MC, id };
                updateData.update_with_Parameters(ins, names, values);
                updateData.update_with_Parameters(upd, names, values);
            }
            // Reloads the driver's lists to show the expenses in their new state.
            btnGetSettlement_Click(btnGetSettlement, null);
        }

        /// <summary>
        /// Puts the load number typed in textBox13 into the driver's statement of the date chosen
        /// in comboBox27, without paying it again.
        /// </summary>
        private void btnMarkAsSettled_Click(object sender, EventArgs e)
        {
            var statements = dgvDriverStatements.DataSource as DataTable;
            DateTime d;
            // Needs bound statements, a load number and a parsable date in comboBox27, or nothing
            // is written.
            if (statements == null || string.IsNullOrWhiteSpace(textBox13.Text) || !DateTime.TryParse(comboBox27.Text, out d)) { return; }
            // Picks the first statement whose Doc_Date falls on the same calendar day as the
            // chosen date, ignoring time.
            DataRow st = statements.AsEnumerable().FirstOrDefault(r => DateTime.TryParse(r["Doc_Date"].ToString(), out DateTime sd) && sd.Date == d.Date);
            if (st == null) { return; }
            // Writes the date as yyyy-MM-dd and the statement's file name onto the load. The
            // update touches only a load whose LoadDriver1 is the current driver and whose number
            // matches the trimmed text.
            updateData.update_with_Parameters("UPDATE tblLoads1 SET LoadDriver1SettleDate = @Date, LoadDriver1SettleAddress = @Doc WHERE LoadThisCo = @MC AND LoadNumber = @Load AND LoadDriver1 = @Driver",
                "@Date,@Doc,@MC,@Load,@Driver".Split(',').ToList(), new List<object> { d.ToString("yyyy-MM-dd"), st["Doc_Name"].ToString(), frmELNEBEX._MC, textBox13.Text.Trim(), driverSelectedForSettlement });
            btnGetSettlement_Click(btnGetSettlement, null);
        }

        private void label52_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region previous driver tab and dispatcher tab

        /// <summary>
        /// Leaving either picker re-ticks the previous tab's lists against both dates, so the order
        /// in which the two are edited does not matter.
        /// </summary>
        private void dtpSettlementStartDate1_Leave(object sender, EventArgs e)
        {
            updateCheckedToMatchDates(listViewDriverSettleLoads, listViewDriverSettleExpenses, dtpSettlementStartDate1, dtpSettlementEndDate1);
        }

        private void dtpSettlementEndDate1_Leave(object sender, EventArgs e)
        {
            updateCheckedToMatchDates(listViewDriverSettleLoads, listViewDriverSettleExpenses, dtpSettlementStartDate1, dtpSettlementEndDate1);
        }

        /// <summary>
        /// Same as the previous tab, but for the dispatcher's lists and pickers.
        /// </summary>
        private void dtpDispatcherSettleStartDate_Leave(object sender, EventArgs e)
        {
            updateCheckedToMatchDates(listViewDispatcherSettleLoads, listViewDispatcherSettleExpenses, dtpDispatcherSettleStartDate, dtpDispatcherSettleEndDate);
        }

        private void dtpDispatcherSettleEndDate_Leave(object sender, EventArgs e)
        {
            updateCheckedToMatchDates(listViewDispatcherSettleLoads, listViewDispatcherSettleExpenses, dtpDispatcherSettleStartDate, dtpDispatcherSettleEndDate);
        }

        /// <summary>
        /// A click on a load line makes it the load the Edit Loads button opens.
        /// </summary>
        private void listViewDriverSettleLoads_Click(object sender, EventArgs e)
        {
            // Sub-item 1 of a load line is the load number that the editor is opened on.
            if (listViewDriverSettleLoads.SelectedItems.Count > 0) { frmELNEBEX.load_number_for_edit = listViewDriverSettleLoads.SelectedItems[0].SubItems[1].Text; }
        }

        private void listViewDispatcherSettleLoads_Click(object sender, EventArgs e)
        {
            if (listViewDispatcherSettleLoads.SelectedItems.Count > 0) { frmELNEBEX.load_number_for_edit = listViewDispatcherSettleLoads.SelectedItems[0].SubItems[1].Text; }
        }

        private void btnDriverSettleLoadsEditLoads_Click(object sender, EventArgs e)
        {
            try
            {
                // The processing notice is cleared in finally, whether the editor opens or throws.
                showAlert.getProcessingCounter("Load Editor", "Opening, please wait...", 50);
                ListView lv = listViewDriverSettleLoads;
                // The first checked line wins over the selected one. With neither, a fixed text is
                // passed as the load number.
                frmELNEBEX.load_number_for_edit = lv.CheckedItems.Count > 0 ? lv.CheckedItems[0].SubItems[1].Text : lv.SelectedItems.Count > 0 ? lv.SelectedItems[0].SubItems[1].Text : "PLACEHOLDER";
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

        private void listViewDriverSettleExpenses_Click(object sender, EventArgs e)
        {
            // A click ticks or unticks the expense line, as its check box does.
            if (listViewDriverSettleExpenses.SelectedItems.Count > 0) { listViewDriverSettleExpenses.SelectedItems[0].Checked = !listViewDriverSettleExpenses.SelectedItems[0].Checked; }
        }

        /// <summary>
        /// Opens the expense editor on the double-clicked driver expense (EntryID is column 7).
        /// </summary>
        private void listViewDriverSettleExpenses_DoubleClick(object sender, EventArgs e)
        {
            if (listViewDriverSettleExpenses.SelectedItems.Count < 1) { return; }
            // The expense is re-read by MC and the EntryID in sub-item 7, so the editor gets the
            // stored values rather than the list's display text.
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT * FROM tblExpenseForm WHERE MC_Number = @MC AND EntryID = @ID",
                new Dictionary<string, object> { { "@MC", frmELNEBEX._MC }, { "@ID", listViewDriverSettleExpenses.SelectedItems[0].SubItems[7].Text } });
            if (dt.Rows.Count < 1) { return; }
            DataRow r = dt.Rows[0];
            // The expense has a single date, which serves as both the start and the end date
            // handed to the editor.
            DateTime d = DateTime.Parse(r["dExpenseDate"].ToString());
            isDriverSettlement = true;
            frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver
            {
                expID = Int64.Parse(r["EntryID"].ToString()), ExpTitle = r["dSelectExpenseType"].ToString(), ExpCode = r["ChartOfAccNumber"].ToString(),
                ExpAmount = Double.Parse(format.moneyFormat_to_db(r["dExpenseAmount"].ToString())), ExpRefundableAmount = Double.Parse(format.moneyFormat_to_db(r["dExpenseAmountRefundable"].ToString())),
                ExpVendor = r["dExpenseFor"].ToString(), ExpVendorAddress = r["dExpenseLocation"].ToString(), ExpOwner = r["DriverID"].ToString(),
                ExpOwnerDepartment = "Driver Expense", expStartDate = d, expEndDate = d, expKey = r["expKey"].ToString()
            };
            // Opens with Show, so this handler returns at once and the list is not refreshed here.
            new frmAddExpenseNew().Show();
        }

        private void listViewDispatcherSettleExpenses_DoubleClick(object sender, EventArgs e)
        {
            // Dispatcher lines use the shared helper with their own department text and number.
            openStaffExpense(listViewDispatcherSettleExpenses, "Dispatcher Expense", "1015");
        }

        /// <summary>
        /// Opens the expense editor on a dispatcher or owner expense line (tblDispatcherAndOwnerSettle,
        /// id in column 4).
        /// </summary>
        private void openStaffExpense(ListView lv, string ownerDepartment, string dept)
        {
            if (lv.SelectedItems.Count < 1) { return; }
            // Sub-item 4 must hold DispatcherAndOwnerSettleID; the owner and dispatcher lists both
            // place the id in that column.
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT * FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @MC AND DispatcherAndOwnerSettleID = @ID",
                new Dictionary<string, object> { { "@MC", frmELNEBEX._MC }, { "@ID", lv.SelectedItems[0].SubItems[4].Text } });
            if (dt.Rows.Count < 1) { return; }
            DataRow r = dt.Rows[0];
            DateTime d = DateTime.Parse(r["Date"].ToString());
            // The editor gets the id and department number through frmELNEBEX's static fields, set
            // before it is created.
            frmELNEBEX.settlementID_Number = r["IDNumber"].ToString();
            frmELNEBEX.settlementDept_Number = dept;
            frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver
            {
                expID = Int64.Parse(r["DispatcherAndOwnerSettleID"].ToString()), ExpTitle = r["LedgerAcc"].ToString(), ExpCode = r["ChartOfAccNumber"].ToString(),
                ExpAmount = Double.Parse(format.moneyFormat_to_db(r["Deduction"].ToString())), ExpRefundableAmount = Double.Parse(format.moneyFormat_to_db(r["Payable"].ToString())),
                ExpOwner = r["IDNumber"].ToString(), ExpOwnerDepartment = ownerDepartment, expStartDate = d, expEndDate = d, expKey = r["_Key"].ToString()
            };
            // ShowDialog blocks until the editor closes. Even so, the lists are not rebuilt here.
            new frmAddExpenseNew().ShowDialog();
        }

        #endregion

        #region owner

        private void txtSettleOwner_TextChanged(object sender, EventArgs e)
        {
            // Works like the driver search, but on the owner table's OwnerDisplay column, and it
            // hides the owner controls.
            Searches.getNameChoices(txtSettleOwner.Text, dgvNameSearchOwner, (DataTable)cmbSettleOwner.DataSource, txtSettleOwner, "OwnerDisplay");
            showOrHideSettlementControls(false, "Owner");
            panelLoadsNotFactored.Visible = false;
        }

        private void txtSettleOwner_Leave(object sender, EventArgs e)
        {
            Searches.enterNameChoice(txtSettleOwner, dgvNameSearchOwner, true);
            List<Searches.nameSearch> found = (List<Searches.nameSearch>)dgvNameSearchOwner.DataSource;
            string typed = txtSettleOwner.Text;
            // Same test as the driver's Leave: the first suggestion must contain the typed,
            // non-blank text.
            if (found != null && found.Count > 0 && found[0].displayedStr.Contains(typed) && !string.IsNullOrWhiteSpace(typed))
            {
                btnGetOwner.Visible = true;
            }
        }

        private void btnGetOwner_Click(object sender, EventArgs e)
        {
            MessWithDatesNow = true;
            // Cleared first, so if no owner matches, the label stays empty. The preview, finalize,
            // delete and notes handlers then read an empty owner number.
            lblOwnerNumberSettle.Text = "";
            dgvNameSearchOwner.Visible = false;
            try
            {
                // A return here still runs finally, so the owner controls are shown even when the
                // name box is blank.
                if (string.IsNullOrWhiteSpace(txtSettleOwner.Text)) { return; }
                cmbSettleOwner.Text = txtSettleOwner.Text;
                DataRow[] nameFound = ((DataTable)cmbSettleOwner.DataSource).Select("OwnerDisplay = '" + txtSettleOwner.Text.Replace("'", "''") + "'");
                if (nameFound.Length > 0)
                {
                    cmbSettleOwner.SelectedValue = nameFound[0]["sStaffNumber"].ToString();
                    // The owner number label is set only after the grids and lists are loaded.
                    getOwnerSettleInfo(nameFound[0]["sStaffNumber"].ToString());
                    lblOwnerNumberSettle.Text = nameFound[0]["sStaffNumber"].ToString();
                }
            }
            finally
            {
                showOrHideSettlementControls(true, "Owner");
            }
        }

        private void cmbSettleOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the owner grids: the owner, the owner's statements (1009), the owner's share of
        /// each finalized driver statement not yet paid, and the deductions charged to the owner.
        /// </summary>
        private void getOwnerSettleInfo(string _ownerNum)
        {
            // The DataSet must hold an Owners table, with relations named OwnerDocs, OwnerLoads,
            // OwnerExpenses and OwnerNotes, for the bindings below.
            DataSet ds = getData.getOwnerSettlementData(_ownerNum);
            var owners = new BindingSource { DataSource = ds, DataMember = "Owners" };
            dgvOwners.DataSource = owners;
            // Each detail BindingSource uses a relation name as its DataMember on the owners
            // source, so each grid shows only the rows of the current owner.
            dgvOwnerDocs.DataSource = new BindingSource { DataSource = owners, DataMember = "OwnerDocs" };
            dgvOwnerDriverSettlements.DataSource = new BindingSource { DataSource = owners, DataMember = "OwnerLoads" };
            dgvOwnerExps.DataSource = new BindingSource { DataSource = owners, DataMember = "OwnerExpenses" };
            dgvOwnerNotes.DataSource = new BindingSource { DataSource = owners, DataMember = "OwnerNotes" };
            ownersBindingSource = owners;

            if (ds.Tables["Owners"].Rows.Count > 0)
            {
                DataRow o = ds.Tables["Owners"].Rows[0];
                // An owner with no end date counts as active and gets a green header. Any end date
                // gives orange.
                bool active = string.IsNullOrWhiteSpace(o["sEndDate"].ToString());
                label33.Text = (active ? "Active" : "InActive") + " Owner#: " + _ownerNum + "  |  " + o["sFirstName"] + " " + o["sLastName"] + "  | " + o["sPhone"];
                label33.BackColor = active ? Color.LightGreen : Color.Orange;
            }
            // Rebuilds the lists before setting the dates, because setSettlementStartAndEndDate
            // works from those lists.
            ownerSettlementLoadAndExpenseSelection();
            setSettlementStartAndEndDate(listViewOwnerSettleLoads, listViewOwnerSettleExpenses, listViewOwnerSettleStatements, dtpOwnerSettleStartDate, dtpOwnerSettleEndDate);
        }

        /// <summary>
        /// Rebuilds the owner lists from the grids and shows the totals: owner shares less
        /// deductions plus refunds.
        /// </summary>
        private void ownerSettlementLoadAndExpenseSelection()
        {
            // Suppresses the two ItemChecked handlers while lines are added. It is cleared again
            // once all three lists are filled.
            dontRunCheckedEventProcess = "Yes";
            // A width of 0 hides the path and id columns. Later handlers read them by position:
            // statement file at 2, share id at 5, expense id at 4.
            setUpList(listViewOwnerSettleStatements, "Date:100,Statement:100,DocPath:0");
            setUpList(listViewOwnerSettleLoads, "Date:95,Driver Number:115,Driver Statement:330,Gross Amount:110,Net To Owner:110,LoadID:0");
            setUpList(listViewOwnerSettleExpenses, "Date:95,Expense:220,Amount:95,Claims:95,EntryID:0");
            foreach (DataGridViewRow row in dgvOwnerDocs.Rows)
            {
                // Skips the grid's new-row placeholder, whose cells hold no values.
                if (row.IsNewRow) { continue; }
                var lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["Doc_Date"].Value.ToString()));
                lvi.SubItems.Add(row.Cells["Doc_Title"].Value.ToString());
                lvi.SubItems.Add(row.Cells["Doc_Name"].Value.ToString());
                listViewOwnerSettleStatements.Items.Add(lvi);
            }
            double shares = 0, deductions = 0, refunds = 0;
            foreach (DataGridViewRow row in dgvOwnerDriverSettlements.Rows)
            {
                if (row.IsNewRow) { continue; }
                // A value that does not parse counts as 0 in both the line and the totals.
                double.TryParse(row.Cells["Earned"].Value.ToString(), out double earned);
                double.TryParse(row.Cells["Payable"].Value.ToString(), out double payable);
                var lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["Date"].Value.ToString()));
                lvi.SubItems.Add(row.Cells["DriverNumber"].Value.ToString());
                lvi.SubItems.Add(row.Cells["SettleStatementAddress"].Value.ToString());
                // Money is shown as, for example, 1234.5 becoming "$ 1,234.50". The statement
                // builder later receives this formatted text.
                lvi.SubItems.Add(earned.ToString("$ #,##0.00"));
                lvi.SubItems.Add(payable.ToString("$ #,##0.00"));
                lvi.SubItems.Add(row.Cells["DispatcherAndOwnerSettleID"].Value.ToString());
                listViewOwnerSettleLoads.Items.Add(lvi);
                // Only Payable (Net To Owner) adds to the owner shares. Earned is shown but not
                // summed.
                shares += payable;
            }
            foreach (DataGridViewRow row in dgvOwnerExps.Rows)
            {
                if (row.IsNewRow) { continue; }
                // On expense lines, Deduction fills the Amount column and Payable fills Claims.
                // They add to deductions and refunds respectively.
                double.TryParse(row.Cells["Deduction"].Value.ToString(), out double deducted);
                double.TryParse(row.Cells["Payable"].Value.ToString(), out double payable);
                var lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["Date"].Value.ToString()));
                lvi.SubItems.Add(row.Cells["LedgerAcc"].Value.ToString());
                lvi.SubItems.Add(deducted.ToString("$ #,##0.00"));
                lvi.SubItems.Add(payable.ToString("$ #,##0.00"));
                lvi.SubItems.Add(row.Cells["DispatcherAndOwnerSettleID"].Value.ToString());
                listViewOwnerSettleExpenses.Items.Add(lvi);
                deductions += deducted;
                refunds += payable;
            }
            dontRunCheckedEventProcess = "";
            label37.Text = "Owner Shares: " + shares.ToString("$ #,##0.00");
            label36.Text = "Deductions: " + deductions.ToString("$ #,##0.00");
            label35.Text = "Refunds: " + refunds.ToString("$ #,##0.00");
            // Totals cover every line, ticked or not. For example, shares 1000, deductions 250 and
            // refunds 40 give 790.
            label32.Text = "Net Settlement: " + (shares - deductions + refunds).ToString("$ #,##0.00");
        }

        // Clears a list and gives it the "name:width" columns, in the style of the other tabs.
        private static void setUpList(ListView lv, string columns)
        {
            lv.Items.Clear();
            lv.Columns.Clear();
            // Each spec is "name:width". The width goes through int.Parse, and any name starting
            // with "Date" is right-aligned.
            foreach (string c in columns.Split(','))
            {
                lv.Columns.Add(c.Split(':')[0], int.Parse(c.Split(':')[1]), c.StartsWith("Date") ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            }
            lv.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lv.FullRowSelect = lv.GridLines = lv.Scrollable = true;
            lv.BackColor = Color.LightSkyBlue;
            lv.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
        }

        /// <summary>
        /// Builds the owner statement from the checked lines (settleOwner merges the driver
        /// statements behind it) and shows it.
        /// </summary>
        private void createSettleOwnerPdf(string ownerNumber, string previewEmailFinalize, string emailFrom = "")
        {
            // A null owner number is treated as empty. If no owner row matches, no statement is
            // built or shown.
            DataRow[] owner = getData.getTableData("Owners").Select("sStaffNumber = '" + (ownerNumber ?? "").Replace("'", "''") + "'");
            if (owner.Length < 1) { return; }
            string logo = "";
            // Takes the last matching file in that folder by path order, descending. A missing
            // folder or no match leaves the logo empty.
            try { logo = Directory.GetFiles(Path.Combine(frmELNEBEX.doc_Destination, "1018"), "*ManageTrucksRightClient*").OrderByDescending(f => f).First(); } catch { }
            var co = new settleDriver.companyAndStatementInfo
            {
                companyName = thisCo.compThisName, companyAddress = thisCo.compAddress, companyZip = thisCo.compZip, companyCity = thisCo.compCity,
                companyState = thisCo.compState, companyEmail = thisCo.compEmail, companyPhone = thisCo.compPhone, companyLogo = logo,
                approvedStamp = Path.Combine(frmELNEBEX.doc_Destination, "1029", "ApprovedStamp.jpg"), reviewStamp = Path.Combine(frmELNEBEX.doc_Destination, "1029", "ReviewStamp.jpg"),
                statementStartDate = format.dateFormat_to_db(dtpOwnerSettleStartDate.Text), statementEndDate = format.dateFormat_to_db(dtpOwnerSettleEndDate.Text),
                statementNumber = "", statePreviewOrEmailOrFinalize = previewEmailFinalize
            };
            DataRow dr = owner[0];
            // The owner details come from the Owners row, with the year-to-date figure passed as
            // "0".
            var info = new settleOwner.ownerInfo
            {
                ownNumber = ownerNumber, ownFirstName = dr["sFirstName"].ToString(), ownLastName = dr["sLastName"].ToString(), ownEmail = dr["sEmailAddress"].ToString(),
                ownEmailFrom = emailFrom, ownCurrentYTD = "0", ownFullAddress = dr["sAddressSingleLine"].ToString()
            };
            // Only checked lines go into the statement. Each field is read by the fixed column
            // positions laid out in ownerSettlementLoadAndExpenseSelection.
            var loads = listViewOwnerSettleLoads.CheckedItems.Cast<ListViewItem>().Select(l => new settleOwner.ownerSettleLoads
            {
                Date = l.SubItems[0].Text, Driver_Number = l.SubItems[1].Text, Driver_Settlement = l.SubItems[2].Text, Gross_Amount = l.SubItems[3].Text,
                Net_To_Owner = l.SubItems[4].Text, LoadID = l.SubItems[5].Text
            }).ToList();
            var expenses = listViewOwnerSettleExpenses.CheckedItems.Cast<ListViewItem>().Select(l => new settleOwner.ownerSettleExpenses
            {
                Date = l.SubItems[0].Text, Expense = l.SubItems[1].Text, Amount = l.SubItems[2].Text, Claims = l.SubItems[3].Text, EntryID = l.SubItems[4].Text
            }).ToList();
            // The constructor builds the statement file, and its statementAddress is read
            // afterwards for the viewer.
            var statement = new settleOwner(co, info, loads, expenses);
            ManageDocuments.docViewerNewDoc(new ManageDocuments.documentDisplaySetup
            {
                file_path = statement.statementAddress, id_number = ownerNumber, deptName = "Owner", docDestination = frmELNEBEX.doc_Destination,
                MC_Number = frmELNEBEX._MC, docTitle = "Owner Settlement", showDeleteButton = "No", showDocSelectionControls = "No", deptNumber = "1009"
            });
        }

        private void btnSettleOwnerPreviewNoEmail_Click(object sender, EventArgs e)
        {
            // Preview passes no sender address, so emailFrom stays empty.
            createSettleOwnerPdf(lblOwnerNumberSettle.Text, "Preview");
        }

        private void btnSettleOwnerPreview_Click(object sender, EventArgs e)
        {
            // The email mode passes the sender chosen in cmbSettleOwnerEmailFrom.
            createSettleOwnerPdf(lblOwnerNumberSettle.Text, "Email", cmbSettleOwnerEmailFrom.Text);
        }

        private void btnSettleOwnerFinalize_Click(object sender, EventArgs e)
        {
            createSettleOwnerPdf(lblOwnerNumberSettle.Text, "Finalized", cmbSettleOwnerEmailFrom.Text);
            // After finalizing, Leave and then Get run again, so the new statement and the
            // remaining open lines reload.
            txtSettleOwner_Leave(txtSettleOwner, null);
            btnGetOwner_Click(btnGetOwner, null);
        }

        private void listViewOwnerSettleStatements_Click(object sender, EventArgs e)
        {
            if (listViewOwnerSettleStatements.SelectedItems.Count < 1) { return; }
            string fileName = listViewOwnerSettleStatements.SelectedItems[0].SubItems[2].Text;
            // Keeps only the text before the first space of the displayed date. The delete handler
            // splits "date|file" on the label.
            string fileDate = listViewOwnerSettleStatements.SelectedItems[0].SubItems[0].Text.Split(' ')[0].Trim();
            frmELNEBEX.docViewerNewDoc(Path.Combine(frmELNEBEX.doc_Destination, "1009", fileName), "1009", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");
            btnOwnerSettleDelete.Text = "Delete Selected Statement For " + fileDate;
            lblOwnerSettleDelete.Text = fileDate + "|" + fileName;
            btnOwnerSettleDelete.Visible = true;
        }

        private void btnOwnerSettleDelete_Click(object sender, EventArgs e)
        {
            if (showAlert.confirmActionWithResponseData("DELETE", btnOwnerSettleDelete.Text, "To delete this statement, type 'DELETE' in caps, below", "Type 'delete' in caps, here", "", "").answer_ != "Yes") { return; }
            string[] splitData = lblOwnerSettleDelete.Text.Split('|');
            // Needs a loaded owner and exactly two parts, or nothing is deleted.
            if (lblOwnerNumberSettle.Text != "" && splitData.Length == 2)
            {
                makeEdits.delete_owner_settlement(splitData[0].Trim(), lblOwnerNumberSettle.Text.Trim(), splitData[1].Trim());
                lblOwnerSettleDelete.Text = "";
                btnOwnerSettleDelete.Text = "Select Statement To Delete";
                // Reloads the owner so the deleted statement leaves the list.
                btnGetOwner_Click(btnGetOwner, null);
            }
        }

        private void btnSettleNotesOwner_Click(object sender, EventArgs e)
        {
            pullUpNotes(lblOwnerNumberSettle.Text, "1009", dgvOwnerNotes);
        }

        private void btnSettleOwnerAddEditDeleteExpenses_Click(object sender, EventArgs e)
        {
            string ownerNum = lblOwnerNumberSettle.Text;
            // The editor receives the owner and department number through static fields, and
            // isOwnerSettlement is set, before it is created.
            frmELNEBEX.settlementID_Number = ownerNum;
            frmELNEBEX.settlementDept_Number = "1009";
            isOwnerSettlement = true;
            frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver { ExpOwnerDepartment = "Owner Expense", ExpOwner = ownerNum };
            // Modal, but the owner lists are not rebuilt after it closes.
            new frmAddExpenseNew().ShowDialog();
        }

        private void listViewOwnerSettleExpenses_DoubleClick(object sender, EventArgs e)
        {
            openStaffExpense(listViewOwnerSettleExpenses, "Owner Expense", "1009");
        }

        private void listViewOwnerSettleExpenses_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ignores ticks made while the lists are being rebuilt.
            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess)) { return; }
            // Any tick on either list re-derives the owner dates from the lists.
            setSettlementStartAndEndDate(listViewOwnerSettleLoads, listViewOwnerSettleExpenses, listViewOwnerSettleStatements, dtpOwnerSettleStartDate, dtpOwnerSettleEndDate);
        }

        private void listViewOwnerSettleLoads_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess)) { return; }
            setSettlementStartAndEndDate(listViewOwnerSettleLoads, listViewOwnerSettleExpenses, listViewOwnerSettleStatements, dtpOwnerSettleStartDate, dtpOwnerSettleEndDate);
        }

        /// <summary>
        /// A click on an owner share line opens the driver statement it came from.
        /// </summary>
        private void listViewOwnerSettleLoads_Click(object sender, EventArgs e)
        {
            if (listViewOwnerSettleLoads.SelectedItems.Count < 1) { return; }
            // Sub-item 2 of a share line is the driver statement's file name, opened from the
            // folder the driver tab uses.
            string doc = listViewOwnerSettleLoads.SelectedItems[0].SubItems[2].Text;
            frmELNEBEX.docViewerNewDoc(Path.Combine(frmELNEBEX.doc_Destination, "1007", doc), "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");
        }

        private void btnOwnerSettleLoadsSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every owner share line. The ItemChecked handler runs for each line whose state
            // changes.
            listViewSelectAllOrClearAll(listViewOwnerSettleLoads, true);
        }

        private void btnOwnerSettleLoadsClearAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewOwnerSettleLoads, false);
        }

        private void btnOwnerSettleExpensesSelectAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewOwnerSettleExpenses, true);
        }

        private void btnOwnerSettleExpensesClearAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewOwnerSettleExpenses, false);
        }

        #endregion
    }
}
