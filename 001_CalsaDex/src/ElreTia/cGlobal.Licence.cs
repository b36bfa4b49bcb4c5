using System.Globalization;
using System.Windows.Forms;

namespace ElreTia
{
    public static partial class cGlobal
    {
        // The update server's phone number: written by cUpdator.UpdateTelephoneNo, read by frmMains.GetPhoneNo.
        public const string UserDefinedPhoneNo = "grnRjLba", CopiedPhoneNumber = "lbMzG";
        public const string sRegistered = "Registered", sLogWrongUserValues = "sLogWrongUserValues", sLogSetNewScanning = "sLogSetNewScanning",
            sLogSetScanningSchedule = "sLogSetScanningSchedule", sLogSetDaysInDisplayResults = "sLogSetDaysInDisplayResults",
            sLogSetDaysInBackgroundScanningExclusions = "sLogSetDaysInBackgroundScanningExclusions",
            sLogSetDaysInPrivacyScanningExclusions = "sLogSetDaysInPrivacyScanningExclusions", Colname = "Colname", Colpath = "Colpath", Colloc = "Colloc";
        public static Form frmWizard;

        public static bool isOSEnglishLanguage() => CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "en";

        // true: the key typed into an e-mail or key box is dropped
        public static bool CheckForEmailPress(char c) => !(char.IsControl(c) || char.IsLetterOrDigit(c) || "@._-+".IndexOf(c) >= 0);

        public static bool IsInvalidKeyChar(char c) => !(char.IsControl(c) || char.IsLetterOrDigit(c) || c == '-');
    }
}
