/*
 * Shows a preview of queued text messages above a table of driver log activities, and lets the
 * user send or speak the queued messages. On load, the upper grid is bound to the preview source
 * held on frmELNEBEX. The lower grid is built from pipe-delimited activity lines on the same form,
 * and off-duty rows are shaded orange. Both grids then get a shared style, and the upper grid's
 * visible column widths become fill weights. The two buttons act on the shared
 * speedAndTime.newEmailsTextsToSend list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic.auto_communicate;
using Renci.SshNet;
using SyneRex.BusinessLogic;

namespace SyneRex.UI
{
    public partial class frmPreviewTextsEmails : Form
    {
        public frmPreviewTextsEmails()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces the border style the designer applied.
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void frmPreviewTextsEmails_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed binding is swallowed and leaves the grid without columns, so the column
                // loops below then do nothing.
                this.dgvPreviewTextsEmails.DataSource = frmELNEBEX.previewTextEmail;

            }
            catch
            {

            }
            try
            {
                DataTable dt = new DataTable();
                // Each activity line must follow this field order. A line that splits on '|' into
                // more than eight parts makes Rows.Add throw, and the catch then skips the rest of
                // this block, including header renaming and shading. Fewer parts leave the
                // trailing cells empty.
                List<string> columnNames = "Activity,Driver_Number,Log_Status,Start_Time,End_Time,Duration,Location,Driver_Name".Split(',').ToList();
                foreach (string colName in columnNames)
                {
                    dt.Columns.Add(colName, typeof(string));
                }

                foreach (string eachEmailText in frmELNEBEX.previewTextEmails)
                {
                    dt.Rows.Add(eachEmailText.Split('|'));
                }
                this.dgvNotesActivities.DataSource = dt;
                this.dgvNotesActivities.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                foreach (DataGridViewColumn col in this.dgvNotesActivities.Columns)
                {
                    if (col.Visible)
                    {
                        // For example, "Driver_Number" becomes "Driver Number".
                        col.HeaderText = col.Name.Replace("_", " ");
                    }
                }

                foreach (DataGridViewRow eachRow in this.dgvNotesActivities.Rows)
                {
                    if (!eachRow.IsNewRow)
                    {
                        // The match ignores case and surrounding spaces, so " OFF_DUTY " is shaded
                        // too.
                        if (eachRow.Cells["Log_Status"].Value.ToString().ToLower().Trim() == "off_duty")
                        {
                            eachRow.DefaultCellStyle.BackColor = Color.Orange;
                        }
                    }
                }
                


            }
            catch 
            {

            }

            // Only these columns stay visible. AllCells sizing makes the widths read below follow
            // each column's content.
            List<string> leaveTheseCols = "textFrom,textSubject,textMessage,id_number,sendingIsApproved".Split(',').ToList();
            foreach (DataGridViewColumn col in this.dgvPreviewTextsEmails.Columns)
            {
                if(leaveTheseCols.Contains(col.Name))
                {
                    col.Visible = true;
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                else
                {
                    col.Visible = false;
                }
            }

            // to preserve col percents
            List<string> colNames = new List<string>();
            List<float> colPercents = new List<float>();
            // to preserve col percents
            foreach (DataGridViewColumn col in this.dgvPreviewTextsEmails.Columns)
            {
                if (col.Visible)
                {
                    colNames.Add(col.Name);
                    // Widths are stored as weights so that Fill mode keeps the content-based
                    // proportions; for example, widths 100 and 300 give the second column three
                    // times the share of the first.
                    colPercents.Add(col.Width);
                }
            }
            
            List<DataGridView> allDataGridViews = new List<DataGridView>();
            allDataGridViews.Add(this.dgvPreviewTextsEmails);
            allDataGridViews.Add(this.dgvNotesActivities);


            foreach (DataGridView dgv in allDataGridViews)
            {
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgv.BackgroundColor = frmELNEBEX.lightLightGray;
                dgv.BorderStyle = BorderStyle.None;
                dgv.AllowUserToAddRows = false;
                dgv.ReadOnly = true;
                dgv.RowHeadersVisible = false;
                if (dgv.Columns.Contains("id_number"))
                {
                    dgv.Columns["id_number"].HeaderText = "ID Number";
                }
            }
            
            // Fill is switched on only after the widths were recorded. IndexOf always finds the
            // name, because the same visible columns were collected above.
            this.dgvPreviewTextsEmails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (DataGridViewColumn col in this.dgvPreviewTextsEmails.Columns)
            {
                if (col.Visible)
                {
                    // to preserve col percents
                    col.FillWeight = colPercents[colNames.IndexOf(col.Name)];
                }

            }
            
            this.BackColor = frmELNEBEX.lightLightGray;
            // Overrides the designer's client width of 1218. The split container and the
            // right-anchored buttons stretch or move with the new width.
            this.Width = 1550;


            this.btnSafetySendTexts.BackColor = frmELNEBEX.lightNavy2;
            this.btnSafetySendTexts.ForeColor = frmELNEBEX.lightLightGrayText;

        }

        
        /// <summary>
        /// Highlight the text of any richBox
        /// </summary>
        /// <param name="searchTexts">(List<string>) All of the words too highlight in this line</param>
        /// <param name="highlightColor">(System.Drawing.Color) What color should the highlighting be</param>
        void runRegex(List<string> searchTexts, System.Drawing.Color highlightColor)
        {

            // Text is read once, because applying formatting does not change it. For each search
            // text, the loop selects the next match starting at searchFrom, recolours it, and
            // moves on. It stops once searchFrom passes the start of the last occurrence.
            RichTextBox thatBox = this.rtxtPreviewTextsEmails;
            // get all text from box
            string allTextChat = thatBox.Text;

            foreach(string searchText in searchTexts)
            {
                int searchFrom = 0;
                int textLength = searchText.Length;
                int endIndex = allTextChat.LastIndexOf(searchText);
                // will loop through and select all occurrences of the search text and highlight them
                while (searchFrom < endIndex)
                {
                    // finds word
                    thatBox.Find(searchText, searchFrom, allTextChat.Length, RichTextBoxFinds.None);
                    // highlights word
                    thatBox.SelectionBackColor = highlightColor;
                    thatBox.SelectionFont = new Font("Calibri", 9, FontStyle.Bold);
                    // Steps one past the occurrence just found. For "ab ab" and "ab", endIndex is
                    // 3 and searchFrom goes 0, 1, 4, so the matches at 0 and 3 are both formatted.
                    searchFrom = allTextChat.IndexOf(searchText, searchFrom) + 1;

                }
            }
        }


        private void btnSafetySendTexts_Click(object sender, EventArgs e)
        {
            // An empty list does nothing. The list is not cleared here, so a second click passes
            // the same entries again.
            if(speedAndTime.newEmailsTextsToSend.Count > 0)
            {
                // The instance is not stored or used after construction.
                sendMultipleNotices sendMultipleNotices = new sendMultipleNotices(speedAndTime.newEmailsTextsToSend);
                
            }
        }

        private void btnSpeakMessages_Click(object sender, EventArgs e)
        {
            if (speedAndTime.newEmailsTextsToSend.Count > 0)
            {
                // Uses a static call on the same shared list the send button uses, so both buttons
                // act on the same entries.
                sendMultipleNotices.readMessageNotices(speedAndTime.newEmailsTextsToSend);

            }
        }
    }
}
