namespace ElreTia
{
    public partial class cGlobal
    {
        // Tables of the last scan's summary.
        public const string Mjf4d5u8nS6 = "last_scan_summary_path";

        // Report of the last scan session.
        public static string ScanReportPath, ScanReportName;

        /// <summary>
        /// True while the interface shows the default language (English, or none chosen yet).
        /// </summary>
        public static bool IsDefaultLanguage()
        {
            CalsaDex.lang.cLanguageSettings oLang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings;
            return oLang == null || string.Equals(oLang.NameAbbv, "EN", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
