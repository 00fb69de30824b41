using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.address_distance;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Lists the AMAZON stop codes of a load that have no address yet (amazonCodes). For each
    /// code the user types its zip; Save keeps the code in tblBrokerCodes and writes the found
    /// address in place of the code on the carrier's loads.
    /// </summary>
    public class frmAmazonCodes : Form
    {
        public static List<string> amazonCodes = new List<string>();

        readonly DataGridView dgvCodes = new DataGridView();
        readonly Button btnSaveCodes = new Button();

        public frmAmazonCodes()
        {
            Text = "AMAZON Stop Codes";
            Font = new Font("Segoe UI", 9.5F);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 360);
            DataTable codes = new DataTable();
            codes.Columns.Add("Code");
            codes.Columns.Add("Zip");
            codes.Columns.Add("Address");
            foreach (string code in amazonCodes.Distinct())
            {
                codes.Rows.Add(code, "", "");
            }
            dgvCodes.DataSource = codes;
            dgvCodes.Location = new Point(10, 10);
            dgvCodes.Size = new Size(620, 295);
            dgvCodes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCodes.AllowUserToAddRows = false;
            dgvCodes.DataBindingComplete += (s, e) => { dgvCodes.Columns["Code"].ReadOnly = true; dgvCodes.Columns["Address"].ReadOnly = true; };
            btnSaveCodes.Text = "Save Codes";
            btnSaveCodes.Location = new Point(470, 315);
            btnSaveCodes.Size = new Size(160, 34);
            btnSaveCodes.Click += btnSaveCodes_Click;
            format.controlBackColorAndForeColor(btnSaveCodes, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            Controls.AddRange(new Control[] { dgvCodes, btnSaveCodes });
        }

        void btnSaveCodes_Click(object sender, EventArgs e)
        {
            dgvCodes.EndEdit();
            foreach (DataRow row in ((DataTable)dgvCodes.DataSource).Rows)
            {
                row["Address"] = saveCode(row["Code"].ToString(), row["Zip"].ToString().Trim());
            }
            frmELNEBEX.updateLoadsNow = "Yes";
        }

        /// <summary>
        /// Looks the zip up; when found, records the code and replaces it on the carrier's loads.
        /// Returns the address, or "" when the zip is not a routing zip.
        /// </summary>
        public static string saveCode(string code, string zip)
        {
            addressValidater.ALK_Addr found = zip == "" ? new addressValidater.ALK_Addr() : addressValidater.ALK_AddressFinder(zip);
            if (found.Address == null || string.IsNullOrWhiteSpace(found.Address.City))
            {
                return "";
            }
            string address = addressValidater.getFormattedAddress(found, zip);
            updateData.update_with_Parameters("INSERT INTO tblBrokerCodes (Code, BrokerName, City, State, Zip) VALUES (@Code, 'AMAZON', @City, @State, @Zip)",
                new List<string> { "@Code", "@City", "@State", "@Zip" }, new List<object> { code, found.Address.City, found.Address.State, found.Address.Zip });
            for (int i = 1; i < 13; i++)
            {
                updateData.update_with_Parameters($"UPDATE tblLoads1 SET Stop{i} = @Address WHERE LoadThisCo = @MC AND Stop{i} = @Code",
                    new List<string> { "@Address", "@MC", "@Code" }, new List<object> { address, frmELNEBEX._MC, code });
            }
            return address;
        }
    }
}
