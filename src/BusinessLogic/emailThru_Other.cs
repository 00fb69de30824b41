/*
 * Sends the message entirely inside the constructor, so building the object is the send. _status
 * starts as "Failed" and only becomes "Success" after client.Send returns. Any exception is
 * caught, including a bad port, a missing attachment file or a null receiver list. On failure
 * email_Not_Sent names the sender and subject, and on success it is "".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using SyneRex.BusinessLogic.emails;

namespace SyneRex.BusinessLogic
{
    /// <summary>
    /// Sends one message from the constructor through the account's own outgoing server
    /// (tblThisCoEmail: emailOutgoingSMTP, emailOutgoingPort, emailSSL_Security), the twin of
    /// emailThru_Gmail for any other provider. Callers read _Status and email_Not_Sent afterwards.
    /// </summary>
    class emailThru_Other
    {
        private string _status;
        private string email_not_sent;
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
        public emailThru_Other(emailClass emailAccount, string emailSender, List<string> emailReceiver, List<string> emailCC, List<string> emailBCC,
            string emailSubject, string emailBody, bool isHTML_Body, List<string> emailAttachments, string emailPWord)
        {
            // Starts as "Failed" so any exception before the send leaves this value.
            _status = "Failed";
            try
            {
                using (MailMessage message = new MailMessage(emailSender, string.Join(",", emailReceiver), emailSubject,
                    (isHTML_Body == true ? emailBody.Replace("\n", "<br>") : emailBody)))
                {
                    message.IsBodyHtml = isHTML_Body;
                    // A list of only blanks or commas is skipped, because adding an empty address
                    // list would throw.
                    if (emailCC != null && string.Join(",", emailCC).Trim(',', ' ') != "")
                    {
                        message.CC.Add(string.Join(",", emailCC));
                    }
                    if (emailBCC != null && string.Join(",", emailBCC).Trim(',', ' ') != "")
                    {
                        message.Bcc.Add(string.Join(",", emailBCC));
                    }
                    if (emailAttachments != null)
                    {
                        foreach (string x in emailAttachments)
                        {
                            // Each path is opened as a file, so a missing file throws and the
                            // whole send is reported as failed.
                            message.Attachments.Add(new System.Net.Mail.Attachment(x));
                        }
                    }

                    // A blank password falls back to the one stored with the account.
                    string password = string.IsNullOrWhiteSpace(emailPWord) ? emailAccount.emailCredentials : emailPWord;
                    string security = (emailAccount.emailSSL_Security ?? "").Trim().ToLower();

                    // int.Parse throws on a missing or non-numeric port, which lands in the catch
                    // as a failure.
                    using (SmtpClient client = new SmtpClient(emailAccount.emailOutgoingSMTP, int.Parse(emailAccount.emailOutgoingPort)))
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        client.UseDefaultCredentials = false;
                        // SSL is on for any security setting except blank or "none".
                        client.EnableSsl = security != "" && security != "none";
                        // Without a password no credentials are set, so the server is contacted
                        // without logging in.
                        if (!string.IsNullOrWhiteSpace(password))
                        {
                            client.Credentials = new NetworkCredential(emailSender, password);
                        }
                        client.Send(message);
                        _status = "Success";
                    }
                }
                // Cleared only after a successful send, so a failed send keeps the description set
                // in the catch.
                email_not_sent = "";
            }
            catch (Exception error)
            {
                string err = error.Message;
                _status = "Failed";
                email_not_sent = "Email: " + emailSender + ", Subject: " + emailSubject;
            }
        }
    }
}
