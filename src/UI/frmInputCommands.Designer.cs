namespace SyneRex.UI
{
    partial class frmInputCommands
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
            this.lblInputHeader = new System.Windows.Forms.Label();
            this.lblInputInstruction = new System.Windows.Forms.Label();
            this.lblInputHint = new System.Windows.Forms.Label();
            this.txtInputCommand = new System.Windows.Forms.TextBox();
            this.lblInputNewHeader = new System.Windows.Forms.Label();
            this.lblInputNewHint = new System.Windows.Forms.Label();
            this.txtInputNewValue = new System.Windows.Forms.TextBox();
            this.btnInputOk = new System.Windows.Forms.Button();
            this.btnInputCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInputHeader
            // 
            this.lblInputHeader.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblInputHeader.Location = new System.Drawing.Point(12, 9);
            this.lblInputHeader.Name = "lblInputHeader";
            this.lblInputHeader.Size = new System.Drawing.Size(436, 30);
            this.lblInputHeader.TabIndex = 0;
            // 
            // lblInputInstruction
            // 
            this.lblInputInstruction.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblInputInstruction.Location = new System.Drawing.Point(12, 42);
            this.lblInputInstruction.Name = "lblInputInstruction";
            this.lblInputInstruction.Size = new System.Drawing.Size(436, 40);
            this.lblInputInstruction.TabIndex = 1;
            // 
            // lblInputHint
            // 
            this.lblInputHint.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblInputHint.Location = new System.Drawing.Point(12, 85);
            this.lblInputHint.Name = "lblInputHint";
            this.lblInputHint.Size = new System.Drawing.Size(436, 18);
            this.lblInputHint.TabIndex = 2;
            // 
            // txtInputCommand
            // 
            this.txtInputCommand.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtInputCommand.Location = new System.Drawing.Point(12, 106);
            this.txtInputCommand.Name = "txtInputCommand";
            this.txtInputCommand.Size = new System.Drawing.Size(436, 29);
            this.txtInputCommand.TabIndex = 3;
            // 
            // lblInputNewHeader
            // 
            this.lblInputNewHeader.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblInputNewHeader.Location = new System.Drawing.Point(12, 145);
            this.lblInputNewHeader.Name = "lblInputNewHeader";
            this.lblInputNewHeader.Size = new System.Drawing.Size(436, 20);
            this.lblInputNewHeader.TabIndex = 4;
            // 
            // lblInputNewHint
            // 
            this.lblInputNewHint.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblInputNewHint.Location = new System.Drawing.Point(12, 166);
            this.lblInputNewHint.Name = "lblInputNewHint";
            this.lblInputNewHint.Size = new System.Drawing.Size(436, 18);
            this.lblInputNewHint.TabIndex = 5;
            // 
            // txtInputNewValue
            // 
            this.txtInputNewValue.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtInputNewValue.Location = new System.Drawing.Point(12, 187);
            this.txtInputNewValue.Name = "txtInputNewValue";
            this.txtInputNewValue.Size = new System.Drawing.Size(436, 29);
            this.txtInputNewValue.TabIndex = 6;
            // 
            // btnInputOk
            // 
            this.btnInputOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInputOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnInputOk.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnInputOk.Location = new System.Drawing.Point(266, 230);
            this.btnInputOk.Name = "btnInputOk";
            this.btnInputOk.Size = new System.Drawing.Size(88, 32);
            this.btnInputOk.TabIndex = 7;
            this.btnInputOk.Text = "OK";
            this.btnInputOk.UseVisualStyleBackColor = true;
            this.btnInputOk.Click += new System.EventHandler(this.btnInputOk_Click);
            // 
            // btnInputCancel
            // 
            this.btnInputCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInputCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnInputCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnInputCancel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnInputCancel.Location = new System.Drawing.Point(360, 230);
            this.btnInputCancel.Name = "btnInputCancel";
            this.btnInputCancel.Size = new System.Drawing.Size(88, 32);
            this.btnInputCancel.TabIndex = 8;
            this.btnInputCancel.Text = "Cancel";
            this.btnInputCancel.UseVisualStyleBackColor = true;
            // 
            // frmInputCommands
            // 
            this.AcceptButton = this.btnInputOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnInputCancel;
            this.ClientSize = new System.Drawing.Size(460, 274);
            this.Controls.Add(this.btnInputCancel);
            this.Controls.Add(this.btnInputOk);
            this.Controls.Add(this.txtInputNewValue);
            this.Controls.Add(this.lblInputNewHint);
            this.Controls.Add(this.lblInputNewHeader);
            this.Controls.Add(this.txtInputCommand);
            this.Controls.Add(this.lblInputHint);
            this.Controls.Add(this.lblInputInstruction);
            this.Controls.Add(this.lblInputHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputCommands";
            this.Load += new System.EventHandler(this.frmInputCommands_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmInputCommands_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInputHeader;
        private System.Windows.Forms.Label lblInputInstruction;
        private System.Windows.Forms.Label lblInputHint;
        private System.Windows.Forms.TextBox txtInputCommand;
        private System.Windows.Forms.Label lblInputNewHeader;
        private System.Windows.Forms.Label lblInputNewHint;
        private System.Windows.Forms.TextBox txtInputNewValue;
        private System.Windows.Forms.Button btnInputOk;
        private System.Windows.Forms.Button btnInputCancel;
    }
}
