namespace SyneRex.UI
{
    partial class frmDriverTruckDeposit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDriverTruckDeposit));
            this.groupBoxDepositAccount = new System.Windows.Forms.GroupBox();
            this.cmbDepositAccountTruckDepositHolder = new System.Windows.Forms.ComboBox();
            this.label561 = new System.Windows.Forms.Label();
            this.cmbDepositAccountTruckList = new System.Windows.Forms.ComboBox();
            this.lblDepositAccountDriverNumber = new System.Windows.Forms.Label();
            this.lblDepositAccountNotYetCollected = new System.Windows.Forms.Label();
            this.cbxDepositAccountStartingBalance = new System.Windows.Forms.CheckBox();
            this.label513 = new System.Windows.Forms.Label();
            this.cbxDepositAccountRefund = new System.Windows.Forms.CheckBox();
            this.cbxDepositAccountCollect = new System.Windows.Forms.CheckBox();
            this.btnDepositAccountSave = new System.Windows.Forms.Button();
            this.txtDepositAccountAmount = new System.Windows.Forms.TextBox();
            this.mtxtDepositAccountDate = new System.Windows.Forms.MaskedTextBox();
            this.label515 = new System.Windows.Forms.Label();
            this.label514 = new System.Windows.Forms.Label();
            this.lblDepositAccountCurrent = new System.Windows.Forms.Label();
            this.label512 = new System.Windows.Forms.Label();
            this.dgvViewDepositTransactions = new System.Windows.Forms.DataGridView();
            this.groupBoxDepositAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewDepositTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDepositAccount
            // 
            this.groupBoxDepositAccount.BackColor = System.Drawing.Color.Orange;
            this.groupBoxDepositAccount.Controls.Add(this.cmbDepositAccountTruckDepositHolder);
            this.groupBoxDepositAccount.Controls.Add(this.label561);
            this.groupBoxDepositAccount.Controls.Add(this.cmbDepositAccountTruckList);
            this.groupBoxDepositAccount.Controls.Add(this.lblDepositAccountDriverNumber);
            this.groupBoxDepositAccount.Controls.Add(this.lblDepositAccountNotYetCollected);
            this.groupBoxDepositAccount.Controls.Add(this.cbxDepositAccountStartingBalance);
            this.groupBoxDepositAccount.Controls.Add(this.label513);
            this.groupBoxDepositAccount.Controls.Add(this.cbxDepositAccountRefund);
            this.groupBoxDepositAccount.Controls.Add(this.cbxDepositAccountCollect);
            this.groupBoxDepositAccount.Controls.Add(this.btnDepositAccountSave);
            this.groupBoxDepositAccount.Controls.Add(this.txtDepositAccountAmount);
            this.groupBoxDepositAccount.Controls.Add(this.mtxtDepositAccountDate);
            this.groupBoxDepositAccount.Controls.Add(this.label515);
            this.groupBoxDepositAccount.Controls.Add(this.label514);
            this.groupBoxDepositAccount.Controls.Add(this.lblDepositAccountCurrent);
            this.groupBoxDepositAccount.Controls.Add(this.label512);
            this.groupBoxDepositAccount.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDepositAccount.Location = new System.Drawing.Point(26, 27);
            this.groupBoxDepositAccount.Name = "groupBoxDepositAccount";
            this.groupBoxDepositAccount.Size = new System.Drawing.Size(336, 241);
            this.groupBoxDepositAccount.TabIndex = 449;
            this.groupBoxDepositAccount.TabStop = false;
            this.groupBoxDepositAccount.Text = "View/Add/Deduct Deposit Amounts";
            this.groupBoxDepositAccount.Visible = false;
            // 
            // cmbDepositAccountTruckDepositHolder
            // 
            this.cmbDepositAccountTruckDepositHolder.FormattingEnabled = true;
            this.cmbDepositAccountTruckDepositHolder.Location = new System.Drawing.Point(218, 104);
            this.cmbDepositAccountTruckDepositHolder.Name = "cmbDepositAccountTruckDepositHolder";
            this.cmbDepositAccountTruckDepositHolder.Size = new System.Drawing.Size(108, 25);
            this.cmbDepositAccountTruckDepositHolder.TabIndex = 429;
            this.cmbDepositAccountTruckDepositHolder.Text = "TruckDepositHolder";
            this.cmbDepositAccountTruckDepositHolder.Visible = false;
            // 
            // label561
            // 
            this.label561.AutoSize = true;
            this.label561.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label561.Location = new System.Drawing.Point(12, 109);
            this.label561.Name = "label561";
            this.label561.Size = new System.Drawing.Size(109, 19);
            this.label561.TabIndex = 428;
            this.label561.Text = "Truck Number:";
            // 
            // cmbDepositAccountTruckList
            // 
            this.cmbDepositAccountTruckList.FormattingEnabled = true;
            this.cmbDepositAccountTruckList.Location = new System.Drawing.Point(122, 106);
            this.cmbDepositAccountTruckList.Name = "cmbDepositAccountTruckList";
            this.cmbDepositAccountTruckList.Size = new System.Drawing.Size(88, 25);
            this.cmbDepositAccountTruckList.TabIndex = 427;
            this.cmbDepositAccountTruckList.SelectedIndexChanged += new System.EventHandler(this.cmbDepositAccountTruckList_SelectedIndexChanged);
            // 
            // lblDepositAccountDriverNumber
            // 
            this.lblDepositAccountDriverNumber.AutoSize = true;
            this.lblDepositAccountDriverNumber.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepositAccountDriverNumber.Location = new System.Drawing.Point(193, 178);
            this.lblDepositAccountDriverNumber.Name = "lblDepositAccountDriverNumber";
            this.lblDepositAccountDriverNumber.Size = new System.Drawing.Size(50, 13);
            this.lblDepositAccountDriverNumber.TabIndex = 426;
            this.lblDepositAccountDriverNumber.Text = "label519";
            // 
            // lblDepositAccountNotYetCollected
            // 
            this.lblDepositAccountNotYetCollected.AutoSize = true;
            this.lblDepositAccountNotYetCollected.BackColor = System.Drawing.Color.LightGreen;
            this.lblDepositAccountNotYetCollected.Font = new System.Drawing.Font("Segoe UI", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepositAccountNotYetCollected.Location = new System.Drawing.Point(212, 55);
            this.lblDepositAccountNotYetCollected.Name = "lblDepositAccountNotYetCollected";
            this.lblDepositAccountNotYetCollected.Size = new System.Drawing.Size(120, 19);
            this.lblDepositAccountNotYetCollected.TabIndex = 425;
            this.lblDepositAccountNotYetCollected.Text = "Not Yet Collected";
            // 
            // cbxDepositAccountStartingBalance
            // 
            this.cbxDepositAccountStartingBalance.AutoSize = true;
            this.cbxDepositAccountStartingBalance.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDepositAccountStartingBalance.Location = new System.Drawing.Point(15, 161);
            this.cbxDepositAccountStartingBalance.Name = "cbxDepositAccountStartingBalance";
            this.cbxDepositAccountStartingBalance.Size = new System.Drawing.Size(259, 19);
            this.cbxDepositAccountStartingBalance.TabIndex = 424;
            this.cbxDepositAccountStartingBalance.Text = "Click To Enter Starting/Adjusting Amount";
            this.cbxDepositAccountStartingBalance.UseVisualStyleBackColor = true;
            // 
            // label513
            // 
            this.label513.AutoSize = true;
            this.label513.BackColor = System.Drawing.Color.Yellow;
            this.label513.Font = new System.Drawing.Font("Segoe UI", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label513.Location = new System.Drawing.Point(11, 189);
            this.label513.Name = "label513";
            this.label513.Size = new System.Drawing.Size(174, 38);
            this.label513.TabIndex = 423;
            this.label513.Text = "Funds Collected/Refunded\r\nvia the Driver Settlement";
            // 
            // cbxDepositAccountRefund
            // 
            this.cbxDepositAccountRefund.AutoSize = true;
            this.cbxDepositAccountRefund.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDepositAccountRefund.Location = new System.Drawing.Point(177, 140);
            this.cbxDepositAccountRefund.Name = "cbxDepositAccountRefund";
            this.cbxDepositAccountRefund.Size = new System.Drawing.Size(115, 19);
            this.cbxDepositAccountRefund.TabIndex = 422;
            this.cbxDepositAccountRefund.Text = "Click To Refund";
            this.cbxDepositAccountRefund.UseVisualStyleBackColor = true;
            // 
            // cbxDepositAccountCollect
            // 
            this.cbxDepositAccountCollect.AutoSize = true;
            this.cbxDepositAccountCollect.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDepositAccountCollect.Location = new System.Drawing.Point(15, 140);
            this.cbxDepositAccountCollect.Name = "cbxDepositAccountCollect";
            this.cbxDepositAccountCollect.Size = new System.Drawing.Size(115, 19);
            this.cbxDepositAccountCollect.TabIndex = 421;
            this.cbxDepositAccountCollect.Text = "Click To Collect";
            this.cbxDepositAccountCollect.UseVisualStyleBackColor = true;
            // 
            // btnDepositAccountSave
            // 
            this.btnDepositAccountSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDepositAccountSave.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDepositAccountSave.Location = new System.Drawing.Point(191, 191);
            this.btnDepositAccountSave.Name = "btnDepositAccountSave";
            this.btnDepositAccountSave.Size = new System.Drawing.Size(140, 36);
            this.btnDepositAccountSave.TabIndex = 90;
            this.btnDepositAccountSave.Text = "Save Deposit Info";
            this.btnDepositAccountSave.UseVisualStyleBackColor = false;
            this.btnDepositAccountSave.Click += new System.EventHandler(this.btnDepositAccountSave_Click);
            // 
            // txtDepositAccountAmount
            // 
            this.txtDepositAccountAmount.BackColor = System.Drawing.SystemColors.Info;
            this.txtDepositAccountAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDepositAccountAmount.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDepositAccountAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepositAccountAmount.Location = new System.Drawing.Point(122, 79);
            this.txtDepositAccountAmount.Name = "txtDepositAccountAmount";
            this.txtDepositAccountAmount.Size = new System.Drawing.Size(88, 25);
            this.txtDepositAccountAmount.TabIndex = 89;
            this.txtDepositAccountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDepositAccountAmount.Leave += new System.EventHandler(this.txtDepositAccountAmount_Leave);
            // 
            // mtxtDepositAccountDate
            // 
            this.mtxtDepositAccountDate.BackColor = System.Drawing.SystemColors.Info;
            this.mtxtDepositAccountDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDepositAccountDate.Location = new System.Drawing.Point(122, 53);
            this.mtxtDepositAccountDate.Mask = "00/00/0000";
            this.mtxtDepositAccountDate.Name = "mtxtDepositAccountDate";
            this.mtxtDepositAccountDate.Size = new System.Drawing.Size(88, 25);
            this.mtxtDepositAccountDate.TabIndex = 88;
            this.mtxtDepositAccountDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDepositAccountDate.ValidatingType = typeof(System.DateTime);
            this.mtxtDepositAccountDate.Leave += new System.EventHandler(this.mtxtDepositAccountDate_Leave);
            // 
            // label515
            // 
            this.label515.AutoSize = true;
            this.label515.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label515.Location = new System.Drawing.Point(12, 56);
            this.label515.Name = "label515";
            this.label515.Size = new System.Drawing.Size(82, 19);
            this.label515.TabIndex = 0;
            this.label515.Text = "Enter Date:";
            // 
            // label514
            // 
            this.label514.AutoSize = true;
            this.label514.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label514.Location = new System.Drawing.Point(12, 82);
            this.label514.Name = "label514";
            this.label514.Size = new System.Drawing.Size(104, 19);
            this.label514.TabIndex = 0;
            this.label514.Text = "Enter Amount:";
            // 
            // lblDepositAccountCurrent
            // 
            this.lblDepositAccountCurrent.AutoSize = true;
            this.lblDepositAccountCurrent.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepositAccountCurrent.Location = new System.Drawing.Point(209, 25);
            this.lblDepositAccountCurrent.Name = "lblDepositAccountCurrent";
            this.lblDepositAccountCurrent.Size = new System.Drawing.Size(137, 21);
            this.lblDepositAccountCurrent.TabIndex = 0;
            this.lblDepositAccountCurrent.Text = "Deposit Balance:";
            // 
            // label512
            // 
            this.label512.AutoSize = true;
            this.label512.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label512.Location = new System.Drawing.Point(11, 25);
            this.label512.Name = "label512";
            this.label512.Size = new System.Drawing.Size(198, 21);
            this.label512.TabIndex = 0;
            this.label512.Text = "Current Deposit Balance:";
            // 
            // dgvViewDepositTransactions
            // 
            this.dgvViewDepositTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvViewDepositTransactions.Location = new System.Drawing.Point(26, 274);
            this.dgvViewDepositTransactions.Name = "dgvViewDepositTransactions";
            this.dgvViewDepositTransactions.Size = new System.Drawing.Size(610, 150);
            this.dgvViewDepositTransactions.TabIndex = 450;
            this.dgvViewDepositTransactions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvViewDepositTransactions_CellContentClick);
            // 
            // frmDriverTruckDeposit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 453);
            this.Controls.Add(this.dgvViewDepositTransactions);
            this.Controls.Add(this.groupBoxDepositAccount);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDriverTruckDeposit";
            this.Text = "Truck Or Driver Deposits";
            this.groupBoxDepositAccount.ResumeLayout(false);
            this.groupBoxDepositAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewDepositTransactions)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxDepositAccount;
        private System.Windows.Forms.ComboBox cmbDepositAccountTruckDepositHolder;
        private System.Windows.Forms.Label label561;
        private System.Windows.Forms.ComboBox cmbDepositAccountTruckList;
        private System.Windows.Forms.Label lblDepositAccountDriverNumber;
        private System.Windows.Forms.Label lblDepositAccountNotYetCollected;
        private System.Windows.Forms.CheckBox cbxDepositAccountStartingBalance;
        private System.Windows.Forms.Label label513;
        private System.Windows.Forms.CheckBox cbxDepositAccountRefund;
        private System.Windows.Forms.CheckBox cbxDepositAccountCollect;
        private System.Windows.Forms.Button btnDepositAccountSave;
        private System.Windows.Forms.TextBox txtDepositAccountAmount;
        private System.Windows.Forms.MaskedTextBox mtxtDepositAccountDate;
        private System.Windows.Forms.Label label515;
        private System.Windows.Forms.Label label514;
        private System.Windows.Forms.Label lblDepositAccountCurrent;
        private System.Windows.Forms.Label label512;
        private System.Windows.Forms.DataGridView dgvViewDepositTransactions;
    }
}
