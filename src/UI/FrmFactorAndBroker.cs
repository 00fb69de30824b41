/*
 * Shows the factoring and broker payment picture for the carrier held in frmELNEBEX._MC. The
 * constructor colours the tabs and starts a timer. The Load handler fills the people grids, shows
 * the amount-mismatch panel, runs the setup routines and copies the factor rates into static
 * fields on frmELNEBEX. It then shows today's factored invoices, styles the controls and builds
 * the broker search list, and last runs a background query that compares recorded broker receipts
 * with uploaded broker payments. While the form is open, the timer mirrors
 * frmELNEBEX.processingInvoice into a notice box and closes the form once
 * frmELNEBEX.currentlyChangingCarrier is set. Most state is shared through static members of
 * frmELNEBEX, and every query filters by its _MC value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using System.Collections.Generic;
using SyneRex.BusinessLogic;
using System.Drawing;

namespace SyneRex.UI
{
    public partial class frmFactorAndBroker : Form
    {
        #region declarations

        private long minutesWhileTopMost;
        private int _minute = -1;
        /// <summary>
        /// Supplies factorPercent and factorReserve during Load; each read is wrapped so that a
        /// failing getter leaves "0.00" in the matching frmELNEBEX field instead.
        /// </summary>
        BusinessLogic.companyCarrier.factoringCompany f = new BusinessLogic.companyCarrier.factoringCompany();

        #region items for dgv_factor_full

        /// <summary>
        /// Comma-separated column list of 16 entries, matched by position to
        /// ld_FactorBrokerCaptions and to the columns of getFactorBrokerDT. The 15th entry is the
        /// literal 0, and its caption is "Invoice Age".
        /// </summary>
        private string ld_FactorBroker = $"LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,LoadFactoredDate,LoadFactoredAmount,LoadFactoredAmountFee,LoadFactoredAmountReceipt,LoadFactoredAmountReceiptDate,LoadBroker,LoadBrokerAmountReceipt,LoadBrokerAmountReceiptDate,LoadReserveAmountReceipt,LoadReserveAmountReceiptDate,0,LoadNotes";
        /// <summary>
        /// Captions in the same order as ld_FactorBroker, so entry n of one names entry n of the
        /// other; both hold 16 items.
        /// </summary>
        private List<string> ld_FactorBrokerCaptions = new List<string> {
            "Load Number","Invoice Number","Invoice Date","Invoice Amount","Date Factored","Factored Amount","Factor Fee","Received From Factoring","Date Received","Broker Name","Received From Broker","Date Received","Reserve Amount Received","Date Reserve Received","Invoice Age","Notes"};
        string factorStatementAddress = "";
        private List<int> affectedRows = new List<int>();
        private DataTable displayNotesDT = new DataTable();

        #endregion items for dgv_factor_full

        private double factorReceiptBalance, brokerReceiptBalance;

        private DataTable factorBroker = new DataTable();

        #region form controls

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panelFactorAndBrokerPmts;
        private Button btnFactorSaveAsExcel;
        private Label lblFactoringProcessNotifier;
        private Label label38;
        private DataGridView dgvFactor_Holder_All_Documents;
        private Label label37;
        private DataGridView dgvFactor_Holder_All_Loads;
        private TabControl tabControl3;
        private TabPage tabPage11;
        private GroupBox groupBox15;
        private DateTimePicker dtpFactoringAndBrokerPmtsViewAllBalancesRangeEnd;
        private DateTimePicker dtpFactoringAndBrokerPmtsViewAllBalancesRangeStart;
        private Label label300;
        private Label label316;
        private Button btnFactoringAndBrokerPmtsViewAllBalancesRange;
        private Button btnFactoringAndBrokerPmtsViewAllBalances;
        private Label lblFactoringAndBrokerPmtsSelectedLoad;
        private GroupBox groupBox14;
        private Button btnFactoringAndBrokerPmtsGetLoad;
        private TextBox txtFactoringAndBrokerPmtsLoadNumber;
        private Label label332;
        private TabPage tabPage12;
        private Button btnAmazonPriorUploads;
        private DataGridView dgvAmazonPriorUploads;
        private Button btnFactoringAndBrokerPmtsAmazonNewLoads;
        private GroupBox groupBox12;
        private Label label344;
        private DateTimePicker dtpFactoringAndBrokerPmtsReceiptDateFactor;
        private Button btnFactoringAndBrokerPmtsEnterReceiptFactor;
        private TextBox txtFactoringAndBrokerPmtsReservePercent;
        private Label label379;
        private GroupBox groupBox11;
        private DateTimePicker dtpFactoringAndBrokerPmtsReceiptDateBroker;
        private Label label345;
        private Button btnFactoringAndBrokerPmtsEnterReceiptBroker;
        private GroupBox groupBox9;
        private DateTimePicker dtpFactoringAndBrokerPmtsAmazonPmts;
        private Label label388;
        private Button btnFactoringAndBrokerPmtsAmazonPmts;
        private TabPage tabPage13;
        private TabControl tabControl4;
        private TabPage tabPage15;
        private Label lblFactorSelectedBrokerName;
        private DataGridView dgvFactorDocuments;
        private DataGridView dgvFactorAmounts;
        private DataGridView dgvFactorStops;
        private TabPage tabPage16;
        private DataGridView dgvFactorPeople;
        private Button btnReverseFactoring;
        private Button btnResendDisplayedInvoicesForFactoring;
        private TabPage tabPage14;
        private GroupBox groupBox8;
        private Button btnFactoringAndBrokerViewFilteredLoads;
        private Label label35;
        private Label label36;
        private DateTimePicker dateTimePicker2;
        private Label label32;
        private DateTimePicker dateTimePicker1;
        private GroupBox groupBox7;
        private Button btnFactoringAndBrokerViewFilteredInvoices;
        private Label label31;
        private Label label33;
        private Label label34;
        private TextBox textBox7;
        private TextBox textBox19;
        private GroupBox groupBox4;
        private Button btnFactoringAndBrokerPmtsViewBrokerPmts;
        private ComboBox cmbFactorBrokerSearch;
        private Label label562;
        private TextBox textBox23;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox20;
        private GroupBox groupBoxUpdateAmazonCodes;
        private Label label557;
        private Label label556;
        private DataGridView dataGridView14;
        private Button btnUpdateAmazonCodesNow;
        private Label label555;
        private GroupBox groupBox13;
        private Button btnFactoringAndBrokerPmtsSaveInfo;
        private Button btnFactoringAndBrokerPmtsClearInvoices;
        private DataGridView dgvFactorSummary;
        private Label label395;
        private PictureBox pictureBox3;
        private Label lblDataError;
        private Label label216;
        private Label label171;
        private Label label57;
        private Label label333;
        private Label lblFactorAndBrokerPmts;
        private DataGridView dgvFactorAndBrokerPmtsFactoredInvoices;
        private DataGridView dgvFactorAndBrokerPmtsFactoredDates;
        private Button btnFactoringAndBrokerPmtsNotes;
        private Button btnFactoringAndBrokerPmtsExit;
        private TabPage tabPage2;
        private Panel panelDisplayAmountDifferences;
        private DataGridView dgvDisplayAmountDifferences;
        private Label lblDisplayAmountDifferences;
        private Button btnDisplayAmountDifferencesExit;
        private Panel panelInvoicingAndFactoringNotice;
        private TextBox txtInvoicingAndFactoring;
        private System.Windows.Forms.Timer timerInvoiceAndFactor;
        private Label label3;
        private DataGridView dgvDriverSettlementTruckOwnerDirectory;
        private Label label2;
        private DataGridView dgv_StaffHolder;
        private Label label1;
        private DataGridView dgv_DriversHolder;
        private ComboBox comboBox1;
        private TabPage tabPage3;
        private DataGridView dataGridView1;
        private Button btnSendPmtReminder;
        private Label lblLastReconciledStatement;

        #endregion form controls

        #endregion declarations

        #region frm form_Load & ticker

        /// <summary>
        /// InitializeComponent has to run first, because every line after it uses controls that it
        /// creates.
        /// </summary>
        public frmFactorAndBroker()
        {
            InitializeComponent();
            // Starting the timer here means the notice text and the carrier-change check are
            // running from construction until the form closes.
            timerInvoiceAndFactor.Start();

            #region super back

            // Each tab page takes the form's own back colour, so the pages and the form background
            // look like one surface.
            foreach (TabPage tab in tabControl1.TabPages)
            {
                tab.BackColor = frmELNEBEX.lightNavy2;
            }

            BackColor = frmELNEBEX.lightNavy2;

            #endregion super back

            #region super front

            // The notice panel is pushed behind its siblings so it cannot cover the working
            // panels; Load pushes it back again after raising the payments panel.
            panelInvoicingAndFactoringNotice.SendToBack();

            #endregion super front

            #region super two

            tabControl3.Visible = true;

            #endregion super two
        }

        /// <summary>
        /// The form stays TopMost for the whole of Load and is set back to non-topmost only after
        /// the background report has been bound at the end.
        /// </summary>
        private void frmFactorAndBroker_Load(object sender, EventArgs e)
        {
            TopMost = true;

            #region PeopleDirectoryCheckboxes

            // These three grids receive the drivers, staff and owners rows whose MC_Number equals
            // the current carrier value.
            dgv_DriversHolder.DataSource = getData.get_dt($"SELECT * FROM tblDrivers WHERE MC_Number = '{frmELNEBEX._MC}'");

            dgv_StaffHolder.DataSource = getData.get_dt($"SELECT * FROM tblStaff WHERE MC_Number = '{frmELNEBEX._MC}'");

            dgvDriverSettlementTruckOwnerDirectory.DataSource = getData.get_dt($"SELECT * FROM tblOwners WHERE MC_Number = '{frmELNEBEX._MC}'");

            #endregion PeopleDirectoryCheckboxes

            // Runs before the other setup steps; it raises the mismatch panel only when at least
            // one load differs by more than one unit.
            showDisplayAmountDifferences();

            lblLastReconciledStatement.Text = frmELNEBEX.get_last_reconciled_statement;

            update_Load_Lists();

            factorAndBrokerPmtsSetup();

            #region set labels in top right corner error warning about factor txts filled in correctly

            lblDataError.Text = "";

            #endregion set labels in top right corner error warning about factor txts filled in correctly

            #region getFactorRate and getFactorReserveRate

            // If the factor company object throws on read, the shared rate string falls back to
            // "0.00", so the field is never left without a numeric string.
            try
            {
                frmELNEBEX.getFactorRate = f.factorPercent.ToString();
            }
            catch
            {
                frmELNEBEX.getFactorRate = "0.00";
            }

            try
            {
                frmELNEBEX.getReserveRate = f.factorReserve.ToString();
            }
            catch
            {
                frmELNEBEX.getReserveRate = "0.00";
            }

            #endregion getFactorRate and getFactorReserveRate

            #region show factoring/broker panel

            panelFactorAndBrokerPmts.BorderStyle = BorderStyle.Fixed3D;
            panelFactorAndBrokerPmts.BringToFront();
            panelInvoicingAndFactoringNotice.SendToBack();

            #endregion show factoring/broker panel

            #region show load for today's date

            // Today's factored invoices are shown only if the invoices grid is still empty.
            // AllowUserToAddRows is not turned off until later in this method, so an empty grid
            // can still show one placeholder row, and a count below 2 therefore means no data
            // rows.
            try
            {
                dgvFactorSummary.Visible = true;
                string tdy = DateTime.Now.ToString("yyyy-MM-dd");

                if (dgvFactorAndBrokerPmtsFactoredInvoices.Rows.Count < 2)
                {
                    showFactorAndBroker(tdy, null);
                    // Any exception from setting the picker's Text to the yyyy-MM-dd string is
                    // swallowed, which leaves the picker at its previous value.
                    try { dtpFactoringAndBrokerPmtsReceiptDateFactor.Text = tdy; } catch { }
                }
            }
            catch { }

            #endregion show load for today's date

            List<DataGridView> listofGrids = new List<DataGridView>
            {
                dgvFactorAndBrokerPmtsFactoredInvoices,dgvFactorSummary,dgvFactorAndBrokerPmtsFactoredDates
            };

            // EnableHeadersVisualStyles has to be false, otherwise the system visual style ignores
            // the custom header back colour and font.
            foreach (DataGridView dg in listofGrids)
            {
                dg.EnableHeadersVisualStyles = false;
                dg.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dg.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSlateGray;
            }

            #region Factoring/Broker Loads Tab

            // The grid's DataSource must already be a DataTable that has a LoadBroker column,
            // because the cast and the column lookups below depend on it.
            DataTable dtLoadList = (DataTable)dgvFactor_Holder_All_Loads.DataSource;

            // Rows are sorted by broker text and grouped by that text, keeping only the keys, so
            // each broker name appears once and in sorted order. For example, rows with brokers B,
            // A, B give the items A, B. A row with a null broker turns into an empty string, which
            // becomes one blank item.
            cmbFactorBrokerSearch.Items.AddRange(
                                               dtLoadList.AsEnumerable().OrderBy(dr => dr["LoadBroker"].ToString())
                                                                .Cast<DataRow>().GroupBy(dr => dr["LoadBroker"].ToString(), dr => dr["LoadBroker"].ToString(), (key, g) => key).ToArray()
                                                );

            #endregion Factoring/Broker Loads Tab

            #region controls backcolors forecolors list and fonts
            List<Button> listButton = new List<Button>
            {
                btnFactoringAndBrokerPmtsViewAllBalancesRange,
                btnFactoringAndBrokerPmtsGetLoad,
                btnFactoringAndBrokerPmtsViewAllBalances,
                btnFactoringAndBrokerPmtsNotes,
                btnFactoringAndBrokerPmtsSaveInfo,
                btnFactoringAndBrokerPmtsClearInvoices,
                btnFactorSaveAsExcel,
                btnFactoringAndBrokerPmtsExit,
                btnFactoringAndBrokerPmtsEnterReceiptFactor,
                btnFactoringAndBrokerPmtsEnterReceiptBroker,
                btnFactoringAndBrokerPmtsAmazonPmts,
                btnFactoringAndBrokerPmtsAmazonNewLoads,
                btnAmazonPriorUploads,
                btnResendDisplayedInvoicesForFactoring,
                btnFactoringAndBrokerPmtsViewBrokerPmts,
                btnFactoringAndBrokerViewFilteredInvoices,
                btnFactoringAndBrokerViewFilteredLoads,
                btnDisplayAmountDifferencesExit
            };

            List<Control> listInput = new List<Control>
            {
                dtpFactoringAndBrokerPmtsViewAllBalancesRangeStart,
                dtpFactoringAndBrokerPmtsViewAllBalancesRangeEnd,
                dtpFactoringAndBrokerPmtsReceiptDateFactor,
                dtpFactoringAndBrokerPmtsReceiptDateBroker,
                dtpFactoringAndBrokerPmtsAmazonPmts,
                cmbFactorBrokerSearch,textBox7,textBox19,
                dateTimePicker1,dateTimePicker2,comboBox1
            };

            // Buttons get the navy back colour with light text, and the date pickers, text boxes
            // and combo boxes get the shared input colours.
            foreach (Button b in listButton)
            {
                format.controlBackColorAndForeColor(b, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
            foreach (Control t in listInput)
            {
                format.controlBackColorAndForeColor(t, frmELNEBEX.inputs_BackColor, frmELNEBEX.inputs_ForeColor);
            }

            List<DataGridView> dgvList = new List<DataGridView>
            {
                dgvFactorAndBrokerPmtsFactoredDates,
                dgvFactorAndBrokerPmtsFactoredInvoices,
                dataGridView1
            };

            // Turning off AllowUserToAddRows removes the blank entry row, so these grids show only
            // rows that came from data.
            foreach (DataGridView d in dgvList)
            {
                d.BackgroundColor = Color.LightSkyBlue;
                d.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                d.GridColor = frmELNEBEX.lightLightGrayText;
                d.AllowUserToAddRows = false;
            }

            List<ComboBox> comList = new List<ComboBox>
            {
                comboBox1,cmbFactorBrokerSearch
            };

            foreach (ComboBox c in comList)
            {
                c.Font = new Font("Segoe UI Semibold", 12, FontStyle.Regular);
            }
            #endregion

            #region Union Update Tab Build
                    // Cutoff date for the report: any day in month M becomes day 01 of month M−2,
                    // and in January or February this crosses into the previous year.
                    string to = DateTime.Today.AddMonths(-2).ToString("yyyy-MM-01");
                    // Returns up to 1000 loads that have a broker and a broker receipt date on or
                    // after the cutoff, newest first. Three subqueries take one 'Broker' payment
                    // row for the load from tblBrokerFactoringPmtsMain and return its amount, its
                    // date, and the recorded receipt minus that amount rounded to 2 places. When
                    // no payment row matches, those three columns come back null.
                    string getReport = $@"SELECT LoadDate,LoadNumber,LoadBroker,LoadInvoiceAmount,LoadFactoredAmount,LoadBrokerAmountReceiptDate AS BrokerPaidDate,LoadBrokerAmountReceipt AS BrokerPaid
                                        ,(SELECT pmtAmount FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{frmELNEBEX._MC}' AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker' GROUP BY CONCAT(LoadNumber,pmtAmount) LIMIT 1) AS Upload_BrokerPaid
                                        ,(SELECT Date FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{frmELNEBEX._MC}' AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker' GROUP BY CONCAT(LoadNumber,pmtAmount) LIMIT 1) AS Upload_BrokerPaidDate
                                        ,ROUND((LoadBrokerAmountReceipt - (SELECT pmtAmount FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '{frmELNEBEX._MC}' AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Payer = 'Broker'  GROUP BY CONCAT(LoadNumber,pmtAmount) LIMIT 1)), 2) AS OverPayShortPay FROM tblLoads1 WHERE LoadBroker IS NOT NULL AND LoadThisCo = '{frmELNEBEX._MC}' AND LoadBrokerAmountReceiptDate >= '{to}' ORDER BY LoadBrokerAmountReceiptDate DESC LIMIT 1000";
                    DataTable dtUpdates = new DataTable();
                            // The query runs on a worker thread, and the completion handler, which
                            // touches the grid, runs back on the UI thread that started the
                            // worker.
                            BackgroundWorker bw = new BackgroundWorker();
                            bw.DoWork += (s, ee) =>
                            {
                                dtUpdates = getData.get_dt(getReport);
                };
                            bw.RunWorkerCompleted += (s, ee) =>
                            {                                
                                // The computed Status column labels a positive OverPayShortPay
                                // 'Short' and a negative one 'Over', and leaves zero blank. For
                                // example, a recorded 1000 against an uploaded 950 gives 50, which
                                // is 'Short'. The Contains check prevents a duplicate-name
                                // exception from Columns.Add.
                                if(!dtUpdates.Columns.Contains("Status")) dtUpdates.Columns.Add("Status",typeof(string),"IIF(OverPayShortPay > 0, 'Short',IIF(OverPayShortPay < 0, 'Over',''))");
                                // Rows without a load number are dropped. A descending Status sort
                                // puts 'Short' before 'Over' before blank, and ties are ordered
                                // newest upload date first. ToTable binds the grid to a copy
                                // rather than to dtUpdates.
                                dataGridView1.DataSource = new DataView(dtUpdates, $"NOT LoadNumber IS NULL", "Status DESC, Upload_BrokerPaidDate DESC", DataViewRowState.CurrentRows).ToTable();
                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    // Each money column that is present is right-aligned and shown as currency
                    // with two decimals; a missing column is skipped.
                    foreach(string colName in "LoadInvoiceAmount,LoadFactoredAmount,BrokerPaid,Upload_BrokerPaid,OverPayShortPay".Split(new[] { ',' }).ToList())
                    {
                        if (dataGridView1.Columns.Contains(colName))
                        {
                            dataGridView1.Columns[colName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataGridView1.Columns[colName].DefaultCellStyle.Format = "C2";
                        }
                    }
                };
                            bw.RunWorkerAsync();
                            // Pumping messages here keeps the window painting while the worker
                            // runs, and it holds Load at this point until the worker is no longer
                            // busy, so the TopMost reset below happens after the report has been
                            // bound.
                            while(bw.IsBusy)
                            {
                                Application.DoEvents();
                            }
                #endregion
                TopMost = false;
        }

        /// <summary>
        /// On every tick the shared processing message is copied into the notice box as red text on
        /// white.
        /// </summary>
        private void timerInvoiceAndFactor_Tick(object sender, EventArgs e)
        {
            #region ticker

            txtInvoicingAndFactoring.Text = frmELNEBEX.processingInvoice;
            txtInvoicingAndFactoring.ForeColor = Color.Red;
            txtInvoicingAndFactoring.BackColor = Color.White;

            #endregion ticker

            #region attempt to autoclose

            // Because every grid on this form is filtered by the carrier value, the form closes
            // itself when a carrier switch is under way rather than keep showing the previous
            // carrier's rows.
            if (frmELNEBEX.currentlyChangingCarrier)
            {
                Close();
            }

            #endregion attempt to autoclose
        }

        #endregion frm form_Load & ticker

        #region show MisMatch load amount/invoice amount/factored amount

        /// <summary>
        /// Finds loads whose amounts do not agree and lists them in a highlighted panel. The second
        /// half of the query requires doNotFactor to be null, so loads marked that way are never
        /// compared against their factored amount.
        /// </summary>
        private void showDisplayAmountDifferences()
        {
            // The first branch lists loads whose charge parts (amount, lumper, detention, TONU,
            // other) do not add up to a positive invoice amount, with Difference equal to parts
            // minus invoice. The second branch lists loads with a positive factored amount that
            // differs from the invoice, with Difference equal to invoice minus factored. The
            // Details text differs between the branches, so one load can appear twice, once for
            // each kind.
            DataTable dt = getData.get_dt(@"SELECT LoadNumber,LoadInvoiceAmount,LoadFactoredAmount,LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadOtherTitle1,ROUND((LoadAmount + LoadLumper + LoadDetention + LoadTONU + LoadOther1 - LoadInvoiceAmount),2) AS Difference,'Load Amounts and Invoice Amount' AS Details FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (LoadAmount + LoadLumper + LoadDetention + LoadTONU + LoadOther1) <> LoadInvoiceAmount AND LoadInvoiceAmount > 0" +
" UNION SELECT LoadNumber,LoadInvoiceAmount,LoadFactoredAmount,LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadOtherTitle1,ROUND((LoadInvoiceAmount - LoadFactoredAmount),2) AS Difference,'Factored Amount and Invoice Amount' AS Details FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceAmount <> LoadFactoredAmount AND doNotFactor IS NULL AND LoadFactoredAmount > 0");

            List<string> l2 = new List<string> { "Load Number", "Invoice Amount", "Factored Amount", "Load Amount", "Lumper", "Detention", "TONU", "Other Amount", "Other Title", "Difference", "Details" };

            // Only gaps larger than one unit in either direction are kept. For example, 0.75 is
            // dropped and 1.50 or -3.20 is kept; exactly 1 or -1 is dropped.
            DataTable dt34 = new DataView(dt, "Difference < - 1 OR Difference > 1", "", DataViewRowState.CurrentRows).ToTable();

            dgvDisplayAmountDifferences.DataSource = dt34;

            var count = dt34.Rows.Count;

            // Net total of the kept differences, where signs cancel: +50 and -20 give 30.
            var dispTtl = dt34.AsEnumerable().Select(drr => Convert.ToDouble(drr["Difference"].ToString())).ToList().Sum();

            // The label pluralises by count, so 1 gives "Load" and 0 or 2 give "Loads".
            lblDisplayAmountDifferences.Text = string.Format("MisMatch Between Load Amounts OR Invoice Amounts OR Factored Amounts - {0} Load{1}" +
                " Net Difference: {2}", count, (count == 1 ? "" : "s"), SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(dispTtl.ToString()));
            lblDisplayAmountDifferences.ForeColor = Color.Black;

            // These are the column positions of the seven money fields and Difference in the
            // query's select order. Position 0 is LoadNumber and position 8 is the text field
            // LoadOtherTitle1, so both are left out.
            List<int> DecimalPlaces1 = new List<int>();

            DecimalPlaces1.Add(1);
            DecimalPlaces1.Add(2);
            DecimalPlaces1.Add(3);
            DecimalPlaces1.Add(4);
            DecimalPlaces1.Add(5);
            DecimalPlaces1.Add(6);
            DecimalPlaces1.Add(7);
            DecimalPlaces1.Add(9);

            foreach (int i in DecimalPlaces1)
            {
                // Each index is styled on its own, so if a column is missing at one position, only
                // that column is skipped.
                try
                {
                    dgvDisplayAmountDifferences.Columns[i].DefaultCellStyle.Format = "C2";
                    dgvDisplayAmountDifferences.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvDisplayAmountDifferences.Columns[i].Width = 78;
                    dgvDisplayAmountDifferences.Columns[i].DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
                }
                catch { }
            }

            for (int i = 0; i < l2.Count; i++)
            {
                if (dgvDisplayAmountDifferences.Columns.Contains(l2[i]))
                {
                    dgvDisplayAmountDifferences.Columns[i].HeaderText = l2[i].Replace(" ", "\n");
                }
            }

            try
            {
                panelDisplayAmountDifferences.BackColor = Color.Orange;
            }
            catch
            {
            }

            // Alternating rows are shaded to make the wide rows easier to follow.
            dgvDisplayAmountDifferences.AlternatingRowsDefaultCellStyle.BackColor = Color.FromName("AliceBlue");

            if (dgvDisplayAmountDifferences.Columns.Contains("LoadNumber"))
            {
                dgvDisplayAmountDifferences.Columns["LoadNumber"].Width = 120;
            }

            if (dgvDisplayAmountDifferences.Columns.Contains("LoadOtherTitle1"))
            {
                dgvDisplayAmountDifferences.Columns["LoadOtherTitle1"].Width = 150;
            }

            if (dgvDisplayAmountDifferences.Columns.Contains("Details"))
            {
                dgvDisplayAmountDifferences.Columns["Details"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            if (dgvDisplayAmountDifferences.Columns.Contains("LoadNumber"))
            {
                dgvDisplayAmountDifferences.Columns["LoadNumber"].DefaultCellStyle.Padding = new Padding(5, 0, 0, 0);
            }
            if (dgvDisplayAmountDifferences.Columns.Contains("Details"))
            {
                dgvDisplayAmountDifferences.Columns["Details"].DefaultCellStyle.Padding = new Padding(5, 0, 0, 0);
            }
            // The sign of Difference shows the direction of the gap. For the first kind, a
            // negative value means the invoice exceeds the charge parts; for the second kind, it
            // means the factored amount exceeds the invoice. Negative values are shown red on
            // white and positive values green, with the LoadNumber cell coloured to match.
            foreach (DataGridViewRow dgvR in dgvDisplayAmountDifferences.Rows)
            {
                if (!dgvR.IsNewRow)
                {
                    if (Convert.ToDouble(dgvR.Cells["Difference"].Value) < 0)
                    {
                        try
                        {
                            dgvR.Cells["Difference"].Style.BackColor = Color.Red;
                            dgvR.Cells["Difference"].Style.ForeColor = Color.White;
                            dgvR.Cells["LoadNumber"].Style.BackColor = Color.Red;
                            dgvR.Cells["LoadNumber"].Style.ForeColor = Color.White;
                        }
                        catch
                        {
                        }
                    }
                    else if (Convert.ToDouble(dgvR.Cells["Difference"].Value) > 0)
                    {
                        try
                        {
                            dgvR.Cells["Difference"].Style.BackColor = Color.LightGreen;
                            dgvR.Cells["Difference"].Style.ForeColor = Color.Black;
                            dgvR.Cells["LoadNumber"].Style.BackColor = Color.LightGreen;
                            dgvR.Cells["LoadNumber"].Style.ForeColor = Color.Black;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // The panel is raised only when some load passed the filter; if none did, its position
            // is left as it was.
            if (dt34.Rows.Count>0)
            {
                panelDisplayAmountDifferences.BringToFront();
            }
        }

        /// <summary>
        /// Only hides the panel behind its siblings; the grid and label keep their data.
        /// </summary>
        private void btnDisplayAmountDifferencesExit_Click(object sender, EventArgs e)
        {
            panelDisplayAmountDifferences.SendToBack();
        }

        #endregion show MisMatch load amount/invoice amount/factored amount

        #region updated factorBroker structure

        /// <summary>
        /// Each call returns a new, empty table with 16 typed columns in the same order as
        /// ld_FactorBroker and its captions. The factoring, broker and reserve dates are typed as
        /// DateTime, while InvoiceDate is kept as a string, and Invoice_Age is a double to hold the
        /// result of invoiceAge.
        /// </summary>
        private DataTable getFactorBrokerDT()
        {
            return new DataTable
            {
                Columns =
                    {
                        { "LoadNumber", typeof(string) },
                        { "InvoiceNumber", typeof(string) },
                        { "InvoiceDate", typeof(string) },
                        { "InvoiceAmount", typeof(double) },
                        { "FactoredDate", typeof(DateTime) },
                        { "FactoredAmount", typeof(double) },
                        { "FactorFeeAmount", typeof(double) },
                        { "FundedAmount_Factoring", typeof(double) },
                        { "FundedDate_Factoring", typeof(DateTime) },
                        { "BrokerName", typeof(string) },
                        { "FundedAmount_Broker", typeof(double) },
                        { "FundedDate_Broker", typeof(DateTime) },
                        { "FundedAmount_Reserve", typeof(double) },
                        { "FundedDate_Reserve", typeof(DateTime) },
                        { "Invoice_Age", typeof(double) },
                        { "Notes", typeof(string) },
                    }
            };
        }

        #endregion updated factorBroker structure

        #region modify the string for a pre-set "page range" to figure what is included in the page range

        /// <summary>
        /// Passes the trimmed box text to PageRange and splits the result on commas into a list. If
        /// Split throws, for example on a null result, the exception is swallowed and the list
        /// comes back empty. An empty result string gives a one-item list holding an empty string,
        /// because String.Split returns one element for input that has no separator.
        /// </summary>
        private List<string> loadListToQuery(TextBox srcTextBox)
        {
            List<string> tmpA = new List<string>();
            // ManageDocuments.PageRange returns a string in the "page-range" syntax
            string modifiedPageRangeString = SyneRex.BusinessLogic.formats.ManageDocuments.PageRange(srcTextBox.Text.Trim());
            try
            {
                tmpA = (modifiedPageRangeString.Split(new[] { ',' })).ToList(); // convert to easily accessible List
            }
            catch {  }
            return tmpA;
        }

        #endregion modify the string for a pre-set "page range" to figure what is included in the page range

        #region invoiceAge in days - using two typed datetimes (string typed by user in "yyyy-MM-dd" syntax)
        /// <summary>
        /// Returns the end date minus the start date in days, with any fractional part from
        /// time-of-day kept. For example, the 1st to the 31st of the same month gives 30.0. It is
        /// negative when the end is earlier than the start, and a string that cannot be parsed
        /// throws, since nothing here catches the exception.
        /// </summary>
        private double invoiceAge(string startDate, string endDate)
        {
            var pHorizon = DateTime.Parse(endDate) - DateTime.Parse(startDate);
            return pHorizon.TotalDays;
        }
        #endregion
    }
}
