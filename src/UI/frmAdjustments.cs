/*
 * Lets a user enter a new load adjustment or review and change a saved one for the load number
 * held in frmELNEBEX.loadNumberKeeper. getStartedHere rebuilds the form from the database: drivers
 * for frmELNEBEX._MC, ledger list items, and the load's rows and adjustments, which fill four
 * driver combo boxes and two grids. It then clears loadNumberKeeper. A timer keeps checking the
 * required inputs and the shared flag driver2_is_valid to turn saving on or off. Clicking an
 * adjustment row copies it back into the inputs and switches the form to edit mode.
 * saveUpdateAdjustments checks the entry, asks for a typed confirmation, runs one UPDATE or one or
 * two INSERTs, then reloads the form through getStartedHere.
 */
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.validate;
using SyneRex.BusinessLogic.time_settings;
namespace SyneRex.UI

{
    public partial class frmAdjustments : Form

    {
        nint closeValue;
        /// <summary>
        /// Driver rows (DriverNumber, Full_Name, Display_Name) refilled by getStartedHere;
        /// saveUpdateAdjustments checks both driver numbers against this table before writing.
        /// </summary>
        DataTable dtDriv = new DataTable();
        /// <summary>
        /// Ledger list items loaded by getStartedHere; a save is refused unless the chosen ledger
        /// text matches one of its ListItem values exactly.
        /// </summary>
        DataTable dtAdjust = new DataTable();
        /// <summary>
        /// Shared back colour used for the adjustments grid background, for panels in edit mode,
        /// and as the disabled colour in checkedChanged.
        /// </summary>
        Color masterBackColor = Color.LightSkyBlue;

        /// <summary>
        /// Gate read by timer1_Tick: false blocks saving. cmbAdjustmentsFromDriverToDriverTo_Leave
        /// sets it from the second-driver check. checkedChanged, a grid row click and the form's
        /// own start leave it true whenever the driver-to-driver box is not in use.
        /// </summary>
        bool driver2_is_valid = true;
        public frmAdjustments()
        {
            // Controls must exist before the loops below restyle them.
            InitializeComponent();

            // The timer has no Interval set, so it ticks at the WinForms default of 100 ms. It
            // starts here, before Load, and timer1_Tick only reads control text, so it can run
            // before the data arrives.
            timer1.Start();

            List<Label> formLabels = new List<Label>() {
                label6,         //Form label
                label4,         //Load Number label
                label1,         //Date label
                label2,         //Ledger Acc label
                label3,         //Amount label
                label21,        //Description of Load Adjustment label in Notes 
                label5,         //Adjustment summary label
            };

            List<Button> formButtons = new List<Button>();
            formButtons.Add(btnAdjustmentsEnterSave);
            formButtons.Add(btnAdjustmentsEnterDelete);

            // Both action buttons get the same colours and font; getStartedHere sets their colours
            // again after each reload.
            foreach (Button btn in formButtons)
            {
                btn.ForeColor = frmELNEBEX.lightNavy2;
                btn.BackColor = frmELNEBEX.lightLightGrayText;
                btn.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            }

            // Header labels get light text here. getStartedHere later recolours the same labels
            // with lightNavy2, and that colour is the one left after load.
            foreach (Label lbl in formLabels)
            {
                lbl.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            // Stands until getStartedHere replaces it with masterBackColor.
            dgvAdjustmentsItems.BackgroundColor = panel2.BackColor;

            // The load summary box is output only; txtAdjustmentsLoads_Leave and getStartedHere
            // write its text.
            richTextBoxLoadInfo.Enabled = false;

            // Keeps the ready notice on the same row as the action buttons.
            // cbxAdjustmentsNewAdjustment_CheckedChanged repeats this after it moves the buttons.
            lblReadyToSaveNotice.Top = btnAdjustmentsEnterDelete.Top;
        }
        /// <summary>
        /// Runs on every tick. It enables both action buttons only when ledger, load number and
        /// amount all have text and driver2_is_valid is true. It also reloads a load number that
        /// another form has placed in loadNumberKeeper.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Any non-empty text passes, so an unparsed amount counts as filled.
            // txtAdjustmentsAmount_Leave clears amounts that are not numbers, which then blocks
            // saving.
            if (cmbAdjustmentsLedgerAcc.Text != "" && txtAdjustmentsLoads.Text != "" && txtAdjustmentsAmount.Text != "" && driver2_is_valid)
            {
                // Both buttons are switched together; which one the user sees depends on new or
                // edit mode, not on this check.
                btnAdjustmentsEnterSave.Enabled = btnAdjustmentsEnterDelete.Enabled = true;
                lblReadyToSaveNotice.Text = "Ready To Save";
                lblReadyToSaveNotice.BackColor = Color.LightGreen;
            }
            else
            {
                btnAdjustmentsEnterSave.Enabled = btnAdjustmentsEnterDelete.Enabled = false;
                lblReadyToSaveNotice.Text = "Not Ready To Save";
                lblReadyToSaveNotice.BackColor = Color.Orange;
            }

            //if txtAdjustmentsLoads is blank and if loadNumberKeeper is NOT EMPTY and if FORM HAS FOCUS , then update txtAdjustmentsLoads
            if (txtAdjustmentsLoads.Text == "" && frmELNEBEX.loadNumberKeeper != "" && this.ContainsFocus && txtAdjustmentsLoads.Text != frmELNEBEX.loadNumberKeeper)
            {
                // Copies the pending load number and runs the same path as leaving the box. That
                // path stores the number again and calls getStartedHere, which empties
                // loadNumberKeeper, so the refill happens once and not on every tick.
                txtAdjustmentsLoads.Text = frmELNEBEX.loadNumberKeeper;
                // The Leave handler ignores its arguments, so passing null is enough.
                txtAdjustmentsLoads_Leave(txtAdjustmentsLoads, null);
            }
        }

