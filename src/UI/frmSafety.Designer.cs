namespace SyneRex.UI
{
    partial class frmSafety
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code



        private System.Windows.Forms.ComboBox cmbSafetyReportsNational;
        private System.Windows.Forms.DataGridView dgvSearchResults;
        private System.Windows.Forms.TextBox txtGetNameState;
        private System.Windows.Forms.WebBrowser webBrowserResults;
        private System.Windows.Forms.DataGridView dataGridView2;
        #endregion
    }
}
