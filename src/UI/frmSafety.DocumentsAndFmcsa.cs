/*
 * Builds PDF document reports and document grids for a selected driver, truck or trailer,
 * recalculates disconnect penalties and period revenue per mile, and points the embedded browsers
 * at motor carrier safety pages. Each report button queries tblTestDocs, turns the rows into
 * date|title strings, and passes them to scheduleFile with a header block and a table layout. It
 * opens the resulting file in the document viewer only when that file exists. The combo
 * SelectedIndexChanged handlers load the same kind of rows into a grid and style it through
 * formatDocDGVs. The Leave handlers store the fine texts in form fields before reCalculateFines
 * rewrites each row's penalty. The carrier lookups all share webBrowserResults.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {

        /// <summary>
        /// Builds the driver file report for the driver chosen in cmbGetDriverDocuments over the
        /// period set by the two settlement date pickers. The document rows are filtered by the
        /// current MC, a fixed Doc_Dept value and the driver number.
        /// </summary>
        private void btnGetDriverDocuments_Click(object sender, EventArgs e)
        {

            // Both picker texts are parsed and rewritten as yyyy-MM-dd, so the values used in the
            // file name do not depend on how the picker displays its date.
            string dateStart = DateTime.Parse(this.dtpSettlementDocumentFrom.Text).ToString("yyyy-MM-dd");
            string dateEnd = DateTime.Parse(this.dtpSettlementDocumentTo.Text).ToString("yyyy-MM-dd");
            string _waNumber = this.cmbGetDriverDocuments.SelectedValue.ToString();
            // The selected number is escaped before it goes into the query, and ORDER BY Doc_Date
            // keeps the report rows in upload order, oldest first.
            DataTable dt_docs = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Title,Doc_Date FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1002' AND OtherIDNumber = '{MySqlHelper.EscapeString(_waNumber)}' ORDER BY Doc_Date ASC");

            // Each document becomes one string holding its date (yyyy-MM-dd), a pipe, then its
            // title, matching the two headers in columnSets. No documents gives an empty list
            // rather than an error.
            List<string> docation_details = (from drow in dt_docs.AsEnumerable().Cast<DataRow>() select DateTime.Parse(drow["Doc_Date"].ToString()).ToString("yyyy-MM-dd") + "|" + drow["Doc_Title"].ToString()).ToList();

            string file_destination = "";
            string location = "";

            // Looks up the driver in the cached Drivers table. When no row matches, location stays
            // empty and the header shows only the title and number lines.
            DataRow[] driverRs = getData.getTableData("Drivers").Select($@"DriverNumber = '{_waNumber}'");
            if (driverRs.Count() > 0)
            {
                location = $" {driverRs[0]["FullName"].ToString()}\n{driverRs[0]["CellPhone"].ToString()}";
            }


            // Names the file from the start and end dates, the word Driver and the driver number,
            // inside the 1018 subfolder of doc_Destination. Running the report again for the same
            // driver and period therefore produces the same path.
            file_destination = frmELNEBEX.doc_Destination + @"\1018\" + format.dateFormat_to_db(dateStart) + " - " + format.dateFormat_to_db(dateEnd) + "_Driver_" + _waNumber + " DriverFileReport.pdf";
            string header_line1 = $"\nDriver File Report\nDriver#  {_waNumber}\n{location}";
            // columnSets, rowSets and padShapeSet are parallel lists with one entry per table, so
            // the single table here has two headers, one list of pipe-joined rows and two width
            // values.
            List<List<string>> columnSets = new List<List<string>>()
                        {
                            new List<string>() {"Document Date", "Document Title"}
                        };
            List<List<string>> rowSets = new List<List<string>>()
                        {
                            docation_details
                        };
            List<float[]> padShapeSet = new List<float[]>()
                        {
                            new float[] {10f,15f}
                        };
            // Three section titles are passed even though rowSets holds only one table.
            List<string> sectionHeaders = ("DRIVER FILE DATA,ELD DISCONNECTS,DRIVER LOGGED NOTES").Split(',').ToList();
            string file = scheduleFile(dateStart, dateEnd,
                file_destination, dt_docs, header_line1, columnSets, rowSets, padShapeSet, sectionHeaders);
            // scheduleFile returns a path, and the viewer is opened only if a file actually exists
            // there. When no file exists, the click ends silently.
            if (File.Exists(file))
            {
                ManageDocuments.docViewerNewDoc(file, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);
            }
        }

        /// <summary>
        /// Builds the truck file report for the truck chosen in cmbGetTruckDocuments, using the
        /// same steps as the driver report. It uses a different Doc_Dept value and leaves out
        /// documents titled Truck Maintenance.
        /// </summary>
        private void btnGetTruckDocuments_Click(object sender, EventArgs e)
        {
            string _waNumber_i = this.cmbGetTruckDocuments.SelectedValue.ToString();

            // Unlike the driver report, no date picker is read. Start and end are both today's
            // date, and they are used only to name the file.
            string dateStart = DateTime.Now.ToString("yyyy-MM-dd");
            string dateEnd = DateTime.Now.ToString("yyyy-MM-dd");
            string _waNumber = _waNumber_i;
            DataTable dt_docs = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Title,Doc_Date FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1003' AND OtherIDNumber = '{MySqlHelper.EscapeString(_waNumber)}' AND NOT(Doc_Title) = 'Truck Maintenance' ORDER BY Doc_Date ASC");

            List<string> docation_details = (from drow in dt_docs.AsEnumerable().Cast<DataRow>() select DateTime.Parse(drow["Doc_Date"].ToString()).ToString("yyyy-MM-dd") + "|" + drow["Doc_Title"].ToString()).ToList();

            string file_destination = "";
            string location = "";

            // The truck's VIN, year, make, model and tire details from the cached Trucks table
            // fill the header block when the number is found.
            DataRow[] truckRs = getData.getTableData("Trucks").Select($@"TrNumber = '{_waNumber}'");
            if (truckRs.Count() > 0)
            {
                location = $" VIN# {truckRs[0]["TrVIN"].ToString()}\n{truckRs[0]["TrYear"].ToString()} {truckRs[0]["TrMake"].ToString()} {truckRs[0]["TrModel"].ToString()}\nTire Size: {truckRs[0]["TrTireSize"].ToString()}  Tire Count: {truckRs[0]["TrTireCount"].ToString()}";
            }


            // Same naming pattern as the driver report, with Truck and the truck number. Because
            // both dates are today, repeated runs on one day reuse one path.
            file_destination = frmELNEBEX.doc_Destination + @"\1018\" + format.dateFormat_to_db(dateStart) + " - " + format.dateFormat_to_db(dateEnd) + "_Truck_" + _waNumber + " TruckFileReport.pdf";
            string header_line1 = $"\nTruck File Report\nTruck#  {_waNumber}\n{location}";
            List<List<string>> columnSets = new List<List<string>>()
                        {
                            new List<string>() {"Document Date", "Document Title"}
                        };
            List<List<string>> rowSets = new List<List<string>>()
                        {
                            docation_details
                        };
            List<float[]> padShapeSet = new List<float[]>()
                        {
                            new float[] {10f,15f}
                        };
            List<string> sectionHeaders = ("TRUCK FILE DATA,ELD DISCONNECTS,DRIVER LOGGED NOTES").Split(',').ToList();
            string file = scheduleFile(dateStart, dateEnd,
                file_destination, dt_docs, header_line1, columnSets, rowSets, padShapeSet, sectionHeaders);
            if (File.Exists(file))
            {
                ManageDocuments.docViewerNewDoc(file, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);
            }
        }

        /// <summary>
        /// Builds the trailer file report for the trailer chosen in cmbGetTrailerDocuments. It
        /// mirrors the truck report with another Doc_Dept value and leaves out documents titled
        /// Trailer Maintenance.
        /// </summary>
        private void btnGetTrailerDocuments_Click(object sender, EventArgs e)
        {
            string _docNumber_i = this.cmbGetTrailerDocuments.SelectedValue.ToString();

            string dateStart = DateTime.Now.ToString("yyyy-MM-dd");
            string dateEnd = DateTime.Now.ToString("yyyy-MM-dd");
            string _waNumber = _docNumber_i;
            DataTable dt_docs = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Title,Doc_Date FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1004' AND OtherIDNumber = '{MySqlHelper.EscapeString(_waNumber)}' AND NOT(Doc_Title) = 'Trailer Maintenance' ORDER BY Doc_Date ASC");

            List<string> docation_details = (from drow in dt_docs.AsEnumerable().Cast<DataRow>() select DateTime.Parse(drow["Doc_Date"].ToString()).ToString("yyyy-MM-dd") + "|" + drow["Doc_Title"].ToString()).ToList();

            string file_destination = "";
            string location = "";

            // Trailer details come from the cached Trailers table using the Trail-prefixed
            // columns. When no row matches, the header has no detail lines.
            DataRow[] trailerRs = getData.getTableData("Trailers").Select($@"TrailNumber = '{_waNumber}'");
            if (trailerRs.Count() > 0)
            {
                location = $" VIN# {trailerRs[0]["TrailVIN"].ToString()}\n{trailerRs[0]["TrailYear"].ToString()} {trailerRs[0]["TrailMake"].ToString()} {trailerRs[0]["TrailModel"].ToString()}\nTire Size: {trailerRs[0]["TrailTireSize"].ToString()}  Tire Count: {trailerRs[0]["TrailTireCount"].ToString()}";
            }


            // Dates are today's, as in the truck report, so the file name changes only with the
            // trailer number and the day.
            file_destination = frmELNEBEX.doc_Destination + @"\1018\" + format.dateFormat_to_db(dateStart) + " - " + format.dateFormat_to_db(dateEnd) + "_Trailer_" + _waNumber + " TrailerFileReport.pdf";
            string header_line1 = $"\nTrailer File Report\nTruck#  {_waNumber}\n{location}";
            List<List<string>> columnSets = new List<List<string>>()
                        {
                            new List<string>() {"Document Date", "Document Title"}
                        };
            List<List<string>> rowSets = new List<List<string>>()
                        {
                            docation_details
                        };
            List<float[]> padShapeSet = new List<float[]>()
                        {
                            new float[] {10f,15f}
                        };
            List<string> sectionHeaders = ("TRAILER FILE DATA,ELD DISCONNECTS,DRIVER LOGGED NOTES").Split(',').ToList();
            string file = scheduleFile(dateStart, dateEnd,
                file_destination, dt_docs, header_line1, columnSets, rowSets, padShapeSet, sectionHeaders);
            if (File.Exists(file))
            {
                ManageDocuments.docViewerNewDoc(file, "1030", frmELNEBEX._MC, frmELNEBEX.doc_Destination, "No", "No", "No", false, false);
            }
        }

        /// <summary>
        /// Applies the shared look to the three document grids. It is called after each grid is
        /// bound, because the column lookups need the columns that binding generates.
        /// </summary>
        private void formatDocDGVs(DataGridView dgv)
        {
            dgv.EnableHeadersVisualStyles = false;
            dgv.RowHeadersVisible = false;

            // In Fill mode the FillWeight values below share the grid width by ratio. With
            // Doc_Title at 200 and Doc_Date at 130, the title gets 200/330, about 61 percent, of
            // the visible width.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // The Contains checks let a grid bound to a table without these columns pass through
            // with only the general styling applied.
            if (dgv.Columns.Contains("Doc_Title"))
            {
                dgv.Columns["Doc_Title"].HeaderText = "Document Title";
                dgv.Columns["Doc_Title"].FillWeight = 200;

            }



            if (dgv.Columns.Contains("Doc_Date"))
            {
                dgv.Columns["Doc_Date"].HeaderText = "Date Uploaded";
                dgv.Columns["Doc_Date"].FillWeight = 130;

            }



            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            dgv.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
            dgv.GridColor = frmELNEBEX.lightNavy2;
            dgv.BackgroundColor = frmELNEBEX.lightNavy2;
            // The grids only display query results, so the blank new row is removed and editing is
            // switched off.
            dgv.AllowUserToAddRows = false;
            dgv.ReadOnly = true;
        }

        /// <summary>
        /// Fills the driver document grid whenever a different driver is picked. It uses the same
        /// filter as the driver report button, so the grid shows the documents that report will
        /// list.
        /// </summary>
        private void cmbGetDriverDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _waNumber = this.cmbGetDriverDocuments.SelectedValue.ToString();
            DataTable searchResult = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Date,Doc_Title FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1002' AND OtherIDNumber = '{MySqlHelper.EscapeString(_waNumber)}' ORDER BY Doc_Date ASC");
            // Binding replaces the whole column set, so visibility has to be set again after each
            // selection.
            this.dgvGetDriverDocuments.DataSource = searchResult;
            List<string> columnsToShow = ("Doc_Title,Doc_Date").Split(',').ToList();
            // Every column except Doc_Title and Doc_Date is hidden. Doc_Name and the other fields
            // remain in the bound table but are not shown.
            foreach (DataGridViewColumn column in dgvGetDriverDocuments.Columns)
            {
                if (columnsToShow.Contains(column.Name))
                {
                    column.Visible = true;
                }

                else
                {
                    column.Visible = false;
                }
            }
            formatDocDGVs(this.dgvGetDriverDocuments);
        }

        /// <summary>
        /// Truck version of the grid refresh. It uses the truck report's filter, including the
        /// exclusion of Truck Maintenance titles.
        /// </summary>
        private void cmbGetTruckDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _docNumber_i = this.cmbGetTruckDocuments.SelectedValue.ToString();
            DataTable searchResult = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Date,Doc_Title FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1003' AND OtherIDNumber = '{MySqlHelper.EscapeString(_docNumber_i)}' AND NOT(Doc_Title) = 'Truck Maintenance' ORDER BY Doc_Date ASC");
            this.dgvGetTruckDocuments.DataSource = searchResult;
            List<string> columnsToShow = ("Doc_Title,Doc_Date").Split(',').ToList();
            foreach (DataGridViewColumn column in dgvGetTruckDocuments.Columns)
            {
                if (columnsToShow.Contains(column.Name))
                {
                    column.Visible = true;
                }

                else
                {
                    column.Visible = false;
                }
            }

            formatDocDGVs(this.dgvGetTruckDocuments);
        }

        /// <summary>
        /// Trailer version of the grid refresh. It uses the trailer report's filter, including the
        /// exclusion of Trailer Maintenance titles.
        /// </summary>
        private void cmbGetTrailerDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _docNumber_i = this.cmbGetTrailerDocuments.SelectedValue.ToString();
            DataTable searchResult = getData.get_dt($@"SELECT Doc_Name,Doc_Dept,LoadNumber,Doc_Date,Doc_Title FROM tblTestDocs WHERE Doc_MC = '{frmELNEBEX._MC}' AND Doc_Dept = '1004' AND OtherIDNumber = '{MySqlHelper.EscapeString(_docNumber_i)}' AND NOT(Doc_Title) = 'Trailer Maintenance' ORDER BY Doc_Date ASC");
            this.dgvGetTrailerDocuments.DataSource = searchResult;
            List<string> columnsToShow = ("Doc_Title,Doc_Date").Split(',').ToList();
            foreach (DataGridViewColumn column in dgvGetTrailerDocuments.Columns)
            {
                if (columnsToShow.Contains(column.Name))
                {
                    column.Visible = true;
                }

                else
                {
                    column.Visible = false;
                }
            }
            formatDocDGVs(this.dgvGetTrailerDocuments);
        }

        /// <summary>
        /// Rewrites MilesPenalty in every disconnect row as miles times the per-mile fine plus the
        /// base fine. For example, 120 miles at $ 0.50 with a $ 25.00 base gives 85.
        /// </summary>
        private void reCalculateFines()
        {

            // The pattern needs a run of at least six digit, dot, dollar, space or comma
            // characters. "$ 25.00" has seven and is kept, while a bare "25.00" has only five and
            // is replaced by the default.
            if (string.IsNullOrWhiteSpace(this.txtDisconnectBaseFine.Text) || !Regex.IsMatch(this.txtDisconnectBaseFine.Text, @"[0-9\.\$\s\,]{6,}"))
            {
                this.txtDisconnectBaseFine.Text = "$ 25.00";
            }
            if (string.IsNullOrWhiteSpace(this.txtDisconnectPerMileFine.Text) || !Regex.IsMatch(this.txtDisconnectPerMileFine.Text, @"[0-9\.\$\s\,]{6,}"))
            {
                this.txtDisconnectPerMileFine.Text = "$ 0.50";
            }
            // Both texts go through moneyFormat_to_db and then double.Parse, so a converted value
            // that is not numeric stops the method with a FormatException before any row changes.
            double baseFine = double.Parse(format.moneyFormat_to_db(this.txtDisconnectBaseFine.Text));
            double perMilefine = double.Parse(format.moneyFormat_to_db(this.txtDisconnectPerMileFine.Text));
            string milesField = "Miles";
            string milesPenaltyField = "MilesPenalty";
            foreach (DataGridViewRow dr in this.dgvSafetyDisconnectsPC.Rows)
            {
                // Skips the grid's blank new row, whose Miles cell has no value to parse.
                if (!dr.IsNewRow)
                {
                    double tmpMiles = double.Parse(dr.Cells[milesField].Value.ToString());
                    dr.Cells[milesPenaltyField].Value = (tmpMiles * perMilefine) + baseFine;
                }
            }
        }

        /// <summary>
        /// When the per-mile box loses focus, it is reformatted first, then the formatted text is
        /// saved in safetyDisconnectPerMileFine, and only then are penalties recalculated. This
        /// order lets the recalculation read the formatted text.
        /// </summary>
        private void txtDisconnectPerMileFine_Leave(object sender, EventArgs e)
        {
            SyneRex.BusinessLogic.formats.format.dollarFormatControl(this.txtDisconnectPerMileFine);
            safetyDisconnectPerMileFine = this.txtDisconnectPerMileFine.Text;
            reCalculateFines();
        }

        /// <summary>
        /// Same sequence for the base fine. The formatted text is stored in
        /// safetyDisconnectBaseFine before the rows are recalculated.
        /// </summary>
        private void txtDisconnectBaseFine_Leave(object sender, EventArgs e)
        {
            SyneRex.BusinessLogic.formats.format.dollarFormatControl(this.txtDisconnectBaseFine);
            safetyDisconnectBaseFine = this.txtDisconnectBaseFine.Text;
            reCalculateFines();
        }



        /// <summary>
        /// Opens the link label's own text as the address in webBrowser1. Script errors are
        /// suppressed so that errors in the page's scripts do not raise dialogs.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Navigate(linkLabel2.Text);
        }

        /// <summary>
        /// Totals revenue and miles for the current MC's loads dated within the chosen period,
        /// skipping cancelled loads, and shows the average revenue per mile.
        /// </summary>
        private void btnGetMilesAndRevenue_Click(object sender, EventArgs e)
        {
            string dateStart = DateTime.Parse(this.dtpPeriodicStartDate.Text).ToString("yyyy-MM-dd");
            string dateEnd = DateTime.Parse(this.dtpPeriodicEndDate.Text).ToString("yyyy-MM-dd");
            // IFNULL turns missing amounts into zero inside each SUM. Without a GROUP BY the query
            // returns a single row even when no loads match.
            DataTable dtRoutes = getData.get_dt($@"SELECT SUM(IFNULL(LoadAmount,0)) AS LineHaul,SUM(IFNULL(LoadDetention,0)) AS Detention,SUM(IFNULL(LoadTONU,0)) AS TONU, SUM(IFNULL(LoadMappedMileage,0)) AS LoadedMiles, SUM(IFNULL(LoadMappedDeadHeadMileage,0)) AS EmptyMiles FROM tblLoads1 WHERE LoadThisCo = '{frmELNEBEX._MC}' AND LoadDate BETWEEN '{dateStart}' AND '{dateEnd}' AND Cancelled IS NULL");
            double _revenue = 0.00;
            double _miles = 0.00;
            double _rate = 0.00;
            if (dtRoutes.Rows.Count > 0)
            {
                double _lh;
                // When no loads match, each SUM is NULL and converts to an empty string. TryParse
                // then fails and leaves the value at 0, so an empty period shows zero rather than
                // failing.
                double.TryParse(dtRoutes.Rows[0]["LineHaul"].ToString(), out _lh);
                double _detention;
                double.TryParse(dtRoutes.Rows[0]["Detention"].ToString(), out _detention);
                double _tonu;
                double.TryParse(dtRoutes.Rows[0]["TONU"].ToString(), out _tonu);
                double _loadedMiles;
                double.TryParse(dtRoutes.Rows[0]["LoadedMiles"].ToString(), out _loadedMiles);
                double _emptyMiles;
                double.TryParse(dtRoutes.Rows[0]["EmptyMiles"].ToString(), out _emptyMiles);
                // Loaded and empty miles both count toward the per-mile rate. For example, 1,600
                // loaded plus 400 empty miles against $ 5,000 of line haul, detention and TONU
                // gives 2,000 miles and $ 2.50/mile.
                _miles = _loadedMiles + _emptyMiles;
                _revenue = _lh + _detention + _tonu;
                // The guard keeps a period with no miles at a rate of zero instead of dividing by
                // zero.
                _rate = _miles > 0 ? _revenue / _miles : 0.00;
            }

            this.txtPeriodicMiles.Text = _miles.ToString("#,##0.0");
            this.txtPeriodicRevenue.Text = _revenue.ToString("$ #,##0.00");
            this.lblPeriodicAveRate.Text = "Average rate: " + _rate.ToString("$ #,##0.00") + "/mile";
        }

        private void btnTextPreviewMode_Click(object sender, EventArgs e)
        {
            // The flag is a shared static on frmELNEBEX, so switching it changes text sending for
            // every form that reads it.
            if (!frmELNEBEX.previewTexts)
            {
                frmELNEBEX.previewTexts = true;
                // The button caption always names the mode just switched into, so it reads as the
                // current state.
                this.btnTextPreviewMode.Text = "Text Preview Mode";
            }
            else
            {

                frmELNEBEX.previewTexts = false;
                this.btnTextPreviewMode.Text = "Text Send Mode";
            }
        }

        private void btnViewPreview_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal preview window, so several can be open at once.
            frmPreviewTextsEmails pTexts = new frmPreviewTextsEmails();
            pTexts.Show();
        }


        /// <summary>
        /// Fills cmbSafetyReportsNational from an in-memory table of four report names and
        /// addresses. With ValueMember set, SelectedValue returns the address while the list shows
        /// the name.
        /// </summary>
        private void setupFMCSA_Reports()
        {
            DataTable safetyReports = new DataTable();
            safetyReports.Columns.Add("ReportName", typeof(string));
            safetyReports.Columns.Add("ReportURL", typeof(string));

            safetyReports.Rows.Add("Driver Violations", "https://ai.fmcsa.dot.gov/SafetyProgram/spViolation.aspx?rpt=RDDV");
            safetyReports.Rows.Add("Vehicle Violations", "https://ai.fmcsa.dot.gov/SafetyProgram/spViolation.aspx?rpt=RDVV");
            safetyReports.Rows.Add("Other Violations", "https://ai.fmcsa.dot.gov/SafetyProgram/spViolation.aspx?rpt=RDOV");
            safetyReports.Rows.Add("Carrier Violation Fines", "https://ai.fmcsa.dot.gov/SafetyProgram/spRptEnforcement.aspx?rpt=CLOSE");

            cmbSafetyReportsNational.DataSource = safetyReports;
            cmbSafetyReportsNational.DisplayMember = "ReportName";
            cmbSafetyReportsNational.ValueMember = "ReportURL";
        }

        /// <summary>
        /// Chooses which registration page webBrowserResults opens from the text of comboBox2. Any
        /// text other than the two matched values falls through to the last page.
        /// </summary>
        private void btnRenewMCS150_Click(object sender, EventArgs e)
        {
            string _source = comboBox2.Text;
            this.webBrowserResults.ScriptErrorsSuppressed = true;
            if (_source == "Online")
            {
                this.webBrowserResults.Navigate("https://li-public.fmcsa.dot.gov/LIVIEW/PKG_REGISTRATION.prc_option");
                // Only the first choice shows a message, which tells the user which option to pick
                // on that page.
                MessageBox.Show("Select: I need to update my USDOT number registration information or file my biennial update(MCS-150)", "YOUR SELECTION");
            }
            else if (_source == "FMCSA Portal")
            {
                this.webBrowserResults.Navigate("https://portal.fmcsa.dot.gov/login");
            }
            else
            {
                this.webBrowserResults.Navigate("https://ask.fmcsa.dot.gov/app/ask");
            }
        }

        /// <summary>
        /// Opens a carrier lookup in webBrowserResults. The address is a keyword search on the name
        /// unless a DOT number is entered, in which case the snapshot query by DOT number is used
        /// and the name is passed along as the original query string.
        /// </summary>
        private void btnGetNameDOT_Click(object sender, EventArgs e)
        {
            string _name = this.txtGetName.Text;
            string _dot = this.txtGetNameDOT.Text;
            string _url = "https://safer.fmcsa.dot.gov/keywordx.asp?searchstring=" + _name + "&SEARCHTYPE=ANY";
            if (!string.IsNullOrWhiteSpace(_dot))
            {
                _url = "https://safer.fmcsa.dot.gov/query.asp?searchtype=ANY&query_type=queryCarrierSnapshot&query_param=USDOT&original_query_param=NAME&query_string=" + _dot +
                    "&original_query_string=" + _name;
            }
            this.webBrowserResults.ScriptErrorsSuppressed = true;
            this.webBrowserResults.Navigate(_url);
        }

        /// <summary>
        /// Downloads a printable report page for the DOT number and the report type chosen in
        /// comboBox1, turns it into a table and shows it in dgvSaferReports. The Items.Contains
        /// check means only a type from the list is placed into the address path.
        /// </summary>
        private void btnGetSaferReports_Click(object sender, EventArgs e)
        {
            string _type = this.comboBox1.Text;
            string _dot = this.txtReportDOT.Text;
            if (!string.IsNullOrWhiteSpace(_type) && this.comboBox1.Items.Contains(_type))
            {
                string _url = $"https://ai.fmcsa.dot.gov/SMS/Carrier/{_dot}/BASIC/{_type}.aspx?print=true";
                // Names are applied to the fetched columns by position, and _fillWeights lines up
                // with headers by index. Web_Url gets a weight of 5 and is hidden afterwards.
                List<string> headers = ("Date,Inspection_Number,State,Plate_Number,Plate_State,Vehicle,Severity_Points,Time_Weight,Weighted_Points,Web_Url").Split(',').ToList();
                List<int> _fillWeights = new List<int>()
                {
                    45,60,45,60,45,70,45,45,45,5
                };
                DataTable _dt = getData.getHTMLToTable(_url, false);
                // Math.Min renames only as many columns as both the header list and the fetched
                // table have, so a table with fewer columns keeps its remaining names.
                for (int i = 0; i < Math.Min(headers.Count, _dt.Columns.Count); ++i)
                {
                    _dt.Columns[i].ColumnName = headers[i];
                }

                foreach (DataRow dr in _dt.AsEnumerable())
                {
                    // Keeps only the first run of digits in each severity cell, for example
                    // "Severity 7" becomes "7". A cell with no digits becomes empty.
                    dr["Severity_Points"] = Regex.Match(dr["Severity_Points"].ToString(), "[0-9]{1,}").Value.ToString();
                }

                this.dgvSaferReports.DataSource = _dt;
                this.dgvSaferReports.EnableHeadersVisualStyles = false;
                this.dgvSaferReports.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                this.dgvSaferReports.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                this.dgvSaferReports.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                this.dgvSaferReports.RowHeadersVisible = false;
                this.dgvSaferReports.AllowUserToAddRows = false;
                this.dgvSaferReports.BackgroundColor = frmELNEBEX.lightLightGrayText;
                this.dgvSaferReports.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
                this.dgvSaferReports.GridColor = frmELNEBEX.lightNavy2;

                this.dgvSaferReports.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;


                // Headers show the names with underscores turned into spaces. Each column's width
                // weight is looked up by that column's position in headers.
                foreach (DataGridViewColumn _colName in this.dgvSaferReports.Columns)
                {
                    _colName.HeaderText = _colName.Name.Replace('_', ' ');
                    _colName.FillWeight = _fillWeights[headers.IndexOf(_colName.Name)];
                }
                if (this.dgvSaferReports.Columns.Contains("Web_Url"))
                {
                    this.dgvSaferReports.Columns["Web_Url"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Clicking a carrier in the search results opens its lookup in webBrowserResults, using
        /// the same name-or-DOT rule as btnGetNameDOT_Click. Header clicks (index -1) and the new
        /// row are ignored.
        /// </summary>
        private void dgvSearchResults_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !this.dgvSearchResults.Rows[e.RowIndex].IsNewRow)
            {
                string _name = this.dgvSearchResults["Carrier", e.RowIndex].Value.ToString();
                string _dot = this.dgvSearchResults["DOT_Number", e.RowIndex].Value.ToString();
                string _url = "https://safer.fmcsa.dot.gov/keywordx.asp?searchstring=" + _name + "&SEARCHTYPE=ANY";
                if (!string.IsNullOrWhiteSpace(_dot))
                {
                    _url = "https://safer.fmcsa.dot.gov/query.asp?searchtype=ANY&query_type=queryCarrierSnapshot&query_param=USDOT&original_query_param=NAME&query_string=" + _dot +
                        "&original_query_string=" + _name;
                }
                this.webBrowserResults.ScriptErrorsSuppressed = true;
                this.webBrowserResults.Navigate(_url);
                // Copies the clicked DOT number into both the lookup box and the report box, so a
                // following name lookup or report request uses this carrier.
                this.txtGetNameDOT.Text = this.txtReportDOT.Text = _dot;
            }
        }

        /// <summary>
        /// Opens the address stored in the clicked report row. The column holding the address is
        /// found by checking which column's value in the first row contains "http".
        /// </summary>
        private void dgvSaferReports_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !this.dgvSaferReports.Rows[e.RowIndex].IsNewRow)
            {
                string findUrl = "";
                // When several columns in the first row contain "http", the last one in column
                // order is used, because each match overwrites findUrl.
                foreach (DataGridViewColumn dcol in dgvSaferReports.Columns)
                {
                    if (this.dgvSaferReports[dcol.Name, 0].Value.ToString().ToLower().Contains("http"))
                    {
                        findUrl = dcol.Name;
                    }
                }
                string _url = this.dgvSaferReports[findUrl, e.RowIndex].Value.ToString();
                this.webBrowserResults.ScriptErrorsSuppressed = true;
                this.webBrowserResults.Navigate(_url);
            }
        }


    }
}
