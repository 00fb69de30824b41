namespace SyneRex.UI
{
    partial class frmInvoices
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoices));
            this.lblDirectBillSelectionCounter = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblDirectBillNotice = new System.Windows.Forms.Label();
            this.btnRefreshThisData = new System.Windows.Forms.Button();
            this.dgvPriorDirectBillPriorDetail = new System.Windows.Forms.DataGridView();
            this.dgvPriorDirectBill = new System.Windows.Forms.DataGridView();
            this.btnResendFactoring = new System.Windows.Forms.Button();
            this.dgvDirectBill = new System.Windows.Forms.DataGridView();
            this.btnCreateInvoices = new System.Windows.Forms.Button();
            this.timerInvoices = new System.Windows.Forms.Timer(this.components);
            this.btnInvoicesClose = new System.Windows.Forms.Button();
            this.lblSelectBelow = new System.Windows.Forms.Label();
            this.richTextBoxLoadSelected = new System.Windows.Forms.RichTextBox();
            this.btnDoNotInvoice = new System.Windows.Forms.Button();
            this.btnDoNotFactor = new System.Windows.Forms.Button();
            this.btnOKToFactor = new System.Windows.Forms.Button();
            this.btnDeleteInvoices = new System.Windows.Forms.Button();
            this.btnClearInvoice = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOKToInvoice = new System.Windows.Forms.Button();
            this.btnReInvoiceLoad = new System.Windows.Forms.Button();
            this.cmbSelectLoadOrInvoice = new System.Windows.Forms.ComboBox();
            this.lblInvoicesNextInvoice = new System.Windows.Forms.Label();
            this.txtInvoicesNextInvoice = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxFactoringTrainingMode = new System.Windows.Forms.CheckBox();
            this.richTextBoxEditInstructions = new System.Windows.Forms.RichTextBox();
            this.pictureBoxEditInstructions = new System.Windows.Forms.PictureBox();
            this.panelStartInstructions = new System.Windows.Forms.Panel();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnReCreateInvoice = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBillPriorDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditInstructions)).BeginInit();
            this.panelStartInstructions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDirectBillSelectionCounter
            // 
            this.lblDirectBillSelectionCounter.AutoSize = true;
            this.lblDirectBillSelectionCounter.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.lblDirectBillSelectionCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirectBillSelectionCounter.Location = new System.Drawing.Point(1007, 16);
            this.lblDirectBillSelectionCounter.Name = "lblDirectBillSelectionCounter";
            this.lblDirectBillSelectionCounter.Size = new System.Drawing.Size(130, 20);
            this.lblDirectBillSelectionCounter.TabIndex = 18;
            this.lblDirectBillSelectionCounter.Text = "Selection Counter";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(132, 88);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(885, 291);
            this.richTextBox1.TabIndex = 17;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            // 
            // lblDirectBillNotice
            // 
            this.lblDirectBillNotice.AutoSize = true;
            this.lblDirectBillNotice.Font = new System.Drawing.Font("Segoe UI Black", 16F);
            this.lblDirectBillNotice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirectBillNotice.Location = new System.Drawing.Point(34, 8);
            this.lblDirectBillNotice.Name = "lblDirectBillNotice";
            this.lblDirectBillNotice.Size = new System.Drawing.Size(294, 30);
            this.lblDirectBillNotice.TabIndex = 16;
            this.lblDirectBillNotice.Text = "Create/Re-Create Invoices";
            // 
            // btnRefreshThisData
            // 
            this.btnRefreshThisData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshThisData.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefreshThisData.Location = new System.Drawing.Point(1155, 552);
            this.btnRefreshThisData.Name = "btnRefreshThisData";
            this.btnRefreshThisData.Size = new System.Drawing.Size(139, 27);
            this.btnRefreshThisData.TabIndex = 15;
            this.btnRefreshThisData.Text = "Refresh Data";
            this.btnRefreshThisData.UseVisualStyleBackColor = true;
            this.btnRefreshThisData.Click += new System.EventHandler(this.btnRefreshThisData_Click);
            // 
            // dgvPriorDirectBillPriorDetail
            // 
            this.dgvPriorDirectBillPriorDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriorDirectBillPriorDetail.Location = new System.Drawing.Point(540, 451);
            this.dgvPriorDirectBillPriorDetail.Name = "dgvPriorDirectBillPriorDetail";
            this.dgvPriorDirectBillPriorDetail.Size = new System.Drawing.Size(430, 174);
            this.dgvPriorDirectBillPriorDetail.TabIndex = 14;
            this.dgvPriorDirectBillPriorDetail.Visible = false;
            // 
            // dgvPriorDirectBill
            // 
            this.dgvPriorDirectBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriorDirectBill.Location = new System.Drawing.Point(37, 451);
            this.dgvPriorDirectBill.Name = "dgvPriorDirectBill";
            this.dgvPriorDirectBill.Size = new System.Drawing.Size(549, 162);
            this.dgvPriorDirectBill.TabIndex = 13;
            this.dgvPriorDirectBill.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPriorDirectBill_CellContentClick);
            this.dgvPriorDirectBill.Enter += new System.EventHandler(this.dgvPriorDirectBill_Enter);
            this.dgvPriorDirectBill.MouseEnter += new System.EventHandler(this.dgvPriorDirectBill_MouseEnter);
            // 
            // btnResendFactoring
            // 
            this.btnResendFactoring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResendFactoring.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnResendFactoring.Location = new System.Drawing.Point(993, 552);
            this.btnResendFactoring.Name = "btnResendFactoring";
            this.btnResendFactoring.Size = new System.Drawing.Size(148, 60);
            this.btnResendFactoring.TabIndex = 12;
            this.btnResendFactoring.Text = "ReSend Invoices To Factoring";
            this.toolTip1.SetToolTip(this.btnResendFactoring, "Click to resend invoices to Factoring company.\r\n\r\nNote that these will only be resent if they had been\r\nsent, previously.");
            this.btnResendFactoring.UseVisualStyleBackColor = true;
            this.btnResendFactoring.Click += new System.EventHandler(this.btnResendFactoring_Click);
            // 
            // dgvDirectBill
            // 
            this.dgvDirectBill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDirectBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDirectBill.Location = new System.Drawing.Point(37, 42);
            this.dgvDirectBill.Name = "dgvDirectBill";
            this.dgvDirectBill.Size = new System.Drawing.Size(1257, 403);
            this.dgvDirectBill.TabIndex = 11;
            this.dgvDirectBill.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectBill_CellContentClick);
            this.dgvDirectBill.Enter += new System.EventHandler(this.dgvDirectBill_Enter);
            this.dgvDirectBill.MouseEnter += new System.EventHandler(this.dgvDirectBill_MouseEnter);
            // 
            // btnCreateInvoices
            // 
            this.btnCreateInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateInvoices.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCreateInvoices.Location = new System.Drawing.Point(1155, 506);
            this.btnCreateInvoices.Name = "btnCreateInvoices";
            this.btnCreateInvoices.Size = new System.Drawing.Size(139, 27);
            this.btnCreateInvoices.TabIndex = 19;
            this.btnCreateInvoices.Text = "Create Invoices";
            this.toolTip1.SetToolTip(this.btnCreateInvoices, "Click to Create new Invoices for the Loads selected on the table above");
            this.btnCreateInvoices.UseVisualStyleBackColor = true;
            this.btnCreateInvoices.Click += new System.EventHandler(this.btnCreateInvoices_Click);
            // 
            // timerInvoices
            // 
            this.timerInvoices.Tick += new System.EventHandler(this.timerInvoices_Tick);
            // 
            // btnInvoicesClose
            // 
            this.btnInvoicesClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvoicesClose.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnInvoicesClose.Location = new System.Drawing.Point(1155, 585);
            this.btnInvoicesClose.Name = "btnInvoicesClose";
            this.btnInvoicesClose.Size = new System.Drawing.Size(139, 27);
            this.btnInvoicesClose.TabIndex = 20;
            this.btnInvoicesClose.Text = "Close";
            this.btnInvoicesClose.UseVisualStyleBackColor = true;
            this.btnInvoicesClose.Click += new System.EventHandler(this.btnInvoicesClose_Click);
            // 
            // lblSelectBelow
            // 
            this.lblSelectBelow.AutoSize = true;
            this.lblSelectBelow.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSelectBelow.Location = new System.Drawing.Point(1229, 43);
            this.lblSelectBelow.Name = "lblSelectBelow";
            this.lblSelectBelow.Size = new System.Drawing.Size(52, 42);
            this.lblSelectBelow.TabIndex = 21;
            this.lblSelectBelow.Text = "Select\r\nBelow";
            // 
            // richTextBoxLoadSelected
            // 
            this.richTextBoxLoadSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.richTextBoxLoadSelected.Location = new System.Drawing.Point(540, 479);
            this.richTextBoxLoadSelected.Name = "richTextBoxLoadSelected";
            this.richTextBoxLoadSelected.Size = new System.Drawing.Size(296, 133);
            this.richTextBoxLoadSelected.TabIndex = 22;
            this.richTextBoxLoadSelected.Text = resources.GetString("richTextBoxLoadSelected.Text");
            this.toolTip1.SetToolTip(this.richTextBoxLoadSelected, "Enter Load Numbers, comma separated, that you intend to\r\nedit using the buttons next to this box.");
            this.richTextBoxLoadSelected.Visible = false;
            // 
            // btnDoNotInvoice
            // 
            this.btnDoNotInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoNotInvoice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnDoNotInvoice.Location = new System.Drawing.Point(842, 477);
            this.btnDoNotInvoice.Name = "btnDoNotInvoice";
            this.btnDoNotInvoice.Size = new System.Drawing.Size(139, 27);
            this.btnDoNotInvoice.TabIndex = 19;
            this.btnDoNotInvoice.Text = "Do Not Invoice";
            this.toolTip1.SetToolTip(this.btnDoNotInvoice, "Click for 'Do Not Invoice' the Loads listed on the\r\nBlue box besides this button");
            this.btnDoNotInvoice.UseVisualStyleBackColor = true;
            this.btnDoNotInvoice.Click += new System.EventHandler(this.btnDoNotInvoice_Click);
            // 
            // btnDoNotFactor
            // 
            this.btnDoNotFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoNotFactor.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnDoNotFactor.Location = new System.Drawing.Point(842, 504);
            this.btnDoNotFactor.Name = "btnDoNotFactor";
            this.btnDoNotFactor.Size = new System.Drawing.Size(139, 27);
            this.btnDoNotFactor.TabIndex = 20;
            this.btnDoNotFactor.Text = "Do Not Factor";
            this.toolTip1.SetToolTip(this.btnDoNotFactor, "Click for 'Do Not Factor' the Loads listed on the\r\nBlue box besides this button\r\n");
            this.btnDoNotFactor.UseVisualStyleBackColor = true;
            this.btnDoNotFactor.Click += new System.EventHandler(this.btnDoNotFactor_Click);
            // 
            // btnOKToFactor
            // 
            this.btnOKToFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOKToFactor.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnOKToFactor.Location = new System.Drawing.Point(842, 558);
            this.btnOKToFactor.Name = "btnOKToFactor";
            this.btnOKToFactor.Size = new System.Drawing.Size(139, 27);
            this.btnOKToFactor.TabIndex = 22;
            this.btnOKToFactor.Text = "OK To Factor";
            this.toolTip1.SetToolTip(this.btnOKToFactor, "Click to Reverse the 'Do Not Factor' on the Loads listed on the\r\nBlue box besides this button\r\n");
            this.btnOKToFactor.UseVisualStyleBackColor = true;
            this.btnOKToFactor.Click += new System.EventHandler(this.btnOKToFactor_Click);
            // 
            // btnDeleteInvoices
            // 
            this.btnDeleteInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteInvoices.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnDeleteInvoices.Location = new System.Drawing.Point(993, 506);
            this.btnDeleteInvoices.Name = "btnDeleteInvoices";
            this.btnDeleteInvoices.Size = new System.Drawing.Size(148, 27);
            this.btnDeleteInvoices.TabIndex = 19;
            this.btnDeleteInvoices.Text = "Delete Invoices";
            this.toolTip1.SetToolTip(this.btnDeleteInvoices, "Click to Delete the Invoices for the Loads listed on the\r\nBlue box besides this button\r\n");
            this.btnDeleteInvoices.UseVisualStyleBackColor = true;
            this.btnDeleteInvoices.Click += new System.EventHandler(this.btnDeleteInvoices_Click);
            // 
            // btnClearInvoice
            // 
            this.btnClearInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearInvoice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnClearInvoice.Location = new System.Drawing.Point(842, 585);
            this.btnClearInvoice.Name = "btnClearInvoice";
            this.btnClearInvoice.Size = new System.Drawing.Size(139, 27);
            this.btnClearInvoice.TabIndex = 23;
            this.btnClearInvoice.Text = "Clear Selection";
            this.toolTip1.SetToolTip(this.btnClearInvoice, "Clear the selection on the blue box besides this button");
            this.btnClearInvoice.UseVisualStyleBackColor = true;
            this.btnClearInvoice.Click += new System.EventHandler(this.btnClearInvoice_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(1066, 451);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 20);
            this.label1.TabIndex = 23;
            this.label1.Text = "Selected Loads (Comma-Separated)";
            this.label1.Visible = false;
            // 
            // btnOKToInvoice
            // 
            this.btnOKToInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOKToInvoice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnOKToInvoice.Location = new System.Drawing.Point(842, 531);
            this.btnOKToInvoice.Name = "btnOKToInvoice";
            this.btnOKToInvoice.Size = new System.Drawing.Size(139, 27);
            this.btnOKToInvoice.TabIndex = 21;
            this.btnOKToInvoice.Text = "OK To Invoice";
            this.toolTip1.SetToolTip(this.btnOKToInvoice, "Click to Reverse the 'Do Not Invoice' on the Loads listed on the\r\nBlue box besides this button\r\n");
            this.btnOKToInvoice.UseVisualStyleBackColor = true;
            this.btnOKToInvoice.Click += new System.EventHandler(this.btnOKToInvoice_Click);
            // 
            // btnReInvoiceLoad
            // 
            this.btnReInvoiceLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReInvoiceLoad.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnReInvoiceLoad.Location = new System.Drawing.Point(993, 479);
            this.btnReInvoiceLoad.Name = "btnReInvoiceLoad";
            this.btnReInvoiceLoad.Size = new System.Drawing.Size(148, 27);
            this.btnReInvoiceLoad.TabIndex = 22;
            this.btnReInvoiceLoad.Text = "Re-Invoice Load(s)";
            this.toolTip1.SetToolTip(this.btnReInvoiceLoad, "Click to Re-Invoice the Loads listed on the\r\nBlue box besides this button\r\n");
            this.btnReInvoiceLoad.UseVisualStyleBackColor = true;
            this.btnReInvoiceLoad.Click += new System.EventHandler(this.btnReInvoiceLoad_Click);
            this.btnReInvoiceLoad.MouseHover += new System.EventHandler(this.btnReInvoiceLoad_MouseHover);
            // 
            // cmbSelectLoadOrInvoice
            // 
            this.cmbSelectLoadOrInvoice.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.cmbSelectLoadOrInvoice.FormattingEnabled = true;
            this.cmbSelectLoadOrInvoice.Location = new System.Drawing.Point(540, 451);
            this.cmbSelectLoadOrInvoice.Name = "cmbSelectLoadOrInvoice";
            this.cmbSelectLoadOrInvoice.Size = new System.Drawing.Size(296, 28);
            this.cmbSelectLoadOrInvoice.TabIndex = 24;
            this.cmbSelectLoadOrInvoice.Text = "Selected Loads (Comma Separated)";
            this.toolTip1.SetToolTip(this.cmbSelectLoadOrInvoice, "Select Loads or Invoices");
            this.cmbSelectLoadOrInvoice.SelectedIndexChanged += new System.EventHandler(this.cmbSelectLoadOrInvoice_SelectedIndexChanged);
            this.cmbSelectLoadOrInvoice.SelectionChangeCommitted += new System.EventHandler(this.cmbSelectLoadOrInvoice_SelectionChangeCommitted);
            // 
            // lblInvoicesNextInvoice
            // 
            this.lblInvoicesNextInvoice.AutoSize = true;
            this.lblInvoicesNextInvoice.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.lblInvoicesNextInvoice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInvoicesNextInvoice.Location = new System.Drawing.Point(1151, 485);
            this.lblInvoicesNextInvoice.Name = "lblInvoicesNextInvoice";
            this.lblInvoicesNextInvoice.Size = new System.Drawing.Size(81, 15);
            this.lblInvoicesNextInvoice.TabIndex = 25;
            this.lblInvoicesNextInvoice.Text = "Next Invoice#";
            // 
            // txtInvoicesNextInvoice
            // 
            this.txtInvoicesNextInvoice.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtInvoicesNextInvoice.Location = new System.Drawing.Point(1233, 480);
            this.txtInvoicesNextInvoice.Name = "txtInvoicesNextInvoice";
            this.txtInvoicesNextInvoice.Size = new System.Drawing.Size(60, 25);
            this.txtInvoicesNextInvoice.TabIndex = 26;
            this.txtInvoicesNextInvoice.Text = "210088";
            this.txtInvoicesNextInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtInvoicesNextInvoice, "Enter a number here only if you are changing the numbering system\r\n\r\nWill only process numbers.");
            // 
            // checkBoxFactoringTrainingMode
            // 
            this.checkBoxFactoringTrainingMode.AutoSize = true;
            this.checkBoxFactoringTrainingMode.Location = new System.Drawing.Point(994, 615);
            this.checkBoxFactoringTrainingMode.Name = "checkBoxFactoringTrainingMode";
            this.checkBoxFactoringTrainingMode.Size = new System.Drawing.Size(206, 17);
            this.checkBoxFactoringTrainingMode.TabIndex = 30;
            this.checkBoxFactoringTrainingMode.Text = "Click here for Factoring Training Mode";
            this.toolTip1.SetToolTip(this.checkBoxFactoringTrainingMode, "When this is checked, Factoring documents will not be sent\r\nand there won't be any status updates to the invoices.\r\n\r\nThis is meant for training purposes!");
            this.checkBoxFactoringTrainingMode.UseVisualStyleBackColor = true;
            this.checkBoxFactoringTrainingMode.CheckedChanged += new System.EventHandler(this.checkBoxFactoringTrainingMode_CheckedChanged);
            // 
            // richTextBoxEditInstructions
            // 
            this.richTextBoxEditInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxEditInstructions.Location = new System.Drawing.Point(96, 479);
            this.richTextBoxEditInstructions.Name = "richTextBoxEditInstructions";
            this.richTextBoxEditInstructions.Size = new System.Drawing.Size(400, 133);
            this.richTextBoxEditInstructions.TabIndex = 28;
            this.richTextBoxEditInstructions.Text = "";
            this.richTextBoxEditInstructions.Visible = false;
            // 
            // pictureBoxEditInstructions
            // 
            this.pictureBoxEditInstructions.Image = global::SyneRex.Properties.Resources.Left_Brace2;
            this.pictureBoxEditInstructions.Location = new System.Drawing.Point(490, 479);
            this.pictureBoxEditInstructions.Name = "pictureBoxEditInstructions";
            this.pictureBoxEditInstructions.Size = new System.Drawing.Size(51, 133);
            this.pictureBoxEditInstructions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxEditInstructions.TabIndex = 27;
            this.pictureBoxEditInstructions.TabStop = false;
            this.pictureBoxEditInstructions.Visible = false;
            // 
            // panelStartInstructions
            // 
            this.panelStartInstructions.Controls.Add(this.btnReCreateInvoice);
            this.panelStartInstructions.Location = new System.Drawing.Point(835, 452);
            this.panelStartInstructions.Name = "panelStartInstructions";
            this.panelStartInstructions.Size = new System.Drawing.Size(481, 133);
            this.panelStartInstructions.TabIndex = 29;
            this.panelStartInstructions.MouseEnter += new System.EventHandler(this.panelStartInstructions_MouseEnter);
            this.panelStartInstructions.MouseLeave += new System.EventHandler(this.panelStartInstructions_MouseLeave);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnSelectAll.Location = new System.Drawing.Point(1219, 14);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 27);
            this.btnSelectAll.TabIndex = 31;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReCreateInvoice
            // 
            this.btnReCreateInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReCreateInvoice.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnReCreateInvoice.Location = new System.Drawing.Point(319, 79);
            this.btnReCreateInvoice.Name = "btnReCreateInvoice";
            this.btnReCreateInvoice.Size = new System.Drawing.Size(140, 23);
            this.btnReCreateInvoice.TabIndex = 19;
            this.btnReCreateInvoice.Text = "Re-Create 1 Invoice";
            this.btnReCreateInvoice.UseVisualStyleBackColor = true;
            this.btnReCreateInvoice.Click += new System.EventHandler(this.btnReCreateInvoice_Click);
            // 
            // frmInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1328, 635);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.checkBoxFactoringTrainingMode);
            this.Controls.Add(this.richTextBoxEditInstructions);
            this.Controls.Add(this.pictureBoxEditInstructions);
            this.Controls.Add(this.txtInvoicesNextInvoice);
            this.Controls.Add(this.lblInvoicesNextInvoice);
            this.Controls.Add(this.cmbSelectLoadOrInvoice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBoxLoadSelected);
            this.Controls.Add(this.lblSelectBelow);
            this.Controls.Add(this.btnInvoicesClose);
            this.Controls.Add(this.btnClearInvoice);
            this.Controls.Add(this.btnDeleteInvoices);
            this.Controls.Add(this.btnOKToInvoice);
            this.Controls.Add(this.btnReInvoiceLoad);
            this.Controls.Add(this.btnOKToFactor);
            this.Controls.Add(this.btnDoNotFactor);
            this.Controls.Add(this.btnDoNotInvoice);
            this.Controls.Add(this.btnCreateInvoices);
            this.Controls.Add(this.lblDirectBillSelectionCounter);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lblDirectBillNotice);
            this.Controls.Add(this.btnRefreshThisData);
            this.Controls.Add(this.dgvPriorDirectBillPriorDetail);
            this.Controls.Add(this.dgvPriorDirectBill);
            this.Controls.Add(this.btnResendFactoring);
            this.Controls.Add(this.dgvDirectBill);
            this.Controls.Add(this.panelStartInstructions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInvoices";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ELNEBEX - Invoices";
            this.Load += new System.EventHandler(this.frmInvoices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBillPriorDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriorDirectBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditInstructions)).EndInit();
            this.panelStartInstructions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDirectBillSelectionCounter;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label lblDirectBillNotice;
        private System.Windows.Forms.Button btnRefreshThisData;
        private System.Windows.Forms.DataGridView dgvPriorDirectBillPriorDetail;
        private System.Windows.Forms.DataGridView dgvPriorDirectBill;
        private System.Windows.Forms.Button btnResendFactoring;
        private System.Windows.Forms.DataGridView dgvDirectBill;
        private System.Windows.Forms.Button btnCreateInvoices;
        private System.Windows.Forms.Timer timerInvoices;
        private System.Windows.Forms.Button btnInvoicesClose;
        private System.Windows.Forms.Label lblSelectBelow;
        private System.Windows.Forms.RichTextBox richTextBoxLoadSelected;
        private System.Windows.Forms.Button btnDoNotInvoice;
        private System.Windows.Forms.Button btnDoNotFactor;
        private System.Windows.Forms.Button btnOKToFactor;
        private System.Windows.Forms.Button btnDeleteInvoices;
        private System.Windows.Forms.Button btnClearInvoice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOKToInvoice;
        private System.Windows.Forms.Button btnReInvoiceLoad;
        private System.Windows.Forms.ComboBox cmbSelectLoadOrInvoice;
        private System.Windows.Forms.Label lblInvoicesNextInvoice;
        private System.Windows.Forms.TextBox txtInvoicesNextInvoice;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBoxEditInstructions;
        private System.Windows.Forms.RichTextBox richTextBoxEditInstructions;
        private System.Windows.Forms.Panel panelStartInstructions;
        private System.Windows.Forms.CheckBox checkBoxFactoringTrainingMode;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnReCreateInvoice;
    }
}
