/*
 * Drives the home screen's setup and scan start. It turns on double buffering, and it places the
 * summary label for the current UI language and identity count. It picks the registration banner
 * and gates unregistered users before a scan begins. btnScanIdentities_Click follows a fixed
 * order: FormRunOptions rebuilds the shared cGlobal.oWhat2Search first, then preferences load, the
 * screen switches, and UpdateSummaryPage chooses between the welcome and finish steps. The tab
 * indexes and bDoNotShowVaultMessagebox are shared by ucHome_VisibleChanged and pvtimer_enable,
 * which together decide whether PvTimer runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;
using System.IO;
using System.Xml.Serialization;
using System.Data.SQLite;
using System.Windows;
using Microsoft.Win32;
using System.ComponentModel.Design;


namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        #region "=======================================> Method Definitions <====================================="
        #region "===> SetDoubleBuffer"
        /// <summary>
        /// Double Buffering
        /// </summary>
        private void SetDoubleBuffer()
        {
            // A failure part way through is logged and swallowed, so the controls after the one
            // that threw are left without buffering but the screen still loads.
            try
            {
                /// For not flikering
                this.DoubleBuffered = true;
                // Passing true turns on every listed flag. OptimizedDoubleBuffer together with
                // AllPaintingInWmPaint makes this control paint in one pass into an off-screen
                // buffer.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.ContainerControl, true);
                // DoubleBuffered set above only covers this control's own painting, so
                // SetDoubleBuffered is called on each child control in turn.
                this.cTabControl.SetDoubleBuffered();
                this.MULjnHVFyv.SetDoubleBuffered();
                this.TxjzY43j8h.SetDoubleBuffered();
                this.QC5jg6JgSg.SetDoubleBuffered();
                this.TVwj2dRBfG.SetDoubleBuffered();
                this.WlxzP6g7wL.SetDoubleBuffered();
                this.sjsGAp5iilF.SetDoubleBuffered();
                this.EFFzvE3Ynj.SetDoubleBuffered();
                this.cNBResult.SetDoubleBuffered();
                this.cNBScanning.SetDoubleBuffered();
                this.cNBSummary.SetDoubleBuffered();
                this.clblIdentityTracesHeading.SetDoubleBuffered();
                this.what2search_chkChrome.SetDoubleBuffered();
                this.what2search_chkThunderbird.SetDoubleBuffered();
                this.what2Search_chkRegsitry.SetDoubleBuffered();
                this.what2search_chkMicrosoftOutlook.SetDoubleBuffered();
                this.what2search_chkFileSystem.SetDoubleBuffered();
                this.what2search_chkFirefox.SetDoubleBuffered();
                this.what2search_chkOutlookExpress.SetDoubleBuffered();
                this.xy3z8pJ3FV.SetDoubleBuffered();
                this.cplFooterMain.SetDoubleBuffered();
                this.hngzEBrSLj.SetDoubleBuffered();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a caller of SetDoubleBuffer never sees an exception.
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX + ex.Message);
            }
        }
        #endregion

        #region "=====> InitControl"
        /// <summary>
        /// InitControl for proper UI 
        /// </summary>
        /// <param name="nSelectedIndex"></param>
        /// <param name="AIPActionType"></param>
        public void InitControl(int nSelectedIndex, ucScanner.AIPAction AIPActionType = ucScanner.AIPAction.None)
        {
            // Every step below shares one try block, so an exception at any step skips all later
            // layout, footer and banner work and is only logged.
            try
            {

                // MainForm is cached from the parent on the first call only. The cast needs the
                // parent to be a frmMains; any other parent throws, which is caught and logged.
                if (cGlobal.MainForm == null)
                {
                    cGlobal.MainForm = (frmMains)this.Parent;
                }
                // totalIDCount is read right after LoadLastScanSummary, so the fix-button choice
                // and the label layout below use the count as it stands after that call.
                LoadLastScanSummary();
                String CurrentLang = null;
                // hideBtnFix receives true only when totalIDCount is above zero; a zero or
                // negative count passes false.
                if ((totalIDCount > 0))
                {
                    hideBtnFix(true);
                }
                else
                {
                    hideBtnFix(false);
                }
                // Raises P4sGAayARkw to the top of the z-order among its siblings.
                P4sGAayARkw.BringToFront();

                // on click of shred buttom 
                // AIPAction.shred or AIPAction.shredNwithsecurity
                if (AIPActionType == ucScanner.AIPAction.ShredWithSecurity || AIPActionType == ucScanner.AIPAction.Shred)
                {
                    // get the current selected Language
                    if ((cGlobalSettings.oScanSettings.CurrentLangSettings != null))
                    {
                        // NameAbbv is lowered, so the language checks below ignore case. A null
                        // NameAbbv throws here and skips the rest of InitControl.
                        CurrentLang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        // For "hu" the shred branch changes nothing, so the designer layout stays.
                        if ((CurrentLang != "hu"))
                        {
                            // applying for all except hungarin
                            if (CurrentLang == "sg" && !cGlobal.bSNG)
                            {
                                // for showing the text in single line
                                wxUzCOaAPT.AutoSize = false;
                                // With AutoSize off, the fixed 753 by 19 size is kept instead of
                                // being recomputed from the text.
                                wxUzCOaAPT.Size = new System.Drawing.Size(753, 19);
                            }


                            // if count exist
                            if (totalIDCount > 0)
                            {
                                // In the shred path, any language other than "hu" with a positive
                                // count ends at (172, 74), 345 by 26. The blocks after this only
                                // act on a zero count, except for "cn".
                                YhfjHBSBX3.Location = new System.Drawing.Point(172, 74);
                                YhfjHBSBX3.Size = new System.Drawing.Size(345, 26);
                            }

                            if (CurrentLang == "sv-se" | CurrentLang == "es-sp" | CurrentLang == "fr" |
                                CurrentLang == "lat" | CurrentLang == "de")
                            {
                                // if no count exsists
                                if (totalIDCount == 0)
                                {
                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 48);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 55);
                                }
                            }

                            // This runs after the block above, so its values are the ones that
                            // remain for a zero count. For example, "de" with count 0 ends at
                            // (172, 74), 345 by 26.
                            if (CurrentLang == "de" | CurrentLang == "lat" | CurrentLang == "es-sp" |
                                CurrentLang == "sv-se" | CurrentLang == "fr" | CurrentLang == "pl" | CurrentLang == "sg")
                            {
                                if (totalIDCount == 0)
                                {
                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 74);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 26);
                                }
                            }
                            // For "cn" without bSNG, the compact layout is applied whatever the
                            // count is.
                            if (CurrentLang == "cn" && !cGlobal.bSNG)
                            {
                                YhfjHBSBX3.Location = new System.Drawing.Point(172, 74);
                                YhfjHBSBX3.Size = new System.Drawing.Size(345, 26);

                            }

                        }
                    }
                }
                else // for the scanner screen and else
                {
                    // getting the current selectecd Language
                    if ((cGlobalSettings.oScanSettings.CurrentLangSettings != null))
                    {
                        // As in the shred branch, the abbreviation is lowered before the
                        // comparisons, and "hu" skips every adjustment.
                        CurrentLang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if ((CurrentLang != "hu"))
                        {
                            if (CurrentLang == "sg" && !cGlobal.bSNG)
                            {
                                // for showing the text in single line
                                wxUzCOaAPT.AutoSize = false;
                                wxUzCOaAPT.Size = new System.Drawing.Size(753, 19);
                            }

                            // For these seven languages, a positive count gives the compact (172,
                            // 74), 345 by 26 box, and a zero count gives the taller (172, 57), 345
                            // by 58 box.
                            if (CurrentLang == "sv-se" | CurrentLang == "es-sp" | CurrentLang == "lat" |
                                CurrentLang == "fr" | CurrentLang == "de" | CurrentLang == "pl" | CurrentLang == "sg")
                            {
                                // if split count exists 
                                if (totalIDCount > 0)
                                {
                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 74);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 26);
                                }
                                else
                                {
                                    // if not split counts existing

                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 57);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 58);
                                }
                            }


                            // Six of the seven languages above, all but "pl", are reset to the
                            // compact box on a zero count. So "pl" with count 0 keeps (172, 57),
                            // 345 by 58, while "fr" with count 0 ends at (172, 74).
                            if (CurrentLang == "sv-se" | CurrentLang == "es-sp" |
                                CurrentLang == "fr" | CurrentLang == "lat" | CurrentLang == "de" | CurrentLang == "sg")
                            {
                                if (totalIDCount == 0)
                                {
                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 74);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 26);
                                }
                            }
                            // For "cn" without bSNG, the taller box is applied whatever the count
                            // is. Languages not named anywhere here keep the designer layout.
                            if (CurrentLang == "cn")
                            {
                                if (!cGlobal.bSNG)
                                {
                                    YhfjHBSBX3.Location = new System.Drawing.Point(172, 57);
                                    YhfjHBSBX3.Size = new System.Drawing.Size(345, 58);
                                }
                            }
                        }
                    }
                }


                // The footer shows only when a tab past the first is selected. The summary block
                // below can override this choice.
                if (cTabControl.SelectedIndex > 0)
                {
                    cplFooterMain.Visible = true;
                    cplFooterMain.BringToFront();
                }
                else
                {
                    cplFooterMain.Visible = false;
                }
                // hide summary text and image 
                clblIdentityTracesHeading.Visible = false;
                // The heading and its image stay hidden unless the child tab ends on index 3
                // below.
                pbOkalert.Visible = false;
                // fill the details of theh scan which needs to be displayed
                if (nSelectedIndex > 0)
                {
                    // A positive nSelectedIndex fills the summary and forces child tab 3. A zero
                    // or negative value leaves the child tab alone, but the summary is still shown
                    // if tab 3 was already selected.
                    FillSummaryDetails();
                    ScanChildTab.SelectedIndex = 3;
                }

                // make the summary text visible agian and show the summary intaility
                if (ScanChildTab.SelectedIndex == 3)
                {
                    // On the summary tab the footer is forced visible, and the complete-scan
                    // button replaces the start and privacy buttons.
                    clblIdentityTracesHeading.Visible = true;
                    pbOkalert.Visible = true;
                    cplFooterMain.Visible = true;
                    cplFooterMain.BringToFront();
                    cbtnStartScan.Visible = false;
                    cBtnCompleteScan.Visible = true;
                    cBtnPrivacyIdScan.Visible = false;


                }
                #region "Registered User "

                // Run type enumDame takes this branch whatever the registration state is.
                if ((cGlobal.cRegDetails.IsRegistered && !cGlobal.cRegDetails.IsExpired) || cGlobal.TheType2Run == cEnums.eType2Run.enumDame)
                {
                    // DaysLeft at or below REMAINING_DAYS shows the EFFzvE3Ynj panel; otherwise
                    // sjsGAp5iilF is shown. Both take hngzEBrSLj's location, so the chosen panel
                    // sits where hngzEBrSLj was.
                    if ((cGlobal.cRegDetails.DaysLeft <= cGlobal.REMAINING_DAYS))
                    {
                        // show the remaining days label if the renewal is due
                        hngzEBrSLj.Visible = false;
                        EFFzvE3Ynj.Visible = true;
                        EFFzvE3Ynj.Location = hngzEBrSLj.Location;
                        // The localized format string receives DaysLeft as its first argument.
                        rwfz77wmYp.Text = string.Format(cResourceManager.LoadString("txtDaysToLeftForRenewal"), cGlobal.cRegDetails.DaysLeft);
                        rp9zfU0JcL.Visible = true;

                    }
                    else
                    {
                        hngzEBrSLj.Visible = false;
                        sjsGAp5iilF.Visible = true;
                        sjsGAp5iilF.Location = hngzEBrSLj.Location;
                        // The registry value TrialDaysForTextTutorial is read with "365" passed as
                        // its default argument, and the result is formatted into the localized
                        // text.
                        o5nGAKEZmCQ.Text = string.Format(cResourceManager.LoadString("txtDayBehindPirates"),
                            Convert.ToString(cGlobal.GetRegistryValue("TrialDaysForTextTutorial", "365")));
                    }
                }
                #endregion

                #region "Expired Trial User"
                else
                    if (cGlobal.cRegDetails.IsExpired)
                    {
                        // Reached only when the first condition fails. Both other panels are sent
                        // back and EFFzvE3Ynj is brought forward, so it draws on top; Invalidate
                        // asks for a repaint. An unregistered user who is not expired gets no
                        // banner change at all.
                        hngzEBrSLj.Visible = false;
                        sjsGAp5iilF.Visible = false;
                        sjsGAp5iilF.SendToBack();
                        hngzEBrSLj.SendToBack();
                        EFFzvE3Ynj.Visible = true;
                        EFFzvE3Ynj.Location = hngzEBrSLj.Location;
                        EFFzvE3Ynj.BringToFront();
                        EFFzvE3Ynj.Invalidate();
                    }
                #endregion

            }
            catch (Exception ex)
            {
                // InitControl never throws to its caller; any failure is only logged.
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX + ex.Message);
            }


        }
        #endregion

        #region "====> lnkHome_LinkClicked"
        /// <summary>
        /// on clikc of read more link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ShowExternalForm is passed true along with the new frmContent. Any exception here is
            // dropped without logging, unlike the other handlers in this class.
            try
            {
                frmContent frm = new frmContent();
                cGlobal.MainForm.ShowExternalForm(frm, true);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region "====> btnScanIdentities_Click"
        /// <summary>
        /// on click of scan identity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void btnScanIdentities_Click(object sender, EventArgs e)
        {
            // Unregistered users may be stopped by a nag before any scan state is touched. Each
            // nag path returns early, so the buttons and timer stay as they were.
            try
            {
                // The abbreviation is not lowered here, so only an exact lowercase "hu" takes this
                // branch. Hungarian users get an extra check: outside the one-time-email setup,
                // ParseDateToTimeInHours above 24 shows the free-clean nag.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "hu")
                {
                    if (!cGlobal.cRegDetails.IsRegistered)
                    {
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            // Only the exact stored value "FC-PR" blocks the scan; any other value
                            // lets it proceed.
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "FC-PR")
                            {
                                // show Nag if free cleaning has been done but not registrered
                                cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                                return;
                            }
                        }
                        else if (ucScanner.ParseDateToTimeInHours() > 24)
                        {
                            // show Nag if free cleaning has been done but not registrered
                            cGlobal.MainForm.showAfterFreeCleanNag();
                            return;
                        }
                    }
                }
                else if (!cGlobal.cRegDetails.IsRegistered)
                {
                    // Users in any other language face only the one-time-email check; the 24-hour
                    // check does not apply to them.
                    if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                    {
                        if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "FC-PR")
                        {
                            // show Nag if free cleaning has been done but not registrered
                            cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                            return;
                        }
                    }

                }
                // The fix-now button is off during setup and turned back on at the end. If a step
                // in between throws, the catch only logs, and the button stays disabled.
                btnWelcomeFixNow.Enabled = false;
                PvTimer.Enabled = false;
                // The options are rebuilt before loadPreferences and ShowScreen, so later steps
                // see the new cGlobal.oWhat2Search object.
                FormRunOptions();
                cGlobal.MainForm.isScanCancelled = false;
                // Only the summary navigation button stays enabled, and it is selected below. The
                // what-to-search entry and the intro labels are hidden.
                cNBResult.Enabled = false;
                cNBScanning.Enabled = false;
                cNBSummary.Enabled = true;
                cNBWhatToSearch.Visible = false;
                cNBWhatToSearch.Enabled = false;
                lblScanIdentities.Visible = false;
                lblScanIdentitiesText.Visible = false;
                linkReadMore.Visible = false;
                cNBSummary.Selected = true;
                loadPreferences();
                cplFooterMain.Visible = true;
                cGlobal.MainForm.bIsFixScreen = false;
                // final_timer_Tick makes the same ShowScreen(6, 6, 0) call, and both follow it
                // with UpdateSummaryPage.
                cGlobal.MainForm.ShowScreen(6, 6, 0);
                cbgjsSWe7f = true;
                // UpdateSummaryPage reloads the summary and picks the welcome or finish step from
                // the item count.
                UpdateSummaryPage();
                btnWelcomeFixNow.Enabled = true;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }

        }
        #endregion

        #region "====> ucHome_VisibleChanged"
        /// <summary>
        /// on cisivble changed
        /// used for Credit card detector
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucHome_VisibleChanged(object sender, EventArgs e)
        {
            // Unregistered users never change the timer here, and a hide event returns at once.
            try
            {
                if (cGlobal.cRegDetails.IsRegistered)
                {
                    if (!this.Visible)
                        return;
                    // The test passes with exactly one open form, or with two when one of them is
                    // named "CreditCardDetectorMSO", and only while both tab controls sit on index
                    // 0. With two forms, both indexes exist, so the non-short-circuit | cannot go
                    // out of range.
                    if ((System.Windows.Forms.Application.OpenForms.Count == 1 || (
                        Application.OpenForms.Count == 2 && (Application.OpenForms[0].Name == "CreditCardDetectorMSO" | Application.OpenForms[1].Name == "CreditCardDetectorMSO")))
                         && cTabControl.SelectedIndex == 0 && ScanChildTab.SelectedIndex == 0)
                    {
                        // The flag is set the first time this branch runs. After that,
                        // pvtimer_enable will not start PvTimer again while the flag stays true.
                        if (bDoNotShowVaultMessagebox == false)
                        {
                            bDoNotShowVaultMessagebox = true;
                            PvTimer.Stop();
                        }

                    }
                    else
                        pvtimer_enable(sender, e);
                }
            }
            catch (Exception ex)
            {

                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }

        }
        #endregion

        #region "====> pvtimer_enable"
        /// <summary>
        /// for enabling the pv timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pvtimer_enable(object sender, EventArgs e)
        {
            try
            {
                // The timer starts only on the first tab of both controls while the flag is false;
                // any other tab stops it. On the first tabs with the flag true, the timer is left
                // as it is.
                if (cTabControl.SelectedIndex == 0 && ScanChildTab.SelectedIndex == 0)
                {
                    if (bDoNotShowVaultMessagebox == false)
                    {
                        PvTimer.Start();
                    }
                }
                else
                {
                    PvTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }
        }
        #endregion

        #region "====> FormRunOptions"
        /// <summary>
        /// Prepares the scan options from the last custom scan or the defaults
        /// </summary>
        private void FormRunOptions()
        {
            try
            {
                // A custom last scan loads the saved options from the database. Otherwise defaults
                // are built in code. Both paths end with enumXceed encryption and a "zip" archive
                // extension.
                Boolean bLastScan = false;
                bLastScan = IsLastScanCustomScan();
                if (bLastScan)
                {
                    cGlobal.oWhat2Search = new cWhat2Search();
                    cGlobal.oWhat2Search = new cWhat2Search();
                    cGlobal.oWhat2Search.ScanOptions = new cScanOptions();
                    // This branch loads ScanOptions only; PersonalInformationVault is not loaded
                    // here, unlike in the default branch.
                    cGlobal.oWhat2Search.ScanOptions.Load(); // loads from the db itself
                    cGlobal.oWhat2Search.ScanOptions.EncryptionType = eEncryptionType.enumXceed;
                    cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = "zip";
                }
                else
                {
                    // Defaults: credit card and social security numbers are searched, telephone
                    // numbers are not, and vault information is included.
                    cCommonSearchOptions oSearchOptions = new cCommonSearchOptions();
                    cScanOptions oScanOptions = new cScanOptions();
                    cGlobal.oWhat2Search = new cWhat2Search();
                    oSearchOptions.GeneralSearchOptions.CreditCard = true;
                    oSearchOptions.GeneralSearchOptions.SocialSecNo = true;
                    oSearchOptions.GeneralSearchOptions.Telephone = false;
                    oSearchOptions.SearchInfoFromVault = true;
                    // These null checks cover a cWhat2Search that may or may not create its
                    // sub-objects itself.
                    if (cGlobal.oWhat2Search.ScanOptions == null)
                    {
                        cGlobal.oWhat2Search.ScanOptions = new cScanOptions();
                    }
                    // SelectAll runs before the explicit settings, so later lines win. For
                    // example, Registry ends false even though SelectAll ran.
                    cGlobal.oWhat2Search.ScanOptions.SelectAll();
                    if (cGlobal.oWhat2Search.PersonalInformationVault == null)
                    {
                        cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                    }
                    cGlobal.oWhat2Search.PersonalInformationVault.Load();
                    //Email Settings
                    if (cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions == null)
                    {
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();
                    }
                    //File Settings
                    if (cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions == null)
                    {
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
                    }

                    // One oSearchOptions instance is shared by the Outlook and file system
                    // options, so a change made through either is seen by both.
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = oSearchOptions;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments = true;
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = oSearchOptions;
                    // MaxSizeLimit takes effect together with SizeLimit set true below. The
                    // Outlook attachment limit follows the same pattern.
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;

                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
                    cGlobal.oWhat2Search.ScanOptions.Registry = false; ;
                    //Email Settings
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;
                    cGlobal.oWhat2Search.ScanOptions.AddToVault = true;
                    cGlobal.oWhat2Search.ScanOptions.EncryptionType = eEncryptionType.enumXceed;
                    cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = "zip";
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// check wether last scan was a custom scan
        /// </summary>
        /// <returns></returns>
        public Boolean IsLastScanCustomScan()
        {
            // Returns false when the database is missing or cannot open, when the table is
            // missing, when there are no rows, or on any exception.
            Boolean bLastScanCustomSeacrch = false;
            cData cData = new cData();
            Boolean IsCustomscan = false;
            string s = "";
            object o;
            try
            {
                if (cData.IsDatabaseExists())
                {
                    if (cData.OpenDatabase())
                    {
                        if (cData.IsTableExists(cGlobal.sScanHistoryTable))
                        {
                            // The subquery picks the row with the highest ScanHistoryID, so only
                            // the most recent scan's IsCustomScan flag is read.
                            s = "select IsCustomScan from ScanHistory where ScanHistoryID in (select max(ScanHistoryID) from ScanHistory)";
                            cData.oSQLitecommand.CommandText = s;

                            // ExecuteScalar returns null when there are no rows, which leaves
                            // false. A stored NULL comes back as DBNull, and Convert.ToBoolean
                            // then throws; that is caught and also yields false. A stored 1
                            // becomes true and 0 becomes false.
                            o = cData.oSQLitecommand.ExecuteScalar();
                            if (o != null)
                            {
                                IsCustomscan = Convert.ToBoolean(o);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }
            finally
            {
                // The connection is closed and cData disposed only when the connection is still
                // open.
                if (cData.oSQLiteConnection != null)
                {
                    if (cData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        cData.oSQLiteConnection.Close();
                        cData.Dispose();
                        cData = null;
                    }
                }

            }

            if (IsCustomscan == true)
            {
                bLastScanCustomSeacrch = true;
            }
            else
            {
                bLastScanCustomSeacrch = false;
            }
            return bLastScanCustomSeacrch;
        }

        #region "===> final_timer_Tick"
        /// <summary>
        /// to check wether the scan has been finished to start the start button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void final_timer_Tick(object sender, EventArgs e)
        {
            // Both timers are disabled first, so the tick cannot repeat or restart the vault timer
            // while the same summary path used by btnScanIdentities_Click runs.
            try
            {
                timer1.Enabled = false;
                PvTimer.Enabled = false;
                cGlobal.MainForm.ShowScreen(6, 6, 0);
                UpdateSummaryPage();
                // The fix-now button is re-enabled only if the calls above succeed; on failure it
                // keeps its previous state.
                btnWelcomeFixNow.Enabled = true;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }

        }
        #endregion

        #region "====> fill the summary details"
        /// <summary>
        /// The summary is reloaded and filled, then the step is chosen. The welcome step applies
        /// when blnStartScanPage is set or m_TotalItemCount is zero; otherwise the finish step
        /// applies. Both keep cTabControl on index 0 and differ in the child tab, 0 versus 3.
        /// </summary>
        public void UpdateSummaryPage()
        {
            try
            {

                LoadLastScanSummary();
                FillSummaryDetails();
                if (cGlobal.MainForm.blnStartScanPage || cGlobal.MainForm.m_TotalItemCount == 0)
                {
                    // On the welcome step only the start button is visible, and its text is set to
                    // "txtContinue" after SetContinueButtonText runs. oCurrentStep is a static on
                    // frmMains, so other screens see the step change.
                    SetContinueButtonText();
                    cTabControl.SelectedIndex = 0;
                    ScanChildTab.SelectedIndex = 0;
                    frmMains.oCurrentStep = frmMains.enumSetps.enumSWelcome;
                    cbtnBack.Visible = false;
                    cBtnPrivacyIdScan.Visible = false;
                    cBtnCompleteScan.Visible = false;
                    cbtnStartScan.Visible = true;
                    // Refresh repaints the back button immediately instead of waiting for the next
                    // paint message.
                    cbtnBack.Refresh();
                    cbtnStartScan.Text = cResourceManager.LoadString("txtContinue");
                }
                else
                {
                    // On the finish step the start button's text becomes "txtFinish", but its
                    // visibility is not changed here.
                    SetFinishButtonText();
                    frmMains.oCurrentStep = frmMains.enumSetps.enumSFinish;
                    cTabControl.SelectedIndex = 0;
                    ScanChildTab.SelectedIndex = 3;
                    cbtnBack.Visible = false;
                    cBtnPrivacyIdScan.Visible = false;
                    cBtnCompleteScan.Visible = true;
                    //Finish
                    cbtnStartScan.Text = cResourceManager.LoadString("txtFinish");
                    // The what-to-search entry is marked selected even though
                    // btnScanIdentities_Click hides and disables it.
                    cNBWhatToSearch.Selected = true;
                }

            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cGlobal.sLOG_STARTEND_PREFIX, ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
