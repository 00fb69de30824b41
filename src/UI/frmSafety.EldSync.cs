/*
 * Handles clicks on the ELD analysis grids and syncs ELD user and vehicle ids into the carrier's
 * driver and truck tables. Clicking an origin cell reads the colours set by the analysis: DarkRed
 * rows report disconnected miles and the day's odometer span, and Red rows report unidentified
 * miles. The two sync methods match each ELD record to one local driver or truck and collect one
 * UPDATE per match. All the updates are sent as a single batch, followed by a reload of the cached
 * table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{

    public partial class frmSafety
    {
        private void dgvSafetyDrivingPeriodsSelected_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Compares cell objects, so the figures are recomputed only when the clicked cell is
            // the origin cell.
            if (dgvSafetyDrivingPeriodsSelected["origin", e.RowIndex] == dgvSafetyDrivingPeriodsSelected.CurrentCell)
            {
                // Both labels are reset first, so a row with neither colour shows zeros.
                label84.Text = "Disconnected Miles: 0   |  Odometer Disconnected Miles: 0";
                // DarkRed is the disconnect colour set by the analysis scan. The next row holds
                // the older period.
                if (dgvSafetyDrivingPeriodsSelected.Rows[e.RowIndex].DefaultCellStyle.BackColor == Color.DarkRed)
                {
                    string origin = dgvSafetyDrivingPeriodsSelected["origin", e.RowIndex].Value.ToString();
                    string destination = "Not in enquiry range";
                    string disc_start_kilometers = dgvSafetyDrivingPeriodsSelected["start_kilometers",e.RowIndex].Value.ToString();
                    string disc_end_kilometers = "0";
                    if (dgvSafetyDrivingPeriodsSelected.Rows.Count > e.RowIndex+1 && !dgvSafetyDrivingPeriodsSelected.Rows[e.RowIndex+1].IsNewRow)
                    {
                        destination = dgvSafetyDrivingPeriodsSelected["destination", e.RowIndex+1].Value.ToString();
                        disc_end_kilometers = dgvSafetyDrivingPeriodsSelected["end_kilometers", e.RowIndex+1].Value.ToString();
                    }
                    string odometer_miles = "0.0";
                    // Without an older row the end stays "0", and the odometer miles stay 0.0.
                    if (disc_end_kilometers != "0")
                    {
                        // Kilometres are converted to miles. For example, (1500.4 - 1498.2) ×
                        // 0.62137 = 1.367, shown as "1.4".
                        odometer_miles= ((double.Parse(disc_start_kilometers) - double.Parse(disc_end_kilometers)) * 0.62137119224).ToString("#0.0");
                    }
                    // The first ten characters of start_time serve as a day prefix for the filters
                    // below.
                    string todayStr = dgvSafetyDrivingPeriodsSelected["start_time", e.RowIndex].Value.ToString().Substring(0, 10);
                    // the date here is dgvSafetyDrivingPeriodsSelected["start_time", e.RowIndex] .... dataRow supplied to filter expression should have same date value
                    string StartfilterExpression = "start_time LIKE '" + todayStr + "%'";
                    string EndfilterExpression = "end_time LIKE '" + todayStr + "%'";
                    DataTable dt = (DataTable)dgvSafetyDrivingPeriodsSelected.DataSource;
                    DataRow[] startDRand = dt.Select(StartfilterExpression) ;
                    DataRow[] endDRand = dt.Select(EndfilterExpression) ;
                    // Gathers every start reading of periods beginning that day and every end
                    // reading of periods ending that day.
                    List<double> DSRand_kms = startDRand.Cast<DataRow>().Select(drr => Convert.ToDouble(drr["start_kilometers"].ToString())).ToList();
                    List<double> DERand_kms = endDRand.Cast<DataRow>().Select(drr => Convert.ToDouble(drr["end_kilometers"].ToString())).ToList();
                    DSRand_kms.AddRange(DERand_kms);

                    // Max minus min is the odometer span for the day. For example, readings of
                    // 1200, 1250, 1498.2 and 1500.4 give 300.4 km, shown as "186.7 mls".
                    double _max = DSRand_kms.Max();
                    double _min = DSRand_kms.Min();
                    string drivenKm = ((_max - _min) * 0.62137119224).ToString("#0.0");
                    label87.Text = drivenKm + " mls on " + todayStr;
                    label84.Text = "Odometer Disconnected Miles: " + odometer_miles;
                }

                label86.Text = "Unidentified Miles: 0";
                // Red marks unidentified driving. Its miles are the row's own end reading minus
                // its start reading.
                if (dgvSafetyDrivingPeriodsSelected.Rows[e.RowIndex].DefaultCellStyle.BackColor == Color.Red)
                {
                    string origin = dgvSafetyDrivingPeriodsSelected["origin", e.RowIndex].Value.ToString();
                    string destination = dgvSafetyDrivingPeriodsSelected["destination", e.RowIndex].Value.ToString();
                    string unident_start_kilometers = dgvSafetyDrivingPeriodsSelected["start_kilometers", e.RowIndex].Value.ToString();
                    string unident_end_kilometers = dgvSafetyDrivingPeriodsSelected["end_kilometers", e.RowIndex].Value.ToString();
                    // For example, a start of 1000 and an end of 1016 give 16 km, shown as "9.9".
                    string unident_miles = ((double.Parse(unident_end_kilometers) - double.Parse(unident_start_kilometers)) * 0.62137119224).ToString("#0.0");
                    label86.Text = "Unidentified Miles: " + unident_miles;
                }
            }
        }

        private void dgvSafetyLogsDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Turns the entry's <b> and <br> markup into plain text with line breaks.
            if(e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvSafetyLogsDisplay.Rows[e.RowIndex].IsNewRow)
                richTextBox3.Text = dgvSafetyLogsDisplay["Entry", e.RowIndex].Value.ToString().Replace("<b>", "").Replace("</b>", "").Replace("<br>", "\n");
        }

        private void dgvSafetyDisconnectsPC_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvSafetyDisconnectsPC.Rows[e.RowIndex].IsNewRow)
            {
                // Both fines come from the money boxes. Text that cannot be parsed after
                // unformatting throws here.
                double perMileFine = double.Parse(format.moneyFormat_to_db(txtDisconnectPerMileFine.Text));
                double baseFine = double.Parse(format.moneyFormat_to_db(txtDisconnectBaseFine.Text));
                double miles = double.Parse(dgvSafetyDisconnectsPC["Miles", e.RowIndex].Value.ToString());
                string duration = dgvSafetyDisconnectsPC["Duration", e.RowIndex].Value.ToString();
                
                string fromPlace = dgvSafetyDisconnectsPC["From", e.RowIndex].Value.ToString();
                string toPlace = dgvSafetyDisconnectsPC["To", e.RowIndex].Value.ToString();
                // The suggested fine is per-mile fine × miles + base fine. For example, $ 2.00 ×
                // 12.5 + $ 50.00 = $ 75.00.
                richTextBox3.Text = string.Format("DISCONNECTED MILES:  {0}   DISCONNECTED HOURS:  {1}\n" +
                    "FROM:  {2}\n" +
                    "TO:  {3}\n" +
                    "SUGGESTED FINE:  {4} @ {5}/mile + {6} disconnect base fine", miles, duration, fromPlace, toPlace, (perMileFine * miles + baseFine).ToString("$ #,##0.00"), perMileFine.ToString("$ #,##0.00"), baseFine.ToString("$ #,##0.00"));

            }
        }

        private void btnUpdateELNEBEX_ELD_Drivers_Click(object sender, EventArgs e)
        {
            var dt = (DataTable)dgvSafetyDrivers.DataSource;
            updateDrivers_ELNEBEX_KT_ELD(dt);
        }

        private void btnUpdateELNEBEX_ELD_Trucks_Click(object sender, EventArgs e)
        {
            var dt =(DataTable) dgvSafetyTrucks.DataSource;
            updateTrucks_ELNEBEX_KT_ELD(dt);
        }

        private static string escapeQuotesSafety(string value)
        {
            // Doubles single quotes, so a value stays inside a quoted literal. It is used both in
            // DataView filters and in the UPDATE statements.
            return value.Replace("'", "''");
        }

        private void updateDrivers_ELNEBEX_KT_ELD(DataTable dtUsers, DataTable dtDriversSet = null)
        {
            DataTable dtDrivers = new DataTable();
            // Without a table passed in, the cached Drivers table is used.
            if (dtDriversSet == null)
            {
                dtDrivers = getData.getTableData("Drivers");
            }
            else
            {
                dtDrivers = dtDriversSet;
            }
            List<string> groupSQL = new List<string>();
            foreach (var userrow in dtUsers.AsEnumerable())
            {
                // Names, phone and ids are uppercased, and email and username lowercased, before
                // any comparison.
                string fnu = userrow["first_name"].ToString().ToUpper().Trim();
                string lnu = userrow["last_name"].ToString().ToUpper().Trim();
                string phoneUs = userrow["phone"].ToString().ToUpper().Trim();
                string emailu = userrow["email"].ToString().ToLower().Trim();
                string usernameu = userrow["username"].ToString().ToLower().Trim();
                string idu = userrow["id"].ToString().ToUpper().Trim();
                string statusu = userrow["status"].ToString().ToLower().Trim();
                string driver_idu = userrow["driver_company_id"].ToString().ToLower().Trim();
                // Prefix match on first and last name, for example an ELD user "JO SMITH" matches
                // a stored "JOSEPH SMITHSON". DataTable LIKE ignores case by default.
                var newtbldrvu = new DataView(dtDrivers, "FirstName LIKE '" + escapeQuotesSafety(fnu) + "%'" +
                    " AND LastName LIKE '" + escapeQuotesSafety(lnu) + "%'"
                    , "", DataViewRowState.CurrentRows).ToTable();
                string driver_rowNumu = "";
                // With several name matches, the first driver without an EndDate is taken whose
                // non-blank phone, email or ELD username equals the ELD user's. If none qualifies,
                // the user is skipped.
                if (newtbldrvu.Rows.Count > 1)
                {

                    DataRow row_newtbldrv = null;
                    phoneUs = format.phoneFormat(phoneUs);
                    var newtbldrvalls = newtbldrvu.AsEnumerable().Select(dro => new
                    {
                        dro,
                        driverPhone = format.phoneFormat(dro["CellPhone"].ToString())
                    }).Select(a => new
                    {
                        a,
                        driverEmail = a.dro["EmailAddress"].ToString().ToLower().Trim()
                    }).Select(a => new
                    {
                        a,
                        driverUserName = a.a.dro["ELD_UserName"].ToString().ToLower().Trim()
                    }).Where(a => ((a.a.a.driverPhone == phoneUs && !string.IsNullOrWhiteSpace(a.a.a.driverPhone))
                    || (a.a.driverEmail == emailu && !string.IsNullOrWhiteSpace(a.a.driverEmail))
                    || (a.driverUserName == usernameu && !string.IsNullOrWhiteSpace(a.driverUserName))
                    ) && string.IsNullOrWhiteSpace(a.a.a.dro["EndDate"].ToString())).Select(a => a.a.a.dro).ToList();
                    if (newtbldrvalls.Count >= 1)
                        row_newtbldrv = newtbldrvalls[0];

                    if (row_newtbldrv == null)
                    {
                        continue;
                    }
                    driver_rowNumu = row_newtbldrv["DriverNumber"].ToString();
                }
                else if (newtbldrvu.Rows.Count == 1)
                {
                    driver_rowNumu = newtbldrvu.Rows[0]["DriverNumber"].ToString();
                }
                else
                {
                    // ELD users with no name match are skipped.
                    continue;
                }
                // The username is written only when the ELD has one, so a stored username is never
                // blanked. The update is limited to the open carrier's driver.
                string sql = "UPDATE tblDrivers SET ELD_DriverID_Number = '" + escapeQuotesSafety(idu) + "'" +
                    (string.IsNullOrWhiteSpace(usernameu) ? "" : ",ELD_UserName = '" + escapeQuotesSafety(usernameu) + "'" )+
                    " WHERE MC_Number = '" + escapeQuotesSafety(Convert.ToString(frmELNEBEX._MC)) + "' AND DriverNumber = '" + escapeQuotesSafety(driver_rowNumu) + "'";
                groupSQL.Add(sql);
            }
            if(groupSQL.Count > 0)
            {
                // All collected updates go as one semicolon-joined batch, followed by
                // getTablesFromDB for Drivers. Both steps happen only when at least one driver
                // matched.
                updateData.updateQRY(string.Join(";", groupSQL.ToArray()));
                getData.getTablesFromDB("Drivers");
            }
        }

        private void updateTrucks_ELNEBEX_KT_ELD(DataTable dtVehicles, DataTable dtTrucksSet = null)
        {
            DataTable dtTrucks = new DataTable();
            if (dtTrucksSet == null)
            {
                // Without a table passed in, the cached Trucks table is used.
                dtTrucks = getData.getTableData("Trucks");
            }
            else
            {
                dtTrucks = dtTrucksSet;
            }
            List<string> groupSQL = new List<string>();
            foreach (var vehicleRow in dtVehicles.AsEnumerable())
            {
                string vinu = vehicleRow["vin"].ToString().ToUpper().Trim();
                string plate_numberu = vehicleRow["license_plate_number"].ToString().ToUpper().Trim();
                string plate_stateu = vehicleRow["license_plate_state"].ToString().ToUpper().Trim();
                string truck_eld_idu = vehicleRow["ELD_ID"].ToString();
                string idu = vehicleRow["id"].ToString().ToUpper();
                string statusu = vehicleRow["status"].ToString().ToLower().Trim();
                string driver_idu = vehicleRow["Driver_ELD_ID"].ToString().ToLower().Trim();
                // First tries the truck already holding this ELD vehicle id. When several hold it,
                // the first is used.
                var newtblTrcu = new DataView(dtTrucks, "ELD_TruckID_Number = '" + escapeQuotesSafety(idu) + "'", "", DataViewRowState.CurrentRows).ToTable();
                DataRow row_newtbltrc = null;
                if (newtblTrcu.Rows.Count > 1)
                {
                    row_newtbltrc = newtblTrcu.Rows[0];
                }
                else if (newtblTrcu.Rows.Count == 1)
                {
                    row_newtbltrc = newtblTrcu.Rows[0];
                }
                else
                {
                    // Otherwise the VIN is matched as a prefix. A blank VIN never matches, because
                    // the check below requires it to be non-blank.
                    newtblTrcu = new DataView(dtTrucks, "TrVIN LIKE '" + escapeQuotesSafety(vinu) + "%'", "", DataViewRowState.CurrentRows).ToTable();
                    if (newtblTrcu.Rows.Count > 0 && !string.IsNullOrWhiteSpace(vinu))
                    {
                        // Stored plate and state lose dashes and spaces before being compared with
                        // the ELD values. A match on state, or on plate number, is accepted only
                        // when the stored plate is non-blank.
                        var newtbltrcs = newtblTrcu.AsEnumerable().Select(dro => new
                        {
                            dro,
                            truckPlate = dro["TrRegistration"].ToString().Replace("-", "").Replace(" ", "").ToUpper().Trim()
                        }).Select(a => new
                        {
                            a,
                            truckPlateState = a.dro["TrStateReg"].ToString().Replace("-", "").Replace(" ", "").ToUpper().Trim()
                        }).Where(a => (a.truckPlateState == plate_stateu && !string.IsNullOrWhiteSpace(a.a.truckPlate))
                        || (a.a.truckPlate == plate_numberu && !string.IsNullOrWhiteSpace(a.a.truckPlate))).Select(a => a.a.dro).ToList();
                        if (newtbltrcs.Count() < 1)
                        {
                            continue;
                        }
                        row_newtbltrc = newtbltrcs[0];
                    } 
                }
                // When the VIN search finds nothing, or the VIN is blank, no truck is picked and
                // no update is built.
                if (row_newtbltrc != null)
                {
                    string trucNums = row_newtbltrc["TrNumber"].ToString();
                    // Writes both ELD ids and the provider literal. It also overwrites the stored
                    // plate number and state with the ELD values.
                    string sql = "UPDATE tblTrucks SET ELD_ID = '" + escapeQuotesSafety(truck_eld_idu) + "', ELD_TruckID_Number = '" + escapeQuotesSafety(idu) + "'" +
                   ",ELD_Provider = 'KeepTruckin' " + 
                   ",TrRegistration = '" + escapeQuotesSafety(plate_numberu) + "', TrStateReg = '" + escapeQuotesSafety(plate_stateu) + "'" +
                   " WHERE TrMC = '" + escapeQuotesSafety(Convert.ToString(frmELNEBEX._MC)) + "' AND TrNumber = '" + escapeQuotesSafety(trucNums) + "'";
                    groupSQL.Add(sql);
                }
            }
            if (groupSQL.Count > 0)
            {
                // One batch of updates, followed by getTablesFromDB for Trucks, only when at least
                // one truck matched.
                updateData.updateQRY(string.Join(";", groupSQL.ToArray()));
                getData.getTablesFromDB("Trucks");
            }
        }

    }
}
