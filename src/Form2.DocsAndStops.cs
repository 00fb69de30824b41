/*
 * Event handlers on the main form cover invoicing, factoring, bill-of-lading filtering, adding
 * rate confirmations and documents by click or drag-and-drop, cancelling or restoring a load, and
 * opening its documents, notes and adjustments. Most handlers read the loaded record from
 * current_load and hand work to static business-logic helpers. They pass data to other forms
 * through static fields such as frmELNEBEX.updateLoadsNow, frmELNEBEX.loadNumberKeeper,
 * frmProcessCounter.processingStatement and ManageDocuments.document_display_setup. The longer
 * operations run on a BackgroundWorker while the handler spins Application.DoEvents, so the UI
 * keeps repainting but the handler does not go on until the work finishes. The Leave handlers for
 * the stop addresses, dates and times and the money fields rewrite each box's text into display
 * form when focus leaves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.address_distance;
using SyneRex.BusinessLogic.Notes;
using MaterialSkin.Controls;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.edits;
using static SyneRex.BusinessLogic.Load_Data;
using SyneRex.BusinessLogic.validate;
using SyneRex.BusinessLogic;
using SyneRex.UI;
using SyneRex.BusinessLogic.invoices;
using PdfPrintingNet;
using AuthorizeNet;
using System.ComponentModel;
using System.Threading;
namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {
        /// <summary>
        /// Filters for the "invoices" case, then checks the company account. Only if the account is
        /// current does it pause every timer in tmrs, open the invoice form and restart the timers.
        /// Show is non-modal and returns at once, so the timers resume as soon as the form appears,
        /// not when it is closed.
        /// </summary>
        void materialButtonInvoices_Click(object sender, EventArgs e)
        {
            SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("INVOICE PROCESSOR", "Opening, please wait...", 1000);
            filterForBOLsPending("invoices");   
            // This early exit comes before any timer is stopped, so nothing has to be restarted.
            // The counter gets the same empty-argument call as on the success path below.
            if (SyneRex.BusinessLogic.companyCarrier.company.isAccountUpToDate(true) == false)
            {
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("", "");
                return;
            }

            // The timers stay stopped only while the invoice form is being built and shown.
            foreach (System.Windows.Forms.Timer tmr in tmrs)
            {
                tmr.Stop();
            }
            UI.frmInvoices frmInvoices = new UI.frmInvoices();
            frmInvoices.Show();
            SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("", "");

            foreach (System.Windows.Forms.Timer tmr in tmrs)
            {
                tmr.Start();
            }
        }

        /// <summary>
        /// The user must type the word FACTOR in the confirm prompt; any answer other than "Yes"
        /// returns before the timer starts or the button changes. After that the button shows
        /// progress, the package is built off the UI thread, and the finally block always restores
        /// the button and the shared status fields.
        /// </summary>
        void materialButtonFactor_Click(object sender, EventArgs e)
        {
            filterForBOLsPending("factor");
            if (validateActions.confirmAction("FACTOR", "SUBMITTING INVOICES FOR FACTORING", "To factor invoices, please enter 'FACTOR' below",
                "Type 'FACTOR' here, to proceed", "", "", false) != "Yes")
            { return; }

            // timerInvoiceAndFactor runs for the whole operation and is stopped in the finally
            // block on every path past the prompt.
            timerInvoiceAndFactor.Start();
            protectFiles.mcGet("");
            bool factorFailed = false;

            try
            {
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("Factoring", "Currently Factoring...");
                materialButtonFactor.Text = "Factoring...";
                materialButtonFactor.ForeColor = Color.Yellow;
                // A 300 ms sleep on a worker, with DoEvents pumping messages, gives the new button
                // text and colour a chance to paint before the long step begins.
                BackgroundWorker backgroundWorkerFactor = new BackgroundWorker();
                backgroundWorkerFactor.DoWork += (sb, eeb) =>
                {
                    System.Threading.Thread.Sleep(300);
                };
                backgroundWorkerFactor.RunWorkerCompleted += (sb, eeb) =>
                {
                    materialButtonFactor.Enabled = false;
                };
                backgroundWorkerFactor.RunWorkerAsync();
                // IsBusy stays true until the completion callback has run on the UI thread, and
                // DoEvents is what lets that callback run. So when this loop ends, the button has
                // already been disabled.
                while (backgroundWorkerFactor.IsBusy)
                    Application.DoEvents();

                // Disabling the button here matters because DoEvents keeps processing input during
                // the loop below, and an enabled button could start a second, nested factoring
                // run.
                materialButtonFactor.Enabled = false;
                string creatFact = "";
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += (s, ee) =>
                {
                    // The package call runs on the worker thread, so it must not touch controls.
                    // Its string result is passed back through the captured local creatFact.
                    creatFact = createFactoringPackage.createFactoringPackageNew();
                   
                };
                backgroundWorker.RunWorkerCompleted += (s, ee) =>
                {
                    // An exception thrown inside the package call is caught by BackgroundWorker
                    // and reported in ee.Error, not in the catch below. The only result string
                    // that counts as a failure is "Missing Documents"; any other value is treated
                    // as success.
                    if (ee.Error != null || creatFact == "Missing Documents")
                    { factorFailed = true; }
                };
                backgroundWorker.RunWorkerAsync();
                // Same wait pattern as above. The completion handler has set factorFailed before
                // this loop ends, so the finally block reads a settled value.
                while (backgroundWorker.IsBusy)
                    Application.DoEvents();
            }
            catch { factorFailed = true; }
            finally
            {
                // These steps run whether factoring succeeded, failed, or threw. The button always
                // ends enabled, and its text shows whether factoring completed.
                materialButtonFactor.Enabled = true;
                materialButtonFactor.Text = factorFailed ? "Factoring Failed" : "Factoring Complete";
                materialButtonFactor.ForeColor = Color.White;
                timerInvoiceAndFactor.Stop();
                frmProcessCounter.processingStatement = "";
                frmELNEBEX.updateLoadsNow = "Yes";
            }
        }

        /// <summary>
        /// Only applies the "bols" filter; nothing else happens on this button.
        /// </summary>
        void materialButtonBOLs_Click(object sender, EventArgs e)
        {
            filterForBOLsPending("bols");  
        }

        /// <summary>
        /// The label acts as a second click target for the new-load button. It calls that handler
        /// directly, and the handler ignores its sender and event arguments.
        /// </summary>
        void lblNewLoadPointer_Click(object sender, EventArgs e)
        {
            materialbtnNewLoad_Click(materialbtnNewLoad, null);
        }

        /// <summary>
        /// Replaces the shared document_display_setup with a new instance before intake, so no
        /// settings carry over from an earlier document. The empty path starts rate-con intake with
        /// no file chosen, unlike the drag-drop path, which passes the dropped file.
        /// </summary>
        void materialbtnNewLoad_Click(object sender, EventArgs e)
        {
            SyneRex.BusinessLogic.formats.ManageDocuments.document_display_setup = new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup();
            SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocumentRateCon("");
        }

        /// <summary>
        /// Accepts every drop effect without checking the data. Whether the drop is a usable file
        /// is decided only in the DragDrop handler.
        /// </summary>
        void materialbtnNewLoad_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Only file drops are handled, and only the first of several dropped files is used. If the
        /// data is not a string array, the as-cast gives null and nothing happens. A path that no
        /// longer exists is also ignored.
        /// </summary>
        void materialbtnNewLoad_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null)
                {
                    string fileName_ = files[0];
                    if (File.Exists(fileName_))
                    {
                        SyneRex.BusinessLogic.formats.ManageDocuments.document_display_setup = new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup();
                        SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocumentRateCon(fileName_);
                    }
                }
            }
        }

        /// <summary>
        /// The label's current text picks the mode: exactly "Restore Load" means restore, and any
        /// other text means cancel. For restore the prompt reads "To restore this load, type
        /// 'RESTORE' in caps, below", and the edit call gets restoreLoadOnly = "Yes". The finally
        /// block runs the view-last-load handler on every exit, including a declined prompt or an
        /// exception.
        /// </summary>
        void lblCancelOrRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // This reads the first record in Load_All. If current_load is null or Load_All is
                // empty, the exception goes to the catch, which returns, and the finally block
                // still refreshes the view.
                string _loadNum = current_load.Load_All[0].LoadNumber;
                string _cap = "CANCEL";
                string _prt = "Cancel";
                string _ftr = "cancel";

                if (lblCancelOrRestore.Text == "Restore Load")
                {
                    _cap = "RESTORE";
                    _prt = "Restore";
                    _ftr = "restore";
                }

                var rD = SyneRex.BusinessLogic.messages.showAlert.confirmActionWithResponseData(_cap, _prt + " This Load", "To " + _ftr + " this load, type '" +
                    _cap + "' in caps, below", "Type '" + _cap + "' in caps, here", "", "");

                if (rD.answer_ != "Yes")
                {
                    return;
                }

                string restoreLoadOnly = "";
                if (lblCancelOrRestore.Text == "Restore Load"){ restoreLoadOnly = "Yes";}
                // cancel_Load takes a list of load numbers; this handler always passes a list of
                // one. An empty restoreLoadOnly selects cancel.
                SyneRex.BusinessLogic.edits.makeEdits.cancel_Load(new List<string> { _loadNum }, restoreLoadOnly);
                frmELNEBEX.updateLoadsNow = "Yes";
            }
            catch { return; }
            finally { materialbtnViewLastLoad_Click(materialbtnViewLastLoad, null); }
        }
    
        /// <summary>
        /// Second click target for the new-document button; it forwards the call with no event
        /// arguments.
        /// </summary>
        void lblNewBOLPointer_Click(object sender, EventArgs e)
        {
         materialbtnNewDocument_Click(materialbtnNewDocument, null);
        }

        /// <summary>
        /// Copies the driver, truck and trailer box values into static fields on
        /// frmRateConReadMessage before intake, and marks that no new rate con is being processed.
        /// The setup passed on carries only the load number, and this path does not assign the
        /// shared document_display_setup field.
        /// </summary>
        void materialbtnNewDocument_Click(object sender, EventArgs e)
        {
            frmRateConReadMessage.driverNum = materialDriver1.Text;
            frmRateConReadMessage.truckNum = materialTruck.Text;
            frmRateConReadMessage.trailerNum = materialTrailer.Text;

            frmRateConReadMessage.isNewRateConBeingProcessed = false;
            SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocument(new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup{id_number = materialtxtLoadNumber.Text});
        }

        void materialbtnNewDocument_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Differs from the click path: it builds a full setup for the dropped file (department
        /// "1001", title "BOL", department name "Load"), stores it in the shared field, and passes
        /// that same instance to getNewDocument. It does not set the driver, truck and trailer
        /// fields on frmRateConReadMessage.
        /// </summary>
        void materialbtnNewDocument_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null)
                {
                    string fileName_ = files[0];
                    if (File.Exists(fileName_))
                    {
                        SyneRex.BusinessLogic.formats.ManageDocuments.document_display_setup = new SyneRex.BusinessLogic.formats.ManageDocuments.documentDisplaySetup
                        {
                            id_number = materialtxtLoadNumber.Text,
                            deptNumber = "1001",
                            docTitle = "BOL",
                            file_path = fileName_,
                            deptName = "Load"
                        };
                        SyneRex.BusinessLogic.formats.ManageDocuments.getNewDocument(SyneRex.BusinessLogic.formats.ManageDocuments.document_display_setup);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing, with no message, when there is no current load or the load has no document
        /// list. Otherwise it shows the counter, and a 300 ms worker sleep pumped by DoEvents lets
        /// the counter paint. The viewer then opens on the UI thread, and the status statement is
        /// cleared with a display time of 500.
        /// </summary>
        void materialbtnViewLoadDocuments_Click(object sender, EventArgs e)
        {
            if (current_load != null)
            {
                if (current_load.Documents_All != null)
                {
                    SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("Load Documents", "Processing, please wait...");
                    BackgroundWorker backgroundWorker = new BackgroundWorker();
                    backgroundWorker.DoWork += (sb, eeb) =>
                    {
                        System.Threading.Thread.Sleep(300);
                    };
                    backgroundWorker.RunWorkerCompleted += (sb, eeb) =>
                    {
                    };
                    backgroundWorker.RunWorkerAsync();
                    while (backgroundWorker.IsBusy)
                        Application.DoEvents();


                    SyneRex.BusinessLogic.formats.ManageDocuments.docViewerMultiple(current_load.Documents_All);
                    frmProcessCounter.processingStatement = "";
                    frmProcessCounter.processingStatementDisplayTime = 500;
                }
            }
        }

        /// <summary>
        /// Passes department code "1001", the first load's number, and the note list turned into a
        /// DataTable by CreateDataTable. Like other handlers here, it reads Load_All[0] without
        /// checking that the list has items.
        /// </summary>
        void materialbtnViewNotes_Click(object sender, EventArgs e)
        {
            if (current_load != null)
            {
                SyneRex.BusinessLogic.Notes.enterNotes.displayNotesStatic("1001", current_load.Load_All[0].LoadNumber,
                    getData.CreateDataTable<SyneRex.BusinessLogic.Load_Data.Notes>(current_load.Notes_All), "Yes", "");
            }
        }

        /// <summary>
        /// Opens the adjustments form, then tries to find an open form through the window handle
        /// stored in frmELNEBEX.adjust_handle and centre it on the start panel.
        /// </summary>
        void materialbtnViewAdjustments_Click(object sender, EventArgs e)
        {
            // The load number is stored on frmELNEBEX before the adjustments form is created, so the
            // form can read it.
            frmELNEBEX.loadNumberKeeper = materialtxtLoadNumber.Text;
            frmAdjustments frmAdj = new frmAdjustments
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frmAdj.Show();

            // A handle of IntPtr.Zero means no form is recorded, so the lookup is skipped.
            // Control.FromHandle returns null for a handle that is not a control in this process,
            // and the as-cast also gives null for a control that is not a Form. Either way the
            // block below is skipped.
            Form AC = (frmELNEBEX.adjust_handle == IntPtr.Zero) ? null : Control.FromHandle(frmELNEBEX.adjust_handle) as Form;
            if (AC != null)
            {
                // Centres with integer arithmetic. For example, with pnlLeft 100, pnlWidth 800 and
                // a form 400 wide: Left = 100 + (400 − 200) = 300. The top is worked out the same
                // way from the panel height.
                AC.Left = frmELNEBEX.start_panel.pnlLeft + (frmELNEBEX.start_panel.pnlWidth / 2 - AC.Width / 2);
                AC.Top = frmELNEBEX.start_panel.pnlTop + (frmELNEBEX.start_panel.pnlHeight / 2 - AC.Height / 2);
                AC.Show();
                AC.BringToFront();
                AC.WindowState = FormWindowState.Normal;
                AC.Visible = true;
            }
        }

        /// <summary>
        /// The box text is split on single spaces and only the last piece is used as the document
        /// identifier. For example, "BOL 48213" gives "48213". Blank or whitespace-only text opens
        /// nothing. Department "1001" and the location fields come from frmELNEBEX statics.
        /// </summary>
        void showClickedLoadDoc(string doc_name)
        {
            if (!string.IsNullOrWhiteSpace(doc_name))
            {
                string[] split_doc = doc_name.Split(' ');

                frmELNEBEX.docViewerNewDoc(split_doc[split_doc.Length - 1].Trim(), "1001", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "Yes", "No");
            }
        }

        /// <summary>
        /// Each of the six document-name boxes forwards its own text to the shared viewer helper.
        /// </summary>
        void materialtxtDocName1_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName1.Text);
        }

        void materialtxtDocName2_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName2.Text);
        }

        void materialtxtDocName3_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName3.Text);
        }

        void materialtxtDocName4_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName4.Text);
        }

        void materialtxtDocName5_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName5.Text);
        }

        void materialtxtDocName6_Click(object sender, EventArgs e)
        {
            showClickedLoadDoc(materialtxtDocName6.Text);
        }

        /// <summary>
        /// An address is left as typed when it is blank or splits into exactly four comma-separated
        /// parts. For example, "12 Elm St, Dover, DE, 19901" has four parts and is kept, while "12
        /// Elm St Dover DE" has one part and is sent to getFormattedAddress. Three or five parts
        /// also go to the formatter.
        /// </summary>
        void materialtxtStop1Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop1Address.Text = string.IsNullOrWhiteSpace(materialtxtStop1Address.Text) || materialtxtStop1Address.Text.Split(',').Length == 4 ? materialtxtStop1Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop1Address.Text);
        }

        /// <summary>
        /// Stop 2 follows the same four-part rule as stop 1. All twelve address handlers differ
        /// only in the text box they read and write.
        /// </summary>
        void materialtxtStop2Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop2Address.Text = string.IsNullOrWhiteSpace(materialtxtStop2Address.Text) || materialtxtStop2Address.Text.Split(',').Length == 4 ? materialtxtStop2Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop2Address.Text);
        }

        void materialtxtStop3Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop3Address.Text = string.IsNullOrWhiteSpace(materialtxtStop3Address.Text) || materialtxtStop3Address.Text.Split(',').Length == 4 ? materialtxtStop3Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop3Address.Text);
        }

        void materialtxtStop4Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop4Address.Text = string.IsNullOrWhiteSpace(materialtxtStop4Address.Text) || materialtxtStop4Address.Text.Split(',').Length == 4 ? materialtxtStop4Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop4Address.Text);
        }

        void materialtxtStop5Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop5Address.Text = string.IsNullOrWhiteSpace(materialtxtStop5Address.Text) || materialtxtStop5Address.Text.Split(',').Length == 4 ? materialtxtStop5Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop5Address.Text);
        }

        void materialtxtStop6Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop6Address.Text = string.IsNullOrWhiteSpace(materialtxtStop6Address.Text) || materialtxtStop6Address.Text.Split(',').Length == 4 ? materialtxtStop6Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop6Address.Text);
        }

        void materialtxtStop7Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop7Address.Text = string.IsNullOrWhiteSpace(materialtxtStop7Address.Text) || materialtxtStop7Address.Text.Split(',').Length == 4 ? materialtxtStop7Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop7Address.Text);
        }

        void materialtxtStop8Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop8Address.Text = string.IsNullOrWhiteSpace(materialtxtStop8Address.Text) || materialtxtStop8Address.Text.Split(',').Length == 4 ? materialtxtStop8Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop8Address.Text);
        }

        /// <summary>
        /// Addresses for stops 9 to 12 follow the same rule. The formatter's result replaces the
        /// box text exactly as it is returned.
        /// </summary>
        void materialtxtStop9Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop9Address.Text = string.IsNullOrWhiteSpace(materialtxtStop9Address.Text) || materialtxtStop9Address.Text.Split(',').Length == 4 ? materialtxtStop9Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop9Address.Text);
        }

        void materialtxtStop10Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop10Address.Text = string.IsNullOrWhiteSpace(materialtxtStop10Address.Text) || materialtxtStop10Address.Text.Split(',').Length == 4 ? materialtxtStop10Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop10Address.Text);
        }

        void materialtxtStop11Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop11Address.Text = string.IsNullOrWhiteSpace(materialtxtStop11Address.Text) || materialtxtStop11Address.Text.Split(',').Length == 4 ? materialtxtStop11Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop11Address.Text);
        }

        void materialtxtStop12Address_Leave(object sender, EventArgs e)
        {
            materialtxtStop12Address.Text = string.IsNullOrWhiteSpace(materialtxtStop12Address.Text) || materialtxtStop12Address.Text.Split(',').Length == 4 ? materialtxtStop12Address.Text :
                SyneRex.BusinessLogic.address_distance.addressValidater.getFormattedAddress(materialtxtStop12Address.Text);
        }

        /// <summary>
        /// A blank or whitespace-only date becomes an empty string. Any other text is replaced by
        /// DateToDisplay from a formatMy built with the arguments 1 and 2; the twelve date handlers
        /// all use the same arguments.
        /// </summary>
        void materialtxtStop1Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop1Date.Text = string.IsNullOrWhiteSpace(materialtxtStop1Date.Text) ? "" :
                new formatMy(materialtxtStop1Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop2Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop2Date.Text = string.IsNullOrWhiteSpace(materialtxtStop2Date.Text) ? "" :
                new formatMy(materialtxtStop2Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop3Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop3Date.Text = string.IsNullOrWhiteSpace(materialtxtStop3Date.Text) ? "" :
                new formatMy(materialtxtStop3Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop4Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop4Date.Text = string.IsNullOrWhiteSpace(materialtxtStop4Date.Text) ? "" :
                new formatMy(materialtxtStop4Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop5Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop5Date.Text = string.IsNullOrWhiteSpace(materialtxtStop5Date.Text) ? "" :
                new formatMy(materialtxtStop5Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop6Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop6Date.Text = string.IsNullOrWhiteSpace(materialtxtStop6Date.Text) ? "" :
                new formatMy(materialtxtStop6Date.Text, 1, 2).DateToDisplay;
        }

        /// <summary>
        /// Stop 7 onward use the same date rule, so a change to the formatMy arguments must be made
        /// in every one of the twelve handlers to keep them consistent.
        /// </summary>
        void materialtxtStop7Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop7Date.Text = string.IsNullOrWhiteSpace(materialtxtStop7Date.Text) ? "" :
                new formatMy(materialtxtStop7Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop8Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop8Date.Text = string.IsNullOrWhiteSpace(materialtxtStop8Date.Text) ? "" :
                new formatMy(materialtxtStop8Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop9Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop9Date.Text = string.IsNullOrWhiteSpace(materialtxtStop9Date.Text) ? "" :
                new formatMy(materialtxtStop9Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop10Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop10Date.Text = string.IsNullOrWhiteSpace(materialtxtStop10Date.Text) ? "" :
                new formatMy(materialtxtStop10Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop11Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop11Date.Text = string.IsNullOrWhiteSpace(materialtxtStop11Date.Text) ? "" :
                new formatMy(materialtxtStop11Date.Text, 1, 2).DateToDisplay;
        }

        void materialtxtStop12Date_Leave(object sender, EventArgs e)
        {
            materialtxtStop12Date.Text = string.IsNullOrWhiteSpace(materialtxtStop12Date.Text) ? "" :
                new formatMy(materialtxtStop12Date.Text, 1, 2).DateToDisplay;
        }

        /// <summary>
        /// Times use the same formatMy arguments as dates but read TimeToDisplay. Whitespace-only
        /// input is also cleared to an empty string.
        /// </summary>
        void materialtxtStop1Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop1Time.Text = string.IsNullOrWhiteSpace(materialtxtStop1Time.Text) ? "" :
                new formatMy(materialtxtStop1Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop2Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop2Time.Text = string.IsNullOrWhiteSpace(materialtxtStop2Time.Text) ? "" :
                new formatMy(materialtxtStop2Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop3Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop3Time.Text = string.IsNullOrWhiteSpace(materialtxtStop3Time.Text) ? "" :
                new formatMy(materialtxtStop3Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop4Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop4Time.Text = string.IsNullOrWhiteSpace(materialtxtStop4Time.Text) ? "" :
                new formatMy(materialtxtStop4Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop5Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop5Time.Text = string.IsNullOrWhiteSpace(materialtxtStop5Time.Text) ? "" :
                new formatMy(materialtxtStop5Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop6Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop6Time.Text = string.IsNullOrWhiteSpace(materialtxtStop6Time.Text) ? "" :
                new formatMy(materialtxtStop6Time.Text, 1, 2).TimeToDisplay;
        }

        /// <summary>
        /// Stops 7 to 12 use the same time rule; each handler reads and writes only its own box.
        /// </summary>
        void materialtxtStop7Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop7Time.Text = string.IsNullOrWhiteSpace(materialtxtStop7Time.Text) ? "" :
                new formatMy(materialtxtStop7Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop8Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop8Time.Text = string.IsNullOrWhiteSpace(materialtxtStop8Time.Text) ? "" :
                new formatMy(materialtxtStop8Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop9Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop9Time.Text = string.IsNullOrWhiteSpace(materialtxtStop9Time.Text) ? "" :
                new formatMy(materialtxtStop9Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop10Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop10Time.Text = string.IsNullOrWhiteSpace(materialtxtStop10Time.Text) ? "" :
                new formatMy(materialtxtStop10Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop11Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop11Time.Text = string.IsNullOrWhiteSpace(materialtxtStop11Time.Text) ? "" :
                new formatMy(materialtxtStop11Time.Text, 1, 2).TimeToDisplay;
        }

        void materialtxtStop12Time_Leave(object sender, EventArgs e)
        {
            materialtxtStop12Time.Text = string.IsNullOrWhiteSpace(materialtxtStop12Time.Text) ? "" :
                new formatMy(materialtxtStop12Time.Text, 1, 2).TimeToDisplay;
        }

        /// <summary>
        /// Money boxes use formatMy with the arguments 2 and 2 and read MoneyToDisplay. Unlike the
        /// date and time boxes, whitespace-only text is left as it is, not cleared.
        /// </summary>
        void materialLoadAmount_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(materialLoadAmount.Text))
            {
                materialLoadAmount.Text = new formatMy(materialLoadAmount.Text, 2, 2).MoneyToDisplay;
            }
        }
        /// <summary>
        /// Detention uses the same money formatting as the load amount, with no dependency on
        /// current_load.
        /// </summary>
        void materialLoadDetention_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(materialLoadDetention.Text))
            {
                materialLoadDetention.Text = new formatMy(materialLoadDetention.Text, 2, 2).MoneyToDisplay;
            }
        }
        /// <summary>
        /// Lumper text is formatted only when a current load with a Load_All list exists; otherwise
        /// the raw text stays. A change against the stored lumper value opens frmLumper with the
        /// difference.
        /// </summary>
        void materialLoadLumper_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(materialLoadLumper.Text))
            {
                if (current_load != null)
                {
                    if (current_load.Load_All != null)
                    {
                        materialLoadLumper.Text = new formatMy(materialLoadLumper.Text, 2, 2).MoneyToDisplay;
                        // The stored LoadLumper string goes through the same formatMy parsing as
                        // the typed value, so the two numbers are compared on equal terms.
                        double pastLumpValue = new formatMy(current_load.Load_All[0].LoadLumper, 2, 2).DoubleDouble;
                        double newLumpValue = new formatMy(materialLoadLumper.Text, 2, 2).DoubleDouble;
                        // This is an exact double comparison. For example, a stored 50.00 and a
                        // typed 75 give 25.0, which is placed in frmELNEBEX.new_Lumper_Amount
                        // before frmLumper is created. A lower typed value gives a negative
                        // difference, and an equal value opens nothing.
                        if (newLumpValue - pastLumpValue != 0)
                        {
                            frmELNEBEX.new_Lumper_Amount = newLumpValue - pastLumpValue;
                            frmLumper frmLumper = new frmLumper();
                            frmLumper.Show();
                        }
                    }
                }
            }
        }
    }
}
