/*
 * Sends a short message to a driver, dispatcher or owner, either through the carrier's email
 * gateway for their phone or by plain email, and logs each send that completes without error. The
 * recipient comes either from a textTo string of phone, department and id or from dept and
 * id_number. It is looked up in the Drivers, Dispatchers or Owners table for carrier entry, phone
 * and email. When the carrier is missing, a bulk run marks the parameters and returns, while an
 * interactive run opens frmTextSetup instead. The send runs on a BackgroundWorker that the
 * constructor waits on while pumping UI messages. twilio_use is a separate sender that posts SMS
 * through the Twilio API, optionally redirected to another server.
 */
using SyneRex.BusinessLogic.messages;
using SyneRex.DataAccess;
using SyneRex.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace SyneRex.BusinessLogic.emails
{
    public class sendTextMessage
    {
        /// <summary>
        /// A static initializer fixes the log path when the class is first used, so a later change
        /// of company folder does not move it.
        /// </summary>
        public static string textMessageSentFile = frmELNEBEX.doc_Destination + "\\textMessages.txt";
        /// <summary>
        /// Carries results back as well as input. The constructor writes textSetupIsMissing, textTo
        /// and thisEmailText.sentTo for the caller to read.
        /// </summary>
        public class sendTextMessageParameters
        {
            public string textFrom { get; set; }
            public string textTo { get; set; }
            public string textCC { get; set; }
            public string textBCC { get; set; }
            public string textSubject { get; set; }
            public string textMessage { get; set; }
            public bool sendViaOutlook { get; set; }
            public bool showMessageSentNotice { get; set; }
            public string id_number { get; set; }
            public bool isEmail { get; set; }
            public string dept { get; set; } = "Driver";
            public bool textSetupIsMissing { get; set; }
            public bool viewMessageBeforeSending { get; set; } = true;
            public bool sendingIsApproved { get; set; } = true;
            public bool bulkSendingInProgress { get; set; } = false;
            public List<emailsSent> sentEmailsPreviously { get; set; }
            public emailsSent thisEmailText { get; set; }
        }
        /// <summary>
        /// Sends a text through the carrier's email gateway, or sends an email, to a driver,
        /// dispatcher or owner. Every failure is swallowed, so the caller gets no error back; a
        /// failed send leaves thisEmailText.sentTo blank.
        /// </summary>
        public sendTextMessage(sendTextMessageParameters textParameters)
        {
            var dept = textParameters.dept;
            var id_number = textParameters.id_number;
            var cpName = "";
            var phoneOrCell = "";
            var thisEmail = "";
            var emailSendFrom = textParameters.textFrom;
            var emailPassword = "";
            var textReceiver = textParameters.textTo;

            // CC and BCC are comma-separated lists and become null when blank.
            List<string> emailCC = string.IsNullOrWhiteSpace(textParameters.textCC) ? null : textParameters.textCC.Split(',').ToList();
            List<string> emailBCC = string.IsNullOrWhiteSpace(textParameters.textBCC) ? null : textParameters.textBCC.Split(',').ToList();
            var emailSubject = textParameters.textSubject;
            var emailMessage = textParameters.textMessage;
            // All three people tables are read on every call, whichever department is used.
            DataTable dtDrivers = getData.getTableData("Drivers");
            DataTable dtDispatchers = getData.getTableData("Dispatchers");
            DataTable dtOwners = getData.getTableData("Owners");

            if (!string.IsNullOrWhiteSpace(textReceiver))
            {
                try
                {
                    // textTo is read as phone, department and id separated by spaces. For example,
                    // 555-010-0199 Driver D12 gives dept Driver, id D12 and phone 5550100199. The
                    // fields are set in that order, so a two-part value changes only dept before
                    // the swallowed index error.
                    dept = textReceiver.Replace("  ", " ").Split(' ')[1];
                    id_number = textReceiver.Replace("  ", " ").Split(' ')[2];
                    phoneOrCell = textReceiver.Replace("  ", " ").Split(' ')[0].Replace("-", "");
                }
                catch
                {

                }
            }
            // Department names are compared exactly. Any other spelling or case matches no table
            // and goes on to sending with an empty carrier.
            if (dept == "Dispatcher")
            {
                // In each branch, an id that matches no row leaves carrier, phone and email empty,
                // so no gateway address can be formed below.
                var dPcher = dtDispatchers.Select("sStaffNumber = '" + id_number + "'");

                if (dPcher.Count() > 0)
                {
                    try { cpName = dPcher[0]["cellPhoneProvider"].ToString(); }
                    catch { }

                    try
                    {
                        phoneOrCell = dPcher[0]["sPhone"].ToString();
                        phoneOrCell = SyneRex.BusinessLogic.formats.formatMy.numericOnly(phoneOrCell);
                    }
                    catch { }

                    try { thisEmail = dPcher[0]["sEmailAddress"].ToString(); }
                    catch { }

                    if (string.IsNullOrWhiteSpace(cpName))
                    {
                        if (textParameters.bulkSendingInProgress)
                        {
                            // During a bulk run no form is shown. The flag and the formatted phone
                            // in textTo let the caller report this recipient afterwards.
                            textParameters.textSetupIsMissing = true;
                            textParameters.textTo = SyneRex.BusinessLogic.formats.formatMy.phoneFormat(phoneOrCell);
                            return;
                        }
                        else
                        {
                            // Interactively, the setup form learns whose carrier to fill in
                            // through its static textReceiver. The form is shown without waiting,
                            // and nothing is sent.
                            frmTextSetup.textReceiver = id_number;
                            var frmGetTextSetup = new frmTextSetup();
                            frmGetTextSetup.Show();
                            return;
                        }

                    }
                }
            }
            else if (dept == "Driver")
            {
                var drivers = dtDrivers.Select("DriverNumber = '" + id_number + "'");

                if (drivers.Count() > 0)
                {
                    try { cpName = drivers[0]["CellPhoneProvider"].ToString(); }
                    catch { }

                    try
                    {
                        phoneOrCell = drivers[0]["CellPhone"].ToString();
                        phoneOrCell = SyneRex.BusinessLogic.formats.formatMy.numericOnly(phoneOrCell);
                    }
                    catch { }

                    try { thisEmail = drivers[0]["EmailAddress"].ToString(); }
                    catch { }

                    if (string.IsNullOrWhiteSpace(cpName))
                    {
                        if (textParameters.bulkSendingInProgress)
                        {
                            textParameters.textSetupIsMissing = true;
                            textParameters.textTo = SyneRex.BusinessLogic.formats.formatMy.phoneFormat(phoneOrCell);
                            return;
                        }
                        else
                        {
                            frmTextSetup.textReceiver = id_number;
                            var frmGetTextSetup = new frmTextSetup();
                            frmGetTextSetup.Show();
                            return;
                        }

                    }
                }
            }
            else if (dept == "Owner")
            {
                var ownrs = dtOwners.Select("sStaffNumber = '" + id_number + "'");

                if (ownrs.Count() > 0)
                {
                    try { cpName = ownrs[0]["cellPhoneProvider"].ToString(); }
                    catch { }

                    try
                    {
                        phoneOrCell = ownrs[0]["sPhone"].ToString();
                        phoneOrCell = SyneRex.BusinessLogic.formats.formatMy.numericOnly(phoneOrCell);
                    }
                    catch { }

                    try { thisEmail = ownrs[0]["sEmailAddress"].ToString(); }
                    catch { }

                    if (string.IsNullOrWhiteSpace(cpName))
                    {
                        if (textParameters.bulkSendingInProgress)
                        {
                            textParameters.textSetupIsMissing = true;
                            textParameters.textTo = SyneRex.BusinessLogic.formats.formatMy.phoneFormat(phoneOrCell);
                            return;
                        }
                        else
                        {
                            frmTextSetup.textReceiver = id_number;
                            var frmGetTextSetup = new frmTextSetup();
                            frmGetTextSetup.Show();
                            return;
                        }
                    }
                }
            }
            try
            {

                var thisPhonecpNames = "";

                if (cpName.Contains("@"))
                {
                    thisPhonecpNames = phoneOrCell + cpName.Substring(cpName.IndexOf("@"));
                }

                // viewMessageBeforeSending defaults to true, so by default emailDataFunction
                // receives Display rather than Send.
                var displayOrSend = textParameters.viewMessageBeforeSending ? "Display" : "Send";
                var sendVia = "Outlook";

                List<string> selectedReciepients = new List<string>();
                if (!string.IsNullOrWhiteSpace(thisPhonecpNames))
                {
                    selectedReciepients = thisPhonecpNames.Split(',').ToList();
                }

                // For emails, the person's address replaces the gateway address. With no email on
                // file, the gateway address is kept.
                if (textParameters.isEmail && !string.IsNullOrWhiteSpace(thisEmail))
                {
                    selectedReciepients = thisEmail.Split(',').ToList();
                }
                // A Gmail password is used only when the sender matches a company email entry that
                // is a gmail.com address with stored credentials. The first such entry wins.
                var mailsList = frmELNEBEX.c.companyEmailList.Where(a => a.email == emailSendFrom && a.email.ToLower().Contains("gmail.com") && !string.IsNullOrWhiteSpace(a.emailCredentials)).Select(a => a.emailCredentials).ToList();

                if (mailsList.Count > 0)
                {
                    emailPassword = mailsList[0].Trim();
                }

                // Outlook stays the default unless the caller did not force Outlook and a Gmail
                // password was found.
                if (!textParameters.sendViaOutlook && !string.IsNullOrWhiteSpace(emailPassword))
                {
                    sendVia = "Gmail";
                }
                try
                {
                    if (textParameters.thisEmailText != null)
                    {
                        // sentTo is filled before sending, so callers see who was targeted. The
                        // worker clears it on failure.
                        textParameters.thisEmailText.sentTo = string.Join(",", selectedReciepients);
                    }
                }
                catch { }

                // An exception thrown in DoWork is not lost: BackgroundWorker hands it to
                // RunWorkerCompleted as a.Error.
                BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(
                    delegate (object o, DoWorkEventArgs args)
                    {
                        // Nothing is sent when there is no recipient, the send is not approved, or
                        // the message is empty. That case ends without error, so the completion
                        // handler proceeds as after a send.
                        if (selectedReciepients.Count > 0 && textParameters.sendingIsApproved && !string.IsNullOrWhiteSpace(emailMessage))
                        {
                            emailDataFunction nvr = new emailDataFunction(emailSendFrom, selectedReciepients, emailCC, emailBCC, emailSubject, emailMessage, true, new List<string> { }, displayOrSend, sendVia, emailPassword);
                            // A failed send is reported in email_Not_Sent. A blank sentTo tells the
                            // callers that nothing went out, so they write no log row.
                            if (!string.IsNullOrEmpty(nvr.email_Not_Sent))
                            {
                                if (textParameters.thisEmailText != null)
                                {
                                    textParameters.thisEmailText.sentTo = "";
                                }
                                throw new Exception(nvr.email_Not_Sent);
                            }
                        }
                    }
                    );
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate (object o, RunWorkerCompletedEventArgs a)
                    {
                        // A failed send writes no log line, and the warning appears only when
                        // notices are on.
                        if (a.Error != null)
                        {
                            if (textParameters.showMessageSentNotice)
                            {
                                showAlert.msg_Warning("Message was not sent: " + a.Error.Message, "MESSAGE STATUS");
                            }
                            return;
                        }
                        if (textParameters.showMessageSentNotice)
                        {
                            showAlert.msg_Warning("Message sent!!", "MESSAGE STATUS");
                        }

                        try
                        {
                            // The log line strips b tags and turns br into a new line. It records
                            // the gateway address, which is empty for an email-only recipient.
                            using (StreamWriter sw = File.AppendText(textMessageSentFile))
                            {
                                // Every attempt but a failed send is appended to textMessages.txt in the
                                // company folder. The file is opened for viewing only outside bulk sends.
                                sw.WriteLine(DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + " " + thisPhonecpNames + " Msg:  " + emailSubject + "  " + emailMessage.Replace("<b>", "").Replace("</b>", "").Replace("<br>", "\n"));
                            }
                            if (!textParameters.bulkSendingInProgress)
                            {
                                Helper.openWithShell(textMessageSentFile);
                            }
                        }
                        catch { }
                    }
                    );


                bw.RunWorkerAsync();
                // The constructor waits here until the worker is done. DoEvents keeps processing
                // UI messages so that the completion handler, raised on this thread, can run.
                // Callers can therefore read the results once the constructor returns.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            catch
            {

            }
        }

        
    }

    public class twilio_use
    {

        #region MyRegion

        /// <summary>
        /// Both credentials are read from the connectionStrings section on every access. A missing
        /// entry makes ConnectionStrings return null, and the access then throws.
        /// </summary>
        private static string accountSid { get { return System.Configuration.ConfigurationManager.ConnectionStrings["twilio_password"].ConnectionString; } }
        private static string authToken { get { return System.Configuration.ConfigurationManager.ConnectionStrings["twilio_token"].ConnectionString; } }

        /// <summary>
        /// Used as the sender whenever a constructor gets a blank phoneFrom.
        /// </summary>
        public static string senderPhone = "+15555550100";

        /// <summary>
        /// Where the "twilioApiBase" setting names a server (this machine's stand-in), every
        /// Twilio request goes there instead; later Init calls with the same credentials keep it.
        /// </summary>
        static twilio_use()
        {
            string apiBase = System.Configuration.ConfigurationManager.AppSettings["twilioApiBase"];
            if (!string.IsNullOrWhiteSpace(apiBase))
            {
                // Init runs first with the configured credentials. SetRestClient then swaps in a
                // client whose HTTP handler rewrites every request URL.
                TwilioClient.Init(accountSid, authToken);
                TwilioClient.SetRestClient(new Twilio.Clients.TwilioRestClient(accountSid, authToken,
                    httpClient: new Twilio.Http.SystemNetHttpClient(new System.Net.Http.HttpClient(new apiBaseHandler(new Uri(apiBase))))));
            }
        }

        private class apiBaseHandler : System.Net.Http.DelegatingHandler
        {
            private readonly Uri apiBase;
            public apiBaseHandler(Uri apiBase) : base(new System.Net.Http.HttpClientHandler()) { this.apiBase = apiBase; }
            protected override System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
            {
                request.RequestUri = new Uri(apiBase, request.RequestUri.PathAndQuery);
                return base.SendAsync(request, cancellationToken);
            }
        }

        #endregion

        #region MyRegion

        /// <summary>
        /// Sets the client credentials without sending anything.
        /// </summary>
        public static void start_twilio()
        {

            TwilioClient.Init(accountSid, authToken);
        }

        private string messageResponse;
        public string MessageResponse { get { return messageResponse; } }
        public twilio_use(string phoneFrom, string phoneTo, string messageBody)
        {
            // Init runs on every send, with credentials read from configuration each time.
            TwilioClient.Init(accountSid, authToken);
            if (string.IsNullOrWhiteSpace(phoneFrom))
            {
                phoneFrom = senderPhone;
            }


            // A failed request throws out of the constructor to the caller. On success, the
            // message Sid is kept in MessageResponse.
            var message = MessageResource.Create(
                to: new Twilio.Types.PhoneNumber(phoneTo),
                from: new PhoneNumber(phoneFrom),
                body: messageBody);

            messageResponse = message.Sid;
        }

        /// <summary>
        /// Sends the text with the given image URLs attached. MessageResponse stays null because
        /// the result is not kept.
        /// </summary>
        public twilio_use(string phoneFrom, string phoneTo, string messageBody, List<Uri> url_image)
        {
            if (string.IsNullOrWhiteSpace(phoneFrom))
            {
                phoneFrom = senderPhone;
            }
            TwilioClient.Init(accountSid, authToken);
            var mediaUrl_image = url_image;
            var message = MessageResource.Create(
                to: new Twilio.Types.PhoneNumber(phoneTo),
                from: new PhoneNumber(phoneFrom),
                mediaUrl: mediaUrl_image,
                body: messageBody);
        }

        public twilio_use()
        {
            var response = new Twilio.TwiML.MessagingResponse();
            response.Message("Thank you for your message. We will respond within the next 2 hours");
        }

        #endregion

    }
}
