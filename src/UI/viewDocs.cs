/*
 * Displays a set of PDF documents in a WinForms window and lets the user view, delete or email
 * them. The constructor reads frmELNEBEX.viewDocsStr into a combo box, rebuilds
 * frmELNEBEX.doc_Destination and opens the first document. Changing the selection looks for the
 * file locally, calls ftp_Download_Doc when it is absent, and writes a size label that the timer
 * colours against frmELNEBEX.maxFileSize. Deleting removes the file and its tblTestDocs row, then
 * recomputes the load's flags in tblLoads1 from the rows that remain. Emailing reorders the listed
 * files by document type, adds one combined file and hands the list to emailDataFunction.
 */
using PdfViewerNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.validate;
using SyneRex.DataAccess;
using System.Data;
using System.IO;

namespace SyneRex.UI
{
    /// <summary>
    /// Window that shows one selected PDF at a time from a list set up before it opens, plus a size
    /// label and delete, email and close buttons.
    /// </summary>
    public class viewDocs : Form
    {
        /// <summary>
        /// Flasher state for the combo box: each tick passes it to time.controlFlasher and stores
        /// the returned value for the next tick.
        /// </summary>
        double viewDocsSelectorFlasher = 0.0;
        private IContainer components;
        private WebBrowser webBrowser1;
        private ComboBox cmbDocSelector;
        private Label label1;
        private PdfViewer pdfViewer1;
        private Label label2;
        private Button btnEmailDocuments;
        private Button btnDeleteSelectedDocument;
        /// <summary>
        /// Created with the components container, so Dispose also disposes it.
        /// </summary>
        private Timer timerViewDocs;
        private Button btnCloseViewer;
        private Label lblDocSize;

