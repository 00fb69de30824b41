using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SyneRex.UI
{
    using MySql.Data.MySqlClient;

    public partial class frmSafety : Form
    {
        /// <summary>
        /// Designer-generated layout; layouts are suspended and grids BeginInit before properties
        /// are set, then resumed together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSafety));
            tabControlSafetyManagement = new TabControl();
            tpgSafetyDocumentsMain = new TabPage();
            btnViewMissingDocumentList = new Button();

            lblSafetyActiveCount = new Label();
            label451 = new Label();
            label428 = new Label();
            lblLastInspections = new Label();
            label569 = new Label();
            groupBoxDocumentTransfer = new GroupBox();
            lblDocumentID_OtherThanMaintenance = new Label();
            lblDocNameToTransferOrDelete = new Label();
            lblDocumentDept = new Label();
            lblDocTransferOwnerID2 = new Label();
            btnDocumentTransferExit = new Button();
            btnDocumentTransferDelete = new Button();
            lblDocumentDeptIDNumber = new Label();
            btnDocumentTransferSave = new Button();
            cmbDocumentTransferIDNumbers = new ComboBox();
            lblDocTransferOwnerID = new Label();
            lblDocTransferDocName = new Label();
            lblDocumentID = new Label();
            lblSafetyDriverMissingDocuments = new Label();
            groupBoxChangeFileNames = new GroupBox();
            label480 = new Label();
            lblChangeFileNamesFilePath = new Label();
            label473 = new Label();
            btnChangeFileNamesExit = new Button();
            btnChangeFileNamesDelete = new Button();
            lblChangeFileNamesCurrentTitle = new Label();
            btnChangeFileNamesSave = new Button();
            cmbChangeFileNamesNewTitle = new ComboBox();
            label481 = new Label();
            lblChangeFileNamesDocDept = new Label();
            lblChangeFileNamesID = new Label();
            btnDocumentTransferUpdateInfo = new Button();
            lblSafetyActiveInactive = new Label();
            btnDocumentTransferTransferOrDelete = new Button();
            btnSafetyViolationWarning = new Button();
            btnSafetyAccidentCrashRecords = new Button();
            btnSafetyExpirationDatesSaveAsExcel = new Button();
            btnSafetyExpirationDatesUpdateData = new Button();
            btnSafetyExpirationDatesEmailText = new Button();
            btnSafetyExit = new Button();
            textBox2 = new TextBox();
            btnSafetySaveRecord = new Button();
            btnSafetyAddNewMaintenance = new Button();
            btnSafetyAddNewDocument = new Button();
            label430 = new Label();
            label429 = new Label();
            dgvSafetyMemberDocumentsMaintenance = new DataGridView();
            dgvSafetyExpirationDates = new DataGridView();
            dgvSafetyMemberDocuments = new DataGridView();
            label426 = new Label();
            cmbSafetyExpirationDates = new ComboBox();
            tpgSafetyLogBookAnalysis = new TabPage();
            btnViewPreview = new Button();
            btnPrintAuditAnalysis = new Button();
            btnSendMultipleNotices = new Button();
            txtDisconnectPerMileFine = new TextBox();
            txtDisconnectBaseFine = new TextBox();
            label29 = new Label();
            label28 = new Label();
            label27 = new Label();
            label87 = new Label();
            label86 = new Label();
            label85 = new Label();
            label84 = new Label();
            label83 = new Label();
            label67 = new Label();
            label66 = new Label();
            richTextBox4 = new RichTextBox();
            btnSafetyDriversTestNew = new Button();
            lblSafetyDrivingLoadNumber = new Label();
            btnSafetyDrivingViewDocs = new Button();
            dgvSafetyDisconnectsPC = new DataGridView();
            label2 = new Label();
            label81 = new Label();
            label82 = new Label();
            label65 = new Label();
            label64 = new Label();
            label1 = new Label();
            dgvExtraDriverInputs = new DataGridView();
            dgvSafetyLoadDetail = new DataGridView();
            dgvSafetyFuelSelected = new DataGridView();
            dgvSafetyLoadsSelected = new DataGridView();
            dgvSafetyDrivingPeriodsSelected = new DataGridView();
            dgvDrivingPeriodsFuel180 = new DataGridView();
            dgvDrivingPeriodsLoads180 = new DataGridView();
            dgvLogEventsHolder = new DataGridView();
            dgvDrivingPeriods180Days = new DataGridView();
            dgvSafetyDrivingPeriodMaster = new DataGridView();
            dataGridView1 = new DataGridView();
            richTextBox1 = new RichTextBox();
            richTextBox3 = new RichTextBox();
            label35 = new Label();
            label36 = new Label();
            dtpSafetyLogsEndDate = new DateTimePicker();
            label32 = new Label();
            dtpSafetyLogsStartDate = new DateTimePicker();
            richTextBoxDriverStatus = new RichTextBox();
            cmbSafetyLogsDriver = new ComboBox();
            dgvSafetyLogsDisplay = new DataGridView();
            tabPageDriverLogs = new TabPage();
            dgvSafetyTrucksELNEBEX = new DataGridView();
            dgvSafetyDriversELNEBEX = new DataGridView();
            btnUpdateELNEBEX_ELD_Trucks = new Button();
            btnUpdateELNEBEX_ELD_Drivers = new Button();
            dgvSafetyTrucks = new DataGridView();
            dgvSafetyDrivers = new DataGridView();
            lblSafetyLogsAllDriversNotice = new Label();
            dgvSafetyLogsAllDrivers = new DataGridView();
            tabPage1 = new TabPage();
            richTextBoxLoggedStops = new RichTextBox();
            tpgSafetyRegulations = new TabPage();
            panelSafetyViolationWarning = new Panel();
            lblSafetyViolationWarningStatusUpdate = new Label();
            cbxSafetyViolationWarningEmailAllDrivers = new CheckBox();
            cbxSafetyViolationWarningUseGmail = new CheckBox();
            webBrowserDriverSafety = new SyneRex.Stubs.PageBrowser();
            cmbSafetyViolationWarningDocumentTemplate = new ComboBox();
            label507 = new Label();
            cmbSafetyViolationWarningSafetyDeptEmail = new ComboBox();
            cmbSafetyViolationWarningSafetyDeptPerson = new ComboBox();
            label504 = new Label();
            label503 = new Label();
            rtxtSafetyViolationWarningDriverInfo = new RichTextBox();
            btnSafetyViolationWarningExit = new Button();
            btnSafetyViolationWarningSendLetter = new Button();
            rtxtSafetyViolationWarningActionInfo = new RichTextBox();
            rtxtSafetyViolationWarningViolationInfo = new RichTextBox();
            cmbSafetyViolationWarningAction = new ComboBox();
            cmbSafetyViolationWarningViolation = new ComboBox();
            cmbSafetyViolationWarningDriverNumber = new ComboBox();
            label502 = new Label();
            label500 = new Label();
            label501 = new Label();
            label499 = new Label();
            label498 = new Label();
            label497 = new Label();
            label30 = new Label();
            cmbGetLogBookViolationsDriver = new ComboBox();
            btnSearchForText = new Button();
            btnSearchForSection = new Button();
            txtSearchForText = new TextBox();
            label4 = new Label();
            txtSearchForSection = new TextBox();
            label3 = new Label();
            splitContainer1 = new SplitContainer();
            label10 = new Label();
            webBrowserViolationRegulationSearch = new SyneRex.Stubs.PageBrowser();
            webBrowserViolationQuestionSearch = new SyneRex.Stubs.PageBrowser();
            label11 = new Label();
            webBrowserViolationRegulationSearchHolder = new SyneRex.Stubs.PageBrowser();
            webBrowserViolationQuestionSearchHolder = new SyneRex.Stubs.PageBrowser();
            label9 = new Label();
            btnSafetySendDocumentsDocuSign = new Button();
            btnSafetyShowFormattedText = new Button();
            btnGetGuidance = new Button();
            btnSafetySendGuidance = new Button();
            groupBoxViolationsSearch = new GroupBox();
            panel2 = new Panel();
            textBox10 = new TextBox();
            label62 = new Label();
            textBox4 = new TextBox();
            textBox11 = new TextBox();
            label55 = new Label();
            label61 = new Label();
            textBox5 = new TextBox();
            label56 = new Label();
            label59 = new Label();
            textBox7 = new TextBox();
            textBox8 = new TextBox();
            label58 = new Label();
            label60 = new Label();
            textBox6 = new TextBox();
            textBox9 = new TextBox();
            label57 = new Label();
            textBox3 = new TextBox();
            dgvSearchViolation = new DataGridView();
            label54 = new Label();
            txtDocuSignSearchViolation = new TextBox();
            groupBox3 = new GroupBox();
            dgvSMS_ViolationsHolder = new DataGridView();
            richTextBoxSafetyGuidanceHolder = new RichTextBox();
            richTextBoxSafetyRegulationHolder = new RichTextBox();
            linkLabel1 = new LinkLabel();
            cmbDocuSignSelectViolation = new ComboBox();
            cmbDocuSignSelectDisciplinaryAction = new ComboBox();
            rtxtDocuSignDisciplinaryAction = new RichTextBox();
            label51 = new Label();
            label42 = new Label();
            label52 = new Label();
            label43 = new Label();
            rtxtDocuSignViolationDescription = new RichTextBox();
            tpgSafetyAuditDocuments = new TabPage();
            groupBox9 = new GroupBox();
            lblPeriodicAveRate = new Label();
            btnGetMilesAndRevenue = new Button();
            txtPeriodicRevenue = new TextBox();
            txtPeriodicMiles = new TextBox();
            label37 = new Label();
            label34 = new Label();
            label31 = new Label();
            dtpPeriodicEndDate = new DateTimePicker();
            dtpPeriodicStartDate = new DateTimePicker();
            label33 = new Label();
            groupBox8 = new GroupBox();
            label22 = new Label();
            label23 = new Label();
            cmbTrailerDocumentTrailer = new ComboBox();
            label21 = new Label();
            dtpTrailerDocumentFrom = new DateTimePicker();
            dtpTrailerDocumentTo = new DateTimePicker();
            btnTrailerDocumentGet = new Button();
            label5 = new Label();
            groupBox7 = new GroupBox();
            label20 = new Label();
            cmbTruckDocumentTruck = new ComboBox();
            label19 = new Label();
            label18 = new Label();
            dtpTruckDocumentFrom = new DateTimePicker();
            dtpTruckDocumentTo = new DateTimePicker();
            btnTruckDocumentGet = new Button();
            groupBox6 = new GroupBox();
            cmbFuelDocumentDriver = new ComboBox();
            label17 = new Label();
            dtpFuelDocumentFrom = new DateTimePicker();
            label16 = new Label();
            dtpFuelDocumentTo = new DateTimePicker();
            label15 = new Label();
            btnFuelDocumentGet = new Button();
            groupBox4 = new GroupBox();
            cmbSettlementDocumentDriver = new ComboBox();
            label14 = new Label();
            dtpSettlementDocumentFrom = new DateTimePicker();
            label13 = new Label();
            dtpSettlementDocumentTo = new DateTimePicker();
            label12 = new Label();
            btnSettlementDocumentGet = new Button();
            groupBox2 = new GroupBox();
            cmbLoadDocumentDriver = new ComboBox();
            label6 = new Label();
            dtpLoadDocumentTo = new DateTimePicker();
            label7 = new Label();
            label8 = new Label();
            dtpLoadDocumentFrom = new DateTimePicker();
            btnLoadDocumentGet = new Button();
            groupBox1 = new GroupBox();
            label38 = new Label();
            btnGetAuditLists = new Button();
            btnGetTrailerDocuments = new Button();
            dgvGetTrailerDocuments = new DataGridView();
            cmbGetTrailerDocuments = new ComboBox();
            label26 = new Label();
            btnGetTruckDocuments = new Button();
            dgvGetTruckDocuments = new DataGridView();
            cmbGetTruckDocuments = new ComboBox();
            label25 = new Label();
            btnGetDriverDocuments = new Button();
            dgvGetDriverDocuments = new DataGridView();
            cmbGetDriverDocuments = new ComboBox();
            label24 = new Label();
            tpgSafetyELDGuidance = new TabPage();
            webBrowser1 = new SyneRex.Stubs.PageBrowser();
            linkLabel2 = new LinkLabel();
            tabPage2 = new TabPage();
            btnTextPreviewMode = new Button();
            dgvPreviewTextsEmail = new DataGridView();
            tabPage3 = new TabPage();
            splitContainer2 = new SplitContainer();
            dataGridView2 = new DataGridView();
            label39 = new Label();
            cmbSafetyReportsNational = new ComboBox();
            dgvSaferReports = new DataGridView();
            label40 = new Label();
            dgvSearchResults = new DataGridView();
            txtGetNameState = new TextBox();
            btnGetSaferReports = new Button();
            label41 = new Label();
            btnRenewMCS150 = new Button();
            txtGetNameDOT = new TextBox();
            txtReportDOT = new TextBox();
            label44 = new Label();
            comboBox1 = new ComboBox();
            txtGetName = new TextBox();
            comboBox2 = new ComboBox();
            btnGetNameDOT = new Button();
            label45 = new Label();
            label46 = new Label();
            label47 = new Label();
            webBrowserResults = new SyneRex.Stubs.PageBrowser();
            timerSafety = new System.Windows.Forms.Timer(components);
            contextMenuStripSafety = new ContextMenuStrip(components);
            getNotesToolStripMenuItem = new ToolStripMenuItem();
            driverToolStripMenuItem = new ToolStripMenuItem();
            truckToolStripMenuItem = new ToolStripMenuItem();
            btnViewFineGuidelines = new Button();
            tabControlSafetyManagement.SuspendLayout();
            tpgSafetyDocumentsMain.SuspendLayout();
            groupBoxDocumentTransfer.SuspendLayout();
            groupBoxChangeFileNames.SuspendLayout();
            ((ISupportInitialize)dgvSafetyMemberDocumentsMaintenance).BeginInit();
            ((ISupportInitialize)dgvSafetyExpirationDates).BeginInit();
            ((ISupportInitialize)dgvSafetyMemberDocuments).BeginInit();
            tpgSafetyLogBookAnalysis.SuspendLayout();
            ((ISupportInitialize)dgvSafetyDisconnectsPC).BeginInit();
            ((ISupportInitialize)dgvExtraDriverInputs).BeginInit();
            ((ISupportInitialize)dgvSafetyLoadDetail).BeginInit();
            ((ISupportInitialize)dgvSafetyFuelSelected).BeginInit();
            ((ISupportInitialize)dgvSafetyLoadsSelected).BeginInit();
            ((ISupportInitialize)dgvSafetyDrivingPeriodsSelected).BeginInit();
            ((ISupportInitialize)dgvDrivingPeriodsFuel180).BeginInit();
            ((ISupportInitialize)dgvDrivingPeriodsLoads180).BeginInit();
            ((ISupportInitialize)dgvLogEventsHolder).BeginInit();
            ((ISupportInitialize)dgvDrivingPeriods180Days).BeginInit();
            ((ISupportInitialize)dgvSafetyDrivingPeriodMaster).BeginInit();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)dgvSafetyLogsDisplay).BeginInit();
            tabPageDriverLogs.SuspendLayout();
            ((ISupportInitialize)dgvSafetyTrucksELNEBEX).BeginInit();
            ((ISupportInitialize)dgvSafetyDriversELNEBEX).BeginInit();
            ((ISupportInitialize)dgvSafetyTrucks).BeginInit();
            ((ISupportInitialize)dgvSafetyDrivers).BeginInit();
            ((ISupportInitialize)dgvSafetyLogsAllDrivers).BeginInit();
            tabPage1.SuspendLayout();
            tpgSafetyRegulations.SuspendLayout();
            panelSafetyViolationWarning.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBoxViolationsSearch.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)dgvSearchViolation).BeginInit();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)dgvSMS_ViolationsHolder).BeginInit();
            tpgSafetyAuditDocuments.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)dgvGetTrailerDocuments).BeginInit();
            ((ISupportInitialize)dgvGetTruckDocuments).BeginInit();
            ((ISupportInitialize)dgvGetDriverDocuments).BeginInit();
            tpgSafetyELDGuidance.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)dgvPreviewTextsEmail).BeginInit();
            tabPage3.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)dataGridView2).BeginInit();
            ((ISupportInitialize)dgvSaferReports).BeginInit();
            ((ISupportInitialize)dgvSearchResults).BeginInit();
            contextMenuStripSafety.SuspendLayout();
            SuspendLayout();
            // 
            // tabControlSafetyManagement
            // 
            tabControlSafetyManagement.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlSafetyManagement.Appearance = TabAppearance.Buttons;
            tabControlSafetyManagement.Controls.Add(tpgSafetyDocumentsMain);
            tabControlSafetyManagement.Controls.Add(tpgSafetyLogBookAnalysis);
            tabControlSafetyManagement.Controls.Add(tabPageDriverLogs);
            tabControlSafetyManagement.Controls.Add(tabPage1);
            tabControlSafetyManagement.Controls.Add(tpgSafetyRegulations);
            tabControlSafetyManagement.Controls.Add(tpgSafetyAuditDocuments);
            tabControlSafetyManagement.Controls.Add(tpgSafetyELDGuidance);
            tabControlSafetyManagement.Controls.Add(tabPage2);
            tabControlSafetyManagement.Controls.Add(tabPage3);
            tabControlSafetyManagement.Font = new Font("Segoe UI", 10F);
            tabControlSafetyManagement.Location = new Point(12, 23);
            tabControlSafetyManagement.Name = "tabControlSafetyManagement";
            tabControlSafetyManagement.SelectedIndex = 0;
            tabControlSafetyManagement.Size = new Size(1545, 947);
            tabControlSafetyManagement.TabIndex = 392;
            // 
            // tpgSafetyDocumentsMain
            // 
            tpgSafetyDocumentsMain.Controls.Add(btnViewMissingDocumentList);
            tpgSafetyDocumentsMain.Controls.Add(lblSafetyActiveCount);
            tpgSafetyDocumentsMain.Controls.Add(label451);
            tpgSafetyDocumentsMain.Controls.Add(label428);
            tpgSafetyDocumentsMain.Controls.Add(lblLastInspections);
            tpgSafetyDocumentsMain.Controls.Add(label569);
            tpgSafetyDocumentsMain.Controls.Add(groupBoxDocumentTransfer);
            tpgSafetyDocumentsMain.Controls.Add(lblSafetyDriverMissingDocuments);
            tpgSafetyDocumentsMain.Controls.Add(groupBoxChangeFileNames);
            tpgSafetyDocumentsMain.Controls.Add(btnDocumentTransferUpdateInfo);
            tpgSafetyDocumentsMain.Controls.Add(lblSafetyActiveInactive);
            tpgSafetyDocumentsMain.Controls.Add(btnDocumentTransferTransferOrDelete);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyViolationWarning);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyAccidentCrashRecords);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyExpirationDatesSaveAsExcel);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyExpirationDatesUpdateData);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyExpirationDatesEmailText);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyExit);
            tpgSafetyDocumentsMain.Controls.Add(textBox2);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetySaveRecord);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyAddNewMaintenance);
            tpgSafetyDocumentsMain.Controls.Add(btnSafetyAddNewDocument);
            tpgSafetyDocumentsMain.Controls.Add(label430);
            tpgSafetyDocumentsMain.Controls.Add(label429);
            tpgSafetyDocumentsMain.Controls.Add(dgvSafetyMemberDocumentsMaintenance);
            tpgSafetyDocumentsMain.Controls.Add(dgvSafetyExpirationDates);
            tpgSafetyDocumentsMain.Controls.Add(dgvSafetyMemberDocuments);
            tpgSafetyDocumentsMain.Controls.Add(label426);
            tpgSafetyDocumentsMain.Controls.Add(cmbSafetyExpirationDates);
            tpgSafetyDocumentsMain.Location = new Point(4, 29);
            tpgSafetyDocumentsMain.Name = "tpgSafetyDocumentsMain";
            tpgSafetyDocumentsMain.Padding = new Padding(3);
            tpgSafetyDocumentsMain.Size = new Size(1537, 914);
            tpgSafetyDocumentsMain.TabIndex = 0;
            tpgSafetyDocumentsMain.Text = "Expiration Dates && Documents";
            tpgSafetyDocumentsMain.UseVisualStyleBackColor = true;
            // 
            // btnViewMissingDocumentList
            // 
            btnViewMissingDocumentList.BackColor = Color.DodgerBlue;
            btnViewMissingDocumentList.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnViewMissingDocumentList.ForeColor = Color.White;
            btnViewMissingDocumentList.Location = new Point(758, 416);
            btnViewMissingDocumentList.Name = "btnViewMissingDocumentList";
            btnViewMissingDocumentList.Size = new Size(288, 33);
            btnViewMissingDocumentList.TabIndex = 427;
            btnViewMissingDocumentList.Text = "Click To View Missing Document List";
            btnViewMissingDocumentList.UseVisualStyleBackColor = false;
            btnViewMissingDocumentList.Click += new EventHandler(btnViewMissingDocumentList_Click);
            // 
            // lblSafetyActiveCount
            // 
            lblSafetyActiveCount.AutoSize = true;
            lblSafetyActiveCount.BackColor = Color.Orange;
            lblSafetyActiveCount.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSafetyActiveCount.Location = new Point(6, 6);
            lblSafetyActiveCount.Name = "lblSafetyActiveCount";
            lblSafetyActiveCount.Size = new Size(117, 19);
            lblSafetyActiveCount.TabIndex = 426;
            lblSafetyActiveCount.Text = "20 Active Trucks";
            // 
            // label451
            // 
            label451.AutoSize = true;
            label451.BackColor = Color.White;
            label451.Font = new Font("Cooper Black", 10F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label451.ForeColor = Color.SteelBlue;
            label451.Location = new Point(549, 6);
            label451.Name = "label451";
            label451.Size = new Size(53, 16);
            label451.TabIndex = 425;
            label451.Text = "Safety";
            label451.Visible = false;
            // 
            // label428
            // 
            label428.AutoSize = true;
            label428.BackColor = Color.White;
            label428.Font = new Font("Cooper Black", 15F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label428.ForeColor = Color.SteelBlue;
            label428.Location = new Point(210, 3);
            label428.Name = "label428";
            label428.Size = new Size(74, 23);
            label428.TabIndex = 424;
            label428.Text = "Safety";
            label428.Visible = false;
            // 
            // lblLastInspections
            // 
            lblLastInspections.AutoSize = true;
            lblLastInspections.BackColor = Color.Orange;
            lblLastInspections.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLastInspections.Location = new Point(21, 467);
            lblLastInspections.Name = "lblLastInspections";
            lblLastInspections.Size = new Size(90, 15);
            lblLastInspections.TabIndex = 423;
            lblLastInspections.Text = "Last Inspection";
            lblLastInspections.Visible = false;
            // 
            // label569
            // 
            label569.AutoSize = true;
            label569.BackColor = Color.Orange;
            label569.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label569.Location = new Point(677, 420);
            label569.Name = "label569";
            label569.Size = new Size(66, 19);
            label569.TabIndex = 422;
            label569.Text = "label511";
            label569.Visible = false;
            // 
            // groupBoxDocumentTransfer
            // 
            groupBoxDocumentTransfer.BackColor = Color.AliceBlue;
            groupBoxDocumentTransfer.Controls.Add(lblDocumentID_OtherThanMaintenance);
            groupBoxDocumentTransfer.Controls.Add(lblDocNameToTransferOrDelete);
            groupBoxDocumentTransfer.Controls.Add(lblDocumentDept);
            groupBoxDocumentTransfer.Controls.Add(lblDocTransferOwnerID2);
            groupBoxDocumentTransfer.Controls.Add(btnDocumentTransferExit);
            groupBoxDocumentTransfer.Controls.Add(btnDocumentTransferDelete);
            groupBoxDocumentTransfer.Controls.Add(lblDocumentDeptIDNumber);
            groupBoxDocumentTransfer.Controls.Add(btnDocumentTransferSave);
            groupBoxDocumentTransfer.Controls.Add(cmbDocumentTransferIDNumbers);
            groupBoxDocumentTransfer.Controls.Add(lblDocTransferOwnerID);
            groupBoxDocumentTransfer.Controls.Add(lblDocTransferDocName);
            groupBoxDocumentTransfer.Controls.Add(lblDocumentID);
            groupBoxDocumentTransfer.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxDocumentTransfer.Location = new Point(852, 510);
            groupBoxDocumentTransfer.Name = "groupBoxDocumentTransfer";
            groupBoxDocumentTransfer.Size = new Size(304, 207);
            groupBoxDocumentTransfer.TabIndex = 413;
            groupBoxDocumentTransfer.TabStop = false;
            groupBoxDocumentTransfer.Text = "Document Transfer";
            groupBoxDocumentTransfer.Visible = false;
            // 
            // lblDocumentID_OtherThanMaintenance
            // 
            lblDocumentID_OtherThanMaintenance.AutoSize = true;
            lblDocumentID_OtherThanMaintenance.Location = new Point(134, 18);
            lblDocumentID_OtherThanMaintenance.Name = "lblDocumentID_OtherThanMaintenance";
            lblDocumentID_OtherThanMaintenance.Size = new Size(174, 19);
            lblDocumentID_OtherThanMaintenance.TabIndex = 11;
            lblDocumentID_OtherThanMaintenance.Text = "ID_OtherThanMaintenence";
            // 
            // lblDocNameToTransferOrDelete
            // 
            lblDocNameToTransferOrDelete.AutoSize = true;
            lblDocNameToTransferOrDelete.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDocNameToTransferOrDelete.Location = new Point(7, 184);
            lblDocNameToTransferOrDelete.Name = "lblDocNameToTransferOrDelete";
            lblDocNameToTransferOrDelete.Size = new Size(223, 19);
            lblDocNameToTransferOrDelete.TabIndex = 10;
            lblDocNameToTransferOrDelete.Text = "Doc Name to Transfer Or Delete";
            // 
            // lblDocumentDept
            // 
            lblDocumentDept.AutoSize = true;
            lblDocumentDept.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDocumentDept.Location = new Point(250, 77);
            lblDocumentDept.Name = "lblDocumentDept";
            lblDocumentDept.Size = new Size(41, 19);
            lblDocumentDept.TabIndex = 9;
            lblDocumentDept.Text = "Dept";
            // 
            // lblDocTransferOwnerID2
            // 
            lblDocTransferOwnerID2.AutoSize = true;
            lblDocTransferOwnerID2.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDocTransferOwnerID2.Location = new Point(12, 97);
            lblDocTransferOwnerID2.Name = "lblDocTransferOwnerID2";
            lblDocTransferOwnerID2.Size = new Size(45, 19);
            lblDocTransferOwnerID2.TabIndex = 8;
            lblDocTransferOwnerID2.Text = "Old #";
            // 
            // btnDocumentTransferExit
            // 
            btnDocumentTransferExit.BackColor = Color.Navy;
            btnDocumentTransferExit.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDocumentTransferExit.ForeColor = Color.White;
            btnDocumentTransferExit.Location = new Point(100, 148);
            btnDocumentTransferExit.Name = "btnDocumentTransferExit";
            btnDocumentTransferExit.Size = new Size(44, 29);
            btnDocumentTransferExit.TabIndex = 7;
            btnDocumentTransferExit.Text = "Exit";
            btnDocumentTransferExit.UseVisualStyleBackColor = false;
            // 
            // btnDocumentTransferDelete
            // 
            btnDocumentTransferDelete.BackColor = Color.Navy;
            btnDocumentTransferDelete.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDocumentTransferDelete.ForeColor = Color.White;
            btnDocumentTransferDelete.Location = new Point(4, 148);
            btnDocumentTransferDelete.Name = "btnDocumentTransferDelete";
            btnDocumentTransferDelete.Size = new Size(93, 29);
            btnDocumentTransferDelete.TabIndex = 6;
            btnDocumentTransferDelete.Text = "Delete";
            btnDocumentTransferDelete.UseVisualStyleBackColor = false;
            // 
            // lblDocumentDeptIDNumber
            // 
            lblDocumentDeptIDNumber.AutoSize = true;
            lblDocumentDeptIDNumber.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDocumentDeptIDNumber.Location = new Point(143, 100);
            lblDocumentDeptIDNumber.Name = "lblDocumentDeptIDNumber";
            lblDocumentDeptIDNumber.Size = new Size(23, 19);
            lblDocumentDeptIDNumber.TabIndex = 5;
            lblDocumentDeptIDNumber.Text = "ID";
            // 
            // btnDocumentTransferSave
            // 
            btnDocumentTransferSave.BackColor = Color.Navy;
            btnDocumentTransferSave.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDocumentTransferSave.ForeColor = Color.White;
            btnDocumentTransferSave.Location = new Point(145, 148);
            btnDocumentTransferSave.Name = "btnDocumentTransferSave";
            btnDocumentTransferSave.Size = new Size(153, 29);
            btnDocumentTransferSave.TabIndex = 4;
            btnDocumentTransferSave.Text = "Save Transfer";
            btnDocumentTransferSave.UseVisualStyleBackColor = false;
            // 
            // cmbDocumentTransferIDNumbers
            // 
            cmbDocumentTransferIDNumbers.FormattingEnabled = true;
            cmbDocumentTransferIDNumbers.Location = new Point(145, 122);
            cmbDocumentTransferIDNumbers.Name = "cmbDocumentTransferIDNumbers";
            cmbDocumentTransferIDNumbers.Size = new Size(152, 25);
            cmbDocumentTransferIDNumbers.TabIndex = 3;
            // 
            // lblDocTransferOwnerID
            // 
            lblDocTransferOwnerID.AutoSize = true;
            lblDocTransferOwnerID.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDocTransferOwnerID.Location = new Point(13, 124);
            lblDocTransferOwnerID.Name = "lblDocTransferOwnerID";
            lblDocTransferOwnerID.Size = new Size(51, 19);
            lblDocTransferOwnerID.TabIndex = 2;
            lblDocTransferOwnerID.Text = "New #";
            // 
            // lblDocTransferDocName
            // 
            lblDocTransferDocName.AutoSize = true;
            lblDocTransferDocName.Location = new Point(9, 36);
            lblDocTransferDocName.Name = "lblDocTransferDocName";
            lblDocTransferDocName.Size = new Size(73, 19);
            lblDocTransferDocName.TabIndex = 1;
            lblDocTransferDocName.Text = "Document";
            // 
            // lblDocumentID
            // 
            lblDocumentID.AutoSize = true;
            lblDocumentID.Location = new Point(248, 99);
            lblDocumentID.Name = "lblDocumentID";
            lblDocumentID.Size = new Size(23, 19);
            lblDocumentID.TabIndex = 0;
            lblDocumentID.Text = "ID";
            // 
            // lblSafetyDriverMissingDocuments
            // 
            lblSafetyDriverMissingDocuments.AutoSize = true;
            lblSafetyDriverMissingDocuments.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSafetyDriverMissingDocuments.Location = new Point(78, 471);
            lblSafetyDriverMissingDocuments.Name = "lblSafetyDriverMissingDocuments";
            lblSafetyDriverMissingDocuments.Size = new Size(140, 13);
            lblSafetyDriverMissingDocuments.TabIndex = 417;
            lblSafetyDriverMissingDocuments.Text = "Driver Missing Documents";
            // 
            // groupBoxChangeFileNames
            // 
            groupBoxChangeFileNames.BackColor = Color.LightSteelBlue;
            groupBoxChangeFileNames.Controls.Add(label480);
            groupBoxChangeFileNames.Controls.Add(lblChangeFileNamesFilePath);
            groupBoxChangeFileNames.Controls.Add(label473);
            groupBoxChangeFileNames.Controls.Add(btnChangeFileNamesExit);
            groupBoxChangeFileNames.Controls.Add(btnChangeFileNamesDelete);
            groupBoxChangeFileNames.Controls.Add(lblChangeFileNamesCurrentTitle);
            groupBoxChangeFileNames.Controls.Add(btnChangeFileNamesSave);
            groupBoxChangeFileNames.Controls.Add(cmbChangeFileNamesNewTitle);
            groupBoxChangeFileNames.Controls.Add(label481);
            groupBoxChangeFileNames.Controls.Add(lblChangeFileNamesDocDept);
            groupBoxChangeFileNames.Controls.Add(lblChangeFileNamesID);
            groupBoxChangeFileNames.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxChangeFileNames.Location = new Point(365, 76);
            groupBoxChangeFileNames.Name = "groupBoxChangeFileNames";
            groupBoxChangeFileNames.Size = new Size(302, 157);
            groupBoxChangeFileNames.TabIndex = 414;
            groupBoxChangeFileNames.TabStop = false;
            groupBoxChangeFileNames.Text = "Change Document Name";
            groupBoxChangeFileNames.Visible = false;
            // 
            // label480
            // 
            label480.AutoSize = true;
            label480.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label480.Location = new Point(102, 47);
            label480.Name = "label480";
            label480.Size = new Size(96, 19);
            label480.TabIndex = 10;
            label480.Text = "Current Title:";
            label480.Visible = false;
            // 
            // lblChangeFileNamesFilePath
            // 
            lblChangeFileNamesFilePath.AutoSize = true;
            lblChangeFileNamesFilePath.Location = new Point(16, 47);
            lblChangeFileNamesFilePath.Name = "lblChangeFileNamesFilePath";
            lblChangeFileNamesFilePath.Size = new Size(73, 19);
            lblChangeFileNamesFilePath.TabIndex = 9;
            lblChangeFileNamesFilePath.Text = "Document";
            lblChangeFileNamesFilePath.Visible = false;
            // 
            // label473
            // 
            label473.AutoSize = true;
            label473.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label473.Location = new Point(12, 67);
            label473.Name = "label473";
            label473.Size = new Size(96, 19);
            label473.TabIndex = 8;
            label473.Text = "Current Title:";
            // 
            // btnChangeFileNamesExit
            // 
            btnChangeFileNamesExit.BackColor = Color.Navy;
            btnChangeFileNamesExit.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnChangeFileNamesExit.ForeColor = Color.White;
            btnChangeFileNamesExit.Location = new Point(110, 120);
            btnChangeFileNamesExit.Name = "btnChangeFileNamesExit";
            btnChangeFileNamesExit.Size = new Size(44, 29);
            btnChangeFileNamesExit.TabIndex = 7;
            btnChangeFileNamesExit.Text = "Exit";
            btnChangeFileNamesExit.UseVisualStyleBackColor = false;
            // 
            // btnChangeFileNamesDelete
            // 
            btnChangeFileNamesDelete.BackColor = Color.Navy;
            btnChangeFileNamesDelete.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnChangeFileNamesDelete.ForeColor = Color.White;
            btnChangeFileNamesDelete.Location = new Point(4, 120);
            btnChangeFileNamesDelete.Name = "btnChangeFileNamesDelete";
            btnChangeFileNamesDelete.Size = new Size(93, 29);
            btnChangeFileNamesDelete.TabIndex = 6;
            btnChangeFileNamesDelete.Text = "Delete";
            btnChangeFileNamesDelete.UseVisualStyleBackColor = false;
            // 
            // lblChangeFileNamesCurrentTitle
            // 
            lblChangeFileNamesCurrentTitle.AutoSize = true;
            lblChangeFileNamesCurrentTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblChangeFileNamesCurrentTitle.Location = new Point(107, 67);
            lblChangeFileNamesCurrentTitle.Name = "lblChangeFileNamesCurrentTitle";
            lblChangeFileNamesCurrentTitle.Size = new Size(23, 19);
            lblChangeFileNamesCurrentTitle.TabIndex = 5;
            lblChangeFileNamesCurrentTitle.Text = "ID";
            // 
            // btnChangeFileNamesSave
            // 
            btnChangeFileNamesSave.BackColor = Color.Navy;
            btnChangeFileNamesSave.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnChangeFileNamesSave.ForeColor = Color.White;
            btnChangeFileNamesSave.Location = new Point(154, 120);
            btnChangeFileNamesSave.Name = "btnChangeFileNamesSave";
            btnChangeFileNamesSave.Size = new Size(143, 29);
            btnChangeFileNamesSave.TabIndex = 4;
            btnChangeFileNamesSave.Text = "Save Changes";
            btnChangeFileNamesSave.UseVisualStyleBackColor = false;
            // 
            // cmbChangeFileNamesNewTitle
            // 
            cmbChangeFileNamesNewTitle.FormattingEnabled = true;
            cmbChangeFileNamesNewTitle.Location = new Point(109, 91);
            cmbChangeFileNamesNewTitle.Name = "cmbChangeFileNamesNewTitle";
            cmbChangeFileNamesNewTitle.Size = new Size(184, 25);
            cmbChangeFileNamesNewTitle.TabIndex = 3;
            // 
            // label481
            // 
            label481.AutoSize = true;
            label481.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label481.Location = new Point(13, 93);
            label481.Name = "label481";
            label481.Size = new Size(76, 19);
            label481.TabIndex = 2;
            label481.Text = "New Title:";
            // 
            // lblChangeFileNamesDocDept
            // 
            lblChangeFileNamesDocDept.AutoSize = true;
            lblChangeFileNamesDocDept.Location = new Point(17, 26);
            lblChangeFileNamesDocDept.Name = "lblChangeFileNamesDocDept";
            lblChangeFileNamesDocDept.Size = new Size(73, 19);
            lblChangeFileNamesDocDept.TabIndex = 1;
            lblChangeFileNamesDocDept.Text = "Document";
            lblChangeFileNamesDocDept.Visible = false;
            // 
            // lblChangeFileNamesID
            // 
            lblChangeFileNamesID.AutoSize = true;
            lblChangeFileNamesID.Location = new Point(248, 42);
            lblChangeFileNamesID.Name = "lblChangeFileNamesID";
            lblChangeFileNamesID.Size = new Size(23, 19);
            lblChangeFileNamesID.TabIndex = 0;
            lblChangeFileNamesID.Text = "ID";
            lblChangeFileNamesID.Visible = false;
            // 
            // btnDocumentTransferUpdateInfo
            // 
            btnDocumentTransferUpdateInfo.BackColor = Color.Navy;
            btnDocumentTransferUpdateInfo.Enabled = false;
            btnDocumentTransferUpdateInfo.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDocumentTransferUpdateInfo.ForeColor = Color.White;
            btnDocumentTransferUpdateInfo.Location = new Point(4, 408);
            btnDocumentTransferUpdateInfo.Name = "btnDocumentTransferUpdateInfo";
            btnDocumentTransferUpdateInfo.Size = new Size(72, 50);
            btnDocumentTransferUpdateInfo.TabIndex = 416;
            btnDocumentTransferUpdateInfo.Text = "Update Info";
            btnDocumentTransferUpdateInfo.UseVisualStyleBackColor = false;
            btnDocumentTransferUpdateInfo.Visible = false;
            // 
            // lblSafetyActiveInactive
            // 
            lblSafetyActiveInactive.AutoSize = true;
            lblSafetyActiveInactive.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSafetyActiveInactive.Location = new Point(11, 588);
            lblSafetyActiveInactive.Name = "lblSafetyActiveInactive";
            lblSafetyActiveInactive.Size = new Size(50, 13);
            lblSafetyActiveInactive.TabIndex = 415;
            lblSafetyActiveInactive.Text = "label460";
            lblSafetyActiveInactive.Visible = false;
            // 
            // btnDocumentTransferTransferOrDelete
            // 
            btnDocumentTransferTransferOrDelete.BackColor = Color.Navy;
            btnDocumentTransferTransferOrDelete.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDocumentTransferTransferOrDelete.ForeColor = Color.White;
            btnDocumentTransferTransferOrDelete.Location = new Point(278, 423);
            btnDocumentTransferTransferOrDelete.Name = "btnDocumentTransferTransferOrDelete";
            btnDocumentTransferTransferOrDelete.Size = new Size(183, 29);
            btnDocumentTransferTransferOrDelete.TabIndex = 414;
            btnDocumentTransferTransferOrDelete.Text = "Transfer Or Delete Doc";
            btnDocumentTransferTransferOrDelete.UseVisualStyleBackColor = false;
            btnDocumentTransferTransferOrDelete.Visible = false;
            // 
            // btnSafetyViolationWarning
            // 
            btnSafetyViolationWarning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSafetyViolationWarning.BackColor = Color.DodgerBlue;
            btnSafetyViolationWarning.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyViolationWarning.ForeColor = Color.White;
            btnSafetyViolationWarning.Location = new Point(192, 814);
            btnSafetyViolationWarning.Name = "btnSafetyViolationWarning";
            btnSafetyViolationWarning.Size = new Size(256, 29);
            btnSafetyViolationWarning.TabIndex = 412;
            btnSafetyViolationWarning.Text = "Send Documents / Violation Warning";
            btnSafetyViolationWarning.UseVisualStyleBackColor = false;
            btnSafetyViolationWarning.Click += new EventHandler(btnSafetySendDocumentsDocuSign_Click);
            // 
            // btnSafetyAccidentCrashRecords
            // 
            btnSafetyAccidentCrashRecords.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSafetyAccidentCrashRecords.BackColor = Color.DodgerBlue;
            btnSafetyAccidentCrashRecords.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyAccidentCrashRecords.ForeColor = Color.White;
            btnSafetyAccidentCrashRecords.Location = new Point(450, 814);
            btnSafetyAccidentCrashRecords.Name = "btnSafetyAccidentCrashRecords";
            btnSafetyAccidentCrashRecords.Size = new Size(193, 29);
            btnSafetyAccidentCrashRecords.TabIndex = 412;
            btnSafetyAccidentCrashRecords.Text = "Crash/Violation Records";
            btnSafetyAccidentCrashRecords.UseVisualStyleBackColor = false;
            btnSafetyAccidentCrashRecords.Click += new EventHandler(btnSafetyAccidentCrashRecords_Click);
            // 
            // btnSafetyExpirationDatesSaveAsExcel
            // 
            btnSafetyExpirationDatesSaveAsExcel.BackColor = Color.DodgerBlue;
            btnSafetyExpirationDatesSaveAsExcel.ForeColor = Color.White;
            btnSafetyExpirationDatesSaveAsExcel.Location = new Point(1236, 419);
            btnSafetyExpirationDatesSaveAsExcel.Name = "btnSafetyExpirationDatesSaveAsExcel";
            btnSafetyExpirationDatesSaveAsExcel.Size = new Size(140, 26);
            btnSafetyExpirationDatesSaveAsExcel.TabIndex = 411;
            btnSafetyExpirationDatesSaveAsExcel.Text = "Save As Excel";
            btnSafetyExpirationDatesSaveAsExcel.UseVisualStyleBackColor = false;
            // 
            // btnSafetyExpirationDatesUpdateData
            // 
            btnSafetyExpirationDatesUpdateData.BackColor = Color.DodgerBlue;
            btnSafetyExpirationDatesUpdateData.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyExpirationDatesUpdateData.ForeColor = Color.White;
            btnSafetyExpirationDatesUpdateData.Location = new Point(1057, 416);
            btnSafetyExpirationDatesUpdateData.Name = "btnSafetyExpirationDatesUpdateData";
            btnSafetyExpirationDatesUpdateData.Size = new Size(170, 33);
            btnSafetyExpirationDatesUpdateData.TabIndex = 410;
            btnSafetyExpirationDatesUpdateData.Text = "Save Updated Data";
            btnSafetyExpirationDatesUpdateData.UseVisualStyleBackColor = false;
            btnSafetyExpirationDatesUpdateData.Click += new EventHandler(btnSafetyExpirationDatesUpdateData_Click);
            // 
            // btnSafetyExpirationDatesEmailText
            // 
            btnSafetyExpirationDatesEmailText.BackColor = Color.DodgerBlue;
            btnSafetyExpirationDatesEmailText.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyExpirationDatesEmailText.ForeColor = Color.White;
            btnSafetyExpirationDatesEmailText.Location = new Point(1385, 416);
            btnSafetyExpirationDatesEmailText.Name = "btnSafetyExpirationDatesEmailText";
            btnSafetyExpirationDatesEmailText.Size = new Size(146, 33);
            btnSafetyExpirationDatesEmailText.TabIndex = 409;
            btnSafetyExpirationDatesEmailText.Text = "Send Email/Text";
            btnSafetyExpirationDatesEmailText.UseVisualStyleBackColor = false;
            // 
            // btnSafetyExit
            // 
            btnSafetyExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSafetyExit.BackColor = Color.DodgerBlue;
            btnSafetyExit.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSafetyExit.ForeColor = Color.White;
            btnSafetyExit.Location = new Point(1221, 817);
            btnSafetyExit.Name = "btnSafetyExit";
            btnSafetyExit.Size = new Size(54, 23);
            btnSafetyExit.TabIndex = 408;
            btnSafetyExit.Text = "Exit";
            btnSafetyExit.UseVisualStyleBackColor = false;
            btnSafetyExit.Visible = false;
            // 
            // textBox2
            // 
            textBox2.Location = new Point(673, 146);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(100, 25);
            textBox2.TabIndex = 110;
            textBox2.Visible = false;
            // 
            // btnSafetySaveRecord
            // 
            btnSafetySaveRecord.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSafetySaveRecord.BackColor = Color.DodgerBlue;
            btnSafetySaveRecord.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetySaveRecord.ForeColor = Color.White;
            btnSafetySaveRecord.Location = new Point(1288, 814);
            btnSafetySaveRecord.Name = "btnSafetySaveRecord";
            btnSafetySaveRecord.Size = new Size(140, 26);
            btnSafetySaveRecord.TabIndex = 109;
            btnSafetySaveRecord.Text = "Save Record";
            btnSafetySaveRecord.UseVisualStyleBackColor = false;
            btnSafetySaveRecord.Visible = false;
            // 
            // btnSafetyAddNewMaintenance
            // 
            btnSafetyAddNewMaintenance.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSafetyAddNewMaintenance.BackColor = Color.DodgerBlue;
            btnSafetyAddNewMaintenance.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyAddNewMaintenance.ForeColor = Color.White;
            btnSafetyAddNewMaintenance.Location = new Point(673, 814);
            btnSafetyAddNewMaintenance.Name = "btnSafetyAddNewMaintenance";
            btnSafetyAddNewMaintenance.Size = new Size(216, 29);
            btnSafetyAddNewMaintenance.TabIndex = 107;
            btnSafetyAddNewMaintenance.Text = "Add New Maintenance Record";
            btnSafetyAddNewMaintenance.UseVisualStyleBackColor = false;
            btnSafetyAddNewMaintenance.Visible = false;
            btnSafetyAddNewMaintenance.Click += new EventHandler(btnSafetyAddNewMaintenance_Click);
            // 
            // btnSafetyAddNewDocument
            // 
            btnSafetyAddNewDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSafetyAddNewDocument.BackColor = Color.DodgerBlue;
            btnSafetyAddNewDocument.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSafetyAddNewDocument.ForeColor = Color.White;
            btnSafetyAddNewDocument.Location = new Point(902, 814);
            btnSafetyAddNewDocument.Name = "btnSafetyAddNewDocument";
            btnSafetyAddNewDocument.Size = new Size(154, 29);
            btnSafetyAddNewDocument.TabIndex = 106;
            btnSafetyAddNewDocument.Text = "Add New Document";
            btnSafetyAddNewDocument.UseVisualStyleBackColor = false;
            btnSafetyAddNewDocument.Click += new EventHandler(btnSafetyAddNewDocument_Click);
            // 
            // label430
            // 
            label430.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label430.AutoSize = true;
            label430.BackColor = Color.Navy;
            label430.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label430.ForeColor = Color.White;
            label430.Location = new Point(1346, 512);
            label430.Name = "label430";
            label430.Size = new Size(152, 21);
            label430.TabIndex = 105;
            label430.Text = "Documents on File";
            // 
            // label429
            // 
            label429.AutoSize = true;
            label429.BackColor = Color.Navy;
            label429.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label429.ForeColor = Color.White;
            label429.Location = new Point(79, 429);
            label429.Name = "label429";
            label429.Size = new Size(170, 21);
            label429.TabIndex = 104;
            label429.Text = "Maintenance History";
            label429.Visible = false;
            // 
            // dgvSafetyMemberDocumentsMaintenance
            // 
            dgvSafetyMemberDocumentsMaintenance.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyMemberDocumentsMaintenance.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyMemberDocumentsMaintenance.Location = new Point(6, 457);
            dgvSafetyMemberDocumentsMaintenance.Name = "dgvSafetyMemberDocumentsMaintenance";
            dgvSafetyMemberDocumentsMaintenance.Size = new Size(1308, 351);
            dgvSafetyMemberDocumentsMaintenance.TabIndex = 103;
            dgvSafetyMemberDocumentsMaintenance.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyMemberDocumentsMaintenance_CellContentClick);
            // 
            // dgvSafetyExpirationDates
            // 
            dgvSafetyExpirationDates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyExpirationDates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyExpirationDates.Location = new Point(6, 29);
            dgvSafetyExpirationDates.MultiSelect = false;
            dgvSafetyExpirationDates.Name = "dgvSafetyExpirationDates";
            dgvSafetyExpirationDates.Size = new Size(1525, 381);
            dgvSafetyExpirationDates.TabIndex = 98;
            dgvSafetyExpirationDates.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyExpirationDates_CellContentClick);
            dgvSafetyExpirationDates.CellEndEdit += new DataGridViewCellEventHandler(dgvSafetyExpirationDates_CellEndEdit);
            dgvSafetyExpirationDates.CellValueChanged += new DataGridViewCellEventHandler(dgvSafetyExpirationDates_CellValueChanged);
            dgvSafetyExpirationDates.DataError += new DataGridViewDataErrorEventHandler(dgvSafetyExpirationDates_DataError);
            // 
            // dgvSafetyMemberDocuments
            // 
            dgvSafetyMemberDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            dgvSafetyMemberDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyMemberDocuments.Location = new Point(1320, 537);
            dgvSafetyMemberDocuments.Name = "dgvSafetyMemberDocuments";
            dgvSafetyMemberDocuments.Size = new Size(211, 271);
            dgvSafetyMemberDocuments.TabIndex = 101;
            dgvSafetyMemberDocuments.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyMemberDocuments_CellContentClick);
            // 
            // label426
            // 
            label426.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label426.AutoSize = true;
            label426.BackColor = Color.Navy;
            label426.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label426.ForeColor = Color.White;
            label426.Location = new Point(1332, 455);
            label426.Name = "label426";
            label426.Size = new Size(192, 21);
            label426.TabIndex = 99;
            label426.Text = "Select Report List Below";
            // 
            // cmbSafetyExpirationDates
            // 
            cmbSafetyExpirationDates.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbSafetyExpirationDates.BackColor = Color.Yellow;
            cmbSafetyExpirationDates.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbSafetyExpirationDates.FormattingEnabled = true;
            cmbSafetyExpirationDates.Items.AddRange(new object[] { "Drivers", "Trailers", "Trucks" });
            cmbSafetyExpirationDates.Location = new Point(1327, 480);
            cmbSafetyExpirationDates.Name = "cmbSafetyExpirationDates";
            cmbSafetyExpirationDates.Size = new Size(204, 29);
            cmbSafetyExpirationDates.TabIndex = 100;
            cmbSafetyExpirationDates.Text = "Drivers";
            cmbSafetyExpirationDates.SelectedIndexChanged += new EventHandler(cmbSafetyExpirationDates_SelectedIndexChanged);
            // 
            // tpgSafetyLogBookAnalysis
            // 
            tpgSafetyLogBookAnalysis.Controls.Add(btnViewPreview);
            tpgSafetyLogBookAnalysis.Controls.Add(btnPrintAuditAnalysis);
            tpgSafetyLogBookAnalysis.Controls.Add(btnSendMultipleNotices);
            tpgSafetyLogBookAnalysis.Controls.Add(txtDisconnectPerMileFine);
            tpgSafetyLogBookAnalysis.Controls.Add(txtDisconnectBaseFine);
            tpgSafetyLogBookAnalysis.Controls.Add(label29);
            tpgSafetyLogBookAnalysis.Controls.Add(label28);
            tpgSafetyLogBookAnalysis.Controls.Add(label27);
            tpgSafetyLogBookAnalysis.Controls.Add(label87);
            tpgSafetyLogBookAnalysis.Controls.Add(label86);
            tpgSafetyLogBookAnalysis.Controls.Add(label85);
            tpgSafetyLogBookAnalysis.Controls.Add(label84);
            tpgSafetyLogBookAnalysis.Controls.Add(label83);
            tpgSafetyLogBookAnalysis.Controls.Add(label67);
            tpgSafetyLogBookAnalysis.Controls.Add(label66);
            tpgSafetyLogBookAnalysis.Controls.Add(richTextBox4);
            tpgSafetyLogBookAnalysis.Controls.Add(btnSafetyDriversTestNew);
            tpgSafetyLogBookAnalysis.Controls.Add(lblSafetyDrivingLoadNumber);
            tpgSafetyLogBookAnalysis.Controls.Add(btnSafetyDrivingViewDocs);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyDisconnectsPC);
            tpgSafetyLogBookAnalysis.Controls.Add(label2);
            tpgSafetyLogBookAnalysis.Controls.Add(label81);
            tpgSafetyLogBookAnalysis.Controls.Add(label82);
            tpgSafetyLogBookAnalysis.Controls.Add(label65);
            tpgSafetyLogBookAnalysis.Controls.Add(label64);
            tpgSafetyLogBookAnalysis.Controls.Add(label1);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvExtraDriverInputs);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyLoadDetail);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyFuelSelected);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyLoadsSelected);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyDrivingPeriodsSelected);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvDrivingPeriodsFuel180);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvDrivingPeriodsLoads180);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvLogEventsHolder);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvDrivingPeriods180Days);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyDrivingPeriodMaster);
            tpgSafetyLogBookAnalysis.Controls.Add(dataGridView1);
            tpgSafetyLogBookAnalysis.Controls.Add(richTextBox1);
            tpgSafetyLogBookAnalysis.Controls.Add(richTextBox3);
            tpgSafetyLogBookAnalysis.Controls.Add(label35);
            tpgSafetyLogBookAnalysis.Controls.Add(label36);
            tpgSafetyLogBookAnalysis.Controls.Add(dtpSafetyLogsEndDate);
            tpgSafetyLogBookAnalysis.Controls.Add(label32);
            tpgSafetyLogBookAnalysis.Controls.Add(dtpSafetyLogsStartDate);
            tpgSafetyLogBookAnalysis.Controls.Add(richTextBoxDriverStatus);
            tpgSafetyLogBookAnalysis.Controls.Add(cmbSafetyLogsDriver);
            tpgSafetyLogBookAnalysis.Controls.Add(dgvSafetyLogsDisplay);
            tpgSafetyLogBookAnalysis.Location = new Point(4, 29);
            tpgSafetyLogBookAnalysis.Name = "tpgSafetyLogBookAnalysis";
            tpgSafetyLogBookAnalysis.Padding = new Padding(3);
            tpgSafetyLogBookAnalysis.Size = new Size(1537, 914);
            tpgSafetyLogBookAnalysis.TabIndex = 1;
            tpgSafetyLogBookAnalysis.Text = "Driver Analysis";
            tpgSafetyLogBookAnalysis.UseVisualStyleBackColor = true;
            // 
            // btnViewPreview
            // 
            btnViewPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnViewPreview.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            btnViewPreview.Location = new Point(1290, 383);
            btnViewPreview.Name = "btnViewPreview";
            btnViewPreview.Size = new Size(205, 27);
            btnViewPreview.TabIndex = 2;
            btnViewPreview.Text = "View Message Previews";
            btnViewPreview.UseVisualStyleBackColor = true;
            btnViewPreview.Click += new EventHandler(btnViewPreview_Click);
            // 
            // btnPrintAuditAnalysis
            // 
            btnPrintAuditAnalysis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPrintAuditAnalysis.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            btnPrintAuditAnalysis.Location = new Point(953, 383);
            btnPrintAuditAnalysis.Name = "btnPrintAuditAnalysis";
            btnPrintAuditAnalysis.Size = new Size(178, 27);
            btnPrintAuditAnalysis.TabIndex = 430;
            btnPrintAuditAnalysis.Text = "Print Audit Analysis";
            btnPrintAuditAnalysis.UseVisualStyleBackColor = true;
            btnPrintAuditAnalysis.Click += new EventHandler(btnPrintAuditAnalysis_Click);
            // 
            // btnSendMultipleNotices
            // 
            btnSendMultipleNotices.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSendMultipleNotices.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            btnSendMultipleNotices.Location = new Point(234, 0);
            btnSendMultipleNotices.Name = "btnSendMultipleNotices";
            btnSendMultipleNotices.Size = new Size(197, 27);
            btnSendMultipleNotices.TabIndex = 429;
            btnSendMultipleNotices.Text = "Send Multiple Notices";
            btnSendMultipleNotices.UseVisualStyleBackColor = true;
            btnSendMultipleNotices.Click += new EventHandler(btnSendMultipleNotices_Click);
            // 
            // txtDisconnectPerMileFine
            // 
            txtDisconnectPerMileFine.Location = new Point(840, 285);
            txtDisconnectPerMileFine.Name = "txtDisconnectPerMileFine";
            txtDisconnectPerMileFine.Size = new Size(62, 25);
            txtDisconnectPerMileFine.TabIndex = 428;
            txtDisconnectPerMileFine.Text = "$ 0.50";
            txtDisconnectPerMileFine.TextAlign = HorizontalAlignment.Right;
            txtDisconnectPerMileFine.Leave += new EventHandler(txtDisconnectPerMileFine_Leave);
            // 
            // txtDisconnectBaseFine
            // 
            txtDisconnectBaseFine.Location = new Point(840, 259);
            txtDisconnectBaseFine.Name = "txtDisconnectBaseFine";
            txtDisconnectBaseFine.Size = new Size(62, 25);
            txtDisconnectBaseFine.TabIndex = 427;
            txtDisconnectBaseFine.Text = "$ 25.00";
            txtDisconnectBaseFine.TextAlign = HorizontalAlignment.Right;
            txtDisconnectBaseFine.Leave += new EventHandler(txtDisconnectBaseFine_Leave);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.BackColor = Color.AliceBlue;
            label29.FlatStyle = FlatStyle.System;
            label29.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label29.Location = new Point(779, 288);
            label29.Name = "label29";
            label29.Size = new Size(69, 19);
            label29.TabIndex = 426;
            label29.Text = "Per mile:";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = Color.AliceBlue;
            label28.FlatStyle = FlatStyle.System;
            label28.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label28.Location = new Point(779, 262);
            label28.Name = "label28";
            label28.Size = new Size(44, 19);
            label28.TabIndex = 425;
            label28.Text = "Base:";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = Color.AliceBlue;
            label27.FlatStyle = FlatStyle.System;
            label27.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label27.Location = new Point(779, 239);
            label27.Name = "label27";
            label27.Size = new Size(122, 19);
            label27.TabIndex = 424;
            label27.Text = "Disconnect Fines:";
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.FlatStyle = FlatStyle.System;
            label87.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label87.Location = new Point(730, 349);
            label87.Name = "label87";
            label87.Size = new Size(44, 19);
            label87.TabIndex = 418;
            label87.Text = "Miles";
            label87.Visible = false;
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.FlatStyle = FlatStyle.System;
            label86.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label86.Location = new Point(503, 354);
            label86.Name = "label86";
            label86.Size = new Size(134, 19);
            label86.TabIndex = 416;
            label86.Text = "Unidentified Miles:";
            // 
            // label85
            // 
            label85.AutoSize = true;
            label85.FlatStyle = FlatStyle.System;
            label85.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label85.Location = new Point(503, 331);
            label85.Name = "label85";
            label85.Size = new Size(164, 19);
            label85.TabIndex = 415;
            label85.Text = "# of Unidentified Miles:";
            // 
            // label84
            // 
            label84.AutoSize = true;
            label84.FlatStyle = FlatStyle.System;
            label84.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label84.Location = new Point(503, 308);
            label84.Name = "label84";
            label84.Size = new Size(141, 19);
            label84.TabIndex = 414;
            label84.Text = "Disconnected Miles:";
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.FlatStyle = FlatStyle.System;
            label83.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label83.Location = new Point(503, 285);
            label83.Name = "label83";
            label83.Size = new Size(91, 19);
            label83.TabIndex = 413;
            label83.Text = "Disconnects:";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.FlatStyle = FlatStyle.System;
            label67.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label67.Location = new Point(503, 262);
            label67.Name = "label67";
            label67.Size = new Size(86, 19);
            label67.TabIndex = 411;
            label67.Text = "Yard Move:";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.FlatStyle = FlatStyle.System;
            label66.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label66.Location = new Point(503, 239);
            label66.Name = "label66";
            label66.Size = new Size(156, 19);
            label66.TabIndex = 412;
            label66.Text = "Personal Conveyance:";
            // 
            // richTextBox4
            // 
            richTextBox4.ForeColor = SystemColors.Info;
            richTextBox4.Location = new Point(501, 235);
            richTextBox4.Name = "richTextBox4";
            richTextBox4.Size = new Size(404, 144);
            richTextBox4.TabIndex = 4;
            richTextBox4.Text = "Enter more detail based on the selection of the event";
            // 
            // btnSafetyDriversTestNew
            // 
            btnSafetyDriversTestNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSafetyDriversTestNew.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            btnSafetyDriversTestNew.Location = new Point(1137, 383);
            btnSafetyDriversTestNew.Name = "btnSafetyDriversTestNew";
            btnSafetyDriversTestNew.Size = new Size(147, 27);
            btnSafetyDriversTestNew.TabIndex = 423;
            btnSafetyDriversTestNew.Text = "Send Text/Email";
            btnSafetyDriversTestNew.UseVisualStyleBackColor = true;
            btnSafetyDriversTestNew.Click += new EventHandler(btnSafetyDriversTestNew_Click);
            // 
            // lblSafetyDrivingLoadNumber
            // 
            lblSafetyDrivingLoadNumber.AutoSize = true;
            lblSafetyDrivingLoadNumber.FlatStyle = FlatStyle.System;
            lblSafetyDrivingLoadNumber.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblSafetyDrivingLoadNumber.Location = new Point(911, 576);
            lblSafetyDrivingLoadNumber.Name = "lblSafetyDrivingLoadNumber";
            lblSafetyDrivingLoadNumber.Size = new Size(102, 19);
            lblSafetyDrivingLoadNumber.TabIndex = 422;
            lblSafetyDrivingLoadNumber.Text = "LoadNumber:";
            lblSafetyDrivingLoadNumber.Visible = false;
            // 
            // btnSafetyDrivingViewDocs
            // 
            btnSafetyDrivingViewDocs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSafetyDrivingViewDocs.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnSafetyDrivingViewDocs.Location = new Point(1003, 563);
            btnSafetyDrivingViewDocs.Name = "btnSafetyDrivingViewDocs";
            btnSafetyDrivingViewDocs.Size = new Size(465, 27);
            btnSafetyDrivingViewDocs.TabIndex = 421;
            btnSafetyDrivingViewDocs.Text = "View Load Documents: 8763978FHJ";
            btnSafetyDrivingViewDocs.UseVisualStyleBackColor = true;
            btnSafetyDrivingViewDocs.Visible = false;
            btnSafetyDrivingViewDocs.Click += new EventHandler(btnSafetyDrivingViewDocs_Click);
            // 
            // dgvSafetyDisconnectsPC
            // 
            dgvSafetyDisconnectsPC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyDisconnectsPC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyDisconnectsPC.Location = new Point(953, 410);
            dgvSafetyDisconnectsPC.Name = "dgvSafetyDisconnectsPC";
            dgvSafetyDisconnectsPC.Size = new Size(578, 174);
            dgvSafetyDisconnectsPC.TabIndex = 420;
            dgvSafetyDisconnectsPC.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyDisconnectsPC_CellContentClick);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.FlatStyle = FlatStyle.System;
            label2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label2.Location = new Point(38, 404);
            label2.Name = "label2";
            label2.Size = new Size(407, 361);
            label2.TabIndex = 419;
            label2.Text = resources.GetString("label2.Text");
            label2.Visible = false;
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label81.Location = new Point(1057, 7);
            label81.Name = "label81";
            label81.Size = new Size(98, 19);
            label81.TabIndex = 417;
            label81.Text = "Events Count:";
            // 
            // label82
            // 
            label82.AutoSize = true;
            label82.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label82.Location = new Point(497, 6);
            label82.Name = "label82";
            label82.Size = new Size(118, 19);
            label82.TabIndex = 417;
            label82.Text = "Break Issues etc:";
            label82.Visible = false;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label65.Location = new Point(7, 7);
            label65.Name = "label65";
            label65.Size = new Size(91, 19);
            label65.TabIndex = 417;
            label65.Text = "Disconnects:";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            label64.ForeColor = SystemColors.ControlText;
            label64.Location = new Point(330, 386);
            label64.Name = "label64";
            label64.Size = new Size(124, 25);
            label64.TabIndex = 409;
            label64.Text = "Driver Name";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label1.Location = new Point(7, 385);
            label1.Name = "label1";
            label1.Size = new Size(113, 19);
            label1.TabIndex = 410;
            label1.Text = "Driving Periods";
            // 
            // dgvExtraDriverInputs
            // 
            dgvExtraDriverInputs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvExtraDriverInputs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvExtraDriverInputs.Location = new Point(953, 764);
            dgvExtraDriverInputs.Name = "dgvExtraDriverInputs";
            dgvExtraDriverInputs.Size = new Size(578, 144);
            dgvExtraDriverInputs.TabIndex = 408;
            // 
            // dgvSafetyLoadDetail
            // 
            dgvSafetyLoadDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyLoadDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyLoadDetail.Location = new Point(953, 590);
            dgvSafetyLoadDetail.Name = "dgvSafetyLoadDetail";
            dgvSafetyLoadDetail.Size = new Size(578, 166);
            dgvSafetyLoadDetail.TabIndex = 408;
            dgvSafetyLoadDetail.DoubleClick += new EventHandler(dgvSafetyLoadDetail_DoubleClick);
            // 
            // dgvSafetyFuelSelected
            // 
            dgvSafetyFuelSelected.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            dgvSafetyFuelSelected.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyFuelSelected.Location = new Point(6, 764);
            dgvSafetyFuelSelected.Name = "dgvSafetyFuelSelected";
            dgvSafetyFuelSelected.Size = new Size(899, 144);
            dgvSafetyFuelSelected.TabIndex = 408;
            // 
            // dgvSafetyLoadsSelected
            // 
            dgvSafetyLoadsSelected.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyLoadsSelected.Location = new Point(6, 546);
            dgvSafetyLoadsSelected.Name = "dgvSafetyLoadsSelected";
            dgvSafetyLoadsSelected.Size = new Size(899, 197);
            dgvSafetyLoadsSelected.TabIndex = 407;
            dgvSafetyLoadsSelected.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyLoadsSelected_CellContentClick);
            // 
            // dgvSafetyDrivingPeriodsSelected
            // 
            dgvSafetyDrivingPeriodsSelected.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyDrivingPeriodsSelected.Location = new Point(6, 413);
            dgvSafetyDrivingPeriodsSelected.Name = "dgvSafetyDrivingPeriodsSelected";
            dgvSafetyDrivingPeriodsSelected.Size = new Size(899, 174);
            dgvSafetyDrivingPeriodsSelected.TabIndex = 406;
            dgvSafetyDrivingPeriodsSelected.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyDrivingPeriodsSelected_CellContentClick);
            // 
            // dgvDrivingPeriodsFuel180
            // 
            dgvDrivingPeriodsFuel180.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvDrivingPeriodsFuel180.BackgroundColor = Color.DarkRed;
            dgvDrivingPeriodsFuel180.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDrivingPeriodsFuel180.Location = new Point(985, 304);
            dgvDrivingPeriodsFuel180.Name = "dgvDrivingPeriodsFuel180";
            dgvDrivingPeriodsFuel180.Size = new Size(417, 234);
            dgvDrivingPeriodsFuel180.TabIndex = 3;
            dgvDrivingPeriodsFuel180.Visible = false;
            // 
            // dgvDrivingPeriodsLoads180
            // 
            dgvDrivingPeriodsLoads180.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvDrivingPeriodsLoads180.BackgroundColor = Color.DarkRed;
            dgvDrivingPeriodsLoads180.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDrivingPeriodsLoads180.Location = new Point(985, 216);
            dgvDrivingPeriodsLoads180.Name = "dgvDrivingPeriodsLoads180";
            dgvDrivingPeriodsLoads180.Size = new Size(417, 234);
            dgvDrivingPeriodsLoads180.TabIndex = 3;
            dgvDrivingPeriodsLoads180.Visible = false;
            // 
            // dgvLogEventsHolder
            // 
            dgvLogEventsHolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvLogEventsHolder.BackgroundColor = Color.DarkRed;
            dgvLogEventsHolder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvLogEventsHolder.Location = new Point(1016, 44);
            dgvLogEventsHolder.Name = "dgvLogEventsHolder";
            dgvLogEventsHolder.Size = new Size(417, 254);
            dgvLogEventsHolder.TabIndex = 3;
            dgvLogEventsHolder.Visible = false;
            // 
            // dgvDrivingPeriods180Days
            // 
            dgvDrivingPeriods180Days.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvDrivingPeriods180Days.BackgroundColor = Color.DarkRed;
            dgvDrivingPeriods180Days.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDrivingPeriods180Days.Location = new Point(971, 108);
            dgvDrivingPeriods180Days.Name = "dgvDrivingPeriods180Days";
            dgvDrivingPeriods180Days.Size = new Size(417, 254);
            dgvDrivingPeriods180Days.TabIndex = 3;
            dgvDrivingPeriods180Days.Visible = false;
            // 
            // dgvSafetyDrivingPeriodMaster
            // 
            dgvSafetyDrivingPeriodMaster.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvSafetyDrivingPeriodMaster.BackgroundColor = Color.DarkRed;
            dgvSafetyDrivingPeriodMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyDrivingPeriodMaster.Location = new Point(562, 87);
            dgvSafetyDrivingPeriodMaster.Name = "dgvSafetyDrivingPeriodMaster";
            dgvSafetyDrivingPeriodMaster.Size = new Size(417, 352);
            dgvSafetyDrivingPeriodMaster.TabIndex = 3;
            dgvSafetyDrivingPeriodMaster.Visible = false;
            // 
            // dataGridView1
            // 
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dataGridView1.BackgroundColor = Color.Orange;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(586, 204);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(417, 352);
            dataGridView1.TabIndex = 3;
            dataGridView1.Visible = false;
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new Point(586, 179);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(285, 159);
            richTextBox1.TabIndex = 2;
            richTextBox1.Text = "";
            richTextBox1.Visible = false;
            // 
            // richTextBox3
            // 
            richTextBox3.BackColor = Color.LightSkyBlue;
            richTextBox3.BorderStyle = BorderStyle.FixedSingle;
            richTextBox3.Font = new Font("Segoe UI", 10F);
            richTextBox3.Location = new Point(498, 28);
            richTextBox3.Name = "richTextBox3";
            richTextBox3.Size = new Size(407, 354);
            richTextBox3.TabIndex = 405;
            richTextBox3.Text = "";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label35.Location = new Point(149, 31);
            label35.Name = "label35";
            label35.Size = new Size(62, 19);
            label35.TabIndex = 400;
            label35.Text = "Between";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label36.ForeColor = SystemColors.ControlText;
            label36.Location = new Point(343, 31);
            label36.Name = "label36";
            label36.Size = new Size(32, 19);
            label36.TabIndex = 401;
            label36.Text = "and";
            // 
            // dtpSafetyLogsEndDate
            // 
            dtpSafetyLogsEndDate.Font = new Font("Segoe UI Semibold", 10F);
            dtpSafetyLogsEndDate.Format = DateTimePickerFormat.Short;
            dtpSafetyLogsEndDate.Location = new Point(398, 28);
            dtpSafetyLogsEndDate.Name = "dtpSafetyLogsEndDate";
            dtpSafetyLogsEndDate.Size = new Size(94, 25);
            dtpSafetyLogsEndDate.TabIndex = 403;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label32.ForeColor = SystemColors.ControlText;
            label32.Location = new Point(7, 31);
            label32.Name = "label32";
            label32.Size = new Size(146, 19);
            label32.TabIndex = 402;
            label32.Text = "Search by Date Range";
            // 
            // dtpSafetyLogsStartDate
            // 
            dtpSafetyLogsStartDate.Font = new Font("Segoe UI Semibold", 10F);
            dtpSafetyLogsStartDate.Format = DateTimePickerFormat.Short;
            dtpSafetyLogsStartDate.Location = new Point(234, 28);
            dtpSafetyLogsStartDate.Name = "dtpSafetyLogsStartDate";
            dtpSafetyLogsStartDate.Size = new Size(94, 25);
            dtpSafetyLogsStartDate.TabIndex = 404;
            // 
            // richTextBoxDriverStatus
            // 
            richTextBoxDriverStatus.BackColor = Color.LightSkyBlue;
            richTextBoxDriverStatus.Font = new Font("Segoe UI", 10F);
            richTextBoxDriverStatus.ForeColor = SystemColors.Info;
            richTextBoxDriverStatus.Location = new Point(8, 87);
            richTextBoxDriverStatus.Name = "richTextBoxDriverStatus";
            richTextBoxDriverStatus.Size = new Size(484, 295);
            richTextBoxDriverStatus.TabIndex = 4;
            richTextBoxDriverStatus.Text = "";
            // 
            // cmbSafetyLogsDriver
            // 
            cmbSafetyLogsDriver.BackColor = Color.LightSkyBlue;
            cmbSafetyLogsDriver.Font = new Font("Segoe UI Semibold", 10F);
            cmbSafetyLogsDriver.FormattingEnabled = true;
            cmbSafetyLogsDriver.Location = new Point(8, 56);
            cmbSafetyLogsDriver.Name = "cmbSafetyLogsDriver";
            cmbSafetyLogsDriver.Size = new Size(484, 25);
            cmbSafetyLogsDriver.TabIndex = 1;
            cmbSafetyLogsDriver.SelectedIndexChanged += new EventHandler(cmbSafetyLogsDriver_SelectionIndexChanged);
            // 
            // dgvSafetyLogsDisplay
            // 
            dgvSafetyLogsDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyLogsDisplay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyLogsDisplay.Location = new Point(911, 28);
            dgvSafetyLogsDisplay.Name = "dgvSafetyLogsDisplay";
            dgvSafetyLogsDisplay.Size = new Size(620, 354);
            dgvSafetyLogsDisplay.TabIndex = 0;
            dgvSafetyLogsDisplay.CellContentClick += new DataGridViewCellEventHandler(dgvSafetyLogsDisplay_CellContentClick);
            // 
            // tabPageDriverLogs
            // 
            tabPageDriverLogs.Controls.Add(dgvSafetyTrucksELNEBEX);
            tabPageDriverLogs.Controls.Add(dgvSafetyDriversELNEBEX);
            tabPageDriverLogs.Controls.Add(btnUpdateELNEBEX_ELD_Trucks);
            tabPageDriverLogs.Controls.Add(btnUpdateELNEBEX_ELD_Drivers);
            tabPageDriverLogs.Controls.Add(dgvSafetyTrucks);
            tabPageDriverLogs.Controls.Add(dgvSafetyDrivers);
            tabPageDriverLogs.Controls.Add(lblSafetyLogsAllDriversNotice);
            tabPageDriverLogs.Controls.Add(dgvSafetyLogsAllDrivers);
            tabPageDriverLogs.Location = new Point(4, 29);
            tabPageDriverLogs.Name = "tabPageDriverLogs";
            tabPageDriverLogs.Padding = new Padding(3);
            tabPageDriverLogs.Size = new Size(1537, 914);
            tabPageDriverLogs.TabIndex = 2;
            tabPageDriverLogs.Text = "Drivers Logs";
            tabPageDriverLogs.UseVisualStyleBackColor = true;
            // 
            // dgvSafetyTrucksELNEBEX
            // 
            dgvSafetyTrucksELNEBEX.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dgvSafetyTrucksELNEBEX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyTrucksELNEBEX.Location = new Point(786, 684);
            dgvSafetyTrucksELNEBEX.Name = "dgvSafetyTrucksELNEBEX";
            dgvSafetyTrucksELNEBEX.Size = new Size(631, 159);
            dgvSafetyTrucksELNEBEX.TabIndex = 5;
            // 
            // dgvSafetyDriversELNEBEX
            // 
            dgvSafetyDriversELNEBEX.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyDriversELNEBEX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyDriversELNEBEX.Location = new Point(16, 684);
            dgvSafetyDriversELNEBEX.Name = "dgvSafetyDriversELNEBEX";
            dgvSafetyDriversELNEBEX.Size = new Size(750, 159);
            dgvSafetyDriversELNEBEX.TabIndex = 6;
            // 
            // btnUpdateELNEBEX_ELD_Trucks
            // 
            btnUpdateELNEBEX_ELD_Trucks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUpdateELNEBEX_ELD_Trucks.Location = new Point(1287, 655);
            btnUpdateELNEBEX_ELD_Trucks.Name = "btnUpdateELNEBEX_ELD_Trucks";
            btnUpdateELNEBEX_ELD_Trucks.Size = new Size(130, 27);
            btnUpdateELNEBEX_ELD_Trucks.TabIndex = 4;
            btnUpdateELNEBEX_ELD_Trucks.Text = "Update Truck Profiles";
            btnUpdateELNEBEX_ELD_Trucks.UseVisualStyleBackColor = true;
            btnUpdateELNEBEX_ELD_Trucks.Click += new EventHandler(btnUpdateELNEBEX_ELD_Trucks_Click);
            // 
            // btnUpdateELNEBEX_ELD_Drivers
            // 
            btnUpdateELNEBEX_ELD_Drivers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUpdateELNEBEX_ELD_Drivers.Location = new Point(636, 655);
            btnUpdateELNEBEX_ELD_Drivers.Name = "btnUpdateELNEBEX_ELD_Drivers";
            btnUpdateELNEBEX_ELD_Drivers.Size = new Size(130, 27);
            btnUpdateELNEBEX_ELD_Drivers.TabIndex = 3;
            btnUpdateELNEBEX_ELD_Drivers.Text = "Update Driver Profiles";
            btnUpdateELNEBEX_ELD_Drivers.UseVisualStyleBackColor = true;
            btnUpdateELNEBEX_ELD_Drivers.Click += new EventHandler(btnUpdateELNEBEX_ELD_Drivers_Click);
            // 
            // dgvSafetyTrucks
            // 
            dgvSafetyTrucks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dgvSafetyTrucks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyTrucks.Location = new Point(786, 461);
            dgvSafetyTrucks.Name = "dgvSafetyTrucks";
            dgvSafetyTrucks.Size = new Size(631, 188);
            dgvSafetyTrucks.TabIndex = 2;
            // 
            // dgvSafetyDrivers
            // 
            dgvSafetyDrivers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyDrivers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyDrivers.Location = new Point(16, 461);
            dgvSafetyDrivers.Name = "dgvSafetyDrivers";
            dgvSafetyDrivers.Size = new Size(750, 188);
            dgvSafetyDrivers.TabIndex = 2;
            // 
            // lblSafetyLogsAllDriversNotice
            // 
            lblSafetyLogsAllDriversNotice.AutoSize = true;
            lblSafetyLogsAllDriversNotice.Location = new Point(13, 33);
            lblSafetyLogsAllDriversNotice.Name = "lblSafetyLogsAllDriversNotice";
            lblSafetyLogsAllDriversNotice.Size = new Size(45, 19);
            lblSafetyLogsAllDriversNotice.TabIndex = 1;
            lblSafetyLogsAllDriversNotice.Text = "label1";
            // 
            // dgvSafetyLogsAllDrivers
            // 
            dgvSafetyLogsAllDrivers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSafetyLogsAllDrivers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSafetyLogsAllDrivers.Location = new Point(16, 49);
            dgvSafetyLogsAllDrivers.Name = "dgvSafetyLogsAllDrivers";
            dgvSafetyLogsAllDrivers.Size = new Size(1401, 406);
            dgvSafetyLogsAllDrivers.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(richTextBoxLoggedStops);
            tabPage1.Location = new Point(4, 29);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(1537, 914);
            tabPage1.TabIndex = 3;
            tabPage1.Text = "Logged Stops";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // richTextBoxLoggedStops
            // 
            richTextBoxLoggedStops.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTextBoxLoggedStops.Location = new Point(20, 49);
            richTextBoxLoggedStops.Name = "richTextBoxLoggedStops";
            richTextBoxLoggedStops.Size = new Size(1015, 792);
            richTextBoxLoggedStops.TabIndex = 0;
            richTextBoxLoggedStops.Text = "";
            // 
            // tpgSafetyRegulations
            // 
            tpgSafetyRegulations.BackColor = Color.SteelBlue;
            tpgSafetyRegulations.Controls.Add(panelSafetyViolationWarning);
            tpgSafetyRegulations.Controls.Add(label30);
            tpgSafetyRegulations.Controls.Add(cmbGetLogBookViolationsDriver);
            tpgSafetyRegulations.Controls.Add(btnViewFineGuidelines);
            tpgSafetyRegulations.Controls.Add(btnSearchForText);
            tpgSafetyRegulations.Controls.Add(btnSearchForSection);
            tpgSafetyRegulations.Controls.Add(txtSearchForText);
            tpgSafetyRegulations.Controls.Add(label4);
            tpgSafetyRegulations.Controls.Add(txtSearchForSection);
            tpgSafetyRegulations.Controls.Add(label3);
            tpgSafetyRegulations.Controls.Add(splitContainer1);
            tpgSafetyRegulations.Controls.Add(webBrowserViolationRegulationSearchHolder);
            tpgSafetyRegulations.Controls.Add(webBrowserViolationQuestionSearchHolder);
            tpgSafetyRegulations.Controls.Add(label9);
            tpgSafetyRegulations.Controls.Add(btnSafetySendDocumentsDocuSign);
            tpgSafetyRegulations.Controls.Add(btnSafetyShowFormattedText);
            tpgSafetyRegulations.Controls.Add(btnGetGuidance);
            tpgSafetyRegulations.Controls.Add(btnSafetySendGuidance);
            tpgSafetyRegulations.Controls.Add(groupBoxViolationsSearch);
            tpgSafetyRegulations.Controls.Add(groupBox3);
            tpgSafetyRegulations.Location = new Point(4, 29);
            tpgSafetyRegulations.Name = "tpgSafetyRegulations";
            tpgSafetyRegulations.Padding = new Padding(3);
            tpgSafetyRegulations.Size = new Size(1537, 914);
            tpgSafetyRegulations.TabIndex = 4;
            tpgSafetyRegulations.Text = "Regulation   ";
            // 
            // panelSafetyViolationWarning
            // 
            panelSafetyViolationWarning.BackColor = Color.AliceBlue;
            panelSafetyViolationWarning.BorderStyle = BorderStyle.Fixed3D;
            panelSafetyViolationWarning.Controls.Add(lblSafetyViolationWarningStatusUpdate);
            panelSafetyViolationWarning.Controls.Add(cbxSafetyViolationWarningEmailAllDrivers);
            panelSafetyViolationWarning.Controls.Add(cbxSafetyViolationWarningUseGmail);
            panelSafetyViolationWarning.Controls.Add(webBrowserDriverSafety);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningDocumentTemplate);
            panelSafetyViolationWarning.Controls.Add(label507);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningSafetyDeptEmail);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningSafetyDeptPerson);
            panelSafetyViolationWarning.Controls.Add(label504);
            panelSafetyViolationWarning.Controls.Add(label503);
            panelSafetyViolationWarning.Controls.Add(rtxtSafetyViolationWarningDriverInfo);
            panelSafetyViolationWarning.Controls.Add(btnSafetyViolationWarningExit);
            panelSafetyViolationWarning.Controls.Add(btnSafetyViolationWarningSendLetter);
            panelSafetyViolationWarning.Controls.Add(rtxtSafetyViolationWarningActionInfo);
            panelSafetyViolationWarning.Controls.Add(rtxtSafetyViolationWarningViolationInfo);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningAction);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningViolation);
            panelSafetyViolationWarning.Controls.Add(cmbSafetyViolationWarningDriverNumber);
            panelSafetyViolationWarning.Controls.Add(label502);
            panelSafetyViolationWarning.Controls.Add(label500);
            panelSafetyViolationWarning.Controls.Add(label501);
            panelSafetyViolationWarning.Controls.Add(label499);
            panelSafetyViolationWarning.Controls.Add(label498);
            panelSafetyViolationWarning.Controls.Add(label497);
            panelSafetyViolationWarning.Location = new Point(737, 15);
            panelSafetyViolationWarning.Name = "panelSafetyViolationWarning";
            panelSafetyViolationWarning.Size = new Size(527, 469);
            panelSafetyViolationWarning.TabIndex = 396;
            panelSafetyViolationWarning.Visible = false;
            // 
            // lblSafetyViolationWarningStatusUpdate
            // 
            lblSafetyViolationWarningStatusUpdate.AutoSize = true;
            lblSafetyViolationWarningStatusUpdate.BackColor = Color.Orange;
            lblSafetyViolationWarningStatusUpdate.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSafetyViolationWarningStatusUpdate.Location = new Point(290, 281);
            lblSafetyViolationWarningStatusUpdate.Name = "lblSafetyViolationWarningStatusUpdate";
            lblSafetyViolationWarningStatusUpdate.Size = new Size(66, 19);
            lblSafetyViolationWarningStatusUpdate.TabIndex = 421;
            lblSafetyViolationWarningStatusUpdate.Text = "label511";
            // 
            // cbxSafetyViolationWarningEmailAllDrivers
            // 
            cbxSafetyViolationWarningEmailAllDrivers.AutoSize = true;
            cbxSafetyViolationWarningEmailAllDrivers.Font = new Font("Segoe UI", 10F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            cbxSafetyViolationWarningEmailAllDrivers.Location = new Point(126, 437);
            cbxSafetyViolationWarningEmailAllDrivers.Name = "cbxSafetyViolationWarningEmailAllDrivers";
            cbxSafetyViolationWarningEmailAllDrivers.Size = new Size(137, 23);
            cbxSafetyViolationWarningEmailAllDrivers.TabIndex = 420;
            cbxSafetyViolationWarningEmailAllDrivers.Text = "Email All Drivers";
            cbxSafetyViolationWarningEmailAllDrivers.UseVisualStyleBackColor = true;
            // 
            // cbxSafetyViolationWarningUseGmail
            // 
            cbxSafetyViolationWarningUseGmail.AutoSize = true;
            cbxSafetyViolationWarningUseGmail.Font = new Font("Segoe UI", 10F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            cbxSafetyViolationWarningUseGmail.Location = new Point(12, 438);
            cbxSafetyViolationWarningUseGmail.Name = "cbxSafetyViolationWarningUseGmail";
            cbxSafetyViolationWarningUseGmail.Size = new Size(94, 23);
            cbxSafetyViolationWarningUseGmail.TabIndex = 419;
            cbxSafetyViolationWarningUseGmail.Text = "Use Gmail";
            cbxSafetyViolationWarningUseGmail.UseVisualStyleBackColor = true;
            // 
            // webBrowserDriverSafety
            // 
            webBrowserDriverSafety.Location = new Point(209, 97);
            webBrowserDriverSafety.MinimumSize = new Size(20, 20);
            webBrowserDriverSafety.Name = "webBrowserDriverSafety";
            webBrowserDriverSafety.Size = new Size(118, 157);
            webBrowserDriverSafety.TabIndex = 418;
            webBrowserDriverSafety.Visible = false;
            // 
            // cmbSafetyViolationWarningDocumentTemplate
            // 
            cmbSafetyViolationWarningDocumentTemplate.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningDocumentTemplate.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningDocumentTemplate.FormattingEnabled = true;
            cmbSafetyViolationWarningDocumentTemplate.Items.AddRange(new object[] { "Certification of Violations", "Violation Warning  Letter" });
            cmbSafetyViolationWarningDocumentTemplate.Location = new Point(246, 152);
            cmbSafetyViolationWarningDocumentTemplate.Name = "cmbSafetyViolationWarningDocumentTemplate";
            cmbSafetyViolationWarningDocumentTemplate.Size = new Size(262, 25);
            cmbSafetyViolationWarningDocumentTemplate.TabIndex = 400;
            // 
            // label507
            // 
            label507.AutoSize = true;
            label507.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label507.Location = new Point(15, 155);
            label507.Name = "label507";
            label507.Size = new Size(201, 19);
            label507.TabIndex = 405;
            label507.Text = "Select Doc. Template To Use:";
            // 
            // cmbSafetyViolationWarningSafetyDeptEmail
            // 
            cmbSafetyViolationWarningSafetyDeptEmail.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningSafetyDeptEmail.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningSafetyDeptEmail.FormattingEnabled = true;
            cmbSafetyViolationWarningSafetyDeptEmail.Location = new Point(155, 393);
            cmbSafetyViolationWarningSafetyDeptEmail.Name = "cmbSafetyViolationWarningSafetyDeptEmail";
            cmbSafetyViolationWarningSafetyDeptEmail.Size = new Size(353, 25);
            cmbSafetyViolationWarningSafetyDeptEmail.TabIndex = 404;
            // 
            // cmbSafetyViolationWarningSafetyDeptPerson
            // 
            cmbSafetyViolationWarningSafetyDeptPerson.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningSafetyDeptPerson.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningSafetyDeptPerson.FormattingEnabled = true;
            cmbSafetyViolationWarningSafetyDeptPerson.Location = new Point(155, 366);
            cmbSafetyViolationWarningSafetyDeptPerson.Name = "cmbSafetyViolationWarningSafetyDeptPerson";
            cmbSafetyViolationWarningSafetyDeptPerson.Size = new Size(353, 25);
            cmbSafetyViolationWarningSafetyDeptPerson.TabIndex = 403;
            // 
            // label504
            // 
            label504.AutoSize = true;
            label504.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label504.Location = new Point(15, 396);
            label504.Name = "label504";
            label504.Size = new Size(131, 19);
            label504.TabIndex = 402;
            label504.Text = "Safety Dept Email:";
            // 
            // label503
            // 
            label503.AutoSize = true;
            label503.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label503.Location = new Point(15, 369);
            label503.Name = "label503";
            label503.Size = new Size(141, 19);
            label503.TabIndex = 401;
            label503.Text = "Safety Dept Person:";
            // 
            // rtxtSafetyViolationWarningDriverInfo
            // 
            rtxtSafetyViolationWarningDriverInfo.BackColor = SystemColors.Info;
            rtxtSafetyViolationWarningDriverInfo.Font = new Font("Segoe UI", 10F);
            rtxtSafetyViolationWarningDriverInfo.Location = new Point(251, 51);
            rtxtSafetyViolationWarningDriverInfo.Name = "rtxtSafetyViolationWarningDriverInfo";
            rtxtSafetyViolationWarningDriverInfo.Size = new Size(257, 25);
            rtxtSafetyViolationWarningDriverInfo.TabIndex = 397;
            rtxtSafetyViolationWarningDriverInfo.Text = "";
            // 
            // btnSafetyViolationWarningExit
            // 
            btnSafetyViolationWarningExit.BackColor = Color.Navy;
            btnSafetyViolationWarningExit.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSafetyViolationWarningExit.ForeColor = Color.White;
            btnSafetyViolationWarningExit.Location = new Point(465, 434);
            btnSafetyViolationWarningExit.Name = "btnSafetyViolationWarningExit";
            btnSafetyViolationWarningExit.Size = new Size(44, 29);
            btnSafetyViolationWarningExit.TabIndex = 406;
            btnSafetyViolationWarningExit.Text = "Exit";
            btnSafetyViolationWarningExit.UseVisualStyleBackColor = false;
            btnSafetyViolationWarningExit.Click += new EventHandler(btnSafetyViolationWarningExit_Click);
            // 
            // btnSafetyViolationWarningSendLetter
            // 
            btnSafetyViolationWarningSendLetter.BackColor = Color.Navy;
            btnSafetyViolationWarningSendLetter.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSafetyViolationWarningSendLetter.ForeColor = Color.White;
            btnSafetyViolationWarningSendLetter.Location = new Point(309, 434);
            btnSafetyViolationWarningSendLetter.Name = "btnSafetyViolationWarningSendLetter";
            btnSafetyViolationWarningSendLetter.Size = new Size(143, 29);
            btnSafetyViolationWarningSendLetter.TabIndex = 405;
            btnSafetyViolationWarningSendLetter.Text = "Send Document(s)";
            btnSafetyViolationWarningSendLetter.UseVisualStyleBackColor = false;
            btnSafetyViolationWarningSendLetter.Click += new EventHandler(btnSafetyViolationWarningSendLetter_Click);
            // 
            // rtxtSafetyViolationWarningActionInfo
            // 
            rtxtSafetyViolationWarningActionInfo.BackColor = SystemColors.Info;
            rtxtSafetyViolationWarningActionInfo.Font = new Font("Segoe UI", 10F);
            rtxtSafetyViolationWarningActionInfo.Location = new Point(15, 301);
            rtxtSafetyViolationWarningActionInfo.Name = "rtxtSafetyViolationWarningActionInfo";
            rtxtSafetyViolationWarningActionInfo.Size = new Size(495, 60);
            rtxtSafetyViolationWarningActionInfo.TabIndex = 402;
            rtxtSafetyViolationWarningActionInfo.Text = "";
            // 
            // rtxtSafetyViolationWarningViolationInfo
            // 
            rtxtSafetyViolationWarningViolationInfo.BackColor = SystemColors.Info;
            rtxtSafetyViolationWarningViolationInfo.Font = new Font("Segoe UI", 10F);
            rtxtSafetyViolationWarningViolationInfo.Location = new Point(13, 212);
            rtxtSafetyViolationWarningViolationInfo.Name = "rtxtSafetyViolationWarningViolationInfo";
            rtxtSafetyViolationWarningViolationInfo.Size = new Size(495, 66);
            rtxtSafetyViolationWarningViolationInfo.TabIndex = 401;
            rtxtSafetyViolationWarningViolationInfo.Text = "";
            // 
            // cmbSafetyViolationWarningAction
            // 
            cmbSafetyViolationWarningAction.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningAction.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningAction.FormattingEnabled = true;
            cmbSafetyViolationWarningAction.Location = new Point(155, 111);
            cmbSafetyViolationWarningAction.Name = "cmbSafetyViolationWarningAction";
            cmbSafetyViolationWarningAction.Size = new Size(95, 25);
            cmbSafetyViolationWarningAction.TabIndex = 399;
            cmbSafetyViolationWarningAction.SelectedIndexChanged += new EventHandler(cmbSafetyViolationWarningAction_SelectedIndexChanged);
            cmbSafetyViolationWarningAction.Leave += new EventHandler(cmbSafetyViolationWarningAction_Leave);
            // 
            // cmbSafetyViolationWarningViolation
            // 
            cmbSafetyViolationWarningViolation.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningViolation.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningViolation.FormattingEnabled = true;
            cmbSafetyViolationWarningViolation.Location = new Point(155, 81);
            cmbSafetyViolationWarningViolation.Name = "cmbSafetyViolationWarningViolation";
            cmbSafetyViolationWarningViolation.Size = new Size(353, 25);
            cmbSafetyViolationWarningViolation.TabIndex = 398;
            cmbSafetyViolationWarningViolation.SelectedIndexChanged += new EventHandler(cmbSafetyViolationWarningViolation_SelectedIndexChanged);
            cmbSafetyViolationWarningViolation.Leave += new EventHandler(cmbSafetyViolationWarningViolation_Leave);
            // 
            // cmbSafetyViolationWarningDriverNumber
            // 
            cmbSafetyViolationWarningDriverNumber.BackColor = SystemColors.Info;
            cmbSafetyViolationWarningDriverNumber.Font = new Font("Segoe UI", 10F);
            cmbSafetyViolationWarningDriverNumber.FormattingEnabled = true;
            cmbSafetyViolationWarningDriverNumber.Location = new Point(155, 51);
            cmbSafetyViolationWarningDriverNumber.Name = "cmbSafetyViolationWarningDriverNumber";
            cmbSafetyViolationWarningDriverNumber.Size = new Size(95, 25);
            cmbSafetyViolationWarningDriverNumber.TabIndex = 396;
            cmbSafetyViolationWarningDriverNumber.SelectedIndexChanged += new EventHandler(cmbSafetyViolationWarningDriverNumber_SelectedIndexChanged);
            cmbSafetyViolationWarningDriverNumber.Leave += new EventHandler(cmbSafetyViolationWarningDriverNumber_Leave);
            // 
            // label502
            // 
            label502.AutoSize = true;
            label502.Font = new Font("Segoe UI", 10F, FontStyle.Bold | FontStyle.Italic);
            label502.Location = new Point(15, 281);
            label502.Name = "label502";
            label502.Size = new Size(180, 19);
            label502.TabIndex = 395;
            label502.Text = "Disciplinary Action Details";
            // 
            // label500
            // 
            label500.AutoSize = true;
            label500.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label500.Location = new Point(15, 114);
            label500.Name = "label500";
            label500.Size = new Size(139, 19);
            label500.TabIndex = 395;
            label500.Text = "Disciplinary Action:";
            // 
            // label501
            // 
            label501.AutoSize = true;
            label501.Font = new Font("Segoe UI", 10F, FontStyle.Bold | FontStyle.Italic);
            label501.Location = new Point(15, 190);
            label501.Name = "label501";
            label501.Size = new Size(280, 19);
            label501.TabIndex = 395;
            label501.Text = "Driver Violation Details Or Email Message";
            // 
            // label499
            // 
            label499.AutoSize = true;
            label499.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label499.Location = new Point(15, 84);
            label499.Name = "label499";
            label499.Size = new Size(119, 19);
            label499.TabIndex = 395;
            label499.Text = "Driver Violation:";
            // 
            // label498
            // 
            label498.AutoSize = true;
            label498.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label498.Location = new Point(15, 54);
            label498.Name = "label498";
            label498.Size = new Size(115, 19);
            label498.TabIndex = 395;
            label498.Text = "Driver Number:";
            // 
            // label497
            // 
            label497.AutoSize = true;
            label497.BackColor = Color.White;
            label497.Font = new Font("Cooper Black", 15F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label497.ForeColor = Color.SteelBlue;
            label497.Location = new Point(81, 9);
            label497.Name = "label497";
            label497.Size = new Size(351, 23);
            label497.TabIndex = 394;
            label497.Text = "Documents && Disciplinary Action";
            label497.Visible = false;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Segoe UI Semibold", 12F);
            label30.ForeColor = Color.White;
            label30.Location = new Point(15, 735);
            label30.Name = "label30";
            label30.Size = new Size(108, 21);
            label30.TabIndex = 503;
            label30.Text = "Select Driver:";
            // 
            // cmbGetLogBookViolationsDriver
            // 
            cmbGetLogBookViolationsDriver.Font = new Font("Segoe UI Semibold", 10F);
            cmbGetLogBookViolationsDriver.FormattingEnabled = true;
            cmbGetLogBookViolationsDriver.Location = new Point(170, 733);
            cmbGetLogBookViolationsDriver.Name = "cmbGetLogBookViolationsDriver";
            cmbGetLogBookViolationsDriver.Size = new Size(557, 25);
            cmbGetLogBookViolationsDriver.TabIndex = 491;
            // 
            // btnSearchForText
            // 
            btnSearchForText.BackColor = Color.LightSlateGray;
            btnSearchForText.Font = new Font("Segoe UI Semibold", 10F);
            btnSearchForText.ForeColor = Color.White;
            btnSearchForText.Location = new Point(639, 799);
            btnSearchForText.Name = "btnSearchForText";
            btnSearchForText.Size = new Size(92, 28);
            btnSearchForText.TabIndex = 502;
            btnSearchForText.Text = "Search";
            btnSearchForText.UseVisualStyleBackColor = false;
            btnSearchForText.Click += new EventHandler(btnSearchForText_Click);
            // 
            // btnSearchForSection
            // 
            btnSearchForSection.BackColor = Color.LightSlateGray;
            btnSearchForSection.Font = new Font("Segoe UI Semibold", 10F);
            btnSearchForSection.ForeColor = Color.White;
            btnSearchForSection.Location = new Point(299, 764);
            btnSearchForSection.Name = "btnSearchForSection";
            btnSearchForSection.Size = new Size(92, 28);
            btnSearchForSection.TabIndex = 501;
            btnSearchForSection.Text = "Search";
            btnSearchForSection.UseVisualStyleBackColor = false;
            btnSearchForSection.Click += new EventHandler(btnSearchForSection_Click);
            // 
            // txtSearchForText
            // 
            txtSearchForText.Font = new Font("Segoe UI", 12F);
            txtSearchForText.Location = new Point(170, 799);
            txtSearchForText.Name = "txtSearchForText";
            txtSearchForText.Size = new Size(464, 29);
            txtSearchForText.TabIndex = 499;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI Semibold", 12F);
            label4.ForeColor = Color.White;
            label4.Location = new Point(14, 803);
            label4.Name = "label4";
            label4.Size = new Size(125, 21);
            label4.TabIndex = 500;
            label4.Text = "Search For Text:";
            // 
            // txtSearchForSection
            // 
            txtSearchForSection.Font = new Font("Segoe UI", 12F);
            txtSearchForSection.Location = new Point(170, 764);
            txtSearchForSection.Name = "txtSearchForSection";
            txtSearchForSection.Size = new Size(123, 29);
            txtSearchForSection.TabIndex = 45;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI Semibold", 12F);
            label3.ForeColor = Color.White;
            label3.Location = new Point(14, 768);
            label3.Name = "label3";
            label3.Size = new Size(150, 21);
            label3.TabIndex = 498;
            label3.Text = "Search For Section:";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(743, 6);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = Color.SteelBlue;
            splitContainer1.Panel1.Controls.Add(label10);
            splitContainer1.Panel1.Controls.Add(webBrowserViolationRegulationSearch);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = Color.SteelBlue;
            splitContainer1.Panel2.Controls.Add(webBrowserViolationQuestionSearch);
            splitContainer1.Panel2.Controls.Add(label11);
            splitContainer1.Size = new Size(788, 835);
            splitContainer1.SplitterDistance = 420;
            splitContainer1.TabIndex = 497;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI Black", 14F);
            label10.ForeColor = Color.Yellow;
            label10.Location = new Point(6, 3);
            label10.Name = "label10";
            label10.Size = new Size(115, 25);
            label10.TabIndex = 1;
            label10.Text = "Regulation";
            // 
            // webBrowserViolationRegulationSearch
            // 
            webBrowserViolationRegulationSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowserViolationRegulationSearch.Location = new Point(3, 35);
            webBrowserViolationRegulationSearch.MinimumSize = new Size(20, 20);
            webBrowserViolationRegulationSearch.Name = "webBrowserViolationRegulationSearch";
            webBrowserViolationRegulationSearch.Size = new Size(782, 380);
            webBrowserViolationRegulationSearch.TabIndex = 0;
            // 
            // webBrowserViolationQuestionSearch
            // 
            webBrowserViolationQuestionSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowserViolationQuestionSearch.Location = new Point(3, 32);
            webBrowserViolationQuestionSearch.MinimumSize = new Size(20, 20);
            webBrowserViolationQuestionSearch.Name = "webBrowserViolationQuestionSearch";
            webBrowserViolationQuestionSearch.Size = new Size(782, 376);
            webBrowserViolationQuestionSearch.TabIndex = 0;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI Black", 14F);
            label11.ForeColor = Color.Yellow;
            label11.Location = new Point(6, 4);
            label11.Name = "label11";
            label11.Size = new Size(217, 25);
            label11.TabIndex = 2;
            label11.Text = "Questions && Guidance";
            // 
            // webBrowserViolationRegulationSearchHolder
            // 
            webBrowserViolationRegulationSearchHolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowserViolationRegulationSearchHolder.Location = new Point(194, 678);
            webBrowserViolationRegulationSearchHolder.MinimumSize = new Size(20, 20);
            webBrowserViolationRegulationSearchHolder.Name = "webBrowserViolationRegulationSearchHolder";
            webBrowserViolationRegulationSearchHolder.Size = new Size(278, 49);
            webBrowserViolationRegulationSearchHolder.TabIndex = 496;
            webBrowserViolationRegulationSearchHolder.Visible = false;
            webBrowserViolationRegulationSearchHolder.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowserViolationRegulationSearchHolder_DocumentCompleted);
            // 
            // webBrowserViolationQuestionSearchHolder
            // 
            webBrowserViolationQuestionSearchHolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            webBrowserViolationQuestionSearchHolder.Location = new Point(478, 690);
            webBrowserViolationQuestionSearchHolder.MinimumSize = new Size(20, 20);
            webBrowserViolationQuestionSearchHolder.Name = "webBrowserViolationQuestionSearchHolder";
            webBrowserViolationQuestionSearchHolder.Size = new Size(277, 41);
            webBrowserViolationQuestionSearchHolder.TabIndex = 495;
            webBrowserViolationQuestionSearchHolder.Visible = false;
            webBrowserViolationQuestionSearchHolder.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowserViolationQuestionSearchHolder_DocumentCompleted);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI Semibold", 12F);
            label9.Location = new Point(19, 678);
            label9.Name = "label9";
            label9.Size = new Size(101, 21);
            label9.TabIndex = 494;
            label9.Text = "Processing...";
            // 
            // btnSafetySendDocumentsDocuSign
            // 
            btnSafetySendDocumentsDocuSign.BackColor = Color.LightSlateGray;
            btnSafetySendDocumentsDocuSign.Font = new Font("Segoe UI Semibold", 10F);
            btnSafetySendDocumentsDocuSign.ForeColor = Color.White;
            btnSafetySendDocumentsDocuSign.Location = new Point(86, 641);
            btnSafetySendDocumentsDocuSign.Name = "btnSafetySendDocumentsDocuSign";
            btnSafetySendDocumentsDocuSign.Size = new Size(190, 28);
            btnSafetySendDocumentsDocuSign.TabIndex = 493;
            btnSafetySendDocumentsDocuSign.Text = "Send Document/Warning";
            btnSafetySendDocumentsDocuSign.UseVisualStyleBackColor = false;
            btnSafetySendDocumentsDocuSign.Click += new EventHandler(btnSafetySendDocumentsDocuSign_Click);
            // 
            // btnSafetyShowFormattedText
            // 
            btnSafetyShowFormattedText.BackColor = Color.LightSlateGray;
            btnSafetyShowFormattedText.Font = new Font("Segoe UI Semibold", 10F);
            btnSafetyShowFormattedText.ForeColor = Color.White;
            btnSafetyShowFormattedText.Location = new Point(423, 641);
            btnSafetyShowFormattedText.Name = "btnSafetyShowFormattedText";
            btnSafetyShowFormattedText.Size = new Size(153, 28);
            btnSafetyShowFormattedText.TabIndex = 490;
            btnSafetyShowFormattedText.Text = "Show Formatted Text";
            btnSafetyShowFormattedText.UseVisualStyleBackColor = false;
            // 
            // btnGetGuidance
            // 
            btnGetGuidance.BackColor = Color.LightSlateGray;
            btnGetGuidance.Font = new Font("Segoe UI Semibold", 10F);
            btnGetGuidance.ForeColor = Color.White;
            btnGetGuidance.Location = new Point(297, 641);
            btnGetGuidance.Name = "btnGetGuidance";
            btnGetGuidance.Size = new Size(106, 28);
            btnGetGuidance.TabIndex = 488;
            btnGetGuidance.Text = "Get Guidance";
            btnGetGuidance.UseVisualStyleBackColor = false;
            btnGetGuidance.Click += new EventHandler(btnGetGuidance_Click);
            // 
            // btnSafetySendGuidance
            // 
            btnSafetySendGuidance.BackColor = Color.LightSlateGray;
            btnSafetySendGuidance.Font = new Font("Segoe UI Semibold", 10F);
            btnSafetySendGuidance.ForeColor = Color.White;
            btnSafetySendGuidance.Location = new Point(594, 641);
            btnSafetySendGuidance.Name = "btnSafetySendGuidance";
            btnSafetySendGuidance.Size = new Size(121, 28);
            btnSafetySendGuidance.TabIndex = 489;
            btnSafetySendGuidance.Text = "Send Guidance";
            btnSafetySendGuidance.UseVisualStyleBackColor = false;
            btnSafetySendGuidance.Click += new EventHandler(btnSafetySendGuidance_Click);
            // 
            // groupBoxViolationsSearch
            // 
            groupBoxViolationsSearch.BackColor = Color.SteelBlue;
            groupBoxViolationsSearch.Controls.Add(panel2);
            groupBoxViolationsSearch.Controls.Add(textBox3);
            groupBoxViolationsSearch.Controls.Add(dgvSearchViolation);
            groupBoxViolationsSearch.Controls.Add(label54);
            groupBoxViolationsSearch.Controls.Add(txtDocuSignSearchViolation);
            groupBoxViolationsSearch.Font = new Font("Segoe UI Black", 12F);
            groupBoxViolationsSearch.Location = new Point(6, 6);
            groupBoxViolationsSearch.Name = "groupBoxViolationsSearch";
            groupBoxViolationsSearch.Size = new Size(731, 321);
            groupBoxViolationsSearch.TabIndex = 492;
            groupBoxViolationsSearch.TabStop = false;
            groupBoxViolationsSearch.Text = "Violation Search";
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(textBox10);
            panel2.Controls.Add(label62);
            panel2.Controls.Add(textBox4);
            panel2.Controls.Add(textBox11);
            panel2.Controls.Add(label55);
            panel2.Controls.Add(label61);
            panel2.Controls.Add(textBox5);
            panel2.Controls.Add(label56);
            panel2.Controls.Add(label59);
            panel2.Controls.Add(textBox7);
            panel2.Controls.Add(textBox8);
            panel2.Controls.Add(label58);
            panel2.Controls.Add(label60);
            panel2.Controls.Add(textBox6);
            panel2.Controls.Add(textBox9);
            panel2.Controls.Add(label57);
            panel2.Location = new Point(6, 262);
            panel2.Name = "panel2";
            panel2.Size = new Size(719, 53);
            panel2.TabIndex = 45;
            // 
            // textBox10
            // 
            textBox10.Font = new Font("Segoe UI", 10F);
            textBox10.Location = new Point(195, 22);
            textBox10.Name = "textBox10";
            textBox10.Size = new Size(49, 25);
            textBox10.TabIndex = 41;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Font = new Font("Segoe UI Semibold", 9F);
            label62.ForeColor = Color.White;
            label62.Location = new Point(133, 1);
            label62.Name = "label62";
            label62.Size = new Size(55, 15);
            label62.TabIndex = 44;
            label62.Text = "add OOS";
            // 
            // textBox4
            // 
            textBox4.Font = new Font("Segoe UI", 10F);
            textBox4.Location = new Point(8, 22);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(49, 25);
            textBox4.TabIndex = 29;
            // 
            // textBox11
            // 
            textBox11.Font = new Font("Segoe UI", 10F);
            textBox11.Location = new Point(134, 22);
            textBox11.Name = "textBox11";
            textBox11.Size = new Size(49, 25);
            textBox11.TabIndex = 43;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new Font("Segoe UI Semibold", 9F);
            label55.ForeColor = Color.White;
            label55.Location = new Point(10, 1);
            label55.Name = "label55";
            label55.Size = new Size(48, 15);
            label55.TabIndex = 30;
            label55.Text = "Point(s)";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Font = new Font("Segoe UI Semibold", 9F);
            label61.ForeColor = Color.White;
            label61.Location = new Point(193, 1);
            label61.Name = "label61";
            label61.Size = new Size(52, 15);
            label61.TabIndex = 42;
            label61.Text = "Total Pts";
            // 
            // textBox5
            // 
            textBox5.Font = new Font("Segoe UI", 10F);
            textBox5.Location = new Point(72, 22);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(49, 25);
            textBox5.TabIndex = 31;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Font = new Font("Segoe UI Semibold", 9F);
            label56.ForeColor = Color.White;
            label56.Location = new Point(69, 1);
            label56.Name = "label56";
            label56.Size = new Size(59, 15);
            label56.TabIndex = 32;
            label56.Text = "auto OOS";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Font = new Font("Segoe UI Semibold", 9F);
            label59.ForeColor = Color.White;
            label59.Location = new Point(619, 1);
            label59.Name = "label59";
            label59.Size = new Size(74, 15);
            label59.TabIndex = 40;
            label59.Text = "External Fine";
            // 
            // textBox7
            // 
            textBox7.BackColor = SystemColors.Info;
            textBox7.Font = new Font("Segoe UI", 10F);
            textBox7.Location = new Point(262, 22);
            textBox7.Name = "textBox7";
            textBox7.Size = new Size(77, 25);
            textBox7.TabIndex = 33;
            // 
            // textBox8
            // 
            textBox8.Font = new Font("Segoe UI Semibold", 10F);
            textBox8.Location = new Point(620, 22);
            textBox8.Name = "textBox8";
            textBox8.Size = new Size(77, 25);
            textBox8.TabIndex = 39;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("Segoe UI Semibold", 9F);
            label58.ForeColor = Color.White;
            label58.Location = new Point(263, 1);
            label58.Name = "label58";
            label58.Size = new Size(74, 15);
            label58.TabIndex = 34;
            label58.Text = "Internal Rate";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Font = new Font("Segoe UI Semibold", 9F);
            label60.ForeColor = Color.White;
            label60.Location = new Point(543, 1);
            label60.Name = "label60";
            label60.Size = new Size(73, 15);
            label60.TabIndex = 38;
            label60.Text = "Internal Fine";
            // 
            // textBox6
            // 
            textBox6.BackColor = SystemColors.Info;
            textBox6.Font = new Font("Segoe UI", 10F);
            textBox6.Location = new Point(340, 22);
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(77, 25);
            textBox6.TabIndex = 35;
            // 
            // textBox9
            // 
            textBox9.Font = new Font("Segoe UI Semibold", 10F);
            textBox9.Location = new Point(543, 22);
            textBox9.Name = "textBox9";
            textBox9.Size = new Size(77, 25);
            textBox9.TabIndex = 37;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Font = new Font("Segoe UI Semibold", 9F);
            label57.ForeColor = Color.White;
            label57.Location = new Point(341, 1);
            label57.Name = "label57";
            label57.Size = new Size(75, 15);
            label57.TabIndex = 36;
            label57.Text = "External Rate";
            // 
            // textBox3
            // 
            textBox3.Location = new Point(686, 29);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(39, 29);
            textBox3.TabIndex = 28;
            // 
            // dgvSearchViolation
            // 
            dgvSearchViolation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSearchViolation.Location = new Point(6, 60);
            dgvSearchViolation.Name = "dgvSearchViolation";
            dgvSearchViolation.Size = new Size(719, 196);
            dgvSearchViolation.TabIndex = 25;
            dgvSearchViolation.SelectionChanged += new EventHandler(dgvSearchViolation_SelectionChanged);
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Font = new Font("Segoe UI Semibold", 10F);
            label54.ForeColor = Color.White;
            label54.Location = new Point(13, 35);
            label54.Name = "label54";
            label54.Size = new Size(132, 19);
            label54.TabIndex = 27;
            label54.Text = "Search for violation";
            // 
            // txtDocuSignSearchViolation
            // 
            txtDocuSignSearchViolation.Font = new Font("Segoe UI Semibold", 10F);
            txtDocuSignSearchViolation.Location = new Point(151, 32);
            txtDocuSignSearchViolation.Name = "txtDocuSignSearchViolation";
            txtDocuSignSearchViolation.Size = new Size(529, 25);
            txtDocuSignSearchViolation.TabIndex = 26;
            txtDocuSignSearchViolation.TextChanged += new EventHandler(txtDocuSignSearchViolation_TextChanged);
            // 
            // groupBox3
            // 
            groupBox3.BackColor = Color.SteelBlue;
            groupBox3.Controls.Add(dgvSMS_ViolationsHolder);
            groupBox3.Controls.Add(richTextBoxSafetyGuidanceHolder);
            groupBox3.Controls.Add(richTextBoxSafetyRegulationHolder);
            groupBox3.Controls.Add(linkLabel1);
            groupBox3.Controls.Add(cmbDocuSignSelectViolation);
            groupBox3.Controls.Add(cmbDocuSignSelectDisciplinaryAction);
            groupBox3.Controls.Add(rtxtDocuSignDisciplinaryAction);
            groupBox3.Controls.Add(label51);
            groupBox3.Controls.Add(label42);
            groupBox3.Controls.Add(label52);
            groupBox3.Controls.Add(label43);
            groupBox3.Controls.Add(rtxtDocuSignViolationDescription);
            groupBox3.Font = new Font("Segoe UI Black", 12F);
            groupBox3.Location = new Point(6, 333);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(731, 302);
            groupBox3.TabIndex = 491;
            groupBox3.TabStop = false;
            groupBox3.Text = "Violation Description && Disciplinary Action";
            // 
            // dgvSMS_ViolationsHolder
            // 
            dgvSMS_ViolationsHolder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSMS_ViolationsHolder.Location = new Point(428, 205);
            dgvSMS_ViolationsHolder.Name = "dgvSMS_ViolationsHolder";
            dgvSMS_ViolationsHolder.Size = new Size(240, 75);
            dgvSMS_ViolationsHolder.TabIndex = 490;
            dgvSMS_ViolationsHolder.Visible = false;
            // 
            // richTextBoxSafetyGuidanceHolder
            // 
            richTextBoxSafetyGuidanceHolder.Location = new Point(115, 239);
            richTextBoxSafetyGuidanceHolder.Name = "richTextBoxSafetyGuidanceHolder";
            richTextBoxSafetyGuidanceHolder.Size = new Size(100, 55);
            richTextBoxSafetyGuidanceHolder.TabIndex = 17;
            richTextBoxSafetyGuidanceHolder.Text = "";
            richTextBoxSafetyGuidanceHolder.Visible = false;
            // 
            // richTextBoxSafetyRegulationHolder
            // 
            richTextBoxSafetyRegulationHolder.Location = new Point(9, 195);
            richTextBoxSafetyRegulationHolder.Name = "richTextBoxSafetyRegulationHolder";
            richTextBoxSafetyRegulationHolder.Size = new Size(100, 55);
            richTextBoxSafetyRegulationHolder.TabIndex = 16;
            richTextBoxSafetyRegulationHolder.Text = "";
            richTextBoxSafetyRegulationHolder.Visible = false;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(349, 13);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(89, 21);
            linkLabel1.TabIndex = 14;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "linkLabel1";
            // 
            // cmbDocuSignSelectViolation
            // 
            cmbDocuSignSelectViolation.Font = new Font("Segoe UI Semibold", 10F);
            cmbDocuSignSelectViolation.FormattingEnabled = true;
            cmbDocuSignSelectViolation.Location = new Point(152, 37);
            cmbDocuSignSelectViolation.Name = "cmbDocuSignSelectViolation";
            cmbDocuSignSelectViolation.Size = new Size(557, 25);
            cmbDocuSignSelectViolation.TabIndex = 12;
            // 
            // cmbDocuSignSelectDisciplinaryAction
            // 
            cmbDocuSignSelectDisciplinaryAction.Font = new Font("Segoe UI Semibold", 10F);
            cmbDocuSignSelectDisciplinaryAction.FormattingEnabled = true;
            cmbDocuSignSelectDisciplinaryAction.Items.AddRange(new object[] { "External (DOT or FMCSA or Weigh Station or Trooper Assessed Violation)", "Internal (Company Assessed)" });
            cmbDocuSignSelectDisciplinaryAction.Location = new Point(152, 117);
            cmbDocuSignSelectDisciplinaryAction.Name = "cmbDocuSignSelectDisciplinaryAction";
            cmbDocuSignSelectDisciplinaryAction.Size = new Size(557, 25);
            cmbDocuSignSelectDisciplinaryAction.TabIndex = 13;
            cmbDocuSignSelectDisciplinaryAction.Text = "External (DOT or FMCSA or Weigh Station or Trooper Assessed Violation)";
            cmbDocuSignSelectDisciplinaryAction.SelectedIndexChanged += new EventHandler(cmbDocuSignSelectDisciplinaryAction_SelectedIndexChanged);
            // 
            // rtxtDocuSignDisciplinaryAction
            // 
            rtxtDocuSignDisciplinaryAction.BackColor = SystemColors.Info;
            rtxtDocuSignDisciplinaryAction.Font = new Font("Segoe UI Semibold", 10F);
            rtxtDocuSignDisciplinaryAction.Location = new Point(152, 143);
            rtxtDocuSignDisciplinaryAction.Name = "rtxtDocuSignDisciplinaryAction";
            rtxtDocuSignDisciplinaryAction.Size = new Size(557, 153);
            rtxtDocuSignDisciplinaryAction.TabIndex = 8;
            rtxtDocuSignDisciplinaryAction.Text = "";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.BackColor = Color.Yellow;
            label51.Font = new Font("Segoe UI", 9.75F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label51.Location = new Point(6, 63);
            label51.Name = "label51";
            label51.Size = new Size(128, 51);
            label51.TabIndex = 0;
            label51.Text = "Detail - you may also\r\ntype the violation info\r\nhere";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Segoe UI Semibold", 10F);
            label42.ForeColor = Color.White;
            label42.Location = new Point(6, 37);
            label42.Name = "label42";
            label42.Size = new Size(142, 19);
            label42.TabIndex = 0;
            label42.Text = "Violation Description";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.BackColor = Color.Yellow;
            label52.Font = new Font("Segoe UI", 9.75F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label52.Location = new Point(6, 146);
            label52.Name = "label52";
            label52.Size = new Size(118, 68);
            label52.TabIndex = 0;
            label52.Text = "Disciplinary Action\r\n- you may also\r\ntype the disciplinary\r\naction info here\r\n";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Segoe UI Semibold", 10F);
            label43.ForeColor = Color.White;
            label43.Location = new Point(6, 120);
            label43.Name = "label43";
            label43.Size = new Size(129, 19);
            label43.TabIndex = 0;
            label43.Text = "Disciplinary Action";
            // 
            // rtxtDocuSignViolationDescription
            // 
            rtxtDocuSignViolationDescription.BackColor = SystemColors.Info;
            rtxtDocuSignViolationDescription.Font = new Font("Segoe UI Semibold", 10F);
            rtxtDocuSignViolationDescription.Location = new Point(152, 62);
            rtxtDocuSignViolationDescription.Name = "rtxtDocuSignViolationDescription";
            rtxtDocuSignViolationDescription.Size = new Size(557, 52);
            rtxtDocuSignViolationDescription.TabIndex = 7;
            rtxtDocuSignViolationDescription.Text = "";
            // 
            // tpgSafetyAuditDocuments
            // 
            tpgSafetyAuditDocuments.Controls.Add(groupBox9);
            tpgSafetyAuditDocuments.Controls.Add(groupBox8);
            tpgSafetyAuditDocuments.Controls.Add(label5);
            tpgSafetyAuditDocuments.Controls.Add(groupBox7);
            tpgSafetyAuditDocuments.Controls.Add(groupBox6);
            tpgSafetyAuditDocuments.Controls.Add(groupBox4);
            tpgSafetyAuditDocuments.Controls.Add(groupBox2);
            tpgSafetyAuditDocuments.Controls.Add(groupBox1);
            tpgSafetyAuditDocuments.Controls.Add(btnGetTrailerDocuments);
            tpgSafetyAuditDocuments.Controls.Add(dgvGetTrailerDocuments);
            tpgSafetyAuditDocuments.Controls.Add(cmbGetTrailerDocuments);
            tpgSafetyAuditDocuments.Controls.Add(label26);
            tpgSafetyAuditDocuments.Controls.Add(btnGetTruckDocuments);
            tpgSafetyAuditDocuments.Controls.Add(dgvGetTruckDocuments);
            tpgSafetyAuditDocuments.Controls.Add(cmbGetTruckDocuments);
            tpgSafetyAuditDocuments.Controls.Add(label25);
            tpgSafetyAuditDocuments.Controls.Add(btnGetDriverDocuments);
            tpgSafetyAuditDocuments.Controls.Add(dgvGetDriverDocuments);
            tpgSafetyAuditDocuments.Controls.Add(cmbGetDriverDocuments);
            tpgSafetyAuditDocuments.Controls.Add(label24);
            tpgSafetyAuditDocuments.ForeColor = Color.Black;
            tpgSafetyAuditDocuments.Location = new Point(4, 29);
            tpgSafetyAuditDocuments.Name = "tpgSafetyAuditDocuments";
            tpgSafetyAuditDocuments.Padding = new Padding(3);
            tpgSafetyAuditDocuments.Size = new Size(1537, 914);
            tpgSafetyAuditDocuments.TabIndex = 5;
            tpgSafetyAuditDocuments.Text = "DOT Audit Documents   ";
            tpgSafetyAuditDocuments.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(lblPeriodicAveRate);
            groupBox9.Controls.Add(btnGetMilesAndRevenue);
            groupBox9.Controls.Add(txtPeriodicRevenue);
            groupBox9.Controls.Add(txtPeriodicMiles);
            groupBox9.Controls.Add(label37);
            groupBox9.Controls.Add(label34);
            groupBox9.Controls.Add(label31);
            groupBox9.Controls.Add(dtpPeriodicEndDate);
            groupBox9.Controls.Add(dtpPeriodicStartDate);
            groupBox9.Controls.Add(label33);
            groupBox9.Font = new Font("Segoe UI Semibold", 10F);
            groupBox9.ForeColor = Color.White;
            groupBox9.Location = new Point(1080, 37);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(277, 165);
            groupBox9.TabIndex = 55;
            groupBox9.TabStop = false;
            groupBox9.Text = "Miles && Revenue Estimates";
            // 
            // lblPeriodicAveRate
            // 
            lblPeriodicAveRate.AutoSize = true;
            lblPeriodicAveRate.Font = new Font("Segoe UI", 10F);
            lblPeriodicAveRate.ForeColor = Color.White;
            lblPeriodicAveRate.Location = new Point(73, 136);
            lblPeriodicAveRate.Name = "lblPeriodicAveRate";
            lblPeriodicAveRate.Size = new Size(78, 19);
            lblPeriodicAveRate.TabIndex = 16;
            lblPeriodicAveRate.Text = "$ 0.00/mile";
            // 
            // btnGetMilesAndRevenue
            // 
            btnGetMilesAndRevenue.ForeColor = Color.Black;
            btnGetMilesAndRevenue.Location = new Point(187, 83);
            btnGetMilesAndRevenue.Name = "btnGetMilesAndRevenue";
            btnGetMilesAndRevenue.Size = new Size(75, 50);
            btnGetMilesAndRevenue.TabIndex = 15;
            btnGetMilesAndRevenue.Text = "Click to Calculate";
            btnGetMilesAndRevenue.UseVisualStyleBackColor = true;
            btnGetMilesAndRevenue.Click += new EventHandler(btnGetMilesAndRevenue_Click);
            // 
            // txtPeriodicRevenue
            // 
            txtPeriodicRevenue.Location = new Point(77, 108);
            txtPeriodicRevenue.Name = "txtPeriodicRevenue";
            txtPeriodicRevenue.Size = new Size(100, 25);
            txtPeriodicRevenue.TabIndex = 14;
            txtPeriodicRevenue.TextAlign = HorizontalAlignment.Right;
            // 
            // txtPeriodicMiles
            // 
            txtPeriodicMiles.Location = new Point(77, 83);
            txtPeriodicMiles.Name = "txtPeriodicMiles";
            txtPeriodicMiles.Size = new Size(100, 25);
            txtPeriodicMiles.TabIndex = 13;
            txtPeriodicMiles.TextAlign = HorizontalAlignment.Right;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Segoe UI", 10F);
            label37.ForeColor = Color.White;
            label37.Location = new Point(7, 108);
            label37.Name = "label37";
            label37.Size = new Size(64, 19);
            label37.TabIndex = 12;
            label37.Text = "Revenue:";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Segoe UI", 10F);
            label34.ForeColor = Color.White;
            label34.Location = new Point(6, 86);
            label34.Name = "label34";
            label34.Size = new Size(44, 19);
            label34.TabIndex = 11;
            label34.Text = "Miles:";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new Font("Segoe UI", 10F);
            label31.ForeColor = Color.White;
            label31.Location = new Point(8, 31);
            label31.Name = "label31";
            label31.Size = new Size(191, 19);
            label31.TabIndex = 2;
            label31.Text = "Miles  && Revenue Date Range";
            // 
            // dtpPeriodicEndDate
            // 
            dtpPeriodicEndDate.Format = DateTimePickerFormat.Short;
            dtpPeriodicEndDate.Location = new Point(152, 53);
            dtpPeriodicEndDate.Name = "dtpPeriodicEndDate";
            dtpPeriodicEndDate.Size = new Size(110, 25);
            dtpPeriodicEndDate.TabIndex = 10;
            // 
            // dtpPeriodicStartDate
            // 
            dtpPeriodicStartDate.Format = DateTimePickerFormat.Short;
            dtpPeriodicStartDate.Location = new Point(12, 53);
            dtpPeriodicStartDate.Name = "dtpPeriodicStartDate";
            dtpPeriodicStartDate.Size = new Size(110, 25);
            dtpPeriodicStartDate.TabIndex = 9;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new Font("Segoe UI", 10F);
            label33.ForeColor = Color.White;
            label33.Location = new Point(125, 56);
            label33.Name = "label33";
            label33.Size = new Size(22, 19);
            label33.TabIndex = 8;
            label33.Text = "to";
            // 
            // groupBox8
            // 
            groupBox8.BackColor = SystemColors.InactiveCaption;
            groupBox8.Controls.Add(label22);
            groupBox8.Controls.Add(label23);
            groupBox8.Controls.Add(cmbTrailerDocumentTrailer);
            groupBox8.Controls.Add(label21);
            groupBox8.Controls.Add(dtpTrailerDocumentFrom);
            groupBox8.Controls.Add(dtpTrailerDocumentTo);
            groupBox8.Controls.Add(btnTrailerDocumentGet);
            groupBox8.Font = new Font("Segoe UI Semibold", 10F);
            groupBox8.Location = new Point(45, 663);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(404, 126);
            groupBox8.TabIndex = 54;
            groupBox8.TabStop = false;
            groupBox8.Text = "Get Trailer Maintenance Records";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Segoe UI", 10F);
            label22.ForeColor = Color.Black;
            label22.Location = new Point(6, 58);
            label22.Name = "label22";
            label22.Size = new Size(41, 19);
            label22.TabIndex = 32;
            label22.Text = "From";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("Segoe UI", 10F);
            label23.ForeColor = Color.Black;
            label23.Location = new Point(6, 26);
            label23.Name = "label23";
            label23.Size = new Size(45, 19);
            label23.TabIndex = 30;
            label23.Text = "Trailer";
            // 
            // cmbTrailerDocumentTrailer
            // 
            cmbTrailerDocumentTrailer.FormattingEnabled = true;
            cmbTrailerDocumentTrailer.Location = new Point(93, 23);
            cmbTrailerDocumentTrailer.Name = "cmbTrailerDocumentTrailer";
            cmbTrailerDocumentTrailer.Size = new Size(295, 25);
            cmbTrailerDocumentTrailer.TabIndex = 31;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Segoe UI", 10F);
            label21.ForeColor = Color.Black;
            label21.Location = new Point(209, 58);
            label21.Name = "label21";
            label21.Size = new Size(23, 19);
            label21.TabIndex = 33;
            label21.Text = "To";
            // 
            // dtpTrailerDocumentFrom
            // 
            dtpTrailerDocumentFrom.Format = DateTimePickerFormat.Short;
            dtpTrailerDocumentFrom.Location = new Point(93, 55);
            dtpTrailerDocumentFrom.Name = "dtpTrailerDocumentFrom";
            dtpTrailerDocumentFrom.Size = new Size(110, 25);
            dtpTrailerDocumentFrom.TabIndex = 34;
            // 
            // dtpTrailerDocumentTo
            // 
            dtpTrailerDocumentTo.Format = DateTimePickerFormat.Short;
            dtpTrailerDocumentTo.Location = new Point(278, 55);
            dtpTrailerDocumentTo.Name = "dtpTrailerDocumentTo";
            dtpTrailerDocumentTo.Size = new Size(110, 25);
            dtpTrailerDocumentTo.TabIndex = 35;
            // 
            // btnTrailerDocumentGet
            // 
            btnTrailerDocumentGet.Font = new Font("Segoe UI", 10F);
            btnTrailerDocumentGet.Location = new Point(176, 89);
            btnTrailerDocumentGet.Name = "btnTrailerDocumentGet";
            btnTrailerDocumentGet.Size = new Size(212, 29);
            btnTrailerDocumentGet.TabIndex = 36;
            btnTrailerDocumentGet.Text = "Get Trailer Maintenance Data";
            btnTrailerDocumentGet.UseVisualStyleBackColor = true;
            btnTrailerDocumentGet.Click += new EventHandler(btnTrailerDocumentGet_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 10F);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(1086, 224);
            label5.Name = "label5";
            label5.Size = new Size(88, 19);
            label5.TabIndex = 0;
            label5.Text = "Lists for DOT";
            label5.Visible = false;
            // 
            // groupBox7
            // 
            groupBox7.BackColor = SystemColors.InactiveCaption;
            groupBox7.Controls.Add(label20);
            groupBox7.Controls.Add(cmbTruckDocumentTruck);
            groupBox7.Controls.Add(label19);
            groupBox7.Controls.Add(label18);
            groupBox7.Controls.Add(dtpTruckDocumentFrom);
            groupBox7.Controls.Add(dtpTruckDocumentTo);
            groupBox7.Controls.Add(btnTruckDocumentGet);
            groupBox7.Font = new Font("Segoe UI Semibold", 10F);
            groupBox7.Location = new Point(45, 531);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(404, 126);
            groupBox7.TabIndex = 53;
            groupBox7.TabStop = false;
            groupBox7.Text = "Get Truck Maintenance Records";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Segoe UI", 10F);
            label20.ForeColor = Color.Black;
            label20.Location = new Point(6, 26);
            label20.Name = "label20";
            label20.Size = new Size(41, 19);
            label20.TabIndex = 23;
            label20.Text = "Truck";
            // 
            // cmbTruckDocumentTruck
            // 
            cmbTruckDocumentTruck.FormattingEnabled = true;
            cmbTruckDocumentTruck.Location = new Point(93, 23);
            cmbTruckDocumentTruck.Name = "cmbTruckDocumentTruck";
            cmbTruckDocumentTruck.Size = new Size(295, 25);
            cmbTruckDocumentTruck.TabIndex = 24;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Segoe UI", 10F);
            label19.ForeColor = Color.Black;
            label19.Location = new Point(6, 58);
            label19.Name = "label19";
            label19.Size = new Size(41, 19);
            label19.TabIndex = 25;
            label19.Text = "From";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI", 10F);
            label18.ForeColor = Color.Black;
            label18.Location = new Point(209, 58);
            label18.Name = "label18";
            label18.Size = new Size(23, 19);
            label18.TabIndex = 26;
            label18.Text = "To";
            // 
            // dtpTruckDocumentFrom
            // 
            dtpTruckDocumentFrom.Format = DateTimePickerFormat.Short;
            dtpTruckDocumentFrom.Location = new Point(93, 55);
            dtpTruckDocumentFrom.Name = "dtpTruckDocumentFrom";
            dtpTruckDocumentFrom.Size = new Size(110, 25);
            dtpTruckDocumentFrom.TabIndex = 27;
            // 
            // dtpTruckDocumentTo
            // 
            dtpTruckDocumentTo.Format = DateTimePickerFormat.Short;
            dtpTruckDocumentTo.Location = new Point(278, 55);
            dtpTruckDocumentTo.Name = "dtpTruckDocumentTo";
            dtpTruckDocumentTo.Size = new Size(110, 25);
            dtpTruckDocumentTo.TabIndex = 28;
            // 
            // btnTruckDocumentGet
            // 
            btnTruckDocumentGet.Font = new Font("Segoe UI", 10F);
            btnTruckDocumentGet.Location = new Point(176, 89);
            btnTruckDocumentGet.Name = "btnTruckDocumentGet";
            btnTruckDocumentGet.Size = new Size(212, 29);
            btnTruckDocumentGet.TabIndex = 29;
            btnTruckDocumentGet.Text = "Get Truck Maintenance Data";
            btnTruckDocumentGet.UseVisualStyleBackColor = true;
            btnTruckDocumentGet.Click += new EventHandler(btnTruckDocumentGet_Click);
            // 
            // groupBox6
            // 
            groupBox6.BackColor = SystemColors.InactiveCaption;
            groupBox6.Controls.Add(cmbFuelDocumentDriver);
            groupBox6.Controls.Add(label17);
            groupBox6.Controls.Add(dtpFuelDocumentFrom);
            groupBox6.Controls.Add(label16);
            groupBox6.Controls.Add(dtpFuelDocumentTo);
            groupBox6.Controls.Add(label15);
            groupBox6.Controls.Add(btnFuelDocumentGet);
            groupBox6.Font = new Font("Segoe UI Semibold", 10F);
            groupBox6.Location = new Point(45, 399);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(404, 126);
            groupBox6.TabIndex = 52;
            groupBox6.TabStop = false;
            groupBox6.Text = "Get Fuel Transaction Data";
            // 
            // cmbFuelDocumentDriver
            // 
            cmbFuelDocumentDriver.FormattingEnabled = true;
            cmbFuelDocumentDriver.Location = new Point(93, 23);
            cmbFuelDocumentDriver.Name = "cmbFuelDocumentDriver";
            cmbFuelDocumentDriver.Size = new Size(295, 25);
            cmbFuelDocumentDriver.TabIndex = 17;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI", 10F);
            label17.ForeColor = Color.Black;
            label17.Location = new Point(6, 26);
            label17.Name = "label17";
            label17.Size = new Size(46, 19);
            label17.TabIndex = 16;
            label17.Text = "Driver";
            // 
            // dtpFuelDocumentFrom
            // 
            dtpFuelDocumentFrom.Format = DateTimePickerFormat.Short;
            dtpFuelDocumentFrom.Location = new Point(93, 56);
            dtpFuelDocumentFrom.Name = "dtpFuelDocumentFrom";
            dtpFuelDocumentFrom.Size = new Size(110, 25);
            dtpFuelDocumentFrom.TabIndex = 20;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Segoe UI", 10F);
            label16.ForeColor = Color.Black;
            label16.Location = new Point(6, 59);
            label16.Name = "label16";
            label16.Size = new Size(70, 19);
            label16.TabIndex = 18;
            label16.Text = "Fuel From";
            // 
            // dtpFuelDocumentTo
            // 
            dtpFuelDocumentTo.Format = DateTimePickerFormat.Short;
            dtpFuelDocumentTo.Location = new Point(278, 56);
            dtpFuelDocumentTo.Name = "dtpFuelDocumentTo";
            dtpFuelDocumentTo.Size = new Size(110, 25);
            dtpFuelDocumentTo.TabIndex = 21;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 10F);
            label15.ForeColor = Color.Black;
            label15.Location = new Point(209, 59);
            label15.Name = "label15";
            label15.Size = new Size(52, 19);
            label15.TabIndex = 19;
            label15.Text = "Fuel To";
            // 
            // btnFuelDocumentGet
            // 
            btnFuelDocumentGet.Font = new Font("Segoe UI", 10F);
            btnFuelDocumentGet.Location = new Point(176, 89);
            btnFuelDocumentGet.Name = "btnFuelDocumentGet";
            btnFuelDocumentGet.Size = new Size(212, 29);
            btnFuelDocumentGet.TabIndex = 22;
            btnFuelDocumentGet.Text = "Get Fuel Data";
            btnFuelDocumentGet.UseVisualStyleBackColor = true;
            btnFuelDocumentGet.Click += new EventHandler(btnFuelDocumentGet_Click);
            // 
            // groupBox4
            // 
            groupBox4.BackColor = SystemColors.InactiveCaption;
            groupBox4.Controls.Add(cmbSettlementDocumentDriver);
            groupBox4.Controls.Add(label14);
            groupBox4.Controls.Add(dtpSettlementDocumentFrom);
            groupBox4.Controls.Add(label13);
            groupBox4.Controls.Add(dtpSettlementDocumentTo);
            groupBox4.Controls.Add(label12);
            groupBox4.Controls.Add(btnSettlementDocumentGet);
            groupBox4.Font = new Font("Segoe UI Semibold", 10F);
            groupBox4.Location = new Point(45, 267);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(404, 126);
            groupBox4.TabIndex = 51;
            groupBox4.TabStop = false;
            groupBox4.Text = "Get Driver Settlements";
            // 
            // cmbSettlementDocumentDriver
            // 
            cmbSettlementDocumentDriver.FormattingEnabled = true;
            cmbSettlementDocumentDriver.Location = new Point(93, 23);
            cmbSettlementDocumentDriver.Name = "cmbSettlementDocumentDriver";
            cmbSettlementDocumentDriver.Size = new Size(295, 25);
            cmbSettlementDocumentDriver.TabIndex = 10;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI", 10F);
            label14.ForeColor = Color.Black;
            label14.Location = new Point(6, 26);
            label14.Name = "label14";
            label14.Size = new Size(46, 19);
            label14.TabIndex = 9;
            label14.Text = "Driver";
            // 
            // dtpSettlementDocumentFrom
            // 
            dtpSettlementDocumentFrom.Format = DateTimePickerFormat.Short;
            dtpSettlementDocumentFrom.Location = new Point(93, 56);
            dtpSettlementDocumentFrom.Name = "dtpSettlementDocumentFrom";
            dtpSettlementDocumentFrom.Size = new Size(110, 25);
            dtpSettlementDocumentFrom.TabIndex = 13;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 10F);
            label13.ForeColor = Color.Black;
            label13.Location = new Point(6, 59);
            label13.Name = "label13";
            label13.Size = new Size(87, 19);
            label13.TabIndex = 11;
            label13.Text = "Settled From";
            // 
            // dtpSettlementDocumentTo
            // 
            dtpSettlementDocumentTo.Format = DateTimePickerFormat.Short;
            dtpSettlementDocumentTo.Location = new Point(278, 56);
            dtpSettlementDocumentTo.Name = "dtpSettlementDocumentTo";
            dtpSettlementDocumentTo.Size = new Size(110, 25);
            dtpSettlementDocumentTo.TabIndex = 14;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI", 10F);
            label12.ForeColor = Color.Black;
            label12.Location = new Point(209, 59);
            label12.Name = "label12";
            label12.Size = new Size(69, 19);
            label12.TabIndex = 12;
            label12.Text = "Settled To";
            // 
            // btnSettlementDocumentGet
            // 
            btnSettlementDocumentGet.Font = new Font("Segoe UI", 10F);
            btnSettlementDocumentGet.Location = new Point(176, 89);
            btnSettlementDocumentGet.Name = "btnSettlementDocumentGet";
            btnSettlementDocumentGet.Size = new Size(212, 29);
            btnSettlementDocumentGet.TabIndex = 15;
            btnSettlementDocumentGet.Text = "Get Settlements";
            btnSettlementDocumentGet.UseVisualStyleBackColor = true;
            btnSettlementDocumentGet.Click += new EventHandler(btnSettlementDocumentGet_Click);
            // 
            // groupBox2
            // 
            groupBox2.BackColor = SystemColors.InactiveCaption;
            groupBox2.Controls.Add(cmbLoadDocumentDriver);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(dtpLoadDocumentTo);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(dtpLoadDocumentFrom);
            groupBox2.Controls.Add(btnLoadDocumentGet);
            groupBox2.Font = new Font("Segoe UI Semibold", 10F);
            groupBox2.Location = new Point(45, 135);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(404, 126);
            groupBox2.TabIndex = 50;
            groupBox2.TabStop = false;
            groupBox2.Text = "Get Rate Confirmations && BOLs";
            // 
            // cmbLoadDocumentDriver
            // 
            cmbLoadDocumentDriver.FormattingEnabled = true;
            cmbLoadDocumentDriver.Location = new Point(93, 23);
            cmbLoadDocumentDriver.Name = "cmbLoadDocumentDriver";
            cmbLoadDocumentDriver.Size = new Size(295, 25);
            cmbLoadDocumentDriver.TabIndex = 3;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 10F);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(6, 26);
            label6.Name = "label6";
            label6.Size = new Size(46, 19);
            label6.TabIndex = 2;
            label6.Text = "Driver";
            // 
            // dtpLoadDocumentTo
            // 
            dtpLoadDocumentTo.Format = DateTimePickerFormat.Short;
            dtpLoadDocumentTo.Location = new Point(278, 58);
            dtpLoadDocumentTo.Name = "dtpLoadDocumentTo";
            dtpLoadDocumentTo.Size = new Size(110, 25);
            dtpLoadDocumentTo.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI", 10F);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(6, 61);
            label7.Name = "label7";
            label7.Size = new Size(81, 19);
            label7.TabIndex = 4;
            label7.Text = "Loads From";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI", 10F);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(209, 61);
            label8.Name = "label8";
            label8.Size = new Size(63, 19);
            label8.TabIndex = 5;
            label8.Text = "Loads To";
            // 
            // dtpLoadDocumentFrom
            // 
            dtpLoadDocumentFrom.Format = DateTimePickerFormat.Short;
            dtpLoadDocumentFrom.Location = new Point(93, 58);
            dtpLoadDocumentFrom.Name = "dtpLoadDocumentFrom";
            dtpLoadDocumentFrom.Size = new Size(110, 25);
            dtpLoadDocumentFrom.TabIndex = 6;
            // 
            // btnLoadDocumentGet
            // 
            btnLoadDocumentGet.Font = new Font("Segoe UI", 10F);
            btnLoadDocumentGet.Location = new Point(176, 89);
            btnLoadDocumentGet.Name = "btnLoadDocumentGet";
            btnLoadDocumentGet.Size = new Size(212, 29);
            btnLoadDocumentGet.TabIndex = 8;
            btnLoadDocumentGet.Text = "Get Load Documents";
            btnLoadDocumentGet.UseVisualStyleBackColor = true;
            btnLoadDocumentGet.Click += new EventHandler(btnLoadDocumentGet_Click);
            // 
            // groupBox1
            // 
            groupBox1.BackColor = SystemColors.InactiveCaption;
            groupBox1.Controls.Add(label38);
            groupBox1.Controls.Add(btnGetAuditLists);
            groupBox1.Font = new Font("Segoe UI Semibold", 10F);
            groupBox1.Location = new Point(45, 19);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(404, 110);
            groupBox1.TabIndex = 49;
            groupBox1.TabStop = false;
            groupBox1.Text = "Get Lists (Driver,Vehicle && Accident)";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Segoe UI", 10F);
            label38.ForeColor = Color.Black;
            label38.Location = new Point(17, 35);
            label38.Name = "label38";
            label38.Size = new Size(88, 19);
            label38.TabIndex = 2;
            label38.Text = "Lists for DOT";
            // 
            // btnGetAuditLists
            // 
            btnGetAuditLists.Font = new Font("Segoe UI", 10F);
            btnGetAuditLists.Location = new Point(111, 31);
            btnGetAuditLists.Name = "btnGetAuditLists";
            btnGetAuditLists.Size = new Size(119, 29);
            btnGetAuditLists.TabIndex = 1;
            btnGetAuditLists.Text = "Get Audit Lists";
            btnGetAuditLists.UseVisualStyleBackColor = true;
            btnGetAuditLists.Click += new EventHandler(btnGetAuditLists_Click);
            // 
            // btnGetTrailerDocuments
            // 
            btnGetTrailerDocuments.Font = new Font("Segoe UI", 10F);
            btnGetTrailerDocuments.Location = new Point(1056, 646);
            btnGetTrailerDocuments.Name = "btnGetTrailerDocuments";
            btnGetTrailerDocuments.Size = new Size(387, 29);
            btnGetTrailerDocuments.TabIndex = 48;
            btnGetTrailerDocuments.Text = "Get Trailer Documents";
            btnGetTrailerDocuments.UseVisualStyleBackColor = true;
            btnGetTrailerDocuments.Click += new EventHandler(btnGetTrailerDocuments_Click);
            // 
            // dgvGetTrailerDocuments
            // 
            dgvGetTrailerDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvGetTrailerDocuments.Location = new Point(1056, 408);
            dgvGetTrailerDocuments.Name = "dgvGetTrailerDocuments";
            dgvGetTrailerDocuments.Size = new Size(387, 230);
            dgvGetTrailerDocuments.TabIndex = 47;
            // 
            // cmbGetTrailerDocuments
            // 
            cmbGetTrailerDocuments.FormattingEnabled = true;
            cmbGetTrailerDocuments.Location = new Point(1056, 377);
            cmbGetTrailerDocuments.Name = "cmbGetTrailerDocuments";
            cmbGetTrailerDocuments.Size = new Size(387, 25);
            cmbGetTrailerDocuments.TabIndex = 46;
            cmbGetTrailerDocuments.SelectedIndexChanged += new EventHandler(cmbGetTrailerDocuments_SelectedIndexChanged);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Segoe UI Semibold", 10F);
            label26.ForeColor = Color.Black;
            label26.Location = new Point(1052, 355);
            label26.Name = "label26";
            label26.Size = new Size(90, 19);
            label26.TabIndex = 45;
            label26.Text = "Select Trailer";
            // 
            // btnGetTruckDocuments
            // 
            btnGetTruckDocuments.Font = new Font("Segoe UI", 10F);
            btnGetTruckDocuments.Location = new Point(663, 646);
            btnGetTruckDocuments.Name = "btnGetTruckDocuments";
            btnGetTruckDocuments.Size = new Size(387, 29);
            btnGetTruckDocuments.TabIndex = 44;
            btnGetTruckDocuments.Text = "Get Truck Documents";
            btnGetTruckDocuments.UseVisualStyleBackColor = true;
            btnGetTruckDocuments.Click += new EventHandler(btnGetTruckDocuments_Click);
            // 
            // dgvGetTruckDocuments
            // 
            dgvGetTruckDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvGetTruckDocuments.Location = new Point(663, 408);
            dgvGetTruckDocuments.Name = "dgvGetTruckDocuments";
            dgvGetTruckDocuments.Size = new Size(387, 230);
            dgvGetTruckDocuments.TabIndex = 43;
            // 
            // cmbGetTruckDocuments
            // 
            cmbGetTruckDocuments.FormattingEnabled = true;
            cmbGetTruckDocuments.Location = new Point(663, 377);
            cmbGetTruckDocuments.Name = "cmbGetTruckDocuments";
            cmbGetTruckDocuments.Size = new Size(387, 25);
            cmbGetTruckDocuments.TabIndex = 42;
            cmbGetTruckDocuments.SelectedIndexChanged += new EventHandler(cmbGetTruckDocuments_SelectedIndexChanged);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Segoe UI Semibold", 10F);
            label25.ForeColor = Color.Black;
            label25.Location = new Point(660, 355);
            label25.Name = "label25";
            label25.Size = new Size(85, 19);
            label25.TabIndex = 41;
            label25.Text = "Select Truck";
            // 
            // btnGetDriverDocuments
            // 
            btnGetDriverDocuments.Font = new Font("Segoe UI", 10F);
            btnGetDriverDocuments.Location = new Point(663, 306);
            btnGetDriverDocuments.Name = "btnGetDriverDocuments";
            btnGetDriverDocuments.Size = new Size(387, 29);
            btnGetDriverDocuments.TabIndex = 40;
            btnGetDriverDocuments.Text = "Get Driver Documents";
            btnGetDriverDocuments.UseVisualStyleBackColor = true;
            btnGetDriverDocuments.Click += new EventHandler(btnGetDriverDocuments_Click);
            // 
            // dgvGetDriverDocuments
            // 
            dgvGetDriverDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvGetDriverDocuments.Location = new Point(663, 68);
            dgvGetDriverDocuments.Name = "dgvGetDriverDocuments";
            dgvGetDriverDocuments.Size = new Size(387, 230);
            dgvGetDriverDocuments.TabIndex = 39;
            // 
            // cmbGetDriverDocuments
            // 
            cmbGetDriverDocuments.FormattingEnabled = true;
            cmbGetDriverDocuments.Location = new Point(663, 37);
            cmbGetDriverDocuments.Name = "cmbGetDriverDocuments";
            cmbGetDriverDocuments.Size = new Size(387, 25);
            cmbGetDriverDocuments.TabIndex = 38;
            cmbGetDriverDocuments.SelectedIndexChanged += new EventHandler(cmbGetDriverDocuments_SelectedIndexChanged);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Segoe UI Semibold", 10F);
            label24.ForeColor = Color.Black;
            label24.Location = new Point(660, 15);
            label24.Name = "label24";
            label24.Size = new Size(89, 19);
            label24.TabIndex = 37;
            label24.Text = "Select Driver";
            // 
            // tpgSafetyELDGuidance
            // 
            tpgSafetyELDGuidance.Controls.Add(webBrowser1);
            tpgSafetyELDGuidance.Controls.Add(linkLabel2);
            tpgSafetyELDGuidance.Location = new Point(4, 29);
            tpgSafetyELDGuidance.Name = "tpgSafetyELDGuidance";
            tpgSafetyELDGuidance.Padding = new Padding(3);
            tpgSafetyELDGuidance.Size = new Size(1537, 914);
            tpgSafetyELDGuidance.TabIndex = 6;
            tpgSafetyELDGuidance.Text = "ELD Guidance   ";
            tpgSafetyELDGuidance.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser1.Location = new Point(595, 38);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(914, 786);
            webBrowser1.TabIndex = 1;
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.ForeColor = Color.White;
            linkLabel2.Location = new Point(21, 38);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(380, 19);
            linkLabel2.TabIndex = 0;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "https://eld.fmcsa.dot.gov/FAQ/SearchFAQs?searchWord=ELD";
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(btnTextPreviewMode);
            tabPage2.Controls.Add(dgvPreviewTextsEmail);
            tabPage2.Location = new Point(4, 29);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1537, 914);
            tabPage2.TabIndex = 7;
            tabPage2.Text = "Previews   ";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnTextPreviewMode
            // 
            btnTextPreviewMode.Location = new Point(1319, 80);
            btnTextPreviewMode.Name = "btnTextPreviewMode";
            btnTextPreviewMode.Size = new Size(148, 27);
            btnTextPreviewMode.TabIndex = 1;
            btnTextPreviewMode.Text = "Text Preview Mode";
            btnTextPreviewMode.UseVisualStyleBackColor = true;
            btnTextPreviewMode.Click += new EventHandler(btnTextPreviewMode_Click);
            // 
            // dgvPreviewTextsEmail
            // 
            dgvPreviewTextsEmail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPreviewTextsEmail.Location = new Point(6, 6);
            dgvPreviewTextsEmail.Name = "dgvPreviewTextsEmail";
            dgvPreviewTextsEmail.Size = new Size(1257, 714);
            dgvPreviewTextsEmail.TabIndex = 0;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(splitContainer2);
            tabPage3.Location = new Point(4, 29);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(1537, 914);
            tabPage3.TabIndex = 8;
            tabPage3.Text = "FMCSA Reports/Websites   ";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(3, 3);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(dataGridView2);
            splitContainer2.Panel1.Controls.Add(label39);
            splitContainer2.Panel1.Controls.Add(cmbSafetyReportsNational);
            splitContainer2.Panel1.Controls.Add(dgvSaferReports);
            splitContainer2.Panel1.Controls.Add(label40);
            splitContainer2.Panel1.Controls.Add(dgvSearchResults);
            splitContainer2.Panel1.Controls.Add(txtGetNameState);
            splitContainer2.Panel1.Controls.Add(btnGetSaferReports);
            splitContainer2.Panel1.Controls.Add(label41);
            splitContainer2.Panel1.Controls.Add(btnRenewMCS150);
            splitContainer2.Panel1.Controls.Add(txtGetNameDOT);
            splitContainer2.Panel1.Controls.Add(txtReportDOT);
            splitContainer2.Panel1.Controls.Add(label44);
            splitContainer2.Panel1.Controls.Add(comboBox1);
            splitContainer2.Panel1.Controls.Add(txtGetName);
            splitContainer2.Panel1.Controls.Add(comboBox2);
            splitContainer2.Panel1.Controls.Add(btnGetNameDOT);
            splitContainer2.Panel1.Controls.Add(label45);
            splitContainer2.Panel1.Controls.Add(label46);
            splitContainer2.Panel1.Controls.Add(label47);
            splitContainer2.Panel1.Paint += new PaintEventHandler(splitContainer2_Panel1_Paint);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(webBrowserResults);
            splitContainer2.Size = new Size(1531, 908);
            splitContainer2.SplitterDistance = 824;
            splitContainer2.TabIndex = 17;
            // 
            // dataGridView2
            // 
            dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Location = new Point(536, 260);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.Size = new Size(285, 353);
            dataGridView2.TabIndex = 18;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label39.Location = new Point(179, 167);
            label39.Name = "label39";
            label39.Size = new Size(239, 19);
            label39.TabIndex = 17;
            label39.Text = "National Roadside Inspection Data";
            // 
            // cmbSafetyReportsNational
            // 
            cmbSafetyReportsNational.FormattingEnabled = true;
            cmbSafetyReportsNational.Location = new Point(182, 190);
            cmbSafetyReportsNational.Name = "cmbSafetyReportsNational";
            cmbSafetyReportsNational.Size = new Size(249, 25);
            cmbSafetyReportsNational.TabIndex = 16;
            cmbSafetyReportsNational.SelectedIndexChanged += new EventHandler(cmbSafetyReportsNational_SelectedIndexChanged);
            // 
            // dgvSaferReports
            // 
            dgvSaferReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSaferReports.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSaferReports.Location = new Point(3, 260);
            dgvSaferReports.Name = "dgvSaferReports";
            dgvSaferReports.Size = new Size(818, 645);
            dgvSaferReports.TabIndex = 5;
            dgvSaferReports.CellContentClick += new DataGridViewCellEventHandler(dgvSaferReports_CellContentClick);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label40.Location = new Point(390, 27);
            label40.Name = "label40";
            label40.Size = new Size(43, 19);
            label40.TabIndex = 15;
            label40.Text = "State";
            // 
            // dgvSearchResults
            // 
            dgvSearchResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSearchResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSearchResults.Location = new Point(438, 9);
            dgvSearchResults.Name = "dgvSearchResults";
            dgvSearchResults.Size = new Size(383, 245);
            dgvSearchResults.TabIndex = 13;
            dgvSearchResults.CellContentClick += new DataGridViewCellEventHandler(dgvSearchResults_CellContentClick);
            // 
            // txtGetNameState
            // 
            txtGetNameState.CharacterCasing = CharacterCasing.Upper;
            txtGetNameState.Location = new Point(393, 50);
            txtGetNameState.Name = "txtGetNameState";
            txtGetNameState.Size = new Size(37, 25);
            txtGetNameState.TabIndex = 10;
            // 
            // btnGetSaferReports
            // 
            btnGetSaferReports.Location = new Point(12, 219);
            btnGetSaferReports.Name = "btnGetSaferReports";
            btnGetSaferReports.Size = new Size(155, 35);
            btnGetSaferReports.TabIndex = 2;
            btnGetSaferReports.Text = "Get Safer Reports";
            btnGetSaferReports.UseVisualStyleBackColor = true;
            btnGetSaferReports.Click += new EventHandler(btnGetSaferReports_Click);
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label41.Location = new Point(268, 82);
            label41.Name = "label41";
            label41.Size = new Size(63, 19);
            label41.TabIndex = 12;
            label41.Text = "Co. DOT";
            // 
            // btnRenewMCS150
            // 
            btnRenewMCS150.Location = new Point(12, 77);
            btnRenewMCS150.Name = "btnRenewMCS150";
            btnRenewMCS150.Size = new Size(155, 35);
            btnRenewMCS150.TabIndex = 0;
            btnRenewMCS150.Text = "Renew MCS-150";
            btnRenewMCS150.UseVisualStyleBackColor = true;
            btnRenewMCS150.Click += new EventHandler(btnRenewMCS150_Click);
            // 
            // txtGetNameDOT
            // 
            txtGetNameDOT.Location = new Point(336, 79);
            txtGetNameDOT.Name = "txtGetNameDOT";
            txtGetNameDOT.Size = new Size(94, 25);
            txtGetNameDOT.TabIndex = 11;
            // 
            // txtReportDOT
            // 
            txtReportDOT.Location = new Point(64, 192);
            txtReportDOT.Name = "txtReportDOT";
            txtReportDOT.Size = new Size(103, 25);
            txtReportDOT.TabIndex = 3;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label44.Location = new Point(179, 27);
            label44.Name = "label44";
            label44.Size = new Size(117, 19);
            label44.TabIndex = 10;
            label44.Text = "Company Name";
            // 
            // comboBox1
            // 
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "HOSCompliance", "UnsafeDriving", "VehicleMaint", "DrugsAlcohol", "DriverFitness" });
            comboBox1.Location = new Point(12, 165);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(155, 25);
            comboBox1.TabIndex = 4;
            // 
            // txtGetName
            // 
            txtGetName.Location = new Point(182, 50);
            txtGetName.Name = "txtGetName";
            txtGetName.Size = new Size(205, 25);
            txtGetName.TabIndex = 9;
            // 
            // comboBox2
            // 
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "Online", "Scan & Upload", "FMCSA Portal" });
            comboBox2.Location = new Point(12, 48);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(155, 25);
            comboBox2.TabIndex = 6;
            // 
            // btnGetNameDOT
            // 
            btnGetNameDOT.Location = new Point(182, 108);
            btnGetNameDOT.Name = "btnGetNameDOT";
            btnGetNameDOT.Size = new Size(249, 35);
            btnGetNameDOT.TabIndex = 12;
            btnGetNameDOT.Text = "Get Name";
            btnGetNameDOT.UseVisualStyleBackColor = true;
            btnGetNameDOT.Click += new EventHandler(btnGetNameDOT_Click);
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label45.Location = new Point(9, 142);
            label45.Name = "label45";
            label45.Size = new Size(55, 19);
            label45.TabIndex = 7;
            label45.Text = "Report";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label46.Location = new Point(14, 195);
            label46.Name = "label46";
            label46.Size = new Size(45, 19);
            label46.TabIndex = 7;
            label46.Text = "DOT#";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label47.Location = new Point(9, 25);
            label47.Name = "label47";
            label47.Size = new Size(95, 19);
            label47.TabIndex = 7;
            label47.Text = "Filing Option";
            // 
            // webBrowserResults
            // 
            webBrowserResults.Dock = DockStyle.Fill;
            webBrowserResults.Location = new Point(0, 0);
            webBrowserResults.MinimumSize = new Size(20, 20);
            webBrowserResults.Name = "webBrowserResults";
            webBrowserResults.Size = new Size(703, 908);
            webBrowserResults.TabIndex = 1;
            webBrowserResults.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowserResults_DocumentCompleted);
            // 
            // timerSafety
            // 
            timerSafety.Tick += new EventHandler(timerSafety_Tick);
            // 
            // contextMenuStripSafety
            // 
            contextMenuStripSafety.Items.AddRange(new ToolStripItem[] { getNotesToolStripMenuItem });
            contextMenuStripSafety.Name = "contextMenuStripSafety";
            contextMenuStripSafety.Size = new Size(127, 26);
            // 
            // getNotesToolStripMenuItem
            // 
            getNotesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { driverToolStripMenuItem, truckToolStripMenuItem });
            getNotesToolStripMenuItem.Name = "getNotesToolStripMenuItem";
            getNotesToolStripMenuItem.Size = new Size(126, 22);
            getNotesToolStripMenuItem.Text = "&Get Notes";
            // 
            // driverToolStripMenuItem
            // 
            driverToolStripMenuItem.Name = "driverToolStripMenuItem";
            driverToolStripMenuItem.Size = new Size(105, 22);
            driverToolStripMenuItem.Text = "Driver";
            driverToolStripMenuItem.Click += new EventHandler(driverToolStripMenuItem_Click);
            // 
            // truckToolStripMenuItem
            // 
            truckToolStripMenuItem.Name = "truckToolStripMenuItem";
            truckToolStripMenuItem.Size = new Size(105, 22);
            truckToolStripMenuItem.Text = "Truck";
            truckToolStripMenuItem.Click += new EventHandler(truckToolStripMenuItem_Click);
            // 
            // btnViewFineGuidelines
            // 
            btnViewFineGuidelines.BackColor = Color.LightSlateGray;
            btnViewFineGuidelines.Font = new Font("Segoe UI Semibold", 10F);
            btnViewFineGuidelines.ForeColor = Color.White;
            btnViewFineGuidelines.Location = new Point(170, 844);
            btnViewFineGuidelines.Name = "btnViewFineGuidelines";
            btnViewFineGuidelines.Size = new Size(221, 28);
            btnViewFineGuidelines.TabIndex = 502;
            btnViewFineGuidelines.Text = "View DOT Fines Guidelines";
            btnViewFineGuidelines.UseVisualStyleBackColor = false;
            btnViewFineGuidelines.Click += new EventHandler(btnViewFineGuidelines_Click);
            // 
            // frmSafety
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1569, 982);
            ContextMenuStrip = contextMenuStripSafety;
            Controls.Add(tabControlSafetyManagement);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmSafety";
            Text = "ELNEBEX - Safety";
            Load += new EventHandler(frmSafety_Load);
            tabControlSafetyManagement.ResumeLayout(false);
            tpgSafetyDocumentsMain.ResumeLayout(false);
            tpgSafetyDocumentsMain.PerformLayout();
            groupBoxDocumentTransfer.ResumeLayout(false);
            groupBoxDocumentTransfer.PerformLayout();
            groupBoxChangeFileNames.ResumeLayout(false);
            groupBoxChangeFileNames.PerformLayout();
            ((ISupportInitialize)dgvSafetyMemberDocumentsMaintenance).EndInit();
            ((ISupportInitialize)dgvSafetyExpirationDates).EndInit();
            ((ISupportInitialize)dgvSafetyMemberDocuments).EndInit();
            tpgSafetyLogBookAnalysis.ResumeLayout(false);
            tpgSafetyLogBookAnalysis.PerformLayout();
            ((ISupportInitialize)dgvSafetyDisconnectsPC).EndInit();
            ((ISupportInitialize)dgvExtraDriverInputs).EndInit();
            ((ISupportInitialize)dgvSafetyLoadDetail).EndInit();
            ((ISupportInitialize)dgvSafetyFuelSelected).EndInit();
            ((ISupportInitialize)dgvSafetyLoadsSelected).EndInit();
            ((ISupportInitialize)dgvSafetyDrivingPeriodsSelected).EndInit();
            ((ISupportInitialize)dgvDrivingPeriodsFuel180).EndInit();
            ((ISupportInitialize)dgvDrivingPeriodsLoads180).EndInit();
            ((ISupportInitialize)dgvLogEventsHolder).EndInit();
            ((ISupportInitialize)dgvDrivingPeriods180Days).EndInit();
            ((ISupportInitialize)dgvSafetyDrivingPeriodMaster).EndInit();
            ((ISupportInitialize)dataGridView1).EndInit();
            ((ISupportInitialize)dgvSafetyLogsDisplay).EndInit();
            tabPageDriverLogs.ResumeLayout(false);
            tabPageDriverLogs.PerformLayout();
            ((ISupportInitialize)dgvSafetyTrucksELNEBEX).EndInit();
            ((ISupportInitialize)dgvSafetyDriversELNEBEX).EndInit();
            ((ISupportInitialize)dgvSafetyTrucks).EndInit();
            ((ISupportInitialize)dgvSafetyDrivers).EndInit();
            ((ISupportInitialize)dgvSafetyLogsAllDrivers).EndInit();
            tabPage1.ResumeLayout(false);
            tpgSafetyRegulations.ResumeLayout(false);
            tpgSafetyRegulations.PerformLayout();
            panelSafetyViolationWarning.ResumeLayout(false);
            panelSafetyViolationWarning.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            groupBoxViolationsSearch.ResumeLayout(false);
            groupBoxViolationsSearch.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)dgvSearchViolation).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)dgvSMS_ViolationsHolder).EndInit();
            tpgSafetyAuditDocuments.ResumeLayout(false);
            tpgSafetyAuditDocuments.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)dgvGetTrailerDocuments).EndInit();
            ((ISupportInitialize)dgvGetTruckDocuments).EndInit();
            ((ISupportInitialize)dgvGetDriverDocuments).EndInit();
            tpgSafetyELDGuidance.ResumeLayout(false);
            tpgSafetyELDGuidance.PerformLayout();
            tabPage2.ResumeLayout(false);
            ((ISupportInitialize)dgvPreviewTextsEmail).EndInit();
            tabPage3.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)dataGridView2).EndInit();
            ((ISupportInitialize)dgvSaferReports).EndInit();
            ((ISupportInitialize)dgvSearchResults).EndInit();
            contextMenuStripSafety.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
