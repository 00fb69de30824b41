/*
 * Manages the setup screen's login users, broker packet and logo documents, and a few settings and
 * request emails. Choosing a staff member in cmbSelectUser or clicking a row in dgvStaffUserNames
 * fills the edit fields from that login row. Saving checks those fields, inserts or updates
 * tblPwaosrsd, then reloads the grid and dropdown through btnUserGetData_Click. Document uploads
 * save the chosen file under a tick-based name through ftp_Save_Doc, copy it into the local
 * department folder, and record it in tblTestDocs. The remaining handlers set static flags on
 * frmELNEBEX, compose request emails on a background worker, or save API and email records through
 * updateData.insertUpdateSQL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaterialSkin.Controls;
using System.Data;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Threading;

using SyneRex.DataAccess;
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.time_settings;
using System.Linq;
using SyneRex.BusinessLogic.messages;
using System.IO;
using static SyneRex.BusinessLogic.Load_Data;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{
    partial class frmSetup
    {
        #region USERS

        /// <summary>
        /// Reloads the staff dropdown and the login grid for the current MC. The grid's DataSource
        /// must be set before cmbSelectUser_SelectedIndexChanged is called, because that handler
        /// reads its rows from the grid.
        /// </summary>
        private void btnUserGetData_Click(object sender, EventArgs e)
        {
            DataTable dtstaffTBL = getData.get_dt(getData.getTablesFromDB("Dispatchers"));

            // A copy is bound to the dropdown so the computed column is added to the copy and not
            // to dtstaffTBL, which the background worker below passes back to getTablesFromDB.
            DataTable copyDt = dtstaffTBL.Copy();

            // The expression column joins three fields. For example, sStaffNumber 105, sFirstName
            // A and sLastName B display as "105  -  A B". The Contains check skips the add if the
            // column already exists, because adding a duplicate column name throws.
            if (!copyDt.Columns.Contains("Display"))
                copyDt.Columns.Add("Display", typeof(string), @"sStaffNumber + '  -  ' + sFirstName + ' ' + sLastName");

            //load combobox
            cmbSelectUser.DataSource = copyDt;
            cmbSelectUser.DisplayMember = "Display";
            // The value member is a staff number, which cmbSelectUser_SelectedIndexChanged matches
            // against the grid's staffNum column.
            cmbSelectUser.ValueMember = "sStaffNumber";

            // These names get their own tblPwaosrsd row added back through the UNION built below.
            List<string> userLevelsALLOWED_t0_LogIN_NON_Admins = new List<string>();
            userLevelsALLOWED_t0_LogIN_NON_Admins.Add("Manager");
            userLevelsALLOWED_t0_LogIN_NON_Admins.Add("Safety");
            userLevelsALLOWED_t0_LogIN_NON_Admins.Add("Accounting");

            // The login name is compared with "Admin", "Support" and "IT". On a match no filter is
            // added. Otherwise the query gets a NOT ... IN condition on UserLevel against 'Admin'
            // and 'Manager'.
            string where_UserLevel = new List<string> { "Admin", "Support", "IT" }.Contains(frmLogin.user_Name) ? "" : " AND NOT(UserLevel) IN('Admin','Manager')";

            // When the login name is "Manager", "Safety" or "Accounting", this unions in the rows
            // whose UserName equals that login name. Those rows appear even if the UserLevel
            // filter would drop them. UNION also removes rows that come back twice.
            string UNION_NON_Admins = userLevelsALLOWED_t0_LogIN_NON_Admins.Contains(frmLogin.user_Name) ? " UNION (SELECT * FROM tblPwaosrsd WHERE MC = '" + frmELNEBEX._MC + "' AND UserName = '" + MySqlHelper.EscapeString(frmLogin.user_Name) + "')" : "";

            //query
            string query = "SELECT * FROM tblPwaosrsd WHERE MC = '" + frmELNEBEX._MC + "'" + where_UserLevel + UNION_NON_Admins + " ORDER BY staffNum DESC";

            // The main query keeps only rows for frmELNEBEX._MC, newest staffNum first.
            DataTable dt = get_dt(query);

            //load datagridview for Drivers
            string[] userList = "UserName,Password,UserLevel,Locked,LoggedIn,staffNum".Split(',');
            // These two columns stay visible but cannot be edited in the grid; they are changed
            // only through the edit fields.
            string[] hiddenUserList = "UserName,staffNum".Split(',');

            // dtLog_In keeps the loaded table so btnUserDataClear_Click can clone its schema.
            dtLog_In = dt;

            dgvStaffUserNames.DataSource = dt;
            // Called directly, with the grid source now set, so the edit fields show the login of
            // the staff member already selected in the dropdown.
            cmbSelectUser_SelectedIndexChanged(cmbSelectUser, EventArgs.Empty);
            dgvStaffUserNames.Height = 250;

            // Hides every column not named in userList, such as IP_ID and MC. They stay in the row
            // data, where the click handlers read IP_ID.
            foreach (DataGridViewColumn column in dgvStaffUserNames.Columns)
            {
                if (userList.Contains(column.Name.ToString()) == false)
                    column.Visible = false;
            }

            foreach (string n in hiddenUserList)
            {
                dgvStaffUserNames.Columns[n].ReadOnly = true;
                dgvStaffUserNames.Columns[n].DefaultCellStyle.BackColor = Color.FromName("LightGray");
            }

            dgvStaffUserNames.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            dgvStaffUserNames.Visible = true;

            // Refreshes dtstaffTBL from the Dispatchers table on a worker thread. The completion
            // handler is empty.
            BackgroundWorker auto_update = new BackgroundWorker();
            auto_update.DoWork += (s, ee) =>
            {
                getData.getTablesFromDB("Dispatchers", dtstaffTBL, "");
            };
            auto_update.RunWorkerCompleted += (s, ee) =>
            {

            };
            auto_update.RunWorkerAsync();

            // Keeps processing window messages until the worker ends, so the method does not
            // return before the refresh is done.
            while (auto_update.IsBusy) { Application.DoEvents(); }
        }

        /// <summary>
        /// Checks the edit fields and writes one tblPwaosrsd row: an insert when no IP_ID is shown,
        /// otherwise an update of that IP_ID. If any check fails, nothing is written and the
        /// failing controls turn red.
        /// </summary>
        private void btnUserSaveData_Click(object sender, EventArgs e)
        {
            string dispatchID = "";
            // Empty when no staff member is selected; that fails the dispatcher check below.
            if (cmbSelectUser.SelectedValue != null && cmbSelectUser.SelectedValue.ToString() != "") dispatchID = cmbSelectUser.SelectedValue.ToString();

            //all possible user levels
            List<string> user_Levels = getData.getTableData("ListItems").AsEnumerable()
                .Cast<DataRow>().Where(d_r => d_r["Category"].ToString() == "UserLevels")
                .Select(d_r => d_r["ListItem"].ToString()).ToList();

            //all possible answers for whether user is locked or not
            List<string> yesNO_List = new List<string> { "Yes", "No" };

            // Gathers every control that fails a check, so all of them can be marked at once.
            List<Control> colorCodeControls_IfEmpty_OR_Invalid = new List<Control>();

            //userlevel
            if (user_Levels.Contains(txtUserLevel.Text) == false)
            {
                // UserLevel must match one of the ListItem values in the "UserLevels" category
                // exactly, including case.
                txtUserLevel.BackColor = Color.Red;
                colorCodeControls_IfEmpty_OR_Invalid.Add(txtUserLevel);
            }

            //answer for locked
            if (yesNO_List.Contains(cmbUserActive.Text) == false)
            {
                // Locked accepts only "Yes" or "No".
                cmbUserActive.BackColor = Color.Red;
                colorCodeControls_IfEmpty_OR_Invalid.Add(cmbUserActive);
            }

            //user pass
            if (String.IsNullOrWhiteSpace(txtUserPassword.Text))
                colorCodeControls_IfEmpty_OR_Invalid.Add(txtUserPassword);

            //user name
            if (String.IsNullOrWhiteSpace(txtUserName.Text))
                colorCodeControls_IfEmpty_OR_Invalid.Add(txtUserName);

            //dispatcher ID
            if (String.IsNullOrWhiteSpace(dispatchID))
                colorCodeControls_IfEmpty_OR_Invalid.Add(cmbSelectUser);

            // Any entry in the list blocks the save.
            if (colorCodeControls_IfEmpty_OR_Invalid.Count > 0)
            {
                //do nothing, but show empty fields in red
                foreach (Control cv in colorCodeControls_IfEmpty_OR_Invalid) { cv.BackColor = Color.Red; }
            }
            else
            {
                //update command
                string updateIt = @"UPDATE tblPwaosrsd SET UserName = @UserName, 
 Password = @Password, 
 UserLevel = @UserLevel, 
 MC = @MC, 
 Locked = @Locked, 
 LockingIP = @LockingIP, 
 SetupIP = @SetupIP, 
 DateSetup = @DateSetup, 
 LoggedIn = @LoggedIn, 
 unik_User_ID = @unik_User_ID 
WHERE IP_ID = @IP_ID";

                //insert command
                string insertIt = "INSERT IGNORE INTO tblPwaosrsd (IP_ID,staffNum,UserName,Password,UserLevel,MC,Locked,LockingIP,SetupIP,DateSetup,LoggedIn,unik_User_ID) " +
                    "VALUES(@IP_ID,@staffNum,@UserName,@Password,@UserLevel,@MC,@Locked,@LockingIP,@SetupIP,@DateSetup,@LoggedIn,@unik_User_ID)";

                // A blank lblUser_ID_ID means the row was not loaded from the grid, so it is
                // inserted. A value means the row with that IP_ID is updated.
                string finalQuery = insertIt;
                if (String.IsNullOrWhiteSpace(lblUser_ID_ID.Text) == false)
                    finalQuery = updateIt;

                // This value is written as SetupIP, and also as LockingIP when Locked is "No".
                string userIP = time.getUserName();

                //save and pass...
                using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                {
                    conn.Open();

                    using (MySqlCommand command = new MySqlCommand(finalQuery, conn))
                    {
                        // Passed as null when the label is blank, which is the insert case. The
                        // update uses it in its WHERE clause.
                        command.Parameters.AddWithValue("@IP_ID", (String.IsNullOrWhiteSpace(lblUser_ID_ID.Text.Trim()) ? (string)null : lblUser_ID_ID.Text.Trim()));
                        // Only the insert statement uses @staffNum. An update leaves the row's
                        // staffNum as it was.
                        command.Parameters.AddWithValue("@staffNum", dispatchID.Trim());
                        command.Parameters.AddWithValue("@UserName", txtUserName.Text.Trim());
                        command.Parameters.AddWithValue("@Password", txtUserPassword.Text.Trim());
                        command.Parameters.AddWithValue("@UserLevel", txtUserLevel.Text.Trim());
                        command.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                        command.Parameters.AddWithValue("@Locked", cmbUserActive.Text.Trim());
                        // LockingIP is null whenever Locked is "Yes".
                        command.Parameters.AddWithValue("@LockingIP", (cmbUserActive.Text.Trim() == "No" ? userIP : null));
                        command.Parameters.AddWithValue("@SetupIP", userIP);
                        command.Parameters.AddWithValue("@DateSetup", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Both statements write LoggedIn as null, so saving a user also clears the
                        // logged-in marker.
                        command.Parameters.AddWithValue("@LoggedIn", null);
                        // Joins MC and user name with an underscore. For example, MC 123456 and
                        // user name jdoe give "123456_jdoe".
                        command.Parameters.AddWithValue("@unik_User_ID", frmELNEBEX._MC + "_" + txtUserName.Text.Trim());

                        // With INSERT IGNORE, a row that would duplicate a unique key is skipped
                        // instead of raising an error.
                        command.ExecuteNonQuery();
                    }
                }

                //clear fields
                lblUser_ID_ID.Text = "";
                // Clearing lblUser_ID_ID with the fields makes the next save an insert unless a
                // row is loaded again.
                txtUserName.Text = "";
                txtUserPassword.Text = "";
                txtUserLevel.Text = "";
                cmbUserActive.Text = "";

                //reload Users data
                btnUserGetData_Click(btnUserGetData, null);
            }
        }

        /// <summary>
        /// Empties the edit fields and the grid.
        /// </summary>
        private void btnUserDataClear_Click(object sender, EventArgs e)
        {
            lblUser_ID_ID.Text = "";
            txtUserName.Text = "";
            txtUserPassword.Text = "";
            txtUserLevel.Text = "";
            cmbUserActive.Text = "";

            //clear staff TABLE
            dgvStaffUserNames.DataSource = dtLog_In.Clone();
        }

        /// <summary>
        /// Loads the first grid row whose staffNum equals the selected staff number into the edit
        /// fields.
        /// </summary>
        private void cmbSelectUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            string dispatchID = "";
            if (cmbSelectUser.SelectedValue != null && cmbSelectUser.SelectedValue.ToString() != "") dispatchID = cmbSelectUser.SelectedValue.ToString();

            //get shown datatable
            DataTable dt = (DataTable)dgvStaffUserNames.DataSource;
            // The grid has no DataSource until btnUserGetData_Click has run.
            if (dt == null) return;

            //extract and clear existing values
            DataRow[] dr = dt.Select("staffNum = '" + dispatchID.Trim() + "'");

            // The fields are cleared first. A staff member with no login row therefore leaves them
            // blank, with lblUser_ID_ID empty, so the next save inserts a new row.
            lblUser_ID_ID.Text = "";
            txtUserName.Text = "";
            txtUserPassword.Text = "";
            txtUserLevel.Text = "";
            cmbUserActive.Text = "";

            //set values
            if (dr.Count() > 0)
            {
                // Only the first match is used if several rows share the staff number.
                lblUser_ID_ID.Text = dr[0]["IP_ID"].ToString();
                txtUserName.Text = dr[0]["UserName"].ToString();
                txtUserPassword.Text = dr[0]["Password"].ToString();
                txtUserLevel.Text = dr[0]["UserLevel"].ToString();
                cmbUserActive.Text = dr[0]["Locked"].ToString();
            }
        }

        /// <summary>
        /// Copies the clicked row into the edit fields and moves the dropdown to that row's staff
        /// number.
        /// </summary>
        private void dgvStaffUserNames_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative indexes mean a header was clicked; those are skipped.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    DataGridViewRow row = dgvStaffUserNames.Rows[e.RowIndex];

                    if (!row.IsNewRow)
                    {
                        // The fields are cleared first. If a cell value read below throws, for
                        // example on a null Value, the empty catch ends the handler with only some
                        // fields filled.
                        lblUser_ID_ID.Text = "";
                        txtUserName.Text = "";
                        txtUserPassword.Text = "";
                        txtUserLevel.Text = "";
                        cmbUserActive.Text = "";

                        lblUser_ID_ID.Text = row.Cells["IP_ID"].Value.ToString();
                        txtUserName.Text = row.Cells["UserName"].Value.ToString();
                        txtUserPassword.Text = row.Cells["Password"].Value.ToString();
                        txtUserLevel.Text = row.Cells["UserLevel"].Value.ToString();
                        cmbUserActive.Text = row.Cells["Locked"].Value.ToString();

                        //set dispatchers dropdown
                        if (!String.IsNullOrWhiteSpace(row.Cells["staffNum"].Value.ToString())) cmbSelectUser.SelectedValue = row.Cells["staffNum"].Value.ToString();

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Does the same as a single click. If the row's LoggedIn cell is not empty, it also offers
        /// to log that user out.
        /// </summary>
        private void dgvStaffUserNames_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    DataGridViewRow row = dgvStaffUserNames.Rows[e.RowIndex];

                    if (!row.IsNewRow)
                    {
                        lblUser_ID_ID.Text = "";
                        txtUserName.Text = "";
                        txtUserPassword.Text = "";
                        txtUserLevel.Text = "";
                        cmbUserActive.Text = "";

                        lblUser_ID_ID.Text = row.Cells["IP_ID"].Value.ToString();
                        txtUserName.Text = row.Cells["UserName"].Value.ToString();
                        txtUserPassword.Text = row.Cells["Password"].Value.ToString();
                        txtUserLevel.Text = row.Cells["UserLevel"].Value.ToString();
                        cmbUserActive.Text = row.Cells["Locked"].Value.ToString();

                        //set dispatchers dropdown
                        if (!String.IsNullOrWhiteSpace(row.Cells["staffNum"].Value.ToString())) cmbSelectUser.SelectedValue = row.Cells["staffNum"].Value.ToString();

                        // A DBNull cell gives an empty string here, so users who are not logged in
                        // get no prompt.
                        if (!String.IsNullOrWhiteSpace(row.Cells["LoggedIn"].Value.ToString()))
                        {
                            //ask to unLogIn the user...
                            string answer = showAlert.msg_Question("Confirm that you are logging user '" + row.Cells["UserName"].Value.ToString() + "' out.", "LOGIN USER OUT");

                            // Only the answer "Yes" clears LoggedIn. Any other answer leaves the
                            // row as it is.
                            if (answer == "Yes")
                            {
                                //unlog user out
                                updateQRY("UPDATE tblPwaosrsd SET LoggedIn = NULL WHERE IP_ID = '" + MySqlHelper.EscapeString(row.Cells["IP_ID"].Value.ToString()) + "'");

                                //reload Users data
                                btnUserGetData_Click(btnUserGetData, null);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #endregion

        #region DOCUMENTS

        #region broker Packet

        /// <summary>
        /// Builds a Documents entry for each broker packet file and opens them together in the
        /// multi-document viewer.
        /// </summary>
        private void viewBrokerPacket()
        {
            List<String> allBrokerPacketFiles = ManageDocuments.getBrokerPacketFiles();

            List<Documents> listofDocsObjects_2View = new List<Documents>();

            foreach (string brkrPackD_Path in allBrokerPacketFiles)
            {
                string fileName = new FileInfo(brkrPackD_Path).Name;
                string fileTitle = "";
                // The title comes from a substring of the file name. Uploads replace spaces with
                // underscores, so "Form W-9" is stored as "…-Form_W-9.pdf" and matches here. Names
                // that match none of the three get an empty title.
                if (fileName.Contains("Authority_Letter")) fileTitle = "Authority_Letter";
                else if (fileName.Contains("Form_W-9")) fileTitle = "Form_W-9";
                else if (fileName.Contains("Insurance_Certificate")) fileTitle = "Insurance_Certificate";

                // Every entry gets department "1018" and no load number. Its date is the file's
                // local creation time as text.
                Documents doc = new Documents { Doc_Name = fileName, LoadNumber = "", Doc_Dept = "1018", Doc_Title = fileTitle, 
                    Doc_Date = new FileInfo(brkrPackD_Path).CreationTime.ToString() };
                listofDocsObjects_2View.Add(doc);
            }

            // With no files, no counter and no viewer are shown.
            if(allBrokerPacketFiles.Count > 0)
            {
                //display processing counter
                showAlert.getProcessingCounter("Broker Packet Documents", "Processing, please wait...", 500);

                // Waits about 300 ms on a worker while pumping messages, after the processing
                // counter appears and before the viewer opens.
                BackgroundWorker delay = new BackgroundWorker();
                delay.DoWork += (sb, eeb) =>
                {
                    Thread.Sleep(300);
                };
                delay.RunWorkerCompleted += (sb, eeb) =>
                {
                };

                delay.RunWorkerAsync();

                while (delay.IsBusy) { Application.DoEvents(); }

                //view files...
                ManageDocuments.docViewerMultiple(listofDocsObjects_2View);

                //stop processing counter
                showAlert.getProcessingCounter("", "");
            }
        }

        /// <summary>
        /// Uploads one PDF for the broker packet section. msgName is used as the text the user
        /// types to confirm, in the stored file name, and as Doc_Title.
        /// </summary>
        private void uploadBrokerPacketDocument(string msgName)
        {
            string doc_Dept = "1018";
            
            using (OpenFileDialog ofd = new OpenFileDialog() { Filter = "PDF Documents (*.pdf)|*.pdf" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(ofd.FileName))
                    {
                        //show inputbox to the user so that he can confirm item name to be saved...
                        string userInput = showAlert.confirmActionWithResponseData(msgName.ToUpper(), "UPLOADING " + msgName.ToUpper(), "Confirm your selection by typing " + msgName.ToUpper() + " below",
                            "Type '" + msgName.ToUpper() + "' here", "", "").answer_;

                        // Only a "Yes" result continues. Other results close the dialog without a
                        // message.
                        if (userInput == "Yes")
                        {
                            //use current ticksCount as document name
                            string docName = DateTime.Now.Ticks.ToString() + "-" + msgName.Replace(" ", "_") + ".pdf";

                            #region FTP UPLOAD

                            // The object is created only for its constructor's work and is not
                            // kept.
                            new ftp_Save_Doc(ofd.FileName, docName, "", "", msgName, "1018", frmELNEBEX._MC);

                            #endregion

                            #region COPY TO FOLDER

                            // The department subfolder under doc_Destination is created on first
                            // use.
                            if(!Directory.Exists(frmELNEBEX.doc_Destination + "\\" + doc_Dept))
                            {
                                Directory.CreateDirectory(frmELNEBEX.doc_Destination + "\\" + doc_Dept);
                            }

                            // An existing file with this name is left in place and not
                            // overwritten.
                            if (!File.Exists(frmELNEBEX.doc_Destination + "\\" + doc_Dept + "\\" + docName))
                                File.Copy(ofd.FileName, frmELNEBEX.doc_Destination + "\\" + doc_Dept + "\\" + docName);

                            #endregion

                            #region DOCUMENT DB INSERT

                            //save document details in tblTestDocs
                            string docKey = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", docName, new FileInfo(ofd.FileName).Length,
                                DateTime.Today.ToString("yyyy-MM-dd"), doc_Dept, frmELNEBEX._MC, msgName);

                            // INSERT IGNORE skips the row if its unique key already exists. Doc_ID
                            // is given as NULL.
                            updateData.updateQRY("INSERT IGNORE INTO tblTestDocs (Doc_ID,Doc_Name,Doc_Size,Doc_Date,Doc_Dept,Doc_MC,Doc_Title,submittedBy,DocKey) " +
                                                        String.Format("VALUES(NULL,'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')", MySqlHelper.EscapeString(docName),
                                                        new FileInfo(ofd.FileName).Length,
                                                        DateTime.Today.ToString("yyyy-MM-dd"),
                                                        doc_Dept, frmELNEBEX._MC, MySqlHelper.EscapeString(msgName), MySqlHelper.EscapeString(time.getUserName() ?? ""), MySqlHelper.EscapeString(docKey)));

                            #endregion


                        }
                    }
                }
                else
                {
                    // Shown only when the file dialog is cancelled.
                    showAlert.msg_Info("No document was selected", "NO DOCUMENT SELECTED");
                }
            }
        }

        private void btnViewBrokerPacket_Click(object sender, EventArgs e)
        {
            viewBrokerPacket();
        }

        private void btnAddInsuranceCertificate_Click(object sender, EventArgs e)
        {
            uploadBrokerPacketDocument("Insurance Certificate");
        }

        private void btnAddNewFormW9_Click(object sender, EventArgs e)
        {
            uploadBrokerPacketDocument("Form W-9");
        }

        private void btnAddNewAuthorityLetter_Click(object sender, EventArgs e)
        {
            uploadBrokerPacketDocument("Authority Letter");
        }

        #endregion

        #region company Logo

        /// <summary>
        /// Shows the most recently created logo file from the department 1018 folder in
        /// pictureBoxLogo.
        /// </summary>
        private void getLogoAndDisplay()
        {
            string doc_Dept = "1018";

            // Directory.CreateDirectory does nothing if the folder exists. Calling it first lets
            // GetFiles run on a new install.
            Directory.CreateDirectory(frmELNEBEX.doc_Destination + @"\" + doc_Dept);
            // The search pattern is the same base name that btnUploadLatestCompanyLogo_Click puts
            // in uploaded logo names.
            string[] files = Directory.GetFiles(frmELNEBEX.doc_Destination + @"\" + doc_Dept, "*ManageTrucksRightClient*");

            //read latest file and display
            if(files.Length > 0)
            {
                // Starting point for the search: files created on or before this time are never
                // picked. If none is newer, the name stays empty.
                DateTime latest = new DateTime(2010, 1, 1, 12, 00, 00);
                string extractedLatestLogoName = "";

                foreach (string fPath in files)
                {
                    FileInfo fInfo = new FileInfo(fPath);
                    DateTime fileDate = fInfo.CreationTime;

                    // Strictly later only, so of two files with the same time the first one listed
                    // wins.
                    if (fileDate > latest)
                    {
                        latest = fileDate;
                        extractedLatestLogoName = fPath;
                    }
                }

                //load image
                try
                {
                    // An empty path or an unreadable image throws, and the empty catch leaves the
                    // current image in place.
                    pictureBoxLogo.Image = Image.FromFile(extractedLatestLogoName);
                }
                catch { }
            }
        }

        /// <summary>
        /// Uploads a new logo image, stores it like the broker documents, and shows it at once.
        /// </summary>
        private void btnUploadLatestCompanyLogo_Click(object sender, EventArgs e)
        {
            string msgName = "Logo";
            string doc_Dept = "1018";
            string theFileName = "ManageTrucksRightClient";

            // Builds the dialog filter for png, jpg and jpeg files in both cases.
            string fTypes = file_actions.getFileFilterDone("All Image Files", "png,jpg,jpeg", "PNG,JPG,JPEG");

            using (OpenFileDialog ofd = new OpenFileDialog() { Filter = fTypes })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(ofd.FileName))
                    {
                        //show inputbox to the user so that he can confirm item name to be saved...
                        string userInput = showAlert.confirmActionWithResponseData(msgName.ToUpper(), "UPLOADING " + msgName.ToUpper(), "Confirm your selection by typing " + msgName.ToUpper() + " below",
                            "Type '" + msgName.ToUpper() + "' here", "", "").answer_;

                        if (userInput == "Yes")
                        {
                            //use current ticksCount + theFileName...
                            string docName = DateTime.Now.Ticks.ToString() + "-" + theFileName + "." + new FileInfo(ofd.FileName).Extension;
                            // Collapses the doubled dot to "<ticks>-…Client.png".
                            docName = docName.Replace("..", ".");

                            string localFile = Path.Combine(frmELNEBEX.doc_Destination, doc_Dept, docName);

                            #region FTP UPLOAD

                            // Like the broker uploads, the transfer object is created only for its
                            // constructor's work and is not kept.
                            new ftp_Save_Doc(ofd.FileName, docName, "", "", msgName, "1018", frmELNEBEX._MC);

                            #endregion

                            #region COPY TO FOLDER

                            if (!Directory.Exists(frmELNEBEX.doc_Destination + "\\" + doc_Dept))
                            {
                                Directory.CreateDirectory(frmELNEBEX.doc_Destination + "\\" + doc_Dept);
                            }

                            // The copy is skipped if the name already exists; the picture box
                            // below loads whatever is at localFile.
                            if (!File.Exists(localFile))
                                File.Copy(ofd.FileName, localFile);

                            #endregion

                            #region DOCUMENT DB INSERT

                            //save document details in tblTestDocs
                            string docKey = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", docName, new FileInfo(ofd.FileName).Length,
                                DateTime.Today.ToString("yyyy-MM-dd"), doc_Dept, frmELNEBEX._MC, msgName);

                            // Unlike the broker upload, msgName goes in unescaped here; its value
                            // is the fixed "Logo".
                            updateData.updateQRY("INSERT IGNORE INTO tblTestDocs (Doc_ID,Doc_Name,Doc_Size,Doc_Date,Doc_Dept,Doc_MC,Doc_Title,submittedBy,DocKey) " +
                                                        String.Format("VALUES(NULL,'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')", MySqlHelper.EscapeString(docName),
                                                        new FileInfo(ofd.FileName).Length,
                                                        DateTime.Today.ToString("yyyy-MM-dd"),
                                                        doc_Dept, frmELNEBEX._MC, msgName, MySqlHelper.EscapeString(time.getUserName() ?? ""), MySqlHelper.EscapeString(docKey)));

                            #endregion


                            //load image
                            pictureBoxLogo.Image = Image.FromFile(localFile);
                        }
                        else
                        {
                            showAlert.msg_Info("No document was processed.\nLogo was not processed or uploaded", "LOGO NOT PROCESSED");
                        }
                    }
                }
                else
                {
                    showAlert.msg_Info("No document was selected", "NO DOCUMENT SELECTED");
                }
            }
        }

        #endregion

        #endregion

        #region MISCELLANEOUS

        /// <summary>
        /// Copies the checkbox state into the static flag on frmELNEBEX. The caption and colour
        /// then show the flag: green for on, orange for off.
        /// </summary>
        private void cbxSettleAfterFactoringReceiptOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSettleAfterFactoringReceiptOnOff.Checked == true)
            {
                frmELNEBEX.SettleAfterFactoringReceipt = true;
            }
            else
            {
                frmELNEBEX.SettleAfterFactoringReceipt = false;
            }

            cbxSettleAfterFactoringReceiptOnOff.Text = "Factor Receipt Before Settling - " + (frmELNEBEX.SettleAfterFactoringReceipt ? "On" : "Off");

            cbxSettleAfterFactoringReceiptOnOff.BackColor = frmELNEBEX.SettleAfterFactoringReceipt ? Color.LightGreen : Color.Orange;
        }

        /// <summary>
        /// Same pattern as the factoring checkbox, for the log analysis flag.
        /// </summary>
        private void checkBoxShowLogAnalysisBeforeSettlement_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowLogAnalysisBeforeSettlement.Checked == true)
            {
                frmELNEBEX.showLogAnalysisBeforeSettlement = true;
            }
            else
            {
                frmELNEBEX.showLogAnalysisBeforeSettlement = false;
            }

            checkBoxShowLogAnalysisBeforeSettlement.Text = "Show Log Analysis Before Driver Settlement " + (frmELNEBEX.showLogAnalysisBeforeSettlement ? "On" : "Off");

            checkBoxShowLogAnalysisBeforeSettlement.BackColor = frmELNEBEX.showLogAnalysisBeforeSettlement ? Color.LightGreen : Color.Orange;
        }

        /// <summary>
        /// Composes a request email for an API key and hands it to emailThru_Outlook on a worker
        /// thread.
        /// </summary>
        private void btnRequestKeepTruckinAPI_Click(object sender, EventArgs e)
        {
            try
            {
                string timeOfDay = "";

                DateTime today = System.DateTime.Now;
                // Hours 0–11 give "morning", 12–17 "afternoon", 18–23 "evening". For example,
                // 17:59 is afternoon and 18:00 is evening.
                if (today.Hour < 12)
                {
                    timeOfDay = "morning";
                }
                else if (today.Hour < 18)
                {
                    timeOfDay = "afternoon";
                }
                else
                {
                    timeOfDay = "evening";
                }

                //email variables
                string ktAPISupportEmail = "apisupport@keeptruckin.com";
                string ktAPISupportEmailSubject = "KeepTruckin API - " + frmELNEBEX.c.compThisName + " - MC# " + frmELNEBEX._MC;
                string ktAPISupportEmailBody = "Good " + timeOfDay + @"<br><br>Would you kindly assign us an API for internal use with ManageTrucksRight." +
                    @"<br><br>Thank you for your assistance" +
                    "<br><br>" + frmELNEBEX.c.compThisName + "<br>MC# " + frmELNEBEX._MC;

                // The mail object is built inside DoWork. Any exception from the method's own code
                // is dropped by the empty catch below.
                BackgroundWorker send_MAIL = new BackgroundWorker();
                send_MAIL.DoWork += (s, ee) =>
                {
                    new emailThru_Outlook(frmELNEBEX.c.compEmail, new List<string> { ktAPISupportEmail }, new List<string> { }, new List<string> { }, ktAPISupportEmailSubject,
                                ktAPISupportEmailBody, true, new List<string> { }, null, "Display");
                };
                send_MAIL.RunWorkerCompleted += (s, ee) =>
                {

                };

                send_MAIL.RunWorkerAsync();

                // Pumps messages until the worker ends, so the button handler returns only after
                // the email call has finished.
                while (send_MAIL.IsBusy) { Application.DoEvents(); }
            }
            catch { }
        }

        /// <summary>
        /// Same flow as the API request, but the recipient is the given address and the body asks
        /// for invoice file transfer credentials.
        /// </summary>
        private void getFileUploadIntegration(string emailToSendTo)
        {
            try
            {
                string timeOfDay = "";

                DateTime today = System.DateTime.Now;
                if (today.Hour < 12)
                {
                    timeOfDay = "morning";
                }
                else if (today.Hour < 18)
                {
                    timeOfDay = "afternoon";
                }
                else
                {
                    timeOfDay = "evening";
                }

                //email variables
                string ktAPISupportEmail = emailToSendTo;
                string ktAPISupportEmailSubject = "Integration MC# " + frmELNEBEX._MC + " - " + frmELNEBEX.c.compThisName;
                string ktAPISupportEmailBody = "Good " + timeOfDay + @"<br><br>Would you kindly setup and send us the credentials for invoice file transfer using ManageTrucksRight." +
                    @"<br><br>Thank you for your assistance" +
                    "<br><br>" + frmELNEBEX.c.compThisName + "<br>MC# " + frmELNEBEX._MC;

                BackgroundWorker send_MAIL = new BackgroundWorker();
                send_MAIL.DoWork += (s, ee) =>
                {
                    new emailThru_Outlook(frmELNEBEX.c.compEmail, new List<string> { ktAPISupportEmail }, new List<string> { }, new List<string> { }, ktAPISupportEmailSubject,
                                ktAPISupportEmailBody, true, new List<string> { }, null, "Display");
                };
                send_MAIL.RunWorkerCompleted += (s, ee) =>
                {

                };

                send_MAIL.RunWorkerAsync();

                while (send_MAIL.IsBusy) { Application.DoEvents(); }
            }
            catch { }
        }

        /// <summary>
        /// Picks the integration address from frmELNEBEX.f.FNumberID. Any other ID leaves the
        /// address empty, and no email is composed.
        /// </summary>
        private void btnGetFileTransferSetup_Click(object sender, EventArgs e)
        {
            string emailToSendTo = "";

            if (frmELNEBEX.f.FNumberID == "1004") //rts
                emailToSendTo = "integration@factoring-partner.example";
            else if (frmELNEBEX.f.FNumberID == "1002") //tbcap
                emailToSendTo = "connect@tbcap.com";
            
            if (!string.IsNullOrWhiteSpace(emailToSendTo))
                getFileUploadIntegration(emailToSendTo);
        }

        /// <summary>
        /// Saves the text in txtKeepTruckinAPI as a "KT" provider row in tblAPI for the current MC.
        /// </summary>
        private void btnKeepTruckinAPISave_Click(object sender, EventArgs e)
        {
            string api = txtKeepTruckinAPI.Text;

            if (string.IsNullOrWhiteSpace(api)) return;

            // The key column starts as null. It is replaced below only when the user confirms
            // replacing an existing row.
            List<object> values = new List<object> { null, frmELNEBEX._MC, api, "KT" };

            // Loads the existing tblAPI rows for this MC.
            DataTable dt = getData.get_dt("SELECT * FROM tblAPI WHERE MC_Number = '" + frmELNEBEX._MC + "'");

            if (dt.Rows.Count > 0)
            {
                // Looks for existing rows whose API differs from the new text. Single quotes are
                // doubled for the filter expression. If the stored API already equals the input,
                // nothing is found and the key stays null.
                DataRow[] foundRow = dt.Select("NOT API = '" + api.Replace("'", "''") + "'");
                if (foundRow.Count() > 0)
                {
                    string api_ID = foundRow[0]["APIID"].ToString();
                    if (!string.IsNullOrWhiteSpace(api_ID))
                        if (api_ID.Trim() != api.Trim())
                        {
                            if (showAlert.confirmActionWithResponseData("REPLACE", "REPLACE CURRENT API WITH A NEW ONE", "Type 'REPLACE' in caps, in order to proceed.",
                                "Type 'REPLACE' here", "", "").answer_ == "Yes")
                            {
                                // With "Yes", the first differing row's APIID goes into values[0],
                                // so insertUpdateSQL gets that key. Any other answer keeps it
                                // null.
                                values[0] = api_ID;
                            }
                        }
                }

            }

            // The column list lines up in order with the four values.
            updateData.insertUpdateSQL("APIID,MC_Number,API,Provider", "tblAPI", "APIID", values);

        }

        /// <summary>
        /// Adds func_name as a department of a company email in tblThisCoEmail, creating the row if
        /// the address is not yet stored, then rebuilds frmELNEBEX.c.
        /// </summary>
        private void saveUpdateAppEmail(string emailFuncName, string func_name)
        {
            if (!string.IsNullOrWhiteSpace(emailFuncName) && emailFuncName.Contains("@") && emailFuncName.Length > 5)
            {
                if (showAlert.confirmActionWithResponseData(func_name ?? "", "SAVING " + func_name + " EMAIL", "Please type '" + func_name + "' in caps, to proceed.",
                    "Type '" + func_name + "' here", "", "").answer_ == "Yes")
                {
                    string thisCoEmailID = "";

                    string emailDept = "";
                    // Compares lowercased stored addresses with emailFuncName, which
                    // btnSavePOD_Email_Click passes already lowercased.
                    DataTable dt = getData.get_dt("SELECT * FROM tblThisCoEmail WHERE MC_Number = '" + frmELNEBEX._MC + "' AND LOWER(email) = '" + MySqlHelper.EscapeString(emailFuncName) + "'");
                    if (dt.Rows.Count > 0)
                    {
                        thisCoEmailID = dt.Rows[0]["ThisCoEmailID"].ToString();
                        emailDept = dt.Rows[0]["emailDept"].ToString();
                    }

                    // Adds the new department to the stored list unless the list already contains
                    // it as a substring. For example, "Billing" and "POD" give "Billing,POD",
                    // while a list already holding "POD" stays as it is.
                    if (emailDept.Length > 0 && !emailDept.Contains(func_name))
                        func_name = emailDept + "," + func_name;

                    //save a new account
                    updateData.insertUpdateSQL("ThisCoEmailID,email,emailDomain,emailCredentials,emailDept,emailPOPorIMAP,MC_Number,submittedBy",
                        "tblThisCoEmail", "ThisCoEmailID", new List<object> {
                        (string.IsNullOrWhiteSpace(thisCoEmailID) ? (object)null : thisCoEmailID),
                        emailFuncName, emailFuncName.Split('@')[1].Trim(), null, func_name /*name of the particular department*/,  null, frmELNEBEX._MC, time.getUserName()
                    });

                    //reload company carrier/broker data...
                    frmELNEBEX.c = new BusinessLogic.companyCarrier.company();
                }
            }
            else
                showAlert.msg_Info("", func_name + " Email Setup");
        }

        private void btnSavePOD_Email_Click(object sender, EventArgs e)
        {
            // The address is trimmed and lowercased before saving, which the LOWER(email) lookup
            // in saveUpdateAppEmail relies on.
            string emailFuncName = cmbSelectPOD_Email.Text.Trim().ToLower();
            string func_name = "POD";

            saveUpdateAppEmail(emailFuncName, func_name);
        }

        #endregion
    }
}
