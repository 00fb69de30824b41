/*
 * Shows one load read-only. On Load it fetches the load named by frmELNEBEX.load_number_for_edit,
 * binds its lists to grids, and fills labels with payment, billing and settlement summaries taken
 * from the first Load_All row. formatTheDGV gives each grid a shared style and shows only the
 * listed columns. It must run after that grid's DataSource has created its columns. Clicking a
 * document row or the driver-settled label passes a file path and display settings to
 * ManageDocuments.docViewerNewDoc, and a timer started in the constructor runs a
 * selection-clearing pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SyneRex.BusinessLogic.Load_Data;

namespace SyneRex.UI
{
    public class frmViewLoad : Form
    {
        /// <summary>
        /// Setting MaximumSize and MinimumSize to the current Size pins the form at its designer
        /// size until frmViewLoad_Load applies formWidth and formHeight. TopMost keeps the window
        /// above other windows of the application.
        /// </summary>
        public frmViewLoad()
        {
            InitializeComponent();
            TopMost = true;


            MaximumSize = Size;
            MinimumSize = Size;
            timer1.Start();
        }

        /// <summary>
        /// This instance is replaced in frmViewLoad_Load by the object get_load_data returns. The
        /// click handlers read Load_All[0] from whichever object the field holds at that point.
        /// </summary>
        private SyneRex.BusinessLogic.Load_Data ld = new SyneRex.BusinessLogic.Load_Data();
        /// <summary>
        /// formHeight and formWidth give the outer window size that frmViewLoad_Load applies and
        /// locks.
        /// </summary>
        int formHeight = 527;
        int formWidth = 826;
        /// <summary>
        /// Wired to the form's Load event, so frmELNEBEX.load_number_for_edit must be set before
        /// the form is shown. Every label below reads Load_All[0], which assumes the fetch returned
        /// at least one load row.
        /// </summary>
        private void frmViewLoad_Load(object sender, EventArgs e)
        {
            lblLoadNumberTitle.Text = "Load#";
            lblLoadNumber.Text = frmELNEBEX.load_number_for_edit;
            // AutoSize has already sized the title label to its text, so this places the number 3
            // pixels to the right of it.
            lblLoadNumber.Left = lblLoadNumberTitle.Left + 3 + lblLoadNumberTitle.Width;
            ld = DataAccess.getData.get_load_data(frmELNEBEX.load_number_for_edit);
            dgvLoads.DataSource = ld.Load_All;
            dgvDocs.DataSource = ld.Documents_All;
            dgvAdjust.DataSource = ld.Adjustments_All;
            dgvIFTA.DataSource = ld.IFTA_All;
            dgvNotes.DataSource = ld.Notes_All;
            dgvStops.DataSource = ld.Stop_All;
            // The " on date" part is appended only when the receipt date is not blank. A paid
            // amount with no date shows the amount alone.
            lblBrokerPaid.Text = $"Broker Pd: {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadBrokerAmountReceipt)}" 
                + (string.IsNullOrWhiteSpace(ld.Load_All[0].LoadBrokerAmountReceiptDate) ? "": $" on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadBrokerAmountReceiptDate)}");
            lblFactorPaid.Text = $"Factor Pd: {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadFactoredAmountReceipt)}"
                + (string.IsNullOrWhiteSpace(ld.Load_All[0].LoadFactoredAmountReceiptDate) ? "": $" on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadFactoredAmountReceiptDate)}");
            // Both labels share one 9-point Font object, which replaces the 12-point font set in
            // the designer.
            lblBrokerPaid.Font = lblFactorPaid.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Regular);
            lblLoadAmt.Text = $"Load Amount: {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadAmount)}";
            lblInvoiceAmt.Text = $"Invoice Amount: {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadInvoiceAmount)}";
            lblBroker.Text = ld.Load_All[0].LoadBroker ?? "";
            // A blank settle date empties the label. The click handler below checks the settle
            // address on its own and does not look at this text.
            lblDriverSettled.Text = !string.IsNullOrWhiteSpace(ld.Load_All[0].LoadDriver1SettleDate) ? $"Driver Settled: {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadDriver1SettleDate)}" : "";
            lblDispatcherSettled.Text = !string.IsNullOrWhiteSpace(ld.Load_All[0].LoadDispatcherSettleDate) ? $"Dispatcher Settled: {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadDispatcherSettleDate)}" : "";
            // Four cases depend on which of the two dates are present. Direct-billing date only
            // gives "Direct Billed". Factored date only gives "Factored". Both dates give two
            // lines, factored first. Neither date gives an empty label.
            if ( string.IsNullOrWhiteSpace(ld.Load_All[0].LoadFactoredDate) && !string.IsNullOrWhiteSpace(ld.Load_All[0].DirectBillingDate) )
            {
                lblFactoredOrDirectBilled.Text = $"Direct Billed {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].DirectBillingAmount)} on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].DirectBillingDate)}";
            }
            else if (!string.IsNullOrWhiteSpace(ld.Load_All[0].LoadFactoredDate) && string.IsNullOrWhiteSpace(ld.Load_All[0].DirectBillingDate))
            {
                lblFactoredOrDirectBilled.Text = $"Factored {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadFactoredAmount)} on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadFactoredDate)}";
            }
            else if (!string.IsNullOrWhiteSpace(ld.Load_All[0].LoadFactoredDate) && !string.IsNullOrWhiteSpace(ld.Load_All[0].DirectBillingDate))
            {
                lblFactoredOrDirectBilled.Text = $"Factored {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].LoadFactoredAmount)} on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].LoadFactoredDate)}" +
                    $"\nDirect Billed {SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(ld.Load_All[0].DirectBillingAmount)} on {SyneRex.BusinessLogic.formats.format.dateFormat_to_display(ld.Load_All[0].DirectBillingDate)}";
            }
            else
            {
                lblFactoredOrDirectBilled.Text = "";
            }
            lblDriver.Text = $"Driver: {ld.Load_All[0].LoadDriver1}";
            lblDispatcher.Text = $"Dispatcher: {ld.Load_All[0].LoadDispatcher}";
            // This table is built by hand from one load's fields, so the amounts grid has exactly
            // five rows regardless of the loads grid.
            var loadAmtsTable = new DataTable();

            loadAmtsTable.Columns.Add("Title", typeof(string));
            loadAmtsTable.Columns.Add("Amount", typeof(double));
            loadAmtsTable.Rows.Add("Load Amount", ld.Load_All[0].LoadAmount);
            loadAmtsTable.Rows.Add("Load Lumper", ld.Load_All[0].LoadLumper);
            loadAmtsTable.Rows.Add("Load Detention", ld.Load_All[0].LoadDetention);
            loadAmtsTable.Rows.Add("Load TONU", ld.Load_All[0].LoadTONU);
            // Only an exact empty string falls back to "Other". A null title is passed through
            // unchanged.
            loadAmtsTable.Rows.Add(ld.Load_All[0].LoadOtherTitle1 == "" ? "Other" : ld.Load_All[0].LoadOtherTitle1, ld.Load_All[0].LoadOther1);
            dgvLoadAmounts.DataSource = loadAmtsTable;
            var loadAmtsFields = "Title,Amount".Split(',').ToList();
            // Splitting ",Amount" yields an empty first entry, so the Title column is shown with a
            // blank header.
            var loadAmtsAKAs = ",Amount".Split(',').ToList();
            var loadAmtsTblFill = new List<int> { 50, 30 };
            // The grid is formatted after DataSource is assigned because formatTheDGV only sees
            // columns that binding has already generated.
            formatTheDGV(dgvLoadAmounts, loadAmtsFields, loadAmtsAKAs, loadAmtsTblFill, 195);
            dgvLoadAmounts.Columns["Title"].ReadOnly = true;
            dgvLoadAmounts.Columns["Amount"].DefaultCellStyle.Format = "C2";
            dgvLoadAmounts.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLoadAmounts.Columns["Amount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLoadAmounts.BackgroundColor = frmELNEBEX.lightLightGray;
            // The height is the header plus six row heights, which is one row more than the five
            // rows added above. Rows[0] exists because those rows were added.
            dgvLoadAmounts.Height = dgvLoadAmounts.ColumnHeadersHeight + 6 * dgvLoadAmounts.Rows[0].Height;
            var docsFields = "Doc_Date,Doc_Title,OtherIDNumber".Split(',').ToList();
            var docsAKAS = "Date,Title,Invoice".Split(',').ToList();
            // With Fill mode, FillWeight is relative. For 90, 65 and 40, Date gets 90/195 of the
            // width, about 46%, so at the 250 width it gets roughly 115 pixels.
            var docTblFill = new List<int> { 90, 65, 40 };
            formatTheDGV(dgvDocs, docsFields, docsAKAS, docTblFill, 250);

            var stopsFields = "Stop_Number,Stop_Address,Stop_Date,Stop_Time,Stop_TimeZone".Split(',').ToList();
            var stopsAKAS = "Stop,Stop Address,Date,Time,T_Zone".Split(',').ToList();
            var stopsTblFill = new List<int> { 20, 85, 40, 35, 25  };
            formatTheDGV(dgvStops, stopsFields, stopsAKAS, stopsTblFill, 463);
      
            var adjustmentFields = "Date,LedgerAcc,Amount,DatePaid,AmountPaid,ChartOfAccNumber".Split(',').ToList();
            var adjustmentAKAS = "Date,Ledger Account,Amount,Date Paid,Amount Paid,Chart Of Acc Number".Split(',').ToList();
            var adjustmentTblFill = new List<int> { 40, 75, 40, 65, 40, 40 };
            formatTheDGV(dgvAdjust, adjustmentFields, adjustmentAKAS, adjustmentTblFill, 463);
            
            var notesFields = "NoteText,dateSubmitted".Split(',').ToList();
            // Splitting "Notes, Date" on the comma keeps the space, so the second header is "
            // Date".
            var notesAKAS = "Notes, Date".Split(',').ToList();
            var notesTblFill = new List<int> { 100, 45 };
            formatTheDGV(dgvNotes, notesFields, notesAKAS, notesTblFill, 200);

            // Each note becomes "date  ELNEBEX_User: …", a line break, then the text, with a blank
            // line between notes. The text before the "ELNEBEX_User: " marker in submittedBy is
            // dropped. IndexOf returns -1 when the marker is absent, and Substring then throws, so
            // every submittedBy must contain it.
            richTextBoxNotes.Text = string.Join("\n\n", ld.Notes_All.Select(a=>a.dateSubmitted + "  " + a.submittedBy.Substring(a.submittedBy.IndexOf("ELNEBEX_User: ")) + "\n" +a.NoteText).ToList());

            var iftaFields = "NoteText,dateSubmitted".Split(',').ToList();
            var iftaAKAS = "Notes, Date".Split(',').ToList();
            var iftaTblFill = new List<int> { 100, 45 };
            formatTheDGV(dgvIFTA, iftaFields, iftaAKAS, iftaTblFill, 150);
            // Notes appear in richTextBoxNotes, so the notes grid and these two other grids stay
            // bound and formatted but are not shown.
            dgvIFTA.Visible = dgvNotes.Visible = dgvAdjust.Visible = false;

            BackColor = frmELNEBEX.lightNavy2;
            panel1.BackColor = frmELNEBEX.lightLightGray;
            // The size is set again here and bounded on both sides, replacing the lock that the
            // constructor applied.
            Size = new Size(formWidth,formHeight);
            MaximumSize = new Size(formWidth, formHeight);
            MinimumSize = new Size(formWidth, formHeight);
            // Only labels placed directly in panel1 are recoloured. Every label of this form is
            // added to panel1 in InitializeComponent.
            foreach(Label lbl in panel1.Controls.OfType<Label>())
            {
                lbl.BackColor = frmELNEBEX.lightLightGray;
                lbl.ForeColor = frmELNEBEX.lightNavy2;
            }

            dgvStops.Left = richTextBoxNotes.Left;
            // Rows[0] is read only when a row exists. With no stops, both grids keep their
            // designer heights.
            if(dgvStops.Columns.Count>0 && dgvStops.Rows.Count > 0)
            {
                // The height is the header plus five row heights, and the documents grid is given
                // the same height so the two grids line up.
                dgvStops.Height = dgvStops.ColumnHeadersHeight + 5*dgvStops.Rows[0].Height;
                dgvDocs.Height = dgvStops.Height;
            }
            dgvLoadAmounts.ClearSelection();
            dgvStops.ClearSelection();
            dgvLoadAmounts.ClearSelection();
            dgvDocs.ClearSelection();
            dgvLoads.Visible = false;
            //adjust the width so that the loadAmounts table matches the width of the docs table
            dgvLoadAmounts.Width = dgvDocs.Width;
            dgvLoadAmounts.Left = dgvDocs.Left;
        }


        /// <summary>
        /// Each grid column whose Name appears in tblFields is shown, with the header and fill
        /// weight taken from tblAKAs and tblFill at the same index. Every other column is hidden.
        /// tblAKAs and tblFill therefore need at least as many entries as tblFields. The height
        /// parameter is not read here.
        /// </summary>
        void formatTheDGV(DataGridView dgv, List<string> tblFields, List<string> tblAKAs, List<int> tblFill, int width, int height=300)
        {
            dgv.EnableHeadersVisualStyles = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.Width = width;
            dgv.GridColor = Color.SteelBlue;
            dgv.BackgroundColor = frmELNEBEX.lightNavy2;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            foreach (DataGridViewColumn dgv_c in dgv.Columns)
            {
                if (tblFields.Contains(dgv_c.Name))
                {
                    dgv_c.Visible = true;
                    dgv_c.HeaderText = tblAKAs[tblFields.IndexOf(dgv_c.Name)];
                    dgv_c.FillWeight = tblFill[tblFields.IndexOf(dgv_c.Name)];
                }
                else
                {
                    dgv_c.Visible = false;
                }
            }
        }



        private void dgvDocs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgvDocs;
            // Clicks on the header row or header column arrive with index -1 and are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgv.Rows[e.RowIndex].IsNewRow)
            {
                string docNumber = lblLoadNumber.Text;
                string deptNumber = "1001";
                // Doc_Name is hidden by formatTheDGV but is still bound, so its value can be read
                // here.
                string doc_Name = dgv["Doc_Name", e.RowIndex].Value.ToString();
                string searchFor = frmELNEBEX._MC + "-" + deptNumber+"-";
                // A leading "_MC-1001-" prefix is removed with an ordinal comparison. For example,
                // with _MC "X", "X-1001-a.pdf" becomes "a.pdf". Names without the prefix are used
                // whole.
                string theDocName = doc_Name.StartsWith(searchFor, StringComparison.Ordinal) ? 
                    doc_Name.Substring(searchFor.Length) : doc_Name;
                // The path is doc_Destination, then a backslash, the department number, another
                // backslash, and the file name.
                string file_path = frmELNEBEX.doc_Destination + @"\" + deptNumber + @"\" + theDocName;
                var docTitle = dgv["Doc_Title",e.RowIndex].Value.ToString();
                SyneRex.BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup
                {
                    file_path = file_path,
                    id_number = docNumber,
                    deptName = "Load",
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle = docTitle,
                    showDeleteButton = "No",
                    showDocSelectionControls = "No",
                    deptNumber = deptNumber
                }); ;
            }
        }

        /// <summary>
        /// The stored settle address is sent as the file path, and the load number as the id. A
        /// blank address opens nothing.
        /// </summary>
        private void lblDriverSettled_Click(object sender, EventArgs e)
        {
            string file_path = ld.Load_All[0].LoadDriver1SettleAddress;
            if (!string.IsNullOrWhiteSpace(file_path))
            {
                string id_number = file_path;
                string Load_Number = ld.Load_All[0].LoadNumber;
                SyneRex.BusinessLogic.formats.ManageDocuments.docViewerNewDoc(new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup
                {
                    file_path = id_number,
                    id_number = Load_Number,
                    deptName = "Load", 
                    docDestination = frmELNEBEX.doc_Destination,
                    MC_Number = frmELNEBEX._MC,
                    docTitle ="Driver Settlement",
                    showDeleteButton = "No",
                    showDocSelectionControls ="No",
                    deptNumber = "1007"
                }); ;
            }
        }

        /// <summary>
        /// Only visible DataGridViews found directly in the form's Controls collection are checked.
        /// A grid that currently holds focus keeps its selection.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //solves the problem of a row remaining selected after the control loses focus to a different control
            foreach (DataGridView dgv in this.Controls.OfType<DataGridView>())
            {
                if (dgv.Visible && !dgv.ContainsFocus)
                {
                    dgv.ClearSelection();
                }
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private Label lblLoadNumberTitle;
        private Label lblLoadNumber;
        private DataGridView dgvLoads;
        private DataGridView dgvDocs;
        private DataGridView dgvStops;
        private DataGridView dgvAdjust;
        private DataGridView dgvNotes;
        private DataGridView dgvIFTA;
        private Label lblBrokerPaid;
        private Label lblFactorPaid;
        private Label lblLoadAmt;
        private Label lblInvoiceAmt;
        private RichTextBox richTextBoxNotes;
        private Label lblBroker;
        private DataGridView dgvLoadAmounts;
        private Label lblDriverSettled;
        private Label lblDispatcherSettled;
        private Label lblDriver;
        private Label lblDispatcher;
        private RichTextBox richTextBox1;
        private Panel panel1;
        private Label lblFactoredOrDirectBilled;
        private Timer timer1;
        private IContainer components;

        /// <summary>
        /// components owns timer1, so disposing it stops and releases the timer along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold off grid initialization and layout while properties are
        /// set. The matching EndInit and ResumeLayout calls at the end apply them in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewLoad));
            this.lblLoadNumberTitle = new System.Windows.Forms.Label();
            this.lblLoadNumber = new System.Windows.Forms.Label();
            this.dgvLoads = new System.Windows.Forms.DataGridView();
            this.dgvDocs = new System.Windows.Forms.DataGridView();
            this.dgvStops = new System.Windows.Forms.DataGridView();
            this.dgvAdjust = new System.Windows.Forms.DataGridView();
            this.dgvNotes = new System.Windows.Forms.DataGridView();
            this.dgvIFTA = new System.Windows.Forms.DataGridView();
            this.lblBrokerPaid = new System.Windows.Forms.Label();
            this.lblFactorPaid = new System.Windows.Forms.Label();
            this.lblLoadAmt = new System.Windows.Forms.Label();
            this.lblInvoiceAmt = new System.Windows.Forms.Label();
            this.richTextBoxNotes = new System.Windows.Forms.RichTextBox();
            this.lblBroker = new System.Windows.Forms.Label();
            this.dgvLoadAmounts = new System.Windows.Forms.DataGridView();
            this.lblDriverSettled = new System.Windows.Forms.Label();
            this.lblDispatcherSettled = new System.Windows.Forms.Label();
            this.lblDriver = new System.Windows.Forms.Label();
            this.lblDispatcher = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFactoredOrDirectBilled = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAmounts)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoadNumberTitle
            // 
            this.lblLoadNumberTitle.AutoSize = true;
            this.lblLoadNumberTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblLoadNumberTitle.Location = new System.Drawing.Point(3, 10);
            this.lblLoadNumberTitle.Name = "lblLoadNumberTitle";
            this.lblLoadNumberTitle.Size = new System.Drawing.Size(55, 21);
            this.lblLoadNumberTitle.TabIndex = 0;
            this.lblLoadNumberTitle.Text = "Load#";
            // 
            // lblLoadNumber
            // 
            this.lblLoadNumber.AutoSize = true;
            this.lblLoadNumber.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblLoadNumber.Location = new System.Drawing.Point(86, 10);
            this.lblLoadNumber.Name = "lblLoadNumber";
            this.lblLoadNumber.Size = new System.Drawing.Size(96, 21);
            this.lblLoadNumber.TabIndex = 1;
            this.lblLoadNumber.Text = "Load# Itself";
            // 
            // dgvLoads
            // 
            this.dgvLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoads.Location = new System.Drawing.Point(5, 61);
            this.dgvLoads.Name = "dgvLoads";
            this.dgvLoads.Size = new System.Drawing.Size(776, 83);
            this.dgvLoads.TabIndex = 2;
            // 
            // dgvDocs
            // 
            this.dgvDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocs.Location = new System.Drawing.Point(5, 161);
            this.dgvDocs.Name = "dgvDocs";
            this.dgvDocs.Size = new System.Drawing.Size(294, 117);
            this.dgvDocs.TabIndex = 3;
            this.dgvDocs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocs_CellContentClick);
            // 
            // dgvStops
            // 
            this.dgvStops.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStops.Location = new System.Drawing.Point(305, 161);
            this.dgvStops.Name = "dgvStops";
            this.dgvStops.Size = new System.Drawing.Size(476, 117);
            this.dgvStops.TabIndex = 4;
            // 
            // dgvAdjust
            // 
            this.dgvAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdjust.Location = new System.Drawing.Point(5, 309);
            this.dgvAdjust.Name = "dgvAdjust";
            this.dgvAdjust.Size = new System.Drawing.Size(307, 87);
            this.dgvAdjust.TabIndex = 5;
            // 
            // dgvNotes
            // 
            this.dgvNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotes.Location = new System.Drawing.Point(238, 284);
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.Size = new System.Drawing.Size(199, 87);
            this.dgvNotes.TabIndex = 6;
            // 
            // dgvIFTA
            // 
            this.dgvIFTA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIFTA.Location = new System.Drawing.Point(585, 232);
            this.dgvIFTA.Name = "dgvIFTA";
            this.dgvIFTA.Size = new System.Drawing.Size(182, 87);
            this.dgvIFTA.TabIndex = 7;
            // 
            // lblBrokerPaid
            // 
            this.lblBrokerPaid.AutoSize = true;
            this.lblBrokerPaid.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblBrokerPaid.Location = new System.Drawing.Point(583, 10);
            this.lblBrokerPaid.Name = "lblBrokerPaid";
            this.lblBrokerPaid.Size = new System.Drawing.Size(81, 21);
            this.lblBrokerPaid.TabIndex = 8;
            this.lblBrokerPaid.Text = "Broker Pd";
            // 
            // lblFactorPaid
            // 
            this.lblFactorPaid.AutoSize = true;
            this.lblFactorPaid.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblFactorPaid.Location = new System.Drawing.Point(583, 36);
            this.lblFactorPaid.Name = "lblFactorPaid";
            this.lblFactorPaid.Size = new System.Drawing.Size(77, 21);
            this.lblFactorPaid.TabIndex = 9;
            this.lblFactorPaid.Text = "Factor Pd";
            // 
            // lblLoadAmt
            // 
            this.lblLoadAmt.AutoSize = true;
            this.lblLoadAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblLoadAmt.Location = new System.Drawing.Point(5, 36);
            this.lblLoadAmt.Name = "lblLoadAmt";
            this.lblLoadAmt.Size = new System.Drawing.Size(198, 21);
            this.lblLoadAmt.TabIndex = 10;
            this.lblLoadAmt.Text = "Load Amount: $ 12,345.00";
            // 
            // lblInvoiceAmt
            // 
            this.lblInvoiceAmt.AutoSize = true;
            this.lblInvoiceAmt.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblInvoiceAmt.Location = new System.Drawing.Point(212, 36);
            this.lblInvoiceAmt.Name = "lblInvoiceAmt";
            this.lblInvoiceAmt.Size = new System.Drawing.Size(215, 21);
            this.lblInvoiceAmt.TabIndex = 11;
            this.lblInvoiceAmt.Text = "Invoice Amount: $ 12,345.00";
            // 
            // richTextBoxNotes
            // 
            this.richTextBoxNotes.BackColor = System.Drawing.Color.AliceBlue;
            this.richTextBoxNotes.Location = new System.Drawing.Point(318, 289);
            this.richTextBoxNotes.Name = "richTextBoxNotes";
            this.richTextBoxNotes.Size = new System.Drawing.Size(463, 147);
            this.richTextBoxNotes.TabIndex = 12;
            this.richTextBoxNotes.Text = "";
            // 
            // lblBroker
            // 
            this.lblBroker.AutoSize = true;
            this.lblBroker.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lblBroker.Location = new System.Drawing.Point(212, 10);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Size = new System.Drawing.Size(59, 21);
            this.lblBroker.TabIndex = 13;
            this.lblBroker.Text = "Broker";
            // 
            // dgvLoadAmounts
            // 
            this.dgvLoadAmounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLoadAmounts.Location = new System.Drawing.Point(5, 289);
            this.dgvLoadAmounts.Name = "dgvLoadAmounts";
            this.dgvLoadAmounts.Size = new System.Drawing.Size(195, 107);
            this.dgvLoadAmounts.TabIndex = 14;
            // 
            // lblDriverSettled
            // 
            this.lblDriverSettled.AutoSize = true;
            this.lblDriverSettled.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDriverSettled.Location = new System.Drawing.Point(314, 439);
            this.lblDriverSettled.Name = "lblDriverSettled";
            this.lblDriverSettled.Size = new System.Drawing.Size(95, 19);
            this.lblDriverSettled.TabIndex = 15;
            this.lblDriverSettled.Text = "Driver Settled";
            this.lblDriverSettled.Click += new System.EventHandler(this.lblDriverSettled_Click);
            // 
            // lblDispatcherSettled
            // 
            this.lblDispatcherSettled.AutoSize = true;
            this.lblDispatcherSettled.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDispatcherSettled.Location = new System.Drawing.Point(502, 439);
            this.lblDispatcherSettled.Name = "lblDispatcherSettled";
            this.lblDispatcherSettled.Size = new System.Drawing.Size(124, 19);
            this.lblDispatcherSettled.TabIndex = 16;
            this.lblDispatcherSettled.Text = "Dispatcher Settled";
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.lblDriver.Location = new System.Drawing.Point(5, 145);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(39, 15);
            this.lblDriver.TabIndex = 17;
            this.lblDriver.Text = "Driver";
            // 
            // lblDispatcher
            // 
            this.lblDispatcher.AutoSize = true;
            this.lblDispatcher.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.lblDispatcher.Location = new System.Drawing.Point(308, 145);
            this.lblDispatcher.Name = "lblDispatcher";
            this.lblDispatcher.Size = new System.Drawing.Size(64, 15);
            this.lblDispatcher.TabIndex = 18;
            this.lblDispatcher.Text = "Dispatcher";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(90, 328);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(251, 112);
            this.richTextBox1.TabIndex = 19;
            this.richTextBox1.Text = "Add:\nAdd Load document\nEdit Load amounts including Lumper dialog\nEdit Stops\nAdd L" +
    "oad notes";
            this.richTextBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblFactoredOrDirectBilled);
            this.panel1.Controls.Add(this.lblLoadNumberTitle);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.lblLoadNumber);
            this.panel1.Controls.Add(this.lblDispatcher);
            this.panel1.Controls.Add(this.dgvLoads);
            this.panel1.Controls.Add(this.lblDriver);
            this.panel1.Controls.Add(this.dgvDocs);
            this.panel1.Controls.Add(this.lblDispatcherSettled);
            this.panel1.Controls.Add(this.dgvStops);
            this.panel1.Controls.Add(this.lblDriverSettled);
            this.panel1.Controls.Add(this.dgvAdjust);
            this.panel1.Controls.Add(this.dgvLoadAmounts);
            this.panel1.Controls.Add(this.dgvNotes);
            this.panel1.Controls.Add(this.lblBroker);
            this.panel1.Controls.Add(this.dgvIFTA);
            this.panel1.Controls.Add(this.richTextBoxNotes);
            this.panel1.Controls.Add(this.lblBrokerPaid);
            this.panel1.Controls.Add(this.lblInvoiceAmt);
            this.panel1.Controls.Add(this.lblFactorPaid);
            this.panel1.Controls.Add(this.lblLoadAmt);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(787, 463);
            this.panel1.TabIndex = 20;
            // 
            // lblFactoredOrDirectBilled
            // 
            this.lblFactoredOrDirectBilled.AutoSize = true;
            this.lblFactoredOrDirectBilled.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblFactoredOrDirectBilled.Location = new System.Drawing.Point(5, 61);
            this.lblFactoredOrDirectBilled.Name = "lblFactoredOrDirectBilled";
            this.lblFactoredOrDirectBilled.Size = new System.Drawing.Size(164, 19);
            this.lblFactoredOrDirectBilled.TabIndex = 20;
            this.lblFactoredOrDirectBilled.Text = "Factored Or Direct Billed";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmViewLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 488);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmViewLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "View Load";
            this.Load += new System.EventHandler(this.frmViewLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadAmounts)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
