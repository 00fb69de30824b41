namespace SyneRex.UI
{
    partial class frmTextSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextSetup));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnEmailClose = new System.Windows.Forms.Button();
            this.btnEmailSave = new System.Windows.Forms.Button();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.cmbServiceProvider = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbID_Number = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.timerTextSettings = new System.Windows.Forms.Timer(this.components);
            this.txtPhoneFormatted = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSendProviderRequest = new System.Windows.Forms.Button();
            this.btnCheckForProviderRequestSubmissions = new System.Windows.Forms.Button();
            this.lblUpdatingNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(25, 273);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(560, 263);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(133, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 30);
            this.label7.TabIndex = 29;
            this.label7.Text = "Text Settings";
            // 
            // btnEmailClose
            // 
            this.btnEmailClose.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnEmailClose.Location = new System.Drawing.Point(510, 180);
            this.btnEmailClose.Name = "btnEmailClose";
            this.btnEmailClose.Size = new System.Drawing.Size(75, 26);
            this.btnEmailClose.TabIndex = 28;
            this.btnEmailClose.Text = "Close";
            this.btnEmailClose.UseVisualStyleBackColor = true;
            this.btnEmailClose.Click += new System.EventHandler(this.btnEmailClose_Click);
            // 
            // btnEmailSave
            // 
            this.btnEmailSave.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnEmailSave.Location = new System.Drawing.Point(429, 180);
            this.btnEmailSave.Name = "btnEmailSave";
            this.btnEmailSave.Size = new System.Drawing.Size(75, 26);
            this.btnEmailSave.TabIndex = 27;
            this.btnEmailSave.Text = "Save";
            this.btnEmailSave.UseVisualStyleBackColor = true;
            this.btnEmailSave.Click += new System.EventHandler(this.btnEmailSave_Click);
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(138, 103);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(143, 25);
            this.txtPhoneNumber.TabIndex = 17;
            // 
            // cmbServiceProvider
            // 
            this.cmbServiceProvider.FormattingEnabled = true;
            this.cmbServiceProvider.Location = new System.Drawing.Point(138, 131);
            this.cmbServiceProvider.Name = "cmbServiceProvider";
            this.cmbServiceProvider.Size = new System.Drawing.Size(143, 25);
            this.cmbServiceProvider.TabIndex = 18;
            this.cmbServiceProvider.SelectedIndexChanged += new System.EventHandler(this.cmbServiceProvider_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(21, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 19);
            this.label2.TabIndex = 15;
            this.label2.Text = "Phone Number:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(21, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 19);
            this.label1.TabIndex = 16;
            this.label1.Text = "Select Provider:";
            // 
            // cmbID_Number
            // 
            this.cmbID_Number.FormattingEnabled = true;
            this.cmbID_Number.Location = new System.Drawing.Point(138, 75);
            this.cmbID_Number.Name = "cmbID_Number";
            this.cmbID_Number.Size = new System.Drawing.Size(447, 25);
            this.cmbID_Number.TabIndex = 15;
            this.cmbID_Number.SelectedIndexChanged += new System.EventHandler(this.cmbID_Number_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(21, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 19);
            this.label8.TabIndex = 31;
            this.label8.Text = "Driver Or Staff:";
            // 
            // timerTextSettings
            // 
            this.timerTextSettings.Tick += new System.EventHandler(this.timerTextSettings_Tick);
            // 
            // txtPhoneFormatted
            // 
            this.txtPhoneFormatted.Location = new System.Drawing.Point(305, 131);
            this.txtPhoneFormatted.Name = "txtPhoneFormatted";
            this.txtPhoneFormatted.Size = new System.Drawing.Size(280, 25);
            this.txtPhoneFormatted.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(302, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(188, 19);
            this.label3.TabIndex = 32;
            this.label3.Text = "Phone Number Formatted:";
            // 
            // btnSendProviderRequest
            // 
            this.btnSendProviderRequest.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnSendProviderRequest.Location = new System.Drawing.Point(25, 221);
            this.btnSendProviderRequest.Name = "btnSendProviderRequest";
            this.btnSendProviderRequest.Size = new System.Drawing.Size(222, 46);
            this.btnSendProviderRequest.TabIndex = 27;
            this.btnSendProviderRequest.Text = "Send Email To All Requesting Cell Phone Provider";
            this.btnSendProviderRequest.UseVisualStyleBackColor = true;
            this.btnSendProviderRequest.Click += new System.EventHandler(this.btnSendProviderRequest_Click);
            // 
            // btnCheckForProviderRequestSubmissions
            // 
            this.btnCheckForProviderRequestSubmissions.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCheckForProviderRequestSubmissions.Location = new System.Drawing.Point(363, 221);
            this.btnCheckForProviderRequestSubmissions.Name = "btnCheckForProviderRequestSubmissions";
            this.btnCheckForProviderRequestSubmissions.Size = new System.Drawing.Size(222, 46);
            this.btnCheckForProviderRequestSubmissions.TabIndex = 27;
            this.btnCheckForProviderRequestSubmissions.Text = "Check For Cell Phone Providers Submitted";
            this.btnCheckForProviderRequestSubmissions.UseVisualStyleBackColor = true;
            this.btnCheckForProviderRequestSubmissions.Click += new System.EventHandler(this.btnCheckForProviderRequestSubmissions_Click);
            // 
            // lblUpdatingNotice
            // 
            this.lblUpdatingNotice.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lblUpdatingNotice.Location = new System.Drawing.Point(25, 285);
            this.lblUpdatingNotice.Name = "lblUpdatingNotice";
            this.lblUpdatingNotice.Size = new System.Drawing.Size(560, 30);
            this.lblUpdatingNotice.TabIndex = 34;
            this.lblUpdatingNotice.Text = "Updated 12/12/2022 12:25 PM";
            this.lblUpdatingNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmTextSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(619, 565);
            this.Controls.Add(this.lblUpdatingNotice);
            this.Controls.Add(this.txtPhoneFormatted);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbID_Number);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnEmailClose);
            this.Controls.Add(this.btnCheckForProviderRequestSubmissions);
            this.Controls.Add(this.btnSendProviderRequest);
            this.Controls.Add(this.btnEmailSave);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.cmbServiceProvider);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmTextSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELNEBEX - Text Setup";
            this.Load += new System.EventHandler(this.frmTextSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnEmailClose;
        private System.Windows.Forms.Button btnEmailSave;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.ComboBox cmbServiceProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbID_Number;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timerTextSettings;
        private System.Windows.Forms.TextBox txtPhoneFormatted;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSendProviderRequest;
        private System.Windows.Forms.Button btnCheckForProviderRequestSubmissions;
        private System.Windows.Forms.Label lblUpdatingNotice;
    }
}
