/*
 * Hosts driver, dispatcher and owner settlement tabs, and drives them from a timer that the
 * constructor starts after hiding each tab's settlement controls. On every tick the form closes if
 * the carrier is changing, animates four buttons on the selected tab, resets the dispatcher Get
 * button, and handles refresh requests. Requests arrive through public static flag pairs that
 * other code can set. Each pair is cleared and the matching Get click handler is rerun, so data
 * reloads without user input. Because the flags are static, every open instance of this form sees
 * and consumes the same requests.
 */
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
        /// A refresh only runs when both the refresh flag and its matching is-flag are true;
        /// setting just one of them has no effect on the timer.
        /// </summary>
        public static bool refreshDriverSettlement = false;
        public static bool isDriverSettlement = false;

        public static bool refreshDispatcherSettlement = false;
        public static bool isDispatcherSettlement = false;

        public static bool refreshOwnerSettlement = false;
        public static bool isOwnerSettlement = false;

        public frmSettlements()
        {
            InitializeComponent();
            thisCo = new BusinessLogic.companyCarrier.company(null);
            txtSettleOwner.Text = "";
            txtSettleDispatcher.Text = "";
            txtSettleDriver.Text = "";
            // The three settlement groups start hidden before the timer runs, so the first tick
            // never works on controls that are shown but have no data.
            showOrHideSettlementControls(false, "Driver");
            showOrHideSettlementControls(false, "Dispatcher");
            showOrHideSettlementControls(false, "Owner");
            showOrHideControlsDriverSettle(false);
            label55.ForeColor = Color.Black;
            timerSettlement.Start();
            // With OwnerDrawFixed, tab headers are no longer drawn by the system, so they appear
            // only through the DrawItem handler attached on the next line.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
        }

        #region "Driver Settlement Stuff"
        // Settlement Driver Settlement Tab

        double driverSettlePreviewFlasher = 0;
        /// <summary>
        /// Each flasher holds the value controlFlasher returned on the last tick and is passed back
        /// on the next one. There is one per button, so the animations advance independently.
        /// Flashers on tabs that are not selected keep their value and resume from it when the tab
        /// is shown again.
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
        /// Splitting on the comma gives a two-item list, "311" then "310", kept as strings, so any
        /// lookup must compare against string codes rather than numbers.
        /// </summary>
        private List<string> cashAdvanceChartOfAccountCodes = "311,310".Split(',').ToList();
 


        private List<DataAccess.updateData.getUpdateInsertSQL> changesToRecurringExpenses = new List<DataAccess.updateData.getUpdateInsertSQL>();

        DataTable dtAllLoads = new DataTable();

        private BindingSource driversBindingSource = new BindingSource();
        private BindingSource dispatchersBindingSource = new BindingSource();
        private BindingSource ownersBindingSource = new BindingSource();

        private string dontRunCheckedEventProcess = "";
        private bool MessWithDatesNow = true;
        private string driverSelectedForSettlement = "";

        /// <summary>
        /// Runs once per timer interval. The selected tab decides which buttons animate, while the
        /// three refresh checks run on every tick.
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

            // Only the visible tab's four buttons are animated, and the tab check comes first, so
            // hidden tabs cost nothing per tick.
            if (tabControl1.SelectedTab == tabPageDriverSettlement)
            {
                // frmELNEBEX.showFlashers is read on every tick, so turning it off stops the animation
                // right away. Buttons keep whatever colour they last had.
                if (frmELNEBEX.showFlashers)
                {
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

            // This runs on every tick while the dispatcher tab is shown, so any other text or
            // colour given to btnGetDispatcher lasts at most one timer interval.
            if (tabControl1.SelectedTab == tabPageDispatcherSettlement)
            {
                this.btnGetDispatcher.ForeColor = frmELNEBEX.lightLightGrayText;
                this.btnGetDispatcher.Text = "Get";
            }

            // Both flags are cleared before the reload so one request causes one reload. If the
            // handler sets the flags again, a fresh reload happens on the following tick rather
            // than looping within this one.
            if (refreshDriverSettlement == true && isDriverSettlement == true)
            {
                refreshDriverSettlement = false;
                isDriverSettlement = false;


                // On the driver tab the reload goes through btnGetDriver_Click, otherwise through
                // btnGetSettlement_Click. Both get the button as sender and null EventArgs, so
                // neither handler may read its e argument.
                if (tabControl1.SelectedTab == tabPageDriverSettlement)
                {
                    btnGetDriver_Click(btnGetDriver, null);
                }
                else
                {
                    btnGetSettlement_Click(btnGetSettlement, null);
                }
             

                

            }

            // Unlike the driver branch, the dispatcher and owner refreshes always call their own
            // Get handler, whichever tab is currently selected.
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

    }
}
