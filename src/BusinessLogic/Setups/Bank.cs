/*
 * Holds a bank account's details on top of the inherited company fields. isMissing reports each
 * blank required field as a newline-terminated label and returns an empty string when nothing is
 * missing.
 */
using System;

namespace SyneRex.BusinessLogic.Setups
{
    public class Bank : Company
    {
        public string BankLineID { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankRoutingNumber { get; set; }
        public string BankAccountType { get; set; }

        public string isMissing
        {
            get
            {
                var missHelp = "";

                if (string.IsNullOrWhiteSpace(BankAccountNumber))
                    missHelp = missHelp + "Account Number\n";
                if (string.IsNullOrWhiteSpace(BankRoutingNumber))
                    missHelp = missHelp + "Routing Number e.g. 111000222\n";
                if (string.IsNullOrWhiteSpace(BankAccountType))
                    missHelp = missHelp + "Account Type (e.g. Checking)\n";
                if (string.IsNullOrWhiteSpace(CoName))
                    missHelp = missHelp + "Bank Name (e.g. Chase Bank)\n";
                // BankLineID is required only when BankAccountType equals exactly "Checking". The
                // comparison is case-sensitive, so "checking" skips this check.
                if (string.IsNullOrWhiteSpace(BankLineID) && BankAccountType == "Checking")
                    missHelp = missHelp + "Bank Line ID (e.g. '32-10/1110' found on your check)\n";

                return missHelp;
            }
        }
    }
}
