/*
 * Downloads a document from the documents FTP server into a local folder, unless a local copy is
 * already there, and reports the outcome through DownloadStatus and DownloadFilePath. Each
 * constructor does the whole job. It works out a local path and a remote name, creates the local
 * folder, and contacts the server only when the local file is missing. Three of the four
 * constructors first try the main server. If the local file still does not exist afterwards, they
 * repeat the download against the old server with its own credentials. EnsureInsideFolder guards
 * the constructors that build the local path from a folder plus a file name.
 */
using System;
using System.IO;
using System.Net;
using System.Configuration;
using SyneRex.DataAccess;
using System.Linq;


namespace SyneRex.BusinessLogic.files_ftp
{
    public class ftp_Download_Doc
    {
        /// <summary>
        /// Holds "Success", "File Exists" or "Failed". It stays null when no branch sets it, for
        /// example when every download attempt throws, because those inner catches leave it
        /// unchanged.
        /// </summary>
        private string downloadStatus;

        public string DownloadStatus
        {
            get { return downloadStatus; }
        }

        /// <summary>
        /// Set before any download is tried, so it holds the intended local path even when the
        /// download fails.
        /// </summary>
        private string downloadFilePath;
        public string DownloadFilePath
        {
            get { return downloadFilePath; }
        }

        public string _MC
        {
            get; set;
        }
        public string doc_Destination
        {
            get; set;
        }

