namespace SyneRex.UI
{
    partial class frmQuickEdits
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuickEdits));
            this.tabControlBulkEdits = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnUpdateMarkDriverSettled = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmbMarkDriverSettledID = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnUpdateMarkDispatcherSettled = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.cmbMarkDispatcherSettledID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPercentage = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUpdatePercentages = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbDispatcher = new System.Windows.Forms.RadioButton();
            this.rdbDriver = new System.Windows.Forms.RadioButton();
            this.btnUpdateIncomeAdjustment = new System.Windows.Forms.Button();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.cmbID_Number = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnDeleteMultipleInvoices = new System.Windows.Forms.Button();
            this.dgvInvoiceList = new System.Windows.Forms.DataGridView();
            this.rtxtInvoiceList = new System.Windows.Forms.RichTextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnDeleteDisplayedLoads = new System.Windows.Forms.Button();
            this.dgvLoadList = new System.Windows.Forms.DataGridView();
            this.rtxtLoadList = new System.Windows.Forms.RichTextBox();
            this.radioButtonIndividualEdits = new System.Windows.Forms.RadioButton();
            this.radioButtonBulkEdits = new System.Windows.Forms.RadioButton();
            this.tabControlIndividualEdits = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBoxChangeTrailerNumber = new System.Windows.Forms.GroupBox();
            this.txtTrailerNumberFrom = new System.Windows.Forms.TextBox();
            this.btnSaveNewTrailerNumber = new System.Windows.Forms.Button();
            this.lblTrailerInfo = new System.Windows.Forms.Label();
            this.txtTrailerNumberTo = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBoxChangeDriverNumber = new System.Windows.Forms.GroupBox();
            this.txtDriverNumberFrom = new System.Windows.Forms.TextBox();
            this.btnSaveNewDriverNumber = new System.Windows.Forms.Button();
            this.lblDriverInfo = new System.Windows.Forms.Label();
            this.txtDriverNumberTo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBoxChangeTruckNumber = new System.Windows.Forms.GroupBox();
            this.txtTruckNumberFrom = new System.Windows.Forms.TextBox();
            this.btnSaveNewTruckNumber = new System.Windows.Forms.Button();
            this.lblTruckInfo = new System.Windows.Forms.Label();
            this.txtTruckNumberTo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBoxChangeLoadNumber = new System.Windows.Forms.GroupBox();
            this.txtLoadNumberFrom = new System.Windows.Forms.TextBox();
            this.btnSaveNewLoadNumber = new System.Windows.Forms.Button();
            this.lblLoadInfo = new System.Windows.Forms.Label();
            this.txtLoadNumberTo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBoxLoadOrInvoiceToEdit = new System.Windows.Forms.GroupBox();
            this.lblEditLoadInfo = new System.Windows.Forms.Label();
            this.btn_LoadsDelete = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.btn_LoadsInvoiceReverseDoNotFactor = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceDoNotFactor = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.btn_LoadsInvoiceReverseDoNotInvoice = new System.Windows.Forms.Button();
            this.txtEditInvoiceNumber = new System.Windows.Forms.TextBox();
            this.btn_LoadsInvoiceDoNotInvoice = new System.Windows.Forms.Button();
            this.txtEditLoadNumber = new System.Windows.Forms.TextBox();
            this.btn_LoadsInvoiceDelete = new System.Windows.Forms.Button();
            this.btn_LoadsInvoiceReInvoice = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGetMasterEditor = new System.Windows.Forms.Button();
            this.tabControlBulkEdits.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadList)).BeginInit();
            this.tabControlIndividualEdits.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBoxChangeTrailerNumber.SuspendLayout();
            this.groupBoxChangeDriverNumber.SuspendLayout();
            this.groupBoxChangeTruckNumber.SuspendLayout();
            this.groupBoxChangeLoadNumber.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBoxLoadOrInvoiceToEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlBulkEdits
            // 
            this.tabControlBulkEdits.Controls.Add(this.tabPage1);
            this.tabControlBulkEdits.Controls.Add(this.tabPage2);
            this.tabControlBulkEdits.Controls.Add(this.tabPage3);
            this.tabControlBulkEdits.Controls.Add(this.tabPage4);
            this.tabControlBulkEdits.Controls.Add(this.tabPage5);
            this.tabControlBulkEdits.Location = new System.Drawing.Point(24, 97);
            this.tabControlBulkEdits.Name = "tabControlBulkEdits";
            this.tabControlBulkEdits.SelectedIndex = 0;
            this.tabControlBulkEdits.Size = new System.Drawing.Size(824, 387);
            this.tabControlBulkEdits.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnUpdateMarkDriverSettled);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.cmbMarkDriverSettledID);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(816, 357);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Mark Driver Settled   ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnUpdateMarkDriverSettled
            // 
            this.btnUpdateMarkDriverSettled.Location = new System.Drawing.Point(667, 324);
            this.btnUpdateMarkDriverSettled.Name = "btnUpdateMarkDriverSettled";
            this.btnUpdateMarkDriverSettled.Size = new System.Drawing.Size(131, 27);
            this.btnUpdateMarkDriverSettled.TabIndex = 5;
            this.btnUpdateMarkDriverSettled.Text = "Update Data";
            this.btnUpdateMarkDriverSettled.UseVisualStyleBackColor = true;
            this.btnUpdateMarkDriverSettled.Click += new System.EventHandler(this.btnUpdateMarkDriverSettled_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(16, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(782, 272);
            this.dataGridView1.TabIndex = 4;
            // 
            // cmbMarkDriverSettledID
            // 
            this.cmbMarkDriverSettledID.FormattingEnabled = true;
            this.cmbMarkDriverSettledID.Location = new System.Drawing.Point(166, 15);
            this.cmbMarkDriverSettledID.Name = "cmbMarkDriverSettledID";
            this.cmbMarkDriverSettledID.Size = new System.Drawing.Size(632, 25);
            this.cmbMarkDriverSettledID.TabIndex = 3;
            this.cmbMarkDriverSettledID.SelectedIndexChanged += new System.EventHandler(this.cmbMarkDriverSettledID_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "Driver Number";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnUpdateMarkDispatcherSettled);
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Controls.Add(this.cmbMarkDispatcherSettledID);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(816, 357);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Mark Dispatcher Settled   ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnUpdateMarkDispatcherSettled
            // 
            this.btnUpdateMarkDispatcherSettled.Location = new System.Drawing.Point(666, 322);
            this.btnUpdateMarkDispatcherSettled.Name = "btnUpdateMarkDispatcherSettled";
            this.btnUpdateMarkDispatcherSettled.Size = new System.Drawing.Size(131, 27);
            this.btnUpdateMarkDispatcherSettled.TabIndex = 7;
            this.btnUpdateMarkDispatcherSettled.Text = "Update Data";
            this.btnUpdateMarkDispatcherSettled.UseVisualStyleBackColor = true;
            this.btnUpdateMarkDispatcherSettled.Click += new System.EventHandler(this.btnUpdateMarkDispatcherSettled_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(15, 48);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(782, 268);
            this.dataGridView2.TabIndex = 6;
            // 
            // cmbMarkDispatcherSettledID
            // 
            this.cmbMarkDispatcherSettledID.FormattingEnabled = true;
            this.cmbMarkDispatcherSettledID.Location = new System.Drawing.Point(164, 17);
            this.cmbMarkDispatcherSettledID.Name = "cmbMarkDispatcherSettledID";
            this.cmbMarkDispatcherSettledID.Size = new System.Drawing.Size(633, 25);
            this.cmbMarkDispatcherSettledID.TabIndex = 3;
            this.cmbMarkDispatcherSettledID.SelectedIndexChanged += new System.EventHandler(this.cmbMarkDispatcherSettledID_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "Dispatcher Number";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.txtPercentage);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.btnUpdatePercentages);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.rdbDispatcher);
            this.tabPage3.Controls.Add(this.rdbDriver);
            this.tabPage3.Controls.Add(this.btnUpdateIncomeAdjustment);
            this.tabPage3.Controls.Add(this.txtReason);
            this.tabPage3.Controls.Add(this.txtAmount);
            this.tabPage3.Controls.Add(this.cmbID_Number);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(816, 357);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Income Adjustments   ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Silver;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(27, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(720, 5);
            this.label10.TabIndex = 17;
            this.label10.Text = "Adjust The Year-To-Date Amount";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Silver;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(28, 207);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(720, 5);
            this.label9.TabIndex = 16;
            this.label9.Text = "Adjust The Year-To-Date Amount";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Silver;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(28, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(720, 19);
            this.label8.TabIndex = 15;
            this.label8.Text = "Adjust The Year-To-Date Amount";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPercentage
            // 
            this.txtPercentage.Location = new System.Drawing.Point(498, 253);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(72, 25);
            this.txtPercentage.TabIndex = 14;
            this.txtPercentage.Text = "12.00 %";
            this.txtPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentage.Leave += new System.EventHandler(this.txtPercentage_Leave);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(498, 231);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(249, 19);
            this.label7.TabIndex = 13;
            this.label7.Text = "Update Driver Dispatch Percent";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdatePercentages
            // 
            this.btnUpdatePercentages.Location = new System.Drawing.Point(580, 251);
            this.btnUpdatePercentages.Name = "btnUpdatePercentages";
            this.btnUpdatePercentages.Size = new System.Drawing.Size(168, 27);
            this.btnUpdatePercentages.TabIndex = 12;
            this.btnUpdatePercentages.Text = "Update Percentage";
            this.btnUpdatePercentages.UseVisualStyleBackColor = true;
            this.btnUpdatePercentages.Click += new System.EventHandler(this.btnUpdatePercentages_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(262, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 19);
            this.label6.TabIndex = 11;
            this.label6.Text = "Select";
            // 
            // rdbDispatcher
            // 
            this.rdbDispatcher.AutoSize = true;
            this.rdbDispatcher.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.rdbDispatcher.Location = new System.Drawing.Point(420, 12);
            this.rdbDispatcher.Name = "rdbDispatcher";
            this.rdbDispatcher.Size = new System.Drawing.Size(98, 23);
            this.rdbDispatcher.TabIndex = 10;
            this.rdbDispatcher.Text = "Dispatcher";
            this.rdbDispatcher.UseVisualStyleBackColor = true;
            this.rdbDispatcher.CheckedChanged += new System.EventHandler(this.rdbDispatcher_CheckedChanged);
            // 
            // rdbDriver
            // 
            this.rdbDriver.AutoSize = true;
            this.rdbDriver.Checked = true;
            this.rdbDriver.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.rdbDriver.Location = new System.Drawing.Point(338, 12);
            this.rdbDriver.Name = "rdbDriver";
            this.rdbDriver.Size = new System.Drawing.Size(69, 23);
            this.rdbDriver.TabIndex = 9;
            this.rdbDriver.TabStop = true;
            this.rdbDriver.Text = "Driver";
            this.rdbDriver.UseVisualStyleBackColor = true;
            this.rdbDriver.CheckedChanged += new System.EventHandler(this.rdbDriver_CheckedChanged);
            // 
            // btnUpdateIncomeAdjustment
            // 
            this.btnUpdateIncomeAdjustment.Location = new System.Drawing.Point(579, 177);
            this.btnUpdateIncomeAdjustment.Name = "btnUpdateIncomeAdjustment";
            this.btnUpdateIncomeAdjustment.Size = new System.Drawing.Size(169, 27);
            this.btnUpdateIncomeAdjustment.TabIndex = 8;
            this.btnUpdateIncomeAdjustment.Text = "Save Y-T-D Adjustment";
            this.btnUpdateIncomeAdjustment.UseVisualStyleBackColor = true;
            this.btnUpdateIncomeAdjustment.Click += new System.EventHandler(this.btnUpdateIncomeAdjustment_Click);
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(171, 146);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(577, 25);
            this.txtReason.TabIndex = 2;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(32, 146);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(130, 25);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // cmbID_Number
            // 
            this.cmbID_Number.FormattingEnabled = true;
            this.cmbID_Number.Location = new System.Drawing.Point(170, 41);
            this.cmbID_Number.Name = "cmbID_Number";
            this.cmbID_Number.Size = new System.Drawing.Size(578, 25);
            this.cmbID_Number.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Adjustment Reason";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Adjustment Amount";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(27, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Driver Number";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.btnDeleteMultipleInvoices);
            this.tabPage4.Controls.Add(this.dgvInvoiceList);
            this.tabPage4.Controls.Add(this.rtxtInvoiceList);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(816, 357);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Delete Multiple Invoices   ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(174, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 19);
            this.label12.TabIndex = 4;
            this.label12.Text = "Invoice List Detail";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(6, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 19);
            this.label11.TabIndex = 3;
            this.label11.Text = "Invoice List";
            // 
            // btnDeleteMultipleInvoices
            // 
            this.btnDeleteMultipleInvoices.Location = new System.Drawing.Point(623, 324);
            this.btnDeleteMultipleInvoices.Name = "btnDeleteMultipleInvoices";
            this.btnDeleteMultipleInvoices.Size = new System.Drawing.Size(187, 27);
            this.btnDeleteMultipleInvoices.TabIndex = 2;
            this.btnDeleteMultipleInvoices.Text = "Delete Displayed Invoices";
            this.btnDeleteMultipleInvoices.UseVisualStyleBackColor = true;
            this.btnDeleteMultipleInvoices.Click += new System.EventHandler(this.btnDeleteMultipleInvoices_Click);
            // 
            // dgvInvoiceList
            // 
            this.dgvInvoiceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInvoiceList.Location = new System.Drawing.Point(174, 26);
            this.dgvInvoiceList.Name = "dgvInvoiceList";
            this.dgvInvoiceList.Size = new System.Drawing.Size(636, 292);
            this.dgvInvoiceList.TabIndex = 1;
            // 
            // rtxtInvoiceList
            // 
            this.rtxtInvoiceList.Location = new System.Drawing.Point(6, 26);
            this.rtxtInvoiceList.Name = "rtxtInvoiceList";
            this.rtxtInvoiceList.Size = new System.Drawing.Size(162, 292);
            this.rtxtInvoiceList.TabIndex = 0;
            this.rtxtInvoiceList.Text = "";
            this.rtxtInvoiceList.Leave += new System.EventHandler(this.rtxtInvoiceList_Leave);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.btnDeleteDisplayedLoads);
            this.tabPage5.Controls.Add(this.dgvLoadList);
            this.tabPage5.Controls.Add(this.rtxtLoadList);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(816, 357);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Delete Multiple Loads   ";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(174, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 19);
            this.label13.TabIndex = 9;
            this.label13.Text = "Load List Detail";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(6, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 19);
            this.label14.TabIndex = 8;
            this.label14.Text = "Load List";
            // 
            // btnDeleteDisplayedLoads
            // 
            this.btnDeleteDisplayedLoads.Enabled = false;
            this.btnDeleteDisplayedLoads.Location = new System.Drawing.Point(623, 325);
            this.btnDeleteDisplayedLoads.Name = "btnDeleteDisplayedLoads";
            this.btnDeleteDisplayedLoads.Size = new System.Drawing.Size(187, 27);
            this.btnDeleteDisplayedLoads.TabIndex = 7;
            this.btnDeleteDisplayedLoads.Text = "Delete Displayed Loads";
            this.btnDeleteDisplayedLoads.UseVisualStyleBackColor = true;
            this.btnDeleteDisplayedLoads.Click += new System.EventHandler(this.btnDeleteDisplayedLoads_Click);
            // 
            // dgvLoadList
            // 
            this.dgvLoadList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadList.Location = new System.Drawing.Point(174, 27);
            this.dgvLoadList.Name = "dgvLoadList";
            this.dgvLoadList.Size = new System.Drawing.Size(636, 292);
            this.dgvLoadList.TabIndex = 6;
            // 
            // rtxtLoadList
            // 
            this.rtxtLoadList.Location = new System.Drawing.Point(6, 27);
            this.rtxtLoadList.Name = "rtxtLoadList";
            this.rtxtLoadList.Size = new System.Drawing.Size(162, 292);
            this.rtxtLoadList.TabIndex = 5;
            this.rtxtLoadList.Text = "";
            this.rtxtLoadList.Leave += new System.EventHandler(this.rtxtLoadList_Leave);
            // 
            // radioButtonIndividualEdits
            // 
            this.radioButtonIndividualEdits.AutoSize = true;
            this.radioButtonIndividualEdits.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.radioButtonIndividualEdits.Location = new System.Drawing.Point(32, 25);
            this.radioButtonIndividualEdits.Name = "radioButtonIndividualEdits";
            this.radioButtonIndividualEdits.Size = new System.Drawing.Size(122, 23);
            this.radioButtonIndividualEdits.TabIndex = 2;
            this.radioButtonIndividualEdits.Text = "Individual Edit";
            this.radioButtonIndividualEdits.UseVisualStyleBackColor = true;
            this.radioButtonIndividualEdits.CheckedChanged += new System.EventHandler(this.radioButtonIndividualEdits_CheckedChanged);
            // 
            // radioButtonBulkEdits
            // 
            this.radioButtonBulkEdits.AutoSize = true;
            this.radioButtonBulkEdits.Checked = true;
            this.radioButtonBulkEdits.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.radioButtonBulkEdits.Location = new System.Drawing.Point(219, 25);
            this.radioButtonBulkEdits.Name = "radioButtonBulkEdits";
            this.radioButtonBulkEdits.Size = new System.Drawing.Size(85, 23);
            this.radioButtonBulkEdits.TabIndex = 3;
            this.radioButtonBulkEdits.TabStop = true;
            this.radioButtonBulkEdits.Text = "Bulk Edit";
            this.radioButtonBulkEdits.UseVisualStyleBackColor = true;
            this.radioButtonBulkEdits.CheckedChanged += new System.EventHandler(this.radioButtonBulkEdits_CheckedChanged);
            // 
            // tabControlIndividualEdits
            // 
            this.tabControlIndividualEdits.Controls.Add(this.tabPage7);
            this.tabControlIndividualEdits.Controls.Add(this.tabPage6);
            this.tabControlIndividualEdits.Location = new System.Drawing.Point(34, 54);
            this.tabControlIndividualEdits.Name = "tabControlIndividualEdits";
            this.tabControlIndividualEdits.SelectedIndex = 0;
            this.tabControlIndividualEdits.Size = new System.Drawing.Size(807, 385);
            this.tabControlIndividualEdits.TabIndex = 4;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBoxChangeTrailerNumber);
            this.tabPage6.Controls.Add(this.groupBoxChangeDriverNumber);
            this.tabPage6.Controls.Add(this.groupBoxChangeTruckNumber);
            this.tabPage6.Controls.Add(this.groupBoxChangeLoadNumber);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(799, 355);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Change Numbers   ";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBoxChangeTrailerNumber
            // 
            this.groupBoxChangeTrailerNumber.Controls.Add(this.txtTrailerNumberFrom);
            this.groupBoxChangeTrailerNumber.Controls.Add(this.btnSaveNewTrailerNumber);
            this.groupBoxChangeTrailerNumber.Controls.Add(this.lblTrailerInfo);
            this.groupBoxChangeTrailerNumber.Controls.Add(this.txtTrailerNumberTo);
            this.groupBoxChangeTrailerNumber.Controls.Add(this.label24);
            this.groupBoxChangeTrailerNumber.Controls.Add(this.label25);
            this.groupBoxChangeTrailerNumber.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBoxChangeTrailerNumber.Location = new System.Drawing.Point(415, 186);
            this.groupBoxChangeTrailerNumber.Name = "groupBoxChangeTrailerNumber";
            this.groupBoxChangeTrailerNumber.Size = new System.Drawing.Size(383, 166);
            this.groupBoxChangeTrailerNumber.TabIndex = 7;
            this.groupBoxChangeTrailerNumber.TabStop = false;
            this.groupBoxChangeTrailerNumber.Text = "Change Trailer Number";
            // 
            // txtTrailerNumberFrom
            // 
            this.txtTrailerNumberFrom.Location = new System.Drawing.Point(60, 27);
            this.txtTrailerNumberFrom.Name = "txtTrailerNumberFrom";
            this.txtTrailerNumberFrom.Size = new System.Drawing.Size(131, 25);
            this.txtTrailerNumberFrom.TabIndex = 1;
            this.txtTrailerNumberFrom.Leave += new System.EventHandler(this.txtTrailerNumberFrom_Leave);
            // 
            // btnSaveNewTrailerNumber
            // 
            this.btnSaveNewTrailerNumber.Location = new System.Drawing.Point(271, 131);
            this.btnSaveNewTrailerNumber.Name = "btnSaveNewTrailerNumber";
            this.btnSaveNewTrailerNumber.Size = new System.Drawing.Size(97, 27);
            this.btnSaveNewTrailerNumber.TabIndex = 4;
            this.btnSaveNewTrailerNumber.Text = "Save";
            this.btnSaveNewTrailerNumber.UseVisualStyleBackColor = true;
            this.btnSaveNewTrailerNumber.Visible = false;
            this.btnSaveNewTrailerNumber.Click += new System.EventHandler(this.btnSaveNewTrailerNumber_Click);
            // 
            // lblTrailerInfo
            // 
            this.lblTrailerInfo.AutoSize = true;
            this.lblTrailerInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTrailerInfo.Location = new System.Drawing.Point(6, 53);
            this.lblTrailerInfo.Name = "lblTrailerInfo";
            this.lblTrailerInfo.Size = new System.Drawing.Size(251, 76);
            this.lblTrailerInfo.TabIndex = 3;
            this.lblTrailerInfo.Text = "From: DALLAS, TX 75243, USA \r\nTo     : HOUSTON, TX 77002, USA\r\nBroker: EXAMPLE FREIGHT BROKERS LLC\r\nDriver: JOHN DOE";
            // 
            // txtTrailerNumberTo
            // 
            this.txtTrailerNumberTo.Location = new System.Drawing.Point(246, 27);
            this.txtTrailerNumberTo.Name = "txtTrailerNumberTo";
            this.txtTrailerNumberTo.Size = new System.Drawing.Size(131, 25);
            this.txtTrailerNumberTo.TabIndex = 2;
            this.txtTrailerNumberTo.Leave += new System.EventHandler(this.txtTrailerNumberTo_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(211, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 19);
            this.label24.TabIndex = 0;
            this.label24.Text = "To:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(48, 19);
            this.label25.TabIndex = 0;
            this.label25.Text = "From:";
            // 
            // groupBoxChangeDriverNumber
            // 
            this.groupBoxChangeDriverNumber.Controls.Add(this.txtDriverNumberFrom);
            this.groupBoxChangeDriverNumber.Controls.Add(this.btnSaveNewDriverNumber);
            this.groupBoxChangeDriverNumber.Controls.Add(this.lblDriverInfo);
            this.groupBoxChangeDriverNumber.Controls.Add(this.txtDriverNumberTo);
            this.groupBoxChangeDriverNumber.Controls.Add(this.label21);
            this.groupBoxChangeDriverNumber.Controls.Add(this.label22);
            this.groupBoxChangeDriverNumber.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBoxChangeDriverNumber.Location = new System.Drawing.Point(415, 17);
            this.groupBoxChangeDriverNumber.Name = "groupBoxChangeDriverNumber";
            this.groupBoxChangeDriverNumber.Size = new System.Drawing.Size(383, 166);
            this.groupBoxChangeDriverNumber.TabIndex = 6;
            this.groupBoxChangeDriverNumber.TabStop = false;
            this.groupBoxChangeDriverNumber.Text = "Change Driver Number";
            // 
            // txtDriverNumberFrom
            // 
            this.txtDriverNumberFrom.Location = new System.Drawing.Point(65, 26);
            this.txtDriverNumberFrom.Name = "txtDriverNumberFrom";
            this.txtDriverNumberFrom.Size = new System.Drawing.Size(131, 25);
            this.txtDriverNumberFrom.TabIndex = 1;
            this.txtDriverNumberFrom.Leave += new System.EventHandler(this.txtDriverNumberFrom_Leave);
            // 
            // btnSaveNewDriverNumber
            // 
            this.btnSaveNewDriverNumber.Location = new System.Drawing.Point(271, 131);
            this.btnSaveNewDriverNumber.Name = "btnSaveNewDriverNumber";
            this.btnSaveNewDriverNumber.Size = new System.Drawing.Size(97, 27);
            this.btnSaveNewDriverNumber.TabIndex = 4;
            this.btnSaveNewDriverNumber.Text = "Save";
            this.btnSaveNewDriverNumber.UseVisualStyleBackColor = true;
            this.btnSaveNewDriverNumber.Visible = false;
            this.btnSaveNewDriverNumber.Click += new System.EventHandler(this.btnSaveNewDriverNumber_Click);
            // 
            // lblDriverInfo
            // 
            this.lblDriverInfo.AutoSize = true;
            this.lblDriverInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDriverInfo.Location = new System.Drawing.Point(6, 53);
            this.lblDriverInfo.Name = "lblDriverInfo";
            this.lblDriverInfo.Size = new System.Drawing.Size(251, 76);
            this.lblDriverInfo.TabIndex = 3;
            this.lblDriverInfo.Text = "From: DALLAS, TX 75243, USA \r\nTo     : HOUSTON, TX 77002, USA\r\nBroker: EXAMPLE FREIGHT BROKERS LLC\r\nDriver: JOHN DOE";
            // 
            // txtDriverNumberTo
            // 
            this.txtDriverNumberTo.Location = new System.Drawing.Point(246, 27);
            this.txtDriverNumberTo.Name = "txtDriverNumberTo";
            this.txtDriverNumberTo.Size = new System.Drawing.Size(131, 25);
            this.txtDriverNumberTo.TabIndex = 2;
            this.txtDriverNumberTo.Leave += new System.EventHandler(this.txtDriverNumberTo_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(211, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 19);
            this.label21.TabIndex = 0;
            this.label21.Text = "To:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 19);
            this.label22.TabIndex = 0;
            this.label22.Text = "From:";
            // 
            // groupBoxChangeTruckNumber
            // 
            this.groupBoxChangeTruckNumber.Controls.Add(this.txtTruckNumberFrom);
            this.groupBoxChangeTruckNumber.Controls.Add(this.btnSaveNewTruckNumber);
            this.groupBoxChangeTruckNumber.Controls.Add(this.lblTruckInfo);
            this.groupBoxChangeTruckNumber.Controls.Add(this.txtTruckNumberTo);
            this.groupBoxChangeTruckNumber.Controls.Add(this.label18);
            this.groupBoxChangeTruckNumber.Controls.Add(this.label19);
            this.groupBoxChangeTruckNumber.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBoxChangeTruckNumber.Location = new System.Drawing.Point(17, 186);
            this.groupBoxChangeTruckNumber.Name = "groupBoxChangeTruckNumber";
            this.groupBoxChangeTruckNumber.Size = new System.Drawing.Size(383, 166);
            this.groupBoxChangeTruckNumber.TabIndex = 5;
            this.groupBoxChangeTruckNumber.TabStop = false;
            this.groupBoxChangeTruckNumber.Text = "Change Truck Number";
            // 
            // txtTruckNumberFrom
            // 
            this.txtTruckNumberFrom.Location = new System.Drawing.Point(60, 26);
            this.txtTruckNumberFrom.Name = "txtTruckNumberFrom";
            this.txtTruckNumberFrom.Size = new System.Drawing.Size(131, 25);
            this.txtTruckNumberFrom.TabIndex = 1;
            this.txtTruckNumberFrom.Leave += new System.EventHandler(this.txtTruckNumberFrom_Leave);
            // 
            // btnSaveNewTruckNumber
            // 
            this.btnSaveNewTruckNumber.Location = new System.Drawing.Point(271, 131);
            this.btnSaveNewTruckNumber.Name = "btnSaveNewTruckNumber";
            this.btnSaveNewTruckNumber.Size = new System.Drawing.Size(97, 27);
            this.btnSaveNewTruckNumber.TabIndex = 4;
            this.btnSaveNewTruckNumber.Text = "Save";
            this.btnSaveNewTruckNumber.UseVisualStyleBackColor = true;
            this.btnSaveNewTruckNumber.Visible = false;
            this.btnSaveNewTruckNumber.Click += new System.EventHandler(this.btnSaveNewTruckNumber_Click);
            // 
            // lblTruckInfo
            // 
            this.lblTruckInfo.AutoSize = true;
            this.lblTruckInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblTruckInfo.Location = new System.Drawing.Point(6, 53);
            this.lblTruckInfo.Name = "lblTruckInfo";
            this.lblTruckInfo.Size = new System.Drawing.Size(251, 76);
            this.lblTruckInfo.TabIndex = 3;
            this.lblTruckInfo.Text = "From: DALLAS, TX 75243, USA \r\nTo     : HOUSTON, TX 77002, USA\r\nBroker: EXAMPLE FREIGHT BROKERS LLC\r\nDriver: JOHN DOE";
            // 
            // txtTruckNumberTo
            // 
            this.txtTruckNumberTo.Location = new System.Drawing.Point(246, 27);
            this.txtTruckNumberTo.Name = "txtTruckNumberTo";
            this.txtTruckNumberTo.Size = new System.Drawing.Size(131, 25);
            this.txtTruckNumberTo.TabIndex = 2;
            this.txtTruckNumberTo.Leave += new System.EventHandler(this.txtTruckNumberTo_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(211, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 19);
            this.label18.TabIndex = 0;
            this.label18.Text = "To:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 19);
            this.label19.TabIndex = 0;
            this.label19.Text = "From:";
            // 
            // groupBoxChangeLoadNumber
            // 
            this.groupBoxChangeLoadNumber.Controls.Add(this.txtLoadNumberFrom);
            this.groupBoxChangeLoadNumber.Controls.Add(this.btnSaveNewLoadNumber);
            this.groupBoxChangeLoadNumber.Controls.Add(this.lblLoadInfo);
            this.groupBoxChangeLoadNumber.Controls.Add(this.txtLoadNumberTo);
            this.groupBoxChangeLoadNumber.Controls.Add(this.label16);
            this.groupBoxChangeLoadNumber.Controls.Add(this.label15);
            this.groupBoxChangeLoadNumber.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBoxChangeLoadNumber.Location = new System.Drawing.Point(17, 17);
            this.groupBoxChangeLoadNumber.Name = "groupBoxChangeLoadNumber";
            this.groupBoxChangeLoadNumber.Size = new System.Drawing.Size(383, 166);
            this.groupBoxChangeLoadNumber.TabIndex = 0;
            this.groupBoxChangeLoadNumber.TabStop = false;
            this.groupBoxChangeLoadNumber.Text = "Change Load Number";
            // 
            // txtLoadNumberFrom
            // 
            this.txtLoadNumberFrom.Location = new System.Drawing.Point(60, 26);
            this.txtLoadNumberFrom.Name = "txtLoadNumberFrom";
            this.txtLoadNumberFrom.Size = new System.Drawing.Size(131, 25);
            this.txtLoadNumberFrom.TabIndex = 1;
            this.txtLoadNumberFrom.Leave += new System.EventHandler(this.txtLoadNumberFrom_Leave);
            // 
            // btnSaveNewLoadNumber
            // 
            this.btnSaveNewLoadNumber.Location = new System.Drawing.Point(271, 131);
            this.btnSaveNewLoadNumber.Name = "btnSaveNewLoadNumber";
            this.btnSaveNewLoadNumber.Size = new System.Drawing.Size(97, 27);
            this.btnSaveNewLoadNumber.TabIndex = 4;
            this.btnSaveNewLoadNumber.Text = "Save";
            this.btnSaveNewLoadNumber.UseVisualStyleBackColor = true;
            this.btnSaveNewLoadNumber.Click += new System.EventHandler(this.btnSaveNewLoadNumber_Click);
            // 
            // lblLoadInfo
            // 
            this.lblLoadInfo.AutoSize = true;
            this.lblLoadInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLoadInfo.Location = new System.Drawing.Point(6, 53);
            this.lblLoadInfo.Name = "lblLoadInfo";
            this.lblLoadInfo.Size = new System.Drawing.Size(251, 76);
            this.lblLoadInfo.TabIndex = 3;
            this.lblLoadInfo.Text = "From: DALLAS, TX 75243, USA \r\nTo     : HOUSTON, TX 77002, USA\r\nBroker: EXAMPLE FREIGHT BROKERS LLC\r\nDriver: JOHN DOE";
            // 
            // txtLoadNumberTo
            // 
            this.txtLoadNumberTo.Location = new System.Drawing.Point(246, 26);
            this.txtLoadNumberTo.Name = "txtLoadNumberTo";
            this.txtLoadNumberTo.Size = new System.Drawing.Size(131, 25);
            this.txtLoadNumberTo.TabIndex = 2;
            this.txtLoadNumberTo.Leave += new System.EventHandler(this.txtLoadNumberTo_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(211, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 19);
            this.label16.TabIndex = 0;
            this.label16.Text = "To:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 19);
            this.label15.TabIndex = 0;
            this.label15.Text = "From:";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBoxLoadOrInvoiceToEdit);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(799, 355);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Other Edits   ";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBoxLoadOrInvoiceToEdit
            // 
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.lblEditLoadInfo);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsDelete);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.label23);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceReverseDoNotFactor);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceDoNotFactor);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.label20);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceReverseDoNotInvoice);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.txtEditInvoiceNumber);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceDoNotInvoice);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.txtEditLoadNumber);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceDelete);
            this.groupBoxLoadOrInvoiceToEdit.Controls.Add(this.btn_LoadsInvoiceReInvoice);
            this.groupBoxLoadOrInvoiceToEdit.Location = new System.Drawing.Point(17, 17);
            this.groupBoxLoadOrInvoiceToEdit.Name = "groupBoxLoadOrInvoiceToEdit";
            this.groupBoxLoadOrInvoiceToEdit.Size = new System.Drawing.Size(761, 160);
            this.groupBoxLoadOrInvoiceToEdit.TabIndex = 26;
            this.groupBoxLoadOrInvoiceToEdit.TabStop = false;
            this.groupBoxLoadOrInvoiceToEdit.Text = "Enter Load or Invoice Number To Proceed";
            // 
            // lblEditLoadInfo
            // 
            this.lblEditLoadInfo.AutoSize = true;
            this.lblEditLoadInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblEditLoadInfo.Location = new System.Drawing.Point(10, 72);
            this.lblEditLoadInfo.Name = "lblEditLoadInfo";
            this.lblEditLoadInfo.Size = new System.Drawing.Size(251, 76);
            this.lblEditLoadInfo.TabIndex = 23;
            this.lblEditLoadInfo.Text = "From: DALLAS, TX 75243, USA \r\nTo     : HOUSTON, TX 77002, USA\r\nBroker: EXAMPLE FREIGHT BROKERS LLC\r\nDriver: JOHN DOE";
            // 
            // btn_LoadsDelete
            // 
            this.btn_LoadsDelete.BackColor = System.Drawing.Color.Red;
            this.btn_LoadsDelete.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsDelete.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsDelete.Location = new System.Drawing.Point(654, 104);
            this.btn_LoadsDelete.Name = "btn_LoadsDelete";
            this.btn_LoadsDelete.Size = new System.Drawing.Size(93, 36);
            this.btn_LoadsDelete.TabIndex = 20;
            this.btn_LoadsDelete.Text = "Delete Load";
            this.btn_LoadsDelete.UseVisualStyleBackColor = false;
            this.btn_LoadsDelete.Click += new System.EventHandler(this.btn_LoadsDelete_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(149, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 19);
            this.label23.TabIndex = 25;
            this.label23.Text = "Invoice Number:";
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
            this.btn_LoadsInvoiceReverseDoNotFactor.Location = new System.Drawing.Point(555, 82);
            this.btn_LoadsInvoiceReverseDoNotFactor.Name = "btn_LoadsInvoiceReverseDoNotFactor";
            this.btn_LoadsInvoiceReverseDoNotFactor.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsInvoiceReverseDoNotFactor.TabIndex = 14;
            this.btn_LoadsInvoiceReverseDoNotFactor.Text = "Reverse Do Not\r\nFactor";
            this.btn_LoadsInvoiceReverseDoNotFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceReverseDoNotFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceReverseDoNotFactor_Click);
            // 
            // btn_LoadsInvoiceDoNotFactor
            // 
            this.btn_LoadsInvoiceDoNotFactor.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsInvoiceDoNotFactor.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDoNotFactor.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDoNotFactor.Location = new System.Drawing.Point(555, 35);
            this.btn_LoadsInvoiceDoNotFactor.Name = "btn_LoadsInvoiceDoNotFactor";
            this.btn_LoadsInvoiceDoNotFactor.Size = new System.Drawing.Size(87, 43);
            this.btn_LoadsInvoiceDoNotFactor.TabIndex = 15;
            this.btn_LoadsInvoiceDoNotFactor.Text = "Do Not\r\nFactor";
            this.btn_LoadsInvoiceDoNotFactor.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDoNotFactor.Click += new System.EventHandler(this.btn_LoadsInvoiceDoNotFactor_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(10, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 19);
            this.label20.TabIndex = 21;
            this.label20.Text = "Load Number:";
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
            this.btn_LoadsInvoiceReverseDoNotInvoice.Location = new System.Drawing.Point(456, 82);
            this.btn_LoadsInvoiceReverseDoNotInvoice.Name = "btn_LoadsInvoiceReverseDoNotInvoice";
            this.btn_LoadsInvoiceReverseDoNotInvoice.Size = new System.Drawing.Size(87, 58);
            this.btn_LoadsInvoiceReverseDoNotInvoice.TabIndex = 16;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Text = "Reverse Do Not\r\nInvoice";
            this.btn_LoadsInvoiceReverseDoNotInvoice.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceReverseDoNotInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceReverseDoNotInvoice_Click);
            // 
            // txtEditInvoiceNumber
            // 
            this.txtEditInvoiceNumber.Location = new System.Drawing.Point(153, 45);
            this.txtEditInvoiceNumber.Name = "txtEditInvoiceNumber";
            this.txtEditInvoiceNumber.Size = new System.Drawing.Size(117, 25);
            this.txtEditInvoiceNumber.TabIndex = 24;
            this.txtEditInvoiceNumber.Leave += new System.EventHandler(this.txtEditInvoiceNumber_Leave);
            // 
            // btn_LoadsInvoiceDoNotInvoice
            // 
            this.btn_LoadsInvoiceDoNotInvoice.BackColor = System.Drawing.Color.LightGreen;
            this.btn_LoadsInvoiceDoNotInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDoNotInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDoNotInvoice.Location = new System.Drawing.Point(456, 35);
            this.btn_LoadsInvoiceDoNotInvoice.Name = "btn_LoadsInvoiceDoNotInvoice";
            this.btn_LoadsInvoiceDoNotInvoice.Size = new System.Drawing.Size(87, 43);
            this.btn_LoadsInvoiceDoNotInvoice.TabIndex = 17;
            this.btn_LoadsInvoiceDoNotInvoice.Text = "Do Not\r\nInvoice";
            this.btn_LoadsInvoiceDoNotInvoice.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDoNotInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceDoNotInvoice_Click);
            // 
            // txtEditLoadNumber
            // 
            this.txtEditLoadNumber.Location = new System.Drawing.Point(14, 45);
            this.txtEditLoadNumber.Name = "txtEditLoadNumber";
            this.txtEditLoadNumber.Size = new System.Drawing.Size(131, 25);
            this.txtEditLoadNumber.TabIndex = 22;
            this.txtEditLoadNumber.Leave += new System.EventHandler(this.txtEditLoadNumber_Leave);
            // 
            // btn_LoadsInvoiceDelete
            // 
            this.btn_LoadsInvoiceDelete.BackColor = System.Drawing.Color.Red;
            this.btn_LoadsInvoiceDelete.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceDelete.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceDelete.Location = new System.Drawing.Point(654, 70);
            this.btn_LoadsInvoiceDelete.Name = "btn_LoadsInvoiceDelete";
            this.btn_LoadsInvoiceDelete.Size = new System.Drawing.Size(93, 28);
            this.btn_LoadsInvoiceDelete.TabIndex = 18;
            this.btn_LoadsInvoiceDelete.Text = "Delete Inv.";
            this.btn_LoadsInvoiceDelete.UseVisualStyleBackColor = false;
            this.btn_LoadsInvoiceDelete.Visible = false;
            this.btn_LoadsInvoiceDelete.Click += new System.EventHandler(this.btn_LoadsInvoiceDelete_Click);
            // 
            // btn_LoadsInvoiceReInvoice
            // 
            this.btn_LoadsInvoiceReInvoice.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_LoadsInvoiceReInvoice.ForeColor = System.Drawing.Color.Black;
            this.btn_LoadsInvoiceReInvoice.Location = new System.Drawing.Point(654, 36);
            this.btn_LoadsInvoiceReInvoice.Name = "btn_LoadsInvoiceReInvoice";
            this.btn_LoadsInvoiceReInvoice.Size = new System.Drawing.Size(93, 28);
            this.btn_LoadsInvoiceReInvoice.TabIndex = 19;
            this.btn_LoadsInvoiceReInvoice.Text = "Re-Invoice";
            this.btn_LoadsInvoiceReInvoice.UseVisualStyleBackColor = true;
            this.btn_LoadsInvoiceReInvoice.Click += new System.EventHandler(this.btn_LoadsInvoiceReInvoice_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(790, 484);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(54, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGetMasterEditor
            // 
            this.btnGetMasterEditor.Location = new System.Drawing.Point(544, 484);
            this.btnGetMasterEditor.Name = "btnGetMasterEditor";
            this.btnGetMasterEditor.Size = new System.Drawing.Size(143, 27);
            this.btnGetMasterEditor.TabIndex = 5;
            this.btnGetMasterEditor.Text = "Get Master Editor";
            this.btnGetMasterEditor.UseVisualStyleBackColor = true;
            this.btnGetMasterEditor.Click += new System.EventHandler(this.btnGetMasterEditor_Click);
            // 
            // frmQuickEdits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 512);
            this.Controls.Add(this.tabControlIndividualEdits);
            this.Controls.Add(this.btnGetMasterEditor);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControlBulkEdits);
            this.Controls.Add(this.radioButtonBulkEdits);
            this.Controls.Add(this.radioButtonIndividualEdits);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmQuickEdits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Edits";
            this.tabControlBulkEdits.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadList)).EndInit();
            this.tabControlIndividualEdits.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.groupBoxChangeTrailerNumber.ResumeLayout(false);
            this.groupBoxChangeTrailerNumber.PerformLayout();
            this.groupBoxChangeDriverNumber.ResumeLayout(false);
            this.groupBoxChangeDriverNumber.PerformLayout();
            this.groupBoxChangeTruckNumber.ResumeLayout(false);
            this.groupBoxChangeTruckNumber.PerformLayout();
            this.groupBoxChangeLoadNumber.ResumeLayout(false);
            this.groupBoxChangeLoadNumber.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBoxLoadOrInvoiceToEdit.ResumeLayout(false);
            this.groupBoxLoadOrInvoiceToEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlBulkEdits;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cmbMarkDriverSettledID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cmbMarkDispatcherSettledID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.ComboBox cmbID_Number;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpdateMarkDriverSettled;
        private System.Windows.Forms.Button btnUpdateMarkDispatcherSettled;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button btnUpdateIncomeAdjustment;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbDispatcher;
        private System.Windows.Forms.RadioButton rdbDriver;
        private System.Windows.Forms.TextBox txtPercentage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnUpdatePercentages;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnDeleteMultipleInvoices;
        private System.Windows.Forms.DataGridView dgvInvoiceList;
        private System.Windows.Forms.RichTextBox rtxtInvoiceList;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnDeleteDisplayedLoads;
        private System.Windows.Forms.DataGridView dgvLoadList;
        private System.Windows.Forms.RichTextBox rtxtLoadList;
        private System.Windows.Forms.RadioButton radioButtonIndividualEdits;
        private System.Windows.Forms.RadioButton radioButtonBulkEdits;
        private System.Windows.Forms.TabControl tabControlIndividualEdits;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBoxChangeTrailerNumber;
        private System.Windows.Forms.Button btnSaveNewTrailerNumber;
        private System.Windows.Forms.Label lblTrailerInfo;
        private System.Windows.Forms.TextBox txtTrailerNumberTo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBoxChangeDriverNumber;
        private System.Windows.Forms.Button btnSaveNewDriverNumber;
        private System.Windows.Forms.Label lblDriverInfo;
        private System.Windows.Forms.TextBox txtDriverNumberTo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBoxChangeTruckNumber;
        private System.Windows.Forms.Button btnSaveNewTruckNumber;
        private System.Windows.Forms.Label lblTruckInfo;
        private System.Windows.Forms.TextBox txtTruckNumberTo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBoxChangeLoadNumber;
        private System.Windows.Forms.Button btnSaveNewLoadNumber;
        private System.Windows.Forms.Label lblLoadInfo;
        private System.Windows.Forms.TextBox txtLoadNumberTo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox txtLoadNumberFrom;
        private System.Windows.Forms.TextBox txtTrailerNumberFrom;
        private System.Windows.Forms.TextBox txtDriverNumberFrom;
        private System.Windows.Forms.TextBox txtTruckNumberFrom;
        private System.Windows.Forms.Button btn_LoadsInvoiceReverseDoNotFactor;
        private System.Windows.Forms.Button btn_LoadsInvoiceDoNotFactor;
        private System.Windows.Forms.Button btn_LoadsInvoiceReverseDoNotInvoice;
        private System.Windows.Forms.Button btn_LoadsInvoiceDoNotInvoice;
        private System.Windows.Forms.Button btn_LoadsInvoiceDelete;
        private System.Windows.Forms.Button btn_LoadsInvoiceReInvoice;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtEditInvoiceNumber;
        private System.Windows.Forms.TextBox txtEditLoadNumber;
        private System.Windows.Forms.Label lblEditLoadInfo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btn_LoadsDelete;
        private System.Windows.Forms.GroupBox groupBoxLoadOrInvoiceToEdit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGetMasterEditor;
    }
}
