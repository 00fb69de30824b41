using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        private SyneRex.BusinessLogic.companyCarrier.company thisCo;
        /// <summary>
        /// These flags are static so other screens can ask for a reload without holding a reference
        /// to this form. They are shared by every open instance, and the first instance to tick
        /// consumes the request.
        /// </summary>
        public static bool refreshDriverSettlement = false;
        /// <summary>
        /// It marks that the pending refresh is for a driver settlement. The timer needs both this
        /// flag and refreshDriverSettlement before it reloads.
        /// </summary>
        public static bool isDriverSettlement = false;

        public static bool refreshDispatcherSettlement = false;
        public static bool isDispatcherSettlement = false;

        public static bool refreshOwnerSettlement = false;
        public static bool isOwnerSettlement = false;

        public frmSettlements()
        {
            // The control fields are created here. Any line above this one that touched
            // txtSettle*, label55 or tabControl1 would hit null.
            InitializeComponent();
            // The company object is built with null and kept as thisCo for this form's lifetime.
            thisCo = new BusinessLogic.companyCarrier.company(null);
            // The search boxes start empty, so no driver, dispatcher or owner is loaded when the
            // form opens.
            txtSettleOwner.Text = "";
            txtSettleDispatcher.Text = "";
            txtSettleDriver.Text = "";
            // Settlement controls stay hidden for all three tabs until a person is loaded.
            showOrHideSettlementControls(false, "Driver");
            showOrHideSettlementControls(false, "Dispatcher");
            showOrHideSettlementControls(false, "Owner");
            showOrHideControlsDriverSettle(false);
            label55.ForeColor = Color.Black;
            // The timer starts here, so reload requests and a carrier switch are handled even
            // before the user opens a tab.
            timerSettlement.Start();
            // With OwnerDrawFixed the tab control leaves header drawing to the program. The
            // DrawItem handler attached next must paint every tab header.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
        }

        #region "Driver Settlement Stuff"
        // Settlement Driver Settlement Tab

        double driverSettlePreviewFlasher = 0;
        /// <summary>
        /// One counter per flashing button, fed back into controlFlasher on each tick. Sharing a
        /// counter between two buttons would make each call advance both buttons.
        /// </summary>
        double driverSettleAddExpensesFlasher = 0;
        double driverSettleSelectAllLoadsFlasher = 0;
        double driverSettleSelectAllExpensesFlasher = 0;

        double dispatcherSettlePreviewFlasher = 0;
        double dispatcherSettleAddExpensesFlasher = 0;
        double dispatcherSettleSelectAllLoadsFlasher = 0;
        double dispatcherSettleSelectAllExpensesFlasher = 0;

        double ownerSettlePreviewFlasher = 0;
        double ownerSettleAddExpensesFlasher = 0;
        double ownerSettleSelectAllLoadsFlasher = 0;
        double ownerSettleSelectAllExpensesFlasher = 0;

        /// <summary>
        /// The codes are held as strings. Any check against them compares text, so a code read as a
        /// number or with extra spaces will not match.
        /// </summary>
        private List<string> cashAdvanceChartOfAccountCodes = "311,310".Split(',').ToList();
 

        private SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.get_logDataETC_response drLogs;

        /// <summary>
        /// Recurring expense edits are gathered in this list instead of being applied one at a
        /// time.
        /// </summary>
        private List<DataAccess.updateData.getUpdateInsertSQL> changesToRecurringExpenses = new List<DataAccess.updateData.getUpdateInsertSQL>();

        DataTable dtAllLoads = new DataTable();

        /// <summary>
        /// Each tab has its own binding source, so filtering or moving the position in one list
        /// leaves the other two alone.
        /// </summary>
        private BindingSource driversBindingSource = new BindingSource();
        private BindingSource dispatchersBindingSource = new BindingSource();
        private BindingSource ownersBindingSource = new BindingSource();

        private string dontRunCheckedEventProcess = "";
        private bool MessWithDatesNow = true;
        private string driverSelectedForSettlement = "";

        /// <summary>
        /// Timer handler for the whole form. timerSettlement is a Windows Forms timer, so this runs
        /// on the UI thread and can touch controls and call the click handlers directly. It does
        /// four jobs: close on carrier switch, animate buttons on the open tab, reset the
        /// dispatcher Get button, and serve reload requests from other screens.
        /// </summary>
        private void timerSettlement_Tick(object sender, EventArgs e)
        {
            // frmELNEBEX sets this while the carrier changes, and this screen's data belongs to the
            // previous carrier. Close() does not end this method, so the checks below still run
            // once on this tick.
            if (frmELNEBEX.currentlyChangingCarrier)
            {
                this.Close();
            }

            // Buttons are animated only on the selected tab. The counters for hidden tabs are not
            // advanced, so their phase is held until that tab is shown again.
            if (tabControl1.SelectedTab == tabPageDriverSettlement)
            {
                // frmELNEBEX.showFlashers is read on every tick, so turning it off stops the animation
                // right away. Buttons keep whatever colour they last had.
                if (frmELNEBEX.showFlashers)
                {
                    // controlFlasher gets the button's previous counter and returns the next one.
                    // The result must be stored back in that button's own field, or the animation
                    // does not move on.
                    driverSettlePreviewFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettlePreviewNoEmail, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, driverSettlePreviewFlasher);
                    driverSettleAddExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettleDriverAddEditDeleteExpenses, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, driverSettleAddExpensesFlasher);
                    driverSettleSelectAllLoadsFlasher = BusinessLogic.time_settings.time.controlFlasher(btnDriverSettleLoadsSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, driverSettleSelectAllLoadsFlasher);
                    driverSettleSelectAllExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnDriverSettleExpensesSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, driverSettleSelectAllExpensesFlasher);
                }
            }

            if (tabControl1.SelectedTab == tabPageDispatcherSettlement)
            {
                if (frmELNEBEX.showFlashers)
                {
                    dispatcherSettlePreviewFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettleDispatcherPreviewNoEmail, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, dispatcherSettlePreviewFlasher);
                    dispatcherSettleAddExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettleDispatcherAddEditDeleteExpenses, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, dispatcherSettleAddExpensesFlasher);
                    dispatcherSettleSelectAllLoadsFlasher = BusinessLogic.time_settings.time.controlFlasher(btnDispatcherSettleLoadsSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, dispatcherSettleSelectAllLoadsFlasher);
                    dispatcherSettleSelectAllExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnDispatcherSettleExpensesSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, dispatcherSettleSelectAllExpensesFlasher);
                }
            }

            if (tabControl1.SelectedTab == tabPageOwnerSettlement)
            {
                if (frmELNEBEX.showFlashers)
                {
                    ownerSettlePreviewFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettleOwnerPreviewNoEmail, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, ownerSettlePreviewFlasher);
                    ownerSettleAddExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnSettleOwnerAddEditDeleteExpenses, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, ownerSettleAddExpensesFlasher);
                    ownerSettleSelectAllLoadsFlasher = BusinessLogic.time_settings.time.controlFlasher(btnOwnerSettleLoadsSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, ownerSettleSelectAllLoadsFlasher);
                    ownerSettleSelectAllExpensesFlasher = BusinessLogic.time_settings.time.controlFlasher(btnOwnerSettleExpensesSelectAll, frmELNEBEX.showFlasherColor1, frmELNEBEX.showFlasherColor2, ownerSettleSelectAllExpensesFlasher);
                }
            }

            // This check runs on every tick while the dispatcher tab is open, so any other text or
            // colour given to btnGetDispatcher is overwritten within one interval.
            if (tabControl1.SelectedTab == tabPageDispatcherSettlement)
            {
                this.btnGetDispatcher.ForeColor = frmELNEBEX.lightLightGrayText;
                this.btnGetDispatcher.Text = "Get";
            }

            // A reload runs only when both flags are true. Setting only the refresh flag, without
            // the matching is flag, does nothing.
            if (refreshDriverSettlement == true && isDriverSettlement == true)
            {
                // Both flags are cleared before the reload is called. If the reload throws, it is
                // not retried on every later tick, and a reload that raises the flags again is
                // served on the next tick.
                refreshDriverSettlement = false;
                isDriverSettlement = false;


                // btnGetDriver is used only while the driver tab is open. From any other tab,
                // including the dispatcher and owner tabs, the driver reload goes through
                // btnGetSettlement.
                if (tabControl1.SelectedTab == tabPageDriverSettlement)
                {
                    // Click handlers are called with null EventArgs, so they must not read e.
                    btnGetDriver_Click(btnGetDriver, null);
                }
                else
                {
                    btnGetSettlement_Click(btnGetSettlement, null);
                }
             

                

            }

            // Unlike the driver case, dispatcher and owner reloads run whichever tab is selected.
            if (refreshDispatcherSettlement == true && isDispatcherSettlement == true)
            {
                refreshDispatcherSettlement = false;
                isDispatcherSettlement = false;

                btnGetDispatcher_Click(btnGetDispatcher, null);

            }

            if (refreshOwnerSettlement == true && isOwnerSettlement == true)
            {
                refreshOwnerSettlement = false;
                isOwnerSettlement = false;

                btnGetOwner_Click(btnGetOwner, null);

            }

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageDriverSettlement;
        private TabPage tabPageDispatcherSettlement;
        private TabPage tabPageOwnerSettlement;
        private TabPage tabPage4;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private DataGridView dgvDrivers;
        private Label label1;
        private DataGridView dgvDriverNotes;
        private Label label5;
        private DataGridView dgvDriverLoads;
        private Label label4;
        private DataGridView dgvDriverExps;
        private Label label3;
        private DataGridView dgvDriverDocs;
        private Label label2;
        private DataGridView dgvDriverIFTA;
        private Label label6;
        private DataGridView dgvDriverAdjust;
        private Label label7;
        private GroupBox groupBoxDriverSettleExpenses;
        private ListView listViewDriverSettleExpenses;
        private ColumnHeader columnHeader1;
        private ColumnHeader ExpenseOrDeduction;
        private ColumnHeader EntryID;
        private Button btnDriverSettleExpensesClearAll;
        private Button btnDriverSettleExpensesSelectAll;
        private GroupBox groupBoxDriverSettleLoads;
        private ListView listViewDriverSettleLoads;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btnDriverSettleLoadsEditLoads;
        private Button btnDriverSettleLoadsClearAll;
        private Button btnDriverSettleLoadsSelectAll;
        private Label label8;
        private ComboBox cmbSettleDriver;
        private Label label9;
        private GroupBox groupBoxDriverSettleStatements;
        private ListView listViewDriverSettleStatements;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button button1;
        private Button btnSettlementViewPrior;
        private DataGridView dgvAll_Loads;
        private Label label10;
        private DateTimePicker dtpSettlementEndDate1;
        private DateTimePicker dtpSettlementStartDate1;
        private Label label312;
        private Label label311;
        private DataGridView dgvSettlementSummary;
        private Label lblDriverSettleRefunds;
        private Label lblDriverSettleDeductions;
        private Label lblDriverSettleGrossLoads;
        private Label lblDriverSettleNetToDriver;
        private GroupBox groupBox19;
        private Button btnSettleDriverSettleAll;
        private Button btnSettleNotes;
        private Button btnSettleLoans;
        private Button btnSettleDriverDeleteExpensesBulk;
        private TextBox txtSettleDriverStatementNumber;
        private Label lblSettleDriverStatementNumber;
        private GroupBox groupBox20;
        private Button btnSettleTransferExpensesToOwner;
        private Button btnSettleRemoveAdjustments;
        private Button btnSettlePreviewNoEmail;
        private Button btnSettlePreview;
        private Button btnSettleFinalize;
        private DataGridView dgvAll_Owners;
        private Label label12;
        private DataGridView dgvAll_Trucks;
        private Label label11;
        private Button btnSettleDriverAddEditDeleteExpenses;
        private Label lblDriverSettleOwnerNumberTruckNumber;
        private CheckBox checkBoxExcludeTransactionFees;
        private DataGridView dataGridView1;
        private Label label13;
        private DataGridView dgvDispatcherNotes;
        private Label label14;
        private DataGridView dgvDispatcherLoads;
        private Label label15;
        private DataGridView dgvDispatcherExps;
        private Label label16;
        private DataGridView dgvDispatcherDocs;
        private Label label17;
        private DataGridView dgvDispatchers;
        private Label label18;
        private DataGridView dgvOwnerNotes;
        private Label label19;
        private DataGridView dgvOwnerExps;
        private Label label20;
        private DataGridView dgvOwnerDocs;
        private Label label21;
        private DataGridView dgvOwners;
        private Label label22;
        private GroupBox groupBoxDispatcherSettleStatements;
        private ListView listViewDispatcherSettleStatements;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private Button button7;
        private Button button8;
        private Label label28;
        private Label label23;
        private ComboBox cmbSettleDispatcher;
        private GroupBox groupBoxDispatcherSettleExpenses;
        private Label label24;
        private Label label25;
        private ListView listViewDispatcherSettleExpenses;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Button btnDispatcherSettleExpensesClearAll;
        private Button btnDispatcherSettleExpensesSelectAll;
        private GroupBox groupBoxDispatcherSettleLoads;
        private Label label26;
        private Label label27;
        private ListView listViewDispatcherSettleLoads;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private Button btnEditLoadsDispatcher;
        private Button btnDispatcherSettleLoadsClearAll;
        private Button btnDispatcherSettleLoadsSelectAll;
        private Label label29;
        private GroupBox groupBox1;
        private Button btnSettleDispatcherAddEditDeleteExpenses;
        private Button button10;
        private Button btnSettleNotesDispatcher;
        private Button button12;
        private Button button13;
        private TextBox txtDispatcherSettlePercentage;
        private Label label30;
        private GroupBox groupBox2;
        private CheckBox checkBox1;
        private Button button14;
        private Button button15;
        private Button btnSettleDispatcherPreviewNoEmail;
        private Button btnSettleDispatcherPreview;
        private Button btnSettleDispatcherFinalize;
        private GroupBox groupBox3;
        private Button btnSettleOwnerAddEditDeleteExpenses;
        private Button button3;
        private Button btnSettleNotesOwner;
        private Button button6;
        private Button button9;
        private TextBox textBox2;
        private Label label31;
        private Label label32;
        private GroupBox groupBoxOwnerSettleStatements;
        private ListView listViewOwnerSettleStatements;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private Button button11;
        private Button button19;
        private GroupBox groupBox5;
        private CheckBox checkBox2;
        private Button button20;
        private Button button21;
        private Button btnSettleOwnerPreviewNoEmail;
        private Button btnSettleOwnerPreview;
        private Button btnSettleOwnerFinalize;
        private Label label33;
        private Label label34;
        private ComboBox cmbSettleOwner;
        private GroupBox groupBoxOwnerSettleExpenses;
        private Label label35;
        private Label label36;
        private ListView listViewOwnerSettleExpenses;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private Button btnOwnerSettleExpensesClearAll;
        private Button btnOwnerSettleExpensesSelectAll;
        private GroupBox groupBoxOwnerSettleLoads;
        private Label label37;
        private Label label38;
        private ListView listViewOwnerSettleLoads;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private Button button27;
        private Button btnOwnerSettleLoadsClearAll;
        private Button btnOwnerSettleLoadsSelectAll;
        private DataGridView dgvOwnerDriverSettlements;
        private Label label39;
        private DateTimePicker dtpDispatcherSettleEndDate;
        private DateTimePicker dtpDispatcherSettleStartDate;
        private Label label40;
        private Label label41;
        private DateTimePicker dtpOwnerSettleEndDate;
        private DateTimePicker dtpOwnerSettleStartDate;
        private Label label42;
        private Label label43;
        private ComboBox cmbSettleDispatcherEmailFrom;
        private Label label44;
        private ComboBox cmbSettleDriverEmailFrom;
        private Label label45;
        private ComboBox cmbSettleOwnerEmailFrom;
        private Label label46;
        private Panel panelSettlementNotice;
        private TextBox txtSettlementNotice;
        private Button btnSettleViewAllLoadsAllExpenses;
        private TextBox txtSettleDriver;
        private RichTextBox richTextBoxDriverSearchDirectory;
        private TextBox txtSettleDispatcher;
        private RichTextBox richTextBoxDispatcherSearchDirectory;
        private TextBox txtSettleOwner;
        private RichTextBox richTextBoxOwnerSearchDirectory;
        private Button btnGetDriver;
        private DataGridView dgvNameSearch;
        private DataGridView dgvNameSearchDispatcher;
        private Button btnGetDispatcher;
        private DataGridView dgvNameSearchOwner;
        private Button btnGetOwner;
        private GroupBox groupBox4;
        private Button btnRemoveCard;
        private Button btnAssignCard;
        private ComboBox cmbRemoveCard;
        private ComboBox cmbAssignCard;
        private Label label49;
        private Label label48;
        private DataGridView dgvDriverAssignedCards;
        private Label label47;
        private Button btnDriverSettleDelete;
        private Label lblDriverSettleDelete;
        private Label lblDriverNumberSettle;
        private Button btnViewDepositBalance;
        private Label lblTruckNumberSettle;
        private Label label50;
        private Label lblDispatcherNumberSettle;
        private Label lblDispatcherSettleDelete;
        private Button btnDispatcherSettleDelete;
        private Label label53;
        private Label lblOwnerNumberSettle;
        private Label lblOwnerSettleDelete;
        private Button btnOwnerSettleDelete;
        private ToolTip toolTipSettlements;
        private Panel panelLogAnalysis;
        private DataGridView dataGridView2;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;
        private Button btnCloseLogAnalysis;
        private Label lblLogBookTitleAndDates;
        private DataGridView dgvSafetyDrivingPeriodsSelected;
        private Label label83;
        private Label label67;
        private Label label66;
        private Label label84;
        private Label label85;
        private Label label86;
        private DataGridView dgvDisconnects;
        private Label label51;
        private DataGridView dgvExtraDriverInputs;
        /// <summary>
        /// This is System.Windows.Forms.Timer, since neither System.Threading nor System.Timers is
        /// imported. Its ticks queue on the message loop and never overlap.
        /// </summary>
        private Timer timerSettlement;
        private TabPage tabPageDriverSettlement2;
        private Button btnMarkAsSettled;
        private ComboBox comboBox27;
        private TextBox textBox13;
        private Label label52;
        private Label label54;
        private Button btnGetSettlement;
        private ComboBox comboBox26;
        private ComboBox comboBox25;
        private Label label55;
        private Label label56;
        private DataGridView dgvDriverCards;
        private DataGridView dgvDriverPreview;
        private DataGridView dgvDriverStatements;
        private DataGridView dgvDriverExpenses;
        private DataGridView dgvDriverLoads2;
        private TabPage tabPage2;
        private Button btnMaintainSettlements;
        private DataGridView dgvNameSearch2;
        private TextBox txtSettleDriver2;
        private DateTimePicker dtpDriverSettleEndDate;
        private DateTimePicker dtpDriverSettleStartDate;
        private Label label57;
        private Label label58;
        private DataGridView dgvRecurringExpenses;
        private Button btnAddNewExpense;
        private Button btnPreviewAllSettlements;
        private RichTextBox richTextBox3;
        private GroupBox groupBoxDriverSettleMenu;
        private ComboBox comboBox1;
        private Label label59;
        private Button btnDriverSettlementView;
        private Button btnSettleTransferExpensesToOwner2;
        private Button btnDriverSettlementDraft;
        private Button btnDriverSettlementFinalize;
        private Button btnEditDriverPercentage;
        private GroupBox groupBoxEditDriverPercentage;
        private TextBox txtDriverNumber;
        private TextBox txtPercentage;
        private Label label60;
        private Button btnUpdatePercentages;
        private Label label61;
        private Button btnMarkExpenseSettled;
        private Button btnMarkLoadSettled;
        private GroupBox groupBoxDriverSettleDates;
        private Button btnCalculateLoanPayments;
        private Label lblDriverSettleDelete2;
        private Button btnDriverSettleDelete2;
        private Button btnViewDepositBalance2;
        private Label lblTruckNumberSettle2;
        private Label lblDriverNumberSettle2;
        private CheckBox checkBoxUpdateSelectedLoadsOnly;
        private Button btnGetEditLoads;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem viewAllLoadsAllExpensesToolStripMenuItem;
        private ToolStripMenuItem recurringExpensesToolStripMenuItem;
        private ToolStripMenuItem form1099ToolStripMenuItem;
        private Panel panelLoadsNotFactored;
        private Button btnNotFactoredClose;
        private DataGridView dgvLoadsNotYetFactored;
        private Label lblLoadsNotYetFactored;
        private CheckBox checkBoxOverride;
    }
}
