using MaterialSkin;
using MaterialSkin.Controls;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SyneRex.frmELNEBEX;

namespace SyneRex.BusinessLogic.formats
{
    /// <summary>
    /// Default colours for panels, buttons and text. Each property can be replaced per instance
    /// without touching the shared colour values it starts from.
    /// </summary>
    public class appColorMode
    {
        //Define Colors
        public Color backColorPanels { get; set; } = lightLightGray;
        public Color foreColorPanels { get; set; } = Color.Black;

        //Defined Colors
        public Color backColorButtons { get; set; } = lightNavy2;
        public Color foreColorButtons { get; set; } = lightLightGray;

        public Color backColorText { get; set; } = Color.LightSkyBlue;
        public Color foreColorText { get; set; } = Color.Black;


        #region METHODS

        /// <summary>
        /// Plain snapshot of a panel's position and size in pixels, relative to its parent.
        /// </summary>
        public class startPanel_Dimensions
        {
            public int pnlTop { get; set; }
            public int pnlLeft { get; set; }
            public int pnlHeight { get; set; }
            public int pnlWidth { get; set; }
        }

        public static int startPanel_Top(Panel startPnl) 
        {
            return startPnl.Top;
        }
        public static int startPanel_Left(Panel startPnl) 
        {
            return startPnl.Left;
        }
        public static int startPanel_Height(Panel startPnl) 
        {
            return startPnl.Height;
        }
        public static int startPanel_Width(Panel startPnl) 
        {
            return startPnl.Width;
        }


        /// <summary>
        /// Reads Top, Left, Height and Width of the panel as they are at call time; later moves or
        /// resizes are not reflected in the returned object. The parameter defaults to null, but
        /// each helper dereferences it, so calling without a panel throws NullReferenceException.
        /// </summary>
        public static startPanel_Dimensions StartPanel_Dimensions(Panel startPnl = null) 
        {
            return new startPanel_Dimensions() {

                pnlTop = startPanel_Top(startPnl),
                pnlLeft = startPanel_Left(startPnl),
                pnlHeight = startPanel_Height(startPnl),
                pnlWidth = startPanel_Width(startPnl)
            };
        }

        /// <summary>
        /// Despite the name, returns only the panel's width, not the full set of dimensions.
        /// </summary>
        public static int getStartPanel_Dimensions(Panel startPnl) 
        {
            return startPnl.Width;
        }


        #endregion
    }

    /// <summary>
    /// The work is done in the constructors; the created object holds no state and exists only to
    /// apply the settings to the given controls.
    /// </summary>
    public class createAutoCompleteControl
    {
        /// <summary>
        /// Creates an autocomplete that APPENDS suggestions to a text box or combo box. The string array is the data source for the suggestions.
        /// example: txtField.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ///        txtField.AutoCompleteSource = AutoCompleteSource.CustomSource;
        ///        AutoCompleteStringCollection ACSColor = new AutoCompleteStringCollection();
        ///        ACSColor.AddRange(arColors);
        ///        txtField.AutoCompleteCustomSource = ACSColor;
        /// </summary>
        /// <param name="controlToAutoComplete">The control to AppendAppend</param>
        /// <param name="valuesSource">Data source used to create the suggestions</param>
        public createAutoCompleteControl(List<TextBox> controlToAutoComplete, List<string> valuesSource)
        {
            // Each control gets its own new AutoCompleteStringCollection filled with the same
            // values, so changing one control's suggestions later does not affect the others.
            foreach (var ctrl in controlToAutoComplete)
            {
                // Any exception while setting up one text box is swallowed, so that control is
                // left without autocompletion and the loop moves on to the next one with no error
                // reported.
                try
                {
                    ctrl.AutoCompleteMode = AutoCompleteMode.SuggestAppend; //Appends to the existing text & highlights the remainder
                    ctrl.AutoCompleteSource = AutoCompleteSource.CustomSource; //User has to provide the source which is the lisT. The other is files, which is not available
                    AutoCompleteStringCollection AutoComplete = new AutoCompleteStringCollection();
                    // A null valuesSource throws here and, being caught, leaves every control
                    // without suggestions. An empty list yields an empty collection, so nothing is
                    // suggested. Duplicates are added as given.
                    AutoComplete.AddRange(valuesSource.ToArray());
                    ctrl.AutoCompleteCustomSource = AutoComplete;   //Source needs to be converted to a array for the app to index  
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates an autocomplete that SUGGESTS to a text box or combo box. The string array is the data source for the suggestions.
        /// example: txtField.AutoCompleteMode = AutoCompleteMode.Suggest;
        ///        txtField.AutoCompleteSource = AutoCompleteSource.CustomSource;
        ///        AutoCompleteStringCollection ACSColor = new AutoCompleteStringCollection();
        ///        ACSColor.AddRange(arColors);
        ///        txtField.AutoCompleteCustomSource = ACSColor;
        /// </summary>
        /// <param name="controlToAutoComplete">The control to AppendAppend</param>
        /// <param name="valuesSource">Data source used to create the suggestions</param>
        public createAutoCompleteControl(List<TextBox> controlToAutoComplete, List<string> valuesSource, bool suggestOnly)
        {
            // The suggestOnly argument is never read; choosing this overload by passing any bool
            // value, true or false, gives Suggest mode.
            foreach (var ctrl in controlToAutoComplete)
            {
                try
                {
                    // Suggest only lists matches in a drop-down; unlike SuggestAppend it does not
                    // complete the typed text in place.
                    ctrl.AutoCompleteMode = AutoCompleteMode.Suggest; //Shows matching suggestions without appending to the text
                    ctrl.AutoCompleteSource = AutoCompleteSource.CustomSource; //User has to provide the source which is the lisT. The other is files, which is not available
                    AutoCompleteStringCollection AutoComplete = new AutoCompleteStringCollection();
                    AutoComplete.AddRange(valuesSource.ToArray());
                    ctrl.AutoCompleteCustomSource = AutoComplete;   //Source needs to be converted to a array for the app to index  
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates an autocomplete that APPENDS suggestions to a text box or combo box. The string array is the data source for the suggestions.
        /// example: txtField.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        ///        txtField.AutoCompleteSource = AutoCompleteSource.CustomSource;
        ///        AutoCompleteStringCollection ACSColor = new AutoCompleteStringCollection();
        ///        ACSColor.AddRange(arColors);
        ///        txtField.AutoCompleteCustomSource = ACSColor;
        /// </summary>
        /// <param name="cmbToAutoComplete">The control to AppendAppend</param>
        /// <param name="valuesSource">Data source used to create the suggestions</param>
        public createAutoCompleteControl(List<ComboBox> cmbToAutoComplete, List<string> valuesSource)
        {
            // The combo box overload has no Suggest-only variant; combo boxes always get
            // SuggestAppend.
            foreach (var ctrl in cmbToAutoComplete)
            {
                // As with the text boxes, a failure on one combo box is ignored silently and the
                // remaining ones are still set up.
                try
                {
                    ctrl.AutoCompleteMode = AutoCompleteMode.SuggestAppend; //Appends to the existing text & highlights the remainder
                    ctrl.AutoCompleteSource = AutoCompleteSource.CustomSource; //User has to provide the source which is the lisT. The other is files, which is not available
                    AutoCompleteStringCollection AutoComplete = new AutoCompleteStringCollection();
                    AutoComplete.AddRange(valuesSource.ToArray());
                    ctrl.AutoCompleteCustomSource = AutoComplete;   //Source needs to be converted to a array for the app to index  
                }
                catch
                {
                }
            }
        }



    }


}
