namespace SyneRex.UI
{
    partial class frmNotes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotes));
            this.panelNotes = new System.Windows.Forms.Panel();
            this.checkBoxPrintToDocument = new System.Windows.Forms.CheckBox();
            this.lblNotesFilerString = new System.Windows.Forms.Label();
            this.lblPanelActivatingNote = new System.Windows.Forms.Label();
            this.lblNotesNumberOfNotes = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.lblNotesLetterCount = new System.Windows.Forms.Label();
            this.lblNotesHeader = new System.Windows.Forms.Label();
            this.btnNotesExitNote = new System.Windows.Forms.Button();
            this.label142 = new System.Windows.Forms.Label();
            this.btnNotesClearNote = new System.Windows.Forms.Button();
            this.btnNotesSaveNote = new System.Windows.Forms.Button();
            this.richTextNotesNew = new System.Windows.Forms.RichTextBox();
            this.richTextNotes = new System.Windows.Forms.RichTextBox();
            this.panelNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNotes
            // 
            this.panelNotes.BackColor = System.Drawing.Color.Yellow;
            this.panelNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelNotes.Controls.Add(this.checkBoxPrintToDocument);
            this.panelNotes.Controls.Add(this.lblNotesFilerString);
            this.panelNotes.Controls.Add(this.lblPanelActivatingNote);
            this.panelNotes.Controls.Add(this.lblNotesNumberOfNotes);
            this.panelNotes.Controls.Add(this.label107);
            this.panelNotes.Controls.Add(this.lblNotesLetterCount);
            this.panelNotes.Controls.Add(this.lblNotesHeader);
            this.panelNotes.Controls.Add(this.btnNotesExitNote);
            this.panelNotes.Controls.Add(this.label142);
            this.panelNotes.Controls.Add(this.btnNotesClearNote);
            this.panelNotes.Controls.Add(this.btnNotesSaveNote);
            this.panelNotes.Controls.Add(this.richTextNotesNew);
            this.panelNotes.Controls.Add(this.richTextNotes);
            this.panelNotes.Location = new System.Drawing.Point(12, 12);
            this.panelNotes.Name = "panelNotes";
            this.panelNotes.Size = new System.Drawing.Size(563, 400);
            this.panelNotes.TabIndex = 444;
            // 
            // checkBoxPrintToDocument
            // 
            this.checkBoxPrintToDocument.AutoSize = true;
            this.checkBoxPrintToDocument.Location = new System.Drawing.Point(281, 110);
            this.checkBoxPrintToDocument.Name = "checkBoxPrintToDocument";
            this.checkBoxPrintToDocument.Size = new System.Drawing.Size(67, 17);
            this.checkBoxPrintToDocument.TabIndex = 18;
            this.checkBoxPrintToDocument.Text = "Printable";
            this.checkBoxPrintToDocument.UseVisualStyleBackColor = true;
            // 
            // lblNotesFilerString
            // 
            this.lblNotesFilerString.AutoSize = true;
            this.lblNotesFilerString.Location = new System.Drawing.Point(123, 378);
            this.lblNotesFilerString.Name = "lblNotesFilerString";
            this.lblNotesFilerString.Size = new System.Drawing.Size(41, 13);
            this.lblNotesFilerString.TabIndex = 17;
            this.lblNotesFilerString.Text = "label57";
            this.lblNotesFilerString.Visible = false;
            // 
            // lblPanelActivatingNote
            // 
            this.lblPanelActivatingNote.AutoSize = true;
            this.lblPanelActivatingNote.Location = new System.Drawing.Point(24, 375);
            this.lblPanelActivatingNote.Name = "lblPanelActivatingNote";
            this.lblPanelActivatingNote.Size = new System.Drawing.Size(41, 13);
            this.lblPanelActivatingNote.TabIndex = 16;
            this.lblPanelActivatingNote.Text = "Screen";
            this.lblPanelActivatingNote.Visible = false;
            // 
            // lblNotesNumberOfNotes
            // 
            this.lblNotesNumberOfNotes.AutoSize = true;
            this.lblNotesNumberOfNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotesNumberOfNotes.Location = new System.Drawing.Point(22, 38);
            this.lblNotesNumberOfNotes.Name = "lblNotesNumberOfNotes";
            this.lblNotesNumberOfNotes.Size = new System.Drawing.Size(41, 13);
            this.lblNotesNumberOfNotes.TabIndex = 15;
            this.lblNotesNumberOfNotes.Text = "label57";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.Location = new System.Drawing.Point(93, 111);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(55, 15);
            this.label107.TabIndex = 14;
            this.label107.Text = "Max 255";
            // 
            // lblNotesLetterCount
            // 
            this.lblNotesLetterCount.AutoSize = true;
            this.lblNotesLetterCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotesLetterCount.Location = new System.Drawing.Point(162, 110);
            this.lblNotesLetterCount.Name = "lblNotesLetterCount";
            this.lblNotesLetterCount.Size = new System.Drawing.Size(14, 15);
            this.lblNotesLetterCount.TabIndex = 13;
            this.lblNotesLetterCount.Text = "0";
            // 
            // lblNotesHeader
            // 
            this.lblNotesHeader.AutoSize = true;
            this.lblNotesHeader.BackColor = System.Drawing.Color.White;
            this.lblNotesHeader.Font = new System.Drawing.Font("Cooper Black", 17F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotesHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNotesHeader.Location = new System.Drawing.Point(21, 5);
            this.lblNotesHeader.Name = "lblNotesHeader";
            this.lblNotesHeader.Size = new System.Drawing.Size(162, 26);
            this.lblNotesHeader.TabIndex = 12;
            this.lblNotesHeader.Text = "Notes: Load: \r\n";
            // 
            // btnNotesExitNote
            // 
            this.btnNotesExitNote.BackColor = System.Drawing.Color.Navy;
            this.btnNotesExitNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotesExitNote.ForeColor = System.Drawing.Color.White;
            this.btnNotesExitNote.Location = new System.Drawing.Point(466, 367);
            this.btnNotesExitNote.Name = "btnNotesExitNote";
            this.btnNotesExitNote.Size = new System.Drawing.Size(74, 26);
            this.btnNotesExitNote.TabIndex = 5;
            this.btnNotesExitNote.Text = "Exit Notes";
            this.btnNotesExitNote.UseVisualStyleBackColor = false;
            this.btnNotesExitNote.Click += new System.EventHandler(this.btnNotesExitNote_Click);
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label142.Location = new System.Drawing.Point(16, 59);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(43, 51);
            this.label142.TabIndex = 4;
            this.label142.Text = "New\r\nNote\r\nHere";
            // 
            // btnNotesClearNote
            // 
            this.btnNotesClearNote.BackColor = System.Drawing.Color.Navy;
            this.btnNotesClearNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotesClearNote.ForeColor = System.Drawing.Color.White;
            this.btnNotesClearNote.Location = new System.Drawing.Point(355, 106);
            this.btnNotesClearNote.Name = "btnNotesClearNote";
            this.btnNotesClearNote.Size = new System.Drawing.Size(87, 26);
            this.btnNotesClearNote.TabIndex = 3;
            this.btnNotesClearNote.Text = "Clear Note";
            this.btnNotesClearNote.UseVisualStyleBackColor = false;
            this.btnNotesClearNote.Click += new System.EventHandler(this.btnNotesClearNote_Click);
            // 
            // btnNotesSaveNote
            // 
            this.btnNotesSaveNote.BackColor = System.Drawing.Color.Navy;
            this.btnNotesSaveNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotesSaveNote.ForeColor = System.Drawing.Color.White;
            this.btnNotesSaveNote.Location = new System.Drawing.Point(453, 106);
            this.btnNotesSaveNote.Name = "btnNotesSaveNote";
            this.btnNotesSaveNote.Size = new System.Drawing.Size(87, 26);
            this.btnNotesSaveNote.TabIndex = 2;
            this.btnNotesSaveNote.Text = "Save Note";
            this.btnNotesSaveNote.UseVisualStyleBackColor = false;
            this.btnNotesSaveNote.Click += new System.EventHandler(this.btnNotesSaveNote_Click);
            // 
            // richTextNotesNew
            // 
            this.richTextNotesNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextNotesNew.Location = new System.Drawing.Point(59, 62);
            this.richTextNotesNew.Name = "richTextNotesNew";
            this.richTextNotesNew.Size = new System.Drawing.Size(482, 43);
            this.richTextNotesNew.TabIndex = 1;
            this.richTextNotesNew.Text = "";
            this.richTextNotesNew.TextChanged += new System.EventHandler(this.richTextNotesNew_TextChanged);
            // 
            // richTextNotes
            // 
            this.richTextNotes.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.richTextNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextNotes.Location = new System.Drawing.Point(20, 133);
            this.richTextNotes.Name = "richTextNotes";
            this.richTextNotes.Size = new System.Drawing.Size(520, 232);
            this.richTextNotes.TabIndex = 0;
            this.richTextNotes.Text = "";
            // 
            // frmNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(587, 423);
            this.Controls.Add(this.panelNotes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notes";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmNotes_Load);
            this.panelNotes.ResumeLayout(false);
            this.panelNotes.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelNotes;
        private System.Windows.Forms.CheckBox checkBoxPrintToDocument;
        private System.Windows.Forms.Label lblNotesFilerString;
        private System.Windows.Forms.Label lblPanelActivatingNote;
        private System.Windows.Forms.Label lblNotesNumberOfNotes;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label lblNotesLetterCount;
        private System.Windows.Forms.Label lblNotesHeader;
        private System.Windows.Forms.Button btnNotesExitNote;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Button btnNotesClearNote;
        private System.Windows.Forms.Button btnNotesSaveNote;
        private System.Windows.Forms.RichTextBox richTextNotesNew;
        private System.Windows.Forms.RichTextBox richTextNotes;
    }
}
