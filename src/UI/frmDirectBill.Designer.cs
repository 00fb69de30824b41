namespace SyneRex.UI
{
    partial class frmDirectBill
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDirectBill));
            this.btnDirectBill = new System.Windows.Forms.Button();
            this.dgvDirectBill = new System.Windows.Forms.DataGridView();
            this.btnDirectBillResend = new System.Windows.Forms.Button();
            this.dgvPriorDirectBill = new System.Windows.Forms.DataGridView();
            this.dgvPriorDirectBillPriorDetail = new System.Windows.Forms.DataGridView();
            this.btnRefreshThisData = new System.Windows.Forms.Button();
            this.lblDirectBillNotice = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.timerDirectBill = new System.Windows.Forms.Timer(this.components);
            this.lblDirectBillSelectionCounter = new System.Windows.Forms.Label();
            this.lblInvoicingBrokerAndAmount = new System.Windows.Forms.Label();
            this.lblSelectBelow2 = new System.Windows.Forms.Label();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.cmbSelectBroker = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBillPriorDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDirectBill
            // 
            this.btnDirectBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirectBill.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDirectBill.Location = new System.Drawing.Point(1158, 566);
            this.btnDirectBill.Name = "btnDirectBill";
            this.btnDirectBill.Size = new System.Drawing.Size(134, 27);
            this.btnDirectBill.TabIndex = 9;
            this.btnDirectBill.Text = "Send Invoices";
            this.btnDirectBill.UseVisualStyleBackColor = true;
            this.btnDirectBill.Click += new System.EventHandler(this.btnDirectBill_Click);
            // 
            // dgvDirectBill
            // 
            this.dgvDirectBill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDirectBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDirectBill.Location = new System.Drawing.Point(35, 40);
            this.dgvDirectBill.Name = "dgvDirectBill";
            this.dgvDirectBill.Size = new System.Drawing.Size(1257, 403);
            this.dgvDirectBill.TabIndex = 2;
            this.dgvDirectBill.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectBill_CellClick);
            this.dgvDirectBill.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectBill_CellContentClick);
            this.dgvDirectBill.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectBill_CellEndEdit);
            // 
            // btnDirectBillResend
            // 
            this.btnDirectBillResend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirectBillResend.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDirectBillResend.Location = new System.Drawing.Point(1158, 536);
            this.btnDirectBillResend.Name = "btnDirectBillResend";
            this.btnDirectBillResend.Size = new System.Drawing.Size(134, 27);
            this.btnDirectBillResend.TabIndex = 8;
            this.btnDirectBillResend.Text = "ReSend Invoices";
            this.btnDirectBillResend.UseVisualStyleBackColor = true;
            this.btnDirectBillResend.Click += new System.EventHandler(this.btnDirectBillResend_Click);
            // 
            // dgvPriorDirectBill
            // 
            this.dgvPriorDirectBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriorDirectBill.Location = new System.Drawing.Point(35, 449);
            this.dgvPriorDirectBill.Name = "dgvPriorDirectBill";
            this.dgvPriorDirectBill.Size = new System.Drawing.Size(483, 174);
            this.dgvPriorDirectBill.TabIndex = 3;
            this.dgvPriorDirectBill.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPriorDirectBill_CellContentClick);
            // 
            // dgvPriorDirectBillPriorDetail
            // 
            this.dgvPriorDirectBillPriorDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriorDirectBillPriorDetail.Location = new System.Drawing.Point(538, 449);
            this.dgvPriorDirectBillPriorDetail.Name = "dgvPriorDirectBillPriorDetail";
            this.dgvPriorDirectBillPriorDetail.Size = new System.Drawing.Size(430, 174);
            this.dgvPriorDirectBillPriorDetail.TabIndex = 6;
            this.dgvPriorDirectBillPriorDetail.Visible = false;
            // 
            // btnRefreshThisData
            // 
            this.btnRefreshThisData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshThisData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshThisData.Location = new System.Drawing.Point(1158, 506);
            this.btnRefreshThisData.Name = "btnRefreshThisData";
            this.btnRefreshThisData.Size = new System.Drawing.Size(134, 27);
            this.btnRefreshThisData.TabIndex = 7;
            this.btnRefreshThisData.Text = "Refresh Data";
            this.btnRefreshThisData.UseVisualStyleBackColor = true;
            this.btnRefreshThisData.Click += new System.EventHandler(this.btnRefreshThisData_Click);
            // 
            // lblDirectBillNotice
            // 
            this.lblDirectBillNotice.AutoSize = true;
            this.lblDirectBillNotice.Font = new System.Drawing.Font("Segoe UI Black", 16F);
            this.lblDirectBillNotice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirectBillNotice.Location = new System.Drawing.Point(32, 6);
            this.lblDirectBillNotice.Name = "lblDirectBillNotice";
            this.lblDirectBillNotice.Size = new System.Drawing.Size(121, 30);
            this.lblDirectBillNotice.TabIndex = 8;
            this.lblDirectBillNotice.Text = "Direct Bill";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(130, 86);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(885, 291);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // timerDirectBill
            // 
            this.timerDirectBill.Tick += new System.EventHandler(this.timerDirectBill_Tick);
            // 
            // lblDirectBillSelectionCounter
            // 
            this.lblDirectBillSelectionCounter.AutoSize = true;
            this.lblDirectBillSelectionCounter.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.lblDirectBillSelectionCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirectBillSelectionCounter.Location = new System.Drawing.Point(1008, 15);
            this.lblDirectBillSelectionCounter.Name = "lblDirectBillSelectionCounter";
            this.lblDirectBillSelectionCounter.Size = new System.Drawing.Size(130, 20);
            this.lblDirectBillSelectionCounter.TabIndex = 10;
            this.lblDirectBillSelectionCounter.Text = "Selection Counter";
            // 
            // lblInvoicingBrokerAndAmount
            // 
            this.lblInvoicingBrokerAndAmount.AutoSize = true;
            this.lblInvoicingBrokerAndAmount.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblInvoicingBrokerAndAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInvoicingBrokerAndAmount.Location = new System.Drawing.Point(533, 449);
            this.lblInvoicingBrokerAndAmount.Name = "lblInvoicingBrokerAndAmount";
            this.lblInvoicingBrokerAndAmount.Size = new System.Drawing.Size(373, 50);
            this.lblInvoicingBrokerAndAmount.TabIndex = 11;
            this.lblInvoicingBrokerAndAmount.Text = "Invoicing Amount:  $ 1,200.00\r\nInvoice To Broker:  SAMPLE BROKER";
            // 
            // lblSelectBelow2
            // 
            this.lblSelectBelow2.AutoSize = true;
            this.lblSelectBelow2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSelectBelow2.Location = new System.Drawing.Point(1229, 40);
            this.lblSelectBelow2.Name = "lblSelectBelow2";
            this.lblSelectBelow2.Size = new System.Drawing.Size(52, 42);
            this.lblSelectBelow2.TabIndex = 22;
            this.lblSelectBelow2.Text = "Select\r\nBelow";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnSelectAll.Location = new System.Drawing.Point(1216, 10);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(76, 27);
            this.btnSelectAll.TabIndex = 31;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // cmbSelectBroker
            // 
            this.cmbSelectBroker.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelectBroker.FormattingEnabled = true;
            this.cmbSelectBroker.Location = new System.Drawing.Point(540, 9);
            this.cmbSelectBroker.Name = "cmbSelectBroker";
            this.cmbSelectBroker.Size = new System.Drawing.Size(462, 29);
            this.cmbSelectBroker.TabIndex = 0;
            this.cmbSelectBroker.SelectedIndexChanged += new System.EventHandler(this.cmbSelectBroker_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(398, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 25);
            this.label1.TabIndex = 33;
            this.label1.Text = "Select Broker:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(1158, 596);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(134, 27);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDirectBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1328, 635);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSelectBroker);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.lblSelectBelow2);
            this.Controls.Add(this.lblInvoicingBrokerAndAmount);
            this.Controls.Add(this.lblDirectBillSelectionCounter);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lblDirectBillNotice);
            this.Controls.Add(this.btnRefreshThisData);
            this.Controls.Add(this.dgvPriorDirectBillPriorDetail);
            this.Controls.Add(this.dgvPriorDirectBill);
            this.Controls.Add(this.btnDirectBillResend);
            this.Controls.Add(this.btnDirectBill);
            this.Controls.Add(this.dgvDirectBill);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDirectBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELNEBEX - Direct Bill";
            this.Load += new System.EventHandler(this.frmDirectBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBillPriorDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDirectBill;
        private System.Windows.Forms.DataGridView dgvDirectBill;
        private System.Windows.Forms.Button btnDirectBillResend;
        private System.Windows.Forms.DataGridView dgvPriorDirectBill;
        private System.Windows.Forms.DataGridView dgvPriorDirectBillPriorDetail;
        private System.Windows.Forms.Button btnRefreshThisData;
        private System.Windows.Forms.Label lblDirectBillNotice;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Timer timerDirectBill;
        private System.Windows.Forms.Label lblDirectBillSelectionCounter;
        private System.Windows.Forms.Label lblInvoicingBrokerAndAmount;
        private System.Windows.Forms.Label lblSelectBelow2;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.ComboBox cmbSelectBroker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
    }
}
