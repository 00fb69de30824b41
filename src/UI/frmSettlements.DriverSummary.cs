/*
 * Recomputes the settlement summary grid's "selected" figures from the checked load and expense
 * items, then widens the settlement date pickers to cover those items. Both ItemChecked handlers
 * feed that recomputation unless dontRunCheckedEventProcess holds text. btnGetDriver_Click finds
 * the driver number in the combo's table and calls getDriverSettleInfo. It then hands every listed
 * load number to a background setup call. When frmELNEBEX.showLogAnalysisBeforeSettlement is set,
 * it also gathers logbook data on a worker and opens frmLogBook_Analysis. Every BackgroundWorker
 * here is started and then waited on by pumping Application.DoEvents until IsBusy clears, so each
 * method blocks its caller while the window keeps handling messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneRex.UI
{
    public partial class frmSettlements : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the Amount_Selected and Title_Selected columns of the summary table from the
        /// checked items only, leaving the Amount column as it is. Summary rows are matched to the
        /// value and title lists by position, so row i gets values_selected[i] and titles[i].
        /// </summary>
        private void updateWithSelectedCheckedValues()
        {

            // Any non-blank text in this field turns the whole recomputation off, whichever caller
            // reaches it.
            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess))
            {
                return;
            }

            double loadsAmtHold = 0;
            double grossPayableAmt = 0;
            double fuelAmt = 0;
            double defAmt = 0;
            double insuranceAmt = 0;
            double transactionFeeAmt = 0;
            double otherExpenseAmt = 0;
            double grossAmt = 0;
            double checkedExpenseAmt = 0;
            double addDrvRefunds = 0;
            double lessDrvAdvnAmt = 0;

            int loadCount = 0;
            int loadAdjustCount = 0;
            int fuelCount = 0;
            int defCount = 0;
            int insuranceCount = 0;
            int transactionFeeCount = 0;
            int driverAdvanceCount = 0;
            int otherExpenseCount = 0;
            int addDrvRefundsCount = 0;

            // A null DataSource gives null here and skips the summary work below; a source that is
            // not a DataTable throws to the caller, because this cast sits before the try.
            System.Data.DataTable dt = (System.Data.DataTable)dgvSettlementSummary.DataSource;

            // Defaults kept when the first summary row's percent columns do not parse. A
            // driver_percentage of exactly 1.00 picks the "Driver's Share" branch in both lists
            // below.
            double driver_percentage = 1.00;
            double dispatch_percentage = 0.12;

            try
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    double out_drPerc;
                    // Both percentages are read from row 0 only and held as fractions; the "P2"
                    // format later shows 0.12 as 12.00%.
                    if (double.TryParse(dt.Rows[0]["Driver_Percent"].ToString(), out out_drPerc))
                    {
                        driver_percentage = out_drPerc;
                    }
                    double out_dpPerc;
                    if (double.TryParse(dt.Rows[0]["Dispatch_Percent"].ToString(), out out_dpPerc))
                    {
                        dispatch_percentage = out_dpPerc;
                    }


                    foreach (System.Windows.Forms.ListViewItem lvi in listViewDriverSettleLoads.Items)
                    {
                        if (lvi.Checked)
                        {

                            // Subitem positions are fixed: 4 is the status, 5 the load amount
                            // summed into grossAmt, and 8 the amount summed into gross payable.
                            string loadStatus = lvi.SubItems[4].Text;
                            string loadAmt = lvi.SubItems[5].Text;
                            string loadRevAmt = lvi.SubItems[8].Text;

                            loadCount++;

                            // Text that is not a number after the "$" and spaces are removed
                            // counts as zero.
                            double dbl_loadAmt;
                            double.TryParse(loadAmt.Replace("$", "").Replace(" ", "").Trim(), out dbl_loadAmt);

                            // Any checked load whose status is not exactly "Delivered" counts as
                            // an income adjustment, but its amount still goes into grossAmt. For
                            // example, checked loads of 1000 (Delivered) and 500 (any other
                            // status) give Gross Amount 1000, Income Adjustments 500 and Adjusted
                            // Gross 1500.
                            if (loadStatus != "Delivered")
                            {
                                loadAdjustCount++;
                                loadsAmtHold += dbl_loadAmt;
                            }

                            grossAmt += dbl_loadAmt;
                            double dbl_revAmt;
                            double.TryParse(loadRevAmt.Replace("$", "").Replace(" ", "").Trim(), out dbl_revAmt);
                            grossPayableAmt += dbl_revAmt;

                        }
                    }

                    System.Data.DataTable expsData = new System.Data.DataTable();
                    if (dgvDriverExps.DataSource != null)
                    {
                        try
                        {
                            expsData = (System.Data.DataTable)dgvDriverExps.DataSource;
                        }
                        catch
                        {

                        }
                    }

                    foreach (System.Windows.Forms.ListViewItem lvi in listViewDriverSettleExpenses.Items)
                    {
                        if (lvi.Checked)
                        {
                            bool isCashAdvanceBool = false;
                            string chartOfAccNo = "";

                            string entryID = lvi.SubItems[7].Text;
                            // Finds the expense grid rows, skipping the new-row placeholder, whose
                            // EntryID equals this item's subitem 7. It takes the first non-blank
                            // ChartOfAccNumber among them. A null cell value in either column
                            // makes ToString throw, which ends the method through the outer catch.
                            List<string> rowSubList = dgvDriverExps.Rows.Cast<System.Windows.Forms.DataGridViewRow>()
                                .Where(dr => dr.IsNewRow == false)
                                .Where(dr => dr.Cells["EntryID"].Value.ToString() == entryID)
                                .Where(dr => !string.IsNullOrWhiteSpace(dr.Cells["ChartOfAccNumber"].Value.ToString()))
                                .Select(dr => dr.Cells["ChartOfAccNumber"].Value.ToString()).ToList();
                            if (rowSubList.Count() > 0)
                            {
                                chartOfAccNo = rowSubList[0].Trim();
                            }

                            // An account number listed in cashAdvanceChartOfAccountCodes marks the
                            // item as an advance even when its description lacks the word.
                            if (cashAdvanceChartOfAccountCodes.Contains(chartOfAccNo))
                            {
                                isCashAdvanceBool = true;
                            }

                            double dbl_expAmt;
                            // Subitems 5 and 6 hold the expense and refund amounts as money text.
                            // Text that still fails to parse after moneyFormat_to_db counts as
                            // zero.
                            double.TryParse(BusinessLogic.formats.format.moneyFormat_to_db(lvi.SubItems[5].Text), out dbl_expAmt);
                            double dbl_refAmt;
                            double.TryParse(BusinessLogic.formats.format.moneyFormat_to_db(lvi.SubItems[6].Text), out dbl_refAmt);


                            // Every checked expense goes into checkedExpenseAmt, advances
                            // included; the income formula below adds the advances back.
                            checkedExpenseAmt += dbl_expAmt;
                            addDrvRefunds += dbl_refAmt;

                            // Refunds from every checked item are summed, but the count shown in
                            // the title includes only items with a nonzero refund.
                            if (dbl_refAmt != 0)
                            {
                                addDrvRefundsCount++;
                            }

                            // Categories are tested in order on the lowercased subitem 2 text, and
                            // the first match wins: "fuel", "def " with its trailing space,
                            // "insurance", "transaction fee", then "advance" or a cash-advance
                            // account, else other. A description such as "fuel advance" therefore
                            // counts as fuel.
                            if (lvi.SubItems[2].Text.ToLower().Contains("fuel"))
                            {
                                fuelAmt += dbl_expAmt;
                                fuelCount++;
                            }
                            else if (lvi.SubItems[2].Text.ToLower().Contains("def "))
                            {
                                defAmt += dbl_expAmt;
                                defCount++;
                            }
                            else if (lvi.SubItems[2].Text.ToLower().Contains("insurance"))
                            {
                                insuranceAmt += dbl_expAmt;
                                insuranceCount++;
                            }
                            else if (lvi.SubItems[2].Text.ToLower().Contains("transaction fee"))
                            {
                                transactionFeeAmt += dbl_expAmt;
                                transactionFeeCount++;
                            }
                            else if (lvi.SubItems[2].Text.ToLower().Contains("advance") || isCashAdvanceBool)
                            {
                                lessDrvAdvnAmt += dbl_expAmt;
                                driverAdvanceCount++;
                            }
                            else
                            {
                                otherExpenseAmt += dbl_expAmt;
                                otherExpenseCount++;
                            }
                        }
                    }


                    // Fifteen values in display order. The Dispatch Fee is gross payable minus
                    // grossAmt, and dispatch_percentage appears only in its title. Worked example:
                    // grossAmt 1500, payable 1320, checked expenses 400 of which 100 are advances,
                    // driver_percentage 0.75. That gives a fee of -180 and income of 1320 - 300 =
                    // 1020. The owner share is 1020 × 0.25 × -1 = -255, and the net is 1020 × 0.75
                    // + 0 - 100 = 665.
                    List<double> values_selected = new List<double>
                    {
                grossAmt - loadsAmtHold,//Gross Amount
                loadsAmtHold,//Income Adjustments
                grossAmt,//ADJUSTED GROSS AMOUNT
                (grossAmt - grossPayableAmt) * -1,//Dispatch Fee
                grossPayableAmt,//GROSS PAYABLE
                fuelAmt * -1,//Less Fuel
                defAmt * -1,//Less DEF
                insuranceAmt * -1,//Less Insurance
                transactionFeeAmt * -1,//Less Transaction Fees
                otherExpenseAmt * -1,//Less Other Expenses
                grossPayableAmt - (checkedExpenseAmt - lessDrvAdvnAmt),//INCOME OVER EXPENSES
                driver_percentage != 1.00 ? (grossPayableAmt - (checkedExpenseAmt - lessDrvAdvnAmt)) * (1.00 - driver_percentage) * -1 : (grossPayableAmt - (checkedExpenseAmt - lessDrvAdvnAmt)) * driver_percentage,//Truck Owner's or Driver's Share
                addDrvRefunds,//add Driver Refunds
                lessDrvAdvnAmt * -1,//less Driver Advances
                (grossPayableAmt - (checkedExpenseAmt - lessDrvAdvnAmt)) * driver_percentage + addDrvRefunds - lessDrvAdvnAmt//NET SETTLEMENT
                    };


                    // Titles carry the counts. The Gross Amount count is the Delivered loads only.
                    // The share title switches to the truck owner wording with 1 -
                    // driver_percentage whenever driver_percentage is not exactly 1.00, matching
                    // the value branch above.
                    List<string> titles = new List<string>
                    {
                 string.Format("Gross Amount:   ({0} Loads)",(loadCount-loadAdjustCount)),
                 string.Format("Income Adjustments:  ({0})",loadAdjustCount),
                 "ADJUSTED GROSS AMOUNT",
                 "Dispatch Fee @ " + dispatch_percentage.ToString("P2"),
                 (1.00 - dispatch_percentage).ToString("P2") + " GROSS PAYABLE",
                 string.Format("Less Fuel ({0})",fuelCount),
                 string.Format("Less DEF ({0})",defCount),
                 string.Format("Less Insurance ({0})",insuranceCount),
                 string.Format("Less Transaction Fees ({0})",transactionFeeCount),
                 string.Format("Less Other Expenses ({0})",otherExpenseCount),
                 "INCOME OVER EXPENSES",
                 driver_percentage != 1.00 ? "less Truck Owner's Share (" + (1.00 - driver_percentage).ToString("P2") + ")" : "Driver's Share (" + driver_percentage.ToString("P2") + ")",
                 string.Format("add Driver Refunds: ({0})",addDrvRefundsCount),
                 string.Format("less Driver Advances: ({0})",driverAdvanceCount),
                 "NET SETTLEMENT"
                    };


                    // The loop runs over the summary table's own rows, so their number and order
                    // must match the fifteen entries of both lists.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["Amount_Selected"] = values_selected[i];
                        dt.Rows[i]["Title_Selected"] = titles[i];
                    }

                    // Colour is chosen from the cell's text: any minus sign paints it red,
                    // otherwise black. Both the original and the selected amount columns are
                    // recoloured.
                    foreach (System.Windows.Forms.DataGridViewRow dr in dgvSettlementSummary.Rows)
                    {
                        if (dr.Cells["Amount"].Value.ToString().Contains("-"))
                        {
                            dr.Cells["Amount"].Style.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dr.Cells["Amount"].Style.ForeColor = System.Drawing.Color.Black;
                        }

                        if (dr.Cells["Amount_Selected"].Value.ToString().Contains("-"))
                        {
                            dr.Cells["Amount_Selected"].Style.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dr.Cells["Amount_Selected"].Style.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }

                // Runs even when the summary table is null or empty, but is skipped when an
                // earlier step throws into the catch.
                setSettlementStartAndEndDate(listViewDriverSettleLoads, listViewDriverSettleExpenses, listViewDriverSettleStatements, dtpSettlementStartDate1, dtpSettlementEndDate1);



            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves the start picker back and the end picker forward to cover item dates, with the
        /// start also bounded by the latest statement or the earliest item. It does nothing until
        /// btnGetDriver_Click sets MessWithDatesNow, or when either picker shows blank text.
        /// Subitem 0 of every list is parsed as a date. Text that does not parse throws, and the
        /// catch ends the method with any picker changes already made kept.
        /// </summary>
        private void setSettlementStartAndEndDate(System.Windows.Forms.ListView loadsCarrier, System.Windows.Forms.ListView expensesCarrier, System.Windows.Forms.ListView statements, System.Windows.Forms.DateTimePicker startDate, System.Windows.Forms.DateTimePicker endDate)
        {
        
            if (string.IsNullOrWhiteSpace(startDate.Text) || string.IsNullOrWhiteSpace(endDate.Text) || MessWithDatesNow == false)
            {
                return;
            }

            try
            {
                List<DateTime> siv_dates = new List<DateTime>();
                foreach( System.Windows.Forms.ListViewItem lvi in loadsCarrier.CheckedItems)
                {
                    siv_dates.Add(DateTime.Parse(lvi.SubItems[0].Text));
                }

                foreach (System.Windows.Forms.ListViewItem lvi in expensesCarrier.CheckedItems)
                {
                    siv_dates.Add(DateTime.Parse(lvi.SubItems[0].Text));
                }

                DateTime existingStartDate = DateTime.Parse(startDate.Text);
                DateTime existingEndDate = DateTime.Parse(endDate.Text);

                // 2010-01-01 is the threshold a statement date must pass; newStartDate keeps it
                // only until one of the branches below replaces it.
                DateTime newStartDate = new DateTime(2010, 1, 1);

                //Check to see if any statements and take the last one and get the dates from there...

                if (statements.Items.Count > 0)
                {
                    // Only the first statement item's date is used. A failed parse leaves
                    // DateTime.MinValue, which fails the threshold test and falls back to day 1 of
                    // the month that lies 45 days before now.
                    DateTime.TryParse(statements.Items[0].SubItems[0].Text, out DateTime stStartDate);

                    if (stStartDate > new DateTime(2010,1,1))
                    {
                        newStartDate = stStartDate;
                    }
                    else
                    {
                        newStartDate = new DateTime(DateTime.Now.AddDays(-45).Year, (DateTime.Now.AddDays(-45)).Month, 1);
                    }

                }
                else //Else set the statement as the first reading date
                {
                    // With no statements, the checked dates are thrown away and replaced by the
                    // dates of all loads and expenses, checked or not.
                    siv_dates = new List<DateTime>();
                    foreach (System.Windows.Forms.ListViewItem lvi in loadsCarrier.Items)
                    {
                        siv_dates.Add(DateTime.Parse(lvi.SubItems[0].Text));
                    }

                    foreach (System.Windows.Forms.ListViewItem lvi in expensesCarrier.Items)
                    {
                        siv_dates.Add(DateTime.Parse(lvi.SubItems[0].Text));
                    }

                    if (siv_dates.Count < 1)
                    {
                        newStartDate = new DateTime(DateTime.Now.AddDays(-45).Year, (DateTime.Now.AddDays(-45)).Month, 1);
                    }
                    else
                    {
                        newStartDate = siv_dates.Min();
                    }
                }



                // The start picker first moves to the earliest collected date, even if that is
                // later than its current value. The test after it then pulls the start back to
                // newStartDate if that is earlier still. For example, a statement on the 5th and
                // items from the 12th give the 5th; items from the 2nd give the 2nd.
                if (siv_dates.Count > 0)
                {
                    startDate.Value = siv_dates.Min();
                    existingStartDate = siv_dates.Min();
                }

                if (existingStartDate > newStartDate)//Set start date on statement to reflect last one done...
                {
                    startDate.Value = newStartDate;
                }

                // The end date only ever moves later, to the latest collected date.
                if (siv_dates.Count > 0 && siv_dates.Max() > existingEndDate)
                {
                    endDate.Value = siv_dates.Max();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Each single check change reruns the full summary and date recomputation unless the flag
        /// holds text.
        /// </summary>
        private void listViewDriverSettleLoads_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess))
            {
                return;
            }
            else
            {
                updateWithSelectedCheckedValues();
            }
        }

        private void listViewDriverSettleExpenses_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {

            if (!string.IsNullOrWhiteSpace(dontRunCheckedEventProcess))
            {
                return;
            }
            else
            {
                updateWithSelectedCheckedValues();
            }
        }

        /// <summary>
        /// A blank driverNumber, or one containing "system." in any case, loads the unfiltered data
        /// set. The worker only fetches the data; all binding happens in the completed handler on
        /// the UI thread.
        /// </summary>
        private void getDriverSettleData(string driverNumber = "")
        {

            System.Windows.Forms.BindingSource driverDocsBindingSource = new System.Windows.Forms.BindingSource();
            System.Windows.Forms.BindingSource driverExpensesBindingSource = new System.Windows.Forms.BindingSource();
            System.Windows.Forms.BindingSource driverLoadsBindingSource = new System.Windows.Forms.BindingSource();
            System.Windows.Forms.BindingSource driverNotesBindingSource = new System.Windows.Forms.BindingSource();
            System.Windows.Forms.BindingSource driverAdjustBindingSource = new System.Windows.Forms.BindingSource();

            System.Data.DataSet ds = new System.Data.DataSet();

            System.ComponentModel.BackgroundWorker BGW = new System.ComponentModel.BackgroundWorker();
            BGW.DoWork += new System.ComponentModel.DoWorkEventHandler((s, ev) =>
            {
                if (driverNumber == "" || driverNumber.ToLower().Contains("system."))
                {
                    ds = global::SyneRex.DataAccess.getData.getDriverSettlementData();
                }
                else
                {
                    ds = global::SyneRex.DataAccess.getData.getDriverSettlementData(driverNumber);
                }
            });
            BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((s, ev) =>
            {

                // The child sources chain off driversBindingSource, so each DataMember names a
                // relation of the Drivers table. Each child grid then shows the rows for the
                // current driver.
                this.driversBindingSource.DataSource = ds;
                this.driversBindingSource.DataMember = "Drivers";
                driverDocsBindingSource.DataSource = this.driversBindingSource;
                driverDocsBindingSource.DataMember = "DriverDocs";
                driverExpensesBindingSource.DataSource = this.driversBindingSource;
                driverExpensesBindingSource.DataMember = "DriverExpenses";
                driverLoadsBindingSource.DataSource = this.driversBindingSource;
                driverLoadsBindingSource.DataMember = "DriverLoads";
                driverNotesBindingSource.DataSource = this.driversBindingSource;
                driverNotesBindingSource.DataMember = "DriverNotes";
                driverAdjustBindingSource.DataSource = this.driversBindingSource;
                driverAdjustBindingSource.DataMember = "DriverAdjustments";
                // The grids are bound once their sources hold the data (Mono's grid does not take
                // up a source that gets its data after binding).
                this.dgvDrivers.DataSource = this.driversBindingSource;
                this.dgvDriverDocs.DataSource = driverDocsBindingSource;
                this.dgvDriverExps.DataSource = driverExpensesBindingSource;
                this.dgvDriverLoads.DataSource = driverLoadsBindingSource;
                this.dgvDriverNotes.DataSource = driverNotesBindingSource;
                this.dgvDriverAdjust.DataSource = driverAdjustBindingSource;



                // Reloads the combo's table from the database when the combo is unbound, or when
                // its table has no row with MC_Number equal to frmELNEBEX._MC. The computed
                // DriverDisplay column ("number - name") is added only once. The name search and
                // btnGetDriver_Click both match against it.
                if (cmbSettleDriver.DataSource == null || cmbSettleDriver.DataSource != null && ((System.Data.DataTable)cmbSettleDriver.DataSource).Select("MC_Number = '" + frmELNEBEX._MC + "'").Count() < 1)
                {
                    SyneRex.DataAccess.getData.getTablesFromDB("Drivers");
                    System.Data.DataTable dt = SyneRex.DataAccess.getData.getTableData("Drivers");

                    if (!dt.Columns.Contains("DriverDisplay"))
                    {
                        dt.Columns.Add("DriverDisplay", typeof(string), "DriverNumber + ' - ' + FullName");
                    }

                    cmbSettleDriver.DataSource = dt;
                    cmbSettleDriver.DisplayMember = "DriverDisplay";
                    cmbSettleDriver.ValueMember = "DriverNumber";
                }
            });
            // The wait loop returns only after the worker finishes, so the grids are bound once
            // this method returns.
            BGW.RunWorkerAsync();
            while (BGW.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void dgvNameSearch_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The grid is hidden after the text is set, so it stays hidden even though the
                // assignment raises txtSettleDriver_TextChanged and reruns the name search.
                txtSettleDriver.Text = dgvNameSearch[e.ColumnIndex, e.RowIndex].Value.ToString();
                dgvNameSearch.Visible = false;
            }

        }

        private void txtSettleDriver_TextChanged(object sender, System.EventArgs e)
        {
            // Every edit reruns the name search against the combo's DriverDisplay column, hides
            // the settlement controls, and clears the labels tied to the loaded driver.
            BusinessLogic.formats.Searches.getNameChoices(txtSettleDriver.Text, dgvNameSearch, (System.Data.DataTable)cmbSettleDriver.DataSource, txtSettleDriver, "DriverDisplay");
            showOrHideSettlementControls(false , "Driver");
            
            lblDriverNumberSettle.Text = lblDriverSettleDelete.Text = lblDriverSettleOwnerNumberTruckNumber.Text = "";
            btnDriverSettleDelete.Text = "Select Statement To Delete";
            btnGetDriver.Text = "Get";
            panelLogAnalysis.Visible = false;
        }

        private void txtSettleDriver_Leave(object sender, System.EventArgs e)
        {

            // The text is kept only when it is non-blank and the first search result's
            // displayedStr contains it. Otherwise it is replaced with a placeholder, which
            // btnGetDriver_Click then finds no DriverDisplay match for.
            BusinessLogic.formats.Searches.enterNameChoice(txtSettleDriver, dgvNameSearch, true);

            List<BusinessLogic.formats.Searches.nameSearch> frmDS = (List<BusinessLogic.formats.Searches.nameSearch>)dgvNameSearch.DataSource;
            string txtSearch = this.txtSettleDriver.Text;
            if (frmDS != null && frmDS.Count() > 0 && frmDS[0].displayedStr.Contains(txtSearch) && !string.IsNullOrWhiteSpace(txtSearch))
            {
                btnGetDriver.Visible = true;
            }
            else
            {
                this.txtSettleDriver.Text = "None selected or found...";
            }

        }

        /// <summary>
        /// Loads one driver's settlement screen: it resolves the typed display text to a driver
        /// number, loads that driver's info, and prepares the load list. It may also open the log
        /// analysis form. The finally block re-shows and lays out the settlement controls even when
        /// the lookup fails.
        /// </summary>
        private void btnGetDriver_Click(object sender, System.EventArgs e)
        {

            string driver_driver = "";

            panelLogAnalysis.Visible = false;
            // From here on, setSettlementStartAndEndDate is allowed to change the date pickers.
            MessWithDatesNow = true;

            System.Drawing.Color backColor_Hold = richTextBoxDriverSearchDirectory.BackColor;
            dgvNameSearch.Visible = false;
            lblDriverNumberSettle.Text = lblDriverSettleDelete.Text = lblTruckNumberSettle.Text = "";

            if (string.IsNullOrWhiteSpace(txtSettleDriver.Text))
            {
                return;
            }
            showOrHideSettlementControls(false,"Driver");


            try
            {
                richTextBoxDriverSearchDirectory.Visible = true;
                richTextBoxDriverSearchDirectory.Text = "Getting Driver " + txtSettleDriver.Text + " Info...";
                richTextBoxDriverSearchDirectory.Font = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold);
                richTextBoxDriverSearchDirectory.BackColor = System.Drawing.Color.Yellow;


                System.ComponentModel.BackgroundWorker BGW = new System.ComponentModel.BackgroundWorker();
                BGW.DoWork += new System.ComponentModel.DoWorkEventHandler((s, ev) =>
                {
                    // The worker only waits 300 ms. The lookup and getDriverSettleInfo run
                    // afterwards in the completed handler on the UI thread, while the yellow
                    // banner set above is on screen.
                    System.Threading.Thread.Sleep(300);
                });
                BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((s, ev) =>
                {

                    cmbSettleDriver.Text = txtSettleDriver.Text;
                    string driverNumber = "";
                    // Single quotes are doubled for the DataTable.Select filter, and the text must
                    // equal a whole DriverDisplay value to match.
                    System.Data.DataRow[] drvs = ((System.Data.DataTable)cmbSettleDriver.DataSource).Select("DriverDisplay = '" + txtSettleDriver.Text.Replace("'", "''") + "'");
                    if (drvs.Count() > 0)
                    {
                        driverNumber = drvs[0]["DriverNumber"].ToString();
                        lblDriverNumberSettle.Text = driverNumber;
                        // driver_driver is captured by the log-analysis worker below and stays
                        // empty when no driver matched.
                        driver_driver = driverNumber;
                        groupBoxDriverSettleLoads.Visible = dgvSettlementSummary.Visible = groupBoxDriverSettleExpenses.Visible = groupBoxDriverSettleStatements.Visible = groupBox20.Visible = groupBox19.Visible = groupBox4.Visible = btnSettleViewAllLoadsAllExpenses.Visible = false;

                        getDriverSettleInfo(driverNumber);
                    }

                });
                BGW.RunWorkerAsync();
                while (BGW.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                richTextBoxDriverSearchDirectory.Text = "";
                richTextBoxDriverSearchDirectory.BackColor = backColor_Hold;
                richTextBoxDriverSearchDirectory.Visible = false;
            }
            catch
            {

            }
            finally
            {
                showOrHideSettlementControls(true, "Driver");
                // Right-aligns groupBox19 with the expense box and ends the expense box 2 pixels
                // above groupBox20.
                groupBox19.Left = groupBoxDriverSettleExpenses.Left + groupBoxDriverSettleExpenses.Width - groupBox19.Width;
                groupBoxDriverSettleExpenses.Height = groupBox20.Top - groupBoxDriverSettleExpenses.Top - 2;

                btnGetDriver.Text = "Get";
                btnGetDriver.Width = 55;
                dgvSettlementSummary.ClearSelection();
                dgvDriverAssignedCards.ClearSelection();

                // The list is replaced with subitem 1 of every load item, checked or not, before
                // the background setup call uses it.
                frmELNEBEX.load_numbers_to_view = new List<string>();
                foreach (System.Windows.Forms.ListViewItem lvi in listViewDriverSettleLoads.Items)
                {
                    frmELNEBEX.load_numbers_to_view.Add(lvi.SubItems[1].Text);
                }

                System.ComponentModel.BackgroundWorker BGW = new System.ComponentModel.BackgroundWorker();
                BGW.DoWork += new System.ComponentModel.DoWorkEventHandler((s, ev) =>
                {
                    SyneRex.DataAccess.getData.get_loads_to_view_setup(frmELNEBEX.load_numbers_to_view);
                });
                BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((s, ev) =>
                {

                });
                BGW.RunWorkerAsync();
                while (BGW.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

            }

            // Clears the analysis views before a new analysis may run.
            dataGridView2.DataSource = null;
            richTextBox1.Text = richTextBox2.Text = "";
            if (frmELNEBEX.showLogAnalysisBeforeSettlement)
            {
                System.ComponentModel.BackgroundWorker BGW = new System.ComponentModel.BackgroundWorker();
                BGW.DoWork += new System.ComponentModel.DoWorkEventHandler((s, ev) =>
                {
                    // The log query covers the 14 days ending today, passed as yyyy-MM-dd strings
                    // along with the two penalty rates.
                    DateTime today = DateTime.Today;
                    DateTime dt2 = today.AddDays(0);
                    DateTime dt1 = today.AddDays(-14);

                    string startDate = dt1.ToString("yyyy-MM-dd");
                    string endDate = dt2.ToString("yyyy-MM-dd");

                    string d1_date = dt1.ToString("yyyyMMdd");
                    string d2_date = dt2.ToString("yyyyMMdd");

                    double internalPenaltyRate = 10;
                    double externalPenaltyRate = 100;

                    string searchTruck = "";

                    // The shared tables on frmELNEBEX are loaded only while they have no columns,
                    // then reused on later calls.
                    if (frmELNEBEX.driversLoc.Columns.Count < 1)
                    {
                        frmELNEBEX.driversLoc = global::SyneRex.DataAccess.getData.getTableData("Drivers");
                    }
                    if (frmELNEBEX.trucksLoc.Columns.Count < 1)
                    {
                        frmELNEBEX.trucksLoc = global::SyneRex.DataAccess.getData.getTableData("Trucks");
                    }
                    if (frmELNEBEX.loadsLoc.Columns.Count < 1)
                    {
                        frmELNEBEX.loadsLoc = global::SyneRex.DataAccess.getData.getTableData("Loads");
                    }

                    // The truck searched is the one on the driver's most recent load by LoadDate
                    // whose truck is not UNASSIGNED; with no such load it stays blank.
                    System.Data.DataRow[] loadsDD = frmELNEBEX.loadsLoc.Select("LoadDriver1 = '" + driver_driver + "' AND NOT LoadTruck = 'UNASSIGNED'", "LoadDate DESC");
                    if (loadsDD.Count() > 0)
                    {
                        searchTruck = loadsDD[0]["LoadTruck"].ToString();
                    }


                    SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.KT_ID ktID = SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.getELD_ID(driver_driver, searchTruck);
                    // With no logbook driver ID, no analysis data is set, and the completed
                    // handler below does not open the analysis form.
                    if (string.IsNullOrWhiteSpace(ktID.driver_id))
                    {
                        return;
                    }

                    // Setting Result is what lets the completed handler open the form. It is set
                    // before the logs are fetched, so the form opens even when no logs come back.
                    ev.Result = true;
                    global::SyneRex.UI.frmLogBook_Analysis.eld_driverID = ktID.driver_id;
                    global::SyneRex.UI.frmLogBook_Analysis.eld_truckID = ktID.truck_id;

                    if (string.IsNullOrWhiteSpace(ktID.driver_id) && string.IsNullOrWhiteSpace(ktID.truck_id))
                    {
                        return;
                    }

                    System.Data.DataRow[] drDD = frmELNEBEX.driversLoc.Select("DriverNumber = '" + driver_driver + "'");
                    if (drDD.Count() > 0)
                    {
                        System.Data.DataRow dr = drDD[0];
                        string name = dr["FullName"].ToString();
                        string phoneNumber = dr["CellPhone"].ToString();
                        string phoneNumber_formatted = SyneRex.BusinessLogic.formats.format.phoneFormat(phoneNumber);
                    }


                    // drLogs is a field written from the worker thread. The log data and current
                    // location are handed to frmLogBook_Analysis only when the pagination total
                    // reports at least one log.
                    drLogs = global::SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI.get_logDataETC(driver_driver, searchTruck, startDate, endDate, internalPenaltyRate, externalPenaltyRate);
                    if (drLogs != null && drLogs.logs != null && drLogs.logs.pagination != null && drLogs.logs.pagination.total >= 1)
                    {
                        global::SyneRex.UI.frmLogBook_Analysis.drLogs = drLogs;

                        global::SyneRex.UI.frmLogBook_Analysis.locationInfo = SyneRex.BusinessLogic.LogBooks.KeepTruckin.get_Driver_Logs.getCurrentLocationAndHours(
                            new SyneRex.BusinessLogic.LogBooks.KeepTruckin.get_Driver_Logs.one_driver_location_inputs() { driverNumber_ELNEBEX = driver_driver, truckNumber_ELNEBEX = searchTruck, drivers = drLogs.driver_location, vehicles = drLogs.vehicle_location, trucks_ELNEBEX = frmELNEBEX.trucksLoc, driversELNEBEX = frmELNEBEX.driversLoc, loads = frmELNEBEX.loadsLoc, logs = drLogs.logs, times = drLogs.available_time, faults = drLogs.fault_codes }, "");
                    }
                });
                BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((s, ev) =>
                {

                    // A worker exception or an unset Result means no analysis form opens.
                    if (ev.Error != null || ev.Result == null)
                    {
                        return;
                    }
                    // The static driver value is set before the form is constructed.
                    global::SyneRex.UI.frmLogBook_Analysis.driver_driver = driver_driver;

                    SyneRex.UI.frmLogBook_Analysis z = new global::SyneRex.UI.frmLogBook_Analysis();
                    z.Show();
                });
                BGW.RunWorkerAsync();
                while (BGW.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        private void btnCloseLogAnalysis_Click(object sender, System.EventArgs e)
        {
            // Only hides the panel; the analysis data set earlier stays in place.
            panelLogAnalysis.Visible = false;
        }
    }
}
