namespace SyneRex.UI
{
    partial class frmPayELNEBEX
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
            this.lblPayMC = new System.Windows.Forms.Label();
            this.lblPayAmount = new System.Windows.Forms.Label();
            this.txtPayAmount = new System.Windows.Forms.TextBox();
            this.lblPayCardNumber = new System.Windows.Forms.Label();
            this.txtPayCardNumber = new System.Windows.Forms.TextBox();
            this.lblPayCardExp = new System.Windows.Forms.Label();
            this.txtPayCardExp = new System.Windows.Forms.TextBox();
            this.lblPayCardCode = new System.Windows.Forms.Label();
            this.txtPayCardCode = new System.Windows.Forms.TextBox();
            this.lblPayFirstName = new System.Windows.Forms.Label();
            this.txtPayFirstName = new System.Windows.Forms.TextBox();
            this.lblPayLastName = new System.Windows.Forms.Label();
            this.txtPayLastName = new System.Windows.Forms.TextBox();
            this.lblPayAddress = new System.Windows.Forms.Label();
            this.txtPayAddress = new System.Windows.Forms.TextBox();
            this.lblPayCity = new System.Windows.Forms.Label();
            this.txtPayCity = new System.Windows.Forms.TextBox();
            this.lblPayState = new System.Windows.Forms.Label();
            this.txtPayState = new System.Windows.Forms.TextBox();
            this.lblPayZip = new System.Windows.Forms.Label();
            this.txtPayZip = new System.Windows.Forms.TextBox();
            this.btnPayNow = new System.Windows.Forms.Button();
            this.btnPayCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPayMC
            // 
            this.lblPayMC.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.lblPayMC.Location = new System.Drawing.Point(12, 12);
            this.lblPayMC.Name = "lblPayMC";
            this.lblPayMC.Size = new System.Drawing.Size(376, 26);
            this.lblPayMC.TabIndex = 0;
            // 
            // lblPayAmount
            // 
            this.lblPayAmount.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayAmount.Location = new System.Drawing.Point(12, 53);
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Size = new System.Drawing.Size(130, 20);
            this.lblPayAmount.Text = "Amount ($)";
            // 
            // txtPayAmount
            // 
            this.txtPayAmount.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayAmount.Location = new System.Drawing.Point(148, 50);
            this.txtPayAmount.Name = "txtPayAmount";
            this.txtPayAmount.Size = new System.Drawing.Size(240, 25);
            this.txtPayAmount.TabIndex = 1;
            // 
            // lblPayCardNumber
            // 
            this.lblPayCardNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayCardNumber.Location = new System.Drawing.Point(12, 85);
            this.lblPayCardNumber.Name = "lblPayCardNumber";
            this.lblPayCardNumber.Size = new System.Drawing.Size(130, 20);
            this.lblPayCardNumber.Text = "Card Number";
            // 
            // txtPayCardNumber
            // 
            this.txtPayCardNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayCardNumber.Location = new System.Drawing.Point(148, 82);
            this.txtPayCardNumber.Name = "txtPayCardNumber";
            this.txtPayCardNumber.Size = new System.Drawing.Size(240, 25);
            this.txtPayCardNumber.TabIndex = 2;
            // 
            // lblPayCardExp
            // 
            this.lblPayCardExp.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayCardExp.Location = new System.Drawing.Point(12, 117);
            this.lblPayCardExp.Name = "lblPayCardExp";
            this.lblPayCardExp.Size = new System.Drawing.Size(130, 20);
            this.lblPayCardExp.Text = "Expiry (MM/YY)";
            // 
            // txtPayCardExp
            // 
            this.txtPayCardExp.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayCardExp.Location = new System.Drawing.Point(148, 114);
            this.txtPayCardExp.Name = "txtPayCardExp";
            this.txtPayCardExp.Size = new System.Drawing.Size(240, 25);
            this.txtPayCardExp.TabIndex = 3;
            // 
            // lblPayCardCode
            // 
            this.lblPayCardCode.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayCardCode.Location = new System.Drawing.Point(12, 149);
            this.lblPayCardCode.Name = "lblPayCardCode";
            this.lblPayCardCode.Size = new System.Drawing.Size(130, 20);
            this.lblPayCardCode.Text = "Security Code";
            // 
            // txtPayCardCode
            // 
            this.txtPayCardCode.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayCardCode.Location = new System.Drawing.Point(148, 146);
            this.txtPayCardCode.Name = "txtPayCardCode";
            this.txtPayCardCode.Size = new System.Drawing.Size(240, 25);
            this.txtPayCardCode.TabIndex = 4;
            // 
            // lblPayFirstName
            // 
            this.lblPayFirstName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayFirstName.Location = new System.Drawing.Point(12, 181);
            this.lblPayFirstName.Name = "lblPayFirstName";
            this.lblPayFirstName.Size = new System.Drawing.Size(130, 20);
            this.lblPayFirstName.Text = "First Name";
            // 
            // txtPayFirstName
            // 
            this.txtPayFirstName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayFirstName.Location = new System.Drawing.Point(148, 178);
            this.txtPayFirstName.Name = "txtPayFirstName";
            this.txtPayFirstName.Size = new System.Drawing.Size(240, 25);
            this.txtPayFirstName.TabIndex = 5;
            // 
            // lblPayLastName
            // 
            this.lblPayLastName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayLastName.Location = new System.Drawing.Point(12, 213);
            this.lblPayLastName.Name = "lblPayLastName";
            this.lblPayLastName.Size = new System.Drawing.Size(130, 20);
            this.lblPayLastName.Text = "Last Name";
            // 
            // txtPayLastName
            // 
            this.txtPayLastName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayLastName.Location = new System.Drawing.Point(148, 210);
            this.txtPayLastName.Name = "txtPayLastName";
            this.txtPayLastName.Size = new System.Drawing.Size(240, 25);
            this.txtPayLastName.TabIndex = 6;
            // 
            // lblPayAddress
            // 
            this.lblPayAddress.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayAddress.Location = new System.Drawing.Point(12, 245);
            this.lblPayAddress.Name = "lblPayAddress";
            this.lblPayAddress.Size = new System.Drawing.Size(130, 20);
            this.lblPayAddress.Text = "Address";
            // 
            // txtPayAddress
            // 
            this.txtPayAddress.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayAddress.Location = new System.Drawing.Point(148, 242);
            this.txtPayAddress.Name = "txtPayAddress";
            this.txtPayAddress.Size = new System.Drawing.Size(240, 25);
            this.txtPayAddress.TabIndex = 7;
            // 
            // lblPayCity
            // 
            this.lblPayCity.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayCity.Location = new System.Drawing.Point(12, 277);
            this.lblPayCity.Name = "lblPayCity";
            this.lblPayCity.Size = new System.Drawing.Size(130, 20);
            this.lblPayCity.Text = "City";
            // 
            // txtPayCity
            // 
            this.txtPayCity.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayCity.Location = new System.Drawing.Point(148, 274);
            this.txtPayCity.Name = "txtPayCity";
            this.txtPayCity.Size = new System.Drawing.Size(240, 25);
            this.txtPayCity.TabIndex = 8;
            // 
            // lblPayState
            // 
            this.lblPayState.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayState.Location = new System.Drawing.Point(12, 309);
            this.lblPayState.Name = "lblPayState";
            this.lblPayState.Size = new System.Drawing.Size(130, 20);
            this.lblPayState.Text = "State";
            // 
            // txtPayState
            // 
            this.txtPayState.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayState.Location = new System.Drawing.Point(148, 306);
            this.txtPayState.Name = "txtPayState";
            this.txtPayState.Size = new System.Drawing.Size(240, 25);
            this.txtPayState.TabIndex = 9;
            // 
            // lblPayZip
            // 
            this.lblPayZip.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPayZip.Location = new System.Drawing.Point(12, 341);
            this.lblPayZip.Name = "lblPayZip";
            this.lblPayZip.Size = new System.Drawing.Size(130, 20);
            this.lblPayZip.Text = "Zip";
            // 
            // txtPayZip
            // 
            this.txtPayZip.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtPayZip.Location = new System.Drawing.Point(148, 338);
            this.txtPayZip.Name = "txtPayZip";
            this.txtPayZip.Size = new System.Drawing.Size(240, 25);
            this.txtPayZip.TabIndex = 10;
            // 
            // btnPayNow
            // 
            this.btnPayNow.BackColor = System.Drawing.SystemColors.Control;
            this.btnPayNow.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnPayNow.Location = new System.Drawing.Point(206, 378);
            this.btnPayNow.Name = "btnPayNow";
            this.btnPayNow.Size = new System.Drawing.Size(88, 32);
            this.btnPayNow.TabIndex = 11;
            this.btnPayNow.Text = "Pay Now";
            this.btnPayNow.UseVisualStyleBackColor = true;
            this.btnPayNow.Click += new System.EventHandler(this.btnPayNow_Click);
            // 
            // btnPayCancel
            // 
            this.btnPayCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPayCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnPayCancel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnPayCancel.Location = new System.Drawing.Point(300, 378);
            this.btnPayCancel.Name = "btnPayCancel";
            this.btnPayCancel.Size = new System.Drawing.Size(88, 32);
            this.btnPayCancel.TabIndex = 12;
            this.btnPayCancel.Text = "Cancel";
            this.btnPayCancel.UseVisualStyleBackColor = true;
            // 
            // frmPayELNEBEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnPayCancel;
            this.ClientSize = new System.Drawing.Size(400, 422);
            this.Controls.Add(this.lblPayMC);
            this.Controls.Add(this.lblPayAmount);
            this.Controls.Add(this.txtPayAmount);
            this.Controls.Add(this.lblPayCardNumber);
            this.Controls.Add(this.txtPayCardNumber);
            this.Controls.Add(this.lblPayCardExp);
            this.Controls.Add(this.txtPayCardExp);
            this.Controls.Add(this.lblPayCardCode);
            this.Controls.Add(this.txtPayCardCode);
            this.Controls.Add(this.lblPayFirstName);
            this.Controls.Add(this.txtPayFirstName);
            this.Controls.Add(this.lblPayLastName);
            this.Controls.Add(this.txtPayLastName);
            this.Controls.Add(this.lblPayAddress);
            this.Controls.Add(this.txtPayAddress);
            this.Controls.Add(this.lblPayCity);
            this.Controls.Add(this.txtPayCity);
            this.Controls.Add(this.lblPayState);
            this.Controls.Add(this.txtPayState);
            this.Controls.Add(this.lblPayZip);
            this.Controls.Add(this.txtPayZip);
            this.Controls.Add(this.btnPayNow);
            this.Controls.Add(this.btnPayCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayELNEBEX";
            this.Text = "Pay Account";
            this.Load += new System.EventHandler(this.frmPayELNEBEX_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPayELNEBEX_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPayMC;
        private System.Windows.Forms.Label lblPayAmount;
        private System.Windows.Forms.TextBox txtPayAmount;
        private System.Windows.Forms.Label lblPayCardNumber;
        private System.Windows.Forms.TextBox txtPayCardNumber;
        private System.Windows.Forms.Label lblPayCardExp;
        private System.Windows.Forms.TextBox txtPayCardExp;
        private System.Windows.Forms.Label lblPayCardCode;
        private System.Windows.Forms.TextBox txtPayCardCode;
        private System.Windows.Forms.Label lblPayFirstName;
        private System.Windows.Forms.TextBox txtPayFirstName;
        private System.Windows.Forms.Label lblPayLastName;
        private System.Windows.Forms.TextBox txtPayLastName;
        private System.Windows.Forms.Label lblPayAddress;
        private System.Windows.Forms.TextBox txtPayAddress;
        private System.Windows.Forms.Label lblPayCity;
        private System.Windows.Forms.TextBox txtPayCity;
        private System.Windows.Forms.Label lblPayState;
        private System.Windows.Forms.TextBox txtPayState;
        private System.Windows.Forms.Label lblPayZip;
        private System.Windows.Forms.TextBox txtPayZip;
        private System.Windows.Forms.Button btnPayNow;
        private System.Windows.Forms.Button btnPayCancel;
    }
}
