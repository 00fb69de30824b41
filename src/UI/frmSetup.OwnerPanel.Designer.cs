using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Only sets properties, so every control field must already be constructed.
        /// </summary>
        private void InitializeComponentPart4()
        {
			this.txtDispatcherCellPhone2.Location = new System.Drawing.Point(323, 269);
            this.txtDispatcherCellPhone2.Name = "txtDispatcherCellPhone2";
            this.txtDispatcherCellPhone2.Size = new System.Drawing.Size(126, 25);
            this.txtDispatcherCellPhone2.TabIndex = 8;
			//
			// label38
			//
			this.label38.AutoEllipsis = true;
			this.label38.AutoSize = true;
			this.label38.BackColor = System.Drawing.Color.LightGray;
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label38.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label38.Location = new System.Drawing.Point(267, 271);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(50, 21);
			this.label38.TabIndex = 85;
			this.label38.Text = "Cell 2:";
			//
			// txtDispatcherEmail2
			//
			this.txtDispatcherEmail2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherEmail2.Location = new System.Drawing.Point(126, 333);
			this.txtDispatcherEmail2.Name = "txtDispatcherEmail2";
			this.txtDispatcherEmail2.Size = new System.Drawing.Size(323, 25);
			this.txtDispatcherEmail2.TabIndex = 10;
			//
			// label39
			//
			this.label39.AutoEllipsis = true;
			this.label39.AutoSize = true;
			this.label39.BackColor = System.Drawing.Color.LightGray;
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label39.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label39.Location = new System.Drawing.Point(57, 333);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(60, 21);
			this.label39.TabIndex = 83;
			this.label39.Text = "Email 2:";
			//
			// txtDispatcherEmail1
			//
			this.txtDispatcherEmail1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherEmail1.Location = new System.Drawing.Point(126, 302);
			this.txtDispatcherEmail1.Name = "txtDispatcherEmail1";
			this.txtDispatcherEmail1.Size = new System.Drawing.Size(323, 25);
			this.txtDispatcherEmail1.TabIndex = 9;
			//
			// label40
			//
			this.label40.AutoEllipsis = true;
			this.label40.AutoSize = true;
			this.label40.BackColor = System.Drawing.Color.LightGray;
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label40.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label40.Location = new System.Drawing.Point(57, 302);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(58, 21);
			this.label40.TabIndex = 81;
			this.label40.Text = "Email 1:";
			//
			// txtDispatcherCellPhone1
			//
			this.txtDispatcherCellPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherCellPhone1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherCellPhone1.Location = new System.Drawing.Point(126, 269);
			this.txtDispatcherCellPhone1.Name = "txtDispatcherCellPhone1";
			this.txtDispatcherCellPhone1.Size = new System.Drawing.Size(134, 25);
			this.txtDispatcherCellPhone1.TabIndex = 7;
			//
			// lblDispatcherDB_ID
			//
			this.lblDispatcherDB_ID.AutoEllipsis = true;
			this.lblDispatcherDB_ID.AutoSize = true;
			this.lblDispatcherDB_ID.BackColor = System.Drawing.Color.LightGray;
			this.lblDispatcherDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDispatcherDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDispatcherDB_ID.Location = new System.Drawing.Point(759, 19);
			this.lblDispatcherDB_ID.Name = "lblDispatcherDB_ID";
			this.lblDispatcherDB_ID.Size = new System.Drawing.Size(48, 21);
			this.lblDispatcherDB_ID.TabIndex = 79;
			this.lblDispatcherDB_ID.Text = "Cell 1:";
			//
			// label41
			//
			this.label41.AutoEllipsis = true;
			this.label41.AutoSize = true;
			this.label41.BackColor = System.Drawing.Color.LightGray;
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label41.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label41.Location = new System.Drawing.Point(57, 271);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(48, 21);
			this.label41.TabIndex = 79;
			this.label41.Text = "Cell 1:";
			//
			// lblDispatcherFullAddress
			//
			this.lblDispatcherFullAddress.AutoEllipsis = true;
			this.lblDispatcherFullAddress.AutoSize = true;
			this.lblDispatcherFullAddress.BackColor = System.Drawing.Color.LightGray;
			this.lblDispatcherFullAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDispatcherFullAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDispatcherFullAddress.Location = new System.Drawing.Point(42, 215);
			this.lblDispatcherFullAddress.Name = "lblDispatcherFullAddress";
			this.lblDispatcherFullAddress.Size = new System.Drawing.Size(90, 21);
			this.lblDispatcherFullAddress.TabIndex = 78;
			this.lblDispatcherFullAddress.Text = "Full Address:";
			//
			// txtDispatcherZip
			//
			this.txtDispatcherZip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherZip.Location = new System.Drawing.Point(401, 185);
			this.txtDispatcherZip.Name = "txtDispatcherZip";
			this.txtDispatcherZip.Size = new System.Drawing.Size(48, 25);
			this.txtDispatcherZip.TabIndex = 6;
			//
			// label43
			//
			this.label43.AutoEllipsis = true;
			this.label43.AutoSize = true;
			this.label43.BackColor = System.Drawing.Color.LightGray;
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label43.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.Location = new System.Drawing.Point(361, 187);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(34, 21);
			this.label43.TabIndex = 76;
			this.label43.Text = "Zip:";
			//
			// txtDispatcherState
			//
			this.txtDispatcherState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherState.Location = new System.Drawing.Point(323, 185);
			this.txtDispatcherState.Name = "txtDispatcherState";
			this.txtDispatcherState.Size = new System.Drawing.Size(36, 25);
			this.txtDispatcherState.TabIndex = 5;
			this.txtDispatcherState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label44
			//
			this.label44.AutoEllipsis = true;
			this.label44.AutoSize = true;
			this.label44.BackColor = System.Drawing.Color.LightGray;
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label44.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label44.Location = new System.Drawing.Point(277, 187);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(46, 21);
			this.label44.TabIndex = 74;
			this.label44.Text = "State:";
			//
			// txtDispatcherCity
			//
			this.txtDispatcherCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherCity.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherCity.Location = new System.Drawing.Point(126, 185);
			this.txtDispatcherCity.Name = "txtDispatcherCity";
			this.txtDispatcherCity.Size = new System.Drawing.Size(145, 25);
			this.txtDispatcherCity.TabIndex = 4;
			//
			// label45
			//
			this.label45.AutoEllipsis = true;
			this.label45.AutoSize = true;
			this.label45.BackColor = System.Drawing.Color.LightGray;
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label45.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label45.Location = new System.Drawing.Point(81, 187);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(39, 21);
			this.label45.TabIndex = 72;
			this.label45.Text = "City:";
			//
			// txtDispatcherAddress
			//
			this.txtDispatcherAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherAddress.Location = new System.Drawing.Point(126, 157);
			this.txtDispatcherAddress.Name = "txtDispatcherAddress";
			this.txtDispatcherAddress.Size = new System.Drawing.Size(323, 25);
			this.txtDispatcherAddress.TabIndex = 3;
			//
			// label46
			//
			this.label46.AutoEllipsis = true;
			this.label46.AutoSize = true;
			this.label46.BackColor = System.Drawing.Color.LightGray;
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label46.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label46.Location = new System.Drawing.Point(57, 159);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(63, 21);
			this.label46.TabIndex = 70;
			this.label46.Text = "Address:";
			//
			// lblDispatcherFullName
			//
			this.lblDispatcherFullName.AutoEllipsis = true;
			this.lblDispatcherFullName.AutoSize = true;
			this.lblDispatcherFullName.BackColor = System.Drawing.Color.LightGray;
			this.lblDispatcherFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDispatcherFullName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDispatcherFullName.Location = new System.Drawing.Point(42, 110);
			this.lblDispatcherFullName.Name = "lblDispatcherFullName";
			this.lblDispatcherFullName.Size = new System.Drawing.Size(78, 21);
			this.lblDispatcherFullName.TabIndex = 69;
			this.lblDispatcherFullName.Text = "Full Name:";
			//
			// txtDispatcherLastName
			//
			this.txtDispatcherLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherLastName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherLastName.Location = new System.Drawing.Point(128, 76);
			this.txtDispatcherLastName.Name = "txtDispatcherLastName";
			this.txtDispatcherLastName.Size = new System.Drawing.Size(321, 25);
			this.txtDispatcherLastName.TabIndex = 2;
			//
			// label48
			//
			this.label48.AutoEllipsis = true;
			this.label48.AutoSize = true;
			this.label48.BackColor = System.Drawing.Color.LightGray;
			this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label48.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label48.Location = new System.Drawing.Point(42, 78);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(80, 21);
			this.label48.TabIndex = 67;
			this.label48.Text = "Last Name:";
			//
			// txtDispatcherFirstName
			//
			this.txtDispatcherFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDispatcherFirstName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDispatcherFirstName.Location = new System.Drawing.Point(128, 47);
			this.txtDispatcherFirstName.Name = "txtDispatcherFirstName";
			this.txtDispatcherFirstName.Size = new System.Drawing.Size(321, 25);
			this.txtDispatcherFirstName.TabIndex = 1;
			//
			// label49
			//
			this.label49.AutoEllipsis = true;
			this.label49.AutoSize = true;
			this.label49.BackColor = System.Drawing.Color.LightGray;
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label49.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label49.Location = new System.Drawing.Point(40, 49);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(82, 21);
			this.label49.TabIndex = 65;
			this.label49.Text = "First Name:";
			//
			// panelSetupOwner
			//
			this.panelSetupOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetupOwner.BackColor = System.Drawing.Color.Silver;
            this.panelSetupOwner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSetupOwner.Controls.Add(this.dgvOwnersHolder);
            this.panelSetupOwner.Controls.Add(this.btnOwnerSaveData);
            this.panelSetupOwner.Controls.Add(this.cbxOwnerNewOwner);
            this.panelSetupOwner.Controls.Add(this.lblOwnerNewNotice);
            this.panelSetupOwner.Controls.Add(this.lblOwnerDB_ID);
            this.panelSetupOwner.Controls.Add(this.lblOwnerActiveInActive);
            this.panelSetupOwner.Controls.Add(this.textBox26);
            this.panelSetupOwner.Controls.Add(this.label50);
            this.panelSetupOwner.Controls.Add(this.groupBox6);
            this.panelSetupOwner.Controls.Add(this.groupBox7);
            this.panelSetupOwner.Controls.Add(this.groupBox9);
            this.panelSetupOwner.Controls.Add(this.textBox33);
            this.panelSetupOwner.Controls.Add(this.label69);
            this.panelSetupOwner.Controls.Add(this.groupBox10);
            this.panelSetupOwner.Controls.Add(this.groupBox11);
            this.panelSetupOwner.Controls.Add(this.mtxtOwnerEIN);
            this.panelSetupOwner.Controls.Add(this.label78);
            this.panelSetupOwner.Controls.Add(this.mtxtOwnerSSN);
            this.panelSetupOwner.Controls.Add(this.label82);
            this.panelSetupOwner.Controls.Add(this.txtOwnerNumber);
            this.panelSetupOwner.Controls.Add(this.label83);
            this.panelSetupOwner.Controls.Add(this.mtxtOwnerDOB);
            this.panelSetupOwner.Controls.Add(this.lblOwnerAdultMinor);
            this.panelSetupOwner.Controls.Add(this.txtOwnerAge);
            this.panelSetupOwner.Controls.Add(this.label85);
            this.panelSetupOwner.Controls.Add(this.label86);
            this.panelSetupOwner.Controls.Add(this.txtOwnerCellPhone2);
            this.panelSetupOwner.Controls.Add(this.label87);
            this.panelSetupOwner.Controls.Add(this.txtOwnerEmail2);
            this.panelSetupOwner.Controls.Add(this.label88);
            this.panelSetupOwner.Controls.Add(this.txtOwnerEmail1);
            this.panelSetupOwner.Controls.Add(this.label89);
            this.panelSetupOwner.Controls.Add(this.txtOwnerCellPhone1);
            this.panelSetupOwner.Controls.Add(this.label90);
            this.panelSetupOwner.Controls.Add(this.lblOwnerFullAddress);
            this.panelSetupOwner.Controls.Add(this.txtOwnerZip);
            this.panelSetupOwner.Controls.Add(this.label92);
            this.panelSetupOwner.Controls.Add(this.txtOwnerState);
            this.panelSetupOwner.Controls.Add(this.label93);
            this.panelSetupOwner.Controls.Add(this.txtOwnerCity);
            this.panelSetupOwner.Controls.Add(this.label94);
            this.panelSetupOwner.Controls.Add(this.txtOwnerAddress);
            this.panelSetupOwner.Controls.Add(this.label95);
            this.panelSetupOwner.Controls.Add(this.lblOwnerFullName);
            this.panelSetupOwner.Controls.Add(this.txtOwnerLastName);
            this.panelSetupOwner.Controls.Add(this.label97);
            this.panelSetupOwner.Controls.Add(this.txtOwnerFirstName);
            this.panelSetupOwner.Controls.Add(this.label98);
            this.panelSetupOwner.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.panelSetupOwner.Location = new System.Drawing.Point(85, 47);
            this.panelSetupOwner.Name = "panelSetupOwner";
            this.panelSetupOwner.Size = new System.Drawing.Size(1164, 648);
            this.panelSetupOwner.TabIndex = 3;
			//
			// dgvOwnersHolder
			//
            this.dgvOwnersHolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOwnersHolder.Location = new System.Drawing.Point(469, 472);
            this.dgvOwnersHolder.Name = "dgvOwnersHolder";
            this.dgvOwnersHolder.Size = new System.Drawing.Size(281, 150);
            this.dgvOwnersHolder.TabIndex = 473;
			//
			// btnOwnerSaveData
			//
			this.btnOwnerSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnOwnerSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOwnerSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOwnerSaveData.Location = new System.Drawing.Point(949, 582);
			this.btnOwnerSaveData.Name = "btnOwnerSaveData";
			this.btnOwnerSaveData.Size = new System.Drawing.Size(195, 36);
			this.btnOwnerSaveData.TabIndex = 472;
			this.btnOwnerSaveData.Text = "Save Owner Data";
			this.btnOwnerSaveData.UseVisualStyleBackColor = false;
			this.btnOwnerSaveData.Click += new System.EventHandler(this.btnOwnerSaveData_Click);
			this.btnOwnerSaveData.Enter += new System.EventHandler(this.btnOwnerSaveData_Enter);
			//
			// cbxOwnerNewOwner
			//
			this.cbxOwnerNewOwner.AutoSize = true;
			this.cbxOwnerNewOwner.BackColor = System.Drawing.Color.Orange;
			this.cbxOwnerNewOwner.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.cbxOwnerNewOwner.Location = new System.Drawing.Point(455, 16);
			this.cbxOwnerNewOwner.Name = "cbxOwnerNewOwner";
			this.cbxOwnerNewOwner.Size = new System.Drawing.Size(271, 29);
			this.cbxOwnerNewOwner.TabIndex = 471;
			this.cbxOwnerNewOwner.Text = "Click For New Owner Setup";
			this.cbxOwnerNewOwner.UseVisualStyleBackColor = false;
			this.cbxOwnerNewOwner.CheckedChanged += new System.EventHandler(this.cbxOwnerNewOwner_CheckedChanged);
			//
			// lblOwnerNewNotice
			//
			this.lblOwnerNewNotice.AutoSize = true;
			this.lblOwnerNewNotice.BackColor = System.Drawing.Color.Yellow;
			this.lblOwnerNewNotice.Font = new System.Drawing.Font("Segoe UI Semibold", 30F);
			this.lblOwnerNewNotice.Location = new System.Drawing.Point(517, 103);
			this.lblOwnerNewNotice.Name = "lblOwnerNewNotice";
			this.lblOwnerNewNotice.Size = new System.Drawing.Size(142, 108);
			this.lblOwnerNewNotice.TabIndex = 470;
			this.lblOwnerNewNotice.Text = "New\r\nOwner";
			this.lblOwnerNewNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOwnerNewNotice.Visible = false;
			//
			// lblOwnerDB_ID
			//
			this.lblOwnerDB_ID.AutoEllipsis = true;
			this.lblOwnerDB_ID.AutoSize = true;
			this.lblOwnerDB_ID.BackColor = System.Drawing.Color.LightGray;
            this.lblOwnerDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOwnerDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnerDB_ID.Location = new System.Drawing.Point(757, 21);
            this.lblOwnerDB_ID.Name = "lblOwnerDB_ID";
            this.lblOwnerDB_ID.Size = new System.Drawing.Size(49, 21);
            this.lblOwnerDB_ID.TabIndex = 459;
            this.lblOwnerDB_ID.Text = "DB_ID";
			//
			// lblOwnerActiveInActive
			//
			this.lblOwnerActiveInActive.AutoEllipsis = true;
			this.lblOwnerActiveInActive.AutoSize = true;
			this.lblOwnerActiveInActive.BackColor = System.Drawing.Color.LightGray;
            this.lblOwnerActiveInActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOwnerActiveInActive.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblOwnerActiveInActive.Location = new System.Drawing.Point(39, 13);
            this.lblOwnerActiveInActive.Name = "lblOwnerActiveInActive";
            this.lblOwnerActiveInActive.Size = new System.Drawing.Size(73, 27);
            this.lblOwnerActiveInActive.TabIndex = 458;
            this.lblOwnerActiveInActive.Text = "Active";
			//
			// textBox26
			//
            this.textBox26.BackColor = System.Drawing.Color.White;
            this.textBox26.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox26.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox26.Location = new System.Drawing.Point(469, 446);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(267, 25);
            this.textBox26.TabIndex = 453;
            this.textBox26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label50
			//
			this.label50.AutoSize = true;
			this.label50.BackColor = System.Drawing.Color.LightGray;
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label50.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.label50.Location = new System.Drawing.Point(470, 418);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(197, 21);
			this.label50.TabIndex = 454;
			this.label50.Text = "ELD UserName/Email Address";
			//
			// groupBox6
			//
			this.groupBox6.BackColor = System.Drawing.Color.Silver;
			this.groupBox6.Controls.Add(this.textBox27);
			this.groupBox6.Controls.Add(this.label51);
			this.groupBox6.Controls.Add(this.textBox28);
			this.groupBox6.Controls.Add(this.label52);
			this.groupBox6.Controls.Add(this.textBox29);
			this.groupBox6.Controls.Add(this.label61);
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBox6.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(469, 219);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(281, 122);
			this.groupBox6.TabIndex = 452;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Settlement Bank Account Details";
			//
			// textBox27
			//
			this.textBox27.BackColor = System.Drawing.Color.White;
            this.textBox27.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox27.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox27.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox27.Location = new System.Drawing.Point(92, 85);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(175, 25);
            this.textBox27.TabIndex = 406;
            this.textBox27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label51
			//
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.LightGray;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label51.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label51.Location = new System.Drawing.Point(10, 87);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(74, 21);
            this.label51.TabIndex = 407;
            this.label51.Text = "Account#:";
			//
			// textBox28
			//
			this.textBox28.BackColor = System.Drawing.Color.White;
            this.textBox28.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox28.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox28.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox28.Location = new System.Drawing.Point(145, 59);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(122, 25);
            this.textBox28.TabIndex = 404;
            this.textBox28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label52
			//
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.LightGray;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label52.Location = new System.Drawing.Point(10, 61);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(106, 21);
            this.label52.TabIndex = 405;
            this.label52.Text = "Wire Routing#:";
			//
			// textBox29
			//
			this.textBox29.BackColor = System.Drawing.Color.White;
            this.textBox29.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox29.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox29.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox29.Location = new System.Drawing.Point(145, 33);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(122, 25);
            this.textBox29.TabIndex = 402;
            this.textBox29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label61
			//
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.LightGray;
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label61.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label61.Location = new System.Drawing.Point(10, 35);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(104, 21);
            this.label61.TabIndex = 403;
            this.label61.Text = "ACH Routing#:";
			//
			// groupBox7
			//
			this.groupBox7.BackColor = System.Drawing.Color.Silver;
            this.groupBox7.Controls.Add(this.button10);
            this.groupBox7.Controls.Add(this.webBrowser3);
            this.groupBox7.Controls.Add(this.webBrowser4);
            this.groupBox7.Controls.Add(this.textBox30);
            this.groupBox7.Controls.Add(this.label62);
            this.groupBox7.Controls.Add(this.label64);
            this.groupBox7.Controls.Add(this.label65);
            this.groupBox7.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(812, 393);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(341, 158);
            this.groupBox7.TabIndex = 451;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Driver App Setup";
            this.groupBox7.Visible = false;
			//
			// button10
			//
            this.button10.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.Location = new System.Drawing.Point(130, 31);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(195, 36);
            this.button10.TabIndex = 446;
            this.button10.Text = "Click Here For App Setup";
            this.button10.UseVisualStyleBackColor = false;
			//
			// webBrowser3
			//
            this.webBrowser3.Location = new System.Drawing.Point(163, 54);
            this.webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new System.Drawing.Size(164, 44);
            this.webBrowser3.TabIndex = 448;
            this.webBrowser3.Visible = false;
			//
			// webBrowser4
			//
            this.webBrowser4.Location = new System.Drawing.Point(2, 39);
            this.webBrowser4.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser4.Name = "webBrowser4";
            this.webBrowser4.Size = new System.Drawing.Size(164, 44);
            this.webBrowser4.TabIndex = 447;
            this.webBrowser4.Visible = false;
			//
			// textBox30
			//
			this.textBox30.BackColor = System.Drawing.Color.White;
            this.textBox30.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox30.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox30.Location = new System.Drawing.Point(129, 103);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(195, 25);
            this.textBox30.TabIndex = 433;
            this.textBox30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label62
			//
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.LightGray;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label62.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(5, 134);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(320, 17);
            this.label62.TabIndex = 445;
            this.label62.Text = "Double Click password to send a login info email message";
			//
			// label64
			//
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.LightGray;
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(5, 104);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(120, 23);
            this.label64.TabIndex = 434;
            this.label64.Text = "App Password:";
			//
			// label65
			//
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.LightGray;
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label65.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(5, 82);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(57, 21);
            this.label65.TabIndex = 435;
            this.label65.Text = "label65";
			//
			// groupBox9
			//
			this.groupBox9.BackColor = System.Drawing.Color.Silver;
            this.groupBox9.Controls.Add(this.textBox31);
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.button11);
            this.groupBox9.Controls.Add(this.textBox32);
            this.groupBox9.Controls.Add(this.label67);
            this.groupBox9.Controls.Add(this.label68);
            this.groupBox9.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(812, 235);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(341, 149);
            this.groupBox9.TabIndex = 450;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Driver Contract/Lease";
            this.groupBox9.Visible = false;
			//
			// textBox31
			//
			this.textBox31.BackColor = System.Drawing.Color.White;
            this.textBox31.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox31.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox31.Location = new System.Drawing.Point(130, 90);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(195, 25);
            this.textBox31.TabIndex = 447;
            this.textBox31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label66
			//
			this.label66.AutoSize = true;
			this.label66.BackColor = System.Drawing.Color.LightGray;
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label66.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label66.Location = new System.Drawing.Point(6, 94);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(109, 21);
            this.label66.TabIndex = 448;
            this.label66.Text = "Trailer Number:";
			//
			// button11
			//
			this.button11.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button11.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.Location = new System.Drawing.Point(130, 22);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(195, 36);
            this.button11.TabIndex = 446;
            this.button11.Text = "Click To Send Contract";
            this.button11.UseVisualStyleBackColor = false;
			//
			// textBox32
			//
			this.textBox32.BackColor = System.Drawing.Color.White;
            this.textBox32.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox32.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox32.Location = new System.Drawing.Point(130, 64);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(195, 25);
            this.textBox32.TabIndex = 433;
            this.textBox32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label67
			//
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.LightGray;
            this.label67.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label67.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(5, 122);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(306, 17);
            this.label67.TabIndex = 445;
            this.label67.Text = "Make sure to enter the correct Truck && Trailer Numbers";
			//
			// label68
			//
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.LightGray;
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label68.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label68.Location = new System.Drawing.Point(6, 68);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(104, 21);
            this.label68.TabIndex = 434;
            this.label68.Text = "Truck Number:";
			//
			// textBox33
			//
			this.textBox33.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox33.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox33.Location = new System.Drawing.Point(126, 447);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(323, 25);
            this.textBox33.TabIndex = 99;
			//
			// label69
			//
			this.label69.AutoEllipsis = true;
			this.label69.AutoSize = true;
			this.label69.BackColor = System.Drawing.Color.LightGray;
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label69.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(27, 450);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(82, 21);
            this.label69.TabIndex = 100;
            this.label69.Text = "DBA Name:";
			//
			// groupBox10
			//
			this.groupBox10.BackColor = System.Drawing.Color.Silver;
            this.groupBox10.Controls.Add(this.textBox34);
            this.groupBox10.Controls.Add(this.label70);
            this.groupBox10.Controls.Add(this.textBox35);
            this.groupBox10.Controls.Add(this.label71);
            this.groupBox10.Controls.Add(this.textBox36);
            this.groupBox10.Controls.Add(this.label72);
            this.groupBox10.Controls.Add(this.textBox37);
            this.groupBox10.Controls.Add(this.label73);
            this.groupBox10.Controls.Add(this.txtOwnerPercent);
            this.groupBox10.Controls.Add(this.cmbOwnerPayPlan);
            this.groupBox10.Controls.Add(this.label74);
            this.groupBox10.Controls.Add(this.label75);
            this.groupBox10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox10.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBox10.Location = new System.Drawing.Point(812, 99);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(341, 125);
            this.groupBox10.TabIndex = 98;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Driver Pay Plan";
            this.groupBox10.Visible = false;
			//
			// textBox34
			//
			this.textBox34.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox34.Location = new System.Drawing.Point(278, 88);
			this.textBox34.Name = "textBox34";
			this.textBox34.Size = new System.Drawing.Size(57, 25);
			this.textBox34.TabIndex = 104;
			this.textBox34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label70
			//
			this.label70.AutoEllipsis = true;
			this.label70.AutoSize = true;
			this.label70.BackColor = System.Drawing.Color.LightGray;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.Location = new System.Drawing.Point(156, 90);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(121, 21);
            this.label70.TabIndex = 103;
            this.label70.Text = "Free Empty Miles:";
			//
			// textBox35
			//
			this.textBox35.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox35.Location = new System.Drawing.Point(93, 88);
			this.textBox35.Name = "textBox35";
			this.textBox35.Size = new System.Drawing.Size(62, 25);
			this.textBox35.TabIndex = 102;
			this.textBox35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label71
			//
			this.label71.AutoEllipsis = true;
			this.label71.AutoSize = true;
			this.label71.BackColor = System.Drawing.Color.LightGray;
            this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label71.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(6, 90);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(85, 21);
            this.label71.TabIndex = 101;
            this.label71.Text = "Empty Rate:";
			//
			// textBox36
			//
			this.textBox36.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox36.Location = new System.Drawing.Point(278, 60);
			this.textBox36.Name = "textBox36";
			this.textBox36.Size = new System.Drawing.Size(57, 25);
			this.textBox36.TabIndex = 100;
			this.textBox36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label72
			//
			this.label72.AutoEllipsis = true;
			this.label72.AutoSize = true;
			this.label72.BackColor = System.Drawing.Color.LightGray;
            this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label72.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(186, 62);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(91, 21);
            this.label72.TabIndex = 99;
            this.label72.Text = "Loaded Rate:";
			//
			// textBox37
			//
			this.textBox37.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox37.Location = new System.Drawing.Point(93, 60);
			this.textBox37.Name = "textBox37";
			this.textBox37.Size = new System.Drawing.Size(62, 25);
			this.textBox37.TabIndex = 98;
			this.textBox37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label73
			//
			this.label73.AutoEllipsis = true;
			this.label73.AutoSize = true;
			this.label73.BackColor = System.Drawing.Color.LightGray;
            this.label73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label73.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(6, 62);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(85, 21);
            this.label73.TabIndex = 97;
            this.label73.Text = "Dispatch %:";
			//
			// txtOwnerPercent
			//
			this.txtOwnerPercent.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerPercent.Location = new System.Drawing.Point(278, 33);
			this.txtOwnerPercent.Name = "txtOwnerPercent";
			this.txtOwnerPercent.Size = new System.Drawing.Size(57, 25);
			this.txtOwnerPercent.TabIndex = 96;
			this.txtOwnerPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// cmbOwnerPayPlan
			//
			this.cmbOwnerPayPlan.FormattingEnabled = true;
			this.cmbOwnerPayPlan.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
			this.cmbOwnerPayPlan.Location = new System.Drawing.Point(93, 33);
			this.cmbOwnerPayPlan.Name = "cmbOwnerPayPlan";
			this.cmbOwnerPayPlan.Size = new System.Drawing.Size(83, 25);
			this.cmbOwnerPayPlan.TabIndex = 95;
			this.cmbOwnerPayPlan.Text = "Percent";
			//
			// label74
			//
			this.label74.AutoEllipsis = true;
			this.label74.AutoSize = true;
			this.label74.BackColor = System.Drawing.Color.LightGray;
            this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label74.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(225, 35);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(52, 21);
            this.label74.TabIndex = 94;
            this.label74.Text = "Pay %:";
			//
			// label75
			//
			this.label75.AutoEllipsis = true;
			this.label75.AutoSize = true;
			this.label75.BackColor = System.Drawing.Color.LightGray;
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(6, 35);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(67, 21);
            this.label75.TabIndex = 92;
            this.label75.Text = "Pay Plan:";
			//
			// groupBox11
			//
            this.groupBox11.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox11.Controls.Add(this.mtxtOwnerLast);
            this.groupBox11.Controls.Add(this.label76);
            this.groupBox11.Controls.Add(this.mtxtOwnerStart);
            this.groupBox11.Controls.Add(this.label77);
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox11.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBox11.Location = new System.Drawing.Point(812, 13);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(341, 74);
            this.groupBox11.TabIndex = 97;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "With Carrier From Start Date To Last Date";
			//
			// mtxtOwnerLast
			//
            this.mtxtOwnerLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtOwnerLast.Location = new System.Drawing.Point(253, 33);
            this.mtxtOwnerLast.Mask = "00/00/0000";
            this.mtxtOwnerLast.Name = "mtxtOwnerLast";
            this.mtxtOwnerLast.Size = new System.Drawing.Size(77, 25);
            this.mtxtOwnerLast.TabIndex = 95;
            this.mtxtOwnerLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtOwnerLast.ValidatingType = typeof(System.DateTime);
			//
			// label76
			//
			this.label76.AutoEllipsis = true;
			this.label76.AutoSize = true;
			this.label76.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label76.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(173, 35);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(72, 21);
            this.label76.TabIndex = 94;
            this.label76.Text = "Last Date:";
			//
			// mtxtOwnerStart
			//
            this.mtxtOwnerStart.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtOwnerStart.Location = new System.Drawing.Point(86, 34);
            this.mtxtOwnerStart.Mask = "00/00/0000";
            this.mtxtOwnerStart.Name = "mtxtOwnerStart";
            this.mtxtOwnerStart.Size = new System.Drawing.Size(77, 25);
            this.mtxtOwnerStart.TabIndex = 93;
            this.mtxtOwnerStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtOwnerStart.ValidatingType = typeof(System.DateTime);
			//
			// label77
			//
			this.label77.AutoEllipsis = true;
			this.label77.AutoSize = true;
			this.label77.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(6, 36);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(77, 21);
            this.label77.TabIndex = 92;
            this.label77.Text = "Start Date:";
			//
			// mtxtOwnerEIN
			//
			this.mtxtOwnerEIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtOwnerEIN.Location = new System.Drawing.Point(372, 416);
			this.mtxtOwnerEIN.Mask = "00-0000000";
			this.mtxtOwnerEIN.Name = "mtxtOwnerEIN";
			this.mtxtOwnerEIN.Size = new System.Drawing.Size(77, 25);
			this.mtxtOwnerEIN.TabIndex = 96;
			this.mtxtOwnerEIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label78
			//
			this.label78.AutoEllipsis = true;
			this.label78.AutoSize = true;
			this.label78.BackColor = System.Drawing.Color.LightGray;
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label78.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(272, 418);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(36, 21);
            this.label78.TabIndex = 95;
            this.label78.Text = "EIN:";
			//
			// mtxtOwnerSSN
			//
			this.mtxtOwnerSSN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtOwnerSSN.Location = new System.Drawing.Point(128, 416);
			this.mtxtOwnerSSN.Mask = "000-00-0000";
			this.mtxtOwnerSSN.Name = "mtxtOwnerSSN";
			this.mtxtOwnerSSN.Size = new System.Drawing.Size(87, 25);
			this.mtxtOwnerSSN.TabIndex = 94;
			this.mtxtOwnerSSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label82
			//
			this.label82.AutoEllipsis = true;
			this.label82.AutoSize = true;
			this.label82.BackColor = System.Drawing.Color.LightGray;
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label82.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(28, 418);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(41, 21);
            this.label82.TabIndex = 93;
            this.label82.Text = "SSN:";
			//
			// txtOwnerNumber
			//
			this.txtOwnerNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
			this.txtOwnerNumber.Location = new System.Drawing.Point(293, 12);
			this.txtOwnerNumber.Name = "txtOwnerNumber";
			this.txtOwnerNumber.Size = new System.Drawing.Size(156, 33);
			this.txtOwnerNumber.TabIndex = 0;
			this.txtOwnerNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label83
			//
			this.label83.AutoEllipsis = true;
			this.label83.AutoSize = true;
			this.label83.BackColor = System.Drawing.Color.LightGray;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label83.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label83.Location = new System.Drawing.Point(130, 13);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(163, 27);
            this.label83.TabIndex = 92;
            this.label83.Text = "Owner Number:";
			//
			// mtxtOwnerDOB
			//
			this.mtxtOwnerDOB.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.mtxtOwnerDOB.Location = new System.Drawing.Point(127, 388);
			this.mtxtOwnerDOB.Mask = "00/00/0000";
			this.mtxtOwnerDOB.Name = "mtxtOwnerDOB";
			this.mtxtOwnerDOB.Size = new System.Drawing.Size(87, 25);
			this.mtxtOwnerDOB.TabIndex = 91;
			this.mtxtOwnerDOB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtxtOwnerDOB.ValidatingType = typeof(System.DateTime);
			//
			// lblOwnerAdultMinor
			//
			this.lblOwnerAdultMinor.AutoEllipsis = true;
			this.lblOwnerAdultMinor.AutoSize = true;
			this.lblOwnerAdultMinor.BackColor = System.Drawing.Color.LightGray;
            this.lblOwnerAdultMinor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOwnerAdultMinor.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnerAdultMinor.Location = new System.Drawing.Point(313, 390);
            this.lblOwnerAdultMinor.Name = "lblOwnerAdultMinor";
            this.lblOwnerAdultMinor.Size = new System.Drawing.Size(87, 21);
            this.lblOwnerAdultMinor.TabIndex = 90;
            this.lblOwnerAdultMinor.Text = "AdultMinor:";
			//
			// txtOwnerAge
			//
			this.txtOwnerAge.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerAge.Location = new System.Drawing.Point(273, 388);
			this.txtOwnerAge.Name = "txtOwnerAge";
			this.txtOwnerAge.Size = new System.Drawing.Size(36, 25);
			this.txtOwnerAge.TabIndex = 89;
			this.txtOwnerAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label85
			//
			this.label85.AutoEllipsis = true;
			this.label85.AutoSize = true;
			this.label85.BackColor = System.Drawing.Color.LightGray;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label85.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.Location = new System.Drawing.Point(233, 390);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(38, 21);
            this.label85.TabIndex = 88;
            this.label85.Text = "Age:";
			//
			// label86
			//
			this.label86.AutoEllipsis = true;
			this.label86.AutoSize = true;
			this.label86.BackColor = System.Drawing.Color.LightGray;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label86.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(27, 390);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(94, 21);
            this.label86.TabIndex = 87;
            this.label86.Text = "Date of Birth:";
			//
			// txtOwnerCellPhone2
			//
			this.txtOwnerCellPhone2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerCellPhone2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerCellPhone2.Location = new System.Drawing.Point(323, 269);
			this.txtOwnerCellPhone2.Name = "txtOwnerCellPhone2";
			this.txtOwnerCellPhone2.Size = new System.Drawing.Size(126, 25);
			this.txtOwnerCellPhone2.TabIndex = 8;
			//
			// label87
			//
			this.label87.AutoEllipsis = true;
			this.label87.AutoSize = true;
			this.label87.BackColor = System.Drawing.Color.LightGray;
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label87.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(267, 271);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(50, 21);
            this.label87.TabIndex = 85;
            this.label87.Text = "Cell 2:";
			//
			// txtOwnerEmail2
			//
			this.txtOwnerEmail2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerEmail2.Location = new System.Drawing.Point(126, 333);
			this.txtOwnerEmail2.Name = "txtOwnerEmail2";
			this.txtOwnerEmail2.Size = new System.Drawing.Size(323, 25);
			this.txtOwnerEmail2.TabIndex = 10;
			//
			// label88
			//
			this.label88.AutoEllipsis = true;
			this.label88.AutoSize = true;
			this.label88.BackColor = System.Drawing.Color.LightGray;
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label88.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(57, 333);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 21);
            this.label88.TabIndex = 83;
            this.label88.Text = "Email 2:";
			//
			// txtOwnerEmail1
			//
			this.txtOwnerEmail1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerEmail1.Location = new System.Drawing.Point(126, 302);
			this.txtOwnerEmail1.Name = "txtOwnerEmail1";
			this.txtOwnerEmail1.Size = new System.Drawing.Size(323, 25);
			this.txtOwnerEmail1.TabIndex = 9;
			//
			// label89
			//
			this.label89.AutoEllipsis = true;
			this.label89.AutoSize = true;
			this.label89.BackColor = System.Drawing.Color.LightGray;
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label89.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(57, 302);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(58, 21);
            this.label89.TabIndex = 81;
            this.label89.Text = "Email 1:";
			//
			// txtOwnerCellPhone1
			//
			this.txtOwnerCellPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerCellPhone1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerCellPhone1.Location = new System.Drawing.Point(126, 269);
			this.txtOwnerCellPhone1.Name = "txtOwnerCellPhone1";
			this.txtOwnerCellPhone1.Size = new System.Drawing.Size(134, 25);
			this.txtOwnerCellPhone1.TabIndex = 7;
			//
			// label90
			//
			this.label90.AutoEllipsis = true;
			this.label90.AutoSize = true;
			this.label90.BackColor = System.Drawing.Color.LightGray;
            this.label90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label90.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(57, 271);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(48, 21);
            this.label90.TabIndex = 79;
            this.label90.Text = "Cell 1:";
			//
			// lblOwnerFullAddress
			//
			this.lblOwnerFullAddress.AutoEllipsis = true;
			this.lblOwnerFullAddress.AutoSize = true;
			this.lblOwnerFullAddress.BackColor = System.Drawing.Color.LightGray;
            this.lblOwnerFullAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOwnerFullAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnerFullAddress.Location = new System.Drawing.Point(42, 215);
            this.lblOwnerFullAddress.Name = "lblOwnerFullAddress";
            this.lblOwnerFullAddress.Size = new System.Drawing.Size(90, 21);
            this.lblOwnerFullAddress.TabIndex = 78;
            this.lblOwnerFullAddress.Text = "Full Address:";
			//
			// txtOwnerZip
			//
			this.txtOwnerZip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerZip.Location = new System.Drawing.Point(401, 185);
			this.txtOwnerZip.Name = "txtOwnerZip";
			this.txtOwnerZip.Size = new System.Drawing.Size(48, 25);
			this.txtOwnerZip.TabIndex = 6;
			this.txtOwnerZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label92
			//
			this.label92.AutoEllipsis = true;
			this.label92.AutoSize = true;
			this.label92.BackColor = System.Drawing.Color.LightGray;
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label92.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.Location = new System.Drawing.Point(361, 187);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(34, 21);
            this.label92.TabIndex = 76;
            this.label92.Text = "Zip:";
			//
			// txtOwnerState
			//
			this.txtOwnerState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerState.Location = new System.Drawing.Point(323, 185);
			this.txtOwnerState.Name = "txtOwnerState";
			this.txtOwnerState.Size = new System.Drawing.Size(36, 25);
			this.txtOwnerState.TabIndex = 5;
			this.txtOwnerState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label93
			//
			this.label93.AutoEllipsis = true;
			this.label93.AutoSize = true;
			this.label93.BackColor = System.Drawing.Color.LightGray;
            this.label93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label93.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(277, 187);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(46, 21);
            this.label93.TabIndex = 74;
            this.label93.Text = "State:";
			//
			// txtOwnerCity
			//
			this.txtOwnerCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerCity.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerCity.Location = new System.Drawing.Point(126, 185);
			this.txtOwnerCity.Name = "txtOwnerCity";
			this.txtOwnerCity.Size = new System.Drawing.Size(145, 25);
			this.txtOwnerCity.TabIndex = 4;
			//
			// label94
			//
			this.label94.AutoEllipsis = true;
			this.label94.AutoSize = true;
			this.label94.BackColor = System.Drawing.Color.LightGray;
            this.label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label94.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.Location = new System.Drawing.Point(81, 187);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(39, 21);
            this.label94.TabIndex = 72;
            this.label94.Text = "City:";
			//
			// txtOwnerAddress
			//
			this.txtOwnerAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOwnerAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOwnerAddress.Location = new System.Drawing.Point(126, 157);
			this.txtOwnerAddress.Name = "txtOwnerAddress";
			this.txtOwnerAddress.Size = new System.Drawing.Size(323, 25);
			this.txtOwnerAddress.TabIndex = 3;
			//
			// label95
			//
			this.label95.AutoEllipsis = true;
			this.label95.AutoSize = true;
			this.label95.BackColor = System.Drawing.Color.LightGray;
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label95.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.Location = new System.Drawing.Point(57, 159);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(63, 21);
            this.label95.TabIndex = 70;
            this.label95.Text = "Address:";
			//
			// lblOwnerFullName
			//
			this.lblOwnerFullName.AutoEllipsis = true;
			this.lblOwnerFullName.AutoSize = true;
			this.lblOwnerFullName.BackColor = System.Drawing.Color.LightGray;
            this.lblOwnerFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
    }
}
