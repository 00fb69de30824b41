namespace SyneRex.UI
{
    partial class frmAddExpenseNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddExpenseNew));
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxIgnoreSuggestions = new System.Windows.Forms.CheckBox();
            this.cmbExpExpensePaymentWeeklyWeekDay = new System.Windows.Forms.ComboBox();
            this.checkBoxRecurringExpenses = new System.Windows.Forms.CheckBox();
            this.rbtnExpenseNo = new System.Windows.Forms.RadioButton();
            this.rbtnExpenseYes = new System.Windows.Forms.RadioButton();
            this.btnExpExpenseExit = new System.Windows.Forms.Button();
            this.lblDriverExpenseNewExpensePopUp = new System.Windows.Forms.Label();
            this.cmbExpenseDepartment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblExpenseKey = new System.Windows.Forms.Label();
            this.lblExpenseID = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.lblSuggestedValues = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.cmbExpExpenseIsForEveryDriver = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.cmbExpExpensePaymentFrequency = new System.Windows.Forms.ComboBox();
            this.txtExpExpenseDueDate = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.dtpExpExpenseRecurringUntilDate = new System.Windows.Forms.DateTimePicker();
            this.label85 = new System.Windows.Forms.Label();
            this.btnExpExpenseDelete = new System.Windows.Forms.Button();
            this.btnExpExpenseClear = new System.Windows.Forms.Button();
            this.btnExpExpenseSave = new System.Windows.Forms.Button();
            this.dgvExpExpenseSuggestions = new System.Windows.Forms.DataGridView();
            this.txtExpExpenseVendorAddress = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtExpExpenseVendorName = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtExpExpenseAccountingCode = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtExpExpenseDescription = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtExpExpenseRefundableAmount = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtExpExpenseAmount = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.dtpExpExpenseDate = new System.Windows.Forms.DateTimePicker();
            this.label78 = new System.Windows.Forms.Label();
            this.cmbExpenseIDNumber = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerExpenses = new System.Windows.Forms.Timer(this.components);
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExpExpenseSuggestions)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel3.Controls.Add(this.checkBoxIgnoreSuggestions);
            this.panel3.Controls.Add(this.cmbExpExpensePaymentWeeklyWeekDay);
            this.panel3.Controls.Add(this.checkBoxRecurringExpenses);
            this.panel3.Controls.Add(this.rbtnExpenseNo);
            this.panel3.Controls.Add(this.rbtnExpenseYes);
            this.panel3.Controls.Add(this.btnExpExpenseExit);
            this.panel3.Controls.Add(this.lblDriverExpenseNewExpensePopUp);
            this.panel3.Controls.Add(this.cmbExpenseDepartment);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.lblExpenseKey);
            this.panel3.Controls.Add(this.lblExpenseID);
            this.panel3.Controls.Add(this.label89);
            this.panel3.Controls.Add(this.lblSuggestedValues);
            this.panel3.Controls.Add(this.label88);
            this.panel3.Controls.Add(this.cmbExpExpenseIsForEveryDriver);
            this.panel3.Controls.Add(this.label87);
            this.panel3.Controls.Add(this.cmbExpExpensePaymentFrequency);
            this.panel3.Controls.Add(this.txtExpExpenseDueDate);
            this.panel3.Controls.Add(this.label86);
            this.panel3.Controls.Add(this.dtpExpExpenseRecurringUntilDate);
            this.panel3.Controls.Add(this.label85);
            this.panel3.Controls.Add(this.btnExpExpenseDelete);
            this.panel3.Controls.Add(this.btnExpExpenseClear);
            this.panel3.Controls.Add(this.btnExpExpenseSave);
            this.panel3.Controls.Add(this.dgvExpExpenseSuggestions);
            this.panel3.Controls.Add(this.txtExpExpenseVendorAddress);
            this.panel3.Controls.Add(this.label84);
            this.panel3.Controls.Add(this.txtExpExpenseVendorName);
            this.panel3.Controls.Add(this.label83);
            this.panel3.Controls.Add(this.txtExpExpenseAccountingCode);
            this.panel3.Controls.Add(this.label82);
            this.panel3.Controls.Add(this.txtExpExpenseDescription);
            this.panel3.Controls.Add(this.label81);
            this.panel3.Controls.Add(this.txtExpExpenseRefundableAmount);
            this.panel3.Controls.Add(this.label80);
            this.panel3.Controls.Add(this.txtExpExpenseAmount);
            this.panel3.Controls.Add(this.label79);
            this.panel3.Controls.Add(this.dtpExpExpenseDate);
            this.panel3.Controls.Add(this.label78);
            this.panel3.Controls.Add(this.cmbExpenseIDNumber);
            this.panel3.Controls.Add(this.label77);
            this.panel3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.panel3.Location = new System.Drawing.Point(12, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(831, 381);
            this.panel3.TabIndex = 1;
            // 
            // checkBoxIgnoreSuggestions
            // 
            this.checkBoxIgnoreSuggestions.AutoSize = true;
            this.checkBoxIgnoreSuggestions.Location = new System.Drawing.Point(680, 39);
            this.checkBoxIgnoreSuggestions.Name = "checkBoxIgnoreSuggestions";
            this.checkBoxIgnoreSuggestions.Size = new System.Drawing.Size(145, 23);
            this.checkBoxIgnoreSuggestions.TabIndex = 39;
            this.checkBoxIgnoreSuggestions.Text = "Ignore suggestions";
            this.toolTip1.SetToolTip(this.checkBoxIgnoreSuggestions, "Check this box to ignore suggestions");
            this.checkBoxIgnoreSuggestions.UseVisualStyleBackColor = true;
            this.checkBoxIgnoreSuggestions.Visible = false;
            // 
            // cmbExpExpensePaymentWeeklyWeekDay
            // 
            this.cmbExpExpensePaymentWeeklyWeekDay.Enabled = false;
            this.cmbExpExpensePaymentWeeklyWeekDay.FormattingEnabled = true;
            this.cmbExpExpensePaymentWeeklyWeekDay.Items.AddRange(new object[] {
            "Monthly"});
            this.cmbExpExpensePaymentWeeklyWeekDay.Location = new System.Drawing.Point(125, 339);
            this.cmbExpExpensePaymentWeeklyWeekDay.Name = "cmbExpExpensePaymentWeeklyWeekDay";
            this.cmbExpExpensePaymentWeeklyWeekDay.Size = new System.Drawing.Size(107, 25);
            this.cmbExpExpensePaymentWeeklyWeekDay.TabIndex = 37;
            this.cmbExpExpensePaymentWeeklyWeekDay.Text = "Wednesday";
            // 
            // checkBoxRecurringExpenses
            // 
            this.checkBoxRecurringExpenses.AutoSize = true;
            this.checkBoxRecurringExpenses.Location = new System.Drawing.Point(180, 39);
            this.checkBoxRecurringExpenses.Name = "checkBoxRecurringExpenses";
            this.checkBoxRecurringExpenses.Size = new System.Drawing.Size(200, 23);
            this.checkBoxRecurringExpenses.TabIndex = 36;
            this.checkBoxRecurringExpenses.Text = "Click for a recurring expense";
            this.toolTip1.SetToolTip(this.checkBoxRecurringExpenses, "Click here to setup a recurring expense.\r\nYou do not have to click here for a one time \r\ntransaction or a transaction that varies\r\nmonthly.");
            this.checkBoxRecurringExpenses.UseVisualStyleBackColor = true;
            this.checkBoxRecurringExpenses.CheckedChanged += new System.EventHandler(this.checkBoxRecurringExpenses_CheckedChanged);
            // 
            // rbtnExpenseNo
            // 
            this.rbtnExpenseNo.AutoSize = true;
            this.rbtnExpenseNo.Checked = true;
            this.rbtnExpenseNo.Location = new System.Drawing.Point(342, 311);
            this.rbtnExpenseNo.Name = "rbtnExpenseNo";
            this.rbtnExpenseNo.Size = new System.Drawing.Size(45, 23);
            this.rbtnExpenseNo.TabIndex = 35;
            this.rbtnExpenseNo.TabStop = true;
            this.rbtnExpenseNo.Text = "No";
            this.rbtnExpenseNo.UseVisualStyleBackColor = true;
            // 
            // rbtnExpenseYes
            // 
            this.rbtnExpenseYes.AutoSize = true;
            this.rbtnExpenseYes.Location = new System.Drawing.Point(289, 311);
            this.rbtnExpenseYes.Name = "rbtnExpenseYes";
            this.rbtnExpenseYes.Size = new System.Drawing.Size(47, 23);
            this.rbtnExpenseYes.TabIndex = 34;
            this.rbtnExpenseYes.Text = "Yes";
            this.rbtnExpenseYes.UseVisualStyleBackColor = true;
            this.rbtnExpenseYes.CheckedChanged += new System.EventHandler(this.rbtnExpenseYes_CheckedChanged);
            // 
            // btnExpExpenseExit
            // 
            this.btnExpExpenseExit.Location = new System.Drawing.Point(752, 351);
            this.btnExpExpenseExit.Name = "btnExpExpenseExit";
            this.btnExpExpenseExit.Size = new System.Drawing.Size(75, 26);
            this.btnExpExpenseExit.TabIndex = 14;
            this.btnExpExpenseExit.Text = "Exit";
            this.btnExpExpenseExit.UseVisualStyleBackColor = true;
            this.btnExpExpenseExit.Click += new System.EventHandler(this.btnExpExpenseExit_Click);
            // 
            // lblDriverExpenseNewExpensePopUp
            // 
            this.lblDriverExpenseNewExpensePopUp.AutoSize = true;
            this.lblDriverExpenseNewExpensePopUp.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblDriverExpenseNewExpensePopUp.Location = new System.Drawing.Point(312, 5);
            this.lblDriverExpenseNewExpensePopUp.Name = "lblDriverExpenseNewExpensePopUp";
            this.lblDriverExpenseNewExpensePopUp.Size = new System.Drawing.Size(75, 30);
            this.lblDriverExpenseNewExpensePopUp.TabIndex = 33;
            this.lblDriverExpenseNewExpensePopUp.Text = "Saved";
            // 
            // cmbExpenseDepartment
            // 
            this.cmbExpenseDepartment.FormattingEnabled = true;
            this.cmbExpenseDepartment.Items.AddRange(new object[] {
            "Company Expense",
            "Dispatcher Expense",
            "Driver Expense",
            "Owner Expense",
            "Trailer Expense",
            "Truck Expense"});
            this.cmbExpenseDepartment.Location = new System.Drawing.Point(180, 65);
            this.cmbExpenseDepartment.Name = "cmbExpenseDepartment";
            this.cmbExpenseDepartment.Size = new System.Drawing.Size(207, 25);
            this.cmbExpenseDepartment.TabIndex = 0;
            this.cmbExpenseDepartment.Text = "Driver Expense";
            this.cmbExpenseDepartment.SelectedIndexChanged += new System.EventHandler(this.cmbExpenseDepartment_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(13, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 19);
            this.label1.TabIndex = 32;
            this.label1.Text = "Select Department";
            // 
            // lblExpenseKey
            // 
            this.lblExpenseKey.AutoSize = true;
            this.lblExpenseKey.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.lblExpenseKey.Location = new System.Drawing.Point(77, 363);
            this.lblExpenseKey.Name = "lblExpenseKey";
            this.lblExpenseKey.Size = new System.Drawing.Size(37, 12);
            this.lblExpenseKey.TabIndex = 31;
            this.lblExpenseKey.Text = "ExpKey";
            this.lblExpenseKey.Visible = false;
            // 
            // lblExpenseID
            // 
            this.lblExpenseID.AutoSize = true;
            this.lblExpenseID.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.lblExpenseID.Location = new System.Drawing.Point(14, 363);
            this.lblExpenseID.Name = "lblExpenseID";
            this.lblExpenseID.Size = new System.Drawing.Size(15, 12);
            this.lblExpenseID.TabIndex = 30;
            this.lblExpenseID.Text = "ID";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.label89.Location = new System.Drawing.Point(13, 5);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(213, 25);
            this.label89.TabIndex = 29;
            this.label89.Text = "Expenses Maintenance";
            // 
            // lblSuggestedValues
            // 
            this.lblSuggestedValues.AutoSize = true;
            this.lblSuggestedValues.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblSuggestedValues.Location = new System.Drawing.Point(390, 41);
            this.lblSuggestedValues.Name = "lblSuggestedValues";
            this.lblSuggestedValues.Size = new System.Drawing.Size(233, 19);
            this.lblSuggestedValues.TabIndex = 28;
            this.lblSuggestedValues.Text = "Suggestion(s) For The Description";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(13, 313);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(269, 19);
            this.label88.TabIndex = 27;
            this.label88.Text = "Is this expense to be applied to all Drivers?";
            // 
            // cmbExpExpenseIsForEveryDriver
            // 
            this.cmbExpExpenseIsForEveryDriver.Enabled = false;
            this.cmbExpExpenseIsForEveryDriver.FormattingEnabled = true;
            this.cmbExpExpenseIsForEveryDriver.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cmbExpExpenseIsForEveryDriver.Location = new System.Drawing.Point(393, 339);
            this.cmbExpExpenseIsForEveryDriver.Name = "cmbExpExpenseIsForEveryDriver";
            this.cmbExpExpenseIsForEveryDriver.Size = new System.Drawing.Size(58, 25);
            this.cmbExpExpenseIsForEveryDriver.TabIndex = 12;
            this.cmbExpExpenseIsForEveryDriver.Text = "No";
            this.cmbExpExpenseIsForEveryDriver.SelectedIndexChanged += new System.EventHandler(this.cmbExpExpenseIsForEveryDriver_SelectedIndexChanged);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(219, 287);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(58, 19);
            this.label87.TabIndex = 25;
            this.label87.Text = "Expense";
            // 
            // cmbExpExpensePaymentFrequency
            // 
            this.cmbExpExpensePaymentFrequency.Enabled = false;
            this.cmbExpExpensePaymentFrequency.FormattingEnabled = true;
            this.cmbExpExpensePaymentFrequency.Items.AddRange(new object[] {
            "Monthly"});
            this.cmbExpExpensePaymentFrequency.Location = new System.Drawing.Point(280, 284);
            this.cmbExpExpensePaymentFrequency.Name = "cmbExpExpensePaymentFrequency";
            this.cmbExpExpensePaymentFrequency.Size = new System.Drawing.Size(107, 25);
            this.cmbExpExpensePaymentFrequency.TabIndex = 11;
            this.cmbExpExpensePaymentFrequency.Text = "Monthly";
            this.cmbExpExpensePaymentFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbExpExpensePaymentFrequency_SelectedIndexChanged);
            // 
            // txtExpExpenseDueDate
            // 
            this.txtExpExpenseDueDate.Enabled = false;
            this.txtExpExpenseDueDate.Location = new System.Drawing.Point(125, 284);
            this.txtExpExpenseDueDate.Name = "txtExpExpenseDueDate";
            this.txtExpExpenseDueDate.Size = new System.Drawing.Size(92, 25);
            this.txtExpExpenseDueDate.TabIndex = 10;
            this.txtExpExpenseDueDate.Text = "Wednesday";
            this.txtExpExpenseDueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExpExpenseDueDate.Leave += new System.EventHandler(this.txtExpExpenseDueDate_Leave);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(13, 287);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(113, 19);
            this.label86.TabIndex = 22;
            this.label86.Text = "Monthly Due On";
            // 
            // dtpExpExpenseRecurringUntilDate
            // 
            this.dtpExpExpenseRecurringUntilDate.Enabled = false;
            this.dtpExpExpenseRecurringUntilDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpExpenseRecurringUntilDate.Location = new System.Drawing.Point(287, 117);
            this.dtpExpExpenseRecurringUntilDate.Name = "dtpExpExpenseRecurringUntilDate";
            this.dtpExpExpenseRecurringUntilDate.Size = new System.Drawing.Size(100, 25);
            this.dtpExpExpenseRecurringUntilDate.TabIndex = 3;
            this.dtpExpExpenseRecurringUntilDate.ValueChanged += new System.EventHandler(this.dtpExpExpenseRecurringUntilDate_ValueChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(184, 120);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(100, 19);
            this.label85.TabIndex = 20;
            this.label85.Text = "Recurring Until";
            // 
            // btnExpExpenseDelete
            // 
            this.btnExpExpenseDelete.Location = new System.Drawing.Point(488, 351);
            this.btnExpExpenseDelete.Name = "btnExpExpenseDelete";
            this.btnExpExpenseDelete.Size = new System.Drawing.Size(75, 26);
            this.btnExpExpenseDelete.TabIndex = 16;
            this.btnExpExpenseDelete.Text = "Delete";
            this.btnExpExpenseDelete.UseVisualStyleBackColor = true;
            this.btnExpExpenseDelete.Click += new System.EventHandler(this.btnExpExpenseDelete_Click);
            // 
            // btnExpExpenseClear
            // 
            this.btnExpExpenseClear.Location = new System.Drawing.Point(576, 351);
            this.btnExpExpenseClear.Name = "btnExpExpenseClear";
            this.btnExpExpenseClear.Size = new System.Drawing.Size(75, 26);
            this.btnExpExpenseClear.TabIndex = 15;
            this.btnExpExpenseClear.Text = "Clear";
            this.btnExpExpenseClear.UseVisualStyleBackColor = true;
            this.btnExpExpenseClear.Click += new System.EventHandler(this.btnExpExpenseClear_Click);
            // 
            // btnExpExpenseSave
            // 
            this.btnExpExpenseSave.Location = new System.Drawing.Point(664, 351);
            this.btnExpExpenseSave.Name = "btnExpExpenseSave";
            this.btnExpExpenseSave.Size = new System.Drawing.Size(75, 26);
            this.btnExpExpenseSave.TabIndex = 13;
            this.btnExpExpenseSave.Text = "Save";
            this.btnExpExpenseSave.UseVisualStyleBackColor = true;
            this.btnExpExpenseSave.Click += new System.EventHandler(this.btnExpExpenseSave_Click);
            // 
            // dgvExpExpenseSuggestions
            // 
            this.dgvExpExpenseSuggestions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExpExpenseSuggestions.Location = new System.Drawing.Point(393, 65);
            this.dgvExpExpenseSuggestions.Name = "dgvExpExpenseSuggestions";
            this.dgvExpExpenseSuggestions.Size = new System.Drawing.Size(435, 270);
            this.dgvExpExpenseSuggestions.TabIndex = 16;
            this.dgvExpExpenseSuggestions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvExpExpenseSuggestions_CellContentClick);
            // 
            // txtExpExpenseVendorAddress
            // 
            this.txtExpExpenseVendorAddress.Location = new System.Drawing.Point(125, 252);
            this.txtExpExpenseVendorAddress.Name = "txtExpExpenseVendorAddress";
            this.txtExpExpenseVendorAddress.Size = new System.Drawing.Size(262, 25);
            this.txtExpExpenseVendorAddress.TabIndex = 9;
            this.txtExpExpenseVendorAddress.Leave += new System.EventHandler(this.txtExpExpenseVendorAddress_Leave);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(13, 255);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(106, 19);
            this.label84.TabIndex = 14;
            this.label84.Text = "Vendor Address";
            // 
            // txtExpExpenseVendorName
            // 
            this.txtExpExpenseVendorName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.txtExpExpenseVendorName.Location = new System.Drawing.Point(125, 225);
            this.txtExpExpenseVendorName.Name = "txtExpExpenseVendorName";
            this.txtExpExpenseVendorName.Size = new System.Drawing.Size(262, 25);
            this.txtExpExpenseVendorName.TabIndex = 8;
            this.txtExpExpenseVendorName.TextChanged += new System.EventHandler(this.txtExpExpenseVendorName_TextChanged);
            this.txtExpExpenseVendorName.Enter += new System.EventHandler(this.txtExpExpenseVendorName_Enter);
            this.txtExpExpenseVendorName.Leave += new System.EventHandler(this.txtExpExpenseVendorName_Leave);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(13, 228);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(93, 19);
            this.label83.TabIndex = 12;
            this.label83.Text = "Vendor Name";
            // 
            // txtExpExpenseAccountingCode
            // 
            this.txtExpExpenseAccountingCode.Location = new System.Drawing.Point(125, 198);
            this.txtExpExpenseAccountingCode.Name = "txtExpExpenseAccountingCode";
            this.txtExpExpenseAccountingCode.Size = new System.Drawing.Size(262, 25);
            this.txtExpExpenseAccountingCode.TabIndex = 7;
            this.txtExpExpenseAccountingCode.TextChanged += new System.EventHandler(this.txtExpExpenseAccountingCode_TextChanged);
            this.txtExpExpenseAccountingCode.Enter += new System.EventHandler(this.txtExpExpenseAccountingCode_Enter);
            this.txtExpExpenseAccountingCode.Leave += new System.EventHandler(this.txtExpExpenseAccountingCode_Leave);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(13, 201);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(95, 19);
            this.label82.TabIndex = 10;
            this.label82.Text = "Account Code";
            // 
            // txtExpExpenseDescription
            // 
            this.txtExpExpenseDescription.Location = new System.Drawing.Point(125, 171);
            this.txtExpExpenseDescription.Name = "txtExpExpenseDescription";
            this.txtExpExpenseDescription.Size = new System.Drawing.Size(262, 25);
            this.txtExpExpenseDescription.TabIndex = 6;
            this.txtExpExpenseDescription.TextChanged += new System.EventHandler(this.txtExpExpenseDescription_TextChanged);
            this.txtExpExpenseDescription.Enter += new System.EventHandler(this.txtExpExpenseDescription_Enter);
            this.txtExpExpenseDescription.Leave += new System.EventHandler(this.txtExpExpenseDescription_Leave);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(13, 174);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(78, 19);
            this.label81.TabIndex = 8;
            this.label81.Text = "Description";
            // 
            // txtExpExpenseRefundableAmount
            // 
            this.txtExpExpenseRefundableAmount.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.txtExpExpenseRefundableAmount.Location = new System.Drawing.Point(287, 143);
            this.txtExpExpenseRefundableAmount.Name = "txtExpExpenseRefundableAmount";
            this.txtExpExpenseRefundableAmount.Size = new System.Drawing.Size(100, 25);
            this.txtExpExpenseRefundableAmount.TabIndex = 5;
            this.txtExpExpenseRefundableAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExpExpenseRefundableAmount.Leave += new System.EventHandler(this.txtExpExpenseRefundableAmount_Leave);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(184, 146);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(106, 19);
            this.label80.TabIndex = 6;
            this.label80.Text = "Refund Amount";
            // 
            // txtExpExpenseAmount
            // 
            this.txtExpExpenseAmount.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.txtExpExpenseAmount.Location = new System.Drawing.Point(81, 143);
            this.txtExpExpenseAmount.Name = "txtExpExpenseAmount";
            this.txtExpExpenseAmount.Size = new System.Drawing.Size(100, 25);
            this.txtExpExpenseAmount.TabIndex = 4;
            this.txtExpExpenseAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExpExpenseAmount.Leave += new System.EventHandler(this.txtExpExpenseAmount_Leave);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(13, 146);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(59, 19);
            this.label79.TabIndex = 4;
            this.label79.Text = "Amount";
            // 
            // dtpExpExpenseDate
            // 
            this.dtpExpExpenseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpExpenseDate.Location = new System.Drawing.Point(81, 117);
            this.dtpExpExpenseDate.Name = "dtpExpExpenseDate";
            this.dtpExpExpenseDate.Size = new System.Drawing.Size(100, 25);
            this.dtpExpExpenseDate.TabIndex = 2;
            this.dtpExpExpenseDate.ValueChanged += new System.EventHandler(this.dtpExpExpenseDate_ValueChanged);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(13, 120);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(38, 19);
            this.label78.TabIndex = 2;
            this.label78.Text = "Date";
            // 
            // cmbExpenseIDNumber
            // 
            this.cmbExpenseIDNumber.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cmbExpenseIDNumber.FormattingEnabled = true;
            this.cmbExpenseIDNumber.Location = new System.Drawing.Point(81, 91);
            this.cmbExpenseIDNumber.Name = "cmbExpenseIDNumber";
            this.cmbExpenseIDNumber.Size = new System.Drawing.Size(306, 25);
            this.cmbExpenseIDNumber.TabIndex = 1;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(13, 94);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(54, 19);
            this.label77.TabIndex = 0;
            this.label77.Text = "Driver#";
            // 
            // timerExpenses
            // 
            this.timerExpenses.Tick += new System.EventHandler(this.timerExpenses_Tick);
            // 
            // frmAddExpenseNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 405);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAddExpenseNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELNEBEX - Expenses";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddExpenseNew_FormClosing);
            this.Load += new System.EventHandler(this.frmAddExpenseNew_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExpExpenseSuggestions)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label lblSuggestedValues;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox cmbExpExpenseIsForEveryDriver;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.ComboBox cmbExpExpensePaymentFrequency;
        private System.Windows.Forms.TextBox txtExpExpenseDueDate;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.DateTimePicker dtpExpExpenseRecurringUntilDate;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Button btnExpExpenseDelete;
        private System.Windows.Forms.Button btnExpExpenseClear;
        private System.Windows.Forms.Button btnExpExpenseSave;
        private System.Windows.Forms.DataGridView dgvExpExpenseSuggestions;
        private System.Windows.Forms.TextBox txtExpExpenseVendorAddress;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtExpExpenseVendorName;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtExpExpenseAccountingCode;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox txtExpExpenseDescription;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtExpExpenseRefundableAmount;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtExpExpenseAmount;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.DateTimePicker dtpExpExpenseDate;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.ComboBox cmbExpenseIDNumber;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label lblExpenseID;
        private System.Windows.Forms.Label lblExpenseKey;
        private System.Windows.Forms.ComboBox cmbExpenseDepartment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDriverExpenseNewExpensePopUp;
        private System.Windows.Forms.Button btnExpExpenseExit;
        private System.Windows.Forms.RadioButton rbtnExpenseNo;
        private System.Windows.Forms.RadioButton rbtnExpenseYes;
        private System.Windows.Forms.CheckBox checkBoxRecurringExpenses;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxIgnoreSuggestions;
        private System.Windows.Forms.ComboBox cmbExpExpensePaymentWeeklyWeekDay;
        private System.Windows.Forms.Timer timerExpenses;
    }
}
