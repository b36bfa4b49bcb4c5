using System.Linq;

namespace ElreTia
{
    /// <summary>
    /// Content rules for user keywords. Month and day names are plain words, so a keyword made
    /// only of letters and spaces counts as a date name or word.
    /// </summary>
    public static class cScanDictionary
    {
        public static bool IsValidKeywordText(string sText)
        {
            sText = (sText ?? string.Empty).Trim();
            return sText.Any(char.IsLetterOrDigit) && sText.All(c => char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || "-'.".IndexOf(c) >= 0);
        }

        public static bool IsDateNameOrWord(string sText)
        {
            sText = (sText ?? string.Empty).Trim();
            return sText.Any(char.IsLetter) && sText.All(c => char.IsLetter(c) || char.IsWhiteSpace(c));
        }

        public static bool IsJustNumbers(string sText)
        {
            sText = (sText ?? string.Empty).Trim();
            return sText.Length > 0 && sText.All(char.IsDigit);
        }
    }
}
