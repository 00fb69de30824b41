/*
 * Sends a batch of prepared text messages, logging in tblAutoSentEmailsTexts each one that records
 * a recipient, or reads a batch aloud. Each path runs its loop on a BackgroundWorker while the
 * caller pumps Windows messages until the loop ends. Both paths read the thisEmailText record on
 * every sendTextMessageParameters item. The sending path collects entries whose phone setup is
 * missing into a text file and opens it, then opens the sent-messages log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneRex.BusinessLogic.emails;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using SyneRex.BusinessLogic.speech;
using System.Windows.Forms;
using SyneRex.DataAccess;
using static SyneRex.BusinessLogic.emails.sendTextMessage;

namespace SyneRex.BusinessLogic.auto_communicate
{
    public class sendMultipleNotices
    {
        /// <summary>
        /// Extra setup-report entries merged in after the message loop; an entry already in the
        /// report is not added twice.
        /// </summary>
        List<string> notSetupDrivers = new List<string>();

        public sendMultipleNotices(List<sendTextMessageParameters> messages)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate (object s, DoWorkEventArgs ee)
            {
                string textSetupTextFile = frmELNEBEX.doc_Destination + "\\textSetupRequired.txt";
                List<string> textSetup = new List<string>();
                // Removes the previous sent-messages log so the log opened at the end starts
                // fresh; a failed delete is swallowed and the run continues.
                if (File.Exists(sendTextMessage.textMessageSentFile))
                {
                    try
                    {
                        File.Delete(sendTextMessage.textMessageSentFile);
                    }
                    catch { }
                }

                foreach (sendTextMessageParameters file in messages)
                {
                    // A message is sent only when its text is non-blank and sendingIsApproved is
                    // true; every message still reaches the setup check below.
                    if (!string.IsNullOrWhiteSpace(file.textMessage) &&
                        file.sendingIsApproved == true)
                    {
                        new sendTextMessage(file);
                        // A log row is written only if thisEmailText.sentTo is non-blank once the
                        // send call has returned.
                        if (!string.IsNullOrWhiteSpace(file.thisEmailText.sentTo))
                        {
                            bool newLine = false;
                            // newLine marks a record with no AutoSentEmailsTextsID yet, so null is
                            // passed as the key value below; the thirteen values must stay in the
                            // same order as the thirteen column names, and MC_Number comes from
                            // frmELNEBEX._MC rather than from the record.
                            if (string.IsNullOrWhiteSpace(file.thisEmailText.AutoSentEmailsTextsID))
                            {
                                newLine = true;
                            }
                            //insert or update tblAutoSentEmailsTexts
                            updateData.insertUpdateSQL(
                                "AutoSentEmailsTextsID," +
                                "staffID," +
                                "LoadNumber," +
                                "sentTo," +
                                "sentFrom," +
                                "deptName," +
                                "deptNumber," +
                                "emailOrText," +
                                "subject," +
                                "bodyMessage," +
                                "attachments," +
                                "MC_Number," +
                                "sentBy",
                                "tblAutoSentEmailsTexts", "AutoSentEmailsTextsID", new List<object>()
                                {
                                newLine == true ? null : file.thisEmailText.AutoSentEmailsTextsID,
                                file.thisEmailText.staffID,
                                file.thisEmailText.LoadNumber,
                                file.thisEmailText.sentTo,
                                file.thisEmailText.sentFrom,
                                file.thisEmailText.deptName,
                                file.thisEmailText.deptNumber,
                                file.thisEmailText.emailOrText,
                                file.thisEmailText.subject,
                                file.thisEmailText.bodyMessage,
                                file.thisEmailText.attachments_to_db,
                                frmELNEBEX._MC,
                                file.thisEmailText.sentBy
                                });

                        }
                    }
                    // Checked for every message, sent or not, so an unapproved message can still
                    // be listed as needing phone setup.
                    if (file.textSetupIsMissing)
                    {
                        // For dept Driver, id_number 7 and textTo 0000000 this gives "Driver ID#:
                        // 7   Phone: 0000000"; an identical line is kept only once.
                        string add = (file.dept + " ID#: " + file.id_number + "   Phone: " + file.textTo);
                        if (!textSetup.Contains(add))
                        {
                            textSetup.Add(add ?? "");
                        }
                    }
                }

                if (notSetupDrivers.Count > 0)
                {
                    foreach (string notsetupDriver in notSetupDrivers)
                    {
                        if (!textSetup.Contains(notsetupDriver))
                        {
                            textSetup.Add(notsetupDriver);
                        }
                    }
                }

                // The report is written and opened only when it has at least one entry, and it
                // overwrites any earlier file at the same path.
                if (textSetup.Count > 0)
                {
                    File.WriteAllText(textSetupTextFile, "PHONE PROVIDER NOT SETUP\n\n" + string.Join("\n", textSetup.ToArray()));

                    if (File.Exists(textSetupTextFile))
                    {
                        Helper.openWithShell(textSetupTextFile);
                    }
                }
                // The sent-messages log is opened whether or not a setup report was produced.
                Helper.openWithShell(textMessageSentFile);
            };
            worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs ee)
            {
            };

            worker.RunWorkerAsync();

            // Loops on the calling thread, pumping messages with Application.DoEvents so the UI
            // stays responsive; the constructor returns only after sending ends.
            while (worker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Speaks a greeting, then every notice in messages, and always returns "Spoken"; unlike
        /// the constructor, it skips no message for approval or empty text.
        /// </summary>
        public static string readMessageNotices(List<sendTextMessageParameters> messages)
        {
            // Hours 0-11 give morning, 12-17 afternoon and 18-23 evening; at 17:59 Hour is 17, so
            // the greeting is afternoon.
            string GoodMorningNight = DateTime.Now.Hour < 12
                ? "morning" : DateTime.Now.Hour < 18
                ? "afternoon" : "evening";
            new textToSpeech("Good " + GoodMorningNight + ".");
            string notices = "";
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate (object s, DoWorkEventArgs ee)
            {
                foreach (sendTextMessageParameters file in messages)
                {
                    string sentTo = file.thisEmailText.sentTo,
                           sentFrom = file.thisEmailText.sentFrom,
                           subject = file.thisEmailText.subject,
                           bodyMessage = file.thisEmailText.bodyMessage;
                    // Each message adds its subject, a period and a tab, then its body, a period
                    // and a tab: subject "Reminder" and body "Load due" add "Reminder.<tab>Load
                    // due.<tab>".
                    notices = notices + subject + ".\t" + bodyMessage + ".\t";
                }
            };
            worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs ee)
            {
                
            };

            worker.RunWorkerAsync();

            while (worker.IsBusy)
            {
                Application.DoEvents();
            }

            new textToSpeech(notices);
            return "Spoken";

        }
    }
}
