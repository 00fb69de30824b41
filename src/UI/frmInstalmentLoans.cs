/*
 * A Windows Forms dialog that computes an installment loan schedule and prints it as a signable
 * PDF. The Leave handlers reformat or clear the inputs as the user tabs through them. The
 * Calculate button passes the raw input text to Calculate_Loans.CalculateLoan, keeps the returned
 * table in amortPmt and binds it to the grid. The Save button confirms with the user, reads the
 * grid's bound table back and writes it as pages of 24 rows under the company's ifta_path, then
 * opens the file. The driver table is loaded once when the form loads and is used to fill in the
 * driver's name after a driver number is entered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SyneRex.BusinessLogic.settlements;
using Font = System.Drawing.Font;
using PdfFont = iTextSharp.text.Font;

namespace SyneRex.UI
{
    /// <summary>
    /// All controls sit on one panel, so the Load handler can style every input by iterating over
    /// that panel's child controls.
    /// </summary>
    public class frmInstalmentLoans : Form
    {
        private string[] amortHeaders;

        private IContainer components;

        private Panel panelLoansCalculator;

        private Label lblCalculateLoanDriverNumber;

        private ComboBox cmbCalculateLoanDriverNumber;

        private Label label518;

        private ComboBox cmbCalculateLoanPurpose;

        private ComboBox cmbCalculateAccountNumber;

        private Button btnCalculateSaveAndEnterLoan;

        private Label label517;

        private Label label516;

        private Label lblLoanCalcHeader;

        private Label lblLoanCalcResult4;

        private Label lblLoanCalcResult3;

        private ComboBox cmbLoanCalcInterval;

        private Label label286;

        private Button btnLoanCalcExit;

        private Label lblLoanCalcResult2;

        private Label lblLoanCalcResult1;

        private Label label331;

        private TextBox txtLoanCalcYears;

        private Button btnCalculateAmort;

        private Label label340;

        private Label label341;

        private Label label342;

        private Label label343;

        private TextBox txtLoanCalcMonths;

        private TextBox txtLoanCalcInterest;

        private TextBox txtLoanCalcPrincipal;

        private DateTimePicker dtpLoanCalcDate;

        private DataGridView dgvLoanCalcView;

        private Label label1;

        private DateTimePicker dateTimePicker1;

        /// <summary>
        /// Replaced in the Load handler with the Drivers table; the driver lookup filters it on its
        /// DriverNumber column and reads FullName.
        /// </summary>
        private DataTable master_Drivers = new DataTable();

        /// <summary>
        /// Starts with no columns and is replaced by each successful calculation; Calculate clones
        /// it to show an empty grid that keeps the last schedule's columns.
        /// </summary>
        private DataTable amortPmt = new DataTable();

        private string amortColumns = "Pmt_Number,Due_Date,Monthly_Pmt,Interest_Pmt,Principal_Pmt,Principal_Balance,Total_Interest_Paid,Total_Principal_Paid,Total_Loan_Plus_Interest";

        /// <summary>
        /// TopMost keeps the dialog above other windows, and the fixed tool-window border stops it
        /// from being resized.
        /// </summary>
        public frmInstalmentLoans()
        {
            InitializeComponent();
            Text = "Installment Loan Computations";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        /// <summary>
        /// Colors come from static members of frmELNEBEX. The four result labels are blanked so
        /// their designer placeholder text never shows before the first calculation.
        /// </summary>
        private void frmInstalmentLoans_Load(object sender, EventArgs e)
        {
            master_Drivers = getData.getTableData("Drivers");
            dgvLoanCalcView.EnableHeadersVisualStyles = false;
            dgvLoanCalcView.AllowUserToAddRows = false;
            dgvLoanCalcView.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgvLoanCalcView.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
            dgvLoanCalcView.BackgroundColor = frmELNEBEX.inputs_BackColor;
            dgvLoanCalcView.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            foreach (ComboBox comboBox in panelLoansCalculator.Controls.OfType<ComboBox>())
            {
                comboBox.BackColor = frmELNEBEX.inputs_BackColor;
            }
            foreach (TextBox textBox in panelLoansCalculator.Controls.OfType<TextBox>())
            {
                textBox.BackColor = frmELNEBEX.inputs_BackColor;
            }
            foreach (Button button in panelLoansCalculator.Controls.OfType<Button>())
            {
                button.BackColor = frmELNEBEX.lightNavy2;
                button.ForeColor = frmELNEBEX.lightLightGrayText;
            }
            BackColor = frmELNEBEX.lightLightGray;
            List<Label> resultLabels = new List<Label>();
            resultLabels.Add(lblLoanCalcResult1);
            resultLabels.Add(lblLoanCalcResult2);
            resultLabels.Add(lblLoanCalcResult3);
            resultLabels.Add(lblLoanCalcResult4);
            foreach (Label label in resultLabels)
            {
                label.Text = "";
            }
        }

        /// <summary>
        /// Runs only when the confirmation's answer_ equals "Yes", a driver number is entered and
        /// the grid holds a table. The PDF text is taken from the controls as they stand, so the
        /// principal shows as the Leave handler formatted it and the driver name is whatever the
        /// lookup label last showed.
        /// </summary>
        private void btnCalculateSaveAndEnterLoan_Click(object sender, EventArgs e)
        {
            string driverNumber = cmbCalculateLoanDriverNumber.Text;
            string driverName = lblCalculateLoanDriverNumber.Text;
            string accountNumber = cmbCalculateAccountNumber.Text;
            string loanTitle = $"Instalment Loan Number {accountNumber}";
            string loanPurpose = cmbCalculateLoanPurpose.Text;
            string principalText = txtLoanCalcPrincipal.Text;
            string desiredReponse = "Type 'YES' to proceed";
            if (showAlert.confirmActionWithResponseData("YES", "INSTALMENT LOAN", "Confirm that you are processing this loan, by typing 'YES' below", desiredReponse, "", "").answer_ != "Yes")
            {
                return;
            }
            switch (driverNumber)
            {
                case "":
                    return;
                default:
                    {
                        // The grid is only ever bound to amortPmt or its clone, so the cast holds;
                        // DataSource is null until Calculate has run once.
                        DataTable dataTable = (DataTable)dgvLoanCalcView.DataSource;
                        if (dataTable == null)
                        {
                            return;
                        }
                        // Title block (schedule line and loan description), redrawn at y=740 on
                        // every page.
                        PdfPTable pdfPTable = new PdfPTable(1);
                        pdfPTable.TotalWidth = 540f;
                        PdfPCell cell = new PdfPCell(new Phrase("Schedule 1 for " + loanTitle + " in the amount of " + principalText, new PdfFont(PdfFont.HELVETICA, 12f, 1, BaseColor.Black)));
                        cell.BackgroundColor = BaseColor.White;
                        cell.HorizontalAlignment = 0;
                        cell.BorderWidth = 0f;
                        cell.MinimumHeight = 24f;
                        cell.BorderColor = BaseColor.Black;
                        pdfPTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Description of Loan: " + loanPurpose, new PdfFont(PdfFont.HELVETICA, 10f, 1, BaseColor.Black)));
                        cell.BackgroundColor = BaseColor.White;
                        cell.HorizontalAlignment = 0;
                        cell.BorderWidth = 0f;
                        cell.MinimumHeight = 24f;
                        cell.BorderColor = BaseColor.Black;
                        pdfPTable.AddCell(cell);
                        // Column-header row; nine equal weights over the locked 540pt width give
                        // each column 60pt.
                        PdfPTable pdfPTable2 = new PdfPTable(9);
                        PdfPCell pdfPCell = new PdfPCell();
                        pdfPTable2.TotalWidth = 540f;
                        float[] widths = new float[9] { 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f };
                        pdfPTable2.SetWidths(widths);
                        pdfPTable2.LockedWidth = true;
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            pdfPCell = new PdfPCell(new Phrase(column.ColumnName.ToString().Replace("_", " "), new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.White)));
                            pdfPCell.BackgroundColor = BaseColor.Gray;
                            // iText alignment codes: 1 centers the payment number, 2 right-aligns
                            // the other columns, 0 (used above) is left.
                            pdfPCell.HorizontalAlignment = ((column.ColumnName == "Pmt_Number") ? 1 : 2);
                            pdfPCell.BorderWidth = 1f;
                            pdfPCell.MinimumHeight = 24f;
                            pdfPCell.BorderColor = BaseColor.White;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        // Driver number, name and signature line; drawn at y=100 on the last page
                        // only.
                        PdfPTable pdfPTable3 = new PdfPTable(1);
                        pdfPTable3.TotalWidth = 540f;
                        PdfPCell pdfPCell2 = new PdfPCell(new Phrase("Driver Number: " + driverNumber, new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black)));
                        pdfPCell2.BackgroundColor = BaseColor.White;
                        pdfPCell2.HorizontalAlignment = 0;
                        pdfPCell2.BorderWidth = 0f;
                        pdfPCell2.MinimumHeight = 24f;
                        pdfPCell2.BorderColor = BaseColor.Black;
                        pdfPTable3.AddCell(pdfPCell2);
                        pdfPCell2 = new PdfPCell(new Phrase("Driver Name: " + driverName + "  Signature: _____________________________________Date:__/__/_____", new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black)));
                        pdfPCell2.BackgroundColor = BaseColor.White;
                        pdfPCell2.HorizontalAlignment = 0;
                        pdfPCell2.BorderWidth = 0f;
                        pdfPCell2.MinimumHeight = 24f;
                        pdfPCell2.BorderColor = BaseColor.Black;
                        pdfPTable3.AddCell(pdfPCell2);
                        // The tick count at the front keeps repeated saves for the same driver and
                        // account from reusing a name. The parts are joined with no separator, so
                        // ifta_path must already end with one.
                        string schedulePath = BusinessLogic.companyCarrier.company.ifta_path + DateTime.Now.Ticks + "_" + frmELNEBEX._MC + "_" + driverNumber + "_" + accountNumber + "_LoanSchedule.pdf";
                        // Every table is placed at absolute coordinates through DirectContent
                        // rather than added to the document, so these 10pt margins do not move
                        // anything.
                        Document document = new Document(PageSize.Letter, 10f, 10f, 10f, 10f);
                        PdfWriter instance = PdfWriter.GetInstance(document, new FileStream(schedulePath, FileMode.Create));
                        // Body table for the current page. It is swapped for the header-row table
                        // before the first row, so data rows are appended beneath the column
                        // headers.
                        PdfPTable pdfPTable4 = new PdfPTable(9);
                        PdfPCell pdfPCell3 = new PdfPCell();
                        pdfPTable4.TotalWidth = 540f;
                        float[] widths2 = new float[9] { 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f };
                        pdfPTable4.SetWidths(widths2);
                        pdfPTable4.LockedWidth = true;
                        document.Open();
                        int rowsWritten = 0;
                        int pageNumber = 1;
                        int rowsPerPage = 24;
                        // Ceiling division: 60 rows gives 60/24 = 2 with remainder 12, so 3 pages;
                        // 48 rows gives exactly 2.
                        int pageCount = ((dataTable.Rows.Count % rowsPerPage == 0) ? (dataTable.Rows.Count / rowsPerPage) : (dataTable.Rows.Count / rowsPerPage + 1));
                        foreach (DataRow item in dataTable.AsEnumerable())
                        {
                            if (rowsWritten == 0)
                            {
                                pdfPTable4 = pdfPTable2;
                            }
                            foreach (DataColumn column2 in dataTable.Columns)
                            {
                                // Every column except the payment number and the due date is shown
                                // as money.
                                string phrase = "";
                                if (column2.ColumnName != "Pmt_Number" && column2.ColumnName != "Due_Date")
                                {
                                    phrase = format.moneyFormat_to_display(item[column2.ColumnName].ToString());
                                }
                                else if (column2.ColumnName == "Due_Date")
                                {
                                    phrase = format.dateFormat_to_display(item[column2.ColumnName].ToString());
                                }
                                else
                                {
                                    phrase = item[column2.ColumnName].ToString();
                                }
                                pdfPCell3 = new PdfPCell(new Phrase(phrase, new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black)));
                                // Shading follows the running row count. Since 24 is even, each
                                // page starts with a white row and alternates with light gray.
                                pdfPCell3.BackgroundColor = ((rowsWritten % 2 == 1) ? BaseColor.LightGray : BaseColor.White);
                                pdfPCell3.HorizontalAlignment = ((column2.ColumnName == "Pmt_Number") ? 1 : 2);
                                pdfPCell3.BorderWidth = 1f;
                                // With 19pt rows a full page is at least 456pt of body below the
                                // header row. Starting at y=655, this leaves room for the driver
                                // block at y=100 and the page label at y=30.
                                pdfPCell3.MinimumHeight = 19f;
                                pdfPCell3.BorderColor = BaseColor.Black;
                                pdfPTable4.AddCell(pdfPCell3);
                            }
                            rowsWritten++;
                            // A page has filled up: draw the title and body tables, then either
                            // finish or prepare the next page.
                            if (rowsWritten % rowsPerPage == 0)
                            {
                                pdfPTable.WriteSelectedRows(0, -1, 30f, 740f, instance.DirectContent);
                                pdfPTable4.WriteSelectedRows(0, -1, 30f, 655f, instance.DirectContent);
                                // The last row exactly filled this page, so it also gets the
                                // driver block and a label without the initials note. The break
                                // leaves the loop, which has no rows left anyway.
                                if (rowsWritten == dataTable.Rows.Count)
                                {
                                    string lastPageNote = "";
                                    Phrase lastPageLabel = new Phrase("Page " + pageNumber + " of " + pageCount + lastPageNote, new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black));
                                    PdfPTable pdfPTable5 = new PdfPTable(1);
                                    pdfPTable5.TotalWidth = 250f;
                                    PdfPCell pdfPCell4 = new PdfPCell(lastPageLabel);
                                    pdfPCell4.BorderColor = BaseColor.White;
                                    pdfPTable5.AddCell(pdfPCell4);
                                    pdfPTable5.WriteSelectedRows(0, -1, 450f, 30f, instance.DirectContent);
                                    pdfPTable3.WriteSelectedRows(0, -1, 30f, 100f, instance.DirectContent);
                                    break;
                                }
                                // A fresh header-row table is needed because the previous one
                                // already holds this page's data rows and has been drawn.
                                pdfPTable2 = new PdfPTable(9);
                                pdfPCell = new PdfPCell();
                                pdfPTable2.TotalWidth = 540f;
                                widths = new float[9] { 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f, 5f };
                                pdfPTable2.SetWidths(widths);
                                pdfPTable2.LockedWidth = true;
                                foreach (DataColumn column3 in dataTable.Columns)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(column3.ColumnName.ToString().Replace("_", " "), new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.White)));
                                    pdfPCell.BackgroundColor = BaseColor.Gray;
                                    pdfPCell.HorizontalAlignment = ((column3.ColumnName == "Pmt_Number") ? 1 : 2);
                                    pdfPCell.BorderWidth = 1f;
                                    pdfPCell.MinimumHeight = 24f;
                                    pdfPCell.BorderColor = BaseColor.White;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                                // Every page except the last carries an initials blank beside its
                                // page number.
                                string initialsNote = "  Initials_______";
                                Phrase pageLabel = new Phrase("Page " + pageNumber + " of " + pageCount + initialsNote, new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black));
                                PdfPTable pdfPTable6 = new PdfPTable(1);
                                pdfPTable6.TotalWidth = 250f;
                                PdfPCell pdfPCell5 = new PdfPCell(pageLabel);
                                pdfPCell5.BorderColor = BaseColor.White;
                                pdfPTable6.AddCell(pdfPCell5);
                                pdfPTable6.WriteSelectedRows(0, -1, 450f, 30f, instance.DirectContent);
                                pdfPTable4 = pdfPTable2;
                                // The page label was already drawn with the old number; the count
                                // moves on only after the new page starts.
                                document.NewPage();
                                pageNumber++;
                            }
                            else if (rowsWritten == dataTable.Rows.Count)
                            {
                                pdfPTable.WriteSelectedRows(0, -1, 30f, 740f, instance.DirectContent);
                                pdfPTable4.WriteSelectedRows(0, -1, 30f, 655f, instance.DirectContent);
                                pdfPTable3.WriteSelectedRows(0, -1, 30f, 100f, instance.DirectContent);
                                string lastPageNote = "";
                                Phrase lastPageLabel = new Phrase("Page " + pageNumber + " of " + pageCount + lastPageNote, new PdfFont(PdfFont.HELVETICA, 9f, 1, BaseColor.Black));
                                PdfPTable pdfPTable7 = new PdfPTable(1);
                                pdfPTable7.TotalWidth = 250f;
                                PdfPCell pdfPCell6 = new PdfPCell(lastPageLabel);
                                pdfPCell6.BorderColor = BaseColor.White;
                                pdfPTable7.AddCell(pdfPCell6);
                                pdfPTable7.WriteSelectedRows(0, -1, 450f, 30f, instance.DirectContent);
                            }
                        }
                        // The document is closed before the writer so the PDF is finished before
                        // the file is opened. Any failure to launch a viewer is ignored, and the
                        // file is left in place.
                        document.Close();
                        instance.Close();
                        document.Dispose();
                        instance.Dispose();
                        try
                        {
                            Helper.openWithShell(schedulePath);
                        }
                        catch
                        {
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Doubling single quotes keeps a typed quote from ending the DataTable.Select filter
        /// string. When no driver matches, indexing [0] throws, the catch swallows it, and the
        /// label keeps its previous text.
        /// </summary>
        private void cmbCalculateLoanDriverNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                lblCalculateLoanDriverNumber.Text = master_Drivers.Select("DriverNumber = '" + cmbCalculateLoanDriverNumber.Text.Replace("'", "''") + "'")[0]["FullName"].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Blank principal or interest, or blank months and years together, leave an empty grid.
        /// Otherwise the box texts go to CalculateLoan as typed or as the Leave handlers
        /// reformatted them, e.g. "$1,000.00" and "5.00%"; parsing them is up to CalculateLoan.
        /// </summary>
        private void btnCalculateAmort_Click(object sender, EventArgs e)
        {
            string interval = cmbLoanCalcInterval.Text;
            dgvLoanCalcView.RowHeadersVisible = false;
            if (string.IsNullOrWhiteSpace(txtLoanCalcPrincipal.Text) || string.IsNullOrWhiteSpace(txtLoanCalcInterest.Text) || (string.IsNullOrWhiteSpace(txtLoanCalcMonths.Text) && string.IsNullOrWhiteSpace(txtLoanCalcYears.Text)))
            {
                try
                {
                    dgvLoanCalcView.DataSource = amortPmt.Clone();
                }
                catch
                {
                }
            }
            else
            {
                Calculate_Loans.calculationResults calculationResults = Calculate_Loans.CalculateLoan(dtpLoanCalcDate.Text, txtLoanCalcPrincipal.Text, txtLoanCalcInterest.Text, txtLoanCalcMonths.Text, txtLoanCalcYears.Text, cmbLoanCalcInterval.Text);
                // Kept in the field so a later call with empty inputs can clone its columns.
                amortPmt = calculationResults.amortTable;
                lblLoanCalcResult3.Text = calculationResults._headers;
                lblLoanCalcResult4.Text = calculationResults._values;
                dgvLoanCalcView.DataSource = amortPmt;
                foreach (DataGridViewColumn column in dgvLoanCalcView.Columns)
                {
                    // Each underscore becomes a line break, so "Total_Interest_Paid" fills three
                    // header lines; header wrapping is on in the designer style.
                    column.HeaderText = column.Name.Replace("_", "\n");
                    // Every column after the first two is shown as currency and right-aligned.
                    if (column.Index > 1)
                    {
                        column.DefaultCellStyle.Format = "C2";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                dgvLoanCalcView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                // This needs at least one row. The last row is treated as the final payment and
                // reported separately, so 12 rows read "11 X <first payment> monthly from <first
                // date>". Replace strips the time only when DateTime.ToString produced exactly "
                // 12:00:00 AM".
                lblLoanCalcResult1.Text = $"{amortPmt.Rows.Count - 1} X {format.moneyFormat_to_display(amortPmt.Rows[0]["Monthly_Pmt"].ToString())} {interval.ToLower()} from {amortPmt.Rows[0]["Due_Date"].ToString().Replace(" 12:00:00 AM", "")}";
                lblLoanCalcResult2.Text = $"  {1} X {format.moneyFormat_to_display(amortPmt.Rows[amortPmt.Rows.Count - 1]["Monthly_Pmt"].ToString())} final pmt on {amortPmt.Rows[amortPmt.Rows.Count - 1]["Due_Date"].ToString().Replace(" 12:00:00 AM", "")}";
                // Columns are first sized to their content, then switched to Fill with FillWeight
                // set to that measured width, so the columns keep their proportions while filling
                // the grid. 20 is moved from the first column to the last: widths 60 and 90 become
                // weights 40 and 110.
                dgvLoanCalcView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                foreach (DataGridViewColumn column2 in dgvLoanCalcView.Columns)
                {
                    if (column2.Index == 0)
                    {
                        column2.FillWeight = column2.Width - 20;
                    }
                    else if (column2.Index == dgvLoanCalcView.Columns.Count - 1)
                    {
                        column2.FillWeight = column2.Width + 20;
                    }
                    else
                    {
                        column2.FillWeight = column2.Width;
                    }
                }
                dgvLoanCalcView.ClearSelection();
                // Sized to show the header plus eight rows before scrolling. With a 40px header
                // and 22px rows this gives 40 + 176 + 2 = 218.
                dgvLoanCalcView.Height = dgvLoanCalcView.ColumnHeadersHeight + dgvLoanCalcView.Rows[0].Height * 8 + 2;
                // Set after the header loop, which would otherwise replace it with the column
                // name; the result reads "Pmt Weekly", "Pmt Monthly" and so on.
                dgvLoanCalcView.Columns["Monthly_Pmt"].HeaderText = "Pmt " + interval;
            }
        }

        private void btnLoanCalcExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The display form written back here is also what the PDF title prints as the loan amount.
        /// </summary>
        private void txtLoanCalcPrincipal_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLoanCalcPrincipal.Text))
            {
                txtLoanCalcPrincipal.Text = format.moneyFormat_to_display(txtLoanCalcPrincipal.Text);
            }
        }

        /// <summary>
        /// The regex accepts any text containing a standalone run of digits or dots. The whole
        /// text, with "%" removed, must then parse, or the catch clears the box. "5" becomes 0.05
        /// and shows as "5.00%" in a US culture; leaving again strips "%" and gives the same text,
        /// so repeated Leave events do not shrink the rate.
        /// </summary>
        private void txtLoanCalcInterest_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtLoanCalcInterest.Text))
                {
                    return;
                }
                if (Regex.IsMatch(txtLoanCalcInterest.Text, "\\b[0-9\\.]{1,}\\b"))
                {
                    txtLoanCalcInterest.Text = $"{double.Parse(txtLoanCalcInterest.Text.Replace("%", "").Trim()) / 100.0:P2}";
                }
                else
                {
                    txtLoanCalcInterest.Text = "";
                }
            }
            catch
            {
                txtLoanCalcInterest.Text = "";
            }
        }

        /// <summary>
        /// Only a standalone digit run somewhere in the text is required, so "12 months" passes and
        /// is kept as typed.
        /// </summary>
        private void txtLoanCalcMonths_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLoanCalcMonths.Text) && !Regex.IsMatch(txtLoanCalcMonths.Text, "\\b(\\d)+\\b"))
            {
                txtLoanCalcMonths.Text = "";
                showAlert.msg_Info("Please enter a valid number", "INVALID ENTRY");
            }
        }

        /// <summary>
        /// Same rule as the months box, applied to the years box.
        /// </summary>
        private void txtLoanCalcYears_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLoanCalcYears.Text) && !Regex.IsMatch(txtLoanCalcYears.Text, "\\b(\\d)+\\b"))
            {
                txtLoanCalcYears.Text = "";
                showAlert.msg_Info("Please enter a valid number", "INVALID ENTRY");
            }
        }

        /// <summary>
        /// Items.Contains compares strings exactly, so only a value spelled and cased as in the
        /// dropdown list survives.
        /// </summary>
        private void cmbLoanCalcInterval_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(cmbLoanCalcInterval.Text) && !cmbLoanCalcInterval.Items.Contains(cmbLoanCalcInterval.Text))
            {
                cmbLoanCalcInterval.Text = "";
                showAlert.msg_Info("Please enter a payment interval from the dropdown list", "INVALID ENTRY");
            }
        }

        /// <summary>
        /// Resets the panel to its designer size, gives it a gray background and raises it above
        /// sibling controls.
        /// </summary>
        private void btnSettleLoans_Click(object sender, EventArgs e)
        {
            panelLoansCalculator.Size = new Size(698, 513);
            panelLoansCalculator.BackColor = Color.Gray;
            panelLoansCalculator.BringToFront();
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel and wires the Leave handlers for the driver, principal, interest,
        /// months, years and interval inputs. It also wires the Save, Calculate and Exit clicks and
        /// the Load event. The interval defaults to "Monthly", and the agreement date label and
        /// picker start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmInstalmentLoans));
            panelLoansCalculator = new Panel();
            lblCalculateLoanDriverNumber = new Label();
            cmbCalculateLoanDriverNumber = new ComboBox();
            label518 = new Label();
            cmbCalculateLoanPurpose = new ComboBox();
            cmbCalculateAccountNumber = new ComboBox();
            btnCalculateSaveAndEnterLoan = new Button();
            label517 = new Label();
            label516 = new Label();
            lblLoanCalcHeader = new Label();
            lblLoanCalcResult4 = new Label();
            lblLoanCalcResult3 = new Label();
            cmbLoanCalcInterval = new ComboBox();
            label286 = new Label();
            btnLoanCalcExit = new Button();
            lblLoanCalcResult2 = new Label();
            lblLoanCalcResult1 = new Label();
            label331 = new Label();
            txtLoanCalcYears = new TextBox();
            btnCalculateAmort = new Button();
            label340 = new Label();
            label341 = new Label();
            label342 = new Label();
            label343 = new Label();
            txtLoanCalcMonths = new TextBox();
            txtLoanCalcInterest = new TextBox();
            txtLoanCalcPrincipal = new TextBox();
            dtpLoanCalcDate = new DateTimePicker();
            dgvLoanCalcView = new DataGridView();
            label1 = new Label();
            dateTimePicker1 = new DateTimePicker();
            panelLoansCalculator.SuspendLayout();
            ((ISupportInitialize)dgvLoanCalcView).BeginInit();
            SuspendLayout();
            panelLoansCalculator.BorderStyle = BorderStyle.Fixed3D;
            panelLoansCalculator.Controls.Add(label1);
            panelLoansCalculator.Controls.Add(dateTimePicker1);
            panelLoansCalculator.Controls.Add(lblCalculateLoanDriverNumber);
            panelLoansCalculator.Controls.Add(cmbCalculateLoanDriverNumber);
            panelLoansCalculator.Controls.Add(label518);
            panelLoansCalculator.Controls.Add(cmbCalculateLoanPurpose);
            panelLoansCalculator.Controls.Add(cmbCalculateAccountNumber);
            panelLoansCalculator.Controls.Add(btnCalculateSaveAndEnterLoan);
            panelLoansCalculator.Controls.Add(label517);
            panelLoansCalculator.Controls.Add(label516);
            panelLoansCalculator.Controls.Add(lblLoanCalcHeader);
            panelLoansCalculator.Controls.Add(lblLoanCalcResult4);
            panelLoansCalculator.Controls.Add(lblLoanCalcResult3);
            panelLoansCalculator.Controls.Add(cmbLoanCalcInterval);
            panelLoansCalculator.Controls.Add(label286);
            panelLoansCalculator.Controls.Add(btnLoanCalcExit);
            panelLoansCalculator.Controls.Add(lblLoanCalcResult2);
            panelLoansCalculator.Controls.Add(lblLoanCalcResult1);
            panelLoansCalculator.Controls.Add(label331);
            panelLoansCalculator.Controls.Add(txtLoanCalcYears);
            panelLoansCalculator.Controls.Add(btnCalculateAmort);
            panelLoansCalculator.Controls.Add(label340);
            panelLoansCalculator.Controls.Add(label341);
            panelLoansCalculator.Controls.Add(label342);
            panelLoansCalculator.Controls.Add(label343);
            panelLoansCalculator.Controls.Add(txtLoanCalcMonths);
            panelLoansCalculator.Controls.Add(txtLoanCalcInterest);
            panelLoansCalculator.Controls.Add(txtLoanCalcPrincipal);
            panelLoansCalculator.Controls.Add(dtpLoanCalcDate);
            panelLoansCalculator.Controls.Add(dgvLoanCalcView);
            panelLoansCalculator.Location = new Point(24, 27);
            panelLoansCalculator.Name = "panelLoansCalculator";
            panelLoansCalculator.Size = new Size(698, 513);
            panelLoansCalculator.TabIndex = 447;
            lblCalculateLoanDriverNumber.AutoSize = true;
            lblCalculateLoanDriverNumber.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCalculateLoanDriverNumber.Location = new Point(282, 78);
            lblCalculateLoanDriverNumber.Name = "lblCalculateLoanDriverNumber";
            lblCalculateLoanDriverNumber.Size = new Size(86, 15);
            lblCalculateLoanDriverNumber.TabIndex = 396;
            lblCalculateLoanDriverNumber.Text = "Driver Number";
            cmbCalculateLoanDriverNumber.BackColor = Color.DodgerBlue;
            cmbCalculateLoanDriverNumber.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbCalculateLoanDriverNumber.FormattingEnabled = true;
            cmbCalculateLoanDriverNumber.Location = new Point(121, 74);
            cmbCalculateLoanDriverNumber.Name = "cmbCalculateLoanDriverNumber";
            cmbCalculateLoanDriverNumber.Size = new Size(147, 23);
            cmbCalculateLoanDriverNumber.TabIndex = 395;
            cmbCalculateLoanDriverNumber.Leave += new EventHandler(cmbCalculateLoanDriverNumber_Leave);
            label518.AutoSize = true;
            label518.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label518.Location = new Point(16, 78);
            label518.Name = "label518";
            label518.Size = new Size(86, 15);
            label518.TabIndex = 394;
            label518.Text = "Driver Number";
            cmbCalculateLoanPurpose.BackColor = Color.DodgerBlue;
            cmbCalculateLoanPurpose.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbCalculateLoanPurpose.FormattingEnabled = true;
            cmbCalculateLoanPurpose.Location = new Point(387, 48);
            cmbCalculateLoanPurpose.Name = "cmbCalculateLoanPurpose";
            cmbCalculateLoanPurpose.Size = new Size(299, 23);
            cmbCalculateLoanPurpose.TabIndex = 393;
            cmbCalculateAccountNumber.BackColor = Color.DodgerBlue;
            cmbCalculateAccountNumber.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbCalculateAccountNumber.FormattingEnabled = true;
            cmbCalculateAccountNumber.Location = new Point(121, 48);
            cmbCalculateAccountNumber.Name = "cmbCalculateAccountNumber";
            cmbCalculateAccountNumber.Size = new Size(147, 23);
            cmbCalculateAccountNumber.TabIndex = 392;
            btnCalculateSaveAndEnterLoan.BackColor = Color.Navy;
            btnCalculateSaveAndEnterLoan.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCalculateSaveAndEnterLoan.ForeColor = Color.White;
            btnCalculateSaveAndEnterLoan.Location = new Point(132, 479);
            btnCalculateSaveAndEnterLoan.Name = "btnCalculateSaveAndEnterLoan";
            btnCalculateSaveAndEnterLoan.Size = new Size(138, 30);
            btnCalculateSaveAndEnterLoan.TabIndex = 391;
            btnCalculateSaveAndEnterLoan.Text = "Save && Enter Loan";
            btnCalculateSaveAndEnterLoan.UseVisualStyleBackColor = false;
            btnCalculateSaveAndEnterLoan.Click += new EventHandler(btnCalculateSaveAndEnterLoan_Click);
            label517.AutoSize = true;
            label517.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label517.Location = new Point(283, 52);
            label517.Name = "label517";
            label517.Size = new Size(93, 15);
            label517.TabIndex = 390;
            label517.Text = "Purpose of Loan";
            label516.AutoSize = true;
            label516.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label516.Location = new Point(16, 52);
            label516.Name = "label516";
            label516.Size = new Size(99, 15);
            label516.TabIndex = 389;
            label516.Text = "Account Number";
            lblLoanCalcHeader.AutoSize = true;
            lblLoanCalcHeader.BackColor = Color.White;
            lblLoanCalcHeader.Font = new Font("Cooper Black", 15f, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblLoanCalcHeader.ForeColor = Color.SteelBlue;
            lblLoanCalcHeader.Location = new Point(10, 7);
            lblLoanCalcHeader.Name = "lblLoanCalcHeader";
            lblLoanCalcHeader.Size = new Size(211, 23);
            lblLoanCalcHeader.TabIndex = 388;
            lblLoanCalcHeader.Text = "Payment Calculator";
            lblLoanCalcResult4.AutoSize = true;
            lblLoanCalcResult4.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLoanCalcResult4.Location = new Point(97, 181);
            lblLoanCalcResult4.Name = "lblLoanCalcResult4";
            lblLoanCalcResult4.Size = new Size(45, 15);
            lblLoanCalcResult4.TabIndex = 33;
            lblLoanCalcResult4.Text = "Result4";
            lblLoanCalcResult4.TextAlign = ContentAlignment.MiddleRight;
            lblLoanCalcResult3.AutoSize = true;
            lblLoanCalcResult3.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLoanCalcResult3.Location = new Point(12, 181);
            lblLoanCalcResult3.Name = "lblLoanCalcResult3";
            lblLoanCalcResult3.Size = new Size(45, 15);
            lblLoanCalcResult3.TabIndex = 33;
            lblLoanCalcResult3.Text = "Result3";
            lblLoanCalcResult3.TextAlign = ContentAlignment.MiddleLeft;
            cmbLoanCalcInterval.BackColor = Color.DodgerBlue;
            cmbLoanCalcInterval.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbLoanCalcInterval.FormattingEnabled = true;
            cmbLoanCalcInterval.Items.AddRange(new object[8] { "Weekly", "Bi-Weekly", "Monthly", "Bi-Monthly", "Quarterly", "4-Monthly", "Semi-Annually", "Annually" });
            cmbLoanCalcInterval.Location = new Point(572, 205);
            cmbLoanCalcInterval.Name = "cmbLoanCalcInterval";
            cmbLoanCalcInterval.Size = new Size(114, 23);
            cmbLoanCalcInterval.TabIndex = 23;
            cmbLoanCalcInterval.Text = "Monthly";
            cmbLoanCalcInterval.Leave += new EventHandler(cmbLoanCalcInterval_Leave);
            label286.AutoSize = true;
            label286.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label286.Location = new Point(476, 209);
            label286.Name = "label286";
            label286.Size = new Size(96, 15);
            label286.TabIndex = 32;
            label286.Text = "Payment Interval";
            btnLoanCalcExit.BackColor = Color.Navy;
            btnLoanCalcExit.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLoanCalcExit.ForeColor = Color.White;
            btnLoanCalcExit.Location = new Point(643, 480);
            btnLoanCalcExit.Name = "btnLoanCalcExit";
            btnLoanCalcExit.Size = new Size(46, 26);
            btnLoanCalcExit.TabIndex = 26;
            btnLoanCalcExit.Text = "Exit";
            btnLoanCalcExit.UseVisualStyleBackColor = false;
            btnLoanCalcExit.Click += new EventHandler(btnLoanCalcExit_Click);
            lblLoanCalcResult2.AutoSize = true;
            lblLoanCalcResult2.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLoanCalcResult2.Location = new Point(12, 150);
            lblLoanCalcResult2.Name = "lblLoanCalcResult2";
            lblLoanCalcResult2.Size = new Size(45, 15);
            lblLoanCalcResult2.TabIndex = 30;
            lblLoanCalcResult2.Text = "Result2";
            lblLoanCalcResult1.AutoSize = true;
            lblLoanCalcResult1.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLoanCalcResult1.Location = new Point(12, 134);
            lblLoanCalcResult1.Name = "lblLoanCalcResult1";
            lblLoanCalcResult1.Size = new Size(45, 15);
            lblLoanCalcResult1.TabIndex = 29;
            lblLoanCalcResult1.Text = "Result1";
            label331.AutoSize = true;
            label331.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label331.Location = new Point(476, 188);
            label331.Name = "label331";
            label331.Size = new Size(113, 15);
            label331.TabIndex = 28;
            label331.Text = "Payment Term Years";
            txtLoanCalcYears.BackColor = Color.DodgerBlue;
            txtLoanCalcYears.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLoanCalcYears.Location = new Point(607, 184);
            txtLoanCalcYears.Name = "txtLoanCalcYears";
            txtLoanCalcYears.Size = new Size(79, 23);
            txtLoanCalcYears.TabIndex = 22;
            txtLoanCalcYears.Leave += new EventHandler(txtLoanCalcYears_Leave);
            btnCalculateAmort.BackColor = Color.Navy;
            btnCalculateAmort.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCalculateAmort.ForeColor = Color.White;
            btnCalculateAmort.Location = new Point(532, 480);
            btnCalculateAmort.Name = "btnCalculateAmort";
            btnCalculateAmort.Size = new Size(100, 30);
            btnCalculateAmort.TabIndex = 24;
            btnCalculateAmort.Text = "Calculate";
            btnCalculateAmort.UseVisualStyleBackColor = false;
            btnCalculateAmort.Click += new EventHandler(btnCalculateAmort_Click);
            label340.AutoSize = true;
            label340.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label340.Location = new Point(476, 167);
            label340.Name = "label340";
            label340.Size = new Size(127, 15);
            label340.TabIndex = 25;
            label340.Text = "Payment Term Months";
            label341.AutoSize = true;
            label341.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label341.Location = new Point(476, 145);
            label341.Name = "label341";
            label341.Size = new Size(72, 15);
            label341.TabIndex = 24;
            label341.Text = "Interest Rate";
            label342.AutoSize = true;
            label342.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label342.Location = new Point(476, 124);
            label342.Name = "label342";
            label342.Size = new Size(112, 15);
            label342.TabIndex = 23;
            label342.Text = "Principal (Financed)";
            label343.AutoSize = true;
            label343.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label343.Location = new Point(476, 103);
            label343.Name = "label343";
            label343.Size = new Size(58, 15);
            label343.TabIndex = 22;
            label343.Text = "Start Date";
            txtLoanCalcMonths.BackColor = Color.DodgerBlue;
            txtLoanCalcMonths.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLoanCalcMonths.Location = new Point(607, 163);
            txtLoanCalcMonths.Name = "txtLoanCalcMonths";
            txtLoanCalcMonths.Size = new Size(79, 23);
            txtLoanCalcMonths.TabIndex = 21;
            txtLoanCalcMonths.Leave += new EventHandler(txtLoanCalcMonths_Leave);
            txtLoanCalcInterest.BackColor = Color.DodgerBlue;
            txtLoanCalcInterest.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLoanCalcInterest.Location = new Point(607, 141);
            txtLoanCalcInterest.Name = "txtLoanCalcInterest";
            txtLoanCalcInterest.Size = new Size(79, 23);
            txtLoanCalcInterest.TabIndex = 20;
            txtLoanCalcInterest.Leave += new EventHandler(txtLoanCalcInterest_Leave);
            txtLoanCalcPrincipal.BackColor = Color.DodgerBlue;
            txtLoanCalcPrincipal.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLoanCalcPrincipal.Location = new Point(607, 120);
            txtLoanCalcPrincipal.Name = "txtLoanCalcPrincipal";
            txtLoanCalcPrincipal.Size = new Size(79, 23);
            txtLoanCalcPrincipal.TabIndex = 19;
            txtLoanCalcPrincipal.Leave += new EventHandler(txtLoanCalcPrincipal_Leave);
            dtpLoanCalcDate.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpLoanCalcDate.Format = DateTimePickerFormat.Short;
            dtpLoanCalcDate.Location = new Point(607, 99);
            dtpLoanCalcDate.Name = "dtpLoanCalcDate";
            dtpLoanCalcDate.Size = new Size(79, 23);
            dtpLoanCalcDate.TabIndex = 18;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            dgvLoanCalcView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            dgvLoanCalcView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvLoanCalcView.DefaultCellStyle = dataGridViewCellStyle2;
            dgvLoanCalcView.Location = new Point(8, 229);
            dgvLoanCalcView.Name = "dgvLoanCalcView";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvLoanCalcView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvLoanCalcView.Size = new Size(679, 247);
            dgvLoanCalcView.TabIndex = 11;
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(476, 78);
            label1.Name = "label1";
            label1.Size = new Size(93, 15);
            label1.TabIndex = 398;
            label1.Text = "Agreement Date";
            label1.Visible = false;
            dateTimePicker1.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateTimePicker1.Location = new Point(607, 74);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(79, 23);
            dateTimePicker1.TabIndex = 397;
            dateTimePicker1.Visible = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(748, 571);
            Controls.Add(panelLoansCalculator);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "frmInstalmentLoans";
            Text = "frmInstalmentLoans";
            base.Load += new EventHandler(frmInstalmentLoans_Load);
            panelLoansCalculator.ResumeLayout(false);
            panelLoansCalculator.PerformLayout();
            ((ISupportInitialize)dgvLoanCalcView).EndInit();
            ResumeLayout(false);
        }
    }
}
