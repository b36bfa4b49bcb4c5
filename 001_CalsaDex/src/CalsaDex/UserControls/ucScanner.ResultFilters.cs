/*
 * Reapplies header check-box filters to the scanner's result grids and starts a new scan.
 * ApplyResultFilters walks ten grid/header pairs, replaying a header check-box click through
 * HandleCheckBoxCellClick between SuspendBinding and ResumeBinding calls. It then refreshes the
 * grid on the selected result tab and reports the total row count, which decides whether the
 * result actions are enabled. StartScanHandler clears the grids and their stored hash, rebuilds
 * the result views, optionally runs a pre-scan task and shows the control. Both methods work on
 * the grids, header fields and tab buttons shared across the partial ucScanner class.
 */
namespace CalsaDex.UserControls
{
    using ElreTia;
    using CalsaDex;
    using System;
    using System.CodeDom;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Visits the ten result grids in a fixed order: 1, 2, 9, 10, 7, 8, 3, 4, 5, 6. Each grid's
        /// filter step sits between a SuspendBinding and a ResumeBinding call. It then refreshes
        /// only the grid behind the selected tab, and finally sums the rows of all grids to update
        /// the count label and the result actions.
        /// </summary>
        private void ApplyResultFilters()
        {
            // The first grid is filtered only when its header object exists; with a null header
            // nothing is suspended or resumed for it.
            if (this.gridHeader1 != null)
            {
                if (this.dataGridView1.RowCount > 0)
                {
                    // The grid calls in this method go through UIThread, while the filter call
                    // HandleCheckBoxCellClick is made outside it.
                    this.UIThread(delegate
                    {
                        this.dataGridView1.SuspendBinding();
                    });
                    // Column 0 and row -1 address the header cell of the first column, since
                    // DataGridView uses row index -1 for the column header row, so this replays a
                    // click on that header check box against the grid's current rows.
                    this.HandleCheckBoxCellClick(this.dataGridView1, this.gridHeader1, 0, -1);
                    this.UIThread(delegate
                    {
                        this.dataGridView1.ResumeBinding();
                    });
                }
                else
                {
                    // An empty grid skips the filter but is still resumed.
                    this.UIThread(() => this.dataGridView1.ResumeBinding());
                }
            }
            // From this grid on, binding is suspended before the null check, and a null filter
            // resumes it again.
            this.UIThread(delegate
            {
                this.dataGridView2.SuspendBinding();
            });
            if (this.gridHeader2 != null)
            {
                if (this.dataGridView2.RowCount > 0)
                {
                    // For a non-empty grid, binding is suspended a second time right before the
                    // filter, so the filter runs between this suspend and the resume that directly
                    // follows it.
                    this.UIThread(() => this.dataGridView2.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView2, this.gridHeader2, 0, -1);
                    this.UIThread(() => this.dataGridView2.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView2.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView2.ResumeBinding());
            }
            // Header numbers stop matching grid numbers here: gridHeader10 filters dataGridView9,
            // gridHeader11 dataGridView10, gridHeader12 dataGridView7 and gridHeader13
            // dataGridView8.
            this.UIThread(delegate
            {
                this.dataGridView9.SuspendBinding();
            });
            if (this.gridHeader10 != null)
            {
                if (this.dataGridView9.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView9.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView9, this.gridHeader10, 0, -1);
                    this.UIThread(() => this.dataGridView9.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView9.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView9.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView10.SuspendBinding();
            });
            if (this.gridHeader11 != null)
            {
                if (this.dataGridView10.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView10.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView10, this.gridHeader11, 0, -1);
                    this.UIThread(() => this.dataGridView10.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView10.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView10.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView7.SuspendBinding();
            });
            if (this.gridHeader12 != null)
            {
                if (this.dataGridView7.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView7.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView7, this.gridHeader12, 0, -1);
                    this.UIThread(() => this.dataGridView7.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView7.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView7.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView8.SuspendBinding();
            });
            if (this.gridHeader13 != null)
            {
                if (this.dataGridView8.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView8.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView8, this.gridHeader13, 0, -1);
                    this.UIThread(() => this.dataGridView8.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView8.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView8.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView3.SuspendBinding();
            });
            // A major version of 6 or above is the Windows NT 6 line and later; the third grid's
            // filter step is placed under this check.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // With a null gridHeader3, neither branch resumes the third grid, so it stays
                // suspended until the later resume of dataGridView3.
                if (this.gridHeader3 != null)
                {
                    if (this.dataGridView3.RowCount > 0)
                    {
                        this.UIThread(() => this.dataGridView3.SuspendBinding());
                        this.HandleCheckBoxCellClick(this.dataGridView3, this.gridHeader3, 0, -1);
                        this.UIThread(() => this.dataGridView3.ResumeBinding());
                    }
                    else
                    {
                        this.UIThread(() => this.dataGridView3.ResumeBinding());
                    }
                }
            }
            else if (this.gridHeader3 != null)
            {
                if (this.dataGridView3.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView3.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView3, this.gridHeader3, 0, -1);
                    this.UIThread(() => this.dataGridView3.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView3.ResumeBinding());
                }
            }
            // From here gridHeader5, 6 and 7 pair with dataGridView4, 5 and 6, so a maintainer
            // adding a grid must pick the header by this pairing, not by number.
            this.UIThread(delegate
            {
                this.dataGridView4.SuspendBinding();
            });
            if (this.gridHeader5 != null)
            {
                if (this.dataGridView4.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView4.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView4, this.gridHeader5, 0, -1);
                    this.UIThread(() => this.dataGridView4.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView4.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView4.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView5.SuspendBinding();
            });
            if (this.gridHeader6 != null)
            {
                if (this.dataGridView5.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView5.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView5, this.gridHeader6, 0, -1);
                    this.UIThread(() => this.dataGridView5.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView5.ResumeBinding());
                }
            }
            else
            {
                this.UIThread(() => this.dataGridView5.ResumeBinding());
            }
            this.UIThread(delegate
            {
                this.dataGridView6.SuspendBinding();
            });
            // Unlike the grids before it, this one has no else branch, so with a null header it
            // stays suspended until the resume calls that follow.
            if (this.gridHeader7 != null)
            {
                if (this.dataGridView6.RowCount > 0)
                {
                    this.UIThread(() => this.dataGridView6.SuspendBinding());
                    this.HandleCheckBoxCellClick(this.dataGridView6, this.gridHeader7, 0, -1);
                    this.UIThread(() => this.dataGridView6.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.dataGridView6.ResumeBinding());
                }
            }
            // These three calls resume grids that were already handled above. They run before the
            // counts and refresh below.
            this.UIThread(delegate
            {
                this.dataGridView6.ResumeBinding();
            });
            this.UIThread(delegate
            {
                this.dataGridView3.ResumeBinding();
            });
            this.UIThread(delegate
            {
                this.dataGridView6.ResumeBinding();
            });
            // The refresh step runs only when at least one of the ten grids has rows; if all are
            // empty, no grid is refreshed and the method goes straight to the count.
            if (((((this.dataGridView1.RowCount > 0) || (this.dataGridView2.RowCount > 0)) || ((this.dataGridView3.RowCount > 0) || (this.dataGridView4.RowCount > 0))) || ((this.dataGridView5.RowCount > 0) || (this.dataGridView6.RowCount > 0))) || ((((this.dataGridView9.RowCount > 0) || (this.dataGridView10.RowCount > 0)) || (this.dataGridView7.RowCount > 0)) || (this.dataGridView8.RowCount > 0)))
            {
                // selectedTab is captured by the delegate and read right after UIThread returns,
                // so the switch depends on the delegate having run by then; if it had not, the
                // value stays 0 and the first grid's branch is taken.
                int selectedTab = 0;
                this.UIThread(delegate
                {
                    selectedTab = this.GetSelectedResultTabIndex();
                });
                // Tab indexes 0 to 5 map to grids 1 to 6; indexes 6 and 7 each share one tab
                // between two grids chosen by a toggle button; any other index refreshes nothing.
                switch (selectedTab)
                {
                    case 0:
                        if (this.dataGridView1.RowCount > 0)
                        {
                            // RefreshList runs before Refresh, and both run only for the grid on
                            // the selected tab and only if it has rows; the other grids are not
                            // refreshed here.
                            this.UIThread(delegate
                            {
                                this.dataGridView1.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView1.Refresh();
                            });
                        }
                        break;

                    case 1:
                        if (this.dataGridView2.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView2.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView2.Refresh();
                            });
                        }
                        break;

                    case 2:
                        if (this.dataGridView3.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView3.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView3.Refresh();
                            });
                        }
                        break;

                    case 3:
                        if (this.dataGridView4.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView4.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView4.Refresh();
                            });
                        }
                        break;

                    case 4:
                        if (this.dataGridView5.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView5.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView5.Refresh();
                            });
                        }
                        break;

                    case 5:
                        if (this.dataGridView6.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView6.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView6.Refresh();
                            });
                        }
                        break;

                    case 6:
                        // With resultTabButton2 unchecked this tab refreshes dataGridView7, with
                        // it checked dataGridView8; only one of the two is refreshed.
                        if (!this.resultTabButton2.Checked)
                        {
                            if (this.dataGridView7.RowCount > 0)
                            {
                                this.UIThread(delegate
                                {
                                    this.dataGridView7.RefreshList();
                                });
                                this.UIThread(delegate
                                {
                                    this.dataGridView7.Refresh();
                                });
                            }
                        }
                        else if (this.dataGridView8.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView8.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView8.Refresh();
                            });
                        }
                        break;

                    case 7:
                        // Same pattern for the last tab: resultTabButton1 unchecked selects
                        // dataGridView9, checked selects dataGridView10.
                        if (!this.resultTabButton1.Checked)
                        {
                            if (this.dataGridView9.RowCount > 0)
                            {
                                this.UIThread(delegate
                                {
                                    this.dataGridView9.RefreshList();
                                });
                                this.UIThread(delegate
                                {
                                    this.dataGridView9.Refresh();
                                });
                            }
                        }
                        else if (this.dataGridView10.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.dataGridView10.RefreshList();
                            });
                            this.UIThread(delegate
                            {
                                this.dataGridView10.Refresh();
                            });
                        }
                        break;
                }
            }
            // The count adds the rows of all ten grids, not only the selected one; for example, 3
            // rows in dataGridView1, 2 in dataGridView8 and none elsewhere give 5.
            int resultCount = ((((this.dataGridView1.Rows.Count + this.dataGridView2.Rows.Count) + this.dataGridView3.Rows.Count) + this.dataGridView4.Rows.Count) + this.dataGridView5.Rows.Count) + this.dataGridView6.Rows.Count;
            resultCount += ((this.dataGridView9.RowCount + this.dataGridView10.RowCount) + this.dataGridView7.RowCount) + this.dataGridView8.RowCount;
            // The count label is updated through a UIThread call made on SelectedCountLbl, and the
            // delegate hands the summed total to ShowSelectedCount.
            this.SelectedCountLbl.UIThread(delegate
            {
                this.ShowSelectedCount(resultCount);
            });
            // A total of zero or less disables the result actions; with the example total of 5
            // they are enabled.
            if (resultCount <= 0)
            {
                this.EnableResultActions(false);
            }
            else
            {
                this.EnableResultActions(true);
            }
        }

        /// <summary>
        /// Resets the control for a new scan: clears the grid hash value and grid contents,
        /// rebuilds the result views, optionally runs the pre-scan task, then shows the control
        /// with silent mode off.
        /// </summary>
        private void StartScanHandler(object sender, EventArgs e)
        {
            try
            {
                // Clearing the stored grid hash and the grid contents comes before
                // InitializeResultViews, so the views are rebuilt over empty grids.
                this.ClearGridHashValue();
                this.clearAllDataGrids();
                this.InitializeResultViews();
                // The pre-scan task runs only when the current ScanOptions ask for it, and it
                // finishes before the control is shown.
                if (ScanOptions.Current.RunPreScanTask)
                {
                    this.PreScanTask();
                }
                // The silent flag is cleared before Show, so code reading m_ScanSilently after
                // this point sees a non-silent scan.
                this.m_ScanSilently = false;
                base.Show();
                // Application.DoEvents processes the pending window messages so the shown control
                // can paint before the handler returns.
                Application.DoEvents();
            }
            catch (Exception exception)
            {
                // Any exception from these steps is caught and only its message is logged, with an
                // empty first argument; the steps after the failing one are skipped and the
                // exception is not rethrown.
                this.logger.WriteLog("", exception.Message);
            }
        }
    }
}
