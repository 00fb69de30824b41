using System;
using System.Net;
using System.Configuration;

namespace SyneRex.BusinessLogic.files_ftp
{
    /// <summary>
    /// Deletes a stored document from the FTP server. The result is reported through DeleteStatus
    /// and FileToDelete, never by an exception.
    /// </summary>
    public class ftp_Delete_Doc
    {
        private string deleteStatus;
        public string DeleteStatus { get { return deleteStatus; } }

        private string fileToDelete = "";
        public string FileToDelete { get { return fileToDelete; } }

        /// <summary>
        /// Both constructors read frmELNEBEX._MC and frmELNEBEX.doc_Destination rather than these
        /// properties or the matching arguments.
        /// </summary>
        public string _MC { get; set; } //this is now a global variable although originally passed in, new code will require this to be general rather than specific
        public string doc_Destination { get; set; } //this is now a global variable although originally passed in, new code will require this to be general rather than specific

        //constructor one

        public ftp_Delete_Doc(string doc_NameSrc, string doc_Dept)
        {
            try
            {
                // Remote names carry a "_MC-dept-" prefix. Stripping it first and adding it back
                // lets a caller pass either the bare name or the full name.
                var _MC_Dept = frmELNEBEX._MC + "-" + doc_Dept + "-";
                string docNameNew = doc_NameSrc;

                //set into a new string if we only have the initial name
                if (doc_NameSrc.Contains(_MC_Dept))
                {
                    // This removes every occurrence of the prefix, not only the leading one.
                    docNameNew = doc_NameSrc.Replace(_MC_Dept, "");
                }

                // This is only the local path reported back in FileToDelete. It is set only when
                // the server answers the delete.
                string doc_Destination_Name = System.IO.Path.Combine(frmELNEBEX.doc_Destination, doc_Dept, docNameNew);


                
                //[formulate the ftp uri]
                FtpWebRequest getrequest
                    = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, (_MC_Dept + docNameNew)));

                //get the method
                getrequest.Method = WebRequestMethods.Ftp.DeleteFile;

                //enter the access credentials
                getrequest.Credentials
                        = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString,
                        ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);


                //[IF THROWS EXCEPTION BECAUSE OF NON-EXISTING FILE]
                try
                {
                    //get the response from the delete request
                    using (FtpWebResponse getresponse = (FtpWebResponse)getrequest.GetResponse())
                    {
                        // StatusDescription holds the server's reply text, and it becomes the
                        // status shown to the caller.
                        deleteStatus = getresponse.StatusDescription;
                        fileToDelete = doc_Destination_Name;
                    }
                }
                catch { deleteStatus = "File could not be found"; }
            }
            catch { deleteStatus = "Failed"; }//entire attempt failed
        }

        //constructor two
        public ftp_Delete_Doc(string doc_NameSrc, string doc_Dept, string _MC, string doc_Destination)
        {
            try
            {
                // Same prefix rule as the first constructor. The _MC argument passed in does not
                // change it.
                var _MC_Dept = frmELNEBEX._MC + "-" + doc_Dept + "-";
                string docNameNew = doc_NameSrc;

                //set into a new string if we only have the initial name
                if (doc_NameSrc.Contains(_MC_Dept))
                {
                    docNameNew = doc_NameSrc.Replace(_MC_Dept, "");
                }

                // Built from frmELNEBEX.doc_Destination, not from the doc_Destination argument.
                string doc_Destination_Name = System.IO.Path.Combine(frmELNEBEX.doc_Destination, doc_Dept, docNameNew);
  
                //[formulate the ftp uri]
                FtpWebRequest getrequest 
                    = (FtpWebRequest)WebRequest.Create(string.Format("{0}{1}/{2}", "ftp://", ConfigurationManager.ConnectionStrings["ftpServerForDocs"].ConnectionString, (_MC_Dept + docNameNew)));

                //get the method
                getrequest.Method = WebRequestMethods.Ftp.DeleteFile;

                //enter the access credentials
                getrequest.Credentials 
                        = new NetworkCredential(ConfigurationManager.ConnectionStrings["ftpServerUser"].ConnectionString, 
                        ConfigurationManager.ConnectionStrings["ftpServerPword"].ConnectionString);


                //[IF THROWS EXCEPTION BECAUSE OF NON-EXISTING FILE]
                try
                {
                    //get the response from the delete request
                    using (FtpWebResponse getresponse = (FtpWebResponse)getrequest.GetResponse())
                    {
                        // FileToDelete stays empty unless the server accepted the request. Callers
                        // can test it to see whether the delete went through.
                        deleteStatus  = getresponse.StatusDescription;
                        fileToDelete = doc_Destination_Name;
                    }
                }
                catch { deleteStatus = "File could not be found"; }
            }
            catch { deleteStatus = "Failed"; }//entire attempt failed
        }
    }
}
