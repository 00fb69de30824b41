/*
 * Builds a fixed-layout dialog in code from the shared frmELNEBEX.pmtData. Payee, amount and memo
 * are shown read-only; method, bank account, number, reference and fee are chosen by the user.
 * Picking Check with a bank account queries tblChecksWritten to propose the next check number.
 * Record Payment copies the choices into the payment object and publishes it as frmELNEBEX.pmtData
 * before returning OK, so the caller reads pmtData after ShowDialog. Cancel returns Cancel with
 * check_Number cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.writeChecks;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Asks how a settlement is paid (CheckWriter.recordPaymentOtherThanCheck shows it modally):
    /// method, bank account, check or payment number, reference and processing fee, written back
    /// into frmELNEBEX.pmtData. With a number, the settlement writes the check (or the payment
    /// record) and its tblChecksWritten row; Cancel leaves the number empty, so nothing is
    /// written.
    /// </summary>
    public class frmPaymentMethods : Form
    {
        private readonly ComboBox cmbPaymentMethod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbBankAccount = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbFee = new ComboBox();
        private readonly TextBox txtCheckNumber = new TextBox();
        private readonly TextBox txtReference = new TextBox();
        private readonly TextBox txtFeeAmount = new TextBox { Text = "0.00" };
        private readonly Button btnRecordPayment = new Button { Text = "Record Payment" };
        private readonly Button btnCancel = new Button { Text = "Cancel" };
        /// <summary>
        /// Taken from frmELNEBEX.pmtData when that is set, otherwise a new payment_Input, which
        /// Record Payment then publishes as pmtData.
        /// </summary>
        private readonly payment_Input pmt;

        public frmPaymentMethods()
        {
            pmt = frmELNEBEX.pmtData ?? new payment_Input();
            Text = "Payment Method";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(460, 330);
            BackColor = frmELNEBEX.lightLightGray;

            // Each row is a caption at x 12 with its control at x 150, 30 pixels below the
            // previous row. Nine rows from top 12 end at 282, so the buttons sit at 290 and end at
            // 320, inside the 330-pixel client height.
            var rows = new List<(string, Control)>
            {
                ("Payee", new Label { Text = pmt.payee, AutoSize = true }),
                ("Amount", new Label { Text = BusinessLogic.formats.format.moneyFormat_to_display(pmt.payAmount ?? "0"), AutoSize = true }),
                ("Memo", new Label { Text = pmt.memo, AutoSize = true }),
                ("Payment Method", cmbPaymentMethod),
                ("Bank Account", cmbBankAccount),
                ("Check / Payment #", txtCheckNumber),
                ("Reference", txtReference),
                ("Processing Fee", cmbFee),
                ("Fee Amount", txtFeeAmount),
            };
            int top = 12;
            foreach (var (title, control) in rows)
            {
                Controls.Add(new Label { Text = title, Left = 12, Top = top + 3, Width = 130 });
                control.Left = 150; control.Top = top; control.Width = 290;
                Controls.Add(control);
                top += 30;
            }
            btnRecordPayment.SetBounds(150, top + 8, 140, 30);
            btnCancel.SetBounds(300, top + 8, 140, 30);
            Controls.Add(btnRecordPayment);
            Controls.Add(btnCancel);
            AcceptButton = btnRecordPayment;
            CancelButton = btnCancel;

            // Master tables are used when they have rows. Otherwise methods fall back to the five
            // listed names, and the fee list stays empty, which leaves cmbFee as free text.
            cmbPaymentMethod.Items.AddRange(firstColumn(pmt.master_PaymentMethods, "Check,ACH,Wire Transfer,Cash,Other").ToArray());
            cmbFee.Items.AddRange(firstColumn(pmt.master_FeeOptions, "").ToArray());
            // Banks come from frmELNEBEX.b when it has entries, otherwise from the BankDetailList
            // of a new bankDetails.
            List<BusinessLogic.companyCarrier.bankDetails.bankDetail> banks = frmELNEBEX.b != null && frmELNEBEX.b.Count > 0 ? frmELNEBEX.b : new BusinessLogic.companyCarrier.bankDetails().BankDetailList;
            foreach (var bank in banks) { cmbBankAccount.Items.Add(new bankChoice { bank = bank }); }
            if (cmbBankAccount.Items.Count > 0) { cmbBankAccount.SelectedIndex = 0; }
            // Index 0 always exists because the method list is never empty. This selection happens
            // before the handlers below are attached, so suggestNumber runs only once, explicitly,
            // at the end.
            cmbPaymentMethod.SelectedIndex = 0;

            cmbPaymentMethod.SelectedIndexChanged += (s, e) => suggestNumber();
            cmbBankAccount.SelectedIndexChanged += (s, e) => suggestNumber();
            btnRecordPayment.Click += btnRecordPayment_Click;
            // Clearing check_Number before closing means a cancelled dialog leaves no number on
            // the payment object, whatever was loaded into it.
            btnCancel.Click += (s, e) => { pmt.check_Number = null; DialogResult = DialogResult.Cancel; Close(); };
            suggestNumber();
        }

        /// <summary>
        /// Wraps a bank detail so the combo box shows it through ToString while SelectedItem still
        /// returns the full detail.
        /// </summary>
        private class bankChoice
        {
            public BusinessLogic.companyCarrier.bankDetails.bankDetail bank;
            public override string ToString()
            {
                string acc = bank.BankAccountNumber ?? "";
                // Shows the bank name and the last four characters of the account, so account
                // 123456789 appears as the name followed by " ...6789"; accounts of four
                // characters or fewer are shown whole.
                return bank.BankName + " ..." + (acc.Length > 4 ? acc.Substring(acc.Length - 4) : acc);
            }
        }

        // The first column of a master table, or the given comma list when the table is empty.
        private static IEnumerable<string> firstColumn(DataTable dt, string orElse)
        {
            // Uses the first column whatever its name. A table that is null, has no columns or has
            // no rows falls through to the comma list, with empty entries dropped.
            if (dt != null && dt.Columns.Count > 0 && dt.Rows.Count > 0) { return dt.AsEnumerable().Select(r => r[0].ToString()); }
            return orElse.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// For a check, offers the number after the highest check written on the chosen account.
        /// </summary>
        private void suggestNumber()
        {
            var choice = cmbBankAccount.SelectedItem as bankChoice;
            // Runs only when the method text is exactly "Check" and a bank is chosen; for any
            // other method the number box keeps whatever it holds.
            if (cmbPaymentMethod.Text != "Check" || choice == null) { return; }
            // The cast to UNSIGNED makes MAX compare numbers rather than text, so 1000 ranks above
            // 999.
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters("SELECT MAX(CAST(Check_Number AS UNSIGNED)) AS lastCheck FROM tblChecksWritten WHERE MC_Number = @MC AND BankAcc = @Bank AND PmtMethod = 'Check'",
                new Dictionary<string, object> { { "@MC", frmELNEBEX._MC ?? "" }, { "@Bank", choice.bank.BankAccountNumber ?? "" } });
            long last = 1000;
            // With no checks yet, MAX is NULL and its text is empty, so TryParse fails and sets
            // last to 0, which is raised to 1000. The first suggestion is then 1001, while a last
            // check of 1530 gives 1531.
            if (dt.Rows.Count > 0) { long.TryParse(dt.Rows[0]["lastCheck"].ToString(), out last); if (last == 0) { last = 1000; } }
            txtCheckNumber.Text = (last + 1).ToString();
        }

        private void btnRecordPayment_Click(object sender, EventArgs e)
        {
            var choice = cmbBankAccount.SelectedItem as bankChoice;
            double fee = 0;
            // A fee that does not parse is recorded as 0.
            double.TryParse(BusinessLogic.formats.format.moneyFormat_to_db(txtFeeAmount.Text), out fee);
            pmt.paymentMethod = cmbPaymentMethod.Text;
            pmt.bank_account_number = choice == null ? "" : choice.bank.BankAccountNumber;
            // A number is kept only when one is typed and a bank account is chosen; otherwise
            // check_Number is null, the same as after Cancel.
            pmt.check_Number = string.IsNullOrWhiteSpace(txtCheckNumber.Text) || choice == null ? null : txtCheckNumber.Text.Trim();
            pmt.reference = txtReference.Text.Trim();
            pmt.processingFeeName = cmbFee.Text;
            pmt.processingFeeAmount = fee;
            // Check printing is marked "Yes" only for the Check method with a number; every other
            // case gets "".
            pmt.chekPrint_OK_Yes = pmt.check_Number != null && pmt.paymentMethod == "Check" ? "Yes" : "";
            // Reassigned so the caller sees the choices even when pmtData was null at construction
            // and pmt is a new object.
            frmELNEBEX.pmtData = pmt;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
