using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI
{
    /// <summary>
    /// Typed-command dialog. The caller sets frmELNEBEX.msgHeader, msgInstruction and
    /// msgPlaceHolder (the hint of the entry), and for a second entry msgPlaceHolderNewHeader and
    /// msgPlaceHolderNewValue (its label and hint); msgMaskCharacters hides what is typed in the
    /// first entry. The answer comes back in the same fields: on OK msgPlaceHolder holds the first
    /// entry and msgPlaceHolderNewValue the second; on cancel or close both are "".
    /// </summary>
    public partial class frmInputCommands : Form
    {
        bool second;

        public frmInputCommands()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = frmELNEBEX.lightNavy2;
            lblInputHeader.ForeColor = Color.White;
            lblInputInstruction.ForeColor = Color.White;
            lblInputHint.ForeColor = frmELNEBEX.lightLightGrayText;
            lblInputNewHeader.ForeColor = Color.White;
            lblInputNewHint.ForeColor = frmELNEBEX.lightLightGrayText;
        }

        // The statics are read here, not in the constructor: some callers set them after new.
        private void frmInputCommands_Load(object sender, EventArgs e)
        {
            Text = frmELNEBEX.msgHeader ?? "";
            lblInputHeader.Text = frmELNEBEX.msgHeader ?? "";
            lblInputInstruction.Text = frmELNEBEX.msgInstruction ?? "";
            lblInputHint.Text = frmELNEBEX.msgPlaceHolder ?? "";
            txtInputCommand.UseSystemPasswordChar = frmELNEBEX.msgMaskCharacters;
            second = !string.IsNullOrEmpty(frmELNEBEX.msgPlaceHolderNewHeader);
            lblInputNewHeader.Visible = lblInputNewHint.Visible = txtInputNewValue.Visible = second;
            lblInputNewHeader.Text = frmELNEBEX.msgPlaceHolderNewHeader ?? "";
            lblInputNewHint.Text = frmELNEBEX.msgPlaceHolderNewValue ?? "";
            if (!second)
                Height -= txtInputNewValue.Bottom - txtInputCommand.Bottom;
            txtInputCommand.Select();
        }

        private void btnInputOk_Click(object sender, EventArgs e)
        {
            frmELNEBEX.msgPlaceHolder = txtInputCommand.Text;
            frmELNEBEX.msgPlaceHolderNewValue = second ? txtInputNewValue.Text : "";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmInputCommands_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                frmELNEBEX.msgPlaceHolder = "";
                frmELNEBEX.msgPlaceHolderNewValue = "";
            }
            // Only confirmAction sets the mask, so it is dropped for the next dialog.
            frmELNEBEX.msgMaskCharacters = false;
        }
    }
}
