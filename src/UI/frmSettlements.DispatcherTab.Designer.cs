using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Formatting = Newtonsoft.Json.Formatting;
using System.Security.Policy;
using System.Data.SqlClient;
using Newtonsoft.Json;
using RestSharp;

namespace SyneRex.UI
{
    public partial class frmSettlements : Form
    {
        /// <summary>
        /// Lays out the dispatcher and owner tabs. All control fields must already exist, or this
        /// throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettlements));
            // 
            // dgvNameSearch2
            // 
            this.dgvNameSearch2.Name = "dgvNameSearch2";
            this.dgvNameSearch2.Size = new System.Drawing.Size(398, 150);
            this.dgvNameSearch2.TabIndex = 446;
            this.dgvNameSearch2.Visible = false;
            // 
            // txtSettleDriver2
            // 
            this.txtSettleDriver2.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSettleDriver2.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.txtSettleDriver2.Location = new System.Drawing.Point(129, 10);
            this.txtSettleDriver2.Name = "txtSettleDriver2";
            this.txtSettleDriver2.Size = new System.Drawing.Size(398, 29);
            this.txtSettleDriver2.TabIndex = 1;
            this.toolTipSettlements.SetToolTip(this.txtSettleDriver2, resources.GetString("txtSettleDriver2.ToolTip"));
            this.txtSettleDriver2.TextChanged += new System.EventHandler(this.txtSettleDriver2_TextChanged);
            this.txtSettleDriver2.Leave += new System.EventHandler(this.txtSettleDriver2_Leave);
            // 
            // btnMarkAsSettled
            // 
            this.btnMarkAsSettled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMarkAsSettled.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnMarkAsSettled.Location = new System.Drawing.Point(1279, 672);
            this.btnMarkAsSettled.Name = "btnMarkAsSettled";
            this.btnMarkAsSettled.Size = new System.Drawing.Size(157, 30);
            this.btnMarkAsSettled.TabIndex = 28;
            this.btnMarkAsSettled.Text = "Mark As Settled";
            this.btnMarkAsSettled.UseVisualStyleBackColor = true;
            this.btnMarkAsSettled.Visible = false;
            this.btnMarkAsSettled.Click += new System.EventHandler(this.btnMarkAsSettled_Click);
            // 
            // comboBox27
            // 
            this.comboBox27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Location = new System.Drawing.Point(1279, 651);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(156, 25);
            this.comboBox27.TabIndex = 27;
            this.comboBox27.Visible = false;
            // 
            // textBox13
            // 
            this.textBox13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox13.Location = new System.Drawing.Point(1279, 631);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(156, 25);
            this.textBox13.TabIndex = 26;
            this.textBox13.Visible = false;
            // 
            // label52
            // 
            this.label52.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label52.ForeColor = Color.White;
            this.label52.Location = new System.Drawing.Point(952, 448);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(180, 15);
            this.label52.TabIndex = 24;
            this.label52.Text = "Assign To This Settlement Date";
            this.label52.Visible = false;
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label54.ForeColor = Color.White;
            this.label54.Location = new System.Drawing.Point(952, 428);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(190, 15);
            this.label54.TabIndex = 25;
            this.label54.Text = "Load Number To Mark As Settled";
            this.label54.Visible = false;
            // 
            // btnGetSettlement
            // 
            this.btnGetSettlement.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnGetSettlement.Location = new System.Drawing.Point(530, 9);
            this.btnGetSettlement.Name = "btnGetSettlement";
            this.btnGetSettlement.Size = new System.Drawing.Size(135, 30);
            this.btnGetSettlement.TabIndex = 2;
            this.btnGetSettlement.Text = "Get Settlement";
            this.toolTipSettlements.SetToolTip(this.btnGetSettlement, "Click to get the updated settlement data for the\r\nselected driver");
            this.btnGetSettlement.UseVisualStyleBackColor = true;
            this.btnGetSettlement.Click += new System.EventHandler(this.btnGetSettlement_Click);
            // 
            // comboBox26
            // 
            this.comboBox26.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Location = new System.Drawing.Point(671, 10);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(113, 29);
            this.comboBox26.TabIndex = 22;
            this.comboBox26.Visible = false;
            // 
            // comboBox25
            // 
            this.comboBox25.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Location = new System.Drawing.Point(1319, 65);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(104, 29);
            this.comboBox25.TabIndex = 21;
            this.comboBox25.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label55.ForeColor = Color.Black;
            this.label55.Location = new System.Drawing.Point(14, 14);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(116, 21);
            this.label55.TabIndex = 20;
            this.label55.Text = "Select Driver#";
            this.label55.Visible = false;

