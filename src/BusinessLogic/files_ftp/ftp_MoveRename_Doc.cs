/*
 * Renames a file on the documents FTP server with an FTP RENAME request. It uses the
 * ftpServerForDocs server and the ftpServerUser and ftpServerPword credentials, and records
 * "Success" or "Failed" in _Status. One constructor first makes sure both names carry the
 * MC-department prefix; the other sends the names exactly as given. Any exception, from a null
 * name to a refused rename, is caught and reported as "Failed".
 */
using System;
using System.Net;
using System.Configuration;

namespace SyneRex.BusinessLogic.files_ftp
{
    public class ftp_MoveRename_Doc
    {
        private string _status;

        public string _Status
        {
            get { return _status; }
        }

        public ftp_MoveRename_Doc(string currentDocName, string newDocName, string doc_Dept, string MC_Num)
        {
            try
            {
                string currentDocName_WithTicket = currentDocName;
                // With MC_Num "7" and doc_Dept "2" the prefix is "7-2-". "638-Invoice.pdf" has no
                // "7-2-" in its first 14 characters, so it becomes "7-2-638-Invoice.pdf", while
                // "7-2-638-Invoice.pdf" is left as is. A prefix longer than 14 characters can
                // never be found there, so it is always added.
                string preDocName = MC_Num + "-" + doc_Dept + "-";
                string newDocName_WithTicket = "FileRenamed.old";
                newDocName_WithTicket = newDocName;

                // Only the first 14 characters are checked, or the whole name when it is shorter.
                if (!currentDocName.Substring(0, Math.Min(14, currentDocName.Length)).Contains(preDocName))
                {
                    currentDocName_WithTicket = preDocName + currentDocName;
                }
                if (!newDocName_WithTicket.Substring(0, Math.Min(14, newDocName_WithTicket.Length)).Contains(preDocName))
                {
                    newDocName_WithTicket = preDocName + newDocName_WithTicket;
                }
                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, currentDocName_WithTicket));
                ftpWebRequest.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                ftpWebRequest.Method = WebRequestMethods.Ftp.Rename;
                // RenameTo takes only the new name; the request URI carries the current one.
                ftpWebRequest.RenameTo = newDocName_WithTicket;
                ftpWebRequest.UseBinary = false;
                ftpWebRequest.UsePassive = true;
                // The response is closed once it has been received.
                FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                ftpWebResponse.Close();
                // Reached only when GetResponse returns, since an error reply from the server
                // makes it throw a WebException.
                _status = "Success";
            }
            catch
            {
                _status = "Failed";
            }
        }
        /// <summary>
        /// Renames with both names used exactly as given; no prefix is added.
        /// </summary>
        public ftp_MoveRename_Doc(string currentDocName, string newDocName)
        {
            try
            {
                string currentDocName_WithTicket = currentDocName;
                string newDocName_WithTicket = "";
                newDocName_WithTicket = newDocName;

                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, currentDocName_WithTicket));
                ftpWebRequest.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                ftpWebRequest.Method = WebRequestMethods.Ftp.Rename;
                ftpWebRequest.RenameTo = newDocName_WithTicket;
                ftpWebRequest.UseBinary = false;
                ftpWebRequest.UsePassive = true;
                FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                ftpWebResponse.Close();
                _status = "Success";
            }
            catch
            {
                _status = "Failed";
            }
        }
    }
}
