/*
 * Lists the carrier's loads that still lack a driver, truck, trailer or dispatcher. The user types
 * those four values into the grid, and rows whose values exist in the setup tables are written
 * back. The constructor binds the grid to unassignedLoads. CellEndEdit normalizes each typed value
 * and may fill in truck and dispatcher for a driver. The Save button commits the pending edit,
 * passes the bound DataTable to saveAssignments, shows the refused rows in the label and queries
 * the list again. The static people array is shared by the grid's edit lock, the query filter and
 * the validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.Assign;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// The carrier's loads (not cancelled) still missing a driver, truck, trailer or dispatcher
    /// (blank or UNASSIGNED). The user types them in the grid; a driver brings in the truck and
    /// dispatcher set up for him when auto-assign is on. Save writes the rows whose values are all
    /// set up (or UNASSIGNED) and lists the rest.
    /// </summary>
    public class frmAssignLoads : Form
    {
        /// <summary>
        /// The four load columns that may be edited; the same names drive the WHERE filter, the
        /// read-only rule and the per-column setup lookup in saveAssignments.
        /// </summary>
        static readonly string[] people = { "LoadDriver1", "LoadTruck", "LoadTrailer", "LoadDispatcher" };
        readonly DataGridView dgvAssignLoads = new DataGridView();
        readonly Button btnSaveAssignments = new Button();
        readonly Label lblAssignLoads = new Label();

        public frmAssignLoads()
        {
            Text = "Assign Loads";
            Font = new Font("Segoe UI", 9.5F);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(980, 520);
            dgvAssignLoads.Location = new Point(10, 10);
            dgvAssignLoads.Size = new Size(960, 450);
            dgvAssignLoads.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvAssignLoads.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvAssignLoads.CellEndEdit += dgvAssignLoads_CellEndEdit;
            // Runs after every DataSource assignment, including the reload after Save, so only the
            // four assignment columns stay editable each time.
            dgvAssignLoads.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in dgvAssignLoads.Columns)
                {
                    c.ReadOnly = !people.Contains(c.Name);
                }
            };
            lblAssignLoads.Location = new Point(10, 470);
            lblAssignLoads.Size = new Size(740, 45);
            lblAssignLoads.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSaveAssignments.Text = "Save Assignments";
            btnSaveAssignments.Location = new Point(790, 472);
            btnSaveAssignments.Size = new Size(180, 36);
            btnSaveAssignments.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveAssignments.Click += btnSaveAssignments_Click;
            Controls.AddRange(new Control[] { dgvAssignLoads, lblAssignLoads, btnSaveAssignments });
            dgvAssignLoads.DataSource = unassignedLoads();
        }

        public static DataTable unassignedLoads()
        {
            // Builds one OR group per column, e.g. "LoadTruck IS NULL OR LoadTruck = '' OR
            // LoadTruck = 'UNASSIGNED'", joined by OR; the query wraps the result in parentheses
            // so the chain cannot escape the carrier and Cancelled conditions.
            string unset = string.Join(" OR ", people.Select(p => $"{p} IS NULL OR {p} = '' OR {p} = 'UNASSIGNED'"));
            DataTable dt = new DataTable();
            // COALESCE takes the highest-numbered non-null stop from Stop12 down to Stop2; an
            // empty string is not null and would be returned as is, and a load with no later stop
            // gets a null LastStop.
            using (var adapt = new MySqlDataAdapter("SELECT LoadID, LoadNumber, LoadDate, LoadBroker, Stop1, COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2) AS LastStop, " +
                "LoadDriver1, LoadTruck, LoadTrailer, LoadDispatcher FROM tblLoads1 WHERE LoadThisCo = @MC AND Cancelled IS NULL AND (" + unset + ") ORDER BY LoadDate, LoadNumber", Helper.ConnectionString))
            {
                // A null carrier number is sent as an empty string, so only loads whose LoadThisCo
                // is empty would match.
                adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                adapt.Fill(dt);
            }
            return dt;
        }

        void dgvAssignLoads_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var cell = dgvAssignLoads[e.ColumnIndex, e.RowIndex];
            // Null becomes an empty string, and every value is stored trimmed and upper-cased,
            // which is the form saveAssignments compares against the setup tables.
            cell.Value = (cell.Value ?? "").ToString().Trim().ToUpper();
            // Auto-fill happens only for the driver column and only while the static
            // enforceAutoAssign flag is on; the truck is overwritten only by a non-blank lookup
            // result, and the dispatcher also needs enforceAutoAssignDispatcher.
            if (dgvAssignLoads.Columns[e.ColumnIndex].Name == "LoadDriver1" && AssignDispatcherTruckToDriver.enforceAutoAssign)
            {
                var assigned = new AssignDispatcherTruckToDriver(cell.Value.ToString());
                if (!string.IsNullOrWhiteSpace(assigned.truck_Number))
                {
                    dgvAssignLoads["LoadTruck", e.RowIndex].Value = assigned.truck_Number;
                }
                if (AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher && !string.IsNullOrWhiteSpace(assigned.dispatcher_Number))
                {
                    dgvAssignLoads["LoadDispatcher", e.RowIndex].Value = assigned.dispatcher_Number;
                }
            }
        }

        /// <summary>
        /// Writes each changed row whose values are set up for the carrier; returns the rows
        /// that were refused, with why.
        /// </summary>
        public static List<string> saveAssignments(DataTable loads)
        {
            // Maps each editable load column to the cached setup table and key column that its
            // value must be found in.
            var known = new Dictionary<string, (string table, string column)>
            {
                { "LoadDriver1", ("Drivers", "DriverNumber") }, { "LoadTruck", ("Trucks", "TrNumber") },
                { "LoadTrailer", ("Trailers", "TrailNumber") }, { "LoadDispatcher", ("Dispatchers", "sStaffNumber") }
            };
            var refused = new List<string>();
            // Only rows the user changed are checked and written; unchanged rows are skipped even
            // when they are still unassigned.
            foreach (DataRow row in loads.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Modified))
            {
                var bad = people.Where(p =>
                {
                    string v = row[p].ToString();
                    // Blank, UNASSIGNED and any trailer containing HOOK are accepted without a
                    // lookup.
                    if (v == "" || v == "UNASSIGNED" || (p == "LoadTrailer" && v.Contains("HOOK")))
                    {
                        return false;
                    }
                    DataTable t = getData.getTableData(known[p].table);
                    // A missing cached table counts as not set up. Single quotes are doubled for
                    // the DataTable filter, e.g. O'NEIL becomes 'O''NEIL'.
                    return t == null || t.Select(known[p].column + " = '" + v.Replace("'", "''") + "'").Length == 0;
                }).ToList();
                if (bad.Count > 0)
                {
                    // One message per refused row, e.g. "L123: D99, T5 not set up"; that row is
                    // not written at all.
                    refused.Add(row["LoadNumber"] + ": " + string.Join(", ", bad.Select(p => row[p].ToString())) + " not set up");
                    continue;
                }
                // All four values are written, edited or not, and the carrier condition keeps the
                // update to this carrier's load.
                updateData.update_with_Parameters("UPDATE tblLoads1 SET LoadDriver1 = @LoadDriver1, LoadTruck = @LoadTruck, LoadTrailer = @LoadTrailer, LoadDispatcher = @LoadDispatcher WHERE LoadID = @LoadID AND LoadThisCo = @MC",
                    new List<string> { "@LoadDriver1", "@LoadTruck", "@LoadTrailer", "@LoadDispatcher", "@LoadID", "@MC" },
                    new List<object> { row["LoadDriver1"].ToString(), row["LoadTruck"].ToString(), row["LoadTrailer"].ToString(), row["LoadDispatcher"].ToString(), row["LoadID"], frmELNEBEX._MC });
            }
            // Set to "Yes" after every call, whether or not any row was written.
            frmELNEBEX.updateLoadsNow = "Yes";
            return refused;
        }

        void btnSaveAssignments_Click(object sender, EventArgs e)
        {
            // Commits an edit still in progress so its value reaches the DataTable, marks the row
            // Modified and fires CellEndEdit before validation.
            dgvAssignLoads.EndEdit();
            var refused = saveAssignments((DataTable)dgvAssignLoads.DataSource);
            lblAssignLoads.Text = refused.Count == 0 ? "Saved." : "Not saved: " + string.Join("; ", refused);
            // The reload drops rows that are now fully assigned, and refused rows show their
            // stored values again.
            dgvAssignLoads.DataSource = unassignedLoads();
        }
    }
}
