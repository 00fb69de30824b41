/*
 * Loads a spreadsheet or delimited text file into a DataTable. readDataToTable drives the rest: it
 * asks for a file when none is given, may read a renamed copy, lets
 * TCS_Fuel_Card_File_To_Read_Adjustment rewrite a TCS fuel card CSV, reads tab-separated files
 * with ImportTSV and others with readThisExcelToDGV, then falls back to ImportCSV. When columns
 * come back with generic names it promotes a header row, and TCS_Fuel_Card_DataTable_Adjustment
 * then reshapes fuel card rows. Failures travel through frmELNEBEX.errorReadingFile, and the
 * static ifTCS flag links the two TCS steps, which must run in that order.
 */
using ExcelDataReader;
using SyneRex.BusinessLogic.formats;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using System.Net.NetworkInformation;

namespace SyneRex.BusinessLogic.read_documents
{
    public class readExcelAndCSV
    {

        /// <summary>
        /// Status of the last readThisExcelToDGV call: "Success 1" is set on entry and stays unless
        /// a step fails, "Success 2" follows a text-driver read, "Fail" a failed read.
        /// </summary>
        public static string resultt = "";

        /// <summary>
        /// The exact header row, in order, that marks a TCS fuel card CSV; a file counts as TCS
        /// only when its first line splits on commas into these ten names.
        /// </summary>
        public static List<string> fuelCardHeadersFor_TCS = "Date|Card/Unit|Driver|Truckstop|Product|Quantity|Amount|Discount|Fee|Total".Split('|').ToList();
        /// <summary>
        /// Layout of the reshaped TCS table: Date is split into Date and Time, Card/Unit into Card
        /// and Unit, and LocationCity and LocationState come from the paired row's Truckstop text.
        /// The five amount columns hold doubles.
        /// </summary>
        public static List<string> fuelCardHeadersFor_TCS_Formatted = "Date|Time|Card|Unit|Driver|Truckstop|LocationCity|LocationState|Product|Quantity|Amount|Discount|Fee|Total".Split('|').ToList();

