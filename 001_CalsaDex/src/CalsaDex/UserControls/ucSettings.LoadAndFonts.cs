/*
 * Sets the fonts, and some positions, of the settings control's labels, check boxes and buttons
 * for the current language. It also wires load-time handlers and the grid's context menu, and
 * disables browser and mail options for applications not reported as installed. setFonts gives
 * each control a base font and then overrides some of them for particular language codes, partly
 * through setLanguageFonts, which changeLabelList and setFontForListings also call. Later
 * assignments replace earlier ones, so the order of these calls decides the final look. The
 * language code is always CurrentLangSettings.NameAbbv lowered, compared with values returned by
 * i1RTn12l1QK. Most methods log exceptions through oLogger, but setFonts and setLanguageFonts
 * swallow them silently.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        /// <summary>
        /// Works in two stages: every listed control first gets a base font, then, if a current
        /// language is set, branches keyed on the lowered language code override fonts and move a
        /// few check boxes. A control named in more than one matching branch ends with whatever the
        /// last matching assignment gives it.
        /// </summary>
        public void setFonts()
        {
            // Any exception, such as a null NameAbbv reaching ToLower, ends the method silently:
            // the assignments after the failing one are skipped and nothing is logged.
            try
            {
                ElreTia.cGlobal.SetButtonFont(lblGeneral, ElreTia.cGlobal.AppFontBoldBig);
                ElreTia.cGlobal.SetButtonFont(lblUpdate, ElreTia.cGlobal.AppFontBoldBig);
                ElreTia.cGlobal.SetButtonFont(lblLanguages, ElreTia.cGlobal.AppFontBoldBig);
                ElreTia.cGlobal.SetButtonFont(lblLogs, ElreTia.cGlobal.AppFontBoldBig);

                
                chkAutoStart.Font = ElreTia.cGlobal.AppFontBigRegular;                
                chkAutoUpdater.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkSendScanResult.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkScanAtStartup.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkShowScanSummary.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkCheckUpdateOnStart.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkUseProxy.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkBackupBeforeClean.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkExcludeSystemFolders.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkSilentMode.Font = ElreTia.cGlobal.AppFontBigRegular;
                btnScanSchedulerChange.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;                
                chkTLS1_1.Font = ElreTia.cGlobal.AppFontBigRegular;                
                ucSettingsUpdater.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;                
                btnUpdateAndScanSettingsChange.Font = ElreTia.cGlobal.AppFontBigRegular;
                btnUpdaterNow.Font = ElreTia.cGlobal.AppFontNormalRegular;
                cmbProductLanguages.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                lbLogSettings.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                lbLogResult.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                chkCreateLogs.Font = ElreTia.cGlobal.AppFontBigRegular;
                txtLogFileSize.Font = ElreTia.cGlobal.AppFontNormalRegular;
                lblDays.Font = ElreTia.cGlobal.AppFontBoldBig;
                // NormalFont, DownFont and HoverFont all get the same value as Font, so lblDays
                // keeps AppFontBoldBig in each of those states, and the hand cursor shows it can
                // be clicked.
                lblDays.NormalFont = ElreTia.cGlobal.AppFontBoldBig;
                lblDays.DownFont = ElreTia.cGlobal.AppFontBoldBig;
                lblDays.HoverFont = ElreTia.cGlobal.AppFontBoldBig;
                lblDays.Cursor = Cursors.Hand;
                btnViewLogs.Font = ElreTia.cGlobal.AppFontBigRegular;
                lbResultScan.Font = ElreTia.cGlobal.AppFont14pxSemibold;
                lbResultUpdate.Font = ElreTia.cGlobal.AppFont14pxSemibold;                
                ElreTia.cGlobal.SetButtonFont(lblScanSchedulerTime, ElreTia.cGlobal.AppFontBoldBig);
                ElreTia.cGlobal.SetButtonFont(lblUpdaterSchedulerTime, ElreTia.cGlobal.AppFontBoldBig);
                lnkUpdateLanguage.Font = ElreTia.cGlobal.AppFontNormalRegular;
                lnkScanLanguage.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                lnkFirefoxLanguage.Font = ElreTia.cGlobal.AppFontNormalRegular;
                btnFirewallLanguage.Font = ElreTia.cGlobal.AppFontBigRegular;                
                lnkSCRLanguage.Font = ElreTia.cGlobal.AppFontBigRegular;
                lnkProxyLanguage.Font = ElreTia.cGlobal.AppFontBigRegular;
                btnSchedulerTimeUpdater.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                btnSchedulerTimeScan.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                btnSchedulerTimeSCDefenceInfo.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;                
                lblLanguageNote.Font = ElreTia.cGlobal.AppFontNormalRegular;                                
                lblSchedulerStatus.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;                
                lnkUpdateOtherSettings.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;                
                btnUpdateOtherSettingsManage.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;                
                chkDeleteLogs.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkGoogleChromeAntiPhishScan.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkMozFirefoxAntiPhishScan.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkOutlookExpressAntiPhishScan.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkWindowsMailAntiPhishScan.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkOutlookMailRules.Font = ElreTia.cGlobal.AppFontBigRegular;                
                chkAllUsersUntrustedSite.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkThunderbirdAntiPhishScan.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkAllUsersUserControllerAccount.Font = ElreTia.cGlobal.AppFontBigRegular;
                lblMode.Font = ElreTia.cGlobal.AppFontRegular;
                chkUpdateFilesOfProducts.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkUpdateProgramm.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkUpdateFileInfoIcon.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkScanInfoIcon.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkScanInfoIconCheckUpdate.Font = ElreTia.cGlobal.AppFontBigRegular;
                chkNotifyUser.Font = ElreTia.cGlobal.AppFontBigRegular;                
                lblScanner.Font = ElreTia.cGlobal.AppFontBigRegular;                                
                dateTimePickerChanges.Font = ElreTia.cGlobal.AppFontBigRegular;
                ElreTia.cGlobal.SetButtonFont(lblWebGuard, ElreTia.cGlobal.AppFontBoldBig);
                ElreTia.cGlobal.SetButtonFont(lblBrowserPhishDesc, ElreTia.cGlobal.AppFont10pxBold);
                ElreTia.cGlobal.SetButtonFont(chkWebGuardStatus, ElreTia.cGlobal.AppFont10pxBold);
                // lbResultUpdate and lbResultScan already received AppFont14pxSemibold as plain
                // Font above. These later calls pass AppFont10pxBold for the same labels, and the
                // language branches below may pass a third font, so moving these lines changes
                // which font wins.
                ElreTia.cGlobal.SetButtonFont(lbResultUpdate, ElreTia.cGlobal.AppFont10pxBold);
                ElreTia.cGlobal.SetButtonFont(lbResultScan, ElreTia.cGlobal.AppFont10pxBold);
                ElreTia.cGlobal.SetButtonFont(lnkSCDefenceStatus, ElreTia.cGlobal.AppFont10pxBold);

                // With no current language settings, only the base fonts stay in place and no
                // control is moved.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    // Lowering makes the comparisons below ignore the case of NameAbbv. String ==
                    // is ordinal, so the lowered code must otherwise match each returned value
                    // exactly.
                    var strLang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    // Every language except the one this value identifies takes the override
                    // branches below; that one language takes the else branch, which changes fonts
                    // only.
                    if (strLang != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986138542))
                    {
                        // Every language in this branch starts with chkScanInfoIconCheckUpdate at
                        // normal size; a group further down sets it back to big regular.
                        chkScanInfoIconCheckUpdate.Font = ElreTia.cGlobal.AppFontNormalRegular;

                        // These three codes switch lbResultUpdate to AppFontNormalBold and shrink
                        // lblScanner; later branches can still change other controls for the same
                        // code.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471376131) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413500845) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143361850))
                        {
                            ElreTia.cGlobal.SetButtonFont(lbResultUpdate, ElreTia.cGlobal.AppFontNormalBold);
                            lblScanner.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        }

                        // For these two codes setLanguageFonts runs here, reading the language
                        // again and applying its own overrides. Any branch below that matches the
                        // same code runs after it and wins for the controls it touches.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579269864) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119767668))
                        {
                            setLanguageFonts();
                        }

                        // For these two codes, three controls drop to normal regular size and
                        // chkUpdateProgramm moves to x 575 on the row at y 20.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121734074) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277901048))
                        {
                            chkUpdateProgramm.Font = ElreTia.cGlobal.AppFontNormalRegular;

                            chkScanInfoIconCheckUpdate.Font = ElreTia.cGlobal.AppFontNormalRegular;

                            chkUpdateProgramm.Location = new System.Drawing.Point(575, 20);

                            btnViewLogs.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        }

                        // Only this code moves the three update check boxes to x 155, 300 and 430
                        // on the same row at y 20.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593887769))
                        {
                            chkUpdateFileInfoIcon.Location = new System.Drawing.Point(155, 20);
                            chkUpdateFilesOfProducts.Location = new System.Drawing.Point(300, 20);
                            chkScanInfoIconCheckUpdate.Location = new System.Drawing.Point(430, 20);

                        }

                        // This code shares the x 155 position for chkUpdateFileInfoIcon with the
                        // previous branch and also shrinks btnViewLogs.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999990439))
                        {
                            chkUpdateFileInfoIcon.Location = new System.Drawing.Point(155, 20);

                            btnViewLogs.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        }

                        // For these two codes chkScanInfoIconCheckUpdate returns to big regular,
                        // replacing the normal size set at the start of this branch, and
                        // chkUpdateProgramm moves to x 595.
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24516077) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986886527))
                        {
                            chkScanInfoIconCheckUpdate.Font = ElreTia.cGlobal.AppFontBigRegular;
                            chkUpdateProgramm.Location = new System.Drawing.Point(595, 20);

                            // When the nested test also matches, the x 595 just set is replaced by
                            // x 605, so this code ends ten pixels further right.
                            if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672589928))
                            {
                                chkUpdateProgramm.Location = new System.Drawing.Point(605, 20);
                            }

                        }



                    }
                    else
                    {
                        // Only the single code excluded by the outer test reaches this branch.
                        lnkScanLanguageInform.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;

                        // These three controls first get AppFont14pxSemibold as Font. The
                        // SetButtonFont calls that follow pass AppFontUKTitleSmallReg for the same
                        // controls, so the later call decides what is applied.
                        lnkSCDefenceStatus.Font = ElreTia.cGlobal.AppFont14pxSemibold;
                        lblBrowserPhishDesc.Font = ElreTia.cGlobal.AppFont14pxSemibold;
                        chkWebGuardStatus.Font = ElreTia.cGlobal.AppFont14pxSemibold;

                        ElreTia.cGlobal.SetButtonFont(lblBrowserPhishDesc, ElreTia.cGlobal.AppFontUKTitleSmallReg);
                        ElreTia.cGlobal.SetButtonFont(chkWebGuardStatus, ElreTia.cGlobal.AppFontUKTitleSmallReg);

                        // The two result labels and lnkSCDefenceStatus end with
                        // AppFontUKTitleSmallReg for this language, replacing the AppFont10pxBold
                        // passed during the base stage.
                        ElreTia.cGlobal.SetButtonFont(lbResultUpdate, ElreTia.cGlobal.AppFontUKTitleSmallReg);
                        ElreTia.cGlobal.SetButtonFont(lbResultScan, ElreTia.cGlobal.AppFontUKTitleSmallReg);
                        ElreTia.cGlobal.SetButtonFont(lnkSCDefenceStatus, ElreTia.cGlobal.AppFontUKTitleSmallReg);
                    }

                }
            }
            catch (Exception)
            { }
        }
                     
        /// <summary>
        /// Toggles the check box in column 0 of every row of gvHistory and keeps gvHistoryHeader's
        /// selected count in step with it. Only selectRow == -1 picks a grid; for any other value
        /// _gvUpdate stays null and nothing happens. True checks every row and false clears every
        /// row, with the count moved once per row and kept between zero and the row count.
        /// </summary>
        private void ckckedAllDGV(bool selectAllpReloadRow, int selectRow)
        {
            // Both locals stay null unless the branch below picks the history grid.
            DataGridView _gvUpdate = null;
            cDataGridViewCheckBoxHeaderCell _oldSelect = null;

            // Only -1 selects gvHistory. An empty or null gvHistory also leaves _gvUpdate null,
            // and then the whole method does nothing.
            if (selectRow == -1)
            {
                if (gvHistory != null && gvHistory.Rows.Count > 0)
                {
                    _gvUpdate = gvHistory;
                    // Reads the gvHistoryHeader field, which may be null. If it is null, the count
                    // updates at 219 and 239 are outside a try, so they throw out of this method
                    // and the caller's catch logs it.
                    _oldSelect = gvHistoryHeader;
                }
            }
            if (_gvUpdate != null && _gvUpdate.Rows.Count > 0)
            {
                // Each row is visited once, and the selected count moves by one per row regardless
                // of the row's previous state.
                for (int i = 0; i < _gvUpdate.Rows.Count; i++)
                {
                    // Convert.ToBoolean returns false for a null cell value, so an unset cell
                    // counts as unchecked.
                    bool selectRowStatus = Convert.ToBoolean(_gvUpdate.Rows[i].Cells[0].Value);
                                         
                    // With selectAllpReloadRow true, the inner test is false because it also
                    // requires the flag to be false, so each row goes to the else branch and is
                    // checked.
                    if (selectAllpReloadRow)
                    {
                        if (selectRowStatus && !selectAllpReloadRow)
                        {
                            _gvUpdate.Rows[i].Cells[0].Value = false;
                            try
                            {
                                if (_oldSelect.GetSelectedCount() > 0) 
                                    _oldSelect.SetSelectedCount(_oldSelect.GetSelectedCount() - 1);
                                else 
                                    _oldSelect.SetSelectedCount(0);
                            }
                            catch { }
                        }
                        else
                        {
                            // The count is raised for every row, even one that was already
                            // checked, and capped at the row count. Example: four rows with a
                            // count of 1 move to 2, 3, 4 and then stay at 4.
                            _gvUpdate.Rows[i].Cells[0].Value = true;
                            try
                            {
                                // On every call that gets this far, selectRow is -1, so the
                                // header's selected-rows dictionary is left unchanged.
                                if (selectRow >= 0)
                                {
                                    if (!_oldSelect.GetSelectedRows().ContainsKey(i))
                                        _oldSelect.GetSelectedRows().Add(i, string.Empty);
                                }
                            }
                            catch { }
                            
                            if (_oldSelect.GetSelectedCount() < _gvUpdate.Rows.Count)
                                _oldSelect.SetSelectedCount(_oldSelect.GetSelectedCount() + 1);
                            else 
                                _oldSelect.SetSelectedCount(_gvUpdate.Rows.Count);
                        }
                    }
                    else
                    {
                        // With the flag false this test also fails for every row, so each row goes
                        // to the else branch and is cleared.
                        if (!selectRowStatus && selectAllpReloadRow)
                        {
                            _gvUpdate.Rows[i].Cells[0].Value = true;
                            try
                            {
                                if (selectRow >= 0)
                                {
                                    if (!_oldSelect.GetSelectedRows().ContainsKey(i))
                                        _oldSelect.GetSelectedRows().Add(i, string.Empty);
                                }
                            }
                            catch { }
                            if (_oldSelect.GetSelectedCount() < _gvUpdate.Rows.Count)
                                _oldSelect.SetSelectedCount(_oldSelect.GetSelectedCount() + 1);
                            else 
                                _oldSelect.SetSelectedCount(_gvUpdate.Rows.Count);
                        }
                        else
                        {
                            // The count drops by one per row and stops at zero. Example: three
                            // rows with a count of 2 move to 1, 0 and then stay at 0.
                            _gvUpdate.Rows[i].Cells[0].Value = false;
                            try
                            {
                                if (_oldSelect.GetSelectedCount() > 0)
                                    _oldSelect.SetSelectedCount(_oldSelect.GetSelectedCount() - 1);
                                else 
                                    _oldSelect.SetSelectedCount(0);
                            }
                            catch { }
                        }
                    }
                }
                // After checking all rows the count equals the row count, so the header is marked
                // all-selected. After clearing all rows the count is zero and the header is marked
                // not all-selected.
                bool _allSelect = false;
                int selectedCount = _oldSelect.GetSelectedCount();
                if (selectedCount.Equals(_gvUpdate.Rows.Count)) 
                    _allSelect = true;
                _oldSelect.SetAllSelected(_allSelect);
                // Refresh repaints the grid so the changed check box values and header state
                // appear at once.
                _gvUpdate.Refresh();
            }
        }
                
        /// <summary>
        /// Context-menu handler. It calls the same routine as Select All with false, so it clears
        /// every row.
        /// </summary>
        private void _UnselectAllDGVMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                ckckedAllDGV(false, -1);
            }
            catch (Exception ex)
            {
                // The message text comes from i1RTn12l1QK and is logged together with ex.Message;
                // the exception does not reach the menu.
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511993056), ex.Message);
            }
        }

        /// <summary>
        /// Passes false and -1 to CheckUnCheckedRow. Any exception is logged with its message
        /// rather than passed back to the caller.
        /// </summary>
        private void _UnselectCurrentDGVMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                CheckUnCheckedRow(false, -1);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052042081), ex.Message);
            }
        }

        /// <summary>
        /// Same shape as the unselect-current handler, but passes true to CheckUnCheckedRow.
        /// </summary>
        private void _SelectCurrentDGVMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                CheckUnCheckedRow(true, -1);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579269704), ex.Message);
            }
        }

        /// <summary>
        /// Checks every gvHistory row through ckckedAllDGV. Exceptions, including one from a null
        /// gvHistoryHeader, are logged.
        /// </summary>
        private void _SelectAllDGVMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                ckckedAllDGV(true, -1);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495421897), ex.Message);
            }
        }

        private void ucSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Items are added in this order, so the menu's handlers run, top to bottom, select
                // current, select all, unselect current and unselect all; each text comes from the
                // resource manager.
                h58kOZrGuE.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1444905756 ^ -1444900762)), new EventHandler(_SelectCurrentDGVMenuItemClick));
                h58kOZrGuE.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-316520960 ^ -316513720)), new EventHandler(_SelectAllDGVMenuItemClick));
                h58kOZrGuE.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1758407022 - -1170571554) ^ -588100239)), new EventHandler(_UnselectCurrentDGVMenuItemClick));
                h58kOZrGuE.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344845 >> 6 ^ -599449)), new EventHandler(_UnselectAllDGVMenuItemClick));

                // Otherwise lnkTestCode's Visible is left as it was.
                if (ElreTia.cGlobal.ShowTestCodes == true)
                {
                    lnkTestCode.Visible = true;
                }

                dateTimePickerChanges.Value = DateTime.Now;
                // These handlers are attached to Click, which fires on user clicks but not when
                // code sets Checked, so changing these boxes in code does not run them.
                // chkDeleteLogs uses the Log_CreateLog_CheckChanged handler.
                chkAutoStart.Click += new EventHandler(chkAutoStart_CheckChanged);
                chkAutoUpdater.Click += new EventHandler(chkAutoUpdater_CheckChanged);
                chkDeleteLogs.Click += new EventHandler(Log_CreateLog_CheckChanged);                
                chkMinimizeToTray.Click += new EventHandler(chkMinimizeToTray_CheckChanged);
                chkProductNotifications.Click += new EventHandler(chkProductNotifications_CheckChanged);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128394496), ex.Message);
            }
        }

        /// <summary>
        /// For each of Firefox, Chrome, Outlook and Thunderbird reported as not installed, the
        /// matching check box is cleared and disabled. An installed application leaves its box
        /// unchanged, so a box disabled earlier is not re-enabled here.
        /// </summary>
        private void CheckInstalledApplications()
        {
            // An exception in any check is logged and skips the checks after it.
            try
            {
                var oFireFox = new ElreTia.cFireFox();
                // The lowered language code is given to cFireFox before Installed is read; with no
                // current language settings it is not set.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    var strLang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    oFireFox.strLanguageCode = strLang;
                }

                if (!oFireFox.Installed)
                {
                    chkMozFirefoxAntiPhishScan.Checked = false;
                    chkMozFirefoxAntiPhishScan.Enabled = false;
                }
                // Each helper object is disposed right after its Installed check, before the next
                // one is created.
                oFireFox.Dispose();
                oFireFox = null;

                var oGoogleChrome = new ElreTia.cGoogleChrome();
                if (!oGoogleChrome.Installed)
                {
                    chkGoogleChromeAntiPhishScan.Checked = false;
                    chkGoogleChromeAntiPhishScan.Enabled = false;
                }
                oGoogleChrome.Dispose();
                oGoogleChrome = null;

                if (!ElreTia.cOutlook.IsOutlookInstalled())
                {
                    chkOutlookMailRules.Checked = false;
                    chkOutlookMailRules.Enabled = false;
                }

                var oThunderbird = new ElreTia.cThunderbird();
                if (!oThunderbird.Installed)
                {
                    chkThunderbirdAntiPhishScan.Checked = false;
                    chkThunderbirdAntiPhishScan.Enabled = false;
                }
                oThunderbird.Dispose();
                oThunderbird = null;

            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970914924), ex.Message);
            }
        }


        /// <summary>
        /// Event handler that resets several controls and then refreshes scheduler info and
        /// language fonts. An exception at any step is logged and the steps after it are skipped.
        /// </summary>
        private void changeLabelList(object sender, EventArgs e)
        {
            try
            {

                dateTimePickerChanges.Value = DateTime.Now;
                enableDisableExcludedListBtn(false);
                chkWebGuardStatus.Checked = true;
                // SelectedIndex 3 needs at least four items in cmbLanguages. With fewer, the
                // setter throws ArgumentOutOfRangeException, which is logged and stops the rest of
                // the method.
                cmbLanguages.SelectedIndex = 3;
                // The product name is passed as the first argument to the loaded format string.
                lblSchedulerStatus.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488872997)), ElreTia.cGlobal.GetProductName());
                // txtLogDays is enabled only while chkScanInfoIconCheckUpdate is checked.
                txtLogDays.Enabled = chkScanInfoIconCheckUpdate.Checked;
                dateTimePickerChanges.Value = DateTime.Now;

                // UpdaterScheduleInfo logs ScheduleLoad failures itself, so those do not skip the
                // steps below.
                UpdaterScheduleInfo();

                setLanguageFonts();

                enableDisableExcludedListBtn(false);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672590534), ex.Message);
            }
        }

        /// <summary>
        /// Applies further font overrides for a few language codes, reading the current language
        /// itself. With no current language, or a code outside the tested ones, it changes nothing,
        /// and any exception is swallowed without logging.
        /// </summary>
        private void setLanguageFonts()
        {
            try
            {
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    var strLang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    // One code is excluded first; only the two codes tested next lead to changes.
                    if (strLang != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593887753))
                    {
                        if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143361858) || strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786393163))
                        {
                            // Of the two codes, this one shrinks btnViewLogs to AppFont10pxBold
                            // only when IsStandardDpi returns false.
                            if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942037413) && !ElreTia.cGlobal.IsStandardDpi())
                            {
                                btnViewLogs.Font = ElreTia.cGlobal.AppFont10pxBold;
                            }

                            // This branch and the next give the same five controls different
                            // fonts: AppFontNormalBold for this code and AppFont10pxBold for the
                            // other.
                            if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637285145))
                            {
                                chkScanInfoIconCheckUpdate.Font = ElreTia.cGlobal.AppFontBigRegular;
                                ElreTia.cGlobal.SetButtonFont(lblBrowserPhishDesc, ElreTia.cGlobal.AppFontNormalBold);
                                ElreTia.cGlobal.SetButtonFont(chkWebGuardStatus, ElreTia.cGlobal.AppFontNormalBold);
                                ElreTia.cGlobal.SetButtonFont(lbResultUpdate, ElreTia.cGlobal.AppFontNormalBold);
                                ElreTia.cGlobal.SetButtonFont(lbResultScan, ElreTia.cGlobal.AppFontNormalBold);
                                ElreTia.cGlobal.SetButtonFont(lnkSCDefenceStatus, ElreTia.cGlobal.AppFontNormalBold);
                            }

                            if (strLang == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128393880))
                            {
                                ElreTia.cGlobal.SetButtonFont(lblBrowserPhishDesc, ElreTia.cGlobal.AppFont10pxBold);
                                ElreTia.cGlobal.SetButtonFont(chkWebGuardStatus, ElreTia.cGlobal.AppFont10pxBold);
                                ElreTia.cGlobal.SetButtonFont(lbResultUpdate, ElreTia.cGlobal.AppFont10pxBold);
                                ElreTia.cGlobal.SetButtonFont(lbResultScan, ElreTia.cGlobal.AppFont10pxBold);
                                ElreTia.cGlobal.SetButtonFont(lnkSCDefenceStatus, ElreTia.cGlobal.AppFont10pxBold);
                            }

                            // Both codes end with AppFontBigBold on lblLanguages and lblLogs, with
                            // their TextTop set to 7.
                            ElreTia.cGlobal.SetButtonFont(lblLanguages, ElreTia.cGlobal.AppFontBigBold);
                            ElreTia.cGlobal.SetButtonFont(lblLogs, ElreTia.cGlobal.AppFontBigBold);
                            lblLanguages.TextTop = 7f;
                            lblLogs.TextTop = 7f;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Handler that reapplies language fonts, reloads the exclusion table and rebuilds two
        /// texts with the product name. Errors are logged and skip the later steps.
        /// </summary>
        private void setFontForListings(object sender, EventArgs e)
        {
            try
            {
                setLanguageFonts();
                LoadExclusionTable();
                lnkProxyLanguage.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100248912)), ElreTia.cGlobal.GetProductName());
                btnFirewallLanguage.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -590467)), ElreTia.cGlobal.GetProductName());
                // SelectedIndex 4 needs at least five items. With fewer, the exception is logged
                // after the earlier steps have already run.
                cmbLanguages.SelectedIndex = 4;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625869937), ex.Message);
            }
        }
                
        /// <summary>
        /// GetSchedulerName and the TaskService constructor run outside the try, so exceptions from
        /// them reach the caller; changeLabelList logs them.
        /// </summary>
        private void UpdaterScheduleInfo()
        {
            var strSchedulerName = string.Empty;
            strSchedulerName = ElreTia.cGlobal.GetSchedulerName();

            Microsoft.Win32.TaskScheduler.TaskService tasksvc = new Microsoft.Win32.TaskScheduler.TaskService();
            try
            {
                ScheduleLoad();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143360568), ex.Message);
            }
            finally
            {
                // The TaskService is disposed in finally, whether ScheduleLoad succeeds or throws.
                tasksvc.Dispose();
                tasksvc = null;
            }
        }
    }
}