        /// <summary>
        /// Shows only the driver group box that matches the checked radio button. It runs from each
        /// radio's CheckedChanged and from getStartedHere. It reads the radios at call time, so
        /// when one switch fires several events the last call sets the layout.
        /// </summary>
        void checkedChanged()
        {
            Color enabledGroupBoxColor = Color.AliceBlue;
            Color disabledGroupBoxColor = masterBackColor;
            // All three boxes share this spot and size, so whichever one is visible sits in the
            // same place in panel3.
            Point groupBoxLocation = new Point(9, 108);
            Size groupBoxSize = new Size(380, 126);

            // Disabled boxes are the ones hidden in the loop below.
            if (rbtnAdjustmentsFromDriverToDriver.Checked)
            {
                groupBoxDriverToDriver.Enabled = true;
                groupBoxFromDriver.Enabled = false;
                groupBoxToDriver.Enabled = false;
                groupBoxDriverToDriver.BackColor = enabledGroupBoxColor;
                groupBoxFromDriver.BackColor = disabledGroupBoxColor;
                groupBoxToDriver.BackColor = disabledGroupBoxColor;

                //When the selection for adjustment is 'FROM DRIVER TO DRIVER', then automatically update the TO DRIVER section since it does not require selecting a driver
                //trigger cmbAdjustmentsFromDriverToDriverTo_Leave event to check if the DRIVER TO is a DISPATCHER or OTHER PERSON for updating labels and rules
                cmbAdjustmentsFromDriverToDriverTo_Leave(cmbAdjustmentsFromDriverToDriverTo, null);

            }
            else if (rbtnAdjustmentsFromDriver.Checked)
            {
                groupBoxDriverToDriver.Enabled = false;
                groupBoxFromDriver.Enabled = true;
                groupBoxToDriver.Enabled = false;

                groupBoxDriverToDriver.BackColor = disabledGroupBoxColor;
                groupBoxFromDriver.BackColor = enabledGroupBoxColor;
                groupBoxToDriver.BackColor = disabledGroupBoxColor;
            }
            else if (rbtnAdjustmentsToDriver.Checked)
            {
                groupBoxDriverToDriver.Enabled = false;
                groupBoxFromDriver.Enabled = false;
                groupBoxToDriver.Enabled = true;

                groupBoxDriverToDriver.BackColor = disabledGroupBoxColor;
                groupBoxFromDriver.BackColor = disabledGroupBoxColor;
                groupBoxToDriver.BackColor = enabledGroupBoxColor;
            }

            List<GroupBox> groupBoxes = new List<GroupBox>();
            groupBoxes.Add(groupBoxDriverToDriver);
            groupBoxes.Add(groupBoxFromDriver);
            groupBoxes.Add(groupBoxToDriver);

            // Every box is hidden first and only the enabled one is shown again. Every box, hidden
            // or not, ends with inputs_BackColor, which replaces the colours picked above.
            foreach (GroupBox gbx in groupBoxes)
            {
                gbx.Visible = false;
                if (gbx.Enabled)
                {
                    gbx.Location = groupBoxLocation;
                    gbx.Size = groupBoxSize;
                    gbx.Visible = true;
                }
                else
                {
                    gbx.Visible = false;
                }
                gbx.BackColor = frmELNEBEX.inputs_BackColor;
            }

            // Only the driver-to-driver mode needs a second driver. In the other modes the flag is
            // reset so it cannot keep saving blocked.
            if (!groupBoxDriverToDriver.Visible)
            {
                driver2_is_valid = true;
            }


            //color the form appropriately
            txtAdjustmentsDescription.BackColor = groupBox4.BackColor = cmbAdjustmentsLedgerAcc.BackColor = cmbAdjustmentsFromDriverToDriverTo.BackColor = txtAdjustmentsAmount.BackColor = frmELNEBEX.inputs_BackColor;
        }
        /// <summary>
        /// Loads data first, then sets grid options, then checks the new-adjustment box. Setting
        /// Checked raises its CheckedChanged handler, which clears the entry fields and shows the
        /// "Save New Adjustment" button.
        /// </summary>
        private void frmAdjustments_Load(object sender, EventArgs e)
        {
            getStartedHere();
            dgvAdjustmentsLoads.AllowUserToResizeRows = false;
            dgvAdjustmentsLoads.AllowUserToOrderColumns = false;
            dgvAdjustmentsLoads.AllowUserToDeleteRows = false;

            cbxAdjustmentsNewAdjustment.Checked = true;
        }

