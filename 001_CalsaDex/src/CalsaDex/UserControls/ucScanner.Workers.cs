/*
 * Drives the control's three background jobs (exclude, secure shred, and scan or free clean) and
 * resets its eight result grids and result-button counts around them. Each DoWork handler disables
 * main-form controls, stores its thread in WorkerThread, resets the grids and shows the loader
 * through UIThread, then runs its Start method only when eAIPAction matches. The Start methods
 * clean the selected items and turn m_StopScan into a cancellation. Each completion handler
 * branches on m_TotalItemCount, clears the shared run flags and global status strings, and picks
 * the next main-form screen. clearAllDataGrids does the reset from any thread, and the DataError
 * handlers log grid errors and suppress them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>Clears all data grids.</summary>
        /// <param name="bSetDbNull">if set to <c>true</c> [b set database null].</param>
        public void clearAllDataGrids(bool bSetDbNull = true)
        {
            // The two branches below do the same work; the only choice is whether to run it
            // directly or marshal it through Invoke. With bSetDbNull true, each grid is unbound
            // and emptied. With false, the bound DataTable is kept and only its rows are removed,
            // so the columns and the binding survive for a later fill. Each grid sits in its own
            // try, so a failure on one grid is logged and the remaining grids are still cleared.
            try
            {
                // InvokeRequired is true when the caller is not on the thread that created the
                // control, for example when called from a BackgroundWorker DoWork handler.
                // WinForms controls may only be touched from their owning thread.
                if (InvokeRequired)
                {
                    // Invoke blocks the calling thread until the delegate has finished on the UI
                    // thread. When clearAllDataGrids returns from a worker thread, the grids are
                    // therefore already empty.
                    Invoke((MethodInvoker)delegate
                    {
                        // The completion handlers treat a zero m_TotalItemCount as "no results".
                        // After this reset they clear the grids and hide the loader instead of
                        // hiding the whole control.
                        m_TotalItemCount = 0;
                        // The chained assignment evaluates right to left, so the single string "0"
                        // ends up as the sub-heading of all eight result buttons.
                        btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";

                        try
                        {
                            // DataSource must be set to null before Rows.Clear.
                            // DataGridView.Rows.Clear throws InvalidOperationException while the
                            // grid is data-bound.
                            if (bSetDbNull)
                            {
                                dataGridView4.DataSource = null;
                                dataGridView4.Rows.Clear();
                            }
                            else
                            {
                                // The cast assumes the grid is bound to a DataTable or to nothing.
                                // Any other source type makes the cast throw; the catch below logs
                                // it and this grid keeps its rows.
                                var dt = (DataTable)dataGridView4.DataSource;
                                if (dt != null)
                                {
                                    // Clearing the table's rows empties the grid through the
                                    // binding while keeping the table's column schema. If the grid
                                    // has no bound table, nothing is cleared in this mode.
                                    dt.Rows.Clear();
                                    dataGridView4.DataSource = dt;
                                    dt = null;
                                }
                            }
                            // Refresh invalidates the grid and repaints it at once, so the empty
                            // grid shows before any later long-running step.
                            dataGridView4.Refresh();
                        }
                        catch (Exception ex)
                        {
                            // Only ex.Message is logged, so the stack trace of a grid failure is
                            // lost. The log text of each block is the only clue to which grid
                            // failed.
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer Data Row",
                                ex.Message);
                        }
                        // The grids are always processed in the order 4, 1, 2, 3, 6, 5, 9, 10,
                        // here and in every inline reset block in this file. Keep new grids in
                        // step across all copies.
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView1.DataSource = null;
                                dataGridView1.Rows.Clear();
                            }
                            else
                            {
                                var ddt = (DataTable)dataGridView1.DataSource;
                                if (ddt != null)
                                {
                                    ddt.Rows.Clear();
                                    dataGridView1.DataSource = ddt;
                                    ddt = null;
                                }
                            }
                            dataGridView1.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Download Data Row",
                                ex.Message);
                        }
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView2.DataSource = null;
                                dataGridView2.Rows.Clear();
                            }
                            else
                            {
                                var dddt = (DataTable)dataGridView2.DataSource;
                                if (dddt != null)
                                {
                                    dddt.Rows.Clear();
                                    dataGridView2.DataSource = dddt;
                                    dddt = null;
                                }
                            }
                            dataGridView2.Refresh();
                        }
                        catch (Exception ex)
                        {
                            // Several of the following blocks log the same text, so a log entry
                            // from one of them does not identify which of grids 2, 3, 6, 5, 9 or
                            // 10 failed.
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView3.DataSource = null;
                                dataGridView3.Rows.Clear();
                            }
                            else
                            {
                                var ddddt = (DataTable)dataGridView3.DataSource;
                                if (ddddt != null)
                                {
                                    ddddt.Rows.Clear();
                                    dataGridView3.DataSource = ddddt;
                                    ddddt = null;
                                }
                            }
                            dataGridView3.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                        try
                        {
                            // Same two-mode reset as above, for dataGridView6. Each block declares
                            // its local inside its own else scope, which is why ddddt can be
                            // reused for several grids.
                            if (bSetDbNull)
                            {
                                dataGridView6.DataSource = null;
                                dataGridView6.Rows.Clear();
                            }
                            else
                            {
                                var ddddt = (DataTable)dataGridView6.DataSource;
                                if (ddddt != null)
                                {
                                    ddddt.Rows.Clear();
                                    dataGridView6.DataSource = ddddt;
                                    ddddt = null;
                                }
                            }
                            dataGridView6.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView5.DataSource = null;
                                dataGridView5.Rows.Clear();
                            }
                            else
                            {
                                var ddddt = (DataTable)dataGridView5.DataSource;
                                if (ddddt != null)
                                {
                                    ddddt.Rows.Clear();
                                    dataGridView5.DataSource = ddddt;
                                    ddddt = null;
                                }
                            }
                            dataGridView5.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView9.DataSource = null;
                                dataGridView9.Rows.Clear();
                            }
                            else
                            {
                                var ddddt = (DataTable)dataGridView9.DataSource;
                                if (ddddt != null)
                                {
                                    ddddt.Rows.Clear();
                                    dataGridView9.DataSource = ddddt;
                                    ddddt = null;
                                }
                            }
                            dataGridView9.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                        try
                        {
                            if (bSetDbNull)
                            {
                                dataGridView10.DataSource = null;
                                dataGridView10.Rows.Clear();
                            }
                            else
                            {
                                var ddddt = (DataTable)dataGridView10.DataSource;
                                if (ddddt != null)
                                {
                                    ddddt.Rows.Clear();
                                    dataGridView10.DataSource = ddddt;
                                    ddddt = null;
                                }
                            }
                            dataGridView10.Refresh();
                        }
                        catch (Exception ex)
                        {
                            ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                                ex.Message);
                        }
                    });
                }
                else
                {
                    // This is the same-thread path and repeats the delegate above step for step.
                    // Any change to one copy must be mirrored in the other, or the grids will
                    // reset differently depending on which thread calls.
                    m_TotalItemCount = 0;
                    btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView4.DataSource = null;
                            dataGridView4.Rows.Clear();
                        }
                        else
                        {
                            var dt = (DataTable)dataGridView4.DataSource;
                            if (dt != null)
                            {
                                dt.Rows.Clear();
                                dataGridView4.DataSource = dt;
                                dt = null;
                            }
                        }
                        dataGridView4.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView1.DataSource = null;
                            dataGridView1.Rows.Clear();
                        }
                        else
                        {
                            var ddt = (DataTable)dataGridView1.DataSource;
                            if (ddt != null)
                            {
                                ddt.Rows.Clear();
                                dataGridView1.DataSource = ddt;
                                ddt = null;
                            }
                        }
                        dataGridView1.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Download Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView2.DataSource = null;
                            dataGridView2.Rows.Clear();
                        }
                        else
                        {
                            var dddt = (DataTable)dataGridView2.DataSource;
                            if (dddt != null)
                            {
                                dddt.Rows.Clear();
                                dataGridView2.DataSource = dddt;
                                dddt = null;
                            }
                        }
                        dataGridView2.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView3.DataSource = null;
                            dataGridView3.Rows.Clear();
                        }
                        else
                        {
                            var ddddt = (DataTable)dataGridView3.DataSource;
                            if (ddddt != null)
                            {
                                ddddt.Rows.Clear();
                                dataGridView3.DataSource = ddddt;
                                ddddt = null;
                            }
                        }
                        dataGridView3.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView6.DataSource = null;
                            dataGridView6.Rows.Clear();
                        }
                        else
                        {
                            var ddddt = (DataTable)dataGridView6.DataSource;
                            if (ddddt != null)
                            {
                                ddddt.Rows.Clear();
                                dataGridView6.DataSource = ddddt;
                                ddddt = null;
                            }
                        }
                        dataGridView6.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView5.DataSource = null;
                            dataGridView5.Rows.Clear();
                        }
                        else
                        {
                            var ddddt = (DataTable)dataGridView5.DataSource;
                            if (ddddt != null)
                            {
                                ddddt.Rows.Clear();
                                dataGridView5.DataSource = ddddt;
                                ddddt = null;
                            }
                        }
                        dataGridView5.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView9.DataSource = null;
                            dataGridView9.Rows.Clear();
                        }
                        else
                        {
                            var ddddt = (DataTable)dataGridView9.DataSource;
                            if (ddddt != null)
                            {
                                ddddt.Rows.Clear();
                                dataGridView9.DataSource = ddddt;
                                ddddt = null;
                            }
                        }
                        dataGridView9.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                    try
                    {
                        if (bSetDbNull)
                        {
                            dataGridView10.DataSource = null;
                            dataGridView10.Rows.Clear();
                        }
                        else
                        {
                            var ddddt = (DataTable)dataGridView10.DataSource;
                            if (ddddt != null)
                            {
                                ddddt.Rows.Clear();
                                dataGridView10.DataSource = ddddt;
                                ddddt = null;
                            }
                        }
                        dataGridView10.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ElreTia.cGlobal.Logger.WriteLog("While Attempting to Clear Temp Internet Explorer 10 Data Row",
                            ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the per-grid blocks, such as Invoke failing when
                // the control's handle is gone. It logs only the message and does not rethrow, so
                // callers never see an exception.
                ElreTia.cGlobal.Logger.WriteLog("ClearAllDataGrids", ex.Message);
            }
        }

        /// <summary>Does the work.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void bgwExclude_DoWork(object b, DoWorkEventArgs c)
        {
            // DoWork runs on a thread-pool thread supplied by the BackgroundWorker. Every UI
            // change below therefore goes through UIThread, except the main-form call that comes
            // first.
            try
            {
                // DiableEnableControls is called with true at the start of each DoWork handler and
                // with false in both branches of each completion handler, so the two calls bracket
                // the whole job.
                cGlobal.MainForm.DiableEnableControls(true);

                // Every DoWork handler overwrites WorkerThread, so it holds the thread of the most
                // recently started job.
                WorkerThread = Thread.CurrentThread;
                // This inline reset matches clearAllDataGrids(true) with two differences: it does
                // not reset m_TotalItemCount, and its steps are not wrapped one by one. An
                // exception in one grid skips the grids after it.
                this.UIThread(delegate
                {
                    btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                    dataGridView4.DataSource = null;
                    dataGridView4.Rows.Clear();
                    dataGridView4.Refresh();
                    dataGridView1.DataSource = null;
                    dataGridView1.Rows.Clear();
                    dataGridView1.Refresh();
                    dataGridView2.DataSource = null;
                    dataGridView2.Rows.Clear();
                    dataGridView2.Refresh();
                    dataGridView3.DataSource = null;
                    dataGridView3.Rows.Clear();
                    dataGridView3.Refresh();
                    dataGridView6.DataSource = null;
                    dataGridView6.Rows.Clear();
                    dataGridView6.Refresh();
                    dataGridView5.DataSource = null;
                    dataGridView5.Rows.Clear();
                    dataGridView5.Refresh();
                    dataGridView9.DataSource = null;
                    dataGridView9.Rows.Clear();
                    dataGridView9.Refresh();
                    dataGridView10.DataSource = null;
                    dataGridView10.Rows.Clear();
                    dataGridView10.Refresh();
                });
                // These three UI calls run before the action check. The loader is therefore shown
                // even when eAIPAction is not Exclude and no work follows; only the completion
                // handler's zero-count branch hides it again.
                this.UIThread(HideSelfProtectMask);
                this.UIThread(ShowLoader);
                this.UIThread(DisableReScan);

                // Only the Exclude action does work here. For any other action, DoWork returns
                // after the UI reset and RunWorkerCompleted still fires with an unchanged item
                // count.
                if (eAIPAction == AIPAction.Exclude)
                {
                    // StartExcludeItem sets c.Cancel when a stop was requested. The
                    // BackgroundWorker reports that as Cancelled in RunWorkerCompleted, but none
                    // of the completion handlers in this file read it.
                    StartExcludeItem(ref c);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the worker ends normally with a null
                // Error. The completion handler then runs its usual cleanup as though the job
                // succeeded.
                logger.WriteLog("bgwScanner_DoWork", ex.Message);
            }
        }

        /// <summary>Starts the exclude item.</summary>
        /// <param name="e">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        public void StartExcludeItem(ref DoWorkEventArgs e){
            // Stopwatch.Start resumes from the elapsed time already recorded and does nothing if
            // the stopwatch is running. The elapsed time therefore accumulates across jobs unless
            // it is reset somewhere else.
            try
            {
                stopwatch.Start();
                // If m_StopScan is already set, only the data-view update is skipped. The cleaning
                // and finalizing steps below still run.
                if (!m_StopScan)
                {
                    // The exclude path uses the ForExclude variant with argument 21. The shred and
                    // scan paths call the parameterless aIPGetBrowsingActivityUpdateDataView
                    // instead.
                    aIPGetBrowsingActivityUpdateDataViewForExclude(21);
                }

                // Application.DoEvents processes any pending messages in the message queue of the
                // calling thread, which here is the worker thread.
                Application.DoEvents();
                cleanAllSelectedRemainingItmes();
                // m_StopScan is read again after cleaning, so a stop requested during the
                // data-view update or the cleaning is still reported as a cancellation.
                if (m_StopScan)
                {
                    e.Cancel = true;
                }

                // aIPFinalize(true) runs whether or not the job was cancelled. Of the three Start
                // methods, only the exclude path calls it.
                aIPFinalize(true);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // A failure in any step skips the steps after it, including aIPFinalize. e.Cancel
                // keeps whatever value was set before the exception.
                logger.WriteLog("StartExcludeItem", ex.Message);
            }
        }

        /// <summary>Launches the finalize.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void bgwExclude_RunWorkerCompleted(object b, RunWorkerCompletedEventArgs c)
        {
            // RunWorkerCompleted is raised through the synchronization context that was current
            // when RunWorkerAsync was called. When the job was started from the UI thread, this
            // handler runs there.
            try
            {
                // When the global RefreshOnComplete flag is set, the main form is refreshed first,
                // before this control resets its own grids and state.
                if (ElreTia.cGlobal.RefreshOnComplete)
                {
                    cGlobal.MainForm.LaunchAndRefresh();
                }

                // The branch depends only on m_TotalItemCount. With a count of 0, the grids are
                // cleared, main-form controls re-enabled and the loader hidden. With a count of 5,
                // the whole control is hidden and the controls re-enabled, but HideLoader is not
                // called.
                if (m_TotalItemCount == 0)
                {
                    this.UIThread(delegate
                    {
                        btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                        dataGridView4.DataSource = null;
                        dataGridView4.Rows.Clear();
                        dataGridView4.Refresh();
                        dataGridView1.DataSource = null;
                        dataGridView1.Rows.Clear();
                        dataGridView1.Refresh();
                        dataGridView2.DataSource = null;
                        dataGridView2.Rows.Clear();
                        dataGridView2.Refresh();
                        dataGridView3.DataSource = null;
                        dataGridView3.Rows.Clear();
                        dataGridView3.Refresh();
                        dataGridView6.DataSource = null;
                        dataGridView6.Rows.Clear();
                        dataGridView6.Refresh();
                        dataGridView5.DataSource = null;
                        dataGridView5.Rows.Clear();
                        dataGridView5.Refresh();
                        dataGridView9.DataSource = null;
                        dataGridView9.Rows.Clear();
                        dataGridView9.Refresh();
                        dataGridView10.DataSource = null;
                        dataGridView10.Rows.Clear();
                        dataGridView10.Refresh();
                    });
                    // Main-form controls are re-enabled in both branches. Removing either call
                    // would leave the form locked after a job with that outcome.
                    cGlobal.MainForm.DiableEnableControls(false);
                    this.UIThread(HideLoader);
                }
                else
                {
                    // Setting Visible to false hides the entire user control, loader and grids
                    // included, so the loader does not need hiding separately in this branch.
                    Visible = false;
                    cGlobal.MainForm.DiableEnableControls(false);
                }


                // These resets run for both item-count outcomes. Global scan state and status
                // strings are blank before the next screen is shown, and bScanRunning reads false
                // again.
                YrEGMpYhS8j = false;
                ElreTia.cGlobal.bScanRunning = false;
                text1 = "";
                ElreTia.cGlobal.LastTabLabel = "";
                ElreTia.cGlobal.StatusText = "";
                CH7GM0Q6ldx = false;

                // The exclude job always moves to the same main-form screen. The shred and scan
                // handlers choose between screens based on a3JGMXOGNNV.
                cGlobal.MainForm.ShowScreen(7, 7, 3);
            }
            catch (Exception ex)
            {
                logger.WriteLog("bgwScanner_RunWorkerCompleted", ex.Message);
            }
        }

        /// <summary>Does the work.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void bgwShredWithSecurity_DoWork(object b, DoWorkEventArgs c)
        {
            // Same sequence as bgwExclude_DoWork: controls disabled, thread stored, grids reset,
            // mask hidden, loader shown and rescan disabled. Only the action that triggers work
            // differs.
            try
            {
                cGlobal.MainForm.DiableEnableControls(true);

                WorkerThread = Thread.CurrentThread;

                this.UIThread(delegate
                {
                    btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                    dataGridView4.DataSource = null;
                    dataGridView4.Rows.Clear();
                    dataGridView4.Refresh();
                    dataGridView1.DataSource = null;
                    dataGridView1.Rows.Clear();
                    dataGridView1.Refresh();
                    dataGridView2.DataSource = null;
                    dataGridView2.Rows.Clear();
                    dataGridView2.Refresh();
                    dataGridView3.DataSource = null;
                    dataGridView3.Rows.Clear();
                    dataGridView3.Refresh();
                    dataGridView6.DataSource = null;
                    dataGridView6.Rows.Clear();
                    dataGridView6.Refresh();
                    dataGridView5.DataSource = null;
                    dataGridView5.Rows.Clear();
                    dataGridView5.Refresh();
                    dataGridView9.DataSource = null;
                    dataGridView9.Rows.Clear();
                    dataGridView9.Refresh();
                    dataGridView10.DataSource = null;
                    dataGridView10.Rows.Clear();
                    dataGridView10.Refresh();
                });
                this.UIThread(HideSelfProtectMask);
                this.UIThread(ShowLoader);
                this.UIThread(DisableReScan);

                // Work runs only for the ShredWithSecurity action. Any other value leaves DoWork
                // after the UI reset.
                if (eAIPAction == AIPAction.ShredWithSecurity)
                {
                    // Cancellation requested inside StartShredWithSecurityItem is passed back
                    // through c.Cancel.
                    StartShredWithSecurityItem(ref c);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("bgwShredWithSecurity_DoWork", ex.Message);
            }
        }

        /// <summary>Starts the shred with security item.</summary>
        /// <param name="e">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        public void StartShredWithSecurityItem(ref DoWorkEventArgs e)
        {
            // This follows the same steps as StartExcludeItem, but it uses the parameterless
            // data-view update and never calls aIPFinalize.
            try
            {
                stopwatch.Start();
                if (!m_StopScan)
                {
                    aIPGetBrowsingActivityUpdateDataView();
                }

                Application.DoEvents();
                // Cleaning runs even when m_StopScan was already set and the data-view update was
                // skipped.
                cleanAllSelectedRemainingItmes();
                if (m_StopScan)
                {
                    e.Cancel = true;
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // This log label is the same as the one in StartScannerItem, so entries from the
                // shred and scan paths cannot be told apart by label.
                logger.WriteLog("btnCleanSelected_Click", ex.Message);
            }
        }

        /// <summary>Shreds completed.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void bgwShredWithSecurity_RunWorkerCompleted(object b, RunWorkerCompletedEventArgs c)
        {
            // This handler has the same structure as bgwExclude_RunWorkerCompleted. The only
            // difference is the screen chosen at the end.
            try
            {
                if (ElreTia.cGlobal.RefreshOnComplete)
                {
                    cGlobal.MainForm.LaunchAndRefresh();
                }

                // A zero count means nothing was left to show after shredding, so the grids are
                // emptied in place. Otherwise the control is hidden.
                if (m_TotalItemCount == 0)
                {
                    this.UIThread(delegate
                    {
                        btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                        dataGridView4.DataSource = null;
                        dataGridView4.Rows.Clear();
                        dataGridView4.Refresh();
                        dataGridView1.DataSource = null;
                        dataGridView1.Rows.Clear();
                        dataGridView1.Refresh();
                        dataGridView2.DataSource = null;
                        dataGridView2.Rows.Clear();
                        dataGridView2.Refresh();
                        dataGridView3.DataSource = null;
                        dataGridView3.Rows.Clear();
                        dataGridView3.Refresh();
                        dataGridView6.DataSource = null;
                        dataGridView6.Rows.Clear();
                        dataGridView6.Refresh();
                        dataGridView5.DataSource = null;
                        dataGridView5.Rows.Clear();
                        dataGridView5.Refresh();
                        dataGridView9.DataSource = null;
                        dataGridView9.Rows.Clear();
                        dataGridView9.Refresh();
                        dataGridView10.DataSource = null;
                        dataGridView10.Rows.Clear();
                        dataGridView10.Refresh();
                    });
                    cGlobal.MainForm.DiableEnableControls(false);
                    this.UIThread(HideLoader);
                }
                else
                {
                    Visible = false;
                    cGlobal.MainForm.DiableEnableControls(false);
                }


                // These shared flags and global strings are cleared here, after the item-count
                // branch, so the branch above still sees the state the job left behind.
                YrEGMpYhS8j = false;
                ElreTia.cGlobal.bScanRunning = false;
                text1 = "";
                ElreTia.cGlobal.LastTabLabel = "";
                ElreTia.cGlobal.StatusText = "";
                CH7GM0Q6ldx = false;

                // a3JGMXOGNNV alone selects the screen: true gives ShowScreen(6, 6, 3), false
                // gives ShowScreen(7, 7, 3).
                if (a3JGMXOGNNV)
                {
                    cGlobal.MainForm.ShowScreen(6, 6, 3);
                }
                else
                {
                    cGlobal.MainForm.ShowScreen(7, 7, 3);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("bgwShredWithSecurity_RunWorkerCompleted", ex.Message);
            }
        }

        /// <summary>Does the work.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void btnscanner_DoWork(object b, DoWorkEventArgs c)
        {
            // Unlike the other two DoWork handlers, this one never calls HideSelfProtectMask, and
            // it checks registration before resetting the grids.
            try
            {
                cGlobal.MainForm.DiableEnableControls(true);

                WorkerThread = Thread.CurrentThread;
                // When registered, the grids are reset here and then reset again by the
                // unconditional block below. When unregistered, only the block below runs.
                if (ElreTia.cGlobal.cRegDetails.IsRegistered)
                {
                    this.UIThread(delegate
                    {
                        btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                        dataGridView4.DataSource = null;
                        dataGridView4.Rows.Clear();
                        dataGridView4.Refresh();
                        dataGridView1.DataSource = null;
                        dataGridView1.Rows.Clear();
                        dataGridView1.Refresh();
                        dataGridView2.DataSource = null;
                        dataGridView2.Rows.Clear();
                        dataGridView2.Refresh();
                        dataGridView3.DataSource = null;
                        dataGridView3.Rows.Clear();
                        dataGridView3.Refresh();
                        dataGridView6.DataSource = null;
                        dataGridView6.Rows.Clear();
                        dataGridView6.Refresh();
                        dataGridView5.DataSource = null;
                        dataGridView5.Rows.Clear();
                        dataGridView5.Refresh();
                        dataGridView9.DataSource = null;
                        dataGridView9.Rows.Clear();
                        dataGridView9.Refresh();
                        dataGridView10.DataSource = null;
                        dataGridView10.Rows.Clear();
                        dataGridView10.Refresh();
                    });
                }

                // This reset runs for every user, so the grids and button counts start empty
                // whatever the registration state.
                this.UIThread(delegate
                {
                    btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                    dataGridView4.DataSource = null;
                    dataGridView4.Rows.Clear();
                    dataGridView4.Refresh();
                    dataGridView1.DataSource = null;
                    dataGridView1.Rows.Clear();
                    dataGridView1.Refresh();
                    dataGridView2.DataSource = null;
                    dataGridView2.Rows.Clear();
                    dataGridView2.Refresh();
                    dataGridView3.DataSource = null;
                    dataGridView3.Rows.Clear();
                    dataGridView3.Refresh();
                    dataGridView6.DataSource = null;
                    dataGridView6.Rows.Clear();
                    dataGridView6.Refresh();
                    dataGridView5.DataSource = null;
                    dataGridView5.Rows.Clear();
                    dataGridView5.Refresh();
                    dataGridView9.DataSource = null;
                    dataGridView9.Rows.Clear();
                    dataGridView9.Refresh();
                    dataGridView10.DataSource = null;
                    dataGridView10.Rows.Clear();
                    dataGridView10.Refresh();
                });
                // The loader is shown and rescan disabled even when the action check below fails
                // and no scan runs.
                this.UIThread(ShowLoader);
                this.UIThread(DisableReScan);

                // Both the Shred and FreeClean actions go through the same StartScannerItem path.
                // Exclude and ShredWithSecurity are handled by their own workers.
                if ((eAIPAction == AIPAction.Shred) || (eAIPAction == AIPAction.FreeClean))
                {
                    // Cancellation requested inside StartScannerItem is passed back through
                    // c.Cancel.
                    StartScannerItem(ref c);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("bgwScanner_DoWork", ex.Message);
            }
        }

        /// <summary>Starts the scanner item.</summary>
        /// <param name="b">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void StartScannerItem(ref DoWorkEventArgs b)
        {
            // This is step for step the same as StartShredWithSecurityItem. A change to one
            // usually needs the same change in the other.
            try
            {
                stopwatch.Start();
                if (!m_StopScan)
                {
                    aIPGetBrowsingActivityUpdateDataView();
                }

                Application.DoEvents();
                cleanAllSelectedRemainingItmes();
                if (m_StopScan)
                {
                    // Cancel is set only when m_StopScan is true after cleaning has finished.
                    b.Cancel = true;
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("btnCleanSelected_Click", ex.Message);
            }
        }

        /// <summary>Does the work completed.</summary>
        /// <param name="b">The sender.</param>
        /// <param name="c">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void bgwScanner_RunWorkerCompleted(object b, RunWorkerCompletedEventArgs c)
        {
            // The start of this handler matches the other completion handlers. After the shared
            // resets, it also branches on registration and may persist a one-time clean record.
            try
            {
                if (ElreTia.cGlobal.RefreshOnComplete)
                {
                    cGlobal.MainForm.LaunchAndRefresh();
                }

                // The zero-count branch clears the grids and hides the loader. The other branch
                // hides the control without calling HideLoader.
                if (m_TotalItemCount == 0)
                {
                    this.UIThread(delegate
                    {
                        btnIEResult.SubHeading = btnFirefoxResult.SubHeading = btnOEWinMailResult.SubHeading = btnMSOutlookResult.SubHeading = btnFileSystemResult.SubHeading = btnRegistryResult.SubHeading = btnThunderbirdResult.SubHeading = btnChromeResult.SubHeading = @"0";
                        dataGridView4.DataSource = null;
                        dataGridView4.Rows.Clear();
                        dataGridView4.Refresh();
                        dataGridView1.DataSource = null;
                        dataGridView1.Rows.Clear();
                        dataGridView1.Refresh();
                        dataGridView2.DataSource = null;
                        dataGridView2.Rows.Clear();
                        dataGridView2.Refresh();
                        dataGridView3.DataSource = null;
                        dataGridView3.Rows.Clear();
                        dataGridView3.Refresh();
                        dataGridView6.DataSource = null;
                        dataGridView6.Rows.Clear();
                        dataGridView6.Refresh();
                        dataGridView5.DataSource = null;
                        dataGridView5.Rows.Clear();
                        dataGridView5.Refresh();
                        dataGridView9.DataSource = null;
                        dataGridView9.Rows.Clear();
                        dataGridView9.Refresh();
                        dataGridView10.DataSource = null;
                        dataGridView10.Rows.Clear();
                        dataGridView10.Refresh();
                    });
                    cGlobal.MainForm.DiableEnableControls(false);
                    this.UIThread(HideLoader);
                }
                else
                {
                    Visible = false;
                    cGlobal.MainForm.DiableEnableControls(false);
                }


                YrEGMpYhS8j = false;
                ElreTia.cGlobal.bScanRunning = false;
                text1 = "";
                ElreTia.cGlobal.LastTabLabel = "";
                ElreTia.cGlobal.StatusText = "";
                CH7GM0Q6ldx = false;
                // For unregistered users, the screen depends on a3JGMXOGNNV and the setup type,
                // and a clean summary may be written to the SQLite store.
                if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                {
                    // When a3JGMXOGNNV is true, ShowScreen(6, 6, 0) is used and no one-time clean
                    // record is written.
                    if (a3JGMXOGNNV)
                    {
                        cGlobal.MainForm.ShowScreen(6, 6, 0);
                    }
                    else
                    {
                        // Both setup-type branches show ShowScreen(8, 8, 3). They differ only in
                        // that the non-email-register setup also updates OneTimeCleanDateTime.
                        if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            cGlobal.MainForm.ShowScreen(8, 8, 3);
                        }
                        else
                        {
                            cGlobal.MainForm.ShowScreen(8, 8, 3);
                            // OneTimeCleanDateTime is stored as three fields separated by "|": a
                            // timestamp, totalFreeItemFixed, and sLastScanTime. Null and empty are
                            // both treated as "no record yet".
                            if ((ElreTia.cGlobal.oSQLiteDB.OneTimeCleanDateTime != null) &&
                                (ElreTia.cGlobal.oSQLiteDB.OneTimeCleanDateTime != ""))
                            {
                                // Only the first field is kept, so the original timestamp survives
                                // repeated cleans while the count and scan time are replaced. For
                                // example, "T|3|S" becomes "T|" + totalFreeItemFixed + "|" +
                                // sLastScanTime. A value without "|" is kept whole as the
                                // timestamp.
                                var store = ElreTia.cGlobal.oSQLiteDB.OneTimeCleanDateTime.Split('|')[0];
                                ElreTia.cGlobal.oSQLiteDB.OneTimeCleanDateTime = store + "|" +
                                                                                                              ElreTia.cGlobal.totalFreeItemFixed + "|" +
                                                                                                              ElreTia.cGlobal.sLastScanTime + "";
                            }
                            else
                            {
                                // In a custom format string, "/" and ":" are replaced by the
                                // current culture's date and time separators, so the stored text
                                // can differ between cultures. HH gives 24-hour time.
                                var stime = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                                // The appended "" only forces string concatenation; the record has
                                // the same three-field layout as in the branch above.
                                ElreTia.cGlobal.oSQLiteDB.OneTimeCleanDateTime = stime + "|" + ElreTia.cGlobal.totalFreeItemFixed + "|" +
                                                                                                              ElreTia.cGlobal.sLastScanTime + "";
                            }
                        }
                    }
                }
                else
                {
                    // Registered users never write the one-time clean record. a3JGMXOGNNV picks
                    // ShowScreen(6, 6, 0) or ShowScreen(7, 7, 3).
                    if (a3JGMXOGNNV)
                    {
                        cGlobal.MainForm.ShowScreen(6, 6, 0);
                    }
                    else
                    {
                        cGlobal.MainForm.ShowScreen(7, 7, 3);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is logged under the scanner label and swallowed. The screen
                // change and the state resets after the failing statement do not happen.
                logger.WriteLog("bgwScanner_RunWorkerCompleted", ex.Message);
            }
        }

        /// <summary>Handles the DataError event of the dgBrowsersAppLog control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgBrowsersAppLog_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Setting ThrowException to false tells the DataGridView that the error is handled, so
            // the grid does not throw the formatting or binding exception again.
            c.ThrowException = false;
            // Convert.ToString on the exception gives its full text, with type, message and stack
            // trace, and returns an empty string if Exception is null.
            logger.WriteLog("Result Grid Has Problem" + @" : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgBrowsersIndexDat control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgBrowsersIndexDat_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            c.ThrowException = false;
            // The verbatim prefix on the separator in some of these handlers makes no difference;
            // every DataError handler writes the same label text.
            logger.WriteLog("Result Grid Has Problem" + " : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgEmailDbx control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgEmailDbx_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Identical to the other DataError handlers. Which grid raises it is decided where the
            // event is wired, not here.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + " : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgOutLookNSF control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgOutLookNSF_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // The error is logged and suppressed, and the grid keeps running, so any faulty cell
            // value is only visible in the log.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + @" : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgBrowsersSessionRecovery control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgBrowsersSessionRecovery_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // The sender b is not used, so the log does not say which grid reported the error.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + " : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgSuggestionsIEFilesEntries control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgSuggestionsIEFilesEntries_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Same suppression and logging as the other grid handlers.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + " : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgSuggestionsIEFilesSessionEntries control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgSuggestionsIEFilesSessionEntries_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Same suppression and logging as the other grid handlers.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + @" : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgSuggestionsCookiesEntries control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgSuggestionsCookiesEntries_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Same suppression and logging as the other grid handlers.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + @" : ", Convert.ToString(c.Exception));
        }

        /// <summary>Handles the DataError event of the dgSuggestionsLogInfoEntries control.</summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="c">The <see cref="DataGridViewDataErrorEventArgs" /> instance containing the event data.</param>
        private void dgSuggestionsLogInfoEntries_DataError(object b, DataGridViewDataErrorEventArgs c)
        {
            // Same suppression and logging as the other grid handlers; the log entry shows only
            // the exception text.
            c.ThrowException = false;
            logger.WriteLog("Result Grid Has Problem" + @" : ", Convert.ToString(c.Exception));
        }
    }
}
