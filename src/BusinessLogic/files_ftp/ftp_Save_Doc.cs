/*
 * Uploads documents to the documents FTP server and exposes the outcome through SaveStatus,
 * SavedFilePath and the read-only metadata properties. Two constructors also copy the file into a
 * local department folder. The static helpers check whether a single file exists on the server by
 * asking for its size, or list the server folder's entries. The second constructor builds its
 * prefix and folder from docu_MC and docu_Destination, so those fields are assigned first. It also
 * consults the private existence check so that it does not upload a name already on the server.
 * Upload and local copy are independent steps: a failed upload does not stop the copy.
 */
using System;
using System.IO;
using System.Net;
using System.Configuration;
using SyneRex.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SyneRex.BusinessLogic.files_ftp
{
    public class ftp_Save_Doc
    {
        /// <summary>
        /// Holds "Success", "File Exists" or "Failed". It stays null if a constructor never reaches
        /// a branch that sets it, for example when the single-argument constructor is given a path
        /// that does not exist.
        /// </summary>
        private string saveStatus;

        private string _loadNumber;
        public string LoadNumber
        {
            get { return _loadNumber; }
        }

        private string _otherIDNumber;
        public string OtherIDNumber
        {
            get { return _otherIDNumber; }
        }

        private string _doc_title;
        public string Doc_title
        {
            get { return _doc_title; }
        }

        private string _dept;
        public string Dept
        {
            get { return _dept; }
        }

        private string _doc_Name;
        public string Doc_Name
        {
            get { return _doc_Name; }
        }

        public string SaveStatus
        {
            get { return saveStatus; }
        }


        /// <summary>
        /// Set before the upload, so it holds the intended local path even when the upload or the
        /// copy fails.
        /// </summary>
        private string _savedFilePath;

        public string _MC
        {
            get { return docu_MC; }
        }
        public string doc_Destination
        {
            get { return docu_Destination; }
        }

        public string SavedFilePath
        {
            get { return _savedFilePath; }
        }

        /// <summary>
        /// Backing fields for the read-only _MC and doc_Destination properties, filled from the
        /// constructor arguments.
        /// </summary>
        private string docu_Destination;
        private string docu_MC;

        /// <summary>
        /// Same rule as in the download class. It throws IOException unless the resolved fullPath
        /// starts with the resolved base plus a separator, ignoring case, so a name such as
        /// ..\x.pdf resolves outside the folder and throws.
        /// </summary>
        private static void EnsureInsideFolder(string baseFolder, string fullPath)
        {
            string baseFull = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string targetFull = Path.GetFullPath(fullPath);
            if (!targetFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Document path is outside its destination folder.");
            }
        }

        /// <summary>
        /// Static version that builds the prefix from frmELNEBEX._MC; a WebException, including a
        /// missing file, returns false.
        /// </summary>
        public static bool CheckIfFileExistsOnServer_Light(string fileNameSrc, string _dept, string justChecking = "")
        {
            // The overload below is an instance method without the optional parameter, so a
            // two-argument call inside this class binds to it. This static version is reached with
            // three arguments or from outside the class.
            string ftpFullPath = string.Format("{0}{1}/", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString);
            string preDocName = frmELNEBEX._MC + "-" + _dept + "-";

            // Only the file name part is used. With _MC "7" and _dept "2",
            // "C:\scan\638-Invoice.pdf" is looked up as "7-2-638-Invoice.pdf". A name that already
            // contains "7-2-" anywhere is looked up unchanged.
            string doc_NameSrc_WOutPPN = new FileInfo(fileNameSrc).Name;
            if (doc_NameSrc_WOutPPN.Contains(preDocName))
            {
                preDocName = "";
            }

            // WebRequest.Create sits outside the try, so a malformed URI throws to the caller
            // instead of returning false. Any WebException from the request, including a bad
            // login, returns false.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFullPath + preDocName + doc_NameSrc_WOutPPN);
            request.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
            request.Method = WebRequestMethods.Ftp.GetFileSize;

            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Performs the same check, but takes the prefix from this instance's _MC, which reads
        /// docu_MC. The result therefore depends on a constructor having set that field.
        /// </summary>
        private bool CheckIfFileExistsOnServer_Light(string fileNameSrc, string _dept)
        {
            string ftpFullPath = string.Format("{0}{1}/", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString);
            string preDocName = _MC + "-" + _dept + "-";
            string doc_NameSrc_WOutPPN = new FileInfo(fileNameSrc).Name;
            if (doc_NameSrc_WOutPPN.Contains(preDocName))
            {
                preDocName = "";
            }

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFullPath + preDocName + doc_NameSrc_WOutPPN);
            request.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
            request.Method = WebRequestMethods.Ftp.GetFileSize;

            try
            {
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public static List<String> filesInftp()
        {
            List<string> srcBackDocs = new List<string>();
            // Lists the server folder with NLST. Every line the reader returns becomes one entry,
            // and network or login errors propagate to the caller.
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString) ?? "");
            ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
            ftpRequest.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
            using (FtpWebResponse gResponse = (FtpWebResponse)ftpRequest.GetResponse())
            {
                using (Stream stream = gResponse.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    string filename = reader.ReadLine();
                    while (filename != null)
                    {
                        srcBackDocs.Add(filename);
                        filename = reader.ReadLine();
                    }
                }
            }
            return srcBackDocs;
        }

        /// <summary>
        /// Returns the same listing, but splits the whole reply on "\r\n" only and drops empty
        /// entries. The catch rethrows, so errors still reach the caller.
        /// </summary>
        public static List<string> ListFiles()   //directoryon ftp
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString) ?? "");
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                //for credentials
                request.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string names = reader.ReadToEnd();

                reader.Close();
                response.Close();
                //return file and directory names in array
                return names.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses frmELNEBEX._MC and frmELNEBEX.doc_Destination for the prefix and folder, not doc_MC or
        /// doc_DestinedFor.
        /// </summary>
        public ftp_Save_Doc(string fullSourcePath, string doc_Name, string loadNumber, string otherIDNumber, string doc_title, string dept, string doc_MC, string doc_DestinedFor = "")
        {
            try
            {
                docu_Destination = doc_DestinedFor;
                docu_MC = doc_MC;

                // The remote name gets the frmELNEBEX prefix; the local copy keeps the bare name.
                string preDocName = frmELNEBEX._MC + "-" + dept + "-";
                string docType = new FileInfo(fullSourcePath).Extension.Replace(".", "");
                // The generated name has the form ticks-id-title.extension. In department "1001"
                // the id is loadNumber unless doc_title is "invoice" in any letter case; elsewhere
                // it is otherIDNumber. With loadNumber "5500", doc_title "POD" and source scan.pdf
                // in department "1001", the name is <ticks>-5500-POD.pdf. A source without an
                // extension gives a name that ends in a bare dot.
                string docDept = string.Format("{0}-", DateTime.Now.Ticks);
                if (dept == "1001")
                {
                    if (doc_title.ToLower() == "invoice")
                    {
                        docDept = docDept + otherIDNumber + "-" + doc_title + "." + docType;
                    }
                    else
                    {
                        docDept = docDept + loadNumber + "-" + doc_title + "." + docType;
                    }
                }
                else
                {
                    docDept = docDept + otherIDNumber + "-" + doc_title + "." + docType;
                }
                // A non-blank doc_Name replaces the generated name entirely, so the ticks value
                // and the ids go unused.
                if (!string.IsNullOrWhiteSpace(doc_Name))
                {
                    docDept = doc_Name;
                }

                string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, preDocName + docDept);
                string doc_Destination_Folder = Path.Combine(frmELNEBEX.doc_Destination, dept);
                string doc_Destination_FullFilePath = Path.Combine(doc_Destination_Folder, docDept);
                // If the name escapes the department folder this throws. The outer catch then sets
                // "Failed", and none of the metadata properties are filled.
                EnsureInsideFolder(doc_Destination_Folder, doc_Destination_FullFilePath);
                _savedFilePath = doc_Destination_FullFilePath;

                if (!Directory.Exists(new FileInfo(doc_Destination_FullFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(doc_Destination_FullFilePath).DirectoryName);
                }

                using (System.Net.WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                    try
                    {
                        client.UploadFile(ftpFullPath, WebRequestMethods.Ftp.UploadFile, fullSourcePath);
                        saveStatus = "Success";
                    }
                    catch (Exception ex)
                    {
                        string strM = ex.Message;
                        // Every upload error is reported as "Failed".
                        saveStatus = "Failed";
                    }
                }

                try
                {
                    // File.Copy without overwrite throws when the local file already exists. That
                    // error, like any other copy error, is ignored and does not change SaveStatus.
                    File.Copy(fullSourcePath, doc_Destination_FullFilePath);
                }
                catch { }

                this._loadNumber = loadNumber;
                this._otherIDNumber = otherIDNumber;
                this._doc_title = doc_title;
                this._dept = dept;
                // Doc_Name receives the name without the MC-department prefix.
                this._doc_Name = docDept;
            }
            catch
            {
                saveStatus = "Failed";
            }
        }

        public ftp_Save_Doc(string fullSourcePath, string otherIDNumber, string doc_Name, string dept, string doc_MC, string doc_DestinedFor)
        {
            try
            {
                docu_Destination = doc_DestinedFor;
                docu_MC = doc_MC;

                // Reads the _MC property, so docu_MC must already be set above. If fullSourcePath
                // contains the prefix anywhere, the remote name gets no prefix.
                string preDocName = _MC + "-" + dept + "-";
                string docType = new FileInfo(fullSourcePath).Extension.Replace(".", "");
                if (fullSourcePath.Contains(preDocName))
                {
                    preDocName = "";
                }

                string docDept = doc_Name;

                string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, preDocName + docDept);
                // doc_Destination here is the property, which returns docu_Destination, not
                // frmELNEBEX.doc_Destination.
                string doc_Destination_Folder = Path.Combine(doc_Destination, dept);
                string doc_Destination_FullFilePath = Path.Combine(doc_Destination_Folder, docDept);
                EnsureInsideFolder(doc_Destination_Folder, doc_Destination_FullFilePath);
                _savedFilePath = doc_Destination_FullFilePath;

                if (!Directory.Exists(new FileInfo(doc_Destination_FullFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(doc_Destination_FullFilePath).DirectoryName);
                }

                try
                {
                    using (System.Net.WebClient client = new WebClient())
                    {
                        try
                        {
                            // This two-argument call binds to the private instance check. That
                            // check derives its own prefix test from doc_Name, while the upload
                            // URL's prefix was decided on fullSourcePath, so the two decisions can
                            // differ. If the name is already on the server, the upload is skipped
                            // and the status becomes "File Exists".
                            if (!CheckIfFileExistsOnServer_Light(doc_Name, dept))
                            {
                                client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                                client.UploadFile(ftpFullPath, WebRequestMethods.Ftp.UploadFile, fullSourcePath);
                                saveStatus = "Success";
                            }
                            else
                            {
                                saveStatus = "File Exists";
                            }
                        }
                        catch (Exception)
                        {
                            saveStatus = "Failed";
                        }
                    }

                    try
                    {
                        File.Copy(fullSourcePath, doc_Destination_FullFilePath);
                    }
                    catch { }

                    this._otherIDNumber = otherIDNumber;
                    try
                    {
                        // Drops the first 20 plus otherIDNumber.Length characters, removes every
                        // occurrence of the extension text and trims dots. With otherIDNumber
                        // "55", 22 characters are dropped, and if the rest is "POD.pdf" the title
                        // becomes "POD". A shorter name makes Substring throw; the error is
                        // ignored and Doc_title stays null.
                        this._doc_title = doc_Name.Substring(20 + otherIDNumber.Length).Replace(docType, "").Trim(new char[] { '.' });
                    }
                    catch { }
                    this._dept = dept;
                    this._doc_Name = doc_Name;
                }
                catch (WebException)
                {
                    saveStatus = "Failed";
                }
            }
            catch
            {
                saveStatus = "Failed";
            }
        }

        /// <summary>
        /// Uploads the file under its own name, with no prefix and no local copy. If the file does
        /// not exist, nothing is sent and SaveStatus stays null.
        /// </summary>
        public ftp_Save_Doc(string fullSourcePath)
        {
            if (File.Exists(fullSourcePath))
            {
                string doc_Name = new FileInfo(fullSourcePath).Name;

                string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, doc_Name);

                using (System.Net.WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                    try
                    {
                        client.UploadFile(ftpFullPath, WebRequestMethods.Ftp.UploadFile, fullSourcePath);
                        saveStatus = "Success";
                    }
                    catch (Exception ex)
                    {
                        string strM = ex.Message;
                        saveStatus = "Failed";
                    }
                }
            }
        }
    }
}