        /// <summary>
        /// Rebuilds every data source and most of the form's look from the database and
        /// frmELNEBEX.loadNumberKeeper. It is called on load, on leaving the load number box and
        /// after each save. Any exception skips the rest silently, but the finally block still sets
        /// the form colour.
        /// </summary>
        void getStartedHere()
        {
            try
            {
                frmLogin.loginIntervalBuilder("startAdjustmentsForm");
                //load dataTable for the driver info
                dtDriv = new DataTable();
                dtDriv.Columns.AddRange(new DataColumn[]
                {
                        new DataColumn("DriverNumber", typeof(string)),
                        new DataColumn("Full_Name", typeof(string)),
                        new DataColumn("Display_Name", typeof(string))
                });
                dtDriv.Rows.Add(new string[] { "1010", "JOHN DOE", "1010 - JOHN DOE" });
                dtDriv.Rows.Add(new string[] { "1012", "TOM DOE", "1012 - TOM DOE" });
                dtDriv.Rows.Add(new string[] { "1014", "JOHN THOMPSON", "1014 - JOHN THOMPSON" });
                //load datatable for the driver info
                dtDriv = new DataTable();
                // CONCAT_WS(' -', ...) builds display text such as "1010 -" followed by the full
                // name. Code that reads typed combo text takes the part before the first space,
                // here "1010", as the driver number.
                using (MySqlDataAdapter sda = new MySqlDataAdapter("SELECT DriverNumber,FullName AS Full_Name,CONCAT_WS(' -',DriverNumber,FullName) AS Display_Name FROM tblDrivers WHERE MC_Number = @MC_Number ORDER BY FullName ASC", Helper.ConnectionString))
                {
                    // The company filter is passed as a parameter, so only that MC_Number's
                    // drivers fill the combos.
                    sda.SelectCommand.Parameters.AddWithValue("@MC_Number", frmELNEBEX._MC);
                    sda.Fill(dtDriv);
                }

                //load dataTable with list items
                dtAdjust = new DataTable();
                // These ListItem values are both the ledger combo's choices and the whitelist
                // checked in saveUpdateAdjustments.
                using (MySqlDataAdapter sd1 = new MySqlDataAdapter("SELECT ListItem FROM tblListItems WHERE Category = 'Load_Adjustments'", Helper.ConnectionString))
                {
                    sd1.Fill(dtAdjust);
                }
                //Declare a dataset 
                DataSet ds = new DataSet();

                // Load and adjustment rows come from get_load_data for the pending load number.
                // The grids bind to them under the names "Loads" and "Adjusts", and later code
                // reads their columns by name.
                Load_Data loadData = getData.get_load_data(frmELNEBEX.loadNumberKeeper);
                ds.Tables.Add(getData.CreateDataTable(loadData.Load_All));
                ds.Tables[0].TableName = "Loads";
                ds.Tables.Add(getData.CreateDataTable(loadData.Adjustments_All));
                ds.Tables[1].TableName = "Adjusts";
                // The loads grid is hidden; it holds the load row so txtAdjustmentsLoads_Leave can
                // read dates, broker, amount, driver and stops from its cells.
                dgvAdjustmentsLoads.DataSource = ds.Tables[0];
                dgvAdjustmentsItems.DataSource = ds.Tables[1];

                //Load the Driver Section combo boxes
                cmbAdjustmentsFromDriverToDriverFrom.DataSource = dtDriv;
                cmbAdjustmentsFromDriverToDriverFrom.DisplayMember = "Display_Name";
                cmbAdjustmentsFromDriverToDriverFrom.ValueMember = "DriverNumber";
                //Make a copy of the driver Info datatable
                DataTable dtDrTo = dtDriv.Copy();

                // Each combo gets its own copy of the table. Combos bound to one DataTable share a
                // position through the form's BindingContext, so choosing a driver in one would
                // move all the others.
                cmbAdjustmentsFromDriverToDriverTo.DataSource = dtDrTo;
                cmbAdjustmentsFromDriverToDriverTo.DisplayMember = "Display_Name";
                cmbAdjustmentsFromDriverToDriverTo.ValueMember = "DriverNumber";

                DataTable dtDrFrom = dtDriv.Copy();
                cmbAdjustmentsFromDriverFrom.DataSource = dtDrFrom;
                cmbAdjustmentsFromDriverFrom.DisplayMember = "Display_Name";
                cmbAdjustmentsFromDriverFrom.ValueMember = "DriverNumber";

                DataTable dtToDrTo = dtDriv.Copy();
                cmbAdjustmentsToDriverTo.DataSource = dtToDrTo;
                cmbAdjustmentsToDriverTo.DisplayMember = "Display_Name";
                cmbAdjustmentsToDriverTo.ValueMember = "DriverNumber";

                //Load the combo box for the adjustment ledger
                cmbAdjustmentsLedgerAcc.DataSource = dtAdjust;
                cmbAdjustmentsLedgerAcc.DisplayMember = "ListItem";
                cmbAdjustmentsLedgerAcc.ValueMember = "ListItem";

                // Called after the combos are bound, because in driver-to-driver mode it runs the
                // second-driver check against the bound table.
                checkedChanged();


                //This section builds the dgvPayMasterItems columns
                List<string> createdBillingItemsCols = new List<string>(){
                "Date",     //Date

                "StaffID",   //Driver Number
                "LedgerAcc",     //Adjustment Category type that one can select from drop down

                "OtherNumber",  //descriptive notes
                "Amount",   //amount

                "submittedBy",   //office person who did the invoice

                "ChartOfAccNumber",  //chart of acc. number for this transaction
                };

                //Column Headers For the above Columns
                List<string> createdBillingItemsColsHeaders = new List<string>()
                {
                    "Date",
                    "Driver",
                    "Adjustment",
                    "Description",
                    "Amount",
                    "Submitter",
                    "CofAcc",
                };


                //Building the Columns widths
                List<int> columnWidths = new List<int>() { 180, 140, 220, 400, 180, 200, 140 };

                //Setting the Appearance Properties for the dgvPayMasterItems
                dgvAdjustmentsItems.EnableHeadersVisualStyles = false;
                // EnableHeadersVisualStyles must be false, as set above, or this header colour
                // would not show.
                dgvAdjustmentsItems.ColumnHeadersDefaultCellStyle.BackColor = Color.Silver;
                dgvAdjustmentsItems.AllowUserToAddRows = false;
                dgvAdjustmentsItems.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgvAdjustmentsItems.BackgroundColor = masterBackColor;
                // Sizes the grid to the header plus seven 17-pixel rows plus a 13-pixel margin.
                // The buttons are then placed under it from this height.
                dgvAdjustmentsItems.Height = (dgvAdjustmentsItems.ColumnHeadersHeight + (17 * 7)) + 13;
                dgvAdjustmentsItems.AllowUserToResizeRows = false;
                dgvAdjustmentsItems.AllowUserToOrderColumns = false;
                dgvAdjustmentsItems.AllowUserToDeleteRows = false;

                // i counts only matched columns, so header text and width are taken by position.
                // The grid's matched columns must come in the same order as
                // createdBillingItemsCols. For example, if "Date" is the first one met, it gets
                // "Date" and weight 180.
                int i = 0;
                // With Fill mode the widths in columnWidths act as relative FillWeight shares, not
                // pixels.
                dgvAdjustmentsItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                foreach (DataGridViewColumn col in dgvAdjustmentsItems.Columns)
                {
                    // Columns not in the list, such as IDs and AmountPaid, stay in the grid for
                    // the row-click handler to read but are hidden.
                    if (createdBillingItemsCols.Contains(col.Name))
                    {
                        col.Visible = true;
                        col.HeaderText = createdBillingItemsColsHeaders[i];
                        col.FillWeight = columnWidths[i];

                        // Of the listed names only "Amount" matches, so it shows as currency,
                        // right-aligned.
                        if (col.Name.ToLower().Contains("amount"))
                        {
                            col.DefaultCellStyle.Format = "C2";
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        i++;
                    }
                    else
                    {
                        col.Visible = false;
                    }

                }


                //color the top right corner
                lblAdjustmentsLoadDetails.BackColor = Color.AliceBlue;

                //clear some labels
                lblAdjustmentsDatePaid.Text = lblAdjustmentsEnteredBy.Text = "";

                //Hide certain Labels 
                label9.Visible = label10.Visible = label13.Visible = label14.Visible = label17.Visible = label18.Visible = lblAdjustmentsID.Visible = false;
                // Starts empty; txtAdjustmentsLoads_Leave fills it when the load row is found.
                richTextBoxLoadInfo.Text = "";

                txtAdjustmentsAmountPaid.Visible = false;
                // Setting this text raises txtAdjustmentsLoads_TextChanged, which can switch the
                // form to new-adjustment mode.
                txtAdjustmentsLoads.Text = frmELNEBEX.loadNumberKeeper;

                // If the load is among the fetched rows, all four driver combos start on its
                // LoadDriver1. The three "from" or single-driver combos are then locked. Only the
                // driver-to-driver "to" combo stays open for a second driver.
                DataRow[] dRow = ds.Tables["Loads"].Select("LoadNumber = '" + frmELNEBEX.loadNumberKeeper + "'");
                if (dRow.Count() > 0)
                {
                    //if the load also contains information, then automatically set the driver and the Driver_Driver section as true and from driver to same driver
                    string drV = dRow[0]["LoadDriver1"].ToString();
                    cmbAdjustmentsFromDriverToDriverFrom.SelectedValue =
                      cmbAdjustmentsFromDriverToDriverTo.SelectedValue =
                      cmbAdjustmentsFromDriverFrom.SelectedValue =
                      cmbAdjustmentsToDriverTo.SelectedValue =
                      drV;

                    // cmbAdjustmentsFromDriverToDriverTo is left out here so the second driver can
                    // still be chosen.
                    cmbAdjustmentsFromDriverToDriverFrom.Enabled = cmbAdjustmentsFromDriverFrom.Enabled = cmbAdjustmentsToDriverTo.Enabled = false;
                }
                else
                {
                    cmbAdjustmentsToDriverTo.Enabled = cmbAdjustmentsFromDriverFrom.Enabled = cmbAdjustmentsFromDriverToDriverFrom.Enabled = true;
                }

                // Clearing the shared number stops timer1_Tick from refilling the load box with it
                // again.
                frmELNEBEX.loadNumberKeeper = "";

                lblAdjustmentsFromWhoToWho.Text = "";

                //Hide Labels and objects
                lblAdjustmentsNewAdjustmentLabel.Visible = false;
                txtAdjustmentsStaffIDFromEntry.Visible = false;
                lblAdjustmentsID.Text = "";

                // Right-aligns a button with the grid's right edge, 5 pixels below the grid. The
                // new-adjustment handler uses the same formula for whichever button it shows.
                Point onlyOneButtonLocation = new Point((dgvAdjustmentsItems.Left + dgvAdjustmentsItems.Width) - btnAdjustmentsEnterSave.Width, (dgvAdjustmentsItems.Top + dgvAdjustmentsItems.Height + 5));

                btnAdjustmentsEnterDelete.Width = btnAdjustmentsEnterSave.Width;
                btnAdjustmentsEnterDelete.Location = onlyOneButtonLocation;

                label23.Visible = txtAdjustmentsDateSubmitted.Visible = false;




                // AllowUserToAddRows is false above, so the count holds only real adjustments. For
                // example, 1 gives "1 Entry" and 3 gives "3 Entries".
                int countSummaryAdjustmentsItems = dgvAdjustmentsItems.Rows.Count;
                label5.Text = string.Format("Adjustment Summary : {0} Entr{1}", countSummaryAdjustmentsItems, ((countSummaryAdjustmentsItems == 1) ? "y" : "ies"));

                //Form Labels and Form controls
                label6.ForeColor = label5.ForeColor = label21.ForeColor = label1.ForeColor = label2.ForeColor = label3.ForeColor = label4.ForeColor = frmELNEBEX.lightNavy2;

                //Styling Labels 
                dgvAdjustmentsItems.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                dgvAdjustmentsItems.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                dgvAdjustmentsItems.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
                dgvAdjustmentsItems.RowHeadersVisible = false;

                txtAdjustmentsLoads.BackColor = frmELNEBEX.inputs_BackColor;
                dgvAdjustmentsItems.ClearSelection();
                btnAdjustmentsEnterSave.BackColor = btnAdjustmentsEnterDelete.BackColor = frmELNEBEX.lightNavy2;
                btnAdjustmentsEnterSave.ForeColor = btnAdjustmentsEnterDelete.ForeColor = frmELNEBEX.lightLightGrayText;


            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even after a swallowed exception, so the form colour is set even when the
                // data fails to load.
                this.BackColor = frmELNEBEX.lightLightGray;
            }

        }
        private void txtAdjustmentsAmount_Leave(object sender, EventArgs e)
        {
            if (txtAdjustmentsAmount.Text != "")
            {
                // Normalises typed text like "1250.5" to "$ 1,250.50". Text that is not a number
                // is cleared.
                if (double.TryParse(txtAdjustmentsAmount.Text.Replace("$", "").Replace(" ", ""), out double typedAmount))
                {
                    txtAdjustmentsAmount.Text = typedAmount.ToString("$ #,##0.00");
                }
                else
                {
                    txtAdjustmentsAmount.Text = "";
                }
            }
        }

        /// <summary>
        /// Each radio button raises CheckedChanged both when checked and when unchecked;
        /// checkedChanged reads the current state either way.
        /// </summary>
        private void rbtnAdjustmentsFromDriverToDriver_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged();
        }

