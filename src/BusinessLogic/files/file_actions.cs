using System.Linq;

namespace SyneRex.BusinessLogic.files
{
    public static class file_actions
    {
        /// <summary>
        /// Builds an open-file filter from comma-separated extensions, e.g. ("PDF Documents", "pdf",
        /// "PDF") gives "PDF Documents (*.pdf)|*.pdf;*.PDF".
        /// </summary>
        public static string getFileFilterDone(string title, string extensions, string extensionsUpper)
        {
            var lower = extensions.Split(',').Select(x => "*." + x.Trim()).ToList();
            var all = lower.Concat(extensionsUpper.Split(',').Select(x => "*." + x.Trim())).Distinct();
            return title + " (" + string.Join(";", lower) + ")|" + string.Join(";", all);
        }
    }
}
