namespace SyneRex.UI
{
    partial class frmAssignFuelCards
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxAssignCards;
        private System.Windows.Forms.DataGridView dgvAssignFuelCards;
        private System.Windows.Forms.ComboBox cmbMC;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblAssignmentHeader;
        private System.Windows.Forms.Button btnSaveAssignments;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblotherCardInfo;
        private System.Windows.Forms.Label lblAssignmentUnSettled;
        private System.Windows.Forms.Label lblAssignmentUnAssigned;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCardSearch;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnCardSearch;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignFuelCards));
            this.groupBoxAssignCards = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAssignmentUnSettled = new System.Windows.Forms.Label();
            this.lblAssignmentUnAssigned = new System.Windows.Forms.Label();
            this.lblotherCardInfo = new System.Windows.Forms.Label();
            this.dgvAssignFuelCards = new System.Windows.Forms.DataGridView();
            this.cmbMC = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblAssignmentHeader = new System.Windows.Forms.Label();
            this.btnSaveAssignments = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelCardSearch = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCardSearch = new System.Windows.Forms.Button();
            this.groupBoxAssignCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssignFuelCards)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAssignCards
            // 
            this.groupBoxAssignCards.Controls.Add(this.label1);
            this.groupBoxAssignCards.Controls.Add(this.lblAssignmentUnSettled);
            this.groupBoxAssignCards.Controls.Add(this.lblAssignmentUnAssigned);
            this.groupBoxAssignCards.Controls.Add(this.lblotherCardInfo);
            this.groupBoxAssignCards.Controls.Add(this.dgvAssignFuelCards);
            this.groupBoxAssignCards.Controls.Add(this.cmbMC);
            this.groupBoxAssignCards.Controls.Add(this.button1);
            this.groupBoxAssignCards.Controls.Add(this.lblAssignmentHeader);
            this.groupBoxAssignCards.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.groupBoxAssignCards.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAssignCards.Name = "groupBoxAssignCards";
            this.groupBoxAssignCards.Size = new System.Drawing.Size(1066, 700);
            this.groupBoxAssignCards.TabIndex = 12;
            this.groupBoxAssignCards.TabStop = false;
            this.groupBoxAssignCards.Text = "Assign Fuel Card To Driver";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(333, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 25);
            this.label1.TabIndex = 12;
            this.label1.Text = "MC:";
            this.label1.Visible = false;
            // 
            // lblAssignmentUnSettled
            // 
            this.lblAssignmentUnSettled.AutoSize = true;
            this.lblAssignmentUnSettled.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblAssignmentUnSettled.Location = new System.Drawing.Point(750, 26);
            this.lblAssignmentUnSettled.Name = "lblAssignmentUnSettled";
            this.lblAssignmentUnSettled.Size = new System.Drawing.Size(100, 25);
            this.lblAssignmentUnSettled.TabIndex = 11;
            this.lblAssignmentUnSettled.Text = "UnSettled";
            // 
            // lblAssignmentUnAssigned
            // 
            this.lblAssignmentUnAssigned.AutoSize = true;
            this.lblAssignmentUnAssigned.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblAssignmentUnAssigned.Location = new System.Drawing.Point(474, 28);
            this.lblAssignmentUnAssigned.Name = "lblAssignmentUnAssigned";
            this.lblAssignmentUnAssigned.Size = new System.Drawing.Size(118, 25);
            this.lblAssignmentUnAssigned.TabIndex = 10;
            this.lblAssignmentUnAssigned.Text = "UnAssigned";
            // 
            // lblotherCardInfo
            // 
            this.lblotherCardInfo.AutoSize = true;
            this.lblotherCardInfo.Location = new System.Drawing.Point(275, 275);
            this.lblotherCardInfo.Name = "lblotherCardInfo";
            this.lblotherCardInfo.Size = new System.Drawing.Size(127, 21);
            this.lblotherCardInfo.TabIndex = 9;
            this.lblotherCardInfo.Text = "lblOtherCardInfo";
            this.lblotherCardInfo.Click += new System.EventHandler(this.lblotherCardInfo_Click);
            // 
            // dgvAssignFuelCards
            // 
            this.dgvAssignFuelCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssignFuelCards.Location = new System.Drawing.Point(6, 61);
            this.dgvAssignFuelCards.Name = "dgvAssignFuelCards";
            this.dgvAssignFuelCards.Size = new System.Drawing.Size(1054, 633);
            this.dgvAssignFuelCards.TabIndex = 8;
            this.dgvAssignFuelCards.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAssignFuelCards_CellContentClick);
            this.dgvAssignFuelCards.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAssignFuelCards_CellEndEdit);
            // 
            // cmbMC
            // 
            this.cmbMC.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.cmbMC.FormattingEnabled = true;
            this.cmbMC.Items.AddRange(new object[] {
            "Fuel Cards",
            "Fuel Transactions",
            "Factoring Receipts",
            "Broker Receipts"});
            this.cmbMC.Location = new System.Drawing.Point(381, 26);
            this.cmbMC.Name = "cmbMC";
            this.cmbMC.Size = new System.Drawing.Size(87, 29);
            this.cmbMC.TabIndex = 0;
            this.cmbMC.Text = "123456";
            this.cmbMC.Visible = false;
            this.cmbMC.Leave += new System.EventHandler(this.cmbMC_Leave);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(886, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(174, 29);
            this.button1.TabIndex = 3;
            this.button1.Text = "Upload Spreadsheet";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // lblAssignmentHeader
            // 
            this.lblAssignmentHeader.AutoSize = true;
            this.lblAssignmentHeader.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblAssignmentHeader.Location = new System.Drawing.Point(5, 25);
            this.lblAssignmentHeader.Name = "lblAssignmentHeader";
            this.lblAssignmentHeader.Size = new System.Drawing.Size(177, 25);
            this.lblAssignmentHeader.TabIndex = 4;
            this.lblAssignmentHeader.Text = "Select Department";
            // 
            // btnSaveAssignments
            // 
            this.btnSaveAssignments.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnSaveAssignments.Location = new System.Drawing.Point(832, 718);
            this.btnSaveAssignments.Name = "btnSaveAssignments";
            this.btnSaveAssignments.Size = new System.Drawing.Size(174, 29);
            this.btnSaveAssignments.TabIndex = 9;
            this.btnSaveAssignments.Text = "Save Assignments";
            this.btnSaveAssignments.UseVisualStyleBackColor = true;
            this.btnSaveAssignments.Click += new System.EventHandler(this.btnSaveAssignments_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(1012, 718);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 29);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelCardSearch
            // 
            this.labelCardSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCardSearch.AutoSize = true;
            this.labelCardSearch.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCardSearch.Location = new System.Drawing.Point(11, 722);
            this.labelCardSearch.Name = "labelCardSearch";
            this.labelCardSearch.Size = new System.Drawing.Size(140, 15);
            this.labelCardSearch.TabIndex = 13;
            this.labelCardSearch.Text = "Search For Card Number:";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBox1.Location = new System.Drawing.Point(149, 718);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(91, 23);
            this.textBox1.TabIndex = 14;
            // 
            // btnCardSearch
            // 
            this.btnCardSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCardSearch.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCardSearch.Location = new System.Drawing.Point(246, 718);
            this.btnCardSearch.Name = "btnCardSearch";
            this.btnCardSearch.Size = new System.Drawing.Size(75, 23);
            this.btnCardSearch.TabIndex = 15;
            this.btnCardSearch.Text = "Search";
            this.btnCardSearch.UseVisualStyleBackColor = true;
            this.btnCardSearch.Click += new System.EventHandler(this.btnCardSearch_Click);
            // 
            // frmAssignFuelCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 756);
            this.Controls.Add(this.btnCardSearch);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelCardSearch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSaveAssignments);
            this.Controls.Add(this.groupBoxAssignCards);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAssignFuelCards";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assign Fuel Cards";
            this.Load += new System.EventHandler(this.frmAssignFuelCards_Load);
            this.groupBoxAssignCards.ResumeLayout(false);
            this.groupBoxAssignCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssignFuelCards)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
