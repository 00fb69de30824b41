/*
 * Shows and adds notes for one record, working on a DataTable of notes handed over through static
 * fields of frmELNEBEX. On load, notesDisplay_automatic turns the department code and ID into a
 * DataView row filter. It writes the matching rows into the lower rich text box, newest first,
 * highlights dates and print markers, and keeps the filter in a hidden label. Saving builds an
 * enterNotes record, reloads the table for the MC number, and shows the notes again through
 * notesDisplay_automatic_after_addingNote, using that stored filter. The new-note box is cut to
 * 255 characters while the user types.
 */
namespace SyneRex.UI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using SyneRex.BusinessLogic.time_settings;
    using SyneRex.BusinessLogic.Notes;

    using DA = SyneRex.DataAccess;

    public partial class frmNotes : Form
    {
        /// <summary>
        /// Both display methods run their row filters against this table. After a save it is
        /// replaced by a fresh query limited to _MC.
        /// </summary>
        DataTable master_Notes;

        private string elnebex_user_for_note = "";
        private string dept_for_note = "";
        private string id_number_for_note = "";
        /// <summary>
        /// Only the exact string "Yes" widens the view in notesDisplay_automatic.
        /// </summary>
        private string view_all_notes = "";

        /// <summary>
        /// Read once at construction. It is passed to enterNotes and used to reload the table after
        /// a save.
        /// </summary>
        private readonly string _MC;

        /// <summary>
        /// Maps a department code to the word shown in the header. Several codes share a word, for
        /// example 1002, 1007 and 1026 all show "Driver".
        /// </summary>
        Dictionary<string, string> deptAndOwner;      

        List<string> Ref_ID_Driver = new List<string> { "panelDriverSettlement" };
        List<string> Ref_ID_Load = new List<string> { "panelAllOther", "panelNewLoads", "panelLandingPage", "panelFactorAndBrokerPmts" };

        public frmNotes()
        {
            InitializeComponent();
            // The MC number is read from frmELNEBEX here, so it has to be set before the form is
            // constructed, not only before it loads.
            this._MC = SyneRex.frmELNEBEX._MC;
            // A code that is missing from this map gives a null lookup, which concatenates as
            // empty, so the header reads "Notes:   : 123".
            this.deptAndOwner = new Dictionary<string, string>();
            this.deptAndOwner.Add("1001", "Load");
            this.deptAndOwner.Add("1002", "Driver");
            this.deptAndOwner.Add("1003", "Truck");
            this.deptAndOwner.Add("1004", "Trailer");
            this.deptAndOwner.Add("1005", "Staff");
            this.deptAndOwner.Add("1007", "Driver");
            this.deptAndOwner.Add("1009", "Owner");
            this.deptAndOwner.Add("1015", "Staff");
            this.deptAndOwner.Add("1022", "Load");
            this.deptAndOwner.Add("1026", "Driver");
            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void frmNotes_Load(object sender, EventArgs e)
        {
           
            // The note table, department, ID and user all come from static fields on frmELNEBEX, which
            // must be set before this form loads.
            this.master_Notes = SyneRex.frmELNEBEX.dt_Notes_Notes;

            this.dept_for_note = frmELNEBEX.note_dept;
            this.id_number_for_note = frmELNEBEX.note_owner_id_number;
            this.elnebex_user_for_note = frmELNEBEX.note_elnebex_user_id;
            view_all_notes = SyneRex.frmELNEBEX.user_to_view_all_notes;

            // When view_all_notes is not "Yes" and the ID is blank, nothing is rendered, and the
            // count label keeps its designer text.
            var use_id_number = id_number_for_note ;

            if(view_all_notes == "Yes")
            {
                this.notesDisplay_automatic(this.richTextNotes, "", use_id_number, dept_for_note, "Yes");
            }
            else if(!string.IsNullOrWhiteSpace(id_number_for_note))
            {
                this.notesDisplay_automatic(this.richTextNotes, "", use_id_number, dept_for_note);
            }
            
            // Overrides the SteelBlue back color set by the designer.
            this.BackColor = SyneRex.frmELNEBEX.lightNavy2;

        }

        private string note_submitter(string submitter)
        {
            var n_submitter = submitter;
           
            // Parses submitter text of the form "IP: ... ELNEBEX_User: bob Time: ..." down to "bob".
            // Text without both markers is returned unchanged.
            if(submitter.Contains("IP: ") && submitter.Contains("ELNEBEX_User: "))
            {
                // IndexOf finds the first occurrence of each marker. If "Time: " comes before
                // "ELNEBEX_User: ", the else branch takes the rest of the text too.
                var n_index_start = submitter.IndexOf("ELNEBEX_User: ");
                var n_index_end = submitter.IndexOf("Time: ");
                // When "Time: " is missing, IndexOf returns -1, which is below the start. In that
                // case everything after "ELNEBEX_User: " is taken.
                if(n_index_start < n_index_end)
                {
                    // Example: "IP: x ELNEBEX_User: bob Time: 9:00" is cut from the user marker up
                    // to "Time: ", the marker is removed and the result trimmed to "bob".
                    n_submitter = submitter.Substring(n_index_start, (n_index_end - n_index_start)).Replace("ELNEBEX_User: ", "").Trim();
                }
                else
                {
                    n_submitter = submitter.Substring(n_index_start).Replace("ELNEBEX_User: ", "").Trim();
                }
                
            }
            
            return n_submitter;

        }

        /// <summary>
        /// Renders the notes again using the filter that notesDisplay_automatic stored in
        /// lblNotesFilerString. ID_Number and dept_Number are not read, and the header is left
        /// unchanged. It has no catch of its own, so the caller wraps it.
        /// </summary>
        private void notesDisplay_automatic_after_addingNote(RichTextBox txtSource, string fFilter_saved, string ID_Number, string dept_Number)
        {
            DataTable dt = new DataView(this.master_Notes, fFilter_saved, "NoteID DESC", DataViewRowState.CurrentRows).ToTable();

            // The output uses this view, sorted newest first, so row 0 is the newest note and the
            // last row is the oldest.
            dt = new DataView(this.master_Notes, fFilter_saved, "dateSubmitted DESC", DataViewRowState.CurrentRows).ToTable();

            txtSource.Text = "";
            var note_text = "";

            foreach (DataRow row in dt.Rows)
            {
                var note_submitter_var = note_submitter(row["submittedBY"].ToString());

                // Each note becomes a date line with " by user" when a submitter is known, four
                // spaces, the print marker when forPrint is not blank, then the note text and a
                // dashed separator line.
                note_text = note_text + row["dateSubmitted"].ToString() +
                    ((string.IsNullOrWhiteSpace(note_submitter_var)) ? "" : (" by " + note_submitter_var)) + "    " +
                    ((string.IsNullOrWhiteSpace(row["forPrint"].ToString())) ? "" : "**PRINT PUBLIC**")
                    + "\n" +
                    row["NoteText"].ToString() + "\n    ------------------------------------------------------------------------------------------------\n";
            }


            lblNotesNumberOfNotes.Text = "";

            if (dt.Rows.Count > 0)
            {

                txtSource.Text = note_text;

                // Matches a date such as "3/14/2024 " and, when present, a time such as "9:05:00
                // AM". Matches are read from richTextNotes, which is the box the caller passes in,
                // so they come from the text just assigned.
                var regex = @"\d{1,2}\/\d{1,2}\/\d{2,4}\s(\d{1,2}\:\d{2}\:\d{2}\s*(am|AM|pm|PM))?";
                var regex_print_to_doc = @"\*\*PRINT PUBLIC\*\*";
                MatchCollection matches = Regex.Matches(richTextNotes.Text, regex);
                // A failure while highlighting is swallowed, so the count label below is still
                // filled in.
                try
                {
                    var matches_list = new List<string>();

                    for (var i = 0; i < matches.Count; i++)
                    {
                        matches_list.Add(matches[i].Value.ToString());
                    }
                    
                    this.runRegex_and_highlight_text(txtSource, matches_list, Color.LightGray);

                }
                catch
                {

                }

                MatchCollection matches_publicPrint = Regex.Matches(richTextNotes.Text, regex_print_to_doc);
                try
                {
                    var matches_list = new List<string>();

                    for (var i = 0; i < matches_publicPrint.Count; i++)
                    {
                        matches_list.Add(matches_publicPrint[i].Value.ToString());
                    }

                    this.runRegex_and_highlight_text(txtSource, matches_list, Color.Orange);

                }
                catch
                {

                }

                // The first date is the oldest note and the second the newest, both written in the
                // "M/d/yyyy h:mm tt" format. DateTime.Parse throws if a date cannot be read, and
                // that exception reaches the caller.
                lblNotesNumberOfNotes.Text = (dt.Rows.Count + " notes between " + DateTime.Parse(dt.Rows[dt.Rows.Count - 1]["dateSubmitted"].ToString()).ToString("M/d/yyyy h:mm tt") +
                     " and " + DateTime.Parse(dt.Rows[0]["dateSubmitted"].ToString()).ToString("M/d/yyyy h:mm tt"));

            }


        }

        private void notesDisplay_automatic(RichTextBox txtSource, string load_number, string ID_Number, string dept_Number, string viewAllNotes = "")
        {
            try
            {

                // This is the default filter, for records kept by Other_ID. It is replaced below
                // when a load number applies.
                var f_Filter = "Other_ID = '" + ID_Number + "' AND Dept = '" + dept_Number + "'";

                // For the load departments 1001 and 1022, the ID is treated as a load number. For
                // example, dept "1022" with ID "5512" gives "LoadNumber = '5512' AND Dept =
                // '1022'".
                var staffType = new List<string> { "1001", "1022" };
                if (staffType.Contains(dept_Number) && ID_Number != "")
                {
                    load_number = ID_Number;
                }

                if (!string.IsNullOrWhiteSpace(load_number))
                {
                   
                    f_Filter = "LoadNumber = '" + load_number + "' AND Dept" +
                       ((string.IsNullOrWhiteSpace(dept_Number)) ? (" IS NULL") : ( " = '" + dept_Number + "'"));
                    // For dept 1001 or a blank dept, the filter also accepts notes with no
                    // department. Load notes saved under 1001 store a null Dept, so this is how
                    // they match.
                    if (string.IsNullOrWhiteSpace(dept_Number) || dept_Number == "1001")
                    {
                        
                        f_Filter = "LoadNumber = '" + load_number + "' AND (Dept IS NULL OR Dept = '1001')";

                    }
                }

                // The view-all mode drops the department condition completely. It only acts when a
                // load number exists, so it has no effect on the other departments.
                if(viewAllNotes == "Yes" && !string.IsNullOrWhiteSpace(load_number))
                {
                    //   this.master_Notes refers to "SyneRex.frmELNEBEX.dt_Notes_Notes", the master list of notes for the
                    //   specific screen (owner, driver, truck/trailer), but as this one is specific to the load and mc number, 
                    //    can go back to seeing all other notes, but within the MC 
                    f_Filter = "LoadNumber = '" + load_number + "'";
                }                

                // The hidden label keeps the filter, so the save handler can show the same set of
                // notes again.
                lblNotesFilerString.Text = f_Filter;

                DataTable dt = new DataView(this.master_Notes, f_Filter, "NoteID DESC", DataViewRowState.CurrentRows).ToTable();

                dt = new DataView(this.master_Notes, f_Filter, "dateSubmitted DESC", DataViewRowState.CurrentRows).ToTable();

                txtSource.Text = "";

                // This header is temporary. It is overwritten at the end with the department word
                // from deptAndOwner.
                lblNotesHeader.Text = ("Notes:   Ref ID: " + (!string.IsNullOrWhiteSpace(load_number) ? load_number : ID_Number));
                var note_text = "";

                foreach (DataRow row in dt.Rows)
                {
                    var note_submitter_var = note_submitter(row["submittedBY"].ToString());

                    note_text = note_text + row["dateSubmitted"].ToString() +
                        ((string.IsNullOrWhiteSpace(note_submitter_var)) ? "" : (" by " + note_submitter_var)) + "    " +
                        ((string.IsNullOrWhiteSpace(row["forPrint"].ToString())) ? "" : "**PRINT PUBLIC**")
                        + "\n" + 
                        row["NoteText"].ToString() + "\n    ------------------------------------------------------------------------------------------------\n";
                }


                lblNotesNumberOfNotes.Text = "";

                if (dt.Rows.Count > 0)
                {
                    
                    txtSource.Text = note_text;

                    var regex = @"\d{1,2}\/\d{1,2}\/\d{2,4}\s(\d{1,2}\:\d{2}\:\d{2}\s*(am|AM|pm|PM))?";
                    var regex_print_to_doc = @"(\*\*PRINT PUBLIC\*\*)";
                    MatchCollection matches =  Regex.Matches(richTextNotes.Text, regex);
                    
                    try
                    {
                        var matches_list = new List<string>();
                        
                        for (var i = 0; i < matches.Count; i++)
                        {
                            matches_list.Add(matches[i].Value.ToString());
                        }
                        this.runRegex_and_highlight_text(txtSource, matches_list, Color.LightGray);

                    }
                    catch
                    {

                    }

                    MatchCollection matches_publicPrint = Regex.Matches(richTextNotes.Text, regex_print_to_doc);
                    
                    try
                    {
                        var matches_list = new List<string>();

                        for (var i = 0; i < matches_publicPrint.Count; i++)
                        {
                            matches_list.Add(matches_publicPrint[i].Value.ToString());
                        }

                        this.runRegex_and_highlight_text(txtSource, matches_list, Color.Orange);

                    }
                    catch
                    {

                    }

                    // Uses the singular for a single note, for example "1 note between 3/14/2024
                    // 9:05 AM and 3/14/2024 9:05 AM".
                    lblNotesNumberOfNotes.Text = (dt.Rows.Count + " note" + (dt.Rows.Count == 1 ? "" : "s") + " between " + DateTime.Parse(dt.Rows[dt.Rows.Count - 1]["dateSubmitted"].ToString()).ToString("M/d/yyyy h:mm tt") +
                         " and " + DateTime.Parse(dt.Rows[0]["dateSubmitted"].ToString()).ToString("M/d/yyyy h:mm tt"));

                }
           
                var type_by_dept = "";
                // Looks up the field dept_for_note, not the dept_Number parameter.
                deptAndOwner.TryGetValue(this.dept_for_note, out type_by_dept);
                lblNotesHeader.Text = ("Notes:   " + type_by_dept + ": " +
                    (!string.IsNullOrWhiteSpace(load_number) ? load_number : ID_Number));

            }
            catch (Exception ex)
            {
                // Any failure, including a date that cannot be parsed, stops rendering without a
                // message. Text already assigned stays in the box.
                var error = ex.Message;
            }

        }

        /// <summary>
        /// For each search string, selects every occurrence in the box and sets its background
        /// color and a bold Calibri 12 font. Repeated strings in the list just style the same spans
        /// again.
        /// </summary>
        private void runRegex_and_highlight_text(RichTextBox txtSource, List<string> searchTexts, Color highlightColor)
        {
            var note_text = txtSource.Text;

            foreach (string search_text in searchTexts)
            {
                var pos = 0;
                var length = search_text.Length;
                // If the string is absent, last is -1, so the loop never runs.
                var last = note_text.LastIndexOf(search_text);

                while (pos <= last)
                {
                    txtSource.Find(search_text, pos, note_text.Length, RichTextBoxFinds.None);
                    txtSource.SelectionBackColor = highlightColor;
                    txtSource.SelectionFont = new Font("Calibri", 12, FontStyle.Bold);
                    // Moves one character past the start of the current occurrence, so the next
                    // Find begins after it. After the final occurrence, pos passes last and the
                    // loop ends.
                    pos = note_text.IndexOf(search_text, pos) + 1;
                }
            }         

        } 

        private void btnNotesClearNote_Click(object sender, EventArgs e)
        {
            this.richTextNotesNew.Text = "";
            this.checkBoxPrintToDocument.Checked = false;
        }

        /// <summary>
        /// Chooses, by department, whether the note is filed under a load number or under Other_ID.
        /// If the reference or the text is empty, it returns without saving and without a message.
        /// </summary>
        private void btnNotesSaveNote_Click(object sender, EventArgs e)
        {
            var loadNote = "";
            var other_idNote = "";
            var dept = "";
            var print_Note = "";

            if (dept_for_note == "1001")
            {
                // Takes the load number from the last word of the header, for example "Notes:
                // Load: 5512" gives "5512". Dept stays empty, so the note is saved with a null
                // department. The print checkbox is not read for 1001.
                var refIDLable = lblNotesHeader.Text.Split(' ');
                try
                {
                    loadNote = refIDLable[refIDLable.Length - 1].Trim();
                }
                catch
                {

                }
                if ((loadNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }
            else if (dept_for_note == "1007")
            {
                other_idNote = id_number_for_note;
                dept = "1007";
                if (this.checkBoxPrintToDocument.Checked)
                    print_Note = "Yes";
                if ((other_idNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }
            else if (dept_for_note == "1015")
            {
                other_idNote = id_number_for_note;
                dept = "1015";
                if (this.checkBoxPrintToDocument.Checked)
                    print_Note = "Yes";
                if ((other_idNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }
            else if (dept_for_note == "1009")
            {
                other_idNote = id_number_for_note;
                dept = "1009";
                if (this.checkBoxPrintToDocument.Checked)
                    print_Note = "Yes";
                if ((other_idNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }

            else if (dept_for_note == "1022")
            {
                try
                {
                    // Dept 1022 uses the ID directly as the load number and keeps its department
                    // code. The print flag is not set.
                    loadNote = id_number_for_note;
                }
                catch
                {

                }
                dept = "1022";

                if ((loadNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }
            else if (dept_for_note == "1026")
            {
                try
                {
                    other_idNote = id_number_for_note;
                }
                catch
                {

                }
                dept = "1026";

                if ((other_idNote == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }
            else
            {
                // Any other code needs an ID, a department and text. The print checkbox is ignored
                // here.
                other_idNote = id_number_for_note;
                dept = dept_for_note;

                if ((other_idNote == "") || (dept == "") || (this.richTextNotesNew.Text == ""))
                    return;
            }

            try
            {
                // Empty strings are passed as null. The submitter comes from time.getUserName().
                enterNotes saved = new enterNotes(_MC,
                    ((loadNote == "") ?
                    null :
                    loadNote),
                    ((other_idNote == "") ?
                    null :
                    other_idNote),
                     ((dept == "") ? null : dept),
                     this.richTextNotesNew.Text, time.getUserName(),
                    ((print_Note == "") ? null : print_Note));
                // A failed insert is reported in status_, not thrown.
                if (saved.status_.StartsWith("Error"))
                {
                    throw new Exception(saved.status_);
                }
            }
            catch (Exception ex)
            {
                // Returning here leaves the typed text in the box, because the clearing below is
                // skipped.
                MessageBox.Show(this, "The note could not be saved: " + ex.Message);
                return;
            }

            this.richTextNotesNew.Text = "";

            // Reloads every note for this MC number. Backslashes and single quotes in the MC value
            // are doubled inside the quoted literal.
            this.master_Notes = DA.getData.get_dt("SELECT * FROM tblNotes WHERE MC_Number = '" + (this._MC ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'");

            this.checkBoxPrintToDocument.Checked = false;

            try
            {
                // Shows the notes again with the stored filter. Display errors are ignored, and
                // the note stays saved.
                this.notesDisplay_automatic_after_addingNote(this.richTextNotes, this.lblNotesFilerString.Text, "", "");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resets the hidden label and the print checkbox, sends the panel back, then closes the
        /// form.
        /// </summary>
        private void btnNotesExitNote_Click(object sender, EventArgs e)
        {
            this.lblPanelActivatingNote.Text = "";
                try
                {
                    this.panelNotes.SendToBack();
                }
                catch
                {

                }
            this.checkBoxPrintToDocument.Checked = false;
            this.Close();
        }

        private void richTextNotesNew_TextChanged(object sender, EventArgs e)
        {
            // For example, pasting 300 characters keeps only the first 255 and moves the caret to
            // the end. Setting Text raises this event again, and on that pass only the count is
            // updated.
            if (this.richTextNotesNew.Text.Length > 255)
            {
                this.richTextNotesNew.Text = this.richTextNotesNew.Text.Substring(0, 255);
                this.richTextNotesNew.SelectionStart = 255;
            }
            this.lblNotesLetterCount.Text = string.Format("{0}", this.richTextNotesNew.Text.Length);
        }
    }
}
