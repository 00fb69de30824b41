/*
 * Lets the user re-create one invoice by picking a load, checking or taking its invoice number and
 * choosing an invoice date. Leaving any of the three inputs reruns termsAndCond, which reads the
 * shared loadsLoc table, may fill, clear or lock the invoice box, may reset the date, shows the
 * original invoice date and colors the form green or orange. The button handler goes on only when
 * exactly one load matches and the form is light green. It then stores the request in
 * createInvoices.invoiceToReCreate, asks for a typed confirmation and waits for the creation task,
 * and its finally block clears the request and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyneRex.BusinessLogic.invoices;
using SyneRex.BusinessLogic.validate;
using static SyneRex.frmELNEBEX;

namespace SyneRex.UI
{
    public partial class frmInvoicesReCreate : Form
    {
        /// <summary>
        /// Returns its three arguments as a named tuple, with no lookups or checks.
        /// </summary>
        private static (string ldNum, string invNum, string invDate) reCreateInvoice(
                                                                                     string ldNum
                                                                                   , string invNum
                                                                                   , string invDate
            ) => (ldNum, invNum, invDate);
        public frmInvoicesReCreate()
        {
            InitializeComponent();

            TopMost = true;

            this.buttonReeCreateInvoice.BackColor = lightNavy2;
            this.buttonReeCreateInvoice.ForeColor = lightLightGrayText;

            // Making the maximum and minimum the designed size stops the window from being
            // resized.
            this.MaximumSize = this.MinimumSize = this.Size;
        }

        /// <summary>
        /// Returns true only when both checks pass: exactly one loadsLoc row has this load number,
        /// and the invoice box holds a number above 1000 and no higher than the bound set below.
        /// The form color it sets is what the click handler later tests.
        /// </summary>
        bool termsAndCond(string load_number)
        {
            bool termsOk = false;

            List<string> terms = new List<string>();

            // The first row is the latest invoice by date, with ties going to the higher number;
            // its number becomes the upper bound.
            var inv_current = loadsLoc.Select("NOT LoadInvoiceNumber IS NULL", "LoadInvoiceDate DESC,LoadInvoiceNumber DESC").ToList<DataRow>();

            var loadD1 = loadsLoc.Select("LoadNumber = '" + load_number.Replace("'", "''") + "'");

            // A locked number was put there for the previous load, so it does not carry over; a
            // number the user typed (box enabled) is kept.
            if (!this.textBoxInvoiceNumber.Enabled) this.textBoxInvoiceNumber.Text = "";
            this.textBoxInvoiceNumber.Enabled = true;

            // Example: if that row holds 1250, whole numbers 1001 to 1250 pass; with no invoiced
            // rows the bound is 1001, so only 1001 passes.
            double inv_next = (inv_current != null && inv_current.Count > 0 &&
                                      !string.IsNullOrWhiteSpace(inv_current[0]["LoadInvoiceNumber"].ToString())) ?
                                      Double.Parse(inv_current[0]["LoadInvoiceNumber"].ToString()) :
                                      1001;

            var loadD2 = loadsLoc.Select("LoadNumber = '" + load_number.Replace("'", "''") + "'");

            string ldInv = "";
            string invDate = "";
            // Zero or several matching rows leave the load check unmet.
            if (loadD2.Count() == 1)
            {
                ldInv = loadD2[0]["LoadInvoiceNumber"].ToString();
                // A date is shown only when the row already has an invoice number, and it is
                // written as MM/dd/yyyy.
                invDate = (!string.IsNullOrWhiteSpace(loadD2[0]["LoadInvoiceNumber"].ToString())) ? DateTime.Parse(loadD2[0]["LoadInvoiceDate"].ToString()).ToString("MM/dd/yyyy") : "";

                // A load that was invoiced before gets its existing number put in the box and
                // locked.
                if (!string.IsNullOrWhiteSpace(ldInv))
                {
                    this.textBoxInvoiceNumber.Text = ldInv;

                    this.textBoxInvoiceNumber.Enabled = false;
                }

                terms.Add("Yes_LoadNumber");
            }

            if (!string.IsNullOrWhiteSpace(textBoxInvoiceNumber.Text))
            {
                // Text that does not parse counts as 0, which fails the range test, so the box is
                // cleared.
                double ldInvNum = (Double.TryParse(this.textBoxInvoiceNumber.Text.Trim(), out double ldNum)) ? ldNum : 0;

                if (ldInvNum > 1000 && ldInvNum <= inv_next)
                {
                    terms.Add("Yes_InvoiceNumber");
                }
                else
                {
                    this.textBoxInvoiceNumber.Text = "";
                    termsOk = false;
                }
            }

            // Taking the date part drops the time, so the comparison below uses whole
            // days.
            DateTime invoiceDate = this.dateTimePickerInvoiceDate.Value.Date;

            if (loadD1 != null && loadD1.Count() > 0)
            {
                // If the load date does not parse, it falls back to year 1, so only the
                // after-today test can reset the date.
                DateTime ldDate = DateTime.TryParse(loadD1[0]["LoadDate"].ToString(), out DateTime ldDate2) ? ldDate2 : new DateTime();

                // Example: for a load dated 03/10, a picker set to 03/05 is moved to today.
                if ((invoiceDate < ldDate) || (invoiceDate > DateTime.Today))
                {
                    this.dateTimePickerInvoiceDate.Value = DateTime.Today;
                }
            }

            this.labelOriginalInvoiceDate.Text = "Original Invoice Date: " + invDate;

            // Each check adds one entry, so a count above one means both passed.
            if (terms.Count > 1)
            {
                termsOk = true;
            }

            if (termsOk)
            {
                this.BackColor = Color.LightGreen;
            }
            else
            {
                this.BackColor = Color.Orange;
            }

            return termsOk;
        }
        
        /// <summary>
        /// All three Leave handlers trim and uppercase the load number and run the same full check.
        /// </summary>
        private void textBoxLoadNumber_Leave(object sender, EventArgs e)
        {
            termsAndCond(textBoxLoadNumber.Text.Trim().ToUpper());
        }

        private void textBoxInvoiceNumber_Leave(object sender, EventArgs e)
        {
            termsAndCond(this.textBoxLoadNumber.Text.Trim().ToUpper());
        }

        private void dateTimePickerInvoiceDate_Leave(object sender, EventArgs e)
        {
            termsAndCond(this.textBoxLoadNumber.Text.Trim().ToUpper());
        }

        private void buttonReeCreateInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                string load_num = this.textBoxLoadNumber.Text.Trim();
                string new_inv_num = this.textBoxInvoiceNumber.Text.Trim();
                string new_inv_date = this.dateTimePickerInvoiceDate.Value.ToString("MM/dd/yyyy");

                var loadD = loadsLoc.Select("LoadNumber = '" + load_num.Replace("'", "''") + "'");

                // Trusts the color from the last termsAndCond call instead of running the checks
                // again.
                if (loadD.Count() == 1 && this.BackColor == Color.LightGreen)
                {
                    // createInvoices reads this shared request during the run; if the user
                    // cancels, the finally block clears it.
                    createInvoices.invoiceToReCreate = new createInvoices.reCreateInvoice()
                    {
                        LoadNumber = load_num,
                        InvoiceNumber = new_inv_num,
                        InvoiceDate = new_inv_date,
                        markAsRevised = checkBox1.Checked
                    };

                    // Passing only this number limits the creation run to this one invoice.
                    List<string> invoiceNumbersForInvoices = new List<string>() { new_inv_num };

                    // Any answer other than "Yes" returns here, and the finally block still clears
                    // the request and closes the form.
                    if (validateActions.confirmAction("INVOICE", "RE-CREATING INVOICE",
                                                      "To re-create the invoice, please enter 'INVOICE' below",
                                                      "Type 'INVOICE' here, to proceed") != "Yes")
                    {
                        return;
                    }

                    this.label4.Text = "Invoicing, please wait...";

                    // Wait blocks until the file step and invoice creation finish, so the form
                    // closes only after the run.
                    Task.Factory.StartNew(() =>
                    {
                        protectFiles.mcGet();
                        createInvoices.createInvoicesNew(null, invoiceNumber: invoiceNumbersForInvoices);

                        updateLoadsNow = "Yes";
                        createInvoices.invoiceToReCreate = null;

                    }).Wait();

                    this.label4.Text = "Re-Create A Single Invoice";
                }
            }
            finally
            {
                // Clearing it again here means neither an exception nor a cancel leaves the
                // request set for later runs.
                createInvoices.invoiceToReCreate = null;
                this.Close();
            }
        }
    }
}
