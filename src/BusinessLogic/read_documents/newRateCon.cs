/*
 * Pulls load details out of a rate confirmation's plain text using regular expressions over an
 * upper-cased copy of that text. The constructor fills load, stops and info_found; the load
 * number, amounts, contacts and broker are each found independently. The stops are copied from
 * stop_address_date_time's date-based results. The static read method extracts the PDF's text with
 * pdfText, runs the constructor on it, and packs the results into a rate_con_read together with
 * the current carrier's existing load numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.read_documents
{
    /// <summary>
    /// Reads a rate confirmation's text: the load number, broker (a set-up broker whose name is in
    /// the text), amount, lumper and detention, e-mail addresses and phone numbers, and the stops
    /// (each address with the date and time written after it).
    /// </summary>
    public class newRateCon
    {
        /// <summary>
        /// Each stop copies one date_based entry from stop_address_date_time.
        /// </summary>
        public class load_stop
        {
            public string Address { get; set; }
            public string Date { get; set; }
            public string Time { get; set; }
            public DateTime DateTime { get; set; }
        }

        public class load_just_read
        {
            public string load_number { get; set; }
            public double load_amount { get; set; }
            public string load_broker { get; set; }
            public double load_lumper { get; set; }
            public double load_detention { get; set; }
            public List<string> load_emails { get; set; } = new List<string>();
            public List<string> load_phones { get; set; } = new List<string>();
        }

        public load_just_read load { get; } = new load_just_read();
        public List<load_stop> stops { get; } = new List<load_stop>();
        public List<stop_address_date_time.date_based_time_address> info_found { get; }

        /// <summary>
        /// An optional colon or spaces, an optional dollar sign, then an amount with commas and
        /// exactly two decimals: "TOTAL: $1,250.00" captures "1,250.00".
        /// </summary>
        const string money = @"[:\s]*\$?\s*([\d,]+\.\d{2})";

        public newRateCon(string text, DataTable brokers = null)
        {
            // The patterns are matched on upper case, but the e-mails are taken from the original
            // text.
            string up = (text ?? "").ToUpper();
            Match number = Regex.Match(up, @"\b(?:LOAD|ORDER|PRO|CONFIRMATION|SHIPMENT|TRIP|REFERENCE|REF)\s*(?:NUMBER|NO\.?|#|ID)\s*[:#]?\s*([A-Z0-9][A-Z0-9-]{2,29})\b");
            // Candidates with no digit are passed over, so in "LOAD NUMBER: PENDING … ORDER #
            // 48213" the captured number is "48213".
            while (number.Success && !number.Groups[1].Value.Any(char.IsDigit))
            {
                number = number.NextMatch();
            }
            load.load_number = number.Success ? number.Groups[1].Value : null;

            // Each fallback is tried only while the amount is still 0. "TOTAL CARRIER PAY:
            // $2,300.00" gives 2300.
            load.load_amount = amount(up, @"\bTOTAL(?: [A-Z]+){0,3}" + money);
            if (load.load_amount == 0)
            {
                load.load_amount = amount(up, @"\b(?:LINE ?HAUL|FLAT RATE|RATE)" + money);
            }
            if (load.load_amount == 0)
            {
                // When no dollar amount matches, DefaultIfEmpty makes the result 0 instead of
                // throwing.
                load.load_amount = Regex.Matches(up, @"\$\s*([\d,]+\.\d{2})").Cast<Match>().Select(m => toDouble(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
            }
            load.load_lumper = amount(up, @"\bLUMPER(?: [A-Z]+){0,2}" + money);
            load.load_detention = amount(up, @"\bDETENTION(?: [A-Z]+){0,2}" + money);
            load.load_emails = Regex.Matches(text ?? "", @"[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}").Cast<Match>().Select(m => m.Value.ToLower()).Distinct().ToList();
            // Duplicates are removed only when written the same way, so "(555) 123-4567" and
            // "555-123-4567" are both kept.
            load.load_phones = Regex.Matches(up, @"\(?\b\d{3}\)?[-. ]\d{3}[-.]\d{4}\b").Cast<Match>().Select(m => m.Value).Distinct().ToList();

            if (brokers == null)
            {
                brokers = getData.getTableData("Brokers");
            }
            if (brokers != null && brokers.Columns.Contains("BrName"))
            {
                // Among the names longer than two characters that appear in the text, the longest
                // wins. It is returned untrimmed, and the result is null when none matches.
                load.load_broker = brokers.AsEnumerable()
                    .Select(r => r["BrName"].ToString())
                    .Where(n => n.Trim().Length > 2 && up.Contains(n.Trim().ToUpper()))
                    .OrderByDescending(n => n.Length).FirstOrDefault();
            }

            var found = new stop_address_date_time(up, false);
            info_found = found.date_based;
            foreach (var s in found.date_based)
            {
                stops.Add(new load_stop { Address = s.Address, Date = s.Date, Time = s.Time, DateTime = s.DateTime });
            }
        }

        static double amount(string text, string pattern)
        {
            Match m = Regex.Match(text, pattern);
            // A missing label gives 0, which is what triggers the amount fallbacks.
            return m.Success ? toDouble(m.Groups[1].Value) : 0;
        }

        static double toDouble(string s)
        {
            // A value that fails to parse leaves d at 0. Commas are stripped and the invariant
            // culture is used, so "1,250.00" gives 1250.
            double.TryParse(s.Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        /// <summary>The text of every page of a PDF, pages in order, lines kept.</summary>
        public static string pdfText(string path)
        {
            var pages = new List<string>();
            using (PdfReader reader = new PdfReader(path))
            {
                // PdfReader pages are numbered from 1.
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    pages.Add(PdfTextExtractor.GetTextFromPage(reader, page, new LocationTextExtractionStrategy()));
                }
                reader.Close();
            }
            return string.Join("\n", pages);
        }

        /// <summary>
        /// Reads the rate confirmation PDF at path into a rate_con_read holding what was found,
        /// the carrier's load numbers (for the duplicate check) and the file as its confirmation.
        /// </summary>
        public static rate_con_read read(string path, DataTable brokers = null)
        {
            // A missing file gives empty text, so every field comes back empty or 0, and the
            // load-number query still runs.
            string text = File.Exists(path) ? pdfText(path) : "";
            var found = new newRateCon(text, brokers);
            var rc = new rate_con_read
            {
                source_data_read = text,
                source_data_formatted = Regex.Replace(text, @"\s+", " "),
                rate_con_path = path,
                load = found.load,
                stops = found.stops,
                info_found = found.info_found
            };
            // The query loads every load number for the current carrier, which an empty MC string
            // reduces to no rows.
            using (var adapt = new MySql.Data.MySqlClient.MySqlDataAdapter("SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = @MC", Helper.ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                rc.all_load_numbers = new DataTable();
                adapt.Fill(rc.all_load_numbers);
            }
            return rc;
        }
    }
}
