/*
 * Holds a broker's identity, address and invoice details on top of the inherited company fields.
 * BrokerAlphaNumeric derives a compact form of the name. isMissing returns a newline-terminated
 * label for each blank required field, then adds a warning when the name holds characters other
 * than letters, digits and the extras listed on frmELNEBEX. An empty result means the record
 * passes.
 */
using System;
using System.Linq;

namespace SyneRex.BusinessLogic.Setups
{
    public class Broker : Company
    {
        public string BrokerNumber { get; set; }
        /// <summary>
        /// Strips hyphens, dots and spaces from CoName and passes the rest to
        /// formats.formatMy.alphaNumericPlusThreeOther. Any exception, such as the one a null
        /// CoName raises at the first Replace, yields an empty string.
        /// </summary>
        public string BrokerAlphaNumeric
        {
            get
            {
                var val = "";
                try
                {
                    val = formats.formatMy.alphaNumericPlusThreeOther.Invoke(CoName.Replace("-", "")
                    .Replace(".", "").Replace(" ", ""));
                }
                catch { }
                return val;
            }
        }
        public string isMissing
        {
            get
            {
                var missHelp = "";

                if (string.IsNullOrWhiteSpace(CoName))
                    missHelp = missHelp + "Broker Name\n";
                if (string.IsNullOrWhiteSpace(CoAddress))
                    missHelp = missHelp + "Broker Address\n";
                if (string.IsNullOrWhiteSpace(CoCity))
                    missHelp = missHelp + "Broker City\n";
                if (string.IsNullOrWhiteSpace(CoState))
                    missHelp = missHelp + "Broker State\n";
                if (string.IsNullOrWhiteSpace(CoZip))
                    missHelp = missHelp + "Broker Zip\n";
                // The second address set, CoAddress2 through CoEmail2, holds the invoice details
                // and is required just like the main address.
                if (string.IsNullOrWhiteSpace(CoAddress2))
                    missHelp = missHelp + "Invoice Address\n";
                if (string.IsNullOrWhiteSpace(CoCity2))
                    missHelp = missHelp + "Invoice City\n";
                if (string.IsNullOrWhiteSpace(CoState2))
                    missHelp = missHelp + "Invoice State\n";
                if (string.IsNullOrWhiteSpace(CoZip2))
                    missHelp = missHelp + "Invoice Zip\n";
                if (string.IsNullOrWhiteSpace(CoEmail2))
                    missHelp = missHelp + "Invoice Email Address\n";

                // Each allowed extra character is removed first, so only letters and digits should
                // remain. Char.IsLetterOrDigit accepts any Unicode letter or digit. An empty or
                // null name passes this test, since All is true for no characters, and leaves only
                // the "Broker Name" label from above.
                var brokerName_OnlyAlphaNum = CoName ?? "";

                foreach (var ch in frmELNEBEX.broker_name_allowed_additional_characters)
                    brokerName_OnlyAlphaNum = brokerName_OnlyAlphaNum.Replace(ch, "");

                // The warning ends with a blank line and no trailing newline, so it is always the
                // last part of the returned text.
                if (!brokerName_OnlyAlphaNum.All(Char.IsLetterOrDigit))
                    missHelp = missHelp + "Name contains some characters that are not allowed for Broker Name\n" +
                        " Allowed characters are: A-Z, 0-9, " + string.Join(", ", frmELNEBEX.broker_name_allowed_additional_characters)
                        + "\n\nPlease correct the name before you proceed";

                return missHelp;
            }
        }
    }
}
