/*
 * Runs the factoring tab: it refreshes factoring rates and the cached load and document tables,
 * lists factored invoices by statement date, load numbers or factored-date range, reverses or
 * resubmits factoring, and fills four detail grids for the current invoice row.
 * callFactorAndBrokerUpdater binds the hidden holder grids for loads and documents. The row-detail
 * handler and both balance buttons cast those grids' DataSource back to DataTable, so that binding
 * must come first. Slow work runs on a BackgroundWorker while the handler spins
 * Application.DoEvents, so the handler returns only after the worker ends, yet the window stays
 * responsive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.IO;

using System.Data;

using System.Diagnostics;
using System.Data.SqlClient;
using System.Drawing;

using SyneRex.BusinessLogic.formats;

using SyneRex.BusinessLogic.messages;
using System.ComponentModel;
using SyneRex.BusinessLogic.Notes;
using SyneRex.DataAccess;

using SyneRex.BusinessLogic.invoices;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.files_ftp;

using SyneRex.BusinessLogic.delete;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.FactoringCompanies.Funding;

namespace SyneRex.UI
{
    public partial class frmFactorAndBroker : Form
    {

        #region // =============================================== '  FACTORING  '  ================================================

        #region // ============================================== '  FACTORING  '  ================================================

        #region // ============================================== '  FACTORING  '  ================================================
        /// <summary>
        /// Refreshes the factoring rates and the cached load and document tables in two worker
        /// phases. When the company-specific step reports updated loads, it lists those loads in
        /// the invoice grid. The first worker only settles f; all reading, binding and database
        /// loading happen in its completed handler on the UI thread. The second worker then re-runs
        /// the table queries against the tables now bound to the holder grids.
        /// </summary>
        private void callFactorAndBrokerUpdater()
        {

            try
            {

                SyneRex.BusinessLogic.time_settings.time.getUserName();
                List<String> processed_loads = new List<string>();
                DataTable dt_Loads = new DataTable();

                DataTable dt_Docs = new DataTable();

                // Opens the processing counter. frmProcessCounter.processingStatement is cleared
                // after the first phase and again in the finally block, so it is reset even when
                // an exception escapes.
                showAlert.getProcessingCounter("Processing Payments", "Updating, please wait...");

                BackgroundWorker bw = new BackgroundWorker();


                // Runs on a thread-pool thread. It replaces f with a new factoringCompany only
                // when f is null or has a blank factorCompName, so the completed handler can read
                // f's members without a null check.
                bw.DoWork += delegate (object sender, DoWorkEventArgs e)
                {

                    if (f == null || string.IsNullOrWhiteSpace(f.factorCompName))
                    {

                        f = new factoringCompany();
                    }
                };
                // Raised back on the UI thread once DoWork ends, which is why it may touch
                // controls; the DoEvents loop below is what lets it run.
                bw.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
                {

                    try
                    {
                        // The two rates are turned into strings and pushed to static properties on
                        // frmELNEBEX. Any exception here is swallowed, leaving the earlier values
                        // in place.
                        string fr = f.factorPercent.ToString();
                        string rr = f.factorReserve.ToString();

                        frmELNEBEX.getReserveRate = rr;
                        frmELNEBEX.getFactorRate = fr;


                        frmELNEBEX.getFactorRate = fr;
                        frmELNEBEX.getReserveRate = rr;
                    }
                    catch
                    {


                    }


                    txtInvoicingAndFactoring.ForeColor = Color.Red;

                    //  ================================== RTS ===================================

                    if (f.factorCompName == "RTS FINANCIAL SERVICE, INC.")
                    {

                        // Only a constructor runs for this name, so processed_loads stays empty
                        // and the automatic load lookup further down is skipped. Names are matched
                        // exactly, case included; any other name runs neither branch.
                        RTSFinancial rTSFinancial = new RTSFinancial();
                    }

                    //  ================================== TRIUMPH BUSINESS CAPITAL ===================================

                    else if (f.factorCompName == "TRIUMPH BUSINESS CAPITAL LLC")
                    {
                        triumphBusinessCapital triumphBusiness = new triumphBusinessCapital();

                        // In this branch the object's UpdatedLoads becomes the list of load
                        // numbers to show once the tables are reloaded.
                        processed_loads = triumphBusiness.UpdatedLoads;
                    }


                    // Both tables are fetched synchronously here on the UI thread, with null and
                    // "Yes" as the last two arguments, and are converted by get_dt.
                    dt_Loads = getData.get_dt(getData.getTablesFromDB("Loads_All", null, "Yes"));

                    dt_Docs = getData.get_dt(getData.getTablesFromDB("Load_Documents_All", null, "Yes"));


                    // Binding to the hidden holder grids publishes the tables to the rest of the
                    // tab. The captured dt_Loads and dt_Docs variables now refer to these same
                    // tables, which the second worker hands back to getTablesFromDB.
                    dgvFactor_Holder_All_Loads.DataSource = dt_Loads;
                    dgvFactor_Holder_All_Documents.DataSource = dt_Docs;

                    try
                    {
                        // With loads reported, for example L1 and L2, the text box gets "L1,L2"
                        // and the Get Load handler lists those loads. A null or empty list skips
                        // this step, and any failure is swallowed.
                        if (processed_loads != null && processed_loads.Count > 0)
                        {
                            txtFactoringAndBrokerPmtsLoadNumber.Text = String.Join(",", processed_loads);
                            // e is passed as null; the Get Load handler never reads it.
                            btnFactoringAndBrokerPmtsGetLoad_Click(btnFactoringAndBrokerPmtsGetLoad, null);
                        }
                    }
                    catch
                    {


                    }

                    panelInvoicingAndFactoringNotice.SendToBack();

                };

                // Starting the worker and then spinning DoEvents until IsBusy clears keeps this
                // method synchronous for its caller, while the window still repaints and handles
                // input.
                bw.RunWorkerAsync();

                // Other event handlers of the form, including a second click on the same control,
                // can run inside this loop.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }


                try
                {
                    panelInvoicingAndFactoringNotice.SendToBack();
                }
                catch
                {


                }

                // Clears the counter's statement before the second phase, which shows no counter
                // of its own.
                frmProcessCounter.processingStatement = "";

                /// Setdatasource data to the updated values
                ///
                BackgroundWorker bwPost = new BackgroundWorker();

                // The second worker re-queries both tables off the UI thread. It passes the
                // instances already bound to the holder grids, with an empty third argument, and
                // its completed handler is empty.
                bwPost.DoWork += delegate (object sender, DoWorkEventArgs e)
                {

                    getData.getTablesFromDB("Loads_All", dt_Loads, "");
                    getData.getTablesFromDB("Load_Documents_All", dt_Docs, "");

                };

                bwPost.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
                {

                };

                // Waits the same way as the first phase, so the method returns only after this
                // second query pass finishes.
                bwPost.RunWorkerAsync();

                while (bwPost.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            finally
            {

                frmProcessCounter.processingStatement = "";
            }


        }

        #region // ================================================  '  MANAGE FACTORING  '  ===============================================

        // frmFactoring
        #region // ============================================== '  MANAGE FACTORING  '  ===============================================
        private void DgvFactorAndBrokerPmtsFactoredDates_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Lists the invoices of one factoring statement when a row of the factored-dates grid
            // is clicked. Every exception is swallowed, including one from a blank or unparsable
            // LoadFactoredDate.
            try
            {

                // Header clicks report a row or column of -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Keeps the invoice grid from showing an empty new row before it is refilled.
                dgvFactorAndBrokerPmtsFactoredInvoices.AllowUserToAddRows = false;

                // The date is parsed with the current culture and rewritten as yyyy-MM-dd; the
                // same string later feeds the receipt-date picker.
                string date = DateTime.Parse(dgvFactorAndBrokerPmtsFactoredDates["LoadFactoredDate", e.RowIndex].Value.ToString()).ToString("yyyy-MM-dd");
                // factorStatementAddress is set only around the showFactorAndBroker call and reset
                // to empty in the finally block, so its value never outlives this click.
                factorStatementAddress = dgvFactorAndBrokerPmtsFactoredDates["LoadFactoringStatementAddress", e.RowIndex].Value.ToString();
                showFactorAndBroker(date, null);

                try
                {

                    // A picker that rejects the text is tolerated, and the invoice list is still
                    // shown.
                    dtpFactoringAndBrokerPmtsReceiptDateFactor.Text = date;
                }
                catch
                {


                }

                // dgvFactorSummary becomes visible only when the listing above did not throw.
                this.dgvFactorSummary.Visible = true;
            }

            catch
            {


            }
            finally
            {
                factorStatementAddress = "";
            }
        }
        /// <summary>
        /// Clears the factoring fields of every load that has at least one selected cell in the
        /// invoice grid, once the user types the confirmation word.
        /// </summary>
        private void btnReverseFactoring_Click(object sender, EventArgs e)
        {
            // Proceeds only when answer_ equals "Yes"; any other answer leaves the loads
            // untouched.
            if (showAlert.confirmActionWithResponseData("YES", "CAUTION - REVERSING FACTORING", "To reverse selected factored invoices, enter 'YES' below", "Type 'YES' here, to proceed").answer_ == "Yes")
            {
                try
                {
                    // This takes the rows that have a highlighted cell. Single quotes are doubled
                    // so each load number stays inside its SQL literal.
                    List<String> loadNumbers = dgvFactorAndBrokerPmtsFactoredInvoices.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct().Select(dr => dr.Cells["LoadNumber"].Value.ToString().Replace("'", "''")).ToList();

                    // Factored date and statement address become NULL and the amount becomes 0,
                    // limited to rows of the current company in frmELNEBEX._MC, with null read as
                    // empty. Example: loads A1 and B'2 give IN('A1','B''2').
                    string statement = $@"UPDATE tblLoads1 SET LoadFactoredDate = NULL,LoadFactoredAmount = 0,LoadFactoringStatementAddress = NULL  
                    WHERE LoadThisCo = '{(frmELNEBEX._MC ?? "").Replace("'", "''")}' and LoadNumber IN('{string.Join("','", loadNumbers.ToArray())}')";

                    // Runs synchronously on the UI thread. A failure goes to the empty catch,
                    // which skips the completion notice below, so the user sees nothing.
                    updateData.updateQRY(statement);

                    // The confirmation dialog is reused as the completion notice, and its answer
                    // is ignored.
                    showAlert.confirmActionWithResponseData("YES", "CAUTION - REVERSING FACTORING", "Invoices reverse factoring process complete", "Process complete");
                }
                catch
                {


                }
            }
        }

        /// <summary>
        /// Resubmits the invoices shown in the factored-invoice grid. Those with a positive
        /// FactoredAmount are refactored; when none qualify, those with a positive InvoiceAmount
        /// are sent as direct billing instead. Both lists go to createFactoringPackageReFactor on a
        /// worker thread.
        /// </summary>
        private void btnResendDisplayedInvoicesForFactoring_Click(object sender, EventArgs e)
        {

            if (showAlert.confirmActionWithResponseData("YES", "RE-SUBMITTING INVOICES FOR FACTORING", "To re-submit invoices, please enter 'YES' below", "Type 'YES' here, to proceed").answer_ != "Yes")
            {
                return;
            }

            // Clears TopMost so other windows, including any opened while resubmitting, can appear
            // above this form; nothing here sets it back.
            TopMost = false;

            try
            {
                // The button is disabled for the run and re-enabled in finally, which also runs on
                // the early return for an empty grid.
                btnResendDisplayedInvoicesForFactoring.Enabled = false;

                // The cast requires the grid to be bound to a DataTable; anything else ends in the
                // empty catch.
                DataTable displayData = (DataTable)dgvFactorAndBrokerPmtsFactoredInvoices.DataSource;

                if (displayData.Rows.Count < 1)
                    return;

                List<string> reFactorInvoiceList = displayData.AsEnumerable()
                    .Where(dr => format.toDouble_string(dr["FactoredAmount"].ToString()) > 0.00)
                    .Select(dr => dr["InvoiceNumber"].ToString()).ToList();

                if (reFactorInvoiceList.Count > 0)
                {
                    // The counter title is pluralized by count: 1 gives "Re-Factoring 1 Invoice",
                    // and 3 gives "Re-Factoring 3 Invoices".
                    showAlert.getProcessingCounter($"Re-Factoring {reFactorInvoiceList.Count} Invoice{(reFactorInvoiceList.Count == 1 ? "" : "s")}", "Currently Factoring, please wait...", 500);
                }
                else
                {
                    // Fallback when no shown invoice has a factored amount. This list may also be
                    // empty, in which case the package call gets an empty list.
                    reFactorInvoiceList = displayData.AsEnumerable()
                       .Where(dr => format.toDouble_string(dr["InvoiceAmount"].ToString()) > 0.00)
                       .Select(dr => dr["InvoiceNumber"].ToString()).ToList();

                    showAlert.getProcessingCounter($"Direct Billing {reFactorInvoiceList.Count} Invoice{(reFactorInvoiceList.Count == 1 ? "" : "s")}", "Currently Billing, please wait...", 500);

                }

                string reFact = "";
                BackgroundWorker bw = new BackgroundWorker();

                // Package creation runs off the UI thread with null as the first argument; the
                // completed handler is empty.
                bw.DoWork += delegate (object sender, DoWorkEventArgs e)
                {

                    reFact = createFactoringPackage.createFactoringPackageReFactor(null, reFactorInvoiceList);

                };

                bw.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
                {
                };

                bw.RunWorkerAsync();

                // Blocks this handler until the package call finishes, while keeping the window
                // responsive.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            catch
            {

            }

            finally
            {
                btnResendDisplayedInvoicesForFactoring.Enabled = true;

                // Resets the processing counter with an empty title and message, also after an
                // exception or the early return.
                showAlert.getProcessingCounter("", "");
            }
        }

        /// <summary>
        /// Clicking a LoadNumber cell opens the master edit form for that load. Separately, when
        /// the grid's selected columns start with Notes, the load's notes open.
        /// </summary>
        private void dgvFactorAndBrokerPmtsFactoredInvoices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {


                if (dgvFactorAndBrokerPmtsFactoredInvoices.Columns[e.ColumnIndex].Name == "LoadNumber")
                {
                    // The load number reaches the edit form through the static
                    // frmELNEBEX.load_number_for_edit, so it must be set before getMasterEditForm
                    // is called.
                    frmELNEBEX.load_number_for_edit = dgvFactorAndBrokerPmtsFactoredInvoices["LoadNumber", e.RowIndex].Value.ToString();
                    dgvEditsAndFormats.getMasterEditForm();
                }

                // Tests the grid's selected columns rather than the clicked column, so this fires
                // only when SelectedColumns[0] is the Notes column.
                if (dgvFactorAndBrokerPmtsFactoredInvoices.SelectedColumns.Count > 0 && dgvFactorAndBrokerPmtsFactoredInvoices.SelectedColumns[0].Name == "Notes")
                {
                    string ld = dgvFactorAndBrokerPmtsFactoredInvoices["LoadNumber", e.RowIndex].Value.ToString();

                    // A blank load number opens nothing.
                    if (ld != "")
                    {
                        enterNotes.displayNotesStatic("1022", ld, displayNotesDT, "", "");
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a stop cell hands the cell position, the stops grid and its Stop_Address
        /// and Stop column names to a new loadStopsDelete. Only its constructor is called, and the
        /// instance is not kept.
        /// </summary>
        private void dgvFactorStops_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            loadStopsDelete loadStopsDelete = new loadStopsDelete(e.RowIndex, e.ColumnIndex, this.dgvFactorStops, "Stop_Address", "Stop");


        }
        /// <summary>
        /// After a stop cell is edited, passes the grid, the broker name in
        /// lblFactorSelectedBrokerName, the cell position, the four stop column names and an
        /// index-to-name map to a new dgvEditsAndFormats. Only its constructor is called.
        /// </summary>
        private void dgvFactorStops_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Keys 0 to 3 follow the column order dt_Stops is built with in the invoice-row
            // handler, so a change to that table's columns must be mirrored here.
            Dictionary<int, string> selectColumns = new Dictionary<int, string>();
            selectColumns.Add(0, "Stop");
            selectColumns.Add(1, "Stop_Address");
            selectColumns.Add(2, "Stop_Date");
            selectColumns.Add(3, "Stop_Time");



            dgvEditsAndFormats dgvEditor = new dgvEditsAndFormats(this.dgvFactorStops, this.lblFactorSelectedBrokerName.Text, e.RowIndex, e.ColumnIndex, "Stop", "Stop_Address", "Stop_Date", "Stop_Time", selectColumns, "Time Zone", "Lat_Lon");
        }
        #endregion //
        #region //
        /// <summary>
        /// Opens a stored load or invoice document chosen in the documents grid, downloading it
        /// first when no local copy exists; only the final display call is guarded.
        /// </summary>
        private void dgvFactorDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                if (dgvFactorDocuments.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                string Doc_Name = dgvFactorDocuments["Doc_Name", e.RowIndex].Value.ToString();

                // Doc_Name may carry a prefix of _MC plus "-1001-". For _MC "123" the prefix is
                // "123-1001-", and "123-1001-X.pdf" yields doc_title "X.pdf". A name without the
                // prefix is used whole, though Substring needs Doc_Name to be at least as long as
                // the prefix.
                string load_prefix = frmELNEBEX._MC + "-1001-";

                string doc_title = Doc_Name.Substring(0, load_prefix.Length) == load_prefix ? Doc_Name.Substring(load_prefix.Length) : Doc_Name;

                // Local copies live in a 1001 folder under frmELNEBEX.doc_Destination, keyed by
                // the unprefixed title.
                string doc_path = frmELNEBEX.doc_Destination + "\\1001\\" + doc_title;

                // Only a missing file triggers an FTP download; its constructor is called and the
                // object is discarded. An existing local file is used as it is.
                if (!File.Exists(doc_path))
                {
                    _ = new ftp_Download_Doc(doc_title, "1001");
                }

                string doc_type = "Confirmation";

                // id_num is the text from index 18 up to the last hyphen, so the title must have a
                // hyphen at index 18 or later.
                string id_num = doc_title.Substring(18, doc_title.LastIndexOf('-') - 18);

                string dept_name = "Load";

                // A title containing "invoice" in any case is shown as an Invoice in the Invoice
                // department. Other titles keep the Load department and take their type from the
                // last hyphen onward, minus a .pdf or .PDF extension; for example "...-BOL.pdf"
                // gives "-BOL".
                if (doc_title.ToLower().Contains("invoice"))
                {
                    doc_type = "Invoice";
                    dept_name = "Invoice";
                }
                else
                {
                    doc_type = doc_title.Substring(doc_title.LastIndexOf('-')).Replace(".pdf", "").Replace(".PDF", "");
                }

                // The viewer shows the delete button but hides the document selection controls.
                ManageDocuments.documentDisplaySetup document = new ManageDocuments.documentDisplaySetup()
                {
                    file_path = doc_path,
                    deptName = dept_name,
                    deptNumber = "1001",
                    showDeleteButton = "Yes",
                    showDocSelectionControls = "No",
                    id_number = id_num,
                    docTitle = doc_type
                };

                // Display errors are swallowed here, while errors from the download and name
                // parsing above leave this handler.
                try
                {
                    ManageDocuments.getNewDocument(document, "");
                }
                catch { }
            }
        }

        /// <summary>
        /// Reuses the click handler so that any selection change, not only a click, refreshes the
        /// detail grids. It passes null arguments, which the click handler never reads.
        /// </summary>
        private void dgvFactorAndBrokerPmtsFactoredInvoices_SelectionChanged(object sender, EventArgs e)
        {
            dgvFactorAndBrokerPmtsFactoredInvoices_Click(dgvFactorAndBrokerPmtsFactoredInvoices, null);
        }

        /// <summary>
        /// Fills the amounts, stops, people and documents grids for the load in the current invoice
        /// row. It draws on the holder tables bound by callFactorAndBrokerUpdater and on the form's
        /// driver, staff and truck-owner grids. If no cached row matches, nothing is rebound and
        /// the detail grids keep what they showed before.
        /// </summary>
        private void dgvFactorAndBrokerPmtsFactoredInvoices_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgvFactorAndBrokerPmtsFactoredInvoices;

            if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex > -1 && dgv.CurrentCell.RowIndex > -1)
            {
                int x = dgv.CurrentCell.ColumnIndex;
                int y = dgv.CurrentCell.RowIndex;

                // The blank new row has no load number, so it is skipped.
                if (dgv.Rows[y].IsNewRow)
                {
                    return;
                }

                string ld = dgvFactorAndBrokerPmtsFactoredInvoices["LoadNumber", y].Value.ToString();

                // The Notes column opens the notes window before the details are filled.
                if (dgv.Columns[x].Name == "Notes" && ld != "")
                {
                    enterNotes.displayNotesStatic("1022", ld, displayNotesDT, "", "");
                }

                DataTable displayLoad = new DataTable();
                DataTable dispatchLoads = (DataTable)dgvFactor_Holder_All_Loads.DataSource;

                DataTable dispatchStaff = (DataTable)dgv_DriversHolder.DataSource;
                DataTable staffMembers = (DataTable)dgv_StaffHolder.DataSource;
                DataTable truckOwners = (DataTable)dgvDriverSettlementTruckOwnerDirectory.DataSource;
                DataTable documents = (DataTable)dgvFactor_Holder_All_Documents.DataSource;



                // Full_Name is an expression column added once per table; the Contains checks stop
                // repeated clicks from adding it again, which DataColumnCollection.Add would
                // reject. For staff and owners it joins sFirstName and sLastName with a space, so
                // A and B give "A B". For drivers it copies FullName.
                if (!staffMembers.Columns.Contains("Full_Name"))
                {
                    staffMembers.Columns.Add("Full_Name", typeof(String), "sFirstName + ' ' + sLastName");
                }
                if (!truckOwners.Columns.Contains("Full_Name"))
                {
                    truckOwners.Columns.Add("Full_Name", typeof(String), "sFirstName + ' ' + sLastName");
                }

                if (!dispatchStaff.Columns.Contains("Full_Name"))
                {
                    dispatchStaff.Columns.Add("Full_Name", typeof(String), "FullName");
                }

                // Fresh tables are built on every call, so each row change replaces the detail
                // grids' data instead of adding to it.
                DataTable dt_Stops = new DataTable();
                DataTable dt_Amounts = new DataTable();
                DataTable dt_People = new DataTable();
                DataTable dt_Documents = new DataTable();

                dt_Stops.Columns.Add("Stop", typeof(String));
                dt_Stops.Columns.Add("Stop_Address", typeof(String));
                dt_Stops.Columns.Add("Stop_Date", typeof(String));
                dt_Stops.Columns.Add("Stop_Time", typeof(String));

                dt_Amounts.Columns.Add("Title", typeof(String));
                dt_Amounts.Columns.Add("Amount", typeof(double));

                dt_People.Columns.Add("Department", typeof(String));
                dt_People.Columns.Add("Number", typeof(String));
                dt_People.Columns.Add("Name", typeof(String));
                dt_People.Columns.Add("Phone", typeof(String));
                dt_People.Columns.Add("Email", typeof(String));

                dt_Documents.Columns.Add("Title", typeof(String));
                dt_Documents.Columns.Add("Date", typeof(String));
                dt_Documents.Columns.Add("Doc_Name", typeof(String));

                // The load is looked up in the cached Loads_All table rather than the database,
                // and only the first match, displayDataLoad[0], is shown.
                DataRow[] displayDataLoad = dispatchLoads.Select("LoadNumber = '" + ld + "'");
                DataRow displayRow = null;


                if (displayDataLoad.Count() > 0)
                {

                    displayRow = displayDataLoad[0];

                    // Stops 1 to 12 are checked, and only stops with a non-blank address are
                    // listed. A stop with no date or time shows it blank.
                    for (int x1 = 1; x1 < 13; x1++)
                    {
                        if (!string.IsNullOrWhiteSpace(displayRow[string.Format("Stop{0}", x1)].ToString()))
                        {
                            // Dates display as MM/dd/yyyy and times as hh:mm tt. A value that is
                            // not null must parse as a date, or the exception leaves this handler.
                            dt_Stops.Rows.Add(x1,
                                              displayRow[string.Format("Stop{0}", x1)].ToString(),
                                              displayRow.IsNull(string.Format("Stop{0}_Date", x1)) ? "" : DateTime.Parse(displayRow[string.Format("Stop{0}_Date", x1)].ToString()).ToString("MM/dd/yyyy"),
                                              displayRow.IsNull(string.Format("Stop{0}_Time", x1)) ? "" : DateTime.Parse(displayRow[string.Format("Stop{0}_Time", x1)].ToString()).ToString("hh:mm tt"));
                        }
                    }




                    double loadAmount, loadLumper, loadDetention, loadTONU, loadOther1;


                    // A blank cell is read as "0", and TryParse also yields 0 for text it cannot
                    // parse, so every amount row has a number. Example: "" gives 0 and "1200.5"
                    // gives 1200.5.
                    double.TryParse(string.IsNullOrWhiteSpace(displayRow["LoadAmount"].ToString()) ? "0" : displayRow["LoadAmount"].ToString(), out loadAmount);
                    double.TryParse(string.IsNullOrWhiteSpace(displayRow["LoadLumper"].ToString()) ? "0" : displayRow["LoadLumper"].ToString(), out loadLumper);
                    double.TryParse(string.IsNullOrWhiteSpace(displayRow["LoadDetention"].ToString()) ? "0" : displayRow["LoadDetention"].ToString(), out loadDetention);
                    double.TryParse(string.IsNullOrWhiteSpace(displayRow["LoadTONU"].ToString()) ? "0" : displayRow["LoadTONU"].ToString(), out loadTONU);
                    double.TryParse(string.IsNullOrWhiteSpace(displayRow["LoadOther1"].ToString()) ? "0" : displayRow["LoadOther1"].ToString(), out loadOther1);


                    // The four fixed charges always get rows, even at 0. The other charge is
                    // listed only when LoadOtherTitle1 is not blank, with that title as its label.
                    dt_Amounts.Rows.Add("Amount", loadAmount);
                    dt_Amounts.Rows.Add("Lumper", loadLumper);
                    dt_Amounts.Rows.Add("Detention", loadDetention);
                    dt_Amounts.Rows.Add("TONU", loadTONU);

                    string otherTitle = displayRow["LoadOtherTitle1"].ToString();

                    if (!string.IsNullOrWhiteSpace(otherTitle))
                    {
                        dt_Amounts.Rows.Add(otherTitle, loadOther1);
                    }

                    string loadDispatcher = displayRow["LoadDispatcher"].ToString();

                    string loadDriver1 = displayRow["LoadDriver1"].ToString();
                    string loadDriver2 = displayRow["LoadDriver2"].ToString();

                    string loadBroker = displayRow["LoadBroker"].ToString();
                    string loadOwner = "";

                    // These three strings are reused for each person row and blanked before every
                    // lookup after the first, so one person's details never carry into the next
                    // row. The dispatcher's email is never read from the staff row and stays
                    // blank.
                    string loadPersonFullName = "", loadPersonPhone = "", loadPersonEmail = "";


                    // ================================ STAFF MEMBERS

                    DataRow[] getStaff = staffMembers.Select("sStaffNumber = '" + loadDispatcher + "'");

                    if (getStaff.Count() > 0)
                    {
                        loadPersonFullName = getStaff[0]["Full_Name"].ToString();
                        loadPersonPhone = getStaff[0]["sPhone"].ToString();
                    }

                    // A person with no match still gets a row, holding only the department and
                    // number.
                    dt_People.Rows.Add("Dispatcher", loadDispatcher, loadPersonFullName, loadPersonPhone, loadPersonEmail);

                    // ================================ DRIVER

                    DataRow[] getDriver1 = dispatchStaff.Select("DriverNumber = '" + loadDriver1 + "'");

                    loadPersonPhone = loadPersonEmail = loadPersonFullName = "";

                    if (getDriver1.Count() > 0)
                    {
                        loadPersonFullName = getDriver1[0]["Full_Name"].ToString();
                        loadPersonPhone = getDriver1[0]["CellPhone"].ToString();
                        loadPersonEmail = getDriver1[0]["EmailAddress"].ToString();
                    }

                    dt_People.Rows.Add("Driver1", loadDriver1, loadPersonFullName, loadPersonPhone, loadPersonEmail);

                    // ================================ SECOND DRIVER


                    DataRow[] getDriver2 = dispatchStaff.Select("DriverNumber = '" + loadDriver2 + "'");
                    loadPersonPhone = loadPersonEmail = loadPersonFullName = "";

                    if (getDriver2.Count() > 0)
                    {
                        loadPersonFullName = getDriver2[0]["Full_Name"].ToString();
                        loadPersonPhone = getDriver2[0]["CellPhone"].ToString();
                        loadPersonEmail = getDriver2[0]["EmailAddress"].ToString();
                    }

                    dt_People.Rows.Add("Driver2", loadDriver2, loadPersonFullName, loadPersonPhone, loadPersonEmail);

                    //// ================================ TRUCK OWNER

                    try
                    {
                        // The owner row is built inside its own try, so a failure there drops just
                        // that row and the other details are still shown.
                        if (truckOwners != null)
                        {
                            DataRow[] getOwner = truckOwners.Select("sStaffNumber = '" + loadOwner + "'");
                            loadPersonPhone = loadPersonEmail = loadPersonFullName = "";

                            if (getOwner.Count() > 0)
                            {
                                loadPersonFullName = getOwner[0]["sFirstName"].ToString() + " " + getOwner[0]["sLastName"].ToString();
                                loadPersonPhone = getOwner[0]["sPhone"].ToString();
                                loadPersonEmail = getOwner[0]["sEmail"].ToString();
                            }

                            dt_People.Rows.Add("Owner", loadOwner, loadPersonFullName, loadPersonPhone, loadPersonEmail);
                        }
                    }
                    catch
                    {

                    }

                    // =========================================================

                    DataRow[] getDocs = documents.Select("LoadNumber = '" + ld + "'", "Doc_Title ASC");

                    // Documents come from the cached Load_Documents_All table, sorted by
                    // Doc_Title, and keep Doc_Name so that a click can open the file.
                    foreach (DataRow dr in getDocs)
                    {
                        dt_Documents.Rows.Add(dr["Doc_Title"].ToString(), dr["Doc_Date"].ToString(), dr["Doc_Name"].ToString());
                    }


                    // A null broker shows as blank in the label whose text the stop-edit handler
                    // passes on.
                    lblFactorSelectedBrokerName.Text = loadBroker == null ? "" : loadBroker;

                    this.dgvFactorAmounts.DataSource = dt_Amounts;
                    this.dgvFactorStops.DataSource = dt_Stops;
                    this.dgvFactorPeople.DataSource = dt_People;
                    this.dgvFactorDocuments.DataSource = dt_Documents;

                    // Doc_Name is hidden but stays in the table, because the documents click
                    // handler reads it from the grid.
                    this.dgvFactorDocuments.Columns["Doc_Name"].Visible = false;

                    // Amounts display as currency with two decimals and are right-aligned; the
                    // underlying column holds doubles.
                    dgvFactorAmounts.Columns["Amount"].DefaultCellStyle.Format = "C2";
                    dgvFactorAmounts.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    List<DataGridView> dgvsToAlter = new List<DataGridView>();

                    dgvsToAlter.Add(dgvFactorAmounts);
                    dgvsToAlter.Add(dgvFactorStops);
                    dgvsToAlter.Add(dgvFactorPeople);
                    dgvsToAlter.Add(dgvFactorDocuments);

                    // Gives the four detail grids a shared look: no row headers, a custom header
                    // colour, theme colours from frmELNEBEX, filled columns, no new-row line and
                    // no initial selection.
                    foreach (DataGridView dgvFactor in dgvsToAlter)
                    {
                        dgvFactor.DefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Regular);
                        dgvFactor.RowHeadersVisible = false;

                        dgvFactor.EnableHeadersVisualStyles = false;
                        dgvFactor.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSlateGray;
                        dgvFactor.DefaultCellStyle.BackColor = frmELNEBEX.inputBackColor();
                        dgvFactor.BackgroundColor = frmELNEBEX.inputBackColor();

                        dgvFactor.GridColor = frmELNEBEX.borderColor();

                        dgvFactor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        dgvFactor.AllowUserToAddRows = false;

                        dgvFactor.ClearSelection();
                    }




                    // The address header carries the stop count; for example, three stops give
                    // "Stop_Address   (3)".
                    dgvFactorStops.Columns["Stop_Address"].HeaderText = String.Format("Stop_Address   ({0})", dt_Stops.Rows.Count);


                    // FillWeight values are relative within each grid. The stop weights sum to
                    // 45+299+84+85=513, so the address column takes 299/513, about 58% of the
                    // width.
                    this.dgvFactorAmounts.Columns["Amount"].FillWeight = 91f;
                    this.dgvFactorAmounts.Columns["Title"].FillWeight = 86f;

                    this.dgvFactorStops.Columns["Stop"].FillWeight = 45f;
                    this.dgvFactorStops.Columns["Stop_Address"].FillWeight = 299f;
                    this.dgvFactorStops.Columns["Stop_Date"].FillWeight = 84f;
                    this.dgvFactorStops.Columns["Stop_Time"].FillWeight = 85f;

                    this.dgvFactorPeople.Columns["Department"].FillWeight = 76f;
                    this.dgvFactorPeople.Columns["Number"].FillWeight = 72f;
                    this.dgvFactorPeople.Columns["Name"].FillWeight = 154f;
                    this.dgvFactorPeople.Columns["Phone"].FillWeight = 87f;
                    this.dgvFactorPeople.Columns["Email"].FillWeight = 122f;

                    this.dgvFactorDocuments.Columns["Title"].FillWeight = 85f;
                    this.dgvFactorDocuments.Columns["Date"].FillWeight = 119f;

                }
            }
        }

        /// <summary>
        /// Sends the payments panel back before closing the form.
        /// </summary>
        private void btnFactoringAndBrokerPmtsExit_Click(object sender, EventArgs e)
        {
            panelFactorAndBrokerPmts.SendToBack();
            this.Close();
        }
        #endregion //
        #region //
        /// <summary>
        /// Exports the factored-invoice grid as shown, under the name InvoicesFactored.
        /// </summary>
        private void btnFactorSaveAsExcel_Click(object sender, EventArgs e)
        {
            ManageDocuments.saveAsExcel(this.dgvFactorAndBrokerPmtsFactoredInvoices, "InvoicesFactored", null);
        }

        private void btnFactorAndBrokerPmts_Click(object sender, EventArgs e)
        {
            factorAndBrokerPmtsSetup();
        }

        /// <summary>
        /// Opens notes for the first selected row, or, when no full row is selected, for the row of
        /// the first selected cell. A blank load number or any exception does nothing.
        /// </summary>
        private void btnFactoringAndBrokerPmtsNotes_Click(object sender, EventArgs e)
        {
            try
            {
                string ld_ = "";

                DataGridViewSelectedRowCollection selectedRows = dgvFactorAndBrokerPmtsFactoredInvoices.SelectedRows;

                if (selectedRows.Count > 0)
                {
                    ld_ = selectedRows[0].Cells["LoadNumber"].Value.ToString();
                }
                else if (dgvFactorAndBrokerPmtsFactoredInvoices.SelectedCells.Count > 0)
                {
                    int selectedRowIndex = dgvFactorAndBrokerPmtsFactoredInvoices.SelectedCells[0].RowIndex;
                    ld_ = dgvFactorAndBrokerPmtsFactoredInvoices["LoadNumber", selectedRowIndex].Value.ToString();
                }

                if (ld_ != "")
                {
                    enterNotes.displayNotesStatic("1022", ld_, displayNotesDT, "", "");
                }
            }
            catch
            {


            }
        }


        /// <summary>
        /// Lists invoices for the load numbers typed in the text box or, when it is empty, for the
        /// loads of the selected rows. callFactorAndBrokerUpdater fills the text box with a
        /// comma-separated list and calls this handler directly.
        /// </summary>
        private void btnFactoringAndBrokerPmtsGetLoad_Click(object sender, EventArgs e)
        {

            try
            {

                if (txtFactoringAndBrokerPmtsLoadNumber.Text != "")
                {
                    showFactorAndBroker("", loadListToQuery(txtFactoringAndBrokerPmtsLoadNumber));

                    // When the first listed row has a FactoredDate, the receipt-date picker is set
                    // to that date through format.dateFormat_to_db.
                    if (dgvFactorAndBrokerPmtsFactoredInvoices.Rows.Count > 0 && dgvFactorAndBrokerPmtsFactoredInvoices["FactoredDate", 0].Value != null)
                    {

                        dtpFactoringAndBrokerPmtsReceiptDateFactor.Text = format.dateFormat_to_db(dgvFactorAndBrokerPmtsFactoredInvoices["FactoredDate", 0].Value.ToString());
                    }
                }
                else
                {
                    // With no typed numbers, the selected rows supply the loads. With nothing
                    // selected, showFactorAndBroker gets an empty list.
                    List<string> loadsToUpdate = new List<string>();

                    foreach (DataGridViewRow dgvRow in dgvFactorAndBrokerPmtsFactoredInvoices.SelectedRows)
                    {
                        if (!dgvRow.IsNewRow)
                        {
                            loadsToUpdate.Add(dgvRow.Cells["LoadNumber"].Value.ToString());
                        }
                    }

                    showFactorAndBroker("", loadsToUpdate);
                }
            }
            catch
            {


            }
        }

        /// <summary>
        /// Lists the loads whose LoadFactoredDate, converted by format.toDateTime, falls between
        /// the two pickers' dates, with both bounds included. There is no catch, so a failure
        /// propagates after the finally block clears the counter statement.
        /// </summary>
        private void btnFactoringAndBrokerPmtsViewAllBalancesRange_Click(object sender, EventArgs e)
        {
            try
            {
                showAlert.getProcessingCounter("View All Balances By Date Range", "Getting balances, please wait...", 500);

                DataTable dt = (DataTable)dgvFactor_Holder_All_Loads.DataSource;

                DateTime start_Date = dtpFactoringAndBrokerPmtsViewAllBalancesRangeStart.Value.Date;
                DateTime end_Date = dtpFactoringAndBrokerPmtsViewAllBalancesRangeEnd.Value.Date;

                // Each row is paired with its converted date, so the filter and the load-number
                // projection read the same value.
                List<string> getLoadNumber = dt.AsEnumerable().Select(_dt => new { dt = _dt, factorDate = format.toDateTime(_dt["LoadFactoredDate"].ToString()) })
                    .Where(a => a.factorDate >= start_Date && a.factorDate <= end_Date).Select(a => a.dt["LoadNumber"].ToString()).ToList();

                this.showFactorAndBroker("", getLoadNumber);

            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }

        private void btnSendPmtReminder_Click(object sender, EventArgs e)
        {
            /// send 25 -> 35
            ///
            createInvoices.sendInvoiceFollowUpEmails(25, 35);
        }

        /// <summary>
        /// Lists every load in the cached holder table, whatever its factored date. Like the range
        /// button it has no catch, and its finally block clears the counter statement.
        /// </summary>
        private void btnFactoringAndBrokerPmtsViewAllBalances_Click(object sender, EventArgs e)
        {
            try
            {
                showAlert.getProcessingCounter("View All Balances", "Getting balances, please wait...", 500);

                DataTable dt = (DataTable)dgvFactor_Holder_All_Loads.DataSource;

                List<string> getLoadNumber = dt.AsEnumerable().Select(_dt => _dt["LoadNumber"].ToString()).ToList();
                showFactorAndBroker("", getLoadNumber);

            }
            finally
            {
                frmProcessCounter.processingStatement = "";
            }
        }

        #endregion //
        #endregion //

        #endregion //

        #endregion //

        #endregion //
    }

}
