/*
 * WinForms helpers for user feedback: a progress counter, warning and yes/no boxes, a custom info
 * box, a flashing alert on a control and a keyword confirmation dialog. Text reaches the forms
 * through static fields on frmProcessCounter, frmELNEBEX and this class, which are set before each
 * form is shown. Waits are done by starting a BackgroundWorker that only sleeps and calling
 * Application.DoEvents until it is done, so the caller blocks while the window keeps repainting.
 * The info and confirm methods first check otherThreadsForm and, if it finds a form, rerun
 * themselves on that form's thread through Invoke.
 */
using SyneRex.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.messages
{
    class showAlert
    {
        /// <summary>
        /// Shows the counter form non-modally, then pumps messages for about 300 ms so it can paint
        /// before control returns; the third argument is only stored as the form's display time.
        /// </summary>
        public static void getProcessingCounter(string pCounterHeader, string pCounterStatement, int pCounterStatementDisplayTimerAfterComplete = 3000)
        {
            UI.frmProcessCounter.processingStatementHeader = pCounterHeader;
            UI.frmProcessCounter.processingStatement = pCounterStatement;
            UI.frmProcessCounter.processingStatementDisplayTime = pCounterStatementDisplayTimerAfterComplete;
            UI.frmProcessCounter showCounter = new UI.frmProcessCounter();
            showCounter.Show();
            BackgroundWorker doNothing = new BackgroundWorker();
            doNothing.DoWork += (s, ee) =>
            {
                System.Threading.Thread.Sleep(300);
            };
            doNothing.RunWorkerCompleted += (s, ee) =>
            {
            };
            doNothing.RunWorkerAsync();
            while (doNothing.IsBusy)
                Application.DoEvents();
        }

        /// <summary>
        /// Updates the counter text for a form already shown; an empty header keeps the previous
        /// one, so ("", "Step 2") changes only the statement.
        /// </summary>
        public static void getProcessingCounter(string pCounterHeader = "", string pCounterStatement = "")
        {
            UI.frmProcessCounter.processingStatement = pCounterStatement;
            UI.frmProcessCounter.processingStatementHeader = pCounterHeader == "" ? UI.frmProcessCounter.processingStatementHeader : pCounterHeader;
        }

        public static void msg_Warning(string warning, string title)
        {
            MessageBox.Show(warning, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Button2 (No) is the default, and any result other than Yes returns "No".
        /// </summary>
        public static string msg_Question(string question, string title)
        {
            string userResponse = "No";
            DialogResult result = MessageBox.Show(question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                userResponse = "Yes";
            }
            return userResponse;
        }

        /// <summary>
        /// An open form made on another thread than the caller's, or null on the main window's
        /// thread. Under Mono two threads' message loops race X11's caret and hover timers, so a
        /// worker's dialog is opened on that form's thread; Invoke makes the worker wait for it.
        /// </summary>
        static Form otherThreadsForm()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.InvokeRequired);
        }

        public static void msg_Info(string information, string title)
        {
            // If a form on another thread is open, the call reruns on that form's thread and
            // returns once the dialog there closes.
            Form main = otherThreadsForm();
            if (main != null)
            {
                main.Invoke(new Action(() => msg_Info(information, title)));
                return;
            }
            // Text and title are placed in the static fields before the box is created and shown
            // modally.
            _info = information; _title = title;
            UI.frmMyMessageBox showMessage = new UI.frmMyMessageBox();
            showMessage.ShowDialog();
        }

        /// <summary>
        /// Flashes a control: it turns dark red, then after each wait of displayForMilliseconds it
        /// goes plain, red again and finally plain. For 1000 ms the caller is blocked for about 3
        /// seconds. The second wait runs inside the first worker's completion handler, so each
        /// stage finishes before the next starts, and an exception in any stage is caught and
        /// dropped.
        /// </summary>
        public showAlert(Control displayControl, string txtMessage, int displayForMilliseconds)
        {
            //show message
            displayControl.Text = txtMessage;
            displayControl.Font = new Font("Segoe UI Black", 12, FontStyle.Regular);
            displayControl.BackColor = Color.FromName("DarkRed");
            displayControl.ForeColor = Color.FromName("White");

            try
            {
                BackgroundWorker doNothing = new BackgroundWorker();
                doNothing.DoWork += (s, ee) =>
                {
                    System.Threading.Thread.Sleep(displayForMilliseconds);
                };
                doNothing.RunWorkerCompleted += (s, ee) =>
                {
                    displayControl.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);
                    displayControl.BackColor = Color.FromName("Info");
                    displayControl.ForeColor = Color.FromName("Black");

                    try
                    {
                        BackgroundWorker doNothing2 = new BackgroundWorker();
                        doNothing2.DoWork += (ss, eee) =>
                        {
                            System.Threading.Thread.Sleep(displayForMilliseconds);
                        };
                        doNothing2.RunWorkerCompleted += (ss, eee) =>
                        {
                            displayControl.Font = new Font("Segoe UI Black", 12, FontStyle.Regular);
                            displayControl.BackColor = Color.FromName("DarkRed");
                            displayControl.ForeColor = Color.FromName("White");
                        };
                        doNothing2.RunWorkerAsync();
                        while (doNothing2.IsBusy)
                            Application.DoEvents();
                    }
                    catch { }
                };
                doNothing.RunWorkerAsync();
                while (doNothing.IsBusy)
                    Application.DoEvents();
            }
            catch { }

            try
            {
                // The last stage restores the plain Info style, so the control ends in the normal
                // look.
                BackgroundWorker doNothing23 = new BackgroundWorker();
                doNothing23.DoWork += (ss, eee) =>
                {
                    System.Threading.Thread.Sleep(displayForMilliseconds);
                };
                doNothing23.RunWorkerCompleted += (ss, eee) =>
                {
                    displayControl.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);
                    displayControl.BackColor = Color.FromName("Info");
                    displayControl.ForeColor = Color.FromName("Black");
                };
                doNothing23.RunWorkerAsync();
                while (doNothing23.IsBusy)
                    Application.DoEvents();
            }
            catch { }
        }

        /// <summary>
        /// answer_ is "Yes" or "No"; the entries are the texts read back after the dialog.
        /// </summary>
        public class confirmActionResponse
        {
            public string answer_ { get; set; }
            public string userEntry_1 { get; set; }
            public string userEntry_2 { get; set; }
        }

        /// <summary>
        /// Returns "Yes" only when either entry equals ok_keyword exactly (ordinal and
        /// case-sensitive), so "delete" does not match "DELETE".
        /// </summary>
        public static confirmActionResponse confirmActionWithResponseData(string ok_keyword, string msgTitleSrc, string msgInstructionSrc, string msgPlaceHolderSrc,
        string msgPlaceHolderNewTitleSrc = "", string msgPlaceHolderNewValueSrc = "")
        {
            Form main = otherThreadsForm();
            if (main != null)
            {
                // Invoke returns object, so the result from the other thread is cast back.
                return (confirmActionResponse)main.Invoke(new Func<confirmActionResponse>(() => confirmActionWithResponseData(ok_keyword, msgTitleSrc, msgInstructionSrc, msgPlaceHolderSrc, msgPlaceHolderNewTitleSrc, msgPlaceHolderNewValueSrc)));
            }
            confirmActionResponse confAct = new confirmActionResponse();

            string userRespondedOk = "No";
            // TopMost keeps the dialog above the application's other windows.
            UI.frmInputCommands x = new UI.frmInputCommands();
            x.TopMost = true;
            // These static fields carry the prompt into the form, and after ShowDialog the same
            // fields are read as the user's entries.
            frmELNEBEX.msgHeader = msgTitleSrc;
            frmELNEBEX.msgInstruction = msgInstructionSrc;
            frmELNEBEX.msgPlaceHolder = msgPlaceHolderSrc;
            frmELNEBEX.msgPlaceHolderNewHeader = msgPlaceHolderNewTitleSrc;
            frmELNEBEX.msgPlaceHolderNewValue = msgPlaceHolderNewValueSrc;

            DialogResult cancelResult = x.ShowDialog();
            // Any result other than OK blanks both entries, so a cancelled dialog always gives
            // "No".
            if (cancelResult != DialogResult.OK)
            {
                frmELNEBEX.msgPlaceHolder = "";
                frmELNEBEX.msgPlaceHolderNewValue = "";
            }  //no response from user, set it to blank

            // Null and empty entries are skipped before the keyword comparison.
            if (frmELNEBEX.msgPlaceHolder != null)
            {
                if (frmELNEBEX.msgPlaceHolder.Length > 0)
                {
                    if (frmELNEBEX.msgPlaceHolder.Equals(ok_keyword, StringComparison.Ordinal))
                    {
                        userRespondedOk = "Yes";
                    }
                }
            }

            if (frmELNEBEX.msgPlaceHolderNewValue != null)
            {
                if (frmELNEBEX.msgPlaceHolderNewValue.Length > 0)
                {
                    if (frmELNEBEX.msgPlaceHolderNewValue.Equals(ok_keyword, StringComparison.Ordinal))
                    {
                        userRespondedOk = "Yes";
                    }
                }
            }

            confAct.answer_ = userRespondedOk;
            confAct.userEntry_1 = frmELNEBEX.msgPlaceHolder;
            confAct.userEntry_2 = frmELNEBEX.msgPlaceHolderNewValue;
            return confAct;
        }

        public class authorizeMessage
        {
            public string msgHeader { get; set; }
            public string msgInstruction { get; set; }
            public string msgPlaceHolder { get; set; }
        }

        /// <summary>
        /// Shared by every caller; msg_Info overwrites both fields before each info box opens.
        /// </summary>
        public static string _info = "";
        public static string _title = "";
    }
}
