/*
 * Collects one service record for the unit named in the three statics and inserts it into
 * tblTruckMaintenance through updateData.getUpdateInsertSQL. The form is built in code as a
 * two-column table of label and input pairs. On a successful insert the cached TruckMaintenance
 * table is reloaded and the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Records one service of a truck or trailer in tblTruckMaintenance, with the document just
    /// uploaded for it. The safety window sets the three statics before showing it.
    /// </summary>
    public partial class frmMaintenanceInput : Form
    {
        /// <summary>
        /// Read at Load and again at Save, so these must be set before the form is shown.
        /// </summary>
        public static string newVehicleMaintenanceDocument = "";
        public static string newVehicleMaintenanceNumber = "";
        public static string newVehicleMaintenanceIsTruckOrTrailer = "";

        private DateTimePicker dtpDate, dtpNextServiceDate;
        private TextBox txtOdometer, txtTypeOfService, txtDescription, txtServiceCenter, txtCityState, txtAmountPaid, txtChartOfAccNumber;
        private Label lblUnit;
        private Button btnSave;

        public frmMaintenanceInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every label is added right before its control, so the two-column table pairs them row by
        /// row. The empty label before the button pushes it into the input column.
        /// </summary>
        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10), AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            lblUnit = new Label() { AutoSize = true, Font = new Font("Segoe UI", 11F, FontStyle.Bold) };
            table.Controls.Add(lblUnit);
            table.SetColumnSpan(lblUnit, 2);
            dtpDate = new DateTimePicker() { Format = DateTimePickerFormat.Short };
            dtpNextServiceDate = new DateTimePicker() { Format = DateTimePickerFormat.Short };
            txtOdometer = new TextBox();
            txtTypeOfService = new TextBox();
            txtDescription = new TextBox() { Multiline = true, Height = 60 };
            txtServiceCenter = new TextBox();
            txtCityState = new TextBox();
            txtAmountPaid = new TextBox();
            txtChartOfAccNumber = new TextBox();
            txtAmountPaid.Leave += (s, e) => format.dollarFormatControl(txtAmountPaid);
            foreach (KeyValuePair<string, Control> field in new Dictionary<string, Control>()
            {
                { "Date Of Service", dtpDate }, { "Odometer", txtOdometer }, { "Type Of Service", txtTypeOfService },
                { "Maintenance Description", txtDescription }, { "Shop/Service Center Name", txtServiceCenter }, { "City & State", txtCityState },
                { "Next Service Date", dtpNextServiceDate }, { "Amount Paid", txtAmountPaid }, { "Chart Of Accounts #", txtChartOfAccNumber }
            })
            {
                table.Controls.Add(new Label() { Text = field.Key, AutoSize = true, Anchor = AnchorStyles.Left });
                field.Value.Dock = DockStyle.Fill;
                table.Controls.Add(field.Value);
            }
            btnSave = new Button() { Text = "Save Maintenance", AutoSize = true };
            btnSave.Click += new EventHandler(btnSave_Click);
            table.Controls.Add(new Label());
            table.Controls.Add(btnSave);
            Controls.Add(table);
            ClientSize = new Size(520, 430);
            Name = "frmMaintenanceInput";
            Text = "Add Maintenance";
            Load += new EventHandler(frmMaintenanceInput_Load);
        }

        /// <summary>
        /// Shows, for example, "Truck 12  |  a.pdf".
        /// </summary>
        private void frmMaintenanceInput_Load(object sender, EventArgs e)
        {
            lblUnit.Text = newVehicleMaintenanceIsTruckOrTrailer + " " + newVehicleMaintenanceNumber + "  |  " + maintenanceFileName();
            btnSave.BackColor = frmELNEBEX.lightNavy2;
            btnSave.ForeColor = frmELNEBEX.lightLightGrayText;
        }

        /// <summary>
        /// The uploaded document's file name; the record keeps the name, the folder follows the
        /// department.
        /// </summary>
        private static string maintenanceFileName()
        {
            // Splits on both separators and keeps the last part, so "docs/a.pdf" gives "a.pdf". A
            // null value gives "".
            return (newVehicleMaintenanceDocument ?? "").Split('\\', '/').Last();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank unit number also stops the save, with the same message.
            if (string.IsNullOrWhiteSpace(newVehicleMaintenanceNumber) || string.IsNullOrWhiteSpace(txtTypeOfService.Text))
            {
                BusinessLogic.messages.showAlert.msg_Info("Please enter the type of service.", "MAINTENANCE INFO REQUIRED");
                return;
            }
            double amount = 0;
            // If the text does not parse, amount stays 0 and that value is saved.
            double.TryParse(format.moneyFormat_to_db(txtAmountPaid.Text), out amount);
            // Values line up one-to-one with fieldsCommaSeparated. MaintenanceID is null, Dept is
            // "1004" only for "Trailer" and "1003" otherwise, and shop, city and service type are
            // upper-cased.
            updateData.getUpdateInsertSQL record = new updateData.getUpdateInsertSQL()
            {
                table_name = "tblTruckMaintenance",
                table_key_id_fieldName = "MaintenanceID",
                fieldsCommaSeparated = "MaintenanceID,Date,MC_Number,Truck_Number,Dept,Document,submissionDate,submittedBy,ChartOfAccNumber,Amount_Paid,Odometer,Type_of_Service,Maintenance_Description,Service_Center,City_State,Next_Service_Date",
                value_list = new List<object>()
                {
                    null, dtpDate.Value.ToString("yyyy-MM-dd"), frmELNEBEX._MC, newVehicleMaintenanceNumber,
                    newVehicleMaintenanceIsTruckOrTrailer == "Trailer" ? "1004" : "1003", maintenanceFileName(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    time.getUserName(), txtChartOfAccNumber.Text.Trim(), amount, txtOdometer.Text.Trim(), txtTypeOfService.Text.Trim().ToUpper(),
                    txtDescription.Text.Trim(), txtServiceCenter.Text.Trim().ToUpper(), txtCityState.Text.Trim().ToUpper(), dtpNextServiceDate.Value.ToString("yyyy-MM-dd")
                }
            };
            // The reload and close happen only when a positive id comes back; otherwise the form
            // stays open.
            if (record.last_id_entered > 0)
            {
                getData.getTablesFromDB("TruckMaintenance", null, "");
                Close();
            }
        }
    }
}
