/*
 * Pins the text conversions between what the screens show and what the database stores, for money,
 * dates, times and percents, along with the broker name reduced to letters and digits. Each
 * assertion fixes one direction of one conversion, including the fallback value that unreadable
 * text falls back to instead of throwing.
 */
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.Setups;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>
    /// The display/database conversion rules that saving and showing loads rest on.
    /// </summary>
    public class FormatTests
    {
        [Fact]
        public void Money_round_trips_and_bad_text_is_zero()
        {
            // The display form adds a "$ " prefix, thousands separators and two decimals, so
            // "1234.5" becomes "$ 1,234.50", and the next line turns that back into "1234.50".
            Assert.Equal("$ 1,234.50", "1234.5".moneyFormat_to_display());
            Assert.Equal("1234.50", "$ 1,234.50".moneyFormat_to_db());
            // Parentheses are read as a negative amount, so "(12.00)" is stored as "-12.00".
            Assert.Equal("-12.00", format.moneyFormat_to_db("(12.00)"));
            // Text that is not a number is stored as "0.00".
            Assert.Equal("0.00", format.moneyFormat_to_db("abc"));
        }

        [Fact]
        public void Date_round_trips_and_bad_text_is_year_one()
        {
            Assert.Equal("2024-12-25", "12/25/2024".dateFormat_to_db());
            Assert.Equal("12/25/2024", "2024-12-25".dateFormat_to_display());
            // An unreadable date becomes the year-one date rather than an error.
            Assert.Equal("0001-01-01", format.dateFormat_to_db("not a date"));
            // A blank stop date is stored as NULL, not as year one.
            Assert.Null(new formatMy("", 1, 2).DateToDB);
        }

        [Fact]
        public void Typed_time_and_percent_are_stored_in_db_form()
        {
            // Four digits typed without a colon are read as hours and minutes, so "0830" is stored
            // as "08:30:00".
            Assert.Equal("08:30:00", new formatMy("0830", 1, 2).TimeToDB);
            // A percent is stored as a fraction whether or not the "%" sign is typed: 12 becomes
            // 0.12.
            Assert.Equal("0.12", new formatMy("12%", 2, 2).PercentToDB);
            Assert.Equal("0.12", format.percentFormat_to_db("12"));
            // The display form multiplies by 100 and keeps two decimals, so 0.125 shows as
            // "12.50%".
            Assert.Equal("12.50%", new formatMy("0.125", 2, 3).PercentToDisplay_1);
        }

        [Fact]
        public void Broker_alphanumeric_name_drops_punctuation()
        {
            // Hyphens, commas, spaces and periods are all dropped, and letter case is kept.
            Assert.Equal("ACMEFreightInc", new Broker() { CoName = "ACME-Freight, Inc." }.BrokerAlphaNumeric);
        }
    }
}
