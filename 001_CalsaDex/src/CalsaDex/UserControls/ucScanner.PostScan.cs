/*
 * Ends a scan by moving the scanner control from its running state to its results state, with the
 * work marshalled onto the main form's UI thread when that form exists. PostScanTask enables every
 * result tab button, then for each target picks an icon and, through DisableResultTabBtn, greys
 * out the tab whose target is not installed or not chosen in cGlobal.oWhat2Search.ScanOptions.
 * btnColor then sets fore colours on the same eight buttons. After saving the log and summary, it
 * clears the scan state shared through cGlobal, shows the grids through showHideGridView and
 * selects each grid's first row. EnableTab is the fallback when any step throws: it runs
 * InitControl and clears the same running state, without the per-target tab logic.
 */
#region

using System;
using System.Drawing;
using CalsaDex.lang;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;

#endregion

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {

        #region Events

        /// <summary>
        /// Finishes a scan on the UI thread: resets every result tab, then greys out the tabs whose
        /// target is not installed or was not chosen, and finally shows the grids and selects their
        /// first rows. Any exception is logged and swallowed; a failure part-way ends the scan as
        /// a cancelled one does (EnableTab) and shows the Go button again.
        /// </summary>
        public void PostScanTask()
        {
            try
            {
                if (cGlobal.MainForm != null)
                {
                    // Called from a worker thread, the method runs itself again through Invoke on
                    // the main form and returns, so everything below runs on the UI thread. Invoke
                    // blocks the caller until that second run ends. If cGlobal.MainForm is null,
                    // no marshalling happens and the body runs on the calling thread.
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(PostScanTask));
                        return;
                    }
                }
                else if (cGlobal.MainForm != null)
                {
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(PostScanTask));
                        return;
                    }
                }

                // Taken after any marshalling, so dtScanDateTime is the moment the results are
                // shown, not the moment the worker finished.
                dtScanDateTime = DateTime.Now;
                // Every target button starts enabled, and the blocks below only disable ones that
                // fail a check. This undoes a DisableResultTabBtn from an earlier scan.
                // btnThunderbirdResult gets no check below, so it stays enabled.
                btnFileSystemResult.Enabled =
                    btnFirefoxResult.Enabled =
                        btnIEResult.Enabled =
                            btnMSOutlookResult.Enabled =
                                btnRegistryResult.Enabled =
                                    btnThunderbirdResult.Enabled =
                                        btnChromeResult.Enabled =
                                            btnOperaResult.Enabled = true;

                // The four resultTabButton controls are enabled here; their visibility is set
                // later by showHideGridView(true).
                resultTabButton3.Enabled =
                    resultTabButton1.Enabled = true;

                resultTabButton4.Enabled =
                    resultTabButton2.Enabled = true;


                // The Internet Explorer tab depends only on the scan option, with no installed
                // check, unlike the Firefox, Chrome, Opera and Outlook tabs below. When
                // Environment.OSVersion reports major version 10, the Edge icons are used instead.
                if (cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                {
                    btnIEResult.Enabled = true;
                    if (Environment.OSVersion.Version.Major == 10)
                    {
                        btnIEResult.DownIcon = btnIEResult.HoverIcon = btnIEResult.NormalIcon =
                            Resources.microsoft_edge_icon;
                    }
                    else
                    {
                        btnIEResult.DownIcon = btnIEResult.HoverIcon = btnIEResult.NormalIcon =
                            Resources.ie;
                    }
                }
                else
                {
                    if (Environment.OSVersion.Version.Major == 10)
                    {
                        btnIEResult.DownIcon = btnIEResult.HoverIcon = btnIEResult.NormalIcon =
                            Resources.dis_microsoft_edge_icon;
                        // The disabled icon is set on all three states (down, hover, normal)
                        // before the tab is disabled, so the greyed icon shows whatever the mouse
                        // does.
                        DisableResultTabBtn(btnIEResult);
                    }
                    else
                    {
                        btnIEResult.DownIcon = btnIEResult.HoverIcon = btnIEResult.NormalIcon =
                            Resources.dis_ie;
                        DisableResultTabBtn(btnIEResult);
                    }
                }

                // A new cFireFox is built for each scan end, so its Installed answer reflects the
                // machine at this moment.
                var oFireFox = new cFireFox();
                // When language settings exist, the abbreviation is lower-cased (for example "EN"
                // becomes "en") and stored before Installed is read. With no settings,
                // strLanguageCode keeps whatever value cFireFox gives it.
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    // setting firefox language code
                    string strLangCode = lang.cGlobalSettings.oScanSettings.
                        CurrentLangSettings.NameAbbv.ToLower();
                    oFireFox.strLanguageCode = strLangCode;
                }

                // Firefox, Chrome, Opera and Outlook share a two-level rule. Not installed gives a
                // disabled icon and tab whatever the option says. Installed but not chosen gives
                // the same. Only installed and chosen gets the normal icon.
                if (!oFireFox.Installed)
                {
                    btnFirefoxResult.DownIcon = btnFirefoxResult.HoverIcon = btnFirefoxResult.NormalIcon =
                        Resources.dis_fireFox;
                    DisableResultTabBtn(btnFirefoxResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Firefox)
                    {
                        btnFirefoxResult.Enabled = true;
                        btnFirefoxResult.DownIcon = btnFirefoxResult.HoverIcon = btnFirefoxResult.NormalIcon =
                            Resources.fireFox;
                    }
                    else
                    {
                        btnFirefoxResult.DownIcon = btnFirefoxResult.HoverIcon = btnFirefoxResult.NormalIcon =
                            Resources.dis_fireFox;
                        DisableResultTabBtn(btnFirefoxResult);
                    }
                }

                // Chrome is checked the same way as Firefox but without a language code.
                var oGoogleChrome = new cGoogleChrome();

                if (!oGoogleChrome.Installed)
                {
                    btnChromeResult.DownIcon = btnChromeResult.HoverIcon = btnChromeResult.NormalIcon =
                        Resources.dis_Chrome_icon;
                    DisableResultTabBtn(btnChromeResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Chrome)
                    {
                        btnChromeResult.Enabled = true;
                        btnChromeResult.DownIcon = btnChromeResult.HoverIcon = btnChromeResult.NormalIcon =
                            Resources.Chrome_icon;
                    }
                    else
                    {
                        btnChromeResult.DownIcon = btnChromeResult.HoverIcon = btnChromeResult.NormalIcon =
                            Resources.dis_Chrome_icon;
                        DisableResultTabBtn(btnChromeResult);
                    }
                }

                // Opera's check is the IsInstalled method on ElreTia.cOpera rather than a
                // property.
                var oOPera = new ElreTia.cOpera();
                if (!oOPera.IsInstalled())
                {
                    btnOperaResult.DownIcon = btnOperaResult.HoverIcon = btnOperaResult.NormalIcon =
                        Resources.dis_opera;
                    DisableResultTabBtn(btnOperaResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Opera)
                    {
                        btnOperaResult.Enabled = true;
                        btnOperaResult.DownIcon = btnOperaResult.HoverIcon = btnOperaResult.NormalIcon =
                            Resources.opera;
                    }
                    else
                    {
                        btnOperaResult.DownIcon = btnOperaResult.HoverIcon = btnOperaResult.NormalIcon =
                            Resources.dis_opera;
                        DisableResultTabBtn(btnOperaResult);
                    }
                }

                // Outlook's check is the static cOutlook.IsOutlookInstalled, so no instance is
                // created.
                if (!cOutlook.IsOutlookInstalled())
                {
                    btnMSOutlookResult.DownIcon = btnMSOutlookResult.HoverIcon = btnMSOutlookResult.NormalIcon =
                        Resources.dis_MSoutlook;
                    DisableResultTabBtn(btnMSOutlookResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Outlook)
                    {
                        btnMSOutlookResult.Enabled = true;
                        btnMSOutlookResult.DownIcon = btnMSOutlookResult.HoverIcon = btnMSOutlookResult.NormalIcon =
                            Resources.MSoutlook;
                    }
                    else
                    {
                        btnMSOutlookResult.DownIcon = btnMSOutlookResult.HoverIcon = btnMSOutlookResult.NormalIcon =
                            Resources.dis_MSoutlook;
                        DisableResultTabBtn(btnMSOutlookResult);
                    }
                }

                #region FileSystemSearch

                // The file system and registry tabs have no installed check; only the scan option
                // decides them.
                if (cGlobal.oWhat2Search.ScanOptions.FileSystem)
                {
                    btnFileSystemResult.Enabled = true;
                    btnFileSystemResult.DownIcon = btnFileSystemResult.HoverIcon = btnFileSystemResult.NormalIcon =
                        Resources.fileSystem;
                }
                else
                {
                    btnFileSystemResult.DownIcon = btnFileSystemResult.HoverIcon = btnFileSystemResult.NormalIcon =
                        Resources.dis_fileSystem;

                    DisableResultTabBtn(btnFileSystemResult);
                }
                #endregion

                #region RegistrySearch

                if (cGlobal.oWhat2Search.ScanOptions.Registry)
                {
                    btnRegistryResult.Enabled = true;
                    btnRegistryResult.DownIcon = btnRegistryResult.HoverIcon = btnRegistryResult.NormalIcon =
                        Resources.registry_icon1;
                }
                else
                {
                    btnRegistryResult.DownIcon = btnRegistryResult.HoverIcon = btnRegistryResult.NormalIcon =
                        Resources.dis_registry_icon1;
                    DisableResultTabBtn(btnRegistryResult);
                }
                #endregion


                // btnColor runs after every Enabled decision and sets the same fore colours on all
                // eight buttons, enabled or not. Disabled ones draw with DisabledForeColor.
                btnColor();

                SaveScanLog();
                // The summary the home screen reads is saved here at scan end: InitializeControl,
                // which saves it through SetScanResultBtnPos, runs only when saved results load.
                Save_LastScanSummary();

                // Disable the progress bar and show the Go - Search button     

                QthG0mDJkGc.Visible = false;
                Scan_Result_btnGo.Visible = true;
                cpScanResItemCount.Visible = true;
                tV6G0XRmtSO.Visible = true;

                // YrEGMpYhS8j is cleared together with cGlobal.bScanRunning. The chained
                // assignment leaves text1, cGlobal.strScanStatus and cGlobal.strCurrentScanItem
                // all empty. EnableTab clears the same set.
                YrEGMpYhS8j = false;
                cGlobal.bScanRunning = false;
                text1 = cGlobal.strScanStatus = cGlobal.strCurrentScanItem =
                    string.Empty;

                IdVG0t4U84S.Visible = false;
                EnablePanel();

                chkShowInformation.Enabled = true;
                // As in EnableTab: the scan is over, so it can be run again.
                btnReScan.Enabled = true;
                // CheckBox raises CheckedChanged only when the value actually changes. If the box
                // is already unchecked, this line raises nothing, so the handler is called
                // directly below. Its handler must therefore accept a null sender and null event
                // args.
                chkShowInformation.Checked = false;
                showHideGridView(true);
                chkShowInformation_CheckedChanged(null, null);
                // DoEvents processes queued window messages, such as paints from the visibility
                // changes above, before rows are selected. Other queued handlers can also run
                // here.
                Application.DoEvents();

                // select first search result
                var intTotalFilesFound =
                    dataGridView1.Rows.Count +
                    dataGridView2.Rows.Count +
                    dataGridView3.Rows.Count +
                    dataGridView4.Rows.Count +
                    dataGridView5.Rows.Count +
                    dataGridView6.Rows.Count +
                    dataGridView9.RowCount +
                    dataGridView10.RowCount +
                    dataGridView7.RowCount +
                    dataGridView8.RowCount;

                // The label text is the value returned by
                // cGlobalSettings.oScanSettings.UpdateSelectedItemsCount, computed after the grids
                // are visible again.
                SelectedCountLbl.UIThread(() => SelectedCountLbl.Text = cGlobalSettings.oScanSettings.
                    UpdateSelectedItemsCount());

                dataGridView1.Enabled =
                    dataGridView3.Enabled = dataGridView2.Enabled =
                    dataGridView5.Enabled = dataGridView4.Enabled = dataGridView6.Enabled =
                        dataGridView9.Enabled = dataGridView10.Enabled = dataGridView7.Enabled =
                            dataGridView8.Enabled = true;

                // First rows are selected in the same grid order as the Enabled chain above, after
                // the grids have been made visible and enabled.
                dataGridView1.UIThread(() => SelectFirstRow(dataGridView1));
                dataGridView3.UIThread(() => SelectFirstRow(dataGridView3));
                dataGridView2.UIThread(() => SelectFirstRow(dataGridView2));
                dataGridView5.UIThread(() => SelectFirstRow(dataGridView5));
                dataGridView4.UIThread(() => SelectFirstRow(dataGridView4));
                dataGridView6.UIThread(() => SelectFirstRow(dataGridView6));
                dataGridView9.UIThread(() => SelectFirstRow(dataGridView9));
                dataGridView10.UIThread(() => SelectFirstRow(dataGridView10));
                dataGridView7.UIThread(() => SelectFirstRow(dataGridView7));
                dataGridView8.UIThread(() => SelectFirstRow(dataGridView8));
            }
            catch (Exception Ex)
            {
                // Only the exception message is logged, not the stack. EnableTab resets the scan
                // state, but it never touches Scan_Result_btnGo, so the Go button is shown here
                // separately.
                logger.WriteLog("Exception in PostScanTask()", Ex.Message);
                EnableTab();
                Scan_Result_btnGo.Visible = true;
            }
        }

        /// <summary>
        /// Shows or hides the whole results area in one call: Enabled and Visible on all ten grids,
        /// plus W51GhVEQKQo, sThG09r2Urb, ynBG0nFkoiJ, the four resultTabButton controls and
        /// SelectedCountLbl. An exception is logged, and any controls after the failing one keep
        /// their old state.
        /// </summary>
        public void showHideGridView(bool bVisible)
        {
            try
            {
                dataGridView1.Enabled =
                    dataGridView3.Enabled = dataGridView2.Enabled =
                        dataGridView5.Enabled = dataGridView4.Enabled =
                            dataGridView6.Enabled =
                                dataGridView9.Enabled = dataGridView10.Enabled =
                                    dataGridView7.Enabled = dataGridView8.Enabled = bVisible;

                dataGridView1.UIThread(() => dataGridView1.Visible = bVisible);
                dataGridView3.UIThread(() => dataGridView3.Visible = bVisible);
                dataGridView2.UIThread(() => dataGridView2.Visible = bVisible);
                dataGridView5.UIThread(() => dataGridView5.Visible = bVisible);
                dataGridView4.UIThread(() => dataGridView4.Visible = bVisible);
                dataGridView6.UIThread(() => dataGridView6.Visible = bVisible);

                dataGridView9.UIThread(() => dataGridView9.Visible = bVisible);
                dataGridView10.UIThread(() => dataGridView10.Visible = bVisible);
                dataGridView7.UIThread(() => dataGridView7.Visible = bVisible);
                dataGridView8.UIThread(() => dataGridView8.Visible = bVisible);
                W51GhVEQKQo.Visible = bVisible;
                resultTabButton1.Visible = bVisible;
                resultTabButton3.Visible = bVisible;
                // BringToFront moves a control to the top of its parent's z-order. Calling it for
                // 1 then 3 leaves 3 above 1 where they overlap, and both above the panels just
                // made visible.
                resultTabButton1.BringToFront();
                resultTabButton3.BringToFront();
                sThG09r2Urb.Visible = bVisible;
                resultTabButton2.Visible = bVisible;
                resultTabButton4.Visible = bVisible;
                resultTabButton2.BringToFront();
                resultTabButton4.BringToFront();
                ynBG0nFkoiJ.Visible = bVisible;
                SelectedCountLbl.Visible = bVisible;
            }
            catch (Exception ex)
            {
                logger.WriteLog("Exception in showHideGridView()", ex.Message);
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Resets the control after a scan ends without results: on cancel, or when PostScanTask
        /// fails. It marshals to the UI thread the same way PostScanTask does. Unlike PostScanTask,
        /// it records no scan time, saves no log or summary, and leaves the tab icons and grids as
        /// they are.
        /// </summary>
        public void EnableTab()
        {
            try
            {
                if (cGlobal.MainForm != null)
                {
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(EnableTab));
                        return;
                    }
                }
                else if (cGlobal.MainForm != null)
                {
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(EnableTab));
                        return;
                    }
                }

                // InitControl runs before the running flags are cleared, so cGlobal.bScanRunning
                // is still true while it executes.
                InitControl();
                QthG0mDJkGc.Visible = false;
                cpScanResItemCount.Visible = true;
                YrEGMpYhS8j = false;
                cGlobal.bScanRunning = false;
                text1 = cGlobal.strScanStatus = cGlobal.strCurrentScanItem =
                    string.Empty;

                IdVG0t4U84S.Visible = false;
                EnablePanel();

                chkShowInformation.Enabled = true;
                chkShowInformation.Checked = false;
                btnReScan.Enabled = true;

                // Called directly for the same reason as in PostScanTask: setting Checked to false
                // raises no event if the box was already unchecked.
                chkShowInformation_CheckedChanged(null, null);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Exception in InitControl()", ex.Message);
            }
        }

        /// <summary>
        /// Null buttons are ignored. SubHeading is replaced with "/", and the enabling at the start
        /// of PostScanTask does not restore it.
        /// </summary>
        public void DisableResultTabBtn(cResultTabButtonPb btn)
        {
            if (btn != null)
            {
                btn.Enabled = false;
                btn.SubHeading = "/";
            }
        }

        /// <summary>
        /// Sets all four fore colours: black for normal and hover, RGB 73,69,69 when pressed and
        /// RGB 108,108,108 when disabled. Null buttons are ignored.
        /// </summary>
        public void DisableResultBtnColor(cResultTabButtonPb btn)
        {
            if (btn != null)
            {
                btn.NormalForeColor = Color.Black;
                btn.DownForeColor = Color.FromArgb(73, 69, 69);
                btn.HoverForeColor = Color.Black;
                btn.DisabledForeColor = Color.FromArgb(108, 108, 108);
            }
        }

        /// <summary>
        /// Applies the same colours to all eight target buttons, including btnThunderbirdResult,
        /// which PostScanTask never disables.
        /// </summary>
        public void btnColor()
        {
            DisableResultBtnColor(btnIEResult);
            DisableResultBtnColor(btnFirefoxResult);
            DisableResultBtnColor(btnChromeResult);
            DisableResultBtnColor(btnOperaResult);
            DisableResultBtnColor(btnMSOutlookResult);
            DisableResultBtnColor(btnThunderbirdResult);
            DisableResultBtnColor(btnFileSystemResult);
            DisableResultBtnColor(btnRegistryResult);
        }

        #endregion
    }
}
