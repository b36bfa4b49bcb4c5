using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.common;
using ElreTia;
using ElreTia.FileShredder;
using Microsoft.Win32;
using CalsaDex.bsLib;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Removes every checked registry row from the registry results grid and updates the item
        /// counts. A status of 21 is the batch path started from HandleScanStatus: it skips the
        /// up-front checks and both confirmation prompts, and shows no end-of-run messages.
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

                // Outside batch mode, the user gets an info box and nothing is deleted when the
                // registry result count is zero. Otherwise they must confirm with OK before any
                // deletion starts.
                if (status != 21)
                {
                    if (uPHG0Uj5iYR.sA7XGV3jxt() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735429834)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                            cMessageBox.CMIcon.Information);

                        return;
                    }

                    if (DialogResult.Cancel == cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312776069)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                            cMessageBox.CMIcon.Question))
                    {
                        return;
                    }
                }

                hasDeleted = false;

                this.UIThread(ym6G6pIm6ff);
                YAmGMZFbvJc = false;

                this.UIThread(rtjG6bkgD1v);
                this.UIThread(JIkG64YXXAg);
                this.UIThread(XXKG6yWhEXy);

                Application.DoEvents();

                if (null == wPOG084VYUv)
                {
                    wPOG084VYUv = new ElreTia.cRegistry();
                }

                wPOG084VYUv.DeleteProgress += new ElreTia.cRegistry.delDeleteProgress(OnRegistryDeleteProgress);

                // This works on a copy of the grid's filtered view, so removing records from
                // registryHits inside the loop cannot shift the grid rows being indexed. If the
                // grid has no DataSource, an empty table is used instead.
                System.Data.DataTable registryHits = new System.Data.DataTable();
                if (null != KfSGhFrAGE0.DataSource)
                {
                    registryHits = ((System.Data.DataTable)KfSGhFrAGE0.DataSource).DefaultView.ToTable();
                }

                this.UIThread(gxFG6Y2ydys);

                string statusSuffix = ovZGZ1rDoad(5);
                int selectedCount = 0;

                // The loop also ends early once YAmGMZFbvJc is set, either here or from elsewhere
                // during the DoEvents calls.
                for (int rowIndex = 0; rowIndex < KfSGhFrAGE0.Rows.Count && !YAmGMZFbvJc; rowIndex++)
                {
                    // A null checkbox cell counts as unchecked, so the row is skipped rather than
                    // throwing on the bool cast.
                    if (
                            KfSGhFrAGE0.Rows[rowIndex].Cells[0].Value != null
                            && (bool)KfSGhFrAGE0.Rows[rowIndex].Cells[0].Value == true
                        )
                    {
                        // XxKGMB1FoSd is tested only when a checked row is reached. It turns into
                        // YAmGMZFbvJc, which later selects the stopped-early message.
                        if (XxKGMB1FoSd)
                        {
                            YAmGMZFbvJc = true;

                            break;
                        }

                        // hasDeleted means at least one row was selected, not that a delete
                        // succeeded. A run where every DeleteValue fails still takes the success
                        // branch below.
                        hasDeleted = true;
                        selectedCount++;

                        // The lambdas below capture this per-iteration copy. If they captured
                        // selectedCount itself, a later increment could be seen before the UI
                        // thread runs them. For example, the third checked row always passes 3.
                        int currentItem;
                        currentItem = selectedCount;

                        this.UIThread(SeMG6KScPYQ);
                        this.UIThread(y2KG6PEXcJf);

                        this.UIThread(() => { addRecord2File(KfSGhFrAGE0.Rows.Count, currentItem); });
                        this.UIThread(() => { DisplayToQuarantine(currentItem); });

                        // Columns 5, 7, 1 and 2 must be non-null. A null here throws, and the
                        // catch below ends the whole run after only logging.
                        keyPath = KfSGhFrAGE0.Rows[rowIndex].Cells[5].Value.ToString();
                        valueName = KfSGhFrAGE0.Rows[rowIndex].Cells[7].Value.ToString();
                        itemName = KfSGhFrAGE0.Rows[rowIndex].Cells[1].Value.ToString();
                        itemType = KfSGhFrAGE0.Rows[rowIndex].Cells[2].Value.ToString();

                        // The counters and stored records change only when the registry value was
                        // actually deleted. A failed delete leaves the row counted.
                        if (true == wPOG084VYUv.DeleteValue(keyPath, valueName))
                        {
                            string recordKey = string.Concat(new string[]
                            {
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278274702),
                                keyPath.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108133023), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75608689)),
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672329782),
                                valueName.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860272022), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-651425791 ^ -651414807)),
                                cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539947508)
                            });

                            removed = JU0GBsfLew6(registryHits, recordKey, string.Concat(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549258930), keyPath), true);

                            // The total drops by one for each successful delete. It is never
                            // adjusted for rows that failed.
                            m_TotalItemCount--;

                            ynBGZJnWlDF(registryHits, recordKey, ref m_DeletedItemCount);
                        }
                    }
                }

                XGUGZLqZ7AM();

                this.UIThread(YMaG6oS991n);
                this.UIThread(LEyG6XutRjC);
                this.UIThread(g2xG66LKJiR);
                this.UIThread(ydsG6hobKcn);

                // The refresh with the grid's original DataSource runs only when something was
                // selected. Because the table passed is the original, the loop's copy does not
                // replace it.
                if (true == hasDeleted)
                {
                    if (status != 21)
                    {
                        if (YAmGMZFbvJc)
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

                    Hy6GZZywOni(5, (System.Data.DataTable)KfSGhFrAGE0.DataSource);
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

                E2kGZxtFRDc(uPHG0Uj5iYR);

                if (uPHG0Uj5iYR != null)
                {
                    this.UIThread(j6AG60X0fKn);
                }

                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                // Any exception ends the run. The UI steps after the loop, such as the refresh and
                // the counter display, are then skipped.
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253052923), ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when already elevated. If elevation is impossible, it only informs the
        /// user. If the user agrees and elevation succeeds, this process ends so that the elevated
        /// instance takes over.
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
                            // The flag is set before exiting, so shutdown code reading it can see
                            // that the exit was for elevation.
                            cGlobal.bCleanInProgress = true;

                            Application.Exit();

                            // Application.Exit only closes the message loops. Environment.Exit
                            // ensures the process ends here and the code after the call never
                            // continues in the unelevated instance.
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
        /// Maximum is set before Value so the new value is checked against the new range. Taking 50
        /// of 200 after a range of 100 would otherwise fail. A Value above Maximum still throws and
        /// is only logged. The casts truncate values beyond the int range.
        /// </summary>
        private void OnScanProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;


                // Messages are pumped so the bar repaints while the work runs on this thread.
                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672329912), ex.Message);
            }
        }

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
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223978764), ex.Message);
            }
        }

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
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53374235), ex.Message);
            }
        }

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
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128658936), ex.Message);
            }
        }

        private void OnOptionalProgress(object sender, ElreTia.cProgressEventArg e)
        {
            try
            {

                // A null argument still pumps messages but leaves the bar unchanged.
                if (null != e)
                {
                    WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                    WrkGh7K3Rfd.Value = (int)e.Progress;

                }
                Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942304851), ex.Message);
            }
        }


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
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637017269), ex.Message);
            }
        }



        /// <summary>
        /// Status values 2 to 5 each run one result handler. Status 21 removes everything in the
        /// mail, file and registry results in turn. Values 0, 1, 6 and any other value only run the
        /// common steps after the switch.
        /// </summary>
        private void HandleScanStatus(int status)
        {
            try
            {
                string message;
                message = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830103020)) + System.Environment.NewLine;


                var quarantineNote = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-546419382 ^ -546562394));
                // The quarantine note appears in the prompt only when that control is visible.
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
                        zoMGBpJTvPV(status);
                        break;
                    case 3:
                        fpTGBbxm8Sj(status);
                        break;
                    case 4:
                        IwYGB43mo9O(status);
                        break;
                    case 5:
                        TQcGByEyhwI(status);
                        break;
                    case 6:
                        break;
                    case 21:
                        bool noFilesFound;
                        // Elevation is asked for only when there are file results. On success the
                        // process exits inside CheckElevation.
                        noFilesFound = ymnGhdO1DBL.RowCount <= 0; if (noFilesFound == false) { CheckElevation(); }

                        if (DialogResult.Cancel == cMessageBox.Show(message, cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question))
                        {
                            // Returning from inside the try also skips the cleanup at the end of
                            // this method, so the labels keep their text.
                            return;
                        }

                        // The process check applies only when zUXGhgY3fFK has rows and the OS
                        // major version is 6 or higher. With no rows, or on an older system, it is
                        // skipped.
                        bool skipProcessCheck;
                        if (zUXGhgY3fFK.RowCount > 0)
                        {
                            skipProcessCheck = Environment.OSVersion.Version.Major < 6;
                        }
                        else
                        {
                            skipProcessCheck = true;
                        }

                        if (false == skipProcessCheck)
                        {
                            if (IsProcessRunning(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925764199)))
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999864999)),
                                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                    cMessageBox.CMIcon.Information);

                                return;
                            }
                        }

                        // The call's result is ignored here. It is only called for its effect
                        // before the mail step.
                        if (zUXGhgY3fFK.RowCount > 0 && yByG01U51Fu != null)
                        {
                            yByG01U51Fu.sA7XGV3jxt();
                        }

                        // Each group is processed only if its grid has rows and its count is above
                        // zero. The tab index is switched to the group's page before its handler
                        // runs with status 21, so the handler's own prompts stay silent.
                        if (RjPGhap8KUE.RowCount > 0 && SOwG0IcAkcq != null && (SOwG0IcAkcq.sA7XGV3jxt() > 0))
                        {
                            btnMSOutlookResult.Checked = true;

                            dDVGhmSOYyE.SelectedIndex = 3;
                            fpTGBbxm8Sj(status);
                        }

                        if (ymnGhdO1DBL.RowCount > 0 &&
                            bPTG0lj6vKb != null && (bPTG0lj6vKb.sA7XGV3jxt() > 0))
                        {
                            btnFileSystemResult.Checked = true;
                            dDVGhmSOYyE.SelectedIndex = 4;
                            IwYGB43mo9O(status);
                        }

                        if (KfSGhFrAGE0.RowCount > 0 && uPHG0Uj5iYR != null && (uPHG0Uj5iYR.sA7XGV3jxt() > 0))
                        {
                            btnRegistryResult.Checked = true;
                            dDVGhmSOYyE.SelectedIndex = 5;
                            TQcGByEyhwI(status);
                        }

                        string summary = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540074294));

                        // The stopped-early note is added when any of the handlers above set
                        // YAmGMZFbvJc.
                        if (YAmGMZFbvJc)
                        {
                            summary = summary + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786262145));
                        }

                        summary = summary + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964332515);

                        cMessageBox.Show(summary, cGlobal.GetProductName(),
                            cMessageBox.CMButtons.OK,
                            cMessageBox.CMIcon.Question);
                        break;
                }

                // These run for every status except when the batch path returns early or throws.
                ITDGZbYr7NH(status);

                E2pGZkjr0B4();

            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860531802), ex.Message);
            }

            // This runs after both normal completion and a logged exception, but not after a
            // return inside the switch.
            q94GhltSqq7.Visible = false;
            RxwGhOvFHTr.Text = string.Empty;

            AmTGhIxnQ0t.Text = string.Empty;
            cEJGhNyKl6r.Text = string.Empty;
        }



    }
}
