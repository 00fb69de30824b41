// Stand-in for the PdfViewerNet viewer control and the PdfPrintingNet names the designers set;
// neither package is served. It shows every page of a PDF, rendered to PNG by poppler-utils'
// pdftoppm, one under the other at the control's width. Only the members the project sets or calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PdfPrintingNet
{
    public class PdfPrint
    {
        public enum ScaleTypes { Custom }
    }
}

namespace PdfViewerNet
{
    public enum PageViewType { FitToWidth }

    public class PdfViewer : UserControl
    {
        readonly Label toolbar = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

        public PdfViewer()
        {
            Controls.Add(pages);
            Controls.Add(toolbar);
            pages.Resize += (s, e) => fitPages();
        }

        public bool AutoPageSize { get; set; }
        public Color BackgroundColor { get { return pages.BackColor; } set { pages.BackColor = value; } }
        public Color BorderColor { get; set; }
        public bool ContextMenuDisabled { get; set; }
        public bool DisableParentShortcuts { get; set; }
        public bool DisablePdfViewerShortcuts { get; set; }
        public bool DisablePrinting { get; set; }
        public bool ImageSelectionDisabled { get; set; }
        public string InitialOpenDirectory { get; set; }
        public string InitialOpenFileName { get; set; }
        public bool IsCalledFromWPF { get; set; }
        public bool IsPrintAutoRotate { get; set; }
        public bool IsPrintContentCentered { get; set; }
        public bool IsToolbarVisible { get { return toolbar.Visible; } set { toolbar.Visible = value; } }
        public bool OverridePrinterResolution { get; set; }
        public System.Drawing.Printing.PrinterResolution PrinterResolution { get; set; }
        public PdfPrintingNet.PdfPrint.ScaleTypes PrintScale { get; set; }
        public Color SelectionColor { get; set; }
        public bool SelectionDisabled { get; set; }
        public bool ShowBookmarks { get; set; }
        public bool SupressErrorMessageInPrint { get; set; }
        public bool TextSelectionDisabled { get; set; }
        public Color ToolbarBackgroundColor { get { return toolbar.BackColor; } set { toolbar.BackColor = value; } }
        public bool ToolbarBookmarkVisible { get; set; }
        public bool ToolbarDocumentInfoVisible { get; set; }
        public bool ToolbarEmailVisible { get; set; }
        public bool ToolbarOpenVisible { get; set; }
        public bool ToolbarPageViewTypeVisible { get; set; }
        public bool ToolbarPageVisible { get; set; }
        public bool ToolbarPrintVisible { get; set; }
        public bool ToolbarRotateVisible { get; set; }
        public bool ToolbarSaveVisible { get; set; }
        public bool ToolbarSearchVisible { get; set; }
        public bool ToolbarTooltipVisible { get; set; }
        public bool ToolbarVisitedPagesVisible { get; set; }
        public bool ToolbarZoomVisible { get; set; }
        public PageViewType ViewType { get; set; }
        public string Watermark { get; set; }
        public float ZoomValue { get; set; } = 100f;

        /// <summary>True once the last opened file gave at least one page.</summary>
        public bool IsDocumentLoaded { get; private set; }

        public void OpenDocument(string path, string password)
        {
            OpenDocument(path, password, true, true);
        }

        public void OpenDocument(string path, string password, bool unusedA, bool unusedB)
        {
            foreach (Control c in pages.Controls.Cast<Control>().ToList()) { pages.Controls.Remove(c); c.Dispose(); }
            IsDocumentLoaded = false;
            toolbar.Text = "";
            if (!File.Exists(path)) { return; }

            string dir = Path.Combine(Path.GetTempPath(), "pdfviewer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var args = "-r 96 -png " + (string.IsNullOrEmpty(password) ? "" : "-upw \"" + password + "\" ") + "\"" + path + "\" \"" + Path.Combine(dir, "p") + "\"";
                using (var p = Process.Start(new ProcessStartInfo("pdftoppm", args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true }))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
                // pdftoppm pads page numbers to the width of the page count, so order by number.
                var files = Directory.GetFiles(dir, "p-*.png").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(2))).ToList();
                foreach (var f in files)
                {
                    Image img;
                    using (var ms = new MemoryStream(File.ReadAllBytes(f))) { img = new Bitmap(Image.FromStream(ms)); }
                    pages.Controls.Add(new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(3), BackColor = Color.White });
                }
                IsDocumentLoaded = files.Count > 0;
                toolbar.Text = "  " + Path.GetFileName(path) + "   (" + files.Count + " page" + (files.Count == 1 ? "" : "s") + ")";
                fitPages();
            }
            catch (Exception) { }
            finally
            {
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        void fitPages()
        {
            int width = Math.Max(50, pages.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 8);
            foreach (PictureBox pb in pages.Controls.OfType<PictureBox>())
            {
                pb.Size = new Size(width, (int)((long)pb.Image.Height * width / Math.Max(1, pb.Image.Width)));
            }
        }
    }
}
