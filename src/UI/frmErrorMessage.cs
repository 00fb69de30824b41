/*
 * When the window loads, it shows frmELNEBEX.errorReadingFile in a read-only, scrolling box under
 * a file-reading error title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// Shows frmELNEBEX.errorReadingFile, the error the file readers set before opening it.
    /// </summary>
    public partial class frmErrorMessage : Form
    {
        public frmErrorMessage()
        {
            InitializeComponent();
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightNavy2;
            lblMessageTitle.ForeColor = Color.White;
        }

        private void frmErrorMessage_Load(object sender, EventArgs e)
        {
            Text = "Error Reading File";
            lblMessageTitle.Text = "Error Reading File";
            // Line ends are made uniform: 'a\nb\r\nc' becomes 'a\r\nb\r\nc', which the multiline
            // box shows as three lines.
            txtMessage.Text = (frmELNEBEX.errorReadingFile ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Leaves the text unselected.
            txtMessage.Select(0, 0);
            btnMessageOk.Select();
        }
    }
}
