/*
 * Describes one saved email attachment. Through static members it also shares, with every
 * instance, the pending BOL and rate-confirmation queues, the subject keyword lists and the
 * download folders. Per-instance properties derive a parsed receipt time, a ticks-stamped PDF name
 * and a lowercase key from the stored strings.
 */
using System;
using System.Collections.Generic;

namespace SyneRex.BusinessLogic.emails
{
    public class emailAttachmentsSaved
    {
        public static List<emailAttachmentsSaved> email_BOL_AttachmentsToProcess = new List<emailAttachmentsSaved>();

        public static List<emailAttachmentsSaved> email_RateCon_AttachmentsToProcess = new List<emailAttachmentsSaved>();

        public static List<string> emailDocument_BOL_SubjectKeyWords = new List<string>() { "BOL", "bol", "Bol", "Bill of L", "POD", "pod", "proof of delivery","proof of d" };

        public static List<string> emailDocument_Lumper_SubjectKeyWords = new List<string>() { "LUMPER", "LUMBER", "LUM", "LAM", "Lum", "Lumper", "Lum", "lam"};

        /// <summary>
        /// The path is built once, when the type is first used. A later change to
        /// frmELNEBEX.doc_Destination does not reach it.
        /// </summary>
        public static string bol_downloadFolder = frmELNEBEX.doc_Destination + @"\1001\BOL_Downloads\";

        public static string rateCon_downloadFolder = frmELNEBEX.doc_Destination + @"\1001\RateCon_Downloads\";

        public string receiverEml { get; set; }
        public string senderEml { get; set; }
        public string senderName { get; set; }
        public string emlSubject { get; set; }
        public string emlBodyMessage { get; set; }
        public string emlAttachment { get; set; }
        public string emlReceivedTime { get; set; }

        public DateTime emlReceivedTimeCalc { get {
                // Parses on every read, and throws if emlReceivedTime is null or not a date.
                return DateTime.Parse(emlReceivedTime);
            } }
        public string load_number { get; set; }
        public string doc_title { get; set; }
        public string doc_name { get {
                // DateTime.Now.Ticks changes between reads, so each read gives a new name; read it
                // once and keep the value.
                return string.Format("{0}-{1}-{2}.pdf", DateTime.Now.Ticks, load_number, doc_title);
            } }

        public string autoUpdaterKey { get
            {
                // Combines a seconds-precision time with the lowercased attachment and sender, so
                // case differences alone do not give a different key. Throws if either string is
                // null.
                return (emlReceivedTimeCalc.ToString("yyyy-MM-dd HH:mm:ss") + "_" + emlAttachment.ToLower() + "_" + senderEml.ToLower());
            } }
    }

}
