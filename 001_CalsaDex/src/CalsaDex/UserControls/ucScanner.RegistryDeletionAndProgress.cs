/*
 * Deletes the registry values the user checked in a results grid, drives one progress bar from
 * library progress events, asks for elevation when needed, and sends a status code to the matching
 * cleanup routine. HandleScanStatus is the entry point. Code 5 runs the registry deletion alone.
 * Code 21 runs a combined pass: an elevation check, one confirmation, a process check, then each
 * results grid that has selected rows, then a summary. With status 21 the registry deletion skips
 * its own prompts. The m_isCanceled flag is shared: the deletion loop sets it, and
 * HandleScanStatus reads it afterwards for the summary.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Walks the rows of dataGridView6 whose first cell is checked. It reads the key path from
        /// cell 5 and the value name from cell 7, then calls registry.DeleteValue. Only a
        /// successful delete changes the counters and removes matching records from the working
        /// copy, which is then rebound to the grid. Any exception is logged and swallowed, so
        /// callers carry on.
        /// </summary>
        private void DeleteSelectedRegistryValues(int status)
        {
            bool hasDeleted;
            string keyPath;
            string valueName;
            string itemName;
            string itemType;
            bool removed;

            hasDeleted = false;
            try
            {
                string statusPrefix = wyfGZSulPDs(5);

                // Status 21 means the combined pass has already confirmed once for every grid and
                // shows its own summary, so the selection check and prompt are skipped here.
                if (status != 21)
                {
                    // With nothing selected, an information box is shown and the method returns
                    // before any panel or progress state changes.
                    if (gridHeader7.GetSelectedCount() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735429834)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                            cMessageBox.CMIcon.Information);

                        return;
                    }

                    // Cancelling here returns before anything is shown or deleted.
                    if (DialogResult.Cancel == cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312776069)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                            cMessageBox.CMIcon.Question))
                    {
                        return;
                    }
                }

                hasDeleted = false;

                this.UIThread(ShowSelfProtectPanel);
                // Reset before the loop so a cancel left over from an earlier run does not end
                // this loop at once.
                m_isCanceled = false;

                this.UIThread(ResetTaskProgress4);
                this.UIThread(ClearTaskLabels5);
                this.UIThread(SetLastRunText3);

                // Lets the message loop handle pending window messages, so the reset panels and
                // labels can repaint before the long loop starts.
                Application.DoEvents();

                // The registry object is created lazily and then reused by later calls.
                if (null == registry)
                {
                    registry = new ElreTia.cRegistry();
                }

                // Progress reported by the registry object is routed to OnRegistryDeleteProgress,
                // which moves WrkGh7K3Rfd.
                registry.DeleteProgress += new ElreTia.cRegistry.delDeleteProgress(OnRegistryDeleteProgress);

                // This works on a copy of every row of the grid's table, the ones the view's
                // filter hides too, with the view's filter and sort, so removing records from
                // registryHits inside the loop cannot shift the grid rows being indexed. If the
                // grid has no DataSource, an empty table is used instead.
                System.Data.DataTable registryHits = new System.Data.DataTable();
                if (null != dataGridView6.DataSource)
                {
                    registryHits = CopyWithView((System.Data.DataTable)dataGridView6.DataSource);
                }

                this.UIThread(ShowStatusLabel3);

                string statusSuffix = ovZGZ1rDoad(5);
                int selectedCount = 0;

                // The loop indexes the grid's own rows, not the copy, and it stops early once
                // m_isCanceled is set.
                for (int rowIndex = 0; rowIndex < dataGridView6.Rows.Count && !m_isCanceled; rowIndex++)
                {
                    // The null check comes first because casting a null cell value to bool throws.
                    if (
                            dataGridView6.Rows[rowIndex].Cells[0].Value != null
                            && (bool)dataGridView6.Rows[rowIndex].Cells[0].Value == true
                        )
                    {
                        // A stop request is noticed only on a checked row. Setting m_isCanceled
                        // makes the closing message and the caller's summary report a
                        // cancellation.
                        if (m_StopScan)
                        {
                            m_isCanceled = true;

                            break;
                        }

                        // This is set as soon as any row is checked, even if the delete below
                        // fails. It therefore decides the rebind and the closing message.
                        hasDeleted = true;
                        selectedCount++;

                        int currentItem;
                        // Each iteration gets its own currentItem, so the lambdas below see this
                        // row's ordinal. For example, the third checked row passes 3 even if the
                        // lambda runs later.
                        currentItem = selectedCount;

                        this.UIThread(SetStatusLabelText3);
                        this.UIThread(ClearNumber2);

                        this.UIThread(() => { addRecord2File(dataGridView6.Rows.Count, currentItem); });
                        this.UIThread(() => { DisplayToQuarantine(currentItem); });

                        // A null in any of these four cells throws here. The catch then logs it,
                        // and the remaining rows are not processed.
                        keyPath = dataGridView6.Rows[rowIndex].Cells[5].Value.ToString();
                        valueName = dataGridView6.Rows[rowIndex].Cells[7].Value.ToString();
                        itemName = dataGridView6.Rows[rowIndex].Cells[1].Value.ToString();
                        itemType = dataGridView6.Rows[rowIndex].Cells[2].Value.ToString();

                        // A failed delete leaves its record in the copy, so it still appears in
                        // the grid after the rebind.
                        if (true == registry.DeleteValue(keyPath, valueName))
                        {
                            // The key is built from five parts: constant pieces around the key
                            // path and the value name, each with one substring replaced. It must
                            // match the way records are keyed in registryHits, or
                            // RemoveMatchingRows finds nothing.
                            string recordKey = string.Concat(new string[]
                            {
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278274702),
                                keyPath.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108133023), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75608689)),
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672329782),
                                valueName.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860272022), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-651425791 ^ -651414807)),
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539947508)
                            });

                            removed = JU0GBsfLew6(registryHits, recordKey, string.Concat(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549258930), keyPath), true);

                            // The total drops by exactly one for each successful delete, however
                            // many rows match the key.
                            m_TotalItemCount--;

                            // m_DeletedItemCount is passed by reference so RemoveMatchingRows can
                            // update the shared count while it removes rows matching recordKey.
                            RemoveMatchingRows(registryHits, recordKey, ref m_DeletedItemCount);
                        }
                    }
                }

                // These cleanup steps run whether or not the loop was cancelled.
                UpdateGrid6Actions();

                this.UIThread(HideSelfProtectPanel3);
                this.UIThread(ClearLastRun3);
                this.UIThread(ClearTaskLabels6);
                this.UIThread(HideStatusLabel);

                // The grid is rebound to the loop's copy, with its deleted records removed, and
                // refreshed only when something was selected.
                if (true == hasDeleted)
                {
                    // Outside the combined pass, one of two messages is shown, chosen by whether
                    // the run was cancelled.
                    if (status != 21)
                    {
                        if (m_isCanceled)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223845936)),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100376648)),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                cMessageBox.CMIcon.Information);
                        }
                    }

                    this.UIThread(() => { dataGridView6.DataSource = registryHits; });
                    // GetScanSummary is given section 5 and the table that is now bound to the
                    // grid.
                    GetScanSummary(5, (System.Data.DataTable)dataGridView6.DataSource);
                }
                else
                {
                    if (status != 21)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488763543)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                            cMessageBox.CMIcon.Information);
                    }
                }

                // This call and the deactivation below run on both the deleted and the
                // nothing-selected paths.
                SetGridColumnFlags(gridHeader7);

                if (gridHeader7 != null)
                {
                    this.UIThread(DeactivateGridG2);
                }

                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged, and the method returns normally.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253052923), ex.Message);
            }
        }

        /// <summary>
        /// If the process is already elevated, nothing happens. Otherwise, when elevation is
        /// possible the user gets a Yes/No question, and UAC.Elevate reports through its ref flag
        /// whether it succeeded. On success the application exits with code 0. If the user declines
        /// or elevation fails, control returns and the caller goes on without elevation. When
        /// elevation is not possible, an information box is shown instead.
        /// </summary>
        public void CheckElevation()
        {
            bool check;

            check = UAC.AmElevated();

            if (check == false)
            {
                check = UAC.CanElevate();
                if (check == true)
                {
                    check = (DialogResult.Yes == cMessageBox.Show(
                         string.Format(
                         lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364751450))
                         ,
                         cGlobal.GetProductName())
                         , cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question));
                    if (check == true)
                    {
                        bool elevated;
                        elevated = false; UAC.Elevate(ref elevated);

                        if (elevated == true)
                        {
                            // The flag is set before exit. Application.Exit closes the forms, and
                            // Environment.Exit(0) then ends the process outright.
                            cGlobal.bCleanInProgress = true;

                            Application.Exit();

                            Environment.Exit(0);
                        }
                    }
                }
                else
                {
                    cMessageBox.Show(
                         string.Format(
                         lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993278602))
                         ,
                         cGlobal.GetProductName())
                         , cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
            }
        }

        /// <summary>
        /// Maximum is set before Value because a ProgressBar throws when Value falls outside its
        /// range. For example, with Maximum 100, an event carrying MaxLimit 200 and Progress 150
        /// would throw if Value came first. A Progress above MaxLimit still throws and is logged.
        /// </summary>
        private void OnScanProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                // Pumping messages keeps the window responsive while the library's long operation
                // runs.
                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672329912), ex.Message);
            }
        }

        /// <summary>
        /// Does the same work as OnScanProgress, but is called directly with the argument instead
        /// of through an event signature.
        /// </summary>
        private void UpdateScanProgress(ElreTia.cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223978764), ex.Message);
            }
        }

        /// <summary>
        /// Subscribed to registry.DeleteProgress during registry deletion, and updates the same
        /// bar.
        /// </summary>
        private void OnRegistryDeleteProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53374235), ex.Message);
            }
        }

        /// <summary>
        /// Uses the same Maximum-then-Value order as the other handlers and shares WrkGh7K3Rfd with
        /// them.
        /// </summary>
        private void OnFileProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128658936), ex.Message);
            }
        }

        private void OnOptionalProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {

                // A null argument leaves the bar unchanged, but messages are still pumped.
                if (null != e)
                {
                    WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                    WrkGh7K3Rfd.Value = (int)e.Progress;

                }
                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942304851), ex.Message);
            }
        }


        /// <summary>
        /// Takes the shredding event argument directly and updates the same bar in the same order.
        /// </summary>
        private void OnShreddingProgress(ElreTia.cShreddingProcessEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                Application.DoEvents();

            }
            catch (System.Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637017269), ex.Message);
            }
        }



        /// <summary>
        /// The confirmation text is built before the switch although only status 21 shows it. The
        /// quarantineNote is included only while Dg1G0s8nLtM is visible. Codes 0, 1 and 6, and any
        /// value the switch does not list, do nothing in the switch. Codes 2 to 5 each call one
        /// routine.
        /// </summary>
        private void HandleScanStatus(int status)
        {
            try
            {
                string message;
                message = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830103020)) + System.Environment.NewLine;


                var quarantineNote = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-546419382 ^ -546562394));
                if (Dg1G0s8nLtM.Visible)
                {
                    message = message + quarantineNote;
                }

                message = message + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41052288));
                message = message + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75561875);

                switch (status)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    case 2:
                        cScanBackground(status);
                        break;
                    case 3:
                        StartDeletion(status);
                        break;
                    case 4:
                        SupStartScanner(status);
                        break;
                    case 5:
                        DeleteSelectedRegistryValues(status);
                        break;
                    case 6:
                        break;
                    case 21:
                        bool noFilesFound;
                        // Elevation is checked only when dataGridView5 has rows. If elevation
                        // succeeds, the process exits at this point.
                        noFilesFound = dataGridView5.RowCount <= 0; if (noFilesFound == false) { CheckElevation(); }

                        if (DialogResult.Cancel == cMessageBox.Show(message, cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question))
                        {
                            // This return, like the one below, also skips the result updates and
                            // the label resets at the end of the method.
                            return;
                        }

                        bool skipProcessCheck;
                        if (dataGridView3.RowCount > 0)
                        {
                            // The running-process check applies only when dataGridView3 has rows
                            // and the OS major version is 6 or higher. For example, major version
                            // 10 runs the check, while major version 5 skips it.
                            skipProcessCheck = Environment.OSVersion.Version.Major < 6;
                        }
                        else
                        {
                            skipProcessCheck = true;
                        }

                        if (false == skipProcessCheck)
                        {
                            // If the named process is running, the user is told and nothing is
                            // deleted.
                            if (IsProcessRunning(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925764199)))
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999864999)),
                                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                    cMessageBox.CMIcon.Information);

                                return;
                            }
                        }

                        if (dataGridView3.RowCount > 0 && gridHeader3 != null)
                        {
                            gridHeader3.GetSelectedCount();
                        }

                        // The three grids are handled independently and in a fixed order:
                        // dataGridView4, then 5, then 6. Before each one runs, the results tab is
                        // switched to index 3, 4 or 5. A grid without selected rows is skipped.
                        if (dataGridView4.RowCount > 0 && gridHeader5 != null && (gridHeader5.GetSelectedCount() > 0))
                        {
                            btnMSOutlookResult.Checked = true;

                            tabResults.SelectedIndex = 3;
                            StartDeletion(status);
                        }

                        if (dataGridView5.RowCount > 0 &&
                            gridHeader6 != null && (gridHeader6.GetSelectedCount() > 0))
                        {
                            btnFileSystemResult.Checked = true;
                            tabResults.SelectedIndex = 4;
                            SupStartScanner(status);
                        }

                        if (dataGridView6.RowCount > 0 && gridHeader7 != null && (gridHeader7.GetSelectedCount() > 0))
                        {
                            btnRegistryResult.Checked = true;
                            tabResults.SelectedIndex = 5;
                            DeleteSelectedRegistryValues(status);
                        }

                        string summary = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540074294));

                        // m_isCanceled holds whatever the routines above left. When it is set, a
                        // cancellation line is added to the summary.
                        if (m_isCanceled)
                        {
                            summary = summary + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786262145));
                        }

                        summary = summary + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964332515);

                        // The summary is shown even when no grid had a selection.
                        cMessageBox.Show(summary, cGlobal.GetProductName(),
                            cMessageBox.CMButtons.OK,
                            cMessageBox.CMIcon.Question);
                        break;
                }

                // These updates run for every status that reaches the end of the switch. A caught
                // exception skips them.
                UpdateScanResultSections(status);

                E2pGZkjr0B4();

            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860531802), ex.Message);
            }

            // These resets come after the try/catch, so they also run after a logged exception,
            // but not after the early returns in case 21.
            q94GhltSqq7.Visible = false;
            RxwGhOvFHTr.Text = string.Empty;

            AmTGhIxnQ0t.Text = string.Empty;
            cEJGhNyKl6r.Text = string.Empty;
        }



    }
}
