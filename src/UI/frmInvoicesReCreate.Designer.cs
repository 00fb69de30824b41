namespace SyneRex.UI
{
    partial class frmInvoicesReCreate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoicesReCreate));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLoadNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxInvoiceNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.buttonReeCreateInvoice = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.labelOriginalInvoiceDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Load Number:";
            // 
            // textBoxLoadNumber
            // 
            this.textBoxLoadNumber.Location = new System.Drawing.Point(151, 80);
            this.textBoxLoadNumber.Name = "textBoxLoadNumber";
            this.textBoxLoadNumber.Size = new System.Drawing.Size(175, 25);
            this.textBoxLoadNumber.TabIndex = 1;
            this.textBoxLoadNumber.Leave += new System.EventHandler(this.textBoxLoadNumber_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Invoice Number:";
            // 
            // textBoxInvoiceNumber
            // 
            this.textBoxInvoiceNumber.Location = new System.Drawing.Point(151, 111);
            this.textBoxInvoiceNumber.Name = "textBoxInvoiceNumber";
            this.textBoxInvoiceNumber.Size = new System.Drawing.Size(90, 25);
            this.textBoxInvoiceNumber.TabIndex = 2;
            this.textBoxInvoiceNumber.Leave += new System.EventHandler(this.textBoxInvoiceNumber_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Invoice Date:";
            // 
            // dateTimePickerInvoiceDate
            // 
            this.dateTimePickerInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerInvoiceDate.Location = new System.Drawing.Point(151, 140);
            this.dateTimePickerInvoiceDate.Name = "dateTimePickerInvoiceDate";
            this.dateTimePickerInvoiceDate.Size = new System.Drawing.Size(90, 25);
            this.dateTimePickerInvoiceDate.TabIndex = 3;
            this.dateTimePickerInvoiceDate.Leave += new System.EventHandler(this.dateTimePickerInvoiceDate_Leave);
            // 
            // buttonReeCreateInvoice
            // 
            this.buttonReeCreateInvoice.Location = new System.Drawing.Point(243, 111);
            this.buttonReeCreateInvoice.Name = "buttonReeCreateInvoice";
            this.buttonReeCreateInvoice.Size = new System.Drawing.Size(83, 56);
            this.buttonReeCreateInvoice.TabIndex = 4;
            this.buttonReeCreateInvoice.Text = "Re-Create Invoice";
            this.buttonReeCreateInvoice.UseVisualStyleBackColor = true;
            this.buttonReeCreateInvoice.Click += new System.EventHandler(this.buttonReeCreateInvoice_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.label4.Location = new System.Drawing.Point(36, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(241, 28);
            this.label4.TabIndex = 4;
            this.label4.Text = "Re-Create A Single Invoice";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(151, 53);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(155, 23);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Mark As Re-Invoiced";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // labelOriginalInvoiceDate
            // 
            this.labelOriginalInvoiceDate.AutoSize = true;
            this.labelOriginalInvoiceDate.Location = new System.Drawing.Point(37, 181);
            this.labelOriginalInvoiceDate.Name = "labelOriginalInvoiceDate";
            this.labelOriginalInvoiceDate.Size = new System.Drawing.Size(140, 19);
            this.labelOriginalInvoiceDate.TabIndex = 6;
            this.labelOriginalInvoiceDate.Text = "Original Invoice Date:";
            // 
            // frmInvoicesReCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 211);
            this.Controls.Add(this.labelOriginalInvoiceDate);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonReeCreateInvoice);
            this.Controls.Add(this.dateTimePickerInvoiceDate);
            this.Controls.Add(this.textBoxInvoiceNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLoadNumber);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInvoicesReCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Re-Create An Invoice";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxLoadNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxInvoiceNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerInvoiceDate;
        private System.Windows.Forms.Button buttonReeCreateInvoice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label labelOriginalInvoiceDate;
    }
}
