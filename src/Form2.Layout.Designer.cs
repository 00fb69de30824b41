namespace SyneRex
{
	using MaterialSkin.Controls;
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using static SyneRex.Form2;
	using Twilio.Rest.Api.V2010.Account;
	using Org.BouncyCastle.Utilities;
	using System.Data.SqlClient;
	using Dapper;

	public partial class Form2 : MaterialForm
	{
		#region *** DESIGNER GENERATED CODE ***
		/// <summary>
		/// Creates the controls and suspends layout before configuring them;
		/// InitializeComponentPart2, Part3 and Part4 then continue the setup in that order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.btnForm2Button = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.dgvLoadSelector = new System.Windows.Forms.DataGridView();
			this.panelLoadDetail = new System.Windows.Forms.Panel();
			this.materialtxtInvoiceNumber = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel41 = new MaterialSkin.Controls.MaterialLabel();
			this.materialCheckBoxEditBroker = new MaterialSkin.Controls.MaterialCheckBox();
			this.materialLabelBrokerNumber = new MaterialSkin.Controls.MaterialLabel();
			this.lblCancelOrRestore = new System.Windows.Forms.Label();
			this.lblNewBOLPointer = new System.Windows.Forms.Label();
			this.lblNewLoadPointer = new System.Windows.Forms.Label();
			this.materialbtnAssignLoads = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnSendText = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnDirectBill = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialCheckBox1 = new MaterialSkin.Controls.MaterialCheckBox();
			this.dgvLoadArriveDepart = new System.Windows.Forms.DataGridView();
			this.materialLabel40 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel14 = new MaterialSkin.Controls.MaterialLabel();
			this.materialbtnRefreshData = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnClearLoad = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materiallblEmptyMiles = new MaterialSkin.Controls.MaterialLabel();
			this.materialbtnOtherEdits = new MaterialSkin.Controls.MaterialRaisedButton();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.materialbtnOwnerSettled = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnDriver2Settled = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnDispatcherSettled = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnDriver1Settled = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnViewNotes = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnViewAdjustments = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnViewLoadDocuments = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialLabel38 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel37 = new MaterialSkin.Controls.MaterialLabel();
			this.materiallblStopsCount = new MaterialSkin.Controls.MaterialLabel();
			this.materiallblLoadColorCodedStatus = new MaterialSkin.Controls.MaterialLabel();
			this.lblLoadInfoLoadStatus = new System.Windows.Forms.Label();
			this.materialTrailer = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel24 = new MaterialSkin.Controls.MaterialLabel();
			this.materialTruck = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel25 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel23 = new MaterialSkin.Controls.MaterialLabel();
			this.materialMC = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel22 = new MaterialSkin.Controls.MaterialLabel();
			this.materialDispatcherPercent = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialDispatcher = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel17 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLoadDate = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
			this.materialDriver2 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
			this.materialDriver1 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
			this.materialtxtBroker = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
			this.materialtxtLoadNumber = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
			this.materialbtnViewLastLoad = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnNewDocument = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnSaveLoad = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialbtnNewLoad = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialOtherTitle = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel20 = new MaterialSkin.Controls.MaterialLabel();
			this.materialOtherAmount = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel21 = new MaterialSkin.Controls.MaterialLabel();
			this.materiallblLastLoad = new MaterialSkin.Controls.MaterialLabel();
			this.materialCarrierPercent = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel18 = new MaterialSkin.Controls.MaterialLabel();
			this.materialtxtStop12Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop12Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop12Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop12 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop11Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop11Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop11Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop11 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop10Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop10Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop10Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop10 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop9Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop9Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop9Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop9 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop8Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop8Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop8Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop8 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop7Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop7Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop7Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop7 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialTabControlDocs = new MaterialSkin.Controls.MaterialTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.materialtxtDocDate5 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName6 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocDate6 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocDate1 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName5 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName1 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocDate2 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName4 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName2 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocDate4 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocDate3 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtDocName3 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel16 = new MaterialSkin.Controls.MaterialLabel();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.materialtxtStop6Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop6Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop6Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop6 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop5Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop5Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop5Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop5 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop4Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop4Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop4Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop4 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop3Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop3Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop3Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop3 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop2Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop2Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop2Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop2 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop1Time = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop1Date = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop1Address = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialtxtStop1 = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel12 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel11 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLoadTONU = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLoadLumper = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLoadDetention = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLoadAmount = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
			this.materialButtonFactor = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialButtonInvoices = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialLabel19 = new MaterialSkin.Controls.MaterialLabel();
			this.materialButtonBOLs = new MaterialSkin.Controls.MaterialRaisedButton();
			this.materialLabel15 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel26 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel27 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel28 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel29 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel30 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel31 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel32 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel33 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel34 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel35 = new MaterialSkin.Controls.MaterialLabel();
			this.materialLabel36 = new MaterialSkin.Controls.MaterialLabel();
			this.dgvLoadsHolderNewSetup = new System.Windows.Forms.DataGridView();
			this.materialLabel39 = new MaterialSkin.Controls.MaterialLabel();
			this.dataGridView2 = new System.Windows.Forms.DataGridView();
			this.timerInvoiceAndFactor = new System.Windows.Forms.Timer(this.components);
			this.panelInvoicingAndFactoringNotice = new System.Windows.Forms.Panel();
			this.txtInvoicingAndFactoring = new System.Windows.Forms.TextBox();
			this.timerForLoadUpdate = new System.Windows.Forms.Timer(this.components);
			this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.panelShowFilteredLoadsReportFilterSelection = new System.Windows.Forms.Panel();
			this.lblReportFilterStats = new System.Windows.Forms.Label();
			this.btnShowFilteredLoadsClearFilter = new System.Windows.Forms.Button();
			this.label49 = new System.Windows.Forms.Label();
			this.dtpShowFilteredLoadsStartDate = new System.Windows.Forms.DateTimePicker();
			this.label50 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.dtpShowFilteredLoadsEndDate = new System.Windows.Forms.DateTimePicker();
			this.cmbShowFilteredLoadsSearchItem = new System.Windows.Forms.ComboBox();
			this.label53 = new System.Windows.Forms.Label();
			this.btnShowFilteredLoadsGetData = new System.Windows.Forms.Button();
			this.cmbShowFilteredLoadsCategory = new System.Windows.Forms.ComboBox();
			this.label54 = new System.Windows.Forms.Label();
			this.cmbRGB_B = new System.Windows.Forms.ComboBox();
			this.cmbRGB_G = new System.Windows.Forms.ComboBox();
			this.cmbRGB_R = new System.Windows.Forms.ComboBox();
			this.dgvHoursOfService = new System.Windows.Forms.DataGridView();
			this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.enterNewLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enterNewBOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewLoadDocumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.factorInvoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.directBillInvoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMissingBOLsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.brokerSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingVideosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.payELNEBEXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pickDeliveryDaysApartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dgvSearchResults = new System.Windows.Forms.DataGridView();
			this.panelColumnOrder = new System.Windows.Forms.Panel();
			this.btnColumnOrder = new System.Windows.Forms.Button();
			this.dgvColumnOrder = new System.Windows.Forms.DataGridView();
			this.label4 = new System.Windows.Forms.Label();
			this.lblColumnOrder = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvLoadSelector)).BeginInit();
			this.panelLoadDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLoadArriveDepart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel1.SuspendLayout();
			this.materialTabControlDocs.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLoadsHolderNewSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			this.panelInvoicingAndFactoringNotice.SuspendLayout();
			this.materialTabControl1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panelShowFilteredLoadsReportFilterSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHoursOfService)).BeginInit();
			this.contextMenuStripMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSearchResults)).BeginInit();
			this.panelColumnOrder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvColumnOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 16F);
			this.label1.Location = new System.Drawing.Point(916, 722);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "Form 2";
			// 
			// btnForm2Button
			// 
			this.btnForm2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnForm2Button.Location = new System.Drawing.Point(835, 728);
			this.btnForm2Button.Name = "btnForm2Button";
			this.btnForm2Button.Size = new System.Drawing.Size(75, 23);
			this.btnForm2Button.TabIndex = 1;
			this.btnForm2Button.Text = "Button 2";
			this.btnForm2Button.UseVisualStyleBackColor = true;
			this.btnForm2Button.Click += new System.EventHandler(this.btnForm2Button_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Yellow;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F);
			this.label2.Location = new System.Drawing.Point(209, 23488);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(127, 39);
			this.label2.TabIndex = 0;
			this.label2.Text = "Form 2";
			// 
			// dgvLoadSelector
			// 
			this.dgvLoadSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvLoadSelector.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvLoadSelector.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLoadSelector.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvLoadSelector.Location = new System.Drawing.Point(608, -1);
			this.dgvLoadSelector.Name = "dgvLoadSelector";
			this.dgvLoadSelector.ReadOnly = true;
			this.dgvLoadSelector.Size = new System.Drawing.Size(814, 714);
			this.dgvLoadSelector.TabIndex = 109;
			this.dgvLoadSelector.DataSourceChanged += new System.EventHandler(this.dgvLoadSelector_DataSourceChanged);
			this.dgvLoadSelector.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLoadSelector_CellContentClick);
			this.dgvLoadSelector.Click += new System.EventHandler(this.dgvLoadSelector_Click);
			// 
			// panelLoadDetail
			// 
			this.panelLoadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelLoadDetail.AutoScroll = true;
			this.panelLoadDetail.Controls.Add(this.materialtxtInvoiceNumber);
			this.panelLoadDetail.Controls.Add(this.materialLabel41);
			this.panelLoadDetail.Controls.Add(this.materialCheckBoxEditBroker);
			this.panelLoadDetail.Controls.Add(this.materialLabelBrokerNumber);
			this.panelLoadDetail.Controls.Add(this.lblCancelOrRestore);
			this.panelLoadDetail.Controls.Add(this.lblNewBOLPointer);
			this.panelLoadDetail.Controls.Add(this.lblNewLoadPointer);
			this.panelLoadDetail.Controls.Add(this.materialbtnAssignLoads);
			this.panelLoadDetail.Controls.Add(this.materialbtnSendText);
			this.panelLoadDetail.Controls.Add(this.materialbtnDirectBill);
			this.panelLoadDetail.Controls.Add(this.materialCheckBox1);
			this.panelLoadDetail.Controls.Add(this.dgvLoadArriveDepart);
			this.panelLoadDetail.Controls.Add(this.materialLabel40);
			this.panelLoadDetail.Controls.Add(this.materialLabel14);
			this.panelLoadDetail.Controls.Add(this.materialbtnRefreshData);
			this.panelLoadDetail.Controls.Add(this.materialbtnClearLoad);
			this.panelLoadDetail.Controls.Add(this.materiallblEmptyMiles);
			this.panelLoadDetail.Controls.Add(this.materialbtnOtherEdits);
			this.panelLoadDetail.Controls.Add(this.dataGridView1);
			this.panelLoadDetail.Controls.Add(this.panel1);
			this.panelLoadDetail.Controls.Add(this.materialbtnViewNotes);
			this.panelLoadDetail.Controls.Add(this.materialbtnViewAdjustments);
			this.panelLoadDetail.Controls.Add(this.materialbtnViewLoadDocuments);
			this.panelLoadDetail.Controls.Add(this.materialLabel38);
			this.panelLoadDetail.Controls.Add(this.materialLabel37);
			this.panelLoadDetail.Controls.Add(this.materiallblStopsCount);
			this.panelLoadDetail.Controls.Add(this.materiallblLoadColorCodedStatus);
			this.panelLoadDetail.Controls.Add(this.lblLoadInfoLoadStatus);
			this.panelLoadDetail.Controls.Add(this.materialTrailer);
			this.panelLoadDetail.Controls.Add(this.materialLabel24);
			this.panelLoadDetail.Controls.Add(this.materialTruck);
			this.panelLoadDetail.Controls.Add(this.materialLabel25);
			this.panelLoadDetail.Controls.Add(this.materialLabel23);
			this.panelLoadDetail.Controls.Add(this.materialMC);
			this.panelLoadDetail.Controls.Add(this.materialLabel22);
			this.panelLoadDetail.Controls.Add(this.materialDispatcherPercent);
			this.panelLoadDetail.Controls.Add(this.materialDispatcher);
			this.panelLoadDetail.Controls.Add(this.materialLabel17);
			this.panelLoadDetail.Controls.Add(this.materialLoadDate);
			this.panelLoadDetail.Controls.Add(this.materialLabel5);
			this.panelLoadDetail.Controls.Add(this.materialDriver2);
			this.panelLoadDetail.Controls.Add(this.materialLabel4);
			this.panelLoadDetail.Controls.Add(this.materialDriver1);
			this.panelLoadDetail.Controls.Add(this.materialLabel3);
			this.panelLoadDetail.Controls.Add(this.label2);
			this.panelLoadDetail.Controls.Add(this.materialtxtBroker);
			this.panelLoadDetail.Controls.Add(this.materialLabel2);
			this.panelLoadDetail.Controls.Add(this.materialtxtLoadNumber);
			this.panelLoadDetail.Controls.Add(this.materialLabel1);
			this.panelLoadDetail.Controls.Add(this.materialbtnViewLastLoad);
			this.panelLoadDetail.Controls.Add(this.materialbtnNewDocument);
			this.panelLoadDetail.Controls.Add(this.materialbtnSaveLoad);
			this.panelLoadDetail.Controls.Add(this.materialbtnNewLoad);
			this.panelLoadDetail.Controls.Add(this.materialOtherTitle);
			this.panelLoadDetail.Controls.Add(this.materialLabel20);
			this.panelLoadDetail.Controls.Add(this.materialOtherAmount);
			this.panelLoadDetail.Controls.Add(this.materialLabel21);
			this.panelLoadDetail.Controls.Add(this.materiallblLastLoad);
			this.panelLoadDetail.Controls.Add(this.materialCarrierPercent);
			this.panelLoadDetail.Controls.Add(this.materialLabel18);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop12Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop12Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop12Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop12);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop11Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop11Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop11Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop11);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop10Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop10Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop10Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop10);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop9Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop9Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop9Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop9);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop8Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop8Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop8Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop8);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop7Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop7Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop7Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop7);
			this.panelLoadDetail.Controls.Add(this.materialTabControlDocs);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop6Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop6Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop6Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop6);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop5Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop5Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop5Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop5);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop4Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop4Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop4Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop4);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop3Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop3Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop3Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop3);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop2Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop2Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop2Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop2);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop1Time);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop1Date);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop1Address);
			this.panelLoadDetail.Controls.Add(this.materialtxtStop1);
			this.panelLoadDetail.Controls.Add(this.materialLabel13);
			this.panelLoadDetail.Controls.Add(this.materialLabel12);
			this.panelLoadDetail.Controls.Add(this.materialLabel11);
			this.panelLoadDetail.Controls.Add(this.materialLabel10);
			this.panelLoadDetail.Controls.Add(this.materialLoadTONU);
			this.panelLoadDetail.Controls.Add(this.materialLabel9);
			this.panelLoadDetail.Controls.Add(this.materialLoadLumper);
			this.panelLoadDetail.Controls.Add(this.materialLabel8);
			this.panelLoadDetail.Controls.Add(this.materialLoadDetention);
			this.panelLoadDetail.Controls.Add(this.materialLabel7);
			this.panelLoadDetail.Controls.Add(this.materialLoadAmount);
			this.panelLoadDetail.Controls.Add(this.materialLabel6);
			this.panelLoadDetail.Location = new System.Drawing.Point(0, 1);
			this.panelLoadDetail.Name = "panelLoadDetail";
			this.panelLoadDetail.Size = new System.Drawing.Size(608, 712);
			this.panelLoadDetail.TabIndex = 110;
			this.panelLoadDetail.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelLoadDetail_DragDrop);
			this.panelLoadDetail.DragOver += new System.Windows.Forms.DragEventHandler(this.panelLoadDetail_DragOver);
			// 
            // materialtxtInvoiceNumber
            // 
            this.materialtxtInvoiceNumber.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtInvoiceNumber.Depth = 0;
            this.materialtxtInvoiceNumber.Hint = "";
            this.materialtxtInvoiceNumber.Location = new System.Drawing.Point(142, 29);
            this.materialtxtInvoiceNumber.MaxLength = 32767;
            this.materialtxtInvoiceNumber.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialtxtInvoiceNumber.Name = "materialtxtInvoiceNumber";
            this.materialtxtInvoiceNumber.PasswordChar = '\0';
            this.materialtxtInvoiceNumber.SelectedText = "";
            this.materialtxtInvoiceNumber.SelectionLength = 0;
            this.materialtxtInvoiceNumber.SelectionStart = 0;
            this.materialtxtInvoiceNumber.Size = new System.Drawing.Size(77, 23);
            this.materialtxtInvoiceNumber.TabIndex = 482;
            this.materialtxtInvoiceNumber.TabStop = false;
            this.materialtxtInvoiceNumber.UseSystemPasswordChar = false;
            this.materialtxtInvoiceNumber.Leave += new System.EventHandler(this.materialtxtInvoiceNumber_Leave);
            // 
            // materialLabel41
            // 
            this.materialLabel41.AutoSize = true;
            this.materialLabel41.Depth = 0;
            this.materialLabel41.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel41.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel41.Location = new System.Drawing.Point(32, 31);
            this.materialLabel41.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel41.Name = "materialLabel41";
            this.materialLabel41.Size = new System.Drawing.Size(86, 19);
            this.materialLabel41.TabIndex = 481;
            this.materialLabel41.Text = "Invoice#:    ";
            // 
            // materialCheckBoxEditBroker
            // 
            this.materialCheckBoxEditBroker.AutoSize = true;
            this.materialCheckBoxEditBroker.Depth = 0;
            this.materialCheckBoxEditBroker.Font = new System.Drawing.Font("Roboto", 10F);
            this.materialCheckBoxEditBroker.Location = new System.Drawing.Point(530, 72);
            this.materialCheckBoxEditBroker.Margin = new System.Windows.Forms.Padding(0);
            this.materialCheckBoxEditBroker.MouseLocation = new System.Drawing.Point(-1, -1);
            this.materialCheckBoxEditBroker.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCheckBoxEditBroker.Name = "materialCheckBoxEditBroker";
            this.materialCheckBoxEditBroker.Ripple = true;
            this.materialCheckBoxEditBroker.Size = new System.Drawing.Size(54, 30);
            this.materialCheckBoxEditBroker.TabIndex = 480;
            this.materialCheckBoxEditBroker.Text = "Edit";
            this.materialCheckBoxEditBroker.UseVisualStyleBackColor = true;
            this.materialCheckBoxEditBroker.CheckedChanged += new System.EventHandler(this.materialCheckBoxEditBroker_CheckedChanged);
            // 
            // materialLabelBrokerNumber
            // 
            this.materialLabelBrokerNumber.AutoSize = true;
            this.materialLabelBrokerNumber.Depth = 0;
            this.materialLabelBrokerNumber.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabelBrokerNumber.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabelBrokerNumber.Location = new System.Drawing.Point(519, 53);
            this.materialLabelBrokerNumber.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabelBrokerNumber.Name = "materialLabelBrokerNumber";
            this.materialLabelBrokerNumber.Size = new System.Drawing.Size(62, 19);
            this.materialLabelBrokerNumber.TabIndex = 479;
            this.materialLabelBrokerNumber.Text = "Broker#";
            // 
            // lblCancelOrRestore
            // 
            this.lblCancelOrRestore.AutoSize = true;
            this.lblCancelOrRestore.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCancelOrRestore.Location = new System.Drawing.Point(327, 445);
            this.lblCancelOrRestore.Name = "lblCancelOrRestore";
            this.lblCancelOrRestore.Size = new System.Drawing.Size(158, 20);
            this.lblCancelOrRestore.TabIndex = 478;
            this.lblCancelOrRestore.Text = "CANCEL OR RESTORE";
            this.lblCancelOrRestore.Click += new System.EventHandler(this.lblCancelOrRestore_Click);
            // 
            // lblNewBOLPointer
            // 
            this.lblNewBOLPointer.AutoSize = true;
            this.lblNewBOLPointer.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblNewBOLPointer.Location = new System.Drawing.Point(297, 190);
            this.lblNewBOLPointer.Name = "lblNewBOLPointer";
            this.lblNewBOLPointer.Size = new System.Drawing.Size(77, 20);
            this.lblNewBOLPointer.TabIndex = 477;
            this.lblNewBOLPointer.Text = "NEW BOL\r\n";
            this.lblNewBOLPointer.Click += new System.EventHandler(this.lblNewBOLPointer_Click);
            // 
            // lblNewLoadPointer
            // 
            this.lblNewLoadPointer.AutoSize = true;
            this.lblNewLoadPointer.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblNewLoadPointer.Location = new System.Drawing.Point(128, 404);
            this.lblNewLoadPointer.Name = "lblNewLoadPointer";
            this.lblNewLoadPointer.Size = new System.Drawing.Size(128, 21);
            this.lblNewLoadPointer.TabIndex = 476;
            this.lblNewLoadPointer.Text = "<==NEW LOAD";
            this.lblNewLoadPointer.Click += new System.EventHandler(this.lblNewLoadPointer_Click);
            // 
            // materialbtnAssignLoads
            // 
            this.materialbtnAssignLoads.AutoSize = true;
            this.materialbtnAssignLoads.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnAssignLoads.Depth = 0;
            this.materialbtnAssignLoads.Icon = null;
            this.materialbtnAssignLoads.Location = new System.Drawing.Point(437, 289);
            this.materialbtnAssignLoads.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnAssignLoads.Name = "materialbtnAssignLoads";
            this.materialbtnAssignLoads.Primary = true;
            this.materialbtnAssignLoads.Size = new System.Drawing.Size(116, 36);
            this.materialbtnAssignLoads.TabIndex = 475;
            this.materialbtnAssignLoads.Text = "Assign Loads";
            this.materialbtnAssignLoads.UseVisualStyleBackColor = true;
            this.materialbtnAssignLoads.Click += new System.EventHandler(this.materialbtnAssignLoads_Click);
            // 
            // materialbtnSendText
            // 
            this.materialbtnSendText.AutoSize = true;
            this.materialbtnSendText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnSendText.Depth = 0;
            this.materialbtnSendText.Icon = null;
            this.materialbtnSendText.Location = new System.Drawing.Point(300, 289);
            this.materialbtnSendText.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnSendText.Name = "materialbtnSendText";
            this.materialbtnSendText.Primary = true;
            this.materialbtnSendText.Size = new System.Drawing.Size(92, 36);
            this.materialbtnSendText.TabIndex = 474;
            this.materialbtnSendText.Text = "Send Text";
            this.materialbtnSendText.UseVisualStyleBackColor = true;
            this.materialbtnSendText.Click += new System.EventHandler(this.materialbtnSendText_Click);
            // 
            // materialbtnDirectBill
            // 
            this.materialbtnDirectBill.AutoSize = true;
            this.materialbtnDirectBill.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnDirectBill.Depth = 0;
            this.materialbtnDirectBill.Icon = null;
            this.materialbtnDirectBill.Location = new System.Drawing.Point(486, 365);
            this.materialbtnDirectBill.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnDirectBill.Name = "materialbtnDirectBill";
            this.materialbtnDirectBill.Primary = true;
            this.materialbtnDirectBill.Size = new System.Drawing.Size(67, 36);
            this.materialbtnDirectBill.TabIndex = 473;
            this.materialbtnDirectBill.Text = "Direct\r\nBill";
            this.materialbtnDirectBill.UseVisualStyleBackColor = true;
            this.materialbtnDirectBill.Click += new System.EventHandler(this.materialbtnDirectBill_Click);
            // 
            // materialCheckBox1
            // 
            this.materialCheckBox1.AutoSize = true;
            this.materialCheckBox1.Depth = 0;
            this.materialCheckBox1.Font = new System.Drawing.Font("Roboto", 10F);
            this.materialCheckBox1.Location = new System.Drawing.Point(296, 368);
            this.materialCheckBox1.Margin = new System.Windows.Forms.Padding(0);
            this.materialCheckBox1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.materialCheckBox1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCheckBox1.Name = "materialCheckBox1";
            this.materialCheckBox1.Ripple = true;
            this.materialCheckBox1.Size = new System.Drawing.Size(143, 30);
            this.materialCheckBox1.TabIndex = 472;
            this.materialCheckBox1.Text = "View Check Times";
            this.materialCheckBox1.UseVisualStyleBackColor = true;
            this.materialCheckBox1.CheckedChanged += new System.EventHandler(this.materialCheckBox1_CheckedChanged);
            // 
            // dgvLoadArriveDepart
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLoadArriveDepart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLoadArriveDepart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLoadArriveDepart.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLoadArriveDepart.Location = new System.Drawing.Point(79, 513);
            this.dgvLoadArriveDepart.Name = "dgvLoadArriveDepart";
            this.dgvLoadArriveDepart.Size = new System.Drawing.Size(395, 215);
            this.dgvLoadArriveDepart.TabIndex = 471;
            this.dgvLoadArriveDepart.Visible = false;
            // 
            // materialLabel40
            // 
            this.materialLabel40.AutoSize = true;
            this.materialLabel40.Depth = 0;
            this.materialLabel40.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel40.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel40.Location = new System.Drawing.Point(33, 445);
            this.materialLabel40.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel40.Name = "materialLabel40";
            this.materialLabel40.Size = new System.Drawing.Size(47, 19);
            this.materialLabel40.TabIndex = 213;
            this.materialLabel40.Text = "Truck";
            this.materialLabel40.Visible = false;
            // 
            // materialLabel14
            // 
            this.materialLabel14.AutoSize = true;
            this.materialLabel14.Depth = 0;
            this.materialLabel14.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel14.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel14.Location = new System.Drawing.Point(33, 151);
            this.materialLabel14.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel14.Name = "materialLabel14";
            this.materialLabel14.Size = new System.Drawing.Size(111, 19);
            this.materialLabel14.TabIndex = 212;
            this.materialLabel14.Text = "Driver Location";
            // 
            // materialbtnRefreshData
            // 
            this.materialbtnRefreshData.AutoSize = true;
            this.materialbtnRefreshData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnRefreshData.Depth = 0;
            this.materialbtnRefreshData.Icon = null;
            this.materialbtnRefreshData.Location = new System.Drawing.Point(458, 327);
            this.materialbtnRefreshData.MaximumSize = new System.Drawing.Size(95, 36);
            this.materialbtnRefreshData.MinimumSize = new System.Drawing.Size(95, 36);
            this.materialbtnRefreshData.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnRefreshData.Name = "materialbtnRefreshData";
            this.materialbtnRefreshData.Primary = true;
            this.materialbtnRefreshData.Size = new System.Drawing.Size(95, 36);
            this.materialbtnRefreshData.TabIndex = 211;
            this.materialbtnRefreshData.Text = "Refresh Data";
            this.materialbtnRefreshData.UseVisualStyleBackColor = true;
            this.materialbtnRefreshData.Click += new System.EventHandler(this.materialbtnRefreshData_Click);
            // 
            // materialbtnClearLoad
            // 
            this.materialbtnClearLoad.AutoSize = true;
            this.materialbtnClearLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnClearLoad.Depth = 0;
            this.materialbtnClearLoad.Icon = null;
            this.materialbtnClearLoad.Location = new System.Drawing.Point(299, 403);
            this.materialbtnClearLoad.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnClearLoad.Name = "materialbtnClearLoad";
            this.materialbtnClearLoad.Primary = true;
            this.materialbtnClearLoad.Size = new System.Drawing.Size(63, 36);
            this.materialbtnClearLoad.TabIndex = 210;
            this.materialbtnClearLoad.Text = "Clear \r\nLoad";
            this.materialbtnClearLoad.UseVisualStyleBackColor = true;
            this.materialbtnClearLoad.Click += new System.EventHandler(this.materialbtnClearLoad_Click);
            // 
            // materiallblEmptyMiles
            // 
            this.materiallblEmptyMiles.AutoSize = true;
            this.materiallblEmptyMiles.Depth = 0;
            this.materiallblEmptyMiles.Font = new System.Drawing.Font("Roboto", 11F);
            this.materiallblEmptyMiles.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materiallblEmptyMiles.Location = new System.Drawing.Point(128, 421);
            this.materiallblEmptyMiles.MouseState = MaterialSkin.MouseState.HOVER;
            this.materiallblEmptyMiles.Name = "materiallblEmptyMiles";
            this.materiallblEmptyMiles.Size = new System.Drawing.Size(68, 19);
            this.materiallblEmptyMiles.TabIndex = 209;
            this.materiallblEmptyMiles.Text = "12 Stops";
            this.materiallblEmptyMiles.Click += new System.EventHandler(this.materiallblEmptyMiles_Click);
            // 
            // materialbtnOtherEdits
            // 
            this.materialbtnOtherEdits.AutoSize = true;
            this.materialbtnOtherEdits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnOtherEdits.Depth = 0;
            this.materialbtnOtherEdits.Icon = null;
            this.materialbtnOtherEdits.Location = new System.Drawing.Point(300, 327);
            this.materialbtnOtherEdits.MaximumSize = new System.Drawing.Size(154, 36);
            this.materialbtnOtherEdits.MinimumSize = new System.Drawing.Size(154, 36);
            this.materialbtnOtherEdits.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnOtherEdits.Name = "materialbtnOtherEdits";
            this.materialbtnOtherEdits.Primary = true;
            this.materialbtnOtherEdits.Size = new System.Drawing.Size(154, 36);
            this.materialbtnOtherEdits.TabIndex = 208;
            this.materialbtnOtherEdits.Text = "Click For Other Edits";
            this.materialbtnOtherEdits.UseVisualStyleBackColor = true;
            this.materialbtnOtherEdits.Click += new System.EventHandler(this.materialbtnOtherEdits_Click);
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.Location = new System.Drawing.Point(199, 154);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(116, 57);
            this.dataGridView1.TabIndex = 207;
            this.dataGridView1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialbtnOwnerSettled);
            this.panel1.Controls.Add(this.materialbtnDriver2Settled);
            this.panel1.Controls.Add(this.materialbtnDispatcherSettled);
            this.panel1.Controls.Add(this.materialbtnDriver1Settled);
            this.panel1.Location = new System.Drawing.Point(28, 783);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(539, 100);
            this.panel1.TabIndex = 206;
            // 
            // materialbtnOwnerSettled
            // 
            this.materialbtnOwnerSettled.AutoSize = true;
            this.materialbtnOwnerSettled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnOwnerSettled.Depth = 0;
            this.materialbtnOwnerSettled.Icon = null;
            this.materialbtnOwnerSettled.Location = new System.Drawing.Point(263, 52);
            this.materialbtnOwnerSettled.MinimumSize = new System.Drawing.Size(255, 36);
            this.materialbtnOwnerSettled.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnOwnerSettled.Name = "materialbtnOwnerSettled";
            this.materialbtnOwnerSettled.Primary = true;
            this.materialbtnOwnerSettled.Size = new System.Drawing.Size(255, 36);
            this.materialbtnOwnerSettled.TabIndex = 131;
            this.materialbtnOwnerSettled.Text = "Owner Settled";
            this.materialbtnOwnerSettled.UseVisualStyleBackColor = true;
            this.materialbtnOwnerSettled.Click += new System.EventHandler(this.materialbtnOwnerSettled_Click);
            // 
            // materialbtnDriver2Settled
            // 
            this.materialbtnDriver2Settled.AutoSize = true;
            this.materialbtnDriver2Settled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnDriver2Settled.Depth = 0;
            this.materialbtnDriver2Settled.Icon = null;
            this.materialbtnDriver2Settled.Location = new System.Drawing.Point(3, 52);
            this.materialbtnDriver2Settled.MinimumSize = new System.Drawing.Size(255, 36);
            this.materialbtnDriver2Settled.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnDriver2Settled.Name = "materialbtnDriver2Settled";
            this.materialbtnDriver2Settled.Primary = true;
            this.materialbtnDriver2Settled.Size = new System.Drawing.Size(255, 36);
            this.materialbtnDriver2Settled.TabIndex = 130;
            this.materialbtnDriver2Settled.Text = "Driver 2 Settled";
            this.materialbtnDriver2Settled.UseVisualStyleBackColor = true;
            this.materialbtnDriver2Settled.Click += new System.EventHandler(this.materialbtnDriver2Settled_Click);
            // 
            // materialbtnDispatcherSettled
            // 
            this.materialbtnDispatcherSettled.AutoSize = true;
            this.materialbtnDispatcherSettled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnDispatcherSettled.Depth = 0;
            this.materialbtnDispatcherSettled.Icon = null;
            this.materialbtnDispatcherSettled.Location = new System.Drawing.Point(263, 12);
            this.materialbtnDispatcherSettled.MinimumSize = new System.Drawing.Size(255, 36);
            this.materialbtnDispatcherSettled.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnDispatcherSettled.Name = "materialbtnDispatcherSettled";
            this.materialbtnDispatcherSettled.Primary = true;
            this.materialbtnDispatcherSettled.Size = new System.Drawing.Size(255, 36);
            this.materialbtnDispatcherSettled.TabIndex = 129;
            this.materialbtnDispatcherSettled.Text = "Dispatcher Settled";
            this.materialbtnDispatcherSettled.UseVisualStyleBackColor = true;
            this.materialbtnDispatcherSettled.Click += new System.EventHandler(this.materialbtnDispatcherSettled_Click);
            // 
            // materialbtnDriver1Settled
            // 
            this.materialbtnDriver1Settled.AutoSize = true;
            this.materialbtnDriver1Settled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnDriver1Settled.Depth = 0;
            this.materialbtnDriver1Settled.Icon = null;
            this.materialbtnDriver1Settled.Location = new System.Drawing.Point(3, 12);
            this.materialbtnDriver1Settled.MinimumSize = new System.Drawing.Size(255, 36);
            this.materialbtnDriver1Settled.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnDriver1Settled.Name = "materialbtnDriver1Settled";
            this.materialbtnDriver1Settled.Primary = true;
            this.materialbtnDriver1Settled.Size = new System.Drawing.Size(255, 36);
            this.materialbtnDriver1Settled.TabIndex = 128;
            this.materialbtnDriver1Settled.Text = "Driver 1 Settled";
            this.materialbtnDriver1Settled.UseVisualStyleBackColor = true;
            this.materialbtnDriver1Settled.Click += new System.EventHandler(this.materialbtnDriver1Settled_Click);
            // 
            // materialbtnViewNotes
            // 
            this.materialbtnViewNotes.AutoSize = true;
            this.materialbtnViewNotes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnViewNotes.Depth = 0;
            this.materialbtnViewNotes.Icon = null;
            this.materialbtnViewNotes.Location = new System.Drawing.Point(458, 251);
            this.materialbtnViewNotes.MaximumSize = new System.Drawing.Size(95, 36);
            this.materialbtnViewNotes.MinimumSize = new System.Drawing.Size(95, 36);
            this.materialbtnViewNotes.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialbtnViewNotes.Name = "materialbtnViewNotes";
            this.materialbtnViewNotes.Primary = true;
            this.materialbtnViewNotes.Size = new System.Drawing.Size(95, 36);
            this.materialbtnViewNotes.TabIndex = 205;
            this.materialbtnViewNotes.Text = "Notes:  0";
            this.materialbtnViewNotes.UseVisualStyleBackColor = true;
            this.materialbtnViewNotes.Click += new System.EventHandler(this.materialbtnViewNotes_Click);
            // 
            // materialbtnViewAdjustments
            // 
            this.materialbtnViewAdjustments.AutoSize = true;
            this.materialbtnViewAdjustments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnViewAdjustments.Depth = 0;
            this.materialbtnViewAdjustments.Icon = null;
            this.materialbtnViewAdjustments.Location = new System.Drawing.Point(300, 251);
            this.materialbtnViewAdjustments.MaximumSize = new System.Drawing.Size(154, 36);
            this.materialbtnViewAdjustments.MinimumSize = new System.Drawing.Size(154, 36);
            this.materialbtnViewAdjustments.MouseState = MaterialSkin.MouseState.HOVER;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
		#endregion
    }
}
