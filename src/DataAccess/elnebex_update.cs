using System;
using System.IO;

namespace SyneRex.DataAccess
{
    /// <summary>
    /// The version this program runs as, and the folder that software updates are downloaded to.
    /// </summary>
    public class elnebex_update
    {
        public static string version_new { get { return frmELNEBEX.version_; } }
        public static string updates_folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updates");
    }
}
