using System;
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

            // Languages: English ships beside the exe; the registry choice wins when it is known.
            cLanguageSettings oEnglish = new cLanguageSettings(cGlobal.cGLOBAL_NAME_EN, "English", Properties.Resources.LANG_EN_INI, "English", "Arial", 0,
                cLanguageSettings.LanguageIdentifier.Lang_English, Properties.Resources.english_flag, "english_flag") { CountryAbbv = "us" };
            cScanSettings oScan = cGlobalSettings.oScanSettings;
            oScan.LanguageDetails.Add(oEnglish);
            oScan.GetLanguageFromRegistry();
            oScan.CurrentLangSettings = oScan.LanguageDetails.FirstOrDefault(l => l.NameAbbv == oScan.LanguageCode) ?? oEnglish;
            cResourceManager.LoadStringsFromIni(oScan.CurrentLangSettings);
            cGlobal.InitFonts();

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
    }
}