        /// <summary>
        /// Throws IOException when fullPath, resolved by Path.GetFullPath, does not lie under
        /// baseFolder, ignoring case. A separator is appended to the base so that sibling folders
        /// sharing a name prefix do not match. With base C:\Docs\12, the path C:\Docs\120\a.pdf
        /// fails because it does not start with C:\Docs\12\. C:\Docs\12\..\a.pdf also fails,
        /// because it resolves to C:\Docs\a.pdf.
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
        /// Uses frmELNEBEX._MC and frmELNEBEX.doc_Destination, not this instance's _MC and doc_Destination
        /// properties.
        /// </summary>
        public ftp_Download_Doc(string doc_NameSrc, string doc_Dept)
        {
            try
            {

                string srcFielNameWithoutTieNumber = doc_NameSrc;
                // With _MC "7" and doc_Dept "2" the prefix is "7-2-", so the name
                // "7-2-638-Invoice.pdf" becomes "638-Invoice.pdf" locally. Replace removes every
                // occurrence of the prefix, not only a leading one.
                string preDocName = frmELNEBEX._MC + "-" + doc_Dept + "-";
                if (doc_NameSrc.Contains(preDocName))
                {
                    srcFielNameWithoutTieNumber = doc_NameSrc.Replace(preDocName, "");
                }


                // The local file goes under doc_Destination\doc_Dept with the prefix removed. The
                // remote name built below always puts the prefix back in front.
                string doc_Destination_Folder = Path.Combine(frmELNEBEX.doc_Destination, doc_Dept);
                string doc_Destination_FullFilePath = Path.Combine(doc_Destination_Folder, srcFielNameWithoutTieNumber);
                // A name that climbs out of the department folder makes this throw. The outer
                // catch then reports "Failed" before any folder is created or any download is
                // tried.
                EnsureInsideFolder(doc_Destination_Folder, doc_Destination_FullFilePath);
                downloadFilePath = doc_Destination_FullFilePath;
                // The folder is created before the existence check so that the download has
                // somewhere to write.
                if (!Directory.Exists(new FileInfo(downloadFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(downloadFilePath).DirectoryName);
                }
                // An existing local file counts as already downloaded: the server is not contacted
                // and the status becomes "File Exists".
                if (!File.Exists(doc_Destination_FullFilePath))
                {
                    string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, preDocName + srcFielNameWithoutTieNumber);
                    string ftpFullPath_old = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs_old"].ConnectionString, preDocName + srcFielNameWithoutTieNumber); //Old Domian
                    using (System.Net.WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                        try
                        {
                            client.DownloadFile(ftpFullPath, doc_Destination_FullFilePath);
                            downloadStatus = "Success";

                        }
                        catch (Exception ex)
                        {
                            string strM = ex.Message;
                        }
                    }

                    //Check if exists again
                    if (!File.Exists(doc_Destination_FullFilePath))
                    {
                        //Try Old Domain
                        using (System.Net.WebClient client = new WebClient())
                        {
                            // The fallback runs only when the file is still absent, so the
                            // decision rests on the disk rather than on downloadStatus. It logs in
                            // with the _old user and password.
                            client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser_old"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword_old"].ConnectionString);
                            try
                            {
                                client.DownloadFile(ftpFullPath_old, doc_Destination_FullFilePath);
                                downloadStatus = "Success";
                            }
                            catch (Exception ex)
                            {
                                string strM = ex.Message;
                            }
                        }
                    }
                }
                else
                {
                    downloadStatus = "File Exists";
                }
            }
            catch (Exception global_ex)
            {
                string strM = global_ex.Message;
                // Any exception outside the inner download blocks ends here as "Failed", such as a
                // missing connection string (null entry) or the folder check.
                downloadStatus = "Failed";
            }
        }

        /// <summary>
        /// Downloads to the exact path fullSourcePathSaved and asks the server for doc_NameSrc as
        /// given. The prefix stays empty and no folder check is made.
        /// </summary>
        public ftp_Download_Doc(string doc_NameSrc, string fullSourcePathSaved, bool isSetupFile)
        {
            try
            {

                string srcFielNameWithoutTieNumber = doc_NameSrc;
                string preDocName = "";
                downloadFilePath = fullSourcePathSaved;

                if (!Directory.Exists(new FileInfo(downloadFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(downloadFilePath).DirectoryName);
                }
                if (!File.Exists(fullSourcePathSaved))
                {
                    string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, preDocName + srcFielNameWithoutTieNumber);
                    string ftpFullPath_old = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs_old"].ConnectionString, preDocName + srcFielNameWithoutTieNumber); //Old Domian
                    using (System.Net.WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                        try
                        {
                            client.DownloadFile(ftpFullPath, fullSourcePathSaved);
                            downloadStatus = "Success";

                        }
                        catch (Exception ex)
                        {
                            string strM = ex.Message;
                        }
                    }

                    //Check if exists again
                    if (!File.Exists(fullSourcePathSaved))
                    {
                        //Try Old Domain
                        using (System.Net.WebClient client = new WebClient())
                        {
                            // Same fallback as the first constructor: the old server is tried only
                            // if the file is still missing after the first attempt.
                            client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser_old"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword_old"].ConnectionString);
                            try
                            {
                                client.DownloadFile(ftpFullPath_old, fullSourcePathSaved);
                                downloadStatus = "Success";
                            }
                            catch (Exception ex)
                            {
                                string strM = ex.Message;
                            }
                        }
                    }
                }
                else
                {
                    downloadStatus = "File Exists";
                }
            }
            catch (Exception global_ex)
            {
                string strM = global_ex.Message;
                downloadStatus = "Failed";
            }
        }

        /// <summary>
        /// Downloads doc_NameSrc to the exact path fullSourcePathSaved, using the server and
        /// credentials held in Helper's setupFileServerNew, setupFileUserNew and setupFilePassNew.
        /// It makes a single attempt with no old-server fallback.
        /// </summary>
        public ftp_Download_Doc(string doc_NameSrc, string fullSourcePathSaved, bool isSetupFile, bool isSetupNewAuto)
        {
            try
            {

                string srcFielNameWithoutTieNumber = doc_NameSrc;
                string preDocName = "";
                downloadFilePath = fullSourcePathSaved;

                if (!Directory.Exists(new FileInfo(downloadFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(downloadFilePath).DirectoryName);
                }
                if (!File.Exists(fullSourcePathSaved))
                {

                    string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", Helper.setupFileServerNew, preDocName + srcFielNameWithoutTieNumber);
                    using (System.Net.WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(Helper.setupFileUserNew, Helper.setupFilePassNew);
                        try
                        {
                            client.DownloadFile(ftpFullPath, fullSourcePathSaved);
                            downloadStatus = "Success";
                        }
                        catch (Exception ex)
                        {
                            // A failed attempt leaves downloadStatus unchanged, and nothing is
                            // retried.
                            string strM = ex.Message;
                        }
                    }


                }
                else
                {
                    downloadStatus = "File Exists";
                }
            }
            catch (Exception global_ex)
            {
                string strM = global_ex.Message;
                downloadStatus = "Failed";
            }
        }

        /// <summary>
        /// Takes MC and destination as arguments instead of reading frmELNEBEX, so it can run for
        /// another MC or folder.
        /// </summary>
        public ftp_Download_Doc(string doc_NameSrc, string doc_Dept, string _MC, string doc_Destination, string includePrePendDocName = "", string fulDownloadPath = "")
        {
            try
            {

                string srcFielNameWithoutTieNumber = doc_NameSrc;
                // The _MC used here is the parameter, which hides the property of the same name.
                // The same holds for doc_Destination below.
                string preDocName = _MC + "-" + doc_Dept + "-";
                if (doc_NameSrc.Contains(preDocName))
                {
                    srcFielNameWithoutTieNumber = doc_NameSrc.Replace(preDocName, "");
                }
                // Passing "no" in any letter case drops the prefix from the remote name, so
                // "7-2-638-Invoice.pdf" is requested as "638-Invoice.pdf". Any other value,
                // including the default empty string, keeps the prefix. A null value throws here
                // and ends as "Failed".
                if (includePrePendDocName.ToLower() == "no")
                {
                    preDocName = "";
                }
                string doc_Destination_Folder = Path.Combine(doc_Destination, doc_Dept);
                string doc_Destination_FullFilePath = Path.Combine(doc_Destination_Folder, srcFielNameWithoutTieNumber);
                // A non-blank fulDownloadPath replaces the computed local path outright and skips
                // EnsureInsideFolder. The remote name is unaffected.
                if (!string.IsNullOrWhiteSpace(fulDownloadPath))
                {
                    doc_Destination_FullFilePath = fulDownloadPath;
                }
                else
                {
                    EnsureInsideFolder(doc_Destination_Folder, doc_Destination_FullFilePath);
                }
                downloadFilePath = doc_Destination_FullFilePath;
                if (!Directory.Exists(new FileInfo(downloadFilePath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(downloadFilePath).DirectoryName);
                }
                if (!File.Exists(doc_Destination_FullFilePath))
                {
                    string ftpFullPath = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, preDocName + srcFielNameWithoutTieNumber);
                    string ftpFullPath_old = string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs_old"].ConnectionString, preDocName + srcFielNameWithoutTieNumber); //Old Domian
                    using (System.Net.WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);
                        try
                        {
                            client.DownloadFile(ftpFullPath, doc_Destination_FullFilePath);
                            downloadStatus = "Success";

                        }
                        catch (Exception ex)
                        {
                            string strM = ex.Message;
                        }
                    }

                    //Check if exists again
                    if (!File.Exists(doc_Destination_FullFilePath))
                    {
                        //Try Old Domain
                        using (System.Net.WebClient client = new WebClient())
                        {
                            // As in the first constructor, the old server is tried only when the
                            // local file is still missing.
                            client.Credentials = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser_old"].ConnectionString, ConfigurationManager.ConnectionStrings["ftpServerPword_old"].ConnectionString);
                            try
                            {
                                client.DownloadFile(ftpFullPath_old, doc_Destination_FullFilePath);
                                downloadStatus = "Success";
                            }
                            catch (Exception ex)
                            {
                                string strM = ex.Message;
                            }
                        }
                    }
                }
                else
                {
                    downloadStatus = "File Exists";
                }
            }
            catch (Exception global_ex)
            {
                string strM = global_ex.Message;
                downloadStatus = "Failed";
            }
        }
    }
}
