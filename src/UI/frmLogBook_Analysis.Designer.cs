namespace SyneRex.UI
{
    partial class frmLogBook_Analysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogBook_Analysis));
            this.panelLogAnalysis = new System.Windows.Forms.Panel();
            this.dgvExtraDriverInputs = new System.Windows.Forms.DataGridView();
            this.label51 = new System.Windows.Forms.Label();
            this.dgvDisconnects = new System.Windows.Forms.DataGridView();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dgvSafetyDrivingPeriodsSelected = new System.Windows.Forms.DataGridView();
            this.lblLogBookTitleAndDates = new System.Windows.Forms.Label();
            this.btnCloseLogAnalysis = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panelLogAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraDriverInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisconnects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafetyDrivingPeriodsSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLogAnalysis
            // 
            this.panelLogAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLogAnalysis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLogAnalysis.Controls.Add(this.dgvExtraDriverInputs);
            this.panelLogAnalysis.Controls.Add(this.label51);
            this.panelLogAnalysis.Controls.Add(this.dgvDisconnects);
            this.panelLogAnalysis.Controls.Add(this.label84);
            this.panelLogAnalysis.Controls.Add(this.label85);
            this.panelLogAnalysis.Controls.Add(this.label86);
            this.panelLogAnalysis.Controls.Add(this.label83);
            this.panelLogAnalysis.Controls.Add(this.label67);
            this.panelLogAnalysis.Controls.Add(this.label66);
            this.panelLogAnalysis.Controls.Add(this.dataGridView2);
            this.panelLogAnalysis.Controls.Add(this.dgvSafetyDrivingPeriodsSelected);
            this.panelLogAnalysis.Controls.Add(this.lblLogBookTitleAndDates);
            this.panelLogAnalysis.Controls.Add(this.btnCloseLogAnalysis);
            this.panelLogAnalysis.Controls.Add(this.richTextBox2);
            this.panelLogAnalysis.Controls.Add(this.richTextBox1);
            this.panelLogAnalysis.Location = new System.Drawing.Point(12, 12);
            this.panelLogAnalysis.Name = "panelLogAnalysis";
            this.panelLogAnalysis.Size = new System.Drawing.Size(1419, 735);
            this.panelLogAnalysis.TabIndex = 451;
            this.panelLogAnalysis.Visible = false;
            // 
            // dgvExtraDriverInputs
            // 
            this.dgvExtraDriverInputs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvExtraDriverInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExtraDriverInputs.Location = new System.Drawing.Point(609, 525);
            this.dgvExtraDriverInputs.Name = "dgvExtraDriverInputs";
            this.dgvExtraDriverInputs.Size = new System.Drawing.Size(709, 202);
            this.dgvExtraDriverInputs.TabIndex = 9;
            this.dgvExtraDriverInputs.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(421, 525);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(90, 13);
            this.label51.TabIndex = 8;
            this.label51.Text = "No. of Log Issues";
            // 
            // dgvDisconnects
            // 
            this.dgvDisconnects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDisconnects.Location = new System.Drawing.Point(424, 541);
            this.dgvDisconnects.Name = "dgvDisconnects";
            this.dgvDisconnects.Size = new System.Drawing.Size(974, 158);
            this.dgvDisconnects.TabIndex = 7;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(255, 525);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(41, 13);
            this.label84.TabIndex = 6;
            this.label84.Text = "label84";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(255, 552);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(41, 13);
            this.label85.TabIndex = 6;
            this.label85.Text = "label85";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(255, 579);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(41, 13);
            this.label86.TabIndex = 6;
            this.label86.Text = "label86";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(13, 525);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(41, 13);
            this.label83.TabIndex = 6;
            this.label83.Text = "label83";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(13, 579);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(41, 13);
            this.label67.TabIndex = 6;
            this.label67.Text = "label67";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(13, 552);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(41, 13);
            this.label66.TabIndex = 6;
            this.label66.Text = "label66";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(649, 387);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(741, 94);
            this.dataGridView2.TabIndex = 1;
            // 
            // dgvSafetyDrivingPeriodsSelected
            // 
            this.dgvSafetyDrivingPeriodsSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSafetyDrivingPeriodsSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSafetyDrivingPeriodsSelected.Location = new System.Drawing.Point(661, 519);
            this.dgvSafetyDrivingPeriodsSelected.Name = "dgvSafetyDrivingPeriodsSelected";
            this.dgvSafetyDrivingPeriodsSelected.Size = new System.Drawing.Size(737, 79);
            this.dgvSafetyDrivingPeriodsSelected.TabIndex = 5;
            // 
            // lblLogBookTitleAndDates
            // 
            this.lblLogBookTitleAndDates.AutoSize = true;
            this.lblLogBookTitleAndDates.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblLogBookTitleAndDates.Location = new System.Drawing.Point(310, 4);
            this.lblLogBookTitleAndDates.Name = "lblLogBookTitleAndDates";
            this.lblLogBookTitleAndDates.Size = new System.Drawing.Size(78, 25);
            this.lblLogBookTitleAndDates.TabIndex = 4;
            this.lblLogBookTitleAndDates.Text = "label51";
            // 
            // btnCloseLogAnalysis
            // 
            this.btnCloseLogAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseLogAnalysis.Location = new System.Drawing.Point(1324, 705);
            this.btnCloseLogAnalysis.Name = "btnCloseLogAnalysis";
            this.btnCloseLogAnalysis.Size = new System.Drawing.Size(75, 25);
            this.btnCloseLogAnalysis.TabIndex = 3;
            this.btnCloseLogAnalysis.Text = "Close";
            this.btnCloseLogAnalysis.UseVisualStyleBackColor = true;
            this.btnCloseLogAnalysis.Click += new System.EventHandler(this.btnCloseLogAnalysis_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox2.Location = new System.Drawing.Point(425, 33);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(973, 480);
            this.richTextBox2.TabIndex = 2;
            this.richTextBox2.Text = "";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(18, 32);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(402, 480);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // frmLogBook_Analysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1443, 759);
            this.Controls.Add(this.panelLogAnalysis);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogBook_Analysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELNEBEX - LogBook Analysis";
            this.Load += new System.EventHandler(this.frmLogBook_Analysis_Load);
            this.panelLogAnalysis.ResumeLayout(false);
            this.panelLogAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraDriverInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisconnects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafetyDrivingPeriodsSelected)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelLogAnalysis;
        private System.Windows.Forms.DataGridView dgvExtraDriverInputs;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DataGridView dgvDisconnects;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dgvSafetyDrivingPeriodsSelected;
        private System.Windows.Forms.Label lblLogBookTitleAndDates;
        private System.Windows.Forms.Button btnCloseLogAnalysis;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
