/*
 * Shows the current MC's accident register in a grid beside an input panel built from the same
 * column list. Clicking a row copies its values into the inputs and remembers its ID. Save
 * collects the inputs back in column order, fills in the MC itself, passes them with that ID to
 * updateData.getUpdateInsertSQL, and then reloads the grid. New Record forgets the ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// The carrier's accident register (tblAccidentRegister): lists the records, and adds a record
    /// or corrects the one picked on the list.
    /// </summary>
    public partial class AccidentCrashForm : Form
    {
        /// <summary>
        /// This one list drives the grid query, the input panel and the saved values, so a column
        /// added here appears in all three. AccidentRegisterID must stay first, because both the
        /// panel and the save skip the first entry.
        /// </summary>
        private static readonly string fields = "AccidentRegisterID,Date,Time,DriverNumber,TruckNumber,TrailerNumber,StreetAddress,ZipCode,FMCSA_Crash_Report_Number,Police_Report_Number,Number_of_Deaths,Number_of_Non_Fatal_Injuries,Tow_Aways,HM,MC_Number,TypeOfIncident";
        private DataGridView dgvAccidents;
        /// <summary>
        /// Keyed by column name, it holds every column except AccidentRegisterID and MC_Number,
        /// which the user never types.
        /// </summary>
        private Dictionary<string, Control> inputs = new Dictionary<string, Control>();
        /// <summary>
        /// Holds the ID of the row picked on the grid, or null when no row is picked.
        /// </summary>
        private string selectedID = null;
        private Button btnNew, btnSave;

        public AccidentCrashForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            dgvAccidents = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            dgvAccidents.CellClick += new DataGridViewCellEventHandler(dgvAccidents_CellClick);
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Right, Width = 380, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (string f in fields.Split(',').Skip(1).Where(f => f != "MC_Number"))
            {
                Control c;
                if (f == "Date") { c = new DateTimePicker() { Format = DateTimePickerFormat.Short }; }
                else if (f == "TypeOfIncident") { ComboBox cb = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }; cb.Items.AddRange(new object[] { "Accident", "Incident" }); cb.SelectedIndex = 0; c = cb; }
                else if (f == "HM") { ComboBox cb = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }; cb.Items.AddRange(new object[] { "No", "Yes" }); cb.SelectedIndex = 0; c = cb; }
                else { c = new TextBox(); }
                c.Dock = DockStyle.Fill;
                c.Name = f;
                inputs.Add(f, c);
                table.Controls.Add(new Label() { Text = f.Replace("_", " "), AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(c);
            }
            btnNew = new Button() { Text = "New Record", AutoSize = true };
            btnNew.Click += (s, e) => clearInputs();
            btnSave = new Button() { Text = "Save Record", AutoSize = true };
            btnSave.Click += new EventHandler(btnSave_Click);
            table.Controls.Add(btnNew);
            table.Controls.Add(btnSave);
            Controls.Add(dgvAccidents);
            Controls.Add(table);
            ClientSize = new Size(1100, 560);
            Name = "AccidentCrashForm";
            Text = "Accident Register";
            Load += new EventHandler(AccidentCrashForm_Load);
        }

        private void AccidentCrashForm_Load(object sender, EventArgs e)
        {
            btnNew.BackColor = btnSave.BackColor = frmELNEBEX.lightNavy2;
            btnNew.ForeColor = btnSave.ForeColor = frmELNEBEX.lightLightGrayText;
            loadRegister();
        }

        private void loadRegister()
        {
            // Lists only rows of the current MC, newest date first.
            dgvAccidents.DataSource = frmDriverTruckDeposit.getDataTableWithParameters("SELECT " + fields + " FROM tblAccidentRegister WHERE MC_Number = @MC ORDER BY Date DESC",
                new Dictionary<string, object> { { "@MC", frmELNEBEX._MC } });
        }

        private void clearInputs()
        {
            selectedID = null;
            foreach (Control c in inputs.Values)
            {
                // Only text boxes are blanked; the date picker and both drop-downs keep their last
                // values.
                if (c is TextBox) { c.Text = ""; }
            }
        }

        private void dgvAccidents_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a header gives row index -1, so the click is ignored.
            if (e.RowIndex < 0) { return; }
            DataGridViewRow row = dgvAccidents.Rows[e.RowIndex];
            selectedID = Convert.ToString(row.Cells["AccidentRegisterID"].Value);
            foreach (KeyValuePair<string, Control> input in inputs)
            {
                string value = Convert.ToString(row.Cells[input.Key].Value);
                DateTime d;
                // A cell that does not parse as a date leaves the picker unchanged; the drop-downs
                // take the cell text as their Text.
                if (input.Value is DateTimePicker && DateTime.TryParse(value, out d)) { ((DateTimePicker)input.Value).Value = d; }
                else if (!(input.Value is DateTimePicker)) { input.Value.Text = value; }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(inputs["DriverNumber"].Text))
            {
                BusinessLogic.messages.showAlert.msg_Info("Please enter the driver number.", "ACCIDENT INFO REQUIRED");
                return;
            }
            // The ID comes first so the values line up one-for-one with the fields; after New
            // Record it is null.
            List<object> values = new List<object>() { selectedID };
            foreach (string f in fields.Split(',').Skip(1))
            {
                if (f == "MC_Number") { values.Add(frmELNEBEX._MC); }
                else if (f == "Date") { values.Add(((DateTimePicker)inputs[f]).Value.ToString("yyyy-MM-dd")); }
                else { values.Add(string.IsNullOrWhiteSpace(inputs[f].Text) ? null : inputs[f].Text.Trim()); }
            }
            updateData.getUpdateInsertSQL record = new updateData.getUpdateInsertSQL()
            {
                table_name = "tblAccidentRegister",
                table_key_id_fieldName = "AccidentRegisterID",
                fieldsCommaSeparated = fields,
                value_list = values
            };
            long id = record.last_id_entered;
            // Reloading first shows the saved row, and clearing then drops selectedID so the next
            // save has no row picked.
            loadRegister();
            clearInputs();
        }
    }
}
