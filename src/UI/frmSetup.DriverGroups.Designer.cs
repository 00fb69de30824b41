using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HtmlAgilityPack;
using Renci.SshNet;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        #region [--DRIVER SETUP--]
        /// <summary>
        /// Lays out the driver setup controls and wires their events; the deposit box starts
        /// hidden.
        /// </summary>
        private void InitializeComponentPart2()
        {
            #region [--DEPOSIT ACCOUNT--]
                //Deposit Account Group Box Controls
                groupBoxDepositAccount.Controls.Add(lblDepositAccountDriverNumber);
                groupBoxDepositAccount.Controls.Add(lblDepositAccountNotYetCollected);
                groupBoxDepositAccount.Controls.Add(cbxDepositAccountStartingBalance);
                groupBoxDepositAccount.Controls.Add(label513);
                groupBoxDepositAccount.Controls.Add(cbxDepositAccountRefund);
                groupBoxDepositAccount.Controls.Add(cbxDepositAccountCollect);
                groupBoxDepositAccount.Controls.Add(btnDepositAccountSave);
                groupBoxDepositAccount.Controls.Add(txtDepositAccountAmount);
                groupBoxDepositAccount.Controls.Add(mtxtDepositAccountDate);
                groupBoxDepositAccount.Controls.Add(label515);
                groupBoxDepositAccount.Controls.Add(label514);
                groupBoxDepositAccount.Controls.Add(lblDepositAccountCurrent);
                groupBoxDepositAccount.Controls.Add(label512);

                groupBoxDepositAccount.Font = new System.Drawing.Font("Segoe UI", 10F);
                groupBoxDepositAccount.Location = new System.Drawing.Point(465, 175);
                groupBoxDepositAccount.Name = "groupBoxDepositAccount";
                groupBoxDepositAccount.Size = new System.Drawing.Size(336, 241);
                groupBoxDepositAccount.TabIndex = 458;
                groupBoxDepositAccount.TabStop = false;
                groupBoxDepositAccount.Text = "View/Add/Deduct Deposit Amounts";
                groupBoxDepositAccount.Visible = false;
                //
                // cmbDepositAccountTruckDepositHolder
                //
                this.cmbDepositAccountTruckDepositHolder.FormattingEnabled = true;
                this.cmbDepositAccountTruckDepositHolder.Location = new System.Drawing.Point(218, 104);
                this.cmbDepositAccountTruckDepositHolder.Name = "cmbDepositAccountTruckDepositHolder";
                this.cmbDepositAccountTruckDepositHolder.Size = new System.Drawing.Size(108, 25);
                this.cmbDepositAccountTruckDepositHolder.TabIndex = 429;
                this.cmbDepositAccountTruckDepositHolder.Text = "TruckDepositHolder";
                this.cmbDepositAccountTruckDepositHolder.Visible = false;
                //
                // label561
                //
                this.label561.AutoSize = true;
                this.label561.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
                this.label561.Location = new System.Drawing.Point(12, 109);
                this.label561.Name = "label561";
                this.label561.Size = new System.Drawing.Size(109, 19);
                this.label561.TabIndex = 428;
                this.label561.Text = "Truck Number:";
                //
                // cmbDepositAccountTruckList
                //
                this.cmbDepositAccountTruckList.FormattingEnabled = true;
                this.cmbDepositAccountTruckList.Location = new System.Drawing.Point(122, 106);
                this.cmbDepositAccountTruckList.Name = "cmbDepositAccountTruckList";
                this.cmbDepositAccountTruckList.Size = new System.Drawing.Size(88, 25);
                this.cmbDepositAccountTruckList.TabIndex = 427;
                //
                // lblDepositAccountDriverNumber
                //
                this.lblDepositAccountDriverNumber.AutoSize = true;
                this.lblDepositAccountDriverNumber.Font = new System.Drawing.Font("Segoe UI", 8F);
                this.lblDepositAccountDriverNumber.Location = new System.Drawing.Point(193, 178);
                this.lblDepositAccountDriverNumber.Name = "lblDepositAccountDriverNumber";
                this.lblDepositAccountDriverNumber.Size = new System.Drawing.Size(50, 13);
                this.lblDepositAccountDriverNumber.TabIndex = 426;
                this.lblDepositAccountDriverNumber.Text = "label519";
                //
                // lblDepositAccountNotYetCollected
                //
                this.lblDepositAccountNotYetCollected.AutoSize = true;
                this.lblDepositAccountNotYetCollected.BackColor = System.Drawing.Color.LightGreen;
                this.lblDepositAccountNotYetCollected.Font = new System.Drawing.Font("Segoe UI", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                this.lblDepositAccountNotYetCollected.Location = new System.Drawing.Point(212, 55);
                this.lblDepositAccountNotYetCollected.Name = "lblDepositAccountNotYetCollected";
                this.lblDepositAccountNotYetCollected.Size = new System.Drawing.Size(120, 19);
                this.lblDepositAccountNotYetCollected.TabIndex = 425;
                this.lblDepositAccountNotYetCollected.Text = "Not Yet Collected";
                //
                // cbxDepositAccountStartingBalance
                //
                this.cbxDepositAccountStartingBalance.AutoSize = true;
                this.cbxDepositAccountStartingBalance.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                this.cbxDepositAccountStartingBalance.Location = new System.Drawing.Point(15, 161);
                this.cbxDepositAccountStartingBalance.Name = "cbxDepositAccountStartingBalance";
                this.cbxDepositAccountStartingBalance.Size = new System.Drawing.Size(259, 19);
                this.cbxDepositAccountStartingBalance.TabIndex = 424;
                this.cbxDepositAccountStartingBalance.Text = "Click To Enter Starting/Adjusting Amount";
                this.cbxDepositAccountStartingBalance.UseVisualStyleBackColor = true;
                //
                // label513
                //
                this.label513.AutoSize = true;
                this.label513.BackColor = System.Drawing.Color.Yellow;
                this.label513.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                this.label513.Location = new System.Drawing.Point(11, 189);
                this.label513.Name = "label513";
                this.label513.Size = new System.Drawing.Size(174, 38);
                this.label513.TabIndex = 423;
                this.label513.Text = "Funds Collected/Refunded\r\nvia the Driver Settlement";
                //
                // cbxDepositAccountRefund
                //
                this.cbxDepositAccountRefund.AutoSize = true;
                this.cbxDepositAccountRefund.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                this.cbxDepositAccountRefund.Location = new System.Drawing.Point(177, 140);
                this.cbxDepositAccountRefund.Name = "cbxDepositAccountRefund";
                this.cbxDepositAccountRefund.Size = new System.Drawing.Size(115, 19);
                this.cbxDepositAccountRefund.TabIndex = 422;
                this.cbxDepositAccountRefund.Text = "Click To Refund";
                this.cbxDepositAccountRefund.UseVisualStyleBackColor = true;
                //
                // cbxDepositAccountCollect
                //
                this.cbxDepositAccountCollect.AutoSize = true;
                this.cbxDepositAccountCollect.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                this.cbxDepositAccountCollect.Location = new System.Drawing.Point(15, 140);
                this.cbxDepositAccountCollect.Name = "cbxDepositAccountCollect";
                this.cbxDepositAccountCollect.Size = new System.Drawing.Size(115, 19);
                this.cbxDepositAccountCollect.TabIndex = 421;
                this.cbxDepositAccountCollect.Text = "Click To Collect";
                this.cbxDepositAccountCollect.UseVisualStyleBackColor = true;
                //
                // btnDepositAccountSave
                //
                this.btnDepositAccountSave.BackColor = System.Drawing.Color.DodgerBlue;
                this.btnDepositAccountSave.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
                this.btnDepositAccountSave.Location = new System.Drawing.Point(191, 191);
                this.btnDepositAccountSave.Name = "btnDepositAccountSave";
                this.btnDepositAccountSave.Size = new System.Drawing.Size(140, 36);
                this.btnDepositAccountSave.TabIndex = 90;
                this.btnDepositAccountSave.Text = "Save Deposit Info";
                this.btnDepositAccountSave.UseVisualStyleBackColor = false;
                //
                // txtDepositAccountAmount
                //
                this.txtDepositAccountAmount.BackColor = System.Drawing.SystemColors.Info;
                this.txtDepositAccountAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                this.txtDepositAccountAmount.Cursor = System.Windows.Forms.Cursors.PanEast;
                this.txtDepositAccountAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                this.txtDepositAccountAmount.Location = new System.Drawing.Point(122, 79);
                this.txtDepositAccountAmount.Name = "txtDepositAccountAmount";
                this.txtDepositAccountAmount.Size = new System.Drawing.Size(88, 25);
                this.txtDepositAccountAmount.TabIndex = 89;
                this.txtDepositAccountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                //
                // mtxtDepositAccountDate
                //
                this.mtxtDepositAccountDate.BackColor = System.Drawing.SystemColors.Info;
                this.mtxtDepositAccountDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                this.mtxtDepositAccountDate.Location = new System.Drawing.Point(122, 53);
                this.mtxtDepositAccountDate.Mask = "00/00/0000";
                this.mtxtDepositAccountDate.Name = "mtxtDepositAccountDate";
                this.mtxtDepositAccountDate.Size = new System.Drawing.Size(88, 25);
                this.mtxtDepositAccountDate.TabIndex = 88;
                this.mtxtDepositAccountDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.mtxtDepositAccountDate.ValidatingType = typeof(System.DateTime);
                //
                // label515
                //
                this.label515.AutoSize = true;
                this.label515.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
                this.label515.Location = new System.Drawing.Point(12, 56);
                this.label515.Name = "label515";
                this.label515.Size = new System.Drawing.Size(82, 19);
                this.label515.TabIndex = 0;
                this.label515.Text = "Enter Date:";
                //
                // label514
                //
                this.label514.AutoSize = true;
                this.label514.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
                this.label514.Location = new System.Drawing.Point(12, 82);
                this.label514.Name = "label514";
                this.label514.Size = new System.Drawing.Size(104, 19);
                this.label514.TabIndex = 0;
                this.label514.Text = "Enter Amount:";
                //
                // lblDepositAccountCurrent
                //
                this.lblDepositAccountCurrent.AutoSize = true;
                this.lblDepositAccountCurrent.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
                this.lblDepositAccountCurrent.Location = new System.Drawing.Point(209, 25);
                this.lblDepositAccountCurrent.Name = "lblDepositAccountCurrent";
                this.lblDepositAccountCurrent.Size = new System.Drawing.Size(137, 21);
                this.lblDepositAccountCurrent.TabIndex = 0;
                this.lblDepositAccountCurrent.Text = "Deposit Balance:";
                //
                // label512
                //
                this.label512.AutoSize = true;
                this.label512.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
                this.label512.Location = new System.Drawing.Point(11, 25);
                this.label512.Name = "label512";
                this.label512.Size = new System.Drawing.Size(198, 21);
                this.label512.TabIndex = 0;
                this.label512.Text = "Current Deposit Balance:";
            #endregion

            this.btnDriverSaveData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDriverSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDriverSaveData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnDriverSaveData.Location = new System.Drawing.Point(958, 566);
            this.btnDriverSaveData.Name = "btnDriverSaveData";
            this.btnDriverSaveData.Size = new System.Drawing.Size(195, 36);
            this.btnDriverSaveData.TabIndex = 457;
            this.btnDriverSaveData.Text = "Save Driver Data";
            this.btnDriverSaveData.UseVisualStyleBackColor = false;
            this.btnDriverSaveData.Click += new System.EventHandler(this.btnDriverSaveData_Click);
            this.btnDriverSaveData.Enter += new System.EventHandler(this.btnDriverSaveData_Enter);

            this.lblDriverActiveInActive.AutoEllipsis = true;
            this.lblDriverActiveInActive.AutoSize = true;
            this.lblDriverActiveInActive.BackColor = System.Drawing.Color.LightGray;
            this.lblDriverActiveInActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDriverActiveInActive.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblDriverActiveInActive.Location = new System.Drawing.Point(39, 13);
            this.lblDriverActiveInActive.Name = "lblDriverActiveInActive";
            this.lblDriverActiveInActive.Size = new System.Drawing.Size(73, 27);
            this.lblDriverActiveInActive.TabIndex = 456;
            this.lblDriverActiveInActive.Text = "Active";

            this.groupBox12.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox12.Controls.Add(this.txtDriverDrugAndAlcoholClearingValidDays);
            this.groupBox12.Controls.Add(this.txtDriverMVRValidDays);
            this.groupBox12.Controls.Add(this.txtDriverCertificateOfViolationsValidDays);
            this.groupBox12.Controls.Add(this.txtDriverMedicalValidDays);
            this.groupBox12.Controls.Add(this.txtDriverLicenseValidDays);
            this.groupBox12.Controls.Add(this.txtDriverYearsAsDriver);
            this.groupBox12.Controls.Add(this.txtDriverLicenseNumber);
            this.groupBox12.Controls.Add(this.label100);
            this.groupBox12.Controls.Add(this.txtDriverLicenseState);
            this.groupBox12.Controls.Add(this.label99);
            this.groupBox12.Controls.Add(this.mtxtDriverDrugAndAlcoholClearingExpiry);
            this.groupBox12.Controls.Add(this.mtxtDriverMVRExpiry);
            this.groupBox12.Controls.Add(this.mtxtDriverCertificateOfViolationsExpiry);
            this.groupBox12.Controls.Add(this.mtxtDriverMedicalCardExpiryDate);
            this.groupBox12.Controls.Add(this.label255);
            this.groupBox12.Controls.Add(this.label254);
            this.groupBox12.Controls.Add(this.label252);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.mtxtDriverLicenseExpiryDate);
            this.groupBox12.Controls.Add(this.label35);
            this.groupBox12.Controls.Add(this.mtxtDriverLicenseFirstIssuedDate);
            this.groupBox12.Controls.Add(this.label42);
            this.groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox12.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBox12.Location = new System.Drawing.Point(27, 404);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(421, 229);
            this.groupBox12.TabIndex = 455;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Required Driver Information";

            this.txtDriverDrugAndAlcoholClearingValidDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverDrugAndAlcoholClearingValidDays.Enabled = false;
            this.txtDriverDrugAndAlcoholClearingValidDays.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverDrugAndAlcoholClearingValidDays.Location = new System.Drawing.Point(302, 172);
            this.txtDriverDrugAndAlcoholClearingValidDays.Name = "txtDriverDrugAndAlcoholClearingValidDays";
            this.txtDriverDrugAndAlcoholClearingValidDays.Size = new System.Drawing.Size(107, 25);
            this.txtDriverDrugAndAlcoholClearingValidDays.TabIndex = 102;

            this.txtDriverMVRValidDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverMVRValidDays.Enabled = false;
            this.txtDriverMVRValidDays.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverMVRValidDays.Location = new System.Drawing.Point(302, 145);
            this.txtDriverMVRValidDays.Name = "txtDriverMVRValidDays";
            this.txtDriverMVRValidDays.Size = new System.Drawing.Size(107, 25);
            this.txtDriverMVRValidDays.TabIndex = 102;

            this.txtDriverCertificateOfViolationsValidDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverCertificateOfViolationsValidDays.Enabled = false;
            this.txtDriverCertificateOfViolationsValidDays.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverCertificateOfViolationsValidDays.Location = new System.Drawing.Point(302, 120);
            this.txtDriverCertificateOfViolationsValidDays.Name = "txtDriverCertificateOfViolationsValidDays";
            this.txtDriverCertificateOfViolationsValidDays.Size = new System.Drawing.Size(107, 25);
            this.txtDriverCertificateOfViolationsValidDays.TabIndex = 102;

            this.txtDriverMedicalValidDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverMedicalValidDays.Enabled = false;
            this.txtDriverMedicalValidDays.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverMedicalValidDays.Location = new System.Drawing.Point(302, 95);
            this.txtDriverMedicalValidDays.Name = "txtDriverMedicalValidDays";
            this.txtDriverMedicalValidDays.Size = new System.Drawing.Size(107, 25);
            this.txtDriverMedicalValidDays.TabIndex = 102;

            this.txtDriverLicenseValidDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverLicenseValidDays.Enabled = false;
            this.txtDriverLicenseValidDays.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverLicenseValidDays.Location = new System.Drawing.Point(302, 70);
            this.txtDriverLicenseValidDays.Name = "txtDriverLicenseValidDays";
            this.txtDriverLicenseValidDays.Size = new System.Drawing.Size(107, 25);
            this.txtDriverLicenseValidDays.TabIndex = 102;

            this.txtDriverYearsAsDriver.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverYearsAsDriver.Enabled = false;
            this.txtDriverYearsAsDriver.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverYearsAsDriver.Location = new System.Drawing.Point(302, 45);
            this.txtDriverYearsAsDriver.Name = "txtDriverYearsAsDriver";
            this.txtDriverYearsAsDriver.Size = new System.Drawing.Size(107, 25);
            this.txtDriverYearsAsDriver.TabIndex = 102;

            this.txtDriverLicenseNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverLicenseNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverLicenseNumber.Location = new System.Drawing.Point(170, 19);
            this.txtDriverLicenseNumber.Name = "txtDriverLicenseNumber";
            this.txtDriverLicenseNumber.Size = new System.Drawing.Size(125, 25);
            this.txtDriverLicenseNumber.TabIndex = 100;

            this.label100.AutoEllipsis = true;
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.LightGray;
            this.label100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label100.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label100.Location = new System.Drawing.Point(6, 21);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(158, 21);
            this.label100.TabIndex = 101;
            this.label100.Text = "Driver License Number:";

            this.txtDriverLicenseState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverLicenseState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverLicenseState.Location = new System.Drawing.Point(373, 19);
            this.txtDriverLicenseState.Name = "txtDriverLicenseState";
            this.txtDriverLicenseState.Size = new System.Drawing.Size(36, 25);
            this.txtDriverLicenseState.TabIndex = 98;

            this.label99.AutoEllipsis = true;
            this.label99.AutoSize = true;
            this.label99.BackColor = System.Drawing.Color.LightGray;
            this.label99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label99.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label99.Location = new System.Drawing.Point(325, 21);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(46, 21);
            this.label99.TabIndex = 99;
            this.label99.Text = "State:";

            this.mtxtDriverDrugAndAlcoholClearingExpiry.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverDrugAndAlcoholClearingExpiry.Location = new System.Drawing.Point(218, 172);
            this.mtxtDriverDrugAndAlcoholClearingExpiry.Mask = "00/00/0000";
            this.mtxtDriverDrugAndAlcoholClearingExpiry.Name = "mtxtDriverDrugAndAlcoholClearingExpiry";
            this.mtxtDriverDrugAndAlcoholClearingExpiry.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverDrugAndAlcoholClearingExpiry.TabIndex = 97;
            this.mtxtDriverDrugAndAlcoholClearingExpiry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverDrugAndAlcoholClearingExpiry.ValidatingType = typeof(System.DateTime);

            this.mtxtDriverMVRExpiry.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverMVRExpiry.Location = new System.Drawing.Point(218, 145);
            this.mtxtDriverMVRExpiry.Mask = "00/00/0000";
            this.mtxtDriverMVRExpiry.Name = "mtxtDriverMVRExpiry";
            this.mtxtDriverMVRExpiry.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverMVRExpiry.TabIndex = 97;
            this.mtxtDriverMVRExpiry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverMVRExpiry.ValidatingType = typeof(System.DateTime);

            this.mtxtDriverCertificateOfViolationsExpiry.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverCertificateOfViolationsExpiry.Location = new System.Drawing.Point(218, 120);
            this.mtxtDriverCertificateOfViolationsExpiry.Mask = "00/00/0000";
            this.mtxtDriverCertificateOfViolationsExpiry.Name = "mtxtDriverCertificateOfViolationsExpiry";
            this.mtxtDriverCertificateOfViolationsExpiry.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverCertificateOfViolationsExpiry.TabIndex = 97;
            this.mtxtDriverCertificateOfViolationsExpiry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverCertificateOfViolationsExpiry.ValidatingType = typeof(System.DateTime);

            this.mtxtDriverMedicalCardExpiryDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverMedicalCardExpiryDate.Location = new System.Drawing.Point(218, 95);
            this.mtxtDriverMedicalCardExpiryDate.Mask = "00/00/0000";
            this.mtxtDriverMedicalCardExpiryDate.Name = "mtxtDriverMedicalCardExpiryDate";
            this.mtxtDriverMedicalCardExpiryDate.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverMedicalCardExpiryDate.TabIndex = 97;
            this.mtxtDriverMedicalCardExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverMedicalCardExpiryDate.ValidatingType = typeof(System.DateTime);

            this.label255.AutoEllipsis = true;
            this.label255.AutoSize = true;
            this.label255.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label255.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label255.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label255.Location = new System.Drawing.Point(6, 174);
            this.label255.Name = "label255";
            this.label255.Size = new System.Drawing.Size(215, 21);
            this.label255.TabIndex = 96;
            this.label255.Text = "Drug And Alcohol Clearing Date:";

            this.label254.AutoEllipsis = true;
            this.label254.AutoSize = true;
            this.label254.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label254.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label254.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label254.Location = new System.Drawing.Point(6, 147);
            this.label254.Name = "label254";
            this.label254.Size = new System.Drawing.Size(145, 21);
            this.label254.TabIndex = 96;
            this.label254.Text = "MVR Expiration Date:";

            this.label252.AutoEllipsis = true;
            this.label252.AutoSize = true;
            this.label252.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label252.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label252.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label252.Location = new System.Drawing.Point(6, 122);
            this.label252.Name = "label252";
            this.label252.Size = new System.Drawing.Size(199, 21);
            this.label252.TabIndex = 96;
            this.label252.Text = "Certificate Of Violations Date:";

            this.label47.AutoEllipsis = true;
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label47.Location = new System.Drawing.Point(6, 97);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(197, 21);
            this.label47.TabIndex = 96;
            this.label47.Text = "Medical Card Expiration Date:";

            this.mtxtDriverLicenseExpiryDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverLicenseExpiryDate.Location = new System.Drawing.Point(218, 70);
            this.mtxtDriverLicenseExpiryDate.Mask = "00/00/0000";
            this.mtxtDriverLicenseExpiryDate.Name = "mtxtDriverLicenseExpiryDate";
            this.mtxtDriverLicenseExpiryDate.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverLicenseExpiryDate.TabIndex = 95;
            this.mtxtDriverLicenseExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverLicenseExpiryDate.ValidatingType = typeof(System.DateTime);

            this.label35.AutoEllipsis = true;
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label35.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label35.Location = new System.Drawing.Point(6, 72);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(160, 21);
            this.label35.TabIndex = 94;
            this.label35.Text = "License Expiration Date:";

            this.mtxtDriverLicenseFirstIssuedDate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverLicenseFirstIssuedDate.Location = new System.Drawing.Point(218, 45);
            this.mtxtDriverLicenseFirstIssuedDate.Mask = "00/00/0000";
            this.mtxtDriverLicenseFirstIssuedDate.Name = "mtxtDriverLicenseFirstIssuedDate";
            this.mtxtDriverLicenseFirstIssuedDate.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverLicenseFirstIssuedDate.TabIndex = 93;
            this.mtxtDriverLicenseFirstIssuedDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverLicenseFirstIssuedDate.ValidatingType = typeof(System.DateTime);

            this.label42.AutoEllipsis = true;
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label42.Location = new System.Drawing.Point(6, 47);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(209, 21);
            this.label42.TabIndex = 92;
            this.label42.Text = "Driver License First Issued Date:";

            this.txtELD_UserName.BackColor = System.Drawing.Color.White;
            this.txtELD_UserName.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtELD_UserName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtELD_UserName.Location = new System.Drawing.Point(467, 446);
            this.txtELD_UserName.Name = "txtELD_UserName";
            this.txtELD_UserName.Size = new System.Drawing.Size(281, 25);
            this.txtELD_UserName.TabIndex = 453;
            this.txtELD_UserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label572.AutoSize = true;
            this.label572.BackColor = System.Drawing.Color.LightGray;
            this.label572.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label572.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label572.Location = new System.Drawing.Point(467, 418);
            this.label572.Name = "label572";
            this.label572.Size = new System.Drawing.Size(197, 21);
            this.label572.TabIndex = 454;
            this.label572.Text = "ELD UserName/Email Address";

            this.groupBox8.BackColor = System.Drawing.Color.Silver;
            this.groupBox8.Controls.Add(this.txtDriversBankAccountNumber);
            this.groupBox8.Controls.Add(this.label541);
            this.groupBox8.Controls.Add(this.txtDriversWireRouting);
            this.groupBox8.Controls.Add(this.label540);
            this.groupBox8.Controls.Add(this.txtDriversACHRouting);
            this.groupBox8.Controls.Add(this.label539);
            this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox8.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox8.Location = new System.Drawing.Point(467, 482);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(281, 122);
            this.groupBox8.TabIndex = 452;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Settlement Bank Account Details";

            this.txtDriversBankAccountNumber.BackColor = System.Drawing.Color.White;
            this.txtDriversBankAccountNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriversBankAccountNumber.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDriversBankAccountNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtDriversBankAccountNumber.Location = new System.Drawing.Point(92, 85);
            this.txtDriversBankAccountNumber.Name = "txtDriversBankAccountNumber";
            this.txtDriversBankAccountNumber.Size = new System.Drawing.Size(175, 25);
            this.txtDriversBankAccountNumber.TabIndex = 406;
            this.txtDriversBankAccountNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label541.AutoSize = true;
            this.label541.BackColor = System.Drawing.Color.LightGray;
            this.label541.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label541.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label541.Location = new System.Drawing.Point(10, 87);
            this.label541.Name = "label541";
            this.label541.Size = new System.Drawing.Size(74, 21);
            this.label541.TabIndex = 407;
            this.label541.Text = "Account#:";

            this.txtDriversWireRouting.BackColor = System.Drawing.Color.White;
            this.txtDriversWireRouting.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriversWireRouting.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDriversWireRouting.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtDriversWireRouting.Location = new System.Drawing.Point(145, 59);
            this.txtDriversWireRouting.Name = "txtDriversWireRouting";
            this.txtDriversWireRouting.Size = new System.Drawing.Size(122, 25);
            this.txtDriversWireRouting.TabIndex = 404;
            this.txtDriversWireRouting.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label540.AutoSize = true;
            this.label540.BackColor = System.Drawing.Color.LightGray;
            this.label540.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label540.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label540.Location = new System.Drawing.Point(10, 61);
            this.label540.Name = "label540";
            this.label540.Size = new System.Drawing.Size(106, 21);
            this.label540.TabIndex = 405;
            this.label540.Text = "Wire Routing#:";

            this.txtDriversACHRouting.BackColor = System.Drawing.Color.White;
            this.txtDriversACHRouting.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriversACHRouting.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDriversACHRouting.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtDriversACHRouting.Location = new System.Drawing.Point(145, 33);
            this.txtDriversACHRouting.Name = "txtDriversACHRouting";
            this.txtDriversACHRouting.Size = new System.Drawing.Size(122, 25);
            this.txtDriversACHRouting.TabIndex = 402;
            this.txtDriversACHRouting.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label539.AutoSize = true;
            this.label539.BackColor = System.Drawing.Color.LightGray;
            this.label539.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label539.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label539.Location = new System.Drawing.Point(10, 35);
            this.label539.Name = "label539";
            this.label539.Size = new System.Drawing.Size(104, 21);
            this.label539.TabIndex = 403;
            this.label539.Text = "ACH Routing#:";

            this.groupBox21.BackColor = System.Drawing.Color.Silver;
            this.groupBox21.Controls.Add(this.btnCreateAndGetCreds);
            this.groupBox21.Controls.Add(this.webBrowserGetCred);
            this.groupBox21.Controls.Add(this.webBrowserCreateCred);
            this.groupBox21.Controls.Add(this.txtAppPassword);
            this.groupBox21.Controls.Add(this.lblDriverAppSetupInstructions);
            this.groupBox21.Controls.Add(this.label549);
            this.groupBox21.Controls.Add(this.lblDriverApp);
            this.groupBox21.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox21.Location = new System.Drawing.Point(812, 393);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(341, 158);
            this.groupBox21.TabIndex = 451;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Driver App Setup";

            this.btnCreateAndGetCreds.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnCreateAndGetCreds.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCreateAndGetCreds.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCreateAndGetCreds.Location = new System.Drawing.Point(130, 31);
            this.btnCreateAndGetCreds.Name = "btnCreateAndGetCreds";
            this.btnCreateAndGetCreds.Size = new System.Drawing.Size(195, 36);
            this.btnCreateAndGetCreds.TabIndex = 446;
            this.btnCreateAndGetCreds.Text = "Click Here For App Setup";
            this.btnCreateAndGetCreds.UseVisualStyleBackColor = false;
            this.btnCreateAndGetCreds.Click += new System.EventHandler(this.btnCreateAndGetCreds_Click);

            this.webBrowserGetCred.Location = new System.Drawing.Point(163, 54);
            this.webBrowserGetCred.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserGetCred.Name = "webBrowserGetCred";
            this.webBrowserGetCred.Size = new System.Drawing.Size(164, 44);
            this.webBrowserGetCred.TabIndex = 448;
            this.webBrowserGetCred.Visible = false;

            this.webBrowserCreateCred.Location = new System.Drawing.Point(2, 39);
            this.webBrowserCreateCred.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserCreateCred.Name = "webBrowserCreateCred";
            this.webBrowserCreateCred.Size = new System.Drawing.Size(164, 44);
            this.webBrowserCreateCred.TabIndex = 447;
            this.webBrowserCreateCred.Visible = false;

            this.txtAppPassword.BackColor = System.Drawing.Color.White;
            this.txtAppPassword.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtAppPassword.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtAppPassword.Location = new System.Drawing.Point(129, 103);
            this.txtAppPassword.Name = "txtAppPassword";
            this.txtAppPassword.Size = new System.Drawing.Size(195, 25);
            this.txtAppPassword.TabIndex = 433;
            this.txtAppPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.lblDriverAppSetupInstructions.AutoSize = true;
            this.lblDriverAppSetupInstructions.BackColor = System.Drawing.Color.LightGray;
            this.lblDriverAppSetupInstructions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriverAppSetupInstructions.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic);
            this.lblDriverAppSetupInstructions.Location = new System.Drawing.Point(5, 134);
            this.lblDriverAppSetupInstructions.Name = "lblDriverAppSetupInstructions";
            this.lblDriverAppSetupInstructions.Size = new System.Drawing.Size(320, 17);
            this.lblDriverAppSetupInstructions.TabIndex = 445;
            this.lblDriverAppSetupInstructions.Text = "Double Click password to send a login info email message";

            this.label549.AutoSize = true;
            this.label549.BackColor = System.Drawing.Color.LightGray;
            this.label549.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label549.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label549.Location = new System.Drawing.Point(5, 104);
            this.label549.Name = "label549";
            this.label549.Size = new System.Drawing.Size(120, 23);
            this.label549.TabIndex = 434;
            this.label549.Text = "App Password:";

            this.lblDriverApp.AutoSize = true;
            this.lblDriverApp.BackColor = System.Drawing.Color.LightGray;
            this.lblDriverApp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDriverApp.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDriverApp.Location = new System.Drawing.Point(5, 82);
            this.lblDriverApp.Name = "lblDriverApp";
            this.lblDriverApp.Size = new System.Drawing.Size(90, 21);
            this.lblDriverApp.TabIndex = 435;
            this.lblDriverApp.Text = "lblDriverApp";

            this.groupBoxDriverContract.BackColor = System.Drawing.Color.Silver;
            this.groupBoxDriverContract.Controls.Add(this.txtDriverContractTrailerNumber);
            this.groupBoxDriverContract.Controls.Add(this.label567);
            this.groupBoxDriverContract.Controls.Add(this.btnDriverContractSend);
            this.groupBoxDriverContract.Controls.Add(this.txtDriverContractTruckNumber);
            this.groupBoxDriverContract.Controls.Add(this.label560);
            this.groupBoxDriverContract.Controls.Add(this.label565);
            this.groupBoxDriverContract.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBoxDriverContract.Location = new System.Drawing.Point(812, 235);
            this.groupBoxDriverContract.Name = "groupBoxDriverContract";
            this.groupBoxDriverContract.Size = new System.Drawing.Size(341, 149);
            this.groupBoxDriverContract.TabIndex = 450;
            this.groupBoxDriverContract.TabStop = false;
            this.groupBoxDriverContract.Text = "Driver Contract/Lease";

            this.txtDriverContractTrailerNumber.BackColor = System.Drawing.Color.White;
            this.txtDriverContractTrailerNumber.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDriverContractTrailerNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtDriverContractTrailerNumber.Location = new System.Drawing.Point(130, 90);
            this.txtDriverContractTrailerNumber.Name = "txtDriverContractTrailerNumber";
            this.txtDriverContractTrailerNumber.Size = new System.Drawing.Size(195, 25);
            this.txtDriverContractTrailerNumber.TabIndex = 447;
            this.txtDriverContractTrailerNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label567.AutoSize = true;
            this.label567.BackColor = System.Drawing.Color.LightGray;
            this.label567.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label567.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label567.Location = new System.Drawing.Point(6, 94);
            this.label567.Name = "label567";
            this.label567.Size = new System.Drawing.Size(109, 21);
            this.label567.TabIndex = 448;
            this.label567.Text = "Trailer Number:";

            this.btnDriverContractSend.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDriverContractSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDriverContractSend.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnDriverContractSend.Location = new System.Drawing.Point(130, 22);
            this.btnDriverContractSend.Name = "btnDriverContractSend";
            this.btnDriverContractSend.Size = new System.Drawing.Size(195, 36);
            this.btnDriverContractSend.TabIndex = 446;
            this.btnDriverContractSend.Text = "Click To Send Contract";
            this.btnDriverContractSend.UseVisualStyleBackColor = false;
            this.btnDriverContractSend.Click += new System.EventHandler(this.btnDriverContractSend_Click);

            this.txtDriverContractTruckNumber.BackColor = System.Drawing.Color.White;
            this.txtDriverContractTruckNumber.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.txtDriverContractTruckNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.txtDriverContractTruckNumber.Location = new System.Drawing.Point(130, 64);
            this.txtDriverContractTruckNumber.Name = "txtDriverContractTruckNumber";
            this.txtDriverContractTruckNumber.Size = new System.Drawing.Size(195, 25);
            this.txtDriverContractTruckNumber.TabIndex = 433;
            this.txtDriverContractTruckNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label560.AutoSize = true;
            this.label560.BackColor = System.Drawing.Color.LightGray;
            this.label560.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label560.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Italic);
            this.label560.Location = new System.Drawing.Point(5, 122);
            this.label560.Name = "label560";
            this.label560.Size = new System.Drawing.Size(306, 17);
            this.label560.TabIndex = 445;
            this.label560.Text = "Make sure to enter the correct Truck && Trailer Numbers";

            this.label565.AutoSize = true;
            this.label565.BackColor = System.Drawing.Color.LightGray;
            this.label565.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label565.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.label565.Location = new System.Drawing.Point(6, 68);
            this.label565.Name = "label565";
            this.label565.Size = new System.Drawing.Size(104, 21);
            this.label565.TabIndex = 434;
            this.label565.Text = "Truck Number:";

            this.txtDriverDBA_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverDBA_Name.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverDBA_Name.Location = new System.Drawing.Point(125, 374);
            this.txtDriverDBA_Name.Name = "txtDriverDBA_Name";
            this.txtDriverDBA_Name.Size = new System.Drawing.Size(323, 25);
            this.txtDriverDBA_Name.TabIndex = 99;

            this.label12.AutoEllipsis = true;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.LightGray;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label12.Location = new System.Drawing.Point(26, 377);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 21);
            this.label12.TabIndex = 100;
            this.label12.Text = "DBA Name:";

            this.groupBoxPayPlan.BackColor = System.Drawing.Color.Silver;
            this.groupBoxPayPlan.Controls.Add(this.txtDriverFreeEmptyMiles);
            this.groupBoxPayPlan.Controls.Add(this.label11);
            this.groupBoxPayPlan.Controls.Add(this.txtDriverEmptyRate);
            this.groupBoxPayPlan.Controls.Add(this.label10);
            this.groupBoxPayPlan.Controls.Add(this.txtDriverLoadedRate);
            this.groupBoxPayPlan.Controls.Add(this.label9);
            this.groupBoxPayPlan.Controls.Add(this.txtDriverDispatchPercent);
            this.groupBoxPayPlan.Controls.Add(this.label8);
            this.groupBoxPayPlan.Controls.Add(this.txtDriverPercent);
            this.groupBoxPayPlan.Controls.Add(this.cmbDriverPayPlan);
            this.groupBoxPayPlan.Controls.Add(this.label6);
            this.groupBoxPayPlan.Controls.Add(this.label7);
            this.groupBoxPayPlan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxPayPlan.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBoxPayPlan.Location = new System.Drawing.Point(812, 99);
            this.groupBoxPayPlan.Name = "groupBoxPayPlan";
            this.groupBoxPayPlan.Size = new System.Drawing.Size(341, 125);
            this.groupBoxPayPlan.TabIndex = 98;
            this.groupBoxPayPlan.TabStop = false;
            this.groupBoxPayPlan.Text = "Driver Pay Plan";

            this.txtDriverFreeEmptyMiles.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverFreeEmptyMiles.Location = new System.Drawing.Point(278, 88);
            this.txtDriverFreeEmptyMiles.Name = "txtDriverFreeEmptyMiles";
            this.txtDriverFreeEmptyMiles.Size = new System.Drawing.Size(57, 25);
            this.txtDriverFreeEmptyMiles.TabIndex = 104;
            this.txtDriverFreeEmptyMiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label11.AutoEllipsis = true;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.LightGray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label11.Location = new System.Drawing.Point(156, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 21);
            this.label11.TabIndex = 103;
            this.label11.Text = "Free Empty Miles:";

            this.txtDriverEmptyRate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverEmptyRate.Location = new System.Drawing.Point(93, 88);
            this.txtDriverEmptyRate.Name = "txtDriverEmptyRate";
            this.txtDriverEmptyRate.Size = new System.Drawing.Size(62, 25);
            this.txtDriverEmptyRate.TabIndex = 102;
            this.txtDriverEmptyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label10.AutoEllipsis = true;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.LightGray;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label10.Location = new System.Drawing.Point(6, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 21);
            this.label10.TabIndex = 101;
            this.label10.Text = "Empty Rate:";

            this.txtDriverLoadedRate.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverLoadedRate.Location = new System.Drawing.Point(278, 60);
            this.txtDriverLoadedRate.Name = "txtDriverLoadedRate";
            this.txtDriverLoadedRate.Size = new System.Drawing.Size(57, 25);
            this.txtDriverLoadedRate.TabIndex = 100;
            this.txtDriverLoadedRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label9.AutoEllipsis = true;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.LightGray;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label9.Location = new System.Drawing.Point(186, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 21);
            this.label9.TabIndex = 99;
            this.label9.Text = "Loaded Rate:";

            this.txtDriverDispatchPercent.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverDispatchPercent.Location = new System.Drawing.Point(93, 60);
            this.txtDriverDispatchPercent.Name = "txtDriverDispatchPercent";
            this.txtDriverDispatchPercent.Size = new System.Drawing.Size(62, 25);
            this.txtDriverDispatchPercent.TabIndex = 98;
            this.txtDriverDispatchPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label8.AutoEllipsis = true;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.LightGray;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label8.Location = new System.Drawing.Point(6, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 21);
            this.label8.TabIndex = 97;
            this.label8.Text = "Dispatch %:";

            this.txtDriverPercent.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverPercent.Location = new System.Drawing.Point(278, 33);
            this.txtDriverPercent.Name = "txtDriverPercent";
            this.txtDriverPercent.Size = new System.Drawing.Size(57, 25);
            this.txtDriverPercent.TabIndex = 96;
            this.txtDriverPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.cmbDriverPayPlan.FormattingEnabled = true;
            this.cmbDriverPayPlan.Items.AddRange(new object[] {
            "Percent",
            "Mileage"});
            this.cmbDriverPayPlan.Location = new System.Drawing.Point(93, 33);
            this.cmbDriverPayPlan.Name = "cmbDriverPayPlan";
            this.cmbDriverPayPlan.Size = new System.Drawing.Size(83, 25);
            this.cmbDriverPayPlan.TabIndex = 95;
            this.cmbDriverPayPlan.Text = "Percent";

            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.LightGray;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label6.Location = new System.Drawing.Point(225, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 21);
            this.label6.TabIndex = 94;
            this.label6.Text = "Pay %:";

            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.LightGray;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label7.Location = new System.Drawing.Point(6, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 21);
            this.label7.TabIndex = 92;
            this.label7.Text = "Pay Plan:";

            this.groupBoxDriverStartLast.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBoxDriverStartLast.Controls.Add(this.mtxtDriverLast);
            this.groupBoxDriverStartLast.Controls.Add(this.label5);
            this.groupBoxDriverStartLast.Controls.Add(this.mtxtDriverStart);
            this.groupBoxDriverStartLast.Controls.Add(this.label4);
            this.groupBoxDriverStartLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDriverStartLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBoxDriverStartLast.Location = new System.Drawing.Point(812, 13);
            this.groupBoxDriverStartLast.Name = "groupBoxDriverStartLast";
            this.groupBoxDriverStartLast.Size = new System.Drawing.Size(341, 74);
            this.groupBoxDriverStartLast.TabIndex = 97;
            this.groupBoxDriverStartLast.TabStop = false;
            this.groupBoxDriverStartLast.Text = "With Carrier From Start Date To Last Date";

            this.mtxtDriverLast.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverLast.Location = new System.Drawing.Point(253, 33);
            this.mtxtDriverLast.Mask = "00/00/0000";
            this.mtxtDriverLast.Name = "mtxtDriverLast";
            this.mtxtDriverLast.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverLast.TabIndex = 95;
            this.mtxtDriverLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverLast.ValidatingType = typeof(System.DateTime);

            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.Location = new System.Drawing.Point(173, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 21);
            this.label5.TabIndex = 94;
            this.label5.Text = "Last Date:";

            this.mtxtDriverStart.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverStart.Location = new System.Drawing.Point(86, 34);
            this.mtxtDriverStart.Mask = "00/00/0000";
            this.mtxtDriverStart.Name = "mtxtDriverStart";
            this.mtxtDriverStart.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverStart.TabIndex = 93;
            this.mtxtDriverStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverStart.ValidatingType = typeof(System.DateTime);

            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.Location = new System.Drawing.Point(6, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 21);
            this.label4.TabIndex = 92;
            this.label4.Text = "Start Date:";

            this.mtxtDriverEIN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverEIN.Location = new System.Drawing.Point(371, 343);
            this.mtxtDriverEIN.Mask = "00-0000000";
            this.mtxtDriverEIN.Name = "mtxtDriverEIN";
            this.mtxtDriverEIN.Size = new System.Drawing.Size(77, 25);
            this.mtxtDriverEIN.TabIndex = 96;
            this.mtxtDriverEIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.LightGray;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(271, 345);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 21);
            this.label3.TabIndex = 95;
            this.label3.Text = "EIN:";

            this.mtxtDriverSSN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverSSN.Location = new System.Drawing.Point(127, 343);
            this.mtxtDriverSSN.Mask = "000-00-0000";
            this.mtxtDriverSSN.Name = "mtxtDriverSSN";
            this.mtxtDriverSSN.Size = new System.Drawing.Size(87, 25);
            this.mtxtDriverSSN.TabIndex = 94;
            this.mtxtDriverSSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LightGray;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(27, 345);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 21);
            this.label2.TabIndex = 93;
            this.label2.Text = "SSN:";

            this.txtDriverNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDriverNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.txtDriverNumber.Location = new System.Drawing.Point(293, 12);
            this.txtDriverNumber.Name = "txtDriverNumber";
            this.txtDriverNumber.Size = new System.Drawing.Size(156, 33);
            this.txtDriverNumber.TabIndex = 0;
            this.txtDriverNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDriverNumber.TextChanged += new System.EventHandler(this.txtDriverNumber_TextChanged);
            this.txtDriverNumber.Leave += new System.EventHandler(this.txtDriverNumber_Leave);

            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.LightGray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.label1.Location = new System.Drawing.Point(130, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 27);
            this.label1.TabIndex = 92;
            this.label1.Text = "Driver Number:";

            this.mtxtDriverDOB.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mtxtDriverDOB.Location = new System.Drawing.Point(126, 315);
            this.mtxtDriverDOB.Mask = "00/00/0000";
            this.mtxtDriverDOB.Name = "mtxtDriverDOB";
            this.mtxtDriverDOB.Size = new System.Drawing.Size(87, 25);
            this.mtxtDriverDOB.TabIndex = 91;
            this.mtxtDriverDOB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDriverDOB.ValidatingType = typeof(System.DateTime);

            this.lblDriverAdultMinor.AutoEllipsis = true;
            this.lblDriverAdultMinor.AutoSize = true;
            this.lblDriverAdultMinor.BackColor = System.Drawing.Color.LightGray;
            this.lblDriverAdultMinor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDriverAdultMinor.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDriverAdultMinor.Location = new System.Drawing.Point(312, 317);
            this.lblDriverAdultMinor.Name = "lblDriverAdultMinor";
            this.lblDriverAdultMinor.Size = new System.Drawing.Size(87, 21);
            this.lblDriverAdultMinor.TabIndex = 90;
            this.lblDriverAdultMinor.Text = "AdultMinor:";

            this.txtDriverAge.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDriverAge.Location = new System.Drawing.Point(272, 315);
            this.txtDriverAge.Name = "txtDriverAge";
            this.txtDriverAge.Size = new System.Drawing.Size(36, 25);
            this.txtDriverAge.TabIndex = 89;
            this.txtDriverAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label60.AutoEllipsis = true;
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.LightGray;
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label60.Location = new System.Drawing.Point(232, 317);
            this.label60.Name = "label60";
        }
        #endregion
    }
}
