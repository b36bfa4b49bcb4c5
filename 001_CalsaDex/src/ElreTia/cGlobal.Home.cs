using System.Diagnostics;
using System.Globalization;

namespace ElreTia
{
    public static partial class cGlobal
    {
        // Counts the home summary kept from its previous pass.
        public static int iScanTaskEmailsProcessed, iScanTaskInfectedFiles;
        public static cEnums.AppMode AppMode;
        public const string TABLE_LAST_SCAN_SUMMARY = "last_scan_summary", CONFIG_SHORT_DATE_FORMAT = "d";

        public static ProcessStartInfo BuildCommand(string sFile, string sArguments) => new ProcessStartInfo(sFile, sArguments);

        /// <summary>
        /// True while the short date pattern is the culture's own, not one the user set.
        /// </summary>
        public static bool UseDefaultDateFormat() =>
            CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern == new CultureInfo(CultureInfo.CurrentCulture.Name, false).DateTimeFormat.ShortDatePattern;
    }
}
