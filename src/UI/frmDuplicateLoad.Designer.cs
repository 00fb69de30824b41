namespace SyneRex.UI
{
    partial class frmDuplicateLoad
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuplicateLoad));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDuplicateCancelSelectedLoad = new System.Windows.Forms.Button();
            this.btnDuplicateViewRateCon = new System.Windows.Forms.Button();
            this.btnDuplicateMarkSelectedAsNotDuplicate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 85);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(912, 177);
            this.dataGridView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Black", 20F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(222, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(434, 37);
            this.label1.TabIndex = 1;
            this.label1.Text = "Possible Duplicate Active Loads";
            // 
            // btnDuplicateCancelSelectedLoad
            // 
            this.btnDuplicateCancelSelectedLoad.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnDuplicateCancelSelectedLoad.Location = new System.Drawing.Point(472, 293);
            this.btnDuplicateCancelSelectedLoad.Name = "btnDuplicateCancelSelectedLoad";
            this.btnDuplicateCancelSelectedLoad.Size = new System.Drawing.Size(206, 34);
            this.btnDuplicateCancelSelectedLoad.TabIndex = 2;
            this.btnDuplicateCancelSelectedLoad.Text = "Cancel Selected Load";
            this.btnDuplicateCancelSelectedLoad.UseVisualStyleBackColor = true;
            this.btnDuplicateCancelSelectedLoad.Click += new System.EventHandler(this.btnDuplicateCancelSelectedLoad_Click);
            // 
            // btnDuplicateViewRateCon
            // 
            this.btnDuplicateViewRateCon.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnDuplicateViewRateCon.Location = new System.Drawing.Point(281, 293);
            this.btnDuplicateViewRateCon.Name = "btnDuplicateViewRateCon";
            this.btnDuplicateViewRateCon.Size = new System.Drawing.Size(185, 34);
            this.btnDuplicateViewRateCon.TabIndex = 3;
            this.btnDuplicateViewRateCon.Text = "View Rate Confirmation";
            this.btnDuplicateViewRateCon.UseVisualStyleBackColor = true;
            this.btnDuplicateViewRateCon.Click += new System.EventHandler(this.btnDuplicateViewRateCon_Click);
            // 
            // btnDuplicateMarkSelectedAsNotDuplicate
            // 
            this.btnDuplicateMarkSelectedAsNotDuplicate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnDuplicateMarkSelectedAsNotDuplicate.Location = new System.Drawing.Point(685, 293);
            this.btnDuplicateMarkSelectedAsNotDuplicate.Name = "btnDuplicateMarkSelectedAsNotDuplicate";
            this.btnDuplicateMarkSelectedAsNotDuplicate.Size = new System.Drawing.Size(239, 34);
            this.btnDuplicateMarkSelectedAsNotDuplicate.TabIndex = 4;
            this.btnDuplicateMarkSelectedAsNotDuplicate.Text = "Mark Selected As Not Duplicate";
            this.btnDuplicateMarkSelectedAsNotDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicateMarkSelectedAsNotDuplicate.Click += new System.EventHandler(this.btnDuplicateMarkSelectedAsNotDuplicate_Click);
            // 
            // frmDuplicateLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkRed;
            this.ClientSize = new System.Drawing.Size(936, 355);
            this.Controls.Add(this.btnDuplicateMarkSelectedAsNotDuplicate);
            this.Controls.Add(this.btnDuplicateViewRateCon);
            this.Controls.Add(this.btnDuplicateCancelSelectedLoad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDuplicateLoad";
            this.Text = "Duplicate Load Dialog";
            this.Load += new System.EventHandler(this.frmDuplicateLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDuplicateCancelSelectedLoad;
        private System.Windows.Forms.Button btnDuplicateViewRateCon;
        private System.Windows.Forms.Button btnDuplicateMarkSelectedAsNotDuplicate;
    }
}
