/*
 * Handles the payment buttons and grids of the factoring and broker form. It saves edited receipt
 * amounts and dates back to tblLoads1, and enters factor or broker receipts either directly or
 * through a spreadsheet upload. It also imports and deletes uploaded broker payment batches and
 * filters the loads held in the dgvFactor_Holder_All_Loads grid. Edits in the factored-invoices
 * grid are recorded in affectedRows by the CellValueChanged handler; the Save handler then turns
 * those rows into parameter values for fundingFromFactorCo.thisfactor. Every filter button reads
 * the DataTable bound to the holder grid and passes the matching load numbers to
 * showFactorAndBroker with b_NewDataSearch false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.FactoringCompanies.Funding;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmFactorAndBroker : Form
    {
        /// <summary>
        /// Builds one list of parameter values per edited row, runs updatePmtEntriesNow off the UI
        /// thread, then reloads the grid for the saved loads. The status label is shown for a
        /// second before it hides. affectedRows is read here but is not cleared by this method.
        /// </summary>
        private async void btnFactoringAndBrokerPmtsSaveInfo_Click(object sender, EventArgs e)
        {
            // A new FactoringAndBroker is assigned to the shared static thisfactor on every save,
            // so no values from an earlier save carry over.
            fundingFromFactorCo.thisfactor = new fundingFromFactorCo.FactoringAndBroker();
            fundingFromFactorCo.thisfactor.queryStr_ = "UPDATE tblLoads1 SET LoadFactoredAmountReceipt = @LoadFactoredAmountReceipt,LoadFactoredAmountReceiptDate = @LoadFactoredAmountReceiptDate,LoadBrokerAmountReceipt = @LoadBrokerAmountReceipt,LoadBrokerAmountReceiptDate = @LoadBrokerAmountReceiptDate,LoadFactoredAmountFee = @LoadFactoredAmountFee,LoadReserveAmountReceipt = @LoadReserveAmountReceipt,LoadReserveAmountReceiptDate = @LoadReserveAmountReceiptDate WHERE LoadNumber = @LoadNumber AND LoadThisCo = '" + frmELNEBEX._MC + "'";
            // The order of this list must match parameter_names_from_dt index by index. For
            // example, index 0 pairs @LoadFactoredAmountReceipt with FundedAmount_Factoring, and
            // index 5 pairs @LoadNumber with LoadNumber. Reordering one list without the other
            // writes grid values into the wrong columns.
            fundingFromFactorCo.thisfactor.parameters_ = new List<string>() { "@LoadFactoredAmountReceipt", "@LoadFactoredAmountReceiptDate", "@LoadBrokerAmountReceipt", "@LoadBrokerAmountReceiptDate", "@LoadFactoredAmountFee", "@LoadNumber", "@LoadReserveAmountReceipt", "@LoadReserveAmountReceiptDate" };
            fundingFromFactorCo.thisfactor.string_Values = new List<List<string>>();
            fundingFromFactorCo.thisfactor.loads_updated = new List<string>();

            // These are grid column names, read in this order to fill values_. The Date test comes
            // before the Amount test, so the "Date" columns take the date branch. FactorFeeAmount
            // takes the amount branch, and LoadNumber falls to the plain-text branch.
            List<string> parameter_names_from_dt = new List<string>() { "FundedAmount_Factoring", "FundedDate_Factoring", "FundedAmount_Broker", "FundedDate_Broker", "FactorFeeAmount", "LoadNumber", "FundedAmount_Reserve", "FundedDate_Reserve" };
            List<string> updated_loads = new List<string>();

            foreach (DataGridViewRow dr in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
            {
                // Only rows whose index was recorded by
                // dgvFactorAndBrokerPmtsFactoredInvoices_CellValueChanged are saved; untouched
                // rows produce no values.
                if (affectedRows.Contains(dr.Index))
                {
                    try
                    {
                        // If LoadNumber cannot be read, the outer catch skips the whole row, so it
                        // is added neither to updated_loads nor to string_Values.
                        string this_load = dr.Cells["LoadNumber"].Value.ToString();
                        List<string> values_ = new List<string>();
                        updated_loads.Add(this_load);
                        foreach (string x in parameter_names_from_dt)
                        {
                            if (x.Contains("Date"))
                            {
                                try
                                {
                                    // A cell that converts to "NULL" or "0001-01-01", or that
                                    // fails to convert, is stored as null. This leaves the date
                                    // column empty instead of writing a placeholder date.
                                    string converted = format.dateFormat_to_db(dr.Cells[x].Value.ToString());
                                    if (converted == "NULL")
                                    {
                                        values_.Add(null);
                                    }
                                    else if (converted == "0001-01-01")
                                    {
                                        values_.Add(null);
                                    }
                                    else
                                    {
                                        values_.Add(converted);
                                    }
                                }
                                catch
                                {
                                    values_.Add(null);
                                }

                            }
                            else if (x.Contains("Amount"))
                            {
                                try
                                {
                                    // A missing or unparseable amount is stored as "0", as the
                                    // comment below says, so an amount column is always given a
                                    // value.
                                    values_.Add(format.moneyFormat_to_db(dr.Cells[x].Value.ToString()));
                                }
                                catch
                                {
                                    //IF COULD NOT GET THE AMOUNT, THEN THIS APPENDS '0' TO THE QUERY
                                    values_.Add("0");
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Only LoadNumber reaches this branch; a null cell becomes a
                                    // null value.
                                    values_.Add(dr.Cells[x].Value.ToString());
                                }
                                catch
                                {
                                    values_.Add(null);
                                }
                            }

                        }
                        fundingFromFactorCo.thisfactor.string_Values.Add(values_);
                    }
                    catch { }
                }
            }

            #region THIS UPDATES THE DATABASE

            // This check runs after the loop, so when no row was edited nothing is written and the
            // status label is never shown.
            if (affectedRows.Count < 1)
            { return; }

            lblFactoringProcessNotifier.Text = "Updating, please wait...";
            lblFactoringProcessNotifier.Visible = true;
            // The label turns orange while the update runs and turns light green once the await
            // returns.
            format.controlBackColorAndForeColor(lblFactoringProcessNotifier, "Orange", "Black");

            // updatePmtEntriesNow runs on a thread-pool thread. The await resumes on the UI
            // thread, so the label and grid changes below happen after the database update has
            // finished.
            await Task.Run(() =>
            {
                updatePmtEntriesNow(fundingFromFactorCo.thisfactor);
            });
             
            lblFactoringProcessNotifier.Text = "UPDATED";
            format.controlBackColorAndForeColor(lblFactoringProcessNotifier, "LightGreen", "Black");
            // Reloads the grid with only the loads that were saved. b_NewDataSearch is false, as
            // in the other callers in this form.
            showFactorAndBroker("", updated_loads,b_NewDataSearch:false);

            // The worker sleeps for one second, and its completion handler hides the label. The
            // DoEvents loop below keeps the form responsive but does not let this handler return
            // until the label is hidden.
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += delegate
            {
                System.Threading.Thread.Sleep(1000);
            };
            w.RunWorkerCompleted += delegate
            {
                lblFactoringProcessNotifier.Visible = false;
            };
            w.RunWorkerAsync();
            while (w.IsBusy) Application.DoEvents();
            #endregion

        }

        /// <summary>
        /// Rebinds the invoices grid to a fresh table from getFactorBrokerDT and resets both
        /// balance labels to a formatted zero before calculateTotals recomputes the totals.
        /// </summary>
        private void btnFactoringAndBrokerPmtsClearInvoices_Click(object sender, EventArgs e)
        {
            factorBroker = getFactorBrokerDT();
            dgvFactorAndBrokerPmtsFactoredInvoices.DataSource = factorBroker;
            label171.Text = "Factoring Receipts Balance : " + format.moneyFormat_to_display("0");
            label216.Text = "Broker Receipts Balance : " + format.moneyFormat_to_display("0");
            calculateTotals();
        }

        /// <summary>
        /// Enters a factor receipt. For one specific factoring company, answering Yes runs
        /// callFactorAndBrokerUpdater and skips enterFactorReceipt. For any other company,
        /// answering Yes opens the spreadsheet form, but updateDB stays true, so enterFactorReceipt
        /// still runs afterwards. The button stays disabled until the finally block.
        /// </summary>
        private void btnFactoringAndBrokerPmtsEnterReceiptFactor_Click(object sender, EventArgs e)
        {
            bool updateDB = true;
            try
            {
                btnFactoringAndBrokerPmtsEnterReceiptFactor.Enabled = false;
                // The rate comes from the static frmELNEBEX.getFactorRate and is passed on as a
                // string once it has been parsed to a double.
                double getEntry = format.toDouble_string(frmELNEBEX.getFactorRate);
                // The receipt date is formatted as yyyy-MM-dd before it reaches
                // enterFactorReceipt, matching the date text used in the queries in this form.
                string receiptDate = dtpFactoringAndBrokerPmtsReceiptDateFactor.Value.ToString("yyyy-MM-dd");
                string reservePercent = txtFactoringAndBrokerPmtsReservePercent.Text;
                string factorCompany = f.factorCompName;

                if (factorCompany == "TRIUMPH BUSINESS CAPITAL LLC")
                {
                    if (showAlert.msg_Question("Would you like to upload an Excel spreadsheet for this update?", "USE SPREADSHEET TO UPDATE") == "Yes")
                    {
                        try
                        {
                            callFactorAndBrokerUpdater();
                        }
                        catch { }
                        // The direct entry is skipped even if callFactorAndBrokerUpdater throws,
                        // because its exception is swallowed before this line.
                        updateDB = false;
                    }
                }
                else if (showAlert.msg_Question("Would you like to upload an Excel spreadsheet for this update?", "USE SPREADSHEET TO UPDATE") == "Yes")
                {
                    // The static department and company fields are set before the form is
                    // constructed, so the new frmUploadSpreadsheet can read them.
                    frmUploadSpreadsheet.department = "Factoring Receipts";
                    frmUploadSpreadsheet.cardProviderOrFactoringCompany = factorCompany;
                    frmUploadSpreadsheet instance = new frmUploadSpreadsheet();
                    instance.Show();
                }

                if (updateDB)
                {
                    enterFactorReceipt(receiptDate, getEntry.ToString(), reservePercent);
                }
            }
            catch
            { }
            finally
            { btnFactoringAndBrokerPmtsEnterReceiptFactor.Enabled = true; }
        }

        /// <summary>
        /// Enters a broker receipt and follows the same spreadsheet choice as the factor button.
        /// One specific company name causes an immediate return without prompting. The finally
        /// block still re-enables the button in that case.
        /// </summary>
        private void btnFactoringAndBrokerPmtsEnterReceiptBroker_Click(object sender, EventArgs e)
        {
            btnFactoringAndBrokerPmtsEnterReceiptBroker.Enabled = false;
            try
            {
                string receiptDate = dtpFactoringAndBrokerPmtsReceiptDateBroker.Value.ToString("yyyy-MM-dd");
                bool updateDB = true;

                if (f.factorCompName == "RTS FINANCIAL SERVICE, INC.")
                {
                    return;
                }
                else if (f.factorCompName == "TRIUMPH BUSINESS CAPITAL LLC")
                {
                    if (showAlert.msg_Question("Would you like to upload an Excel spreadsheet for this update?", "USE SPREADSHEET TO UPDATE") == "Yes")
                    {
                        try
                        {
                            callFactorAndBrokerUpdater();
                        }
                        catch { }
                        updateDB = false;
                    }
                }
                else if (showAlert.msg_Question("Would you like to upload an Excel spreadsheet for this update?", "USE SPREADSHEET TO UPDATE") == "Yes")
                {
                    // "Broker Receipts" tells the upload form which department the spreadsheet is
                    // for; the factor button passes "Factoring Receipts" instead.
                    frmUploadSpreadsheet.department = "Broker Receipts";
                    frmUploadSpreadsheet.cardProviderOrFactoringCompany = f.factorCompName;
                    frmUploadSpreadsheet instance = new frmUploadSpreadsheet();
                    instance.Show();
                }

                // enterBrokerReceipt is skipped only when the updater path was taken above.
                if (updateDB)
                    enterBrokerReceipt(receiptDate);
            }
            catch
            { }
            finally
            { btnFactoringAndBrokerPmtsEnterReceiptBroker.Enabled = true; }
        }

        /// <summary>
        /// Reads new payment documents and lines up upload times per payment date. It then reloads
        /// all loads into the holder grid and shows the loads that were updated. Finally, on a
        /// background worker, it calls getTablesFromDB("Loads_All", dt_Loads, "") and re-enables
        /// the button.
        /// </summary>
        private void btnFactoringAndBrokerPmtsAmazonPmts_Click(object sender, EventArgs e)
        {
            btnFactoringAndBrokerPmtsAmazonPmts.Enabled = false;
            DataTable dt_Loads = new DataTable();
            try
            {
                // The loader's UpdatedLoads list is read below to fill the load-number box.
                SyneRex.BusinessLogic.read_documents.AmazonLoads amazonLoads = new SyneRex.BusinessLogic.read_documents.AmazonLoads("pay", "payy", "payyy");
                // Sets every row of a payment Date to one submittedLocalTime taken from that
                // date's group, so each date maps to a single upload time. The prior-uploads grid
                // groups by submittedLocalTime and deletes by Date and time pairs. MySQL rejects a
                // subquery that reads the table being updated unless it goes through a derived
                // table, which is why the inner select is wrapped as tbl.
                SyneRex.DataAccess.updateData.updateQRY("UPDATE tblBrokerFactoringPmtsMain SET submittedLocalTime = (SELECT submittedLocalTime FROM (SELECT " +
                    "Date, submittedLocalTime,BrokerFactoringPmtID  FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '" + frmELNEBEX._MC + "' GROUP " +
                    "BY Date) AS tbl WHERE tbl.Date = tblBrokerFactoringPmtsMain.Date) WHERE MC_Number = '" + frmELNEBEX._MC + "'");

                // The filter buttons read this table back from
                // dgvFactor_Holder_All_Loads.DataSource, so it must be bound before they are used.
                dt_Loads = SyneRex.DataAccess.getData.get_dt(SyneRex.DataAccess.getData.getTablesFromDB("Loads_All", null, "Yes"));
                dgvFactor_Holder_All_Loads.DataSource = dt_Loads;

                txtFactoringAndBrokerPmtsLoadNumber.Text = "";
                try
                {
                    // If UpdatedLoads cannot be read, the box stays empty, because it was cleared
                    // on the line above.
                    txtFactoringAndBrokerPmtsLoadNumber.Text = string.Join(",", amazonLoads.UpdatedLoads.ToArray());
                }
                catch
                { }

                try
                {
                    // Invokes the Get Load handler directly so the loads just filled into the text
                    // box are displayed.
                    btnFactoringAndBrokerPmtsGetLoad_Click(btnFactoringAndBrokerPmtsGetLoad, null);
                }
                catch
                { }

            }
            catch { }
            finally
            {
                BackgroundWorker w = new BackgroundWorker();
                w.DoWork += delegate
                {
                    // getTablesFromDB is called with dt_Loads only when the load table has rows;
                    // an empty table skips the call.
                    if (dt_Loads.Rows.Count > 0)
                    {
                        SyneRex.DataAccess.getData.getTablesFromDB("Loads_All", dt_Loads, "");
                    }
                };
                w.RunWorkerCompleted += delegate
                {
                    return;
                };
                w.RunWorkerAsync();
                // DoEvents keeps the UI pumping until the worker ends, so the button is re-enabled
                // only after getTablesFromDB has returned.
                while (w.IsBusy) { Application.DoEvents(); }
                btnFactoringAndBrokerPmtsAmazonPmts.Enabled = true;
            }
        }
        /// <summary>
        /// Passes the selected rows to paymentDatesToView for deletion and then styles the
        /// refreshed grid. With no selection, both lists are empty, and the call only reloads the
        /// grid.
        /// </summary>
        private void btnAmazonPriorUploads_Click(object sender, EventArgs e)
        {
            List<string> datesAffected = new List<string>();
            List<string> datesAffected_for_uploadTimes = new List<string>();
            if (dgvAmazonPriorUploads.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgvAmazonPriorUploads.SelectedRows)
                {
                    // Both lists are filled from the same row in the same step, so index i of each
                    // belongs to the same upload; paymentDatesToView depends on that pairing.
                    datesAffected.Add(dr.Cells["Pmt_Date"].Value.ToString());
                    datesAffected_for_uploadTimes.Add(dr.Cells["Uploaded_Time"].Value.ToString());
                }

            }
            paymentDatesToView(datesAffected, datesAffected_for_uploadTimes);


            dgvAmazonPriorUploads.EnableHeadersVisualStyles = false;
            dgvAmazonPriorUploads.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            dgvAmazonPriorUploads.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Silver;

            dgvAmazonPriorUploads.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            dgvAmazonPriorUploads.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // With Fill mode, the widths split in proportion 100:100:200. Uploaded_Time therefore
            // takes 200/400, which is half the grid width.
            dgvAmazonPriorUploads.Columns["Pmt_Date"].FillWeight = 100;
            dgvAmazonPriorUploads.Columns["Total_Pmt"].FillWeight = 100;
            dgvAmazonPriorUploads.Columns["Uploaded_Time"].FillWeight = 200;
            // C2 shows Total_Pmt as currency with two decimals, right-aligned.
            dgvAmazonPriorUploads.Columns["Total_Pmt"].DefaultCellStyle.Format = "C2";
            dgvAmazonPriorUploads.Columns["Total_Pmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvAmazonPriorUploads.AllowUserToAddRows = false;
            dgvAmazonPriorUploads.ClearSelection();
        }

        /// <summary>
        /// Deletes the selected payment uploads when given non-empty lists, and then always reloads
        /// dgvAmazonPriorUploads with one row per upload time. Deletion only proceeds if the
        /// confirmation dialog answers "Yes".
        /// </summary>
        void paymentDatesToView(List<string> datesAffected = null, List<string> datesAffected_for_uploadTimes = null)
        {
            string dates = "";
            string uploaded = "";
            if (datesAffected != null && datesAffected.Count>0)
            {
                // The prompt quotes only the first selected upload time, even when several rows
                // are selected.
                if (SyneRex.BusinessLogic.messages.showAlert.confirmActionWithResponseData("DELETE", "DELETING AMAZON PAYMENTS PREVIOUSLY UPLOADED", "Deleting selected payments uploaded on " + datesAffected_for_uploadTimes[0] + "...", "Type 'DELETE' here, to proceed", "", "").answer_ != "Yes")
                { return; }

                foreach (string x in datesAffected)
                {
                    // Builds a quoted, comma-separated date list for the IN clauses in q2. For
                    // example, two dates A and B give "'A','B'," and the trim below removes the
                    // trailing comma.
                    dates = dates + "'" + DateTime.Parse(x).ToString("yyyy-MM-dd") + "',";
                }
                dates = dates.Trim(new char[] { ',' });;

                foreach (string x in datesAffected_for_uploadTimes)
                {
                    uploaded = uploaded + "'" + DateTime.Parse(x).ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }
                uploaded = uploaded.Trim(new char[] { ',' });;

                // pairs holds literal values for the DELETE; pairsP holds the same condition with
                // @d and @t parameters for the SELECT. For two rows, pairsP becomes "(Date = @d0
                // AND submittedLocalTime = @t0) OR (Date = @d1 AND submittedLocalTime = @t1)".
                string pairs = "", pairsP = "";
                var ps = new List<MySql.Data.MySqlClient.MySqlParameter> { new MySql.Data.MySqlClient.MySqlParameter("@MC", frmELNEBEX._MC) };
                for (int i = 0; i < datesAffected.Count; i++)
                {
                    pairs = pairs + (i > 0 ? " OR " : "") + "(Date = '" + DateTime.Parse(datesAffected[i]).ToString("yyyy-MM-dd") + "' AND submittedLocalTime = '" + DateTime.Parse(datesAffected_for_uploadTimes[i]).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    pairsP = pairsP + (i > 0 ? " OR " : "") + "(Date = @d" + i + " AND submittedLocalTime = @t" + i + ")";
                    ps.Add(new MySql.Data.MySqlClient.MySqlParameter("@d" + i, DateTime.Parse(datesAffected[i]).ToString("yyyy-MM-dd")));
                    ps.Add(new MySql.Data.MySqlClient.MySqlParameter("@t" + i, DateTime.Parse(datesAffected_for_uploadTimes[i]).ToString("yyyy-MM-dd HH:mm:ss")));
                }
                // The affected load numbers are read before the DELETE runs; after the delete
                // their payment rows would be gone. Each number is single-quoted, with embedded
                // quotes doubled, for the IN list in q2.
                string loads = string.Join(",", getData.get_dt("SELECT DISTINCT LoadNumber FROM tblBrokerFactoringPmtsMain WHERE MC_Number = @MC AND (" + pairsP + ")", ps.ToArray()).AsEnumerable().Select(r => "'" + r["LoadNumber"].ToString().Replace("'", "''") + "'"));

                string q1 = "DELETE FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '"+frmELNEBEX._MC+"' AND (" + pairs + ")";
                // Recomputes each affected load from the payment rows that remain on those dates.
                // COALESCE makes the sum 0 when none are left, and the receipt date becomes the
                // latest remaining date, or NULL. MySQL applies single-table SET assignments left
                // to right, so LoadBrokerAmountReceipt receives the newly computed LoadAmount.
                string q2 = "UPDATE tblLoads1 SET LoadAmount = (SELECT COALESCE(SUM(pmtAmount),0) FROM tblBrokerFactoringPmtsMain WHERE MC_Number = LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Date IN(" + dates + ")), LoadBrokerAmountReceipt = LoadAmount, LoadBrokerAmountReceiptDate = (SELECT Date FROM tblBrokerFactoringPmtsMain WHERE MC_Number = LoadThisCo AND tblBrokerFactoringPmtsMain.LoadNumber = tblLoads1.LoadNumber AND Date IN(" + dates + ") ORDER BY Date DESC LIMIT 1) WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber IN (" + loads + ")";

                // When no loads matched, q2 is left out, because "IN ()" with an empty list is not
                // valid SQL. Otherwise both statements are sent in one call.
                updateData.updateQRY(loads == "" ? q1 : q1 + ";" + q2);
            }

            // Grouping by submittedLocalTime gives one row per upload, newest first. Total_Pmt is
            // the sum of that upload's payments.
            dgvAmazonPriorUploads.DataSource = getData.get_dt("SELECT Date AS Pmt_Date,SUM(pmtAmount) AS Total_Pmt, submittedLocalTime AS Uploaded_Time FROM tblBrokerFactoringPmtsMain WHERE MC_Number = '"+frmELNEBEX._MC+"' GROUP BY submittedLocalTime ORDER BY submittedLocalTime DESC");
        }
        private void dgvDisplayAmountDifferences_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1 and are ignored. Only a click in the LoadNumber
            // column opens the edit form.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvDisplayAmountDifferences.Columns[e.ColumnIndex].Name == "LoadNumber")
            {
                // The load number is handed over through the static
                // frmELNEBEX.load_number_for_edit, so it must be set before getMasterEditForm is
                // called.
                frmELNEBEX.load_number_for_edit = dgvDisplayAmountDifferences["LoadNumber", e.RowIndex].Value.ToString();
                dgvEditsAndFormats.getMasterEditForm();
            }
        }

        /// <summary>
        /// Records each edited row index once; the Save handler writes only these rows.
        /// </summary>
        private void dgvFactorAndBrokerPmtsFactoredInvoices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!affectedRows.Contains(e.RowIndex))
            {
                affectedRows.Add(e.RowIndex);
            }
        }

        /// <summary>
        /// Filters the holder grid's loads by the kind chosen in comboBox1 and by a date range,
        /// then shows the matches. Broker kinds compare LoadBrokerAmountReceipt with
        /// LoadInvoiceAmount. Factor kinds compare receipt plus fee with LoadFactoredAmount. For
        /// example, factored 1000, receipt 970 and fee 30 counts as paid in full, while a receipt
        /// of 950 with the same fee gives 980 and counts as a short pay.
        /// </summary>
        private void btnFactoringAndBrokerViewFilteredLoads_Click(object sender, EventArgs e)
        {
            try
            {
                showAlert.getProcessingCounter("View All Balances By Date Range", "Getting balances, please wait...", 500);
                DataTable dt = (DataTable)dgvFactor_Holder_All_Loads.DataSource;
                string firstDate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
                string secondDate = dateTimePicker2.Value.ToString("yyyy-MM-dd");
                string dateType = comboBox1.Text;

                // Text typed into the combo that is not one of its items stops the filter here.
                // The finally block still clears processingStatement.
                if (!comboBox1.Items.Contains(dateType))
                { return; }

                DataTable dataTable = new DataTable();
                switch (dateType)
                {
                    case "Broker - Outstanding":
                        // Broker outstanding is tested by a zero receipt amount, while factor
                        // outstanding is tested by an empty receipt date. All cases compare
                        // yyyy-MM-dd strings against the stored dates.
                        dataTable = new DataView(dt, "LoadBrokerAmountReceipt = 0 AND LoadInvoiceAmount > 0 AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;

                    case "Factor - Outstanding":
                        dataTable = new DataView(dt, "LoadFactoredAmountReceiptDate IS NULL AND LoadInvoiceAmount > 0 AND LoadFactoredAmount > 0 AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Factor - Outstanding By Factor Date":
                        // This is the only case that filters and sorts by LoadFactoredDate instead
                        // of LoadDate.
                        dataTable = new DataView(dt, "LoadFactoredAmountReceiptDate IS NULL AND LoadInvoiceAmount > 0 AND LoadFactoredAmount > 0 AND Cancelled IS NULL AND LoadFactoredDate >= '" + firstDate + "' AND LoadFactoredDate <= '" + secondDate + "'", "LoadFactoredDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Broker - OverPay":
                        dataTable = new DataView(dt, "LoadBrokerAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND LoadBrokerAmountReceipt > LoadInvoiceAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Factor - OverPay":
                        dataTable = new DataView(dt, "LoadFactoredAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND (LoadFactoredAmountReceipt + LoadFactoredAmountFee) > LoadFactoredAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Broker - ShortPay":
                        dataTable = new DataView(dt, "LoadBrokerAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND LoadBrokerAmountReceipt < LoadInvoiceAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Factor - ShortPay":
                        dataTable = new DataView(dt, "LoadFactoredAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND (LoadFactoredAmountReceipt + LoadFactoredAmountFee) < LoadFactoredAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Broker - Paid In Full":
                        dataTable = new DataView(dt, "LoadBrokerAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND LoadBrokerAmountReceipt = LoadInvoiceAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                    case "Factor - Paid In Full":
                        dataTable = new DataView(dt, "LoadFactoredAmountReceiptDate IS NOT NULL AND LoadInvoiceAmount > 0 AND (LoadFactoredAmountReceipt + LoadFactoredAmountFee) = LoadFactoredAmount AND Cancelled IS NULL AND LoadDate >= '" + firstDate + "' AND LoadDate <= '" + secondDate + "'", "LoadDate ASC", DataViewRowState.CurrentRows).ToTable();
                        break;
                }

                // If no case matched, dataTable is still the empty table created above, and an
                // empty list is passed on.
                List<string> loadNumsDV = dataTable.AsEnumerable().Select(row => row["LoadNumber"].ToString()).ToList();

                showFactorAndBroker("", loadNumsDV, b_NewDataSearch: false);
            }
            catch { }
            finally { frmProcessCounter.processingStatement = ""; }
        }

        /// <summary>
        /// Shows loads whose invoice age in days falls within the inclusive range typed in textBox7
        /// and textBox19. Rows with an unparseable LoadInvoiceDate or a non-blank Cancelled value
        /// are excluded. For example, with a range of 30 to 60, an invoice dated 45 days before
        /// today is included. If either box is not an integer, nothing happens.
        /// </summary>
        private void btnFactoringAndBrokerViewFilteredInvoices_Click(object sender, EventArgs e)
        {
            int invAgeStart;
            int invAgeEnd;
            if (Int32.TryParse(textBox7.Text, out invAgeStart) && Int32.TryParse(textBox19.Text, out invAgeEnd))
            {
                // Age is DateTime.Today minus the invoice date, so a time part on the invoice date
                // makes the age fractional. The range check then compares that fractional value.
                var loadNumsInv = (dgvFactor_Holder_All_Loads.DataSource as DataTable)
                    .AsEnumerable().Where(dt=>DateTime.TryParse(dt["LoadInvoiceDate"].ToString(),out _) && string.IsNullOrWhiteSpace(dt["Cancelled"].ToString())).Select(dt => new { dt, invDays = DateTime.Today.Subtract(format.toDateTime(dt["LoadInvoiceDate"].ToString())).TotalDays }).Where(a => a.invDays >= invAgeStart && a.invDays <= invAgeEnd).Select(a=>a.dt["LoadNumber"].ToString()).ToList();

                showFactorAndBroker("", loadNumsInv, b_NewDataSearch: false);
            }
        }

        /// <summary>
        /// Shows the uncancelled, validly invoiced loads of the broker selected in
        /// cmbFactorBrokerSearch. The name must match one of the combo's items exactly.
        /// </summary>
        private void btnFactoringAndBrokerPmtsViewBrokerPmts_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(cmbFactorBrokerSearch.Text) && cmbFactorBrokerSearch.Items.Contains(cmbFactorBrokerSearch.Text))
            {
                string brokerName = cmbFactorBrokerSearch.Text;
                // The ordering compares LoadDate as text, so rows sort by the string form of the
                // date, not by its date value.
                var loadNumsBroker = (dgvFactor_Holder_All_Loads.DataSource as DataTable)
                    .AsEnumerable().Where(dt => DateTime.TryParse(dt["LoadInvoiceDate"].ToString(), out _) && string.IsNullOrWhiteSpace(dt["Cancelled"].ToString())).Select(dt => new { dt, invDays = DateTime.Today.Subtract(format.toDateTime(dt["LoadInvoiceDate"].ToString())).TotalDays }).Where(a => a.dt["LoadBroker"].ToString() == brokerName).OrderByDescending(a => a.dt["LoadDate"].ToString()).Select(a => a.dt["LoadNumber"].ToString()).ToList();

                showFactorAndBroker("", loadNumsBroker, b_NewDataSearch: false);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
