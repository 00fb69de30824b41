namespace SyneRex.UI
{
    partial class frmPreviewTextsEmails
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreviewTextsEmails));
            this.dgvPreviewTextsEmails = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvNotesActivities = new System.Windows.Forms.DataGridView();
            this.rtxtPreviewTextsEmails = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSafetySendTexts = new System.Windows.Forms.Button();
            this.btnSpeakMessages = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreviewTextsEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotesActivities)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPreviewTextsEmails
            // 
            this.dgvPreviewTextsEmails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPreviewTextsEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPreviewTextsEmails.Location = new System.Drawing.Point(0, 0);
            this.dgvPreviewTextsEmails.Name = "dgvPreviewTextsEmails";
            this.dgvPreviewTextsEmails.Size = new System.Drawing.Size(1194, 283);
            this.dgvPreviewTextsEmails.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 36);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvPreviewTextsEmails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.dgvNotesActivities);
            this.splitContainer1.Panel2.Controls.Add(this.rtxtPreviewTextsEmails);
            this.splitContainer1.Size = new System.Drawing.Size(1194, 567);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 18F);
            this.label2.Location = new System.Drawing.Point(139, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 32);
            this.label2.TabIndex = 3;
            this.label2.Text = "Driver Notes";
            // 
            // dgvNotesActivities
            // 
            this.dgvNotesActivities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNotesActivities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotesActivities.Location = new System.Drawing.Point(3, 37);
            this.dgvNotesActivities.Name = "dgvNotesActivities";
            this.dgvNotesActivities.Size = new System.Drawing.Size(1188, 240);
            this.dgvNotesActivities.TabIndex = 1;
            // 
            // rtxtPreviewTextsEmails
            // 
            this.rtxtPreviewTextsEmails.Location = new System.Drawing.Point(485, 2);
            this.rtxtPreviewTextsEmails.Name = "rtxtPreviewTextsEmails";
            this.rtxtPreviewTextsEmails.Size = new System.Drawing.Size(706, 103);
            this.rtxtPreviewTextsEmails.TabIndex = 0;
            this.rtxtPreviewTextsEmails.Text = "";
            this.rtxtPreviewTextsEmails.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 18F);
            this.label1.Location = new System.Drawing.Point(151, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Text Previews";
            // 
            // btnSafetySendTexts
            // 
            this.btnSafetySendTexts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSafetySendTexts.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnSafetySendTexts.Location = new System.Drawing.Point(1039, 3);
            this.btnSafetySendTexts.Name = "btnSafetySendTexts";
            this.btnSafetySendTexts.Size = new System.Drawing.Size(164, 27);
            this.btnSafetySendTexts.TabIndex = 3;
            this.btnSafetySendTexts.Text = "Send Messages Below";
            this.btnSafetySendTexts.UseVisualStyleBackColor = true;
            this.btnSafetySendTexts.Click += new System.EventHandler(this.btnSafetySendTexts_Click);
            // 
            // btnSpeakMessages
            // 
            this.btnSpeakMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeakMessages.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnSpeakMessages.Location = new System.Drawing.Point(860, 3);
            this.btnSpeakMessages.Name = "btnSpeakMessages";
            this.btnSpeakMessages.Size = new System.Drawing.Size(164, 27);
            this.btnSpeakMessages.TabIndex = 3;
            this.btnSpeakMessages.Text = "Speak Messages Below";
            this.btnSpeakMessages.UseVisualStyleBackColor = true;
            this.btnSpeakMessages.Click += new System.EventHandler(this.btnSpeakMessages_Click);
            // 
            // frmPreviewTextsEmails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 615);
            this.Controls.Add(this.btnSpeakMessages);
            this.Controls.Add(this.btnSafetySendTexts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPreviewTextsEmails";
            this.Text = "frmPreviewTextsEmails";
            this.Load += new System.EventHandler(this.frmPreviewTextsEmails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreviewTextsEmails)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotesActivities)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPreviewTextsEmails;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtxtPreviewTextsEmails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvNotesActivities;
        private System.Windows.Forms.Button btnSafetySendTexts;
        private System.Windows.Forms.Button btnSpeakMessages;
    }
}
