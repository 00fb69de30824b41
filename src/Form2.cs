/*
 * Sets up a MaterialSkin window that lists loads in a grid and shows one load's details, stops,
 * documents and pay amounts, along with filter controls for a loads report. The constructor
 * applies the shared light indigo theme, fills dgvLoadSelector from frmLogin.mLoads through
 * displayLoads, keeps a separate copy in dgvLoadsHolderNewSetup and hands the same table to
 * frmELNEBEX.loadsLoc. It then blocks, pumping messages, until a background worker finishes; the
 * worker's completion handler starts timerForLoadUpdate. Form2_Load runs after the constructor to
 * color-code the grid, clear the detail fields and load the current MC's drivers into
 * dataGridView2. State is shared with other forms through static members of frmLogin, frmELNEBEX
 * and AssignDispatcherTruckToDriver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.Assign;
using SyneRex.DataAccess;
using SyneRex.UI;
using MaterialSkin;
using MaterialSkin.Controls;

namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {

        #region globals

        /// <summary>
        /// Holds MaterialSkinManager.Instance, a single shared manager, so the Theme and
        /// ColorScheme set in the constructor apply to every form the manager handles, not only
        /// this one.
        /// </summary>
        MaterialSkin.MaterialSkinManager skinManager;

        /// <summary>
        /// Starts as an empty list and is replaced in the constructor by a list of the two form
        /// timers, timerForLoadUpdate and timerInvoiceAndFactor.
        /// </summary>
        System.Collections.Generic.List<Timer> tmrs = new List<Timer> { };
        private double invoiceNotifierFlasher = 0;
        private double newLoadPointerFlasher = 0;
        private double newBOLPointerFlasher = 0;

        private string current_mc_running = "";
        private int refreshStartHour = 7;
        private int refreshEndHour = 18;
        private string currentFilterDepartment = "";
        Dictionary<string, string> frontMiniReports = new Dictionary<string, string> { };
        #endregion





        //***GLOBAL VARS***
        public static Load_Data current_load;

        /// <summary>
        /// Set in the constructor to btnForm2Button, so callers get that button's reference even
        /// though the constructor hides it.
        /// </summary>
        public Button f2Button { get; set; }

        #region controls

        /// <summary>
        /// Container for the designer-created components; Dispose releases them along with the
        /// form.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Standard Windows Forms disposal. disposing is true for an explicit Dispose call and
        /// false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, and only when the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form releases its window handle and child controls.
            base.Dispose(disposing);
        }
        private Label label1;
        /// <summary>
        /// Exposed through f2Button and hidden, together with label1 and label2, when the form is
        /// constructed.
        /// </summary>
        private Button btnForm2Button;
        private Label label2;
        /// <summary>
        /// Main load list. The constructor fills it through displayLoads, and Form2_Load then
        /// color-codes its rows.
        /// </summary>
        private DataGridView dgvLoadSelector;
        private Panel panelLoadDetail;
        private MaterialSingleLineTextField materialTrailer;
        private MaterialLabel materialLabel24;
        private MaterialSingleLineTextField materialTruck;
        private MaterialLabel materialLabel25;
        private MaterialLabel materialLabel23;
        /// <summary>
        /// Filled in the constructor from frmELNEBEX._MC, the same value Form2_Load uses to filter
        /// the driver query.
        /// </summary>
        private MaterialSingleLineTextField materialMC;
        private MaterialLabel materialLabel22;
        private MaterialSingleLineTextField materialDispatcherPercent;
        private MaterialSingleLineTextField materialDispatcher;
        private MaterialLabel materialLabel17;
        private MaterialSingleLineTextField materialLoadDate;
        private MaterialLabel materialLabel5;
        private MaterialSingleLineTextField materialDriver2;
        private MaterialLabel materialLabel4;
        private MaterialSingleLineTextField materialDriver1;
        private MaterialLabel materialLabel3;
        private MaterialSingleLineTextField materialtxtBroker;
        private MaterialLabel materialLabel2;
        /// <summary>
        /// Cleared and tinted light sky blue in Form2_Load, after clearLoad has run.
        /// </summary>
        private MaterialSingleLineTextField materialtxtLoadNumber;
        private MaterialLabel materialLabel1;
        private MaterialRaisedButton materialbtnViewLastLoad;
        private MaterialRaisedButton materialbtnNewDocument;
        private MaterialRaisedButton materialbtnSaveLoad;
        private MaterialRaisedButton materialbtnNewLoad;
        private MaterialSingleLineTextField materialOtherTitle;
        private MaterialLabel materialLabel20;
        private MaterialSingleLineTextField materialOtherAmount;
        private MaterialLabel materialLabel21;
        private MaterialLabel materiallblLastLoad;
        private MaterialSingleLineTextField materialCarrierPercent;
        private MaterialLabel materialLabel18;
        private MaterialSingleLineTextField materialtxtStop12Time;
        private MaterialSingleLineTextField materialtxtStop12Date;
        private MaterialSingleLineTextField materialtxtStop12Address;
        private MaterialSingleLineTextField materialtxtStop12;
        private MaterialSingleLineTextField materialtxtStop11Time;
        private MaterialSingleLineTextField materialtxtStop11Date;
        private MaterialSingleLineTextField materialtxtStop11Address;
        private MaterialSingleLineTextField materialtxtStop11;
        private MaterialSingleLineTextField materialtxtStop10Time;
        private MaterialSingleLineTextField materialtxtStop10Date;
        private MaterialSingleLineTextField materialtxtStop10Address;
        private MaterialSingleLineTextField materialtxtStop10;
        private MaterialSingleLineTextField materialtxtStop9Time;
        private MaterialSingleLineTextField materialtxtStop9Date;
        private MaterialSingleLineTextField materialtxtStop9Address;
        private MaterialSingleLineTextField materialtxtStop9;
        private MaterialSingleLineTextField materialtxtStop8Time;
        private MaterialSingleLineTextField materialtxtStop8Date;
        private MaterialSingleLineTextField materialtxtStop8Address;
        private MaterialSingleLineTextField materialtxtStop8;
        private MaterialSingleLineTextField materialtxtStop7Time;
        private MaterialSingleLineTextField materialtxtStop7Date;
        private MaterialSingleLineTextField materialtxtStop7Address;
        private MaterialSingleLineTextField materialtxtStop7;
        private MaterialTabControl materialTabControlDocs;
        private TabPage tabPage1;
        private MaterialSingleLineTextField materialtxtDocDate5;
        private MaterialSingleLineTextField materialtxtDocName6;
        private MaterialSingleLineTextField materialtxtDocDate6;
        private MaterialSingleLineTextField materialtxtDocDate1;
        private MaterialSingleLineTextField materialtxtDocName5;
        private MaterialSingleLineTextField materialtxtDocName1;
        private MaterialSingleLineTextField materialtxtDocDate2;
        private MaterialSingleLineTextField materialtxtDocName4;
        private MaterialSingleLineTextField materialtxtDocName2;
        private MaterialSingleLineTextField materialtxtDocDate4;
        private MaterialSingleLineTextField materialtxtDocDate3;
        private MaterialSingleLineTextField materialtxtDocName3;
        private MaterialLabel materialLabel16;
        private TabPage tabPage2;
        private MaterialSingleLineTextField materialtxtStop6Time;
        private MaterialSingleLineTextField materialtxtStop6Date;
        private MaterialSingleLineTextField materialtxtStop6Address;
        private MaterialSingleLineTextField materialtxtStop6;
        private MaterialSingleLineTextField materialtxtStop5Time;
        private MaterialSingleLineTextField materialtxtStop5Date;
        private MaterialSingleLineTextField materialtxtStop5Address;
        private MaterialSingleLineTextField materialtxtStop5;
        private MaterialSingleLineTextField materialtxtStop4Time;
        private MaterialSingleLineTextField materialtxtStop4Date;
        private MaterialSingleLineTextField materialtxtStop4Address;
        private MaterialSingleLineTextField materialtxtStop4;
        private MaterialSingleLineTextField materialtxtStop3Time;
        private MaterialSingleLineTextField materialtxtStop3Date;
        private MaterialSingleLineTextField materialtxtStop3Address;
        private MaterialSingleLineTextField materialtxtStop3;
        private MaterialSingleLineTextField materialtxtStop2Time;
        private MaterialSingleLineTextField materialtxtStop2Date;
        private MaterialSingleLineTextField materialtxtStop2Address;
        private MaterialSingleLineTextField materialtxtStop2;
        private MaterialSingleLineTextField materialtxtStop1Time;
        private MaterialSingleLineTextField materialtxtStop1Date;
        private MaterialSingleLineTextField materialtxtStop1Address;
        private MaterialSingleLineTextField materialtxtStop1;
        private MaterialLabel materialLabel13;
        private MaterialLabel materialLabel12;
        private MaterialLabel materialLabel11;
        private MaterialLabel materialLabel10;
        private MaterialSingleLineTextField materialLoadTONU;
        private MaterialLabel materialLabel9;
        private MaterialSingleLineTextField materialLoadLumper;
        private MaterialLabel materialLabel8;
        private MaterialSingleLineTextField materialLoadDetention;
        private MaterialLabel materialLabel7;
        private MaterialSingleLineTextField materialLoadAmount;
        private MaterialLabel materialLabel6;
        private MaterialRaisedButton materialButtonFactor;
        private MaterialRaisedButton materialButtonInvoices;
        private MaterialLabel materialLabel19;
        private MaterialRaisedButton materialButtonBOLs;
        private Label lblLoadInfoLoadStatus;
        private MaterialLabel materiallblLoadColorCodedStatus;
        private MaterialLabel materialLabel15;
        private MaterialLabel materialLabel26;
        private MaterialLabel materialLabel27;
        private MaterialLabel materialLabel28;
        private MaterialLabel materialLabel29;
        private MaterialLabel materialLabel30;
        private MaterialLabel materialLabel31;
        private MaterialLabel materialLabel32;
        private MaterialLabel materialLabel33;
        private MaterialLabel materialLabel34;
        private MaterialLabel materialLabel35;
        private MaterialLabel materialLabel36;
        private MaterialLabel materiallblStopsCount;
        /// <summary>
        /// Receives a Copy of frmLogin.mLoads rather than the table itself, so changes made through
        /// it stay out of the main grid's data.
        /// </summary>
        private DataGridView dgvLoadsHolderNewSetup;
        /// <summary>
        /// Hidden in the constructor together with materialLabel37.
        /// </summary>
        private MaterialLabel materialLabel38;
        private MaterialLabel materialLabel37;
        private MaterialLabel materialLabel39;
        private MaterialRaisedButton materialbtnViewLoadDocuments;
        private MaterialRaisedButton materialbtnViewNotes;
        private MaterialRaisedButton materialbtnViewAdjustments;
        private MaterialRaisedButton materialbtnDriver1Settled;
        private MaterialRaisedButton materialbtnDispatcherSettled;
        private Panel panel1;
        private MaterialRaisedButton materialbtnOwnerSettled;
        private MaterialRaisedButton materialbtnDriver2Settled;
        private DataGridView dataGridView1;
        /// <summary>
        /// Filled in Form2_Load with the tblDrivers rows for the current MC, ordered by FullName.
        /// </summary>
        private DataGridView dataGridView2;
        /// <summary>
        /// On each tick, copies frmELNEBEX.processingInvoice into txtInvoicingAndFactoring.
        /// </summary>
        private Timer timerInvoiceAndFactor;
        private Panel panelInvoicingAndFactoringNotice;
        private TextBox txtInvoicingAndFactoring;
        /// <summary>
        /// Started twice: once by the background worker's completion handler in the constructor and
        /// again in Form2_Load.
        /// </summary>
        private Timer timerForLoadUpdate;
        private MaterialRaisedButton materialbtnOtherEdits;
        private MaterialLabel materiallblEmptyMiles;
        private MaterialTabControl materialTabControl1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Panel panelShowFilteredLoadsReportFilterSelection;
        private Button btnShowFilteredLoadsClearFilter;
        private Label label49;
        /// <summary>
        /// Defaults to today minus 30 days. For example, if today is the 31st of a 31-day month,
        /// the start date is the 1st of that month.
        /// </summary>
        private DateTimePicker dtpShowFilteredLoadsStartDate;
        private Label label50;
        private Label label52;
        private DateTimePicker dtpShowFilteredLoadsEndDate;
        private ComboBox cmbShowFilteredLoadsSearchItem;
        private Label label53;
        private Button btnShowFilteredLoadsGetData;
        private ComboBox cmbShowFilteredLoadsCategory;
        private Label label54;
        private ComboBox cmbRGB_B;
        private ComboBox cmbRGB_G;
        private ComboBox cmbRGB_R;
        private MaterialRaisedButton materialbtnClearLoad;
        private MaterialRaisedButton materialbtnRefreshData;
        private MaterialLabel materialLabel14;
        private MaterialLabel materialLabel40;
        private Label lblReportFilterStats;
        private DataGridView dgvLoadArriveDepart;
        private MaterialCheckBox materialCheckBox1;
        private DataGridView dgvHoursOfService;
        private MaterialRaisedButton materialbtnDirectBill;
        private MaterialRaisedButton materialbtnAssignLoads;
        private MaterialRaisedButton materialbtnSendText;
        private Label lblNewLoadPointer;
        private Label lblNewBOLPointer;
        private Label lblCancelOrRestore;
        private MaterialLabel materialLabelBrokerNumber;
        private MaterialCheckBox materialCheckBoxEditBroker;
        private MaterialSingleLineTextField materialtxtInvoiceNumber;
        private MaterialLabel materialLabel41;
        private ContextMenuStrip contextMenuStripMain;
        private ToolStripMenuItem enterNewLoadToolStripMenuItem;
        private ToolStripMenuItem enterNewBOLToolStripMenuItem;
        private ToolStripMenuItem viewLoadDocumentsToolStripMenuItem;
        private ToolStripMenuItem editLoadToolStripMenuItem;
        private ToolStripMenuItem createInvoiceToolStripMenuItem;
        private ToolStripMenuItem factorInvoicesToolStripMenuItem;
        private ToolStripMenuItem directBillInvoicesToolStripMenuItem;
        private ToolStripMenuItem viewMissingBOLsToolStripMenuItem;
        private ToolStripMenuItem brokerSetupToolStripMenuItem;
        private ToolStripMenuItem payELNEBEXToolStripMenuItem;
        private ToolStripMenuItem clearFilterToolStripMenuItem;
        private ToolStripMenuItem refreshDataToolStripMenuItem;
        private ToolStripMenuItem trainingVideosToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem pickDeliveryDaysApartToolStripMenuItem;
        private DataGridView dgvSearchResults;
        private Panel panelColumnOrder;
        private Button btnColumnOrder;
        private DataGridView dgvColumnOrder;
        private Label label4;
        private Label lblColumnOrder;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before any of them are read
        /// or styled. The form must be registered with the skin manager before its theme is set,
        /// and the grids are filled before timers and display indexes are set up.
        /// </summary>
        public Form2()
        {
            InitializeComponent();
            f2Button = this.btnForm2Button;
            skinManager = MaterialSkinManager.Instance;
            skinManager.AddFormToManage(this);

            
            skinManager.Theme = MaterialSkinManager.Themes.LIGHT;
            skinManager.ColorScheme = new ColorScheme(
                        Primary.Indigo600, Primary.Indigo900,
                       Primary.Indigo900,
                        Accent.LightBlue200,
                       TextShade.WHITE);


            //set mc number
            materialMC.Text = frmELNEBEX._MC;
            // Uses the shade kept in frmELNEBEX.lightLightGray, so the panel matches any other
            // form that uses that field.
            panelLoadDetail.BackColor = frmELNEBEX.lightLightGray;
            displayLoads(dgvLoadSelector, frmLogin.mLoads);
            // frmLogin.mLoads is passed to displayLoads above even when it is null; only the copy
            // into the holder grid and the hand-off to frmELNEBEX.loadsLoc are skipped for null.
            if (frmLogin.mLoads != null)
            {
                // The holder grid gets its own copy, so sorting or editing it does not touch the
                // table shown in dgvLoadSelector. frmELNEBEX.loadsLoc, in contrast, points at the
                // same table as frmLogin.mLoads.
                dgvLoadsHolderNewSetup.DataSource = frmLogin.mLoads.Copy();
                frmELNEBEX.loadsLoc = frmLogin.mLoads;
            }
            
            // The two designer timers are gathered here so that code working with tmrs can reach
            // both through one list.
            tmrs = new List<Timer>() { this.timerForLoadUpdate,
                                       this.timerInvoiceAndFactor};

            //12-6-2019 show the numbers of those in 'processing' and 'factoring' when form 1 is loaded
            showInvoiceFactorBOLs();
               
            // Hides the button that f2Button refers to; other code can still use it through the
            // property while it stays off screen.
            btnForm2Button.Visible =  label1.Visible = label2.Visible = false;

            // This is a static flag, so constructing any Form2 turns auto-assign off for every
            // user of AssignDispatcherTruckToDriver, not just this form.
            AssignDispatcherTruckToDriver.enforceAutoAssign = false;

            //default to a date range beginnin 30 days from now
            dtpShowFilteredLoadsStartDate.Value = DateTime.Today.AddDays(-30);

            //hide it for now - 2-18-2019 this was showing for all MCs
            materialLabel37.Visible = materialLabel38.Visible =false;

            // Passes the tag "startingForm2" to the shared login bookkeeping in frmLogin.
            frmLogin.loginIntervalBuilder("startingForm2");


            // The worker's DoWork handler is empty; the worker is used only for its completion
            // callback, which starts the load-update timer.
            BackgroundWorker bw = new BackgroundWorker();
            // define the event handlers
            bw.DoWork += new DoWorkEventHandler((object s, DoWorkEventArgs ee) => {
            });
            // This handler is raised on the thread that called RunWorkerAsync. It runs when that
            // thread processes messages, which happens in the DoEvents loop below.
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object s, RunWorkerCompletedEventArgs ee) => {
                timerForLoadUpdate.Start();
            });

            // call it
            bw.RunWorkerAsync();

            // Blocks the constructor while still processing messages. IsBusy turns false in the
            // same callback that raises RunWorkerCompleted, so by the time the loop exits,
            // timerForLoadUpdate has been started.
            while (bw.IsBusy)
                Application.DoEvents();

            // Called again at the end of Form2_Load, once that handler has color-coded and cleared
            // the form.
            getAndSetDisplayIndex(true, null);
        }

        /// <summary>
        /// Runs after the constructor, when the form is first loaded. It also fills
        /// affected_controls_for_user_input with seven load header fields: load number, broker,
        /// both drivers, truck, trailer and dispatcher.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            // Color coding runs here, after the constructor has already bound rows to
            // dgvLoadSelector, so it has data to work on.
            color_code_loads(this.dgvLoadSelector);

            // clearLoad runs first; the load number text and its back color are then set
            // explicitly afterwards.
            clearLoad();

            //this helps clear it
            materialtxtLoadNumber.Text = "";

            // Marks the load number field with a distinct back color after it has been emptied.
            materialtxtLoadNumber.BackColor = Color.LightSkyBlue;

            

            // If the timer is already running from the worker's completion handler, Start leaves
            // it enabled and changes nothing.
            timerForLoadUpdate.Start();

            // A null MC becomes an empty string, and each single quote is doubled so the value
            // stays inside the SQL string literal. For example, O'Neil becomes O''Neil.
            dataGridView2.DataSource = getData.get_dt("SELECT * FROM tblDrivers WHERE MC_Number = '" + (frmELNEBEX._MC ?? "").Replace("'", "''") + "' ORDER BY FullName ASC");



            //used in ScanBOLs
            affected_controls_for_user_input = new List<Control>() {
            materialtxtLoadNumber,
            materialtxtBroker,
            materialDriver1,
            materialDriver2,
            materialTruck,
            materialTrailer,
            materialDispatcher};

            // Repeats the constructor's call now that the grids have been color-coded and the
            // detail fields cleared.
            getAndSetDisplayIndex(true, null);
        }

        #region invoice and factoring

        /// <summary>
        /// Every tick overwrites the notice text with the current frmELNEBEX.processingInvoice
        /// value and sets red on white. Any change other code makes to that static field therefore
        /// appears on the next tick.
        /// </summary>
        private void timerInvoiceAndFactor_Tick(object sender, EventArgs e)
        {
            txtInvoicingAndFactoring.Text = frmELNEBEX.processingInvoice;
            txtInvoicingAndFactoring.ForeColor = Color.Red;
            txtInvoicingAndFactoring.BackColor = Color.White;

        }

        #endregion
    }
}
