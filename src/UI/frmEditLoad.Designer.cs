namespace SyneRex.UI
{
    partial class frmEditLoad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditLoad));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSettleNotesViewAll = new System.Windows.Forms.Button();
            this.btnSettleNotes = new System.Windows.Forms.Button();
            this.btnLoadInfoAddEditAdjustments = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnLoadInfoChangeCarrierPercent = new System.Windows.Forms.Button();
            this.cmbChangePercentageForID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLoadInfoChangeCarrierPercentDriverNumber = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLoadInfoChangeCarrierPercentFrom = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtLoadInfoChangeCarrierPercentTo = new System.Windows.Forms.TextBox();
            this.btnLoadInfoSendDriverTripSheet = new System.Windows.Forms.Button();
            this.lblLocationUpdatedTime = new System.Windows.Forms.Label();
            this.btnLoadInfoSendDriverEmail = new System.Windows.Forms.Button();
            this.dgv_LogHours = new System.Windows.Forms.DataGridView();
            this.btnLoadInfoSendLoadToDriver = new System.Windows.Forms.Button();
            this.btnManageDocuments = new System.Windows.Forms.Button();
            this.btnLoadInfoAmazonLoads = new System.Windows.Forms.Button();
            this.btnAcceptRateCon = new System.Windows.Forms.Button();
            this.btnLoadInfoNewRateCon = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_LoadsReverseOwnerSettled = new System.Windows.Forms.Button();
            this.btn_LoadsReverseDispatcherSettled = new System.Windows.Forms.Button();
            this.btn_LoadsReverseDriver2Settled = new System.Windows.Forms.Button();
            this.btn_LoadsReverseDriver1Settled = new System.Windows.Forms.Button();
            this.btn_LoadsOwnerSettled = new System.Windows.Forms.Button();
            this.btn_LoadsDispatcherSettled = new System.Windows.Forms.Button();
            this.btn_LoadsDriver2Settled = new System.Windows.Forms.Button();
            this.btn_LoadsDriver1Settled = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_LoadsDelete = new System.Windows.Forms.Button();
            this.btn_LoadsChangeNumber = new System.Windows.Forms.Button();
            this.btn_LoadsCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLoadInfoAssignLoads = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReverseDoNotFactor = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceDoNotFactor = new System.Windows.Forms.Button();
            this.btn_LoadsCreateInvoice = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReverseDoNotInvoice = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceDoNotInvoice = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReverseFactor = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceDelete = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReFactor = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReInvoice = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceFactor = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label40 = new System.Windows.Forms.Label();
            this.dgvLoadIFTAMilesReCalculated = new System.Windows.Forms.DataGridView();
            this.btnLoadInfoRecalculateMiles = new System.Windows.Forms.Button();
            this.dgvLoadOtherInfoOnLoad = new System.Windows.Forms.DataGridView();
            this.lblLoadFueling = new System.Windows.Forms.Label();
            this.dgvLoadIFTAMiles = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.richTextBoxPeopleAndVehicles = new System.Windows.Forms.RichTextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvLoadAdjustments = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgvLoadNotes = new System.Windows.Forms.DataGridView();
            this.dgvLoadAcceptStopsAndTimes = new System.Windows.Forms.DataGridView();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.dgvLoadFinancialStats = new System.Windows.Forms.DataGridView();
            this.lblLoadProfitability = new System.Windows.Forms.Label();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.panelShowFilteredLoadsReportFilterSelection = new System.Windows.Forms.Panel();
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
            this.label42 = new System.Windows.Forms.Label();
            this.lblLoadMiles = new System.Windows.Forms.Label();
            this.tabControlLoadDetails = new System.Windows.Forms.TabControl();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.lblFactorSelectedBrokerName = new System.Windows.Forms.Label();
            this.dgvFactorDocuments = new System.Windows.Forms.DataGridView();
            this.dgvFactorAmounts = new System.Windows.Forms.DataGridView();
            this.dgvFactorStops = new System.Windows.Forms.DataGridView();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.dgvFactorVehicles = new System.Windows.Forms.DataGridView();
            this.dgvFactorPeople = new System.Windows.Forms.DataGridView();
            this.btnEditSaveLoadChanges = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEditLoadNumber = new System.Windows.Forms.ComboBox();
            this.cmbEditLoadBroker = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInvoiceToDelete = new System.Windows.Forms.Label();
            this.lblDocumentToDelete = new System.Windows.Forms.Label();
            this.timerEditLoads = new System.Windows.Forms.Timer(this.components);
            this.cmbEditLoadInvoice = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblEditLoadID = new System.Windows.Forms.Label();
            this.lblNotesNotice = new System.Windows.Forms.Label();
            this.lblAdjustmentsNotice = new System.Windows.Forms.Label();
            this.lblActiveStatus = new System.Windows.Forms.Label();
            this.lblPendingsReport = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_LogHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadIFTAMilesReCalculated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadOtherInfoOnLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadIFTAMiles)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAdjustments)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAcceptStopsAndTimes)).BeginInit();
            this.tabPage17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadFinancialStats)).BeginInit();
            this.tabPage18.SuspendLayout();
            this.panelShowFilteredLoadsReportFilterSelection.SuspendLayout();
            this.tabControlLoadDetails.SuspendLayout();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorAmounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorStops)).BeginInit();
            this.tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorVehicles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorPeople)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI Black", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(8, 450);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(700, 253);
            this.tabControl1.TabIndex = 55;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPage1.Controls.Add(this.btnSettleNotesViewAll);
            this.tabPage1.Controls.Add(this.btnSettleNotes);
            this.tabPage1.Controls.Add(this.btnLoadInfoAddEditAdjustments);
            this.tabPage1.Controls.Add(this.groupBox10);
            this.tabPage1.Controls.Add(this.btnLoadInfoSendDriverTripSheet);
            this.tabPage1.Controls.Add(this.lblLocationUpdatedTime);
            this.tabPage1.Controls.Add(this.btnLoadInfoSendDriverEmail);
            this.tabPage1.Controls.Add(this.dgv_LogHours);
            this.tabPage1.Controls.Add(this.btnLoadInfoSendLoadToDriver);
            this.tabPage1.Controls.Add(this.btnManageDocuments);
            this.tabPage1.Controls.Add(this.btnLoadInfoAmazonLoads);
            this.tabPage1.Controls.Add(this.btnAcceptRateCon);
            this.tabPage1.Controls.Add(this.btnLoadInfoNewRateCon);
            this.tabPage1.Controls.Add(this.dataGridView2);
            this.tabPage1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tabPage1.Location = new System.Drawing.Point(4, 32);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(692, 217);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " Documents";
            // 
            // btnSettleNotesViewAll
            // 
            this.btnSettleNotesViewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleNotesViewAll.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleNotesViewAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleNotesViewAll.ForeColor = System.Drawing.Color.White;
            this.btnSettleNotesViewAll.Location = new System.Drawing.Point(587, 119);
            this.btnSettleNotesViewAll.Name = "btnSettleNotesViewAll";
            this.btnSettleNotesViewAll.Size = new System.Drawing.Size(100, 56);
            this.btnSettleNotesViewAll.TabIndex = 409;
            this.btnSettleNotesViewAll.Text = "View All Load Notes";
            this.btnSettleNotesViewAll.UseVisualStyleBackColor = false;
            this.btnSettleNotesViewAll.Click += new System.EventHandler(this.btnSettleNotesViewAll_Click);
            // 
            // btnSettleNotes
            // 
            this.btnSettleNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleNotes.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleNotes.ForeColor = System.Drawing.Color.White;
            this.btnSettleNotes.Location = new System.Drawing.Point(485, 119);
            this.btnSettleNotes.Name = "btnSettleNotes";
            this.btnSettleNotes.Size = new System.Drawing.Size(100, 56);
            this.btnSettleNotes.TabIndex = 409;
            this.btnSettleNotes.Text = "View And/Or Add Notes";
            this.btnSettleNotes.UseVisualStyleBackColor = false;
            this.btnSettleNotes.Click += new System.EventHandler(this.btnSettleNotes_Click);
            // 
            // btnLoadInfoAddEditAdjustments
            // 
            this.btnLoadInfoAddEditAdjustments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadInfoAddEditAdjustments.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoAddEditAdjustments.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.btnLoadInfoAddEditAdjustments.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadInfoAddEditAdjustments.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoAddEditAdjustments.Location = new System.Drawing.Point(489, 179);
            this.btnLoadInfoAddEditAdjustments.Name = "btnLoadInfoAddEditAdjustments";
            this.btnLoadInfoAddEditAdjustments.Size = new System.Drawing.Size(197, 32);
            this.btnLoadInfoAddEditAdjustments.TabIndex = 35;
            this.btnLoadInfoAddEditAdjustments.Text = "Add/Edit Adjustment";
            this.btnLoadInfoAddEditAdjustments.UseVisualStyleBackColor = false;
            this.btnLoadInfoAddEditAdjustments.Click += new System.EventHandler(this.btnLoadInfoAddEditAdjustments_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.LightSkyBlue;
            this.groupBox10.Controls.Add(this.btnLoadInfoChangeCarrierPercent);
            this.groupBox10.Controls.Add(this.cmbChangePercentageForID);
            this.groupBox10.Controls.Add(this.label4);
            this.groupBox10.Controls.Add(this.txtLoadInfoChangeCarrierPercentDriverNumber);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.label44);
            this.groupBox10.Controls.Add(this.txtLoadInfoChangeCarrierPercentFrom);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.txtLoadInfoChangeCarrierPercentTo);
            this.groupBox10.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.groupBox10.Location = new System.Drawing.Point(338, 7);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(349, 106);
            this.groupBox10.TabIndex = 39;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Change Driver Or Dispatcher %";
            // 
            // btnLoadInfoChangeCarrierPercent
            // 
            this.btnLoadInfoChangeCarrierPercent.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoChangeCarrierPercent.Enabled = false;
            this.btnLoadInfoChangeCarrierPercent.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnLoadInfoChangeCarrierPercent.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoChangeCarrierPercent.Location = new System.Drawing.Point(1, 19);
            this.btnLoadInfoChangeCarrierPercent.Name = "btnLoadInfoChangeCarrierPercent";
            this.btnLoadInfoChangeCarrierPercent.Size = new System.Drawing.Size(143, 84);
            this.btnLoadInfoChangeCarrierPercent.TabIndex = 36;
            this.btnLoadInfoChangeCarrierPercent.Text = "Change Carrier Percent For Driver";
            this.btnLoadInfoChangeCarrierPercent.UseVisualStyleBackColor = false;
            this.btnLoadInfoChangeCarrierPercent.Click += new System.EventHandler(this.btnLoadInfoChangeCarrierPercent_Click);
            // 
            // cmbChangePercentageForID
            // 
            this.cmbChangePercentageForID.FormattingEnabled = true;
            this.cmbChangePercentageForID.Items.AddRange(new object[] {
            "--Select Driver Or Dispatcher--",
            "Dispatcher",
            "Driver"});
            this.cmbChangePercentageForID.Location = new System.Drawing.Point(147, 22);
            this.cmbChangePercentageForID.Name = "cmbChangePercentageForID";
            this.cmbChangePercentageForID.Size = new System.Drawing.Size(200, 25);
            this.cmbChangePercentageForID.TabIndex = 42;
            this.cmbChangePercentageForID.Text = "--Select Driver Or Dispatcher--";
            this.cmbChangePercentageForID.SelectedIndexChanged += new System.EventHandler(this.cmbChangePercentageForID_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 19);
            this.label4.TabIndex = 41;
            this.label4.Text = "label4";
            // 
            // txtLoadInfoChangeCarrierPercentDriverNumber
            // 
            this.txtLoadInfoChangeCarrierPercentDriverNumber.Location = new System.Drawing.Point(260, 76);
            this.txtLoadInfoChangeCarrierPercentDriverNumber.Name = "txtLoadInfoChangeCarrierPercentDriverNumber";
            this.txtLoadInfoChangeCarrierPercentDriverNumber.Size = new System.Drawing.Size(87, 25);
            this.txtLoadInfoChangeCarrierPercentDriverNumber.TabIndex = 40;
            this.txtLoadInfoChangeCarrierPercentDriverNumber.Text = "6000";
            this.txtLoadInfoChangeCarrierPercentDriverNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.label48.Location = new System.Drawing.Point(255, 52);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(65, 20);
            this.label48.TabIndex = 39;
            this.label48.Text = "Driver #";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.label44.Location = new System.Drawing.Point(146, 78);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(30, 20);
            this.label44.TabIndex = 38;
            this.label44.Text = "To:";
            // 
            // txtLoadInfoChangeCarrierPercentFrom
            // 
            this.txtLoadInfoChangeCarrierPercentFrom.Location = new System.Drawing.Point(193, 50);
            this.txtLoadInfoChangeCarrierPercentFrom.Name = "txtLoadInfoChangeCarrierPercentFrom";
            this.txtLoadInfoChangeCarrierPercentFrom.Size = new System.Drawing.Size(61, 25);
            this.txtLoadInfoChangeCarrierPercentFrom.TabIndex = 37;
            this.txtLoadInfoChangeCarrierPercentFrom.Text = "12.50%";
            this.txtLoadInfoChangeCarrierPercentFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoadInfoChangeCarrierPercentFrom.Leave += new System.EventHandler(this.txtLoadInfoChangeCarrierPercentFrom_Leave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(145, 52);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(50, 20);
            this.label43.TabIndex = 38;
            this.label43.Text = "From:";
            // 
            // txtLoadInfoChangeCarrierPercentTo
            // 
            this.txtLoadInfoChangeCarrierPercentTo.Location = new System.Drawing.Point(193, 76);
            this.txtLoadInfoChangeCarrierPercentTo.Name = "txtLoadInfoChangeCarrierPercentTo";
            this.txtLoadInfoChangeCarrierPercentTo.Size = new System.Drawing.Size(61, 25);
            this.txtLoadInfoChangeCarrierPercentTo.TabIndex = 37;
            this.txtLoadInfoChangeCarrierPercentTo.Text = "11.00%";
            this.txtLoadInfoChangeCarrierPercentTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoadInfoChangeCarrierPercentTo.Leave += new System.EventHandler(this.txtLoadInfoChangeCarrierPercentTo_Leave);
            // 
            // btnLoadInfoSendDriverTripSheet
            // 
            this.btnLoadInfoSendDriverTripSheet.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoSendDriverTripSheet.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnLoadInfoSendDriverTripSheet.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoSendDriverTripSheet.Location = new System.Drawing.Point(237, 184);
            this.btnLoadInfoSendDriverTripSheet.Name = "btnLoadInfoSendDriverTripSheet";
            this.btnLoadInfoSendDriverTripSheet.Size = new System.Drawing.Size(177, 27);
            this.btnLoadInfoSendDriverTripSheet.TabIndex = 87;
            this.btnLoadInfoSendDriverTripSheet.Text = "Create Trip Sheet";
            this.btnLoadInfoSendDriverTripSheet.UseVisualStyleBackColor = false;
            this.btnLoadInfoSendDriverTripSheet.Click += new System.EventHandler(this.btnLoadInfoSendDriverTripSheet_Click);
            // 
            // lblLocationUpdatedTime
            // 
            this.lblLocationUpdatedTime.AutoSize = true;
            this.lblLocationUpdatedTime.Location = new System.Drawing.Point(5, 142);
            this.lblLocationUpdatedTime.Name = "lblLocationUpdatedTime";
            this.lblLocationUpdatedTime.Size = new System.Drawing.Size(109, 15);
            this.lblLocationUpdatedTime.TabIndex = 459;
            this.lblLocationUpdatedTime.Text = "Locations Updated:";
            // 
            // btnLoadInfoSendDriverEmail
            // 
            this.btnLoadInfoSendDriverEmail.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoSendDriverEmail.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnLoadInfoSendDriverEmail.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoSendDriverEmail.Location = new System.Drawing.Point(237, 151);
            this.btnLoadInfoSendDriverEmail.Name = "btnLoadInfoSendDriverEmail";
            this.btnLoadInfoSendDriverEmail.Size = new System.Drawing.Size(177, 27);
            this.btnLoadInfoSendDriverEmail.TabIndex = 1;
            this.btnLoadInfoSendDriverEmail.Text = "Send Email To Driver";
            this.btnLoadInfoSendDriverEmail.UseVisualStyleBackColor = false;
            this.btnLoadInfoSendDriverEmail.Click += new System.EventHandler(this.btnLoadInfoSendDriverEmail_Click);
            // 
            // dgv_LogHours
            // 
            this.dgv_LogHours.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_LogHours.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_LogHours.Location = new System.Drawing.Point(647, 8);
            this.dgv_LogHours.Name = "dgv_LogHours";
            this.dgv_LogHours.Size = new System.Drawing.Size(40, 204);
            this.dgv_LogHours.TabIndex = 458;
            this.dgv_LogHours.Visible = false;
            // 
            // btnLoadInfoSendLoadToDriver
            // 
            this.btnLoadInfoSendLoadToDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadInfoSendLoadToDriver.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoSendLoadToDriver.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadInfoSendLoadToDriver.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoSendLoadToDriver.Location = new System.Drawing.Point(147, 91);
            this.btnLoadInfoSendLoadToDriver.Name = "btnLoadInfoSendLoadToDriver";
            this.btnLoadInfoSendLoadToDriver.Size = new System.Drawing.Size(84, 121);
            this.btnLoadInfoSendLoadToDriver.TabIndex = 457;
            this.btnLoadInfoSendLoadToDriver.Text = "Send This Load To Driver";
            this.btnLoadInfoSendLoadToDriver.UseVisualStyleBackColor = false;
            this.btnLoadInfoSendLoadToDriver.Click += new System.EventHandler(this.btnLoadInfoSendLoadToDriver_Click);
            // 
            // btnManageDocuments
            // 
            this.btnManageDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageDocuments.BackColor = System.Drawing.Color.Navy;
            this.btnManageDocuments.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocuments.ForeColor = System.Drawing.Color.White;
            this.btnManageDocuments.Location = new System.Drawing.Point(6, 158);
            this.btnManageDocuments.Name = "btnManageDocuments";
            this.btnManageDocuments.Size = new System.Drawing.Size(137, 54);
            this.btnManageDocuments.TabIndex = 457;
            this.btnManageDocuments.Text = "Add Documents";
            this.btnManageDocuments.UseVisualStyleBackColor = false;
            this.btnManageDocuments.Click += new System.EventHandler(this.btnManageDocuments_Click);
            // 
            // btnLoadInfoAmazonLoads
            // 
            this.btnLoadInfoAmazonLoads.AllowDrop = true;
            this.btnLoadInfoAmazonLoads.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoAmazonLoads.Font = new System.Drawing.Font("Segoe UI Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadInfoAmazonLoads.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoAmazonLoads.Location = new System.Drawing.Point(4, 88);
            this.btnLoadInfoAmazonLoads.Name = "btnLoadInfoAmazonLoads";
            this.btnLoadInfoAmazonLoads.Size = new System.Drawing.Size(139, 54);
            this.btnLoadInfoAmazonLoads.TabIndex = 70;
            this.btnLoadInfoAmazonLoads.Text = "Amazon Loads";
            this.btnLoadInfoAmazonLoads.UseVisualStyleBackColor = false;
            this.btnLoadInfoAmazonLoads.Click += new System.EventHandler(this.btnLoadInfoAmazonLoads_Click);
            // 
            // btnAcceptRateCon
            // 
            this.btnAcceptRateCon.AllowDrop = true;
            this.btnAcceptRateCon.BackColor = System.Drawing.Color.Yellow;
            this.btnAcceptRateCon.Font = new System.Drawing.Font("Segoe UI Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcceptRateCon.Location = new System.Drawing.Point(235, 6);
            this.btnAcceptRateCon.Name = "btnAcceptRateCon";
            this.btnAcceptRateCon.Size = new System.Drawing.Size(84, 80);
            this.btnAcceptRateCon.TabIndex = 69;
            this.btnAcceptRateCon.Text = "Sign Rate Con";
            this.btnAcceptRateCon.UseVisualStyleBackColor = false;
            this.btnAcceptRateCon.Visible = false;
            // 
            // btnLoadInfoNewRateCon
            // 
            this.btnLoadInfoNewRateCon.AllowDrop = true;
            this.btnLoadInfoNewRateCon.BackColor = System.Drawing.Color.Yellow;
            this.btnLoadInfoNewRateCon.Font = new System.Drawing.Font("Segoe UI Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadInfoNewRateCon.Location = new System.Drawing.Point(3, 6);
            this.btnLoadInfoNewRateCon.Name = "btnLoadInfoNewRateCon";
            this.btnLoadInfoNewRateCon.Size = new System.Drawing.Size(228, 80);
            this.btnLoadInfoNewRateCon.TabIndex = 68;
            this.btnLoadInfoNewRateCon.Text = "New Load ?\r\n Rate Confirmation\r\nClick Or Drag && Drop Here\r\n";
            this.btnLoadInfoNewRateCon.UseVisualStyleBackColor = false;
            this.btnLoadInfoNewRateCon.Click += new System.EventHandler(this.btnLoadInfoNewRateCon_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(634, 136);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(53, 75);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(692, 217);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "  Edit Load";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox3.Controls.Add(this.btn_LoadsReverseOwnerSettled);
            this.groupBox3.Controls.Add(this.btn_LoadsReverseDispatcherSettled);
            this.groupBox3.Controls.Add(this.btn_LoadsReverseDriver2Settled);
            this.groupBox3.Controls.Add(this.btn_LoadsReverseDriver1Settled);
            this.groupBox3.Controls.Add(this.btn_LoadsOwnerSettled);
            this.groupBox3.Controls.Add(this.btn_LoadsDispatcherSettled);
            this.groupBox3.Controls.Add(this.btn_LoadsDriver2Settled);
            this.groupBox3.Controls.Add(this.btn_LoadsDriver1Settled);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(348, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(336, 129);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load Edits/Changes";
            // 
            // btn_LoadsReverseOwnerSettled
            // 
            this.btn_LoadsReverseOwnerSettled.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsReverseOwnerSettled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsReverseOwnerSettled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsReverseOwnerSettled.Location = new System.Drawing.Point(254, 65);
            this.btn_LoadsReverseOwnerSettled.Name = "btn_LoadsReverseOwnerSettled";
            this.btn_LoadsReverseOwnerSettled.Size = new System.Drawing.Size(76, 58);
            this.btn_LoadsReverseOwnerSettled.TabIndex = 13;
            this.btn_LoadsReverseOwnerSettled.Text = "Reverse Owner Settled";
            this.btn_LoadsReverseOwnerSettled.UseVisualStyleBackColor = false;
            this.btn_LoadsReverseOwnerSettled.Click += new System.EventHandler(this.btn_LoadsReverseOwnerSettled_Click);
            // 
            // btn_LoadsReverseDispatcherSettled
            // 
            this.btn_LoadsReverseDispatcherSettled.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsReverseDispatcherSettled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsReverseDispatcherSettled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsReverseDispatcherSettled.Location = new System.Drawing.Point(161, 65);
            this.btn_LoadsReverseDispatcherSettled.Name = "btn_LoadsReverseDispatcherSettled";
            this.btn_LoadsReverseDispatcherSettled.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsReverseDispatcherSettled.TabIndex = 13;
            this.btn_LoadsReverseDispatcherSettled.Text = "Reverse Dispatcher Settled";
            this.btn_LoadsReverseDispatcherSettled.UseVisualStyleBackColor = false;
            this.btn_LoadsReverseDispatcherSettled.Click += new System.EventHandler(this.btn_LoadsReverseDispatcherSettled_Click);
            // 
            // btn_LoadsReverseDriver2Settled
            // 
            this.btn_LoadsReverseDriver2Settled.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsReverseDriver2Settled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsReverseDriver2Settled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsReverseDriver2Settled.Location = new System.Drawing.Point(87, 65);
            this.btn_LoadsReverseDriver2Settled.Name = "btn_LoadsReverseDriver2Settled";
            this.btn_LoadsReverseDriver2Settled.Size = new System.Drawing.Size(68, 58);
            this.btn_LoadsReverseDriver2Settled.TabIndex = 13;
            this.btn_LoadsReverseDriver2Settled.Text = "Reverse Driver2 Settled";
            this.btn_LoadsReverseDriver2Settled.UseVisualStyleBackColor = false;
            this.btn_LoadsReverseDriver2Settled.Click += new System.EventHandler(this.btn_LoadsReverseDriver2Settled_Click);
            // 
            // btn_LoadsReverseDriver1Settled
            // 
            this.btn_LoadsReverseDriver1Settled.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsReverseDriver1Settled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsReverseDriver1Settled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsReverseDriver1Settled.Location = new System.Drawing.Point(9, 65);
            this.btn_LoadsReverseDriver1Settled.Name = "btn_LoadsReverseDriver1Settled";
            this.btn_LoadsReverseDriver1Settled.Size = new System.Drawing.Size(72, 58);
            this.btn_LoadsReverseDriver1Settled.TabIndex = 13;
            this.btn_LoadsReverseDriver1Settled.Text = "Reverse Driver1 Settled";
            this.btn_LoadsReverseDriver1Settled.UseVisualStyleBackColor = false;
            this.btn_LoadsReverseDriver1Settled.Click += new System.EventHandler(this.btn_LoadsReverseDriver1Settled_Click);
            // 
            // btn_LoadsOwnerSettled
            // 
            this.btn_LoadsOwnerSettled.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsOwnerSettled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsOwnerSettled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsOwnerSettled.Location = new System.Drawing.Point(254, 22);
            this.btn_LoadsOwnerSettled.Name = "btn_LoadsOwnerSettled";
            this.btn_LoadsOwnerSettled.Size = new System.Drawing.Size(76, 38);
            this.btn_LoadsOwnerSettled.TabIndex = 13;
            this.btn_LoadsOwnerSettled.Text = "Owner Settled";
            this.btn_LoadsOwnerSettled.UseVisualStyleBackColor = false;
            this.btn_LoadsOwnerSettled.Click += new System.EventHandler(this.btn_LoadsOwnerSettled_Click);
            // 
            // btn_LoadsDispatcherSettled
            // 
            this.btn_LoadsDispatcherSettled.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsDispatcherSettled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsDispatcherSettled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsDispatcherSettled.Location = new System.Drawing.Point(161, 22);
            this.btn_LoadsDispatcherSettled.Name = "btn_LoadsDispatcherSettled";
            this.btn_LoadsDispatcherSettled.Size = new System.Drawing.Size(87, 38);
            this.btn_LoadsDispatcherSettled.TabIndex = 13;
            this.btn_LoadsDispatcherSettled.Text = "Dispatcher Settled";
            this.btn_LoadsDispatcherSettled.UseVisualStyleBackColor = false;
            this.btn_LoadsDispatcherSettled.Click += new System.EventHandler(this.btn_LoadsDispatcherSettled_Click);
            // 
            // btn_LoadsDriver2Settled
            // 
            this.btn_LoadsDriver2Settled.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsDriver2Settled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsDriver2Settled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsDriver2Settled.Location = new System.Drawing.Point(87, 22);
            this.btn_LoadsDriver2Settled.Name = "btn_LoadsDriver2Settled";
            this.btn_LoadsDriver2Settled.Size = new System.Drawing.Size(68, 38);
            this.btn_LoadsDriver2Settled.TabIndex = 13;
            this.btn_LoadsDriver2Settled.Text = "Driver2 Settled";
            this.btn_LoadsDriver2Settled.UseVisualStyleBackColor = false;
            this.btn_LoadsDriver2Settled.Click += new System.EventHandler(this.btn_LoadsDriver2Settled_Click);
            // 
            // btn_LoadsDriver1Settled
            // 
            this.btn_LoadsDriver1Settled.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsDriver1Settled.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsDriver1Settled.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsDriver1Settled.Location = new System.Drawing.Point(9, 22);
            this.btn_LoadsDriver1Settled.Name = "btn_LoadsDriver1Settled";
            this.btn_LoadsDriver1Settled.Size = new System.Drawing.Size(72, 38);
            this.btn_LoadsDriver1Settled.TabIndex = 12;
            this.btn_LoadsDriver1Settled.Text = "Driver1 Settled";
            this.btn_LoadsDriver1Settled.UseVisualStyleBackColor = false;
            this.btn_LoadsDriver1Settled.Click += new System.EventHandler(this.btn_LoadsDriver1Settled_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox2.Controls.Add(this.btn_LoadsDelete);
            this.groupBox2.Controls.Add(this.btn_LoadsChangeNumber);
            this.groupBox2.Controls.Add(this.btn_LoadsCancel);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(348, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 62);
            this.groupBox2.TabIndex = 55;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Load Actions";
            // 
            // btn_LoadsDelete
            // 
            this.btn_LoadsDelete.BackColor = System.Drawing.Color.Red;
            this.btn_LoadsDelete.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsDelete.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsDelete.Location = new System.Drawing.Point(237, 20);
            this.btn_LoadsDelete.Name = "btn_LoadsDelete";
            this.btn_LoadsDelete.Size = new System.Drawing.Size(93, 36);
            this.btn_LoadsDelete.TabIndex = 16;
            this.btn_LoadsDelete.Text = "Delete Load";
            this.btn_LoadsDelete.UseVisualStyleBackColor = false;
            this.btn_LoadsDelete.Click += new System.EventHandler(this.btn_LoadsDelete_Click);
            // 
            // btn_LoadsChangeNumber
            // 
            this.btn_LoadsChangeNumber.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsChangeNumber.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsChangeNumber.Location = new System.Drawing.Point(118, 20);
            this.btn_LoadsChangeNumber.Name = "btn_LoadsChangeNumber";
            this.btn_LoadsChangeNumber.Size = new System.Drawing.Size(115, 36);
            this.btn_LoadsChangeNumber.TabIndex = 15;
            this.btn_LoadsChangeNumber.Text = "Change Load #";
            this.btn_LoadsChangeNumber.UseVisualStyleBackColor = true;
            this.btn_LoadsChangeNumber.Click += new System.EventHandler(this.btn_LoadsChangeNumber_Click);
            // 
            // btn_LoadsCancel
            // 
            this.btn_LoadsCancel.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsCancel.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsCancel.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsCancel.Location = new System.Drawing.Point(6, 20);
            this.btn_LoadsCancel.Name = "btn_LoadsCancel";
            this.btn_LoadsCancel.Size = new System.Drawing.Size(107, 36);
            this.btn_LoadsCancel.TabIndex = 14;
            this.btn_LoadsCancel.Text = "Cancel Load";
            this.btn_LoadsCancel.UseVisualStyleBackColor = false;
            this.btn_LoadsCancel.Click += new System.EventHandler(this.btn_LoadsCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox1.Controls.Add(this.btnLoadInfoAssignLoads);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceReverseDoNotFactor);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceDoNotFactor);
            this.groupBox1.Controls.Add(this.btn_LoadsCreateInvoice);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceReverseDoNotInvoice);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceDoNotInvoice);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceReverseFactor);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceDelete);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceReFactor);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceReInvoice);
            this.groupBox1.Controls.Add(this.btn_LoadsInvoiceFactor);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(301, 207);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Invoice Actions";
            // 
            // btnLoadInfoAssignLoads
            // 
            this.btnLoadInfoAssignLoads.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoAssignLoads.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.btnLoadInfoAssignLoads.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoAssignLoads.Location = new System.Drawing.Point(107, 130);
            this.btnLoadInfoAssignLoads.Name = "btnLoadInfoAssignLoads";
            this.btnLoadInfoAssignLoads.Size = new System.Drawing.Size(187, 42);
            this.btnLoadInfoAssignLoads.TabIndex = 463;
            this.btnLoadInfoAssignLoads.Text = "UnAssigned Loads";
            this.btnLoadInfoAssignLoads.UseVisualStyleBackColor = false;
            this.btnLoadInfoAssignLoads.Visible = false;
            // 
            // btn_LoadsInvoiceReverseDoNotFactor
            // 
            this.btn_LoadsInvoiceReverseDoNotFactor.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsInvoiceReverseDoNotFactor.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.btn_LoadsInvoiceReverseDoNotFactor.FlatAppearance.BorderSize = 4;
            this.btn_LoadsInvoiceReverseDoNotFactor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btn_LoadsInvoiceReverseDoNotFactor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btn_LoadsInvoiceReverseDoNotFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReverseDoNotFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReverseDoNotFactor.Location = new System.Drawing.Point(206, 70);
            this.btn_LoadsInvoiceReverseDoNotFactor.Name = "btn_LoadsInvoiceReverseDoNotFactor";
            this.btn_LoadsInvoiceReverseDoNotFactor.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsInvoiceReverseDoNotFactor.TabIndex = 13;
            this.btn_LoadsInvoiceReverseDoNotFactor.Text = "Reverse Do Not\r\nFactor";
            this.btn_LoadsInvoiceReverseDoNotFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceReverseDoNotFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceReverseDoNotFactor_Click);
            // 
            // btn_LoadsInvoiceDoNotFactor
            // 
            this.btn_LoadsInvoiceDoNotFactor.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsInvoiceDoNotFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDoNotFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDoNotFactor.Location = new System.Drawing.Point(206, 23);
            this.btn_LoadsInvoiceDoNotFactor.Name = "btn_LoadsInvoiceDoNotFactor";
            this.btn_LoadsInvoiceDoNotFactor.Size = new System.Drawing.Size(87, 43);
            this.btn_LoadsInvoiceDoNotFactor.TabIndex = 13;
            this.btn_LoadsInvoiceDoNotFactor.Text = "Do Not\r\nFactor";
            this.btn_LoadsInvoiceDoNotFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDoNotFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceDoNotFactor_Click);
            // 
            // btn_LoadsCreateInvoice
            // 
            this.btn_LoadsCreateInvoice.BackColor = System.Drawing.Color.Yellow;
            this.btn_LoadsCreateInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsCreateInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsCreateInvoice.Location = new System.Drawing.Point(9, 131);
            this.btn_LoadsCreateInvoice.Name = "btn_LoadsCreateInvoice";
            this.btn_LoadsCreateInvoice.Size = new System.Drawing.Size(87, 41);
            this.btn_LoadsCreateInvoice.TabIndex = 14;
            this.btn_LoadsCreateInvoice.Text = "Create Invoice";
            this.btn_LoadsCreateInvoice.UseVisualStyleBackColor = false;
            this.btn_LoadsCreateInvoice.Click += new System.EventHandler(this.btn_LoadsCreateInvoice_Click);
            // 
            // btn_LoadsInvoiceReverseDoNotInvoice
            // 
            this.btn_LoadsInvoiceReverseDoNotInvoice.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsInvoiceReverseDoNotInvoice.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.btn_LoadsInvoiceReverseDoNotInvoice.FlatAppearance.BorderSize = 4;
            this.btn_LoadsInvoiceReverseDoNotInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btn_LoadsInvoiceReverseDoNotInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReverseDoNotInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Location = new System.Drawing.Point(107, 70);
            this.btn_LoadsInvoiceReverseDoNotInvoice.Name = "btn_LoadsInvoiceReverseDoNotInvoice";
            this.btn_LoadsInvoiceReverseDoNotInvoice.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsInvoiceReverseDoNotInvoice.TabIndex = 13;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Text = "Reverse Do Not\r\nInvoice";
            this.btn_LoadsInvoiceReverseDoNotInvoice.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceReverseDoNotInvoice_Click);
            // 
            // btn_LoadsInvoiceDoNotInvoice
            // 
            this.btn_LoadsInvoiceDoNotInvoice.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsInvoiceDoNotInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDoNotInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDoNotInvoice.Location = new System.Drawing.Point(107, 23);
            this.btn_LoadsInvoiceDoNotInvoice.Name = "btn_LoadsInvoiceDoNotInvoice";
            this.btn_LoadsInvoiceDoNotInvoice.Size = new System.Drawing.Size(87, 43);
            this.btn_LoadsInvoiceDoNotInvoice.TabIndex = 13;
            this.btn_LoadsInvoiceDoNotInvoice.Text = "Do Not\r\nInvoice";
            this.btn_LoadsInvoiceDoNotInvoice.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDoNotInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceDoNotInvoice_Click);
            // 
            // btn_LoadsInvoiceReverseFactor
            // 
            this.btn_LoadsInvoiceReverseFactor.BackColor = System.Drawing.Color.Orange;
            this.btn_LoadsInvoiceReverseFactor.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.btn_LoadsInvoiceReverseFactor.FlatAppearance.BorderSize = 4;
            this.btn_LoadsInvoiceReverseFactor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btn_LoadsInvoiceReverseFactor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btn_LoadsInvoiceReverseFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReverseFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReverseFactor.Location = new System.Drawing.Point(9, 70);
            this.btn_LoadsInvoiceReverseFactor.Name = "btn_LoadsInvoiceReverseFactor";
            this.btn_LoadsInvoiceReverseFactor.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsInvoiceReverseFactor.TabIndex = 13;
            this.btn_LoadsInvoiceReverseFactor.Text = "Reverse\r\nFactor";
            this.btn_LoadsInvoiceReverseFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceReverseFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceReverseFactor_Click);
            // 
            // btn_LoadsInvoiceDelete
            // 
            this.btn_LoadsInvoiceDelete.BackColor = System.Drawing.Color.Red;
            this.btn_LoadsInvoiceDelete.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDelete.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDelete.Location = new System.Drawing.Point(206, 174);
            this.btn_LoadsInvoiceDelete.Name = "btn_LoadsInvoiceDelete";
            this.btn_LoadsInvoiceDelete.Size = new System.Drawing.Size(87, 28);
            this.btn_LoadsInvoiceDelete.TabIndex = 13;
            this.btn_LoadsInvoiceDelete.Text = "Delete Inv.";
            this.btn_LoadsInvoiceDelete.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDelete.Click += new System.EventHandler(this.btn_LoadsInvoiceDelete_Click);
            // 
            // btn_LoadsInvoiceReFactor
            // 
            this.btn_LoadsInvoiceReFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReFactor.Location = new System.Drawing.Point(9, 174);
            this.btn_LoadsInvoiceReFactor.Name = "btn_LoadsInvoiceReFactor";
            this.btn_LoadsInvoiceReFactor.Size = new System.Drawing.Size(87, 28);
            this.btn_LoadsInvoiceReFactor.TabIndex = 13;
            this.btn_LoadsInvoiceReFactor.Text = "Re-Factor";
            this.btn_LoadsInvoiceReFactor.UseVisualStyleBackColor = true;
            this.btn_LoadsInvoiceReFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceReFactor_Click);
            // 
            // btn_LoadsInvoiceReInvoice
            // 
            this.btn_LoadsInvoiceReInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReInvoice.Location = new System.Drawing.Point(107, 174);
            this.btn_LoadsInvoiceReInvoice.Name = "btn_LoadsInvoiceReInvoice";
            this.btn_LoadsInvoiceReInvoice.Size = new System.Drawing.Size(87, 28);
            this.btn_LoadsInvoiceReInvoice.TabIndex = 13;
            this.btn_LoadsInvoiceReInvoice.Text = "Re-Invoice";
            this.btn_LoadsInvoiceReInvoice.UseVisualStyleBackColor = true;
            this.btn_LoadsInvoiceReInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceReInvoice_Click);
            // 
            // btn_LoadsInvoiceFactor
            // 
            this.btn_LoadsInvoiceFactor.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsInvoiceFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceFactor.Location = new System.Drawing.Point(9, 23);
            this.btn_LoadsInvoiceFactor.Name = "btn_LoadsInvoiceFactor";
            this.btn_LoadsInvoiceFactor.Size = new System.Drawing.Size(87, 43);
            this.btn_LoadsInvoiceFactor.TabIndex = 12;
            this.btn_LoadsInvoiceFactor.Text = "Factor";
            this.btn_LoadsInvoiceFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceFactor_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.dgvLoadIFTAMilesReCalculated);
            this.tabPage3.Controls.Add(this.btnLoadInfoRecalculateMiles);
            this.tabPage3.Controls.Add(this.dgvLoadOtherInfoOnLoad);
            this.tabPage3.Controls.Add(this.lblLoadFueling);
            this.tabPage3.Controls.Add(this.dgvLoadIFTAMiles);
            this.tabPage3.Location = new System.Drawing.Point(4, 32);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(692, 217);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Miles";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Yellow;
            this.label40.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label40.Location = new System.Drawing.Point(224, 103);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(168, 19);
            this.label40.TabIndex = 468;
            this.label40.Text = "Empty: 0.0  Loaded: 0.0";
            this.label40.Visible = false;
            // 
            // dgvLoadIFTAMilesReCalculated
            // 
            this.dgvLoadIFTAMilesReCalculated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLoadIFTAMilesReCalculated.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadIFTAMilesReCalculated.Location = new System.Drawing.Point(481, 4);
            this.dgvLoadIFTAMilesReCalculated.Name = "dgvLoadIFTAMilesReCalculated";
            this.dgvLoadIFTAMilesReCalculated.Size = new System.Drawing.Size(204, 128);
            this.dgvLoadIFTAMilesReCalculated.TabIndex = 467;
            this.dgvLoadIFTAMilesReCalculated.Visible = false;
            // 
            // btnLoadInfoRecalculateMiles
            // 
            this.btnLoadInfoRecalculateMiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadInfoRecalculateMiles.BackColor = System.Drawing.Color.Navy;
            this.btnLoadInfoRecalculateMiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.btnLoadInfoRecalculateMiles.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadInfoRecalculateMiles.ForeColor = System.Drawing.Color.White;
            this.btnLoadInfoRecalculateMiles.Location = new System.Drawing.Point(283, 41);
            this.btnLoadInfoRecalculateMiles.Name = "btnLoadInfoRecalculateMiles";
            this.btnLoadInfoRecalculateMiles.Size = new System.Drawing.Size(158, 32);
            this.btnLoadInfoRecalculateMiles.TabIndex = 466;
            this.btnLoadInfoRecalculateMiles.Text = "Recalculate Miles";
            this.btnLoadInfoRecalculateMiles.UseVisualStyleBackColor = false;
            this.btnLoadInfoRecalculateMiles.Visible = false;
            // 
            // dgvLoadOtherInfoOnLoad
            // 
            this.dgvLoadOtherInfoOnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLoadOtherInfoOnLoad.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvLoadOtherInfoOnLoad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLoadOtherInfoOnLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadOtherInfoOnLoad.Location = new System.Drawing.Point(7, 138);
            this.dgvLoadOtherInfoOnLoad.Name = "dgvLoadOtherInfoOnLoad";
            this.dgvLoadOtherInfoOnLoad.Size = new System.Drawing.Size(679, 77);
            this.dgvLoadOtherInfoOnLoad.TabIndex = 33;
            this.dgvLoadOtherInfoOnLoad.Visible = false;
            // 
            // lblLoadFueling
            // 
            this.lblLoadFueling.AutoSize = true;
            this.lblLoadFueling.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblLoadFueling.Location = new System.Drawing.Point(299, 79);
            this.lblLoadFueling.Name = "lblLoadFueling";
            this.lblLoadFueling.Size = new System.Drawing.Size(69, 19);
            this.lblLoadFueling.TabIndex = 465;
            this.lblLoadFueling.Text = "Load Fuel";
            this.lblLoadFueling.Visible = false;
            // 
            // dgvLoadIFTAMiles
            // 
            this.dgvLoadIFTAMiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLoadIFTAMiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadIFTAMiles.Location = new System.Drawing.Point(7, 5);
            this.dgvLoadIFTAMiles.Name = "dgvLoadIFTAMiles";
            this.dgvLoadIFTAMiles.Size = new System.Drawing.Size(204, 82);
            this.dgvLoadIFTAMiles.TabIndex = 32;
            this.dgvLoadIFTAMiles.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPage4.Controls.Add(this.richTextBoxPeopleAndVehicles);
            this.tabPage4.Location = new System.Drawing.Point(4, 32);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(692, 217);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "  People";
            // 
            // richTextBoxPeopleAndVehicles
            // 
            this.richTextBoxPeopleAndVehicles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxPeopleAndVehicles.Location = new System.Drawing.Point(0, 6);
            this.richTextBoxPeopleAndVehicles.Name = "richTextBoxPeopleAndVehicles";
            this.richTextBoxPeopleAndVehicles.Size = new System.Drawing.Size(691, 205);
            this.richTextBoxPeopleAndVehicles.TabIndex = 0;
            this.richTextBoxPeopleAndVehicles.Text = "";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPage7.Controls.Add(this.dgvLoadAdjustments);
            this.tabPage7.Location = new System.Drawing.Point(4, 32);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(692, 217);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "  Adjustments";
            // 
            // dgvLoadAdjustments
            // 
            this.dgvLoadAdjustments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLoadAdjustments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLoadAdjustments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadAdjustments.Location = new System.Drawing.Point(7, 5);
            this.dgvLoadAdjustments.Name = "dgvLoadAdjustments";
            this.dgvLoadAdjustments.Size = new System.Drawing.Size(679, 99);
            this.dgvLoadAdjustments.TabIndex = 33;
            this.dgvLoadAdjustments.Visible = false;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPage8.Controls.Add(this.dgvLoadNotes);
            this.tabPage8.Controls.Add(this.dgvLoadAcceptStopsAndTimes);
            this.tabPage8.Location = new System.Drawing.Point(4, 32);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(692, 217);
            this.tabPage8.TabIndex = 5;
            this.tabPage8.Text = "  Notes";
            // 
            // dgvLoadNotes
            // 
            this.dgvLoadNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadNotes.Location = new System.Drawing.Point(22, 14);
            this.dgvLoadNotes.Name = "dgvLoadNotes";
            this.dgvLoadNotes.Size = new System.Drawing.Size(204, 82);
            this.dgvLoadNotes.TabIndex = 34;
            this.dgvLoadNotes.Visible = false;
            // 
            // dgvLoadAcceptStopsAndTimes
            // 
            this.dgvLoadAcceptStopsAndTimes.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.dgvLoadAcceptStopsAndTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadAcceptStopsAndTimes.Location = new System.Drawing.Point(230, 11);
            this.dgvLoadAcceptStopsAndTimes.Name = "dgvLoadAcceptStopsAndTimes";
            this.dgvLoadAcceptStopsAndTimes.Size = new System.Drawing.Size(420, 66);
            this.dgvLoadAcceptStopsAndTimes.TabIndex = 31;
            this.dgvLoadAcceptStopsAndTimes.Visible = false;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.dgvLoadFinancialStats);
            this.tabPage17.Controls.Add(this.lblLoadProfitability);
            this.tabPage17.Location = new System.Drawing.Point(4, 32);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(692, 217);
            this.tabPage17.TabIndex = 6;
            this.tabPage17.Text = "Expenses";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // dgvLoadFinancialStats
            // 
            this.dgvLoadFinancialStats.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLoadFinancialStats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadFinancialStats.Location = new System.Drawing.Point(13, 9);
            this.dgvLoadFinancialStats.Name = "dgvLoadFinancialStats";
            this.dgvLoadFinancialStats.Size = new System.Drawing.Size(257, 117);
            this.dgvLoadFinancialStats.TabIndex = 33;
            // 
            // lblLoadProfitability
            // 
            this.lblLoadProfitability.AutoSize = true;
            this.lblLoadProfitability.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblLoadProfitability.Location = new System.Drawing.Point(506, 18);
            this.lblLoadProfitability.Name = "lblLoadProfitability";
            this.lblLoadProfitability.Size = new System.Drawing.Size(117, 19);
            this.lblLoadProfitability.TabIndex = 464;
            this.lblLoadProfitability.Text = "Load Profitability";
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.panelShowFilteredLoadsReportFilterSelection);
            this.tabPage18.Controls.Add(this.label42);
            this.tabPage18.Location = new System.Drawing.Point(4, 32);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(692, 217);
            this.tabPage18.TabIndex = 7;
            this.tabPage18.Text = "Filters";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // panelShowFilteredLoadsReportFilterSelection
            // 
            this.panelShowFilteredLoadsReportFilterSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShowFilteredLoadsReportFilterSelection.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelShowFilteredLoadsReportFilterSelection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.btnShowFilteredLoadsClearFilter);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label49);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.dtpShowFilteredLoadsStartDate);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label50);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label52);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.dtpShowFilteredLoadsEndDate);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.cmbShowFilteredLoadsSearchItem);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label53);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.btnShowFilteredLoadsGetData);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.cmbShowFilteredLoadsCategory);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label54);
            this.panelShowFilteredLoadsReportFilterSelection.Location = new System.Drawing.Point(335, 15);
            this.panelShowFilteredLoadsReportFilterSelection.Name = "panelShowFilteredLoadsReportFilterSelection";
            this.panelShowFilteredLoadsReportFilterSelection.Size = new System.Drawing.Size(340, 186);
            this.panelShowFilteredLoadsReportFilterSelection.TabIndex = 86;
            this.panelShowFilteredLoadsReportFilterSelection.Visible = false;
            // 
            // btnShowFilteredLoadsClearFilter
            // 
            this.btnShowFilteredLoadsClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFilteredLoadsClearFilter.BackColor = System.Drawing.Color.Navy;
            this.btnShowFilteredLoadsClearFilter.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnShowFilteredLoadsClearFilter.ForeColor = System.Drawing.Color.White;
            this.btnShowFilteredLoadsClearFilter.Location = new System.Drawing.Point(6, 149);
            this.btnShowFilteredLoadsClearFilter.Name = "btnShowFilteredLoadsClearFilter";
            this.btnShowFilteredLoadsClearFilter.Size = new System.Drawing.Size(145, 29);
            this.btnShowFilteredLoadsClearFilter.TabIndex = 83;
            this.btnShowFilteredLoadsClearFilter.Text = "Clear Filter";
            this.btnShowFilteredLoadsClearFilter.UseVisualStyleBackColor = false;
            // 
            // label49
            // 
            this.label49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Segoe UI Black", 11F);
            this.label49.Location = new System.Drawing.Point(73, 3);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(224, 20);
            this.label49.TabIndex = 82;
            this.label49.Text = "Report Filter Selection Below";
            // 
            // dtpShowFilteredLoadsStartDate
            // 
            this.dtpShowFilteredLoadsStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpShowFilteredLoadsStartDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.dtpShowFilteredLoadsStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpShowFilteredLoadsStartDate.Location = new System.Drawing.Point(114, 26);
            this.dtpShowFilteredLoadsStartDate.Name = "dtpShowFilteredLoadsStartDate";
            this.dtpShowFilteredLoadsStartDate.Size = new System.Drawing.Size(88, 25);
            this.dtpShowFilteredLoadsStartDate.TabIndex = 72;
            // 
            // label50
            // 
            this.label50.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.label50.Location = new System.Drawing.Point(4, 28);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(101, 20);
            this.label50.TabIndex = 1;
            this.label50.Text = "Dates - From:";
            // 
            // label52
            // 
            this.label52.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.label52.Location = new System.Drawing.Point(210, 28);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(29, 20);
            this.label52.TabIndex = 73;
            this.label52.Text = "To:";
            // 
            // dtpShowFilteredLoadsEndDate
            // 
            this.dtpShowFilteredLoadsEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpShowFilteredLoadsEndDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.dtpShowFilteredLoadsEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpShowFilteredLoadsEndDate.Location = new System.Drawing.Point(243, 26);
            this.dtpShowFilteredLoadsEndDate.Name = "dtpShowFilteredLoadsEndDate";
            this.dtpShowFilteredLoadsEndDate.Size = new System.Drawing.Size(88, 25);
            this.dtpShowFilteredLoadsEndDate.TabIndex = 74;
            // 
            // cmbShowFilteredLoadsSearchItem
            // 
            this.cmbShowFilteredLoadsSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbShowFilteredLoadsSearchItem.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbShowFilteredLoadsSearchItem.FormattingEnabled = true;
            this.cmbShowFilteredLoadsSearchItem.Location = new System.Drawing.Point(6, 122);
            this.cmbShowFilteredLoadsSearchItem.Name = "cmbShowFilteredLoadsSearchItem";
            this.cmbShowFilteredLoadsSearchItem.Size = new System.Drawing.Size(327, 23);
            this.cmbShowFilteredLoadsSearchItem.TabIndex = 80;
            // 
            // label53
            // 
            this.label53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.label53.Location = new System.Drawing.Point(4, 100);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(147, 20);
            this.label53.TabIndex = 81;
            this.label53.Text = "Choose Search Item:";
            // 
            // btnShowFilteredLoadsGetData
            // 
            this.btnShowFilteredLoadsGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFilteredLoadsGetData.BackColor = System.Drawing.Color.Navy;
            this.btnShowFilteredLoadsGetData.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnShowFilteredLoadsGetData.ForeColor = System.Drawing.Color.White;
            this.btnShowFilteredLoadsGetData.Location = new System.Drawing.Point(234, 149);
            this.btnShowFilteredLoadsGetData.Name = "btnShowFilteredLoadsGetData";
            this.btnShowFilteredLoadsGetData.Size = new System.Drawing.Size(99, 29);
            this.btnShowFilteredLoadsGetData.TabIndex = 75;
            this.btnShowFilteredLoadsGetData.Text = "Get Data";
            this.btnShowFilteredLoadsGetData.UseVisualStyleBackColor = false;
            // 
            // cmbShowFilteredLoadsCategory
            // 
            this.cmbShowFilteredLoadsCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbShowFilteredLoadsCategory.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbShowFilteredLoadsCategory.FormattingEnabled = true;
            this.cmbShowFilteredLoadsCategory.Items.AddRange(new object[] {
            "Broker",
            "Dispatcher",
            "Driver",
            "Factoring Company",
            "Trailer",
            "Truck"});
            this.cmbShowFilteredLoadsCategory.Location = new System.Drawing.Point(6, 75);
            this.cmbShowFilteredLoadsCategory.Name = "cmbShowFilteredLoadsCategory";
            this.cmbShowFilteredLoadsCategory.Size = new System.Drawing.Size(327, 23);
            this.cmbShowFilteredLoadsCategory.TabIndex = 78;
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.label54.Location = new System.Drawing.Point(2, 54);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(170, 20);
            this.label54.TabIndex = 79;
            this.label54.Text = "Choose Category From:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(34, 24);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(369, 20);
            this.label42.TabIndex = 0;
            this.label42.Text = "Email: Driver,Broker,Broker Invoices,Dispatcher,";
            this.label42.Visible = false;
            // 
            // lblLoadMiles
            // 
            this.lblLoadMiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoadMiles.AutoSize = true;
            this.lblLoadMiles.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblLoadMiles.Location = new System.Drawing.Point(278, 426);
            this.lblLoadMiles.Name = "lblLoadMiles";
            this.lblLoadMiles.Size = new System.Drawing.Size(149, 19);
            this.lblLoadMiles.TabIndex = 463;
            this.lblLoadMiles.Text = "Empty && Loaded Miles";
            // 
            // tabControlLoadDetails
            // 
            this.tabControlLoadDetails.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlLoadDetails.Controls.Add(this.tabPage15);
            this.tabControlLoadDetails.Controls.Add(this.tabPage16);
            this.tabControlLoadDetails.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.tabControlLoadDetails.Location = new System.Drawing.Point(8, 79);
            this.tabControlLoadDetails.Multiline = true;
            this.tabControlLoadDetails.Name = "tabControlLoadDetails";
            this.tabControlLoadDetails.SelectedIndex = 0;
            this.tabControlLoadDetails.Size = new System.Drawing.Size(704, 300);
            this.tabControlLoadDetails.TabIndex = 406;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.lblFactorSelectedBrokerName);
            this.tabPage15.Controls.Add(this.dgvFactorDocuments);
            this.tabPage15.Controls.Add(this.dgvFactorAmounts);
            this.tabPage15.Controls.Add(this.dgvFactorStops);
            this.tabPage15.Location = new System.Drawing.Point(4, 29);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(696, 267);
            this.tabPage15.TabIndex = 0;
            this.tabPage15.Text = "Stops, Amounts & Documents   ";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // lblFactorSelectedBrokerName
            // 
            this.lblFactorSelectedBrokerName.AutoSize = true;
            this.lblFactorSelectedBrokerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFactorSelectedBrokerName.Location = new System.Drawing.Point(448, 71);
            this.lblFactorSelectedBrokerName.Name = "lblFactorSelectedBrokerName";
            this.lblFactorSelectedBrokerName.Size = new System.Drawing.Size(102, 20);
            this.lblFactorSelectedBrokerName.TabIndex = 419;
            this.lblFactorSelectedBrokerName.Text = "Broker Name";
            this.lblFactorSelectedBrokerName.Visible = false;
            // 
            // dgvFactorDocuments
            // 
            this.dgvFactorDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFactorDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactorDocuments.Location = new System.Drawing.Point(456, 159);
            this.dgvFactorDocuments.Name = "dgvFactorDocuments";
            this.dgvFactorDocuments.Size = new System.Drawing.Size(234, 108);
            this.dgvFactorDocuments.TabIndex = 1;
            this.dgvFactorDocuments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactorDocuments_CellContentClick);
            // 
            // dgvFactorAmounts
            // 
            this.dgvFactorAmounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFactorAmounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactorAmounts.Location = new System.Drawing.Point(456, 3);
            this.dgvFactorAmounts.Name = "dgvFactorAmounts";
            this.dgvFactorAmounts.Size = new System.Drawing.Size(234, 147);
            this.dgvFactorAmounts.TabIndex = 0;
            // 
            // dgvFactorStops
            // 
            this.dgvFactorStops.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFactorStops.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactorStops.Location = new System.Drawing.Point(6, 4);
            this.dgvFactorStops.Name = "dgvFactorStops";
            this.dgvFactorStops.Size = new System.Drawing.Size(445, 261);
            this.dgvFactorStops.TabIndex = 0;
            this.dgvFactorStops.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactorStops_CellContentDoubleClick);
            this.dgvFactorStops.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactorStops_CellEndEdit);
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.dgvFactorVehicles);
            this.tabPage16.Controls.Add(this.dgvFactorPeople);
            this.tabPage16.Location = new System.Drawing.Point(4, 29);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(696, 267);
            this.tabPage16.TabIndex = 1;
            this.tabPage16.Text = "Drivers, Owners, Dispatchers & Vehicles";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // dgvFactorVehicles
            // 
            this.dgvFactorVehicles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFactorVehicles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactorVehicles.Location = new System.Drawing.Point(6, 144);
            this.dgvFactorVehicles.Name = "dgvFactorVehicles";
            this.dgvFactorVehicles.Size = new System.Drawing.Size(684, 87);
            this.dgvFactorVehicles.TabIndex = 3;
            // 
            // dgvFactorPeople
            // 
            this.dgvFactorPeople.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFactorPeople.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFactorPeople.Location = new System.Drawing.Point(6, 3);
            this.dgvFactorPeople.Name = "dgvFactorPeople";
            this.dgvFactorPeople.Size = new System.Drawing.Size(684, 132);
            this.dgvFactorPeople.TabIndex = 2;
            // 
            // btnEditSaveLoadChanges
            // 
            this.btnEditSaveLoadChanges.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEditSaveLoadChanges.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold);
            this.btnEditSaveLoadChanges.ForeColor = System.Drawing.Color.White;
            this.btnEditSaveLoadChanges.Location = new System.Drawing.Point(595, 379);
            this.btnEditSaveLoadChanges.Name = "btnEditSaveLoadChanges";
            this.btnEditSaveLoadChanges.Size = new System.Drawing.Size(111, 62);
            this.btnEditSaveLoadChanges.TabIndex = 400;
            this.btnEditSaveLoadChanges.Text = "Save Load Changes";
            this.btnEditSaveLoadChanges.UseVisualStyleBackColor = false;
            this.btnEditSaveLoadChanges.Click += new System.EventHandler(this.btnEditSaveLoadChanges_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 25);
            this.label1.TabIndex = 407;
            this.label1.Text = "Load#:";
            // 
            // cmbEditLoadNumber
            // 
            this.cmbEditLoadNumber.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbEditLoadNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbEditLoadNumber.FormattingEnabled = true;
            this.cmbEditLoadNumber.Location = new System.Drawing.Point(92, 5);
            this.cmbEditLoadNumber.Name = "cmbEditLoadNumber";
            this.cmbEditLoadNumber.Size = new System.Drawing.Size(265, 29);
            this.cmbEditLoadNumber.TabIndex = 408;
            this.cmbEditLoadNumber.SelectedIndexChanged += new System.EventHandler(this.cmbEditLoadNumber_SelectedIndexChanged);
            this.cmbEditLoadNumber.Leave += new System.EventHandler(this.cmbEditLoadNumber_Leave);
            // 
            // cmbEditLoadBroker
            // 
            this.cmbEditLoadBroker.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbEditLoadBroker.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbEditLoadBroker.FormattingEnabled = true;
            this.cmbEditLoadBroker.Location = new System.Drawing.Point(91, 40);
            this.cmbEditLoadBroker.Name = "cmbEditLoadBroker";
            this.cmbEditLoadBroker.Size = new System.Drawing.Size(621, 29);
            this.cmbEditLoadBroker.TabIndex = 410;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 25);
            this.label2.TabIndex = 409;
            this.label2.Text = "Broker:";
            // 
            // lblInvoiceToDelete
            // 
            this.lblInvoiceToDelete.AutoSize = true;
            this.lblInvoiceToDelete.Location = new System.Drawing.Point(11, 409);
            this.lblInvoiceToDelete.Name = "lblInvoiceToDelete";
            this.lblInvoiceToDelete.Size = new System.Drawing.Size(86, 13);
            this.lblInvoiceToDelete.TabIndex = 411;
            this.lblInvoiceToDelete.Text = "InvoiceToDelete";
            // 
            // lblDocumentToDelete
            // 
            this.lblDocumentToDelete.AutoSize = true;
            this.lblDocumentToDelete.Location = new System.Drawing.Point(14, 434);
            this.lblDocumentToDelete.Name = "lblDocumentToDelete";
            this.lblDocumentToDelete.Size = new System.Drawing.Size(100, 13);
            this.lblDocumentToDelete.TabIndex = 412;
            this.lblDocumentToDelete.Text = "DocumentToDelete";
            // 
            // timerEditLoads
            // 
            this.timerEditLoads.Tick += new System.EventHandler(this.timerEditLoads_Tick);
            // 
            // cmbEditLoadInvoice
            // 
            this.cmbEditLoadInvoice.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbEditLoadInvoice.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbEditLoadInvoice.FormattingEnabled = true;
            this.cmbEditLoadInvoice.Location = new System.Drawing.Point(566, 5);
            this.cmbEditLoadInvoice.Name = "cmbEditLoadInvoice";
            this.cmbEditLoadInvoice.Size = new System.Drawing.Size(145, 29);
            this.cmbEditLoadInvoice.TabIndex = 414;
            this.cmbEditLoadInvoice.Leave += new System.EventHandler(this.cmbEditLoadInvoice_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(465, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 25);
            this.label3.TabIndex = 413;
            this.label3.Text = "Invoice#:";
            // 
            // lblEditLoadID
            // 
            this.lblEditLoadID.AutoSize = true;
            this.lblEditLoadID.Location = new System.Drawing.Point(363, 14);
            this.lblEditLoadID.Name = "lblEditLoadID";
            this.lblEditLoadID.Size = new System.Drawing.Size(45, 13);
            this.lblEditLoadID.TabIndex = 415;
            this.lblEditLoadID.Text = "Load ID";
            // 
            // lblNotesNotice
            // 
            this.lblNotesNotice.AutoSize = true;
            this.lblNotesNotice.BackColor = System.Drawing.Color.Yellow;
            this.lblNotesNotice.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblNotesNotice.Location = new System.Drawing.Point(444, 381);
            this.lblNotesNotice.Name = "lblNotesNotice";
            this.lblNotesNotice.Size = new System.Drawing.Size(74, 19);
            this.lblNotesNotice.TabIndex = 469;
            this.lblNotesNotice.Text = "Notes: 20";
            // 
            // lblAdjustmentsNotice
            // 
            this.lblAdjustmentsNotice.AutoSize = true;
            this.lblAdjustmentsNotice.BackColor = System.Drawing.Color.Yellow;
            this.lblAdjustmentsNotice.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblAdjustmentsNotice.Location = new System.Drawing.Point(444, 405);
            this.lblAdjustmentsNotice.Name = "lblAdjustmentsNotice";
            this.lblAdjustmentsNotice.Size = new System.Drawing.Size(122, 19);
            this.lblAdjustmentsNotice.TabIndex = 470;
            this.lblAdjustmentsNotice.Text = "Adjustments: 20";
            // 
            // lblActiveStatus
            // 
            this.lblActiveStatus.AutoSize = true;
            this.lblActiveStatus.Location = new System.Drawing.Point(10, 382);
            this.lblActiveStatus.Name = "lblActiveStatus";
            this.lblActiveStatus.Size = new System.Drawing.Size(70, 13);
            this.lblActiveStatus.TabIndex = 471;
            this.lblActiveStatus.Text = "Active Status";
            // 
            // lblPendingsReport
            // 
            this.lblPendingsReport.AutoSize = true;
            this.lblPendingsReport.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPendingsReport.ForeColor = System.Drawing.Color.White;
            this.lblPendingsReport.Location = new System.Drawing.Point(13, 708);
            this.lblPendingsReport.Name = "lblPendingsReport";
            this.lblPendingsReport.Size = new System.Drawing.Size(45, 19);
            this.lblPendingsReport.TabIndex = 472;
            this.lblPendingsReport.Text = "label4";
            this.lblPendingsReport.Visible = false;
            // 
            // frmEditLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 734);
            this.Controls.Add(this.lblPendingsReport);
            this.Controls.Add(this.lblActiveStatus);
            this.Controls.Add(this.lblAdjustmentsNotice);
            this.Controls.Add(this.lblNotesNotice);
            this.Controls.Add(this.lblEditLoadID);
            this.Controls.Add(this.cmbEditLoadInvoice);
            this.Controls.Add(this.lblLoadMiles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDocumentToDelete);
            this.Controls.Add(this.lblInvoiceToDelete);
            this.Controls.Add(this.cmbEditLoadBroker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbEditLoadNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControlLoadDetails);
            this.Controls.Add(this.btnEditSaveLoadChanges);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(734, 773);
            this.MinimumSize = new System.Drawing.Size(734, 773);
            this.Name = "frmEditLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Load";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmEditLoad_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_LogHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadIFTAMilesReCalculated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadOtherInfoOnLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadIFTAMiles)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAdjustments)).EndInit();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAcceptStopsAndTimes)).EndInit();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadFinancialStats)).EndInit();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.panelShowFilteredLoadsReportFilterSelection.ResumeLayout(false);
            this.panelShowFilteredLoadsReportFilterSelection.PerformLayout();
            this.tabControlLoadDetails.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorAmounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorStops)).EndInit();
            this.tabPage16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorVehicles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorPeople)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
