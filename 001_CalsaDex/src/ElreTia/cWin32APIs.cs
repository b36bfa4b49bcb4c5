using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace ElreTia
{
    /// <summary>
    /// The native calls and INI access the callers use. INI files and folders are handled in
    /// managed code; the user32 window calls do nothing where user32 is missing (Mono).
    /// </summary>
    public static class cWin32APIs
    {
        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool NativeAnimateWindow(IntPtr hWnd, int dwTime, cEnums.AnimateWindowFlags dwFlags);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        public static bool AnimateWindow(IntPtr hWnd, int dwTime, cEnums.AnimateWindowFlags dwFlags)
        {
            try { return NativeAnimateWindow(hWnd, dwTime, dwFlags); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Restores the window, maximized when asked (SW_SHOWMAXIMIZED 3, else SW_RESTORE 9), and
        /// brings it to the front.
        /// </summary>
        public static void ShowToFront(IntPtr hWnd, bool bMaximized)
        {
            try
            {
                ShowWindow(hWnd, bMaximized ? 3 : 9);
                SetForegroundWindow(hWnd);
            }
            catch (Exception) { }
        }

        public static bool IsInternetConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static cEnums.Platform GetPlatform()
        {
            return Environment.Is64BitOperatingSystem ? cEnums.Platform.X64 : cEnums.Platform.X86;
        }

        public static string GetShFolderPath(cEnums.CSIDL nFolder)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)nFolder);
        }

        public static string IniReadValue(string section, string key, string filePath)
        {
            return new cIniFile(filePath).IniReadValue(section, key);
        }

        public static void IniWriteValue(string section, string key, string value, string filePath)
        {
            new cIniFile(filePath).IniWriteValue(section, key, value);
        }
    }
}
