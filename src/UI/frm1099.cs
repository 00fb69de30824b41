/*
 * Totals a carrier's tblYTD settlement records for one chosen year into one row per person and
 * department, then marks each row whose net paid is at least 600. The constructor fills the year
 * list; picking a year rebinds the grid to yearTotals, and Load picks the second entry, which
 * fires that rebind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// The year's settlement totals per person for 1099 forms, opened from the settlements
    /// window's menu: the gross and net of the finalized statements recorded in tblYTD, with
    /// those paid $600 or more marked.
    /// </summary>
    public class frm1099 : Form
    {
        private readonly ComboBox cmb1099Year = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly DataGridView dgv1099 = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public frm1099()
        {
            Text = "1099 Totals";
            Size = new Size(900, 500);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(dgv1099);
            Controls.Add(cmb1099Year);
            // Six entries, newest first: for a current year N, index 0 is N and index 1 is N-1.
            for (int y = DateTime.Now.Year; y > DateTime.Now.Year - 6; y--) { cmb1099Year.Items.Add(y.ToString()); }
            cmb1099Year.SelectedIndexChanged += (s, e) => dgv1099.DataSource = yearTotals(int.Parse(cmb1099Year.Text));
            // Forms are filed for the year just ended.
            Load += (s, e) => cmb1099Year.SelectedIndex = 1;
        }

        public static DataTable yearTotals(int year)
        {
            // The name subquery takes one matching driver row, and grouping by Dept gives a person
            // in two departments two rows.
            string sql = "SELECT y.staffID AS ID_Number,(SELECT FullName FROM tblDrivers d WHERE d.MC_Number = y.MC_Number AND d.DriverNumber = y.staffID LIMIT 1) AS Name,"
                + "y.Dept,COUNT(*) AS Statements,ROUND(SUM(y.YTDAmount),2) AS Gross,ROUND(SUM(y.YTDNetPayable),2) AS Net_Paid "
                + "FROM tblYTD y WHERE y.MC_Number = @MC AND YEAR(y.dateAdjusted) = @Year GROUP BY y.staffID,y.Dept,y.MC_Number ORDER BY y.staffID";
            DataTable dt = frmDriverTruckDeposit.getDataTableWithParameters(sql, new Dictionary<string, object> { { "@MC", frmELNEBEX._MC ?? "" }, { "@Year", year } });
            dt.Columns.Add("Needs_1099", typeof(bool));
            // The flag tests Net_Paid, not Gross, with a null net counted as 0: 599.99 gives
            // false, 600.00 gives true.
            foreach (DataRow r in dt.Rows) { r["Needs_1099"] = Convert.ToDouble(r["Net_Paid"] == DBNull.Value ? 0 : r["Net_Paid"]) >= 600; }
            return dt;
        }
    }
}
