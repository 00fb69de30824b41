/*
 * This partial class holds the event handlers for the load-edit screen. They open a load by number
 * or by invoice, show its documents, edit and delete its stops, and run confirm-then-act commands
 * on it. Each command button copies this.load_number and asks for a typed confirmation through
 * showAlert.confirmActionWithResponseData. It then calls a business-logic routine and finishes
 * with refreshAfterAction, which reloads the loads table and reruns cmbEditLoadNumber_Leave. The
 * static frmELNEBEX.load_number_for_edit carries the current load number between forms, and
 * timerEditLoads_Tick redraws whenever it differs from the combo text. A non-empty
 * editingDisableButtons makes the timer disable the three action group boxes until
 * refreshAfterAction clears it.
 */
using AuthorizeNet.Api.Contracts.V1;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.delete;
using SyneRex.BusinessLogic.edits;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.invoices;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Notes;
using SyneRex.BusinessLogic.Reports;
using SyneRex.DataAccess;
using SyneRex.UI;
using MaterialSkin;
using MaterialSkin.Controls;
using Microsoft.VisualBasic;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmEditLoad : Form
    {
        /// <summary>
        /// Opens the notes dialog for department "1001" and the trimmed load number. It passes ""
        /// as the fourth argument, where btnSettleNotesViewAll_Click passes "Yes".
        /// </summary>
        void btnSettleNotes_Click(object sender, EventArgs e)
        {
            // The notes come from currLoad.Notes_All, so they belong to whatever load showLoadInfo
            // last placed in currLoad, not necessarily the one in the combo text.
            enterNotes.displayNotesStatic("1001", cmbEditLoadNumber.Text.Trim(), getData.CreateDataTable(currLoad.Notes_All), "", "");
        }

        private void btnSettleNotesViewAll_Click(object sender, EventArgs e)
        {
            enterNotes.displayNotesStatic("1001", cmbEditLoadNumber.Text.Trim(), getData.CreateDataTable(currLoad.Notes_All), "Yes", "");
        }

        /// <summary>
        /// On opening, the pending-delete labels start empty. If another form has already shared a
        /// load number, that load is shown at once.
        /// </summary>
        private void frmEditLoad_Load(object sender, EventArgs e)
        {
            lblInvoiceToDelete.Text = "";
            lblDocumentToDelete.Text = "";

            if (!string.IsNullOrWhiteSpace(frmELNEBEX.load_number_for_edit))
            {
                cmbEditLoadNumber.Text = frmELNEBEX.load_number_for_edit;
                showLoadInfo(frmELNEBEX.load_number_for_edit);
                // The text is set again after showLoadInfo, so the combo ends up holding the
                // shared number whatever showLoadInfo does to it. The combo text then equals
                // load_number_for_edit, and the timer does not refresh a second time.
                cmbEditLoadNumber.Text = frmELNEBEX.load_number_for_edit;
            }
        }

        /// <summary>
        /// This is the single refresh path for the screen. Selecting an item, the timer sync and
        /// refreshAfterAction all call it. It upper-cases the number, clears the pending-delete
        /// labels, shares the number through frmELNEBEX.load_number_for_edit and reloads the load.
        /// </summary>
        private void cmbEditLoadNumber_Leave(object sender, EventArgs e)
        {
            cmbEditLoadNumber.Text = cmbEditLoadNumber.Text.ToUpper();

            lblInvoiceToDelete.Text = "";
            lblDocumentToDelete.Text = "";

            // The ID and miles labels are blanked before the reload, so values from the previous
            // load do not remain on screen if showLoadInfo does not fill them.
            lblEditLoadID.Text = "";
            lblLoadMiles.Text = "";

            load_number = cmbEditLoadNumber.Text;
            // Writing the shared field is what stops timerEditLoads_Tick from treating the combo
            // as out of sync on its next tick.
            frmELNEBEX.load_number_for_edit = load_number;

            showLoadInfo(load_number);

            //pendng
            var dt = SyneRex.BusinessLogic.Reports.generalNotices.get_the_ready_reports(frmELNEBEX._MC);

            // Each amount uses the format "$ #,##0.00", so 12345.6 becomes "$ 12,345.60", followed
            // by its count in parentheses. The three segments are separated by four spaces.
            string pendingReport =
            $"Ready To Invoice {dt.readyToInvoiceAmount.ToString("$ #,##0.00")} ({dt.readyToInvoiceCount})    "
            + $"Ready To Factor {dt.readyToFactorAmount.ToString("$ #,##0.00")} ({dt.readyToFactorCount})    "
            + $"BOL Pending {dt.readyForBOLAmount.ToString("$ #,##0.00")} ({dt.readyForBOLCount})\n";

            lblPendingsReport.Text = pendingReport;

        }


        /// <summary>
        /// Picking an item from the list runs the same path as leaving the box after typing, so
        /// both routes upper-case, share and redraw in the same way.
        /// </summary>
        private void cmbEditLoadNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbEditLoadNumber_Leave(cmbEditLoadNumber, null);
        }

        /// <summary>
        /// This only resolves the invoice to a load number and shares it. It does not redraw. The
        /// timer sees frmELNEBEX.load_number_for_edit differ from the combo text and performs the
        /// refresh.
        /// </summary>
        private void cmbEditLoadInvoice_Leave(object sender, EventArgs e)
        {
            string invoiceNumber = cmbEditLoadInvoice.Text;
            if (!string.IsNullOrWhiteSpace(invoiceNumber))
            {
                // The filter runs on the cached "Loads" table from getData.getTableData, matching
                // LoadInvoiceNumber against the text as typed.
                DataRow[] loadRows = getData.getTableData("Loads")
                    .Select("LoadInvoiceNumber = '" + invoiceNumber + "'");

                // When several rows share the invoice number, only the first row's load is taken.
                // With no match, both load_number and the shared field keep their old values.
                if (loadRows.Count() > 0)
                {
                    load_number = loadRows[0]["LoadNumber"].ToString();
                    frmELNEBEX.load_number_for_edit = load_number;
                }
            }
        }

        /// <summary>
        /// Header cells have a row or column index of -1 and are ignored. For a real cell, the
        /// grid, the cell position and the "Stop_Address" and "Stop" column names go to
        /// loadStopsDelete.
        /// </summary>
        private void dgvFactorStops_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                new loadStopsDelete(e.RowIndex, e.ColumnIndex, dgvFactorStops, "Stop_Address", "Stop");
            }
        }

        private void dgvFactorStops_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The map ties grid column positions 0 to 3 to the stop column names, so it holds
                // only while the stop grid keeps that column order.
                Dictionary<int, string> columnsDictionary = new Dictionary<int, string>();
                columnsDictionary.Add(0, "Stop");
                columnsDictionary.Add(1, "Stop_Address");
                columnsDictionary.Add(2, "Stop_Date");
                columnsDictionary.Add(3, "Stop_Time");

                // Besides the grid and the edited cell, dgvEditsAndFormats receives the broker
                // name shown in lblFactorSelectedBrokerName and the names of the time-zone and
                // lat/lon columns.
                new dgvEditsAndFormats(dgvFactorStops, lblFactorSelectedBrokerName.Text, e.RowIndex, e.ColumnIndex, "Stop", "Stop_Address", "Stop_Date", "Stop_Time", columnsDictionary, "Time Zone", "Lat_Lon");
            }
        }

        private void dgvFactorDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The new-row placeholder is skipped because its cells have no value yet for the
            // ToString calls below.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvFactorDocuments.Rows[e.RowIndex].IsNewRow == false)
            {
                string deptNumber = "1001";
                string doc_name = dgvFactorDocuments["Doc_Name", e.RowIndex].Value.ToString();

                string prefixMC_Dept = frmELNEBEX._MC + "-" + deptNumber + "-";
                // Stored names may carry a "<MC>-1001-" prefix, which is dropped for the local
                // file name. With _MC "M1", "M1-1001-A7-Invoice.pdf" becomes "A7-Invoice.pdf",
                // read from doc_Destination\1001\A7-Invoice.pdf.
                string doc_name_raw = doc_name.StartsWith(prefixMC_Dept, StringComparison.Ordinal) ?
                    doc_name.Substring(prefixMC_Dept.Length) : doc_name;

                string file_path = frmELNEBEX.doc_Destination + "\\" + deptNumber + "\\" + doc_name_raw;
                string doc_title = dgvFactorDocuments["Title", e.RowIndex].Value.ToString();

                // Only names containing "-Invoice.pdf" fill lblInvoiceToDelete, which
                // btn_LoadsInvoiceDelete_Click uses when the load has more than one invoice.
                // lblDocumentToDelete is filled for every document opened.
                if (doc_name.Contains("-Invoice.pdf"))
                {
                    lblInvoiceToDelete.Text = doc_name;
                }

                lblDocumentToDelete.Text = doc_name;

                // A file not yet on disk is fetched with ftp_Download_Doc using the unprefixed
                // name and the department number, before the viewer opens the local path.
                if (File.Exists(file_path) == false)
                {
                    new ftp_Download_Doc(doc_name_raw, deptNumber);
                }

                ManageDocuments.documentDisplaySetup document_display_setup = new ManageDocuments.documentDisplaySetup();
                document_display_setup.file_path = file_path;
                document_display_setup.id_number = cmbEditLoadNumber.Text;
                document_display_setup.deptName = "Load";
                document_display_setup.docDestination = frmELNEBEX.doc_Destination;
                document_display_setup.MC_Number = frmELNEBEX._MC;
                document_display_setup.docTitle = doc_title;
                // The viewer opens with its delete button and document-selection controls switched
                // off.
                document_display_setup.showDeleteButton = "No";
                document_display_setup.showDocSelectionControls = "No";
                document_display_setup.deptNumber = deptNumber;

                ManageDocuments.docViewerNewDoc(document_display_setup);
            }
        }

        /// <summary>
        /// Runs after every command. It rebuilds the loads table, raises frmELNEBEX.updateLoadsNow,
        /// and redraws the screen from the current combo text.
        /// </summary>
        void refreshAfterAction()
        {
            try
            {
                // The "Loads" query is looked up by name in the query dictionary for key "1500".
                getData.xmlTableQueryDictionary("1500").TryGetValue("Loads", out string sqlLoadQuery);

                DataTable dtLoad = getData.get_dt(sqlLoadQuery);
                // When get_dt returns null, frmELNEBEX.loadsLoc keeps its previous table. The
                // redraw below still runs.
                if (dtLoad != null)
                {
                    frmELNEBEX.loadsLoc = dtLoad;
                }

                frmELNEBEX.updateLoadsNow = "Yes";
                cmbEditLoadNumber_Leave(cmbEditLoadNumber, null);
            }
            finally
            {
                // The flag is cleared in finally, so the next timer tick re-enables the group
                // boxes even if the reload or the redraw throws.
                editingDisableButtons = "";
            }
        }

        private void btn_LoadsInvoiceFactor_Click(object sender, EventArgs e)
        {
            // this.load_number is the value last set by cmbEditLoadNumber_Leave or
            // cmbEditLoadInvoice_Leave. After an invoice lookup, it can name a load the screen has
            // not redrawn yet.
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("FACTOR", "SUBMITTING INVOICE FOR FACTORING", "To factor this invoice, please enter 'FACTOR' below", "Type 'FACTOR' here, to proceed");
            // The command runs only when the dialog's answer_ is exactly "Yes". Any other answer
            // leaves the load unchanged and skips the refresh.
            if (answ.answer_ == "Yes")
            {

                List<string> loadNumber = new List<string>() { load_number };

                // This makes the same call with the same arguments as
                // btn_LoadsInvoiceReFactor_Click. Only the dialog header differs.
                createFactoringPackage.createFactoringPackageReFactor(loadNumber, null);
                refreshAfterAction();
            }
        }

        private void btn_LoadsInvoiceReInvoice_Click(object sender, EventArgs e)
        {
            // This handler trims the invoice text, whereas cmbEditLoadInvoice_Leave uses it as
            // typed.
            string invoice_number = cmbEditLoadInvoice.Text.Trim();
            string load_number = this.load_number;

            // The load ID is looked up by company, invoice number and load number together, so the
            // invoice must belong to the load currently held in load_number.
            DataTable dtSQL = getData.get_dt("SELECT LoadID,LoadNumber FROM tblLoads1 "
                + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' "
                + " AND LoadInvoiceNumber = '" + MySqlHelper.EscapeString(invoice_number) + "' "
                + " AND LoadNumber = '" + MySqlHelper.EscapeString(load_number ?? "") + "'");

            // The handler continues only when exactly one row matches. No match, or more than one,
            // ends the click silently without asking for confirmation.
            if (dtSQL.Rows.Count == 1)
            {
                string load_id = dtSQL.Rows[0]["LoadID"].ToString();

                showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("INVOICE", "Re-Invoice This Load", "To re-invoice this invoice, type 'INVOICE' in caps, below", "Type 'invoice' in caps, here");
                if (answ.answer_ == "Yes")
                {
                    // Re-invoicing passes the invoice number and load ID with a null load list,
                    // the reverse of btn_LoadsCreateInvoice_Click, which passes a load list and a
                    // null invoice list.
                    createInvoices.createInvoicesNew(null, new List<string>() { invoice_number }, load_id);
                    refreshAfterAction();
                }
            }
        }

        private void btn_LoadsInvoiceDelete_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("DELETE", "Delete This Invoice", "To delete this invoice, type 'DELETE' in caps, below", "Type 'DELETE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            // The grid's DataSource must be a DataTable for this cast. The filter picks every
            // document name ending in "-Invoice.pdf".
            DataRow[] drsInvoices = ((DataTable)this.dgvFactorDocuments.DataSource).Select("Doc_Name LIKE '%-Invoice.pdf'");
            // With exactly one invoice row, that row's name is used. Otherwise the name comes from
            // the last invoice opened in the documents grid, which stays empty until one is
            // opened.
            string invoice_doc_name = drsInvoices.Count() == 1 ? drsInvoices[0]["Doc_Name"].ToString() : this.lblInvoiceToDelete.Text;
            string doc_path = frmELNEBEX.doc_Destination + "\\1001\\" + invoice_doc_name;

            // A single invoice is taken from the grid. With several invoices, the user must first
            // open the one to delete, which fills lblInvoiceToDelete. If that file is not on disk,
            // nothing is deleted.
            if (drsInvoices.Count() > 1 && !File.Exists(doc_path))
            {
                showAlert.msg_Info("More than 1 invoice for this load.\n\nPlease select and open, above, the one you intend to delete", "SELECT/OPEN INVOICE");
                return;
            }

            // The invoice record for the load is removed first, then the file at doc_path.
            makeEdits.invoice_delete_one(load_number, invoice_doc_name);
            makeEdits.deleteDocuments(doc_path);
            refreshAfterAction();
        }

        private void btn_LoadsInvoiceReverseFactor_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("YES", "Reverse Factoring This Invoice", "To reverse factoring this invoice, type 'REVERSE' in caps, below", "Type 'reverse' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // "Yes" is passed as the second argument, the same reverse flag the other reverse
            // buttons use with doNotInvoice, doNotFactor and the settled methods.
            makeEdits.factored_mark(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsInvoiceDoNotInvoice_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("YES", "Do Not Invoice This Load", "Do not invoice this load, type 'YES' in caps, below", "Type 'YES' here, to proceed");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // Without the second argument, doNotInvoice sets the mark.
            // btn_LoadsInvoiceReverseDoNotInvoice_Click passes "Yes" to undo it.
            makeEdits.doNotInvoice(loadNumber);
            refreshAfterAction();
        }

        private void btn_LoadsInvoiceDoNotFactor_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("FACTOR", "Do Not Factor This Invoice", "Do not factor this invoice, type 'FACTOR' in caps, below", "Type 'FACTOR' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // Without the second argument, doNotFactor sets the mark.
            // btn_LoadsInvoiceReverseDoNotFactor_Click passes "Yes" to undo it.
            makeEdits.doNotFactor(loadNumber);
            refreshAfterAction();
        }

        private void btn_LoadsCreateInvoice_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("INVOICE", "Create Invoice", "To create an invoice, type 'INVOICE' in caps, below", "Type 'invoice' in caps, here");
            if (answ.answer_ == "Yes")
            {
                List<string> loadNumber = new List<string>() { load_number };

                // Creates a new invoice from the load number alone. No invoice number or load ID
                // is supplied.
                createInvoices.createInvoicesNew(loadNumber, null);
                refreshAfterAction();
            }
        }

        private void btn_LoadsChangeNumber_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            // The input dialog reads and returns its values through these static frmELNEBEX fields
            // rather than through parameters.
            frmELNEBEX.msgHeader = "Change Load Number From:  " + load_number;
            frmELNEBEX.msgInstruction = "To change the Load Number, type 'CHANGE' in caps, below";
            frmELNEBEX.msgPlaceHolder = "Type 'change' in caps, here";
            frmELNEBEX.msgPlaceHolderNewValue = "New Load Number here";
            frmELNEBEX.msgPlaceHolderNewHeader = "New Load Number:";

            frmInputCommands ii = new frmInputCommands();
            // ShowDialog blocks until the input dialog closes. The dialog then leaves the typed
            // confirmation in msgPlaceHolder and the new number in msgPlaceHolderNewValue.
            ii.ShowDialog();

            // The match is exact and case-sensitive, so "change" cancels. The new-value fields are
            // reset so the next dialog does not start with them filled.
            if (!frmELNEBEX.msgPlaceHolder.Equals("CHANGE"))
            {
                frmELNEBEX.msgPlaceHolderNewValue = "";
                frmELNEBEX.msgPlaceHolderNewHeader = "";
                return;
            }

            getData.getTableData("Loads");
            getData.getTableData("Load_Documents");

            if (frmELNEBEX.msgPlaceHolder.Equals("CHANGE") && frmELNEBEX.msgPlaceHolderNewValue != "")
            {
                string newValue = frmELNEBEX.msgPlaceHolderNewValue.ToUpper();
                // The new number is upper-cased, then passed through
                // format.Identifier_Number_Formatted. The duplicate check and the rename both use
                // the formatted value.
                newValue = format.Identifier_Number_Formatted(newValue);

                DataTable dt = getData.get_dt("SELECT LoadNumber FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadNumber = '" + MySqlHelper.EscapeString(newValue ?? "") + "'");
                // Any row left after filtering means the number is already in use for this
                // company. The rename is then refused and the method returns before the list
                // rebuild and the refresh.
                DataRow[] drs = dt.Select("LoadNumber = '" + newValue.ToUpper() + "'");
                if (drs.Count() > 0)
                {
                    showAlert.msg_Info("Load Number " + newValue.ToUpper() + " already exists in the system.\nPlease enter a unique load number.", "Duplicate Load Number");
                    return;
                }

                // Only a "Success" result moves both the shared number and the combo to the new
                // value. On any other result they keep the old number, and the refresh at the end
                // redraws that number.
                if (makeEdits.change_load_number(load_number, newValue) == "Success")
                    frmELNEBEX.load_number_for_edit = cmbEditLoadNumber.Text = newValue;
            }

            frmELNEBEX.msgPlaceHolderNewValue = "";
            frmELNEBEX.msgPlaceHolderNewHeader = "";

            // Loads_All is reloaded from the database first, so the rebuilt combo list includes
            // the new number.
            getData.getTablesFromDB("Loads_All");

            try
            {
                DataTable dt = getData.getTableData("Loads_All");

                this.cmbEditLoadNumber.Items.Clear();
                // Any failure while rebuilding the list is caught and ignored. The refresh below
                // still runs.
                cmbEditLoadNumber.Items.AddRange(
                    dt.AsEnumerable()
                    .Cast<DataRow>()
                    .Select(dr => dr["LoadNumber"].ToString()).ToList()
                    .ToArray()
                );
            }
            catch { }

            refreshAfterAction();
        }

        private void btn_LoadsDelete_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("DELETE", "Delete This Load", "To delete this load, type 'DELETE' in caps, below", "Type 'delete' in caps, here");
            if (answ.answer_ == "Yes")
            {
                List<string> loadNumber = new List<string>() { load_number };

                loadDelete.delete_Load(loadNumber, null);
                // Deleting a load can change whether duplicates are possible, so
                // frmELNEBEX.duplicatePossible is recomputed before the screen is redrawn.
                frmELNEBEX.duplicatePossible = getData.duplicatePossible();
                refreshAfterAction();
            }
        }

        private void btn_LoadsCancel_Click(object sender, EventArgs e)
        {
            // Setting the flag makes the timer disable the three group boxes while the dialog is
            // open. refreshAfterAction clears it in its own finally.
            editingDisableButtons = "Yes";
            try
            {
                string load_number = this.load_number;

                string command = "CANCEL";
                string titleAction = "Cancel";
                string commandAction = "cancel";

                // The button text decides the mode: "Restore Load" switches the confirmation word
                // and messages to RESTORE. Any other text means cancel.
                if (this.btn_LoadsCancel.Text == "Restore Load")
                {
                    command = "RESTORE";
                    titleAction = "Restore";
                    commandAction = "restore";
                }

                showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData(command, titleAction + " This Load", "To " + commandAction + " this load, type '" + command + "' in caps, below", "Type '" + command + "' in caps, here");

                if (answ.answer_ != "Yes")
                {
                    return;
                }
                else
                {
                    string reverse = "";

                    if (this.btn_LoadsCancel.Text == "Restore Load")
                    {
                        // When restoring, reverse is "Yes", so the same cancel_Load call undoes
                        // the cancellation.
                        reverse = "Yes";
                    }

                    List<string> loadNumber = new List<string>() { load_number };

                    makeEdits.cancel_Load(loadNumber, reverse);
                }
            }
            finally
            {
                frmELNEBEX.duplicatePossible = getData.duplicatePossible();
                refreshAfterAction();
            }
        }

        private void btn_LoadsInvoiceReFactor_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("FACTOR", "RE-SUBMITTING INVOICE FOR FACTORING", "To factor this invoice, please enter 'FACTOR' below", "Type 'FACTOR' here, to proceed");
            if (answ.answer_ == "Yes")
            {
                List<string> loadNumber = new List<string>() { load_number };

                // Sends the single load to createFactoringPackageReFactor with a null second
                // argument, as the factor button does.
                createFactoringPackage.createFactoringPackageReFactor(loadNumber, null);
                refreshAfterAction();
            }
        }

        private void btn_LoadsInvoiceReverseDoNotInvoice_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Do Not Invoice This Load", "To reverse this load, type 'REVERSE' in caps, below", "Type 'REVERSE' here, to proceed");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // "Yes" reverses the do-not-invoice mark set by btn_LoadsInvoiceDoNotInvoice_Click.
            makeEdits.doNotInvoice(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsInvoiceReverseDoNotFactor_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Do Not Factor This Invoice", "To reverse do not factor this invoice, type 'REVERSE' in caps, below", "Type 'reverse' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // "Yes" reverses the do-not-factor mark set by btn_LoadsInvoiceDoNotFactor_Click.
            makeEdits.doNotFactor(loadNumber, "Yes");
            refreshAfterAction();
        }

        /// <summary>
        /// Settlement buttons come in pairs for Driver 1, Driver 2, the dispatcher and the owner.
        /// The mark button calls its settled method with the load list only, and the reverse button
        /// adds "Yes".
        /// </summary>
        private void btn_LoadsReverseDriver1Settled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Mark As Driver 1 Settled", "To reverse Driver 1 settled, type 'REVERSE' in caps, below", "Type 'reverse' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // The reverse flag undoes the Driver 1 settled mark for this one load.
            makeEdits.settled_Driver1(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsDriver1Settled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("SETTLE", "Mark As Driver 1 Settled", "To mark Driver 1 settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // Marks Driver 1 settled for the single load in the list.
            makeEdits.settled_Driver1(loadNumber);
            refreshAfterAction();
        }

        private void btn_LoadsReverseDriver2Settled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Mark As Driver 2 Settled", "To reverse Driver 2 settled, type 'REVERSE' in caps, below", "Type 'reverse' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // The reverse flag undoes the Driver 2 settled mark.
            makeEdits.settled_Driver2(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsDriver2Settled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("SETTLE", "Mark As Driver 2 Settled", "To mark Driver 2 settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            makeEdits.settled_Driver2(loadNumber);
            refreshAfterAction();
        }

        private void btn_LoadsReverseDispatcherSettled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Mark As Dispatcher Settled", "To reverse mark as Dispatcher settled, type 'REVERSE' in caps, below", "Type 'REVERSE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // The reverse flag undoes the dispatcher settled mark.
            makeEdits.settled_Dispatcher(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsDispatcherSettled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("SETTLE", "Mark As Dispatcher Settled", "To mark Dispatcher settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            makeEdits.settled_Dispatcher(loadNumber);
            refreshAfterAction();
        }

        private void btn_LoadsReverseOwnerSettled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("REVERSE", "Reverse Mark As Owner Settled", "To reverse mark as Owner settled, type 'REVERSE' in caps, below", "Type 'REVERSE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            // The reverse flag undoes the owner settled mark.
            makeEdits.settled_Owner(loadNumber, "Yes");
            refreshAfterAction();
        }

        private void btn_LoadsOwnerSettled_Click(object sender, EventArgs e)
        {
            string load_number = this.load_number;

            showAlert.confirmActionResponse answ = showAlert.confirmActionWithResponseData("SETTLE", "Mark As Owner Settled", "To mark Owner settled, type 'SETTLE' in caps, below", "Type 'SETTLE' in caps, here");
            if (answ.answer_ != "Yes")
            {
                return;
            }

            List<string> loadNumber = new List<string>() { load_number };

            makeEdits.settled_Owner(loadNumber);
            refreshAfterAction();
        }

        /// <summary>
        /// Keeps the screen in step with the shared load number, mirrors editingDisableButtons onto
        /// the group boxes, and clears stale grid selections.
        /// </summary>
        private void timerEditLoads_Tick(object sender, EventArgs e)
        {
            // The resync happens only while this form holds focus and the user is not typing in
            // the combo. This is how a number resolved by cmbEditLoadInvoice_Leave, or set by
            // another form, gets shown.
            if (this.ContainsFocus && cmbEditLoadNumber.Text != frmELNEBEX.load_number_for_edit && !cmbEditLoadNumber.ContainsFocus)
            {
                cmbEditLoadNumber.Text = frmELNEBEX.load_number_for_edit;
                cmbEditLoadNumber_Leave(cmbEditLoadNumber, null);
            }

            // Any non-empty value disables groupBox1 to groupBox3. An empty string re-enables
            // them.
            if (editingDisableButtons != "")
            {
                groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = true;
            }

            List<DataGridView> dgvs = new List<DataGridView>();
            dgvs.Add(dgvFactorStops);
            dgvs.Add(dgvFactorAmounts);
            dgvs.Add(dgvFactorDocuments);
            dgvs.Add(dgvFactorPeople);
            dgvs.Add(dgvFactorVehicles);

            foreach (DataGridView dgv in dgvs)
            {
                // Grids that have lost focus drop their selection on each tick, so only the grid
                // in use shows a highlight.
                if (!dgv.ContainsFocus)
                {
                    dgv.ClearSelection();
                }
            }
        }

        private void btnManageDocuments_Click(object sender, EventArgs e)
        {
            ManageDocuments.documentDisplaySetup document_display_setup = new ManageDocuments.documentDisplaySetup();

            // Each field is filled in its own try, so a grid with too few rows leaves that one
            // field as it was. Row 1 of the people grid feeds the driver number, and rows 0 and 1
            // of the vehicles grid feed the truck and trailer numbers.
            try { frmRateConReadMessage.driverNum = dgvFactorPeople["Number", 1].Value.ToString().ToUpper(); } catch { }
            try { frmRateConReadMessage.truckNum = dgvFactorVehicles["Vehicle_Number", 0].Value.ToString().ToUpper(); } catch { }
            try { frmRateConReadMessage.trailerNum = dgvFactorVehicles["Vehicle_Number", 1].Value.ToString().ToUpper(); } catch { }

            // Only the load number is set on the new setup before it is passed to getNewDocument.
            document_display_setup.id_number = cmbEditLoadNumber.Text;
            ManageDocuments.getNewDocument(document_display_setup);
        }

        private void btnLoadInfoNewRateCon_Click(object sender, EventArgs e)
        {
            // The shared setup is replaced with a fresh one, so values from an earlier document do
            // not carry into the new rate confirmation.
            ManageDocuments.document_display_setup = new ManageDocuments.documentDisplaySetup();
            ManageDocuments.getNewDocumentRateCon("");
        }

        private void btnLoadInfoAmazonLoads_Click(object sender, EventArgs e)
        {
            // Hands the whole task to ManageDocuments, passing nothing about the current load.
            ManageDocuments.getNewDocumentAmazonLoads();
        }

        private void cmbChangePercentageForID_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selection = cmbChangePercentageForID.Text;
            string fromValue = "0.0 %";
            string toValue = "0.0 %";
            string driverNumberValue = "";

            // The placeholder entry disables the change button and resets the fields. Any other
            // entry enables the button.
            if (selection != "--Select Driver Or Dispatcher--")
            {
                label48.Text = selection + " #";
                btnLoadInfoChangeCarrierPercent.Enabled = true;
                btnLoadInfoChangeCarrierPercent.Text = $"Change Carrier Percent For {selection}";

                // "Driver" reads LoadDispatchPercent and LoadDriver1, and "Dispatcher" reads
                // LoadDispatchFee and LoadDispatcher, both from the first row of
                // currLoad.Load_All. Another selection keeps the "0.0 %" defaults and an empty
                // number.
                if (selection == "Driver")
                {
                    double amount;
                    // A value that fails to parse leaves amount at 0, so the fields show the
                    // formatted forms of 0 and 0.01.
                    double.TryParse(currLoad.Load_All[0].LoadDispatchPercent, out amount);
                    fromValue = format.percentFormat_from_db(amount.ToString(), "");
                    // The proposed value is the current one plus 0.01. For example, 0.25 gives
                    // 0.26, and both are shown through percentFormat_from_db.
                    toValue = format.percentFormat_from_db((amount + 0.01).ToString(), "");
                    driverNumberValue = currLoad.Load_All[0].LoadDriver1;
                }
                else if (selection == "Dispatcher")
                {
                    double amount;
                    double.TryParse(currLoad.Load_All[0].LoadDispatchFee, out amount);
                    fromValue = format.percentFormat_from_db(amount.ToString(), "");
                    toValue = format.percentFormat_from_db((amount + 0.01).ToString(), "");
                    driverNumberValue = currLoad.Load_All[0].LoadDispatcher;
                }

                txtLoadInfoChangeCarrierPercentFrom.Text = fromValue;
                txtLoadInfoChangeCarrierPercentTo.Text = toValue;
                txtLoadInfoChangeCarrierPercentDriverNumber.Text = driverNumberValue;
            }
            else
            {
                // Returning to the placeholder restores the default label, button text and field
                // values.
                label48.Text = "";
                btnLoadInfoChangeCarrierPercent.Enabled = false;
                btnLoadInfoChangeCarrierPercent.Text = "Change Percentage";
                txtLoadInfoChangeCarrierPercentFrom.Text = fromValue;
                txtLoadInfoChangeCarrierPercentTo.Text = toValue;
                txtLoadInfoChangeCarrierPercentDriverNumber.Text = driverNumberValue;
            }     
        }
    }
}
