/*
 * Loads factored-load rows into the factored-invoices grid, fills in factor and broker receipt
 * amounts and dates, colors each row by what is still unpaid, and sums the grid into labels and a
 * one-row summary grid. showFactorAndBroker builds the factorBroker table from the all-loads
 * holder grid, filtered either by a factored date plus statement address or by a list of load or
 * invoice numbers. It then computes per-row and overall balances, stores them in
 * factorReceiptBalance and brokerReceiptBalance, and calls calculateTotals, which reads those
 * stored balances. enterFactorReceipt and enterBrokerReceipt fill only cells still at zero or at
 * the 0001-01-01 date, then call calculateTotals. update_Load_Lists reloads the holder tables that
 * showFactorAndBroker selects from, and updatePmtEntriesNow runs the queued updates before calling
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;


using SyneRex.Properties;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.DataAccess;
using System.Windows.Forms;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.FactoringCompanies.Funding;

namespace SyneRex.UI
{
    public partial class frmFactorAndBroker : Form
    {
        /// <summary>
        /// Sums the money columns of each non-new row of the factored-invoices grid and rewrites
        /// each row's Invoice_Age. It then shows the sums in labels and rebinds dgvFactorSummary as
        /// a single summary row. The two balance columns come from factorReceiptBalance and
        /// brokerReceiptBalance as last set by showFactorAndBroker, not from this loop, so edits
        /// made to the grid after that call do not change them here.
        /// </summary>
        private void calculateTotals()
        {
            try
            {
                // Each add below has its own catch, so a missing, null or unconvertible cell adds
                // nothing to its total and does not stop the other columns of the row.
                double invoiceAmountTotal = 0, factoredAmountTotal = 0, factoringFeeTotal = 0, fundedViaFactoringTotal = 0, fundedViaBrokerTotal = 0, reserves_rcvd = 0;
                foreach (DataGridViewRow row in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
                {
                    if(!row.IsNewRow)
                    {
                        try
                        {
                            string fromDate = "", toDate = "";
                            // Age starts from FactoredDate and falls back to InvoiceDate only when
                            // reading FactoredDate throws, such as on a null Value. A present but
                            // empty FactoredDate is kept as an empty string.
                            try { fromDate = row.Cells["FactoredDate"].Value.ToString(); }
                            catch 
                            { try { fromDate = row.Cells["InvoiceDate"].Value.ToString(); } catch { }  }

                            // Age runs up to the broker funding date, or up to today in yyyy-MM-dd
                            // form when that cell is blank or unreadable, so invoices not yet paid
                            // by the broker keep aging.
                            try { toDate = !string.IsNullOrWhiteSpace(row.Cells["FundedDate_Broker"].Value.ToString()) ? row.Cells["FundedDate_Broker"].Value.ToString() : DateTime.Now.ToString("yyyy-MM-dd");  }
                            catch { toDate = DateTime.Now.ToString("yyyy-MM-dd"); }

                            double age = 0;
                            // If invoiceAge throws, for example on an empty fromDate, the age
                            // written to the row is 0.
                            try { age = invoiceAge(fromDate, toDate); } catch { }
                            row.Cells["Invoice_Age"].Value = age;

                            try { invoiceAmountTotal += format.toDouble_string(row.Cells["InvoiceAmount"].Value.ToString()); } catch { }
                            try { factoredAmountTotal += format.toDouble_string(row.Cells["FactoredAmount"].Value.ToString()); } catch { }
                            try { factoringFeeTotal += format.toDouble_string(string.IsNullOrWhiteSpace(row.Cells["FactorFeeAmount"].ToString()) ? "0" : row.Cells["FactorFeeAmount"].Value.ToString()); } catch { }
                            try { fundedViaFactoringTotal += format.toDouble_string(row.Cells["FundedAmount_Factoring"].Value.ToString()); } catch { }
                            try { fundedViaBrokerTotal += format.toDouble_string(row.Cells["FundedAmount_Broker"].Value.ToString()); } catch { }                            
                            try { reserves_rcvd += format.toDouble_string(string.IsNullOrWhiteSpace(row.Cells["FundedAmount_Reserve"].Value.ToString()) ? "0" : row.Cells["FundedAmount_Reserve"].Value.ToString()); } catch { }
                        }
                        catch { }
                    }
                }

                // Count is taken from the grid's Rows.Count, not counted inside the loop above.
                double totalCount = dgvFactorAndBrokerPmtsFactoredInvoices.Rows.Count;

                label333.Text = ("Invoiced: " + format.moneyFormat_to_display(invoiceAmountTotal.ToString()) + "            Factored: " + format.moneyFormat_to_display(factoredAmountTotal.ToString()) + "            Factoring Fee: " + format.moneyFormat_to_display(factoringFeeTotal.ToString()) + "            From Factoring: " + format.moneyFormat_to_display(fundedViaFactoringTotal.ToString()) + "            From Broker: " + format.moneyFormat_to_display(fundedViaBrokerTotal.ToString()));
                label57.Text = "Count: " + totalCount;

                label395.Text = ("Reserve Received: " + format.moneyFormat_to_display(reserves_rcvd.ToString()));


                // The summary table holds exactly one row, and the value order on the next lines
                // must match this column order, since DataRowCollection.Add fills columns by
                // position.
                DataTable dt = new DataTable();
                dt.Columns.AddRange(new DataColumn[] { new DataColumn("Count", typeof(double)), new DataColumn("Invoiced", typeof(double)), new DataColumn("Factored", typeof(double)), new DataColumn("Factoring Fee", typeof(double)), new DataColumn("From Factoring", typeof(double)), new DataColumn("From Broker", typeof(double)), new DataColumn("Reserve Received", typeof(double)), new DataColumn("Factoring Receipts Balance", typeof(double)), new DataColumn("Broker Receipts Balance", typeof(double)) });
                dt.Rows.Add(new object[] { totalCount, invoiceAmountTotal, factoredAmountTotal, factoringFeeTotal, fundedViaFactoringTotal, fundedViaBrokerTotal, reserves_rcvd, factorReceiptBalance, brokerReceiptBalance});

                // tmp_dgvCargoType is only another reference to dgvFactorSummary, so all the
                // styling below lands on that grid.
                DataGridView tmp_dgvCargoType = dgvFactorSummary;
                List<string> dollarCells = new List<string> { "Factoring Receipts Balance", "Broker Receipts Balance" };
            
                int width = 0;
                // Binding the table generates the columns, so DataSource must be set before the
                // column loop below can style them.
                tmp_dgvCargoType.DataSource = dt;
                tmp_dgvCargoType.EnableHeadersVisualStyles = false;
                tmp_dgvCargoType.RowHeadersVisible = false;

                tmp_dgvCargoType.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 12, FontStyle.Bold);
                tmp_dgvCargoType.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
                tmp_dgvCargoType.ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;
                tmp_dgvCargoType.DefaultCellStyle.BackColor = Color.Orange;

                tmp_dgvCargoType.AllowUserToAddRows = false;
                foreach (DataGridViewColumn column in tmp_dgvCargoType.Columns)
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // The two balance columns get 200 px and the others 115 px. With 9 columns
                    // that is 2×200 + 7×115 = 1205, which becomes the grid's Width.
                    if (dollarCells.Contains(column.Name))
                        column.Width = 200;
                    else
                        column.Width = 115;

                    // Every column except Count is shown as currency with two decimals.
                    if (column.Name != "Count")
                        column.DefaultCellStyle.Format = "C2";

                    width += column.Width;
                }

                // Height is the header plus the single row plus one pixel, so the grid shows
                // exactly its one row. Rows[0] exists because one row was added and
                // AllowUserToAddRows is off.
                tmp_dgvCargoType.Height = tmp_dgvCargoType.ColumnHeadersHeight + tmp_dgvCargoType.Rows[0].Height + 1;
                tmp_dgvCargoType.Enabled = true;
                // The width is applied while the grid is enabled. The grid is then left disabled,
                // so the summary cannot take input or selection.
                tmp_dgvCargoType.Width = width;
                tmp_dgvCargoType.Enabled = false;
                tmp_dgvCargoType.ScrollBars = ScrollBars.None;
                tmp_dgvCargoType.ShowEditingIcon = false;
                tmp_dgvCargoType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                tmp_dgvCargoType.ClearSelection();
                tmp_dgvCargoType.Top = 2;
            }
            catch { }
        }
    
        /// <summary>
        /// Loads the all-loads and all-documents tables and binds them to the two holder grids. It
        /// then passes those same bound tables back to getTablesFromDB on a BackgroundWorker, with
        /// an empty flag instead of "Yes". The caller stays in a DoEvents loop until the worker
        /// finishes, so both calls have run when this returns. showFactorAndBroker reads
        /// dgvFactor_Holder_All_Loads.DataSource as its row source.
        /// </summary>
        private void update_Load_Lists()
        {                
             DataTable dt_Loads         = getData.get_dt(getData.getTablesFromDB("Loads_All", null, "Yes"));
            DataTable dt_Docs           = getData.get_dt(getData.getTablesFromDB("Load_Documents_All", null, "Yes"));

        dgvFactor_Holder_All_Loads.DataSource          = dt_Loads;
            dgvFactor_Holder_All_Documents.DataSource   = dt_Docs;

                var worker = new BackgroundWorker();
            // The worker acts on the same DataTable instances already bound to the grids, not on
            // copies made for the background thread.
            worker.DoWork += (s, ee) =>
            {
                getData.getTablesFromDB("Loads_All", dt_Loads, "");
                getData.getTablesFromDB("Load_Documents_All", dt_Docs, "");
             };
            // The completed handler does nothing; completion is detected by the IsBusy loop below
            // instead.
            worker.RunWorkerCompleted += (s, ee) =>
            {
             };

                worker.RunWorkerAsync();
            // Application.DoEvents keeps the message loop running while waiting, so other UI
            // events can be handled before this method returns.
            while (worker.IsBusy)
                Application.DoEvents();
        }

        

        /// <summary>
        /// Shows the reserve percent and binds the list of factored dates with their statement
        /// addresses. The percent is 1 − f.factorReserve − f.factorPercent. For example, 0.10 and
        /// 0.03 give 0.87, which P3 formats with three decimals as 87.000 percent.
        /// </summary>
        private void factorAndBrokerPmtsSetup()
        {
            try
            {
                double factorPercent        = (1 - f.factorReserve) - f.factorPercent;                
                txtFactoringAndBrokerPmtsReservePercent.Text = factorPercent.ToString("P3");     
                                
                // Limited to the current MC in frmELNEBEX._MC and to loads with a positive
                // factored amount. Grouping by LoadFactoringStatementAddress gives one row per
                // statement address, newest factored date first.
                string sql                  = "SELECT DISTINCT LoadFactoredDate,LoadFactoringStatementAddress FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadFactoredAmount > 0 GROUP BY LoadFactoringStatementAddress ORDER BY LoadFactoredDate DESC, LoadFactoringStatementAddress DESC";
                DataTable loadFactored_dt   = getData.get_dt(sql);

                        dgvFactorAndBrokerPmtsFactoredDates.DataSource = loadFactored_dt;
                       dgvFactorAndBrokerPmtsFactoredDates.Columns["LoadFactoredDate"].HeaderText = "Date\nFactored";                       
                        dgvFactorAndBrokerPmtsFactoredDates.Columns["LoadFactoredDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The address column stays in the bound table though hidden.
                    // showFactorAndBroker filters on a factored date together with
                    // factorStatementAddress.
                    dgvFactorAndBrokerPmtsFactoredDates.Columns["LoadFactoringStatementAddress"].Visible = false;                

                    dgvFactorAndBrokerPmtsFactoredDates.Left    = 3;
                dgvFactorAndBrokerPmtsFactoredDates.Width   = 101;
                
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs the query held in fundingFromFactorCo.thisfactor once per value list and logs each
        /// load's status into loads_updated. thisPkg is overwritten at once with
        /// fundingFromFactorCo.thisfactor, so the package actually used is that one. The finally
        /// block reloads the holder tables whether or not an update threw.
        /// </summary>
        private void updatePmtEntriesNow(fundingFromFactorCo.FactoringAndBroker thisPkg)
        {
            try
            {
                thisPkg = fundingFromFactorCo.thisfactor;

                foreach (List<string> vals in thisPkg.string_Values)
                {
                    // Index 5 of each value list is read as the load number for the log text. A
                    // list with fewer than six entries throws here and ends the loop through the
                    // catch.
                    string LoadNumber   = vals[5];
                    // The same query text and parameter names are reused for every list; only the
                    // values in vals change from row to row.
                    var val = updateData.update_with_Parameters(thisPkg.queryStr_, thisPkg.parameters_, null, vals).status_;
                    fundingFromFactorCo.thisfactor.loads_updated.Add("LoadNumber: " + LoadNumber + " :: " + val);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                update_Load_Lists();
            }
        }

        /// <summary>
        /// Applies a broker payment dated PmtDate to each grid row. An unpaid broker amount
        /// defaults to the full invoice amount. The reserve is then derived: invoice 1000 with
        /// factorReserve 0.10 gives a potential reserve of 100. Broker 1000 − factoring 870 − fee
        /// 30 gives a current reserve of 100. The reserve cell is only filled when the current
        /// reserve is positive.
        /// </summary>
        private void enterBrokerReceipt(string PmtDate)
        {
            try
            {
                double factorReserve    = f.factorReserve;

                // A PmtDate that DateTime.Parse rejects throws here, before any row is changed.
                DateTime ApprovedDate   = DateTime.Parse(PmtDate);
                
                foreach (DataGridViewRow row    in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
                {
                    if(!row.IsNewRow)
                    {
                        try
                        {
                            double potentialReserve = 0;
                            // Potential reserve is the invoice amount times f.factorReserve,
                            // rounded to cents. It stays 0 if the invoice cell cannot be read.
                            try { potentialReserve = Math.Round(format.toDouble_string(row.Cells["InvoiceAmount"].Value.ToString()) * factorReserve, 2); }catch { }

                            double currentReserve   = 0;
                            // A zero broker amount counts as unpaid and is replaced by the invoice
                            // amount as text. A nonzero amount is left as entered.
                            if (format.toDouble_string(row.Cells["FundedAmount_Broker"].Value.ToString()) == 0)
                                row.Cells["FundedAmount_Broker"].Value = row.Cells["InvoiceAmount"].Value.ToString();

                            // A date that converts to 0001-01-01 (DateTime.MinValue) counts as
                            // unset and gets PmtDate in display form. A real date is kept.
                            if (format.dateFormat_to_db( row.Cells["FundedDate_Broker"].Value.ToString()) == "0001-01-01")
                                row.Cells["FundedDate_Broker"].Value = format.dateFormat_to_display(PmtDate);

                            // Current reserve is broker funded minus factoring funded minus fee,
                            // rounded to cents. It stays 0 if any of the three cells fails to
                            // read, which then blocks the reserve fill below.
                            try { currentReserve = Math.Round(format.toDouble_string(row.Cells["FundedAmount_Broker"].Value.ToString()) - format.toDouble_string(row.Cells["FundedAmount_Factoring"].Value.ToString()) - format.toDouble_string(row.Cells["FactorFeeAmount"].Value.ToString()),2); } catch { }

                            // An existing nonzero reserve is never overwritten. A zero one is
                            // filled only when money remains after factoring and fee.
                            if (format.toDouble_string(row.Cells["FundedAmount_Reserve"].Value.ToString()) == 0 && currentReserve > 0)
                            {
                                // The rate-based reserve wins when positive. For example, with
                                // potential 100 and current 95, 100 is written; the current
                                // remainder is used only when the potential is 0.
                                row.Cells["FundedAmount_Reserve"].Value = potentialReserve > 0 ? potentialReserve.ToString() : currentReserve.ToString();

                                // The reserve date is filled only when it is still unset and a
                                // positive reserve amount now sits beside it.
                                if (format.dateFormat_to_db(row.Cells["FundedDate_Reserve"].Value.ToString()) == "0001-01-01" && currentReserve > 0 && format.toDouble_string(row.Cells["FundedAmount_Reserve"].Value.ToString()) > 0)
                                    row.Cells["FundedDate_Reserve"].Value = format.dateFormat_to_display(PmtDate);
                            }

                            // Age here starts from FundedDate_Factoring and ends at the broker
                            // date, or today when there is none.
                            string fromDate = "", toDate = "";
                            try { fromDate = row.Cells["FundedDate_Factoring"].Value.ToString(); } catch { }
                            try { toDate = !string.IsNullOrWhiteSpace(row.Cells["FundedDate_Broker"].Value.ToString()) ? row.Cells["FundedDate_Broker"].Value.ToString() : DateTime.Now.ToString("yyyy-MM-dd"); } catch { toDate = DateTime.Now.ToString("yyyy-MM-dd"); }

                            row.Cells["Invoice_Age"].Value = invoiceAge(fromDate, toDate);
   
                        }
                        catch { }
                    }
                }

                // A second pass clears the reserve date on every row whose reserve is zero,
                // including rows the first pass skipped through its catch. This means no date is
                // left beside a zero reserve.
                foreach (DataGridViewRow row in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
                {
                    if(!row.IsNewRow)
                    {
                        if (format.toDouble_string(row.Cells["FundedAmount_Reserve"].Value.ToString()) == 0)
                            row.Cells["FundedDate_Reserve"].Value = DBNull.Value;                        
                    }
                }

               // Re-sums the grid after the cell changes; the summary balance columns still use
               // the stored balances.
               calculateTotals();
            }
            catch (Exception ex)
            {

            }
        }
      
        /// <summary>
        /// Applies a factor payment. PmtFactorRate is the fee share, and the funded share is the
        /// smaller of the converted reservePercent and 1 − fee share. For example, with
        /// PmtFactorPerc 0.03 and factorReserve 0.90, factorRate is 0.97 and 0.90 is used, so
        /// factored 1000 gives fee 30 and funded 900. With factorReserve 0.98, the 0.97 cap gives
        /// 970.
        /// </summary>
        private void enterFactorReceipt(string PmtDate, string PmtFactorRate, string reservePercent)
        {
            try
            {
                double PmtFactorPerc    = format.toDouble_string(PmtFactorRate);

                // A PmtDate that DateTime.Parse rejects throws here, before the percent text or
                // any row changes.
                DateTime ApprovedDate   = DateTime.Parse(PmtDate);

                double factorReserve    = format.toDouble_string(format.percentFormat_to_db(reservePercent));
                   

                double factorRate       = (1 - PmtFactorPerc);  
                // Shows the same capped share that is applied to the rows below.
                txtFactoringAndBrokerPmtsReservePercent.Text = (factorReserve > factorRate ? factorRate : factorReserve).ToString("P3");

                foreach (DataGridViewRow row in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
                {
                    if(!row.IsNewRow)
                    {
                        try
                        {
                            // Fee and funding are based on the row's FactoredAmount cell, not on
                            // InvoiceAmount.
                            double invoiceAmount    = format.toDouble_string(row.Cells["FactoredAmount"].Value.ToString());

                            // A fee already entered (nonzero) is kept; only a zero fee is computed
                            // from the rate.
                            if (format.toDouble_string(row.Cells["FactorFeeAmount"].Value.ToString()) == 0)
                                row.Cells["FactorFeeAmount"].Value = Math.Round(invoiceAmount * PmtFactorPerc, 2);

                            // A nonzero factoring amount is kept; a zero one gets the capped share
                            // of the factored amount, rounded to cents.
                            if(format.toDouble_string(row.Cells["FundedAmount_Factoring"].Value.ToString()) == 0)
                                row.Cells["FundedAmount_Factoring"].Value = (factorReserve > factorRate ?  Math.Round(invoiceAmount * factorRate, 2) : Math.Round(invoiceAmount * factorReserve, 2));

                            // The factoring date is filled with PmtDate only when it is still at
                            // the 0001-01-01 value.
                            if (format.dateFormat_to_db(row.Cells["FundedDate_Factoring"].Value.ToString()) == "0001-01-01")
                                row.Cells["FundedDate_Factoring"].Value = format.dateFormat_to_display(PmtDate);                            

                            string fromDate = "", toDate = "";
                            try { fromDate = row.Cells["FundedDate_Factoring"].Value.ToString(); } catch { }
                            // The age ends at the broker date when one is present, otherwise
                            // today.
                            try { toDate = string.IsNullOrWhiteSpace(row.Cells["FundedDate_Broker"].Value.ToString()) ? DateTime.Now.ToString("yyyy-MM-dd") : row.Cells["FundedDate_Broker"].Value.ToString(); }
                            catch { toDate = DateTime.Now.ToString("yyyy-MM-dd"); }

                            row.Cells["Invoice_Age"].Value = invoiceAge(fromDate, toDate);
                        }
                        catch (Exception ex) {  string val = ex.Message;  }
                    }
                }                

                calculateTotals();
            }
            catch (Exception ex)
            {
                string val = ex.Message;
            }            
        }
        

        /// <summary>
        /// Rebuilds the factored-invoices grid. When factoredDate is not blank, rows are selected
        /// by that date and factorStatementAddress; otherwise they match loadNumbers on LoadNumber
        /// or LoadInvoiceNumber. The method then styles the grid, colors unpaid cells and writes
        /// each row's balances into its header. affectedRows is reset at the end whether or not an
        /// error was shown.
        /// </summary>
        private void showFactorAndBroker(string factoredDate, List<string> loadNumbers, bool b_NewDataSearch = true)
        {
            try
            {
                // Values are added to factorBroker by position, so the order of this comma list
                // must match the columns returned by getFactorBrokerDT.
                List<string> fbDT_indexes_0 = ld_FactorBroker.Split(',').ToList();

                List<string> FactorBroker_moneyValues       = new List<string> { "InvoiceAmount", "FactoredAmount", "FactorFeeAmount", "FundedAmount_Factoring", "FundedAmount_Broker", "FundedAmount_Reserve" };
                List<string> FactorBroker_dateValues        = new List<string> { "InvoiceDate", "FactoredDate", "FundedDate_Factoring", "FundedDate_Broker", "FundedDate_Reserve" };
                // These columns become read-only and grey; only the funded amounts and dates stay
                // editable.
                List<string> FactorBroker_disableValues     = "LoadNumber,InvoiceNumber,InvoiceDate,InvoiceAmount,FactoredDate,FactoredAmount,BrokerName,Notes".Split(',').ToList();
                
                // Balance labels are reset to zero first, so a failure later in the method leaves
                // zeros showing rather than old figures.
                label171.Text       = "Factoring Receipts Balance : " + format.moneyFormat_to_display("0");
                
                label216.Text       = "Broker Receipts Balance : " + format.moneyFormat_to_display("0");

                label395.Text       = "Reserve Received: " + format.moneyFormat_to_display("0");

                // Notes for the current MC are loaded once here and counted per row further down.
                DataTable dt_Notes          = getData.get_dt("SELECT * FROM tblNotes WHERE MC_Number = '" + frmELNEBEX._MC + "'");
                DataTable all_loads         = (DataTable)dgvFactor_Holder_All_Loads.DataSource;
                displayNotesDT              = dt_Notes;

                try
                {
                    // factorBroker is replaced by whatever getFactorBrokerDT returns before rows
                    // are appended to it.
                    factorBroker = getFactorBrokerDT();

                    // For loadNumbers {"A1","B2"} the filter becomes LoadNumber IN('A1','B2') OR
                    // LoadInvoiceNumber IN('A1','B2'). An empty list gives IN(''), which matches
                    // only empty numbers.
                    string sel = (!string.IsNullOrWhiteSpace(factoredDate) ? "LoadFactoredDate = '" + factoredDate + "' AND LoadFactoringStatementAddress = '" + factorStatementAddress + "'" : "LoadNumber IN('" + string.Join("','", loadNumbers) + "') OR LoadInvoiceNumber IN('" + string.Join("','", loadNumbers) + "')");

                    DataRow[] rows = all_loads.Select(sel, "LoadInvoiceNumber DESC");

                    if (rows.Count() > 0)
                    {
                        List<object> vals = new List<object>();
                        foreach (DataRow row in rows)
                        {
                            vals = new List<object>();
                            // An entry of "0" adds the number 0 in place of a source column. Other
                            // names are read from the load row by name.
                            foreach (string s in fbDT_indexes_0)
                            {
                                if (s != "0")
                                {
                                    // The type is chosen by a case-insensitive substring of the
                                    // column name. A blank date becomes null, amounts become
                                    // doubles, and anything else becomes text.
                                    if (s.ToLower().Contains("date"))
                                        vals.Add(!string.IsNullOrWhiteSpace(row[s].ToString()) ? format.dateFormat_to_display(row[s].ToString()) : null);
                                    else if (s.ToLower().Contains("amount"))
                                        vals.Add(format.toDouble_string(row[s].ToString()));
                                    else
                                        vals.Add(row[s].ToString());
                                }
                                else
                                    vals.Add(format.toDouble_string(s));
                            }

                            factorBroker.Rows.Add(vals.ToArray());
                        }
                    }
                }
                catch (Exception ex)
                {
                    string cc = ex.Message;
                }
                
                // AcceptChanges marks the rebuilt rows as unchanged, so later grid edits show up
                // as changes against this state.
                factorBroker.AcceptChanges();
                dgvFactorAndBrokerPmtsFactoredInvoices.DataSource = factorBroker;                
                
                label57.Text = string.Format("Count:  {0}", factorBroker.Rows.Count);                

                // The wide row header holds the factoring and broker balance text built for each
                // row below.
                dgvFactorAndBrokerPmtsFactoredInvoices.RowHeadersWidth = 320;
                foreach (string col in FactorBroker_moneyValues)
                {
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].DefaultCellStyle.Format = "C2";
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;                                        
                }

                foreach (string col in FactorBroker_dateValues)
                {
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].DefaultCellStyle.Format = "MM/dd/yyyy";
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }                

                foreach (string col in FactorBroker_disableValues)
                {
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].ReadOnly = true;
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[col].DefaultCellStyle.BackColor = Color.FromName("LightGray");
                }

                // Captions are applied by position to the first columns, with spaces turned into
                // line breaks for two-line headers.
                for (int d = 0; d < ld_FactorBrokerCaptions.Count; d++)
                {
                    dgvFactorAndBrokerPmtsFactoredInvoices.Columns[d].HeaderText = ld_FactorBrokerCaptions[d].Replace(" ", "\n");

                }

                foreach (DataGridViewColumn d in dgvFactorAndBrokerPmtsFactoredInvoices.Columns)
                    d.Width = 80;

                dgvFactorAndBrokerPmtsFactoredInvoices.Columns["LoadNumber"].Width      = 130;
                dgvFactorAndBrokerPmtsFactoredInvoices.Columns["BrokerName"].Width      = 230;

                try { dgvFactorAndBrokerPmtsFactoredInvoices.Columns["Notes"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; } catch { }
                double totInvAmount = 0, totFactFeeAmount = 0, totFundedViaByFactoring = 0, totFundedViaBroker = 0, totReserve_rcvd = 0, count = 0;

                // Per-row pass: sums the columns, resets cell colors, computes both balances and
                // marks unpaid or mismatched cells. A failure in one row skips the rest of that
                // row only.
                foreach (DataGridViewRow dr in dgvFactorAndBrokerPmtsFactoredInvoices.Rows)
                {
                    if (dr != null)
                        if (!dr.IsNewRow && dr.Cells["InvoiceAmount"] != null && dr.Cells["InvoiceAmount"].Value != null) 
                        {
                            try
                            {
                                double thisInvAmount = format.toDouble_string(dr.Cells["InvoiceAmount"].Value.ToString());
                                double thisFactFeeAmount = format.toDouble_string(dr.Cells["FactorFeeAmount"].Value.ToString());
                                double thisFundedViaByFactoring = format.toDouble_string(dr.Cells["FundedAmount_Factoring"].Value.ToString());
                                double thisFundedViaBroker = format.toDouble_string(dr.Cells["FundedAmount_Broker"].Value.ToString());
                                double thisReserveRcvd = format.toDouble_string(dr.Cells["FundedAmount_Reserve"].Value.ToString());
                                double thisFactoredAmount = format.toDouble_string(dr.Cells["FactoredAmount"].Value.ToString());

                                totInvAmount        += thisInvAmount;
                                totFactFeeAmount    += thisFactFeeAmount;
                                totFundedViaByFactoring += thisFundedViaByFactoring;
                                totFundedViaBroker  += thisFundedViaBroker;
                                totReserve_rcvd     += thisReserveRcvd;

                                dr.HeaderCell.Style.BackColor = Color.LightGray;

                                dr.Cells["FundedAmount_Reserve"].Style.BackColor        = Color.White;
                                dr.Cells["FundedDate_Reserve"].Style.BackColor          = Color.White;
                                dr.Cells["FundedAmount_Factoring"].Style.BackColor      = Color.White;
                                dr.Cells["FundedDate_Factoring"].Style.BackColor        = Color.White;
                                dr.Cells["FundedAmount_Broker"].Style.BackColor         = Color.White;
                                dr.Cells["FundedDate_Broker"].Style.BackColor           = Color.White;                                

                                // Factoring balance is invoice − fee − factoring funded − reserve
                                // when something was factored. For example, 1000 − 30 − 900 − 70 =
                                // 0. When the factored amount is not positive, that factored
                                // amount itself is used.
                                double fact_BalDue          = thisFactoredAmount > 0 ? thisInvAmount - thisFactFeeAmount - thisFundedViaByFactoring - thisReserveRcvd : thisFactoredAmount;
                                // Broker balance is invoice minus broker funded. For example, 1000
                                // − 0 = 1000 still due.
                                double broker_BalDue        = thisInvAmount - thisFundedViaBroker;
                                string fundFromFactDisplay  = format.moneyFormat_to_display(fact_BalDue.ToString());
                                string fundFromBrokerDisplay= format.moneyFormat_to_display(broker_BalDue.ToString());

                                List<int> included_indexes = new List<int> { 0, 1, 2, 3, 4, 5 };
                                // Padding table indexed by text length below; it has 8 entries, so
                                // index range 0 to 7.
                                List<string> addl_Spaces = new List<string> { " ", "  ", "   ", "     ", "       ", "         ", "           ", "            " };

                                dr.Cells["FundedAmount_Reserve"].Style.ForeColor = Color.Black;
                                dr.Cells["FundedDate_Reserve"].Style.ForeColor = Color.Black;
                                dr.Cells["FundedAmount_Factoring"].Style.ForeColor = Color.Black;
                                dr.Cells["FundedDate_Factoring"].Style.ForeColor = Color.Black;
                                dr.Cells["FundedAmount_Broker"].Style.ForeColor = Color.Black;
                                dr.Cells["FundedDate_Broker"].Style.ForeColor = Color.Black;

                                //THESE ARE TO MARK THE UNPAID COLUMNS IN RED
                                if (dr.Cells["FundedAmount_Reserve"].Value == null || format.toDouble_string(dr.Cells["FundedAmount_Reserve"].Value.ToString())  == 0)
                                {
                                    // The reserve is marked red only when factoring has paid but a
                                    // factoring balance is still nonzero.
                                    if (fact_BalDue != 0 && thisFundedViaByFactoring > 0)
                                    {
                                        dr.Cells["FundedAmount_Reserve"].Style.BackColor    = Color.Red;
                                        dr.Cells["FundedDate_Reserve"].Style.BackColor      = Color.Red;
                                        dr.Cells["FundedAmount_Reserve"].Style.ForeColor = Color.White;
                                        dr.Cells["FundedDate_Reserve"].Style.ForeColor = Color.White;
                                    }
                                }
                                else if(format.toDouble_string(dr.Cells["FundedAmount_Reserve"].Value.ToString()) != 0)
                                {
                                    dr.Cells["FundedAmount_Reserve"].Style.BackColor = Color.LightGreen;
                                    dr.Cells["FundedDate_Reserve"].Style.BackColor = Color.LightGreen;
                                }

                                if (dr.Cells["FundedAmount_Factoring"].Value == null || format.toDouble_string(dr.Cells["FundedAmount_Factoring"].Value.ToString()) == 0)
                                {
                                    // The factoring cells are marked red when the load was
                                    // factored but nothing has been funded by factoring yet.
                                    if (format.toDouble_string(dr.Cells["FactoredAmount"].Value.ToString())  > 0 && thisFundedViaByFactoring == 0)
                                    {
                                        dr.Cells["FundedAmount_Factoring"].Style.BackColor  = Color.Red;
                                        dr.Cells["FundedDate_Factoring"].Style.BackColor    = Color.Red;
                                        dr.Cells["FundedAmount_Factoring"].Style.ForeColor = Color.White;
                                        dr.Cells["FundedDate_Factoring"].Style.ForeColor = Color.White;
                                    }                                        
                                }
                                else if (format.toDouble_string(dr.Cells["FundedAmount_Factoring"].Value.ToString()) != 0)
                                {
                                    dr.Cells["FundedAmount_Factoring"].Style.BackColor = Color.LightGreen;
                                    dr.Cells["FundedDate_Factoring"].Style.BackColor = Color.LightGreen;
                                }

                                if (dr.Cells["FundedAmount_Broker"].Value == null || format.toDouble_string(dr.Cells["FundedAmount_Broker"].Value.ToString()) == 0)
                                {
                                    // The broker cells turn red whenever the broker amount is zero
                                    // or missing.
                                    if (thisFundedViaBroker == 0)
                                    {
                                        dr.Cells["FundedAmount_Broker"].Style.BackColor = Color.Red;
                                        dr.Cells["FundedDate_Broker"].Style.BackColor = Color.Red;
                                        dr.Cells["FundedAmount_Broker"].Style.ForeColor = Color.White;
                                        dr.Cells["FundedDate_Broker"].Style.ForeColor = Color.White;
                                    }
                                }
                                else if (format.toDouble_string(dr.Cells["FundedAmount_Broker"].Value.ToString()) != 0)
                                {
                                    dr.Cells["FundedAmount_Broker"].Style.BackColor = Color.LightGreen;
                                    dr.Cells["FundedDate_Broker"].Style.BackColor = Color.LightGreen;
                                }

                                // Orange marks a load whose factored amount differs from its
                                // invoice amount.
                                if (thisInvAmount != thisFactoredAmount)
                                {
                                    dr.Cells["FactoredAmount"].Style.BackColor = Color.Orange;
                                    dr.Cells["InvoiceAmount"].Style.BackColor  = Color.Orange;
                                }

                                var thislen = fundFromFactDisplay.Length;
                                var thislen2 = fundFromBrokerDisplay.Length;

                                // Each space in the money text is widened to 12 − length − 1
                                // spaces taken from addl_Spaces. For example, length 9 gives index
                                // 2, which is three spaces. Lengths outside 4 to 11 fall outside
                                // the list and throw into the row's catch, leaving the header and
                                // notes unset.
                                fundFromFactDisplay = fundFromFactDisplay.Replace(" ", addl_Spaces[((12 - thislen) - 1)]);
                                fundFromBrokerDisplay = fundFromBrokerDisplay.Replace(" ", addl_Spaces[((12 - thislen2) - 1)]);
                                
                                dr.HeaderCell.Value = null;
                                dr.HeaderCell.Value = "FACTORING:   " + fundFromFactDisplay + "         BROKER:   " + fundFromBrokerDisplay;

                                // A balance above 0.1 on either side turns the header green, and
                                // one below −0.1 turns it orange. Within ±0.1 it stays the grey
                                // set above.
                                if ((fact_BalDue > 0.1 || broker_BalDue > 0.1))
                                    dr.HeaderCell.Style.BackColor = Color.LightGreen;
                                else if ((fact_BalDue < -0.1 || broker_BalDue < -0.1))
                                {
                                    dr.HeaderCell.Style.BackColor = Color.Orange;
                                }
                                
                                //Check Notes
                                int notesCount = new DataView(dt_Notes, "LoadNumber = '" + dr.Cells["LoadNumber"].Value.ToString() + "' AND Dept = '1022'", "NoteID DESC", DataViewRowState.CurrentRows).Count; ;
                                // The Notes cell is overwritten with the count of notes in
                                // dt_Notes for this load with Dept '1022', and turns yellow when
                                // there is at least one.
                                dr.Cells["Notes"].Value = notesCount; 
                                if(notesCount >0)
                                    dr.Cells["Notes"].Style.BackColor = Color.Yellow;
                                else
                                    dr.Cells["Notes"].Style.BackColor = Color.LightGray;
                            }
                            catch
                            {

                            }
                        }
                }

                // The summed funded amounts are turned into overall balances using the same
                // formulas as the per-row balances, reusing the total variables.
                totFundedViaByFactoring = totInvAmount - totFactFeeAmount - totFundedViaByFactoring - totReserve_rcvd;
                totFundedViaBroker = totInvAmount - totFundedViaBroker;

                // Stored for calculateTotals, which puts them in the summary grid's two balance
                // columns.
                factorReceiptBalance    = totFundedViaByFactoring;
                brokerReceiptBalance    = totFundedViaBroker;

                label171.Text           = "Factoring Receipts Balance : " + format.moneyFormat_to_display(totFundedViaByFactoring.ToString());
                
                label216.Text           = "Broker Receipts Balance : " + format.moneyFormat_to_display(totFundedViaBroker.ToString());

                label395.Left = btnFactoringAndBrokerPmtsViewAllBalances.Left;
                
                // Called last because it rewrites Invoice_Age, the count label and the reserve
                // label from the freshly bound grid.
                calculateTotals();

            }
            catch (Exception ss)
            {
                // Any error outside the per-row catches is shown to the user in an info message.
                showAlert.msg_Info(ss.Message, "Show Error");
            }
            // affectedRows is replaced with an empty list after every call, whether it succeeded
            // or showed an error.
            affectedRows = new List<int>();
        }
    }
}
