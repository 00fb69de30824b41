/*
 * Handles the driver tab of the settlements form: building settlement statement PDFs for one
 * driver or for all drivers, changing the percentage on a driver's loads, marking checked loads or
 * expenses as settled without payment, queuing edits to recurring expenses, and opening related
 * forms. Database writes go through updateData.updateQRY with SQL built by string concatenation,
 * where text values pass through escapeSqlText. After most writes the handler calls
 * btnGetSettlement_Click to reload the grids. Long steps run on a BackgroundWorker while the
 * handler pumps Application.DoEvents until IsBusy is false, so the UI stays responsive but the
 * click handler does not return until the work is done. Recurring-expense edits are collected in
 * changesToRecurringExpenses by CellEndEdit and handled when the grid loses focus.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using SyneRex.BusinessLogic.Expenses;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.settlements;
using SyneRex.DataAccess;
using static SyneRex.BusinessLogic.Expenses.expensesDriver;
using static SyneRex.BusinessLogic.formats.format;
using static SyneRex.BusinessLogic.formats.ManageDocuments;
using System.Collections.Generic;
using static SyneRex.BusinessLogic.time_settings.time;
using static SyneRex.BusinessLogic.edits.dgvEditsAndFormats;
using SyneRex.BusinessLogic.emails;
using System.Data;


namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        /// <summary>
        /// Builds statements for every driver through settleDriverMulti on a worker thread, then
        /// merges all resulting statement files into one document and opens it in the viewer.
        /// </summary>
        private void btnPreviewAllSettlements_Click(object sender, EventArgs e)
        {
            // Captured before the work starts so the finish message can show both start and end
            // times.
            string thisTime = DateTime.Now.ToString();
            richTextBox3.Text = "Processing all driver settlements.\nWhen complete, a pop up window will appear, with all pages of the settlement statements.";
            richTextBox3.BackColor = System.Drawing.Color.Yellow;
            // Starts as an empty list and is replaced by the worker's result; the completion
            // callback reads whatever this variable holds when it runs.
            List<BusinessLogic.settlements.settleDriver.settlementList> lst = new List<BusinessLogic.settlements.settleDriver.settlementList>();

            BackgroundWorker backgroundWorker = new BackgroundWorker();


            backgroundWorker.DoWork += (s, ee) =>
            {
                lst = BusinessLogic.settlements.settleDriver.settleDriverMulti();
            };

            backgroundWorker.RunWorkerCompleted += (s, ee) =>
            {
                // Only the statementPath of each settlement is passed on; combineDocuments
                // receives the paths in the order settleDriverMulti returned them.
                docViewerNewDoc(combineDocuments(lst.Select(a => a.statementPath).ToList()), "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "Yes", "No", false, false);
                // For example, three statements give "Settlement Statements Processed: 3" followed
                // by the captured start time and the current time.
                this.richTextBox3.Text = $"Settlement Statements Processed: {lst.Count}\n  Start : {thisTime}\n  Finish: {DateTime.Now.ToString()}";
                this.richTextBox3.BackColor = System.Drawing.Color.LightGreen;
            };


            backgroundWorker.RunWorkerAsync();

            // Keeps processing window messages so the status text and the completion callback can
            // run while this handler waits for the worker.
            while (backgroundWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private void btnMaintainSettlements_Click(object sender, EventArgs e)
        {

            var f = new frmQuickEdits();
            f.ShowDialog();
        }

        private void dtpDriverSettleStartDate_Leave(object sender, EventArgs e)
        {

        }

        private void dtpDriverSettleEndDate_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both date pickers re-run selectByDateRange on every change, so each step of a date edit
        /// triggers a new selection.
        /// </summary>
        private void dtpDriverSettleStartDate_ValueChanged(object sender, EventArgs e)
        {
            selectByDateRange();
        }

        private void dtpDriverSettleEndDate_ValueChanged(object sender, EventArgs e)
        {
            selectByDateRange();
        }

        /// <summary>
        /// Opens the expense editor prefilled from the double-clicked row; clicks on headers (index
        /// -1) or on the grid's new-row placeholder do nothing.
        /// </summary>
        private void dgvDriverExpenses_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvDriverExpenses.Rows[e.RowIndex].IsNewRow)
            {

            }
            else
            {
                // The driver number is the first space-separated token of the text box, e.g. "D12
                // John Smith" gives "D12".
                string driverNumber = txtSettleDriver2.Text.Split(' ')[0].Trim();
                expensesDriver expense = new expensesDriver();
                // Int64.Parse throws if EntryID is empty or not numeric, so the row must come from
                // a loaded expense.
                expense.expID = Int64.Parse(dgvDriverExpenses["EntryID", e.RowIndex].Value.ToString());
                expense.ExpTitle = dgvDriverExpenses["dSelectExpenseType", e.RowIndex].Value.ToString();
                expense.ExpCode = dgvDriverExpenses["ChartOfAccNumber", e.RowIndex].Value.ToString();
                // The displayed money text is converted by moneyFormat_to_db before parsing;
                // Double.Parse throws if the converted text is not a number.
                expense.ExpAmount = Double.Parse(BusinessLogic.formats.format.moneyFormat_to_db(dgvDriverExpenses["dExpenseAmount", e.RowIndex].Value.ToString()));
                expense.ExpRefundableAmount = Double.Parse(BusinessLogic.formats.format.moneyFormat_to_db(dgvDriverExpenses["dExpenseAmountRefundable", e.RowIndex].Value.ToString()));
                expense.ExpVendor = dgvDriverExpenses["dExpenseFor", e.RowIndex].Value.ToString();
                expense.ExpVendorAddress = dgvDriverExpenses["dExpenseLocation", e.RowIndex].Value.ToString();
                expense.ExpOwner = driverNumber;
                expense.ExpOwnerDepartment = "Driver Expense";
                // The single expense date fills both the start and the end date of the expense.
                expense.expStartDate = DateTime.Parse(dgvDriverExpenses["dExpenseDate", e.RowIndex].Value.ToString());
                expense.expEndDate = DateTime.Parse(dgvDriverExpenses["dExpenseDate", e.RowIndex].Value.ToString());
                expense.expKey = dgvDriverExpenses["expKey", e.RowIndex].Value.ToString();
                // These static values are set before the editor form is created and shown.
                frmSettlements.refreshDriverSettlement = false;
                frmSettlements.isDriverSettlement = true;
                frmAddExpenseNew.incomingExpense = expense;
                frmAddExpenseNew frmAddExpense = new frmAddExpenseNew();
                frmAddExpense.Show();

            }
        }

        /// <summary>
        /// Writes a new percentage to the selected driver's loads after validation and a typed
        /// confirmation, then reloads the settlement.
        /// </summary>
        private void btnUpdatePercentages_Click(object sender, EventArgs e)
        {
            // The converted value is what the regex below checks and what is written; the
            // unconverted text is used only in the confirmation prompt.
            string newpercentage = BusinessLogic.formats.format.percentFormat_to_db(this.txtPercentage.Text);
            string driverNum = "";
            string typeEmployee = "Driver";
            string nnewPercentage = this.txtPercentage.Text;
            bool updateSelectedLoadsOnly = false;
            // The checkbox is read first and then cleared, so it resets even if the update is
            // declined or fails validation.
            if (checkBoxUpdateSelectedLoadsOnly.Checked)
            {
                updateSelectedLoadsOnly = true;
            }
            checkBoxUpdateSelectedLoadsOnly.Checked = false;
            List<string> loadNumbersLst = new List<string>();

            if (txtDriverNumber.Text != "")
            {
                driverNum = txtDriverNumber.Text;

                DataTable dtDriv = getData.getTableData("Drivers");
                DataTable dtDispatcher = getData.getTableData("Dispatchers");
                if (updateSelectedLoadsOnly)
                {
                    // Collects LoadNumber from every real row whose Choose cell reads "True". If
                    // the list stays empty, the query below applies no load filter and updates
                    // every matching load of the driver.
                    loadNumbersLst = dgvDriverLoads2.Rows.Cast<DataGridViewRow>().Where(dr => !dr.IsNewRow).Where(dr => dr.Cells["Choose"].Value.ToString()=="True").Select(dr => dr.Cells["LoadNumber"].Value.ToString()).ToList();
                }
                // When the cached Drivers table is missing or empty it is reloaded from the
                // database before the lookup.
                if (dtDriv == null || dtDriv.Rows.Count < 1)
                {
                    getData.getTablesFromDB("Drivers", null, "");
                    dtDriv = getData.getTableData("Drivers");
                }
                // Exactly one row must match the driver number, or nothing is updated.
                DataRow[] dr = dtDriv.Select("DriverNumber = '" + driverNum + "'");

                // The regex is not anchored, so it only needs a "0", a dot and at least one digit
                // somewhere in the converted value.
                if (System.Text.RegularExpressions.Regex.IsMatch(newpercentage, "[0]{1}\\.[0-9]{1,}") && dr.Count() == 1 && !string.IsNullOrWhiteSpace(driverNum))
                {
                    // The update runs only when the user types CHANGE exactly.
                    if (showAlert.confirmActionWithResponseData("CHANGE", "Change " + typeEmployee + "'s Carrier Percentage", "Type 'CHANGE' in caps to make the change to " + nnewPercentage, "Type 'change' here", "", "").answer_ == "Yes")
                    {
                        // Targets loads of the current company where the driver is either driver 1
                        // or driver 2, and where driver 1's settle address is null or shorter than
                        // 4 characters and driver 2's is null or shorter than 3. Loads stamped by
                        // btnMarkLoadSettled_Click fail the driver 1 test and are skipped.
                        string qry_ = @"UPDATE tblLoads1 SET LoadDispatchPercent = '" + escapeSqlText(newpercentage) + @"' WHERE LoadThisCo = '" + escapeSqlText(frmELNEBEX._MC) + @"' " + (loadNumbersLst.Count > 0 ? @"AND LoadNumber IN('" + string.Join("','", loadNumbersLst.Select(escapeSqlText).ToArray()) + @"') " : "") + @"AND (LoadDriver1 = '" + escapeSqlText(driverNum) + @"' OR LoadDriver2 =  '" + escapeSqlText(driverNum) + @"') AND (LoadDriver1SettleAddress IS NULL OR LENGTH(LoadDriver1SettleAddress) < 4) AND (LoadDriver2SettleAddress IS NULL OR LENGTH(LoadDriver2SettleAddress) < 3)";
                        if (typeEmployee == "Dispatcher")
                        {
                            qry_ = @"UPDATE tblLoads1 SET LoadDispatchFee = '" + escapeSqlText(newpercentage) + @"' WHERE LoadThisCo = '" + escapeSqlText(frmELNEBEX._MC) + @"' AND LoadDispatcher = '" + escapeSqlText(driverNum) + @"' AND (LoadDispatcherSettleDate IS NULL OR LENGTH(LoadDispatcherSettleDate) < 4) AND (LoadDispatcherSettleAddress IS NULL OR LENGTH(LoadDispatcherSettleAddress) < 3)";
                        }
                        // The button shows "Saving..." and stays disabled while the worker runs;
                        // its original text is saved for the completion callback.
                        string beforeBtnText = btnUpdatePercentages.Text;
                        btnUpdatePercentages.Text = "Saving...";
                        btnUpdatePercentages.BackColor = System.Drawing.Color.Orange;
                        btnUpdatePercentages.ForeColor = System.Drawing.Color.Black;
                        btnUpdatePercentages.Enabled = false;
                        BackgroundWorker w = new BackgroundWorker();

                        w.DoWork += (s, ee) =>
                        {
                            // Reloads the Loads table from the database after the update so the
                            // settlement reload in the completion callback sees the new
                            // percentage.
                            updateData.updateQRY(qry_);
                            getData.getTablesFromDB("Loads", null, "");
                        };

                        w.RunWorkerCompleted += (s, ee) =>
                        {
                            // Restores the button, hides the edit panel and reloads the settlement
                            // grids on the UI thread.
                            btnUpdatePercentages.Text = beforeBtnText;
                            btnUpdatePercentages.BackColor = frmELNEBEX.lightNavy2;
                            btnUpdatePercentages.ForeColor = frmELNEBEX.lightLightGrayText;
                            btnUpdatePercentages.Enabled = true;
                            groupBoxEditDriverPercentage.Visible = false;
                            btnGetSettlement_Click(btnGetSettlement, null);
                        };

                        w.RunWorkerAsync();

                        while (w.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }

        private void txtPercentage_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.txtPercentage.Text))
            {
                // Reformats non-blank input through percentFormat_from_number when the box loses
                // focus; blank input is left as is.
                this.txtPercentage.Text = BusinessLogic.formats.format.percentFormat_from_number(this.txtPercentage.Text, "");
            }
        }

        /// <summary>
        /// Shows the percentage editor for the selected driver with a default of "12.0%", aligned
        /// to the top of the recurring-expenses grid, and hides the delete button while it is open.
        /// </summary>
        private void btnEditDriverPercentage_Click(object sender, EventArgs e)
        {
            groupBoxEditDriverPercentage.Visible = true;
            groupBoxEditDriverPercentage.BringToFront();
            txtDriverNumber.Text = driverSelectedForSettlement.ToUpper();
            this.txtPercentage.Text = "12.0%";
            groupBoxEditDriverPercentage.BackColor = System.Drawing.Color.Yellow;
            groupBoxEditDriverPercentage.Top = dgvRecurringExpenses.Top;
            txtPercentage.BackColor = System.Drawing.Color.LightSkyBlue;
            btnUpdatePercentages.BackColor = frmELNEBEX.lightNavy2;
            btnUpdatePercentages.ForeColor = frmELNEBEX.lightLightGrayText;
            btnUpdatePercentages.Height = txtPercentage.Height + 4;
            if (btnDriverSettleDelete2.Visible)
            {
                btnDriverSettleDelete2.Visible = false;
            }
        }

        /// <summary>
        /// Removes the checked loads from the driver's settlement without payment by stamping their
        /// driver 1 settle fields, after the user types REMOVE.
        /// </summary>
        private void btnMarkLoadSettled_Click(object sender, EventArgs e)
        {
            string thisMC = frmELNEBEX._MC;
            string thisDriver = driverSelectedForSettlement;
            string loadNums;
            // DataTable.Select returns the rows of the bound table whose Choose column equals
            // True, whatever the grid's sort order.
            DataRow[] drchecked = ((DataTable)dgvDriverLoads2.DataSource).Select("Choose = 'True'");
            if (drchecked.Count() > 0)
            {
                int switchCounter = drchecked.Count();
                // Title and prompt are pluralized from the count, e.g. 1 gives "LOAD" and 3 gives
                // "LOADS".
                var result1plusCancel = showAlert.confirmActionWithResponseData("REMOVE", $"PERMANENTLY REMOVING {switchCounter} LOAD" + (switchCounter == 1 ? "" : "S") + " FROM SETTLEMENT", $"Removing {switchCounter} load" + (switchCounter == 1 ? "" : "s") + " from the driver settlement (no payment), type 'REMOVE'", "Type 'REMOVE' here", "", "");
                if (result1plusCancel.answer_ != "Yes")
                {
                    showAlert.msg_Info("No action was taken - no loads removed", "NO LOADS WERE REMOVED");
                    return;
                }

                // Joined with "','" so that wrapping in ('...') below yields IN ('A','B','C').
                loadNums = string.Join("','", drchecked.Cast<DataRow>().Select(drr => escapeSqlText(drr["LoadNumber"].ToString())).ToArray());

                // The settle address becomes "NOT RECORDED by " plus the user name and the settle
                // date is today as yyyy-MM-dd. That text is longer than 4 characters, which is
                // what keeps these loads out of the percentage update.
                string notRecordedSettlement_ = "NOT RECORDED by " + getUserName();
                string dateSettled_ = DateTime.Now.ToString("yyyy-MM-dd");
                // Only loads where this driver is LoadDriver1 are changed.
                string qry_marksettled = @"UPDATE tblLoads1 SET " +
        " LoadDriver1SettleAddress = '" + escapeSqlText(notRecordedSettlement_) + "', LoadDriver1SettleDate = '" + dateSettled_ + "' WHERE LoadThisCo = '" + escapeSqlText(thisMC) + @"' " +
        " AND LoadNumber IN ('" + loadNums + "') " +
        " AND LoadDriver1 = '" + escapeSqlText(thisDriver) + @"'";
                // Database errors are swallowed and the grids are reloaded either way, so a failed
                // update simply shows the loads unchanged.
                try {
                    updateData.updateQRY(qry_marksettled);
                }
                catch
                {

                }
                btnGetSettlement_Click(this.btnGetSettlement, null);

            }
        }

        /// <summary>
        /// Same flow as for loads, applied to checked expenses: their settle fields in
        /// tblExpenseForm are stamped, matched by EntryID, company and driver.
        /// </summary>
        private void btnMarkExpenseSettled_Click(object sender, EventArgs e)
        {
            string thisMC = frmELNEBEX._MC;
            string thisDriver = driverSelectedForSettlement;
            string expNums;
            DataRow[] drchecked = ((DataTable)dgvDriverExpenses.DataSource).Select("Choose = 'True'");
            if (drchecked.Count() > 0)
            {
                int switchCounter = drchecked.Count();
                var result1plusCancel = showAlert.confirmActionWithResponseData("REMOVE", $"PERMANENTLY REMOVING {switchCounter} EXPENSE" + (switchCounter == 1 ? "" : "S") + " FROM SETTLEMENT", $"Removing {switchCounter} expense" + (switchCounter == 1 ? "" : "s") + " from the driver settlement (no collection), type 'REMOVE'", "Type 'REMOVE' here", "", "");
                if (result1plusCancel.answer_ != "Yes")
                {
                    showAlert.msg_Info("No action was taken - no expenses removed", "NO EXPENSES WERE REMOVED");
                    return;
                }

                // EntryID values are joined the same way, giving IN ('1','2').
                expNums = string.Join("','", drchecked.Cast<DataRow>().Select(drr => escapeSqlText(drr["EntryID"].ToString())).ToArray());

                string notRecordedSettlement_ = "NOT RECORDED by " + getUserName();
                string dateSettled_ = DateTime.Now.ToString("yyyy-MM-dd");
                string qry_marksettled = @"UPDATE tblExpenseForm SET " +
        " SettleDocNameString = '" + escapeSqlText(notRecordedSettlement_) + "', SettleDate = '" + dateSettled_ + "' WHERE MC_Number = '" + escapeSqlText(thisMC) + @"'" +
        " AND EntryID IN ('" + expNums + "') " +
        " AND DriverID = '" + escapeSqlText(thisDriver) + @"'";
                try {
                    updateData.updateQRY(qry_marksettled);
                }
                catch
                {

                }
                btnGetSettlement_Click(this.btnGetSettlement, null);

            }
        }

        /// <summary>
        /// Asks for a typed CHANGE only when edits are queued; with an empty queue nothing is
        /// shown.
        /// </summary>
        private void updateRecurringExpenses()
        {
            if (changesToRecurringExpenses.Count > 0 && showAlert.confirmActionWithResponseData("CHANGE", "CHANGE RECURRING EXPENSE", "To confirm and save the changes, type 'CHANGE' below", "Type 'CHANGE' here", "", "").answer_ == "Yes")
            {
                foreach (var v in changesToRecurringExpenses)
                {
                    var recordTheChanges = v.last_id_entered;
                }
            }
        }

        /// <summary>
        /// Checks the edited recurring-expense cell by column and, if the value is accepted, queues
        /// an update spec keyed by the row's EntryID.
        /// </summary>
        private void dgvRecurringExpenses_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvRecurringExpenses.Rows[e.RowIndex].IsNewRow)
            {
                string colName = dgvRecurringExpenses.Columns[e.ColumnIndex].Name;
                string newValue = dgvRecurringExpenses[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The only accepted values for ExpenseFrequency; the comparison is case-sensitive.
                var lst = new List<string>("Weekly,Bi-Weekly,Monthly,Quarterly,Semi-Annually,Annually".Split(',')).ToList();
                bool finalizeNewValue = true;
                string expKey = dgvRecurringExpenses["EntryID", e.RowIndex].Value.ToString();
                if (colName == "DueDate")
                {
                    // The due day is clamped to 1 through 28: empty or any non-digit text
                    // (including a minus sign) becomes 1, "0" becomes 1 and "31" becomes 28. The
                    // cell is also corrected so the grid shows the value that was queued.
                    if (string.IsNullOrEmpty(newValue) || !newValue.ToCharArray().All(char.IsDigit))
                    {
                        dgvRecurringExpenses[e.ColumnIndex, e.RowIndex].Value = 1;
                        newValue = "1";
                    }
                    else if (int.Parse(newValue) < 1)
                    {
                        dgvRecurringExpenses[e.ColumnIndex, e.RowIndex].Value = 1;
                        newValue = "1";
                    }
                    else if (int.Parse(newValue) > 28)
                    {
                        dgvRecurringExpenses[e.ColumnIndex, e.RowIndex].Value = 28;
                        newValue = "28";
                    }

                }
                else if (colName == "StartDate" || colName == "EndDate")
                {
                    DateTime convertedDate;
                    // Dates that parse are normalized to yyyy-MM-dd; unparseable text is not
                    // queued and stays in the cell as typed.
                    if (DateTime.TryParse(newValue, out convertedDate))
                    {
                        newValue = convertedDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        finalizeNewValue = false;
                    }
                }
                else if (colName == "dExpenseAmount")
                {
                    double convertedAmount;
                    if(double.TryParse(newValue, out convertedAmount))
                    {
                        // Amounts are stored with two decimals, e.g. 12.5 becomes "12.50" and .5
                        // becomes "0.50".
                        newValue = convertedAmount.ToString("#0.00");
                    }
                    else
                    {
                        finalizeNewValue = false;
                    }
                }
                else if (colName == "dSelectExpenseType")
                {
                    if (string.IsNullOrWhiteSpace(newValue))
                    {
                        finalizeNewValue = false;
                    }
                }
                else if (colName == "ExpenseFrequency")
                {
                    if (string.IsNullOrWhiteSpace(newValue) || !lst.Contains(newValue))
                    {
                        finalizeNewValue = false;
                    }
                }
                // Rejected values never reach the queue, so leaving the grid does not include
                // them.
                if (finalizeNewValue)
                {
                    string table_key_name = "EntryID";
                    string table_name = "tblRecurringExpenses";
                    updateData.getUpdateInsertSQL up = new updateData.getUpdateInsertSQL();
                    // The field list and value_list are positional: EntryID, the edited column,
                    // then MC_Number.
                    up.fieldsCommaSeparated = "EntryID," + colName + ",MC_Number";
                    up.table_name = table_name;
                    up.table_key_id_fieldName = table_key_name;
                    up.value_list = new List<object> { expKey, newValue, frmELNEBEX._MC };
                    changesToRecurringExpenses.Add(up);
                }
            }
        }

        private void dgvRecurringExpenses_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvRecurringExpenses_Leave(object sender, EventArgs e)
        {
            updateRecurringExpenses();
            // The queue is replaced after every focus loss, whether the user confirmed or
            // declined, so declined edits are dropped.
            changesToRecurringExpenses = new List<updateData.getUpdateInsertSQL>();
        }

        /// <summary>
        /// Builds a preview statement PDF from the loads and expenses currently bound to the grids
        /// and the picked date range, then opens it in the viewer; any error is swallowed.
        /// </summary>
        private void btnDriverSettlementView_Click(object sender, EventArgs e)
        {
            try
            {
                string driverNumValue = driverSelectedForSettlement.ToUpper();
                string previewOrPreviewEmailOrFinalize = "Preview";
                DataTable loadDt_ = ((DataTable)this.dgvDriverLoads2.DataSource);
                DataTable expenseDt_ = ((DataTable)this.dgvDriverExpenses.DataSource);
                // The pickers' displayed text is parsed and normalized to yyyy-MM-dd before being
                // passed on.
                string statementStartsOn = DateTime.Parse(this.dtpDriverSettleStartDate.Text).ToString("yyyy-MM-dd");
                string statementEndsOn = DateTime.Parse(this.dtpDriverSettleEndDate.Text).ToString("yyyy-MM-dd");
                settleDriver.settlementList sl = settleDriver.createSettlePdf(driverNumValue, previewOrPreviewEmailOrFinalize, loadDt_, expenseDt_, statementStartsOn, statementEndsOn);
                string fullPath = sl.statementPath;
                docViewerNewDoc(new documentDisplaySetup { file_path = fullPath, id_number = sl.driver_number, deptName = "Driver", docDestination = frmELNEBEX.doc_Destination, MC_Number = frmELNEBEX._MC, docTitle = "Driver Settlement", showDeleteButton = "No", showDocSelectionControls = "No", deptNumber = "1007" });
                displayFileContainerSize();
            }
            catch
            {

            }
        }
        private void btnDriverSettlementDraft_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the finalized statement, shows it, reloads the grids, and then prepares an email
        /// to the driver with the statement attached.
        /// </summary>
        private void btnDriverSettlementFinalize_Click(object sender, EventArgs e)
        {
            string driverNumValue = driverSelectedForSettlement.ToUpper();
            string previewOrPreviewEmailOrFinalize = "Finalized";
            DataTable loadDt_ = ((DataTable)this.dgvDriverLoads2.DataSource);
            DataTable expenseDt_ = ((DataTable)this.dgvDriverExpenses.DataSource);
            string statementStartsOn = DateTime.Parse(this.dtpDriverSettleStartDate.Text).ToString("yyyy-MM-dd");
            string statementEndsOn = DateTime.Parse(this.dtpDriverSettleEndDate.Text).ToString("yyyy-MM-dd");
            string fullPath = "";
            string driverFirstName = "";
            string driverEmail = "";
            // If no driver row matches, the first name and email stay empty and the email is still
            // prepared with them.
            DataRow[] drd = getData.getTableData("Drivers").Select("DriverNumber = '" + driverNumValue + "'");
            if (drd.Count() > 0)
            {
                driverFirstName = drd[0]["FirstName"].ToString();
                driverEmail = drd[0]["EmailAddress"].ToString();
            }
            // If statement creation fails, fullPath stays empty and the email step below still
            // runs.
            try
            {
                settleDriver.settlementList sl = settleDriver.createSettlePdf(driverNumValue, previewOrPreviewEmailOrFinalize, loadDt_, expenseDt_, statementStartsOn, statementEndsOn);
                fullPath = sl.statementPath;
                docViewerNewDoc(new documentDisplaySetup { file_path = fullPath, id_number = sl.driver_number, deptName = "Driver", docDestination = frmELNEBEX.doc_Destination, MC_Number = frmELNEBEX._MC, docTitle = "Driver Settlement", showDeleteButton = "No", showDocSelectionControls = "No", deptNumber = "1007" });
                displayFileContainerSize();
                btnGetSettlement_Click(this.btnGetSettlement, null);
            }
            catch
            {

            }

            try
            {
                BackgroundWorker s = new BackgroundWorker();

                s.DoWork += (s_s, ee) =>
                {
                    // The mode was set to "Finalized" above, so the finalized subject and body are
                    // the ones built here.
                    if (previewOrPreviewEmailOrFinalize == "Email" || previewOrPreviewEmailOrFinalize == "Finalized")
                    {
                        string body = driverFirstName + ",\n\n";
                        string subject = "";
                        // The stored yyyy-MM-dd dates are reformatted as MM/dd/yyyy for the
                        // subject line.
                        string stmtStart = DateTime.Parse(statementStartsOn).ToString("MM/dd/yyyy");
                        string stmtEnd = DateTime.Parse(statementEndsOn).ToString("MM/dd/yyyy");
                        if (previewOrPreviewEmailOrFinalize == "Email")
                        {
                            body += "Please review the attached settlement statement, and give us your feedback within the next 24 hours.\n\nThank you.\n\n";
                            subject = "Settlement Statement For Review For Period " + stmtStart + " - " + stmtEnd;
                        }
                        else
                        {
                            body += "Attached, is the finalized settlement statement for your records.\n\nThank you.\n\n" + frmELNEBEX.thisCompName;
                            subject = "Pay: Settlement Statement For Period " + stmtStart + " - " + stmtEnd;
                        }
                        // Address and path strings are split on commas so several entries become
                        // list items; "".Split(',') yields a list holding one empty string.
                        emailDataFunction dta = new emailDataFunction(frmELNEBEX.thisCompNameEmail, driverEmail.Split(',').ToList(), "".Split(',').ToList(), "".Split(',').ToList(), subject, body, false, fullPath.Split(',').ToList(), "Display", "Outlook", "");
                    }
                };


                s.RunWorkerCompleted += (s_s, ee) =>
                {
                };


                s.RunWorkerAsync();

                while (s.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void label58_Click(object sender, EventArgs e)
        {

        }

        private void label57_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks a load number for the master edit form: the first selected row, else the row of
        /// the first selected cell, else the first grid row, else "PLACEHOLDER".
        /// </summary>
        private void btnGetEditLoads_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows a processing counter while the editor opens; the finally block clears its
                // statement even if an error is swallowed.
                showAlert.getProcessingCounter("Load Editor", "Opening, please wait...", 50);
                string loadNumberSingleChoice = "";
                DataGridViewSelectedRowCollection dgvsrc = dgvDriverLoads2.SelectedRows;
                DataGridViewSelectedCellCollection dgvscc = dgvDriverLoads2.SelectedCells;
                if (dgvsrc.Count > 0)
                {
                    loadNumberSingleChoice = dgvsrc[0].Cells["LoadNumber"].Value.ToString();
                }
                else if (dgvscc.Count > 0)
                {
                    loadNumberSingleChoice = dgvDriverLoads2["LoadNumber", dgvscc[0].RowIndex].Value.ToString();
                }
                else if (dgvDriverLoads2.Rows.Count > 0)
                {
                    loadNumberSingleChoice = dgvDriverLoads2["LoadNumber", 0].Value.ToString();
                }
                else
                {
                    loadNumberSingleChoice = "PLACEHOLDER";
                }
                frmELNEBEX.load_number_for_edit = loadNumberSingleChoice;
                getMasterEditForm();
            }
            catch
            {

            }
            finally
            {
    frmProcessCounter.processingStatement = "";
            }
        }



        private void viewAllLoadsAllExpensesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the all-loads, all-expenses view only when a driver is selected and the loads
            // grid is visible, passing the driver through a static field.
            if (driverSelectedForSettlement != "" && dgvDriverLoads2.Visible)
            {
                frmELNEBEX.selectedDriverNumber = driverSelectedForSettlement;
                frmAllLoadsAllExpenses f = new frmAllLoadsAllExpenses();
                f.Show();
            }
        }

        private void recurringExpensesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRecurringExpenses f = new frmRecurringExpenses();
            // TopMost keeps the recurring-expenses form above other windows.
            f.TopMost = true;
            f.Show();
        }

        private void form1099ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm1099 frm = new frm1099();
            frm.Show();
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(); finalizer calls
        /// skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Doubles backslashes and single quotes so values can sit inside quoted SQL text, e.g.
        /// O'Brien becomes O''Brien and a\b becomes a\\b; null input returns null.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
