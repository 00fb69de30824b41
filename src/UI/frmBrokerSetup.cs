/*
 * Shows a fixed dialog with one upper-cased text box per broker field (the email boxes are
 * lower-cased). Save builds a Broker from the trimmed values and stops on any missing-field
 * message or on a duplicate name and invoice address. Otherwise it inserts the broker, gives
 * numbers to rows without one, reloads the cached Brokers table and closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Setups;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Enters a new broker into tblBrokers with the same columns and checks as the broker panel of
    /// frmSetup; a broker with the same name and invoice address is not entered twice.
    /// </summary>
    public partial class frmBrokerSetup : Form
    {
        /// <summary>
        /// Text boxes keyed by their caption, so field() can read a value by its label text.
        /// </summary>
        private readonly Dictionary<string, TextBox> fields = new Dictionary<string, TextBox>();
        private Button btnSave;
        /// <summary>
        /// The order sets the layout top to bottom; each caption is also the key field() uses.
        /// </summary>
        private static readonly string[] captions = { "Broker Name", "DBA Name", "Address", "City", "State", "Zip", "Email",
            "Invoice Address", "Invoice City", "Invoice State", "Invoice Zip", "Invoice Email", "Phone", "Fax" };

        public frmBrokerSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places a label and box per caption 30 px apart, starting at 15; with 14 captions the
        /// Save button sits at 440 and the client height is 490.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "New Broker";
            Font = new Font("Segoe UI Semibold", 10F);
            BackColor = Color.Silver;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            int top = 15;
            foreach (string caption in captions)
            {
                Controls.Add(new Label { Text = caption + ":", Location = new Point(15, top + 3), AutoSize = true });
                TextBox txt = new TextBox { Location = new Point(140, top), Size = new Size(320, 25), CharacterCasing = CharacterCasing.Upper, Name = "txt" + caption.Replace(" ", "") };
                if (caption.Contains("Email")) txt.CharacterCasing = CharacterCasing.Lower;
                fields.Add(caption, txt);
                Controls.Add(txt);
                top += 30;
            }
            btnSave = new Button { Location = new Point(265, top + 5), Size = new Size(195, 36), Text = "Save New Broker", Name = "btnSave",
                BackColor = SystemColors.GradientActiveCaption, FlatStyle = FlatStyle.Popup };
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            ClientSize = new Size(480, top + 55);
        }

        /// <summary>
        /// Returns the trimmed text; a caption not in the captions list throws.
        /// </summary>
        private string field(string caption) => fields[caption].Text.Trim();

        private void btnSave_Click(object sender, EventArgs e)
        {
            Broker b = new Broker
            {
                CoName = field("Broker Name"), CoDBA_Name = field("DBA Name"), CoAddress = field("Address"), CoCity = field("City"),
                CoState = field("State"), CoZip = field("Zip"), CoEmail = field("Email"), CoAddress2 = field("Invoice Address"),
                CoCity2 = field("Invoice City"), CoState2 = field("Invoice State"), CoZip2 = field("Invoice Zip"),
                CoEmail2 = field("Invoice Email"), CoPhone = field("Phone"), CoPhone2 = field("Fax")
            };
            if (b.isMissing != "")
            {
                showAlert.msg_Info(b.isMissing, "MISSING BROKER INFORMATION");
                return;
            }
            // Compares the upper-case alphanumeric name and full invoice address against the
            // columns the insert below fills with these same values.
            if (brokerExists(b.BrokerAlphaNumeric.ToUpper(), b.CoFullAddress2))
            {
                showAlert.msg_Info("Broker " + b.CoName + " with invoice address " + b.CoFullAddress2 + " is already set up.", "BROKER ALREADY EXISTS");
                return;
            }
            // BrokerID is passed as null. A formatted phone or fax containing "valid" in any case
            // is stored as null.
            updateData.insertUpdateSQL("BrokerID,BrName,BrDBA_Name,BrCity,BrState,BrZip,BrAddress,BrInvoiceCity,BrInvoiceState,BrInvoiceZip,BrInvoiceAddress,BrEmailAddress,BrInvoiceEmailAddress,BrNameAlphaNumeric,BrokerLineAddress,BrokerLineAddressInvoice,BrTelephone,BrFax,submittedBy", "tblBrokers", "BrokerID",
                new List<object>() {
                    null, b.CoName, b.CoDBA_Name, b.CoCity, b.CoState, b.CoZip, b.CoAddress, b.CoCity2, b.CoState2, b.CoZip2, b.CoAddress2, b.CoEmail, b.CoEmail2,
                    b.BrokerAlphaNumeric.ToUpper(), b.CoFullAddress, b.CoFullAddress2,
                    b.CoPhoneFormatted.ToLower().Contains("valid") ? null : b.CoPhoneFormatted,
                    b.CoPhone2Formatted.ToLower().Contains("valid") ? null : b.CoPhone2Formatted,
                    b.submittedBy });
            // Gives BrokerNumber = BrokerID + 10000 (ID 57 becomes 10057) to every row with no
            // number or one shorter than 2 characters, not only the new broker.
            updateData.updateQRY("UPDATE tblBrokers SET BrokerNumber = (BrokerID + 10000) WHERE BrokerNumber IS NULL OR LENGTH(BrokerNumber) < 2");
            // Reloads the Brokers table so later lookups include the new broker.
            getData.getTablesFromDB("Brokers", null, "");
            showAlert.msg_Info("Broker " + b.CoName + " was saved.", "NEW BROKER SAVED");
            Close();
        }

        /// <summary>
        /// Opens its own connection from the cnAMZ connection string and reports whether any row
        /// matches both values.
        /// </summary>
        private static bool brokerExists(string nameAlphaNumeric, string invoiceAddress)
        {
            using (var cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            using (var cmd = new MySqlCommand("SELECT COUNT(*) FROM tblBrokers WHERE BrNameAlphaNumeric = @Name AND BrokerLineAddressInvoice = @Address", cn))
            {
                cmd.Parameters.AddWithValue("@Name", nameAlphaNumeric);
                cmd.Parameters.AddWithValue("@Address", invoiceAddress);
                cn.Open();
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
