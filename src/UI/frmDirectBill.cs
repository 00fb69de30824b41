/*
 * Lists a company's loads that have a positive invoice amount, are flagged doNotFactor, are not
 * cancelled and have no direct-billing statement address, so the user can tick loads of one broker
 * and send their invoices. getDataDirect queries the database, binds the three grids and lays them
 * out, and Load then picks the alphabetically first broker and ticks its rows. The timer recounts
 * the ticked rows on each tick, updates the labels and, through selectedBrokerMaster, unticks a
 * row when a second broker gets ticked. Changing the broker combo reticks rows through
 * displaySelected. Clicking a past statement swaps the main grid to that statement's loads under a
 * Resend column. Both send buttons pass the ticked load numbers to createFactoringPackageNew and
 * then reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SyneRex.DataAccess;
using System.Linq;
using DataTable = System.Data.DataTable;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using System.Collections.Generic;
using SyneRex.BusinessLogic.time_settings;
using static SyneRex.BusinessLogic.time_settings.time;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using System.ComponentModel;
using System.Threading;
using DataGridView = System.Windows.Forms.DataGridView;
using Size = System.Drawing.Size;
using MySql.Data.MySqlClient;



namespace SyneRex.UI
{
    public partial class frmDirectBill : Form
    {
        /// <summary>
        /// Flasher state that time.controlFlasher takes and returns on each tick, so the header
        /// flashing carries on from one tick to the next.
        /// </summary>
        double selectorFlasher2;
        long minutesWhileTopMost;
        /// <summary>
        /// Set only while the combo handler runs displaySelected; while it is true, a tick discards
        /// the tracked brokers instead of counting.
        /// </summary>
        bool changingDirectBillBroker = false;

        /// <summary>
        /// Applied in Load as Size, MinimumSize and MaximumSize alike, which locks the form at this
        /// size.
        /// </summary>
        private int formHeight = 674;
        private int formWidth = 1344;
        /// <summary>
        /// Name of the tick column in the current main table: "Send" for unsent loads, "Resend" for
        /// a past statement. getDataDirect and the timer set it, and the summing code builds
        /// DataTable filters from it.
        /// </summary>
        private string sendOrResendColumn = "";

        /// <summary>
        /// The timer starts here, so counting begins as soon as messages are pumped, and Load fills
        /// the grid with getDataDirect.
        /// </summary>
        public frmDirectBill()
        {
            InitializeComponent();

            timerDirectBill.Start();

            lblDirectBillNotice.ForeColor = lblDirectBillSelectionCounter.ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "ELNEBEX - Direct Bill";
            TopMost = true;

            label1.ForeColor = frmELNEBEX.lightLightGrayText;

        }

        /// <summary>
        /// One tracked broker with ticked rows: the LoadID of the first ticked row seen for it, and
        /// the DateTime.Now.Ticks at which it was added, which orders entries by recency.
        /// </summary>
        public class selectedBrokerMasterData
        {
            public long load_id { set; get; }
            public string broker { set; get; }
            public long timeSelected { set; get; }
        }


        private int _minute = -1;
        /// <summary>
        /// Brokers that currently have ticked rows. It normally holds one entry; a second entry
        /// means a second broker was ticked and triggers the alert in the tick handler.
        /// </summary>
        List<selectedBrokerMasterData> selectedBrokerMaster = new List<selectedBrokerMasterData>();
        /// <summary>
        /// Runs on each timer tick, at the WinForms default interval of 100 ms since none is set.
        /// It derives everything from the bound table instead of from cell events, so ticks made in
        /// any way are counted. Nothing is counted until the combo has text.
        /// </summary>
        private void timerDirectBill_Tick(object sender, EventArgs e)
        {
            string broker_name = cmbSelectBroker.Text;

            // skip the counting if not anything selected yet
            if (string.IsNullOrWhiteSpace(broker_name)) { }
            // to allow moving up or down using the up/down arrows
            else if (changingDirectBillBroker) {
                selectedBrokerMaster = new List<selectedBrokerMasterData>();
            }
            // if there is an actual change detected continue
            else if (!changingDirectBillBroker)
            {
                // Every path that binds this grid passes a DataTable, so the cast holds once
                // getDataDirect has run.
                DataTable dt = (DataTable)dgvDirectBill.DataSource;
                string summarySelectionText = "0 selected ($ 0.00)";
                int numberOfSelected = 0;
                DataRow[] dataRowsToRead = null;

                #region timer to count selected

                // Only the unsent-load table from getDataDirect carries Send. A past statement
                // loaded by dgvPriorDirectBill_CellContentClick carries Resend instead, and gets
                // no single-broker check.
                if (dt.Columns.Contains("Send"))
                {
                    sendOrResendColumn = "Send";
                    // Rows whose Send is DBNull fail the comparison, so freshly loaded rows count
                    // as unticked.
                    dataRowsToRead = dt.Select(sendOrResendColumn + " = True");
                    numberOfSelected = dataRowsToRead.Count();

                    // Zero ticked rows clears the tracking. With no tracked broker, the next tick
                    // that finds a single row starts over from that row's broker.
                    if(numberOfSelected < 1) {
                        selectedBrokerMaster = new List<selectedBrokerMasterData> { };
                        summarySelectionText = "0 selected ($ 0.00)";
                    }
                    else if(numberOfSelected == 1)
                    {
                        // With exactly one ticked row, tracking is reset to that row's broker.
                        // Example: the user unticks down to a load of broker A with LoadID 40,
                        // which leaves [A, 40].
                        selectedBrokerMaster = new List<selectedBrokerMasterData> { new selectedBrokerMasterData {
                            broker = dataRowsToRead[0]["LoadBroker"].ToString(),
                            timeSelected = DateTime.Now.Ticks,
                            load_id = Int64.Parse(dataRowsToRead[0]["LoadID"].ToString())
                        } };
                        // Count and sum of LoadInvoiceAmount over the ticked rows. For example,
                        // 1200 and 800 give "2 selected (...)" with 2000 passed through
                        // moneyFormat_to_display.
                        summarySelectionText = string.Format("{0} selected ({1})", dataRowsToRead.Count(), (dataRowsToRead.Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()))).ToString().moneyFormat_to_display());
                    }
                    else if (selectedBrokerMaster.Count == 1 && dataRowsToRead.All(a => a["LoadBroker"].ToString() == selectedBrokerMaster[0].broker))
                    {
                        summarySelectionText = string.Format("{0} selected ({1})", dataRowsToRead.Count(), (dataRowsToRead.Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()))).ToString().moneyFormat_to_display());
                    }
                    else
                    {
                        summarySelectionText = string.Format("{0} selected ({1})", dataRowsToRead.Count(), (dataRowsToRead.Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()))).ToString().moneyFormat_to_display());
                        // Tracking keeps the brokers still ticked and adds one entry per other
                        // broker of the ticked rows, so more than one entry means more than one
                        // broker is ticked.
                        selectedBrokerMaster = selectedBrokerMaster.Where(a => dataRowsToRead.Any(r => r["LoadBroker"].ToString() == a.broker)).ToList();

                        // Worked case: tracked [A] and ticked rows of A, A and B. The filter keeps
                        // A, this loop adds B with B's first ticked LoadID, and the two entries
                        // raise the alert.
                        for (int i = 0; i < dataRowsToRead.Count(); i++)
                        {
                            string rowBroker = dataRowsToRead[i]["LoadBroker"].ToString();
                            if (selectedBrokerMaster.Where(a => a.broker == rowBroker).Count() == 0)
                            {
                                selectedBrokerMaster.Add(new selectedBrokerMasterData
                                {
                                    broker = rowBroker,
                                    timeSelected = DateTime.Now.Ticks,
                                    load_id = Int64.Parse(dataRowsToRead[i]["LoadID"].ToString())
                                });
                            }
                        }

                        if (selectedBrokerMaster.Count > 1)
                        {
                            // Broker names, one per line, listed in the alert text.
                            string displaySelectedBrokers = string.Join("\n", selectedBrokerMaster.Select(a => a.broker).ToArray());

                            // The timer is stopped while the alert is open, as Windows raises Tick
                            // again inside the dialog's message loop and would open more alerts.
                            timerDirectBill.Stop();
                            showAlert.msg_Info("You may not select more than 1 Broker to invoice!" +
                               "\nYou may select multiple invoices for the same Broker." +
                               "\n\nCurrent Brokers Selected: " +
                               "\n" + displaySelectedBrokers, "MULTIPLE BROKERS SELECTED - ONLY 1 BROKER ALLOWED AT A TIME");
                            timerDirectBill.Start();

                            // Newest entry first, so the broker added most recently, normally the
                            // one just ticked, gives the load to untick.
                            List<selectedBrokerMasterData> timeSelectedSorted = selectedBrokerMaster.OrderByDescending(dd => dd.timeSelected).Cast<selectedBrokerMasterData>().ToList();
                            // Only the single row with this LoadID is unticked below. If that
                            // broker has further ticked rows, the next tick re-adds it from one of
                            // them and alerts again.
                            long load_id_allowed = timeSelectedSorted[0].load_id;


                            // deselect the load of the last selected broker
                            foreach (DataRow dr in dt.AsEnumerable())
                            {
                                if (dr["LoadID"].ToString() == load_id_allowed.ToString())
                                {
                                    // Writes the string into a bool column, and the DataTable
                                    // converts it to false.
                                    dr[sendOrResendColumn] = "False";
                                }
                            }

                            // drop that load from the tracked brokers
                            List<selectedBrokerMasterData> selectedBrokerMaster_two = selectedBrokerMaster.Where(a => a.load_id != load_id_allowed).Select(a => a).ToList();

                            // Drops the unticked broker from tracking, which leaves the earlier
                            // broker as the only entry.
                            selectedBrokerMaster = selectedBrokerMaster_two;

                            // refresh the view to show select statuses
                            dgvDirectBill.DataSource = dt;
                        }
                    }

                }
                else
                {
                    // A Resend table gets no broker tracking: the flasher, the amount label and
                    // the counter label are all that run for it.
                    sendOrResendColumn = "Resend";
                }
                #region flashing active column header  

                // Flashes the active tick column header. Any exception from the flasher is
                // discarded, so the rest of the tick still runs.
                try
                {
                    selectorFlasher2 = time.controlFlasher(new flashThisControl()
                    {
                        dgvToFlash = dgvDirectBill,
                        columnHeaderName = sendOrResendColumn,
                        foreColor1 = frmELNEBEX.showFlasherColor1,
                        backColor2 = frmELNEBEX.showFlasherColor2
                    }, selectorFlasher2);
                }
                catch
                {
                }
                #endregion

                #endregion timer to count selected


                lblSelectBelow2.Visible = false;

                DataTable dtdb = (DataTable)dgvDirectBill.DataSource;

                long numberTrueSelected = 0;
                // Distinct brokers among the ticked rows of whichever column is active.
                List<string> BrokersSelectedTrueCopy = dtdb.AsEnumerable().Where(dr => dr[sendOrResendColumn ?? ""].ToString() == "True").Select(dr => dr["LoadBroker"].ToString()).GroupBy(g => g).Select(g => g.Key).ToList();

                foreach (string broker in BrokersSelectedTrueCopy)
                {
                    // Single quotes are doubled because the broker name is embedded in a DataTable
                    // filter string literal.
                    DataRow[] rowsSelectedTrueCopy = dtdb.Select("LoadBroker = '" + broker.Replace("'", "''") + "' AND " + sendOrResendColumn + " = 'True'");
                    // The amount label shows the broker with the most ticked rows, and on a tie
                    // the first broker in the list wins. Example: A with 3 rows and B with 2 shows
                    // A. With nothing ticked, the label keeps its previous text.
                    if(rowsSelectedTrueCopy.Count() > numberTrueSelected)
                    {
                        double numberTrueSelectedAmount = rowsSelectedTrueCopy.Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()));
                        numberTrueSelected = rowsSelectedTrueCopy.Count();
                        lblInvoicingBrokerAndAmount.Text = "Invoicing Amount: " + numberTrueSelectedAmount.ToString("$ #,##0.00") + "\nInvoice To Broker: " + broker;
                        lblInvoicingBrokerAndAmount.ForeColor = frmELNEBEX.lightLightGrayText;
                    }
                }

                lblDirectBillSelectionCounter.Text = summarySelectionText;

            } // end of   if (changingDirectBillBroker)....

            // clear the selection in datagridview if not in focus
            if (!dgvDirectBill.ContainsFocus)
            {
                // Runs on every tick, so the highlight on a grid goes away shortly after that grid
                // loses focus.
                dgvDirectBill.ClearSelection();
            }

            if (!dgvPriorDirectBill.ContainsFocus)
            {
                dgvPriorDirectBill.ClearSelection();
            }
        }

        /// <summary>
        /// Toggles the tick column on every row, using the first row as the switch: if the first
        /// row is ticked, all rows are unticked, otherwise all are ticked. An empty table returns
        /// at once. Ticking rows of several brokers here is caught by the next timer tick.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvDirectBill.DataSource;
            string sendOrResend = "";

            if (dt.Columns.Contains("Send"))
            {
                sendOrResend = "Send";
            }
            else
            {
                sendOrResend = "Resend";
            }

            string switchTrueOrFalse = "True";
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][sendOrResend].ToString() == "True")
                {
                    switchTrueOrFalse = "False";
                }
                else
                {
                    switchTrueOrFalse = "True";
                }
            }
            else
                return;

            double TotalAmaunt = 0;
            foreach (DataRow dr in dt.AsEnumerable())
            {
                double TotalLine = 0;
                // The list holds only LoadInvoiceAmount, so each row's amount is re-parsed and
                // written back as a double. A non-numeric amount throws from double.Parse.
                foreach (var columnName in "LoadInvoiceAmount".Split(',').ToList())
                {
                    TotalLine = TotalLine + double.Parse(dr[columnName].ToString());
                }
                dr["LoadInvoiceAmount"] = TotalLine;
                TotalAmaunt = TotalAmaunt + TotalLine;

                dr[sendOrResend] = switchTrueOrFalse;
            }
            // Rebinding the same table makes the grid show the new tick values.
            dgvDirectBill.DataSource = dt;
        }

        /// <summary>
        /// getDataDirect must run first, because everything below reads the table it binds.
        /// </summary>
        private void frmDirectBill_Load(object sender, EventArgs e)
        {
            getDataDirect();



            Size = new Size(formWidth, formHeight);
            MaximumSize = new Size(formWidth, formHeight);
            MinimumSize = new Size(formWidth, formHeight);

            DataTable dt = (DataTable)dgvDirectBill.DataSource;
            int numberOfSelectedToDetermineBroker = 0;
            double directBillingAmount = 0;
            // Broker names sorted alphabetically with duplicates removed, which fill the combo.
            List<string> brokers = dt.AsEnumerable().OrderBy(dr => dr["LoadBroker"].ToString()).Select(dr => dr["LoadBroker"].ToString()).GroupBy(g => g).Select(g => g.Key).ToList();
            cmbSelectBroker.Items.Clear();
            cmbSelectBroker.Items.AddRange(brokers.ToArray());

            string sendOrResend = "Send";
            string selectedBroker = "";

            if (dt.Rows.Count > 0)
            {
                if (dt.Columns.Contains("Resend"))
                {
                    sendOrResend = "Resend";
                }
                // The first broker alphabetically is preselected, and its rows are ticked while
                // all other rows are unticked.
                selectedBroker = brokers[0];
                cmbSelectBroker.Text = selectedBroker;

                foreach (DataRow dr in dt.AsEnumerable())
                {
                    if (dr["LoadBroker"].ToString() == selectedBroker)
                    {
                        dr[sendOrResend] = "True";
                        directBillingAmount = directBillingAmount + Convert.ToDouble(dr["LoadInvoiceAmount"].ToString());
                        numberOfSelectedToDetermineBroker++;

                        // first time entry happens here
                        if (selectedBrokerMaster.Where(a => a.broker == selectedBroker).Count() == 0)
                        {
                            selectedBrokerMaster.Add(new selectedBrokerMasterData
                            {
                                broker = selectedBroker,
                                timeSelected = DateTime.Now.Ticks,
                                load_id = Int64.Parse(dr["LoadID"].ToString())
                            });
                        }


                    }
                    else
                    {
                        dr[sendOrResend] = "False";
                    }
                }
            }

            // Example: two rows for the broker worth 1200 and 800 give "2 selected ($ 2,000.00)".
            lblDirectBillSelectionCounter.Text = string.Format("{0} selected ($ {1})", numberOfSelectedToDetermineBroker, directBillingAmount.ToString("#,##0.00"));
            lblInvoicingBrokerAndAmount.Text = "Invoicing Amount: $ " + directBillingAmount.ToString("#,##0.00") + "\nInvoice To Broker: " + selectedBroker.ToUpper();
            cmbSelectBroker.BackColor = frmELNEBEX.inputs_BackColor;
        }
        /// <summary>
        /// Makes the combo's broker the only ticked broker. It unticks every row, ticks that
        /// broker's rows and rebinds a re-sorted copy of the table. The ticked cells stay editable
        /// and all others become read-only, so the user can untick but cannot tick another broker's
        /// row from this view.
        /// </summary>
        private void displaySelected()
        {
            DataTable dt = (DataTable)dgvDirectBill.DataSource;
            int numberOfSelectedToDetermineBroker = 0;
            double directBillingAmount = 0;

            string sendOrResend = "Send";
            string selectedBroker = "";

            if (dt.Rows.Count > 0)
            {
                if (dt.Columns.Contains("Resend"))
                {
                    sendOrResend = "Resend";
                }

                // turn all off
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    dr[sendOrResend] = "False";
                }

                // turn on the newly selected
                selectedBroker = cmbSelectBroker.Text;

                foreach (DataRow dr in dt.AsEnumerable())
                {
                    if (dr["LoadBroker"].ToString() == selectedBroker)
                    {
                        dr[sendOrResend] = "True";
                        directBillingAmount = directBillingAmount + Convert.ToDouble(dr["LoadInvoiceAmount"].ToString());
                        numberOfSelectedToDetermineBroker++;

                        // first time entry happens here
                        if (selectedBrokerMaster.Where(a => a.broker == selectedBroker).Count() == 0)
                        {
                            // An entry left from the previous broker is removed on the next tick,
                            // because the tick keeps only tracked brokers that still have ticked
                            // rows.
                            selectedBrokerMaster.Add(new selectedBrokerMasterData
                            {
                                broker = selectedBroker,
                                timeSelected = DateTime.Now.Ticks,
                                load_id = Int64.Parse(dr["LoadID"].ToString())
                            });
                        }
                    }
                    else
                    {
                        dr[sendOrResend] = "False";
                    }
                }
                // ToTable builds a new DataTable with the ticked rows first and then the newest
                // loads first. From here on the grid is bound to that copy, not to dt.
                dgvDirectBill.DataSource = new DataView(dt, "LoadID IS NOT NULL", sendOrResend + " DESC,LoadDate DESC", DataViewRowState.CurrentRows).ToTable();

                // do this next to refresh grid view while on the current view selection
                foreach (DataGridViewRow r in dgvDirectBill.Rows)
                {
                    if (!r.IsNewRow)
                    {
                        // Each tick cell is read after the rebind, so this loop styles the rows in
                        // their new order.
                        if (r.Cells[sendOrResend].Value.ToString() == "True")
                        {
                            r.Cells[sendOrResend].Style.BackColor = Color.DarkGreen;
                            r.Cells[sendOrResend].ReadOnly = false;
                        }
                        else
                        {
                            r.Cells[sendOrResend].Style.BackColor = dgvDirectBill.DefaultCellStyle.BackColor;
                            r.Cells[sendOrResend].ReadOnly = true;
                        }
                    }
                }

            }

            lblDirectBillSelectionCounter.Text = string.Format("{0} selected ($ {1})", numberOfSelectedToDetermineBroker, directBillingAmount.ToString("#,##0.00"));
            lblInvoicingBrokerAndAmount.Text = "Invoicing Amount: $ " + directBillingAmount.ToString("#,##0.00") + "\nInvoice To Broker: " + selectedBroker.ToUpper();
        }
        /// <summary>
        /// Runs three queries scoped to the current company. The first gets unsent direct-bill
        /// loads for the main grid, the second gets past statements grouped by statement address,
        /// and the third gets past-statement load details for the hidden grid. It then binds the
        /// three grids and styles the whole form.
        /// </summary>
        private void getDataDirect()
        {
            // loads not sent to factoring, not cancelled and not yet direct billed
            string directBillSelectOmit = "";
            directBillSelectOmit = " AND DirectBillingStatementAddress IS NULL";

            // The company value is escaped because it is concatenated into the SQL text.
            string thisCo = MySqlHelper.EscapeString(Convert.ToString(frmELNEBEX._MC) ?? "");

            double dtSum = 0;
            // Origin_Destination joins Stop1 with the highest non-null stop. For example, Stop1
            // "X" and Stop2 "Y" with Stop3 to Stop12 null give "X TO Y".
            DataTable dt = getData.get_dt("SELECT LoadID,LoadDate,LoadBroker,LoadDriver1 AS Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,CONCAT(Stop1,' TO ',COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS Origin_Destination FROM tblLoads1 WHERE LoadThisCo = '" + thisCo + "' AND doNotFactor IS NOT NULL AND LoadInvoiceAmount > 0 AND Cancelled IS NULL" + directBillSelectOmit + " ORDER BY LoadDate DESC");
            if (!dt.Columns.Contains("Send"))
            {
                // The query returns no Send column, so a bool one is added and starts DBNull on
                // every row, meaning unticked.
                dt.Columns.Add("Send", typeof(bool));
            }
            // One row per statement address, with that statement's broker, date and summed billed
            // and received amounts. IFNULL makes missing amounts count as 0.
            DataTable dtPastDirectBilled = getData.get_dt("SELECT LoadBroker,DirectBillingStatementAddress,DirectBillingDate,SUM(IFNULL(DirectBillingAmount, 0)) AS Billing_Amount,SUM(IFNULL(LoadBrokerAmountReceipt, 0)) AS Received_Amount FROM tblLoads1 WHERE LoadThisCo = '" + thisCo + "' AND doNotFactor IS NOT NULL AND DirectBillingStatementAddress IS NOT NULL AND Cancelled IS NULL GROUP BY DirectBillingStatementAddress ORDER BY DirectBillingDate DESC,LoadBroker ASC");
            // Detail rows for all past statements. The hidden grid holds them only as the source
            // that dgvPriorDirectBill_CellContentClick filters by statement address.
            DataTable dtPastDirectBilledPriorDetail = getData.get_dt("SELECT LoadID,LoadDate,LoadBroker,LoadDriver1 AS Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,CONCAT(Stop1,' TO ',COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS Origin_Destination,DirectBillingDate,DirectBillingStatementAddress FROM tblLoads1 WHERE LoadThisCo = '" + thisCo + "' AND doNotFactor IS NOT NULL AND LoadInvoiceAmount > 0 AND Cancelled IS NULL AND DirectBillingStatementAddress IS NOT NULL ORDER BY LoadDate DESC");
            if (!dt.Columns.Contains("Resend"))
            {
                // Added to the detail table so that a statement copied from it already carries the
                // Resend column.
                dtPastDirectBilledPriorDetail.Columns.Add("Resend", typeof(bool));
            }
            dgvDirectBill.DataSource = dt;
            dgvPriorDirectBill.DataSource = dtPastDirectBilled;
            dgvPriorDirectBillPriorDetail.DataSource = dtPastDirectBilledPriorDetail;

            // The statement address stays in the data, hidden, because a click on the
            // past-statement grid reads it as the key.
            dgvPriorDirectBill.Columns["DirectBillingStatementAddress"].Visible = false;
            dgvPriorDirectBill.Columns["LoadBroker"].HeaderText = "Broker";
            dgvPriorDirectBill.Columns["DirectBillingDate"].HeaderText = "Billing Date";
            dgvPriorDirectBill.Columns["Billing_Amount"].HeaderText = "Billing Amount";
            dgvPriorDirectBill.Columns["DirectBillingDate"].HeaderText = "Billing Date";
            dgvPriorDirectBill.Columns["Received_Amount"].HeaderText = "Received Amount";
            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Format = "C2";
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Format = "C2";
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            BackColor = frmELNEBEX.lightNavy2;
            foreach (Button _button in Controls.OfType<Button>())
            {
                _button.BackColor = frmELNEBEX.lightLightGray;
            }
            foreach (DataGridView _dgv in Controls.OfType<DataGridView>())
            {
                _dgv.BackgroundColor = frmELNEBEX.lightLightGray;
                _dgv.GridColor = Color.SteelBlue;
                _dgv.RowHeadersVisible = false;
                _dgv.EnableHeadersVisualStyles = false;
                _dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                _dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                _dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                _dgv.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
                _dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Without the blank add row at the bottom, every grid row is a data row.
                _dgv.AllowUserToAddRows = false;
                _dgv.ClearSelection();
            }

            dgvPriorDirectBill.Columns["DirectBillingStatementAddress"].Visible = false;
            dgvPriorDirectBill.Columns["DirectBillingDate"].Width = 65;
            dgvPriorDirectBill.Columns["Billing_Amount"].Width = 80;
            dgvPriorDirectBill.Columns["Received_Amount"].Width = 80;
            dgvPriorDirectBill.Columns["LoadBroker"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            dgvDirectBill.Columns["LoadID"].Visible = false;
            dgvDirectBill.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // ordinals, headers and fillWeights are parallel lists: a column's index in ordinals
            // picks its header and weight. Example: Origin_Destination is index 8, which gives
            // "Origin Destination" and fill weight 220.
            List<string> ordinals = "LoadDate,LoadBroker,Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,Origin_Destination,DirectBillingDate".Split(',').ToList();
            List<string> headers = "Date,Broker,Driver,Dispatcher,Load Number,Invoice Number,Invoice Date,Invoice Amount,Origin Destination,Billing Date".Split(',').ToList();
            List<int> fillWeights = new List<int> { 45, 130, 35, 35, 65, 35, 40, 40, 220, 45 };
            List<string> dateColumns = "LoadDate,LoadInvoiceDate,DirectBillingDate".Split(',').ToList();
            List<string> amountColumns = "LoadInvoiceAmount,Billing_Amount,Received_Amount".Split(',').ToList();
            List<string> NarrowColumns = "Driver,LoadDispatcher,LoadInvoiceNumber".Split(',').ToList();

            foreach (DataGridViewColumn col in dgvDirectBill.Columns)
            {
                if (ordinals.Contains(col.Name))
                {
                    if (dgvDirectBill.Columns.Contains(col.Name))
                    {
                        col.HeaderText = headers[ordinals.IndexOf(col.Name)];
                        // Date, amount and narrow columns get a fixed width, and the remaining
                        // listed columns share space by fill weight.
                        if (dateColumns.Contains(col.Name))
                        {
                            col.Width = 65;
                        }
                        else if (amountColumns.Contains(col.Name))
                        {
                            col.Width = 70;
                        }
                        else if (NarrowColumns.Contains(col.Name))
                        {
                            col.Width = 65;
                        }
                        else
                        {
                            col.FillWeight = (float)fillWeights[ordinals.IndexOf(col.Name)];
                        }

                        col.Visible = true;
                        if (col.Name == "LoadInvoiceAmount")
                        {
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            col.DefaultCellStyle.Format = "C2";
                            col.DefaultCellStyle.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                        }
                        if ("Send,Resend".Split(',').ToList().Contains(col.Name))
                        {
                            col.ReadOnly = false;
                        }
                        else
                        {
                            col.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    // Columns not listed in ordinals are hidden, including Send and LoadID. The
                    // tick column is shown again just below.
                    col.Visible = false;
                }
            }


            dgvDirectBill.Columns["LoadNumber"].ReadOnly = true;
            // Only the tick column that exists is shown, and its name is stored for the timer and
            // the label loop.
            if (dgvDirectBill.Columns.Contains("Send"))
            {
                sendOrResendColumn = "Send";
                dgvDirectBill.Columns["Send"].Visible = true;
                dgvDirectBill.Columns["Send"].Width = 60;
                dgvDirectBill.Columns["Send"].DefaultCellStyle.BackColor = Color.Orange;
                dgvDirectBill.Columns["Send"].HeaderText = "Select Send";
            }
            else if (dgvDirectBill.Columns.Contains("Resend"))
            {
                sendOrResendColumn = "Resend";
                dgvDirectBill.Columns["Resend"].Visible = true;
                dgvDirectBill.Columns["Resend"].Width = 60;
                dgvDirectBill.Columns["Resend"].DefaultCellStyle.BackColor = Color.Orange;
                dgvDirectBill.Columns["Resend"].HeaderText = "Select Resend";
            }

            try
            {
               // An unparsable amount makes Sum throw, and dtSum then stays 0.
               dtSum = dt.AsEnumerable().Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()));
            }
           catch 
            {
 
            }

            // Notice text shows the formatted total of all listed invoices and the row count.
            lblDirectBillNotice.Text = string.Format("Direct Bill : {0} ({1})",dtSum.ToString().moneyFormat_to_display(), dt.Rows.Count);




            DataTable dtdb = (DataTable)dgvDirectBill.DataSource;
            long numberTrueSelected = 0;

            List<string> BrokersSelectedTrueCopy = dtdb.AsEnumerable().Where(dr => dr[sendOrResendColumn ?? ""].ToString() == "True").Select(dr => dr["LoadBroker"].ToString()).GroupBy(g => g).Select(g => g.Key).ToList();


            // Freshly added Send values are DBNull, so straight after a load no row matches and
            // the amount label keeps its text. Load sets that label afterwards.
            foreach (string broker in BrokersSelectedTrueCopy)
            {
                DataRow[] rowsSelectedTrueCopy = dtdb.Select("LoadBroker = '" + broker.Replace("'", "''") + "' AND " + sendOrResendColumn + " = 'True'");
                if (rowsSelectedTrueCopy.Count() > numberTrueSelected)
                {
                    double numberTrueSelectedAmount = rowsSelectedTrueCopy.Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()));
                    numberTrueSelected = rowsSelectedTrueCopy.Count();
                    lblInvoicingBrokerAndAmount.Text = "Invoicing Amount: " + numberTrueSelectedAmount.ToString("$ #,##0.00") + "\nInvoice To Broker: " + broker;
                    lblInvoicingBrokerAndAmount.ForeColor = frmELNEBEX.lightLightGrayText;
                }
            }
        }

        /// <summary>
        /// Tracking is cleared before reloading, because every reloaded row starts unticked.
        /// </summary>
        private void btnRefreshThisData_Click(object sender, EventArgs e)
        {
            selectedBrokerMaster = new List<selectedBrokerMasterData> { };
            getDataDirect();
        }

        /// <summary>
        /// Hands the chosen LoadNumber values to the invoice package builder.
        /// </summary>
        private void sendInvoices(List<string> loads)
        {
            SyneRex.BusinessLogic.invoices.createFactoringPackage.createFactoringPackageNew(loads);
        }

        /// <summary>
        /// Works only while a past statement is shown, since only then is a Resend column bound.
        /// </summary>
        private void btnDirectBillResend_Click(object sender, EventArgs e)
        {
            if (!dgvDirectBill.Columns.Contains("Resend"))
            {
                return;
            }

            // LoadNumber of every row ticked for resend.
            List<string> loads = new DataView((DataTable)dgvDirectBill.DataSource, "Resend = True", "", DataViewRowState.CurrentRows).ToTable().AsEnumerable().Cast<DataRow>().Select(dr => dr["LoadNumber"].ToString()).ToList();

            if (loads.Count > 0)
            {
                // Proceeds only when the confirmation dialog reports "Yes" for the typed word.
                if (showAlert.confirmActionWithResponseData("RESEND", "RESEND DIRECT BILL", "Please type 'RESEND' to resend this billing", "Type RESEND in caps here", "", "").answer_ == "Yes")
                {
                    // Shows the processing counter while sending, and the call with empty strings
                    // below closes it.
                    showAlert.getProcessingCounter("Re-Sending Direct Billing Info", "Re-sending, please wait..", 200);
                    sendInvoices(loads);
                    // Reloading rebinds the unsent-load table, so the grid leaves the resend view.
                    getDataDirect();
                    showAlert.getProcessingCounter("", "");

                }
            }
        }

        private void btnDirectBill_Click(object sender, EventArgs e)
        {
            if (!dgvDirectBill.Columns.Contains("Send"))
            {
                return;
            }

            // LoadNumber of every row ticked for sending, which the timer keeps to a single
            // broker.
            List<string> loads = new DataView((DataTable)dgvDirectBill.DataSource, "Send = True", "", DataViewRowState.CurrentRows).ToTable().AsEnumerable().Cast<DataRow>().Select(dr => dr["LoadNumber"].ToString()).ToList();


            if (loads.Count > 0)
            {
                if (showAlert.confirmActionWithResponseData("DIRECT", "DIRECT BILL", "Please type 'DIRECT' to process this billing", "Type DIRECT in caps here", "", "").answer_ == "Yes")
                {
                    showAlert.getProcessingCounter("Sending Direct Billing Info", "Sending, please wait..", 200);
                    sendInvoices(loads);
                    getDataDirect();
                    showAlert.getProcessingCounter("", "");
                }
            }
        }
        /// <summary>
        /// Replaces the main grid with the loads of the clicked past statement, taken from the
        /// hidden detail table, so they can be ticked for resend. The amount label is reset to zero
        /// with broker N/A whatever cell was clicked.
        /// </summary>
        private void dgvPriorDirectBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            lblInvoicingBrokerAndAmount.Text = "Invoicing Amount: " + 0.ToString("$ #,##0.00") + "\nInvoice To Broker: N/A";

            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvPriorDirectBill.Rows[e.RowIndex].IsNewRow)
            {
                // Tracking is cleared because the Resend view does no broker checking.
                selectedBrokerMaster = new List<selectedBrokerMasterData> { };
                double dtSum = 0;
                string addressToSelectPriorDetail = dgvPriorDirectBill["DirectBillingStatementAddress", e.RowIndex].Value.ToString();
                // Selects the detail rows whose statement address matches the clicked row,
                // doubling quotes for the filter literal.
                DataTable dtPriorDirectBill = new DataView((DataTable)dgvPriorDirectBillPriorDetail.DataSource, "DirectBillingStatementAddress = '" + addressToSelectPriorDetail.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows).ToTable();
                // The detail table already holds Resend from getDataDirect, and ToTable carries it
                // over. This only adds it if it is missing.
                if (!dtPriorDirectBill.Columns.Contains("Resend"))
                {
                    dtPriorDirectBill.Columns.Add("Resend", typeof(bool));
                }
                dgvDirectBill.DataSource = dtPriorDirectBill;

                // The same parallel header and width lists as in getDataDirect, applied to the
                // newly bound table.
                List<string> ordinals = "LoadDate,LoadBroker,Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,Origin_Destination,DirectBillingDate".Split(',').ToList();
                List<string> headers = "Date,Broker,Driver,Dispatcher,Load Number,Invoice Number,Invoice Date,Invoice Amount,Origin Destination,Billing Date".Split(',').ToList();
                List<int> fillWeights = new List<int> { 45, 130, 35, 35, 65, 35, 40, 40, 220, 40 };
                List<string> dateColumns = "LoadDate,LoadInvoiceDate,DirectBillingDate".Split(',').ToList();
                List<string> amountColumns = "LoadInvoiceAmount,Billing_Amount".Split(',').ToList();
                List<string> NarrowColumns = "Driver,LoadDispatcher,LoadInvoiceNumber".Split(',').ToList();


                foreach (DataGridViewColumn col in dgvDirectBill.Columns)
                {
                    if (ordinals.Contains(col.Name))
                    {
                        if (dgvDirectBill.Columns.Contains(col.Name))
                        {
                            col.HeaderText = headers[ordinals.IndexOf(col.Name)];
                            if (dateColumns.Contains(col.Name))
                            {
                                col.Width = 65;
                            }
                            else if (amountColumns.Contains(col.Name))
                            {
                                col.Width = 70;
                            }
                            else if (NarrowColumns.Contains(col.Name))
                            {
                                col.Width = 65;
                            }
                            else
                            {
                                col.FillWeight = (float)fillWeights[ordinals.IndexOf(col.Name)];
                            }
                            col.Visible = true;
                        }
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }

                dgvDirectBill.Columns["LoadNumber"].ReadOnly = true;
                if (dgvDirectBill.Columns.Contains("Send"))
                {
                    dgvDirectBill.Columns["Send"].Visible = true;
                    dgvDirectBill.Columns["Send"].Width = 60;
                    dgvDirectBill.Columns["Send"].DefaultCellStyle.BackColor = Color.Orange;
                    dgvDirectBill.Columns["Send"].HeaderText = "Select Send";
                }
                else if (dgvDirectBill.Columns.Contains("Resend"))
                {
                    dgvDirectBill.Columns["Resend"].Visible = true;
                    dgvDirectBill.Columns["Resend"].Width = 60;
                    dgvDirectBill.Columns["Resend"].DefaultCellStyle.BackColor = Color.Orange;
                    dgvDirectBill.Columns["Resend"].HeaderText = "Select Resend";
                }

                try
                {
                    // Unparsable amounts leave dtSum at 0.
                    dtSum = dtPriorDirectBill.AsEnumerable().Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()));
                }
                catch
                {

                }

                // "(Resend)" in the notice marks that the main grid shows a past statement.
                lblDirectBillNotice.Text = string.Format("Direct Bill (Resend) : {0} ({1})", dtSum.ToString().moneyFormat_to_display(), dtPriorDirectBill.Rows.Count);
            }
        }

        private void dgvDirectBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on the LoadNumber cell opens the load. The number goes into the frmELNEBEX
            // fields that frmViewLoad reads.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvDirectBill.Rows[e.RowIndex].IsNewRow && dgvDirectBill.Columns[e.ColumnIndex].Name == "LoadNumber")
            {
                // Both frmELNEBEX fields get the same number, and a blank value opens nothing.
                frmELNEBEX.load_number_for_edit = frmELNEBEX.load_number_to_view = dgvDirectBill["LoadNumber", e.RowIndex].Value.ToString();
                if (!string.IsNullOrWhiteSpace(frmELNEBEX.load_number_for_edit))
                {
                    frmViewLoad fvl = new frmViewLoad();
                    fvl.Show();
                }
            }
        }

        /// <summary>
        /// A click on a Send or Resend cell clears the row highlight, so only the tick colouring
        /// shows.
        /// </summary>
        private void dgvDirectBill_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;

            if (columnIndex > -1 && e.RowIndex > -1 && !dgvDirectBill.Rows[e.RowIndex].IsNewRow)
            {
                string broker = dgvDirectBill["LoadBroker", e.RowIndex].Value.ToString();
                string load_id = dgvDirectBill["LoadID", e.RowIndex].Value.ToString();

                if(dgvDirectBill.Columns[columnIndex].Name == "Send" || dgvDirectBill.Columns[columnIndex].Name == "Resend")
                {
                    dgvDirectBill.ClearSelection();
                }
            }
        }

        /// <summary>
        /// After a tick cell finishes editing, the selection is cleared again for the same reason.
        /// </summary>
        private void dgvDirectBill_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            if (dgvDirectBill.Columns[columnIndex].Name == "Send" || dgvDirectBill.Columns[columnIndex].Name == "Resend")
            {
                dgvDirectBill.ClearSelection();
            }
        }

        /// <summary>
        /// Reticks the rows for the chosen broker with the timer stopped, so a tick cannot run
        /// against a half-updated table. The finally block restarts the timer even when
        /// displaySelected throws.
        /// </summary>
        private void cmbSelectBroker_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                timerDirectBill.Stop();


                // this allows the up down arrows to switch brokers without trowing the changing broker count
                changingDirectBillBroker = true;
                displaySelected();
                changingDirectBillBroker = false;


                // Waits about 1.5 s on a worker thread while the loop below pumps messages, so the
                // form stays responsive while the timer is paused.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += (s, ee) =>
                {
                    System.Threading.Thread.Sleep(1500);
                };
                worker.RunWorkerCompleted += (s, ee) =>
                {
                };
                worker.RunWorkerAsync();

                while (worker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                timerDirectBill.Start();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
