using iTextSharp.text.pdf;

namespace SyneRex
{
    /// <summary>
    /// PdfCopy.AddDocument as the statements, audits and factoring packages call it: appends
    /// every page of the reader to the copy (the iTextSharp package served has no such member).
    /// </summary>
    public static class PdfCopyExtensions
    {
        public static void AddDocument(this PdfCopy copy, PdfReader reader)
        {
            for (int p = 1; p <= reader.NumberOfPages; p++)
            {
                copy.AddPage(copy.GetImportedPage(reader, p));
            }
        }
    }
}
