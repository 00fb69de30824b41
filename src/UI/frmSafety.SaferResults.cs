/*
 * Scrapes carrier data out of the HTML loaded in the embedded browser and shows it in two grids.
 * Choosing a report in the national combo box navigates the browser, and when the page finishes
 * loading the completion handler parses the raw page text with regular expressions. Search-result
 * links become Carrier, City, State and DOT_Number rows, filtered by the state typed in the text
 * box, for dgvSearchResults. The page is then cut at its help-label links into Title and Value
 * pairs for dataGridView2, ending with the MCS-150 Mileage entry.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        private void webBrowserResults_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string filterstate = txtGetNameState.Text;

            string gets = webBrowserResults.DocumentText;
            // A match needs 5 to 7 digits after query_string and at least 5 characters after
            // original_query_string, drawn only from uppercase letters, digits, &, whitespace,
            // hyphen and period, closed by the quote and angle bracket, so names with lowercase
            // letters or other punctuation produce no row.
            MatchCollection MatchCarrierResults = Regex.Matches(gets, "(query_param=USDOT&original_query_param=NAME&query_string=)+[0-9]{5,7}(&original_query_string=)+[A-Z0-9\\&\\s\\-\\.]{5,}(\">)+");
            //organize results into the dataset
            DataTable OrderResults = new DataTable();
            OrderResults.Columns.Add("Carrier", typeof(string));
            OrderResults.Columns.Add("City", typeof(string));
            OrderResults.Columns.Add("State", typeof(string));
            OrderResults.Columns.Add("DOT_Number", typeof(string));
            for (int m = 0; m < MatchCarrierResults.Count; m++)
            {
                // The DOT number is the run of digits that follows "&query_string=" in the matched link.
                string MatchDOT = Regex.Match(MatchCarrierResults[m].Value.ToString(), "(?<=&query_string=)[0-9]{5,7}").Value.ToString();
                // Removing the prefix and the closing quote and bracket leaves only the matched
                // name characters.
                string MatchName = Regex.Match(MatchCarrierResults[m].Value.ToString(), "(original_query_string=)+[A-Z0-9\\&\\s\\-\\.]{5,}(\">)+").Value.ToString()
                    .Replace("original_query_string=", "").Replace("\">", "");
                //get city and state
                int segStart = MatchCarrierResults[m].Index;
                // The search window ends at the next carrier link, or at the end of the page for
                // the last one, so a later carrier's city cell is never used; links at 100 and 900
                // give an 800-character window.
                int segEnd = m + 1 < MatchCarrierResults.Count ? MatchCarrierResults[m + 1].Index : gets.Length;
                MatchCollection MatchCityState = Regex.Matches(gets.Substring(segStart, segEnd - segStart), "(align=\"center\"><b>)+[A-Z\\,\\s]{5,}(</b></td>)+");
                // Each carrier link is paired with the first centred bold cell between it and the
                // next carrier link, if there is one.
                string[] CityState = (MatchCityState.Count > 0 ? MatchCityState[0].Value.ToString() : "").Replace("align=\"center\"><b>", "")
                    .Replace("</b></td>", "").Split(',');
                string city = "", state = "";
                // A cell such as "DALLAS, TX" splits into two parts, giving city DALLAS and state
                // TX; with no cell or no comma the split yields one part and both stay empty.
                if (CityState.Length > 1)
                {
                    city = CityState[0].Trim();
                    state = CityState[1].Trim();
                }
                // Rows keep page order, and the DOT number stays a string.
                OrderResults.Rows.Add(MatchName, city, state, MatchDOT);
            }
            // When nothing matches, the grid's data source is left as it was, so earlier results
            // stay visible.
            if (OrderResults.Rows.Count > 0)
            {
                // A blank filter keeps every row, since empty states are empty strings rather than
                // null; quotes are doubled so O'X becomes 'O''X' in the filter expression.
                string mask = String.IsNullOrWhiteSpace(filterstate) ? "State IS NOT NULL" : "State = '" + filterstate.Replace("'", "''") + "'";
                // ToTable copies the filtered rows into a new table, so the grid is bound to a
                // snapshot, not to OrderResults.
                dgvSearchResults.DataSource = new DataView(OrderResults, mask, "", DataViewRowState.CurrentRows).ToTable();
                dgvSearchResults.EnableHeadersVisualStyles = false;

                dgvSearchResults.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgvSearchResults.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgvSearchResults.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgvSearchResults.RowHeadersVisible = false;
                dgvSearchResults.AllowUserToAddRows = false;

                dgvSearchResults.BackgroundColor = frmELNEBEX.lightLightGrayText;
                dgvSearchResults.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
                dgvSearchResults.GridColor = frmELNEBEX.lightNavy2;
                foreach (DataGridViewColumn dc in dgvSearchResults.Columns)
                {
                    // Underscores become spaces, so DOT_Number is headed DOT Number.
                    dc.HeaderText = dc.Name.Replace("_", " ");
                }
                if (dgvSearchResults.Columns.Contains("State"))
                {
                    dgvSearchResults.Columns["State"].Width = 45;
                }
                if (dgvSearchResults.Columns.Contains("DOT_Number"))
                {
                    dgvSearchResults.Columns["DOT_Number"].Width = 85;
                }
                if (dgvSearchResults.Columns.Contains("City"))
                {
                    dgvSearchResults.Columns["City"].Width = 120;
                }
                if (dgvSearchResults.Columns.Contains("Carrier"))
                {
                    dgvSearchResults.Columns["Carrier"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

            }


            // Because the pattern has a capture group, Regex.Split also puts each captured letter
            // into the result array, and the first piece is the text before the first label link.
            var MCTs = Regex.Split(gets, "<(A|a)+ class=\"querylabel\" href=\"saferhelp\\.aspx\\#");
            List<string> MCnTable = new List<string>();
            DataTable MCnTableDataFinal = new DataTable();
            MCnTableDataFinal.Columns.Add("Title", typeof(string));
            MCnTableDataFinal.Columns.Add("Value", typeof(string));
            foreach (string MCTstrip in MCTs) {
                string MCstriphead = BusinessLogic.Reports.FMCSA_Carrier_Or_Broker_Data.GetBetweenTwoWords(">", "<", MCTstrip).Trim();
                string MCnValue = ""; 
                string MCstriprow = BusinessLogic.Reports.FMCSA_Carrier_Or_Broker_Data.GetBetweenTwoWords("<TD ", "</TD>", MCTstrip).Trim();
                // The loop keeps the last non-blank piece after splitting on '>', as each later
                // piece overwrites MCnValue.
                string[] MCstriprowAct = MCstriprow.Replace("<br>", "").Replace("<BR>", "").Split('>');
                foreach (string MCairows in MCstriprowAct)
                {
                    if (MCstriphead.ToLower().Contains("number")&&MCstriphead.ToLower().Contains("mc/")) {
                        // For a label with both "number" and "mc/", the value is the first MC-
                        // followed by two or more digits found anywhere in the cell, whatever
                        // piece the loop is on.
                        MCnValue = Regex.Match(MCstriprow, "(MC-)+[0-9]{2,}").Value.ToString();
                    }
                    else if (!string.IsNullOrWhiteSpace(MCairows))
                    {
                        // Spaces are collapsed in one pass of fours and then twos, so longer runs
                        // can still leave double spaces.
                        MCnValue = MCairows.Replace("&nbsp;", "").Replace("\r\n", "")
                      .Replace("    ", " ").Replace("  ", " ").Replace("</b", "").Trim();
                    }
                }

                // Pieces with both label and value blank are skipped.
                if (!string.IsNullOrWhiteSpace(MCstriphead) || !string.IsNullOrWhiteSpace(MCnValue))
                {
                    // MCnTable keeps every pair as label|value, including those the grid leaves
                    // out.
                    MCnTable.Add(MCstriphead + "|" + MCnValue);
                    if (!MCnValue.Contains("USDOT Number")) {
                        MCnTableDataFinal.Rows.Add(MCstriphead, MCnValue);
                        // Stopping here keeps any labels after the mileage entry out of the grid.
                        if (MCstriphead.Contains("MCS-150 Mileage")) {
                            break;
                        }
                    }
                }

            }
            dataGridView2.DataSource = MCnTableDataFinal;
            dataGridView2.Width = 400;
            dataGridView2.RowHeadersVisible = false;
            // These columns come from the table just bound, so the names Title and Value must
            // match its columns.
            dataGridView2.Columns["Title"].Width = 120;
            dataGridView2.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The page is cut at comment markers made of "<!", dashes or spaces, and "BEGIN:", and
            // the first TABLE element in each piece is rebuilt with its tags.
            var sit = Regex.Split(gets, "(<!)+[\\-\\s]+(BEGIN:)+");
            List<string> tables = new List<string>();
            foreach (string s in sit)
            {
                tables.Add("<TABLE " + BusinessLogic.Reports.FMCSA_Carrier_Or_Broker_Data.GetBetweenTwoWords("<TABLE ", "</TABLE>", s).Trim() + "</TABLE>");
            }
            string BTableCutter = "<TABLE border=\"1\" bordercolor=\"silver\" width=70% cellpadding=3 cellspacing=0 summary=\"Review Information\">";
            string ETableCutter = "</TABLE>";
            // The review-information table is found by its exact opening tag, so any change in
            // that tag's attributes or spacing breaks the match.
            var Cutter = BTableCutter + BusinessLogic.Reports.FMCSA_Carrier_Or_Broker_Data.GetBetweenTwoWords(BTableCutter, ETableCutter, gets).Trim() + ETableCutter;
        }

        private void cmbSafetyReportsNational_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Script error dialogs from the loaded page are suppressed, so navigation is not
                // held up by pop-ups.
                webBrowserResults.ScriptErrorsSuppressed = true;
                // Loading the selected value's address raises DocumentCompleted again, which
                // redoes all parsing for the new page.
                webBrowserResults.Navigate(this.cmbSafetyReportsNational.SelectedValue.ToString());
            }
            catch (Exception)
            {

                // The exception is rethrown unchanged, keeping its original stack trace.
                throw;
            }
        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
