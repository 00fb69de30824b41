namespace SyneRex.UI
{
    partial class frmProcessCounter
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
            this.lblProcessCounterHeader = new System.Windows.Forms.Label();
            this.lblProcessCounterStatement = new System.Windows.Forms.Label();
            this.timerProcessCounter = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblProcessCounterHeader
            // 
            this.lblProcessCounterHeader.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.lblProcessCounterHeader.Location = new System.Drawing.Point(12, 12);
            this.lblProcessCounterHeader.Name = "lblProcessCounterHeader";
            this.lblProcessCounterHeader.Size = new System.Drawing.Size(396, 28);
            this.lblProcessCounterHeader.TabIndex = 0;
            this.lblProcessCounterHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProcessCounterStatement
            // 
            this.lblProcessCounterStatement.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblProcessCounterStatement.Location = new System.Drawing.Point(12, 46);
            this.lblProcessCounterStatement.Name = "lblProcessCounterStatement";
            this.lblProcessCounterStatement.Size = new System.Drawing.Size(396, 52);
            this.lblProcessCounterStatement.TabIndex = 1;
            this.lblProcessCounterStatement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerProcessCounter
            // 
            this.timerProcessCounter.Interval = 100;
            this.timerProcessCounter.Tick += new System.EventHandler(this.timerProcessCounter_Tick);
            // 
            // frmProcessCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 110);
            this.ControlBox = false;
            this.Controls.Add(this.lblProcessCounterStatement);
            this.Controls.Add(this.lblProcessCounterHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmProcessCounter";
            this.Text = "Processing";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblProcessCounterHeader;
        private System.Windows.Forms.Label lblProcessCounterStatement;
        private System.Windows.Forms.Timer timerProcessCounter;
    }
}
