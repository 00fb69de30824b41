/*
 * Builds dashboard figures for one company value (MC) from tblLoads1 and from query strings held
 * on SyneRex.DataAccess.Helper, then draws LiveCharts line charts on WinForms charts. The two
 * query methods join several SELECT statements with semicolons, send them as one batch through
 * getData, and pick the result tables out by position or by a marker column. The two chart methods
 * clear the chart's series and then build one LineSeries per activity or per year. They add new X
 * and Y axes to the existing axis collections without clearing them. Each returns the string
 * "Done" once the chart is set.
 */
using SyneRex.DataAccess;
using LiveCharts.Wpf;
using MaterialSkin.Controls;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.Reports
{
    public class generalNotices
    {
        /// <summary>
        /// Pairs a double total with an int count.
        /// </summary>
        public class _values
        {
            public double value { get; set; }
            public int valueCount { get; set; }

        }

        /// <summary>
        /// A null value is returned as null; any other value goes through MySqlHelper.EscapeString,
        /// which escapes quote and backslash characters before the value is placed inside the
        /// single-quoted SQL literals built below.
        /// </summary>
        private static string escapeValue(string value)
        {
            return value == null ? value : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Gathers the ready-to-invoice, ready-to-factor, BOL-pending and confirmation-pending
        /// totals, the invoice-age table and a per-day pickup table for one company value, and
        /// returns them in a generalNoticesData object.
        /// </summary>
        public static SyneRex.BusinessLogic.Reports.generalNotices.generalNoticesData get_the_ready_reports(string MC)
        {
            MC = escapeValue(MC);
            SyneRex.BusinessLogic.Reports.generalNotices.generalNoticesData a = new SyneRex.BusinessLogic.Reports.generalNotices.generalNoticesData();
            // BETWEEN is inclusive, so the window runs from 45 days before today to 7 days after,
            // which is 53 calendar days. The result has one row per LoadDate that has loads.
            string str = "SELECT SUM(LoadAmount) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadDate FROM tblLoads1  WHERE LoadThisCo = '" + MC + "' AND LoadDate BETWEEN DATE_ADD(CURDATE(), INTERVAL -45 DAY) AND DATE_ADD(CURDATE(), INTERVAL 7 DAY) GROUP BY LoadDate";
            // The order of the statements in this batch sets the table indexes read below: 0
            // invoice, 1 factor, 2 BOL, 3 confirmation, 4 invoice age, 5 pickups.
            DataSet dataSet = getData.get_DataSet(SyneRex.DataAccess.Helper.readyToInvoice + ";" + SyneRex.DataAccess.Helper.readyToFactor + ";" + SyneRex.DataAccess.Helper.bolPending + ";" + SyneRex.DataAccess.Helper.confirmationPending + ";" + SyneRex.DataAccess.Helper.invoiceAge + ";" + str);
            // Each block checks both the table count and the row count, so a missing or empty
            // result leaves that amount and count at their default of 0. Only the first row's
            // InvAmount and InvCount are read.
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                a.readyToInvoiceAmount = Convert.ToDouble(dataSet.Tables[0].Rows[0]["InvAmount"].ToString());
                a.readyToInvoiceCount = Convert.ToInt32(dataSet.Tables[0].Rows[0]["InvCount"].ToString());
            }
            if (dataSet.Tables.Count > 1 && dataSet.Tables[1].Rows.Count > 0)
            {
                a.readyToFactorAmount = Convert.ToDouble(dataSet.Tables[1].Rows[0]["InvAmount"].ToString());
                a.readyToFactorCount = Convert.ToInt32(dataSet.Tables[1].Rows[0]["InvCount"].ToString());
            }
            if (dataSet.Tables.Count > 2 && dataSet.Tables[2].Rows.Count > 0)
            {
                a.readyForBOLAmount = Convert.ToDouble(dataSet.Tables[2].Rows[0]["InvAmount"].ToString());
                a.readyForBOLCount = Convert.ToInt32(dataSet.Tables[2].Rows[0]["InvCount"].ToString());
            }
            if (dataSet.Tables.Count > 3 && dataSet.Tables[3].Rows.Count > 0)
            {
                a.readyForConfirmationAmount = Convert.ToDouble(dataSet.Tables[3].Rows[0]["InvAmount"].ToString());
                a.readyForConfirmationCount = Convert.ToInt32(dataSet.Tables[3].Rows[0]["InvCount"].ToString());
            }
            // The last two tables are kept whole. If a table is missing or empty, its property
            // stays null.
            if (dataSet.Tables.Count > 4 && dataSet.Tables[4].Rows.Count > 0)
                a.invoiceAges = dataSet.Tables[4];
            if (dataSet.Tables.Count > 5 && dataSet.Tables[5].Rows.Count > 0)
                a.pickUps = dataSet.Tables[5];
            // Sets the static loadsReadyToInvoice string on frmELNEBEX to "Yes" when the
            // ready-to-invoice amount is non-zero, and to "" otherwise. Any exception from this
            // assignment is swallowed, so the data object is still returned.
            try
            {
                SyneRex.frmELNEBEX.loadsReadyToInvoice = a.readyToInvoiceAmount != 0.0 ? "Yes" : "";
            }
            catch
            {
            }
            return a;
        }

        /// <summary>
        /// Returns two tables for the dashboard. The first holds per-day amounts and counts for six
        /// activities, and the second holds invoice totals grouped by age in days. The date window
        /// is relative to today.
        /// </summary>
        public static List<DataTable> getDashBoardNotices(string MC, int daysBeforeToday = -14, int daysAfterToday = 7)
        {
            MC = escapeValue(MC);
            List<DataTable> a = new List<DataTable>();
            // With the defaults of -14 and 7, each activity query covers 22 inclusive days, from
            // 14 days before today to 7 days after. Each query returns one row per date and tags
            // it with a literal Activity name.
            string pickUpSql = "SELECT 'PickUp' AS Activity, SUM(LoadAmount) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadDate ORDER BY LoadDate ASC";
            string deliverySql = "SELECT 'Delivery' AS Activity,SUM(LoadAmount) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadLastStopDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadLastStopDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadLastStopDate ORDER BY LoadLastStopDate ASC";
            // The invoiced, factored and receipt sums are wrapped in IFNULL, so a date whose
            // amounts are all NULL reports 0. The pickup and delivery sums are not wrapped.
            string invoicedSql = "SELECT 'Invoiced' AS Activity,IFNULL(SUM(LoadInvoiceAmount),0) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadInvoiceDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadInvoiceDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadInvoiceDate ORDER BY LoadInvoiceDate ASC";
            string factoredSql = "SELECT 'Factored' AS Activity,IFNULL(SUM(LoadFactoredAmount),0) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadFactoredDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadFactoredDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadFactoredDate ORDER BY LoadFactoredDate ASC";
            string factoringReceiptsSql = "SELECT 'FactoringReceipts' AS Activity,IFNULL(SUM(LoadFactoredAmountReceipt),0) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadFactoredAmountReceiptDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadFactoredAmountReceiptDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadFactoredAmountReceiptDate ORDER BY LoadFactoredAmountReceiptDate ASC";
            string brokerReceiptsSql = "SELECT 'BrokerReceipts' AS Activity,IFNULL(SUM(LoadBrokerAmountReceipt),0) AS LoadAmt,COUNT(LoadNumber) AS LoadCount,LoadBrokerAmountReceiptDate AS Date FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadBrokerAmountReceiptDate BETWEEN DATE_ADD(CURDATE(), INTERVAL {daysBeforeToday} DAY) AND DATE_ADD(CURDATE(), INTERVAL {daysAfterToday} DAY) " +
              $"GROUP BY LoadBrokerAmountReceiptDate ORDER BY LoadBrokerAmountReceiptDate ASC";
            // Groups loads that were invoiced after a fixed cutoff date, have a positive invoice
            // amount and have no broker receipt date (NULL or shorter than 4 characters) by the
            // number of days since the invoice date. ORDER BY 3 sorts on DaysInvoice.
            string invoiceAgeSql = $"SELECT SUM(IFNULL(LoadInvoiceAmount,0)) AS FactoredAmount,COUNT(LoadNumber) AS FactoredCount,DATEDIFF(CURDATE(),LoadInvoiceDate) AS DaysInvoice FROM tblLoads1 " +
              $" WHERE LoadThisCo = '{MC}' AND LoadInvoiceDate > '2020-01-01' AND (LENGTH(LoadBrokerAmountReceiptDate) < 4 OR LoadBrokerAmountReceiptDate IS NULL) AND LoadDate > '2020-01-01' AND LoadInvoiceAmount > 0 GROUP BY DATEDIFF(CURDATE(), LoadInvoiceDate) ORDER BY 3 ASC";



            string allSql = pickUpSql + ";" + deliverySql + ";" + invoicedSql + ";" + factoredSql + ";" + factoringReceiptsSql + ";" + brokerReceiptsSql +";" + invoiceAgeSql + ";";
            DataSet dataSet = getData.get_DataSet(allSql);

            DataTable activityDT = new DataTable();
            DataTable ageDT = new DataTable();
            // Tables are classified by their columns rather than by their index. Any table with an
            // Activity column goes into the activity table, and a table with DaysInvoice becomes
            // the age table.
            for(int i= 0; i < dataSet.Tables.Count;i++)
            {
                if(dataSet.Tables[i].Columns.Contains("Activity"))
                {
                    // The first activity table found is used directly. Later ones are merged in,
                    // and Merge matches columns by name. All six activity queries alias the same
                    // four columns (Activity, LoadAmt, LoadCount, Date), so their rows stack into
                    // one table.
                    if (activityDT.Columns.Count < 1)
                        activityDT = dataSet.Tables[i];
                    else
                        activityDT.Merge(dataSet.Tables[i]);

                } else if (dataSet.Tables[i].Columns.Contains("DaysInvoice"))
                {
                    ageDT = dataSet.Tables[i];
                }
            }



            // The list always has two entries in this order. If no matching result was found, an
            // entry is an empty DataTable.
            a.Add(activityDT);
            a.Add(ageDT);
            return a;
        }

        /// <summary>
        /// The result of get_the_ready_reports. The amount and count pairs come from the first four
        /// batch tables, and the two DataTable properties come from tables 4 and 5.
        /// </summary>
        public class generalNoticesData
        {
            public double readyToInvoiceAmount { get; set; }

            public int readyToInvoiceCount { get; set; }

            public double readyToFactorAmount { get; set; }

            public int readyToFactorCount { get; set; }

            public double readyForBOLAmount { get; set; }

            public int readyForBOLCount { get; set; }

            public double readyForConfirmationAmount { get; set; }

            public int readyForConfirmationCount { get; set; }

            /// <summary>
            /// The invoice-age table from Helper.invoiceAge, or null when that result is missing or
            /// empty.
            /// </summary>
            public System.Data.DataTable invoiceAges { get; set; }

            /// <summary>
            /// Per-LoadDate sums and counts for the 53-day window, or null when there are no rows.
            /// </summary>
            public System.Data.DataTable pickUps { get; set; }
        }

        /// <summary>
        /// One revenue total for a year and month, used as input to monthly_revenue.
        /// </summary>
        public class monthlyRevenue
        {
            public int Year { get; set; }

            public int Month { get; set; }

            public double Revenue { get; set; }
        }
        
        /// <summary>
        /// Runs one or more report queries and plots one line per distinct activity value across
        /// every distinct date. The header label gets the report name followed by the date range.
        /// The column-name parameters let queries with other aliases reuse this method.
        /// </summary>
        public static string setupGraphReport(List<string> reportQuery, LiveCharts.WinForms.CartesianChart cartesianChart, List<string> activitiesBeingTracked, Label lblHeader, string reportHeader, string x_axis_header, string y_axis_header, 
            string dateColumn = "Date", string dateFormat = "MM/dd/yyyy", string activityColumn = "Activity", string amountColumn = "LoadAmt", string countColumn = "LoadCount")
        {

            DataTable reportDT = new DataTable();

            // A single query is read with get_dt. Several queries are sent as one batch, and their
            // tables are merged by column name into the first one. This assumes the batch returns
            // at least one table per query.
            if (reportQuery.Count == 1)
            {
                reportDT = getData.get_dt(reportQuery[0]);
            } else
            {
                DataSet reportDS = getData.get_DataSet(string.Join(";", reportQuery));
                for(int i = 0; i < reportQuery.Count; i++)
                {
                    if (i == 0)
                        reportDT = reportDS.Tables[i];
                    else
                        reportDT.Merge(reportDS.Tables[i]);
                }
            }
            cartesianChart.Series.Clear();
            LiveCharts.SeriesCollection seriesCollection1 = new LiveCharts.SeriesCollection();
            // The activitiesBeingTracked parameter is replaced by the distinct activity values
            // found in the data, so the list the caller passed in is neither read nor changed.
            var getActivities = reportDT.AsEnumerable().Select(o => new { _activity = o[activityColumn].ToString() }).Distinct();
            activitiesBeingTracked = getActivities.Select(x => x._activity).ToList();
            // Dates are reduced to distinct strings in dateFormat, in the order their rows appear.
            // These strings become the X-axis labels, and each series gets one value per label.
            var getDates = reportDT.AsEnumerable().Select(o => new { _date = DateTime.Parse(o[dateColumn].ToString()).ToString(dateFormat) }).Distinct().ToList();

            lblHeader.Text = reportHeader ?? "";
            // The range uses the first and last entries of getDates as they appear in row order;
            // the entries are not sorted first.
            if (getDates.Count > 0)
                lblHeader.Text += " " + Convert.ToDateTime(getDates[0]._date).ToString(dateFormat) + " - " + Convert.ToDateTime(getDates[getDates.Count() - 1]._date).ToString(dateFormat);
            foreach (var _activity in getActivities)
            {
                List<double> _getDates = new List<double>();
                for (int i = 0; i < getDates.Count(); i++)
                {
                    string processingDate = Convert.ToDateTime(getDates[i]._date).ToString(dateFormat);
                    double value = 0;
                    // Finds the row for this activity on this date. Any missing date becomes 0, so
                    // every series has the same length. For example, 3 activities over 10 dates
                    // give three series of 10 values each.
                    var getTotals = from o in reportDT.AsEnumerable()
                            where Convert.ToDateTime(o[dateColumn]).ToString(dateFormat).Equals(processingDate)
                            && o[activityColumn].ToString().Equals(_activity._activity)
                            orderby o[dateColumn] ascending
                            select new
                            {
                                loadAmt = Convert.ToDouble(o[amountColumn]),
                                loadDate = Convert.ToDateTime(o[dateColumn]).ToString(dateFormat),
                                loadCount = Convert.ToInt32(o[countColumn])
                            };
                    // SingleOrDefault throws InvalidOperationException if more than one row shares
                    // the same activity and formatted date, for example when merged queries repeat
                    // an activity.
                    if(getTotals.SingleOrDefault() != null)
                    {
                        value = getTotals.SingleOrDefault().loadAmt;
                    }



                    if (activitiesBeingTracked.Contains(_activity._activity))
                    {
                        _getDates.Add(value);
                    }
                }

                if (activitiesBeingTracked.Contains(_activity._activity))
                {
                    LiveCharts.SeriesCollection seriesCollection2 = seriesCollection1;
                    LineSeries lineSeries = new LineSeries();
                    // Titles longer than 25 characters are cut to their first 25 characters, so a
                    // 30-character activity name shows only its first 25.
                    lineSeries.Title = (_activity._activity.ToString().Length > 25 ? _activity._activity.ToString().Substring(0, 25) : _activity._activity.ToString());
                    lineSeries.Values = (LiveCharts.IChartValues)new LiveCharts.ChartValues<double>((IEnumerable<double>)_getDates);
                    lineSeries.PointGeometry = LiveCharts.Wpf.DefaultGeometries.Triangle;
                    lineSeries.PointGeometrySize = 5.0;
                    lineSeries.DataLabels = false;
                    seriesCollection2.Add((LiveCharts.Definitions.Series.ISeriesView)lineSeries);
                }
            }
           
            cartesianChart.Series = seriesCollection1;
            // The axes are appended to AxisX and AxisY without clearing them first.
            cartesianChart.AxisX.Add(new Axis()
            {
                Title = x_axis_header,
                Labels = getDates.Select(d => d._date).ToArray<string>()
            });
            cartesianChart.AxisY.Add(new Axis()
            {
                Title = y_axis_header,
                LabelFormatter = (Func<double, string>)(value => value.ToString("C"))
            });
            cartesianChart.LegendLocation = LiveCharts.LegendLocation.Right;
            return "Done";
        }
   
        /// <summary>
        /// Draws one line per year from monthly revenue rows, with twelve points per line for
        /// January through December. The chart title is set to "Revenue History".
        /// </summary>
        public static string monthly_revenue(List<monthlyRevenue> get_month_rev, LiveCharts.WinForms.CartesianChart cartesianChart, Label lblTitle)
        {
            cartesianChart.Series.Clear();
            LiveCharts.SeriesCollection seriesCollection1 = new LiveCharts.SeriesCollection();
            lblTitle.Text = "Revenue History";
            // Only years after 2010 are plotted. Anonymous types compare by value, so Distinct
            // yields each year once.
            foreach (var year in get_month_rev.Where(o => o.Year > 2010).Select(o => new
            {
                Year = o.Year
            }).Distinct())
                {
                List<double> doubleList = new List<double>();
                // Months with no row get 0.0. For example, a year with rows only for months 1 and
                // 3 yields the values r1, 0, r3 and then nine zeros.
                for (int month = 1; month <= 12; ++month)
                {
                    double revenue = 0.0;
                    var source1 = get_month_rev.Where(o => o.Year.Equals(year.Year) && o.Month.Equals(month)).OrderBy(o => o.Month).Select(o => new
                    {
                        Revenue = o.Revenue
                    });
                    // More than one row for the same year and month makes SingleOrDefault throw.
                    if (source1.SingleOrDefault() != null)
                        revenue = source1.SingleOrDefault().Revenue;
                    doubleList.Add(revenue);
                }
                LiveCharts.SeriesCollection seriesCollection2 = seriesCollection1;
                LineSeries lineSeries = new LineSeries();
                int year1 = year.Year;
                lineSeries.Title = year1.ToString();
                lineSeries.Values = (LiveCharts.IChartValues)new LiveCharts.ChartValues<double>((IEnumerable<double>)doubleList);
                seriesCollection2.Add((LiveCharts.Definitions.Series.ISeriesView)lineSeries);
            }
            cartesianChart.Series = seriesCollection1;
            // The twelve labels line up with the twelve values in each series by index, so index 0
            // is January.
            cartesianChart.AxisX.Add(new Axis()
            {
                Title = "Month",
                Labels = (IList<string>)new string[12]
              {
          "Jan",
          "Feb",
          "Mar",
          "Apr",
          "May",
          "Jun",
          "Jul",
          "Aug",
          "Sep",
          "Oct",
          "Nov",
          "Dec"
              }
            });
            cartesianChart.AxisY.Add(new Axis()
            {
                Title = "Revenue",
                LabelFormatter = (Func<double, string>) (value => value.ToString("C"))
            });
            cartesianChart.LegendLocation = LiveCharts.LegendLocation.Right;
            return "Done";
        }
    }
}
