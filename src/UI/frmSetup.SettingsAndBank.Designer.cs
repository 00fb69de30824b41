using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets layout and event handlers; every control field must already be constructed.
        /// </summary>
        private void InitializeComponentPart9()
        {
            txtFactoringCompanyContactTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label225
            // 
            label225.AutoEllipsis = true;
            label225.AutoSize = true;
            label225.BackColor = System.Drawing.Color.LightGray;
            label225.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label225.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label225.Location = new System.Drawing.Point(13, 63);
            label225.Name = "label225";
            label225.Size = new System.Drawing.Size(42, 21);
            label225.TabIndex = 495;
            label225.Text = "Title:";
            // 
            // txtFactoringCompanyNumber
            // 
            txtFactoringCompanyNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyNumber.Enabled = false;
            txtFactoringCompanyNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            txtFactoringCompanyNumber.Location = new System.Drawing.Point(336, 12);
            txtFactoringCompanyNumber.Name = "txtFactoringCompanyNumber";
            txtFactoringCompanyNumber.Size = new System.Drawing.Size(113, 33);
            txtFactoringCompanyNumber.TabIndex = 0;
            txtFactoringCompanyNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label226
            // 
            label226.AutoEllipsis = true;
            label226.AutoSize = true;
            label226.BackColor = System.Drawing.Color.LightGray;
            label226.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label226.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            label226.Location = new System.Drawing.Point(130, 13);
            label226.Name = "label226";
            label226.Size = new System.Drawing.Size(201, 27);
            label226.TabIndex = 92;
            label226.Text = "Factoring Company:";
            // 
            // txtFactoringCompanyEmail
            // 
            txtFactoringCompanyEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyEmail.Location = new System.Drawing.Point(129, 188);
            txtFactoringCompanyEmail.Name = "txtFactoringCompanyEmail";
            txtFactoringCompanyEmail.Size = new System.Drawing.Size(320, 25);
            txtFactoringCompanyEmail.TabIndex = 13;
            // 
            // lblFactoringCompanyDB_ID
            // 
            lblFactoringCompanyDB_ID.AutoEllipsis = true;
            lblFactoringCompanyDB_ID.AutoSize = true;
            lblFactoringCompanyDB_ID.BackColor = System.Drawing.Color.LightGray;
            lblFactoringCompanyDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblFactoringCompanyDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFactoringCompanyDB_ID.Location = new System.Drawing.Point(470, 17);
            lblFactoringCompanyDB_ID.Name = "lblFactoringCompanyDB_ID";
            lblFactoringCompanyDB_ID.Size = new System.Drawing.Size(48, 21);
            lblFactoringCompanyDB_ID.TabIndex = 79;
            lblFactoringCompanyDB_ID.Text = "Cell 1:";
            // 
            // label230
            // 
            label230.AutoEllipsis = true;
            label230.AutoSize = true;
            label230.BackColor = System.Drawing.Color.LightGray;
            label230.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label230.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label230.Location = new System.Drawing.Point(45, 190);
            label230.Name = "label230";
            label230.Size = new System.Drawing.Size(48, 21);
            label230.TabIndex = 79;
            label230.Text = "Email:";
            // 
            // txtFactoringCompanyPhone2
            // 
            txtFactoringCompanyPhone2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyPhone2.Location = new System.Drawing.Point(341, 161);
            txtFactoringCompanyPhone2.Name = "txtFactoringCompanyPhone2";
            txtFactoringCompanyPhone2.Size = new System.Drawing.Size(108, 25);
            txtFactoringCompanyPhone2.TabIndex = 12;
            txtFactoringCompanyPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label236
            // 
            label236.AutoEllipsis = true;
            label236.AutoSize = true;
            label236.BackColor = System.Drawing.Color.LightGray;
            label236.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label236.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label236.Location = new System.Drawing.Point(278, 163);
            label236.Name = "label236";
            label236.Size = new System.Drawing.Size(61, 21);
            label236.TabIndex = 76;
            label236.Text = "Phone2:";
            // 
            // txtFactoringCompanyPhone1
            // 
            txtFactoringCompanyPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyPhone1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyPhone1.Location = new System.Drawing.Point(129, 161);
            txtFactoringCompanyPhone1.Name = "txtFactoringCompanyPhone1";
            txtFactoringCompanyPhone1.Size = new System.Drawing.Size(108, 25);
            txtFactoringCompanyPhone1.TabIndex = 11;
            txtFactoringCompanyPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtFactoringCompanyPhone1.Leave += new System.EventHandler(txtFactoringCompanyPhone1_Leave);
            // 
            // label240
            // 
            label240.AutoEllipsis = true;
            label240.AutoSize = true;
            label240.BackColor = System.Drawing.Color.LightGray;
            label240.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label240.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label240.Location = new System.Drawing.Point(42, 163);
            label240.Name = "label240";
            label240.Size = new System.Drawing.Size(59, 21);
            label240.TabIndex = 74;
            label240.Text = "Phone1:";
            // 
            // txtFactoringCompanyState
            // 
            txtFactoringCompanyState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyState.Location = new System.Drawing.Point(337, 125);
            txtFactoringCompanyState.Name = "txtFactoringCompanyState";
            txtFactoringCompanyState.Size = new System.Drawing.Size(31, 25);
            txtFactoringCompanyState.TabIndex = 5;
            txtFactoringCompanyState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label241
            // 
            label241.AutoEllipsis = true;
            label241.AutoSize = true;
            label241.BackColor = System.Drawing.Color.LightGray;
            label241.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label241.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label241.Location = new System.Drawing.Point(289, 127);
            label241.Name = "label241";
            label241.Size = new System.Drawing.Size(46, 21);
            label241.TabIndex = 72;
            label241.Text = "State:";
            // 
            // txtFactoringCompanyCity
            // 
            txtFactoringCompanyCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyCity.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyCity.Location = new System.Drawing.Point(128, 125);
            txtFactoringCompanyCity.Name = "txtFactoringCompanyCity";
            txtFactoringCompanyCity.Size = new System.Drawing.Size(161, 25);
            txtFactoringCompanyCity.TabIndex = 4;
            // 
            // label242
            // 
            label242.AutoEllipsis = true;
            label242.AutoSize = true;
            label242.BackColor = System.Drawing.Color.LightGray;
            label242.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label242.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label242.Location = new System.Drawing.Point(41, 127);
            label242.Name = "label242";
            label242.Size = new System.Drawing.Size(39, 21);
            label242.TabIndex = 70;
            label242.Text = "City:";
            // 
            // txtFactoringCompanyAddress
            // 
            txtFactoringCompanyAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyAddress.Location = new System.Drawing.Point(128, 100);
            txtFactoringCompanyAddress.Name = "txtFactoringCompanyAddress";
            txtFactoringCompanyAddress.Size = new System.Drawing.Size(322, 25);
            txtFactoringCompanyAddress.TabIndex = 3;
            // 
            // label243
            // 
            label243.AutoEllipsis = true;
            label243.AutoSize = true;
            label243.BackColor = System.Drawing.Color.LightGray;
            label243.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label243.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label243.Location = new System.Drawing.Point(40, 102);
            label243.Name = "label243";
            label243.Size = new System.Drawing.Size(63, 21);
            label243.TabIndex = 67;
            label243.Text = "Address:";
            // 
            // txtFactoringCompanyDBA_Name
            // 
            txtFactoringCompanyDBA_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyDBA_Name.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyDBA_Name.Location = new System.Drawing.Point(128, 74);
            txtFactoringCompanyDBA_Name.Name = "txtFactoringCompanyDBA_Name";
            txtFactoringCompanyDBA_Name.Size = new System.Drawing.Size(322, 25);
            txtFactoringCompanyDBA_Name.TabIndex = 2;
            // 
            // label244
            // 
            label244.AutoEllipsis = true;
            label244.AutoSize = true;
            label244.BackColor = System.Drawing.Color.LightGray;
            label244.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label244.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label244.Location = new System.Drawing.Point(40, 76);
            label244.Name = "label244";
            label244.Size = new System.Drawing.Size(82, 21);
            label244.TabIndex = 65;
            label244.Text = "DBA Name:";
            // 
            // txtFactoringCompanyName
            // 
            txtFactoringCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFactoringCompanyName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFactoringCompanyName.Location = new System.Drawing.Point(128, 49);
            txtFactoringCompanyName.Name = "txtFactoringCompanyName";
            txtFactoringCompanyName.Size = new System.Drawing.Size(322, 25);
            txtFactoringCompanyName.TabIndex = 1;
            // 
            // label245
            // 
            label245.AutoEllipsis = true;
            label245.AutoSize = true;
            label245.BackColor = System.Drawing.Color.LightGray;
            label245.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label245.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label245.Location = new System.Drawing.Point(40, 51);
            label245.Name = "label245";
            label245.Size = new System.Drawing.Size(51, 21);
            label245.TabIndex = 65;
            label245.Text = "Name:";
            // 
            // timer1
            // 
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // panelSetupBank
            // 
            panelSetupBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panelSetupBank.BackColor = System.Drawing.Color.Silver;
            panelSetupBank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelSetupBank.Controls.Add(lblBankAccNumNotifier);
            panelSetupBank.Controls.Add(pictureBoxBankAccount);
            panelSetupBank.Controls.Add(lblBankRTNNotifier);
            panelSetupBank.Controls.Add(pictureBoxRTNNumber);
            panelSetupBank.Controls.Add(lblBankLineIDNotifier);
            panelSetupBank.Controls.Add(pictureBoxBankLineID);
            panelSetupBank.Controls.Add(dataGridView1);
            panelSetupBank.Controls.Add(groupBox39);
            panelSetupBank.Controls.Add(btnBankSaveData);
            panelSetupBank.Controls.Add(label265);
            panelSetupBank.Controls.Add(textBox59);
            panelSetupBank.Controls.Add(label270);
            panelSetupBank.Controls.Add(lblBankDB_ID);
            panelSetupBank.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            panelSetupBank.Location = new System.Drawing.Point(215, 14);
            panelSetupBank.Name = "panelSetupBank";
            panelSetupBank.Size = new System.Drawing.Size(1167, 648);
            panelSetupBank.TabIndex = 505;
            // 
            // lblBankAccNumNotifier
            // 
            lblBankAccNumNotifier.AutoSize = true;
            lblBankAccNumNotifier.BackColor = System.Drawing.Color.Orange;
            lblBankAccNumNotifier.Location = new System.Drawing.Point(683, 125);
            lblBankAccNumNotifier.Name = "lblBankAccNumNotifier";
            lblBankAccNumNotifier.Size = new System.Drawing.Size(315, 19);
            lblBankAccNumNotifier.TabIndex = 507;
            lblBankAccNumNotifier.Text = "<== Bank Account Number is similar to this one";
            // 
            // pictureBoxBankAccount
            // 
            pictureBoxBankAccount.Image = Properties.Resources.Bank_Account_Number;
            pictureBoxBankAccount.Location = new System.Drawing.Point(516, 121);
            pictureBoxBankAccount.Name = "pictureBoxBankAccount";
            pictureBoxBankAccount.Size = new System.Drawing.Size(166, 26);
            pictureBoxBankAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxBankAccount.TabIndex = 506;
            pictureBoxBankAccount.TabStop = false;
            // 
            // lblBankRTNNotifier
            // 
            lblBankRTNNotifier.AutoSize = true;
            lblBankRTNNotifier.BackColor = System.Drawing.Color.Orange;
            lblBankRTNNotifier.Location = new System.Drawing.Point(665, 195);
            lblBankRTNNotifier.Name = "lblBankRTNNotifier";
            lblBankRTNNotifier.Size = new System.Drawing.Size(355, 38);
            lblBankRTNNotifier.TabIndex = 505;
            lblBankRTNNotifier.Text = "<== Bank Routing Number (RTN) is similar to this one\r\n          - has to be 9 " +
    "digits";
            // 
            // pictureBoxRTNNumber
            // 
            pictureBoxRTNNumber.Image = Properties.Resources.Bank_RTN_Number;
            pictureBoxRTNNumber.Location = new System.Drawing.Point(517, 194);
            pictureBoxRTNNumber.Name = "pictureBoxRTNNumber";
            pictureBoxRTNNumber.Size = new System.Drawing.Size(148, 22);
            pictureBoxRTNNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxRTNNumber.TabIndex = 504;
            pictureBoxRTNNumber.TabStop = false;
            // 
            // lblBankLineIDNotifier
            // 
            lblBankLineIDNotifier.AutoSize = true;
            lblBankLineIDNotifier.BackColor = System.Drawing.Color.Orange;
            lblBankLineIDNotifier.Location = new System.Drawing.Point(582, 260);
            lblBankLineIDNotifier.Name = "lblBankLineIDNotifier";
            lblBankLineIDNotifier.Size = new System.Drawing.Size(278, 19);
            lblBankLineIDNotifier.TabIndex = 503;
            lblBankLineIDNotifier.Text = "<== Bank Line ID is similar to any of these";
            // 
            // pictureBoxBankLineID
            // 
            pictureBoxBankLineID.Image = Properties.Resources.Bank_Line_ID2;
            pictureBoxBankLineID.Location = new System.Drawing.Point(514, 224);
            pictureBoxBankLineID.Name = "pictureBoxBankLineID";
            pictureBoxBankLineID.Size = new System.Drawing.Size(91, 95);
            pictureBoxBankLineID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxBankLineID.TabIndex = 502;
            pictureBoxBankLineID.TabStop = false;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(34, 328);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(1109, 150);
            dataGridView1.TabIndex = 501;
            // 
            // groupBox39
            // 
            groupBox39.BackColor = System.Drawing.SystemColors.ActiveCaption;
            groupBox39.Controls.Add(label264);
            groupBox39.Controls.Add(cmbBankAccountNumber);
            groupBox39.Controls.Add(cmbBankAccountType);
            groupBox39.Controls.Add(checkBoxNewAccount);
            groupBox39.Controls.Add(txtBankLineID);
            groupBox39.Controls.Add(label280);
            groupBox39.Controls.Add(txtBankRoutingNumber);
            groupBox39.Controls.Add(label258);
            groupBox39.Controls.Add(label259);
            groupBox39.Controls.Add(label262);
            groupBox39.Controls.Add(txtBankName);
            groupBox39.Controls.Add(label279);
            groupBox39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            groupBox39.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            groupBox39.Location = new System.Drawing.Point(35, 60);
            groupBox39.Name = "groupBox39";
            groupBox39.Size = new System.Drawing.Size(478, 262);
            groupBox39.TabIndex = 500;
            groupBox39.TabStop = false;
            groupBox39.Text = "Bank or Card Account Number";
            // 
            // label264
            // 
            label264.AutoSize = true;
            label264.BackColor = System.Drawing.Color.LightGray;
            label264.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label264.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label264.Location = new System.Drawing.Point(111, 235);
            label264.Name = "label264";
            label264.Size = new System.Drawing.Size(288, 17);
            label264.TabIndex = 497;
            label264.Text = "Only enter information that applies to this company";
            // 
            // cmbBankAccountNumber
            // 
            cmbBankAccountNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            cmbBankAccountNumber.FormattingEnabled = true;
            cmbBankAccountNumber.Location = new System.Drawing.Point(110, 58);
            cmbBankAccountNumber.Name = "cmbBankAccountNumber";
            cmbBankAccountNumber.Size = new System.Drawing.Size(362, 25);
            cmbBankAccountNumber.TabIndex = 475;
            // 
            // cmbBankAccountType
            // 
            cmbBankAccountType.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            cmbBankAccountType.FormattingEnabled = true;
            cmbBankAccountType.Items.AddRange(new object[] { "Checking", "", "Savings", "", "Credit Card", "", "Debit Card", "", "Fuel Card", "", "Deposit" });
            cmbBankAccountType.Location = new System.Drawing.Point(110, 118);
            cmbBankAccountType.Name = "cmbBankAccountType";
            cmbBankAccountType.Size = new System.Drawing.Size(189, 25);
            cmbBankAccountType.TabIndex = 475;
            // 
            // checkBoxNewAccount
            // 
            checkBoxNewAccount.AutoSize = true;
            checkBoxNewAccount.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            checkBoxNewAccount.Location = new System.Drawing.Point(93, 28);
            checkBoxNewAccount.Name = "checkBoxNewAccount";
            checkBoxNewAccount.Size = new System.Drawing.Size(207, 23);
            checkBoxNewAccount.TabIndex = 474;
            checkBoxNewAccount.Text = "Click here for a new account";
            checkBoxNewAccount.UseVisualStyleBackColor = true;
            checkBoxNewAccount.CheckedChanged += new System.EventHandler(checkBoxNewAccount_CheckedChanged);
            // 
            // txtBankLineID
            // 
            txtBankLineID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtBankLineID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBankLineID.Location = new System.Drawing.Point(110, 170);
            txtBankLineID.Name = "txtBankLineID";
            txtBankLineID.Size = new System.Drawing.Size(189, 25);
            txtBankLineID.TabIndex = 7;
            // 
            // label280
            // 
            label280.AutoEllipsis = true;
            label280.AutoSize = true;
            label280.BackColor = System.Drawing.Color.LightGray;
            label280.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label280.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label280.Location = new System.Drawing.Point(10, 172);
            label280.Name = "label280";
            label280.Size = new System.Drawing.Size(92, 21);
            label280.TabIndex = 469;
            label280.Text = "Bank Line ID:";
            // 
            // txtBankRoutingNumber
            // 
            txtBankRoutingNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtBankRoutingNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBankRoutingNumber.Location = new System.Drawing.Point(110, 144);
            txtBankRoutingNumber.Name = "txtBankRoutingNumber";
            txtBankRoutingNumber.Size = new System.Drawing.Size(189, 25);
            txtBankRoutingNumber.TabIndex = 7;
            // 
            // label258
            // 
            label258.AutoEllipsis = true;
            label258.AutoSize = true;
            label258.BackColor = System.Drawing.Color.LightGray;
            label258.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label258.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label258.Location = new System.Drawing.Point(10, 146);
            label258.Name = "label258";
            label258.Size = new System.Drawing.Size(76, 21);
            label258.TabIndex = 469;
            label258.Text = "Routing #:";
            // 
            // label259
            // 
            label259.AutoEllipsis = true;
            label259.AutoSize = true;
            label259.BackColor = System.Drawing.Color.LightGray;
            label259.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label259.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label259.Location = new System.Drawing.Point(10, 60);
            label259.Name = "label259";
            label259.Size = new System.Drawing.Size(74, 21);
            label259.TabIndex = 470;
            label259.Text = "Account#:";
            // 
            // label262
            // 
            label262.AutoEllipsis = true;
            label262.AutoSize = true;
            label262.BackColor = System.Drawing.Color.LightGray;
            label262.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label262.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label262.Location = new System.Drawing.Point(10, 120);
            label262.Name = "label262";
            label262.Size = new System.Drawing.Size(99, 21);
            label262.TabIndex = 85;
            label262.Text = "Account Type:";
            // 
            // txtBankName
            // 
            txtBankName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtBankName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBankName.Location = new System.Drawing.Point(110, 196);
            txtBankName.Name = "txtBankName";
            txtBankName.Size = new System.Drawing.Size(299, 25);
            txtBankName.TabIndex = 1;
            // 
            // label279
            // 
            label279.AutoEllipsis = true;
            label279.AutoSize = true;
            label279.BackColor = System.Drawing.Color.LightGray;
            label279.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label279.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label279.Location = new System.Drawing.Point(10, 198);
            label279.Name = "label279";
            label279.Size = new System.Drawing.Size(85, 21);
            label279.TabIndex = 65;
            label279.Text = "Bank Name:";
            // 
            // btnBankSaveData
            // 
            btnBankSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnBankSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnBankSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnBankSaveData.Location = new System.Drawing.Point(916, 591);
            btnBankSaveData.Name = "btnBankSaveData";
            btnBankSaveData.Size = new System.Drawing.Size(227, 36);
            btnBankSaveData.TabIndex = 37;
            btnBankSaveData.Text = "Save Bank Data";
            btnBankSaveData.UseVisualStyleBackColor = false;
            btnBankSaveData.Click += new System.EventHandler(btnBankSaveData_Click);
            // 
            // label265
            // 
            label265.AutoEllipsis = true;
            label265.AutoSize = true;
            label265.BackColor = System.Drawing.Color.LightGray;
            label265.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label265.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            label265.Location = new System.Drawing.Point(39, 13);
            label265.Name = "label265";
            label265.Size = new System.Drawing.Size(73, 27);
            label265.TabIndex = 456;
            label265.Text = "Active";
            label265.Visible = false;
            // 
            // textBox59
            // 
            textBox59.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBox59.Enabled = false;
            textBox59.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            textBox59.Location = new System.Drawing.Point(336, 12);
            textBox59.Name = "textBox59";
            textBox59.Size = new System.Drawing.Size(113, 33);
            textBox59.TabIndex = 0;
            textBox59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label270
            // 
            label270.AutoEllipsis = true;
            label270.AutoSize = true;
            label270.BackColor = System.Drawing.Color.LightGray;
            label270.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label270.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            label270.Location = new System.Drawing.Point(130, 13);
            label270.Name = "label270";
            label270.Size = new System.Drawing.Size(67, 27);
            label270.TabIndex = 92;
            label270.Text = "Bank:";
            // 
            // lblBankDB_ID
            // 
            lblBankDB_ID.AutoEllipsis = true;
            lblBankDB_ID.AutoSize = true;
            lblBankDB_ID.BackColor = System.Drawing.Color.LightGray;
            lblBankDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblBankDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBankDB_ID.Location = new System.Drawing.Point(470, 17);
            lblBankDB_ID.Name = "lblBankDB_ID";
            lblBankDB_ID.Size = new System.Drawing.Size(48, 21);
            lblBankDB_ID.TabIndex = 79;
            lblBankDB_ID.Text = "Cell 1:";
            // 
            // panel_ID_Decoder
            // 
            panel_ID_Decoder.BackColor = System.Drawing.Color.Yellow;
            panel_ID_Decoder.Controls.Add(lblLoadInfoIDDecoder);
            panel_ID_Decoder.Location = new System.Drawing.Point(3, 35);
            panel_ID_Decoder.Name = "panel_ID_Decoder";
            panel_ID_Decoder.Size = new System.Drawing.Size(673, 100);
            panel_ID_Decoder.TabIndex = 506;
            panel_ID_Decoder.Visible = false;
            // 
            // lblLoadInfoIDDecoder
            // 
            lblLoadInfoIDDecoder.AutoSize = true;
            lblLoadInfoIDDecoder.BackColor = System.Drawing.Color.Yellow;
            lblLoadInfoIDDecoder.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            lblLoadInfoIDDecoder.Location = new System.Drawing.Point(3, 4);
            lblLoadInfoIDDecoder.Name = "lblLoadInfoIDDecoder";
            lblLoadInfoIDDecoder.Size = new System.Drawing.Size(96, 21);
            lblLoadInfoIDDecoder.TabIndex = 31;
            lblLoadInfoIDDecoder.Text = "ID_Decoder";
            lblLoadInfoIDDecoder.Visible = false;
            // 
            // panelCurrentList
            // 
            panelCurrentList.Controls.Add(lblListItemName);
            panelCurrentList.Controls.Add(btnCurrentListClose);
            panelCurrentList.Controls.Add(dgvCurrentList);
            panelCurrentList.Location = new System.Drawing.Point(1388, 15);
            panelCurrentList.Name = "panelCurrentList";
            panelCurrentList.Size = new System.Drawing.Size(188, 218);
            panelCurrentList.TabIndex = 507;
            // 
            // lblListItemName
            // 
            lblListItemName.AutoEllipsis = true;
            lblListItemName.AutoSize = true;
            lblListItemName.BackColor = System.Drawing.Color.LightGray;
            lblListItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblListItemName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblListItemName.Location = new System.Drawing.Point(7, 6);
            lblListItemName.Name = "lblListItemName";
            lblListItemName.Size = new System.Drawing.Size(106, 21);
            lblListItemName.TabIndex = 473;
            lblListItemName.Text = "List Item Name";
            // 
            // btnCurrentListClose
            // 
            btnCurrentListClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCurrentListClose.Location = new System.Drawing.Point(110, 190);
            btnCurrentListClose.Name = "btnCurrentListClose";
            btnCurrentListClose.Size = new System.Drawing.Size(75, 23);
            btnCurrentListClose.TabIndex = 1;
            btnCurrentListClose.Text = "Close";
            btnCurrentListClose.UseVisualStyleBackColor = true;
            btnCurrentListClose.Visible = false;
            // 
            // dgvCurrentList
            // 
            dgvCurrentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dgvCurrentList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCurrentList.Location = new System.Drawing.Point(3, 30);
            dgvCurrentList.Name = "dgvCurrentList";
            dgvCurrentList.Size = new System.Drawing.Size(182, 154);
            dgvCurrentList.TabIndex = 0;
            dgvCurrentList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvCurrentList_CellContentClick);
            // 
            // btnAppSettings
            // 
            btnAppSettings.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            btnAppSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            btnAppSettings.ForeColor = System.Drawing.SystemColors.Info;
            btnAppSettings.Location = new System.Drawing.Point(6, 4);
            btnAppSettings.Name = "btnAppSettings";
            btnAppSettings.Size = new System.Drawing.Size(107, 38);
            btnAppSettings.TabIndex = 508;
            btnAppSettings.Text = "App Settings";
            btnAppSettings.UseVisualStyleBackColor = false;
            btnAppSettings.Click += new System.EventHandler(btnAppSettings_Click);
            // 
            // panelAppSettings
            // 
            panelAppSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelAppSettings.Controls.Add(cbxSettleAfterFactoringReceiptOnOff);
            panelAppSettings.Controls.Add(checkBoxEnableAutoAssignDispatcherToDriver);
            panelAppSettings.Controls.Add(checkBoxEnableAutoAssignTruckDispatcherToDriver);
            panelAppSettings.Controls.Add(checkBoxAutoSendDriverWebLink);
            panelAppSettings.Controls.Add(checkBoxShowDriverMultipleTrucks);
            panelAppSettings.Controls.Add(groupBoxEmailCredentialsSetup);
            panelAppSettings.Controls.Add(groupBoxEmailSetups);
            panelAppSettings.Controls.Add(groupBox38);
            panelAppSettings.Controls.Add(groupBoxKeepTruckin);
            panelAppSettings.Controls.Add(pictureBoxLogo);
            panelAppSettings.Controls.Add(btnUploadLatestCompanyLogo);
            panelAppSettings.Controls.Add(groupBoxBrokerPacket);
            panelAppSettings.Controls.Add(checkBoxShowLogAnalysisBeforeSettlement);
            panelAppSettings.Controls.Add(checkBox1);
            panelAppSettings.Controls.Add(cbxRequireBrokerContact);
            panelAppSettings.Controls.Add(cbxSettleAfterInvoicingOnOff);
            panelAppSettings.Controls.Add(cbxSecurityGroupOnOff);
            panelAppSettings.Controls.Add(groupBoxPasswordAdminAllOther);
            panelAppSettings.Controls.Add(groupBoxPasswordAdmin);
            panelAppSettings.Location = new System.Drawing.Point(348, 4);
            panelAppSettings.Name = "panelAppSettings";
            panelAppSettings.Size = new System.Drawing.Size(1216, 684);
            panelAppSettings.TabIndex = 509;
            // 
            // cbxSettleAfterFactoringReceiptOnOff
            // 
            cbxSettleAfterFactoringReceiptOnOff.AutoSize = true;
            cbxSettleAfterFactoringReceiptOnOff.BackColor = System.Drawing.Color.Orange;
            cbxSettleAfterFactoringReceiptOnOff.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbxSettleAfterFactoringReceiptOnOff.Location = new System.Drawing.Point(673, 205);
            cbxSettleAfterFactoringReceiptOnOff.Name = "cbxSettleAfterFactoringReceiptOnOff";
            cbxSettleAfterFactoringReceiptOnOff.Size = new System.Drawing.Size(209, 17);
            cbxSettleAfterFactoringReceiptOnOff.TabIndex = 479;
            cbxSettleAfterFactoringReceiptOnOff.Text = "Factor Receipt Before Settling Off";
            cbxSettleAfterFactoringReceiptOnOff.UseVisualStyleBackColor = false;
            cbxSettleAfterFactoringReceiptOnOff.CheckedChanged += new System.EventHandler(cbxSettleAfterFactoringReceiptOnOff_CheckedChanged);
            // 
            // checkBoxEnableAutoAssignDispatcherToDriver
            // 
            checkBoxEnableAutoAssignDispatcherToDriver.AutoSize = true;
            checkBoxEnableAutoAssignDispatcherToDriver.BackColor = System.Drawing.Color.Orange;
            checkBoxEnableAutoAssignDispatcherToDriver.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxEnableAutoAssignDispatcherToDriver.Location = new System.Drawing.Point(672, 363);
            checkBoxEnableAutoAssignDispatcherToDriver.Name = "checkBoxEnableAutoAssignDispatcherToDriver";
            checkBoxEnableAutoAssignDispatcherToDriver.Size = new System.Drawing.Size(302, 17);
            checkBoxEnableAutoAssignDispatcherToDriver.TabIndex = 478;
            checkBoxEnableAutoAssignDispatcherToDriver.Text = "Enable Auto-Assign Truck, Dispatcher To Driver Off";
            checkBoxEnableAutoAssignDispatcherToDriver.UseVisualStyleBackColor = false;
            checkBoxEnableAutoAssignDispatcherToDriver.CheckedChanged += new System.EventHandler(checkBoxEnableAutoAssignDispatcherToDriver_CheckedChanged);
            // 
            // checkBoxEnableAutoAssignTruckDispatcherToDriver
            // 
            checkBoxEnableAutoAssignTruckDispatcherToDriver.AutoSize = true;
            checkBoxEnableAutoAssignTruckDispatcherToDriver.BackColor = System.Drawing.Color.Orange;
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Location = new System.Drawing.Point(673, 339);
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Name = "checkBoxEnableAutoAssignTruckDispatcherToDriver";
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Size = new System.Drawing.Size(302, 17);
            checkBoxEnableAutoAssignTruckDispatcherToDriver.TabIndex = 478;
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Text = "Enable Auto-Assign Truck, Dispatcher To Driver Off";
            checkBoxEnableAutoAssignTruckDispatcherToDriver.UseVisualStyleBackColor = false;
            checkBoxEnableAutoAssignTruckDispatcherToDriver.CheckedChanged += new System.EventHandler(checkBoxEnableAutoAssignTruckDispatcherToDriver_CheckedChanged);
            // 
            // checkBoxAutoSendDriverWebLink
            // 
            checkBoxAutoSendDriverWebLink.AutoSize = true;
            checkBoxAutoSendDriverWebLink.BackColor = System.Drawing.Color.Orange;
            checkBoxAutoSendDriverWebLink.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxAutoSendDriverWebLink.Location = new System.Drawing.Point(673, 315);
            checkBoxAutoSendDriverWebLink.Name = "checkBoxAutoSendDriverWebLink";
            checkBoxAutoSendDriverWebLink.Size = new System.Drawing.Size(222, 17);
            checkBoxAutoSendDriverWebLink.TabIndex = 478;
            checkBoxAutoSendDriverWebLink.Text = "Auto Send Driver Load Web Link Off";
            toolTipSetup.SetToolTip(checkBoxAutoSendDriverWebLink, "Turn on to automatically send the web link for the Driver app for a new load");
            checkBoxAutoSendDriverWebLink.UseVisualStyleBackColor = false;
            checkBoxAutoSendDriverWebLink.CheckedChanged += new System.EventHandler(checkBoxAutoSendDriverWebLink_CheckedChanged);
            // 
            // checkBoxShowDriverMultipleTrucks
            // 
            checkBoxShowDriverMultipleTrucks.AutoSize = true;
            checkBoxShowDriverMultipleTrucks.BackColor = System.Drawing.Color.Orange;
            checkBoxShowDriverMultipleTrucks.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxShowDriverMultipleTrucks.Location = new System.Drawing.Point(673, 295);
            checkBoxShowDriverMultipleTrucks.Name = "checkBoxShowDriverMultipleTrucks";
            checkBoxShowDriverMultipleTrucks.Size = new System.Drawing.Size(229, 17);
            checkBoxShowDriverMultipleTrucks.TabIndex = 477;
            checkBoxShowDriverMultipleTrucks.Text = "Show Driver With Multiple Trucks Off";
            toolTipSetup.SetToolTip(checkBoxShowDriverMultipleTrucks, "Turn on to display the number of trucks that are associated with a Driver");
            checkBoxShowDriverMultipleTrucks.UseVisualStyleBackColor = false;
            checkBoxShowDriverMultipleTrucks.CheckedChanged += new System.EventHandler(checkBoxShowDriverMultipleTrucks_CheckedChanged);
            // 
            // groupBoxEmailCredentialsSetup
            // 
            groupBoxEmailCredentialsSetup.BackColor = System.Drawing.Color.Orange;
            groupBoxEmailCredentialsSetup.Controls.Add(btnEmailCredentialsSetup);
            groupBoxEmailCredentialsSetup.Font = new System.Drawing.Font("Segoe UI", 10F);
            groupBoxEmailCredentialsSetup.Location = new System.Drawing.Point(347, 573);
            groupBoxEmailCredentialsSetup.Name = "groupBoxEmailCredentialsSetup";
            groupBoxEmailCredentialsSetup.Size = new System.Drawing.Size(317, 64);
            groupBoxEmailCredentialsSetup.TabIndex = 476;
            groupBoxEmailCredentialsSetup.TabStop = false;
            groupBoxEmailCredentialsSetup.Text = "Email Credentials Setup";
            // 
            // btnEmailCredentialsSetup
            // 
            btnEmailCredentialsSetup.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnEmailCredentialsSetup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnEmailCredentialsSetup.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnEmailCredentialsSetup.Location = new System.Drawing.Point(10, 21);
            btnEmailCredentialsSetup.Name = "btnEmailCredentialsSetup";
            btnEmailCredentialsSetup.Size = new System.Drawing.Size(299, 36);
            btnEmailCredentialsSetup.TabIndex = 472;
            btnEmailCredentialsSetup.Text = "Click here to setup emails for automation";
            toolTipSetup.SetToolTip(btnEmailCredentialsSetup, "Click here to setup emails for automation.\r\n\r\nYou may enter your password so that" +
        " ELNEBEX can use the email account to send emails and text messages");
            btnEmailCredentialsSetup.UseVisualStyleBackColor = false;
            btnEmailCredentialsSetup.Click += new System.EventHandler(btnEmailCredentialsSetup_Click);
            // 
            // groupBoxEmailSetups
            // 
            groupBoxEmailSetups.BackColor = System.Drawing.Color.Orange;
            groupBoxEmailSetups.Controls.Add(label275);
            groupBoxEmailSetups.Controls.Add(btnSaveAccounts_Email);
            groupBoxEmailSetups.Controls.Add(cmbSelectAccount_Email);
            groupBoxEmailSetups.Controls.Add(label273);
            groupBoxEmailSetups.Controls.Add(label271);
            groupBoxEmailSetups.Controls.Add(cmbSelectPOD_Email);
            groupBoxEmailSetups.Controls.Add(btnSaveSafety_Email);
            groupBoxEmailSetups.Controls.Add(label272);
            groupBoxEmailSetups.Controls.Add(btnSaveRateCon_Email);
            groupBoxEmailSetups.Controls.Add(cmbSelectRateCon_Email);
            groupBoxEmailSetups.Controls.Add(btnSavePOD_Email);
            groupBoxEmailSetups.Controls.Add(cmbSelectSafety_Email);
            groupBoxEmailSetups.Font = new System.Drawing.Font("Segoe UI", 10F);
            groupBoxEmailSetups.Location = new System.Drawing.Point(10, 444);
            groupBoxEmailSetups.Name = "groupBoxEmailSetups";
            groupBoxEmailSetups.Size = new System.Drawing.Size(654, 125);
            groupBoxEmailSetups.TabIndex = 476;
            groupBoxEmailSetups.TabStop = false;
            groupBoxEmailSetups.Text = "Email Setups";
            // 
            // label275
            // 
            label275.AutoSize = true;
            label275.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label275.Location = new System.Drawing.Point(9, 95);
            label275.Name = "label275";
            label275.Size = new System.Drawing.Size(158, 19);
            label275.TabIndex = 430;
            label275.Text = "Select Accounts email:";
            // 
            // btnSaveAccounts_Email
            // 
            btnSaveAccounts_Email.BackColor = System.Drawing.Color.DodgerBlue;
            btnSaveAccounts_Email.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSaveAccounts_Email.Location = new System.Drawing.Point(558, 92);
            btnSaveAccounts_Email.Name = "btnSaveAccounts_Email";
            btnSaveAccounts_Email.Size = new System.Drawing.Size(82, 25);
            btnSaveAccounts_Email.TabIndex = 432;
            btnSaveAccounts_Email.Text = "Save";
            toolTipSetup.SetToolTip(btnSaveAccounts_Email, "Save Accounting email");
            btnSaveAccounts_Email.UseVisualStyleBackColor = false;
            btnSaveAccounts_Email.Click += new System.EventHandler(btnSaveAccounts_Email_Click);
            // 
            // cmbSelectAccount_Email
            // 
            cmbSelectAccount_Email.BackColor = System.Drawing.SystemColors.Info;
            cmbSelectAccount_Email.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbSelectAccount_Email.FormattingEnabled = true;
            cmbSelectAccount_Email.Items.AddRange(new object[] { "Yes", "No" });
            cmbSelectAccount_Email.Location = new System.Drawing.Point(169, 92);
            cmbSelectAccount_Email.Name = "cmbSelectAccount_Email";
            cmbSelectAccount_Email.Size = new System.Drawing.Size(387, 25);
            cmbSelectAccount_Email.TabIndex = 431;
            toolTipSetup.SetToolTip(cmbSelectAccount_Email, "Select the default Accounting department email");
            // 
            // label273
            // 
            label273.AutoSize = true;
            label273.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label273.Location = new System.Drawing.Point(9, 70);
            label273.Name = "label273";
            label273.Size = new System.Drawing.Size(140, 19);
            label273.TabIndex = 427;
            label273.Text = "Select Safety email:";
            // 
            // label271
            // 
            label271.AutoSize = true;
            label271.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label271.Location = new System.Drawing.Point(10, 20);
            label271.Name = "label271";
            label271.Size = new System.Drawing.Size(128, 19);
            label271.TabIndex = 422;
            label271.Text = "Select POD email:";
            // 
            // cmbSelectPOD_Email
            // 
            cmbSelectPOD_Email.BackColor = System.Drawing.SystemColors.Info;
            cmbSelectPOD_Email.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbSelectPOD_Email.FormattingEnabled = true;
            cmbSelectPOD_Email.Items.AddRange(new object[] { "Yes", "No" });
            cmbSelectPOD_Email.Location = new System.Drawing.Point(169, 17);
            cmbSelectPOD_Email.Name = "cmbSelectPOD_Email";
            cmbSelectPOD_Email.Size = new System.Drawing.Size(387, 25);
            cmbSelectPOD_Email.TabIndex = 423;
            toolTipSetup.SetToolTip(cmbSelectPOD_Email, "Select and save the default POD/BOL email");
            // 
            // btnSaveSafety_Email
            // 
            btnSaveSafety_Email.BackColor = System.Drawing.Color.DodgerBlue;
            btnSaveSafety_Email.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSaveSafety_Email.Location = new System.Drawing.Point(558, 67);
            btnSaveSafety_Email.Name = "btnSaveSafety_Email";
            btnSaveSafety_Email.Size = new System.Drawing.Size(82, 25);
            btnSaveSafety_Email.TabIndex = 429;
            btnSaveSafety_Email.Text = "Save";
            toolTipSetup.SetToolTip(btnSaveSafety_Email, "Save Safety email");
            btnSaveSafety_Email.UseVisualStyleBackColor = false;
            btnSaveSafety_Email.Click += new System.EventHandler(btnSaveSafety_Email_Click);
            // 
            // label272
            // 
            label272.AutoSize = true;
            label272.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label272.Location = new System.Drawing.Point(10, 45);
            label272.Name = "label272";
            label272.Size = new System.Drawing.Size(158, 19);
            label272.TabIndex = 422;
            label272.Text = "Select Rate Con email:";
            // 
            // btnSaveRateCon_Email
            // 
            btnSaveRateCon_Email.BackColor = System.Drawing.Color.DodgerBlue;
            btnSaveRateCon_Email.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSaveRateCon_Email.Location = new System.Drawing.Point(558, 42);
            btnSaveRateCon_Email.Name = "btnSaveRateCon_Email";
            btnSaveRateCon_Email.Size = new System.Drawing.Size(82, 25);
            btnSaveRateCon_Email.TabIndex = 429;
            btnSaveRateCon_Email.Text = "Save";
            toolTipSetup.SetToolTip(btnSaveRateCon_Email, "Save Rate Confirmation email");
            btnSaveRateCon_Email.UseVisualStyleBackColor = false;
            btnSaveRateCon_Email.Click += new System.EventHandler(btnSaveRateCon_Email_Click);
            // 
            // cmbSelectRateCon_Email
            // 
            cmbSelectRateCon_Email.BackColor = System.Drawing.SystemColors.Info;
            cmbSelectRateCon_Email.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbSelectRateCon_Email.FormattingEnabled = true;
            cmbSelectRateCon_Email.Items.AddRange(new object[] { "Yes", "No" });
            cmbSelectRateCon_Email.Location = new System.Drawing.Point(169, 42);
            cmbSelectRateCon_Email.Name = "cmbSelectRateCon_Email";
            cmbSelectRateCon_Email.Size = new System.Drawing.Size(387, 25);
            cmbSelectRateCon_Email.TabIndex = 423;
            toolTipSetup.SetToolTip(cmbSelectRateCon_Email, "Select and save the default Rate Confirmation email");
            // 
            // btnSavePOD_Email
            // 
            btnSavePOD_Email.BackColor = System.Drawing.Color.DodgerBlue;
            btnSavePOD_Email.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSavePOD_Email.Location = new System.Drawing.Point(558, 17);
            btnSavePOD_Email.Name = "btnSavePOD_Email";
            btnSavePOD_Email.Size = new System.Drawing.Size(82, 25);
            btnSavePOD_Email.TabIndex = 429;
            btnSavePOD_Email.Text = "Save";
            toolTipSetup.SetToolTip(btnSavePOD_Email, "Save POD/BOL email");
            btnSavePOD_Email.UseVisualStyleBackColor = false;
            btnSavePOD_Email.Click += new System.EventHandler(btnSavePOD_Email_Click);
            // 
            // cmbSelectSafety_Email
            // 
            cmbSelectSafety_Email.BackColor = System.Drawing.SystemColors.Info;
            cmbSelectSafety_Email.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbSelectSafety_Email.FormattingEnabled = true;
            cmbSelectSafety_Email.Items.AddRange(new object[] { "Yes", "No" });
            cmbSelectSafety_Email.Location = new System.Drawing.Point(169, 67);
            cmbSelectSafety_Email.Name = "cmbSelectSafety_Email";
            cmbSelectSafety_Email.Size = new System.Drawing.Size(387, 25);
            cmbSelectSafety_Email.TabIndex = 428;
            toolTipSetup.SetToolTip(cmbSelectSafety_Email, "Select the default Safety department email");
            // 
            // groupBox38
            // 
            groupBox38.BackColor = System.Drawing.Color.Orange;
            groupBox38.Controls.Add(btnGetFileTransferSetup);
            groupBox38.Font = new System.Drawing.Font("Segoe UI", 10F);
            groupBox38.Location = new System.Drawing.Point(10, 573);
            groupBox38.Name = "groupBox38";
            groupBox38.Size = new System.Drawing.Size(317, 64);
            groupBox38.TabIndex = 475;
            groupBox38.TabStop = false;
            groupBox38.Text = "File Transfer Credentials";
            // 
            // btnGetFileTransferSetup
            // 
            btnGetFileTransferSetup.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnGetFileTransferSetup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnGetFileTransferSetup.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGetFileTransferSetup.Location = new System.Drawing.Point(10, 21);
            btnGetFileTransferSetup.Name = "btnGetFileTransferSetup";
            btnGetFileTransferSetup.Size = new System.Drawing.Size(299, 36);
            btnGetFileTransferSetup.TabIndex = 472;
            btnGetFileTransferSetup.Text = "Click to request File Transfer Credentials";
            btnGetFileTransferSetup.UseVisualStyleBackColor = false;
            btnGetFileTransferSetup.Click += new System.EventHandler(btnGetFileTransferSetup_Click);
            // 
            // groupBoxKeepTruckin
            // 
            groupBoxKeepTruckin.BackColor = System.Drawing.Color.Orange;
            groupBoxKeepTruckin.Controls.Add(txtKeepTruckinAPI);
            groupBoxKeepTruckin.Controls.Add(btnKeepTruckinAPISave);
            groupBoxKeepTruckin.Controls.Add(label274);
            groupBoxKeepTruckin.Controls.Add(btnRequestKeepTruckinAPI);
            groupBoxKeepTruckin.Font = new System.Drawing.Font("Segoe UI", 10F);
            groupBoxKeepTruckin.Location = new System.Drawing.Point(673, 12);
            groupBoxKeepTruckin.Name = "groupBoxKeepTruckin";
            groupBoxKeepTruckin.Size = new System.Drawing.Size(314, 143);
            groupBoxKeepTruckin.TabIndex = 474;
            groupBoxKeepTruckin.TabStop = false;
            groupBoxKeepTruckin.Text = "KeepTruckin";
            // 
            // txtKeepTruckinAPI
            // 
            txtKeepTruckinAPI.BackColor = System.Drawing.SystemColors.Info;
            txtKeepTruckinAPI.Cursor = System.Windows.Forms.Cursors.PanEast;
            txtKeepTruckinAPI.Font = new System.Drawing.Font("Segoe UI", 10F);
            txtKeepTruckinAPI.Location = new System.Drawing.Point(9, 46);
            txtKeepTruckinAPI.Name = "txtKeepTruckinAPI";
            txtKeepTruckinAPI.Size = new System.Drawing.Size(299, 25);
            txtKeepTruckinAPI.TabIndex = 415;
            txtKeepTruckinAPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTipSetup.SetToolTip(txtKeepTruckinAPI, "KeepTruckin API");
            // 
            // btnKeepTruckinAPISave
            // 
            btnKeepTruckinAPISave.BackColor = System.Drawing.Color.Navy;
            btnKeepTruckinAPISave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnKeepTruckinAPISave.ForeColor = System.Drawing.Color.White;
            btnKeepTruckinAPISave.Location = new System.Drawing.Point(235, 74);
            btnKeepTruckinAPISave.Name = "btnKeepTruckinAPISave";
            btnKeepTruckinAPISave.Size = new System.Drawing.Size(73, 25);
            btnKeepTruckinAPISave.TabIndex = 473;
            btnKeepTruckinAPISave.Text = "Save";
            toolTipSetup.SetToolTip(btnKeepTruckinAPISave, "Save KeepTruckin API");
            btnKeepTruckinAPISave.UseVisualStyleBackColor = false;
            btnKeepTruckinAPISave.Click += new System.EventHandler(btnKeepTruckinAPISave_Click);
            // 
            // label274
            // 
            label274.AutoSize = true;
            label274.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label274.Location = new System.Drawing.Point(11, 24);
            label274.Name = "label274";
            label274.Size = new System.Drawing.Size(118, 19);
            label274.TabIndex = 414;
            label274.Text = "KeepTruckin API";
            // 
            // btnRequestKeepTruckinAPI
            // 
            btnRequestKeepTruckinAPI.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnRequestKeepTruckinAPI.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnRequestKeepTruckinAPI.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRequestKeepTruckinAPI.Location = new System.Drawing.Point(8, 102);
            btnRequestKeepTruckinAPI.Name = "btnRequestKeepTruckinAPI";
            btnRequestKeepTruckinAPI.Size = new System.Drawing.Size(299, 36);
            btnRequestKeepTruckinAPI.TabIndex = 471;
            btnRequestKeepTruckinAPI.Text = "Click to request KeepTruckin API";
            toolTipSetup.SetToolTip(btnRequestKeepTruckinAPI, "Click here to request an API from KeepTruckin");
            btnRequestKeepTruckinAPI.UseVisualStyleBackColor = false;
            btnRequestKeepTruckinAPI.Click += new System.EventHandler(btnRequestKeepTruckinAPI_Click);
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.Location = new System.Drawing.Point(477, 37);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new System.Drawing.Size(111, 74);
            pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxLogo.TabIndex = 426;
            pictureBoxLogo.TabStop = false;
            // 
            // btnUploadLatestCompanyLogo
            // 
            btnUploadLatestCompanyLogo.BackColor = System.Drawing.Color.DodgerBlue;
            btnUploadLatestCompanyLogo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnUploadLatestCompanyLogo.Location = new System.Drawing.Point(324, 35);
            btnUploadLatestCompanyLogo.Name = "btnUploadLatestCompanyLogo";
            btnUploadLatestCompanyLogo.Size = new System.Drawing.Size(150, 77);
            btnUploadLatestCompanyLogo.TabIndex = 425;
            btnUploadLatestCompanyLogo.Text = "Click To Add\r\nNew Or Latest Company Logo";
            toolTipSetup.SetToolTip(btnUploadLatestCompanyLogo, "Add or update your Company\'s logo.\r\n\r\nOnly .jpg, .jpeg & .png files are accepted for" +
        " the logo");
            btnUploadLatestCompanyLogo.UseVisualStyleBackColor = false;
            btnUploadLatestCompanyLogo.Click += new System.EventHandler(btnUploadLatestCompanyLogo_Click);
            // 
            // groupBoxBrokerPacket
            // 
            groupBoxBrokerPacket.BackColor = System.Drawing.Color.Orange;
            groupBoxBrokerPacket.Controls.Add(btnAddInsuranceCertificate);
            groupBoxBrokerPacket.Controls.Add(btnAddNewFormW9);
            groupBoxBrokerPacket.Controls.Add(btnAddNewAuthorityLetter);
            groupBoxBrokerPacket.Controls.Add(btnViewBrokerPacket);
            groupBoxBrokerPacket.Font = new System.Drawing.Font("Segoe UI", 10F);
            groupBoxBrokerPacket.Location = new System.Drawing.Point(673, 446);
            groupBoxBrokerPacket.Name = "groupBoxBrokerPacket";
            groupBoxBrokerPacket.Size = new System.Drawing.Size(269, 191);
            groupBoxBrokerPacket.TabIndex = 424;
            groupBoxBrokerPacket.TabStop = false;
            groupBoxBrokerPacket.Text = "Broker Packet";
            // 
            // btnAddInsuranceCertificate
            // 
            btnAddInsuranceCertificate.BackColor = System.Drawing.Color.DodgerBlue;
            btnAddInsuranceCertificate.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnAddInsuranceCertificate.Location = new System.Drawing.Point(20, 107);
            btnAddInsuranceCertificate.Name = "btnAddInsuranceCertificate";
            btnAddInsuranceCertificate.Size = new System.Drawing.Size(224, 36);
            btnAddInsuranceCertificate.TabIndex = 413;
            btnAddInsuranceCertificate.Text = "Add New Insurance Certificate";
            toolTipSetup.SetToolTip(btnAddInsuranceCertificate, "Add updated Insurance Certificate");
            btnAddInsuranceCertificate.UseVisualStyleBackColor = false;
            btnAddInsuranceCertificate.Click += new System.EventHandler(btnAddInsuranceCertificate_Click);
            // 
            // btnAddNewFormW9
            // 
            btnAddNewFormW9.BackColor = System.Drawing.Color.DodgerBlue;
            btnAddNewFormW9.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnAddNewFormW9.Location = new System.Drawing.Point(20, 69);
            btnAddNewFormW9.Name = "btnAddNewFormW9";
            btnAddNewFormW9.Size = new System.Drawing.Size(224, 36);
            btnAddNewFormW9.TabIndex = 412;
            btnAddNewFormW9.Text = "Add New Form W-9";
            toolTipSetup.SetToolTip(btnAddNewFormW9, "Add updated Form W-9");
            btnAddNewFormW9.UseVisualStyleBackColor = false;
            btnAddNewFormW9.Click += new System.EventHandler(btnAddNewFormW9_Click);
            // 
            // btnAddNewAuthorityLetter
            // 
            btnAddNewAuthorityLetter.BackColor = System.Drawing.Color.DodgerBlue;
            btnAddNewAuthorityLetter.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnAddNewAuthorityLetter.Location = new System.Drawing.Point(20, 31);
            btnAddNewAuthorityLetter.Name = "btnAddNewAuthorityLetter";
            btnAddNewAuthorityLetter.Size = new System.Drawing.Size(224, 36);
            btnAddNewAuthorityLetter.TabIndex = 411;
            btnAddNewAuthorityLetter.Text = "Add New Authority Letter";
            toolTipSetup.SetToolTip(btnAddNewAuthorityLetter, "Add updated Authority Letter issued by the FMCSA");
            btnAddNewAuthorityLetter.UseVisualStyleBackColor = false;
            btnAddNewAuthorityLetter.Click += new System.EventHandler(btnAddNewAuthorityLetter_Click);
            // 
            // btnViewBrokerPacket
            // 
            btnViewBrokerPacket.BackColor = System.Drawing.Color.DodgerBlue;
            btnViewBrokerPacket.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnViewBrokerPacket.Location = new System.Drawing.Point(20, 145);
            btnViewBrokerPacket.Name = "btnViewBrokerPacket";
            btnViewBrokerPacket.Size = new System.Drawing.Size(224, 36);
            btnViewBrokerPacket.TabIndex = 410;
            btnViewBrokerPacket.Text = "View Current Documents";
            toolTipSetup.SetToolTip(btnViewBrokerPacket, "View the documents currently on file");
            btnViewBrokerPacket.UseVisualStyleBackColor = false;
            btnViewBrokerPacket.Click += new System.EventHandler(btnViewBrokerPacket_Click);
            // 
            // checkBoxShowLogAnalysisBeforeSettlement
            // 
            checkBoxShowLogAnalysisBeforeSettlement.AutoSize = true;
            checkBoxShowLogAnalysisBeforeSettlement.BackColor = System.Drawing.Color.Orange;
            checkBoxShowLogAnalysisBeforeSettlement.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxShowLogAnalysisBeforeSettlement.Location = new System.Drawing.Point(673, 268);
            checkBoxShowLogAnalysisBeforeSettlement.Name = "checkBoxShowLogAnalysisBeforeSettlement";
            checkBoxShowLogAnalysisBeforeSettlement.Size = new System.Drawing.Size(283, 17);
            checkBoxShowLogAnalysisBeforeSettlement.TabIndex = 421;
            checkBoxShowLogAnalysisBeforeSettlement.Text = "Show Log Analysis Before Driver Settlement Off";
            toolTipSetup.SetToolTip(checkBoxShowLogAnalysisBeforeSettlement, "Turn on to see/review log book before settling the driver");
            checkBoxShowLogAnalysisBeforeSettlement.UseVisualStyleBackColor = false;
            checkBoxShowLogAnalysisBeforeSettlement.CheckedChanged += new System.EventHandler(checkBoxShowLogAnalysisBeforeSettlement_CheckedChanged);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.BackColor = System.Drawing.Color.Orange;
            checkBox1.Font = new System.Drawing.Font("Segoe UI Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
