/*
 * Fills the password and server boxes from the saved entry that matches the chosen address, and
 * writes the boxes back as one tblThisCoEmail row. Load and each pick from the list both run
 * showAccount. Save builds an emailClass, stops if isMissing reports anything, then writes the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Sets up a company email account (tblThisCoEmail): its password and the servers used when it
    /// sends through its own provider. The caller sets the static email before opening it.
    /// </summary>
    public partial class frmEmailSetup : Form
    {
        /// <summary>
        /// Read once on load to preset the address box, and set to the address after each save;
        /// null shows as blank.
        /// </summary>
        public static string email = "";

        public frmEmailSetup()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            btnEmailSetupSave.BackColor = btnEmailSetupClose.BackColor = frmELNEBEX.lightNavy2;
            btnEmailSetupSave.ForeColor = btnEmailSetupClose.ForeColor = frmELNEBEX.lightLightGrayText;
        }

        private void frmEmailSetup_Load(object sender, EventArgs e)
        {
            cmbEmailSetupEmail.Items.Clear();
            // Every saved address is offered, so picking one fills the boxes with its settings.
            cmbEmailSetupEmail.Items.AddRange(frmELNEBEX.c.companyEmailList.Select(a => a.email).ToArray());
            cmbEmailSetupEmail.Text = email ?? "";
            showAccount();
        }

        private void cmbEmailSetupEmail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when an item is picked from the list; typing an address does not refill
            // the boxes.
            showAccount();
        }

        /// <summary>Fills the boxes from the saved account with this address, if there is one.</summary>
        private void showAccount()
        {
            // Matches the box text exactly, case included; an address with no saved row gets a
            // fresh emailClass, so the boxes show its defaults, blank where those are null.
            emailClass account = frmELNEBEX.c.companyEmailList.FirstOrDefault(a => a.email == cmbEmailSetupEmail.Text) ?? new emailClass();
            txtEmailSetupPassword.Text = account.emailCredentials ?? "";
            cmbEmailSetupIncomingType.Text = account.emailPOPorIMAP ?? "";
            txtEmailSetupIncomingServer.Text = account.emailIncomingSMTP ?? "";
            txtEmailSetupIncomingPort.Text = account.emailIncomingPort ?? "";
            txtEmailSetupOutgoingServer.Text = account.emailOutgoingSMTP ?? "";
            txtEmailSetupOutgoingPort.Text = account.emailOutgoingPort ?? "";
            cmbEmailSetupSecurity.Text = account.emailSSL_Security ?? "";
        }

        /// <summary>
        /// Saves the account when nothing required is missing: updates the row of that address,
        /// or adds one for this MC, then reloads the company's email list.
        /// </summary>
        private void btnEmailSetupSave_Click(object sender, EventArgs e)
        {
            string address = cmbEmailSetupEmail.Text.Trim();
            emailClass saved = frmELNEBEX.c.companyEmailList.FirstOrDefault(a => a.email == address);
            emailClass account = new emailClass()
            {
                email = address,
                emailDomain = address.Contains("@") ? address.Split('@')[1] : "",
                emailCredentials = txtEmailSetupPassword.Text.Trim(),
                emailDept = saved?.emailDept,
                emailPOPorIMAP = cmbEmailSetupIncomingType.Text.Trim(),
                emailIncomingSMTP = txtEmailSetupIncomingServer.Text.Trim(),
                emailIncomingPort = txtEmailSetupIncomingPort.Text.Trim(),
                emailOutgoingSMTP = txtEmailSetupOutgoingServer.Text.Trim(),
                emailOutgoingPort = txtEmailSetupOutgoingPort.Text.Trim(),
                emailSSL_Security = cmbEmailSetupSecurity.Text.Trim()
            };

            // isMissing is empty when nothing required is missing; otherwise its text is listed in
            // the alert and nothing is written.
            if (account.isMissing != "")
            {
                BusinessLogic.messages.showAlert.msg_Info("Please enter:\n\n" + account.isMissing, "EMAIL SETUP");
                return;
            }

            // Values must stay in the same order as the column list; ThisCoEmailID is null for an
            // address not yet saved, otherwise the saved row's ID.
            updateData.insertUpdateSQL("ThisCoEmailID,email,emailDomain,emailCredentials,emailDept,emailPOPorIMAP,MC_Number,emailIncomingSMTP,emailOutgoingSMTP,emailIncomingPort,emailOutgoingPort,emailSSL_Security,submittedBy",
                "tblThisCoEmail", "ThisCoEmailID", new List<object> {
                    (saved == null ? (object)null : saved.ThisCoEmailID), account.email, account.emailDomain, account.emailCredentials, account.emailDept, account.emailPOPorIMAP,
                    frmELNEBEX._MC, account.emailIncomingSMTP, account.emailOutgoingSMTP, account.emailIncomingPort, account.emailOutgoingPort, account.emailSSL_Security, time.getUserName()
                });

            frmELNEBEX.c = new BusinessLogic.companyCarrier.company();
            // A later opening of the window starts on this address.
            email = address;
            lblEmailSetupNotice.Text = "Saved";
        }

        private void btnEmailSetupClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
