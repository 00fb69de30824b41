/*
 * Holds one company mail account's settings. isMissing returns newline-separated labels for
 * missing or malformed values, and asks for server names and ports only for accounts that do not
 * look like Gmail.
 */
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.emails
{
    public class emailClass
    {

        public long ThisCoEmailID { get; set; }
        public string email { get; set; }
        public string emailDomain { get; set; }
        public string emailCredentials { get; set; }
        public string emailDept { get; set; }
        public string emailPOPorIMAP { get; set; }
        public string MC_Number { get; set; }
        public string emailIncomingSMTP { get; set; }
        public string emailOutgoingSMTP { get; set; }
        public string emailIncomingPort { get; set; }
        public string emailOutgoingPort { get; set; }
        public string emailSSL_Security { get; set; }
        public string isMissing
        {
            get
            {
                string x = "";
                string isMiss = "";
                if (string.IsNullOrWhiteSpace(email))
                {
                    isMiss = "Email Address\n";
                }

                // The pattern is unanchored: two or more letters, digits, dots or hyphens, an @,
                // then two or more letters or digits, anywhere in the text. A blank address fails
                // it too, so it gets both messages.
                if (!Regex.IsMatch(email ?? "", @"[a-zA-Z0-9\.\-]{2,}\@[a-zA-Z0-9]{2,}"))
                {
                    isMiss += "Email address should be in the format e.g. email@email.com\n";
                }

                if (string.IsNullOrWhiteSpace( emailCredentials))
                {
                    isMiss += "Email Password\n";
                }

                if (string.IsNullOrWhiteSpace(emailDomain))
                {
                    x = (email == null ? "" : (email.Split('@').Length > 1 ? email.Split('@')[1] : ""));
                }

                if ((!x.ToLower().Contains("gmail") && x.Length > 3) 
                    || (!string.IsNullOrWhiteSpace(email) && !email.ToLower().Contains("@gmail")))
                {
                    if (string.IsNullOrWhiteSpace(emailIncomingSMTP))
                    {
                        isMiss += "Incoming mail server\n";
                    }
                    if (string.IsNullOrWhiteSpace(emailOutgoingSMTP))
                    {
                        isMiss += "Outgoing mail server (SMTP)\n";
                    }
                    if (string.IsNullOrWhiteSpace(emailIncomingPort))
                    {
                        isMiss += "Incoming server Port\n";
                    }
                    if (string.IsNullOrWhiteSpace(emailOutgoingPort))
                    {
                        isMiss += "Outgoing server Port\n";
                    }
                }



                return isMiss;
            }
        }
    }

}
