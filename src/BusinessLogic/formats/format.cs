using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SyneRex.BusinessLogic.time_settings;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// Conversions between what the screens show and what the database stores. Money shows as
    /// "$ 1,234.50" and is stored as "1234.50"; dates show as MM/dd/yyyy and are stored as
    /// yyyy-MM-dd; times show as hh:mm tt and are stored as HH:mm:ss; percents show as "12.00%"
    /// and are stored as the fraction 0.12. Text that cannot be read gives the zero value
    /// (0.00, 0001-01-01, 00:00:00) so callers can test for it.
    /// </summary>
    public static class format
    {
        #region money and numbers

        /// <summary>
        /// Reads a number typed or shown with "$", thousands commas, spaces or "%"; "(12.00)" is
        /// negative. Anything unreadable gives 0.
        /// </summary>
        public static double toDouble_string(string numberText)
        {
            if (string.IsNullOrWhiteSpace(numberText))
                return 0;
            string t = numberText.Replace("$", "").Replace(",", "").Replace("%", "").Replace(" ", "").Trim();
            bool negative = t.StartsWith("(") && t.EndsWith(")");
            if (negative)
                t = t.Trim('(', ')');
            double value;
            if (!double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return 0;
            return negative ? -value : value;
        }

        /// <summary>
        /// "1234.5" gives "$ 1,234.50" and "-12" gives "-$ 12.00", the same pattern the load
        /// screen uses.
        /// </summary>
        public static string moneyFormat_to_display(this string moneyText)
        {
            return Math.Round(toDouble_string(moneyText), 2, MidpointRounding.AwayFromZero).ToString("$ #,##0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "$ 1,234.50" gives "1234.50"; blank or unreadable text gives "0.00".
        /// </summary>
        public static string moneyFormat_to_db(this string moneyText)
        {
            return Math.Round(toDouble_string(moneyText), 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows the text box's amount as money.
        /// </summary>
        public static void dollarFormatControl(Control moneyControl)
        {
            moneyControl.Text = moneyFormat_to_display(moneyControl.Text);
        }

        public static double kilometers_To_Miles(double kilometers, int decimals = 2)
        {
            return Math.Round(kilometers * 0.621371, decimals);
        }

        #endregion

        #region percents

        /// <summary>
        /// Reads a percent as the stored fraction. Text with "%", or not starting with 0, is a
        /// percent number ("12", "12.5%"); text starting with 0 is already a fraction ("0.12"),
        /// the same rule the carrier percent boxes use.
        /// </summary>
        internal static bool percentToFraction(string percentText, out double fraction)
        {
            fraction = 0;
            if (string.IsNullOrWhiteSpace(percentText))
                return false;
            string t = percentText.Trim();
            bool isFraction = !t.Contains("%") && Regex.IsMatch(t, @"^-?(0|\.)");
            double value;
            if (!double.TryParse(t.Replace("%", "").Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return false;
            fraction = isFraction ? value : value / 100;
            return true;
        }

        /// <summary>
        /// "12%" or "12" gives "0.12", "0.125" stays "0.125"; blank or unreadable gives "0.00".
        /// </summary>
        public static string percentFormat_to_db(string percentText)
        {
            double fraction;
            percentToFraction(percentText, out fraction);
            return Math.Round(fraction, 6).ToString("0.00####", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stored fraction to display: "0.12" gives "12.00%", or "12.00" when the sign is "".
        /// </summary>
        public static string percentFormat_from_db(string fractionText, string percentSign = "%")
        {
            return (toDouble_string(fractionText) * 100).ToString("0.00", CultureInfo.InvariantCulture) + percentSign;
        }

        /// <summary>
        /// Typed percent number to display: "12" gives "12.00%", or "12.00" when the sign is "".
        /// </summary>
        public static string percentFormat_from_number(string percentText, string percentSign = "%")
        {
            return toDouble_string(percentText).ToString("0.00", CultureInfo.InvariantCulture) + percentSign;
        }

        #endregion

        #region dates and times

        /// <summary>
        /// Hands on to time.toDateTime; null or blank gives 0001-01-01.
        /// </summary>
        public static DateTime toDateTime(string dateText)
        {
            if (string.IsNullOrWhiteSpace(dateText))
                return new DateTime();
            return time.toDateTime(dateText.Trim());
        }

        public static string dateFormat_to_display(this string dateText)
        {
            return toDateTime(dateText).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        public static string dateFormat_to_db(this string dateText)
        {
            return toDateTime(dateText).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a time or date-time; typed short forms such as "0830", "7" or "5p" go through
        /// time.time_Str first. Returns false when nothing can be read.
        /// </summary>
        internal static bool readTime(string timeText, out DateTime timeRead)
        {
            timeRead = new DateTime();
            if (string.IsNullOrWhiteSpace(timeText))
                return false;
            string t = timeText.Trim();
            if (DateTime.TryParse(t, out timeRead))
                return true;
            // time_Str sends text with "/" or "-" back here, so only plain time text goes to it.
            if (t.Contains("/") || t.Contains("-"))
                return false;
            t = time.time_Str(t);
            return DateTime.TryParse(t, out timeRead)
                || DateTime.TryParse(Regex.Replace(t, @"\s*([aApP][mM])$", " $1"), out timeRead);
        }

        public static string timeFormat_to_display(string timeText)
        {
            DateTime timeRead;
            readTime(timeText, out timeRead);
            return timeRead.ToString("hh:mm tt", CultureInfo.InvariantCulture);
        }

        public static string timeFormat_to_db(string timeText)
        {
            DateTime timeRead;
            readTime(timeText, out timeRead);
            return timeRead.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region text

        /// <summary>
        /// Same rule as Company.phoneFormat: "1 (555) 123-4567" gives "555-123-4567", fewer than
        /// ten digits gives "Not Valid".
        /// </summary>
        public static Func<string, string> phoneFormat = new Setups.Company().phoneFormat;

        /// <summary>
        /// Letters and digits only: "Acme Freight, Inc." gives "AcmeFreightInc".
        /// </summary>
        public static Func<string, string> getAlphaNumericOnly = z => Regex.Replace(z ?? "", "[^A-Za-z0-9]", "");

        public static string getNumericOnly(string text)
        {
            return Regex.Replace(text ?? "", "[^0-9]", "");
        }

        /// <summary>
        /// "MONDAY" or "monday" gives "Monday".
        /// </summary>
        public static string properFormat(string text)
        {
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase((text ?? "").ToLower());
        }

        /// <summary>
        /// Load, driver and truck numbers: upper case, spaces become "-", and any character other
        /// than a letter, digit, "-" or one of the allowed extra characters is dropped.
        /// </summary>
        public static string Identifier_Number_Formatted(string idNumber)
        {
            string id = Regex.Replace((idNumber ?? "").Trim().ToUpper(), @"\s+", "-");
            string[] extras = frmELNEBEX.load_and_other_number_allowed_additional_characters ?? new string[0];
            return new string(id.Where(ch => char.IsLetterOrDigit(ch) || ch == '-' || extras.Contains(ch.ToString())).ToArray());
        }

        #endregion

        #region controls

        public static void controlBackColorAndForeColor(Control ctrl, Color backColor, Color foreColor)
        {
            ctrl.BackColor = backColor;
            ctrl.ForeColor = foreColor;
        }

        /// <summary>
        /// Colours given by name, e.g. "AliceBlue".
        /// </summary>
        public static void controlBackColorAndForeColor(Control ctrl, string backColor, string foreColor)
        {
            controlBackColorAndForeColor(ctrl, Color.FromName(backColor), Color.FromName(foreColor));
        }

        /// <summary>
        /// Marks every occurrence of each phrase in the box with the given background colour and
        /// font (bold when asked).
        /// </summary>
        public static void runRegex(RichTextBox rtb, List<string> phrases, Color backColor, string fontName, float fontSize, bool bold)
        {
            foreach (string phrase in phrases.Where(p => !string.IsNullOrEmpty(p)))
            {
                foreach (Match m in Regex.Matches(rtb.Text, Regex.Escape(phrase)))
                {
                    rtb.Select(m.Index, m.Length);
                    rtb.SelectionBackColor = backColor;
                    rtb.SelectionFont = new Font(fontName, fontSize, bold ? FontStyle.Bold : FontStyle.Regular);
                }
            }
            rtb.Select(0, 0);
        }

        /// <summary>
        /// Spreadsheet column letters to write as text and as dollars.
        /// </summary>
        public class columnFormats
        {
            public List<string> textFieldsString { get; set; } = new List<string>();
            public List<string> dollarFieldsString { get; set; } = new List<string>();
        }

        public class color_code_load_result
        {
            public string CodeValue { get; set; }
            public Color CodeBackColor { get; set; }
            public Color CodeForeColor { get; set; }
        }

        /// <summary>
        /// Status text and colours of one load, by the same rules as the load grid's row headers:
        /// Do Not Factor/Invoice, Future, Active, missing documents, Invoice, Factor; then a
        /// missing driver, dispatcher or truck; Cancelled overrides all. The load is read from
        /// the load object, else the data row, else the grid row; with none the list is empty.
        /// </summary>
        public static List<color_code_load_result> color_code_load(DataGridViewRow gridRow, DataRow loadRow, object load)
        {
            var result = new List<color_code_load_result>();
            if (load == null && loadRow == null && gridRow == null)
                return result;

            Func<string, string> field = name =>
            {
                object v = null;
                if (load != null)
                {
                    var p = load.GetType().GetProperty(name);
                    var f = load.GetType().GetField(name);
                    v = p != null ? p.GetValue(load) : f != null ? f.GetValue(load) : null;
                }
                else if (loadRow != null)
                    v = loadRow.Table.Columns.Contains(name) ? loadRow[name] : null;
                else if (gridRow.DataGridView != null && gridRow.DataGridView.Columns.Contains(name))
                    v = gridRow.Cells[name].Value;
                return v == null || v == DBNull.Value ? "" : v.ToString();
            };

            string cell_value = "";
            string color_to_use = "White";
            string forecolor_to_use = "Black";

            DateTime loadStart;
            DateTime.TryParse(string.Join(" ", field("LoadDate").Split(' ')[0], field("LoadTime")), out loadStart);
            DateTime loadEnd;
            DateTime.TryParse(string.Join(" ", field("LoadLastStopDate").Split(' ')[0], field("LoadLastStopTime")), out loadEnd);

            if (field("doNotFactor") == "Yes")
            {
                if (string.IsNullOrWhiteSpace(field("LoadInvoiceNumber")))
                {
                    cell_value = "Do Not Factor";
                    color_to_use = "DarkRed";
                    forecolor_to_use = "White";
                }
            }
            else if (field("doNotInvoice") == "Yes")
            {
                cell_value = "Do Not Invoice";
                color_to_use = "DarkRed";
                forecolor_to_use = "White";
            }
            else if (loadStart > DateTime.Now)
            {
                cell_value = "Future";
                color_to_use = "LightBlue";
            }
            else if (loadEnd > DateTime.Now)
            {
                cell_value = "Active";
                color_to_use = "Yellow";
            }
            else
            {
                double lumper;
                double.TryParse(field("LoadLumper"), NumberStyles.Float, CultureInfo.InvariantCulture, out lumper);
                string addedWords = string.Join("/", new List<string>() {
                    field("RateConfirmation") == "Confirmation" ? "" : "Confirmation",
                    field("BOL") == "BOL" ? "" : "BOL",
                    field("LumperDoc") == "Lumper" || lumper == 0 ? "" : "Lumper" }.Where(w => w != ""));

                if (addedWords.Length > 0)
                {
                    cell_value = addedWords;
                    color_to_use = "Orange";
                }
                else if (field("LoadInvoiceNumber") == "")
                {
                    cell_value = "Invoice";
                    color_to_use = "Green";
                    forecolor_to_use = "White";
                }
                else if (field("LoadFactoredDate") == "")
                {
                    cell_value = "Factor";
                    color_to_use = "LightGreen";
                }
            }

            foreach (var missing in new[] { new[] { "LoadDriver1", "Driver", "White" }, new[] { "LoadDispatcher", "Dispatcher", "Yellow" }, new[] { "LoadTruck", "Truck", "Orange" } })
            {
                if (string.IsNullOrWhiteSpace(field(missing[0])) || field(missing[0]) == "UNASSIGNED")
                {
                    cell_value = string.IsNullOrWhiteSpace(cell_value) ? missing[1] : missing[1] + "/" + cell_value;
                    color_to_use = "Navy";
                    forecolor_to_use = missing[2];
                    break;
                }
            }

            if (!string.IsNullOrWhiteSpace(field("Cancelled")))
            {
                cell_value = "Cancelled";
                color_to_use = "Gray";
                forecolor_to_use = "Yellow";
            }

            result.Add(new color_code_load_result()
            {
                CodeValue = cell_value,
                CodeBackColor = color_to_use == "White" ? frmELNEBEX.lightLightGray : Color.FromName(color_to_use),
                CodeForeColor = Color.FromName(forecolor_to_use)
            });
            return result;
        }

        #endregion
    }
}
