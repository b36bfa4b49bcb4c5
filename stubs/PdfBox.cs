// Stand-in for PDFBox through IKVM (not served): the members cPdf2Text calls, handing on to PdfPig.
using System;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument Doc;
        public static PDDocument load(string path) => new PDDocument { Doc = PdfDocument.Open(path) };
        public void close() => Doc.Dispose();
    }
}

namespace org.apache.pdfbox.util
{
    public class PDFTextStripper
    {
        public string getText(pdmodel.PDDocument doc) => string.Join(Environment.NewLine, doc.Doc.GetPages().Select(p => ContentOrderTextExtractor.GetText(p)));
    }
}
