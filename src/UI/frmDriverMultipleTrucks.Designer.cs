namespace SyneRex.UI
{
    partial class frmDriverMultipleTrucks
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDriverMultipleTrucks));
            this.dgvDriverTruckList = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvLoadsForSelection = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDriverLoadCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverTruckList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadsForSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDriverTruckList
            // 
            this.dgvDriverTruckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverTruckList.Location = new System.Drawing.Point(12, 74);
            this.dgvDriverTruckList.Name = "dgvDriverTruckList";
            this.dgvDriverTruckList.Size = new System.Drawing.Size(708, 190);
            this.dgvDriverTruckList.TabIndex = 0;
            this.dgvDriverTruckList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverTruckList_CellContentClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Driver 101 is associated with the following trucks";
            // 
            // dgvLoadsForSelection
            // 
            this.dgvLoadsForSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadsForSelection.Location = new System.Drawing.Point(12, 310);
            this.dgvLoadsForSelection.Name = "dgvLoadsForSelection";
            this.dgvLoadsForSelection.Size = new System.Drawing.Size(925, 289);
            this.dgvLoadsForSelection.TabIndex = 0;
            this.dgvLoadsForSelection.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLoadsForSelection_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnClose.Location = new System.Drawing.Point(862, 605);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDriverLoadCount
            // 
            this.lblDriverLoadCount.AutoSize = true;
            this.lblDriverLoadCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblDriverLoadCount.Location = new System.Drawing.Point(12, 286);
            this.lblDriverLoadCount.Name = "lblDriverLoadCount";
            this.lblDriverLoadCount.Size = new System.Drawing.Size(246, 21);
            this.lblDriverLoadCount.TabIndex = 3;
            this.lblDriverLoadCount.Text = "Driver 101: Loads Displayed: 24";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Yellow;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label2.Location = new System.Drawing.Point(726, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(218, 152);
            this.label2.TabIndex = 4;
            this.label2.Text = "Clicking on the Driver Number\r\nwill display the Driver\'s loads\r\nbelow.\r\n\r\nYou may also be able to select\r\nand view Load detail and view any\r\nprior Driver settlements for the \r\nrespective load, below";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label3.Location = new System.Drawing.Point(281, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(417, 25);
            this.label3.TabIndex = 5;
            this.label3.Text = "Driver Assigned To More Than One Truck!!!";
            // 
            // frmDriverMultipleTrucks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 635);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDriverLoadCount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvLoadsForSelection);
            this.Controls.Add(this.dgvDriverTruckList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDriverMultipleTrucks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Driver - Multiple Trucks";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmDriverMultipleTrucks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverTruckList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadsForSelection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDriverTruckList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvLoadsForSelection;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblDriverLoadCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
