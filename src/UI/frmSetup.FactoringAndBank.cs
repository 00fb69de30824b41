/*
 * Handles the setup screen's save, load and helper actions for brokers, factoring companies and
 * bank accounts, plus a few other setup controls. Factoring companies and banks each have a do*
 * method that rebuilds a shared model field (factoringCompany, bank) from either the form or a
 * DataRow and writes the values back into the controls; brokers use doBroker the same way. Each
 * save handler calls that method first, stops on an empty key or a non-empty isMissing message,
 * then writes the model through updateData.insertUpdateSQL on a BackgroundWorker. The save
 * handlers pump Application.DoEvents until the worker finishes, so a click does not return before
 * the save and its completion callback have run. A timer mirrors address fields and flashes bank
 * input hints, and the remaining handlers route grid clicks into other Leave handlers and manage
 * the Admin password row.
 */
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSetup
    {
        private void btnBrokerSaveData_Click(object sender, EventArgs e)
        {
            // Checkbox states are read here on the UI thread because the worker lambda runs off it
            // and passes these captured copies to saveBrokerFactoringOptions.
            var is_doNotFactor_bool = checkBox2.Checked;
            var is_Blocked_bool = checkBox6.Checked;

            // The checks below and the worker all read the broker field after this call.
            doBroker(null, null, null);

            // An empty or whitespace name ends the save silently, with no message.
            if (string.IsNullOrWhiteSpace(broker.CoName))
                return;

            // isMissing is a message text: any non-empty value is shown to the user and blocks the
            // save.
            if (broker.isMissing != "")
            {
                showAlert.msg_Info(broker.isMissing, "MISSING BROKER INFORMATION");
                return;
            }

            // The original color and caption are captured so the completion handler can restore
            // them whether the save succeeds or fails.
            var bkColor = btnBrokerSaveData.BackColor;
            var btnText = btnBrokerSaveData.Text;

            btnBrokerSaveData.BackColor = Color.Yellow;
            btnBrokerSaveData.Enabled = false;
            btnBrokerSaveData.Text = "Saving...";

            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

            bw.DoWork += (s, ee) =>
            {
                // The column list and the value list in the call below are matched by position,
                // with BrokerID as the key column, so a new column needs its value inserted at the
                // same index. A formatted phone containing "valid" in any letter case is stored as
                // null instead of the formatted text.
                var tbl = broker;

                //insert or update table
                updateData.insertUpdateSQL("BrokerID,BrName,BrDBA_Name,BrCity,BrState,BrZip,BrAddress,BrInvoiceCity,BrInvoiceState,BrInvoiceZip,BrInvoiceAddress,BrEmailAddress,BrInvoiceEmailAddress,BrNameAlphaNumeric,BrokerLineAddress,BrokerLineAddressInvoice,BrTelephone,BrFax,submittedBy", "tblBrokers", "BrokerID",
                    new List<object>() {
                        tbl.ID_DatabaseAssigned,
                        tbl.CoName,
                        tbl.CoDBA_Name,
                        tbl.CoCity,
                        tbl.CoState,
                        tbl.CoZip,
                        tbl.CoAddress,
                        tbl.CoCity2,
                        tbl.CoState2,
                        tbl.CoZip2,
                        tbl.CoAddress2,
                        tbl.CoEmail,
                        tbl.CoEmail2,
                        tbl.BrokerAlphaNumeric.ToUpper(),
                        tbl.CoFullAddress,
                        tbl.CoFullAddress2,
                        tbl.CoPhoneFormatted.ToLower().Contains("valid") ? null : tbl.CoPhoneFormatted,
                        tbl.CoPhone2Formatted.ToLower().Contains("valid") ? null : tbl.CoPhone2Formatted,
                        tbl.submittedBy
                });

                // Gives every broker row lacking a usable BrokerNumber one derived from its ID:
                // BrokerID 57 becomes 10057. It runs after the insert so a new row is covered, and
                // it touches all such rows in the table, not only this broker.
                updateData.updateQRY("UPDATE tblBrokers SET BrokerNumber = (BrokerID + 10000) WHERE BrokerNumber IS NULL OR LENGTH(BrokerNumber) < 2");

                // Uses the checkbox values captured before the worker started and the user name
                // from time.getUserName.
                saveBrokerFactoringOptions(frmELNEBEX._MC, tbl.CoName, time.getUserName(), is_doNotFactor_bool, is_Blocked_bool);

                //refresh tables
                getData.getTablesFromDB("Brokers", null, "");
            };

            // The button is restored before the error check, so it is re-enabled even when DoWork
            // threw; such an exception arrives here as ee.Error.
            bw.RunWorkerCompleted += (s, ee) =>
            {
                btnBrokerSaveData.BackColor = bkColor;
                btnBrokerSaveData.Enabled = true;
                btnBrokerSaveData.Text = btnText;
                if (ee.Error != null) { showAlert.msg_Warning(ee.Error.Message, "BROKER NOT SAVED"); return; }
                // Unchecking fires cbxBrokerNewBroker_CheckedChanged, which calls Broker_Cancel
                // and hides the MC input again.
                cbxBrokerNewBroker.Checked = false;

                // Re-runs the broker setup click handler so the view is rebuilt after the tables
                // were refreshed in the worker.
                btnBrokerSetup_Click(btnBrokerSetup, null);
            };

            bw.RunWorkerAsync();

            // Processes window messages until the worker is done, so this handler returns only
            // after the save and its completion callback; other UI events can still run during
            // this loop while the button is disabled.
            while (bw.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Toggling always resets the broker form first, then shows the MC box and its label only
        /// while the box is checked.
        /// </summary>
        private void cbxBrokerNewBroker_CheckedChanged(object sender, EventArgs e)
        {
            Broker_Cancel();
            txtBrokerMC.Visible = txtBrokerMC.Enabled = label228.Visible = cbxBrokerNewBroker.Checked;

            if (cbxBrokerNewBroker.Checked)
            {
                // Clears the database ID so the form no longer points at an existing broker row.
                lblBrokerDB_ID.Text = "";
                lblBrokerNewNotice.Visible = true;
                lblBrokerNewNotice.BackColor = Color.Yellow;
                lblBrokerNewNotice.Text = "New\nBroker";
            }
            else
            {
                lblBrokerNewNotice.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds factoringCompany from the DataRow when one is given, otherwise from the form
        /// controls, then writes the values back into the controls. With a row, every column named
        /// below must exist or the indexer throws.
        /// </summary>
        private void doFactoringCompany(DataRow from_DB_Or_GUI = null)
        {
            factoringCompany = new SyneRex.BusinessLogic.Setups.FactoringCompany();
            var fn = frmELNEBEX.f.FNumberID;
            factoringCompany.MC_Number = frmELNEBEX._MC;

            factoringCompany.ID_DatabaseAssigned = from_DB_Or_GUI == null ? lblFactoringCompanyDB_ID.Text : from_DB_Or_GUI["FactoringCompanyID"].ToString();
            factoringCompany.CoName = from_DB_Or_GUI == null ? txtFactoringCompanyName.Text : from_DB_Or_GUI["FName"].ToString();
            factoringCompany.CoCity = from_DB_Or_GUI == null ? txtFactoringCompanyNOA_City.Text : from_DB_Or_GUI["FCity"].ToString();
            factoringCompany.CoState = from_DB_Or_GUI == null ? txtFactoringCompanyNOA_State.Text : from_DB_Or_GUI["FState"].ToString();
            factoringCompany.CoZip = from_DB_Or_GUI == null ? txtFactoringCompanyNOA_Zip.Text : from_DB_Or_GUI["FZip"].ToString();
            factoringCompany.CoAddress = from_DB_Or_GUI == null ? txtFactoringCompanyNOA_Address.Text : from_DB_Or_GUI["FAddress"].ToString();
            factoringCompany.CoCity2 = from_DB_Or_GUI == null ? txtFactoringCompanyCity.Text : from_DB_Or_GUI["FCityCo"].ToString();
            factoringCompany.CoState2 = from_DB_Or_GUI == null ? txtFactoringCompanyState.Text : from_DB_Or_GUI["FStateCo"].ToString();
            factoringCompany.CoZip2 = from_DB_Or_GUI == null ? txtFactoringCompanyZip.Text : from_DB_Or_GUI["FZipCo"].ToString();
            factoringCompany.CoAddress2 = from_DB_Or_GUI == null ? txtFactoringCompanyAddress.Text : from_DB_Or_GUI["FAddressCo"].ToString();
            factoringCompany.CoEmail = from_DB_Or_GUI == null ? txtFactoringCompanyEmail.Text : from_DB_Or_GUI["FEMailCo"].ToString();
            factoringCompany.CoEmail2 = from_DB_Or_GUI == null ? txtFactoringCompanyNOA_Email.Text : from_DB_Or_GUI["FEmail"].ToString();
            factoringCompany.CoPhone = from_DB_Or_GUI == null ? txtFactoringCompanyPhone1.Text : from_DB_Or_GUI["FTelephone"].ToString();
            factoringCompany.CoPhone2 = from_DB_Or_GUI == null ? txtFactoringCompanyPhone2.Text : from_DB_Or_GUI["FTelephoneCo"].ToString();
            factoringCompany.Contact_Person_Name = from_DB_Or_GUI == null ? txtFactoringCompanyContactName.Text : from_DB_Or_GUI["FContactName"].ToString();
            factoringCompany.Contact_Person_Title = from_DB_Or_GUI == null ? txtFactoringCompanyContactTitle.Text : from_DB_Or_GUI["FContactTitle"].ToString();
            factoringCompany.Contact_Person_Phone = from_DB_Or_GUI == null ? txtFactoringCompanyContactPhone.Text : from_DB_Or_GUI["FContactPhone"].ToString();
            factoringCompany.Contact_Person_Email = from_DB_Or_GUI == null ? txtFactoringCompanyContactEmail.Text : from_DB_Or_GUI["FContactEmail"].ToString();
            factoringCompany.FactoringCoNumber = from_DB_Or_GUI == null ? txtFactoringCompanyNumber.Text : from_DB_Or_GUI["FNumber"].ToString();
            // Form rates pass through percentFormat_to_db before double.Parse; Parse throws
            // FormatException on empty or non-numeric text, which ends this method before the form
            // is updated, and neither the Leave handlers nor the save handler wrap this call in a
            // try.
            factoringCompany.FactorRate = double.Parse(from_DB_Or_GUI == null ? percentFormat_to_db(txtFactoringCompanyFactoringRate.Text) : from_DB_Or_GUI["FactorRate"].ToString());
            factoringCompany.FactorReserve = double.Parse(from_DB_Or_GUI == null ? percentFormat_to_db(txtFactoringCompanyReserveRate.Text) : from_DB_Or_GUI["FactorReserve"].ToString());

            factoringCompany.ftpUserName = from_DB_Or_GUI == null ? txtFactoringCompanyIntergrationUserName.Text : from_DB_Or_GUI["ftpUserName"].ToString();
            factoringCompany.ftpPassword = from_DB_Or_GUI == null ? txtFactoringCompanyIntergrationPassword.Text : from_DB_Or_GUI["ftpPassword"].ToString();
            factoringCompany.CompanyCode = from_DB_Or_GUI == null ? txtFactoringCompanyIntergrationCompanyCode.Text : from_DB_Or_GUI["CompanyIDCode"].ToString();

            //update form
            lblFactoringCompanyDB_ID.Text = factoringCompany.ID_DatabaseAssigned;
            txtFactoringCompanyName.Text = factoringCompany.CoName;
            txtFactoringCompanyNOA_City.Text = factoringCompany.CoCity;
            // A state that isn't exactly two characters is blanked in the form, while the model
            // keeps the original value.
            txtFactoringCompanyNOA_State.Text = factoringCompany.CoState.Length != 2 ? "" : factoringCompany.CoState;
            txtFactoringCompanyNOA_Zip.Text = factoringCompany.CoZip;
            txtFactoringCompanyNOA_Address.Text = factoringCompany.CoAddress;
            txtFactoringCompanyCity.Text = factoringCompany.CoCity2;
            txtFactoringCompanyState.Text = factoringCompany.CoState2.Length != 2 ? "" : factoringCompany.CoState2;
            txtFactoringCompanyZip.Text = factoringCompany.CoZip2;
            txtFactoringCompanyAddress.Text = factoringCompany.CoAddress2;
            txtFactoringCompanyEmail.Text = factoringCompany.CoEmail;
            txtFactoringCompanyNOA_Email.Text = factoringCompany.CoEmail2;
            // Formatted phones containing "valid" in any letter case are shown as empty boxes
            // rather than as that text.
            txtFactoringCompanyPhone1.Text = factoringCompany.CoPhoneFormatted.ToLower().Contains("valid") ? "" : factoringCompany.CoPhoneFormatted;
            txtFactoringCompanyPhone2.Text = factoringCompany.CoPhone2Formatted.ToLower().Contains("valid") ? "" : factoringCompany.CoPhone2Formatted;
            txtFactoringCompanyContactName.Text = factoringCompany.Contact_Person_Name;
            txtFactoringCompanyContactTitle.Text = factoringCompany.Contact_Person_Title;
            txtFactoringCompanyContactPhone.Text = factoringCompany.Contact_Person_PhoneFormatted.ToLower().Contains("valid") ? "" : factoringCompany.Contact_Person_PhoneFormatted;
            txtFactoringCompanyContactEmail.Text = factoringCompany.Contact_Person_Email;
            txtFactoringCompanyNumber.Text = factoringCompany.FactoringCoNumber;
            // P3 shows the stored fraction as a percentage with three decimals, so 0.035 displays
            // as 3.500 with a percent sign placed by the current culture; the next call feeds this
            // text back through percentFormat_to_db.
            txtFactoringCompanyFactoringRate.Text = factoringCompany.FactorRate.ToString("P3");
            txtFactoringCompanyReserveRate.Text = factoringCompany.FactorReserve.ToString("P3");

            txtFactoringCompanyIntergrationUserName.Text = factoringCompany.ftpUserName;
            txtFactoringCompanyIntergrationPassword.Text = factoringCompany.ftpPassword;
            txtFactoringCompanyIntergrationCompanyCode.Text = factoringCompany.CompanyCode;
        }

        /// <summary>
        /// Blanks every factoring company field and hides the partner list group box that
        /// btnViewFactoringCompanyList_Click shows.
        /// </summary>
        private void FactoringCompany_Cancel()
        {
            lblFactoringCompanyDB_ID.Text = "";
            txtFactoringCompanyName.Text = "";
            txtFactoringCompanyNOA_City.Text = "";
            txtFactoringCompanyNOA_State.Text = "";
            txtFactoringCompanyNOA_Zip.Text = "";
            txtFactoringCompanyNOA_Address.Text = "";
            txtFactoringCompanyCity.Text = "";
            txtFactoringCompanyState.Text = "";
            txtFactoringCompanyZip.Text = "";
            txtFactoringCompanyAddress.Text = "";
            txtFactoringCompanyEmail.Text = "";
            txtFactoringCompanyNOA_Email.Text = "";
            txtFactoringCompanyPhone1.Text = "";
            txtFactoringCompanyPhone2.Text = "";
            txtFactoringCompanyContactName.Text = "";
            txtFactoringCompanyContactTitle.Text = "";
            txtFactoringCompanyContactPhone.Text = "";
            txtFactoringCompanyContactEmail.Text = "";
            txtFactoringCompanyNumber.Text = "";
            txtFactoringCompanyFactoringRate.Text = "";
            txtFactoringCompanyReserveRate.Text = "";

            txtFactoringCompanyIntergrationUserName.Text = "";
            txtFactoringCompanyIntergrationPassword.Text = "";
            txtFactoringCompanyIntergrationCompanyCode.Text = "";
            groupBox37.Visible = false;
        }

        /// <summary>
        /// Leaving the name box rebuilds the model from the form and rewrites the displayed values.
        /// </summary>
        private void txtFactoringCompanyName_Leave(object sender, EventArgs e)
        {
            doFactoringCompany(null);
        }

        private void btnFactoringCompanySaveData_Click(object sender, EventArgs e)
        {
            doFactoringCompany(null);
            var tbl = factoringCompany;

            // A blank factoring company number ends the save with no message.
            if (string.IsNullOrWhiteSpace(factoringCompany.FactoringCoNumber))
                return;

            if (factoringCompany.isMissing != "")
            {
                showAlert.msg_Info(factoringCompany.isMissing, "MISSING FACTORING COMPANY INFORMATION");
                return;
            }

            // Shows a processing indicator; the finally block below closes it by calling again
            // with empty texts.
            showAlert.getProcessingCounter("FACTORING COMPANY UPDATE", "Updating info, please wait...", 1000);

            // Looks up a configured factoring company with the same FNumber; when one exists, its
            // ftp_API_Path is copied into the model, otherwise ftpWebPath keeps whatever the new
            // model holds.
            var dt = getData.get_dt("SELECT ftp_API_Path FROM tblConfiguredFactoringCo WHERE FNumber = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(tbl.FactoringCoNumber) + "' LIMIT 1");
            if (dt.Rows.Count > 0)
            {
                string ftp_API_Path = dt.Rows[0]["ftp_API_Path"].ToString();
                tbl.ftpWebPath = ftp_API_Path;
                factoringCompany.ftpWebPath = ftp_API_Path;
            }

            try
            {
                var isDuplicateVIN = false;
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                bw.DoWork += (s, ee) =>
                {
                    // Column names and the value list below pair up by position, with
                    // FactoringCompanyID as the key column passed to insertUpdateSQL.
                    var _all = "FactoringCompanyID,FName,FAddress,FCity,FState,FZip,FTelephone,FFax,FEmail,FAddressCo,FCityCo,FStateCo,FZipCo,FTelephoneCo,FEmailCo,FContactName,FContactTitle,FContactPhone,FContactEmail,FactorRate,FNumber,WireFee,OtherFee,MC,ftpUserName,ftpPassword,ftpWebPath,FactorReserve,CompanyIDCode";

                    _all = _all ?? "";

                    // FEmail receives CoEmail2 and FEmailCo receives CoEmail, matching how
                    // doFactoringCompany reads those columns back.
                    updateData.insertUpdateSQL(_all, "tblFactoringCompany", "FactoringCompanyID",
                        new List<object>() {
                            tbl.ID_DatabaseAssigned,
                            tbl.CoName,
                            tbl.CoAddress,
                            tbl.CoCity,
                            tbl.CoState,
                            tbl.CoZip,
                            tbl.CoPhoneFormatted,
                            tbl.CoPhone2Formatted,
                            tbl.CoEmail2,
                            tbl.CoAddress2,
                            tbl.CoCity2,
                            tbl.CoState2,
                            tbl.CoZip2,
                            tbl.CoPhone2Formatted,
                            tbl.CoEmail,
                            tbl.Contact_Person_Name,
                            tbl.Contact_Person_Title,
                            tbl.Contact_Person_PhoneFormatted,
                            tbl.Contact_Person_Email,
                            tbl.FactorRate,
                            tbl.FactoringCoNumber,
                            tbl.WireFee,
                            tbl.OtherFee,
                            tbl.MC_Number,
                            tbl.ftpUserName,
                            tbl.ftpPassword,
                            tbl.ftpWebPath,
                            tbl.FactorReserve,
                            tbl.CompanyCode
                    });
                };

                // On success the form is cleared and frmELNEBEX.f is replaced by a new
                // factoringCompany object, so later reads of f use a fresh instance.
                bw.RunWorkerCompleted += (s, ee) =>
                {
                    if (ee.Error != null) { showAlert.msg_Warning(ee.Error.Message, "FACTORING COMPANY NOT SAVED"); return; }
                    if (!isDuplicateVIN) { FactoringCompany_Cancel(); }
                    frmELNEBEX.f = new BusinessLogic.companyCarrier.factoringCompany();
                };

                bw.RunWorkerAsync();

                // Pumps messages until the worker finishes, so the finally block closes the
                // indicator only after the save and its completion callback.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even if starting the worker throws, closing the indicator opened before the
                // lookup.
                showAlert.getProcessingCounter("", "");
            }
        }

        /// <summary>
        /// Loads the configured factoring companies into the picker grid, hides FNumber so only
        /// names show, and reveals the group box that FactoringCompany_Cancel hides.
        /// </summary>
        private void btnViewFactoringCompanyList_Click(object sender, EventArgs e)
        {
            var dt = getData.get_dt("SELECT FName,FNumber FROM tblConfiguredFactoringCo ORDER BY FName ASC");

            // Bind it to the DataGridView
            dgvPartnerFactoringCompany.DataSource = dt;
            dgvPartnerFactoringCompany.Columns["FNumber"].Visible = false;
            dgvPartnerFactoringCompany.Columns["FName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPartnerFactoringCompany.ReadOnly = true;
            dgvPartnerFactoringCompany.ColumnHeadersVisible = false;
            dgvPartnerFactoringCompany.RowHeadersVisible = false;
            dgvPartnerFactoringCompany.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);
            dgvPartnerFactoringCompany.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            dgvPartnerFactoringCompany.GridColor = frmELNEBEX.lightLightGrayText;
            dgvPartnerFactoringCompany.AllowUserToAddRows = false;
            dgvPartnerFactoringCompany.BackgroundColor = frmELNEBEX.inputs_BackColor;
            if (dt.Rows.Count > 0)
            {
                // Sizes the grid to eight rows of the first row's height, so 22-pixel rows give
                // 176 pixels; an empty result leaves the height unchanged.
                dgvPartnerFactoringCompany.Height = dgvPartnerFactoringCompany.Rows[0].Height * 8;
            }


            groupBox37.Visible = true;
        }

        /// <summary>
        /// Copies the clicked row's name and hidden FNumber into the form; it does not call
        /// doFactoringCompany, so the model is rebuilt only on the next Leave or save.
        /// </summary>
        private void dgvPartnerFactoringCompany_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                string fName = "", fNumber = "";

                if (!dgvPartnerFactoringCompany.Rows[e.RowIndex].IsNewRow)
                {
                    fName = dgvPartnerFactoringCompany["FName", e.RowIndex].Value.ToString();
                    fNumber = dgvPartnerFactoringCompany["FNumber", e.RowIndex].Value.ToString();

                    txtFactoringCompanyName.Text = fName;
                    txtFactoringCompanyNumber.Text = fNumber;
                }
            }
        }

        private void txtFactoringCompanyPhone1_Leave(object sender, EventArgs e)
        {
            doFactoringCompany(null);
        }

        /// <summary>
        /// Writes "Yes" or "No" to useIntergrationToSubmit for every factoring row of the current
        /// MC, updates the checkbox caption and color, then reloads frmELNEBEX.f.
        /// </summary>
        private void chkBoxAutoSendFactoredInvoices_CheckedChanged(object sender, EventArgs e)
        {
            string autoSend = "";

            if (chkBoxAutoSendFactoredInvoices.Checked)
            {
                autoSend = "Yes";
                chkBoxAutoSendFactoredInvoices.Text = "Auto Send Factored Invoices On";
                chkBoxAutoSendFactoredInvoices.BackColor = Color.LightGreen;
            }
            else
            {
                autoSend = "No";
                chkBoxAutoSendFactoredInvoices.Text = "Auto Send Factored Invoices Off";
                chkBoxAutoSendFactoredInvoices.BackColor = Color.Orange;
            }

            // A null MC becomes an empty string before escaping.
            var mc = MySql.Data.MySqlClient.MySqlHelper.EscapeString(frmELNEBEX._MC ?? "");

            updateData.updateQRY("UPDATE tblFactoringCompany SET useIntergrationToSubmit = '" + autoSend + "' WHERE MC = '" + mc + "'");

            frmELNEBEX.f = new BusinessLogic.companyCarrier.factoringCompany();

            // When the reloaded f disagrees with the value just written, this waits one second,
            // writes again and reloads once more, with no further retry; the Sleep runs on the UI
            // thread, so the form does not respond during it.
            if ((frmELNEBEX.f.useIntergrationToSubmit && autoSend == "No") || (!frmELNEBEX.f.useIntergrationToSubmit && autoSend == "Yes"))
            {
                System.Threading.Thread.Sleep(1000);
                updateData.updateQRY("UPDATE tblFactoringCompany SET useIntergrationToSubmit = '" + autoSend + "' WHERE MC = '" + mc + "'");
                frmELNEBEX.f = new BusinessLogic.companyCarrier.factoringCompany();
            }
                           
        }

        /// <summary>
        /// Rebuilds bank from the DataRow when one is given, otherwise from the form, then writes
        /// the values back into the controls; with a row, each column named below must exist.
        /// </summary>
        private void doBank(DataRow from_DB_Or_GUI = null)
        {
            bank = new SyneRex.BusinessLogic.Setups.Bank();
            bank.MC_Number = frmELNEBEX._MC;
            bank.ID_DatabaseAssigned = from_DB_Or_GUI == null ? lblBankDB_ID.Text : from_DB_Or_GUI["BankSettingsID"].ToString();
            bank.CoName = from_DB_Or_GUI == null ? txtBankName.Text : from_DB_Or_GUI["BankName"].ToString();
            bank.BankLineID = from_DB_Or_GUI == null ? txtBankLineID.Text : from_DB_Or_GUI["BankLineID"].ToString();
            // From the form, the combo's SelectedValue is used when an item is selected and new
            // account is unchecked; otherwise the typed combo text is used, which is where a new
            // account number comes from.
            bank.BankAccountNumber = from_DB_Or_GUI == null ? (cmbBankAccountNumber.SelectedValue != null && !checkBoxNewAccount.Checked ? cmbBankAccountNumber.SelectedValue.ToString() : cmbBankAccountNumber.Text) : from_DB_Or_GUI["BankAccountNumber"].ToString();
            bank.BankRoutingNumber = from_DB_Or_GUI == null ? txtBankRoutingNumber.Text : from_DB_Or_GUI["BankRoutingNumber"].ToString();
            bank.BankAccountType = from_DB_Or_GUI == null ? cmbBankAccountType.Text : from_DB_Or_GUI["AccountType"].ToString();

            //update form
            lblBankDB_ID.Text = bank.ID_DatabaseAssigned;
            txtBankName.Text = bank.CoName;
            txtBankLineID.Text = bank.BankLineID;
            cmbBankAccountNumber.SelectedValue = bank.BankAccountNumber;
            txtBankRoutingNumber.Text = bank.BankRoutingNumber;
            cmbBankAccountType.Text = bank.BankAccountType;
        }

        /// <summary>
        /// Blanks the bank form, including the database ID, so a following save is treated as new.
        /// </summary>
        private void Bank_Cancel()
        {
            lblBankDB_ID.Text = "";
            txtBankName.Text = "";
            txtBankLineID.Text = "";
            cmbBankAccountNumber.Text = "";
            txtBankRoutingNumber.Text = "";
            cmbBankAccountType.Text = "";
        }

        /// <summary>
        /// Checking new account clears the bank form; unchecking leaves the fields as they are.
        /// </summary>
        private void checkBoxNewAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxNewAccount.Checked)
            {
                Bank_Cancel();
            }
        }

        private void btnBankSaveData_Click(object sender, EventArgs e)
        {
            doBank();
            var tbl = bank;

            // An empty account number ends the save with no message.
            if (string.IsNullOrWhiteSpace(bank.BankAccountNumber))
                return;

            if (bank.isMissing != "")
            {
                showAlert.msg_Info(bank.isMissing, "MISSING BANK SETUP INFORMATION");
                return;
            }

            // A model that already has a database ID ends the save here with no message, so this
            // handler only writes bank settings without an ID.
            if (!string.IsNullOrWhiteSpace(tbl.ID_DatabaseAssigned))
                return;

            var bkColor = btnBankSaveData.BackColor;
            var btnText = btnBankSaveData.Text;

            btnBankSaveData.BackColor = Color.Yellow;
            btnBankSaveData.Enabled = false;
            btnBankSaveData.Text = "Saving...";

            var isDuplicateVIN = false;

            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

            bw.DoWork += (s, ee) =>
            {
                // BankAcc_Key joins MC and account number with an underscore, so MC 123456 and
                // account 9876 give 123456_9876; BankOfficialName is written as null and
                // BankLogoSettings as the fixed text 0:0:0:0.
                updateData.insertUpdateSQL("BankSettingsID,BankName,BankOfficialName,BankAddress_Full,BankRoutingNumber,BankAccountNumber,BankLineID,BankLogoSettings,MC_Number,BankAcc_Key,AccountType", "tblBankSettings", "BankSettingsID",
                      new List<object>()
                      {
                            tbl.ID_DatabaseAssigned,
                            tbl.CoName,
                            null,
                            tbl.CoFullAddress,
                            tbl.BankRoutingNumber,
                            tbl.BankAccountNumber,
                            tbl.BankLineID,
                            "0:0:0:0",
                            tbl.MC_Number,
                            tbl.MC_Number +"_"+ tbl.BankAccountNumber,
                            tbl.BankAccountType
                      });
            };

            bw.RunWorkerCompleted += (s, ee) =>
            {
                btnBankSaveData.BackColor = bkColor;
                btnBankSaveData.Enabled = true;
                btnBankSaveData.Text = btnText;
                if (ee.Error != null) { showAlert.msg_Warning(ee.Error.Message, "BANK SETUP NOT SAVED"); return; }
                if (!isDuplicateVIN) { Bank_Cancel(); }
                // Unchecking does not clear the form again, since
                // checkBoxNewAccount_CheckedChanged acts only on checking.
                checkBoxNewAccount.Checked = false;
                
                // Re-runs the bank setup click handler so the view is rebuilt after the insert.
                btnBankSetup_Click(btnBankSetup, null);
            };

            bw.RunWorkerAsync();

            while (bw.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// While checkBoxAddressIsTheSame is checked, the NOA fields are overwritten from the
        /// company fields on every tick, so anything typed into the NOA boxes is replaced until it
        /// is unchecked.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (checkBoxAddressIsTheSame.Checked)
            {
                txtFactoringCompanyNOA_Address.Text = txtFactoringCompanyAddress.Text;
                txtFactoringCompanyNOA_City.Text = txtFactoringCompanyCity.Text;
                txtFactoringCompanyNOA_State.Text = txtFactoringCompanyState.Text;
                txtFactoringCompanyNOA_Zip.Text = txtFactoringCompanyZip.Text;
                txtFactoringCompanyNOA_Email.Text = txtFactoringCompanyEmail.Text;
            }

            // Keeps the list panel above other controls whenever it is visible.
            if (panelCurrentList.Visible) { panelCurrentList.BringToFront(); }


            // Each hint below shows only while new account is checked and its input has focus; the
            // flasher state is passed in and the returned value is stored for the next tick.
            if (checkBoxNewAccount.Checked && txtBankLineID.ContainsFocus)
            {
                pictureBoxBankLineID.Visible = lblBankLineIDNotifier.Visible = true;
                bankLineId_Flasher = time.controlFlasher(lblBankLineIDNotifier, Color.Black, Color.Orange, bankLineId_Flasher);
            }
            else
                pictureBoxBankLineID.Visible = lblBankLineIDNotifier.Visible = false;


            if (checkBoxNewAccount.Checked && txtBankRoutingNumber.ContainsFocus)
            {
                pictureBoxRTNNumber.Visible = lblBankRTNNotifier.Visible = true;
                bankRTN_Flasher = time.controlFlasher(lblBankRTNNotifier, Color.Black, Color.Orange, bankRTN_Flasher);
            }
            else
                pictureBoxRTNNumber.Visible = lblBankRTNNotifier.Visible = false;


            if (checkBoxNewAccount.Checked && cmbBankAccountNumber.ContainsFocus)
            {
                pictureBoxBankAccount.Visible = lblBankAccNumNotifier.Visible = true;
                bankAccNum_Flasher = time.controlFlasher(lblBankAccNumNotifier, Color.Black, Color.Orange, bankAccNum_Flasher);
            }
            else
                pictureBoxBankAccount.Visible = lblBankAccNumNotifier.Visible = false;
        }

        /// <summary>
        /// TryParse leaves days at 0 on failure, so empty, non-numeric, zero or negative entries
        /// fall back to 180: "abc" gives 180 and "30" gives 30.
        /// </summary>
        private void txtEditLoadsUpTo_Days_Leave(object sender, EventArgs e)
        {
            double.TryParse(txtEditLoadsUpTo_Days.Text, out double days);
            frmELNEBEX.daysBeforeToday = days > 0 ? days : 180;
        }

        private void dgvCurrentList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvCurrentList.Rows[e.RowIndex].IsNewRow)
            {
                string Number = "";
                string OfType = "";

                // Of the listed columns present, the last one in grid column order wins; its
                // header text minus "Number" selects the target, so a header of "Driver Number"
                // gives Driver.
                var columnsToCheck = "TrNumber,TrailNumber,DriverNumber,sStaffNumber".Split(',').ToList();

                foreach (DataGridViewColumn item in dgvCurrentList.Columns)
                {
                    if (columnsToCheck.Contains(item.Name))
                    {
                        Number = dgvCurrentList[item.Name, e.RowIndex].Value.ToString();
                        OfType = item.HeaderText.Replace("Number", "").Trim();
                    }
                }

                // A header that yields anything else, or no matching column at all, leaves no case
                // matched and nothing happens.
                switch (OfType)
                {
                    case "Owner":
                        txtOwnerNumber.Text = Number;
                        // Each branch fills the number box and calls its Leave handler directly to
                        // load that record, since setting Text does not raise Leave.
                        txtOwnerNumber_Leave(txtOwnerNumber, null);
                        break;

                    case "Driver":
                        txtDriverNumber.Text = Number;
                        txtDriverNumber_Leave(txtDriverNumber, null);
                        break;

                    case "Dispatch":
                        txtDispatcherNumber.Text = Number;
                        txtDispatcherNumber_Leave(txtDispatcherNumber, null);
                        break;

                    case "Truck":
                        txtTruckNumber.Text = Number;
                        txtTruckNumber_Leave(txtTruckNumber, null);
                        break;

                    case "Trailer":
                        txtTrailerNumber.Text = Number;
                        txtTrailerNumber_Leave(txtTrailerNumber, null);
                        break;
                }
            }
        }

        /// <summary>
        /// Only the user named Admin can act: with text in the box, that text is saved as the Admin
        /// password for the current MC; with the box empty, the stored one is loaded into it
        /// instead.
        /// </summary>
        private void btnUserAdminReset_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtUserAdminReset.Text.Trim()) && frmLogin.user_Name == "Admin")
            {
                var query = @"UPDATE tblPwaosrsd SET Password = @Password WHERE UserName = @UserName AND MC = @MC";

                // Uses the cnAMZ connection string from the application config; the using blocks
                // close the command and connection even if the update throws.
                using (var conn = new MySql.Data.MySqlClient.MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
                {
                    conn.Open();

                    using (var cmd = new MySql.Data.MySqlClient.MySqlCommand(query, conn))
                    {
                        // The row updated is always the one with UserName Admin, and only the
                        // Admin user reaches this branch.
                        cmd.Parameters.AddWithValue("@UserName", "Admin");
                        cmd.Parameters.AddWithValue("@Password", txtUserAdminReset.Text.Trim());
                        cmd.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                        cmd.ExecuteNonQuery();
                    }
                }

                // Reloads the user data so the view reflects the update.
                btnUserGetData_Click(btnUserGetData, null);
            }
            else
            {
                if (frmLogin.user_Name == "Admin")
                {
                    try
                    {
                        // Rows[0] throws when no Admin row exists for the MC; the empty catch then
                        // leaves the box as it was.
                        txtUserAdminReset.Text = get_dt("SELECT Password FROM tblPwaosrsd WHERE UserName = 'Admin' AND MC = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'").Rows[0]["Password"].ToString();
                    }
                    catch { }
                }
                else
                {
                    showAlert.msg_Warning("This is only available to userName 'Admin'", "YOU DO NOT HAVE PRIVILEDGES FOR THIS OPERATION!");
                }
            }
        }
    }
}
