/*
 * Switches the main window between its content screens and decides whether a close request really
 * ends the process. ShowScreen takes a numeric screen id and moves itself onto the UI thread. It
 * hides the other panels, gives most chosen panels the home panel's bounds, brings the panel to
 * the front, records it in oCurrentScreen and restyles cRegister; the scan screens also start
 * background workers. SetScanResultLoading switches the scanner's data panels, the wait cursor and
 * cGlobal.bLoading together. The tray Exit menu sets cGlobal.bExitRequested and isClosing before
 * calling Close, and frmMains_FormClosing reads those flags, registration state and nag counts to
 * cancel the close, hide to the tray, show a purchase dialog or end the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Resources;
using System.IO;

using Microsoft.Win32;
using CalsaDex.UserControls;

using static ElreTia.cEnums;
using Xceed.Compression;
using CalsaDex.lang;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;

namespace CalsaDex
{
    public partial class frmMains : Form
    {

        /// <summary>
        /// Accepts screen ids 1 through 9; nSelectedIndex goes to oHomeUI.InitControl for ids 1 and
        /// 7, and for id 6 it decides whether the form's stored scan counts are copied into the
        /// scanner. Any exception is logged and swallowed, so a branch that fails partway can leave
        /// some panels hidden and the new one not yet shown.
        /// </summary>
        public void ShowScreen(int sTableIdToShow, int SelectTabNo, int nSelectedIndex = 0)
        {         
            try
            {
                // From a worker thread the call re-enters itself through Invoke with the same
                // arguments, so every branch below runs on the form's thread and the calling
                // thread waits until it finishes.
                if (this.InvokeRequired)
                {
                    // If we're not in the correct thread, invoke this method in the correct thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        ShowScreen(sTableIdToShow, SelectTabNo, nSelectedIndex);
                    });
                }
                else
                {
                    // The cases only list the accepted ids, so their order has no effect. An
                    // unknown id returns here and leaves the current screen untouched, including
                    // the Welcome tab visibility set just below.
                    switch (sTableIdToShow)
                    {
                        case 1:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 2:
                        case 7:
                        case 8:
                        case 9:
                            break;
                        default:
                            return;
                    }
                    // The Welcome tab leads back home from every other screen; home hides it.
                    this.cNBWelcome.Visible = true;

                    // Id 1, home: shows the home panel with its read-more link, scan-identity
                    // labels and back button, then hides the Welcome tab that was made visible
                    // above.
                    if (sTableIdToShow.Equals(1))
                    {
                        // Home places cRegister at x = 3 and the summary screen (id 7) uses x =
                        // 13; in both cases the current y coordinate is kept.
                        this.cRegister.UIThread(delegate  () {

                            this.cRegister.Location = new Point(3, this.cRegister.Location.Y);
                        
	                    });
                    
                        #region #Screen - SysID 
                        // The optional panels are hidden only if they have been created. oHomeUI
                        // is used without a null check, so it must exist before any id that shows
                        // it or takes its size and location.
                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oScannerUI != null)
                        {
                            oScannerUI.Visible = false;
                        }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                        oHomeUI.Visible = true;
                        // Passes AIPAction.None here, whereas id 7 passes the scanner's current
                        // eAIPAction value.
                        oHomeUI.InitControl(nSelectedIndex, ucScanner.AIPAction.None);
                        oHomeUI.linkReadMore.Visible = true;
                        oHomeUI.lblScanIdentities.Visible = true;
                        oHomeUI.lblScanIdentitiesText.Visible = true;
                        oHomeUI.cbtnBack.Visible = true;
                        oHomeUI.BringToFront();
                        // Each branch records the active screen by navigation name in
                        // oCurrentScreen; the offline path of id 9 leaves it unchanged.
                        oCurrentScreen = eScreenName.idTabButtonHome;
                        // Clears the running-work flag that frmMains_FormClosing checks before it
                        // lets the window close.
                        cGlobal.bProcessRunning = false;
                        this.cNBWelcome.UIThread(delegate () {
                            this.cNBWelcome.Visible = false;
                        });
                       
                        // Paints cRegister with the selected-tab background and white text through
                        // UIThread; Invalidate forces a repaint. The same block recurs in every
                        // branch.
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg; // Set Top Selected Tab Image Color
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion

                    }
                    else if (sTableIdToShow.Equals(7))
                    {
                        #region #Screen - Privacy Summary 
                        // Id 7, summary: reuses the home panel, then opens its first main tab and
                        // the fourth scan child tab (index 3), hides the back button and checks
                        // the scanner navigation button.
                        this.cRegister.UIThread(delegate () {
                        
                            this.cRegister.Location = new Point(13, this.cRegister.Location.Y);
                        });
                      
                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oScannerUI != null)
                        {
                            oScannerUI.Visible = false;
                        }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                        oHomeUI.Visible = true;
                        // ucScanner.eAIPAction is read through the type name, so the summary gets
                        // whatever action value the scanner type holds at this moment.
                        oHomeUI.InitControl(nSelectedIndex, ucScanner.eAIPAction);
                        oHomeUI.BringToFront();
                        // These indexes are set after InitControl runs, so they are the ones left
                        // in place whatever InitControl selected.
                        oHomeUI.cTabControl.SelectedIndex = 0;
                        oHomeUI.ScanChildTab.SelectedIndex = 3;
                        oHomeUI.ScanChildTab.BringToFront();
                        oHomeUI.cbtnBack.Visible = false;
                        oCurrentScreen = eScreenName.idTabButtonSummary;
                        cGlobal.bProcessRunning = false;



                        cScanner.Checked = true;
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(5))
                    {
                        #region #Screen - Privacy Review
                        // Id 5, new scan: sets the opened flag and hides every other panel, then
                        // creates or reuses the scanner panel and starts the scan in the
                        // background unless cGlobal.bSkipAutoScan is set.
                        cGlobal.bScanScreenOpened = true;
                      
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        

                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oHomeUI != null) { oHomeUI.Visible = false; }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                        // With bKeepScannerInstance set, an existing scanner and its state carry
                        // over between visits; otherwise a new ucScanner replaces it on every
                        // visit.
                        if (cGlobal.bKeepScannerInstance)
                        {
                            if (oScannerUI == null)
                            {
                                oScannerUI = new ucScanner();
                            }
                        }
                        else
                        {
                            if (oScannerUI != null)
                            {
                                oScannerUI = null;
                            }
                            oScannerUI = new ucScanner();
                        }
                        oScannerUI.showReScanButton(true);
                        // The scanner takes the home panel's size and location so that every
                        // screen covers the same area of the form.
                        oScannerUI.Size = oHomeUI.Size;
                        oScannerUI.Location = oHomeUI.Location;
                        oScannerUI.cpScanResItemCount.Visible = false;
                        this.Controls.Add(oScannerUI);
                        oScannerUI.Visible = true;
                        oScannerUI.BringToFront();
                        // The scan runs on oBgWorker1, so this call returns to the UI at once;
                        // with cGlobal.bSkipAutoScan set the screen opens without starting a scan.
                        if (!cGlobal.bSkipAutoScan)
                        {
                            oBgWorker1.RunWorkerAsync();
                        }
                        #region #213
                        // Records the new-scan screen under the same name as load-last-scan (id 6)
                        // and id 8, so code that compares oCurrentScreen sees them as one screen.
                        oCurrentScreen = eScreenName.idTabButtonLoadLastScan;
                        #endregion
                        // Unchecks the Welcome button and checks the scanner navigation button to
                        // mark the active section.
                        cNBWelcome.Checked = false;

                        cScanner.Checked = true;

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(6))
                    {
                        #region #Screen - LoadLastScan
                        // Id 6, load last scan: oScannerUI is not created in this branch, so it
                        // must already exist, for example from an earlier id 5 visit.
                        oCurrentScreen = eScreenName.idTabButtonLoadLastScan;

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        
                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oHomeUI != null) { oHomeUI.Visible = false; }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                       
                        // The item-count panel stays hidden while the scanner is moved into place
                        // and is shown again only after the panel is brought to the front.
                        oScannerUI.cpScanResItemCount.Visible = false;
                        oScannerUI.Size = oHomeUI.Size;
                        oScannerUI.Location = oHomeUI.Location;
                        oScannerUI.m_ScanSilently = false;

                        cScanner.Checked = true;
                        IsLog_CreateLogChecked = bCreateLog;
                        // nSelectedIndex 1 or 3 leaves the scanner's own counts as they are. Any
                        // other value, including the default 0, copies the form's deleted,
                        // encrypted, excluded, redacted and total counts and the scan time into
                        // the scanner.
                        if (nSelectedIndex == 1 || nSelectedIndex == 3)
                        {
                        }
                        else
                        {
                            oScannerUI.m_DeletedItemCount = m_DeletedItemCount;
                            oScannerUI.m_EncryptedItemCount = m_EncryptedItemCount;
                            oScannerUI.m_ExclusionItemCount = m_ExclusionItemCount;
                            oScannerUI.m_RedactedItemCount = m_RedactedItemCount;
                            oScannerUI.m_TotalItemCount = m_TotalItemCount;
                            oScannerUI.dtScanDateTime = dtScanDateTime;
                        }

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        cNBWelcome.NormalForeColor = System.Drawing.Color.White;
                        cNBWelcome.Invalidate();

                        // Order matters here: the panel is shown first, then
                        // SetScanResultLoading(true) reveals its data panels and sets the wait
                        // cursor, then the grid and counts are filled, and only after that does
                        // oBgWorker2 start.
                        oScannerUI.BringToFront();
                        oScannerUI.Visible = true;
                        oScannerUI.cpScanResItemCount.Visible = true;
                        SetScanResultLoading(true);
                        oScannerUI.showHideGridView_GetData(false);


                        oScannerUI.f_LoadLastScanCount();
                        oScannerUI.f_fillDataCount();

                        // oBgWorker2 is started only when it is idle, because
                        // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while
                        // the worker is still busy; this makes re-entering this screen during a
                        // load harmless.
                        if (oBgWorker2.IsBusy != true)
                        {
                            oBgWorker2.RunWorkerAsync();
                        }

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(3))
                    {
                        #region #Screen - Settings
                        // Id 3, settings: the settings panel takes the home panel's bounds, and
                        // InitControl runs both before and after the panel becomes visible.
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });


                        if (oScannerUI != null) { oScannerUI.Visible = false; }
                        if (oHomeUI != null) { oHomeUI.Visible = false; }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                        // The settings, vault and utility panels are not created in this method,
                        // so each must already exist before its id is passed.
                        oSettingsUI.Location = new Point(oHomeUI.Location.X, oHomeUI.Location.Y);
                        oSettingsUI.Size = oHomeUI.Size;
                        oSettingsUI.InitControl();
                        oSettingsUI.Visible = true;
                        oSettingsUI.InitControl();
                        oSettingsUI.BringToFront();
                        oCurrentScreen = eScreenName.idTabButtonSettings;

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(2))
                    {
                        #region #Screen - Secure Sets
                        // Id 2, vault: follows the settings pattern with oVaultUI, which runs
                        // InitControl while still hidden and is then shown.
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                       
                
                        if (oScannerUI != null) { oScannerUI.Visible = false; }
                        if (oHomeUI != null) { oHomeUI.Visible = false; }
                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        if (oOneDayAfterCleanUI != null)
                        {
                            oOneDayAfterCleanUI.Visible = false;
                        }
                        oVaultUI.Location = oHomeUI.Location;
                        oVaultUI.Size = oHomeUI.Size;
                        oVaultUI.InitControl();
                        oVaultUI.Visible = true;
                        oVaultUI.BringToFront();
                        oCurrentScreen = eScreenName.idTabButtonSecureVault;

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(8))
                    {
                        #region #Screen - OneDatyAfterClean
                        // Id 8: loads the last scan summary into the home panel while it is
                        // hidden, then creates ucOneDayAfterClean on the first visit only and
                        // reuses it afterwards.
                        oCurrentScreen = eScreenName.idTabButtonLoadLastScan;

                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                        if (oHomeUI != null) { oHomeUI.Visible = false; }
                        if (oVaultUI != null)
                        {
                            oVaultUI.Visible = false;
                        }
                        if (oUtilityKit != null)
                        {
                            oUtilityKit.Visible = false;
                        }
                        oHomeUI.LoadLastScanSummary();

                        if (oOneDayAfterCleanUI == null)
                        {
                            oOneDayAfterCleanUI = new ucOneDayAfterClean();
                        }
                        oOneDayAfterCleanUI.Size = oHomeUI.Size;
                        oOneDayAfterCleanUI.Location = oHomeUI.Location;
                        // The panel is added to this form's Controls on every visit and placed
                        // over the home area.
                        this.Controls.Add(oOneDayAfterCleanUI);
                        oOneDayAfterCleanUI.BringToFront();
                        oOneDayAfterCleanUI.Visible = true;

                        // Unlike the other branches, cScanner is checked here through UIThread.
                        this.cScanner.UIThread(delegate () {
                            cScanner.Checked = true;
                        });
                        this.cRegister.UIThread(delegate () {
                            cRegister.BackColor = System.Drawing.Color.Transparent;
                            cRegister.BackgroundImage = global::CalsaDex.Properties.Resources.G_ic_AIP_SelectedBg;
                            cRegister.ApplyResources();
                            cRegister.ForeColor = System.Drawing.Color.White;
                            cRegister.NormalForeColor = System.Drawing.Color.White;
                            cRegister.Invalidate();
                        });
                        #endregion
                    }
                    else if (sTableIdToShow.Equals(9))
                    {
                        #region #Screen - Privacy Utilities 
                        // Id 9, utilities: opens only while an internet connection is reported.
                        // Offline it shows a message, unchecks the utilities button and hands
                        // control back to the home navigation handler.
                        if (cWin32APIs.IsInternetConnected())
                        {
                            // This file only once download

                            string p_AEUtilityKit = Path.Combine(cGlobal.GetAppdataApplicationPath(), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471619691));
                            // The kit file lives under the application-data folder. When it is
                            // missing, cUpdator.Check_Utility_kit is called directly on this
                            // thread, so the screen switch waits until it returns.
                            if (!(File.Exists(p_AEUtilityKit)))
                            {
                                ElreTia.cUpdator updator = new ElreTia.cUpdator();
                                updator.Check_Utility_kit();

                                updator = null;
                            }

                            // oCurrentScreen changes only on the online path; offline, the
                            // previous screen name stays.
                            oCurrentScreen = eScreenName.idTabUtilitiesKit;

                            if (oScannerUI != null) { oScannerUI.Visible = false; }
                            if (oHomeUI != null) { oHomeUI.Visible = false; }
                            if (oSettingsUI != null) { oSettingsUI.Visible = false; }
                            if (oOneDayAfterCleanUI != null)
                            {
                                oOneDayAfterCleanUI.Visible = false;
                            }

                            // oUtilityKit is used without a null check and is made visible before
                            // its InitControl runs. This branch does not restyle cRegister.
                            oUtilityKit.Visible = true;
                            oUtilityKit.InitControl();
                            oUtilityKit.BringToFront();
                        }
                        else
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701312241)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            
                            // Unchecks the utilities button so the failed selection is not left
                            // highlighted.
                            cUtilityKit.Checked = false;
                            
                            // Called with null sender and arguments, so HomeNavigationItemChanged must not
                            // rely on them.
                            this.HomeNavigationItemChanged(null, null);
                        }
                        #endregion
                    }
                }
            }
            catch(Exception ex)
            {
                 // Exceptions are logged with their message and not rethrown, so callers,
                 // including the Invoke path, see a normal return.
                 cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627400291), ex.Message);
            }
        }

        


        #region #285 - SysID Loading Issue - Method Loop Screen 

        /// <summary>
        /// One flag sets the visibility of the scanner's data table, count panel and logs table,
        /// cGlobal.bLoading and the wait cursor together, so these never disagree; ShowScreen id 6
        /// passes true. The body runs through UIThread and needs oScannerUI to exist.
        /// </summary>
        private void SetScanResultLoading(bool b)
        {

            try
            {
                this.UIThread(delegate ()
                {
                    oScannerUI.tlpData.Visible = b;
                    oScannerUI.cpScanResItemCount.Visible = b;
                    cGlobal.bLoading = b;

                    oScannerUI.tblShowLogsBelowDrivers.Visible = b;
                    this.UseWaitCursor = b;

                });
            }
            catch(Exception ex)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107859971), ex.Message);
            }
        }
        #endregion
        
        /// <summary>
        /// Settles each close request by setting c.Cancel and returns early once an outcome is
        /// decided. A close that reaches the end uncancelled goes through RemoveNotifyIcon,
        /// Application.Exit and Environment.Exit, so the whole process ends, not just this form.
        /// </summary>
        private void frmMains_FormClosing(Object b, FormClosingEventArgs c)
        {
            try
            {

                // While LbMGUsooveK is true, every close is cancelled before any other check runs.
                if (LbMGUsooveK)
                {
                    c.Cancel = true;
                    return;
                }

                this.HideLiveSupportNag();


                // The checks below are skipped only when the close is not yet confirmed and comes
                // from the tray Exit menu (bExitRequested), Task Manager or Application.Exit.
                // Example: a title-bar close arrives as UserClosing with bExitRequested false, so
                // bSkipCloseChecks is false and the trial, registration and nag checks run.
                bool bSkipCloseChecks = !cGlobal.bCloseConfirmed && (cGlobal.bExitRequested || c.CloseReason == CloseReason.TaskManagerClosing || c.CloseReason == CloseReason.ApplicationExitCall);

                if (!bSkipCloseChecks)
                {
                    // A trial user's normal close sends the app to the tray: the form hides,
                    // bHiddenToTray is set and the close is cancelled.
                    if (this.IsTrialUser())
                    {
                        cGlobal.bHiddenToTray = true;
                        this.MinimizeToSystemTray();
                        this.Hide();
                        c.Cancel = true;
                        return;
                    }

                    // Running work blocks the close only when isClosing is also set.
                    // bExitRequested is reset so the next close starts from the normal checks
                    // again instead of the skip path.
                    if (cGlobal.bProcessRunning && isClosing)
                    {
                        c.Cancel = true;
                        cMessageBox.Show(cGlobal.sProcessRunningMessage, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        cGlobal.bExitRequested = false;
                        return;
                    }

                    // A registered, unexpired copy closes without prompts and marks the close
                    // confirmed; this return also skips RemoveNotifyIcon and the forced exit at
                    // the end.
                    if (cGlobal.cRegDetails.IsRegistered == true && !cGlobal.cRegDetails.IsExpired)
                    {
                        c.Cancel = false;
                        cGlobal.bCloseConfirmed = true;

                        return;
                    }

                    // With nags left, the window visibility is toggled and the modal purchase
                    // dialog is shown. Cancel lets the close go ahead, Abort keeps the window
                    // open, and any other result falls through to the checks below with
                    // bExitRequested already reset.
                    if (cGlobal.GetRemainingNagCount() > 0)
                    {
                        // 07/19/2018 Open Upgrade Diag
                        this.DoToggleIsVisible();

                        DialogResult diagResult = DialogResult.Cancel;

                        cPurchase diag = new cPurchase();
                        diag.StartPosition = FormStartPosition.CenterParent;

                        ShowExternalForm(diag, true);

                        diagResult = diag.DialogResult;
                        // Reset after the dialog so that a later close is not treated as a menu
                        // exit.
                        cGlobal.bExitRequested = false;

                        diag = null;

                        if (diagResult == DialogResult.Cancel)
                        {
                            c.Cancel = false;
                            cGlobal.bCloseConfirmed = true;
                            return;
                        }
                        else if (diagResult == DialogResult.Abort)
                        {
                            c.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // With no nags left, the close goes ahead at once with no tray hide and no
                        // prompt.
                        c.Cancel = false;
                        cGlobal.bCloseConfirmed = true;

                        return;
                    }
                }

                // Reached from the skip path, or after a purchase dialog that returned neither
                // Cancel nor Abort; running work still blocks the close while isClosing is set.
                if (cGlobal.bProcessRunning && isClosing)
                {
                    c.Cancel = true;
                    cMessageBox.Show(cGlobal.sProcessRunningMessage, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    cGlobal.bExitRequested = false;

                    return;
                }

                // This nag branch runs only when isProcessing is false and isClosing is true.
                // Registered copies and the Modern setup mode close without a prompt.
                if (isProcessing.Equals(false) && isClosing)
                {

                    // && binds tighter than ||, so this reads (registered and not expired) or
                    // setup type Normal; either one lets the close go ahead without a dialog.
                    if (cGlobal.cRegDetails.IsRegistered == true && !cGlobal.cRegDetails.IsExpired /* TP_1025 No Log: Loging Display*/||
                        cGlobal.SetupType == cEnums.eSetupType.Normal)
                    {
                        c.Cancel = false;
                        cGlobal.bCloseConfirmed = true;
                    }
                    else
                    {
                        // The count from the local SQLite database picks between the
                        // one-time-email dialog path and the purchase-dialog path.
                        int p50per = cGlobal.oSQLiteDB.Get_NL_50PerNagCount();

                        if (p50per > 0)
                        {
                            // Only the NL_ONE_TIME_EMAIL_REGISTER setup type gets this dialog. For
                            // any other type nothing here changes c.Cancel, and the value it
                            // already holds decides the forced exit below.
                            if (cGlobal.SetupType == eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                            {
                                DoToggleIsVisible();

                                this.CloseIfOtherWindowsOpen();

                                DialogResult diagResult = DialogResult.Cancel;

                                frmNL_BeforeClosing_Indefinately diag = new frmNL_BeforeClosing_Indefinately();
                                diag.StartPosition = FormStartPosition.CenterParent;

                                ShowExternalForm(diag, true);

                                diagResult = diag.DialogResult;
                                cGlobal.bExitRequested = false;


                                diag = null;

                                // Cancel confirms the close and goes on to the forced exit; Abort
                                // keeps the window open.
                                if (diagResult == DialogResult.Cancel)
                                {
                                    c.Cancel = false;
                                    cGlobal.bCloseConfirmed = true;

                                }
                                else if (diagResult == DialogResult.Abort)
                                {
                                    c.Cancel = true;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // 07/19/2018 Open Upgrade Diag
                            if (cGlobal.GetRemainingNagCount() > 0)
                            {
                                // A window hidden in the tray is relaunched with LaunchAndRefresh;
                                // otherwise its visibility is toggled before the purchase dialog
                                // opens.
                                if (cGlobal.bHiddenToTray == true)
                                {
                                    LaunchAndRefresh();
                                }
                                else
                                {
                                    DoToggleIsVisible();
                                }

                                DialogResult diagResult = DialogResult.Cancel;

                                cPurchase diag = new cPurchase();
                                diag.StartPosition = FormStartPosition.CenterParent;

                                ShowExternalForm(diag, true);

                                diagResult = diag.DialogResult;
                                cGlobal.bExitRequested = false;
                                diag = null;

                                // On this path Cancel ends the process at once with
                                // Environment.Exit(0), so RemoveNotifyIcon is not called and
                                // bCloseConfirmed is not set.
                                if (diagResult == DialogResult.Cancel)
                                {
                                    Environment.Exit(0);
                                    return;

                                }
                                else if (diagResult == DialogResult.Abort)
                                {
                                    c.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                c.Cancel = false;
                                cGlobal.bCloseConfirmed = true;
                            }
                        }


                    }
                }

                // Runs on every path that reaches this point, whether the close was cancelled or
                // not; the early returns above skip it.
                RemoveNotifyIcon();
                //Added this to forcefully close all instance of AIP(Mostly Diagnostic Report window)
                if (c.Cancel == false)
                {
                    // Application.Exit asks the remaining forms to close, and Environment.Exit
                    // then ends the process with code 0 even if one of them cancels its own close.
                    Application.Exit();
                    Environment.Exit(0);
                }


            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -914681), ex.Message);
            }
        }

        

        
        /// <summary>
        /// Tray Exit menu: when a registry value equals a fixed option string, the menu does
        /// nothing. Otherwise it sets the exit flags and calls Close, which sends
        /// frmMains_FormClosing down the skip path and lets running work block the close.
        /// </summary>
        private void mnuExit_Click(Object b, EventArgs c)
        {
            try
            {

                // An exception from this lookup or the comparison is caught below before Close
                // runs, so the window stays open.
                string strRequiredOption = cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166768796), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539834722)).ToString();
                if (strRequiredOption.Equals(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853220842)))
                {
                    return;
                }

                // Both flags must be set before Close: FormClosing reads bExitRequested for the
                // skip test and isClosing for the running-work check.
                cGlobal.bExitRequested = true;
                isClosing = true;

                Close();

            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546660990) + ex.Message);
            }
        }

        /// <summary>
        /// Tray Open: the same kind of registry gate as the Exit menu, then the window visibility
        /// is toggled through DoToggleIsVisible. There is no try/catch here, so a failing lookup
        /// propagates to whoever raised the event.
        /// </summary>
        private void notifyIcon_Open(Object b, EventArgs c)
        {
            string strRequiredOption = cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422086642), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521896964)).ToString();
            if (strRequiredOption.Equals(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266012211)))
            {
                return;
            }

            this.DoToggleIsVisible();
        }
    }
}
