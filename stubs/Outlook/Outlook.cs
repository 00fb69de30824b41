// Plain stand-in for the Outlook host program (Microsoft.Office.Interop.Outlook, COM), which is
// not served: only the members the program calls. Each account is a folder under the
// "outlookFolders" setting (e.g. /tmp/synerex/outlook/<address>/) holding the mail folders Inbox,
// Sent and Drafts as .eml files (MimeKit). Send files the message in the account's Sent folder,
// Display files it in Drafts and opens it in the desktop's mail viewer; the readers scan Inbox and
// Sent from disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MimeKit;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }
    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
    public enum OlDefaultFolders { olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }

    public class Application
    {
        internal static string Root
        {
            get
            {
                string root = ConfigurationManager.AppSettings["outlookFolders"] ?? Path.Combine(Path.GetTempPath(), "outlook");
                Directory.CreateDirectory(root);
                return root;
            }
        }

        public NameSpace Session { get { return new NameSpace(); } }
        public NameSpace GetNamespace(string type) { return new NameSpace(); }
        public MailItem CreateItem(OlItemType type) { return new MailItem(); }
    }

    public class NameSpace : _NameSpace { }

    public class _NameSpace
    {
        public Accounts Accounts { get { return new Accounts(); } }
        public Stores Stores { get { return new Stores(); } }
        public void SendAndReceive(bool showProgressDialog) { }
    }

    public class Account
    {
        public string DisplayName { get; internal set; }
        internal string Folder(string name)
        {
            string dir = Path.Combine(Application.Root, DisplayName, name);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class Accounts : IEnumerable
    {
        internal readonly List<Account> list = Directory.GetDirectories(Application.Root).OrderBy(d => d)
            .Select(d => new Account { DisplayName = Path.GetFileName(d) }).ToList();
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Store
    {
        public string DisplayName { get; internal set; }
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            string name = folder == OlDefaultFolders.olFolderInbox ? "Inbox" : folder == OlDefaultFolders.olFolderSentMail ? "Sent" : "Drafts";
            return new MAPIFolder(new Account { DisplayName = DisplayName }.Folder(name));
        }
    }

    public class Stores : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return new Accounts().list.Select(a => new Store { DisplayName = a.DisplayName }).GetEnumerator();
        }
    }

    public class MAPIFolder
    {
        public Items Items { get; }
        internal MAPIFolder(string dir) { Items = new Items(dir); }
    }

    /// <summary>The folder's messages, oldest first; indexes start at 1 as in Outlook.</summary>
    public class Items
    {
        readonly string[] files;
        internal Items(string dir) { files = Directory.GetFiles(dir, "*.eml").OrderBy(f => f).ToArray(); }
        public int Count { get { return files.Length; } }
        public MailItem this[int index]
        {
            get
            {
                if (index < 1 || index > files.Length) throw new IndexOutOfRangeException("Array index out of bounds.");
                return new MailItem(MimeMessage.Load(files[index - 1]));
            }
        }
    }

    public class Recipient
    {
        public string Address { get; internal set; }
        public int Type { get; set; } = (int)OlMailRecipientType.olTo;
        public bool Resolve() { return Address.Split(',', ';').All(a => string.IsNullOrWhiteSpace(a) || MailboxAddress.TryParse(a.Trim(), out _)); }
    }

    public class Recipients : IEnumerable
    {
        internal readonly List<Recipient> list = new List<Recipient>();
        public Recipient Add(string name) { var r = new Recipient { Address = name ?? "" }; list.Add(r); return r; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Attachment
    {
        internal MimeEntity part;
        internal string path;
        public string FileName { get { return path != null ? Path.GetFileName(path) : ((MimePart)part).FileName; } }
        public void SaveAsFile(string path)
        {
            if (this.path != null) { File.Copy(this.path, path, true); return; }
            using (var stream = File.Create(path)) ((MimePart)part).Content.DecodeTo(stream);
        }
    }

    public class Attachments
    {
        internal readonly List<Attachment> list = new List<Attachment>();
        public int Count { get { return list.Count; } }
        public Attachment this[int index] { get { return list[index - 1]; } }
        public Attachment Add(object source, object type = null, object position = null, object displayName = null)
        {
            string file = source.ToString();
            if (!File.Exists(file)) throw new FileNotFoundException("Cannot find this file. Verify the path and file name are correct.", file);
            var a = new Attachment { path = file };
            list.Add(a);
            return a;
        }
    }

    public class MailItem
    {
        string body = "", htmlBody;
        public string Subject { get; set; }
        public string Body { get { return body; } set { body = value ?? ""; htmlBody = null; } }
        public string HTMLBody
        {
            get { return htmlBody ?? body; }
            set
            {
                htmlBody = value ?? "";
                body = System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(htmlBody, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));
            }
        }
        public object RTFBody { get { return System.Text.Encoding.ASCII.GetBytes(@"{\rtf1 " + body + "}"); } }
        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();
        public Account SendUsingAccount { get; set; }
        public string SenderEmailAddress { get; private set; } = "";
        public string SenderName { get; private set; } = "";
        public DateTime ReceivedTime { get; private set; }
        public DateTime SentOn { get; private set; }
        public string To
        {
            get { return string.Join("; ", Recipients.list.Where(r => r.Type == (int)OlMailRecipientType.olTo).Select(r => r.Address)); }
        }

        public MailItem() { }

        internal MailItem(MimeMessage m)
        {
            Subject = m.Subject ?? "";
            if (m.HtmlBody != null) HTMLBody = m.HtmlBody; else Body = m.TextBody ?? "";
            var from = m.From.Mailboxes.FirstOrDefault();
            SenderEmailAddress = from?.Address ?? "";
            SenderName = from?.Name ?? SenderEmailAddress;
            ReceivedTime = SentOn = m.Date.LocalDateTime;
            foreach (var to in m.To.Mailboxes) Recipients.Add(to.Address);
            foreach (var a in m.Attachments) Attachments.list.Add(new Attachment { part = a });
        }

        MimeMessage ToMime(Account account, bool draft)
        {
            var m = new MimeMessage();
            m.From.Add(MailboxAddress.Parse(account.DisplayName.Contains("@") ? account.DisplayName : account.DisplayName + "@localhost"));
            foreach (var r in Recipients.list)
            {
                var list = r.Type == (int)OlMailRecipientType.olCC ? m.Cc : r.Type == (int)OlMailRecipientType.olBCC ? m.Bcc : m.To;
                foreach (var a in r.Address.Split(',', ';').Where(a => !string.IsNullOrWhiteSpace(a)))
                {
                    // A draft keeps a recipient that is no address (e.g. "Enter a valid email address
                    // here") for the user to correct, as Outlook does; sending refuses it.
                    MailboxAddress box;
                    list.Add(MailboxAddress.TryParse(a.Trim(), out box) || !draft ? MailboxAddress.Parse(a.Trim()) : new MailboxAddress(a.Trim(), ""));
                }
            }
            m.Subject = Subject ?? "";
            m.Date = DateTimeOffset.Now;
            var builder = new BodyBuilder { TextBody = body };
            if (htmlBody != null) builder.HtmlBody = htmlBody;
            foreach (var a in Attachments.list) builder.Attachments.Add(a.path);
            m.Body = builder.ToMessageBody();
            return m;
        }

        Account GetAccount()
        {
            return SendUsingAccount ?? new Accounts().list.FirstOrDefault() ?? new Account { DisplayName = "outlook" };
        }

        string FileIn(string folder)
        {
            var account = GetAccount();
            var m = ToMime(account, folder == "Drafts");
            SenderEmailAddress = m.From.Mailboxes.First().Address;
            SentOn = m.Date.LocalDateTime;
            string path = Path.Combine(account.Folder(folder), DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".eml");
            m.WriteTo(path);
            return path;
        }

        /// <summary>Sends the message: it is filed in the account's Sent folder.</summary>
        public void Send() { FileIn("Sent"); }

        /// <summary>Keeps the message in Drafts and shows it for the user to finish: the draft
        /// opens in the desktop's mail viewer where there is one (xdg-open).</summary>
        public void Display(object modal = null)
        {
            string path = FileIn("Drafts");
            try { SyneRex.DataAccess.Helper.openWithShell(path); } catch { }
        }
    }
}
