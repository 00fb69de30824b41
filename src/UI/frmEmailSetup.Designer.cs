namespace SyneRex.UI
{
    partial class frmEmailSetup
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
            this.lblEmailSetup0 = new System.Windows.Forms.Label();
            this.cmbEmailSetupEmail = new System.Windows.Forms.ComboBox();
            this.lblEmailSetup1 = new System.Windows.Forms.Label();
            this.txtEmailSetupPassword = new System.Windows.Forms.TextBox();
            this.lblEmailSetup2 = new System.Windows.Forms.Label();
            this.cmbEmailSetupIncomingType = new System.Windows.Forms.ComboBox();
            this.lblEmailSetup3 = new System.Windows.Forms.Label();
            this.txtEmailSetupIncomingServer = new System.Windows.Forms.TextBox();
            this.lblEmailSetup4 = new System.Windows.Forms.Label();
            this.txtEmailSetupIncomingPort = new System.Windows.Forms.TextBox();
            this.lblEmailSetup5 = new System.Windows.Forms.Label();
            this.txtEmailSetupOutgoingServer = new System.Windows.Forms.TextBox();
            this.lblEmailSetup6 = new System.Windows.Forms.Label();
            this.txtEmailSetupOutgoingPort = new System.Windows.Forms.TextBox();
            this.lblEmailSetup7 = new System.Windows.Forms.Label();
            this.cmbEmailSetupSecurity = new System.Windows.Forms.ComboBox();
            this.btnEmailSetupSave = new System.Windows.Forms.Button();
            this.btnEmailSetupClose = new System.Windows.Forms.Button();
            this.lblEmailSetupTitle = new System.Windows.Forms.Label();
            this.lblEmailSetupNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEmailSetup0
            // 
            this.lblEmailSetup0.Location = new System.Drawing.Point(20, 73);
            this.lblEmailSetup0.Name = "lblEmailSetup0";
            this.lblEmailSetup0.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup0.Text = "Email";
            // 
            // cmbEmailSetupEmail
            // 
            this.cmbEmailSetupEmail.Location = new System.Drawing.Point(215, 70);
            this.cmbEmailSetupEmail.Name = "cmbEmailSetupEmail";
            this.cmbEmailSetupEmail.Size = new System.Drawing.Size(260, 25);
            this.cmbEmailSetupEmail.TabIndex = 0;
            this.cmbEmailSetupEmail.SelectedIndexChanged += new System.EventHandler(this.cmbEmailSetupEmail_SelectedIndexChanged);
            // 
            // lblEmailSetup1
            // 
            this.lblEmailSetup1.Location = new System.Drawing.Point(20, 109);
            this.lblEmailSetup1.Name = "lblEmailSetup1";
            this.lblEmailSetup1.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup1.Text = "Password";
            // 
            // txtEmailSetupPassword
            // 
            this.txtEmailSetupPassword.Location = new System.Drawing.Point(215, 106);
            this.txtEmailSetupPassword.Name = "txtEmailSetupPassword";
            this.txtEmailSetupPassword.Size = new System.Drawing.Size(260, 25);
            this.txtEmailSetupPassword.TabIndex = 1;
            this.txtEmailSetupPassword.UseSystemPasswordChar = true;
            // 
            // lblEmailSetup2
            // 
            this.lblEmailSetup2.Location = new System.Drawing.Point(20, 145);
            this.lblEmailSetup2.Name = "lblEmailSetup2";
            this.lblEmailSetup2.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup2.Text = "Incoming mail (POP/IMAP)";
            // 
            // cmbEmailSetupIncomingType
            // 
            this.cmbEmailSetupIncomingType.Location = new System.Drawing.Point(215, 142);
            this.cmbEmailSetupIncomingType.Name = "cmbEmailSetupIncomingType";
            this.cmbEmailSetupIncomingType.Size = new System.Drawing.Size(260, 25);
            this.cmbEmailSetupIncomingType.TabIndex = 2;
            this.cmbEmailSetupIncomingType.Items.AddRange(new object[] { "IMAP", "POP" });
            // 
            // lblEmailSetup3
            // 
            this.lblEmailSetup3.Location = new System.Drawing.Point(20, 181);
            this.lblEmailSetup3.Name = "lblEmailSetup3";
            this.lblEmailSetup3.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup3.Text = "Incoming mail server";
            // 
            // txtEmailSetupIncomingServer
            // 
            this.txtEmailSetupIncomingServer.Location = new System.Drawing.Point(215, 178);
            this.txtEmailSetupIncomingServer.Name = "txtEmailSetupIncomingServer";
            this.txtEmailSetupIncomingServer.Size = new System.Drawing.Size(260, 25);
            this.txtEmailSetupIncomingServer.TabIndex = 3;
            // 
            // lblEmailSetup4
            // 
            this.lblEmailSetup4.Location = new System.Drawing.Point(20, 217);
            this.lblEmailSetup4.Name = "lblEmailSetup4";
            this.lblEmailSetup4.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup4.Text = "Incoming server port";
            // 
            // txtEmailSetupIncomingPort
            // 
            this.txtEmailSetupIncomingPort.Location = new System.Drawing.Point(215, 214);
            this.txtEmailSetupIncomingPort.Name = "txtEmailSetupIncomingPort";
            this.txtEmailSetupIncomingPort.Size = new System.Drawing.Size(260, 25);
            this.txtEmailSetupIncomingPort.TabIndex = 4;
            // 
            // lblEmailSetup5
            // 
            this.lblEmailSetup5.Location = new System.Drawing.Point(20, 253);
            this.lblEmailSetup5.Name = "lblEmailSetup5";
            this.lblEmailSetup5.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup5.Text = "Outgoing mail server (SMTP)";
            // 
            // txtEmailSetupOutgoingServer
            // 
            this.txtEmailSetupOutgoingServer.Location = new System.Drawing.Point(215, 250);
            this.txtEmailSetupOutgoingServer.Name = "txtEmailSetupOutgoingServer";
            this.txtEmailSetupOutgoingServer.Size = new System.Drawing.Size(260, 25);
            this.txtEmailSetupOutgoingServer.TabIndex = 5;
            // 
            // lblEmailSetup6
            // 
            this.lblEmailSetup6.Location = new System.Drawing.Point(20, 289);
            this.lblEmailSetup6.Name = "lblEmailSetup6";
            this.lblEmailSetup6.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup6.Text = "Outgoing server port";
            // 
            // txtEmailSetupOutgoingPort
            // 
            this.txtEmailSetupOutgoingPort.Location = new System.Drawing.Point(215, 286);
            this.txtEmailSetupOutgoingPort.Name = "txtEmailSetupOutgoingPort";
            this.txtEmailSetupOutgoingPort.Size = new System.Drawing.Size(260, 25);
            this.txtEmailSetupOutgoingPort.TabIndex = 6;
            // 
            // lblEmailSetup7
            // 
            this.lblEmailSetup7.Location = new System.Drawing.Point(20, 325);
            this.lblEmailSetup7.Name = "lblEmailSetup7";
            this.lblEmailSetup7.Size = new System.Drawing.Size(190, 20);
            this.lblEmailSetup7.Text = "Security";
            // 
            // cmbEmailSetupSecurity
            // 
            this.cmbEmailSetupSecurity.Location = new System.Drawing.Point(215, 322);
            this.cmbEmailSetupSecurity.Name = "cmbEmailSetupSecurity";
            this.cmbEmailSetupSecurity.Size = new System.Drawing.Size(260, 25);
            this.cmbEmailSetupSecurity.TabIndex = 7;
            this.cmbEmailSetupSecurity.Items.AddRange(new object[] { "None", "SSL/TLS", "STARTTLS" });
            // 
            // btnEmailSetupSave
            // 
            this.btnEmailSetupSave.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnEmailSetupSave.Location = new System.Drawing.Point(255, 368);
            this.btnEmailSetupSave.Name = "btnEmailSetupSave";
            this.btnEmailSetupSave.Size = new System.Drawing.Size(100, 32);
            this.btnEmailSetupSave.Text = "Save";
            this.btnEmailSetupSave.Click += new System.EventHandler(this.btnEmailSetupSave_Click);
            // 
            // btnEmailSetupClose
            // 
            this.btnEmailSetupClose.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnEmailSetupClose.Location = new System.Drawing.Point(375, 368);
            this.btnEmailSetupClose.Name = "btnEmailSetupClose";
            this.btnEmailSetupClose.Size = new System.Drawing.Size(100, 32);
            this.btnEmailSetupClose.Text = "Close";
            this.btnEmailSetupClose.Click += new System.EventHandler(this.btnEmailSetupClose_Click);
            // 
            // lblEmailSetupTitle
            // 
            this.lblEmailSetupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblEmailSetupTitle.Location = new System.Drawing.Point(20, 20);
            this.lblEmailSetupTitle.Name = "lblEmailSetupTitle";
            this.lblEmailSetupTitle.Size = new System.Drawing.Size(300, 32);
            this.lblEmailSetupTitle.Text = "Email Setup";
            // 
            // lblEmailSetupNotice
            // 
            this.lblEmailSetupNotice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblEmailSetupNotice.Location = new System.Drawing.Point(20, 373);
            this.lblEmailSetupNotice.Name = "lblEmailSetupNotice";
            this.lblEmailSetupNotice.Size = new System.Drawing.Size(220, 24);
            this.lblEmailSetupNotice.Text = "";
            // 
            // frmEmailSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 423);
            this.Controls.Add(this.lblEmailSetup0);
            this.Controls.Add(this.cmbEmailSetupEmail);
            this.Controls.Add(this.lblEmailSetup1);
            this.Controls.Add(this.txtEmailSetupPassword);
            this.Controls.Add(this.lblEmailSetup2);
            this.Controls.Add(this.cmbEmailSetupIncomingType);
            this.Controls.Add(this.lblEmailSetup3);
            this.Controls.Add(this.txtEmailSetupIncomingServer);
            this.Controls.Add(this.lblEmailSetup4);
            this.Controls.Add(this.txtEmailSetupIncomingPort);
            this.Controls.Add(this.lblEmailSetup5);
            this.Controls.Add(this.txtEmailSetupOutgoingServer);
            this.Controls.Add(this.lblEmailSetup6);
            this.Controls.Add(this.txtEmailSetupOutgoingPort);
            this.Controls.Add(this.lblEmailSetup7);
            this.Controls.Add(this.cmbEmailSetupSecurity);
            this.Controls.Add(this.btnEmailSetupSave);
            this.Controls.Add(this.btnEmailSetupClose);
            this.Controls.Add(this.lblEmailSetupTitle);
            this.Controls.Add(this.lblEmailSetupNotice);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEmailSetup";
            this.Text = "Email Setup";
            this.Load += new System.EventHandler(this.frmEmailSetup_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblEmailSetup0;
        private System.Windows.Forms.ComboBox cmbEmailSetupEmail;
        private System.Windows.Forms.Label lblEmailSetup1;
        private System.Windows.Forms.TextBox txtEmailSetupPassword;
        private System.Windows.Forms.Label lblEmailSetup2;
        private System.Windows.Forms.ComboBox cmbEmailSetupIncomingType;
        private System.Windows.Forms.Label lblEmailSetup3;
        private System.Windows.Forms.TextBox txtEmailSetupIncomingServer;
        private System.Windows.Forms.Label lblEmailSetup4;
        private System.Windows.Forms.TextBox txtEmailSetupIncomingPort;
        private System.Windows.Forms.Label lblEmailSetup5;
        private System.Windows.Forms.TextBox txtEmailSetupOutgoingServer;
        private System.Windows.Forms.Label lblEmailSetup6;
        private System.Windows.Forms.TextBox txtEmailSetupOutgoingPort;
        private System.Windows.Forms.Label lblEmailSetup7;
        private System.Windows.Forms.ComboBox cmbEmailSetupSecurity;
        private System.Windows.Forms.Button btnEmailSetupSave;
        private System.Windows.Forms.Button btnEmailSetupClose;
        private System.Windows.Forms.Label lblEmailSetupTitle;
        private System.Windows.Forms.Label lblEmailSetupNotice;
    }
}
