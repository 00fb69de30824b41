namespace SyneRex.UI
{
    partial class frmErrorMessage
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
            this.lblMessageTitle = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnMessageOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageTitle.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblMessageTitle.Location = new System.Drawing.Point(12, 9);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new System.Drawing.Size(496, 30);
            this.lblMessageTitle.TabIndex = 0;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMessage.Location = new System.Drawing.Point(12, 45);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(496, 200);
            this.txtMessage.TabIndex = 1;
            // 
            // btnMessageOk
            // 
            this.btnMessageOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMessageOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMessageOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnMessageOk.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnMessageOk.Location = new System.Drawing.Point(420, 255);
            this.btnMessageOk.Name = "btnMessageOk";
            this.btnMessageOk.Size = new System.Drawing.Size(88, 32);
            this.btnMessageOk.TabIndex = 2;
            this.btnMessageOk.Text = "OK";
            this.btnMessageOk.UseVisualStyleBackColor = true;
            // 
            // frmErrorMessage
            // 
            this.AcceptButton = this.btnMessageOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMessageOk;
            this.ClientSize = new System.Drawing.Size(520, 299);
            this.Controls.Add(this.btnMessageOk);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblMessageTitle);
            this.MinimizeBox = false;
            this.Name = "frmErrorMessage";
            this.Text = "Error";
            this.Load += new System.EventHandler(this.frmErrorMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMessageTitle;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnMessageOk;
    }
}
