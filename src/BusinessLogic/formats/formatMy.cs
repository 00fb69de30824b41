using System;
using System.Globalization;
using System.Text.RegularExpressions;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// One value read from a form box or a database row, offered in each of its display and
    /// database forms. The same rules as the static format class apply, except that a blank or
    /// unreadable date or time gives "" to display and null to store (a NULL column), and
    /// DoubleDouble rounds to the given number of decimals.
    /// </summary>
    public class formatMy
    {
        private readonly string _value;
        private readonly int _decimals;

        /// <param name="value">the text to convert</param>
        /// <param name="valueType">1 for a date or time, 2 for a number (the property read decides)</param>
        /// <param name="decimals">decimals kept by DoubleDouble, e.g. 2 for money, 1 for miles</param>
        public formatMy(string value, int valueType, int decimals)
        {
            _value = value;
            _decimals = decimals;
        }

        /// <summary>
        /// A date or time read from a document; read like (value, 1, 2).
        /// </summary>
        public formatMy(string value) : this(value, 1, 2)
        {
        }

        /// <summary>
        /// A date given with its kind; read like (value, 1, 2).
        /// </summary>
        public formatMy(string value, Helper.myDateTypes dateType, Helper.myDB_Types dbType) : this(value, 1, 2)
        {
        }

        #region dates and times

        private bool dateRead(out DateTime date)
        {
            date = format.toDateTime(_value);
            return date != new DateTime();
        }

        /// <summary>
        /// The date, or 0001-01-01 when it cannot be read.
        /// </summary>
        public DateTime DateDate
        {
            get { DateTime d; dateRead(out d); return d; }
        }

        public string DateToDB
        {
            get { DateTime d; return dateRead(out d) ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null; }
        }

        public string DateToDisplay
        {
            get { DateTime d; return dateRead(out d) ? d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : ""; }
        }

        public string DateTimeToDisplay
        {
            get { DateTime d; return dateRead(out d) ? d.ToString("MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture) : ""; }
        }

        public string TimeToDB
        {
            get { DateTime t; return format.readTime(_value, out t) ? t.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : null; }
        }

        public string TimeToDisplay
        {
            get { DateTime t; return format.readTime(_value, out t) ? t.ToString("hh:mm tt", CultureInfo.InvariantCulture) : ""; }
        }

        #endregion

        #region numbers

        public double DoubleDouble
        {
            get { return Math.Round(format.toDouble_string(_value), _decimals < 0 ? 0 : _decimals, MidpointRounding.AwayFromZero); }
        }

        public string MoneyToDB
        {
            get { return format.moneyFormat_to_db(_value); }
        }

        public string MoneyToDisplay
        {
            get { return format.moneyFormat_to_display(_value); }
        }

        /// <summary>
        /// "12", "12%" and a stored "0.12" all give "0.12".
        /// </summary>
        public string PercentToDB
        {
            get { return format.percentFormat_to_db(_value); }
        }

        /// <summary>
        /// "12", "12%" and a stored "0.12" all give "12.00%".
        /// </summary>
        public string PercentToDisplay_1
        {
            get { return format.percentFormat_from_db(format.percentFormat_to_db(_value)); }
        }

        #endregion

        #region text

        public static Func<string, string> phoneFormat = format.phoneFormat;

        public static Func<string, string> numericOnly = format.getNumericOnly;

        /// <summary>
        /// Letters, digits, spaces, "-" and "." are kept; quotes and other marks are dropped.
        /// </summary>
        public static Func<string, string> alphaNumericPlusThreeOther = z => Regex.Replace(z ?? "", @"[^A-Za-z0-9 \-\.]", "");

        #endregion
    }
}
