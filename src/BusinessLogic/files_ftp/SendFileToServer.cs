using System;
using System.Collections.Generic;
using System.IO;
using Renci.SshNet;
using static SyneRex.BusinessLogic.files_ftp.uploadFiles;

namespace SyneRex.BusinessLogic.files_ftp
{
    /// <summary>
    /// Submits files to a factoring company's SFTP server ("host" or "host:port", port 22 by
    /// default). Each file is written under its temporary name and then renamed to its permanent
    /// one, so the factor never picks up a half-written file. Files that could not be sent are
    /// listed in unSent; the files sent in master_SFTP_Files.
    /// </summary>
    public static class SendFileToServer
    {
        public static string companyLovesCode = "";
        public static string companyName = "";
        public static string dateStamp = "";
        public static string timeStamp = "";
        public static List<string> unSent = new List<string>();
        public static List<sftpFiles> master_SFTP_Files = new List<sftpFiles>();

        /// <summary>
        /// Sends the files into folder/exhibit (both made when missing), each named
        /// "code_date_time_file". Blank or missing entries of files are skipped.
        /// </summary>
        public static void Send(List<string> files, string server, string user, string pass, string folder, string exhibit)
        {
            List<sftpFiles> list = new List<sftpFiles>();
            foreach (string file in files)
            {
                if (string.IsNullOrWhiteSpace(file) || !File.Exists(file)) { continue; }
                string name = $"{companyLovesCode}_{dateStamp}_{timeStamp}_{Path.GetFileName(file.Replace('\\', '/'))}";
                list.Add(new sftpFiles
                {
                    sftpFile = name + ".tmp",
                    sftpFolder = $"{folder}/{exhibit}/",
                    sourceFile = file,
                    sftpTemporaryExtension = ".tmp",
                    sftpPermanentExtension = ""
                });
            }
            Send(list, server, user, pass);
        }

        /// <summary>
        /// Sends each file to sftpFolder/sftpFile, then renames it by replacing
        /// sftpTemporaryExtension with sftpPermanentExtension at the end of the name.
        /// </summary>
        public static void Send(List<sftpFiles> files, string server, string user, string pass)
        {
            unSent = new List<string>();
            master_SFTP_Files = new List<sftpFiles>();
            string host = server ?? "";
            int port = 22;
            int colon = host.LastIndexOf(':');
            if (colon > 0 && int.TryParse(host.Substring(colon + 1), out int p))
            {
                port = p;
                host = host.Substring(0, colon);
            }
            try
            {
                using (SftpClient client = new SftpClient(host, port, user, pass))
                {
                    client.Connect();
                    foreach (sftpFiles f in files)
                    {
                        try
                        {
                            string folder = string.IsNullOrEmpty(f.sftpFolder) ? "" : f.sftpFolder.TrimEnd('/') + "/";
                            makeFolders(client, folder);
                            string temporary = folder + f.sftpFile;
                            using (FileStream fs = File.OpenRead(f.sourceFile))
                            {
                                client.UploadFile(fs, temporary, true);
                            }
                            string permanent = temporary;
                            if (!string.IsNullOrEmpty(f.sftpTemporaryExtension) && temporary.EndsWith(f.sftpTemporaryExtension))
                            {
                                permanent = temporary.Substring(0, temporary.Length - f.sftpTemporaryExtension.Length) + f.sftpPermanentExtension;
                            }
                            if (permanent != temporary)
                            {
                                if (client.Exists(permanent)) { client.DeleteFile(permanent); }
                                client.RenameFile(temporary, permanent);
                            }
                            master_SFTP_Files.Add(f);
                        }
                        catch (Exception ex)
                        {
                            unSent.Add($"{f.sourceFile} - {ex.Message}");
                        }
                    }
                    client.Disconnect();
                }
            }
            catch (Exception ex)
            {
                foreach (sftpFiles f in files)
                {
                    if (!master_SFTP_Files.Contains(f)) { unSent.Add($"{f.sourceFile} - {ex.Message}"); }
                }
            }
        }

        private static void makeFolders(SftpClient client, string folder)
        {
            string path = folder.StartsWith("/") ? "/" : "";
            foreach (string part in folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path += part;
                if (!client.Exists(path)) { client.CreateDirectory(path); }
                path += "/";
            }
        }
    }
}