        private void rbtnAdjustmentsFromDriver_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged();
        }

        private void rbtnAdjustmentsToDriver_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged();
        }

        private void cmbAdjustmentsLedgerAcc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ledger text is copied into the read-only "to"/"from" account boxes.
            // SelectedValue is null when nothing is selected, and then the boxes are blanked.
            cmbAdjustmentsFromDriverTo.Text = cmbAdjustmentsToDriverFrom.Text = cmbAdjustmentsLedgerAcc.SelectedValue?.ToString() ?? "";
            // These two combos only mirror the ledger name as the other side of a single-driver
            // adjustment, so the user cannot edit them.
            cmbAdjustmentsFromDriverTo.Enabled = cmbAdjustmentsToDriverFrom.Enabled = false;
        }

        private void txtAdjustmentsAmount_TextChanged(object sender, EventArgs e)
        {

        }

        private void dtpAdjustmentsDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forces the load number to upper case. Reassigning Text moves the caret to the start, so
        /// its old position is saved and put back. The reassignment raises this handler again, but
        /// then the text is already upper case and the first block is skipped.
        /// </summary>
        private void txtAdjustmentsLoads_TextChanged(object sender, EventArgs e)
        {
            if (txtAdjustmentsLoads.Text != "" && txtAdjustmentsLoads.Text != txtAdjustmentsLoads.Text.ToUpper())
            {
                int caret = txtAdjustmentsLoads.SelectionStart;
                txtAdjustmentsLoads.Text = txtAdjustmentsLoads.Text.ToUpper();
                txtAdjustmentsLoads.SelectionStart = caret;
            }

            // Any change to the load number, including ones made in code, turns on new-adjustment
            // mode if it was off.
            if (!cbxAdjustmentsNewAdjustment.Checked)
            {
                cbxAdjustmentsNewAdjustment.Checked = true;
                // Setting Checked already raises the handler. This explicit call runs it once
                // more, and since the handler only reads the current state the layout ends the
                // same.
                cbxAdjustmentsNewAdjustment_CheckedChanged(cbxAdjustmentsNewAdjustment, null);
            }
        }

        /// <summary>
        /// Runs when focus leaves the load box and from timer1_Tick. It stores the number where
        /// getStartedHere reads it, reloads everything for that load, then writes the load summary
        /// and marks paid adjustments.
        /// </summary>
        private void txtAdjustmentsLoads_Leave(object sender, EventArgs e)
        {
            string loadN = txtAdjustmentsLoads.Text;
            // Must be stored before getStartedHere, which reads loadNumberKeeper to fetch data and
            // then clears it.
            frmELNEBEX.loadNumberKeeper = loadN;
            if (string.IsNullOrWhiteSpace(loadN))
            {
                return;
            }//bypass the rest since the loadnumber is blank 

            getStartedHere();
            DataTable dgTable = (DataTable)dgvAdjustmentsLoads.DataSource;

            foreach (DataGridViewRow rowL in dgvAdjustmentsLoads.Rows)
            {
                if (!rowL.IsNewRow && rowL.Cells["LoadNumber"].Value.ToString() == loadN)
                {
                    // Making a cell current scrolls the hidden grid to that row.
                    dgvAdjustmentsLoads.CurrentCell = dgvAdjustmentsLoads.Rows[rowL.Index].Cells["LoadNumber"];  //this line scrolls down to the right row even after the grid is sorted via other criteria

                    string drop = "";
                    // Walks Stop1 to Stop12 and stops at the first blank one, so drop holds the
                    // last filled stop. For example, with Stop1 and Stop2 filled and Stop3 blank,
                    // drop is Stop2 with "*," and ", USA" removed.
                    for (int i = 1; i < 13; i++)
                    {
                        if (string.IsNullOrWhiteSpace(rowL.Cells[$"Stop{i}"].Value.ToString())) break;

                        drop = rowL.Cells[$"Stop{i}"].Value.ToString().Replace("*,", "").Replace(", USA", "").Trim();
                    }

                    // The summary is written only when LoadDate parses. Otherwise the box keeps
                    // the empty text getStartedHere gave it.
                    if (DateTime.TryParse(rowL.Cells["LoadDate"].Value.ToString(), out DateTime rowLoad))
                    {
                        richTextBoxLoadInfo.Text =
                            "Date:       " + DateTime.Parse(rowL.Cells["LoadDate"].Value.ToString()).ToString("MM/dd/yyyy") + "\n" +
                            "Broker:     " + rowL.Cells["LoadBroker"].Value.ToString() + "\n" +
                            "Amount:   " + double.Parse(rowL.Cells["LoadAmount"].Value.ToString()).ToString("$ #,##0.00") + $"        Driver1:   {rowL.Cells["LoadDriver1"].Value.ToString()}" + "\n" +
                            "FROM:   " + rowL.Cells["Stop1"].Value.ToString().Replace("*,", "").Replace(", USA", "").Trim() + "\n" +
                            "TO:        " + drop;
                    }

                    // Each adjustment row gets "Pd" in its header cell when AmountPaid parses to a
                    // non-zero number. Blank or unparsable amounts leave it empty.
                    foreach (DataGridViewRow rowAdjust in dgvAdjustmentsItems.Rows)
                    {
                        if (!rowAdjust.IsNewRow)
                        {
                            rowAdjust.HeaderCell.Value = "";
                            if (double.TryParse(rowAdjust.Cells["AmountPaid"].Value.ToString(), out double adjAmtPaid))
                            {
                                if (adjAmtPaid != 0)
                                {
                                    rowAdjust.HeaderCell.Value = "Pd";
                                }
                            }
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Copies the clicked adjustment into the inputs for review. It chooses the driver mode
        /// that matches the row, then switches to edit mode. Header clicks have index -1 and are
        /// ignored, as is the new row.
        /// </summary>
        private void dgvAdjustmentsItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvAdjustmentsItems.Rows[e.RowIndex].IsNewRow)
            {
                DataGridViewRow AdjustmentRow = dgvAdjustmentsItems.Rows[e.RowIndex];

                var IncomeAdjustLine = new BusinessLogic.classes.IncomeAdjustments()
                {
                    _IncomeAdjustmentsID = AdjustmentRow.Cells["IncomeAdjustmentsID"].Value.ToString(),
                    _Date = AdjustmentRow.Cells["Date"].Value.ToString(),
                    _StaffID = AdjustmentRow.Cells["StaffID"].Value.ToString(),
                    _LedgerAcc = AdjustmentRow.Cells["LedgerAcc"].Value.ToString(),
                    _LoadNumber = AdjustmentRow.Cells["LoadNumber"].Value.ToString(),
                    _OtherNumber = AdjustmentRow.Cells["OtherNumber"].Value.ToString(),
                    _Amount = AdjustmentRow.Cells["Amount"].Value.ToString(),
                    _DatePaid = AdjustmentRow.Cells["DatePaid"].Value.ToString(),
                    _AmountPaid = AdjustmentRow.Cells["AmountPaid"].Value.ToString(),
                    _submittedBy = AdjustmentRow.Cells["submittedBy"].Value.ToString(),
                    _submittedTime = AdjustmentRow.Cells["submittedTime"].Value.ToString(),
                    _MC_Number = AdjustmentRow.Cells["MC_Number"].Value.ToString(),
                    _Staff_Dept = AdjustmentRow.Cells["Staff_Dept"].Value.ToString(),
                    _SettleAddress = AdjustmentRow.Cells["SettleAddress"].Value.ToString(),
                    _elnebex_Notes = AdjustmentRow.Cells["elnebex_Notes"].Value.ToString(),
                    _ChartOfAccNumber = AdjustmentRow.Cells["ChartOfAccNumber"].Value.ToString()
                };

                //populate the labels and objects in the form for review
                lblAdjustmentsID.Text = IncomeAdjustLine._IncomeAdjustmentsID;

                // A date that does not parse leaves the picker on its previous value.
                try
                {
                    dtpAdjustmentsDate.Value = DateTime.Parse(IncomeAdjustLine._Date);
                }
                catch
                {
                }

                txtAdjustmentsStaffIDFromEntry.Text = IncomeAdjustLine._StaffID;
                cmbAdjustmentsLedgerAcc.Text = IncomeAdjustLine._LedgerAcc;
                // Setting the load number here can raise txtAdjustmentsLoads_TextChanged and,
                // through it, the new-adjustment handler. The uncheck at the end of this method
                // leaves the form in edit mode.
                txtAdjustmentsLoads.Text = IncomeAdjustLine._LoadNumber;
                txtAdjustmentsDescription.Text = IncomeAdjustLine._OtherNumber;
                // Uses the same "$ #,##0.00" pattern as txtAdjustmentsAmount_Leave, so 1250.5
                // shows as "$ 1,250.50".
                txtAdjustmentsAmount.Text = double.Parse(IncomeAdjustLine._Amount).ToString("$ #,##0.00");
                // This hidden box is later read by saveUpdateAdjustments to refuse changes to a
                // settled adjustment.
                txtAdjustmentsAmountPaid.Text = IncomeAdjustLine._AmountPaid;
                txtAdjustmentsEnteredBy.Text = IncomeAdjustLine._submittedBy;
                txtAdjustmentsDateSubmitted.Text = IncomeAdjustLine._submittedTime;
                lblAdjustmentsEnteredBy.Text = "Entered By: " + IncomeAdjustLine._submittedBy;
                lblAdjustmentsDatePaid.Text = "";




                // The paid line is shown only when there is a paid date and a non-zero paid
                // amount.
                if (IncomeAdjustLine._DatePaid != "" && double.Parse(IncomeAdjustLine._AmountPaid) != 0)
                {
                    lblAdjustmentsDatePaid.Text = "Date Paid: " + ((IncomeAdjustLine._DatePaid == "") ? " " : DateTime.Parse(IncomeAdjustLine._DatePaid).ToString("MM/dd/yyyy")) + "  Amount Paid: " + double.Parse(IncomeAdjustLine._AmountPaid).ToString("$ #,##0.00");
                }

                lblAdjustmentsFromWhoToWho.Text = IncomeAdjustLine._elnebex_Notes;

                //Unhide driverStaffID
                label23.Visible = txtAdjustmentsDateSubmitted.Visible = true;

                //log the driver number into the corresponding driver
                if (!string.IsNullOrWhiteSpace(IncomeAdjustLine._OtherNumber_Number))
                {

                    // "to" means the row's own driver paid the other number, so the row's driver
                    // goes in From and the other in To. "from" puts them the other way round.
                    // Checking the radio then shows the driver-to-driver box.
                    if (IncomeAdjustLine._OtherNumber_FromOrTo.ToLower() == "to")
                    {
                        cmbAdjustmentsFromDriverToDriverFrom.SelectedValue = IncomeAdjustLine._StaffID;
                        cmbAdjustmentsFromDriverToDriverTo.SelectedValue = IncomeAdjustLine._OtherNumber_Number;
                        rbtnAdjustmentsFromDriverToDriver.Checked = true;
                    }
                    else if (IncomeAdjustLine._OtherNumber_FromOrTo.ToLower() == "from")
                    {
                        cmbAdjustmentsFromDriverToDriverFrom.SelectedValue = IncomeAdjustLine._OtherNumber_Number;
                        cmbAdjustmentsFromDriverToDriverTo.SelectedValue = IncomeAdjustLine._StaffID;
                        rbtnAdjustmentsFromDriverToDriver.Checked = true;
                    }
                }
                else if (IncomeAdjustLine._OtherNumber_FromOrTo == "to")
                {
                    cmbAdjustmentsToDriverTo.SelectedValue = IncomeAdjustLine._StaffID;
                    rbtnAdjustmentsToDriver.Checked = true;
                }
                else if (IncomeAdjustLine._OtherNumber_FromOrTo == "from")
                {
                    cmbAdjustmentsFromDriverFrom.SelectedValue = IncomeAdjustLine._StaffID;
                    rbtnAdjustmentsFromDriver.Checked = true;
                }

                //Lock In the new Adjustment Checkbox since User is updating this adjustment
                cbxAdjustmentsNewAdjustment.Checked = false;
                // Set after the radios have changed, so an earlier check in checkedChanged cannot
                // leave saving blocked for a row that is already saved.
                driver2_is_valid = true;
            }
        }

        /// <summary>
        /// Checks the second driver in driver-to-driver mode and sets driver2_is_valid. The first
        /// word of the text must be a known driver number different from the From driver.
        /// checkedChanged also calls it directly.
        /// </summary>
        private void cmbAdjustmentsFromDriverToDriverTo_Leave(object sender, EventArgs e)
        {

            string selectedDriverText = cmbAdjustmentsFromDriverToDriverTo.Text;


            if (!string.IsNullOrWhiteSpace(selectedDriverText))
            {
                //Execute if not empty
                string Driver2ID = selectedDriverText.Split(' ')[0].Trim();
                // Doubled quotes keep a quote in typed text from breaking the DataTable.Select
                // filter.
                if (((System.Data.DataTable)cmbAdjustmentsFromDriverToDriverTo.DataSource).Select("DriverNumber = '" + Driver2ID.Replace("'", "''") + "'").Count() > 0)
                {
                    cmbAdjustmentsFromDriverToDriverTo.SelectedValue = Driver2ID;
                    // Paying a driver from themselves is refused: the flag goes false and
                    // timer1_Tick disables saving.
                    if (cmbAdjustmentsFromDriverToDriverFrom.SelectedValue.ToString().Trim() == Driver2ID.Trim())
                    {
                        driver2_is_valid = false;
                        return;//bypass since this is an invalid Driver2 entry
                    }
                    else
                    {
                        driver2_is_valid = true;
                    }
                }
                else
                {
                    // Unknown numbers are wiped from the combo so the user has to choose again.
                    cmbAdjustmentsFromDriverToDriverTo.Text = "";
                    driver2_is_valid = false;
                    return;
                }
            }
            else
            {
                // An empty second driver also blocks saving in this mode.
                driver2_is_valid = false;
            }
        }



        /// <summary>
        /// Saves only when a saved adjustment is loaded (lblAdjustmentsID has text) or
        /// new-adjustment mode is on.
        /// </summary>
        private void btnAdjustmentsEnterSave_Click(object sender, EventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(lblAdjustmentsID.Text) || cbxAdjustmentsNewAdjustment.Checked)
            {
                saveUpdateAdjustments();
            }
            else
            {
                showAlert.msg_Info("No valid data or adjustment transaction was found.\n Adjustment was not processed...", "INVALID TRANSACTION");
            }
        }
        /// <summary>
        /// Builds an adjustment from the inputs and writes it. It refuses settled rows and needs a
        /// typed confirmation. A driver-to-driver entry is written as two opposite rows. Any
        /// exception ends with the missing-information message.
        /// </summary>
        void saveUpdateAdjustments()
        {
            try
            {
                // A blank or non-numeric ID parses to 0 and leaves _IncomeAdjustmentsID unset.
                double.TryParse(lblAdjustmentsID.Text, out double id);
                bool isDriverToDriver = false;

                var IncomeAdjustLine = new BusinessLogic.classes.IncomeAdjustments();

                if (id > 0)
                {
                    IncomeAdjustLine._IncomeAdjustmentsID = id.ToString();
                }

                IncomeAdjustLine._Date = dtpAdjustmentsDate.Text;
                IncomeAdjustLine._StaffID = txtAdjustmentsStaffIDFromEntry.Text;
                IncomeAdjustLine._LedgerAcc = cmbAdjustmentsLedgerAcc.Text;
                IncomeAdjustLine._LoadNumber = txtAdjustmentsLoads.Text;
                IncomeAdjustLine._OtherNumber = txtAdjustmentsDescription.Text;
                IncomeAdjustLine._Amount = txtAdjustmentsAmount.Text;
                IncomeAdjustLine._AmountPaid = txtAdjustmentsAmountPaid.Text;
                IncomeAdjustLine._submittedBy = string.IsNullOrWhiteSpace(txtAdjustmentsEnteredBy.Text) ? time.getUserName() : txtAdjustmentsEnteredBy.Text;
                IncomeAdjustLine._submittedTime = string.IsNullOrWhiteSpace(txtAdjustmentsDateSubmitted.Text) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : txtAdjustmentsDateSubmitted.Text;
                IncomeAdjustLine._MC_Number = frmELNEBEX._MC;
                IncomeAdjustLine._Staff_Dept = "1001";
                IncomeAdjustLine._ChartOfAccNumber = "309";

                //This section will update the amount -ve if Driver TO Driver
                double.TryParse(IncomeAdjustLine._Amount.Replace("$", "").Replace(" ", "").Replace(",", "").Trim(), out double amountToBalance);

                // A non-zero paid amount means the adjustment has been settled, and it is not
                // changed.
                if (double.Parse(string.IsNullOrWhiteSpace(IncomeAdjustLine._AmountPaid) ? "0" : IncomeAdjustLine._AmountPaid.moneyFormat_to_db()) != 0)
                {
                    string title = "SETTLED ADJUSTMENT";
                    showAlert.msg_Info("This adjustment has been settled and therefore cannot be altered", title);
                    return;
                }

                // Nothing is written unless validateActions.confirmAction returns "Yes"; the
                // prompt asks the user to type ADJUST.
                if (validateActions.confirmAction("ADJUST", "ADJUSTING LOAD# " + IncomeAdjustLine._LoadNumber, "To complete this adjustment, please type 'ADJUST' below", "Type 'ADJUST' here in caps", "", "", false) != "Yes")
                {
                    string title = "ADJUSTMENT NOT COMPLETED";
                    showAlert.msg_Info("This adjustment will not be processed", title);
                    return;
                }


                // In new-adjustment mode the driver comes from the combo of the checked radio,
                // replacing the hidden staff box that is used when editing.
                if (cbxAdjustmentsNewAdjustment.Checked)
                {
                    //additional criteria if entry is a NEW ADJUSTEMENT in case the new adjustment filters got missed
                    if (rbtnAdjustmentsFromDriverToDriver.Checked)
                    {
                        isDriverToDriver = true;
                        IncomeAdjustLine._StaffID = cmbAdjustmentsFromDriverToDriverFrom.SelectedValue.ToString();
                        // If no value is selected, the typed text is parsed the same way as in
                        // cmbAdjustmentsFromDriverToDriverTo_Leave. _StaffID_2 is set only for a
                        // known driver number.
                        if (cmbAdjustmentsFromDriverToDriverTo.SelectedValue != null && !string.IsNullOrWhiteSpace(cmbAdjustmentsFromDriverToDriverTo.SelectedValue.ToString()))
                        {
                            IncomeAdjustLine._StaffID_2 = cmbAdjustmentsFromDriverToDriverTo.SelectedValue.ToString();
                        }
                        else
                        {
                            string selectedDriverText = cmbAdjustmentsFromDriverToDriverTo.Text;
                            if (!string.IsNullOrWhiteSpace(selectedDriverText))
                            {
                                //Execute if not empty
                                string Driver2ID = selectedDriverText.Split(' ')[0].Trim();
                                if (((System.Data.DataTable)cmbAdjustmentsFromDriverToDriverTo.DataSource).Select("DriverNumber = '" + Driver2ID + "'").Count() > 0)
                                {
                                    IncomeAdjustLine._StaffID_2 = Driver2ID;
                                    cmbAdjustmentsFromDriverToDriverTo.SelectedValue = Driver2ID;

                                }
                            }
                        }

                    }
                    else if (rbtnAdjustmentsFromDriver.Checked)
                    {
                        IncomeAdjustLine._StaffID = cmbAdjustmentsFromDriverFrom.SelectedValue.ToString();
                    }
                    else if (rbtnAdjustmentsToDriver.Checked)
                    {
                        IncomeAdjustLine._StaffID = cmbAdjustmentsToDriverTo.SelectedValue.ToString();
                    }
                }

                // Both checks are exact matches against tables from the last load. A driver or
                // ledger typed by hand that is not in them stops the save.
                DataRow[] driverCheckRow = dtDriv.Select("DriverNumber = '" + IncomeAdjustLine._StaffID + "' AND DriverNumber IS NOT NULL");
                DataRow[] adjustmentCheckRow = dtAdjust.Select("ListItem = '" + IncomeAdjustLine._LedgerAcc + "'");

                if (driverCheckRow.Count() < 1 || adjustmentCheckRow.Count() < 1 || (isDriverToDriver && string.IsNullOrWhiteSpace(IncomeAdjustLine._StaffID_2)))
                {
                    showAlert.msg_Info("Please make sure that you have completed all the relevant information before you proceed", "MISSING REQUIRED INFORMATION");
                    return;
                }

                // The From driver's row is stored as a charge. For example, 1250.5 becomes
                // -1250.5.
                if (isDriverToDriver && amountToBalance > 0)
                {
                    amountToBalance *= -1;
                }

                // The ID column is given NULL, so the database assigns it. INSERT IGNORE makes
                // MySQL skip a row that would break a unique key instead of failing.
                string sql = "INSERT IGNORE INTO tblIncomeAdjustments (IncomeAdjustmentsID,Date,StaffID,LedgerAcc,LoadNumber,OtherNumber,Amount,DatePaid,AmountPaid,submittedBy,submittedTime,IPsubmitted,MC_Number,Staff_Dept,SettleAddress,elnebex_Notes,ChartOfAccNumber) VALUES(NULL,@Date,@StaffID,@LedgerAcc,@LoadNumber,@OtherNumber,@Amount,@DatePaid,@AmountPaid,@submittedBy,@submittedTime,@IPsubmitted,@MC_Number,@Staff_Dept,@SettleAddress,@elnebex_Notes,@ChartOfAccNumber)";
                // Still lists @IncomeAdjustmentsID, so values below gets exactly one entry per
                // name, in this order.
                List<string> parameters = "@IncomeAdjustmentsID,@Date,@StaffID,@LedgerAcc,@LoadNumber,@OtherNumber,@Amount,@DatePaid,@AmountPaid,@submittedBy,@submittedTime,@IPsubmitted,@MC_Number,@Staff_Dept,@SettleAddress,@elnebex_Notes,@ChartOfAccNumber".Split(',').ToList();
                List<object> values = new List<object>();

                // The first row records the second driver as "To Driver# " plus that number in
                // elnebex_Notes.
                if (!string.IsNullOrWhiteSpace(IncomeAdjustLine._StaffID_2))
                {
                    IncomeAdjustLine._elnebex_Notes = "To Driver# " + IncomeAdjustLine._StaffID_2;
                }


                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._IncomeAdjustmentsID) ? null : IncomeAdjustLine._IncomeAdjustmentsID);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Date) ? null : IncomeAdjustLine._Date.dateFormat_to_db());
                values.Add(IncomeAdjustLine._StaffID);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._LedgerAcc) ? null : IncomeAdjustLine._LedgerAcc);
                values.Add(IncomeAdjustLine._LoadNumber);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._OtherNumber) ? null : IncomeAdjustLine._OtherNumber);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Amount) ? "0" : amountToBalance.ToString().moneyFormat_to_db());
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._DatePaid) ? null : IncomeAdjustLine._DatePaid.dateFormat_to_db());
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._AmountPaid) ? "0" : IncomeAdjustLine._AmountPaid.moneyFormat_to_db());
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._submittedBy) ? "" : IncomeAdjustLine._submittedBy);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._submittedTime) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : IncomeAdjustLine._submittedTime);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._IPsubmitted) ? "" : IncomeAdjustLine._IPsubmitted);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._MC_Number) ? frmELNEBEX._MC : IncomeAdjustLine._MC_Number);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Staff_Dept) ? "" : IncomeAdjustLine._Staff_Dept);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._SettleAddress) ? null : IncomeAdjustLine._SettleAddress);
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._elnebex_Notes) ? null : IncomeAdjustLine._elnebex_Notes); //use this field to indicate the driver to driver income adjustment
                values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._ChartOfAccNumber) ? null : IncomeAdjustLine._ChartOfAccNumber);

                // The branch depends on _selectInsertUpdate of the adjustment object. An update
                // changes only ledger, notes, amount and chart number and keeps date, driver and
                // paid fields.
                if (IncomeAdjustLine._selectInsertUpdate.ToLower() == "update")
                {
                    sql = "UPDATE tblIncomeAdjustments SET LedgerAcc = @LedgerAcc,OtherNumber = @OtherNumber,Amount = @Amount,ChartOfAccNumber = @ChartOfAccNumber WHERE IncomeAdjustmentsID = @IncomeAdjustmentsID";
                    parameters = "@IncomeAdjustmentsID,@LedgerAcc,@OtherNumber,@Amount,@ChartOfAccNumber".Split(',').ToList();
                    values = new List<object>();
                    values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._IncomeAdjustmentsID) ? null : IncomeAdjustLine._IncomeAdjustmentsID);
                    values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._LedgerAcc) ? null : IncomeAdjustLine._LedgerAcc);
                    values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._OtherNumber) ? null : IncomeAdjustLine._OtherNumber);
                    values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Amount) ? "0" : amountToBalance.ToString().moneyFormat_to_db());
                    values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._ChartOfAccNumber) ? null : IncomeAdjustLine._ChartOfAccNumber);

                    updateData.update_with_Parameters(sql, parameters, values);
                }
                else if (IncomeAdjustLine._selectInsertUpdate.ToLower() == "insert")
                {
                    // A driver-to-driver insert writes two rows. The first, already built above,
                    // charges the From driver with the negative amount. The second pays the To
                    // driver the same amount as a positive value.
                    if (!string.IsNullOrWhiteSpace(IncomeAdjustLine._StaffID_2))
                    {

                        // Driver 2 is checked again against the current driver table before either
                        // row is written.
                        if (dtDriv.Select("DriverNumber = '" + IncomeAdjustLine._StaffID_2 + "' AND DriverNumber IS NOT NULL").Count() > 0)
                        {
                            updateData.update_with_Parameters(sql, parameters, values);

                            if (isDriverToDriver)
                            {
                                if (amountToBalance < 0)
                                {
                                    amountToBalance *= -1;
                                }
                            }

                            // The second row points back to the first driver with "From Driver# "
                            // and _StaffID, and carries _StaffID_2 in the StaffID position.
                            IncomeAdjustLine._elnebex_Notes = "From Driver# " + IncomeAdjustLine._StaffID;
                            //Updating the 2nd instance of the driver to driver amount
                            values = new List<object>();
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._IncomeAdjustmentsID) ? null : IncomeAdjustLine._IncomeAdjustmentsID);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Date) ? null : IncomeAdjustLine._Date.dateFormat_to_db());
                            values.Add(IncomeAdjustLine._StaffID_2);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._LedgerAcc) ? null : IncomeAdjustLine._LedgerAcc);
                            values.Add(IncomeAdjustLine._LoadNumber);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._OtherNumber) ? null : IncomeAdjustLine._OtherNumber);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Amount) ? "0" : amountToBalance.ToString().moneyFormat_to_db());
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._DatePaid) ? null : IncomeAdjustLine._DatePaid.dateFormat_to_db());
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._AmountPaid) ? "0" : IncomeAdjustLine._AmountPaid.moneyFormat_to_db());
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._submittedBy) ? "" : IncomeAdjustLine._submittedBy);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._submittedTime) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : IncomeAdjustLine._submittedTime);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._IPsubmitted) ? "" : IncomeAdjustLine._IPsubmitted);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._MC_Number) ? frmELNEBEX._MC : IncomeAdjustLine._MC_Number);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._Staff_Dept) ? "" : IncomeAdjustLine._Staff_Dept);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._SettleAddress) ? null : IncomeAdjustLine._SettleAddress);
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._elnebex_Notes) ? null : IncomeAdjustLine._elnebex_Notes); //use this field to indicate the driver to driver income adjustment
                            values.Add(string.IsNullOrWhiteSpace(IncomeAdjustLine._ChartOfAccNumber) ? null : IncomeAdjustLine._ChartOfAccNumber);

                            updateData.update_with_Parameters(sql, parameters, values);
                        }
                        else
                        {
                            showAlert.msg_Info("Please make sure that you have completed all the relevant information before you proceed\n\n Driver 2 is not valid", "MISSING REQUIRED INFORMATION");
                            return;
                        }
                    }
                    else
                    {
                        // Single-driver inserts write one row with the amount as entered, not
                        // negated.
                        updateData.update_with_Parameters(sql, parameters, values);
                    }

                }

                // Setting loadNumberKeeper makes getStartedHere reload this load, so the saved row
                // shows in the grid.
                frmELNEBEX.loadNumberKeeper = IncomeAdjustLine._LoadNumber; // cosmetic change for user to see the changes that they made
                getStartedHere(); //reloading the form because the new adjustment was saved and therefore will not be seen on the screen unless reload
                // Switches to edit mode after the reload; the reload itself may have turned new
                // mode on through the load box's TextChanged.
                cbxAdjustmentsNewAdjustment.Checked = false;//lock in the save

            }
            catch (Exception)
            {
                showAlert.msg_Info("Please make sure that you have completed all the relevant information before you proceed\n\n If this is a new Adjustment, please make sure to click the 'New Adjustment' box", "MISSING REQUIRED INFORMATION");
            }

        }
        /// <summary>
        /// Despite its name, this button's caption is "Save Changes". It uses the same gate and the
        /// same save as the new-adjustment button.
        /// </summary>
        private void btnAdjustmentsEnterDelete_Click(object sender, EventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(lblAdjustmentsID.Text) || cbxAdjustmentsNewAdjustment.Checked)
            {
                saveUpdateAdjustments();
            }
            else
            {
                showAlert.msg_Info("No valid data or adjustment transaction was found.\n Adjustment was not processed...", "INVALID TRANSACTION");
            }
        }

        /// <summary>
        /// Swaps between new-entry and edit layouts. While frmLogin.loginInterval has text it does
        /// nothing. Turning new mode on clears the entry fields but keeps load number, ledger, date
        /// and driver choices.
        /// </summary>
        private void cbxAdjustmentsNewAdjustment_CheckedChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(frmLogin.loginInterval))
            {
                return;
            }

            // Both buttons go to the same spot under the grid and only one is visible, so they
            // share this location and width.
            Point onlyOneButtonLocation = new Point((dgvAdjustmentsItems.Left + dgvAdjustmentsItems.Width) - btnAdjustmentsEnterSave.Width, (dgvAdjustmentsItems.Top + dgvAdjustmentsItems.Height + 5));
            btnAdjustmentsEnterDelete.Width = btnAdjustmentsEnterSave.Width;

            if (cbxAdjustmentsNewAdjustment.Checked)
            {

                lblAdjustmentsNewAdjustmentLabel.Visible = true;
                panel2.BackColor = panel3.BackColor = panel1.BackColor = Color.SteelBlue;

                //The below controls will be cleared and set up for a new entry
                lblAdjustmentsID.Text = txtAdjustmentsAmount.Text = txtAdjustmentsDescription.Text = txtAdjustmentsDateSubmitted.Text = lblAdjustmentsFromWhoToWho.Text = txtAdjustmentsAmountPaid.Text = lblAdjustmentsDatePaid.Text = txtAdjustmentsStaffIDFromEntry.Text = lblAdjustmentsEnteredBy.Text = "";

                btnAdjustmentsEnterSave.Visible = true;
                btnAdjustmentsEnterDelete.Visible = false;

                btnAdjustmentsEnterSave.Location = onlyOneButtonLocation;

                // A new entry has no submission time yet, so that field stays hidden until a saved
                // row is clicked.
                label23.Visible = txtAdjustmentsDateSubmitted.Visible = false;
            }
            else
            {
                lblAdjustmentsNewAdjustmentLabel.Visible = false;
                panel2.BackColor = panel3.BackColor = panel1.BackColor = masterBackColor;
                btnAdjustmentsEnterSave.Visible = false;
                btnAdjustmentsEnterDelete.Visible = true;

                btnAdjustmentsEnterDelete.Location = onlyOneButtonLocation;
            }

            // The notice follows the delete button's top. Both buttons use the same location, so
            // it lines up in either mode.
            lblReadyToSaveNotice.Top = btnAdjustmentsEnterDelete.Top;
        }

        /// <summary>
        /// Hands closeValue to frmELNEBEX.adjust_handle when the form closes.
        /// </summary>
        private void frmAdjustments_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmELNEBEX.adjust_handle = closeValue;
        }
    }
}
