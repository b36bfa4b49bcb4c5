using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElreTia;
using WindowMessaging;

namespace CalsaDex
{
    public partial class frmMains : Form
    {
        public enum eMainPageTabOption { OPTIONSETTINGS = 3 }

        public enum eSettingSubpage { PROGRAMSETTINGSSCAN = 0 }

        public bool LOG__CREATE_LOG_FIRST_TIME;
        public bool bIsFixScreen;
        public bool blnStartScanPage;

        /// <summary>
        /// Lets the eight registered messages through the message filter, so a second launch can
        /// reach this window.
        /// </summary>
        private void SetupHooks()
        {
            try
            {
                foreach (int nMsg in new[] { WindowMessages.MessageId1, WindowMessages.MessageId2, WindowMessages.MessageId3, WindowMessages.MessageId4,
                    WindowMessages.MessageId5, WindowMessages.MessageId6, WindowMessages.MessageId7, WindowMessages.MessageId8 })
                    WindowMessages.ChangeWindowMessageFilter(nMsg, 1);
            }
            catch (Exception ex)
            {
                logger.WriteLog("SetupHooks", ex.Message);
            }
        }

        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            autoScanTimer.Enabled = false;
            this.UIThread(StartCompleteScan);
        }

        private void init30MinsTimer()
        {
            nagTimer.Interval = 1800000;
            nagTimer.Enabled = true;
        }

        private void f_DisableScanResultControls(bool b)
        {
            this.UIThread(() =>
            {
                foreach (Control c in new Control[] { oScannerUI.btnIEResult, oScannerUI.btnFirefoxResult, oScannerUI.btnChromeResult, oScannerUI.btnMSOutlookResult, oScannerUI.btnFileSystemResult, oScannerUI.btnRegistryResult })
                    c.Enabled = !b;
                cGlobal.bLoading = b;
                UseWaitCursor = b;
            });
        }

        private static bool IsFirefoxRunning(Process p) { return p.ProcessName.ToLower() == "firefox"; }
        private static bool IsOperaRunning(Process p) { return p.ProcessName.ToLower() == "opera"; }
        private static bool IsIERunning(Process p) { return p.ProcessName.ToLower() == "iexplore"; }
        private static bool IsEdgeRunning(Process p) { return p.ProcessName.ToLower() == "msedge" || p.ProcessName.ToLower() == "microsoftedge"; }
        private static bool IsChromeRunning(Process p) { return p.ProcessName.ToLower() == "chrome"; }
    }
}
