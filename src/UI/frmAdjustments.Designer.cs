namespace SyneRex.UI
{
    partial class frmAdjustments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdjustments));
            this.label1 = new System.Windows.Forms.Label();
            this.dtpAdjustmentsDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAdjustmentsLedgerAcc = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAdjustmentsAmount = new System.Windows.Forms.TextBox();
            this.groupBoxDriverToDriver = new System.Windows.Forms.GroupBox();
            this.cmbAdjustmentsFromDriverToDriverTo = new System.Windows.Forms.ComboBox();
            this.cmbAdjustmentsFromDriverToDriverFrom = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBoxFromDriver = new System.Windows.Forms.GroupBox();
            this.cmbAdjustmentsFromDriverTo = new System.Windows.Forms.ComboBox();
            this.cmbAdjustmentsFromDriverFrom = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxToDriver = new System.Windows.Forms.GroupBox();
            this.cmbAdjustmentsToDriverTo = new System.Windows.Forms.ComboBox();
            this.cmbAdjustmentsToDriverFrom = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rbtnAdjustmentsToDriver = new System.Windows.Forms.RadioButton();
            this.rbtnAdjustmentsFromDriver = new System.Windows.Forms.RadioButton();
            this.rbtnAdjustmentsFromDriverToDriver = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.txtAdjustmentsDescription = new System.Windows.Forms.TextBox();
            this.lblAdjustmentsEnteredBy = new System.Windows.Forms.Label();
            this.txtAdjustmentsEnteredBy = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAdjustmentsDateSubmitted = new System.Windows.Forms.TextBox();
            this.btnAdjustmentsEnterSave = new System.Windows.Forms.Button();
            this.btnAdjustmentsEnterDelete = new System.Windows.Forms.Button();
            this.lblAdjustmentsDatePaid = new System.Windows.Forms.Label();
            this.lblAdjustmentsID = new System.Windows.Forms.Label();
            this.dgvAdjustmentsItems = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAdjustmentsLoads = new System.Windows.Forms.TextBox();
            this.dgvAdjustmentsLoads = new System.Windows.Forms.DataGridView();
            this.lblAdjustmentsLoadDetails = new System.Windows.Forms.Label();
            this.richTextBoxLoadInfo = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtAdjustmentsStaffIDFromEntry = new System.Windows.Forms.TextBox();
            this.lblAdjustmentsNewAdjustmentLabel = new System.Windows.Forms.Label();
            this.lblAdjustmentsFromWhoToWho = new System.Windows.Forms.Label();
            this.txtAdjustmentsAmountPaid = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbxAdjustmentsNewAdjustment = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblReadyToSaveNotice = new System.Windows.Forms.Label();
            this.groupBoxDriverToDriver.SuspendLayout();
            this.groupBoxFromDriver.SuspendLayout();
            this.groupBoxToDriver.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjustmentsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjustmentsLoads)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(5, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dtpAdjustmentsDate
            // 
            this.dtpAdjustmentsDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAdjustmentsDate.Location = new System.Drawing.Point(112, 37);
            this.dtpAdjustmentsDate.Name = "dtpAdjustmentsDate";
            this.dtpAdjustmentsDate.Size = new System.Drawing.Size(97, 25);
            this.dtpAdjustmentsDate.TabIndex = 2;
            this.dtpAdjustmentsDate.ValueChanged += new System.EventHandler(this.dtpAdjustmentsDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(5, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ledger Acc:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // cmbAdjustmentsLedgerAcc
            // 
            this.cmbAdjustmentsLedgerAcc.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsLedgerAcc.FormattingEnabled = true;
            this.cmbAdjustmentsLedgerAcc.Items.AddRange(new object[] {
            "Additional",
            "Adjustment",
            "Bonus",
            "Charge Back",
            "Detention",
            "Partial",
            "Split",
            "TONU",
            "Com Check Fee"});
            this.cmbAdjustmentsLedgerAcc.Location = new System.Drawing.Point(112, 63);
            this.cmbAdjustmentsLedgerAcc.Name = "cmbAdjustmentsLedgerAcc";
            this.cmbAdjustmentsLedgerAcc.Size = new System.Drawing.Size(274, 25);
            this.cmbAdjustmentsLedgerAcc.TabIndex = 4;
            this.cmbAdjustmentsLedgerAcc.SelectedIndexChanged += new System.EventHandler(this.cmbAdjustmentsLedgerAcc_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(217, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Amount:";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txtAdjustmentsAmount
            // 
            this.txtAdjustmentsAmount.BackColor = System.Drawing.SystemColors.Info;
            this.txtAdjustmentsAmount.Location = new System.Drawing.Point(286, 37);
            this.txtAdjustmentsAmount.Name = "txtAdjustmentsAmount";
            this.txtAdjustmentsAmount.Size = new System.Drawing.Size(100, 25);
            this.txtAdjustmentsAmount.TabIndex = 3;
            this.txtAdjustmentsAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAdjustmentsAmount.TextChanged += new System.EventHandler(this.txtAdjustmentsAmount_TextChanged);
            this.txtAdjustmentsAmount.Leave += new System.EventHandler(this.txtAdjustmentsAmount_Leave);
            // 
            // groupBoxDriverToDriver
            // 
            this.groupBoxDriverToDriver.BackColor = System.Drawing.SystemColors.Info;
            this.groupBoxDriverToDriver.Controls.Add(this.cmbAdjustmentsFromDriverToDriverTo);
            this.groupBoxDriverToDriver.Controls.Add(this.cmbAdjustmentsFromDriverToDriverFrom);
            this.groupBoxDriverToDriver.Controls.Add(this.label8);
            this.groupBoxDriverToDriver.Controls.Add(this.label9);
            this.groupBoxDriverToDriver.Controls.Add(this.label10);
            this.groupBoxDriverToDriver.Controls.Add(this.label11);
            this.groupBoxDriverToDriver.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.groupBoxDriverToDriver.Location = new System.Drawing.Point(16, 108);
            this.groupBoxDriverToDriver.Name = "groupBoxDriverToDriver";
            this.groupBoxDriverToDriver.Size = new System.Drawing.Size(380, 88);
            this.groupBoxDriverToDriver.TabIndex = 7;
            this.groupBoxDriverToDriver.TabStop = false;
            this.groupBoxDriverToDriver.Text = "From One Driver To Another Driver";
            // 
            // cmbAdjustmentsFromDriverToDriverTo
            // 
            this.cmbAdjustmentsFromDriverToDriverTo.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsFromDriverToDriverTo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsFromDriverToDriverTo.FormattingEnabled = true;
            this.cmbAdjustmentsFromDriverToDriverTo.Location = new System.Drawing.Point(47, 52);
            this.cmbAdjustmentsFromDriverToDriverTo.Name = "cmbAdjustmentsFromDriverToDriverTo";
            this.cmbAdjustmentsFromDriverToDriverTo.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsFromDriverToDriverTo.TabIndex = 7;
            this.cmbAdjustmentsFromDriverToDriverTo.Leave += new System.EventHandler(this.cmbAdjustmentsFromDriverToDriverTo_Leave);
            // 
            // cmbAdjustmentsFromDriverToDriverFrom
            // 
            this.cmbAdjustmentsFromDriverToDriverFrom.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsFromDriverToDriverFrom.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsFromDriverToDriverFrom.FormattingEnabled = true;
            this.cmbAdjustmentsFromDriverToDriverFrom.Location = new System.Drawing.Point(47, 24);
            this.cmbAdjustmentsFromDriverToDriverFrom.Name = "cmbAdjustmentsFromDriverToDriverFrom";
            this.cmbAdjustmentsFromDriverToDriverFrom.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsFromDriverToDriverFrom.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label8.Location = new System.Drawing.Point(5, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 19);
            this.label8.TabIndex = 3;
            this.label8.Text = "To:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label9.Location = new System.Drawing.Point(317, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 19);
            this.label9.TabIndex = 4;
            this.label9.Text = "InActive";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label10.Location = new System.Drawing.Point(317, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 19);
            this.label10.TabIndex = 5;
            this.label10.Text = "InActive";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label11.Location = new System.Drawing.Point(5, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 19);
            this.label11.TabIndex = 6;
            this.label11.Text = "From:";
            // 
            // groupBoxFromDriver
            // 
            this.groupBoxFromDriver.BackColor = System.Drawing.SystemColors.Info;
            this.groupBoxFromDriver.Controls.Add(this.cmbAdjustmentsFromDriverTo);
            this.groupBoxFromDriver.Controls.Add(this.cmbAdjustmentsFromDriverFrom);
            this.groupBoxFromDriver.Controls.Add(this.label12);
            this.groupBoxFromDriver.Controls.Add(this.label13);
            this.groupBoxFromDriver.Controls.Add(this.label14);
            this.groupBoxFromDriver.Controls.Add(this.label15);
            this.groupBoxFromDriver.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.groupBoxFromDriver.Location = new System.Drawing.Point(8, 204);
            this.groupBoxFromDriver.Name = "groupBoxFromDriver";
            this.groupBoxFromDriver.Size = new System.Drawing.Size(380, 88);
            this.groupBoxFromDriver.TabIndex = 9;
            this.groupBoxFromDriver.TabStop = false;
            this.groupBoxFromDriver.Text = "From Driver";
            // 
            // cmbAdjustmentsFromDriverTo
            // 
            this.cmbAdjustmentsFromDriverTo.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsFromDriverTo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsFromDriverTo.FormattingEnabled = true;
            this.cmbAdjustmentsFromDriverTo.Location = new System.Drawing.Point(47, 52);
            this.cmbAdjustmentsFromDriverTo.Name = "cmbAdjustmentsFromDriverTo";
            this.cmbAdjustmentsFromDriverTo.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsFromDriverTo.TabIndex = 7;
            // 
            // cmbAdjustmentsFromDriverFrom
            // 
            this.cmbAdjustmentsFromDriverFrom.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsFromDriverFrom.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsFromDriverFrom.FormattingEnabled = true;
            this.cmbAdjustmentsFromDriverFrom.Location = new System.Drawing.Point(47, 24);
            this.cmbAdjustmentsFromDriverFrom.Name = "cmbAdjustmentsFromDriverFrom";
            this.cmbAdjustmentsFromDriverFrom.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsFromDriverFrom.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label12.Location = new System.Drawing.Point(5, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 19);
            this.label12.TabIndex = 3;
            this.label12.Text = "To:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label13.Location = new System.Drawing.Point(317, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 19);
            this.label13.TabIndex = 4;
            this.label13.Text = "Account Name:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label14.Location = new System.Drawing.Point(317, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 19);
            this.label14.TabIndex = 5;
            this.label14.Text = "InActive";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label15.Location = new System.Drawing.Point(5, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 19);
            this.label15.TabIndex = 6;
            this.label15.Text = "From:";
            // 
            // groupBoxToDriver
            // 
            this.groupBoxToDriver.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBoxToDriver.Controls.Add(this.cmbAdjustmentsToDriverTo);
            this.groupBoxToDriver.Controls.Add(this.cmbAdjustmentsToDriverFrom);
            this.groupBoxToDriver.Controls.Add(this.label16);
            this.groupBoxToDriver.Controls.Add(this.label17);
            this.groupBoxToDriver.Controls.Add(this.label18);
            this.groupBoxToDriver.Controls.Add(this.label19);
            this.groupBoxToDriver.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.groupBoxToDriver.Location = new System.Drawing.Point(13, 175);
            this.groupBoxToDriver.Name = "groupBoxToDriver";
            this.groupBoxToDriver.Size = new System.Drawing.Size(380, 88);
            this.groupBoxToDriver.TabIndex = 8;
            this.groupBoxToDriver.TabStop = false;
            this.groupBoxToDriver.Text = "To Driver";
            // 
            // cmbAdjustmentsToDriverTo
            // 
            this.cmbAdjustmentsToDriverTo.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsToDriverTo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsToDriverTo.FormattingEnabled = true;
            this.cmbAdjustmentsToDriverTo.Location = new System.Drawing.Point(47, 52);
            this.cmbAdjustmentsToDriverTo.Name = "cmbAdjustmentsToDriverTo";
            this.cmbAdjustmentsToDriverTo.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsToDriverTo.TabIndex = 7;
            // 
            // cmbAdjustmentsToDriverFrom
            // 
            this.cmbAdjustmentsToDriverFrom.BackColor = System.Drawing.SystemColors.Info;
            this.cmbAdjustmentsToDriverFrom.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbAdjustmentsToDriverFrom.FormattingEnabled = true;
            this.cmbAdjustmentsToDriverFrom.Location = new System.Drawing.Point(47, 24);
            this.cmbAdjustmentsToDriverFrom.Name = "cmbAdjustmentsToDriverFrom";
            this.cmbAdjustmentsToDriverFrom.Size = new System.Drawing.Size(266, 25);
            this.cmbAdjustmentsToDriverFrom.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label16.Location = new System.Drawing.Point(5, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(26, 19);
            this.label16.TabIndex = 3;
            this.label16.Text = "To:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label17.Location = new System.Drawing.Point(317, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(58, 19);
            this.label17.TabIndex = 4;
            this.label17.Text = "InActive";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label18.Location = new System.Drawing.Point(317, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(102, 19);
            this.label18.TabIndex = 5;
            this.label18.Text = "Account Name:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label19.Location = new System.Drawing.Point(5, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(44, 19);
            this.label19.TabIndex = 6;
            this.label19.Text = "From:";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.rbtnAdjustmentsToDriver);
            this.groupBox4.Controls.Add(this.rbtnAdjustmentsFromDriver);
            this.groupBox4.Controls.Add(this.rbtnAdjustmentsFromDriverToDriver);
            this.groupBox4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(10, 102);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(377, 126);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Select Adjustment";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Yellow;
            this.label20.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(14, 26);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(345, 34);
            this.label20.TabIndex = 3;
            this.label20.Text = "If your selection is 'From Driver' or 'To Driver', make sure to \r\nspecify the other account that is affected by this adjustment";
            // 
            // rbtnAdjustmentsToDriver
            // 
            this.rbtnAdjustmentsToDriver.AutoSize = true;
            this.rbtnAdjustmentsToDriver.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.rbtnAdjustmentsToDriver.Location = new System.Drawing.Point(220, 97);
            this.rbtnAdjustmentsToDriver.Name = "rbtnAdjustmentsToDriver";
            this.rbtnAdjustmentsToDriver.Size = new System.Drawing.Size(89, 23);
            this.rbtnAdjustmentsToDriver.TabIndex = 2;
            this.rbtnAdjustmentsToDriver.Text = "To Driver";
            this.rbtnAdjustmentsToDriver.UseVisualStyleBackColor = true;
            this.rbtnAdjustmentsToDriver.CheckedChanged += new System.EventHandler(this.rbtnAdjustmentsToDriver_CheckedChanged);
            // 
            // rbtnAdjustmentsFromDriver
            // 
            this.rbtnAdjustmentsFromDriver.AutoSize = true;
            this.rbtnAdjustmentsFromDriver.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.rbtnAdjustmentsFromDriver.Location = new System.Drawing.Point(7, 97);
            this.rbtnAdjustmentsFromDriver.Name = "rbtnAdjustmentsFromDriver";
            this.rbtnAdjustmentsFromDriver.Size = new System.Drawing.Size(108, 23);
            this.rbtnAdjustmentsFromDriver.TabIndex = 1;
            this.rbtnAdjustmentsFromDriver.Text = "From Driver";
            this.rbtnAdjustmentsFromDriver.UseVisualStyleBackColor = true;
            this.rbtnAdjustmentsFromDriver.CheckedChanged += new System.EventHandler(this.rbtnAdjustmentsFromDriver_CheckedChanged);
            // 
            // rbtnAdjustmentsFromDriverToDriver
            // 
            this.rbtnAdjustmentsFromDriverToDriver.AutoSize = true;
            this.rbtnAdjustmentsFromDriverToDriver.Checked = true;
            this.rbtnAdjustmentsFromDriverToDriver.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.rbtnAdjustmentsFromDriverToDriver.Location = new System.Drawing.Point(7, 69);
            this.rbtnAdjustmentsFromDriverToDriver.Name = "rbtnAdjustmentsFromDriverToDriver";
            this.rbtnAdjustmentsFromDriverToDriver.Size = new System.Drawing.Size(174, 23);
            this.rbtnAdjustmentsFromDriverToDriver.TabIndex = 0;
            this.rbtnAdjustmentsFromDriverToDriver.TabStop = true;
            this.rbtnAdjustmentsFromDriverToDriver.Text = "From Driver To Driver";
            this.rbtnAdjustmentsFromDriverToDriver.UseVisualStyleBackColor = true;
            this.rbtnAdjustmentsFromDriverToDriver.CheckedChanged += new System.EventHandler(this.rbtnAdjustmentsFromDriverToDriver_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(7, 239);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 19);
            this.label21.TabIndex = 0;
            this.label21.Text = "Notes:";
            // 
            // txtAdjustmentsDescription
            // 
            this.txtAdjustmentsDescription.BackColor = System.Drawing.SystemColors.Info;
            this.txtAdjustmentsDescription.Location = new System.Drawing.Point(66, 236);
            this.txtAdjustmentsDescription.Name = "txtAdjustmentsDescription";
            this.txtAdjustmentsDescription.Size = new System.Drawing.Size(320, 25);
            this.txtAdjustmentsDescription.TabIndex = 6;
            // 
            // lblAdjustmentsEnteredBy
            // 
            this.lblAdjustmentsEnteredBy.AutoSize = true;
            this.lblAdjustmentsEnteredBy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsEnteredBy.Location = new System.Drawing.Point(10, 57);
            this.lblAdjustmentsEnteredBy.Name = "lblAdjustmentsEnteredBy";
            this.lblAdjustmentsEnteredBy.Size = new System.Drawing.Size(71, 15);
            this.lblAdjustmentsEnteredBy.TabIndex = 0;
            this.lblAdjustmentsEnteredBy.Text = "Entered By:";
            // 
            // txtAdjustmentsEnteredBy
            // 
            this.txtAdjustmentsEnteredBy.Location = new System.Drawing.Point(161, 301);
            this.txtAdjustmentsEnteredBy.Name = "txtAdjustmentsEnteredBy";
            this.txtAdjustmentsEnteredBy.Size = new System.Drawing.Size(274, 25);
            this.txtAdjustmentsEnteredBy.TabIndex = 3;
            this.txtAdjustmentsEnteredBy.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(10, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(99, 19);
            this.label23.TabIndex = 0;
            this.label23.Text = "Date Entered:";
            // 
            // txtAdjustmentsDateSubmitted
            // 
            this.txtAdjustmentsDateSubmitted.Enabled = false;
            this.txtAdjustmentsDateSubmitted.Location = new System.Drawing.Point(124, 3);
            this.txtAdjustmentsDateSubmitted.Name = "txtAdjustmentsDateSubmitted";
            this.txtAdjustmentsDateSubmitted.Size = new System.Drawing.Size(263, 25);
            this.txtAdjustmentsDateSubmitted.TabIndex = 3;
            // 
            // btnAdjustmentsEnterSave
            // 
            this.btnAdjustmentsEnterSave.BackColor = System.Drawing.Color.Navy;
            this.btnAdjustmentsEnterSave.ForeColor = System.Drawing.Color.White;
            this.btnAdjustmentsEnterSave.Location = new System.Drawing.Point(548, 611);
            this.btnAdjustmentsEnterSave.Name = "btnAdjustmentsEnterSave";
            this.btnAdjustmentsEnterSave.Size = new System.Drawing.Size(173, 30);
            this.btnAdjustmentsEnterSave.TabIndex = 11;
            this.btnAdjustmentsEnterSave.Text = "Save New Adjustment";
            this.btnAdjustmentsEnterSave.UseVisualStyleBackColor = false;
            this.btnAdjustmentsEnterSave.Visible = false;
            this.btnAdjustmentsEnterSave.Click += new System.EventHandler(this.btnAdjustmentsEnterSave_Click);
            // 
            // btnAdjustmentsEnterDelete
            // 
            this.btnAdjustmentsEnterDelete.BackColor = System.Drawing.Color.Navy;
            this.btnAdjustmentsEnterDelete.ForeColor = System.Drawing.Color.White;
            this.btnAdjustmentsEnterDelete.Location = new System.Drawing.Point(727, 611);
            this.btnAdjustmentsEnterDelete.Name = "btnAdjustmentsEnterDelete";
            this.btnAdjustmentsEnterDelete.Size = new System.Drawing.Size(134, 30);
            this.btnAdjustmentsEnterDelete.TabIndex = 12;
            this.btnAdjustmentsEnterDelete.Text = "Save Changes";
            this.btnAdjustmentsEnterDelete.UseVisualStyleBackColor = false;
            this.btnAdjustmentsEnterDelete.Click += new System.EventHandler(this.btnAdjustmentsEnterDelete_Click);
            // 
            // lblAdjustmentsDatePaid
            // 
            this.lblAdjustmentsDatePaid.AutoSize = true;
            this.lblAdjustmentsDatePaid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsDatePaid.Location = new System.Drawing.Point(10, 32);
            this.lblAdjustmentsDatePaid.Name = "lblAdjustmentsDatePaid";
            this.lblAdjustmentsDatePaid.Size = new System.Drawing.Size(373, 21);
            this.lblAdjustmentsDatePaid.TabIndex = 14;
            this.lblAdjustmentsDatePaid.Text = "Date Paid: 10/12/2020  Amount Paid:  $ 1,500.00";
            // 
            // lblAdjustmentsID
            // 
            this.lblAdjustmentsID.AutoSize = true;
            this.lblAdjustmentsID.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsID.Location = new System.Drawing.Point(651, 19);
            this.lblAdjustmentsID.Name = "lblAdjustmentsID";
            this.lblAdjustmentsID.Size = new System.Drawing.Size(99, 19);
            this.lblAdjustmentsID.TabIndex = 15;
            this.lblAdjustmentsID.Text = "AdjustmentID";
            this.lblAdjustmentsID.Visible = false;
            // 
            // dgvAdjustmentsItems
            // 
            this.dgvAdjustmentsItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAdjustmentsItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdjustmentsItems.Location = new System.Drawing.Point(47, 432);
            this.dgvAdjustmentsItems.Name = "dgvAdjustmentsItems";
            this.dgvAdjustmentsItems.ReadOnly = true;
            this.dgvAdjustmentsItems.Size = new System.Drawing.Size(814, 175);
            this.dgvAdjustmentsItems.TabIndex = 10;
            this.dgvAdjustmentsItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAdjustmentsItems_CellContentClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI Black", 16F);
            this.label6.Location = new System.Drawing.Point(330, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(299, 30);
            this.label6.TabIndex = 17;
            this.label6.Text = "Process Load Adjustments";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(4, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Load Number:";
            // 
            // txtAdjustmentsLoads
            // 
            this.txtAdjustmentsLoads.BackColor = System.Drawing.SystemColors.Info;
            this.txtAdjustmentsLoads.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdjustmentsLoads.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtAdjustmentsLoads.Location = new System.Drawing.Point(112, 4);
            this.txtAdjustmentsLoads.Name = "txtAdjustmentsLoads";
            this.txtAdjustmentsLoads.Size = new System.Drawing.Size(274, 32);
            this.txtAdjustmentsLoads.TabIndex = 1;
            this.txtAdjustmentsLoads.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAdjustmentsLoads.TextChanged += new System.EventHandler(this.txtAdjustmentsLoads_TextChanged);
            this.txtAdjustmentsLoads.Leave += new System.EventHandler(this.txtAdjustmentsLoads_Leave);
            // 
            // dgvAdjustmentsLoads
            // 
            this.dgvAdjustmentsLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdjustmentsLoads.Location = new System.Drawing.Point(12, 454);
            this.dgvAdjustmentsLoads.Name = "dgvAdjustmentsLoads";
            this.dgvAdjustmentsLoads.Size = new System.Drawing.Size(240, 150);
            this.dgvAdjustmentsLoads.TabIndex = 18;
            this.dgvAdjustmentsLoads.Visible = false;
            // 
            // lblAdjustmentsLoadDetails
            // 
            this.lblAdjustmentsLoadDetails.AutoSize = true;
            this.lblAdjustmentsLoadDetails.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsLoadDetails.Location = new System.Drawing.Point(786, 19);
            this.lblAdjustmentsLoadDetails.Name = "lblAdjustmentsLoadDetails";
            this.lblAdjustmentsLoadDetails.Size = new System.Drawing.Size(99, 19);
            this.lblAdjustmentsLoadDetails.TabIndex = 15;
            this.lblAdjustmentsLoadDetails.Text = "AdjustmentID";
            this.lblAdjustmentsLoadDetails.Visible = false;
            // 
            // richTextBoxLoadInfo
            // 
            this.richTextBoxLoadInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.richTextBoxLoadInfo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.richTextBoxLoadInfo.Location = new System.Drawing.Point(8, 8);
            this.richTextBoxLoadInfo.Name = "richTextBoxLoadInfo";
            this.richTextBoxLoadInfo.Size = new System.Drawing.Size(380, 92);
            this.richTextBoxLoadInfo.TabIndex = 19;
            this.richTextBoxLoadInfo.Text = "Load Number\nLoadNumber\nLoadNumber\nLoadNumber\nLoadNumber";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.dtpAdjustmentsDate);
            this.panel1.Controls.Add(this.cmbAdjustmentsLedgerAcc);
            this.panel1.Controls.Add(this.txtAdjustmentsAmount);
            this.panel1.Controls.Add(this.txtAdjustmentsLoads);
            this.panel1.Controls.Add(this.txtAdjustmentsDescription);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Location = new System.Drawing.Point(47, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 273);
            this.panel1.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.txtAdjustmentsStaffIDFromEntry);
            this.panel2.Controls.Add(this.lblAdjustmentsNewAdjustmentLabel);
            this.panel2.Controls.Add(this.lblAdjustmentsFromWhoToWho);
            this.panel2.Controls.Add(this.txtAdjustmentsAmountPaid);
            this.panel2.Controls.Add(this.lblAdjustmentsDatePaid);
            this.panel2.Controls.Add(this.lblAdjustmentsEnteredBy);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtAdjustmentsDateSubmitted);
            this.panel2.Location = new System.Drawing.Point(47, 321);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(814, 83);
            this.panel2.TabIndex = 21;
            // 
            // txtAdjustmentsStaffIDFromEntry
            // 
            this.txtAdjustmentsStaffIDFromEntry.Location = new System.Drawing.Point(650, 48);
            this.txtAdjustmentsStaffIDFromEntry.Name = "txtAdjustmentsStaffIDFromEntry";
            this.txtAdjustmentsStaffIDFromEntry.Size = new System.Drawing.Size(126, 25);
            this.txtAdjustmentsStaffIDFromEntry.TabIndex = 18;
            // 
            // lblAdjustmentsNewAdjustmentLabel
            // 
            this.lblAdjustmentsNewAdjustmentLabel.AutoSize = true;
            this.lblAdjustmentsNewAdjustmentLabel.BackColor = System.Drawing.Color.Yellow;
            this.lblAdjustmentsNewAdjustmentLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdjustmentsNewAdjustmentLabel.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsNewAdjustmentLabel.Location = new System.Drawing.Point(399, 9);
            this.lblAdjustmentsNewAdjustmentLabel.Name = "lblAdjustmentsNewAdjustmentLabel";
            this.lblAdjustmentsNewAdjustmentLabel.Size = new System.Drawing.Size(326, 53);
            this.lblAdjustmentsNewAdjustmentLabel.TabIndex = 17;
            this.lblAdjustmentsNewAdjustmentLabel.Text = "New Adjustment";
            // 
            // lblAdjustmentsFromWhoToWho
            // 
            this.lblAdjustmentsFromWhoToWho.AutoSize = true;
            this.lblAdjustmentsFromWhoToWho.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAdjustmentsFromWhoToWho.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblAdjustmentsFromWhoToWho.Location = new System.Drawing.Point(404, 6);
            this.lblAdjustmentsFromWhoToWho.Name = "lblAdjustmentsFromWhoToWho";
            this.lblAdjustmentsFromWhoToWho.Size = new System.Drawing.Size(81, 19);
            this.lblAdjustmentsFromWhoToWho.TabIndex = 16;
            this.lblAdjustmentsFromWhoToWho.Text = "From r to t";
            // 
            // txtAdjustmentsAmountPaid
            // 
            this.txtAdjustmentsAmountPaid.Location = new System.Drawing.Point(650, 17);
            this.txtAdjustmentsAmountPaid.Name = "txtAdjustmentsAmountPaid";
            this.txtAdjustmentsAmountPaid.Size = new System.Drawing.Size(126, 25);
            this.txtAdjustmentsAmountPaid.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.groupBoxFromDriver);
            this.panel3.Controls.Add(this.richTextBoxLoadInfo);
            this.panel3.Controls.Add(this.groupBoxDriverToDriver);
            this.panel3.Controls.Add(this.groupBoxToDriver);
            this.panel3.Location = new System.Drawing.Point(457, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(404, 273);
            this.panel3.TabIndex = 22;
            // 
            // cbxAdjustmentsNewAdjustment
            // 
            this.cbxAdjustmentsNewAdjustment.AutoSize = true;
            this.cbxAdjustmentsNewAdjustment.BackColor = System.Drawing.Color.Yellow;
            this.cbxAdjustmentsNewAdjustment.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.cbxAdjustmentsNewAdjustment.Location = new System.Drawing.Point(51, 15);
            this.cbxAdjustmentsNewAdjustment.Name = "cbxAdjustmentsNewAdjustment";
            this.cbxAdjustmentsNewAdjustment.Size = new System.Drawing.Size(270, 25);
            this.cbxAdjustmentsNewAdjustment.TabIndex = 23;
            this.cbxAdjustmentsNewAdjustment.Text = "Click here for a new adjustment";
            this.cbxAdjustmentsNewAdjustment.UseVisualStyleBackColor = false;
            this.cbxAdjustmentsNewAdjustment.CheckedChanged += new System.EventHandler(this.cbxAdjustmentsNewAdjustment_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(45, 410);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(177, 21);
            this.label5.TabIndex = 24;
            this.label5.Text = "Adjustment Summary";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Yellow;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(177, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(197, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "Charge one driver, to pay another";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Yellow;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(113, 100);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 17);
            this.label22.TabIndex = 5;
            this.label22.Text = "e.g. Charge back";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Yellow;
            this.label24.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(309, 100);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 17);
            this.label24.TabIndex = 6;
            this.label24.Text = "e.g. Bonus";
            // 
            // lblReadyToSaveNotice
            // 
            this.lblReadyToSaveNotice.AutoSize = true;
            this.lblReadyToSaveNotice.BackColor = System.Drawing.Color.Yellow;
            this.lblReadyToSaveNotice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReadyToSaveNotice.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblReadyToSaveNotice.Location = new System.Drawing.Point(384, 610);
            this.lblReadyToSaveNotice.Name = "lblReadyToSaveNotice";
            this.lblReadyToSaveNotice.Size = new System.Drawing.Size(140, 27);
            this.lblReadyToSaveNotice.TabIndex = 19;
            this.lblReadyToSaveNotice.Text = "Ready To Save";
            // 
            // frmAdjustments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(915, 643);
            this.Controls.Add(this.lblReadyToSaveNotice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxAdjustmentsNewAdjustment);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvAdjustmentsLoads);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvAdjustmentsItems);
            this.Controls.Add(this.lblAdjustmentsLoadDetails);
            this.Controls.Add(this.lblAdjustmentsID);
            this.Controls.Add(this.btnAdjustmentsEnterDelete);
            this.Controls.Add(this.btnAdjustmentsEnterSave);
            this.Controls.Add(this.txtAdjustmentsEnteredBy);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAdjustments";
            this.Text = "ELNEBEX - Load Adjustments";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdjustments_FormClosed);
            this.Load += new System.EventHandler(this.frmAdjustments_Load);
            this.groupBoxDriverToDriver.ResumeLayout(false);
            this.groupBoxDriverToDriver.PerformLayout();
            this.groupBoxFromDriver.ResumeLayout(false);
            this.groupBoxFromDriver.PerformLayout();
            this.groupBoxToDriver.ResumeLayout(false);
            this.groupBoxToDriver.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjustmentsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjustmentsLoads)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpAdjustmentsDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAdjustmentsLedgerAcc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAdjustmentsAmount;
        private System.Windows.Forms.GroupBox groupBoxDriverToDriver;
        private System.Windows.Forms.ComboBox cmbAdjustmentsFromDriverToDriverTo;
        private System.Windows.Forms.ComboBox cmbAdjustmentsFromDriverToDriverFrom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBoxFromDriver;
        private System.Windows.Forms.ComboBox cmbAdjustmentsFromDriverTo;
        private System.Windows.Forms.ComboBox cmbAdjustmentsFromDriverFrom;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBoxToDriver;
        private System.Windows.Forms.ComboBox cmbAdjustmentsToDriverTo;
        private System.Windows.Forms.ComboBox cmbAdjustmentsToDriverFrom;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbtnAdjustmentsToDriver;
        private System.Windows.Forms.RadioButton rbtnAdjustmentsFromDriver;
        private System.Windows.Forms.RadioButton rbtnAdjustmentsFromDriverToDriver;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtAdjustmentsDescription;
        private System.Windows.Forms.Label lblAdjustmentsEnteredBy;
        private System.Windows.Forms.TextBox txtAdjustmentsEnteredBy;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAdjustmentsDateSubmitted;
        private System.Windows.Forms.Button btnAdjustmentsEnterSave;
        private System.Windows.Forms.Button btnAdjustmentsEnterDelete;
        private System.Windows.Forms.Label lblAdjustmentsDatePaid;
        private System.Windows.Forms.Label lblAdjustmentsID;
        private System.Windows.Forms.DataGridView dgvAdjustmentsItems;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAdjustmentsLoads;
        private System.Windows.Forms.DataGridView dgvAdjustmentsLoads;
        private System.Windows.Forms.Label lblAdjustmentsLoadDetails;
        private System.Windows.Forms.RichTextBox richTextBoxLoadInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtAdjustmentsAmountPaid;
        private System.Windows.Forms.Label lblAdjustmentsFromWhoToWho;
        private System.Windows.Forms.CheckBox cbxAdjustmentsNewAdjustment;
        private System.Windows.Forms.Label lblAdjustmentsNewAdjustmentLabel;
        private System.Windows.Forms.TextBox txtAdjustmentsStaffIDFromEntry;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblReadyToSaveNotice;
    }
}
