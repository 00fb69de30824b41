using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// Small always-on-top window for long jobs. Callers write the three statics; the window
    /// reads them on its timer. An empty processingStatement means the job is done: the last
    /// statement stays up for processingStatementDisplayTime milliseconds, then the window closes.
    /// </summary>
    public partial class frmProcessCounter : Form
    {
        public static string processingStatementHeader = "";
        public static string processingStatement = "";
        public static int processingStatementDisplayTime = 3000;

        DateTime? closeAt;

        public frmProcessCounter()
        {
            InitializeComponent();
            TopMost = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightNavy2;
            lblProcessCounterHeader.ForeColor = Color.White;
            lblProcessCounterStatement.ForeColor = Color.White;
            showStatement();
            timerProcessCounter.Start();
        }

        void showStatement()
        {
            lblProcessCounterHeader.Text = processingStatementHeader ?? "";
            if (!string.IsNullOrEmpty(processingStatement))
                lblProcessCounterStatement.Text = processingStatement;
        }

        private void timerProcessCounter_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(processingStatement))
            {
                closeAt = null;
                showStatement();
                return;
            }
            if (closeAt == null)
                closeAt = DateTime.Now.AddMilliseconds(Math.Max(0, processingStatementDisplayTime));
            else if (DateTime.Now >= closeAt)
            {
                timerProcessCounter.Stop();
                Close();
            }
        }
    }
}
