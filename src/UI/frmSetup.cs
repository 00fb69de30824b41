/*
 * Builds a fixed-size setup window in which each entity button loads that entity's rows from MySQL
 * and brings its panel to the front. All nine entity panels and the app-settings panel share one
 * location and size, so the z-order decides which one is visible. Most queries are filtered by
 * frmELNEBEX._MC. Some go through the getData helper with an escaped MC string, and others use
 * MySqlDataAdapter with an @MC parameter on the cnAMZ connection string. Loaded tables are bound
 * to grids and combo boxes, and drivers are also shown in the ListDisplayer side list. The company
 * and bank buttons replace the shared frmELNEBEX.c and frmELNEBEX.b objects, and the app-settings
 * button reads frmELNEBEX.c. Driver lookup passes a dictionary from driverSearcher to
 * driverPopulater, which resets it when it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Data.Sql;
using System.Security.Policy;
using System.Runtime.Serialization.Formatters;
using SyneRex.BusinessLogic;
using System.Drawing;
using System.Configuration;
using Org.BouncyCastle.Pkcs;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        string tireSize = "295/75-R22.5";
        DataTable dtLog_In = new DataTable();

        public frmSetup()
        {
            InitializeComponent();
            lblLoadInfoIDDecoder.Location = new Point(200, 200);
            lblLoadInfoIDDecoder.Visible = label101.Visible = false; // Just in case
            // TopMost keeps this window above every non-topmost window, the main form included,
            // for as long as it is open.
            TopMost = true;
        }

        /// <summary>
        /// DateTime.TryParse uses the current culture. A string it cannot parse leaves parsed_dt at
        /// DateTime.MinValue, so bad input comes back as that minimum date in yyyy-MM-dd form
        /// instead of throwing.
        /// </summary>
        public string toDBFormatt(string dt_to_format)
        {
            DateTime parsed_dt;
            DateTime.TryParse(dt_to_format, out parsed_dt);
            string formatted_dt = parsed_dt.ToString("yyyy-MM-dd");
            return formatted_dt;
        }
        /// <summary>
        /// Strips percent signs, dollar signs and commas, then divides by 100. "12.5%" becomes 12.5
        /// and returns "0.125", and "$1,250" returns "12.5". Unparseable text returns "0", and a
        /// null argument throws on the first Replace.
        /// </summary>
        string percentFormat_to_db(string number_string)
        {
            double num = 0;
            double.TryParse(number_string.Replace("%", "").Replace("$", "").Replace(",", "").Trim(), out num);
            return (num / 100.0).ToString();
        }
        /// <summary>
        /// Runs once when the form first loads. It sets up layout and styling, wires the Leave
        /// handlers and fills the driver list, because the driver panel is the one in front at
        /// start.
        /// </summary>
        private void frmSetup_Load(object sender, EventArgs e)
        {
            Text = "ELNEBEX  -  Setup";
            txtMC.Text = frmELNEBEX._MC;
            // The MC box only displays the carrier currently selected in the main form. It is
            // disabled so this screen cannot change which MC every query below filters on.
            txtMC.Enabled = false;

            lblLoadInfoIDDecoder.Location = new Point(200, 200);
            // Setting MinimumSize and MaximumSize to the same value as Size stops the user from
            // resizing the window.
            Size = new Size(1207, 751);
            MinimumSize = new Size(1207, 751);
            MaximumSize = new Size(1207, 751);

            // Every panel gets the same location and size, so only the one most recently brought
            // to front is visible. Any panel added later must be placed here too, or it will sit
            // out of line with the others.
            List<Panel> panels = new List<Panel>();
            {
                panels.Add(panelSetupDriver);
                panels.Add(panelSetupDispatcher);
                panels.Add(panelSetupOwner);
                panels.Add(panelSetupTruck);
                panels.Add(panelSetupTrailer);
                panels.Add(panelSetupCompany);
                panels.Add(panelSetupBroker);
                panels.Add(panelSetupFactoringCompany);
                panels.Add(panelSetupBank);
            }
            foreach (Panel p in panels)
            {
                p.Location = new Point(12, 52);
                p.Size = new Size(1167, 648);
                p.BackColor = frmELNEBEX.lightNavy2;
            }

            List<Button> buttons = new List<Button>();
            {
                buttons.Add(btnDriverSetup);
                buttons.Add(btnDispatcherSetup);
                buttons.Add(btnOwnerSetup);
                buttons.Add(btnTruckSetup);
                buttons.Add(btnTrailerSetup);
                buttons.Add(btnBrokerSetup);
                buttons.Add(btnFactoringCompanySetup);
                buttons.Add(btnCompanySetup);
                buttons.Add(btnBankSetup);
            }
            foreach (Button b in buttons)
            {
                b.BackColor = frmELNEBEX.lightNavy2;
                b.ForeColor = frmELNEBEX.lightLightGrayText;
            }
            // These two checkboxes show the current values of static flags held by the assignment
            // logic.
            checkBoxEnableAutoAssignTruckDispatcherToDriver.Checked = BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssign;
            checkBoxEnableAutoAssignDispatcherToDriver.Checked = BusinessLogic.Assign.AssignDispatcherTruckToDriver.enforceAutoAssignDispatcher;
            timer1.Start();


            // Make sure it is on top
            panelSetupDriver.BringToFront();
            // The focus-leave handlers are attached once here at load. Each one fires when focus
            // moves off its field.
            txtDriverFirstName.Leave += txtDriverFirstName_Leave;
            txtDriverState.Leave += txtDriverState_Leave;
            mtxtDriverStart.Leave += mtxtDriverStart_Leave;
            mtxtDriverLast.Leave += mtxtDriverLast_Leave;



            txtDispatcherNumber.Leave += txtDispatcherNumber_Leave;
            txtDispatcherFirstName.Leave += txtDispatcherFirstName_Leave;
            txtDispatcherState.Leave += txtDispatcherState_Leave;
            mtxtDispatcherStart.Leave += mtxtDispatcherStart_Leave;
            mtxtDispatcherLast.Leave += mtxtDispatcherLast_Leave;



            txtOwnerNumber.Leave += txtOwnerNumber_Leave;
            txtOwnerFirstName.Leave += txtOwnerFirstName_Leave;
            txtOwnerState.Leave += txtOwnerState_Leave;
            mtxtOwnerStart.Leave += mtxtOwnerStart_Leave;
            mtxtOwnerLast.Leave += mtxtOwnerLast_Leave;



            txtTruckNumber.Leave += txtTruckNumber_Leave;
            txtTruckVIN.Leave += txtTruckVIN_Leave;



            txtTrailerNumber.Leave += txtTrailerNumber_Leave;
            txtTrailerVIN.Leave += txtTrailerVIN_Leave;


            txtCompanyName.Leave += txtCompanyName_Leave;

            txtBrokerName.Leave += txtBrokerName_Leave;

            txtFactoringCompanyName.Leave += txtFactoringCompanyName_Leave;


            lblDriverApp.Text = @"https://fleetportal.example/driver-app/";
            // Loads the driver table into the hidden holder grid and shows the side list, matching
            // the driver panel that is in front when the form opens.
            updateDriverData();


            // App Settings

            btnAppSettings.Left = panelSetupDriver.Left;
            // Puts the app-settings button in line with the panel's left edge and the bank
            // button's top.
            btnAppSettings.Top = btnBankSetup.Top;
            btnAppSettings.BackColor = Color.Orange;
            btnAppSettings.ForeColor = Color.Black;
            // Giving panelAppSettings the driver panel's bounds lets it cover the stacked entity
            // panels exactly when it is brought to front.
            panelAppSettings.Location = panelSetupDriver.Location;
            panelAppSettings.Size = panelSetupDriver.Size;
            panelAppSettings.BackColor = frmELNEBEX.lightLightGray;
            lblLoadInfoIDDecoder.BackColor = BackColor;
            // The database-ID labels stay on the panels but are hidden from view.
            foreach (Label lbl in new List<Label>(new Label[] { lblBankDB_ID, lblFactoringCompanyDB_ID, lblBrokerDB_ID, lblCompanyDB_ID, lblTrailerDB_ID, lblTruckDB_ID, lblOwnerDB_ID, lblDispatcherDB_ID, lblDriverDB_ID }))
            {
                lbl.Visible = false;
            }
        }




        /// <summary>
        /// colToShow, colToShowAKA and colFillWeights are parallel lists matched by index: entry i
        /// gives a column name, its header text and its fill weight. Columns not named in colToShow
        /// are hidden. colToShowAKA[0] must exist, because it also builds the count label.
        /// </summary>
        private void ListDisplayer(DataTable dtList, List<string> colToShow, List<string> colToShowAKA, List<int> colFillWeights)
        {
            // Clearing DataSource first makes the grid rebuild its columns from the new table
            // instead of keeping the previous list's columns.
            dgvCurrentList.DataSource = null;
            try
            {
                // Moves the first listed column to position 0 so it shows leftmost. If that column
                // is missing or colToShow is empty, the exception is swallowed and the table's own
                // column order is kept.
                dtList.Columns[colToShow[0]].SetOrdinal(0); // Bring that column to front
            }
            catch { }

            dgvCurrentList.DataSource = dtList;


            dgvCurrentList.EnableHeadersVisualStyles = false;
            dgvCurrentList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCurrentList.RowHeadersVisible = false;
            dgvCurrentList.AllowUserToAddRows = false;
            foreach (DataGridViewColumn col in dgvCurrentList.Columns)
            {
                if (colToShow.Contains(col.Name))
                {
                    col.Visible = true;
                    col.HeaderText = colToShowAKA[colToShow.IndexOf(col.Name)];
                    // With Fill sizing, widths follow the weights. For drivers, weights 45 and 100
                    // give Full Name about 100/145, or roughly 69%, of the grid width.
                    col.FillWeight = colFillWeights[colToShow.IndexOf(col.Name)];
                }
                else
                {
                    col.Visible = false;
                }
            }
            dgvCurrentList.ClearSelection();

            // Format next


            dgvCurrentList.BackgroundColor = panelCurrentList.BackColor = frmELNEBEX.lightLightGray;
            panelCurrentList.BorderStyle = BorderStyle.Fixed3D;
            dgvCurrentList.GridColor = Color.SteelBlue;
            dgvCurrentList.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.0f, FontStyle.Regular);
            dgvCurrentList.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgvCurrentList.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;

            // The driver list gets its own position, because the driver panel's layout differs
            // from the other panels that use this list.
            if (colToShow.Contains("DriverNumber"))
            {
                panelCurrentList.Location = new Point(500, 130);
            }
            else
                panelCurrentList.Location = new Point(826, 300);

            panelCurrentList.Size = new Size(288, 218);

            // The first alias plus "s" forms the title. For example, "Driver Number" with 12 rows
            // gives "Driver Numbers:  12".
            lblListItemName.Text = string.Format("{0}s:  {1}", colToShowAKA[0], dtList.Rows.Count);

            panelCurrentList.Visible = true;
            panelCurrentList.BringToFront();
        }
        #region Drivers

        private void btnDriverSetup_Click(object sender, EventArgs e)
        {
            updateDriverData();
            panelSetupDriver.BringToFront();
        }
        #endregion

        #region Dispatcher
        private void btnDispatcherSetup_Click(object sender, EventArgs e)
        {
            // Refreshes the dispatcher data before the panel is shown. Dispatcher_Cancel runs only
            // when the number box is still blank afterwards.
            updateDispatcherData();
            panelSetupDispatcher.BringToFront();
            if (string.IsNullOrWhiteSpace(txtDispatcherNumber.Text))
            {
                Dispatcher_Cancel();
            }
        }

        #endregion Dispatcher



        #region Owner
        private void btnOwnerSetup_Click(object sender, EventArgs e)
        {
            updateOwnerData();
            panelSetupOwner.BringToFront();
            if (string.IsNullOrWhiteSpace(txtOwnerNumber.Text))
            {
                Owner_Cancel();
            }
        }
        #endregion
        #region Truck

        private void btnTruckSetup_Click(object sender, EventArgs e)
        {
            string MC = frmELNEBEX._MC;
            // CONCAT_WS joins with single spaces, and "Owner# " already ends in a space. An owner
            // numbered 7 therefore shows as "Owner#  7 First Last", with two spaces after the
            // hash.
            DataTable dtOwners = SyneRex.DataAccess.getData.get_dt("SELECT *, CONCAT_WS(' ','Owner# ', sStaffNumber,sFirstName,sLastName) AS OwnerDisplay FROM tblOwners WHERE MC_Number = '" + MySqlHelper.EscapeString(MC ?? "") + "' ORDER BY sFirstName ASC");
            this.cmbTruckOwner.DataSource = dtOwners;
            this.cmbTruckOwner.ValueMember = "sStaffNumber";
            this.cmbTruckOwner.DisplayMember = "OwnerDisplay";
            // The second combo gets a copy of the table. Two combos bound to the same table on one
            // form would share a binding position, so choosing an owner in one would change the
            // other.
            this.cmbTruckOwner2.DataSource = dtOwners.Copy();
            this.cmbTruckOwner2.ValueMember = "sStaffNumber";
            this.cmbTruckOwner2.DisplayMember = "OwnerDisplay";
            updateTruckData();
            panelSetupTruck.BringToFront();
            if (string.IsNullOrWhiteSpace(txtTruckNumber.Text))
            {
                Truck_Cancel();
            }
        }
        #endregion

        #region Trailer

        private void btnTrailerSetup_Click(object sender, EventArgs e)
        {
            string MC = frmELNEBEX._MC;
            DataTable dtOwners = SyneRex.DataAccess.getData.get_dt("SELECT *, CONCAT_WS(' ','Owner# ', sStaffNumber,sFirstName,sLastName) AS OwnerDisplay FROM tblOwners WHERE MC_Number = '" + MySqlHelper.EscapeString(MC ?? "") + "' ORDER BY sFirstName ASC");
            // Trailers have only one owner combo, so they bind the table directly without a copy.
            this.cmbTrailerOwner.DataSource = dtOwners;
            this.cmbTrailerOwner.ValueMember = "sStaffNumber";
            this.cmbTrailerOwner.DisplayMember = "OwnerDisplay";
            updateTrailerData();
            panelSetupTrailer.BringToFront();
            if (string.IsNullOrWhiteSpace(txtTrailerNumber.Text))
            {
                Trailer_Cancel();
            }
        }
        #endregion

        #region This Company
        /// <summary>
        /// Hides the side list and calls Company_Cancel before loading. If no tblThisCo row exists
        /// for the MC, the panel is shown without doCompany being called.
        /// </summary>
        private void btnCompanySetup_Click(object sender, EventArgs e)
        {
            panelCurrentList.Visible = false;
            Company_Cancel();
            string MC = frmELNEBEX._MC;
            DataTable dtCompany = new DataTable();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter("SELECT * FROM tblThisCo WHERE MC_Number = @MC LIMIT 1", ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", MC ?? "");
                adapt.Fill(dtCompany);
            }


            DataTable dtCompEmails = new DataTable();
            // Reads the company e-mail addresses stored as list items for this MC under the
            // CompanyEmail category.
            using (MySqlDataAdapter adapt = new MySqlDataAdapter("SELECT ListItem FROM tblListItems WHERE MC_Number = @MC AND Category = " + "'" + "CompanyEmail" + "'" + "", ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", MC ?? "");
                adapt.Fill(dtCompEmails);
            }

            // Replaces the shared company object that other handlers read, including
            // btnAppSettings_Click. This must run before App Settings is opened, because that
            // handler reads frmELNEBEX.c.
            frmELNEBEX.c = new BusinessLogic.companyCarrier.company(null);


            foreach (BusinessLogic.emails.emailClass ct in frmELNEBEX.c.companyEmailList)
            {
                string compEmail = ct.email;
                // Adds an address from the company object only when the table does not already
                // hold it, so each address appears at most once.
                if (dtCompEmails.Select("ListItem = " + "'" + compEmail + "'").Count() < 1)
                {
                    dtCompEmails.Rows.Add(new List<object> { compEmail }.ToArray());
                }
            }







            if (dtCompany.Rows.Count > 0)
            {
                DataRow drCompany = dtCompany.Rows[0];
                doCompany(drCompany, dtCompEmails);
            }


            panelSetupCompany.BringToFront();
        }
        #endregion

        #region Brokers
        private void btnBrokerSetup_Click(object sender, EventArgs e)
        {
            panelCurrentList.Visible = false;
            Broker_Cancel();
            List<string> colToShow = new List<string>(new string[] { "BrName", "BrokerLineAddressInvoice" });
            string MC = frmELNEBEX._MC;
            DataTable dtBroker = new DataTable();
            // Unlike the other panels, this query loads brokers without an MC filter. Results are
            // sorted by the alphanumeric name column, then by name.
            using (MySqlDataAdapter adapt = new MySqlDataAdapter("SELECT * FROM tblBrokers ORDER BY BrNameAlphaNumeric ASC,BrName ASC", ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                adapt.Fill(dtBroker);
            }

            this.dgvBrokerAll.DataSource = dtBroker;
            // Clone copies only the schema, so the results grid starts empty but already has every
            // broker column ready for matched rows.
            this.dgvBrokerSearchResults.DataSource = dtBroker.Clone(); // Use the clone to show selected search results

            foreach (DataGridViewColumn col in dgvBrokerSearchResults.Columns)
            {
                if (colToShow.Contains(col.Name))
                {
                    col.Visible = true;
                }
                else { col.Visible = false; }
            }

            dgvBrokerSearchResults.EnableHeadersVisualStyles = false;
            dgvBrokerSearchResults.ColumnHeadersDefaultCellStyle.BackColor = Color.Gray;
            dgvBrokerSearchResults.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvBrokerSearchResults.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvBrokerSearchResults.AllowUserToAddRows = false;
            dgvBrokerSearchResults.RowHeadersVisible = false;
            // Broker Name gets a fixed 300-pixel width, and the address column fills whatever
            // space is left.
            dgvBrokerSearchResults.Columns["BrName"].Width = 300;
            dgvBrokerSearchResults.Columns["BrokerLineAddressInvoice"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            dgvBrokerSearchResults.Columns["BrName"].HeaderText = "Broker Name";
            dgvBrokerSearchResults.Columns["BrokerLineAddressInvoice"].HeaderText = "Broker Invoice Address";
            panelSetupBroker.BringToFront();

        }
        #endregion

        #region Factoring Company
        private void btnFactoringCompanySetup_Click(object sender, EventArgs e)
        {
            panelCurrentList.Visible = false;
            FactoringCompany_Cancel();


            string MC = frmELNEBEX._MC;
            // Only the first factoring-company row for this MC is used. Note that this table's
            // filter column is MC, not MC_Number.
            DataTable dtFactoringCompany = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblFactoringCompany WHERE MC = '" + MySqlHelper.EscapeString(MC ?? "") + "' LIMIT 1");
            if (dtFactoringCompany.Rows.Count > 0)
            {
                DataRow drFactoringCompany = dtFactoringCompany.Rows[0];
                doFactoringCompany(drFactoringCompany);

                // The auto-send checkbox is shown only when the FTP path, user name and password
                // are all non-blank. When no row is found, its visibility is left as it was.
                if (!string.IsNullOrWhiteSpace(dtFactoringCompany.Rows[0]["ftpWebPath"].ToString()) && !string.IsNullOrWhiteSpace(dtFactoringCompany.Rows[0]["ftpUserName"].ToString()) && !string.IsNullOrWhiteSpace(dtFactoringCompany.Rows[0]["ftpPassword"].ToString()))
                {
                    chkBoxAutoSendFactoredInvoices.Visible = true;
                    string use = dtFactoringCompany.Rows[0]["useIntergrationToSubmit"].ToString();
                    // Only "no" or "false", in any letter case, leave the box unchecked. A blank
                    // value, or DBNull, which ToString turns into "", checks it.
                    if (use.ToLower() == "no" || use.ToLower() == "false")
                    {
                        chkBoxAutoSendFactoredInvoices.Checked = false;
                    }
                    else
                    {
                        chkBoxAutoSendFactoredInvoices.Checked = true;
                    }
                }
                else
                {
                    chkBoxAutoSendFactoredInvoices.Visible = false;
                }
            }
            panelSetupFactoringCompany.BringToFront();
        }
        #endregion

        #region Banks
        private void btnBankSetup_Click(object sender, EventArgs e)
        {
            panelCurrentList.Visible = false;
            Bank_Cancel();
            string MC = frmELNEBEX._MC;
            DataTable dtBanks = new DataTable();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter("SELECT * FROM tblBankSettings WHERE MC_Number = @MC", ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", MC ?? "");
                adapt.Fill(dtBanks);
            }
            // This is a computed DataTable expression column, so it updates with its row. For
            // example, it shows "X Bank - Savings Acc. 4455".
            dtBanks.Columns.Add(new DataColumn("DisplayCol", typeof(string), "BankName + ' - ' + AccountType + ' Acc. ' + BankAccountNumber"));
            this.dataGridView1.DataSource = dtBanks;
            DataGridView dgvBanks = dataGridView1;

            dgvBanks.EnableHeadersVisualStyles = false;
            dgvBanks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvBanks.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10.0f, FontStyle.Bold);
            dgvBanks.ColumnHeadersDefaultCellStyle.BackColor = Color.Silver;
            dgvBanks.BackgroundColor = panelSetupBank.BackColor;
            // Integer math sets the width to two thirds of the panel. A 1167-pixel panel gives
            // 2334 / 3 = 778 pixels.
            dgvBanks.Width = panelSetupBank.Width * 2 / 3;
            dgvBanks.AllowUserToAddRows = false;

            List<string> colToShow = "BankName,BankRoutingNumber,BankAccountNumber,BankLineID,AccountType".Split(',').ToList();
            List<string> colToShowAKA = "Bank Name,Routing Number,Account Number,BankLineID,Account Type".Split(',').ToList();
            // BankName's weight of 200 out of a total of 520 gives it about 38% of the grid width.
            List<int> colFillWeights = new List<int>() { 200, 70, 110, 70, 70 };



            foreach (DataGridViewColumn col in dgvBanks.Columns)
            {
                if (colToShow.Contains(col.Name))
                {
                    col.Visible = true;
                    col.FillWeight = colFillWeights[colToShow.IndexOf(col.Name)];
                    col.HeaderText = colToShowAKA[colToShow.IndexOf(col.Name)];
                }
                else
                {
                    col.Visible = false;
                }
            }

            // The combo is bound to the same table as the grid. On one form they share a single
            // binding position, so choosing a row in one moves the other.
            cmbBankAccountNumber.DataSource = dtBanks;
            cmbBankAccountNumber.DisplayMember = "DisplayCol";
            cmbBankAccountNumber.ValueMember = "BankAccountNumber";

            if (dtBanks.Rows.Count > 0)
            {
                DataRow drBanks = dtBanks.Rows[0];
                // Fills the bank fields from the first row when the MC has any bank rows.
                // Otherwise the fields stay as Bank_Cancel left them.
                doBank(drBanks);
            }

            // Refreshes the shared bank list that other forms read through frmELNEBEX.b.
            frmELNEBEX.b = new BusinessLogic.companyCarrier.bankDetails().BankDetailList;
            panelSetupBank.BringToFront();
        }
        #endregion


        #region KeepTruckin
        private void btnAppSettings_Click(object sender, EventArgs e)
        {
            string MC = frmELNEBEX._MC;
            // frmELNEBEX.c must already be set, because this line runs outside the try block
            // below. Every one of the four combos gets the full sorted address list.
            List<string> uniqueCompanyEmails = frmELNEBEX.c.companyEmailList.OrderBy(a => a.email).Select(a => a.email).ToList();
            uniqueCompanyEmails.Sort();
            foreach (var cmb in new List<ComboBox> { cmbSelectPOD_Email, cmbSelectRateCon_Email, cmbSelectSafety_Email, cmbSelectAccount_Email })
            {
                cmb.Items.Clear();
                cmb.Items.AddRange(uniqueCompanyEmails.ToArray());
            }
            try
            {
                // Each department default is the first address whose emailDept contains the
                // keyword, ignoring case. For example, "pod" also matches any longer department
                // name containing those letters. With no match, the combo falls back to the
                // company's main compEmail.
                List<string> PODEmails = frmELNEBEX.c.companyEmailList.Where(a => a != null).Where(a => !string.IsNullOrWhiteSpace(a.emailDept)).Where(a => a.emailDept.ToLower().Contains("pod")).Select(a => a.email).ToList();
                cmbSelectPOD_Email.Text = PODEmails.Count > 0 ? PODEmails[0] : frmELNEBEX.c.compEmail;
                List<string> SafetyEmails = frmELNEBEX.c.companyEmailList.Where(a => a != null).Where(a => !string.IsNullOrWhiteSpace(a.emailDept)).Where(a => a.emailDept.ToLower().Contains("safety")).Select(a => a.email).ToList();
                cmbSelectSafety_Email.Text = SafetyEmails.Count > 0 ? SafetyEmails[0] : frmELNEBEX.c.compEmail;
                List<string> AccountEmails = frmELNEBEX.c.companyEmailList.Where(a => a != null).Where(a => !string.IsNullOrWhiteSpace(a.emailDept)).Where(a => a.emailDept.ToLower().Contains("accounts")).Select(a => a.email).ToList();
                cmbSelectAccount_Email.Text = AccountEmails.Count > 0 ? AccountEmails[0] : frmELNEBEX.c.compEmail;
                List<string> RateConEmails = frmELNEBEX.c.companyEmailList.Where(a => a != null).Where(a => !string.IsNullOrWhiteSpace(a.emailDept)).Where(a => a.emailDept.ToLower().Contains("ratecon")).Select(a => a.email).ToList();
                cmbSelectRateCon_Email.Text = RateConEmails.Count > 0 ? RateConEmails[0] : frmELNEBEX.c.compEmail;
            }
            catch { } // company emails not available
            getLogoAndDisplay();
            // Loads the stored API key from the first tblAPI row for this MC. When there is no
            // row, the text box keeps its previous value.
            DataTable dt = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblAPI WHERE MC_Number = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'");
            if (dt.Rows.Count > 0)
            {
                txtKeepTruckinAPI.Text = dt.Rows[0]["API"].ToString();
            }
            panelCurrentList.Visible = false;
            // Re-applies the driver panel's bounds each time, so the settings panel still covers
            // the entity panels after any layout change.
            panelAppSettings.Location = panelSetupDriver.Location;
            panelAppSettings.Size = panelSetupDriver.Size;
            panelAppSettings.BringToFront();
        }
        #endregion


        #region Update Data Functions        
        /// <summary>
        /// dgvDriversHolder is never shown. It serves as storage for the driver table that
        /// ListDisplayer, driverSearcher and driverPopulater all read through its DataSource.
        /// </summary>
        private void updateDriverData()
        {
            this.dgvDriversHolder.DataSource = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + MySqlHelper.EscapeString(frmELNEBEX._MC ?? "") + "'");
            this.dgvDriversHolder.Visible = false;
            SyneRex.DataAccess.getData.getTablesFromDB("Drivers", null, "");
            ListDisplayer((DataTable)dgvDriversHolder.DataSource, new List<string>(new[] { "DriverNumber", "FullName", }), new List<string>(new[] { "Driver Number", "Full Name" }), new List<int>() { 45, 100 });
        }

        /// <summary>
        /// Filled by driverSearcher from the search result and consumed by driverPopulater, which
        /// then replaces it with an empty dictionary.
        /// </summary>
        Dictionary<string, string> driverSearch = new Dictionary<string, string>();
        /// <summary>
        /// The parameters shadow the form's own label field, so callers can point the decoder at
        /// any label. Blank input skips the search but still runs the show-or-hide check at the
        /// end.
        /// </summary>
        void driverSearcher(TextBox txtDriverNumber, Label lblLoadInfoIDDecoder)
        {
            string IDKeyed = txtDriverNumber.Text;
            if (!string.IsNullOrWhiteSpace(IDKeyed))
            {
                panel_ID_Decoder.BackColor = Color.Yellow;
                lblLoadInfoIDDecoder.BackColor = Color.Yellow;
                lblLoadInfoIDDecoder.ForeColor = Color.Black;
                lblLoadInfoIDDecoder.Visible = true;

                // Text containing "[" is not searched again, so the label keeps whatever options
                // it showed before.
                if (!IDKeyed.Contains("["))
                {
                    try { 
                    if (!string.IsNullOrWhiteSpace(IDKeyed))
                    {
                        DataTable dtIDsForSearch = (DataTable)dgvDriversHolder.DataSource;
                        BusinessLogic.searchFor.search_for IDsearch = new BusinessLogic.searchFor.search_for(txtDriverNumber.Text, dtIDsForSearch);
                        driverSearch = IDsearch.DriverSearchDictionary;
                        // The box text is replaced with the search's ID_Number, and the caret
                        // moves to its end so further typing adds to it.
                        txtDriverNumber.Text = IDsearch.ID_Number;
                        if (IDsearch.ID_Number != null)
                        {
                            txtDriverNumber.SelectionStart = IDsearch.ID_Number.Length;
                            panel_ID_Decoder.Left = txtDriverNumber.Left + 20;
                            panel_ID_Decoder.Top = txtDriverNumber.Top + txtDriverNumber.Height + 50;
                            string[] optionsRows = IDsearch.search_OptionsOrResults.Split('['); // ListOfOptions Split into rows
                            if (optionsRows.Length != 0)
                            {
                                // Options are separated by "[", and each one gets 24 pixels. For
                                // example, "[a[b[c" splits into four pieces, which gives three
                                // rows and a height of 72.
                                panel_ID_Decoder.Height = 24 * (optionsRows.Length - 1);
                            }
                            lblLoadInfoIDDecoder.Text = IDsearch.search_OptionsOrResults;
                        }
                        else
                        {
                            lblLoadInfoIDDecoder.Text = "";
                        }
                    }
                }
                catch { } // No driver selected
            }
            }
            // An empty label sends the decoder panel behind the other controls. Any text brings
            // the panel to the front under the box.
            if (lblLoadInfoIDDecoder.Text =="")
            {
              
                panel_ID_Decoder.SendToBack();
                return;
            }
            panel_ID_Decoder.BringToFront();
        }
        /// <summary>
        /// Runs on leaving the field. If the text is not an exact DriverNumber, it resolves the
        /// entry through the dictionary that driverSearcher saved.
        /// </summary>
        void driverPopulater(TextBox txtDriverNumber, Label lblLoadInfoIDDecoder)
        {
            string IDKeyed = txtDriverNumber.Text;
            if (!string.IsNullOrWhiteSpace(IDKeyed))
            {
                DataTable dtIDsForSearch = (DataTable)dgvDriversHolder.DataSource;

                // Single quotes are doubled so that a typed quote cannot break the
                // DataTable.Select filter string.
                if (dtIDsForSearch != null && dtIDsForSearch.Select("DriverNumber = '" + IDKeyed.Replace("'", "''") + "'").Count() < 1)
                {
                    BusinessLogic.searchFor.search_for IDsearch = new BusinessLogic.searchFor.search_for(IDKeyed, dtIDsForSearch, driverSearch);
                    txtDriverNumber.Text = IDsearch.ID_Number;

                    lblLoadInfoIDDecoder.Text = "";
                }

            }

            // The saved matches and the label are always cleared here, so the decoder panel is
            // sent back whatever was resolved.
            driverSearch = new Dictionary<string, string> { };
            lblLoadInfoIDDecoder.Text = "";
            if (lblLoadInfoIDDecoder.Text == "")
            {
             
                panel_ID_Decoder.SendToBack();
                return;
            }
            panel_ID_Decoder.BringToFront();
        }

        #endregion
    }
}
