/*
 * Saves one parsed load to MySQL and reports the result through read-only properties. It first
 * reads the broker's options to set the load's do-not-factor flag. It then builds either an
 * INSERT, for a load with no LoadID, or an UPDATE matched on load number, carrier and LoadID,
 * binds every field from the load object and runs it. An insert with more than twelve stops also
 * writes each stop to the stops table and refreshes the load's last-stop fields. Last, it rewrites
 * the per-state mileage rows for the load, using one connection shared by every step after the
 * broker lookup.
 */
using SyneRex.BusinessLogic.classes;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace SyneRex.BusinessLogic.read_documents
{
    /// <summary>
    /// All work happens in the constructor, so callers build an instance and then read StrSQL,
    /// InsertOrUpdate, LastID and SaveError.
    /// </summary>
    public class saveLoad
    {
        /// <summary>
        /// Holds the text of the statement chosen for the main load row, either the insert string
        /// or the update string.
        /// </summary>
        private string strSQL;
        /// <summary>
        /// Either "INSERT" or "UPDATE"; later steps test this value to decide which parameters to
        /// bind and whether to write extra stops.
        /// </summary>
        private string insertOrUpdate;
        /// <summary>
        /// Set from LastInsertedId after each successful command that assigns it, so a later stops
        /// or mileage command replaces the main row's value.
        /// </summary>
        private long lastID;
        public string StrSQL
        {
            get
            {
                return strSQL;
            }
        }
        public string InsertOrUpdate
        {
            get
            {
                return insertOrUpdate;
            }
        }
        public long LastID
        {
            get
            {
                return lastID;
            }
        }
        /// <summary>"" unless the main load row failed to save; then "Error: " and the reason.</summary>
        public string SaveError { get; private set; } = "";

        /// <summary>
        /// The work runs in this order: the broker flag, the main load row, the extra stops (insert
        /// only), then the per-state mileage. A failed main load row ends the work with its error
        /// in SaveError; failures in the other steps are swallowed, so a later step still runs.
        /// </summary>
        public saveLoad(one_Load ld)
        {
            // If the lookup throws, the table stays empty and the flag below becomes null.
            var broker_options = new DataTable();
            using (var options_con = new MySqlConnection(Helper.ConnectionString))
            using (var options_cmd = new MySqlCommand("SELECT * FROM tblBrokersOptions WHERE CarrierMC = @CarrierMC AND BrokerName = @BrokerName", options_con))
            {
                // The carrier for this lookup comes from frmELNEBEX._MC, not from ld.MC_Number.
                options_cmd.Parameters.AddWithValue("@CarrierMC", Convert.ToString(frmELNEBEX._MC));
                options_cmd.Parameters.AddWithValue("@BrokerName", ld.BrokerName);
                try
                {
                    using (var options_adapter = new MySqlDataAdapter(options_cmd))
                        options_adapter.Fill(broker_options);
                }
                catch
                {
                }
            }
            // Any option row whose Option1, lowercased, equals "do not factor" gives "Yes". For
            // example "Do Not Factor" matches, but "do not factor " with a trailing space does
            // not. With no match the value is null, so the column is stored as NULL.
            var broker_block = broker_options.AsEnumerable().Where(a => a["Option1"].ToString().ToLower() == "do not factor").Select(a => a).ToList().Count > 0 ? "Yes" : null;
            ld.doNotFactor = broker_block;

            // The insert uses cust_fld and cust_vl and the update uses cust_dup; cust_fld_dup and
            // cust_vl_dup stay empty here, so they add nothing to either statement.
            string cust_fld = "";
            string cust_vl = "";
            string cust_fld_dup = "";
            string cust_vl_dup = "";
            string cust_dup = "";

            // i runs from 1 to 12, which adds two columns per stop (24 names) to match the twelve
            // stop slots in the fixed lists and in the binding loop below.
            for (int i = 1; i < 13; i++)
            {
                cust_fld += $"Stop{i}_TimeZone,Stop{i}_LatLon,";
                cust_vl += $"@Stop{i}_TimeZone,@Stop{i}_LatLon,";
                cust_dup += $"Stop{i}_TimeZone = @Stop{i}_TimeZone,Stop{i}_LatLon = @Stop{i}_LatLon,";
            }
            // Each piece ends in a comma because the fixed text that follows it starts without
            // one.
            cust_fld += "LoadNotes,";
            cust_vl += "@LoadNotes,";
            cust_dup += "LoadNotes = @LoadNotes,";

            cust_fld += "doNotFactor,";
            cust_vl += "@doNotFactor,";
            cust_dup += "doNotFactor = @doNotFactor,";

            // LoadID gets NULL so the database assigns it. INSERT IGNORE skips a row that a unique
            // key rejects without raising an error. The column list and the VALUES list must keep
            // the same order and count.
            string q1_insertString = "INSERT IGNORE INTO tblLoads1 (LoadID," +//1
                "LoadNumber,LoadBroker,LoadDispatcher,LoadDispatchFee,LoadDispatchPercent,LoadAmount,LoadLumper,LoadDetention,LoadLabor,LoadTONU,LoadOtherTitle1,LoadOther1,LoadOther3,LoadDriver1,LoadDriver2,LoadTruck,LoadTrailer," +//2.2
                "Stop1,Stop1_Date,Stop1_Time,Stop2,Stop2_Date,Stop2_Time,Stop3,Stop3_Date,Stop3_Time,Stop4,Stop4_Date,Stop4_Time,Stop5,Stop5_Date,Stop5_Time,Stop6,Stop6_Date,Stop6_Time,Stop7,Stop7_Date,Stop7_Time,Stop8,Stop8_Date,Stop8_Time,Stop9,Stop9_Date,Stop9_Time,Stop10,Stop10_Date,Stop10_Time,Stop11,Stop11_Date,Stop11_Time,Stop12,Stop12_Date,Stop12_Time," +//3
                cust_fld +
                "LoadThisCo,LoadMappedMileage,LoadMappedDeadHeadMileage,loadKey,LoadDate,LoadTime,LoadLastStopDate,LoadLastStopTime,deadHeadStartStop,LoadBrokerContact,LoadBrokerPhone,LoadBrokerEmail,LoadBrokerInvoiceEmail" +//4
                cust_fld_dup +
                ",is_new,LoadBrokerInvoiceAddress,dispatcher_Capture,broker_emails_phones_from_rate_con,LoadLastDelivery) VALUES(" +//4(1)
                "NULL," +//5
                "@LoadNumber,@LoadBroker,@LoadDispatcher,@LoadDispatchFee,@LoadDispatchPercent,@LoadAmount,@LoadLumper,@LoadDetention,@LoadLabor,@LoadTONU,@LoadOtherTitle1,@LoadOther1,@LoadOther3,@LoadDriver1,@LoadDriver2,@LoadTruck,@LoadTrailer," +//6
                "@Stop1,@Stop1_Date,@Stop1_Time,@Stop2,@Stop2_Date,@Stop2_Time,@Stop3,@Stop3_Date,@Stop3_Time,@Stop4,@Stop4_Date,@Stop4_Time,@Stop5,@Stop5_Date,@Stop5_Time,@Stop6,@Stop6_Date,@Stop6_Time,@Stop7,@Stop7_Date,@Stop7_Time,@Stop8,@Stop8_Date,@Stop8_Time,@Stop9,@Stop9_Date,@Stop9_Time,@Stop10,@Stop10_Date,@Stop10_Time,@Stop11,@Stop11_Date,@Stop11_Time,@Stop12,@Stop12_Date,@Stop12_Time," +//9
                cust_vl +
                "@LoadThisCo,@LoadMappedMileage,@LoadMappedDeadHeadMileage,@loadKey,@LoadDate,@LoadTime,@LoadLastStopDate,@LoadLastStopTime,@deadHeadStartStop,@LoadBrokerContact,@LoadBrokerPhone,@LoadBrokerEmail,@LoadBrokerInvoiceEmail" +//12
                cust_vl_dup +
                ",@is_new,@LoadBrokerInvoiceAddress,@dispatcher_Capture,@broker_emails_phones_from_rate_con,@LoadLastDelivery" +
                ")";//12(1)

            // The update leaves LoadNumber, LoadThisCo, loadKey, dispatcher_Capture,
            // broker_emails_phones_from_rate_con and LoadBrokerInvoiceAddress as they are. Its
            // WHERE needs all three of load number, carrier and LoadID to match; with no match it
            // changes zero rows and raises no error.
            string q2 = "UPDATE tblLoads1 SET" +//2
                " LoadBroker = @LoadBroker,LoadDispatcher = @LoadDispatcher,LoadDispatchFee = @LoadDispatchFee,LoadDispatchPercent = @LoadDispatchPercent,LoadAmount = @LoadAmount,LoadLumper = @LoadLumper,LoadDetention = @LoadDetention,LoadLabor = @LoadLabor,LoadTONU = @LoadTONU,LoadOtherTitle1 = @LoadOtherTitle1,LoadOther1 = @LoadOther1,LoadOther3 = @LoadOther3,LoadDriver1 = @LoadDriver1,LoadDriver2 = @LoadDriver2,LoadTruck = @LoadTruck,LoadTrailer = @LoadTrailer," +//2.4
                "Stop1 = @Stop1,Stop1_Date = @Stop1_Date,Stop1_Time = @Stop1_Time,Stop2 = @Stop2,Stop2_Date = @Stop2_Date,Stop2_Time = @Stop2_Time,Stop3 = @Stop3,Stop3_Date = @Stop3_Date,Stop3_Time = @Stop3_Time,Stop4 = @Stop4,Stop4_Date = @Stop4_Date,Stop4_Time = @Stop4_Time,Stop5 = @Stop5,Stop5_Date = @Stop5_Date,Stop5_Time = @Stop5_Time,Stop6 = @Stop6,Stop6_Date = @Stop6_Date,Stop6_Time = @Stop6_Time,Stop7 = @Stop7,Stop7_Date = @Stop7_Date,Stop7_Time = @Stop7_Time,Stop8 = @Stop8,Stop8_Date = @Stop8_Date,Stop8_Time = @Stop8_Time,Stop9 = @Stop9,Stop9_Date = @Stop9_Date,Stop9_Time = @Stop9_Time,Stop10 = @Stop10,Stop10_Date = @Stop10_Date,Stop10_Time = @Stop10_Time,Stop11 = @Stop11,Stop11_Date = @Stop11_Date,Stop11_Time = @Stop11_Time,Stop12 = @Stop12,Stop12_Date = @Stop12_Date,Stop12_Time = @Stop12_Time," +//3
                "LoadMappedMileage = @LoadMappedMileage,LoadMappedDeadHeadMileage = @LoadMappedDeadHeadMileage,LoadDate = @LoadDate,LoadTime = @LoadTime,LoadLastStopDate = @LoadLastStopDate,LoadLastStopTime = @LoadLastStopTime,deadHeadStartStop = @deadHeadStartStop,LoadBrokerContact = @LoadBrokerContact,LoadBrokerPhone = @LoadBrokerPhone,LoadBrokerEmail = @LoadBrokerEmail," +
                cust_dup +
                "LoadBrokerInvoiceEmail = @LoadBrokerInvoiceEmail" +
                (string.IsNullOrWhiteSpace(cust_fld_dup) ? "" : "," + cust_fld_dup + " = " + cust_vl_dup.Replace(",", "")) +
                ",is_new = @is_new,LoadLastDelivery = @LoadLastDelivery" +
                " WHERE LoadNumber = @LoadNumber AND LoadThisCo = @MC_Number AND LoadID = @LoadID";

            // Insert is the default, and is_new "Yes" marks the created row; an update writes NULL
            // to is_new.
            strSQL = q1_insertString;
            insertOrUpdate = "INSERT";
            ld.is_new = "Yes";
            if (ld.LoadID != null)
            {
                strSQL = q2;
                insertOrUpdate = "UPDATE";
                ld.is_new = null;
            }

            // This one connection serves the main row, the extra stops and the mileage rows.
            using (var con = new MySqlConnection(Helper.ConnectionString))
            {
                con.Open();
                using (MySqlCommand cmd = new MySqlCommand(strSQL, con))
                {
                    // @LoadID and @MC_Number appear only in the update's WHERE clause but are
                    // bound in both cases.
                    cmd.Parameters.AddWithValue("@LoadID", ld.LoadID);
                    cmd.Parameters.AddWithValue("@MC_Number", Convert.ToString(ld.MC_Number));
                    cmd.Parameters.AddWithValue("@LoadNumber", ld.LoadNumber);
                    cmd.Parameters.AddWithValue("@LoadBroker", ld.BrokerName);
                    cmd.Parameters.AddWithValue("@LoadDispatcher", ld.Dispatcher);
                    cmd.Parameters.AddWithValue("@LoadDispatchFee", ld.DispatcherPay);
                    cmd.Parameters.AddWithValue("@LoadDispatchPercent", ld.DispatchPercent);
                    cmd.Parameters.AddWithValue("@LoadAmount", ld.LoadAmount);
                    cmd.Parameters.AddWithValue("@LoadLumper", ld.LoadLumper);
                    cmd.Parameters.AddWithValue("@LoadDetention", ld.LoadDetention);
                    cmd.Parameters.AddWithValue("@LoadLabor", ld.LoadLabor);
                    cmd.Parameters.AddWithValue("@LoadTONU", ld.LoadTONU);
                    cmd.Parameters.AddWithValue("@LoadOtherTitle1", ld.LoadOtherTitle);
                    cmd.Parameters.AddWithValue("@LoadOther1", ld.LoadOtherDollars);
                    // LoadOther3 is always written as "0".
                    cmd.Parameters.AddWithValue("@LoadOther3", "0");
                    cmd.Parameters.AddWithValue("@LoadDriver1", ld.LoadDriver1);
                    cmd.Parameters.AddWithValue("@LoadDriver2", ld.LoadDriver2);
                    cmd.Parameters.AddWithValue("@LoadTruck", ld.LoadTruck);
                    cmd.Parameters.AddWithValue("@LoadTrailer", ld.LoadTrailer);
                    cmd.Parameters.AddWithValue("@LoadNotes", ld.LoadNotes);
                    cmd.Parameters.AddWithValue("@LoadBrokerInvoiceAddress", ld.LoadBrokerInvoiceAddress);
                    // Fills all twelve stop slots from ld.stops. Reading past the end of the list
                    // throws, and the catch binds all five values as null. For example, with 3
                    // stops, slots 4 to 12 are stored as NULL.
                    for (int i = 1; i < 13; i++)
                    {
                        string txtStopName, txtStopDate, txtStopTime, txtTimeZone, txtLatLon;
                        txtStopName = $"@Stop{i}";
                        txtStopDate = $"@Stop{i}_Date";
                        txtStopTime = $"@Stop{i}_Time";
                        txtTimeZone = $"@Stop{i}_TimeZone";
                        txtLatLon = $"@Stop{i}_LatLon";
                        try
                        {
                            string address = ld.stops[(i - 1)].StopAddress;
                            cmd.Parameters.AddWithValue(txtStopName, address);
                            // Dates and times go in as strings in fixed "yyyy-MM-dd" and
                            // "HH:mm:ss" formats.
                            cmd.Parameters.AddWithValue(txtStopDate, ld.stops[(i - 1)].StopDate.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue(txtStopTime, ld.stops[(i - 1)].StopTime.ToString("HH:mm:ss"));
                            cmd.Parameters.AddWithValue(txtTimeZone, ld.stops[(i - 1)].Time_Zone);
                            cmd.Parameters.AddWithValue(txtLatLon, ld.stops[(i - 1)].LatLon);
                        }
                        catch
                        {
                            cmd.Parameters.AddWithValue(txtStopName, null);
                            cmd.Parameters.AddWithValue(txtStopDate, null);
                            cmd.Parameters.AddWithValue(txtStopTime, null);
                            cmd.Parameters.AddWithValue(txtTimeZone, null);
                            cmd.Parameters.AddWithValue(txtLatLon, null);
                        }
                    }

                    // Empty or null contact strings are turned into null so the column holds NULL
                    // rather than "".
                    cmd.Parameters.AddWithValue("@LoadBrokerContact", string.IsNullOrEmpty(ld.Broker_Contact_Name) ? null : ld.Broker_Contact_Name);
                    cmd.Parameters.AddWithValue("@LoadBrokerPhone", string.IsNullOrEmpty(ld.Broker_Contact_Phone) ? null : ld.Broker_Contact_Phone);
                    cmd.Parameters.AddWithValue("@LoadBrokerEmail", string.IsNullOrEmpty(ld.Broker_Contact_Email) ? null : ld.Broker_Contact_Email);
                    cmd.Parameters.AddWithValue("@LoadBrokerInvoiceEmail", string.IsNullOrEmpty(ld.BrokerInvoiceEmail) ? null : ld.BrokerInvoiceEmail);

                    // Parsed miles win when positive. For example, Loaded_Miles 0 and
                    // LoadMappedMileage 850 give 850, while Loaded_Miles 900 gives 900.
                    cmd.Parameters.AddWithValue("@LoadMappedMileage", ld.Loaded_Miles > 0 ? ld.Loaded_Miles : ld.LoadMappedMileage);
                    cmd.Parameters.AddWithValue("@LoadMappedDeadHeadMileage", ld.Empty_Miles > 0 ? ld.Empty_Miles : ld.LoadMappedMileageEmpty);
                    // These two parameters appear only in the insert, because an update keeps the
                    // carrier and key it has.
                    if (insertOrUpdate == "INSERT")
                    {
                        cmd.Parameters.AddWithValue("@LoadThisCo", ld.MC_Number);
                        // The key joins carrier and load number, so carrier 123456 and load A17
                        // give "123456_A17".
                        cmd.Parameters.AddWithValue("@loadKey", ld.MC_Number + "_" + ld.LoadNumber);
                    }

                    // LoadDate and LoadTime come from the first stop; the last-stop fields come
                    // from LastStopDate and LastStopTime.
                    cmd.Parameters.AddWithValue("@LoadDate", ld.Stop1_Date.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@LoadTime", ld.Stop1_Time.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@LoadLastStopDate", ld.LastStopDate.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@LoadLastStopTime", ld.LastStopTime.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@LoadLastDelivery", ld.LoadLastDelivery);
                    cmd.Parameters.AddWithValue("@deadHeadStartStop", ld.deadHeadStartStopAddress_toDB);
                    cmd.Parameters.AddWithValue("@is_new", ld.is_new);

                    cmd.Parameters.AddWithValue("@doNotFactor", ld.doNotFactor);

                    if (insertOrUpdate == "INSERT")
                    {
                        cmd.Parameters.AddWithValue("@broker_emails_phones_from_rate_con", ld.broker_emails_phones_from_rate_con);
                        cmd.Parameters.AddWithValue("@dispatcher_Capture", time_settings.time.getUserName());
                    }

                    // Only this step reports failure. The return skips the extra stops and the
                    // mileage rows, and lastID keeps its default of 0.
                    try
                    {
                        cmd.ExecuteNonQuery();
                        lastID = cmd.LastInsertedId;
                    }
                    catch (Exception ex)
                    {
                        SaveError = "Error: " + ex.Message;
                        return;
                    }
                }

                // The stops table is written only on insert and only for more than twelve stops; a
                // load with twelve or fewer lives only in the twelve slot columns.
                if (insertOrUpdate == "INSERT" && ld.stops_unlimited != null && ld.stops_unlimited.Count > 12)
                {
                    string inser_stops =
                        "INSERT IGNORE INTO tblStops (StopsID,Stop_Number,Stop_Address,Stop_Date,Stop_Time,Time_Zone,LatLon,Stop_DateTime,Load_Number,MC_Number) VALUES";
                    var stop_values = new Dictionary<string, object>();
                    int stop_index = 0;

                    foreach (var stop in ld.stops_unlimited)
                    {
                        // The index suffix keeps each parameter name unique within one multi-row
                        // statement. For example, 14 stops give 14 value tuples and 126
                        // parameters.
                        inser_stops += $"(NULL,@Stop_Number{stop_index},@Stop_Address{stop_index},@Stop_Date{stop_index},@Stop_Time{stop_index}" +
                            $",@Time_Zone{stop_index},@LatLon{stop_index},@Stop_DateTime{stop_index},@Load_Number{stop_index},@MC_Number{stop_index}),";
                        stop_values.Add($"@Stop_Number{stop_index}", Convert.ToString(stop.Stop_Number));
                        stop_values.Add($"@Stop_Address{stop_index}", Convert.ToString(stop.Stop_Address));
                        stop_values.Add($"@Stop_Date{stop_index}", Convert.ToString(stop.Stop_Date));
                        stop_values.Add($"@Stop_Time{stop_index}", Convert.ToString(stop.Stop_Time));
                        stop_values.Add($"@Time_Zone{stop_index}", Convert.ToString(stop.Time_Zone));
                        stop_values.Add($"@LatLon{stop_index}", Convert.ToString(stop.LatLon));
                        stop_values.Add($"@Stop_DateTime{stop_index}", Convert.ToString(stop.Stop_DateTime_To_DB));
                        stop_values.Add($"@Load_Number{stop_index}", Convert.ToString(stop.Load_Number));
                        stop_values.Add($"@MC_Number{stop_index}", Convert.ToString(stop.MC_Number));
                        stop_index++;
                    }
                    //update stop date and time in case it was added address manually with date and time previously
                    Stops stop_last = ld.stops_unlimited[ld.stops_unlimited.Count - 1];
                    // The stored value is split on a space into its date part and time part; with
                    // no space there is only one part and the update is skipped.
                    var dt_time = stop_last.Stop_DateTime_To_DB.Split(' ');
                    if (dt_time.Length > 1)
                    {
                        // This runs before the stops insert, so lastID still holds the new load's
                        // ID. Its carrier filter uses frmELNEBEX._MC.
                        using (MySqlCommand cmd = new MySqlCommand("UPDATE tblLoads1 SET LoadLastStopDate = @LastStopDate,LoadLastStopTime = @LastStopTime, LoadLastDelivery = @LastDelivery WHERE LoadID = @LastLoadID AND LoadThisCo = @CarrierMC", con))
                        {
                            cmd.Parameters.AddWithValue("@LastStopDate", dt_time[0]);
                            cmd.Parameters.AddWithValue("@LastStopTime", dt_time[1]);
                            cmd.Parameters.AddWithValue("@LastDelivery", Convert.ToString(stop_last.Stop_Address));
                            cmd.Parameters.AddWithValue("@LastLoadID", lastID);
                            cmd.Parameters.AddWithValue("@CarrierMC", Convert.ToString(frmELNEBEX._MC));
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (ld.stops_unlimited.Count > 1)
                    {
                        // Trim(',') removes the comma left after the last tuple.
                        using (MySqlCommand cmd = new MySqlCommand(inser_stops.Trim(','), con))
                        {
                            foreach (var value in stop_values)
                                cmd.Parameters.AddWithValue(value.Key, value.Value);
                            try
                            {
                                cmd.ExecuteNonQuery();
                                lastID = cmd.LastInsertedId;
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                var LoadNumber = ld.LoadNumber;
                // The carrier and load number are shared by every statement in the batch; each
                // state adds its own indexed parameters.
                var ifta_values = new Dictionary<string, object>
                {
                    { "@MC_Number", Convert.ToString(frmELNEBEX._MC) },
                    { "@LoadNumber", Convert.ToString(LoadNumber) }
                };
                int ifta_index = 0;
                // The batch starts by zeroing every mileage row for this load, so a state no
                // longer on the route keeps its row but shows zero miles.
                var empty_state_ifta = "UPDATE tblIFTA SET Miles_NonToll = '0',Miles_Toll = '0',Miles_Total = '0',AddressChange = 'Last Change: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE MC_Number = @MC_Number AND LoadNumber = @LoadNumber;";
                try
                {
                    // A null IFTA_Info, or a null emptyOrLoaded, throws into the outer catch and
                    // ends this step with no error reported.
                    foreach (var ifta in ld.IFTA_Info)
                    {
                        string empty_or_not = ifta.emptyOrLoaded;
                        string ifta_total_mile = ifta.miles.ToString();

                        string ifta_only_toll_mile = "0";
                        string ifta_only_non_toll_mile = "0";
                        // For example, carrier 123456, load A17 and state TX give "123456_A17_TX",
                        // or "123456_A17_TX_Empty" when emptyOrLoaded equals "empty" in any letter
                        // case.
                        string ifta_key = frmELNEBEX._MC + "_" + LoadNumber + "_" + ifta.state + (empty_or_not.ToLower() == "empty" ? "_Empty" : "");
                        ifta_values.Add("@State" + ifta_index, Convert.ToString(ifta.state));
                        ifta_values.Add("@IftaKey" + ifta_index, ifta_key);
                        // Mile values are written into the text as quoted literals: toll and
                        // non-toll are always "0", and the total comes from ifta.miles.
                        string query_insert = "INSERT IGNORE INTO tblIFTA (IFTAID,MC_Number,LoadNumber,State,Miles_NonToll,Miles_Toll,Miles_Total,AddressChange,submittedAt,ifta_Key) VALUES(NULL,@MC_Number,@LoadNumber,@State" + ifta_index + ",'" + ifta_only_non_toll_mile + "','" + ifta_only_toll_mile + "','" + ifta_total_mile + "',NULL,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@IftaKey" + ifta_index + ");";
                        // The insert creates the row only when the key is new; this update then
                        // writes the miles and change stamp whether the row was new or already
                        // there.
                        string query_update = "UPDATE tblIFTA SET Miles_NonToll = '" + ifta_only_non_toll_mile + "',Miles_Toll = '" + ifta_only_toll_mile + "',Miles_Total = '" + ifta_total_mile + "',AddressChange = 'Last Change: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ifta_Key = @IftaKey" + ifta_index + ";";
                        ifta_index++;

                        empty_state_ifta = empty_state_ifta + query_insert + query_update;

                        // The batch refers to every indexed parameter added so far, so every
                        // stored value is bound each time.
                        using (MySqlCommand cmd2 = new MySqlCommand(empty_state_ifta, con))
                        {
                            foreach (var value in ifta_values)
                                cmd2.Parameters.AddWithValue(value.Key, value.Value);
                            try
                            {
                                cmd2.ExecuteNonQuery();
                                lastID = cmd2.LastInsertedId;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
