using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using Dapper;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.emails;

namespace SyneRex.DataAccess
{
    /// <summary>
    /// Reads from the database. The carrier's working tables (loads, drivers, trucks...) are held
    /// in a cache by name; the login fills it from several threads at once, so it is a
    /// concurrent dictionary. Each cached table belongs to the carrier in frmELNEBEX._MC at the
    /// time it was read.
    /// </summary>
    public partial class getData
    {
        private static readonly ConcurrentDictionary<string, DataTable> tablesHeld = new ConcurrentDictionary<string, DataTable>();

        /// <summary>
        /// Runs a query with its parameters and returns its rows. A failed query comes back as an
        /// empty table and the error is reported.
        /// </summary>
        public static DataTable get_dt(string qry_, params MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter(qry_, Helper.ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddRange(parameters);
                try
                {
                    adapt.Fill(dt);
                }
                catch (Exception e)
                {
                    reportError(qry_, e.Message);
                }
            }

            return dt;
        }

        /// <summary>
        /// Runs one or more queries separated by ';' and returns one table per query, in order.
        /// </summary>
        public static DataSet get_DataSet(string qry_)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter adapt = new MySqlDataAdapter(qry_, Helper.ConnectionString))
            {
                try
                {
                    adapt.Fill(ds);
                }
                catch (Exception e)
                {
                    reportError(qry_, e.Message);
                }
            }

