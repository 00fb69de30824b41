/*
 * Turns typed text into a driver or broker choice in two steps. A listing step searches the table
 * and puts a numbered text list in search_OptionsOrResults, plus a dictionary keyed by the
 * zero-padded row number. A resolving step takes text that may hold a '[nnn' marker, looks the
 * number up in that dictionary (falling back to key '000'), and checks the pick against the table.
 * It then sets ID_Number and shows a warning when the check fails. The key format '{0:00#}' and
 * the pattern \[[0-9]{3} must agree for the two steps to connect.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.searchFor
{
    class search_for
    {
        /// <summary>
        /// Read-only results. Which ones get set depends on the constructor and branch, and a
        /// constructor that returns early leaves them null.
        /// </summary>
        public string ID_Number { get { return id_number; } }
        public string search_OptionsOrResults { get { return search_OptionsOrResultsSrc; } }
        public Dictionary<string, string> DriverSearchDictionary { get { return driverSearchDictionary; } }

        private string id_number;
        private string search_OptionsOrResultsSrc;
        private Dictionary<string, string> driverSearchDictionary;

        /// <summary>
        /// Lists drivers whose number, name, phone or email contains the formatted input. Input
        /// longer than one character that holds '[' is treated as an already chosen line: no search
        /// runs, the list and dictionary are empty, and ID_Number is the raw input.
        /// </summary>
        public search_for(string driverNumber, DataTable driverTbl)
        {
            if (driverTbl == null) { return; }
            
            var driverSearchResultsDictionary = new Dictionary<string, string>();

            string searchSource = driverNumber;
            string numberToChar = "";
            int c = 0;

            if (!(searchSource.Length > 1 && searchSource.Contains("[")))
            {
                // The LIKE terms use the text returned by
                // formats.format.Identifier_Number_Formatted, and ID_Number is set to that same
                // formatted text.
                searchSource = formats.format.Identifier_Number_Formatted(driverNumber);

                string searchSourceEscaped = searchSource.Replace("'", "''");
                foreach (DataRow dr in driverTbl.Select("DriverNumber LIKE '%" + searchSourceEscaped + "%' OR FullName LIKE '%" + searchSourceEscaped + "%' OR CellPhone LIKE '%" + searchSourceEscaped + "%' OR EmailAddress LIKE '%" + searchSourceEscaped + "%'"))
                {
                    // Post-increment numbers the rows from 0, and '{0:00#}' pads to three digits:
                    // 0 gives '000', 7 gives '007', 12 gives '012'. From 1000 up all digits are
                    // kept, while the resolver's three-digit pattern reads only the first three.
                    int currencyCoef = c++;
                    numberToChar = numberToChar + " [" + string.Format("{0:00#}", currencyCoef) + "] " + dr["DriverNumber"].ToString() + " - " + dr["FullName"].ToString() + " - " + dr["CellPhone"].ToString() + " - " + dr["EmailAddress"].ToString() + "\n";
                    // The key is the padded number shown in brackets and the value is the
                    // DriverNumber, so the resolving constructor can map a chosen line back to a
                    // driver.
                    driverSearchResultsDictionary.Add(string.Format("{0:00#}", currencyCoef), dr["DriverNumber"].ToString());
                }
            }            
            search_OptionsOrResultsSrc = numberToChar;
            id_number = searchSource;

            driverSearchDictionary = driverSearchResultsDictionary;
        }

        /// <summary>
        /// Resolves a chosen or typed driver. The first '[nnn' in the text selects
        /// select_options[nnn]. Without a marker, and with options present, entry '000', the first
        /// listed row, is used; otherwise the text itself is used. select_options must be non-null.
        /// </summary>
        public search_for(string driverNumber, DataTable driverTbl, Dictionary<string, string> select_options)
        {
            if (driverTbl == null) { return; }

            string searchSource = driverNumber;
            MatchCollection mCol = Regex.Matches(driverNumber, @"\[[0-9]{3}");
            if (mCol.Count > 0)
            {
                // For example, ' [003] 45 - ...' matches '[003' and gives key '003'. An unknown
                // key leaves '003' itself as the search text.
                searchSource = mCol[0].Value.ToString().Replace("[", "");
                string searchKey = searchSource;
                if (select_options.TryGetValue(searchKey, out string foundChoice))
                {
                    searchSource = foundChoice;
                }
            }
            else
            {
                /*means @"\[[0-9]{3}" was not found*/
                if (mCol.Count < 1 && select_options.Count > 0)
                {
                    /*means a drop down resulted - i.e. a search result of 2 or more - select the first record*/
                    string searchKey = "000";
                    if (select_options.TryGetValue(searchKey, out string foundChoice))
                    {
                        searchSource = foundChoice;
                    }
                }
            }

            DataTable driverSearchSource = driverTbl;
            string searchSourceId = searchSource;
            // The text is formatted and stripped of leading and trailing '-' before an exact
            // DriverNumber match.
            searchSource = formats.format.Identifier_Number_Formatted(searchSourceId).Trim('-');
            DataRow[] dtResult = driverSearchSource.Select("DriverNumber = '" + searchSource.Replace("'", "''") + "'");
            if (dtResult.Count() < 1)
            {
                search_OptionsOrResultsSrc =  $@"Driver Not Found";
                id_number = "UNASSIGNED";
                messages.showAlert.msg_Warning(search_OptionsOrResultsSrc, $@"DRIVER NOT FOUND");
                return;
            }
            else if (  !string.IsNullOrWhiteSpace(dtResult[0]["EndDate"].ToString()))
            {
                id_number = "UNASSIGNED";
                search_OptionsOrResultsSrc = $@"Driver# " + searchSource + ", " + dtResult[0]["FullName"].ToString() + " is inactive";
                messages.showAlert.msg_Warning(search_OptionsOrResultsSrc, $@"DRIVER IS NOT ACTIVE");
                return;
            }
            else
            {
                id_number = searchSource;
                return;
            }
        }

        /// <summary>
        /// Broker lookup in two modes chosen by isBroker. Any value other than 'Enter', with text
        /// free of '[', lists matches; 'Enter' resolves a choice. Text containing '[' without
        /// 'Enter' sets nothing.
        /// </summary>
        public search_for(string broker, DataTable brokerHolder, string isBroker, Dictionary<string, string> select_options)
        {
            var brokerSearchResultsDictionary = new Dictionary<string, string>();
            if (!broker.Contains("[") && isBroker != "Enter")
            {
                // Works on a copy so the added cCounter column leaves brokerHolder unchanged; the
                // empty catch covers the case where the column already exists.
                DataTable brokerSearchResults = brokerHolder.Copy();

                try
                {
                    brokerSearchResults.Columns.Add("cCounter", typeof(int));
                }
                catch { }
                // Commas, periods and spaces are removed and the text is upper-cased before
                // matching BrKey, so 'A.B, Co' becomes 'ABCO'. Matches are sorted by BrKey, then
                // BrName, and numbered in that order.
                string searchSource = broker.Replace(",", "").Replace(".", "").Replace(" ", "").ToUpper();
                // Starts at -1 so the first row gets 0 and key '000', the entry the resolver falls
                // back to.
                int c = -1;
                string numberToChar = "";
                DataTable results = new DataView(brokerSearchResults, "BrKey LIKE '%" + searchSource.Replace("'", "''") + "%'", "BrKey ASC, BrName ASC", DataViewRowState.CurrentRows).ToTable();

                foreach (DataRow brp in results.Rows)
                {
                    c = c + 1;
                    numberToChar = numberToChar + "[" + c.ToString("00#") + "] - " + brp["BrName"].ToString() + " : " + brp["BrokerLineAddressInvoice"].ToString() + "\n";

                    brp["cCounter"] = c;
                    // The value has the form 'name : address', the same shape the resolving branch
                    // splits on ':'. ID_Number is not set in this mode.
                    brokerSearchResultsDictionary.Add(c.ToString("00#"), brp["BrName"].ToString() + " : " + brp["BrokerLineAddressInvoice"].ToString());
                }
                search_OptionsOrResultsSrc = numberToChar;
                driverSearchDictionary = brokerSearchResultsDictionary;
                return;
            }
            else
            {
                if (isBroker == "Enter")
                {
                    string searchSource = broker;
                    MatchCollection mCol = Regex.Matches(broker, @"\[[0-9]{3}");
                    if (mCol.Count > 0)
                    {
                        searchSource = mCol[0].Value.ToString().Replace("[", "");
                        string searchKey = searchSource;
                        if (select_options.TryGetValue(searchKey, out string foundChoice))
                        {
                            searchSource = foundChoice;
                        }
                    }
                    else
                    {
                        /*means @"\[[0-9]{3}" was not found*/
                        if (mCol.Count < 1 && select_options != null && select_options.Count > 0)
                        {
                            /*means a drop down resulted - i.e. a search result of 2 or more - select the first record*/
                            string searchKey = "000";
                            if (select_options.TryGetValue(searchKey, out string foundChoice))
                            {
                                searchSource = foundChoice;
                            }
                        }
                    }
                    // Only the text between the first and second ':' becomes the address; 'N : A'
                    // gives key 'N' and address 'A'.
                    string[] arrString = searchSource.Split(':');
                    if (arrString.Length > 1 && !string.IsNullOrWhiteSpace(arrString[1].ToString()))
                    {
                        string sBrokerKey = arrString[0].ToString().Trim(), sBrokerInvoiceAddress = "";
                        try { sBrokerInvoiceAddress = arrString[1].ToString().Trim(); }catch { }
                        // The key must equal a BrName exactly. On a match, ID_Number and the
                        // result text hold the upper-cased name and address.
                        DataRow[] broker_findingLoc = brokerHolder.Select("BrName = '" + sBrokerKey.Replace("'", "''") + "'");
                        if (broker_findingLoc.Count() < 1)
                        {
                            search_OptionsOrResultsSrc = $@"Broker Not Found";
                            id_number = "UNASSIGNED";
                            messages.showAlert.msg_Warning(search_OptionsOrResultsSrc, $@"BROKER NOT FOUND");
                            return;
                        }
                        else
                        {
                            id_number = sBrokerKey.ToUpper();
                            search_OptionsOrResultsSrc = sBrokerInvoiceAddress.ToUpper();
                            return;
                        }
                    }
                    else if (arrString.Length == 1 || string.IsNullOrWhiteSpace(arrString[1].ToString()))
                    {
                        search_OptionsOrResultsSrc = $@"Broker invoice address is missing." + "\n\n" + "This load will not invoice without an address";
                        id_number = arrString[0].ToString().Trim().ToUpper();
                        messages.showAlert.msg_Warning(search_OptionsOrResultsSrc, $@"BROKER ADDRESS NOT FOUND");
                        return;
                    }
                    else
                    {
                        search_OptionsOrResultsSrc = $@"Broker Not Found";
                        id_number = "UNASSIGNED";
                        messages.showAlert.msg_Warning(search_OptionsOrResultsSrc, $@"BROKER NOT FOUND");
                        return;
                    }
                }
            }
        }

        
        public search_for(DataTable driverTbl, string truckOrTrailerNumber)
        {
        }
    }
}
