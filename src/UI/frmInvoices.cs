/*
 * Lists loads that are ready to invoice, each with a Send checkbox, and creates invoices for the
 * checked rows. It also applies bulk actions to load or invoice numbers typed into
 * richTextBoxLoadSelected: Do Not Invoice and Do Not Factor flags and their reversal, deleting
 * invoices, re-invoicing, and resending to factoring. getDataDirect2 is the central loader. It
 * picks a SQL filter, fills the pending grid and the per-invoice-date summary grid, recomputes
 * invoice amounts and suggests the next invoice number, and most actions call it again when they
 * finish. Long work runs in a BackgroundWorker while the UI thread loops on Application.DoEvents,
 * so each handler returns only after the work is done. A timer keeps the selection counter and the
 * flashing header current, and changes are signalled by setting frmELNEBEX.updateLoadsNow to
 * "Yes".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.BusinessLogic.edits;
using dbConn = SyneRex.DataAccess;
using System.Data;
using System.Drawing;
using System.Threading;
using SyneRex.BusinessLogic.messages;
using System.ComponentModel;

namespace SyneRex.UI
{
    public partial class frmInvoices : Form
    {
        /// <summary>
        /// Starting invoice number for the next run. btnCreateInvoices_Click sets it from
        /// txtInvoicesNextInvoice, raising anything below 1001 to 1001, and writes it back to the
        /// box after a run that did not report failure. Because it is static, every instance of the
        /// form shares one value.
        /// </summary>
        public static string nextInvoiceNumber = "1001";
        /// <summary>
        /// Width and height used in frmInvoices_Load for Size, MinimumSize and MaximumSize at once,
        /// so the form keeps one fixed size.
        /// </summary>
        int formHeight = 658 + 16;
        int formWidth = 1344;
        /// <summary>
        /// Result text of the last createInvoicesNew call. It is written on the worker thread and
        /// shown in lblDirectBillNotice when that text reports a failure.
        /// </summary>
        public static string invoice_message = "";
        double selectorFlasher;
        /// <summary>
        /// Flash state handed to time.controlFlasher on every timer tick and replaced by the value
        /// it returns, so the flashing carries on from one tick to the next instead of restarting.
        /// </summary>
        double flashDGVFlasher = 0;
        long minutesWhileTopMost = 0;
        int _minute = -1;
        /// <summary>
        /// Runs before Load and so before any data is bound. It only sets colours, position, window
        /// style and the initial state of the selection box.
        /// </summary>
        public frmInvoices()
        {
            InitializeComponent();

            // colors
            lblDirectBillNotice.ForeColor = lblDirectBillSelectionCounter.ForeColor = Color.White;
            // A chained assignment gives both buttons the same shared colour from frmELNEBEX.
            btnInvoicesClose.BackColor = btnCreateInvoices.BackColor = frmELNEBEX.lightLightGray;
            BackColor = frmELNEBEX.lightNavy2;

            StartPosition = FormStartPosition.CenterScreen;
            lblDirectBillNotice.Text = "Create Invoices";

            // A TopMost window stays above ordinary windows. btnResendFactoring_Click turns this
            // off before showing its confirmation and leaves it off.
            TopMost = true;

            // The designer fills this box from a resource string and hides it. Here it is emptied
            // and shown, so the user starts with an empty list of numbers to type into.
            richTextBoxLoadSelected.Text = "";
            richTextBoxLoadSelected.Visible = true;
            // Set again in frmInvoices_Load after the size is fixed.
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        /// <summary>
        /// Binds the three grids. filterDepartment picks one of four saved WHERE clauses ("bols",
        /// "invoices", "factor", "confirmation"), and a blank value is treated as "invoices".
        /// invoicedDate, when it parses to a date after 2000-01-01, replaces that choice with every
        /// load invoiced on that date. Every action that changes loads calls this again without
        /// arguments, so the grid returns to the pending-invoice view. It also overwrites
        /// txtInvoicesNextInvoice whenever a next number can be found.
        /// </summary>
        void getDataDirect2(string filterDepartment = "invoices", string invoicedDate = "")
        {
            if (string.IsNullOrWhiteSpace(filterDepartment))
            {
                filterDepartment = "invoices";
            }

            // Stays empty if filterDepartment is none of the four known values and no valid
            // invoicedDate is given. It is then passed to get_dt as is.
            string dtSelCmd = "";

            // Shared column list, so all four queries and the date query return the same columns.
            string selectThis = SyneRex.DataAccess.Helper.masterSelectLoad;

            // required columns
            List<string> loadColReq = "LoadDate,LoadBroker,LoadDriver1,LoadDispatcher,LoadNumber,LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,Origin_Destination".Split(',').ToList();
            // Example: "LoadNumber" sits at index 4 in loadColReq, so its header becomes "Load
            // Number" and its fill weight 45.
            List<string> colNames = "Date,Broker,Driver,Dispatcher,Load Number,Load Amount,Lumper,Detention,TONU,Other,Invoice Number,Invoice Date,Invoice Amount,Origin & Destination".Split(',').ToList();
            // Fill weights are relative, not pixels. A column of 120 gets three times the width of
            // a column of 40 when AutoSizeColumnsMode is Fill.
            List<int> colWidthPercentages = new List<int>() { 40, 100, 40, 40, 45, 40, 40, 40, 40, 40, 40, 40, 40, 120 };

            // These columns get the "C2" currency format and right alignment in the pending grid.
            List<string> dollarSigniColumn = "LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1,LoadInvoiceAmount".Split(',').ToList();
            // required columns for right hand side
            List<string> rightSide_colReq = "LoadInvoiceDate,Invoiced_Amount,Invoice_Count,Factor_Receipt,Received_Amount".Split(',').ToList();
            // Matched by index with the list above and the width list below, five entries each, in
            // the same way as the pending-grid lists.
            List<string> rightSide_colNames = "Invoice Date,Invoice Amount,Invoice Count,Factor Paid Amount,Broker Paid Amount".Split(',').ToList();
            List<int> rightSide_colWidthPercentages = new List<int>() { 40, 40, 40, 40, 40 };

            // Currency columns of the summary grid. The count column below is only right-aligned.
            List<string> dollarSigniColumn_rightside = "Invoiced_Amount,Factor_Receipt,Received_Amount".Split(',').ToList();
            // A one-entry list, so that the same Contains test used for the other column groups
            // works here too.
            List<string> countColumn_rightside = "Invoice_Count".Split(',').ToList();

            // get load numbers that haven't been invoiced and that are not direct billing
            string getPendingInvoice = "SELECT " + selectThis + " FROM tblLoads1 " + SyneRex.DataAccess.Helper.readyToInvoiceWhereStr + " ORDER BY LoadDate DESC";

            // get load numbers that have been invoiced and that are not direct billing
            string getPendingFactoring = "SELECT " + selectThis + " FROM tblLoads1 " + SyneRex.DataAccess.Helper.readyToFactorWhereStr + " ORDER BY LoadDate DESC";

            // get load numbers that are do not bill and bill of ladings
            string getPendingBol = "SELECT " + selectThis + " FROM tblLoads1 " + SyneRex.DataAccess.Helper.bolPendingWhereStr + " ORDER BY LoadDate DESC";

            // get load numbers that email confirmation has not been sent for
            string getPendingConfirmation = "SELECT " + selectThis + " FROM tblLoads1 " + SyneRex.DataAccess.Helper.confirmationPendingWhereStr + " ORDER BY LoadDate DESC";

            // run one of the four commands
            // pending bols
            if (filterDepartment == "bols")
            {
                // The if/else chain takes exactly one branch. Only the exact lowercase strings
                // match.
                dtSelCmd = getPendingBol;
            }
            // pending invoices
            else if (filterDepartment == "invoices")
            {
                dtSelCmd = getPendingInvoice;
            }
            // pending factoring
            else if (filterDepartment == "factor")
            {
                dtSelCmd = getPendingFactoring;
            }
            // pending email confirmation
            else if (filterDepartment == "confirmation")
            {
                dtSelCmd = getPendingConfirmation;
            }

            // The date view has priority: when the text parses, it replaces whichever department
            // query was chosen above.
            if (!string.IsNullOrWhiteSpace(invoicedDate))
            {
                DateTime tryDate;
                // The 2000-01-01 floor rejects parse results such as DateTime.MinValue-style
                // values from odd input. Only dates after it switch the view.
                if (DateTime.TryParse(invoicedDate, out tryDate) && tryDate > new DateTime(2000, 1, 1))
                {
                    // CONVERT(LoadInvoiceNumber, UNSIGNED) sorts numerically. As text, "10010"
                    // would come before "1002"; as numbers, 1002 comes first.
                    dtSelCmd = "SELECT " + selectThis + " FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceDate = '" + tryDate.ToString("yyyy-MM-dd") + "' ORDER BY CONVERT(LoadInvoiceNumber, UNSIGNED) ASC";
                }
            }

            // Runs whichever SELECT was built. The result feeds the pending grid and the totals
            // loop below.
            DataTable dtInvs = SyneRex.DataAccess.getData.get_dt(dtSelCmd);

            // Adds a computed expression column only when the query did not return one. The
            // DataTable evaluates it itself from Stop1 and LoadLastStopAddress, so it is never
            // written by this code.
            if (!dtInvs.Columns.Contains("Origin_Destination"))
            {
                dtInvs.Columns.Add("Origin_Destination", typeof(System.String), "Stop1 + ' TO ' + LoadLastStopAddress");
            }

            // The database has no Send column. This in-memory Boolean column holds the checkbox
            // state, which btnCreateInvoices_Click and the timer read back from the same
            // DataTable.
            if (!dtInvs.Columns.Contains("Send"))
            {
                dtInvs.Columns.Add("Send", typeof(System.Boolean));
            }

            // One summary row per invoice date: the total invoiced, the invoice count and the
            // receipts. A load counts as cancelled only when Cancelled holds three or more
            // characters, so NULL or shorter values stay in the sums.
            DataTable DirectBill = SyneRex.DataAccess.getData.get_dt("SELECT LoadInvoiceDate,SUM(IFNULL(LoadInvoiceAmount, 0)) AS Invoiced_Amount,COUNT(LoadInvoiceNumber) AS Invoice_Count,SUM(IFNULL(LoadFactoredAmountReceipt,0)) AS Factor_Receipt,SUM(IFNULL(LoadBrokerAmountReceipt, 0)) AS Received_Amount FROM tblLoads1 " +
                                                                        "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceDate IS NOT NULL AND (Cancelled IS NULL OR LENGTH(Cancelled) < 3) GROUP BY LoadInvoiceDate ORDER BY LoadInvoiceDate DESC,LoadBroker ASC");

            // COALESCE walks from Stop12 down and takes the highest-numbered stop that is not NULL
            // as the destination. A load with only Stop1 filled shows "Stop1 TO Stop1".
            DataTable DirectBillThis = SyneRex.DataAccess.getData.get_dt(
                "SELECT LoadID,LoadDate,LoadBroker,LoadDriver1 AS Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,CONCAT(Stop1,' TO ',COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS Origin_Destination," +
                "LoadInvoiceDate,LoadInvoiceAddress FROM tblLoads1 " +
                "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadInvoiceAmount > 0 AND (Cancelled IS NULL OR LENGTH(Cancelled) < 3) ORDER BY LoadDate DESC");

            if (!dtInvs.Columns.Contains("Resend"))
            {
                DirectBillThis.Columns.Add("Resend", typeof(System.Boolean));
            }

            // Suggests the next invoice number as the highest numeric LoadInvoiceNumber for this
            // _MC plus one. Example: if the largest number on file is 5000, the row returns 5001.
            // Sorting by CONVERT(..., UNSIGNED) keeps "999" from ranking above "1000".
            DataTable dtNextInvoice = SyneRex.DataAccess.getData.get_dt("SELECT CONVERT(IFNULL(LoadInvoiceNumber, 1001), UNSIGNED) + 1 AS NextInvoiceNumber FROM tblLoads1 " +
                "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND (LoadInvoiceNumber IS NOT NULL OR LENGTH(LoadInvoiceNumber) > 2) ORDER BY CONVERT(LoadInvoiceNumber, UNSIGNED) DESC LIMIT 1");

            // If the query returns no row, the text box keeps its current value: the designer
            // default on first load, or the number from the last run.
            if (dtNextInvoice != null && dtNextInvoice.Rows.Count > 0)
            {
                txtInvoicesNextInvoice.Text = dtNextInvoice.Rows[0]["NextInvoiceNumber"].ToString() ?? "";
            }

            double totals = 0;

            // Recomputes LoadInvoiceAmount for every row as the sum of the five charge columns,
            // replacing whatever the query returned. Example: load 1500 + lumper 100 + detention 0
            // + TONU 0 + other 50 = 1650, and 1650 is added to the running total shown in the
            // header.
            foreach (DataRow dr in dtInvs.AsEnumerable())
            {
                double thisTotal = 0;
                foreach (var itemAmount in "LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1".Split(',').ToList())
                {
                    // Each of the five amount columns must be empty or hold a value that
                    // double.Parse accepts. A database null becomes an empty string and counts as 0.
                    thisTotal = thisTotal + double.Parse(string.IsNullOrWhiteSpace(dr[itemAmount].ToString()) ? "0" : dr[itemAmount].ToString());
                }

                // Only changes the in-memory DataTable. Nothing here writes the recomputed amount
                // back to tblLoads1.
                dr["LoadInvoiceAmount"] = thisTotal;

                // Grand total of all rows in the table, checked or not, shown in
                // lblDirectBillNotice.
                totals = totals + thisTotal;

                // The Send column is always present at this point, because it was added above when
                // missing. So every row starts checked, and btnSelectAll_Click is what unchecks
                // them.
                if (dtInvs.Columns.Contains("Send"))
                {
                    dr["Send"] = "True";
                }
                else if (dtInvs.Columns.Contains("Resend"))
                {
                    dr["Resend"] = "True";
                }
            }

            // The pending grid is bound to the same DataTable object that the timer, Select All
            // and Create Invoices later cast back from DataSource.
            dgvDirectBill.DataSource = dtInvs;
            dgvPriorDirectBill.DataSource = DirectBill;
            dgvPriorDirectBillPriorDetail.DataSource = DirectBillThis;

            // Example header: "Create Invoices: $1,650.00 (1)" for one row of 1650, depending on
            // what moneyFormat_to_display produces.
            lblDirectBillNotice.Text = string.Format("Create Invoices: {0} ({1})", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totals.ToString()), dtInvs.Rows.Count);

            // fix column widths 
            dgvPriorDirectBill.Width = 400 + 20;

            // Must be false for the header BackColor and Font set below to take effect instead of
            // the system visual style.
            dgvDirectBill.EnableHeadersVisualStyles = dgvPriorDirectBill.EnableHeadersVisualStyles = false;

            // ELNEBEX COLORS FOR DATAGRIDVIEWS
            dgvDirectBill.RowHeadersVisible = dgvPriorDirectBill.RowHeadersVisible = false;
            // Hides the blank new row, so each grid row maps to a real DataRow.
            dgvDirectBill.AllowUserToAddRows = dgvPriorDirectBill.AllowUserToAddRows = false;
            dgvDirectBill.AutoSizeColumnsMode = dgvPriorDirectBill.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dgvDirectBill.GridColor = dgvPriorDirectBill.GridColor = Color.SteelBlue;
            dgvDirectBill.ColumnHeadersDefaultCellStyle.Font = dgvPriorDirectBill.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dgvDirectBill.ColumnHeadersDefaultCellStyle.BackColor = dgvPriorDirectBill.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
            dgvDirectBill.BackgroundColor = dgvPriorDirectBill.BackgroundColor = frmELNEBEX.lightNavy2;
            dgvDirectBill.DefaultCellStyle.Font = dgvPriorDirectBill.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            // Only the pending grid gets alternating row colours here.
            dgvDirectBill.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;

            // Bold text marks the recomputed amount column.
            if (dgvDirectBill.Columns.Contains("LoadInvoiceAmount"))
            {
                dgvDirectBill.Columns["LoadInvoiceAmount"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            }

            // Shows only the columns listed in loadColReq and sets their header text and fill
            // weight by matching index. Every other column is hidden, including Send. Send is
            // brought back by the block below, so that block has to stay after this loop.
            foreach (DataGridViewColumn dgvc in dgvDirectBill.Columns)
            {
                if (loadColReq.Contains(dgvc.Name))
                {
                    dgvc.Visible = true;
                    dgvc.HeaderText = colNames[loadColReq.IndexOf(dgvc.Name)];
                    dgvc.FillWeight = colWidthPercentages[loadColReq.IndexOf(dgvc.Name)];

                    if (dollarSigniColumn.Contains(dgvc.Name))
                    {
                        // "C2" formats the numeric cell value as currency with two decimals in the
                        // current culture.
                        dgvc.DefaultCellStyle.Format = "C2";
                        dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if ("Send,Resend".Split(',').ToList().Contains(dgvc.Name))
                    {
                        dgvc.ReadOnly = false;
                    }
                    else
                    {
                        dgvc.ReadOnly = true;
                    }
                }
                else
                {
                    dgvc.Visible = false;
                }
            }

            // Re-shows the checkbox column hidden by the loop above, with a fixed 60-pixel width,
            // the "Select Below" header and the input background colour.
            if (dgvDirectBill.Columns.Contains("Send"))
            {
                dgvDirectBill.Columns["Send"].Visible = true;
                dgvDirectBill.Columns["Send"].Width = 60;
                dgvDirectBill.Columns["Send"].HeaderText = "Select Below";
                dgvDirectBill.Columns["Send"].DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            }
            else if (dgvDirectBill.Columns.Contains("Resend"))
            {
                dgvDirectBill.Columns["Resend"].Visible = true;
                dgvDirectBill.Columns["Resend"].Width = 60;
                dgvDirectBill.Columns["Resend"].HeaderText = "Select Below";
                dgvDirectBill.Columns["Resend"].DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            }

            // The same show, hide and format pass for the summary grid, using the right-side
            // lists.
            foreach (DataGridViewColumn dgvc in dgvPriorDirectBill.Columns)
            {
                if (rightSide_colReq.Contains(dgvc.Name))
                {
                    dgvc.Visible = true;
                    dgvc.HeaderText = rightSide_colNames[rightSide_colReq.IndexOf(dgvc.Name)];
                    dgvc.FillWeight = rightSide_colWidthPercentages[rightSide_colReq.IndexOf(dgvc.Name)];

                    if (dollarSigniColumn_rightside.Contains(dgvc.Name))
                    {
                        dgvc.DefaultCellStyle.Format = "C2";
                        // Right-aligns the header cell as well as the values, so headers line up
                        // over the currency figures.
                        dgvc.DefaultCellStyle.Alignment = dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (countColumn_rightside.Contains(dgvc.Name))
                    {
                        dgvc.DefaultCellStyle.Alignment = dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                else
                {
                    dgvc.Visible = false;
                }
            }

            // Gives the selection box the shared input colour, matching the Send column.
            richTextBoxLoadSelected.BackColor = frmELNEBEX.inputs_BackColor;
        }

        /// <summary>
        /// Loads the direct-billing view: loads that have doNotFactor set, a positive invoice
        /// amount, a NULL Cancelled value and no DirectBillingStatementAddress yet. The summary
        /// grid groups billed loads by statement address, and the detail grid lists the billed
        /// loads themselves. Column captions and widths come from the index-matched lists below.
        /// </summary>
        void getDataDirect()
        {
            string extraCondition = "";

            // The extra condition keeps already-billed loads, those that have a statement address,
            // out of the main grid.
            extraCondition = " AND DirectBillingStatementAddress IS NULL";

            double totals = 0;
            DataTable dtDirect = SyneRex.DataAccess.getData.get_dt(
                "SELECT LoadID,LoadDate,LoadBroker,LoadDriver1 AS Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,CONCAT(Stop1,' TO ',COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS Origin_Destination " +
                "FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND doNotFactor IS NOT NULL AND LoadInvoiceAmount > 0 AND Cancelled IS NULL" + extraCondition + " ORDER BY LoadDate DESC");
            if (!dtDirect.Columns.Contains("Send"))
            {
                dtDirect.Columns.Add("Send", typeof(System.Boolean));
            }

            // Groups by DirectBillingStatementAddress, so each row sums the billing and receipt
            // amounts of one statement.
            DataTable DirectBill = SyneRex.DataAccess.getData.get_dt(
                "SELECT LoadBroker,DirectBillingStatementAddress,DirectBillingDate,SUM(IFNULL(DirectBillingAmount, 0)) AS Billing_Amount,SUM(IFNULL(LoadBrokerAmountReceipt, 0)) AS Received_Amount FROM tblLoads1 " +
                "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND doNotFactor IS NOT NULL AND DirectBillingStatementAddress IS NOT NULL AND Cancelled IS NULL " +
                "GROUP BY DirectBillingStatementAddress ORDER BY DirectBillingDate DESC,LoadBroker ASC");

            DataTable DirectBillThis = SyneRex.DataAccess.getData.get_dt("SELECT LoadID,LoadDate,LoadBroker,LoadDriver1 AS Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,CONCAT(Stop1,' TO ',COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS Origin_Destination," +
                                                                            "DirectBillingDate,DirectBillingStatementAddress FROM tblLoads1 " +
                                                                            "WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND doNotFactor IS NOT NULL AND LoadInvoiceAmount > 0 AND Cancelled IS NULL AND DirectBillingStatementAddress IS NOT NULL ORDER BY LoadDate DESC");

            if (!dtDirect.Columns.Contains("Resend"))
            {
                DirectBillThis.Columns.Add("Resend", typeof(System.Boolean));
            }

            dgvDirectBill.DataSource = dtDirect;
            dgvPriorDirectBill.DataSource = DirectBill;
            dgvPriorDirectBillPriorDetail.DataSource = DirectBillThis;

            // The statement address is the grouping key but is not shown. It is hidden again after
            // the styling loop below.
            dgvPriorDirectBill.Columns["DirectBillingStatementAddress"].Visible = false;

            dgvPriorDirectBill.Columns["LoadBroker"].HeaderText = "Broker";
            dgvPriorDirectBill.Columns["DirectBillingDate"].HeaderText = "Billing Date";
            dgvPriorDirectBill.Columns["Billing_Amount"].HeaderText = "Billing Amount";
            dgvPriorDirectBill.Columns["DirectBillingDate"].HeaderText = "Billing Date";
            dgvPriorDirectBill.Columns["Received_Amount"].HeaderText = "Received Amount";

            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Format = "C2";
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Format = "C2";
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            BackColor = frmELNEBEX.lightNavy2;

            // this.Controls holds only the form's direct children. btnReCreateInvoice sits inside
            // panelStartInstructions, so it keeps its own colour.
            foreach (Button c1 in this.Controls.OfType<Button>())
            {
                c1.BackColor = frmELNEBEX.lightLightGray;
            }

            // Applies one style to every grid placed directly on the form, including the hidden
            // detail grid.
            foreach (DataGridView c2 in this.Controls.OfType<DataGridView>())
            {
                c2.BackgroundColor = frmELNEBEX.lightLightGray;

                c2.GridColor = Color.SteelBlue;
                c2.RowHeadersVisible = false;
                c2.EnableHeadersVisualStyles = false;
                c2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
                c2.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                c2.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                c2.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
                c2.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
                c2.AllowUserToAddRows = false;
                c2.ClearSelection();
            }

            dgvPriorDirectBill.Columns["DirectBillingStatementAddress"].Visible = false;
            dgvPriorDirectBill.Columns["DirectBillingDate"].Width = 65;
            dgvPriorDirectBill.Columns["Billing_Amount"].Width = 80;
            dgvPriorDirectBill.Columns["Received_Amount"].Width = 80;
            dgvPriorDirectBill.Columns["LoadBroker"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPriorDirectBill.Columns["Billing_Amount"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dgvPriorDirectBill.Columns["Received_Amount"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);

            dgvDirectBill.Columns["LoadID"].Visible = false;
            dgvDirectBill.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Index-matched lists: showCols[i] gets header showColsNames[i] and, unless a fixed
            // width applies, fill weight showColsWidth[i]. Example: Origin_Destination gets weight
            // 220, the largest, so the route text gets most of the free space.
            List<string> showCols = "LoadDate,LoadBroker,Driver,LoadDispatcher,LoadNumber,LoadInvoiceNumber,LoadInvoiceDate,LoadInvoiceAmount,Origin_Destination,DirectBillingDate".Split(',').ToList();
            List<string> showColsNames = "Date,Broker,Driver,Dispatcher,Load Number,Invoice Number,Invoice Date,Invoice Amount,Origin Destination,Billing Date".Split(',').ToList();
            List<int> showColsWidth = new List<int>() { 45, 130, 35, 35, 65, 35, 40, 40, 220, 45 };
            List<string> dateCol = "LoadDate,LoadInvoiceDate,DirectBillingDate".Split(',').ToList();
            List<string> currencyCol = "LoadInvoiceAmount,Billing_Amount,Received_Amount".Split(',').ToList();
            List<string> miscCol = "Driver,LoadDispatcher,LoadInvoiceNumber".Split(',').ToList();

            foreach (DataGridViewColumn dgvc in dgvDirectBill.Columns)
            {
                if (showCols.Contains(dgvc.Name))
                {
                    if (dgvDirectBill.Columns.Contains(dgvc.Name))
                    {
                        dgvc.HeaderText = showColsNames[showCols.IndexOf(dgvc.Name)];
                        // Date, currency and the three misc columns get fixed pixel widths of 65,
                        // 70 and 65. Only the remaining listed columns use the fill weights.
                        if (dateCol.Contains(dgvc.Name))
                        {
                            dgvc.Width = 65;
                        }
                        else if (currencyCol.Contains(dgvc.Name))
                        {
                            dgvc.Width = 70;
                        }
                        else if (miscCol.Contains(dgvc.Name))
                        {
                            dgvc.Width = 65;
                        }
                        else
                        {
                            dgvc.FillWeight = showColsWidth[showCols.IndexOf(dgvc.Name)];
                        }
                        dgvc.Visible = true;

                        if (dgvc.Name == "LoadInvoiceAmount")
                        {
                            dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dgvc.DefaultCellStyle.Format = "C2";
                            dgvc.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
                        }
                    }
                }
                else
                {
                    dgvc.Visible = false;
                }
            }

            // LoadNumber stays read-only, because clicking it opens the load view rather than
            // editing it.
            dgvDirectBill.Columns["LoadNumber"].ReadOnly = true;

            // The checkbox column is shown in orange with a "Select Send" header, after the loop
            // above has hidden it.
            if (dgvDirectBill.Columns.Contains("Send"))
            {
                dgvDirectBill.Columns["Send"].Visible = true;
                dgvDirectBill.Columns["Send"].Width = 60;
                dgvDirectBill.Columns["Send"].DefaultCellStyle.BackColor = Color.Orange;
                dgvDirectBill.Columns["Send"].HeaderText = "Select Send";
            }
            else if (dgvDirectBill.Columns.Contains("Resend"))
            {
                dgvDirectBill.Columns["Resend"].Visible = true;
                dgvDirectBill.Columns["Resend"].Width = 60;
                dgvDirectBill.Columns["Resend"].DefaultCellStyle.BackColor = Color.Orange;
                dgvDirectBill.Columns["Resend"].HeaderText = "Select Resend";
            }

            try
            {
                totals = dtDirect.AsEnumerable().Sum(a => Convert.ToDouble(a["LoadInvoiceAmount"].ToString()));
            }
            catch 
            {
            }

            // Example header: "Direct Bill : $1,650.00 (1)".
            lblDirectBillNotice.Text = string.Format("Direct Bill : {0} ({1})", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totals.ToString()), dtDirect.Rows.Count);
        }

        /// <summary>
        /// Order matters here: the grid data is bound first, then the size is fixed, the combo is
        /// bound, the timer is started and the instructions are reset.
        /// </summary>
        private void frmInvoices_Load(object sender, EventArgs e)
        {
            getDataDirect2("invoices");
            // Setting Size, MinimumSize and MaximumSize to the same value stops the user from
            // resizing.
            this.Size = new Size(formWidth, formHeight);
            this.MaximumSize = new Size(formWidth, formHeight);
            this.MinimumSize = new Size(formWidth, formHeight);

            // The labels take the counter label's colour, which the constructor set to white.
            label1.ForeColor = lblInvoicesNextInvoice.ForeColor = lblDirectBillSelectionCounter.ForeColor;

            DataTable dtSelectLoadInvoice = new DataTable();
            dtSelectLoadInvoice.Columns.Add("Display", typeof(string));
            dtSelectLoadInvoice.Columns.Add("Value", typeof(string));
            // The Value strings must stay "Loads" and "Invoices". editLoadInvoiceInfo and the
            // delete and re-invoice handlers compare SelectedValue to "Loads" and treat any other
            // value as invoice numbers. btnResendFactoring_Click and showHideInstructions test the
            // display text instead.
            dtSelectLoadInvoice.Rows.Add("Selected Loads(Comma Separated)", "Loads");
            dtSelectLoadInvoice.Rows.Add("Selected Invoices(Comma Separated)", "Invoices");

            // Binding the DataSource and setting SelectedValue can raise SelectedIndexChanged,
            // which calls showHideInstructions(true). The btnClearInvoice_Click call below then
            // hides the instructions again.
            cmbSelectLoadOrInvoice.DataSource = dtSelectLoadInvoice;
            cmbSelectLoadOrInvoice.DisplayMember = "Display";
            cmbSelectLoadOrInvoice.ValueMember = "Value";
            cmbSelectLoadOrInvoice.SelectedValue = "Loads";

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // The designer sets no Interval, so the WinForms timer ticks every 100 ms by default.
            timerInvoices.Start();

            // initialize all labels/selections
            btnClearInvoice_Click(btnClearInvoice, null);

        }

        /// <summary>
        /// Runs on every timer tick. It counts the checked rows and sums their LoadInvoiceAmount
        /// for lblDirectBillSelectionCounter, clears highlights in grids that do not have focus,
        /// and moves the header flash one step. Example: two checked rows of 1650 and 900 give "2
        /// selected ($2,550.00)", in whatever format moneyFormat_to_display returns.
        /// </summary>
        private void timerInvoices_Tick(object sender, EventArgs e)
        {
            string sendOrResend = "Send";
            // The cast reads back the DataTable bound by getDataDirect2, so checkbox edits in the
            // grid are already in these rows.
            DataTable dt1 = (DataTable)dgvDirectBill.DataSource;
            string returnT =  "0 selected ($ 0.00)";
            if (dt1 == null || dt1.Rows.Count < 1)
            {
                returnT = "0 selected ($ 0.00)";
            }
            else if (dt1.Columns.Contains("Send"))
            {
                // A DataTable filter expression over the Boolean column. Unchecked rows, whether
                // false or DBNull, are not returned.
                DataRow[] drows = dt1.Select("Send = True");
                // Blank amounts count as 0, so rows with no amount still add to the count without
                // breaking the sum.
                returnT = string.Format("{0} selected ({1})", drows.Count(), format.moneyFormat_to_display(drows.Sum(a => Convert.ToDouble(string.IsNullOrWhiteSpace(a["LoadInvoiceAmount"].ToString()) ? "0" : a["LoadInvoiceAmount"].ToString())).ToString()));
                sendOrResend = "Send";
            }
            else 
            {
                DataRow[] drows = dt1.Select("Resend = True");
                returnT = string.Format("{0} selected ({1})", drows.Count(), format.moneyFormat_to_display(drows.Sum(a => Convert.ToDouble(string.IsNullOrWhiteSpace(a["LoadInvoiceAmount"].ToString()) ? "0" : a["LoadInvoiceAmount"].ToString())).ToString()));
                sendOrResend = "Resend";
            }

            lblDirectBillSelectionCounter.Text = returnT;

            // Removes the selection highlight only while the user is not working in that grid, so
            // keyboard or mouse selection inside it is kept.
            if (!dgvDirectBill.ContainsFocus)
            {
                dgvDirectBill.ClearSelection();
            }
            if (!dgvPriorDirectBill.ContainsFocus)
            {
                dgvPriorDirectBill.ClearSelection();
            }
            lblSelectBelow.Visible = false;
            // The column named by sendOrResend is the one whose header flashes, in the two shared
            // flasher colours.
            flashDGVFlasher = time.controlFlasher(new time.flashThisControl()
            {
                dgvToFlash = dgvDirectBill,
                columnHeaderName = sendOrResend,
                foreColor1 = frmELNEBEX.showFlasherColor1,
                backColor2 = frmELNEBEX.showFlasherColor2
            }, flashDGVFlasher);
        }

        private void btnInvoicesClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // escape a value for use inside a quoted MySQL string literal
        private static string sqlLiteral(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// conditionnToUpdate is placed into the SET clause as is, and every caller passes a fixed
        /// literal. The typed list is expanded by PageRange, and each token is uppercased, trimmed,
        /// escaped and quoted. Example: "A1, b2" becomes IN('A1','B2'). The finally block runs
        /// after both returns, so the flag is raised and the grid reloads even when the update
        /// threw. Errors are not reported to the user.
        /// </summary>
        void editLoadInvoiceInfo(string conditionnToUpdate, string loadOrInvoiceNumberListStringSource, string loadOrInvoiceNumber)
        {
            try
            {
                // check entry for page rage i.e 1-5, 6-9, 11,12,15, 20-30, 35-37 and 100
                var pageRange = SyneRex.BusinessLogic.formats.ManageDocuments.PageRange(loadOrInvoiceNumberListStringSource.Replace("\n", ",")).Split(',').ToList();

                string allNumbers = "";

                // compose the list of numbers using the numbers entered
                foreach (var p in pageRange)
                {
                    allNumbers = allNumbers + "'" + sqlLiteral(p.ToUpper().Trim()) + "',";
                }

                // condition based on description
                string loadNumberCondition = loadOrInvoiceNumber == "Loads" ? "LoadNumber" : "LoadInvoiceNumber";

                // Every update is limited to the current company by LoadThisCo = _MC. The trailing
                // comma from the build loop is trimmed off the IN list.
                SyneRex.DataAccess.updateData.updateQRY("UPDATE tblLoads1 SET " + conditionnToUpdate + " WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND " + loadNumberCondition + " IN(" + allNumbers.Trim(',') + ")");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                frmELNEBEX.updateLoadsNow = "Yes";
                // Reloads with the default "invoices" filter, so a date view opened from the
                // summary grid is replaced.
                getDataDirect2();
            }
        }

        private void btnDoNotInvoice_Click(object sender, EventArgs e)
        {
            // confirmAction returns "Yes" only when the user types the given word, here "DO NOT".
            // Any other answer leaves the data unchanged.
            if (SyneRex.BusinessLogic.validate.validateActions.confirmAction("DO NOT", "DO NOT INVOICE", "To mark 'Do Not Invoice', please enter 'DO NOT' below", "Type 'DO NOT' here, to proceed", "", "", false) != "Yes")
                return;

            // Reads SelectedValue, "Loads" or "Invoices", to decide which column the typed numbers
            // are matched against.
            editLoadInvoiceInfo("doNotInvoice = 'Yes'", richTextBoxLoadSelected.Text, cmbSelectLoadOrInvoice.SelectedValue.ToString());
        }

        private void btnDoNotFactor_Click(object sender, EventArgs e)
        {
            if (SyneRex.BusinessLogic.validate.validateActions.confirmAction("DO NOT", "DO NOT FACTOR", "To mark 'Do Not Factor', please enter 'DO NOT' below", "Type 'DO NOT' here, to proceed", "", "", false) != "Yes")
                return;

            editLoadInvoiceInfo("doNotFactor = 'Yes'", richTextBoxLoadSelected.Text, cmbSelectLoadOrInvoice.SelectedValue.ToString());
        }

        private void btnOKToInvoice_Click(object sender, EventArgs e)
        {
            // Reversing needs the word "REVERSE" typed. The update then sets the flag back to
            // NULL.
            if (SyneRex.BusinessLogic.validate.validateActions.confirmAction("REVERSE", "REVERSE DO NOT INVOICE", "To reverse 'Do Not Invoice', please enter 'REVERSE' below", "Type 'REVERSE' here, to proceed", "", "", false) != "Yes")
                return;

            editLoadInvoiceInfo("doNotInvoice = NULL", richTextBoxLoadSelected.Text, cmbSelectLoadOrInvoice.SelectedValue.ToString());
        }

        private void btnOKToFactor_Click(object sender, EventArgs e)
        {
            if (SyneRex.BusinessLogic.validate.validateActions.confirmAction("REVERSE", "REVERSE DO NOT FACTOR", "To reverse 'Do Not Factor', please enter 'REVERSE' below", "Type 'REVERSE' here, to proceed", "", "", false) != "Yes")
                return;
            editLoadInvoiceInfo("doNotFactor = NULL", richTextBoxLoadSelected.Text, cmbSelectLoadOrInvoice.SelectedValue.ToString());
        }

        /// <summary>
        /// Deletes the invoice documents that belong to the typed loads or invoice numbers. It
        /// first resolves the input to load numbers in tblLoads1, then finds their invoice rows in
        /// tblTestDocs, asks for a typed confirmation that shows the document count, and deletes
        /// each document on a worker thread. The finally block always reloads the grid and reports
        /// InvCount, including after early returns. An empty box therefore shows "0 Invoices
        /// Deleted!".
        /// </summary>
        private void btnDeleteInvoices_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can report it. It is incremented on
            // the worker thread and read only after the DoEvents loop has seen the worker finish.
            int InvCount = 0;
            try
            {
                string myEntry = richTextBoxLoadSelected.Text;
                if (string.IsNullOrWhiteSpace(myEntry))
                {
                    return;
                }

                if (cmbSelectLoadOrInvoice.SelectedValue == null)
                {
                    return;
                }
                else
                {
                    // get value from combobox, either load or invoice
                    string selectedValue = cmbSelectLoadOrInvoice.SelectedValue.ToString();

                    myEntry = myEntry.Replace("\n", ",");

                    // check entry for page rage i.e 1-5, 6-9, 11,12,15, 20-30, 35-37 and 100
                    myEntry = SyneRex.BusinessLogic.formats.ManageDocuments.PageRange(myEntry);

                    // strip into list
                    List<string> LoadNumbers = myEntry.Split(',').ToList();

                    string allNumbers = "";

                    // compose the list of numbers using the numbers entered
                    foreach (string loadNumb in LoadNumbers)
                    {
                        allNumbers = allNumbers + "'" + sqlLiteral(loadNumb.ToUpper().Trim()) + "',";
                    }

                    allNumbers = allNumbers.Trim(',');

                    // condition based on description
                    string loadNumberCondition = selectedValue == "Loads" ? "LoadNumber" : "LoadInvoiceNumber";

                    // Resolves the typed numbers, whether load or invoice numbers, to their load
                    // numbers, which the document table is keyed on.
                    var dtLoadNums = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,LoadInvoiceNumber FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND " + loadNumberCondition + " IN(" + allNumbers + ")");
                    if (dtLoadNums == null)
                    {
                        return;
                    }
                    else if (dtLoadNums.Rows.Count < 1)
                    {
                        return;
                    }

                    // Rows with a blank LoadNumber are dropped, so they cannot add an empty ''
                    // entry to the document query.
                    List<string> LoadNumbersForInvoices = dtLoadNums.AsEnumerable().Where(dr => !string.IsNullOrWhiteSpace(dr["LoadNumber"].ToString())).Select(dr => dr["LoadNumber"].ToString()).ToList();

                    if (LoadNumbersForInvoices.Count > 0)
                    {
                        // Only documents titled 'Invoice' with Doc_Dept '1001' for this Doc_MC are
                        // selected. Each load number is escaped before joining.
                        var dtInvoiceDocs = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Invoice' AND Doc_Dept = '1001' AND LoadNumber IN('" + string.Join("','", LoadNumbersForInvoices.Select(n => sqlLiteral(n)).ToArray()) + "')");

                        // ask for confirmation
                        string confirmReset = SyneRex.BusinessLogic.messages.showAlert.confirmActionWithResponseData("DELETE MULTIPLE", "DELETE MULTIPLE INVOICES (" + dtInvoiceDocs.Rows.Count + ")", "Please type 'DELETE MULTIPLE' below, to proceed. (THIS IS NOT REVERSIBLE)", "Type 'DELETE MULTIPLE' here", "", "").answer_;
                        if (confirmReset != "Yes")
                        {
                            return;
                        }

                        // run in backgroupund
                        BackgroundWorker bgwLoadData_forCreateInvoices = new BackgroundWorker();
                        bgwLoadData_forCreateInvoices.DoWork += new DoWorkEventHandler((s, ee) =>
                        {
                            // Failures are caught one document at a time, so one failed delete
                            // does not stop the rest, and only successful deletes are counted.
                            foreach (DataRow dr in dtInvoiceDocs.AsEnumerable())
                            {
                                try
                                {
                                    SyneRex.BusinessLogic.edits.makeEdits.invoice_delete_one(dr["LoadNumber"].ToString(), dr["Doc_Name"].ToString(), "");
                                    InvCount++;
                                }
                                catch { }
                            }
                        });

                        bgwLoadData_forCreateInvoices.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                        {
                            // RunWorkerCompleted is raised on the UI thread, so the shared flag is
                            // set there.
                            frmELNEBEX.updateLoadsNow = "Yes";
                        });

                        bgwLoadData_forCreateInvoices.RunWorkerAsync();

                        // Keeps the form responsive while it waits. The handler does not return
                        // until the worker is done, so the finally block reports the final count.
                        while (bgwLoadData_forCreateInvoices.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                getDataDirect2();
                SyneRex.BusinessLogic.messages.showAlert.msg_Info(string.Format("{0} Invoice{1} Deleted!", InvCount, InvCount == 1 ? "" : "s"), "INVOICE DELETION COMPLETED");
            }
        }

        /// <summary>
        /// Re-creates existing invoices for the typed loads or invoice numbers. It finds the
        /// distinct invoice numbers behind the input, asks for a typed confirmation, and calls
        /// createInvoicesNew once per invoice number on a worker thread. A result that does not
        /// start with "Invoicing failed" counts as a success.
        /// </summary>
        private void btnReInvoiceLoad_Click(object sender, EventArgs e)
        {
            int InvCount = 0;
            try
            {
                string myEntry = richTextBoxLoadSelected.Text;

                if (string.IsNullOrWhiteSpace(myEntry))
                {
                    return;
                }

                if (cmbSelectLoadOrInvoice.SelectedValue == null)
                {
                    return;
                }
                else
                {
                    // get value from combobox, either load or invoice
                    string selectedValue = cmbSelectLoadOrInvoice.SelectedValue.ToString();

                    myEntry = myEntry.Replace("\n", ",");

                    // check entry for page rage i.e 1-5, 6-9, 11,12,15, 20-30, 35-37 and 100
                    myEntry = SyneRex.BusinessLogic.formats.ManageDocuments.PageRange(myEntry);

                    // strip into list
                    List<string> LoadNumbers = myEntry.Split(',').ToList();

                    string allNumbers = "";

                    // compose the list of numbers using the numbers entered
                    foreach (string loadNumb in LoadNumbers)
                    {
                        allNumbers = allNumbers + "'" + sqlLiteral(loadNumb.ToUpper().Trim()) + "',";
                    }

                    allNumbers = allNumbers.Trim(',');

                    // condition based on description
                    string loadNumberCondition = selectedValue == "Loads" ? "LoadNumber" : "LoadInvoiceNumber";

                    // Only loads that already have an invoice number are selected here, so loads
                    // that were never invoiced are not re-invoiced.
                    var dtLoadNums = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,LoadInvoiceNumber FROM tblLoads1 WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND " + loadNumberCondition + " IN(" + allNumbers + ") AND (NOT(LoadInvoiceNumber) IS NULL OR LENGTH(LoadInvoiceNumber) > 3)");
                    if (dtLoadNums == null)
                    {
                        return;
                    }
                    else if (dtLoadNums.Rows.Count < 1)
                    {
                        return;
                    }

                    List<string> LoadNumbersForInvoices = dtLoadNums.AsEnumerable().Where(dr => !string.IsNullOrWhiteSpace(dr["LoadNumber"].ToString())).Select(dr => dr["LoadNumber"].ToString()).ToList();
                    // GroupBy removes duplicates, so an invoice that covers several loads is
                    // rebuilt only once.
                    List<string> invoicenumbers = dtLoadNums.AsEnumerable().Where(dr => !string.IsNullOrWhiteSpace(dr["LoadInvoiceNumber"].ToString())).GroupBy(dr => dr["LoadInvoiceNumber"].ToString()).Select(g => g.Key.ToString()).ToList();

                    if (LoadNumbersForInvoices.Count > 0)
                    {
                        // This query supplies only the count shown in the confirmation title. The
                        // worker loops over invoicenumbers, not over these document rows.
                        var dtInvoiceDocs = SyneRex.DataAccess.getData.get_dt("SELECT LoadNumber,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + frmELNEBEX._MC + "' AND Doc_Title = 'Invoice' AND Doc_Dept = '1001' AND LoadNumber IN('" + string.Join("','", LoadNumbersForInvoices.Select(n => sqlLiteral(n)).ToArray()) + "')");

                        // ask for confirmation
                        string confirmReset = SyneRex.BusinessLogic.messages.showAlert.confirmActionWithResponseData("RE-INVOICE MULTIPLE", "RE-INVOICE MULTIPLE INVOICES (" + dtInvoiceDocs.Rows.Count + ")", "Please type 'RE-INVOICE MULTIPLE' below, to proceed.", "Type 'RE-INVOICE MULTIPLE' here", "", "").answer_;
                        if (confirmReset != "Yes")
                        {
                            return;
                        }

                        // run in backgroupund
                        BackgroundWorker bgwLoadData_forCreateInvoices = new BackgroundWorker();
                        bgwLoadData_forCreateInvoices.DoWork += new DoWorkEventHandler((s, ee) =>
                        {
                            foreach (string inv in invoicenumbers)
                            {
                                try
                                {
                                    // The invoice number goes in the second argument and the first
                                    // is null. btnCreateInvoices_Click passes load numbers in the
                                    // first argument instead.
                                    if (!SyneRex.BusinessLogic.invoices.createInvoices.createInvoicesNew(null, new List<string>() { inv }, "").StartsWith("Invoicing failed"))
                                        InvCount++;
                                }
                                catch { }
                            }
                        });

                        bgwLoadData_forCreateInvoices.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                        {
                            frmELNEBEX.updateLoadsNow = "Yes";
                        });

                        bgwLoadData_forCreateInvoices.RunWorkerAsync();

                        while (bgwLoadData_forCreateInvoices.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // The message chosen here depends on frmELNEBEX.isAccountUpToDateAnswer, not on how
                // many invoices succeeded.
                if (!frmELNEBEX.isAccountUpToDateAnswer.Contains("Yes"))
                {
                    // InvCount == 1 drops the plural "s". Example: 3 gives "3 Invoices".
                    SyneRex.BusinessLogic.messages.showAlert.msg_Info(string.Format("{0} Invoice{1} were not Re-Invoiced!", InvCount, InvCount == 1 ? "" : "s"), "RE-INVOICING NOT SUCCESSFULL");
                }
                else
                {
                    SyneRex.BusinessLogic.messages.showAlert.msg_Info(string.Format("{0} Invoice{1} Re-Invoiced!", InvCount, InvCount == 1 ? "" : "s"), "RE-INVOICING COMPLETED");
                }
            }
        }

        private void btnClearInvoice_Click(object sender, EventArgs e)
        {
            // Empties the number list and hides the instructions panel. frmInvoices_Load also
            // calls this with a null EventArgs to set the starting state.
            richTextBoxLoadSelected.Text = "";

            showHideInstructions(false);
        }

        private void btnRefreshThisData_Click(object sender, EventArgs e)
        {
            // Reloads with the default "invoices" filter and no date.
            getDataDirect2();
        }

        private void btnReCreateInvoice_Click(object sender, EventArgs e)
        {
            frmInvoicesReCreate frmInvReCreate = new frmInvoicesReCreate();
            // ShowDialog blocks this handler until the re-create form closes.
            frmInvReCreate.ShowDialog();
        }

        /// <summary>
        /// Creates invoices for every row whose Send cell is checked. The load numbers are
        /// collected before the confirmation. txtInvoicesNextInvoice is then normalized into
        /// nextInvoiceNumber, and createInvoicesNew runs on a worker thread while the UI thread
        /// pumps messages. If the result text reports a failure, it is shown for about four seconds
        /// and the number box keeps what was typed. Otherwise the normalized number is written back
        /// and the rest of the program is told to reload loads.
        /// </summary>
        private void btnCreateInvoices_Click(object sender, EventArgs e)
        {
            // String comparison with "True" matches a checked Boolean cell, because
            // bool.ToString() gives "True". Unchecked or DBNull cells do not match.
            List<string> loadNumbersForInvoices = ((DataTable)dgvDirectBill.DataSource).AsEnumerable().Where(dr => dr["Send"].ToString() == "True").Select(dr => dr["LoadNumber"].ToString()).ToList();

            // confirm action
            if (SyneRex.BusinessLogic.validate.validateActions.confirmAction("INVOICE", "CREATING INVOICES", "To create invoices, please enter 'INVOICE' below", "Type 'INVOICE' here, to proceed", "", "", false) != "Yes")
            {
                return;
            }

            string getInvoiceNumberFromCreateInvoices = "";
            try
            {
                // Called with an empty argument before any invoice is created.
                SyneRex.BusinessLogic.validate.protectFiles.mcGet("");

                // show processing alert
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("CREATING INVOICES", "Creating " + loadNumbersForInvoices.Count + " invoice" + (loadNumbersForInvoices.Count == 1 ? "" : "s") + ", please wait...",100);

                // Normalizes the starting number with a floor of 1001. Examples: "2500" stays
                // "2500"; "950" parses but is below 1001, so it becomes "1001"; text that does not
                // parse, or an empty box, gives "1001".
                if (!string.IsNullOrWhiteSpace(txtInvoicesNextInvoice.Text))
                {
                    nextInvoiceNumber = format.getAlphaNumericOnly(txtInvoicesNextInvoice.Text);
                    double tryNumber;
                    if (double.TryParse(nextInvoiceNumber, out tryNumber))
                    {
                        // Parsing and turning the number back into text drops leading zeros.
                        // Example: "002500" becomes "2500".
                        nextInvoiceNumber = tryNumber.ToString();
                        if (tryNumber < 1001)
                        {
                            nextInvoiceNumber = "1001";
                        }
                    }
                    else
                    {
                        nextInvoiceNumber = "1001";
                    }
                }
                else
                {
                    nextInvoiceNumber = "1001";
                }

                #region create invoices and factoring package in background
                BackgroundWorker bgwLoadData_forCreateInvoices = new BackgroundWorker();
                bgwLoadData_forCreateInvoices.DoWork += new DoWorkEventHandler((s, ee) =>
                {
                    // The worker's result string doubles as a status message. Text that contains
                    // "no qualifying", "missing" or "failed" is treated as a failure below and in
                    // the finally block.
                    getInvoiceNumberFromCreateInvoices = SyneRex.BusinessLogic.invoices.createInvoices.createInvoicesNew(loadNumbersForInvoices, null, "");
                    invoice_message = getInvoiceNumberFromCreateInvoices;

                });

                // Runs on the UI thread after the worker ends. It reloads the grid first, so
                // lblDirectBillNotice already holds the refreshed header when it is saved below.
                bgwLoadData_forCreateInvoices.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ee) =>
                {
                    // reload data
                    getDataDirect2();

                    // show processing alert
                    if (getInvoiceNumberFromCreateInvoices.ToLower().Contains("no qualifying") || getInvoiceNumberFromCreateInvoices.ToLower().Contains("missing") || getInvoiceNumberFromCreateInvoices.ToLower().Contains("failed"))
                    {
                        // The failure text is shown with a display time of 4000, then the
                        // processing message is cleared.
                        SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("CREATING INVOICES", getInvoiceNumberFromCreateInvoices, 4000);
                        SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("", "");

                        string currentMessage = lblDirectBillNotice.Text;
                        // Swaps the notice label to the failure text. A second worker sleeps 4000
                        // ms and then restores the saved header.
                        lblDirectBillNotice.Text = invoice_message;

                        BackgroundWorker bgwLoadData_forBlankScreen = new BackgroundWorker();
                        bgwLoadData_forBlankScreen.DoWork += new DoWorkEventHandler((sbb, eebb) =>
                        {
                            System.Threading.Thread.Sleep(4000);

                        });

                        bgwLoadData_forBlankScreen.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sbb, eebb) =>
                        {
                            lblDirectBillNotice.Text = currentMessage;

                        });

                        bgwLoadData_forBlankScreen.RunWorkerAsync();

                        // Waits for the four-second restore while still letting the form repaint
                        // and respond.
                        while (bgwLoadData_forBlankScreen.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }

                });

                bgwLoadData_forCreateInvoices.RunWorkerAsync();

                // Waits for the invoice worker. The outer handler returns only after invoices
                // exist and the completion handler has run.
                while (bgwLoadData_forCreateInvoices.IsBusy)
                {
                    Application.DoEvents();
                }
                #endregion create invoices and factoring package in background

                // Clears the processing message that was opened before the worker started.
                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("", "");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // to avoid reseting, when there's an issue
                if (!getInvoiceNumberFromCreateInvoices.ToLower().Contains("no qualifying") && !getInvoiceNumberFromCreateInvoices.ToLower().Contains("missing") && !getInvoiceNumberFromCreateInvoices.ToLower().Contains("failed"))
                {
                    frmELNEBEX.updateLoadsNow = "Yes";
                    txtInvoicesNextInvoice.Text = nextInvoiceNumber;
                }
            }
        }

        /// <summary>
        /// Clicking the content of any cell in a row appends that row's load number to the
        /// selection box, with commas between numbers. Clicking the LoadNumber cell also opens
        /// frmViewLoad for that load. Clicking the same row twice appends the number twice, which
        /// the SQL IN lists tolerate.
        /// </summary>
        private void dgvDirectBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvDirectBill.Rows[e.RowIndex].IsNewRow)
            {
                string loadNum = dgvDirectBill["LoadNumber", e.RowIndex].Value.ToString();
                if (dgvDirectBill.Columns[e.ColumnIndex].Name == "LoadNumber")
                {
                    // frmViewLoad is given the load only through these two shared static fields,
                    // so they are set before the form is created.
                    frmELNEBEX.load_number_to_view = loadNum;
                    frmELNEBEX.load_number_for_edit = loadNum;
                    if (!string.IsNullOrWhiteSpace(frmELNEBEX.load_number_for_edit))
                    {
                        frmViewLoad FrmViewLoad = new frmViewLoad();
                        FrmViewLoad.Show();
                    }
                }

                if (string.IsNullOrWhiteSpace(richTextBoxLoadSelected.Text))
                {
                    richTextBoxLoadSelected.Text += loadNum;
                }
                else
                {
                    richTextBoxLoadSelected.Text += "," + loadNum;
                }
            }
        }

        /// <summary>
        /// Clicking a summary row reloads the pending grid with every load invoiced on that row's
        /// date. The filter argument is left blank, and the date check in getDataDirect2 replaces
        /// the query.
        /// </summary>
        private void dgvPriorDirectBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvPriorDirectBill.Rows[e.RowIndex].IsNewRow)
            {
                // The cell's text form is passed on and parsed back by DateTime.TryParse in
                // getDataDirect2.
                string invoiceDate = dgvPriorDirectBill["LoadInvoiceDate", e.RowIndex].Value.ToString();
                getDataDirect2("",invoiceDate);
            }
        }

        /// <summary>
        /// Copies the checkbox state into a shared static flag on frmELNEBEX, which the factoring
        /// code can read.
        /// </summary>
        private void checkBoxFactoringTrainingMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxFactoringTrainingMode.Checked) 
            {
                frmELNEBEX.running_a_test_or_training_on_factoring = false;
            } 
            else 
            {
                frmELNEBEX.running_a_test_or_training_on_factoring= true;
            }
        }


        /// <summary>
        /// Resends invoices that were factored before for the typed load or invoice numbers. It
        /// asks for "YES", filters the full Loads table in memory, keeps the rows with
        /// LoadFactoredAmount above zero and passes their invoice numbers to
        /// createFactoringPackageReFactor on a worker thread. The finally block re-enables the
        /// button and clears the processing message on every path inside the try, including the
        /// empty-box return.
        /// </summary>
        private void btnResendFactoring_Click(object sender, EventArgs e)
        {
            TopMost = false;
            // confirm action
            string confirmAnswer = SyneRex.BusinessLogic.messages.showAlert.confirmActionWithResponseData("YES", "RE-SUBMITTING INVOICES FOR FACTORING", "To re-submit invoices, please enter 'YES' below", "Type 'YES' here, to proceed", "", "").answer_;
            if (confirmAnswer != "Yes")
            {
                return;
            }

            try
            {
                if (string.IsNullOrWhiteSpace(richTextBoxLoadSelected.Text))
                {
                    return;
                }

                // Fetches the whole Loads table and filters it with a DataView RowFilter below,
                // instead of building a SQL WHERE clause.
                DataTable dtLoad = SyneRex.DataAccess.getData.getTableData("Loads");
                DataTable dt0 = new DataTable();

                // Builds the IN list for the RowFilter: quotes are doubled, newlines become
                // commas, every space is removed, and then each comma becomes "','". Example:
                // "101, 102\n103" becomes 101','102','103, and the filter reads
                // IN('101','102','103').
                string refInvs = richTextBoxLoadSelected.Text.Replace("'", "''").Replace("\n", ",").Replace(" ", "").Trim();
                refInvs = refInvs.Replace(",", "','");

                // Chooses the column from the combo's display text, not from SelectedValue.
                // "Selected Invoices..." contains "invoice", and "Selected Loads..." contains only
                // "load".
                if (cmbSelectLoadOrInvoice.Text.ToLower().Contains("invoice"))
                {
                    dt0 = new DataView(dtLoad, "LoadInvoiceNumber IN('" + refInvs + "')", "", DataViewRowState.CurrentRows).ToTable();
                }
                else if (cmbSelectLoadOrInvoice.Text.ToLower().Contains("load"))
                {
                    dt0 = new DataView(dtLoad, "LoadNumber IN('" + refInvs + "')", "", DataViewRowState.CurrentRows).ToTable();
                }

                if (dt0.Rows.Count > 0)
                {
                    // get invoices with factoring amount
                    List<string> reFactorInvoiceList = dt0.AsEnumerable().Where(dr => format.toDouble_string(dr["LoadFactoredAmount"].ToString()) > 0).Select(dr => dr["LoadInvoiceNumber"].ToString()).ToList();

                    if (reFactorInvoiceList.Count > 0)
                    {
                        // The progress message appears only when there is something to resend. The
                        // worker still runs, with an empty list, when none qualify.
                        SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("Re-Factoring " + reFactorInvoiceList.Count + " Invoice" + (reFactorInvoiceList.Count == 1 ? "" : "s"), "Currently Factoring, please wait...",500);
                    }

                    // Disabled while the worker runs, so the DoEvents loop cannot start a second
                    // resend from the same button.
                    btnResendFactoring.Enabled = false;

                    var reFact = "";

                    BackgroundWorker bwk = new BackgroundWorker();
                    bwk.DoWork += new DoWorkEventHandler((s, ee) =>
                    {
                        reFact = SyneRex.BusinessLogic.invoices.createFactoringPackage.createFactoringPackageReFactor(null, reFactorInvoiceList);
                    });

                    bwk.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ea) =>
                    {

                    });

                    bwk.RunWorkerAsync();

                    while (bwk.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                btnResendFactoring.Enabled = true;

                SyneRex.BusinessLogic.messages.showAlert.getProcessingCounter("", "");
            }
        }

        private void btnReInvoiceLoad_MouseHover(object sender, EventArgs e)
        {
            // Shows the instructions with whatever text showHideInstructions last built.
            richTextBoxEditInstructions.Visible = pictureBoxEditInstructions.Visible = true;
        }

        /// <summary>
        /// Builds the instructions shown next to the edit buttons from the buttons' current text,
        /// so renaming a button changes the instructions too. The text is rebuilt even when show is
        /// false. It says "Load" or "Invoice" to match the combo's display text.
        /// </summary>
        private void showHideInstructions(bool show = true)
        {
            // Replaces the designer captions "OK To Invoice" and "OK To Factor" the first time
            // this runs, which happens during frmInvoices_Load.
            btnOKToInvoice.Text = "Mark To Invoice";
            btnOKToFactor.Text = "Mark To Factor";
            
            // Seven captions, read in the order that the instruction string below uses by index 0
            // to 6.
            List<string> allButtons = new List<string>() { btnDoNotInvoice.Text, btnDoNotFactor.Text, btnOKToInvoice.Text, btnOKToFactor.Text, btnReInvoiceLoad.Text, btnDeleteInvoices.Text, btnResendFactoring.Text };
            string LoadOrInvoice = cmbSelectLoadOrInvoice.Text.Contains("Load") ? "Load" : "Invoice";
            string instr = "Enter the " + LoadOrInvoice + " Number(s) for use with the following Buttons:\n " +
                "'" + allButtons[0] + "', '" + allButtons[1] + "',\n '" + allButtons[2] + "', '" + allButtons[3] + "'\n '" + allButtons[4] + "', '" + allButtons[5] + "',\n '" + allButtons[6] + "'" + "\n\n  ***NOT FOR CREATING NEW INVOICES***";

            // Removes the single quotes that were placed around each button name.
            richTextBoxEditInstructions.Text = instr.Replace("\'", "");
            richTextBoxEditInstructions.BackColor = Color.Yellow;
            pictureBoxEditInstructions.BackColor = Color.Yellow;
            richTextBoxEditInstructions.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            richTextBoxEditInstructions.Visible = pictureBoxEditInstructions.Visible = show;

            // Hands the two number phrases and every button caption to format.runRegex with the
            // box's yellow back colour and bold Segoe UI 10. The second call passes the warning
            // line with Color.Orange.
            format.runRegex(richTextBoxEditInstructions, ("Load Number(s),Invoice Number(s)," + string.Join(",", allButtons)).Split(',').ToList(), richTextBoxEditInstructions.BackColor, "Segoe UI", 10, true);
            format.runRegex(richTextBoxEditInstructions, "***NOT FOR CREATING NEW INVOICES***".Split(',').ToList(), Color.Orange, "Segoe UI", 10, true);

            richTextBoxEditInstructions.Enabled = true;
        }

        private void cmbSelectLoadOrInvoice_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void panelStartInstructions_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the panel around the edit buttons shows the instructions. Entering
            // either grid hides them again.
            showHideInstructions(true);
        }

        private void panelStartInstructions_MouseLeave(object sender, EventArgs e)
        {
        }

        private void cmbSelectLoadOrInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The default argument is true, so changing the combo shows the instructions, reworded
            // for loads or invoices.
            showHideInstructions();
        }

        private void dgvPriorDirectBill_MouseEnter(object sender, EventArgs e)
        {
            showHideInstructions(false);
        }

        private void dgvDirectBill_MouseEnter(object sender, EventArgs e)
        {
            showHideInstructions(false);
        }

        private void dgvDirectBill_Enter(object sender, EventArgs e)
        {
            showHideInstructions(false);
        }

        private void dgvPriorDirectBill_Enter(object sender, EventArgs e)
        {
            showHideInstructions(false);
        }

        /// <summary>
        /// Checks or unchecks every row, depending on the first row: if it is checked, all become
        /// unchecked, otherwise all become checked. LoadInvoiceAmount is recomputed for every row
        /// along the way. An empty table returns before anything changes.
        /// </summary>
        private void lblSelectBelow_Click(object sender, EventArgs e)
        {
            DataTable dtSelect = (DataTable)dgvDirectBill.DataSource;

            string sendOrResend = dtSelect.Columns.Contains("Send") ? "Send" : "Resend";

            string trueFalse = "True";
            if (dtSelect.Rows.Count > 0)
            {
                if (dtSelect.Rows[0][sendOrResend].ToString() == "True")
                {
                    trueFalse = "False";
                }
                else
                {
                    trueFalse = "True";
                }
            }
            else
            {
                return;
            }

            double totals = 0;
            foreach (DataRow dr in dtSelect.AsEnumerable())
            {
                double thisCurr = 0;
                // Each of the five amount columns must hold text that double.Parse accepts here.
                // Blanks are not turned into 0 as they are in getDataDirect2.
                foreach (var itemAmount in "LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1".Split(',').ToList())
                {
                    thisCurr = thisCurr + double.Parse(dr[itemAmount].ToString());
                }

                dr["LoadInvoiceAmount"] = thisCurr;

                totals = totals + thisCurr;
                dr[sendOrResend] = trueFalse;
            }

            // When everything is unchecked, the header shows a zero amount and count. Otherwise it
            // shows the total and the row count.
            if (trueFalse == "False")
            {
                lblDirectBillNotice.Text = string.Format("Create Invoices: {0} ({1})", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display((0).ToString()), 0);
            }
            else
            {
                lblDirectBillNotice.Text = string.Format("Create Invoices: {0} ({1})", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totals.ToString()), dtSelect.Rows.Count);
            }

            dgvDirectBill.DataSource = dtSelect;
        }

        /// <summary>
        /// Uses the same first-row toggle and amount recompute as the label click handler but
        /// leaves the header text alone. The timer updates the selection counter within its next
        /// tick.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            DataTable dtSelect = (DataTable)dgvDirectBill.DataSource;

            // Falls back to "Resend" only when the bound table has no Send column.
            string sendOrResend = dtSelect.Columns.Contains("Send") ? "Send" : "Resend";

            string trueFalse = "True";
            if (dtSelect.Rows.Count > 0)
            {
                // The first row decides the direction for every row. Example: if row 0 is checked
                // and row 1 is not, clicking once unchecks both.
                if (dtSelect.Rows[0][sendOrResend].ToString() == "True")
                {
                    trueFalse = "False";
                }
                else
                {
                    trueFalse = "True";
                }
            }
            else
            {
                return;
            }

            double totals = 0;
            foreach (DataRow dr in dtSelect.AsEnumerable())
            {
                double thisCurr = 0;
                foreach (var itemAmount in "LoadAmount,LoadLumper,LoadDetention,LoadTONU,LoadOther1".Split(',').ToList())
                {
                    // A blank or DBNull amount in any of these five columns makes double.Parse
                    // throw, and the handler stops with the rows already processed changed.
                    thisCurr = thisCurr + double.Parse(dr[itemAmount].ToString());
                }

                dr["LoadInvoiceAmount"] = thisCurr;

                totals = totals + thisCurr;
                // Writes the string "True" or "False". The Boolean DataColumn converts it, so the
                // timer's "Send = True" filter sees the change.
                dr[sendOrResend] = trueFalse;
            }

            dgvDirectBill.DataSource = dtSelect;
        }
    }
}
