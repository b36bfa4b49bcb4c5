using System.Linq;

namespace ElreTia
{
    public static partial class cGlobal
    {
        public static bool SkipVaultPrompt, PVLoadPacket, IsNavigate;

        public static bool IsEnglishUI()
        {
            return CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings == null || CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "en";
        }

        // Vault values take any printable character; names refuse the characters a file name can't hold.
        public static bool IsAllowedVaultChar(char c) => !char.IsControl(c);

        public static bool IsInvalidNameChar(char c) => "\\/:*?\"<>|".IndexOf(c) >= 0;

        // True when the text holds a character other than a letter, digit, space or '-'.
        public static bool HasSpecialChar(string s) => s.Any(c => !char.IsLetterOrDigit(c) && c != ' ' && c != '-');

        // True when the text holds no digit.
        public static bool HasNoDigit(string s) => !s.Any(char.IsDigit);

        // True for a special character, a key refused in a vault value: values hold letters and digits, and card numbers,
        // SSNs and phone numbers their separators (space, '-', '(', ')', '+'), as the value checks and the scan's patterns take them.
        public static bool IsSpecialCharKey(char c) => !char.IsControl(c) && !char.IsLetterOrDigit(c) && " -()+".IndexOf(c) < 0;

        public static bool IsNumberKey(char c) => char.IsControl(c) || char.IsDigit(c) || c == ' ' || c == '-';
    }
}
