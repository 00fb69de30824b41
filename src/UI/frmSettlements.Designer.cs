using System.Drawing;

namespace SyneRex.UI
{
    public partial class frmSettlements : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettlements));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDriverSettlement2 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewAllLoadsAllExpensesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recurringExpensesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1099ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLoadsNotFactored = new System.Windows.Forms.Panel();
            this.btnNotFactoredClose = new System.Windows.Forms.Button();
            this.dgvLoadsNotYetFactored = new System.Windows.Forms.DataGridView();
            this.lblLoadsNotYetFactored = new System.Windows.Forms.Label();
            this.btnGetEditLoads = new System.Windows.Forms.Button();
            this.lblTruckNumberSettle2 = new System.Windows.Forms.Label();
            this.lblDriverNumberSettle2 = new System.Windows.Forms.Label();
            this.lblDriverSettleDelete2 = new System.Windows.Forms.Label();
            this.btnDriverSettleDelete2 = new System.Windows.Forms.Button();
            this.btnCalculateLoanPayments = new System.Windows.Forms.Button();
            this.groupBoxDriverSettleDates = new System.Windows.Forms.GroupBox();
            this.dtpDriverSettleEndDate = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.dtpDriverSettleStartDate = new System.Windows.Forms.DateTimePicker();
            this.groupBoxEditDriverPercentage = new System.Windows.Forms.GroupBox();
            this.checkBoxUpdateSelectedLoadsOnly = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtDriverNumber = new System.Windows.Forms.TextBox();
            this.txtPercentage = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.btnUpdatePercentages = new System.Windows.Forms.Button();
            this.groupBoxDriverSettleMenu = new System.Windows.Forms.GroupBox();
            this.btnViewDepositBalance2 = new System.Windows.Forms.Button();
            this.btnDriverSettlementFinalize = new System.Windows.Forms.Button();
            this.btnMarkExpenseSettled = new System.Windows.Forms.Button();
            this.btnMarkLoadSettled = new System.Windows.Forms.Button();
            this.btnEditDriverPercentage = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnMaintainSettlements = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.btnDriverSettlementView = new System.Windows.Forms.Button();
            this.btnDriverSettlementDraft = new System.Windows.Forms.Button();
            this.btnSettleTransferExpensesToOwner2 = new System.Windows.Forms.Button();
            this.btnAddNewExpense = new System.Windows.Forms.Button();
            this.dgvRecurringExpenses = new System.Windows.Forms.DataGridView();
            this.dgvNameSearch2 = new System.Windows.Forms.DataGridView();
            this.txtSettleDriver2 = new System.Windows.Forms.TextBox();
            this.btnMarkAsSettled = new System.Windows.Forms.Button();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.btnGetSettlement = new System.Windows.Forms.Button();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.dgvDriverCards = new System.Windows.Forms.DataGridView();
            this.dgvDriverPreview = new System.Windows.Forms.DataGridView();
            this.dgvDriverStatements = new System.Windows.Forms.DataGridView();
            this.dgvDriverExpenses = new System.Windows.Forms.DataGridView();
            this.dgvDriverLoads2 = new System.Windows.Forms.DataGridView();
            this.tabPageDispatcherSettlement = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.lblDispatcherNumberSettle = new System.Windows.Forms.Label();
            this.lblDispatcherSettleDelete = new System.Windows.Forms.Label();
            this.btnDispatcherSettleDelete = new System.Windows.Forms.Button();
            this.dgvNameSearchDispatcher = new System.Windows.Forms.DataGridView();
            this.btnGetDispatcher = new System.Windows.Forms.Button();
            this.richTextBoxDispatcherSearchDirectory = new System.Windows.Forms.RichTextBox();
            this.txtSettleDispatcher = new System.Windows.Forms.TextBox();
            this.dtpDispatcherSettleEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDispatcherSettleStartDate = new System.Windows.Forms.DateTimePicker();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSettleDispatcherAddEditDeleteExpenses = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.btnSettleNotesDispatcher = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.txtDispatcherSettlePercentage = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBoxDispatcherSettleStatements = new System.Windows.Forms.GroupBox();
            this.listViewDispatcherSettleStatements = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbSettleDispatcherEmailFrom = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.btnSettleDispatcherPreviewNoEmail = new System.Windows.Forms.Button();
            this.btnSettleDispatcherPreview = new System.Windows.Forms.Button();
            this.btnSettleDispatcherFinalize = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbSettleDispatcher = new System.Windows.Forms.ComboBox();
            this.groupBoxDispatcherSettleExpenses = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.listViewDispatcherSettleExpenses = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.btnDispatcherSettleExpensesClearAll = new System.Windows.Forms.Button();
            this.btnDispatcherSettleExpensesSelectAll = new System.Windows.Forms.Button();
            this.groupBoxDispatcherSettleLoads = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.listViewDispatcherSettleLoads = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btnEditLoadsDispatcher = new System.Windows.Forms.Button();
            this.btnDispatcherSettleLoadsClearAll = new System.Windows.Forms.Button();
            this.btnDispatcherSettleLoadsSelectAll = new System.Windows.Forms.Button();
            this.tabPageOwnerSettlement = new System.Windows.Forms.TabPage();
            this.label53 = new System.Windows.Forms.Label();
            this.lblOwnerNumberSettle = new System.Windows.Forms.Label();
            this.lblOwnerSettleDelete = new System.Windows.Forms.Label();
            this.btnOwnerSettleDelete = new System.Windows.Forms.Button();
            this.dgvNameSearchOwner = new System.Windows.Forms.DataGridView();
            this.btnGetOwner = new System.Windows.Forms.Button();
            this.txtSettleOwner = new System.Windows.Forms.TextBox();
            this.dtpOwnerSettleEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpOwnerSettleStartDate = new System.Windows.Forms.DateTimePicker();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.btnSettleOwnerAddEditDeleteExpenses = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnSettleNotesOwner = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBoxOwnerSettleStatements = new System.Windows.Forms.GroupBox();
            this.listViewOwnerSettleStatements = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.button11 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.richTextBoxOwnerSearchDirectory = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmbSettleOwnerEmailFrom = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.btnSettleOwnerPreviewNoEmail = new System.Windows.Forms.Button();
            this.btnSettleOwnerPreview = new System.Windows.Forms.Button();
            this.btnSettleOwnerFinalize = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbSettleOwner = new System.Windows.Forms.ComboBox();
            this.groupBoxOwnerSettleExpenses = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.listViewOwnerSettleExpenses = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.btnOwnerSettleExpensesClearAll = new System.Windows.Forms.Button();
            this.btnOwnerSettleExpensesSelectAll = new System.Windows.Forms.Button();
            this.groupBoxOwnerSettleLoads = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.listViewOwnerSettleLoads = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.button27 = new System.Windows.Forms.Button();
            this.btnOwnerSettleLoadsClearAll = new System.Windows.Forms.Button();
            this.btnOwnerSettleLoadsSelectAll = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvAll_Owners = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvAll_Trucks = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvAll_Loads = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.dgvDriverAdjust = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvDriverIFTA = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvDriverNotes = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvDriverLoads = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvDriverExps = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvDriverDocs = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvDrivers = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvDispatcherNotes = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.dgvDispatcherLoads = new System.Windows.Forms.DataGridView();
            this.label15 = new System.Windows.Forms.Label();
            this.dgvDispatcherExps = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this.dgvDispatcherDocs = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.dgvDispatchers = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvOwnerDriverSettlements = new System.Windows.Forms.DataGridView();
            this.label39 = new System.Windows.Forms.Label();
            this.dgvOwnerNotes = new System.Windows.Forms.DataGridView();
            this.label19 = new System.Windows.Forms.Label();
            this.dgvOwnerExps = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.dgvOwnerDocs = new System.Windows.Forms.DataGridView();
            this.label21 = new System.Windows.Forms.Label();
            this.dgvOwners = new System.Windows.Forms.DataGridView();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.btnPreviewAllSettlements = new System.Windows.Forms.Button();
            this.tabPageDriverSettlement = new System.Windows.Forms.TabPage();
            this.panelLogAnalysis = new System.Windows.Forms.Panel();
            this.dgvExtraDriverInputs = new System.Windows.Forms.DataGridView();
            this.label51 = new System.Windows.Forms.Label();
            this.dgvDisconnects = new System.Windows.Forms.DataGridView();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dgvSafetyDrivingPeriodsSelected = new System.Windows.Forms.DataGridView();
            this.lblLogBookTitleAndDates = new System.Windows.Forms.Label();
            this.btnCloseLogAnalysis = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblTruckNumberSettle = new System.Windows.Forms.Label();
            this.btnViewDepositBalance = new System.Windows.Forms.Button();
            this.lblDriverNumberSettle = new System.Windows.Forms.Label();
            this.lblDriverSettleDelete = new System.Windows.Forms.Label();
            this.btnSettleRemoveAdjustments = new System.Windows.Forms.Button();
            this.btnSettleDriverSettleAll = new System.Windows.Forms.Button();
            this.dgvNameSearch = new System.Windows.Forms.DataGridView();
            this.btnDriverSettleDelete = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRemoveCard = new System.Windows.Forms.Button();
            this.btnAssignCard = new System.Windows.Forms.Button();
            this.cmbRemoveCard = new System.Windows.Forms.ComboBox();
            this.cmbAssignCard = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.dgvDriverAssignedCards = new System.Windows.Forms.DataGridView();
            this.label47 = new System.Windows.Forms.Label();
            this.btnSettleLoans = new System.Windows.Forms.Button();
            this.btnSettleDriverDeleteExpensesBulk = new System.Windows.Forms.Button();
            this.btnGetDriver = new System.Windows.Forms.Button();
            this.richTextBoxDriverSearchDirectory = new System.Windows.Forms.RichTextBox();
            this.txtSettleDriver = new System.Windows.Forms.TextBox();
            this.lblDriverSettleOwnerNumberTruckNumber = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.checkBoxExcludeTransactionFees = new System.Windows.Forms.CheckBox();
            this.btnSettleDriverAddEditDeleteExpenses = new System.Windows.Forms.Button();
            this.btnSettleNotes = new System.Windows.Forms.Button();
            this.txtSettleDriverStatementNumber = new System.Windows.Forms.TextBox();
            this.lblSettleDriverStatementNumber = new System.Windows.Forms.Label();
            this.btnSettleViewAllLoadsAllExpenses = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.cmbSettleDriverEmailFrom = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.btnSettlePreviewNoEmail = new System.Windows.Forms.Button();
            this.btnSettleTransferExpensesToOwner = new System.Windows.Forms.Button();
            this.btnSettlePreview = new System.Windows.Forms.Button();
            this.btnSettleFinalize = new System.Windows.Forms.Button();
            this.dgvSettlementSummary = new System.Windows.Forms.DataGridView();
            this.dtpSettlementEndDate1 = new System.Windows.Forms.DateTimePicker();
            this.dtpSettlementStartDate1 = new System.Windows.Forms.DateTimePicker();
            this.label312 = new System.Windows.Forms.Label();
            this.label311 = new System.Windows.Forms.Label();
            this.groupBoxDriverSettleStatements = new System.Windows.Forms.GroupBox();
            this.listViewDriverSettleStatements = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSettlementViewPrior = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSettleDriver = new System.Windows.Forms.ComboBox();
            this.groupBoxDriverSettleExpenses = new System.Windows.Forms.GroupBox();
            this.lblDriverSettleRefunds = new System.Windows.Forms.Label();
            this.lblDriverSettleDeductions = new System.Windows.Forms.Label();
            this.listViewDriverSettleExpenses = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ExpenseOrDeduction = new System.Windows.Forms.ColumnHeader();
            this.EntryID = new System.Windows.Forms.ColumnHeader();
            this.btnDriverSettleExpensesClearAll = new System.Windows.Forms.Button();
            this.btnDriverSettleExpensesSelectAll = new System.Windows.Forms.Button();
            this.groupBoxDriverSettleLoads = new System.Windows.Forms.GroupBox();
            this.lblDriverSettleGrossLoads = new System.Windows.Forms.Label();
            this.lblDriverSettleNetToDriver = new System.Windows.Forms.Label();
            this.listViewDriverSettleLoads = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnDriverSettleLoadsEditLoads = new System.Windows.Forms.Button();
            this.btnDriverSettleLoadsClearAll = new System.Windows.Forms.Button();
            this.btnDriverSettleLoadsSelectAll = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.panelSettlementNotice = new System.Windows.Forms.Panel();
            this.txtSettlementNotice = new System.Windows.Forms.TextBox();
            this.toolTipSettlements = new System.Windows.Forms.ToolTip(this.components);
            this.timerSettlement = new System.Windows.Forms.Timer(this.components);
            this.checkBoxOverride = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPageDriverSettlement2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelLoadsNotFactored.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadsNotYetFactored)).BeginInit();
            this.groupBoxDriverSettleDates.SuspendLayout();
            this.groupBoxEditDriverPercentage.SuspendLayout();
            this.groupBoxDriverSettleMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecurringExpenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverStatements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverLoads2)).BeginInit();
            this.tabPageDispatcherSettlement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearchDispatcher)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBoxDispatcherSettleStatements.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxDispatcherSettleExpenses.SuspendLayout();
            this.groupBoxDispatcherSettleLoads.SuspendLayout();
            this.tabPageOwnerSettlement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearchOwner)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBoxOwnerSettleStatements.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBoxOwnerSettleExpenses.SuspendLayout();
            this.groupBoxOwnerSettleLoads.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Owners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Trucks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Loads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverIFTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherExps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatchers)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerDriverSettlements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerExps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPageDriverSettlement.SuspendLayout();
            this.panelLogAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraDriverInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisconnects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafetyDrivingPeriodsSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearch)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverAssignedCards)).BeginInit();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlementSummary)).BeginInit();
            this.groupBoxDriverSettleStatements.SuspendLayout();
            this.groupBoxDriverSettleExpenses.SuspendLayout();
            this.groupBoxDriverSettleLoads.SuspendLayout();
            this.panelSettlementNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPageDriverSettlement2);
            this.tabControl1.Controls.Add(this.tabPageDispatcherSettlement);
            this.tabControl1.Controls.Add(this.tabPageOwnerSettlement);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageDriverSettlement);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1451, 882);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPageDriverSettlement2
            // 
            this.tabPageDriverSettlement2.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPageDriverSettlement2.Controls.Add(this.panelLoadsNotFactored);
            this.tabPageDriverSettlement2.Controls.Add(this.btnGetEditLoads);
            this.tabPageDriverSettlement2.Controls.Add(this.lblTruckNumberSettle2);
            this.tabPageDriverSettlement2.Controls.Add(this.lblDriverNumberSettle2);
            this.tabPageDriverSettlement2.Controls.Add(this.lblDriverSettleDelete2);
            this.tabPageDriverSettlement2.Controls.Add(this.btnDriverSettleDelete2);
            this.tabPageDriverSettlement2.Controls.Add(this.btnCalculateLoanPayments);
            this.tabPageDriverSettlement2.Controls.Add(this.groupBoxDriverSettleDates);
            this.tabPageDriverSettlement2.Controls.Add(this.groupBoxEditDriverPercentage);
            this.tabPageDriverSettlement2.Controls.Add(this.groupBoxDriverSettleMenu);
            this.tabPageDriverSettlement2.Controls.Add(this.btnSettleTransferExpensesToOwner2);
            this.tabPageDriverSettlement2.Controls.Add(this.btnAddNewExpense);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvRecurringExpenses);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvNameSearch2);
            this.tabPageDriverSettlement2.Controls.Add(this.txtSettleDriver2);
            this.tabPageDriverSettlement2.Controls.Add(this.btnMarkAsSettled);
            this.tabPageDriverSettlement2.Controls.Add(this.comboBox27);
            this.tabPageDriverSettlement2.Controls.Add(this.textBox13);
            this.tabPageDriverSettlement2.Controls.Add(this.label52);
            this.tabPageDriverSettlement2.Controls.Add(this.label54);
            this.tabPageDriverSettlement2.Controls.Add(this.btnGetSettlement);
            this.tabPageDriverSettlement2.Controls.Add(this.comboBox26);
            this.tabPageDriverSettlement2.Controls.Add(this.comboBox25);
            this.tabPageDriverSettlement2.Controls.Add(this.label55);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvDriverCards);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvDriverPreview);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvDriverStatements);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvDriverExpenses);
            this.tabPageDriverSettlement2.Controls.Add(this.dgvDriverLoads2);
            this.tabPageDriverSettlement2.Location = new System.Drawing.Point(4, 29);
            this.tabPageDriverSettlement2.Name = "tabPageDriverSettlement2";
            this.tabPageDriverSettlement2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDriverSettlement2.Size = new System.Drawing.Size(1443, 849);
            this.tabPageDriverSettlement2.TabIndex = 4;
            this.tabPageDriverSettlement2.Text = "Driver Settlement   ";
            this.tabPageDriverSettlement2.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewAllLoadsAllExpensesToolStripMenuItem,
            this.recurringExpensesToolStripMenuItem,
            this.form1099ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(232, 70);
            // 
            // viewAllLoadsAllExpensesToolStripMenuItem
            // 
            this.viewAllLoadsAllExpensesToolStripMenuItem.Name = "viewAllLoadsAllExpensesToolStripMenuItem";
            this.viewAllLoadsAllExpensesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.viewAllLoadsAllExpensesToolStripMenuItem.Text = "View All Loads && All Expenses";
            this.viewAllLoadsAllExpensesToolStripMenuItem.Click += new System.EventHandler(this.viewAllLoadsAllExpensesToolStripMenuItem_Click);
            // 
            // recurringExpensesToolStripMenuItem
            // 
            this.recurringExpensesToolStripMenuItem.Name = "recurringExpensesToolStripMenuItem";
            this.recurringExpensesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.recurringExpensesToolStripMenuItem.Text = "Recurring Expenses";
            this.recurringExpensesToolStripMenuItem.Click += new System.EventHandler(this.recurringExpensesToolStripMenuItem_Click);
            // 
            // form1099ToolStripMenuItem
            // 
            this.form1099ToolStripMenuItem.Name = "form1099ToolStripMenuItem";
            this.form1099ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.form1099ToolStripMenuItem.Text = "Form 1099";
            this.form1099ToolStripMenuItem.Click += new System.EventHandler(this.form1099ToolStripMenuItem_Click);
            // 
            // panelLoadsNotFactored
            // 
            this.panelLoadsNotFactored.Controls.Add(this.checkBoxOverride);
            this.panelLoadsNotFactored.Controls.Add(this.btnNotFactoredClose);
            this.panelLoadsNotFactored.Controls.Add(this.dgvLoadsNotYetFactored);
            this.panelLoadsNotFactored.Controls.Add(this.lblLoadsNotYetFactored);
            this.panelLoadsNotFactored.Location = new System.Drawing.Point(556, 178);
            this.panelLoadsNotFactored.Name = "panelLoadsNotFactored";
            this.panelLoadsNotFactored.Size = new System.Drawing.Size(728, 206);
            this.panelLoadsNotFactored.TabIndex = 462;
            this.panelLoadsNotFactored.Visible = false;
            // 
            // btnNotFactoredClose
            // 
            this.btnNotFactoredClose.Location = new System.Drawing.Point(650, 173);
            this.btnNotFactoredClose.Name = "btnNotFactoredClose";
            this.btnNotFactoredClose.Size = new System.Drawing.Size(75, 27);
            this.btnNotFactoredClose.TabIndex = 2;
            this.btnNotFactoredClose.Text = "Close";
            this.btnNotFactoredClose.UseVisualStyleBackColor = true;
            this.btnNotFactoredClose.Click += new System.EventHandler(this.btnNotFactoredClose_Click);
            // 
            // dgvLoadsNotYetFactored
            // 
            this.dgvLoadsNotYetFactored.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadsNotYetFactored.Location = new System.Drawing.Point(3, 49);
            this.dgvLoadsNotYetFactored.Name = "dgvLoadsNotYetFactored";
            this.dgvLoadsNotYetFactored.Size = new System.Drawing.Size(722, 118);
            this.dgvLoadsNotYetFactored.TabIndex = 1;
            // 
            // lblLoadsNotYetFactored
            // 
            this.lblLoadsNotYetFactored.AutoSize = true;
            this.lblLoadsNotYetFactored.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblLoadsNotYetFactored.Location = new System.Drawing.Point(176, 20);
            this.lblLoadsNotYetFactored.Name = "lblLoadsNotYetFactored";
            this.lblLoadsNotYetFactored.Size = new System.Drawing.Size(308, 25);
            this.lblLoadsNotYetFactored.TabIndex = 0;
            this.lblLoadsNotYetFactored.Text = "Loads Excluded: Not Yet Factored";
            // 
            // btnGetEditLoads
            // 
            this.btnGetEditLoads.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnGetEditLoads.Location = new System.Drawing.Point(674, 703);
            this.btnGetEditLoads.Name = "btnGetEditLoads";
            this.btnGetEditLoads.Size = new System.Drawing.Size(182, 30);
            this.btnGetEditLoads.TabIndex = 461;
            this.btnGetEditLoads.Text = "Edit Loads";
            this.btnGetEditLoads.UseVisualStyleBackColor = true;
            this.btnGetEditLoads.Click += new System.EventHandler(this.btnGetEditLoads_Click);
            // 
            // lblTruckNumberSettle2
            // 
            this.lblTruckNumberSettle2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblTruckNumberSettle2.AutoSize = true;
            this.lblTruckNumberSettle2.Location = new System.Drawing.Point(526, 695);
            this.lblTruckNumberSettle2.Name = "lblTruckNumberSettle2";
            this.lblTruckNumberSettle2.Size = new System.Drawing.Size(91, 19);
            this.lblTruckNumberSettle2.TabIndex = 460;
            this.lblTruckNumberSettle2.Text = "TruckNumber";
            // 
            // lblDriverNumberSettle2
            // 
            this.lblDriverNumberSettle2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblDriverNumberSettle2.AutoSize = true;
            this.lblDriverNumberSettle2.Location = new System.Drawing.Point(526, 714);
            this.lblDriverNumberSettle2.Name = "lblDriverNumberSettle2";
            this.lblDriverNumberSettle2.Size = new System.Drawing.Size(96, 19);
            this.lblDriverNumberSettle2.TabIndex = 459;
            this.lblDriverNumberSettle2.Text = "DriverNumber";
            // 
            // lblDriverSettleDelete2
            // 
            this.lblDriverSettleDelete2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblDriverSettleDelete2.AutoSize = true;
            this.lblDriverSettleDelete2.Location = new System.Drawing.Point(866, 805);
            this.lblDriverSettleDelete2.Name = "lblDriverSettleDelete2";
            this.lblDriverSettleDelete2.Size = new System.Drawing.Size(125, 19);
            this.lblDriverSettleDelete2.TabIndex = 458;
            this.lblDriverSettleDelete2.Text = "StatementToDelete";
            // 
            // btnDriverSettleDelete2
            // 
            this.btnDriverSettleDelete2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDriverSettleDelete2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnDriverSettleDelete2.Location = new System.Drawing.Point(866, 730);
            this.btnDriverSettleDelete2.Name = "btnDriverSettleDelete2";
            this.btnDriverSettleDelete2.Size = new System.Drawing.Size(134, 72);
            this.btnDriverSettleDelete2.TabIndex = 457;
            this.btnDriverSettleDelete2.Text = "Delete Selected Statement For 11/12/2021";
            this.btnDriverSettleDelete2.UseVisualStyleBackColor = true;
            this.btnDriverSettleDelete2.Visible = false;
            this.btnDriverSettleDelete2.Click += new System.EventHandler(this.btnDriverSettleDelete2_Click);
            // 
            // btnCalculateLoanPayments
            // 
            this.btnCalculateLoanPayments.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCalculateLoanPayments.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnCalculateLoanPayments.Location = new System.Drawing.Point(183, 703);
            this.btnCalculateLoanPayments.Name = "btnCalculateLoanPayments";
            this.btnCalculateLoanPayments.Size = new System.Drawing.Size(224, 30);
            this.btnCalculateLoanPayments.TabIndex = 456;
            this.btnCalculateLoanPayments.Text = "Calculate Loan Payments";
            this.toolTipSettlements.SetToolTip(this.btnCalculateLoanPayments, "Click to add a new expense for this driver");
            this.btnCalculateLoanPayments.UseVisualStyleBackColor = true;
            this.btnCalculateLoanPayments.Visible = false;
            this.btnCalculateLoanPayments.Click += new System.EventHandler(this.btnCalculateLoanPayments_Click);
            // 
            // groupBoxDriverSettleDates
            // 
            this.groupBoxDriverSettleDates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxDriverSettleDates.Controls.Add(this.dtpDriverSettleEndDate);
            this.groupBoxDriverSettleDates.Controls.Add(this.label56);
            this.groupBoxDriverSettleDates.Controls.Add(this.label58);
            this.groupBoxDriverSettleDates.Controls.Add(this.label57);
            this.groupBoxDriverSettleDates.Controls.Add(this.dtpDriverSettleStartDate);
            this.groupBoxDriverSettleDates.Location = new System.Drawing.Point(861, 2);
            this.groupBoxDriverSettleDates.Name = "groupBoxDriverSettleDates";
            this.groupBoxDriverSettleDates.Size = new System.Drawing.Size(574, 41);
            this.groupBoxDriverSettleDates.TabIndex = 455;
            this.groupBoxDriverSettleDates.TabStop = false;
            // 
            // dtpDriverSettleEndDate
            // 
            this.dtpDriverSettleEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dtpDriverSettleEndDate.CalendarFont = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpDriverSettleEndDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpDriverSettleEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDriverSettleEndDate.Location = new System.Drawing.Point(448, 10);
            this.dtpDriverSettleEndDate.Name = "dtpDriverSettleEndDate";
            this.dtpDriverSettleEndDate.Size = new System.Drawing.Size(120, 29);
            this.dtpDriverSettleEndDate.TabIndex = 450;
            this.dtpDriverSettleEndDate.ValueChanged += new System.EventHandler(this.dtpDriverSettleEndDate_ValueChanged);
            this.dtpDriverSettleEndDate.Leave += new System.EventHandler(this.dtpDriverSettleEndDate_Leave);
            // 
            // label56
            // 
            this.label56.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(443, 19);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(44, 21);
            this.label56.TabIndex = 19;
            this.label56.Text = "MC#";
            this.label56.Visible = false;
            // 
            // label58
            // 
            this.label58.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label58.BackColor = System.Drawing.Color.Yellow;
            this.label58.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label58.Location = new System.Drawing.Point(4, 10);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(203, 28);
            this.label58.TabIndex = 447;
            this.label58.Text = "Settlement Start Date:";
            this.label58.Click += new System.EventHandler(this.label58_Click);
            // 
            // label57
            // 
            this.label57.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label57.BackColor = System.Drawing.Color.Yellow;
            this.label57.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label57.Location = new System.Drawing.Point(340, 10);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(105, 28);
            this.label57.TabIndex = 448;
            this.label57.Text = "End Date:  ";
            this.label57.Click += new System.EventHandler(this.label57_Click);
            // 
            // dtpDriverSettleStartDate
            // 
            this.dtpDriverSettleStartDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dtpDriverSettleStartDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpDriverSettleStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDriverSettleStartDate.Location = new System.Drawing.Point(210, 10);
            this.dtpDriverSettleStartDate.Name = "dtpDriverSettleStartDate";
            this.dtpDriverSettleStartDate.Size = new System.Drawing.Size(127, 29);
            this.dtpDriverSettleStartDate.TabIndex = 449;
            this.dtpDriverSettleStartDate.ValueChanged += new System.EventHandler(this.dtpDriverSettleStartDate_ValueChanged);
            this.dtpDriverSettleStartDate.Leave += new System.EventHandler(this.dtpDriverSettleStartDate_Leave);
            // 
            // groupBoxEditDriverPercentage
            // 
            this.groupBoxEditDriverPercentage.Controls.Add(this.checkBoxUpdateSelectedLoadsOnly);
            this.groupBoxEditDriverPercentage.Controls.Add(this.label61);
            this.groupBoxEditDriverPercentage.Controls.Add(this.txtDriverNumber);
            this.groupBoxEditDriverPercentage.Controls.Add(this.txtPercentage);
            this.groupBoxEditDriverPercentage.Controls.Add(this.label60);
            this.groupBoxEditDriverPercentage.Controls.Add(this.btnUpdatePercentages);
            this.groupBoxEditDriverPercentage.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBoxEditDriverPercentage.Location = new System.Drawing.Point(899, 541);
            this.groupBoxEditDriverPercentage.Name = "groupBoxEditDriverPercentage";
            this.groupBoxEditDriverPercentage.Size = new System.Drawing.Size(274, 126);
            this.groupBoxEditDriverPercentage.TabIndex = 454;
            this.groupBoxEditDriverPercentage.TabStop = false;
            this.groupBoxEditDriverPercentage.Text = "Edit Driver Dispatch Percent";
            this.groupBoxEditDriverPercentage.Visible = false;
            // 
            // checkBoxUpdateSelectedLoadsOnly
            // 
            this.checkBoxUpdateSelectedLoadsOnly.AutoSize = true;
            this.checkBoxUpdateSelectedLoadsOnly.BackColor = System.Drawing.Color.Orange;
            this.checkBoxUpdateSelectedLoadsOnly.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Italic);
            this.checkBoxUpdateSelectedLoadsOnly.Location = new System.Drawing.Point(13, 56);
            this.checkBoxUpdateSelectedLoadsOnly.Name = "checkBoxUpdateSelectedLoadsOnly";
            this.checkBoxUpdateSelectedLoadsOnly.Size = new System.Drawing.Size(246, 23);
            this.checkBoxUpdateSelectedLoadsOnly.TabIndex = 20;
            this.checkBoxUpdateSelectedLoadsOnly.Text = "Click to update selected loads only";
            this.toolTipSettlements.SetToolTip(this.checkBoxUpdateSelectedLoadsOnly, "You may select the Loads above");
            this.checkBoxUpdateSelectedLoadsOnly.UseVisualStyleBackColor = false;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.Silver;
            this.label61.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label61.Location = new System.Drawing.Point(11, 83);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(28, 26);
            this.label61.TabIndex = 19;
            this.label61.Text = "To";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDriverNumber
            // 
            this.txtDriverNumber.Enabled = false;
            this.txtDriverNumber.Location = new System.Drawing.Point(192, 108);
            this.txtDriverNumber.Name = "txtDriverNumber";
            this.txtDriverNumber.Size = new System.Drawing.Size(68, 25);
            this.txtDriverNumber.TabIndex = 18;
            this.txtDriverNumber.Visible = false;
            // 
            // txtPercentage
            // 
            this.txtPercentage.Location = new System.Drawing.Point(43, 83);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(64, 25);
            this.txtPercentage.TabIndex = 17;
            this.txtPercentage.Text = "12.00 %";
            this.txtPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipSettlements.SetToolTip(this.txtPercentage, "Enter the new percentage that the Carrier/Company will be charging\r\nfrom this driver\'s loads.\r\n\r\nExample: 10.5% or 12% from the Load Amount");
            this.txtPercentage.Leave += new System.EventHandler(this.txtPercentage_Leave);
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.Silver;
            this.label60.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label60.Location = new System.Drawing.Point(11, 32);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(249, 19);
            this.label60.TabIndex = 16;
            this.label60.Text = "Update Driver Dispatch Percent";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdatePercentages
            // 
            this.btnUpdatePercentages.Location = new System.Drawing.Point(110, 81);
            this.btnUpdatePercentages.Name = "btnUpdatePercentages";
            this.btnUpdatePercentages.Size = new System.Drawing.Size(151, 27);
            this.btnUpdatePercentages.TabIndex = 15;
            this.btnUpdatePercentages.Text = "Update Percentage";
            this.toolTipSettlements.SetToolTip(this.btnUpdatePercentages, "Click to save the percentage changes");
            this.btnUpdatePercentages.UseVisualStyleBackColor = true;
            this.btnUpdatePercentages.Click += new System.EventHandler(this.btnUpdatePercentages_Click);
            // 
            // groupBoxDriverSettleMenu
            // 
            this.groupBoxDriverSettleMenu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxDriverSettleMenu.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnViewDepositBalance2);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnDriverSettlementFinalize);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnMarkExpenseSettled);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnMarkLoadSettled);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnEditDriverPercentage);
            this.groupBoxDriverSettleMenu.Controls.Add(this.comboBox1);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnMaintainSettlements);
            this.groupBoxDriverSettleMenu.Controls.Add(this.label59);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnDriverSettlementView);
            this.groupBoxDriverSettleMenu.Controls.Add(this.btnDriverSettlementDraft);
            this.groupBoxDriverSettleMenu.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBoxDriverSettleMenu.ForeColor = System.Drawing.Color.White;
            this.groupBoxDriverSettleMenu.Location = new System.Drawing.Point(18, 731);
            this.groupBoxDriverSettleMenu.Name = "groupBoxDriverSettleMenu";
            this.groupBoxDriverSettleMenu.Size = new System.Drawing.Size(842, 115);
            this.groupBoxDriverSettleMenu.TabIndex = 453;
            this.groupBoxDriverSettleMenu.TabStop = false;
            this.groupBoxDriverSettleMenu.Text = "Settlement Activities";
            this.groupBoxDriverSettleMenu.Visible = false;
            // 
            // btnViewDepositBalance2
            // 
            this.btnViewDepositBalance2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnViewDepositBalance2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnViewDepositBalance2.Location = new System.Drawing.Point(386, 38);
            this.btnViewDepositBalance2.Name = "btnViewDepositBalance2";
            this.btnViewDepositBalance2.Size = new System.Drawing.Size(167, 72);
            this.btnViewDepositBalance2.TabIndex = 459;
            this.btnViewDepositBalance2.Text = "Click To View Or Edit Deposit Balances";
            this.btnViewDepositBalance2.UseVisualStyleBackColor = true;
            this.btnViewDepositBalance2.Visible = false;
            this.btnViewDepositBalance2.Click += new System.EventHandler(this.btnViewDepositBalance2_Click);
            // 
            // btnDriverSettlementFinalize
            // 
            this.btnDriverSettlementFinalize.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDriverSettlementFinalize.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDriverSettlementFinalize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDriverSettlementFinalize.ForeColor = System.Drawing.Color.White;
            this.btnDriverSettlementFinalize.Location = new System.Drawing.Point(133, 52);
            this.btnDriverSettlementFinalize.Name = "btnDriverSettlementFinalize";
            this.btnDriverSettlementFinalize.Size = new System.Drawing.Size(110, 58);
            this.btnDriverSettlementFinalize.TabIndex = 383;
            this.btnDriverSettlementFinalize.Text = "Finalize\r\nSettlement";
            this.toolTipSettlements.SetToolTip(this.btnDriverSettlementFinalize, resources.GetString("btnDriverSettlementFinalize.ToolTip"));
            this.btnDriverSettlementFinalize.UseVisualStyleBackColor = false;
            this.btnDriverSettlementFinalize.Click += new System.EventHandler(this.btnDriverSettlementFinalize_Click);
            // 
            // btnMarkExpenseSettled
            // 
            this.btnMarkExpenseSettled.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnMarkExpenseSettled.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMarkExpenseSettled.ForeColor = System.Drawing.Color.Black;
            this.btnMarkExpenseSettled.Location = new System.Drawing.Point(675, 58);
            this.btnMarkExpenseSettled.Name = "btnMarkExpenseSettled";
            this.btnMarkExpenseSettled.Size = new System.Drawing.Size(158, 52);
            this.btnMarkExpenseSettled.TabIndex = 447;
            this.btnMarkExpenseSettled.Text = "Remove Selected Expense(s)";
            this.toolTipSettlements.SetToolTip(this.btnMarkExpenseSettled, "Removes the selected Expenses from being available for settlement.\r\n\r\nPlease note that this action will not result in these Expenses appearing\r\non any of this driver\'s settlement statements.\r\n");
            this.btnMarkExpenseSettled.UseVisualStyleBackColor = true;
            this.btnMarkExpenseSettled.Click += new System.EventHandler(this.btnMarkExpenseSettled_Click);
            // 
            // btnMarkLoadSettled
            // 
            this.btnMarkLoadSettled.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnMarkLoadSettled.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnMarkLoadSettled.ForeColor = System.Drawing.Color.Black;
            this.btnMarkLoadSettled.Location = new System.Drawing.Point(675, 12);
            this.btnMarkLoadSettled.Name = "btnMarkLoadSettled";
            this.btnMarkLoadSettled.Size = new System.Drawing.Size(158, 47);
            this.btnMarkLoadSettled.TabIndex = 446;
            this.btnMarkLoadSettled.Text = "Remove Selected Load(s)";
            this.toolTipSettlements.SetToolTip(this.btnMarkLoadSettled, "Removes the selected Loads from being available for settlement.\r\n\r\nPlease note that this action will not result in these Loads appearing\r\non any of this driver\'s settlement statements.");
            this.btnMarkLoadSettled.UseVisualStyleBackColor = true;
            this.btnMarkLoadSettled.Click += new System.EventHandler(this.btnMarkLoadSettled_Click);
            // 
            // btnEditDriverPercentage
            // 
            this.btnEditDriverPercentage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnEditDriverPercentage.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEditDriverPercentage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnEditDriverPercentage.ForeColor = System.Drawing.Color.White;
            this.btnEditDriverPercentage.Location = new System.Drawing.Point(265, 51);
            this.btnEditDriverPercentage.Name = "btnEditDriverPercentage";
            this.btnEditDriverPercentage.Size = new System.Drawing.Size(102, 58);
            this.btnEditDriverPercentage.TabIndex = 445;
            this.btnEditDriverPercentage.Text = "Edit Carrier Percentage";
            this.toolTipSettlements.SetToolTip(this.btnEditDriverPercentage, resources.GetString("btnEditDriverPercentage.ToolTip"));
            this.btnEditDriverPercentage.UseVisualStyleBackColor = false;
            this.btnEditDriverPercentage.Click += new System.EventHandler(this.btnEditDriverPercentage_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(114, 25);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(343, 25);
            this.comboBox1.TabIndex = 444;
            this.comboBox1.Visible = false;
            // 
            // btnMaintainSettlements
            // 
            this.btnMaintainSettlements.ForeColor = System.Drawing.Color.Black;
            this.btnMaintainSettlements.Location = new System.Drawing.Point(562, 12);
            this.btnMaintainSettlements.Name = "btnMaintainSettlements";
            this.btnMaintainSettlements.Size = new System.Drawing.Size(112, 98);
            this.btnMaintainSettlements.TabIndex = 0;
            this.btnMaintainSettlements.Text = "Click To Maintain Settlements";
            this.btnMaintainSettlements.UseVisualStyleBackColor = true;
            this.btnMaintainSettlements.Visible = false;
            this.btnMaintainSettlements.Click += new System.EventHandler(this.btnMaintainSettlements_Click);
            // 
            // label59
            // 
            this.label59.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label59.Location = new System.Drawing.Point(7, 30);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(71, 15);
            this.label59.TabIndex = 443;
            this.label59.Text = "Email From:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label59.Visible = false;
            // 
            // btnDriverSettlementView
            // 
            this.btnDriverSettlementView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDriverSettlementView.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDriverSettlementView.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDriverSettlementView.ForeColor = System.Drawing.Color.White;
            this.btnDriverSettlementView.Location = new System.Drawing.Point(9, 52);
            this.btnDriverSettlementView.Name = "btnDriverSettlementView";
            this.btnDriverSettlementView.Size = new System.Drawing.Size(105, 58);
            this.btnDriverSettlementView.TabIndex = 407;
            this.btnDriverSettlementView.Text = "View Draft\r\nSettlement";
            this.toolTipSettlements.SetToolTip(this.btnDriverSettlementView, "Preview Settlement\r\n\r\nThis will prepare a draft settlement  for the selected Loads and Expenses \r\nfor your, and the driver\'s review before finalizing the statement.\r\n");
            this.btnDriverSettlementView.UseVisualStyleBackColor = false;
            this.btnDriverSettlementView.Click += new System.EventHandler(this.btnDriverSettlementView_Click);
            // 
            // btnDriverSettlementDraft
            // 
            this.btnDriverSettlementDraft.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDriverSettlementDraft.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDriverSettlementDraft.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDriverSettlementDraft.ForeColor = System.Drawing.Color.White;
            this.btnDriverSettlementDraft.Location = new System.Drawing.Point(114, 52);
            this.btnDriverSettlementDraft.Name = "btnDriverSettlementDraft";
            this.btnDriverSettlementDraft.Size = new System.Drawing.Size(105, 58);
            this.btnDriverSettlementDraft.TabIndex = 384;
            this.btnDriverSettlementDraft.Text = "Email Draft\r\nSettlement";
            this.btnDriverSettlementDraft.UseVisualStyleBackColor = false;
            this.btnDriverSettlementDraft.Visible = false;
            this.btnDriverSettlementDraft.Click += new System.EventHandler(this.btnDriverSettlementDraft_Click);
            // 
            // btnSettleTransferExpensesToOwner2
            // 
            this.btnSettleTransferExpensesToOwner2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSettleTransferExpensesToOwner2.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleTransferExpensesToOwner2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettleTransferExpensesToOwner2.ForeColor = System.Drawing.Color.White;
            this.btnSettleTransferExpensesToOwner2.Location = new System.Drawing.Point(1006, 730);
            this.btnSettleTransferExpensesToOwner2.Name = "btnSettleTransferExpensesToOwner2";
            this.btnSettleTransferExpensesToOwner2.Size = new System.Drawing.Size(93, 72);
            this.btnSettleTransferExpensesToOwner2.TabIndex = 440;
            this.btnSettleTransferExpensesToOwner2.Text = "Transfer Selected Expenses\r\nTo Owner";
            this.toolTipSettlements.SetToolTip(this.btnSettleTransferExpensesToOwner2, "Transfer Expenses to Owner Only\r\n\r\nSelect expenses above to transfer to the Owner. \r\nThe selected expenses will not be shared with the Driver\r\n\r\nClick here to complete the expense transfer");
            this.btnSettleTransferExpensesToOwner2.UseVisualStyleBackColor = false;
            this.btnSettleTransferExpensesToOwner2.Click += new System.EventHandler(this.btnSettleTransferExpensesToOwner2_Click);
            // 
            // btnAddNewExpense
            // 
            this.btnAddNewExpense.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAddNewExpense.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnAddNewExpense.Location = new System.Drawing.Point(18, 703);
            this.btnAddNewExpense.Name = "btnAddNewExpense";
            this.btnAddNewExpense.Size = new System.Drawing.Size(157, 30);
            this.btnAddNewExpense.TabIndex = 452;
            this.btnAddNewExpense.Text = "Add New Expense";
            this.toolTipSettlements.SetToolTip(this.btnAddNewExpense, "Click to add a new expense for this driver");
            this.btnAddNewExpense.UseVisualStyleBackColor = true;
            this.btnAddNewExpense.Visible = false;
            this.btnAddNewExpense.Click += new System.EventHandler(this.btnAddNewExpense_Click);
            // 
            // dgvRecurringExpenses
            // 
            this.dgvRecurringExpenses.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.dgvRecurringExpenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecurringExpenses.Location = new System.Drawing.Point(638, 702);
            this.dgvRecurringExpenses.Name = "dgvRecurringExpenses";
            this.dgvRecurringExpenses.Size = new System.Drawing.Size(402, 141);
            this.dgvRecurringExpenses.TabIndex = 451;
            this.toolTipSettlements.SetToolTip(this.dgvRecurringExpenses, "Recurring expense list.\r\n\r\nYou may edit some of the recurring\r\nexpense items directly from here.");
            this.dgvRecurringExpenses.Visible = false;
            this.dgvRecurringExpenses.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecurringExpenses_CellEndEdit);
            this.dgvRecurringExpenses.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRecurringExpenses_DataError);
            this.dgvRecurringExpenses.Leave += new System.EventHandler(this.dgvRecurringExpenses_Leave);
            // 
            // dgvNameSearch2
            // 
            this.dgvNameSearch2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNameSearch2.Location = new System.Drawing.Point(129, 43);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDriverSettlement;
        private System.Windows.Forms.TabPage tabPageDriverSettlement2;
        private System.Windows.Forms.TabPage tabPageDispatcherSettlement;
        private System.Windows.Forms.TabPage tabPageOwnerSettlement;
        private System.Windows.Forms.GroupBox groupBoxDriverSettleStatements;
        private System.Windows.Forms.ComboBox cmbSettleDriver;
        private System.Windows.Forms.GroupBox groupBoxDriverSettleExpenses;
        private System.Windows.Forms.ListView listViewDriverSettleExpenses;
        private System.Windows.Forms.Button btnDriverSettleExpensesClearAll;
        private System.Windows.Forms.Button btnDriverSettleExpensesSelectAll;
        private System.Windows.Forms.GroupBox groupBoxDriverSettleLoads;
        private System.Windows.Forms.ListView listViewDriverSettleLoads;
        private System.Windows.Forms.Button btnDriverSettleLoadsClearAll;
        private System.Windows.Forms.Button btnDriverSettleLoadsSelectAll;
        private System.Windows.Forms.Label lblDriverSettleOwnerNumberTruckNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSettleDriver;
        private System.Windows.Forms.Button btnDriverSettlementFinalize;
        private System.Windows.Forms.Button btnDriverSettlementView;
        private System.Windows.Forms.Button btnDriverSettlementDraft;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dgvAll_Loads;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dgvDriverAdjust;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvDriverIFTA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvDriverNotes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvDriverLoads;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvDriverExps;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvDriverDocs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvDrivers;
        private System.Windows.Forms.DataGridView dgvAll_Trucks;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dgvDispatcherNotes;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView dgvDispatcherLoads;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView dgvDispatcherExps;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView dgvDispatcherDocs;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dgvDispatchers;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView dgvOwnerNotes;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridView dgvOwnerExps;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridView dgvOwnerDocs;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DataGridView dgvOwners;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridView dgvOwnerDriverSettlements;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnMarkExpenseSettled;
        private System.Windows.Forms.Button btnMarkLoadSettled;
        private System.Windows.Forms.Panel panelSettlementNotice;
        private System.Windows.Forms.TextBox txtSettlementNotice;
        private System.Windows.Forms.Button btnEditDriverPercentage;
        private System.Windows.Forms.ToolTip toolTipSettlements;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.DateTimePicker dtpSettlementEndDate1;
        private System.Windows.Forms.DateTimePicker dtpSettlementStartDate1;
        private System.Windows.Forms.Button btnSettlementViewPrior;
        private System.Windows.Forms.Label lblDriverSettleGrossLoads;
        private System.Windows.Forms.Label lblDriverSettleNetToDriver;
        private System.Windows.Forms.Label lblDriverSettleRefunds;
        private System.Windows.Forms.Label lblDriverSettleDeductions;
        private System.Windows.Forms.Button btnMaintainSettlements;
        private System.Windows.Forms.Label label312;
        private System.Windows.Forms.Label label311;
        private System.Windows.Forms.GroupBox groupBoxEditDriverPercentage;
        private System.Windows.Forms.TextBox txtPercentage;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button btnUpdatePercentages;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Panel panelLogAnalysis;
        private System.Windows.Forms.Button btnCloseLogAnalysis;
        private System.Windows.Forms.Label lblLogBookTitleAndDates;
        private System.Windows.Forms.DataGridView dgvSafetyDrivingPeriodsSelected;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.Button btnPreviewAllSettlements;
        private System.Windows.Forms.DataGridView dgvDisconnects;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DataGridView dgvExtraDriverInputs;
        private System.Windows.Forms.RichTextBox richTextBoxDriverSearchDirectory;
        private System.Windows.Forms.Button btnGetDriver;
        private System.Windows.Forms.DataGridView dgvNameSearch;
        private System.Windows.Forms.DataGridView dgvNameSearch2;
        private System.Windows.Forms.TextBox txtSettleDriver2;
        private System.Windows.Forms.Button btnSettleDriverDeleteExpensesBulk;
        private System.Windows.Forms.Button btnDriverSettleDelete;
        private System.Windows.Forms.Button btnSettleLoans;
        private System.Windows.Forms.Label lblDriverSettleDelete;
        private System.Windows.Forms.Label lblDriverNumberSettle;
        private System.Windows.Forms.Label lblTruckNumberSettle;
        private System.Windows.Forms.Button btnDriverSettleLoadsEditLoads;
        private System.Windows.Forms.Button btnViewDepositBalance;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgvDriverAssignedCards;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button btnSettleDriverSettleAll;
        private System.Windows.Forms.Button btnSettleRemoveAdjustments;
        private System.Windows.Forms.Button btnDispatcherSettleDelete;
        private System.Windows.Forms.Label lblDispatcherSettleDelete;
        private System.Windows.Forms.Label lblDispatcherNumberSettle;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.DataGridView dgvNameSearchDispatcher;
        private System.Windows.Forms.Button btnGetDispatcher;
        private System.Windows.Forms.RichTextBox richTextBoxDispatcherSearchDirectory;
        private System.Windows.Forms.TextBox txtSettleDispatcher;
        private System.Windows.Forms.DateTimePicker dtpDispatcherSettleEndDate;
        private System.Windows.Forms.DateTimePicker dtpDispatcherSettleStartDate;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSettleDispatcherAddEditDeleteExpenses;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button btnSettleNotesDispatcher;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TextBox txtDispatcherSettlePercentage;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBoxDispatcherSettleStatements;
        private System.Windows.Forms.ListView listViewDispatcherSettleStatements;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbSettleDispatcherEmailFrom;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button btnSettleDispatcherPreviewNoEmail;
        private System.Windows.Forms.Button btnSettleDispatcherPreview;
        private System.Windows.Forms.Button btnSettleDispatcherFinalize;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbSettleDispatcher;
        private System.Windows.Forms.GroupBox groupBoxDispatcherSettleExpenses;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ListView listViewDispatcherSettleExpenses;
        private System.Windows.Forms.Button btnDispatcherSettleExpensesClearAll;
        private System.Windows.Forms.Button btnDispatcherSettleExpensesSelectAll;
        private System.Windows.Forms.GroupBox groupBoxDispatcherSettleLoads;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ListView listViewDispatcherSettleLoads;
        private System.Windows.Forms.Button btnEditLoadsDispatcher;
        private System.Windows.Forms.Button btnDispatcherSettleLoadsClearAll;
        private System.Windows.Forms.Button btnDispatcherSettleLoadsSelectAll;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dgvDriverStatements;
        private System.Windows.Forms.DataGridView dgvDriverExpenses;
        private System.Windows.Forms.DataGridView dgvDriverLoads2;
        private System.Windows.Forms.DataGridView dgvRecurringExpenses;
        private System.Windows.Forms.Timer timerSettlement;
        private System.Windows.Forms.Button btnSettleTransferExpensesToOwner;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ListView listViewDriverSettleStatements;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader ExpenseOrDeduction;
        private System.Windows.Forms.ColumnHeader EntryID;
        private System.Windows.Forms.DataGridView dgvSettlementSummary;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.GroupBox groupBoxDriverSettleDates;
        private System.Windows.Forms.DateTimePicker dtpDriverSettleEndDate;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.DateTimePicker dtpDriverSettleStartDate;
        private System.Windows.Forms.GroupBox groupBoxDriverSettleMenu;
        private System.Windows.Forms.Button btnDriverSettleDelete2;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox txtSettleDriverStatementNumber;
        private System.Windows.Forms.Label lblSettleDriverStatementNumber;
        private System.Windows.Forms.Button btnSettleViewAllLoadsAllExpenses;
        private System.Windows.Forms.Button btnSettleDriverAddEditDeleteExpenses;
        private System.Windows.Forms.Button btnSettleNotes;
        private System.Windows.Forms.CheckBox checkBoxExcludeTransactionFees;
        private System.Windows.Forms.Label lblTruckNumberSettle2;
        private System.Windows.Forms.Label lblDriverNumberSettle2;
        private System.Windows.Forms.Label lblDriverSettleDelete2;
        private System.Windows.Forms.Button btnMarkAsSettled;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button btnGetSettlement;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.DataGridView dgvDriverCards;
        private System.Windows.Forms.DataGridView dgvDriverPreview;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblOwnerNumberSettle;
        private System.Windows.Forms.Label lblOwnerSettleDelete;
        private System.Windows.Forms.Button btnOwnerSettleDelete;
        private System.Windows.Forms.DataGridView dgvNameSearchOwner;
        private System.Windows.Forms.Button btnGetOwner;
        private System.Windows.Forms.TextBox txtSettleOwner;
        private System.Windows.Forms.DateTimePicker dtpOwnerSettleEndDate;
        private System.Windows.Forms.DateTimePicker dtpOwnerSettleStartDate;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSettleOwnerAddEditDeleteExpenses;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnSettleNotesOwner;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBoxOwnerSettleStatements;
        private System.Windows.Forms.ListView listViewOwnerSettleStatements;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.RichTextBox richTextBoxOwnerSearchDirectory;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cmbSettleOwnerEmailFrom;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button btnSettleOwnerPreviewNoEmail;
        private System.Windows.Forms.Button btnSettleOwnerPreview;
        private System.Windows.Forms.Button btnSettleOwnerFinalize;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cmbSettleOwner;
        private System.Windows.Forms.GroupBox groupBoxOwnerSettleExpenses;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ListView listViewOwnerSettleExpenses;
        private System.Windows.Forms.Button btnOwnerSettleExpensesClearAll;
        private System.Windows.Forms.Button btnOwnerSettleExpensesSelectAll;
        private System.Windows.Forms.GroupBox groupBoxOwnerSettleLoads;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ListView listViewOwnerSettleLoads;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button btnOwnerSettleLoadsClearAll;
        private System.Windows.Forms.Button btnOwnerSettleLoadsSelectAll;
        private System.Windows.Forms.Button btnSettleTransferExpensesToOwner2;
        private System.Windows.Forms.Panel panelLoadsNotFactored;
        private System.Windows.Forms.Button btnNotFactoredClose;
        private System.Windows.Forms.DataGridView dgvLoadsNotYetFactored;
        private System.Windows.Forms.Label lblLoadsNotYetFactored;
        private System.Windows.Forms.Button btnGetEditLoads;
        private System.Windows.Forms.Button btnAddNewExpense;
        private System.Windows.Forms.Button btnViewDepositBalance2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewAllLoadsAllExpensesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recurringExpensesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form1099ToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxOverride;
        private System.Windows.Forms.Button btnCalculateLoanPayments;
        private System.Windows.Forms.CheckBox checkBoxUpdateSelectedLoadsOnly;
        private System.Windows.Forms.TextBox txtDriverNumber;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.DataGridView dgvAll_Owners;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Button btnRemoveCard;
        private System.Windows.Forms.Button btnAssignCard;
        private System.Windows.Forms.ComboBox cmbRemoveCard;
        private System.Windows.Forms.ComboBox cmbAssignCard;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.ComboBox cmbSettleDriverEmailFrom;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnSettlePreviewNoEmail;
        private System.Windows.Forms.Button btnSettlePreview;
        private System.Windows.Forms.Button btnSettleFinalize;
    }
}
