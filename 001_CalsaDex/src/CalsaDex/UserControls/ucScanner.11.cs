namespace CalsaDex.UserControls
{
    using FrameOfReference.Backup_Restore;
    using ElreTia;
    using SecureIDAdmin;
    using SecureIDAPI;
    using CalsaDex;
    using CalsaDex.Defaults;
    using CalsaDex.Reports;
    using System;
    using System.CodeDom;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Re-filters each category grid against its filter, refreshes only the grid on the open
        /// result tab, then shows the total number of findings and turns the result actions on or
        /// off. Every grid touch goes through UIThread, so this can run off the UI thread.
        /// </summary>
        private void ApplyResultFilters()
        {
            // A null filter means this category is not re-filtered, and its binding is left as it
            // was.
            if (this.tihG0R55uNs != null)
            {
                // Binding stays suspended while the filter is applied, so the grid does not redraw
                // row by row during filtering.
                if (this.Gr5GhhhvULQ.RowCount > 0)
                {
                    this.UIThread(delegate
                    {
                        this.Gr5GhhhvULQ.SuspendBinding();
                    });
                    this.ApplyResultsFilterToFilter(this.Gr5GhhhvULQ, this.tihG0R55uNs, 0, -1);
                    this.UIThread(delegate
                    {
                        this.Gr5GhhhvULQ.ResumeBinding();
                    });
                }
                else
                {
                    // An empty grid has nothing to filter, so only its binding is resumed.
                    this.UIThread(() => this.Gr5GhhhvULQ.ResumeBinding());
                }
            }
            // From this grid on, binding is suspended before the null check. If the filter is
            // null, the grid stays suspended.
            this.UIThread(delegate
            {
                this.W8ZGhsWwYbs.SuspendBinding();
            });
            if (this.EwLG0SDHIcN != null)
            {
                if (this.W8ZGhsWwYbs.RowCount > 0)
                {
                    this.UIThread(() => this.W8ZGhsWwYbs.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.W8ZGhsWwYbs, this.EwLG0SDHIcN, 0, -1);
                    this.UIThread(() => this.W8ZGhsWwYbs.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.W8ZGhsWwYbs.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.sYVGh1YX5k0.SuspendBinding();
            });
            if (this.JUDG0JWpTtQ != null)
            {
                if (this.sYVGh1YX5k0.RowCount > 0)
                {
                    this.UIThread(() => this.sYVGh1YX5k0.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.sYVGh1YX5k0, this.JUDG0JWpTtQ, 0, -1);
                    this.UIThread(() => this.sYVGh1YX5k0.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.sYVGh1YX5k0.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.hQ6GhSFjR18.SuspendBinding();
            });
            if (this.DO7G0OR9D7S != null)
            {
                if (this.hQ6GhSFjR18.RowCount > 0)
                {
                    this.UIThread(() => this.hQ6GhSFjR18.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.hQ6GhSFjR18, this.DO7G0OR9D7S, 0, -1);
                    this.UIThread(() => this.hQ6GhSFjR18.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.hQ6GhSFjR18.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.pDcG0VIijA9.SuspendBinding();
            });
            if (this.O8HG0xtdShY != null)
            {
                if (this.pDcG0VIijA9.RowCount > 0)
                {
                    this.UIThread(() => this.pDcG0VIijA9.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.pDcG0VIijA9, this.O8HG0xtdShY, 0, -1);
                    this.UIThread(() => this.pDcG0VIijA9.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.pDcG0VIijA9.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.R0tG0DKjQIK.SuspendBinding();
            });
            if (this.P7dG0CAGZkX != null)
            {
                if (this.R0tG0DKjQIK.RowCount > 0)
                {
                    this.UIThread(() => this.R0tG0DKjQIK.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.R0tG0DKjQIK, this.P7dG0CAGZkX, 0, -1);
                    this.UIThread(() => this.R0tG0DKjQIK.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.R0tG0DKjQIK.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.zUXGhgY3fFK.SuspendBinding();
            });
            // Both OS version branches run the same filter steps on this grid.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                if (this.yByG01U51Fu != null)
                {
                    if (this.zUXGhgY3fFK.RowCount > 0)
                    {
                        this.UIThread(() => this.zUXGhgY3fFK.SuspendBinding());
                        this.ApplyResultsFilterToFilter(this.zUXGhgY3fFK, this.yByG01U51Fu, 0, -1);
                        this.UIThread(() => this.zUXGhgY3fFK.ResumeBinding());
                    }
                    else
                    {
                        this.UIThread(() => this.zUXGhgY3fFK.ResumeBinding());
                    }
                }
            }
            else if (this.yByG01U51Fu != null)
            {
                if (this.zUXGhgY3fFK.RowCount > 0)
                {
                    this.UIThread(() => this.zUXGhgY3fFK.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.zUXGhgY3fFK, this.yByG01U51Fu, 0, -1);
                    this.UIThread(() => this.zUXGhgY3fFK.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.zUXGhgY3fFK.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.RjPGhap8KUE.SuspendBinding();
            });
            if (this.SOwG0IcAkcq != null)
            {
                if (this.RjPGhap8KUE.RowCount > 0)
                {
                    this.UIThread(() => this.RjPGhap8KUE.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.RjPGhap8KUE, this.SOwG0IcAkcq, 0, -1);
                    this.UIThread(() => this.RjPGhap8KUE.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.RjPGhap8KUE.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.ymnGhdO1DBL.SuspendBinding();
            });
            if (this.bPTG0lj6vKb != null)
            {
                if (this.ymnGhdO1DBL.RowCount > 0)
                {
                    this.UIThread(() => this.ymnGhdO1DBL.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.ymnGhdO1DBL, this.bPTG0lj6vKb, 0, -1);
                    this.UIThread(() => this.ymnGhdO1DBL.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.ymnGhdO1DBL.ResumeBinding());
                }
            }
            this.UIThread(delegate
            {
                this.KfSGhFrAGE0.SuspendBinding();
            });
            if (this.uPHG0Uj5iYR != null)
            {
                if (this.KfSGhFrAGE0.RowCount > 0)
                {
                    this.UIThread(() => this.KfSGhFrAGE0.SuspendBinding());
                    this.ApplyResultsFilterToFilter(this.KfSGhFrAGE0, this.uPHG0Uj5iYR, 0, -1);
                    this.UIThread(() => this.KfSGhFrAGE0.ResumeBinding());
                }
                else
                {
                    this.UIThread(() => this.KfSGhFrAGE0.ResumeBinding());
                }
            }
            // These three calls suspend grids that were already handled above. They run before the
            // counts and refresh below.
            this.UIThread(delegate
            {
                this.KfSGhFrAGE0.SuspendBinding();
            });
            this.UIThread(delegate
            {
                this.zUXGhgY3fFK.SuspendBinding();
            });
            this.UIThread(delegate
            {
                this.KfSGhFrAGE0.SuspendBinding();
            });
            // The tab refresh runs only if at least one of the ten grids has rows. The total count
            // and action state below are updated either way.
            if (((((this.Gr5GhhhvULQ.RowCount > 0) || (this.W8ZGhsWwYbs.RowCount > 0)) || ((this.zUXGhgY3fFK.RowCount > 0) || (this.RjPGhap8KUE.RowCount > 0))) || ((this.ymnGhdO1DBL.RowCount > 0) || (this.KfSGhFrAGE0.RowCount > 0))) || ((((this.sYVGh1YX5k0.RowCount > 0) || (this.hQ6GhSFjR18.RowCount > 0)) || (this.pDcG0VIijA9.RowCount > 0)) || (this.R0tG0DKjQIK.RowCount > 0)))
            {
                // The tab index is read inside the UIThread delegate and passed out through this
                // captured local. It stays 0 if the delegate does not run.
                int selectedTab = 0;
                this.UIThread(delegate
                {
                    selectedTab = this.GetSelectedResultTabIndex();
                });
                switch (selectedTab)
                {
                    // Tab indexes 0 to 5 each map to one grid. Tabs 6 and 7 each hold two grids.
                    case 0:
                        // Only the open tab's grid is refreshed. Grids on hidden tabs are filtered
                        // but not redrawn here.
                        if (this.Gr5GhhhvULQ.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                // The CurrencyManager is refreshed before the grid, so the grid
                                // repaints from the re-filtered binding list and not from the old
                                // position data.
                                this.Gr5GhhhvULQ.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.Gr5GhhhvULQ.Refresh();
                            });
                        }
                        break;

                    case 1:
                        if (this.W8ZGhsWwYbs.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.W8ZGhsWwYbs.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.W8ZGhsWwYbs.Refresh();
                            });
                        }
                        break;

                    case 2:
                        if (this.zUXGhgY3fFK.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.zUXGhgY3fFK.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.zUXGhgY3fFK.Refresh();
                            });
                        }
                        break;

                    case 3:
                        if (this.RjPGhap8KUE.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.RjPGhap8KUE.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.RjPGhap8KUE.Refresh();
                            });
                        }
                        break;

                    case 4:
                        if (this.ymnGhdO1DBL.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.ymnGhdO1DBL.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.ymnGhdO1DBL.Refresh();
                            });
                        }
                        break;

                    case 5:
                        if (this.KfSGhFrAGE0.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.KfSGhFrAGE0.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.KfSGhFrAGE0.Refresh();
                            });
                        }
                        break;

                    // On tab 6 the checkbox picks which of two grids is in view. Unchecked
                    // refreshes the first grid, checked refreshes the second.
                    case 6:
                        if (!this.Ow1G0Fu3waH.Checked)
                        {
                            if (this.pDcG0VIijA9.RowCount > 0)
                            {
                                this.UIThread(delegate
                                {
                                    this.pDcG0VIijA9.CurrencyManager.Refresh();
                                });
                                this.UIThread(delegate
                                {
                                    this.pDcG0VIijA9.Refresh();
                                });
                            }
                        }
                        else if (this.R0tG0DKjQIK.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.R0tG0DKjQIK.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.R0tG0DKjQIK.Refresh();
                            });
                        }
                        break;

                    // Tab 7 follows the same two-grid rule, using its own checkbox.
                    case 7:
                        if (!this.vSEGhL8nLL0.Checked)
                        {
                            if (this.sYVGh1YX5k0.RowCount > 0)
                            {
                                this.UIThread(delegate
                                {
                                    this.sYVGh1YX5k0.CurrencyManager.Refresh();
                                });
                                this.UIThread(delegate
                                {
                                    this.sYVGh1YX5k0.Refresh();
                                });
                            }
                        }
                        else if (this.hQ6GhSFjR18.RowCount > 0)
                        {
                            this.UIThread(delegate
                            {
                                this.hQ6GhSFjR18.CurrencyManager.Refresh();
                            });
                            this.UIThread(delegate
                            {
                                this.hQ6GhSFjR18.Refresh();
                            });
                        }
                        break;
                }
            }
            // The total adds all ten grids. For example, 4 rows in one grid, 2 in another and none
            // elsewhere gives 6. The first six grids are counted by Rows.Count and the last four
            // by RowCount.
            int resultCount = ((((this.Gr5GhhhvULQ.Rows.Count + this.W8ZGhsWwYbs.Rows.Count) + this.zUXGhgY3fFK.Rows.Count) + this.RjPGhap8KUE.Rows.Count) + this.ymnGhdO1DBL.Rows.Count) + this.KfSGhFrAGE0.Rows.Count;
            resultCount += ((this.sYVGh1YX5k0.RowCount + this.hQ6GhSFjR18.RowCount) + this.pDcG0VIijA9.RowCount) + this.R0tG0DKjQIK.RowCount;
            // The label update is marshalled through the label's own UIThread, because this method
            // may be running on a worker thread.
            this.SelectedCountLbl.UIThread(delegate
            {
                this.ShowSelectedCount(resultCount);
            });
            // A total of zero or less turns the result actions off. Any positive total turns them
            // on, even if the open tab itself is empty.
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
        /// Prepares the scanner view and shows it. The steps run in order: reset state, clear old
        /// results, set up the view, then the optional pre-scan task, all before the control is
        /// shown.
        /// </summary>
        private void StartScanHandler(object sender, EventArgs e)
        {
            try
            {
                // State is reset before results are cleared, so nothing left from an earlier scan
                // is used when the view is set up.
                this.ResetScanState();
                this.ClearScanResults();
                this.InitializeScanView();
                // The pre-scan task runs only when the current scan options ask for it. It runs
                // synchronously before the view is shown.
                if (ScanOptions.Current.RunPreScanTask)
                {
                    this.PreScanTask();
                }
                // The silent flag is cleared before Show, so this scan runs with the view visible.
                this.m_ScanSilently = false;
                base.Show();
                // DoEvents pumps pending window messages, so the control paints now and not after
                // the handler returns.
                Application.DoEvents();
            }
            catch (Exception exception)
            {
                // Any exception from these steps is logged with its message only and not rethrown,
                // so the event handler returns normally and the view may stay partly set up.
                this.A0KGMw837gq.WriteLog("", exception.Message);
            }
        }
    }
}
