using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Runs one scan module (0 to 7) or, when Module is 21, every module whose grid already
        /// holds rows. Each module's grid and worker are passed by ref, so the callee can replace
        /// them. Errors are logged and swallowed, and the scan controls are always re-enabled on
        /// exit.
        /// </summary>
        private void ScanThread(int Module)
        {
            try
            {
                // The flag is cleared here and again below. Both writes happen before any module
                // runs, so a cancel left over from an earlier scan cannot stop this one.
                YAmGMZFbvJc = false;
                F0sG0vq74Of.Clear();
                bool flag = false;
                YAmGMZFbvJc = false;
                // flag2 is the all-scan flag passed to every module call. It is true only for
                // Module 21, so single-module runs never take the all-scan path.
                bool flag2 = Module == 21;
                switch (Module)
                {
                case 0:
                    flag = CheckUserDirectoryThreat(ref Gr5GhhhvULQ, Module, ref tihG0R55uNs, flag2, GetSearchText(Module));
                    break;
                case 1:
                    flag = CheckUserDirectoryThreat(ref W8ZGhsWwYbs, Module, ref EwLG0SDHIcN, flag2, GetSearchText(Module));
                    break;
                case 2:
                    flag = CheckUserDirectoryThreat(ref zUXGhgY3fFK, Module, ref yByG01U51Fu, flag2, GetSearchText(Module));
                    break;
                case 3:
                    flag = CheckUserDirectoryThreat(ref RjPGhap8KUE, Module, ref SOwG0IcAkcq, flag2, GetSearchText(Module));
                    break;
                case 4:
                    flag = CheckUserDirectoryThreat(ref ymnGhdO1DBL, Module, ref bPTG0lj6vKb, flag2, GetSearchText(Module));
                    break;
                case 5:
                    flag = CheckUserDirectoryThreat(ref KfSGhFrAGE0, Module, ref uPHG0Uj5iYR, flag2, GetSearchText(Module));
                    break;
                case 6:
                    // Modules 6 and 7 each have two grid and worker pairs, and the checkbox picks
                    // which one runs. The same checkbox picks the matching agent refresh at the
                    // end, so the two choices must stay in step.
                    flag = ((!Ow1G0Fu3waH.Checked) ? CheckUserDirectoryThreat(ref pDcG0VIijA9, Module, ref O8HG0xtdShY, flag2, GetSearchText(Module)) : CheckUserDirectoryThreat(ref R0tG0DKjQIK, Module, ref P7dG0CAGZkX, flag2, GetSearchText(Module)));
                    break;
                case 7:
                    flag = ((!vSEGhL8nLL0.Checked) ? CheckUserDirectoryThreat(ref sYVGh1YX5k0, Module, ref JUDG0JWpTtQ, flag2, GetSearchText(Module)) : CheckUserDirectoryThreat(ref hQ6GhSFjR18, Module, ref DO7G0OR9D7S, flag2, GetSearchText(Module)));
                    break;
                // The all-module pass only rescans grids that already have rows (RowCount > 0). A
                // grid with no rows is skipped, so it keeps its earlier state and writes no new
                // results.
                case 21:
                    this.UIThread(delegate
                    {
                        // The registry table is fetched through UIThread, so the read happens on
                        // the UI thread before any module uses m_RegTable.
                        m_RegTable = A0KGMw837gq.GetTable("globalregistry");
                    });
                    InitializeScanUI(init: true);
                    if (Gr5GhhhvULQ.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            Gr5GhhhvULQ.AccessibleDescription = $"Scan Results for {rbut_bpsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            Gr5GhhhvULQ.AccessibleName = (Gr5GhhhvULQ.Name = "dgvBPSCAllResult");
                        });
                        // Each branch overwrites flag, so after the all-module pass it holds only
                        // the result of the last module that ran. If no grid has rows, flag stays
                        // false and the whole join and count block below is skipped.
                        flag = CheckUserDirectoryThreat(ref Gr5GhhhvULQ, 0, ref tihG0R55uNs, flag2, GetSearchText(0));
                    }
                    if (W8ZGhsWwYbs.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            W8ZGhsWwYbs.AccessibleDescription = $"Scan Results for {rbut_bphc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            W8ZGhsWwYbs.AccessibleName = (W8ZGhsWwYbs.Name = "dgvBPHCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref W8ZGhsWwYbs, 1, ref EwLG0SDHIcN, flag2, GetSearchText(1));
                    }
                    if (sYVGh1YX5k0.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            sYVGh1YX5k0.AccessibleDescription = $"Scan Results for {rbut_ftsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            sYVGh1YX5k0.AccessibleName = (sYVGh1YX5k0.Name = "dgvFTSCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            sYVGh1YX5k0.SortColumn(0, ListSortDirection.Ascending);
                        });
                        // The share grid (hQ6GhSFjR18) below is also run as module 7, yet its XML
                        // is written under index 8. Module number and report index are separate
                        // here and do not always match.
                        flag = CheckUserDirectoryThreat(ref sYVGh1YX5k0, 7, ref JUDG0JWpTtQ, flag2, GetSearchText(7));
                    }
                    if (hQ6GhSFjR18.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            hQ6GhSFjR18.AccessibleDescription = $"Scan Results for {rbut_shrsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            hQ6GhSFjR18.AccessibleName = (hQ6GhSFjR18.Name = "dgvSHRSCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            hQ6GhSFjR18.SortColumn(0, ListSortDirection.Ascending);
                        });
                        flag = CheckUserDirectoryThreat(ref hQ6GhSFjR18, 7, ref DO7G0OR9D7S, flag2, GetSearchText(7));
                    }
                    if (pDcG0VIijA9.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            pDcG0VIijA9.AccessibleDescription = $"Scan Results for {rbut_dphc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            pDcG0VIijA9.AccessibleName = (pDcG0VIijA9.Name = "dgvDPHCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            pDcG0VIijA9.SortColumn(2, ListSortDirection.Ascending);
                        });
                        // The pDcG0VIijA9 grid is sorted on column 2, while the other sorted grids
                        // use column 0.
                        flag = CheckUserDirectoryThreat(ref pDcG0VIijA9, 6, ref O8HG0xtdShY, flag2, GetSearchText(6));
                    }
                    if (R0tG0DKjQIK.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            R0tG0DKjQIK.AccessibleDescription = $"Scan Results for {rbut_shrhc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            R0tG0DKjQIK.AccessibleName = (R0tG0DKjQIK.Name = "dgvSHRHCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            R0tG0DKjQIK.SortColumn(0, ListSortDirection.Ascending);
                        });
                        flag = CheckUserDirectoryThreat(ref R0tG0DKjQIK, 6, ref P7dG0CAGZkX, flag2, GetSearchText(6));
                    }
                    if (RjPGhap8KUE.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            RjPGhap8KUE.AccessibleDescription = $"Scan Results for {rbut_fnsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            RjPGhap8KUE.AccessibleName = (RjPGhap8KUE.Name = "dgvFNSCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref RjPGhap8KUE, 3, ref SOwG0IcAkcq, flag2, GetSearchText(3));
                    }
                    if (ymnGhdO1DBL.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            ymnGhdO1DBL.AccessibleDescription = $"Scan Results for {rbut_fnhc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            ymnGhdO1DBL.AccessibleName = (ymnGhdO1DBL.Name = "dgvFNHCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref ymnGhdO1DBL, 4, ref bPTG0lj6vKb, flag2, GetSearchText(4));
                    }
                    if (KfSGhFrAGE0.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            KfSGhFrAGE0.AccessibleDescription = $"Scan Results for {rbut_dpsc2.Text}";
                        });
                        this.UIThread(delegate
                        {
                            KfSGhFrAGE0.AccessibleName = (KfSGhFrAGE0.Name = "dgvDPSCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref KfSGhFrAGE0, 5, ref uPHG0Uj5iYR, flag2, GetSearchText(5));
                    }
                    break;
                }
                this.UIThread(delegate
                {
                    InitializeScanUI(init: false);
                });
                // The loop steps the progress bar from 0 to 7 and stops early on cancel. If
                // XxKGMB1FoSd is set, the cancelled flag (YAmGMZFbvJc) is also set, and the
                // message below depends on that flag.
                for (int i = 0; i <= 7; i++)
                {
                    if (YAmGMZFbvJc)
                    {
                        break;
                    }
                    if (XxKGMB1FoSd)
                    {
                        YAmGMZFbvJc = true;
                        break;
                    }
                    fnUpdateProgressBar(i);
                }
                // Join only runs when the last module call returned true. Each worker is joined,
                // nulled and collected in three separate UIThread calls, so Join blocks the UI
                // thread until that worker finishes.
                if (flag)
                {
                    if (tihG0R55uNs != null)
                    {
                        this.UIThread(delegate
                        {
                            tihG0R55uNs.Join();
                        });
                        this.UIThread(delegate
                        {
                            tihG0R55uNs = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (EwLG0SDHIcN != null)
                    {
                        this.UIThread(delegate
                        {
                            EwLG0SDHIcN.Join();
                        });
                        this.UIThread(delegate
                        {
                            EwLG0SDHIcN = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (JUDG0JWpTtQ != null)
                    {
                        this.UIThread(delegate
                        {
                            JUDG0JWpTtQ.Join();
                        });
                        this.UIThread(delegate
                        {
                            JUDG0JWpTtQ = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (DO7G0OR9D7S != null)
                    {
                        this.UIThread(delegate
                        {
                            DO7G0OR9D7S.Join();
                        });
                        this.UIThread(delegate
                        {
                            DO7G0OR9D7S = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (O8HG0xtdShY != null)
                    {
                        this.UIThread(delegate
                        {
                            O8HG0xtdShY.Join();
                        });
                        this.UIThread(delegate
                        {
                            O8HG0xtdShY = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (P7dG0CAGZkX != null)
                    {
                        this.UIThread(delegate
                        {
                            P7dG0CAGZkX.Join();
                        });
                        this.UIThread(delegate
                        {
                            P7dG0CAGZkX = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (yByG01U51Fu != null)
                    {
                        this.UIThread(delegate
                        {
                            yByG01U51Fu.Join();
                        });
                        this.UIThread(delegate
                        {
                            yByG01U51Fu = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (SOwG0IcAkcq != null)
                    {
                        this.UIThread(delegate
                        {
                            SOwG0IcAkcq.Join();
                        });
                        this.UIThread(delegate
                        {
                            SOwG0IcAkcq = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (bPTG0lj6vKb != null)
                    {
                        this.UIThread(delegate
                        {
                            bPTG0lj6vKb.Join();
                        });
                        this.UIThread(delegate
                        {
                            bPTG0lj6vKb = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (uPHG0Uj5iYR != null)
                    {
                        this.UIThread(delegate
                        {
                            uPHG0Uj5iYR.Join();
                        });
                        this.UIThread(delegate
                        {
                            uPHG0Uj5iYR = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (cG6G0Wm2XLa != null)
                    {
                        this.UIThread(delegate
                        {
                            cG6G0Wm2XLa.Join();
                        });
                        this.UIThread(delegate
                        {
                            cG6G0Wm2XLa = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (qltG0Nwkwev != null)
                    {
                        this.UIThread(delegate
                        {
                            qltG0Nwkwev.Join();
                        });
                        this.UIThread(delegate
                        {
                            qltG0Nwkwev = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }

                    // num counts the rows now shown in all ten grids. The previous total minus
                    // this count is recorded as excluded. Example: a total of 120 with 95 rows
                    // left gives 25 exclusions and a new total of 95. A null grid adds nothing.
                    int num = 0;
                    if (Gr5GhhhvULQ != null)
                    {
                        num += Gr5GhhhvULQ.Rows.Count;
                    }
                    if (W8ZGhsWwYbs != null)
                    {
                        num += W8ZGhsWwYbs.Rows.Count;
                    }
                    if (zUXGhgY3fFK != null)
                    {
                        num += zUXGhgY3fFK.Rows.Count;
                    }
                    if (RjPGhap8KUE != null)
                    {
                        num += RjPGhap8KUE.Rows.Count;
                    }
                    if (ymnGhdO1DBL != null)
                    {
                        num += ymnGhdO1DBL.Rows.Count;
                    }
                    if (KfSGhFrAGE0 != null)
                    {
                        num += KfSGhFrAGE0.Rows.Count;
                    }
                    if (sYVGh1YX5k0 != null)
                    {
                        num += sYVGh1YX5k0.Rows.Count;
                    }
                    if (hQ6GhSFjR18 != null)
                    {
                        num += hQ6GhSFjR18.Rows.Count;
                    }
                    if (pDcG0VIijA9 != null)
                    {
                        num += pDcG0VIijA9.Rows.Count;
                    }
                    if (R0tG0DKjQIK != null)
                    {
                        num += R0tG0DKjQIK.Rows.Count;
                    }
                    // m_ExclusionItemCount must be computed before m_TotalItemCount is
                    // overwritten, because it reads the old total.
                    m_ExclusionItemCount = m_TotalItemCount - num;
                    m_TotalItemCount = num;
                    if (Module != 21)
                    {
                        // A cancel takes priority over a user abort, so at most one of the two
                        // messages is shown. DoEvents lets pending UI messages run before the
                        // modal box opens.
                        if (YAmGMZFbvJc)
                        {
                            Application.DoEvents();
                            cMessageBox.Show(lang.cResourceManager.LoadString("IDS_SCANCANCELLED"), GlobalApp.ProductNameWithMark, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                        else if (ImFGMhAj9as)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("IDS_USER_ABORTED"), GlobalApp.ProductNameWithMark, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }
                    else
                    {
                        // In the all-module case the finished text is built, with the cancelled
                        // note appended when the cancel flag is set. Only this local string is
                        // changed here.
                        string text = lang.cResourceManager.LoadString("IDS_FINISHED");
                        if (YAmGMZFbvJc)
                        {
                            text += lang.cResourceManager.LoadString("IDS_SCAN_CANCELLED_INFO");
                        }
                        text += "\n";
                    }
                }
                // The log and the XML reports are written even when flag is false. Each grid with
                // a DataSource produces one report, and the cast requires that the DataSource be a
                // DataTable.
                WriteScanLOG(Module);
                if (Gr5GhhhvULQ != null && Gr5GhhhvULQ.DataSource != null)
                {
                    WriteScanXML(0, (DataTable)Gr5GhhhvULQ.DataSource);
                }
                if (W8ZGhsWwYbs != null && W8ZGhsWwYbs.DataSource != null)
                {
                    WriteScanXML(1, (DataTable)W8ZGhsWwYbs.DataSource);
                }
                if (zUXGhgY3fFK != null && zUXGhgY3fFK.DataSource != null)
                {
                    WriteScanXML(2, (DataTable)zUXGhgY3fFK.DataSource);
                }
                if (RjPGhap8KUE != null && RjPGhap8KUE.DataSource != null)
                {
                    WriteScanXML(3, (DataTable)RjPGhap8KUE.DataSource);
                }
                if (ymnGhdO1DBL != null && ymnGhdO1DBL.DataSource != null)
                {
                    WriteScanXML(4, (DataTable)ymnGhdO1DBL.DataSource);
                }
                if (KfSGhFrAGE0 != null && KfSGhFrAGE0.DataSource != null)
                {
                    WriteScanXML(5, (DataTable)KfSGhFrAGE0.DataSource);
                }
                if (sYVGh1YX5k0 != null && sYVGh1YX5k0.DataSource != null)
                {
                    WriteScanXML(7, (DataTable)sYVGh1YX5k0.DataSource);
                }
                if (hQ6GhSFjR18 != null && hQ6GhSFjR18.DataSource != null)
                {
                    WriteScanXML(8, (DataTable)hQ6GhSFjR18.DataSource);
                }
                if (pDcG0VIijA9 != null && pDcG0VIijA9.DataSource != null)
                {
                    WriteScanXML(9, (DataTable)pDcG0VIijA9.DataSource);
                }
                if (R0tG0DKjQIK != null && R0tG0DKjQIK.DataSource != null)
                {
                    WriteScanXML(10, (DataTable)R0tG0DKjQIK.DataSource);
                }
                // Only the module that was passed in gets its agent details refreshed. Module 21
                // matches no case, so an all-module scan refreshes none of them.
                switch (Module)
                {
                    case 0:
                        GetASShafileAgent();
                        break;
                    case 1:
                        GetASPCAgent();
                        break;
                    case 2:
                        // Version.Major 6 or higher selects one autorun agent and anything lower
                        // selects the other.
                        if (Environment.OSVersion.Version.Major >= 6)
                        {
                            GetASAutoRunAgent();
                            break;
                        }
                        GetASAutorunTreatAgent();
                        break;
                    case 3:
                        GetASDataPathAgent();
                        break;
                    case 4:
                        GetASRegistryAgent();
                        break;
                    case 5:
                        GetASFilesAgent();
                        break;
                    case 6:
                        {
                            if (!Ow1G0Fu3waH.Checked)
                            {
                                GetDataPathAgent();
                            }
                            else
                            {
                                GetDataPathAgentOpt();
                            }

                            break;
                        }
                    case 7:
                        {
                            if (!vSEGhL8nLL0.Checked)
                            {
                                GetSHareFolderAgent();
                            }
                            else
                            {
                                GetSHareFolderAgentOpt();
                            }

                            break;
                        }
                }
                UpdateScanSummary();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("[ScanThread] Failed", ex.Message);
            }
            // This runs after the try and catch, so the controls are re-enabled even when the scan
            // throws.
            InitializeScanUI(init: false);
        }

        /// <summary>
        /// When init is true the three scan buttons and the shared controls are disabled, and when
        /// false they are enabled again. Any exception is swallowed, so toggling the controls never
        /// stops a scan from finishing.
        /// </summary>
        private void InitializeScanUI(bool init)
        {
            try
            {
                if (init)
                {
                    this.UIThread(delegate
                    {
                        rbut_bpsc.Enabled = false;
                    });
                    this.UIThread(delegate
                    {
                        rbut_bxlc.Enabled = false;
                    });
                    this.UIThread(delegate
                    {
                        rbut_bphc.Enabled = false;
                    });
                    // DiableEnableControls is called directly, not through UIThread, so it runs on
                    // whichever thread calls this method.
                    RC4GMgTMo6C.DiableEnableControls(val: true);
                    return;
                }
                this.UIThread(delegate
                {
                    rbut_bpsc.Enabled = true;
                });
                this.UIThread(delegate
                {
                    rbut_bxlc.Enabled = true;
                });
                this.UIThread(delegate
                {
                    rbut_bphc.Enabled = true;
                });
                RC4GMgTMo6C.DiableEnableControls(val: false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true without scanning when a cancel or stop is already pending. In that case the
        /// caller still treats the module as finished and goes on to join and count.
        /// </summary>
        private bool CheckUserDirectoryThreat(ref cDataGridView dgv, int Module, ref cScanThread h, bool bAllScan, string sSearchText)
        {
            bool result = true;
            // Seeing XxKGMB1FoSd turns it into the cancelled flag, so every later module call in
            // an all-module pass returns at once.
            if (XxKGMB1FoSd)
            {
                YAmGMZFbvJc = true;
                return result;
            }
            if (YAmGMZFbvJc)
            {
                return result;
            }
            // The grid is passed as the base DataGridView and cast back afterwards. This works
            // only if RunModuleScan leaves a cDataGridView in the ref, otherwise the cast throws
            // an InvalidCastException.
            DataGridView obj = dgv;
            result = RunModuleScan(ref obj, Module, ref h, bAllScan, sSearchText);
            dgv = (cDataGridView)obj;
            this.UIThread(delegate
            {
                this.Refresh();
            });
            return result;
        }
    }
}
