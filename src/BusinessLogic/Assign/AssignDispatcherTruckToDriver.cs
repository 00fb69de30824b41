using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.Assign
{
    /// <summary>
    /// The truck, dispatcher and fees a driver is set up with: tblDrivers.TruckID,
    /// tblDrivers.DispatcherNumber and tblDrivers.DispatchPercent (the carrier's fee to the
    /// driver), and the dispatcher's own tblStaff.sStaffPayPercent. Fees are fractions, 0.1 = 10 %.
    /// </summary>
    public class AssignDispatcherTruckToDriver
    {
        /// <summary>
        /// When on, a driver chosen for a load brings in the assigned truck and carrier fee.
        /// </summary>
        public static bool enforceAutoAssign = false;
        /// <summary>
        /// When on as well, the assigned dispatcher and dispatcher fee come in too.
        /// </summary>
        public static bool enforceAutoAssignDispatcher = false;

        public string driver_Number { get; private set; }
        public string truck_Number { get; private set; }
        public string dispatcher_Number { get; private set; }
        public double driver_Percent_Fee { get; private set; }
        public double dispatcher_Percent_Fee { get; private set; }

        public AssignDispatcherTruckToDriver(string driverNo)
        {
            driver_Number = driverNo;
            DataTable dt = table("SELECT d.TruckID, d.DispatcherNumber, d.DispatchPercent, s.sStaffPayPercent FROM tblDrivers d " +
                "LEFT JOIN tblStaff s ON s.MC_Number = d.MC_Number AND s.sStaffNumber = d.DispatcherNumber " +
                "WHERE d.MC_Number = @MC AND d.DriverNumber = @Driver LIMIT 1", "@Driver", driverNo);
            if (dt.Rows.Count < 1)
            {
                return;
            }
            truck_Number = dt.Rows[0]["TruckID"].ToString();
            dispatcher_Number = dt.Rows[0]["DispatcherNumber"].ToString();
            double.TryParse(dt.Rows[0]["DispatchPercent"].ToString(), out double driverFee);
            double.TryParse(dt.Rows[0]["sStaffPayPercent"].ToString(), out double dispatcherFee);
            driver_Percent_Fee = driverFee;
            dispatcher_Percent_Fee = dispatcherFee;
        }

        /// <summary>
        /// Links a truck and a dispatcher to an active driver of the current MC. A blank truck or
        /// dispatcher clears that link. The truck and dispatcher must exist and must not have a
        /// past last date. Returns "" when saved, else the reason.
        /// </summary>
        public static string assign(string driverNo, string truckNo, string dispatcherNo)
        {
            truckNo = (truckNo ?? "").Trim();
            dispatcherNo = (dispatcherNo ?? "").Trim();
            DataTable driver = table("SELECT EndDate FROM tblDrivers WHERE MC_Number = @MC AND DriverNumber = @No", "@No", driverNo);
            if (driver.Rows.Count < 1)
                return "Driver# " + driverNo + " was not found";
            if (isPast(driver.Rows[0]["EndDate"].ToString()))
                return "Driver# " + driverNo + " is not active";
            if (truckNo != "")
            {
                DataTable truck = table("SELECT TrEndDate FROM tblTrucks WHERE TrMC = @MC AND TrNumber = @No", "@No", truckNo);
                if (truck.Rows.Count < 1)
                    return "Truck# " + truckNo + " was not found";
                if (isPast(truck.Rows[0]["TrEndDate"].ToString()))
                    return "Truck# " + truckNo + " is not active";
            }
            if (dispatcherNo != "")
            {
                DataTable staff = table("SELECT sEndDate FROM tblStaff WHERE MC_Number = @MC AND sStaffNumber = @No", "@No", dispatcherNo);
                if (staff.Rows.Count < 1)
                    return "Dispatcher# " + dispatcherNo + " was not found";
                if (isPast(staff.Rows[0]["sEndDate"].ToString()))
                    return "Dispatcher# " + dispatcherNo + " is not active";
            }
            using (var cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            using (var cmd = new MySqlCommand("UPDATE tblDrivers SET TruckID = @Truck, DispatcherNumber = @Dispatcher WHERE MC_Number = @MC AND DriverNumber = @Driver", cn))
            {
                cmd.Parameters.AddWithValue("@Truck", truckNo == "" ? null : truckNo);
                cmd.Parameters.AddWithValue("@Dispatcher", dispatcherNo == "" ? null : dispatcherNo);
                cmd.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                cmd.Parameters.AddWithValue("@Driver", driverNo);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            return "";
        }

        /// <summary>
        /// A last date that reads as a date before today. Blank or unreadable means none.
        /// </summary>
        private static bool isPast(string lastDate)
        {
            return DateTime.TryParse(lastDate, out DateTime d) && d.Year > 1900 && d.Date < DateTime.Today;
        }

        /// <summary>
        /// Runs a query for the current MC (@MC) with one more named value.
        /// </summary>
        private static DataTable table(string sql, string name, string value)
        {
            DataTable dt = new DataTable();
            using (var adapt = new MySqlDataAdapter(sql, ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                adapt.SelectCommand.Parameters.AddWithValue(name, value ?? "");
                adapt.Fill(dt);
            }
            return dt;
        }
    }
}
