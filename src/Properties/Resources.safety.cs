using System.Drawing;

namespace SyneRex.Properties
{
    internal static partial class Resources
    {
        // The training window's "how to start" picture: the art is missing, so a blank placeholder.
        internal static Bitmap Training_Selection_2
        {
            get
            {
                Bitmap bmp = new Bitmap(600, 120);
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                return bmp;
            }
        }
    }
}
