/*
 * Drives an import screen for fuel card transactions, factoring receipts and broker receipts. The
 * static department chosen by the caller fixes the layout in frmUploadSpreadsheet_Load, and
 * cmbSpreadsheetDepartment_SelectedIndexChanged builds the column templates and the provider list.
 * btnUploadSpreadsheet_Click reads a sheet, builds a grid pairing each template column with a
 * spreadsheet header, and pre-fills the pairs from stored column matches; isUploadReady then flags
 * required columns left unmatched. btnViewFormattedEntries_Click turns matched rows into typed
 * records, saves them through uploadSpreadsheetTemplates.isDataUpdated on a BackgroundWorker,
 * stores the column matches for reuse and writes result reports. The upload history grid views or
 * deletes earlier fuel uploads by submit timestamp.
 */
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Reports;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmUploadSpreadsheet : Form
    {
        /// <summary>
        /// Shared by every instance. The caller sets it before opening the form, and the provider
        /// combo, the new-provider text box and the upload click overwrite it.
        /// btnViewFormattedEntries_Click reads it back, so it must hold the provider or factoring
        /// company of the current upload when that handler runs.
        /// </summary>
        public static string cardProviderOrFactoringCompany = "";
        /// <summary>
        /// Set by the caller before the form opens. Load picks the layout from it, and
        /// isUploadReady picks the required columns from it. When it contains none of Fuel, Broker
        /// or Factor, no column is required. In Load an empty value means Fuel Transactions for the
        /// combo text.
        /// </summary>
        public static string department = "";

        /// <summary>
        /// Placeholder added as the last choice of the header combo column and written into every
        /// new matching row. CellEndEdit and btnViewFormattedEntries_Click treat any row still
        /// holding it as unmatched.
        /// </summary>
        private string matchVerbiage_Spreadsheet = "Click Here To Match Column";
        /// <summary>
        /// Keyed by department name. Each value is a comma list of column names, a pipe, then a
        /// comma list of display labels in the same order. Filled by
        /// cmbSpreadsheetDepartment_SelectedIndexChanged.
        /// </summary>
        private Dictionary<string, string> deptSelector = new Dictionary<string, string>();
        /// <summary>
        /// One entry per department plus one used only for viewing uploaded fuel transactions.
        /// Rebuilt on every department change and searched by spreadSheetDept.
        /// </summary>
        List<uploadSpreadsheetTemplates> uploadTemplateOptions = new List<uploadSpreadsheetTemplates>();
        /// <summary>
        /// Reference column matches tried first during matching. For fuel these are the SOFTWARE
        /// TEMPLATE card settings; for factoring and broker uploads it is the FNumber 0001 row of
        /// tblConfiguredFactoringCo.
        /// </summary>
        private DataTable dtColumnMatchesTemplates = new DataTable();
        /// <summary>
        /// Column matches stored for this MC (fuel) or for the chosen factoring company. They are
        /// tried only when no reference template filled a row. After a fuel save they are checked
        /// again so the same key is not inserted twice.
        /// </summary>
        private DataTable dtColumnMatchesFromDB = new DataTable();
        /// <summary>
        /// Distinct factoring company names, loaded in Load and listed as providers for both
        /// factoring and broker receipts.
        /// </summary>
        private DataTable dtFactoringCompanies = new DataTable();
        /// <summary>
        /// Fuel card providers for the provider combo, loaded in Load through a chain of fallback
        /// queries.
        /// </summary>
        private DataTable dtFuelCardProviders = new DataTable();

        /// <summary>
        /// Department and provider of the upload in progress, replaced on each upload click. The
        /// save worker reads deptName and deptValue to decide where column matches are stored.
        /// </summary>
        public uploadSpreadsheetTemplates.spreadSheetDepartment processThisUpload = new uploadSpreadsheetTemplates.spreadSheetDepartment();

        /// <summary>
        /// Snapshot of tblConfiguredFactoringCo taken in the constructor and not reloaded in this
        /// form. Every check against it sees the rows as they were when the form opened.
        /// </summary>
        public System.Data.DataTable configuredFactor = new System.Data.DataTable();

        /// <summary>
        /// Styles the form and copies the current MC and the static department into their combos.
        /// The window is kept on top until Load clears TopMost.
        /// </summary>
        public frmUploadSpreadsheet()
        {
            InitializeComponent();

            // Colours come from frmELNEBEX's shared palette, so this form follows the main
            // window's scheme.
            btnViewFormattedEntries.ForeColor = frmELNEBEX.lightNavy2;
            btnViewFormattedEntries.BackColor = frmELNEBEX.lightLightGrayText;
            btnSaveSpreadsheetSettings.ForeColor = frmELNEBEX.lightLightGrayText; ;
            btnSaveSpreadsheetSettings.BackColor = frmELNEBEX.lightNavy2;
            this.BackColor = frmELNEBEX.lightLightGray;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            comboBox1.Text = frmELNEBEX._MC;
            cmbSpreadsheetDepartment.Text = department;
            TopMost = true;
            configuredFactor = getData.get_dt("SELECT * FROM tblConfiguredFactoringCo");
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal or a
        /// DataTable.Select filter. Null becomes an empty string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlValue(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Fills the upload history grid with one row per distinct pair of submittedDateTime and
        /// Card_By for the current MC, newest first. Rows where either value is blank are skipped.
        /// The anonymous type's property order makes Date_Uploaded column 0, which
        /// dgvFuelUploads_CellContentClick relies on.
        /// </summary>
        private void getUploadDateData()
        {
            // Distinct compares the anonymous type's values, so the many expense rows of one
            // upload collapse into a single history row.
            var a = getData.get_dt("SELECT ExpenseMainID,Date,Time,Authorization_Number,Card_Number,Driver_Number,TruckOrTrailer_Number,Vendor_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars,Trailer_Diesel_Galons,Trailer_Diesel_Dollars,Cash_Advance,Other_Expense,Transaction_Fee,Total,UniqueID,OtherExp1,OtherExp2,OtherExp3,OtherExp4,MC_Number,expKey,Card_By,submittedDateTime,submittedBy FROM tblExpensesMain WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' ORDER BY submittedDateTime DESC ").AsEnumerable().Cast<DataRow>().Where(drdr => !string.IsNullOrWhiteSpace(drdr["submittedDateTime"].ToString()) && !string.IsNullOrWhiteSpace(drdr["Card_By"].ToString())).Select(drdr => new { Date_Uploaded = drdr["submittedDateTime"].ToString(), Card_By = drdr["Card_By"].ToString() }).Distinct().ToList();
            dgvFuelUploads.EnableHeadersVisualStyles = false;
            dgvFuelUploads.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightSlateGray;
            // Clears the total shown for any previously viewed upload.
            lblSumUploadedTransactions.Text = "$ 0.00";
            dgvFuelUploads.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);
            dgvFuelUploads.RowHeadersVisible = false;
            dgvFuelUploads.DataSource = a;
            dgvFuelUploads.Visible = true;
            dgvFuelUploads.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Named column access works because binding the list generated columns named after the
            // anonymous type's properties.
            dgvFuelUploads.Columns["Date_Uploaded"].FillWeight = 300;
            dgvFuelUploads.Columns["Card_By"].FillWeight = 240;
            dgvFuelUploads.Columns["Date_Uploaded"].DefaultCellStyle.Format = "MM/dd/yyyy HH:mm:ss";
            dgvFuelUploads.Columns["Date_Uploaded"].HeaderText = "Date Uploaded";
            dgvFuelUploads.Columns["Card_By"].HeaderText = "Card Provider";
            dgvFuelUploads.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
            dgvFuelUploads.DefaultCellStyle.ForeColor  = frmELNEBEX.lightNavy2;
            dgvFuelUploads.BackgroundColor = frmELNEBEX.inputs_BackColor;
            dgvFuelUploads.GridColor = frmELNEBEX.lightNavy2;
            dgvFuelUploads.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
        }

        /// <summary>
        /// Loads the provider lists, picks the department layout, builds the quarter list for the
        /// fuel template and styles the controls. It ends by showing the startup readiness message.
        /// </summary>
        private void frmUploadSpreadsheet_Load(object sender, EventArgs e)
        {
            dtFactoringCompanies = getData.get_dt("SELECT DISTINCT FName AS FName FROM tblConfiguredFactoringCo ORDER BY FName ASC");
            // Fuel card providers are taken from this MC's assigned cards. If that returns no
            // rows, this MC's card settings are used, and if those are also empty, every card
            // setting is used. Names of two characters or fewer are left out.
            dtFuelCardProviders = getData.get_dt("SELECT DISTINCT Card_By AS Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND Card_By IS NOT NULL AND LENGTH(Card_By) > 2 ORDER BY Card_By ASC");
            
            if (dtFuelCardProviders.Rows.Count < 1)
            {
                dtFuelCardProviders = getData.get_dt("SELECT DISTINCT Card_By AS Card_By FROM tblCardSettings WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND Card_By IS NOT NULL AND LENGTH(Card_By) > 2 ORDER BY Card_By ASC");

                if (dtFuelCardProviders.Rows.Count < 1)
                {
                    dtFuelCardProviders = getData.get_dt("SELECT DISTINCT Card_By AS Card_By FROM tblCardSettings WHERE Card_By IS NOT NULL AND LENGTH(Card_By) > 2 ORDER BY Card_By ASC");
                }
            }

            // Only the combo text uses this fallback. The size and visibility branch further down
            // tests department itself, so an empty value still gets the non-fuel layout.
            var useThisDepartment = "Fuel Transactions";
            if (department != "")
            {
                useThisDepartment = department;
            }

            cmbSpreadsheetDepartment.Text = useThisDepartment;
            if (useThisDepartment == "Fuel Transactions")
            {
                lblSpreadsheetProvider.Text = "Fuel Card Provider:";
            } else
            {
                // Factoring and broker uploads show the last reconciled statement. They start with
                // the main form's factoring company name in the provider combo.
                lblLastReconciledStatement.Text = frmELNEBEX.get_last_reconciled_statement;
                lblSpreadsheetProvider.Text = "Factoring Company:";
                cmbSpreadsheetProvider.Text = frmELNEBEX.f.factorCompName;
                lblLastReconciledStatement.Visible = true;
            }

            // Called directly so that uploadTemplateOptions, deptSelector and the provider items
            // exist before any upload or save handler uses them.
            cmbSpreadsheetDepartment_SelectedIndexChanged(cmbSpreadsheetDepartment, null);
            // A passed-in provider containing -- is copied into the combo text after the item list
            // has been rebuilt. The upload click rejects text containing --select.
            if (cardProviderOrFactoringCompany.ToLower().Contains("--"))
            {
                cmbSpreadsheetProvider.Text = cardProviderOrFactoringCompany;
            }
            btnViewFormattedEntries.Enabled = true;

            getUploadDateData();

            List<string> quarters = new List<string>();
            var startYear = 2019;
            DateTime now = DateTime.Now;
            var currentMonth = now.Month;

            // Maps months 1-3 to quarter 1, 4-6 to 2, 7-9 to 3 and the rest to 4. Labels run
            // newest first, from the current quarter back to Q1 2019. With a current month of May
            // the value is 2, so the current year adds Q2 then Q1, and every earlier year adds Q4
            // down to Q1.
            var currentMonthQuarter = currentMonth <= 3 ? 1 : currentMonth <= 6 ? 2 : currentMonth <= 9 ? 3 : 4;
            
            for (int a = DateTime.Now.Year; a >= startYear; a--)
            {
                for (int b = 4; b > 0; b--)
                {
                    // Quarters after the current one in the current year are left out.
                    if (a == DateTime.Now.Year)
                    {
                        if (currentMonthQuarter >= b)
                        {
                            quarters.Add(string.Format("Q{0} {1}", b, a));
                        }
                    }
                    else
                    {
                        quarters.Add(string.Format("Q{0} {1}", b, a));
                    }
                }
            }

            // Replaces the designer's fixed items with the computed list.
            cmbFuelDataTemplateQuarter.Items.Clear();
            cmbFuelDataTemplateQuarter.Items.AddRange(quarters.ToArray());
            splitContainerUploads.Panel1.BackColor = splitContainerUploads.Panel2.BackColor = frmELNEBEX.lightLightGray;
            List<DataGridView> changeDGVColor = new List<DataGridView>();
            changeDGVColor.Add(dgvValuesHighlighted);
            changeDGVColor.Add(dgvFormattedValues);

            foreach (var a in changeDGVColor)
            {
                a.BackgroundColor = frmELNEBEX.inputs_BackColor;
                a.EnableHeadersVisualStyles = false;
                a.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Regular);
            }

            List<Button> changeButtonColor = new List<Button>();
            changeButtonColor.Add(btnBlankFuelDataTemplate);
            changeButtonColor.Add(btnFuelUploadDelete);
            changeButtonColor.Add(btnClose);
            changeButtonColor.Add(btnAssignFuelCards);
            changeButtonColor.Add(btnDisplayTransactionDeleter);
            changeButtonColor.Add(btnFactoringFundingTemplate);
            changeButtonColor.Add(btnBrokerFundingTemplate);

            foreach (var a in changeButtonColor)
            {
                a.BackColor = frmELNEBEX.lightNavy2;
                a.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            btnViewFormattedEntries.Enabled = true;
            label1.ForeColor = labelCardFormatNotice.ForeColor = frmELNEBEX.lightNavy2;
            cmbFuelDataTemplateQuarter.BackColor = cmbSpreadsheetProvider.BackColor = cmbSpreadsheetDepartment.BackColor = frmELNEBEX.lightLightGrayText;
            cmbFuelDataTemplateQuarter.ForeColor = cmbSpreadsheetProvider.ForeColor = cmbSpreadsheetDepartment.ForeColor = frmELNEBEX.lightNavy2;
            cmbSpreadsheetProvider.Focus();
            cmbSpreadsheetDepartment.Enabled = false;

            // Fuel Transactions gets the taller fixed size and the upload history controls. Every
            // other department gets a shorter fixed size with the fuel-only controls hidden. Equal
            // MaximumSize and MinimumSize stop the user resizing.
            if (department == "Fuel Transactions")
            {
                cmbSpreadsheetProvider.Enabled = true;
                this.Size = new System.Drawing.Size(1540, 811);
                this.MaximumSize = this.Size;
                this.MinimumSize = this.Size;
                // The chained assignment sets both controls to true and stores true in a, which
                // the next line copies to the other fuel-only controls.
                var a = (labelCardFormatNotice.Visible = btnDisplayTransactionDeleter.Visible = true);
                cmbFuelDataTemplateQuarter.Visible = btnBlankFuelDataTemplate.Visible = btnAssignFuelCards.Visible = groupBoxDeleteFuelTransactions.Visible = a;
                txtNewProverName.Visible = lblNewProverName.Visible = false;
                panelReadyToSave.Visible = false;

                groupBoxDeleteFuelTransactions.BackColor = frmELNEBEX.lightNavy2;
                label93.ForeColor = lblSumUploadedTransactions.ForeColor = label92.ForeColor = frmELNEBEX.lightNavy2;
                // After this toggling, the fuel layout ends with the card format notice hidden and
                // blank and the ready panel shown. The save button stays hidden until
                // isUploadReady finds every required column matched.
                labelCardFormatNotice.Visible = false;
                labelCardFormatNotice.Text = "";
                panelReadyToSave.Visible = true;

                btnViewFormattedEntries.Visible = false;


            }
            else
            {
                cmbSpreadsheetProvider.Enabled = false;

                this.Size = new System.Drawing.Size(1540, 778);
                this.MaximumSize = this.Size;
                this.MinimumSize = this.Size;
                // Here a is false, which hides the history toggle, the card notice and every
                // fuel-only control.
                var a = (labelCardFormatNotice.Visible = btnDisplayTransactionDeleter.Visible = false); ;
                cmbFuelDataTemplateQuarter.Visible = btnBlankFuelDataTemplate.Visible = btnAssignFuelCards.Visible = groupBoxDeleteFuelTransactions.Visible = a;
            }
            // TopMost is cleared once setup is done. isUploadReady(true) shows the general
            // instructions before any sheet is loaded.
            TopMost = false;
            isUploadReady(true);

            // Factoring and broker departments show only their own funding template button, moved
            // into the fuel template button's place. Fuel keeps its own template button and hides
            // both funding buttons.
            if (cmbSpreadsheetDepartment.Text.ToLower().Contains("fuel"))
            {
                btnFactoringFundingTemplate.Visible = btnBrokerFundingTemplate.Visible = false;
            } else if (cmbSpreadsheetDepartment.Text.ToLower().Contains("factor"))
            {
                btnFactoringFundingTemplate.Visible = btnBrokerFundingTemplate.Visible = false;
                btnFactoringFundingTemplate.Visible = true;
                btnFactoringFundingTemplate.Location = btnBlankFuelDataTemplate.Location;
            }
            else if (cmbSpreadsheetDepartment.Text.ToLower().Contains("broker"))
            {
                btnFactoringFundingTemplate.Visible = btnBrokerFundingTemplate.Visible = false;
                btnBrokerFundingTemplate.Visible = true;
                btnBrokerFundingTemplate.Location = btnBlankFuelDataTemplate.Location;
            }
            // Lines up the remaining bottom buttons with the template button row.
            btnAssignFuelCards.Top = btnDisplayTransactionDeleter.Top = btnBlankFuelDataTemplate.Top;
        }
        /// <summary>
        /// Styles the matching group, rebuilds the five upload templates and deptSelector, and
        /// refills the provider combo for the selected department. The lists inside each template
        /// are parallel: position i of the names, labels, data types and fill weights all describe
        /// the same column. The labels, with their * and ** marks, are what the user sees in the
        /// matching grid.
        /// </summary>
        private void cmbSpreadsheetDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {

            groupBoxUploadSpreadSheet.ForeColor = frmELNEBEX.lightLightGrayText;
            groupBoxUploadSpreadSheet.BackColor = frmELNEBEX.lightNavy2;

            dgvHeaderMatchingVertical.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
            dgvHeaderMatchingVertical.BackgroundColor = dgvHeaderMatchingVertical.GridColor = groupBoxUploadSpreadSheet.BackColor;
            dgvHeaderMatchingVertical.BorderStyle = BorderStyle.None;

            btnUploadSpreadsheet.ForeColor = frmELNEBEX.lightNavy2;
            btnUploadSpreadsheet.BackColor = frmELNEBEX.lightLightGrayText;

            dgvHeaderMatchingVertical.DefaultCellStyle.ForeColor = frmELNEBEX.lightNavy2;
            uploadTemplateOptions = new List<uploadSpreadsheetTemplates>();
            uploadSpreadsheetTemplates templates = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Fuel Cards",
                spreadSheetBaseColumns = "FuelCardNumber,FuelCardBy,DriverNumber,DriverName",
                spreadSheetBaseColumnsAKA = "Card Number,Card Provider,Driver Number,Driver Name",
                spreadSheetBaseColumnsDataType = "string,string,string,string",
                spreadSheetBaseColumnsFillWeightWidth = "20,30,20,40",
            };
            uploadTemplateOptions.Add(templates);


            // The matching grid is built from this template, so columns such as Vendor_City_State
            // get a matching row even though the deptSelector entry does not list them.
            templates = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Fuel Transactions",
                spreadSheetBaseColumns = "Date,Time,Authorization_Number,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Vendor_City_State,Transaction_Description,Truck_Diesel_Galons,Truck_Diesel_Dollars,Trailer_Diesel_Galons,Trailer_Diesel_Dollars,DEF_Galons,DEF_Dollars,Oil_Quantity,Oil_Dollars,Cash_Advance,Other_Expense,Transaction_Fee,Total",
                spreadSheetBaseColumnsAKA = "Fueling Date*,Fueling Time*,Authorization Number,Card Number*,Driver Number,Vendor Name*,Vendor City**,Vendor State**,Vendor City & State**,Transaction Description*,Galons Or Quantity*,Dollar Amount*,Trailer Galons Or Quantity,Trailer Dollar Amount,DEF Galons Or Quantity,DEF Dollar Amount,Oil Quantity,Oil Dollars,Cash Advance,Other Expense,Transaction Fee,Total",
                spreadSheetBaseColumnsDataType = "date,time,string,string,string,string,string,string,string,string,double,money,double,money,double,money,double,money,money,money,money,money",
                spreadSheetBaseColumnsFillWeightWidth = "30,30,30,30,30,70,50,20,50,30,30,30,30,30,30,30,30,30,30,30,30,30",
            };
            uploadTemplateOptions.Add(templates);

            templates = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Factoring Receipts",
                spreadSheetBaseColumns = "Date,pmtRefNumber,LoadNumber,InvoiceNumber,BrokerName,FactoringCompanyName,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount",
                spreadSheetBaseColumnsAKA = "Payment Date*,Reference/Check Number,Load Number**,Invoice Number**,Broker Name,Factoring Company Name,Factoring Rate (%),Factoring Amount*,Factoring Fee Amount*,Reserve Rate (%),Reserve Amount,Factoring Net Amount*",
                spreadSheetBaseColumnsDataType = "date,string,string,string,string,string,percent,money,money,percent,money,money",
                spreadSheetBaseColumnsFillWeightWidth = "30,30,30,30,30,70,50,20,30,30,20,30",
            };
            uploadTemplateOptions.Add(templates);

            templates = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Broker Receipts",
                spreadSheetBaseColumns = "Date,InvoiceDays,BrokerName,pmtRefNumber,pmtAmount,LoadNumber,InvoiceNumber",
                spreadSheetBaseColumnsAKA = "Payment Date**,Invoice Days**,Broker Name,Reference/Check Number,Payment Amount*,Load Number**,Invoice Number**",
                spreadSheetBaseColumnsDataType = "date,int,string,string,money,string,string",
                spreadSheetBaseColumnsFillWeightWidth = "30,20,70,30,30,30,30",
            };
            uploadTemplateOptions.Add(templates);

            // Not offered as a department. dgvFuelUploads_CellContentClick uses it to label and
            // size the columns of a past fuel upload.
            templates = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Uploaded Fuel Card Transactions",
                spreadSheetBaseColumns = "Date,Time,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,OtherExp1,Amount",
                spreadSheetBaseColumnsAKA = "Date,Time,Card Number,Driver Number,Vendor Name,Vendor City,Vendor State,Galons / Quantity,Charge For,Amount",
                spreadSheetBaseColumnsDataType = "date,time,string,string,string,string,string,double,string,money",
                spreadSheetBaseColumnsFillWeightWidth = "30,20,30,30,70,45,25,30,35,30",
            };
            uploadTemplateOptions.Add(templates);

            // btnUploadSpreadsheet_Click looks up this dictionary by department and splits the
            // entry at the pipe. A department missing from it leaves the lookup result null, and
            // the split then throws into that method's catch.
            deptSelector = new Dictionary<string, string>();
            deptSelector.Add("Fuel Cards", "FuelCardNumber,FuelCardBy,DriverNumber,DriverName|Card Number,Card Provider,Driver Number,Driver Name");
            deptSelector.Add("Fuel Transactions", "Date,Time,Authorization_Number,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,TransactionDescription,Truck_Diesel_Galons,Truck_Diesel_Dollars,Cash_Advance,Other_Expense,Transaction_Fee,Total,Card_By|Fuel Date,Fuel Time,Authorization Number,Card Number,Driver Number,Vendor Name,Vendor City,Vendor State,Transaction Description,Galons Or Quantity,Dollar Amount,Cash Advance,Other Expense,Transaction Fee,Total,Card Provider");
            deptSelector.Add("Factoring Receipts", "Date,pmtRefNumber,LoadNumber,InvoiceNumber,BrokerName,InvoiceNumberFactoringCo,FactoringRate,FactoringAmount,FactoringFeeAmount,ReserveRate,ReserveAmount,FactoringNetAmount|Payment Date,Reference/Check Number,Load Number,Invoice Number,Broker Name,Factoring Company,Factoring Rate (%),Factoring Amount,Factoring Fee Amount,Reserve Rate (%),Reserve Amount,Factoring Net Amount");
            deptSelector.Add("Broker Receipts", "Date,InvoiceDays,BrokerName,pmtRefNumber,pmtAmount,LoadNumber,InvoiceNumber|Payment Date,Invoice Days,Broker Name,Reference/Check Number,Payment Amount,Load Number,Invoice Number");

            // Items are rebuilt from scratch. For fuel, New Card Provider is always the first
            // item.
            cmbSpreadsheetProvider.Items.Clear();
            if (cmbSpreadsheetDepartment.Text == "Fuel Transactions")
            {
                cmbSpreadsheetProvider.Items.Add("New Card Provider");
                if ((dtFuelCardProviders.Rows.Count > 0))
                {
                    cmbSpreadsheetProvider.Items.AddRange(dtFuelCardProviders.AsEnumerable().Cast<DataRow>().Where(dr => !string.IsNullOrWhiteSpace(dr["Card_By"].ToString())).Select(dr => dr["Card_By"].ToString()).ToArray());
                } 

                // Exactly two items means one known provider, which is then selected. Example: one
                // provider X gives the items New Card Provider and X, and the combo text becomes
                // X.
                if (cmbSpreadsheetProvider.Items.Count == 2)
                {
                    cmbSpreadsheetProvider.Text = cmbSpreadsheetProvider.Items[1].ToString();
                }
            }
            else if (cmbSpreadsheetDepartment.Text == "Factoring Receipts" || cmbSpreadsheetDepartment.Text == "Broker Receipts")
            {
                if (dtFactoringCompanies.Rows.Count > 0)
                {
                    cmbSpreadsheetProvider.Items.AddRange(dtFactoringCompanies.AsEnumerable().Cast<DataRow>().Where(dr => !string.IsNullOrWhiteSpace(dr["FName"].ToString())).Select(dr => dr["FName"].ToString()).ToArray());
                }
            }
        }

        /// <summary>
        /// Reads a spreadsheet and prepares the matching grid. It checks the provider, settles the
        /// provider name and loads stored column matches for the department. It then shows the raw
        /// sheet, builds one grid row per template column and tries the stored matches. A full
        /// match from the provider's own stored matches runs btnViewFormattedEntries_Click at once.
        /// Exceptions are swallowed; finally re-enables the button and re-evaluates readiness.
        /// </summary>
        private void btnUploadSpreadsheet_Click(object sender, EventArgs e)
        {
            try
            {
                lblLastReconciledStatement.Visible = false;
                // Rejects a blank provider, or one still showing a --select prompt, before
                // anything is read.
                if (string.IsNullOrWhiteSpace(cmbSpreadsheetProvider.Text) || cmbSpreadsheetProvider.Text.ToLower().Contains("--select"))
                {
                    showAlert.msg_Info("Select or enter a Fuel card  provider name.", "FUEL CARD PROVIDER IS REQUIRED");
                    return;
                }

                // When the new-provider box is open, its trimmed text becomes the provider and the
                // box is closed; blank text stops the upload. Otherwise the combo text is used as
                // it stands.
                if (txtNewProverName.Visible)
                {
                    txtNewProverName.Visible = lblNewProverName.Visible = false;
                    cardProviderOrFactoringCompany = txtNewProverName.Text.Trim();
                    txtNewProverName.Text = "";
                    if (string.IsNullOrWhiteSpace(cardProviderOrFactoringCompany))
                    {
                        showAlert.msg_Info("Select or enter a Fuel card  provider name.", "FUEL CARD PROVIDER IS REQUIRED");
                        return;
                    }
                } else
                {
                    cardProviderOrFactoringCompany = cmbSpreadsheetProvider.Text;
                    txtNewProverName.Text = "";
                    txtNewProverName.Visible = lblNewProverName.Visible = false;
                }

                

                // Disabled while the upload runs. The finally block turns it back on even when an
                // exception occurs.
                btnUploadSpreadsheet.Enabled = false;
                label1.Visible = false;
                // comboBox1 is filled from frmELNEBEX._MC in the constructor and is disabled, so this
                // writes back the MC the form opened with.
                frmELNEBEX._MC = comboBox1.Text;
                panelReadyToSave.Visible = true;


                // A fresh object per upload, so the save worker never reads department or provider
                // values left from an earlier upload.
                processThisUpload = new uploadSpreadsheetTemplates.spreadSheetDepartment();
                processThisUpload.deptName = cmbSpreadsheetDepartment.Text;
                processThisUpload.deptValue = cardProviderOrFactoringCompany;

                // Hides the upload history while a new sheet is being matched.
                groupBoxDeleteFuelTransactions.Visible = false;
                // When a source was bound, clearing it raises
                // dgvFormattedValues_DataSourceChanged, which hides the ready panel.
                dgvFormattedValues.DataSource = null;
                // This local shadows the static department field, so the rest of this method
                // follows the combo text.
                string department = cmbSpreadsheetDepartment.Text;

                // The returned table's column names are the spreadsheet headers, and every match
                // below compares against them.
                DataTable dtRead = readExcelAndCSV.readDataToTable("", "");

                // Fuel departments load every card setting for this MC plus the shared SOFTWARE
                // TEMPLATE rows. Factoring and broker uploads read the PurchasePaymentReport or
                // BrokerPaymentReport mapping of company 0001 as the reference. They read the
                // chosen company's own mapping only when that company is in configuredFactor.
                if (processThisUpload.deptName.ToLower().Contains("fuel"))
                {
                    dtColumnMatchesFromDB = SyneRex.DataAccess.getData.get_dt("SELECT CardSettingID,settings_Key,dateSubmitted,submittedBy,Card_By,CardSettings FROM tblCardSettings WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "'");
                    dtColumnMatchesTemplates = SyneRex.DataAccess.getData.get_dt("SELECT CardSettingID,settings_Key,dateSubmitted,submittedBy,Card_By,CardSettings FROM tblCardSettings WHERE Card_By = 'SOFTWARE TEMPLATE'");
                } else
                {
                    // Filters the constructor snapshot by company name. A company that is not
                    // configured has no stored mapping of its own and can only match through the
                    // reference row.
                    if (configuredFactor.Select("FName = '" + sqlValue(processThisUpload.deptValue) + "'").Count() > 0)
                    {
                        if (processThisUpload.deptName.ToLower().Contains("factoring"))
                        {
                            dtColumnMatchesTemplates = SyneRex.DataAccess.getData.get_dt("SELECT PurchasePaymentReport FROM tblConfiguredFactoringCo WHERE FNumber = '0001'");
                            dtColumnMatchesFromDB = SyneRex.DataAccess.getData.get_dt("SELECT PurchasePaymentReport FROM tblConfiguredFactoringCo WHERE FName = '" + sqlValue(cardProviderOrFactoringCompany) + "'");
                        }
                        else if (processThisUpload.deptName.ToLower().Contains("broker"))
                        {
                            dtColumnMatchesTemplates = SyneRex.DataAccess.getData.get_dt("SELECT BrokerPaymentReport FROM tblConfiguredFactoringCo WHERE FNumber = '0001'");
                            dtColumnMatchesFromDB = SyneRex.DataAccess.getData.get_dt("SELECT BrokerPaymentReport FROM tblConfiguredFactoringCo WHERE FName = '" + sqlValue(cardProviderOrFactoringCompany) + "'");
                        }
                    } else {
                        if (processThisUpload.deptName.ToLower().Contains("factoring"))
                        {
                            dtColumnMatchesTemplates = SyneRex.DataAccess.getData.get_dt("SELECT PurchasePaymentReport FROM tblConfiguredFactoringCo WHERE FNumber = '0001'");
                        }
                        else if (processThisUpload.deptName.ToLower().Contains("broker"))
                        {
                            dtColumnMatchesTemplates = SyneRex.DataAccess.getData.get_dt("SELECT BrokerPaymentReport FROM tblConfiguredFactoringCo WHERE FNumber = '0001'");
                        }
                    }
                }

                string tblColumnHeaders = "";

                // A department absent from deptSelector leaves tblColumnHeaders null, and the
                // Split on the next line then throws into the outer catch.
                deptSelector.TryGetValue(department, out tblColumnHeaders);
                var deptColumns = tblColumnHeaders.Split('|').ToList();


                dgvValuesHighlighted.DataSource = null;
                DataTable transposeDt = new DataTable();

                // The raw table is shown as read. dgvValuesHighlighted.DataSource is also the
                // table btnViewFormattedEntries_Click reads its rows from.
                transposeDt = dtRead;
                dgvValuesHighlighted.DataSource = transposeDt;
                // Highlighting later colours whole sheet columns, looked up by header name.
                dgvValuesHighlighted.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dgvValuesHighlighted.EnableHeadersVisualStyles = false;
                dgvValuesHighlighted.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightLightGray;
                dgvValuesHighlighted.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
                

                List<string> SpreadSheet_Headers = transposeDt.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName).ToList();

                // Every spreadsheet header plus the placeholder make up the choices in each combo
                // cell. The placeholder must be in the list because every row starts with it as
                // its value.
                SpreadSheet_Headers.Add(matchVerbiage_Spreadsheet);
                uploadSpreadsheetTemplates deptInfo = new uploadSpreadsheetTemplates();

                
                // When several templates share the department name, the last one wins. With none,
                // deptInfo stays an empty template and no rows are added.
                foreach (uploadSpreadsheetTemplates a in uploadTemplateOptions)
                {
                    if (a.spreadSheetDept == department)
                    {
                        deptInfo = a;
                    }
                }

                // The grid gets three columns: the visible read-only label, the hidden template
                // column name that matching and readiness look up, and the combo of spreadsheet
                // headers.
                DataGridViewComboBoxColumn dgvSpreadSheetHeaderColumn = new DataGridViewComboBoxColumn();
                
                dgvSpreadSheetHeaderColumn.DataSource = SpreadSheet_Headers;
                dgvSpreadSheetHeaderColumn.Name = "SpreadSheet_Headers";
                dgvSpreadSheetHeaderColumn.HeaderText = "SpreadSheet Headers To Match";
                DataGridViewTextBoxColumn tblColumn = new DataGridViewTextBoxColumn();
                tblColumn.Name = "Template_Headers_AKA";
                tblColumn.HeaderText = "Template Headers";

                DataGridViewTextBoxColumn tblColumnName = new DataGridViewTextBoxColumn();
                tblColumnName.Name = "Template_Headers_Name";
                tblColumnName.HeaderText = "Template Headers Name";

                // Clearing the columns also drops the rows of any previous upload.
                dgvHeaderMatchingVertical.Columns.Clear();
                dgvHeaderMatchingVertical.Columns.AddRange(new DataGridViewColumn[] { tblColumn, tblColumnName, dgvSpreadSheetHeaderColumn });
                dgvHeaderMatchingVertical.EnableHeadersVisualStyles = false;
                dgvHeaderMatchingVertical.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Regular);
                dgvHeaderMatchingVertical.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
                dgvHeaderMatchingVertical.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(1, 61, 127);
                dgvHeaderMatchingVertical.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 192, 192);
                dgvHeaderMatchingVertical.RowHeadersVisible = false;
                // With adding turned off, every row is a template row, so the IsNewRow checks
                // elsewhere skip nothing.
                dgvHeaderMatchingVertical.AllowUserToAddRows = false;
                dgvHeaderMatchingVertical.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                foreach (DataGridViewColumn dgc in dgvHeaderMatchingVertical.Columns)
                {
                    dgc.FillWeight = 50;

                    // Template_Headers_Name holds the key every other method uses, but it is
                    // hidden from the user.
                    if ((dgvHeaderMatchingVertical.Columns.Contains(dgc.Name) && dgc.Name == "Template_Headers_Name"))
                    {
                        dgc.Visible = false;
                    }

                    if ((dgvHeaderMatchingVertical.Columns.Contains(dgc.Name) && dgc.Name == "Template_Headers_AKA"))
                    {
                        dgc.ReadOnly = true;
                        dgc.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Regular);
                        dgc.DividerWidth = 10;
                    }
                }

                // isMissing is reported as a column count mismatch. Returning here still runs
                // finally, which re-enables upload and re-checks readiness.
                if (deptInfo.isMissing)
                {
                    MessageBox.Show("Column count mismatch", "MISSING COLUMNS DATA - COLUMN NUMBER MISMATCH");
                    return;
                }

                List<Type> typeOfDataToDisplayRight = new List<Type>();
                typeOfDataToDisplayRight.Add(typeof(double));

                if (!string.IsNullOrWhiteSpace(deptInfo.spreadSheetDept))
                {
                    List<string> dataBaseColumns = deptInfo.columns;
                    List<string> dataBaseColumnsAKA = deptInfo.columnsAKA;

                    List<DataGridViewComboBoxColumn> spreadSheetColumnsForTheUser = new List<DataGridViewComboBoxColumn>();
                    List<object> spreadSheetStrings = new List<object>();
                    DataTable dtFromSpreadSheetSelectedToDelete = new DataTable();

                    if (dataBaseColumns.Count > 0 && dataBaseColumnsAKA.Count > 0)
                    {
                        foreach (string dbcol in dataBaseColumns)
                        {
                            // Adds one row per template column, in template order. The label is
                            // found by the column's index in the names list, and the placeholder
                            // is the starting choice.
                            dgvHeaderMatchingVertical.Rows.Add(dataBaseColumnsAKA[dataBaseColumns.IndexOf(dbcol)], dbcol, matchVerbiage_Spreadsheet);
                        }
                    }
                }

                List<string> templateCols = new List<string>()
                {
                    "Date|DATE|||Time|DATE|||Card_Number|CARD|||Vendor_Name|FUEL STOP|||Vendor_City_State|LOCATION|||Transaction_Description|PRODUCT|||Truck_Diesel_Galons|QUANTITY|||Truck_Diesel_Dollars|TOTAL EXP",
                    "Date|Date|||Time|Time|||Card_Number|Card|||Driver_Number|Driver|||Vendor_Name|Truckstop|||Vendor_City_State|Location|||Transaction_Description|Product|||Truck_Diesel_Galons|Quantity|||Truck_Diesel_Dollars|Amount|||DEF_Galons|DEF Galons|||DEF_Dollars|DEF Amount|||Transaction_Fee|Fee",
                    "Date|Trans Date|||Time|Trans Time|||Card_Number|Card No|||Driver_Number|Driver Name|||Vendor_Name|TS Name|||Vendor_City|TS City|||Vendor_State|TS State|||Truck_Diesel_Galons|Fuel Qty|||Truck_Diesel_Dollars|Fuel Total|||Trailer_Diesel_Galons|Fuel2 Qty|||Trailer_Diesel_Dollars|Fuel2 Total|||Oil_Quantity|Oil Qty|||Oil_Dollars|Oil Total|||Cash_Advance|Cash Total|||Other_Expense|Misc. Total|||Transaction_Fee|Cust Fee"
                };

                // templateCols receives the stored matches for this MC or company, and
                // foundTemplate receives the reference matches. Each string is one serialised set
                // of column matches.
                templateCols = new List<string>();
                List<string> foundTemplate = new List<string>();

                if (processThisUpload.deptName.ToLower().Contains("fuel"))
                {
                    // For fuel, every card setting of this MC becomes a candidate, whatever
                    // provider it was saved for.
                    templateCols = dtColumnMatchesFromDB.AsEnumerable().Cast<DataRow>().Select(colsRow => colsRow["CardSettings"].ToString()).ToList();
                    foundTemplate = dtColumnMatchesTemplates.AsEnumerable().Cast<DataRow>().Select(colsRow => colsRow["CardSettings"].ToString()).ToList();
                } else
                {
                    if (configuredFactor.Select("FName = '" + sqlValue(processThisUpload.deptValue) + "'").Count() > 0)
                    {
                        if (processThisUpload.deptName.ToLower().Contains("factoring"))
                        {
                            // Rows[0] needs the query to have returned a row. An empty result
                            // throws into the outer catch, which skips the rest of the matching.
                            templateCols.Add(dtColumnMatchesFromDB.Rows[0]["PurchasePaymentReport"].ToString());
                            foundTemplate.Add(dtColumnMatchesTemplates.Rows[0]["PurchasePaymentReport"].ToString());
                        } else if (processThisUpload.deptName.ToLower().Contains("broker"))
                        {
                            templateCols.Add(dtColumnMatchesFromDB.Rows[0]["BrokerPaymentReport"].ToString());
                            foundTemplate.Add(dtColumnMatchesTemplates.Rows[0]["BrokerPaymentReport"].ToString());
                        }
                    } else
                    {
                        if (processThisUpload.deptName.ToLower().Contains("factoring"))
                        {
                            foundTemplate.Add(dtColumnMatchesTemplates.Rows[0]["PurchasePaymentReport"].ToString());
                        }
                        else if (processThisUpload.deptName.ToLower().Contains("broker"))
                        {
                            foundTemplate.Add(dtColumnMatchesTemplates.Rows[0]["BrokerPaymentReport"].ToString());
                        }
                    }
                }

                // Becomes true once any grid row has been filled from a candidate. It decides
                // whether the provider's own stored matches are tried afterwards.
                bool foundMatch = false;

                foreach (string a in foundTemplate)
                {
                    // Each reference mapping is parsed into pairs of templateHeader and
                    // spreadsheetHeader. A mapping is applied only when all of its spreadsheet
                    // headers are columns of the uploaded sheet. Example: a mapping naming DATE,
                    // CARD and QUANTITY applies to a sheet having those three headers among
                    // others, but not to one lacking CARD.
                    List<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches> columnMatches = new SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatchTemplateAndSpreadsheet() { matchedColumnsFromDB_String = a }.matchedColumnsFromDB;
                    List<string> columnHeaders = columnMatches.Cast<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches>().Select(colM => colM.spreadsheetHeader).ToList();


                    //Matching spreadsheet Column Header to template.
                    int headerMatchTotal = 0;

                    foreach (string a2 in columnHeaders)
                    {
                        if (transposeDt.Columns.Contains(a2))
                        {
                            headerMatchTotal++;
                        }
                    }

                    if (headerMatchTotal == columnMatches.Count)
                    {
                        dgvValuesHighlighted.DefaultCellStyle.BackColor = dgvValuesHighlighted.DefaultCellStyle.BackColor;
                        foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
                        {
                            if (!drow.IsNewRow)
                            {
                                // A row is matched by its template column name. If no pair has
                                // that template header, a pair whose spreadsheet header equals the
                                // name is used, so a sheet already headed with template names
                                // still matches.
                                string dgvRowValue = drow.Cells["Template_Headers_Name"].Value.ToString();
                                List<string> colMatch = columnMatches.Cast<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches>().Where(a0 => a0.templateHeader.Trim() == dgvRowValue.Trim()).Select(a1 => a1.spreadsheetHeader).ToList();

                                if (colMatch.Count < 1)
                                {
                                    colMatch = columnMatches.Cast<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches>().Where(a0 => a0.spreadsheetHeader.Trim() == dgvRowValue.Trim()).Select(a1 => a1.spreadsheetHeader).ToList();
                                }

                                if (colMatch.Count > 0)
                                {
                                    // The first matching pair wins. The grid row and the sheet
                                    // column both turn LightGreen, the colour isUploadReady treats
                                    // as matched.
                                    foundMatch = true;
                                    drow.Cells["SpreadSheet_Headers"].Value = colMatch[0];
                                    drow.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                    if ((dgvValuesHighlighted.Columns.Contains(colMatch[0])))
                                    {
                                        dgvValuesHighlighted.Columns[colMatch[0]].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                    }
                                }
                                else
                                {
                                    // Unmatched rows return to the grid's default colour; a later
                                    // mapping in the loop may still fill them.
                                    drow.DefaultCellStyle.BackColor = dgvHeaderMatchingVertical.DefaultCellStyle.BackColor;
                                }
                            }
                        }
                    }
                }

                
                // Stored matches are tried only when the reference templates filled no row. Unlike
                // the first pass, this pass compares template headers exactly, with no trimming
                // and no fallback to spreadsheet headers.
                if (!foundMatch)
                {
                    foreach (string t in templateCols)
                    {
                        List<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches> columnMatches = new SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatchTemplateAndSpreadsheet() { matchedColumnsFromDB_String = t }.matchedColumnsFromDB;
                        List<string> columnHeaders = columnMatches.Cast<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches>().Select(colM => colM.spreadsheetHeader).ToList();

                        //Matching spreadsheet Column Header to template.
                        int headerMatchTotal = 0;

                        foreach (string a2 in columnHeaders)
                        {
                            if (transposeDt.Columns.Contains(a2))
                            {
                                headerMatchTotal++;
                            }
                        }

                        // The first stored mapping whose headers are all present ends the search
                        // through break, whether or not it filled a row.
                        if (headerMatchTotal == columnMatches.Count)
                        {
                            dgvValuesHighlighted.DefaultCellStyle.BackColor = dgvValuesHighlighted.DefaultCellStyle.BackColor;
                            foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
                            {
                                if (!drow.IsNewRow)
                                {
                                    string dgvRowValue = drow.Cells["Template_Headers_Name"].Value.ToString();
                                    List<string> colMatch = columnMatches.Cast<SyneRex.BusinessLogic.files.uploadSpreadsheetTemplates.columnMatches>().Where(a0 => a0.templateHeader == dgvRowValue).Select(a1 => a1.spreadsheetHeader).ToList();
                                    if ((colMatch.Count > 0))
                                    {
                                        foundMatch = true;
                                        drow.Cells["SpreadSheet_Headers"].Value = colMatch[0];
                                        drow.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                        if ((dgvValuesHighlighted.Columns.Contains(colMatch[0])))
                                        {
                                            dgvValuesHighlighted.Columns[colMatch[0]].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                        }
                                    }
                                    else
                                    {
                                        drow.DefaultCellStyle.BackColor = dgvHeaderMatchingVertical.DefaultCellStyle.BackColor;
                                    }
                                }
                            }
                            //Stop Trying to Match Columns
                            try
                            {
                                // When the stored mapping filled at least one row, the conversion
                                // and save run at once, without the user clicking Save.
                                if (foundMatch)
                                {
                                    btnViewFormattedEntries_Click(btnViewFormattedEntries, null);
                                }
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
                

                // Removes the default selection so no row appears picked after the rebuild.
                dgvHeaderMatchingVertical.ClearSelection();

            }
            catch
            {

            }
            finally
            {
                btnUploadSpreadsheet.Enabled = true;
                // Called without the startup flag, so it reports missing required columns for the
                // new rows.
                isUploadReady();
            }
        }

        private void btnSaveSpreadsheetSettings_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the ready panel from the matching grid. Required columns come from the static
        /// department: fuel needs date, time, card, vendor name, city, state, gallons and dollars,
        /// and broker and factoring have their own lists. Any required row not coloured LightGreen
        /// is listed and turned Red. This happens even when isStartupMessage is true, because the
        /// check runs before the message is chosen. Save is offered only when nothing required is
        /// missing and the grid has more than two rows.
        /// </summary>
        private void isUploadReady(bool isStartupMessage = false)
        {
            string missingInfoVerbiage = "";
            List<string> factorNeededStr = "LoadNumber|InvoiceNumber|Date|BrokerName|FactoringAmount|ReserveAmount|FactoringFeeAmount|FactoringNetAmount".Split('|').ToList();
            List<string> brokerNeededStr = "Date|BrokerName|pmtRefNumber|pmtAmount|LoadNumber|InvoiceNumber".Split('|').ToList();
            List<string> fuelNeededStr = "Date,Time,Card_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,Truck_Diesel_Dollars".Split(',').ToList();
            List<string> needed = new List<string>();

            // Contains is case-sensitive, so the department text must use these capitalisations.
            // Otherwise needed stays empty and nothing is flagged.
            if (department.Contains("Fuel"))
            {
                needed = fuelNeededStr;
            }
            else if (department.Contains("Broker"))
            {
                needed = brokerNeededStr;
            }
            else if (department.Contains("Factor"))
            {
                needed = factorNeededStr;
            }

            foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
            {
                // Rows with a null template name are skipped rather than read.
                if (!drow.IsNewRow && drow.Cells["Template_Headers_Name"].Value != null)
                {
                    var dgvRowValue = drow.Cells["Template_Headers_Name"].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(dgvRowValue) && needed.Contains(dgvRowValue) && drow.DefaultCellStyle.BackColor != System.Drawing.Color.LightGreen)
                    {
                        missingInfoVerbiage = missingInfoVerbiage + "\n" + drow.Cells["Template_Headers_AKA"].Value.ToString();
                        drow.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                    }
                }
            }

            string generalNotReadyMessage = "Make sure that your spreadsheet contains, only the relevant data.\nThe first row should contain headers.\n   Do not skip a row or column!!!\n\nFuel Card numbers will be formatted to the last 5 digits. \n\nYou may also download and use the Excel Templates by clicking the buttons below.";

            if (isStartupMessage)
            {
                // The startup flag always shows the general instructions and hides Save, even if
                // every column is matched.
                btnViewFormattedEntries.Visible = false;
                lblReadyToSave.Text = "Not Ready To Save";
                rtxtReadyToSave.BackColor = panelReadyToSave.BackColor = lblReadyToSave.BackColor = frmELNEBEX.lightLightGray;
                rtxtReadyToSave.Text = generalNotReadyMessage;
            } else if (!string.IsNullOrWhiteSpace(missingInfoVerbiage))
            {
                btnViewFormattedEntries.Visible = false;
                lblReadyToSave.Text = "Not Ready To Save";
                rtxtReadyToSave.BackColor = panelReadyToSave.BackColor = lblReadyToSave.BackColor = System.Drawing.Color.Orange;
                rtxtReadyToSave.Text = "MISSING INFO\n\n" + missingInfoVerbiage;
            } else if (dgvHeaderMatchingVertical.Rows.Count > 2)
            {
                btnViewFormattedEntries.Visible = true;
                lblReadyToSave.Text = "Ready To Save";
                rtxtReadyToSave.BackColor = panelReadyToSave.BackColor = lblReadyToSave.BackColor = System.Drawing.Color.LightGreen;
                rtxtReadyToSave.Text = "The minimum data appears to have been entered and you may now Save this data";
            } else
            {
                btnViewFormattedEntries.Visible = false;
                lblReadyToSave.Text = "Not Ready To Save";
                rtxtReadyToSave.BackColor = panelReadyToSave.BackColor = lblReadyToSave.BackColor = frmELNEBEX.lightLightGray;
                rtxtReadyToSave.Text = generalNotReadyMessage;
            }
            rtxtReadyToSave.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Each time the grid takes focus, the panel returns to the general instructions and Save
        /// is hidden. The next cell edit re-evaluates it through CellEndEdit.
        /// </summary>
        private void dgvHeaderMatchingVertical_Enter(object sender, EventArgs e)
        {
            panelReadyToSave.Visible = true;
            isUploadReady(true);
        }

        /// <summary>
        /// Reacts to a header choice in the combo column. A real header turns the sheet column and
        /// the row LightGreen. The placeholder or a blank value resets the row and clears the
        /// highlight from sheet columns that no row still chooses. Readiness is recomputed after
        /// any edit of a real cell.
        /// </summary>
        private void dgvHeaderMatchingVertical_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var department = cmbSpreadsheetDepartment.Text;
            panelReadyToSave.Visible = true;
            // Column header cells, row headers and the new row are ignored. A cell left null exits
            // without re-checking readiness.
            if (!(e.RowIndex < 0 || e.ColumnIndex < 0 || dgvHeaderMatchingVertical.Rows[e.RowIndex].IsNewRow))
            {
                if ((dgvHeaderMatchingVertical[e.ColumnIndex, e.RowIndex].Value == null))
                {
                    return;
                }
                string colName = dgvHeaderMatchingVertical.Columns[e.ColumnIndex].Name;

                if (colName == "SpreadSheet_Headers")
                {
                    // Collects every header currently chosen in any row; the code below uses it to
                    // decide which sheet columns stay highlighted.
                    List<string> spreadSheetHeaders = new List<string>();
                    string spreadSheetHeaderClickedOn;
                    foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
                    {
                        if (!drow.IsNewRow)
                        {
                            string columnName = drow.Cells[colName].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(columnName) && columnName != matchVerbiage_Spreadsheet)
                            {
                                spreadSheetHeaders.Add(columnName);
                            }
                        }
                    }
                    spreadSheetHeaderClickedOn = dgvHeaderMatchingVertical[colName, e.RowIndex].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(spreadSheetHeaderClickedOn) && spreadSheetHeaderClickedOn != matchVerbiage_Spreadsheet)
                    {
                        // The chosen name comes from the sheet's own columns, so indexing
                        // dgvValuesHighlighted by it finds the column.
                        dgvValuesHighlighted.Columns[spreadSheetHeaderClickedOn].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                        dgvHeaderMatchingVertical.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        // The edited row itself holds the placeholder or a blank, so this loop
                        // always ends with that row reset to the default colour.
                        foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
                        {
                            if (!drow.IsNewRow)
                            {
                                if (drow.Cells["SpreadSheet_Headers"].Value != null)
                                {
                                    var columnName = drow.Cells["SpreadSheet_Headers"].Value.ToString();
                                    if (string.IsNullOrWhiteSpace(columnName) || columnName == matchVerbiage_Spreadsheet)
                                    {
                                        dgvHeaderMatchingVertical.Rows[e.RowIndex].DefaultCellStyle.BackColor = dgvHeaderMatchingVertical.DefaultCellStyle.BackColor;
                                    }
                                }
                            }
                        }
                        foreach (DataGridViewColumn dgvCol in dgvValuesHighlighted.Columns)
                        {
                            // The try/catch around each column keeps one failing column from
                            // stopping the rest.
                            try
                            {
                                if (!spreadSheetHeaders.Contains(dgvCol.Name))
                                {
                                    dgvValuesHighlighted.Columns[dgvCol.Name].DefaultCellStyle.BackColor = dgvValuesHighlighted.DefaultCellStyle.BackColor;
                                }
                            }
                            catch
                            {

                            }

                        }
                    }
                }
                isUploadReady();
            }
        }

        /// <summary>
        /// Runs whenever the formatted grid gets a new source. It hides the ready panel, then pumps
        /// UI messages with Application.DoEvents until the worker reports it is no longer busy.
        /// </summary>
        private void dgvFormattedValues_DataSourceChanged(object sender, EventArgs e)
        {
            panelReadyToSave.Visible = false;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, ee) =>
            {
            };
            bw.RunWorkerCompleted += (s, ee) =>
            {
            };
            bw.RunWorkerAsync();
            while (bw.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Converts the matched sheet rows into typed records and saves them. It returns early
        /// without a provider, when the formatted grid already shows this template with its labels,
        /// or when the matching grid is empty. Rows are rebuilt in a new table typed by the
        /// template. Records for the department go to isDataUpdated on a worker, and a successful
        /// save stores the column matches and writes reports. A non-empty notice at the end means
        /// the save ran, and the form then closes.
        /// </summary>
        private void btnViewFormattedEntries_Click(object sender, EventArgs e)
        {

            string uploadNotice = "";
            string dept = cmbSpreadsheetDepartment.Text;
            // A local copy of the static provider, so later changes to the static field do not
            // affect this run or the worker's lambdas.
            string cardProviderOrFactoringCompany = frmUploadSpreadsheet.cardProviderOrFactoringCompany;

            try
            {
                if (string.IsNullOrWhiteSpace(cardProviderOrFactoringCompany) || cardProviderOrFactoringCompany.ToLower().Contains("--select"))
                {
                    showAlert.msg_Info("Select or enter a Fuel card  provider name.", "FUEL CARD PROVIDER IS REQUIRED");
                    return;
                }
                //Compare that Spreadsheet Columns Match Template
                int columnMatchCountChecker = 0;
                // [0] throws when no template has this department name. The catch below swallows
                // it, and finally sees an empty notice.
                uploadSpreadsheetTemplates deptInfo = uploadTemplateOptions.Where(a => a.spreadSheetDept == dept).Select(a => a).ToList()[0];
                // Counts the template columns already in the formatted grid with their display
                // label as header. After a successful run the completion handler sets these
                // headers, so if every template column was matched, a second click returns at the
                // next check.
                foreach (string a in deptInfo.columns)
                {
                    if ((dgvFormattedValues.Columns.Contains(a)))
                    {
                        if ((dgvFormattedValues.Columns[a].HeaderText == deptInfo.columnsAKA[deptInfo.columns.IndexOf(a)]))
                        {
                            columnMatchCountChecker++;
                        }
                    }
                }
                if (columnMatchCountChecker == deptInfo.columns.Count || dgvHeaderMatchingVertical.Rows.Count < 1)
                {
                    return;
                }
                DataTable transposeDt = new DataTable();
                // typeOfDataToDisplayRight selects the columns that get numeric cleaning;
                // rightAlignOnDGV selects the columns right-aligned in the completion handler.
                List<Type> typeOfDataToDisplayRight = new List<Type>() { typeof(double), typeof(Int32), typeof(decimal) };

                List<Type> rightAlignOnDGV = new List<Type>() { typeof(double) };

                List<string> fieldNames = deptInfo.columns;
                List<Type> fieldNamesType = deptInfo.columnsDataType;
                List<string> fieldNamestype_format = deptInfo.columnsDataTypeFormat;
                List<string> fieldNamesDescription = deptInfo.columnsDataTypeStringDescription;

                uploadSpreadsheetTemplates.columnMatchTemplateAndSpreadsheet columnMatches = new uploadSpreadsheetTemplates.columnMatchTemplateAndSpreadsheet();
                columnMatches.MC_Number = frmELNEBEX._MC;
                columnMatches.templateName = dept;
                columnMatches.sourceProviderName = cardProviderOrFactoringCompany;
                List<uploadSpreadsheetTemplates.columnMatches> setMatches = new List<uploadSpreadsheetTemplates.columnMatches>();
                uploadSpreadsheetTemplates.columnMatches columnsInfo = new uploadSpreadsheetTemplates.columnMatches();

                // Maps each template column name to its chosen spreadsheet header. Add throws on a
                // repeated key, which the one-row-per-template-column layout avoids.
                Dictionary<string, string> dct = new Dictionary<string, string>();
                if (dct.Count < 3)
                {
                    foreach (DataGridViewRow drow in dgvHeaderMatchingVertical.Rows)
                    {
                        if (!drow.IsNewRow && drow.Cells["SpreadSheet_Headers"].Value != null)
                        {
                            var dgvRowValue = drow.Cells["Template_Headers_Name"].Value.ToString();
                            var dgvRowValue2 = drow.Cells["SpreadSheet_Headers"].Value.ToString();

                            columnsInfo = new uploadSpreadsheetTemplates.columnMatches();

                            // Only rows with a real header choice become columns of the new table,
                            // typed by the template's Type for that name.
                            if (!string.IsNullOrWhiteSpace(dgvRowValue2) && dgvRowValue2 != matchVerbiage_Spreadsheet)
                            {
                                dct.Add(dgvRowValue, dgvRowValue2);
                                transposeDt.Columns.Add(dgvRowValue, fieldNamesType[fieldNames.IndexOf(dgvRowValue)]);
                                columnsInfo.templateHeader = dgvRowValue;
                                columnsInfo.spreadsheetHeader = dgvRowValue2;
                                setMatches.Add(columnsInfo);
                            }

                        }
                    }
                }

                // Shows the saving notice and hides the ready panel while the conversion and save
                // run.
                label3.Visible = true;
                label3.BackColor = System.Drawing.Color.Orange;
                label3.ForeColor = System.Drawing.Color.Black;
                label3.Font = new System.Drawing.Font("Segoe UI", 14, System.Drawing.FontStyle.Bold);
                panelReadyToSave.Visible = false;
                // Reads from the raw sheet bound to dgvValuesHighlighted, in the sheet's row
                // order.
                foreach (DataRow srow in ((DataTable)dgvValuesHighlighted.DataSource).AsEnumerable())
                {
                    List<object> vals = new List<object>();
                    foreach (DataColumn dc in transposeDt.Columns)
                    {
                        try
                        {
                            var hold1 = "";
                            dct.TryGetValue(dc.ColumnName, out hold1);
                            var hold2 = srow[hold1].ToString();
                            var colDataType = fieldNamesType[fieldNames.IndexOf(dc.ColumnName)];
                            if ((typeOfDataToDisplayRight.Contains(colDataType)))
                            {
                                if ((string.IsNullOrWhiteSpace(hold2)))
                                {
                                    hold2 = "0";
                                }
                                else if (fieldNamesDescription[fieldNames.IndexOf(dc.ColumnName)] == "double")
                                {
                                    if (!double.TryParse(hold2, out var dblout))
                                    {
                                        hold2 = format.toDouble_string(hold2).ToString();
                                    }
                                } else if (fieldNamesDescription[fieldNames.IndexOf(dc.ColumnName)] == "money")
                                {
                                    hold2 = format.moneyFormat_to_db(hold2);
                                } else if (fieldNamesDescription[fieldNames.IndexOf(dc.ColumnName)] == "percent")
                                {
                                    hold2 = format.percentFormat_to_db(hold2);
                                }
                            }
                            vals.Add(hold2);
                        }
                        catch
                        {
                            // A failure in one cell stores DBNull for that cell only.
                            vals.Add(DBNull.Value);
                        }
                    }
                    // A row where every cell failed is dropped; a row with at least one value is
                    // kept.
                    if (vals.Any(v => !(v is DBNull)))
                    {
                        transposeDt.Rows.Add(vals.ToArray());
                    }
                }
                // Binding raises dgvFormattedValues_DataSourceChanged, which hides the ready panel
                // and pumps messages before this method continues.
                dgvFormattedValues.DataSource = transposeDt;
                // With no usable rows the method ends here with an empty notice, so the form stays
                // open.
                if ((dgvFormattedValues.Rows.Count < 1))
                {
                    return;
                }

                //Fuel Transactions
                List<uploadSpreadsheetTemplates.fuelTransactionTemplate> fuelTransactions = new List<uploadSpreadsheetTemplates.fuelTransactionTemplate>();
                uploadSpreadsheetTemplates.fuelTransactionTemplate fuelTransaction = new uploadSpreadsheetTemplates.fuelTransactionTemplate();
                List<string> bestColumns_forFuel = "Date,Time,Card_Number,Vendor_Name,Transaction_Description,Truck_Diesel_Galons,Truck_Diesel_Dollars".Split(',').ToList();
                List<string> cardsToIgnore = new List<string>();

                //Broker Payments
                List<uploadSpreadsheetTemplates.brokerPmtTemplate> brokerPayAlerts = new List<uploadSpreadsheetTemplates.brokerPmtTemplate>();
                uploadSpreadsheetTemplates.brokerPmtTemplate brokerPayAlert = new uploadSpreadsheetTemplates.brokerPmtTemplate();
                List<string> brokerTemplateColumns = "Date,BrokerName,pmtRefNumber,pmtAmount,LoadNumber,InvoiceNumber".Split(',').ToList();
                List<string> colIgnoreB = new List<string>(); ;

                //Factor Payments
                List<uploadSpreadsheetTemplates.factoringPmtTemplate> factorPmts = new List<uploadSpreadsheetTemplates.factoringPmtTemplate>();
                uploadSpreadsheetTemplates.factoringPmtTemplate factorPmt = new uploadSpreadsheetTemplates.factoringPmtTemplate();
                List<string> factorTemplateColumns = "Date,LoadNumber,InvoiceNumber,BrokerName,pmtRefNumber,FactoringAmount,FactoringFeeAmount,ReserveAmount,FactoringNetAmount".Split(',').ToList();
                List<string> colIgnoreF = new List<string>(); ;

                // Each row becomes one record for the selected department, with fields copied by
                // template column name. Columns the user did not match leave their fields unset.
                foreach (DataRow dr in transposeDt.AsEnumerable())
                {
                    if (dept == "Fuel Transactions")
                    {
                        fuelTransaction = new uploadSpreadsheetTemplates.fuelTransactionTemplate();

                        foreach (DataColumn dc in transposeDt.Columns)
                        {
                            if (dc.ColumnName == "Date")
                            {
                                fuelTransaction.Date = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Time")
                            {
                                fuelTransaction.Time = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Authorization_Number")
                            {
                                fuelTransaction.Authorization_Number = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Card_Number")
                            {
                                fuelTransaction.Card_Number = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Driver_Number")
                            {
                                fuelTransaction.Driver_Number = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Vendor_Name")
                            {
                                fuelTransaction.Vendor_Name = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Vendor_City")
                            {
                                fuelTransaction.Vendor_City = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Vendor_State")
                            {
                                fuelTransaction.Vendor_State = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Vendor_City_State")
                            {
                                fuelTransaction.Vendor_City_State = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Transaction_Description")
                            {
                                fuelTransaction.Transaction_Description = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Truck_Diesel_Galons")
                            {
                                fuelTransaction.Truck_Diesel_Galons = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Truck_Diesel_Dollars")
                            {
                                fuelTransaction.Truck_Diesel_Dollars = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Trailer_Diesel_Galons")
                            {
                                fuelTransaction.Trailer_Diesel_Galons = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Trailer_Diesel_Dollars")
                            {
                                fuelTransaction.Trailer_Diesel_Dollars = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "DEF_Galons")
                            {
                                fuelTransaction.DEF_Galons = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "DEF_Dollars")
                            {
                                fuelTransaction.DEF_Dollars = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Oil_Quantity")
                            {
                                fuelTransaction.Oil_Quantity = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Oil_Dollars")
                            {
                                fuelTransaction.Oil_Dollars = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Cash_Advance")
                            {
                                fuelTransaction.Cash_Advance = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Other_Expense")
                            {
                                fuelTransaction.Other_Expense = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Transaction_Fee")
                            {
                                fuelTransaction.Transaction_Fee = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "Total")
                            {
                                fuelTransaction.Total = dr[dc.ColumnName].ToString();
                            }
                        }

                        // Uploads under the provider SOFTWARE TEMPLATE, in any letter case, get
                        // FUEL as the transaction description on every row.
                        if (cardProviderOrFactoringCompany.ToUpper() == "SOFTWARE TEMPLATE")
                        {
                            fuelTransaction.Transaction_Description = "FUEL";
                        }

                        fuelTransactions.Add(fuelTransaction);
                    }
                    //Upload Broker Payments---------------
                    else if (dept == "Broker Receipts")
                    {
                        brokerPayAlert = new uploadSpreadsheetTemplates.brokerPmtTemplate();

                        foreach (DataColumn dc in transposeDt.Columns)
                        {
                            if (dc.ColumnName == "Date")
                            {
                                brokerPayAlert.Date = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "InvoiceDays")
                            {
                                brokerPayAlert.InvoiceDays = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "BrokerName")
                            {
                                brokerPayAlert.BrokerName = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "pmtRefNumber")
                            {
                                brokerPayAlert.pmtRefNumber = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "pmtAmount")
                            {
                                brokerPayAlert.pmtAmount = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "LoadNumber")
                            {
                                brokerPayAlert.LoadNumber = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "InvoiceNumber")
                            {
                                brokerPayAlert.InvoiceNumber = dr[dc.ColumnName].ToString();
                            }
                        }

                        // Broker rows whose payment amount converts to zero are not sent. If
                        // double.Parse rejects the value moneyFormat_to_db returns, it throws into
                        // the outer catch.
                        if ((double.Parse(format.moneyFormat_to_db(brokerPayAlert.pmtAmount)) != 0))
                        {
                            brokerPayAlerts.Add(brokerPayAlert);
                        }
                    } 
                    //Upload Factoring Payments---------------
                    else if (dept == "Factoring Receipts")
                    {
                        factorPmt = new uploadSpreadsheetTemplates.factoringPmtTemplate();

                        foreach (DataColumn dc in transposeDt.Columns)
                        {
                            if (dc.ColumnName == "Date")
                            {
                                factorPmt.Date = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "pmtRefNumber")
                            {
                                factorPmt.pmtRefNumber = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "LoadNumber")
                            {
                                factorPmt.LoadNumber = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "InvoiceNumber")
                            {
                                factorPmt.InvoiceNumber = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "BrokerName")
                            {
                                factorPmt.BrokerName = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "FactoringCompanyName")
                            {
                                factorPmt.FactoringCompanyName = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "FactoringRate")
                            {
                                factorPmt.FactoringRate = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "FactoringAmount")
                            {
                                factorPmt.FactoringAmount = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "FactoringFeeAmount")
                            {
                                factorPmt.FactoringFeeAmount = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "ReserveRate")
                            {
                                factorPmt.ReserveRate = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "ReserveAmount")
                            {
                                factorPmt.ReserveAmount = dr[dc.ColumnName].ToString();
                            }
                            else if (dc.ColumnName == "FactoringNetAmount")
                            {
                                factorPmt.FactoringNetAmount = dr[dc.ColumnName].ToString();
                            }
                            
                        }

                        // Factoring rows are kept only when the net amount is non-zero, using the
                        // same conversion.
                        if ((double.Parse(format.moneyFormat_to_db(factorPmt.FactoringNetAmount)) != 0))
                        {
                            factorPmts.Add(factorPmt);
                        }
                    }
                }

                // setMatches records the mapping just used, so it can be stored for the next
                // upload from this provider.
                columnMatches.matchedColumns = setMatches;
                List<string> cols = transposeDt.Columns.Cast<DataColumn>().Select(dcc => dcc.ColumnName).ToList();
                if ((!transposeDt.Columns.Contains("Vendor_City") || !transposeDt.Columns.Contains("Vendor_State")) && transposeDt.Columns.Contains("Vendor_City_State"))
                {

                }

                uploadSpreadsheetTemplates.spreadSheetData importedData = new uploadSpreadsheetTemplates.spreadSheetData();
                // columnMatchesToDB_String is the serialised form of setMatches. It is the same
                // kind of string btnUploadSpreadsheet_Click parses back through
                // matchedColumnsFromDB_String.
                importedData.columnMatchesForDB = columnMatches.matchedColumnsToDB_String;
                importedData.cardProviderOrFactoringCompany = cardProviderOrFactoringCompany;
                // Only one list is attached, chosen in the order fuel, broker, factoring. With
                // none, importedData carries just the provider and the column matches.
                if (fuelTransactions.Count > 0)
                {
                    importedData.fuelTransactions = fuelTransactions;
                } else if (brokerPayAlerts.Count > 0)
                {
                    importedData.brokerPayments = brokerPayAlerts;
                } else if (factorPmts.Count > 0)
                {
                    importedData.factorPayments = factorPmts;
                }

                uploadSpreadsheetTemplates.uploadResults isUpdated = new uploadSpreadsheetTemplates.uploadResults();
                BackgroundWorker bw = new BackgroundWorker();
                // Runs isDataUpdated off the UI thread. Column matches are stored only when it
                // reports success and a justProcessed other than an empty string, so a run
                // reporting nothing newly processed saves no mapping.
                bw.DoWork += (s, ee) =>
                {

                    isUpdated = uploadSpreadsheetTemplates.isDataUpdated(importedData);
                    if (isUpdated.success_ && isUpdated.justProcessed != "")
                    {
                        if (processThisUpload.deptName.ToLower().Contains("fuel"))
                        {
                            //Don't insert duplicate column matches

                            string columnMatchesForDB = importedData.columnMatchesForDB;
                            // The key joins the MC, the provider and the serialised mapping with
                            // underscores. Example: MC M, provider P and mapping S give M_P_S.
                            // Before inserting, the key is compared, as is and in upper case, with
                            // the rows loaded at upload.
                            string keyName = frmELNEBEX._MC + "_" + importedData.cardProviderOrFactoringCompany + "_" + importedData.columnMatchesForDB;
                            if (dtColumnMatchesFromDB.Select("settings_Key = '" + sqlValue(keyName) + "' OR settings_Key = '" + sqlValue(keyName.ToUpper()) + "'").Count() < 1)
                            {
                                // The row gets a null CardSettingID, the current time as
                                // yyyy-MM-dd HH:mm:ss, the current user, the provider, the mapping
                                // and the MC.
                                updateData.insertUpdateSQL("CardSettingID,settings_Key,dateSubmitted,submittedBy,Card_By,CardSettings,MC_Number", "tblCardSettings", "CardSettingID", new List<object>() { null, keyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), time.getUserName(), importedData.cardProviderOrFactoringCompany, columnMatchesForDB, frmELNEBEX._MC });
                            }
                        }
                        else
                        {
                            // A configured factoring company gets a mapping stored only when its
                            // report column in the configuredFactor snapshot is blank, so an
                            // existing mapping is kept.
                            if (configuredFactor.Select("FName = '" + sqlValue(processThisUpload.deptValue) + "'").Count() > 0)
                            {
                                if (processThisUpload.deptName.ToLower().Contains("factoring"))
                                {
                                    if (string.IsNullOrWhiteSpace(configuredFactor.Select("FName = '" + sqlValue(processThisUpload.deptValue) + "'")[0]["PurchasePaymentReport"].ToString()))
                                    {
                                        updateData.updateQRY("UPDATE tblConfiguredFactoringCo SET PurchasePaymentReport = '" + sqlValue(importedData.columnMatchesForDB) + "' WHERE FName = '" + sqlValue(cardProviderOrFactoringCompany) + "'");
                                    }
                                }
                                else if (processThisUpload.deptName.ToLower().Contains("broker"))
                                {
                                    if (string.IsNullOrWhiteSpace(configuredFactor.Select("FName = '" + sqlValue(processThisUpload.deptValue) + "'")[0]["BrokerPaymentReport"].ToString()))
                                    {
                                        updateData.updateQRY("UPDATE tblConfiguredFactoringCo SET BrokerPaymentReport = '" + sqlValue(importedData.columnMatchesForDB) + "' WHERE FName = '" + sqlValue(cardProviderOrFactoringCompany) + "'");
                                    }
                                }
                            }
                        }
                    }
                };


                // Runs on the UI thread after the worker finishes. An error message or a failure
                // shows a message box and leaves uploadNotice empty. Success builds a notice with
                // three sections: newly processed, previously processed and not found. Each
                // non-empty section is written to its own text file under the MC's folder and
                // opened. The handler then labels, sizes, formats and aligns the formatted grid
                // from the template.
                bw.RunWorkerCompleted += (s, ee) =>
                {
                    // Report files live under doc_Destination in a folder named after the MC, and
                    // every upload overwrites them.
                    string justProcessedReport = frmELNEBEX.doc_Destination + "\\" + frmELNEBEX._MC + "\\justProcessed.txt";
                    string previouslyProcessed = frmELNEBEX.doc_Destination + "\\" + frmELNEBEX._MC + "\\previouslyProcessed.txt";
                    string errorReport = frmELNEBEX.doc_Destination + "\\" + frmELNEBEX._MC + "\\not_found.txt";

                    if (!string.IsNullOrWhiteSpace(isUpdated.errorMessage))
                    {
                        MessageBox.Show(isUpdated.errorMessage, "Error Uploading");
                    }
                    else if (!isUpdated.success_)
                    {
                        MessageBox.Show(isUpdated.errorMessage, "Error Uploading");
                    }
                    else if (isUpdated.success_)
                    {
                        //Set up notice
                        uploadNotice = uploadNotice + "*** NEW TRANSACTIONS PROCESSED *** \n\n";
                        if (!string.IsNullOrWhiteSpace(isUpdated.justProcessed))
                        {
                            // Write and open failures are ignored, so one failed report does not
                            // stop the others or the notice.
                            try
                            {
                                System.IO.File.WriteAllText(justProcessedReport, isUpdated.justProcessed);
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (System.IO.File.Exists(justProcessedReport))
                                {
                                    Helper.openWithShell(justProcessedReport);
                                }
                            }
                            catch
                            {
                            }

                            uploadNotice = uploadNotice + isUpdated.justProcessed + "\n\n";
                        }
                        else
                        {
                            uploadNotice = uploadNotice + "None processed!!!" + "\n\n";
                        }

                        //Set up notice
                        uploadNotice = uploadNotice + "*** TRANSACTIONS PREVIOUSLY PROCESSED *** \n\n";
                        if (!string.IsNullOrWhiteSpace(isUpdated.previouslyProcessed))
                        {
                            try
                            {
                                System.IO.File.WriteAllText(previouslyProcessed, isUpdated.previouslyProcessed);
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (System.IO.File.Exists(previouslyProcessed))
                                {
                                    Helper.openWithShell(previouslyProcessed);
                                }
                            }
                            catch
                            {
                            }
                            uploadNotice = uploadNotice + isUpdated.previouslyProcessed + "\n\n";
                        }
                        else
                        {
                            uploadNotice = uploadNotice + "None processed!!!" + "\n\n";
                        }

                        //Set up notice
                        uploadNotice = uploadNotice + "*** TRANSACTIONS NOT FOUND *** \n\n";
                        if (!string.IsNullOrWhiteSpace(isUpdated.notFoundLoads))
                        {
                            try
                            {
                                System.IO.File.WriteAllText(errorReport, isUpdated.notFoundLoads);
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (System.IO.File.Exists(errorReport))
                                {
                                    Helper.openWithShell(errorReport);
                                }
                            }
                            catch
                            {
                            }
                            uploadNotice = uploadNotice + isUpdated.notFoundLoads + "\n\n";
                        }
                        else
                        {
                            uploadNotice = uploadNotice + "None processed!!!" + "\n\n";
                        }
                    }

                    // Formatting is applied here, after the save, so the headers switch to
                    // template labels only once the data has been processed.
                    DataGridView d = dgvFormattedValues;
                    d.AllowUserToAddRows = false;
                    d.EnableHeadersVisualStyles = false;
                    d.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    d.GridColor = frmELNEBEX.lightNavy2;
                    d.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Regular);
                    d.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
                    d.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                    d.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                    foreach (DataGridViewColumn dgc in d.Columns)
                    {
                        // Every grid column carries a template column name, so IndexOf finds its
                        // fill weight, format, label and Type. Only double columns are
                        // right-aligned.
                        dgc.FillWeight = (float)deptInfo.columnsFillWeightWidths[fieldNames.IndexOf(dgc.Name)];
                        dgc.DefaultCellStyle.Format = deptInfo.columnsDataTypeFormat[fieldNames.IndexOf(dgc.Name)];
                        dgc.HeaderText = deptInfo.columnsAKA[fieldNames.IndexOf(dgc.Name)];
                        if ((rightAlignOnDGV.Contains(deptInfo.columnsDataType[fieldNames.IndexOf(dgc.Name)])))
                        {
                            dgc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                    label3.Visible = false;
                };

                // The loop keeps the UI pumping until the worker is done. The completion handler
                // runs inside one of these DoEvents calls, so uploadNotice is filled by the time
                // finally runs.
                bw.RunWorkerAsync();
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // A notice exists only after a successful save. It is written to
                // upload_notice_file.txt and opened, the history grid is refreshed and the form
                // closes. Errors and early returns leave the form open for another try.
                if (!string.IsNullOrWhiteSpace(uploadNotice))
                {
                    string populatePath = frmELNEBEX.doc_Destination + "\\upload_notice_file.txt";
                    try
                    {
                        System.IO.File.WriteAllText(populatePath, uploadNotice);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (System.IO.File.Exists(populatePath))
                        {
                            Helper.openWithShell(populatePath);
                        }
                    }
                    catch
                    {
                    }
                    label3.Visible = false;
                    btnUploadSpreadsheet.Enabled = true;
                    getUploadDateData();

                    this.Close();
                }

                uploadNotice = "";
            }
        }

        /// <summary>
        /// While the new-provider box is shown, its trimmed text is kept in the static provider so
        /// the save handler sees it.
        /// </summary>
        private void txtNewProverName_TextChanged(object sender, EventArgs e)
        {
            if (txtNewProverName.Visible)
            {
                cardProviderOrFactoringCompany = txtNewProverName.Text.Trim();
            }
        }

        /// <summary>
        /// Picking New Card Provider clears the provider and opens the name box. Any other choice
        /// becomes the provider, and the box is closed and emptied.
        /// </summary>
        private void cmbSpreadsheetProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            cardProviderOrFactoringCompany = cmbSpreadsheetProvider.Text;
            if (cmbSpreadsheetProvider.Text == "New Card Provider")
            {
                cardProviderOrFactoringCompany = "";
                txtNewProverName.BackColor = frmELNEBEX.inputs_BackColor;
                txtNewProverName.Visible = lblNewProverName.Visible = true; 
            } else
            {
                txtNewProverName.Visible = lblNewProverName.Visible = false;
                txtNewProverName.Text = "";
            }
        }

        /// <summary>
        /// Shows or hides the upload history group.
        /// </summary>
        private void btnDisplayTransactionDeleter_Click(object sender, EventArgs e)
        {
            if (groupBoxDeleteFuelTransactions.Visible)
            {
                groupBoxDeleteFuelTransactions.Visible = false;
            } else
            {
                groupBoxDeleteFuelTransactions.Visible = true;
            }
        }

        /// <summary>
        /// Opens the card assignment form without blocking this one.
        /// </summary>
        private void btnAssignFuelCards_Click(object sender, EventArgs e)
        {
            frmAssignFuelCards assignCards = new frmAssignFuelCards();
            assignCards.Show();
        }

        /// <summary>
        /// Builds the factoring funding template on a worker while DoEvents keeps this form
        /// responsive. The handler returns only when the worker is done.
        /// </summary>
        private void btnFactoringFundingTemplate_Click(object sender, EventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, ee) =>
            {
                templates.getFactoringFundingTemplate(null, "Factoring Template");
            };
            bw.RunWorkerCompleted += (s, ee) =>
            {
                
            };
            bw.RunWorkerAsync();
            while (bw.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Same pattern as the factoring template button, for the broker funding template.
        /// </summary>
        private void btnBrokerFundingTemplate_Click(object sender, EventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, ee) =>
            {
                templates.getBrokerFundingTemplate(null, "Broker Template");
            };
            bw.RunWorkerCompleted += (s, ee) =>
            {

            };
            bw.RunWorkerAsync();
            while (bw.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Turns the chosen quarter into the first day of that quarter's last month and asks for a
        /// fuel template for it. Example: Q3 YYYY splits into Q3 and YYYY; 3 times 3 is 9, which
        /// the 0# format writes as 09, giving YYYY-09-01. Q1 gives YYYY-03-01. Text not in the
        /// list, or without a space, does nothing, and any exception is ignored.
        /// </summary>
        private void btnBlankFuelDataTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string timeIntervalStr = cmbFuelDataTemplateQuarter.Text;
                if(!string.IsNullOrWhiteSpace(timeIntervalStr))
                {
                    if (cmbFuelDataTemplateQuarter.Items.Contains(cmbFuelDataTemplateQuarter.Text))
                    {
                        string[] time_strArry = timeIntervalStr.Split(' ');
                        if (time_strArry.Length > 1)
                        {
                            string dateToDetermineQuarter = time_strArry[1] + "-" + (int.Parse(time_strArry[0].Replace("Q","")) * 3).ToString("0#") + "-01";
                            BackgroundWorker bw = new BackgroundWorker();
                            bw.DoWork += (s, ee) =>
                            {
                                templates.getFuelTemplate(dateToDetermineQuarter, "Fuel");
                            };
                            bw.RunWorkerCompleted += (s, ee) =>
                            {

                            };
                            bw.RunWorkerAsync();
                            while (bw.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        } 
                    }
                }
            } catch
            {

            }
            
        }

        /// <summary>
        /// Deletes the fuel transactions of the selected upload timestamp for this MC once the user
        /// confirms with DELETE. Rows whose expKey appears as dOther9 on a tblExpenseForm row with
        /// SettleDocNameString set are left alone. Expense form rows are deleted first, because
        /// that delete finds them through a subquery on the main rows. The main rows go only if the
        /// first delete returns text starting with Update, and the history grid is then reloaded.
        /// </summary>
        private void btnFuelUploadDelete_Click(object sender, EventArgs e)
        {
            // Keeps the original colour, so finally can restore it after the orange busy colour.
            var button_BackColor = btnFuelUploadDelete.BackColor;
            try
            {
                btnFuelUploadDelete.BackColor = System.Drawing.Color.Orange;
                if (dgvFuelUploads.SelectedCells.Count > 0)
                {
                    // The selected row's upload time is parsed and rewritten as yyyy-MM-dd
                    // HH:mm:ss before it is compared with submittedDateTime.
                    var dtSub = DateTime.Parse(dgvFuelUploads.SelectedCells[0].OwningRow.Cells["Date_Uploaded"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    var confirmAnswer = showAlert.confirmActionWithResponseData("DELETE", "DELETING FUEL TRANSACTIONS PREVIOUSLY UPLOADED", "Deleting selected transactions uploaded on " + dtSub + "...(Not Settled)", "Type 'DELETE' here, to proceed").answer_;
                    // Any answer other than Yes cancels.
                    if (confirmAnswer != "Yes")
                    {
                        return;
                    }

                    List<string> expId = getData.get_dt("SELECT ExpenseMainID,expKey FROM tblExpensesMain WHERE submittedDateTime = '" + dtSub + "' AND MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND NOT(expKey) IN(SELECT dOther9 FROM tblExpenseForm WHERE (NOT(SettleDocNameString) IS NULL OR LENGTH(SettleDocNameString) > 8) AND MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' AND NOT(dOther9) IS NULL)").AsEnumerable().Select(dr => dr["ExpenseMainID"].ToString()).ToList();
                    // Builds the body of the IN list. Example: IDs 12 and 15 become 12','15, which
                    // the surrounding quotes turn into IN('12','15').
                    var idString = string.Join("','", expId.ToArray());

                    string otherExpKeySubQuery = "SELECT expKey FROM tblExpensesMain WHERE ExpenseMainID IN('" + idString + "') AND MC_Number = '" + sqlValue(frmELNEBEX._MC) + "'";

                    string deleteFromtblExpens = "DELETE FROM tblExpenseForm WHERE dOther9 IN(" + otherExpKeySubQuery + ") AND MC_Number = '" + sqlValue(frmELNEBEX._MC) + "'";
                    string deleteFromtblMain = "DELETE FROM tblExpensesMain WHERE ExpenseMainID IN('" + idString + "') AND MC_Number = '" + sqlValue(frmELNEBEX._MC) + "'";
                    // Nothing is deleted when no unsettled row of that upload was found.
                    if (expId.Count > 0)
                    {
                        string upd = "";
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += (s, ee) =>
                        {
                            upd = updateData.updateQRY(deleteFromtblExpens);
                        };
                        bw.RunWorkerCompleted += (s, ee) =>
                        {
                            // The first delete's result must be at least six characters long and
                            // start with Update before the main rows are removed.
                            if (upd.Length > 5 && upd.Substring(0, 6) == "Update")
                            {
                                updateData.updateQRY(deleteFromtblMain);
                                var a = getData.get_dt("SELECT submittedDateTime AS Date_Uploaded,Card_By FROM tblExpensesMain WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' GROUP BY submittedDateTime ORDER BY submittedDateTime DESC ");
                                dgvFuelUploads.DataSource = a;
                            }
                            
                        };
                        bw.RunWorkerAsync();
                        while (bw.IsBusy)
                        {
                            Application.DoEvents();
                        }
                        
                    }

                }
            }
            catch
            {

            }
            finally
            {
                btnFuelUploadDelete.BackColor = button_BackColor;
            }
        }

        /// <summary>
        /// Shows the rows of the clicked upload in the formatted grid, with their total. The newest
        /// 3000 expenses of this MC by Date are loaded, filtered to the clicked submittedDateTime
        /// and sorted by date and time. Columns are labelled from the Uploaded Fuel Card
        /// Transactions template, and columns not in that template are hidden. A header click or a
        /// bad value throws into the catch.
        /// </summary>
        private void dgvFuelUploads_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            panelReadyToSave.Visible = false;
            try
            {
                uploadSpreadsheetTemplates deptInfo = new uploadSpreadsheetTemplates();
                List<uploadSpreadsheetTemplates> usedUploadOptions = uploadTemplateOptions.Where(a => a.spreadSheetDept == "Uploaded Fuel Card Transactions").Select(a => a).ToList();
                if (usedUploadOptions.Count > 0)
                {
                    deptInfo = usedUploadOptions[0];
                }

                var displayCols = "Date,Time,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,OtherExp1,OtherExp3".Split(',').ToList();
                var displayColsBeforeAmountAdded = "Date,Time,Card_Number,Driver_Number,Vendor_Name,Vendor_City,Vendor_State,Truck_Diesel_Galons,OtherExp1,Amount".Split(',').ToList();
                List<Type> typeOfDataToDisplayRight = new List<Type>();
                typeOfDataToDisplayRight.Add(typeof(double));
                typeOfDataToDisplayRight.Add(typeof(Int32));
                typeOfDataToDisplayRight.Add(typeof(decimal));
                List<Type> typeOfDataToDisplayLeft = new List<Type>() { typeof(double) };

                // The filter below searches only these rows: at most 3000, ordered by Date newest
                // first.
                DataTable dtdgvFuelRawData = getData.get_dt("SELECT * FROM tblExpensesMain WHERE MC_Number = '" + sqlValue(frmELNEBEX._MC) + "' ORDER BY Date DESC LIMIT 3000");
                dgvFuelRawData.DataSource = dtdgvFuelRawData;

                //Getting Rows To Display
                var dtSub = DateTime.Parse(dgvFuelUploads[0, e.RowIndex].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                string filterexpular = "submittedDateTime = '" + dtSub + "'";
                DataView dv = new DataView((DataTable)dgvFuelRawData.DataSource, filterexpular, "Date ASC, Time ASC", DataViewRowState.CurrentRows);
                DataTable dtdgvFormattedValues = dv.ToTable();
                // Amount is an expression column copying OtherExp3 as a double. It gives the
                // template's Amount column a column to bind to.
                dtdgvFormattedValues.Columns.Add("Amount", typeof(double), "OtherExp3");

                dgvFormattedValues.DataSource = dtdgvFormattedValues;

                // The total sums OtherExp3 over the shown rows. A blank or non-numeric value makes
                // double.Parse throw into the catch before the columns are formatted.
                lblSumUploadedTransactions.Text = "Uploaded Amount " + dtdgvFormattedValues.AsEnumerable().Sum(a => double.Parse(a["OtherExp3"].ToString())).ToString("$ #,##0.00");

                List<string> fieldNames = deptInfo.columns;

                DataGridView d = dgvFormattedValues;
                d.AlternatingRowsDefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
                d.AllowUserToAddRows = false;
                d.EnableHeadersVisualStyles = false;
                d.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                d.BackgroundColor = frmELNEBEX.inputs_BackColor;
                d.DefaultCellStyle.ForeColor = frmELNEBEX.lightNavy2;
                d.DefaultCellStyle.BackColor = frmELNEBEX.inputs_BackColor;
                d.GridColor = frmELNEBEX.lightNavy2;
                d.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10, System.Drawing.FontStyle.Regular);
                d.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular);
                d.ColumnHeadersDefaultCellStyle.BackColor = frmELNEBEX.lightNavy2;
                d.ColumnHeadersDefaultCellStyle.ForeColor = frmELNEBEX.lightLightGrayText;
                foreach (DataGridViewColumn dgc in d.Columns)
                {
                    // Only template columns stay visible, each taking its fill weight, format and
                    // label from the template by index.
                    if (!fieldNames.Contains(dgc.Name))
                    {
                        dgc.Visible = false;
                    }
                    else
                    {
                        dgc.Visible = true;
                        dgc.FillWeight = (float)deptInfo.columnsFillWeightWidths[fieldNames.IndexOf(dgc.Name)];
                        dgc.DefaultCellStyle.Format = deptInfo.columnsDataTypeFormat[fieldNames.IndexOf(dgc.Name)];
                        dgc.HeaderText = deptInfo.columnsAKA[fieldNames.IndexOf(dgc.Name)];
                        // Columns whose template Type is double are right-aligned.
                        if ((typeOfDataToDisplayLeft.Contains(deptInfo.columnsDataType[fieldNames.IndexOf(dgc.Name)])))
                        {
                            dgc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
