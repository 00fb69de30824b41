using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmFactorAndBroker
    {
        /// <summary>
        /// Builds the window's declared controls: the payments panel (look-up, receipts, load
        /// details and filter tabs on the left, the invoices grid, totals and actions on the
        /// right), the amount-mismatch and processing panels that overlap it, the hidden holder
        /// grids, and the broker-payment upload check.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            timerInvoiceAndFactor = new System.Windows.Forms.Timer(components) { Interval = 1000 };
            timerInvoiceAndFactor.Tick += timerInvoiceAndFactor_Tick;

            SuspendLayout();
            Text = "Factor And Broker Payments";
            ClientSize = new Size(1500, 900);
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmFactorAndBroker_Load;

            tabControl1 = put(new TabControl { Dock = DockStyle.Fill }, this);
            tabPage1 = page(tabControl1, "Factor And Broker Payments");
            tabPage2 = page(tabControl1, "Directories");
            tabPage3 = page(tabControl1, "Broker Payments Check");

            // Three panels share the first tab; their z-order decides which one shows.
            panelFactorAndBrokerPmts = put(new Panel { Dock = DockStyle.Fill }, tabPage1);
            panelDisplayAmountDifferences = put(new Panel { Dock = DockStyle.Fill }, tabPage1);
            panelInvoicingAndFactoringNotice = put(new Panel { Dock = DockStyle.Fill, BackColor = Color.White }, tabPage1);
            txtInvoicingAndFactoring = put(new TextBox { Multiline = true, ReadOnly = true, Font = new Font("Segoe UI", 14) }, panelInvoicingAndFactoringNotice, 400, 300, 600, 120);

            lblDisplayAmountDifferences = put(new Label { AutoSize = true, Font = new Font("Segoe UI", 11, FontStyle.Bold) }, panelDisplayAmountDifferences, 10, 12);
            btnDisplayAmountDifferencesExit = put(new Button { Anchor = AnchorStyles.Top | AnchorStyles.Right }, panelDisplayAmountDifferences, 1360, 6, 110, 30, "Close");
            btnDisplayAmountDifferencesExit.Click += btnDisplayAmountDifferencesExit_Click;
            dgvDisplayAmountDifferences = grid(panelDisplayAmountDifferences, 10, 45, 1460, 780);
            dgvDisplayAmountDifferences.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvDisplayAmountDifferences.CellContentClick += dgvDisplayAmountDifferences_CellContentClick;

            Panel p = panelFactorAndBrokerPmts;
            lblFactorAndBrokerPmts = put(new Label { AutoSize = true, Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.White, Cursor = Cursors.Hand }, p, 10, 6, 0, 0, "FACTOR AND BROKER PAYMENTS");
            lblFactorAndBrokerPmts.Click += btnFactorAndBrokerPmts_Click;
            lblLastReconciledStatement = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 480, 775);
            lblFactoringProcessNotifier = put(new Label { AutoSize = true, ForeColor = Color.OrangeRed }, p, 900, 775);
            lblDataError = put(new Label { AutoSize = true, ForeColor = Color.OrangeRed }, p, 1200, 775);
            pictureBox3 = put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }, p, 440, 4, 28, 28);

            // Left: the factored dates (the code keeps that grid at the left edge) and the four working tabs.
            tabControl3 = put(new TabControl(), p, 110, 40, 360, 340);
            tabPage11 = page(tabControl3, "Look Up");
            tabPage12 = page(tabControl3, "Receipts");
            tabPage13 = page(tabControl3, "Load Details");
            tabPage14 = page(tabControl3, "Filters");

            groupBox14 = box(tabPage11, 5, 5, 340, 85, "Load Numbers");
            label332 = put(new Label { AutoSize = true }, groupBox14, 10, 20, 0, 0, "Loads (e.g. 1001-1005,1010)");
            txtFactoringAndBrokerPmtsLoadNumber = put(new TextBox(), groupBox14, 10, 44, 220, 24);
            btnFactoringAndBrokerPmtsGetLoad = put(new Button(), groupBox14, 240, 40, 90, 30, "Get Loads");
            btnFactoringAndBrokerPmtsGetLoad.Click += btnFactoringAndBrokerPmtsGetLoad_Click;
            lblFactoringAndBrokerPmtsSelectedLoad = put(new Label { AutoSize = true }, tabPage11, 10, 96);
            groupBox15 = box(tabPage11, 5, 120, 340, 100, "Balances By Factored Date");
            label316 = put(new Label { AutoSize = true }, groupBox15, 10, 26, 0, 0, "From");
            dtpFactoringAndBrokerPmtsViewAllBalancesRangeStart = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox15, 50, 22, 115, 24);
            label300 = put(new Label { AutoSize = true }, groupBox15, 175, 26, 0, 0, "To");
            dtpFactoringAndBrokerPmtsViewAllBalancesRangeEnd = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox15, 205, 22, 125, 24);
            btnFactoringAndBrokerPmtsViewAllBalancesRange = put(new Button(), groupBox15, 10, 58, 155, 32, "View Range");
            btnFactoringAndBrokerPmtsViewAllBalancesRange.Click += btnFactoringAndBrokerPmtsViewAllBalancesRange_Click;
            btnFactoringAndBrokerPmtsViewAllBalances = put(new Button(), groupBox15, 175, 58, 155, 32, "View All Balances");
            btnFactoringAndBrokerPmtsViewAllBalances.Click += btnFactoringAndBrokerPmtsViewAllBalances_Click;

            groupBox12 = box(tabPage12, 5, 5, 340, 85, "Factoring Company Receipt");
            label344 = put(new Label { AutoSize = true }, groupBox12, 10, 24, 0, 0, "Receipt Date");
            dtpFactoringAndBrokerPmtsReceiptDateFactor = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox12, 100, 20, 115, 24);
            label379 = put(new Label { AutoSize = true }, groupBox12, 10, 54, 0, 0, "Reserve %");
            txtFactoringAndBrokerPmtsReservePercent = put(new TextBox(), groupBox12, 100, 50, 60, 24);
            btnFactoringAndBrokerPmtsEnterReceiptFactor = put(new Button(), groupBox12, 225, 18, 105, 56, "Enter Factor Receipt");
            btnFactoringAndBrokerPmtsEnterReceiptFactor.Click += btnFactoringAndBrokerPmtsEnterReceiptFactor_Click;
            groupBox11 = box(tabPage12, 5, 95, 340, 60, "Broker Receipt");
            label345 = put(new Label { AutoSize = true }, groupBox11, 10, 26, 0, 0, "Receipt Date");
            dtpFactoringAndBrokerPmtsReceiptDateBroker = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox11, 100, 22, 115, 24);
            btnFactoringAndBrokerPmtsEnterReceiptBroker = put(new Button(), groupBox11, 225, 16, 105, 36, "Enter Broker Receipt");
            btnFactoringAndBrokerPmtsEnterReceiptBroker.Click += btnFactoringAndBrokerPmtsEnterReceiptBroker_Click;
            groupBox9 = box(tabPage12, 5, 160, 340, 60, "Amazon Payments");
            label388 = put(new Label { AutoSize = true }, groupBox9, 10, 26, 0, 0, "Payment Date");
            dtpFactoringAndBrokerPmtsAmazonPmts = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox9, 100, 22, 115, 24);
            btnFactoringAndBrokerPmtsAmazonPmts = put(new Button(), groupBox9, 225, 16, 105, 36, "Amazon Payments");
            btnFactoringAndBrokerPmtsAmazonPmts.Click += btnFactoringAndBrokerPmtsAmazonPmts_Click;
            btnFactoringAndBrokerPmtsAmazonNewLoads = put(new Button { Visible = false }, tabPage12, 5, 225, 160, 28, "Amazon New Loads");
            btnAmazonPriorUploads = put(new Button(), tabPage12, 5, 225, 160, 28, "Prior Amazon Uploads");
            btnAmazonPriorUploads.Click += btnAmazonPriorUploads_Click;
            dgvAmazonPriorUploads = grid(tabPage12, 5, 256, 340, 50);

            tabControl4 = put(new TabControl(), tabPage13, 0, 0, 352, 270);
            tabPage15 = page(tabControl4, "Load");
            tabPage16 = page(tabControl4, "People");
            lblFactorSelectedBrokerName = put(new Label { AutoSize = true, Font = new Font("Segoe UI", 9, FontStyle.Bold) }, tabPage15, 5, 4);
            dgvFactorAmounts = grid(tabPage15, 3, 24, 336, 64);
            dgvFactorStops = grid(tabPage15, 3, 92, 336, 80);
            dgvFactorStops.ReadOnly = false;
            dgvFactorStops.CellDoubleClick += dgvFactorStops_CellContentDoubleClick;
            dgvFactorStops.CellEndEdit += dgvFactorStops_CellEndEdit;
            dgvFactorDocuments = grid(tabPage15, 3, 176, 336, 60);
            dgvFactorDocuments.CellContentClick += dgvFactorDocuments_CellContentClick;
            dgvFactorPeople = grid(tabPage16, 3, 3, 336, 230);
            btnReverseFactoring = put(new Button(), tabPage13, 5, 275, 160, 30, "Reverse Factoring");
            btnReverseFactoring.Click += btnReverseFactoring_Click;
            btnResendDisplayedInvoicesForFactoring = put(new Button(), tabPage13, 175, 275, 170, 30, "Resend For Factoring");
            btnResendDisplayedInvoicesForFactoring.Click += btnResendDisplayedInvoicesForFactoring_Click;

            groupBox8 = box(tabPage14, 5, 5, 340, 115, "Loads By Status And Date");
            comboBox1 = put(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, groupBox8, 10, 20, 320, 28);
            comboBox1.Items.AddRange(new object[] { "Broker - Outstanding", "Factor - Outstanding", "Factor - Outstanding By Factor Date", "Broker - OverPay", "Factor - OverPay", "Broker - ShortPay", "Factor - ShortPay", "Broker - Paid In Full", "Factor - Paid In Full" });
            label32 = put(new Label { AutoSize = true }, groupBox8, 10, 58, 0, 0, "From");
            dateTimePicker1 = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox8, 50, 54, 115, 24);
            label35 = put(new Label { AutoSize = true }, groupBox8, 175, 58, 0, 0, "To");
            dateTimePicker2 = put(new DateTimePicker { Format = DateTimePickerFormat.Short }, groupBox8, 205, 54, 125, 24);
            label36 = put(new Label { AutoSize = true }, groupBox8, 10, 88, 0, 0, "Load dates");
            btnFactoringAndBrokerViewFilteredLoads = put(new Button(), groupBox8, 205, 82, 125, 28, "View Loads");
            btnFactoringAndBrokerViewFilteredLoads.Click += btnFactoringAndBrokerViewFilteredLoads_Click;
            groupBox7 = box(tabPage14, 5, 125, 340, 75, "Invoices By Age");
            label31 = put(new Label { AutoSize = true }, groupBox7, 10, 30, 0, 0, "From");
            textBox7 = put(new TextBox(), groupBox7, 50, 26, 50, 24);
            label33 = put(new Label { AutoSize = true }, groupBox7, 108, 30, 0, 0, "To");
            textBox19 = put(new TextBox(), groupBox7, 135, 26, 50, 24);
            label34 = put(new Label { AutoSize = true }, groupBox7, 190, 30, 0, 0, "days");
            btnFactoringAndBrokerViewFilteredInvoices = put(new Button(), groupBox7, 240, 20, 90, 36, "View");
            btnFactoringAndBrokerViewFilteredInvoices.Click += btnFactoringAndBrokerViewFilteredInvoices_Click;
            groupBox4 = box(tabPage14, 5, 205, 340, 75, "Loads By Broker");
            cmbFactorBrokerSearch = put(new ComboBox(), groupBox4, 10, 26, 220, 28);
            btnFactoringAndBrokerPmtsViewBrokerPmts = put(new Button(), groupBox4, 240, 20, 90, 36, "View");
            btnFactoringAndBrokerPmtsViewBrokerPmts.Click += btnFactoringAndBrokerPmtsViewBrokerPmts_Click;

            dgvFactorAndBrokerPmtsFactoredDates = grid(p, 3, 40, 101, 680);
            dgvFactorAndBrokerPmtsFactoredDates.CellContentClick += DgvFactorAndBrokerPmtsFactoredDates_CellContentClick;

            // Amazon code updates and the four spare boxes are not used by the window's code.
            groupBoxUpdateAmazonCodes = box(p, 110, 390, 360, 130, "Update Amazon Codes");
            groupBoxUpdateAmazonCodes.Visible = false;
            label555 = put(new Label { AutoSize = true }, groupBoxUpdateAmazonCodes, 10, 20);
            label556 = put(new Label { AutoSize = true }, groupBoxUpdateAmazonCodes, 120, 20);
            label557 = put(new Label { AutoSize = true }, groupBoxUpdateAmazonCodes, 230, 20);
            dataGridView14 = grid(groupBoxUpdateAmazonCodes, 10, 40, 240, 80);
            btnUpdateAmazonCodesNow = put(new Button(), groupBoxUpdateAmazonCodes, 260, 40, 90, 30, "Update");
            label562 = put(new Label { AutoSize = true, Visible = false }, p, 110, 800);
            textBox20 = put(new TextBox { Visible = false }, p, 160, 800, 60, 24);
            textBox21 = put(new TextBox { Visible = false }, p, 230, 800, 60, 24);
            textBox22 = put(new TextBox { Visible = false }, p, 300, 800, 60, 24);
            textBox23 = put(new TextBox { Visible = false }, p, 370, 800, 60, 24);

            // Right: the totals (the code keeps that grid at the top), the invoices and the actions.
            dgvFactorAndBrokerPmtsFactoredInvoices = grid(p, 480, 62, 1000, 458);
            dgvFactorAndBrokerPmtsFactoredInvoices.ReadOnly = false;
            dgvFactorAndBrokerPmtsFactoredInvoices.CellContentClick += dgvFactorAndBrokerPmtsFactoredInvoices_CellContentClick;
            dgvFactorAndBrokerPmtsFactoredInvoices.SelectionChanged += dgvFactorAndBrokerPmtsFactoredInvoices_SelectionChanged;
            dgvFactorAndBrokerPmtsFactoredInvoices.Click += dgvFactorAndBrokerPmtsFactoredInvoices_Click;
            dgvFactorAndBrokerPmtsFactoredInvoices.CellValueChanged += dgvFactorAndBrokerPmtsFactoredInvoices_CellValueChanged;
            label57 = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 480, 528);
            label333 = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 600, 528);
            label171 = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 480, 552);
            label216 = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 800, 552);
            label395 = put(new Label { AutoSize = true, ForeColor = Color.White }, p, 1120, 552);
            dgvFactorSummary = grid(p, 480, 2, 1000, 56);
            groupBox13 = box(p, 1100, 585, 380, 75, "Save Receipts");
            groupBox13.ForeColor = Color.White;
            btnFactoringAndBrokerPmtsSaveInfo = put(new Button(), groupBox13, 10, 22, 175, 40, "Save");
            btnFactoringAndBrokerPmtsSaveInfo.Click += btnFactoringAndBrokerPmtsSaveInfo_Click;
            btnFactoringAndBrokerPmtsClearInvoices = put(new Button(), groupBox13, 195, 22, 175, 40, "Clear");
            btnFactoringAndBrokerPmtsClearInvoices.Click += btnFactoringAndBrokerPmtsClearInvoices_Click;
            btnFactoringAndBrokerPmtsNotes = put(new Button(), p, 480, 725, 150, 36, "Notes");
            btnFactoringAndBrokerPmtsNotes.Click += btnFactoringAndBrokerPmtsNotes_Click;
            btnFactorSaveAsExcel = put(new Button(), p, 640, 725, 150, 36, "Save As Excel");
            btnFactorSaveAsExcel.Click += btnFactorSaveAsExcel_Click;
            btnSendPmtReminder = put(new Button(), p, 800, 725, 180, 36, "Payment Reminders");
            btnSendPmtReminder.Click += btnSendPmtReminder_Click;
            btnFactoringAndBrokerPmtsExit = put(new Button(), p, 1330, 725, 150, 36, "Exit");
            btnFactoringAndBrokerPmtsExit.Click += btnFactoringAndBrokerPmtsExit_Click;

            // Directories tab: the people lists, and the holders of every load and document that
            // the look-ups filter.
            label1 = put(new Label { AutoSize = true }, tabPage2, 10, 8, 0, 0, "Drivers");
            dgv_DriversHolder = grid(tabPage2, 10, 28, 470, 380);
            label2 = put(new Label { AutoSize = true }, tabPage2, 500, 8, 0, 0, "Staff");
            dgv_StaffHolder = grid(tabPage2, 500, 28, 470, 380);
            label3 = put(new Label { AutoSize = true }, tabPage2, 990, 8, 0, 0, "Owners");
            dgvDriverSettlementTruckOwnerDirectory = grid(tabPage2, 990, 28, 470, 380);
            label37 = put(new Label { AutoSize = true }, tabPage2, 10, 420, 0, 0, "All Loads");
            dgvFactor_Holder_All_Loads = grid(tabPage2, 10, 440, 720, 380);
            label38 = put(new Label { AutoSize = true }, tabPage2, 750, 420, 0, 0, "All Documents");
            dgvFactor_Holder_All_Documents = grid(tabPage2, 750, 440, 710, 380);

            dataGridView1 = grid(tabPage3, 0, 0, 0, 0);
            dataGridView1.Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

        private static T put<T>(T control, Control parent, int x = 0, int y = 0, int width = 0, int height = 0, string text = null) where T : Control
        {
            if (control.Dock == DockStyle.None)
            {
                control.Location = new Point(x, y);
                if (width > 0) { control.Size = new Size(width, height); }
            }
            if (text != null) { control.Text = text; }
            parent.Controls.Add(control);
            return control;
        }

        private static TabPage page(TabControl tabs, string text)
        {
            TabPage tab = new TabPage(text);
            tabs.TabPages.Add(tab);
            return tab;
        }

        private static GroupBox box(Control parent, int x, int y, int width, int height, string text)
        {
            return put(new GroupBox(), parent, x, y, width, height, text);
        }

        private static DataGridView grid(Control parent, int x, int y, int width, int height)
        {
            return put(new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, ReadOnly = true }, parent, x, y, width, height);
        }
    }
}
