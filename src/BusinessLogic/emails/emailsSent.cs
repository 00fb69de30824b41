/*
 * Holds one sent email or text record. Attachments travel as one comma-joined string:
 * attachmentsList splits the stored attachments value, while attachments_to_db joins the separate
 * attachmentsListSource list for saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneRex.BusinessLogic.emails
{
    public class emailsSent
    {

        public string AutoSentEmailsTextsID { get; set; }
        public string staffID { get; set; }
        public string LoadNumber { get; set; }
        public string sentTo { get; set; }
        public string sentFrom { get; set; }
        public DateTime timeSent { get; set; }
        public string deptName { get; set; }
        public string deptNumber { get; set; }
        public string subject { get; set; }
        public string bodyMessage { get; set; }
        public string attachments { get; set; }
        public List<string> attachmentsList { get
            {
                if (!string.IsNullOrWhiteSpace( attachments))
                {
                    // Pieces are not trimmed, so "a.pdf, b.pdf" gives " b.pdf"; a blank string
                    // yields null, not an empty list.
                    return attachments.Split(new char[] { ',' }).ToList();
                }

                return null;
            }
        }
        public List<string> attachmentsListSource { get; set; }
        public string attachments_to_db { get
            {
                if (attachmentsListSource != null)
                {
                    // A null list gives null, and an empty list gives an empty string.
                    return string.Join(",", attachmentsListSource.ToArray());
                }
                return null;
            }
        }
        public string MC_Number { get; set; }
        public string emailOrText { get; set; } = "email";

        public string sentBy { get; set; }
    }
}
