using System;
using System.Windows.Forms;

namespace SyneRex
{
    using System.Drawing;
    using MaterialSkin.Controls;

    public partial class Form2 : MaterialForm
    {
        /// <summary>
        /// Controls must already be constructed, or these property assignments throw.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.materialbtnViewAdjustments.Name = "materialbtnViewAdjustments";
            this.materialbtnViewAdjustments.Primary = true;
            this.materialbtnViewAdjustments.Size = new System.Drawing.Size(154, 36);
            this.materialbtnViewAdjustments.TabIndex = 205;
            this.materialbtnViewAdjustments.Text = "Adjustments:  0";
            this.materialbtnViewAdjustments.UseVisualStyleBackColor = true;
            this.materialbtnViewAdjustments.Click += new System.EventHandler(this.materialbtnViewAdjustments_Click);
            // 
            // materialbtnViewLoadDocuments
            // 
            this.materialbtnViewLoadDocuments.AutoSize = true;
            this.materialbtnViewLoadDocuments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnViewLoadDocuments.Depth = 0;
            this.materialbtnViewLoadDocuments.Icon = null;
            this.materialbtnViewLoadDocuments.Location = new System.Drawing.Point(300, 214);
            this.materialbtnViewLoadDocuments.MaximumSize = new System.Drawing.Size(154, 36);
            this.materialbtnViewLoadDocuments.MinimumSize = new System.Drawing.Size(154, 36);
            this.materialbtnViewLoadDocuments.MouseState = MaterialSkin.MouseState.OUT;
            this.materialbtnViewLoadDocuments.Name = "materialbtnViewLoadDocuments";
            this.materialbtnViewLoadDocuments.Primary = true;
            this.materialbtnViewLoadDocuments.Size = new System.Drawing.Size(154, 36);
            this.materialbtnViewLoadDocuments.TabIndex = 204;
            this.materialbtnViewLoadDocuments.Text = "View Documents: 2";
            this.materialbtnViewLoadDocuments.UseVisualStyleBackColor = true;
            this.materialbtnViewLoadDocuments.Click += new System.EventHandler(this.materialbtnViewLoadDocuments_Click);
            // 
            // materialLabel38
            // 
            this.materialLabel38.AutoSize = true;
            this.materialLabel38.Depth = 0;
            this.materialLabel38.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel38.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel38.Location = new System.Drawing.Point(465, 187);
            this.materialLabel38.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel38.Name = "materialLabel38";
            this.materialLabel38.Size = new System.Drawing.Size(116, 19);
            this.materialLabel38.TabIndex = 203;
            this.materialLabel38.Text = "materialLabel38";
            // 
            // materialLabel37
            // 
            this.materialLabel37.AutoSize = true;
            this.materialLabel37.Depth = 0;
            this.materialLabel37.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel37.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel37.Location = new System.Drawing.Point(342, 187);
            this.materialLabel37.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel37.Name = "materialLabel37";
            this.materialLabel37.Size = new System.Drawing.Size(116, 19);
            this.materialLabel37.TabIndex = 202;
            this.materialLabel37.Text = "materialLabel37";
            // 
            // materiallblStopsCount
            // 
            this.materiallblStopsCount.AutoSize = true;
            this.materiallblStopsCount.Depth = 0;
            this.materiallblStopsCount.Font = new System.Drawing.Font("Roboto", 11F);
            this.materiallblStopsCount.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materiallblStopsCount.Location = new System.Drawing.Point(195, 469);
            this.materiallblStopsCount.MouseState = MaterialSkin.MouseState.OUT;
            this.materiallblStopsCount.Name = "materiallblStopsCount";
            this.materiallblStopsCount.Size = new System.Drawing.Size(68, 19);
            this.materiallblStopsCount.TabIndex = 201;
            this.materiallblStopsCount.Text = "12 Stops";
            // 
            // materiallblLoadColorCodedStatus
            // 
            this.materiallblLoadColorCodedStatus.AutoSize = true;
            this.materiallblLoadColorCodedStatus.Depth = 0;
            this.materiallblLoadColorCodedStatus.Font = new System.Drawing.Font("Roboto", 11F);
            this.materiallblLoadColorCodedStatus.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materiallblLoadColorCodedStatus.Location = new System.Drawing.Point(33, 187);
            this.materiallblLoadColorCodedStatus.MouseState = MaterialSkin.MouseState.OUT;
            this.materiallblLoadColorCodedStatus.Name = "materiallblLoadColorCodedStatus";
            this.materiallblLoadColorCodedStatus.Size = new System.Drawing.Size(116, 19);
            this.materiallblLoadColorCodedStatus.TabIndex = 200;
            this.materiallblLoadColorCodedStatus.Text = "materialLabel14";
            this.materiallblLoadColorCodedStatus.Visible = false;
            // 
            // lblLoadInfoLoadStatus
            // 
            this.lblLoadInfoLoadStatus.AutoSize = true;
            this.lblLoadInfoLoadStatus.Location = new System.Drawing.Point(24, 779);
            this.lblLoadInfoLoadStatus.Name = "lblLoadInfoLoadStatus";
            this.lblLoadInfoLoadStatus.Size = new System.Drawing.Size(35, 13);
            this.lblLoadInfoLoadStatus.TabIndex = 199;
            this.lblLoadInfoLoadStatus.Text = "label3";
            // 
            // materialTrailer
            // 
            this.materialTrailer.BackColor = System.Drawing.SystemColors.Info;
            this.materialTrailer.Depth = 0;
            this.materialTrailer.Hint = "";
            this.materialTrailer.Location = new System.Drawing.Point(404, 125);
            this.materialTrailer.MaxLength = 32767;
            this.materialTrailer.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTrailer.Name = "materialTrailer";
            this.materialTrailer.PasswordChar = '\0';
            this.materialTrailer.SelectedText = "";
            this.materialTrailer.SelectionLength = 0;
            this.materialTrailer.SelectionStart = 0;
            this.materialTrailer.Size = new System.Drawing.Size(146, 23);
            this.materialTrailer.TabIndex = 8;
            this.materialTrailer.TabStop = false;
            this.materialTrailer.UseSystemPasswordChar = false;
            this.materialTrailer.Leave += new System.EventHandler(this.materialTrailer_Leave);
            // 
            // materialLabel24
            // 
            this.materialLabel24.AutoSize = true;
            this.materialLabel24.Depth = 0;
            this.materialLabel24.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel24.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel24.Location = new System.Drawing.Point(295, 125);
            this.materialLabel24.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel24.Name = "materialLabel24";
            this.materialLabel24.Size = new System.Drawing.Size(97, 19);
            this.materialLabel24.TabIndex = 197;
            this.materialLabel24.Text = "Trailer#:        ";
            // 
            // materialTruck
            // 
            this.materialTruck.BackColor = System.Drawing.SystemColors.Info;
            this.materialTruck.Depth = 0;
            this.materialTruck.Hint = "";
            this.materialTruck.Location = new System.Drawing.Point(142, 125);
            this.materialTruck.MaxLength = 32767;
            this.materialTruck.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTruck.Name = "materialTruck";
            this.materialTruck.PasswordChar = '\0';
            this.materialTruck.SelectedText = "";
            this.materialTruck.SelectionLength = 0;
            this.materialTruck.SelectionStart = 0;
            this.materialTruck.Size = new System.Drawing.Size(146, 23);
            this.materialTruck.TabIndex = 7;
            this.materialTruck.TabStop = false;
            this.materialTruck.UseSystemPasswordChar = false;
            this.materialTruck.Enter += new System.EventHandler(this.materialTruck_Enter);
            this.materialTruck.Leave += new System.EventHandler(this.materialTruck_Leave);
            this.materialTruck.TextChanged += new System.EventHandler(this.materialTruck_TextChanged);
            // 
            // materialLabel25
            // 
            this.materialLabel25.AutoSize = true;
            this.materialLabel25.Depth = 0;
            this.materialLabel25.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel25.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel25.Location = new System.Drawing.Point(33, 125);
            this.materialLabel25.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel25.Name = "materialLabel25";
            this.materialLabel25.Size = new System.Drawing.Size(100, 19);
            this.materialLabel25.TabIndex = 195;
            this.materialLabel25.Text = "Truck# :         ";
            // 
            // materialLabel23
            // 
            this.materialLabel23.AutoSize = true;
            this.materialLabel23.Depth = 0;
            this.materialLabel23.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel23.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel23.Location = new System.Drawing.Point(448, 20);
            this.materialLabel23.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel23.Name = "materialLabel23";
            this.materialLabel23.Size = new System.Drawing.Size(52, 19);
            this.materialLabel23.TabIndex = 194;
            this.materialLabel23.Text = "% Pay:";
            // 
            // materialMC
            // 
            this.materialMC.BackColor = System.Drawing.SystemColors.Info;
            this.materialMC.Depth = 0;
            this.materialMC.Enabled = false;
            this.materialMC.Hint = "";
            this.materialMC.Location = new System.Drawing.Point(142, 8);
            this.materialMC.MaxLength = 32767;
            this.materialMC.MouseState = MaterialSkin.MouseState.OUT;
            this.materialMC.Name = "materialMC";
            this.materialMC.PasswordChar = '\0';
            this.materialMC.SelectedText = "";
            this.materialMC.SelectionLength = 0;
            this.materialMC.SelectionStart = 0;
            this.materialMC.Size = new System.Drawing.Size(77, 23);
            this.materialMC.TabIndex = 193;
            this.materialMC.TabStop = false;
            this.materialMC.UseSystemPasswordChar = false;
            // 
            // materialLabel22
            // 
            this.materialLabel22.AutoSize = true;
            this.materialLabel22.Depth = 0;
            this.materialLabel22.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel22.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel22.Location = new System.Drawing.Point(33, 8);
            this.materialLabel22.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel22.Name = "materialLabel22";
            this.materialLabel22.Size = new System.Drawing.Size(101, 19);
            this.materialLabel22.TabIndex = 192;
            this.materialLabel22.Text = "Carrier MC:    ";
            // 
            // materialDispatcherPercent
            // 
            this.materialDispatcherPercent.BackColor = System.Drawing.SystemColors.Info;
            this.materialDispatcherPercent.Depth = 0;
            this.materialDispatcherPercent.Hint = "";
            this.materialDispatcherPercent.Location = new System.Drawing.Point(501, 20);
            this.materialDispatcherPercent.MaxLength = 32767;
            this.materialDispatcherPercent.MouseState = MaterialSkin.MouseState.OUT;
            this.materialDispatcherPercent.Name = "materialDispatcherPercent";
            this.materialDispatcherPercent.PasswordChar = '\0';
            this.materialDispatcherPercent.SelectedText = "";
            this.materialDispatcherPercent.SelectionLength = 0;
            this.materialDispatcherPercent.SelectionStart = 0;
            this.materialDispatcherPercent.Size = new System.Drawing.Size(49, 23);
            this.materialDispatcherPercent.TabIndex = 2;
            this.materialDispatcherPercent.TabStop = false;
            this.materialDispatcherPercent.UseSystemPasswordChar = false;
            this.materialDispatcherPercent.Leave += new System.EventHandler(this.materialDispatcherPercent_Leave);
            // 
            // materialDispatcher
            // 
            this.materialDispatcher.BackColor = System.Drawing.SystemColors.Info;
            this.materialDispatcher.Depth = 0;
            this.materialDispatcher.Hint = "";
            this.materialDispatcher.Location = new System.Drawing.Point(381, 19);
            this.materialDispatcher.MaxLength = 32767;
            this.materialDispatcher.MouseState = MaterialSkin.MouseState.OUT;
            this.materialDispatcher.Name = "materialDispatcher";
            this.materialDispatcher.PasswordChar = '\0';
            this.materialDispatcher.SelectedText = "";
            this.materialDispatcher.SelectionLength = 0;
            this.materialDispatcher.SelectionStart = 0;
            this.materialDispatcher.Size = new System.Drawing.Size(65, 23);
            this.materialDispatcher.TabIndex = 1;
            this.materialDispatcher.TabStop = false;
            this.materialDispatcher.UseSystemPasswordChar = false;
            // 
            // materialLabel17
            // 
            this.materialLabel17.AutoSize = true;
            this.materialLabel17.Depth = 0;
            this.materialLabel17.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel17.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel17.Location = new System.Drawing.Point(295, 19);
            this.materialLabel17.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel17.Name = "materialLabel17";
            this.materialLabel17.Size = new System.Drawing.Size(85, 19);
            this.materialLabel17.TabIndex = 189;
            this.materialLabel17.Text = "Dispatcher:";
            // 
            // materialLoadDate
            // 
            this.materialLoadDate.BackColor = System.Drawing.SystemColors.Info;
            this.materialLoadDate.Depth = 0;
            this.materialLoadDate.Hint = "";
            this.materialLoadDate.Location = new System.Drawing.Point(404, 53);
            this.materialLoadDate.MaxLength = 32767;
            this.materialLoadDate.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLoadDate.Name = "materialLoadDate";
            this.materialLoadDate.PasswordChar = '\0';
            this.materialLoadDate.SelectedText = "";
            this.materialLoadDate.SelectionLength = 0;
            this.materialLoadDate.SelectionStart = 0;
            this.materialLoadDate.Size = new System.Drawing.Size(146, 23);
            this.materialLoadDate.TabIndex = 188;
            this.materialLoadDate.TabStop = false;
            this.materialLoadDate.UseSystemPasswordChar = false;
            // 
            // materialLabel5
            // 
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Depth = 0;
            this.materialLabel5.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel5.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel5.Location = new System.Drawing.Point(295, 53);
            this.materialLabel5.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(97, 19);
            this.materialLabel5.TabIndex = 187;
            this.materialLabel5.Text = "Load Date:    ";
            // 
            // materialDriver2
            // 
            this.materialDriver2.BackColor = System.Drawing.SystemColors.Info;
            this.materialDriver2.Depth = 0;
            this.materialDriver2.Hint = "";
            this.materialDriver2.Location = new System.Drawing.Point(404, 101);
            this.materialDriver2.MaxLength = 32767;
            this.materialDriver2.MouseState = MaterialSkin.MouseState.OUT;
            this.materialDriver2.Name = "materialDriver2";
            this.materialDriver2.PasswordChar = '\0';
            this.materialDriver2.SelectedText = "";
            this.materialDriver2.SelectionLength = 0;
            this.materialDriver2.SelectionStart = 0;
            this.materialDriver2.Size = new System.Drawing.Size(146, 23);
            this.materialDriver2.TabIndex = 6;
            this.materialDriver2.TabStop = false;
            this.materialDriver2.UseSystemPasswordChar = false;
            this.materialDriver2.Enter += new System.EventHandler(this.materialDriver2_Enter);
            this.materialDriver2.Leave += new System.EventHandler(this.materialDriver2_Leave);
            this.materialDriver2.TextChanged += new System.EventHandler(this.materialDriver2_TextChanged);
            // 
            // materialLabel4
            // 
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Depth = 0;
            this.materialLabel4.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel4.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel4.Location = new System.Drawing.Point(295, 101);
            this.materialLabel4.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Size = new System.Drawing.Size(97, 19);
            this.materialLabel4.TabIndex = 185;
            this.materialLabel4.Text = "Load Driver2:";
            // 
            // materialDriver1
            // 
            this.materialDriver1.BackColor = System.Drawing.SystemColors.Info;
            this.materialDriver1.Depth = 0;
            this.materialDriver1.Hint = "";
            this.materialDriver1.Location = new System.Drawing.Point(142, 101);
            this.materialDriver1.MaxLength = 32767;
            this.materialDriver1.MouseState = MaterialSkin.MouseState.OUT;
            this.materialDriver1.Name = "materialDriver1";
            this.materialDriver1.PasswordChar = '\0';
            this.materialDriver1.SelectedText = "";
            this.materialDriver1.SelectionLength = 0;
            this.materialDriver1.SelectionStart = 0;
            this.materialDriver1.Size = new System.Drawing.Size(146, 23);
            this.materialDriver1.TabIndex = 5;
            this.materialDriver1.TabStop = false;
            this.materialDriver1.UseSystemPasswordChar = false;
            this.materialDriver1.Enter += new System.EventHandler(this.materialDriver1_Enter);
            this.materialDriver1.Leave += new System.EventHandler(this.materialDriver1_Leave);
            this.materialDriver1.TextChanged += new System.EventHandler(this.materialDriver1_TextChanged);
            // 
            // materialLabel3
            // 
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel3.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel3.Location = new System.Drawing.Point(33, 101);
            this.materialLabel3.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(101, 19);
            this.materialLabel3.TabIndex = 183;
            this.materialLabel3.Text = "Load Driver1: ";
            // 
            // materialtxtBroker
            // 
            this.materialtxtBroker.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtBroker.Depth = 0;
            this.materialtxtBroker.Enabled = false;
            this.materialtxtBroker.Hint = "";
            this.materialtxtBroker.Location = new System.Drawing.Point(142, 77);
            this.materialtxtBroker.MaxLength = 32767;
            this.materialtxtBroker.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtBroker.Name = "materialtxtBroker";
            this.materialtxtBroker.PasswordChar = '\0';
            this.materialtxtBroker.SelectedText = "";
            this.materialtxtBroker.SelectionLength = 0;
            this.materialtxtBroker.SelectionStart = 0;
            this.materialtxtBroker.Size = new System.Drawing.Size(408, 23);
            this.materialtxtBroker.TabIndex = 4;
            this.materialtxtBroker.TabStop = false;
            this.materialtxtBroker.UseSystemPasswordChar = false;
            this.materialtxtBroker.Enter += new System.EventHandler(this.materialtxtBroker_Enter);
            this.materialtxtBroker.Leave += new System.EventHandler(this.materialtxtBroker_Leave);
            this.materialtxtBroker.TextChanged += new System.EventHandler(this.materialtxtBroker_TextChanged);
            // 
            // materialLabel2
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel2.Location = new System.Drawing.Point(33, 77);
            this.materialLabel2.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(102, 19);
            this.materialLabel2.TabIndex = 181;
            this.materialLabel2.Text = "Load Broker:  ";
            // 
            // materialtxtLoadNumber
            // 
            this.materialtxtLoadNumber.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtLoadNumber.Depth = 0;
            this.materialtxtLoadNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.materialtxtLoadNumber.Hint = "";
            this.materialtxtLoadNumber.Location = new System.Drawing.Point(142, 53);
            this.materialtxtLoadNumber.MaxLength = 32767;
            this.materialtxtLoadNumber.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtLoadNumber.Name = "materialtxtLoadNumber";
            this.materialtxtLoadNumber.PasswordChar = '\0';
            this.materialtxtLoadNumber.SelectedText = "";
            this.materialtxtLoadNumber.SelectionLength = 0;
            this.materialtxtLoadNumber.SelectionStart = 0;
            this.materialtxtLoadNumber.Size = new System.Drawing.Size(146, 23);
            this.materialtxtLoadNumber.TabIndex = 3;
            this.materialtxtLoadNumber.TabStop = false;
            this.materialtxtLoadNumber.UseSystemPasswordChar = false;
            this.materialtxtLoadNumber.Leave += new System.EventHandler(this.materialtxtLoadNumber_Leave);
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel1.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel1.Location = new System.Drawing.Point(33, 53);
            this.materialLabel1.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(103, 19);
            this.materialLabel1.TabIndex = 179;
            this.materialLabel1.Text = "Load Number:";
            // 
            // materialbtnViewLastLoad
            // 
            this.materialbtnViewLastLoad.AutoSize = true;
            this.materialbtnViewLastLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnViewLastLoad.Depth = 0;
            this.materialbtnViewLastLoad.Icon = null;
            this.materialbtnViewLastLoad.Location = new System.Drawing.Point(365, 403);
            this.materialbtnViewLastLoad.MouseState = MaterialSkin.MouseState.OUT;
            this.materialbtnViewLastLoad.Name = "materialbtnViewLastLoad";
            this.materialbtnViewLastLoad.Primary = true;
            this.materialbtnViewLastLoad.Size = new System.Drawing.Size(92, 36);
            this.materialbtnViewLastLoad.TabIndex = 178;
            this.materialbtnViewLastLoad.Text = "View \r\nLast Load";
            this.materialbtnViewLastLoad.UseVisualStyleBackColor = true;
            this.materialbtnViewLastLoad.Click += new System.EventHandler(this.materialbtnViewLastLoad_Click);
            // 
            // materialbtnNewDocument
            // 
            this.materialbtnNewDocument.AllowDrop = true;
            this.materialbtnNewDocument.AutoSize = true;
            this.materialbtnNewDocument.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnNewDocument.Depth = 0;
            this.materialbtnNewDocument.Icon = null;
            this.materialbtnNewDocument.Location = new System.Drawing.Point(458, 214);
            this.materialbtnNewDocument.MaximumSize = new System.Drawing.Size(95, 36);
            this.materialbtnNewDocument.MinimumSize = new System.Drawing.Size(95, 36);
            this.materialbtnNewDocument.MouseState = MaterialSkin.MouseState.OUT;
            this.materialbtnNewDocument.Name = "materialbtnNewDocument";
            this.materialbtnNewDocument.Primary = true;
            this.materialbtnNewDocument.Size = new System.Drawing.Size(95, 36);
            this.materialbtnNewDocument.TabIndex = 177;
            this.materialbtnNewDocument.Text = "Add New \r\nDocument";
            this.materialbtnNewDocument.UseVisualStyleBackColor = true;
            this.materialbtnNewDocument.Click += new System.EventHandler(this.materialbtnNewDocument_Click);
            this.materialbtnNewDocument.DragDrop += new System.Windows.Forms.DragEventHandler(this.materialbtnNewDocument_DragDrop);
            this.materialbtnNewDocument.DragOver += new System.Windows.Forms.DragEventHandler(this.materialbtnNewDocument_DragOver);
            // 
            // materialbtnSaveLoad
            // 
            this.materialbtnSaveLoad.AutoSize = true;
            this.materialbtnSaveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnSaveLoad.Depth = 0;
            this.materialbtnSaveLoad.Icon = null;
            this.materialbtnSaveLoad.Location = new System.Drawing.Point(460, 403);
            this.materialbtnSaveLoad.MouseState = MaterialSkin.MouseState.OUT;
            this.materialbtnSaveLoad.Name = "materialbtnSaveLoad";
            this.materialbtnSaveLoad.Primary = true;
            this.materialbtnSaveLoad.Size = new System.Drawing.Size(92, 36);
            this.materialbtnSaveLoad.TabIndex = 176;
            this.materialbtnSaveLoad.Text = "Save Load \r\nChanges";
            this.materialbtnSaveLoad.UseVisualStyleBackColor = true;
            this.materialbtnSaveLoad.Click += new System.EventHandler(this.materialbtnSaveLoad_Click);
            // 
            // materialbtnNewLoad
            // 
            this.materialbtnNewLoad.AllowDrop = true;
            this.materialbtnNewLoad.AutoSize = true;
            this.materialbtnNewLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialbtnNewLoad.Depth = 0;
            this.materialbtnNewLoad.Icon = null;
            this.materialbtnNewLoad.Location = new System.Drawing.Point(34, 404);
            this.materialbtnNewLoad.MouseState = MaterialSkin.MouseState.OUT;
            this.materialbtnNewLoad.Name = "materialbtnNewLoad";
            this.materialbtnNewLoad.Primary = true;
            this.materialbtnNewLoad.Size = new System.Drawing.Size(88, 36);
            this.materialbtnNewLoad.TabIndex = 175;
            this.materialbtnNewLoad.Text = "Enter \r\nNew Load";
            this.materialbtnNewLoad.UseVisualStyleBackColor = true;
            this.materialbtnNewLoad.Click += new System.EventHandler(this.materialbtnNewLoad_Click);
            this.materialbtnNewLoad.DragDrop += new System.Windows.Forms.DragEventHandler(this.materialbtnNewLoad_DragDrop);
            this.materialbtnNewLoad.DragOver += new System.Windows.Forms.DragEventHandler(this.materialbtnNewLoad_DragOver);
            // 
            // materialOtherTitle
            // 
            this.materialOtherTitle.BackColor = System.Drawing.SystemColors.Info;
            this.materialOtherTitle.Depth = 0;
            this.materialOtherTitle.Hint = "";
            this.materialOtherTitle.Location = new System.Drawing.Point(122, 343);
            this.materialOtherTitle.MaxLength = 32767;
            this.materialOtherTitle.MouseState = MaterialSkin.MouseState.OUT;
            this.materialOtherTitle.Name = "materialOtherTitle";
            this.materialOtherTitle.PasswordChar = '\0';
            this.materialOtherTitle.SelectedText = "";
            this.materialOtherTitle.SelectionLength = 0;
            this.materialOtherTitle.SelectionStart = 0;
            this.materialOtherTitle.Size = new System.Drawing.Size(166, 23);
            this.materialOtherTitle.TabIndex = 14;
            this.materialOtherTitle.TabStop = false;
            this.materialOtherTitle.UseSystemPasswordChar = false;
            // 
            // materialLabel20
            // 
            this.materialLabel20.AutoSize = true;
            this.materialLabel20.Depth = 0;
            this.materialLabel20.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel20.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel20.Location = new System.Drawing.Point(33, 345);
            this.materialLabel20.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel20.Name = "materialLabel20";
            this.materialLabel20.Size = new System.Drawing.Size(83, 19);
            this.materialLabel20.TabIndex = 173;
            this.materialLabel20.Text = "Other Title:";
            // 
            // materialOtherAmount
            // 
            this.materialOtherAmount.BackColor = System.Drawing.SystemColors.Info;
            this.materialOtherAmount.Depth = 0;
            this.materialOtherAmount.Hint = "";
            this.materialOtherAmount.Location = new System.Drawing.Point(142, 319);
            this.materialOtherAmount.MaxLength = 32767;
            this.materialOtherAmount.MouseState = MaterialSkin.MouseState.OUT;
            this.materialOtherAmount.Name = "materialOtherAmount";
            this.materialOtherAmount.PasswordChar = '\0';
            this.materialOtherAmount.SelectedText = "";
            this.materialOtherAmount.SelectionLength = 0;
            this.materialOtherAmount.SelectionStart = 0;
            this.materialOtherAmount.Size = new System.Drawing.Size(146, 23);
            this.materialOtherAmount.TabIndex = 13;
            this.materialOtherAmount.TabStop = false;
            this.materialOtherAmount.UseSystemPasswordChar = false;
            this.materialOtherAmount.Leave += new System.EventHandler(this.materialOtherAmount_Leave);
            // 
            // materialLabel21
            // 
            this.materialLabel21.AutoSize = true;
            this.materialLabel21.Depth = 0;
            this.materialLabel21.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel21.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel21.Location = new System.Drawing.Point(33, 321);
            this.materialLabel21.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel21.Name = "materialLabel21";
            this.materialLabel21.Size = new System.Drawing.Size(106, 19);
            this.materialLabel21.TabIndex = 171;
            this.materialLabel21.Text = "Other Amount:";
            // 
            // materiallblLastLoad
            // 
            this.materiallblLastLoad.AutoSize = true;
            this.materiallblLastLoad.Depth = 0;
            this.materiallblLastLoad.Font = new System.Drawing.Font("Roboto", 11F);
            this.materiallblLastLoad.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materiallblLastLoad.Location = new System.Drawing.Point(455, 159);
            this.materiallblLastLoad.MouseState = MaterialSkin.MouseState.OUT;
            this.materiallblLastLoad.Name = "materiallblLastLoad";
            this.materiallblLastLoad.Size = new System.Drawing.Size(84, 19);
            this.materiallblLastLoad.TabIndex = 170;
            this.materiallblLastLoad.Text = "Last Load#";
            this.materiallblLastLoad.Visible = false;
            // 
            // materialCarrierPercent
            // 
            this.materialCarrierPercent.BackColor = System.Drawing.SystemColors.Info;
            this.materialCarrierPercent.Depth = 0;
            this.materialCarrierPercent.Hint = "";
            this.materialCarrierPercent.Location = new System.Drawing.Point(179, 367);
            this.materialCarrierPercent.MaxLength = 32767;
            this.materialCarrierPercent.MouseState = MaterialSkin.MouseState.OUT;
            this.materialCarrierPercent.Name = "materialCarrierPercent";
            this.materialCarrierPercent.PasswordChar = '\0';
            this.materialCarrierPercent.SelectedText = "";
            this.materialCarrierPercent.SelectionLength = 0;
            this.materialCarrierPercent.SelectionStart = 0;
            this.materialCarrierPercent.Size = new System.Drawing.Size(109, 23);
            this.materialCarrierPercent.TabIndex = 15;
            this.materialCarrierPercent.TabStop = false;
            this.materialCarrierPercent.UseSystemPasswordChar = false;
            this.materialCarrierPercent.Click += new System.EventHandler(this.materialCarrierPercent_Leave);
            this.materialCarrierPercent.Leave += new System.EventHandler(this.materialCarrierPercent_Leave);
            // 
            // materialLabel18
            // 
            this.materialLabel18.AutoSize = true;
            this.materialLabel18.Depth = 0;
            this.materialLabel18.Font = new System.Drawing.Font("Roboto", 11F);
            this.materialLabel18.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel18.Location = new System.Drawing.Point(33, 369);
            this.materialLabel18.MouseState = MaterialSkin.MouseState.OUT;
            this.materialLabel18.Name = "materialLabel18";
            this.materialLabel18.Size = new System.Drawing.Size(113, 19);
            this.materialLabel18.TabIndex = 168;
            this.materialLabel18.Text = "Carrier Percent:";
            // 
            // materialtxtStop12Time
            // 
            this.materialtxtStop12Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop12Time.Depth = 0;
            this.materialtxtStop12Time.Hint = "";
            this.materialtxtStop12Time.Location = new System.Drawing.Point(470, 752);
            this.materialtxtStop12Time.MaxLength = 32767;
            this.materialtxtStop12Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop12Time.Name = "materialtxtStop12Time";
            this.materialtxtStop12Time.PasswordChar = '\0';
            this.materialtxtStop12Time.SelectedText = "";
            this.materialtxtStop12Time.SelectionLength = 0;
            this.materialtxtStop12Time.SelectionStart = 0;
            this.materialtxtStop12Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop12Time.TabIndex = 167;
            this.materialtxtStop12Time.TabStop = false;
            this.materialtxtStop12Time.UseSystemPasswordChar = false;
            this.materialtxtStop12Time.Leave += new System.EventHandler(this.materialtxtStop12Time_Leave);
            // 
            // materialtxtStop12Date
            // 
            this.materialtxtStop12Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop12Date.Depth = 0;
            this.materialtxtStop12Date.Hint = "";
            this.materialtxtStop12Date.Location = new System.Drawing.Point(375, 752);
            this.materialtxtStop12Date.MaxLength = 32767;
            this.materialtxtStop12Date.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop12Date.Name = "materialtxtStop12Date";
            this.materialtxtStop12Date.PasswordChar = '\0';
            this.materialtxtStop12Date.SelectedText = "";
            this.materialtxtStop12Date.SelectionLength = 0;
            this.materialtxtStop12Date.SelectionStart = 0;
            this.materialtxtStop12Date.Size = new System.Drawing.Size(87, 23);
            this.materialtxtStop12Date.TabIndex = 166;
            this.materialtxtStop12Date.TabStop = false;
            this.materialtxtStop12Date.UseSystemPasswordChar = false;
            this.materialtxtStop12Date.Leave += new System.EventHandler(this.materialtxtStop12Date_Leave);
            // 
            // materialtxtStop12Address
            // 
            this.materialtxtStop12Address.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop12Address.Depth = 0;
            this.materialtxtStop12Address.Hint = "";
            this.materialtxtStop12Address.Location = new System.Drawing.Point(84, 752);
            this.materialtxtStop12Address.MaxLength = 32767;
            this.materialtxtStop12Address.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop12Address.Name = "materialtxtStop12Address";
            this.materialtxtStop12Address.PasswordChar = '\0';
            this.materialtxtStop12Address.SelectedText = "";
            this.materialtxtStop12Address.SelectionLength = 0;
            this.materialtxtStop12Address.SelectionStart = 0;
            this.materialtxtStop12Address.Size = new System.Drawing.Size(285, 23);
            this.materialtxtStop12Address.TabIndex = 165;
            this.materialtxtStop12Address.TabStop = false;
            this.materialtxtStop12Address.UseSystemPasswordChar = false;
            this.materialtxtStop12Address.Leave += new System.EventHandler(this.materialtxtStop12Address_Leave);
            // 
            // materialtxtStop12
            // 
            this.materialtxtStop12.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop12.Depth = 0;
            this.materialtxtStop12.Hint = "";
            this.materialtxtStop12.Location = new System.Drawing.Point(36, 752);
            this.materialtxtStop12.MaxLength = 32767;
            this.materialtxtStop12.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop12.Name = "materialtxtStop12";
            this.materialtxtStop12.PasswordChar = '\0';
            this.materialtxtStop12.SelectedText = "";
            this.materialtxtStop12.SelectionLength = 0;
            this.materialtxtStop12.SelectionStart = 0;
            this.materialtxtStop12.Size = new System.Drawing.Size(42, 23);
            this.materialtxtStop12.TabIndex = 164;
            this.materialtxtStop12.TabStop = false;
            this.materialtxtStop12.UseSystemPasswordChar = false;
            // 
            // materialtxtStop11Time
            // 
            this.materialtxtStop11Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop11Time.Depth = 0;
            this.materialtxtStop11Time.Hint = "";
            this.materialtxtStop11Time.Location = new System.Drawing.Point(470, 728);
            this.materialtxtStop11Time.MaxLength = 32767;
            this.materialtxtStop11Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop11Time.Name = "materialtxtStop11Time";
            this.materialtxtStop11Time.PasswordChar = '\0';
            this.materialtxtStop11Time.SelectedText = "";
            this.materialtxtStop11Time.SelectionLength = 0;
            this.materialtxtStop11Time.SelectionStart = 0;
            this.materialtxtStop11Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop11Time.TabIndex = 163;
            this.materialtxtStop11Time.TabStop = false;
            this.materialtxtStop11Time.UseSystemPasswordChar = false;
            this.materialtxtStop11Time.Leave += new System.EventHandler(this.materialtxtStop11Time_Leave);
            // 
            // materialtxtStop11Date
            // 
            this.materialtxtStop11Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop11Date.Depth = 0;
            this.materialtxtStop11Date.Hint = "";
            this.materialtxtStop11Date.Location = new System.Drawing.Point(375, 728);
            this.materialtxtStop11Date.MaxLength = 32767;
            this.materialtxtStop11Date.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop11Date.Name = "materialtxtStop11Date";
            this.materialtxtStop11Date.PasswordChar = '\0';
            this.materialtxtStop11Date.SelectedText = "";
            this.materialtxtStop11Date.SelectionLength = 0;
            this.materialtxtStop11Date.SelectionStart = 0;
            this.materialtxtStop11Date.Size = new System.Drawing.Size(87, 23);
            this.materialtxtStop11Date.TabIndex = 162;
            this.materialtxtStop11Date.TabStop = false;
            this.materialtxtStop11Date.UseSystemPasswordChar = false;
            this.materialtxtStop11Date.Leave += new System.EventHandler(this.materialtxtStop11Date_Leave);
            // 
            // materialtxtStop11Address
            // 
            this.materialtxtStop11Address.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop11Address.Depth = 0;
            this.materialtxtStop11Address.Hint = "";
            this.materialtxtStop11Address.Location = new System.Drawing.Point(84, 728);
            this.materialtxtStop11Address.MaxLength = 32767;
            this.materialtxtStop11Address.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop11Address.Name = "materialtxtStop11Address";
            this.materialtxtStop11Address.PasswordChar = '\0';
            this.materialtxtStop11Address.SelectedText = "";
            this.materialtxtStop11Address.SelectionLength = 0;
            this.materialtxtStop11Address.SelectionStart = 0;
            this.materialtxtStop11Address.Size = new System.Drawing.Size(285, 23);
            this.materialtxtStop11Address.TabIndex = 161;
            this.materialtxtStop11Address.TabStop = false;
            this.materialtxtStop11Address.UseSystemPasswordChar = false;
            this.materialtxtStop11Address.Leave += new System.EventHandler(this.materialtxtStop11Address_Leave);
            // 
            // materialtxtStop11
            // 
            this.materialtxtStop11.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop11.Depth = 0;
            this.materialtxtStop11.Hint = "";
            this.materialtxtStop11.Location = new System.Drawing.Point(36, 728);
            this.materialtxtStop11.MaxLength = 32767;
            this.materialtxtStop11.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop11.Name = "materialtxtStop11";
            this.materialtxtStop11.PasswordChar = '\0';
            this.materialtxtStop11.SelectedText = "";
            this.materialtxtStop11.SelectionLength = 0;
            this.materialtxtStop11.SelectionStart = 0;
            this.materialtxtStop11.Size = new System.Drawing.Size(42, 23);
            this.materialtxtStop11.TabIndex = 160;
            this.materialtxtStop11.TabStop = false;
            this.materialtxtStop11.UseSystemPasswordChar = false;
            // 
            // materialtxtStop10Time
            // 
            this.materialtxtStop10Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop10Time.Depth = 0;
            this.materialtxtStop10Time.Hint = "";
            this.materialtxtStop10Time.Location = new System.Drawing.Point(470, 704);
            this.materialtxtStop10Time.MaxLength = 32767;
            this.materialtxtStop10Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop10Time.Name = "materialtxtStop10Time";
            this.materialtxtStop10Time.PasswordChar = '\0';
            this.materialtxtStop10Time.SelectedText = "";
            this.materialtxtStop10Time.SelectionLength = 0;
            this.materialtxtStop10Time.SelectionStart = 0;
            this.materialtxtStop10Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop10Time.TabIndex = 159;
            this.materialtxtStop10Time.TabStop = false;
            this.materialtxtStop10Time.UseSystemPasswordChar = false;
            this.materialtxtStop10Time.Leave += new System.EventHandler(this.materialtxtStop10Time_Leave);
            // 
            // materialtxtStop10Date
            // 
            this.materialtxtStop10Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop10Date.Depth = 0;
            this.materialtxtStop10Date.Hint = "";
            this.materialtxtStop10Date.Location = new System.Drawing.Point(375, 704);
            this.materialtxtStop10Date.MaxLength = 32767;
            this.materialtxtStop10Date.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop10Date.Name = "materialtxtStop10Date";
            this.materialtxtStop10Date.PasswordChar = '\0';
            this.materialtxtStop10Date.SelectedText = "";
            this.materialtxtStop10Date.SelectionLength = 0;
            this.materialtxtStop10Date.SelectionStart = 0;
            this.materialtxtStop10Date.Size = new System.Drawing.Size(87, 23);
            this.materialtxtStop10Date.TabIndex = 158;
            this.materialtxtStop10Date.TabStop = false;
            this.materialtxtStop10Date.UseSystemPasswordChar = false;
            this.materialtxtStop10Date.Leave += new System.EventHandler(this.materialtxtStop10Date_Leave);
            // 
            // materialtxtStop10Address
            // 
            this.materialtxtStop10Address.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop10Address.Depth = 0;
            this.materialtxtStop10Address.Hint = "";
            this.materialtxtStop10Address.Location = new System.Drawing.Point(84, 704);
            this.materialtxtStop10Address.MaxLength = 32767;
            this.materialtxtStop10Address.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop10Address.Name = "materialtxtStop10Address";
            this.materialtxtStop10Address.PasswordChar = '\0';
            this.materialtxtStop10Address.SelectedText = "";
            this.materialtxtStop10Address.SelectionLength = 0;
            this.materialtxtStop10Address.SelectionStart = 0;
            this.materialtxtStop10Address.Size = new System.Drawing.Size(285, 23);
            this.materialtxtStop10Address.TabIndex = 157;
            this.materialtxtStop10Address.TabStop = false;
            this.materialtxtStop10Address.UseSystemPasswordChar = false;
            this.materialtxtStop10Address.Leave += new System.EventHandler(this.materialtxtStop10Address_Leave);
            // 
            // materialtxtStop10
            // 
            this.materialtxtStop10.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop10.Depth = 0;
            this.materialtxtStop10.Hint = "";
            this.materialtxtStop10.Location = new System.Drawing.Point(36, 704);
            this.materialtxtStop10.MaxLength = 32767;
            this.materialtxtStop10.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop10.Name = "materialtxtStop10";
            this.materialtxtStop10.PasswordChar = '\0';
            this.materialtxtStop10.SelectedText = "";
            this.materialtxtStop10.SelectionLength = 0;
            this.materialtxtStop10.SelectionStart = 0;
            this.materialtxtStop10.Size = new System.Drawing.Size(42, 23);
            this.materialtxtStop10.TabIndex = 156;
            this.materialtxtStop10.TabStop = false;
            this.materialtxtStop10.UseSystemPasswordChar = false;
            // 
            // materialtxtStop9Time
            // 
            this.materialtxtStop9Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop9Time.Depth = 0;
            this.materialtxtStop9Time.Hint = "";
            this.materialtxtStop9Time.Location = new System.Drawing.Point(470, 680);
            this.materialtxtStop9Time.MaxLength = 32767;
            this.materialtxtStop9Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop9Time.Name = "materialtxtStop9Time";
            this.materialtxtStop9Time.PasswordChar = '\0';
            this.materialtxtStop9Time.SelectedText = "";
            this.materialtxtStop9Time.SelectionLength = 0;
            this.materialtxtStop9Time.SelectionStart = 0;
            this.materialtxtStop9Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop9Time.TabIndex = 155;
            this.materialtxtStop9Time.TabStop = false;
            this.materialtxtStop9Time.UseSystemPasswordChar = false;
            this.materialtxtStop9Time.Leave += new System.EventHandler(this.materialtxtStop9Time_Leave);
            // 
            // materialtxtStop9Date
            // 
            this.materialtxtStop9Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop9Date.Depth = 0;
            this.materialtxtStop9Date.Hint = "";
            this.materialtxtStop9Date.Location = new System.Drawing.Point(375, 680);
            this.materialtxtStop9Date.MaxLength = 32767;
            this.materialtxtStop9Date.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop9Date.Name = "materialtxtStop9Date";
            this.materialtxtStop9Date.PasswordChar = '\0';
            this.materialtxtStop9Date.SelectedText = "";
            this.materialtxtStop9Date.SelectionLength = 0;
            this.materialtxtStop9Date.SelectionStart = 0;
            this.materialtxtStop9Date.Size = new System.Drawing.Size(87, 23);
            this.materialtxtStop9Date.TabIndex = 154;
            this.materialtxtStop9Date.TabStop = false;
            this.materialtxtStop9Date.UseSystemPasswordChar = false;
            this.materialtxtStop9Date.Leave += new System.EventHandler(this.materialtxtStop9Date_Leave);
            // 
            // materialtxtStop9Address
            // 
            this.materialtxtStop9Address.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop9Address.Depth = 0;
            this.materialtxtStop9Address.Hint = "";
            this.materialtxtStop9Address.Location = new System.Drawing.Point(84, 680);
            this.materialtxtStop9Address.MaxLength = 32767;
            this.materialtxtStop9Address.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop9Address.Name = "materialtxtStop9Address";
            this.materialtxtStop9Address.PasswordChar = '\0';
            this.materialtxtStop9Address.SelectedText = "";
            this.materialtxtStop9Address.SelectionLength = 0;
            this.materialtxtStop9Address.SelectionStart = 0;
            this.materialtxtStop9Address.Size = new System.Drawing.Size(285, 23);
            this.materialtxtStop9Address.TabIndex = 153;
            this.materialtxtStop9Address.TabStop = false;
            this.materialtxtStop9Address.UseSystemPasswordChar = false;
            this.materialtxtStop9Address.Leave += new System.EventHandler(this.materialtxtStop9Address_Leave);
            // 
            // materialtxtStop9
            // 
            this.materialtxtStop9.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop9.Depth = 0;
            this.materialtxtStop9.Hint = "";
            this.materialtxtStop9.Location = new System.Drawing.Point(36, 680);
            this.materialtxtStop9.MaxLength = 32767;
            this.materialtxtStop9.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop9.Name = "materialtxtStop9";
            this.materialtxtStop9.PasswordChar = '\0';
            this.materialtxtStop9.SelectedText = "";
            this.materialtxtStop9.SelectionLength = 0;
            this.materialtxtStop9.SelectionStart = 0;
            this.materialtxtStop9.Size = new System.Drawing.Size(42, 23);
            this.materialtxtStop9.TabIndex = 152;
            this.materialtxtStop9.TabStop = false;
            this.materialtxtStop9.UseSystemPasswordChar = false;
            // 
            // materialtxtStop8Time
            // 
            this.materialtxtStop8Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop8Time.Depth = 0;
            this.materialtxtStop8Time.Hint = "";
            this.materialtxtStop8Time.Location = new System.Drawing.Point(470, 656);
            this.materialtxtStop8Time.MaxLength = 32767;
            this.materialtxtStop8Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop8Time.Name = "materialtxtStop8Time";
            this.materialtxtStop8Time.PasswordChar = '\0';
            this.materialtxtStop8Time.SelectedText = "";
            this.materialtxtStop8Time.SelectionLength = 0;
            this.materialtxtStop8Time.SelectionStart = 0;
            this.materialtxtStop8Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop8Time.TabIndex = 151;
            this.materialtxtStop8Time.TabStop = false;
            this.materialtxtStop8Time.UseSystemPasswordChar = false;
            this.materialtxtStop8Time.Leave += new System.EventHandler(this.materialtxtStop8Time_Leave);
            // 
            // materialtxtStop8Date
            // 
            this.materialtxtStop8Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop8Date.Depth = 0;
            this.materialtxtStop8Date.Hint = "";
            this.materialtxtStop8Date.Location = new System.Drawing.Point(375, 656);
            this.materialtxtStop8Date.MaxLength = 32767;
            this.materialtxtStop8Date.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop8Date.Name = "materialtxtStop8Date";
            this.materialtxtStop8Date.PasswordChar = '\0';
            this.materialtxtStop8Date.SelectedText = "";
            this.materialtxtStop8Date.SelectionLength = 0;
            this.materialtxtStop8Date.SelectionStart = 0;
            this.materialtxtStop8Date.Size = new System.Drawing.Size(87, 23);
            this.materialtxtStop8Date.TabIndex = 150;
            this.materialtxtStop8Date.TabStop = false;
            this.materialtxtStop8Date.UseSystemPasswordChar = false;
            this.materialtxtStop8Date.Leave += new System.EventHandler(this.materialtxtStop8Date_Leave);
            // 
            // materialtxtStop8Address
            // 
            this.materialtxtStop8Address.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop8Address.Depth = 0;
            this.materialtxtStop8Address.Hint = "";
            this.materialtxtStop8Address.Location = new System.Drawing.Point(84, 656);
            this.materialtxtStop8Address.MaxLength = 32767;
            this.materialtxtStop8Address.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop8Address.Name = "materialtxtStop8Address";
            this.materialtxtStop8Address.PasswordChar = '\0';
            this.materialtxtStop8Address.SelectedText = "";
            this.materialtxtStop8Address.SelectionLength = 0;
            this.materialtxtStop8Address.SelectionStart = 0;
            this.materialtxtStop8Address.Size = new System.Drawing.Size(285, 23);
            this.materialtxtStop8Address.TabIndex = 149;
            this.materialtxtStop8Address.TabStop = false;
            this.materialtxtStop8Address.UseSystemPasswordChar = false;
            this.materialtxtStop8Address.Leave += new System.EventHandler(this.materialtxtStop8Address_Leave);
            // 
            // materialtxtStop8
            // 
            this.materialtxtStop8.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop8.Depth = 0;
            this.materialtxtStop8.Hint = "";
            this.materialtxtStop8.Location = new System.Drawing.Point(36, 656);
            this.materialtxtStop8.MaxLength = 32767;
            this.materialtxtStop8.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop8.Name = "materialtxtStop8";
            this.materialtxtStop8.PasswordChar = '\0';
            this.materialtxtStop8.SelectedText = "";
            this.materialtxtStop8.SelectionLength = 0;
            this.materialtxtStop8.SelectionStart = 0;
            this.materialtxtStop8.Size = new System.Drawing.Size(42, 23);
            this.materialtxtStop8.TabIndex = 148;
            this.materialtxtStop8.TabStop = false;
            this.materialtxtStop8.UseSystemPasswordChar = false;
            // 
            // materialtxtStop7Time
            // 
            this.materialtxtStop7Time.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop7Time.Depth = 0;
            this.materialtxtStop7Time.Hint = "";
            this.materialtxtStop7Time.Location = new System.Drawing.Point(470, 632);
            this.materialtxtStop7Time.MaxLength = 32767;
            this.materialtxtStop7Time.MouseState = MaterialSkin.MouseState.OUT;
            this.materialtxtStop7Time.Name = "materialtxtStop7Time";
            this.materialtxtStop7Time.PasswordChar = '\0';
            this.materialtxtStop7Time.SelectedText = "";
            this.materialtxtStop7Time.SelectionLength = 0;
            this.materialtxtStop7Time.SelectionStart = 0;
            this.materialtxtStop7Time.Size = new System.Drawing.Size(74, 23);
            this.materialtxtStop7Time.TabIndex = 147;
            this.materialtxtStop7Time.TabStop = false;
            this.materialtxtStop7Time.UseSystemPasswordChar = false;
            this.materialtxtStop7Time.Leave += new System.EventHandler(this.materialtxtStop7Time_Leave);
            // 
            // materialtxtStop7Date
            // 
            this.materialtxtStop7Date.BackColor = System.Drawing.SystemColors.Info;
            this.materialtxtStop7Date.Depth = 0;
            this.materialtxtStop7Date.Hint = "";
        }
    }
}
