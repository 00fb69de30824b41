/*
 * Renders a bank check as a one-page Letter PDF with iTextSharp and records it. writeThisCheckNow
 * fills a checkToWrite from a company, the matching bank entry and the typed amount, and hands it
 * to a CheckWriter constructor; save_check_data then inserts a database row and uploads the file.
 * Each constructor places every element at absolute page coordinates, mostly as small PdfPTable
 * blocks written to the direct content, plus character images laid one by one for the coded line
 * and the check number. Three offsets from checkToWrite shift most of these positions, and
 * PrintedCheck exposes the written path only once the document has closed. checkAmountInWords and
 * NumberToWords build the upper-case amount line; payments that are not checks go to a modal form
 * through a shared static field instead.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneRex.BusinessLogic.writeChecks
{
    public partial class CheckWriter
    {
        /// <summary>
        /// Backing store assigned at the very end of each constructor here, right after
        /// document.Close() returns.
        /// </summary>
        private string printedCheck { get; set; }

        /// <summary>
        /// Holds the full path of the PDF written by the constructor; it stays null when writing
        /// failed, because the exception is thrown before the assignment.
        /// </summary>
        public string PrintedCheck
        {
            get { return printedCheck; }
        }

        /// <summary>
        /// Turns a money string into the words line, e.g. "$ 1,234.56" becomes "****ONE THOUSAND
        /// TWO HUNDRED AND THIRTY-FOUR AND 56/100 ****". Dollar signs, commas and outer spaces are
        /// stripped, the whole part goes through NumberToWords and the cents print as two digits
        /// over 100. A zero or unparseable amount returns null, while an exception such as a null
        /// argument is swallowed and returns the empty string.
        /// </summary>
        public static string checkAmountInWords(string chkAmount)
        {
            // Stays empty if anything below throws, so callers can get "", null or the words.
            string amountInWords = "";
            try
            {
                Double _chkAmount = 0;
                // TryParse leaves 0 on failure, so bad text falls into the zero test below instead
                // of throwing; parsing follows the current culture.
                Double.TryParse(chkAmount.Replace("$", "").Replace(",", "").Trim(), out _chkAmount);
                if (_chkAmount == 0)
                {
                    return null;
                }
                // The cast binds to the amount before the division by 1, so this truncates toward
                // zero: 1234.56 gives 1234.
                int whole = (int)_chkAmount / 1;
                // Rounding to two places before scaling absorbs binary error: 1234.56 % 1 is about
                // 0.5599999999999, rounds to 0.56 and becomes 56.
                double cents = Math.Round(_chkAmount % 1, 2) * 100;
                // The "0#" format keeps two digits, so 5 cents prints as 05; ToUpper applies to
                // the whole line, including the lower-case words from NumberToWords.
                amountInWords = ("****" + NumberToWords(whole) + " and " + String.Format("{0:0#}", cents) + "/100 ****").ToUpper();
            }
            catch { }
            return amountInWords;
        }

        /// <summary>
        /// Spells a whole number in lower-case English by peeling off millions, thousands and
        /// hundreds, each group spelled by a recursive call, then the last two digits from the
        /// lookup tables. 1234 gives "one thousand two hundred and thirty-four" and 2000005 gives
        /// "two million and five". A number with nothing below a hundred, such as 1000000, keeps a
        /// trailing space: "one million ".
        /// </summary>
        public static string NumberToWords(int number)
        {
            // Zero is only spelled when it is the whole input; zero groups inside a larger number
            // are skipped by the > 0 tests below.
            if (number == 0)
                return "zero";

            // Negatives are spelled as their absolute value after "minus ".
            if (number < 0)
                return "minus " + NumberToWords(Math.Abs(number));

            string words = "";

            if ((number / 1000000) > 0)
            {
                words += NumberToWords(number / 1000000) + " million ";
                // Each %= leaves only the remainder for the next test: 1234 keeps 234 after the
                // thousands step, then 34 after the hundreds step.
                number %= 1000000;
            }

            if ((number / 1000) > 0)
            {
                words += NumberToWords(number / 1000) + " thousand ";
                number %= 1000;
            }

            if ((number / 100) > 0)
            {
                words += NumberToWords(number / 100) + " hundred ";
                number %= 100;
            }

            if (number > 0)
            {
                // words is non-empty only when a larger group was written, so 34 alone gives
                // "thirty-four" but 134 gives "one hundred and thirty-four".
                if (words != "")
                    words += "and ";
                var unitsMap = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
                var tensMap = new[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
                // 1 to 19 come straight from unitsMap; 20 to 99 take the tens word from tensMap
                // and add a hyphen and the unit when it isn't zero, so 40 is "forty" and 47 is
                // "forty-seven".
                if (number < 20)
                    words += unitsMap[number];
                else
                {
                    words += tensMap[number / 10];
                    if ((number % 10) > 0)
                        words += "-" + unitsMap[number % 10];
                }
            }

            return words;
        }

        /// <summary>
        /// Writes the check as a Letter-size PDF into checkDocument_FolderPath. The MICR character
        /// images and the default signature are looked for in the folder that holds the bank logo.
        /// Any failure is passed on to the caller, and PrintedCheck is then left unset.
        /// </summary>
        public CheckWriter(checkToWrite chk)
        {
            // Horizontal offset from adjHoriz, added to the x of most blocks; the coded line,
            // signature, company logo, footer and stub table ignore it.
            int adj = 0;
            // Vertical offset, 25 plus adjVertical, added to every y except the company logo, the
            // footer and the stub table; PDF y grows upward, so a larger value raises the blocks.
            int adj3 = 0;
            // Extra vertical offset from adjAllOther, added on top of adj3 only for the lower
            // body: amount words, void line, payee, memo, coded line, signature caption and the
            // PAY, ORDER and Memo labels.
            int adj2 = 0;

            string fileName;
            // Folder of the bank logo file with backslashes trimmed from both ends and one
            // appended; the signature and all character images are read from here, so bankLogo
            // must be a path even when no logo is drawn. A null bankLogo throws here, before the
            // try.
            string csDir = new System.IO.FileInfo(chk.bankLogo).DirectoryName.Trim(new char[] { '\\' }) + "\\";

            //Desired Files
            string coSignature_Default_File = csDir + "CoSignature.jpg";
            string bankLogo_Url = chk.bankLogo;
            string CoLogo_Url = chk.CoLogo;

            // Fixed width:height:x:y changes for the signature image, parsed below as -40, -50, 0
            // and -30.
            string coSignatureSettingsFile_Default = "-40:-50:0:-30";
            string bankLogoSettingsFile = chk.bankLogoSettings;
            // A blank company-logo setting falls back to 0:0:0:10, which raises the logo 10
            // points; bankLogoSettings has no such fallback.
            string CoLogoSettingsFile = chk.CoLogoSettings; if (string.IsNullOrWhiteSpace(CoLogoSettingsFile)) { CoLogoSettingsFile = "0:0:0:10"; }

            // Footer text: check 1001 with figures "$ 1,234.56" reads "Check: #1001: $1,234.56". A
            // null checkAmount_Figures throws here, outside the try.
            string printThisCheck = "Check: #" + chk.checkNumber + ": " + chk.checkAmount_Figures.Replace(" ", "");

            adj = chk.adjHoriz;
            adj2 = chk.adjAllOther;

            // With the values writeThisCheckNow passes (10, 15, -25) the offsets become adj = 15,
            // adj2 = -25 and adj3 = 35.
            adj3 = 25 + chk.adjVertical;

            // Every failure inside is rethrown by the catch at the end, so the caller sees the
            // original exception and printedCheck stays unset.
            try
            {
                // Named from the check number and the last five account characters, e.g.
                // CheckSigned1001_12345.pdf; the folder is concatenated as is, so it must end with
                // a separator. An account number shorter than five characters throws inside
                // bankLast5ofAcc.
                fileName = chk.checkDocument_FolderPath + "CheckSigned" + chk.checkNumber + "_" + chk.bankLast5ofAcc + ".pdf";
                // Letter page, 612 by 792 points, with zero margins; everything below is placed at
                // absolute coordinates measured from the lower-left corner.
                using (iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 0, 0, 0, 0))
                {
                    // FileMode.Create replaces an existing file of the same name, so reprinting a
                    // check number on the same account overwrites the earlier PDF; FileShare.None
                    // keeps others from opening it until the stream is disposed.
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                    {
                        // The writer binds the document to the stream; the document has to be
                        // opened before anything is added or written to DirectContent.
                        using (iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs))
                        {
                            document.Open();

                            // write rows
                            PdfPTable tb = new PdfPTable(1);
                            // WriteSelectedRows positions a table only when it has a total width,
                            // so each table below sets one before it is written.
                            tb.TotalWidth = 100;
                            iTextSharp.text.Paragraph ph;
                            PdfPCell viewLedgerCell;

                            #region Company Info Table

                            // Company Stuff
                            ph = new iTextSharp.text.Paragraph(chk.checkNumber, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 2, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);

                            // Company block: a 200-point single-column table of name, address and
                            // phone, written below with its top-left at (140 + adj, 735 + adj3).
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 200
                            };
                            // A null CoName prints as an empty cell.
                            ph = new iTextSharp.text.Paragraph((chk.CoName ?? ""), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell


                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);

                            // CoAddress needs at least three comma-separated parts, or the index
                            // throws and the whole write fails; "A, B, C" prints as "A" above "B,
                            // C", and parts past the third are dropped.
                            ph = new iTextSharp.text.Paragraph(chk.CoAddress.Split(',')[0].Trim() + "\n" + chk.CoAddress.Split(',')[1].Trim() + ", " + chk.CoAddress.Split(',')[2].Trim(),
                                                                                            new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);

                            ph = new iTextSharp.text.Paragraph((chk.CoPhone ?? ""), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);

                            // WriteSelectedRows(0, -1, x, y, canvas) draws every row with the
                            // table's top-left corner at (x, y); with default offsets this is
                            // (155, 770).
                            tb.WriteSelectedRows(0, -1, 140 + adj, 750 + adj3 - 15, writer.DirectContent);

                            #endregion

                            #region Bank info Table

                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 240
                            };

                            // The official bank name is used when it has text, otherwise bankName;
                            // null prints as empty.
                            string bankName = (String.IsNullOrWhiteSpace(chk.bankNameOfficial)) ? (chk.bankName) : (chk.bankNameOfficial);

                            ph = new iTextSharp.text.Paragraph((bankName ?? ""), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);

                            // Default offsets place the bank name at (275, 715).
                            tb.WriteSelectedRows(0, -1, 260 + adj, 680 + adj3, writer.DirectContent);

                            #endregion

                            #region bank line Table

                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 75
                            };
                            // bankLineId goes in a narrow 75-point cell in 7-point type, at (460,
                            // 775) with default offsets.
                            ph = new iTextSharp.text.Paragraph((chk.bankLineId), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);


                            tb.WriteSelectedRows(0, -1, 445 + adj, 740 + adj3, writer.DirectContent);

                            #endregion

                            #region Reference Info Table

                            // Reference grid: four columns locked at 190 points, which SetWidths
                            // splits 4:2.5:2.5:2.5, about 66.1, 41.3, 41.3 and 41.3 points.
                            tb = new PdfPTable(4)
                            {
                                TotalWidth = 190f,
                                LockedWidth = true
                            };

                            float[] widths = new float[] { 4f, 2.5f, 2.5f, 2.5f };

                            tb.SetWidths(widths);

                            //Fonts
                            string[] checkReferenceInfo = { "Reference No.", "Date", "Check No.", "Order No.",
                                                                              (  chk.referenceInfo.Length > 0  ? (  chk.referenceInfo.Length > 17 ? (   chk.referenceInfo.Substring(0, 17)  ) : ( chk.referenceInfo ) ) : ("")  ),
                                                                                                                                                                            String.Format("{0:MM/dd/yyyy}",DateTime.Parse(chk.checkDate)),
                                                                                                                                                                            chk.checkNumber,
                                                                                                                                                                            chk.orderNumber  };

                            // Eight cells fill two rows: the four labels, then their values.
                            // referenceInfo is cut to its first 17 characters and must not be
                            // null, and checkDate must parse with DateTime.Parse; it prints as
                            // MM/dd/yyyy.
                            for (int i = 0; i < checkReferenceInfo.Length; i++)
                            {


                                // Indexes 0 to 3 are the label row, set in bold.
                                if (i < 4)
                                    ph = new iTextSharp.text.Paragraph((checkReferenceInfo[i]), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                                else
                                    ph = new iTextSharp.text.Paragraph((checkReferenceInfo[i]), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));

                                //PdfPCell

                                viewLedgerCell = new PdfPCell(ph)
                                {
                                    HorizontalAlignment = 1, // 0=Left, 1=Centre, 2=Right
                                    BorderWidth = .75f
                                };
                                tb.AddCell(viewLedgerCell);
                                //End the loop of the adding the header row
                            }

                            // Third row: ledger account and amount figures, each spanning two of
                            // the four columns with a heavier 1.25-point border. Doubled
                            // apostrophes collapse, so "Owner''s" prints as "Owner's"; a null
                            // ledger account throws.
                            ph = new iTextSharp.text.Paragraph((chk.checkLedgerAcc.Replace("''", "'")), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 1.25f,

                                HorizontalAlignment = 2, // 0=Left, 1=Centre, 2=Right
                                Colspan = 2             //Sets the colspan at 2, to show its spanning 2 columns
                            };
                            tb.AddCell(viewLedgerCell);


                            ph = new iTextSharp.text.Paragraph((chk.checkAmount_Figures), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 1.25f,

                                HorizontalAlignment = 2, // 0=Left, 1=Centre, 2=Right
                                Colspan = 2             //Sets the colspan at 2, to show its spanning 2 columns
                            };
                            tb.AddCell(viewLedgerCell);



                            // Default offsets place the grid at (405, 755).
                            tb.WriteSelectedRows(0, -1, 390 + adj, 720 + adj3, writer.DirectContent);

                            #endregion

                            #region check Amount Words Table

                            // Amount-in-words line: 527 points split 10:1.2, about 470.5 for the
                            // words and 56.5 for the right-aligned " DOLLARS" label.
                            tb = new PdfPTable(2)
                            {
                                TotalWidth = 527
                            };

                            tb.SetWidths(new float[] { 10f, 1.2f });

                            //Fonts
                            ph = new iTextSharp.text.Paragraph((chk.checkAmount_Words),
                                                                   new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,
                                BorderWidthBottom = .5f,
                                BorderColorBottom = BaseColor.LightGray
                            };
                            // Only a light-gray bottom border is drawn, giving the words a rule to
                            // sit on.
                            tb.AddCell(viewLedgerCell);


                            ph = new iTextSharp.text.Paragraph((" DOLLARS"), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,

                                HorizontalAlignment = 2 // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);



                            // (55 + adj, 672 + adj3 + adj2), which is (70, 682) with default
                            // offsets; the PAY: label uses the same y so the two stay level.
                            tb.WriteSelectedRows(0, -1, 55 + adj, 672 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Void Check Void After Table

                            // Void notice: voidAfter_Days "120" reads "VOID AFTER 120 DAYS",
                            // centered across 527 points.
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 527
                            };


                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("VOID AFTER " + chk.voidAfter_Days + " DAYS"), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,

                                HorizontalAlignment = 1, // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);



                            // Twenty points below the words line, at y = 652 + adj3 + adj2.
                            tb.WriteSelectedRows(0, -1, 55 + adj, 652 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region check Address Table
                            string address1 = "";

                            string address2 = "";

                            // First comma part of the payee address; the empty catch leaves ""
                            // when the address is null.
                            try { address1 = chk.checkPayeeAddress.Split(',')[0].Trim(); } catch { }



                            // Rest of the address: the first part's text is replaced out, ", USA"
                            // removed, then edge commas and spaces trimmed; "A, B, C, USA" gives
                            // "B, C".
                            try { address2 = chk.checkPayeeAddress.Replace(chk.checkPayeeAddress.Split(',')[0], "").Replace(", USA", "").Trim(',').Trim(); } catch { }


                            // Payee block: trimmed name, then address1 and address2 on their own
                            // lines even when they are empty; a null checkPayee throws.
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 530
                            };
                            //Fonts
                            ph = new iTextSharp.text.Paragraph((chk.checkPayee.Trim() + "\n" +address1 + "\n" + address2),new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
 
                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0
                            };
                            tb.AddCell(viewLedgerCell);

                            // Same y as the TO THE ORDER OF label, 640 + adj3 + adj2, which is 650
                            // with default offsets.
                            tb.WriteSelectedRows(0, -1, 60 + adj, 640 + adj3 + adj2, writer.DirectContent);


                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 200
                            };
                            // Memo text 200 points wide, null printing as empty; it shares y 592 +
                            // adj3 + adj2 with the Memo: label.
                            ph = new iTextSharp.text.Paragraph((chk.memoLine ?? ""), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));

                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                HorizontalAlignment = 0, // 0=Left, 1=Centre, 2=Right
                                BorderWidth = 0f
                            };
                            tb.AddCell(viewLedgerCell);


                            tb.WriteSelectedRows(0, -1, 60 + adj, 592 + adj3 + adj2, writer.DirectContent);
                            #endregion
                            #region memo Line (including bank code scanner)

                            // Coded line text: "U00", the trimmed check number, "U ", then "T",
                            // routing number, "T ", account number and a final "U". Check 1001
                            // gives a string beginning "U001001U T". Each non-space character is
                            // drawn from its own image file.
                            string checkNumForFindRep = "U00" + chk.checkNumber.Trim() + "U "
                                              + "T" + chk.bankRoutingNum + "T "
                                                                       + chk.bankAccountNum + "U";

                            // One variable holds every image placed below, from glyphs to logos.
                            iTextSharp.text.Image image_routNumShortcut = null;

                            // Step between glyph positions, 9 points; the check-number loop below
                            // steps 10.
                            float print_X_start_position = 9;

                            // Base y of the coded line; with adj2 and the padding added, default
                            // offsets give 542 + 35 - 25 + 5 = 557.
                            float adjHoriztest = 542 + adj3;

                            // Running x of the coded line; it starts at a fixed 120 whatever
                            // adjHoriz is.
                            float _recoTable_adjHoriz = 120;
                            float checkRoutPadd = 5;

                            //Character image sizes

                            // First Character

                            if (true)
                            {
                                // Every position, spaces included, advances x by 9 before drawing,
                                // so spaces only leave a gap. The leading "U" gets +9, -0.6 and
                                // +0.6 and lands at 129, the zeros follow at 138 and 147, and each
                                // later "U" moves itself and every glyph after it 0.6 points left.
                                for (int i = 0; i < checkNumForFindRep.Length; i++)
                                {

                                    String currentChar = checkNumForFindRep.Substring(i, 1);

                                    // File name is "1-MICR " + character + "U1.jpg" in csDir;
                                    // every non-space character in the line needs such a file, so
                                    // routing and account numbers may only use characters that
                                    // have one.
                                    string imageLocation = csDir + "\\" + "1-MICR " + currentChar + "U1.jpg";

                                    _recoTable_adjHoriz += print_X_start_position;


                                    //Blackalbe Markers to be ignored IF END BITS

                                    string last = "";

                                    // Spaces and other whitespace are skipped here, after x has
                                    // already advanced.
                                    if (!String.IsNullOrWhiteSpace(currentChar))
                                    {
                                        //Character image sizes
                                        float ch_Width = 10;
                                        float ch_Height = 9;


                                        //Check if the character is a "U", that needs more space

                                        if (currentChar == "U" || last == "U")
                                        { _recoTable_adjHoriz -= 0.6f; }

                                        //Adjustment for the first character
                                        if (i == 0)
                                        { _recoTable_adjHoriz += 0.6f; }


                                        // Each glyph is loaded from its file, scaled to fit 10 by
                                        // 9 points with its aspect ratio kept, and pinned at an
                                        // absolute position before it is added to the page.
                                        image_routNumShortcut = iTextSharp.text.Image.GetInstance(imageLocation); //Character pic

                                        image_routNumShortcut.ScaleToFit(ch_Width, ch_Height); //Character Size

                                        image_routNumShortcut.SetAbsolutePosition(_recoTable_adjHoriz, adjHoriztest + adj2 + checkRoutPadd); //char Placement

                                        document.Add(image_routNumShortcut);

                                        last = currentChar;


                                    }

                                }


                            }

                            #endregion

                            #region check rec Line (scan shortcut)

                            // First Character
                            float check_adjHoriz = 580 + adj;


                            // Check number at the top right, built leftward from a right edge of
                            // 580 + adj: each digit first moves 10 points left, so "1001" with
                            // default offsets puts its last 1 at x 585 and its first at 555, all
                            // at y 730 + adj3 + 5 = 770.
                            float check_adjHoriz2 = 730 + adj3;

                            image_routNumShortcut = null;

                            // Walking from the last character back to the first keeps the number
                            // right-aligned whatever its length; these glyphs fit 14 by 12.
                            for (int i = chk.checkNumber.Trim().Length - 1; i > -1; i--)
                            {
                                String currentChar = chk.checkNumber.Trim().Substring(i, 1);

                                string imageLocation = csDir + "\\" + "1-MICR " + currentChar + "U1.jpg";

                                check_adjHoriz -= print_X_start_position + 1;

                                //Second Mini line handover

                                //Character image sizes
                                float ch_Width = 14;
                                float ch_Height = 12;


                                // Same glyph files as the coded line, so every check-number
                                // character needs one.
                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(imageLocation); //Character pic

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height); //Character Size

                                image_routNumShortcut.SetAbsolutePosition(check_adjHoriz, check_adjHoriz2 + checkRoutPadd); //char Placement

                                document.Add(image_routNumShortcut);

                            }

                            #endregion

                            #region Sign Table

                            //Top Row
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 315
                            };
                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("Authorized Signature(s)"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,
                                BorderWidthTop = .5f,
                                BorderColorTop = BaseColor.LightGray,

                                HorizontalAlignment = 1, // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);

                            // Signature caption: a 315-point cell whose light-gray top border
                            // draws the line above "Authorized Signature(s)", at (275, 585) with
                            // default offsets.
                            tb.WriteSelectedRows(0, -1, 260 + adj, 575 + adj3 + adj2, writer.DirectContent);



                            #endregion

                            #region CoSignature Image

                            //Co Signature cb

                            if (System.IO.File.Exists(coSignature_Default_File))
                            {
                                // Drawn only when CoSignature.jpg exists in csDir; the fixed
                                // settings give a 120 by 140 fit box at x 380 and y 550 + adj3,
                                // 585 by default, with x ignoring adj.
                                string[] cbSettings = coSignatureSettingsFile_Default.Split(':');

                                float sig_Width_Change = int.Parse(cbSettings[0]);
                                float sig_Height_Change = int.Parse(cbSettings[1]);

                                float sig_X_Change = int.Parse(cbSettings[2]);
                                float sig_Y_Change = int.Parse(cbSettings[3]);


                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(coSignature_Default_File);

                                float ch_Width = 160 + sig_Width_Change;
                                float ch_Height = 190 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 380 + sig_X_Change;
                                float y_PosPlus = 580 + adj3 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);




                            }


                            //Bank Logo cb 

                            if (System.IO.File.Exists(bankLogo_Url))
                            {

                                // bankLogoSettings must hold four colon-separated integers
                                // whenever the logo file exists; null, fewer parts or non-integers
                                // throw and abandon the write. "0:0:0:0" fits the logo in 112 by
                                // 175 at (320 + adj, 730 + adj3), which is (335, 765) by default.
                                string[] settings = bankLogoSettingsFile.Split(':');

                                float sig_Width_Change = int.Parse(settings[0]);
                                float sig_Height_Change = int.Parse(settings[1]);

                                float sig_X_Change = int.Parse(settings[2]);
                                float sig_Y_Change = int.Parse(settings[3]);

                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(bankLogo_Url);

                                float ch_Width = 112 + sig_Width_Change;
                                float ch_Height = 175 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 320 + adj + sig_X_Change;
                                float y_PosPlus = 730 + adj3 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);
                            }



                            //Co Logo Image

                            if (System.IO.File.Exists(CoLogo_Url))
                            {
                                // Company logo: fit box 120 by 65 at (30, 710) plus the settings,
                                // so the 0:0:0:10 fallback puts it at (30, 720); it ignores all
                                // three offsets. File.Exists returns false for a null path, so an
                                // unset CoLogo is simply skipped.
                                string[] cbSettings = CoLogoSettingsFile.Split(':');

                                float sig_Width_Change = int.Parse(cbSettings[0]);
                                float sig_Height_Change = int.Parse(cbSettings[1]);

                                float sig_X_Change = int.Parse(cbSettings[2]);
                                float sig_Y_Change = int.Parse(cbSettings[3]);

                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(CoLogo_Url);

                                float ch_Width = 120 + sig_Width_Change;
                                float ch_Height = 65 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 30 + sig_X_Change;
                                float y_PosPlus = 710 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);
                            }




                            #endregion



                            #region Pay: Part

                            // PAY: label at x 10 + adj, level with the amount-in-words table.
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 100
                            };

                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("PAY: "),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,

                                HorizontalAlignment = 0 // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);



                            tb.WriteSelectedRows(0, -1, 10 + adj, 672 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Order of here

                            // Three-line label whose top matches the payee block at 640 + adj3 +
                            // adj2.
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 100
                            };
                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("TO THE\nORDER\nOF:"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,

                                HorizontalAlignment = 0 // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);

                            tb.WriteSelectedRows(0, -1, 10 + adj, 640 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Memo: 

                            // Memo: label, level with the memo text at 592 + adj3 + adj2.
                            tb = new PdfPTable(1)
                            {
                                TotalWidth = 50
                            };

                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("Memo:"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph)
                            {
                                BorderWidth = 0,

                                HorizontalAlignment = 0 // 0=Left, 1=Centre, 2=Right
                            };
                            tb.AddCell(viewLedgerCell);

                            tb.WriteSelectedRows(0, -1, 10 + adj, 592 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region printing Check Number

                            // Footer naming the check, right-aligned in a 540-point locked table
                            // at (15, 15) near the bottom-left corner; no offset moves it, so its
                            // text ends near x 555.
                            PdfPTable headerCBox = new PdfPTable(1)
                            {
                                TotalWidth = 540,
                                LockedWidth = true
                            };

                            //Fonts
                            PdfPCell printCheckID = new PdfPCell(new Phrase(printThisCheck, new Font(Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)))
                            {
                                // White background and white border leave no visible frame around
                                // the footer.
                                BackgroundColor = iTextSharp.text.BaseColor.White,
                                HorizontalAlignment = 2, // 0=Left, 1=Centre, 2=Right

                                BorderColor = new BaseColor(255, 255, 255)
                            };
                            headerCBox.AddCell(printCheckID);



                            headerCBox.WriteSelectedRows(0, -1, 15, 15, writer.DirectContent);



                            #endregion


                            #region check Stub Function 

                            // Only the first pdfTable_And_Location is drawn, using its own row
                            // range and position. A null list skips this, and any exception here,
                            // such as from an empty list, is swallowed so the check is still
                            // finished and saved.
                            try
                            {

                                if (chk.checkStubTableData != null)
                                {
                                    chk.checkStubTableData[0].tableToPlace.WriteSelectedRows(chk.checkStubTableData[0]._rowStart, chk.checkStubTableData[0]._rowEnd, chk.checkStubTableData[0]._xPosition, chk.checkStubTableData[0]._yPosition, writer.DirectContent);
                                }

                            }
                            catch { }
                            #endregion

                            // Close writes out the PDF; printedCheck is set only after it returns,
                            // so PrintedCheck is non-null only for a completed file.
                            document.Close();

                            printedCheck = fileName;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is captured but never used; the error is passed on to the caller.
                string mess = ex.Message;
                // throw; keeps the original stack trace, and the using blocks still dispose the
                // writer, stream and document as the exception leaves.
                throw;
            }

        }

        /// <summary>
        /// Same layout as the single-argument constructor, but the signature and glyph images come
        /// from setupFilesPath and the PDF goes to checkFilesFolderPath instead of
        /// chk.checkDocument_FolderPath. setupFilesPath is joined to "CoSignature.jpg" directly, so
        /// without a trailing separator File.Exists finds nothing and the signature is left out.
        /// Offsets, positions and failure handling match the other constructor.
        /// </summary>
        public CheckWriter(checkToWrite chk, string setupFilesPath, iTextSharp.text.pdf.PdfPTable importTable, string checkFilesFolderPath)
        {
            // adj moves x, adj3 becomes 25 plus adjVertical, and adj2 shifts only the lower body,
            // as in the other constructor.
            int adj = 0;
            int adj3 = 0;
            int adj2 = 0;

            string fileName;




            //Desired Files
            string coSignature_Default_File = setupFilesPath + "CoSignature.jpg";
            string bankLogo_Url = chk.bankLogo;
            string CoLogo_Url = chk.CoLogo;

            // Signature fit changes as width:height:x:y, parsed further down.
            string coSignatureSettingsFile_Default = "-40:-50:0:-30";
            string bankLogoSettingsFile = chk.bankLogoSettings;
            string CoLogoSettingsFile = chk.CoLogoSettings;
            // A blank company-logo setting becomes 0:0:0:10.
            if (string.IsNullOrWhiteSpace(CoLogoSettingsFile)) { CoLogoSettingsFile = "0:0:0:10"; }

            // Footer text such as "Check: #1001: $1,234.56"; it is built before the try, so a null
            // amount throws straight to the caller.
            string printThisCheck = "Check: #" + chk.checkNumber + ": " + chk.checkAmount_Figures.Replace(" ", "");

            adj = chk.adjHoriz;
            adj2 = chk.adjAllOther;

            // adj3 carries the fixed 25-point base plus adjVertical.
            adj3 = 25 + chk.adjVertical;

            try
            {
                // Same name pattern, placed in checkFilesFolderPath, which must end with a
                // separator.
                fileName = checkFilesFolderPath + "CheckSigned" + chk.checkNumber + "_" + chk.bankLast5ofAcc + ".pdf";

                // Zero-margin Letter page; coordinates run from the lower-left corner.
                using (iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter, 0, 0, 0, 0))
                {
                    // An existing file with this name is replaced.
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                    {
                        using (iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs))
                        {
                            document.Open();

                            // write rows
                            PdfPTable tb = new PdfPTable(1);
                            tb.TotalWidth = 100;
                            iTextSharp.text.Paragraph ph;
                            PdfPCell viewLedgerCell;



                            #region Company Info Table

                            // Company Stuff
                            ph = new iTextSharp.text.Paragraph((chk.checkNumber), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 2; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);



                            // Company block 200 points wide: name, address and phone.
                            tb = new PdfPTable(1);
                            tb.TotalWidth = 200;
                            ph = new iTextSharp.text.Paragraph((chk.CoName == null ? "" : chk.CoName), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);

                            // CoAddress needs at least three comma parts, or the write fails.
                            ph = new iTextSharp.text.Paragraph(chk.CoAddress.Split(',')[0].Trim() + "\n" + chk.CoAddress.Split(',')[1].Trim() + ", " + chk.CoAddress.Split(',')[2].Trim(),
                                                                                            new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);

                            ph = new iTextSharp.text.Paragraph((chk.CoPhone == null ? "" : chk.CoPhone), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);


                            // Top-left at (140 + adj, 735 + adj3).
                            tb.WriteSelectedRows(0, -1, 140 + adj, 750 + adj3 - 15, writer.DirectContent);

                            #endregion

                            #region Bank info Table

                            tb = new PdfPTable(1);
                            tb.TotalWidth = 240;

                            // The official name is used when it has text.
                            string bankName = (String.IsNullOrWhiteSpace(chk.bankNameOfficial)) ? (chk.bankName) : (chk.bankNameOfficial);

                            ph = new iTextSharp.text.Paragraph((bankName == null ? "" : bankName), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);

                            // Top-left at (260 + adj, 680 + adj3).
                            tb.WriteSelectedRows(0, -1, 260 + adj, 680 + adj3, writer.DirectContent);

                            #endregion

                            #region bank line Table

                            tb = new PdfPTable(1);
                            tb.TotalWidth = 75;
                            ph = new iTextSharp.text.Paragraph((chk.bankLineId), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;
                            tb.AddCell(viewLedgerCell);


                            // Top-left at (445 + adj, 740 + adj3), in 7-point type.
                            tb.WriteSelectedRows(0, -1, 445 + adj, 740 + adj3, writer.DirectContent);

                            #endregion

                            #region Reference Info Table

                            // Four columns locked at 190 points and split 4:2.5:2.5:2.5 below.
                            tb = new PdfPTable(4);

                            tb.TotalWidth = 190f;
                            tb.LockedWidth = true;

                            float[] widths = new float[] { 4f, 2.5f, 2.5f, 2.5f };

                            tb.SetWidths(widths);

                            //Fonts
                            string[] checkReferenceInfo = { "Reference No.", "Date", "Check No.", "Order No.",
                                                                              (  chk.referenceInfo.Length > 0  ? (  chk.referenceInfo.Length > 17 ? (   chk.referenceInfo.Substring(0, 17)  ) : ( chk.referenceInfo ) ) : ("")  ),
                                                                                                                                                                            String.Format("{0:MM/dd/yyyy}",DateTime.Parse(chk.checkDate)),
                                                                                                                                                                            chk.checkNumber,
                                                                                                                                                                            chk.orderNumber  };

                            // Bold labels for indexes 0 to 3, normal values for 4 to 7, giving two
                            // rows.
                            for (int i = 0; i < checkReferenceInfo.Length; i++)
                            {


                                if (i < 4)
                                    ph = new iTextSharp.text.Paragraph((checkReferenceInfo[i]), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                                else
                                    ph = new iTextSharp.text.Paragraph((checkReferenceInfo[i]), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));

                                //PdfPCell

                                viewLedgerCell = new PdfPCell(ph);

                                viewLedgerCell.HorizontalAlignment = 1; // 0=Left, 1=Centre, 2=Right
                                viewLedgerCell.BorderWidth = .75f;


                                tb.AddCell(viewLedgerCell);
                                //End the loop of the adding the header row
                            }


                            // Ledger account and amount each span two columns in the third row; ''
                            // becomes '.
                            ph = new iTextSharp.text.Paragraph((chk.checkLedgerAcc.Replace("''", "'")), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 1.25f;

                            viewLedgerCell.HorizontalAlignment = 2; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.Colspan = 2;             //Sets the colspan at 2, to show its spanning 2 columns

                            tb.AddCell(viewLedgerCell);



                            ph = new iTextSharp.text.Paragraph((chk.checkAmount_Figures), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 1.25f;

                            viewLedgerCell.HorizontalAlignment = 2; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.Colspan = 2;             //Sets the colspan at 2, to show its spanning 2 columns

                            tb.AddCell(viewLedgerCell);



                            // Grid top-left at (390 + adj, 720 + adj3).
                            tb.WriteSelectedRows(0, -1, 390 + adj, 720 + adj3, writer.DirectContent);

                            #endregion

                            #region check Amount Words Table

                            // Words and " DOLLARS" share 527 points in the ratio 10:1.2.
                            tb = new PdfPTable(2);

                            tb.TotalWidth = 527;

                            tb.SetWidths(new float[] { 10f, 1.2f });

                            //Fonts
                            ph = new iTextSharp.text.Paragraph((chk.checkAmount_Words),
                                                                   new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;
                            viewLedgerCell.BorderWidthBottom = .5f;
                            viewLedgerCell.BorderColorBottom = BaseColor.LightGray;

                            tb.AddCell(viewLedgerCell);



                            ph = new iTextSharp.text.Paragraph((" DOLLARS"), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;

                            viewLedgerCell.HorizontalAlignment = 2; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);



                            // Level with the PAY: label at 672 + adj3 + adj2.
                            tb.WriteSelectedRows(0, -1, 55 + adj, 672 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Void Check Void After Table

                            // VOID AFTER line, centered, 20 points below the words.
                            tb = new PdfPTable(1);

                            tb.TotalWidth = 527;


                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("VOID AFTER " + chk.voidAfter_Days + " DAYS"), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;

                            viewLedgerCell.HorizontalAlignment = 1; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);



                            tb.WriteSelectedRows(0, -1, 55 + adj, 652 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region check Address Table

                            string address1 = "";

                            string address2 = "";

                            // First comma part of the payee address, or "" if it throws.
                            try { address1 = chk.checkPayeeAddress.Split(',')[0].Trim(); } catch { }



                            // Rest of the address without ", USA"; "A, B, C, USA" gives "B, C".
                            try { address2 = chk.checkPayeeAddress.Replace(chk.checkPayeeAddress.Split(',')[0], "").Replace(", USA", "").Trim(',').Trim(); } catch { }


                            // Payee name above the two address lines; the name must not be null.
                            tb = new PdfPTable(1);

                            tb.TotalWidth = 530;
                            //Fonts
                            ph = new iTextSharp.text.Paragraph((chk.checkPayee.Trim() + "\n" +
                                                                address1 + "\n" +
                                                                address2),
                                new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;


                            tb.AddCell(viewLedgerCell);

                            // Level with the TO THE ORDER OF label.
                            tb.WriteSelectedRows(0, -1, 60 + adj, 640 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region memo Line (including bank code scanner)

                            // Memo text at 592 + adj3 + adj2; a null memo prints as empty.
                            tb = new PdfPTable(1);

                            tb.TotalWidth = 200;

                            ph = new iTextSharp.text.Paragraph((chk.memoLine == null ? "" : chk.memoLine), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));

                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right
                            viewLedgerCell.BorderWidth = 0f;

                            tb.AddCell(viewLedgerCell);


                            tb.WriteSelectedRows(0, -1, 60 + adj, 592 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region memo Line (including bank code scanner)

                            // Coded line string, built the same way as in the other constructor.
                            string checkNumForFindRep = "U00" + chk.checkNumber.Trim() + "U "
                                              + "T" + chk.bankRoutingNum + "T "
                                                                       + chk.bankAccountNum + "U";

                            iTextSharp.text.Image image_routNumShortcut = null;

                            float print_X_start_position = 9;

                            float adjHoriztest = 542 + adj3;

                            // Starts at x 120, unaffected by adjHoriz; every position adds 9.
                            float _recoTable_adjHoriz = 120;
                            float checkRoutPadd = 5;

                            //Character image sizes

                            // First Character

                            if (true)
                            {

                                // First glyph lands at 129; each "U" shifts itself and later
                                // glyphs 0.6 points left, and spaces advance without drawing.
                                for (int i = 0; i < checkNumForFindRep.Length; i++)
                                {

                                    String currentChar = checkNumForFindRep.Substring(i, 1);

                                    // Glyphs are read from setupFilesPath here, with a backslash
                                    // inserted before the file name.
                                    string imageLocation = setupFilesPath + "\\" + "1-MICR " + currentChar + "U1.jpg";

                                    _recoTable_adjHoriz += print_X_start_position;


                                    //Blackalbe Markers to be ignored IF END BITS

                                    string last = "";

                                    if (!String.IsNullOrWhiteSpace(currentChar))
                                    {

                                        //Character image sizes
                                        float ch_Width = 10;
                                        float ch_Height = 9;


                                        //Check if the character is a "U", that needs more space

                                        if (currentChar == "U" || last == "U")
                                        { _recoTable_adjHoriz -= 0.6f; }

                                        //Adjustment for the first character
                                        if (i == 0)
                                        { _recoTable_adjHoriz += 0.6f; }


                                        image_routNumShortcut = iTextSharp.text.Image.GetInstance(imageLocation); //Character pic

                                        image_routNumShortcut.ScaleToFit(ch_Width, ch_Height); //Character Size

                                        // y = 542 + adj3 + adj2 + 5.
                                        image_routNumShortcut.SetAbsolutePosition(_recoTable_adjHoriz, adjHoriztest + adj2 + checkRoutPadd); //char Placement

                                        document.Add(image_routNumShortcut);

                                        last = currentChar;
                                    }

                                }
                            }

                            #endregion

                            #region check rec Line (scan shortcut)

                            // First Character
                            float check_adjHoriz = 580 + adj;


                            // Check number drawn right to left from 580 + adj in 10-point steps,
                            // at y 735 + adj3.
                            float check_adjHoriz2 = 730 + adj3;

                            image_routNumShortcut = null;

                            for (int i = chk.checkNumber.Trim().Length - 1; i > -1; i--)
                            {
                                String currentChar = chk.checkNumber.Trim().Substring(i, 1);

                                // Same glyph files as the coded line, read from setupFilesPath.
                                string imageLocation = setupFilesPath + "\\" + "1-MICR " + currentChar + "U1.jpg";

                                check_adjHoriz -= print_X_start_position + 1;

                                //Second Mini line handover

                                //Character image sizes
                                float ch_Width = 14;
                                float ch_Height = 12;


                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(imageLocation); //Character pic

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height); //Character Size

                                image_routNumShortcut.SetAbsolutePosition(check_adjHoriz, check_adjHoriz2 + checkRoutPadd); //char Placement

                                document.Add(image_routNumShortcut);

                            }

                            #endregion

                            #region Sign Table

                            //Top Row
                            tb = new PdfPTable(1);

                            // Signature caption 315 points wide at (260 + adj, 575 + adj3 + adj2).
                            tb.TotalWidth = 315;
                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("Authorized Signature(s)"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;
                            viewLedgerCell.BorderWidthTop = .5f;
                            viewLedgerCell.BorderColorTop = BaseColor.LightGray;

                            viewLedgerCell.HorizontalAlignment = 1; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);

                            tb.WriteSelectedRows(0, -1, 260 + adj, 575 + adj3 + adj2, writer.DirectContent);



                            #endregion

                            #region CoSignature Image

                            //Co Signature cb

                            if (System.IO.File.Exists(coSignature_Default_File))
                            {
                                // Only if CoSignature.jpg exists in setupFilesPath: fit 120 by 140
                                // at (380, 550 + adj3).
                                string[] cbSettings = coSignatureSettingsFile_Default.Split(':');

                                float sig_Width_Change = int.Parse(cbSettings[0]);
                                float sig_Height_Change = int.Parse(cbSettings[1]);

                                float sig_X_Change = int.Parse(cbSettings[2]);
                                float sig_Y_Change = int.Parse(cbSettings[3]);


                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(coSignature_Default_File);

                                float ch_Width = 160 + sig_Width_Change;
                                float ch_Height = 190 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 380 + sig_X_Change;
                                float y_PosPlus = 580 + adj3 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);




                            }


                            //Bank Logo cb 

                            if (System.IO.File.Exists(bankLogo_Url))
                            {

                                // Four integers are required in bankLogoSettings when the logo
                                // file exists; fit box 112 by 175 at (320 + adj, 730 + adj3), each
                                // plus its change.
                                string[] settings = bankLogoSettingsFile.Split(':');

                                float sig_Width_Change = int.Parse(settings[0]);
                                float sig_Height_Change = int.Parse(settings[1]);

                                float sig_X_Change = int.Parse(settings[2]);
                                float sig_Y_Change = int.Parse(settings[3]);

                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(bankLogo_Url);

                                float ch_Width = 112 + sig_Width_Change;
                                float ch_Height = 175 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 320 + adj + sig_X_Change;
                                float y_PosPlus = 730 + adj3 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);
                            }



                            //Co Logo Image

                            if (System.IO.File.Exists(CoLogo_Url))
                            {
                                // Company logo ignores the offsets: fit 120 by 65 at (30, 710),
                                // each plus its setting.
                                string[] cbSettings = CoLogoSettingsFile.Split(':');

                                float sig_Width_Change = int.Parse(cbSettings[0]);
                                float sig_Height_Change = int.Parse(cbSettings[1]);

                                float sig_X_Change = int.Parse(cbSettings[2]);
                                float sig_Y_Change = int.Parse(cbSettings[3]);

                                image_routNumShortcut = iTextSharp.text.Image.GetInstance(CoLogo_Url);

                                float ch_Width = 120 + sig_Width_Change;
                                float ch_Height = 65 + sig_Height_Change;

                                image_routNumShortcut.ScaleToFit(ch_Width, ch_Height);

                                float x_PosPlus = 30 + sig_X_Change;
                                float y_PosPlus = 710 + sig_Y_Change;

                                image_routNumShortcut.SetAbsolutePosition(x_PosPlus, y_PosPlus);

                                document.Add(image_routNumShortcut);
                            }




                            #endregion



                            #region Pay: Part

                            tb = new PdfPTable(1);

                            tb.TotalWidth = 100;

                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("PAY: "),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);


                            // PAY: at (10 + adj, 672 + adj3 + adj2).
                            tb.WriteSelectedRows(0, -1, 10 + adj, 672 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Order of here

                            tb = new PdfPTable(1);

                            tb.TotalWidth = 100;

                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("TO THE\nORDER\nOF:"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);

                            // Level with the top of the payee block.
                            tb.WriteSelectedRows(0, -1, 10 + adj, 640 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region Memo: 

                            tb = new PdfPTable(1);

                            tb.TotalWidth = 50;

                            //Fonts
                            ph = new iTextSharp.text.Paragraph(("Memo:"),
                                                                                        new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black));
                            //PdfPCell

                            viewLedgerCell = new PdfPCell(ph);

                            viewLedgerCell.BorderWidth = 0;

                            viewLedgerCell.HorizontalAlignment = 0; // 0=Left, 1=Centre, 2=Right

                            tb.AddCell(viewLedgerCell);

                            // Level with the memo text.
                            tb.WriteSelectedRows(0, -1, 10 + adj, 592 + adj3 + adj2, writer.DirectContent);

                            #endregion

                            #region printing Check Number

                            PdfPTable headerCBox = new PdfPTable(1);

                            headerCBox.TotalWidth = 540;
                            headerCBox.LockedWidth = true;

                            //Fonts
                            PdfPCell printCheckID = new PdfPCell(new Phrase(printThisCheck, new Font(Font.HELVETICA, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black)));

                            printCheckID.BackgroundColor = iTextSharp.text.BaseColor.White;
                            printCheckID.HorizontalAlignment = 2; // 0=Left, 1=Centre, 2=Right

                            printCheckID.BorderColor = new BaseColor(255, 255, 255);
                            headerCBox.AddCell(printCheckID);

                            // Footer at (15, 15), right-aligned over 540 points and unaffected by
                            // the offsets.
                            headerCBox.WriteSelectedRows(0, -1, 15, 15, writer.DirectContent);



                            #endregion


                            #region check Stub Function 

                            // First stub entry only; a null list skips it and any exception is
                            // swallowed.
                            try
                            {

                                if (chk.checkStubTableData != null)
                                {
                                    chk.checkStubTableData[0].tableToPlace.WriteSelectedRows(chk.checkStubTableData[0]._rowStart, chk.checkStubTableData[0]._rowEnd, chk.checkStubTableData[0]._xPosition, chk.checkStubTableData[0]._yPosition, writer.DirectContent);
                                }

                            }
                            catch { }
                            #endregion

                            // The path is recorded only after Close completes.
                            document.Close();

                            printedCheck = fileName;

                        }
                    }
                }
            }
            catch (Exception ex)
            {


                string mess = ex.Message;
                // Rethrown unchanged, so PrintedCheck stays null for the caller.
                throw;
            }
        }



        /// <summary>
        /// Builds a checkToWrite from the company and the bank entry whose account number matches,
        /// writes the PDF, then saves the row and uploads the file. Any failure is shown to the user
        /// and returns the object built so far, which may be an empty checkToWrite.
        /// </summary>
        public static checkToWrite writeThisCheckNow(string cPayee,
                                                                           string cPayeeAddress,
                                                                           string cAmount,

                                                                           string cLedgerAcc,
                                                                           string cMemo,
                                                                           string cReference,
                                                                           string cOrderNumber,
                                                                           string cCheckDate,
                                                                           string cCheckNumber,
                                                                           string cPayMethod,
                                                                           string bankAccountNumber_,
                                                                            string cDriver_Or_ID_Number,
                                                                           List<SyneRex.BusinessLogic.companyCarrier.bankDetails.bankDetail> b,
                                                                           SyneRex.BusinessLogic.companyCarrier.company c,
                                                                           List<pdfTable_And_Location> cStubTable = null)
        {
            // Path holder, meaningful only after the CheckWriter constructor returns.
            string printedCheck = "";

            // Returned with every property unset if anything fails before the PDF is written.
            checkToWrite selectedCheck = new checkToWrite();

            #region companyBank

            // Everything from bank lookup to upload sits in this try, and any exception becomes a
            // "Write Check" alert instead of reaching the caller. The amount is parsed for the
            // figures, so "1234.5" formats as "$ 1,234.50" under comma-grouping cultures, and that
            // string feeds checkAmountInWords; bad text throws from Double.Parse. The bank logo
            // path lies in the 1024 folder, where CheckWriter also looks for glyphs and the
            // signature, the PDF goes to the 1021 folder, and the offsets are fixed at 10, 15 and
            // -25.
            try
            {

                // A null list is replaced by a freshly loaded bankDetails list.
                if (b == null)
                {

                    b = new SyneRex.BusinessLogic.companyCarrier.bankDetails().BankDetailList;
                }

                // Takes the first bank entry with an exactly equal account number; no match throws
                // at [0], is shown, and the empty check is returned.
                SyneRex.BusinessLogic.companyCarrier.bankDetails.bankDetail currentBankInfo = b.Cast<SyneRex.BusinessLogic.companyCarrier.bankDetails.bankDetail>()
                                                                                              .Where(bk => bk.BankAccountNumber == bankAccountNumber_).ToList()[0];





                //ChecksData Per Check
                checkToWrite checkData = new checkToWrite()
                {
                    //Placing Data to Write a Check
                    CoName = c.compThisName,
                    CoAddress = c.compAddressFull,
                    CoPhone = c.compPhone,
                    CoLogo = c.companyLogo,
                    CoLogoSettings = null,
                    voidAfter_Days = "120",

                    //Bank Details
                    bankName = currentBankInfo.BankName,
                    bankNameOfficial = currentBankInfo.BankOfficialName,
                    bankLineId = currentBankInfo.BankLineID,
                    bankRoutingNum = currentBankInfo.BankRoutingNumber,
                    bankAccountNum = currentBankInfo.BankAccountNumber,
                    bankLogo = frmELNEBEX.doc_Destination + "\\1024\\" + currentBankInfo.BankLogo,
                    bankLogoSettings = currentBankInfo.BankLogoSettings,

                    //Align in Document Integer Values - positive for right/ down | negative for left/ up
                    adjVertical = 10,
                    adjHoriz = 15,
                    adjAllOther = -25,


                    //Incoming Check Data
                    memoLine = cMemo,
                    referenceInfo = cReference,
                    orderNumber = cOrderNumber,
                    checkNumber = cCheckNumber,
                    checkDate = cCheckDate,
                    checkLedgerAcc = cLedgerAcc,
                    checkPayee = cPayee,
                    checkPayeeAddress = cPayeeAddress,
                    checkAmount_Figures = Double.Parse(cAmount.Replace("$", "").Replace(",", "").Trim()).ToString("$ #,##0.00"),
                    checkAmount_Words = checkAmountInWords(Double.Parse(cAmount.Replace("$", "").Replace(",", "").Trim()).ToString("$ #,##0.00")),

                    checkDocument_FolderPath = frmELNEBEX.doc_Destination + "\\1021\\",

                    checkStubTableData = cStubTable,

                    Driver_Or_IDNumber = cDriver_Or_ID_Number,
                    pmtMethod = cPayMethod
                };

                //Check picture Creation
                CheckWriter printThisOne = new CheckWriter(checkData);

                // Runs only after the PDF was written; a failed write throws out of the
                // constructor and is shown by the outer catch.
                selectedCheck = checkData;
                // PrintedCheck returns the path the constructor wrote; it becomes
                // checkDocument_FullPath, which save_check_data needs for the stored file name and
                // the upload.
                printedCheck = printThisOne.PrintedCheck;
                selectedCheck.checkDocument_FullPath = printedCheck;

                // Saving and upload come after selectedCheck is filled, so if they throw, the
                // alert shows and the caller still gets the full check data with its path.
                save_check_data(selectedCheck);

            }
            catch (Exception ex) { messages.showAlert.msg_Info(ex.Message, "Write Check"); }
            #endregion

            return selectedCheck;
        }

        /// <summary>
        /// Saves the check data to the database table tblChecksWritten
        /// </summary>
        /// <param name="chk">The whole check data that needs to be placed on a check print document</param>
        public static void save_check_data(checkToWrite chk)
        {

            //Generate the query

            string sql = @"INSERT IGNORE INTO tblChecksWritten (ChecksWrittenID,Date,Time,PayeeName,PayeeAddress,Driver_Number,Check_Number,ExpLedgerAcc" +

                        ",ExpMemo,CheckAmount,CheckReconciled,OtherExp1,OtherExp2,MC_Number,BankAcc" +
                        ",check_Entry_Time,PmtMethod,PmtReferenceNumber,CheckUnik_ID,issuedBy,docNameString) " +

                        "VALUES(@ChecksWrittenID,@Date,@Time,@PayeeName,@PayeeAddress,@Driver_Number,@Check_Number,@ExpLedgerAcc" +
                        ",@ExpMemo,@CheckAmount,@CheckReconciled,@OtherExp1,@OtherExp2,@MC_Number,@BankAcc" +
                        ",@check_Entry_Time,@PmtMethod,@PmtReferenceNumber,@CheckUnik_ID,@issuedBy,@docNameString)";

            // Parameter names split from the same text as the VALUES list: 21 names, each at the
            // same index as its value in checkRef, so a new column needs a name here, a
            // placeholder in both SQL lists and a value at the same position below.
            List<string> checkValues = ("@ChecksWrittenID,@Date,@Time,@PayeeName,@PayeeAddress,@Driver_Number,@Check_Number,@ExpLedgerAcc" +
                        ",@ExpMemo,@CheckAmount,@CheckReconciled,@OtherExp1,@OtherExp2,@MC_Number,@BankAcc" +
                        ",@check_Entry_Time,@PmtMethod,@PmtReferenceNumber,@CheckUnik_ID,@issuedBy,@docNameString").Split(',').ToList();

            // Values in parameter order. ChecksWrittenID and the three fields after CheckAmount go
            // as null; Time and check_Entry_Time come from two separate local DateTime.Now reads.
            // CheckUnik_ID joins check number, db-formatted amount, _MC, "_bankAcc" and the last
            // five account characters, so a shorter account number throws. docNameString keeps
            // only the file name, e.g. CheckSigned1001_12345.pdf.
            List<Object> checkRef = new List<Object>()
            {
                //Query Value to be added

                null,
                formats.format.dateFormat_to_db( chk.checkDate) //Date
                ,DateTime.Now.ToString("HH:mm:ss") //Time
                ,chk.checkPayee  //payee Name
                ,chk.checkPayeeAddress //payee Address
                ,chk.Driver_Or_IDNumber //Driver Number
                ,chk.checkNumber //Check Number
                ,chk.checkLedgerAcc
                ,chk.memoLine
                ,formats.format.moneyFormat_to_db( chk.checkAmount_Figures)  //amount Out

                 ,null
                ,null
                ,null
                ,frmELNEBEX._MC
                ,chk.bankAccountNum

               //payments methods
               , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
               , chk.pmtMethod
               , chk.referenceInfo
               , chk.checkNumber + "_" + formats.format.moneyFormat_to_db(chk.checkAmount_Figures) + "_" + frmELNEBEX._MC + "_bankAcc" + chk.bankAccountNum.Substring(chk.bankAccountNum.Length - 5)
               , time_settings.time.getUserName()
               , new System.IO.FileInfo(chk.checkDocument_FullPath).Name
            };


            new SyneRex.DataAccess.updateData.query_Results();
            // INSERT IGNORE, a MySQL form, turns a duplicate-key error into a warning, so a row
            // repeating a unique key is skipped without an exception.
            SyneRex.DataAccess.updateData.update_with_Parameters(sql, checkValues, checkRef, null, null);

            // The PDF is uploaded only after the insert call returns, with its full path, file
            // name, the check number, "Check", "1021" and _MC.
            new SyneRex.BusinessLogic.files_ftp.ftp_Save_Doc(chk.checkDocument_FullPath,
                                                        new System.IO.FileInfo(chk.checkDocument_FullPath).Name,
                                                        null,
                                                        chk.checkNumber,
                                                        "Check",
                                                        "1021",
                                                        frmELNEBEX._MC,
                                                        "");
        }

        /// <summary>
        /// Non-check payments are passed to the payment-methods form through the shared
        /// frmELNEBEX.pmtData field and shown modally; the form must read that field.
        /// </summary>
        public static void recordPaymentOtherThanCheck(payment_Input chk_incoming)
        {
            BusinessLogic.writeChecks.payment_Input chk = chk_incoming;

            // The form gets its input from this static field rather than from a parameter, so the
            // field must be set before the form is created.
            frmELNEBEX.pmtData = chk;

            UI.frmPaymentMethods pmtMethods = new UI.frmPaymentMethods();

            // ShowDialog blocks until the form closes; nothing comes back to the caller.
            pmtMethods.ShowDialog();
        }
    }
}
