/*
 * Shows a fixed-size, always-on-top dialog that edits the trip record held in
 * ManageDocuments.ld_trip. On load it fills the labels, the rate box and the show-rate checkbox
 * from that record. Leaving the rate box reformats the typed amount and rewrites the checkbox
 * caption to match. OK writes the edited values back into the same shared record and closes, while
 * Cancel closes without writing anything. Load reads ld_trip directly, so the record has to be set
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{
    public class frmTripSheet : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtTripSheetRate;
        private Label label2;
        private TextBox txtTripSheetStreetAddress;
        private Label label3;
        private TextBox txtTripSheetPickUpNumber;
        private Label lblTripSheetLoadAmount;
        private Label lblTripSheetCityStateZip;
        private Label label6;
        private CheckBox cbxTripSheetShow;
        private Label lblTripSheetLoadNumber;
        private Label lblTripSheetDriverNumber;
        private Button btnTripSheetOK;
        private Button btnTripSheetCancel;

        public frmTripSheet()
        {
            InitializeComponent();
            // Equal minimum and maximum sizes pin the window at 676x341, so the user cannot resize
            // it.
            MaximumSize = new System.Drawing.Size(676, 341);
            MinimumSize = new System.Drawing.Size(676, 341);
            var buttons = new List<Button>();

            buttons.Add(btnTripSheetOK);
            buttons.Add(btnTripSheetCancel);

            // Set the format for the controls
            foreach (var button in buttons)
            {
                format.controlBackColorAndForeColor(button, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
            TopMost = true;
        }

        private void frmTripSheet_Load(object sender, EventArgs e)
        {
            // The amount is formatted once and reused for the label, the rate box and the checkbox
            // caption, so all three show the same text.
            var loadAmount = format.moneyFormat_to_display(ManageDocuments.ld_trip.loadAmount);

            lblTripSheetLoadNumber.Text = "Load Number: " + ManageDocuments.ld_trip.loadNumber;
            lblTripSheetDriverNumber.Text = "Driver Number:  " + ManageDocuments.ld_trip.driverNumber;
            lblTripSheetLoadAmount.Text = "Rate Con Load Amount:  " + loadAmount;

            txtTripSheetRate.Text = loadAmount;

            if (ManageDocuments.ld_trip.loadStops.Count > 0)
            {
                // Only the first stop is shown, with any "*," removed and the text trimmed, e.g.
                // "*, DALLAS, TX 75243, USA" becomes "DALLAS, TX 75243, USA".
                lblTripSheetCityStateZip.Text = ManageDocuments.ld_trip.loadStops[0].Stop_Address.Replace("*,", "").Trim();
            }
            else
            {
                lblTripSheetCityStateZip.Text = "";
            }


            if (ManageDocuments.ld_trip.ShowRate == false)
            {
                cbxTripSheetShow.Checked = false;
            }
            else
            {
                cbxTripSheetShow.Checked = true;
            }

            cbxTripSheetShow.Text = "Check here to show " + loadAmount + " on the Trip Instructions";
        }

        private void btnTripSheetOK_Click(object sender, EventArgs e)
        {
            // An empty street becomes "*", giving e.g. "*, DALLAS, TX 75243, USA". The city part
            // comes from the label, so it cannot be edited on this form.
            ManageDocuments.ld_trip.loadStop1_FullAddress = (txtTripSheetStreetAddress.Text == "" ? "*" : txtTripSheetStreetAddress.Text.ToUpper()) + ", " + lblTripSheetCityStateZip.Text;
            ManageDocuments.ld_trip.pickUpNumber = txtTripSheetPickUpNumber.Text;
            // The rate text shown on screen is converted back to its stored form with
            // moneyFormat_to_db.
            ManageDocuments.ld_trip.loadAmount = format.moneyFormat_to_db(txtTripSheetRate.Text);
            ManageDocuments.ld_trip.ShowRate = cbxTripSheetShow.Checked ?  true : false; 
            Close(); 
        }

        private void btnTripSheetCancel_Click(object sender, EventArgs e)
        {
            Close(); 
        }

        private void txtTripSheetRate_Leave(object sender, EventArgs e)
        {
            // Apart from Load, this is the only place the checkbox caption is updated, so it
            // follows the rate the user typed.
            var loadAmount = format.moneyFormat_to_display(txtTripSheetRate.Text);

            txtTripSheetRate.Text = loadAmount;

            cbxTripSheetShow.Text = "Check here to show " + loadAmount + " on the Trip Instructions";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTripSheet));
            this.label1 = new Label();
            this.txtTripSheetRate = new TextBox();
            this.label2 = new Label();
            this.txtTripSheetStreetAddress = new TextBox();
            this.label3 = new Label();
            this.txtTripSheetPickUpNumber = new TextBox();
            this.lblTripSheetLoadAmount = new Label();
            this.lblTripSheetCityStateZip = new Label();
            this.label6 = new Label();
            this.cbxTripSheetShow = new CheckBox();
            this.lblTripSheetLoadNumber = new Label();
            this.lblTripSheetDriverNumber = new Label();
            this.btnTripSheetOK = new Button();
            this.btnTripSheetCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(9, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trip Sheet Rate:";
            // 
            // txtTripSheetRate
            // 
            this.txtTripSheetRate.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTripSheetRate.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtTripSheetRate.Location = new System.Drawing.Point(232, 91);
            this.txtTripSheetRate.Name = "txtTripSheetRate";
            this.txtTripSheetRate.Size = new System.Drawing.Size(104, 29);
            this.txtTripSheetRate.TabIndex = 1;
            this.txtTripSheetRate.Leave += new EventHandler(this.txtTripSheetRate_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(9, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "First PickUp Street Address:";
            // 
            // txtTripSheetStreetAddress
            // 
            this.txtTripSheetStreetAddress.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTripSheetStreetAddress.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtTripSheetStreetAddress.Location = new System.Drawing.Point(232, 126);
            this.txtTripSheetStreetAddress.Name = "txtTripSheetStreetAddress";
            this.txtTripSheetStreetAddress.Size = new System.Drawing.Size(405, 29);
            this.txtTripSheetStreetAddress.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(9, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "PickUp Number:";
            // 
            // txtTripSheetPickUpNumber
            // 
            this.txtTripSheetPickUpNumber.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTripSheetPickUpNumber.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtTripSheetPickUpNumber.Location = new System.Drawing.Point(232, 191);
            this.txtTripSheetPickUpNumber.Name = "txtTripSheetPickUpNumber";
            this.txtTripSheetPickUpNumber.Size = new System.Drawing.Size(405, 29);
            this.txtTripSheetPickUpNumber.TabIndex = 3;
            // 
            // lblTripSheetLoadAmount
            // 
            this.lblTripSheetLoadAmount.AutoSize = true;
            this.lblTripSheetLoadAmount.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblTripSheetLoadAmount.Location = new System.Drawing.Point(337, 95);
            this.lblTripSheetLoadAmount.Name = "lblTripSheetLoadAmount";
            this.lblTripSheetLoadAmount.Size = new System.Drawing.Size(179, 21);
            this.lblTripSheetLoadAmount.TabIndex = 0;
            this.lblTripSheetLoadAmount.Text = "Load Amout:  $ 1,200.00";
            // 
            // lblTripSheetCityStateZip
            // 
            this.lblTripSheetCityStateZip.AutoSize = true;
            this.lblTripSheetCityStateZip.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblTripSheetCityStateZip.Location = new System.Drawing.Point(227, 158);
            this.lblTripSheetCityStateZip.Name = "lblTripSheetCityStateZip";
            this.lblTripSheetCityStateZip.Size = new System.Drawing.Size(176, 21);
            this.lblTripSheetCityStateZip.TabIndex = 0;
            this.lblTripSheetCityStateZip.Text = "DALLAS, TX 75243, USA";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(9, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(217, 21);
            this.label6.TabIndex = 0;
            this.label6.Text = "First PickUp City, State, Zip:";
            // 
            // cbxTripSheetShow
            // 
            this.cbxTripSheetShow.AutoSize = true;
            this.cbxTripSheetShow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cbxTripSheetShow.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbxTripSheetShow.Location = new System.Drawing.Point(232, 226);
            this.cbxTripSheetShow.Name = "cbxTripSheetShow";
            this.cbxTripSheetShow.Size = new System.Drawing.Size(405, 25);
            this.cbxTripSheetShow.TabIndex = 4;
            this.cbxTripSheetShow.Text = "Check here to show $ 1,200.00 on the Trip Instructions";
            this.cbxTripSheetShow.UseVisualStyleBackColor = false;
            // 
            // lblTripSheetLoadNumber
            // 
            this.lblTripSheetLoadNumber.AutoSize = true;
            this.lblTripSheetLoadNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblTripSheetLoadNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblTripSheetLoadNumber.Location = new System.Drawing.Point(9, 19);
            this.lblTripSheetLoadNumber.Name = "lblTripSheetLoadNumber";
            this.lblTripSheetLoadNumber.Size = new System.Drawing.Size(231, 25);
            this.lblTripSheetLoadNumber.TabIndex = 0;
            this.lblTripSheetLoadNumber.Text = "Load Number:  9756369";
            // 
            // lblTripSheetDriverNumber
            // 
            this.lblTripSheetDriverNumber.AutoSize = true;
            this.lblTripSheetDriverNumber.Font = new System.Drawing.Font("Segoe UI Black", 14F);
            this.lblTripSheetDriverNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblTripSheetDriverNumber.Location = new System.Drawing.Point(9, 48);
            this.lblTripSheetDriverNumber.Name = "lblTripSheetDriverNumber";
            this.lblTripSheetDriverNumber.Size = new System.Drawing.Size(210, 25);
            this.lblTripSheetDriverNumber.TabIndex = 0;
            this.lblTripSheetDriverNumber.Text = "Driver Number:  0410";
            // 
            // btnTripSheetOK
            // 
            this.btnTripSheetOK.BackColor = System.Drawing.Color.Navy;
            this.btnTripSheetOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnTripSheetOK.ForeColor = System.Drawing.Color.White;
            this.btnTripSheetOK.Location = new System.Drawing.Point(443, 257);
            this.btnTripSheetOK.Name = "btnTripSheetOK";
            this.btnTripSheetOK.Size = new System.Drawing.Size(75, 33);
            this.btnTripSheetOK.TabIndex = 5;
            this.btnTripSheetOK.Text = "OK";
            this.btnTripSheetOK.UseVisualStyleBackColor = false;
            this.btnTripSheetOK.Click += new EventHandler(this.btnTripSheetOK_Click);
            // 
            // btnTripSheetCancel
            // 
            this.btnTripSheetCancel.BackColor = System.Drawing.Color.Navy;
            this.btnTripSheetCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnTripSheetCancel.ForeColor = System.Drawing.Color.White;
            this.btnTripSheetCancel.Location = new System.Drawing.Point(523, 257);
            this.btnTripSheetCancel.Name = "btnTripSheetCancel";
            this.btnTripSheetCancel.Size = new System.Drawing.Size(94, 33);
            this.btnTripSheetCancel.TabIndex = 6;
            this.btnTripSheetCancel.Text = "Cancel";
            this.btnTripSheetCancel.UseVisualStyleBackColor = false;
            this.btnTripSheetCancel.Click += new EventHandler(this.btnTripSheetCancel_Click);
            // 
            // frmTripSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(660, 302);
            this.Controls.Add(this.btnTripSheetCancel);
            this.Controls.Add(this.btnTripSheetOK);
            this.Controls.Add(this.cbxTripSheetShow);
            this.Controls.Add(this.txtTripSheetPickUpNumber);
            this.Controls.Add(this.lblTripSheetDriverNumber);
            this.Controls.Add(this.lblTripSheetLoadNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTripSheetStreetAddress);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTripSheetRate);
            this.Controls.Add(this.lblTripSheetCityStateZip);
            this.Controls.Add(this.lblTripSheetLoadAmount);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTripSheet";
            this.Text = "Trip Sheet Info";
            this.Load += new EventHandler(this.frmTripSheet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
