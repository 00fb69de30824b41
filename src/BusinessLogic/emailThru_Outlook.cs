/*
 * Builds an Outlook mail item through COM interop and either sends it or opens it for the user,
 * all inside a constructor. The short constructor forwards null password and null mode, so its
 * message is always displayed rather than sent. Each recipient list is comma-joined and added to
 * the item as a single To, CC or BCC recipient. The sending account is picked by matching its
 * display name against the sender. If Outlook cannot be used, email_Not_Sent names the receivers
 * and subject and an alert asks the user to open Outlook manually.
 */
using SyneRex.BusinessLogic.messages;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace SyneRex.BusinessLogic
{

    class emailThru_Outlook
    {
        private string email_not_sent;
        private string _status;
        public string email_Not_Sent
        {
            get
            {
                return email_not_sent;
            }
        }
        public string _Status
        {
            get
            {
                return _status;
            }
        }
        /// <summary>
        /// Shows an information box and is used here to report each attachment that could not be
        /// added.
        /// </summary>
        private void msg_Info(string information, string title)
        {
            System.Windows.Forms.MessageBox.Show(information, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        /// <summary>
        /// No password and no mode: the message is shown for the user to send.
        /// </summary>
        public emailThru_Outlook(string emailSender, List<string> emailReceiver, List<string> emailCC, List<string> emailBCC,
            string emailSubject, string emailBody, bool isHTML_Body, List<string> emailAttachments)
            : this(emailSender, emailReceiver, emailCC, emailBCC, emailSubject, emailBody, isHTML_Body, emailAttachments, null, null)
        {
        }
        public emailThru_Outlook(string emailSender, List<string> emailReceiver, List<string> emailCC, List<string>emailBCC,
            string emailSubject, string emailBody, bool isHTML_Body, List<string> emailAttachments, string emailPWord, string display_or_send)
        {

            string emailCC_ = ""; string emailBCC_ = ""; string emailSender_ = "";
            string emailReceiver_ = ""; string emailBody_ = ""; List<string> emailAttachments_ = new List<string>();
            string display_or_send_ = "";

            //---------
            emailSender_ = emailSender;
            // This join runs before the try block, so a null receiver list throws out of the
            // constructor instead of setting email_Not_Sent.
            emailReceiver_ = string.Join(",", emailReceiver.ToArray());
            if (emailCC != null)
            {
                emailCC_ = string.Join(",", emailCC.ToArray());
            }
            if (emailBCC != null)
            {
                emailBCC_ = string.Join(",", emailBCC.ToArray());
            }

            emailBody_ = emailBody;
            emailAttachments_ = emailAttachments;
            display_or_send_ = display_or_send;

            // A null or blank body is replaced by a single space so the item is always given a
            // non-empty body.
            if (string.IsNullOrWhiteSpace(emailBody_))
            {
                emailBody_ = " ";
            }

            try
            {
                Application outlook_app = new Application();

                MailItem mailItem = (MailItem)outlook_app.CreateItem(OlItemType.olMailItem);
                if (isHTML_Body == true)
                {
                    // As in plain mode, newlines become line-break tags so the HTML body keeps its
                    // line breaks.
                    emailBody_ = emailBody_.Replace("\n", "<br>");
                    mailItem.HTMLBody = emailBody_;
                }
                else
                {
                    mailItem.Body = emailBody_;
                }
                int count_email_body_chars = mailItem.Body.Length;
                if (emailAttachments != null)
                {
                    foreach (var fileName in emailAttachments)
                    {
                        // A failing attachment is reported and skipped, and the remaining files
                        // are still attached.
                        try
                        {
                            mailItem.Attachments.Add(fileName, Type.Missing, Type.Missing, Type.Missing);
                        }
                        catch (System.Exception err1)
                        {
                            string err = err1.Message;
                            msg_Info(err, "Attach Doc");
                        }
                    }
                }
                mailItem.Subject = emailSubject;

                //---------------------
                Recipients re = mailItem.Recipients;
                Recipient re1 = re.Add(emailReceiver_);
                re1.Type = (int)OlMailRecipientType.olTo;
                // CC and BCC recipients are added only when their joined string is not blank, so
                // null or empty lists add nothing.
                if (!string.IsNullOrWhiteSpace(emailCC_))
                {
                    re1 = re.Add(emailCC_);
                    re1.Type = (int)OlMailRecipientType.olCC;
                }
                if (!string.IsNullOrWhiteSpace(emailBCC_))
                {
                    re1 = re.Add(emailBCC_);
                    re1.Type = (int)OlMailRecipientType.olBCC;
                }
                //---------------------
                Accounts oAccounts = outlook_app.Session.Accounts;
                // Matching is case-insensitive on display name; if several accounts match, the
                // last one wins. Errors while walking the accounts are ignored and the item keeps
                // its existing sending account.
                try
                {
                    foreach (Account account in oAccounts)
                    {
                        if (account.DisplayName.ToString().ToLower() == emailSender_.ToLower())
                        {
                            mailItem.SendUsingAccount = account;
                        }
                    }
                }
                catch(System.Exception)
                {
                }
                //---------------------
                re1.Resolve();
                // Only the word "send", in any letter case, sends the item directly; a null, blank
                // or any other mode opens it on screen instead.
                if (!string.IsNullOrWhiteSpace(display_or_send_))
                {
                    if (display_or_send_.ToLower() == "send")
                    {
                        mailItem.Send();
                    }
                    else
                    {
                        mailItem.Display(Type.Missing);
                    }
                }
                else
                {
                    mailItem.Display(Type.Missing);
                }
                // Dropping the references here releases nothing in Outlook itself; the objects are
                // simply no longer held by this method.
                re1 = null; re = null;
                mailItem = null; outlook_app = null;
                email_not_sent = "";
            }
            catch (System.Exception)
            {
                // Unlike the Gmail sender, this message names the receivers rather than the
                // sender.
                email_not_sent = "Email: " + emailReceiver_ + ", Subject: " + emailSubject;
                SyneRex.BusinessLogic.messages.showAlert.msg_Info("Was not able to open or use Outlook for the email.\n" 
                    + "Please check and manually open Outlook before you proceed.", "OUTLOOK ERROR");
            }
        }
    }
}
