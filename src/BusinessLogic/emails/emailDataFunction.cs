/*
 * Builds and sends outgoing mail. One constructor copies its arguments into frmEmail's static
 * fields and opens that form modally; another routes a message to a Gmail, Outlook or
 * account-specific sender and keeps its status; the parameterless one makes a plain data holder.
 * The static thisEmail_List is the shared queue. sendLoadToDriver and sendTextLoadToDriver replace
 * it with one driver message, and sendEmailsWithDocumentSizeConsideration fills it with
 * size-limited batches. emailerFunction, which must run after the list is set, walks it through
 * Outlook automation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.UI;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.emails
{

    class emailDataFunction
    {
        public string email_FromAcc { get; set; }
        public string email_To { get; set; }
        public string email_CC { get; set; }
        public string email_BCC { get; set; }
        public string email_Subject { get; set; }
        public string email_BodyText { get; set; }
        public string[] email_docsToAttach { get; set; }
        public string preview_Or_Finalized { get; set; }
        public string  display_or_send { get; set; }
        public bool  isHTML_Body { get; set; }

        /// <summary>
        /// Set only by the routing constructor, from the sender's _Status and email_Not_Sent; both
        /// stay null when no sender ran.
        /// </summary>
        private string  email_status;
        private string email_not_sent;
        public string  Email_Status { get { return email_status; } }
        public string email_Not_Sent { get { return email_not_sent; } }

        /// <summary>
        /// Shared by every caller. Each method that fills it replaces the list rather than
        /// appending, and emailerFunction reads whatever list is current.
        /// </summary>
        public static List<emailDataFunction> thisEmail_List = new List<emailDataFunction>();

        public class emailThru
        {
            public string emailSender { get; set; }
            public List<string> emailReceiver { get; set; }
            public List<string> emailCC { get; set; }
            public List<string> emailBCC { get; set; }
            public string emailSubject { get; set; }
            public string emailBody { get; set; }
            public List<string> emailAttachments { get; set; }
            public string emailPWord { get; set; }
            public string emailDelaySending { get; set; }
            public bool isHTML_Body { get; set; }
        }

        public emailDataFunction(string eml_From, List<string> eml_To, List<string> eml_CC, List<string> eml_BCC, string eml_Subject, string eml_BodyText, bool eml_isHTML_Body, List<string> eml_Attach)
        {
            // The form's static fields must be set before it is constructed and shown, and
            // ShowDialog blocks until the user closes it. The caption combines the company name,
            // MC number and phone from frmELNEBEX.
            frmEmail.emailTo = eml_To;
            frmEmail.emailFrom = eml_From;
            frmEmail.emailCC = eml_CC;
            frmEmail.emailBCC = eml_BCC;
            frmEmail.emailSubject = eml_Subject;
            frmEmail.emailAttachments = eml_Attach;
            frmEmail.emailMessage = (eml_BodyText);
            frmEmail.emailCompanyCaption = frmELNEBEX.c.compThisName + "\nMC# " + frmELNEBEX._MC + "\nTel: " + frmELNEBEX.c.compPhone;

            frmEmail a = new frmEmail();
            a.ShowDialog();
        }

        public emailDataFunction(string eml_From, List<string> eml_To, List<string> eml_CC, List<string> eml_BCC, string eml_Subject, string eml_BodyText, bool eml_isHTML_Body, List<string> eml_Attach, string eml_display_or_send, string emailVia_Gmail_Outlook_Other, string eml_pass_word)
        {
            // Expects a non-null channel name. Only "gmail" (any case) picks Gmail, and then only
            // with a password other than the empty string; otherwise nothing is sent and the
            // status stays null.
            if (emailVia_Gmail_Outlook_Other.ToLower() == "gmail")
            {
                if(eml_pass_word != "")
                {
                    emailThru_Gmail a = new emailThru_Gmail(eml_From, eml_To, eml_CC, eml_BCC, eml_Subject, eml_BodyText, eml_isHTML_Body, eml_Attach, eml_pass_word);
                    this.email_status = a._Status;
                    this.email_not_sent = a.email_Not_Sent;
                }
                
            }
            else if (emailVia_Gmail_Outlook_Other.ToLower() != "other")
            {
                // Any value other than gmail or other, including an empty string, goes through
                // Outlook. An exception from the Outlook sender is swallowed and leaves the status
                // null.
                try
                {
                    emailThru_Outlook b = new emailThru_Outlook(eml_From, eml_To, eml_CC, eml_BCC, eml_Subject, eml_BodyText, eml_isHTML_Body, eml_Attach,eml_pass_word, eml_display_or_send);
                    this.email_status = b._Status;
                    this.email_not_sent = b.email_Not_Sent;
                }
                catch { }
            }
            else
            {
                // "Other": the sending account's own outgoing server, as saved in frmEmailSetup.
                emailClass account = frmELNEBEX.c.companyEmailList.FirstOrDefault(a => a.email == eml_From) ?? new emailClass();
                // The account is matched by exact, case-sensitive address; with no match a blank
                // emailClass is passed, whose server and port values are all null.
                emailThru_Other c = new emailThru_Other(account, eml_From, eml_To, eml_CC, eml_BCC, eml_Subject, eml_BodyText, eml_isHTML_Body, eml_Attach, eml_pass_word);
                this.email_status = c._Status;
                this.email_not_sent = c.email_Not_Sent;
            }
        }
        public emailDataFunction()
        {
        }

        private static string sqlText(object value)
        {
            // Escapes a value for use inside a single-quoted MySQL literal in the hand-built SQL
            // below; null becomes an empty string.
            return value == null ? "" : MySqlHelper.EscapeString(value.ToString());
        }

        private static string filterText(string value)
        {
            // Doubles single quotes for DataTable.Select filter strings, where a lone ' would end
            // the literal: "O'Hare" becomes "O''Hare". Null becomes empty.
            return (value ?? "").Replace("'", "''");
        }


        public static string sendLoadToDriver(string loadNumberr, string emailFrom, string useOutlookOrGmailOrOther = "", string gmailPword = "")
        {
            DataTable loadsTbl = getData.get_dt(getData.getTablesFromDB("Loads", null, "Yes"));
            DataTable driversTbl = getData.getTableData("Drivers");

            // Only the first row with this load number is used; with no match the method does
            // nothing and still returns "Done".
            DataRow[] loadRowArray = loadsTbl.Select("LoadNumber = '" + filterText(loadNumberr) + "'");

            if (loadRowArray.Count() > 0)
            {
                // Link rows come newest first, so Rows[0] is the latest record for this MC and
                // load.
                DataTable emailDataLinkTable = getData.get_dt("SELECT * FROM tblEmailAppDataLink WHERE mc_number = '" + sqlText(frmELNEBEX._MC) + "' AND load_number = '" + sqlText(loadNumberr) + "' ORDER BY EmailAppDataLinkID DESC");

                sendLoadInfo sendInfo = new sendLoadInfo(loadRowArray[0], driversTbl);

                // A non-blank Error_Reporting blocks sending unless rateConAutoSender is set, in
                // which case sending goes ahead anyway; otherwise the errors are shown.
                if (string.IsNullOrWhiteSpace(sendInfo.Error_Reporting) || frmELNEBEX.rateConAutoSender)
                {
                    if (emailDataLinkTable.Rows.Count < 1)
                    {
                        //only create a new record if one doesn't exist. You don't want duplicates
                        updateData.updateQRY("INSERT IGNORE INTO tblEmailAppDataLink (EmailAppDataLinkID,webKey,driverNumber,driverEmail,mc_number,companyEmail,load_number,emailSubject,loadURL,loadsLoadID) VALUES(NULL,'" + sqlText(sendInfo.Send_This_Message.load_web_key) + "','" + sqlText(sendInfo.Send_This_Message.driver_number) + "','" + sqlText(sendInfo.Send_This_Message.emailAddress) + "','" + sqlText(frmELNEBEX._MC) + "','" + sqlText(sendInfo.Send_This_Message.emailFromCompanyEmail) + "','" + sqlText(sendInfo.Send_This_Message.load_number) + "','" + sqlText(sendInfo.Send_This_Message.emailSubject) + "','" + sqlText(sendInfo.Send_This_Message.email_URL_Link) + "','" + sqlText(sendInfo.Send_This_Message.load_ID) + "')");
                    
                        emailDataFunction eDNew = new emailDataFunction() { email_FromAcc = emailFrom, email_To = sendInfo.Send_This_Message.emailAddress, email_Subject = sendInfo.Send_This_Message.emailSubject, email_BodyText = sendInfo.Send_This_Message.emailBody, email_docsToAttach = (new List<string>()).ToArray(), isHTML_Body = true };
                        // Replaces the shared queue with this one message. The message is not sent
                        // from the queue here; the direct send below does that.
                        thisEmail_List = new List<emailDataFunction>() { eDNew };
                    }
                    else { sendInfo.Send_This_Message.load_web_key = emailDataLinkTable.Rows[0]["webKey"].ToString(); }
                    // When a link row already existed, its stored webKey replaced the generated
                    // one. Gmail is used only if the choice mentions gmail and a password is
                    // given. Otherwise Outlook sends automatically under rateConAutoSender, and
                    // just displays the draft when it is off.
                    if (useOutlookOrGmailOrOther.ToLower().Contains("gmail") && !string.IsNullOrWhiteSpace(gmailPword))
                    {
                        emailThru_Gmail eml_GmailHold = new emailThru_Gmail(sendInfo.Send_This_Message.emailFromCompanyEmail, new List<string>() { sendInfo.Send_This_Message.emailAddress }, new List<string>(), new List<string>(), sendInfo.Send_This_Message.emailSubject, sendInfo.Send_This_Message.emailBody, true, new List<string>(),gmailPword);
                    }
                    else
                    {
                        emailThru_Outlook eml_OutlookHold = new emailThru_Outlook(sendInfo.Send_This_Message.emailFromCompanyEmail, new List<string>() { sendInfo.Send_This_Message.emailAddress }, new List<string>(), new List<string>(), sendInfo.Send_This_Message.emailSubject, sendInfo.Send_This_Message.emailBody, true, new List<string>(),null, ((frmELNEBEX.rateConAutoSender)? "Send" : "Display"));
                    }
                    

                }
                else { showAlert.msg_Info(sendInfo.Error_Reporting, "REQUIRED INFO IS MISSING"); }

            }

            return "Done";
        }

        /// <summary>
        /// Repeats the lookup and link-row creation of sendLoadToDriver but sends nothing itself,
        /// ignores rateConAutoSender and shows no alert for missing info. A new link leaves a
        /// single message in thisEmail_List for a later emailerFunction call.
        /// </summary>
        public static string sendTextLoadToDriver(string loadNumberr, string emailFrom)
        {
            DataTable loadsTbl = getData.getTableData("Loads");
            DataTable driversTbl = getData.getTableData("Drivers");

            DataRow[] loadRowArray = loadsTbl.Select("LoadNumber = '" + filterText(loadNumberr) + "'");

            if (loadRowArray.Count() > 0)
            {
                DataTable emailDataLinkTable = getData.get_dt("SELECT * FROM tblEmailAppDataLink WHERE mc_number = '" + sqlText(frmELNEBEX._MC) + "' AND load_number = '" + sqlText(loadNumberr) + "' ORDER BY EmailAppDataLinkID DESC");

                sendLoadInfo sendInfo = new sendLoadInfo(loadRowArray[0], driversTbl);

                if (string.IsNullOrWhiteSpace(sendInfo.Error_Reporting))
                {
                    if (emailDataLinkTable.Rows.Count < 1)
                    {
                        //only create a new record if one doesn't exist. You don't want duplicates

                        updateData.updateQRY("INSERT IGNORE INTO tblEmailAppDataLink (EmailAppDataLinkID,webKey,driverNumber,driverEmail,mc_number,companyEmail,load_number,emailSubject,loadURL,loadsLoadID) VALUES(NULL,'" + sqlText(sendInfo.Send_This_Message.load_web_key) + "','" + sqlText(sendInfo.Send_This_Message.driver_number) + "','" + sqlText(sendInfo.Send_This_Message.emailAddress) + "','" + sqlText(frmELNEBEX._MC) + "','" + sqlText(sendInfo.Send_This_Message.emailFromCompanyEmail) + "','" + sqlText(sendInfo.Send_This_Message.load_number) + "','" + sqlText(sendInfo.Send_This_Message.emailSubject) + "','" + sqlText(sendInfo.Send_This_Message.email_URL_Link) + "','" + sqlText(sendInfo.Send_This_Message.load_ID) + "')");

                        emailDataFunction eDNew = new emailDataFunction() { email_FromAcc = emailFrom, email_To = sendInfo.Send_This_Message.emailAddress, email_Subject = sendInfo.Send_This_Message.emailSubject, email_BodyText = sendInfo.Send_This_Message.emailBody, email_docsToAttach = (new List<string>()).ToArray(), isHTML_Body = true };
                        thisEmail_List = new List<emailDataFunction>() { eDNew };
                    }
                    else { sendInfo.Send_This_Message.load_web_key = emailDataLinkTable.Rows[0]["webKey"].ToString(); }


                }
            }

            return "Done";
        }

        public static string sendEmailsWithDocumentSizeConsideration(List<string> emailPackageFinal, string emailFrom, string email_To, string email_Body)
        {
            string report = "";
            long currentTotal = 0;
            // 10 MiB (10,485,760 bytes) is the per-email attachment cap used to split the
            // documents into batches.
            long maxAttachmentSize = 1024 * 1024 * 10;

            List<string> willBeAttached = new List<string>();


            int sheetCount = 0;
            List<string> errorFiles = new List<string>();
            string compName = frmELNEBEX.c.compThisName;

            // This local list shadows the static one until it is published at the end.
            List<emailDataFunction> thisEmail_List = new List<emailDataFunction>();
            List<emailDataFunction.emailThru> thisEmail_Object_List = new List<emailDataFunction.emailThru>();

            foreach (string documentPath in emailPackageFinal)
            {
                sheetCount++;

                // Every path must exist, or FileInfo.Length throws and the whole method stops.
                long bytesSize = new System.IO.FileInfo(documentPath).Length;
                long nextBytesSize = (emailPackageFinal.IndexOf(documentPath) < (emailPackageFinal.Count - 1) ? new System.IO.FileInfo(emailPackageFinal[(emailPackageFinal.IndexOf(documentPath) + 1)]).Length : 0);

                if (bytesSize >= maxAttachmentSize)
                {
                    // An oversized file is listed under only the last two space-separated words of
                    // its name. A one-word name makes the index -1 throw, which is caught, and the
                    // full name is kept. The size is integer-divided, so 15,000,000 bytes is
                    // listed as 14 MB. The file still goes through the batching below.
                    string fileName = new System.IO.FileInfo(documentPath).Name.Replace(new System.IO.FileInfo(documentPath).Extension, "");
                    string[] split = fileName.Split(' ');
                    try
                    {
                        fileName = (split[(split.Length - 2)] + (" " + split[(split.Length - 1)]));
                    }
                    catch (Exception ex) { }

                    errorFiles.Add(string.Format((string)("File Size: {0} MB -  {1}"), Math.Round(double.Parse((bytesSize / 1024 / 1024).ToString()), 2), fileName));
                }

                // Every file but the last is added while the running total stays under the cap.
                // When adding it would reach the cap, the current batch becomes one email and a
                // new batch starts with this file.
                if (currentTotal + bytesSize < maxAttachmentSize && sheetCount < emailPackageFinal.Count)
                {
                    willBeAttached.Add(documentPath);
                    currentTotal += bytesSize;

                }

                else if ((sheetCount < emailPackageFinal.Count))
                {


                    // Items built here leave display_or_send unset, so emailerFunction opens each
                    // one for review instead of sending it. The subject and the appended thank-you
                    // line with the company name are the same for every batch.
                    emailDataFunction eD = new emailDataFunction() { email_FromAcc = emailFrom, email_To = email_To, email_CC = "", email_Subject = "Factoring Statement", email_BodyText = email_Body + "\n\nThank you\n" + compName, email_docsToAttach = willBeAttached.ToArray() };
                    thisEmail_List.Add(eD);

                    currentTotal = bytesSize;

                    willBeAttached = new List<string>() { documentPath };
                }
                else if (currentTotal == bytesSize || currentTotal + bytesSize >= maxAttachmentSize)
                {
                    // Last file: if it would push the batch to the cap, or the running total
                    // equals its size, any pending batch goes out and the last file gets its own
                    // email. For example, with 4, 4 and 4 MiB, the first two form one email and
                    // the third is sent alone.
                    if (willBeAttached.Count > 0)
                    {
                        emailDataFunction eD = new emailDataFunction() { email_FromAcc = emailFrom, email_To = email_To, email_CC = "", email_Subject = "Factoring Statement", email_BodyText = email_Body + "\n\nThank you\n" + compName, email_docsToAttach = willBeAttached.ToArray() };
                        thisEmail_List.Add(eD);
                    }

                    willBeAttached = new List<string>() { documentPath };

                    emailDataFunction eD2 = new emailDataFunction() { email_FromAcc = emailFrom, email_To = email_To, email_CC = "", email_Subject = "Factoring Statement", email_BodyText = email_Body + "\n\nThank you\n" + compName, email_docsToAttach = willBeAttached.ToArray() };
                    thisEmail_List.Add(eD2);

                    currentTotal += bytesSize;

                }
                else if (currentTotal + bytesSize < maxAttachmentSize)
                {
                    // Otherwise the last file joins the pending batch, which is sent as the final
                    // email: 3, 3 and 3 MiB give one email with all three files.
                    willBeAttached.Add(documentPath);

                    emailDataFunction eD2 = new emailDataFunction() { email_FromAcc = emailFrom, email_To = email_To, email_CC = "", email_Subject = "Factoring Statement", email_BodyText = email_Body + "\n\nThank you\n" + compName, email_docsToAttach = willBeAttached.ToArray() };
                    thisEmail_List.Add(eD2);

                    currentTotal += bytesSize;
                }

            }

            // The list must be published before emailerFunction runs, since that method reads only
            // the static field. An empty input publishes an empty list, and nothing is sent.
            emailDataFunction.thisEmail_List = thisEmail_List;

            emailerFunction();


            return report;
        }




        public static string emailerFunction()
        {
            // Works through the static thisEmail_List and leaves it in place, so a second call
            // goes through the same items again.
            if (thisEmail_List.Count < 1)
            {
                return "No emails to send";
            }

            List<emailDataFunction> eList = thisEmail_List;
            List<string> emailsNotSent = new List<string>();
            int loops = 0;
            string exCaption = "";

            try
            {
                string frm = eList[0].email_FromAcc;
            }
            catch { }



            foreach (emailDataFunction eml in eList)
            {
                loops++;
                exCaption = "";
                // With more than one queued item, Factoring Statement subjects get a counter, e.g.
                // " - Email 2 of 3".
                if (eList.Count > 1 && eml.email_Subject.Contains("Factoring Statement"))
                {
                    exCaption = string.Format(" - Email {0} of {1}", loops, eList.Count);
                }

                string frm = eml.email_FromAcc;
                string to = eml.email_To;
                string cc = eml.email_CC;
                string bcc = eml.email_BCC;

                string subject = eml.email_Subject + exCaption;
                string body = eml.email_BodyText;
                string[] attachArray = eml.email_docsToAttach;

                string displayOrSend = eml.display_or_send;



                try
                {
                    // A new Outlook Application object is created for each message through COM
                    // interop. Any failure in this block is reported, the message is counted as
                    // unsent, and the loop moves on.
                    Microsoft.Office.Interop.Outlook.Application appOutlook = new Microsoft.Office.Interop.Outlook.Application();
                    Microsoft.Office.Interop.Outlook.MailItem mailitem1 = appOutlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                    // The body is always sent as HTML, whatever isHTML_Body says: newlines become
                    // <br/> and one fixed sentence is bolded.
                    body = body.Replace("\n", "<br/>");
                    body = body.Replace("Submit POD/BOL for this Load via Clicking the following link", "<b>Submit POD/BOL for this Load via Clicking the following link</b>");

                    mailitem1.HTMLBody = (body);

                    var lenBody = mailitem1.Body.Length;


                    if (attachArray != null)
                    {
                        foreach (string fileDes in attachArray)
                        {
                            try
                            {
                                // A failed attachment is reported on its own, and the message
                                // still goes ahead without it.
                                mailitem1.Attachments.Add(fileDes, Type.Missing, Type.Missing, Type.Missing);
                            }
                            catch (Exception err) { showAlert.msg_Info(err.Message, "Attach Doc"); }
                        }
                    }
                    mailitem1.Subject = subject;

                    Microsoft.Office.Interop.Outlook.Recipients rDetails = mailitem1.Recipients;
                    // To, cc and bcc are each added as one recipient string; a blank cc or bcc is
                    // left out.
                    Microsoft.Office.Interop.Outlook.Recipient toMail = rDetails.Add(to);

                    toMail.Type = 1; //toRecepient

                    if (!string.IsNullOrWhiteSpace(cc))
                    {
                        toMail = rDetails.Add(cc);
                        toMail.Type = 2;//ccRecepient
                    }

                    if (!string.IsNullOrWhiteSpace(bcc))
                    {
                        toMail = rDetails.Add(bcc);
                        toMail.Type = 3;//bccRecepient
                    }

                    // The account whose display name equals the from address, ignoring case,
                    // becomes the sending account; with no match, SendUsingAccount stays unset.
                    Microsoft.Office.Interop.Outlook.Accounts accs = appOutlook.Session.Accounts;

                    try
                    {
                        foreach (Microsoft.Office.Interop.Outlook.Account account in accs)
                        {

                            if (account.DisplayName.ToString().ToLower() == frm.ToLower())
                            {
                                mailitem1.SendUsingAccount = account;
                            }
                        }
                    }
                    catch(Exception ex) { }
                    // toMail points at the last recipient added, so only that one is resolved
                    // here.
                    toMail.Resolve();

                    // "send" in any case sends at once; any other value, or a blank one, opens the
                    // message for the user instead.
                    if (!string.IsNullOrWhiteSpace(displayOrSend))
                    {
                        if (displayOrSend.ToLower() == "send")
                        {
                            mailitem1.Send();
                        }
                        else
                        {
                            mailitem1.Display();
                        }
                    }
                    else
                    {
                        mailitem1.Display();
                    }
                    toMail = null;
                    rDetails = null;
                    mailitem1 = null;
                    appOutlook = null;
                }
                catch (Exception exception) { System.Windows.Forms.MessageBox.Show(exception.Message, "Emailer Function"); emailsNotSent.Add("Email: " + eml.email_To + ", Subject: " + eml.email_Subject + exCaption); }



            }

            string sentFeedback = "Email(s) Sent";
            eList = null;

            // Returns "Email(s) Sent" when every message got through this block; otherwise it
            // lists the failures and returns "Some emails sent".
            if (emailsNotSent.Count > 0)
            {
                sentFeedback = "Some emails sent";
                showAlert.msg_Info("Below is the list of unsent emails:\n\n" + string.Join("\n", emailsNotSent.ToArray()), "EMAIL(S) NOT SENT");
            }
            return sentFeedback;
        }

    }
}
