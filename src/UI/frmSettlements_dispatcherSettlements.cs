/*
 * Drives the dispatcher settlement tab of the settlements form. A name typed in
 * txtSettleDispatcher is resolved to a staff number, getDispatcherSettleInfo loads that
 * dispatcher's data and pay percentage, and dispatcherSettlementLoadAndExpenseSelection copies the
 * load, expense and prior-statement grids into three list views with running totals. Only checked
 * rows in the load and expense lists feed createSettleDispatcherPdf, which builds a statement
 * through settleDispatcher and opens it in the document viewer in preview, email or finalize mode.
 * Check changes re-run setSettlementStartAndEndDate, and deleting a prior statement or finalizing
 * reloads everything through btnGetDispatcher_Click. Hidden zero-width columns carry IDs and file
 * names that later handlers read back by subitem index.
 */
using SyneRex;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.settlements;
using static SyneRex.BusinessLogic.settlements.settleDriver;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        #region dispatcher

        /// <summary>
        /// Rebuilds the three dispatcher list views from dgvDispatcherDocs, dgvDispatcherLoads and
        /// dgvDispatcherExps, then writes the summary labels. Each call clears items and columns
        /// first, so it can be re-run after a percentage change without duplicating rows. The
        /// percentage argument is only a fallback: a non-empty txtDispatcherSettlePercentage
        /// replaces it.
        /// </summary>
        private void dispatcherSettlementLoadAndExpenseSelection(double calcDispatchPercent = 0)
        {
            // Running totals over every non-new grid row, not just checked ones: total load value,
            // the dispatcher's share, expense deductions and expense payables.
            double dLWLoad = 0;
            double dLWGrossPay = 0;
            double dLWTotalDeductions = 0;
            double dLWTotalRefunds = 0;


            // The box wins over the argument whenever it has text. The value is used as a
            // multiplier on load totals and shown with the P2 format, so 0.1 displays as 10.00 %
            // and takes a tenth of each load.
            if (txtDispatcherSettlePercentage.Text != "")
            {
                calcDispatchPercent = double.Parse(format.percentFormat_to_db(txtDispatcherSettlePercentage.Text));
            }

            #region columns

            #region statements

            listViewDispatcherSettleStatements.Items.Clear();
            listViewDispatcherSettleStatements.Columns.Clear();
            listViewDispatcherSettleStatements.Columns.Add("Date", 100, HorizontalAlignment.Right);
            listViewDispatcherSettleStatements.Columns.Add("Statement", 100, HorizontalAlignment.Left);
            // Zero-width column holding the document file name;
            // listViewDispatcherSettleStatements_Click reads it back as SubItems[2].
            listViewDispatcherSettleStatements.Columns.Add("DocPath", 0, HorizontalAlignment.Left);
            listViewDispatcherSettleStatements.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDispatcherSettleStatements.FullRowSelect = true;
            listViewDispatcherSettleStatements.GridLines = true;
            listViewDispatcherSettleStatements.Scrollable = true;
            listViewDispatcherSettleStatements.AllowColumnReorder = false;
            listViewDispatcherSettleStatements.BackColor = Color.LightSkyBlue;
            listViewDispatcherSettleStatements.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
            groupBoxDispatcherSettleStatements.Width = 255;
            listViewDispatcherSettleStatements.Width = 240;
            groupBoxDispatcherSettleStatements.Height = 370;
            listViewDispatcherSettleStatements.Height = 310;
            groupBoxDispatcherSettleStatements.Text = "Prior Statements";

            #endregion statements

            #region expenses

            listViewDispatcherSettleExpenses.Items.Clear();
            listViewDispatcherSettleExpenses.Columns.Clear();
            listViewDispatcherSettleExpenses.Columns.Add("Date", 95, HorizontalAlignment.Right);
            listViewDispatcherSettleExpenses.Columns.Add("Expense", 220, HorizontalAlignment.Left);
            listViewDispatcherSettleExpenses.Columns.Add("Amount", 95, HorizontalAlignment.Right);
            listViewDispatcherSettleExpenses.Columns.Add("Claims", 95, HorizontalAlignment.Right);
            // Hidden EntryID column at index 4, copied into the statement's expense rows by
            // createSettleDispatcherPdf.
            listViewDispatcherSettleExpenses.Columns.Add("EntryID", 0, HorizontalAlignment.Right);
            listViewDispatcherSettleExpenses.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDispatcherSettleExpenses.FullRowSelect = true;
            listViewDispatcherSettleExpenses.GridLines = true;
            listViewDispatcherSettleExpenses.Scrollable = true;
            listViewDispatcherSettleExpenses.AllowColumnReorder = false;
            listViewDispatcherSettleExpenses.BackColor = Color.Silver;
            listViewDispatcherSettleExpenses.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
            groupBoxDispatcherSettleExpenses.Width = 1110;
            listViewDispatcherSettleExpenses.Width = 1100;

            #endregion expenses

            #region loads

            listViewDispatcherSettleLoads.Items.Clear();
            listViewDispatcherSettleLoads.Columns.Clear();
            // This column order fixes the SubItems indices 0 to 11 that createSettleDispatcherPdf
            // and btnGetDispatcher_Click read back, so adding or moving a column means updating
            // those reads too.
            listViewDispatcherSettleLoads.Columns.Add("Date", 95, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Load Number", 115, HorizontalAlignment.Left);
            listViewDispatcherSettleLoads.Columns.Add("Broker Name", 330, HorizontalAlignment.Left);
            listViewDispatcherSettleLoads.Columns.Add("Pick Up", 230, HorizontalAlignment.Left);
            listViewDispatcherSettleLoads.Columns.Add("Delivery", 230, HorizontalAlignment.Left);
            listViewDispatcherSettleLoads.Columns.Add("Load Amount", 90, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Load Detention", 100, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Load TONU", 78, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Load Total", 78, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Dispatch %", 78, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("Net To Dispatcher", 110, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.Columns.Add("LoadID", 0, HorizontalAlignment.Right);
            listViewDispatcherSettleLoads.BackColor = Color.LightSkyBlue;
            listViewDispatcherSettleLoads.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
            listViewDispatcherSettleLoads.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDispatcherSettleLoads.FullRowSelect = true;
            listViewDispatcherSettleLoads.GridLines = true;
            listViewDispatcherSettleLoads.Scrollable = true;
            listViewDispatcherSettleLoads.AllowColumnReorder = false;
            groupBoxDispatcherSettleLoads.Width = 1590;
            listViewDispatcherSettleLoads.Width = 1580;

            #endregion loads

            #endregion columns

            // Places the statements box 3 pixels to the right of the loads box and matches its top
            // and height, overriding the 370 height set above.
            groupBoxDispatcherSettleStatements.Left = groupBoxDispatcherSettleLoads.Left + groupBoxDispatcherSettleLoads.Width + 3;
            groupBoxDispatcherSettleStatements.Top = groupBoxDispatcherSettleLoads.Top;
            groupBoxDispatcherSettleStatements.Height = groupBoxDispatcherSettleLoads.Height;

            int thisCount = 1;

            #region get statements

            // Every non-new saved document row becomes a prior-statement entry. Doc_Date must
            // parse as a date for the year check below.
            foreach (DataGridViewRow row in dgvDispatcherDocs.Rows)
            {
                if (!row.IsNewRow)
                {
                    ListViewItem lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["Doc_Date"].Value.ToString()));
                    lvi.SubItems.Add(row.Cells["Doc_Title"].Value.ToString()); ;
                    lvi.SubItems.Add(row.Cells["Doc_Name"].Value.ToString());
                    listViewDispatcherSettleStatements.Items.Add(lvi);

                    // thisCount starts at 1 and rises once per statement dated in the current
                    // calendar year, so two such statements give 3.
                    if (DateTime.Parse(row.Cells["Doc_Date"].Value.ToString()).Year == DateTime.Now.Year)
                    {
                        thisCount++;
                    }
                }
            }

            #endregion get statements

            #region get loads

            foreach (DataGridViewRow row in dgvDispatcherLoads.Rows)
            {
                double LoadAmount;
                double LoadDetention;
                double LoadTONU;

                if (!row.IsNewRow)
                {
                    double calcLoadDP = 0;

                    ListViewItem lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["LoadDate"].Value.ToString()));
                    lvi.SubItems.Add(row.Cells["LoadNumber"].Value.ToString());
                    lvi.SubItems.Add(row.Cells["LoadBroker"].Value.ToString());

                    // The pick-up column always shows Stop1, with '*,' and ', USA' removed and the
                    // result trimmed.
                    lvi.SubItems.Add(row.Cells["Stop1"].Value.ToString().Replace("*,", "").Replace(", USA", "").Trim());
                    string stopData = row.Cells["Stop1"].Value.ToString();
                    // Scans Stop1 to Stop12 and keeps the last non-blank one as the delivery stop.
                    // With Stop1 'A', Stop2 'B' and the rest blank, delivery is 'B'; a single-stop
                    // load shows the same place in both columns. All twelve Stop cells must exist
                    // in the grid.
                    for (int i = 1; i < 13; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(row.Cells[string.Format("Stop{0}", i)].Value.ToString()))
                        {
                            stopData = row.Cells[string.Format("Stop{0}", i)].Value.ToString();
                        }
                    }
                    // TryParse leaves a value at 0 when its cell is blank or not numeric, so such
                    // a load is still listed, with zero amounts, and the fill does not stop.
                    double.TryParse(row.Cells["LoadAmount"].Value.ToString(), out LoadAmount);
                    double.TryParse(row.Cells["LoadDetention"].Value.ToString(), out LoadDetention);
                    double.TryParse(row.Cells["LoadTONU"].Value.ToString(), out LoadTONU);
                    double.TryParse(row.Cells["LoadDispatchFee"].Value.ToString(), out calcLoadDP);

                    // A per-load LoadDispatchFee above zero overrides the dispatcher percentage
                    // for that load only. A value of 0 or an unparsable cell falls back to the
                    // dispatcher percentage.
                    double loadDispatchPercent = calcLoadDP > 0 ? calcLoadDP : calcDispatchPercent;

                    lvi.SubItems.Add(stopData.Replace("*,", "").Replace(", USA", "").Trim());
                    lvi.SubItems.Add(LoadAmount.ToString("$ #,##0.00"));
                    lvi.SubItems.Add(LoadDetention.ToString("$ #,##0.00"));
                    lvi.SubItems.Add(LoadTONU.ToString("$ #,##0.00"));
                    lvi.SubItems.Add((LoadAmount + LoadDetention + LoadTONU).ToString("$ #,##0.00"));
                    lvi.SubItems.Add(loadDispatchPercent.ToString("P2"));
                    // Net to dispatcher is the load total times the percentage. For example,
                    // amount 1000, detention 100 and TONU 0 at 0.1 give a total of 1100 and $
                    // 110.00.
                    lvi.SubItems.Add(((LoadAmount + LoadDetention + LoadTONU) * loadDispatchPercent).ToString("$ #,##0.00"));
                    lvi.SubItems.Add(row.Cells["LoadID"].Value.ToString());

                    listViewDispatcherSettleLoads.Items.Add(lvi);

                    dLWLoad += LoadAmount + LoadDetention + LoadTONU;
                    dLWGrossPay += (LoadAmount + LoadDetention + LoadTONU) * loadDispatchPercent;
                }
            }

            #endregion get loads

            #region get expenses

            // Deduction is subtracted from and Payable added to the net settlement below. Both are
            // summed and shown in the Amount and Claims columns.
            foreach (DataGridViewRow row in dgvDispatcherExps.Rows)
            {
                if (!row.IsNewRow)
                {
                    double dDSExpenseDeducted;
                    double dDSExpensePayable;
                    double.TryParse(row.Cells["Deduction"].Value.ToString(), out dDSExpenseDeducted);
                    double.TryParse(row.Cells["Payable"].Value.ToString(), out dDSExpensePayable);

                    ListViewItem lvi = new ListViewItem(format.dateFormat_to_display(row.Cells["Date"].Value.ToString()));
                    lvi.SubItems.Add(row.Cells["LedgerAcc"].Value.ToString());
                    lvi.SubItems.Add(dDSExpenseDeducted.ToString("$ #,##0.00"));
                    lvi.SubItems.Add(dDSExpensePayable.ToString("$ #,##0.00"));
                    // DispatcherAndOwnerSettleID goes into the hidden EntryID column.
                    lvi.SubItems.Add(row.Cells["DispatcherAndOwnerSettleID"].Value.ToString());
                    listViewDispatcherSettleExpenses.Items.Add(lvi);
                    dLWTotalDeductions += dDSExpenseDeducted;
                    dLWTotalRefunds += dDSExpensePayable;
                }
            }

            #endregion get expenses

            // These totals cover all listed rows regardless of check state, unlike the statement,
            // which takes only checked rows.
            label26.Text = "Gross Loads: " + dLWLoad.ToString("$ #,##0.00");
            label27.Text = "Net To Dispatcher: " + dLWGrossPay.ToString("$ #,##0.00");
            label25.Text = "Deductions: " + dLWTotalDeductions.ToString("$ #,##0.00");
            label24.Text = "Refunds: " + dLWTotalRefunds.ToString("$ #,##0.00");
            // Net settlement is the share minus deductions plus refunds. For example, a 110 share
            // with 20 deducted and 5 payable gives $ 95.00.
            label29.Text = "Net Settlement: " + (dLWGrossPay - dLWTotalDeductions + dLWTotalRefunds).ToString("$ #,##0.00");
        }

        /// <summary>
        /// Builds a settlement statement for one dispatcher from the checked load and expense rows
        /// and opens it in the document viewer. previewEmailFinalize is passed through as the
        /// statement mode ('Preview', 'Email' or 'Finalized' from the buttons below), and emailFrom
        /// is filled only by the emailing buttons. The method returns without output when the staff
        /// number is not in the Dispatchers table.
        /// </summary>
        private void createSettleDispatcherPdf(string dispatcherNumber, string previewEmailFinalize, string emailFrom = "")
        {
            // Single quotes are doubled so a number containing an apostrophe still forms a valid
            // DataTable filter; a null number is matched as an empty string.
            DataRow[] getDispatcher = ((DataSet)dispatchersBindingSource.DataSource).Tables["Dispatchers"].Select("sStaffNumber = '" + (dispatcherNumber ?? "").Replace("'", "''") + "'");
            if (getDispatcher.Count() < 1) { return; }

            // Statement dates come from the two date pickers, which the ItemChecked handlers pass
            // to setSettlementStartAndEndDate.
            string outMySqlEndDate = format.dateFormat_to_db(dtpDispatcherSettleEndDate.Text);
            string outMySqlStartDate = format.dateFormat_to_db(dtpDispatcherSettleStartDate.Text);

            companyAndStatementInfo coAndStateVal = new companyAndStatementInfo();

            string companyLogoH = "";
            try
            {
                // Picks the logo file in the 1018 folder whose name sorts last in descending
                // string order. If there is no match or no folder, the exception is swallowed and
                // the logo path stays empty.
                companyLogoH = Directory.GetFiles(frmELNEBEX.doc_Destination + "\\1018\\", "*ManageTrucksRightClient*").OrderByDescending(dList => dList).ToArray()[0];
            }
            catch
            {
            }
            string approvedStampH = frmELNEBEX.doc_Destination + "\\1029\\ApprovedStamp.jpg";
            string reviewStampH = frmELNEBEX.doc_Destination + "\\1029\\ReviewStamp.jpg";

            string staStartDate = outMySqlStartDate;
            string staEndDate = outMySqlEndDate;
            string staNumber = "";
            string staPEFType = previewEmailFinalize;

            DataTable dt1 = new DataTable();
            // A one-row table stages the header values before they are copied into coAndStateVal.
            // The row supplies values for the first seven columns only; the two address columns
            // are not filled here.
            string[] columnNames = "CoLogo,ApprovedStamp,ReviewStamp,StatementStartDate,StatementEndDate,StatementNumber,PreviewOrEmailOrFinalize,StatementAddress,StatementTempAddress".Split(',').ToList().ToArray();
            foreach (string columnName in columnNames)
            {
                dt1.Columns.Add(columnName, typeof(string));
            }

            dt1.Rows.Add(new object[] { companyLogoH, approvedStampH, reviewStampH, staStartDate, staEndDate, staNumber, staPEFType });

            coAndStateVal.companyName = thisCo.compThisName;
            coAndStateVal.companyAddress = thisCo.compAddress;
            coAndStateVal.companyZip = thisCo.compZip;
            coAndStateVal.companyCity = thisCo.compCity;
            coAndStateVal.companyState = thisCo.compState;
            coAndStateVal.companyEmail = thisCo.compEmail;
            coAndStateVal.companyPhone = thisCo.compPhone;
            coAndStateVal.companyLogo = dt1.Rows[0]["CoLogo"].ToString();
            coAndStateVal.approvedStamp = dt1.Rows[0]["ApprovedStamp"].ToString();
            coAndStateVal.reviewStamp = dt1.Rows[0]["ReviewStamp"].ToString();
            coAndStateVal.statementStartDate = dt1.Rows[0]["StatementStartDate"].ToString();
            coAndStateVal.statementEndDate = dt1.Rows[0]["StatementEndDate"].ToString();
            // The statement number is always blank at this point, because staNumber is set to an
            // empty string above.
            coAndStateVal.statementNumber = dt1.Rows[0]["StatementNumber"].ToString();
            coAndStateVal.statePreviewOrEmailOrFinalize = dt1.Rows[0]["PreviewOrEmailOrFinalize"].ToString();

            DataRow dr = getDispatcher[0];

            // Dispatcher details come from the matched Dispatchers row, and year-to-date is passed
            // as the fixed string '0'.
            settleDispatcher.dispatcherInfo dispatchData = new settleDispatcher.dispatcherInfo
            {
                dispCurrentYTD = "0",
                dispEmail = dr["sEmailAddress"].ToString(),
                dispEmailFrom = emailFrom,
                dispFirstName = dr["sFirstName"].ToString(),
                dispLastName = dr["sLastName"].ToString(),
                dispNumber = dispatcherNumber,
                dispFullAddress = dr["sAddressSingleLine"].ToString()
            };

            List<settleDispatcher.dispatcherSettleLoads> dispLoadData = new List<settleDispatcher.dispatcherSettleLoads>();
            // Only checked load rows go on the statement. Each is copied by subitem position as
            // its displayed, already formatted text.
            foreach (ListViewItem lvi in listViewDispatcherSettleLoads.CheckedItems)
            {
                dispLoadData.Add(new settleDispatcher.dispatcherSettleLoads()
                {
                    Date = lvi.SubItems[0].Text,
                    Load_Number = lvi.SubItems[1].Text,
                    Broker_Name = lvi.SubItems[2].Text,
                    Pick_Up = lvi.SubItems[3].Text,
                    Delivery = lvi.SubItems[4].Text,
                    Load_Amount = lvi.SubItems[5].Text,
                    Load_Detention = lvi.SubItems[6].Text,
                    Load_TONU = lvi.SubItems[7].Text,
                    Load_Total = lvi.SubItems[8].Text,
                    Dispatch_Percent = lvi.SubItems[9].Text,
                    Net_To_Dispatcher = lvi.SubItems[10].Text,
                    LoadID = lvi.SubItems[11].Text
                });
            }

            List<settleDispatcher.dispatcherSettleExpenses> dispExpData = new List<settleDispatcher.dispatcherSettleExpenses>();
            // Checked expense rows are copied the same way, keeping the hidden EntryID.
            foreach (ListViewItem lvi in listViewDispatcherSettleExpenses.CheckedItems)
            {
                dispExpData.Add(new settleDispatcher.dispatcherSettleExpenses()
                {
                    Date = lvi.SubItems[0].Text,
                    Expense = lvi.SubItems[1].Text,
                    Amount = lvi.SubItems[2].Text,
                    Claims = lvi.SubItems[3].Text,
                    EntryID = lvi.SubItems[4].Text
                });
            }
            // The settleDispatcher constructor receives everything gathered above. Its
            // statementAddress is the file the viewer opens, filed under department 1015 with the
            // delete and selection controls hidden.
            var holdMyPdfTime = new settleDispatcher(coAndStateVal, dispatchData, dispLoadData, dispExpData);
            ManageDocuments.docViewerNewDoc(new ManageDocuments.documentDisplaySetup()
            {
                file_path = holdMyPdfTime.statementAddress, id_number = dispatchData.dispNumber, deptName = "Dispatcher",
                docDestination = frmELNEBEX.doc_Destination, MC_Number = frmELNEBEX._MC, docTitle = "Dispatcher Settlement",
                showDeleteButton = "No", showDocSelectionControls = "No", deptNumber = "1015"
        });
            displayFileContainerSize();
        }

        /// <summary>
        /// All three statement buttons read cmbSettleDispatcher.SelectedValue directly, so a
        /// dispatcher must be selected before they are pressed.
        /// </summary>
        private void btnSettleDispatcherPreviewNoEmail_Click(object sender, EventArgs e)
        {
            string cmbsdVal = cmbSettleDispatcher.SelectedValue.ToString();
            createSettleDispatcherPdf(cmbsdVal, "Preview");
        }

        /// <summary>
        /// This preview button sends the 'Email' mode together with the chosen sender address.
        /// </summary>
        private void btnSettleDispatcherPreview_Click(object sender, EventArgs e)
        {
            string cmbsdVal = cmbSettleDispatcher.SelectedValue.ToString();
            string emailFromSend = cmbSettleDispatcherEmailFrom.Text;
            createSettleDispatcherPdf(cmbsdVal, "Email", emailFromSend);
        }

        /// <summary>
        /// After finalizing, the name field's leave logic and the Get button are replayed to reload
        /// the dispatcher's lists and prior statements.
        /// </summary>
        private void btnSettleDispatcherFinalize_Click(object sender, EventArgs e)
        {
            string cmbsdVal = cmbSettleDispatcher.SelectedValue.ToString();
            string emailFromSend = cmbSettleDispatcherEmailFrom.Text;
            createSettleDispatcherPdf(cmbsdVal, "Finalized", emailFromSend);
            txtSettleDispatcher_Leave(txtSettleDispatcher, null);
            btnGetDispatcher_Click(btnGetDispatcher, null);
        }

        /// <summary>
        /// Each keystroke refreshes the name suggestions and hides the settlement controls and the
        /// not-factored panel until the Get button loads a dispatcher again.
        /// </summary>
        private void txtSettleDispatcher_TextChanged(object sender, EventArgs e)
        {
            Searches.getNameChoices(txtSettleDispatcher.Text, (DataGridView)dgvNameSearchDispatcher,
                (DataTable)cmbSettleDispatcher.DataSource, (TextBox)txtSettleDispatcher, "DispatcherDisplay");
            showOrHideSettlementControls(false, "Dispatcher");
            panelLoadsNotFactored.Visible = false;
        }

        /// <summary>
        /// Commits the chosen suggestion into the text box. The Get button is then shown only when
        /// the box text is not blank and the first suggestion's display text contains it; Contains
        /// is case-sensitive here.
        /// </summary>
        private void txtSettleDispatcher_Leave(object sender, EventArgs e)
        {
            Searches.enterNameChoice(txtSettleDispatcher, dgvNameSearchDispatcher, true);
            // The cast expects the suggestion grid to be bound to a List of nameSearch. A null
            // source leaves the button as it was.
            List<Searches.nameSearch> dataSourceIsList = (List<Searches.nameSearch>)dgvNameSearchDispatcher.DataSource;
            string sentferText = txtSettleDispatcher.Text;
            if (dataSourceIsList != null && dataSourceIsList.Count() > 0 && dataSourceIsList[0].displayedStr.Contains(sentferText) && !string.IsNullOrWhiteSpace(sentferText))
            {
                btnGetDispatcher.Visible = true;
            }
        }

        /// <summary>
        /// Resolves the typed name to a staff number and loads that dispatcher, then passes the
        /// listed load numbers to getData.get_loads_to_view_setup. The finally block also runs
        /// after the early return for a blank name, so the controls are re-shown and the background
        /// step still runs over whatever loads are already listed.
        /// </summary>
        private void btnGetDispatcher_Click(object sender, EventArgs e)
        {
            MessWithDatesNow = true;
            lblDispatcherNumberSettle.Text = "";
            dgvNameSearchDispatcher.Visible = false;

            try
            {
                if (string.IsNullOrWhiteSpace(txtSettleDispatcher.Text))
                {
                    return; // *vb code says if name has no length - end, move on
                }

                richTextBoxDispatcherSearchDirectory.Visible = true; //change this back to visable, to get the preview box on the right to change again

                richTextBoxDispatcherSearchDirectory.Text = "Getting Dispatcher " + txtSettleDispatcher.Text + " Info...";
                richTextBoxDispatcherSearchDirectory.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                richTextBoxDispatcherSearchDirectory.BackColor = Color.Yellow;
                cmbSettleDispatcher.Text = txtSettleDispatcher.Text;

                string dispatcherNumber = "";

                // Looks the name up by its DispatcherDisplay text, with quotes doubled. If nothing
                // matches, no data is loaded and lblDispatcherNumberSettle stays empty.
                DataRow[] nameFound = ((DataTable)cmbSettleDispatcher.DataSource).Select("DispatcherDisplay = '" + txtSettleDispatcher.Text.Replace("'", "''") + "'");
                if (nameFound.Count() > 0)
                {
                    dispatcherNumber = nameFound[0]["sStaffNumber"].ToString();

                    getDispatcherSettleInfo(dispatcherNumber);
                    // lblDispatcherNumberSettle is what the delete handler later uses as the
                    // dispatcher number.
                    lblDispatcherNumberSettle.Text = dispatcherNumber;
                }

                richTextBoxDispatcherSearchDirectory.Text = "";
                richTextBoxDispatcherSearchDirectory.Visible = false;
            }
            finally
            {
                showOrHideSettlementControls(true, "Dispatcher");

                #region function 2 starter

                // A fresh list of load numbers (SubItems[1]) from every listed load, checked or
                // not, is handed to the worker through the shared frmELNEBEX field.
                frmELNEBEX.load_numbers_to_view = new List<string>();
                foreach (ListViewItem lv in listViewDispatcherSettleLoads.Items)
                {
                    frmELNEBEX.load_numbers_to_view.Add(lv.SubItems[1].Text);
                }

                BackgroundWorker backgroundWorkerDataConflict = new BackgroundWorker();
                backgroundWorkerDataConflict.DoWork += new DoWorkEventHandler(
                    delegate (object s, DoWorkEventArgs ee)
                    {
                        getData.get_loads_to_view_setup(frmELNEBEX.load_numbers_to_view);
                    });
                backgroundWorkerDataConflict.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate (object s, RunWorkerCompletedEventArgs ee)
                    {
                    });
                backgroundWorkerDataConflict.RunWorkerAsync();

                // Pumps window messages until the worker finishes, so this click does not return
                // before get_loads_to_view_setup completes while the window keeps processing
                // events.
                while (backgroundWorkerDataConflict.IsBusy) { Application.DoEvents(); }

                #endregion function 2 starter
            }
        }

        private void cmbSettleDispatcher_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads one dispatcher's settlement data, finds the dispatcher in dgvDispatchers to get
        /// the pay percentage and status line, fills the lists, then sets the statement dates. A
        /// blank number does nothing.
        /// </summary>
        private void getDispatcherSettleInfo(string _dispatcherNum)
        {
            if (string.IsNullOrWhiteSpace(_dispatcherNum))
            { return; }

            double dDSettleDispPercentage = 0;
            string viewDispatchAndRestart = "";

            getDispatcherSettleData(_dispatcherNum);

            // If several rows share the staff number, the last one's values stand. If none
            // matches, the percentage stays 0, the status label is set empty, and the percentage
            // box keeps its earlier text, which the list fill then prefers over the 0.
            foreach (DataGridViewRow dgDri in dgvDispatchers.Rows)
            {
                if (!dgDri.IsNewRow && (dgDri.Cells["sStaffNumber"].Value.ToString() == _dispatcherNum))
                {
                    dgvDispatchers.CurrentCell = dgDri.Cells["sStaffNumber"];
                    // A blank pay percent counts as 0. The stored value is shown with P2, so a
                    // stored 0.1 appears as 10.00 % in the box.
                    dDSettleDispPercentage = double.Parse(string.IsNullOrWhiteSpace(dgDri.Cells["sStaffPayPercent"].Value.ToString()) ? "0" : dgDri.Cells["sStaffPayPercent"].Value.ToString());
                    txtDispatcherSettlePercentage.Text = dDSettleDispPercentage.ToString("P2");
                    // A dispatcher counts as active only while sEndDate is blank; the status label
                    // turns green when active and orange otherwise.
                    string checkStillTruck = string.IsNullOrWhiteSpace(dgDri.Cells["sEndDate"].Value.ToString()) ? "Active" : "InActive";
                    viewDispatchAndRestart = checkStillTruck + " Dispatcher#: " + _dispatcherNum + "  |  " + dgDri.Cells["sFirstName"].Value.ToString() + " " + dgDri.Cells["sLastName"].Value.ToString() + "  | " + dgDri.Cells["sPhone"].Value.ToString();
                    if (checkStillTruck == "Active") { label28.BackColor = Color.LightGreen; } else { label28.BackColor = Color.Orange; }
                }
            }

            // This runs after the percentage box is set, so the fill uses the dispatcher's own
            // rate. setSettlementStartAndEndDate runs last because it reads the freshly filled
            // lists.
            dispatcherSettlementLoadAndExpenseSelection(dDSettleDispPercentage);

            label28.Text = viewDispatchAndRestart;
            setSettlementStartAndEndDate(listViewDispatcherSettleLoads, listViewDispatcherSettleExpenses, listViewDispatcherSettleStatements, dtpDispatcherSettleStartDate, dtpDispatcherSettleEndDate);
        }

        /// <summary>
        /// Opens the clicked prior statement from the 1015 folder and arms the delete button.
        /// lblDispatcherSettleDelete stores 'date|file', the format that
        /// btnDispatcherSettleDelete_Click splits.
        /// </summary>
        private void listViewDispatcherSettleStatements_Click(object sender, EventArgs e)
        {
            if (listViewDispatcherSettleStatements.SelectedItems.Count > 0)
            {
                string fileName = listViewDispatcherSettleStatements.SelectedItems[0].SubItems[2].Text;
                string fileDate = listViewDispatcherSettleStatements.SelectedItems[0].SubItems[0].Text;

                frmELNEBEX.docViewerNewDoc(frmELNEBEX.doc_Destination + "\\1015\\" + fileName, "1015", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No");
                displayFileContainerSize();

                // Only the first space-separated token of the displayed date is kept, so any time
                // part is dropped.
                string statementDate = fileDate.Split(' ')[0].Trim();
                btnDispatcherSettleDelete.Text = "Delete Selected Statement For " + fileDate.Split(' ')[0].Trim();
                lblDispatcherSettleDelete.Text = statementDate + "|" + fileName;

                if (!btnDispatcherSettleDelete.Visible)
                {
                    btnDispatcherSettleDelete.Visible = true;
                }
            }
        }

        private void btnSettleNotesDispatcher_Click(object sender, EventArgs e)
        {
            if (cmbSettleDispatcher.SelectedValue == null)
            {
                return;
            }
            string cmbDSVal = cmbSettleDispatcher.SelectedValue.ToString();
            pullUpNotes(cmbDSVal, "1015", dgvDispatcherNotes);
        }

        /// <summary>
        /// Hands the selected dispatcher number, department 1015 and a Dispatcher Expense template
        /// to the expense form through static fields, then blocks until that dialog closes. Here
        /// driverNum holds the dispatcher's staff number.
        /// </summary>
        private void btnSettleDispatcherAddEditDeleteExpenses_Click(object sender, EventArgs e)
        {
            string driverNum = cmbSettleDispatcher.SelectedValue.ToString();
            frmELNEBEX.settlementID_Number = driverNum;
            frmELNEBEX.settlementDept_Number = "1015";
            frmAddExpenseNew.incomingExpense = new BusinessLogic.Expenses.expensesDriver
            { ExpOwnerDepartment = "Dispatcher Expense", ExpOwner = driverNum };
            frmAddExpenseNew _frmAddExpenses = new frmAddExpenseNew();
            _frmAddExpenses.ShowDialog();
        }

        private void btnDispatcherSettleLoadsSelectAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewDispatcherSettleLoads, true);
        }

        /// <summary>
        /// Opens the load editor for the first checked load, else the first selected one, else the
        /// 'PLACEHOLDER' value. Any exception is swallowed, and the processing message is cleared
        /// in every case.
        /// </summary>
        private void btnEditLoadsDispatcher_Click(object sender, EventArgs e)
        {
            try
            {
                showAlert.getProcessingCounter("Load Editor", "Opening, please wait...", 50);
                if(listViewDispatcherSettleLoads.CheckedItems.Count > 0)
                {
                    frmELNEBEX.load_number_for_edit = listViewDispatcherSettleLoads.CheckedItems[0].SubItems[1].Text;
                }
                else if(listViewDispatcherSettleLoads.SelectedItems.Count > 0)
                {
                    frmELNEBEX.load_number_for_edit = listViewDispatcherSettleLoads.SelectedItems[0].SubItems[1].Text;
                }
                else
                {
                    frmELNEBEX.load_number_for_edit = "PLACEHOLDER";
                }
                dgvEditsAndFormats.getMasterEditForm();
            }
            catch
            {                
            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }

        private void btnDispatcherSettleLoadsClearAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewDispatcherSettleLoads, false);
        }

        private void btnDispatcherSettleExpensesSelectAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewDispatcherSettleExpenses, true);
        }

        private void btnDispatcherSettleExpensesClearAll_Click(object sender, EventArgs e)
        {
            listViewSelectAllOrClearAll(listViewDispatcherSettleExpenses, false);
        }

        /// <summary>
        /// Reformats the typed percentage, then refills the lists. The call passes no percentage,
        /// so the value in the box is the one used.
        /// </summary>
        private void txtDispatcherSettlePercentage_Leave(object sender, EventArgs e)
        {
            txtDispatcherSettlePercentage.Text = format.percentFormat_from_number(txtDispatcherSettlePercentage.Text, "");

            dispatcherSettlementLoadAndExpenseSelection();
        }

        /// <summary>
        /// Any non-blank dontRunCheckedEventProcess suppresses the date recalculation, which would
        /// otherwise run once for every item whose check state changes.
        /// </summary>
        private void listViewDispatcherSettleLoads_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess))
            { return; }

            setSettlementStartAndEndDate(listViewDispatcherSettleLoads, listViewDispatcherSettleExpenses, listViewDispatcherSettleStatements, dtpDispatcherSettleStartDate, dtpDispatcherSettleEndDate);
        }

        private void listViewDispatcherSettleExpenses_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess))
            { return; }

            setSettlementStartAndEndDate(listViewDispatcherSettleLoads, listViewDispatcherSettleExpenses, listViewDispatcherSettleStatements, dtpDispatcherSettleStartDate, dtpDispatcherSettleEndDate);
        }

        /// <summary>
        /// Deletes a prior statement only after the typed confirmation returns 'Yes' and both the
        /// dispatcher number label and the 'date|file' label are set.
        /// </summary>
        private void btnDispatcherSettleDelete_Click(object sender, EventArgs e)
        {
            var response = showAlert.confirmActionWithResponseData("DELETE", btnDispatcherSettleDelete.Text, "To delete this statement, type 'DELETE' in caps, below", "Type 'delete' in caps, here", "", "");

            if (response.answer_ != "Yes")
            { return; }

            if (lblDispatcherNumberSettle.Text != "" && lblDispatcherSettleDelete.Text != "")
            {
                string dispatcherNumber = lblDispatcherNumberSettle.Text.Trim();
                string[] splitData = lblDispatcherSettleDelete.Text.Split('|');
                // A file name containing '|' splits into more than two parts, and then the delete
                // is skipped.
                if (splitData.Length == 2) //Text = statementDate + "|" + fileName;
                {
                    string setDate = splitData[0].Trim();
                    string setFile = splitData[1].Trim();

                    makeEdits.delete_dispatcher_settlement(setDate, dispatcherNumber, setFile);
                    lblDispatcherNumberSettle.Text = "";
                    lblDispatcherSettleDelete.Text = "";
                    btnDispatcherSettleDelete.Text = "Select Statement To Delete";
                    // The labels are cleared before the reload. btnGetDispatcher_Click refills the
                    // dispatcher number from the name still in txtSettleDispatcher and rebuilds
                    // the statement list.
                    btnGetDispatcher_Click(btnGetDispatcher, null);
                }
            }
        }

        #endregion dispatcher

    }

}
