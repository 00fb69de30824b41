using System.Drawing;

namespace SyneRex.Properties
{
    internal static partial class Resources
    {
        // The brace beside frmInvoices' edit instructions: the art is missing, so a blank placeholder.
        internal static Bitmap Left_Brace2
        {
            get
            {
                Bitmap bmp = new Bitmap(51, 133);
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                return bmp;
            }
        }
    }
}
