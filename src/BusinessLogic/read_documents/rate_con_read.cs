/*
 * Holds what was read from one rate confirmation and turns it into a Load_Data.Load record for
 * saving. Callers fill load, stops, source_data_formatted, the driver, truck, dispatcher and
 * broker fields and the document paths. Reading is_valid then builds the record, runs
 * LoadValidater on it and keeps both the record (Load_To_Save) and the error messages. isMissing
 * reports those stored messages, so is_valid must be read first. The *_string_before properties
 * return source text around found values, is_duplicate_load checks all_load_numbers, and
 * previous_load_number_and_address searches the Loads table.
 */
using SyneRex.BusinessLogic.validate;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using FluentValidation.Results;
using SyneRex.BusinessLogic.formats;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace SyneRex.BusinessLogic.read_documents
{
    public class rate_con_read
    {
        public rate_con_read()
        {
        }

        /// <summary>
        /// An expression-bodied static property, so each read builds a new one-column table and
        /// each instance's all_load_numbers starts as its own empty table, not a shared one.
        /// </summary>
        static DataTable dtTable => new DataTable()
        {
            Columns = { { "LoadNumber", typeof(string) } }
        };

        /// <summary>
        /// Searched by is_duplicate_load through a filter on its LoadNumber column; callers replace
        /// or fill it with the existing load numbers.
        /// </summary>
        public DataTable all_load_numbers { get; set; } = dtTable;
        public List<newRateCon.load_stop> stops { get; set; } = new List<newRateCon.load_stop>();

        public string source_data_read { get; set; }
        public string source_data_formatted { get; set; }
        public string rate_con_path { get; set; }

        /// <summary>
        /// These four start as "UNASSIGNED" and are copied into the record by is_valid;
        /// previous_load_number_and_address filters on driver_number and truck_number.
        /// </summary>
        public string dispatcher_number { get; set; } = "UNASSIGNED";
        public string driver_number { get; set; } = "UNASSIGNED";
        public string truck_number { get; set; } = "UNASSIGNED";
        public string trailer_number { get; set; } = "UNASSIGNED";
        public string broker_address { get; set; } = "";
        public string broker_contact_name { get; set; } = "";
        public string broker_contact_phone { get; set; } = "";
        public string broker_contact_email { get; set; } = "";
        public string broker_invoice_email { get; set; } = "";

        public string bol_path { get; set; }
        public string lumper_path { get; set; }

        public newRateCon.load_just_read load { get; set; }

        /// <summary>
        /// Each read takes the current tick count, so two reads give different names; keep the
        /// returned value when the same name is needed twice. Example: ticks T and load number 123
        /// give "T-123-Confirmation.pdf". Needs load to be set.
        /// </summary>
        public string rate_con_db_name => System.DateTime.Now.Ticks.ToString() + "-" + load.load_number + "-Confirmation.pdf";
        public string bol_db_name => System.DateTime.Now.Ticks.ToString() + "-" + load.load_number + "-BOL.pdf";
        public string lumper_db_name => System.DateTime.Now.Ticks.ToString() + "-" + load.load_number + "-Lumper.pdf";

        public List<stop_address_date_time.date_based_time_address> info_found { get; set; }

        /// <summary>
        /// Returns the match of any 30 characters followed by one or more back-to-back copies of
        /// the load number in the upper-cased formatted text, or "" when load is null or nothing
        /// matches. Since . does not match a line break, those 30 characters must sit on the same
        /// line as the number. source_data_formatted must be set whenever load is.
        /// </summary>
        public string load_number_string_before
        {
            get
            {
                var res = "";
                if (load != null)
                {
                    res = Regex.Match(source_data_formatted.ToUpper(), ".{30}(" + load.load_number + ")+").Value.ToString();
                }
                return res;
            }
        }

        /// <summary>
        /// Same search as load_number_string_before, using the amount's ToString text, so what is
        /// found depends on how the current culture formats that number.
        /// </summary>
        public string load_amount_string_before
        {
            get
            {
                var res = "";
                if (load != null)
                {
                    res = Regex.Match(source_data_formatted.ToUpper(), ".{30}(" + load.load_amount.ToString() + ")+").Value.ToString();
                }
                return res;
            }
        }

        /// <summary>
        /// Same search with the first stop's address; needs at least one stop.
        /// </summary>
        public string load_Stop1_string_before
        {
            get
            {
                var res = "";
                if (load != null && stops != null && stops.Count > 0)
                {
                    res = Regex.Match(source_data_formatted.ToUpper(), ".{30}(" + stops[0].Address + ")+").Value.ToString();
                }
                return res;
            }
        }

        /// <summary>
        /// Same search with the first stop's Date text as stored on the stop;
        /// load_Time1_string_before below does it with Time.
        /// </summary>
        public string load_Date1_string_before
        {
            get
            {
                var res = "";
                if (load != null && stops != null && stops.Count > 0)
                {
                    res = Regex.Match(source_data_formatted.ToUpper(), ".{30}(" + stops[0].Date + ")+").Value.ToString();
                }
                return res;
            }
        }

        public string load_Time1_string_before
        {
            get
            {
                var res = "";
                if (load != null && stops != null && stops.Count > 0)
                {
                    res = Regex.Match(source_data_formatted.ToUpper(), ".{30}(" + stops[0].Time + ")+").Value.ToString();
                }
                return res;
            }
        }

        /// <summary>
        /// Filled by is_valid with the validator's messages and read by isMissing; is_valid
        /// replaces it with a new list on each read, so it holds only the latest validation.
        /// </summary>
        private BindingList<string> errors_ = new BindingList<string>();

        public bool is_duplicate_load
        {
            get
            {
                // Single quotes are doubled so a number containing ' stays inside the filter's
                // string literal. Needs load to be set; a null load_number makes the filter
                // compare against an empty string.
                var found_ = all_load_numbers.Select("LoadNumber = '" + load.load_number?.Replace("'", "''") + "'").Count();
                if (found_ > 0)
                {
                    return true;
                }
                return false;
            }
        }



        /// <summary>
        /// Returns "Missing Stops" when stops is null. Otherwise it joins the stored errors_ with
        /// line breaks and, when validDateRangeAndCurrent returns text, appends that after a blank
        /// line; an empty result means nothing was reported.
        /// </summary>
        public string isMissing
        {
            get
            {
                var res = "";
                List<string> stop_dates_and_times = new List<string>();

                if (stops == null)
                {
                    return "Missing Stops";
                }
                else
                {
                    foreach (var stop in stops)
                    {
                        // Stops with a blank address are left out of the date check. Each kept
                        // stop gives text in the form "MM/dd/yyyy HH:mm:ss" from its DateTime, not
                        // from its Date and Time strings.
                        if (!string.IsNullOrWhiteSpace(stop.Address))
                        {
                            string date = stop.DateTime.ToString("MM/dd/yyyy");
                            string time = stop.DateTime.ToString("HH:mm:ss");

                            stop_dates_and_times.Add((date + " " + time).Trim());
                        }
                    }
                    var validDates = SyneRex.BusinessLogic.validate.validateActions.validDateRangeAndCurrent(stop_dates_and_times);
                    // Reflects the most recent is_valid read; before any read the list is empty.
                    res = errors_.Count > 0 ? string.Join("\n", errors_) : res;
                    res += string.IsNullOrWhiteSpace(validDates) ? "" : "\n\n" + validDates;

                }

                return res;
            }
        }

        private Load_Data.Load load_to_save;

        /// <summary>
        /// Builds the record from load and this object's fields, stores it in load_to_save,
        /// validates it and returns true only when the validator reports no errors. With a null
        /// load it returns false at once, building no record and leaving errors_ as it was. Every
        /// read rebuilds the record, so Load_To_Save and isMissing follow the latest read.
        /// </summary>
        public bool is_valid
        {
            get
            {
                var res = false;

                if (load == null)
                {
                    return res;
                }



                var load_ = new Load_Data.Load
                {
                    LoadNumber = load.load_number,
                    LoadDriver1 = driver_number,
                    LoadDriver2 = "",
                    LoadDispatcher = dispatcher_number,
                    LoadTruck = truck_number,
                    LoadTrailer = trailer_number,
                    LoadBroker = load.load_broker,
                    LoadAmount = load.load_amount.ToString(),
                    LoadBrokerContact = broker_contact_name,
                    LoadBrokerPhone = broker_contact_phone,
                    LoadBrokerEmail = broker_contact_email,
                    LoadBrokerInvoiceEmail = broker_invoice_email,
                    LoadThisCo = frmELNEBEX._MC,
                    LoadLumper = load.load_lumper.ToString(),
                    LoadDetention = load.load_detention.ToString(),
                    LoadTONU = "0",

                };

                // Emails first, then phones, joined by "|"; e.g. emails a and b with phone p give
                // "a|b|p".
                load_.broker_emails_phones_from_rate_con = string.Join("|", load.load_emails.ToArray().Concat(load.load_phones.ToArray()));

                // Up to twelve stops are copied, in list order, into the fixed Stop1 to Stop12
                // fields; stops past the twelfth are not stored. Dates and times go through
                // formatMy's DateToDB and TimeToDB.
                if (stops != null)
                {
                    if (stops.Count > 0)
                    {
                        load_.Stop1 = stops[0].Address;
                        load_.Stop1_Date = new formatMy(stops[0].Date).DateToDB;
                        load_.Stop1_Time = new formatMy(stops[0].Time).TimeToDB;

                    }
                    if (stops.Count > 1)
                    {
                        load_.Stop2 = stops[1].Address;

                        load_.Stop2_Date = new formatMy(stops[1].Date).DateToDB;
                        load_.Stop2_Time = new formatMy(stops[1].Time).TimeToDB;
                    }
                    if (stops.Count > 2)
                    {
                        load_.Stop3 = stops[2].Address;
                        load_.Stop3_Date = new formatMy(stops[2].Date).DateToDB;
                        load_.Stop3_Time = new formatMy(stops[2].Time).TimeToDB;
                    }
                    if (stops.Count > 3)
                    {
                        load_.Stop4 = stops[3].Address;
                        load_.Stop4_Date = new formatMy(stops[3].Date).DateToDB;
                        load_.Stop4_Time = new formatMy(stops[3].Time).TimeToDB;
                    }
                    if (stops.Count > 4)
                    {
                        load_.Stop5 = stops[4].Address;
                        load_.Stop5_Date = new formatMy(stops[4].Date).DateToDB;
                        load_.Stop5_Time = new formatMy(stops[4].Time).TimeToDB;
                    }
                    if (stops.Count > 5)
                    {
                        load_.Stop6 = stops[5].Address;
                        load_.Stop6_Date = new formatMy(stops[5].Date).DateToDB;
                        load_.Stop6_Time = new formatMy(stops[5].Time).TimeToDB;
                    }
                    if (stops.Count > 6)
                    {
                        load_.Stop7 = stops[6].Address;
                        load_.Stop7_Date = new formatMy(stops[6].Date).DateToDB;
                        load_.Stop7_Time = new formatMy(stops[6].Time).TimeToDB;
                    }
                    if (stops.Count > 7)
                    {
                        load_.Stop8 = stops[7].Address;
                        load_.Stop8_Date = new formatMy(stops[7].Date).DateToDB;
                        load_.Stop8_Time = new formatMy(stops[7].Time).TimeToDB;
                    }
                    if (stops.Count > 8)
                    {
                        load_.Stop9 = stops[8].Address;
                        load_.Stop9_Date = new formatMy(stops[8].Date).DateToDB;
                        load_.Stop9_Time = new formatMy(stops[8].Time).TimeToDB;
                    }
                    if (stops.Count > 9)
                    {
                        load_.Stop10 = stops[9].Address;
                        load_.Stop10_Date = new formatMy(stops[9].Date).DateToDB;
                        load_.Stop10_Time = new formatMy(stops[9].Time).TimeToDB;
                    }
                    if (stops.Count > 10)
                    {
                        load_.Stop11 = stops[10].Address;
                        load_.Stop11_Date = new formatMy(stops[10].Date).DateToDB;
                        load_.Stop11_Time = new formatMy(stops[10].Time).TimeToDB;
                    }
                    if (stops.Count > 11)
                    {
                        load_.Stop12 = stops[11].Address;
                        load_.Stop12_Date = new formatMy(stops[11].Date).DateToDB;
                        load_.Stop12_Time = new formatMy(stops[11].Time).TimeToDB;
                    }
                }

                // The load's own date and time are those of the first stop; with no stops they
                // keep the record's defaults.
                load_.LoadDate = load_.Stop1_Date;
                load_.LoadTime = load_.Stop1_Time;


                // Fixed values written on every record built here, as strings.
                load_.LoadDispatchFee = "0.03";
                load_.LoadDispatchPercent = "0.1";

                // Uses the last stop's DateTime value, not its parsed Date and Time strings. With
                // no stops these are left as the record's defaults and the validator reports the
                // empty Stop1.
                if (stops != null && stops.Count > 0)
                {
                    load_.LoadLastStopDate = stops[stops.Count - 1].DateTime.ToString("yyyy-MM-dd");
                    load_.LoadLastStopTime = stops[stops.Count - 1].DateTime.ToString("HH:mm:ss");
                }

                // Each document flag is set only when its file exists at the given path; a null or
                // missing path leaves it null. ReadyToInvoice needs both the rate confirmation and
                // the BOL file.
                load_.RateConfirmation = File.Exists(rate_con_path) ? "Confirmation" : null;
                load_.BOL = File.Exists(bol_path) ? "BOL" : null;
                load_.LumperDoc = File.Exists(lumper_path) ? "Lumper" : null;
                // The key is the value of frmELNEBEX._MC, then "_", then the load number, e.g.
                // "M_123" for M and 123.
                load_.loadKey = frmELNEBEX._MC + "_" + load.load_number;
                load_.is_new = "NEW";
                load_.ReadyToInvoice = File.Exists(rate_con_path) && File.Exists(bol_path) ? "Yes":  null;
                load_.LoadBrokerInvoiceAddress = broker_address;

                load_to_save = load_;

                // Reset before validating so messages from an earlier read do not carry over.
                errors_ = new BindingList<string>();
                var loadValidater = new LoadValidater();
                ValidationResult results = loadValidater.Validate(load_);

                if (!results.IsValid)
                {
                    foreach (var failure in results.Errors)
                    {
                        errors_.Add(failure.ErrorMessage);
                    }
                }

                if (errors_.Count < 1)
                {
                    res = true;
                }

                return res;
            }
        }

        /// <summary>
        /// Null until is_valid has been read with a load set; afterwards the record from the latest
        /// such read.
        /// </summary>
        public Load_Data.Load Load_To_Save => load_to_save;

        /// <summary>
        /// Returns the load number and last stop of the first qualifying row, newest first, for the
        /// same driver and truck, or two empty strings when none qualifies. Requires at least one
        /// stop, since stops[0].DateTime is the cut-off. Reads the whole Loads table on each
        /// access.
        /// </summary>
        public (string, string) previous_load_number_and_address
        {
            get
            {

                string previous_load_number = "";
                string previous_load_last_address = "";

                var loads_ = DataAccess.getData.getTableData("Loads");

                // The string comparison LoadDateTime < 'yyyy-MM-dd HH:mm:ss' orders by time only
                // if the stored values use that same format. Results are sorted by LoadDate,
                // then LoadDateTime, newest first.
                foreach (DataRow row in loads_.Select("LoadDriver1 = '" + driver_number?.Replace("'", "''") + "' AND LoadTruck = '" + truck_number?.Replace("'", "''") + "' AND LoadDateTime < '" + stops[0].DateTime.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Cancelled IS NULL AND NOT(LoadDriver1) IN('UNASSIGNED',NULL)", "LoadDate DESC, LoadDateTime DESC"))
                {
                    // A LoadDateTime that does not parse becomes DateTime's default, which fails
                    // the check below, so that row is skipped.
                    if (!DateTime.TryParse(row["LoadDateTime"].ToString(), out DateTime this_load_date))
                    {
                        this_load_date = default;
                    }

                    // Only rows dated after the start of 2000 and before the first stop count; the
                    // first such row in the sorted order wins and ends the loop.
                    if (this_load_date > new DateTime(2000, 1, 1))
                    {
                        if (this_load_date < stops[0].DateTime)
                        {
                            previous_load_number = row["LoadNumber"].ToString();
                            previous_load_last_address = row["LoadLastStop"].ToString();
                            break;
                        }
                    }
                }
                return (previous_load_number, previous_load_last_address);
            }
        }

    }


}
