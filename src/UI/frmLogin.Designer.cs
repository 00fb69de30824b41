namespace SyneRex.UI
{
    partial class frmLogin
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.lblSettingUpPleaseWait = new System.Windows.Forms.Label();
            this.lblLoginFailed = new System.Windows.Forms.Label();
            this.btnLoginCancel = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.label88 = new System.Windows.Forms.Label();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.txtLoginUserName = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtLoginMCNumber = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelStartUpVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnViewInitialSetupVideo = new System.Windows.Forms.Button();
            this.btnClickForUpdateELNEBEX = new System.Windows.Forms.Button();
            this.cmbNewCarrier = new System.Windows.Forms.ComboBox();
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSettingUpPleaseWait
            // 
            this.lblSettingUpPleaseWait.AutoSize = true;
            this.lblSettingUpPleaseWait.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingUpPleaseWait.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSettingUpPleaseWait.Location = new System.Drawing.Point(174, 112);
            this.lblSettingUpPleaseWait.Name = "lblSettingUpPleaseWait";
            this.lblSettingUpPleaseWait.Size = new System.Drawing.Size(235, 25);
            this.lblSettingUpPleaseWait.TabIndex = 399;
            this.lblSettingUpPleaseWait.Text = "Starting up, please wait....";
            // 
            // lblLoginFailed
            // 
            this.lblLoginFailed.AutoSize = true;
            this.lblLoginFailed.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginFailed.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLoginFailed.Location = new System.Drawing.Point(193, 40);
            this.lblLoginFailed.Name = "lblLoginFailed";
            this.lblLoginFailed.Size = new System.Drawing.Size(173, 21);
            this.lblLoginFailed.TabIndex = 398;
            this.lblLoginFailed.Text = "Login failed, try again!";
            // 
            // btnLoginCancel
            // 
            this.btnLoginCancel.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLoginCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLoginCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoginCancel.ForeColor = System.Drawing.Color.Navy;
            this.btnLoginCancel.Location = new System.Drawing.Point(255, 172);
            this.btnLoginCancel.Name = "btnLoginCancel";
            this.btnLoginCancel.Size = new System.Drawing.Size(125, 43);
            this.btnLoginCancel.TabIndex = 397;
            this.btnLoginCancel.Text = "Cancel/Close";
            this.btnLoginCancel.UseVisualStyleBackColor = false;
            this.btnLoginCancel.Click += new System.EventHandler(this.btnLoginCancel_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.Navy;
            this.btnLogin.Location = new System.Drawing.Point(184, 172);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(68, 43);
            this.btnLogin.TabIndex = 396;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(77, 143);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(83, 21);
            this.label88.TabIndex = 395;
            this.label88.Text = "Password:";
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.BackColor = System.Drawing.Color.White;
            this.txtLoginPassword.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginPassword.Location = new System.Drawing.Point(185, 140);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '$';
            this.txtLoginPassword.Size = new System.Drawing.Size(194, 29);
            this.txtLoginPassword.TabIndex = 394;
            this.txtLoginPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(77, 113);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(94, 21);
            this.label87.TabIndex = 393;
            this.label87.Text = "User Name:";
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.BackColor = System.Drawing.Color.White;
            this.txtLoginUserName.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginUserName.Location = new System.Drawing.Point(185, 110);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(194, 29);
            this.txtLoginUserName.TabIndex = 392;
            this.txtLoginUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(77, 83);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(104, 21);
            this.label86.TabIndex = 391;
            this.label86.Text = "MC Number:";
            // 
            // txtLoginMCNumber
            // 
            this.txtLoginMCNumber.BackColor = System.Drawing.Color.White;
            this.txtLoginMCNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLoginMCNumber.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtLoginMCNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginMCNumber.Location = new System.Drawing.Point(185, 80);
            this.txtLoginMCNumber.Name = "txtLoginMCNumber";
            this.txtLoginMCNumber.Size = new System.Drawing.Size(194, 29);
            this.txtLoginMCNumber.TabIndex = 390;
            this.txtLoginMCNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoginMCNumber.TextChanged += new System.EventHandler(this.txtLoginMCNumber_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.labelStartUpVersion);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 90);
            this.panel1.TabIndex = 389;
            // 
            // labelStartUpVersion
            // 
            this.labelStartUpVersion.AutoSize = true;
            this.labelStartUpVersion.Font = new System.Drawing.Font("Segoe UI Black", 9F);
            this.labelStartUpVersion.Location = new System.Drawing.Point(209, 7);
            this.labelStartUpVersion.Name = "labelStartUpVersion";
            this.labelStartUpVersion.Size = new System.Drawing.Size(98, 15);
            this.labelStartUpVersion.TabIndex = 406;
            this.labelStartUpVersion.Text = "Version 1.94.54";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Black", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(153, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 60);
            this.label1.TabIndex = 1;
            this.label1.Text = "TalneVik\r\nLogin";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 59);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.btnViewInitialSetupVideo);
            this.panel2.Controls.Add(this.btnClickForUpdateELNEBEX);
            this.panel2.Controls.Add(this.cmbNewCarrier);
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
            this.panel2.Location = new System.Drawing.Point(5, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(490, 248);
            this.panel2.TabIndex = 400;
            // 
            // btnViewInitialSetupVideo
            // 
            this.btnViewInitialSetupVideo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnViewInitialSetupVideo.Location = new System.Drawing.Point(385, 172);
            this.btnViewInitialSetupVideo.Name = "btnViewInitialSetupVideo";
            this.btnViewInitialSetupVideo.Size = new System.Drawing.Size(97, 43);
            this.btnViewInitialSetupVideo.TabIndex = 405;
            this.btnViewInitialSetupVideo.Text = "View Initial Setup Video";
            this.btnViewInitialSetupVideo.UseVisualStyleBackColor = true;
            this.btnViewInitialSetupVideo.Visible = false;
            this.btnViewInitialSetupVideo.Click += new System.EventHandler(this.btnViewInitialSetupVideo_Click);
            // 
            // btnClickForUpdateELNEBEX
            // 
            this.btnClickForUpdateELNEBEX.BackColor = System.Drawing.Color.Orange;
            this.btnClickForUpdateELNEBEX.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClickForUpdateELNEBEX.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClickForUpdateELNEBEX.ForeColor = System.Drawing.Color.Navy;
            this.btnClickForUpdateELNEBEX.Location = new System.Drawing.Point(57, 213);
            this.btnClickForUpdateELNEBEX.Name = "btnClickForUpdateELNEBEX";
            this.btnClickForUpdateELNEBEX.Size = new System.Drawing.Size(376, 35);
            this.btnClickForUpdateELNEBEX.TabIndex = 404;
            this.btnClickForUpdateELNEBEX.Text = "Click here to update ELNEBEX";
            this.btnClickForUpdateELNEBEX.UseVisualStyleBackColor = false;
            this.btnClickForUpdateELNEBEX.Visible = false;
            this.btnClickForUpdateELNEBEX.Click += new System.EventHandler(this.btnClickForUpdateELNEBEX_Click);
            // 
            // cmbNewCarrier
            // 
            this.cmbNewCarrier.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbNewCarrier.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbNewCarrier.ForeColor = System.Drawing.Color.Black;
            this.cmbNewCarrier.FormattingEnabled = true;
            this.cmbNewCarrier.Location = new System.Drawing.Point(0, 3);
            this.cmbNewCarrier.Name = "cmbNewCarrier";
            this.cmbNewCarrier.Size = new System.Drawing.Size(490, 29);
            this.cmbNewCarrier.TabIndex = 403;
            this.cmbNewCarrier.Visible = false;
            this.cmbNewCarrier.SelectedIndexChanged += new System.EventHandler(this.cmbNewCarrier_SelectedIndexChanged);
            // 
            // timerLogin
            // 
            this.timerLogin.Interval = 50;
            this.timerLogin.Tick += new System.EventHandler(this.timerLogin_Tick);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btnLoginCancel;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(500, 350);
            this.MinimumSize = new System.Drawing.Size(500, 350);
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmLogin";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DataAccess.loginValidater.loginLL lg = new DataAccess.loginValidater.loginLL();
        private DataAccess.loginValidater daa = new DataAccess.loginValidater();
        public static string lastMc = @"C:\TalneVik\Carriers\LastMC.txt";
        private System.DateTime exp_date_now;
        private System.DateTime db_TimeToday;
        public static System.Data.DataTable mLoads;
        public static System.Data.DataTable mDocs;
        private double currTimeLast = 0;

        readonly string setupFileStartUpVideo = "ELNEBEX_Desktop_Software_Installation.avi";


        public static string mc_Number = "";
        public static string user_Level = "";
        public static string user_Name = "";
        public static bool isLoggedIn = false;
        private string mc_number = "";
        public static System.Data.DataTable availableMC_here = new System.Data.DataTable();
        public static string is_authorized = "";
        public static string loginInterval = "";
        private System.Windows.Forms.Label lblSettingUpPleaseWait;
        private System.Windows.Forms.Label lblLoginFailed;
        private System.Windows.Forms.Button btnLoginCancel;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtLoginUserName;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txtLoginMCNumber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbNewCarrier;
        private System.Windows.Forms.Timer timerLogin;
        private System.Windows.Forms.Button btnClickForUpdateELNEBEX;
        private System.Windows.Forms.Button btnViewInitialSetupVideo;
        private System.Windows.Forms.Label labelStartUpVersion;
    }
}
