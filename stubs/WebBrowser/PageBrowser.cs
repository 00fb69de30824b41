// Stand-in for System.Windows.Forms.WebBrowser, whose engine Mono does not have here (Navigate
// does nothing and DocumentCompleted never fires). It fetches the page (through
// SyneRex.Stubs.OutsidePages), keeps its HTML in DocumentText, shows the page's text, and raises
// DocumentCompleted, as the safety window's regulation and carrier-search tabs expect.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyneRex.Stubs
{
    public class PageBrowser : Control
    {
        private readonly TextBox view = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = true };
        private string documentText = "";

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public PageBrowser()
        {
            Controls.Add(view);
        }

        public bool ScriptErrorsSuppressed { get; set; }

        public Uri Url { get; private set; }

        public string DocumentText
        {
            get { return documentText; }
            set { show(value ?? "", new Uri("about:blank")); }
        }

        public void Navigate(string urlString)
        {
            SynchronizationContext ui = SynchronizationContext.Current;
            Task.Run(() => OutsidePages.Fetch(urlString)).ContinueWith(t =>
            {
                Uri uri;
                Uri.TryCreate(urlString, UriKind.Absolute, out uri);
                if (ui != null) { ui.Post(_ => show(t.Result, uri), null); } else { show(t.Result, uri); }
            });
        }

        private void show(string html, Uri url)
        {
            documentText = html;
            Url = url;
            string text = Regex.Replace(html, @"<(script|style|title)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</p>|</tr>|</h\d>|</div>|</li>", "\r\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", " "));
            view.Text = Regex.Replace(text, @"[ \t]+", " ").Trim();
            DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(url));
        }
    }
}
