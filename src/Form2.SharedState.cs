/*
 * Static fields on the partial Form2 class, so each value has one copy shared by every Form2
 * instance and any code that reaches them.
 */
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Linq;


namespace SyneRex
{
    public partial class Form2 : MaterialForm
    {
        public static string gettingLoad = "";

        public static bool emailCounterShow = false;

        /// <summary>
        /// Starts as the local time when Form2's static fields are first initialized, not the time
        /// of any update.
        /// </summary>
        public static DateTime previousUpdate = DateTime.Now;


        public static bool showMainMenu = false;

        public static string logOutMC = "";



        public static int displayAllLoadsRowWidth = 220;


        public static Dictionary<string, string> displayedLoadColumnsDictionary = new Dictionary<string, string>();


        /// <summary>
        /// Default order of nine column names, made by splitting the string on commas; the list is
        /// mutable and shared.
        /// </summary>
        public static List<string> userColumnOrderPreference = "Load Date,Load Time,Load Number,Driver1,Truck,Pick Up,Last Stop,Amount,Broker".Split(',').ToList();


        public static List<System.Windows.Forms.TextBox> affected_text_boxes_for_user_input = new List<System.Windows.Forms.TextBox>();
        public static List<System.Windows.Forms.Control> affected_controls_for_user_input = new List<System.Windows.Forms.Control>();

        public static SyneRex.BusinessLogic.searchFor.id_directory id_number = new SyneRex.BusinessLogic.searchFor.id_directory();
    }
}
