/*
 * Shows loads flagged as possible duplicates and lets the user open their rate confirmations,
 * cancel one load, or clear its duplicate flag. The caller fills the two static tables before the
 * form loads. On Load, each row of duplicateLoads becomes a display row, and the first matching
 * confirmation document in duplicateLoadDocs supplies the "Entered By" value. The grid's DataTable
 * is then the shared state that all three button handlers read. The cancel and not-duplicate
 * handlers each write to tblLoads1 and refresh frmELNEBEX.duplicatePossible.
 */
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SyneRex.UI
{
    public partial class frmDuplicateLoad : Form
    {
        /// <summary>
        /// Static, so the caller fills it before showing the form. Load reads the LoadNumber,
        /// LoadDate, broker, driver, amount, stop and settlement date columns from each row.
        /// </summary>
        public static DataTable duplicateLoads = new DataTable();
        /// <summary>
        /// Document rows matched by LoadNumber and Doc_Title; Load reads submittedBy and the
        /// rate-confirmation handler reads Doc_Name.
        /// </summary>
        public static DataTable duplicateLoadDocs = new DataTable();

        public frmDuplicateLoad()
        {
            InitializeComponent();
            TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Widens the designer layout to 1400 and recentres by hand. With the designer widths,
            // the label sits at 700 - 434/2 = 483, Cancel at 700 - 103 = 597, View at 597 - 185 -
            // 3 = 409, and Mark at 597 + 206 + 3 = 806.
            int frmWidth = 1400;
            this.Width = frmWidth;
            label1.Left = (frmWidth / 2) - (label1.Width / 2);
            this.Height = 394;
            // Caps the size at the width and height set just above.
            this.MaximumSize = new Size(frmWidth, 394);
            btnDuplicateCancelSelectedLoad.Left = (frmWidth / 2) - (btnDuplicateCancelSelectedLoad.Width / 2);
            btnDuplicateViewRateCon.Left = btnDuplicateCancelSelectedLoad.Left - btnDuplicateViewRateCon.Width - 3;
            btnDuplicateMarkSelectedAsNotDuplicate.Left = btnDuplicateCancelSelectedLoad.Left + btnDuplicateCancelSelectedLoad.Width + 3;
        }

        private void frmDuplicateLoad_Load(object sender, EventArgs e)
        {
            // fieldNames, headerTexts and setWidths are parallel lists of 14 entries each. Column
            // setup below finds headers and weights by a column's index in fieldNames, so all
            // three must keep the same order and length.
            List<string> fieldNames = ("LoadDate,LoadNumber,LoadBroker,LoadDispatcher,LoadDriver1,LoadAmount,Stop1,EnteredBy,LoadInvoiceDate,LoadFactoredDate,LoadDriver1SettleDate,LoadDispatcherSettleDate,Selected,NotDuplicate").Split(',').ToList();
            List<string> headerTexts = ("Pick Up Date,Load Number,Broker,Dispatcher,Driver,Load Amount,Stop 1,Entered By,Invoiced,Factored,Driver Settled,Dispatch Settled,To Cancel,Not Duplicate").Split(',').ToList();
            List<int> setWidths = new List<int>() { 45, 55, 100, 35, 35, 45, 100, 50, 50, 50, 50, 50,45,45 };
            List<string> boolFields = new List<string>() { "Selected", "NotDuplicate" };
            DataTable newActiveLoadsList = new DataTable();
            foreach (string field in fieldNames)
            {
                if (field == "LoadAmount")
                {
                    newActiveLoadsList.Columns.Add(field, typeof(double));
                }
                else if (boolFields.Contains(field))
                {
                    newActiveLoadsList.Columns.Add(field, typeof(bool));
                }
                else
                {
                    newActiveLoadsList.Columns.Add(field, typeof(string));
                }
            }
            foreach (DataRow dr1 in duplicateLoads.AsEnumerable())
            {
                string loadNum = dr1["LoadNumber"].ToString();
                string submittedBy = "";
                // If a load has several confirmation rows, the first one returned supplies
                // submittedBy; with none, "Entered By" stays empty.
                DataRow[] selLoadDocs = duplicateLoadDocs.Select("LoadNumber = '" + loadNum + "' AND Doc_Title = 'Confirmation'");
                if (selLoadDocs.Count() < 1)
                {
                    selLoadDocs = duplicateLoadDocs.Select("LoadNumber = '" + loadNum + "' AND Doc_Title = 'Confirmation'", "Doc_ID ASC");
                }
                if (selLoadDocs.Count() > 0)
                {
                    submittedBy = selLoadDocs[0]["submittedBy"].ToString();
                }

                // Only the first 12 columns get values, so the Selected and NotDuplicate
                // checkboxes start as null and match neither button's filter until ticked. The
                // LoadAmount text is stored in the double column so the grid can format it as
                // currency.
                newActiveLoadsList.Rows.Add(format.dateFormat_to_display(dr1["LoadDate"].ToString()),
                        dr1["LoadNumber"].ToString(),
                        dr1["LoadBroker"].ToString(),
                        dr1["LoadDispatcher"].ToString(),
                        dr1["LoadDriver1"].ToString(),
                        dr1["LoadAmount"].ToString(),
                        dr1["Stop1"].ToString(),
                        submittedBy,
                        format.dateFormat_to_display(dr1["LoadInvoiceDate"].ToString()),
                        format.dateFormat_to_display(dr1["LoadFactoredDate"].ToString()),
                        format.dateFormat_to_display(dr1["LoadDriver1SettleDate"].ToString()),
                        format.dateFormat_to_display(dr1["LoadDispatcherSettleDate"].ToString()));
            }

            foreach (DataRow newLoadRow in newActiveLoadsList.AsEnumerable())
            {
                foreach (DataColumn newLoadColumn in newActiveLoadsList.Columns)
                {
                    // Every column whose name contains "Date" and whose text contains "0001" is
                    // blanked, so an unset date shows as an empty cell.
                    if (newLoadColumn.ColumnName.Contains("Date") && newLoadRow[newLoadColumn].ToString().Contains("0001"))
                    {
                        newLoadRow[newLoadColumn] = DBNull.Value;
                    }
                }

            }

            if (!newActiveLoadsList.Columns.Contains("Selected"))
            {
                newActiveLoadsList.Columns.Add("Selected", typeof(bool));
            }
            if (!newActiveLoadsList.Columns.Contains("NotDuplicate"))
            {
                newActiveLoadsList.Columns.Add("NotDuplicate", typeof(bool));
            }
            dataGridView1.DataSource = newActiveLoadsList;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.BackgroundColor = Color.LightSkyBlue;
            dataGridView1.DefaultCellStyle.BackColor = Color.LightSkyBlue;
            dataGridView1.GridColor = Color.White;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AllowUserToAddRows = false;
            // The grid generates its columns from newActiveLoadsList, so each column name is in
            // fieldNames. A column added to the table but not to fieldNames would make IndexOf
            // return -1 and the lookup throw.
            foreach (DataGridViewColumn dColumn in dataGridView1.Columns)
            {
                dColumn.HeaderText = headerTexts[fieldNames.IndexOf(dColumn.Name)];
                dColumn.FillWeight = setWidths[fieldNames.IndexOf(dColumn.Name)];
                if (dColumn.Name == "LoadAmount")
                {
                    dColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // C2 formats the double as currency with two decimals, right-aligned.
                    dColumn.DefaultCellStyle.Format = "C2";
                }
            }
            List<Button> buttonList = new List<Button>();
            buttonList.Add(btnDuplicateCancelSelectedLoad);
            buttonList.Add(btnDuplicateViewRateCon);
            buttonList.Add(btnDuplicateMarkSelectedAsNotDuplicate);
            foreach (Button btn in buttonList)
            {
                format.controlBackColorAndForeColor(btn, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
        }

        private void btnDuplicateViewRateCon_Click(object sender, EventArgs e)
        {
            List<string> loadDocSetup = new List<string>();
            DataTable finalSetup = (DataTable)dataGridView1.DataSource;
            int addXSpace = 0;
            // Walks every grid row, not only ticked ones, and opens the confirmation for each load
            // whose file exists locally.
            foreach (DataRow dr1 in finalSetup.AsEnumerable())
            {
                string docName = "";
                string loadNumber = dr1["LoadNumber"].ToString();
                DataRow[] selLoadDocs = duplicateLoadDocs.Select("LoadNumber = '" + loadNumber + "' AND Doc_Title = 'Confirmation'");
                if (selLoadDocs.Count() > 0)
                {
                    docName = selLoadDocs[0]["Doc_Name"].ToString();
                }
                // Stored names carry a company code plus "-1001-" prefix. It is stripped so the
                // local file and the download request use the bare name under the 1001 folder.
                string removePartOfDocNamePath = frmELNEBEX._MC + "-1001-";
                string newDocName = docName.StartsWith(removePartOfDocNamePath, StringComparison.Ordinal) ? docName.Substring(removePartOfDocNamePath.Length) : docName;
                string doc_Dest_Path = frmELNEBEX.doc_Destination + "\\1001\\" + newDocName;
                if (!File.Exists(doc_Dest_Path))
                {
                    // Built only when the file is missing locally; existence is checked again
                    // afterwards, so a load whose file is still absent opens no viewer.
                    ftp_Download_Doc appFTP = new ftp_Download_Doc(newDocName, "1001");
                }               
                loadDocSetup.Add(loadNumber + "|" + doc_Dest_Path);
                if (File.Exists(doc_Dest_Path))
                {
                    try
                    {
                        // Each viewer gets an extra 200 pixels of left offset, so the first opens
                        // at 0, the second at 200, the third at 400. Viewer errors are swallowed,
                        // and the offset still grows for that load.
                        ManageDocuments.docViewerNewDoc(new ManageDocuments.documentDisplaySetup
                        {
                            id_number = loadNumber,
                            file_path = doc_Dest_Path,
                            showDocSelectionControls = "No",
                            extraLeftAdjustment = addXSpace
                        });
                    }
                    catch { }
                    addXSpace += 200;
                }

            }
        }

        private void btnDuplicateCancelSelectedLoad_Click(object sender, EventArgs e)
        {
            // The action runs only when the confirm dialog answers "Yes" after the user types
            // CANCEL.
            if (showAlert.confirmActionWithResponseData("CANCEL", "Cancelling Load", "Please type 'CANCEL' in caps, to continue", "Type CANCEL here").answer_ == "Yes")
            {
                showAlert.getProcessingCounter("Cancel Duplicate Load", "Cancelling, please wait...", 500);
                try
                {
                    string loadNum = "";
                    // Only the first ticked row is cancelled, even when several are ticked. With
                    // none ticked, no query runs.
                    DataRow[] selRowData = ((DataTable)dataGridView1.DataSource).Select("Selected = 'True'");
                    if (selRowData.Count() > 0)
                    {
                        loadNum = selRowData[0]["LoadNumber"].ToString();
                        // Cancelled is set to the current time, formatted with two spaces between
                        // date and time, followed by a space and the escaped user name. The row is
                        // matched on company code and escaped load number.
                        updateData.updateQRY_orThrow("UPDATE tblLoads1 SET Cancelled = CONCAT('" + DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss") + " ','" +
                            MySqlHelper.EscapeString(BusinessLogic.time_settings.time.getUserName() ?? "") + "') WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + MySqlHelper.EscapeString(loadNum) + "'");
                        // Set only after the update returns; if it throws, this line is skipped
                        // and the error dialog shows instead.
                        frmELNEBEX.updateLoadsNow = "Yes";
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "The load could not be cancelled: " + ex.Message, "Cancel Duplicate Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs on success and failure alike: it closes the progress counter and
                    // re-reads whether any possible duplicates remain.
                    showAlert.getProcessingCounter("", "");
                    frmELNEBEX.duplicatePossible = DataAccess.getData.duplicatePossible();
                }
            }
        }

        private void btnDuplicateMarkSelectedAsNotDuplicate_Click(object sender, EventArgs e)
        {
            if (showAlert.confirmActionWithResponseData("DUPLICATE", "Load(s) Not Duplicates", "Please type 'DUPLICATE' in caps, to continue", "Type DUPLICATE here").answer_ == "Yes")
            {
                showAlert.getProcessingCounter("Marking Load As Not Duplicate", "Processing, please wait...", 500);
                try
                {
                    string loadNum = "";
                    // Uses the Not Duplicate checkbox column, not the To Cancel one, and again
                    // acts on only the first ticked row.
                    DataRow[] selRowData = ((DataTable)dataGridView1.DataSource).Select("NotDuplicate = 'True'");
                    if (selRowData.Count() > 0)
                    {
                        loadNum = selRowData[0]["LoadNumber"].ToString();
                        // Writes the same timestamp-and-user text as the cancel handler, but into
                        // is_duplicate.
                        updateData.updateQRY_orThrow("UPDATE tblLoads1 SET is_duplicate = CONCAT('" + DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss") + " ','" +
                            MySqlHelper.EscapeString(BusinessLogic.time_settings.time.getUserName() ?? "") + "') WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + MySqlHelper.EscapeString(loadNum) + "'");
                        frmELNEBEX.updateLoadsNow = "Yes";
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "The load could not be marked as not duplicate: " + ex.Message, "Marking Load As Not Duplicate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Ends progress by clearing frmProcessCounter.processingStatement directly,
                    // where the cancel handler calls getProcessingCounter with empty strings.
                    frmProcessCounter.processingStatement = "";
                    frmELNEBEX.duplicatePossible = DataAccess.getData.duplicatePossible();
                }
            }
        }
    }
}
