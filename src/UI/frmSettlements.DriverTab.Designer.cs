namespace SyneRex.UI
{
    public partial class frmSettlements : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettlements));
            this.btnAssignCard.UseVisualStyleBackColor = false;
            this.btnAssignCard.Click += new System.EventHandler(this.btnAssignCard_Click);
            // 
            // cmbRemoveCard
            // 
            this.cmbRemoveCard.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbRemoveCard.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cmbRemoveCard.FormattingEnabled = true;
            this.cmbRemoveCard.Location = new System.Drawing.Point(124, 182);
            this.cmbRemoveCard.Name = "cmbRemoveCard";
            this.cmbRemoveCard.Size = new System.Drawing.Size(287, 25);
            this.cmbRemoveCard.TabIndex = 3;
            // 
            // cmbAssignCard
            // 
            this.cmbAssignCard.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbAssignCard.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cmbAssignCard.FormattingEnabled = true;
            this.cmbAssignCard.Location = new System.Drawing.Point(124, 155);
            this.cmbAssignCard.Name = "cmbAssignCard";
            this.cmbAssignCard.Size = new System.Drawing.Size(287, 25);
            this.cmbAssignCard.TabIndex = 3;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label49.ForeColor = System.Drawing.Color.White;
            this.label49.Location = new System.Drawing.Point(3, 185);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(116, 19);
            this.label49.TabIndex = 2;
            this.label49.Text = "Remove Card #:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(3, 157);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(104, 19);
            this.label48.TabIndex = 2;
            this.label48.Text = "Assign Card #:";
            // 
            // dgvDriverAssignedCards
            // 
            this.dgvDriverAssignedCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverAssignedCards.Location = new System.Drawing.Point(8, 17);
            this.dgvDriverAssignedCards.Name = "dgvDriverAssignedCards";
            this.dgvDriverAssignedCards.Size = new System.Drawing.Size(497, 116);
            this.dgvDriverAssignedCards.TabIndex = 1;

            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label47.Location = new System.Drawing.Point(2, 136);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(106, 19);
            this.label47.TabIndex = 0;
            this.label47.Text = "Cards Assigned:";
            // 
            // btnSettleLoans
            // 
            this.btnSettleLoans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleLoans.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleLoans.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSettleLoans.ForeColor = System.Drawing.Color.White;
            this.btnSettleLoans.Location = new System.Drawing.Point(867, 595);
            this.btnSettleLoans.Name = "btnSettleLoans";
            this.btnSettleLoans.Size = new System.Drawing.Size(49, 34);
            this.btnSettleLoans.TabIndex = 409;
            this.btnSettleLoans.Text = "Loans";
            this.btnSettleLoans.UseVisualStyleBackColor = false;
            this.btnSettleLoans.Visible = false;

            // 
            // btnSettleDriverDeleteExpensesBulk
            // 
            this.btnSettleDriverDeleteExpensesBulk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDriverDeleteExpensesBulk.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDriverDeleteExpensesBulk.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSettleDriverDeleteExpensesBulk.ForeColor = System.Drawing.Color.White;
            this.btnSettleDriverDeleteExpensesBulk.Location = new System.Drawing.Point(858, 682);
            this.btnSettleDriverDeleteExpensesBulk.Name = "btnSettleDriverDeleteExpensesBulk";
            this.btnSettleDriverDeleteExpensesBulk.Size = new System.Drawing.Size(58, 44);
            this.btnSettleDriverDeleteExpensesBulk.TabIndex = 409;
            this.btnSettleDriverDeleteExpensesBulk.Text = "Delete Selected Expenses";
            this.btnSettleDriverDeleteExpensesBulk.UseVisualStyleBackColor = false;
            this.btnSettleDriverDeleteExpensesBulk.Visible = false;
            this.btnSettleDriverDeleteExpensesBulk.Click += new System.EventHandler(this.btnSettleDriverDeleteExpensesBulk_Click);

            // btnGetDriver
            // 
            this.btnGetDriver.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.btnGetDriver.Location = new System.Drawing.Point(554, 18);
            this.btnGetDriver.Name = "btnGetDriver";
            this.btnGetDriver.Size = new System.Drawing.Size(41, 28);
            this.btnGetDriver.TabIndex = 443;
            this.btnGetDriver.Text = "Get";
            this.btnGetDriver.UseVisualStyleBackColor = true;
            this.btnGetDriver.Click += new System.EventHandler(this.btnGetDriver_Click);
            // 
            // richTextBoxDriverSearchDirectory
            // 
            this.richTextBoxDriverSearchDirectory.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBoxDriverSearchDirectory.Location = new System.Drawing.Point(603, 16);
            this.richTextBoxDriverSearchDirectory.Name = "richTextBoxDriverSearchDirectory";
            this.richTextBoxDriverSearchDirectory.Size = new System.Drawing.Size(370, 87);
            this.richTextBoxDriverSearchDirectory.TabIndex = 442;
            this.richTextBoxDriverSearchDirectory.Text = "";
            this.richTextBoxDriverSearchDirectory.Visible = false;
            // 
            // txtSettleDriver
            // 
            this.txtSettleDriver.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSettleDriver.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.txtSettleDriver.Location = new System.Drawing.Point(152, 17);
            this.txtSettleDriver.Name = "txtSettleDriver";
            this.txtSettleDriver.Size = new System.Drawing.Size(398, 29);
            this.txtSettleDriver.TabIndex = 441;
            this.txtSettleDriver.TextChanged += new System.EventHandler(this.txtSettleDriver_TextChanged);
            this.txtSettleDriver.Leave += new System.EventHandler(this.txtSettleDriver_Leave);
            // 
            // lblDriverSettleOwnerNumberTruckNumber
            // 
            this.lblDriverSettleOwnerNumberTruckNumber.AutoSize = true;
            this.lblDriverSettleOwnerNumberTruckNumber.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblDriverSettleOwnerNumberTruckNumber.Location = new System.Drawing.Point(11, 5);
            this.lblDriverSettleOwnerNumberTruckNumber.Name = "lblDriverSettleOwnerNumberTruckNumber";
            this.lblDriverSettleOwnerNumberTruckNumber.Size = new System.Drawing.Size(168, 19);
            this.lblDriverSettleOwnerNumberTruckNumber.TabIndex = 439;
            this.lblDriverSettleOwnerNumberTruckNumber.Text = "Owner Name && Truck#:";
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox19.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox19.Controls.Add(this.checkBoxExcludeTransactionFees);
            this.groupBox19.Controls.Add(this.btnSettleDriverAddEditDeleteExpenses);
            this.groupBox19.Controls.Add(this.btnSettleNotes);
            this.groupBox19.Controls.Add(this.txtSettleDriverStatementNumber);
            this.groupBox19.Controls.Add(this.lblSettleDriverStatementNumber);
            this.groupBox19.Controls.Add(this.btnSettleViewAllLoadsAllExpenses);
            this.groupBox19.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBox19.ForeColor = System.Drawing.Color.White;
            this.groupBox19.Location = new System.Drawing.Point(639, 732);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(426, 115);
            this.groupBox19.TabIndex = 438;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Actions";
            // 
            // checkBoxExcludeTransactionFees
            // 
            this.checkBoxExcludeTransactionFees.AutoSize = true;
            this.checkBoxExcludeTransactionFees.BackColor = System.Drawing.Color.Yellow;
            this.checkBoxExcludeTransactionFees.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExcludeTransactionFees.Location = new System.Drawing.Point(13, 42);
            this.checkBoxExcludeTransactionFees.Name = "checkBoxExcludeTransactionFees";
            this.checkBoxExcludeTransactionFees.Size = new System.Drawing.Size(183, 23);
            this.checkBoxExcludeTransactionFees.TabIndex = 440;
            this.checkBoxExcludeTransactionFees.Text = "Exclude Transaction Fees";
            this.checkBoxExcludeTransactionFees.UseVisualStyleBackColor = false;

            // 
            // btnSettleDriverAddEditDeleteExpenses
            // 
            this.btnSettleDriverAddEditDeleteExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDriverAddEditDeleteExpenses.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDriverAddEditDeleteExpenses.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSettleDriverAddEditDeleteExpenses.ForeColor = System.Drawing.Color.White;
            this.btnSettleDriverAddEditDeleteExpenses.Location = new System.Drawing.Point(12, 67);
            this.btnSettleDriverAddEditDeleteExpenses.Name = "btnSettleDriverAddEditDeleteExpenses";
            this.btnSettleDriverAddEditDeleteExpenses.Size = new System.Drawing.Size(107, 44);
            this.btnSettleDriverAddEditDeleteExpenses.TabIndex = 422;
            this.btnSettleDriverAddEditDeleteExpenses.Text = "Add/Edit/Delete Expenses";
            this.btnSettleDriverAddEditDeleteExpenses.UseVisualStyleBackColor = false;
            this.btnSettleDriverAddEditDeleteExpenses.Click += new System.EventHandler(this.btnSettleDriverAddEditDeleteExpenses_Click);
            // 
            // btnSettleNotes
            // 
            this.btnSettleNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleNotes.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleNotes.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSettleNotes.ForeColor = System.Drawing.Color.White;
            this.btnSettleNotes.Location = new System.Drawing.Point(138, 67);
            this.btnSettleNotes.Name = "btnSettleNotes";
            this.btnSettleNotes.Size = new System.Drawing.Size(58, 44);
            this.btnSettleNotes.TabIndex = 408;
            this.btnSettleNotes.Text = "Notes";
            this.btnSettleNotes.UseVisualStyleBackColor = false;
            this.btnSettleNotes.Click += new System.EventHandler(this.btnSettleNotes_Click);
            // 
            // txtSettleDriverStatementNumber
            // 
            this.txtSettleDriverStatementNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSettleDriverStatementNumber.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSettleDriverStatementNumber.Location = new System.Drawing.Point(127, 14);
            this.txtSettleDriverStatementNumber.Name = "txtSettleDriverStatementNumber";
            this.txtSettleDriverStatementNumber.Size = new System.Drawing.Size(69, 26);
            this.txtSettleDriverStatementNumber.TabIndex = 421;
            this.txtSettleDriverStatementNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSettleDriverStatementNumber
            // 
            this.lblSettleDriverStatementNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSettleDriverStatementNumber.AutoSize = true;
            this.lblSettleDriverStatementNumber.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblSettleDriverStatementNumber.Location = new System.Drawing.Point(9, 23);
            this.lblSettleDriverStatementNumber.Name = "lblSettleDriverStatementNumber";
            this.lblSettleDriverStatementNumber.Size = new System.Drawing.Size(109, 15);
            this.lblSettleDriverStatementNumber.TabIndex = 420;
            this.lblSettleDriverStatementNumber.Text = "Next Settlement#";
            this.lblSettleDriverStatementNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSettleViewAllLoadsAllExpenses
            // 
            this.btnSettleViewAllLoadsAllExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleViewAllLoadsAllExpenses.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleViewAllLoadsAllExpenses.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleViewAllLoadsAllExpenses.ForeColor = System.Drawing.Color.White;
            this.btnSettleViewAllLoadsAllExpenses.Location = new System.Drawing.Point(202, 38);
            this.btnSettleViewAllLoadsAllExpenses.Name = "btnSettleViewAllLoadsAllExpenses";
            this.btnSettleViewAllLoadsAllExpenses.Size = new System.Drawing.Size(208, 74);
            this.btnSettleViewAllLoadsAllExpenses.TabIndex = 440;
            this.btnSettleViewAllLoadsAllExpenses.Text = "Click To View \r\nAll Loads \r\nAll Expenses";
            this.btnSettleViewAllLoadsAllExpenses.UseVisualStyleBackColor = false;
            this.btnSettleViewAllLoadsAllExpenses.Click += new System.EventHandler(this.btnSettleViewAllLoadsAllExpenses_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox20.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox20.Controls.Add(this.cmbSettleDriverEmailFrom);
            this.groupBox20.Controls.Add(this.label45);
            this.groupBox20.Controls.Add(this.btnSettlePreviewNoEmail);
            this.groupBox20.Controls.Add(this.btnSettleTransferExpensesToOwner);
            this.groupBox20.Controls.Add(this.btnSettlePreview);
            this.groupBox20.Controls.Add(this.btnSettleFinalize);
            this.groupBox20.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBox20.ForeColor = System.Drawing.Color.White;
            this.groupBox20.Location = new System.Drawing.Point(6, 732);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(463, 115);
            this.groupBox20.TabIndex = 437;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Settlement Activities";
            // 
            // cmbSettleDriverEmailFrom
            // 
            this.cmbSettleDriverEmailFrom.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbSettleDriverEmailFrom.FormattingEnabled = true;
            this.cmbSettleDriverEmailFrom.Location = new System.Drawing.Point(114, 25);
            this.cmbSettleDriverEmailFrom.Name = "cmbSettleDriverEmailFrom";
            this.cmbSettleDriverEmailFrom.Size = new System.Drawing.Size(343, 25);
            this.cmbSettleDriverEmailFrom.TabIndex = 444;
            // 
            // label45
            // 
            this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label45.Location = new System.Drawing.Point(7, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(71, 15);
            this.label45.TabIndex = 443;
            this.label45.Text = "Email From:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSettlePreviewNoEmail
            // 
            this.btnSettlePreviewNoEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettlePreviewNoEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettlePreviewNoEmail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettlePreviewNoEmail.ForeColor = System.Drawing.Color.White;
            this.btnSettlePreviewNoEmail.Location = new System.Drawing.Point(9, 51);
            this.btnSettlePreviewNoEmail.Name = "btnSettlePreviewNoEmail";
            this.btnSettlePreviewNoEmail.Size = new System.Drawing.Size(105, 58);
            this.btnSettlePreviewNoEmail.TabIndex = 407;
            this.btnSettlePreviewNoEmail.Text = "View Draft\r\nSettlement";
            this.btnSettlePreviewNoEmail.UseVisualStyleBackColor = false;
            this.btnSettlePreviewNoEmail.Click += new System.EventHandler(this.btnSettlePreviewNoEmail_Click);
            // 
            // btnSettleTransferExpensesToOwner
            // 
            this.btnSettleTransferExpensesToOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleTransferExpensesToOwner.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleTransferExpensesToOwner.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettleTransferExpensesToOwner.ForeColor = System.Drawing.Color.White;
            this.btnSettleTransferExpensesToOwner.Location = new System.Drawing.Point(328, 50);
            this.btnSettleTransferExpensesToOwner.Name = "btnSettleTransferExpensesToOwner";
            this.btnSettleTransferExpensesToOwner.Size = new System.Drawing.Size(132, 58);
            this.btnSettleTransferExpensesToOwner.TabIndex = 440;
            this.btnSettleTransferExpensesToOwner.Text = "Transfer Selected Expenses\r\nTo Owner";
            this.toolTipSettlements.SetToolTip(this.btnSettleTransferExpensesToOwner, "Transfer Expenses to Owner Only\r\n\r\nSelect expenses above to transfer to the Owner. \r\nThe selected expenses will not be shared with the Driver\r\n\r\nClick here to complete the expense transfer");
            this.btnSettleTransferExpensesToOwner.UseVisualStyleBackColor = false;
            this.btnSettleTransferExpensesToOwner.Click += new System.EventHandler(this.btnSettleTransferExpensesToOwner_Click);
            // 
            // btnSettlePreview
            // 
            this.btnSettlePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettlePreview.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettlePreview.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettlePreview.ForeColor = System.Drawing.Color.White;
            this.btnSettlePreview.Location = new System.Drawing.Point(114, 51);
            this.btnSettlePreview.Name = "btnSettlePreview";
            this.btnSettlePreview.Size = new System.Drawing.Size(105, 58);
            this.btnSettlePreview.TabIndex = 384;
            this.btnSettlePreview.Text = "Email Draft\r\nSettlement";
            this.btnSettlePreview.UseVisualStyleBackColor = false;
            this.btnSettlePreview.Click += new System.EventHandler(this.btnSettlePreview_Click);
            // 
            // btnSettleFinalize
            // 
            this.btnSettleFinalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleFinalize.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleFinalize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleFinalize.ForeColor = System.Drawing.Color.White;
            this.btnSettleFinalize.Location = new System.Drawing.Point(218, 51);
            this.btnSettleFinalize.Name = "btnSettleFinalize";
            this.btnSettleFinalize.Size = new System.Drawing.Size(110, 58);
            this.btnSettleFinalize.TabIndex = 383;
            this.btnSettleFinalize.Text = "Finalize\r\nSettlement";
            this.btnSettleFinalize.UseVisualStyleBackColor = false;
            this.btnSettleFinalize.Click += new System.EventHandler(this.btnSettleFinalize_Click);
            // 
            // dgvSettlementSummary
            // 
            this.dgvSettlementSummary.AllowUserToAddRows = false;
            this.dgvSettlementSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSettlementSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSettlementSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettlementSummary.ColumnHeadersVisible = false;
            this.dgvSettlementSummary.Location = new System.Drawing.Point(1003, 71);
            this.dgvSettlementSummary.Name = "dgvSettlementSummary";
            this.dgvSettlementSummary.RowHeadersVisible = false;
            this.dgvSettlementSummary.Size = new System.Drawing.Size(434, 343);
            this.dgvSettlementSummary.TabIndex = 436;

            // 
            // dtpSettlementEndDate1
            // 
            this.dtpSettlementEndDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpSettlementEndDate1.CalendarFont = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSettlementEndDate1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSettlementEndDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSettlementEndDate1.Location = new System.Drawing.Point(1300, 39);
            this.dtpSettlementEndDate1.Name = "dtpSettlementEndDate1";
            this.dtpSettlementEndDate1.Size = new System.Drawing.Size(137, 29);
            this.dtpSettlementEndDate1.TabIndex = 435;
            this.dtpSettlementEndDate1.Leave += new System.EventHandler(this.dtpSettlementEndDate1_Leave);
            // 
            // dtpSettlementStartDate1
            // 
            this.dtpSettlementStartDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpSettlementStartDate1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSettlementStartDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSettlementStartDate1.Location = new System.Drawing.Point(1300, 9);
            this.dtpSettlementStartDate1.Name = "dtpSettlementStartDate1";
            this.dtpSettlementStartDate1.Size = new System.Drawing.Size(137, 29);
            this.dtpSettlementStartDate1.TabIndex = 434;
            this.dtpSettlementStartDate1.Leave += new System.EventHandler(this.dtpSettlementStartDate1_Leave);
            // 
            // label312
            // 
            this.label312.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label312.AutoSize = true;
            this.label312.BackColor = System.Drawing.Color.Yellow;
            this.label312.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label312.Location = new System.Drawing.Point(1093, 43);
            this.label312.Name = "label312";
            this.label312.Size = new System.Drawing.Size(204, 25);
            this.label312.TabIndex = 433;
            this.label312.Text = "Settlement End Date:  ";
            // 
            // label311
            // 
            this.label311.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label311.AutoSize = true;
            this.label311.BackColor = System.Drawing.Color.Yellow;
            this.label311.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label311.Location = new System.Drawing.Point(1093, 13);
            this.label311.Name = "label311";
            this.label311.Size = new System.Drawing.Size(203, 25);
            this.label311.TabIndex = 432;
            this.label311.Text = "Settlement Start Date:";
            // 
            // groupBoxDriverSettleStatements
            // 
            this.groupBoxDriverSettleStatements.Controls.Add(this.listViewDriverSettleStatements);
            this.groupBoxDriverSettleStatements.Controls.Add(this.button1);
            this.groupBoxDriverSettleStatements.Controls.Add(this.btnSettlementViewPrior);
            this.groupBoxDriverSettleStatements.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDriverSettleStatements.Location = new System.Drawing.Point(922, 420);
            this.groupBoxDriverSettleStatements.Name = "groupBoxDriverSettleStatements";
            this.groupBoxDriverSettleStatements.Size = new System.Drawing.Size(375, 289);
            this.groupBoxDriverSettleStatements.TabIndex = 431;
            this.groupBoxDriverSettleStatements.TabStop = false;
            this.groupBoxDriverSettleStatements.Text = "Select Settlement Expenses";
            // 
            // listViewDriverSettleStatements
            // 
            this.listViewDriverSettleStatements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDriverSettleStatements.CheckBoxes = true;
            this.listViewDriverSettleStatements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listViewDriverSettleStatements.HideSelection = false;
            this.listViewDriverSettleStatements.Location = new System.Drawing.Point(4, 45);
            this.listViewDriverSettleStatements.Name = "listViewDriverSettleStatements";
            this.listViewDriverSettleStatements.Size = new System.Drawing.Size(366, 239);
            this.listViewDriverSettleStatements.TabIndex = 428;
            this.listViewDriverSettleStatements.UseCompatibleStateImageBehavior = false;
            this.listViewDriverSettleStatements.View = System.Windows.Forms.View.Details;
            this.listViewDriverSettleStatements.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDriverSettleStatements_ItemChecked);
            this.listViewDriverSettleStatements.Click += new System.EventHandler(this.listViewDriverSettleStatements_Click);

            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Amount";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Expense";
            this.columnHeader6.Width = 180;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "EntryID";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(231, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 28);
            this.button1.TabIndex = 426;
            this.button1.Text = "Clear All Expenses";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // btnSettlementViewPrior
            // 
            this.btnSettlementViewPrior.Location = new System.Drawing.Point(3, 17);
            this.btnSettlementViewPrior.Name = "btnSettlementViewPrior";
            this.btnSettlementViewPrior.Size = new System.Drawing.Size(140, 28);
            this.btnSettlementViewPrior.TabIndex = 427;
            this.btnSettlementViewPrior.Text = "View Statement";
            this.btnSettlementViewPrior.UseVisualStyleBackColor = true;
            this.btnSettlementViewPrior.Visible = false;
            this.btnSettlementViewPrior.Click += new System.EventHandler(this.btnSettlementViewPrior_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.label8.Location = new System.Drawing.Point(12, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 21);
            this.label8.TabIndex = 429;
            this.label8.Text = "Driver Name:";
            // 
            // cmbSettleDriver
            // 
            this.cmbSettleDriver.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbSettleDriver.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbSettleDriver.FormattingEnabled = true;
            this.cmbSettleDriver.Location = new System.Drawing.Point(152, 6);
            this.cmbSettleDriver.Name = "cmbSettleDriver";
            this.cmbSettleDriver.Size = new System.Drawing.Size(398, 29);
            this.cmbSettleDriver.TabIndex = 428;
            this.cmbSettleDriver.Visible = false;
            this.cmbSettleDriver.SelectedIndexChanged += new System.EventHandler(this.cmbSettleDriver_SelectedIndexChanged);
            // 
            // groupBoxDriverSettleExpenses
            // 
            this.groupBoxDriverSettleExpenses.Controls.Add(this.lblDriverSettleRefunds);
            this.groupBoxDriverSettleExpenses.Controls.Add(this.lblDriverSettleDeductions);
            this.groupBoxDriverSettleExpenses.Controls.Add(this.listViewDriverSettleExpenses);
            this.groupBoxDriverSettleExpenses.Controls.Add(this.btnDriverSettleExpensesClearAll);
            this.groupBoxDriverSettleExpenses.Controls.Add(this.btnDriverSettleExpensesSelectAll);
            this.groupBoxDriverSettleExpenses.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDriverSettleExpenses.Location = new System.Drawing.Point(6, 431);
            this.groupBoxDriverSettleExpenses.Name = "groupBoxDriverSettleExpenses";
            this.groupBoxDriverSettleExpenses.Size = new System.Drawing.Size(850, 201);
            this.groupBoxDriverSettleExpenses.TabIndex = 427;
            this.groupBoxDriverSettleExpenses.TabStop = false;
            this.groupBoxDriverSettleExpenses.Text = "Select Settlement Expenses";
            // 
            // lblDriverSettleRefunds
            // 
            this.lblDriverSettleRefunds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDriverSettleRefunds.AutoSize = true;
            this.lblDriverSettleRefunds.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblDriverSettleRefunds.Location = new System.Drawing.Point(658, 21);
            this.lblDriverSettleRefunds.Name = "lblDriverSettleRefunds";
            this.lblDriverSettleRefunds.Size = new System.Drawing.Size(150, 19);
            this.lblDriverSettleRefunds.TabIndex = 433;
            this.lblDriverSettleRefunds.Text = "Refunds: $ 10,000.00";
            // 
            // lblDriverSettleDeductions
            // 
            this.lblDriverSettleDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDriverSettleDeductions.AutoSize = true;
            this.lblDriverSettleDeductions.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblDriverSettleDeductions.Location = new System.Drawing.Point(425, 21);
            this.lblDriverSettleDeductions.Name = "lblDriverSettleDeductions";
            this.lblDriverSettleDeductions.Size = new System.Drawing.Size(171, 19);
            this.lblDriverSettleDeductions.TabIndex = 432;
            this.lblDriverSettleDeductions.Text = "Deductions: $ 10,000.00";
            // 
            // listViewDriverSettleExpenses
            // 
            this.listViewDriverSettleExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDriverSettleExpenses.CheckBoxes = true;
            this.listViewDriverSettleExpenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.ExpenseOrDeduction,
            this.EntryID});
            this.listViewDriverSettleExpenses.HideSelection = false;
            this.listViewDriverSettleExpenses.Location = new System.Drawing.Point(3, 45);
            this.listViewDriverSettleExpenses.Name = "listViewDriverSettleExpenses";
            this.listViewDriverSettleExpenses.Size = new System.Drawing.Size(841, 151);
            this.listViewDriverSettleExpenses.TabIndex = 428;
            this.listViewDriverSettleExpenses.UseCompatibleStateImageBehavior = false;
            this.listViewDriverSettleExpenses.View = System.Windows.Forms.View.Details;
            this.listViewDriverSettleExpenses.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDriverSettleExpenses_ItemChecked);
            this.listViewDriverSettleExpenses.Click += new System.EventHandler(this.listViewDriverSettleExpenses_Click);
            this.listViewDriverSettleExpenses.DoubleClick += new System.EventHandler(this.listViewDriverSettleExpenses_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Amount";
            this.columnHeader1.Width = 70;
            // 
            // ExpenseOrDeduction
            // 
            this.ExpenseOrDeduction.Text = "Expense";
            this.ExpenseOrDeduction.Width = 180;
            // 
            // EntryID
            // 
            this.EntryID.Text = "EntryID";
            // 
            // btnDriverSettleExpensesClearAll
            // 
            this.btnDriverSettleExpensesClearAll.Location = new System.Drawing.Point(191, 17);
            this.btnDriverSettleExpensesClearAll.Name = "btnDriverSettleExpensesClearAll";
            this.btnDriverSettleExpensesClearAll.Size = new System.Drawing.Size(182, 28);
            this.btnDriverSettleExpensesClearAll.TabIndex = 426;
            this.btnDriverSettleExpensesClearAll.Text = "Clear All Expenses";
            this.btnDriverSettleExpensesClearAll.UseVisualStyleBackColor = true;
            this.btnDriverSettleExpensesClearAll.Click += new System.EventHandler(this.btnDriverSettleExpensesClearAll_Click);
            // 
            // btnDriverSettleExpensesSelectAll
            // 
            this.btnDriverSettleExpensesSelectAll.Location = new System.Drawing.Point(3, 17);
            this.btnDriverSettleExpensesSelectAll.Name = "btnDriverSettleExpensesSelectAll";
            this.btnDriverSettleExpensesSelectAll.Size = new System.Drawing.Size(182, 28);
            this.btnDriverSettleExpensesSelectAll.TabIndex = 427;
            this.btnDriverSettleExpensesSelectAll.Text = "Select All Expenses";
            this.btnDriverSettleExpensesSelectAll.UseVisualStyleBackColor = true;
            this.btnDriverSettleExpensesSelectAll.Click += new System.EventHandler(this.btnDriverSettleExpensesSelectAll_Click);
            // 
            // groupBoxDriverSettleLoads
            // 
            this.groupBoxDriverSettleLoads.Controls.Add(this.lblDriverSettleGrossLoads);
            this.groupBoxDriverSettleLoads.Controls.Add(this.lblDriverSettleNetToDriver);
            this.groupBoxDriverSettleLoads.Controls.Add(this.listViewDriverSettleLoads);
            this.groupBoxDriverSettleLoads.Controls.Add(this.btnDriverSettleLoadsEditLoads);
            this.groupBoxDriverSettleLoads.Controls.Add(this.btnDriverSettleLoadsClearAll);
            this.groupBoxDriverSettleLoads.Controls.Add(this.btnDriverSettleLoadsSelectAll);
            this.groupBoxDriverSettleLoads.Font = new System.Drawing.Font("Segoe UI Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDriverSettleLoads.Location = new System.Drawing.Point(6, 57);
            this.groupBoxDriverSettleLoads.Name = "groupBoxDriverSettleLoads";
            this.groupBoxDriverSettleLoads.Size = new System.Drawing.Size(971, 357);
            this.groupBoxDriverSettleLoads.TabIndex = 426;
            this.groupBoxDriverSettleLoads.TabStop = false;
            this.groupBoxDriverSettleLoads.Text = "Select Settlement Loads";
            // 
            // lblDriverSettleGrossLoads
            // 
            this.lblDriverSettleGrossLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDriverSettleGrossLoads.AutoSize = true;
            this.lblDriverSettleGrossLoads.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblDriverSettleGrossLoads.Location = new System.Drawing.Point(569, 22);
            this.lblDriverSettleGrossLoads.Name = "lblDriverSettleGrossLoads";
            this.lblDriverSettleGrossLoads.Size = new System.Drawing.Size(176, 19);
            this.lblDriverSettleGrossLoads.TabIndex = 432;
            this.lblDriverSettleGrossLoads.Text = "Gross Loads: $ 10,000.00";
            // 
            // lblDriverSettleNetToDriver
            // 
            this.lblDriverSettleNetToDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDriverSettleNetToDriver.AutoSize = true;
            this.lblDriverSettleNetToDriver.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.lblDriverSettleNetToDriver.Location = new System.Drawing.Point(773, 22);
            this.lblDriverSettleNetToDriver.Name = "lblDriverSettleNetToDriver";
            this.lblDriverSettleNetToDriver.Size = new System.Drawing.Size(186, 19);
            this.lblDriverSettleNetToDriver.TabIndex = 431;
            this.lblDriverSettleNetToDriver.Text = "Net To Driver: $ 10,000.00";
            // 
            // listViewDriverSettleLoads
            // 
            this.listViewDriverSettleLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDriverSettleLoads.CheckBoxes = true;
            this.listViewDriverSettleLoads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewDriverSettleLoads.HideSelection = false;
            this.listViewDriverSettleLoads.Location = new System.Drawing.Point(5, 47);
            this.listViewDriverSettleLoads.Name = "listViewDriverSettleLoads";
            this.listViewDriverSettleLoads.Size = new System.Drawing.Size(960, 307);
            this.listViewDriverSettleLoads.TabIndex = 429;
            this.listViewDriverSettleLoads.UseCompatibleStateImageBehavior = false;
            this.listViewDriverSettleLoads.View = System.Windows.Forms.View.Details;
            this.listViewDriverSettleLoads.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDriverSettleLoads_ItemChecked);
            this.listViewDriverSettleLoads.Click += new System.EventHandler(this.listViewDriverSettleLoads_Click);

            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Amount";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Expense";
            this.columnHeader3.Width = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "EntryID";
            // 
            // btnDriverSettleLoadsEditLoads
            // 
            this.btnDriverSettleLoadsEditLoads.Location = new System.Drawing.Point(382, 20);
            this.btnDriverSettleLoadsEditLoads.Name = "btnDriverSettleLoadsEditLoads";
            this.btnDriverSettleLoadsEditLoads.Size = new System.Drawing.Size(182, 28);
            this.btnDriverSettleLoadsEditLoads.TabIndex = 426;
            this.btnDriverSettleLoadsEditLoads.Text = "Edit Loads";
            this.btnDriverSettleLoadsEditLoads.UseVisualStyleBackColor = true;
            this.btnDriverSettleLoadsEditLoads.Click += new System.EventHandler(this.btnDriverSettleLoadsEditLoads_Click);
            // 
            // btnDriverSettleLoadsClearAll
            // 
            this.btnDriverSettleLoadsClearAll.Location = new System.Drawing.Point(192, 20);
            this.btnDriverSettleLoadsClearAll.Name = "btnDriverSettleLoadsClearAll";
            this.btnDriverSettleLoadsClearAll.Size = new System.Drawing.Size(182, 28);
            this.btnDriverSettleLoadsClearAll.TabIndex = 426;
            this.btnDriverSettleLoadsClearAll.Text = "Clear All Loads";
            this.btnDriverSettleLoadsClearAll.UseVisualStyleBackColor = true;
            this.btnDriverSettleLoadsClearAll.Click += new System.EventHandler(this.btnDriverSettleLoadsClearAll_Click);
            // 
            // btnDriverSettleLoadsSelectAll
            // 
            this.btnDriverSettleLoadsSelectAll.Location = new System.Drawing.Point(4, 20);
            this.btnDriverSettleLoadsSelectAll.Name = "btnDriverSettleLoadsSelectAll";
            this.btnDriverSettleLoadsSelectAll.Size = new System.Drawing.Size(182, 28);
            this.btnDriverSettleLoadsSelectAll.TabIndex = 427;
            this.btnDriverSettleLoadsSelectAll.Text = "Select All Loads";
            this.btnDriverSettleLoadsSelectAll.UseVisualStyleBackColor = true;
            this.btnDriverSettleLoadsSelectAll.Click += new System.EventHandler(this.btnDriverSettleLoadsSelectAll_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label9.Location = new System.Drawing.Point(614, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 19);
            this.label9.TabIndex = 430;
            this.label9.Text = "Driver Name:";
            // 
            // panelSettlementNotice
            // 
            this.panelSettlementNotice.Controls.Add(this.txtSettlementNotice);
            this.panelSettlementNotice.Location = new System.Drawing.Point(7, 207);
            this.panelSettlementNotice.Name = "panelSettlementNotice";
            this.panelSettlementNotice.Size = new System.Drawing.Size(559, 218);
            this.panelSettlementNotice.TabIndex = 433;
            // 
            // txtSettlementNotice
            // 
            this.txtSettlementNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSettlementNotice.Font = new System.Drawing.Font("Segoe UI Black", 16F);
            this.txtSettlementNotice.Location = new System.Drawing.Point(118, 25);
            this.txtSettlementNotice.Name = "txtSettlementNotice";
            this.txtSettlementNotice.Size = new System.Drawing.Size(298, 36);
            this.txtSettlementNotice.TabIndex = 0;
            this.txtSettlementNotice.Text = "Setting up Settlement Information, please wait...";
            this.txtSettlementNotice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // timerSettlement
            // 
            this.timerSettlement.Tick += new System.EventHandler(this.timerSettlement_Tick);
            // 
            // checkBoxOverride
            // 
            this.checkBoxOverride.AutoSize = true;
            this.checkBoxOverride.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.checkBoxOverride.Location = new System.Drawing.Point(226, 176);
            this.checkBoxOverride.Name = "checkBoxOverride";
            this.checkBoxOverride.Size = new System.Drawing.Size(88, 23);
            this.checkBoxOverride.TabIndex = 463;
            this.checkBoxOverride.Text = "Override";
            this.checkBoxOverride.UseVisualStyleBackColor = true;
            this.checkBoxOverride.CheckedChanged += new System.EventHandler(this.checkBoxOverride_CheckedChanged);
            // 
            // frmSettlements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;

            this.ClientSize = new System.Drawing.Size(1475, 906);
            this.Controls.Add(this.panelSettlementNotice);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettlements";
            this.Text = "frmSettlements";
            this.Load += new System.EventHandler(this.frmSettlements_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageDriverSettlement2.ResumeLayout(false);
            this.tabPageDriverSettlement2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelLoadsNotFactored.ResumeLayout(false);
            this.panelLoadsNotFactored.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadsNotYetFactored)).EndInit();
            this.groupBoxDriverSettleDates.ResumeLayout(false);
            this.groupBoxDriverSettleDates.PerformLayout();
            this.groupBoxEditDriverPercentage.ResumeLayout(false);
            this.groupBoxEditDriverPercentage.PerformLayout();
            this.groupBoxDriverSettleMenu.ResumeLayout(false);
            this.groupBoxDriverSettleMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecurringExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverStatements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverLoads2)).EndInit();
            this.tabPageDispatcherSettlement.ResumeLayout(false);
            this.tabPageDispatcherSettlement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearchDispatcher)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDispatcherSettleStatements.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxDispatcherSettleExpenses.ResumeLayout(false);
            this.groupBoxDispatcherSettleExpenses.PerformLayout();
            this.groupBoxDispatcherSettleLoads.ResumeLayout(false);
            this.groupBoxDispatcherSettleLoads.PerformLayout();
            this.tabPageOwnerSettlement.ResumeLayout(false);
            this.tabPageOwnerSettlement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearchOwner)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxOwnerSettleStatements.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxOwnerSettleExpenses.ResumeLayout(false);
            this.groupBoxOwnerSettleExpenses.PerformLayout();
            this.groupBoxOwnerSettleLoads.ResumeLayout(false);
            this.groupBoxOwnerSettleLoads.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Owners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Trucks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll_Loads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverIFTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverExps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherExps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatcherDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispatchers)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerDriverSettlements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerExps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPageDriverSettlement.ResumeLayout(false);
            this.tabPageDriverSettlement.PerformLayout();
            this.panelLogAnalysis.ResumeLayout(false);
            this.panelLogAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraDriverInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisconnects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafetyDrivingPeriodsSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNameSearch)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDriverAssignedCards)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlementSummary)).EndInit();
            this.groupBoxDriverSettleStatements.ResumeLayout(false);
            this.groupBoxDriverSettleExpenses.ResumeLayout(false);
            this.groupBoxDriverSettleExpenses.PerformLayout();
            this.groupBoxDriverSettleLoads.ResumeLayout(false);
            this.groupBoxDriverSettleLoads.PerformLayout();
            this.panelSettlementNotice.ResumeLayout(false);
            this.panelSettlementNotice.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
