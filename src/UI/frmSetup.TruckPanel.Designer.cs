using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// The owner name boxes, the Company and Bank buttons and the truck panel, laid out like
        /// the trailer panel.
        /// </summary>
        void InitializeComponentPart5()
        {
            this.lblOwnerFullName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnerFullName.Location = new System.Drawing.Point(128, 131);
            this.lblOwnerFullName.Name = "lblOwnerFullName";
            this.lblOwnerFullName.Size = new System.Drawing.Size(78, 21);
            this.lblOwnerFullName.TabIndex = 69;
            this.lblOwnerFullName.Text = "Full Name:";
            //
            // txtOwnerLastName
            //
            this.txtOwnerLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOwnerLastName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOwnerLastName.Location = new System.Drawing.Point(126, 101);
            this.txtOwnerLastName.Name = "txtOwnerLastName";
            this.txtOwnerLastName.Size = new System.Drawing.Size(323, 25);
            this.txtOwnerLastName.TabIndex = 2;
            //
            // label97
            //
            this.label97.AutoEllipsis = true;
            this.label97.AutoSize = true;
            this.label97.BackColor = System.Drawing.Color.LightGray;
            this.label97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label97.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.Location = new System.Drawing.Point(40, 103);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(80, 21);
            this.label97.TabIndex = 67;
            this.label97.Text = "Last Name:";
            //
            // txtOwnerFirstName
            //
            this.txtOwnerFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOwnerFirstName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOwnerFirstName.Location = new System.Drawing.Point(126, 76);
            this.txtOwnerFirstName.Name = "txtOwnerFirstName";
            this.txtOwnerFirstName.Size = new System.Drawing.Size(323, 25);
            this.txtOwnerFirstName.TabIndex = 1;
            //
            // label98
            //
            this.label98.AutoEllipsis = true;
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.LightGray;
            this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label98.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.Location = new System.Drawing.Point(38, 78);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(82, 21);
            this.label98.TabIndex = 65;
            this.label98.Text = "First Name:";
            //
            // btnCompanySetup
            //
            this.btnCompanySetup.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnCompanySetup.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnCompanySetup.ForeColor = System.Drawing.SystemColors.Info;
            this.btnCompanySetup.Location = new System.Drawing.Point(966, 8);
            this.btnCompanySetup.Name = "btnCompanySetup";
            this.btnCompanySetup.Size = new System.Drawing.Size(105, 38);
            this.btnCompanySetup.TabIndex = 1;
            this.btnCompanySetup.Text = "Company";
            this.btnCompanySetup.UseVisualStyleBackColor = false;
            this.btnCompanySetup.Click += new System.EventHandler(this.btnCompanySetup_Click);
            //
            // btnBankSetup
            //
            this.btnBankSetup.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnBankSetup.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnBankSetup.ForeColor = System.Drawing.SystemColors.Info;
            this.btnBankSetup.Location = new System.Drawing.Point(1078, 8);
            this.btnBankSetup.Name = "btnBankSetup";
            this.btnBankSetup.Size = new System.Drawing.Size(105, 38);
            this.btnBankSetup.TabIndex = 1;
            this.btnBankSetup.Text = "Bank";
            this.btnBankSetup.UseVisualStyleBackColor = false;
            this.btnBankSetup.Click += new System.EventHandler(this.btnBankSetup_Click);
            //
            // label101
            //
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(12, 46);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(0, 13);
            this.label101.TabIndex = 457;
            this.label101.Visible = false;
            //
            // btnAssignToDriver
            //
            this.btnAssignToDriver.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnAssignToDriver.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAssignToDriver.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssignToDriver.Location = new System.Drawing.Point(469, 240);
            this.btnAssignToDriver.Name = "btnAssignToDriver";
            this.btnAssignToDriver.Size = new System.Drawing.Size(261, 25);
            this.btnAssignToDriver.TabIndex = 478;
            this.btnAssignToDriver.Text = "Click To Assign To Driver";
            this.btnAssignToDriver.UseVisualStyleBackColor = false;
            this.btnAssignToDriver.Click += new System.EventHandler(this.btnAssignToDriver_Click);
            //
            // cmbTruckOwner2
            //
            this.cmbTruckOwner2.FormattingEnabled = true;
            this.cmbTruckOwner2.Location = new System.Drawing.Point(131, 420);
            this.cmbTruckOwner2.Name = "cmbTruckOwner2";
            this.cmbTruckOwner2.Size = new System.Drawing.Size(321, 25);
            this.cmbTruckOwner2.TabIndex = 11;
            this.cmbTruckOwner2.SelectedValueChanged += new System.EventHandler(this.cmbTruckOwner2_SelectedValueChanged);
            //
            // label267
            //
            this.label267.AutoEllipsis = true;
            this.label267.AutoSize = true;
            this.label267.BackColor = System.Drawing.Color.LightGray;
            this.label267.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label267.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label267.Location = new System.Drawing.Point(44, 422);
            this.label267.Name = "label267";
            this.label267.Size = new System.Drawing.Size(68, 21);
            this.label267.TabIndex = 472;
            this.label267.Text = "Owner 2:";
            //
            // lblTruckOwner2
            //
            this.lblTruckOwner2.AutoSize = true;
            this.lblTruckOwner2.BackColor = System.Drawing.Color.LightGray;
            this.lblTruckOwner2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblTruckOwner2.Location = new System.Drawing.Point(300, 336);
            this.lblTruckOwner2.Name = "lblTruckOwner2";
            this.lblTruckOwner2.Size = new System.Drawing.Size(0, 19);
            this.lblTruckOwner2.TabIndex = 473;
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(483, 424);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(281, 25);
            this.button2.TabIndex = 404;
            this.button2.Text = "REQUEST AN API FROM KT";
            this.button2.Visible = false;
            //
            // txtTruckELD_Provider
            //
            this.txtTruckELD_Provider.Location = new System.Drawing.Point(483, 454);
            this.txtTruckELD_Provider.Name = "txtTruckELD_Provider";
            this.txtTruckELD_Provider.Size = new System.Drawing.Size(122, 25);
            this.txtTruckELD_Provider.TabIndex = 474;
            this.txtTruckELD_Provider.Visible = false;
			//
			//panelSetupTruck
			//
			this.panelSetupTruck.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.panelSetupTruck.BackColor = System.Drawing.Color.Silver;
			this.panelSetupTruck.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSetupTruck.Controls.Add(this.btnAssignToDriver);
			this.panelSetupTruck.Controls.Add(this.cmbTruckOwner2);
			this.panelSetupTruck.Controls.Add(this.label267);
			this.panelSetupTruck.Controls.Add(this.lblTruckOwner2);
			this.panelSetupTruck.Controls.Add(this.label266);
			this.panelSetupTruck.Controls.Add(this.txtTruckServiceInterval);
            this.panelSetupTruck.Controls.Add(this.label257);
            this.panelSetupTruck.Controls.Add(this.button2);
            this.panelSetupTruck.Controls.Add(this.dgvTrucksHolder);
            this.panelSetupTruck.Controls.Add(this.cbxTruckNewTruck);
			this.panelSetupTruck.Controls.Add(this.lblTruckNewNotice);
            this.panelSetupTruck.Controls.Add(this.checkBox4);
            this.panelSetupTruck.Controls.Add(this.btnTruckSaveData);
            this.panelSetupTruck.Controls.Add(this.txtTruckELD_Provider);
            this.panelSetupTruck.Controls.Add(this.label96);
            this.panelSetupTruck.Controls.Add(this.label91);
            this.panelSetupTruck.Controls.Add(this.cmbTruckOwner);
            this.panelSetupTruck.Controls.Add(this.label84);
            this.panelSetupTruck.Controls.Add(this.lblTruckActiveInActive);
            this.panelSetupTruck.Controls.Add(this.groupBox13);
            this.panelSetupTruck.Controls.Add(this.groupBox14);
            this.panelSetupTruck.Controls.Add(this.groupBox15);
            this.panelSetupTruck.Controls.Add(this.groupBox16);
            this.panelSetupTruck.Controls.Add(this.groupBox17);
            this.panelSetupTruck.Controls.Add(this.groupBox18);
            this.panelSetupTruck.Controls.Add(this.txtTruckNumber);
            this.panelSetupTruck.Controls.Add(this.label126);
            this.panelSetupTruck.Controls.Add(this.txtTruckTireCount);
            this.panelSetupTruck.Controls.Add(this.label130);
            this.panelSetupTruck.Controls.Add(this.txtTruckTireSize);
            this.panelSetupTruck.Controls.Add(this.lblTruckDB_ID);
            this.panelSetupTruck.Controls.Add(this.label134);
            this.panelSetupTruck.Controls.Add(this.lblTruckOwner);
            this.panelSetupTruck.Controls.Add(this.txtTruckState);
            this.panelSetupTruck.Controls.Add(this.label136);
            this.panelSetupTruck.Controls.Add(this.txtTruckPlate);
            this.panelSetupTruck.Controls.Add(this.label137);
            this.panelSetupTruck.Controls.Add(this.txtTruckModel);
            this.panelSetupTruck.Controls.Add(this.label138);
            this.panelSetupTruck.Controls.Add(this.txtTruckMake);
            this.panelSetupTruck.Controls.Add(this.label139);
            this.panelSetupTruck.Controls.Add(this.lblTruckFullName);
            this.panelSetupTruck.Controls.Add(this.txtTruckYear);
            this.panelSetupTruck.Controls.Add(this.label141);
            this.panelSetupTruck.Controls.Add(this.txtTruckVIN);
            this.panelSetupTruck.Controls.Add(this.label142);
            this.panelSetupTruck.Font = new Font("Segoe UI Semibold", 10F);
            this.panelSetupTruck.Location = new Point(210, 32);
            this.panelSetupTruck.Name = "panelSetupTruck";
            this.panelSetupTruck.Size = new Size(1167, 648);
            this.panelSetupTruck.TabIndex = 459;
			//
			//label266
			//
			this.label266.AutoEllipsis = true;
			this.label266.AutoSize = true;
			this.label266.BackColor = System.Drawing.Color.LightGray;
			this.label266.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label266.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label266.Location = new System.Drawing.Point(406, 454);
			this.label266.Name = "label266";
			this.label266.Size = new System.Drawing.Size(44, 21);
			this.label266.TabIndex = 471;
			this.label266.Text = "miles";
			// 
			// txtTruckServiceInterval
			// 
			this.txtTruckServiceInterval.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckServiceInterval.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckServiceInterval.Location = new System.Drawing.Point(343, 450);
			this.txtTruckServiceInterval.Name = "txtTruckServiceInterval";
			this.txtTruckServiceInterval.Size = new System.Drawing.Size(61, 25);
			this.txtTruckServiceInterval.TabIndex = 469;
			this.txtTruckServiceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label257
			// 
			this.label257.AutoEllipsis = true;
			this.label257.AutoSize = true;
			this.label257.BackColor = System.Drawing.Color.LightGray;
			this.label257.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label257.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label257.Location = new System.Drawing.Point(228, 452);
			this.label257.Name = "label257";
			this.label257.Size = new System.Drawing.Size(112, 21);
			this.label257.TabIndex = 470;
			this.label257.Text = "Service Interval:";
			// 
			// dgvTrucksHolder
			// 
			this.dgvTrucksHolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTrucksHolder.Location = new System.Drawing.Point(468, 485);
			this.dgvTrucksHolder.Name = "dgvTrucksHolder";
			this.dgvTrucksHolder.Size = new System.Drawing.Size(291, 150);
			this.dgvTrucksHolder.TabIndex = 468;
			// 
			// cbxTruckNewTruck
			// 
			this.cbxTruckNewTruck.AutoSize = true;
			this.cbxTruckNewTruck.BackColor = System.Drawing.Color.Orange;
			this.cbxTruckNewTruck.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.cbxTruckNewTruck.Location = new System.Drawing.Point(455, 14);
			this.cbxTruckNewTruck.Name = "cbxTruckNewTruck";
			this.cbxTruckNewTruck.Size = new System.Drawing.Size(273, 29);
			this.cbxTruckNewTruck.TabIndex = 467;
			this.cbxTruckNewTruck.Text = "Click For New Truck Setup";
			this.cbxTruckNewTruck.UseVisualStyleBackColor = false;
			this.cbxTruckNewTruck.CheckedChanged += new System.EventHandler(this.cbxTruckNewTruck_CheckedChanged);
			// 
			// lblTruckNewNotice
			// 
			this.lblTruckNewNotice.AutoSize = true;
			this.lblTruckNewNotice.BackColor = System.Drawing.Color.Yellow;
			this.lblTruckNewNotice.Font = new System.Drawing.Font("Segoe UI Semibold", 30F);
			this.lblTruckNewNotice.Location = new System.Drawing.Point(508, 108);
			this.lblTruckNewNotice.Name = "lblTruckNewNotice";
			this.lblTruckNewNotice.Size = new System.Drawing.Size(134, 108);
			this.lblTruckNewNotice.TabIndex = 466;
			this.lblTruckNewNotice.Text = "New\r\nTruck";
			this.lblTruckNewNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTruckNewNotice.Visible = false;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.BackColor = System.Drawing.Color.Orange;
			this.checkBox4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.checkBox4.Location = new System.Drawing.Point(455, 50);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(219, 25);
			this.checkBox4.TabIndex = 464;
			this.checkBox4.Text = "Click For Company Truck";
			this.checkBox4.UseVisualStyleBackColor = false;
			// 
			// btnTruckSaveData
			// 
			this.btnTruckSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnTruckSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTruckSaveData.Location = new System.Drawing.Point(958, 595);
			this.btnTruckSaveData.Name = "btnTruckSaveData";
			this.btnTruckSaveData.Size = new System.Drawing.Size(195, 36);
			this.btnTruckSaveData.TabIndex = 18;
			this.btnTruckSaveData.Text = "Save Truck Data";
			this.btnTruckSaveData.UseVisualStyleBackColor = false;
			this.btnTruckSaveData.Click += new System.EventHandler(this.btnTruckSaveData_Click);
			this.btnTruckSaveData.Enter += new System.EventHandler(this.btnTruckSaveData_Enter);
			// 
			// label96
			// 
			this.label96.AutoSize = true;
			this.label96.BackColor = System.Drawing.Color.LightGray;
			this.label96.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label96.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label96.Location = new System.Drawing.Point(577, 224);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(137, 47);
			this.label96.TabIndex = 460;
			this.label96.Text = "Please enter and save\r\nthe ELD Device number \r\nfor this truck";
			this.label96.Visible = false;
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.BackColor = System.Drawing.Color.LightGray;
			this.label91.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label91.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label91.Location = new System.Drawing.Point(44, 284);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(395, 17);
			this.label91.TabIndex = 459;
			this.label91.Text = "If the owner of this truck is not the driver, please enter the owner below";
			// 
			// cmbTruckOwner
			// 
			this.cmbTruckOwner.FormattingEnabled = true;
			this.cmbTruckOwner.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
			this.cmbTruckOwner.Location = new System.Drawing.Point(131, 303);
			this.cmbTruckOwner.Name = "cmbTruckOwner";
			this.cmbTruckOwner.Size = new System.Drawing.Size(321, 25);
			this.cmbTruckOwner.TabIndex = 10;
			this.cmbTruckOwner.Text = "Percent";
			this.cmbTruckOwner.SelectedValueChanged += new System.EventHandler(this.cmbTruckOwner_SelectedValueChanged);
			// 
			// label84
			// 
			this.label84.AutoEllipsis = true;
			this.label84.AutoSize = true;
			this.label84.BackColor = System.Drawing.Color.LightGray;
			this.label84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label84.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label84.Location = new System.Drawing.Point(44, 305);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(57, 21);
			this.label84.TabIndex = 457;
			this.label84.Text = "Owner:";
			// 
			// lblTruckActiveInActive
			// 
			this.lblTruckActiveInActive.AutoEllipsis = true;
			this.lblTruckActiveInActive.AutoSize = true;
			this.lblTruckActiveInActive.BackColor = System.Drawing.Color.LightGray;
			this.lblTruckActiveInActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTruckActiveInActive.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.lblTruckActiveInActive.Location = new System.Drawing.Point(39, 13);
			this.lblTruckActiveInActive.Name = "lblTruckActiveInActive";
			this.lblTruckActiveInActive.Size = new System.Drawing.Size(73, 27);
			this.lblTruckActiveInActive.TabIndex = 456;
			this.lblTruckActiveInActive.Text = "Active";
			// 
			// groupBox13
			// 
			this.groupBox13.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox13.Controls.Add(this.label105);
			this.groupBox13.Controls.Add(this.txtTruckLiabilityInsuranceValid);
            this.groupBox13.Controls.Add(this.txtTruckInspectionValid);
            this.groupBox13.Controls.Add(this.txtTruckInsuranceValid);
            this.groupBox13.Controls.Add(this.txtTruckPlateValid);
            this.groupBox13.Controls.Add(this.mtxtTruckLiabilityInsuranceExpirationDate);
            this.groupBox13.Controls.Add(this.mtxtTruckFedInspectionExpirationDate);
            this.groupBox13.Controls.Add(this.label256);
            this.groupBox13.Controls.Add(this.label102);
            this.groupBox13.Controls.Add(this.mtxtTruckCargoInsuranceExpirationDate);
            this.groupBox13.Controls.Add(this.label103);
            this.groupBox13.Controls.Add(this.mtxtTruckPlateExpirationDate);
            this.groupBox13.Controls.Add(this.label104);
            this.groupBox13.FlatStyle = FlatStyle.Flat;
            this.groupBox13.Font = new Font("Segoe UI Black", 12F);
            this.groupBox13.Location = new Point(28, 481);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(421, 150);
            this.groupBox13.TabIndex = 11;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Required Truck Information";
			// 
			// label105
			// 
			this.label105.AutoSize = true;
			this.label105.BackColor = System.Drawing.Color.LightGray;
			this.label105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label105.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label105.Location = new System.Drawing.Point(307, 14);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(89, 23);
			this.label105.TabIndex = 435;
			this.label105.Text = "Days Valid:";
			// 
			// txtTruckLiabilityInsuranceValid
			// 
			this.txtTruckLiabilityInsuranceValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckLiabilityInsuranceValid.Enabled = false;
			this.txtTruckLiabilityInsuranceValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckLiabilityInsuranceValid.Location = new System.Drawing.Point(302, 115);
			this.txtTruckLiabilityInsuranceValid.Name = "txtTruckLiabilityInsuranceValid";
			this.txtTruckLiabilityInsuranceValid.Size = new System.Drawing.Size(107, 25);
			this.txtTruckLiabilityInsuranceValid.TabIndex = 102;
			this.txtTruckLiabilityInsuranceValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTruckInspectionValid
			// 
			this.txtTruckInspectionValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckInspectionValid.Enabled = false;
			this.txtTruckInspectionValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckInspectionValid.Location = new System.Drawing.Point(302, 88);
			this.txtTruckInspectionValid.Name = "txtTruckInspectionValid";
			this.txtTruckInspectionValid.Size = new System.Drawing.Size(107, 25);
			this.txtTruckInspectionValid.TabIndex = 102;
			this.txtTruckInspectionValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTruckInsuranceValid
			// 
			this.txtTruckInsuranceValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckInsuranceValid.Enabled = false;
			this.txtTruckInsuranceValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckInsuranceValid.Location = new System.Drawing.Point(302, 63);
			this.txtTruckInsuranceValid.Name = "txtTruckInsuranceValid";
			this.txtTruckInsuranceValid.Size = new System.Drawing.Size(107, 25);
			this.txtTruckInsuranceValid.TabIndex = 102;
			this.txtTruckInsuranceValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTruckPlateValid
			// 
			this.txtTruckPlateValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckPlateValid.Enabled = false;
			this.txtTruckPlateValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckPlateValid.Location = new System.Drawing.Point(302, 38);
			this.txtTruckPlateValid.Name = "txtTruckPlateValid";
			this.txtTruckPlateValid.Size = new System.Drawing.Size(107, 25);
			this.txtTruckPlateValid.TabIndex = 102;
			this.txtTruckPlateValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// mtxtTruckLiabilityInsuranceExpirationDate
			// 
			this.mtxtTruckLiabilityInsuranceExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckLiabilityInsuranceExpirationDate.Location = new System.Drawing.Point(218, 115);
			this.mtxtTruckLiabilityInsuranceExpirationDate.Mask = "00/00/0000";
			this.mtxtTruckLiabilityInsuranceExpirationDate.Name = "mtxtTruckLiabilityInsuranceExpirationDate";
			this.mtxtTruckLiabilityInsuranceExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckLiabilityInsuranceExpirationDate.TabIndex = 14;
			this.mtxtTruckLiabilityInsuranceExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckLiabilityInsuranceExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// mtxtTruckFedInspectionExpirationDate
			// 
			this.mtxtTruckFedInspectionExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckFedInspectionExpirationDate.Location = new System.Drawing.Point(218, 88);
			this.mtxtTruckFedInspectionExpirationDate.Mask = "00/00/0000";
			this.mtxtTruckFedInspectionExpirationDate.Name = "mtxtTruckFedInspectionExpirationDate";
			this.mtxtTruckFedInspectionExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckFedInspectionExpirationDate.TabIndex = 14;
			this.mtxtTruckFedInspectionExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckFedInspectionExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label256
			// 
			this.label256.AutoEllipsis = true;
			this.label256.AutoSize = true;
			this.label256.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label256.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label256.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label256.Location = new System.Drawing.Point(6, 117);
			this.label256.Name = "label256";
			this.label256.Size = new System.Drawing.Size(204, 21);
			this.label256.TabIndex = 96;
			this.label256.Text = "Liability Insurance Expiry Date:";
			// 
			// label102
			// 
			this.label102.AutoEllipsis = true;
			this.label102.AutoSize = true;
			this.label102.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label102.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label102.Location = new System.Drawing.Point(6, 90);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(208, 21);
			this.label102.TabIndex = 96;
			this.label102.Text = "Fed. Inspection Expiration Date:";
			// 
			// mtxtTruckCargoInsuranceExpirationDate
			// 
			this.mtxtTruckCargoInsuranceExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckCargoInsuranceExpirationDate.Location = new System.Drawing.Point(218, 63);
			this.mtxtTruckCargoInsuranceExpirationDate.Mask = "00/00/0000";
			this.mtxtTruckCargoInsuranceExpirationDate.Name = "mtxtTruckCargoInsuranceExpirationDate";
			this.mtxtTruckCargoInsuranceExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckCargoInsuranceExpirationDate.TabIndex = 13;
			this.mtxtTruckCargoInsuranceExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckCargoInsuranceExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label103
			// 
			this.label103.AutoEllipsis = true;
			this.label103.AutoSize = true;
			this.label103.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label103.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label103.Location = new System.Drawing.Point(6, 65);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(215, 21);
			this.label103.TabIndex = 94;
			this.label103.Text = "Cargo Insurance Expiration Date:";
			// 
			// mtxtTruckPlateExpirationDate
			// 
			this.mtxtTruckPlateExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckPlateExpirationDate.Location = new System.Drawing.Point(218, 38);
			this.mtxtTruckPlateExpirationDate.Mask = "00/00/0000";
			this.mtxtTruckPlateExpirationDate.Name = "mtxtTruckPlateExpirationDate";
			this.mtxtTruckPlateExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckPlateExpirationDate.TabIndex = 12;
			this.mtxtTruckPlateExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckPlateExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label104
			// 
			this.label104.AutoEllipsis = true;
			this.label104.AutoSize = true;
			this.label104.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label104.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label104.Location = new System.Drawing.Point(6, 40);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(190, 21);
			this.label104.TabIndex = 92;
			this.label104.Text = "Registration Expiration Date:";
			// 
			// groupBox14
			// 
			this.groupBox14.BackColor = System.Drawing.Color.Silver;
			this.groupBox14.Controls.Add(this.cmbTruckELD_Provider);
			this.groupBox14.Controls.Add(this.btnTruckSaveELD);
            this.groupBox14.Controls.Add(this.label107);
            this.groupBox14.Controls.Add(this.txtTruckELD_Number);
            this.groupBox14.Controls.Add(this.label108);
            this.groupBox14.FlatStyle = FlatStyle.Popup;
            this.groupBox14.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox14.Location = new System.Drawing.Point(469, 276);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(420, 122);
            this.groupBox14.TabIndex = 452;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "ELD Information";

			// 
			// cmbTruckELD_Provider
			// 
			this.cmbTruckELD_Provider.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
			this.cmbTruckELD_Provider.FormattingEnabled = true;
			this.cmbTruckELD_Provider.Items.AddRange(new object[] {
			"KeepTruckin"});
			this.cmbTruckELD_Provider.Location = new System.Drawing.Point(145, 58);
			this.cmbTruckELD_Provider.Name = "cmbTruckELD_Provider";
			this.cmbTruckELD_Provider.Size = new System.Drawing.Size(122, 29);
			this.cmbTruckELD_Provider.TabIndex = 461;
			this.cmbTruckELD_Provider.Text = "KeepTruckin";
            // 
            // btnTruckSaveELD
            // 
            this.btnTruckSaveELD.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnTruckSaveELD.FlatStyle = FlatStyle.Popup;
            this.btnTruckSaveELD.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTruckSaveELD.Location = new Point(145, 85);
            this.btnTruckSaveELD.Name = "btnTruckSaveELD";
            this.btnTruckSaveELD.Size = new Size(122, 29);
            this.btnTruckSaveELD.TabIndex = 447;
            this.btnTruckSaveELD.Text = "Save";
            this.btnTruckSaveELD.UseVisualStyleBackColor = false;

			// 
			// label107
			// 
			this.label107.AutoSize = true;
			this.label107.BackColor = System.Drawing.Color.LightGray;
			this.label107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label107.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label107.Location = new System.Drawing.Point(10, 61);
			this.label107.Name = "label107";
			this.label107.Size = new System.Drawing.Size(95, 21);
			this.label107.TabIndex = 405;
			this.label107.Text = "ELD Provider:";
			// 
			// txtTruckELD_Number
			// 
			this.txtTruckELD_Number.BackColor = System.Drawing.Color.White;
			this.txtTruckELD_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckELD_Number.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.txtTruckELD_Number.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.txtTruckELD_Number.Location = new System.Drawing.Point(145, 33);
			this.txtTruckELD_Number.Name = "txtTruckELD_Number";
			this.txtTruckELD_Number.Size = new System.Drawing.Size(122, 25);
			this.txtTruckELD_Number.TabIndex = 402;
			this.txtTruckELD_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label108
			// 
			this.label108.AutoSize = true;
			this.label108.BackColor = System.Drawing.Color.LightGray;
			this.label108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label108.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label108.Location = new System.Drawing.Point(10, 35);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(64, 21);
			this.label108.TabIndex = 403;
			this.label108.Text = "ELD ID#:";
			// 
			// groupBox15
			// 
			this.groupBox15.BackColor = System.Drawing.Color.Silver;
			this.groupBox15.Controls.Add(this.button3);
            this.groupBox15.Controls.Add(this.webBrowser5);
            this.groupBox15.Controls.Add(this.webBrowser6);
            this.groupBox15.Controls.Add(this.textBox18);
            this.groupBox15.Controls.Add(this.label109);
            this.groupBox15.Controls.Add(this.label110);
            this.groupBox15.Controls.Add(this.label111);
            this.groupBox15.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.Location = new Point(812, 393);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new Size(341, 158);
            this.groupBox15.TabIndex = 451;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Driver App Setup";
			this.groupBox15.Visible = false;
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button3.Location = new System.Drawing.Point(130, 31);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(195, 36);
			this.button3.TabIndex = 446;
			this.button3.Text = "Click Here For App Setup";
			this.button3.UseVisualStyleBackColor = false;
			// 
			// webBrowser5
			// 
			this.webBrowser5.Location = new System.Drawing.Point(163, 54);
			this.webBrowser5.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser5.Name = "webBrowser5";
			this.webBrowser5.Size = new System.Drawing.Size(164, 44);
			this.webBrowser5.TabIndex = 448;
			this.webBrowser5.Visible = false;
			// 
			// webBrowser6
			// 
			this.webBrowser6.Location = new System.Drawing.Point(2, 39);
			this.webBrowser6.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser6.Name = "webBrowser6";
			this.webBrowser6.Size = new System.Drawing.Size(164, 44);
			this.webBrowser6.TabIndex = 447;
			this.webBrowser6.Visible = false;
			// 
			// textBox18
			// 
			this.textBox18.BackColor = System.Drawing.Color.White;
			this.textBox18.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox18.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox18.Location = new System.Drawing.Point(129, 103);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(195, 25);
			this.textBox18.TabIndex = 433;
			this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label109
			// 
			this.label109.AutoSize = true;
			this.label109.BackColor = System.Drawing.Color.LightGray;
			this.label109.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label109.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label109.Location = new System.Drawing.Point(5, 134);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(320, 17);
			this.label109.TabIndex = 445;
			this.label109.Text = "Double Click password to send a login info email message";
			// 
			// label110
			// 
			this.label110.AutoSize = true;
			this.label110.BackColor = System.Drawing.Color.LightGray;
			this.label110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label110.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label110.Location = new System.Drawing.Point(5, 104);
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size(120, 23);
			this.label110.TabIndex = 434;
			this.label110.Text = "App Password:";
			// 
			// label111
			// 
			this.label111.AutoSize = true;
			this.label111.BackColor = System.Drawing.Color.LightGray;
			this.label111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label111.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label111.Location = new System.Drawing.Point(5, 82);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(63, 21);
			this.label111.TabIndex = 435;
			this.label111.Text = "label111";
			// 
			// groupBox16
			// 
			this.groupBox16.BackColor = System.Drawing.Color.Silver;
			this.groupBox16.Controls.Add(this.textBox19);
			this.groupBox16.Controls.Add(this.label112);
			this.groupBox16.Controls.Add(this.button12);
            this.groupBox16.Controls.Add(this.textBox20);
            this.groupBox16.Controls.Add(this.label113);
            this.groupBox16.Controls.Add(this.label114);
            this.groupBox16.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox16.Location = new Point(812, 235);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new Size(341, 149);
            this.groupBox16.TabIndex = 450;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Driver Contract/Lease";
			this.groupBox16.Visible = false;
			// 
			// textBox19
			// 
			this.textBox19.BackColor = System.Drawing.Color.White;
			this.textBox19.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox19.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox19.Location = new System.Drawing.Point(130, 90);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(195, 25);
			this.textBox19.TabIndex = 447;
			this.textBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label112
			// 
			this.label112.AutoSize = true;
			this.label112.BackColor = System.Drawing.Color.LightGray;
			this.label112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label112.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label112.Location = new System.Drawing.Point(6, 94);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(109, 21);
			this.label112.TabIndex = 448;
			this.label112.Text = "Truck Number:";
			// 
			// button12
			// 
			this.button12.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button12.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button12.Location = new System.Drawing.Point(130, 22);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(195, 36);
			this.button12.TabIndex = 446;
			this.button12.Text = "Click To Send Contract";
			this.button12.UseVisualStyleBackColor = false;
			// 
			// textBox20
			// 
			this.textBox20.BackColor = System.Drawing.Color.White;
			this.textBox20.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox20.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox20.Location = new System.Drawing.Point(130, 64);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(195, 25);
			this.textBox20.TabIndex = 433;
			this.textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label113
			// 
			this.label113.AutoSize = true;
			this.label113.BackColor = System.Drawing.Color.LightGray;
			this.label113.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label113.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label113.Location = new System.Drawing.Point(5, 122);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(306, 17);
			this.label113.TabIndex = 445;
			this.label113.Text = "Make sure to enter the correct Truck && Truck Numbers";
			// 
			// label114
			// 
			this.label114.AutoSize = true;
			this.label114.BackColor = System.Drawing.Color.LightGray;
			this.label114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label114.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label114.Location = new System.Drawing.Point(6, 68);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(104, 21);
			this.label114.TabIndex = 434;
			this.label114.Text = "Truck Number:";
			// 
			// groupBox17
			// 
			this.groupBox17.BackColor = System.Drawing.Color.Silver;
			this.groupBox17.Controls.Add(this.textBox22);
			this.groupBox17.Controls.Add(this.label116);
			this.groupBox17.Controls.Add(this.textBox23);
			this.groupBox17.Controls.Add(this.label117);
			this.groupBox17.Controls.Add(this.textBox24);
			this.groupBox17.Controls.Add(this.label118);
			this.groupBox17.Controls.Add(this.textBox25);
			this.groupBox17.Controls.Add(this.label119);
			this.groupBox17.Controls.Add(this.textBox38);
			this.groupBox17.Controls.Add(this.comboBox1);
			this.groupBox17.Controls.Add(this.label120);
			this.groupBox17.Controls.Add(this.label121);
			this.groupBox17.FlatStyle = FlatStyle.Flat;
			this.groupBox17.Font = new Font("Segoe UI Semibold", 10F);
			this.groupBox17.Location = new Point(812, 99);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new Size(341, 125);
			this.groupBox17.TabIndex = 98;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Driver Pay Plan";
			this.groupBox17.Visible = false;
			// 
			// textBox22
			// 
			this.textBox22.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox22.Location = new System.Drawing.Point(278, 88);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(57, 25);
			this.textBox22.TabIndex = 104;
			this.textBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label116
			// 
			this.label116.AutoEllipsis = true;
			this.label116.AutoSize = true;
			this.label116.BackColor = System.Drawing.Color.LightGray;
			this.label116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label116.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label116.Location = new System.Drawing.Point(156, 90);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(121, 21);
			this.label116.TabIndex = 103;
			this.label116.Text = "Free Empty Miles:";
			// 
			// textBox23
			// 
			this.textBox23.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox23.Location = new System.Drawing.Point(93, 88);
			this.textBox23.Name = "textBox23";
			this.textBox23.Size = new System.Drawing.Size(62, 25);
			this.textBox23.TabIndex = 102;
			this.textBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label117
			// 
			this.label117.AutoEllipsis = true;
			this.label117.AutoSize = true;
			this.label117.BackColor = System.Drawing.Color.LightGray;
			this.label117.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label117.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label117.Location = new System.Drawing.Point(6, 90);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(85, 21);
			this.label117.TabIndex = 101;
			this.label117.Text = "Empty Rate:";
			// 
			// textBox24
			// 
			this.textBox24.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox24.Location = new System.Drawing.Point(278, 60);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(57, 25);
			this.textBox24.TabIndex = 100;
			this.textBox24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label118
			// 
			this.label118.AutoEllipsis = true;
			this.label118.AutoSize = true;
			this.label118.BackColor = System.Drawing.Color.LightGray;
			this.label118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label118.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label118.Location = new System.Drawing.Point(186, 62);
			this.label118.Name = "label118";
			this.label118.Size = new System.Drawing.Size(91, 21);
			this.label118.TabIndex = 99;
			this.label118.Text = "Loaded Rate:";
			// 
			// textBox25
			// 
			this.textBox25.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox25.Location = new System.Drawing.Point(93, 60);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(62, 25);
			this.textBox25.TabIndex = 98;
			this.textBox25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label119
			// 
			this.label119.AutoEllipsis = true;
			this.label119.AutoSize = true;
			this.label119.BackColor = System.Drawing.Color.LightGray;
			this.label119.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label119.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label119.Location = new System.Drawing.Point(6, 62);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(85, 21);
			this.label119.TabIndex = 97;
			this.label119.Text = "Dispatch %:";
			// 
			// textBox38
			// 
			this.textBox38.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox38.Location = new System.Drawing.Point(278, 33);
			this.textBox38.Name = "textBox38";
			this.textBox38.Size = new System.Drawing.Size(57, 25);
			this.textBox38.TabIndex = 96;
			this.textBox38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
			this.comboBox1.Location = new System.Drawing.Point(93, 33);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(83, 25);
			this.comboBox1.TabIndex = 95;
			this.comboBox1.Text = "Percent";
			// 
			// label120
			// 
			this.label120.AutoEllipsis = true;
			this.label120.AutoSize = true;
			this.label120.BackColor = System.Drawing.Color.LightGray;
			this.label120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label120.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label120.Location = new System.Drawing.Point(225, 35);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(52, 21);
			this.label120.TabIndex = 94;
			this.label120.Text = "Pay %:";
			// 
			// label121
			// 
			this.label121.AutoEllipsis = true;
			this.label121.AutoSize = true;
			this.label121.BackColor = System.Drawing.Color.LightGray;
			this.label121.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label121.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label121.Location = new System.Drawing.Point(6, 35);
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size(67, 21);
			this.label121.TabIndex = 92;
			this.label121.Text = "Pay Plan:";
			// 
			// groupBox18
			// 
			this.groupBox18.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox18.Controls.Add(this.mtxtTruckLast);
			this.groupBox18.Controls.Add(this.label122);
			this.groupBox18.Controls.Add(this.mtxtTruckStart);
			this.groupBox18.Controls.Add(this.label123);
			this.groupBox18.FlatStyle = FlatStyle.Flat;
			this.groupBox18.Font = new Font("Segoe UI Black", 11F);
			this.groupBox18.Location = new Point(812, 13);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new Size(341, 74);
			this.groupBox18.TabIndex = 15;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "With Carrier From Start Date To Last Date";
			// 
			// mtxtTruckLast
			// 
			this.mtxtTruckLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckLast.Location = new System.Drawing.Point(253, 33);
			this.mtxtTruckLast.Mask = "00/00/0000";
			this.mtxtTruckLast.Name = "mtxtTruckLast";
			this.mtxtTruckLast.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckLast.TabIndex = 17;
			this.mtxtTruckLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckLast.ValidatingType = typeof(System.DateTime);
			// 
			// label122
			// 
			this.label122.AutoEllipsis = true;
			this.label122.AutoSize = true;
			this.label122.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label122.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label122.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label122.Location = new System.Drawing.Point(173, 35);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(72, 21);
			this.label122.TabIndex = 94;
			this.label122.Text = "Last Date:";
			// 
			// mtxtTruckStart
			// 
			this.mtxtTruckStart.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTruckStart.Location = new System.Drawing.Point(86, 34);
			this.mtxtTruckStart.Mask = "00/00/0000";
			this.mtxtTruckStart.Name = "mtxtTruckStart";
			this.mtxtTruckStart.Size = new System.Drawing.Size(77, 25);
			this.mtxtTruckStart.TabIndex = 16;
			this.mtxtTruckStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTruckStart.ValidatingType = typeof(System.DateTime);
			// 
			// label123
			// 
			this.label123.AutoEllipsis = true;
			this.label123.AutoSize = true;
			this.label123.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label123.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label123.Location = new System.Drawing.Point(6, 36);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(77, 21);
			this.label123.TabIndex = 92;
			this.label123.Text = "Start Date:";
			// 
			// txtTruckNumber
			// 
			this.txtTruckNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.txtTruckNumber.Location = new System.Drawing.Point(293, 12);
			this.txtTruckNumber.Name = "txtTruckNumber";
			this.txtTruckNumber.Size = new System.Drawing.Size(156, 33);
			this.txtTruckNumber.TabIndex = 0;
			this.txtTruckNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label126
			// 
			this.label126.AutoEllipsis = true;
			this.label126.AutoSize = true;
			this.label126.BackColor = System.Drawing.Color.LightGray;
			this.label126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label126.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.label126.Location = new System.Drawing.Point(130, 13);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(163, 27);
			this.label126.TabIndex = 92;
			this.label126.Text = "Truck Number:";
			// 
			// txtTruckTireCount
			// 
			this.txtTruckTireCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckTireCount.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckTireCount.Location = new System.Drawing.Point(403, 244);
			this.txtTruckTireCount.Name = "txtTruckTireCount";
			this.txtTruckTireCount.Size = new System.Drawing.Size(48, 25);
			this.txtTruckTireCount.TabIndex = 9;
			this.txtTruckTireCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label130
			// 
			this.label130.AutoEllipsis = true;
			this.label130.AutoSize = true;
			this.label130.BackColor = System.Drawing.Color.LightGray;
			this.label130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label130.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label130.Location = new System.Drawing.Point(286, 246);
			this.label130.Name = "label130";
			this.label130.Size = new System.Drawing.Size(116, 21);
			this.label130.TabIndex = 85;
			this.label130.Text = "Number of Tires:";
			// 
			// txtTruckTireSize
			// 
			this.txtTruckTireSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckTireSize.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckTireSize.Location = new System.Drawing.Point(130, 244);
			this.txtTruckTireSize.Name = "txtTruckTireSize";
			this.txtTruckTireSize.Size = new System.Drawing.Size(155, 25);
			this.txtTruckTireSize.TabIndex = 8;
			// 
			// lblTruckDB_ID
			// 
			this.lblTruckDB_ID.AutoEllipsis = true;
			this.lblTruckDB_ID.AutoSize = true;
			this.lblTruckDB_ID.BackColor = System.Drawing.Color.LightGray;
			this.lblTruckDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTruckDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTruckDB_ID.Location = new System.Drawing.Point(749, 13);
			this.lblTruckDB_ID.Name = "lblTruckDB_ID";
			this.lblTruckDB_ID.Size = new System.Drawing.Size(48, 21);
			this.lblTruckDB_ID.TabIndex = 79;
			this.lblTruckDB_ID.Text = "Cell 1:";
			// 
			// label134
			// 
			this.label134.AutoEllipsis = true;
			this.label134.AutoSize = true;
			this.label134.BackColor = System.Drawing.Color.LightGray;
			this.label134.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label134.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label134.Location = new System.Drawing.Point(46, 246);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(68, 21);
			this.label134.TabIndex = 79;
			this.label134.Text = "Tire Size:";
			// 
			// lblTruckOwner
			// 
			this.lblTruckOwner.AutoEllipsis = true;
			this.lblTruckOwner.AutoSize = true;
			this.lblTruckOwner.BackColor = System.Drawing.Color.LightGray;
			this.lblTruckOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTruckOwner.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTruckOwner.Location = new System.Drawing.Point(130, 336);
			this.lblTruckOwner.Name = "lblTruckOwner";
			this.lblTruckOwner.Size = new System.Drawing.Size(135, 78);
			this.lblTruckOwner.TabIndex = 78;
			this.lblTruckOwner.Text = "JOHN SAMPLE\r\n100 EXAMPLE ROAD\r\nSPRINGFIELD, TX 75000\r\n555-010-0100";
			// 
			// txtTruckState
			// 
			this.txtTruckState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckState.Location = new System.Drawing.Point(403, 217);
			this.txtTruckState.Name = "txtTruckState";
			this.txtTruckState.Size = new System.Drawing.Size(48, 25);
			this.txtTruckState.TabIndex = 7;
			this.txtTruckState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label136
			// 
			this.label136.AutoEllipsis = true;
			this.label136.AutoSize = true;
			this.label136.BackColor = System.Drawing.Color.LightGray;
			this.label136.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label136.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label136.Location = new System.Drawing.Point(290, 219);
			this.label136.Name = "label136";
			this.label136.Size = new System.Drawing.Size(112, 21);
			this.label136.TabIndex = 76;
			this.label136.Text = "Reg. Plate State:";
			// 
			// txtTruckPlate
			// 
			this.txtTruckPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckPlate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckPlate.Location = new System.Drawing.Point(130, 217);
			this.txtTruckPlate.Name = "txtTruckPlate";
			this.txtTruckPlate.Size = new System.Drawing.Size(155, 25);
			this.txtTruckPlate.TabIndex = 6;
			this.txtTruckPlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label137
			// 
			this.label137.AutoEllipsis = true;
			this.label137.AutoSize = true;
			this.label137.BackColor = System.Drawing.Color.LightGray;
			this.label137.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label137.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label137.Location = new System.Drawing.Point(43, 219);
			this.label137.Name = "label137";
			this.label137.Size = new System.Drawing.Size(84, 21);
			this.label137.TabIndex = 74;
			this.label137.Text = "Reg. Plate#:";
			// 
			// txtTruckModel
			// 
			this.txtTruckModel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckModel.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckModel.Location = new System.Drawing.Point(128, 101);
			this.txtTruckModel.Name = "txtTruckModel";
			this.txtTruckModel.Size = new System.Drawing.Size(322, 25);
			this.txtTruckModel.TabIndex = 4;
			// 
			// label138
			// 
			this.label138.AutoEllipsis = true;
			this.label138.AutoSize = true;
			this.label138.BackColor = System.Drawing.Color.LightGray;
			this.label138.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label138.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label138.Location = new System.Drawing.Point(40, 103);
			this.label138.Name = "label138";
        }
    }
}
