/*
 * Upper-cases and normalizes the text, runs three regexes over it and records every match with its
 * character offset in the normalized text. It then walks the addresses in text order and, in the
 * span up to the next address, takes the first date that parses and the first time. An address
 * with no parseable date in its span is left out of date_based. When no time is found, or it does
 * not parse, the stop is given midnight.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.read_documents
{
    /// <summary>
    /// Finds the addresses, dates and times in a document's text (upper case) and pairs each
    /// address with the first date and time that follow it before the next address.
    /// info_found_new lists every find by group ("By_Full_Address", "Dates", "Times");
    /// date_based holds the paired stops in text order.
    /// </summary>
    public class stop_address_date_time
    {
        /// <summary>
        /// One find: its group name, its matched or rebuilt text, and where it starts in the
        /// normalized text.
        /// </summary>
        public class info
        {
            public string _group { get; set; }
            public string _value { get; set; }
            public int _index { get; set; }
        }

        public class date_based_time_address
        {
            public string Address { get; set; }
            public string Date { get; set; }
            public string Time { get; set; }
            public DateTime DateTime { get; set; }
            public int Index { get; set; }
        }

        /// <summary>
        /// Alternation list of US states, DC and some Canadian provinces, spliced into the address
        /// regexes.
        /// </summary>
        public const string States = "AL|AK|AZ|AR|CA|CO|CT|DE|DC|FL|GA|HI|ID|IL|IN|IA|KS|KY|LA|ME|MD|MA|MI|MN|MS|MO|MT|NE|NV|NH|NJ|NM|NY|NC|ND|OH|OK|OR|PA|RI|SC|SD|TN|TX|UT|VT|VA|WA|WV|WI|WY|ON|QC|BC|AB|MB|SK|NS|NB";

        // [street, ]CITY, ST 12345 ; the street must start with a house number.
        static readonly Regex addressRx = new Regex(@"(?:(?<street>\b\d{1,6}(?: [A-Z0-9.#'&/-]+){1,6}),? +)?(?<city>[A-Z][A-Z.'-]*(?: [A-Z][A-Z.'-]*){0,3}), *(?<state>" + States + @") +(?<zip>\d{5})(?:-\d{4})?\b");
        /// <summary>
        /// Accepts M/D/Y or M-D-Y with a two- or four-digit year, yyyy-MM-dd, or a month name such
        /// as "JAN. 5, 2024".
        /// </summary>
        static readonly Regex dateRx = new Regex(@"\b(?:\d{1,2}[/-]\d{1,2}[/-](?:\d{4}|\d{2})|\d{4}-\d{2}-\d{2}|(?:JAN|FEB|MAR|APR|MAY|JUN|JUL|AUG|SEP|OCT|NOV|DEC)[A-Z]*\.? \d{1,2},? \d{4})\b");
        static readonly Regex timeRx = new Regex(@"\b(?:[01]?\d|2[0-3]):[0-5]\d(?: ?[AP]\.?M\.?)?");
        /// <summary>
        /// Commas and dots are stripped from these formats in toDate, so they must match text
        /// stripped the same way.
        /// </summary>
        static readonly string[] dateFormats = { "M/d/yyyy", "M/d/yy", "M-d-yyyy", "M-d-yy", "yyyy-MM-dd", "MMM d yyyy", "MMM d, yyyy", "MMMM d yyyy", "MMMM d, yyyy", "MMM. d, yyyy" };

        public List<info> info_found_new { get; } = new List<info>();
        public List<date_based_time_address> date_based { get; } = new List<date_based_time_address>();

        /// <param name="text">The document's text.</param>
        /// <param name="oneLine">True when the text has been joined into one line (line breaks
        /// turned to spaces); otherwise a street on the line above a "CITY, ST ZIP" line is joined
        /// to it.</param>
        public stop_address_date_time(string text, bool oneLine)
        {
            // Upper case lets the [A-Z] classes and month names match; dropping \r leaves a bare
            // \n for the street join below.
            text = (text ?? "").ToUpper().Replace("\r", "");
            if (!oneLine)
            {
                // "1 MAIN ST\nTOWN, OH 00000" becomes "1 MAIN ST, TOWN, OH 00000", so the address
                // regex sees one line.
                text = Regex.Replace(text, @"(\b\d{1,6}(?: [A-Z0-9.#'&/-]+){1,6}) *\n(?=[A-Z][A-Z.' -]{1,30}, *(?:" + States + @") +\d{5})", "$1, ");
            }
            // Only spaces and tabs collapse; newlines stay, so no other address can span two
            // lines.
            text = Regex.Replace(text, @"[ \t]+", " ");
            foreach (Match m in addressRx.Matches(text))
            {
                // With no street the address starts with "*", e.g. "*, TOWN, OH 00000, USA".
                string street = m.Groups["street"].Success ? m.Groups["street"].Value.Trim() : "*";
                string full = street + ", " + m.Groups["city"].Value.Trim() + ", " + m.Groups["state"].Value + " " + m.Groups["zip"].Value + ", USA";
                info_found_new.Add(new info { _group = "By_Full_Address", _value = full, _index = m.Index });
            }
            foreach (Match m in dateRx.Matches(text))
            {
                info_found_new.Add(new info { _group = "Dates", _value = m.Value, _index = m.Index });
            }
            foreach (Match m in timeRx.Matches(text))
            {
                // Dots are dropped so "2:30 P.M." becomes "2:30 PM", which TryParse below can
                // read.
                info_found_new.Add(new info { _group = "Times", _value = m.Value.Replace(".", ""), _index = m.Index });
            }

            var addresses = info_found_new.Where(i => i._group == "By_Full_Address").ToList();
            for (int a = 0; a < addresses.Count; a++)
            {
                int from = addresses[a]._index;
                // The last address's span runs to the end of the text.
                int to = a + 1 < addresses.Count ? addresses[a + 1]._index : int.MaxValue;
                // Dates that fail toDate, such as "13/40/2024", are passed over for the next one
                // in the span.
                var date = info_found_new.Where(i => i._group == "Dates" && i._index > from && i._index < to).Select(i => i._value).Select(toDate).FirstOrDefault(d => d != null);
                if (date == null)
                {
                    continue;
                }
                var time = info_found_new.Where(i => i._group == "Times" && i._index > from && i._index < to).Select(i => i._value).FirstOrDefault();
                // A failed parse leaves t at its default, so the time of day is 00:00.
                DateTime.TryParse(time ?? "00:00", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t);
                // Index is the address's offset, keeping date_based in text order.
                date_based.Add(new date_based_time_address
                {
                    Address = addresses[a]._value,
                    Date = date.Value.ToString("MM/dd/yyyy"),
                    Time = t.ToString("HH:mm"),
                    DateTime = date.Value.Date + t.TimeOfDay,
                    Index = from
                });
            }
        }

        static DateTime? toDate(string text)
        {
            // "JAN. 5, 2024" becomes "JAN 5 2024", which matches "MMM d yyyy".
            string clean = Regex.Replace(text.Replace(",", ""), @"\.", "");
            if (DateTime.TryParseExact(clean, dateFormats.Select(f => f.Replace(",", "").Replace(".", "")).ToArray(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
            {
                return d;
            }
            return null;
        }
    }
}
