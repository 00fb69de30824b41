/*
 * Models one freight load and derives from it the stop dates and times, the deadhead origin, the
 * per-state loaded and empty miles, and the pay and profit figures. The constructor fills
 * dt_AllLoads with this company's loads. Reading deadHeadStartStopAddress_toDB searches that table
 * for the same truck's previous load and records that load's number and dispatch percent, which
 * DispatchPercentFraction then prefers. IFTA_Info routes the loaded and empty legs through
 * addressValidater.ALK_Miler and keeps the rows in the static frmELNEBEX.ifta_miles_for_this_load,
 * and the mile, payout and profitability properties are built on those rows. stops must be
 * assigned before any stop-based property is read, because the constructor does not set it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SyneRex.BusinessLogic.address_distance;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.read_documents
{
    public class one_Load
    {
        /// <summary>
        /// Company load history that the deadhead lookup searches; it is either passed to the
        /// constructor or queried there.
        /// </summary>
        DataTable dt_AllLoads;
        DataTable dt_fuelExpenses;
        DataTable dt_drivers;
        public string MC_Number { get; set; }
        public string LoadID { get; set; }
        public string LoadNumber { get; set; }
        public string BrokerName { get; set; }
        public string Dispatcher { get; set; }
        /// <summary>
        /// May hold either a fraction (0.12) or a whole-number percent (12);
        /// DispatchPercentFraction reconciles the two forms.
        /// </summary>
        public double DispatchPercent { get; set; } = .12;
        /// <summary>
        /// Turns the dispatch percent into a fraction: 12 becomes 0.12, while 0.12 stays 0.12. Once
        /// the deadhead lookup has found a previous load, that load's percent replaces
        /// DispatchPercent; for example, 15 becomes 0.15. The result therefore can change after
        /// deadHeadStartStopAddress_toDB or IFTA_Info has been read.
        /// </summary>
        public double DispatchPercentFraction
        {
            get
            {
                double resp = DispatchPercent;
                if (DispatchPercent > 1)
                {
                    resp = DispatchPercent / 100;
                }

                // -1 means no previous load has been found yet.
                if (_last_dispatch_company_percent != -1)
                {
                    if (_last_dispatch_company_percent > 1)
                    {
                        resp = _last_dispatch_company_percent / 100;
                    }
                    else
                    {
                        resp = _last_dispatch_company_percent;
                    }
                }
                return resp;
            }
        }
        public double DispatcherPay { get; set; }
        public string LoadDriver1 { get; set; }
        public string LoadDriver2 { get; set; }
        public string LoadTruck { get; set; }
        public string LoadTrailer { get; set; }
        public double LoadAmount { get; set; }
        public double LoadLumper { get; set; }
        public double LoadDetention { get; set; }
        public double LoadLabor { get; set; }
        public double LoadTONU { get; set; }
        public string LoadOtherTitle { get; set; }
        public double LoadOtherDollars { get; set; }

        /// <summary>
        /// StopDate supplies only the date and StopTime only the time of day, because each is
        /// formatted separately by the _toDB properties.
        /// </summary>
        public class load_stop
        {
            public int StopNumber { get; set; }
            public string StopAddress { get; set; }
            public DateTime StopDate { get; set; }
            public DateTime StopTime { get; set; }
            public string Time_Zone { get; set; }
            public string LatLon { get; set; }
        }
        public List<load_stop> stops { get; set; }
        public List<BusinessLogic.classes.Stops> stops_unlimited { get; set; }
        /// <summary>
        /// Returns the default date when stops is null or empty, because the indexer or null access
        /// throws and the exception is caught.
        /// </summary>
        public DateTime Stop1_Date
        {
            get
            {
                try
                {
                    return stops[0].StopDate;
                }
                catch
                {
                    return new DateTime(2010, 1, 1);
                }
            }
        }
        /// <summary>
        /// Formats the date as four-digit year, month and day separated by hyphens, the shape used
        /// in the deadhead filter.
        /// </summary>
        public string Stop1_Date_toDB
        {
            get
            {
                return Stop1_Date.ToString("yyyy-MM-dd");
            }
        }
        public DateTime Stop1_Time
        {
            get
            {
                try
                {
                    return stops[0].StopTime;
                }
                catch
                {
                    return new DateTime(2010, 1, 1, 0, 0, 0);
                }
            }
        }
        public string LoadLastDelivery { get; set; }
        /// <summary>
        /// Uses the 24-hour clock with seconds, taking only the time of day from StopTime.
        /// </summary>
        public string Stop1_Time_toDB
        {
            get
            {
                return Stop1_Time.ToString("HH:mm:ss");
            }
        }
        /// <summary>
        /// Reads the last element of stops, so a one-stop load gives the same value as Stop1_Date.
        /// It falls back to the same default when there are no stops.
        /// </summary>
        public DateTime LastStopDate
        {
            get
            {
                try
                {
                    return stops[stops.Count - 1].StopDate;
                }
                catch
                {
                    return new DateTime(2010, 1, 1);
                }
            }
        }
        public string LastStopDate_toDB
        {
            get
            {
                return LastStopDate.ToString("yyyy-MM-dd");
            }
        }
        public DateTime LastStopTime
        {
            get
            {
                try
                {
                    return stops[stops.Count - 1].StopTime;
                }
                catch
                {
                    return new DateTime(2010, 1, 1, 0, 0, 0);
                }
            }
        }
        public string LastStopTime_toDB
        {
            get
            {
                return LastStopTime.ToString("HH:mm:ss");
            }
        }
        /// <summary>
        /// Gives an empty string when stops is null or empty.
        /// </summary>
        public string LastStopAddress
        {
            get
            {
                try
                {
                    return stops[stops.Count - 1].StopAddress;
                }
                catch
                {
                    return "";
                }
            }
        }
        public string deadHeadStartStop { get; set; }
        /// <summary>
        /// Set only as a side effect of deadHeadStartStopAddress_toDB; -1 until then.
        /// </summary>
        private double _last_dispatch_company_percent = -1;
        /// <summary>
        /// Finds where the truck started before stop 1. The default is stop 1's own address, so
        /// with no earlier load the empty leg runs from stop 1 to stop 1. This needs at least one
        /// stop, since stops[0] is read before anything else. Every read repeats the search and
        /// rewrites _last_load_number and _last_dispatch_company_percent.
        /// </summary>
        public string deadHeadStartStopAddress_toDB
        {
            get
            {
                string resp = stops[0].StopAddress;
                if (dt_AllLoads != null && !String.IsNullOrWhiteSpace(LoadTruck) && !String.IsNullOrWhiteSpace(LastStopDate_toDB))
                {
                    string filter = "LoadTruck = '" + LoadTruck + "' AND LoadDateTime < '" + LastStopDate_toDB + " " + LastStopTime_toDB + "' AND Cancelled IS NULL";
                    filter = "LoadTruck = '" + LoadTruck + "' AND LoadDateTime < '" + Stop1_Date_toDB + " " + Stop1_Time_toDB + "' AND Cancelled IS NULL";
                    // The filter in effect picks loads of the same truck whose LoadDateTime text
                    // is earlier than stop 1's date and time and that are not cancelled.
                    // LoadDateTime is the "LoadDate LoadTime" column built in the constructor
                    // query. Sorting descending puts the most recent earlier load first.
                    DataRow[] drr_last_load = dt_AllLoads.Select(filter, "LoadDateTime DESC");
                    if (drr_last_load.Count() > 0)
                    {
                        // LoadLastStop is the last non-null stop of that earlier load, taken from
                        // the COALESCE in the constructor query.
                        resp = drr_last_load[0]["LoadLastStop"].ToString();
                        _last_load_number = drr_last_load[0]["LoadNumber"].ToString();

                        // A blank percent on the earlier load falls back to this load's
                        // DispatchPercent. Text that is not a number makes double.Parse throw out
                        // of this getter.
                        _last_dispatch_company_percent = String.IsNullOrWhiteSpace(drr_last_load[0]["LoadDispatchPercent"].ToString()) ? DispatchPercent : double.Parse(drr_last_load[0]["LoadDispatchPercent"].ToString());
                    }
                }
                return resp;
            }
        }
        private string _last_load_number;
        /// <summary>
        /// Null until a read of deadHeadStartStopAddress_toDB has found an earlier load.
        /// </summary>
        public string deadHeadStartStopLoadNumber_toDB
        {
            get
            {
                return _last_load_number;
            }
        }
        /// <summary>
        /// One row per state per leg; emptyOrLoaded is "Loaded" or "Empty", which Loaded_Miles and
        /// Empty_Miles filter on.
        /// </summary>
        public class iftaMiles
        {
            public string LoadNumber { get; set; }
            public string state { get; set; }
            public double miles { get; set; }
            public string emptyOrLoaded { get; set; }
        }

        public List<iftaMiles> IFTA_Info_Calc { get; set; }
        private List<iftaMiles> _IFTA_Info;
        /// <summary>
        /// Per-state miles, with the loaded legs across all stops followed by the empty leg from
        /// the deadhead origin to stop 1. The result is cached in frmELNEBEX.ifta_miles_for_this_load
        /// and keyed by LoadNumber. On a cache hit a value set through this property is returned,
        /// else the cache.
        /// </summary>
        public List<iftaMiles> IFTA_Info
        {
            get
            {
                List<iftaMiles> lst = new List<iftaMiles>();
                // Recomputes when the shared static list is null or empty, or when its first row
                // belongs to another load number. The static list is shared by every one_Load, so
                // working with two loads alternately recomputes on each switch.
                if(frmELNEBEX.ifta_miles_for_this_load == null || frmELNEBEX.ifta_miles_for_this_load.Count < 1 || frmELNEBEX.ifta_miles_for_this_load[0].LoadNumber != LoadNumber)
                {
                    try
                    {
                        // A null stops list throws here, and the catch below leaves lst without
                        // loaded rows.
                        if (stops.Count > 0)
                        {
                            if (stops[0].LatLon != null || stops[0].StopAddress != null)
                            {
                                SyneRex.BusinessLogic.address_distance.addressValidater.ALK_Miles dblloaded = null;
                                // The choice of coordinates or addresses depends only on stop 1.
                                // After that, every stop's LatLon or address is read, and any
                                // exception in this block drops all loaded rows.
                                if (stops[0].LatLon != null)
                                {
                                    dblloaded = addressValidater.ALK_Miler(stops.Select(a => a.LatLon.ToString()).ToList());
                                }
                                else
                                {
                                    dblloaded = addressValidater.ALK_Miler(stops.Select(a => a.StopAddress.ToString()).ToList(), "Yes");
                                }
                                if (dblloaded.StateReportLines != null)
                                {
                                    foreach (SyneRex.BusinessLogic.address_distance.addressValidater.Statereportline rpt_line in dblloaded.StateReportLines)
                                    {
                                        double dblMiles = 0;
                                        // A blank or unparsable Total counts as 0 miles.
                                        double.TryParse(String.IsNullOrWhiteSpace(rpt_line.Total) ? "0" : rpt_line.Total, out dblMiles);
                                        iftaMiles a = new iftaMiles();
                                        a.LoadNumber = LoadNumber;
                                        a.emptyOrLoaded = "Loaded";
                                        a.state = rpt_line.StCntry;
                                        a.miles = dblMiles;
                                        lst.Add(a);
                                    }
                                }
                                else
                                {
                                    // Placeholder row with no state. Loaded_Miles skips rows whose
                                    // state is null, so it adds nothing.
                                    iftaMiles a = new iftaMiles();
                                    a.LoadNumber = LoadNumber;
                                    a.emptyOrLoaded = "Loaded";
                                    a.miles = 0;
                                    lst.Add(a);
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Both reads of deadHeadStartStopAddress_toDB rerun the DataTable search.
                        // An exception from it or from stops[0] is caught, leaving no Empty rows.
                        if (!String.IsNullOrWhiteSpace(deadHeadStartStopAddress_toDB) && !string.IsNullOrWhiteSpace(stops[0].StopAddress))
                        {
                            addressValidater.ALK_Miles dbl_loaded_miles = null;

                            // Two points only: the deadhead origin, then stop 1.
                            dbl_loaded_miles = addressValidater.ALK_Miler(new List<string> { deadHeadStartStopAddress_toDB, stops[0].StopAddress }, "Yes");

                            if (dbl_loaded_miles.StateReportLines != null)
                            {
                                foreach (SyneRex.BusinessLogic.address_distance.addressValidater.Statereportline rpt_line in dbl_loaded_miles.StateReportLines)
                                {
                                    double dblMiles = 0;
                                    double.TryParse(String.IsNullOrWhiteSpace(rpt_line.Total) ? "0" : rpt_line.Total, out dblMiles);
                                    iftaMiles a = new iftaMiles();
                                    a.LoadNumber = LoadNumber;
                                    a.emptyOrLoaded = "Empty";
                                    a.state = rpt_line.StCntry;
                                    a.miles = dblMiles;
                                    lst.Add(a);
                                }
                            }
                            else
                            {
                                // Zero-mile placeholder without a state, skipped by Empty_Miles in
                                // the same way.
                                iftaMiles a = new iftaMiles();
                                a.LoadNumber = LoadNumber;
                                a.emptyOrLoaded = "Empty";
                                a.miles = 0;
                                lst.Add(a);
                            }
                        }
                    }
                    catch
                    {

                    }

                    // Stored even when empty. An empty list fails the Count check, so every later
                    // read recomputes and calls the miler again.
                    frmELNEBEX.ifta_miles_for_this_load = lst;
                }
                else
                {
                    // Reached only when the static list already holds rows for this LoadNumber.
                    lst = _IFTA_Info ?? frmELNEBEX.ifta_miles_for_this_load;
                }
                return lst;
            }
            set
            {
                _IFTA_Info = value;
            }
        }


        public string BrokerInvoiceAddress { get; set; }
        public string LoadBrokerInvoiceAddress { get; set; }
        public string BrokerInvoiceEmail { get; set; }
        public string Broker_Contact_Name { get; set; }
        public string Broker_Contact_Phone { get; set; }
        public string Broker_Contact_Email { get; set; }
        public double LoadMappedMileage { get; set; }
        public double LoadMappedMileageEmpty { get; set; }
        public string RateConfirmation { get; set; }
        public string BOL { get; set; }
        public string doNotInvoice { get; set; }
        public string doNotFactor { get; set; }
        /// <summary>
        /// Joins the two values with an underscore; MC_Number "123" with LoadNumber "A7" gives
        /// "123_A7". A null part becomes an empty string.
        /// </summary>
        public string loadKey
        {
            get
            {
                return MC_Number + "_" + LoadNumber;
            }
        }
        public bool isDuplicate { get; set; }
        public string is_duplicate { get; set; }
        public string is_new { get; set; }
        /// <summary>
        /// Sums the Loaded rows, leaving out rows without a state and rows whose lower-cased state
        /// is us, cn, mx or total. Rows TX 120.26, OK 80.1 and Total 200.36 give 200.36, rounded to
        /// 200.4. Any exception yields 0.
        /// </summary>
        public double Loaded_Miles
        {
            get
            {
                double dbl = 0;
                try
                {
                    dbl = IFTA_Info.Where(a => a.emptyOrLoaded == "Loaded").Where(a => a.state != null)
                        .Where(a => !"us,cn,mx,total".Split(',').Contains(a.state.ToLower()))
                        .Sum(a => a.miles);
                }
                catch
                {

                }
                return Math.Round(dbl, 1);
            }
        }
        /// <summary>
        /// Applies the same filter and rounding to the Empty rows. Reading it right after
        /// Loaded_Miles for the same load is served from the static list, as long as that list is
        /// not empty.
        /// </summary>
        public double Empty_Miles
        {
            get
            {
                double dbl = 0;
                try
                {
                    dbl = IFTA_Info.Where(a => a.emptyOrLoaded == "Empty").Where(a => a.state != null)
                        .Where(a => !"us,cn,mx,total".Split(',').Contains(a.state.ToLower()))
                        .Sum(a => a.miles);
                }
                catch
                {

                }
                return Math.Round(dbl, 1);
            }
        }
        public string Cancelled { get; set; }
        /// <summary>
        /// Default dollars per gallon, copied into load_Profitability.dollars_per_galon.
        /// </summary>
        public double averageFuelPrice { get; set; } = 3;
        /// <summary>
        /// Default miles per gallon, copied into load_Profitability.miles_per_galon.
        /// </summary>
        public double averageMilesPerGalon { get; set; } = 6.5;

        public string Load_Profitability_Str
        {
            get
            {
                string resp = "";

                double miles = Empty_Miles + Loaded_Miles;
                double gallons = miles / averageMilesPerGalon;
                double fuelCost = averageFuelPrice;
                double loadAmount = LoadAmount;
                double loadDetention = LoadDetention;
                double loadOther = LoadOtherDollars;
                double loadTONU = LoadTONU;

                return resp;
            }
        }

        /// <summary>
        /// A detached snapshot; its computed properties work only from its own fields, so later
        /// changes to the load do not reach it.
        /// </summary>
        public class load_Profitability
        {
            public string load_number { get; set; }
            public double load_amount { get; set; }
            public double load_detention { get; set; }
            public double load_TONU { get; set; }
            public double load_other { get; set; }
            public string load_otherTitle { get; set; }
            public double load_dispatchPerc { get; set; }
            public double load_dispatcherPerc { get; set; }
            public double load_miles_empty { get; set; }
            public double load_miles_loaded { get; set; }
            public double load_galons { get; set; }
            /// <summary>
            /// (empty + loaded miles) / miles_per_galon * dollars_per_galon; 195 miles at 6.5 mpg
            /// and 3 dollars gives 30 gallons and 90 dollars. With miles_per_galon at 0, double
            /// division gives infinity or NaN rather than throwing.
            /// </summary>
            public double load_fuel_dollars
            {
                get
                {
                    double resp = 0;
                    try
                    {
                        resp = ((load_miles_empty + load_miles_loaded) / miles_per_galon) * dollars_per_galon;
                    }
                    catch
                    {

                    }
                    return resp;
                }
            }
            public double miles_per_galon { get; set; }
            public double dollars_per_galon { get; set; }
            public double load_Profitability_Calculated
            {
                get
                {
                    double resp = 0;
                    try
                    {
                        // Gross is amount + detention + TONU + other. Worked example: 2000 + 100 +
                        // 0 + 0 = 2100. The dispatch share at 0.12 leaves 1848. The dispatcher
                        // share at 0.05 takes 105, and 90 of fuel is subtracted, giving 1653.
                        // load_dispatcherPerc is used as given, so it must already be a fraction.
                        resp = (load_amount + load_detention + load_TONU + load_other) * (1 - load_dispatchPerc) - (((load_amount + load_detention + load_TONU + load_other) * load_dispatcherPerc)) - (((load_miles_empty + load_miles_loaded) / miles_per_galon) * dollars_per_galon);
                    }
                    catch
                    {

                    }
                    return resp;
                }
            }
        }

        /// <summary>
        /// This builds a new snapshot on every read, and each read recomputes the IFTA-based miles.
        /// It uses DispatchPercentFraction, so a whole-number percent such as 12 counts as 0.12.
        /// </summary>
        public load_Profitability Load_Profitability
        {
            get
            {
                // Initializers run top to bottom, so load_dispatchPerc is read before the miles.
                // On a fresh load, the miles reads run the deadhead lookup afterward, and only a
                // later read returns the earlier load's percent.
                return new load_Profitability()
                {
                    load_number = this.LoadNumber,
                    load_amount = LoadAmount,
                    load_detention = LoadDetention,
                    load_TONU = LoadTONU,
                    load_other = LoadOtherDollars,
                    load_otherTitle = LoadOtherTitle,
                    load_dispatchPerc = DispatchPercentFraction,
                    load_dispatcherPerc = DispatcherPay,
                    load_miles_empty = Empty_Miles,
                    load_miles_loaded = Loaded_Miles,
                    miles_per_galon = averageMilesPerGalon,
                    dollars_per_galon = averageFuelPrice
                };
            }
        }
        public string broker_emails_phones_from_rate_con { get; set; }
        public double InvoiceAmount { get; set; }
        public double factor_rate { get; set; }
        public double factoring_fee_amount { get; set; }

        /// <summary>
        /// Computed from InvoiceAmount and factor_rate, separately from the stored
        /// factoring_fee_amount; 2100 at 0.03 gives 63.
        /// </summary>
        public double factoring_fee_amount_calc
        {
            get
            {
                return this.InvoiceAmount * this.factor_rate;
            }
        }

        /// <summary>
        /// Leaves out LoadOtherDollars, unlike the profitability gross, and applies DispatcherPay
        /// without normalizing it. Amount 2000 plus detention 100 at 0.05 gives 105.
        /// </summary>
        public double dispatcher_payout_amount
        {
            get
            {
                return ((LoadAmount + LoadDetention + LoadTONU) * DispatcherPay);
            }
        }

        /// <summary>
        /// Uses DispatchPercentFraction, so a whole-number value such as 12 counts as 0.12.
        /// </summary>
        public double driver_payout_amount_by_percent { get { return ((LoadAmount + LoadDetention + LoadTONU) * (1 - DispatchPercentFraction)); } }
        public string Stop1 { get; set; }
        public string Stop2 { get; set; }
        public string Stop3 { get; set; }
        public string Stop4 { get; set; }
        public string Stop5 { get; set; }
        public string Stop6 { get; set; }
        public string Stop7 { get; set; }
        public string Stop8 { get; set; }
        public string Stop9 { get; set; }
        public string Stop10 { get; set; }
        public string Stop11 { get; set; }
        public string Stop12 { get; set; }
        public string Stop2_Date { get; set; }
        public string Stop3_Date { get; set; }
        public string Stop4_Date { get; set; }
        public string Stop5_Date { get; set; }
        public string Stop6_Date { get; set; }
        public string Stop7_Date { get; set; }
        public string Stop8_Date { get; set; }
        public string Stop9_Date { get; set; }
        public string Stop10_Date { get; set; }
        public string Stop11_Date { get; set; }
        public string Stop12_Date { get; set; }
        public string Stop2_Time { get; set; }
        public string Stop3_Time { get; set; }
        public string Stop4_Time { get; set; }
        public string Stop5_Time { get; set; }
        public string Stop6_Time { get; set; }
        public string Stop7_Time { get; set; }
        public string Stop8_Time { get; set; }
        public string Stop9_Time { get; set; }
        public string Stop10_Time { get; set; }
        public string Stop11_Time { get; set; }
        public string Stop12_Time { get; set; }
        public string lumperToDriver { get; set; }
        public string detentionToDriver { get; set; }
        public string LastStop { get; set; }
        public string Lumper { get; set; }
        public string LoadOther3Dollars { get; set; }
        public string BrokerRateConEmail { get; set; }
        public string whichBrokerEmail { get; set; }
        public string Shipper_Name { get; set; }
        public string Shipper_Contact_Name { get; set; }
        public string Shipper_Contact_Phone { get; set; }
        public string Load_Freight { get; set; }
        public string Load_Weight { get; set; }
        public string Load_Instructions { get; set; }
        public string RateConfirmation_Document { get; set; }
        public string BOL_Document { get; set; }
        public string PickUpNumberOrAddInfo { get; set; }
        public string LoadNotes { get; set; }

        public class loadFuelStops
        {
            public string fuelStopAddress { get; set; }
            public string fuelStopName { get; set; }
            public string fuelStopDate { get; set; }
            public string fuelStopTime { get; set; }
            public string fuelCardNumber { get; set; }
            public string fuelStopAmount { get; set; }
            public string fuelStopGalons { get; set; }
            public string driverNumber { get; set; }
        }


        /// <summary>
        /// stops is left unset here, so it must be assigned before any stop-based property is read.
        /// </summary>
        public one_Load(DataTable all_loads = null)
        {
            // Reads at most the 5000 most recent loads of the company in frmELNEBEX._MC, so the
            // deadhead lookup sees only loads inside that window. The query adds LoadLastStop (the
            // last non-null of Stop12 down to Stop1), LoadDateTime and LoadLastStopDateTime.
            string sql = @"select *, COALESCE(Stop12, Stop11, Stop10, Stop9, Stop8, Stop7, Stop6, Stop5, Stop4, Stop3, Stop2, Stop1) AS LoadLastStop, CONCAT_WS(' ', LoadDate, LoadTime) AS LoadDateTime, CONCAT_WS(' ', LoadLastStopDate, LoadLastStopTime) AS LoadLastStopDateTime from tblLoads1 WHERE LoadThisCo = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(frmELNEBEX._MC)) + "' ORDER BY LoadDate DESC LIMIT 5000";
            
            // A table passed by the caller is used as is and replaces the query. It needs the
            // columns the deadhead filter reads: LoadTruck, LoadDateTime, Cancelled, LoadLastStop,
            // LoadNumber and LoadDispatchPercent.
            if (all_loads != null)
            {
                dt_AllLoads = all_loads;
            }
            else
            {
                dt_AllLoads = getData.get_dt(sql);
            }
        }
    }
}
