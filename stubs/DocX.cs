// Stand-in for Novacode DocX (not served): the members the code calls, handing on to DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum MatchFormattingOptions { ExactMatch, SubsetMatch }

    public class DocX : IDisposable
    {
        WordprocessingDocument doc;
        public static DocX Load(string path) => new DocX { doc = WordprocessingDocument.Open(path, true, new OpenSettings()) };
        // Matches within a paragraph's joined text; a changed paragraph keeps its text in its first run.
        public void ReplaceText(string searchValue, string newValue, bool trackChanges, RegexOptions options, object newFormatting, object matchFormatting,
                                MatchFormattingOptions fo, bool escapeRegEx, bool useRegExSubstitutions)
        {
            if (string.IsNullOrEmpty(searchValue)) return;
            string pattern = escapeRegEx ? Regex.Escape(searchValue) : searchValue, with = useRegExSubstitutions ? newValue : newValue.Replace("$", "$$");
            foreach (Paragraph p in doc.MainDocumentPart.Document.Descendants<Paragraph>())
            {
                List<Text> ts = p.Descendants<Text>().ToList();
                string s = string.Concat(ts.Select(t => t.Text)), r = Regex.Replace(s, pattern, with, options);
                if (r == s) continue;
                ts[0].Text = r;
                ts[0].Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve;
                foreach (Text t in ts.Skip(1)) t.Text = "";
            }
        }
        public void Save() => doc.Save();
        public void Dispose() => doc.Dispose();
    }
}
