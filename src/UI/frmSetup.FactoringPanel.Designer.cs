using System;
using System.Drawing;
using System.Windows.Forms;


namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Lays out the broker and factoring panels; all control fields must already be
        /// constructed.
        /// </summary>
        private void InitializeComponentPart8()
        {
            this.lblBrokerNewNotice.AutoSize = true;
            this.lblBrokerNewNotice.BackColor = System.Drawing.Color.Yellow;
            this.lblBrokerNewNotice.Font = new System.Drawing.Font("Segoe UI Semibold", 30F);
            this.lblBrokerNewNotice.Location = new System.Drawing.Point(585, 506);
            this.lblBrokerNewNotice.Name = "lblBrokerNewNotice";
            this.lblBrokerNewNotice.Size = new System.Drawing.Size(142, 108);
            this.lblBrokerNewNotice.TabIndex = 504;
            this.lblBrokerNewNotice.Text = "New\r\nBroker";
            this.lblBrokerNewNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBrokerNewNotice.Visible = false;
            // 
            // label168
            // 
            this.label168.AutoEllipsis = true;
            this.label168.AutoSize = true;
            this.label168.BackColor = System.Drawing.Color.LightGray;
            this.label168.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label168.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label168.Location = new System.Drawing.Point(665, 13);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(240, 27);
            this.label168.TabIndex = 503;
            this.label168.Text = "Matching Broker Names";
            // 
            // dgvBrokerAll
            // 
            this.dgvBrokerAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrokerAll.Location = new System.Drawing.Point(536, 429);
            this.dgvBrokerAll.Name = "dgvBrokerAll";
            this.dgvBrokerAll.Size = new System.Drawing.Size(611, 89);
            this.dgvBrokerAll.TabIndex = 502;
            this.dgvBrokerAll.Visible = false;
            // 
            // dgvBrokerSearchResults
            // 
            this.dgvBrokerSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBrokerSearchResults.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvBrokerSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBrokerSearchResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrokerSearchResults.Location = new System.Drawing.Point(467, 49);
            this.dgvBrokerSearchResults.Name = "dgvBrokerSearchResults";
            this.dgvBrokerSearchResults.Size = new System.Drawing.Size(680, 329);
            this.dgvBrokerSearchResults.TabIndex = 501;
            // 
            // groupBox36
            // 
            this.groupBox36.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox36.Controls.Add(this.txtBrokerInvoiceAddress);
            this.groupBox36.Controls.Add(this.label186);
            this.groupBox36.Controls.Add(this.label185);
            this.groupBox36.Controls.Add(this.txtBrokerInvoiceZip);
            this.groupBox36.Controls.Add(this.txtBrokerInvoiceCity);
            this.groupBox36.Controls.Add(this.label183);
            this.groupBox36.Controls.Add(this.label184);
            this.groupBox36.Controls.Add(this.txtBrokerInvoiceState);
            this.groupBox36.Controls.Add(this.txtBrokerInvoiceEmail);
            this.groupBox36.Controls.Add(this.label229);
            this.groupBox36.Controls.Add(this.lblBrokerInvoiceAddress);
            this.groupBox36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox36.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox36.Location = new System.Drawing.Point(33, 224);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(421, 158);
            this.groupBox36.TabIndex = 500;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Invoice Address";
            // 
            // txtBrokerInvoiceAddress
            // 
            this.txtBrokerInvoiceAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerInvoiceAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerInvoiceAddress.Location = new System.Drawing.Point(93, 31);
            this.txtBrokerInvoiceAddress.Name = "txtBrokerInvoiceAddress";
            this.txtBrokerInvoiceAddress.Size = new System.Drawing.Size(322, 25);
            this.txtBrokerInvoiceAddress.TabIndex = 7;
            // 
            // label186
            // 
            this.label186.AutoEllipsis = true;
            this.label186.AutoSize = true;
            this.label186.BackColor = System.Drawing.Color.LightGray;
            this.label186.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label186.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label186.Location = new System.Drawing.Point(5, 33);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(63, 21);
            this.label186.TabIndex = 469;
            this.label186.Text = "Address:";
            // 
            // label185
            // 
            this.label185.AutoEllipsis = true;
            this.label185.AutoSize = true;
            this.label185.BackColor = System.Drawing.Color.LightGray;
            this.label185.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label185.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label185.Location = new System.Drawing.Point(6, 58);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(39, 21);
            this.label185.TabIndex = 470;
            this.label185.Text = "City:";
            // 
            // txtBrokerInvoiceZip
            // 
            this.txtBrokerInvoiceZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerInvoiceZip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerInvoiceZip.Location = new System.Drawing.Point(372, 56);
            this.txtBrokerInvoiceZip.Name = "txtBrokerInvoiceZip";
            this.txtBrokerInvoiceZip.Size = new System.Drawing.Size(43, 25);
            this.txtBrokerInvoiceZip.TabIndex = 10;
            this.txtBrokerInvoiceZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBrokerInvoiceCity
            // 
            this.txtBrokerInvoiceCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerInvoiceCity.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerInvoiceCity.Location = new System.Drawing.Point(93, 56);
            this.txtBrokerInvoiceCity.Name = "txtBrokerInvoiceCity";
            this.txtBrokerInvoiceCity.Size = new System.Drawing.Size(161, 25);
            this.txtBrokerInvoiceCity.TabIndex = 8;
            // 
            // label183
            // 
            this.label183.AutoEllipsis = true;
            this.label183.AutoSize = true;
            this.label183.BackColor = System.Drawing.Color.LightGray;
            this.label183.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label183.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label183.Location = new System.Drawing.Point(336, 58);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(34, 21);
            this.label183.TabIndex = 473;
            this.label183.Text = "Zip:";
            // 
            // label184
            // 
            this.label184.AutoEllipsis = true;
            this.label184.AutoSize = true;
            this.label184.BackColor = System.Drawing.Color.LightGray;
            this.label184.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label184.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label184.Location = new System.Drawing.Point(255, 58);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(46, 21);
            this.label184.TabIndex = 471;
            this.label184.Text = "State:";
            // 
            // txtBrokerInvoiceState
            // 
            this.txtBrokerInvoiceState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerInvoiceState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerInvoiceState.Location = new System.Drawing.Point(303, 56);
            this.txtBrokerInvoiceState.Name = "txtBrokerInvoiceState";
            this.txtBrokerInvoiceState.Size = new System.Drawing.Size(31, 25);
            this.txtBrokerInvoiceState.TabIndex = 9;
            this.txtBrokerInvoiceState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBrokerInvoiceEmail
            // 
            this.txtBrokerInvoiceEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerInvoiceEmail.Location = new System.Drawing.Point(93, 90);
            this.txtBrokerInvoiceEmail.Name = "txtBrokerInvoiceEmail";
            this.txtBrokerInvoiceEmail.Size = new System.Drawing.Size(322, 25);
            this.txtBrokerInvoiceEmail.TabIndex = 14;
            // 
            // label229
            // 
            this.label229.AutoEllipsis = true;
            this.label229.AutoSize = true;
            this.label229.BackColor = System.Drawing.Color.LightGray;
            this.label229.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label229.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label229.Location = new System.Drawing.Point(9, 92);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(48, 21);
            this.label229.TabIndex = 85;
            this.label229.Text = "Email:";
            // 
            // lblBrokerInvoiceAddress
            // 
            this.lblBrokerInvoiceAddress.AutoEllipsis = true;
            this.lblBrokerInvoiceAddress.AutoSize = true;
            this.lblBrokerInvoiceAddress.BackColor = System.Drawing.Color.LightGray;
            this.lblBrokerInvoiceAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBrokerInvoiceAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblBrokerInvoiceAddress.Location = new System.Drawing.Point(10, 126);
            this.lblBrokerInvoiceAddress.Name = "lblBrokerInvoiceAddress";
            this.lblBrokerInvoiceAddress.Size = new System.Drawing.Size(78, 21);
            this.lblBrokerInvoiceAddress.TabIndex = 69;
            this.lblBrokerInvoiceAddress.Text = "Full Name:";
            this.lblBrokerInvoiceAddress.Visible = false;
            // 
            // btnBrokerSaveData
            // 
            this.btnBrokerSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnBrokerSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrokerSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrokerSaveData.Location = new System.Drawing.Point(952, 582);
            this.btnBrokerSaveData.Name = "btnBrokerSaveData";
            this.btnBrokerSaveData.Size = new System.Drawing.Size(195, 36);
            this.btnBrokerSaveData.TabIndex = 37;
            this.btnBrokerSaveData.Text = "Save Broker Data";
            this.btnBrokerSaveData.UseVisualStyleBackColor = false;
            this.btnBrokerSaveData.Click += new System.EventHandler(this.btnBrokerSaveData_Click);
            // 
            // txtBrokerZip
            // 
            this.txtBrokerZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerZip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerZip.Location = new System.Drawing.Point(406, 125);
            this.txtBrokerZip.Name = "txtBrokerZip";
            this.txtBrokerZip.Size = new System.Drawing.Size(43, 25);
            this.txtBrokerZip.TabIndex = 6;
            this.txtBrokerZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label187
            // 
            this.label187.AutoEllipsis = true;
            this.label187.AutoSize = true;
            this.label187.BackColor = System.Drawing.Color.LightGray;
            this.label187.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label187.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label187.Location = new System.Drawing.Point(370, 127);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(34, 21);
            this.label187.TabIndex = 465;
            this.label187.Text = "Zip:";
            // 
            // label188
            // 
            this.label188.AutoEllipsis = true;
            this.label188.AutoSize = true;
            this.label188.BackColor = System.Drawing.Color.LightGray;
            this.label188.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label188.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label188.Location = new System.Drawing.Point(39, 13);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(73, 27);
            this.label188.TabIndex = 456;
            this.label188.Text = "Active";
            this.label188.Visible = false;
            // 
            // groupBox30
            // 
            this.groupBox30.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox30.Controls.Add(this.label218);
            this.groupBox30.Controls.Add(this.textBox54);
            this.groupBox30.Controls.Add(this.textBox55);
            this.groupBox30.Controls.Add(this.label219);
            this.groupBox30.Controls.Add(this.label220);
            this.groupBox30.Controls.Add(this.textBox56);
            this.groupBox30.Controls.Add(this.textBox57);
            this.groupBox30.Controls.Add(this.label221);
            this.groupBox30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox30.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox30.Location = new System.Drawing.Point(29, 398);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(421, 122);
            this.groupBox30.TabIndex = 15;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Contact Person Or Representative Information";
            this.groupBox30.Visible = false;
            // 
            // label218
            // 
            this.label218.AutoEllipsis = true;
            this.label218.AutoSize = true;
            this.label218.BackColor = System.Drawing.Color.LightGray;
            this.label218.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label218.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label218.Location = new System.Drawing.Point(13, 89);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(48, 21);
            this.label218.TabIndex = 499;
            this.label218.Text = "Email:";
            // 
            // textBox54
            // 
            this.textBox54.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox54.Location = new System.Drawing.Point(87, 87);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(322, 25);
            this.textBox54.TabIndex = 19;
            // 
            // textBox55
            // 
            this.textBox55.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox55.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox55.Location = new System.Drawing.Point(301, 61);
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(108, 25);
            this.textBox55.TabIndex = 18;
            this.textBox55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label219
            // 
            this.label219.AutoEllipsis = true;
            this.label219.AutoSize = true;
            this.label219.BackColor = System.Drawing.Color.LightGray;
            this.label219.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label219.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label219.Location = new System.Drawing.Point(13, 37);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(51, 21);
            this.label219.TabIndex = 493;
            this.label219.Text = "Name:";
            // 
            // label220
            // 
            this.label220.AutoEllipsis = true;
            this.label220.AutoSize = true;
            this.label220.BackColor = System.Drawing.Color.LightGray;
            this.label220.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label220.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label220.Location = new System.Drawing.Point(245, 63);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(53, 21);
            this.label220.TabIndex = 497;
            this.label220.Text = "Phone:";
            // 
            // textBox56
            // 
            this.textBox56.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox56.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox56.Location = new System.Drawing.Point(87, 35);
            this.textBox56.Name = "textBox56";
            this.textBox56.Size = new System.Drawing.Size(322, 25);
            this.textBox56.TabIndex = 16;
            // 
            // textBox57
            // 
            this.textBox57.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox57.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox57.Location = new System.Drawing.Point(87, 61);
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(149, 25);
            this.textBox57.TabIndex = 17;
            this.textBox57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label221
            // 
            this.label221.AutoEllipsis = true;
            this.label221.AutoSize = true;
            this.label221.BackColor = System.Drawing.Color.LightGray;
            this.label221.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label221.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label221.Location = new System.Drawing.Point(13, 63);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(42, 21);
            this.label221.TabIndex = 495;
            this.label221.Text = "Title:";
            // 
            // txtBrokerMC
            // 
            this.txtBrokerMC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerMC.Enabled = false;
            this.txtBrokerMC.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.txtBrokerMC.Location = new System.Drawing.Point(180, 397);
            this.txtBrokerMC.Name = "txtBrokerMC";
            this.txtBrokerMC.Size = new System.Drawing.Size(124, 33);
            this.txtBrokerMC.TabIndex = 499;
            this.txtBrokerMC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBrokerMC.Visible = false;
            this.txtBrokerMC.Leave += new System.EventHandler(this.txtBrokerMC_Leave);
            // 
            // label228
            // 
            this.label228.AutoEllipsis = true;
            this.label228.AutoSize = true;
            this.label228.BackColor = System.Drawing.Color.LightGray;
            this.label228.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label228.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label228.Location = new System.Drawing.Point(33, 400);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(119, 27);
            this.label228.TabIndex = 92;
            this.label228.Text = "MC / DOT:";
            this.label228.Visible = false;
            // 
            // txtBrokerEmail
            // 
            this.txtBrokerEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerEmail.Location = new System.Drawing.Point(129, 188);
            this.txtBrokerEmail.Name = "txtBrokerEmail";
            this.txtBrokerEmail.Size = new System.Drawing.Size(320, 25);
            this.txtBrokerEmail.TabIndex = 13;
            // 
            // lblBrokerDB_ID
            // 
            this.lblBrokerDB_ID.AutoEllipsis = true;
            this.lblBrokerDB_ID.AutoSize = true;
            this.lblBrokerDB_ID.BackColor = System.Drawing.Color.LightGray;
            this.lblBrokerDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBrokerDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblBrokerDB_ID.Location = new System.Drawing.Point(470, 17);
            this.lblBrokerDB_ID.Name = "lblBrokerDB_ID";
            this.lblBrokerDB_ID.Size = new System.Drawing.Size(48, 21);
            this.lblBrokerDB_ID.TabIndex = 79;
            this.lblBrokerDB_ID.Text = "Cell 1:";
            // 
            // label231
            // 
            this.label231.AutoEllipsis = true;
            this.label231.AutoSize = true;
            this.label231.BackColor = System.Drawing.Color.LightGray;
            this.label231.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label231.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label231.Location = new System.Drawing.Point(45, 190);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(48, 21);
            this.label231.TabIndex = 79;
            this.label231.Text = "Email:";
            // 
            // txtBrokerPhone2
            // 
            this.txtBrokerPhone2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerPhone2.Location = new System.Drawing.Point(341, 161);
            this.txtBrokerPhone2.Name = "txtBrokerPhone2";
            this.txtBrokerPhone2.Size = new System.Drawing.Size(108, 25);
            this.txtBrokerPhone2.TabIndex = 12;
            this.txtBrokerPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label232
            // 
            this.label232.AutoEllipsis = true;
            this.label232.AutoSize = true;
            this.label232.BackColor = System.Drawing.Color.LightGray;
            this.label232.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label232.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label232.Location = new System.Drawing.Point(278, 163);
            this.label232.Name = "label232";
            this.label232.Size = new System.Drawing.Size(61, 21);
            this.label232.TabIndex = 76;
            this.label232.Text = "Phone2:";
            // 
            // txtBrokerPhone1
            // 
            this.txtBrokerPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerPhone1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerPhone1.Location = new System.Drawing.Point(129, 161);
            this.txtBrokerPhone1.Name = "txtBrokerPhone1";
            this.txtBrokerPhone1.Size = new System.Drawing.Size(108, 25);
            this.txtBrokerPhone1.TabIndex = 11;
            this.txtBrokerPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label233
            // 
            this.label233.AutoEllipsis = true;
            this.label233.AutoSize = true;
            this.label233.BackColor = System.Drawing.Color.LightGray;
            this.label233.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label233.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label233.Location = new System.Drawing.Point(42, 163);
            this.label233.Name = "label233";
            this.label233.Size = new System.Drawing.Size(59, 21);
            this.label233.TabIndex = 74;
            this.label233.Text = "Phone1:";
            // 
            // txtBrokerState
            // 
            this.txtBrokerState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerState.Location = new System.Drawing.Point(337, 125);
            this.txtBrokerState.Name = "txtBrokerState";
            this.txtBrokerState.Size = new System.Drawing.Size(31, 25);
            this.txtBrokerState.TabIndex = 5;
            this.txtBrokerState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label234
            // 
            this.label234.AutoEllipsis = true;
            this.label234.AutoSize = true;
            this.label234.BackColor = System.Drawing.Color.LightGray;
            this.label234.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label234.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label234.Location = new System.Drawing.Point(289, 127);
            this.label234.Name = "label234";
            this.label234.Size = new System.Drawing.Size(46, 21);
            this.label234.TabIndex = 72;
            this.label234.Text = "State:";
            // 
            // txtBrokerCity
            // 
            this.txtBrokerCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerCity.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerCity.Location = new System.Drawing.Point(128, 125);
            this.txtBrokerCity.Name = "txtBrokerCity";
            this.txtBrokerCity.Size = new System.Drawing.Size(161, 25);
            this.txtBrokerCity.TabIndex = 4;
            // 
            // label235
            // 
            this.label235.AutoEllipsis = true;
            this.label235.AutoSize = true;
            this.label235.BackColor = System.Drawing.Color.LightGray;
            this.label235.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label235.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label235.Location = new System.Drawing.Point(41, 127);
            this.label235.Name = "label235";
            this.label235.Size = new System.Drawing.Size(39, 21);
            this.label235.TabIndex = 70;
            this.label235.Text = "City:";
            // 
            // txtBrokerAddress
            // 
            this.txtBrokerAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerAddress.Location = new System.Drawing.Point(128, 100);
            this.txtBrokerAddress.Name = "txtBrokerAddress";
            this.txtBrokerAddress.Size = new System.Drawing.Size(322, 25);
            this.txtBrokerAddress.TabIndex = 3;
            // 
            // label237
            // 
            this.label237.AutoEllipsis = true;
            this.label237.AutoSize = true;
            this.label237.BackColor = System.Drawing.Color.LightGray;
            this.label237.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label237.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label237.Location = new System.Drawing.Point(40, 102);
            this.label237.Name = "label237";
            this.label237.Size = new System.Drawing.Size(63, 21);
            this.label237.TabIndex = 67;
            this.label237.Text = "Address:";
            // 
            // txtBrokerDBA_Name
            // 
            this.txtBrokerDBA_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerDBA_Name.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerDBA_Name.Location = new System.Drawing.Point(128, 74);
            this.txtBrokerDBA_Name.Name = "txtBrokerDBA_Name";
            this.txtBrokerDBA_Name.Size = new System.Drawing.Size(322, 25);
            this.txtBrokerDBA_Name.TabIndex = 2;
            // 
            // label238
            // 
            this.label238.AutoEllipsis = true;
            this.label238.AutoSize = true;
            this.label238.BackColor = System.Drawing.Color.LightGray;
            this.label238.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label238.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label238.Location = new System.Drawing.Point(40, 76);
            this.label238.Name = "label238";
            this.label238.Size = new System.Drawing.Size(82, 21);
            this.label238.TabIndex = 65;
            this.label238.Text = "DBA Name:";
            // 
            // txtBrokerName
            // 
            this.txtBrokerName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtBrokerName.Location = new System.Drawing.Point(128, 49);
            this.txtBrokerName.Name = "txtBrokerName";
            this.txtBrokerName.Size = new System.Drawing.Size(322, 25);
            this.txtBrokerName.TabIndex = 1;
            this.txtBrokerName.TextChanged += new System.EventHandler(this.txtBrokerName_TextChanged);
            // 
            // label239
            // 
            this.label239.AutoEllipsis = true;
            this.label239.AutoSize = true;
            this.label239.BackColor = System.Drawing.Color.LightGray;
            this.label239.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label239.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label239.Location = new System.Drawing.Point(40, 51);
            this.label239.Name = "label239";
            this.label239.Size = new System.Drawing.Size(51, 21);
            this.label239.TabIndex = 65;
            this.label239.Text = "Name:";
            // 
            // panelSetupFactoringCompany
            // 
            this.panelSetupFactoringCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetupFactoringCompany.BackColor = System.Drawing.Color.Silver;
            this.panelSetupFactoringCompany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSetupFactoringCompany.Controls.Add(this.chkBoxAutoSendFactoredInvoices);
            this.panelSetupFactoringCompany.Controls.Add(this.groupBox37);
            this.panelSetupFactoringCompany.Controls.Add(this.groupBox35);
            this.panelSetupFactoringCompany.Controls.Add(this.groupBox34);
            this.panelSetupFactoringCompany.Controls.Add(this.groupBox29);
            this.panelSetupFactoringCompany.Controls.Add(this.btnViewFactoringCompanyList);
            this.panelSetupFactoringCompany.Controls.Add(this.btnFactoringCompanySaveData);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyZip);
            this.panelSetupFactoringCompany.Controls.Add(this.label181);
            this.panelSetupFactoringCompany.Controls.Add(this.label182);
            this.panelSetupFactoringCompany.Controls.Add(this.groupBox33);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyNumber);
            this.panelSetupFactoringCompany.Controls.Add(this.label226);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyEmail);
            this.panelSetupFactoringCompany.Controls.Add(this.lblFactoringCompanyDB_ID);
            this.panelSetupFactoringCompany.Controls.Add(this.label230);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyPhone2);
            this.panelSetupFactoringCompany.Controls.Add(this.label236);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyPhone1);
            this.panelSetupFactoringCompany.Controls.Add(this.label240);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyState);
            this.panelSetupFactoringCompany.Controls.Add(this.label241);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyCity);
            this.panelSetupFactoringCompany.Controls.Add(this.label242);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyAddress);
            this.panelSetupFactoringCompany.Controls.Add(this.label243);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyDBA_Name);
            this.panelSetupFactoringCompany.Controls.Add(this.label244);
            this.panelSetupFactoringCompany.Controls.Add(this.txtFactoringCompanyName);
            this.panelSetupFactoringCompany.Controls.Add(this.label245);
            this.panelSetupFactoringCompany.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.panelSetupFactoringCompany.Location = new System.Drawing.Point(10, 26);
            this.panelSetupFactoringCompany.Name = "panelSetupFactoringCompany";
            this.panelSetupFactoringCompany.Size = new System.Drawing.Size(1167, 648);
            this.panelSetupFactoringCompany.TabIndex = 504;
            // 
            // chkBoxAutoSendFactoredInvoices
            // 
            this.chkBoxAutoSendFactoredInvoices.AutoSize = true;
            this.chkBoxAutoSendFactoredInvoices.BackColor = System.Drawing.Color.Orange;
            this.chkBoxAutoSendFactoredInvoices.Font = new System.Drawing.Font("Segoe UI Black", 10F, System.Drawing.FontStyle.Bold);
            this.chkBoxAutoSendFactoredInvoices.Location = new System.Drawing.Point(459, 306);
            this.chkBoxAutoSendFactoredInvoices.Name = "chkBoxAutoSendFactoredInvoices";
            this.chkBoxAutoSendFactoredInvoices.Size = new System.Drawing.Size(254, 23);
            this.chkBoxAutoSendFactoredInvoices.TabIndex = 499;
            this.chkBoxAutoSendFactoredInvoices.Text = "Auto Send Factored Invoices Off";
            this.toolTipSetup.SetToolTip(this.chkBoxAutoSendFactoredInvoices, "Turn on to automatically send Factored Invoices to the Factoring Company.\r\n\r\nIf " +
        "not on, you will have to manually upload or email your invoices to the \r\nFactori" +
        "ng Company");
            this.chkBoxAutoSendFactoredInvoices.UseVisualStyleBackColor = false;
            this.chkBoxAutoSendFactoredInvoices.CheckedChanged += new System.EventHandler(this.chkBoxAutoSendFactoredInvoices_CheckedChanged);
            // 
            // groupBox37
            // 
            this.groupBox37.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox37.Controls.Add(this.dgvPartnerFactoringCompany);
            this.groupBox37.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox37.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox37.Location = new System.Drawing.Point(725, 2);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(420, 215);
            this.groupBox37.TabIndex = 501;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "Select Factoring Company From List Below";
            // 
            // dgvPartnerFactoringCompany
            // 
            this.dgvPartnerFactoringCompany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartnerFactoringCompany.Location = new System.Drawing.Point(10, 33);
            this.dgvPartnerFactoringCompany.Name = "dgvPartnerFactoringCompany";
            this.dgvPartnerFactoringCompany.Size = new System.Drawing.Size(402, 172);
            this.dgvPartnerFactoringCompany.TabIndex = 32;
            this.dgvPartnerFactoringCompany.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartnerFactoringCompany_CellContentClick);
            // 
            // groupBox35
            // 
            this.groupBox35.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox35.Controls.Add(this.label246);
            this.groupBox35.Controls.Add(this.label251);
            this.groupBox35.Controls.Add(this.txtFactoringCompanyFactoringRate);
            this.groupBox35.Controls.Add(this.txtFactoringCompanyReserveRate);
            this.groupBox35.Controls.Add(this.label253);
            this.groupBox35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox35.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox35.Location = new System.Drawing.Point(726, 398);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(421, 92);
            this.groupBox35.TabIndex = 500;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Rates and/or Fees";
            // 
            // label246
            // 
            this.label246.AutoSize = true;
            this.label246.BackColor = System.Drawing.Color.LightGray;
            this.label246.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label246.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label246.Location = new System.Drawing.Point(11, 29);
            this.label246.Name = "label246";
            this.label246.Size = new System.Drawing.Size(288, 17);
            this.label246.TabIndex = 496;
            this.label246.Text = "Only enter information that applies to this company";
            // 
            // label251
            // 
            this.label251.AutoEllipsis = true;
            this.label251.AutoSize = true;
            this.label251.BackColor = System.Drawing.Color.LightGray;
            this.label251.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label251.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label251.Location = new System.Drawing.Point(11, 57);
            this.label251.Name = "label251";
            this.label251.Size = new System.Drawing.Size(131, 21);
            this.label251.TabIndex = 493;
            this.label251.Text = "Factoring Rate (%):";
            // 
            // txtFactoringCompanyFactoringRate
            // 
            this.txtFactoringCompanyFactoringRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyFactoringRate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyFactoringRate.Location = new System.Drawing.Point(147, 55);
            this.txtFactoringCompanyFactoringRate.Name = "txtFactoringCompanyFactoringRate";
            this.txtFactoringCompanyFactoringRate.Size = new System.Drawing.Size(70, 25);
            this.txtFactoringCompanyFactoringRate.TabIndex = 16;
            this.txtFactoringCompanyFactoringRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFactoringCompanyFactoringRate.Leave += new System.EventHandler(this.txtFactoringCompanyPhone1_Leave);
            // 
            // txtFactoringCompanyReserveRate
            // 
            this.txtFactoringCompanyReserveRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyReserveRate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyReserveRate.Location = new System.Drawing.Point(343, 55);
            this.txtFactoringCompanyReserveRate.Name = "txtFactoringCompanyReserveRate";
            this.txtFactoringCompanyReserveRate.Size = new System.Drawing.Size(70, 25);
            this.txtFactoringCompanyReserveRate.TabIndex = 17;
            this.txtFactoringCompanyReserveRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFactoringCompanyReserveRate.Leave += new System.EventHandler(this.txtFactoringCompanyPhone1_Leave);
            // 
            // label253
            // 
            this.label253.AutoEllipsis = true;
            this.label253.AutoSize = true;
            this.label253.BackColor = System.Drawing.Color.LightGray;
            this.label253.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label253.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label253.Location = new System.Drawing.Point(220, 57);
            this.label253.Name = "label253";
            this.label253.Size = new System.Drawing.Size(121, 21);
            this.label253.TabIndex = 495;
            this.label253.Text = "Reserve Rate (%):";
            // 
            // groupBox34
            // 
            this.groupBox34.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox34.Controls.Add(this.label250);
            this.groupBox34.Controls.Add(this.txtFactoringCompanyIntergrationCompanyCode);
            this.groupBox34.Controls.Add(this.label247);
            this.groupBox34.Controls.Add(this.label248);
            this.groupBox34.Controls.Add(this.txtFactoringCompanyIntergrationUserName);
            this.groupBox34.Controls.Add(this.txtFactoringCompanyIntergrationPassword);
            this.groupBox34.Controls.Add(this.label249);
            this.groupBox34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox34.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox34.Location = new System.Drawing.Point(724, 224);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(421, 155);
            this.groupBox34.TabIndex = 500;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "Intergration Information";
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.BackColor = System.Drawing.Color.LightGray;
            this.label250.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label250.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label250.Location = new System.Drawing.Point(13, 31);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(288, 17);
            this.label250.TabIndex = 498;
            this.label250.Text = "Only enter information that applies to this company";
            // 
            // txtFactoringCompanyIntergrationCompanyCode
            // 
            this.txtFactoringCompanyIntergrationCompanyCode.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyIntergrationCompanyCode.Location = new System.Drawing.Point(128, 116);
            this.txtFactoringCompanyIntergrationCompanyCode.Name = "txtFactoringCompanyIntergrationCompanyCode";
            this.txtFactoringCompanyIntergrationCompanyCode.Size = new System.Drawing.Size(282, 25);
            this.txtFactoringCompanyIntergrationCompanyCode.TabIndex = 18;
            this.txtFactoringCompanyIntergrationCompanyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label247
            // 
            this.label247.AutoEllipsis = true;
            this.label247.AutoSize = true;
            this.label247.BackColor = System.Drawing.Color.LightGray;
            this.label247.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label247.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label247.Location = new System.Drawing.Point(13, 68);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(83, 21);
            this.label247.TabIndex = 493;
            this.label247.Text = "User Name:";
            // 
            // label248
            // 
            this.label248.AutoEllipsis = true;
            this.label248.AutoSize = true;
            this.label248.BackColor = System.Drawing.Color.LightGray;
            this.label248.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label248.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label248.Location = new System.Drawing.Point(13, 118);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(109, 21);
            this.label248.TabIndex = 497;
            this.label248.Text = "Company Code:";
            // 
            // txtFactoringCompanyIntergrationUserName
            // 
            this.txtFactoringCompanyIntergrationUserName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyIntergrationUserName.Location = new System.Drawing.Point(128, 66);
            this.txtFactoringCompanyIntergrationUserName.Name = "txtFactoringCompanyIntergrationUserName";
            this.txtFactoringCompanyIntergrationUserName.Size = new System.Drawing.Size(281, 25);
            this.txtFactoringCompanyIntergrationUserName.TabIndex = 16;
            // 
            // txtFactoringCompanyIntergrationPassword
            // 
            this.txtFactoringCompanyIntergrationPassword.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyIntergrationPassword.Location = new System.Drawing.Point(128, 91);
            this.txtFactoringCompanyIntergrationPassword.Name = "txtFactoringCompanyIntergrationPassword";
            this.txtFactoringCompanyIntergrationPassword.Size = new System.Drawing.Size(281, 25);
            this.txtFactoringCompanyIntergrationPassword.TabIndex = 17;
            this.txtFactoringCompanyIntergrationPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label249
            // 
            this.label249.AutoEllipsis = true;
            this.label249.AutoSize = true;
            this.label249.BackColor = System.Drawing.Color.LightGray;
            this.label249.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label249.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label249.Location = new System.Drawing.Point(13, 93);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(73, 21);
            this.label249.TabIndex = 495;
            this.label249.Text = "Password:";
            // 
            // groupBox29
            // 
            this.groupBox29.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox29.Controls.Add(this.checkBoxAddressIsTheSame);
            this.groupBox29.Controls.Add(this.txtFactoringCompanyNOA_Address);
            this.groupBox29.Controls.Add(this.label172);
            this.groupBox29.Controls.Add(this.label173);
            this.groupBox29.Controls.Add(this.txtFactoringCompanyNOA_Zip);
            this.groupBox29.Controls.Add(this.txtFactoringCompanyNOA_City);
            this.groupBox29.Controls.Add(this.label174);
            this.groupBox29.Controls.Add(this.label175);
            this.groupBox29.Controls.Add(this.txtFactoringCompanyNOA_State);
            this.groupBox29.Controls.Add(this.txtFactoringCompanyNOA_Email);
            this.groupBox29.Controls.Add(this.label176);
            this.groupBox29.Controls.Add(this.label180);
            this.groupBox29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox29.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox29.Location = new System.Drawing.Point(33, 224);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(421, 158);
            this.groupBox29.TabIndex = 500;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Notice of Assignment (NOA) Address";
            // 
            // checkBoxAddressIsTheSame
            // 
            this.checkBoxAddressIsTheSame.AutoSize = true;
            this.checkBoxAddressIsTheSame.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.checkBoxAddressIsTheSame.Location = new System.Drawing.Point(93, 28);
            this.checkBoxAddressIsTheSame.Name = "checkBoxAddressIsTheSame";
            this.checkBoxAddressIsTheSame.Size = new System.Drawing.Size(310, 23);
            this.checkBoxAddressIsTheSame.TabIndex = 474;
            this.checkBoxAddressIsTheSame.Text = "Click here if the address is the same as above";
            this.checkBoxAddressIsTheSame.UseVisualStyleBackColor = true;
            // 
            // txtFactoringCompanyNOA_Address
            // 
            this.txtFactoringCompanyNOA_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyNOA_Address.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyNOA_Address.Location = new System.Drawing.Point(93, 54);
            this.txtFactoringCompanyNOA_Address.Name = "txtFactoringCompanyNOA_Address";
            this.txtFactoringCompanyNOA_Address.Size = new System.Drawing.Size(322, 25);
            this.txtFactoringCompanyNOA_Address.TabIndex = 7;
            // 
            // label172
            // 
            this.label172.AutoEllipsis = true;
            this.label172.AutoSize = true;
            this.label172.BackColor = System.Drawing.Color.LightGray;
            this.label172.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label172.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label172.Location = new System.Drawing.Point(5, 56);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(63, 21);
            this.label172.TabIndex = 469;
            this.label172.Text = "Address:";
            // 
            // label173
            // 
            this.label173.AutoEllipsis = true;
            this.label173.AutoSize = true;
            this.label173.BackColor = System.Drawing.Color.LightGray;
            this.label173.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label173.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label173.Location = new System.Drawing.Point(6, 81);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(39, 21);
            this.label173.TabIndex = 470;
            this.label173.Text = "City:";
            // 
            // txtFactoringCompanyNOA_Zip
            // 
            this.txtFactoringCompanyNOA_Zip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyNOA_Zip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyNOA_Zip.Location = new System.Drawing.Point(372, 79);
            this.txtFactoringCompanyNOA_Zip.Name = "txtFactoringCompanyNOA_Zip";
            this.txtFactoringCompanyNOA_Zip.Size = new System.Drawing.Size(43, 25);
            this.txtFactoringCompanyNOA_Zip.TabIndex = 10;
            this.txtFactoringCompanyNOA_Zip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFactoringCompanyNOA_City
            // 
            this.txtFactoringCompanyNOA_City.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyNOA_City.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyNOA_City.Location = new System.Drawing.Point(93, 79);
            this.txtFactoringCompanyNOA_City.Name = "txtFactoringCompanyNOA_City";
            this.txtFactoringCompanyNOA_City.Size = new System.Drawing.Size(161, 25);
            this.txtFactoringCompanyNOA_City.TabIndex = 8;
            // 
            // label174
            // 
            this.label174.AutoEllipsis = true;
            this.label174.AutoSize = true;
            this.label174.BackColor = System.Drawing.Color.LightGray;
            this.label174.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label174.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label174.Location = new System.Drawing.Point(336, 81);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(34, 21);
            this.label174.TabIndex = 473;
            this.label174.Text = "Zip:";
            // 
            // label175
            // 
            this.label175.AutoEllipsis = true;
            this.label175.AutoSize = true;
            this.label175.BackColor = System.Drawing.Color.LightGray;
            this.label175.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label175.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label175.Location = new System.Drawing.Point(255, 81);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(46, 21);
            this.label175.TabIndex = 471;
            this.label175.Text = "State:";
            // 
            // txtFactoringCompanyNOA_State
            // 
            this.txtFactoringCompanyNOA_State.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyNOA_State.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyNOA_State.Location = new System.Drawing.Point(303, 79);
            this.txtFactoringCompanyNOA_State.Name = "txtFactoringCompanyNOA_State";
            this.txtFactoringCompanyNOA_State.Size = new System.Drawing.Size(31, 25);
            this.txtFactoringCompanyNOA_State.TabIndex = 9;
            this.txtFactoringCompanyNOA_State.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFactoringCompanyNOA_Email
            // 
            this.txtFactoringCompanyNOA_Email.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyNOA_Email.Location = new System.Drawing.Point(93, 113);
            this.txtFactoringCompanyNOA_Email.Name = "txtFactoringCompanyNOA_Email";
            this.txtFactoringCompanyNOA_Email.Size = new System.Drawing.Size(322, 25);
            this.txtFactoringCompanyNOA_Email.TabIndex = 14;
            // 
            // label176
            // 
            this.label176.AutoEllipsis = true;
            this.label176.AutoSize = true;
            this.label176.BackColor = System.Drawing.Color.LightGray;
            this.label176.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label176.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label176.Location = new System.Drawing.Point(9, 115);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(48, 21);
            this.label176.TabIndex = 85;
            this.label176.Text = "Email:";
            // 
            // label180
            // 
            this.label180.AutoEllipsis = true;
            this.label180.AutoSize = true;
            this.label180.BackColor = System.Drawing.Color.LightGray;
            this.label180.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label180.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label180.Location = new System.Drawing.Point(6, 132);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(78, 21);
            this.label180.TabIndex = 69;
            this.label180.Text = "Full Name:";
            this.label180.Visible = false;
            // 
            // btnViewFactoringCompanyList
            // 
            this.btnViewFactoringCompanyList.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnViewFactoringCompanyList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewFactoringCompanyList.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewFactoringCompanyList.Location = new System.Drawing.Point(456, 49);
            this.btnViewFactoringCompanyList.Name = "btnViewFactoringCompanyList";
            this.btnViewFactoringCompanyList.Size = new System.Drawing.Size(227, 51);
            this.btnViewFactoringCompanyList.TabIndex = 37;
            this.btnViewFactoringCompanyList.Text = "Click To View And Select From Factoring Company List";
            this.btnViewFactoringCompanyList.UseVisualStyleBackColor = false;
            this.btnViewFactoringCompanyList.Click += new System.EventHandler(this.btnViewFactoringCompanyList_Click);
            // 
            // btnFactoringCompanySaveData
            // 
            this.btnFactoringCompanySaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFactoringCompanySaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFactoringCompanySaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFactoringCompanySaveData.Location = new System.Drawing.Point(916, 591);
            this.btnFactoringCompanySaveData.Name = "btnFactoringCompanySaveData";
            this.btnFactoringCompanySaveData.Size = new System.Drawing.Size(227, 36);
            this.btnFactoringCompanySaveData.TabIndex = 37;
            this.btnFactoringCompanySaveData.Text = "Save Factoring Company Data";
            this.btnFactoringCompanySaveData.UseVisualStyleBackColor = false;
            this.btnFactoringCompanySaveData.Click += new System.EventHandler(this.btnFactoringCompanySaveData_Click);
            // 
            // txtFactoringCompanyZip
            // 
            this.txtFactoringCompanyZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyZip.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyZip.Location = new System.Drawing.Point(406, 125);
            this.txtFactoringCompanyZip.Name = "txtFactoringCompanyZip";
            this.txtFactoringCompanyZip.Size = new System.Drawing.Size(43, 25);
            this.txtFactoringCompanyZip.TabIndex = 6;
            this.txtFactoringCompanyZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label181
            // 
            this.label181.AutoEllipsis = true;
            this.label181.AutoSize = true;
            this.label181.BackColor = System.Drawing.Color.LightGray;
            this.label181.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label181.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label181.Location = new System.Drawing.Point(370, 127);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(34, 21);
            this.label181.TabIndex = 465;
            this.label181.Text = "Zip:";
            // 
            // label182
            // 
            this.label182.AutoEllipsis = true;
            this.label182.AutoSize = true;
            this.label182.BackColor = System.Drawing.Color.LightGray;
            this.label182.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label182.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label182.Location = new System.Drawing.Point(39, 13);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(73, 27);
            this.label182.TabIndex = 456;
            this.label182.Text = "Active";
            this.label182.Visible = false;
            // 
            // groupBox33
            // 
            this.groupBox33.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox33.Controls.Add(this.label222);
            this.groupBox33.Controls.Add(this.txtFactoringCompanyContactEmail);
            this.groupBox33.Controls.Add(this.txtFactoringCompanyContactPhone);
            this.groupBox33.Controls.Add(this.label223);
            this.groupBox33.Controls.Add(this.label224);
            this.groupBox33.Controls.Add(this.txtFactoringCompanyContactName);
            this.groupBox33.Controls.Add(this.txtFactoringCompanyContactTitle);
            this.groupBox33.Controls.Add(this.label225);
            this.groupBox33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox33.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox33.Location = new System.Drawing.Point(33, 398);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(421, 122);
            this.groupBox33.TabIndex = 15;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Contact Person Or Representative Information";
            // 
            // label222
            // 
            this.label222.AutoEllipsis = true;
            this.label222.AutoSize = true;
            this.label222.BackColor = System.Drawing.Color.LightGray;
            this.label222.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label222.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label222.Location = new System.Drawing.Point(13, 89);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(48, 21);
            this.label222.TabIndex = 499;
            this.label222.Text = "Email:";
            // 
            // txtFactoringCompanyContactEmail
            // 
            this.txtFactoringCompanyContactEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyContactEmail.Location = new System.Drawing.Point(87, 87);
            this.txtFactoringCompanyContactEmail.Name = "txtFactoringCompanyContactEmail";
            this.txtFactoringCompanyContactEmail.Size = new System.Drawing.Size(322, 25);
            this.txtFactoringCompanyContactEmail.TabIndex = 19;
            // 
            // txtFactoringCompanyContactPhone
            // 
            this.txtFactoringCompanyContactPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyContactPhone.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyContactPhone.Location = new System.Drawing.Point(301, 61);
            this.txtFactoringCompanyContactPhone.Name = "txtFactoringCompanyContactPhone";
            this.txtFactoringCompanyContactPhone.Size = new System.Drawing.Size(108, 25);
            this.txtFactoringCompanyContactPhone.TabIndex = 18;
            this.txtFactoringCompanyContactPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFactoringCompanyContactPhone.Leave += new System.EventHandler(this.txtFactoringCompanyPhone1_Leave);
            // 
            // label223
            // 
            this.label223.AutoEllipsis = true;
            this.label223.AutoSize = true;
            this.label223.BackColor = System.Drawing.Color.LightGray;
            this.label223.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label223.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label223.Location = new System.Drawing.Point(13, 37);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(51, 21);
            this.label223.TabIndex = 493;
            this.label223.Text = "Name:";
            // 
            // label224
            // 
            this.label224.AutoEllipsis = true;
            this.label224.AutoSize = true;
            this.label224.BackColor = System.Drawing.Color.LightGray;
            this.label224.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label224.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label224.Location = new System.Drawing.Point(245, 63);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(53, 21);
            this.label224.TabIndex = 497;
            this.label224.Text = "Phone:";
            // 
            // txtFactoringCompanyContactName
            // 
            this.txtFactoringCompanyContactName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyContactName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyContactName.Location = new System.Drawing.Point(87, 35);
            this.txtFactoringCompanyContactName.Name = "txtFactoringCompanyContactName";
            this.txtFactoringCompanyContactName.Size = new System.Drawing.Size(322, 25);
            this.txtFactoringCompanyContactName.TabIndex = 16;
            // 
            // txtFactoringCompanyContactTitle
            // 
            this.txtFactoringCompanyContactTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactoringCompanyContactTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtFactoringCompanyContactTitle.Location = new System.Drawing.Point(87, 61);
            this.txtFactoringCompanyContactTitle.Name = "txtFactoringCompanyContactTitle";
            this.txtFactoringCompanyContactTitle.Size = new System.Drawing.Size(149, 25);
            this.txtFactoringCompanyContactTitle.TabIndex = 17;
        }
    }
}
