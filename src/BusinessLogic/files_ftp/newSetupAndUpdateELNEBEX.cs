/*
 * Shows a training video. It checks that the file exists on an FTP server, opens its web download
 * link with the shell, and waits in a BackgroundWorker for the file to appear in the current
 * user's Downloads folder. It then opens the downloaded file. get_software_setup_video picks the
 * file name from the newest matching tblListItems row and hands it to do_show_a_video, while
 * do_new runs the same flow for a fixed video and server. Both waiting methods pump
 * Application.DoEvents until the worker finishes, so they return only after the wait is over.
 */
using System;
using System.IO;
using System.Net;
using SyneRex.DataAccess;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.files_ftp
{
    public class newSetupAndUpdateELNEBEX
    {
        /// <summary>
        /// Asks for the file size of the name part of currentDocName in the server's root folder.
        /// Any WebException, including a missing file or a bad login, gives false.
        /// </summary>
        public static bool CheckIfFileExistsOnServer_Light(string currentDocName, string ftpDomain, string ftpUserName, string ftpPassWord)
        {
            string ftpFullPath = string.Format("{0}{1}/", "ftp://", ftpDomain);
            string srcDocName = new FileInfo(currentDocName).Name;

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFullPath + srcDocName);
            request.Credentials = new NetworkCredential(ftpUserName, ftpPassWord);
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

        public static bool get_software_setup_video(string instal_or_update_or_uninstall)
        {
            bool successGetSoftwareVideo = false;
            string instal_or_update_or_uninstall_F = "";
            // Only "instal", "uninstal" and "update", in any letter case, are accepted; anything
            // else returns false without querying. The query text receives one of three fixed
            // words, never the argument itself.
            if (instal_or_update_or_uninstall.ToLower() == "instal")
            {
                instal_or_update_or_uninstall_F = "Installation";
            }

            else if (instal_or_update_or_uninstall.ToLower() == "uninstal")
            {
                instal_or_update_or_uninstall_F = "Uninstallation";
            }
            else if (instal_or_update_or_uninstall.ToLower() == "update")
            {
                instal_or_update_or_uninstall_F = "Update";
            }
            else { return successGetSoftwareVideo; }
            DataTable dtVideo = getData.get_dt("SELECT ListItem FROM tblListItems WHERE Category = 'TrainingVideos' AND Description = 'Software " + instal_or_update_or_uninstall_F + "' ORDER BY ListItemsID DESC");
            if (dtVideo.Rows.Count > 0)
            {
                // Takes the text after the last '/', so "Videos/Setup/Install.avi" yields
                // "Install.avi". A value without '/' splits into one part and is treated as no
                // video.
                string[] libraryFileDet = dtVideo.Rows[0]["ListItem"].ToString().Split(new char[] { '/' });
                if (libraryFileDet.Length > 1)
                {
                    newSetupAndUpdateELNEBEX.do_show_a_video(libraryFileDet[libraryFileDet.Length - 1].Trim());
                    // True means a file name was handed over, not that a video was shown, since
                    // do_show_a_video swallows its errors.
                    successGetSoftwareVideo = true;
                }
            }
            return successGetSoftwareVideo;
        }

        public static void do_show_a_video(string fileNameOrFull = "",string ftpSite="",string ftpUser="",string ftpPass="")
        {
            try
            {

                string srcFile = "View_Load_Documents.avi";
                if (!string.IsNullOrWhiteSpace(fileNameOrFull))
                {
                    srcFile = new FileInfo(fileNameOrFull).Name;
                }
                // The local path is built from the user name under C:\Users\<name>\Downloads, and
                // the web link from the same file name.
                string updateDemoFile_Local = "C:\\Users\\" + Environment.UserName + "\\Downloads\\" + srcFile;
                string updateDemoFile_Server = "https://downloads.example/Setup/" + srcFile;
                // A blank ftpSite replaces all three connection values with Helper's, discarding
                // any user or password passed in.
                if(string.IsNullOrWhiteSpace(ftpSite))
                {
                    ftpUser = Helper.setupFileUser;
                    ftpPass = Helper.setupFilePass;
                    ftpSite = Helper.setupFileServer;
                }
                if (newSetupAndUpdateELNEBEX.CheckIfFileExistsOnServer_Light(updateDemoFile_Local, ftpSite, ftpUser, ftpPass))
                {
                    // An older local copy is deleted first so that the wait below ends on the new
                    // download. If the delete fails, the old file ends the wait at once.
                    if (File.Exists(updateDemoFile_Local)) { try { File.Delete(updateDemoFile_Local); } catch { } }


                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += delegate
                    {
                        Helper.openWithShell(updateDemoFile_Server);
                        // The loop sleeps one second per pass until the file appears or 30000 ms
                        // have been counted. It therefore makes at most 30 passes, about 30
                        // seconds.
                        int attempts = 30000;
                        int sleeptime = 0;
                        while (!File.Exists(updateDemoFile_Local) && sleeptime < attempts)
                        {
                            //try again
                            System.Threading.Thread.Sleep(1000);
                            sleeptime = sleeptime + 1000;
                        }
                    };
                    bw.RunWorkerCompleted += delegate
                    {
                        // If the wait timed out without the file appearing, nothing is opened.
                        if (File.Exists(updateDemoFile_Local)) { Helper.openWithShell(updateDemoFile_Local); }
                    };
                    bw.RunWorkerAsync();
                    // The caller blocks here while DoEvents keeps the window's messages flowing.
                    while (bw.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the same flow as do_show_a_video for a fixed file and fixed server credentials, but
        /// without a try. Exceptions raised outside the worker, such as from creating the
        /// existence-check request, therefore reach the caller.
        /// </summary>
        public static void do_new()
        {
            string srcFile = "Enter_A_New_Load.avi";
            string updateDemoFile_Local = "C:\\Users\\" + Environment.UserName + "\\Downloads\\" + srcFile;
            string updateDemoFile_Server = "https://downloads.example/Setup/" + srcFile;
            string ftpServer = "downloads.example";
            string ftpUserName = "FTP_USER_PLACEHOLDER";
            string ftpPassWord = "FTP_PASSWORD_PLACEHOLDER";
            if (newSetupAndUpdateELNEBEX.CheckIfFileExistsOnServer_Light(updateDemoFile_Local, ftpServer, ftpUserName, ftpPassWord))
            {
                if (File.Exists(updateDemoFile_Local)) { try { File.Delete(updateDemoFile_Local); } catch { } }


                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += delegate
                {
                    Helper.openWithShell(updateDemoFile_Server);
                    int attempts = 30000;
                    int sleeptime = 0;
                    while (!File.Exists(updateDemoFile_Local) && sleeptime < attempts)
                    {
                        //try again
                        System.Threading.Thread.Sleep(1000);
                        sleeptime = sleeptime + 1000;
                    }
                };
                bw.RunWorkerCompleted += delegate
                {
                    if (File.Exists(updateDemoFile_Local)) { Helper.openWithShell(updateDemoFile_Local); }
                };
                bw.RunWorkerAsync();
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

    }
}
