using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using AuthorizeNet.Api.Contracts.V1;
using MaterialSkin;
using MaterialSkin.Controls;
using PdfPrintingNet;
using MySql.Data.MySqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;

namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {

        

        

        

        #region Initialize and Main Functions
        /// <summary>
        /// Run this last: it uses controls it never creates, then ends their initialization and
        /// resumes layout for the whole form.
        /// </summary>
        void InitializeComponentPart4()
        {
            this.materialButtonBOLs.Name = "materialButtonBOLs";
            this.materialButtonBOLs.Primary = true;
            this.materialButtonBOLs.Size = new System.Drawing.Size(351, 22);
            this.materialButtonBOLs.TabIndex = 113;
            this.materialButtonBOLs.Text = "materialRaisedButton4";
            this.materialButtonBOLs.UseVisualStyleBackColor = true;
            this.materialButtonBOLs.Click += new System.EventHandler(materialButtonBOLs_Click);
            // 
            // materialLabel15
            // 
            this.materialLabel15.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel15.AutoSize = true;
            this.materialLabel15.Depth = 0;
            this.materialLabel15.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel15.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel15.Location = new System.Drawing.Point(3, 716);
            this.materialLabel15.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel15.Name = "materialLabel15";
            this.materialLabel15.Size = new System.Drawing.Size(116, 19);
            this.materialLabel15.TabIndex = 114;
            this.materialLabel15.Text = "materialLabel15";
            // 
            // materialLabel26
            // 
            this.materialLabel26.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel26.AutoSize = true;
            this.materialLabel26.Depth = 0;
            this.materialLabel26.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel26.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel26.Location = new System.Drawing.Point(604, 715);
            this.materialLabel26.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel26.Name = "materialLabel26";
            this.materialLabel26.Size = new System.Drawing.Size(116, 19);
            this.materialLabel26.TabIndex = 115;
            this.materialLabel26.Text = "materialLabel26";
            // 
            // materialLabel27
            // 
            this.materialLabel27.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel27.AutoSize = true;
            this.materialLabel27.Depth = 0;
            this.materialLabel27.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel27.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel27.Location = new System.Drawing.Point(604, 737);
            this.materialLabel27.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel27.Name = "materialLabel27";
            this.materialLabel27.Size = new System.Drawing.Size(116, 19);
            this.materialLabel27.TabIndex = 117;
            this.materialLabel27.Text = "materialLabel27";
            // 
            // materialLabel28
            // 
            this.materialLabel28.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel28.AutoSize = true;
            this.materialLabel28.Depth = 0;
            this.materialLabel28.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel28.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel28.Location = new System.Drawing.Point(312, 717);
            this.materialLabel28.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel28.Name = "materialLabel28";
            this.materialLabel28.Size = new System.Drawing.Size(116, 19);
            this.materialLabel28.TabIndex = 116;
            this.materialLabel28.Text = "materialLabel28";
            // 
            // materialLabel29
            // 
            this.materialLabel29.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel29.AutoSize = true;
            this.materialLabel29.Depth = 0;
            this.materialLabel29.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel29.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel29.Location = new System.Drawing.Point(604, 781);
            this.materialLabel29.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel29.Name = "materialLabel29";
            this.materialLabel29.Size = new System.Drawing.Size(116, 19);
            this.materialLabel29.TabIndex = 121;
            this.materialLabel29.Text = "materialLabel29";
            // 
            // materialLabel30
            // 
            this.materialLabel30.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel30.AutoSize = true;
            this.materialLabel30.Depth = 0;
            this.materialLabel30.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel30.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel30.Location = new System.Drawing.Point(312, 739);
            this.materialLabel30.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel30.Name = "materialLabel30";
            this.materialLabel30.Size = new System.Drawing.Size(116, 19);
            this.materialLabel30.TabIndex = 120;
            this.materialLabel30.Text = "materialLabel30";
            // 
            // materialLabel31
            // 
            this.materialLabel31.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel31.AutoSize = true;
            this.materialLabel31.Depth = 0;
            this.materialLabel31.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel31.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel31.Location = new System.Drawing.Point(604, 759);
            this.materialLabel31.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel31.Name = "materialLabel31";
            this.materialLabel31.Size = new System.Drawing.Size(116, 19);
            this.materialLabel31.TabIndex = 119;
            this.materialLabel31.Text = "materialLabel31";
            // 
            // materialLabel32
            // 
            this.materialLabel32.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel32.AutoSize = true;
            this.materialLabel32.Depth = 0;
            this.materialLabel32.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel32.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel32.Location = new System.Drawing.Point(3, 737);
            this.materialLabel32.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel32.Name = "materialLabel32";
            this.materialLabel32.Size = new System.Drawing.Size(116, 19);
            this.materialLabel32.TabIndex = 118;
            this.materialLabel32.Text = "materialLabel32";
            // 
            // materialLabel33
            // 
            this.materialLabel33.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel33.AutoSize = true;
            this.materialLabel33.Depth = 0;
            this.materialLabel33.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel33.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel33.Location = new System.Drawing.Point(312, 782);
            this.materialLabel33.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel33.Name = "materialLabel33";
            this.materialLabel33.Size = new System.Drawing.Size(116, 19);
            this.materialLabel33.TabIndex = 125;
            this.materialLabel33.Text = "materialLabel33";
            // 
            // materialLabel34
            // 
            this.materialLabel34.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel34.AutoSize = true;
            this.materialLabel34.Depth = 0;
            this.materialLabel34.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel34.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel34.Location = new System.Drawing.Point(312, 761);
            this.materialLabel34.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel34.Name = "materialLabel34";
            this.materialLabel34.Size = new System.Drawing.Size(116, 19);
            this.materialLabel34.TabIndex = 124;
            this.materialLabel34.Text = "materialLabel34";
            // 
            // materialLabel35
            // 
            this.materialLabel35.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel35.AutoSize = true;
            this.materialLabel35.Depth = 0;
            this.materialLabel35.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel35.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel35.Location = new System.Drawing.Point(3, 779);
            this.materialLabel35.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel35.Name = "materialLabel35";
            this.materialLabel35.Size = new System.Drawing.Size(116, 19);
            this.materialLabel35.TabIndex = 123;
            this.materialLabel35.Text = "materialLabel35";
            // 
            // materialLabel36
            // 
            this.materialLabel36.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel36.AutoSize = true;
            this.materialLabel36.Depth = 0;
            this.materialLabel36.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel36.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel36.Location = new System.Drawing.Point(3, 758);
            this.materialLabel36.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel36.Name = "materialLabel36";
            this.materialLabel36.Size = new System.Drawing.Size(116, 19);
            this.materialLabel36.TabIndex = 122;
            this.materialLabel36.Text = "materialLabel36";
            //
            // dgvLoadsHolderNewSetup
            //
            DataGridViewCellStyle random1 = new DataGridViewCellStyle();
            DataGridViewCellStyle random11 = new DataGridViewCellStyle();
            random1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random1.BackColor = System.Drawing.SystemColors.Control;
            random1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random1.ForeColor = System.Drawing.SystemColors.WindowText;
            random1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random1.WrapMode = DataGridViewTriState.True;
            this.dgvLoadsHolderNewSetup.ColumnHeadersDefaultCellStyle = random1;
            this.dgvLoadsHolderNewSetup.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            random11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random11.BackColor = System.Drawing.SystemColors.Window;
            random11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random11.ForeColor = System.Drawing.SystemColors.ControlText;
            random11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random11.WrapMode = DataGridViewTriState.False;
            this.dgvLoadsHolderNewSetup.DefaultCellStyle = random11;
            this.dgvLoadsHolderNewSetup.Location = new System.Drawing.Point(708, 127);
            this.dgvLoadsHolderNewSetup.Name = "dgvLoadsHolderNewSetup";
            this.dgvLoadsHolderNewSetup.Size = new System.Drawing.Size(240, 150);
            this.dgvLoadsHolderNewSetup.TabIndex = 126;
            this.dgvLoadsHolderNewSetup.Visible = false;
            // 
            // materialLabel39
            // 
            this.materialLabel39.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.materialLabel39.AutoSize = true;
            this.materialLabel39.Depth = 0;
            this.materialLabel39.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel39.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel39.Location = new System.Drawing.Point(3, 800);
            this.materialLabel39.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel39.Name = "materialLabel39";
            this.materialLabel39.Size = new System.Drawing.Size(116, 19);
            this.materialLabel39.TabIndex = 127;
            this.materialLabel39.Text = "materialLabel39";
            // 
            // dataGridView2
            // 
            DataGridViewCellStyle random2 = new DataGridViewCellStyle();
            DataGridViewCellStyle randomness = new DataGridViewCellStyle();
            random2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random2.BackColor = System.Drawing.SystemColors.Control;
            random2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random2.ForeColor = System.Drawing.SystemColors.WindowText;
            random2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random2.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = random2;
            this.dataGridView2.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            randomness.Alignment = DataGridViewContentAlignment.MiddleLeft;
            randomness.BackColor = System.Drawing.SystemColors.Window;
            randomness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            randomness.ForeColor = System.Drawing.SystemColors.ControlText;
            randomness.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            randomness.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            randomness.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = randomness;
            this.dataGridView2.Location = new System.Drawing.Point(783, 482);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(240, 150);
            this.dataGridView2.TabIndex = 128;
            this.dataGridView2.Visible = false;
            //
            // timerInvoiceAndFactor
            //
            this.timerInvoiceAndFactor.Interval = 50;
            this.timerInvoiceAndFactor.Tick += new System.EventHandler(this.timerInvoiceAndFactor_Tick);
            // 
            // panelInvoicingAndFactoringNotice
            // 
            this.panelInvoicingAndFactoringNotice.BackColor = System.Drawing.Color.Orange;
            this.panelInvoicingAndFactoringNotice.BorderStyle = BorderStyle.Fixed3D;
            this.panelInvoicingAndFactoringNotice.Controls.Add(this.txtInvoicingAndFactoring);
            this.panelInvoicingAndFactoringNotice.Location = new System.Drawing.Point(557, 383);
            this.panelInvoicingAndFactoringNotice.Name = "panelInvoicingAndFactoringNotice";
            this.panelInvoicingAndFactoringNotice.Size = new System.Drawing.Size(308, 50);
            this.panelInvoicingAndFactoringNotice.TabIndex = 468;
            this.panelInvoicingAndFactoringNotice.Visible = false;
            // 
            // txtInvoicingAndFactoring
            // 
            this.txtInvoicingAndFactoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoicingAndFactoring.ForeColor = System.Drawing.Color.Maroon;
            this.txtInvoicingAndFactoring.Location = new System.Drawing.Point(2, 12);
            this.txtInvoicingAndFactoring.Name = "txtInvoicingAndFactoring";
            this.txtInvoicingAndFactoring.Size = new System.Drawing.Size(300, 26);
            this.txtInvoicingAndFactoring.TabIndex = 0;
            this.txtInvoicingAndFactoring.Text = "Factoring...";
            this.txtInvoicingAndFactoring.TextAlign = HorizontalAlignment.Center;
            //
            // timerForLoadUpdate
            //
            this.timerForLoadUpdate.Interval = 50;
            this.timerForLoadUpdate.Tick += new System.EventHandler(this.timerForLoadUpdate_Tick);
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.materialTabControl1.Controls.Add(this.tabPage3);
            this.materialTabControl1.Controls.Add(this.tabPage4);
            this.materialTabControl1.Depth = 0;
            this.materialTabControl1.Location = new System.Drawing.Point(1043, 718);
            this.materialTabControl1.MaximumSize = new System.Drawing.Size(368, 109);
            this.materialTabControl1.MinimumSize = new System.Drawing.Size(368, 80);
            this.materialTabControl1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.Size = new System.Drawing.Size(368, 86);
            this.materialTabControl1.TabIndex = 469;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.materialButtonBOLs);
            this.tabPage3.Controls.Add(this.materialButtonInvoices);
            this.tabPage3.Controls.Add(this.materialButtonFactor);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(360, 60);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(360, 60);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panelShowFilteredLoadsReportFilterSelection
            // 
            this.panelShowFilteredLoadsReportFilterSelection.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.panelShowFilteredLoadsReportFilterSelection.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelShowFilteredLoadsReportFilterSelection.BorderStyle = BorderStyle.Fixed3D;
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.lblReportFilterStats);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.btnShowFilteredLoadsClearFilter);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label49);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.dtpShowFilteredLoadsStartDate);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label50);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label52);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.dtpShowFilteredLoadsEndDate);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.cmbShowFilteredLoadsSearchItem);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label53);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.btnShowFilteredLoadsGetData);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.cmbShowFilteredLoadsCategory);
            this.panelShowFilteredLoadsReportFilterSelection.Controls.Add(this.label54);
            this.panelShowFilteredLoadsReportFilterSelection.Location = new System.Drawing.Point(577, 713);
            this.panelShowFilteredLoadsReportFilterSelection.Name = "panelShowFilteredLoadsReportFilterSelection";
            this.panelShowFilteredLoadsReportFilterSelection.Size = new System.Drawing.Size(468, 102);
            this.panelShowFilteredLoadsReportFilterSelection.TabIndex = 470;
            // 
            // lblReportFilterStats
            // 
            this.lblReportFilterStats.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.lblReportFilterStats.AutoSize = true;
            this.lblReportFilterStats.Font = new Font("Segoe UI Semibold", 11F);
            this.lblReportFilterStats.Location = new System.Drawing.Point(278, 0);
            this.lblReportFilterStats.Name = "lblReportFilterStats";
            this.lblReportFilterStats.Size = new System.Drawing.Size(71, 20);
            this.lblReportFilterStats.TabIndex = 84;
            this.lblReportFilterStats.Text = "$ 0.00 (0)";
            // 
            // btnShowFilteredLoadsClearFilter
            // 
            this.btnShowFilteredLoadsClearFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.btnShowFilteredLoadsClearFilter.BackColor = System.Drawing.Color.Navy;
            this.btnShowFilteredLoadsClearFilter.Font = new Font("Segoe UI Semibold", 11F);
            this.btnShowFilteredLoadsClearFilter.ForeColor = System.Drawing.Color.White;
            this.btnShowFilteredLoadsClearFilter.Location = new System.Drawing.Point(367, 70);
            this.btnShowFilteredLoadsClearFilter.Name = "btnShowFilteredLoadsClearFilter";
            this.btnShowFilteredLoadsClearFilter.Size = new System.Drawing.Size(94, 29);
            this.btnShowFilteredLoadsClearFilter.TabIndex = 83;
            this.btnShowFilteredLoadsClearFilter.Text = "Clear Filter";
            this.btnShowFilteredLoadsClearFilter.UseVisualStyleBackColor = false;
            this.btnShowFilteredLoadsClearFilter.Click += new System.EventHandler(this.btnShowFilteredLoadsClearFilter_Click);
            // 
            // label49
            // 
            this.label49.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Segoe UI Black", 11F);
            this.label49.Location = new System.Drawing.Point(4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(224, 20);
            this.label49.TabIndex = 82;
            this.label49.Text = "Report Filter Selection Below";
            // 
            // dtpShowFilteredLoadsStartDate
            // 
            this.dtpShowFilteredLoadsStartDate.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.dtpShowFilteredLoadsStartDate.Font = new Font("Segoe UI Semibold", 10F);
            this.dtpShowFilteredLoadsStartDate.Format = DateTimePickerFormat.Short;
            this.dtpShowFilteredLoadsStartDate.Location = new System.Drawing.Point(149, 21);
            this.dtpShowFilteredLoadsStartDate.Name = "dtpShowFilteredLoadsStartDate";
            this.dtpShowFilteredLoadsStartDate.Size = new System.Drawing.Size(88, 25);
            this.dtpShowFilteredLoadsStartDate.TabIndex = 72;
            // 
            // label50
            // 
            this.label50.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Segoe UI Semibold", 11F);
            this.label50.Location = new System.Drawing.Point(4, 26);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(146, 20);
            this.label50.TabIndex = 1;
            this.label50.Text = "Date Range  - From:";
            // 
            // label52
            // 
            this.label52.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Segoe UI Semibold", 11F);
            this.label52.Location = new System.Drawing.Point(245, 23);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(29, 20);
            this.label52.TabIndex = 73;
            this.label52.Text = "To:";
            // 
            // dtpShowFilteredLoadsEndDate
            // 
            this.dtpShowFilteredLoadsEndDate.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.dtpShowFilteredLoadsEndDate.Font = new Font("Segoe UI Semibold", 10F);
            this.dtpShowFilteredLoadsEndDate.Format = DateTimePickerFormat.Short;
            this.dtpShowFilteredLoadsEndDate.Location = new System.Drawing.Point(278, 21);
            this.dtpShowFilteredLoadsEndDate.Name = "dtpShowFilteredLoadsEndDate";
            this.dtpShowFilteredLoadsEndDate.Size = new System.Drawing.Size(88, 25);
            this.dtpShowFilteredLoadsEndDate.TabIndex = 74;
            // 
            // cmbShowFilteredLoadsSearchItem
            // 
            this.cmbShowFilteredLoadsSearchItem.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.cmbShowFilteredLoadsSearchItem.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbShowFilteredLoadsSearchItem.FormattingEnabled = true;
            this.cmbShowFilteredLoadsSearchItem.Location = new System.Drawing.Point(99, 72);
            this.cmbShowFilteredLoadsSearchItem.Name = "cmbShowFilteredLoadsSearchItem";
            this.cmbShowFilteredLoadsSearchItem.Size = new System.Drawing.Size(267, 23);
            this.cmbShowFilteredLoadsSearchItem.TabIndex = 80;
            // 
            // label53
            // 
            this.label53.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.label53.AutoSize = true;
            this.label53.Font = new Font("Segoe UI Semibold", 11F);
            this.label53.Location = new System.Drawing.Point(4, 72);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(87, 20);
            this.label53.TabIndex = 81;
            this.label53.Text = "Search For:";
            // 
            // btnShowFilteredLoadsGetData
            // 
            this.btnShowFilteredLoadsGetData.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.btnShowFilteredLoadsGetData.BackColor = System.Drawing.Color.Navy;
            this.btnShowFilteredLoadsGetData.Font = new Font("Segoe UI Semibold", 11F);
            this.btnShowFilteredLoadsGetData.ForeColor = System.Drawing.Color.White;
            this.btnShowFilteredLoadsGetData.Location = new System.Drawing.Point(367, 43);
            this.btnShowFilteredLoadsGetData.Name = "btnShowFilteredLoadsGetData";
            this.btnShowFilteredLoadsGetData.Size = new System.Drawing.Size(94, 29);
            this.btnShowFilteredLoadsGetData.TabIndex = 75;
            this.btnShowFilteredLoadsGetData.Text = "Get Data";
            this.btnShowFilteredLoadsGetData.UseVisualStyleBackColor = false;
            this.btnShowFilteredLoadsGetData.Click += new System.EventHandler(this.btnShowFilteredLoadsGetData_Click);
            // 
            // cmbShowFilteredLoadsCategory
            // 
            this.cmbShowFilteredLoadsCategory.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.cmbShowFilteredLoadsCategory.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbShowFilteredLoadsCategory.FormattingEnabled = true;
            this.cmbShowFilteredLoadsCategory.Items.AddRange(new object[] {
            "By Date Cancelled",
            "By Date Factored",
            "By Date Invoiced",
            "By Date Load Date",
            "By Date Last Stop Date",
            "By Date Submitted",
            "By Location City",
            "By Location Zip",
            "By Load Amount",
            "By Load Number",
            "By Invoice Number",
            "Broker",
            "CANCELLED",
            "Dispatcher",
            "Driver 1",
            "Driver 2",
            "DUPLICATE (Possible)",
            "Factoring Company",
            "Missing BOL",
            "Missing Confirmation",
            "Missing Lumper",
            "Missing Driver",
            "Missing Dispatcher",
            "NEW LOAD",
            "Ready To Invoice",
            "Ready To Factor",
            "Trailer",
            "Truck",
        "Do Not Invoice",
        "Do Not Factor",
        "UNASSIGNED"});
            this.cmbShowFilteredLoadsCategory.Location = new System.Drawing.Point(99, 47);
            this.cmbShowFilteredLoadsCategory.Name = "cmbShowFilteredLoadsCategory";
            this.cmbShowFilteredLoadsCategory.Size = new System.Drawing.Size(267, 23);
            this.cmbShowFilteredLoadsCategory.TabIndex = 78;
            // 
            // label54
            // 
            this.label54.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.label54.AutoSize = true;
            this.label54.Font = new Font("Segoe UI Semibold", 11F);
            this.label54.Location = new System.Drawing.Point(4, 50);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(99, 20);
            this.label54.TabIndex = 79;
            this.label54.Text = "Search From:";
            // 
            // cmbRGB_B
            // 
            this.cmbRGB_B.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.cmbRGB_B.BackColor = System.Drawing.Color.Blue;
            this.cmbRGB_B.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRGB_B.FormattingEnabled = true;
            this.cmbRGB_B.Items.AddRange(new object[] {
            "Broker",
            "Dispatcher",
            "Driver 1",
            "Driver 2",
            "Factoring Company",
            "Missing BOL",
            "Missing Confirmation",
            "Missing Lumper",
            "Missing Driver",
            "Missing Dispatcher",
            "Ready To Invoice",
            "Ready To Factor",
            "Trailer",
            "Truck"});
            this.cmbRGB_B.Location = new System.Drawing.Point(472, 757);
            this.cmbRGB_B.Name = "cmbRGB_B";
            this.cmbRGB_B.Size = new System.Drawing.Size(50, 23);
            this.cmbRGB_B.TabIndex = 86;
            this.cmbRGB_B.Visible = false;
            this.cmbRGB_B.SelectedIndexChanged += new System.EventHandler(this.cmbRGB_B_SelectedIndexChanged);
            // 
            // cmbRGB_G
            // 
            this.cmbRGB_G.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.cmbRGB_G.BackColor = System.Drawing.Color.Green;
            this.cmbRGB_G.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRGB_G.FormattingEnabled = true;
            this.cmbRGB_G.Items.AddRange(new object[] {
            "Broker",
            "Dispatcher",
            "Driver 1",
            "Driver 2",
            "Factoring Company",
            "Missing BOL",
            "Missing Confirmation",
            "Missing Lumper",
            "Missing Driver",
            "Missing Dispatcher",
            "Ready To Invoice",
            "Ready To Factor",
            "Trailer",
            "Truck"});
            this.cmbRGB_G.Location = new System.Drawing.Point(516, 734);
            this.cmbRGB_G.Name = "cmbRGB_G";
            this.cmbRGB_G.Size = new System.Drawing.Size(50, 23);
            this.cmbRGB_G.TabIndex = 85;
            this.cmbRGB_G.Visible = false;
            this.cmbRGB_G.SelectedIndexChanged += new System.EventHandler(this.cmbRGB_G_SelectedIndexChanged);
            // 
            // cmbRGB_R
            // 
            this.cmbRGB_R.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.cmbRGB_R.BackColor = System.Drawing.Color.Red;
            this.cmbRGB_R.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRGB_R.FormattingEnabled = true;
            this.cmbRGB_R.Items.AddRange(new object[] {
            "Broker",
            "Dispatcher",
            "Driver 1",
            "Driver 2",
            "Factoring Company",
            "Missing BOL",
            "Missing Confirmation",
            "Missing Lumper",
            "Missing Driver",
            "Missing Dispatcher",
            "Ready To Invoice",
            "Ready To Factor",
            "Trailer",
            "Truck"});
            this.cmbRGB_R.Location = new System.Drawing.Point(464, 734);
            this.cmbRGB_R.Name = "cmbRGB_R";
            this.cmbRGB_R.Size = new System.Drawing.Size(50, 23);
            this.cmbRGB_R.TabIndex = 84;
            this.cmbRGB_R.Visible = false;
            this.cmbRGB_R.SelectedIndexChanged += new System.EventHandler(this.cmbRGB_R_SelectedIndexChanged);
            //
            // dgvHoursOfService
            //
            DataGridViewCellStyle random4 = new DataGridViewCellStyle();
            DataGridViewCellStyle random44 = new DataGridViewCellStyle();
            random4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random4.BackColor = System.Drawing.SystemColors.Control;
            random4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random4.ForeColor = System.Drawing.SystemColors.WindowText;
            random4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random4.WrapMode = DataGridViewTriState.True;
            this.dgvHoursOfService.ColumnHeadersDefaultCellStyle = random4;
            this.dgvHoursOfService.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            random44.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random44.BackColor = System.Drawing.SystemColors.Window;
            random44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random44.ForeColor = System.Drawing.SystemColors.ControlText;
            random44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random44.WrapMode = DataGridViewTriState.False;
            this.dgvHoursOfService.DefaultCellStyle = random44;
            this.dgvHoursOfService.Location = new System.Drawing.Point(550, 513);
            this.dgvHoursOfService.Name = "dgvHoursOfService";
            this.dgvHoursOfService.Size = new System.Drawing.Size(417, 215);
            this.dgvHoursOfService.TabIndex = 473;
            this.dgvHoursOfService.Visible = false;
            //
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enterNewLoadToolStripMenuItem,
            this.enterNewBOLToolStripMenuItem,
            this.viewLoadDocumentsToolStripMenuItem,
            this.editLoadToolStripMenuItem,
            this.createInvoiceToolStripMenuItem,
            this.factorInvoicesToolStripMenuItem,
            this.directBillInvoicesToolStripMenuItem,
            this.viewMissingBOLsToolStripMenuItem,
            this.brokerSetupToolStripMenuItem,
            this.clearFilterToolStripMenuItem,
            this.refreshDataToolStripMenuItem,
            this.trainingVideosToolStripMenuItem,
            this.payELNEBEXToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.pickDeliveryDaysApartToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.contextMenuStripMain.Name = "contextMenuStripMain";
            this.contextMenuStripMain.Size = new System.Drawing.Size(215, 356);
            // 
            // enterNewLoadToolStripMenuItem
            // 
            this.enterNewLoadToolStripMenuItem.Name = "enterNewLoadToolStripMenuItem";
            this.enterNewLoadToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.enterNewLoadToolStripMenuItem.Text = "Enter New Load";
            this.enterNewLoadToolStripMenuItem.Click += new System.EventHandler(this.enterNewLoadToolStripMenuItem_Click);
            // 
            // enterNewBOLToolStripMenuItem
            // 
            this.enterNewBOLToolStripMenuItem.Name = "enterNewBOLToolStripMenuItem";
            this.enterNewBOLToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.enterNewBOLToolStripMenuItem.Text = "Enter New BOL";
            this.enterNewBOLToolStripMenuItem.Click += new System.EventHandler(this.enterNewBOLToolStripMenuItem_Click);
            // 
            // viewLoadDocumentsToolStripMenuItem
            // 
            this.viewLoadDocumentsToolStripMenuItem.Name = "viewLoadDocumentsToolStripMenuItem";
            this.viewLoadDocumentsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.viewLoadDocumentsToolStripMenuItem.Text = "View Load Documents";
            this.viewLoadDocumentsToolStripMenuItem.Click += new System.EventHandler(this.viewLoadDocumentsToolStripMenuItem_Click);
            // 
            // editLoadToolStripMenuItem
            // 
            this.editLoadToolStripMenuItem.Name = "editLoadToolStripMenuItem";
            this.editLoadToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.editLoadToolStripMenuItem.Text = "Edit Load";
            this.editLoadToolStripMenuItem.Click += new System.EventHandler(this.editLoadToolStripMenuItem_Click);
            // 
            // createInvoiceToolStripMenuItem
            // 
            this.createInvoiceToolStripMenuItem.Name = "createInvoiceToolStripMenuItem";
            this.createInvoiceToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.createInvoiceToolStripMenuItem.Text = "Create Invoice(s)";
            this.createInvoiceToolStripMenuItem.Click += new System.EventHandler(this.createInvoiceToolStripMenuItem_Click);
            // 
            // factorInvoicesToolStripMenuItem
            // 
            this.factorInvoicesToolStripMenuItem.Name = "factorInvoicesToolStripMenuItem";
            this.factorInvoicesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.factorInvoicesToolStripMenuItem.Text = "Factor Invoice(s)";
            this.factorInvoicesToolStripMenuItem.Click += new System.EventHandler(this.factorInvoicesToolStripMenuItem_Click);
            // 
            // directBillInvoicesToolStripMenuItem
            // 
            this.directBillInvoicesToolStripMenuItem.Name = "directBillInvoicesToolStripMenuItem";
            this.directBillInvoicesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.directBillInvoicesToolStripMenuItem.Text = "Direct Bill Invoice(s)";
            this.directBillInvoicesToolStripMenuItem.Click += new System.EventHandler(this.directBillInvoicesToolStripMenuItem_Click);
            // 
            // viewMissingBOLsToolStripMenuItem
            // 
            this.viewMissingBOLsToolStripMenuItem.Name = "viewMissingBOLsToolStripMenuItem";
            this.viewMissingBOLsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.viewMissingBOLsToolStripMenuItem.Text = "View Missing BOLs";
            this.viewMissingBOLsToolStripMenuItem.Click += new System.EventHandler(this.viewMissingBOLsToolStripMenuItem_Click);
            // 
            // brokerSetupToolStripMenuItem
            // 
            this.brokerSetupToolStripMenuItem.Name = "brokerSetupToolStripMenuItem";
            this.brokerSetupToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.brokerSetupToolStripMenuItem.Text = "Broker Setup";
            this.brokerSetupToolStripMenuItem.Click += new System.EventHandler(this.brokerSetupToolStripMenuItem_Click);
            // 
            // clearFilterToolStripMenuItem
            // 
            this.clearFilterToolStripMenuItem.Name = "clearFilterToolStripMenuItem";
            this.clearFilterToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.clearFilterToolStripMenuItem.Text = "Clear Filter";
            this.clearFilterToolStripMenuItem.Click += new System.EventHandler(this.clearFilterToolStripMenuItem_Click);
            // 
            // refreshDataToolStripMenuItem
            // 
            this.refreshDataToolStripMenuItem.Name = "refreshDataToolStripMenuItem";
            this.refreshDataToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.refreshDataToolStripMenuItem.Text = "Refresh Data";
            this.refreshDataToolStripMenuItem.Click += new System.EventHandler(this.refreshDataToolStripMenuItem_Click);
            // 
            // trainingVideosToolStripMenuItem
            // 
            this.trainingVideosToolStripMenuItem.Name = "trainingVideosToolStripMenuItem";
            this.trainingVideosToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.trainingVideosToolStripMenuItem.Text = "Training Videos";
            this.trainingVideosToolStripMenuItem.Click += new System.EventHandler(this.trainingVideosToolStripMenuItem_Click);
            // 
            // payELNEBEXToolStripMenuItem
            // 
            this.payELNEBEXToolStripMenuItem.Name = "payELNEBEXToolStripMenuItem";
            this.payELNEBEXToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.payELNEBEXToolStripMenuItem.Text = "Pay ELNEBEX";
            this.payELNEBEXToolStripMenuItem.Click += new System.EventHandler(this.payELNEBEXToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // pickDeliveryDaysApartToolStripMenuItem
            // 
            this.pickDeliveryDaysApartToolStripMenuItem.Name = "pickDeliveryDaysApartToolStripMenuItem";
            this.pickDeliveryDaysApartToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.pickDeliveryDaysApartToolStripMenuItem.Text = "Pick && Delivery Days Apart";
            this.pickDeliveryDaysApartToolStripMenuItem.Click += new System.EventHandler(this.pickDeliveryDaysApartToolStripMenuItem_Click);
            //
            // checkForUpdatesToolStripMenuItem
            //
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            //
            // dgvSearchResults
            //
            DataGridViewCellStyle random5 = new DataGridViewCellStyle();
            DataGridViewCellStyle random55 = new DataGridViewCellStyle();
            random5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random5.BackColor = System.Drawing.SystemColors.Control;
            random5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random5.ForeColor = System.Drawing.SystemColors.WindowText;
            random5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random5.WrapMode = DataGridViewTriState.True;
            this.dgvSearchResults.ColumnHeadersDefaultCellStyle = random5;
            this.dgvSearchResults.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            random55.Alignment = DataGridViewContentAlignment.MiddleLeft;
            random55.BackColor = System.Drawing.SystemColors.Window;
            random55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            random55.ForeColor = System.Drawing.SystemColors.ControlText;
            random55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            random55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            random55.WrapMode = DataGridViewTriState.False;
            this.dgvSearchResults.DefaultCellStyle = random55;
            this.dgvSearchResults.Location = new System.Drawing.Point(646, 20);
            this.dgvSearchResults.Name = "dgvSearchResults";
            this.dgvSearchResults.Size = new System.Drawing.Size(240, 100);
            this.dgvSearchResults.TabIndex = 474;
            this.dgvSearchResults.Visible = false;
            // 
            // panelColumnOrder
            // 
            this.panelColumnOrder.Controls.Add(this.btnColumnOrder);
            this.panelColumnOrder.Controls.Add(this.dgvColumnOrder);
            this.panelColumnOrder.Controls.Add(this.label4);
            this.panelColumnOrder.Controls.Add(this.lblColumnOrder);
            this.panelColumnOrder.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.panelColumnOrder.Location = new System.Drawing.Point(1028, 102);
            this.panelColumnOrder.Name = "panelColumnOrder";
            this.panelColumnOrder.Size = new System.Drawing.Size(183, 356);
            this.panelColumnOrder.TabIndex = 475;
            // 
            // btnColumnOrder
            // 
            this.btnColumnOrder.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnColumnOrder.Location = new System.Drawing.Point(3, 320);
            this.btnColumnOrder.Name = "btnColumnOrder";
            this.btnColumnOrder.Size = new System.Drawing.Size(177, 27);
            this.btnColumnOrder.TabIndex = 3;
            this.btnColumnOrder.Text = "Set The Column Order";
            this.btnColumnOrder.UseVisualStyleBackColor = true;
            this.btnColumnOrder.Click += new System.EventHandler(this.btnColumnOrder_Click);
            // 
            // dgvColumnOrder
            // 
            this.dgvColumnOrder.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvColumnOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnOrder.Location = new System.Drawing.Point(3, 53);
            this.dgvColumnOrder.Name = "dgvColumnOrder";
            this.dgvColumnOrder.Size = new System.Drawing.Size(177, 261);
            this.dgvColumnOrder.TabIndex = 2;
            this.dgvColumnOrder.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColumnOrder_CellEndEdit);
            this.dgvColumnOrder.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvColumnOrder_DataError);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "1";
            this.label4.Visible = false;
            // 
            // lblColumnOrder
            // 
            this.lblColumnOrder.AutoSize = true;
            this.lblColumnOrder.Location = new System.Drawing.Point(15, 21);
            this.lblColumnOrder.Name = "lblColumnOrder";
            this.lblColumnOrder.Size = new System.Drawing.Size(146, 19);
            this.lblColumnOrder.TabIndex = 0;
            this.lblColumnOrder.Text = "Set The Column Order";
            this.lblColumnOrder.Visible = false;
            //
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(1423, 816);
            this.ContextMenuStrip = this.contextMenuStripMain;
            this.ControlBox = false;
            this.Controls.Add(this.panelColumnOrder);
            this.Controls.Add(this.dgvSearchResults);
            this.Controls.Add(this.dgvHoursOfService);
            this.Controls.Add(this.cmbRGB_B);
            this.Controls.Add(this.cmbRGB_G);
            this.Controls.Add(this.panelShowFilteredLoadsReportFilterSelection);
            this.Controls.Add(this.cmbRGB_R);
            this.Controls.Add(this.materialTabControl1);
            this.Controls.Add(this.panelInvoicingAndFactoringNotice);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.materialLabel39);
            this.Controls.Add(this.dgvLoadsHolderNewSetup);
            this.Controls.Add(this.materialLabel33);
            this.Controls.Add(this.materialLabel34);
            this.Controls.Add(this.materialLabel35);
            this.Controls.Add(this.materialLabel36);
            this.Controls.Add(this.materialLabel29);
            this.Controls.Add(this.materialLabel30);
            this.Controls.Add(this.materialLabel31);
            this.Controls.Add(this.materialLabel32);
            this.Controls.Add(this.materialLabel27);
            this.Controls.Add(this.materialLabel28);
            this.Controls.Add(this.materialLabel26);
            this.Controls.Add(this.materialLabel15);
            this.Controls.Add(this.materialLabel19);
            this.Controls.Add(this.btnForm2Button);
            this.Controls.Add(this.panelLoadDetail);
            this.Controls.Add(this.dgvLoadSelector);
            this.Controls.Add(this.label1);

            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadSelector)).EndInit();
            this.panelLoadDetail.ResumeLayout(false);
            this.panelLoadDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadArriveDepart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.materialTabControlDocs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoadsHolderNewSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panelInvoicingAndFactoringNotice.ResumeLayout(false);
            this.panelInvoicingAndFactoringNotice.PerformLayout();
            this.materialTabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panelShowFilteredLoadsReportFilterSelection.ResumeLayout(false);
            this.panelShowFilteredLoadsReportFilterSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoursOfService)).EndInit();
            this.contextMenuStripMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResults)).EndInit();
            this.panelColumnOrder.ResumeLayout(false);
            this.panelColumnOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