        private DataSet result;
        /// <summary>
        /// Returns a DataTable of an xlsx file
        /// </summary>
        /// <param name="xlsxFile">the excel file path</param>
        /// <returns></returns>
        public static DataTable readThisExcelToDGV(string xlsxFile, string dataSet_tableOrSheetName = "")
        {
            
            // Returned as is when nothing could be read, so the caller usually gets an empty
            // table; it is null when a named sheet is not in the workbook.
            DataTable dataSets = new DataTable();

            resultt = "Success 1";

            var ext = Path.GetExtension(xlsxFile).ToLower();
            // Contains matches both ".xls" and ".xlsx". The extension is lower-cased first,
            // so ".XLSX" is read the same way as ".xlsx".
            if (ext.Contains(".xls"))
            {
                try
                {
                    using (FileStream stream = File.Open(xlsxFile, FileMode.Open, FileAccess.Read))
                    {
                        IExcelDataReader excelReader = null;

                        // The reader is chosen by exact extension, .xls for the binary format and
                        // .xlsx for OpenXml.
                        if (ext == ".xls")
                        {
                            //Reading from a binary Excel file ('97-2003 format; *.xls)
                            excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                        }
                        if (ext == ".xlsx")
                        {
                            //Reading from a OpenXml Excel file (2007 format; *.xlsx)
                            excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                        }
                        using (stream)
                        {
                            using (excelReader)
                            {
                                var reader = excelReader.AsDataSet();

                                // A sheet name is used only when one is given and the workbook has
                                // more than one sheet; otherwise the first sheet is read.
                                // Tables[name] gives null for a name the workbook lacks, and the
                                // check below then sends it on to the text-driver attempt.
                                if (dataSet_tableOrSheetName != "" && reader.Tables.Count > 1)
                                {
                                    dataSets = reader.Tables[dataSet_tableOrSheetName];
                                }
                                else
                                {
                                    dataSets = reader.Tables[0];
                                }

                            }
                        }
                    }
                }
                catch
                {
                    // A failure here leaves dataSets without rows, so the text-driver attempt
                    // below still runs.
                    resultt = "Fail";
                    frmELNEBEX.errorReadingFile = "File may be open, please close it before you proceed...\n\nIf the file was already closed, consider opening the file and changing the file name";
                }
            }

            // Also reached by every non-Excel file, since dataSets is then still the empty table
            // created above.
            if (dataSets == null || dataSets.Rows.Count < 1)
            {
                //either the excel file had issues loading
                //or the file was just a csv file (this will try to load this as a csv file).
                try
                {
                    // The ODBC text driver treats the folder as the database and each file in it
                    // as a table, so the query below selects the whole file by its name. This
                    // needs that driver to be installed.
                    string conStr = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + Path.GetDirectoryName(Path.GetFullPath(xlsxFile)) + ";Extensions=csv,txt";

                    using (OdbcConnection odbcConn = new OdbcConnection(conStr))
                    {
                        string csvFileSQL = "Select * from [" + Path.GetFileName(xlsxFile) + "]";
                        using (OdbcDataAdapter dataAdapter = new OdbcDataAdapter(csvFileSQL, odbcConn))
                        {
                            dataAdapter.Fill(dataSets);
                        }
                    }
                    resultt = "Success 2";
                }
                catch
                {
                    resultt = "Fail";
                    // A text file goes on to ImportCSV where there is no text driver (as off
                    // Windows); ImportCSV reports a file it cannot open itself.
                    if (ext.Contains(".xls"))
                        frmELNEBEX.errorReadingFile = "File may be open, please close it before you proceed...";
                }
            }

            return dataSets;
        }
        /// <summary>
        /// Reads a delimited text file, taking its first line, with double quotes removed, as
        /// column names. Data lines with fewer fields than the header are joined with following
        /// lines until they have enough, lines with more are dropped, and each kept row is added as
        /// strings. On any exception the error message is set and the rows read so far are
        /// returned.
        /// </summary>
        public static DataTable ImportCSV(string fullPath, string[] sepString)
        {
            
            DataTable dt = new DataTable();
            try
            {
                using (StreamReader sr = new StreamReader(fullPath))
                {

                    string[] headers = sr.ReadLine().Replace("\"", "").Split(sepString, StringSplitOptions.None);
                    foreach (string header in headers)
                    {
                        dt.Columns.Add(header);
                    }

                    var rowSize = headers.Count();
                    // The first data line keeps its quotes; later lines have them removed as they
                    // are read.
                    var nextLine = sr.ReadLine();
                    while (nextLine != null)
                    {
                        string[] rows = nextLine.Split(sepString, StringSplitOptions.None);
                        var rowCount = rows.Count();
                        // A short line is taken as a record broken over lines, and following lines
                        // are appended with no separator. Example: headers A,B,C with lines
                        // "x,multi" then "line,z" join to "x,multiline,z", three fields. A join
                        // that overshoots the count is dropped below, and reaching end of file
                        // here ends the read in the outer catch.
                        if (rowCount < rowSize)
                        {
                            while (rowCount < rowSize)
                            {
                                nextLine += sr.ReadLine().Replace("\"", "");
                                rowCount = nextLine.Split(sepString, StringSplitOptions.None).Count();
                            }
                            rows = nextLine.Split(sepString, StringSplitOptions.None);
                        }
                        // A row with too many fields is dropped. The line read next also gets its
                        // quotes removed, and a null line at end of file ends the
                        // loop.
                        if (rowCount > rowSize)
                        {
                            nextLine = sr.ReadLine()?.Replace("\"", "");
                        }
                        else {
                            dt.Rows.Add(rows);
                            // At end of file ReadLine returns null and Replace throws; the catch
                            // turns that into null, which ends the loop.
                            try
                            {
                                nextLine = sr.ReadLine().Replace("\"", "");
                            }
                            catch {
                                nextLine = null;
                            }

                        }
                    }

                    sr.Close();
                }
            }
            catch
            {
                frmELNEBEX.errorReadingFile = "File may be open, please close it before you proceed...";
            }

            return dt;
        }


        /// <summary>
        /// Splits every line on tabs into columns named Data0, Data1 and so on, counted from the
        /// first line, which is kept as a data row, not used as headers. A line with more fields
        /// than the first makes Rows.Add throw; the catch then sets the error and returns the rows
        /// added before it. An empty file fails at lines[0] the same way.
        /// </summary>
        public static DataTable ImportTSV(string fullPath)
        {
            
            DataTable dt = new DataTable();
            try
            {

                string[] lines = System.IO.File.ReadAllLines(fullPath);

                //Add the headers
                for (int i = 0; i < lines[0].Split(new char[] { '\t' }).Length; i++)
                {
                    dt.Columns.Add(string.Format("Data{0}", i), typeof(string));
                }
                //Add the data
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] data = lines[i].Split(new char[] { '\t' });
                    dt.Rows.Add(data);
                }

            }
            catch
            {
                frmELNEBEX.errorReadingFile = "File may be open, please close it before you proceed...";
            }

