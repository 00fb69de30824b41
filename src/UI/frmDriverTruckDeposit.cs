/*
 * Shows and records security-deposit transactions for one driver and truck, taking the driver,
 * department and truck from static fields that the caller must set before constructing the form.
 * The constructor calls updateDepositBalances, which queries the deposit rows and the trucks,
 * binds a display copy to the grid, and keeps the raw rows as the DataSource of a hidden combo. It
 * also fills the truck combo and computes the settled balance and the pending amount. Changing the
 * truck re-sums that cached table without querying again. Saving inserts a deposit row, adds an
 * expense row linked to it for collects and refunds, and then reloads everything. Opening a new
 * instance closes the one whose handle is stored in frmELNEBEX.driverTruckDeposit_new_handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;

namespace SyneRex.UI
{
    public partial class frmDriverTruckDeposit : Form
    {
        /// <summary>
        /// These are read once by the constructor, so they must be assigned before `new
        /// frmDriverTruckDeposit()`; changing them later has no effect on a form that is already
        /// open.
        /// </summary>
        public static string driverNumberForDeposits = "";
        public static string deptNumberForDeposits = "";
        public static string truckNumberForDeposits = "";
        public frmDriverTruckDeposit()
        {
            InitializeComponent();
            BackColor = frmELNEBEX.lightLightGray;
            // The save handler reads the driver back from this label, so whatever is shown here is
            // the driver that gets saved.
            lblDepositAccountDriverNumber.Text = driverNumberForDeposits;
            // formatDGVs looks up columns such as Debit, ViewDoc and Activity_Status by name, and
            // those columns come from the table bound here, so this call has to come first.
            updateDepositBalances(driverNumberForDeposits, deptNumberForDeposits, truckNumberForDeposits);
            groupBoxDepositAccount.Visible = true;
            formatDGVs();

            // A zero handle means no earlier instance was recorded; if the stored handle no longer
            // maps to a live Form, FromHandle gives null and nothing is closed.
            Form already = (frmELNEBEX.driverTruckDeposit_new_handle == IntPtr.Zero) ? null : Control.FromHandle(frmELNEBEX.driverTruckDeposit_new_handle) as Form;
            if (already != null)
                already.Close();
            // Reading Handle creates the window handle if it does not exist yet, so the stored
            // value is usable by the next instance's lookup.
            frmELNEBEX.driverTruckDeposit_new_handle = this.Handle;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "Truck Or Driver Deposits (Driver# " + driverNumberForDeposits + ")";

            this.TopMost = true;

        }

        /// <summary>
        /// Styles every grid in the list, then sizes, hides and relabels the deposit grid's bound
        /// columns.
        /// </summary>
        private void formatDGVs()
        {
            List<DataGridView> allDGV = new List<DataGridView> { dgvViewDepositTransactions };

            foreach (DataGridView dgv in allDGV)
            {
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Silver;
                dgv.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgv.GridColor = Color.WhiteSmoke;
                // This second header colour replaces the Silver set above, so the headers end up
                // light gray.
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv.BackgroundColor = Color.LightSkyBlue;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ColumnHeadersHeight = 40;
                if (dgv.Name == "dataGridView4" || dgv.Name == "dataGridView5")
                {
                    try
                    {
                        dgv.Columns["Choose"].DefaultCellStyle.BackColor = Color.SteelBlue;
                    }
                    catch { }
                }
            }

            dgvViewDepositTransactions.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // With "C2", a Debit of 150 displays as a currency value with two decimals (for
            // example $150.00 under a US culture).
            dgvViewDepositTransactions.Columns["Debit"].DefaultCellStyle.Format = "C2";

            // In Fill mode the weights are relative. The visible columns Date 55, Debit 100
            // (default), Activity_Status 130, TruckNumber 55 and ViewDoc 100 sum to 440, so Date
            // gets 55/440, about 12.5% of the width.
            dgvViewDepositTransactions.Columns["Date"].FillWeight = 55;
            // SettleDocName and Activity stay in the bound table while hidden, so the click
            // handler can still read SettleDocName and Activity_Status can show the activity in
            // readable form.
            dgvViewDepositTransactions.Columns["SettleDocName"].Visible = false;
            dgvViewDepositTransactions.Columns["Activity"].Visible = false;
            dgvViewDepositTransactions.Columns["Activity_Status"].FillWeight = 130;
            dgvViewDepositTransactions.Columns["TruckNumber"].FillWeight = 55;
            dgvViewDepositTransactions.Columns["ViewDoc"].FillWeight = 100;

            dgvViewDepositTransactions.Columns["Debit"].HeaderText = "Amount";
            dgvViewDepositTransactions.Columns["TruckNumber"].HeaderText = "Truck Number";
            dgvViewDepositTransactions.Columns["ViewDoc"].HeaderText = "Settled";
        }

        private void mtxtDepositAccountDate_Leave(object sender, EventArgs e)
        {
            // Shorter text is left untouched. Otherwise a date parsed by formatMy earlier than 1
            // Jan 2010 clears the field, and any other date is rewritten in formatMy's display
            // form.
            if (mtxtDepositAccountDate.Text.Length > 3)
            {
                DateTime mSettleDate = new formatMy(mtxtDepositAccountDate.Text, 1, 2).DateDate;
                if (mSettleDate < new DateTime(2010, 1, 1))
                    mtxtDepositAccountDate.Text = "";
                else
                    mtxtDepositAccountDate.Text = new formatMy(mtxtDepositAccountDate.Text, 1, 2).DateToDisplay;
            }
        }

        private void txtDepositAccountAmount_Leave(object sender, EventArgs e)
        {
            // Blank input is left blank, which lets the save handler's empty-amount check still
            // catch it; moneyFormat_to_db converts this display form back on save.
            if (!string.IsNullOrWhiteSpace(txtDepositAccountAmount.Text))
            {
                txtDepositAccountAmount.Text = format.moneyFormat_to_display(txtDepositAccountAmount.Text);
            }
        }

        /// <summary>
        /// Opens a new connection per call; each dictionary entry becomes a command parameter, and
        /// Fill opens and closes the connection itself.
        /// </summary>
        internal static DataTable getDataTableWithParameters(string sql, Dictionary<string, object> parameters)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                foreach (KeyValuePair<string, object> p in parameters)
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// truck_number defaults to "", and the deposit query then also matches rows whose
        /// TruckNumber is empty, because staff and truck are joined with OR.
        /// </summary>
        private void updateDepositBalances(string staffID, string _dept, string truck_number = "")
        {
            Dictionary<string, object> queryParameters = new Dictionary<string, object>
            {
                { "@MC_Number", frmELNEBEX._MC },
                { "@StaffNumber", staffID },
                { "@TruckNumber", truck_number },
                { "@Dept", _dept }
            };

            // Because of the OR, rows for this truck recorded under another staff number are
            // returned too, as long as MC_Number and Dept match.
            DataTable dt = getDataTableWithParameters("SELECT Date,Debit,SettleDocName,Activity,TruckNumber FROM tblDepositLoanAccounts WHERE MC_Number = @MC_Number AND (StaffNumber = @StaffNumber OR TruckNumber = @TruckNumber) AND Dept = @Dept", queryParameters);
            // dt keeps only the raw columns and is used for sums; the copy receives the
            // display-only columns, so adding them does not change dt.
            DataTable dtForgrid = dt.Copy();

            if (!dtForgrid.Columns.Contains("Activity_Status"))
            {
                dtForgrid.Columns.Add("Activity_Status", typeof(string));
            }

            if (!dtForgrid.Columns.Contains("ViewDoc"))
            {
                // An expression column: it recomputes from SettleDocName and shows 'View
                // Settlement' only when a settlement document name is present.
                dtForgrid.Columns.Add("ViewDoc", typeof(string), "IIF(SettleDocName <> '', 'View Settlement', '')");
            }

            // A row with a settlement document gets the past-tense status (Collected, Refunded);
            // without one it gets the pending form (To Collect, To Refund). Adjust shows Adjusted
            // either way, and any other activity leaves the status empty.
            foreach (DataRow dr in dtForgrid.AsEnumerable())
            {
                if (!string.IsNullOrWhiteSpace(dr["SettleDocName"].ToString()))
                {
                    if (dr["Activity"].ToString() == "Collect")
                    {
                        dr["Activity_Status"] = "Collected";
                    }
                    else if (dr["Activity"].ToString() == "Refund")
                    {
                        dr["Activity_Status"] = "Refunded";
                    }
                    else if (dr["Activity"].ToString() == "Adjust")
                    {
                        dr["Activity_Status"] = "Adjusted";
                    }
                }
                else if (dr["Activity"].ToString() == "Collect")
                {
                    dr["Activity_Status"] = "To Collect";
                }
                else if (dr["Activity"].ToString() == "Refund")
                {
                    dr["Activity_Status"] = "To Refund";
                }
                else if (dr["Activity"].ToString() == "Adjust")
                {
                    dr["Activity_Status"] = "Adjusted";
                }
            }


            dgvViewDepositTransactions.DataSource = dtForgrid;

            // The same parameter dictionary is reused, and this query uses three of its four
            // names. UNION removes duplicates between trucks from loads where the driver is
            // LoadDriver1 and trucks already in deposit rows; the result column takes the first
            // SELECT's alias tTruck.
            DataTable dtTrucks = getDataTableWithParameters("SELECT DISTINCT LoadTruck AS tTruck FROM tblLoads1 WHERE LoadThisCo = @MC_Number AND LoadDriver1 = @StaffNumber UNION SELECT DISTINCT TruckNumber FROM tblDepositLoanAccounts WHERE MC_Number = @MC_Number AND StaffNumber = @StaffNumber AND Dept = @Dept", queryParameters);

            List<string> truckList = (from dr in dtTrucks.AsEnumerable()
                                      where !string.IsNullOrWhiteSpace(dr["tTruck"].ToString())
                                      select dr["tTruck"].ToString()).ToList();

            // The passed truck is appended last when missing, even when it is "". As a result,
            // truckList[0] is the first truck the query returns, and truck_number only comes first
            // when the query yields no non-blank trucks.
            if (!truckList.Contains(truck_number))
            {
                truckList.Add(truck_number);
            }

            // The hidden combo holds the raw table as its DataSource, so the truck-change handler
            // can re-sum balances without another query.
            cmbDepositAccountTruckDepositHolder.DataSource = dt;
            cmbDepositAccountTruckDepositHolder.DisplayMember = "Activity";
            cmbDepositAccountTruckDepositHolder.ValueMember = "Debit";
            cmbDepositAccountTruckList.Text = "";
            cmbDepositAccountTruckList.Items.Clear();
            cmbDepositAccountTruckList.Items.AddRange(truckList.ToArray());


            // CALCULATE TOTAL AMOUNT DEPOSITED SO FAR
            double dAmount = 0, totalAmountCollected = 0;

            if (dt.Rows.Count > 0)
            {
                List<string> _activities = new List<string> { "Collect", "Refund" };

                if (truckList.Count < 1)
                {
                    // The balance sums rows that are Adjust or already settled; pending sums
                    // unsettled Collect and Refund rows. For example, a settled Collect of 500, an
                    // unsettled Refund of -200 and an Adjust of 100 give a balance of 600 and a
                    // pending amount of -200.
                    double.TryParse(dt.AsEnumerable().Where(a => a["Activity"].ToString() == "Adjust" || a["SettleDocName"].ToString() != "").Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out dAmount);
                    double.TryParse(dt.AsEnumerable().Where(a => _activities.Contains(a["Activity"].ToString()) && a["SettleDocName"].ToString() == "").Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out totalAmountCollected);
                }
                else
                {
                    // The initial figures are for the first truck in the list, compared after
                    // trimming both sides; the combo text is then set to that truck.
                    string selectedTruck = truckList[0].Trim();
                    double.TryParse(dt.AsEnumerable()
                                        .Where(a => a["Activity"].ToString() == "Adjust" || a["SettleDocName"].ToString() != "")
                                        .Where(b => b["TruckNumber"].ToString().Trim() == selectedTruck)
                                        .Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out dAmount);
                    double.TryParse(dt.AsEnumerable()
                                        .Where(a => _activities.Contains(a["Activity"].ToString()) && a["SettleDocName"].ToString() == "")
                                        .Where(b => b["TruckNumber"].ToString().Trim() == selectedTruck)
                                        .Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out totalAmountCollected);
                    cmbDepositAccountTruckList.Text = selectedTruck;
                }
            }

            lblDepositAccountCurrent.Text = format.moneyFormat_to_display(dAmount.ToString());
            lblDepositAccountNotYetCollected.Text = "Pending Amount\n" + format.moneyFormat_to_display(totalAmountCollected.ToString());
            lblDepositAccountNotYetCollected.TextAlign = ContentAlignment.MiddleCenter;
            // Entry fields are cleared on every load, including the reload after a save.
            mtxtDepositAccountDate.Text = "";
            txtDepositAccountAmount.Text = "";
        }

        /// <summary>
        /// Uses the same two filters as updateDepositBalances on the cached table, but for the
        /// combo text. Row truck numbers are trimmed while the selected text is compared as is. Any
        /// exception leaves the labels as they were.
        /// </summary>
        private void cmbDepositAccountTruckList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                List<string> _activities = new List<string> { "Collect", "Refund" };

                DataTable _deposits = (DataTable)cmbDepositAccountTruckDepositHolder.DataSource;
                double dAmount, totalAmountCollected;
                dAmount = totalAmountCollected = 0;
                string selectedTruck = cmbDepositAccountTruckList.Text;

                double.TryParse(_deposits.AsEnumerable().Where(a => a["Activity"].ToString() == "Adjust" || a["SettleDocName"].ToString() != "").Where(b => b["TruckNumber"].ToString().Trim() == selectedTruck).Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out dAmount);
                double.TryParse(_deposits.AsEnumerable().Where(a => _activities.Contains(a["Activity"].ToString()) && a["SettleDocName"].ToString() == "").Where(b => b["TruckNumber"].ToString().Trim() == selectedTruck).Sum(b => Convert.ToDouble(b["Debit"].ToString())).ToString(), out totalAmountCollected);

                lblDepositAccountCurrent.Text = format.moneyFormat_to_display(dAmount.ToString());
                lblDepositAccountNotYetCollected.Text = "Pending Amount\n" + format.moneyFormat_to_display(totalAmountCollected.ToString()); ;
            }
            catch
            {

            }
        }

        private void btnDepositAccountSave_Click(object sender, EventArgs e)
        {
            string Driver_Number = lblDepositAccountDriverNumber.Text;
            string dept = "1002";
            string Ledger = "Security Deposit";
            DateTime parsedDate;
            // DateTime.TryParse uses the current culture; success yields yyyy-MM-dd (10
            // characters), and failure yields "", which the length check below rejects.
            string Date = DateTime.TryParse(mtxtDepositAccountDate.Text, out parsedDate) ? parsedDate.ToString("yyyy-MM-dd") : "";
            string Debit = format.moneyFormat_to_db(txtDepositAccountAmount.Text);
            string PmtReference = "";
            string draOrCol_Refund_or_Adjust = "";
            string truck_number = cmbDepositAccountTruckList.Text.Trim();

            DataTable table_trucks = getData.get_dt(getData.getTablesFromDB("Trucks", null, "Yes"));
            getData.getTablesFromDB("Trucks", table_trucks, "");

            // Single quotes are doubled so that a truck number such as 12'A remains a valid
            // literal in the DataTable filter.
            if (table_trucks.Select("TrNumber = '" + truck_number.Replace("'", "''") + "'").Count() < 1)
            {
                showAlert.msg_Info("Please enter a valid Truck Number that has already been setup.\n\n If the truck is not yet setup, please complete the setup before you proceed.", "TRUCK NUMBER NOT FOUND IN THE DATABASE");
                return;
            }

            // For truck 12 the ledger becomes "Security Deposit Truck 12"; this text is also the
            // expense type below.
            Ledger += " Truck " + truck_number;

            if (Driver_Number == "" || truck_number == "")
                return;

            if (Date.Length != 10 || txtDepositAccountAmount.Text == "")
            {
                showAlert.msg_Info("Please enter a valid date and amount before you proceed.", "MISSING DATA");
                return;
            }

            List<CheckBox> _cbxList = new List<CheckBox> { cbxDepositAccountCollect, cbxDepositAccountRefund, cbxDepositAccountStartingBalance };
            // Exactly one of Collect, Refund or Adjust must be ticked; none, or two or more, is
            // rejected.
            if (_cbxList.Where(cbx => cbx.Checked).ToList().Count != 1)
            {
                showAlert.msg_Info("Please make a selection to either 'Collect', 'Refund' or 'Adjust' the deposit before you proceed.", "INVALID SELECTED DATA");
                return;
            }

            // Sign rule: Collect is stored positive and Refund is forced negative, so entering 250
            // with Refund stores -250. Adjust keeps whatever sign moneyFormat_to_db leaves.
            if (cbxDepositAccountCollect.Checked)
            {
                Debit = Debit.Replace("-", "");
                draOrCol_Refund_or_Adjust = "Collect";
            }
            else if (cbxDepositAccountRefund.Checked)
            {
                Debit = "-" + Debit.Replace("-", "");
                draOrCol_Refund_or_Adjust = "Refund";
            }
            else if (cbxDepositAccountStartingBalance.Checked)
            {
                draOrCol_Refund_or_Adjust = "Adjust";
            }

            // For a refund the unsigned amount goes to dExpenseAmountRefundable with
            // dExpenseAmount "0"; collect and adjust put the unsigned amount in dExpenseAmount.
            // dExpenseID is null, so the INSERT text below is the one executed.
            string dExpenseID = null, dExpenseDate = Date, driverNumber = Driver_Number, dExpenseAmount = cbxDepositAccountRefund.Checked ? "0" : Debit.Replace("-", ""), dExpenseAmountRefundable = cbxDepositAccountRefund.Checked ? Debit.Replace("-", "") : "0", dSelectExpenseType = Ledger, dExpenseFor = frmELNEBEX.c.compThisName, dExpenseLocation = frmELNEBEX.c.compCity + ", " + frmELNEBEX.c.compState;

            if (dExpenseDate == "" || dExpenseAmount == "" || dSelectExpenseType == "" || driverNumber == "" || dExpenseFor == "")
            {
                showAlert.msg_Info("Please make sure to enter all required info", "Required Data Is Missing");
                return;
            }


            string sql = String.Empty;
            sql = "INSERT INTO tblExpenseForm (EntryID, DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,expKey,SettleDocNameString,dOther1) VALUES(@EntryID, @DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@dOther1)";
            if (!string.IsNullOrWhiteSpace(dExpenseID))
                sql = "UPDATE tblExpenseForm SET dExpenseDate = @dExpenseDate,dSelectExpenseType= @dSelectExpenseType,dExpenseAmount = @dExpenseAmount,dExpenseAmountRefundable = @dExpenseAmountRefundable,dExpenseFor = @dExpenseFor,dExpenseLocation = @dExpenseLocation,expKey = @expKey,dOther1 = @dOther1 WHERE EntryID = @EntryID";

            try
            {
                // Parameter names here and the value list below are in matching order. INSERT
                // IGNORE makes MySQL skip a row that would break a unique key instead of raising
                // an error.
                List<string> cols1 = new List<string>("@StaffNumber,@Dept,@Ledger,@Date,@Debit,@MC_Number,@submittedBy,@PmtReference,@dateSubmitted,@Activity,@TruckNumber".Split(',')).ToList();
                // get the last row id
                string lastRowID = updateData.update_with_Parameters(@"INSERT IGNORE INTO tblDepositLoanAccounts (DepositLoanAccountsID, StaffNumber, Dept, Ledger, Date, Debit, MC_Number, submittedBy, PmtReference, dateSubmitted, Activity, TruckNumber) VALUES(NULL,@StaffNumber, @Dept, @Ledger, @Date, @Debit, @MC_Number, @submittedBy, @PmtReference, @dateSubmitted, @Activity, @TruckNumber)",
                                                                                                        cols1, null,
                                                                                                        new List<string> { Driver_Number, dept, Ledger, Date, Debit, frmELNEBEX._MC, time.getUserName(), PmtReference, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), draOrCol_Refund_or_Adjust, truck_number },
                                                                                                        null).lastRow.ToString();


                // Adjust entries are recorded only in tblDepositLoanAccounts. Collect and Refund
                // also get an expense row whose dOther1 links back to the deposit row, e.g.
                // "DepositsTable57" for row id 57.
                if (!cbxDepositAccountStartingBalance.Checked)
                {
                    using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                    {
                        conn.Open();

                        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                        {
                            cmd.Parameters.AddWithValue("@EntryID", dExpenseID);
                            cmd.Parameters.AddWithValue("@DriverID", driverNumber);
                            cmd.Parameters.AddWithValue("@dExpenseDate", dExpenseDate.Replace("'", ""));
                            cmd.Parameters.AddWithValue("@dSelectExpenseType", dSelectExpenseType);
                            cmd.Parameters.AddWithValue("@dExpenseAmount", dExpenseAmount);
                            cmd.Parameters.AddWithValue("@dExpenseAmountRefundable", dExpenseAmountRefundable);
                            cmd.Parameters.AddWithValue("@dExpenseFor", dExpenseFor);
                            cmd.Parameters.AddWithValue("@dExpenseLocation", dExpenseLocation);
                            cmd.Parameters.AddWithValue("@MC_Number", frmELNEBEX._MC);
                            // expKey combines MC number, date ticks, amount, driver and ledger
                            // text, so two identical entries on the same day produce the same key.
                            cmd.Parameters.AddWithValue("@expKey", string.Format("{0}_{1}_{2}_{3}_{4}", frmELNEBEX._MC, DateTime.Parse(dExpenseDate.Replace("'", "")).Ticks, dExpenseAmount, driverNumber, dSelectExpenseType));
                            cmd.Parameters.AddWithValue("@SettleDocNameString", null);
                            cmd.Parameters.AddWithValue("@dOther1", "DepositsTable" + lastRowID);

                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                                // If the first insert throws, it is retried once with a random
                                // suffix from 1000 to 9998, since Next's upper bound is exclusive.
                                // If the retry also throws, the exception is swallowed and the
                                // deposit row inserted above is kept.
                                Random rnd = new Random();
                                int rndNumber = rnd.Next(1000, 9999);

                                cmd.Parameters.RemoveAt("@expKey");
                                cmd.Parameters.AddWithValue("@expKey", string.Format("{0}_{1}_{2}_{3}_{4}_{5}", frmELNEBEX._MC, DateTime.Parse(dExpenseDate.Replace("'", "")).Ticks, dExpenseAmount, driverNumber, dSelectExpenseType, rndNumber));
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }

                // The reload uses the same fixed department as the insert. The balances it shows
                // are for the first truck in the refreshed list, which can differ from the truck
                // just saved.
                updateDepositBalances(Driver_Number, "1002", truck_number);

                // Unticking all boxes forces a fresh Collect, Refund or Adjust choice before the
                // next save.
                foreach (CheckBox cbx in _cbxList)
                {
                    cbx.Checked = false;
                }
            }
            catch (Exception ex)
            {
                showAlert.msg_Info("The deposit could not be saved.\n\n" + ex.Message, "SAVE FAILED");
            }
        }

        private void dgvViewDepositTransactions_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // Acts only when the clicked cell is this row's ViewDoc cell, and passes the
                // hidden SettleDocName of the same row to the document viewer.
                if (dgvViewDepositTransactions["ViewDoc", e.RowIndex] == dgvViewDepositTransactions.CurrentCell)
                {
                    ManageDocuments.docViewerNewDoc(dgvViewDepositTransactions["SettleDocName", e.RowIndex].Value.ToString(), "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);
                }
            }
        }
    }
}
