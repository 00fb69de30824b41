/*
 * Uploads one document through ftp_Save_Doc, checks that it reached the server, and then writes
 * one tblTestDocs row for each load or other id it belongs to, all over a single MySQL connection.
 * All of the work runs in the constructor, so callers read UploadStatus and Doc_Name once it
 * returns. Nothing reaches the database unless the local file exists and the server check passes.
 * For department 1001 Confirmation and BOL documents, each row's load also gets its paperwork flag
 * set and its ReadyToInvoice value recomputed. When every row is written, the shared
 * frmELNEBEX.updateLoadsNow flag is set to "Yes".
 */
using System;
using System.Collections.Generic;
using System.IO;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.files_ftp
{
    /// <summary>
    /// Uploads a finished document (settlement, statement, emailed attachment) to the documents
    /// server with a local copy under doc_Destination\dept, and records it in tblTestDocs as the
    /// document window does: one row for loadNumber/otherIDNumber, plus one row for each load in
    /// loadNumbers and each id in otherIDs. For a load's Confirmation or BOL the load's
    /// RateConfirmation/BOL/ReadyToInvoice flags are set. The result is in UploadStatus.
    /// </summary>
    public class uploadFiles
    {
        /// <summary>
        /// Holds "Missing File" when the source is absent and "Failed" when no name came back or
        /// the server check fails; otherwise it holds the save status ftp_Save_Doc reported.
        /// </summary>
        public string UploadStatus { get; private set; } = "";
        public string Doc_Name { get; private set; } = "";

        public uploadFiles(string sourceFile, string loadNumber, string otherIDNumber, string docDate, string docName, string docTitle, string dept,
            string docKey = "", List<string> loadNumbers = null, List<string> otherIDs = null, string submittedBy = null)
        {
            // Returning here leaves Doc_Name empty and makes no server or database call.
            if (!File.Exists(sourceFile)) { UploadStatus = "Missing File"; return; }
            var upload = new ftp_Save_Doc(sourceFile, docName, loadNumber ?? "", otherIDNumber ?? "", docTitle, dept, frmELNEBEX._MC);
            Doc_Name = upload.Doc_Name;
            UploadStatus = upload.SaveStatus;
            // The row insert needs the stored name, so an empty name counts as a failed upload
            // just as a negative server check does.
            if (string.IsNullOrEmpty(Doc_Name) || !ftp_Save_Doc.CheckIfFileExistsOnServer_Light(Doc_Name, dept))
            {
                UploadStatus = "Failed";
                return;
            }

            // The main pair is always the first row. Extra ids skip blanks and any copy of the
            // main value: with loadNumber "A" and loadNumbers {"A", "", "B"}, the rows are (A,
            // other) and (B, other).
            var rows = new List<(string load, string other)> { (loadNumber, otherIDNumber) };
            foreach (var l in loadNumbers ?? new List<string>()) { if (!string.IsNullOrWhiteSpace(l) && l != loadNumber) rows.Add((l, otherIDNumber)); }
            foreach (var o in otherIDs ?? new List<string>()) { if (!string.IsNullOrWhiteSpace(o) && o != otherIDNumber) rows.Add((loadNumber, o)); }
            DateTime date;
            // A docDate that cannot be parsed falls back to the current time, so Doc_Date is never
            // empty.
            string doc_Date = DateTime.TryParse(docDate, out date) ? date.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The size is taken from the local source file, not from the server copy.
            long size = new FileInfo(sourceFile).Length;

            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                conn.Open();
                foreach (var row in rows)
                {
                    // DocKey joins the row's values with "_". CONCAT_WS skips NULL arguments, so a
                    // missing load or other id adds nothing to the key.
                    using (MySqlCommand cmd = new MySqlCommand("INSERT IGNORE INTO tblTestDocs (Doc_ID, Doc_Name, Doc_Size,Doc_Date,LoadNumber,OtherIDNumber,Doc_Dept,Doc_MC,Doc_Title,Other1,Other2,Other3,submittedBy,dateSubmitted,DocKey) " +
                        "VALUES(NULL, @Doc_Name, @Doc_Size,@Doc_Date,@LoadNumber,@OtherIDNumber,@Doc_Dept,@Doc_MC,@Doc_Title,'','',@Other3,@submittedBy,@dateSubmitted,CONCAT_WS('_',@Doc_Name,@Doc_Size,@Doc_Date,@LoadNumber,@OtherIDNumber,@Doc_Dept,@Doc_MC,@Doc_Title))", conn))
                    {
                        cmd.Parameters.AddWithValue("@Doc_Name", Doc_Name);
                        cmd.Parameters.AddWithValue("@Doc_Size", size);
                        cmd.Parameters.AddWithValue("@Doc_Date", doc_Date);
                        // Blank ids are stored as NULL rather than as empty strings.
                        cmd.Parameters.AddWithValue("@LoadNumber", string.IsNullOrWhiteSpace(row.load) ? (object)null : row.load);
                        cmd.Parameters.AddWithValue("@OtherIDNumber", string.IsNullOrWhiteSpace(row.other) ? (object)null : row.other);
                        cmd.Parameters.AddWithValue("@Doc_Dept", dept);
                        cmd.Parameters.AddWithValue("@Doc_MC", frmELNEBEX._MC);
                        cmd.Parameters.AddWithValue("@Doc_Title", docTitle);
                        cmd.Parameters.AddWithValue("@Other3", docKey ?? "");
                        cmd.Parameters.AddWithValue("@submittedBy", submittedBy ?? time.getUserName());
                        cmd.Parameters.AddWithValue("@dateSubmitted", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        cmd.ExecuteNonQuery();
                    }
                    // Only rows that carry a load are flagged, so a document attached to several
                    // loads updates each of them.
                    if (dept == "1001" && (docTitle == "Confirmation" || docTitle == "BOL") && !string.IsNullOrWhiteSpace(row.load))
                    {
                        // The two statements run in this order so the ReadyToInvoice recomputation
                        // sees the flag just set. It becomes 'Yes' only once both RateConfirmation
                        // and BOL are set; otherwise it is NULL.
                        using (MySqlCommand cmd = new MySqlCommand("UPDATE tblLoads1 SET is_new = NULL," + (docTitle == "Confirmation" ? "RateConfirmation = 'Confirmation'" : "BOL = 'BOL'") +
                            " WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo; UPDATE tblLoads1 SET ReadyToInvoice = CASE WHEN RateConfirmation = 'Confirmation' AND BOL = 'BOL' THEN 'Yes' ELSE NULL END WHERE LoadNumber = @LoadNumber AND LoadThisCo = @LoadThisCo", conn))
                        {
                            cmd.Parameters.AddWithValue("@LoadNumber", row.load);
                            cmd.Parameters.AddWithValue("@LoadThisCo", frmELNEBEX._MC);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            // This is reached only after every row has been written; the early returns above leave
            // the flag unchanged.
            frmELNEBEX.updateLoadsNow = "Yes";
        }

        /// <summary>One file to place on an SFTP server: staged under a temporary extension, then renamed.</summary>
        public class sftpFiles
        {
            public string sftpFile { get; set; }
            public string sftpFolder { get; set; }
            public string sourceFile { get; set; }
            public string sftpTemporaryExtension { get; set; }
            public string sftpPermanentExtension { get; set; }
        }
    }
}