            // 
            // dgvDriverCards
            // 
            this.dgvDriverCards.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverCards.Location = new System.Drawing.Point(1092, 702);
            this.dgvDriverCards.Name = "dgvDriverCards";
            this.dgvDriverCards.RowTemplate.Height = 25;
            this.dgvDriverCards.Size = new System.Drawing.Size(345, 132);
            this.dgvDriverCards.TabIndex = 18;
            this.toolTipSettlements.SetToolTip(this.dgvDriverCards, "Driver assigned fuel card(s)");
            // 
            // dgvDriverPreview
            // 
            this.dgvDriverPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverPreview.Location = new System.Drawing.Point(1092, 46);
            this.dgvDriverPreview.Name = "dgvDriverPreview";
            this.dgvDriverPreview.RowTemplate.Height = 25;
            this.dgvDriverPreview.Size = new System.Drawing.Size(345, 654);
            this.dgvDriverPreview.TabIndex = 17;
            this.toolTipSettlements.SetToolTip(this.dgvDriverPreview, "Potential and selected settlement data");
            // 
            // dgvDriverStatements
            // 
            this.dgvDriverStatements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverStatements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverStatements.Location = new System.Drawing.Point(805, 420);
            this.dgvDriverStatements.Name = "dgvDriverStatements";
            this.dgvDriverStatements.RowTemplate.Height = 25;
            this.dgvDriverStatements.Size = new System.Drawing.Size(281, 277);
            this.dgvDriverStatements.TabIndex = 16;
            this.toolTipSettlements.SetToolTip(this.dgvDriverStatements, "Select and click the Settlement Statement date you intend to view");
            this.dgvDriverStatements.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverStatements_CellContentClick);
            // 
            // dgvDriverExpenses
            // 
            this.dgvDriverExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverExpenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverExpenses.Location = new System.Drawing.Point(18, 420);
            this.dgvDriverExpenses.Name = "dgvDriverExpenses";
            this.dgvDriverExpenses.RowTemplate.Height = 25;
            this.dgvDriverExpenses.Size = new System.Drawing.Size(781, 277);
            this.dgvDriverExpenses.TabIndex = 15;
            this.toolTipSettlements.SetToolTip(this.dgvDriverExpenses, "Double Click the expense, to edit or delete it.");
            this.dgvDriverExpenses.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverExpenses_CellClick);
            this.dgvDriverExpenses.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverExpenses_CellContentDoubleClick);
            // 
            // dgvDriverLoads2
            // 
            this.dgvDriverLoads2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDriverLoads2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDriverLoads2.Location = new System.Drawing.Point(18, 46);
            this.dgvDriverLoads2.Name = "dgvDriverLoads2";
            this.dgvDriverLoads2.RowTemplate.Height = 25;
            this.dgvDriverLoads2.Size = new System.Drawing.Size(1068, 372);
            this.dgvDriverLoads2.TabIndex = 14;
            this.toolTipSettlements.SetToolTip(this.dgvDriverLoads2, "Select the Loads you intend to settle");
            this.dgvDriverLoads2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDriverLoads2_CellClick);
            // 
            // tabPageDispatcherSettlement
            // 
            this.tabPageDispatcherSettlement.Controls.Add(this.label50);
            this.tabPageDispatcherSettlement.Controls.Add(this.lblDispatcherNumberSettle);
            this.tabPageDispatcherSettlement.Controls.Add(this.lblDispatcherSettleDelete);
            this.tabPageDispatcherSettlement.Controls.Add(this.btnDispatcherSettleDelete);
            this.tabPageDispatcherSettlement.Controls.Add(this.dgvNameSearchDispatcher);
            this.tabPageDispatcherSettlement.Controls.Add(this.btnGetDispatcher);
            this.tabPageDispatcherSettlement.Controls.Add(this.richTextBoxDispatcherSearchDirectory);
            this.tabPageDispatcherSettlement.Controls.Add(this.txtSettleDispatcher);

            this.tabPageDispatcherSettlement.Controls.Add(this.dtpDispatcherSettleEndDate);
            this.tabPageDispatcherSettlement.Controls.Add(this.dtpDispatcherSettleStartDate);

            this.tabPageDispatcherSettlement.Controls.Add(this.label40);
            this.tabPageDispatcherSettlement.Controls.Add(this.label41);

            this.tabPageDispatcherSettlement.Controls.Add(this.groupBox1);
            this.tabPageDispatcherSettlement.Controls.Add(this.label29);
            this.tabPageDispatcherSettlement.Controls.Add(this.groupBoxDispatcherSettleStatements);
            this.tabPageDispatcherSettlement.Controls.Add(this.groupBox2);
            this.tabPageDispatcherSettlement.Controls.Add(this.label28);
            this.tabPageDispatcherSettlement.Controls.Add(this.label23);
            this.tabPageDispatcherSettlement.Controls.Add(this.cmbSettleDispatcher);
            this.tabPageDispatcherSettlement.Controls.Add(this.groupBoxDispatcherSettleExpenses);
            this.tabPageDispatcherSettlement.Controls.Add(this.groupBoxDispatcherSettleLoads);


            this.tabPageDispatcherSettlement.Location = new System.Drawing.Point(4, 29);
            this.tabPageDispatcherSettlement.Name = "tabPageDispatcherSettlement";
            this.tabPageDispatcherSettlement.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDispatcherSettlement.Size = new System.Drawing.Size(1443, 849);
            this.tabPageDispatcherSettlement.TabIndex = 1;
            this.tabPageDispatcherSettlement.Text = "   Dispatcher Settlement   ";
            this.tabPageDispatcherSettlement.UseVisualStyleBackColor = true;

            //
            // label50
            // 
            this.label50.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(1294, 563);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(91, 19);
            this.label50.TabIndex = 453;
            this.label50.Text = "TruckNumber";
            // 
            // lblDispatcherNumberSettle
            // 
            this.lblDispatcherNumberSettle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatcherNumberSettle.AutoSize = true;
            this.lblDispatcherNumberSettle.Location = new System.Drawing.Point(1294, 582);
            this.lblDispatcherNumberSettle.Name = "lblDispatcherNumberSettle";
            this.lblDispatcherNumberSettle.Size = new System.Drawing.Size(124, 19);
            this.lblDispatcherNumberSettle.TabIndex = 452;
            this.lblDispatcherNumberSettle.Text = "DispatcherNumber";
            // 
            // lblDispatcherSettleDelete
            // 
            this.lblDispatcherSettleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatcherSettleDelete.AutoSize = true;
            this.lblDispatcherSettleDelete.Location = new System.Drawing.Point(1290, 679);
            this.lblDispatcherSettleDelete.Name = "lblDispatcherSettleDelete";
            this.lblDispatcherSettleDelete.Size = new System.Drawing.Size(125, 19);
            this.lblDispatcherSettleDelete.TabIndex = 451;
            this.lblDispatcherSettleDelete.Text = "StatementToDelete";
            // 
            // btnDispatcherSettleDelete
            // 
            this.btnDispatcherSettleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDispatcherSettleDelete.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnDispatcherSettleDelete.Location = new System.Drawing.Point(1290, 604);
            this.btnDispatcherSettleDelete.Name = "btnDispatcherSettleDelete";
            this.btnDispatcherSettleDelete.Size = new System.Drawing.Size(134, 72);
            this.btnDispatcherSettleDelete.TabIndex = 450;
            this.btnDispatcherSettleDelete.Text = "Delete Selected Statement For 11/12/2021";
            this.btnDispatcherSettleDelete.UseVisualStyleBackColor = true;
            this.btnDispatcherSettleDelete.Visible = false;
            this.btnDispatcherSettleDelete.Click += new System.EventHandler(this.btnDispatcherSettleDelete_Click);
            // 
            // dgvNameSearchDispatcher
            // 
            this.dgvNameSearchDispatcher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNameSearchDispatcher.Location = new System.Drawing.Point(1008, 399);
            this.dgvNameSearchDispatcher.Name = "dgvNameSearchDispatcher";
            this.dgvNameSearchDispatcher.Size = new System.Drawing.Size(398, 150);
            this.dgvNameSearchDispatcher.TabIndex = 448;
            this.dgvNameSearchDispatcher.Visible = false;
            // 
            // btnGetDispatcher
            // 
            this.btnGetDispatcher.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.btnGetDispatcher.Location = new System.Drawing.Point(563, 19);
            this.btnGetDispatcher.Name = "btnGetDispatcher";
            this.btnGetDispatcher.Size = new System.Drawing.Size(41, 28);
            this.btnGetDispatcher.TabIndex = 447;
            this.btnGetDispatcher.Text = " ";
            this.btnGetDispatcher.UseVisualStyleBackColor = true;
            this.btnGetDispatcher.Click += new System.EventHandler(this.btnGetDispatcher_Click);
            // 
            // richTextBoxDispatcherSearchDirectory
            // 
            this.richTextBoxDispatcherSearchDirectory.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBoxDispatcherSearchDirectory.Location = new System.Drawing.Point(609, 15);
            this.richTextBoxDispatcherSearchDirectory.Name = "richTextBoxDispatcherSearchDirectory";
            this.richTextBoxDispatcherSearchDirectory.Size = new System.Drawing.Size(370, 83);
            this.richTextBoxDispatcherSearchDirectory.TabIndex = 446;
            this.richTextBoxDispatcherSearchDirectory.Text = "";
            this.richTextBoxDispatcherSearchDirectory.Visible = false;
            // 
            // txtSettleDispatcher
            // 
            this.txtSettleDispatcher.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSettleDispatcher.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.txtSettleDispatcher.Location = new System.Drawing.Point(163, 18);
            this.txtSettleDispatcher.Name = "txtSettleDispatcher";
            this.txtSettleDispatcher.Size = new System.Drawing.Size(398, 29);
            this.txtSettleDispatcher.TabIndex = 445;
            this.txtSettleDispatcher.TextChanged += new System.EventHandler(this.txtSettleDispatcher_TextChanged);
            this.txtSettleDispatcher.Leave += new System.EventHandler(this.txtSettleDispatcher_Leave);
            // 
            // dtpDispatcherSettleEndDate
            // 
            this.dtpDispatcherSettleEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDispatcherSettleEndDate.CalendarFont = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDispatcherSettleEndDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDispatcherSettleEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDispatcherSettleEndDate.Location = new System.Drawing.Point(1299, 37);
            this.dtpDispatcherSettleEndDate.Name = "dtpDispatcherSettleEndDate";
            this.dtpDispatcherSettleEndDate.Size = new System.Drawing.Size(137, 29);
            this.dtpDispatcherSettleEndDate.TabIndex = 444;
            this.dtpDispatcherSettleEndDate.Leave += new System.EventHandler(this.dtpDispatcherSettleEndDate_Leave);
            // 
            // dtpDispatcherSettleStartDate
            // 
            this.dtpDispatcherSettleStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDispatcherSettleStartDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDispatcherSettleStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDispatcherSettleStartDate.Location = new System.Drawing.Point(1299, 7);
            this.dtpDispatcherSettleStartDate.Name = "dtpDispatcherSettleStartDate";
            this.dtpDispatcherSettleStartDate.Size = new System.Drawing.Size(137, 29);
            this.dtpDispatcherSettleStartDate.TabIndex = 443;
            this.dtpDispatcherSettleStartDate.Leave += new System.EventHandler(this.dtpDispatcherSettleStartDate_Leave);
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Yellow;
            this.label40.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(1092, 41);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(204, 25);
            this.label40.TabIndex = 442;
            this.label40.Text = "Settlement End Date:  ";
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Yellow;
            this.label41.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(1092, 11);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(203, 25);
            this.label41.TabIndex = 441;
            this.label41.Text = "Settlement Start Date:";

            //
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox1.Controls.Add(this.btnSettleDispatcherAddEditDeleteExpenses);
            this.groupBox1.Controls.Add(this.button10);
            this.groupBox1.Controls.Add(this.btnSettleNotesDispatcher);
            this.groupBox1.Controls.Add(this.button12);
            this.groupBox1.Controls.Add(this.button13);
            this.groupBox1.Controls.Add(this.txtDispatcherSettlePercentage);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBox1.Location = new System.Drawing.Point(618, 691);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 152);
            this.groupBox1.TabIndex = 440;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Actions";
            // 
            // btnSettleDispatcherAddEditDeleteExpenses
            // 
            this.btnSettleDispatcherAddEditDeleteExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDispatcherAddEditDeleteExpenses.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDispatcherAddEditDeleteExpenses.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.btnSettleDispatcherAddEditDeleteExpenses.ForeColor = System.Drawing.Color.White;
            this.btnSettleDispatcherAddEditDeleteExpenses.Location = new System.Drawing.Point(7, 85);
            this.btnSettleDispatcherAddEditDeleteExpenses.Name = "btnSettleDispatcherAddEditDeleteExpenses";
            this.btnSettleDispatcherAddEditDeleteExpenses.Size = new System.Drawing.Size(69, 61);
            this.btnSettleDispatcherAddEditDeleteExpenses.TabIndex = 422;
            this.btnSettleDispatcherAddEditDeleteExpenses.Text = "Add/Edit/Delete Expenses";
            this.btnSettleDispatcherAddEditDeleteExpenses.UseVisualStyleBackColor = false;
            this.btnSettleDispatcherAddEditDeleteExpenses.Click += new System.EventHandler(this.btnSettleDispatcherAddEditDeleteExpenses_Click);
            // 
            // button10
            // 
            this.button10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button10.BackColor = System.Drawing.Color.DodgerBlue;
            this.button10.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.button10.ForeColor = System.Drawing.Color.White;
            this.button10.Location = new System.Drawing.Point(12, 45);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(49, 49);
            this.button10.TabIndex = 409;
            this.button10.Text = "Settle All";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Visible = false;
            // 
            // btnSettleNotesDispatcher
            // 
            this.btnSettleNotesDispatcher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleNotesDispatcher.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleNotesDispatcher.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.btnSettleNotesDispatcher.ForeColor = System.Drawing.Color.White;
            this.btnSettleNotesDispatcher.Location = new System.Drawing.Point(157, 85);
            this.btnSettleNotesDispatcher.Name = "btnSettleNotesDispatcher";
            this.btnSettleNotesDispatcher.Size = new System.Drawing.Size(69, 61);
            this.btnSettleNotesDispatcher.TabIndex = 408;
            this.btnSettleNotesDispatcher.Text = "Notes";
            this.btnSettleNotesDispatcher.UseVisualStyleBackColor = false;
            this.btnSettleNotesDispatcher.Click += new System.EventHandler(this.btnSettleNotesDispatcher_Click);
            // 
            // button12
            // 
            this.button12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button12.BackColor = System.Drawing.Color.DodgerBlue;
            this.button12.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.button12.ForeColor = System.Drawing.Color.White;
            this.button12.Location = new System.Drawing.Point(177, 49);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(49, 34);
            this.button12.TabIndex = 409;
            this.button12.Text = "Loans";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Visible = false;
            // 
            // button13
            // 
            this.button13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button13.BackColor = System.Drawing.Color.DodgerBlue;
            this.button13.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.button13.ForeColor = System.Drawing.Color.White;
            this.button13.Location = new System.Drawing.Point(82, 85);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(69, 61);
            this.button13.TabIndex = 409;
            this.button13.Text = "Delete Selected Expenses";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Visible = false;
            // 
            // txtDispatcherSettlePercentage
            // 
            this.txtDispatcherSettlePercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDispatcherSettlePercentage.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtDispatcherSettlePercentage.Location = new System.Drawing.Point(157, 21);
            this.txtDispatcherSettlePercentage.Name = "txtDispatcherSettlePercentage";
            this.txtDispatcherSettlePercentage.Size = new System.Drawing.Size(69, 26);
            this.txtDispatcherSettlePercentage.TabIndex = 421;
            this.txtDispatcherSettlePercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDispatcherSettlePercentage.Leave += new System.EventHandler(this.txtDispatcherSettlePercentage_Leave);
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label30.Location = new System.Drawing.Point(7, 27);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 15);
            this.label30.TabIndex = 420;
            this.label30.Text = "Dispatch Percent Pay";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.label29.Location = new System.Drawing.Point(839, 39);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(135, 21);
            this.label29.TabIndex = 436;
            this.label29.Text = "Net Settlement:";
            // 
            // groupBoxDispatcherSettleStatements
            // 
            this.groupBoxDispatcherSettleStatements.Controls.Add(this.listViewDispatcherSettleStatements);
            this.groupBoxDispatcherSettleStatements.Controls.Add(this.button7);
            this.groupBoxDispatcherSettleStatements.Controls.Add(this.button8);
            this.groupBoxDispatcherSettleStatements.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDispatcherSettleStatements.Location = new System.Drawing.Point(1008, 87);
            this.groupBoxDispatcherSettleStatements.Name = "groupBoxDispatcherSettleStatements";
            this.groupBoxDispatcherSettleStatements.Size = new System.Drawing.Size(375, 289);
            this.groupBoxDispatcherSettleStatements.TabIndex = 435;
            this.groupBoxDispatcherSettleStatements.TabStop = false;
            this.groupBoxDispatcherSettleStatements.Text = "Select Settlement Expenses";
            // 
            // listViewDispatcherSettleStatements
            // 
            this.listViewDispatcherSettleStatements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDispatcherSettleStatements.CheckBoxes = true;
            this.listViewDispatcherSettleStatements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.listViewDispatcherSettleStatements.HideSelection = false;
            this.listViewDispatcherSettleStatements.Location = new System.Drawing.Point(4, 45);
            this.listViewDispatcherSettleStatements.Name = "listViewDispatcherSettleStatements";
            this.listViewDispatcherSettleStatements.Size = new System.Drawing.Size(366, 239);
            this.listViewDispatcherSettleStatements.TabIndex = 428;
            this.listViewDispatcherSettleStatements.UseCompatibleStateImageBehavior = false;
            this.listViewDispatcherSettleStatements.View = System.Windows.Forms.View.Details;
            this.listViewDispatcherSettleStatements.Click += new System.EventHandler(this.listViewDispatcherSettleStatements_Click);
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Amount";
            this.columnHeader14.Width = 70;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Expense";
            this.columnHeader15.Width = 180;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "EntryID";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(231, 17);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(138, 28);
            this.button7.TabIndex = 426;
            this.button7.Text = "Clear All Expenses";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(3, 17);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(140, 28);
            this.button8.TabIndex = 427;
            this.button8.Text = "View Statement";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox2.Controls.Add(this.cmbSettleDispatcherEmailFrom);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.button14);
            this.groupBox2.Controls.Add(this.button15);
            this.groupBox2.Controls.Add(this.btnSettleDispatcherPreviewNoEmail);
            this.groupBox2.Controls.Add(this.btnSettleDispatcherPreview);
            this.groupBox2.Controls.Add(this.btnSettleDispatcherFinalize);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBox2.Location = new System.Drawing.Point(6, 691);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(598, 152);
            this.groupBox2.TabIndex = 439;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Settlement Activities";
            // 
            // cmbSettleDispatcherEmailFrom
            // 
            this.cmbSettleDispatcherEmailFrom.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbSettleDispatcherEmailFrom.FormattingEnabled = true;
            this.cmbSettleDispatcherEmailFrom.Location = new System.Drawing.Point(9, 44);
            this.cmbSettleDispatcherEmailFrom.Name = "cmbSettleDispatcherEmailFrom";
            this.cmbSettleDispatcherEmailFrom.Size = new System.Drawing.Size(331, 25);
            this.cmbSettleDispatcherEmailFrom.TabIndex = 442;
            // 
            // label44
            // 
            this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label44.Location = new System.Drawing.Point(6, 26);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(71, 15);
            this.label44.TabIndex = 441;
            this.label44.Text = "Email From:";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Yellow;
            this.checkBox1.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(157, 21);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(183, 23);
            this.checkBox1.TabIndex = 440;
            this.checkBox1.Text = "Exclude Transaction Fees";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            // 
            // button14
            // 
            this.button14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button14.BackColor = System.Drawing.Color.DodgerBlue;
            this.button14.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = System.Drawing.Color.White;
            this.button14.Location = new System.Drawing.Point(477, 18);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(110, 116);
            this.button14.TabIndex = 440;
            this.button14.Text = "Transfer Selected Expenses\r\nTo Owner";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Visible = false;
            // 
            // button15
            // 
            this.button15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button15.BackColor = System.Drawing.Color.DodgerBlue;
            this.button15.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.ForeColor = System.Drawing.Color.White;
            this.button15.Location = new System.Drawing.Point(346, 18);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(123, 116);
            this.button15.TabIndex = 439;
            this.button15.Text = "Remove Selected Adjustments From Statement\r\n";
            this.button15.UseVisualStyleBackColor = false;
            this.button15.Visible = false;
            // 
            // btnSettleDispatcherPreviewNoEmail
            // 
            this.btnSettleDispatcherPreviewNoEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDispatcherPreviewNoEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDispatcherPreviewNoEmail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleDispatcherPreviewNoEmail.ForeColor = System.Drawing.Color.White;
            this.btnSettleDispatcherPreviewNoEmail.Location = new System.Drawing.Point(9, 76);
            this.btnSettleDispatcherPreviewNoEmail.Name = "btnSettleDispatcherPreviewNoEmail";
            this.btnSettleDispatcherPreviewNoEmail.Size = new System.Drawing.Size(105, 58);
            this.btnSettleDispatcherPreviewNoEmail.TabIndex = 407;
            this.btnSettleDispatcherPreviewNoEmail.Text = "View Draft\r\nSettlement";
            this.btnSettleDispatcherPreviewNoEmail.UseVisualStyleBackColor = false;
            this.btnSettleDispatcherPreviewNoEmail.Click += new System.EventHandler(this.btnSettleDispatcherPreviewNoEmail_Click);
            // 
            // btnSettleDispatcherPreview
            // 
            this.btnSettleDispatcherPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDispatcherPreview.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDispatcherPreview.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleDispatcherPreview.ForeColor = System.Drawing.Color.White;
            this.btnSettleDispatcherPreview.Location = new System.Drawing.Point(120, 76);
            this.btnSettleDispatcherPreview.Name = "btnSettleDispatcherPreview";
            this.btnSettleDispatcherPreview.Size = new System.Drawing.Size(105, 58);
            this.btnSettleDispatcherPreview.TabIndex = 384;
            this.btnSettleDispatcherPreview.Text = "Email Draft\r\nSettlement";
            this.btnSettleDispatcherPreview.UseVisualStyleBackColor = false;
            this.btnSettleDispatcherPreview.Click += new System.EventHandler(this.btnSettleDispatcherPreview_Click);
            // 
            // btnSettleDispatcherFinalize
            // 
            this.btnSettleDispatcherFinalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleDispatcherFinalize.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleDispatcherFinalize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettleDispatcherFinalize.ForeColor = System.Drawing.Color.White;
            this.btnSettleDispatcherFinalize.Location = new System.Drawing.Point(231, 76);
            this.btnSettleDispatcherFinalize.Name = "btnSettleDispatcherFinalize";
            this.btnSettleDispatcherFinalize.Size = new System.Drawing.Size(110, 58);
            this.btnSettleDispatcherFinalize.TabIndex = 383;
            this.btnSettleDispatcherFinalize.Text = "Finalize\r\nSettlement";
            this.btnSettleDispatcherFinalize.UseVisualStyleBackColor = false;
            this.btnSettleDispatcherFinalize.Click += new System.EventHandler(this.btnSettleDispatcherFinalize_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label28.Location = new System.Drawing.Point(615, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(132, 19);
            this.label28.TabIndex = 434;
            this.label28.Text = "Dispatcher Name:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe UI Black", 12F);
            this.label23.Location = new System.Drawing.Point(11, 21);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 21);
            this.label23.TabIndex = 433;
            this.label23.Text = "Dispatcher Name:";
            // 
            // cmbSettleDispatcher
            // 
            this.cmbSettleDispatcher.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmbSettleDispatcher.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.cmbSettleDispatcher.FormattingEnabled = true;
            this.cmbSettleDispatcher.Location = new System.Drawing.Point(163, 6);
            this.cmbSettleDispatcher.Name = "cmbSettleDispatcher";
            this.cmbSettleDispatcher.Size = new System.Drawing.Size(398, 29);
            this.cmbSettleDispatcher.TabIndex = 432;
            this.cmbSettleDispatcher.Visible = false;
            this.cmbSettleDispatcher.SelectedIndexChanged += new System.EventHandler(this.cmbSettleDispatcher_SelectedIndexChanged);
            // 
            // groupBoxDispatcherSettleExpenses
            // 
            this.groupBoxDispatcherSettleExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDispatcherSettleExpenses.Controls.Add(this.label24);
            this.groupBoxDispatcherSettleExpenses.Controls.Add(this.label25);
            this.groupBoxDispatcherSettleExpenses.Controls.Add(this.listViewDispatcherSettleExpenses);
            this.groupBoxDispatcherSettleExpenses.Controls.Add(this.btnDispatcherSettleExpensesClearAll);
            this.groupBoxDispatcherSettleExpenses.Controls.Add(this.btnDispatcherSettleExpensesSelectAll);
            this.groupBoxDispatcherSettleExpenses.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDispatcherSettleExpenses.Location = new System.Drawing.Point(6, 420);
            this.groupBoxDispatcherSettleExpenses.Name = "groupBoxDispatcherSettleExpenses";
            this.groupBoxDispatcherSettleExpenses.Size = new System.Drawing.Size(971, 242);
            this.groupBoxDispatcherSettleExpenses.TabIndex = 431;
            this.groupBoxDispatcherSettleExpenses.TabStop = false;
            this.groupBoxDispatcherSettleExpenses.Text = "Select Settlement Expenses";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label24.Location = new System.Drawing.Point(779, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 19);
            this.label24.TabIndex = 433;
            this.label24.Text = "Refunds: $ 10,000.00";
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label25.Location = new System.Drawing.Point(546, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(171, 19);
            this.label25.TabIndex = 432;
            this.label25.Text = "Deductions: $ 10,000.00";
            // 
            // listViewDispatcherSettleExpenses
            // 
            this.listViewDispatcherSettleExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDispatcherSettleExpenses.CheckBoxes = true;
            this.listViewDispatcherSettleExpenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listViewDispatcherSettleExpenses.HideSelection = false;
            this.listViewDispatcherSettleExpenses.Location = new System.Drawing.Point(3, 45);
            this.listViewDispatcherSettleExpenses.Name = "listViewDispatcherSettleExpenses";
            this.listViewDispatcherSettleExpenses.Size = new System.Drawing.Size(962, 192);
            this.listViewDispatcherSettleExpenses.TabIndex = 428;
            this.listViewDispatcherSettleExpenses.UseCompatibleStateImageBehavior = false;
            this.listViewDispatcherSettleExpenses.View = System.Windows.Forms.View.Details;
            this.listViewDispatcherSettleExpenses.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDispatcherSettleExpenses_ItemChecked);
            this.listViewDispatcherSettleExpenses.DoubleClick += new System.EventHandler(this.listViewDispatcherSettleExpenses_DoubleClick);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Amount";
            this.columnHeader8.Width = 70;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Expense";
            this.columnHeader9.Width = 180;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "EntryID";
            // 
            // btnDispatcherSettleExpensesClearAll
            // 
            this.btnDispatcherSettleExpensesClearAll.Location = new System.Drawing.Point(191, 17);
            this.btnDispatcherSettleExpensesClearAll.Name = "btnDispatcherSettleExpensesClearAll";
            this.btnDispatcherSettleExpensesClearAll.Size = new System.Drawing.Size(182, 28);
            this.btnDispatcherSettleExpensesClearAll.TabIndex = 426;
            this.btnDispatcherSettleExpensesClearAll.Text = "Clear All Expenses";
            this.btnDispatcherSettleExpensesClearAll.UseVisualStyleBackColor = true;
            this.btnDispatcherSettleExpensesClearAll.Click += new System.EventHandler(this.btnDispatcherSettleExpensesClearAll_Click);
            // 
            // btnDispatcherSettleExpensesSelectAll
            // 
            this.btnDispatcherSettleExpensesSelectAll.Location = new System.Drawing.Point(3, 17);
            this.btnDispatcherSettleExpensesSelectAll.Name = "btnDispatcherSettleExpensesSelectAll";
            this.btnDispatcherSettleExpensesSelectAll.Size = new System.Drawing.Size(182, 28);
            this.btnDispatcherSettleExpensesSelectAll.TabIndex = 427;
            this.btnDispatcherSettleExpensesSelectAll.Text = "Select All Expenses";
            this.btnDispatcherSettleExpensesSelectAll.UseVisualStyleBackColor = true;
            this.btnDispatcherSettleExpensesSelectAll.Click += new System.EventHandler(this.btnDispatcherSettleExpensesSelectAll_Click);
            // 
            // groupBoxDispatcherSettleLoads
            // 
            this.groupBoxDispatcherSettleLoads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.label26);
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.label27);
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.listViewDispatcherSettleLoads);
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.btnEditLoadsDispatcher);
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.btnDispatcherSettleLoadsClearAll);
            this.groupBoxDispatcherSettleLoads.Controls.Add(this.btnDispatcherSettleLoadsSelectAll);
            this.groupBoxDispatcherSettleLoads.Font = new System.Drawing.Font("Segoe UI Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDispatcherSettleLoads.Location = new System.Drawing.Point(6, 64);
            this.groupBoxDispatcherSettleLoads.Name = "groupBoxDispatcherSettleLoads";
            this.groupBoxDispatcherSettleLoads.Size = new System.Drawing.Size(971, 342);
            this.groupBoxDispatcherSettleLoads.TabIndex = 430;
            this.groupBoxDispatcherSettleLoads.TabStop = false;
            this.groupBoxDispatcherSettleLoads.Text = "Select Settlement Loads";
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label26.Location = new System.Drawing.Point(569, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(176, 19);
            this.label26.TabIndex = 432;
            this.label26.Text = "Gross Loads: $ 10,000.00";
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.label27.Location = new System.Drawing.Point(754, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(186, 19);
            this.label27.TabIndex = 431;
            this.label27.Text = "Net To Driver: $ 10,000.00";
            // 
            // listViewDispatcherSettleLoads
            // 
            this.listViewDispatcherSettleLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDispatcherSettleLoads.CheckBoxes = true;
            this.listViewDispatcherSettleLoads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewDispatcherSettleLoads.HideSelection = false;
            this.listViewDispatcherSettleLoads.Location = new System.Drawing.Point(5, 47);
            this.listViewDispatcherSettleLoads.Name = "listViewDispatcherSettleLoads";
            this.listViewDispatcherSettleLoads.Size = new System.Drawing.Size(960, 289);
            this.listViewDispatcherSettleLoads.TabIndex = 429;
            this.listViewDispatcherSettleLoads.UseCompatibleStateImageBehavior = false;
            this.listViewDispatcherSettleLoads.View = System.Windows.Forms.View.Details;
            this.listViewDispatcherSettleLoads.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDispatcherSettleLoads_ItemChecked);
            this.listViewDispatcherSettleLoads.Click += new System.EventHandler(this.listViewDispatcherSettleLoads_Click);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Amount";
            this.columnHeader11.Width = 70;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Expense";
            this.columnHeader12.Width = 180;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "EntryID";
            // 
            // btnEditLoadsDispatcher
            // 
            this.btnEditLoadsDispatcher.Location = new System.Drawing.Point(382, 20);
            this.btnEditLoadsDispatcher.Name = "btnEditLoadsDispatcher";
            this.btnEditLoadsDispatcher.Size = new System.Drawing.Size(182, 28);
            this.btnEditLoadsDispatcher.TabIndex = 426;
            this.btnEditLoadsDispatcher.Text = "Edit Loads";
            this.btnEditLoadsDispatcher.UseVisualStyleBackColor = true;
            this.btnEditLoadsDispatcher.Click += new System.EventHandler(this.btnEditLoadsDispatcher_Click);
            // 
            // btnDispatcherSettleLoadsClearAll
            // 
            this.btnDispatcherSettleLoadsClearAll.Location = new System.Drawing.Point(192, 20);
            this.btnDispatcherSettleLoadsClearAll.Name = "btnDispatcherSettleLoadsClearAll";
            this.btnDispatcherSettleLoadsClearAll.Size = new System.Drawing.Size(182, 28);
            this.btnDispatcherSettleLoadsClearAll.TabIndex = 426;
            this.btnDispatcherSettleLoadsClearAll.Text = "Clear All Loads";
            this.btnDispatcherSettleLoadsClearAll.UseVisualStyleBackColor = true;
            this.btnDispatcherSettleLoadsClearAll.Click += new System.EventHandler(this.btnDispatcherSettleLoadsClearAll_Click);
            // 
            // btnDispatcherSettleLoadsSelectAll
            // 
            this.btnDispatcherSettleLoadsSelectAll.Location = new System.Drawing.Point(4, 20);
            this.btnDispatcherSettleLoadsSelectAll.Name = "btnDispatcherSettleLoadsSelectAll";
            this.btnDispatcherSettleLoadsSelectAll.Size = new System.Drawing.Size(182, 28);
            this.btnDispatcherSettleLoadsSelectAll.TabIndex = 427;
            this.btnDispatcherSettleLoadsSelectAll.Text = "Select All Loads";
            this.btnDispatcherSettleLoadsSelectAll.UseVisualStyleBackColor = true;
            this.btnDispatcherSettleLoadsSelectAll.Click += new System.EventHandler(this.btnDispatcherSettleLoadsSelectAll_Click);

            //
            // tabPageOwnerSettlement
            // 
            this.tabPageOwnerSettlement.Controls.Add(this.label53);
            this.tabPageOwnerSettlement.Controls.Add(this.lblOwnerNumberSettle);
            this.tabPageOwnerSettlement.Controls.Add(this.lblOwnerSettleDelete);
            this.tabPageOwnerSettlement.Controls.Add(this.btnOwnerSettleDelete);
            this.tabPageOwnerSettlement.Controls.Add(this.dgvNameSearchOwner);
            this.tabPageOwnerSettlement.Controls.Add(this.btnGetOwner);
            this.tabPageOwnerSettlement.Controls.Add(this.txtSettleOwner);

            this.tabPageOwnerSettlement.Controls.Add(this.dtpOwnerSettleEndDate);
            this.tabPageOwnerSettlement.Controls.Add(this.dtpOwnerSettleStartDate);

            this.tabPageOwnerSettlement.Controls.Add(this.label42);
            this.tabPageOwnerSettlement.Controls.Add(this.label43);

            this.tabPageOwnerSettlement.Controls.Add(this.groupBox3);
            this.tabPageOwnerSettlement.Controls.Add(this.label32);
            this.tabPageOwnerSettlement.Controls.Add(this.groupBoxOwnerSettleStatements);
            this.tabPageOwnerSettlement.Controls.Add(this.groupBox5);
            this.tabPageOwnerSettlement.Controls.Add(this.label33);
            this.tabPageOwnerSettlement.Controls.Add(this.label34);
            this.tabPageOwnerSettlement.Controls.Add(this.cmbSettleOwner);
            this.tabPageOwnerSettlement.Controls.Add(this.groupBoxOwnerSettleExpenses);
            this.tabPageOwnerSettlement.Controls.Add(this.groupBoxOwnerSettleLoads);
            this.tabPageOwnerSettlement.Location = new System.Drawing.Point(4, 29);
            this.tabPageOwnerSettlement.Name = "tabPageOwnerSettlement";
            this.tabPageOwnerSettlement.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOwnerSettlement.Size = new System.Drawing.Size(1443, 849);
            this.tabPageOwnerSettlement.TabIndex = 2;
            this.tabPageOwnerSettlement.Text = "   Owner Settlement   ";
            this.tabPageOwnerSettlement.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(1265, 616);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(91, 19);
            this.label53.TabIndex = 461;
            this.label53.Text = "TruckNumber";
            // 
            // lblOwnerNumberSettle
            // 
            this.lblOwnerNumberSettle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOwnerNumberSettle.AutoSize = true;
            this.lblOwnerNumberSettle.Location = new System.Drawing.Point(1265, 635);
            this.lblOwnerNumberSettle.Name = "lblOwnerNumberSettle";
            this.lblOwnerNumberSettle.Size = new System.Drawing.Size(100, 19);
            this.lblOwnerNumberSettle.TabIndex = 460;
            this.lblOwnerNumberSettle.Text = "OwnerNumber";
            // 
            // lblOwnerSettleDelete
            // 
            this.lblOwnerSettleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOwnerSettleDelete.AutoSize = true;
            this.lblOwnerSettleDelete.Location = new System.Drawing.Point(1261, 732);
            this.lblOwnerSettleDelete.Name = "lblOwnerSettleDelete";
            this.lblOwnerSettleDelete.Size = new System.Drawing.Size(125, 19);
            this.lblOwnerSettleDelete.TabIndex = 459;
            this.lblOwnerSettleDelete.Text = "StatementToDelete";
            // 
            // btnOwnerSettleDelete
            // 
            this.btnOwnerSettleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOwnerSettleDelete.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.btnOwnerSettleDelete.Location = new System.Drawing.Point(1261, 657);
            this.btnOwnerSettleDelete.Name = "btnOwnerSettleDelete";
            this.btnOwnerSettleDelete.Size = new System.Drawing.Size(134, 72);
            this.btnOwnerSettleDelete.TabIndex = 458;
            this.btnOwnerSettleDelete.Text = "Delete Selected Statement For 11/12/2021";
            this.btnOwnerSettleDelete.UseVisualStyleBackColor = true;
            this.btnOwnerSettleDelete.Visible = false;
            this.btnOwnerSettleDelete.Click += new System.EventHandler(this.btnOwnerSettleDelete_Click);
            // 
            // dgvNameSearchOwner
            // 
            this.dgvNameSearchOwner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNameSearchOwner.Location = new System.Drawing.Point(1012, 458);
            this.dgvNameSearchOwner.Name = "dgvNameSearchOwner";
            this.dgvNameSearchOwner.Size = new System.Drawing.Size(398, 150);
            this.dgvNameSearchOwner.TabIndex = 457;
            this.dgvNameSearchOwner.Visible = false;
            // 
            // btnGetOwner
            // 
            this.btnGetOwner.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.btnGetOwner.Location = new System.Drawing.Point(562, 14);
            this.btnGetOwner.Name = "btnGetOwner";
            this.btnGetOwner.Size = new System.Drawing.Size(41, 28);
            this.btnGetOwner.TabIndex = 456;
            this.btnGetOwner.Text = "Get";
            this.btnGetOwner.UseVisualStyleBackColor = true;
            this.btnGetOwner.Click += new System.EventHandler(this.btnGetOwner_Click);
            // 
            // txtSettleOwner
            // 
            this.txtSettleOwner.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSettleOwner.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.txtSettleOwner.Location = new System.Drawing.Point(145, 13);
            this.txtSettleOwner.Name = "txtSettleOwner";
            this.txtSettleOwner.Size = new System.Drawing.Size(416, 29);
            this.txtSettleOwner.TabIndex = 455;
            this.txtSettleOwner.TextChanged += new System.EventHandler(this.txtSettleOwner_TextChanged);
            this.txtSettleOwner.Leave += new System.EventHandler(this.txtSettleOwner_Leave);
            // 
            // dtpOwnerSettleEndDate
            //
            this.dtpOwnerSettleEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpOwnerSettleEndDate.CalendarFont = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpOwnerSettleEndDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpOwnerSettleEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOwnerSettleEndDate.Location = new System.Drawing.Point(1300, 38);
            this.dtpOwnerSettleEndDate.Name = "dtpOwnerSettleEndDate";
            this.dtpOwnerSettleEndDate.Size = new System.Drawing.Size(137, 29);
            this.dtpOwnerSettleEndDate.TabIndex = 453;
            // 
            // dtpOwnerSettleStartDate
            // 
            this.dtpOwnerSettleStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpOwnerSettleStartDate.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpOwnerSettleStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOwnerSettleStartDate.Location = new System.Drawing.Point(1300, 8);
            this.dtpOwnerSettleStartDate.Name = "dtpOwnerSettleStartDate";
            this.dtpOwnerSettleStartDate.Size = new System.Drawing.Size(137, 29);
            this.dtpOwnerSettleStartDate.TabIndex = 452;
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Yellow;
            this.label42.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(1093, 42);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(204, 25);
            this.label42.TabIndex = 451;
            this.label42.Text = "Settlement End Date:  ";
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Yellow;
            this.label43.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(1093, 12);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(203, 25);
            this.label43.TabIndex = 450;
            this.label43.Text = "Settlement Start Date:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Controls.Add(this.btnSettleOwnerAddEditDeleteExpenses);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.btnSettleNotesOwner);
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.button9);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Font = new System.Drawing.Font("Segoe UI Black", 10F);
            this.groupBox3.Location = new System.Drawing.Point(622, 687);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 152);
            this.groupBox3.TabIndex = 449;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Actions";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.Yellow;
            this.checkBox2.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(7, 56);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(183, 23);
            this.checkBox2.TabIndex = 440;
            this.checkBox2.Text = "Exclude Transaction Fees";
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.Visible = false;
            // 
            // btnSettleOwnerAddEditDeleteExpenses
            // 
            this.btnSettleOwnerAddEditDeleteExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleOwnerAddEditDeleteExpenses.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleOwnerAddEditDeleteExpenses.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.btnSettleOwnerAddEditDeleteExpenses.ForeColor = System.Drawing.Color.White;
            this.btnSettleOwnerAddEditDeleteExpenses.Location = new System.Drawing.Point(7, 85);
            this.btnSettleOwnerAddEditDeleteExpenses.Name = "btnSettleOwnerAddEditDeleteExpenses";
            this.btnSettleOwnerAddEditDeleteExpenses.Size = new System.Drawing.Size(69, 61);
            this.btnSettleOwnerAddEditDeleteExpenses.TabIndex = 422;
            this.btnSettleOwnerAddEditDeleteExpenses.Text = "Add/Edit/Delete Expenses";
            this.btnSettleOwnerAddEditDeleteExpenses.UseVisualStyleBackColor = false;
            this.btnSettleOwnerAddEditDeleteExpenses.Click += new System.EventHandler(this.btnSettleOwnerAddEditDeleteExpenses_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.BackColor = System.Drawing.Color.DodgerBlue;
            this.button3.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(12, 45);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(49, 49);
            this.button3.TabIndex = 409;
            this.button3.Text = "Settle All";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            // 
            // btnSettleNotesOwner
            // 
            this.btnSettleNotesOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettleNotesOwner.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSettleNotesOwner.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.btnSettleNotesOwner.ForeColor = System.Drawing.Color.White;
            this.btnSettleNotesOwner.Location = new System.Drawing.Point(157, 85);
            this.btnSettleNotesOwner.Name = "btnSettleNotesOwner";
            this.btnSettleNotesOwner.Size = new System.Drawing.Size(69, 61);
            this.btnSettleNotesOwner.TabIndex = 408;
            this.btnSettleNotesOwner.Text = "Notes";
            this.btnSettleNotesOwner.UseVisualStyleBackColor = false;
            this.btnSettleNotesOwner.Click += new System.EventHandler(this.btnSettleNotesOwner_Click);
            // 
            // button6
            // 
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button6.BackColor = System.Drawing.Color.DodgerBlue;
            this.button6.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(177, 49);
            this.button6.Name = "button6";
        }

    }
}
