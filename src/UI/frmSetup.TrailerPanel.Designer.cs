using System;
using System.Drawing;
using System.Windows.Forms;


namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Handlers are attached after default values, so setup fires none of them.
        /// </summary>
        void InitializeComponentPart6()
        {
			this.label138.Size = new System.Drawing.Size(54, 21);
			this.label138.TabIndex = 72;
			this.label138.Text = "Model:";
			// 
			// txtTruckMake
			// 
			this.txtTruckMake.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckMake.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckMake.Location = new System.Drawing.Point(128, 76);
			this.txtTruckMake.Name = "txtTruckMake";
			this.txtTruckMake.Size = new System.Drawing.Size(322, 25);
			this.txtTruckMake.TabIndex = 3;
			// 
			// label139
			// 
			this.label139.AutoEllipsis = true;
			this.label139.AutoSize = true;
			this.label139.BackColor = System.Drawing.Color.LightGray;
			this.label139.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label139.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label139.Location = new System.Drawing.Point(41, 78);
			this.label139.Name = "label139";
			this.label139.Size = new System.Drawing.Size(48, 21);
			this.label139.TabIndex = 70;
			this.label139.Text = "Make:";
			// 
			// lblTruckFullName
			// 
			this.lblTruckFullName.AutoEllipsis = true;
			this.lblTruckFullName.AutoSize = true;
			this.lblTruckFullName.BackColor = System.Drawing.Color.LightGray;
			this.lblTruckFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTruckFullName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTruckFullName.Location = new System.Drawing.Point(128, 130);
			this.lblTruckFullName.Name = "lblTruckFullName";
			this.lblTruckFullName.Size = new System.Drawing.Size(78, 21);
			this.lblTruckFullName.TabIndex = 69;
			this.lblTruckFullName.Text = "Full Name:";
			// 
			// txtTruckYear
			// 
			this.txtTruckYear.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckYear.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckYear.Location = new System.Drawing.Point(401, 50);
			this.txtTruckYear.Name = "txtTruckYear";
			this.txtTruckYear.Size = new System.Drawing.Size(48, 25);
			this.txtTruckYear.TabIndex = 2;
			// 
			// label141
			// 
			this.label141.AutoEllipsis = true;
			this.label141.AutoSize = true;
			this.label141.BackColor = System.Drawing.Color.LightGray;
			this.label141.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label141.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label141.Location = new System.Drawing.Point(356, 52);
			this.label141.Name = "label141";
			this.label141.Size = new System.Drawing.Size(41, 21);
			this.label141.TabIndex = 67;
			this.label141.Text = "Year:";
			// 
			// txtTruckVIN
			// 
			this.txtTruckVIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTruckVIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTruckVIN.Location = new System.Drawing.Point(128, 50);
			this.txtTruckVIN.Name = "txtTruckVIN";
			this.txtTruckVIN.Size = new System.Drawing.Size(198, 25);
			this.txtTruckVIN.TabIndex = 1;
			// 
			// label142
			// 
			this.label142.AutoEllipsis = true;
			this.label142.AutoSize = true;
			this.label142.BackColor = System.Drawing.Color.LightGray;
			this.label142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label142.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label142.Location = new System.Drawing.Point(40, 52);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(38, 21);
			this.label142.TabIndex = 65;
			this.label142.Text = "VIN:";
			this.txtMC.Location = new Point(16, -3);
            this.txtMC.Name = "txtMC";
            this.txtMC.Size = new Size(100, 20);
            this.txtMC.TabIndex = 458;
            this.txtMC.Visible = false;
			//
			//panelSetupTrailer
			//
			this.panelSetupTrailer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.panelSetupTrailer.BackColor = System.Drawing.Color.Silver;
			this.panelSetupTrailer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSetupTrailer.Controls.Add(this.label263);
			this.panelSetupTrailer.Controls.Add(this.txtTrailerServiceInterval);
            this.panelSetupTrailer.Controls.Add(this.label261);
            this.panelSetupTrailer.Controls.Add(this.dgvTrailersHolder);
            this.panelSetupTrailer.Controls.Add(this.cbxTrailerNewTrailer);
			this.panelSetupTrailer.Controls.Add(this.lblTrailerNewNotice);
            this.panelSetupTrailer.Controls.Add(this.checkBox5);
            this.panelSetupTrailer.Controls.Add(this.btnTrailerSaveData);
            this.panelSetupTrailer.Controls.Add(this.label157);
            this.panelSetupTrailer.Controls.Add(this.cmbTrailerType);
            this.panelSetupTrailer.Controls.Add(this.label125);
            this.panelSetupTrailer.Controls.Add(this.textBox2);
            this.panelSetupTrailer.Controls.Add(this.label106);
            this.panelSetupTrailer.Controls.Add(this.label115);
            this.panelSetupTrailer.Controls.Add(this.cmbTrailerOwner);
            this.panelSetupTrailer.Controls.Add(this.label124);
            this.panelSetupTrailer.Controls.Add(this.lblTrailerActiveInActive);
            this.panelSetupTrailer.Controls.Add(this.groupBox19);
            this.panelSetupTrailer.Controls.Add(this.groupBox20);
            this.panelSetupTrailer.Controls.Add(this.groupBox22);
            this.panelSetupTrailer.Controls.Add(this.groupBox23);
            this.panelSetupTrailer.Controls.Add(this.groupBox24);
            this.panelSetupTrailer.Controls.Add(this.groupBox25);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerNumber);
            this.panelSetupTrailer.Controls.Add(this.label155);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerTireCount);
            this.panelSetupTrailer.Controls.Add(this.label156);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerTireSize);
            this.panelSetupTrailer.Controls.Add(this.lblTrailerDB_ID);
            this.panelSetupTrailer.Controls.Add(this.label158);
            this.panelSetupTrailer.Controls.Add(this.lblTrailerOwner);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerState);
            this.panelSetupTrailer.Controls.Add(this.label160);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerPlate);
            this.panelSetupTrailer.Controls.Add(this.label161);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerModel);
            this.panelSetupTrailer.Controls.Add(this.label162);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerMake);
            this.panelSetupTrailer.Controls.Add(this.label163);
            this.panelSetupTrailer.Controls.Add(this.lblTrailerFullName);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerYear);
            this.panelSetupTrailer.Controls.Add(this.label165);
            this.panelSetupTrailer.Controls.Add(this.txtTrailerVIN);
            this.panelSetupTrailer.Controls.Add(this.label166);
            this.panelSetupTrailer.Font = new Font("Segoe UI Semibold", 10F);
            this.panelSetupTrailer.Location = new Point(210, 32);
            this.panelSetupTrailer.Name = "panelSetupTrailer";
            this.panelSetupTrailer.Size = new Size(1167, 648);
            this.panelSetupTrailer.TabIndex = 459;
			//
			//label263
			//
			this.label263.AutoEllipsis = true;
			this.label263.AutoSize = true;
			this.label263.BackColor = System.Drawing.Color.LightGray;
			this.label263.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label263.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label263.Location = new System.Drawing.Point(406, 454);
			this.label263.Name = "label263";
			this.label263.Size = new System.Drawing.Size(44, 21);
			this.label263.TabIndex = 471;
			this.label263.Text = "miles";
			// 
			// txtTrailerServiceInterval
			// 
			this.txtTrailerServiceInterval.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerServiceInterval.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerServiceInterval.Location = new System.Drawing.Point(343, 450);
			this.txtTrailerServiceInterval.Name = "txtTrailerServiceInterval";
			this.txtTrailerServiceInterval.Size = new System.Drawing.Size(61, 25);
			this.txtTrailerServiceInterval.TabIndex = 469;
			this.txtTrailerServiceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label261
			// 
			this.label261.AutoEllipsis = true;
			this.label261.AutoSize = true;
			this.label261.BackColor = System.Drawing.Color.LightGray;
			this.label261.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label261.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label261.Location = new System.Drawing.Point(228, 452);
			this.label261.Name = "label261";
			this.label261.Size = new System.Drawing.Size(112, 21);
			this.label261.TabIndex = 470;
			this.label261.Text = "Service Interval:";
			// 
			// dgvTrailersHolder
			// 
			this.dgvTrailersHolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTrailersHolder.Location = new System.Drawing.Point(468, 485);
			this.dgvTrailersHolder.Name = "dgvTrailersHolder";
			this.dgvTrailersHolder.Size = new System.Drawing.Size(291, 150);
			this.dgvTrailersHolder.TabIndex = 468;
			// 
			// cbxTrailerNewTrailer
			// 
			this.cbxTrailerNewTrailer.AutoSize = true;
			this.cbxTrailerNewTrailer.BackColor = System.Drawing.Color.Orange;
			this.cbxTrailerNewTrailer.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.cbxTrailerNewTrailer.Location = new System.Drawing.Point(455, 14);
			this.cbxTrailerNewTrailer.Name = "cbxTrailerNewTrailer";
			this.cbxTrailerNewTrailer.Size = new System.Drawing.Size(273, 29);
			this.cbxTrailerNewTrailer.TabIndex = 467;
			this.cbxTrailerNewTrailer.Text = "Click For New Trailer Setup";
			this.cbxTrailerNewTrailer.UseVisualStyleBackColor = false;
			this.cbxTrailerNewTrailer.CheckedChanged += new System.EventHandler(this.cbxTrailerNewTrailer_CheckedChanged);
			// 
			// lblTrailerNewNotice
			// 
			this.lblTrailerNewNotice.AutoSize = true;
			this.lblTrailerNewNotice.BackColor = System.Drawing.Color.Yellow;
			this.lblTrailerNewNotice.Font = new System.Drawing.Font("Segoe UI Semibold", 30F);
			this.lblTrailerNewNotice.Location = new System.Drawing.Point(508, 108);
			this.lblTrailerNewNotice.Name = "lblTrailerNewNotice";
			this.lblTrailerNewNotice.Size = new System.Drawing.Size(134, 108);
			this.lblTrailerNewNotice.TabIndex = 466;
			this.lblTrailerNewNotice.Text = "New\r\nTrailer";
			this.lblTrailerNewNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTrailerNewNotice.Visible = false;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.BackColor = System.Drawing.Color.Orange;
			this.checkBox5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.checkBox5.Location = new System.Drawing.Point(455, 50);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(219, 25);
			this.checkBox5.TabIndex = 464;
			this.checkBox5.Text = "Click For Company Trailer";
			this.checkBox5.UseVisualStyleBackColor = false;
			// 
			// btnTrailerSaveData
			// 
			this.btnTrailerSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnTrailerSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTrailerSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTrailerSaveData.Location = new System.Drawing.Point(958, 595);
			this.btnTrailerSaveData.Name = "btnTrailerSaveData";
			this.btnTrailerSaveData.Size = new System.Drawing.Size(195, 36);
			this.btnTrailerSaveData.TabIndex = 18;
			this.btnTrailerSaveData.Text = "Save Trailer Data";
			this.btnTrailerSaveData.UseVisualStyleBackColor = false;
			this.btnTrailerSaveData.Click += new System.EventHandler(this.btnTrailerSaveData_Click);
			this.btnTrailerSaveData.Enter += new System.EventHandler(this.btnTrailerSaveData_Enter);
			// 
			// label157
			// 
			this.label157.AutoSize = true;
			this.label157.BackColor = System.Drawing.Color.LightGray;
			this.label157.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label157.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label157.Location = new System.Drawing.Point(43, 129);
			this.label157.Name = "label157";
			this.label157.Size = new System.Drawing.Size(242, 17);
			this.label157.TabIndex = 463;
			this.label157.Text = "Select Trailer type e.g  DRY VAN, REEFER etc";
			// 
			// cmbTrailerType
			// 
			this.cmbTrailerType.FormattingEnabled = true;
			this.cmbTrailerType.Items.AddRange(new object[] {
            "DRY VAN",
            "FLAT BED",
            "REEFER",
            "TANKER",
            "OTHER"});
			this.cmbTrailerType.Location = new System.Drawing.Point(129, 149);
			this.cmbTrailerType.Name = "cmbTrailerType";
			this.cmbTrailerType.Size = new System.Drawing.Size(321, 25);
			this.cmbTrailerType.TabIndex = 5;
			this.cmbTrailerType.Text = "DRY VAN";
			// 
			// label125
			// 
			this.label125.AutoEllipsis = true;
			this.label125.AutoSize = true;
			this.label125.BackColor = System.Drawing.Color.LightGray;
			this.label125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label125.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label125.Location = new System.Drawing.Point(43, 151);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(85, 21);
			this.label125.TabIndex = 461;
			this.label125.Text = "Select Type:";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.White;
			this.textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox2.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox2.Location = new System.Drawing.Point(483, 424);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(281, 25);
			this.textBox2.TabIndex = 404;
			this.textBox2.Text = "REQUEST AN API FROM KT";
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label106
			// 
			this.label106.AutoSize = true;
			this.label106.BackColor = System.Drawing.Color.LightGray;
			this.label106.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label106.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label106.Location = new System.Drawing.Point(577, 224);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(137, 47);
			this.label106.TabIndex = 460;
			this.label106.Text = "Please enter and save\r\nthe ELD Device number \r\nfor this truck";
			this.label106.Visible = false;
			// 
			// label115
			// 
			this.label115.AutoSize = true;
			this.label115.BackColor = System.Drawing.Color.LightGray;
			this.label115.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label115.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label115.Location = new System.Drawing.Point(44, 284);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(395, 17);
			this.label115.TabIndex = 459;
			this.label115.Text = "If the owner of this trailer is not the driver, please enter the owner below";
			// 
			// cmbTrailerOwner
			// 
			this.cmbTrailerOwner.FormattingEnabled = true;
			this.cmbTrailerOwner.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
			this.cmbTrailerOwner.Location = new System.Drawing.Point(131, 303);
			this.cmbTrailerOwner.Name = "cmbTrailerOwner";
			this.cmbTrailerOwner.Size = new System.Drawing.Size(321, 25);
			this.cmbTrailerOwner.TabIndex = 10;
			this.cmbTrailerOwner.Text = "Percent";
			this.cmbTrailerOwner.SelectedValueChanged += new System.EventHandler(this.cmbTrailerOwner_SelectedValueChanged);
			// 
			// label124
			// 
			this.label124.AutoEllipsis = true;
			this.label124.AutoSize = true;
			this.label124.BackColor = System.Drawing.Color.LightGray;
			this.label124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label124.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label124.Location = new System.Drawing.Point(44, 305);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(57, 21);
			this.label124.TabIndex = 457;
			this.label124.Text = "Owner:";
			// 
			// lblTrailerActiveInActive
			// 
			this.lblTrailerActiveInActive.AutoEllipsis = true;
			this.lblTrailerActiveInActive.AutoSize = true;
			this.lblTrailerActiveInActive.BackColor = System.Drawing.Color.LightGray;
			this.lblTrailerActiveInActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTrailerActiveInActive.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.lblTrailerActiveInActive.Location = new System.Drawing.Point(39, 13);
			this.lblTrailerActiveInActive.Name = "lblTrailerActiveInActive";
			this.lblTrailerActiveInActive.Size = new System.Drawing.Size(73, 27);
			this.lblTrailerActiveInActive.TabIndex = 456;
			this.lblTrailerActiveInActive.Text = "Active";
			// 
			// groupBox19
			// 
			this.groupBox19.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox19.Controls.Add(this.label127);
			this.groupBox19.Controls.Add(this.txtTrailerLiabilityInsuranceValid);
            this.groupBox19.Controls.Add(this.txtTrailerInspectionValid);
            this.groupBox19.Controls.Add(this.txtTrailerInsuranceValid);
            this.groupBox19.Controls.Add(this.txtTrailerPlateValid);
            this.groupBox19.Controls.Add(this.mtxtTrailerLiabilityInsuranceExpirationDate);
            this.groupBox19.Controls.Add(this.mtxtTrailerFedInspectionExpirationDate);
            this.groupBox19.Controls.Add(this.label260);
            this.groupBox19.Controls.Add(this.label128);
            this.groupBox19.Controls.Add(this.mtxtTrailerCargoInsuranceExpirationDate);
            this.groupBox19.Controls.Add(this.label129);
            this.groupBox19.Controls.Add(this.mtxtTrailerPlateExpirationDate);
            this.groupBox19.Controls.Add(this.label131);
            this.groupBox19.FlatStyle = FlatStyle.Flat;
            this.groupBox19.Font = new Font("Segoe UI Black", 12F);
            this.groupBox19.Location = new Point(28, 481);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new Size(421, 150);
            this.groupBox19.TabIndex = 11;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Required Trailer Information";
			// 
			// label127
			// 
			this.label127.AutoSize = true;
			this.label127.BackColor = System.Drawing.Color.LightGray;
			this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label127.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label127.Location = new System.Drawing.Point(307, 14);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(89, 23);
			this.label127.TabIndex = 435;
			this.label127.Text = "Days Valid:";
			// 
			// txtTrailerLiabilityInsuranceValid
			// 
			this.txtTrailerLiabilityInsuranceValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerLiabilityInsuranceValid.Enabled = false;
			this.txtTrailerLiabilityInsuranceValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerLiabilityInsuranceValid.Location = new System.Drawing.Point(302, 115);
			this.txtTrailerLiabilityInsuranceValid.Name = "txtTrailerLiabilityInsuranceValid";
			this.txtTrailerLiabilityInsuranceValid.Size = new System.Drawing.Size(107, 25);
			this.txtTrailerLiabilityInsuranceValid.TabIndex = 102;
			this.txtTrailerLiabilityInsuranceValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTrailerInspectionValid
			// 
			this.txtTrailerInspectionValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerInspectionValid.Enabled = false;
			this.txtTrailerInspectionValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerInspectionValid.Location = new System.Drawing.Point(302, 88);
			this.txtTrailerInspectionValid.Name = "txtTrailerInspectionValid";
			this.txtTrailerInspectionValid.Size = new System.Drawing.Size(107, 25);
			this.txtTrailerInspectionValid.TabIndex = 102;
			this.txtTrailerInspectionValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTrailerInsuranceValid
			// 
			this.txtTrailerInsuranceValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerInsuranceValid.Enabled = false;
			this.txtTrailerInsuranceValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerInsuranceValid.Location = new System.Drawing.Point(302, 63);
			this.txtTrailerInsuranceValid.Name = "txtTrailerInsuranceValid";
			this.txtTrailerInsuranceValid.Size = new System.Drawing.Size(107, 25);
			this.txtTrailerInsuranceValid.TabIndex = 102;
			this.txtTrailerInsuranceValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTrailerPlateValid
			// 
			this.txtTrailerPlateValid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerPlateValid.Enabled = false;
			this.txtTrailerPlateValid.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerPlateValid.Location = new System.Drawing.Point(302, 38);
			this.txtTrailerPlateValid.Name = "txtTrailerPlateValid";
			this.txtTrailerPlateValid.Size = new System.Drawing.Size(107, 25);
			this.txtTrailerPlateValid.TabIndex = 102;
			this.txtTrailerPlateValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// mtxtTrailerLiabilityInsuranceExpirationDate
			// 
			this.mtxtTrailerLiabilityInsuranceExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerLiabilityInsuranceExpirationDate.Location = new System.Drawing.Point(218, 115);
			this.mtxtTrailerLiabilityInsuranceExpirationDate.Mask = "00/00/0000";
			this.mtxtTrailerLiabilityInsuranceExpirationDate.Name = "mtxtTrailerLiabilityInsuranceExpirationDate";
			this.mtxtTrailerLiabilityInsuranceExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerLiabilityInsuranceExpirationDate.TabIndex = 14;
			this.mtxtTrailerLiabilityInsuranceExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerLiabilityInsuranceExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// mtxtTrailerFedInspectionExpirationDate
			// 
			this.mtxtTrailerFedInspectionExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerFedInspectionExpirationDate.Location = new System.Drawing.Point(218, 88);
			this.mtxtTrailerFedInspectionExpirationDate.Mask = "00/00/0000";
			this.mtxtTrailerFedInspectionExpirationDate.Name = "mtxtTrailerFedInspectionExpirationDate";
			this.mtxtTrailerFedInspectionExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerFedInspectionExpirationDate.TabIndex = 14;
			this.mtxtTrailerFedInspectionExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerFedInspectionExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label260
			// 
			this.label260.AutoEllipsis = true;
			this.label260.AutoSize = true;
			this.label260.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label260.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label260.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label260.Location = new System.Drawing.Point(6, 117);
			this.label260.Name = "label260";
			this.label260.Size = new System.Drawing.Size(204, 21);
			this.label260.TabIndex = 96;
			this.label260.Text = "Liability Insurance Expiry Date:";
			// 
			// label128
			// 
			this.label128.AutoEllipsis = true;
			this.label128.AutoSize = true;
			this.label128.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label128.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label128.Location = new System.Drawing.Point(6, 90);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(208, 21);
			this.label128.TabIndex = 96;
			this.label128.Text = "Fed. Inspection Expiration Date:";
			// 
			// mtxtTrailerCargoInsuranceExpirationDate
			// 
			this.mtxtTrailerCargoInsuranceExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerCargoInsuranceExpirationDate.Location = new System.Drawing.Point(218, 63);
			this.mtxtTrailerCargoInsuranceExpirationDate.Mask = "00/00/0000";
			this.mtxtTrailerCargoInsuranceExpirationDate.Name = "mtxtTrailerCargoInsuranceExpirationDate";
			this.mtxtTrailerCargoInsuranceExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerCargoInsuranceExpirationDate.TabIndex = 13;
			this.mtxtTrailerCargoInsuranceExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerCargoInsuranceExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label129
			// 
			this.label129.AutoEllipsis = true;
			this.label129.AutoSize = true;
			this.label129.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label129.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label129.Location = new System.Drawing.Point(6, 65);
			this.label129.Name = "label129";
			this.label129.Size = new System.Drawing.Size(215, 21);
			this.label129.TabIndex = 94;
			this.label129.Text = "Cargo Insurance Expiration Date:";
			// 
			// mtxtTrailerPlateExpirationDate
			// 
			this.mtxtTrailerPlateExpirationDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerPlateExpirationDate.Location = new System.Drawing.Point(218, 38);
			this.mtxtTrailerPlateExpirationDate.Mask = "00/00/0000";
			this.mtxtTrailerPlateExpirationDate.Name = "mtxtTrailerPlateExpirationDate";
			this.mtxtTrailerPlateExpirationDate.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerPlateExpirationDate.TabIndex = 12;
			this.mtxtTrailerPlateExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerPlateExpirationDate.ValidatingType = typeof(System.DateTime);
			// 
			// label131
			// 
			this.label131.AutoEllipsis = true;
			this.label131.AutoSize = true;
			this.label131.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label131.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label131.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label131.Location = new System.Drawing.Point(6, 40);
			this.label131.Name = "label131";
			this.label131.Size = new System.Drawing.Size(190, 21);
			this.label131.TabIndex = 92;
			this.label131.Text = "Registration Expiration Date:";
			// 
			// groupBox20
			// 
			this.groupBox20.BackColor = System.Drawing.Color.Silver;
			this.groupBox20.Controls.Add(this.comboBox3);
			this.groupBox20.Controls.Add(this.button4);
            this.groupBox20.Controls.Add(this.label132);
            this.groupBox20.Controls.Add(this.textBox13);
            this.groupBox20.Controls.Add(this.label133);
            this.groupBox20.FlatStyle = FlatStyle.Popup;
            this.groupBox20.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox20.Location = new System.Drawing.Point(469, 276);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(420, 122);
            this.groupBox20.TabIndex = 452;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "ELD Information";
			this.groupBox20.Visible = false;
			// 
			// comboBox3
			// 
			this.comboBox3.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Items.AddRange(new object[] {
			"KeepTruckin"});
			this.comboBox3.Location = new System.Drawing.Point(145, 58);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(122, 29);
			this.comboBox3.TabIndex = 461;
			this.comboBox3.Text = "KeepTruckin";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new Point(145, 85);
            this.button4.Name = "button4";
            this.button4.Size = new Size(122, 29);
            this.button4.TabIndex = 447;
            this.button4.Text = "Save";
            this.button4.UseVisualStyleBackColor = false;

			// 
			// label132
			// 
			this.label132.AutoSize = true;
			this.label132.BackColor = System.Drawing.Color.LightGray;
			this.label132.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label132.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label132.Location = new System.Drawing.Point(10, 61);
			this.label132.Name = "label132";
			this.label132.Size = new System.Drawing.Size(95, 21);
			this.label132.TabIndex = 405;
			this.label132.Text = "ELD Provider:";
			// 
			// textBox13
			// 
			this.textBox13.BackColor = System.Drawing.Color.White;
			this.textBox13.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox13.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox13.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox13.Location = new System.Drawing.Point(145, 33);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(122, 25);
			this.textBox13.TabIndex = 402;
			this.textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label133
			// 
			this.label133.AutoSize = true;
			this.label133.BackColor = System.Drawing.Color.LightGray;
			this.label133.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label133.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label133.Location = new System.Drawing.Point(10, 35);
			this.label133.Name = "label133";
			this.label133.Size = new System.Drawing.Size(64, 21);
			this.label133.TabIndex = 403;
			this.label133.Text = "ELD ID#:";
			// 
			// groupBox22
			// 
			this.groupBox22.BackColor = System.Drawing.Color.Silver;
			this.groupBox22.Controls.Add(this.button13);
            this.groupBox22.Controls.Add(this.webBrowser7);
            this.groupBox22.Controls.Add(this.webBrowser8);
            this.groupBox22.Controls.Add(this.textBox14);
            this.groupBox22.Controls.Add(this.label135);
            this.groupBox22.Controls.Add(this.label140);
            this.groupBox22.Controls.Add(this.label143);
            this.groupBox22.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox22.Location = new Point(812, 393);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new Size(341, 158);
            this.groupBox22.TabIndex = 451;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Driver App Setup";
			this.groupBox22.Visible = false;
			// 
			// button13
			// 
			this.button13.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button13.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button13.Location = new System.Drawing.Point(130, 31);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(195, 36);
			this.button13.TabIndex = 446;
			this.button13.Text = "Click Here For App Setup";
			this.button13.UseVisualStyleBackColor = false;
			// 
			// webBrowser7
			// 
			this.webBrowser7.Location = new System.Drawing.Point(163, 54);
			this.webBrowser7.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser7.Name = "webBrowser7";
			this.webBrowser7.Size = new System.Drawing.Size(164, 44);
			this.webBrowser7.TabIndex = 448;
			this.webBrowser7.Visible = false;
			// 
			// webBrowser8
			// 
			this.webBrowser8.Location = new System.Drawing.Point(2, 39);
			this.webBrowser8.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser8.Name = "webBrowser8";
			this.webBrowser8.Size = new System.Drawing.Size(164, 44);
			this.webBrowser8.TabIndex = 447;
			this.webBrowser8.Visible = false;
			// 
			// textBox14
			// 
			this.textBox14.BackColor = System.Drawing.Color.White;
			this.textBox14.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox14.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox14.Location = new System.Drawing.Point(129, 103);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(195, 25);
			this.textBox14.TabIndex = 433;
			this.textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label135
			// 
			this.label135.AutoSize = true;
			this.label135.BackColor = System.Drawing.Color.LightGray;
			this.label135.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label135.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label135.Location = new System.Drawing.Point(5, 134);
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size(320, 17);
			this.label135.TabIndex = 445;
			this.label135.Text = "Double Click password to send a login info email message";
			// 
			// label140
			// 
			this.label140.AutoSize = true;
			this.label140.BackColor = System.Drawing.Color.LightGray;
			this.label140.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label140.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label140.Location = new System.Drawing.Point(5, 104);
			this.label140.Name = "label140";
			this.label140.Size = new System.Drawing.Size(120, 23);
			this.label140.TabIndex = 434;
			this.label140.Text = "App Password:";
			// 
			// label143
			// 
			this.label143.AutoSize = true;
			this.label143.BackColor = System.Drawing.Color.LightGray;
			this.label143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label143.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label143.Location = new System.Drawing.Point(5, 82);
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size(63, 21);
			this.label143.TabIndex = 435;
			this.label143.Text = "label143";
			// 
			// groupBox23
			// 
			this.groupBox23.BackColor = System.Drawing.Color.Silver;
			this.groupBox23.Controls.Add(this.textBox15);
			this.groupBox23.Controls.Add(this.label144);
			this.groupBox23.Controls.Add(this.button14);
            this.groupBox23.Controls.Add(this.textBox16);
            this.groupBox23.Controls.Add(this.label145);
            this.groupBox23.Controls.Add(this.label146);
            this.groupBox23.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox23.Location = new Point(812, 235);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new Size(341, 149);
            this.groupBox23.TabIndex = 450;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Driver Contract/Lease";
			this.groupBox23.Visible = false;
			// 
			// textBox15
			// 
			this.textBox15.BackColor = System.Drawing.Color.White;
			this.textBox15.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox15.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox15.Location = new System.Drawing.Point(130, 90);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(195, 25);
			this.textBox15.TabIndex = 447;
			this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label144
			// 
			this.label144.AutoSize = true;
			this.label144.BackColor = System.Drawing.Color.LightGray;
			this.label144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label144.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label144.Location = new System.Drawing.Point(6, 94);
			this.label144.Name = "label144";
			this.label144.Size = new System.Drawing.Size(109, 21);
			this.label144.TabIndex = 448;
			this.label144.Text = "Trailer Number:";
			// 
			// button14
			// 
			this.button14.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button14.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button14.Location = new System.Drawing.Point(130, 22);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(195, 36);
			this.button14.TabIndex = 446;
			this.button14.Text = "Click To Send Contract";
			this.button14.UseVisualStyleBackColor = false;
			// 
			// textBox16
			// 
			this.textBox16.BackColor = System.Drawing.Color.White;
			this.textBox16.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.textBox16.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.textBox16.Location = new System.Drawing.Point(130, 64);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(195, 25);
			this.textBox16.TabIndex = 433;
			this.textBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label145
			// 
			this.label145.AutoSize = true;
			this.label145.BackColor = System.Drawing.Color.LightGray;
			this.label145.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label145.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label145.Location = new System.Drawing.Point(5, 122);
			this.label145.Name = "label145";
			this.label145.Size = new System.Drawing.Size(306, 17);
			this.label145.TabIndex = 445;
			this.label145.Text = "Make sure to enter the correct Truck && Trailer Numbers";
			// 
			// label146
			// 
			this.label146.AutoSize = true;
			this.label146.BackColor = System.Drawing.Color.LightGray;
			this.label146.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label146.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label146.Location = new System.Drawing.Point(6, 68);
			this.label146.Name = "label146";
			this.label146.Size = new System.Drawing.Size(104, 21);
			this.label146.TabIndex = 434;
			this.label146.Text = "Truck Number:";
			// 
			// groupBox24
			// 
			this.groupBox24.BackColor = System.Drawing.Color.Silver;
			this.groupBox24.Controls.Add(this.textBox17);
			this.groupBox24.Controls.Add(this.label147);
			this.groupBox24.Controls.Add(this.textBox21);
			this.groupBox24.Controls.Add(this.label148);
			this.groupBox24.Controls.Add(this.textBox39);
			this.groupBox24.Controls.Add(this.label149);
			this.groupBox24.Controls.Add(this.textBox40);
			this.groupBox24.Controls.Add(this.label150);
			this.groupBox24.Controls.Add(this.textBox41);
			this.groupBox24.Controls.Add(this.comboBox4);
			this.groupBox24.Controls.Add(this.label151);
			this.groupBox24.Controls.Add(this.label152);
			this.groupBox24.FlatStyle = FlatStyle.Flat;
			this.groupBox24.Font = new Font("Segoe UI Semibold", 10F);
			this.groupBox24.Location = new Point(812, 99);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new Size(341, 125);
			this.groupBox24.TabIndex = 98;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Driver Pay Plan";
			this.groupBox24.Visible = false;
			// 
			// textBox17
			// 
			this.textBox17.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox17.Location = new System.Drawing.Point(278, 88);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(57, 25);
			this.textBox17.TabIndex = 104;
			this.textBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label147
			// 
			this.label147.AutoEllipsis = true;
			this.label147.AutoSize = true;
			this.label147.BackColor = System.Drawing.Color.LightGray;
			this.label147.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label147.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label147.Location = new System.Drawing.Point(156, 90);
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size(121, 21);
			this.label147.TabIndex = 103;
			this.label147.Text = "Free Empty Miles:";
			// 
			// textBox21
			// 
			this.textBox21.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox21.Location = new System.Drawing.Point(93, 88);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(62, 25);
			this.textBox21.TabIndex = 102;
			this.textBox21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label148
			// 
			this.label148.AutoEllipsis = true;
			this.label148.AutoSize = true;
			this.label148.BackColor = System.Drawing.Color.LightGray;
			this.label148.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label148.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label148.Location = new System.Drawing.Point(6, 90);
			this.label148.Name = "label148";
			this.label148.Size = new System.Drawing.Size(85, 21);
			this.label148.TabIndex = 101;
			this.label148.Text = "Empty Rate:";
			// 
			// textBox39
			// 
			this.textBox39.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox39.Location = new System.Drawing.Point(278, 60);
			this.textBox39.Name = "textBox39";
			this.textBox39.Size = new System.Drawing.Size(57, 25);
			this.textBox39.TabIndex = 100;
			this.textBox39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label149
			// 
			this.label149.AutoEllipsis = true;
			this.label149.AutoSize = true;
			this.label149.BackColor = System.Drawing.Color.LightGray;
			this.label149.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label149.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label149.Location = new System.Drawing.Point(186, 62);
			this.label149.Name = "label149";
			this.label149.Size = new System.Drawing.Size(91, 21);
			this.label149.TabIndex = 99;
			this.label149.Text = "Loaded Rate:";
			// 
			// textBox40
			// 
			this.textBox40.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox40.Location = new System.Drawing.Point(93, 60);
			this.textBox40.Name = "textBox40";
			this.textBox40.Size = new System.Drawing.Size(62, 25);
			this.textBox40.TabIndex = 98;
			this.textBox40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label150
			// 
			this.label150.AutoEllipsis = true;
			this.label150.AutoSize = true;
			this.label150.BackColor = System.Drawing.Color.LightGray;
			this.label150.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label150.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label150.Location = new System.Drawing.Point(6, 62);
			this.label150.Name = "label150";
			this.label150.Size = new System.Drawing.Size(85, 21);
			this.label150.TabIndex = 97;
			this.label150.Text = "Dispatch %:";
			// 
			// textBox41
			// 
			this.textBox41.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox41.Location = new System.Drawing.Point(278, 33);
			this.textBox41.Name = "textBox41";
			this.textBox41.Size = new System.Drawing.Size(57, 25);
			this.textBox41.TabIndex = 96;
			this.textBox41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// comboBox4
			// 
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
			this.comboBox4.Location = new System.Drawing.Point(93, 33);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(83, 25);
			this.comboBox4.TabIndex = 95;
			this.comboBox4.Text = "Percent";
			// 
			// label151
			// 
			this.label151.AutoEllipsis = true;
			this.label151.AutoSize = true;
			this.label151.BackColor = System.Drawing.Color.LightGray;
			this.label151.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label151.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label151.Location = new System.Drawing.Point(225, 35);
			this.label151.Name = "label151";
			this.label151.Size = new System.Drawing.Size(52, 21);
			this.label151.TabIndex = 94;
			this.label151.Text = "Pay %:";
			// 
			// label152
			// 
			this.label152.AutoEllipsis = true;
			this.label152.AutoSize = true;
			this.label152.BackColor = System.Drawing.Color.LightGray;
			this.label152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label152.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label152.Location = new System.Drawing.Point(6, 35);
			this.label152.Name = "label152";
			this.label152.Size = new System.Drawing.Size(67, 21);
			this.label152.TabIndex = 92;
			this.label152.Text = "Pay Plan:";
			// 
			// groupBox25
			// 
			this.groupBox25.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox25.Controls.Add(this.mtxtTrailerLast);
			this.groupBox25.Controls.Add(this.label153);
			this.groupBox25.Controls.Add(this.mtxtTrailerStart);
			this.groupBox25.Controls.Add(this.label154);
			this.groupBox25.FlatStyle = FlatStyle.Flat;
			this.groupBox25.Font = new Font("Segoe UI Black", 11F);
			this.groupBox25.Location = new Point(812, 13);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new Size(341, 74);
			this.groupBox25.TabIndex = 15;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "With Carrier From Start Date To Last Date";
			// 
			// mtxtTrailerLast
			// 
			this.mtxtTrailerLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerLast.Location = new System.Drawing.Point(253, 33);
			this.mtxtTrailerLast.Mask = "00/00/0000";
			this.mtxtTrailerLast.Name = "mtxtTrailerLast";
			this.mtxtTrailerLast.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerLast.TabIndex = 17;
			this.mtxtTrailerLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerLast.ValidatingType = typeof(System.DateTime);
			// 
			// label153
			// 
			this.label153.AutoEllipsis = true;
			this.label153.AutoSize = true;
			this.label153.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label153.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label153.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label153.Location = new System.Drawing.Point(173, 35);
			this.label153.Name = "label153";
			this.label153.Size = new System.Drawing.Size(72, 21);
			this.label153.TabIndex = 94;
			this.label153.Text = "Last Date:";
			// 
			// mtxtTrailerStart
			// 
			this.mtxtTrailerStart.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtTrailerStart.Location = new System.Drawing.Point(86, 34);
			this.mtxtTrailerStart.Mask = "00/00/0000";
			this.mtxtTrailerStart.Name = "mtxtTrailerStart";
			this.mtxtTrailerStart.Size = new System.Drawing.Size(77, 25);
			this.mtxtTrailerStart.TabIndex = 16;
			this.mtxtTrailerStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtTrailerStart.ValidatingType = typeof(System.DateTime);
			// 
			// label154
			// 
			this.label154.AutoEllipsis = true;
			this.label154.AutoSize = true;
			this.label154.BackColor = System.Drawing.Color.LightSteelBlue;
			this.label154.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label154.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label154.Location = new System.Drawing.Point(6, 36);
			this.label154.Name = "label154";
			this.label154.Size = new System.Drawing.Size(77, 21);
			this.label154.TabIndex = 92;
			this.label154.Text = "Start Date:";
			// 
			// txtTrailerNumber
			// 
			this.txtTrailerNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.txtTrailerNumber.Location = new System.Drawing.Point(293, 12);
			this.txtTrailerNumber.Name = "txtTrailerNumber";
			this.txtTrailerNumber.Size = new System.Drawing.Size(156, 33);
			this.txtTrailerNumber.TabIndex = 0;
			this.txtTrailerNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label155
			// 
			this.label155.AutoEllipsis = true;
			this.label155.AutoSize = true;
			this.label155.BackColor = System.Drawing.Color.LightGray;
			this.label155.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label155.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.label155.Location = new System.Drawing.Point(130, 13);
			this.label155.Name = "label155";
			this.label155.Size = new System.Drawing.Size(163, 27);
			this.label155.TabIndex = 92;
			this.label155.Text = "Trailer Number:";
			// 
			// txtTrailerTireCount
			// 
			this.txtTrailerTireCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerTireCount.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerTireCount.Location = new System.Drawing.Point(403, 244);
			this.txtTrailerTireCount.Name = "txtTrailerTireCount";
			this.txtTrailerTireCount.Size = new System.Drawing.Size(48, 25);
			this.txtTrailerTireCount.TabIndex = 9;
			this.txtTrailerTireCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label156
			// 
			this.label156.AutoEllipsis = true;
			this.label156.AutoSize = true;
			this.label156.BackColor = System.Drawing.Color.LightGray;
			this.label156.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label156.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label156.Location = new System.Drawing.Point(286, 246);
			this.label156.Name = "label156";
			this.label156.Size = new System.Drawing.Size(116, 21);
			this.label156.TabIndex = 85;
			this.label156.Text = "Number of Tires:";
			// 
			// txtTrailerTireSize
			// 
			this.txtTrailerTireSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerTireSize.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerTireSize.Location = new System.Drawing.Point(130, 244);
			this.txtTrailerTireSize.Name = "txtTrailerTireSize";
			this.txtTrailerTireSize.Size = new System.Drawing.Size(155, 25);
			this.txtTrailerTireSize.TabIndex = 8;
			// 
			// lblTrailerDB_ID
			// 
			this.lblTrailerDB_ID.AutoEllipsis = true;
			this.lblTrailerDB_ID.AutoSize = true;
			this.lblTrailerDB_ID.BackColor = System.Drawing.Color.LightGray;
			this.lblTrailerDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTrailerDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTrailerDB_ID.Location = new System.Drawing.Point(749, 13);
			this.lblTrailerDB_ID.Name = "lblTrailerDB_ID";
			this.lblTrailerDB_ID.Size = new System.Drawing.Size(48, 21);
			this.lblTrailerDB_ID.TabIndex = 79;
			this.lblTrailerDB_ID.Text = "Cell 1:";
			// 
			// label158
			// 
			this.label158.AutoEllipsis = true;
			this.label158.AutoSize = true;
			this.label158.BackColor = System.Drawing.Color.LightGray;
			this.label158.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label158.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label158.Location = new System.Drawing.Point(46, 246);
			this.label158.Name = "label158";
			this.label158.Size = new System.Drawing.Size(68, 21);
			this.label158.TabIndex = 79;
			this.label158.Text = "Tire Size:";
			// 
			// lblTrailerOwner
			// 
			this.lblTrailerOwner.AutoEllipsis = true;
			this.lblTrailerOwner.AutoSize = true;
			this.lblTrailerOwner.BackColor = System.Drawing.Color.LightGray;
			this.lblTrailerOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTrailerOwner.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTrailerOwner.Location = new System.Drawing.Point(130, 336);
			this.lblTrailerOwner.Name = "lblTrailerOwner";
			this.lblTrailerOwner.Size = new System.Drawing.Size(135, 78);
			this.lblTrailerOwner.TabIndex = 78;
			this.lblTrailerOwner.Text = "JOHN SAMPLE\r\n100 EXAMPLE ROAD\r\nSPRINGFIELD, TX 75000\r\n555-010-0100";
			// 
			// txtTrailerState
			// 
			this.txtTrailerState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerState.Location = new System.Drawing.Point(403, 217);
			this.txtTrailerState.Name = "txtTrailerState";
			this.txtTrailerState.Size = new System.Drawing.Size(48, 25);
			this.txtTrailerState.TabIndex = 7;
			this.txtTrailerState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label160
			// 
			this.label160.AutoEllipsis = true;
			this.label160.AutoSize = true;
			this.label160.BackColor = System.Drawing.Color.LightGray;
			this.label160.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label160.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label160.Location = new System.Drawing.Point(290, 219);
			this.label160.Name = "label160";
			this.label160.Size = new System.Drawing.Size(112, 21);
			this.label160.TabIndex = 76;
			this.label160.Text = "Reg. Plate State:";
			// 
			// txtTrailerPlate
			// 
			this.txtTrailerPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerPlate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerPlate.Location = new System.Drawing.Point(130, 217);
			this.txtTrailerPlate.Name = "txtTrailerPlate";
			this.txtTrailerPlate.Size = new System.Drawing.Size(155, 25);
			this.txtTrailerPlate.TabIndex = 6;
			this.txtTrailerPlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label161
			// 
			this.label161.AutoEllipsis = true;
			this.label161.AutoSize = true;
			this.label161.BackColor = System.Drawing.Color.LightGray;
			this.label161.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label161.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label161.Location = new System.Drawing.Point(43, 219);
			this.label161.Name = "label161";
			this.label161.Size = new System.Drawing.Size(84, 21);
			this.label161.TabIndex = 74;
			this.label161.Text = "Reg. Plate#:";
			// 
			// txtTrailerModel
			// 
			this.txtTrailerModel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerModel.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerModel.Location = new System.Drawing.Point(128, 101);
			this.txtTrailerModel.Name = "txtTrailerModel";
			this.txtTrailerModel.Size = new System.Drawing.Size(322, 25);
			this.txtTrailerModel.TabIndex = 4;
			// 
			// label162
			// 
			this.label162.AutoEllipsis = true;
			this.label162.AutoSize = true;
			this.label162.BackColor = System.Drawing.Color.LightGray;
			this.label162.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label162.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label162.Location = new System.Drawing.Point(40, 103);
			this.label162.Name = "label162";
			this.label162.Size = new System.Drawing.Size(54, 21);
			this.label162.TabIndex = 72;
			this.label162.Text = "Model:";
			// 
			// txtTrailerMake
			// 
			this.txtTrailerMake.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrailerMake.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTrailerMake.Location = new System.Drawing.Point(128, 76);
			this.txtTrailerMake.Name = "txtTrailerMake";
			this.txtTrailerMake.Size = new System.Drawing.Size(322, 25);
			this.txtTrailerMake.TabIndex = 3;
			// 
			// label163
			// 
			this.label163.AutoEllipsis = true;
			this.label163.AutoSize = true;
			this.label163.BackColor = System.Drawing.Color.LightGray;
			this.label163.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label163.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label163.Location = new System.Drawing.Point(41, 78);
			this.label163.Name = "label163";
			this.label163.Size = new System.Drawing.Size(48, 21);
			this.label163.TabIndex = 70;
			this.label163.Text = "Make:";
			// 
			// lblTrailerFullName
			// 
			this.lblTrailerFullName.AutoEllipsis = true;
			this.lblTrailerFullName.AutoSize = true;
			this.lblTrailerFullName.BackColor = System.Drawing.Color.LightGray;
			this.lblTrailerFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTrailerFullName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTrailerFullName.Location = new System.Drawing.Point(130, 185);
			this.lblTrailerFullName.Name = "lblTrailerFullName";
			this.lblTrailerFullName.Size = new System.Drawing.Size(78, 21);
		}
    }
}
