/*
 * Reads mail through Outlook COM interop from the stores whose lower-cased display names appear in
 * a caller-supplied address list. It turns matching messages into pipe-delimited text records,
 * saved PDF files and upload calls. The constructors do the scanning: one collects the first https
 * link from subject-matched inbox mail, and the other saves PDF attachments and queues BOL or
 * Lumper documents in the static emailAttachmentsSaved.email_BOL_AttachmentsToProcess list.
 * updatePODs drives the full path: it checks stores with isOutLookSetup, runs the attachment
 * constructor, then reads that shared list back and matches each document to a load before
 * uploading it. The static helpers scan inbox or sent folders since a cutoff date and return
 * sender addresses or attachment records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;
using SyneRex.DataAccess;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.UI;

namespace SyneRex.BusinessLogic.emails
{
    /// <summary>
    /// An instance holds the results of one scan, and constructing it is the whole operation. The
    /// first constructor fills WebLinks_, and the second writes into shared static lists.
    /// </summary>
    internal class readEmailFromOutlook
    {
        /// <summary>
        /// Filled only by the five-argument constructor, with one entry per subject-matched message
        /// in scan order. An entry is an empty string when the body held no link.
        /// </summary>
        List<string> webLinks_;
        /// <summary>
        /// Per-store result from isOutLookSetup. updatePODs keeps only the entries with isSetup
        /// true and reads the shared message from the first entry.
        /// </summary>
        public class outlookStatus
        {
            /// <summary>
            /// Lower-cased store display name, which is the form callers compare against their
            /// address lists.
            /// </summary>
            public string emailAddress { get; set; }
            /// <summary>
            /// True for any requested store, even when its inbox is empty. False for stores in the
            /// profile that were not requested.
            /// </summary>
            public bool isSetup { get; set; }
            /// <summary>
            /// Inbox item count for requested stores. It is left at zero for stores that were not
            /// requested.
            /// </summary>
            public int emailCount { get; set; }
            /// <summary>
            /// The same summary text appears on every entry: addresses with mail are listed under
            /// EMAILS SETUP and the rest under EMAILS NOT SETUP.
            /// </summary>
            public string emailSetupMessage { get; set; }
        }

        /// <summary>
        /// Walks every store in the Outlook profile, not only the requested ones, so the result has
        /// one entry per store. Matching is exact on the lower-cased display name, so the input
        /// list must already be lower case, or its addresses never match. A requested address with
        /// no store appears only inside the summary text, not as a list entry. An empty profile
        /// returns an empty list.
        /// </summary>
        public static List<outlookStatus> isOutLookSetup(List<string> outlookEmailAddresses)
        {
            List<string> emailsNotSetup = new List<string>();
            List<string> emailsSetup = new List<string>();
            List<outlookStatus> listStatus = new List<outlookStatus>();
            // Creating the Application object starts or attaches to Outlook through COM, so
            // Outlook must be installed and a MAPI profile must be available.
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.NameSpace outlookNS = outlookApp.GetNamespace("MAPI");
            foreach (Microsoft.Office.Interop.Outlook.Store store in outlookNS.Stores)
            {
                if (outlookEmailAddresses.Contains(store.DisplayName.ToLower()))
                {
                    // Counts all inbox items of any type. This count decides which heading the
                    // address falls under in the summary.
                    int emailsFound = store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox).Items.Count;
                    // Only stores with at least one inbox item are listed as set up in the
                    // summary, although both branches mark the entry isSetup. Example: requested a
                    // and b, where a has 5 items and b has 0. Then a lands under EMAILS SETUP and
                    // b under EMAILS NOT SETUP, yet both entries have isSetup true.
                    if (emailsFound > 0)
                    {
                        emailsSetup.Add(store.DisplayName.ToLower());
                        listStatus.Add(new outlookStatus { emailAddress = store.DisplayName.ToLower(), isSetup = true, emailCount = emailsFound });
                    }
                    else
                    {
                        listStatus.Add(new outlookStatus { emailAddress = store.DisplayName.ToLower(), isSetup = true, emailCount = emailsFound });
                    }
                }
                else
                {
                    listStatus.Add(new outlookStatus { emailAddress = store.DisplayName.ToLower(), isSetup = false });
                }
            }
            // Any requested address absent from emailsSetup is reported as not set up, whether it
            // has no store or an empty inbox.
            foreach (var emailStr in outlookEmailAddresses)
            {
                if (!emailsSetup.Contains(emailStr))
                {
                    emailsNotSetup.Add(emailStr);
                }
            }

            // The summary puts one address per line under each heading. updatePODs writes this
            // text to outlookSetupStatus.txt.
            string joined = $"OutLook Setup\n\nEMAILS SETUP: \n{string.Join("\n", emailsSetup.ToArray())}\n\nEMAILS NOT SETUP: \n{string.Join("\n", emailsNotSetup.ToArray())}";
            string joinedn = string.Join("\n", emailsNotSetup.ToArray());
            string joineds = string.Join("\n", emailsSetup.ToArray());
            List<string> listJoined = new List<string>();
            listJoined.Add(joineds);
            listJoined.Add(joinedn);
            listJoined.Add(joined);
            // Every entry gets the same summary, so a caller can read it from any element.
            foreach (var outLook in listStatus)
            {
                outLook.emailSetupMessage = joined;
            }
            return listStatus;
        }

        /// <summary>
        /// Returns the list instance the first constructor fills, so callers see every link it
        /// added.
        /// </summary>
        public List<string> WebLinks_ { get => webLinks_; }

        /// <summary>
        /// Scans the inbox of each requested store and keeps messages received after the cutoff
        /// whose subject contains either keyword, case-insensitively. For each kept message, it
        /// records the first https link in the body both in WebLinks_ and as a pipe-delimited line
        /// appended to notePad_data_holder_path. Any failure on a single message skips just that
        /// message.
        /// </summary>
        public readEmailFromOutlook(List<string> outlookEmailAddresses, string oldest_email_date_to_check, string email_subject_contains_1, string email_subject_contains_2, string notePad_data_holder_path)
        {
            string receiver = "";
            webLinks_ = new List<string>();
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.NameSpace outlookNS = outlookApp.GetNamespace("MAPI");
            int k = 0;
            int m = 0;
            int checkNum = -1;
            foreach (Microsoft.Office.Interop.Outlook.Store store in outlookNS.Stores)
            {
                if (outlookEmailAddresses.Contains(store.DisplayName.ToLower()))
                {
                    checkNum++;
                    receiver = store.DisplayName.ToLower();
                    Microsoft.Office.Interop.Outlook.MAPIFolder fldr = store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
                    k = 0;
                    // Indexes run from 0 through Count inclusive. Outlook collections are indexed
                    // from 1, so a read outside 1..Count throws and the catch below moves on to
                    // the next index.
                    for (int i = fldr.Items.Count; k <= i; k++)
                    {
                        Microsoft.Office.Interop.Outlook.MailItem oMsg = null;
                        try
                        {
                            // Assigning an item that is not a MailItem, such as a meeting request,
                            // fails the COM cast and is skipped the same way.
                            oMsg = fldr.Items[k];
                        }
                        catch
                        {
                            continue;
                        }
                        try
                        {
                            if (oMsg != null)
                            {
                                try
                                {
                                    var received = oMsg.ReceivedTime;
                                    // Both sides go through DateTime.Parse with the current
                                    // culture, so the cutoff string must be in a format that
                                    // culture accepts; otherwise the surrounding catch skips every
                                    // message. The comparison is strict, so a message received
                                    // exactly at the cutoff is excluded.
                                    if (DateTime.Parse(received.ToString()) > DateTime.Parse(oldest_email_date_to_check))
                                    {
                                        m += 1;
                                        try
                                        {
                                            // A null subject throws on ToLower, and the catch
                                            // skips the message. An empty keyword matches every
                                            // subject, since every string contains the empty
                                            // string.
                                            if (oMsg.Subject.ToLower().Contains(email_subject_contains_1.ToLower()) ||
                                            oMsg.Subject.ToLower().Contains(email_subject_contains_2.ToLower()))
                                            {
                                                string body = "";
                                                try
                                                {
                                                    // Takes the first 60 characters of the RTF text. A
                                                    // shorter string, or any failed read, falls back to
                                                    // the whole HTML body; if both fail, the body stays
                                                    // empty.
                                                    body = oMsg.RTFBody.ToString().Substring(0, 60).ToString();
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        body = oMsg.HTMLBody.ToString().Substring(0, oMsg.HTMLBody.ToString().Length);
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                                // Takes only the first match: "https:" followed by
                                                // at least 20 characters drawn from letters, digits
                                                // and . ? & / = -. With no match, Value is an empty
                                                // string, which is still added to the list and
                                                // written to the record.
                                                string urlPatternMatch = Regex.Match(body, "(https:)+[a-zA-Z0-9\\.\\?\\&\\/\\=\\-]{20,}").Value.ToString();
                                                webLinks_.Add(urlPatternMatch);

                                                // The record is key:value fields joined by "|", in
                                                // the order receiver, sender, fileName, subject,
                                                // received, emailBody, senderName. fileName is the
                                                // literal NotChecked here, and received uses
                                                // MM/dd/yyyy HH:mm:ss. A subject containing "|" adds
                                                // an extra separator inside the line.
                                                string newString = "receiver:" + receiver + "|" +
                                                                        "sender:" + oMsg.SenderEmailAddress.ToString() + "|" +
                                                                        "fileName:" + "NotChecked" + "|" +
                                                                        "subject:" + oMsg.Subject.ToString() + "|" +
                                                                        "received:" + DateTime.Parse(oMsg.ReceivedTime.ToString()).ToString("MM/dd/yyyy HH:mm:ss") + "|" +
                                                                        "emailBody:" + urlPatternMatch + "|" +
                                                                        "senderName:" + oMsg.SenderName.ToString();

                                                // The file is opened and closed for each record, so
                                                // records written before a later failure stay on
                                                // disk. AppendText creates the file when it is
                                                // missing.
                                                using (StreamWriter file = File.AppendText(notePad_data_holder_path))
                                                {
                                                    file.WriteLine(newString ?? "");
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            
                                        }
                                    }
                                }
                                catch
                                {
                                   
                                }

                            }
                        }
                        catch
                        {
                          
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans each requested inbox for mail received after the cutoff whose subject contains any
        /// keyword in the list. It saves up to five PDF attachments per match into
        /// downloadedAttachment_Path and appends a record for each to notePad_data_holder_path.
        /// Each saved file is classified as BOL or Lumper from its subject and queued in the static
        /// emailAttachmentsSaved.email_BOL_AttachmentsToProcess list; unclassified files trigger a
        /// reply to the sender. The list is reset first, so callers must read it after construction
        /// and before another scan. email_subject_contains_2 is not read.
        /// </summary>
        public readEmailFromOutlook(List<string> outlookEmailAddresses, string oldest_email_date_to_check, List<string> email_subject_contains_1, string email_subject_contains_2, string downloadedAttachment_Path, string notePad_data_holder_path, bool emailCounterShow1 = false)
        {
            string receiver = "";
            // Sets a static flag that later steps read to decide whether to show and update the
            // processing counter. The flag stays set after the constructor returns.
            Form2.emailCounterShow = emailCounterShow1;
            // Reset before scanning so the list holds only this run's documents.
            emailAttachmentsSaved.email_BOL_AttachmentsToProcess = new List<emailAttachmentsSaved>();
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook._NameSpace outlookNStemp = outlookApp.GetNamespace("MAPI");
            int counterStoreNumber = -1;
            try
            {
                // Runs send/receive without the progress dialog so new mail is in the inbox before
                // scanning. A failure is ignored, and the scan proceeds with the mail already
                // present.
                outlookNStemp.SendAndReceive(false);
            }
            catch
            {
            }

            Microsoft.Office.Interop.Outlook.Stores outlookNS = outlookNStemp.Stores;
            try
            {
                foreach (Microsoft.Office.Interop.Outlook.Store store in outlookNS)
                {
                    try
                    {
                        if (outlookEmailAddresses.Contains(store.DisplayName.ToLower()))
                        {
                            counterStoreNumber++;
                            receiver = store.DisplayName.ToLower();
                            Microsoft.Office.Interop.Outlook.MAPIFolder fldr = store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
                            int fldrCount = fldr.Items.Count;
                            // If the cutoff cannot be parsed, TryParse leaves DateTime.MinValue,
                            // so every message passes the date filter.
                            DateTime.TryParse(oldest_email_date_to_check, out DateTime oldestDateToCheck);
                            // counterStatement starts at Count - 1 and drops by one per collected
                            // message, so the progress text fldrCount - counterStatement - 1 gives
                            // how many have been processed. Example: with 10 inbox items, the
                            // first message shows Processing 0 of 10 and the second Processing 1
                            // of 10. The total is the inbox count, not the number of collected
                            // messages.
                            int counterStatement = fldrCount - 1;
                            if (Form2.emailCounterShow)
                            {
                                showAlert.getProcessingCounter("Email: " + receiver, "Processing, please wait...", 50);
                            }

                            // Items are collected into a list first and processed afterwards. The
                            // date filter then runs once per item, and the later work iterates a
                            // plain list rather than the COM collection.
                            List<Microsoft.Office.Interop.Outlook.MailItem> mailItemsToGet = new List<Microsoft.Office.Interop.Outlook.MailItem>();
                            try
                            {
                                // Walks indexes from Count down to 0. Only 1..Count are valid in
                                // Outlook, so the read at 0 throws and is skipped silently, as is
                                // any item that is not a MailItem.
                                for (int i = fldrCount; i > -1; i--)
                                {
                                    try
                                    {
                                        Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)fldr.Items[i];
                                        try
                                        {
                                            if (m.ReceivedTime > oldestDateToCheck)
                                            {
                                                mailItemsToGet.Add(m);
                                            }
                                        }
                                        catch (Exception ee1)
                                        {
                                        }
                                    }
                                    catch (Exception ee1)
                                    {
                                    }
                                }
                            }
                            catch (Exception ely)
                            {
                                string msg = ely.Message;
                            }

                            foreach (var mm in mailItemsToGet)
                            {
                                Microsoft.Office.Interop.Outlook.MailItem oMsg = mm;
                                bool datePass = true;
                                try
                                {
                                    var received = oMsg.ReceivedTime;
                                    // Parses the string form of the received time once. If that
                                    // fails, datePass becomes false and the message is skipped
                                    // without further work, though the counter still advances.
                                    DateTime.Parse(received.ToString());
                                }
                                catch { datePass = false; }

                                try
                                {
                                    if (Form2.emailCounterShow)
                                    {
                                        // Static text read by the counter form, updated once per
                                        // message before any work on it.
                                        frmProcessCounter.processingStatement = $"Processing {fldrCount - counterStatement - 1} of {fldrCount}";
                                    }
                                    var sentOn = oMsg.SentOn;
                                    if (datePass)
                                    {
                                        if (oMsg.ReceivedTime > oldestDateToCheck)
                                        {
                                            // Collects the keywords found in the subject,
                                            // case-insensitively. A null subject produces an empty
                                            // list, so that message is skipped. Example: keywords
                                            // BOL and Lumper with the subject "Load 123 bol" give
                                            // a one-entry list.
                                            List<string> foundRecords = email_subject_contains_1.Cast<string>().Where(a => oMsg.Subject != null).Where(keyWord => oMsg.Subject.ToString().ToLower().Contains(keyWord.ToLower())).ToList();

                                            // A message is processed only when it has attachments
                                            // and at least one keyword matched.
                                            if (oMsg.Attachments.Count > 0 && foundRecords.Count > 0)
                                            {
                                                // Outlook attachments are indexed from 1, and at
                                                // most the first five are examined; a message with
                                                // eight attachments handles 1 through 5.
                                                for (int j = 1; j <= (oMsg.Attachments.Count > 5 ? 5 : oMsg.Attachments.Count); j++)
                                                {
                                                    // The test is a case-insensitive ".pdf" anywhere in
                                                    // the file name, not only at its end.
                                                    if (oMsg.Attachments[j].FileName.ToLower().Contains(".pdf"))
                                                    {
                                                        try
                                                        {
                                                            // The folder is created on demand. The path below is
                                                            // built by plain concatenation, so
                                                            // downloadedAttachment_Path must end with a
                                                            // directory separator.
                                                            if (!Directory.Exists(downloadedAttachment_Path))
                                                            {
                                                                Directory.CreateDirectory(downloadedAttachment_Path);
                                                            }
                                                            string attachmentFileName = Path.GetFileName(oMsg.Attachments[j].FileName);
                                                            // Appends the received time and the attachment
                                                            // position so same-named files from different
                                                            // messages or positions do not collide. Example:
                                                            // scan.pdf as attachment 2 is saved as
                                                            // scan_<yyyyMMddHHmmss>_2.pdf.
                                                            string downloadFullPath = downloadedAttachment_Path + Path.GetFileNameWithoutExtension(attachmentFileName) + "_" + oMsg.ReceivedTime.ToString("yyyyMMddHHmmss") + "_" + j + Path.GetExtension(attachmentFileName);
                                                            // An existing copy from an earlier run is deleted so
                                                            // a fresh one is saved. If the delete fails, the
                                                            // check below still finds the file, and this
                                                            // attachment is neither saved, recorded nor queued.
                                                            if (File.Exists(downloadFullPath))
                                                            {
                                                                try
                                                                {
                                                                    File.Delete(downloadFullPath);
                                                                }
                                                                catch
                                                                {

                                                                }
                                                            }

                                                            if (!File.Exists(downloadFullPath))
                                                            {
                                                                oMsg.Attachments[j].SaveAsFile(downloadFullPath);
                                                                string body = ""; string subject = oMsg.Subject.ToString(); string checkForBol = ""; string checkForLumper = ""; string doc_title = "";
                                                                try
                                                                {
                                                                    // Uses at most the first 60 characters of the
                                                                    // plain-text body, so a 200-character body yields
                                                                    // its first 60. An empty or whitespace body gives a
                                                                    // single space. The HTML fallback, which takes the
                                                                    // whole HTML body, runs only if this read throws.
                                                                    body = !string.IsNullOrWhiteSpace(oMsg.Body) ? oMsg.Body.ToString().Substring(0, oMsg.Body.Length > 60 ? 60 : oMsg.Body.Length) : " ";
                                                                }
                                                                catch
                                                                {
                                                                    try
                                                                    {
                                                                        body = oMsg.HTMLBody.ToString().Substring(0, oMsg.HTMLBody.ToString().Length);
                                                                    }
                                                                    catch
                                                                    {

                                                                    }
                                                                }

                                                                // Same field layout as the link records, but
                                                                // fileName carries the attachment name and emailBody
                                                                // the trimmed body text. One line is written per
                                                                // saved PDF.
                                                                string newString = "receiver:" + receiver + "|" +
                                                                                        "sender:" + oMsg.SenderEmailAddress.ToString() + "|" +
                                                                                        "fileName:" + oMsg.Attachments[j].FileName + "|" +
                                                                                        "subject:" + oMsg.Subject.ToString() + "|" +
                                                                                        "received:" + DateTime.Parse(oMsg.ReceivedTime.ToString()).ToString("MM/dd/yyyy HH:mm:ss") + "|" +
                                                                                        "emailBody:" + body + "|" +
                                                                                        "senderName:" + oMsg.SenderName.ToString();

                                                                using (StreamWriter file = File.AppendText(notePad_data_holder_path))
                                                                {
                                                                    file.WriteLine(newString ?? "");
                                                                }

                                                                // The BOL keywords are joined with "|" into a regex
                                                                // alternation and matched case-insensitively, so
                                                                // each keyword acts as a regular expression, not
                                                                // literal text. An empty keyword list gives the
                                                                // pattern ()+, which matches the empty string, so
                                                                // any subject would count as a match.
                                                                var boolKeyStr = string.Join("|", emailAttachmentsSaved.emailDocument_BOL_SubjectKeyWords.ToArray());
                                                                var boolKeyStrMatch = Regex.Matches(subject, $"({boolKeyStr})+", RegexOptions.IgnoreCase);

                                                                // Same construction as the BOL test, using the
                                                                // Lumper keyword list.
                                                                var lumperKeyStr = string.Join("|", emailAttachmentsSaved.emailDocument_Lumper_SubjectKeyWords.ToArray());
                                                                var lumperKeyStrMatch = Regex.Matches(subject, $"({lumperKeyStr})+", RegexOptions.IgnoreCase);

                                                                if (boolKeyStrMatch.Count > 0)
                                                                {
                                                                    checkForBol = "BOL";
                                                                }
                                                                if (lumperKeyStrMatch.Count > 0)
                                                                {
                                                                    checkForLumper = "Lumper";
                                                                }

                                                                // BOL wins when both match: a subject that hits a
                                                                // BOL keyword and a Lumper keyword is titled BOL.
                                                                if (checkForBol != "")
                                                                {
                                                                    doc_title = "BOL";
                                                                }
                                                                else if (checkForLumper != "")
                                                                {
                                                                    doc_title = "Lumper";
                                                                }

                                                                if (doc_title != "")
                                                                {
                                                                    // A queued entry carries the saved file path and the
                                                                    // sender details that updatePODs uses to find the
                                                                    // driver or dispatcher and the load.
                                                                    emailAttachmentsSaved.email_BOL_AttachmentsToProcess.Add(new emailAttachmentsSaved
                                                                    {
                                                                        receiverEml = receiver,
                                                                        emlReceivedTime = oMsg.ReceivedTime.ToString(),
                                                                        senderEml = oMsg.SenderEmailAddress.ToString(),
                                                                        senderName = oMsg.SenderName.ToString(),
                                                                        emlSubject = !string.IsNullOrWhiteSpace(oMsg.Subject.ToString()) ? oMsg.Subject.ToString() : " ",
                                                                        emlBodyMessage = oMsg.Body != null ? oMsg.Body.ToString() : " ",
                                                                        emlAttachment = downloadFullPath,
                                                                        doc_title = doc_title
                                                                    });
                                                                }
                                                                else
                                                                {
                                                                    // Body of the reply used when the subject matched a
                                                                    // search keyword but neither classification list. It
                                                                    // ends with the company name taken from
                                                                    // frmELNEBEX.c.
                                                                    string joined_key_phrase = "<h3 style='color:Tomato;'><b>Auto Document Submission Response</b></h3>\n" +
                                                                                               "The document you emailed, did not have the required title. \n" +
                                                                                               "Please resend with the proper subject, which should include a Load Number and then the document title e.g. Load 123456 BOL or Load 123456 Lumper\n" +
                                                                                               "\n The document is attached, for your reference\n" +
                                                                                               "\n<b>If you are not sure of what to do, please contact your dispatcher for more information.</b>\n" +
                                                                                               "\nThank you.\n" + frmELNEBEX.c.compThisName;
                                                                    try
                                                                    {
                                                                        // The reply goes from the receiving address to the
                                                                        // sender with the saved PDF attached. Errors from
                                                                        // this call are swallowed, so the scan continues.
                                                                        new emailDataFunction(receiver, new List<string> { oMsg.SenderEmailAddress.ToString() },
                                                                                                            null, null, "Document Without A Description", joined_key_phrase, true, new List<string> { downloadFullPath }, "Display", "", "");
                                                                    }
                                                                    catch
                                                                    { }
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                catch
                                {

                                }
                                // Decremented for every collected message, including skipped ones,
                                // so the counter keeps pace with the list.
                                counterStatement -= 1;
                            }
                        }

                    }
                    catch (Exception ee)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                // Only errors raised while enumerating the stores reach here. Failures inside a
                // single store or message are swallowed by the inner catches.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Clears the counter text whether the scan finished or failed; the static flag
                // keeps its value.
                if (Form2.emailCounterShow) { frmProcessCounter.processingStatement = ""; }
            }
        }

        /// <summary>
        /// Sets the text of a WinForms label, so it must be called on the thread that owns the
        /// label.
        /// </summary>
        public static void showNoticesForProcess(Label lblNoticesHolder, string noticeMsg)
        {
            lblNoticesHolder.Text = noticeMsg;
        }

        /// <summary>
        /// Collects the sender addresses of inbox messages received after last_date_checked whose
        /// address contains nine or more digits in a row, across all requested stores. Duplicates
        /// are kept, one entry per message. If the date string cannot be parsed or Outlook cannot
        /// be reached, the outer catch leaves the list empty and it is returned as is.
        /// </summary>
        public static List<string> getEmailsForCellProviderData(List<string> outlookEmailAddresses, string last_date_checked)
        {
            List<string> emails = new List<string>();
            try
            {

                // Parsed with the current culture before Outlook is touched. A bad string throws
                // straight into the outer catch.
                DateTime oldestDateToCheck = DateTime.Parse(last_date_checked);
                var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook._NameSpace outlookNStemp = outlookApp.GetNamespace("MAPI");
                int counterStoreNumber = -1;
                try
                {
                    outlookNStemp.SendAndReceive(false);
                }
                catch
                {
                }

                Microsoft.Office.Interop.Outlook.Stores outlookNS = outlookNStemp.Stores;
                try
                {
                    foreach (Microsoft.Office.Interop.Outlook.Store store in outlookNS)
                    {
                        try
                        {
                            if (outlookEmailAddresses.Contains(store.DisplayName.ToLower()))
                            {
                                counterStoreNumber++;
                                string receiver = store.DisplayName.ToLower();
                                Microsoft.Office.Interop.Outlook.MAPIFolder fldr = store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
                                int fldrCount = fldr.Items.Count;

                                List<Microsoft.Office.Interop.Outlook.MailItem> mailItemsToGet = new List<Microsoft.Office.Interop.Outlook.MailItem>();
                                try
                                {
                                    // Same collection pass as the attachment scan: indexes run
                                    // from Count down to 0, and invalid indexes and non-mail items
                                    // are skipped silently.
                                    for (int i = fldrCount; i > -1; i--)
                                    {
                                        try
                                        {
                                            Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)fldr.Items[i];
                                            try
                                            {
                                                if (m.ReceivedTime > oldestDateToCheck)
                                                {
                                                    mailItemsToGet.Add(m);
                                                }
                                            }
                                            catch (Exception ee1)
                                            {
                                            }
                                        }
                                        catch (Exception ee1)
                                        {
                                        }
                                    }
                                }
                                catch (Exception ely)
                                {
                                    string msg = ely.Message;
                                }
                                foreach (var cellEmail in mailItemsToGet)
                                {
                                    // Requires nine or more consecutive digits anywhere in the
                                    // address. An address with a 10-digit local part matches; one
                                    // whose longest digit run is 8 does not.
                                    string pattern = @"[0-9]{9,}";

                                    try
                                    {
                                        // Starts as a placeholder with no digits, so a failed
                                        // sender read cannot match the pattern below.
                                        string email = "blank";
                                        try
                                        {
                                            email = cellEmail.SenderEmailAddress;
                                        }
                                        catch
                                        {

                                        }
                                        if (Regex.IsMatch(email, pattern))
                                        {
                                            // Reads the sender address again instead of reusing
                                            // email. A failure here skips the message.
                                            emails.Add(cellEmail.SenderEmailAddress);
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            catch (Exception e)
            {
            }
            return emails;
        }

        /// <summary>
        /// Scans the Sent Mail folder of each requested store for messages sent after
        /// last_date_checked to at least one address in the driver list. It saves up to five PDF
        /// attachments of each into the RateCon folder and returns one description line per saved
        /// file not yet in RateConsSent.txt. Those lines are appended to that file, so later calls
        /// do not return them again. The RateCon and BOL folder paths are published in static
        /// frmELNEBEX fields even if the Outlook scan fails.
        /// </summary>
        public static List<string> getEmailsSentToDriversWithPDF_RateCon(List<string> outlookEmailAddresses, string last_date_checked)
        {
            // The built path ends with a separator so file names can be appended to it directly.
            string destination = $"{frmELNEBEX.doc_Destination}\\1001\\1001\\RateCon\\";
            frmELNEBEX.fromOutlookSentRateConFolder = destination;
            frmELNEBEX.fromOutlookInboxBOLFolder = $@"{frmELNEBEX.doc_Destination}\1001\1001\BOL\";
            string downloadedFileNames = $@"{frmELNEBEX.fromOutlookSentRateConFolder}RateConsSent.txt";
            string downloadedFileNames_AutoProcessed = $@"{frmELNEBEX.fromOutlookSentRateConFolder}RateConsSentProcessed.txt";

            if (!Directory.Exists(frmELNEBEX.fromOutlookSentRateConFolder))
            {
                Directory.CreateDirectory(frmELNEBEX.fromOutlookSentRateConFolder);
            }
            if (!Directory.Exists(frmELNEBEX.fromOutlookInboxBOLFolder))
            {
                Directory.CreateDirectory(frmELNEBEX.fromOutlookInboxBOLFolder);
            }
            // Each ledger file is created with a start line when missing, so the ReadAllLines
            // calls below always find a file.
            if (!File.Exists(downloadedFileNames))
            {
                using (StreamWriter file = File.AppendText(downloadedFileNames ?? ""))
                {
                    file.WriteLine(("Started on: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ?? ""));
                }
            }
            if (!File.Exists(downloadedFileNames_AutoProcessed))
            {
                using (StreamWriter file = File.AppendText(downloadedFileNames_AutoProcessed ?? ""))
                {
                    file.WriteLine(("Started on: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ?? ""));
                }
            }
            string[] foundDownloaded = File.ReadAllLines(downloadedFileNames);
            string[] foundDownloaded_Auto_Processed_Arr = File.ReadAllLines(downloadedFileNames_AutoProcessed);
            // Builds a lower-cased list of driver addresses from the Drivers rows that pass both
            // EndDate filters. Recipients are compared in lower case against this list.
            List<string> driverEmails = DataAccess.getData.getTableData("Drivers").AsEnumerable().Where(dr => string.IsNullOrWhiteSpace(dr["EndDate"].ToString())).Where(dr => DateTime.Parse(format.dateFormat_to_db(dr["EndDate"].ToString())) < new DateTime(2020, 1, 1)).Select(dr => dr["EmailAddress"].ToString().ToLower()).ToList();

            List<string> emails = new List<string>();

            try
            {

                DateTime oldestDateToCheck = DateTime.Parse(last_date_checked);
                var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook._NameSpace outlookNStemp = outlookApp.GetNamespace("MAPI");
                int counterStoreNumber = -1;
                try
                {
                    outlookNStemp.SendAndReceive(false);
                }
                catch
                {
                }

                Microsoft.Office.Interop.Outlook.Stores outlookNS = outlookNStemp.Stores;
                try
                {
                    foreach (Microsoft.Office.Interop.Outlook.Store store in outlookNS)
                    {
                        try
                        {
                            if (outlookEmailAddresses.Contains(store.DisplayName.ToLower()))
                            {
                                counterStoreNumber++;
                                string receiver = store.DisplayName.ToLower();
                                // Unlike the other scans, this one reads the Sent Mail folder and
                                // filters on SentOn rather than ReceivedTime.
                                Microsoft.Office.Interop.Outlook.MAPIFolder fldr = store.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSentMail);
                                int fldrCount = fldr.Items.Count;

                                List<Microsoft.Office.Interop.Outlook.MailItem> mailItemsToGet = new List<Microsoft.Office.Interop.Outlook.MailItem>();
                                try
                                {
                                    for (int i = fldrCount; i > -1; i--)
                                    {
                                        try
                                        {
                                            Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)fldr.Items[i];
                                            try
                                            {
                                                if (m.SentOn > oldestDateToCheck)
                                                {
                                                    mailItemsToGet.Add(m);
                                                }
                                            }
                                            catch (Exception ee1)
                                            {
                                            }
                                        }
                                        catch (Exception ee1)
                                        {
                                        }
                                    }
                                }
                                catch (Exception ely)
                                {
                                    string msg = ely.Message;
                                }
                                foreach (var emailSent in mailItemsToGet)
                                {
                                    // A message qualifies if any recipient address, lower-cased,
                                    // is in the driver list. Recipients with a null address are
                                    // ignored.
                                    if (emailSent.Recipients.Cast<Microsoft.Office.Interop.Outlook.Recipient>().Any(r => r.Address != null && driverEmails.Contains(r.Address.ToLower())))
                                    {
                                        if (emailSent.Attachments.Count > 0)
                                        {
                                            // At most the first five attachments are examined,
                                            // indexed from 1.
                                            for (int j = 1; j <= (emailSent.Attachments.Count > 5 ? 5 : emailSent.Attachments.Count); j++)
                                            {
                                                // The ledger is re-read before each attachment so
                                                // lines appended earlier in this same call are seen,
                                                // and one file is not reported twice in a run.
                                                foundDownloaded = File.ReadAllLines(downloadedFileNames);
                                                if (emailSent.Attachments[j].FileName.ToLower().Contains(".pdf"))
                                                {
                                                    try
                                                    {
                                                        if (!Directory.Exists(destination))
                                                        {
                                                            Directory.CreateDirectory(destination);
                                                        }
                                                        // Files are saved under their original name only. A
                                                        // later attachment with the same name replaces the
                                                        // earlier file, even though its ledger line differs.
                                                        string downloadFullPath = destination + Path.GetFileName(emailSent.Attachments[j].FileName);
                                                        if (File.Exists(downloadFullPath))
                                                        {
                                                            try
                                                            {
                                                                File.Delete(downloadFullPath);
                                                            }
                                                            catch
                                                            {

                                                            }
                                                        }
                                                        // Ledger key made from the send time as
                                                        // yyyyMMddHHmmss, the sender, the To line and the
                                                        // attachment name. The same file sent again at
                                                        // another time gives a new key.
                                                        string downloadedName = "sentOn:" + emailSent.SentOn.ToString("yyyyMMddHHmmss") + "|sentFrom:" + emailSent.SenderEmailAddress + "|sentTo:" + emailSent.To + "|file:" + emailSent.Attachments[j].FileName;

                                                        // If the delete above failed, the file still exists,
                                                        // and this attachment is neither saved nor reported.
                                                        if (!File.Exists(downloadFullPath))
                                                        {
                                                            emailSent.Attachments[j].SaveAsFile(downloadFullPath);

                                                            // Only keys not yet in the ledger are returned and
                                                            // appended.
                                                            if (!foundDownloaded.Contains(downloadedName))
                                                            {
                                                                emails.Add(downloadedName);
                                                                using (StreamWriter file = File.AppendText(downloadedFileNames ?? ""))
                                                                {
                                                                    file.WriteLine(downloadedName ?? "");
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            catch (Exception e)
            {
            }
            return emails;
        }

        public static void getEmails()
        {
        }

        /// <summary>
        /// Scans the last three days of mail for company addresses whose department contains POD,
        /// or the company address when none does. It saves BOL and Lumper PDFs, matches each to a
        /// load by its subject and sender, and uploads those not yet stored. It then refreshes
        /// Load_Documents on a background worker and waits for it. Does nothing when frmELNEBEX.c
        /// is null; any exception ends the run silently.
        /// </summary>
        public static void updatePODs()
        {
            if (frmELNEBEX.c == null) return;
            try
            {
                // The cutoff is midnight three days before today, passed as a yyyy-MM-dd string
                // for the constructor to parse.
                DateTime dt1 = DateTime.Today.AddDays(-3);
                string oldestDateToCheck = dt1.ToString("yyyy-MM-dd");
                List<string> sendTo = new List<string> { frmELNEBEX.c.compEmail.ToLower() };
                // Entries with no department are dropped first so Contains is never called on
                // null.
                List<string> sendToDeptAddr = frmELNEBEX.c.companyEmailList.Where(d => d.emailDept != null).Where(a => a.emailDept.Contains("POD")).Select(a => a.email.ToLower()).ToList();
                //get any emails for pod dept
                List<string> emails = new List<string>();
                if (sendToDeptAddr.Count > 0)
                {
                    emails = sendToDeptAddr;
                }
                else
                {
                    emails = sendTo;
                }

                if (emails.Count > 0)
                {
                    // BOL and Lumper keywords are merged into one list so the scan's subject
                    // filter admits either kind. The scan then classifies each attachment with the
                    // separate lists.
                    List<string> keyWords = new List<string>();
                    foreach (var key in emailAttachmentsSaved.emailDocument_BOL_SubjectKeyWords)
                    {
                        keyWords.Add(key);

                    }
                    foreach (var key in emailAttachmentsSaved.emailDocument_Lumper_SubjectKeyWords)
                    {
                        keyWords.Add(key);
                    }

                    List<outlookStatus> statuses = isOutLookSetup(emails);
                    // The setup summary overwrites outlookSetupStatus.txt in the destination
                    // folder on every run.
                    File.WriteAllText(@frmELNEBEX.doc_Destination + "\\outlookSetupStatus.txt", statuses[0].emailSetupMessage);
                    // will hold load emails that come in
                    emailAttachmentsSaved.email_BOL_AttachmentsToProcess = new List<emailAttachmentsSaved>();


                    // Keeps only the requested addresses that have a store in Outlook, including
                    // stores with an empty inbox. If none remain, the run stops before any
                    // download.
                    emails = statuses.Where(outL => outL.isSetup).Select(outL => outL.emailAddress.ToLower()).ToList();

                    if (emails.Count < 1)
                    {
                        return;
                    }
                    // This folder holds the auto processed documents
                    emailAttachmentsSaved.bol_downloadFolder = frmELNEBEX.doc_Destination + "\\1001\\BOL_Downloads\\";
                    // The download folder path ends with a separator, which the scan relies on
                    // when it concatenates file names.
                    if (!Directory.Exists(emailAttachmentsSaved.bol_downloadFolder))
                    {
                        Directory.CreateDirectory(emailAttachmentsSaved.bol_downloadFolder);
                    }

                    // Runs the scan with the merged keywords. Its results come back only through
                    // the static email_BOL_AttachmentsToProcess list read just below, so this call
                    // must finish before that read. The record file 1_new_BOL.txt sits in the same
                    // folder as the PDFs.
                    new SyneRex.BusinessLogic.emails.readEmailFromOutlook(emails, oldestDateToCheck, keyWords, "", emailAttachmentsSaved.bol_downloadFolder, emailAttachmentsSaved.bol_downloadFolder + "1_new_BOL.txt");


                    var emailDocumentsFound = emailAttachmentsSaved.email_BOL_AttachmentsToProcess;
                    var driverDT = DataAccess.getData.getTableData("Drivers");
                    var dispatchDT = DataAccess.getData.getTableData("Dispatchers");
                    var loadDT = DataAccess.getData.getTableData("Loads");
                    // Existing load documents, used to skip any upload whose autoUpdaterKey is
                    // already stored in Other3.
                    var docsDT = DataAccess.getData.get_dt(DataAccess.getData.getTablesFromDB("Load_Documents", null, "Yes"));

                    foreach (var docs in emailDocumentsFound)
                    {
                        string processId = "";
                        string load_number = "";
                        // The sender is matched case-insensitively against driver and dispatcher
                        // addresses. When it appears in both tables, the driver number is used.
                        List<string> driverId = driverDT.AsEnumerable().Where(drr => drr["EmailAddress"] != null)
                            .Where(drr => drr["EmailAddress"].ToString().ToLower() == docs.senderEml.ToLower())
                            .Select(drr => drr["DriverNumber"].ToString()).ToList();
                        List<string> dispatcherId = dispatchDT.AsEnumerable().Where(drr => drr["sEmailAddress"] != null)
                            .Where(drr => drr["sEmailAddress"].ToString().ToLower() == docs.senderEml.ToLower())
                            .Select(drr => drr["sStaffNumber"].ToString()).ToList();
                        // Documents whose sender is neither a driver nor a dispatcher are left
                        // unprocessed.
                        if (driverId.Count > 0 || dispatcherId.Count > 0)
                        {
                            processId = driverId.Count > 0 ? driverId[0].ToString() : dispatcherId[0].ToString();
                            string checkSubject = docs.emlSubject.ToUpper();
                            bool loadFound = false;
                            // Candidate load numbers are runs of four or more letters, digits or
                            // hyphens in the upper-cased subject. These tokens hold no quote
                            // characters, so they can sit inside the quoted Select filter below.
                            MatchCollection m_Extraction_given = Regex.Matches(checkSubject, @"[A-Z0-9\-]{4,}");
                            string doc_title = "";
                            // When the subject names a document type, each occurrence is padded
                            // with spaces so a load number glued to it splits off. Example:
                            // "123456BOL" becomes "123456 BOL " and yields the tokens 123456 and
                            // BOL. The title comes from the last occurrence, so "BOL and lumper"
                            // ends as Lumper.
                            if (Regex.IsMatch(checkSubject.ToLower(), @"(bol|pod|bill of|lump)+"))
                            {
                                foreach (Match elnebex in Regex.Matches(docs.emlSubject.ToLower(), @"(bol|pod|bill of|lump)+"))
                                {
                                    string elnebexValue = elnebex.Value.ToString().ToUpper();
                                    checkSubject = checkSubject.Replace(elnebexValue, $" {elnebexValue} ").Replace("  ", " ");
                                    if (elnebexValue.Contains("BOL") || elnebexValue.Contains("POD") || elnebexValue.Contains("BILL OF"))
                                    {
                                        doc_title = "BOL";
                                    }
                                    else if (elnebexValue.Contains("LUM"))
                                    {
                                        doc_title = "Lumper";
                                    }
                                }
                                m_Extraction_given = Regex.Matches(checkSubject, @"[A-Z0-9\-]{4,}");
                            }

                            DataRow[] foundLoads_Drivers;
                            // Every token that equals a LoadNumber exactly triggers an upload, so
                            // a subject naming two loads attaches the document to both.
                            foreach (Match m_dtr in m_Extraction_given)
                            {
                                foundLoads_Drivers = loadDT.Select($"LoadNumber = '{m_dtr.ToString().Trim()}'");
                                if (foundLoads_Drivers.Count() > 0)
                                {
                                    load_number = m_dtr.ToString().Trim();
                                    if (!string.IsNullOrWhiteSpace(doc_title))
                                    {
                                        docs.doc_title = doc_title;
                                    }
                                    docs.load_number = load_number;
                                    // Uploads only when no stored document has this entry's
                                    // autoUpdaterKey in Other3. docsDT was loaded before the loop,
                                    // so documents uploaded in this run are not in it.
                                    if (docsDT.Select($"Other3 = '{docs.autoUpdaterKey}'").Count() < 1)
                                    {
                                        new SyneRex.BusinessLogic.files_ftp.uploadFiles(docs.emlAttachment,
                                            load_number, null, DateTime.Today.ToString("yyyy-MM-dd"), docs.doc_name ?? "", docs.doc_title ?? ""
                                            , "1001", docs.autoUpdaterKey ?? "", null, null, null);
                                    }
                                    loadFound = true;
                                }
                            }
                            // Fallback when no token named a load: look for five-digit runs and
                            // match them against the delivery addresses of this sender's loads.
                            if (!loadFound)
                            {
                                // Matches are non-overlapping five-digit runs, so "1234567" yields
                                // only 12345.
                                MatchCollection m_Extraction_given_fees = Regex.Matches(checkSubject, @"[0-9]{5}");
                                doc_title = "";
                                if (Regex.IsMatch(checkSubject.ToLower(), @"(bol|pod|bill of|lump)+"))
                                {
                                    foreach (Match elnebex in Regex.Matches(docs.emlSubject.ToLower(), @"(bol|pod|bill of|lump)+"))
                                    {
                                        string elnebexValue = elnebex.Value.ToString().ToUpper();
                                        // This padding adds only a leading space. The five-digit
                                        // search is then rerun on the padded subject.
                                        checkSubject = checkSubject.Replace(elnebexValue, $" {elnebexValue}").Replace("  ", " ");
                                        if (elnebexValue.Contains("BOL") || elnebexValue.Contains("POD") || elnebexValue.Contains("BILL OF"))
                                        {
                                            doc_title = "BOL";
                                        }
                                        else if (elnebexValue.Contains("LUM"))
                                        {
                                            doc_title = "Lumper";
                                        }
                                    }
                                    m_Extraction_given_fees = Regex.Matches(checkSubject, @"[0-9]{5}");
                                }

                                foundLoads_Drivers = null;
                                foreach (Match m_dtr in m_Extraction_given_fees)
                                {
                                    string qtyTovalidate = m_dtr.ToString();
                                    // Selects loads whose last stop address contains the digits,
                                    // whose last stop date is no later than tomorrow, and whose
                                    // LoadDriver1 equals the sender's id, newest LoadDate first.
                                    // Only the first row is used, and each matching digit run
                                    // uploads to its own newest load.
                                    foundLoads_Drivers = loadDT.Select($"LoadLastStopAddress LIKE '%{qtyTovalidate}%' AND LoadLastStopDate <= '{DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")}' AND LoadDriver1 = '{processId}'", "LoadDate DESC");
                                    if (foundLoads_Drivers.Count() > 0)
                                    {
                                        load_number = foundLoads_Drivers[0]["LoadNumber"].ToString();
                                        if (!string.IsNullOrWhiteSpace(doc_title))
                                        {
                                            docs.doc_title = doc_title;
                                        }
                                        docs.load_number = load_number;
                                        if (docsDT.Select($"Other3 = '{docs.autoUpdaterKey}'").Count() < 1)
                                        {
                                            new SyneRex.BusinessLogic.files_ftp.uploadFiles(docs.emlAttachment, load_number, null, DateTime.Today.ToString("yyyy-MM-dd"), docs.doc_name ?? "", docs.doc_title ?? "", "1001", docs.autoUpdaterKey ?? "", null, null, null);
                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Static flag set after all documents are handled.
                    frmELNEBEX.updateLoadsNow = "Yes";
                    var bwAutoUpd = new BackgroundWorker();
                    // Refreshes the Load_Documents data on a worker thread.
                    bwAutoUpd.DoWork += (s, ee) =>
                    {
                        DataAccess.getData.getTablesFromDB("Load_Documents", null, "");
                    };
                    bwAutoUpd.RunWorkerCompleted += (s, ee) =>
                    {
                    };
                    bwAutoUpd.RunWorkerAsync();
                    // Pumps Windows messages until the worker finishes. The UI stays responsive,
                    // while the method still returns only after the refresh.
                    while (bwAutoUpd.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends a fixed test message through emailThru_Other, with the SMTP host, port and
        /// security setting given inline, then reads the sender's status.
        /// </summary>
        public static bool emailThruOtherSmtp()
        {
            bool emailWasSent = false;


            var emailSent = new emailThru_Other(
            new emailClass
            {
                emailOutgoingSMTP = "smtp.gmail.com",
                emailOutgoingPort = "465",
                emailSSL_Security = "STARTTLS"
            },
                "tester@mail.example",
                new List<string> { "owner@company.example" },
                new List<string> { "tester@mail.example" },
                new List<string> { "tester@mail.example" },
                "Testing 123",
                "This is a test",
            true,
                new List<string>(),
                "");
            var stat = emailSent._Status;
            return emailWasSent;
        }
    }
}
