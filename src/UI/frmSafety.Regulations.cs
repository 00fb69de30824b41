/*
 * Implements the safety-regulations tab of the safety form: it fills pickers from the database,
 * looks up federal motor-carrier regulations and guidance, and sends violation warnings and
 * training mail to drivers. get_regulation_and_guidance turns typed text into a section number and
 * stores it in sectionMain and sectionPart. It then loads two hidden holder browsers. Their
 * DocumentCompleted handlers call getSectionAndSendEmail, which cuts the matching text out of each
 * loaded page, keeps it in the holder rich-text boxes and shows it in the visible browsers.
 * btnSafetySendGuidance_Click mails whatever those boxes hold, and the warning panel opened by
 * btnSafetySendDocumentsDocuSign_Click gathers driver, violation, action and template before
 * handing them to docuSign.sendDocuSignComms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.emails;
using System.Security.Cryptography;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.signatures;
using Newtonsoft.Json;
using HtmlAgilityPack;
using System.ComponentModel;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {

        // THIS FUNCTION GETS ALL THE NEEDED DATA AND PUTS IT INTO THEIR CORRECT COMBOBOX CONTROLS
        private void getDataForCMB()
        {
            // A null company number becomes an empty string, and MySqlHelper.EscapeString escapes
            // its quotes so the value can sit inside the single-quoted literals of every query
            // below.
            string _mc = MySqlHelper.EscapeString(frmELNEBEX._MC ?? "");

            // Each of the five lookup queries returns the same three aliases (ID_Number,
            // Full_Name, Last_Date), so any combo can bind to any of them the same way. CONCAT_WS
            // skips NULL parts, so number "D7" with names "A" and "B" gives "D7 - A B".
            string _qry = "SELECT sStaffNumber AS ID_Number,CONCAT_WS(' ',sStaffNumber,'-',sFirstName,sLastName) AS Full_Name,sEndDate AS Last_Date FROM tblOwners WHERE MC_Number = '" + _mc + "' ORDER BY sFirstName";
            string _qry2 = "SELECT sStaffNumber AS ID_Number,CONCAT_WS(' ',sStaffNumber,'-',sFirstName,sLastName) AS Full_Name,sEndDate AS Last_Date FROM tblStaff WHERE MC_Number = '" + _mc + "' ORDER BY sFirstName";
            string _qry3 = "SELECT DriverNumber AS ID_Number,CONCAT_WS(' ',DriverNumber,'-',FullName) AS Full_Name,EndDate AS Last_Date FROM tblDrivers WHERE MC_Number = '" + _mc + "' ORDER BY FullName";
            string _qry4 = "SELECT TrNumber AS ID_Number,CONCAT_WS(' ',TrNumber,'-',TrMake,TrModel,'Plate:',TrRegistration) AS Full_Name,TrEndDate AS Last_Date FROM tblTrucks WHERE TrMC = '" + _mc + "' ORDER BY TrNumber";
            string _qry5 = "SELECT TrailNumber AS ID_Number,CONCAT_WS(' ',TrailNumber,'-',TrailMake,TrailModel,'Plate:',TrailRegNumber) AS Full_Name,TrailEndDate AS Last_Date FROM tblTrailers WHERE TrailMC = '" + _mc + "' ORDER BY TrailNumber";
            string _qry6 = "SELECT ListItem FROM tblListItems WHERE Category = 'CompanyEmail' AND MC_Number = '"+ _mc + "'";
            string _qry7 = "SELECT CoEmail,CoEmail2,CoContactEmail,CoEmail_POD FROM tblThisCo WHERE MC_Number = '" + _mc + "'";
            // Rows whose MC_Number is NULL are templates shared by every carrier; they are listed
            // together with the carrier's own templates.
            string _qry8 = "SELECT * FROM tblDocuSignTemplates WHERE MC_Number IS NULL OR MC_Number = '" + _mc + "' ORDER BY docNameForDropDownList";
            // The column names come from the first SELECT, so the fourth column is always called
            // Violation_Severity_Weight even where a table supplies Violation_Severity_Weight2.
            // UNION drops duplicate rows, and ORDER BY 4 DESC puts the heaviest severity weight
            // first.
            string _qry9 = "SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight2 AS Violation_Severity_Weight FROM tblSMS_VehicleMaintenanceBASIC UNION SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight FROM tblSMS_UnsafeDrivingBASIC UNION SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight2 FROM tblSMS_HoursOfServiceComplianceBASIC UNION SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight2 FROM tblSMS_HazardousMaterialsComplianceBASIC UNION SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight2 FROM tblSMS_DriverFitnessBASIC UNION SELECT Section,Violation_Description_Shown_On_Examination_Report,Violation_Group_Description,Violation_Severity_Weight FROM tblSMS_ControlledSubstancesAlcoholBASIC ORDER BY 4 DESC";

            DataTable _dt = getData.get_dt(_qry);
            DataTable _dt2 = getData.get_dt(_qry2);
            DataTable _dt3 = getData.get_dt(_qry3);
            DataTable _dt4 = getData.get_dt(_qry4);
            DataTable _dt5 = getData.get_dt(_qry5);
            DataTable _dt6 = getData.get_dt(_qry6);
            DataTable _dt7 = getData.get_dt(_qry7);
            DataTable _dt8 = getData.get_dt(_qry8);
            DataTable _dt9 = getData.get_dt(_qry9);

            // The address list starts with the carrier's CompanyEmail list items, if there are
            // any.
            List<string> _emailAddr = new List<string>();
            if (_dt6.Rows.Count > 0)
            {
                _emailAddr = _dt6.AsEnumerable().Select(dtt => dtt["ListItem"].ToString()).ToList();
            }

            // Every tblThisCo column with "email" in its name adds its non-blank value from the
            // first row. The Rows.Count check keeps Rows[0] from being read when the carrier has
            // no row.
            foreach (DataColumn _gg in _dt7.Columns)
            {
                if (_gg.ColumnName.ToLower().Contains("email") && _dt7.Rows.Count > 0 && !String.IsNullOrWhiteSpace(_dt7.Rows[0][_gg.ColumnName].ToString()))
                {
                    _emailAddr.Add(_dt7.Rows[0][_gg.ColumnName].ToString());
                }
            }

            if (_emailAddr.Count > 0)
            {
                _emailAddr.Sort();
            }

            // This grid holds the combined violation list from the six BASIC tables.
            dgvSMS_ViolationsHolder.DataSource = _dt9;

            List<ComboBox> _dtDriversCMB_Staff = new List<ComboBox>();
            _dtDriversCMB_Staff.Add(cmbLoadDocumentDriver);
            _dtDriversCMB_Staff.Add(cmbSettlementDocumentDriver);
            _dtDriversCMB_Staff.Add(cmbFuelDocumentDriver);
            _dtDriversCMB_Staff.Add(cmbGetDriverDocuments);
            // Each combo gets its own Copy of the table. Combos bound to one shared DataTable
            // would share a single currency position through the form's BindingContext, so
            // choosing a driver in one would change all the others.
            foreach (ComboBox _cmb in _dtDriversCMB_Staff)
            {
                _cmb.DataSource = _dt3.Copy();
                _cmb.ValueMember = "ID_Number";
                _cmb.DisplayMember = "Full_Name";
            }

            List<ComboBox> _dtTrucksCMB_Trailers = new List<ComboBox>();
            _dtTrucksCMB_Trailers.Add(cmbTruckDocumentTruck);
            _dtTrucksCMB_Trailers.Add(cmbGetTruckDocuments);
            foreach (ComboBox _cmb in _dtTrucksCMB_Trailers)
            {
                _cmb.DataSource = _dt4.Copy();
                _cmb.ValueMember = "ID_Number";
                _cmb.DisplayMember = "Full_Name";
            }

            List<ComboBox> _dtTrailersCMB_Staff = new List<ComboBox>();
            _dtTrailersCMB_Staff.Add(cmbTrailerDocumentTrailer);
            _dtTrailersCMB_Staff.Add(cmbGetTrailerDocuments);
            foreach (ComboBox _cmb in _dtTrailersCMB_Staff)
            {
                _cmb.DataSource = _dt5.Copy();
                _cmb.ValueMember = "ID_Number";
                _cmb.DisplayMember = "Full_Name";
            }
        }

        /// <summary>
        /// Despite its parameters, this method only extracts and displays text; it sends nothing
        /// itself. "Regulation" works on the eCFR page in the regulation holder, and "Guidance"
        /// works on the FMCSA page in the question holder. Any other value does nothing.
        /// </summary>
        private void getSectionAndSendEmail(string RegulationOrGuidance, string driverInfo = "", string senderInfo = "")
        {
            if (driverInfo == "")
            {
                driverInfo = "Please Enter A Valid Email Address";
            }

            if (RegulationOrGuidance == "Regulation")
            {
                var _html2 = "<p class=\\\"fp\\\"><a href=\\\"";
                // The "Back to Top" paragraph closes each section on the page, so it is used to
                // split the page into section chunks. Regex.Split reads it as a pattern, so each
                // "." in it matches any character.
                _html2 = "<p class=\"fp\"><a href=\"#_top\"><img src=\"../images/ret-arrow-generic-grey.gif\" alt=\"return arrow\" /> Back to Top</a></p>";
                string[] _source = Regex.Split(webBrowserViolationRegulationSearchHolder.DocumentText, _html2);
                List<string> items = new List<string>();
                // This is the section's anchor id. For example, sectionMain "390" and sectionPart
                // "11" give "390_111", the same id that get_regulation_and_guidance appends to the
                // link.
                string _findThis = sectionMain + "_1" + sectionPart;
                foreach (string _strr in _source)
                {
                    if (_strr.Contains(_findThis))
                    {
                        items.Add(_strr);
                    }
                }

                // Concatenation starts at items[1] and stops before the last match. With four
                // matches the result is items[1] + items[2], and with two it is items[1] alone.
                // With fewer than two matches the box keeps whatever text it already held.
                if (items.Count > 1)
                {
                    string _result = items[1];
                    for (int i = 2; i < items.Count - 1; i++)
                    {
                        _result = _result + items[i];
                    }

                    richTextBoxSafetyRegulationHolder.Text = _result;
                }

                // A blue "No additional information" page is shown when nothing was extracted.
                string _richText = "<!DOCTYPE html><html><head><title> Page Title </title> </head> <body> <br><br><h1 style='color: blue; text-align:center; font-size:300%;'> No additional information at this time. </h1> </body> </html> ";
                if (!String.IsNullOrWhiteSpace(richTextBoxSafetyRegulationHolder.Text))
                {
                    _richText = richTextBoxSafetyRegulationHolder.Text;
                }
                // The extracted HTML goes into the body of a fresh page with an AliceBlue
                // background and Calibri font before it is shown.
                string _formatedText = "<!DOCTYPE html><html><head><title> Page Title </title> </head> <body style='background-color: aliceblue;font-family: calibri;'> <br><br>" + _richText + " </body> </html> ";

                webBrowserViolationRegulationSearch.DocumentText = _formatedText;
            }
            else if (RegulationOrGuidance == "Guidance")
            {
                string _html = "<P><B>";
                // Every question and every guidance block on the page starts with "<P><B>". The
                // split removes that marker, so the marker is put back on each kept chunk further
                // down.
                string[] _source = Regex.Split(webBrowserViolationQuestionSearchHolder.DocumentText, _html);
                List<string> items = new List<string>();

                foreach (string _strr in _source)
                {
                    // The Length > 11 test guards Substring(0, 12). A chunk is kept only when its
                    // first twelve characters contain "question" or "guidance" in any case, so
                    // "Question 1: ..." qualifies.
                    if (!string.IsNullOrWhiteSpace(_strr) && _strr.Length > 11 && (_strr.Substring(0, 12).ToLower().Contains("question") || _strr.Substring(0, 12).ToLower().Contains("guidance")))
                    {
                        items.Add("<P><B> " + _strr);
                    }
                }

                string _result = "";
                if (items.Count > 0)
                {
                    // Every chunk except the last is kept whole, with runs of four newlines
                    // removed. The last chunk is cut at its first "</P>" and closed again, which
                    // drops the page content that follows the final answer.
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (i < items.Count - 1)
                        {
                            _result += items[i].Replace("\n\n\n\n", "");
                        }
                        else
                        {
                            string[] _splitIt = Regex.Split(items[i].Replace("\n\n\n\n", ""), "</P>");
                            if (_splitIt.Length > 0)
                            {
                                _result = _result + _splitIt[0] + "</P>";
                            }
                        }
                    }
                }

                // The holder box keeps the raw HTML, which btnSafetySendGuidance_Click later uses
                // as the mail body.
                richTextBoxSafetyGuidanceHolder.Text = _result;
                string _richText = "<!DOCTYPE html><html><head><title> Page Title </title> </head> <body> <br><br><h1 style='color: blue; text-align:center; font-size:300%;'> No additional information at this time. </h1> </body> </html> ";
                if (!String.IsNullOrWhiteSpace(richTextBoxSafetyGuidanceHolder.Text))
                {
                    _richText = richTextBoxSafetyGuidanceHolder.Text;
                }
                string _formatedText = "<!DOCTYPE html><html><head><title> Page Title </title> </head> <body style='background-color: aliceblue;font-family: calibri;'> <br><br>" + _richText + " </body> </html> ";

                webBrowserViolationQuestionSearch.DocumentText = _formatedText;
            }
        }

        private void btnGetLogBookViolationsGet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// WebBrowser can raise DocumentCompleted more than once for a page that has frames, and
        /// each raise runs the extraction again on the current DocumentText.
        /// </summary>
        private void webBrowserViolationRegulationSearchHolder_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            getSectionAndSendEmail("Regulation");
        }

        /// <summary>
        /// This holder was navigated to the FMCSA regulation page, which carries the questions and
        /// guidance, so the Guidance branch runs here.
        /// </summary>
        private void webBrowserViolationQuestionSearchHolder_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            getSectionAndSendEmail("Guidance");
        }

        private void webBrowserViolationQuestionSearch_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Each opening rebinds every picker and resets the info boxes, so the panel always starts
        /// from fresh table data.
        /// </summary>
        private void btnSafetySendDocumentsDocuSign_Click(object sender, EventArgs e)
        {
            // The panel sits on the regulation tab; the documents tab's button opens it there.
            tabControlSafetyManagement.SelectedTab = tpgSafetyRegulations;
            lblSafetyViolationWarningStatusUpdate.Text = "";

            DataTable _dtt = getData.getTableData("ListItems");
            DataTable _dtd = getData.getTableData("Dispatchers");
            DataTable _dtr = getData.getTableData("Drivers");
            // DisplayMember is the driver number and ValueMember is FullName, so SelectedValue is
            // the driver's name, which the SelectedIndexChanged handler copies into the info box.
            cmbSafetyViolationWarningDriverNumber.DataSource = _dtr;
            cmbSafetyViolationWarningDriverNumber.DisplayMember = "DriverNumber";
            cmbSafetyViolationWarningDriverNumber.ValueMember = "FullName";

            // Both views filter the same ListItems table by Category, and each view keeps its own
            // position. Description is the value that the violation and action info boxes show.
            cmbSafetyViolationWarningViolation.DataSource = new DataView(_dtt, "Category = 'DriverViolation'", "", DataViewRowState.CurrentRows);
            cmbSafetyViolationWarningViolation.DisplayMember = "ListItem";
            cmbSafetyViolationWarningViolation.ValueMember = "Description";

            cmbSafetyViolationWarningAction.DataSource = new DataView(_dtt, "Category = 'DriverDisciplinaryAction'", "", DataViewRowState.CurrentRows);
            cmbSafetyViolationWarningAction.DisplayMember = "ListItem";
            cmbSafetyViolationWarningAction.ValueMember = "Description";

            rtxtSafetyViolationWarningDriverInfo.Text = rtxtSafetyViolationWarningViolationInfo.Text = rtxtSafetyViolationWarningActionInfo.Text = "";

            cmbSafetyViolationWarningSafetyDeptPerson.Items.Clear();
            // The safety-person list is built from dispatcher first and last names and is not
            // bound, so any typed name is also accepted.
            cmbSafetyViolationWarningSafetyDeptPerson.Items.AddRange(_dtd.AsEnumerable().Select(ds => ds["sFirstName"].ToString() + " " + ds["sLastName"].ToString()).ToArray());

            cmbSafetyViolationWarningSafetyDeptEmail.Items.Clear();
            cmbSafetyViolationWarningSafetyDeptEmail.Items.AddRange(frmELNEBEX.c.companyEmailList.Select(a => a.email).ToArray());

            // The company's stored safety contact and email are filled in as defaults, and the
            // user can overwrite them.
            cmbSafetyViolationWarningSafetyDeptPerson.Text = frmELNEBEX.c.compSafetyContactName;
            cmbSafetyViolationWarningSafetyDeptEmail.Text = frmELNEBEX.c.compSafetyEmail;

            cmbSafetyViolationWarningDocumentTemplate.Items.Clear();

            // These five names are the only templates the send button accepts; any other text is
            // rejected unless the user chooses a general email.
            cmbSafetyViolationWarningDocumentTemplate.Items.Add("Accident Procedure Quiz");
            cmbSafetyViolationWarningDocumentTemplate.Items.Add("Defensive Driving Quiz");
            cmbSafetyViolationWarningDocumentTemplate.Items.Add("Certification of Violations");
            cmbSafetyViolationWarningDocumentTemplate.Items.Add("Violation Warning Letter");
            cmbSafetyViolationWarningDocumentTemplate.Items.Add("Hours Of Service Quiz");

            format.controlBackColorAndForeColor(label497, "AliceBlue", "SteelBlue");
            label497.Visible = true;
            label498.Font = label499.Font = label500.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            label501.Font = label502.Font = new Font("Segoe UI", 10, FontStyle.Italic);
            // The panel's size as the form's font scaling left it (527x469 at 6x13), noted at its first opening.
            panelSafetyViolationWarning.Size = (Size)(panelSafetyViolationWarning.Tag ?? (panelSafetyViolationWarning.Tag = panelSafetyViolationWarning.Size));
            label501.Font = label502.Font = new Font("Segoe UI", 10, FontStyle.Bold | FontStyle.Italic);
            label503.Font = label504.Font = label507.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            label498.ForeColor = label499.ForeColor = label500.ForeColor = label501.ForeColor = label502.ForeColor = label503.ForeColor = label504.ForeColor = label507.ForeColor = Color.FromName("Black");
            panelSafetyViolationWarning.BackColor = Color.FromName("Orange");
            panelSafetyViolationWarning.BringToFront();
            panelSafetyViolationWarning.Visible = true;
            // The panel is placed one pixel to the right of the violations search group box.
            panelSafetyViolationWarning.Left = groupBoxViolationsSearch.Left + groupBoxViolationsSearch.Width + 1;
            panelSafetyViolationWarning.Visible = true;
            panelSafetyViolationWarning.BringToFront();

        }

        private void cmbSafetyViolationWarningDriverNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxtSafetyViolationWarningDriverInfo.Text = cmbSafetyViolationWarningDriverNumber.SelectedValue.ToString();
        }

        private void cmbSafetyViolationWarningDriverNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // This handles a driver number typed without choosing from the list. Single quotes
                // are doubled for the DataTable.Select literal. When no row matches, indexing [0]
                // throws, the empty catch swallows it, and the info box keeps its earlier text.
                rtxtSafetyViolationWarningDriverInfo.Text = (cmbSafetyViolationWarningDriverNumber.DataSource as DataTable).Select("DriverNumber = '" + cmbSafetyViolationWarningDriverNumber.Text.Replace("'", "''") + "'")[0]["FullName"].ToString();
            }
            catch
            {

            }
        }

        private void cmbSafetyViolationWarningViolation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, and ?. with ?? turns that into an
            // empty box instead of an exception.
            rtxtSafetyViolationWarningViolationInfo.Text = cmbSafetyViolationWarningViolation.SelectedValue?.ToString() ?? "";
        }

        private void cmbSafetyViolationWarningViolation_Leave(object sender, EventArgs e)
        {
            // This reads the value again when focus leaves, so the info box matches the final
            // choice even when the selection changed by typing.
            rtxtSafetyViolationWarningViolationInfo.Text = cmbSafetyViolationWarningViolation.SelectedValue?.ToString() ?? "";
        }

        private void cmbSafetyViolationWarningAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxtSafetyViolationWarningActionInfo.Text = cmbSafetyViolationWarningAction.SelectedValue?.ToString() ?? "";
        }

        private void cmbSafetyViolationWarningAction_Leave(object sender, EventArgs e)
        {
            rtxtSafetyViolationWarningActionInfo.Text = cmbSafetyViolationWarningAction.SelectedValue?.ToString() ?? "";
        }

        private void btnSafetyViolationWarningSendLetter_Click(object sender, EventArgs e)
        {
            string _strOwnerFinal = "";
            lblSafetyViolationWarningStatusUpdate.Text = _strOwnerFinal;
            // By default the only recipient is the driver number in the combo text.
            List<string> sentToDrivers = new List<string> { cmbSafetyViolationWarningDriverNumber.Text };
            List<string> _CC = new List<string>();
            List<string> _BCC = new List<string>();
            string groupMessage = "";
            if (cbxSafetyViolationWarningEmailAllDrivers.Checked)
            {
                // "All drivers" means every row of the carrier's drivers with a blank EndDate,
                // which the code treats as active.
                sentToDrivers = getData.getTableData("Drivers").AsEnumerable().Where(drdr => String.IsNullOrWhiteSpace(drdr["EndDate"].ToString())).Select(drdr => drdr["DriverNumber"].ToString()).ToList();
            }
            // The safety person's name is sent in upper case.
            string strSafetyPerson = cmbSafetyViolationWarningSafetyDeptPerson.Text.ToUpper();
            string strSafetyEMAIL = cmbSafetyViolationWarningSafetyDeptEmail.Text;
            string strJustClickButtonsDoc = cmbSafetyViolationWarningDocumentTemplate.Text;


            if (strSafetyPerson == "" || strSafetyEMAIL == "")
            {
                showAlert.msg_Warning("Please make sure to enter both, the Safety Person name & Email", "SAFETY DEPT INFO REQUIRED");
                return;
            }

            // With an empty template, the user is asked whether to send a general email. Answering
            // anything other than "Yes" leaves the template empty, so the check below warns and
            // returns.
            if (string.IsNullOrWhiteSpace(cmbSafetyViolationWarningDocumentTemplate.Text) && showAlert.msg_Question("Do you want to send a general email?", "SEND A GENERAL EMAIL") == "Yes")
            {
                strJustClickButtonsDoc = "General Email";
            }

            // A typed name must match one of the five listed items exactly. For example, "Warning
            // Letter" fails the Items.Contains test and stops the send.
            if (strJustClickButtonsDoc != "General Email" && (strJustClickButtonsDoc == "" || !cmbSafetyViolationWarningDocumentTemplate.Items.Contains(cmbSafetyViolationWarningDocumentTemplate.Text)))
            {
                showAlert.msg_Warning("Please make sure to enter a valid Document Template to use", "VALID DOCUMENT TEMPLATE REQUIRED");
                return;
            }

            // The chosen driver's address (tblDrivers) goes into the documents.
            DataRow[] drivAddr = getData.getTableData("Drivers").Select("DriverNumber = '" + cmbSafetyViolationWarningDriverNumber.Text.Replace("'", "''") + "'");
            // Even when all drivers are chosen, the address comes from the single driver in the
            // combo. When no row matches, an empty driverAddresses is passed. City "X", State "TX"
            // and Zip "75001" give addressCityStateZip "X, TX 75001". thisDrivAddr is a form
            // field, so it keeps this value after the call.
            thisDrivAddr = drivAddr.Length == 0 ? new docuSign.driverAddresses() : new docuSign.driverAddresses()
            {
                addressOnly = drivAddr[0]["Address"].ToString(),
                addressFull = drivAddr[0]["Address"] + ", " + drivAddr[0]["City"] + ", " + drivAddr[0]["State"] + " " + drivAddr[0]["Zip"],
                addressCityStateZip = drivAddr[0]["City"] + ", " + drivAddr[0]["State"] + " " + drivAddr[0]["Zip"],
                Name = drivAddr[0]["FullName"].ToString(),
                Email = drivAddr[0]["EmailAddress"].ToString()
            };
            // The violation and action info texts go along with the recipients, CC and BCC lists,
            // safety contact and template name. The owner text and group message are both empty
            // here.
            docuSign.sendDocuSignComms(sentToDrivers, _CC, _BCC, _strOwnerFinal, groupMessage, strSafetyPerson, strSafetyEMAIL, strJustClickButtonsDoc, "","", thisDrivAddr, rtxtSafetyViolationWarningViolationInfo.Text, rtxtSafetyViolationWarningActionInfo.Text);

        }

        private void btnSafetyViolationWarningExit_Click(object sender, EventArgs e)
        {
            // Closing the panel also hides the driver safety browser and clears the status line.
            panelSafetyViolationWarning.SendToBack();
            panelSafetyViolationWarning.Visible = false;
            webBrowserDriverSafety.Visible = false;
            lblSafetyViolationWarningStatusUpdate.Text = "";
        }

        private void btnSafetyShowFormattedText_Click(object sender, EventArgs e)
        {
        }

        private void btnSearchForSection_Click(object sender, EventArgs e)
        {
            // A blank entry is ignored, so no search runs.
            if (!string.IsNullOrWhiteSpace(txtSearchForSection.Text))
            {
                get_regulation_and_guidance(txtSearchForSection.Text, "");
            }
        }

        private void btnSearchForText_Click(object sender, EventArgs e)
        {
            try
            {
                string searchText = txtSearchForText.Text;

                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    int pageNumberF = 0;
                    // Results always start at page 0, and the search text goes into the query
                    // string as it was typed.
                    string searchLink = $"https://www.fmcsa.dot.gov/guidance?keywords={searchText}&issued_date_from=&field_issued_date_value_1=&page={pageNumberF.ToString()}";
                    webBrowserViolationQuestionSearch.ScriptErrorsSuppressed = true;
                    // Navigate only starts an asynchronous load, so DocumentText read right after
                    // it does not yet hold the results page.
                    webBrowserViolationQuestionSearch.Navigate(searchLink);
                    var _str = webBrowserViolationQuestionSearch.DocumentText;
                }
            }
            catch
            {

            }
        }

        private void btnViewFineGuidelines_Click(object sender, EventArgs e)
        {
            string searchLink = $"https://www.fmcsa.dot.gov/information-systems/prism/ufa-fines-table";
            webBrowserViolationQuestionSearch.ScriptErrorsSuppressed = true;
            webBrowserViolationQuestionSearch.Navigate(searchLink);
        }

        private void btnGetGuidance_Click(object sender, EventArgs e)
        {
            // The section number is taken from linkLabel1's current text, through the same parsing
            // as a typed search.
            get_regulation_and_guidance(linkLabel1.Text, "");
        }

        private void get_regulation_and_guidance(string sectionNumberSource, string strToSearchFor = "")
        {
            // The placeholder token in this page is replaced with a "Searching for ..." message
            // for each browser while the holders load.
            string _richText = "<!DOCTYPE html><html><head><title> Page Title </title> </head> <body> <br><br><h1 style='color: blue; text-align:center; font-size:300%;'> kengidinge_lapha </h1> </body> </html> ";

            webBrowserViolationQuestionSearch.Visible = webBrowserViolationRegulationSearch.Visible = true;

            try
            {
                // The first dotted number wins, so "§ 390.11(b)" gives "390.11". Text with no dot
                // falls back to the first run of digits, so "Part 395" gives "395".
                string sectionNumber = Regex.Match(sectionNumberSource, @"[0-9]{1,3}\.[0-9]{1,3}").Value.ToString();

                if (sectionNumber == "")
                {
                    sectionNumber = Regex.Match(sectionNumberSource, @"[0-9]{1,3}").Value.ToString();
                }


                // Substring(0, 3) needs at least three characters. A match such as "39", or no
                // digits at all, throws here, and the empty catch ends the search before anything
                // navigates.
                sectionMain = sectionNumber.Substring(0, 3);       // "390"
                // Removing sectionMain and the dot turns "390.11" into "11" and "395" into "". An
                // empty part leaves the dot out of the labels.
                sectionPart = sectionNumber.Replace(sectionMain, "").Trim('.'); // ".11" now just "11"

                webBrowserViolationQuestionSearch.DocumentText = _richText.Replace("kengidinge_lapha", "Searching for Questions & Guidance for Section " + sectionMain + "." + sectionPart);
                webBrowserViolationRegulationSearch.DocumentText = _richText.Replace("kengidinge_lapha", "Searching for Regulation for Section " + sectionMain + "." + sectionPart);

                // For 390.11, the regulation link ends in "/section/390.11", the guide link opens
                // eCFR part 390, and the follow link adds the anchor "#se49.5.390_111".
                string _reglink = "https://www.fmcsa.dot.gov/regulations/title49/section/" + sectionMain + "." + sectionPart;
                string _guideLink = "https://www.ecfr.gov/cgi-bin/retrieveECFR?gp=1&ty=HTML&h=L&mc=true&=PART&n=pt49.5." + sectionMain;
                string _followLInk = _guideLink + "#se49.5." + sectionMain + "_1" + sectionPart;

                // A Label treats a single "&" as a mnemonic marker, so "&&" is needed to display
                // one ampersand.
                label2.Text = "Questions && Guidance:  Section " + sectionMain + (sectionPart != "" ? "." + sectionPart : "");
                webBrowserViolationQuestionSearch.ScriptErrorsSuppressed = webBrowserViolationQuestionSearchHolder.ScriptErrorsSuppressed = true;

                if (!String.IsNullOrWhiteSpace(_reglink))
                {
                    // The question holder loads the FMCSA regulation page, and its
                    // DocumentCompleted handler pulls the questions and guidance out of it.
                    webBrowserViolationQuestionSearchHolder.Navigate(_reglink);
                }

                label1.Text = "Regulation:  Section " + sectionMain + (sectionPart != "" ? "." + sectionPart : "");
                webBrowserViolationRegulationSearch.ScriptErrorsSuppressed = webBrowserViolationRegulationSearchHolder.ScriptErrorsSuppressed = true;
                if (!String.IsNullOrWhiteSpace(_followLInk))
                {
                    // The regulation holder loads the eCFR part page, and its DocumentCompleted
                    // handler extracts the section whose anchor matches.
                    webBrowserViolationRegulationSearchHolder.Navigate(_followLInk);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// When no driver matches, every field of the result keeps its default value, and the
        /// status label still shows the attempt.
        /// </summary>
        private selectedSafetyDriverInfo getSelectedDriverContactInfo(string driverNumb = "")
        {
            selectedSafetyDriverInfo _ss = new selectedSafetyDriverInfo();
            DataRow[] _driveri = getData.getTableData("Drivers").Select("DriverNumber = '" + (driverNumb ?? "").Replace("'", "''") + "'");
            if (_driveri.Count() > 0)
            {
                _ss.driverNumber = driverNumb;
                _ss.driverPhone = format.phoneFormat(_driveri[0]["CellPhone"].ToString());
                _ss.driverName = _driveri[0]["FullName"].ToString();
                _ss.driverEmail = _driveri[0]["EmailAddress"].ToString();
                // The provider text is a template in which the token "10digitphonenumber" is
                // replaced by the bare digits of the formatted phone, so "214-555-0100" inserts
                // "2145550100".
                _ss.driverPhoneTextFormatted = _driveri[0]["CellPhoneProvider"].ToString().Replace("10digitphonenumber", _ss.driverPhone.Replace("-", ""));
            }

            label5.Text = "Processing: " + _ss.driverNumber + " : " + _ss.driverName + " : " + _ss.driverPhone + " : " + _ss.driverEmail;

            return _ss;
        }

        private void btnSafetySendGuidance_Click(object sender, EventArgs e)
        {
            string senderInfo = "";

            string driverInfo = "Enter A Valid Email Address Here";
            // The recipient is the email address of the driver chosen in the log-book violations
            // combo, not the driver chosen in the warning panel.
            string _driverNumb = cmbGetLogBookViolationsDriver.SelectedValue.ToString();
            driverInfo = getSelectedDriverContactInfo(_driverNumb).driverEmail;

            #region "Questions & Guidance Section"
            string guidanceFound = richTextBoxSafetyGuidanceHolder.Text;
            string regulationFound = richTextBoxSafetyRegulationHolder.Text;

            // A separate mail is built for each holder box that is not empty. The guidance goes
            // out as quiz preparation and the regulation goes out as training material. The
            // subject ends with the section, for example "390.11".
            if (guidanceFound != "")
            {
                // Splitting on commas lets one email field hold several recipients. "".Split(',')
                // yields a list holding one empty string, and that list is used for both the CC
                // and BCC lists.
                emailDataFunction newEmail = new emailDataFunction(senderInfo, driverInfo.Split(',').ToList(), "".Split(',').ToList(), "".Split(',').ToList(), "Quiz Preparation Material _ Relevant Regulation: " + sectionMain + (sectionPart != "" ? "." + sectionPart : ""), guidanceFound, true, new List<string>(), "Display", "", "");
            }

            if (regulationFound != "")
            {
                emailDataFunction newEmail = new emailDataFunction(senderInfo, driverInfo.Split(',').ToList(), "".Split(',').ToList(), "".Split(',').ToList(), "Training Material _ Relevant Regulation: " + sectionMain + (sectionPart != "" ? "." + sectionPart : ""), regulationFound, true, new List<string>(), "Display", "", "");
            }

            #endregion
        }

        private void cmbDocuSignSelectDisciplinaryAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Calling the violation grid's selection handler with a null EventArgs reruns its
                // logic for the current row, so it reflects the new disciplinary action. Any
                // exception from it is ignored.
                dgvSearchViolation_SelectionChanged(dgvSearchViolation, null);
            }
            catch
            {

            }
        }
    }
}
