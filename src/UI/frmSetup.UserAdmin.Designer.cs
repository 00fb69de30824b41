namespace SyneRex.UI
{
public partial class frmSetup : System.Windows.Forms.Form
{
   /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponentPart10()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(673, 247);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(259, 17);
            this.checkBox1.TabIndex = 421;
            this.checkBox1.Text = "Require Typed Confirmation Of Actions Off";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // cbxRequireBrokerContact
            // 
            this.cbxRequireBrokerContact.AutoSize = true;
            this.cbxRequireBrokerContact.BackColor = System.Drawing.Color.Orange;
            this.cbxRequireBrokerContact.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxRequireBrokerContact.Location = new System.Drawing.Point(673, 226);
            this.cbxRequireBrokerContact.Name = "cbxRequireBrokerContact";
            this.cbxRequireBrokerContact.Size = new System.Drawing.Size(175, 17);
            this.cbxRequireBrokerContact.TabIndex = 420;
            this.cbxRequireBrokerContact.Text = "Require Broker Contact Off";
            this.cbxRequireBrokerContact.UseVisualStyleBackColor = false;
            // 
            // cbxSettleAfterInvoicingOnOff
            // 
            this.cbxSettleAfterInvoicingOnOff.AutoSize = true;
            this.cbxSettleAfterInvoicingOnOff.BackColor = System.Drawing.Color.Orange;
            this.cbxSettleAfterInvoicingOnOff.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSettleAfterInvoicingOnOff.Location = new System.Drawing.Point(673, 184);
            this.cbxSettleAfterInvoicingOnOff.Name = "cbxSettleAfterInvoicingOnOff";
            this.cbxSettleAfterInvoicingOnOff.Size = new System.Drawing.Size(159, 17);
            this.cbxSettleAfterInvoicingOnOff.TabIndex = 418;
            this.cbxSettleAfterInvoicingOnOff.Text = "Invoice Before Settle Off";
            this.cbxSettleAfterInvoicingOnOff.UseVisualStyleBackColor = false;
            // 
            // cbxSecurityGroupOnOff
            // 
            this.cbxSecurityGroupOnOff.AutoSize = true;
            this.cbxSecurityGroupOnOff.BackColor = System.Drawing.Color.Orange;
            this.cbxSecurityGroupOnOff.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSecurityGroupOnOff.Location = new System.Drawing.Point(673, 163);
            this.cbxSecurityGroupOnOff.Name = "cbxSecurityGroupOnOff";
            this.cbxSecurityGroupOnOff.Size = new System.Drawing.Size(127, 17);
            this.cbxSecurityGroupOnOff.TabIndex = 419;
            this.cbxSecurityGroupOnOff.Text = "Security Group Off";
            this.cbxSecurityGroupOnOff.UseVisualStyleBackColor = false;
            // 
            // groupBoxPasswordAdminAllOther
            // 
            this.groupBoxPasswordAdminAllOther.BackColor = System.Drawing.Color.Orange;
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.cmbSelectUser);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.label269);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.lblStaffLogOutInstructions);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.lblUser_ID_ID);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.btnUserDataClear);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.btnUserSaveData);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.btnUserGetData);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.dgvStaffUserNames);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.txtUserLevel);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.label328);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.txtUserPassword);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.label327);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.txtUserName);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.label268);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.label329);
            this.groupBoxPasswordAdminAllOther.Controls.Add(this.cmbUserActive);
            this.groupBoxPasswordAdminAllOther.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.groupBoxPasswordAdminAllOther.Location = new System.Drawing.Point(10, 146);
            this.groupBoxPasswordAdminAllOther.Name = "groupBoxPasswordAdminAllOther";
            this.groupBoxPasswordAdminAllOther.Size = new System.Drawing.Size(654, 293);
            this.groupBoxPasswordAdminAllOther.TabIndex = 94;
            this.groupBoxPasswordAdminAllOther.TabStop = false;
            this.groupBoxPasswordAdminAllOther.Text = "User Password Administration";
            // 
            // cmbSelectUser
            // 
            this.cmbSelectUser.BackColor = System.Drawing.SystemColors.Info;
            this.cmbSelectUser.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cmbSelectUser.FormattingEnabled = true;
            this.cmbSelectUser.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cmbSelectUser.Location = new System.Drawing.Point(111, 43);
            this.cmbSelectUser.Name = "cmbSelectUser";
            this.cmbSelectUser.Size = new System.Drawing.Size(375, 25);
            this.cmbSelectUser.TabIndex = 413;
            this.toolTipSetup.SetToolTip(this.cmbSelectUser, "Select user that you intend to setup for password login\r\n\r\nNOTE: A user will not " +
        "be able to log into the system unless they have user credentials setup here");
            this.cmbSelectUser.SelectedIndexChanged += new System.EventHandler(this.cmbSelectUser_SelectedIndexChanged);
            // 
            // label269
            // 
            this.label269.AutoSize = true;
            this.label269.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label269.Location = new System.Drawing.Point(6, 41);
            this.label269.Name = "label269";
            this.label269.Size = new System.Drawing.Size(88, 19);
            this.label269.TabIndex = 412;
            this.label269.Text = "Select User:";
            // 
            // lblStaffLogOutInstructions
            // 
            this.lblStaffLogOutInstructions.AutoSize = true;
            this.lblStaffLogOutInstructions.Location = new System.Drawing.Point(15, 142);
            this.lblStaffLogOutInstructions.Name = "lblStaffLogOutInstructions";
            this.lblStaffLogOutInstructions.Size = new System.Drawing.Size(464, 19);
            this.lblStaffLogOutInstructions.TabIndex = 411;
            this.lblStaffLogOutInstructions.Text = "To log a user out, Double Click the userName and then follow the prompts";
            // 
            // lblUser_ID_ID
            // 
            this.lblUser_ID_ID.AutoSize = true;
            this.lblUser_ID_ID.Location = new System.Drawing.Point(507, 19);
            this.lblUser_ID_ID.Name = "lblUser_ID_ID";
            this.lblUser_ID_ID.Size = new System.Drawing.Size(23, 19);
            this.lblUser_ID_ID.TabIndex = 410;
            this.lblUser_ID_ID.Text = "ID";
            // 
            // btnUserDataClear
            // 
            this.btnUserDataClear.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUserDataClear.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnUserDataClear.Location = new System.Drawing.Point(511, 112);
            this.btnUserDataClear.Name = "btnUserDataClear";
            this.btnUserDataClear.Size = new System.Drawing.Size(134, 36);
            this.btnUserDataClear.TabIndex = 407;
            this.btnUserDataClear.Text = "Clear User Data";
            this.toolTipSetup.SetToolTip(this.btnUserDataClear, "Clear user data");
            this.btnUserDataClear.UseVisualStyleBackColor = false;
            this.btnUserDataClear.Click += new System.EventHandler(this.btnUserDataClear_Click);
            // 
            // btnUserSaveData
            // 
            this.btnUserSaveData.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUserSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnUserSaveData.Location = new System.Drawing.Point(511, 78);
            this.btnUserSaveData.Name = "btnUserSaveData";
            this.btnUserSaveData.Size = new System.Drawing.Size(134, 36);
            this.btnUserSaveData.TabIndex = 408;
            this.btnUserSaveData.Text = "Save User Data";
            this.toolTipSetup.SetToolTip(this.btnUserSaveData, "Save user data");
            this.btnUserSaveData.UseVisualStyleBackColor = false;
            this.btnUserSaveData.Click += new System.EventHandler(this.btnUserSaveData_Click);
            // 
            // btnUserGetData
            // 
            this.btnUserGetData.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUserGetData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnUserGetData.Location = new System.Drawing.Point(511, 44);
            this.btnUserGetData.Name = "btnUserGetData";
            this.btnUserGetData.Size = new System.Drawing.Size(134, 36);
            this.btnUserGetData.TabIndex = 409;
            this.btnUserGetData.Text = "Get User Data";
            this.toolTipSetup.SetToolTip(this.btnUserGetData, "Get saved user data");
            this.btnUserGetData.UseVisualStyleBackColor = false;
            this.btnUserGetData.Click += new System.EventHandler(this.btnUserGetData_Click);
            // 
            // dgvStaffUserNames
            // 
            this.dgvStaffUserNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStaffUserNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStaffUserNames.Location = new System.Drawing.Point(10, 161);
            this.dgvStaffUserNames.Name = "dgvStaffUserNames";
            this.dgvStaffUserNames.Size = new System.Drawing.Size(635, 113);
            this.dgvStaffUserNames.TabIndex = 406;
            this.dgvStaffUserNames.Visible = false;
            this.dgvStaffUserNames.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStaffUserNames_CellContentClick);
            this.dgvStaffUserNames.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStaffUserNames_CellContentDoubleClick);
            // 
            // txtUserLevel
            // 
            this.txtUserLevel.AutoCompleteCustomSource.AddRange(new string[] {
            "Admin",
            "Manager",
            "Dispatch",
            "Accounting"});
            this.txtUserLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtUserLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtUserLevel.BackColor = System.Drawing.SystemColors.Info;
            this.txtUserLevel.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtUserLevel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtUserLevel.Location = new System.Drawing.Point(344, 104);
            this.txtUserLevel.Name = "txtUserLevel";
            this.txtUserLevel.Size = new System.Drawing.Size(142, 25);
            this.txtUserLevel.TabIndex = 403;
            this.txtUserLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipSetup.SetToolTip(this.txtUserLevel, "User level e.g. Manager");
            // 
            // label328
            // 
            this.label328.AutoSize = true;
            this.label328.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label328.Location = new System.Drawing.Point(219, 108);
            this.label328.Name = "label328";
            this.label328.Size = new System.Drawing.Size(114, 19);
            this.label328.TabIndex = 400;
            this.label328.Text = "User Level/Role";
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.BackColor = System.Drawing.SystemColors.Info;
            this.txtUserPassword.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtUserPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtUserPassword.Location = new System.Drawing.Point(344, 73);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.Size = new System.Drawing.Size(142, 25);
            this.txtUserPassword.TabIndex = 404;
            this.txtUserPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipSetup.SetToolTip(this.txtUserPassword, "The user\'s password that will enable them to log into the system");
            // 
            // label327
            // 
            this.label327.AutoSize = true;
            this.label327.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label327.Location = new System.Drawing.Point(263, 77);
            this.label327.Name = "label327";
            this.label327.Size = new System.Drawing.Size(73, 19);
            this.label327.TabIndex = 401;
            this.label327.Text = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.SystemColors.Info;
            this.txtUserName.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtUserName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtUserName.Location = new System.Drawing.Point(111, 73);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(146, 25);
            this.txtUserName.TabIndex = 405;
            this.txtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipSetup.SetToolTip(this.txtUserName, "The \'Selected\' user\'s UserName e.g. John");
            // 
            // label268
            // 
            this.label268.AutoSize = true;
            this.label268.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label268.Location = new System.Drawing.Point(5, 77);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(79, 19);
            this.label268.TabIndex = 402;
            this.label268.Text = "UserName";
            // 
            // label329
            // 
            this.label329.AutoSize = true;
            this.label329.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label329.Location = new System.Drawing.Point(6, 108);
            this.label329.Name = "label329";
            this.label329.Size = new System.Drawing.Size(91, 19);
            this.label329.TabIndex = 399;
            this.label329.Text = "User Locked";
            // 
            // cmbUserActive
            // 
            this.cmbUserActive.BackColor = System.Drawing.SystemColors.Info;
            this.cmbUserActive.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cmbUserActive.FormattingEnabled = true;
            this.cmbUserActive.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cmbUserActive.Location = new System.Drawing.Point(111, 104);
            this.cmbUserActive.Name = "cmbUserActive";
            this.cmbUserActive.Size = new System.Drawing.Size(93, 25);
            this.cmbUserActive.TabIndex = 398;
            this.toolTipSetup.SetToolTip(this.cmbUserActive, "Answer \'No\' for an active user and \'Yes\' for a user you are de-activating");
            // 
            // groupBoxPasswordAdmin
            // 
            this.groupBoxPasswordAdmin.BackColor = System.Drawing.Color.Orange;
            this.groupBoxPasswordAdmin.Controls.Add(this.btnUserAdminReset);
            this.groupBoxPasswordAdmin.Controls.Add(this.txtUserAdminReset);
            this.groupBoxPasswordAdmin.Controls.Add(this.label330);
            this.groupBoxPasswordAdmin.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.groupBoxPasswordAdmin.Location = new System.Drawing.Point(10, 13);
            this.groupBoxPasswordAdmin.Name = "groupBoxPasswordAdmin";
            this.groupBoxPasswordAdmin.Size = new System.Drawing.Size(209, 127);
            this.groupBoxPasswordAdmin.TabIndex = 0;
            this.groupBoxPasswordAdmin.TabStop = false;
            this.groupBoxPasswordAdmin.Text = "User Password Administration";
            // 
            // btnUserAdminReset
            // 
            this.btnUserAdminReset.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUserAdminReset.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnUserAdminReset.Location = new System.Drawing.Point(18, 83);
            this.btnUserAdminReset.Name = "btnUserAdminReset";
            this.btnUserAdminReset.Size = new System.Drawing.Size(172, 33);
            this.btnUserAdminReset.TabIndex = 93;
            this.btnUserAdminReset.Text = "Reset Admin Password";
            this.toolTipSetup.SetToolTip(this.btnUserAdminReset, "Reset Admin password. Can only be reset by user name \'Admin\'");
            this.btnUserAdminReset.UseVisualStyleBackColor = false;
            this.btnUserAdminReset.Click += new System.EventHandler(this.btnUserAdminReset_Click);
            // 
            // txtUserAdminReset
            // 
            this.txtUserAdminReset.BackColor = System.Drawing.SystemColors.Info;
            this.txtUserAdminReset.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtUserAdminReset.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtUserAdminReset.Location = new System.Drawing.Point(18, 53);
            this.txtUserAdminReset.Name = "txtUserAdminReset";
            this.txtUserAdminReset.Size = new System.Drawing.Size(172, 25);
            this.txtUserAdminReset.TabIndex = 92;
            this.txtUserAdminReset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipSetup.SetToolTip(this.txtUserAdminReset, "Admin password");
            // 
            // label330
            // 
            this.label330.AutoSize = true;
            this.label330.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label330.Location = new System.Drawing.Point(14, 31);
            this.label330.Name = "label330";
            this.label330.Size = new System.Drawing.Size(181, 19);
            this.label330.TabIndex = 91;
            this.label330.Text = "New Admin Password Setup";
            // 
            // toolTipSetup
            // 
            this.toolTipSetup.AutoPopDelay = 5000;
            this.toolTipSetup.InitialDelay = 100;
            this.toolTipSetup.ReshowDelay = 100;
            this.toolTipSetup.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipSetup.ToolTipTitle = "Guidance";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(34, 568);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(117, 23);
            this.checkBox2.TabIndex = 507;
            this.checkBox2.Text = "Do Not Factor";
            this.toolTipSetup.SetToolTip(this.checkBox2, "If checked, any load from this Broker will be marked as \'Do Not Factor\' and will " +
        "not be available for Factoring");
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(32, 598);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(136, 23);
            this.checkBox6.TabIndex = 508;
            this.checkBox6.Text = "Block This Broker";
            this.toolTipSetup.SetToolTip(this.checkBox6, "If checked, any load from this Broker will be \'Blocked\' (can not be entered into " +
        "ELNEBEX)");
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1588, 712);
            this.Controls.Add(this.panelSetupBroker);
            this.Controls.Add(this.panelAppSettings);
            this.Controls.Add(this.panelSetupFactoringCompany);
            this.Controls.Add(this.panelSetupDriver);
            this.Controls.Add(this.panelSetupBank);
            this.Controls.Add(this.panelSetupCompany);
            this.Controls.Add(this.panelSetupOwner);
            this.Controls.Add(this.panelSetupTruck);
            this.Controls.Add(this.panelSetupTrailer);
            this.Controls.Add(this.panelSetupDispatcher);
            this.Controls.Add(this.btnAppSettings);
            this.Controls.Add(this.panelCurrentList);
            this.Controls.Add(this.txtMC);
            this.Controls.Add(this.label101);
            this.Controls.Add(this.btnBankSetup);
            this.Controls.Add(this.btnCompanySetup);
            this.Controls.Add(this.btnBrokerSetup);
            this.Controls.Add(this.btnFactoringCompanySetup);
            this.Controls.Add(this.btnTrailerSetup);
            this.Controls.Add(this.btnTruckSetup);
            this.Controls.Add(this.btnOwnerSetup);
            this.Controls.Add(this.btnDispatcherSetup);
            this.Controls.Add(this.btnDriverSetup);
            this.Controls.Add(this.panel_ID_Decoder);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSetup";
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.panelSetupDriver.ResumeLayout(false);
            this.panelSetupDriver.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriversHolder)).EndInit();
            this.groupBoxDepositAccount.ResumeLayout(false);
            this.groupBoxDepositAccount.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBoxDriverContract.ResumeLayout(false);
            this.groupBoxDriverContract.PerformLayout();
            this.groupBoxPayPlan.ResumeLayout(false);
            this.groupBoxPayPlan.PerformLayout();
            this.groupBoxDriverStartLast.ResumeLayout(false);
            this.groupBoxDriverStartLast.PerformLayout();
            this.panelSetupDispatcher.ResumeLayout(false);
            this.panelSetupDispatcher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatchersHolder)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panelSetupOwner.ResumeLayout(false);
            this.panelSetupOwner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnersHolder)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panelSetupTruck.ResumeLayout(false);
            this.panelSetupTruck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrucksHolder)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.panelSetupTrailer.ResumeLayout(false);
            this.panelSetupTrailer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrailersHolder)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.panelSetupCompany.ResumeLayout(false);
            this.panelSetupCompany.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompanyAdditionalEmails)).EndInit();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.panelSetupBroker.ResumeLayout(false);
            this.panelSetupBroker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrokerAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrokerSearchResults)).EndInit();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.panelSetupFactoringCompany.ResumeLayout(false);
            this.panelSetupFactoringCompany.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartnerFactoringCompany)).EndInit();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.panelSetupBank.ResumeLayout(false);
            this.panelSetupBank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBankAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRTNNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBankLineID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.panel_ID_Decoder.ResumeLayout(false);
            this.panel_ID_Decoder.PerformLayout();
            this.panelCurrentList.ResumeLayout(false);
            this.panelCurrentList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentList)).EndInit();
            this.panelAppSettings.ResumeLayout(false);
            this.panelAppSettings.PerformLayout();
            this.groupBoxEmailCredentialsSetup.ResumeLayout(false);
            this.groupBoxEmailSetups.ResumeLayout(false);
            this.groupBoxEmailSetups.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBoxKeepTruckin.ResumeLayout(false);
            this.groupBoxKeepTruckin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.groupBoxBrokerPacket.ResumeLayout(false);
            this.groupBoxPasswordAdminAllOther.ResumeLayout(false);
            this.groupBoxPasswordAdminAllOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStaffUserNames)).EndInit();
            this.groupBoxPasswordAdmin.ResumeLayout(false);
            this.groupBoxPasswordAdmin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

	}
}
}
