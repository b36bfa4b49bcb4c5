using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace ElreTia
{
    /// <summary>
    /// Text of a .docx body and its redaction in place; the same API as cExcel.
    /// </summary>
    public class cWord : IDisposable
    {
        public delegate void delWordReadProgress(cProgressEventArg oProgress);
        public event delWordReadProgress WordReadProgress;
        public delegate void delUpdateProgress(cProgressEventArg oProgress);
        public event delUpdateProgress UpdateProgress;

        private List<string> olstContentFound_;
        private cLogger oLog = new cLogger { Logging = cGlobal.Logging, Area = cGlobal.Area, ClassName = "cWord" };

        public string FilePathName { get; set; }
        public bool Stop { get; set; }
        // -1 means no limit on how many matches are masked.
        public int MaxIdentitiesCount { get; set; } = -1;
        public List<string> olstContentFound
        {
            get { return olstContentFound_ ?? (olstContentFound_ = new List<string>()); }
            set { olstContentFound_ = value; }
        }

        public string GetText()
        {
            StringBuilder osbResult = new StringBuilder();
            try
            {
                using (WordprocessingDocument oDoc = WordprocessingDocument.Open(FilePathName, false, new OpenSettings()))
                {
                    List<Paragraph> lstParagraphs = oDoc.MainDocumentPart.Document.Body.Descendants<Paragraph>().ToList();
                    cProgressEventArg oProgress = NewProgress(lstParagraphs.Count);
                    foreach (Paragraph oParagraph in lstParagraphs)
                    {
                        if (Stop) break;
                        osbResult.AppendLine(oParagraph.InnerText);
                        oProgress.Progress++;
                        if (WordReadProgress != null) WordReadProgress(oProgress);
                    }
                }
            }
            catch (Exception ex)
            {
                oLog.WriteLog("GetText", ex.Message);
            }
            return osbResult.ToString();
        }

        /// <summary>
        /// Masks each whole-word, case-insensitive match of olstContentFound with cGlobal.RedactChar,
        /// keeping every text run's length, up to MaxIdentitiesCount matches.
        /// </summary>
        public bool UpdateDOCXText()
        {
            if (olstContentFound.Count == 0) return false;
            try
            {
                cProgressEventArg oProgress = NewProgress(MaxIdentitiesCount > 0 ? MaxIdentitiesCount : olstContentFound.Count);
                Regex oRegex = new Regex(string.Join("|", olstContentFound.Select(Regex.Escape)), RegexOptions.IgnoreCase);
                using (WordprocessingDocument oDoc = WordprocessingDocument.Open(FilePathName, true, new OpenSettings()))
                {
                    foreach (Paragraph oParagraph in oDoc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
                    {
                        List<Text> lstText = oParagraph.Descendants<Text>().ToList();
                        string sText = string.Concat(lstText.Select(t => t.Text));
                        char[] aText = sText.ToCharArray();
                        foreach (Match oMatch in oRegex.Matches(sText))
                        {
                            if (Stop || (MaxIdentitiesCount > 0 && oProgress.Progress >= MaxIdentitiesCount)) break;
                            if (IsWordChar(sText, oMatch.Index - 1) || IsWordChar(sText, oMatch.Index + oMatch.Length)) continue;
                            for (int i = oMatch.Index; i < oMatch.Index + oMatch.Length; i++) aText[i] = cGlobal.RedactChar;
                            oProgress.Progress++;
                            if (UpdateProgress != null) UpdateProgress(oProgress);
                        }
                        int nStart = 0;
                        foreach (Text oText in lstText)
                        {
                            int nLength = oText.Text.Length;
                            oText.Text = new string(aText, nStart, nLength);
                            nStart += nLength;
                        }
                    }
                    oDoc.MainDocumentPart.Document.Save();
                }
                return !Stop;
            }
            catch (Exception ex)
            {
                oLog.WriteLog("UpdateDOCXText", ex.Message);
                return false;
            }
        }

        private static bool IsWordChar(string s, int i)
        {
            return i >= 0 && i < s.Length && ((s[i] >= 'a' && s[i] <= 'z') || (s[i] >= 'A' && s[i] <= 'Z') || (s[i] >= '0' && s[i] <= '9'));
        }

        private cProgressEventArg NewProgress(long nMax)
        {
            cProgressEventArg oProgress = new cProgressEventArg();
            oProgress.MaxLimit = nMax;
            oProgress.StartTime = DateTime.Now;
            oProgress.Path = System.IO.Path.GetDirectoryName(FilePathName);
            oProgress.FileName = System.IO.Path.GetFileName(FilePathName);
            return oProgress;
        }

        public void Dispose()
        {
            olstContentFound_ = null;
            oLog = null;
        }
    }
}
