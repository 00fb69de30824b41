/*
 * Runs a type-ahead lookup against a DataTable. The caller fills an id_directory with the source
 * table, the column or columns and text to match, a DataGridView and the controls that own the
 * search. It then calls searchResults to list matches and searchResultsValue to settle on one
 * value. Both filter properties build DataView row-filter strings from the instance's current
 * fields, so they must be read after those fields are set. searchResults stores the bound table in
 * dtSearchedResults, and searchResultsValue reads that table back before clearing and hiding the
 * grid, so searchResults is expected to run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.searchFor
{
    /// <summary>
    /// meant for directory / 'TMS database' id searches i.e. DRIVERS, TRUCKS, TRAILERS
    /// </summary>
    public class id_directory
    {
        /// <summary>
        /// Table that every filter runs against; it must contain both fieldNameSought and
        /// displayFieldName, because searchResults indexes the grid columns by those names.
        /// </summary>
        public DataTable dtSource { get; set; }
        public string fieldNameSought { get; set; }
        public string fieldValueSought { get; set; }
        /// <summary>
        /// Header text shown over the fieldNameSought column; displayFieldNameAKA likewise begins
        /// the record-count header over the display column.
        /// </summary>
        public string fieldNameSoughtAKA { get; set; }
        public string displayFieldName { get; set; }
        public string displayFieldNameAKA { get; set; }
        /// <summary>
        /// FillWeight of the sought column, set against a fixed 400 for the display column. With
        /// the default of 65, the sought column gets 65/465 of the grid width, about 14%.
        /// </summary>
        public int fieldNameWidth { get; set; } = 65;
        /// <summary>
        /// Comma-separated column names. When set, the filter properties search every listed column
        /// that exists in dtSource instead of fieldNameSought alone, and they skip names with no
        /// matching column.
        /// </summary>
        public string multipleFieldNamesSought { get; set; }
        /// <summary>
        /// Table last bound by searchResults. The filter properties read it, so an empty table
        /// makes them return the match-nothing filter.
        /// </summary>
        public DataTable dtSearchedResults { get; set; }
        public DataGridView displayDGV { get; set; }
        public Point dgvLocation { get; set; } = new Point(0, 0);
        /// <summary>
        /// LIKE filter for DataView and Select. Single quotes in the value are doubled so the value
        /// stays inside the string literal: field DriverNumber with value A'B gives DriverNumber
        /// LIKE '%A''B%'. fieldValueSought must be non-null, since Replace runs before any branch.
        /// </summary>
        public string rowFilterString
        {
            get
            {
                string rFStr = fieldNameSought + " LIKE '%" + fieldValueSought.Replace("'", "''") + "%'";
                List<string> rowFstrLst = new List<string>();
                List<string> affectedControlNames = new List<string>();

                // Only the multi-column branch uses this form, where it is added as a second LIKE
                // clause for each column.
                string fieldValueSought_FormattedForAlphaNumericOnlyString = formats.format.getAlphaNumericOnly(fieldValueSought);

                if (!string.IsNullOrWhiteSpace(multipleFieldNamesSought))
                {
                    foreach (string sS in multipleFieldNamesSought.Split(',').ToList())
                    {
                        if (dtSource.Columns.Contains(sS.Trim()))
                        {
                            // Each column found adds two clauses. For example, 'A, B' with both
                            // columns present gives four clauses joined by OR. If no listed column
                            // exists, the single-column default built on the first line stays.
                            rowFstrLst.Add($@"{sS.Trim()} LIKE '%" + fieldValueSought.Replace("'", "''") + "%'");
                            rowFstrLst.Add($@"{sS.Trim()} LIKE '%" + fieldValueSought_FormattedForAlphaNumericOnlyString + "%'");
                        }
                    }
                    if (rowFstrLst.Count > 0) { rFStr = string.Join(" OR ", rowFstrLst.ToArray()); }
                }
                else if (string.IsNullOrWhiteSpace(fieldValueSought) && dtSearchedResults == null)
                {
                    rFStr = fieldNameSought + " LIKE '%none at all%'";
                }
                else if (dtSearchedResults != null)
                {
                    if (dtSearchedResults.Rows.Count < 1)
                    {
                        rFStr = fieldNameSought + " LIKE '%none at all%'";
                    }
                }
                else
                {
                    rFStr = fieldNameSought + " LIKE '%" + fieldValueSought.Replace("'", "''") + "%'";
                }

                return rFStr;
            }
        }
        /// <summary>
        /// Follows the same branch order as rowFilterString but uses '=' instead of LIKE and has no
        /// alphanumeric-only clause. searchResultsValue tries this filter first, so an exact match
        /// wins over a partial one.
        /// </summary>
        public string rowFilterStringEquals
        {
            get
            {
                string rFStr = fieldNameSought + " = '" + fieldValueSought.Replace("'", "''") + "'";
                List<string> rowFstrLst = new List<string>();
                List<string> affectedControlNames = new List<string>();

                if (!string.IsNullOrWhiteSpace(multipleFieldNamesSought))
                {
                    foreach (string sS in multipleFieldNamesSought.Split(',').ToList())
                    {
                        if (dtSource.Columns.Contains(sS.Trim()))
                        {
                            rowFstrLst.Add($@"{sS.Trim()} = '" + fieldValueSought.Replace("'", "''") + "'");
                        }
                    }
                    if (rowFstrLst.Count > 0) { rFStr = string.Join(" OR ", rowFstrLst.ToArray()); }
                }
                else if (string.IsNullOrWhiteSpace(fieldValueSought) && dtSearchedResults == null)
                {
                    rFStr = fieldNameSought + " = 'none at all'";
                }
                else if (dtSearchedResults != null)
                {
                    if (dtSearchedResults.Rows.Count < 1)
                    {
                        rFStr = fieldNameSought + " = 'none at all'";
                    }
                }
                else
                {
                    rFStr = fieldNameSought + " = '" + fieldValueSought.Replace("'", "''") + "'";
                }


                return rFStr;
            }
        }
        /// <summary>
        /// Controls whose focus decides whether the grid is shown. The first searchResults call
        /// builds affected_controls from affected_textboxes when it is null, so one of the two must
        /// be set.
        /// </summary>
        public List<TextBox> affected_textboxes { get; set; }
        public List<Control> affected_controls { get; set; }

        /// <summary>
        /// Filters dtSource, binds the matches to displayDGV, styles it and shows it only when one
        /// of the affected controls has focus. It also stores the bound table in
        /// id.dtSearchedResults.
        /// </summary>
        public static void searchResults(id_directory id)
        {
            DataTable dtSource                  = id.dtSource;
            string fieldNameSought              = id.fieldNameSought;
            // The upper-cased copy serves only the character and blank checks in this method; the
            // filter itself reads id.fieldValueSought unchanged.
            string fieldValueSought             = id.fieldValueSought.ToUpper();
            string fieldNameSoughtAKA           = id.fieldNameSoughtAKA;
            string displayFieldName             = id.displayFieldName;
            string displayFieldNameAKA          = id.displayFieldNameAKA;
            int fieldNameWidth                  = id.fieldNameWidth;
            string multipleFieldNamesSought     = id.multipleFieldNamesSought;
            DataGridView displayDGV             = id.displayDGV;
            Point dgvLocation                   = id.dgvLocation;

            /*short circuit for items that will cause errors*/
            if (fieldValueSought.Contains("[") || fieldValueSought.Contains("]") || fieldValueSought.Contains("*") || fieldValueSought.Contains("%")) { return; }

            // Brackets, "*" and "%" are already excluded above. DataView treats them specially
            // inside LIKE patterns and raises errors.
            string rStr = id.rowFilterString;
            // ToTable copies the matching rows, with all source columns, into a new table. As a
            // result, dtSearchedResults keeps the schema that searchResultsValue and the filter
            // properties rely on.
            DataTable dtResults = new DataView(dtSource, rStr, "", DataViewRowState.CurrentRows).ToTable();

            // With no text or no hits, an empty table with the same columns is bound instead of
            // null. This keeps dtSearchedResults non-null so the filter properties see zero rows,
            // and the grid is then hidden.
            if (string.IsNullOrWhiteSpace(fieldValueSought) || dtResults.Rows.Count < 1)
            {
                displayDGV.DataSource = new DataView(dtSource, fieldNameSought + " LIKE '%none at all%'", "", DataViewRowState.CurrentRows).ToTable();
                id.dtSearchedResults = (DataTable)displayDGV.DataSource;
                displayDGV.Visible = false;
                return;
            }
            else if (dtResults.Rows.Count > 0)
            {
                displayDGV.DataSource = dtResults;
                id.dtSearchedResults = (DataTable)displayDGV.DataSource;
            }

            // Only the sought and display columns stay visible; every other column bound from
            // dtSource is hidden.
            List<string> visibleColumns = new List<string>() { fieldNameSought, displayFieldName };
            foreach (DataGridViewColumn col in displayDGV.Columns)
            {
                if (visibleColumns.Contains(col.Name))
                {
                    col.Visible = true;
                }
                else
                {
                    col.Visible = false;
                }
            }
            displayDGV.EnableHeadersVisualStyles = false;
            displayDGV.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            displayDGV.ColumnHeadersDefaultCellStyle.BackColor = Color.LightYellow;
            displayDGV.Location = dgvLocation;
            displayDGV.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            displayDGV.DefaultCellStyle.BackColor = Color.Yellow;
            displayDGV.BackgroundColor = Color.Yellow;
            displayDGV.GridColor = Color.Yellow;
            displayDGV.AlternatingRowsDefaultCellStyle.BackColor = Color.Yellow;
            displayDGV.RowHeadersVisible = false;
            displayDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Indexing by name throws if either column is missing from the bound table.
            displayDGV.Columns[fieldNameSought].FillWeight = fieldNameWidth;
            displayDGV.Columns[displayFieldName].FillWeight = 400;
            displayDGV.Height = (displayDGV.ColumnHeadersHeight + 132);
            displayDGV.Columns[fieldNameSought].HeaderText = fieldNameSoughtAKA;

            // The count comes from this instance's results just assigned.
            int cnt = 0;
            if (id.dtSearchedResults != null && id.dtSearchedResults.Rows.Count > 0)
            {
                cnt = id.dtSearchedResults.Rows.Count;
            }            
            ;
            // For example, with displayFieldNameAKA 'Name', one row gives 'Name  -  1 Record
            // Found' and three rows give 'Name  -  3 Records Found'.
            displayDGV.Columns[displayFieldName].HeaderText = displayFieldNameAKA + "  -  " + (cnt.ToString()) + $" Record{(cnt == 1 ? "" : "s")} Found";
            // DisplayIndex puts the sought column first, whatever the column order in the source.
            displayDGV.Columns[fieldNameSought].DisplayIndex = 0;
            displayDGV.Columns[displayFieldName].DisplayIndex = 1;
            displayDGV.Width = 880;

            List<TextBox> affectedTextBoxList = id.affected_textboxes;
            List<Control> affectedControlList;
            // Built once and cached on the instance, so later calls reuse it even if
            // affected_textboxes changes. A null affected_textboxes at this point throws in the
            // loop.
            if (id.affected_controls == null)
            {
                affectedControlList = new List<Control>();
                foreach (TextBox tB in affectedTextBoxList)
                {
                    affectedControlList.Add(tB);
                }
                id.affected_controls = affectedControlList;
            }
            affectedControlList = id.affected_controls;
           
            // The grid is shown only while focus is inside one of these controls. If focus has
            // moved elsewhere, the freshly bound results stay hidden.
            bool showSearchResults = false;
            foreach (Control tB in affectedControlList)
            {
                if (tB.ContainsFocus)
                {
                    showSearchResults = true;
                }
            }
            if (!showSearchResults)
            {
                displayDGV.Visible = showSearchResults;
                return;
            }
            displayDGV.Visible = showSearchResults;           
        }

        /// <summary>
        /// Resolves the search to one value of fieldNameSought, or to an empty string when nothing
        /// matches. Every normal return first clears and hides displayDGV.
        /// </summary>
        public static string searchResultsValue(id_directory ID)
        {
            DataTable dtSource                  = ID.dtSource;
            string fieldNameSought              = ID.fieldNameSought;
            string fieldValueSought             = ID.fieldValueSought;
            DataTable dtSearchedResults         = ID.dtSearchedResults;

            string returnString = "";

            // Runs when there is search text or an earlier result table.
            if (!string.IsNullOrWhiteSpace(fieldValueSought) || dtSearchedResults != null)
            {
                /*short circuit for a special instance of special characters that will cause an error*/
                if (fieldValueSought.Contains("[") || fieldValueSought.Contains("]"))
                {
                    // For example, 'X [D12] Y' gives 'D12] Y' here and 'D12' below; with no
                    // closing bracket, 'X [D12' gives 'D12'.
                    string fieldValueSought_short = fieldValueSought.Substring(fieldValueSought.IndexOf('[') + 1).Trim();
                    int idx = -10;
                    if (fieldValueSought_short.Contains("]"))
                    {
                        idx = fieldValueSought_short.IndexOf(']');
                    }
                    else
                    {
                        idx = fieldValueSought_short.Length;
                    }

                    string fieldValueSought_shortened = fieldValueSought_short.Substring(0, idx).Trim();
                    if (!string.IsNullOrWhiteSpace(fieldValueSought_shortened))
                    {
                        // This overwrites fieldValueSought on the instance, because the filter
                        // properties read it, so later calls see the shortened text.
                        ID.fieldValueSought = fieldValueSought_shortened;
                        string rowFilterEq = ID.rowFilterStringEquals;
                        string rowFilter = ID.rowFilterString;
                        DataTable dtResultsEq = new DataView(dtSource, rowFilterEq, "", DataViewRowState.CurrentRows).ToTable();
                        DataTable dtResults = new DataView(dtSource, rowFilter, "", DataViewRowState.CurrentRows).ToTable();

                        // An exact match is preferred; otherwise the first LIKE match in
                        // dtSource's current row order is used.
                        if (dtResultsEq.Rows.Count > 0)
                        {
                            returnString = dtResultsEq.Rows[0][fieldNameSought].ToString();
                        }
                        else if (dtResults.Rows.Count > 0)
                        {
                            returnString = dtResults.Rows[0][fieldNameSought].ToString();
                        }
                    }
                }
                else
                {
                    DataRow[] dtResult;
                    // This branch searches the table that searchResults stored, so
                    // dtSearchedResults must be non-null here. If it lacks fieldNameSought, the
                    // empty string is returned.
                    if (dtSearchedResults.Columns.Contains(fieldNameSought))
                    {
                        string rowFilterEq = ID.rowFilterStringEquals;
                        string rowFilter = ID.rowFilterString;
                        // When dtSearchedResults is empty, the filter properties yield the
                        // match-nothing filter, so both selects come back empty.
                        DataRow[] dtResultEq = dtSearchedResults.Select(rowFilterEq);
                        DataRow[] dtResultLess = dtSearchedResults.Select(rowFilter);

                        if (dtResultEq.Count() > 0)
                        {
                            dtResult = dtResultEq;
                            returnString = dtResult[0][fieldNameSought].ToString();
                        }
                        else if (dtResultLess.Count() > 0)
                        {
                            dtResult = dtResultLess;
                            returnString = dtResult[0][fieldNameSought].ToString();
                        }
                    }
                }
            }
            // The grid is cleared on every path, whether or not a value was found.
            ID.displayDGV.DataSource = null;
            ID.displayDGV.Visible = false;
            return returnString;
        }
    }
}
