/*
 * Drives the main form's nag dialogs, drag-to-move, language switching, update checks, last-scan
 * loading and background tracking-pixel requests. ShowResultRoasterNag counts dialog showings in
 * the registry and falls back to showDiscountNag after three or when the nag is turned off.
 * Last-scan loading runs on a BackgroundWorker: DoWork fills the data and RunWorkerCompleted
 * enables the scanner controls. A tracking event goes FireEventTrackingPixelInThread →
 * LogEventTrackingPixel on a thread-pool thread → FireEventTrackingPixel, which posts back to the
 * UI thread to create a hidden WebBrowser that the DocumentCompleted handler disposes. Most
 * handlers catch exceptions and write them to the logger instead of letting them reach the message
 * loop.
 */
using System;
using ElreTia;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Web;
using System.Windows.Forms;


namespace CalsaDex
{
    public partial class frmMains : Form
    {
        private void ShowResultRoasterNag()
        {
            // The registry value defaults to 1 when absent, so the nag is on unless that value has
            // been set to 0.
            bool bShowNag = Convert.ToBoolean(ElreTia.cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78436002), 1));

            if (bShowNag)
            {
                // The show counter defaults to 0, which allows three showings: stored counts 0, 1
                // and 2 pass the check below, and after the third showing the stored value is 3.
                int count = Convert.ToInt32(ElreTia.cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1624083683), 0));
                if (count < 3)
                {
                    // With no items to report, nothing is shown and neither nag runs.
                    if (m_TotalItemCount > 0)
                    {
                        // The popup is created once and reused on later calls.
                        if (oResultPopup == null)
                            oResultPopup = new frmResultRoaster();
                        oResultPopup.IdentityCount = m_TotalItemCount;
                        var result = oResultPopup.ShowDialog();
                        // Pre-increment saves the new count. For example, a stored 1 becomes 2
                        // before it is written, so this showing is counted even if the application
                        // exits next.
                        ElreTia.cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24306807),
                            ++count, Microsoft.Win32.RegistryValueKind.DWord);

                        // Any result other than OK, such as closing the dialog, ends the
                        // application.
                        if (result != DialogResult.OK)
                            Application.Exit();
                        else
                        {
                            // The home timer is enabled only while the scanner UI has not been
                            // disposed.
                            if (!oScannerUI.IsDisposed)
                                oHomeUI.timer1.Enabled = true;
                            Application.Run(this);
                        }
                    }
                }
                else
                {
                    showDiscountNag();
                }
            }
            else
            {
                showDiscountNag();
            }
        }


      
        private void btnDonate_Click(object sender, EventArgs e)
        {
            // The value is read with a fallback default and compared with an exact, case-sensitive
            // string match; on a match the click does nothing.
            string sTemp = ElreTia.cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488840131), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417056990)).ToString();
            if (sTemp == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955219547))
            {
                return;
            }

            LaunchAndRefresh();
        }
       
        private void frmMains_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only left presses within 63 pixels of the top edge start a drag. Releasing mouse
                // capture and sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the
                // press as a title-bar press, so the form moves with the mouse.
                if (e.Button == MouseButtons.Left && e.Y <= 63)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
                // The live-support nag is shown on every mouse press on the form, whether or not a
                // drag started.
                ShowLiveSupportNag();

            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364597156), ex.Message);
            }
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Same drag band and title-bar message as the form's own MouseDown, so pressing
                // near the top of the panel also moves the window.
                if (e.Button == MouseButtons.Left && e.Y <= 63)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
                ShowLiveSupportNag();


            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 954959503), ex.Message);
            }
        }

        private void showLiveSupportNagToolStripMenuItem_Click(object sender, MouseEventArgs e)
        {
            try
            {
                ShowLiveSupportNag();

            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1395056690), ex.Message);
            }
        }

        private void richTextBox3_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void frmMain_Deactivate(object sender, EventArgs e)
        {
            // Losing focus hides the live-support nag that the MouseDown handlers show.
            HideLiveSupportNag();
        }

        private void loadLastScanWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The four home-screen initializers go through UIThread before the scan data is
                // filled.
                this.UIThread(() => { oHomeUI.Initialize_ManualComplaint(); });
                this.UIThread(() => { oHomeUI.Initialize_ConsumerAssistance(); });
                this.UIThread(() => { oHomeUI.Initialize_VirtualLawyer(); });
                this.UIThread(() => { oHomeUI.Initialize_ServiceProvider(); });
                // The worker's event args are passed by reference so the fill call can work with
                // this run's DoWorkEventArgs.
                oScannerUI.f_FillLoadLastScanData(ref e);

            }
            catch (Exception ex)
            {
                // The exception is caught and logged here, so RunWorkerCompleted sees this run as
                // finished without an error.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561525527), ex.Message);
            }
        }

        private void loadLastScanWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cancelled or failed run returns before any control is enabled, so the scanner
                // UI stays as it was.
                if (e.Cancelled)
                    return;
                if (e.Error != null)
                    return;

                oScannerUI.f_Initialize_FillDataGridView();
                oScannerUI.EnableTab();
                oScannerUI.EnableDisableButtons_PostScan();
                oScannerUI.showHideGridView_GetData(true);
                this.UIThread(() => { oScannerUI.grp_IdentityType.Enabled = true; });
                // Scan All is re-enabled only when the result tab is not the selected tab.
                this.UIThread(() => { if (oScannerUI.tabScanner.SelectedTab != oScannerUI.tabResult) oScannerUI.btnScanAll.Enabled = true; });
                this.UIThread(() => { oScannerUI.btnScanAllPre.Enabled = true; });
                this.UIThread(() => { oScannerUI.btnTabRefresh.Enabled = true; });

                // Marks the load-last-scan screen as current once its data is in place.
                oCurrentScreen = eScreenName.idTabButtonLoadLastScan;
                this.UIThread(() => { oScannerUI.lbScanStatus.Visible = false; });
                cRegister.UIThread(() => { cRegister.Checked = true; });

                f_DisableScanResultControls(false);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236619164), ex.Message);
            }
        }

        private void showVideoGuidePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ElreTia.cGlobal.tqdwsNWFZ4);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1624083757), ex.Message);
            }
        }

        public void FireEventTrackingPixelInThread(string format, params object[] args)
        {
            try
            {
                // Formatting and dispatch run on a thread-pool thread so the caller does not wait.
                // The WaitCallback only forwards format and args to LogEventTrackingPixel.
                System.Threading.ThreadPool.QueueUserWorkItem(delegate (object state)
                    {
                        System.Threading.WaitCallback w = (s) => { LogEventTrackingPixel(format, args); };
                        w(state);
                    });
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121525184), this.Name, ex.Message));
            }
        }

        private void LogEventTrackingPixel(string format, params object[] args)
        {
            try
            {
                // A format string that does not match args throws here and is logged by the catch
                // below, so no pixel is sent.
                string s = string.Format(format, args);
                FireEventTrackingPixel(s, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190995720), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414329314));
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143620030), this.Name, ex.Message));
            }
        }

        private void FireEventTrackingPixel(string s, string eventCategory = "aspwinapp", string eventAction = "btnclick", int eventValue = 1)
        {
            try
            {
                // BeginInvoke queues the work on the form's UI thread without blocking. The
                // WebBrowser control has to be created there, and this method is reached from a
                // thread-pool thread.
                this.BeginInvoke(new Action(delegate ()
                {
                    // An empty URL creates no browser. Otherwise each call creates its own
                    // browser, and the DocumentCompleted handler disposes it.
                    if (s != string.Empty)
                    {
                        WebBrowser webBrowserBackground = new WebBrowser();
                        webBrowserBackground.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowserBackground_DocumentCompleted);
                        webBrowserBackground.Navigate(s);
                    }
                }));
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129578724), this.Name, ex.Message));
            }
        }

        /// <summary>
        /// Builds a pixel URL from a template string.
        /// </summary>
        public static string ReturnFormattedPixelURL(string eventLabel, string eventCategory = "aipwinapp", string eventAction = "btnclick", int eventValue = 1)
        {
            try
            {
                string s = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009580844);
                // Five chained Replace calls put in the MAC address from cGlobalSettings, the
                // category, the action, the label and the value, which goes through ToString (a
                // value of 1 becomes "1").
                s = s.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712566682), CalsaDex.lang.cGlobalSettings.MacAddress).Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701218577), eventCategory).Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575341049), eventAction).Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416874820), eventLabel).Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 954962107), eventValue.ToString());
                return s;
            }
            catch (Exception) { }
            // Reached only when building the string throws; callers then get an empty string,
            // which FireEventTrackingPixel skips.
            return string.Empty;
        }

        private void webBrowserBackground_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                (sender as WebBrowser).Dispose();
                // Only the local parameter is cleared; the Dispose call above is what releases the
                // control.
                sender = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1205120482), this, ex.Message));
            }
        }

        private void settingsClick(object sender, EventArgs e)
        {
            try
            {

                // Opens the language menu near the top-right: 265 pixels left of the form's right
                // edge and 30 pixels down, in form coordinates.
                contextMenuLanguage.Show(this, this.Width - 265, 30);

            }
            catch (Exception ex) { ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143614374) + ex.Message); }

        }

        private void popUpMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                contextMenuLanguage.Hide();

                string sClikedMenuOption = e.ClickedItem.Text;

                // Names are compared in lower case, so choosing the current language in another
                // casing does nothing.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.DisplayName.ToLower() != sClikedMenuOption.ToLower())
                {
                    if (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838381458)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this) == DialogResult.Yes)
                    {
                        // First throws if no language has a matching display name. The empty catch
                        // below then swallows it, and the language stays as it was.
                        CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings = CalsaDex.lang.cGlobalSettings.oScanSettings.LanguageDetails.Where(oLang => oLang.DisplayName.ToLower() == sClikedMenuOption.ToLower()).First();

                        // LanguageID and LanguageCode are derived from the chosen settings before
                        // SetLanguageInRegistry saves them.
                        CalsaDex.lang.cGlobalSettings.oScanSettings.LanguageID =
                              (int)CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.LangIdentifier;

                        CalsaDex.lang.cGlobalSettings.oScanSettings.LanguageCode =
                            CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                        CalsaDex.lang.cGlobalSettings.oScanSettings.SetLanguageInRegistry();
                        ElreTia.cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314584012), 1, Microsoft.Win32.RegistryValueKind.DWord);
                        ElreTia.cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701216849), 1, Microsoft.Win32.RegistryValueKind.DWord);
                        LbMGUsooveK = true;

                        ElreTia.cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265735891), 1, Microsoft.Win32.RegistryValueKind.DWord);
                        // The tray icon is removed, a new instance of the same executable is
                        // started, and then this process closes. Environment.Exit ends it with
                        // code -1 even if Application.Exit has not finished shutting it down.
                        RemoveNotifyIcon();
                        System.Diagnostics.Process.Start(Application.ExecutablePath);
                        Application.Exit();
                        Environment.Exit(-1);
                    }
                }
            }
            catch (Exception) { }
        }

        private void settings_btn2_Click(object sender, EventArgs e)
        {
            try
            {
                // The arrow is set to y=3 while the menu is opened, then back to y=1; the menu
                // uses the same position as settingsClick.
                picLanguageArrow.Location = new System.Drawing.Point(706, 3);
                contextMenuLanguage.Show(this, this.Width - 265, 30);
                picLanguageArrow.Location = new System.Drawing.Point(706, 1);
            }
            catch (Exception ex) { ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971135178) + ex.Message); }
        }

        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A call from a worker thread is re-run on the UI thread through Invoke, and this call
            // then returns.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    checkForUpdateToolStripMenuItem_Click(sender, e);
                });
                return;
            }

            // While oBgWorker2 is running, the click is ignored.
            if (oBgWorker2.IsBusy)
                return;

            cUtilityKit.Checked = true;
            ShowScreen(9, 9, 0);
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ElreTia.cUpdator oUpdater = new ElreTia.cUpdator();
                // The updater check runs on the worker thread. An exception is logged with the
                // form name and does not reach the worker's completion handler.
                oUpdater.Check_Utility_kit();
                oUpdater = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199169793), this.Name, ex.Message));
            }
        }

        private void updatePDLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495156443)));
                // Passing null arguments calls NavigationItemChanged on the shared main form after
                // the browser launch.
                ElreTia.cGlobal.MainForm.NavigationItemChanged(null, null);
            }
            catch (Exception ex)
            {
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24410231), this.Name, ex.Message));
            }
        }

        public static bool IsInternetConnected()
        {
            int flags = 0;

            // The WinINet call reports whether any connection is present. The flags it fills
            // describe the connection type and are discarded; the reserved argument must be 0.
            return InternetGetConnectedState(ref flags, 0);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from the finalizer
            // path, and only if the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
