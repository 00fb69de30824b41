/*
 * Shows the open carrier's recurring expense rows in an editable grid bound to a DataTable. On
 * Load, a MySqlDataAdapter with a command builder fills that table. Save writes the added, edited
 * and removed rows back through the same adapter and then reloads. Each load replaces both the
 * adapter and the table, so Save always goes through the adapter that filled the rows on screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// The carrier's recurring expenses (tblRecurringExpenses), opened from the settlements
    /// window's menu: listed in a grid where rows are added, edited and deleted, then saved.
    /// settleDriver.getRecurringExpense posts the ones due onto each driver's expenses.
    /// </summary>
    public class frmRecurringExpenses : Form
    {
        private readonly DataGridView dgvRecurring = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button btnSaveRecurring = new Button { Text = "Save", Dock = DockStyle.Right, Width = 120 };
        private readonly Button btnDeleteRecurring = new Button { Text = "Delete Selected", Dock = DockStyle.Right, Width = 140 };
        /// <summary>
        /// Set only by loadRecurring, which the Load event runs before either button can be
        /// clicked.
        /// </summary>
        private MySqlDataAdapter adapter;
        private DataTable recurring = new DataTable();

        public frmRecurringExpenses()
        {
            Text = "Recurring Expenses";
            Size = new Size(1100, 500);
            StartPosition = FormStartPosition.CenterScreen;
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bar.Controls.Add(btnDeleteRecurring);
            bar.Controls.Add(btnSaveRecurring);
            Controls.Add(dgvRecurring);
            Controls.Add(bar);
            btnSaveRecurring.Click += (s, e) => saveRecurring();
            btnDeleteRecurring.Click += (s, e) =>
            {
                // Removing a bound row deletes its DataRow, so the next Save sends a DELETE.
                // Nothing reaches the database before Save. The grid's placeholder row for new
                // entries is skipped because it has no DataRow behind it.
                foreach (DataGridViewRow row in dgvRecurring.SelectedRows) { if (!row.IsNewRow) { dgvRecurring.Rows.Remove(row); } }
            };
            Load += (s, e) => loadRecurring();
        }

        private void loadRecurring()
        {
            adapter = new MySqlDataAdapter("SELECT EntryID,MC_Number,DriverID,AllDrivers,dSelectExpenseType,dExpenseFor,dExpenseLocation,dExpenseAmount,dExpenseAmountRefundable,ChartOfAccNumber,ExpenseFrequency,ExpenseWeekDay,DueDate,StartDate,EndDate,LastPostingUpdate FROM tblRecurringExpenses WHERE MC_Number = @MC ORDER BY DriverID, StartDate", Helper.ConnectionString);
            adapter.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
            // The builder attaches itself to the adapter and generates the INSERT, UPDATE and
            // DELETE commands from the SELECT. This only works when the selected columns include a
            // key, which EntryID is expected to be.
            new MySqlCommandBuilder(adapter);
            // A new table on every load, so reloaded rows replace the old ones instead of piling
            // onto them.
            recurring = new DataTable();
            adapter.Fill(recurring);
            // New rows belong to the open carrier.
            recurring.Columns["MC_Number"].DefaultValue = frmELNEBEX._MC;
            dgvRecurring.DataSource = recurring;
            // EntryID comes from the database, so the grid does not let the user type it.
            dgvRecurring.Columns["EntryID"].ReadOnly = true;
            dgvRecurring.Columns["MC_Number"].Visible = false;
        }

        private void saveRecurring()
        {
            // Commits the cell still being edited, so its value is in the table before Update
            // reads the row states.
            dgvRecurring.EndEdit();
            try
            {
                // A successful update is followed by a reload, which brings in the EntryID values
                // given to new rows and clears the row states. On failure the pending changes stay
                // in the table and only the message is shown.
                adapter.Update(recurring);
                loadRecurring();
            }
            catch (Exception ex)
            {
                BusinessLogic.messages.showAlert.msg_Info(ex.Message, "Recurring Expenses");
            }
        }
    }
}
