/*
 * Saves the carrier number to a text file in the document folder and reads it back. Each digit is
 * written as a fixed seven-character code. Reading without an argument loads the file's first
 * line. Both directions set frmELNEBEX._MC and point doc_Destination at pre_doc_Destination plus
 * that number, so the document folder follows whichever number was handled last.
 */
using SyneRex;
using System;
using System.Collections.Generic;

namespace SyneRex.BusinessLogic.validate
{
    /// <summary>
    /// Converts a carrier number to and from a stored text form in which each digit becomes a fixed
    /// seven-character code, and keeps frmELNEBEX._MC and the document destination in step with it.
    /// </summary>
    public class protectFiles
    {
        /// <summary>
        /// Both tables are rebuilt on each call, in mcSave and mcGet respectively, so they always
        /// hold exactly the ten digit codes.
        /// </summary>
        private static Dictionary<int, string> number_to_code = new Dictionary<int, string>();
        private static Dictionary<String, int> code_to_number = new Dictionary<String, int>();
        /// <summary>
        /// This path is evaluated on every access, so it follows any change to pre_doc_Destination.
        /// </summary>
        private static string lastLoginMC => frmELNEBEX.pre_doc_Destination + "elnebex_.txt";
        public static string mcGet(string _code_mc = "")
        {
            string mc_code = "";

            code_to_number = new Dictionary<string, int>();
            code_to_number.Add("a5fgdr5", 0);
            code_to_number.Add("7f64gfr", 1);
            code_to_number.Add("hg76h09", 2);
            code_to_number.Add("jddfg97", 3);
            code_to_number.Add("wefof55", 4);
            code_to_number.Add("ey46t5y", 5);
            code_to_number.Add("dgh664y", 6);
            code_to_number.Add("h67tht5", 7);
            code_to_number.Add("46gh5g5", 8);
            code_to_number.Add("yru67t7", 9);

            if(string.IsNullOrWhiteSpace(_code_mc) && System.IO.File.Exists(lastLoginMC))
            {
                string[] lines = System.IO.File.ReadAllLines(lastLoginMC);
                if (lines.Length > 0)
                {
                    _code_mc = lines[0].Trim();
                }
            }

            // The input is read in seven-character chunks. A length that is not a multiple of 7
            // makes the last Substring throw. A chunk that is not in the table leaves number at 0
            // and adds the digit "0". An empty or missing file gives an empty number, so
            // doc_Destination becomes pre_doc_Destination alone.
            int len = _code_mc.Length;
            int increment = 7;
            for (int i = 0; i < len; i += increment)
            {
                string tempPiece = _code_mc.Substring(i, increment);
                int number = 0;
                code_to_number.TryGetValue(tempPiece, out number);
                mc_code += number.ToString() ;
            }

            frmELNEBEX._MC = mc_code;
            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;
            return mc_code;
        }

        public static string mcSave(string _mc_code)
        {
            string mc_code = "";

            number_to_code = new Dictionary<int, string>();
            number_to_code.Add(0, "a5fgdr5");
            number_to_code.Add(1, "7f64gfr");
            number_to_code.Add(2, "hg76h09");
            number_to_code.Add(3, "jddfg97");
            number_to_code.Add(4, "wefof55");
            number_to_code.Add(5, "ey46t5y");
            number_to_code.Add(6, "dgh664y");
            number_to_code.Add(7, "h67tht5");
            number_to_code.Add(8, "46gh5g5");
            number_to_code.Add(9, "yru67t7");

            // An empty argument reuses the carrier number already held in frmELNEBEX._MC.
            if (string.IsNullOrWhiteSpace(_mc_code) && frmELNEBEX._MC != "")
            {
                _mc_code = frmELNEBEX._MC;
            }

            // Each character must be a digit, or int.Parse throws before the file is written. For
            // example, "12" becomes two codes, 14 characters in total. That text overwrites the
            // file, and a later mcGet() returns "12".
            int len = _mc_code.Length;
            for (int i = 0; i < len; i++)
            {
                string number = _mc_code.Substring(i, 1);
                //find the value and add it
                string temp_value = "";
                number_to_code.TryGetValue(int.Parse(number), out temp_value);
                mc_code += temp_value.ToString();
            }

            frmELNEBEX._MC = _mc_code;
            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + frmELNEBEX._MC;
            System.IO.File.WriteAllText(lastLoginMC, mc_code);
            return mc_code;
        }
    }
}
