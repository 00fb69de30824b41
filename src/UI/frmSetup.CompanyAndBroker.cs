/*
 * Fills, clears and saves the setup form's company panel, and fills, clears and searches its
 * broker panel. doCompany builds the shared company object from a database row or from the text
 * boxes, then writes it back into the boxes so malformed values are blanked. The save button calls
 * doCompany, checks the result, and runs the UPDATE and the email inserts on a BackgroundWorker.
 * doBroker builds the shared broker object from an FMCSA snapshot, a database row or the boxes,
 * writes it back, and sets the two option checkboxes from tblBrokersOptions. Typing a broker name
 * filters the full broker grid into the search-results grid, and leaving the name box loads the
 * first result through doBroker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.Reports;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public partial class frmSetup : Form
    {
        #region COMPANY

        /// <summary>
        /// Reads each field from from_DB_Or_GUI when a row is given, otherwise from the panel's
        /// controls, then writes the values back into the controls. Because of this round trip
        /// through the Company object, the filters below blank malformed states and phones in the
        /// UI. When addEmails is given, it is bound to the extra-emails grid.
        /// </summary>
        private void doCompany(DataRow from_DB_Or_GUI = null, DataTable addEmails = null)
        {
            // Replaces the shared company object on every call, so btnCompanySaveData_Click reads
            // the values from the call just before it. A blank DB-ID label becomes a null ID
            // rather than "".
            company = new BusinessLogic.Setups.Company
            {
                ID_DatabaseAssigned = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CompanyID"].ToString() :
                (lblCompanyDB_ID.Text == "") ? null : lblCompanyDB_ID.Text,
                CoName = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoName"].ToString() : txtCompanyName.Text,
                CoDBA_Name = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoDBA_Name"].ToString() : txtCompanyDBA_Name.Text,
                CoCity = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoCity"].ToString() : txtCompanyCity1.Text,
                CoState = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoState"].ToString() : txtCompanyState1.Text,
                CoZip = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoZip"].ToString() : txtCompanyZip1.Text,
                CoAddress = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoAddress"].ToString() : txtCompanyAddress1.Text,
                CoCity2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoCity2"].ToString() : txtCompanyCity2.Text,
                CoState2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoState2"].ToString() : txtCompanyState2.Text,
                CoZip2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoZip2"].ToString() : txtCompanyZip2.Text,
                CoAddress2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoAddress2"].ToString() : txtCompanyAddress2.Text,
                CoEmail = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoEmail"].ToString() : txtCompanyEmail1.Text,
                CoEmail2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoEmail2"].ToString() : txtCompanyEmail2.Text,
                CoEmail_POD = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoEmail_POD"].ToString() : txtCompanyEmail2.Text,
                CoPhone = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoTelephone"].ToString() : txtCompanyPhone1.Text,
                CoPhone2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoTelephone2"].ToString() : txtCompanyPhone2.Text,
                CoEIN = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoEIN"].ToString() : mtxtCompanyEIN.Text,
                CoDOTNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoDOT"].ToString() : txtCompanyDOT.Text,
                CoIRPNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoIRP"].ToString() : txtCompanyIRP.Text,
                CoIFTANumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["IFTA_Number"].ToString() : txtCompanyIFTA.Text,
                CoIFTA_Durisdiction = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoIFTA_Jurisdiction"].ToString() : txtCompanyIFTA_Jurisdiction.Text,
                CoStateNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoStateEIN"].ToString() : txtCompanyStateEIN.Text,
                CoKentuckyNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoKentuckyNumber"].ToString() : txtCompanyKentuckyNumber.Text,
                CoNewMexicoNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoNewMexicoNumber"].ToString() : txtCompanyNewMexicoNumber.Text,
                CoNewYorkNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoNewYorkNumber"].ToString() : txtCompanyNewYorkNumber.Text,
                CoOregonNumber = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoOregonNumber"].ToString() : txtCompanyOregonNumber.Text,
                CoWebsite = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoWebsite"].ToString() : txtCompanyWebsite.Text,
                MC_Number = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["MC_Number"].ToString() : txtCompanyMC.Text,
                Contact_Person_Name = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoContactName"].ToString() : txtCompanyContactName.Text,
                Contact_Person_Title = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoContactTitle"].ToString() : txtCompanyContactTitle.Text,
                Contact_Person_Phone = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoContactPhone"].ToString() : txtCompanyContactPhone.Text,
                Contact_Person_Email = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["CoContactEmail"].ToString() : txtCompanyContactEmail.Text,
            };

            // The start date is taken only from a database row; on the GUI path mtxtCompanyStart
            // keeps whatever the user typed.
            if (from_DB_Or_GUI != null)
            {
                // If TryParse fails, startDate is DateTime.MinValue, and the next test sends it to
                // the blank branch.
                DateTime.TryParse(toDBFormatt(from_DB_Or_GUI["submittedDateTime"].ToString()), out DateTime startDate);
                // Dates on or before 1900-01-01 count as no date: a stored 01/01/1900 or an
                // unparsable value shows an empty box, while 2015-03-07 shows "03/07/2015".
                if (startDate > new DateTime(1900, 01, 01))
                {
                    mtxtCompanyStart.Text = startDate.ToString("MM/dd/yyyy");
                }
                else
                {
                    mtxtCompanyStart.Text = "";
                }
            }

            // From here the object's values flow back into the controls, so after a GUI call the
            // boxes hold the text they supplied, apart from the filters below.
            lblCompanyDB_ID.Text = company.ID_DatabaseAssigned;
            txtCompanyName.Text = company.CoName;
            txtCompanyDBA_Name.Text = company.CoDBA_Name;
            txtCompanyCity1.Text = company.CoCity;
            // The state box keeps a value only if its trimmed length is 2: " TX" passes and is
            // written with its space, while "Texas" or "" becomes empty.
            txtCompanyState1.Text = (company.CoState.Trim().Length != 2) ? "" : company.CoState;
            txtCompanyZip1.Text = company.CoZip;
            txtCompanyAddress1.Text = company.CoAddress;
            txtCompanyCity2.Text = company.CoCity2;
            txtCompanyState2.Text = (company.CoState2.Trim().Length != 2) ? "" : company.CoState2;
            txtCompanyZip2.Text = company.CoZip2;
            txtCompanyAddress2.Text = company.CoAddress2;
            txtCompanyEmail1.Text = company.CoEmail;
            txtCompanyEmail2.Text = company.CoEmail_POD;
            // Phones are shown in their formatted form; any formatted text containing "valid", in
            // any case, is shown as an empty box instead.
            txtCompanyPhone1.Text = (company.CoPhoneFormatted.ToLower().Contains("valid")) ? "" : company.CoPhoneFormatted;
            txtCompanyPhone2.Text = (company.CoPhone2Formatted.ToLower().Contains("valid")) ? "" : company.CoPhone2Formatted;
            mtxtCompanyEIN.Text = company.CoEIN;
            txtCompanyDOT.Text = company.CoDOTNumber;
            txtCompanyIRP.Text = company.CoIRPNumber;
            txtCompanyIFTA.Text = company.CoIFTANumber;
            // The same two-letter rule used for the states applies to the IFTA jurisdiction.
            txtCompanyIFTA_Jurisdiction.Text = (company.CoIFTA_Durisdiction.Trim().Length != 2) ? "" : company.CoIFTA_Durisdiction;
            txtCompanyStateEIN.Text = company.CoStateNumber;
            txtCompanyKentuckyNumber.Text = company.CoKentuckyNumber;
            txtCompanyNewMexicoNumber.Text = company.CoNewMexicoNumber;
            txtCompanyNewYorkNumber.Text = company.CoNewYorkNumber;
            txtCompanyOregonNumber.Text = company.CoOregonNumber;
            txtCompanyWebsite.Text = company.CoWebsite;
            txtCompanyMC.Text = company.MC_Number;
            txtCompanyContactName.Text = company.Contact_Person_Name;
            txtCompanyContactTitle.Text = company.Contact_Person_Title;
            txtCompanyContactPhone.Text = (company.Contact_Person_PhoneFormatted.ToLower().Contains("valid")) ? "" : company.Contact_Person_PhoneFormatted;
            txtCompanyContactEmail.Text = company.Contact_Person_Email;

            // With no addEmails the grid keeps its current binding, and the save handler later
            // reads that binding as a DataTable.
            if (addEmails != null)
            {
                dgvCompanyAdditionalEmails.DataSource = addEmails;
                dgvCompanyAdditionalEmails.RowHeadersVisible = false;
                dgvCompanyAdditionalEmails.ColumnHeadersVisible = false;
                dgvCompanyAdditionalEmails.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);

                // Only a column named ListItem is stretched; the save handler reads the emails
                // from that same column.
                if (dgvCompanyAdditionalEmails.Columns.Contains("ListItem"))
                {
                    dgvCompanyAdditionalEmails.Columns["ListItem"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// Blanks the company text boxes only; the DB-ID label, the start date, the extra-email
        /// grid and the company object are left as they are.
        /// </summary>
        private void Company_Cancel()
        {
            txtCompanyName.Text = "";
            txtCompanyDBA_Name.Text = "";
            txtCompanyCity1.Text = "";
            txtCompanyState1.Text = "";
            txtCompanyZip1.Text = "";
            txtCompanyAddress1.Text = "";
            txtCompanyCity2.Text = "";
            txtCompanyState2.Text = "";
            txtCompanyZip2.Text = "";
            txtCompanyAddress2.Text = "";
            txtCompanyEmail1.Text = "";
            txtCompanyEmail2.Text = "";
            txtCompanyPhone1.Text = "";
            txtCompanyPhone2.Text = "";
            mtxtCompanyEIN.Text = "";
            txtCompanyDOT.Text = "";
            txtCompanyIRP.Text = "";
            txtCompanyIFTA.Text = "";
            txtCompanyIFTA_Jurisdiction.Text = "";
            txtCompanyStateEIN.Text = "";
            txtCompanyKentuckyNumber.Text = "";
            txtCompanyNewMexicoNumber.Text = "";
            txtCompanyNewYorkNumber.Text = "";
            txtCompanyOregonNumber.Text = "";
            txtCompanyWebsite.Text = "";
            txtCompanyMC.Text = "";
            txtCompanyContactName.Text = "";
            txtCompanyContactTitle.Text = "";
            txtCompanyContactPhone.Text = "";
            txtCompanyContactEmail.Text = "";
        }

        /// <summary>
        /// Rebuilds company from the boxes each time the name box loses focus, so doCompany's
        /// normalization shows at once.
        /// </summary>
        private void txtCompanyName_Leave(object sender, EventArgs e)
        {
            doCompany();
        }

        /// <summary>
        /// Rebuilds company from the boxes and checks it, then runs the database work off the UI
        /// thread while the button shows it is busy.
        /// </summary>
        private void btnCompanySaveData_Click(object sender, EventArgs e)
        {
            doCompany();

            // A blank company name ends the save without any message.
            if(string.IsNullOrWhiteSpace(company.CoName))
            {
                return;
            }

            // A non-empty isMissing text is shown to the user, and nothing is saved.
            if (company.isMissing != "")
            {
                showAlert.msg_Info(company.isMissing, "MISSING COMPANY INFORMATION");
                return;
            }

            // The original colour and caption are kept so the completion handler can restore them.
            Color bkColor = btnCompanySaveData.BackColor;
            string btnText = btnCompanySaveData.Text;

            btnCompanySaveData.BackColor = Color.Yellow;
            btnCompanySaveData.Enabled = false;
            btnCompanySaveData.Text = "Saving...";

            BackgroundWorker bgSave = new BackgroundWorker();

            bgSave.DoWork += new DoWorkEventHandler((object s, DoWorkEventArgs ee) => {
                // Takes a local reference to the shared company object for the worker to read.
                var cName = company;
                // The SET for MC_Number and the WHERE clause share @MC_Number, which is bound to
                // frmELNEBEX._MC rather than to the MC box. The row updated is therefore the one
                // for the current carrier MC, and its MC_Number stays the same.
                string sqlUpdate = "UPDATE tblThisCo SET CompanyID = @CompanyID,CoName = @CoName,CoDBA_Name = @CoDBA_Name,CoCity = @CoCity,CoState = @CoState,CoZip = @CoZip,CoAddress = @CoAddress," +
                    "CoCity2 = @CoCity2,CoState2 = @CoState2,CoZip2 = @CoZip2,CoAddress2 = @CoAddress2,CoEmail = @CoEmail,CoEmail2 = @CoEmail2,CoEmail_POD = @CoEmail_POD," +
                    "CoTelephone = @CoTelephone,CoTelephone2 = @CoTelephone2,CoEIN = @CoEIN,CoDOT = @CoDOT,CoIRP = @CoIRP,IFTA_Number = @IFTA_Number,CoIFTA_Jurisdiction = @CoIFTA_Jurisdiction," +
                    "CoStateEIN = @CoStateEIN,CoKentuckyNumber = @CoKentuckyNumber,CoNewMexicoNumber = @CoNewMexicoNumber,CoNewYorkNumber = @CoNewYorkNumber,CoOregonNumber = @CoOregonNumber,CoWebsite = @CoWebsite," +
                    "MC_Number = @MC_Number,CoContactName = @CoContactName,CoContactTitle = @CoContactTitle,CoContactPhone = @CoContactPhone,CoContactEmail = @CoContactEmail " +
                    "WHERE MC_Number = @MC_Number";

                // This list and paramName are kept in the same order, 32 entries each; a new
                // column needs an entry at the same position in both lists.
                List<object> objUpdate = new List<object> {
                    cName.ID_DatabaseAssigned, cName.CoName, cName.CoDBA_Name, cName.CoCity, cName.CoState, cName.CoZip, cName.CoAddress, cName.CoCity2, cName.CoState2,
                    cName.CoZip2, cName.CoAddress2, cName.CoEmail, cName.CoEmail2, cName.CoEmail_POD, cName.CoPhone, cName.CoPhone2, cName.CoEIN, cName.CoDOTNumber, cName.CoIRPNumber,
                    cName.CoIFTANumber, cName.CoIFTA_Durisdiction, cName.CoStateNumber, cName.CoKentuckyNumber, cName.CoNewMexicoNumber, cName.CoNewYorkNumber, cName.CoOregonNumber,
                    cName.CoWebsite, frmELNEBEX._MC, cName.Contact_Person_Name, cName.Contact_Person_Title, cName.Contact_Person_Phone, cName.Contact_Person_Email
                };

                List<string> paramName = new List<string> {
                    "@CompanyID", "@CoName", "@CoDBA_Name", "@CoCity", "@CoState", "@CoZip", "@CoAddress", "@CoCity2", "@CoState2", "@CoZip2", "@CoAddress2", "@CoEmail", "@CoEmail2",
                    "@CoEmail_POD", "@CoTelephone", "@CoTelephone2", "@CoEIN", "@CoDOT", "@CoIRP", "@IFTA_Number", "@CoIFTA_Jurisdiction", "@CoStateEIN", "@CoKentuckyNumber", "@CoNewMexicoNumber",
                    "@CoNewYorkNumber", "@CoOregonNumber", "@CoWebsite", "@MC_Number", "@CoContactName", "@CoContactTitle", "@CoContactPhone", "@CoContactEmail"
                };

                updateData.update_with_Parameters(sqlUpdate, paramName, objUpdate, null, null);

                // Extra emails come from the ListItem column of the grid's bound DataTable and are
                // lowercased; the three main emails are not lowercased.
                List<string> addEmails = (from DataRow drr in ((DataTable)dgvCompanyAdditionalEmails.DataSource).AsEnumerable() select drr["ListItem"].ToString().ToLower()).ToList<string>();

                // Loads the emails already stored for this MC once, before the loop, so the
                // duplicate check below compares against that snapshot. Doubling the quotes keeps
                // the MC text valid inside the SQL literal.
                DataTable dtExistingEmails = getData.get_dt("SELECT * FROM tblThisCoEmail WHERE MC_Number = '" + (frmELNEBEX._MC + "").Replace("'", "''") + "'");

                List<string> allEmails = new List<string>
                {
                    cName.CoEmail,
                    cName.CoEmail2,
                    cName.CoEmail_POD
                };
                allEmails.AddRange(addEmails.ToArray());

                foreach (string email in allEmails)
                {
                    if (!string.IsNullOrWhiteSpace(email) && email.Contains("@") && !email.Contains(" "))
                    {
                        // An address is inserted only if no stored row already has that email
                        // value; quotes are doubled so the Select filter stays valid.
                        if(dtExistingEmails.Select("email = '" + email.Replace("'", "''") + "'").Count() < 1)
                        {
                            // ThisCoEmailID is passed as null, and submittedBy comes from
                            // time.getUserName().
                            List<object> inputs = new List<object>() { null, email, frmELNEBEX._MC, time.getUserName() };
                            updateData.insertUpdateSQL("ThisCoEmailID,email,MC_Number,submittedBy", "tblThisCoEmail", "ThisCoEmailID", inputs);
                        }
                    }
                }

                return;
            });

            // Raised after DoWork ends, whether it succeeded or threw, so the button is restored
            // before anything else.
            bgSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object s, RunWorkerCompletedEventArgs ee) => {
                btnCompanySaveData.BackColor = bkColor;
                btnCompanySaveData.Enabled = true;
                btnCompanySaveData.Text = btnText;

                // An exception thrown in DoWork arrives here as ee.Error; its message is shown and
                // the reload is skipped.
                if (ee.Error != null)
                {
                    MessageBox.Show(ee.Error.Message, "COMPANY NOT SAVED");
                    return;
                }

                // On success, the company setup button's click handler is called directly with
                // null EventArgs.
                btnCompanySetup_Click(btnCompanySetup, null);
                return;
            });

            bgSave.RunWorkerAsync();

            // Pumps UI messages until the worker finishes, so the form keeps repainting and this
            // handler does not return before the save and its completion handler have run.
            while (bgSave.IsBusy)
            {
                Application.DoEvents();
            }
        }

        #endregion

        #region BROKER

        /// <summary>
        /// Builds the shared broker object from one of three sources, in this order: dataFromFMCSA,
        /// then from_DB_Or_GUI, then the broker boxes. It then fills the boxes from the object and
        /// sets the two option checkboxes.
        /// </summary>
        private void doBroker(DataRow from_DB_Or_GUI = null, DataTable addEmails = null, BusinessLogic.Reports.FMCSA_Carrier_Or_Broker_Data.carrierBrokerData dataFromFMCSA = null)
        {
            broker = new BusinessLogic.Setups.Broker();
            // The physical address goes to the first address and the mailing address to the
            // second. The ID is null and the emails are left as the new Broker holds them.
            if (dataFromFMCSA != null)
            {
                broker.ID_DatabaseAssigned = null;
                broker.CoName = dataFromFMCSA.Legal_Name;
                broker.CoDBA_Name = dataFromFMCSA.DBA_Name;
                broker.CoAddress = dataFromFMCSA.Physical_Address_Only;
                broker.CoCity = dataFromFMCSA.Physical_Address_City;
                broker.CoState = dataFromFMCSA.Physical_Address_State;
                broker.CoZip = dataFromFMCSA.Physical_Address_Zip;
                broker.CoAddress2 = dataFromFMCSA.Mailing_Address_Only;
                broker.CoCity2 = dataFromFMCSA.Mailing_Address_City;
                broker.CoState2 = dataFromFMCSA.Mailing_Address_State;
                broker.CoZip2 = dataFromFMCSA.Mailing_Address_Zip;
                broker.CoPhone = dataFromFMCSA.Phone;
                broker.CoPhone2 = "";
                broker.MC_Number = dataFromFMCSA.MC_MX_FF_Numbers;
                broker.CoDOTNumber = dataFromFMCSA.USDOT_Number;
            }
            else
            {
                // The database row uses Br-prefixed columns: the invoice address is the second
                // address and BrFax is the second phone.
                broker.ID_DatabaseAssigned = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrokerID"].ToString() : lblBrokerDB_ID.Text;
                broker.CoName = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrName"].ToString() : txtBrokerName.Text;
                broker.CoDBA_Name = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrDBA_Name"].ToString() : txtBrokerDBA_Name.Text;
                broker.CoCity = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrCity"].ToString() : txtBrokerCity.Text;
                broker.CoState = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrState"].ToString() : txtBrokerState.Text;
                broker.CoZip = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrZip"].ToString() : txtBrokerZip.Text;
                broker.CoAddress = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrAddress"].ToString() : txtBrokerAddress.Text;
                broker.CoCity2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrInvoiceCity"].ToString() : txtBrokerInvoiceCity.Text;
                broker.CoState2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrInvoiceState"].ToString() : txtBrokerInvoiceState.Text;
                broker.CoZip2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrInvoiceZip"].ToString() : txtBrokerInvoiceZip.Text;
                broker.CoAddress2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrInvoiceAddress"].ToString() : txtBrokerInvoiceAddress.Text;
                broker.CoEmail = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrEmailAddress"].ToString() : txtBrokerEmail.Text;
                broker.CoEmail2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrInvoiceEmailAddress"].ToString() : txtBrokerInvoiceEmail.Text;
                broker.CoPhone = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrTelephone"].ToString() : txtBrokerPhone1.Text;
                broker.CoPhone2 = (from_DB_Or_GUI != null) ? from_DB_Or_GUI["BrFax"].ToString() : txtBrokerPhone2.Text;
            }

            // Only a database row can fill blank cities from its one-line address columns, and
            // this also runs when FMCSA data was given.
            if (from_DB_Or_GUI != null)
            {
                // Parses the one-line address when the city is blank: "12 Main St, Austin, TX
                // 78701" gives address "12 Main St" and city "Austin", and "TX 78701" split on the
                // space gives state "TX" and zip "78701". Only the first three comma parts are
                // used, and a missing part leaves the earlier value.
                if (string.IsNullOrWhiteSpace(broker.CoCity) && !string.IsNullOrWhiteSpace(from_DB_Or_GUI["BrokerLineAddress"].ToString()))
                {
                    string[] bits = from_DB_Or_GUI["BrokerLineAddress"].ToString().Split(',');
                    if (bits.Length > 0)
                    {
                        broker.CoAddress = bits[0].Trim();
                    }
                    if (bits.Length > 1)
                    {
                        broker.CoCity = bits[1].Trim();
                    }
                    if (bits.Length > 2)
                    {
                        string[] bits1 = bits[2].Trim().Split(' ');
                        if (bits1.Length > 0)
                        {
                            broker.CoState = bits1[0].Trim();
                        }
                        if (bits1.Length > 1)
                        {
                            broker.CoZip = bits1[1].Trim();
                        }
                    }
                }

                // Parses the invoice line in the same way into the second address, city, state and
                // zip.
                if (string.IsNullOrWhiteSpace(broker.CoCity2) && !string.IsNullOrWhiteSpace(from_DB_Or_GUI["BrokerLineAddressInvoice"].ToString()))
                {
                    string[] bits = from_DB_Or_GUI["BrokerLineAddressInvoice"].ToString().Split(',');
                    if (bits.Length > 0)
                    {
                        broker.CoAddress2 = bits[0].Trim();
                    }
                    if (bits.Length > 1)
                    {
                        broker.CoCity2 = bits[1].Trim();
                    }
                    if (bits.Length > 2)
                    {
                        string[] bits1 = bits[2].Trim().Split(' ');
                        if (bits1.Length > 0)
                        {
                            broker.CoState2 = bits1[0].Trim();
                        }
                        if (bits1.Length > 1)
                        {
                            broker.CoZip2 = bits1[1].Trim();
                        }
                    }
                }
            }

            lblBrokerDB_ID.Text = broker.ID_DatabaseAssigned;
            txtBrokerName.Text = broker.CoName;
            txtBrokerDBA_Name.Text = broker.CoDBA_Name;
            txtBrokerCity.Text = broker.CoCity;
            // Unlike the company panel, the length is checked without trimming, so " TX" is
            // blanked here.
            txtBrokerState.Text = (broker.CoState.Length != 2) ? "" : broker.CoState;
            txtBrokerZip.Text = broker.CoZip;
            txtBrokerAddress.Text = broker.CoAddress;
            txtBrokerInvoiceCity.Text = broker.CoCity2;
            txtBrokerInvoiceState.Text = (broker.CoState2.Length != 2) ? "" : broker.CoState2;
            txtBrokerInvoiceZip.Text = broker.CoZip2;
            txtBrokerInvoiceAddress.Text = broker.CoAddress2;
            // The label shows the combined invoice address taken from CoFullAddress2.
            lblBrokerInvoiceAddress.Text = broker.CoFullAddress2;
            txtBrokerEmail.Text = broker.CoEmail;
            txtBrokerInvoiceEmail.Text = broker.CoEmail2;
            txtBrokerPhone1.Text = broker.CoPhoneFormatted;
            txtBrokerPhone2.Text = broker.CoPhone2Formatted;

            // Looks up option rows for the current carrier MC and the exact broker name, with
            // quotes doubled inside both literals.
            DataTable dtBroker = getData.get_dt("SELECT * FROM tblBrokersOptions WHERE CarrierMC = '" + (frmELNEBEX._MC + "").Replace("'", "''") + "' AND BrokerName = '" + broker.CoName.Replace("'", "''") + "'");
            if (dtBroker.Rows.Count > 0)
            {
                // Option1 is lowercased before the comparison, so "Do Not Factor" and "DO NOT
                // FACTOR" both match; several matching rows still give a single tick.
                List<DataRow> dr1 = (from DataRow dr in dtBroker.AsEnumerable()
                                     where dr["Option1"].ToString().ToLower() == "do not factor"
                                     select dr).ToList();

                List<DataRow> dr2 = (from DataRow dr in dtBroker.AsEnumerable()
                                     where dr["Option1"].ToString().ToLower() == "blocked"
                                     select dr).ToList();

                // checkBox2 follows "do not factor" and checkBox6 follows "blocked". Both are set
                // on every call, so a previous broker's ticks do not carry over.
                if (dr1.Count > 0)
                {
                    checkBox2.Checked = true;
                }
                else
                {
                    checkBox2.Checked = false;
                }

                if (dr2.Count > 0)
                {
                    checkBox6.Checked = true;
                }
                else
                {
                    checkBox6.Checked = false;
                }
            }
            else
            {
                // With no option rows, both boxes are cleared.
                checkBox2.Checked = false;
                checkBox6.Checked = false;
            }
        }

        /// <summary>
        /// Empties every broker box, label and option checkbox, including the new-broker notice;
        /// the broker object itself is not reset.
        /// </summary>
        private void Broker_Cancel()
        {
            lblBrokerDB_ID.Text = "";
            txtBrokerName.Text = "";
            txtBrokerDBA_Name.Text = "";
            txtBrokerCity.Text = "";
            txtBrokerState.Text = "";
            txtBrokerZip.Text = "";
            txtBrokerAddress.Text = "";
            txtBrokerInvoiceCity.Text = "";
            txtBrokerInvoiceState.Text = "";
            txtBrokerInvoiceZip.Text = "";
            txtBrokerInvoiceAddress.Text = "";
            lblBrokerInvoiceAddress.Text = "";
            txtBrokerEmail.Text = "";
            txtBrokerInvoiceEmail.Text = "";
            lblBrokerNewNotice.Text = "";
            txtBrokerPhone1.Text = "";
            txtBrokerPhone2.Text = "";
            checkBox2.Checked = false;
            checkBox6.Checked = false;
        }

        /// <summary>
        /// When the name box loses focus, loads the first search-results row into the panel, or
        /// reports that none matched.
        /// </summary>
        private void txtBrokerName_Leave(object sender, EventArgs e)
        {
            // The name and the results table are read before Broker_Cancel, because Broker_Cancel
            // blanks txtBrokerName.
            string brokerName = txtBrokerName.Text;
            DataTable dt = (DataTable)dgvBrokerSearchResults.DataSource;

            Broker_Cancel();

            if (string.IsNullOrWhiteSpace(brokerName))
            {
                return;
            }

            string BrName_Original = brokerName;

            // With no match and the new-broker box ticked, the typed name is put back in upper
            // case so a new broker can be entered. Without the tick, a not-found message is shown.
            if (dt.Rows.Count < 1)
            {
                if (cbxBrokerNewBroker.Checked)
                {
                    txtBrokerName.Text = brokerName.ToUpper();
                    return;
                }
                MessageBox.Show("Broker " + BrName_Original + " was not found.", "BROKER NOT FOUND");
                return;
            }

            // Only the first row of the filtered results is loaded, so the row order of
            // dgvBrokerAll's table decides which broker is loaded when several match.
            doBroker(dt.Rows[0]);
        }

        /// <summary>
        /// For a new broker, reads the SAFER snapshot of the MC number typed (or, when no MC has
        /// it, of that USDOT number) and fills the broker fields from it.
        /// </summary>
        private void txtBrokerMC_Leave(object sender, EventArgs e)
        {
            // Keeps only the digits: "MC-123456" becomes "123456". Nothing happens unless the
            // new-broker box is ticked and at least one digit was typed.
            string number = System.Text.RegularExpressions.Regex.Replace(txtBrokerMC.Text, "[^0-9]", "");
            if (!cbxBrokerNewBroker.Checked || number == "")
                return;
            // The {0} placeholder is filled later with the search type, and the digits are
            // appended as the query string.
            string url = "https://safer.fmcsa.dot.gov/query.asp?searchtype=ANY&query_type=queryCarrierSnapshot&query_param={0}&query_string=" + number;
            // Tries the digits as an MC_MX number first. A blank legal name in the parsed result
            // counts as not found, and the same digits are then tried as a USDOT number.
            var fmcsa = new FMCSA_Carrier_Or_Broker_Data(SyneRex.Stubs.OutsidePages.Fetch(string.Format(url, "MC_MX")));
            if (string.IsNullOrWhiteSpace(fmcsa.FMCSA_Data.Legal_Name))
                fmcsa = new FMCSA_Carrier_Or_Broker_Data(SyneRex.Stubs.OutsidePages.Fetch(string.Format(url, "USDOT")));
            if (string.IsNullOrWhiteSpace(fmcsa.FMCSA_Data.Legal_Name))
            {
                MessageBox.Show("Broker MC/DOT " + txtBrokerMC.Text + " was not found.", "BROKER NOT FOUND");
                return;
            }
            // Fills the panel from the snapshot alone; on this path doBroker reads no database
            // row.
            doBroker(null, null, fmcsa.FMCSA_Data);
        }

        /// <summary>
        /// Filters dgvBrokerAll's table into the search-results grid each time the broker name text
        /// changes.
        /// </summary>
        private void txtBrokerName_TextChanged(object sender, EventArgs e)
        {
            string brokerName = txtBrokerName.Text;
            string alphaNumericBrokerField = "MultiSearch";
            DataTable dt = (DataTable)dgvBrokerAll.DataSource;

            //ADD THE ALPHA FIELD TO THE TABLE
            if (!dt.Columns.Contains(alphaNumericBrokerField))
            {
                // Adds the expression column to the shared table once, joining the alphanumeric
                // name with the invoice line address so a search can match either.
                dt.Columns.Add(alphaNumericBrokerField, typeof(string), @"BrNameAlphaNumeric + BrokerLineAddressInvoice");
            }

            //CLEAN THE BROKER SEARCH INPUT
            string brokerName2 = brokerName.Replace(",", "").Replace("-", "").Replace(".", "");
            // Commas, dashes, dots and spaces are removed so the input lines up with the
            // alphanumeric name column; "*" and "%", which a LIKE pattern refuses inside the
            // text, are removed too; quotes are doubled to keep the filter string valid.
            brokerName2 = brokerName2.Replace(" ", "").Replace("*", "").Replace("%", "").Replace("'", "''").ToUpper();
            string expression = "";

            // "[" separates terms that must all match: "ACME[DALLAS" builds "MultiSearch LIKE
            // '%ACME%' AND MultiSearch LIKE '%DALLAS%'". Blank pieces such as those in "ACME[["
            // are skipped, and if every piece is blank, as with input "[", expression stays empty
            // and the view is unfiltered.
            if (brokerName2.Contains("["))
            {
                string[] splitBrokerName = brokerName2.Split('[');
                foreach (string bName in splitBrokerName)
                {
                    if (!string.IsNullOrWhiteSpace(bName))
                    {
                        if (string.IsNullOrWhiteSpace(expression))
                        {
                            expression += alphaNumericBrokerField + " LIKE '%" + bName + "%'";
                        }
                        else
                        {
                            expression += " AND " + alphaNumericBrokerField + " LIKE '%" + bName + "%'";
                        }
                    }
                }
            }
            else
            {
                // Without "[", the whole cleaned text is a single term; an empty box gives "LIKE
                // '%%'".
                expression = alphaNumericBrokerField + " LIKE '%" + brokerName2 + "%'";
            }

            // ToTable copies the matching current rows into a new table, so later changes to
            // dgvBrokerAll's table do not reach the results grid.
            DataView dv = new DataView(dt, expression, "", DataViewRowState.CurrentRows);
            DataTable dt1 = dv.ToTable();
            dgvBrokerSearchResults.DataSource = dt1;
        }

        /// <summary>
        /// Opens frmBrokerSetup without a modal wait; this form reads nothing back from it.
        /// </summary>
        private void btnNewBrokerDialog_Click(object sender, EventArgs e)
        {
            frmBrokerSetup f = new frmBrokerSetup();
            f.Show();
        }
        #endregion
    }
}
