/*
 * Provides a two-pane PDF tool: the source document opens in the left viewer, and a
 * comma-separated page list builds a new document shown in the right viewer. Before showing the
 * form, a caller sets the static incomingFile and ManageDocuments.documentSplit, which Load copies
 * into hidden labels. Those labels carry the source path, built path, department and load number
 * from one event handler to the next. Saving checks the file, its size and its title, asks the
 * user to type SAVE, and checks the upload through ftp_Save_Doc. It then records the document in
 * tblTestDocs, may update tblLoads1, and reloads the document tables before returning.
 */
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using PdfViewerNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public class frmManageDocuments : Form
    {
        IContainer components = null;
        Panel panelDocumentManagement;
        Label lblGetThisFileAsSourceDoc;
        Label label13;
        Button btnManageDocumentsCombineSelectedFiles;
        Button btnManageDocumentsSelectFiles;
        DataGridView dataGridView1;
        Button btnManageDocumentsUseThisOne;
        WebBrowser webBrowser3;
        WebBrowser webBrowser2;
        Label label482;
        Button btnManageDocumentsGetLoadList;
        Label lblManageDocumentsSaveThisOne;
        Button btnManageDocumentsGetSourceDocument;
        ComboBox cmbManageDocumentsSaveAs;
        ComboBox cmbManageDocumentsSaveToID;
        ComboBox cmbManageDocumentsSaveTo;
        Label label469;
        Button btnManageDocumentsExit;
        Label label468;
        Label label467;
        TextBox txtManageDocumentsPageRange;
        Label label466;
        Label label465;
        Label label464;
        Label label463;
        PdfViewer pdfViewer2;
        PdfViewer pdfViewer1;
        GroupBox groupBoxDisplay;
        Button btnSignRateCon;
        Button btnDisplayGetNewDocument;
        Button btnDisplaySaveDocument;
        ComboBox cmbDisplaySaveDocument;
        Label label1;
        /// <summary>
        /// Set by the caller before the form is shown; Load opens it only when a file exists at
        /// this path.
        /// </summary>
        public static string incomingFile = "";
        public frmManageDocuments()
        {
            InitializeComponent();
            // The designer creates the panel hidden, so every control on the form stays invisible
            // until this line runs.
            panelDocumentManagement.Visible = true;
        }

        /// <summary>
        /// Maximizes the window and pins MinimumSize and MaximumSize to Size as read right after
        /// that change. It then splits the width between the two viewers.
        /// </summary>
        private void frmManageDocuments_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            MaximumSize = Size;
            MinimumSize = Size;

            pdfViewer1.Location = new System.Drawing.Point(27, 39);
            // With a width of 1288 and a left of 27, this gives 1288 − 54 = 1234. Each viewer is
            // then 617 wide, and the right viewer starts at 27 + 617 + 1 = 645.
            double wbPDF_width = Width - pdfViewer1.Left * 2;
            pdfViewer1.Width = (int)wbPDF_width / 2;
            pdfViewer2.Width = (int)wbPDF_width / 2;
            pdfViewer2.Left = pdfViewer1.Left + pdfViewer1.Width + 1;
            pdfViewer2.Top = pdfViewer1.Top;
            // The viewers stop 5 pixels above the Use This Document button; with that button at
            // 866 and the viewers at 39, the height is 822.
            var _height = btnManageDocumentsUseThisOne.Top - pdfViewer1.Top - 5;
            pdfViewer1.Height = pdfViewer2.Height = _height;
            label465.Left = pdfViewer2.Left;

            lblDisplaySaveDocumentLoadNumber.Visible = lblDocumentTitle.Visible = lblDisplayDeptName.Visible = true;

            // Without an existing incoming file, the designer's title list and placeholder label
            // texts stay unchanged.
            if (File.Exists(incomingFile))
            {
                pdfViewer1.OpenDocument(incomingFile, "", true, true);
                cmbDisplaySaveDocument.Items.Clear();
                // Replaces the designer items (BOL, Confirmation, Lumper, TONU). Saving accepts
                // only a title found in this list, so this call decides which titles are valid.
                cmbDisplaySaveDocument.Items.AddRange(ManageDocuments.documentSplit.fileTitleList.ToArray());

                lblGetThisFileAsSourceDoc.Text = ManageDocuments.documentSplit.fullFilePath;
                // The path label starts as the full source path, so Save uses that file until a
                // page range builds a new one.
                lblDisplayDoc_Path.Text = ManageDocuments.documentSplit.fullFilePath;
                lblDisplayDeptName.Text = ManageDocuments.documentSplit.dept_name;
                lblDisplaySaveDocumentLoadNumber.Text = ManageDocuments.documentSplit.load_id_number;
                lblDocumentTitle.Text = ManageDocuments.documentSplit.title;
                lblDisplayDoc_Dept.Text = ManageDocuments.documentSplit.dept;
            }

        }
        /// <summary>
        /// Lets the user pick a PDF, shows it in the left viewer and records its path in the label
        /// that the page-range handler splits. A new one-row table is bound each time, so the grid
        /// only ever lists the latest choice.
        /// </summary>
        private void btnManageDocumentsGetSourceDocument_Click(object sender, EventArgs e)
        {
            DataTable dtFilePath = new DataTable();
            dtFilePath.Columns.Add("FullPath", typeof(string));
            string path = "";
            string filter = (file_actions.getFileFilterDone("PDF Documents", "pdf", "PDF"));
            using (OpenFileDialog fd = new OpenFileDialog { Filter = filter })
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    path = fd.FileName;
                    pdfViewer1.OpenDocument(path, "", true, true);
                    lblGetThisFileAsSourceDoc.Text = path;
                    if (dtFilePath.Columns.Count > 0)
                    {
                        try
                        {
                            dtFilePath.Rows.Add(new object[] { path });
                            dataGridView1.DataSource = dtFilePath;
                        }
                        catch { }
                    }

                }
            }
        }
        /// <summary>
        /// Runs when focus leaves the page box. It finds one split-page file for each requested
        /// page, combines the found files in the typed order and shows the result on the right.
        /// </summary>
        private void txtManageDocumentsPageRange_Leave(object sender, EventArgs e)
        {
            List<string> listOfFiles = new List<string>();
            string getThisPageRange = ManageDocuments.PageRange(txtManageDocumentsPageRange.Text);
            string url = "";
            // Split files are matched below by the "-Pg N.pdf" pattern in their names.
            var filesList = ManageDocuments.splitDocuments(lblGetThisFileAsSourceDoc.Text);//get a list of all the split files
            // The pages are taken in the order typed, so "3,1" puts page 3 first, and a page
            // listed twice is added twice.
            string[] pgArray = getThisPageRange.Split(new char[] { ',' });// loop through the page range to locate selected pages
            for (int i = 0; i < pgArray.Length; i++)
            {
                string pg_ = pgArray[i];
                string fl = "";
                // For page "3", a name ending "-Pg 3.pdf" matches but "-Pg 13.pdf" does not. A
                // page with no match throws on [0], and the catch skips that page.
                try { fl = (filesList.Cast<String>().Where(f => new FileInfo(f).Name.Contains("-Pg " + pg_ + ".pdf")).ToList())[0]; } catch { continue; }
                if (File.Exists(fl))
                {
                    listOfFiles.Add(fl);
                }
            }
            // With no pages found, url stays empty, and both the right viewer and the path label
            // keep their previous values.
            if (listOfFiles.Count > 0)
            {
                url = ManageDocuments.combineDocuments(listOfFiles);
            }
            if (File.Exists(url))
            {
                pdfViewer2.OpenDocument(url, "", true, true);
                lblDisplayDoc_Path.Text = url;
            }
        }
        /// <summary>
        /// Saves whichever file the hidden path label names. Each check stops with a message before
        /// anything is uploaded.
        /// </summary>
        private void btnDisplaySaveDocument_Click(object sender, EventArgs e)
        {
            var _url = lblDisplayDoc_Path.Text;
            var url_name = new FileInfo(lblDisplayDoc_Path.Text).Name;
            var dept_ = lblDisplayDoc_Dept.Text;
            if (!File.Exists(_url))
            {
                showAlert.msg_Info("Please build the document from the page range before saving.", "NO DOCUMENT TO SAVE");
                return;
            }
            // Bytes are converted to MB. For example, 5,242,880 bytes gives 5.0, which is then
            // compared with frmELNEBEX.maxFileSize.
            double _size = new FileInfo(_url).Length / 1024.0 / 1024.0;

            if (_size > frmELNEBEX.maxFileSize)
            {
                showAlert.msg_Info(string.Format("File is too large ({0} MB).\n Please reduce the size to below {1} MB before saving", Math.Round(_size, 2), frmELNEBEX.maxFileSize), "FILE IS TOO LARGE - NOT SAVED");
                return;
            }

            //Prevent user from adding custom names not on the list of available options
            double checker = 0.00;
            // The match is exact and case-sensitive, so text typed into the combo box that is not
            // an item counts as no selection.
            foreach (var item in cmbDisplaySaveDocument.Items)
            {
                if (item.ToString().Equals(cmbDisplaySaveDocument.Text))
                {
                    checker = checker + 1;
                }
            }
            if (checker == 0)
            {
                showAlert.msg_Info("Please make a valid selection from the dropdown list before you proceed.", "VALID DOCUMENT TITLE REQUIRED");
                return;
            }

            frmInputCommands user_command = new frmInputCommands();
            frmELNEBEX.msgHeader = "Save This Document";
            frmELNEBEX.msgInstruction = "To save this document, type 'SAVE' in caps, below";
            frmELNEBEX.msgPlaceHolder = "Type 'save' in caps, here";
            // The user name is read before the dialog opens and is stored as submittedBy.
            var user = time.getUserName();
            user_command.ShowDialog();
            // The input dialog returns what the user typed through the static
            // frmELNEBEX.msgPlaceHolder. That is why the prompt fields are set before ShowDialog, and
            // only the exact capital "SAVE" proceeds.
            if (frmELNEBEX.msgPlaceHolder.Equals("SAVE"))
            {
                var trans_co1 = frmELNEBEX._MC;
                var trans_time1 = DateTime.Now;
                var load1 = cmbDisplaySaveDocument.Text;
                var _load = lblDisplaySaveDocumentLoadNumber.Text;
                var _OtherIDNumber = "";
                // For example, load 4512 titled BOL gives "<ticks>-4512-BOL.pdf". The ticks make
                // names from separate saves differ.
                var newDocName = trans_time1.Ticks + "-" + _load + "-" + load1 + ".pdf";
                // This string becomes both Doc_Date and dateSubmitted.
                var newDocName_Date = trans_time1.ToString("yyyy-MM-dd HH:mm:ss");



                // Every exit path below clears frmProcessCounter.processingStatement, and the
                // finally block clears it again.
                showAlert.getProcessingCounter("Saving " + load1, "Please wait...");
                try
                {
                    var _Other1 = "";
                    var _Other2 = "";
                    var _Other3 = "";

                    // Department 1001 keeps the number as LoadNumber. Any other department moves
                    // it to OtherIDNumber and leaves LoadNumber NULL, while newDocName from above
                    // still contains the number.
                    if (dept_ == "1001")
                    {
                        newDocName = DateTime.Now.Ticks + "-" + _load + "-" + load1 + ".pdf";
                        if (load1 == "Invoice")
                        {
                            newDocName = trans_time1.Ticks + "-" + _OtherIDNumber + "-" + load1 + ".pdf";
                        }
                    }
                    else
                    {
                        _OtherIDNumber = _load;
                        _load = "";
                    }

                    //send the file to the server
                    var upload = new ftp_Save_Doc(_url, newDocName, _load, _OtherIDNumber, load1, dept_, frmELNEBEX._MC);
                    // If the server lookup for this name and department fails, the method returns,
                    // but the finally block still reloads the tables.
                    var fileExistsInServer = ftp_Save_Doc.CheckIfFileExistsOnServer_Light(newDocName, dept_);
                    if (!fileExistsInServer)
                    {
                        frmProcessCounter.processingStatement = "";
                        showAlert.msg_Info("The following file did not upload correctly or could not be found on the file server:\n" + load1 + "\n\nPlease try to upload/save again.", "MISSING FILE ON FOLDER OR FILE NOT SAVED");
                        return;
                    }

                    //now load it to the database if it exists
                    long lastSavedDocument_ID = -1;

                    if (File.Exists(_url))
                    {
                        try
                        {
                            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                            {
                                conn.Open();
                                // Doc_ID is passed as NULL for the database to assign. DocKey
                                // joins the main fields with '_'. INSERT IGNORE makes MySQL skip,
                                // without an error, a row that would break a unique key.
                                using (MySqlCommand cmd = new MySqlCommand("INSERT IGNORE INTO tblTestDocs (Doc_ID, Doc_Name, Doc_Size,Doc_Date,LoadNumber,OtherIDNumber,Doc_Dept,Doc_MC,Doc_Title,Other1,Other2,Other3,submittedBy,dateSubmitted,DocKey) " +
                     "VALUES(NULL, @Doc_Name, @Doc_Size,@Doc_Date,@LoadNumber,@OtherIDNumber,@Doc_Dept,@Doc_MC,@Doc_Title,@Other1,@Other2,@Other3,@submittedBy,@dateSubmitted,CONCAT_WS('_',@Doc_Name,@Doc_Size,@Doc_Date,@LoadNumber,@OtherIDNumber,@Doc_Dept,@Doc_MC,@Doc_Title))", conn))
                                {

                                    var extension = Path.GetExtension((_url));
                                    var fileStream = new FileStream(_url, FileMode.Open, FileAccess.Read);
                                    // The stored Doc_Size is the file length in bytes. A length
                                    // beyond the uint range would throw here and be reported by
                                    // the catch below.
                                    var fileSize = Convert.ToUInt32(fileStream.Length);
                                    var rawData = new byte[fileSize];
                                    fileStream.Read(rawData, 0, Convert.ToInt32(fileSize));
                                    fileStream.Close();

                                    cmd.Parameters.AddWithValue("@Doc_Name", newDocName);
                                    cmd.Parameters.AddWithValue("@Doc_Size", fileSize);
                                    cmd.Parameters.AddWithValue("@Doc_Date", newDocName_Date);
                                    // A blank load number is stored as NULL rather than as an
                                    // empty string.
                                    cmd.Parameters.AddWithValue("@LoadNumber", string.IsNullOrWhiteSpace(_load) ? (object)null : _load);
                                    cmd.Parameters.AddWithValue("@OtherIDNumber", string.IsNullOrWhiteSpace(_OtherIDNumber) ? (object)null : _OtherIDNumber);
                                    cmd.Parameters.AddWithValue("@Doc_Dept", dept_);
                                    cmd.Parameters.AddWithValue("@Doc_MC", trans_co1);
                                    cmd.Parameters.AddWithValue("@Doc_Title", load1);
                                    cmd.Parameters.AddWithValue("@Other1", _Other1);
                                    cmd.Parameters.AddWithValue("@Other2", _Other2);
                                    cmd.Parameters.AddWithValue("@Other3", _Other3);
                                    cmd.Parameters.AddWithValue("@submittedBy", user);
                                    cmd.Parameters.AddWithValue("@dateSubmitted", trans_time1.ToString("yyyy-MM-dd HH:mm:ss"));

                                    cmd.ExecuteNonQuery();
                                    lastSavedDocument_ID = cmd.LastInsertedId;
                                    // getNewDocument's caller reads the stored document's name here.
                                    ManageDocuments.document_display_setup.file_path = newDocName;
                                }
                            }
                            //now if the file is a confirmation or bol, update the tblloads to reflect ready to invoice

                            if (dept_ == "1001")//tblLoads1
                            {
                                // Only Confirmation and BOL saved under department 1001 change the
                                // load row.
                                List<string> docTitleToLoads = new List<string> { { "Confirmation" }, { "BOL" } };
                                if (docTitleToLoads.Contains(load1))
                                {
                                    string updRow = "UPDATE tblLoads1 SET ReadyToInvoice = CASE WHEN RateConfirmation = 'Confirmation' AND BOL = 'BOL' THEN 'Yes' ELSE NULL END WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo";

                                    using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                                    {
                                        conn.Open();
                                        // One batch first sets is_new to NULL and marks the column
                                        // for this title. updRow then recomputes ReadyToInvoice:
                                        // after BOL and then Confirmation it becomes Yes, and
                                        // after Confirmation alone it stays NULL.
                                        using (MySqlCommand cmd = new MySqlCommand("UPDATE tblLoads1 SET is_new = NULL," + (load1 == "Confirmation" ? "RateConfirmation = 'Confirmation'" : "BOL = 'BOL'") + " WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo; " + updRow, conn))
                                        {
                                            cmd.Parameters.AddWithValue("@LoadNumber", _load);
                                            cmd.Parameters.AddWithValue("@LoadThisCo", trans_co1);
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    // Raises a shared flag that frmELNEBEX reads.
                                    frmELNEBEX.updateLoadsNow = "Yes";
                                }
                            }

                            string uploadSuccessText = string.Format("ID {0}: Upload Success", lastSavedDocument_ID);

                            // The finally block below still runs after Close.
                            Close();
                        }
                        catch (Exception ex)
                        {
                            frmProcessCounter.processingStatement = "";
                            showAlert.msg_Info("The following file could not be saved to the database:\n" + load1 + "\n\n" + ex.Message, "DOCUMENT NOT SAVED");
                            return;
                        }

                    }
                }
                catch (Exception ex)
                {
                    frmProcessCounter.processingStatement = "";
                    showAlert.msg_Info("The following file could not be saved:\n" + load1 + "\n\n" + ex.Message, "DOCUMENT NOT SAVED");
                    return;
                }
                finally//reload the tblLoadsDocuments or tblSafety
                {
                    frmProcessCounter.processingStatement = "";
                    BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                    // DoWork runs on a thread-pool thread, so only getData runs there and no
                    // controls are touched.
                    backgroundWorker1.DoWork += (s, ee) =>
                    {
                        if (dept_ == "1001")
                        {
                            getData.getTablesFromDB("Load_Documents");
                        }
                        else
                        {
                            getData.getTablesFromDB("Safety_Documents_All");
                        }
                    };
                    backgroundWorker1.RunWorkerCompleted += (s, ee) =>
                    {

                    };

                    backgroundWorker1.RunWorkerAsync();
                    // Pumps window messages until the reload finishes, so the click handler
                    // returns only after the refreshed data is in place.
                    while (backgroundWorker1.IsBusy == true)
                        System.Windows.Forms.Application.DoEvents();//does not lock up application
                }

            }
        }
        /// <summary>
        /// The Sign Rate Con button is shown while the document being added to a load is titled
        /// Confirmation.
        /// </summary>
        private void cmbDisplaySaveDocument_TextChanged(object sender, EventArgs e)
        {
            // Both comparisons are exact, so a lowercase "confirmation" keeps the button hidden.
            btnSignRateCon.Visible = lblDisplayDoc_Dept.Text == "1001" && cmbDisplaySaveDocument.Text == "Confirmation";
        }
        /// <summary>
        /// Opens the acceptance stamp on the previewed document for this load, with the driver's
        /// first name and cell phone read from tblDrivers for frmRateConReadMessage.driverNum.
        /// </summary>
        private void btnSignRateCon_Click(object sender, EventArgs e)
        {
            // The stamp form receives the previewed file and the load number through static
            // fields, which must be set before it opens.
            frmELNEBEX.theRateCon = lblDisplayDoc_Path.Text;
            frmSignatureStamp.loadNumberForSignature = lblDisplaySaveDocumentLoadNumber.Text;
            // frmRateConReadMessage.driverNum is read as it stands, together with the current
            // frmELNEBEX._MC.
            DataTable dtDriver = getData.get_dt("SELECT FirstName, CellPhone FROM tblDrivers WHERE DriverNumber = @DriverNumber AND MC_Number = @MC_Number",
                new MySqlParameter("@DriverNumber", frmRateConReadMessage.driverNum), new MySqlParameter("@MC_Number", frmELNEBEX._MC));
            // If no driver row matches, the name and the phone are both empty strings rather than
            // null.
            frmRateConReadMessage.driverFirstName = dtDriver.Rows.Count > 0 ? dtDriver.Rows[0]["FirstName"].ToString() : "";
            frmRateConReadMessage.driverNumCellPhone = dtDriver.Rows.Count > 0 ? dtDriver.Rows[0]["CellPhone"].ToString() : "";
            new frmSignatureStamp().ShowDialog();
        }
        private void btnManageDocumentsExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        Label lblDisplayDeptName;
        Label lblDisplaySaveDocumentLoadNumber;
        Label lblDocumentTitle;
        /// <summary>
        /// Hidden label that holds the department code; the save handler and the Sign Rate Con
        /// check read it.
        /// </summary>
        Label lblDisplayDoc_Dept;
        /// <summary>
        /// Hidden label that holds the file that Save uploads; Load and the page-range handler
        /// write it.
        /// </summary>
        Label lblDisplayDoc_Path;
        /// <summary>
        /// Builds the controls with the panel hidden. The constructor makes it visible, and Load
        /// then resizes the viewers from these starting positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageDocuments));
            this.panelDocumentManagement = new System.Windows.Forms.Panel();
            this.lblDisplayDeptName = new System.Windows.Forms.Label();
            this.lblDisplaySaveDocumentLoadNumber = new System.Windows.Forms.Label();
            this.lblDocumentTitle = new System.Windows.Forms.Label();
            this.lblDisplayDoc_Dept = new System.Windows.Forms.Label();
            this.lblDisplayDoc_Path = new System.Windows.Forms.Label();
            this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.btnSignRateCon = new System.Windows.Forms.Button();
            this.btnDisplayGetNewDocument = new System.Windows.Forms.Button();
            this.btnDisplaySaveDocument = new System.Windows.Forms.Button();
            this.cmbDisplaySaveDocument = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pdfViewer2 = new PdfViewerNet.PdfViewer();
            this.pdfViewer1 = new PdfViewerNet.PdfViewer();
            this.lblGetThisFileAsSourceDoc = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnManageDocumentsCombineSelectedFiles = new System.Windows.Forms.Button();
            this.btnManageDocumentsSelectFiles = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnManageDocumentsUseThisOne = new System.Windows.Forms.Button();
            this.webBrowser3 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.label482 = new System.Windows.Forms.Label();
            this.btnManageDocumentsGetLoadList = new System.Windows.Forms.Button();
            this.lblManageDocumentsSaveThisOne = new System.Windows.Forms.Label();
            this.btnManageDocumentsGetSourceDocument = new System.Windows.Forms.Button();
            this.cmbManageDocumentsSaveAs = new System.Windows.Forms.ComboBox();
            this.cmbManageDocumentsSaveToID = new System.Windows.Forms.ComboBox();
            this.cmbManageDocumentsSaveTo = new System.Windows.Forms.ComboBox();
            this.label469 = new System.Windows.Forms.Label();
            this.btnManageDocumentsExit = new System.Windows.Forms.Button();
            this.label468 = new System.Windows.Forms.Label();
            this.label467 = new System.Windows.Forms.Label();
            this.txtManageDocumentsPageRange = new System.Windows.Forms.TextBox();
            this.label466 = new System.Windows.Forms.Label();
            this.label465 = new System.Windows.Forms.Label();
            this.label464 = new System.Windows.Forms.Label();
            this.label463 = new System.Windows.Forms.Label();
            this.panelDocumentManagement.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDocumentManagement
            // 
            this.panelDocumentManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDocumentManagement.BackColor = System.Drawing.Color.SteelBlue;
            this.panelDocumentManagement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDocumentManagement.Controls.Add(this.lblDisplayDeptName);
            this.panelDocumentManagement.Controls.Add(this.lblDisplaySaveDocumentLoadNumber);
            this.panelDocumentManagement.Controls.Add(this.lblDocumentTitle);
            this.panelDocumentManagement.Controls.Add(this.lblDisplayDoc_Dept);
            this.panelDocumentManagement.Controls.Add(this.lblDisplayDoc_Path);
            this.panelDocumentManagement.Controls.Add(this.groupBoxDisplay);
            this.panelDocumentManagement.Controls.Add(this.pdfViewer2);
            this.panelDocumentManagement.Controls.Add(this.pdfViewer1);
            this.panelDocumentManagement.Controls.Add(this.lblGetThisFileAsSourceDoc);
            this.panelDocumentManagement.Controls.Add(this.label13);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsCombineSelectedFiles);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsSelectFiles);
            this.panelDocumentManagement.Controls.Add(this.dataGridView1);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsUseThisOne);
            this.panelDocumentManagement.Controls.Add(this.webBrowser3);
            this.panelDocumentManagement.Controls.Add(this.webBrowser2);
            this.panelDocumentManagement.Controls.Add(this.label482);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsGetLoadList);
            this.panelDocumentManagement.Controls.Add(this.lblManageDocumentsSaveThisOne);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsGetSourceDocument);
            this.panelDocumentManagement.Controls.Add(this.cmbManageDocumentsSaveAs);
            this.panelDocumentManagement.Controls.Add(this.cmbManageDocumentsSaveToID);
            this.panelDocumentManagement.Controls.Add(this.cmbManageDocumentsSaveTo);
            this.panelDocumentManagement.Controls.Add(this.label469);
            this.panelDocumentManagement.Controls.Add(this.btnManageDocumentsExit);
            this.panelDocumentManagement.Controls.Add(this.label468);
            this.panelDocumentManagement.Controls.Add(this.label467);
            this.panelDocumentManagement.Controls.Add(this.txtManageDocumentsPageRange);
            this.panelDocumentManagement.Controls.Add(this.label466);
            this.panelDocumentManagement.Controls.Add(this.label465);
            this.panelDocumentManagement.Controls.Add(this.label464);
            this.panelDocumentManagement.Controls.Add(this.label463);
            this.panelDocumentManagement.Location = new System.Drawing.Point(12, 12);
            this.panelDocumentManagement.Name = "panelDocumentManagement";
            this.panelDocumentManagement.Size = new System.Drawing.Size(1264, 963);
            this.panelDocumentManagement.TabIndex = 457;
            this.panelDocumentManagement.Visible = false;
            // 
            // lblDisplayDeptName
            // 
            this.lblDisplayDeptName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayDeptName.AutoSize = true;
            this.lblDisplayDeptName.BackColor = System.Drawing.Color.Yellow;
            this.lblDisplayDeptName.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDisplayDeptName.Location = new System.Drawing.Point(787, 896);
            this.lblDisplayDeptName.Name = "lblDisplayDeptName";
            this.lblDisplayDeptName.Size = new System.Drawing.Size(90, 19);
            this.lblDisplayDeptName.TabIndex = 38;
            this.lblDisplayDeptName.Text = "LoadNumber";
            // 
            // lblDisplaySaveDocumentLoadNumber
            // 
            this.lblDisplaySaveDocumentLoadNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplaySaveDocumentLoadNumber.AutoSize = true;
            this.lblDisplaySaveDocumentLoadNumber.BackColor = System.Drawing.Color.Yellow;
            this.lblDisplaySaveDocumentLoadNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDisplaySaveDocumentLoadNumber.Location = new System.Drawing.Point(787, 917);
            this.lblDisplaySaveDocumentLoadNumber.Name = "lblDisplaySaveDocumentLoadNumber";
            this.lblDisplaySaveDocumentLoadNumber.Size = new System.Drawing.Size(90, 19);
            this.lblDisplaySaveDocumentLoadNumber.TabIndex = 37;
            this.lblDisplaySaveDocumentLoadNumber.Text = "LoadNumber";
            // 
            // lblDocumentTitle
            // 
            this.lblDocumentTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentTitle.AutoSize = true;
            this.lblDocumentTitle.BackColor = System.Drawing.Color.Yellow;
            this.lblDocumentTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDocumentTitle.Location = new System.Drawing.Point(787, 872);
            this.lblDocumentTitle.Name = "lblDocumentTitle";
            this.lblDocumentTitle.Size = new System.Drawing.Size(106, 19);
            this.lblDocumentTitle.TabIndex = 36;
            this.lblDocumentTitle.Text = "Document Title";
            // 
            // lblDisplayDoc_Dept
            // 
            this.lblDisplayDoc_Dept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayDoc_Dept.AutoSize = true;
            this.lblDisplayDoc_Dept.Location = new System.Drawing.Point(925, 872);
            this.lblDisplayDoc_Dept.Name = "lblDisplayDoc_Dept";
            this.lblDisplayDoc_Dept.Size = new System.Drawing.Size(63, 19);
            this.lblDisplayDoc_Dept.TabIndex = 34;
            this.lblDisplayDoc_Dept.Text = "DocDept";
            this.lblDisplayDoc_Dept.Visible = false;
            // 
            // lblDisplayDoc_Path
            // 
            this.lblDisplayDoc_Path.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisplayDoc_Path.AutoSize = true;
            this.lblDisplayDoc_Path.Location = new System.Drawing.Point(925, 916);
            this.lblDisplayDoc_Path.Name = "lblDisplayDoc_Path";
            this.lblDisplayDoc_Path.Size = new System.Drawing.Size(61, 19);
            this.lblDisplayDoc_Path.TabIndex = 35;
            this.lblDisplayDoc_Path.Text = "DocPath";
            this.lblDisplayDoc_Path.Visible = false;
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDisplay.BackColor = System.Drawing.Color.LightSkyBlue;
            this.groupBoxDisplay.Controls.Add(this.btnSignRateCon);
            this.groupBoxDisplay.Controls.Add(this.btnDisplayGetNewDocument);
            this.groupBoxDisplay.Controls.Add(this.btnDisplaySaveDocument);
            this.groupBoxDisplay.Controls.Add(this.cmbDisplaySaveDocument);
            this.groupBoxDisplay.Controls.Add(this.label1);
            this.groupBoxDisplay.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.groupBoxDisplay.Location = new System.Drawing.Point(347, 870);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.Size = new System.Drawing.Size(434, 75);
            this.groupBoxDisplay.TabIndex = 33;
            this.groupBoxDisplay.TabStop = false;
            this.groupBoxDisplay.Text = "Document Title Selection";
            // 
            // btnSignRateCon
            // 
            this.btnSignRateCon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSignRateCon.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignRateCon.Location = new System.Drawing.Point(6, 46);
            this.btnSignRateCon.Name = "btnSignRateCon";
            this.btnSignRateCon.Size = new System.Drawing.Size(105, 23);
            this.btnSignRateCon.TabIndex = 7;
            this.btnSignRateCon.Text = "Sign Rate Con";
            this.btnSignRateCon.UseVisualStyleBackColor = true;
            this.btnSignRateCon.Visible = false;
            this.btnSignRateCon.Click += new System.EventHandler(this.btnSignRateCon_Click);
            // 
            // btnDisplayGetNewDocument
            // 
            this.btnDisplayGetNewDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplayGetNewDocument.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplayGetNewDocument.Location = new System.Drawing.Point(113, 46);
            this.btnDisplayGetNewDocument.Name = "btnDisplayGetNewDocument";
            this.btnDisplayGetNewDocument.Size = new System.Drawing.Size(123, 23);
            this.btnDisplayGetNewDocument.TabIndex = 6;
            this.btnDisplayGetNewDocument.Text = "Get New Document";
            this.btnDisplayGetNewDocument.UseVisualStyleBackColor = true;
            this.btnDisplayGetNewDocument.Visible = false;
            // 
            // btnDisplaySaveDocument
            // 
            this.btnDisplaySaveDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplaySaveDocument.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplaySaveDocument.Location = new System.Drawing.Point(319, 46);
            this.btnDisplaySaveDocument.Name = "btnDisplaySaveDocument";
            this.btnDisplaySaveDocument.Size = new System.Drawing.Size(110, 23);
            this.btnDisplaySaveDocument.TabIndex = 3;
            this.btnDisplaySaveDocument.Text = "Save Document";
            this.btnDisplaySaveDocument.UseVisualStyleBackColor = true;
            this.btnDisplaySaveDocument.Click += new System.EventHandler(this.btnDisplaySaveDocument_Click);
            // 
            // cmbDisplaySaveDocument
            // 
            this.cmbDisplaySaveDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDisplaySaveDocument.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDisplaySaveDocument.FormattingEnabled = true;
            this.cmbDisplaySaveDocument.Items.AddRange(new object[] {
            "BOL",
            "Confirmation",
            "Lumper",
            "TONU"});
            this.cmbDisplaySaveDocument.Location = new System.Drawing.Point(114, 19);
            this.cmbDisplaySaveDocument.Name = "cmbDisplaySaveDocument";
            this.cmbDisplaySaveDocument.Size = new System.Drawing.Size(314, 25);
            this.cmbDisplaySaveDocument.TabIndex = 4;
            this.cmbDisplaySaveDocument.TextChanged += new System.EventHandler(this.cmbDisplaySaveDocument_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Document Title";
            // 
            // pdfViewer2
            // 
            this.pdfViewer2.AllowDrop = true;
            this.pdfViewer2.AutoPageSize = false;
            this.pdfViewer2.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.pdfViewer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.pdfViewer2.ContextMenuDisabled = false;
            this.pdfViewer2.DisableParentShortcuts = true;
            this.pdfViewer2.DisablePdfViewerShortcuts = false;
            this.pdfViewer2.DisablePrinting = false;
            this.pdfViewer2.ImageSelectionDisabled = false;
            this.pdfViewer2.InitialOpenDirectory = null;
            this.pdfViewer2.InitialOpenFileName = null;
            this.pdfViewer2.IsCalledFromWPF = false;
            this.pdfViewer2.IsPrintAutoRotate = false;
            this.pdfViewer2.IsPrintContentCentered = true;
            this.pdfViewer2.IsToolbarVisible = true;
            this.pdfViewer2.Location = new System.Drawing.Point(428, 143);
            this.pdfViewer2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pdfViewer2.Name = "pdfViewer2";
            this.pdfViewer2.OverridePrinterResolution = false;
            this.pdfViewer2.PrinterResolution = null;
            this.pdfViewer2.PrintScale = PdfPrintingNet.PdfPrint.ScaleTypes.Custom;
            this.pdfViewer2.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.pdfViewer2.SelectionDisabled = false;
            this.pdfViewer2.ShowBookmarks = false;
            this.pdfViewer2.Size = new System.Drawing.Size(366, 717);
            this.pdfViewer2.SupressErrorMessageInPrint = false;
            this.pdfViewer2.TabIndex = 32;
            this.pdfViewer2.TextSelectionDisabled = false;
            this.pdfViewer2.ToolbarBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.pdfViewer2.ToolbarBookmarkVisible = true;
            this.pdfViewer2.ToolbarDocumentInfoVisible = true;
            this.pdfViewer2.ToolbarEmailVisible = true;
            this.pdfViewer2.ToolbarOpenVisible = true;
            this.pdfViewer2.ToolbarPageViewTypeVisible = true;
            this.pdfViewer2.ToolbarPageVisible = true;
            this.pdfViewer2.ToolbarPrintVisible = true;
            this.pdfViewer2.ToolbarRotateVisible = true;
            this.pdfViewer2.ToolbarSaveVisible = true;
            this.pdfViewer2.ToolbarSearchVisible = true;
            this.pdfViewer2.ToolbarTooltipVisible = false;
            this.pdfViewer2.ToolbarVisitedPagesVisible = true;
            this.pdfViewer2.ToolbarZoomVisible = true;
            this.pdfViewer2.ViewType = PdfViewerNet.PageViewType.FitToWidth;
            this.pdfViewer2.Watermark = null;
            this.pdfViewer2.ZoomValue = 100F;
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.AllowDrop = true;
            this.pdfViewer1.AutoPageSize = false;
            this.pdfViewer1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.pdfViewer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.pdfViewer1.ContextMenuDisabled = false;
            this.pdfViewer1.DisableParentShortcuts = true;
            this.pdfViewer1.DisablePdfViewerShortcuts = false;
            this.pdfViewer1.DisablePrinting = false;
            this.pdfViewer1.ImageSelectionDisabled = false;
            this.pdfViewer1.InitialOpenDirectory = null;
            this.pdfViewer1.InitialOpenFileName = null;
            this.pdfViewer1.IsCalledFromWPF = false;
            this.pdfViewer1.IsPrintAutoRotate = false;
            this.pdfViewer1.IsPrintContentCentered = true;
            this.pdfViewer1.IsToolbarVisible = true;
            this.pdfViewer1.Location = new System.Drawing.Point(22, 142);
            this.pdfViewer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.OverridePrinterResolution = false;
            this.pdfViewer1.PrinterResolution = null;
            this.pdfViewer1.PrintScale = PdfPrintingNet.PdfPrint.ScaleTypes.Custom;
            this.pdfViewer1.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.pdfViewer1.SelectionDisabled = false;
            this.pdfViewer1.ShowBookmarks = false;
            this.pdfViewer1.Size = new System.Drawing.Size(400, 721);
            this.pdfViewer1.SupressErrorMessageInPrint = false;
            this.pdfViewer1.TabIndex = 31;
            this.pdfViewer1.TextSelectionDisabled = false;
            this.pdfViewer1.ToolbarBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.pdfViewer1.ToolbarBookmarkVisible = true;
            this.pdfViewer1.ToolbarDocumentInfoVisible = true;
            this.pdfViewer1.ToolbarEmailVisible = true;
            this.pdfViewer1.ToolbarOpenVisible = true;
            this.pdfViewer1.ToolbarPageViewTypeVisible = true;
            this.pdfViewer1.ToolbarPageVisible = true;
            this.pdfViewer1.ToolbarPrintVisible = true;
            this.pdfViewer1.ToolbarRotateVisible = true;
            this.pdfViewer1.ToolbarSaveVisible = true;
            this.pdfViewer1.ToolbarSearchVisible = true;
            this.pdfViewer1.ToolbarTooltipVisible = false;
            this.pdfViewer1.ToolbarVisitedPagesVisible = true;
            this.pdfViewer1.ToolbarZoomVisible = true;
            this.pdfViewer1.ViewType = PdfViewerNet.PageViewType.FitToWidth;
            this.pdfViewer1.Watermark = null;
            this.pdfViewer1.ZoomValue = 100F;
            // 
            // lblGetThisFileAsSourceDoc
            // 
            this.lblGetThisFileAsSourceDoc.AutoSize = true;
            this.lblGetThisFileAsSourceDoc.Location = new System.Drawing.Point(4, 6);
            this.lblGetThisFileAsSourceDoc.Name = "lblGetThisFileAsSourceDoc";
            this.lblGetThisFileAsSourceDoc.Size = new System.Drawing.Size(89, 19);
            this.lblGetThisFileAsSourceDoc.TabIndex = 30;
            this.lblGetThisFileAsSourceDoc.Text = "Get This One";
            this.lblGetThisFileAsSourceDoc.Visible = false;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Yellow;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DarkRed;
            this.label13.Location = new System.Drawing.Point(207, 897);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(134, 45);
            this.label13.TabIndex = 29;
            this.label13.Text = "Enter page numbers\r\nfor the new document\r\nfrom the above e.g 1,3,5";
            // 
            // btnManageDocumentsCombineSelectedFiles
            // 
            this.btnManageDocumentsCombineSelectedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageDocumentsCombineSelectedFiles.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocumentsCombineSelectedFiles.Location = new System.Drawing.Point(1100, 457);
            this.btnManageDocumentsCombineSelectedFiles.Name = "btnManageDocumentsCombineSelectedFiles";
            this.btnManageDocumentsCombineSelectedFiles.Size = new System.Drawing.Size(129, 47);
            this.btnManageDocumentsCombineSelectedFiles.TabIndex = 28;
            this.btnManageDocumentsCombineSelectedFiles.Text = "Click To Combine Selected Files";
            this.btnManageDocumentsCombineSelectedFiles.UseVisualStyleBackColor = true;
            // 
            // btnManageDocumentsSelectFiles
            // 
            this.btnManageDocumentsSelectFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageDocumentsSelectFiles.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocumentsSelectFiles.Location = new System.Drawing.Point(1100, 409);
            this.btnManageDocumentsSelectFiles.Name = "btnManageDocumentsSelectFiles";
            this.btnManageDocumentsSelectFiles.Size = new System.Drawing.Size(129, 47);
            this.btnManageDocumentsSelectFiles.TabIndex = 27;
            this.btnManageDocumentsSelectFiles.Text = "Click To Select Files To Combine";
            this.btnManageDocumentsSelectFiles.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(595, 645);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(542, 218);
            this.dataGridView1.TabIndex = 26;
            this.dataGridView1.Visible = false;
            // 
            // btnManageDocumentsUseThisOne
            // 
            this.btnManageDocumentsUseThisOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageDocumentsUseThisOne.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocumentsUseThisOne.Location = new System.Drawing.Point(1100, 866);
            this.btnManageDocumentsUseThisOne.Name = "btnManageDocumentsUseThisOne";
            this.btnManageDocumentsUseThisOne.Size = new System.Drawing.Size(150, 52);
            this.btnManageDocumentsUseThisOne.TabIndex = 25;
            this.btnManageDocumentsUseThisOne.Text = "Click To Use This Document";
            this.btnManageDocumentsUseThisOne.UseVisualStyleBackColor = true;
            this.btnManageDocumentsUseThisOne.Visible = false;
            // 
            // webBrowser3
            // 
            this.webBrowser3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowser3.Location = new System.Drawing.Point(428, 40);
            this.webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new System.Drawing.Size(385, 820);
            this.webBrowser3.TabIndex = 24;
            // 
            // webBrowser2
            // 
            this.webBrowser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowser2.Location = new System.Drawing.Point(27, 39);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(385, 820);
            this.webBrowser2.TabIndex = 23;
            // 
            // label482
            // 
            this.label482.AutoSize = true;
            this.label482.BackColor = System.Drawing.Color.Orange;
            this.label482.Font = new System.Drawing.Font("Segoe UI Black", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label482.Location = new System.Drawing.Point(402, 6);
            this.label482.Name = "label482";
            this.label482.Size = new System.Drawing.Size(181, 30);
            this.label482.TabIndex = 22;
            this.label482.Text = "Split Document";
            // 
            // btnManageDocumentsGetLoadList
            // 
            this.btnManageDocumentsGetLoadList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageDocumentsGetLoadList.Location = new System.Drawing.Point(1056, 510);
            this.btnManageDocumentsGetLoadList.Name = "btnManageDocumentsGetLoadList";
            this.btnManageDocumentsGetLoadList.Size = new System.Drawing.Size(87, 23);
            this.btnManageDocumentsGetLoadList.TabIndex = 19;
            this.btnManageDocumentsGetLoadList.Text = "Get Load List";
            this.btnManageDocumentsGetLoadList.UseVisualStyleBackColor = true;
            this.btnManageDocumentsGetLoadList.Visible = false;
            // 
            // lblManageDocumentsSaveThisOne
            // 
            this.lblManageDocumentsSaveThisOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblManageDocumentsSaveThisOne.AutoSize = true;
            this.lblManageDocumentsSaveThisOne.Location = new System.Drawing.Point(23, 942);
            this.lblManageDocumentsSaveThisOne.Name = "lblManageDocumentsSaveThisOne";
            this.lblManageDocumentsSaveThisOne.Size = new System.Drawing.Size(61, 19);
            this.lblManageDocumentsSaveThisOne.TabIndex = 17;
            this.lblManageDocumentsSaveThisOne.Text = "label470";
            this.lblManageDocumentsSaveThisOne.Visible = false;
            // 
            // btnManageDocumentsGetSourceDocument
            // 
            this.btnManageDocumentsGetSourceDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnManageDocumentsGetSourceDocument.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocumentsGetSourceDocument.Location = new System.Drawing.Point(22, 890);
            this.btnManageDocumentsGetSourceDocument.Name = "btnManageDocumentsGetSourceDocument";
            this.btnManageDocumentsGetSourceDocument.Size = new System.Drawing.Size(150, 52);
            this.btnManageDocumentsGetSourceDocument.TabIndex = 16;
            this.btnManageDocumentsGetSourceDocument.Text = "Get Source Document";
            this.btnManageDocumentsGetSourceDocument.UseVisualStyleBackColor = true;
            this.btnManageDocumentsGetSourceDocument.Visible = false;
            this.btnManageDocumentsGetSourceDocument.Click += new System.EventHandler(this.btnManageDocumentsGetSourceDocument_Click);
            // 
            // cmbManageDocumentsSaveAs
            // 
            this.cmbManageDocumentsSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbManageDocumentsSaveAs.FormattingEnabled = true;
            this.cmbManageDocumentsSaveAs.Items.AddRange(new object[] {
            "Loads",
            "Drivers",
            "Trucks",
            "Trailers",
            "Staff",
            "Company",
            "Factoring Company",
            "Broker",
            "Owners"});
            this.cmbManageDocumentsSaveAs.Location = new System.Drawing.Point(1013, 560);
            this.cmbManageDocumentsSaveAs.Name = "cmbManageDocumentsSaveAs";
            this.cmbManageDocumentsSaveAs.Size = new System.Drawing.Size(237, 25);
            this.cmbManageDocumentsSaveAs.TabIndex = 15;
            this.cmbManageDocumentsSaveAs.Visible = false;
            // 
            // cmbManageDocumentsSaveToID
            // 
            this.cmbManageDocumentsSaveToID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbManageDocumentsSaveToID.FormattingEnabled = true;
            this.cmbManageDocumentsSaveToID.Items.AddRange(new object[] {
            "Loads",
            "Drivers",
            "Trucks",
            "Trailers",
            "Staff",
            "Company",
            "Factoring Company",
            "Broker",
            "Owners"});
            this.cmbManageDocumentsSaveToID.Location = new System.Drawing.Point(1013, 536);
            this.cmbManageDocumentsSaveToID.Name = "cmbManageDocumentsSaveToID";
            this.cmbManageDocumentsSaveToID.Size = new System.Drawing.Size(237, 25);
            this.cmbManageDocumentsSaveToID.TabIndex = 14;
            this.cmbManageDocumentsSaveToID.Visible = false;
            // 
            // cmbManageDocumentsSaveTo
            // 
            this.cmbManageDocumentsSaveTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbManageDocumentsSaveTo.FormattingEnabled = true;
            this.cmbManageDocumentsSaveTo.Items.AddRange(new object[] {
            "Loads",
            "Drivers",
            "Trucks",
            "Trailers"});
            this.cmbManageDocumentsSaveTo.Location = new System.Drawing.Point(1013, 511);
            this.cmbManageDocumentsSaveTo.Name = "cmbManageDocumentsSaveTo";
            this.cmbManageDocumentsSaveTo.Size = new System.Drawing.Size(237, 25);
            this.cmbManageDocumentsSaveTo.TabIndex = 13;
            this.cmbManageDocumentsSaveTo.Visible = false;
            // 
            // label469
            // 
            this.label469.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label469.AutoSize = true;
            this.label469.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label469.Location = new System.Drawing.Point(899, 561);
            this.label469.Name = "label469";
            this.label469.Size = new System.Drawing.Size(58, 13);
            this.label469.TabIndex = 12;
            this.label469.Text = "Save As:";
            this.label469.Visible = false;
            // 
            // btnManageDocumentsExit
            // 
            this.btnManageDocumentsExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageDocumentsExit.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManageDocumentsExit.Location = new System.Drawing.Point(1190, 927);
            this.btnManageDocumentsExit.Name = "btnManageDocumentsExit";
            this.btnManageDocumentsExit.Size = new System.Drawing.Size(61, 28);
            this.btnManageDocumentsExit.TabIndex = 11;
            this.btnManageDocumentsExit.Text = "Exit";
            this.btnManageDocumentsExit.UseVisualStyleBackColor = true;
            this.btnManageDocumentsExit.Click += new System.EventHandler(this.btnManageDocumentsExit_Click);
            // 
            // label468
            // 
            this.label468.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label468.AutoSize = true;
            this.label468.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label468.Location = new System.Drawing.Point(899, 538);
            this.label468.Name = "label468";
            this.label468.Size = new System.Drawing.Size(84, 13);
            this.label468.TabIndex = 9;
            this.label468.Text = "Save To ID#:";
            this.label468.Visible = false;
            // 
            // label467
            // 
            this.label467.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label467.AutoSize = true;
            this.label467.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label467.Location = new System.Drawing.Point(899, 516);
            this.label467.Name = "label467";
            this.label467.Size = new System.Drawing.Size(120, 13);
            this.label467.TabIndex = 8;
            this.label467.Text = "Save Document To:";
            this.label467.Visible = false;
            // 
            // txtManageDocumentsPageRange
            // 
            this.txtManageDocumentsPageRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtManageDocumentsPageRange.BackColor = System.Drawing.SystemColors.Info;
            this.txtManageDocumentsPageRange.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtManageDocumentsPageRange.Location = new System.Drawing.Point(206, 866);
            this.txtManageDocumentsPageRange.Name = "txtManageDocumentsPageRange";
            this.txtManageDocumentsPageRange.Size = new System.Drawing.Size(135, 25);
            this.txtManageDocumentsPageRange.TabIndex = 7;
            this.txtManageDocumentsPageRange.Leave += new System.EventHandler(this.txtManageDocumentsPageRange_Leave);
            // 
            // label466
            // 
            this.label466.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label466.AutoSize = true;
            this.label466.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label466.ForeColor = System.Drawing.Color.White;
            this.label466.Location = new System.Drawing.Point(22, 869);
            this.label466.Name = "label466";
            this.label466.Size = new System.Drawing.Size(182, 19);
            this.label466.TabIndex = 6;
            this.label466.Text = "Select Page Range && Order:";
            // 
            // label465
            // 
            this.label465.AutoSize = true;
            this.label465.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label465.ForeColor = System.Drawing.Color.White;
            this.label465.Location = new System.Drawing.Point(474, 11);
            this.label465.Name = "label465";
            this.label465.Size = new System.Drawing.Size(285, 25);
            this.label465.TabIndex = 5;
            this.label465.Text = "Formatted Document to Save";
            // 
            // label464
            // 
            this.label464.AutoSize = true;
            this.label464.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label464.Location = new System.Drawing.Point(268, 13);
            this.label464.Name = "label464";
            this.label464.Size = new System.Drawing.Size(175, 24);
            this.label464.TabIndex = 4;
            this.label464.Text = "Rate Confirmation";
            this.label464.Visible = false;
            // 
            // label463
            // 
            this.label463.AutoSize = true;
            this.label463.Font = new System.Drawing.Font("Segoe UI Black", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label463.ForeColor = System.Drawing.Color.White;
            this.label463.Location = new System.Drawing.Point(51, 11);
            this.label463.Name = "label463";
            this.label463.Size = new System.Drawing.Size(176, 25);
            this.label463.TabIndex = 3;
            this.label463.Text = "Source Document";
            // 
            // frmManageDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 987);
            this.Controls.Add(this.panelDocumentManagement);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmManageDocuments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmManageDocuments";
            this.Load += new System.EventHandler(this.frmManageDocuments_Load);
            this.panelDocumentManagement.ResumeLayout(false);
            this.panelDocumentManagement.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
