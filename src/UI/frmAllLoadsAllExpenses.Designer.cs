namespace SyneRex.UI
{
    partial class frmAllLoadsAllExpenses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllLoadsAllExpenses));
            this.panelDriverExpenseAllLoads = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Data = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Amount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Count = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Info = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.dgvDriverExpenseAllLoads = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.dgvDriverExpenseAllExpenses = new System.Windows.Forms.DataGridView();
            this.btnDriverExpenseMarkAsNotSettled = new System.Windows.Forms.Button();
            this.btnDriverExpenseMarkAsSettled = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDriverExpenseDriverName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.lblDriverExpensesActiveInActiveIndicator = new System.Windows.Forms.Label();
            this.cmbDriverExpensesHolder = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSelectLoadsOrExpenses = new System.Windows.Forms.ComboBox();
            this.panelDriverExpenseAllLoads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenseAllLoads)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenseAllExpenses)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDriverExpenseAllLoads
            // 
            this.panelDriverExpenseAllLoads.BackColor = System.Drawing.Color.SteelBlue;
            this.panelDriverExpenseAllLoads.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDriverExpenseAllLoads.Controls.Add(this.listView1);
            this.panelDriverExpenseAllLoads.Controls.Add(this.dgvDriverExpenseAllLoads);
            this.panelDriverExpenseAllLoads.Location = new System.Drawing.Point(12, 59);
            this.panelDriverExpenseAllLoads.Name = "panelDriverExpenseAllLoads";
            this.panelDriverExpenseAllLoads.Size = new System.Drawing.Size(1214, 384);
            this.panelDriverExpenseAllLoads.TabIndex = 37;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Data,
            this.Amount,
            this.Count,
            this.Info});
            this.listView1.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(39, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1128, 66);
            this.listView1.TabIndex = 18;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Data
            // 
            this.Data.Text = "Data";
            this.Data.Width = 80;
            // 
            // Amount
            // 
            this.Amount.Text = "Amount";
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Amount.Width = 70;
            // 
            // Count
            // 
            this.Count.Text = "Count";
            this.Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Count.Width = 70;
            // 
            // Info
            // 
            this.Info.Text = "Info";
            this.Info.Width = 331;
            // 
            // dgvDriverExpenseAllLoads
            // 
            this.dgvDriverExpenseAllLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverExpenseAllLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverExpenseAllLoads.Location = new System.Drawing.Point(3, 75);
            this.dgvDriverExpenseAllLoads.Name = "dgvDriverExpenseAllLoads";
            this.dgvDriverExpenseAllLoads.Size = new System.Drawing.Size(1204, 302);
            this.dgvDriverExpenseAllLoads.TabIndex = 0;
            this.dgvDriverExpenseAllLoads.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverExpenseAllLoads_CellContentClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.listView2);
            this.panel1.Controls.Add(this.dgvDriverExpenseAllExpenses);
            this.panel1.Location = new System.Drawing.Point(12, 449);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1214, 356);
            this.panel1.TabIndex = 38;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView2.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(39, 3);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(1128, 66);
            this.listView2.TabIndex = 18;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Data";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Amount";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Count";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Info";
            this.columnHeader4.Width = 331;
            // 
            // dgvDriverExpenseAllExpenses
            // 
            this.dgvDriverExpenseAllExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverExpenseAllExpenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverExpenseAllExpenses.Location = new System.Drawing.Point(3, 75);
            this.dgvDriverExpenseAllExpenses.Name = "dgvDriverExpenseAllExpenses";
            this.dgvDriverExpenseAllExpenses.Size = new System.Drawing.Size(1204, 274);
            this.dgvDriverExpenseAllExpenses.TabIndex = 0;
            this.dgvDriverExpenseAllExpenses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverExpenseAllExpenses_CellContentClick);
            // 
            // btnDriverExpenseMarkAsNotSettled
            // 
            this.btnDriverExpenseMarkAsNotSettled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDriverExpenseMarkAsNotSettled.BackColor = System.Drawing.Color.Navy;
            this.btnDriverExpenseMarkAsNotSettled.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDriverExpenseMarkAsNotSettled.ForeColor = System.Drawing.Color.White;
            this.btnDriverExpenseMarkAsNotSettled.Location = new System.Drawing.Point(712, 835);
            this.btnDriverExpenseMarkAsNotSettled.Name = "btnDriverExpenseMarkAsNotSettled";
            this.btnDriverExpenseMarkAsNotSettled.Size = new System.Drawing.Size(144, 27);
            this.btnDriverExpenseMarkAsNotSettled.TabIndex = 40;
            this.btnDriverExpenseMarkAsNotSettled.Text = "Mark As Not Settled";
            this.btnDriverExpenseMarkAsNotSettled.UseVisualStyleBackColor = false;
            this.btnDriverExpenseMarkAsNotSettled.Click += new System.EventHandler(this.btnDriverExpenseMarkAsNotSettled_Click);
            // 
            // btnDriverExpenseMarkAsSettled
            // 
            this.btnDriverExpenseMarkAsSettled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDriverExpenseMarkAsSettled.BackColor = System.Drawing.Color.Navy;
            this.btnDriverExpenseMarkAsSettled.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDriverExpenseMarkAsSettled.ForeColor = System.Drawing.Color.White;
            this.btnDriverExpenseMarkAsSettled.Location = new System.Drawing.Point(562, 835);
            this.btnDriverExpenseMarkAsSettled.Name = "btnDriverExpenseMarkAsSettled";
            this.btnDriverExpenseMarkAsSettled.Size = new System.Drawing.Size(144, 27);
            this.btnDriverExpenseMarkAsSettled.TabIndex = 39;
            this.btnDriverExpenseMarkAsSettled.Text = "Mark As Settled";
            this.btnDriverExpenseMarkAsSettled.UseVisualStyleBackColor = false;
            this.btnDriverExpenseMarkAsSettled.Click += new System.EventHandler(this.btnDriverExpenseMarkAsSettled_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(850, 808);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(152, 19);
            this.label32.TabIndex = 42;
            this.label32.Text = "Select Load or Expense";
            this.label32.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Load",
            "Expense"});
            this.comboBox2.Location = new System.Drawing.Point(1056, 811);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(115, 25);
            this.comboBox2.TabIndex = 41;
            this.comboBox2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(524, 839);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 19);
            this.label1.TabIndex = 43;
            this.label1.Text = "then";
            // 
            // cmbDriverExpenseDriverName
            // 
            this.cmbDriverExpenseDriverName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDriverExpenseDriverName.FormattingEnabled = true;
            this.cmbDriverExpenseDriverName.Location = new System.Drawing.Point(232, 25);
            this.cmbDriverExpenseDriverName.Name = "cmbDriverExpenseDriverName";
            this.cmbDriverExpenseDriverName.Size = new System.Drawing.Size(285, 25);
            this.cmbDriverExpenseDriverName.TabIndex = 44;
            this.cmbDriverExpenseDriverName.SelectedIndexChanged += new System.EventHandler(this.cmbDriverExpenseDriverName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(166, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 45;
            this.label2.Text = "Driver:";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.BackColor = System.Drawing.Color.Navy;
            this.button1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(906, 836);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(144, 27);
            this.button1.TabIndex = 46;
            this.button1.Text = "Add New Expense";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(523, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(279, 25);
            this.label17.TabIndex = 47;
            this.label17.Text = "Driver Expense Maintenance";
            // 
            // lblDriverExpensesActiveInActiveIndicator
            // 
            this.lblDriverExpensesActiveInActiveIndicator.AutoSize = true;
            this.lblDriverExpensesActiveInActiveIndicator.Font = new System.Drawing.Font("Segoe UI Black", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriverExpensesActiveInActiveIndicator.Location = new System.Drawing.Point(1117, 21);
            this.lblDriverExpensesActiveInActiveIndicator.Name = "lblDriverExpensesActiveInActiveIndicator";
            this.lblDriverExpensesActiveInActiveIndicator.Size = new System.Drawing.Size(104, 30);
            this.lblDriverExpensesActiveInActiveIndicator.TabIndex = 48;
            this.lblDriverExpensesActiveInActiveIndicator.Text = "InActive";
            // 
            // cmbDriverExpensesHolder
            // 
            this.cmbDriverExpensesHolder.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDriverExpensesHolder.FormattingEnabled = true;
            this.cmbDriverExpensesHolder.Location = new System.Drawing.Point(808, 26);
            this.cmbDriverExpensesHolder.Name = "cmbDriverExpensesHolder";
            this.cmbDriverExpensesHolder.Size = new System.Drawing.Size(285, 25);
            this.cmbDriverExpensesHolder.TabIndex = 49;
            this.cmbDriverExpensesHolder.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Italic);
            this.label3.Location = new System.Drawing.Point(14, 808);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(801, 19);
            this.label3.TabIndex = 52;
            this.label3.Text = "You may change the settlement status of a Load or Expense by selecting it/them ab" +
    "ove and then completing the action below.";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePicker1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(415, 836);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(102, 25);
            this.dateTimePicker1.TabIndex = 54;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(251, 839);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 19);
            this.label4.TabIndex = 53;
            this.label4.Text = "Enter the effective Date:";
            // 
            // cmbSelectLoadsOrExpenses
            // 
            this.cmbSelectLoadsOrExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSelectLoadsOrExpenses.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelectLoadsOrExpenses.FormattingEnabled = true;
            this.cmbSelectLoadsOrExpenses.Items.AddRange(new object[] {
            "---Select Load or Expense here---",
            "Load",
            "Expense"});
            this.cmbSelectLoadsOrExpenses.Location = new System.Drawing.Point(12, 836);
            this.cmbSelectLoadsOrExpenses.Name = "cmbSelectLoadsOrExpenses";
            this.cmbSelectLoadsOrExpenses.Size = new System.Drawing.Size(233, 25);
            this.cmbSelectLoadsOrExpenses.TabIndex = 55;
            this.cmbSelectLoadsOrExpenses.Text = "---Select Load or Expense here---";
            // 
            // frmAllLoadsAllExpenses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1241, 875);
            this.Controls.Add(this.cmbSelectLoadsOrExpenses);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDriverExpensesHolder);
            this.Controls.Add(this.lblDriverExpensesActiveInActiveIndicator);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDriverExpenseDriverName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.btnDriverExpenseMarkAsNotSettled);
            this.Controls.Add(this.btnDriverExpenseMarkAsSettled);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDriverExpenseAllLoads);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1257, 914);
            this.MinimumSize = new System.Drawing.Size(1257, 914);
            this.Name = "frmAllLoadsAllExpenses";
            this.Text = "ELNEBEX - All Loads And All Expenses";
            this.Load += new System.EventHandler(this.frmAllLoadsAllExpenses_Load);
            this.panelDriverExpenseAllLoads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenseAllLoads)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenseAllExpenses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelDriverExpenseAllLoads;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Data;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.ColumnHeader Count;
        private System.Windows.Forms.ColumnHeader Info;
        private System.Windows.Forms.DataGridView dgvDriverExpenseAllLoads;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.DataGridView dgvDriverExpenseAllExpenses;
        private System.Windows.Forms.Button btnDriverExpenseMarkAsNotSettled;
        private System.Windows.Forms.Button btnDriverExpenseMarkAsSettled;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDriverExpenseDriverName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblDriverExpensesActiveInActiveIndicator;
        private System.Windows.Forms.ComboBox cmbDriverExpensesHolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSelectLoadsOrExpenses;
    }
}
