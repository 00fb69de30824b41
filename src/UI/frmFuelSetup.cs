/*
 * Builds and saves a column mapping for a fuel-card spreadsheet. The grid has one row per entry of
 * setupColumns, and each row's combo lists the uploaded file's headers from
 * frmFuelUploads.listOfHeaders. listOfHeaders must be filled before this form is constructed. On
 * Save, each chosen header is stripped of its value suffix and inserted, together with the
 * provider name and the MC number, as one parameterised row of tblCardSettings.
 */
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
    /// <summary>
    /// Column setup for a fuel-card file the older import did not recognise: for each setup
    /// column of tblCardSettings the user picks the file's header (frmFuelUploads.listOfHeaders,
    /// shown with its first-row value) and names the card provider; Save stores the setup so the
    /// next upload of that file is read with it.
    /// </summary>
    public class frmFuelSetup : Form
    {
        /// <summary>
        /// Grid rows are added in this order, and these names are appended as insert fields in this
        /// order, so row i's choice always lands in column i.
        /// </summary>
        public static readonly string[] setupColumns = "Card_Number,Transact_Date,Transact_Time,Transact_Vendor,Transact_City,Transact_State,Transact_Galons,Transact_Amount,LedgerAccColumn,DEFGalons,DEFAmount".Split(',');
        DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        TextBox txtCardBy = new TextBox { Dock = DockStyle.Top };
        Button btnSave = new Button { Text = "Save Setup", Dock = DockStyle.Bottom, Height = 32 };

        public frmFuelSetup()
        {
            Text = "FUEL CARD SPREADSHEET SETUP";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightLightGray;
            btnSave.BackColor = frmELNEBEX.lightNavy2;
            btnSave.ForeColor = frmELNEBEX.lightLightGrayText;
            // Each option reads "Header (Value)"; for example a header Card with first-row value
            // 1234 shows as "Card (1234)".
            List<string> headers = frmFuelUploads.listOfHeaders.AsEnumerable().Select(r => r["Header"].ToString() + " (" + r["Value"].ToString() + ")").ToList();
            // The blank first option lets a setup column stay unmapped; Save stores it as null.
            headers.Insert(0, "");
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Setup", HeaderText = "Setup Column", ReadOnly = true });
            dgv.Columns.Add(new DataGridViewComboBoxColumn { Name = "Header", HeaderText = "Spreadsheet Header (First Row Value)", DataSource = headers });
            // The second cell starts blank, so an untouched row saves as null.
            foreach (string c in setupColumns) { dgv.Rows.Add(c, ""); }
            Controls.Add(dgv);
            Controls.Add(new Label { Text = "Card Provider:", Dock = DockStyle.Top });
            Controls.Add(txtCardBy);
            Controls.Add(btnSave);
            // Docking runs from the back of the z-order, so the button and label dock first, the
            // text box sits under the label and the grid fills what is left.
            txtCardBy.BringToFront();
            dgv.BringToFront();
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCardBy.Text))
            {
                BusinessLogic.messages.showAlert.msg_Info("Enter the fuel card provider's name.", "FUEL CARD PROVIDER IS REQUIRED");
                return;
            }
            // The header is the combo text before the " (first-row value)" part.
            List<string> chosen = dgv.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["Header"].Value ?? "").ToString()).Select(h => h.Contains(" (") ? h.Substring(0, h.LastIndexOf(" (")) : h).ToList();
            // Positions here must match the first five entries of values.
            List<string> fields = new List<string> { "settings_Key", "dateSubmitted", "submittedBy", "Card_By", "MC_Number" };
            // The key joins MC, provider and every choice, blanks included; MC 77 and provider X
            // give "77_X_Card|Date|" followed by the remaining slots, so any differing choice
            // makes a different key.
            List<object> values = new List<object> { frmELNEBEX._MC + "_" + txtCardBy.Text.Trim() + "_" + string.Join("|", chosen), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), time.getUserName(), txtCardBy.Text.Trim(), frmELNEBEX._MC };
            fields.AddRange(setupColumns);
            // Blank choices become null rather than empty strings.
            values.AddRange(chosen.Select(c => (object)(c == "" ? null : c)));
            // Each parameter is named "@" plus its field, so field names, parameter names and
            // values stay index-aligned.
            var saved = updateData.update_with_Parameters("INSERT INTO tblCardSettings (" + string.Join(",", fields) + ") VALUES (" + string.Join(",", fields.Select(f => "@" + f)) + ")", fields.Select(f => "@" + f).ToList(), values);
            // A status starting with "Error" is shown and the form stays open with its entries
            // intact.
            if (saved.status_.StartsWith("Error")) { BusinessLogic.messages.showAlert.msg_Info(saved.status_, "SETUP NOT SAVED"); return; }
            Close();
        }
    }
}
