/*
 * Prepares the settlements form. On load it hides the driver, dispatcher and owner settlement
 * sections, applies colours, and covers the form with a notice panel. A background worker then
 * fills in missing last-stop values on loads for the current MC and reloads cached tables, after
 * which the three person combo boxes are bound on the UI thread. Load waits for each worker by
 * pumping Application.DoEvents, so the method returns only after the work is done. Helpers check
 * or uncheck list-view items while the form field dontRunCheckedEventProcess suppresses
 * checked-event work, then clear it so one final change is processed; others rebuild a notes grid
 * for display, draw tab headers and place a container window.
 */
using SyneRex.BusinessLogic;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.validate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.Notes;

namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        /// <summary>
        /// Shows or hides one settlement type's controls with a single chained assignment to YesNo.
        /// The type match ignores case. An unmatched type changes no visibility, but it still
        /// reapplies the tab backgrounds and the card grid's text colour.
        /// </summary>
        private void showOrHideSettlementControls(bool YesNo, string dept_settled)
        {
            // ToLower is called on dept_settled, so a null type throws here before any control
            // changes.
            if (dept_settled.ToLower() == "driver")
            {
                groupBoxDriverSettleLoads.Visible = dgvSettlementSummary.Visible = groupBoxDriverSettleExpenses.Visible = groupBoxDriverSettleStatements.Visible =
                    groupBox20.Visible = groupBox19.Visible = btnSettleViewAllLoadsAllExpenses.Visible = groupBox4.Visible = label9.Visible =  btnGetDriver.Visible =
                    btnDriverSettleDelete.Visible = label311.Visible = label312.Visible = dtpSettlementStartDate1.Visible = dtpSettlementEndDate1.Visible =
                    btnSettleTransferExpensesToOwner.Visible = btnViewDepositBalance.Visible = YesNo;
            }
            else if (dept_settled.ToLower() == "dispatcher")
            {
                groupBoxDispatcherSettleLoads.Visible = groupBoxDispatcherSettleStatements.Visible = groupBoxDispatcherSettleExpenses.Visible = groupBox2.Visible = groupBox1.Visible =
                    label28.Visible = label29.Visible = btnGetDispatcher.Visible = YesNo;
            }
            else if (dept_settled.ToLower() == "owner")
            {
                groupBoxOwnerSettleLoads.Visible = groupBoxOwnerSettleStatements.Visible = groupBoxOwnerSettleExpenses.Visible = groupBox5.Visible = groupBox3.Visible = label33.Visible = label32.Visible = label32.Visible = btnGetOwner.Visible = YesNo;
            }

            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                tabPage.BackColor = frmELNEBEX.lightLightGray;
            }
            dgvDriverAssignedCards.DefaultCellStyle.ForeColor = frmELNEBEX.lightNavy2;

        }
        /// <summary>
        /// Owner-draw handler for the tab headers. It fills each header with navy and draws the
        /// caption 1 pixel right, moved 2 pixels up when selected and 1 pixel down otherwise. For
        /// example, bounds at y=20 put the selected caption at y=18 and the others at y=21.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tabPage = tabControl1.TabPages[e.Index];
            Color color = frmELNEBEX.lightNavy2;

            e.Graphics.FillRectangle(new SolidBrush(color), e.Bounds);

            Rectangle paddedBounds = e.Bounds;
            int yOffset = (e.State == DrawItemState.Selected) ? -2 : 1;
            paddedBounds.Offset(1, yOffset);

            TextRenderer.DrawText(e.Graphics, tabPage.Text, new Font("Segoe UI Semibold", 9.0f, System.Drawing.FontStyle.Regular), paddedBounds, frmELNEBEX.lightLightGrayText);
        }
        /// <summary>
        /// Load handler. It styles the form, shows the notice panel, loads data on a worker, binds
        /// the combos, picks the starting tab and fills the From-address combos. The empty catch
        /// means any failure skips straight to the finally block, which always hides the sections
        /// and runs the second load.
        /// </summary>
        private void frmSettlements_Load(object sender, EventArgs e)
        {
            showOrHideSettlementControls(false, "Driver");
            showOrHideSettlementControls(false, "Dispatcher");
            showOrHideSettlementControls(false, "Owner");
            List<Control> conList; List<Button> butList; List<Label> labelHideList;
            // Section containers and their summary labels get light text on navy; the exclude-fees
            // checkbox is styled black on yellow afterwards so it stands out.
            conList = new List<Control>() { groupBoxDriverSettleLoads,groupBoxDriverSettleExpenses,groupBoxDriverSettleStatements,groupBox20,groupBox19,groupBox4,lblDriverSettleDeductions,lblDriverSettleRefunds,lblDriverSettleGrossLoads,lblDriverSettleNetToDriver,
                groupBoxOwnerSettleLoads,groupBoxOwnerSettleStatements,groupBoxOwnerSettleExpenses,groupBox5,
                groupBox3,label37,label38,label36,label35,groupBoxDispatcherSettleLoads,groupBoxDispatcherSettleStatements,groupBoxDispatcherSettleExpenses,
                groupBox2,groupBox1,label26,label27,label25,label24};
            foreach (var item in conList) { item.ForeColor = frmELNEBEX.lightLightGrayText; item.BackColor = frmELNEBEX.lightNavy2; }
            checkBoxExcludeTransactionFees.ForeColor = Color.Black;
            checkBoxExcludeTransactionFees.BackColor = Color.Yellow;
            // Action buttons get navy background and light text through
            // format.controlBackColorAndForeColor.
            butList = new List<Button>() { btnSettlePreviewNoEmail, btnSettlePreview, btnSettleFinalize, btnSettleDriverAddEditDeleteExpenses,btnSettleNotes,
                btnDriverSettleDelete,btnAssignCard,btnRemoveCard,btnSettleViewAllLoadsAllExpenses,btnGetDriver,btnViewDepositBalance, btnDispatcherSettleDelete,btnOwnerSettleDelete,
                btnSettleTransferExpensesToOwner,btnGetDispatcher,btnGetOwner,btnSettleDispatcherPreviewNoEmail,btnSettleDispatcherPreview,btnSettleDispatcherFinalize,
                btnSettleDispatcherAddEditDeleteExpenses,btnSettleOwnerPreviewNoEmail,btnSettleOwnerPreview,btnSettleOwnerFinalize,btnSettleOwnerAddEditDeleteExpenses,
                btnOwnerSettleDelete,btnSettleNotesDispatcher,btnSettleNotesOwner,btnAddNewExpense,btnDriverSettlementFinalize,btnDriverSettlementView,btnGetSettlement,btnEditDriverPercentage,
                btnCalculateLoanPayments,btnViewDepositBalance2,btnDriverSettleDelete2,btnGetEditLoads,
                btnSettleTransferExpensesToOwner2};
            foreach (var item in butList) { format.controlBackColorAndForeColor(item, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText); }
            // These labels stay hidden; three of them have their text cleared again in the
            // worker's completion handler.
            labelHideList = new List<Label>() { lblOwnerSettleDelete,lblOwnerNumberSettle,label53,label50,lblDispatcherNumberSettle,
                lblDispatcherSettleDelete,lblTruckNumberSettle,lblDriverNumberSettle,lblDriverSettleDelete,lblTruckNumberSettle2,lblDriverNumberSettle2,lblDriverSettleDelete2};
            foreach (var item in labelHideList) { item.Visible = false;  }
            // butList is reused for the select-all, clear-all and similar list buttons, which get
            // light gray with black text instead.
            butList = new List<Button>() { btnDriverSettleLoadsSelectAll,btnDriverSettleLoadsClearAll,btnDriverSettleLoadsEditLoads,btnDriverSettleExpensesSelectAll,btnDriverSettleExpensesClearAll,
                btnSettlementViewPrior,button1,
                btnOwnerSettleLoadsSelectAll,btnOwnerSettleLoadsClearAll,button19,btnOwnerSettleExpensesSelectAll,btnOwnerSettleExpensesClearAll,
                btnDispatcherSettleLoadsSelectAll,btnDispatcherSettleLoadsClearAll,btnEditLoadsDispatcher,button8,btnDispatcherSettleExpensesSelectAll,
                btnDispatcherSettleExpensesClearAll};
            foreach (var item in butList) { format.controlBackColorAndForeColor(item, frmELNEBEX.lightLightGray, Color.Black); }
            try
            {
                protectFiles.mcGet("");
                this.Text = frmELNEBEX.MgtTrkVersion + "  -  Settlements";
                WindowState = FormWindowState.Maximized;
                // The notice panel is sized to the form after it is maximized, so it covers
                // everything, with its text box at half height. It stays in front until the
                // completion handler sends it back.
                panelSettlementNotice.Location = new Point(0, 0);
                panelSettlementNotice.Size = this.Size;
                txtSettlementNotice.Top = panelSettlementNotice.Height / 2;
                panelSettlementNotice.BackColor = frmELNEBEX.lightNavy2;
                txtSettlementNotice.BackColor = frmELNEBEX.lightLightGray;
                panelSettlementNotice.BringToFront();
                #region populateEmailFrom
                // Only the company address goes in, so each From combo ends up with that single
                // entry, selected further down.
                List<string> listOfEmails = new List<string> { thisCo.compEmail };
                BackgroundWorker worker = new BackgroundWorker();
                // DoWork runs on a pool thread, so it touches only data; its loads result is
                // stored in the dtAllLoads field for the later worker in finally.
                worker.DoWork += (pp, eeeee) =>
                {
                    // A null MC becomes an empty string. Backslashes and single quotes are doubled
                    // before the value is placed in the SQL text, e.g. O'Neil becomes O''Neil.
                    string mc = (frmELNEBEX._MC ?? "").Replace("\\", "\\\\").Replace("'", "''");
                    // The update runs only when some load for this MC lacks a last-stop date or
                    // time. COALESCE then takes the highest-numbered stop that is set: a load with
                    // stops 1 to 3 gets Stop3_Date and Stop3_Time.
                    if (getData.get_dt("SELECT LoadLastStopDate,LoadLastStopTime FROM tblLoads1 WHERE LoadThisco = '" + mc + "' AND (LoadLastStopDate IS NULL OR LoadLastStopTime IS NULL)").Rows.Count > 0) { updateData.updateQRY("UPDATE tblLoads1 SET LoadLastStopDate = COALESCE(Stop12_Date,Stop11_Date,Stop10_Date,Stop9_Date,Stop8_Date,Stop7_Date,Stop6_Date,Stop5_Date,Stop4_Date,Stop3_Date,Stop2_Date,Stop1_Date),LoadLastStopTime = COALESCE(Stop12_Time,Stop11_Time,Stop10_Time,Stop9_Time,Stop8_Time,Stop7_Time,Stop6_Time,Stop5_Time,Stop4_Time,Stop3_Time,Stop2_Time,Stop1_Time) WHERE LoadThisCo = '" + mc + "' AND (LoadLastStopDate IS NULL OR LoadLastStopTime IS NULL)"); }
                    getData.getTablesFromDB("Trucks");
                    getData.getTablesFromDB("Trailers");
                    getData.getTablesFromDB("Drivers");
                    // The Loads_All query text returned by getTablesFromDB is run through get_dt,
                    // and the rows are kept in dtAllLoads.
                    dtAllLoads = getData.get_dt(getData.getTablesFromDB("Loads_All", null, "Yes"));
                };
                // The completion handler runs on the UI thread, so it binds controls. Each combo
                // is rebound when it has no data source or its table has no row for the current
                // MC_Number.
                worker.RunWorkerCompleted += (pp, eeeee) =>
                {
                    // The cast requires the existing DataSource to be a DataTable.
                    if (cmbSettleDriver.DataSource == null || cmbSettleDriver.DataSource == null
                        || ((DataTable)cmbSettleDriver.DataSource).Select("MC_Number = '" + frmELNEBEX._MC + "'").Count() < 1)
                    {
                        DataTable dtDrivers = getData.getTableData("Drivers");
                        if (!dtDrivers.Columns.Contains("DriverDisplay"))
                        {
                            // DriverDisplay is an expression column, e.g. driver 12 with name Ann
                            // Lee shows as "12 - Ann Lee". It is added only when missing, so a
                            // table that already carries it doesn't throw on a duplicate column.
                            dtDrivers.Columns.Add("DriverDisplay", typeof(System.String), "DriverNumber + ' - ' + FullName");
                        }
                        cmbSettleDriver.DataSource = dtDrivers;
                        cmbSettleDriver.DisplayMember = "DriverDisplay";
                        // With DriverNumber as ValueMember, SelectedValue yields the driver number
                        // while the list shows the combined text.
                        cmbSettleDriver.ValueMember = "DriverNumber";
                    }
                    if (cmbSettleDispatcher.DataSource == null || cmbSettleDispatcher.DataSource == null ||
                        ((DataTable)cmbSettleDispatcher.DataSource).Select("MC_Number = '" + frmELNEBEX._MC + "'").Count() < 1)
                    {
                        // Dispatchers and owners are fetched here on the UI thread, whereas
                        // trucks, trailers and drivers were fetched in DoWork.
                        getData.getTablesFromDB("Dispatchers");
                        DataTable dtDispatchers = getData.getTableData("Dispatchers");
                        if (!dtDispatchers.Columns.Contains("DispatcherDisplay"))
                        {
                            dtDispatchers.Columns.Add("DispatcherDisplay", typeof(System.String), "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName");
                        }
                        cmbSettleDispatcher.DataSource = dtDispatchers;
                        cmbSettleDispatcher.DisplayMember = "DispatcherDisplay";
                        cmbSettleDispatcher.ValueMember = "sStaffNumber";
                    }
                    if (cmbSettleOwner.DataSource == null || cmbSettleOwner.DataSource == null ||
                        ((DataTable)cmbSettleOwner.DataSource).Select("MC_Number = '" + frmELNEBEX._MC + "'").Count() < 1)
                    {
                        getData.getTablesFromDB("Owners");
                        DataTable dtOwners = getData.getTableData("Owners");
                        if (!dtOwners.Columns.Contains("OwnerDisplay"))
                        {
                            dtOwners.Columns.Add("OwnerDisplay", typeof(System.String), "sStaffNumber + ' - ' + sFirstName + ' ' + sLastName");
                        }
                        cmbSettleOwner.DataSource = dtOwners;
                        cmbSettleOwner.DisplayMember = "OwnerDisplay";
                        cmbSettleOwner.ValueMember = "sStaffNumber";
                    }
                    lblDriverSettleOwnerNumberTruckNumber.Text = lblDriverSettleDelete.Text = lblDriverNumberSettle.Text = lblTruckNumberSettle.Text = "";
                    // Sending the notice panel back reveals the form only once the combos are
                    // bound and the labels and text boxes are blank.
                    panelSettlementNotice.SendToBack();
                    txtSettleOwner.Text = txtSettleDispatcher.Text = txtSettleDriver.Text = "";
                };
                worker.RunWorkerAsync();
                // Keeps pumping messages until the worker finishes, so its posted completion
                // handler runs before the tab and email setup below.
                while (worker.IsBusy) { Application.DoEvents(); }
                #endregion
                // The starting tab follows frmELNEBEX.WhichSettlement; any other value leaves the
                // current tab selected.
                if (frmELNEBEX.WhichSettlement == "Dispatcher") { tabControl1.SelectedTab = tabPageDispatcherSettlement; }
                else if (frmELNEBEX.WhichSettlement == "Owner") { tabControl1.SelectedTab = tabPageOwnerSettlement; }
                tabControl1.TabPages["tabPage4"].Visible = false;
                cmbSettleDriverEmailFrom.Items.Clear(); cmbSettleDispatcherEmailFrom.Items.Clear(); cmbSettleOwnerEmailFrom.Items.Clear();
                cmbSettleDriverEmailFrom.Items.AddRange(listOfEmails.ToArray());
                cmbSettleDispatcherEmailFrom.Items.AddRange(listOfEmails.ToArray());
                cmbSettleOwnerEmailFrom.Items.AddRange(listOfEmails.ToArray());
                // All three From combos show the first address in the list.
                if (listOfEmails.Count > 0) { cmbSettleDriverEmailFrom.Text = cmbSettleDispatcherEmailFrom.Text = cmbSettleOwnerEmailFrom.Text = listOfEmails[0]; }
            }
            catch
            {
            }
            finally
            {
                // Because this is in finally, the sections end hidden even after a swallowed
                // exception, no matter what the try block did.
                showOrHideSettlementControls(false, "Driver");
                showOrHideSettlementControls(false, "Dispatcher");
                showOrHideSettlementControls(false, "Owner");
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += (sss, eee) =>
                {
                    // The loads gathered by the first worker in dtAllLoads are handed to
                    // getTablesFromDB under the "Loads" name.
                    getData.getTablesFromDB("Loads", dtAllLoads);
                };
                worker.RunWorkerCompleted += (sss, eee) =>
                {
                };
                worker.RunWorkerAsync();
                while (worker.IsBusy) { Application.DoEvents(); }
            }
        }
        /// <summary>
        /// When a settlement tab is selected and its text box holds text containing "system." in
        /// any case, the tab's combo is reset to its first item and that item's display text is
        /// copied into the box. An empty combo leaves the box unchanged.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageDriverSettlement)
            {
                if (cmbSettleDriver.Items.Count > 0 && txtSettleDriver.Text.ToLower().Contains("system."))
                {
                    cmbSettleDriver.SelectedIndex = 0;
                    txtSettleDriver.Text = cmbSettleDriver.Text;
                }
            }
            else if (tabControl1.SelectedTab == tabPageDispatcherSettlement)
            {
                if (txtSettleDispatcher.Text.ToLower().Contains("system.") && cmbSettleDispatcher.Items.Count > 0)
                {
                    cmbSettleDispatcher.SelectedIndex = 0;
                    txtSettleDispatcher.Text = cmbSettleDispatcher.Text;
                }
            }
            else if (tabControl1.SelectedTab == tabPageOwnerSettlement)
            {
                if (txtSettleOwner.Text.ToLower().Contains("system.") && cmbSettleOwner.Items.Count > 0)
                {
                    cmbSettleOwner.SelectedIndex = 0;
                    txtSettleOwner.Text = cmbSettleOwner.Text;
                }
            }
        }
        /// <summary>
        /// Sets every item to one state while the flag suppresses event work. The last item is
        /// flipped to the opposite state, still suppressed, then the flag is cleared and it is set
        /// back, so exactly one checked change is processed. With five items and true: items 0 to 4
        /// are checked silently, item 4 is unchecked silently, then rechecked with the flag clear.
        /// </summary>
        private void listViewSelectAllOrClearAll(ListView _listView, bool checkedTrueOrFalse)
        {
            try
            {
                dontRunCheckedEventProcess = "Yes";
                for (int x = 0; x < _listView.Items.Count; x++) { _listView.Items[x].Checked = checkedTrueOrFalse; }
                bool bChecked;
                if (checkedTrueOrFalse == false) { bChecked = true; } else { bChecked = false; }
                // On an empty list the index is -1 and this throws; the catch swallows it and
                // finally clears the flag.
                _listView.Items[_listView.Items.Count - 1].Checked = bChecked;
                dontRunCheckedEventProcess = "";
                _listView.Items[_listView.Items.Count - 1].Checked = checkedTrueOrFalse;
            }
            catch
            {
            }
            finally
            {
                dontRunCheckedEventProcess = "";
            }
        }
        /// <summary>
        /// Copies the notes grid into a standalone DataTable. dateSubmitted is typed DateTime and
        /// every other column string, so sorting by date is chronological rather than textual. Rows
        /// without NoteText are dropped, the rest are sorted newest first, and the result goes to
        /// enterNotes.displayNotesStatic for this department and id.
        /// </summary>
        private void pullUpNotes(string id_number, string _dept, DataGridView dgvNotesSource)
        {
            DataTable dt = new DataTable();
            DataTable dtSorted = new DataTable();
            foreach (DataGridViewColumn col in dgvNotesSource.Columns)
            {
                if (col.Name != "dateSubmitted") { dt.Columns.Add(col.Name, typeof(string));}
                else if (col.Name == "NoteID") { dt.Columns.Add(col.Name, typeof(long)); }
                else { dt.Columns.Add(col.Name, typeof(DateTime)); }             
            }
            foreach (DataGridViewRow row in dgvNotesSource.Rows)
            {
                // Skips the grid's blank new-row placeholder, which holds no note.
                if (!row.IsNewRow)
                {
                    var cell_values = new List<object>();
                    foreach (DataGridViewColumn col in dgvNotesSource.Columns)
                    {
                        // Every value is added as a string; for dateSubmitted the DataTable
                        // converts that string to DateTime when the row is added.
                        cell_values.Add(row.Cells[col.Name].Value.ToString());
                    }
                    dt.Rows.Add(cell_values.ToArray());
                }
            }
            dtSorted = new DataView(dt, "NOT NoteText IS NULL", "dateSubmitted DESC", DataViewRowState.CurrentRows).ToTable();//only sorts ok when data is directly in datatable, not from datasource from antoher dgv
            enterNotes.displayNotesStatic(_dept, id_number, dtSorted, "", "");
        }
        /// <summary>
        /// Places the form found through frmELNEBEX.displayHandle at the top right of the stored
        /// form area, 30 pixels shorter than it. With formWidth 1600 and a 400-wide container, Left
        /// becomes 1200.
        /// </summary>
        private void displayFileContainerSize()
        {
            var ptr = frmELNEBEX.displayHandle;
            Form parentContainer = ptr == IntPtr.Zero ? null : Control.FromHandle(ptr) as Form;
            parentContainer.Height = frmELNEBEX.formHeight - 30;
            parentContainer.Left = frmELNEBEX.formWidth - parentContainer.Width;
            parentContainer.Top = 0;
        }
        /// <summary>
        /// Checks each income and expense item whose date lies in the pickers' inclusive range and
        /// unchecks the rest, all with event work suppressed. It then re-fires one checked change
        /// on the first match, income before expenses. The index parameters pick the sub-item
        /// holding the date; the default 0 is the item's own text. Dates are parsed from display
        /// text, so text that cannot be parsed throws, with no catch here.
        /// </summary>
        private void updateCheckedToMatchDates(ListView listViewForIncome, ListView listViewForExpenses, DateTimePicker dateTimeStart, DateTimePicker dateTimeEnd, int dateTimeIncomeSubItemIndex = 0, int dateTimeExpensesSubItemIndex = 0)
        {
            List<ListView> list = new List<ListView>();
            List<int> intList = new List<int>();
            int i = -1;
            DateTime dateTimePickerStartDate = DateTime.Parse(dateTimeStart.Text);
            DateTime dateTimePickerEndDate = DateTime.Parse(dateTimeEnd.Text);
            dontRunCheckedEventProcess = "Yes";
            foreach (ListViewItem li in listViewForIncome.Items)
            {
                i++;
                DateTime listViewItemDate = DateTime.Parse(li.SubItems[dateTimeIncomeSubItemIndex].Text);
                // Both ends are inclusive: with 1 Jan to 31 Jan, an item dated 31 Jan is checked.
                if (listViewItemDate >= dateTimePickerStartDate && listViewItemDate <= dateTimePickerEndDate)
                {
                    li.Checked = true;
                    // list and intList grow in step, recording each match's list view and index;
                    // only the first pair is used below.
                    list.Add(listViewForIncome); intList.Add(i);
                }
                else { li.Checked = false; }
            }
            i = -1;
            foreach (ListViewItem li in listViewForExpenses.Items)
            {
                i++;
                DateTime listViewItemDate = DateTime.Parse(li.SubItems[dateTimeExpensesSubItemIndex].Text);
                if (listViewItemDate >= dateTimePickerStartDate && listViewItemDate <= dateTimePickerEndDate)
                {
                    li.Checked = true;
                    list.Add(listViewForExpenses); intList.Add(i);
                }
                else { li.Checked = false; }
            }
            // The first match is unchecked silently, then rechecked after the flag clears, so the
            // checked handler does its work once. When nothing matched, no event work happens.
            if (list.Count > 0)
            {
                list[0].Items[intList[0]].Checked = false;
                dontRunCheckedEventProcess = "";
                list[0].Items[intList[0]].Checked = true;
            }
            // Clears the flag in the no-match case too, so later user clicks are processed
            // normally.
            dontRunCheckedEventProcess = "";
        }
    }
}
