using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using PdfViewerNet;
using SyneRex.BusinessLogic.files;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.DataAccess;
using SyneRex.UI;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// Opens the document windows and does the PDF work behind them: frmManageDocuments (choose,
    /// split by page range, title and save a document) and viewDocs (view, delete and email stored
    /// documents), and the page range, split, combine and spreadsheet helpers other windows use.
    /// </summary>
    public static partial class ManageDocuments
    {
        /// <summary>What a document window shows and for whom (load, driver, truck...).</summary>
        public class documentDisplaySetup
        {
            public string file_path { get; set; } = "";
            public string id_number { get; set; } = "";
            public string deptNumber { get; set; } = "1001";
            public string deptName { get; set; } = "Load";
            public string docTitle { get; set; } = "";
            public string docDestination { get; set; } = "";
            public string MC_Number { get; set; } = "";
            public string showDeleteButton { get; set; } = "No";
            public string showDocSelectionControls { get; set; } = "Yes";
            public bool showDocRenameControls { get; set; }
            public List<string> dropDownOptions { get; set; } = new List<string>();
            public string isNewRateCon { get; set; } = "No";
            public int extraLeftAdjustment { get; set; }
        }

        /// <summary>The document frmManageDocuments opens with, read by its Load handler.</summary>
        public class splitSetup
        {
            public List<string> fileTitleList { get; set; } = new List<string>();
            public string fullFilePath { get; set; } = "";
            public string dept_name { get; set; } = "";
            public string load_id_number { get; set; } = "";
            public string title { get; set; } = "";
            public string dept { get; set; } = "";
        }

        /// <summary>The last setup given to getNewDocument, with file_path set to the chosen file, and after a save to the stored document's name.</summary>
        public static documentDisplaySetup document_display_setup = new documentDisplaySetup();
        public static splitSetup documentSplit = new splitSetup();

        /// <summary>Titles a load document may be saved under.</summary>
        public static readonly List<string> loadDocumentTitles = new List<string> { "Confirmation", "BOL", "Lumper", "TONU", "Invoice", "Other" };

        /// <summary>A path joined with '\' made usable on this system.</summary>
        public static string localPath(string path)
        {
            return string.IsNullOrEmpty(path) ? "" : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Working folder for split and combined files: doc_Destination\Temp\Documents.</summary>
        static string workFolder()
        {
            string folder = Path.Combine(localPath(frmELNEBEX.doc_Destination), "Temp", "Documents");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The local file for a stored document: the path itself when it exists, otherwise its name
        /// (without the "MC-dept-" server prefix) under doc_Destination\dept, fetched from the
        /// documents server when it is not there yet.
        /// </summary>
        public static string localDocument(string document, string dept)
        {
            string path = localPath(document);
            if (string.IsNullOrWhiteSpace(path) || File.Exists(path) || string.IsNullOrWhiteSpace(dept)) { return path; }
            string name = Path.GetFileName(path);
            string prefix = frmELNEBEX._MC + "-" + dept + "-";
            if (name.StartsWith(prefix)) { name = name.Substring(prefix.Length); }
            string full = Path.Combine(localPath(frmELNEBEX.doc_Destination), dept, name);
            if (!File.Exists(full))
            {
                try { new ftp_Download_Doc(name, dept); } catch { }
            }
            return full;
        }

        #region compose and save (frmManageDocuments)

        /// <summary>
        /// Opens frmManageDocuments on a PDF: fileToOpen, else setup.file_path, else one the user
        /// chooses. The titles offered are setup.dropDownOptions, the load titles for department
        /// 1001, or setup.docTitle.
        /// </summary>
        public static void getNewDocument(documentDisplaySetup setup, string fileToOpen = "")
        {
            string path = localDocument(string.IsNullOrWhiteSpace(fileToOpen) ? setup.file_path : fileToOpen, setup.deptNumber);
            if (!File.Exists(path))
            {
                using (OpenFileDialog fd = new OpenFileDialog { Filter = file_actions.getFileFilterDone("PDF Documents", "pdf", "PDF") })
                {
                    if (fd.ShowDialog() != DialogResult.OK) { return; }
                    path = fd.FileName;
                }
            }
            setup.file_path = path;
            document_display_setup = setup;

            List<string> titles = setup.dropDownOptions != null && setup.dropDownOptions.Count > 0 ? new List<string>(setup.dropDownOptions)
                : setup.deptNumber == "1001" ? new List<string>(loadDocumentTitles) : new List<string>();
            if (!string.IsNullOrWhiteSpace(setup.docTitle) && !titles.Contains(setup.docTitle)) { titles.Add(setup.docTitle); }
            documentSplit = new splitSetup
            {
                fileTitleList = titles,
                fullFilePath = path,
                dept_name = setup.deptName,
                load_id_number = setup.id_number,
                title = setup.docTitle,
                dept = setup.deptNumber
            };
            frmManageDocuments.incomingFile = path;
            using (frmManageDocuments f = new frmManageDocuments())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Expands a page or number list: "1-3, 7,5" gives "1,2,3,7,5". Order is kept, blanks
        /// dropped, and entries that are not a number range are kept as typed.
        /// </summary>
        public static string PageRange(string range)
        {
            List<string> items = new List<string>();
            foreach (string part in (range ?? "").Split(','))
            {
                string p = part.Trim();
                Match m = Regex.Match(p, @"^(\d+)\s*-\s*(\d+)$");
                if (m.Success)
                {
                    int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value);
                    for (int i = a; a <= b ? i <= b : i >= b; i += a <= b ? 1 : -1) { items.Add(i.ToString()); }
                }
                else if (p != "")
                {
                    items.Add(p);
                }
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Writes each page of a PDF to its own file, "NAME-Pg N.pdf", in the working folder, and
        /// returns their paths in page order.
        /// </summary>
        public static List<string> splitDocuments(string path)
        {
            List<string> pages = new List<string>();
            path = localPath(path);
            if (!File.Exists(path)) { return pages; }
            string folder = Path.Combine(workFolder(), DateTime.Now.Ticks.ToString());
            Directory.CreateDirectory(folder);
            string name = Path.GetFileNameWithoutExtension(path);
            int count;
            using (PdfReader reader = new PdfReader(path)) { count = reader.NumberOfPages; }
            for (int page = 1; page <= count; page++)
            {
                string pagePath = Path.Combine(folder, name + "-Pg " + page + ".pdf");
                PdfReader reader = new PdfReader(path);
                reader.SelectPages(page.ToString());
                using (FileStream fs = new FileStream(pagePath, FileMode.Create))
                {
                    new PdfStamper(reader, fs).Close();
                }
                reader.Close();
                pages.Add(pagePath);
            }
            return pages;
        }

        /// <summary>
        /// Joins the pages of the given PDFs, in list order, into one new file in the working
        /// folder and returns its path ("" when none of the files could be read).
        /// </summary>
        public static string combineDocuments(List<string> files)
        {
            List<PdfReader> readers = new List<PdfReader>();
            foreach (string file in files ?? new List<string>())
            {
                try { readers.Add(new PdfReader(localPath(file))); } catch { }
            }
            if (readers.Count == 0) { return ""; }
            string output = Path.Combine(workFolder(), DateTime.Now.Ticks + "-Combined.pdf");
            Document document = new Document();
            using (FileStream fs = new FileStream(output, FileMode.Create))
            {
                PdfCopy copy = new PdfCopy(document, fs);
                document.Open();
                foreach (PdfReader reader in readers)
                {
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        copy.AddPage(copy.GetImportedPage(reader, i));
                    }
                    copy.FreeReader(reader);
                    reader.Close();
                }
                document.Close();
            }
            return output;
        }

        #endregion

        #region view (viewDocs)

        /// <summary>The selector text viewDocs parses: "M/d/yyyy ID - Title".</summary>
        static string displayText(string date, string id, string title, string path)
        {
            DateTime d;
            string shown = DateTime.TryParse(date, out d) ? d.ToString("M/d/yyyy") : DateTime.Today.ToString("M/d/yyyy");
            return shown + " " + (string.IsNullOrWhiteSpace(id) ? "" : id.Trim() + " ") + "- " + (string.IsNullOrWhiteSpace(title) ? Path.GetFileName(path) : title);
        }

        static void showViewer(Dictionary<string, string> documents, documentDisplaySetup setup)
        {
            frmELNEBEX.viewDocsStr = documents;
            viewDocs viewer = new viewDocs();
            Control delete = viewer.Controls.Find("btnDeleteSelectedDocument", true).FirstOrDefault();
            if (delete != null && setup != null) { delete.Visible = setup.showDeleteButton == "Yes"; }
            if (setup != null) { viewer.Left += setup.extraLeftAdjustment; }
            viewer.Show();
            // Selects the first document as a user would, so the window's selection handler runs
            // (Mono does not raise it when the list is bound).
            ComboBox selector = viewer.Controls.Find("cmbDocSelector", true).FirstOrDefault() as ComboBox;
            if (selector != null && selector.Items.Count > 0) { selector.SelectedIndex = -1; selector.SelectedIndex = 0; }
            // The settlement windows size and place the open viewer through this handle.
            frmELNEBEX.displayHandle = viewer.Handle;
        }

        /// <summary>Shows one document in viewDocs; a stored name is fetched from the server first.</summary>
        public static void docViewerNewDoc(documentDisplaySetup setup)
        {
            string path = localDocument(setup.file_path, setup.deptNumber);
            Dictionary<string, string> documents = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                documents[path] = displayText(File.GetLastWriteTime(path).ToString(), setup.id_number, setup.docTitle, path);
            }
            showViewer(documents, setup);
        }

        public static void docViewerNewDoc(string document, string deptNumber, string MC_Number, string docDestination, string showDeleteButton,
            string showDocSelectionControls, string isNewRateCon, bool showDocRenameControls = false, bool unused = false)
        {
            docViewerNewDoc(new documentDisplaySetup
            {
                file_path = document,
                deptNumber = deptNumber,
                deptName = "",
                MC_Number = MC_Number,
                docDestination = docDestination,
                showDeleteButton = showDeleteButton,
                showDocSelectionControls = showDocSelectionControls,
                isNewRateCon = isNewRateCon,
                showDocRenameControls = showDocRenameControls
            });
        }

        /// <summary>Shows a list of stored documents (tblTestDocs rows) in one viewDocs window.</summary>
        public static void docViewerMultiple(List<Load_Data.Documents> docs)
        {
            Dictionary<string, string> documents = new Dictionary<string, string>();
            foreach (Load_Data.Documents doc in docs ?? new List<Load_Data.Documents>())
            {
                string path = localDocument(doc.Doc_Name, doc.Doc_Dept);
                if (File.Exists(path) && !documents.ContainsKey(path))
                {
                    documents[path] = displayText(doc.Doc_Date, string.IsNullOrWhiteSpace(doc.LoadNumber) ? doc.OtherIDNumber : doc.LoadNumber, doc.Doc_Title, path);
                }
            }
            showViewer(documents, new documentDisplaySetup { showDeleteButton = "Yes" });
        }

        public static void displayThisPdfDocument(string path, PdfViewer viewer)
        {
            viewer.OpenDocument(localPath(path), "");
        }

        /// <summary>
        /// The latest Authority Letter, Form W-9 and Insurance Certificate of the carrier
        /// (department 1018), as local files.
        /// </summary>
        public static List<string> getBrokerPacketFiles()
        {
            List<string> files = new List<string>();
            foreach (string title in new[] { "Authority Letter", "Form W-9", "Insurance Certificate" })
            {
                DataTable dt = new DataTable();
                using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT Doc_Name FROM tblTestDocs WHERE Doc_MC = @mc AND Doc_Dept = '1018' AND Doc_Title = @title ORDER BY Doc_ID DESC LIMIT 1", Helper.ConnectionString))
                {
                    da.SelectCommand.Parameters.AddWithValue("@mc", frmELNEBEX._MC);
                    da.SelectCommand.Parameters.AddWithValue("@title", title);
                    da.Fill(dt);
                }
                if (dt.Rows.Count > 0)
                {
                    string path = localDocument(dt.Rows[0]["Doc_Name"].ToString(), "1018");
                    if (File.Exists(path)) { files.Add(path); }
                }
            }
            return files;
        }

        #endregion

        #region spreadsheets

        /// <summary>Saves a grid as a spreadsheet (CSV) the user names; colFormats.dollarFieldsString columns are written as money.</summary>
        public static void saveAsExcel(DataGridView grid, string name, format.columnFormats colFormats)
        {
            DataTable dt = new DataTable(name);
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (DataGridViewColumn c in columns) { dt.Columns.Add(c.Name).Caption = c.HeaderText; }
            foreach (DataGridViewRow r in grid.Rows)
            {
                if (r.IsNewRow) { continue; }
                dt.Rows.Add(columns.Select(c => (object)(r.Cells[c.Index].FormattedValue ?? "").ToString()).ToArray());
            }
            using (SaveFileDialog sd = new SaveFileDialog { FileName = name + ".csv", Filter = "CSV (Excel) (*.csv)|*.csv" })
            {
                if (sd.ShowDialog() != DialogResult.OK) { return; }
                writeCsv(dt, sd.FileName, colFormats == null ? null : colFormats.dollarFieldsString);
            }
        }

        /// <summary>Saves a table as SheetName.csv in the folder.</summary>
        public static string saveAsExcel(DataTable table, string sheetName, string folder)
        {
            string f = localPath(folder);
            Directory.CreateDirectory(f);
            string path = Path.Combine(f, sheetName + ".csv");
            writeCsv(table, path, null);
            return path;
        }

        static void writeCsv(DataTable dt, string path, List<string> dollarColumns)
        {
            StringBuilder sb = new StringBuilder();
            Func<string, string> q = s => "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
            sb.AppendLine(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => q(c.Caption))));
            foreach (DataRow r in dt.Rows)
            {
                sb.AppendLine(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c =>
                {
                    string v = r[c].ToString();
                    decimal d;
                    // Column letters: A is the first column.
                    string letter = c.Ordinal < 26 ? ((char)('A' + c.Ordinal)).ToString() : "";
                    if (dollarColumns != null && dollarColumns.Contains(letter) && decimal.TryParse(v.Replace("$", "").Replace(",", ""), out d)) { v = d.ToString("0.00"); }
                    return q(v);
                })));
            }
            File.WriteAllText(path, sb.ToString());
        }

        #endregion
    }
}
