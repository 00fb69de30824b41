/*
 * Takes a card payment for the current carrier's account. On Load, the amount box is filled from
 * frmELNEBEX.thisPmt. Pay Now then checks the amount, looks up the account number and billing
 * email by MC in tblRegCodes, fills the static collections._card and passes it to
 * ChargeCreditCard.Run. The result is read back from that same _card object, and its
 * processingStatus decides whether CustomerTransactions.PayAccount posts the payment. Both _card
 * and PreparingToPay are static, so other code shares them while this window is open.
 */
using SyneRex.BusinessLogic.income;
using SyneRex.BusinessLogic.messages;
using Dapper;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// Card payment of the account balance. The amount starts at frmELNEBEX.thisPmt, which the
    /// caller sets (after new, so it is read on Load). The card goes to the gateway through
    /// collections.ChargeCreditCard; only a successful transaction is posted to the ledger with
    /// CustomerTransactions.PayAccount. PreparingToPay is true while the window is open, so the
    /// account check does not offer the payment again meanwhile.
    /// </summary>
    public partial class frmPayELNEBEX : Form
    {
        /// <summary>
        /// Set in Load and cleared in FormClosed, so it is true while an instance is shown; with
        /// two instances open, closing either one clears it.
        /// </summary>
        public static bool PreparingToPay = false;

        public frmPayELNEBEX()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightNavy2;
            // Controls holds only direct children, so only labels placed straight on the form turn
            // white; labels inside panels or group boxes keep their designer color.
            foreach (Control ctl in Controls)
                if (ctl is Label) ctl.ForeColor = Color.White;
        }

        private void frmPayELNEBEX_Load(object sender, EventArgs e)
        {
            PreparingToPay = true;
            // Invariant "0.00" always uses a dot separator, matching the invariant parse in
            // btnPayNow_Click; an amount of 250 shows as "250.00".
            txtPayAmount.Text = frmELNEBEX.thisPmt.ToString("0.00", CultureInfo.InvariantCulture);
            lblPayMC.Text = "MC: " + frmELNEBEX._MC;
        }

        private void frmPayELNEBEX_FormClosed(object sender, FormClosedEventArgs e)
        {
            PreparingToPay = false;
        }

        static string setting(string name)
        {
            // Returns "" when no connection string has that name, so a missing entry reaches the
            // charge as an empty string, not null.
            return ConfigurationManager.ConnectionStrings[name]?.ConnectionString ?? "";
        }

        private void btnPayNow_Click(object sender, EventArgs e)
        {
            double amount;
            // Dollar signs and commas are stripped first, so "$1,234.50" parses as 1234.5. Text
            // that still fails to parse, and zero or negative amounts, stop here before anything
            // is charged.
            if (!double.TryParse(txtPayAmount.Text.Replace("$", "").Replace(",", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
            {
                showAlert.msg_Warning("Please enter the amount to pay.", "AMOUNT REQUIRED");
                return;
            }

            string accNumber = "", billingEmail = "";
            // If the lookup throws or finds no row, both values stay "" and the charge still goes
            // ahead with empty account and email fields.
            try
            {
                using (var con = new MySqlConnection(DataAccess.Helper.ConnectionString))
                {
                    var reg = con.Query("SELECT AccountNumber, BillingEmail FROM tblRegCodes WHERE MC = @mc", new { mc = frmELNEBEX._MC }).FirstOrDefault();
                    if (reg != null)
                    {
                        accNumber = Convert.ToString(reg.AccountNumber) ?? "";
                        billingEmail = Convert.ToString(reg.BillingEmail) ?? "";
                    }
                }
            }
            catch { }

            // Kept in the static collections._card because the status, error message, transaction
            // number and authorization code are read from this same object after Run returns.
            collections._card = new collections.cardToCharge
            {
                customer_id_account_number = accNumber,
                customer_email = billingEmail,
                acc_Number = accNumber,
                card_Num = txtPayCardNumber.Text,
                card_Exp = txtPayCardExp.Text,
                card_Code = txtPayCardCode.Text,
                first_Name = txtPayFirstName.Text,
                last_Name = txtPayLastName.Text,
                str_Address = txtPayAddress.Text,
                str_City = txtPayCity.Text,
                str_State = txtPayState.Text,
                str_Zip = txtPayZip.Text,
                unit_Price = (decimal)amount,
                unit_quantity = 1,
                itemDescription = "Account payment " + frmELNEBEX._MC
            };

            Cursor = Cursors.WaitCursor;
            // An exception from the charge becomes a "Failed Transaction" status with its message,
            // so the single status check below covers thrown and reported failures alike; finally
            // restores the cursor in both cases.
            try
            {
                collections.ChargeCreditCard.Run(collections._card, setting("authNetIN"), setting("authNetKey"), collections._card.total_Price, "Prod");
            }
            catch (Exception ex)
            {
                collections._card.processingStatus = "Failed Transaction";
                collections._card.errorMessage = ex.Message;
            }
            finally { Cursor = Cursors.Default; }

            // Only the exact status "Successful Transaction" goes on. The alert shows
            // errorMessage, or the status itself when there is no message.
            if (collections._card.processingStatus != "Successful Transaction")
            {
                showAlert.msg_Warning("The payment was not completed.\n\n" + (collections._card.errorMessage ?? collections._card.processingStatus), "PAYMENT NOT COMPLETED");
                return;
            }

            // Reached only after a successful charge, so every payment posted here carries the
            // transaction number and authorization code the charge returned.
            CustomerTransactions.PayAccount(DateTime.Now, amount, frmELNEBEX._MC, collections._card.transactionNumber,
                "Card payment, authorization " + collections._card.authorizationCode, accNumber);
            showAlert.msg_Info("Payment of " + amount.ToString("$ #,##0.00") + " received.\nTransaction: " + collections._card.transactionNumber, "PAYMENT RECEIVED");
            Close();
        }
    }
}
