// Stand-in for the text extraction classes of iTextSharp 5 (namespace iTextSharp.text.pdf.parser),
// which the served iTextSharp.LGPLv2.Core package does not have. It reads the page's words with
// the served PdfPig package and lays them out by position. Only the members the project calls.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>Receives the words of a page and gives back the page text.</summary>
    public interface ITextExtractionStrategy
    {
        void AddWord(string text, double left, double bottom);
        string GetResultantText();
    }

    /// <summary>
    /// Orders words top to bottom and left to right; words whose baselines lie within half a
    /// line of each other form one line.
    /// </summary>
    public class LocationTextExtractionStrategy : ITextExtractionStrategy
    {
        readonly List<(string text, double left, double bottom)> words = new List<(string, double, double)>();

        public void AddWord(string text, double left, double bottom)
        {
            words.Add((text, left, bottom));
        }

        public string GetResultantText()
        {
            var lines = new List<List<(string text, double left, double bottom)>>();
            foreach (var w in words.OrderByDescending(w => w.bottom))
            {
                var line = lines.LastOrDefault();
                if (line != null && System.Math.Abs(line[0].bottom - w.bottom) < 4) { line.Add(w); }
                else { lines.Add(new List<(string, double, double)> { w }); }
            }
            var sb = new StringBuilder();
            foreach (var line in lines)
            {
                sb.Append(string.Join(" ", line.OrderBy(w => w.left).Select(w => w.text))).Append('\n');
            }
            return sb.ToString();
        }
    }

    public static class PdfTextExtractor
    {
        static readonly ConditionalWeakTable<PdfReader, UglyToad.PdfPig.PdfDocument> opened = new ConditionalWeakTable<PdfReader, UglyToad.PdfPig.PdfDocument>();

        /// <summary>Text of one page (1-based) of the document the reader holds.</summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            var document = opened.GetValue(reader, r =>
            {
                var file = r.SafeFile;
                file.ReOpen();
                file.Seek(0);
                var bytes = new byte[file.Length];
                file.ReadFully(bytes);
                file.Close();
                return UglyToad.PdfPig.PdfDocument.Open(bytes);
            });
            foreach (var word in document.GetPage(pageNumber).GetWords())
            {
                strategy.AddWord(word.Text, word.BoundingBox.Left, word.BoundingBox.Bottom);
            }
            return strategy.GetResultantText();
        }
    }
}