        /// <summary>
        /// InitializeComponent must run first: it creates the controls and attaches the selection
        /// handler before the data source is bound below.
        /// </summary>
        public viewDocs()
        {
            InitializeComponent();
            // Each viewDocsStr entry's Key becomes the full path that is stored as the value, and
            // its Value becomes the text shown in the list.
            List<docsToView> aa = frmELNEBEX.viewDocsStr.Select(str => new docsToView { doc_full_path = str.Key.ToString(), doc_display = str.Value.ToString() }).ToList();
            cmbDocSelector.DataSource = aa;
            cmbDocSelector.DisplayMember = "doc_display";
            cmbDocSelector.ValueMember = "doc_full_path";
            // Rebuilt here because the selection handler and reWorkDocThatFailedToOpen build and
            // compare paths against this shared folder.
            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;
            // Placeholder document, kept under folder code 1029, shown when the list has no
            // selection.
            string dummyFile = Path.Combine(frmELNEBEX.doc_Destination, "1029", "20210115_NoDocumentToView.pdf");
            string doc_to_show = dummyFile;
            // A selected entry replaces the placeholder. With an empty list the placeholder is
            // opened only if it already exists, because the fetch below runs after this choice.
            if (cmbDocSelector.SelectedValue != null) { doc_to_show = cmbDocSelector.SelectedValue.ToString(); }
            if (!File.Exists(dummyFile))
            {
                // Any failure while fetching the placeholder is swallowed so the window still
                // opens.
                try { new ftp_Download_Doc("20210115_NoDocumentToView.pdf", "1029", frmELNEBEX._MC, frmELNEBEX.doc_Destination); }
                catch { }
            }
            try { if (File.Exists(doc_to_show)) { pdfViewer1.OpenDocument(doc_to_show, ""); } } catch { }
            label2.Text = "";
            label1.ForeColor = label2.ForeColor = frmELNEBEX.lightLightGrayText;
            label1.BackColor = label2.BackColor = frmELNEBEX.lightNavy2;
            List<Button> viewerButtons = new List<Button>();
            viewerButtons.Add(btnEmailDocuments);
            viewerButtons.Add(btnDeleteSelectedDocument);
            viewerButtons.Add(btnCloseViewer);
            foreach (Button btn in viewerButtons)
            {
                format.controlBackColorAndForeColor(btn, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
            this.BackColor = frmELNEBEX.lightNavy2;
            this.Height = frmELNEBEX.formHeight;
            // Records this window in the shared open-window list. Reading Handle creates the
            // window handle if it does not exist yet.
            frmELNEBEX.appWindowsOpen.Add(new AppWindowsOpen { windowID = this.Handle, windowName = this.Name, timeOpened = DateTime.Now });
            timerViewDocs.Start();
            TopMost = true;
            lblDocSize.BackColor = btnEmailDocuments.BackColor;
            lblDocSize.ForeColor = btnEmailDocuments.ForeColor;
        }

        public class docsToView
        {
            public string doc_full_path { get; set; }
            public string doc_display { get; set; }
        }

        /// <summary>
        /// Flashes the selector when flashers are on, and marks the size label dark red with yellow
        /// text when it reads more than maxFileSize megabytes.
        /// </summary>
        private void timerViewDocs_Tick(object sender, EventArgs e)
        {
            if (frmELNEBEX.showFlashers) { viewDocsSelectorFlasher = time.controlFlasher(cmbDocSelector, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, viewDocsSelectorFlasher); }
            double tdoubleDocSize = 0.0;
            // The number is the text before the first space. Example: "2.5 MB" with maxFileSize 2
            // turns red, while "900 KB" never does because it lacks "MB".
            if (lblDocSize.Text.Split(' ').Count() > 0 && double.TryParse(lblDocSize.Text.Split(' ')[0], out tdoubleDocSize))
            {
                if (lblDocSize.Text.Contains("MB") && tdoubleDocSize > frmELNEBEX.maxFileSize)
                {
                    lblDocSize.BackColor = Color.DarkRed;
                    lblDocSize.ForeColor = Color.Yellow;
                }
                else
                {
                    lblDocSize.BackColor = btnEmailDocuments.BackColor;
                    lblDocSize.ForeColor = btnEmailDocuments.ForeColor;
                }
            }
        }

        /// <summary>
        /// Opens the file and, if the viewer reports no loaded document and the path lies under
        /// doc_Destination, deletes it through makeEdits.deleteDocuments, fetches it again by name
        /// and folder code, and retries.
        /// </summary>
        void reWorkDocThatFailedToOpen(string doc_to_show, PdfViewer pdfViewer)
        {
            if (File.Exists(doc_to_show))
            {
                string ddDocID = "";
                pdfViewer.OpenDocument(doc_to_show, "");
                if (!pdfViewer.IsDocumentLoaded && doc_to_show.Contains(frmELNEBEX.doc_Destination))
                {
                    // The folder code is the first run of four or more digits after
                    // doc_Destination is removed. Example: "\1001\abc.pdf" gives "1001".
                    Match matchDocID = Regex.Match(doc_to_show.Replace(frmELNEBEX.doc_Destination, ""), "[0-9]{4,}");
                    if (matchDocID.Success) { ddDocID = matchDocID.Value.ToString(); makeEdits.deleteDocuments(doc_to_show, ""); try { new ftp_Download_Doc(new FileInfo(doc_to_show).Name, ddDocID); } catch {} try { pdfViewer.OpenDocument(doc_to_show, ""); } catch {} }
                }
                // Stored whether or not any open attempt succeeded.
                frmELNEBEX.viewDocPath = doc_to_show;
            }
        }

        private void cmbDocSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fullDestinationPath = "";
            string _1001Doc = "";
            string docDept = "";
            if (cmbDocSelector.SelectedValue != null)
            {
                // While ValueMember is still unset, SelectedValue is the docsToView item itself,
                // which this cast handles. Once ValueMember is set it is the path string, the cast
                // throws, and the fallback takes the string.
                try { fullDestinationPath = ((docsToView)cmbDocSelector.SelectedValue).doc_full_path; } catch { fullDestinationPath = cmbDocSelector.SelectedValue.ToString(); }
                string docDir = new FileInfo(fullDestinationPath).DirectoryName;
                // Folder code is the last four characters of the directory. Example: "...\1001"
                // gives "1001".
                docDept = docDir.Substring(docDir.Length - 4);
                string docDirName = new FileInfo(fullDestinationPath).Name;
                // A file name beginning with the _MC value plus "-1" is treated as a prefixed
                // name, and the text after "_MC-1001-" is looked for as a plain file in the same
                // folder. The fixed length assumes a four-digit code after the dash.
                if (docDirName.StartsWith(frmELNEBEX._MC + "-1", StringComparison.Ordinal))
                {
                    // Example: _MC "ABC" and name "ABC-1001-Invoice.pdf" give "Invoice.pdf".
                    string docType = docDirName.Substring((frmELNEBEX._MC + "-1001-").Length);
                    _1001Doc = Path.Combine(docDir, docType);
                }
                // Order of preference: the stripped name in the same folder, then the listed path,
                // then a fetch by name and folder code.
                if (File.Exists(_1001Doc)) { try { ManageDocuments.displayThisPdfDocument(_1001Doc, pdfViewer1); } catch { } }
                else if (File.Exists(fullDestinationPath)) { try { ManageDocuments.displayThisPdfDocument(fullDestinationPath, pdfViewer1); } catch { } }
                else
                {
                    new ftp_Download_Doc(docDirName, docDept);
                    // After a fetch the path is rebuilt under doc_Destination, so it can differ
                    // from the listed path and is the one used for the size below.
                    fullDestinationPath = Path.Combine(frmELNEBEX.doc_Destination, docDept, docDirName);
                    if (File.Exists(_1001Doc)) { try { ManageDocuments.displayThisPdfDocument(_1001Doc, pdfViewer1); fileShowPub = _1001Doc; } catch { } }
                    else if (File.Exists(fullDestinationPath)) { try { ManageDocuments.displayThisPdfDocument(fullDestinationPath, pdfViewer1); fileShowPub = fullDestinationPath; } catch { } }
                }
                label2.Text = cmbDocSelector.Text;
                string docSize = "0 KB";
                string sizePath = File.Exists(fullDestinationPath) ? fullDestinationPath : File.Exists(_1001Doc) ? _1001Doc : "";
                // Integer division to whole KB happens before the conversion to double. Example:
                // 2,621,440 bytes gives 2560 KB and then "2.5 MB". 500,000 bytes gives "488 KB".
                // 1000 KB already shows as "0.98 MB".
                double tLong = sizePath == "" ? 0 : (new FileInfo(sizePath).Length) / 1024;
                if (tLong >= 1000) { docSize = string.Format("{0} MB", Math.Round((tLong / 1024), 2)); } else { docSize = string.Format("{0} KB", Math.Round(tLong, 2)); }
                lblDocSize.Text = docSize; }
        }
        /// <summary>
        /// Path shown after a fetch. It is written only in that branch of the selection handler.
        /// </summary>
        string fileShowPub = "";

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. Null becomes "".
        /// </summary>
        static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnDeleteSelectedDocument_Click(object sender, EventArgs e)
        {
            if (cmbDocSelector.SelectedValue == null) { return; }
            if (cmbDocSelector.SelectedValue.ToString() == "") { return; }
            string fileToDelete = cmbDocSelector.SelectedValue.ToString();
            // Deletion always targets folder code 1001, whatever folder the selected file is in.
            string docDept = "1001";
            string docFilename = new FileInfo(fileToDelete).Name;
            // Takes the first run of type words in the display text. It is "" when none appears,
            // and then the Doc_Title condition below matches only an empty title.
            string docType = Regex.Match(cmbDocSelector.Text, "(Invoice|Confirmation|BOL|Lumper|TONU|Other)+").Value;
            string loadDocID = "";
            // Removes "- <type>" and a slash-separated date followed by a space. Example: "Load
            // 12345 - BOL" becomes "Load 12345", and its last token "12345" becomes the load
            // number.
            string lbl2NoCounter = Regex.Replace(Regex.Replace(cmbDocSelector.Text, "\\-\\s(" + docType + ")+", "").Trim(), "[0-9]{1,2}\\/[0-9]{1,2}\\/[0-9]{2,4}\\s", "").Trim();
            if (lbl2NoCounter.Contains(" ")) { string[] tlbl2NoCounter = lbl2NoCounter.Split(' '); loadDocID = tlbl2NoCounter[tlbl2NoCounter.Length - 1].Trim(); } else { loadDocID = lbl2NoCounter; }
            // Nothing is changed unless the confirmation dialog returns "Yes".
            if (validateActions.confirmAction("DELETE", "DELETING " + docType.ToUpper(), "To delete, please enter 'DELETE' below", "Type 'DELETE' here, to proceed") != "Yes") { return; }
            makeEdits.deleteDocuments(fileToDelete, docDept);
            new ftp_Delete_Doc(new FileInfo(fileToDelete).Name, docDept, frmELNEBEX._MC, frmELNEBEX.doc_Destination);
            string qLoadDocID = sqlText(loadDocID);
            string qDocFilename = sqlText(docFilename);
            string qMC = sqlText(frmELNEBEX._MC);
            // LIKE '%name' matches any Doc_Name that ends with the file name.
            updateData.updateQRY("DELETE FROM tblTestDocs WHERE LoadNumber = '" + qLoadDocID + "' AND Doc_MC = '" + qMC + "' AND Doc_Dept = '" + docDept + "' AND Doc_Name LIKE '%" + qDocFilename + "' AND Doc_Title = '" + docType + "'");
            // Rows left for the load after the deletion. The flags below are recomputed from them
            // instead of being cleared.
            DataTable tDocTitles = getData.get_dt("SELECT * FROM tblTestDocs WHERE Doc_MC = '" + qMC + "' AND Doc_Dept = '" + docDept + "' AND LoadNumber = '" + qLoadDocID + "'");
            DataRow[] dConfirmation = tDocTitles.Select("Doc_Title = 'Confirmation'");
            DataRow[] dBol = tDocTitles.Select("Doc_Title = 'BOL'");
            DataRow[] dLumper = tDocTitles.Select("Doc_Title = 'Lumper'");
            DataRow[] dInvoice = tDocTitles.Select("Doc_Title = 'Invoice'");
            List<string> queryEdits = new List<string>();
            if (dConfirmation.Count() > 0) { queryEdits.Add("UPDATE tblLoads1 SET RateConfirmation = 'Confirmation' WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); } else { queryEdits.Add("UPDATE tblLoads1 SET RateConfirmation = NULL WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); }
            if (dBol.Count() > 0) { queryEdits.Add("UPDATE tblLoads1 SET BOL = 'BOL' WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); } else { queryEdits.Add("UPDATE tblLoads1 SET BOL = NULL WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); }
            // ReadyToInvoice is "Yes" only when both a Confirmation and a BOL row remain. TONU and
            // Other rows affect none of these flags.
            if (dConfirmation.Count() > 0 && dBol.Count() > 0) { queryEdits.Add("UPDATE tblLoads1 SET ReadyToInvoice = 'Yes' WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); } else { queryEdits.Add("UPDATE tblLoads1 SET ReadyToInvoice = NULL WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); }
            if (dLumper.Count() > 0) { queryEdits.Add("UPDATE tblLoads1 SET LumperDoc = 'Lumper' WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); } else { queryEdits.Add("UPDATE tblLoads1 SET LumperDoc = NULL WHERE LoadNumber = '" + qLoadDocID + "' AND LoadThisCo = '" + qMC + "'"); }
            // All four updates go to updateQRY in one call, joined by semicolons.
            updateData.updateQRY(String.Join(";", queryEdits.ToArray()));
            if (docType.ToLower() == "invoice") { makeEdits.invoice_delete_one(loadDocID, docFilename, ""); }
            // The list is rebuilt from the selector's own list without the deleted path;
            // viewDocsStr itself is not changed, so reopening the window can list it again.
            List<docsToView> aa = ((List<docsToView>)cmbDocSelector.DataSource).Where(d => d.doc_full_path != fileToDelete).ToList();
            // The list shrinks only in this window. viewDocsStr is left unchanged.
            cmbDocSelector.DataSource = aa;
            cmbDocSelector.DisplayMember = "doc_display";
            cmbDocSelector.ValueMember = "doc_full_path";
            // Shared flag set after each confirmed deletion.
            frmELNEBEX.updateLoadsNow = "Yes"; }

        private void btnEmailDocuments_Click(object sender, EventArgs e)
        {
            // Starts from every listed path, not just the selected one.
            List<string> tFilesToEmail = (from dr in ((List<docsToView>)cmbDocSelector.DataSource).Cast<docsToView>() select dr.doc_full_path).ToList();
            List<string> temp1001 = new List<string>();
            string msg1001s = "1001|1002|1003|1004|1005|1006|1007|1008|1009|1010|1011|1012|1013|1014|1015|1016|1017|1018|1019|1020|1021|1022|1023|1024|1025|1026|1027|1028|1029|1030|1031";
            // Each path loses its "_MC-code-" prefix. If any stripped files exist, they alone are
            // kept, ordered Invoice, Confirmation, TONU, BOL, Lumper, Other. Names with none of
            // these markers are dropped, and names with several are added more than once. The
            // combined file from ManageDocuments.combineDocuments is always appended last.
            foreach (string t in tFilesToEmail) { string regexMsg1001 = "(" + frmELNEBEX._MC + ")+\\-(" + msg1001s + ")+\\-"; string tempX = Regex.Replace(t, regexMsg1001, ""); if (File.Exists(tempX)) { temp1001.Add(tempX); } } if (temp1001.Count > 0) { List<string> tempFileList = new List<string>(); foreach (string tt in temp1001) { if (new FileInfo(tt).Name.Contains("-Invoice")) { tempFileList.Add(tt); } } foreach (String tt in temp1001) { if (new FileInfo(tt).Name.Contains("-Confirmation")) { tempFileList.Add(tt); } } foreach (String tt in temp1001) { if (new FileInfo(tt).Name.Contains("-TONU")) { tempFileList.Add(tt); } } foreach (String tt in temp1001) { if (new FileInfo(tt).Name.Contains("-BOL")) { tempFileList.Add(tt); } } foreach (String tt in temp1001) { if (new FileInfo(tt).Name.Contains("-Lumper")) { tempFileList.Add(tt); } } foreach (String tt in temp1001) { if (new FileInfo(tt).Name.Contains("-Other")) { tempFileList.Add(tt); } } tFilesToEmail = tempFileList; } string combDocDestination = ManageDocuments.combineDocuments(tFilesToEmail); tFilesToEmail.Add(combDocDestination);
            // The second space-separated token of the heading goes into the subject. Example:
            // "Load 12345 - BOL" gives "Load Number 12345 Documents".
            string passedLoadNumberwCount = ""; char[] stringSeparators = new char[] { ' ' }; string[] tlbl2NoCounter = label2.Text.Split(stringSeparators); if (tlbl2NoCounter.Length > 1) { passedLoadNumberwCount = tlbl2NoCounter[1].Trim(); }
            string messageBody = "Attached are the load documents as discussed.\nThank you";
            passedLoadNumberwCount = "Load Number " + passedLoadNumberwCount + " Documents";
            // The recipient list holds only prompt text for the user to replace.
            new emailDataFunction(frmELNEBEX.c.compEmail, new List<string> { "Enter valid email here" }, new List<string> { }, new List<string> { }, passedLoadNumberwCount, messageBody, true, tFilesToEmail);
        }

        private void btnCloseViewer_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposing the components container also disposes the timer it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The web browser control is created but kept hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(viewDocs));
            webBrowser1 = new WebBrowser();
            cmbDocSelector = new ComboBox();
            label1 = new Label();
            pdfViewer1 = new PdfViewer();
            label2 = new Label();
            btnEmailDocuments = new Button();
            btnDeleteSelectedDocument = new Button();
            timerViewDocs = new Timer(components);
            btnCloseViewer = new Button();
            lblDocSize = new Label();
            this.SuspendLayout();
            // webBrowser1
            webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser1.Location = new Point(118, 779);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(168, 60);
            webBrowser1.TabIndex = 0;
            webBrowser1.Visible = false;
            // cmbDocSelector
            cmbDocSelector.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmbDocSelector.Font = new Font("Segoe UI", 10f);
            cmbDocSelector.FormattingEnabled = true;
            cmbDocSelector.Location = new Point(342, 816);
            cmbDocSelector.Name = "cmbDocSelector";
            cmbDocSelector.Size = new Size(355, 25);
            cmbDocSelector.TabIndex = 1;
            cmbDocSelector.SelectedIndexChanged += new EventHandler(cmbDocSelector_SelectedIndexChanged);
            // label1
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            label1.Location = new Point(188, 808);
            label1.Name = "label1";
            label1.Size = new Size(144, 42);
            label1.TabIndex = 2;
            label1.Text = "Select Document \r\nTo View  ==>>";
            // pdfViewer1
            pdfViewer1.AllowDrop = true;
            pdfViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pdfViewer1.AutoPageSize = false;
            pdfViewer1.BackgroundColor = SystemColors.ControlLight;
            pdfViewer1.BorderColor = Color.FromArgb(203, 203, 203);
            pdfViewer1.ContextMenuDisabled = false;
            pdfViewer1.DisableParentShortcuts = true;
            pdfViewer1.DisablePdfViewerShortcuts = false;
            pdfViewer1.DisablePrinting = false;
            pdfViewer1.ImageSelectionDisabled = false;
            pdfViewer1.InitialOpenDirectory = null;
            pdfViewer1.InitialOpenFileName = null;
            pdfViewer1.IsCalledFromWPF = false;
            pdfViewer1.IsPrintAutoRotate = false;
            pdfViewer1.IsPrintContentCentered = true;
            pdfViewer1.IsToolbarVisible = true;
            pdfViewer1.Location = new Point(12, 37);
            pdfViewer1.Name = "pdfViewer1";
            pdfViewer1.OverridePrinterResolution = false;
            pdfViewer1.PrinterResolution = null;
            pdfViewer1.SelectionColor = Color.FromArgb(80, 0, 125, 125);
            pdfViewer1.SelectionDisabled = false;
            pdfViewer1.ShowBookmarks = false;
            pdfViewer1.Size = new Size(694, 770);
            pdfViewer1.SupressErrorMessageInPrint = false;
            pdfViewer1.TabIndex = 3;
            pdfViewer1.TextSelectionDisabled = false;
            pdfViewer1.ToolbarBackgroundColor = Color.WhiteSmoke;
            pdfViewer1.ToolbarBookmarkVisible = true;
            pdfViewer1.ToolbarDocumentInfoVisible = true;
            pdfViewer1.ToolbarEmailVisible = true;
            pdfViewer1.ToolbarOpenVisible = true;
            pdfViewer1.ToolbarPageViewTypeVisible = true;
            pdfViewer1.ToolbarPageVisible = true;
            pdfViewer1.ToolbarPrintVisible = true;
            pdfViewer1.ToolbarRotateVisible = true;
            pdfViewer1.ToolbarSaveVisible = true;
            pdfViewer1.ToolbarSearchVisible = true;
            pdfViewer1.ToolbarTooltipVisible = false;
            pdfViewer1.ToolbarVisitedPagesVisible = true;
            pdfViewer1.ToolbarZoomVisible = true;
            pdfViewer1.Watermark = null;
            pdfViewer1.ZoomValue = 100f;
            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Black", 14f);
            label2.Location = new Point(235, 9);
            label2.Name = "label2";
            label2.Size = new Size(69, 25);
            label2.TabIndex = 4;
            label2.Text = "label2";
            // btnEmailDocuments
            btnEmailDocuments.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnEmailDocuments.Font = new Font("Segoe UI Semibold", 10f);
            btnEmailDocuments.Location = new Point(12, 813);
            btnEmailDocuments.Name = "btnEmailDocuments";
            btnEmailDocuments.Size = new Size(168, 30);
            btnEmailDocuments.TabIndex = 5;
            btnEmailDocuments.Text = "Email Load Documents";
            btnEmailDocuments.UseVisualStyleBackColor = true;
            btnEmailDocuments.Click += new EventHandler(btnEmailDocuments_Click);
            // btnDeleteSelectedDocument
            btnDeleteSelectedDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDeleteSelectedDocument.Font = new Font("Segoe UI Semibold", 10f);
            btnDeleteSelectedDocument.Location = new Point(342, 856);
            btnDeleteSelectedDocument.Name = "btnDeleteSelectedDocument";
            btnDeleteSelectedDocument.Size = new Size(248, 30);
            btnDeleteSelectedDocument.TabIndex = 6;
            btnDeleteSelectedDocument.Text = "Delete Selected Document";
            btnDeleteSelectedDocument.UseVisualStyleBackColor = true;
            btnDeleteSelectedDocument.Click += new EventHandler(btnDeleteSelectedDocument_Click);
            // timerViewDocs
            timerViewDocs.Tick += new EventHandler(timerViewDocs_Tick);
            // btnCloseViewer
            btnCloseViewer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCloseViewer.Font = new Font("Segoe UI Semibold", 10f);
            btnCloseViewer.Location = new Point(596, 856);
            btnCloseViewer.Name = "btnCloseViewer";
            btnCloseViewer.Size = new Size(101, 30);
            btnCloseViewer.TabIndex = 6;
            btnCloseViewer.Text = "Close Viewer";
            btnCloseViewer.UseVisualStyleBackColor = true;
            btnCloseViewer.Click += new EventHandler(btnCloseViewer_Click);
            // lblDocSize
            lblDocSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDocSize.AutoSize = true;
            lblDocSize.Font = new Font("Segoe UI Semibold", 10f);
            lblDocSize.Location = new Point(21, 866);
            lblDocSize.Name = "lblDocSize";
            lblDocSize.Size = new Size(38, 19);
            lblDocSize.TabIndex = 7;
            lblDocSize.Text = "0 KB";
            lblDocSize.TextAlign = ContentAlignment.MiddleCenter;
            // viewDocs
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(718, 898);
            this.Controls.Add(lblDocSize);
            this.Controls.Add(btnCloseViewer);
            this.Controls.Add(btnDeleteSelectedDocument);
            this.Controls.Add(btnEmailDocuments);
            this.Controls.Add(label2);
            this.Controls.Add(pdfViewer1);
            this.Controls.Add(label1);
            this.Controls.Add(cmbDocSelector);
            this.Controls.Add(webBrowser1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "viewDocs";
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "View Documents";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
