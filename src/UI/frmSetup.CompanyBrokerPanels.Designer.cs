namespace SyneRex.UI {
    public partial class frmSetup : System.Windows.Forms.Form {
        private void InitializeComponentPart7() {
            this.lblTrailerFullName.TabIndex = 69;
            this.lblTrailerFullName.Text = "Full Name:";
            // 
            // txtTrailerYear
            // 
            this.txtTrailerYear.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrailerYear.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrailerYear.Location = new System.Drawing.Point(401, 50);
            this.txtTrailerYear.Name = "txtTrailerYear";
            this.txtTrailerYear.Size = new System.Drawing.Size(48, 25);
            this.txtTrailerYear.TabIndex = 2;
            // 
            // label165
            // 
            this.label165.AutoEllipsis = true;
            this.label165.AutoSize = true;
            this.label165.BackColor = System.Drawing.Color.LightGray;
            this.label165.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label165.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label165.Location = new System.Drawing.Point(356, 52);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(41, 21);
            this.label165.TabIndex = 67;
            this.label165.Text = "Year:";
            // 
            // txtTrailerVIN
            // 
            this.txtTrailerVIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrailerVIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrailerVIN.Location = new System.Drawing.Point(128, 50);
            this.txtTrailerVIN.Name = "txtTrailerVIN";
            this.txtTrailerVIN.Size = new System.Drawing.Size(198, 25);
            this.txtTrailerVIN.TabIndex = 1;
            // 
            // label166
            // 
            this.label166.AutoEllipsis = true;
            this.label166.AutoSize = true;
            this.label166.BackColor = System.Drawing.Color.LightGray;
            this.label166.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label166.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label166.Location = new System.Drawing.Point(40, 52);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(38, 21);
            this.label166.TabIndex = 65;
            this.label166.Text = "VIN:";
            // 
            // panelSetupCompany
            // 
            this.panelSetupCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetupCompany.BackColor = System.Drawing.Color.Silver;
            this.panelSetupCompany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSetupCompany.Controls.Add(this.label227);
            this.panelSetupCompany.Controls.Add(this.label169);
            this.panelSetupCompany.Controls.Add(this.txtEditLoadsUpTo_Days);
            this.panelSetupCompany.Controls.Add(this.btnCompanySaveData);
            this.panelSetupCompany.Controls.Add(this.groupBox32);
            this.panelSetupCompany.Controls.Add(this.txtCompanyZip2);
            this.panelSetupCompany.Controls.Add(this.label203);
            this.panelSetupCompany.Controls.Add(this.txtCompanyState2);
            this.panelSetupCompany.Controls.Add(this.label204);
            this.panelSetupCompany.Controls.Add(this.txtCompanyCity2);
            this.panelSetupCompany.Controls.Add(this.label205);
            this.panelSetupCompany.Controls.Add(this.txtCompanyAddress2);
            this.panelSetupCompany.Controls.Add(this.label206);
            this.panelSetupCompany.Controls.Add(this.txtCompanyZip1);
            this.panelSetupCompany.Controls.Add(this.label193);
            this.panelSetupCompany.Controls.Add(this.label170);
            this.panelSetupCompany.Controls.Add(this.groupBox26);
            this.panelSetupCompany.Controls.Add(this.groupBox27);
            this.panelSetupCompany.Controls.Add(this.groupBox28);
            this.panelSetupCompany.Controls.Add(this.groupBox31);
            this.panelSetupCompany.Controls.Add(this.txtCompanyMC);
            this.panelSetupCompany.Controls.Add(this.label191);
            this.panelSetupCompany.Controls.Add(this.txtCompanyEmail2);
            this.panelSetupCompany.Controls.Add(this.label192);
            this.panelSetupCompany.Controls.Add(this.txtCompanyEmail1);
            this.panelSetupCompany.Controls.Add(this.lblCompanyDB_ID);
            this.panelSetupCompany.Controls.Add(this.label194);
            this.panelSetupCompany.Controls.Add(this.txtCompanyPhone2);
            this.panelSetupCompany.Controls.Add(this.label196);
            this.panelSetupCompany.Controls.Add(this.txtCompanyPhone1);
            this.panelSetupCompany.Controls.Add(this.label197);
            this.panelSetupCompany.Controls.Add(this.txtCompanyState1);
            this.panelSetupCompany.Controls.Add(this.label198);
            this.panelSetupCompany.Controls.Add(this.txtCompanyCity1);
            this.panelSetupCompany.Controls.Add(this.label199);
            this.panelSetupCompany.Controls.Add(this.label200);
            this.panelSetupCompany.Controls.Add(this.txtCompanyAddress1);
            this.panelSetupCompany.Controls.Add(this.label201);
            this.panelSetupCompany.Controls.Add(this.txtCompanyDBA_Name);
            this.panelSetupCompany.Controls.Add(this.label159);
            this.panelSetupCompany.Controls.Add(this.txtCompanyName);
            this.panelSetupCompany.Controls.Add(this.label202);
            this.panelSetupCompany.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.panelSetupCompany.Location = new System.Drawing.Point(32, 46);
            this.panelSetupCompany.Name = "panelSetupCompany";
            this.panelSetupCompany.Size = new System.Drawing.Size(1167, 648);
            this.panelSetupCompany.TabIndex = 460;
            // 
            // label227
            // 
            this.label227.AutoEllipsis = true;
            this.label227.AutoSize = true;
            this.label227.BackColor = System.Drawing.Color.LightGray;
            this.label227.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label227.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label227.Location = new System.Drawing.Point(634, 444);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(39, 21);
            this.label227.TabIndex = 476;
            this.label227.Text = "days";
            // 
            // label169
            // 
            this.label169.AutoEllipsis = true;
            this.label169.AutoSize = true;
            this.label169.BackColor = System.Drawing.Color.LightGray;
            this.label169.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label169.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label169.Location = new System.Drawing.Point(476, 444);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(119, 21);
            this.label169.TabIndex = 475;
            this.label169.Text = "Edit Loads Up To:";
            // 
            // txtEditLoadsUpTo_Days
            // 
            this.txtEditLoadsUpTo_Days.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEditLoadsUpTo_Days.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEditLoadsUpTo_Days.Location = new System.Drawing.Point(599, 441);
            this.txtEditLoadsUpTo_Days.Name = "txtEditLoadsUpTo_Days";
            this.txtEditLoadsUpTo_Days.Size = new System.Drawing.Size(35, 25);
            this.txtEditLoadsUpTo_Days.TabIndex = 474;
            this.txtEditLoadsUpTo_Days.Text = "180";
            this.txtEditLoadsUpTo_Days.Leave += new System.EventHandler(this.txtEditLoadsUpTo_Days_Leave);
            // 
            // btnCompanySaveData
            // 
            this.btnCompanySaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnCompanySaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCompanySaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompanySaveData.Location = new System.Drawing.Point(952, 582);
            this.btnCompanySaveData.Name = "btnCompanySaveData";
            this.btnCompanySaveData.Size = new System.Drawing.Size(195, 36);
            this.btnCompanySaveData.TabIndex = 37;
            this.btnCompanySaveData.Text = "Save Company Data";
            this.btnCompanySaveData.UseVisualStyleBackColor = false;
            this.btnCompanySaveData.Click += new System.EventHandler(this.btnCompanySaveData_Click);
            // 
            // groupBox32
            // 
            this.groupBox32.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox32.Controls.Add(this.label164);
            this.groupBox32.Controls.Add(this.txtCompanyIFTA_Jurisdiction);
            this.groupBox32.Controls.Add(this.txtCompanyNewYorkNumber);
            this.groupBox32.Controls.Add(this.mtxtCompanyEIN);
            this.groupBox32.Controls.Add(this.label215);
            this.groupBox32.Controls.Add(this.label207);
            this.groupBox32.Controls.Add(this.txtCompanyNewMexicoNumber);
            this.groupBox32.Controls.Add(this.label208);
            this.groupBox32.Controls.Add(this.label214);
            this.groupBox32.Controls.Add(this.txtCompanyDOT);
            this.groupBox32.Controls.Add(this.txtCompanyOregonNumber);
            this.groupBox32.Controls.Add(this.label209);
            this.groupBox32.Controls.Add(this.label213);
            this.groupBox32.Controls.Add(this.txtCompanyIRP);
            this.groupBox32.Controls.Add(this.txtCompanyKentuckyNumber);
            this.groupBox32.Controls.Add(this.label210);
            this.groupBox32.Controls.Add(this.label212);
            this.groupBox32.Controls.Add(this.txtCompanyIFTA);
            this.groupBox32.Controls.Add(this.txtCompanyStateEIN);
            this.groupBox32.Controls.Add(this.label211);
            this.groupBox32.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox32.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox32.Location = new System.Drawing.Point(41, 436);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(420, 184);
            this.groupBox32.TabIndex = 20;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Company Registration Numbers";
            // 
            // label164
            // 
            this.label164.AutoEllipsis = true;
            this.label164.AutoSize = true;
            this.label164.BackColor = System.Drawing.Color.LightGray;
            this.label164.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label164.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label164.Location = new System.Drawing.Point(203, 156);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(164, 21);
            this.label164.TabIndex = 493;
            this.label164.Text = "IFTA Jurisdiction (State):";
            // 
            // txtCompanyIFTA_Jurisdiction
            // 
            this.txtCompanyIFTA_Jurisdiction.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyIFTA_Jurisdiction.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyIFTA_Jurisdiction.Location = new System.Drawing.Point(373, 154);
            this.txtCompanyIFTA_Jurisdiction.Name = "txtCompanyIFTA_Jurisdiction";
            this.txtCompanyIFTA_Jurisdiction.Size = new System.Drawing.Size(42, 25);
            this.txtCompanyIFTA_Jurisdiction.TabIndex = 30;
            this.txtCompanyIFTA_Jurisdiction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCompanyNewYorkNumber
            // 
            this.txtCompanyNewYorkNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyNewYorkNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyNewYorkNumber.Location = new System.Drawing.Point(93, 152);
            this.txtCompanyNewYorkNumber.Name = "txtCompanyNewYorkNumber";
            this.txtCompanyNewYorkNumber.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyNewYorkNumber.TabIndex = 29;
            this.txtCompanyNewYorkNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtxtCompanyEIN
            // 
            this.mtxtCompanyEIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtCompanyEIN.Location = new System.Drawing.Point(93, 36);
            this.mtxtCompanyEIN.Mask = "00-0000000";
            this.mtxtCompanyEIN.Name = "mtxtCompanyEIN";
            this.mtxtCompanyEIN.Size = new System.Drawing.Size(108, 25);
            this.mtxtCompanyEIN.TabIndex = 21;
            this.mtxtCompanyEIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label215
            // 
            this.label215.AutoEllipsis = true;
            this.label215.AutoSize = true;
            this.label215.BackColor = System.Drawing.Color.LightGray;
            this.label215.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label215.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label215.Location = new System.Drawing.Point(6, 154);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(82, 21);
            this.label215.TabIndex = 491;
            this.label215.Text = "New York#:";
            // 
            // label207
            // 
            this.label207.AutoEllipsis = true;
            this.label207.AutoSize = true;
            this.label207.BackColor = System.Drawing.Color.LightGray;
            this.label207.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label207.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label207.Location = new System.Drawing.Point(6, 37);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(36, 21);
            this.label207.TabIndex = 475;
            this.label207.Text = "EIN:";
            // 
            // txtCompanyNewMexicoNumber
            // 
            this.txtCompanyNewMexicoNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyNewMexicoNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyNewMexicoNumber.Location = new System.Drawing.Point(307, 126);
            this.txtCompanyNewMexicoNumber.Name = "txtCompanyNewMexicoNumber";
            this.txtCompanyNewMexicoNumber.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyNewMexicoNumber.TabIndex = 28;
            this.txtCompanyNewMexicoNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label208
            // 
            this.label208.AutoEllipsis = true;
            this.label208.AutoSize = true;
            this.label208.BackColor = System.Drawing.Color.LightGray;
            this.label208.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label208.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label208.Location = new System.Drawing.Point(204, 38);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(50, 21);
            this.label208.TabIndex = 477;
            this.label208.Text = "DOT#:";
            // 
            // label214
            // 
            this.label214.AutoEllipsis = true;
            this.label214.AutoSize = true;
            this.label214.BackColor = System.Drawing.Color.LightGray;
            this.label214.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label214.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label214.Location = new System.Drawing.Point(205, 128);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(101, 21);
            this.label214.TabIndex = 489;
            this.label214.Text = "New Mexico#:";
            // 
            // txtCompanyDOT
            // 
            this.txtCompanyDOT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyDOT.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyDOT.Location = new System.Drawing.Point(307, 36);
            this.txtCompanyDOT.Name = "txtCompanyDOT";
            this.txtCompanyDOT.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyDOT.TabIndex = 22;
            this.txtCompanyDOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCompanyOregonNumber
            // 
            this.txtCompanyOregonNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyOregonNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyOregonNumber.Location = new System.Drawing.Point(93, 124);
            this.txtCompanyOregonNumber.Name = "txtCompanyOregonNumber";
            this.txtCompanyOregonNumber.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyOregonNumber.TabIndex = 27;
            this.txtCompanyOregonNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label209
            // 
            this.label209.AutoEllipsis = true;
            this.label209.AutoSize = true;
            this.label209.BackColor = System.Drawing.Color.LightGray;
            this.label209.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label209.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label209.Location = new System.Drawing.Point(6, 70);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(43, 21);
            this.label209.TabIndex = 479;
            this.label209.Text = "IRP#:";
            // 
            // label213
            // 
            this.label213.AutoEllipsis = true;
            this.label213.AutoSize = true;
            this.label213.BackColor = System.Drawing.Color.LightGray;
            this.label213.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label213.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label213.Location = new System.Drawing.Point(6, 126);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(69, 21);
            this.label213.TabIndex = 487;
            this.label213.Text = "Oregon#:";
            // 
            // txtCompanyIRP
            // 
            this.txtCompanyIRP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyIRP.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyIRP.Location = new System.Drawing.Point(93, 68);
            this.txtCompanyIRP.Name = "txtCompanyIRP";
            this.txtCompanyIRP.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyIRP.TabIndex = 23;
            this.txtCompanyIRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCompanyKentuckyNumber
            // 
            this.txtCompanyKentuckyNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyKentuckyNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyKentuckyNumber.Location = new System.Drawing.Point(307, 96);
            this.txtCompanyKentuckyNumber.Name = "txtCompanyKentuckyNumber";
            this.txtCompanyKentuckyNumber.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyKentuckyNumber.TabIndex = 26;
            this.txtCompanyKentuckyNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label210
            // 
            this.label210.AutoEllipsis = true;
            this.label210.AutoSize = true;
            this.label210.BackColor = System.Drawing.Color.LightGray;
            this.label210.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label210.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label210.Location = new System.Drawing.Point(203, 67);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(49, 21);
            this.label210.TabIndex = 481;
            this.label210.Text = "IFTA#:";
            // 
            // label212
            // 
            this.label212.AutoEllipsis = true;
            this.label212.AutoSize = true;
            this.label212.BackColor = System.Drawing.Color.LightGray;
            this.label212.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label212.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label212.Location = new System.Drawing.Point(204, 98);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(80, 21);
            this.label212.TabIndex = 485;
            this.label212.Text = "Kentucky#:";
            // 
            // txtCompanyIFTA
            // 
            this.txtCompanyIFTA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyIFTA.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyIFTA.Location = new System.Drawing.Point(307, 65);
            this.txtCompanyIFTA.Name = "txtCompanyIFTA";
            this.txtCompanyIFTA.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyIFTA.TabIndex = 24;
            this.txtCompanyIFTA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCompanyStateEIN
            // 
            this.txtCompanyStateEIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyStateEIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyStateEIN.Location = new System.Drawing.Point(93, 96);
            this.txtCompanyStateEIN.Name = "txtCompanyStateEIN";
            this.txtCompanyStateEIN.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyStateEIN.TabIndex = 25;
            this.txtCompanyStateEIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label211
            // 
            this.label211.AutoEllipsis = true;
            this.label211.AutoSize = true;
            this.label211.BackColor = System.Drawing.Color.LightGray;
            this.label211.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label211.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label211.Location = new System.Drawing.Point(6, 98);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(72, 21);
            this.label211.TabIndex = 483;
            this.label211.Text = "State ID#:";
            // 
            // txtCompanyZip2
            // 
            this.txtCompanyZip2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyZip2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyZip2.Location = new System.Drawing.Point(406, 183);
            this.txtCompanyZip2.Name = "txtCompanyZip2";
            this.txtCompanyZip2.Size = new System.Drawing.Size(43, 25);
            this.txtCompanyZip2.TabIndex = 10;
            this.txtCompanyZip2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label203
            // 
            this.label203.AutoEllipsis = true;
            this.label203.AutoSize = true;
            this.label203.BackColor = System.Drawing.Color.LightGray;
            this.label203.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label203.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label203.Location = new System.Drawing.Point(370, 185);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(34, 21);
            this.label203.TabIndex = 473;
            this.label203.Text = "Zip:";
            // 
            // txtCompanyState2
            // 
            this.txtCompanyState2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyState2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyState2.Location = new System.Drawing.Point(337, 183);
            this.txtCompanyState2.Name = "txtCompanyState2";
            this.txtCompanyState2.Size = new System.Drawing.Size(31, 25);
            this.txtCompanyState2.TabIndex = 9;
            this.txtCompanyState2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label204
            // 
            this.label204.AutoEllipsis = true;
            this.label204.AutoSize = true;
            this.label204.BackColor = System.Drawing.Color.LightGray;
            this.label204.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label204.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label204.Location = new System.Drawing.Point(289, 185);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(46, 21);
            this.label204.TabIndex = 471;
            this.label204.Text = "State:";
            // 
            // txtCompanyCity2
            // 
            this.txtCompanyCity2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyCity2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyCity2.Location = new System.Drawing.Point(127, 183);
            this.txtCompanyCity2.Name = "txtCompanyCity2";
            this.txtCompanyCity2.Size = new System.Drawing.Size(161, 25);
            this.txtCompanyCity2.TabIndex = 8;
            // 
            // label205
            // 
            this.label205.AutoEllipsis = true;
            this.label205.AutoSize = true;
            this.label205.BackColor = System.Drawing.Color.LightGray;
            this.label205.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label205.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label205.Location = new System.Drawing.Point(40, 185);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(39, 21);
            this.label205.TabIndex = 470;
            this.label205.Text = "City:";
            // 
            // txtCompanyAddress2
            // 
            this.txtCompanyAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyAddress2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyAddress2.Location = new System.Drawing.Point(127, 158);
            this.txtCompanyAddress2.Name = "txtCompanyAddress2";
            this.txtCompanyAddress2.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyAddress2.TabIndex = 7;
            // 
            // label206
            // 
            this.label206.AutoEllipsis = true;
            this.label206.AutoSize = true;
            this.label206.BackColor = System.Drawing.Color.LightGray;
            this.label206.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label206.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label206.Location = new System.Drawing.Point(39, 160);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(71, 21);
            this.label206.TabIndex = 469;
            this.label206.Text = "Address2:";
            // 
            // txtCompanyZip1
            // 
            this.txtCompanyZip1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyZip1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyZip1.Location = new System.Drawing.Point(406, 125);
            this.txtCompanyZip1.Name = "txtCompanyZip1";
            this.txtCompanyZip1.Size = new System.Drawing.Size(43, 25);
            this.txtCompanyZip1.TabIndex = 6;
            this.txtCompanyZip1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label193
            // 
            this.label193.AutoEllipsis = true;
            this.label193.AutoSize = true;
            this.label193.BackColor = System.Drawing.Color.LightGray;
            this.label193.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label193.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label193.Location = new System.Drawing.Point(370, 127);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(34, 21);
            this.label193.TabIndex = 465;
            this.label193.Text = "Zip:";
            // 
            // label170
            // 
            this.label170.AutoEllipsis = true;
            this.label170.AutoSize = true;
            this.label170.BackColor = System.Drawing.Color.LightGray;
            this.label170.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label170.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label170.Location = new System.Drawing.Point(39, 13);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(73, 27);
            this.label170.TabIndex = 456;
            this.label170.Text = "Active";
            this.label170.Visible = false;
            // 
            // groupBox26
            // 
            this.groupBox26.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox26.Controls.Add(this.label171);
            this.groupBox26.Controls.Add(this.txtCompanyContactEmail);
            this.groupBox26.Controls.Add(this.txtCompanyContactPhone);
            this.groupBox26.Controls.Add(this.label195);
            this.groupBox26.Controls.Add(this.label216);
            this.groupBox26.Controls.Add(this.txtCompanyContactName);
            this.groupBox26.Controls.Add(this.txtCompanyContactTitle);
            this.groupBox26.Controls.Add(this.label217);
            this.groupBox26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox26.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox26.Location = new System.Drawing.Point(39, 301);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(421, 122);
            this.groupBox26.TabIndex = 15;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Contact Person Or Representative Information";
            // 
            // label171
            // 
            this.label171.AutoEllipsis = true;
            this.label171.AutoSize = true;
            this.label171.BackColor = System.Drawing.Color.LightGray;
            this.label171.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label171.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label171.Location = new System.Drawing.Point(13, 89);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(48, 21);
            this.label171.TabIndex = 499;
            this.label171.Text = "Email:";
            // 
            // txtCompanyContactEmail
            // 
            this.txtCompanyContactEmail.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyContactEmail.Location = new System.Drawing.Point(87, 87);
            this.txtCompanyContactEmail.Name = "txtCompanyContactEmail";
            this.txtCompanyContactEmail.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyContactEmail.TabIndex = 19;
            // 
            // txtCompanyContactPhone
            // 
            this.txtCompanyContactPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyContactPhone.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyContactPhone.Location = new System.Drawing.Point(301, 61);
            this.txtCompanyContactPhone.Name = "txtCompanyContactPhone";
            this.txtCompanyContactPhone.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyContactPhone.TabIndex = 18;
            this.txtCompanyContactPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label195
            // 
            this.label195.AutoEllipsis = true;
            this.label195.AutoSize = true;
            this.label195.BackColor = System.Drawing.Color.LightGray;
            this.label195.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label195.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label195.Location = new System.Drawing.Point(13, 37);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(51, 21);
            this.label195.TabIndex = 493;
            this.label195.Text = "Name:";
            // 
            // label216
            // 
            this.label216.AutoEllipsis = true;
            this.label216.AutoSize = true;
            this.label216.BackColor = System.Drawing.Color.LightGray;
            this.label216.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label216.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label216.Location = new System.Drawing.Point(245, 63);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(53, 21);
            this.label216.TabIndex = 497;
            this.label216.Text = "Phone:";
            // 
            // txtCompanyContactName
            // 
            this.txtCompanyContactName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyContactName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyContactName.Location = new System.Drawing.Point(87, 35);
            this.txtCompanyContactName.Name = "txtCompanyContactName";
            this.txtCompanyContactName.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyContactName.TabIndex = 16;
            // 
            // txtCompanyContactTitle
            // 
            this.txtCompanyContactTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyContactTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyContactTitle.Location = new System.Drawing.Point(87, 61);
            this.txtCompanyContactTitle.Name = "txtCompanyContactTitle";
            this.txtCompanyContactTitle.Size = new System.Drawing.Size(149, 25);
            this.txtCompanyContactTitle.TabIndex = 17;
            this.txtCompanyContactTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label217
            // 
            this.label217.AutoEllipsis = true;
            this.label217.AutoSize = true;
            this.label217.BackColor = System.Drawing.Color.LightGray;
            this.label217.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label217.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label217.Location = new System.Drawing.Point(13, 63);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(42, 21);
            this.label217.TabIndex = 495;
            this.label217.Text = "Title:";
            // 
            // groupBox27
            // 
            this.groupBox27.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox27.Controls.Add(this.txtCompanyWebsite);
            this.groupBox27.Controls.Add(this.label167);
            this.groupBox27.Controls.Add(this.dgvCompanyAdditionalEmails);
            this.groupBox27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox27.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.groupBox27.Location = new System.Drawing.Point(731, 301);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(420, 275);
            this.groupBox27.TabIndex = 31;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Additional Email Addresses && Website";
            // 
            // txtCompanyWebsite
            // 
            this.txtCompanyWebsite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyWebsite.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyWebsite.Location = new System.Drawing.Point(91, 239);
            this.txtCompanyWebsite.Name = "txtCompanyWebsite";
            this.txtCompanyWebsite.Size = new System.Drawing.Size(320, 25);
            this.txtCompanyWebsite.TabIndex = 33;
            this.txtCompanyWebsite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label167
            // 
            this.label167.AutoEllipsis = true;
            this.label167.AutoSize = true;
            this.label167.BackColor = System.Drawing.Color.LightGray;
            this.label167.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label167.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label167.Location = new System.Drawing.Point(7, 241);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(65, 21);
            this.label167.TabIndex = 87;
            this.label167.Text = "Website:";
            // 
            // dgvCompanyAdditionalEmails
            // 
            this.dgvCompanyAdditionalEmails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompanyAdditionalEmails.Location = new System.Drawing.Point(10, 33);
            this.dgvCompanyAdditionalEmails.Name = "dgvCompanyAdditionalEmails";
            this.dgvCompanyAdditionalEmails.Size = new System.Drawing.Size(402, 198);
            this.dgvCompanyAdditionalEmails.TabIndex = 32;
            // 
            // groupBox28
            // 
            this.groupBox28.BackColor = System.Drawing.Color.Silver;
            this.groupBox28.Controls.Add(this.button15);
            this.groupBox28.Controls.Add(this.webBrowser9);
            this.groupBox28.Controls.Add(this.webBrowser10);
            this.groupBox28.Controls.Add(this.textBox44);
            this.groupBox28.Controls.Add(this.label177);
            this.groupBox28.Controls.Add(this.label178);
            this.groupBox28.Controls.Add(this.label179);
            this.groupBox28.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox28.Location = new System.Drawing.Point(812, 98);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(341, 158);
            this.groupBox28.TabIndex = 451;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Driver App Setup";
            this.groupBox28.Visible = false;
            // 
            // button15
            // 
            this.button15.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button15.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.Location = new System.Drawing.Point(130, 31);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(195, 36);
            this.button15.TabIndex = 446;
            this.button15.Text = "Click Here For App Setup";
            this.button15.UseVisualStyleBackColor = false;
            // 
            // webBrowser9
            // 
            this.webBrowser9.Location = new System.Drawing.Point(163, 54);
            this.webBrowser9.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser9.Name = "webBrowser9";
            this.webBrowser9.Size = new System.Drawing.Size(164, 44);
            this.webBrowser9.TabIndex = 448;
            this.webBrowser9.Visible = false;
            // 
            // webBrowser10
            // 
            this.webBrowser10.Location = new System.Drawing.Point(2, 39);
            this.webBrowser10.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser10.Name = "webBrowser10";
            this.webBrowser10.Size = new System.Drawing.Size(164, 44);
            this.webBrowser10.TabIndex = 447;
            this.webBrowser10.Visible = false;
            // 
            // textBox44
            // 
            this.textBox44.BackColor = System.Drawing.Color.White;
            this.textBox44.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.textBox44.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.textBox44.Location = new System.Drawing.Point(129, 103);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(195, 25);
            this.textBox44.TabIndex = 433;
            this.textBox44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.BackColor = System.Drawing.Color.LightGray;
            this.label177.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label177.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label177.Location = new System.Drawing.Point(5, 134);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(320, 17);
            this.label177.TabIndex = 445;
            this.label177.Text = "Double Click password to send a login info email message";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.BackColor = System.Drawing.Color.LightGray;
            this.label178.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label178.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label178.Location = new System.Drawing.Point(5, 104);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(120, 23);
            this.label178.TabIndex = 434;
            this.label178.Text = "App Password:";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.BackColor = System.Drawing.Color.LightGray;
            this.label179.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label179.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label179.Location = new System.Drawing.Point(5, 82);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(63, 21);
            this.label179.TabIndex = 435;
            this.label179.Text = "label179";
            // 
            // groupBox31
            // 
            this.groupBox31.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox31.Controls.Add(this.mtxtCompanyLast);
            this.groupBox31.Controls.Add(this.label189);
            this.groupBox31.Controls.Add(this.mtxtCompanyStart);
            this.groupBox31.Controls.Add(this.label190);
            this.groupBox31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox31.Font = new System.Drawing.Font("Segoe UI Black", 11F);
            this.groupBox31.Location = new System.Drawing.Point(812, 13);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(341, 74);
            this.groupBox31.TabIndex = 34;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "With Carrier From Start Date To Last Date";
            // 
            // mtxtCompanyLast
            // 
            this.mtxtCompanyLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtCompanyLast.Location = new System.Drawing.Point(253, 33);
            this.mtxtCompanyLast.Mask = "00/00/0000";
            this.mtxtCompanyLast.Name = "mtxtCompanyLast";
            this.mtxtCompanyLast.Size = new System.Drawing.Size(77, 25);
            this.mtxtCompanyLast.TabIndex = 36;
            this.mtxtCompanyLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtCompanyLast.ValidatingType = typeof(System.DateTime);
            // 
            // label189
            // 
            this.label189.AutoEllipsis = true;
            this.label189.AutoSize = true;
            this.label189.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label189.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label189.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label189.Location = new System.Drawing.Point(173, 35);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(72, 21);
            this.label189.TabIndex = 94;
            this.label189.Text = "Last Date:";
            // 
            // mtxtCompanyStart
            // 
            this.mtxtCompanyStart.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtCompanyStart.Location = new System.Drawing.Point(86, 34);
            this.mtxtCompanyStart.Mask = "00/00/0000";
            this.mtxtCompanyStart.Name = "mtxtCompanyStart";
            this.mtxtCompanyStart.Size = new System.Drawing.Size(77, 25);
            this.mtxtCompanyStart.TabIndex = 35;
            this.mtxtCompanyStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtCompanyStart.ValidatingType = typeof(System.DateTime);
            // 
            // label190
            // 
            this.label190.AutoEllipsis = true;
            this.label190.AutoSize = true;
            this.label190.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label190.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label190.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label190.Location = new System.Drawing.Point(6, 36);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(77, 21);
            this.label190.TabIndex = 92;
            this.label190.Text = "Start Date:";
            // 
            // txtCompanyMC
            // 
            this.txtCompanyMC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyMC.Enabled = false;
            this.txtCompanyMC.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.txtCompanyMC.Location = new System.Drawing.Point(325, 12);
            this.txtCompanyMC.Name = "txtCompanyMC";
            this.txtCompanyMC.Size = new System.Drawing.Size(124, 33);
            this.txtCompanyMC.TabIndex = 0;
            this.txtCompanyMC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label191
            // 
            this.label191.AutoEllipsis = true;
            this.label191.AutoSize = true;
            this.label191.BackColor = System.Drawing.Color.LightGray;
            this.label191.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label191.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label191.Location = new System.Drawing.Point(130, 13);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(144, 27);
            this.label191.TabIndex = 92;
            this.label191.Text = "Company MC:";
            // 
            // txtCompanyEmail2
            // 
            this.txtCompanyEmail2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyEmail2.Location = new System.Drawing.Point(128, 265);
            this.txtCompanyEmail2.Name = "txtCompanyEmail2";
            this.txtCompanyEmail2.Size = new System.Drawing.Size(320, 25);
            this.txtCompanyEmail2.TabIndex = 14;
            // 
            // label192
            // 
            this.label192.AutoEllipsis = true;
            this.label192.AutoSize = true;
            this.label192.BackColor = System.Drawing.Color.LightGray;
            this.label192.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label192.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label192.Location = new System.Drawing.Point(44, 267);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(56, 21);
            this.label192.TabIndex = 85;
            this.label192.Text = "Email2:";
            // 
            // txtCompanyEmail1
            // 
            this.txtCompanyEmail1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyEmail1.Location = new System.Drawing.Point(128, 240);
            this.txtCompanyEmail1.Name = "txtCompanyEmail1";
            this.txtCompanyEmail1.Size = new System.Drawing.Size(320, 25);
            this.txtCompanyEmail1.TabIndex = 13;
            // 
            // lblCompanyDB_ID
            // 
            this.lblCompanyDB_ID.AutoEllipsis = true;
            this.lblCompanyDB_ID.AutoSize = true;
            this.lblCompanyDB_ID.BackColor = System.Drawing.Color.LightGray;
            this.lblCompanyDB_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCompanyDB_ID.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyDB_ID.Location = new System.Drawing.Point(470, 17);
            this.lblCompanyDB_ID.Name = "lblCompanyDB_ID";
            this.lblCompanyDB_ID.Size = new System.Drawing.Size(48, 21);
            this.lblCompanyDB_ID.TabIndex = 79;
            this.lblCompanyDB_ID.Text = "Cell 1:";
            // 
            // label194
            // 
            this.label194.AutoEllipsis = true;
            this.label194.AutoSize = true;
            this.label194.BackColor = System.Drawing.Color.LightGray;
            this.label194.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label194.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label194.Location = new System.Drawing.Point(44, 242);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(54, 21);
            this.label194.TabIndex = 79;
            this.label194.Text = "Email1:";
            // 
            // txtCompanyPhone2
            // 
            this.txtCompanyPhone2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyPhone2.Location = new System.Drawing.Point(340, 213);
            this.txtCompanyPhone2.Name = "txtCompanyPhone2";
            this.txtCompanyPhone2.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyPhone2.TabIndex = 12;
            this.txtCompanyPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label196
            // 
            this.label196.AutoEllipsis = true;
            this.label196.AutoSize = true;
            this.label196.BackColor = System.Drawing.Color.LightGray;
            this.label196.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label196.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label196.Location = new System.Drawing.Point(277, 215);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(61, 21);
            this.label196.TabIndex = 76;
            this.label196.Text = "Phone2:";
            // 
            // txtCompanyPhone1
            // 
            this.txtCompanyPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyPhone1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyPhone1.Location = new System.Drawing.Point(128, 213);
            this.txtCompanyPhone1.Name = "txtCompanyPhone1";
            this.txtCompanyPhone1.Size = new System.Drawing.Size(108, 25);
            this.txtCompanyPhone1.TabIndex = 11;
            this.txtCompanyPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label197
            // 
            this.label197.AutoEllipsis = true;
            this.label197.AutoSize = true;
            this.label197.BackColor = System.Drawing.Color.LightGray;
            this.label197.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label197.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label197.Location = new System.Drawing.Point(41, 215);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(59, 21);
            this.label197.TabIndex = 74;
            this.label197.Text = "Phone1:";
            // 
            // txtCompanyState1
            // 
            this.txtCompanyState1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyState1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyState1.Location = new System.Drawing.Point(337, 125);
            this.txtCompanyState1.Name = "txtCompanyState1";
            this.txtCompanyState1.Size = new System.Drawing.Size(31, 25);
            this.txtCompanyState1.TabIndex = 5;
            this.txtCompanyState1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label198
            // 
            this.label198.AutoEllipsis = true;
            this.label198.AutoSize = true;
            this.label198.BackColor = System.Drawing.Color.LightGray;
            this.label198.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label198.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label198.Location = new System.Drawing.Point(289, 127);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(46, 21);
            this.label198.TabIndex = 72;
            this.label198.Text = "State:";
            // 
            // txtCompanyCity1
            // 
            this.txtCompanyCity1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyCity1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyCity1.Location = new System.Drawing.Point(128, 125);
            this.txtCompanyCity1.Name = "txtCompanyCity1";
            this.txtCompanyCity1.Size = new System.Drawing.Size(161, 25);
            this.txtCompanyCity1.TabIndex = 4;
            // 
            // label199
            // 
            this.label199.AutoEllipsis = true;
            this.label199.AutoSize = true;
            this.label199.BackColor = System.Drawing.Color.LightGray;
            this.label199.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label199.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label199.Location = new System.Drawing.Point(41, 127);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(39, 21);
            this.label199.TabIndex = 70;
            this.label199.Text = "City:";
            // 
            // label200
            // 
            this.label200.AutoEllipsis = true;
            this.label200.AutoSize = true;
            this.label200.BackColor = System.Drawing.Color.LightGray;
            this.label200.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label200.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label200.Location = new System.Drawing.Point(522, 202);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(78, 21);
            this.label200.TabIndex = 69;
            this.label200.Text = "Full Name:";
            this.label200.Visible = false;
            // 
            // txtCompanyAddress1
            // 
            this.txtCompanyAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyAddress1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyAddress1.Location = new System.Drawing.Point(128, 100);
            this.txtCompanyAddress1.Name = "txtCompanyAddress1";
            this.txtCompanyAddress1.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyAddress1.TabIndex = 3;
            // 
            // label201
            // 
            this.label201.AutoEllipsis = true;
            this.label201.AutoSize = true;
            this.label201.BackColor = System.Drawing.Color.LightGray;
            this.label201.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label201.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label201.Location = new System.Drawing.Point(40, 102);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(69, 21);
            this.label201.TabIndex = 67;
            this.label201.Text = "Address1:";
            // 
            // txtCompanyDBA_Name
            // 
            this.txtCompanyDBA_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyDBA_Name.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyDBA_Name.Location = new System.Drawing.Point(128, 74);
            this.txtCompanyDBA_Name.Name = "txtCompanyDBA_Name";
            this.txtCompanyDBA_Name.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyDBA_Name.TabIndex = 2;
            // 
            // label159
            // 
            this.label159.AutoEllipsis = true;
            this.label159.AutoSize = true;
            this.label159.BackColor = System.Drawing.Color.LightGray;
            this.label159.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label159.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label159.Location = new System.Drawing.Point(40, 76);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(82, 21);
            this.label159.TabIndex = 65;
            this.label159.Text = "DBA Name:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyName.Location = new System.Drawing.Point(128, 49);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(322, 25);
            this.txtCompanyName.TabIndex = 1;
            // 
            // label202
            // 
            this.label202.AutoEllipsis = true;
            this.label202.AutoSize = true;
            this.label202.BackColor = System.Drawing.Color.LightGray;
            this.label202.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label202.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label202.Location = new System.Drawing.Point(40, 51);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(51, 21);
            this.label202.TabIndex = 65;
            this.label202.Text = "Name:";
            // 
            // panelSetupBroker
            // 
            this.panelSetupBroker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetupBroker.BackColor = System.Drawing.Color.Silver;
            this.panelSetupBroker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSetupBroker.Controls.Add(this.checkBox6);
            this.panelSetupBroker.Controls.Add(this.checkBox2);
            this.panelSetupBroker.Controls.Add(this.btnNewBrokerDialog);
            this.panelSetupBroker.Controls.Add(this.cbxBrokerNewBroker);
            this.panelSetupBroker.Controls.Add(this.lblBrokerNewNotice);
            this.panelSetupBroker.Controls.Add(this.label168);
            this.panelSetupBroker.Controls.Add(this.dgvBrokerAll);
            this.panelSetupBroker.Controls.Add(this.dgvBrokerSearchResults);
            this.panelSetupBroker.Controls.Add(this.groupBox36);
            this.panelSetupBroker.Controls.Add(this.btnBrokerSaveData);
            this.panelSetupBroker.Controls.Add(this.txtBrokerZip);
            this.panelSetupBroker.Controls.Add(this.label187);
            this.panelSetupBroker.Controls.Add(this.label188);
            this.panelSetupBroker.Controls.Add(this.groupBox30);
            this.panelSetupBroker.Controls.Add(this.txtBrokerMC);
            this.panelSetupBroker.Controls.Add(this.label228);
            this.panelSetupBroker.Controls.Add(this.txtBrokerEmail);
            this.panelSetupBroker.Controls.Add(this.lblBrokerDB_ID);
            this.panelSetupBroker.Controls.Add(this.label231);
            this.panelSetupBroker.Controls.Add(this.txtBrokerPhone2);
            this.panelSetupBroker.Controls.Add(this.label232);
            this.panelSetupBroker.Controls.Add(this.txtBrokerPhone1);
            this.panelSetupBroker.Controls.Add(this.label233);
            this.panelSetupBroker.Controls.Add(this.txtBrokerState);
            this.panelSetupBroker.Controls.Add(this.label234);
            this.panelSetupBroker.Controls.Add(this.txtBrokerCity);
            this.panelSetupBroker.Controls.Add(this.label235);
            this.panelSetupBroker.Controls.Add(this.txtBrokerAddress);
            this.panelSetupBroker.Controls.Add(this.label237);
            this.panelSetupBroker.Controls.Add(this.txtBrokerDBA_Name);
            this.panelSetupBroker.Controls.Add(this.label238);
            this.panelSetupBroker.Controls.Add(this.txtBrokerName);
            this.panelSetupBroker.Controls.Add(this.label239);
            this.panelSetupBroker.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.panelSetupBroker.Location = new System.Drawing.Point(14, 42);
            this.panelSetupBroker.Name = "panelSetupBroker";
            this.panelSetupBroker.Size = new System.Drawing.Size(1167, 648);
            this.panelSetupBroker.TabIndex = 474;
            // 
            // btnNewBrokerDialog
            // 
            this.btnNewBrokerDialog.Location = new System.Drawing.Point(308, 560);
            this.btnNewBrokerDialog.Name = "btnNewBrokerDialog";
            this.btnNewBrokerDialog.Size = new System.Drawing.Size(140, 29);
            this.btnNewBrokerDialog.TabIndex = 506;
            this.btnNewBrokerDialog.Text = "New Broker";
            this.btnNewBrokerDialog.UseVisualStyleBackColor = true;
            this.btnNewBrokerDialog.Click += new System.EventHandler(this.btnNewBrokerDialog_Click);
            // 
            // cbxBrokerNewBroker
            // 
            this.cbxBrokerNewBroker.AutoSize = true;
            this.cbxBrokerNewBroker.BackColor = System.Drawing.Color.Orange;
            this.cbxBrokerNewBroker.Font = new System.Drawing.Font("Segoe UI", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.cbxBrokerNewBroker.Location = new System.Drawing.Point(176, 14);
            this.cbxBrokerNewBroker.Name = "cbxBrokerNewBroker";
            this.cbxBrokerNewBroker.Size = new System.Drawing.Size(273, 29);
            this.cbxBrokerNewBroker.TabIndex = 505;
            this.cbxBrokerNewBroker.Text = "Click For New Broker Setup";
            this.cbxBrokerNewBroker.UseVisualStyleBackColor = false;
            this.cbxBrokerNewBroker.CheckedChanged += new System.EventHandler(this.cbxBrokerNewBroker_CheckedChanged);
            // 
            // lblBrokerNewNotice
            // 
            this.lblBrokerNewNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
