using System.Drawing;

namespace SyneRex.Properties
{
    /// <summary>
    /// Pictures the forms show. The art is missing, so each one is a blank placeholder.
    /// </summary>
    internal static partial class Resources
    {
        private static Bitmap blank(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            return bmp;
        }

        // Where to find each number on a check (frmSetup bank panel).
        internal static Bitmap Bank_Account_Number => blank(300, 120);
        internal static Bitmap Bank_RTN_Number => blank(300, 120);
        internal static Bitmap Bank_Line_ID2 => blank(300, 120);

        // The brace beside frmInvoices' edit instructions.
        internal static Bitmap Left_Brace2 => blank(51, 133);

        // The training window's "how to start" picture.
        internal static Bitmap Training_Selection_2 => blank(600, 120);
    }
}
