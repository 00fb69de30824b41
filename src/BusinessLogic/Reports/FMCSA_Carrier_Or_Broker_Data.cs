/*
 * Turns the HTML of a carrier snapshot or name-search page into a DataSet and a carrierBrokerData
 * record, using string splits, regex matches and HtmlAgilityPack text extraction. Both
 * constructors run the same pipeline. Search-result links become the "Search_Results" table.
 * Labelled cells and the "Review Information" table become "Company_Info" title/value rows. One
 * table found after a "BEGIN:" comment marker becomes "Company_Inspections". The record's
 * properties are then copied from Company_Info by title lookups, and its address properties
 * reparse the raw strings on every read; if the page has too few marker sections, construction
 * stops after Search_Results and the record's properties stay null.
 */
using HtmlAgilityPack;
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.XPath;

namespace SyneRex.BusinessLogic.Reports {
    public class FMCSA_Carrier_Or_Broker_Data {
        /// <summary>
        /// Backing field for DtQuery, filled only in the constructors. Tables go in as
        /// Search_Results, Company_Info, Company_Inspections, and an early return leaves only the
        /// first.
        /// </summary>
        private DataSet dtQuery;

        public DataSet DtQuery { get => dtQuery; }

        /// <summary>
        /// Backing field for FMCSA_Data. A fresh record is created before parsing, but its
        /// properties are assigned only after Company_Info is built, so an early return leaves them
        /// all null.
        /// </summary>
        private carrierBrokerData fmcsa_Data;
        public carrierBrokerData FMCSA_Data { get => fmcsa_Data; }

        /// <summary>
        /// Holds the extracted values as plain text, and a label missing from Company_Info gives
        /// "". The formatted and part properties derive everything else from the two raw address
        /// strings each time they are read.
        /// </summary>
        public class carrierBrokerData {
            public string Entity_Type { get; set; }
            public string New_Entrant_Status { get; set; }
            public string Operating_Status { get; set; }
            public string Out_of_Service_Date { get; set; }
            public string Legal_Name { get; set; }
            public string DBA_Name { get; set; }
            public string Physical_Address { get; set; }
            public string Mailing_Address { get; set; }
            public string Phone { get; set; }
            public string MC_MX_FF_Numbers { get; set; }
            public string USDOT_Number { get; set; }
            public string Power_Units { get; set; }
            public string Drivers { get; set; }
            public string MCS_150_Form_Date { get; set; }
            public string MCS_150_Mileage_Year { get; set; }
            public string Rating_Date { get; set; }
            public string Review_Date { get; set; }
            public string Rating { get; set; }
            public string Type_Rating { get; set; }

            /// <summary>
            /// Normalises Physical_Address into four comma parts, "street, city, ST zip, country".
            /// The country is USA when the last part holds five consecutive digits, and CAN
            /// otherwise.
            /// </summary>
            public string Physical_Address_Formatted {
                get {
                    var PhysicalAddress = Physical_Address;
                    // Physical_Address must be set before this is read, because Split on null
                    // throws NullReferenceException.
                    var addArr = PhysicalAddress.Split(',');
                    // With three parts, e.g. "12 MAIN ST, SPRINGFIELD, IL 62701", the text is kept
                    // and ", USA" is appended because " IL 62701" contains 62701, which gives four
                    // parts.
                    if (addArr.Length == 3) {
                        if (System.Text.RegularExpressions.Regex.IsMatch(addArr[2], @"[0-9]{5}")) {
                            PhysicalAddress += ", USA";
                        } else if (!System.Text.RegularExpressions.Regex.IsMatch(addArr[2], @"[0-9]{5}")) {
                            PhysicalAddress += ", CAN";
                        }
                    } else if (addArr.Length == 4) {
                        // With four parts, e.g. "12 MAIN ST, STE 4, SPRINGFIELD, IL 62701", the
                        // first two are joined by a space into one street part. " IL 62701" yields
                        // its first two-capitals-plus-space run "IL" and the remainder "62701".
                        // The result is "12 MAIN ST  STE 4,  SPRINGFIELD, IL 62701, USA".
                        PhysicalAddress = addArr[0] + " " + addArr[1] + ", " + addArr[2] 
                            + ", " + System.Text.RegularExpressions.Regex.Match(addArr[3], @"[A-Z]{2}\s").Value.ToString().Trim() 
                            + " " + System.Text.RegularExpressions.Regex.Replace(addArr[3], @"[A-Z]{2}\s", "").Trim();
                        if (System.Text.RegularExpressions.Regex.IsMatch(addArr[3], @"[0-9]{5}")) {
                            PhysicalAddress += ", USA";
                        } else if (!System.Text.RegularExpressions.Regex.IsMatch(addArr[3], @"[0-9]{5}")) {
                            PhysicalAddress += ", CAN";
                        }
                    } else {
                        // Any other count, such as a one-part or five-part address, yields "", and
                        // every Physical_Address part getter then returns "" as well.
                        PhysicalAddress = "";
                    }
                    return PhysicalAddress;
                }
            }

