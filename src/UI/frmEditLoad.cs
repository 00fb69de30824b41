/*
 * Defines the load-editing form and its start-up. The constructor builds the designer controls,
 * recolors the form and a set of buttons, starts timerEditLoads, keeps the form on top and records
 * the window in the shared frmELNEBEX.appWindowsOpen list. It then switches tabControlLoadDetails
 * to owner drawing so tabControlLoadDetails_DrawItem paints every tab header.
 * setComboBoxDriverNumbers rebinds the load-number combo box to the "Loads_All" table while
 * keeping the load number the user already had in it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.DataAccess;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlTypes;
using RestSharp;
using System.Security.Permissions;

namespace SyneRex.UI
{
    public partial class frmEditLoad : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label lblLocationUpdatedTime;
        private DataGridView dgv_LogHours;
        private Button btnLoadInfoSendLoadToDriver;
        private Button btnManageDocuments;
        private Button btnLoadInfoAmazonLoads;
        private Button btnAcceptRateCon;
        private Button btnLoadInfoNewRateCon;
        private DataGridView dataGridView2;
        private TabPage tabPage2;
        private GroupBox groupBox3;
        private Button btn_LoadsReverseOwnerSettled;
        private Button btn_LoadsReverseDispatcherSettled;
        private Button btn_LoadsReverseDriver2Settled;
        private Button btn_LoadsReverseDriver1Settled;
        private Button btn_LoadsOwnerSettled;
        private Button btn_LoadsDispatcherSettled;
        private Button btn_LoadsDriver2Settled;
        private Button btn_LoadsDriver1Settled;
        private GroupBox groupBox2;
        private Button btn_LoadsDelete;
        private Button btn_LoadsChangeNumber;
        private Button btn_LoadsCancel;
        private GroupBox groupBox1;
        private Button btnLoadInfoAssignLoads;
        private Button btn_LoadsInvoiceReverseDoNotFactor;
        private Button btn_LoadsInvoiceDoNotFactor;
        private Button btn_LoadsCreateInvoice;
        private Button btn_LoadsInvoiceReverseDoNotInvoice;
        private Button btn_LoadsInvoiceDoNotInvoice;
        private Button btn_LoadsInvoiceReverseFactor;
        private Button btn_LoadsInvoiceDelete;
        private Button btn_LoadsInvoiceReFactor;
        private Button btn_LoadsInvoiceReInvoice;
        private Button btn_LoadsInvoiceFactor;
        private TabPage tabPage3;
        private Label label40;
        private DataGridView dgvLoadIFTAMilesReCalculated;
        private Button btnLoadInfoRecalculateMiles;
        private DataGridView dgvLoadOtherInfoOnLoad;
        private Label lblLoadFueling;
        private DataGridView dgvLoadIFTAMiles;
        private Label lblLoadMiles;
        private TabPage tabPage4;
        private RichTextBox richTextBoxPeopleAndVehicles;
        private TabPage tabPage7;
        private GroupBox groupBox10;
        private TextBox txtLoadInfoChangeCarrierPercentDriverNumber;
        private Label label48;
        private Button btnLoadInfoChangeCarrierPercent;
        private Label label44;
        private TextBox txtLoadInfoChangeCarrierPercentFrom;
        private Label label43;
        private TextBox txtLoadInfoChangeCarrierPercentTo;
        private Button btnLoadInfoAddEditAdjustments;
        private DataGridView dgvLoadAdjustments;
        private TabPage tabPage8;
        private Button btnSettleNotesViewAll;
        private Button btnSettleNotes;
        private DataGridView dgvLoadNotes;
        private DataGridView dgvLoadAcceptStopsAndTimes;
        private TabPage tabPage17;
        private DataGridView dgvLoadFinancialStats;
        private Label lblLoadProfitability;
        private TabPage tabPage18;
        private Button btnLoadInfoSendDriverTripSheet;
        private Panel panelShowFilteredLoadsReportFilterSelection;
        private Button btnShowFilteredLoadsClearFilter;
        private Label label49;
        private DateTimePicker dtpShowFilteredLoadsStartDate;
        private Label label50;
        private Label label52;
        private DateTimePicker dtpShowFilteredLoadsEndDate;
        private ComboBox cmbShowFilteredLoadsSearchItem;
        private Label label53;
        private Button btnShowFilteredLoadsGetData;
        private ComboBox cmbShowFilteredLoadsCategory;
        private Label label54;
        private Button btnLoadInfoSendDriverEmail;
        private Label label42;
        private TabControl tabControlLoadDetails;
        private TabPage tabPage15;
        private Label lblFactorSelectedBrokerName;
        private DataGridView dgvFactorDocuments;
        private DataGridView dgvFactorAmounts;
        private DataGridView dgvFactorStops;
        private TabPage tabPage16;
        private DataGridView dgvFactorPeople;
        private Button btnEditSaveLoadChanges;
        private Label label1;
        private ComboBox cmbEditLoadNumber;
        private DataGridView dgvFactorVehicles;
        private ComboBox cmbEditLoadBroker;
        private Label label2;
        private Label lblInvoiceToDelete;
        private Label lblDocumentToDelete;
        private System.Windows.Forms.Timer timerEditLoads;
        private ComboBox cmbEditLoadInvoice;
        private Label label3;
        private Label lblEditLoadID;
        private Label lblNotesNotice;
        private Label lblAdjustmentsNotice;
        private Label lblActiveStatus;
        private Label lblPendingsReport;
        private ComboBox cmbChangePercentageForID;
        private Label label4;

        private string load_number = "";

        /// <summary>
        /// Created with the form, so the field is never null when the form's own code first reads
        /// it.
        /// </summary>
        private Load_Data currLoad = new Load_Data();

        private string editingDisableButtons = "";
        public frmEditLoad()
        {
            // Must run first, because every control field used below is null until the designer
            // code creates it.
            InitializeComponent();

            // Set after InitializeComponent, so it replaces any back color the designer assigned.
            this.BackColor = frmELNEBEX.lightLightGray;

            // Assignment in C# is right-associative. lightNavy2 is assigned to
            // btnLoadInfoChangeCarrierPercent first, and that value passes leftward, so all eleven
            // buttons get the same color.
            btnLoadInfoSendDriverTripSheet.BackColor = btnLoadInfoSendDriverEmail.BackColor = btnSettleNotesViewAll.BackColor = btnSettleNotes.BackColor = btnLoadInfoAddEditAdjustments.BackColor = btnLoadInfoRecalculateMiles.BackColor = btnLoadInfoSendLoadToDriver.BackColor = btnManageDocuments.BackColor = btnLoadInfoAmazonLoads.BackColor = btnEditSaveLoadChanges.BackColor = btnLoadInfoChangeCarrierPercent.BackColor = frmELNEBEX.lightNavy2;

            timerEditLoads.Start();

            // Keeps this form above every window that is not itself topmost.
            this.TopMost = true;
            // Reading this.Handle makes the native window exist if it does not yet. The entry
            // pairs that handle with the form's Name and its opening time in the list shared
            // through frmELNEBEX.
            frmELNEBEX.appWindowsOpen.Add(new AppWindowsOpen { windowID = this.Handle, windowName = this.Name, timeOpened = DateTime.Now });

            //Tabs - TabPage Colors
            tabControlLoadDetails.DrawMode = TabDrawMode.OwnerDrawFixed;
            // DrawItem is raised only when DrawMode is an owner-draw mode, so the mode must be set
            // as well as the handler. Without either one the tabs fall back to default system
            // drawing.
            tabControlLoadDetails.DrawItem += new DrawItemEventHandler(tabControlLoadDetails_DrawItem);

        }
        private void tabControlLoadDetails_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the position of the tab header being painted, so it selects the TabPage
            // whose caption is drawn.
            TabPage CurrentTab = tabControlLoadDetails.TabPages[e.Index];
            Color background = frmELNEBEX.lightNavy2;
            // Fills the whole header rectangle with one color for every tab, selected or not, so
            // the default background never shows.
            e.Graphics.FillRectangle(new SolidBrush(background), e.Bounds);
            Rectangle paddedBounds = e.Bounds;

            // The selected tab's text moves up 2 pixels and the others move down 1. For a header
            // at (10, 4), the text box becomes (11, 2) when selected and (11, 5) otherwise, after
            // the 1-pixel shift to the right.
            int yOffset = (e.State == DrawItemState.Selected) ? -2 : 1;
            paddedBounds.Offset(1, yOffset);
            // TextRenderer reads a single "&" as a mnemonic prefix and hides it. Doubling it makes
            // a caption such as "P&L" show its ampersand.
            TextRenderer.DrawText(e.Graphics, CurrentTab.Text.Replace("&", "&&"), new Font("Segoe UI Black", 9, FontStyle.Regular), paddedBounds, frmELNEBEX.lightLightGrayText);
        }
        private void setComboBoxDriverNumbers()
        {
            //load number combobox
            DataTable dt = getData.getTableData("Loads_All");
            // A null or empty table leaves the combo box's data source and text exactly as they
            // were.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Binding a new DataSource can change the selection and text. Saving the text
                // first lets the current load number be selected again afterwards.
                string temptxt = cmbEditLoadNumber.Text;
                cmbEditLoadNumber.DataSource = dt;
                cmbEditLoadNumber.DisplayMember = "LoadNumber";
                // Display and value both use the LoadNumber column. That is why the saved text can
                // be passed straight to SelectedValue to find the same row.
                cmbEditLoadNumber.ValueMember = "LoadNumber";
                cmbEditLoadNumber.SelectedValue = temptxt;
            }
        }
    }
}
