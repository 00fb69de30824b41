namespace SyneRex.UI
{
    partial class frmAccounts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccounts));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvChartExpenseHolderr = new System.Windows.Forms.DataGridView();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.txtExpenseSearch = new System.Windows.Forms.TextBox();
            this.txtChartSearch = new System.Windows.Forms.TextBox();
            this.dgvChartOfAccHolderr = new System.Windows.Forms.DataGridView();
            this.btnUpdateChartingExpenses = new System.Windows.Forms.Button();
            this.btnGetChartExpenses = new System.Windows.Forms.Button();
            this.dtpChartEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpChartStart = new System.Windows.Forms.DateTimePicker();
            this.dgvChartOfAccDisplay = new System.Windows.Forms.DataGridView();
            this.dgvChartOfAccAssign = new System.Windows.Forms.DataGridView();
            this.btnSaveAsExcel = new System.Windows.Forms.Button();
            this.btnGetDriverSettledChartOfAccountsFormatted = new System.Windows.Forms.Button();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timerAccounts = new System.Windows.Forms.Timer(this.components);
            this.cmbChartSelectExpenseGroup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvDraftIncomeStatement = new System.Windows.Forms.DataGridView();
            this.dgvIncomeStatementDrillDown = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnGetDraftIncomeStatement = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dgvIncomeStatementDetail = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartExpenseHolderr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccHolderr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDraftIncomeStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncomeStatementDrillDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncomeStatementDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1444, 1020);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cmbChartSelectExpenseGroup);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.dgvChartExpenseHolderr);
            this.tabPage1.Controls.Add(this.label73);
            this.tabPage1.Controls.Add(this.label72);
            this.tabPage1.Controls.Add(this.txtExpenseSearch);
            this.tabPage1.Controls.Add(this.txtChartSearch);
            this.tabPage1.Controls.Add(this.dgvChartOfAccHolderr);
            this.tabPage1.Controls.Add(this.btnUpdateChartingExpenses);
            this.tabPage1.Controls.Add(this.btnGetChartExpenses);
            this.tabPage1.Controls.Add(this.dtpChartEnd);
            this.tabPage1.Controls.Add(this.dtpChartStart);
            this.tabPage1.Controls.Add(this.dgvChartOfAccDisplay);
            this.tabPage1.Controls.Add(this.dgvChartOfAccAssign);
            this.tabPage1.Controls.Add(this.btnSaveAsExcel);
            this.tabPage1.Controls.Add(this.btnGetDriverSettledChartOfAccountsFormatted);
            this.tabPage1.Controls.Add(this.dataGridView5);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1436, 990);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Driver Accounts   ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvIncomeStatementDetail);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.btnGetDraftIncomeStatement);
            this.tabPage2.Controls.Add(this.dateTimePicker1);
            this.tabPage2.Controls.Add(this.dateTimePicker2);
            this.tabPage2.Controls.Add(this.dgvIncomeStatementDrillDown);
            this.tabPage2.Controls.Add(this.dgvDraftIncomeStatement);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1436, 990);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Future Use   ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvChartExpenseHolderr
            // 
            this.dgvChartExpenseHolderr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChartExpenseHolderr.Location = new System.Drawing.Point(6, 485);
            this.dgvChartExpenseHolderr.Name = "dgvChartExpenseHolderr";
            this.dgvChartExpenseHolderr.Size = new System.Drawing.Size(240, 150);
            this.dgvChartExpenseHolderr.TabIndex = 24;
            this.dgvChartExpenseHolderr.Visible = false;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(519, 436);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(111, 19);
            this.label73.TabIndex = 22;
            this.label73.Text = "Search Expenses:";
            this.label73.Visible = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(920, 436);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(88, 19);
            this.label72.TabIndex = 23;
            this.label72.Text = "Search Code:";
            this.label72.Visible = false;
            // 
            // txtExpenseSearch
            // 
            this.txtExpenseSearch.Location = new System.Drawing.Point(636, 433);
            this.txtExpenseSearch.Name = "txtExpenseSearch";
            this.txtExpenseSearch.Size = new System.Drawing.Size(254, 25);
            this.txtExpenseSearch.TabIndex = 20;
            this.txtExpenseSearch.Visible = false;
            this.txtExpenseSearch.TextChanged += new System.EventHandler(this.txtExpenseSearch_TextChanged);
            // 
            // txtChartSearch
            // 
            this.txtChartSearch.Location = new System.Drawing.Point(1014, 433);
            this.txtChartSearch.Name = "txtChartSearch";
            this.txtChartSearch.Size = new System.Drawing.Size(281, 25);
            this.txtChartSearch.TabIndex = 21;
            this.txtChartSearch.Visible = false;
            this.txtChartSearch.TextChanged += new System.EventHandler(this.txtChartSearch_TextChanged);
            // 
            // dgvChartOfAccHolderr
            // 
            this.dgvChartOfAccHolderr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChartOfAccHolderr.Location = new System.Drawing.Point(1124, 478);
            this.dgvChartOfAccHolderr.Name = "dgvChartOfAccHolderr";
            this.dgvChartOfAccHolderr.Size = new System.Drawing.Size(240, 150);
            this.dgvChartOfAccHolderr.TabIndex = 19;
            this.dgvChartOfAccHolderr.Visible = false;
            // 
            // btnUpdateChartingExpenses
            // 
            this.btnUpdateChartingExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateChartingExpenses.Location = new System.Drawing.Point(748, 939);
            this.btnUpdateChartingExpenses.Name = "btnUpdateChartingExpenses";
            this.btnUpdateChartingExpenses.Size = new System.Drawing.Size(142, 29);
            this.btnUpdateChartingExpenses.TabIndex = 17;
            this.btnUpdateChartingExpenses.Text = "Update Charting Expenses";
            this.btnUpdateChartingExpenses.UseVisualStyleBackColor = true;
            this.btnUpdateChartingExpenses.Visible = false;
            this.btnUpdateChartingExpenses.Click += new System.EventHandler(this.btnUpdateChartingExpenses_Click);
            // 
            // btnGetChartExpenses
            // 
            this.btnGetChartExpenses.Location = new System.Drawing.Point(395, 431);
            this.btnGetChartExpenses.Name = "btnGetChartExpenses";
            this.btnGetChartExpenses.Size = new System.Drawing.Size(122, 29);
            this.btnGetChartExpenses.TabIndex = 18;
            this.btnGetChartExpenses.Text = "Get Expenses";
            this.btnGetChartExpenses.UseVisualStyleBackColor = true;
            this.btnGetChartExpenses.Click += new System.EventHandler(this.btnGetChartExpenses_Click);
            // 
            // dtpChartEnd
            // 
            this.dtpChartEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpChartEnd.Location = new System.Drawing.Point(212, 433);
            this.dtpChartEnd.Name = "dtpChartEnd";
            this.dtpChartEnd.Size = new System.Drawing.Size(102, 25);
            this.dtpChartEnd.TabIndex = 15;
            // 
            // dtpChartStart
            // 
            this.dtpChartStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpChartStart.Location = new System.Drawing.Point(72, 433);
            this.dtpChartStart.Name = "dtpChartStart";
            this.dtpChartStart.Size = new System.Drawing.Size(102, 25);
            this.dtpChartStart.TabIndex = 16;
            // 
            // dgvChartOfAccDisplay
            // 
            this.dgvChartOfAccDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvChartOfAccDisplay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChartOfAccDisplay.Location = new System.Drawing.Point(911, 465);
            this.dgvChartOfAccDisplay.Name = "dgvChartOfAccDisplay";
            this.dgvChartOfAccDisplay.Size = new System.Drawing.Size(481, 458);
            this.dgvChartOfAccDisplay.TabIndex = 13;
            this.dgvChartOfAccDisplay.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChartOfAccDisplay_CellContentClick);
            // 
            // dgvChartOfAccAssign
            // 
            this.dgvChartOfAccAssign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvChartOfAccAssign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChartOfAccAssign.Location = new System.Drawing.Point(23, 465);
            this.dgvChartOfAccAssign.Name = "dgvChartOfAccAssign";
            this.dgvChartOfAccAssign.Size = new System.Drawing.Size(867, 458);
            this.dgvChartOfAccAssign.TabIndex = 14;
            this.dgvChartOfAccAssign.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChartOfAccAssign_CellEndEdit);
            // 
            // btnSaveAsExcel
            // 
            this.btnSaveAsExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAsExcel.Location = new System.Drawing.Point(1304, 383);
            this.btnSaveAsExcel.Name = "btnSaveAsExcel";
            this.btnSaveAsExcel.Size = new System.Drawing.Size(108, 29);
            this.btnSaveAsExcel.TabIndex = 11;
            this.btnSaveAsExcel.Text = "Save As Excel";
            this.btnSaveAsExcel.UseVisualStyleBackColor = true;
            this.btnSaveAsExcel.Click += new System.EventHandler(this.btnSaveAsExcel_Click);
            // 
            // btnGetDriverSettledChartOfAccountsFormatted
            // 
            this.btnGetDriverSettledChartOfAccountsFormatted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetDriverSettledChartOfAccountsFormatted.Location = new System.Drawing.Point(1091, 383);
            this.btnGetDriverSettledChartOfAccountsFormatted.Name = "btnGetDriverSettledChartOfAccountsFormatted";
            this.btnGetDriverSettledChartOfAccountsFormatted.Size = new System.Drawing.Size(207, 29);
            this.btnGetDriverSettledChartOfAccountsFormatted.TabIndex = 12;
            this.btnGetDriverSettledChartOfAccountsFormatted.Text = "Driver Settlements Charted";
            this.btnGetDriverSettledChartOfAccountsFormatted.UseVisualStyleBackColor = true;
            this.btnGetDriverSettledChartOfAccountsFormatted.Click += new System.EventHandler(this.btnGetDriverSettledChartOfAccountsFormatted_Click);
            // 
            // dataGridView5
            // 
            this.dataGridView5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Location = new System.Drawing.Point(23, 38);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(1389, 339);
            this.dataGridView5.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 436);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 19);
            this.label1.TabIndex = 25;
            this.label1.Text = "From:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 436);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 19);
            this.label2.TabIndex = 26;
            this.label2.Text = "To:";
            // 
            // timerAccounts
            // 
            this.timerAccounts.Tick += new System.EventHandler(this.timerAccounts_Tick);
            // 
            // cmbChartSelectExpenseGroup
            // 
            this.cmbChartSelectExpenseGroup.FormattingEnabled = true;
            this.cmbChartSelectExpenseGroup.Items.AddRange(new object[] {
            "Bank",
            "Checks",
            "Drivers",
            "Office"});
            this.cmbChartSelectExpenseGroup.Location = new System.Drawing.Point(172, 387);
            this.cmbChartSelectExpenseGroup.Name = "cmbChartSelectExpenseGroup";
            this.cmbChartSelectExpenseGroup.Size = new System.Drawing.Size(142, 25);
            this.cmbChartSelectExpenseGroup.TabIndex = 27;
            this.cmbChartSelectExpenseGroup.Text = "Drivers";
            this.cmbChartSelectExpenseGroup.SelectedIndexChanged += new System.EventHandler(this.cmbChartSelectExpenseGroup_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 389);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 19);
            this.label3.TabIndex = 28;
            this.label3.Text = "Select Expense Group:";
            // 
            // dgvDraftIncomeStatement
            // 
            this.dgvDraftIncomeStatement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvDraftIncomeStatement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDraftIncomeStatement.Location = new System.Drawing.Point(16, 52);
            this.dgvDraftIncomeStatement.Name = "dgvDraftIncomeStatement";
            this.dgvDraftIncomeStatement.Size = new System.Drawing.Size(708, 913);
            this.dgvDraftIncomeStatement.TabIndex = 15;
            this.dgvDraftIncomeStatement.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDraftIncomeStatement_CellContentClick);
            // 
            // dgvIncomeStatementDrillDown
            // 
            this.dgvIncomeStatementDrillDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvIncomeStatementDrillDown.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIncomeStatementDrillDown.Location = new System.Drawing.Point(747, 52);
            this.dgvIncomeStatementDrillDown.Name = "dgvIncomeStatementDrillDown";
            this.dgvIncomeStatementDrillDown.Size = new System.Drawing.Size(486, 744);
            this.dgvIncomeStatementDrillDown.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(179, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 19);
            this.label4.TabIndex = 31;
            this.label4.Text = "To:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 19);
            this.label5.TabIndex = 30;
            this.label5.Text = "From:";
            // 
            // btnGetDraftIncomeStatement
            // 
            this.btnGetDraftIncomeStatement.Location = new System.Drawing.Point(394, 17);
            this.btnGetDraftIncomeStatement.Name = "btnGetDraftIncomeStatement";
            this.btnGetDraftIncomeStatement.Size = new System.Drawing.Size(221, 29);
            this.btnGetDraftIncomeStatement.TabIndex = 29;
            this.btnGetDraftIncomeStatement.Text = "Get Draft Income Statement";
            this.btnGetDraftIncomeStatement.UseVisualStyleBackColor = true;
            this.btnGetDraftIncomeStatement.Click += new System.EventHandler(this.btnGetDraftIncomeStatement_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(211, 19);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(102, 25);
            this.dateTimePicker1.TabIndex = 27;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(71, 19);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(102, 25);
            this.dateTimePicker2.TabIndex = 28;
            // 
            // dgvIncomeStatementDetail
            // 
            this.dgvIncomeStatementDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIncomeStatementDetail.Location = new System.Drawing.Point(747, 802);
            this.dgvIncomeStatementDetail.Name = "dgvIncomeStatementDetail";
            this.dgvIncomeStatementDetail.Size = new System.Drawing.Size(240, 150);
            this.dgvIncomeStatementDetail.TabIndex = 32;
            // 
            // frmAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1468, 1079);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccounts";
            this.Text = "ELNEBEX - Accounts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmAccounts_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartExpenseHolderr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccHolderr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartOfAccAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDraftIncomeStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncomeStatementDrillDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncomeStatementDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvChartExpenseHolderr;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtExpenseSearch;
        private System.Windows.Forms.TextBox txtChartSearch;
        private System.Windows.Forms.DataGridView dgvChartOfAccHolderr;
        private System.Windows.Forms.Button btnUpdateChartingExpenses;
        private System.Windows.Forms.Button btnGetChartExpenses;
        private System.Windows.Forms.DateTimePicker dtpChartEnd;
        private System.Windows.Forms.DateTimePicker dtpChartStart;
        private System.Windows.Forms.DataGridView dgvChartOfAccDisplay;
        private System.Windows.Forms.DataGridView dgvChartOfAccAssign;
        private System.Windows.Forms.Button btnSaveAsExcel;
        private System.Windows.Forms.Button btnGetDriverSettledChartOfAccountsFormatted;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerAccounts;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbChartSelectExpenseGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnGetDraftIncomeStatement;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DataGridView dgvIncomeStatementDrillDown;
        private System.Windows.Forms.DataGridView dgvDraftIncomeStatement;
        private System.Windows.Forms.DataGridView dgvIncomeStatementDetail;
    }
}
