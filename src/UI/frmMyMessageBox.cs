/*
 * Shows the title and text held in showAlert's statics in a top-most dialog. The text is read at
 * Load, so it must be set before the form is shown.
 */
using SyneRex.BusinessLogic.messages;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// Information box opened by showAlert.msg_Info, which sets showAlert._info and _title first.
    /// </summary>
    public partial class frmMyMessageBox : Form
    {
        public frmMyMessageBox()
        {
            InitializeComponent();
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightNavy2;
            lblMessageTitle.ForeColor = Color.White;
        }

        private void frmMyMessageBox_Load(object sender, EventArgs e)
        {
            Text = showAlert._title ?? "";
            lblMessageTitle.Text = showAlert._title ?? "";
            // Converts CRLF to LF and then every LF to CRLF, so bare LFs also break lines in the
            // TextBox and no CRLF is doubled.
            txtMessage.Text = (showAlert._info ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            txtMessage.Select(0, 0);
            // With focus on OK, Enter closes the box at once.
            btnMessageOk.Select();
        }
    }
}
