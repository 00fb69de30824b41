/*
 * Gathers and displays one driver's log-book analysis and settlement details on the settlements
 * form. getLogBookInfo finds the driver's truck from their latest load and fetches ELD data
 * through KeepTruckingAPI. It binds the analyzed results to grids, colors driving periods for
 * personal conveyance, yard moves, odometer disconnects and source "4" rows, and fills the summary
 * labels. getDriverSettleInfo reads the driver, truck, owner and load tables and loads settlement
 * data. It works out the pay and dispatch percentages, shows the truck deposit balance, owner and
 * fuel cards, and then sets the settlement dates. The card, statement and delete handlers pass
 * state through hidden labels such as lblDriverSettleDelete ("driver|file") and refresh by calling
 * btnGetDriver_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.classes;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Fuel;
using SyneRex.BusinessLogic.edits;


namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        /// <summary>
        /// Result of the last getLogBookInfo call; the grids bound below point into it, so it is
        /// kept as a field rather than a local.
        /// </summary>
        KeepTruckingAPI.get_logDataETC_response drLogs;
        /// <summary>
        /// Both dates go through DateTime.Parse, so an unparsable string throws before the panel
        /// changes. The method returns early, leaving the grids as they were, when neither an ELD
        /// driver id nor a truck id is found.
        /// </summary>
        void getLogBookInfo(string driverNum, string logStartDate, string logEndDate)
        {
            DateTime tdy = DateTime.Parse(logEndDate);
            DateTime lstMinus = DateTime.Parse(logStartDate);

            panelLogAnalysis.BackColor = frmELNEBEX.lightNavy2;

            // The dashed yyyy-MM-dd forms are the ones passed to get_logDataETC.
            string logStart = lstMinus.ToString("yyyy-MM-dd");
            string logEnx = tdy.ToString("yyyy-MM-dd");



            string logStartYmd = lstMinus.ToString("yyyyMMdd");
            string logEndYmd = tdy.ToString("yyyyMMdd");

            
            string dnum = driverNum;
            // Passed unchanged to get_logDataETC as its GPS distance and past-hours arguments.
            double dist2checkGpsData = 10;
            double past_hours2check_gpsData = 100;
            string tnum = "";

            // The shared tables on frmELNEBEX are loaded lazily. A table with no columns is
            // treated as never loaded, is fetched once, and is then reused by later calls.
            if (frmELNEBEX.driversLoc.Columns.Count < 1)
            {
                frmELNEBEX.driversLoc = getData.getTableData("Drivers");
            }
            if (frmELNEBEX.trucksLoc.Columns.Count < 1)
            {
                frmELNEBEX.trucksLoc = getData.getTableData("Trucks");
            }
            if (frmELNEBEX.loadsLoc.Columns.Count < 1)
            {
                frmELNEBEX.loadsLoc = getData.getTableData("Loads");
            }

            // Sorted by LoadDate descending, so index 0 is the driver's most recent load with a
            // real truck. If there is no such load, tnum stays empty and the ELD lookup gets only
            // the driver number.
            DataRow[] loadDs = frmELNEBEX.loadsLoc.Select("LoadDriver1 = '" + dnum + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");

            if (loadDs.Count() > 0)
            {
                tnum = loadDs[0]["LoadTruck"].ToString();
            }


            // The method goes on when at least one of the two ids is non-blank.
            KeepTruckingAPI.KT_ID eldIds = KeepTruckingAPI.getELD_ID(dnum, tnum);
            string driver_id = eldIds.driver_id;
            string trur_id = eldIds.truck_id;



            if (string.IsNullOrWhiteSpace(driver_id) && string.IsNullOrWhiteSpace(trur_id))
            {
                return;
            }



            DataRow[] drS = frmELNEBEX.driversLoc.Select("DriverNumber = '" + dnum + "'");
            if (drS.Count() > 0)
            {
                DataRow dr = drS[0];
                string dname = dr["FullName"].ToString();
                string driPhone = format.phoneFormat(dr["CellPhone"].ToString());
            }


            // drLogs is replaced before any grid is bound, so every grid below shows data from
            // this one fetch.
            drLogs = KeepTruckingAPI.get_logDataETC(dnum, tnum, logStart, logEnx, dist2checkGpsData, past_hours2check_gpsData);

            // Builds the driver's current location and hours notes from the ELD payload together
            // with the local tables. A null result leaves richTextBox1 unchanged.
            List<string> driverHoursNote = get_Driver_Logs.getCurrentLocationAndHours(new get_Driver_Logs.one_driver_location_inputs { driverNumber_ELNEBEX = driverNum, truckNumber_ELNEBEX = tnum, drivers = drLogs.driver_location, vehicles = drLogs.vehicle_location, trucks_ELNEBEX = frmELNEBEX.trucksLoc, driversELNEBEX = frmELNEBEX.driversLoc, loads = frmELNEBEX.loadsLoc, logs = drLogs.logs, times = drLogs.available_time, faults = drLogs.fault_codes }, "");


            DataTable dt0 = new DataTable();

            dt0.Columns.Add(new DataColumn("Entry", typeof(string)));


            if (driverHoursNote != null)
            {
                richTextBox1.Text = string.Join("\n", driverHoursNote.ToArray());
                foreach (var note in driverHoursNote)
                {
                    dt0.Rows.Add(note);
                }
            }

            // This grid is read back further down as the source for the log-issue count, so that
            // count depends on this binding.
            dataGridView2.DataSource = drLogs.dt_after_analysis;
            dgvSafetyDrivingPeriodsSelected.DataSource = drLogs.driving_periods;
            dgvExtraDriverInputs.DataSource = drLogs.Logs_after_analysis.log_Dates_And_Entries;

            // Each analyzed row's Entry column becomes one line of richTextBox2.
            richTextBox2.Text = string.Join("\n", drLogs.dt_after_analysis.AsEnumerable().Cast<DataRow>().Select(dr =>
            {
                return dr["Entry"].ToString();
            }).ToList().ToArray());


            // pc and ym rows are counted by their type. disco_cnt counts gaps between consecutive
            // periods, and unknowCnt counts source "4" rows whose own odometer changed.
            int PC_cnt = 0;
            int YM_cnt = 0;
            int disco_cnt = 0;
            int unknowCnt = 0;

            // One row per odometer gap found between a driving period and the row after it in the
            // grid.
            DataTable disco_Tbl = new DataTable();
            disco_Tbl.Columns.Add("Date", typeof(DateTime));
            disco_Tbl.Columns.Add("Notes", typeof(string));
            disco_Tbl.Columns.Add("Miles", typeof(double));


            // Resets the base color so that rows not flagged below show white.
            dgvSafetyDrivingPeriodsSelected.DefaultCellStyle.BackColor = Color.White;
            foreach (DataGridViewRow row in dgvSafetyDrivingPeriodsSelected.Rows)
            {


                if (!row.IsNewRow)
                {
                    // Every data row is expected to carry a type value, because the value is read
                    // with ToString before it is compared.
                    if (row.Cells["type"].Value.ToString() == "pc" || row.Cells["type"].Value.ToString() == "ym")
                    {
                        if (row.Cells["type"].Value.ToString() == "pc")
                        {
                            PC_cnt++;
                            row.DefaultCellStyle.BackColor = Color.Orange;
                        }
                        else if (row.Cells["type"].Value.ToString() == "ym")
                        {
                            YM_cnt++;
                            row.DefaultCellStyle.BackColor = Color.Yellow;
                        }
                    }
                }

                //-----------Disco-----------

                if (row.Index + 1 <= dgvSafetyDrivingPeriodsSelected.Rows.Count - 1 && !dgvSafetyDrivingPeriodsSelected.Rows[row.Index + 1].IsNewRow)
                {
                    // Compares this row's start_kilometers with the next grid row's
                    // end_kilometers, so grid order decides which neighbour is compared. A missing
                    // cell or an unparsable value falls back to "0" through the empty catches and
                    // TryParse.
                    string stKm0 = "0";
                    string enKm2 = "0";

                    try
                    {
                        stKm0 = row.Cells["start_kilometers"].Value.ToString();
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (!dgvSafetyDrivingPeriodsSelected.Rows[row.Index + 1].IsNewRow)
                        {
                            enKm2 = dgvSafetyDrivingPeriodsSelected["end_kilometers", row.Index + 1].Value.ToString();
                        }
                    }
                    catch
                    {

                    }

                    double stKm = 0; double.TryParse(string.IsNullOrWhiteSpace(stKm0) ? "0" : stKm0, out stKm);
                    double enKm = 0; double.TryParse(string.IsNullOrWhiteSpace(enKm2) ? "0" : enKm2, out enKm);



                    // A gap of more than 1 km either way counts as a disconnect. For example, a
                    // start of 1200 and a next end of 1195.5 differ by 4.5, so the row turns dark
                    // red and is counted.
                    if (stKm - enKm < -1 || stKm - enKm > 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.DarkRed;
                        row.DefaultCellStyle.ForeColor = Color.White;
                        // Miles are the signed stKm minus enKm converted to miles, so a negative
                        // gap gives negative miles. When the next row's end is 1 km or less (for
                        // example 0 after a missing value), 0 is stored; the row is still colored
                        // and counted, but the Miles filter later drops it.
                        disco_Tbl.Rows.Add(
                       row.Cells["_start_time_CST"].Value.ToString(),
                       row.Cells["notes"].Value.ToString(),
                       (enKm > 1) ? format.kilometers_To_Miles((stKm - enKm), 1) : 0);
                        disco_cnt++;
                    }


                }
                //-----------Disco: unknown-----------
                if (row != null && row.Cells["source"] != null  && row.Cells["source"].Value != null && !string.IsNullOrWhiteSpace(row.Cells["source"].Value.ToString()) && row.Cells["source"].Value.ToString() == "4")
                {
                    // Source "4" rows are checked against their own start and end odometer. This
                    // runs after the disconnect check, so a row flagged by both ends up red on the
                    // back while keeping the white text set above.
                    string endK = "0";
                   string startK = "0";

                    try
                    {
                        endK = row.Cells["end_kilometers"].Value.ToString();
                    }
                    catch
                    {

                    }
                    try
                    {
                        startK = row.Cells["start_kilometers"].Value.ToString();
                    }
                    catch
                    {

                    }
                    double stKm = 0; double.TryParse(string.IsNullOrWhiteSpace(startK) ? "0" : startK, out stKm);
                    double enKm = 0; double.TryParse(string.IsNullOrWhiteSpace(endK) ? "0" : endK, out enKm);
                    // For example, a start of 500 and an end of 512 differ by 12 km, which exceeds
                    // 1, so the row is marked and unknowCnt goes up by one.
                    if (enKm - stKm < -1 || enKm - stKm > 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                        unknowCnt++;
                    }
                }
            }


            // Keeps only gaps above 0.09 miles, so zero and negative entries drop out of the
            // disconnect table and its totals.
            DataView disco_Tbl_view = new DataView(disco_Tbl, "Miles > 0.09", "", DataViewRowState.CurrentRows);
            DataTable disco_Tbl2 = disco_Tbl_view.ToTable();
            // Total of the kept miles; each value is converted through its string form before
            // summing.
            double noMile = disco_Tbl2.AsEnumerable().Cast<DataRow>().Select(row => { return Convert.ToDouble(row["Miles"].ToString()); }).ToList().Sum();

            label66.Text = "Personal Conveyance: " + PC_cnt;
            label67.Text = "Yard Move: " + YM_cnt;
            // The label shows the filtered row count, while its color below follows the unfiltered
            // disco_cnt, so the two can differ.
            label83.Text = "Disconnects: " + disco_Tbl2.Rows.Count;
            label84.Text = "Disconnected Miles: " + noMile.ToString("#,##0.0");
            label85.Text = "# of Unidentified Miles: " + unknowCnt;
            label86.Text = "";
            // Each counter label is highlighted in its row color when its count is above zero and
            // shown in AliceBlue otherwise.
            if (PC_cnt > 0)
            {
                label66.BackColor = Color.Orange;
            }
            else
            {
                label66.BackColor = Color.AliceBlue;
            }

            if (YM_cnt > 0)
            {
                label67.BackColor = Color.Yellow;
            }
            else
            {
                label67.BackColor = Color.AliceBlue;
            }

            if (disco_cnt > 0)
            {
                label83.BackColor = label84.BackColor =  Color.DarkRed;
                label83.ForeColor = label84.ForeColor = Color.White;
            }
            else
            {
                label83.BackColor = label84.BackColor = Color.AliceBlue;
                label83.ForeColor = label84.ForeColor = Color.Black;
            }


            if (unknowCnt > 0)
            {
                label85.BackColor = label86.BackColor = Color.Red;
            }
            else
            {
                label85.BackColor = label86.BackColor = Color.AliceBlue;
            }
            dgvDisconnects.DataSource = disco_Tbl2;
            dgvDisconnects.RowHeadersVisible = false;
            // Turning off AutoSize lets the fixed 190 width below apply to every summary label.
            label51.AutoSize = label66.AutoSize = label67.AutoSize = label83.AutoSize = label84.AutoSize = label85.AutoSize = false;

            label51.Width = label66.Width = label67.Width = label83.Width = label84.Width = label85.Width = 190;
            // Right-aligns labels 84 to 86 with the right edge of richTextBox1, using label84's
            // new width.
            label84.Left =  label85.Left = label86.Left = richTextBox1.Left + richTextBox1.Width -  label84.Width;



            // Counts analyzed entries other than daily miles-driven lines and driver email lines.
            // In DataView filter syntax, % in LIKE matches any text.
            DataTable dt = new DataView((DataTable)dataGridView2.DataSource,
                            "NOT Entry LIKE '% miles driven today%' AND NOT Entry LIKE '%Driver Email:%'",
                            "", DataViewRowState.CurrentRows).ToTable();

            label51.Text = "Log book issues:  " + dt.Rows.Count;
            label51.BackColor = Color.AliceBlue;
            label51.Left = richTextBox2.Left;
            // The grids stay loaded but hidden, and the results are read from the text boxes and
            // labels.
            dataGridView2.Visible = dgvSafetyDrivingPeriodsSelected.Visible = dgvDisconnects.Visible = false;
            richTextBox2.BackColor = frmELNEBEX.lightLightGray;
        }

        private void cmbSettleDriver_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Escapes a value for use inside a MySQL quoted string and turns null into an empty
        /// string. It is applied to the values spliced into the SQL passed to getData.get_dt.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }




        /// <summary>
        /// Shows one driver's settlement view. It reloads the four base tables on each call instead
        /// of using the cached frmELNEBEX copies.
        /// </summary>
        private void getDriverSettleInfo(string _driverNum)
        {
            DataTable dtDr = getData.getTableData("Drivers");
            DataTable dtTr = getData.getTableData("Trucks");
            DataTable dtOw = getData.getTableData("Owners");
            DataTable dtLoad = getData.getTableData("Loads");

            DataTable dtECexpenses = getData.get_dt("SELECT * FROM tblRecurringExpenses WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (LOWER(AllDrivers) = 'yes' OR DriverID = '" + sqlValue(_driverNum) + "') AND CURDATE() BETWEEN StartDate AND EndDate");
            // The four table reads and the recurring-expense query above still run for an empty
            // driver number; the return then leaves the previous driver's labels in place.
            if (_driverNum == "")
            {
                return;
            }
            double drPerc = 0;
            double dispPerc = 0;

            // Cleared and disabled first, and re-enabled only when an owner row is found below.
            lblDriverSettleOwnerNumberTruckNumber.Text = "";
            btnSettleTransferExpensesToOwner.Enabled = btnSettleRemoveAdjustments.Enabled = false;
            getDriverSettleData(_driverNum);

            // Finds the driver's row in the grid, selects it and reads DriverPayPercent, using 0
            // when it is blank. The dispatch percent comes from the most recent load with a
            // non-null LoadDispatchPercent. If no grid row matches, both stay 0; a non-numeric
            // value makes Double.Parse throw.
            foreach (DataGridViewRow row in dgvDrivers.Rows)
            {
                if (!row.IsNewRow)
                {
                    if (row.Cells["DriverNumber"].Value.ToString() == _driverNum)
                    {
                        dgvDrivers.CurrentCell = row.Cells["DriverNumber"];
                        drPerc = Double.Parse(string.IsNullOrWhiteSpace(row.Cells["DriverPayPercent"].Value.ToString()) ? "0" : row.Cells["DriverPayPercent"].Value.ToString());
                        DataRow[] dlrDis = dtLoad.Select("LoadDriver1 = '" + _driverNum + "' AND LoadDispatchPercent IS NOT NULL", "LoadDate DESC");
                        if (dlrDis.Count() > 0)
                        {
                            dispPerc = Double.Parse(dlrDis[0]["LoadDispatchPercent"].ToString());
                        }
                    }
                }
            }

            driverSettlementLoadAndExpenseSelection(drPerc, dispPerc);



            string tNum = "";
            string trailNum = "";
            string ownerNum = "";
            string ownerName = "";
            string ownerPhone = "";

            // Uses the same most-recent-load rule as getLogBookInfo, and the truck and trailer are
            // taken from that load. With no load, tNum stays empty and the deposit button keeps
            // its previous text.
            DataRow[] dtSelect = dtLoad.Select("LoadDriver1 = '" + _driverNum + "' AND NOT LoadTruck IN('UNASSIGNED')", "LoadDate DESC");
            if (dtSelect.Count() > 0)
            {
                tNum = dtSelect[0]["LoadTruck"].ToString();
                trailNum = dtSelect[0]["LoadTrailer"].ToString().ToUpper();

                // Sums Debit for Collect, Refund and Adjust entries on this truck. Adjust rows
                // count only when they have no settlement document, and the other two only when
                // they have one. IFNULL makes the result 0 when nothing matches.
                DataTable dtDeposit = getData.get_dt("SELECT IFNULL(SUM(Debit),0) AS Balance FROM tblDepositLoanAccounts WHERE MC_Number = '" +
                                                                        sqlValue(frmELNEBEX._MC) + "' AND TruckNumber = '" + sqlValue(tNum) +
                                                                        "' AND Activity IN ('Collect','Refund','Adjust') AND CASE WHEN Activity = 'Adjust' THEN SettleDocName IS null  ELSE SettleDocName IS NOT null END");

                if (dtDeposit.Rows.Count > 0)
                {
                    string bal = dtDeposit.Rows[0]["Balance"].ToString();
                    btnViewDepositBalance.Text = "Click To View Or Edit Deposit Of " + Double.Parse(bal).ToString("$ #,##0.00");
                    // This assignment is the text that remains; a balance of 1250 on truck 105
                    // reads "View/Edit Truck 105 Deposit Of $ 1,250.00".
                    btnViewDepositBalance.Text = "View/Edit Truck " + tNum + " Deposit Of " + Double.Parse(bal).ToString("$ #,##0.00");

                    lblTruckNumberSettle.Text = tNum;
                }
            }

            // The owner is taken from the truck's OwnerID, and is used only when it is non-blank.
            DataRow[] tr = dtTr.Select("TrNumber = '" + tNum + "'");
            if (tr.Count() > 0 && !string.IsNullOrWhiteSpace(tr[0]["OwnerID"].ToString()))
            {
                ownerNum = tr[0]["OwnerID"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(ownerNum))
            {
                DataRow[] ow = dtOw.Select("sStaffNumber = '" + ownerNum + "'");

                if (ow.Count() > 0)
                {
                    DataRow owR = ow[0];
                    ownerName = owR["sFirstName"].ToString() + " " + owR["sLastName"].ToString();
                    ownerPhone = format.phoneFormat(owR["sPhone"].ToString());
                    // The "owner|truck" text and the enabled transfer button are set only when the
                    // owner row exists.
                    lblDriverSettleOwnerNumberTruckNumber.Text = ownerNum + "|" + tNum;
                    btnSettleTransferExpensesToOwner.Enabled = true;
                }
            }


            DataRow[] dataDriVer = dtDr.Select("DriverNumber = '" + _driverNum + "'");

            if (dataDriVer.Count() > 0)
            {
                DataRow dataDr = dataDriVer[0];

                // A non-blank EndDate marks the driver InActive and turns the header orange
                // instead of light green.
                string diverSatu = "Active";
                string driverPhone = dataDr["CellPhone"].ToString();
                string driverEmail = dataDr["EmailAddress"].ToString();
                string color = "LightGreen";
                if (!string.IsNullOrWhiteSpace(dataDr["EndDate"].ToString()))
                {
                    diverSatu = "InActive";
                    color = "Orange";
                }
                // drPerc is a fraction formatted with P2, so 0.25 appears as 25.00% under an en-US
                // culture.
                label9.Text = diverSatu + " Driver# " + _driverNum + " | Phone: " + driverPhone + " | Email: " + driverEmail +
                          " \nTruck# " + new spaceFormat(tNum,10).RetStringWithSpaces_PostStr  + " Trailer# "  + new spaceFormat(trailNum,10).RetStringWithSpaces_PostStr  +"     Driver Percentage Share " + new spaceFormat(drPerc.ToString("P2"), 8).RetStringWithSpaces_PreStr;

                if (!string.IsNullOrWhiteSpace(ownerNum))
                {
                    label9.Text += "\nTRUCK OWNER:  #: " + ownerNum + "   Name: " + ownerName + "   Phone: " + ownerPhone;
                }
                else
                {
                    // Adds an empty third line so the label keeps the same height with or without
                    // an owner.
                    label9.Text += "\n ";
                }
                label9.BackColor = Color.FromName(color);
                label9.Top = 0;

                Drivers drivers = new Drivers();

                DataTable dtAssigned = new DataTable();
                // Cards currently assigned to the driver (DateRemoved is null), oldest first. This
                // table feeds both the remove combo and the assigned-cards grid.
                dtAssigned = getData.get_dt("SELECT Card_Number,Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND DriverNumber = '" + sqlValue(_driverNum) + "' AND DateRemoved IS NULL ORDER BY DateAdded ASC, submittedDateTime");
                // Every distinct card and holder pair seen in expenses for this MC feeds the
                // assign combo.
                DataTable dt = getData.get_dt("SELECT DISTINCT Card_Number,Card_By FROM tblExpensesMain WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND (Card_Number IS NOT NULL OR LENGTH(Card_Number) > 0) AND Card_By IS NOT NULL ORDER BY Card_Number,Card_By");
                if (!dtAssigned.Columns.Contains("DisplayField"))
                {
                    // Computed column in the form "number - holder". assign_or_remove_card splits
                    // the combo text on '-' to recover the holder, so it relies on this format.
                    dtAssigned.Columns.Add("DisplayField", typeof(string), "Card_Number + ' - ' + Card_By");
                }
                cmbRemoveCard.DataSource = dtAssigned;
                cmbRemoveCard.DisplayMember = "DisplayField";
                cmbRemoveCard.ValueMember = "Card_Number";

                dgvDriverAssignedCards.AllowUserToAddRows = false;
                dgvDriverAssignedCards.DataSource = dtAssigned;
                dgvDriverAssignedCards.Columns["DisplayField"].Visible = false;
                dgvDriverAssignedCards.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvDriverAssignedCards.Columns["Card_Number"].FillWeight = 110;
                dgvDriverAssignedCards.Columns["Card_By"].FillWeight = 250;
                dgvDriverAssignedCards.RowHeadersVisible = false;
                dgvDriverAssignedCards.EnableHeadersVisualStyles = false;
                dgvDriverAssignedCards.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgvDriverAssignedCards.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgvDriverAssignedCards.BackgroundColor = frmELNEBEX.loadDataPanelBackColor();
                dgvDriverAssignedCards.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, FontStyle.Regular);
                dgvDriverAssignedCards.ClearSelection();

                if (!dt.Columns.Contains("DisplayField"))
                {
                    dt.Columns.Add("DisplayField", typeof(string), "Card_Number + ' - ' + Card_By");
                }
                cmbAssignCard.DataSource = dt;
                cmbAssignCard.DisplayMember = "DisplayField";
                cmbAssignCard.ValueMember = "Card_Number";
            }
            // Takes one off the grid row count for the new-row placeholder, and shows a count only
            // when the result is above zero.
            int cntNotes = dgvDriverNotes.Rows.Count - 1;
            btnSettleNotes.Text = "Notes" + ((cntNotes > 0) ? " (" + cntNotes + ")" : "");


            // Runs last, after the settlement lists have been filled for this driver.
            setSettlementStartAndEndDate(listViewDriverSettleLoads, listViewDriverSettleExpenses, listViewDriverSettleStatements, dtpSettlementStartDate1, dtpSettlementEndDate1);
        }

        private void btnAssignCard_Click(object sender, EventArgs e)
        {
            assign_or_remove_card(cmbAssignCard, "add");
        }

        /// <summary>
        /// Only "add", in any letter case, reads as adding; any other value is treated as removing
        /// in the prompt. Nothing happens unless the answer is "Yes" and the combo has a selected
        /// value.
        /// </summary>
        private void assign_or_remove_card(ComboBox cmbWithSelectionValue, string add_or_remove)
        {
            string dialogResult = showAlert.msg_Question("Confirm that you are " + ((add_or_remove.ToLower() == "add") ? "adding" : "removing") + " fuel card expenses (not yet settled) " + ((add_or_remove.ToLower() == "add") ? "to" : "from") + " this driver.", ((add_or_remove.ToLower() == "add") ? "Adding" : "Removing") + " Fuel Card Expenses");
            if (dialogResult == "Yes")
            {
                if (cmbWithSelectionValue.SelectedValue != null)
                {
                    string cardNumber = cmbWithSelectionValue.SelectedValue.ToString();
                    // The holder is the piece after the first '-', so a holder name that contains
                    // a dash is cut at that dash.
                    string[] cardHolder = cmbWithSelectionValue.Text.Split('-');
                    string holder = "";
                    if (cardHolder.Length > 1)
                    {
                        holder = cardHolder[1].Trim();
                    }

                    // The driver number is the text before the first '-' in txtSettleDriver, and
                    // it is used only when the text contains at least one dash.
                    string[] driverNames = txtSettleDriver.Text.Split('-');
                    string driverNames1 = "";
                    if (driverNames.Length > 1)
                    {
                        driverNames1 = driverNames[0].Trim();
                    }
                    // The card, the holder and the driver must all be non-blank, otherwise the
                    // confirmed action is silently skipped.
                    if (!string.IsNullOrWhiteSpace(cardNumber) && !string.IsNullOrWhiteSpace(holder) && !string.IsNullOrWhiteSpace(driverNames1))
                    {
                        // The constructor performs the change and no reference is kept; the driver
                        // view is then reloaded so both card lists reflect it.
                        new assignOrRemoveCard(add_or_remove, driverNames1, cardNumber, holder, true, "");
                        btnGetDriver_Click(btnGetDriver, null);
                    }
                }
            }
        }

        private void btnRemoveCard_Click(object sender, EventArgs e)
        {
            assign_or_remove_card(cmbRemoveCard, "remove");
        }

        private void listViewDriverSettleStatements_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        /// <summary>
        /// Subitem 2 holds the statement file name and subitem 0 starts with the driver number
        /// before the first space. The document is opened from the 1007 folder under
        /// doc_Destination.
        /// </summary>
        private void listViewDriverSettleStatements_Click(object sender, EventArgs e)
        {
            btnDriverSettleDelete.Text = "Select Statement To Delete";
            lblDriverSettleDelete.Text = "";
            if (listViewDriverSettleStatements.SelectedItems.Count > 0)
            {
                string fil = listViewDriverSettleStatements.SelectedItems[0].SubItems[2].Text;
                string sett = listViewDriverSettleStatements.SelectedItems[0].SubItems[0].Text;
                frmELNEBEX.docViewerNewDoc(frmELNEBEX.doc_Destination + @"\1007\" + fil, "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");
                displayFileContainerSize();



                string driverNumberFromSett = sett.Split(' ')[0].Trim();
                btnDriverSettleDelete.Text = "Delete Selected Statement For " + sett.Split(' ')[0].Trim();
                // Stored as "driver|file" for btnDriverSettleDelete_Click, which splits it back
                // into exactly these two parts.
                lblDriverSettleDelete.Text = driverNumberFromSett + "|" + fil;
                if (!btnDriverSettleDelete.Visible)
                {
                    btnDriverSettleDelete.Visible = true;
                }
                if (!btnViewDepositBalance.Visible)
                {
                    btnViewDepositBalance.Visible = true;
                }
            }
        }

        /// <summary>
        /// The deposit form reads its driver, department and truck from static fields, so these
        /// must be set before it is created. It is shown without blocking.
        /// </summary>
        private void btnViewDepositBalance_Click(object sender, EventArgs e)
        {
            frmDriverTruckDeposit.driverNumberForDeposits = lblDriverNumberSettle.Text;
            frmDriverTruckDeposit.deptNumberForDeposits = "1002";
            frmDriverTruckDeposit.truckNumberForDeposits = lblTruckNumberSettle.Text;
            var f = new SyneRex.UI.frmDriverTruckDeposit { TopMost = true, StartPosition = FormStartPosition.CenterScreen };
            f.Show();
        }

        private void btnDriverSettleDelete_Click(object sender, EventArgs e)
        {
            // The prompt asks for DELETE typed in capitals; the method goes on only when answer_
            // comes back as "Yes".
            var resp = showAlert.confirmActionWithResponseData("DELETE", btnDriverSettleDelete.Text, "To delete this statement, type 'DELETE' in caps, below", "Type 'delete' in caps, here", "", "");
            if (resp.answer_ != "Yes")
            {
                return;
            }
            // Both a selected driver and a statement chosen in the list are required.
            if (lblDriverNumberSettle.Text != "" && lblDriverSettleDelete.Text != "")
            {

               
                  string driverNum = lblDriverNumberSettle.Text.Trim();
                    string[] fina = lblDriverSettleDelete.Text.Split('|');
                    // Any value that does not split into exactly two parts is ignored.
                    if (fina.Length == 2)
                    {
                        string driverNumberFromSettFile = fina[0].Trim();

                        string fil2 = fina[1].Trim();
                        // Passes both the driver parsed from the statement text and the currently
                        // selected driver, which need not be the same.
                        makeEdits.delete_driver_settlement(driverNumberFromSettFile, driverNum, fil2);
                        // Clears the stored selection so a second click cannot reuse the deleted
                        // file, then reloads the driver.
                        lblDriverNumberSettle.Text = "";
                        lblDriverSettleDelete.Text = "";
                        btnDriverSettleDelete.Text = "Select Statement To Delete";
                        btnGetDriver_Click(btnGetDriver, null);
                    }

                }
        }

        /// <summary>
        /// Uses the first checked item rather than the selected one. It opens the same 1007 folder
        /// as the click handler, with the second flag set to "Yes" instead of "No".
        /// </summary>
        private void btnSettlementViewPrior_Click(object sender, EventArgs e)
        {
            if (listViewDriverSettleStatements.CheckedItems != null && listViewDriverSettleStatements.CheckedItems.Count > 0)
            {
                int selctItemCnt = listViewDriverSettleStatements.CheckedItems[0].SubItems.Count;

                string fil = listViewDriverSettleStatements.CheckedItems[0].SubItems[2].Text.Trim();
                frmELNEBEX.docViewerNewDoc(frmELNEBEX.doc_Destination + @"\1007\" + fil, "1007", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "Yes", "No");

            }
        }

        private void btnSettleNotes_Click(object sender, EventArgs e)
        {
            // When no driver is selected, SelectedValue is null and no notes are opened.
            if (cmbSettleDriver.SelectedValue == null)
            {
                return;
            }
            string driverNum = cmbSettleDriver.SelectedValue.ToString();
            // Notes are opened under the same 1007 code used for the statement documents and shown
            // in dgvDriverNotes, whose row count feeds the Notes button label.
            pullUpNotes(driverNum, "1007", dgvDriverNotes);
        }
    }
}
