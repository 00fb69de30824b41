using SyneRex.BusinessLogic.classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static SyneRex.BusinessLogic.formats.formatMy;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// Builds the pop-up name list under a search box and copies a chosen row back into it. Each
    /// method has a TextBox overload and a MaterialSkin text field overload, and the pairs differ
    /// in small ways, so check both when changing one.
    /// </summary>
    public class Searches
    {
        //[NEW] NAME SEARCH CODE
        /// <summary>
        /// instantiates and adds the data of the search list to the datagridview of name choices
        /// </summary>
        /// <param name="searchStringEntered"></param>
        /// <param name="dgvSearchDisplayer"></param>
        /// <param name="dtMasterSourceData"></param>
        /// <param name="idNumberHolder"></param>
        /// <param name="displayFieldName"></param>
        public static void getNameChoices(string searchStringEntered, DataGridView dgvSearchDisplayer, DataTable dtMasterSourceData,
            TextBox idNumberHolder, string displayFieldName)
        {

            List<nameSearch> namesToSearch = new List<nameSearch>();

            //[DRIVER SEARCH]
            if (displayFieldName.ToLower().Contains("driver"))
            {
                // Driver numbers are sorted shortest first, and every later match replaces the
                // list. The longest number found in the typed text wins. For example, with "7" and
                // "17" on file, typing "17" leaves "17 - NAME".
                List<string> drivers_Ordered_by_length =
                            dtMasterSourceData.AsEnumerable().Cast<DataRow>().OrderBy(dr => dr["DriverNumber"].ToString().Length).Select(dr => dr["DriverNumber"].ToString()).ToList();


                foreach (string driver_num in drivers_Ordered_by_length)
                {
                    // This is a substring test on the whole typed text, so a driver number that
                    // sits anywhere inside the search counts as a hit.
                    if (searchStringEntered.ToUpper().Contains(driver_num.ToUpper()))
                    {
                        //get the fullname for the driver
                        DataRow[] selectedRows = dtMasterSourceData.Select($"DriverNumber = '{driver_num.Replace("'", "''")}'");

                        if (selectedRows.Count() > 0)
                        {
                            //insert new data into the BindingSource element
                            foreach (DataRow dr in selectedRows)
                            {
                                string fullName = dr["FullName"].ToString().ToUpper();
                                // The list is replaced rather than added to, so the driver search
                                // yields at most one entry.
                                namesToSearch = new List<nameSearch>();

                                //set driver number and name...
                                namesToSearch.Add(new nameSearch() { displayedStr = $"{driver_num.ToUpper()} - {fullName}" });

                                // Only the first row for a driver number is used, even if the
                                // table holds duplicates.
                                break;
                            }//confirm row exists
                        }
                    }//do contain number search

                }//for each driver in the list

            }

            //[OTHER - COMPANY/DUMMY/CLUB/EMPLOYEE SEARCH]
            if (namesToSearch.Count < 1)
            {
                //hide the list if we don't have any data in it
                if (!idNumberHolder.ContainsFocus) { dgvSearchDisplayer.Visible = false; return; }

            
                //get name without numbers or alpha characters
                string alphaNumSearch = alphaNumericPlusThreeOther.Invoke(searchStringEntered);

                // For an empty search this array is empty, and strChars[0] throws. The catch below
                // swallows that and skips the split.
                char[] strChars = alphaNumSearch.ToCharArray();

                //if first character is a letter and we have a two character number, then we need to SPLIT...
                try { if (char.IsLetter(strChars[0])) { string two_char_number = ""; two_char_number = Regex.Match(alphaNumSearch, @"[0-9]{2,}").Value.ToString(); if (two_char_number != "") { alphaNumSearch = alphaNumSearch.Replace(two_char_number, " " + two_char_number).Replace("  ", " "); } } }
                catch { }

                //initialize
                string searchNumOnly = "";


                //split the search 
                var splitSearch = alphaNumSearch.Split(' ').ToList();

                //if our search is only one characters those two different ways
                //we need to build two search criteria out of it to build a like statement
                //else, we need to that for all criteria we have in our split

                //if the split only has one element, would be because they searched for a name with no space in it
                if (splitSearch.Count == 1 && !string.IsNullOrWhiteSpace(splitSearch[0]))
                {
                    //get the numeric portion in the search
                    searchNumOnly =
                        Regex.Match(splitSearch[0], @"[0-9]{1,}").Value.ToString();

                    //if there is a numeric portion, then we need to split and remove the number from the string
                    if (!string.IsNullOrWhiteSpace(searchNumOnly))
                    {
                        // A single word with digits becomes a name part and a number part. For
                        // example, "SMITH12" becomes "SMITH" and "12". Each part becomes a
                        // separate LIKE term, so the order of the two does not matter.
                        splitSearch = new List<string>() { splitSearch[0].Replace(searchNumOnly, ""), searchNumOnly };
                    }
                }


                //..................................................................................................


                string strJoinedSearch = String.Join("%' AND " + displayFieldName + " LIKE '%", splitSearch);
                // Every term must match the display field. For example, "ACME 12" gives "Field
                // LIKE '%ACME%' AND Field LIKE '%12%'". Quotes in the terms are not doubled here,
                // so what they do depends on what alphaNumericPlusThreeOther strips.
                string modded_DataView = displayFieldName + " LIKE '%" + strJoinedSearch + "%'";

                // In this overload the broker trailer is joined with OR. Any row whose
                // BrNameAlphaNumeric matches is also listed, even when the display field does not
                // match.
                string BrkrNameTrailer = "";
                //add a trailer to the search criteria...
                if (displayFieldName.Contains("Broker"))
                {
                    // The squeezed alphanumeric form lets a broker match regardless of spaces or
                    // punctuation typed between words.
                    string broker_Name_AlphaNumeric = format.getAlphaNumericOnly(alphaNumSearch);


                    //split by an open space
                    if (!string.IsNullOrWhiteSpace(searchNumOnly))
                    {
                        // The number part is removed so that only the name letters are tested
                        // against BrNameAlphaNumeric.
                        string brokerNamePart = broker_Name_AlphaNumeric.ToUpper().Replace(searchNumOnly, "");
                        if (!string.IsNullOrEmpty(brokerNamePart)) { BrkrNameTrailer = " OR BrNameAlphaNumeric LIKE '%" + brokerNamePart + "%'"; }
                    }
                    else
                    {
                        BrkrNameTrailer = " OR BrNameAlphaNumeric LIKE '%" + broker_Name_AlphaNumeric.ToUpper() + "%'";

                    }

                }
                // Rows with a blank display value are dropped, so an empty-named record never
                // appears in the list.
                namesToSearch =
                    dtMasterSourceData.Select(modded_DataView + BrkrNameTrailer)
                    .AsEnumerable().Cast<DataRow>()
                    .Where(dr => !string.IsNullOrWhiteSpace(dr[displayFieldName].ToString()))
                    .Select(dr => new nameSearch() { displayedStr = dr[displayFieldName].ToString() }).ToList();
            }



            //[SET SEARCH DATA FOR BINDER]
            if (namesToSearch.Count > 0)
            {    //add the elements for your selected not found record
                // The suffix marks the top row as the current choice. enterNameChoice strips it
                // again before matching, so both sides must use this same constant.
                namesToSearch[0].displayedStr = namesToSearch[0].displayedStr + currentSelectionText;
            }

            //[MODIFY DISPLAY OPTIONS]
            int width = 398; int left_pos = idNumberHolder.Left; if (displayFieldName.Contains("Broker")) { width = 600; left_pos = idNumberHolder.Left - 112; }

            // The broker list is wider and shifted 112 pixels left so the longer broker lines fit.
            // The height is fixed at 150.
            dgvSearchDisplayer.Size = new System.Drawing.Size(width, 150); //set the width to be responsive
            dgvSearchDisplayer.Location = new System.Drawing.Point(left_pos, idNumberHolder.Top + idNumberHolder.Height + 3);//set the left position to be modified, if we are calling informlistspec
            // This overload always shows the grid, even when the list is empty. The MaterialSkin
            // overload shows it only when there are results.
            dgvSearchDisplayer.DataSource = namesToSearch;
            dgvSearchDisplayer.Visible = true;
            dgvSearchDisplayer.ColumnHeadersVisible = false;
            dgvSearchDisplayer.RowHeadersVisible = false;
            dgvSearchDisplayer.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Disabling the grid keeps focus in the text box while the user types. The choice is
            // made through enterNameChoice, not by clicking.
            dgvSearchDisplayer.Enabled = false;
            dgvSearchDisplayer.BringToFront();

            //[modify colors]
            dgvSearchDisplayer.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            dgvSearchDisplayer.BackgroundColor = System.Drawing.Color.Yellow;

        }

        /// <summary>
        /// instantiates and adds the data of the search list to the datagridview of name choices
        /// </summary>
        /// <param name="searchStringEntered"></param>
        /// <param name="dgvSearchDisplayer"></param>
        /// <param name="dtMasterSourceData"></param>
        /// <param name="idNumberHolder"></param>
        /// <param name="displayFieldName"></param>
        public static void getNameChoices(string searchStringEntered, DataGridView dgvSearchDisplayer, DataTable dtMasterSourceData,
            MaterialSkin.Controls.MaterialSingleLineTextField idNumberHolder, string displayFieldName)
        {

            // Declared here, outside the search block, because the broker branch below reassigns
            // it from the whole search string.
            string searchNumOnly = "";

            List<nameSearch> namesToSearch = new List<nameSearch>();

            //[DRIVER SEARCH]
            if (displayFieldName.ToLower().Contains("driver"))
            {
                // Same shortest-first order as the TextBox overload, so the longest driver number
                // contained in the search wins.
                List<string> drivers_Ordered_by_length =
                dtMasterSourceData.AsEnumerable().Cast<DataRow>().OrderBy(dr => dr["DriverNumber"].ToString().Length).Select(dr => dr["DriverNumber"].ToString()).ToList();


                foreach (string driver_num in drivers_Ordered_by_length)
                {
                    if (searchStringEntered.ToUpper().Contains(driver_num.ToUpper()))
                    {
                        //get the fullname for the driver
                        DataRow[] selectedRows = dtMasterSourceData.Select($"DriverNumber = '{driver_num.Replace("'", "''")}'");

                        if (selectedRows.Count() > 0)
                        {
                            //insert new data into the BindingSource element
                            foreach (DataRow dr in selectedRows)
                            {
                                string fullName = dr["FullName"].ToString().ToUpper();
                                namesToSearch = new List<nameSearch>();

                                //set driver number and name...
                                namesToSearch.Add(new nameSearch() { displayedStr = $"{driver_num.ToUpper()} - {fullName}" });

                                break;
                            }//confirm row exists
                        }
                    }//driver contains number search
                }//for each driver in the list
            }

            //[OTHER - COMPANY/DUMMY/CLUB/EMPLOYEE SEARCH]
            if (namesToSearch.Count < 1)
            {
                //hide the list if we don't have any data in it
                if (!idNumberHolder.ContainsFocus) { dgvSearchDisplayer.Visible = false; }


                //get name without numbers or alpha characters
                searchStringEntered = alphaNumericPlusThreeOther.Invoke(searchStringEntered);//trans, br, drv options

                // Unlike the other overload, this one overwrites searchStringEntered itself, and
                // the later steps read the cleaned text.
                char[] strChars = searchStringEntered.ToCharArray();

                //if first character in string is letter and we have a 2 character number after it, then we need to split it...
                try { if (char.IsLetter(strChars[0])) { string two_char_number = ""; two_char_number = Regex.Match(searchStringEntered, @"[0-9]{2,}").Value.ToString(); if (two_char_number != "") { searchStringEntered = searchStringEntered.Replace(two_char_number, " " + two_char_number).Replace("  ", " "); } } }
                catch { }


                //split the search 
                var splitSearch = searchStringEntered.Split(' ').ToList();//up to 4 options

                //if our search is only one characters those two different ways
                //we need to build two search criteria out of it to build a like statement
                //else, we need to that for all criteria we have in our split

                //if the split only has one element, would be because they searched for a name with no space in it
                if (splitSearch.Count == 1 && !string.IsNullOrWhiteSpace(splitSearch[0]))
                {
                    //get the numeric portion in the search
                    searchNumOnly =
                        Regex.Match(splitSearch[0], @"[0-9]{1,}").Value.ToString();

                    //if there is a numeric portion, then we need to split and remove the number from the string
                    if (!string.IsNullOrWhiteSpace(searchNumOnly))
                    {
                        // Splits something like "SMITH12" into "SMITH" and "12" so each becomes a
                        // separate LIKE term.
                        splitSearch = new List<string>() { splitSearch[0].Replace(searchNumOnly, ""), searchNumOnly };
                    }
                }


                //..................................................................................................


                string strJoinedSearch = String.Join("%' AND " + displayFieldName + " LIKE '%", splitSearch);
                // All terms are ANDed against the display field, as in the TextBox overload.
                string modded_DataView = displayFieldName + " LIKE '%" + strJoinedSearch + "%'";

                // Here the broker trailer is joined with AND, which narrows the results. The
                // TextBox overload widens them with OR instead.
                string BrkrNameTrailer = "";
                //add a trailer to the search criteria...
                if (displayFieldName.Contains("Broker"))
                {
                    string broker_Name_AlphaNumeric = format.getAlphaNumericOnly(searchStringEntered);

                    // Recomputed from the full search so that a number is caught even when the
                    // text had spaces and was not a single word.
                    searchNumOnly = Regex.Match(searchStringEntered, @"[0-9]{1,}").Value.ToString();

                    //split by an open space
                    if (!string.IsNullOrWhiteSpace(searchNumOnly))
                    {
                        // When a number was typed, it must appear in BrokerNumber and the rest of
                        // the text in BrNameAlphaNumeric. For example, "ACME 12" requires
                        // BrokerNumber LIKE '%12%'.
                        BrkrNameTrailer = " AND BrNameAlphaNumeric LIKE '%" + broker_Name_AlphaNumeric.ToUpper().Replace(searchNumOnly, "") + "%' AND BrokerNumber LIKE '%" + searchNumOnly + "%'";
                    }
                    else
                    {
                        BrkrNameTrailer = " AND BrNameAlphaNumeric LIKE '%" + broker_Name_AlphaNumeric.ToUpper() + "%'";

                    }

                }

                namesToSearch =
                    dtMasterSourceData.Select(modded_DataView + BrkrNameTrailer)
                    .AsEnumerable().Cast<DataRow>()
                    .Where(dr => !string.IsNullOrWhiteSpace(dr[displayFieldName].ToString()))
                    .Select(dr => new nameSearch() { displayedStr = dr[displayFieldName].ToString() }).ToList();
            }

            // Nothing is laid out or shown when there are no matches. The grid keeps its earlier
            // contents and visibility, apart from the hide step above.
            if (namesToSearch.Count > 0)
            {
                //add the elements for your selected not found record
                namesToSearch[0].displayedStr = namesToSearch[0].displayedStr + currentSelectionText;


                //[MODIFY DISPLAY OPTIONS]
                int width = 398; int left_pos = idNumberHolder.Left; if (displayFieldName.Contains("Broker")) { width = 600; left_pos = idNumberHolder.Left - 112; }

                dgvSearchDisplayer.Size = new System.Drawing.Size(width, 150); //set the width to be responsive
                dgvSearchDisplayer.Location = new System.Drawing.Point(left_pos, idNumberHolder.Top + idNumberHolder.Height + 3);//set the left position to be modified, if we are calling informlistspec
                dgvSearchDisplayer.DataSource = namesToSearch;
                dgvSearchDisplayer.Visible = true;
                dgvSearchDisplayer.ColumnHeadersVisible = false;
                dgvSearchDisplayer.RowHeadersVisible = false;
                dgvSearchDisplayer.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dgvSearchDisplayer.Enabled = false;
                dgvSearchDisplayer.BringToFront();

                dgvSearchDisplayer.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                dgvSearchDisplayer.BackgroundColor = System.Drawing.Color.Yellow;

            }//search parameters
        }

        //ENTER NAME SEARCH
        /// <summary>
        /// grabs the name from your list and ENTERS IT INTO THE SEARCH BOX
        /// </summary>
        /// <param name="idNumberHolder"></param>
        /// <param name="dgvSearchDisplayer"></param>
        public static void enterNameChoice(TextBox idNumberHolder, DataGridView dgvSearchDisplayer, bool enter_id = true)
        {
            // The broker ID is cleared first, so any failure or non-match below leaves it empty
            // rather than stale.
            frmELNEBEX.selectedBrokerBrokerID = "";

            // Every failure is swallowed, including an empty grid at Rows[0] and no match at
            // contains_whole_search[0]. The text box is then left unchanged.
            try
            {
                string idNumber = idNumberHolder.Text;

                // Rows[0] throws when the grid has no rows. That is caught below, and the grid is
                // not hidden in that case.
                if (dgvSearchDisplayer.Rows != null && !dgvSearchDisplayer.Rows[0].IsNewRow && !string.IsNullOrWhiteSpace(idNumber))
                {
                    //get the searched name, PRESUMPTIVELY sans current selection text
                    //that allows us to know the actual record oriignally intended, instead of having to research the query of who it is

                    //[params]
                    string searchedName = dgvSearchDisplayer[0, 0].Value.ToString()
                        .Replace(currentSelectionText, "").Replace("[InActive]", "").Trim();

                    // The top row is cleaned first so it leads the list. Later rows only have the
                    // current-selection suffix removed, so an "[InActive]" tag stays in them.
                    List<string> namesToSearch = new List<string>() { searchedName };

                    //..............
                    foreach (DataGridViewRow dg_row in dgvSearchDisplayer.Rows)
                    {
                        //if row is not empty, then add it to the listje
                        if (!dg_row.IsNewRow)
                        {
                            //[params]
                            string rowElement = dg_row.Cells[0].Value.ToString().Replace(currentSelectionText, "");

                            //add a new element to the list
                            if (!namesToSearch.Contains(rowElement))
                            {
                                // Duplicates are skipped, so a row equal to the cleaned top entry
                                // is not added twice.
                                namesToSearch.Add(rowElement);
                            }
                        }
                    }

                    /////////////////////////////////////////////

                    //[QUERY ORDER OF PRECEDENCE]
                    //starts with 
                    //equals whole search

                    var starts_with_whole_search =
                                    namesToSearch
                                    .Where(ltl => ltl.ToUpper().StartsWith(idNumber.ToUpper()))
                                    .Select(ltl => ltl.Split(':')).ToList();

                    // This is the weakest test, a substring anywhere. It is the last fallback when
                    // nothing matches more strictly.
                    var contains_whole_search =
                        namesToSearch
                        .Where(ltl => ltl.ToUpper().Contains(idNumber.ToUpper()))
                        .Select(ltl => ltl.Split(':')).ToList();

                    // This is the strictest test: the first space-separated word must equal the
                    // typed text in upper case. For example, typing "12" picks "12 - NAME" over
                    // "112 - NAME".
                    var contains_exact_whole_search =
                        namesToSearch
                        .Where(ltl => ltl.ToUpper().Contains(idNumber.ToUpper()) && ltl.Split(' ')[0].Trim() == idNumber.ToUpper())
                        .Select(ltl => ltl.Split(':')).ToList();



                    //set the ID textbox to be the first entry in your list
                    //since most of the time, it will be only 1 element

                    //[IS NOT ID]
                    if (!enter_id)
                    {
                        //get the broker id first..

                        //begin by setting it equal to the first row we found that begins ith the whole search string
                        //if that does not exist, then check one level lower to see if our whole search display grid contains the string
                        //if that does not exist, then fallback to our last option - of the whole search existing as it's own term with a space in between it
                        //
                        //if we NEVER enter the query at all, and the element does not exist in the list? well, the item in the 0 index
                        //is the current selection anyway, which means the element will be itself. 

                        string[] namesplit = dgvSearchDisplayer[0, 0].Value.ToString().Split(':');
                        // The order is exact first word, then starts with, then contains. If all
                        // three are empty, indexing [0] throws and the catch leaves the box as
                        // typed.
                        namesplit = contains_exact_whole_search.Count > 0 ? contains_exact_whole_search[0] :
                            starts_with_whole_search.Count > 0 ? starts_with_whole_search[0] : contains_whole_search[0];

                        // Only entries with a ':' go on to the broker ID step, because
                        // namesplit[0] is the text before the first colon.
                        if(namesplit.Count() > 1) { 
                            // The text before the colon is read as "ID - name" split on '-'. A
                            // name that itself contains '-' is cut at its first hyphen.
                            string[] broker_namesplit = namesplit[0].Trim().Split('-');
                
                            if ((broker_namesplit).Count() > 1)
                            {
                                // The box gets the name part, and the part before the hyphen is
                                // kept as the broker ID.
                                idNumberHolder.Text = broker_namesplit[1].Trim();
                                frmELNEBEX.selectedBrokerBrokerID = broker_namesplit[0].Trim();//set the broker number
                            }
                    
                    
                    
                        }

                    }
                    //[IS ID]
                    else
                    {

                        // Same order of choice as the broker branch above.
                        string[] setElement = contains_exact_whole_search.Count > 0 ? contains_exact_whole_search[0] :
                            starts_with_whole_search.Count > 0 ? starts_with_whole_search[0] : contains_whole_search[0];

                        // The whole text before any ':' goes into the box in upper case. The
                        // MaterialSkin overload keeps only the first word instead.
                        idNumberHolder.Text = setElement[0].Trim().ToUpper();

                    }

                    dgvSearchDisplayer.Visible = false;
                }


                // An empty search always hides the list, even when the grid had rows.
                if (string.IsNullOrWhiteSpace(idNumber))
                {
                    dgvSearchDisplayer.Visible = false;
                }//hide the search
            }
            catch { }

        }

        //ENTER NAME SEARCH
        /// <summary>
        /// grabs the name from your list and ENTERS IT INTO THE SEARCH BOX
        /// </summary>
        /// <param name="idNumberHolder"></param>
        /// <param name="dgvSearchDisplayer"></param>
        public static void enterNameChoice(MaterialSkin.Controls.MaterialSingleLineTextField idNumberHolder, DataGridView dgvSearchDisplayer, bool enter_id = true)
        {
            // The broker ID is cleared first so a failed selection never keeps an earlier ID.
            frmELNEBEX.selectedBrokerBrokerID = "";

            try
            {
                string idNumber = idNumberHolder.Text;

                // Rows[0] throws on an empty grid. The outer catch handles it, and the grid stays
                // visible.
                if (dgvSearchDisplayer.Rows != null && !dgvSearchDisplayer.Rows[0].IsNewRow && !string.IsNullOrWhiteSpace(idNumber))
                {
                    //get the searched name, PRESUMPTIVELY sans current selection text
                    //that allows us to know the actual record oriignally intended, instead of having to research the query of who it is

                    //[params]
                    string searchedName = dgvSearchDisplayer[0, 0].Value.ToString()
                        .Replace(currentSelectionText, "").Replace("[InActive]", "").Trim();

                    // The cleaned top row comes first so it is favoured when several rows tie.
                    List<string> namesToSearch = new List<string>() { searchedName };

                    //..............
                    foreach (DataGridViewRow dg_row in dgvSearchDisplayer.Rows)
                    {
                        //if row is not empty, then add it to the listje
                        if (!dg_row.IsNewRow)
                        {
                            //[params]
                            string rowElement = dg_row.Cells[0].Value.ToString().Replace(currentSelectionText, "");

                            //add a new element to the list
                            if (!namesToSearch.Contains(rowElement))
                            {
                                // Keeps each distinct row once.
                                namesToSearch.Add(rowElement);
                            }
                        }
                    }

                    /////////////////////////////////////////////

                    //[QUERY ORDER OF PRECEDENCE]
                    //starts with 
                    //equals whole search

                    var starts_with_whole_search =
                                    namesToSearch
                                    .Where(ltl => ltl.ToUpper().StartsWith(idNumber.ToUpper()))
                                    .Select(ltl => ltl.Split(':')).ToList();

                    // Substring anywhere, used only when neither stricter list has a match.
                    var contains_whole_search =
                        namesToSearch
                        .Where(ltl => ltl.ToUpper().Contains(idNumber.ToUpper()))
                        .Select(ltl => ltl.Split(':')).ToList();

                    // The first word must equal the typed text exactly, so short IDs are not
                    // captured by longer ones.
                    var contains_exact_whole_search =
                       namesToSearch
                       .Where(ltl => ltl.ToUpper().Contains(idNumber.ToUpper()) && ltl.Split(' ')[0].Trim() == idNumber.ToUpper())
                       .Select(ltl => ltl.Split(':')).ToList();




                    //set the ID textbox to be the first entry in your list
                    //since most of the time, it will be only 1 element

                    //[IS NOT ID]
                    if (!enter_id)
                    {
                        //get the broker id first...

                        //begin by setting it equal to the first row we found that begins ith the whole search string
                        //if that does not exist, then check one level lower to see if our whole search display grid contains the string
                        //if that does not exist, then fallback to our last option - of the whole search existing as it's own term with a space in between it
                        //
                        //if we NEVER enter the query at all, and the element does not exist in the list? well, the item in the 0 index
                        //is the current selection anyway, which means the element will be itself. 

                        string[] namesplit = dgvSearchDisplayer[0, 0].Value.ToString().Split(':');
                        // If no list has a match, [0] throws and the catch keeps the typed text.
                        namesplit = contains_exact_whole_search.Count > 0 ? contains_exact_whole_search[0] :
                            starts_with_whole_search.Count > 0 ? starts_with_whole_search[0] : contains_whole_search[0];

                        // A ':' is required before a broker ID is taken. Without one, the box and
                        // the ID stay as they were.
                        if (namesplit.Count() > 1)
                        {
                            // Split on '-' into ID and name. Only the first two parts are used.
                            string[] broker_namesplit = namesplit[0].Trim().Split('-');

                            if ((broker_namesplit).Count() > 1)
                            {
                                idNumberHolder.Text = broker_namesplit[1].Trim();
                                frmELNEBEX.selectedBrokerBrokerID = broker_namesplit[0].Trim();//set the broker number
                            }



                        }

                    }
                    //[IS ID]
                    else
                    {
                        string[] setElement = contains_exact_whole_search.Count > 0 ? contains_exact_whole_search[0] :
                            starts_with_whole_search.Count > 0 ? starts_with_whole_search[0] : contains_whole_search[0];

                        // Split always returns at least one element, so the empty-string branch
                        // never runs. The value is the first word, for example "12" from "12 -
                        // NAME".
                        string eleFocusIS = setElement[0].Split(' ').Length > 0  ? setElement[0].Split(' ')[0].Trim() : "";

                        idNumberHolder.Text = eleFocusIS;
                        // In this overload the ID branch also records the chosen first word as the
                        // broker ID.
                        frmELNEBEX.selectedBrokerBrokerID = eleFocusIS;
                    }

                    // The list is hidden only after a successful pick. On an exception it stays
                    // visible.
                    dgvSearchDisplayer.Visible = false;
                }


                // An empty search hides the list whether or not the grid had rows.
                if (string.IsNullOrWhiteSpace(idNumber))
                {
                    dgvSearchDisplayer.Visible = false;
                }//hide the search
            }
            catch { }

        }


        /// <summary>
        /// search the driver naming convention
        /// </summary>
        /// <param name="driverNumber"></param>
        /// <param name="dt_drivers"></param>
        /// <param name="class_drivers"></param>
        /// <returns></returns>
        public static string driverNameAndContactPhone(string driverNumber, DataTable dt_drivers, List<Drivers> class_drivers)
        {
            // Returns "DriverNumber - FullName - CellPhone", or an empty string if the source is
            // missing or has no match.
            string retString = "";

            // Exactly one source must be given. If both or neither is set, the else branch returns
            // an empty string.
            if (dt_drivers == null && class_drivers != null && class_drivers.Count > 0)
            {
                // This is an exact, case-sensitive match, unlike the upper-cased matching in the
                // search methods.
                var driverListJe = class_drivers.Where(a => a.DriverNumber == driverNumber).Select(a => a).ToList();

                if (driverListJe.Count > 0)
                {
                    retString = driverListJe[0].DriverNumber + " - " + driverListJe[0].FullName + " - " + driverListJe[0].CellPhone;
                }
            }
            else if (dt_drivers != null && dt_drivers.Rows.Count > 0 && class_drivers == null)
            {
                // Single quotes are doubled for the DataTable filter. A null driverNumber gives
                // "DriverNumber = ''".
                DataRow[] matchedDrivers = dt_drivers.Select($"DriverNumber = '{driverNumber?.Replace("'", "''")}'");

                if (matchedDrivers.Count() > 0)
                    {
                        // Only the first matching row is used.
                        retString = matchedDrivers[0]["DriverNumber"].ToString() + " - " + matchedDrivers[0]["FullName"].ToString() + " - " + matchedDrivers[0]["CellPhone"].ToString();
                    }



                
            }
            else
            {
                retString = "";
            }
            return retString;
        }

        /// <summary>
        /// search the dispatcher naming convention
        /// </summary>
        /// <param name="dispatcherNumber"></param>
        /// <param name="dt_dispatchers"></param>
        /// <param name="class_dispatchers"></param>
        /// <returns></returns>
        public static string dispatcherNameAndContactPhone(string dispatcherNumber, DataTable dt_dispatchers, List<Staff> class_dispatchers)
        {
            // Returns "StaffNumber - First Last - Phone", or an empty string.
            string retString = "";

            // As with drivers, exactly one of the table and the list must be given.
            if (dt_dispatchers == null && class_dispatchers != null && class_dispatchers.Count > 0)
            {
                var disListJe = class_dispatchers.Where(a => a.sStaffNumber == dispatcherNumber).Select(a => a).ToList();

                if (disListJe.Count > 0)
                {
                    retString = disListJe[0].sStaffNumber + " - " + disListJe[0].sFirstName + " " + disListJe[0].sLastName + " - " + disListJe[0].sPhone;
                }
            }
            else if (dt_dispatchers != null && dt_dispatchers.Rows.Count > 0 && class_dispatchers == null)
            {
                // Quotes are doubled for the filter expression. A null number matches an empty
                // staff number.
                DataRow[] matchedDispatchers = dt_dispatchers.Select($"sStaffNumber = '{dispatcherNumber?.Replace("'", "''")}'");

                if (matchedDispatchers.Count() > 0)
                {
                    // Only the first matching row is used.
                    retString = matchedDispatchers[0]["sStaffNumber"].ToString() + " - " + matchedDispatchers[0]["sFirstName"].ToString() + " " + matchedDispatchers[0]["sLastName"].ToString() + " - " + matchedDispatchers[0]["sPhone"].ToString();
                }


            }
            else
            {
                retString = "";
            }
            return retString;
        }


        /// <summary>
        /// This is appended to the top search result and stripped by enterNameChoice. Its two
        /// leading spaces are part of the match, so change it only in this one place.
        /// </summary>
        public static string currentSelectionText = "  (Current Selection)";

        /// <summary>
        /// Row type for the pop-up grid. The grid's single column comes from displayedStr.
        /// </summary>
        public class nameSearch
        {
            public string displayedStr { get; set; }

            public nameSearch()
            {

            }
        }

    }


    ///////////////////////////////////////////////////
    //dollar format functions
    /// <summary>
    /// init a new dollarArSpacedFormat class, and pass in the formattedDollarLEN
    /// get the RetSpace
    /// masterFile_Dep_cov_Full_Length needs to be the MAX length variable
    /// you will see individual lengths for 
    /// doubleSpaceRetFormat.Invoke(dollarArPreStr, formattedDollarLEN)
    /// and/or
    /// doubleSpaceRetFormat.Invoke(formattedDollarLEN, dollarArPreStr)
    /// </summary>
    public class spaceFormat
    {
        /// <summary>
        /// RetStringWithSpaces is the RetSpace string with the 
        /// original string passed into it replaced with RetSpace
        /// </summary>
        private string retStringWithSpaces;
        /// <summary>
        /// adds the spaces to your formatted FormattedStringLENstring
        /// as a left pad - same functionality as SQL admin tool right pad, or... left justified
        /// </summary>
        private string retStringWithSpaces_PreStr;
        /// <summary>
        /// adds the spaces to your formatted FormattedStringLENstring
        /// as a right pad - same functionality as SQL admin tool left pad, or... right justified
        /// </summary>
        private string retStringWithSpaces_PostStr;

        //public get
        /// <summary>
        /// get the entire RetSpace like "                  ", as a CSS - place a CSS or iTextSharp ALWAYS after this string
        /// </summary>
        public string RetSpace
        {
            get { return retSpace; }
        }
        /// <summary>
        /// get the retStringWithSpaces like "<div style = 'color:red'  + this RetString + "</div> as a CSS - place a CSS or iTextSharp ALWAYS after this string
        /// </summary>
        public string RetStringWithSpaces
        {
            get { return retStringWithSpaces; }
        }
        /// <summary>
        /// get the retStringWithSpaces_PreStr like " 4.50" as a CSS - place a CSS or iTextSharp ALWAYS after this string
        /// </summary>
        public string RetStringWithSpaces_PreStr
        {
            get { return retStringWithSpaces_PreStr; }
        }
        /// <summary>
        /// get the retStringWithSpaces_PreStr like "4.50 " as a CSS - place a CSS or iTextSharp ALWAYS after this string
        /// </summary>
        public string RetStringWithSpaces_PostStr
        {
            get { return retStringWithSpaces_PostStr; }
        }

        //must have a global variable to show
        private string retSpace = " ";

        /// <summary>
        /// Builds padding for a value shown in a fixed-width column. A null or whitespace value
        /// counts as empty.
        /// </summary>
        public spaceFormat(string FormattedDollarLENstring, int maxFormattedDollarLEN)
        {
            string frmtStr = string.IsNullOrWhiteSpace(FormattedDollarLENstring) == true ? "" : FormattedDollarLENstring;

            int frmtStrLen = 0;

            //set initial length
            try { frmtStrLen = frmtStr.Length; } catch { }

            // retSpace starts as one space, so it ends up one space longer than the gap. For
            // example, "4.50" with a max of 6 gives 3 spaces. If the value is longer than the max,
            // only the single space is left.
            for (int n = 0; n < (maxFormattedDollarLEN - frmtStrLen); n++)
            {
                // Appending in a loop is enough for the short column widths used here.
                retSpace += " ";
            }

            //string goes here
            retStringWithSpaces = frmtStr.Replace(" ", retSpace);
            // These put the padding before or after the value. Because of the extra space, the
            // full width is always maxFormattedDollarLEN + 1.
            retStringWithSpaces_PreStr = retSpace + frmtStr;
            retStringWithSpaces_PostStr = frmtStr + retSpace;
        }
    }
}
