/*
 * Runs a threat scan on a worker thread, either for one result module (0 to 7) or, with module 21,
 * for every result grid that already holds rows, then re-enables the UI, recounts the rows, and
 * writes the scan log and the per-grid XML output. Each grid scan goes through
 * CheckUserDirectoryThreat, which checks the shared stop and cancel flags before handing the grid
 * and its cScanThread header to RunModuleScan. Control changes are passed through UIThread, and
 * InitializeScanUI disables three radio buttons and the main form's controls for an all-module
 * scan, then turns them back on afterwards. m_StopScan is only read here: whenever a checkpoint
 * finds it true, it sets m_isCanceled, and every later scan step is skipped.
 */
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
        /// Module picks what to scan. Values 0 to 5 map to one grid each. Values 6 and 7 choose
        /// between two grids by the state of a result tab button. Value 21 scans every grid that
        /// has rows. Any other value scans nothing, and flag stays false. Exceptions are logged and
        /// swallowed, and the scan controls are re-enabled at the end either way.
        /// </summary>
        private void ScanThread(int Module)
        {
            try
            {
                // Clears the cancel state and the filter terms left from any previous run, so
                // stale terms or a stale cancel cannot leak into this scan.
                m_isCanceled = false;
                m_FilterTerms.Clear();
                // flag holds the result of the last CheckUserDirectoryThreat call made below. It
                // gates the header cleanup, the row tally and the messages further down.
                bool flag = false;
                m_isCanceled = false;
                // Passed to every scan as bAllScan, so RunModuleScan is told whether it runs as
                // part of the all-module pass.
                bool flag2 = Module == 21;
                switch (Module)
                {
                case 0:
                    flag = CheckUserDirectoryThreat(ref dataGridView1, Module, ref gridHeader1, flag2, GetSearchText(Module));
                    break;
                case 1:
                    flag = CheckUserDirectoryThreat(ref dataGridView2, Module, ref gridHeader2, flag2, GetSearchText(Module));
                    break;
                case 2:
                    flag = CheckUserDirectoryThreat(ref dataGridView3, Module, ref gridHeader3, flag2, GetSearchText(Module));
                    break;
                case 3:
                    // From this case on, the grid and header numbers no longer match. Module 3
                    // pairs dataGridView4 with gridHeader5, module 4 pairs dataGridView5 with
                    // gridHeader6, and so on.
                    flag = CheckUserDirectoryThreat(ref dataGridView4, Module, ref gridHeader5, flag2, GetSearchText(Module));
                    break;
                case 4:
                    flag = CheckUserDirectoryThreat(ref dataGridView5, Module, ref gridHeader6, flag2, GetSearchText(Module));
                    break;
                case 5:
                    flag = CheckUserDirectoryThreat(ref dataGridView6, Module, ref gridHeader7, flag2, GetSearchText(Module));
                    break;
                case 6:
                    // With resultTabButton2 checked, module 6 scans dataGridView8 with
                    // gridHeader13. Otherwise it scans dataGridView7 with gridHeader12. The agent
                    // call at the end makes the same choice.
                    flag = ((!resultTabButton2.Checked) ? CheckUserDirectoryThreat(ref dataGridView7, Module, ref gridHeader12, flag2, GetSearchText(Module)) : CheckUserDirectoryThreat(ref dataGridView8, Module, ref gridHeader13, flag2, GetSearchText(Module)));
                    break;
                case 7:
                    // Module 7 follows the same pattern on resultTabButton1: checked means
                    // dataGridView10 with gridHeader11, unchecked means dataGridView9 with
                    // gridHeader10.
                    flag = ((!resultTabButton1.Checked) ? CheckUserDirectoryThreat(ref dataGridView9, Module, ref gridHeader10, flag2, GetSearchText(Module)) : CheckUserDirectoryThreat(ref dataGridView10, Module, ref gridHeader11, flag2, GetSearchText(Module)));
                    break;
                // Scans each grid that already has rows, reusing the single-module numbers so each
                // grid gets its own search text. flag is overwritten each time, so only the last
                // scanned grid's result counts. For example, if only dataGridView1 and
                // dataGridView6 have rows, flag ends up as the result for module 5.
                case 21:
                    // Loads the globalregistry table into m_RegTable on the UI thread, before any
                    // grid is scanned.
                    this.UIThread(delegate
                    {
                        m_RegTable = logger.GetTable("globalregistry");
                    });
                    // Locks the scan controls for the whole multi-grid pass. InitializeScanUI
                    // routes its button changes through UIThread itself, so it is called directly
                    // here.
                    InitializeScanUI(init: true);
                    // Before its scan, each populated grid gets an accessible description built
                    // from its matching radio button's text.
                    if (dataGridView1.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView1.AccessibleDescription = $"Scan Results for {rbut_bpsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            // The chained assignment sets the control's Name and AccessibleName to
                            // the same string.
                            dataGridView1.AccessibleName = (dataGridView1.Name = "dgvBPSCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView1, 0, ref gridHeader1, flag2, GetSearchText(0));
                    }
                    if (dataGridView2.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView2.AccessibleDescription = $"Scan Results for {rbut_bphc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView2.AccessibleName = (dataGridView2.Name = "dgvBPHCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView2, 1, ref gridHeader2, flag2, GetSearchText(1));
                    }
                    // dataGridView3 is scanned without being relabelled first.
                    if (dataGridView3.RowCount > 0)
                    {
                        flag = CheckUserDirectoryThreat(ref dataGridView3, 2, ref gridHeader3, flag2, GetSearchText(2));
                    }
                    if (dataGridView9.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView9.AccessibleDescription = $"Scan Results for {rbut_ftsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView9.AccessibleName = (dataGridView9.Name = "dgvFTSCAllResult");
                        });
                        // Sorted ascending by its first column before the scan runs.
                        this.UIThread(delegate
                        {
                            dataGridView9.SortColumn(0, ListSortDirection.Ascending);
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView9, 7, ref gridHeader10, flag2, GetSearchText(7));
                    }
                    if (dataGridView10.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView10.AccessibleDescription = $"Scan Results for {rbut_shrsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView10.AccessibleName = (dataGridView10.Name = "dgvSHRSCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            dataGridView10.SortColumn(0, ListSortDirection.Ascending);
                        });
                        // dataGridView10 is also scanned as module 7, so it uses the same
                        // GetSearchText(7) value as dataGridView9.
                        flag = CheckUserDirectoryThreat(ref dataGridView10, 7, ref gridHeader11, flag2, GetSearchText(7));
                    }
                    if (dataGridView7.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView7.AccessibleDescription = $"Scan Results for {rbut_dphc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView7.AccessibleName = (dataGridView7.Name = "dgvDPHCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            // dataGridView7 is sorted by its third column (index 2), not its
                            // first.
                            dataGridView7.SortColumn(2, ListSortDirection.Ascending);
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView7, 6, ref gridHeader12, flag2, GetSearchText(6));
                    }
                    if (dataGridView8.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView8.AccessibleDescription = $"Scan Results for {rbut_shrhc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView8.AccessibleName = (dataGridView8.Name = "dgvSHRHCAllResult");
                        });
                        this.UIThread(delegate
                        {
                            dataGridView8.SortColumn(0, ListSortDirection.Ascending);
                        });
                        // dataGridView8 shares module 6, and therefore its search text, with
                        // dataGridView7.
                        flag = CheckUserDirectoryThreat(ref dataGridView8, 6, ref gridHeader13, flag2, GetSearchText(6));
                    }
                    if (dataGridView4.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView4.AccessibleDescription = $"Scan Results for {rbut_fnsc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView4.AccessibleName = (dataGridView4.Name = "dgvFNSCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView4, 3, ref gridHeader5, flag2, GetSearchText(3));
                    }
                    if (dataGridView5.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView5.AccessibleDescription = $"Scan Results for {rbut_fnhc.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView5.AccessibleName = (dataGridView5.Name = "dgvFNHCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView5, 4, ref gridHeader6, flag2, GetSearchText(4));
                    }
                    if (dataGridView6.RowCount > 0)
                    {
                        this.UIThread(delegate
                        {
                            dataGridView6.AccessibleDescription = $"Scan Results for {rbut_dpsc2.Text}";
                        });
                        this.UIThread(delegate
                        {
                            dataGridView6.AccessibleName = (dataGridView6.Name = "dgvDPSCAllResult");
                        });
                        flag = CheckUserDirectoryThreat(ref dataGridView6, 5, ref gridHeader7, flag2, GetSearchText(5));
                    }
                    break;
                }
                // Re-enables the controls once the scan pass is over. The same call is made again
                // at the end of the method, after the catch.
                this.UIThread(delegate
                {
                    InitializeScanUI(init: false);
                });
                // Steps fnUpdateProgressBar through 0 to 7 unless a cancel is set. A pending
                // m_StopScan is turned into m_isCanceled, so the messages below report a
                // cancellation. For example, if m_StopScan is already true, the loop sets
                // m_isCanceled at i = 0 and makes no progress update.
                for (int i = 0; i <= 7; i++)
                {
                    if (m_isCanceled)
                    {
                        break;
                    }
                    if (m_StopScan)
                    {
                        m_isCanceled = true;
                        break;
                    }
                    fnUpdateProgressBar(i);
                }
                // Runs only when the last scan returned true. CheckUserDirectoryThreat also
                // returns true when it skips because of a stop or cancel, so a cancelled scan
                // still reaches this block.
                if (flag)
                {
                    // Each non-null header gets three separate UIThread calls: Join, then setting
                    // the field to null, then a GC.Collect. Join runs before the field is cleared.
                    if (gridHeader1 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader1.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader1 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader2 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader2.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader2 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader10 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader10.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader10 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader11 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader11.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader11 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader12 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader12.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader12 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader13 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader13.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader13 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader3 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader3.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader3 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader5 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader5.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader5 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader6 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader6.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader6 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader7 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader7.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader7 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    // gridHeader9 and gridHeader4 are never passed to a scan in this method, but
                    // they are released here too if they are set.
                    if (gridHeader9 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader9.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader9 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }
                    if (gridHeader4 != null)
                    {
                        this.UIThread(delegate
                        {
                            gridHeader4.Join();
                        });
                        this.UIThread(delegate
                        {
                            gridHeader4 = null;
                        });
                        this.UIThread(delegate
                        {
                            GC.Collect();
                        });
                    }

                    // Sums the rows of all ten grids, skipping any grid that is null.
                    int num = 0;
                    if (dataGridView1 != null)
                    {
                        num += dataGridView1.Rows.Count;
                    }
                    if (dataGridView2 != null)
                    {
                        num += dataGridView2.Rows.Count;
                    }
                    if (dataGridView3 != null)
                    {
                        num += dataGridView3.Rows.Count;
                    }
                    if (dataGridView4 != null)
                    {
                        num += dataGridView4.Rows.Count;
                    }
                    if (dataGridView5 != null)
                    {
                        num += dataGridView5.Rows.Count;
                    }
                    if (dataGridView6 != null)
                    {
                        num += dataGridView6.Rows.Count;
                    }
                    if (dataGridView9 != null)
                    {
                        num += dataGridView9.Rows.Count;
                    }
                    if (dataGridView10 != null)
                    {
                        num += dataGridView10.Rows.Count;
                    }
                    if (dataGridView7 != null)
                    {
                        num += dataGridView7.Rows.Count;
                    }
                    if (dataGridView8 != null)
                    {
                        num += dataGridView8.Rows.Count;
                    }
                    // The exclusion count must be taken before the total is overwritten. For
                    // example, with m_TotalItemCount at 120 and 95 rows left, m_ExclusionItemCount
                    // becomes 25 and m_TotalItemCount becomes 95.
                    m_ExclusionItemCount = m_TotalItemCount - num;
                    m_TotalItemCount = num;
                    // Single-module scans report the outcome in a message box. A cancellation
                    // takes priority over the IDS_USER_ABORTED case, which depends on ImFGMhAj9as.
                    if (Module != 21)
                    {
                        if (m_isCanceled)
                        {
                            // Pending window messages are processed before the modal box opens.
                            Application.DoEvents();
                            cMessageBox.Show(lang.cResourceManager.LoadString("IDS_SCANCANCELLED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                        else if (ImFGMhAj9as)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("IDS_USER_ABORTED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }
                    else
                    {
                        // For module 21, a text is built from IDS_FINISHED, with the cancellation
                        // info appended when m_isCanceled is set, and a trailing newline.
                        string text = lang.cResourceManager.LoadString("IDS_FINISHED");
                        if (m_isCanceled)
                        {
                            text += lang.cResourceManager.LoadString("IDS_SCAN_CANCELLED_INFO");
                        }
                        text += "\n";
                    }
                }
                // The log and XML output are written whether or not flag is true.
                WriteScanLOG(Module);
                // The XML index matches the module number only up to 5. After that, dataGridView9
                // is 7, dataGridView10 is 8, dataGridView7 is 9 and dataGridView8 is 10, so the
                // indices run 0 to 5 and then 7 to 10.
                if (dataGridView1 != null && dataGridView1.DataSource != null)
                {
                    // The cast expects the DataSource to be a DataTable. Any other type throws
                    // InvalidCastException, which the outer catch logs, and the remaining grids
                    // are not written.
                    WriteScanXML(0, (DataTable)dataGridView1.DataSource);
                }
                if (dataGridView2 != null && dataGridView2.DataSource != null)
                {
                    WriteScanXML(1, (DataTable)dataGridView2.DataSource);
                }
                if (dataGridView3 != null && dataGridView3.DataSource != null)
                {
                    WriteScanXML(2, (DataTable)dataGridView3.DataSource);
                }
                if (dataGridView4 != null && dataGridView4.DataSource != null)
                {
                    WriteScanXML(3, (DataTable)dataGridView4.DataSource);
                }
                if (dataGridView5 != null && dataGridView5.DataSource != null)
                {
                    WriteScanXML(4, (DataTable)dataGridView5.DataSource);
                }
                if (dataGridView6 != null && dataGridView6.DataSource != null)
                {
                    WriteScanXML(5, (DataTable)dataGridView6.DataSource);
                }
                if (dataGridView9 != null && dataGridView9.DataSource != null)
                {
                    WriteScanXML(7, (DataTable)dataGridView9.DataSource);
                }
                if (dataGridView10 != null && dataGridView10.DataSource != null)
                {
                    WriteScanXML(8, (DataTable)dataGridView10.DataSource);
                }
                if (dataGridView7 != null && dataGridView7.DataSource != null)
                {
                    WriteScanXML(9, (DataTable)dataGridView7.DataSource);
                }
                if (dataGridView8 != null && dataGridView8.DataSource != null)
                {
                    WriteScanXML(10, (DataTable)dataGridView8.DataSource);
                }
                // Runs one agent call for the scanned module. Module 21, and any value without a
                // case, calls none.
                switch (Module)
                {
                    case 0:
                        GetASShafileAgent();
                        break;
                    case 1:
                        GetASPCAgent();
                        break;
                    case 2:
                        // Module 2 chooses by the OS major version: 6 or higher calls
                        // GetASAutoRunAgent, and anything lower calls GetASAutorunTreatAgent.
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
                            // Uses the same resultTabButton2 choice as the module 6 scan above, so
                            // the agent matches the grid that was scanned.
                            if (!resultTabButton2.Checked)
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
                            // Uses the same resultTabButton1 choice as the module 7 scan.
                            if (!resultTabButton1.Checked)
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
                E2pGZkjr0B4();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Nothing propagates, so the worker ends
                // normally and the next line still runs.
                logger.WriteLog("[ScanThread] Failed", ex.Message);
            }
            // Reached after both success and failure, so the scan controls come back even when the
            // scan throws. Unlike the earlier call, this one is not wrapped in UIThread.
            InitializeScanUI(init: false);
        }

        /// <summary>
        /// With init true, disables rbut_bpsc, rbut_bxlc and rbut_bphc and passes true to the main
        /// form's DiableEnableControls. With init false, it enables the buttons and passes false.
        /// The button changes go through UIThread, while the main-form call runs on the caller's
        /// thread. Any exception is swallowed, so controls changed before the failure keep their
        /// new state.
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
                    cGlobal.MainForm.DiableEnableControls(val: true);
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
                cGlobal.MainForm.DiableEnableControls(val: false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true without scanning when a stop has been requested (and sets m_isCanceled) or
        /// a cancel is already set. Otherwise it returns RunModuleScan's result, which lets callers
        /// tell a real scan result apart from nothing only by the flags. h is passed straight
        /// through by ref, so any header RunModuleScan assigns reaches the caller's field.
        /// </summary>
        private bool CheckUserDirectoryThreat(ref cDataGridView dgv, int Module, ref cScanThread h, bool bAllScan, string sSearchText)
        {
            bool result = true;
            if (m_StopScan)
            {
                m_isCanceled = true;
                return result;
            }
            if (m_isCanceled)
            {
                return result;
            }
            // RunModuleScan takes a ref DataGridView, so the grid goes through a base-typed local.
            // The cast back requires RunModuleScan to leave a cDataGridView in it, or the cast
            // throws.
            DataGridView obj = dgv;
            result = RunModuleScan(ref obj, Module, ref h, bAllScan, sSearchText);
            dgv = (cDataGridView)obj;
            // Repaints the whole control on the UI thread after each grid is scanned, so results
            // show up as each grid finishes.
            this.UIThread(delegate
            {
                this.Refresh();
            });
            return result;
        }
    }
}
