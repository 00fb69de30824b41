/*
 * Fills three drop-downs with the current MC's drivers, trucks and staff whose end date is empty
 * or not before today. It then mirrors the chosen driver's present truck, dispatcher and fee
 * percentages into the combos and a status label. Changing the driver rebuilds that view through
 * AssignDispatcherTruckToDriver. Save passes the three numbers to
 * AssignDispatcherTruckToDriver.assign, shows its message if it returns any text, and otherwise
 * refreshes the view and marks it saved.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.Assign;
using SyneRex.BusinessLogic.messages;

namespace SyneRex.UI
{
    /// <summary>
    /// Assigns a truck and a dispatcher to an active driver of the current MC. The link is what
    /// AssignDispatcherTruckToDriver reads when a load is entered.
    /// </summary>
    public partial class frmAssignDriverDispatchTruck : Form
    {
        private ComboBox cmbDriver, cmbTruck, cmbDispatcher;
        private Label lblCurrent;
        private Button btnSave;

        public frmAssignDriverDispatchTruck()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Assign Truck And Dispatcher To Driver";
            Font = new Font("Segoe UI Semibold", 10F);
            BackColor = Color.Silver;
            ClientSize = new Size(460, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;

            cmbDriver = combo(20, "Driver:");
            cmbTruck = combo(60, "Truck:");
            cmbDispatcher = combo(100, "Dispatcher:");
            lblCurrent = new Label { Location = new Point(20, 140), Size = new Size(420, 44), BackColor = Color.LightGray, Name = "lblCurrent" };
            btnSave = new Button { Location = new Point(245, 195), Size = new Size(195, 36), Text = "Save Assignment", Name = "btnSave",
                BackColor = SystemColors.GradientActiveCaption, FlatStyle = FlatStyle.Popup };
            Controls.Add(lblCurrent);
            Controls.Add(btnSave);
            cmbDriver.SelectedIndexChanged += cmbDriver_SelectedIndexChanged;
            btnSave.Click += btnSave_Click;
            Load += frmAssignDriverDispatchTruck_Load;
        }

        private ComboBox combo(int top, string caption)
        {
            // The label sits 3 pixels lower than the combo so it lines up with the combo's text.
            Controls.Add(new Label { Text = caption, Location = new Point(20, top + 3), AutoSize = true });
            ComboBox cmb = new ComboBox { Location = new Point(120, top), Size = new Size(320, 25), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(cmb);
            return cmb;
        }

        private void frmAssignDriverDispatchTruck_Load(object sender, EventArgs e)
        {
            // Today as yyyy-MM-dd text lets each query keep rows whose end date is null or on or
            // after today.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // The truck and dispatcher lists get a "(none)" entry so a driver can be left without
            // one, but the driver list does not. The driver is bound last, so when its selection
            // fires the handler, the other two lists already hold their rows.
            bind(cmbTruck, table("SELECT TrNumber AS Num, CONCAT_WS(' ', TrNumber, TrMake, TrModel) AS Display FROM tblTrucks WHERE TrMC = @MC AND (TrEndDate IS NULL OR TrEndDate >= @Today) ORDER BY TrNumber", today), true);
            bind(cmbDispatcher, table("SELECT sStaffNumber AS Num, CONCAT_WS(' ', sStaffNumber, sFirstName, sLastName) AS Display FROM tblStaff WHERE MC_Number = @MC AND (sEndDate IS NULL OR sEndDate >= @Today) ORDER BY sStaffNumber", today), true);
            bind(cmbDriver, table("SELECT DriverNumber AS Num, CONCAT_WS(' - ', DriverNumber, FullName) AS Display FROM tblDrivers WHERE MC_Number = @MC AND (EndDate IS NULL OR EndDate >= @Today) ORDER BY DriverNumber", today), false);
            // Binding does not always raise a selection change, so the first driver is shown here.
            cmbDriver_SelectedIndexChanged(cmbDriver, EventArgs.Empty);
        }

        /// <summary>
        /// Active rows of the current MC; a blank first row stands for "none" where allowed.
        /// </summary>
        private static DataTable table(string sql, string today)
        {
            DataTable dt = new DataTable();
            // The adapter opens and closes its connection itself during Fill, using the cnAMZ
            // connection string from the application config.
            using (var adapt = new MySqlDataAdapter(sql, ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                // A null frmELNEBEX._MC is sent as empty text rather than as a null parameter.
                adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                adapt.SelectCommand.Parameters.AddWithValue("@Today", today);
                adapt.Fill(dt);
            }
            return dt;
        }

        private static void bind(ComboBox cmb, DataTable dt, bool withNone)
        {
            if (withNone)
            {
                DataRow none = dt.NewRow();
                // The blank Num matches the empty string that the handler and Save use for no
                // truck or no dispatcher.
                none["Num"] = ""; none["Display"] = "(none)";
                dt.Rows.InsertAt(none, 0);
            }
            // DataSource is set before the value member, so a selection change raised here can see
            // a DataRowView as SelectedValue.
            cmb.DataSource = dt;
            cmb.DisplayMember = "Display";
            cmb.ValueMember = "Num";
        }

        private void cmbDriver_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the moments during binding when there is no value yet, or when a whole row
            // stands in for the driver number.
            if (cmbDriver.SelectedValue == null || cmbDriver.SelectedValue is DataRowView)
                return;
            var current = new AssignDispatcherTruckToDriver(cmbDriver.SelectedValue.ToString());
            // A driver with no truck or dispatcher selects the blank "(none)" row.
            cmbTruck.SelectedValue = current.truck_Number ?? "";
            cmbDispatcher.SelectedValue = current.dispatcher_Number ?? "";
            // Fees use the P2 format, so a fee of 0.125 shows as 12.50 % in the current culture's
            // percent pattern.
            lblCurrent.Text = "Now: Truck# " + (string.IsNullOrWhiteSpace(current.truck_Number) ? "none" : current.truck_Number)
                + ", Dispatcher# " + (string.IsNullOrWhiteSpace(current.dispatcher_Number) ? "none" : current.dispatcher_Number)
                + "\nCarrier fee " + current.driver_Percent_Fee.ToString("P2") + ", dispatcher fee " + current.dispatcher_Percent_Fee.ToString("P2");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbDriver.SelectedValue == null)
                return;
            // Null selections are sent as empty text, the same as picking "(none)".
            string result = AssignDispatcherTruckToDriver.assign(cmbDriver.SelectedValue.ToString(), (cmbTruck.SelectedValue ?? "").ToString(), (cmbDispatcher.SelectedValue ?? "").ToString());
            // Any text that comes back is shown as the reason, and the view is left unchanged.
            if (result != "")
            {
                showAlert.msg_Info(result, "ASSIGNMENT NOT SAVED");
                return;
            }
            // Rereads the driver's link so the label shows what was stored before it gets the
            // "Saved." prefix.
            cmbDriver_SelectedIndexChanged(cmbDriver, null);
            lblCurrent.Text = "Saved. " + lblCurrent.Text;
        }
    }
}
