/*
 * Sends one mail message through the Gmail SMTP server with the sender's own credentials. All the
 * work happens in the constructor, and the outcome is left in two read-only properties. The
 * recipient lists are comma-joined into a MailMessage, and delivery is tried first on port 465. If
 * that attempt throws, delivery is tried again on the configured port, which is 587 by default.
 * _Status ends as "Success" or "Failed", and email_Not_Sent is empty after a send or names the
 * sender and subject when an unguarded step throws.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace SyneRex.BusinessLogic
{
    class emailThru_Gmail
    {
        //string status
        private string _status;
        /// <summary>
        /// Empty after a completed send, set to "Email: &lt;sender&gt;, Subject: &lt;subject&gt;"
        /// on failure, and left null by the parameterless constructor.
        /// </summary>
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
        // The Gmail server and its STARTTLS port, from the settings "gmailSmtpHost" and
        // "gmailSmtpPort" where they are given.
        private static string smtpHost { get { return System.Configuration.ConfigurationManager.AppSettings["gmailSmtpHost"] ?? "smtp.gmail.com"; } }
        /// <summary>
        /// A non-numeric setting makes int.Parse throw. Since this is read only during the retry,
        /// inside the outer try, the result is simply a "Failed" status.
        /// </summary>
        private static int smtpPort { get { return int.Parse(System.Configuration.ConfigurationManager.AppSettings["gmailSmtpPort"] ?? "587"); } }
        public emailThru_Gmail(string emailSender, List<string> emailReceiver, List<string> emailCC, List<string> emailBCC,
            string emailSubject, string emailBody, bool isHTML_Body, List<string> emailAttachments, string emailPWord)
        {
            // Starting as "Failed" means any exception before a successful Send leaves the status
            // unchanged.
            _status = "Failed";
            try
            {
                // In HTML mode each newline becomes a line-break tag so the body keeps its line
                // breaks. A null receiver list or a malformed address throws straight to the outer
                // catch.
                using (MailMessage message = new MailMessage(emailSender, string.Join(",", emailReceiver), emailSubject,
                    (isHTML_Body == true ? emailBody.Replace("\n", "<br>") : emailBody)))
                {
                    if(isHTML_Body == true)
                    {
                        message.IsBodyHtml = true;
                    }
                    // An exception while adding CC addresses is discarded, so the message is still
                    // sent without that list.
                    try
                    {
                        if (emailCC != null)
                        {
                            message.CC.Add(string.Join(",", emailCC));
                        }
                    }
                    catch { }
                    try
                    {
                        if (emailBCC != null)
                        {
                            message.Bcc.Add(string.Join(",", emailBCC));
                        }
                    }
                    catch { }
                    // Each entry is opened as a file path, so a missing file throws to the outer
                    // catch and nothing is sent at all.
                    if (emailAttachments != null)
                    {
                        if (emailAttachments.Count > 0)
                        {
                            foreach (string x in emailAttachments)
                            {
                                message.Attachments.Add(new System.Net.Mail.Attachment(x));
                            }
                        }
                    }
                    try
                    {
                        // First attempt on fixed port 465 with SSL. Any exception here only resets
                        // the status, so control falls through to the retry below.
                        using (SmtpClient client = new SmtpClient(smtpHost, 465))
                        {
                            client.DeliveryMethod = SmtpDeliveryMethod.Network;
                            client.UseDefaultCredentials = false;
                            client.EnableSsl = true;

                            client.Credentials = new NetworkCredential(emailSender, emailPWord);

                            client.Send(message);
                            client.Dispose();

                            _status = "Success";
                        }
                    }
                    catch (Exception error1)
                    {
                        string error = error1.Message;
                        _status = "Failed";
                    }
                    // The retry runs only when the first attempt did not succeed. It has no local
                    // catch, so its failure reaches the outer handler.
                    if(_status != "Success")
                    {
                        using (SmtpClient client = new SmtpClient(smtpHost, smtpPort))
                        {
                            client.DeliveryMethod = SmtpDeliveryMethod.Network;
                            client.UseDefaultCredentials = false;
                            client.EnableSsl = true;
                            client.Credentials = new NetworkCredential(emailSender, emailPWord);

                            client.Send(message);
                            client.Dispose();

                            _status = "Success";
                        }
                    }

                }
                // Reached only when no exception escaped, which clears any failure marker.
                email_not_sent = "";
            }
            catch (Exception error)
            {
                string err = error.Message;
                _status = "Failed";
                email_not_sent = "Email: " + emailSender + ", Subject: " + emailSubject;
            }
        }
        /// <summary>
        /// Leaves both properties null because nothing is sent.
        /// </summary>
        public emailThru_Gmail()
        {
        }
    }
}