            /// <summary>
            /// Applies the same rules as Physical_Address_Formatted to Mailing_Address, so the two
            /// must change together to keep their part getters consistent.
            /// </summary>
            public string Mailing_Address_Formatted {
                get {
                    var MailingAddress = Mailing_Address;
                    var addArr = MailingAddress.Split(',');
                    if (addArr.Length == 3) {
                        if (System.Text.RegularExpressions.Regex.IsMatch(addArr[2], @"[0-9]{5}")) {
                            MailingAddress += ", USA";
                        } else if (!System.Text.RegularExpressions.Regex.IsMatch(addArr[2], @"[0-9]{5}")) {
                            MailingAddress += ", CAN";
                        }
                    } else if (addArr.Length == 4) {
                        // In the four-part case the two street parts are joined and part four is
                        // split into state code and remainder, as in the physical example.
                        MailingAddress = addArr[0] + " " + addArr[1] + ", " + addArr[2] 
                            + ", " + System.Text.RegularExpressions.Regex.Match(addArr[3], @"[A-Z]{2}\s").Value.ToString().Trim()
                            + " " + System.Text.RegularExpressions.Regex.Replace(addArr[3], @"[A-Z]{2}\s", "").Trim();
                        if (System.Text.RegularExpressions.Regex.IsMatch(addArr[3], @"[0-9]{5}")) {
                            MailingAddress += ", USA";
                        } else if (!System.Text.RegularExpressions.Regex.IsMatch(addArr[3], @"[0-9]{5}")) {
                            MailingAddress += ", CAN";
                        }
                    } else {
                        MailingAddress = "";
                    }
                    return MailingAddress;
                }
            }

