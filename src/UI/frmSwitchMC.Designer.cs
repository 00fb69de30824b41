namespace SyneRex.UI
{
    partial class frmSwitchMC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSwitchMC));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblSettingUpPleaseWait = new System.Windows.Forms.Label();
            this.txtLoginMCNumber = new System.Windows.Forms.TextBox();
            this.lblLoginFailed = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.btnLoginCancel = new System.Windows.Forms.Button();
            this.txtLoginUserName = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.cmbNewCarrier = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.btnLogin);
            this.panel2.Controls.Add(this.lblSettingUpPleaseWait);
            this.panel2.Controls.Add(this.txtLoginMCNumber);
            this.panel2.Controls.Add(this.lblLoginFailed);
            this.panel2.Controls.Add(this.label86);
            this.panel2.Controls.Add(this.btnLoginCancel);
            this.panel2.Controls.Add(this.txtLoginUserName);
            this.panel2.Controls.Add(this.label87);
            this.panel2.Controls.Add(this.label88);
            this.panel2.Controls.Add(this.txtLoginPassword);
            this.panel2.Location = new System.Drawing.Point(155, 101);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(490, 248);
            this.panel2.TabIndex = 401;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.Navy;
            this.btnLogin.Location = new System.Drawing.Point(184, 177);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(68, 43);
            this.btnLogin.TabIndex = 396;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblSettingUpPleaseWait
            // 
            this.lblSettingUpPleaseWait.AutoSize = true;
            this.lblSettingUpPleaseWait.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingUpPleaseWait.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSettingUpPleaseWait.Location = new System.Drawing.Point(174, 99);
            this.lblSettingUpPleaseWait.Name = "lblSettingUpPleaseWait";
            this.lblSettingUpPleaseWait.Size = new System.Drawing.Size(235, 25);
            this.lblSettingUpPleaseWait.TabIndex = 399;
            this.lblSettingUpPleaseWait.Text = "Starting up, please wait....";
            // 
            // txtLoginMCNumber
            // 
            this.txtLoginMCNumber.BackColor = System.Drawing.Color.White;
            this.txtLoginMCNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLoginMCNumber.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginMCNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginMCNumber.Location = new System.Drawing.Point(185, 67);
            this.txtLoginMCNumber.Name = "txtLoginMCNumber";
            this.txtLoginMCNumber.Size = new System.Drawing.Size(194, 29);
            this.txtLoginMCNumber.TabIndex = 390;
            this.txtLoginMCNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLoginFailed
            // 
            this.lblLoginFailed.AutoSize = true;
            this.lblLoginFailed.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginFailed.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLoginFailed.Location = new System.Drawing.Point(193, 27);
            this.lblLoginFailed.Name = "lblLoginFailed";
            this.lblLoginFailed.Size = new System.Drawing.Size(173, 21);
            this.lblLoginFailed.TabIndex = 398;
            this.lblLoginFailed.Text = "Login failed, try again!";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(77, 70);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(104, 21);
            this.label86.TabIndex = 391;
            this.label86.Text = "MC Number:";
            // 
            // btnLoginCancel
            // 
            this.btnLoginCancel.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLoginCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLoginCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoginCancel.ForeColor = System.Drawing.Color.Navy;
            this.btnLoginCancel.Location = new System.Drawing.Point(255, 177);
            this.btnLoginCancel.Name = "btnLoginCancel";
            this.btnLoginCancel.Size = new System.Drawing.Size(125, 43);
            this.btnLoginCancel.TabIndex = 397;
            this.btnLoginCancel.Text = "Cancel/Close";
            this.btnLoginCancel.UseVisualStyleBackColor = false;
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.BackColor = System.Drawing.Color.White;
            this.txtLoginUserName.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginUserName.Location = new System.Drawing.Point(185, 97);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(194, 29);
            this.txtLoginUserName.TabIndex = 392;
            this.txtLoginUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(77, 100);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(94, 21);
            this.label87.TabIndex = 393;
            this.label87.Text = "User Name:";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(77, 130);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(83, 21);
            this.label88.TabIndex = 395;
            this.label88.Text = "Password:";
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.BackColor = System.Drawing.Color.White;
            this.txtLoginPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLoginPassword.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginPassword.Location = new System.Drawing.Point(185, 127);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '$';
            this.txtLoginPassword.Size = new System.Drawing.Size(194, 29);
            this.txtLoginPassword.TabIndex = 394;
            this.txtLoginPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbNewCarrier
            // 
            this.cmbNewCarrier.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbNewCarrier.FormattingEnabled = true;
            this.cmbNewCarrier.Location = new System.Drawing.Point(155, 71);
            this.cmbNewCarrier.Name = "cmbNewCarrier";
            this.cmbNewCarrier.Size = new System.Drawing.Size(490, 29);
            this.cmbNewCarrier.TabIndex = 402;
            this.cmbNewCarrier.SelectedIndexChanged += new System.EventHandler(this.cmbNewCarrier_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(151, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 21);
            this.label1.TabIndex = 400;
            this.label1.Text = "Select Carrier Below";
            // 
            // frmSwitchMC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbNewCarrier);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSwitchMC";
            this.Text = "Change To Another MC";
            this.Load += new System.EventHandler(this.frmSwitchMC_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblSettingUpPleaseWait;
        private System.Windows.Forms.TextBox txtLoginMCNumber;
        private System.Windows.Forms.Label lblLoginFailed;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Button btnLoginCancel;
        private System.Windows.Forms.TextBox txtLoginUserName;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.ComboBox cmbNewCarrier;
        private System.Windows.Forms.Label label1;
    }
}
