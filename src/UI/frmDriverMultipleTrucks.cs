/*
 * Lists every truck found on a driver's non-cancelled loads, with the truck's VIN and registration
 * and up to two other drivers seen on that truck, and lets the user drill down into loads and
 * settlements. When the form loads, getCombinations reads the static driverNumber and fills the
 * upper grid from the Loads and Trucks tables. Clicking a driver cell there passes that driver to
 * getLoads, which fills the lower grid with that driver's loads, newest first. Clicking a load
 * number or settlement date there opens the load view or the settlement document, with values
 * handed over through static fields on frmELNEBEX.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;

namespace SyneRex.UI
{

    public partial class frmDriverMultipleTrucks : Form
    {
        /// <summary>
        /// Orange shared by both grids' backgrounds and the form itself, applied each time a grid
        /// is filled.
        /// </summary>
        Color backColor = Color.Orange;

        /// <summary>
        /// Read by getCombinations when the form loads, so it must hold the driver before the form
        /// is shown.
        /// </summary>
        public static string driverNumber = "";
        public static string truckNumber = "";
        public static bool displayDriverMultipleTrucks = false;

        public frmDriverMultipleTrucks()
        {
            InitializeComponent();
            // Clears the designer's sample text so the count only appears once getLoads has run.
            lblDriverLoadCount.Text = "";
            TopMost = true;
        }

        /// <summary>
        /// Builds one row per distinct truck on the driver's non-cancelled loads and binds the rows
        /// to the upper grid. Any exception inside the try leaves the grid partly set up or empty,
        /// with nothing shown to the user.
        /// </summary>
        private void getCombinations()
        {
            // Setup
            DataTable loadTable = getData.getTableData("Loads");
            // Only the driver's own non-cancelled loads decide which trucks are listed; loadTable
            // stays unfiltered for the other-driver lookups below.
            DataTable loadView = new DataView(loadTable, "LoadDriver1 = '" + driverNumber + "' AND Cancelled IS NULL", "", DataViewRowState.CurrentRows).ToTable();

            DataTable truckTable = getData.getTableData("Trucks");

            DataTable res = new DataTable();
            res.Columns.Add("Driver", typeof(string));
            res.Columns.Add("Truck", typeof(string));
            res.Columns.Add("VIN", typeof(string));
            res.Columns.Add("Plate", typeof(string));
            res.Columns.Add("OtherDriver1", typeof(string));
            res.Columns.Add("OtherDriver2", typeof(string));

            try
            {
                // Step 1
                foreach (string truck in loadView.AsEnumerable().Select(dr => dr["LoadTruck"].ToString()).GroupBy(g => g).Select(g => g.Key).ToList())
                {
                    string driver = driverNumber;
                    // The truck number goes into the Truck column, and the registration read below
                    // goes into the Plate column.
                    string plate = truck;
                    string vin = "";
                    string registration = "";
                    string driver1 = "";
                    string driver2 = "";

                    DataRow[] rows = truckTable.Select("TrNumber = '" + truck + "'");
                    // Takes the first non-cancelled load on this truck whose driver differs from
                    // the selected one; if there are none, OtherDriver1 stays empty.
                    DataRow[] rows2 = loadTable.Select("LoadTruck = '" + truck + "' AND NOT LoadDriver1 = '" + driver + "' AND Cancelled IS NULL");

                    if (rows2.Count() > 0)
                    {
                        driver1 = rows2[0]["LoadDriver1"].ToString();
                    }

                    if (rows.Count() > 0)
                    {
                        vin = rows[0]["TrVIN"].ToString();
                        registration = rows[0]["TrRegistration"].ToString();
                    }

                    if (driver1 != "")
                    {
                        // Excludes both the selected driver and driver1, so driver2 is a third,
                        // distinct driver, looked up only when driver1 was found.
                        DataRow[] rows3 = loadTable.Select("LoadTruck = '" + truck + "' AND NOT LoadDriver1 IN('" + driver + "', '" + driver1 + "') AND Cancelled IS NULL");
                        if (rows3.Count() > 0)
                        {
                            driver2 = rows3[0]["LoadDriver1"].ToString();
                        }
                    }

                    res.Rows.Add(new object[] { driver, plate, vin, registration, driver1, driver2 });
                    
                }

                label1.Text = "Driver " + driverNumber + " is associated with the following trucks. Please select the correct one for this load";
                dgvDriverTruckList.DataSource = res;

                // cols, colcols and sizes are parallel by position, so adding a column means
                // adding an entry at the same index in all three.
                List<string> cols = ("Driver,Truck,VIN,Plate,OtherDriver1,OtherDriver2").Split(',').ToList();
                List<string> colcols = ("Selected Driver,Truck Number,VIN,Plate,One Other Driver Assigned To This Truck,Second Other Driver Assigned To This Truck").Split(',').ToList();
                // In Fill mode these act as relative widths: the total is 200, so VIN at 50 takes
                // about 25% of the grid.
                List<int> sizes = new List<int> { 30, 30, 50, 30, 30, 30};

                DataGridView dgv = dgvDriverTruckList;

                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgv.BackgroundColor = backColor;
                this.BackColor = backColor;

                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToAddRows = false;
                dgv.GridColor = Color.SteelBlue;

                foreach (string col in cols)
                {
                    if (dgv.Columns.Contains(col))
                    {
                        dgv.Columns[col].HeaderText = colcols[cols.IndexOf(col)];
                        dgv.Columns[col].FillWeight = sizes[cols.IndexOf(col)];
                        
                    }
                }


          

            }
            catch (Exception ex)
            {
             
            }


        }

        /// <summary>
        /// Fills the upper grid first, then restyles the Close button with the same navy and gray
        /// used for grid headers.
        /// </summary>
        private void frmDriverMultipleTrucks_Load(object sender, EventArgs e)
        {
            getCombinations();
            List<Button> buttons = new List<Button>();
            buttons.Add(btnClose);
            foreach (Button button in buttons)
            {
                format.controlBackColorAndForeColor(button, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
            
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    

        /// <summary>
        /// Only the Driver, OtherDriver1 and OtherDriver2 columns supply a driver number; a click
        /// elsewhere in a valid row still calls getLoads, but with an empty number.
        /// </summary>
        private void dgvDriverTruckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            List<string> cells2 = ("Driver,OtherDriver1,OtherDriver2").Split(',').ToList();

            // A RowIndex or ColumnIndex of -1 means a header was clicked, so the lookups below are
            // skipped.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvDriverTruckList.Rows[e.RowIndex].IsNewRow)
            {
                // This local shadows the static field, so the driver chosen here never replaces
                // the one used by getCombinations.
                string driverNumber = "";

                if (cells2.Contains(dgvDriverTruckList.Columns[e.ColumnIndex].Name))
                {
                    driverNumber = dgvDriverTruckList[e.ColumnIndex, e.RowIndex].Value.ToString();
                }

                getLoads(driverNumber);
            }
        }

        /// <summary>
        /// Rebuilds the lower grid from scratch on each call, turning each of the driver's
        /// non-cancelled loads into display strings.
        /// </summary>
        private void getLoads(string driverNumber)
        {
            DataTable loadTable = getData.getTableData("Loads");
            DataTable loadView = new DataView(loadTable, "LoadDriver1 = '" + driverNumber + "' AND Cancelled IS NULL", "LoadDate DESC, LoadTime DESC", DataViewRowState.CurrentRows).ToTable();

            List<string> cols = ("LoadID,LoadDateTime,LoadNumber,LoadBroker,From_To,Truck,LoadAmount,SettledDate,SettledStatement").Split(',').ToList();
            List<string> colcols = ("LoadID,Load Date And Time,Load Number,Load Broker,Origin To Destination,Truck Number,Load Amount,Date Settled,SettledStatement").Split(',').ToList();
            // Visible columns weigh 340 in total, so From_To at 100 gets about 29% of the width;
            // LoadID and SettledStatement stay hidden.
            List<int> sizes = new List<int> { 5, 50, 40, 60, 100, 30, 30, 30, 5};
            // Names in this list are the columns made visible below; every other column in cols is
            // hidden.
            List<string> hiddenCols = ("LoadDateTime,LoadNumber,LoadBroker,From_To,Truck,LoadAmount,SettledDate").Split(',').ToList();
            List<string> rightA = ("LoadAmount").Split(',').ToList();

            DataTable res = new DataTable();

            foreach (string col in cols)
            {
                res.Columns.Add(col, typeof(string));
            }

            foreach (DataRow row in loadView.AsEnumerable())
            {
                string stop = "";
                // Keeps the last non-blank of Stop1 to Stop12, so stops A, B and a blank Stop3
                // show as "A - B", and a load with only Stop1 shows "A - A".
                for (int i = 1; i < 13; i++)
                {
                    if (!String.IsNullOrWhiteSpace(row["Stop" + i].ToString()))
                    {
                        stop = row["Stop" + i].ToString();
                    }
                }

                // Values must follow the same order as cols, because the table's columns were
                // created from that list.
                res.Rows.Add(new object[] {
                    row["LoadID"].ToString(),
                    format.dateFormat_to_display(row["LoadDate"].ToString()) + " " + format.timeFormat_to_display(row["LoadTime"].ToString()),
                    row["LoadNumber"].ToString(),
                    row["LoadBroker"].ToString(),
                    row["Stop1"].ToString() + " - " +  stop,
                    row["LoadTruck"].ToString(),
                    format.moneyFormat_to_display(row["LoadAmount"].ToString()),
                    format.dateFormat_to_display(row["LoadDriver1SettleDate"].ToString()).Replace("01/01/0001",""),
                    row["LoadDriver1SettleAddress"].ToString()
                });
            }

        

            dgvLoadsForSelection.DataSource = res;

            DataGridView dgv = dgvLoadsForSelection;

            lblDriverLoadCount.Text = String.Format("Driver Number {0}: Number of Loads Displayed: {1}", driverNumber, res.Rows.Count);

            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);
            dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
            dgv.BackgroundColor = backColor;
            this.BackColor = backColor;

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.GridColor = Color.SteelBlue;

            // Indexing Columns[col] without a Contains check works because every name in cols
            // became a column of res in the loop above.
            foreach (string col in cols)
            {
                if (dgv.Columns.Contains(col))
                {
                    dgv.Columns[col].HeaderText = colcols[cols.IndexOf(col)];
                    dgv.Columns[col].FillWeight = sizes[cols.IndexOf(col)];
                }

                if (hiddenCols.Contains(col))
                {
                    dgv.Columns[col].Visible = true;
                }
                else
                {
                    dgv.Columns[col].Visible = false;
                }

                if (rightA.Contains(col))
                {
                    dgv.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                }

            }
        }

        /// <summary>
        /// LoadNumber and SettledDate are the visible clickable columns; SettledStatement is
        /// hidden, but its value is still read from the row.
        /// </summary>
        private void dgvLoadsForSelection_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            List<string> cells2 = ("LoadNumber,SettledDate,SettledStatement").Split(',').ToList();

            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvLoadsForSelection.Rows[e.RowIndex].IsNewRow)
            {
                if (cells2.Contains(dgvLoadsForSelection.Columns[e.ColumnIndex].Name))
                {


                    // The load number is read from the clicked row whichever of the listed columns
                    // was clicked.
                    string loadNum = dgvLoadsForSelection["LoadNumber", e.RowIndex].Value.ToString();

                    if (dgvLoadsForSelection.Columns[e.ColumnIndex].Name == "LoadNumber")
                    {
                        // frmViewLoad takes its load through this static field, so it has to be
                        // set before the form is created.
                        frmELNEBEX.load_number_for_edit = loadNum;

                        frmViewLoad ui = new frmViewLoad();
                        ui.Show();

                    }
                    else
                    {
                        string statement = dgvLoadsForSelection["SettledStatement", e.RowIndex].Value.ToString();

                        // Builds the statement path by joining the document root, a fixed 1007
                        // folder and the hidden SettledStatement value.
                        ManageDocuments.docViewerNewDoc(frmELNEBEX.doc_Destination + "\\1007\\" + statement, "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");

                        
                    }
                }
            }
        }
    }
}
