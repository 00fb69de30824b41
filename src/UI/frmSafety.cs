/*
 * Sets up a safety management window. The constructor seeds the disconnect fine boxes from session
 * values. Load styles the buttons, labels and grids, fills the FMCSA report fields from the main
 * form's company data, binds two driver pickers to a computed display table and opens the
 * requested tab. It then reads users and vehicles page by page from the ELD service, tags each
 * vehicle row with its device and current driver IDs, and shows them beside the local Drivers and
 * Trucks tables. Last, it loads every driver's location and hours on a background worker and
 * formats that grid. safetyIsStartingUp is raised in the constructor and cleared in Load once the
 * pickers are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using SyneRex.BusinessLogic.signatures;
using static SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        /// <summary>
        /// The startup flag is raised before InitializeComponent runs, so it is already true while
        /// the designer code builds the controls.
        /// </summary>
        public frmSafety()
        {
            // Each opening starts up again; Load clears the flag once the pickers are filled.
            safetyIsStartingUp = true;
            InitializeComponent();
            // The fines the notices and the audit print are the session's; the boxes show them.
            txtDisconnectPerMileFine.Text = safetyDisconnectPerMileFine;
            txtDisconnectBaseFine.Text = safetyDisconnectBaseFine;
        }

        // Working tables for the document reports; printSendSafetyDocs reloads them on each run.
        private DataTable master_Drivers = new DataTable();
        private DataTable master_Trucks = new DataTable();
        private DataTable master_Trailers = new DataTable();
        private DataTable master_Company = new DataTable();
        private DataTable master_DT = new DataTable();
        private DataTable master_Maintenance = new DataTable();
        private DataTable master_SafetyDocuments = new DataTable();
        private List<string> multipleMaintenanceFiles = new List<string>();
        private string safetyAttachment = "";
        // Part and section of the last regulation looked up, e.g. "390" and "11" for 390.11.
        private string sectionMain = "";
        private string sectionPart = "";
        /// <summary>
        /// Address record for the selected driver; it stays null until a driver is chosen elsewhere
        /// in the form.
        /// </summary>
        private docuSign.driverAddresses thisDrivAddr = null;
        private string selected_driver = "";
        /// <summary>
        /// A value of -1 means no row of the expiration grid has been picked yet.
        /// </summary>
        private int dgvSafetyExpirationDatesRowSelected = -1;
        private List<string> SafetyExpirationDates_update_qry_qry = new List<string>();

        /// <summary>
        /// The order of the steps matters. Styling and picker binding come first. The requested tab
        /// is opened and the startup flag cleared before any ELD service calls, so a failing or
        /// slow service cannot keep the form in its startup state.
        /// </summary>
        private void frmSafety_Load(object sender, EventArgs e)
        {
            label36.ForeColor = label64.BackColor = label35.ForeColor = label32.ForeColor = Color.White;

            #region FMCSA Reports
            setupFMCSA_Reports();
            // The same DOT number feeds both the report box and the name-lookup box; the company
            // name and state come from the main form.
            txtReportDOT.Text = txtGetNameDOT.Text = frmELNEBEX.c.compDOT;
            txtGetName.Text = frmELNEBEX.thisCompName;
            txtGetNameState.Text = frmELNEBEX.c.compState;
            // The periodic report starts one year back from today. (Mono's picker reads Text only
            // in its display format, so the date is set as a value.)
            dtpPeriodicStartDate.Value = DateTime.Today.AddYears(-1);
            // Each combo gets a default only when it has items; otherwise its text is left as the
            // designer set it.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.Text = comboBox1.Items[0].ToString();
            }
            if (comboBox2.Items.Count > 0)
            {
                // Every item is expected to be a string. If several items contain "FMCSA Portal",
                // the first one in list order wins.
                List<string> ss = comboBox2.Items.Cast<string>().Where(s => s.Contains("FMCSA Portal")).ToList();
                if (ss.Count > 0)
                {
                    comboBox2.Text = ss[0];
                }
            }


            #endregion FMCSA Reports

            // Every action button on the form takes the main form's navy and light grey palette.
            foreach (Button btn in new List<Button>(){btnSafetyViolationWarning, btnSafetyAccidentCrashRecords,
                btnSafetyAddNewMaintenance, btnSafetyAddNewDocument, btnSafetyExpirationDatesUpdateData,
                btnSafetyExpirationDatesSaveAsExcel, btnSafetyExpirationDatesEmailText, btnDocumentTransferTransferOrDelete,
                btnSafetyDrivingViewDocs, btnViewMissingDocumentList, btnGetAuditLists, btnLoadDocumentGet,
                btnSettlementDocumentGet, btnFuelDocumentGet, btnTruckDocumentGet, btnTrailerDocumentGet, btnGetDriverDocuments,
            btnGetTruckDocuments, btnGetTrailerDocuments, btnGetMilesAndRevenue, btnRenewMCS150, btnGetNameDOT, btnGetSaferReports})
            {
                btn.BackColor = frmELNEBEX.lightNavy2;
                btn.ForeColor = frmELNEBEX.lightLightGrayText;

            }

            #region Datagridviews

            // Thirteen grids share one visual setup in the loop below.
            List<DataGridView> dgvs = new List<DataGridView>();
            dgvs.Add(dgvSafetyMemberDocumentsMaintenance);
            dgvs.Add(dgvSafetyMemberDocuments);
            dgvs.Add(dgvSafetyExpirationDates);
            dgvs.Add(dgvSafetyLogsDisplay);
            dgvs.Add(dgvSafetyDrivingPeriodsSelected);
            dgvs.Add(dgvSafetyLoadsSelected);
            dgvs.Add(dgvSafetyFuelSelected);
            dgvs.Add(dgvSafetyLoadDetail);
            dgvs.Add(dgvSafetyDisconnectsPC);
            dgvs.Add(dgvSafetyDrivers);
            dgvs.Add(dgvSafetyDriversELNEBEX);
            dgvs.Add(dgvSafetyTrucks);
            dgvs.Add(dgvSafetyTrucksELNEBEX);

            label9.ForeColor = label10.ForeColor = label11.ForeColor = label5.ForeColor = label6.ForeColor = label7.ForeColor = label8.ForeColor  =
                label12.ForeColor = label13.ForeColor = label14.ForeColor = label15.ForeColor = label16.ForeColor = label17.ForeColor = label18.ForeColor  =
                    label19.ForeColor = label20.ForeColor = label21.ForeColor = label22.ForeColor = label23.ForeColor = frmELNEBEX.lightNavy2;

            label24.ForeColor = label25.ForeColor = label26.ForeColor = frmELNEBEX.lightLightGrayText;
            label39.ForeColor = label40.ForeColor = label41.ForeColor = label44.ForeColor = label45.ForeColor = label46.ForeColor = label47.ForeColor =  frmELNEBEX.lightLightGrayText;

            getDataForCMB();


            foreach (DataGridView dgv in dgvs)
            {
                dgv.EnableHeadersVisualStyles = false;
                dgv.RowHeadersVisible = false;
                // The four driver and truck comparison grids keep their own column widths, because
                // their wide ELD tables would be squeezed by Fill. Every other grid stretches its
                // columns to the grid width.
                if (!(new List<DataGridView>() { dgvSafetyDrivers, dgvSafetyDriversELNEBEX, dgvSafetyTrucks, dgvSafetyTrucksELNEBEX }).Contains(dgv))
                {
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                dgv.BackgroundColor = Color.LightSkyBlue;
                dgv.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular);
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgv.GridColor = frmELNEBEX.lightLightGrayText;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);

            }
            #endregion Datagridviews



            // Any failure while computing the driver statistics is swallowed, so the form still
            // opens without them.
            try
            {
                getStatsAndInfo("Drivers");
            }
            catch { }

            DataTable dt = SyneRex.DataAccess.getData.getTableData("Drivers");
            DataTable dt2;
            if (!dt.Columns.Contains("StatusDriver"))
            {
                // Computed column: an EndDate whose text contains a "2" marks the driver InActive.
                // Anything else, including a null EndDate, counts as Active. (EndDate is read as
                // a date, so it is compared as text.)
                dt.Columns.Add("StatusDriver", typeof(string), "IIF(Convert(EndDate, 'System.String') LIKE '%2%','InActive','Active')");
            }
            if (!dt.Columns.Contains("DisplayDriver"))
            {
                // Builds the picker text from three columns. For example, driver number 12 named
                // "A B" whose EndDate holds no "2" shows as "12 - A B - [Active]".
                dt.Columns.Add("DisplayDriver", typeof(string), "DriverNumber + ' - ' + FullName + ' - [' + StatusDriver + ']'");
            }
            // Drivers without a FullName are filtered out, and the rest are sorted alphabetically
            // by name for both pickers.
            dt2 = new DataView(dt, "NOT FullName IS NULL", "FullName ASC", DataViewRowState.CurrentRows).ToTable();

            cmbSafetyLogsDriver.DataSource = dt2;
            cmbSafetyLogsDriver.DisplayMember = "DisplayDriver";
            cmbSafetyLogsDriver.ValueMember = "DriverNumber";

            // The second picker binds to its own copy. Two combos bound to the same table would
            // share one binding position, so choosing a driver in one would change the other.
            cmbGetLogBookViolationsDriver.DataSource = dt2.Copy();
            cmbGetLogBookViolationsDriver.DisplayMember = "DisplayDriver";
            cmbGetLogBookViolationsDriver.ValueMember = "DriverNumber";

            // With no tab requested by the caller, the documents tab opens.
            if (tpgToOpen == "")
            {
                tpgToOpen = "tpgSafetyDocumentsMain";
            }

            tabControlSafetyManagement.SelectedTab = tabControlSafetyManagement.TabPages[tpgToOpen];
            // Only on the documents tab is the department filled in. Its change handler is then
            // called directly, with null event args, so the expiration list loads for that
            // department at once.
            if (tpgToOpen == "tpgSafetyDocumentsMain")
            {
                cmbSafetyExpirationDates.Text = departmentSelected;
                cmbSafetyExpirationDates_SelectedIndexChanged(cmbSafetyExpirationDates, null);
            }

            safetyIsStartingUp = false;
            DataTable dtStatus = new DataTable();



            // ELD setup runs first and the ID sync second. A sync failure is ignored, so the
            // driver and truck tab can still load.
            KeepTruckingAPI.getAPI_KT();
            try
            {
                KeepTruckingAPI.updateELNEBEX_ELD_IDs(frmELNEBEX._MC, frmELNEBEX.API_Key);
            }
            catch { }


            #region Drivers and Trucks Tab
            // Only page "1" is requested here. Its pagination data decides how many further pages
            // to fetch.
            Users_Get ut = KeepTruckingAPI.getKT_Users("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");
            get_Vehicle_Lists vh = KeepTruckingAPI.getKT_Vehicle_Lists("", frmELNEBEX.API_Key, frmELNEBEX._MC, "1");
            // All six parts must be present. Otherwise the whole Drivers and Trucks section is
            // skipped, including the background status load and the logs start date.
            if (ut != null && ut.users != null && ut.pagination != null && vh != null && vh.vehicles != null && vh.pagination != null)
            {
                List<User1> usrs = ut.users.Cast<User>().Select(us => us.user).ToList();
                int totalCount = ut.pagination.total;
                int perPage = ut.pagination.per_page;
                int pageNo = ut.pagination.page_no;
                // Rounds the page count up. For example, 230 users at 100 per page give 2 + 1 = 3
                // pages, so pages 2 and 3 are requested next.
                int totalPages = totalCount / perPage + (totalCount % perPage > 0 ? 1 : 0);
                if (totalCount > perPage)
                {
                    for (int i = 2; i <= totalPages; i++)
                    {
                        ut = KeepTruckingAPI.getKT_Users("", frmELNEBEX.API_Key, frmELNEBEX._MC, i.ToString());
                        // A page that comes back empty or null is skipped, so the list can hold
                        // fewer users than the reported total.
                        if (ut != null && ut.users != null)
                        {
                            usrs.AddRange(ut.users.Cast<User>().Select(us => us.user).ToList());
                        }

                    }
                }

                // Vehicles are paged in the same way as users, reusing the count variables.
                List<vList_Vehicle1> vhs = vh.vehicles.Cast<vList_Vehicle>().Select(veh => veh.vehicle).ToList();
                totalCount = vh.pagination.total;
                perPage = vh.pagination.per_page;
                pageNo = vh.pagination.page_no;
                totalPages = totalCount / perPage + (totalCount % perPage > 0 ? 1 : 0);
                if (totalCount > perPage)
                {
                    for (int i = 2; i <= totalPages; i++)
                    {
                        vh = KeepTruckingAPI.getKT_Vehicle_Lists("", frmELNEBEX.API_Key, frmELNEBEX._MC, i.ToString());
                        if (vh != null && vh.vehicles != null)
                        {
                            vhs.AddRange(vh.vehicles.Cast<vList_Vehicle>().Select(veh => veh.vehicle).ToList());
                        }

                    }
                }

                DataTable dtDrivers = SyneRex.DataAccess.getData.CreateDataTable<User1>(usrs);
                DataTable dtTrucks = SyneRex.DataAccess.getData.CreateDataTable<vList_Vehicle1>(vhs);
                // The ID columns are added only when the generated tables lack them, so the fills
                // below always have a target.
                if (!dtTrucks.Columns.Contains("ELD_ID"))
                {
                    dtTrucks.Columns.Add("ELD_ID", typeof(string));
                }
                if (!dtTrucks.Columns.Contains("Driver_ELD_ID"))
                {
                    dtTrucks.Columns.Add("Driver_ELD_ID", typeof(string));
                }
                if (!dtDrivers.Columns.Contains("Driver_ELD_ID"))
                {
                    dtDrivers.Columns.Add("Driver_ELD_ID", typeof(string));
                }

                foreach (vList_Vehicle1 v in vhs)
                {
                    // The vehicle's row is found by its id, quoted as text in the filter
                    // expression.
                    DataRow dRw = dtTrucks.Select(string.Format("id = '{0}'", v.id))[0];
                    // The device ID is written only when the vehicle reports a device with an
                    // identifier; otherwise the cell stays empty.
                    if (v.eld_device!=null && v.eld_device.identifier != null)
                    {
                        dRw["ELD_ID"] = v.eld_device.identifier;
                    }
                    // The vehicle's current driver, as the ELD service gives it.
                    if (v.current_driver != null)
                    {
                        dRw["Driver_ELD_ID"] = v.current_driver.id.ToString();
                    }
                }
                // A driver's ELD ID is its own service id. A truck's Driver_ELD_ID can therefore
                // be matched against the driver table.
                foreach (DataRow drv in dtDrivers.AsEnumerable())
                {
                    drv["Driver_ELD_ID"] = drv["id"].ToString();
                }



                List<string> cols = "id,license_plate_number,license_plate_state,vin,make,status".Split(',').ToList();
                List<string> cols2 = "id,first_name,last_name,email,username,drivers_license_number,drivers_license_state,driver_company_id,status".Split(',').ToList();


                dgvSafetyDrivers.DataSource = dtDrivers;
                dgvSafetyTrucks.DataSource = dtTrucks;



                // The local Drivers and Trucks tables are read fresh and shown next to the ELD
                // lists, so the two sources can be compared.
                dgvSafetyDriversELNEBEX.DataSource = DataAccess.getData.getTableData("Drivers");
                dgvSafetyTrucksELNEBEX.DataSource = DataAccess.getData.getTableData("Trucks");

                cmbSafetyLogsDriver.BackColor = richTextBoxDriverStatus.BackColor = richTextBox3.BackColor = Color.LightSkyBlue;

                // The loads grid sits 2 pixels above the fuel grid. For example, a fuel grid at
                // Top 400 and a loads grid of Height 150 put the loads grid at Top 248. The detail
                // grid takes the same top and height, and the view-docs button goes 3 pixels above
                // them.
                dgvSafetyLoadsSelected.Top = dgvSafetyFuelSelected.Top - dgvSafetyLoadsSelected.Height - 2;
                dgvSafetyLoadDetail.Top = dgvSafetyLoadsSelected.Top;
                dgvSafetyLoadDetail.Height = dgvSafetyLoadsSelected.Height;
                btnSafetyDrivingViewDocs.Top = dgvSafetyLoadDetail.Top - btnSafetyDrivingViewDocs.Height - 3;

                BackgroundWorker bw = new BackgroundWorker();
                // The fetch runs off the UI thread. Its result is written to the captured
                // dtStatus, which the completion handler then binds.
                bw.DoWork += (s, ee) =>
                {
                    dtStatus = get_Driver_Logs.location_hours_all(frmELNEBEX.API_Key);
                };
                // The worker was started from the UI thread, so this handler runs on the UI thread
                // and may touch the grid.
                bw.RunWorkerCompleted += (s, ee) =>
                {
                    dgvSafetyLogsAllDrivers.DataSource = dtStatus;
                    List<string> cols3 = "Driver_Number,Truck_Number,Driver_Name,Current_Phone,Current_Email,Driver_Location,Driver_Speed,Current_Event_And_Since,Shipping_Documents,Number_Of_Vehicle_Fault_Codes".Split(',').ToList();
                    List<string> cols4 = "Driver,Truck,Name,Phone,Email,Location,Current Speed,Driver Notes,Shipping Documents,Vehicle Faults".Split(',').ToList();
                    List<int> wids = new List<int>() { 50, 50, 250, 100, 150, 200, 50, 400, 100, 60 };
                    DataGridView dgv = dgvSafetyLogsAllDrivers;
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular);
                    dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Silver;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
                    // A column is shown only when its name is in cols3. Its header and fill weight
                    // come from the same index in cols4 and wids. For example, Driver_Speed is
                    // index 6, so it shows as "Current Speed" with weight 50, right-aligned. Every
                    // other column is hidden.
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        if (cols3.Contains(col.Name))
                        {
                            int indx = cols3.IndexOf(col.Name);
                            col.Visible = true;
                            col.HeaderText = cols4[indx];
                            col.FillWeight = wids[indx];
                            if (col.Name == "Driver_Speed" || col.Name == "Number_Of_Vehicle_Fault_Codes")
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }

                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }

                };
                bw.RunWorkerAsync();
                // Load does not continue until the worker is no longer busy. Meanwhile DoEvents
                // keeps the window painting and handling input.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
                // The logs view starts seven days before today.
                dtpSafetyLogsStartDate.Value = DateTime.Today.AddDays(-7);


                dgvExtraDriverInputs.BackgroundColor = frmELNEBEX.lightNavy2;





            }
            #endregion Drivers and Trucks Tab

        }

    }
}
