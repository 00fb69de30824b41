/*
 * Runs an expense-entry window that records driver, dispatcher and owner expenses for the current
 * _MC value. For drivers it can also write a row for every active driver and a recurring-expense
 * row. Load fills the suggestion tables on a background worker and prefills the fields from the
 * static incomingExpense when a caller supplied one. Description, Accounting Code and Vendor then
 * share one suggestion grid through enterTextChangedLeave, which keeps track of the active field
 * in lblSuggestedValues' text. Save turns the controls into expensesDriver objects and writes them
 * to the table for the department, and Delete removes a row by its ID. Both set static
 * frmSettlements flags that tell settlement screens what to refresh, and a timer turns the panel
 * red when the expense date is far from today, which Save then guards with a typed confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SyneRex.BusinessLogic;
using messages = SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace SyneRex.UI
{
    public partial class frmAddExpenseNew : Form
    {
        /// <summary>
        /// Suggestion sources that the background load in frmAddExpenseNew_Load fills. Each has a
        /// Choice column that enterTextChangedLeave filters, and dtAccCodes also has a Description
        /// column. They stay empty tables until the load finishes, so until then the grid shows no
        /// suggestions.
        /// </summary>
        DataTable dtAccCodes = new DataTable();
        DataTable dtVendors = new DataTable();
        DataTable dtDescriptions = new DataTable();
        /// <summary>
        /// Remembers the Ignore suggestions check state while the accounting-code box has focus.
        /// That box's Enter handler saves the state here and unchecks the box, and its Leave
        /// handler puts the saved state back.
        /// </summary>
        bool checkBoxIgnoreSuggestionsValue = false;
        /// <summary>
        /// Frequencies offered for recurring expenses. The save and posting loops compare
        /// expFrequency against these exact strings, so spelling and case must stay the same.
        /// </summary>
        List<string> recurringExpenseFrequencies = new List<string> { "Monthly", "Weekly" };
        /// <summary>
        /// Weekdays allowed for weekly expenses. The names match DayOfWeek.ToString(), which the
        /// occurrence loops compare against, and Save replaces any other value with Wednesday.
        /// </summary>
        List<string> week_days = new List<string> { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };
        /// <summary>
        /// Shared by all instances. A caller fills it before opening the form: a non-blank ExpTitle
        /// means an existing expense is loaded, and a department alone only preselects department
        /// and owner. Exit, Clear and Delete reset it to a fresh object so the next opening starts
        /// empty.
        /// </summary>
        public static BusinessLogic.Expenses.expensesDriver incomingExpense = new BusinessLogic.Expenses.expensesDriver();
        double expenseDaysBeforeOrAfterTodayStandard = 7; //so if expense is more than 7 days before or after today, then trigger a warning
        /// <summary>
        /// Signed day difference, recomputed on each timer tick. Save reads it to build its
        /// confirmation text, so it reflects the date as of the last tick.
        /// </summary>
        double expenseDaysBeforeOrAfterTodayActual = 7;
        /// <summary>
        /// Normal and warning colours for panel3. Save compares panel3.BackColor with errorC to
        /// decide whether the date warning is active, so the panel colour is the flag itself.
        /// </summary>
        Color normalC = frmELNEBEX.inputs_BackColor;
        Color errorC = Color.Red;
        /// <summary>
        /// Keeps a single window of this kind open. The handle of the previous window is stored in
        /// frmELNEBEX.expense_new_handle, that form is closed, and then this form's Handle is
        /// recorded in its place.
        /// </summary>
        public frmAddExpenseNew()
        {
            InitializeComponent();
            this.BackColor = frmELNEBEX.lightLightGray;
            cmbExpExpenseIsForEveryDriver.Visible = false;
            TopMost = true;
            var fromHandle = Control.FromHandle(frmELNEBEX.expense_new_handle) as Form;
            // Control.FromHandle gives null when the stored handle no longer belongs to a live
            // control, so a stale handle is skipped rather than closed.
            if (frmELNEBEX.expense_new_handle != IntPtr.Zero && fromHandle != null)
            {
                fromHandle.Close();
            }
            frmELNEBEX.expense_new_handle = Handle;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "ELNEBEX - Expenses";

            // Replaces the designer's single Monthly item with both frequencies. Load repeats the
            // same fill.
            cmbExpExpensePaymentFrequency.Items.Clear();
            cmbExpExpensePaymentFrequency.Items.AddRange(recurringExpenseFrequencies.ToArray());
            cmbExpExpensePaymentFrequency.Text = "Monthly";

            // Starts the checks in timerExpenses_Tick, which then run on every tick for as long as
            // the form is open.
            timerExpenses.Start();
        }
        /// <summary>
        /// Escapes a value for the queries built by string concatenation, using
        /// MySqlHelper.EscapeString. Null becomes an empty string, so the concatenation never
        /// receives null.
        /// </summary>
        static string sqlSafe(string value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }
        /// <summary>
        /// Polls instead of reacting to events. Each tick works out the date warning again and,
        /// when the vendor name is blank, fills in the company name and a city/state line as the
        /// default vendor.
        /// </summary>
        private void timerExpenses_Tick(object sender, EventArgs e)
        {
            expenseDaysBeforeOrAfterTodayActual = (DateTime.Today).Subtract(dtpExpExpenseDate.Value).TotalDays; //so if expense form is 7 days before today, it shows as +7, if 7 days after today it shows as -7
            // Example: a date 10 days back gives 10, which is over 7, and turns panel3 red. A date
            // 3 days ahead gives -3 and keeps the normal colour. The picker value can carry a time
            // of day, so the difference can be fractional.
            if (expenseDaysBeforeOrAfterTodayActual > expenseDaysBeforeOrAfterTodayStandard || expenseDaysBeforeOrAfterTodayActual < -expenseDaysBeforeOrAfterTodayStandard)
            {
                panel3.BackColor = errorC;
            }
            else
            {
                panel3.BackColor = normalC;
            }

            //default vendor name and address
            if (string.IsNullOrWhiteSpace(txtExpExpenseVendorName.Text))
            {
                txtExpExpenseVendorName.Text = frmELNEBEX.c.compThisName;
                txtExpExpenseVendorAddress.Text = "*, " + frmELNEBEX.c.compCityStateZip + ", USA";
            }
        }
        /// <summary>
        /// Shows the driver-only options (the all-drivers radios, the recurring checkbox, and the
        /// due-day and frequency fields) only when the department text is exactly Driver Expense.
        /// For any other department the recurring box and the Yes radio are unchecked first. Their
        /// handlers then disable the until-date picker and set the all-drivers combo back to No, so
        /// a hidden option is also switched off.
        /// </summary>
        void showOrHideAllDriverAndRecurring()
        {
            if (cmbExpenseDepartment.Text != "Driver Expense")
            {
                checkBoxRecurringExpenses.Checked = false;
                rbtnExpenseYes.Checked = false;
            }

            List<Control> controlsAffected = new List<Control>
            {
                label88,
                rbtnExpenseYes,
                rbtnExpenseNo,
                checkBoxRecurringExpenses,
                label86,
                txtExpExpenseDueDate,
                label87,
                cmbExpExpensePaymentFrequency
            };
            foreach (Control control_ in controlsAffected)
            {
                control_.Visible = cmbExpenseDepartment.Text == "Driver Expense";
            }
        }
        /// <summary>
        /// Lays out the due-day controls and fills the combos. It then loads the suggestion data on
        /// a BackgroundWorker and waits for it by pumping messages. The completed handler prefills
        /// the fields from incomingExpense and styles the grid and buttons.
        /// showOrHideAllDriverAndRecurring runs in finally, so control visibility is set even when
        /// setup throws.
        /// </summary>
        private void frmAddExpenseNew_Load(object sender, EventArgs e)
        {
            //size and location of form objects
            {
                // Overrides the designer geometry. The due-day box shrinks to fit a day number,
                // and the weekday combo is sized to sit in its place when Weekly is chosen.
                cmbExpExpensePaymentFrequency.Location = new Point(287, 284);
                cmbExpExpensePaymentFrequency.Size = new Size(100, 25);
                cmbExpExpensePaymentWeeklyWeekDay.Size = new Size(95, 25);
                txtExpExpenseDueDate.Size = new Size(40, 25);
                txtExpExpenseDueDate.Location = new Point(125, 284);
            }
            try
            {
                string names = "Company Expense,Dispatcher Expense,Driver Expense,Owner Expense,Trailer Expense,Truck Expense";
                List<string> items = names.Split(',').ToList();
                items = "Dispatcher Expense,Driver Expense,Owner Expense".Split(',').ToList();
                // The department list is replaced with the three departments that Save and Delete
                // have branches for. cmbExpenseDepartment_SelectedIndexChanged acts only when the
                // combo text is one of these items.
                cmbExpenseDepartment.Items.Clear();
                cmbExpenseDepartment.Items.AddRange(items.ToArray());
                cmbExpExpensePaymentWeeklyWeekDay.Items.Clear();
                cmbExpExpensePaymentWeeklyWeekDay.Items.AddRange(week_days.ToArray());
                cmbExpExpensePaymentWeeklyWeekDay.Text = "Wednesday";

                cmbExpExpensePaymentFrequency.Items.Clear();
                cmbExpExpensePaymentFrequency.Items.AddRange(recurringExpenseFrequencies.ToArray());
                cmbExpExpensePaymentFrequency.Text = "Monthly";

                lblDriverExpenseNewExpensePopUp.Text = "New Expense";
                // A blank ID and key mark the form as a new expense. Save turns a blank or
                // non-positive ID into expID -100 and the key into null.
                lblExpenseID.Text = lblExpenseKey.Text = "";
                rbtnExpenseNo.Checked = true;

                //ELNEBEX BackgroundWorker 
                BackgroundWorker bgWorker1 = new BackgroundWorker();
                //These are the events we will need for a BackgroundWorker
                bgWorker1.DoWork += new DoWorkEventHandler((s, ee) =>
                {
                    // The LIMIT clause of each suggestion query caps it at this many rows. The
                    // value is joined into the SQL text as written.
                    string numberOfSuggestionsToDisplay = "300";
                    string mc = sqlSafe(frmELNEBEX._MC);
                    // Runs on the worker thread. Only these fields are assigned here; the controls
                    // are touched later, in RunWorkerCompleted on the UI thread. Chart-of-accounts
                    // entries are limited to those containing a hyphen, and the other queries are
                    // limited to the current _MC value, escaped by sqlSafe.
                    dtAccCodes = getData.get_dt("SELECT ListItem AS Choice,Description FROM tblListItems WHERE Category = 'ChartOfAccounts' AND ListItem LIKE '%-%'");
                    dtVendors = getData.get_dt("SELECT DISTINCT dExpenseFor AS Choice FROM tblExpenseForm WHERE MC_Number = '" + mc + "' ORDER BY dExpenseFor LIMIT " + numberOfSuggestionsToDisplay);
                    dtDescriptions = getData.get_dt("SELECT DISTINCT dSelectExpenseType AS Choice FROM tblExpenseForm WHERE MC_Number = '" + mc + "' ORDER BY dSelectExpenseType LIMIT " + numberOfSuggestionsToDisplay);
                    DataTable descriptionsToAdd = getData.get_dt("SELECT DISTINCT LedgerAcc AS Choice FROM tblDispatcherAndOwnerSettle WHERE MC_Number = '" + mc + "' ORDER BY LedgerAcc LIMIT " + numberOfSuggestionsToDisplay);
                    DataTable vendorsToAdd = getData.get_dt("SELECT DISTINCT Vendor AS Choice FROM tblOfficeExpenses WHERE MC_Number = '" + mc + "' ORDER BY Vendor LIMIT " + numberOfSuggestionsToDisplay);
                    DataTable descriptionsToAdd2 = getData.get_dt("SELECT DISTINCT Description AS Choice FROM tblOfficeExpenses WHERE MC_Number = '" + mc + "' ORDER BY Description LIMIT " + numberOfSuggestionsToDisplay);
                    // Merge adds the second source's rows to the same Choice column. Vendors
                    // therefore come from expense forms and office expenses, and descriptions from
                    // three tables.
                    dtVendors.Merge(vendorsToAdd);
                    dtDescriptions.Merge(descriptionsToAdd);
                    dtDescriptions.Merge(descriptionsToAdd2);
                    return;
                });
                bgWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                {
                    //read incoming expense (parameters) - if there is any info
                    if (!string.IsNullOrWhiteSpace(incomingExpense.ExpTitle))
                    {
                        //if opened from settlements, then automatically pick department...
                        if (!string.IsNullOrWhiteSpace(incomingExpense.ExpOwnerDepartment))
                        {
                            // Setting the department raises
                            // cmbExpenseDepartment_SelectedIndexChanged, which rebinds
                            // cmbExpenseIDNumber. That has to happen before SelectedValue is set
                            // to ExpOwner below, otherwise the owner would be looked up in the
                            // previous list.
                            cmbExpenseDepartment.Text = incomingExpense.ExpOwnerDepartment;
                        }
                        else
                        {
                            cmbExpenseDepartment.Text = "Driver Expense";
                        }

                        string acc = incomingExpense.ExpCode;
                        // Expands a bare stored code into the full chart entry, taking the first
                        // Choice that starts with the code followed by a space. Example: code X
                        // matches an entry such as "X - name". When nothing matches, the raw code
                        // is kept.
                        var result = dtAccCodes.Select("Choice LIKE '" + incomingExpense.ExpCode + " %'");
                        if (result.Count() > 0)
                        {
                            acc = result[0]["Choice"].ToString();
                        }
                        // The ID label is the only link to the stored row. Save and Delete parse
                        // it back into expID.
                        lblExpenseID.Text = incomingExpense.expID.ToString();
                        // Runs after the fallback above. An empty department on the incoming
                        // expense keeps the "Driver Expense" set just before.
                        if (!string.IsNullOrWhiteSpace(incomingExpense.ExpOwnerDepartment))
                        {
                            cmbExpenseDepartment.Text = incomingExpense.ExpOwnerDepartment;
                        }
                        txtExpExpenseAccountingCode.Text = acc;
                        // SelectedValue is matched against the ValueMember (DriverNumber or
                        // sStaffNumber) of the list the department handler just bound.
                        cmbExpenseIDNumber.SelectedValue = incomingExpense.ExpOwner;
                        txtExpExpenseDescription.Text = incomingExpense.ExpTitle;
                        // Amounts pass through format.moneyFormat_to_display, so they look the
                        // same as amounts reformatted by txtExpExpenseAmount_Leave. Save converts
                        // them back before parsing.
                        txtExpExpenseAmount.Text = format.moneyFormat_to_display(incomingExpense.ExpAmount.ToString());
                        txtExpExpenseRefundableAmount.Text = format.moneyFormat_to_display(incomingExpense.ExpRefundableAmount.ToString());
                        txtExpExpenseVendorName.Text = incomingExpense.ExpVendor;
                        txtExpExpenseVendorAddress.Text = incomingExpense.ExpVendorAddress;
                        // Setting the date raises dtpExpExpenseDate_ValueChanged, which copies the
                        // date into the until-date picker. The next line then restores the stored
                        // end date, so these two lines must stay in this order.
                        dtpExpExpenseDate.Value = incomingExpense.expStartDate;
                        dtpExpExpenseRecurringUntilDate.Value = incomingExpense.expEndDate;
                        lblExpenseKey.Text = incomingExpense.expKey;
                        lblDriverExpenseNewExpensePopUp.Text = "Existing Expense";
                    }
                    else
                    {
                        //if opened from settlements, but there's no incoming expense info, then automatically pick department, but add a default one

                        if (!string.IsNullOrWhiteSpace(incomingExpense.ExpOwnerDepartment))
                        {
                            cmbExpenseDepartment.Text = "Driver Expense";
                            // The incoming department is applied last, so its handler binds the
                            // matching owner list before the owner is selected on the next line.
                            cmbExpenseDepartment.Text = incomingExpense.ExpOwnerDepartment;
                            cmbExpenseIDNumber.SelectedValue = incomingExpense.ExpOwner;
                        }
                        else
                        {
                            //if not opened from settlements, then just pick any of the 3 departments...
                            cmbExpenseDepartment.Text = "Dispatcher Expense";
                            // Setting Dispatcher Expense first makes the switch to Driver Expense
                            // a real selection change. The department handler therefore runs and
                            // binds the driver list even when the text already reads Driver
                            // Expense.
                            cmbExpenseDepartment.Text = "Driver Expense";
                        }
                    }

                    //suggestions
                    dgvExpExpenseSuggestions.EnableHeadersVisualStyles = false;
                    // Grid and button colours come from shared palette values on frmELNEBEX.
                    // Header visual styles are turned off because custom header colours don't show
                    // while they are on.
                    dgvExpExpenseSuggestions.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                    dgvExpExpenseSuggestions.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                    dgvExpExpenseSuggestions.BackgroundColor = frmELNEBEX.lightLightGray;
                    dgvExpExpenseSuggestions.GridColor = frmELNEBEX.lightLightGrayText;
                    dgvExpExpenseSuggestions.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
                    // With no blank new row, Rows.Count counts only suggestions, so row 0 is a
                    // real suggestion whenever the grid has rows. The Leave logic relies on this.
                    dgvExpExpenseSuggestions.AllowUserToAddRows = false;

                    //buttons
                    List<Button> buttons = new List<Button>
                    {
                        btnExpExpenseSave,
                        btnExpExpenseClear,
                        btnExpExpenseDelete,
                        btnExpExpenseExit
                    };
                    foreach (Button button in buttons)
                    {
                        button.BackColor = frmELNEBEX.lightNavy2;
                        button.ForeColor = frmELNEBEX.lightLightGrayText;
                    }

                    return;
                });
                // Load blocks here and pumps messages with Application.DoEvents until IsBusy
                // clears. The completed handler runs during this pumping, so the prefill is done
                // before finally calls showOrHideAllDriverAndRecurring.
                bgWorker1.RunWorkerAsync();
                while (bgWorker1.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
                // Any setup exception ends Load without a message. finally still sets control
                // visibility.
                return;
            }
            finally
            {
                showOrHideAllDriverAndRecurring();
            }
        }
        /// <summary>
        /// Clears the shared incomingExpense and every frmSettlements flag before closing, so
        /// neither a stale prefill nor a pending refresh request outlives the window. Closing then
        /// also runs frmAddExpenseNew_FormClosing.
        /// </summary>
        private void btnExpExpenseExit_Click(object sender, EventArgs e)
        {
            //reset the incoming expense
            incomingExpense = new BusinessLogic.Expenses.expensesDriver();

            frmSettlements.isDriverSettlement = false;
            frmSettlements.refreshDriverSettlement = false;
            frmSettlements.refreshDispatcherSettlement = false;
            frmSettlements.isDispatcherSettlement = false;
            frmSettlements.refreshOwnerSettlement = false;
            frmSettlements.isOwnerSettlement = false;

            Close();
        }
        /// <summary>
        /// Saves in stages: a typed confirmation if the date warning is on; reading and normalising
        /// the controls into two expensesDriver objects; the isMissing check; then a department
        /// branch that writes rows and collects each result. It ends with a status caption and a
        /// delayed clear of the form.
        /// </summary>
        private void btnExpExpenseSave_Click(object sender, EventArgs e)
        {
            // Absolute day gap, truncated toward zero: -8.6 becomes 8 and 9.2 becomes 9. This is
            // the number the user has to type back.
            int actualDaysDiff = (int)((expenseDaysBeforeOrAfterTodayActual < 0) ? (-1) * expenseDaysBeforeOrAfterTodayActual : expenseDaysBeforeOrAfterTodayActual);
            if (panel3.BackColor == errorC)
            {
                string amt = string.Format("{0} DAYS", actualDaysDiff);
                // A negative value means the date is after today, following the sign convention of
                // the tick handler.
                string and = string.Format("EXPENSE IS {0} DAYS {1} TODAY", actualDaysDiff, (expenseDaysBeforeOrAfterTodayActual < 0) ? "AFTER" : "BEFORE");
                string arr = "To save this expense that is dated {0}, type '{1} DAYS' in caps";
                string amt99 = string.Format(arr, dtpExpExpenseDate.Value.ToString("MM/dd/yyyy"), actualDaysDiff);

                // The save continues only when answer_ is Yes. Any other answer flashes an error
                // caption and returns without writing anything.
                string msgConfirmationCode = messages.showAlert.confirmActionWithResponseData(amt, and, amt99, string.Format("Type '{0} DAYS' here to save", actualDaysDiff)).answer_;
                if (!(msgConfirmationCode == "Yes"))
                {
                    string cachedExpenseWindowText = lblDriverExpenseNewExpensePopUp.Text;
                    lblDriverExpenseNewExpensePopUp.Text = "Date Range Error - Expense Not Saved!!!";
                    Task task;
                    // Each Task.Wait blocks the UI thread for its sleep. The caption shows for 1
                    // second, hides for 0.3, shows again for 2, and then the previous caption text
                    // comes back.
                    task = Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        return;
                    });
                    task.Wait();
                    lblDriverExpenseNewExpensePopUp.Visible = false;
                    task = Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.Sleep(300);
                        return;
                    });
                    task.Wait();
                    lblDriverExpenseNewExpensePopUp.Visible = true;
                    task = Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.Sleep(2000);
                        return;
                    });
                    task.Wait();
                    task.Dispose();
                    lblDriverExpenseNewExpensePopUp.Text = cachedExpenseWindowText;
                    return;
                }
            }

            try
            {
                //enter it in the apps table...
                List<updateData.query_Results> allResults = new List<updateData.query_Results>();
                // A blank or non-numeric ID label parses to 0, which marks a new expense. Below,
                // expID then becomes -100 and expKey becomes null.
                double ExpID = 0.0;
                double.TryParse(lblExpenseID.Text, out ExpID);
                string ExpCode;
                string ExpOwner;
                string ExpOwnerDepartment = cmbExpenseDepartment.Text;
                string expFrequency = cmbExpExpensePaymentFrequency.Text;
                string submittedBy = time.getUserName();
                // A frequency typed into the combo that isn't one of its items falls back to
                // Monthly.
                if (!cmbExpExpensePaymentFrequency.Items.Contains(expFrequency))
                {
                    expFrequency = "Monthly";
                }
                // Captured, trimmed, before a blank box is set to 1 below, so this copy can still
                // be empty.
                string expDueDate = txtExpExpenseDueDate.Text.Trim();
                int expDueDate_int = 1;
                string expWeekday = format.properFormat(cmbExpExpensePaymentWeeklyWeekDay.Text.Trim());
                // The hidden combo holds the all-drivers choice; the Yes radio sets it through
                // rbtnExpenseYes_CheckedChanged.
                bool allDrivers = (cmbExpExpenseIsForEveryDriver.Text == "Yes") ? true : false;
                string expKey = ExpID <= 0.0 ? null : lblExpenseKey.Text;
                string ExpTitle = txtExpExpenseDescription.Text;
                // The dispatcher and owner flags are cleared up front. Only the branch that
                // actually writes sets its own pair back to true.
                frmSettlements.refreshDispatcherSettlement = false;
                frmSettlements.isDispatcherSettlement = false;
                frmSettlements.refreshOwnerSettlement = false;
                frmSettlements.isOwnerSettlement = false;
                // Unchecking the recurring box runs its handler, which disables the until-date
                // picker. The picker's value, which is read below, is kept.
                checkBoxRecurringExpenses.Checked = false;
                try
                {
                    ExpCode = txtExpExpenseAccountingCode.Text;
                }
                catch
                {
                    ExpCode = txtExpExpenseAccountingCode.Text;
                }
                try
                {
                    // SelectedValue is the bound ValueMember when an item is chosen. Otherwise the
                    // typed text is used as the owner number.
                    ExpOwner = (cmbExpenseIDNumber.SelectedValue != null) ? cmbExpenseIDNumber.SelectedValue.ToString() : cmbExpenseIDNumber.Text;
                }
                catch
                {
                    ExpOwner = cmbExpenseIDNumber.Text;
                }
                txtExpExpenseDueDate.Text = (string.IsNullOrWhiteSpace(txtExpExpenseDueDate.Text)) ? "1" : txtExpExpenseDueDate.Text;
                // Worked cases: "15" stays 15, "0" becomes 1 and "35" becomes 28. An empty string
                // counts as all digits, parses to 0 through the failed TryParse, and becomes 1.
                // Text such as Wednesday isn't all digits and keeps the default 1. The cap of 28
                // keeps the day valid in every month.
                if (expDueDate.All(Char.IsDigit)){
                    int.TryParse(expDueDate, out expDueDate_int);
                    if (expDueDate_int < 1)
                    {
                        expDueDate_int = 1;
                    }
                    else if (expDueDate_int > 28)
                    {
                        expDueDate_int = 28;
                    }
                }
                // Any weekday outside week_days, weekends included, becomes Wednesday. The weekly
                // loops therefore always compare against a name that DayOfWeek can produce.
                if (!week_days.Contains(expWeekday))
                {
                    expWeekday = "Wednesday";
                }
                // double.Parse and DateTime.Parse throw on text they can't read, and the outer
                // catch absorbs that. A blank until-date text gets a fixed early date instead of
                // being parsed.
                BusinessLogic.Expenses.expensesDriver expenseCheck = new BusinessLogic.Expenses.expensesDriver
                {
                    expID = (ExpID > 0.0) ? (long)ExpID : -100L,
                    ExpTitle = ExpTitle,
                    ExpCode = ExpCode,
                    ExpAmount = double.Parse(format.moneyFormat_to_db(txtExpExpenseAmount.Text)),
                    ExpRefundableAmount = double.Parse(format.moneyFormat_to_db(txtExpExpenseRefundableAmount.Text)),
                    ExpVendor = txtExpExpenseVendorName.Text.ToUpper(),
                    ExpVendorAddress = txtExpExpenseVendorAddress.Text.ToUpper(),
                    ExpOwner = ExpOwner,
                    ExpOwnerDepartment = ExpOwnerDepartment,
                    expStartDate = DateTime.Parse(dtpExpExpenseDate.Text),
                    expEndDate = (dtpExpExpenseRecurringUntilDate.Text == "") ? new DateTime(2010, 1, 1) : DateTime.Parse(dtpExpExpenseRecurringUntilDate.Text),
                    expDueDate = expDueDate_int,
                    expFrequency = expFrequency,
                    isExpenseForAllDrivers = allDrivers,
                    expWeeklyExpenseDay = expWeekday,
                    expKey = expKey
                };
                // A second, identical object. expenseCheck is changed by the driver loops
                // (ExpOwner and expStartDate change for each row). This copy keeps the values as
                // entered for the recurring row and for the dispatcher and owner writes.
                BusinessLogic.Expenses.expensesDriver expenseCheck_toDB = new BusinessLogic.Expenses.expensesDriver
                {
                    expID = (ExpID > 0.0) ? (long)ExpID : -100L,
                    ExpTitle = ExpTitle,
                    ExpCode = ExpCode,
                    ExpAmount = double.Parse(format.moneyFormat_to_db(txtExpExpenseAmount.Text)),
                    ExpRefundableAmount = double.Parse(format.moneyFormat_to_db(txtExpExpenseRefundableAmount.Text)),
                    ExpVendor = txtExpExpenseVendorName.Text.ToUpper(),
                    ExpVendorAddress = txtExpExpenseVendorAddress.Text.ToUpper(),
                    ExpOwner = ExpOwner,
                    ExpOwnerDepartment = ExpOwnerDepartment,
                    expStartDate = DateTime.Parse(dtpExpExpenseDate.Text),
                    expEndDate = (dtpExpExpenseRecurringUntilDate.Text == "") ? new DateTime(2010, 1, 1) : DateTime.Parse(dtpExpExpenseRecurringUntilDate.Text),
                    expDueDate = expDueDate_int,
                    expFrequency = expFrequency,
                    isExpenseForAllDrivers = allDrivers,
                    expWeeklyExpenseDay = expWeekday,
                    expKey = expKey
                };
                // expensesDriver computes isMissing. Any non-blank text lists the missing fields
                // and stops the save before anything is written.
                if (!string.IsNullOrWhiteSpace(expenseCheck.isMissing))
                {
                    messages.showAlert.msg_Warning("Please enter all required info before you proceed...\n\nMissing:\n" + expenseCheck.isMissing, "MISSING REQUIRED INFORMATION");
                    return;
                }
                else
                {
                    //if all the necessary data is valid, then save...
                    updateData.query_Results results = null;
                    //get all driver numbers...
                    List<string> driverIDs = getData.getTableData("Drivers").AsEnumerable().Cast<System.Data.DataRow>().Where(dr => string.IsNullOrWhiteSpace(dr["EndDate"].ToString()) || !DateTime.TryParse(dr["EndDate"].ToString(), out _)).Select(dr => dr["DriverNumber"].ToString()).ToList();
                    // Active drivers are those whose EndDate is blank or not a parseable date.
                    // Their DriverNumber values are the targets when the expense is for all
                    // drivers.
                    expenseCheck.allDrivers = driverIDs;
                    expenseCheck_toDB.allDrivers = driverIDs;

                    // The branch is chosen by the department number that expensesDriver reports.
                    // The three branches write to different tables, and only this one handles the
                    // all-driver and recurring options.
                    if (expenseCheck.ExpOwnerDepartmentNumber == "1007")
                    {
                        #region Driver Expense
                        DateTime dtNow = DateTime.Today;
                        // INSERT IGNORE makes MySQL skip a row with a duplicate key instead of
                        // failing. The names list and the value list line up item for item, so
                        // both must keep the same order.
                        string idNumErrorCode = "INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,expKey,SettleDocNameString,ChartOfAccNumber,submittedBy) VALUES(@EntryID, @DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber,@submittedBy)";
                        List<string> idNumErrorCode_names = "@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber,@submittedBy".Split(',').ToList();
                        List<object> idNumErrorCode_arr = new List<object> {
                            String.IsNullOrWhiteSpace(expenseCheck.expID_toDB)?null:expenseCheck.expID_toDB,
                            expenseCheck.ExpOwner,
                            expenseCheck.expStartDate_toDB,
                            expenseCheck.ExpTitle,
                            expenseCheck.ExpAmount,
                            expenseCheck.ExpRefundableAmount,
                            expenseCheck.ExpVendor,
                            expenseCheck.ExpVendorAddress,
                            frmELNEBEX._MC,
                            expenseCheck.expKey_toDB,
                            null,
                            expenseCheck.ExpCode_toDB,
                            submittedBy };
                        // An update leaves DriverID unchanged and appends the new submitter to
                        // submittedBy with a || separator, keeping the earlier submitters.
                        if (expenseCheck.updateOrInsert.ToLower() == "update")
                        {
                            idNumErrorCode = "UPDATE tblExpenseForm SET dExpenseDate = @dExpenseDate,dSelectExpenseType= @dSelectExpenseType,dExpenseAmount = @dExpenseAmount,dExpenseAmountRefundable = @dExpenseAmountRefundable,dExpenseFor = @dExpenseFor,dExpenseLocation = @dExpenseLocation,expKey = @expKey, ChartOfAccNumber = @ChartOfAccNumber,submittedBy = CONCAT_WS('||', submittedBy, @submittedBy) WHERE EntryID = @EntryID";
                        }

                        List<string> arr_results = new List<string>();
                        // Only inserts are expanded into dated occurrences. When the start is
                        // today or earlier, every day from the start up to the earlier of today
                        // and the end date is tested, end included. A future start leaves the list
                        // empty.
                        if (expenseCheck.updateOrInsert.ToLower() == "insert")
                        {
                            try
                            {
                                if (dtNow >= expenseCheck.expStartDate)
                                {
                                    TimeSpan diff = (dtNow > expenseCheck.expEndDate ? expenseCheck.expEndDate : dtNow) - expenseCheck.expStartDate;
                                    double days = diff.Days;
                                    // Example: a start 20 days ago, an end date in the future,
                                    // Monthly, and a due day equal to the start's day. Days 0 to
                                    // 20 are tested and only the start day matches, giving one
                                    // row. Weekly on Wednesday over the same span gives the two or
                                    // three Wednesdays within it.
                                    for (int i = 0; i <= days; i++)
                                    {
                                        DateTime targetDate = expenseCheck.expStartDate.AddDays(i);
                                        string dayOfWeek = targetDate.DayOfWeek.ToString();
                                        if (dayOfWeek == expenseCheck.expWeeklyExpenseDay && expenseCheck.expFrequency == "Weekly")
                                        {
                                            arr_results.Add(targetDate.ToString("yyyy-MM-dd"));
                                        }
                                        else if (targetDate.Day == expenseCheck.expDueDate && expenseCheck.expFrequency == "Monthly")
                                        {
                                            arr_results.Add(targetDate.ToString("yyyy-MM-dd"));
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error while listing dates keeps whatever dates were already
                                // found in arr_results. The write steps below still run.
                                string aaa = ex.Message;
                            }
                        }

                        //update driver(s) - definitely the single driver, if checked, then for all drivers...
                        List<string> arr = new List<string>() { expenseCheck.ExpOwner };
                        // The targets are the owner alone, or every active driver when the
                        // all-drivers option is on.
                        if (expenseCheck.isExpenseForAllDrivers)
                        {
                            arr = expenseCheck.allDrivers;
                        }
                        // For all drivers, an empty date list falls back to the start date, so
                        // each driver still gets one row. Rows are written date by date, then
                        // driver by driver: 3 dates and 40 drivers make 120 calls.
                        if (expenseCheck.isExpenseForAllDrivers && arr.Count > 0) //update for all Drivers
                        {
                            if (arr_results.Count == 0)
                            {
                                arr_results.Add(expenseCheck.expStartDate.ToString("yyyy-MM-dd"));
                            }
                            foreach (string arrResult in arr_results)
                            {
                                // Changing expenseCheck here is what makes expStartDate_toDB and
                                // ExpOwner reflect the current row. expenseCheck_toDB is left
                                // untouched for the recurring insert.
                                expenseCheck.expStartDate = DateTime.Parse(arrResult);
                                foreach (string driverObject in arr)
                                {
                                    expenseCheck.ExpOwner = driverObject;
                                    idNumErrorCode_arr = new List<object>
                                    {
                                        string.IsNullOrWhiteSpace(expenseCheck.expID_toDB)?null:expenseCheck.expID_toDB,
                                        expenseCheck.ExpOwner,
                                        expenseCheck.expStartDate_toDB,
                                        expenseCheck.ExpTitle,
                                        expenseCheck.ExpAmount,
                                        expenseCheck.ExpRefundableAmount,
                                        expenseCheck.ExpVendor,
                                        expenseCheck.ExpVendorAddress,
                                        frmELNEBEX._MC,
                                        expenseCheck.expKey_toDB,
                                        null,
                                        expenseCheck.ExpCode_toDB,
                                        submittedBy
                                    };
                                    results = updateData.update_with_Parameters(idNumErrorCode, idNumErrorCode_names, idNumErrorCode_arr);
                                    allResults.Add(results);
                                }
                            }
                        }
                        else //update for single Driver
                        {
                            // A single driver with occurrences gets one row for each matched date.
                            if (arr_results.Count > 0)
                            {
                                foreach (string arrResult in arr_results)
                                {
                                    expenseCheck.expStartDate = DateTime.Parse(arrResult);
                                    foreach (string driverObject in arr)
                                    {
                                        expenseCheck.ExpOwner = driverObject;
                                        idNumErrorCode_arr = new List<object>
                                        {
                                            String.IsNullOrWhiteSpace(expenseCheck.expID_toDB)?null:expenseCheck.expID_toDB,
                                            expenseCheck.ExpOwner,
                                            expenseCheck.expStartDate_toDB,
                                            expenseCheck.ExpTitle,
                                            expenseCheck.ExpAmount,
                                            expenseCheck.ExpRefundableAmount,
                                            expenseCheck.ExpVendor,
                                            expenseCheck.ExpVendorAddress,
                                            frmELNEBEX._MC,
                                            expenseCheck.expKey_toDB,
                                            null,
                                            expenseCheck.ExpCode_toDB,
                                            submittedBy
                                        };
                                        results = updateData.update_with_Parameters(idNumErrorCode, idNumErrorCode_names, idNumErrorCode_arr);
                                        allResults.Add(results);
                                    }
                                }
                            }
                            else
                            {
                                // Single driver with no past occurrence (a future or one-off date
                                // that misses the due day): one row is written with the values as
                                // entered. The all-drivers branch above writes the same for each
                                // driver when arr_results is empty.
                                results = updateData.update_with_Parameters(idNumErrorCode, idNumErrorCode_names, idNumErrorCode_arr);
                                allResults.Add(results);
                            }
                        }

                        //if the expense recurs (end date differs from start date)...
                        if (expenseCheck_toDB.expStartDate != expenseCheck_toDB.expEndDate)
                        {
                            if (expenseCheck_toDB.updateOrInsert.ToLower() == "insert")
                            {
                                // whenToStopRecurring ends up stored as NextPostingDate: the first
                                // date after the start that a later posting should use.
                                DateTime whenToStopRecurring = expenseCheck_toDB.expStartDate;

                                //get the lowest posting date...
                                if (whenToStopRecurring < DateTime.Today)
                                {
                                    //loop to work out the min posting date
                                    for (int i = 0; i < 100; i++) //enough for at least a new postingdate for next 100 days...
                                    {
                                        // For a past start, this scans up to 100 days ahead.
                                        // Weekly takes the first matching weekday after the start.
                                        // Monthly takes the first day on or after the due day of
                                        // the following month; a start on the 10th with due day 10
                                        // gives the 10th of the next month. Setting i to 120 ends
                                        // the loop.
                                        DateTime targetDate = expenseCheck_toDB.expStartDate.AddDays(i);
                                        string dayOfWeek = targetDate.DayOfWeek.ToString();
                                        if (expenseCheck_toDB.expFrequency == "Weekly" && dayOfWeek == expenseCheck_toDB.expWeeklyExpenseDay && targetDate > expenseCheck_toDB.expStartDate)
                                        {
                                            whenToStopRecurring = targetDate;
                                            i = 120; //breaks the loop...
                                        }
                                        else if (expenseCheck_toDB.expFrequency == "Monthly" && targetDate > expenseCheck_toDB.expStartDate)
                                        {
                                            // The due day is at most 28, so this DateTime is valid
                                            // in any month.
                                            if (targetDate >= new DateTime(expenseCheck_toDB.expStartDate.AddMonths(1).Year, expenseCheck_toDB.expStartDate.AddMonths(1).Month, expenseCheck_toDB.expDueDate))
                                            {
                                                whenToStopRecurring = targetDate;
                                                i = 120; //breaks the loop...
                                            };
                                        }
                                    }
                                }
                                else
                                {
                                    // A start of today or later is itself the next posting date.
                                    whenToStopRecurring = expenseCheck_toDB.expStartDate; //if date is tomorrow or thereafter, in future...
                                }

                                // LastPostingUpdate takes @dExpenseDate again in VALUES, so 18
                                // named parameters fill 20 columns, with EntryID left NULL.
                                string idNumErrorCode_recurring = "INSERT IGNORE INTO tblRecurringExpenses (EntryID,DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,submittedDateTime,submittedBy,ChartOfAccNumber,DueDate,StartDate,EndDate,AllDrivers,ExpenseFrequency,ExpenseWeekDay,LastPostingUpdate,NextPostingDate) VALUES(NULL,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@submittedDateTime,@submittedBy,@ChartOfAccNumber,@DueDate,@StartDate,@EndDate,@AllDrivers,@ExpenseFrequency,@ExpenseWeekDay,@dExpenseDate,@NextPostingDate)";
                                List<string> idNumErrorCode_recurring_names = "@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@submittedDateTime,@submittedBy,@ChartOfAccNumber,@DueDate,@StartDate,@EndDate,@AllDrivers,@ExpenseFrequency,@ExpenseWeekDay,@NextPostingDate".Split(',').ToList();
                                DateTime submittedDateTime_recurring = DateTime.Now;

                                //Drivers
                                string allDrivers_recurring = null;
                                // For all drivers, the recurring row gets AllDrivers = Yes and a
                                // null DriverID. Otherwise AllDrivers stays null and DriverID is
                                // the owner.
                                List<string> allDrivers_recurring_drivers = new List<string>() { expenseCheck_toDB.ExpOwner };
                                if (expenseCheck_toDB.isExpenseForAllDrivers)
                                {
                                    allDrivers_recurring_drivers = expenseCheck_toDB.allDrivers;
                                    allDrivers_recurring = "Yes";
                                }
                                foreach (string arrResult in allDrivers_recurring_drivers)
                                {
                                    expenseCheck_toDB.ExpOwner = arrResult;
                                    if (expenseCheck_toDB.isExpenseForAllDrivers)
                                    {
                                        expenseCheck_toDB.ExpOwner = null;
                                    }
                                    List<object> idNumErrorCode_recurring_arr = new List<object> {
                                        expenseCheck_toDB.ExpOwner,
                                        expenseCheck_toDB.expStartDate_toDB,
                                        expenseCheck_toDB.ExpTitle,
                                        expenseCheck_toDB.ExpAmount,
                                        expenseCheck_toDB.ExpRefundableAmount,
                                        expenseCheck_toDB.ExpVendor,
                                        expenseCheck_toDB.ExpVendorAddress,
                                        frmELNEBEX._MC,
                                        submittedDateTime_recurring.ToString("yyyy-MM-dd HH:mm:ss"),
                                        submittedBy,
                                        expenseCheck_toDB.ExpCode_toDB,
                                        expenseCheck_toDB.expDueDate_toDB,
                                        expenseCheck_toDB.expStartDate_toDB,
                                        expenseCheck_toDB.expEndDate_toDB,
                                        allDrivers_recurring,
                                        expenseCheck_toDB.expFrequency,
                                        expenseCheck_toDB.expWeeklyExpenseDay,
                                        whenToStopRecurring.ToString("yyyy-MM-dd")
                                    };
                                    results = updateData.update_with_Parameters(idNumErrorCode_recurring, idNumErrorCode_recurring_names, idNumErrorCode_recurring_arr);
                                    // break stops after the first pass, so exactly one recurring
                                    // row is written for one driver or for all drivers. Its result
                                    // is kept in results but is not added to allResults.
                                    break;
                                }
                            }
                        }

                        // Marks a driver save. Once the status is shown, this also causes
                        // refreshDriverSettlement to be set.
                        frmSettlements.isDriverSettlement = true;
                        #endregion
                    }
                    else if (expenseCheck.ExpOwnerDepartmentNumber == "1009")
                    {
                        #region Owner Expense
                        string idNumErrorCode = "";
                        string vi = "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,Date,Payable,Deduction,MC_Number,LedgerAcc,IDNumber,_Key,submissionTime,Department, ChartOfAccNumber,Vendor_Name,Vendor_Location) VALUES(@DispatcherAndOwnerSettleID,@Date,@Payable,@Deduction,@MC_Number,@LedgerAcc,@IDNumber,@_Key,@submissionTime,@Department,@ChartOfAccNumber,@Vendor_Name,@Vendor_Location)";
                        string bgc = "UPDATE tblDispatcherAndOwnerSettle SET Date = @Date,Payable = @Payable,Deduction = @Deduction,MC_Number = @MC_Number,LedgerAcc = @LedgerAcc,IDNumber = @IDNumber,_Key = @_Key,Department = @Department, ChartOfAccNumber = @ChartOfAccNumber,Vendor_Name = @Vendor_Name,Vendor_Location = @Vendor_Location WHERE DispatcherAndOwnerSettleID = @DispatcherAndOwnerSettleID";
                        // Dispatcher and owner expenses share tblDispatcherAndOwnerSettle. A
                        // non-blank expID_toDB switches to the UPDATE, so here the ID alone
                        // decides update or insert.
                        idNumErrorCode = vi;
                        if (!string.IsNullOrWhiteSpace(expenseCheck_toDB.expID_toDB))
                        {
                            idNumErrorCode = bgc;
                        }
                        List<string> idNumErrorCode_names = "@DispatcherAndOwnerSettleID,@Date,@Payable,@Deduction,@MC_Number,@LedgerAcc,@IDNumber,@_Key,@submissionTime,@Department,@ChartOfAccNumber,@Vendor_Name,@Vendor_Location".Split(',').ToList();
                        // By position, ExpRefundableAmount fills Payable and ExpAmount fills
                        // Deduction. The description goes to LedgerAcc, the owner number to
                        // IDNumber, and Department stores the department number.
                        List<object> idNumErrorCode_arr = new List<object>
                        {
                            String.IsNullOrWhiteSpace(expenseCheck_toDB.expID_toDB)?null:expenseCheck_toDB.expID_toDB,
                            expenseCheck_toDB.expStartDate_toDB,
                            expenseCheck_toDB.ExpRefundableAmount,
                            expenseCheck_toDB.ExpAmount,
                            frmELNEBEX._MC,
                            expenseCheck_toDB.ExpTitle,
                            expenseCheck_toDB.ExpOwner,
                            expenseCheck_toDB.expKey_toDB,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            expenseCheck_toDB.ExpOwnerDepartmentNumber,
                            expenseCheck_toDB.ExpCode_toDB,
                            expenseCheck_toDB.ExpVendor,
                            expenseCheck_toDB.ExpVendorAddress
                        };
                        results = updateData.update_with_Parameters(idNumErrorCode, idNumErrorCode_names, idNumErrorCode_arr);
                        allResults.Add(results);
                        // An owner save asks the settlement screen to refresh its owner view.
                        frmSettlements.refreshOwnerSettlement = true;
                        frmSettlements.isOwnerSettlement = true;

                        #endregion
                    }
                    else if (expenseCheck.ExpOwnerDepartmentNumber == "1015")
                    {
                        #region Dispatcher Expense
                        string idNumErrorCode = "";
                        string vi = "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,Date,Payable,Deduction,MC_Number,LedgerAcc,IDNumber,_Key,submissionTime,Department, ChartOfAccNumber,Vendor_Name,Vendor_Location) VALUES(@DispatcherAndOwnerSettleID,@Date,@Payable,@Deduction,@MC_Number,@LedgerAcc,@IDNumber,@_Key,@submissionTime,@Department,@ChartOfAccNumber,@Vendor_Name,@Vendor_Location)";
                        string bgc = "UPDATE tblDispatcherAndOwnerSettle SET Date = @Date,Payable = @Payable,Deduction = @Deduction,MC_Number = @MC_Number,LedgerAcc = @LedgerAcc,IDNumber = @IDNumber,_Key = @_Key,Department = @Department, ChartOfAccNumber = @ChartOfAccNumber,Vendor_Name = @Vendor_Name,Vendor_Location = @Vendor_Location WHERE DispatcherAndOwnerSettleID = @DispatcherAndOwnerSettleID";
                        // Same statements and value order as the owner branch. Only the stored
                        // department number and the settlement flags differ.
                        idNumErrorCode = vi;
                        if (!string.IsNullOrWhiteSpace(expenseCheck_toDB.expID_toDB))
                        {
                            idNumErrorCode = bgc;
                        }
                        List<string> idNumErrorCode_names = "@DispatcherAndOwnerSettleID,@Date,@Payable,@Deduction,@MC_Number,@LedgerAcc,@IDNumber,@_Key,@submissionTime,@Department,@ChartOfAccNumber,@Vendor_Name,@Vendor_Location".Split(',').ToList();
                        List<object> idNumErrorCode_arr = new List<object>
                        {
                            String.IsNullOrWhiteSpace(expenseCheck_toDB.expID_toDB)?null:expenseCheck_toDB.expID_toDB,
                            expenseCheck_toDB.expStartDate_toDB,
                            expenseCheck_toDB.ExpRefundableAmount,
                            expenseCheck_toDB.ExpAmount,
                            frmELNEBEX._MC,
                            expenseCheck_toDB.ExpTitle,
                            expenseCheck_toDB.ExpOwner,
                            expenseCheck_toDB.expKey_toDB,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            expenseCheck_toDB.ExpOwnerDepartmentNumber,
                            expenseCheck_toDB.ExpCode_toDB,
                            expenseCheck_toDB.ExpVendor,
                            expenseCheck_toDB.ExpVendorAddress
                        };
                        results = updateData.update_with_Parameters(idNumErrorCode, idNumErrorCode_names, idNumErrorCode_arr);
                        allResults.Add(results);
                        frmSettlements.refreshDispatcherSettlement = true;
                        frmSettlements.isDispatcherSettlement = true;

                        #endregion
                    }

                    string windowMsg = "Expense not saved";
                    Color windowColor = Color.LightGreen;
                    bool toPreventSave = false;
                    // A result counts as failed when its status_ contains "error: " in any letter
                    // case; null results are skipped. A single failure among many rows turns the
                    // whole caption red with the not-saved text.
                    foreach (updateData.query_Results singleResult in allResults)
                    {
                        if (singleResult != null && singleResult.status_.ToLower().Contains("error: "))
                        {
                            toPreventSave = true;
                        }
                    }

                    if (toPreventSave)
                    {
                        windowColor = Color.Red;
                    }
                    else if (!toPreventSave)
                    {
                        windowMsg = "Saved";
                    }

                    //Show user results....
                    lblDriverExpenseNewExpensePopUp.Text = windowMsg;
                    lblDriverExpenseNewExpensePopUp.BackColor = windowColor;
                    lblDriverExpenseNewExpensePopUp.Visible = true;

                    if (frmSettlements.isDriverSettlement)
                    {
                        // A driver save asks for a driver settlement refresh only here, after all
                        // rows are written.
                        frmSettlements.refreshDriverSettlement = true;
                    }

                    //then clear data
                    BackgroundWorker bgWorker1 = new BackgroundWorker();
                    //These are the events we will need for a BackgroundWorker
                    bgWorker1.DoWork += new DoWorkEventHandler((s, ee) =>
                    {
                        // Delay only. The clear happens in RunWorkerCompleted on the UI thread
                        // after about a second, while the click handler pumps messages below.
                        System.Threading.Thread.Sleep(1000);
                        return;
                    });
                    bgWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                    {
                        // ClearExpenseData resets every settlement flag. The flags are therefore
                        // copied first and restored afterwards, so the settlement screen can still
                        // see what this save changed.
                        bool[] settlementFlags = { frmSettlements.refreshDriverSettlement, frmSettlements.isDriverSettlement, frmSettlements.refreshDispatcherSettlement, frmSettlements.isDispatcherSettlement, frmSettlements.refreshOwnerSettlement, frmSettlements.isOwnerSettlement };
                        ClearExpenseData();
                        frmSettlements.refreshDriverSettlement = settlementFlags[0];
                        frmSettlements.isDriverSettlement = settlementFlags[1];
                        frmSettlements.refreshDispatcherSettlement = settlementFlags[2];
                        frmSettlements.isDispatcherSettlement = settlementFlags[3];
                        frmSettlements.refreshOwnerSettlement = settlementFlags[4];
                        frmSettlements.isOwnerSettlement = settlementFlags[5];
                        // Leaves the due day and frequency disabled for the next entry, as for a
                        // non-recurring expense.
                        txtExpExpenseDueDate.Enabled = cmbExpExpensePaymentFrequency.Enabled = false;
                        return;
                    });
                    bgWorker1.RunWorkerAsync();
                    while (bgWorker1.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading, parsing or writing ends the save here without a
                // message.
                string aaa = ex.Message;
                return;
            }
        }
        private void btnExpExpenseClear_Click(object sender, EventArgs e)
        {
            ClearExpenseData();
        }
        /// <summary>
        /// Resets the form to a new, non-recurring, single-driver expense and forgets
        /// incomingExpense. It also clears every frmSettlements flag, which is why Save restores
        /// them around its call. The department and owner selections are left as they are.
        /// </summary>
        void ClearExpenseData()
        {
            // One chained assignment blanks both pickers' text, the ID and key labels, and every
            // text field. The blank ID makes the next Save treat the entry as new, with expID
            // -100.
            dtpExpExpenseDate.Text = dtpExpExpenseRecurringUntilDate.Text = lblExpenseID.Text = lblExpenseKey.Text = txtExpExpenseAmount.Text = txtExpExpenseRefundableAmount.Text = txtExpExpenseAccountingCode.Text = txtExpExpenseDescription.Text = txtExpExpenseVendorName.Text = txtExpExpenseVendorAddress.Text = "";
            lblDriverExpenseNewExpensePopUp.Text = "New Expense";
            cmbExpExpensePaymentFrequency.Text = "Monthly";
            cmbExpExpenseIsForEveryDriver.Text = "No";
            rbtnExpenseNo.Checked = true;
            txtExpExpenseDueDate.Enabled = cmbExpExpensePaymentFrequency.Enabled = false;
            
            cmbExpExpensePaymentWeeklyWeekDay.Text = "Wednesday";
            cmbExpExpensePaymentWeeklyWeekDay.Visible = false;
            // The due day goes back to 1 and the weekday combo is hidden, so the monthly layout
            // shows.
            txtExpExpenseDueDate.Text = "1";
            txtExpExpenseDueDate.Enabled = false;
            label86.Text = "Monthly Due On";

            incomingExpense = new BusinessLogic.Expenses.expensesDriver();
            checkBoxRecurringExpenses.Checked = false;
            frmSettlements.refreshDriverSettlement = false;
            frmSettlements.isDriverSettlement = false;
            frmSettlements.refreshDispatcherSettlement = false;
            frmSettlements.isDispatcherSettlement = false;
            frmSettlements.refreshOwnerSettlement = false;
            frmSettlements.isOwnerSettlement = false;
        }
        /// <summary>
        /// Deletes the row behind the loaded ID from its department's table, shows Deleted, and
        /// clears the fields after 2 seconds. A driver row linked to a fuel card transaction is
        /// kept and a message explains why.
        /// </summary>
        private void btnExpExpenseDelete_Click(object sender, EventArgs e)
        {
            string ExpOwner;
            double ExpID = 0.0;
            double.TryParse(lblExpenseID.Text, out ExpID);
            try
            {
                ExpOwner = (cmbExpenseIDNumber.SelectedValue != null) ? cmbExpenseIDNumber.SelectedValue.ToString() : cmbExpenseIDNumber.Text;
            }
            catch
            {
                ExpOwner = cmbExpenseIDNumber.Text;
            }
            checkBoxRecurringExpenses.Checked = false;
            // The prefill is forgotten before the row is removed, so reopening the form won't show
            // the deleted expense.
            incomingExpense = new BusinessLogic.Expenses.expensesDriver();
            BusinessLogic.Expenses.expensesDriver expense = new BusinessLogic.Expenses.expensesDriver
            {
                expID = (ExpID > 0.0) ? (long)ExpID : -100L,
                ExpTitle = txtExpExpenseDescription.Text,
                ExpVendor = txtExpExpenseVendorName.Text,
                ExpVendorAddress = txtExpExpenseVendorAddress.Text,
                ExpOwner = ExpOwner,
                ExpOwnerDepartment = cmbExpenseDepartment.Text
            };

            if (expense.ExpOwnerDepartmentNumber == "1007")
            {
                // A driver row is kept when its dOther9 value matches an expKey in tblExpensesMain
                // for the same _MC value. That link marks the fuel card transactions named in the
                // message below.
                string checkIfThereIsFuelCardTransactions = "SELECT tblExpenseForm.dOther9 FROM tblExpenseForm WHERE MC_Number = '" + sqlSafe(frmELNEBEX._MC) + "' AND EntryID = '" + sqlSafe(expense.expID_toDB) + "' AND (NOT(dOther9) IS NULL OR LENGTH(dOther9) > 2) AND dOther9 IN(SELECT tblExpensesMain.expKey FROM tblExpensesMain WHERE tblExpensesMain.MC_Number = '" + sqlSafe(frmELNEBEX._MC) + "')";
                DataTable dtCheckIfThereIsFuelCardTransactions = getData.get_dt(checkIfThereIsFuelCardTransactions);
                if (dtCheckIfThereIsFuelCardTransactions.Rows.Count < 1) //if not, then delete...
                {
                    // expense.expID is a long, so the formatted ID is plain digits. A form with no
                    // loaded ID gives -100.
                    string cqry = string.Format("DELETE FROM tblExpenseForm WHERE EntryID = '{0}'", expense.expID);
                    updateData.updateQRY(cqry);
                    frmSettlements.refreshDriverSettlement = true;
                    frmSettlements.isDriverSettlement = true;
                }
                else //if there is, then don't delete...
                {
                    messages.showAlert.msg_Info("This Fuel Card transaction cannot be deleted this way.\n Expense was not deleted!", "FUEL CARD EXPENSE NOT DELETED");
                }
            }
            else if (expense.ExpOwnerDepartmentNumber == "1009")
            {
                // Owner and dispatcher rows are both removed from tblDispatcherAndOwnerSettle by
                // ID; only the flags that are set differ.
                string cqry2 = string.Format("DELETE FROM tblDispatcherAndOwnerSettle WHERE DispatcherAndOwnerSettleID = '{0}'", expense.expID);
                updateData.updateQRY(cqry2);
                frmSettlements.refreshOwnerSettlement = true;
                frmSettlements.isOwnerSettlement = true;
            }
            else if (expense.ExpOwnerDepartmentNumber == "1015")
            {
                string cqry3 = string.Format("DELETE FROM tblDispatcherAndOwnerSettle WHERE DispatcherAndOwnerSettleID = '{0}'", expense.expID);
                updateData.updateQRY(cqry3);
                frmSettlements.refreshDispatcherSettlement = true;
                frmSettlements.isDispatcherSettlement = true;
            }
            lblDriverExpenseNewExpensePopUp.Text = "Deleted";
            lblDriverExpenseNewExpensePopUp.BackColor = Color.LightGreen;
            lblDriverExpenseNewExpensePopUp.Visible = true;
            BackgroundWorker bgWorker1 = new BackgroundWorker();
            //These are the events we will need for a BackgroundWorker
            bgWorker1.DoWork += new DoWorkEventHandler((s, ee) =>
            {
                // Keeps the Deleted caption up for 2 seconds before the fields are blanked; the
                // click handler pumps messages in the meantime.
                System.Threading.Thread.Sleep(2000);
                return;
            });
            bgWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
            {
                // Unlike ClearExpenseData, this keeps the settlement flags the delete set, and it
                // leaves the weekday combo and due-day text as they were.
                dtpExpExpenseDate.Text = dtpExpExpenseRecurringUntilDate.Text = lblExpenseID.Text = lblExpenseKey.Text = txtExpExpenseAmount.Text = txtExpExpenseRefundableAmount.Text = txtExpExpenseAccountingCode.Text = txtExpExpenseDescription.Text = txtExpExpenseVendorName.Text = txtExpExpenseVendorAddress.Text = "";
                lblDriverExpenseNewExpensePopUp.Text = "New Expense";
                cmbExpExpensePaymentFrequency.Text = "Monthly";
                cmbExpExpenseIsForEveryDriver.Text = "No";
                rbtnExpenseNo.Checked = true;
                txtExpExpenseDueDate.Enabled = cmbExpExpensePaymentFrequency.Enabled = false;
                if (frmSettlements.isDriverSettlement)
                {
                    frmSettlements.refreshDriverSettlement = true;
                }
                return;
            });
            bgWorker1.RunWorkerAsync();
            while (bgWorker1.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Rebinds the owner picker to the list for the chosen department and resets the recurring
        /// fields. It acts only when the text is an exact item, so partial typed text is ignored.
        /// Control visibility is refreshed in every case.
        /// </summary>
        private void cmbExpenseDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                if (cmbExpenseDepartment.Items.Contains(cmbExpenseDepartment.Text))
                {
                    string cachedExpOwnerDepartment = cmbExpenseDepartment.Text;
                    // Example: Dispatcher Expense gives the caption Dispatcher#, and Driver
                    // Expense gives Driver#, which the next test checks.
                    label77.Text = cachedExpOwnerDepartment.Split(' ')[0].Trim() + "#";
                    // Driver defaults: rows whose DriverNumber is longer than 1 character and
                    // whose FullName is longer than 4, sorted by name and shown as number - name.
                    // The dispatcher and owner branches swap in staff columns and their own
                    // tables.
                    string filterString = "LEN(DriverNumber) > 1 AND LEN(FullName) > 4";
                    string sortString = "FullName ASC";
                    string displayColumnName = "DriverNumber + ' - ' + FullName";
                    string valueColumnName = "DriverNumber";
                    string tableName = "Drivers";
                    // The radios are enabled again only for a driver department.
                    rbtnExpenseNo.Enabled = rbtnExpenseYes.Enabled = false;
                    if (label77.Text.ToLower().Contains("driver"))
                    {
                        cmbExpExpenseIsForEveryDriver.Enabled = true;
                        cmbExpExpenseIsForEveryDriver.Text = "No";
                    }
                    else
                    {
                        cmbExpExpenseIsForEveryDriver.Enabled = false;
                    }
                    if (cachedExpOwnerDepartment.ToLower().Contains("driver"))
                    {
                        rbtnExpenseNo.Enabled = rbtnExpenseYes.Enabled = true;
                        rbtnExpenseNo.Checked = true;
                    }
                    else if (cachedExpOwnerDepartment.ToLower().Contains("dispatcher"))
                    {
                        filterString = "LEN(sStaffNumber) > 1 AND LEN(sFirstName) > 1";
                        sortString = "sFirstName ASC";
                        displayColumnName = "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName";
                        valueColumnName = "sStaffNumber";
                        tableName = "Dispatchers";
                    }
                    else if (cachedExpOwnerDepartment.ToLower().Contains("owner"))
                    {
                        filterString = "LEN(sStaffNumber) > 1 AND LEN(sFirstName) > 1";
                        sortString = "sFirstName ASC";
                        displayColumnName = "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName";
                        valueColumnName = "sStaffNumber";
                        tableName = "Owners";
                    }
                    // The Display column is added as a DataColumn expression, such as DriverNumber
                    // + ' - ' + FullName, so the combo shows number and name while ValueMember
                    // holds the number. The Contains check stops a second add on a table that
                    // already has the column.
                    DataTable dtToBind = getData.getTableData(tableName);
                    if (!dtToBind.Columns.Contains("Display"))
                    {
                        dtToBind.Columns.Add("Display", typeof(string), displayColumnName);
                    }
                    // The filtered, sorted view is copied with ToTable, so the combo is bound to a
                    // snapshot of the rows.
                    cmbExpenseIDNumber.DataSource = new DataView(dtToBind, filterString, sortString, DataViewRowState.CurrentRows).ToTable();
                    cmbExpenseIDNumber.DisplayMember = "Display";
                    cmbExpenseIDNumber.ValueMember = valueColumnName;
                    // Frequency always resets to Monthly here, with due day 1 and the narrow
                    // due-day box.
                    string daysortype = "Monthly";
                    cmbExpExpensePaymentFrequency.Text = daysortype;
                    if (daysortype == "Monthly")
                    {
                        label86.Text = "Monthly Due On";
                        txtExpExpenseDueDate.Size = new Size(40, 25);
                        txtExpExpenseDueDate.Text = "1";
                    }
                    else if (daysortype == "Weekly")
                    {
                        label86.Text = "Weekly Due On";
                        txtExpExpenseDueDate.Size = new Size(92, 25);
                        txtExpExpenseDueDate.Text = "Wednesday";
                    }
                }
            }
            showOrHideAllDriverAndRecurring();
        }

        #region Suggestions
        /// <summary>
        /// Shared suggestion logic for Description, Accounting Code and Vendor. Enter empties the
        /// grid. A change filters dtSource into the grid, with each row tagged [nnn. Leave resolves
        /// the box to one suggestion. The field caption written on a change is read later by the
        /// Leave cleanup and by the grid click to know which box the grid belongs to.
        /// </summary>
        void enterTextChangedLeave(string function, TextBox txtBox = null, string fieldAffected = "", DataTable dtSource = null, DataGridView dgv = null)
        {
            bool ignoreSuggestions = false;
            if (checkBoxIgnoreSuggestions.Checked)
            {
                ignoreSuggestions = true;
            }
            // Suggestions can't be ignored for the accounting code, so that box always ends up as
            // a listed entry or empty.
            if (txtBox == txtExpExpenseAccountingCode)
            {
                ignoreSuggestions = false;
            }
            if (function.ToLower() == "enter")
            {
                dgvExpExpenseSuggestions.DataSource = null;
                lblSuggestedValues.Text = "";
            }
            else if (function.ToLower().Contains("change"))
            {
                lblSuggestedValues.Text = "Suggestion(s) For The " + fieldAffected;
                // Only the text before the first [ is used to filter, so a typed pick tag doesn't
                // narrow the list. Single quotes are doubled for the RowFilter expression.
                string display = txtBox.Text.Split('[')[0].Trim();
                DataTable dtFilteredSuggestions = new DataView(dtSource, "Choice LIKE '%" + display.Replace("'", "''") + "%'", "Choice ASC", DataViewRowState.CurrentRows).ToTable();
                dtFilteredSuggestions.Columns.Add("Select", typeof(String));
                for (int i = 0; i < dtFilteredSuggestions.Rows.Count; i++)
                {
                    // Tags use the row index with three digits: 0 gives [000 and 12 gives [012.
                    // The user can type a tag after the text to pick that row on Leave.
                    dtFilteredSuggestions.Rows[i]["Select"] = "[" + i.ToString("00#");
                }
                dtFilteredSuggestions.Columns["Select"].SetOrdinal(0); //move it to position 0
                dgv.DataSource = dtFilteredSuggestions;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.RowHeadersVisible = false;
                if (dgv.Columns.Contains("Select"))
                {
                    // In Fill mode, width is shared by FillWeight, so Choice gets twice the weight
                    // of Description.
                    dgv.Columns["Select"].Width = 45;
                }
                if (dgv.Columns.Contains("Choice"))
                {
                    dgv.Columns["Choice"].FillWeight = 140;
                }
                if (dgv.Columns.Contains("Description"))
                {
                    dgv.Columns["Description"].FillWeight = 70;
                }
            }
            else if (function.ToLower() == "leave")
            {
                // When suggestions are ignored, Leave keeps whatever was typed.
                if (ignoreSuggestions)
                {
                    return;
                }
                try
                {
                    string display99 = txtBox.Text.Split('[')[0].Trim();
                    string primCol = "Choice";
                    DataTable dtInsideDgv = (DataTable)dgv.DataSource;
                    // First case: there are rows and no tag was typed, so the box takes the first
                    // suggestion, which is the lowest Choice in ascending order.
                    if (dtInsideDgv != null && dtInsideDgv.Rows.Count > 0 && !txtBox.Text.Contains("["))
                    {
                        string lpc = dtInsideDgv.Rows[0][primCol].ToString();
                        txtBox.Text = lpc;
                    }
                    else if (dtInsideDgv != null && dtInsideDgv.Rows.Count > 0 && txtBox.Text.Contains("["))
                    {
                        // Second case: a tag was typed. Example: the grid is filtered by fuel and
                        // the box holds "fuel [3". numSelected is 3, the first Select value
                        // containing 3 is [003, and that row's Choice replaces the text. No match
                        // empties the box.
                        string numSelected = txtBox.Text.Split('[')[1].Trim();
                        DataRow[] result2 = dtInsideDgv.Select("Select LIKE '%" + numSelected + "%'");
                        if (result2.Count() > 0)
                        {
                            string lp2 = result2[0][primCol].ToString();
                            txtBox.Text = lp2;
                        }
                        else
                        {
                            txtBox.Text = "";
                        }
                    }
                    else
                    {
                        // Third case: there are no suggestions, so the box is emptied; the block
                        // below may restore the typed text.
                        txtBox.Text = "";
                    }
                    //if user types complete acc code, possibly with "[", then clicks outside, then...
                    #region time to clean user inputted acc code
                    if (lblSuggestedValues.Text.Contains("Description") || lblSuggestedValues.Text.Contains("Vendor"))
                    {
                        if (txtBox.Text == "" && !string.IsNullOrWhiteSpace(display99))
                        {
                            txtBox.Text = display99.ToUpper();
                            if (lblSuggestedValues.Text.Contains("Description"))
                            {
                                txtBox.Text = format.properFormat(display99);
                            }
                        }
                    }
                    #endregion
                }
                catch
                {
                    // Any failure while resolving the suggestion empties the box.
                    txtBox.Text = "";
                }
            }
        }
        private void txtExpExpenseDescription_Enter(object sender, EventArgs e)
        {
            // The Ignore suggestions box appears the first time the description gets focus and
            // stays visible after that.
            checkBoxIgnoreSuggestions.Visible = true;
            if (string.IsNullOrWhiteSpace(txtExpExpenseDescription.Text))
                enterTextChangedLeave("Enter");
            else
                enterTextChangedLeave("TextChanged", txtExpExpenseDescription, "Description", dtDescriptions, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseDescription_TextChanged(object sender, EventArgs e)
        {
            // The ContainsFocus check skips programmatic changes, such as a grid click or the load
            // prefill, so setting the text in code doesn't rebuild the grid.
            if (txtExpExpenseDescription.ContainsFocus)
                enterTextChangedLeave("TextChanged", txtExpExpenseDescription, "Description", dtDescriptions, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseDescription_Leave(object sender, EventArgs e)
        {
            string dh = txtExpExpenseDescription.Text;
            if (dgvExpExpenseSuggestions.Rows.Count > 0 && dgvExpExpenseSuggestions.Columns.Contains("Choice"))
            {
                string fh = dgvExpExpenseSuggestions["Choice", 0].Value.ToString();
                if (fh.ToLower().Trim() == dh.ToLower().Trim())
                {
                    dh = fh;
                }
            }
            enterTextChangedLeave("Leave", txtExpExpenseDescription, "Description", dtDescriptions, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseAmount_Leave(object sender, EventArgs e)
        {
            // Reformats the typed amount for display. Save converts it back with moneyFormat_to_db
            // before calling double.Parse.
            txtExpExpenseAmount.Text = format.moneyFormat_to_display(txtExpExpenseAmount.Text);
            showOrHideAllDriverAndRecurring();
        }
        private void txtExpExpenseRefundableAmount_Leave(object sender, EventArgs e)
        {
            txtExpExpenseRefundableAmount.Text = format.moneyFormat_to_display(txtExpExpenseRefundableAmount.Text);
            showOrHideAllDriverAndRecurring();
        }
        private void txtExpExpenseAccountingCode_Enter(object sender, EventArgs e)
        {
            // Saves the ignore state, then forces it off and disabled while the accounting code is
            // being edited. The Leave handler restores it.
            checkBoxIgnoreSuggestionsValue = true;
            if (!checkBoxIgnoreSuggestions.Checked)
            {
                checkBoxIgnoreSuggestionsValue = false;
            }
            checkBoxIgnoreSuggestions.Checked = false;
            checkBoxIgnoreSuggestions.Enabled = false;

            if (string.IsNullOrWhiteSpace(txtExpExpenseAccountingCode.Text))
                enterTextChangedLeave("Enter");
            else
                enterTextChangedLeave("TextChanged", txtExpExpenseAccountingCode, "Accounting Code", dtAccCodes, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseAccountingCode_TextChanged(object sender, EventArgs e)
        {
            if (txtExpExpenseAccountingCode.ContainsFocus)
                enterTextChangedLeave("TextChanged", txtExpExpenseAccountingCode, "Accounting Code", dtAccCodes, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseAccountingCode_Leave(object sender, EventArgs e)
        {
            enterTextChangedLeave("Leave", txtExpExpenseAccountingCode, "Accounting Code", dtAccCodes, dgvExpExpenseSuggestions);
            checkBoxIgnoreSuggestions.Enabled = true;
            // Restores the state saved on Enter, after the code has been resolved with suggestions
            // forced on.
            checkBoxIgnoreSuggestions.Checked = checkBoxIgnoreSuggestionsValue;
        }
        private void txtExpExpenseVendorName_Enter(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtExpExpenseVendorName.Text))
                enterTextChangedLeave("Enter");
            else
                enterTextChangedLeave("TextChanged", txtExpExpenseVendorName, "Vendor", dtVendors, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseVendorName_TextChanged(object sender, EventArgs e)
        {
            if (txtExpExpenseVendorName.ContainsFocus)
                enterTextChangedLeave("TextChanged", txtExpExpenseVendorName, "Vendor", dtVendors, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseVendorName_Leave(object sender, EventArgs e)
        {
            enterTextChangedLeave("Leave", txtExpExpenseVendorName, "Vendor", dtVendors, dgvExpExpenseSuggestions);
        }
        private void txtExpExpenseVendorAddress_Leave(object sender, EventArgs e)
        {
            string responseAddress;
            string addressToCheckOn;
            // Only non-blank text that doesn't already split into exactly four comma-separated
            // parts goes to addressValidater.getFormattedAddress. Text with exactly three commas
            // is left as typed.
            if (!string.IsNullOrWhiteSpace(txtExpExpenseVendorAddress.Text) && txtExpExpenseVendorAddress.Text.Split(',').Length != 4)
            {
                addressToCheckOn = txtExpExpenseVendorAddress.Text;
                responseAddress = txtExpExpenseVendorAddress.Text;
                BackgroundWorker bgWorker1 = new BackgroundWorker();
                //These are the events we will need for a BackgroundWorker
                bgWorker1.DoWork += new DoWorkEventHandler((s, ee) =>
                {
                    // Runs on the worker thread and only writes the captured local variable. The
                    // text box is updated in RunWorkerCompleted on the UI thread.
                    responseAddress = SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(addressToCheckOn);
                    return;
                });
                bgWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                {
                    txtExpExpenseVendorAddress.Text = responseAddress;
                    return;
                });
                bgWorker1.RunWorkerAsync();
                // Leave waits here, pumping messages, until the formatted address is in the box.
                while (bgWorker1.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }
        private void txtExpExpenseDueDate_Leave(object sender, EventArgs e)
        {
            // Only numeric text is checked, so a weekday name passes unchanged. Example: 30 shows
            // a message and resets the box to 1, while 28 is kept.
            if (!string.IsNullOrWhiteSpace(txtExpExpenseDueDate.Text))
            {
                int dIsPresaved;
                if (int.TryParse(txtExpExpenseDueDate.Text, out dIsPresaved))
                {
                    if (dIsPresaved < 1 || dIsPresaved > 28)
                    {
                        messages.showAlert.msg_Info($"The due date of {dIsPresaved} is not valid. It should be between 1 - 28.\n Please make the necessary adjustment", "INVALID DUE DATE");
                        txtExpExpenseDueDate.Text = "1";
                    }
                }
            }
        }
        private void dgvExpExpenseSuggestions_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored. The caption text tells which box
            // receives the clicked row's Choice.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvExpExpenseSuggestions.Rows[e.RowIndex].IsNewRow)
            {
                string selectedValue = dgvExpExpenseSuggestions["Choice", e.RowIndex].Value.ToString();
                if (lblSuggestedValues.Text.Contains("Description"))
                {
                    txtExpExpenseDescription.Text = selectedValue;
                }
                else if (lblSuggestedValues.Text.Contains("Accounting"))
                {
                    txtExpExpenseAccountingCode.Text = selectedValue;
                }
                else if (lblSuggestedValues.Text.Contains("Vendor"))
                {
                    txtExpExpenseVendorName.Text = selectedValue;
                }
            }
        }
        #endregion
        private void dtpExpExpenseDate_ValueChanged(object sender, EventArgs e)
        {
            // The until-date follows the date, so changing the date ends any recurrence until the
            // until-date is set again. The until-date's handler then disables the due-day and
            // frequency fields.
            dtpExpExpenseRecurringUntilDate.Value = dtpExpExpenseDate.Value;
            if (checkBoxRecurringExpenses.Checked)
            {
                DateTime dayDetail = DateTime.Parse(dtpExpExpenseDate.Text);
                // Example: an expense on the 29th or 31st sets due day 28, and one on the 15th
                // sets 15.
                int dueDay = dayDetail.Day > 28 ? 28 : dayDetail.Day;
                txtExpExpenseDueDate.Text = dueDay.ToString();
            }
        }
        private void dtpExpExpenseRecurringUntilDate_ValueChanged(object sender, EventArgs e)
        {
            // Recurrence is on only when the until-date is later than the date, and frequency then
            // resets to Monthly.
            if (dtpExpExpenseRecurringUntilDate.Value != dtpExpExpenseDate.Value && dtpExpExpenseRecurringUntilDate.Value > dtpExpExpenseDate.Value)
            {
                txtExpExpenseDueDate.Enabled = cmbExpExpensePaymentFrequency.Enabled = true;
                cmbExpExpensePaymentFrequency.Text = "Monthly";
            }
            else
            {
                txtExpExpenseDueDate.Enabled = cmbExpExpensePaymentFrequency.Enabled = false;
            }
        }
        private void cmbExpExpenseIsForEveryDriver_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing Yes requires the user to type ALL DRIVERS. Any other answer sets the combo
            // back to No and checks the No radio.
            if (cmbExpExpenseIsForEveryDriver.Text.ToLower() == "yes")
            {
                string confirmationWord = "ALL DRIVERS";
                string msgConfirmationCode = messages.showAlert.confirmActionWithResponseData(confirmationWord, "ADDING THIS EXPENSE TO ALL DRIVERS", "Confirm that you're adding this expense to all drivers", "Type '" + confirmationWord + "' here to confirm").answer_;
                if (msgConfirmationCode != "Yes")
                {
                    cmbExpExpenseIsForEveryDriver.Text = "No";
                    rbtnExpenseNo.Checked = true;
                }
            }
        }
        /// <summary>
        /// The radios drive the hidden all-drivers combo, whose own handler asks for confirmation
        /// when it becomes Yes.
        /// </summary>
        private void rbtnExpenseYes_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnExpenseYes.Checked)
            {
                cmbExpExpenseIsForEveryDriver.Text = "Yes";
            }
            else
            {
                cmbExpExpenseIsForEveryDriver.Text = "No";
                rbtnExpenseNo.Checked = true;
            }
        }
        private void frmAddExpenseNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the driver flags are cleared on close. The dispatcher and owner flags keep
            // whatever the last save or delete set.
            frmSettlements.isDriverSettlement = false;
            frmSettlements.refreshDriverSettlement = false;
        }
        private void checkBoxRecurringExpenses_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the until-date and sets the due day from the expense date,
            // capped at 28 as in dtpExpExpenseDate_ValueChanged.
            if (checkBoxRecurringExpenses.Checked)
            {
                dtpExpExpenseRecurringUntilDate.Enabled = true;
                //set dueDate to the day of the expense date
                DateTime dayDetail = DateTime.Parse(dtpExpExpenseDate.Text);
                int dueDay = dayDetail.Day > 28 ? 28 : dayDetail.Day;
                txtExpExpenseDueDate.Text = dueDay.ToString();
            }
            else
            {
                dtpExpExpenseRecurringUntilDate.Enabled = false;
            }
        }
        private void cmbExpExpensePaymentFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Weekly places the weekday combo over the due-day box at the same location and brings
            // it to the front. Monthly brings the box back and hides the combo. The hidden control
            // keeps its value, and Save reads both.
            if (cmbExpExpensePaymentFrequency.Text == "Weekly")
            {
                cmbExpExpensePaymentWeeklyWeekDay.Text = "Wednesday";
                cmbExpExpensePaymentWeeklyWeekDay.Location = txtExpExpenseDueDate.Location;
                cmbExpExpensePaymentWeeklyWeekDay.Visible = true;
                cmbExpExpensePaymentWeeklyWeekDay.BringToFront();
                cmbExpExpensePaymentWeeklyWeekDay.Enabled = true;
                label86.Text = "Weekly Due On";
            }
            else
            {
                txtExpExpenseDueDate.BringToFront();
                cmbExpExpensePaymentWeeklyWeekDay.Visible = false;
                label86.Text = "Monthly Due On";
            }
        }
    }
}
