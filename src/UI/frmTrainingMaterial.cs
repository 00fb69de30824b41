/*
 * Shows training videos in an embedded media player. Rows come from tblListItems with category
 * TrainingVideos, limited to rows with no MC_Number or the current frmELNEBEX._MC. The shared
 * trainingVideos table fills both combo boxes: one with videos, one with the distinct Other1
 * values used as departments. Picking a department rebinds the video list to a filtered copy of
 * that table. A hint panel is shown on load and on refresh, and timerTraining slides it down and
 * right until it hides.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    public class frmTrainingMaterial : Form
    {
        private IContainer components;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private WebBrowser webBrowser1;
        private Button btnViewVideo;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ComboBox cmbTrainingVideos;
        private Label label1;
        private TabPage tabPage2;
        private Button btnUpdateTrainingVideos;
        private ComboBox cmbTrainingDepartment;
        private Label label2;
        private Panel panel1;
        private PictureBox pictureBoxTrainingSelection;
        private Label label3;
        private Timer timerTraining;

        DataTable trainingVideos = new DataTable();

        public frmTrainingMaterial()
        {
            InitializeComponent();
            this.TopMost = true;
            this.updateTrainingMaterial();
            this.BackColor = frmELNEBEX.lightNavy2;

            btnUpdateTrainingVideos.BackColor = btnViewVideo.BackColor = frmELNEBEX.lightNavy2;
            btnUpdateTrainingVideos.ForeColor = btnViewVideo.ForeColor = frmELNEBEX.lightLightGrayText;

            timerTraining.Start();

            this.MaximumSize = new Size(1403, 991);
            this.MinimumSize = new Size(1375, 558);

            // TopMost is set at the start of construction and cleared here, so it applies only
            // while the constructor runs.
            this.TopMost = false;
        }

        /// <summary>
        /// The designer sets no Interval, so the first tick comes at the default 100 ms. While the
        /// panel is visible, later ticks come every 10 ms.
        /// </summary>
        private void timerTraining_Tick(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                timerTraining.Interval = 10;
                var currentTime = DateTime.Now.Ticks;

                // A tick is skipped only when DateTime.Now.Ticks has not advanced since the last
                // move.
                if (currentSecond != currentTime)
                {
                    currentSecond = currentTime;
                    panel1.Top += 1;
                    panel1.Height = 145;

                    // The panel starts at Top 300, so it moves straight down for 311 steps, then
                    // also moves right. After 431 steps (Top 731) it is hidden. The timer keeps
                    // firing but does nothing while the panel is hidden.
                    if (panel1.Top > 610)
                    {
                        panel1.Left += 1;
                    }

                    if (panel1.Top > 730)
                    {
                        panel1.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the raw DateTime.Now.Ticks value from the last panel move, not a count of seconds.
        /// </summary>
        private long currentSecond;

        // get training material
        private void updateTrainingMaterial()
        {
            // Any exception is swallowed, leaving the previous combo bindings and panel state as
            // they were.
            try
            {
                // Single quotes are doubled so the MC value stays inside the SQL string literal.
                var mc = $"{frmELNEBEX._MC}".Replace("'", "''");
                trainingVideos = getData.get_dt($"SELECT * FROM tblListItems WHERE Category = 'TrainingVideos' AND (MC_Number IS NULL OR MC_Number = '{mc}') AND Other1 IS NOT NULL ORDER BY Description ASC");

                cmbTrainingVideos.DataSource = trainingVideos;
                cmbTrainingVideos.ValueMember = "ListItem";
                cmbTrainingVideos.DisplayMember = "Description";

                // OrderBy before GroupBy keeps the department list alphabetical, since GroupBy
                // keeps the order in which keys first appear. The Dept members used below must
                // exist on deptChoice<string>.
                var departments = trainingVideos.AsEnumerable().Cast<DataRow>().OrderBy(dr => dr["Other1"].ToString()).GroupBy(dr => dr["Other1"].ToString()).Select(g => new deptChoice<string>(g.Key)).ToList();

                cmbTrainingDepartment.DataSource = departments;
                cmbTrainingDepartment.ValueMember = "Dept";
                cmbTrainingDepartment.DisplayMember = "Dept";

                // Resetting the position and showing the panel restarts the slide animation on
                // each refresh.
                panel1.Top = 300;
                panel1.Left = 60;
                panel1.Visible = true;
                panel1.BringToFront();
            }
            catch
            {
            }
        }

        // view video
        private void btnViewVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if(cmbTrainingVideos.SelectedValue != null)
                {
                    panel1.SendToBack();
                    panel1.Visible = false;

                    var video = cmbTrainingVideos.SelectedValue.ToString();
                    
                    if (!string.IsNullOrWhiteSpace(video))
                    {
                        var path = frmELNEBEX.doc_Destination + "\\1029\\";
                        var selectedVideoPath = video;
                        var internetCheck = video.Length >= 7 ? video.Substring(0, 7) : video;

                        if (!internetCheck.Contains("http"))
                        {
                            selectedVideoPath = path + video;
                        }

                        axWindowsMediaPlayer1.URL = selectedVideoPath;
                        axWindowsMediaPlayer1.settings.autoStart = true;
                    }
                }
            }
            catch
            {
            }
        }

        // update training videos
        private void btnUpdateTrainingVideos_Click(object sender, EventArgs e)
        {
            this.updateTrainingMaterial();
        }

        // filter training videos by dept
        private void cmbTrainingDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The displayed text is used as the department name. Blank text leaves the video list
            // unchanged.
            var selectedValue = cmbTrainingDepartment.Text.Trim();

            if (!string.IsNullOrWhiteSpace(selectedValue))
            {
                // Quotes are doubled for the RowFilter expression. ToTable copies the matching
                // rows, so trainingVideos keeps every row for the next filter.
                var dv = new DataView(trainingVideos)
                {
                    RowFilter = $"Other1 = '{selectedValue.Replace("'", "''")}'"
                };

                var newdt = dv.ToTable();

                cmbTrainingVideos.DataSource = newdt;
                cmbTrainingVideos.ValueMember = "ListItem";
                cmbTrainingVideos.DisplayMember = "Description";
            }
        }

        /// <summary>
        /// Clicking the picture hides the hint panel before the slide finishes.
        /// </summary>
        private void pictureBoxTrainingSelection_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }

        /// <summary>
        /// The timer was created with the components container, so disposing that container also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTrainingMaterial));
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.webBrowser1 = new WebBrowser();
            this.btnViewVideo = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.pictureBoxTrainingSelection = new PictureBox();
            this.cmbTrainingDepartment = new ComboBox();
            this.label2 = new Label();
            this.btnUpdateTrainingVideos = new Button();
            this.cmbTrainingVideos = new ComboBox();
            this.label1 = new Label();
            this.tabPage2 = new TabPage();
            this.timerTraining = new Timer(this.components);
            ((ISupportInitialize)this.axWindowsMediaPlayer1).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxTrainingSelection).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new Point(6, 6);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = (AxHost.State)resources.GetObject("axWindowsMediaPlayer1.OcxState");
            this.axWindowsMediaPlayer1.Size = new Size(1315, 415);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(212, 82);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(697, 617);
            this.webBrowser1.TabIndex = 1;
            // 
            // btnViewVideo
            // 
            this.btnViewVideo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnViewVideo.Location = new Point(1232, 424);
            this.btnViewVideo.Name = "btnViewVideo";
            this.btnViewVideo.Size = new Size(89, 29);
            this.btnViewVideo.TabIndex = 2;
            this.btnViewVideo.Text = "View Video";
            this.btnViewVideo.UseVisualStyleBackColor = true;
            this.btnViewVideo.Click += new EventHandler(this.btnViewVideo_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1335, 491);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.cmbTrainingDepartment);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnUpdateTrainingVideos);
            this.tabPage1.Controls.Add(this.cmbTrainingVideos);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.axWindowsMediaPlayer1);
            this.tabPage1.Controls.Add(this.btnViewVideo);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1327, 461);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Training Videos   ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.pictureBoxTrainingSelection);
            this.panel1.Location = new Point(56, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1246, 184);
            this.panel1.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 15F, FontStyle.Italic);
            this.label3.Location = new Point(165, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(863, 28);
            this.label3.TabIndex = 1;
            this.label3.Text = "To get started, follow the 3 steps below. (Buttons are located at the bottom of this Training Screen)";
            // 
            // pictureBoxTrainingSelection
            // 
            this.pictureBoxTrainingSelection.Image = SyneRex.Properties.Resources.Training_Selection_2;
            this.pictureBoxTrainingSelection.Location = new Point(22, 48);
            this.pictureBoxTrainingSelection.Name = "pictureBoxTrainingSelection";
            this.pictureBoxTrainingSelection.Size = new Size(1209, 102);
            this.pictureBoxTrainingSelection.TabIndex = 0;
            this.pictureBoxTrainingSelection.TabStop = false;
            this.pictureBoxTrainingSelection.Click += new EventHandler(this.pictureBoxTrainingSelection_Click);
            // 
            // cmbTrainingDepartment
            // 
            this.cmbTrainingDepartment.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmbTrainingDepartment.BackColor = Color.LightSkyBlue;
            this.cmbTrainingDepartment.FormattingEnabled = true;
            this.cmbTrainingDepartment.Location = new Point(520, 426);
            this.cmbTrainingDepartment.Name = "cmbTrainingDepartment";
            this.cmbTrainingDepartment.Size = new Size(205, 25);
            this.cmbTrainingDepartment.TabIndex = 7;
            this.cmbTrainingDepartment.SelectedIndexChanged += new EventHandler(this.cmbTrainingDepartment_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(340, 429);
            this.label2.Name = "label2";
            this.label2.Size = new Size(174, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "Select Training Department";
            // 
            // btnUpdateTrainingVideos
            // 
            this.btnUpdateTrainingVideos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnUpdateTrainingVideos.Location = new Point(6, 424);
            this.btnUpdateTrainingVideos.Name = "btnUpdateTrainingVideos";
            this.btnUpdateTrainingVideos.Size = new Size(176, 29);
            this.btnUpdateTrainingVideos.TabIndex = 5;
            this.btnUpdateTrainingVideos.Text = "Update Training Videos";
            this.btnUpdateTrainingVideos.UseVisualStyleBackColor = true;
            this.btnUpdateTrainingVideos.Click += new EventHandler(this.btnUpdateTrainingVideos_Click);
            // 
            // cmbTrainingVideos
            // 
            this.cmbTrainingVideos.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmbTrainingVideos.BackColor = Color.LightSkyBlue;
            this.cmbTrainingVideos.FormattingEnabled = true;
            this.cmbTrainingVideos.Location = new Point(868, 426);
            this.cmbTrainingVideos.Name = "cmbTrainingVideos";
            this.cmbTrainingVideos.Size = new Size(361, 25);
            this.cmbTrainingVideos.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(727, 429);
            this.label1.Name = "label1";
            this.label1.Size = new Size(135, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select Training Video";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.webBrowser1);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(1355, 894);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Training Material - Pending";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // timerTraining
            // 
            this.timerTraining.Tick += new EventHandler(this.timerTraining_Tick);
            // 
            // frmTrainingMaterial
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1359, 519);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("Segoe UI", 10F);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmTrainingMaterial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ELNEBEX - Training Material";
            ((ISupportInitialize)this.axWindowsMediaPlayer1).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBoxTrainingSelection).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
