using System;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucHome
    {
        static class Resource
        {
            internal enum Errors { HOME_UPDATE_ERROR, DATABASE_CHECK_EXIST_ERROR }
            internal static string GetError(Errors e) => e.ToString();
        }

        /// <summary>
        /// Marks the scan that ShowScreen(5, 5, 0) runs from cGlobal.oWhat2Search as running; the
        /// scanner clears the mark when it ends. The vault prompt waits meanwhile.
        /// </summary>
        private void startScanning()
        {
            PvTimer.Stop();
            cGlobal.bScanRunning = true;
        }

        /// <summary>
        /// A full scan at once, as the full-scan button starts it.
        /// </summary>
        public void StartFullScan(object sender, EventArgs e) => cBtnCompleteScan_Click(cBtnCompleteScan, e);

        private void SetContinueButtonText() => cbtnStartScan.Text = cResourceManager.LoadString("txtContinue");

        private void SetFinishButtonText() => cbtnStartScan.Text = cResourceManager.LoadString("txtFinish");

        private void SetVaultGridState() => do_EnableDisabled(chkSearchVault.Checked);

        // Panels and copy-file steps whose work is lost; nothing reads a result from them.
        public void Initialize_ManualComplaint() { }
        public void Initialize_ConsumerAssistance() { }
        public void Initialize_VirtualLawyer() { }
        public void Initialize_ServiceProvider() { }
        private void IsCopyFilesPresent() { }
        private void SetCopyFiles() { }
    }
}