            /// <summary>
            /// Each part getter rebuilds the formatted string twice per call. It answers only when
            /// that string has exactly four comma parts, which both non-empty branches of the
            /// formatter produce, and returns "" otherwise.
            /// </summary>
            public string Physical_Address_Only {
                get {
                    if (Physical_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Physical_Address_Formatted.Split(',')[0].Trim();
                }
            }
            public string Physical_Address_City {
                get {
                    if (Physical_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Physical_Address_Formatted.Split(',')[1].Trim();
                }
            }
            /// <summary>
            /// Part 2 trims to e.g. "IL 62701". The first run of two capitals followed by
            /// whitespace gives "IL", and with no such run the state is "".
            /// </summary>
            public string Physical_Address_State {
                get {
                    if (Physical_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return System.Text.RegularExpressions.Regex.Match(Physical_Address_Formatted.Split(',')[2].Trim(), @"[A-Z]{2}\s").Value.ToString().Trim();
                }
            }
            /// <summary>
            /// Removes every two-capitals-plus-whitespace run from part 2, not only the first, so
            /// "IL 62701" leaves "62701".
            /// </summary>
            public string Physical_Address_Zip {
                get {
                    if (Physical_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return System.Text.RegularExpressions.Regex.Replace(Physical_Address_Formatted.Split(',')[2].Trim(), @"[A-Z]{2}\s", "").Trim();
                }
            }
            public string Physical_Address_Country {
                get {
                    if (Physical_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Physical_Address_Formatted.Split(',')[3].Trim();
                }
            }

            /// <summary>
            /// The mailing part getters mirror the physical ones: they read positions 0 to 3 of
            /// Mailing_Address_Formatted behind the same four-part guard.
            /// </summary>
            public string Mailing_Address_Only {
                get {
                    if (Mailing_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Mailing_Address_Formatted.Split(',')[0].Trim();
                }
            }
            public string Mailing_Address_City {
                get {
                    if (Mailing_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Mailing_Address_Formatted.Split(',')[1].Trim();
                }
            }
            public string Mailing_Address_State {
                get {
                    if (Mailing_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return System.Text.RegularExpressions.Regex.Match(Mailing_Address_Formatted.Split(',')[2].Trim(), @"[A-Z]{2}\s").Value.ToString().Trim();
                }
            }
            public string Mailing_Address_Zip {
                get {
                    if (Mailing_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return System.Text.RegularExpressions.Regex.Replace(Mailing_Address_Formatted.Split(',')[2].Trim(), @"[A-Z]{2}\s", "").Trim();
                }
            }
            public string Mailing_Address_Country {
                get {
                    if (Mailing_Address_Formatted.Split(',').Length != 4) { return ""; }
                    return Mailing_Address_Formatted.Split(',')[3].Trim();
                }
            }
        }

        /// <summary>
        /// Returns the text after the first occurrence of firstWord up to the next secondWord found
        /// after it, or "" when firstWord is absent. If secondWord is absent, the result runs to one
        /// character before the end of str. Any exception, such as a null argument or an
        /// out-of-range substring, gives "".
        /// </summary>
        public static string GetBetweenTwoWords(string firstWord, string secondWord, string str) {
            try {
                var start = str.IndexOf(firstWord);
                if (start < 0) { return ""; }
                start += firstWord.Length;
                var end = str.IndexOf(secondWord, start);
                // IndexOf returns -1 when secondWord is absent, which is below start. For example,
                // "a>bc" with ">" and "<" gives start 2 and end 3 and returns "b", and "a>b<c"
                // finds "<" at 3 and also returns "b".
                if (end < start) { end = str.Length - 1; }
                return str.Substring(start, end - start);
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Parses htmlSourceData as given. The DataSet and record are created first, so DtQuery and
        /// FMCSA_Data are non-null even after an early return.
        /// </summary>
        public FMCSA_Carrier_Or_Broker_Data(string htmlSourceData, string selectedState = "", bool toUseThisOne = false) {
            dtQuery = new DataSet();
            fmcsa_Data = new carrierBrokerData();
            int index = 0;
            string result = htmlSourceData;

            // Each search-result link carries this query string just before its USDOT number, so
            // every piece after the first begins at one result's number.
            var arrSearchResults = System.Text.RegularExpressions.Regex.Split(result, "searchtype=ANY&query_type=queryCarrierSnapshot&query_param=USDOT&original_query_param=NAME&query_string=");
            DataTable newSearchRes = new DataTable();
            newSearchRes.Columns.Add("Carrier");
            newSearchRes.Columns.Add("City");
            newSearchRes.Columns.Add("State");
            newSearchRes.Columns.Add("DOT_Number");

            foreach (var sResult in arrSearchResults) {
                // Pieces of ten characters or fewer are skipped, which also keeps Substring(0, 10)
                // in range.
                if (sResult.Length > 10) {
                    // The number is the first run of four or more digits within those ten
                    // characters, e.g. a piece starting "1234567" gives "1234567". No run gives
                    // "", and the piece is ignored.
                    var dNumTemp = System.Text.RegularExpressions.Regex.Match(sResult.Substring(0, 10), @"[0-9]{4,}").Value.ToString();
                    if (!string.IsNullOrWhiteSpace(dNumTemp)) {
                        // Splitting on ">" and "</" breaks the piece into tag names, attributes
                        // and text. The filter drops fragments of two characters or fewer, any
                        // with a quote, the word "table", and any containing a line break.
                        var arrResult = sResult.Split(new string[] { ">", "</" }, StringSplitOptions.RemoveEmptyEntries).Cast<string>().Where(val => val.Length > 2 && !val.Contains('"') && val.ToLower() != "table" && !val.Contains("\r") && !val.Contains("\n")).ToList();
                        // Exactly two survivors are required, read as name then location, and any
                        // other count adds no row for this result.
                        if (arrResult.Count == 2) {
                            var company = arrResult[0].Trim();
                            var loc = arrResult[1].Trim().Split(',');
                            var city = "";
                            var state = "";
                            // A location such as "SPRINGFIELD, IL" gives city SPRINGFIELD and
                            // state IL. Text with no comma leaves both empty, and parts after the
                            // second are ignored.
                            if (loc.Length > 1) {
                                city = loc[0].Trim();
                                state = loc[1].Trim();
                            }
                            newSearchRes.Rows.Add(company, city, state, dNumTemp);
                            company = ""; dNumTemp = ""; state = ""; city = "";
                        }
                    }
                }
            }
            // The table count taken before Add is the new table's index, so the name lands on the
            // table just added.
            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(newSearchRes);
            dtQuery.Tables[index].TableName = "Search_Results";

            // Splits at each label link into "saferhelp.aspx#", with (A|a) accepting either tag
            // case. Because the group captures, Regex.Split also returns the lone letter "A" or
            // "a" as items; these give an empty title and value and are dropped below.
            var arr = System.Text.RegularExpressions.Regex.Split(result, "<(A|a)+ class=\"querylabel\" href=\"saferhelp\\.aspx\\#");
            var getHeadersWithData = new List<string>();
            DataTable companyInfo = new DataTable();
            companyInfo.Columns.Add("Title");
            companyInfo.Columns.Add("Value");
            foreach (var itm in arr) {
                // Within a piece the first ">" closes the link tag, so the text up to the next "<"
                // is the label, e.g. "Legal Name:".
                var title = GetBetweenTwoWords(">", "<", itm).Trim();
                var value = "";
                // The value cell runs from the first "<TD " after the label to its "</TD>",
                // attributes included, and only these exact upper-case tags match.
                var values = GetBetweenTwoWords("<TD ", "</TD>", itm).Trim();
                // After <br> tags are removed, the cell is split at every ">". The last non-blank
                // fragment overwrites value, so a final fragment "ACTIVE</b" ends as "ACTIVE" once
                // "</b" is stripped.
                foreach (var val in values.Replace("<br>", "").Replace("<BR>", "").Split('>')) {
                    // For MC/MX/FF titles the whole cell is searched instead, keeping the first
                    // "MC-" followed by two or more digits, e.g. "MC-123456", or "" when there is
                    // none.
                    if (title.ToLower().Contains("number") && title.ToLower().Contains("mc/")) {
                        value = System.Text.RegularExpressions.Regex.Match(values, @"(MC-)+[0-9]{2,}").Value.ToString();
                    } else if (!string.IsNullOrWhiteSpace(val)) {
                        // Address values turn line breaks into commas and lose &nbsp; and runs of
                        // spaces. This produces the comma-separated form that the address
                        // formatters later split and count.
                        if (title.ToLower().Contains("address")) {
                            value = val.Replace("&nbsp;", "").Replace("\r\n", ",").Replace("    ", "").Replace("    ", " ").Replace("  ", " ").Replace("</b", "").Trim(',').Trim();
                            value = value.Replace("   ,", ",").Replace("  ,", ",");
                            value = value.Replace(" ,", ",").Trim().Trim(',');
                        } else {
                            value = val.Replace("&nbsp;", "").Replace("\r\n", "").Replace("    ", " ").Replace("  ", " ").Replace("</b", "").Trim(',').Trim();
                        }
                    }
                }
                // Pieces with neither a title nor a value, such as the captured single letters,
                // are dropped here.
                if (!string.IsNullOrWhiteSpace(title) || !string.IsNullOrWhiteSpace(value)) {
                    getHeadersWithData.Add(title + "|" + value);
                    // Rows whose value contains "USDOT Number" are not added, and they cannot
                    // trigger the stop below.
                    if (!value.Contains("USDOT Number")) {
                        companyInfo.Rows.Add(title, value);
                        // The MCS-150 Mileage label ends the scan, so label links after it never
                        // reach Company_Info.
                        if (title.Contains("MCS-150 Mileage")) { break; }
                    }
                }
            }


            // Splits at each "<!" followed by dashes or spaces and "BEGIN:". Both groups capture,
            // so the array holds one leading item and then three items per marker: "<!", "BEGIN:"
            // and the following section.
            var htmlArr = System.Text.RegularExpressions.Regex.Split(result, @"(<!)+[\-\s]+(BEGIN:)+");
            var htmlArrUpdated = new List<string>();
            foreach (var htmlArrItm in htmlArr) {
                // Each item is reduced to its first "<TABLE " … "</TABLE>" block, matched in upper
                // case. Items with no table, including the captured "<!" and "BEGIN:" strings,
                // become the empty "<TABLE </TABLE>".
                htmlArrUpdated.Add("<TABLE " + GetBetweenTwoWords("<TABLE ", "</TABLE>", htmlArrItm).Trim() + "</TABLE>");
            }

            // With n markers there are 1 + 3n items, so fewer than 17 means fewer than six
            // markers. Construction then ends with only Search_Results added and the record's
            // properties unset.
            if (htmlArrUpdated.Count < 17) { return; }
            // The review table is found by this exact opening tag, attribute text and order
            // included. If the page differs, the lookup returns "" and tableData holds an empty
            // table.
            var tableStartTag = "<TABLE border=\"1\" bordercolor=\"silver\" width=70% cellpadding=3 cellspacing=0 summary=\"Review Information\">";
            var tableEndTag = "</TABLE>";


            var tableData = tableStartTag + GetBetweenTwoWords(tableStartTag, tableEndTag, result).Trim() + tableEndTag;

            bool isCaps = true;
            var tableTag = "table";
            var thTag = "th";
            var tdTag = "td";
            var rTag = "tr";
            if (isCaps) {
                tableTag = tableTag.ToUpper();
                thTag = thTag.ToUpper();
                tdTag = tdTag.ToUpper();
                rTag = rTag.ToUpper();
            }

            var table = new HtmlAgilityPack.HtmlDocument();
            table.LoadHtml(tableData);

            var rows = table.DocumentNode.SelectNodes("//" + rTag + "/" + thTag);
            // InnerText is split at runs of CRLF followed by whitespace. The captured "\r\n" items
            // also appear in the result, and the filter below drops them along with blank pieces.
            var arrRes = System.Text.RegularExpressions.Regex.Split(table.DocumentNode.InnerText, @"(\r\n)+\s", RegexOptions.Singleline);
            var getTableRowData = new List<string>();
            foreach (var t in arrRes) {
                if (!string.IsNullOrWhiteSpace(t) && !t.Contains("\r\n")) { getTableRowData.Add(t.Trim()); }
            }

            // Item 0 is skipped and the rest are paired as title and value. Five items A–E give
            // rows (B, C) and (D, E), and with four items D has no partner and is dropped.
            for (int i = 1; i + 1 < getTableRowData.Count; i += 2) {
                companyInfo.Rows.Add(getTableRowData[i], getTableRowData[i + 1]);
            }

            // Company_Info is added only now, so it holds the label rows first and the review rows
            // after them, which decides the row each LIKE lookup finds first.
            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(companyInfo);
            dtQuery.Tables[index].TableName = "Company_Info";


            if (dtQuery.Tables.Contains("Company_Info")) {
                DataRow[] dr = null;
                string col = "Value";
                var dt = companyInfo;

                // Each lookup selects rows whose Title contains the label text, colon included,
                // and copies the Value of the first match in row order, or "" when nothing
                // matches. The query runs twice, and the first result goes to dr.
                fmcsa_Data.Entity_Type = ((dr = dt.Select("Title LIKE '%Entity Type:%'")).Count() > 0) ? dt.Select("Title LIKE '%Entity Type:%'")[0][col].ToString() : "";
                fmcsa_Data.New_Entrant_Status = ((dr = dt.Select("Title LIKE '%New Entrant Status:%'")).Count() > 0) ? dt.Select("Title LIKE '%New Entrant Status:%'")[0][col].ToString() : "";
                fmcsa_Data.Operating_Status = ((dr = dt.Select("Title LIKE '%Operating Status:%'")).Count() > 0) ? dt.Select("Title LIKE '%Operating Status:%'")[0][col].ToString() : "";
                fmcsa_Data.Out_of_Service_Date = ((dr = dt.Select("Title LIKE '%Out of Service Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Out of Service Date:%'")[0][col].ToString() : "";
                fmcsa_Data.Legal_Name = ((dr = dt.Select("Title LIKE '%Legal Name:%'")).Count() > 0) ? dt.Select("Title LIKE '%Legal Name:%'")[0][col].ToString() : "";
                fmcsa_Data.DBA_Name = ((dr = dt.Select("Title LIKE '%DBA Name:%'")).Count() > 0) ? dt.Select("Title LIKE '%DBA Name:%'")[0][col].ToString() : "";
                fmcsa_Data.Physical_Address = ((dr = dt.Select("Title LIKE '%Physical Address:%'")).Count() > 0) ? dt.Select("Title LIKE '%Physical Address:%'")[0][col].ToString() : "";
                fmcsa_Data.Mailing_Address = ((dr = dt.Select("Title LIKE '%Mailing Address:%'")).Count() > 0) ? dt.Select("Title LIKE '%Mailing Address:%'")[0][col].ToString() : "";
                fmcsa_Data.Phone = ((dr = dt.Select("Title LIKE '%Phone:%'")).Count() > 0) ? dt.Select("Title LIKE '%Phone:%'")[0][col].ToString() : "";
                fmcsa_Data.MC_MX_FF_Numbers = ((dr = dt.Select("Title LIKE '%MC/MX/FF Number(s):%'")).Count() > 0) ? dt.Select("Title LIKE '%MC/MX/FF Number(s):%'")[0][col].ToString() : "";
                fmcsa_Data.USDOT_Number = ((dr = dt.Select("Title LIKE '%USDOT Number:%'")).Count() > 0) ? dt.Select("Title LIKE '%USDOT Number:%'")[0][col].ToString() : "";
                fmcsa_Data.Power_Units = ((dr = dt.Select("Title LIKE '%Power Units:%'")).Count() > 0) ? dt.Select("Title LIKE '%Power Units:%'")[0][col].ToString() : "";
                fmcsa_Data.Drivers = ((dr = dt.Select("Title LIKE '%Drivers:%'")).Count() > 0) ? dt.Select("Title LIKE '%Drivers:%'")[0][col].ToString() : "";
                fmcsa_Data.MCS_150_Form_Date = ((dr = dt.Select("Title LIKE '%MCS-150 Form Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%MCS-150 Form Date:%'")[0][col].ToString() : "";
                fmcsa_Data.MCS_150_Mileage_Year = ((dr = dt.Select("Title LIKE '%MCS-150 Mileage (Year):%'")).Count() > 0) ? dt.Select("Title LIKE '%MCS-150 Mileage (Year):%'")[0][col].ToString() : "";
                fmcsa_Data.Rating_Date = ((dr = dt.Select("Title LIKE '%Rating Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Rating Date:%'")[0][col].ToString() : "";
                fmcsa_Data.Review_Date = ((dr = dt.Select("Title LIKE '%Review Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Review Date:%'")[0][col].ToString() : "";
                // Matches any title containing "Rating:" but not "Rating Date:", since the colon
                // must follow "Rating" directly.
                fmcsa_Data.Rating = ((dr = dt.Select("Title LIKE '%Rating:%'")).Count() > 0) ? dt.Select("Title LIKE '%Rating:%'")[0][col].ToString() : "";
                // "Type:" also matches titles such as "Entity Type:", so that title is excluded and
                // the first other such row added is the one used.
                fmcsa_Data.Type_Rating = ((dr = dt.Select("Title LIKE '%Type:%' AND Title NOT LIKE '%Entity Type:%'")).Count() > 0) ? dt.Select("Title LIKE '%Type:%' AND Title NOT LIKE '%Entity Type:%'")[0][col].ToString() : "";

            }




            ////////////  COMPANY INSPECTIONS /////////////////////////////// 
            var htmlInspection = new HtmlAgilityPack.HtmlDocument();
            // Index 15 is the fifth section after a BEGIN marker, since sections sit at items 3,
            // 6, 9, 12 and 15. The count check above guarantees the item exists.
            htmlInspection.LoadHtml(htmlArrUpdated[15]);
            var rowsInspection = htmlInspection.DocumentNode.SelectNodes("//" + rTag + "/" + thTag);
            var arrResInspection = System.Text.RegularExpressions.Regex.Split(htmlInspection.DocumentNode.InnerText, @"(\r\n)+\s", RegexOptions.Singleline);
            var getTableRowDataInspection = new List<string>();
            // Uses the same CRLF split and filter as the review table, giving the inspection
            // table's cell texts in document order.
            foreach (var t in arrResInspection) { if (!string.IsNullOrWhiteSpace(t) && !t.Contains("\r\n")) { getTableRowDataInspection.Add(t.Trim()); } }

            DataTable inspectionInfo = new DataTable();
            int cols = 5;
            // Cell texts are read in groups of five: s = 1 takes items 1–5 as column names, and s
            // = 6, 11, … take each following five as a row. For example, 12 items give a header of
            // 1–5, a row of 6–10 and a row of 11–12.
            for (int s = 1; s <= getTableRowDataInspection.Count; s += cols) {
                List<object> itms = new List<object>();
                if (s == 1) {
                    for (int t = 1; t <= cols; t++) {
                        // Needs at least five texts, and the first five must differ. Fewer throws
                        // ArgumentOutOfRangeException, a repeated name makes Columns.Add throw
                        // DuplicateNameException, and an empty list skips the loop, leaving a
                        // table with no columns.
                        inspectionInfo.Columns.Add(getTableRowDataInspection[t - 1]);
                    }
                } else if (s <= getTableRowDataInspection.Count) {
                    for (int i = s; i < (cols + s); i++) {
                        // Reading past the end throws, and the catch ends the group, so a short
                        // last group holds only the remaining texts.
                        try {
                            itms.Add(getTableRowDataInspection[i - 1]);
                        } catch {
                            break;
                        }
                    }
                    // A short group fills the first columns and leaves the rest empty, e.g. items
                    // 11–12 go into columns 1 and 2.
                    inspectionInfo.Rows.Add(itms.ToArray());
                    itms = new List<object>();
                }
            }
            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(inspectionInfo);
            dtQuery.Tables[index].TableName = "Company_Inspections";

        }
        /// <summary>
        /// Runs the same pipeline as the other constructor, except that a non-blank url makes it
        /// download that page with HtmlWeb and parse the loaded document's OuterHtml in place of
        /// htmlSourceData.
        /// </summary>
        public FMCSA_Carrier_Or_Broker_Data(string url, string htmlSourceData, string selectedState = "") {
            dtQuery = new DataSet();
            fmcsa_Data = new carrierBrokerData();
            int index = 0;
            string result = htmlSourceData;
            // A null, empty or whitespace url keeps htmlSourceData as the text to parse.
            if (!string.IsNullOrWhiteSpace(url)) {
                var httpString = new HtmlAgilityPack.HtmlWeb();
                var htmlData = httpString.Load(url);
                result = htmlData.DocumentNode.OuterHtml;
            }

            // Result pieces are found by the same link query string, and a piece is used only when
            // its first ten characters hold a number of four or more digits.
            var arrSearchResults = System.Text.RegularExpressions.Regex.Split(result, "searchtype=ANY&query_type=queryCarrierSnapshot&query_param=USDOT&original_query_param=NAME&query_string=");
            DataTable newSearchRes = new DataTable();
            newSearchRes.Columns.Add("Carrier");
            newSearchRes.Columns.Add("City");
            newSearchRes.Columns.Add("State");
            newSearchRes.Columns.Add("DOT_Number");

            foreach (var sResult in arrSearchResults) {
                if (sResult.Length > 10) {
                    var dNumTemp = System.Text.RegularExpressions.Regex.Match(sResult.Substring(0, 10), @"[0-9]{4,}").Value.ToString();
                    if (!string.IsNullOrWhiteSpace(dNumTemp)) {
                        // Applies the same fragment filter, so a result row is added only when
                        // exactly a name and a location survive.
                        var arrResult = sResult.Split(new string[] { ">", "</" }, StringSplitOptions.RemoveEmptyEntries).Cast<string>().Where(val => val.Length > 2 && !val.Contains('"') && val.ToLower() != "table" && !val.Contains("\r") && !val.Contains("\n")).ToList();
                        if (arrResult.Count == 2) {
                            var company = arrResult[0].Trim();
                            var loc = arrResult[1].Trim().Split(',');
                            var city = "";
                            var state = "";
                            if (loc.Length > 1) {
                                city = loc[0].Trim();
                                state = loc[1].Trim();
                            }
                            newSearchRes.Rows.Add(company, city, state, dNumTemp);
                            company = ""; dNumTemp = ""; state = ""; city = "";
                        }
                    }
                }
            }
            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(newSearchRes);
            dtQuery.Tables[index].TableName = "Search_Results";

            // Label links are split as before, and the captured tag letters again yield empty
            // items that are skipped.
            var arr = System.Text.RegularExpressions.Regex.Split(result, "<(A|a)+ class=\"querylabel\" href=\"saferhelp\\.aspx\\#");
            var getHeadersWithData = new List<string>();
            DataTable companyInfo = new DataTable();
            companyInfo.Columns.Add("Title");
            companyInfo.Columns.Add("Value");
            foreach (var itm in arr) {
                var title = GetBetweenTwoWords(">", "<", itm).Trim();
                var value = "";
                var values = GetBetweenTwoWords("<TD ", "</TD>", itm).Trim();
                // The last non-blank fragment of the value cell wins, with address line breaks
                // turned into commas.
                foreach (var val in values.Replace("<br>", "").Replace("<BR>", "").Split('>')) {
                    if (title.ToLower().Contains("number") && title.ToLower().Contains("mc/")) {
                        value = System.Text.RegularExpressions.Regex.Match(values, @"(MC-)+[0-9]{2,}").Value.ToString();
                    } else if (!string.IsNullOrWhiteSpace(val)) {
                        if (title.ToLower().Contains("address")) {
                            value = val.Replace("&nbsp;", "").Replace("\r\n", ",").Replace("    ", "").Replace("    ", " ").Replace("  ", " ").Replace("</b", "").Trim(',').Trim();
                            value = value.Replace("   ,", ",").Replace("  ,", ",");
                            value = value.Replace(" ,", ",").Trim().Trim(',');
                        } else {
                            value = val.Replace("&nbsp;", "").Replace("\r\n", "").Replace("    ", " ").Replace("  ", " ").Replace("</b", "").Trim(',').Trim();
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(title) || !string.IsNullOrWhiteSpace(value)) {
                    getHeadersWithData.Add(title + "|" + value);
                    if (!value.Contains("USDOT Number")) {
                        companyInfo.Rows.Add(title, value);
                        if (title.Contains("MCS-150 Mileage")) { break; }
                    }
                }
            }


            // Uses the BEGIN marker split with captured groups, so the section list again has 1 +
            // 3n items for n markers.
            var htmlArr = System.Text.RegularExpressions.Regex.Split(result, @"(<!)+[\-\s]+(BEGIN:)+");
            var htmlArrUpdated = new List<string>();
            foreach (var htmlArrItm in htmlArr) {
                htmlArrUpdated.Add("<TABLE " + GetBetweenTwoWords("<TABLE ", "</TABLE>", htmlArrItm).Trim() + "</TABLE>");
            }

            // Fewer than six markers ends construction with only Search_Results in DtQuery.
            if (htmlArrUpdated.Count < 17) { return; }
            var tableStartTag = "<TABLE border=\"1\" bordercolor=\"silver\" width=70% cellpadding=3 cellspacing=0 summary=\"Review Information\">";
            var tableEndTag = "</TABLE>";


            var tableData = tableStartTag + GetBetweenTwoWords(tableStartTag, tableEndTag, result).Trim() + tableEndTag;

            bool isCaps = true;
            var tableTag = "table";
            var thTag = "th";
            var rTag = "tr";
            var tdTag = "td";
            if (isCaps) {
                tableTag = tableTag.ToUpper();
                thTag = thTag.ToUpper();
                rTag = rTag.ToUpper();
                tdTag = tdTag.ToUpper();
            }

            var table = new HtmlAgilityPack.HtmlDocument();
            table.LoadHtml(tableData);

            var rows = table.DocumentNode.SelectNodes("//" + rTag + "/" + thTag);
            // The review-table text is split and paired from item 1 onward, after the label rows.
            var arrRes = System.Text.RegularExpressions.Regex.Split(table.DocumentNode.InnerText, @"(\r\n)+\s", RegexOptions.Singleline);
            var getTableRowData = new List<string>();
            foreach (var t in arrRes) {
                if (!string.IsNullOrWhiteSpace(t) && !t.Contains("\r\n")) { getTableRowData.Add(t.Trim()); }
            }

            for (int i = 1; i + 1 < getTableRowData.Count; i += 2) {
                companyInfo.Rows.Add(getTableRowData[i], getTableRowData[i + 1]);
            }

            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(companyInfo);
            dtQuery.Tables[index].TableName = "Company_Info";


            if (dtQuery.Tables.Contains("Company_Info")) {
                DataRow[] dr = null;
                string col = "Value";
                var dt = companyInfo;

                // Title lookups copy the first matching Value into each record property, or ""
                // when the label is absent.
                fmcsa_Data.Entity_Type = ((dr = dt.Select("Title LIKE '%Entity Type:%'")).Count() > 0) ? dt.Select("Title LIKE '%Entity Type:%'")[0][col].ToString() : "";
                fmcsa_Data.New_Entrant_Status = ((dr = dt.Select("Title LIKE '%New Entrant Status:%'")).Count() > 0) ? dt.Select("Title LIKE '%New Entrant Status:%'")[0][col].ToString() : "";
                fmcsa_Data.Operating_Status = ((dr = dt.Select("Title LIKE '%Operating Status:%'")).Count() > 0) ? dt.Select("Title LIKE '%Operating Status:%'")[0][col].ToString() : "";
                fmcsa_Data.Out_of_Service_Date = ((dr = dt.Select("Title LIKE '%Out of Service Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Out of Service Date:%'")[0][col].ToString() : "";
                fmcsa_Data.Legal_Name = ((dr = dt.Select("Title LIKE '%Legal Name:%'")).Count() > 0) ? dt.Select("Title LIKE '%Legal Name:%'")[0][col].ToString() : "";
                fmcsa_Data.DBA_Name = ((dr = dt.Select("Title LIKE '%DBA Name:%'")).Count() > 0) ? dt.Select("Title LIKE '%DBA Name:%'")[0][col].ToString() : "";
                fmcsa_Data.Physical_Address = ((dr = dt.Select("Title LIKE '%Physical Address:%'")).Count() > 0) ? dt.Select("Title LIKE '%Physical Address:%'")[0][col].ToString() : "";
                fmcsa_Data.Mailing_Address = ((dr = dt.Select("Title LIKE '%Mailing Address:%'")).Count() > 0) ? dt.Select("Title LIKE '%Mailing Address:%'")[0][col].ToString() : "";
                fmcsa_Data.Phone = ((dr = dt.Select("Title LIKE '%Phone:%'")).Count() > 0) ? dt.Select("Title LIKE '%Phone:%'")[0][col].ToString() : "";
                fmcsa_Data.MC_MX_FF_Numbers = ((dr = dt.Select("Title LIKE '%MC/MX/FF Number(s):%'")).Count() > 0) ? dt.Select("Title LIKE '%MC/MX/FF Number(s):%'")[0][col].ToString() : "";
                fmcsa_Data.USDOT_Number = ((dr = dt.Select("Title LIKE '%USDOT Number:%'")).Count() > 0) ? dt.Select("Title LIKE '%USDOT Number:%'")[0][col].ToString() : "";
                fmcsa_Data.Power_Units = ((dr = dt.Select("Title LIKE '%Power Units:%'")).Count() > 0) ? dt.Select("Title LIKE '%Power Units:%'")[0][col].ToString() : "";
                fmcsa_Data.Drivers = ((dr = dt.Select("Title LIKE '%Drivers:%'")).Count() > 0) ? dt.Select("Title LIKE '%Drivers:%'")[0][col].ToString() : "";
                fmcsa_Data.MCS_150_Form_Date = ((dr = dt.Select("Title LIKE '%MCS-150 Form Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%MCS-150 Form Date:%'")[0][col].ToString() : "";
                fmcsa_Data.MCS_150_Mileage_Year = ((dr = dt.Select("Title LIKE '%MCS-150 Mileage (Year):%'")).Count() > 0) ? dt.Select("Title LIKE '%MCS-150 Mileage (Year):%'")[0][col].ToString() : "";
                fmcsa_Data.Rating_Date = ((dr = dt.Select("Title LIKE '%Rating Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Rating Date:%'")[0][col].ToString() : "";
                fmcsa_Data.Review_Date = ((dr = dt.Select("Title LIKE '%Review Date:%'")).Count() > 0) ? dt.Select("Title LIKE '%Review Date:%'")[0][col].ToString() : "";
                fmcsa_Data.Rating = ((dr = dt.Select("Title LIKE '%Rating:%'")).Count() > 0) ? dt.Select("Title LIKE '%Rating:%'")[0][col].ToString() : "";
                fmcsa_Data.Type_Rating = ((dr = dt.Select("Title LIKE '%Type:%' AND Title NOT LIKE '%Entity Type:%'")).Count() > 0) ? dt.Select("Title LIKE '%Type:%' AND Title NOT LIKE '%Entity Type:%'")[0][col].ToString() : "";

            }




            ////////////  COMPANY INSPECTIONS /////////////////////////////// 
            var htmlInspection = new HtmlAgilityPack.HtmlDocument();
            // The table in the fifth BEGIN section supplies the inspection cells: the first five
            // are headers, and each following five form a row.
            htmlInspection.LoadHtml(htmlArrUpdated[15]);
            var rowsInspection = htmlInspection.DocumentNode.SelectNodes("//" + rTag + "/" + thTag);
            var arrResInspection = System.Text.RegularExpressions.Regex.Split(htmlInspection.DocumentNode.InnerText, @"(\r\n)+\s", RegexOptions.Singleline);
            var getTableRowDataInspection = new List<string>();
            foreach (var t in arrResInspection) { if (!string.IsNullOrWhiteSpace(t) && !t.Contains("\r\n")) { getTableRowDataInspection.Add(t.Trim()); } }

            DataTable inspectionInfo = new DataTable();
            int cols = 5;
            for (int s = 1; s <= getTableRowDataInspection.Count; s += cols) {
                List<object> itms = new List<object>();
                if (s == 1) {
                    for (int t = 1; t <= cols; t++) {
                        inspectionInfo.Columns.Add(getTableRowDataInspection[t - 1]);
                    }
                } else if (s <= getTableRowDataInspection.Count) {
                    for (int i = s; i < (cols + s); i++) {
                        try {
                            itms.Add(getTableRowDataInspection[i - 1]);
                        } catch {
                            break;
                        }
                    }
                    // A final group of fewer than five texts still becomes a row, with its
                    // trailing columns empty.
                    inspectionInfo.Rows.Add(itms.ToArray());
                    itms = new List<object>();
                }
            }
            // DtQuery ends with Search_Results, Company_Info and Company_Inspections at indexes 0,
            // 1 and 2.
            index = this.dtQuery.Tables.Count;
            dtQuery.Tables.Add(inspectionInfo);
            dtQuery.Tables[index].TableName = "Company_Inspections";

        }

    }
}
