using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    internal static partial class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A window event's unhandled exception is logged and the program goes on, as Windows Forms' own
            // exception box lets the user continue; Mono's default would end the program instead.
            Application.ThreadException += (s, e) => new cLogger().WriteLog("ThreadException", e.Exception.Message);

            SetLanguage();

            // Licence state from the licence library.
            cArmadilloHelper oArm = new cArmadilloHelper();
            cGlobal.cRegDetails.IsRegistered = oArm.IsRegistered();
            cGlobal.cRegDetails.IsExpired = oArm.Expired();
            cGlobal.cRegDetails.DaysLeft = oArm.DaysLeft();
            cGlobal.cRegDetails.Key = oArm.UserKey();

            // Launch switches: scheduled scans (/U, /U:2), start to tray (/Startup, /U:3).
            cGlobal.PARAM_LIST = args.ToList();
            cGlobal.bStartFromSchedule = args.Contains(cGlobal.GetSchedulerCL_IdleTest()) || args.Contains(cGlobal.GetSchedulerCL_SecureFields());
            cGlobal.bStartMinimized = args.Contains(cGlobal.PARAM_Startup) || args.Contains("/U:3");

            ShowMainForm(args.Contains("/Settings") || args.Contains("/cfg"));
        }

        static partial void ShowMainForm(bool bShowSettings);

        /// <summary>
        /// Languages: English and German ship beside the exe; the registry choice wins when it is known.
        /// Then that language's strings and the fonts. Main and the tests call this.
        /// </summary>
        internal static void SetLanguage()
        {
            string sDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            cLanguageSettings oEnglish = new cLanguageSettings(cGlobal.cGLOBAL_NAME_EN, "English", Path.Combine(sDir, Properties.Resources.LANG_EN_INI), "English", "Arial", 0,
                cLanguageSettings.LanguageIdentifier.Lang_English, Properties.Resources.english_flag, "english_flag") { CountryAbbv = "us" };
            cLanguageSettings oGerman = new cLanguageSettings("de", "Deutsch", Path.Combine(sDir, "German.ini"), "German", "Arial", 0,
                cLanguageSettings.LanguageIdentifier.Lang_German__Standard_, Properties.Resources.german_flag, "german_flag") { CountryAbbv = "de" };
            cScanSettings oScan = cGlobalSettings.oScanSettings;
            oScan.LanguageDetails.Add(oEnglish);
            oScan.LanguageDetails.Add(oGerman);
            oScan.GetLanguageFromRegistry();
            oScan.CurrentLangSettings = oScan.LanguageDetails.FirstOrDefault(l => l.NameAbbv == oScan.LanguageCode) ?? oEnglish;
            cResourceManager.LoadStringsFromIni(oScan.CurrentLangSettings);
            cGlobal.InitFonts();
        }
    }
}
