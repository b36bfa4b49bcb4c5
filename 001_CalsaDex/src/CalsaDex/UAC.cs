using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Elevation through Windows' User Account Control: whether this process is elevated, whether
    /// it can be, and restarting the program elevated with given arguments.
    /// </summary>
    public static partial class UAC
    {
        public static bool AmElevated() => cGlobal.CurUser.IsAdmin;

        public static bool CanElevate() => Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;

        public static void Elevate(ref bool bElevated)
        {
            bool bError = false;
            Elevate("", ref bError, ref bElevated);
        }

        public static void Elevate(string sArguments, ref bool bError, ref bool bElevated)
        {
            try
            {
                Process.Start(new ProcessStartInfo(Application.ExecutablePath, sArguments) { Verb = "runas", UseShellExecute = true });
                bElevated = true;
            }
            catch (Exception)
            {
                bError = true;
            }
        }
    }
}