            return dt;
        }



        /// <summary>
        /// Set when TCS_Fuel_Card_File_To_Read_Adjustment recognises and rewrites a TCS file, and
        /// cleared when TCS_Fuel_Card_DataTable_Adjustment reshapes the table; being static, it
        /// carries that fact from one call to the other.
        /// </summary>
        public static bool ifTCS = false;

        /// <summary>
        /// Returns the path to read: the original when the file is missing, has no csv extension,
        /// is empty or lacks the TCS header; otherwise the path of a rewritten copy. ifTCS is
        /// cleared first and set only in the TCS case.
        /// </summary>
        public static string TCS_Fuel_Card_File_To_Read_Adjustment(string fileToRead)
        {
            var res = fileToRead;
            ifTCS = false;
            if (File.Exists(fileToRead))
            {
                if (new FileInfo(fileToRead).Extension.ToLower().Contains("csv"))
                {

                    string[] lines = File.ReadAllLines(fileToRead);
                    if (lines.Length != 0)
                    {
                        if (lines[0].Split(',').Length == fuelCardHeadersFor_TCS.Count)
                        {
                            var count = 0;
                            // count advances once per header that equals the next expected name,
                            // so it reaches the header total only when every header matched; with
                            // the length check above, that means the names equal
                            // fuelCardHeadersFor_TCS in order.
                            foreach (var header in lines[0].Split(','))
                            {
                                if (header == fuelCardHeadersFor_TCS[count])
                                {
                                    count++;
                                }
                            }
                            if (count == lines[0].Split(',').Length)
                            {
                                ifTCS = true;
                                //replace '/<year>' with '/xxx<year>' for the current and the previous year,
                                //then save it as a new file and read the new file instead
                                var old_cur_year = $"/{DateTime.Today.Year}";
                                var old_prev_year = $"/{DateTime.Today.AddYears(-1).Year}";

                                var new_cur_year = $"/xxx{DateTime.Today.Year}";
                                var new_prev_year = $"/xxx{DateTime.Today.AddYears(-1).Year}";

                                var file_contents = File.ReadAllText(fileToRead).Replace(old_cur_year, new_cur_year);
                                file_contents = file_contents.Replace(old_prev_year, new_prev_year);

                                // Written beside the original, e.g. "fuel.csv" becomes
                                // "fuelFrm.csv", overwriting any existing file of that name. Only
                                // the file name is changed, whatever the case of the extension.
                                var newFile = Path.ChangeExtension(fileToRead, null) + "Frm" + Path.GetExtension(fileToRead);

                                // Write it out!
                                File.WriteAllText(newFile, file_contents);
                                res = newFile;

                            }
                        }
                    }



                }
            }


            return res;
        }

        /// <summary>
        /// When ifTCS is set, clears it and returns a new table in the
        /// fuelCardHeadersFor_TCS_Formatted layout built from pairs of rows; otherwise returns
        /// dt_fuel unchanged. The input must have the original TCS column names, which
        /// readDataToTable gives it by promoting the header row.
        /// </summary>
        public static DataTable TCS_Fuel_Card_DataTable_Adjustment(DataTable dt_fuel)
        {

            if (ifTCS)
            {
                ifTCS = false;
                var colsDouble = "Quantity|Amount|Discount|Fee|Total".Split('|').ToList();
                DataTable dt_fuelTCS_Frm = new DataTable();

                foreach (string header in fuelCardHeadersFor_TCS_Formatted)
                {
                    if (colsDouble.Contains(header))
                    {
                        dt_fuelTCS_Frm.Columns.Add(header, typeof(double));
                    }
                    else
                    {

                        dt_fuelTCS_Frm.Columns.Add(header, typeof(string));
                    }

                }

                var dt_temp = dt_fuel.Copy();

                // Row i is paired with row i+1 when the latter's Date text contains the letter m
                // in either case; that second row supplies the time, the unit, the city and state
                // and an optional second product. The loop stops one row short of the end, so row
                // i+1 always exists, and a row with no such follower adds nothing.
                for (int i = 0; i < dt_temp.Rows.Count - 1; i++)
                {

                    if (i + 1 <= dt_temp.Rows.Count - 1)
                    {
                        if (dt_temp.Rows[i + 1]["Date"].ToString().ToLower().Contains("m"))
                        {
                            var LC_LS = dt_temp.Rows[i + 1]["Truckstop"].ToString();
                            var LocationCity = "";
                            var LocationState = "";
                            var LC_LS_Array = LC_LS.Split(',');
                            var Product = dt_temp.Rows[i + 1]["Product"].ToString();

                            // Blank amount cells count as 0; any other text must parse as a double
                            // under the current culture, or double.Parse throws out of this
                            // method.
                            var cardQuantity = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i]["Quantity"].ToString()) ? "0" : dt_temp.Rows[i]["Quantity"].ToString());
                            var prodQuantity = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i + 1]["Quantity"].ToString()) ? "0" : dt_temp.Rows[i + 1]["Quantity"].ToString());
                            var cardAmount = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i]["Amount"].ToString()) ? "0" : dt_temp.Rows[i]["Amount"].ToString());
                            var prodAmount = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i + 1]["Amount"].ToString()) ? "0" : dt_temp.Rows[i + 1]["Amount"].ToString());
                            var cardDiscount = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i]["Discount"].ToString()) ? "0" : dt_temp.Rows[i]["Discount"].ToString());
                            var prodDiscount = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i + 1]["Discount"].ToString()) ? "0" : dt_temp.Rows[i + 1]["Discount"].ToString());
                            var cardFee = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i]["Fee"].ToString()) ? "0" : dt_temp.Rows[i]["Fee"].ToString());
                            var prodFee = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i + 1]["Fee"].ToString()) ? "0" : dt_temp.Rows[i + 1]["Fee"].ToString());
                            var cardTotal = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i]["Total"].ToString()) ? "0" : dt_temp.Rows[i]["Total"].ToString());
                            var prodTotal = double.Parse(string.IsNullOrWhiteSpace(dt_temp.Rows[i + 1]["Total"].ToString()) ? "0" : dt_temp.Rows[i + 1]["Total"].ToString());

                            // With fewer than two comma-separated parts, city and state stay
                            // empty; with more, only the first two are used.
                            if (LC_LS_Array.Length > 1)
                            {
                                LocationCity = LC_LS_Array[0].Trim();
                                LocationState = LC_LS_Array[1].Trim();
                            }

                            // The first output row carries the card row's product and amounts, the
                            // date from row i with its "xxx" removed, and the time from row i+1's
                            // Date text.
                            dt_fuelTCS_Frm.Rows.Add(
                                dt_temp.Rows[i]["Date"].ToString().Replace("xxx", ""),
                                format.timeFormat_to_db(dt_temp.Rows[i + 1]["Date"].ToString()),
                                dt_temp.Rows[i]["Card/Unit"].ToString(),
                                dt_temp.Rows[i + 1]["Card/Unit"].ToString(),
                                dt_temp.Rows[i]["Driver"].ToString(),
                                dt_temp.Rows[i]["Truckstop"].ToString(),
                                LocationCity,
                                LocationState,
                                dt_temp.Rows[i]["Product"].ToString(),
                                cardQuantity,
                                cardAmount,
                                cardDiscount,
                                cardFee,
                                cardTotal);
                            // A second row, sharing date, time, card, unit, driver and location,
                            // is added only when the paired row names a product, and carries that
                            // product and the paired row's amounts.
                            if (!string.IsNullOrWhiteSpace(Product))
                            {
                                dt_fuelTCS_Frm.Rows.Add(
                                    dt_temp.Rows[i]["Date"].ToString().Replace("xxx", ""),
                                    format.timeFormat_to_db(dt_temp.Rows[i + 1]["Date"].ToString()),
                                    dt_temp.Rows[i]["Card/Unit"].ToString(),
                                    dt_temp.Rows[i + 1]["Card/Unit"].ToString(),
                                    dt_temp.Rows[i]["Driver"].ToString(),
                                    dt_temp.Rows[i]["Truckstop"].ToString(),
                                    LocationCity,
                                    LocationState,
                                    dt_temp.Rows[i + 1]["Product"].ToString(),
                                    prodQuantity,
                                    prodAmount,
                                    prodDiscount,
                                    prodFee,
                                    prodTotal);
                            }
                        }
                    }

                }

                // A computed column the DataTable evaluates per row, e.g. Amount 100, Discount 5
                // and Fee 2 give 97; the Total value read from the file is kept separately.
                dt_fuelTCS_Frm.Columns.Add("Total_Sum", typeof(double), "Amount - Discount + Fee");

                return dt_fuelTCS_Frm;
            }

            return dt_fuel;
        }

        /// <summary>
        /// Returns a DataTable of an xlsx file 
        /// that has been formatted in the formats for xlsx files.
        /// </summary>
        /// <param name="read_ExcelOrCSV_Or_Text_Data_File_ToTable">the file's path</param>
        /// <returns></returns>
        public static DataTable readDataToTable(string read_ExcelOrCSV_Or_Text_Data_File_ToTable = "", string dataSet_tableOrSheetName = "")
        {
            // Cleared first because the steps below report failure only by setting this text, and
            // the checks further down treat any non-empty value as failure of this call.
            frmELNEBEX.errorReadingFile = "";
            var res = new DataTable();


            // With no path given the user picks one; on cancel the path stays "", nothing is read,
            // and the "No file was selected" message is shown before an empty table is returned.
            if (read_ExcelOrCSV_Or_Text_Data_File_ToTable == "")
            {
                using (OpenFileDialog op_f = new OpenFileDialog())
                {
                    if (op_f.ShowDialog() == DialogResult.OK)
                    {
                        read_ExcelOrCSV_Or_Text_Data_File_ToTable = op_f.FileName;
                    }
                    else
                    {
                        frmELNEBEX.errorReadingFile = "No file was selected";
                    }
                }

            }

            //Make a copy of read_ExcelOrCSV_Or_Text_Data_File_ToTable

            if (read_ExcelOrCSV_Or_Text_Data_File_ToTable.Length > 30 || read_ExcelOrCSV_Or_Text_Data_File_ToTable.Contains("'"))
            {
                var existingName = new FileInfo(read_ExcelOrCSV_Or_Text_Data_File_ToTable).Name;
                var newName = DateTime.Now.Ticks.ToString() + new FileInfo(read_ExcelOrCSV_Or_Text_Data_File_ToTable).Extension;

                var read_ExcelOrCSV_Or_Text_Data_File_ToTable_Parent = read_ExcelOrCSV_Or_Text_Data_File_ToTable.Replace(existingName, newName);

                File.Copy(read_ExcelOrCSV_Or_Text_Data_File_ToTable, read_ExcelOrCSV_Or_Text_Data_File_ToTable_Parent);
                read_ExcelOrCSV_Or_Text_Data_File_ToTable = read_ExcelOrCSV_Or_Text_Data_File_ToTable_Parent;
            }

            // Must run before the read: it may swap in the rewritten TCS file, and it sets ifTCS
            // for the reshaping at the end of this method.
            read_ExcelOrCSV_Or_Text_Data_File_ToTable = TCS_Fuel_Card_File_To_Read_Adjustment(read_ExcelOrCSV_Or_Text_Data_File_ToTable);

            if (File.Exists(read_ExcelOrCSV_Or_Text_Data_File_ToTable))
            {
                // Any extension containing "tsv" goes to ImportTSV; everything else, CSV and text
                // files included, goes through readThisExcelToDGV, which falls back to the ODBC
                // text driver.
                if (new FileInfo(read_ExcelOrCSV_Or_Text_Data_File_ToTable).Extension.ToLower().Contains("tsv"))
                {
                    res = ImportTSV(read_ExcelOrCSV_Or_Text_Data_File_ToTable);
                }
                else
                {
                    res = readThisExcelToDGV(read_ExcelOrCSV_Or_Text_Data_File_ToTable, dataSet_tableOrSheetName);
                }
            }
            // Any error set by the readers ends the call here with the dialog shown, which skips
            // the CSV fallbacks and the TCS reshaping; ifTCS then stays set until the next file
            // adjustment clears it.
            if (frmELNEBEX.errorReadingFile != "")
            {
                SyneRex.UI.frmErrorMessage frmErr = new SyneRex.UI.frmErrorMessage();
                frmErr.ShowDialog();
                return res;
            }


            //read as csv
            if (res == null || res.Rows.Count < 1)
            {
                // Separators are tried in the order comma, tab, pipe, each only when the attempt
                // before gave no rows. Only the comma attempt's error is checked; one from the tab
                // or pipe attempt stays in errorReadingFile without the dialog.
                res = ImportCSV(read_ExcelOrCSV_Or_Text_Data_File_ToTable, new string[] { "," });

                if (frmELNEBEX.errorReadingFile != "")
                {
                    SyneRex.UI.frmErrorMessage frmErr = new SyneRex.UI.frmErrorMessage();
                    frmErr.ShowDialog();
                    return res;
                }

                if (res == null || res.Rows.Count < 1)
                {
                    res = ImportCSV(read_ExcelOrCSV_Or_Text_Data_File_ToTable, new string[] { "\t" });
                    if (res == null || res.Rows.Count < 1)
                    {
                        res = ImportCSV(read_ExcelOrCSV_Or_Text_Data_File_ToTable, new string[] { "|" });
                    }
                }
                }
            
            // Runs when there are at least two columns and the first one's name contains "column"
            // in any case, which the code takes to mean generic names rather than a header. res2
            // starts as an empty copy of res's columns and replaces res at the end.
            if (res != null && res.Columns.Count > 1 && res.Columns[0].ColumnName.ToLower().Contains("column"))
            {
                var res2 = res.Clone();
                //look through the rows, the first row where every field has text
                //is the main row (row number main_row_number) holding the column names
                var main_row_number = -1;

                List<string> columns = new List<string>();
                for (
                    var row = 0;
                    row < res.Rows.Count;
                    row++
                    )
                {
                    columns = new List<string>();
                    List<string> lst_row = new List<string>();
                    // The header row is the first row whose cells are all non-blank, since columns
                    // collects only non-blank cells. If no row qualifies, res2 gets no rows and
                    // the returned table is empty.
                    if (main_row_number < 0)
                    {
                        var colCount = 1;
                        foreach (DataColumn dataColumn in res2.Columns)
                        {
                            if (!string.IsNullOrWhiteSpace(res.Rows[row][dataColumn.ColumnName].ToString()))
                            {
                                lst_row.Add(res.Rows[row][dataColumn.ColumnName].ToString());
                                columns.Add(res.Rows[row][dataColumn.ColumnName].ToString());
                            }
                            else
                            {
                                lst_row.Add($"UnNamedColumn{colCount}");
                                colCount += 1;
                            }
                        }

                        if (columns.Count == res.Columns.Count)
                        {
                            //this row holds the column names
                            main_row_number = row;
                        }

                    }
                    // Rows before the header row are dropped; the header row renames the columns,
                    // and each later row is copied.
                    if (main_row_number <= row && main_row_number > -1)
                    {

                        if (row == main_row_number)
                        {
                            // res2 and res get the same new names, so the copy below can find each
                            // column by name in both. A rename that throws, such as one to a name
                            // another column already has, is swallowed and that column keeps its
                            // old name.
                            foreach (DataColumn dataColumn in res2.Columns)
                            {
                                try
                                {
                                    dataColumn.ColumnName = !string.IsNullOrWhiteSpace(res.Rows[main_row_number][dataColumn.ColumnName].ToString()) ? res.Rows[main_row_number][dataColumn.ColumnName].ToString() : dataColumn.ColumnName;

                                }
                                catch { }

                            }
                            foreach (DataColumn dataColumn in res.Columns)
                            {
                                try
                                {
                                    dataColumn.ColumnName = !string.IsNullOrWhiteSpace(res.Rows[main_row_number][dataColumn.ColumnName].ToString()) ? res.Rows[main_row_number][dataColumn.ColumnName].ToString() : dataColumn.ColumnName;

                                }
                                catch { }
                            }
                        }
                        else
                        {
                            // Each value is copied as its string form.
                            DataRow dataRow = res2.NewRow();

                            foreach (DataColumn dataColumn in res.Columns)
                            {
                                try
                                {
                                    dataRow[dataColumn.ColumnName] = res.Rows[row][dataColumn.ColumnName].ToString();

                                }
                                catch { }
                            }
                            res2.Rows.Add(dataRow);
                        }


                    }

                }

                // The promoted table replaces the original, so the TCS reshaping below sees the
                // real header names such as Date and Card/Unit.
                res = res2;
            }

            //confirm if it is a TCS_Fuel_Card_File...
            res = TCS_Fuel_Card_DataTable_Adjustment(res);


            return res;

        }


    }
}
