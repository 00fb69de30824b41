/*
 * Works out which load or invoice record a PDF file belongs to, and what kind of document it is.
 * The constructor classifies the file by patterns in its name. It then either takes an invoice
 * number from the name, or reads the PDF's text through get_POD_load_number_OCR and matches stop
 * zip codes against the Loads table. The resulting load number, invoice number, size and match
 * flag are kept for read-only properties such as okay_to_upload. get_load_files lets the user pick
 * several PDFs and builds one instance per file from a shared table. The nested
 * find_bol_load_number class does a separate lookup from stop, date and driver fields; its
 * load_date is filled only as a side effect of reading load_number, so load_number must be read
 * first.
 */
using SyneRex.DataAccess;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.read_documents
{
    public class get_load_number_and_pod_title
    {
        /// <summary>
        /// Each read of load_number queries fresh Drivers and Loads tables, rewrites the stored
        /// load date and may overwrite driver_reference, so two reads can differ when the inputs or
        /// tables have changed in between.
        /// </summary>
        public class find_bol_load_number
        {
            public string stop_from
            {
                get;
                set;
            } = "";

            public string stop_to
            {
                get;
                set;
            } = "";

            public string delivery_date
            {
                get;
                set;
            } = "";

            public string driver_reference
            {
                get;
                set;
            } = "";

            /// <summary>
            /// Set only inside the load_number getter; it stays empty until that getter runs, and
            /// when no load matches.
            /// </summary>
            private string _load_date;

            public string load_number
            {
                get
                {
                    DataTable dt_holder_drivers = DataAccess.getData.getTableData("Drivers");
                    DataTable dt_holder_loads = DataAccess.getData.getTableData("Loads");
                    // An unparsable date gives the default DateTime (year 1), which the next line
                    // rejects as not after 2000-01-01, so no date filter is added. Example:
                    // "3/5/2024" gives stop1 "2024-03-05".
                    DateTime loaddate = (DateTime.TryParse(this.delivery_date, out loaddate) == true) ? loaddate : new DateTime();
                    string stop1 = (loaddate > Convert.ToDateTime("2000-01-01")) ? loaddate.ToString("yyyy-MM-dd") : "";
                    string driver_number = "";
                    string load_number = "";
                    // Takes the first run of five or more digits as a zip, so "Dallas TX 75201"
                    // gives "75201". With no such run, the lines below fall back to the whole
                    // upper-cased text, so "Austin" is matched as "AUSTIN".
                    string from_zip = (!string.IsNullOrWhiteSpace(this.stop_from) == true) ? Regex.Match(this.stop_from, "[0-9]{5,}").Value.ToString() : "";
                    string to_zip = (!string.IsNullOrWhiteSpace(this.stop_to) == true) ? Regex.Match(this.stop_to, "[0-9]{5,}").Value.ToString() : "";
                    from_zip = (from_zip == "") ? this.stop_from.ToUpper() : from_zip;
                    to_zip = (to_zip == "") ? this.stop_to.ToUpper() : to_zip;
                    this._load_date = "";
                    if (!string.IsNullOrWhiteSpace(this.driver_reference) == true)
                    {
                        // Single quotes are doubled because the value is spliced into a
                        // DataTable.Select expression string.
                        string driver_reference_filter = this.driver_reference.Replace("'", "''");
                        DataRow[] drivers = dt_holder_drivers.Select("DriverNumber = '" + driver_reference_filter + "' OR EmailAddress = '" + driver_reference_filter + "' OR EmailAddress = '" + driver_reference_filter.ToLower() + "' OR FirstName = '" + driver_reference_filter + "' OR LastName = '" + driver_reference_filter + "'");
                        // Only an unambiguous match counts; zero or several matching drivers leave
                        // driver_number empty, so no driver clause is added.
                        driver_number = (drivers.Count() == 1) ? drivers[0]["DriverNumber"].ToString() : "";
                    }
                    // Clauses are AND-joined and each blank input simply drops its clause. With no
                    // clauses at all, nothing is queried and both load_number and the stored load
                    // date stay empty.
                    List<string> load_wheres = new List<string>();
                    if (!string.IsNullOrWhiteSpace(driver_number) == true)
                    {
                        load_wheres.Add("LoadDriver1 = '" + driver_number.Replace("'", "''") + "'");
                    }
                    if (!string.IsNullOrWhiteSpace(from_zip) == true)
                    {
                        load_wheres.Add("Stop1 LIKE '%" + from_zip.ToUpper().Replace("'", "''") + "%'");
                    }
                    if (!string.IsNullOrWhiteSpace(to_zip) == true)
                    {
                        load_wheres.Add("LoadLastStop LIKE '%" + to_zip.ToUpper().Replace("'", "''") + "%'");
                    }
                    if (!string.IsNullOrWhiteSpace(stop1) == true)
                    {
                        // Keeps loads dated on or before the delivery date; with the descending
                        // sort below, the first row is the most recent such load.
                        load_wheres.Add("LoadDate <= '" + stop1 + "'");
                    }
                    if (load_wheres.Count > 0)
                    {
                        string load_where = string.Join(" AND ", load_wheres);
                        DataRow[] loads = dt_holder_loads.Select(load_where, "LoadDate DESC");
                        load_number = (loads.Count() > 0) ? loads[0]["LoadNumber"].ToString() : "";
                        // The driver reference is replaced by the matched load's LoadDriver1 (or
                        // emptied when nothing matched) when no reference was given, or when both
                        // stops were given. A caller can therefore read the driver back after
                        // reading load_number.
                        if ((!string.IsNullOrWhiteSpace(this.driver_reference) != true) || (!string.IsNullOrWhiteSpace(this.stop_from) == true && !string.IsNullOrWhiteSpace(this.stop_to) == true))
                        {
                            this.driver_reference = (loads.Count() > 0) ? loads[0]["LoadDriver1"].ToString() : "";
                        }
                        if (loads.Count() > 0 == true)
                        {
                            // The next assignment replaces this value. When the parse fails, the
                            // parsed date is left at its default, so load_date ends up empty, as
                            // for any date not after 2000-01-01.
                            this._load_date = (DateTime.TryParse(loads[0]["LoadDate"].ToString(), out var _parsed_load_date) == true) ? _parsed_load_date.ToString("MM/dd/yyyy") : null;
                            this._load_date = (_parsed_load_date > Convert.ToDateTime("2000-01-01")) ? _parsed_load_date.ToString("MM/dd/yyyy") : "";
                        }
                    }
                    return load_number;
                }
            }

            /// <summary>
            /// Returns the MM/dd/yyyy date of the load found by the last load_number read, or
            /// empty.
            /// </summary>
            public string load_date
            {
                get
                {
                    return _load_date;
                }
            }
        }

        public bool load_Matched
        {
            get { return _load_matched; }
            set { _load_matched = value; }
        }

        public string load_Number
        {
            get { return _load_number; }
            set { _load_number = value; }
        }

        /// <summary>
        /// The setter stores only the five listed titles and stores an empty string for anything
        /// else, including "Invoice". The constructor sets that title through the field instead.
        /// </summary>
        public string doc_Title
        {
            get { return _doc_title; }
            set { _doc_title = (new List<string>() { "Confirmation", "BOL", "POD", "Lumper", "TONU" }.Contains(value) != true) ? "" : value; }
        }

        public bool doc_previously_Processed
        {
            get { return _doc_previously_processed; }
        }

        public string doc_source_Path
        {
            get { return _doc_source_path; }
        }

        /// <summary>
        /// Rebuilt on every read from the current clock ticks, so two reads give different names.
        /// The invoice number is used when present, else the load number, giving the form
        /// &lt;ticks&gt;-12345-BOL.pdf.
        /// </summary>
        public string doc_DB_Name
        {
            get { return DateTime.Now.Ticks.ToString() + "-" + ((string.IsNullOrWhiteSpace(this.invoice_Number) == true) ? this.load_Number + "-" + this.doc_Title + ".pdf" : this._invoice_number + "-" + this.doc_Title + ".pdf"); }
        }

        /// <summary>
        /// Integer division truncates to the lower whole unit: 1536 bytes shows "1KB" and 5242880
        /// shows "5MB". A file missing at construction leaves the size at 0, which shows "0B".
        /// </summary>
        public string doc_Size
        {
            get { return this._doc_size >= 1024 ? (this._doc_size >= 1048576 ? (this._doc_size >= 1073741824 ? (this._doc_size / 1024 / 1024 / 1024) + "GB" : (this._doc_size / 1024 / 1024) + "MB") : (this._doc_size / 1024) + "KB") : this._doc_size + "B"; }
        }

        public long doc_Size_Number
        {
            get { return this._doc_size; }
        }

        public bool doc_Size_Too_Large
        {
            // 3145728 is 3 × 1024 × 1024, so only files larger than 3 MB count as too large.
            get { return this._doc_size > 3145728 ? true : false; }
        }

        public string doc_Dept
        {
            get { return _doc_dept; }
        }

        public bool okay_to_upload
        {
            // All four conditions must hold: the size is within the limit, the path has no
            // _ELNEBEX_Done marker, a load or invoice row matched, and the file still exists when this
            // is read.
            get { return (doc_Size_Too_Large == false && doc_previously_Processed == false && load_Matched == true && File.Exists(doc_source_Path) == true); }
        }

        public string invoice_Number
        {
            get { return _invoice_number; }
        }

        public string MC_Number
        {
            get { return mc_number; }
        }

        public string Add_New { get; set; } = "<Add New>";

        public string Delete { get; set; } = "<Delete>";

        private bool _load_matched;
        private string _load_number;
        private string _doc_title;
        private bool _doc_previously_processed;
        private string _doc_source_path;
        private string _doc_db_name;
        private long _doc_size;
        private string _doc_dept;
        private string _invoice_number;
        private string mc_number;

        /// <summary>
        /// dt_loads_invoice_holder may be null, in which case the Loads table is fetched here. The
        /// file name decides the title, the file's contents or name decide the lookup number, and
        /// any matching row sets the load as matched.
        /// </summary>
        public get_load_number_and_pod_title(string file_path, DataTable dt_loads_invoice_holder)
        {
            dt_loads_invoice_holder = (dt_loads_invoice_holder != null) ? dt_loads_invoice_holder : getData.getTableData("Loads");
            // The MC number is copied once from the form's static field, at construction.
            string _MC = frmELNEBEX._MC;
            this.mc_number = _MC;
            // Only decides whether doc_Dept is set at the end.
            List<string> titles = ("Confirmation,BOL,Lumper,TONU,Invoice").Split(new char[] { ',' }).ToList();
            string ELNEBEX_Done = "_ELNEBEX_Done";
            string POD_Lumpers_reg_expression = "(LUMPER|LUMP|lumper|Lumper)+";
            string POD_TONU_reg_expression = "(TONU|tonu)+";
            string POD_Invoice_reg_expression = "(INVOICE|invoice)+";
            string Conf_Title_reg_ex = "(ORDER_CONFIRMATION|RATE CONFIRMATION|RATE_CONFIRMATION|LOAD_CONFIRMATION|LOADCONFIRMATION|LOAD AGREEMENT|LOAD_AGREEMENT|RATE AGREEMENT|RATE_AGREEMENT|CONFIRMATION|LOAD_TENDER|LOADTENDER|AGREEMENT|LOAD RATE|LOAD_RATE|RATE CON|RATE_CON|RATECON|TENDER|RATE|LOAD)+";
            // Used only to strip every title word and the extension from the name; whatever
            // remains is treated as the number. Dots in the pattern match any character.
            string Doc_Title_reg_ex = "(ORDER_CONFIRMATION|RATE CONFIRMATION|RATE_CONFIRMATION|LOAD_CONFIRMATION|PROOF OF DELIVERY|LOADCONFIRMATION|LOAD AGREEMENT|LOAD_AGREEMENT|RATE AGREEMENT|RATE_AGREEMENT|BILL OF LADING|CONFIRMATION|LOAD_TENDER|LOADTENDER|AGREEMENT|LOAD RATE|LOAD_RATE|DETENTION|RATE CON|RATE_CON|T.O.N.U.|RATECON|INVOICE|TENDER|LUMPER|P.O.D.|B.O.L.|P.O.D|B.O.L|RATE|LOAD|.PDF|TONU|LUMP|PDF|BOL|POD)+";
            string doc_title_file_name = new FileInfo(file_path).Name.ToUpper();
            string invoice_number = "";
            // Example: "BOL-12345.PDF" loses "BOL" and ".PDF", leaving "-12345", and the trims
            // reduce it to "12345".
            string load_number = Regex.Replace(new FileInfo(file_path).Name.ToUpper(), Doc_Title_reg_ex, "").Trim('-').Trim('_').Trim().ToUpper();
            string new_name = "";
            string doc_title = "BOL";
            // Tests run on the upper-cased name in this order, with BOL as the default: Lumper,
            // TONU, Invoice, Confirmation. So "LUMPER INVOICE 7.PDF" is titled Lumper, not
            // Invoice.
            if (Regex.IsMatch(new FileInfo(file_path).Name.ToUpper(), POD_Lumpers_reg_expression) == true)
            {
                doc_title = "Lumper";
            }
            else if (Regex.IsMatch(new FileInfo(file_path).Name.ToUpper(), POD_TONU_reg_expression) == true)
            {
                doc_title = "TONU";
            }
            else if (Regex.IsMatch(new FileInfo(file_path).Name.ToUpper(), POD_Invoice_reg_expression) == true)
            {
                doc_title = "Invoice";
            }
            else if (Regex.IsMatch(new FileInfo(file_path).Name.ToUpper(), Conf_Title_reg_ex) == true)
            {
                doc_title = "Confirmation";
            }
            DataRow[] find_rows = new DataRow[0];
            if (dt_loads_invoice_holder != null)
            {
                find_rows = dt_loads_invoice_holder.Select("(LoadNumber = '" + doc_title_file_name.Replace("'", "''") + "' OR LoadInvoiceNumber = '" + invoice_number.Replace("'", "''") + "') AND Cancelled IS NULL");
                // Non-invoice documents are matched by a load number found from the PDF's
                // contents; invoices are matched by the number in the file name.
                if (doc_title != "Invoice")
                {
                    (string, bool, List<OCR_Load_Number_Finder>, string) ocr_load_numbers = get_POD_load_number_OCR("", file_path);
                    doc_title_file_name = "";
                    // A single candidate is taken as is. With several, the first candidate whose
                    // load row has a blank BOL column is chosen.
                    if (ocr_load_numbers.Item3.Count == 1)
                    {
                        doc_title_file_name = ocr_load_numbers.Item1;
                    }
                    else
                    {
                        foreach (OCR_Load_Number_Finder load_info in ocr_load_numbers.Item3)
                        {
                            if (load_info.BOL_Present == false)
                            {
                                doc_title_file_name = load_info.load_number;
                                break;
                            }
                        }
                    }
                    // This fallback fires only when the chosen number is blank. If no candidate
                    // qualifies, doc_title_file_name stays blank and the cleaned file name is used.
                    if (string.IsNullOrWhiteSpace(doc_title_file_name) == true)
                    {
                        doc_title_file_name = (load_number.Length > 0) ? load_number.Split(' ')[0].Trim() : "";
                    }
                    // Exact match on the chosen number. The invoice number comes from the first
                    // matching row and stays empty when nothing matches.
                    find_rows = dt_loads_invoice_holder.Select("LoadNumber = '" + doc_title_file_name.Replace("'", "''") + "' AND NOT LoadNumber IS NULL");
                    if (find_rows.Count() > 0)
                    {
                        invoice_number = find_rows[0]["LoadInvoiceNumber"].ToString();
                    }
                }
                else
                {
                    // Uses the first word of the cleaned name: "INVOICE 5501 COPY.PDF" cleans to
                    // "5501 COPY", giving "5501".
                    invoice_number = (load_number.Length > 0) ? load_number.Split(' ')[0].Trim() : "";
                    find_rows = dt_loads_invoice_holder.Select("LoadInvoiceNumber = '" + invoice_number.Replace("'", "''") + "' AND NOT LoadInvoiceNumber IS NULL");
                    if (find_rows.Count() > 0)
                    {
                        // The stored load number comes from the matched row, because the file name
                        // supplied only the invoice number.
                        doc_title_file_name = find_rows[0]["LoadNumber"].ToString();
                    }
                }
            }
            // When no row matched, the load number is whatever candidate was chosen, possibly
            // empty, and load_Matched stays false.
            this._load_number = doc_title_file_name;
            this._invoice_number = invoice_number;
            this._doc_title = doc_title;
            this._doc_previously_processed = false;
            this._doc_source_path = file_path;
            this._load_matched = false;
            // The size is read only if the file exists; otherwise it stays 0, which passes the
            // size limit.
            if (File.Exists(file_path) == true)
            {
                this._doc_size = new FileInfo(file_path).Length;
            }
            // The invoice number goes into the name only for invoices that have one; every other
            // case uses the load number.
            new_name = (this.doc_Title == "Invoice" && !string.IsNullOrWhiteSpace(this._invoice_number) == true) ? DateTime.Now.Ticks.ToString() + "-" + this._invoice_number + "-" + doc_title + ".pdf" : DateTime.Now.Ticks.ToString() + "-" + doc_title_file_name + "-" + doc_title + ".pdf";
            // Any matching row marks the document as matched, and that flag gates okay_to_upload.
            if (find_rows.Count() > 0)
            {
                new_name = DateTime.Now.Ticks.ToString() + "-" + doc_title_file_name + "-" + doc_title + ".pdf";
                if (this.doc_Title == "Invoice" && !string.IsNullOrWhiteSpace(this._invoice_number) == true)
                {
                    new_name = DateTime.Now.Ticks.ToString() + "-" + this._invoice_number + "-" + doc_title + ".pdf";
                }
                this._load_matched = true;
            }
            // The marker is searched for in the full path, so a folder name containing it also
            // marks the file as processed.
            if (file_path.Contains(ELNEBEX_Done) == true)
            {
                this._doc_previously_processed = true;
            }
            this._doc_db_name = new_name;
            // Every title the constructor can choose is in titles, so each instance built here
            // gets this department value.
            if (titles.Contains(doc_title) == true)
            {
                this._doc_dept = "1001";
            }
        }

        /// <summary>
        /// Hands the input back unchanged through s and returns an empty string.
        /// </summary>
        public static string Load_Number_To_Invoice_Number(out string s, string number)
        {
            string load_or_invoice_number = number;
            string trip_id = "";

            s = load_or_invoice_number;
            return trip_id;
        }

        /// <summary>
        /// load_numbers is not read. Each selected path becomes one instance, and all of them share
        /// dt_loads_holder; if it is null, each constructor fetches its own Loads table.
        /// </summary>
        public static List<get_load_number_and_pod_title> get_load_files(List<string> load_numbers, DataTable dt_loads_holder)
        {
            List<get_load_number_and_pod_title> entered_infos = new List<get_load_number_and_pod_title>();
            List<string> file_names = new List<string>();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "PDF Documents (*.pdf)|*.pdf";
            fdlg.Multiselect = true;
            fdlg.Title = "Load Documents To Enter";
            using (fdlg)
            {
                // Cancelling the dialog shows a message and returns the empty list.
                if (fdlg.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("No files were selected.", "FILE SELECTION");
                    return entered_infos;
                }
                foreach (string fileName in fdlg.FileNames)
                {
                    try
                    {
                        file_names.Add(fileName);
                    }
                    catch (SecurityException ex)
                    {
                        MessageBox.Show("Security error. Please contact your administrator for details.\n\n" +
                            "Error message: " + ex.Message + "\n\n" +
                            "Details (send to Support):\n\n" + ex.StackTrace);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Cannot display the image: " + fileName.Substring(fileName.LastIndexOf('\\')) +
                            ". You may not have permission to read the file, or " +
                            "it may be corrupt.\n\nReported error: " + ex.Message);
                    }
                }
            }
            // Instances are built after the dialog has closed. Each non-invoice file is opened and
            // the tables are queried per file, so many selected files mean many lookups.
            foreach (string file_name in file_names)
            {
                entered_infos.Add(new get_load_number_and_pod_title(file_name, dt_loads_holder));
            }
            return entered_infos;
        }

        /// <summary>
        /// Returns a new empty list; the argument is not read.
        /// </summary>
        public static List<find_bol_load_number> bol_load_number_finder(get_load_number_and_pod_title.find_bol_load_number load_and_driver_info)
        {
            List<find_bol_load_number> infoGiven = new List<find_bol_load_number>();
            return infoGiven;
        }

        /// <summary>
        /// One candidate load found from a document's stops. BOL_Present is true when that load
        /// row's BOL column is not blank.
        /// </summary>
        public class OCR_Load_Number_Finder
        {
            public string load_number
            {
                get;
                set;
            }

            public bool BOL_Present
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Text comes from the PDF at file_path_BOL and is appended to any data_text passed in. The
        /// tuple returns the newest match's load number and BOL flag, all candidates, and the path
        /// actually read.
        /// </summary>
        public static (string, bool, List<OCR_Load_Number_Finder>, string) get_POD_load_number_OCR(string data_text, string file_path_BOL = "", string driver_number = "")
        {
            string load_number = "";
            bool BOL_Present = false;
            List<OCR_Load_Number_Finder> load_numbers = new List<OCR_Load_Number_Finder>();
            string driverwhere = "";
            DataTable dt_loads = getData.getTableData("Loads");
            DataTable dt_drivers = getData.getTableData("Drivers");
            string full_bol_path = file_path_BOL;
            if (File.Exists(full_bol_path) == true)
            {
                using (PdfReader reader = new PdfReader(full_bol_path))
                {
                    // PDF pages are numbered from 1. A new LocationTextExtractionStrategy is used
                    // for each page, so text from one page does not carry into the next.
                    for (int page = 1; page <= reader.NumberOfPages; page++)
                    {
                        ITextExtractionStrategy strategy = new LocationTextExtractionStrategy();
                        string current_text = PdfTextExtractor.GetTextFromPage(reader, page, strategy);
                        // The page text is encoded with Encoding.Default, converted to UTF-8
                        // bytes, and decoded back as UTF-8 before being appended.
                        current_text = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(
                            System.Text.Encoding.Default,
                            System.Text.Encoding.UTF8,
                            System.Text.Encoding.Default.GetBytes(current_text)));
                        data_text += current_text;
                    }
                    reader.Close();
                }
            }
            else if (string.IsNullOrWhiteSpace(data_text) == true && File.Exists(full_bol_path) != true)
            {
                // Reached only when no text was passed and the file does not exist. The user is
                // asked to pick a PDF, and cancelling leaves the text empty so the method returns
                // early below.
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        full_bol_path = ofd.FileName;
                        using (PdfReader reader = new PdfReader(full_bol_path))
                        {
                            for (int page = 1; page <= reader.NumberOfPages; page++)
                            {
                                ITextExtractionStrategy strategy = new LocationTextExtractionStrategy();
                                string current_text = PdfTextExtractor.GetTextFromPage(reader, page, strategy);
                                current_text = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(
                                    System.Text.Encoding.Default,
                                    System.Text.Encoding.UTF8,
                                    System.Text.Encoding.Default.GetBytes(current_text)));
                                data_text += current_text;
                            }
                            reader.Close();
                        }
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(data_text) == true && File.Exists(full_bol_path) == true)
            {
                // When no text was found, it looks for a copy whose name has the current time in
                // yyyyMMdd_HHmmss form inserted before ".pdf". It reads that copy and then deletes
                // it, ignoring any delete failure.
                string newfile = full_bol_path.Replace(".pdf", DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf");
                if (File.Exists(newfile) == true)
                {
                    using (PdfReader reader = new PdfReader(newfile))
                    {
                        for (int page = 1; page <= reader.NumberOfPages; page++)
                        {
                            ITextExtractionStrategy strategy = new LocationTextExtractionStrategy();
                            string current_text = PdfTextExtractor.GetTextFromPage(reader, page, strategy);
                            current_text = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(
                                System.Text.Encoding.Default,
                                System.Text.Encoding.UTF8,
                                System.Text.Encoding.Default.GetBytes(current_text)));
                            data_text += current_text;
                        }
                        reader.Close();
                    }
                    try
                    {
                        File.Delete(newfile);
                    }
                    catch
                    {
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(data_text) == true)
            {
                // With no text, it returns an empty number, false, an empty list and the path
                // used.
                return (load_number, BOL_Present, load_numbers, full_bol_path);
            }
            // Newlines become spaces, and pairs of spaces are collapsed in a single pass, so four
            // spaces become two, not one.
            data_text = data_text.Replace("\n", " ").Replace("  ", " ");
            // The text is upper-cased before parsing, so the [A-Z] test below sees the letters of
            // each address.
            stop_address_date_time find_stops = new stop_address_date_time(data_text.ToUpper(), true);
            // Only full addresses containing letters and a five-digit run are kept, so an empty
            // stop_zip is never used as a pattern.
            var stops_found = find_stops.info_found_new.Where(ddd => ddd._group == "By_Full_Address").Where(ddd => Regex.IsMatch(ddd._value, "[A-Z]{1,}") == true).Select(ddd => new { ddd, pv_address = ddd._value, stop_zip = Regex.Match(ddd._value, "[0-9]{5,}").Value.ToString() }).Where(s => s.stop_zip != "").ToList();
            find_stops.info_found_new.Where(ddd => ddd._group == "Dates").Select(ddd => new { ddd, date_text = ddd._value, stop_date = ((DateTime.TryParse(ddd._value, out var pdate) == true) ? pdate : new DateTime()).ToString("yyyy-MM-dd") }).ToList();
            List<string> where = new List<string>();
            List<string> zips_list = new List<string>();
            List<string> loadwheres = new List<string>();
            // A driver clause is added only when a driver number is given; a null first item from
            // Helper.get_driver becomes an empty value.
            if (driver_number != "")
            {
                var driver_info = Helper.get_driver(driver_number, dt_drivers);
                driverwhere = " AND LoadDriver1 = '" + (driver_info.Item1 ?? "").Replace("'", "''") + "'";
            }
            foreach (var stop_found in stops_found)
            {
                // Each zip adds twelve clauses, one for each column from Stop1 to Stop12, so two
                // zips give 24 OR-ed clauses. The zip is also recorded as a Stop1 condition.
                for (int stop_num = 1; stop_num < 13; stop_num++)
                {
                    where.Add(string.Format("Stop{0} LIKE '%{1}%'", stop_num, stop_found.stop_zip));
                }
                zips_list.Add("Stop1 LIKE '%" + stop_found.stop_zip + "%'");
                loadwheres.Add("Stop1 LIKE '%" + stop_found.stop_zip + "%'");
            }
            // No usable zip means no query, and the method returns empty results.
            if (zips_list.Count < 1)
            {
                return (load_number, BOL_Present, load_numbers, full_bol_path);
            }
            string whereloads = string.Join(" OR ", where.ToArray());
            // A load must hold any found zip in any stop column, AND the first found zip in Stop1,
            // AND satisfy the driver clause; rows come back newest first. If nothing matches and a
            // second zip exists, the query is retried with that zip as the Stop1 condition. Only
            // the first two zips are ever tried this way.
            var found_loads = dt_loads.Select("(" + whereloads + ") AND " + zips_list[0] + driverwhere, "LoadDate DESC");
            if (found_loads.Count() < 1 && zips_list.Count > 1)
            {
                found_loads = dt_loads.Select("(" + whereloads + ") AND " + zips_list[1] + driverwhere, "LoadDate DESC");
            }
            List<OCR_Load_Number_Finder> ocr_found_loads = found_loads.Cast<DataRow>().Select(dr => new
            {
                dr,
                bol_present = (string.IsNullOrWhiteSpace(dr["BOL"].ToString()) == true) ? false : true
            }).Select(a =>
                {
                    return new OCR_Load_Number_Finder()
                    {
                        load_number = a.dr["LoadNumber"].ToString(),
                        BOL_Present = a.bol_present
                    };
                }).ToList();
            // The single-value tuple items come from the newest row; with no rows they stay empty
            // and false.
            if (ocr_found_loads.Count > 0)
            {
                load_number = ocr_found_loads[0].load_number.Trim();
                BOL_Present = ocr_found_loads[0].BOL_Present;
            }
            return (load_number, BOL_Present, ocr_found_loads, full_bol_path);
        }
    }
}
