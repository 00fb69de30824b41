// Stand-in for the Windows Media Player COM control (AxWMPLib), which does not exist outside
// Windows. It keeps the members frmTrainingMaterial uses: URL, settings.autoStart and OcxState.
// It plays nothing itself: it shows the video it was given and whether it was started.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public class Settings
        {
            private readonly AxWindowsMediaPlayer owner;
            private bool _autoStart = true;
            internal Settings(AxWindowsMediaPlayer owner) { this.owner = owner; }

            public bool autoStart
            {
                get { return _autoStart; }
                set { _autoStart = value; owner.Invalidate(); }
            }
        }

        private string _url = "";

        public AxWindowsMediaPlayer()
        {
            settings = new Settings(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public Settings settings { get; }

        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return _url; }
            set { _url = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// "Playing" once a video is set and auto-start is on, "Ready" with a video and no start,
        /// "Undefined" without a video.
        /// </summary>
        public string status
        {
            get { return _url == "" ? "Undefined" : settings.autoStart ? "Playing" : "Ready"; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, status + (_url == "" ? "" : ": " + _url), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