            return ds;
        }

        /// <summary>
        /// Appends the failed SQL and its message to a text file in the temp folder.
        /// </summary>
        public static void reportError(string qry_, string errorMessage)
        {
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "SyneRex_sql_errors.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + errorMessage + " | " + qry_ + Environment.NewLine);
            }
            catch
            {
            }
        }

        #region table cache
        /// <summary>
        /// The query behind each cached table, for the current carrier. numberX is how many of the
        /// carrier's latest loads the "Loads" table (and its documents) holds.
        /// </summary>
        public static Dictionary<string, string> xmlTableQueryDictionary(string numberX = "1500")
        {
            string mc = MySqlHelper.EscapeString(frmELNEBEX._MC ?? "");
            int latest;
            if (!int.TryParse(numberX, out latest) || latest < 1)
                latest = 1500;
            string latestLoads = "SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + mc + "' ORDER BY LoadDate DESC, LoadID DESC LIMIT " + latest;

            return new Dictionary<string, string>()
            {
                { "Loads", "SELECT " + Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadThisCo = '" + mc + "' ORDER BY LoadDate DESC, LoadID DESC LIMIT " + latest },
                { "Loads_All", "SELECT " + Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadThisCo = '" + mc + "' ORDER BY LoadDate DESC, LoadID DESC" },
                { "Load_Documents", "SELECT d.* FROM tblTestDocs d INNER JOIN (" + latestLoads + ") l ON l.LoadNumber = d.LoadNumber WHERE d.Doc_MC = '" + mc + "' ORDER BY d.Doc_ID DESC" },
                { "Load_Documents_All", "SELECT * FROM tblTestDocs WHERE Doc_MC = '" + mc + "' AND LoadNumber IS NOT NULL AND LoadNumber <> '' ORDER BY Doc_ID DESC" },
                { "Safety_Documents_All", "SELECT * FROM tblTestDocs WHERE Doc_MC = '" + mc + "' ORDER BY Doc_ID DESC" },
                { "Factor", "SELECT * FROM tblConfiguredFactoringCo ORDER BY FName ASC" },
                { "Dispatchers", "SELECT * FROM tblStaff WHERE MC_Number = '" + mc + "'" },
                { "Brokers", "SELECT * FROM tblBrokers ORDER BY BrName ASC" },
                { "Drivers", "SELECT * FROM tblDrivers WHERE MC_Number = '" + mc + "'" },
                { "Owners", "SELECT * FROM tblOwners WHERE MC_Number = '" + mc + "'" },
                { "Trucks", "SELECT * FROM tblTrucks WHERE TrMC = '" + mc + "'" },
                { "Trailers", "SELECT * FROM tblTrailers WHERE TrailMC = '" + mc + "'" },
                { "TruckMaintenance", "SELECT * FROM tblTruckMaintenance WHERE MC_Number = '" + mc + "'" },
                { "ListItems", "SELECT * FROM tblListItems" },
                { "Company", "SELECT * FROM tblThisCo WHERE MC_Number = '" + mc + "'" },
            };
        }

        /// <summary>
        /// Returns the query for the named table. With returnSQL_only "Yes" nothing else happens;
        /// otherwise dtx, or the query's rows when dtx is null, becomes the cached table.
        /// </summary>
        public static string getTablesFromDB(string dataTableName, DataTable dtx = null, string returnSQL_only = "")
        {
            string sql;
            xmlTableQueryDictionary().TryGetValue(dataTableName, out sql);
            if (returnSQL_only == "Yes")
                return sql;

            DataTable dt = dtx;
            if (dt == null)
                dt = sql == null ? new DataTable() : get_dt(sql);
            dt.TableName = dataTableName;
            tablesHeld[dataTableName] = dt;
            return sql;
        }

        /// <summary>
        /// The cached table of that name; a table not read yet is read first.
        /// </summary>
        public static DataTable getTableData(string dataTableName)
        {
            DataTable dt;
            if (!tablesHeld.TryGetValue(dataTableName, out dt) || dt == null)
            {
                getTablesFromDB(dataTableName);
                tablesHeld.TryGetValue(dataTableName, out dt);
            }
            return dt;
        }
        #endregion

        /// <summary>
        /// One column per public property of T (nullable types by their underlying type), one row
        /// per item. A null list gives an empty table with the columns.
        /// </summary>
        public static DataTable CreateDataTable<T>(IEnumerable<T> list)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable dt = new DataTable(typeof(T).Name);
            foreach (PropertyDescriptor prop in props)
                dt.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            if (list != null)
            {
                foreach (T item in list)
                {
                    DataRow row = dt.NewRow();
                    foreach (PropertyDescriptor prop in props)
                        row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }

        /// <summary>
        /// Load numbers of the carrier's live loads that share broker, load date and amount with
        /// another live load under a different number.
        /// </summary>
        public static List<string> duplicatePossible()
        {
            DataTable dt = get_dt("SELECT DISTINCT a.LoadNumber FROM tblLoads1 a INNER JOIN tblLoads1 b ON b.LoadThisCo = a.LoadThisCo" +
                " AND b.LoadBroker = a.LoadBroker AND b.LoadDate = a.LoadDate AND b.LoadAmount = a.LoadAmount AND b.LoadNumber <> a.LoadNumber AND b.Cancelled IS NULL" +
                " WHERE a.LoadThisCo = @MC AND a.Cancelled IS NULL", new MySqlParameter("@MC", frmELNEBEX._MC ?? ""));
            return dt.AsEnumerable().Select(dr => dr["LoadNumber"].ToString()).ToList();
        }

        /// <summary>
        /// The carrier's latest loads (see xmlTableQueryDictionary), read fresh.
        /// </summary>
        public static DataTable get_loads_table(string numberX)
        {
            string sql;
            xmlTableQueryDictionary(numberX).TryGetValue("Loads", out sql);
            return get_dt(sql);
        }

        /// <summary>
        /// Rereads the driver and truck tables when a driver is chosen, so that the truck and
        /// dispatcher assignments read next are current. With the App Settings switch on, a driver
        /// whose loads used more than one truck gets frmDriverMultipleTrucks to pick from.
        /// </summary>
        public static void checkTrucksDataAssociatedWithDriver(string driverNumber)
        {
            if (string.IsNullOrWhiteSpace(driverNumber))
                return;
            getTablesFromDB("Drivers");
            getTablesFromDB("Trucks");
            if (UI.frmDriverMultipleTrucks.displayDriverMultipleTrucks && getTableData("Loads").Select("LoadDriver1 = '" + driverNumber.Replace("'", "''") + "' AND Cancelled IS NULL")
                .Select(r => r["LoadTruck"].ToString()).Where(t => t != "").Distinct().Count() > 1)
            {
                UI.frmDriverMultipleTrucks.driverNumber = driverNumber;
                new UI.frmDriverMultipleTrucks().Show();
            }
        }

        /// <summary>
        /// The driver's notes marked for print (forPrint set), newest first.
        /// </summary>
        public static DataTable getDriverSettlementNotesToPrint(string driverNumber)
        {
            return get_dt("SELECT * FROM tblNotes WHERE MC_Number = @MC AND Other_ID = @Other_ID AND forPrint IS NOT NULL ORDER BY dateSubmitted DESC",
                new MySqlParameter("@MC", frmELNEBEX._MC ?? ""), new MySqlParameter("@Other_ID", driverNumber ?? ""));
        }

        #region load
        /// <summary>
        /// The load with its stops, documents, notes, adjustments, IFTA miles and stop check-ins.
        /// </summary>
        public static Load_Data load_Data(string loadNumber, string mc_)
        {
            var ld = new Load_Data();
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    var p = new { LoadNumber = loadNumber, MC = mc_ };
                    ld.Load_All = rowsTo<Load_Data.Load>(conn, "SELECT " + Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadNumber = @LoadNumber AND LoadThisCo = @MC", p);
                    ld.Stop_All = rowsTo<Load_Data.Stop>(conn, "SELECT * FROM tblStops WHERE Load_Number = @LoadNumber AND MC_Number = @MC ORDER BY Stop_Number", p);
                    ld.Documents_All = rowsTo<Load_Data.Documents>(conn, "SELECT * FROM tblTestDocs WHERE LoadNumber = @LoadNumber AND Doc_MC = @MC ORDER BY Doc_ID", p);
                    ld.Notes_All = rowsTo<Load_Data.Notes>(conn, "SELECT * FROM tblNotes WHERE LoadNumber = @LoadNumber AND MC_Number = @MC ORDER BY NoteID", p);
                    ld.Adjustments_All = rowsTo<Load_Data.Adjustments>(conn, "SELECT * FROM tblIncomeAdjustments WHERE LoadNumber = @LoadNumber AND MC_Number = @MC", p);
                    ld.IFTA_All = rowsTo<Load_Data.IFTA>(conn, "SELECT * FROM tblIFTA WHERE LoadNumber = @LoadNumber AND MC_Number = @MC", p);
                    ld.Accepts_All = rowsTo<Load_Data.Accepts>(conn, "SELECT * FROM tblAcceptPickUpDelivery WHERE LoadNumber = @LoadNumber AND MC_Number = @MC", p);
                    // A load with 12 stops or fewer keeps them in its own Stop1..Stop12 columns.
                    if (ld.Stop_All.Count == 0 && ld.Load_All.Count > 0)
                    {
                        var t = typeof(Load_Data.Load);
                        for (int i = 1; i < 13; i++)
                        {
                            var address = (string)t.GetProperty("Stop" + i).GetValue(ld.Load_All[0]);
                            if (!string.IsNullOrWhiteSpace(address))
                                ld.Stop_All.Add(new Load_Data.Stop { Stop_Number = ld.Stop_All.Count + 1, Stop_Address = address, Stop_Date = (string)t.GetProperty("Stop" + i + "_Date").GetValue(ld.Load_All[0]), Stop_Time = (string)t.GetProperty("Stop" + i + "_Time").GetValue(ld.Load_All[0]), Load_Number = loadNumber, MC_Number = mc_ });
                        }
                    }
                    foreach (var l in ld.Load_All)
                        l.Stop_All = ld.Stop_All;
                }
                catch (Exception ex)
                {
                    reportError("load_Data " + loadNumber, ex.Message);
                }
            }
            ld.loadFound = ld.Load_All.Count > 0;
            return ld;
        }

        public static Load_Data get_load_data(string loadNumber)
        {
            return load_Data(loadNumber, frmELNEBEX._MC);
        }

        /// <summary>
        /// The driver's live loads (first or second driver) dated or ending in the period, oldest
        /// first; a truck number keeps that truck's loads only.
        /// </summary>
        public static List<Load_Data.Load> getLoads_List(string startDate, string endDate, string driverNumber, string truckNumber = "")
        {
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    return rowsTo<Load_Data.Load>(conn, "SELECT " + Helper.masterSelectLoad + " FROM tblLoads1 WHERE LoadThisCo = @MC AND (LoadDriver1 = @Driver OR LoadDriver2 = @Driver)" +
                        " AND (@Truck = '' OR LoadTruck = @Truck) AND Cancelled IS NULL AND (LoadDate BETWEEN @Start AND @End OR LoadLastStopDate BETWEEN @Start AND @End) ORDER BY LoadDate, LoadID",
                        new { MC = frmELNEBEX._MC, Driver = driverNumber, Truck = truckNumber ?? "", Start = DateTime.Parse(startDate).ToString("yyyy-MM-dd"), End = DateTime.Parse(endDate).ToString("yyyy-MM-dd") });
                }
                catch (Exception ex)
                {
                    reportError("getLoads_List " + driverNumber, ex.Message);
                    return new List<Load_Data.Load>();
                }
            }
        }

        /// <summary>
        /// The driver's expenses dated in the period, oldest first; a truck number keeps that
        /// truck's expenses only.
        /// </summary>
        public static List<BusinessLogic.classes.ExpenseForm> getExpenses_List(string startDate, string endDate, string driverNumber, string truckNumber = "")
        {
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    return rowsTo<BusinessLogic.classes.ExpenseForm>(conn, "SELECT * FROM tblExpenseForm WHERE MC_Number = @MC AND DriverID = @Driver AND (@Truck = '' OR TruckNumber = @Truck)" +
                        " AND dExpenseDate BETWEEN @Start AND @End ORDER BY dExpenseDate, EntryID",
                        new { MC = frmELNEBEX._MC, Driver = driverNumber, Truck = truckNumber ?? "", Start = DateTime.Parse(startDate).ToString("yyyy-MM-dd"), End = DateTime.Parse(endDate).ToString("yyyy-MM-dd") });
                }
                catch (Exception ex)
                {
                    reportError("getExpenses_List " + driverNumber, ex.Message);
                    return new List<BusinessLogic.classes.ExpenseForm>();
                }
            }
        }

        /// <summary>
        /// The first table of the web page at url, a column per cell. With firstRowIsHeader the
        /// first row names the columns; otherwise they are Column1, Column2... and heading rows
        /// are left out. A cell holding a link gives the link's address.
        /// </summary>
        public static DataTable getHTMLToTable(string url, bool firstRowIsHeader)
        {
            DataTable dt = new DataTable();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(SyneRex.Stubs.OutsidePages.Fetch(url));
            HtmlAgilityPack.HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("(//table)[1]//tr");
            if (rows == null)
                return dt;
            bool first = true;
            foreach (HtmlAgilityPack.HtmlNode tr in rows)
            {
                List<HtmlAgilityPack.HtmlNode> cells = tr.Elements("td").Concat(tr.Elements("th")).OrderBy(c => c.StreamPosition).ToList();
                bool heading = tr.Elements("td").Count() == 0;
                if (first && firstRowIsHeader)
                {
                    foreach (HtmlAgilityPack.HtmlNode c in cells)
                        dt.Columns.Add(System.Net.WebUtility.HtmlDecode(c.InnerText.Trim()));
                    first = false;
                    continue;
                }
                first = false;
                if (heading)
                    continue;
                while (dt.Columns.Count < cells.Count)
                    dt.Columns.Add("Column" + (dt.Columns.Count + 1));
                DataRow dr = dt.NewRow();
                for (int i = 0; i < cells.Count; i++)
                {
                    HtmlAgilityPack.HtmlNode a = cells[i].SelectSingleNode(".//a[@href]");
                    dr[i] = a != null ? a.GetAttributeValue("href", "") : System.Net.WebUtility.HtmlDecode(cells[i].InnerText.Trim());
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Copies each row into a new T by column name. Dates become "yyyy-MM-dd" (with the time
        /// when it is not midnight) so that they can be written back as they are.
        /// </summary>
        private static List<T> rowsTo<T>(MySqlConnection conn, string sql, object param) where T : new()
        {
            var list = new List<T>();
            var props = typeof(T).GetProperties().Where(pp => pp.CanWrite).ToDictionary(pp => pp.Name, StringComparer.OrdinalIgnoreCase);
            foreach (IDictionary<string, object> row in conn.Query(sql, param))
            {
                var item = new T();
                foreach (var col in row)
                {
                    System.Reflection.PropertyInfo pi;
                    if (col.Value == null || col.Value is DBNull || !props.TryGetValue(col.Key, out pi))
                        continue;
                    object v = col.Value;
                    if (pi.PropertyType == typeof(string))
                    {
                        if (v is DateTime)
                            v = ((DateTime)v).TimeOfDay == TimeSpan.Zero ? ((DateTime)v).ToString("yyyy-MM-dd") : ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
                        else if (v is TimeSpan)
                            v = ((TimeSpan)v).ToString(@"hh\:mm\:ss");
                        else
                            v = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                        v = Convert.ChangeType(v, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
                    pi.SetValue(item, v);
                }
                list.Add(item);
            }
            return list;
        }
        #endregion

        #region carrier
        /// <summary>
        /// The current carrier's tblThisCo row with the names the company class reads.
        /// </summary>
        public static DataTable getCarrierInfo()
        {
            string sql = "SELECT *, CoName AS CompanyName, CoAddress AS CompanyAddress, CoCity AS CompanyCity, CoState AS CompanyState, CoZip AS CompanyZip," +
                " CoTelephone AS CompanyPhone, CoEmail AS CompanyEmail, CoContactName AS OfficerName, CoContactTitle AS OfficerTitle," +
                " CoEIN AS CompanyEIN, CoDOT AS CompanyDOT FROM tblThisCo WHERE MC_Number = @MC LIMIT 1";
            return get_dt(sql, new MySqlParameter("@MC", frmELNEBEX._MC ?? ""));
        }

        public static List<emailClass> companyEmailList()
        {
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    return conn.Query<emailClass>("SELECT * FROM tblThisCoEmail WHERE MC_Number = @MC", new { MC = frmELNEBEX._MC ?? "" }).ToList();
                }
                catch (Exception e)
                {
                    reportError("SELECT * FROM tblThisCoEmail", e.Message);
                    return new List<emailClass>();
                }
            }
        }
        #endregion

        #region driver loads and expenses
        /// <summary>
        /// Every load and every expense of the carrier's drivers, settled or not, with the drivers
        /// (DriverInfo starts with the driver number), for the all-loads-and-expenses window.
        /// Tables: Loads, ExpensesAll (newest first), Drivers.
        /// </summary>
        public static DataSet getDriverSettlementExpenses()
        {
            DataSet ds = new DataSet();
            string lastStop = "COALESCE(NULLIF(Stop12,''),NULLIF(Stop11,''),NULLIF(Stop10,''),NULLIF(Stop9,''),NULLIF(Stop8,''),NULLIF(Stop7,''),NULLIF(Stop6,''),NULLIF(Stop5,''),NULLIF(Stop4,''),NULLIF(Stop3,''),NULLIF(Stop2,''))";
            string[][] tables = new[]
            {
                new[] { "Loads", "SELECT LoadID,IF(Cancelled IS NULL OR Cancelled = '',IF(LoadDriver1SettleAddress IS NULL OR LoadDriver1SettleAddress = '','Pending','Settled'),'Cancelled') AS Status," +
                    "LoadDate AS Date,LoadNumber,IFNULL(LoadAmount,0) AS LoadAmount,LoadDispatcher AS Dispatcher,LoadBroker AS Broker,LoadDriver1 AS Driver,LoadTruck AS Truck,LoadTrailer AS Trailer," +
                    "IF(LoadDriver1SettleAddress IS NULL OR LoadDriver1SettleAddress = '','',IFNULL(DATE_FORMAT(LoadDriver1SettleDate,'%m/%d/%Y'),'Settled')) AS DriverSettled," +
                    "IF(LoadDispatcherSettleAddress IS NULL OR LoadDispatcherSettleAddress = '','',IFNULL(DATE_FORMAT(LoadDispatcherSettleDate,'%m/%d/%Y'),'Settled')) AS DispatcherSettled," +
                    "CONCAT_WS('  -  ',Stop1," + lastStop + ") AS From_To,Cancelled FROM tblLoads1 WHERE LoadThisCo = @MC ORDER BY LoadDate DESC" },
                new[] { "ExpensesAll", "SELECT EntryID,DriverID,IF(SettleDocNameString IS NULL OR SettleDocNameString = '','Pending','Settled') AS Status,dExpenseDate,TruckNumber,dSelectExpenseType,dExpenseFor," +
                    "IFNULL(dExpenseAmount,0) AS dExpenseAmount,IFNULL(dExpenseAmountRefundable,0) AS dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber,SettleDate,SettleDocNameString,dReconciled " +
                    "FROM tblExpenseForm WHERE MC_Number = @MC ORDER BY dExpenseDate DESC, EntryID DESC" },
                new[] { "Drivers", "SELECT DriverNumber,CONCAT_WS(' - ',DriverNumber,IFNULL(NULLIF(FullName,''),CONCAT_WS(' ',FirstName,LastName))) AS DriverInfo,FullName,EndDate,CellPhone,EmailAddress " +
                    "FROM tblDrivers WHERE MC_Number = @MC ORDER BY DriverNumber" },
            };
            foreach (string[] t in tables)
            {
                DataTable dt = get_dt(t[1], new MySqlParameter("@MC", frmELNEBEX._MC ?? ""));
                dt.TableName = t[0];
                ds.Tables.Add(dt);
            }
            return ds;
        }
        #endregion
    }
}
