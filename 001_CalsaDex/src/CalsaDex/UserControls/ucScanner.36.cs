namespace CalsaDex.UserControls
{
    using ElreTia;
    using Microsoft.Win32;
    using Newtonsoft.Json;
    using CalsaDex.Entities;
    using CalsaDex.Helpers;
    using CalsaDex.Nags;
    using CalsaDex.Properties;
    using System;
    using System.Security.AccessControl;
    using System.Windows.Forms;
    using Templates;

    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Runs nylGZ6xQyLR on category c's grid while its tracker's ascending flag is inverted. It
        /// then sets the flag to b, runs that grid's follow-up method and repaints the grid. c
        /// ranges over 0 to 7. Any other value, a null grid or a grid with no rows does nothing.
        /// </summary>
        private void RefreshResultGrids(bool b, int c)
        {
            switch (c)
            {
                case 0:
                    if ((this.ResultsGrid1 != null) && (this.ResultsGrid1.Rows.Count > 0))
                    {
                        // The flag holds !b during the nylGZ6xQyLR call and becomes b only after
                        // it. Keep the order of set, call, set, or nylGZ6xQyLR sees b instead.
                        this.RowTracker1.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid1, this.RowTracker1, 0, -1);
                        // Category 0 runs its follow-up before the flag is restored, so
                        // FSbGZM8Sgem runs while the flag is !b. The other categories run their
                        // follow-up after the flag is set to b.
                        this.FSbGZM8Sgem();
                        this.RowTracker1.SetIsAscending(b);
                        this.ResultsGrid1.Refresh();
                    }
                    return;

                case 1:
                    if ((this.ResultsGrid2 != null) && (this.ResultsGrid2.Rows.Count > 0))
                    {
                        this.RowTracker2.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid2, this.RowTracker2, 0, -1);
                        this.RowTracker2.SetIsAscending(b);
                        this.bnEGZa7hPI0();
                        this.ResultsGrid2.Refresh();
                    }
                    return;

                case 2:
                    if ((this.ResultsGrid3 != null) && (this.ResultsGrid3.Rows.Count > 0))
                    {
                        this.RowTracker3.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid3, this.RowTracker3, 0, -1);
                        this.RowTracker3.SetIsAscending(b);
                        this.IewGZgUx948();
                        this.ResultsGrid3.Refresh();
                    }
                    return;

                case 3:
                    // Category 3 pairs grid RjPGhap8KUE with RowTracker5, and category 4 pairs
                    // ResultsGrid5 with RowTracker6. Grid, tracker and category numbers stop
                    // lining up after category 2.
                    if ((this.RjPGhap8KUE != null) && (this.RjPGhap8KUE.Rows.Count > 0))
                    {
                        this.RowTracker5.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.RjPGhap8KUE, this.RowTracker5, 0, -1);
                        this.RowTracker5.SetIsAscending(b);
                        this.yMFGZerk95d();
                        this.RjPGhap8KUE.Refresh();
                    }
                    return;

                case 4:
                    if ((this.ResultsGrid5 != null) && (this.ResultsGrid5.Rows.Count > 0))
                    {
                        this.RowTracker6.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid5, this.RowTracker6, 0, -1);
                        this.RowTracker6.SetIsAscending(b);
                        this.zZsGZ5rM8cb();
                        this.ResultsGrid5.Refresh();
                    }
                    return;

                case 5:
                    if ((this.KfSGhFrAGE0 != null) && (this.KfSGhFrAGE0.Rows.Count > 0))
                    {
                        this.RowTracker7.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.KfSGhFrAGE0, this.RowTracker7, 0, -1);
                        this.RowTracker7.SetIsAscending(b);
                        this.XGUGZLqZ7AM();
                        this.KfSGhFrAGE0.Refresh();
                    }
                    return;

                case 6:
                    // Only one of the category's two grids is refreshed. TabButtonTwo unchecked
                    // selects ResultsGrid7 with RowTracker12, and checked selects ResultsGrid8
                    // with RowTracker13.
                    if (!this.TabButtonTwo.Checked)
                    {
                        if ((this.ResultsGrid7 != null) && (this.ResultsGrid7.Rows.Count > 0))
                        {
                            this.RowTracker12.SetIsAscending(!b);
                            this.nylGZ6xQyLR(this.ResultsGrid7, this.RowTracker12, 0, -1);
                            this.RowTracker12.SetIsAscending(b);
                            this.NcBGpRxxHng();
                            this.ResultsGrid7.Refresh();
                        }
                    }
                    else if ((this.ResultsGrid8 != null) && (this.ResultsGrid8.Rows.Count > 0))
                    {
                        this.RowTracker13.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid8, this.RowTracker13, 0, -1);
                        this.RowTracker13.SetIsAscending(b);
                        this.SLqGpSEXrNt();
                        this.ResultsGrid8.Refresh();
                    }
                    return;

                case 7:
                    // TabButtonOne chooses the grid here. Unchecked selects ResultsGrid9 with
                    // RowTracker10, and checked selects ResultsGrid10 with RowTracker11.
                    if (!this.TabButtonOne.Checked)
                    {
                        if ((this.ResultsGrid9 != null) && (this.ResultsGrid9.Rows.Count > 0))
                        {
                            this.RowTracker10.SetIsAscending(!b);
                            this.nylGZ6xQyLR(this.ResultsGrid9, this.RowTracker10, 0, -1);
                            this.RowTracker10.SetIsAscending(b);
                            this.T37GpDriXpe();
                            this.ResultsGrid9.Refresh();
                        }
                    }
                    else if ((this.ResultsGrid10 != null) && (this.ResultsGrid10.Rows.Count > 0))
                    {
                        this.RowTracker11.SetIsAscending(!b);
                        this.nylGZ6xQyLR(this.ResultsGrid10, this.RowTracker11, 0, -1);
                        this.RowTracker11.SetIsAscending(b);
                        this.HaXGpVUYK2a();
                        this.ResultsGrid10.Refresh();
                    }
                    return;
            }
        }
       
        /// <summary>
        /// Registers or checks the selection for category e in grid b, using row d of
        /// b.SelectedRows. With c true, it adds that row to the category's tracker, adjusts the
        /// tracker's sort order and returns false. With c false, it only reports whether anything
        /// counts as selected. It returns false when b has no selected rows or e is not one of -1
        /// to 8.
        /// </summary>
        private bool TryCountSelectedRow(ref DataGridView b, bool c, int d, int e)
        {
            bool flag = false;
            if (b.SelectedRows.Count > 0)
            {
                // This is read outside the try blocks. A d outside 0 to SelectedRows.Count - 1
                // throws ArgumentOutOfRangeException to the caller and is not logged here.
                int key = b.SelectedRows[d].Index;
                switch (e)
                {
                    // Category -1 uses RowTracker8. Unlike the other categories, it records no row
                    // index in custom data.
                    case -1:
                        if (c)
                        {
                            try
                            {
                                if (this.RowTracker8.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker8.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker8.SetSortOrder(this.RowTracker8.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception)
                            {
                                // Log tags do not follow e. This tag and the one in case 3 are
                                // both MarkAsReadClick(3), so a tag alone does not identify the
                                // category.
                                this.logger.WriteLog("MarkAsReadClick(3)", "Exception : " + exception.Message);
                            }
                        }
                        else if ((this.RowTracker8.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            // This branch is reached only with at least one selected row, because
                            // SelectedRows.Count > 0 was checked on entry. So the second operand
                            // holds and the method returns true whatever the tracker holds. The
                            // same applies to every category below.
                            flag = true;
                        }
                        // When c is true, flag is never set, so registering always returns false.
                        // Only the checking mode can return true.
                        return flag;

                    case 0:
                        if (c)
                        {
                            try
                            {
                                // This guard keeps a row index from being added twice when the
                                // same row is registered again.
                                if (!this.RowTracker1.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker1.GetCustomData().Add(key, string.Empty);
                                }
                                // The counter is capped at the grid's row count, and it is not
                                // incremented once it reaches the cap. With 10 rows, 12 becomes 10
                                // and 10 stays 10. A value of 9 becomes 10 only while
                                // isCountSuspended is set. On this path the counter never passes
                                // the row count.
                                if (this.RowTracker1.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker1.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker1.SetSortOrder(this.RowTracker1.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception2)
                            {
                                this.logger.WriteLog("MarkAsReadClick(0)", "Exception : " + exception2.Message);
                            }
                        }
                        else if ((this.RowTracker1.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 1:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker2.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker2.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker2.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker2.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker2.SetSortOrder(this.RowTracker2.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception3)
                            {
                                this.logger.WriteLog("MarkAsReadClick(1)", "Exception : " + exception3.Message);
                            }
                        }
                        else if ((this.RowTracker2.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 2:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker3.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker3.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker3.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker3.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker3.SetSortOrder(this.RowTracker3.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception4)
                            {
                                this.logger.WriteLog("MarkAsReadClick(2)", "Exception : " + exception4.Message);
                            }
                        }
                        else if ((this.RowTracker3.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 3:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker5.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker5.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker5.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker5.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker5.SetSortOrder(this.RowTracker5.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception5)
                            {
                                this.logger.WriteLog("MarkAsReadClick(3)", "Exception : " + exception5.Message);
                            }
                        }
                        else if ((this.RowTracker5.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 4:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker6.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker6.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker6.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker6.SetSortOrder(b.Rows.Count);
                                }
                                else
                                {
                                    // Only this category reads the row itself, treating cell 0 as
                                    // a check state. Convert.ToBoolean turns a null cell into
                                    // false. An unchecked row raises the counter even when
                                    // isCountSuspended is clear, but a checked row raises it only
                                    // while counting is suspended. A cell value that cannot be
                                    // converted throws, and the exception is logged as
                                    // MarkAsReadClick(5).
                                    bool isChecked = Convert.ToBoolean(b.SelectedRows[d].Cells[0].Value);
                                    if (!isChecked || this.isCountSuspended)
                                    {
                                        this.RowTracker6.SetSortOrder(this.RowTracker6.GetSortOrder() + 1);
                                    }
                                }
                            }
                            catch (Exception exception6)
                            {
                                this.logger.WriteLog("MarkAsReadClick(5)", "Exception : " + exception6.Message);
                            }
                        }
                        else if ((this.RowTracker6.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 5:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker7.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker7.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker7.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker7.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker7.SetSortOrder(this.RowTracker7.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception7)
                            {
                                this.logger.WriteLog("MarkAsReadClick(7)", "Exception : " + exception7.Message);
                            }
                        }
                        else if ((this.RowTracker7.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 6:
                        if (c)
                        {
                            try
                            {
                                // Category 6 covers two grids. When TabButtonTwo is unchecked it
                                // uses RowTracker12, and when checked it uses RowTracker13. This
                                // is the same pairing RefreshResultGrids uses for ResultsGrid7 and
                                // ResultsGrid8.
                                if (!this.TabButtonTwo.Checked)
                                {
                                    if (!this.RowTracker12.GetCustomData().ContainsKey(key))
                                    {
                                        this.RowTracker12.GetCustomData().Add(key, string.Empty);
                                    }
                                    if (this.RowTracker12.GetSortOrder() >= b.Rows.Count)
                                    {
                                        this.RowTracker12.SetSortOrder(b.Rows.Count);
                                    }
                                    else if (this.isCountSuspended)
                                    {
                                        this.RowTracker12.SetSortOrder(this.RowTracker12.GetSortOrder() + 1);
                                    }
                                }
                                else
                                {
                                    if (!this.RowTracker13.GetCustomData().ContainsKey(key))
                                    {
                                        this.RowTracker13.GetCustomData().Add(key, string.Empty);
                                    }
                                    if (this.RowTracker13.GetSortOrder() >= b.Rows.Count)
                                    {
                                        this.RowTracker13.SetSortOrder(b.Rows.Count);
                                    }
                                    else if (this.isCountSuspended)
                                    {
                                        this.RowTracker13.SetSortOrder(this.RowTracker13.GetSortOrder() + 1);
                                    }
                                }
                            }
                            catch (Exception exception8)
                            {
                                this.logger.WriteLog("MarkAsReadClick(9)", "Exception : " + exception8.Message);
                            }
                        }
                        else if (!this.TabButtonTwo.Checked)
                        {
                            // In checking mode, the tracker is chosen by the same TabButtonTwo
                            // state as in registering mode.
                            if ((this.RowTracker12.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                            {
                                flag = true;
                            }
                        }
                        else if ((this.RowTracker13.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 7:
                        if (c)
                        {
                            try
                            {
                                // Category 7 splits the same way. When TabButtonOne is unchecked
                                // it uses RowTracker10, and when checked it uses RowTracker11,
                                // matching ResultsGrid9 and ResultsGrid10 in RefreshResultGrids.
                                if (!this.TabButtonOne.Checked)
                                {
                                    if (!this.RowTracker10.GetCustomData().ContainsKey(key))
                                    {
                                        this.RowTracker10.GetCustomData().Add(key, string.Empty);
                                    }
                                    if (this.RowTracker10.GetSortOrder() >= b.Rows.Count)
                                    {
                                        this.RowTracker10.SetSortOrder(b.Rows.Count);
                                    }
                                    else if (this.isCountSuspended)
                                    {
                                        this.RowTracker10.SetSortOrder(this.RowTracker10.GetSortOrder() + 1);
                                    }
                                }
                                else
                                {
                                    if (!this.RowTracker11.GetCustomData().ContainsKey(key))
                                    {
                                        this.RowTracker11.GetCustomData().Add(key, string.Empty);
                                    }
                                    if (this.RowTracker11.GetSortOrder() >= b.Rows.Count)
                                    {
                                        this.RowTracker11.SetSortOrder(b.Rows.Count);
                                    }
                                    else if (this.isCountSuspended)
                                    {
                                        this.RowTracker11.SetSortOrder(this.RowTracker11.GetSortOrder() + 1);
                                    }
                                }
                            }
                            catch (Exception exception9)
                            {
                                this.logger.WriteLog("MarkAsReadClick(8)", "Exception : " + exception9.Message);
                            }
                        }
                        else if (!this.TabButtonOne.Checked)
                        {
                            if ((this.RowTracker10.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                            {
                                flag = true;
                            }
                        }
                        else if ((this.RowTracker11.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    // Category 8 uses RowTracker4. RefreshResultGrids has no category 8.
                    case 8:
                        if (c)
                        {
                            try
                            {
                                if (!this.RowTracker4.GetCustomData().ContainsKey(key))
                                {
                                    this.RowTracker4.GetCustomData().Add(key, string.Empty);
                                }
                                if (this.RowTracker4.GetSortOrder() >= b.Rows.Count)
                                {
                                    this.RowTracker4.SetSortOrder(b.Rows.Count);
                                }
                                else if (this.isCountSuspended)
                                {
                                    this.RowTracker4.SetSortOrder(this.RowTracker4.GetSortOrder() + 1);
                                }
                            }
                            catch (Exception exception10)
                            {
                                this.logger.WriteLog("MarkAsReadClick(10)", "Exception : " + exception10.Message);
                            }
                        }
                        else if ((this.RowTracker4.GetSortOrder() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;
                }
            }
            // This line is reached when b has no selected rows or when e is not one of -1 to 8.
            return false;
        }

        /// <summary>
        /// Runs when the ScanTabs selection changes. Tab indexes match the category numbers used by
        /// TryCountSelectedRow, including index 3 for RowTracker5 and index 8 for RowTracker4.
        /// </summary>
        private void OnResultTabChanged(object b, EventArgs c)
        {
            try
            {
                // Both buttons are enabled here before the switch, and no branch below disables
                // them. Every tab therefore leaves them enabled unless an exception is thrown
                // first.
                this.Scan_Result_btnGo.Enabled = true;
                this.ActionButton.Enabled = true;
                switch (this.ScanTabs.SelectedIndex)
                {
                    case 0:
                        if (this.RowTracker1.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 1:
                        if (this.RowTracker2.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 2:
                        if (this.RowTracker3.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 3:
                        if (this.RowTracker5.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 4:
                        if (this.RowTracker6.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 5:
                        if (this.RowTracker7.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 6:
                        if (this.RowTracker9.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 7:
                        if (!this.TabButtonOne.Checked)
                        {
                            if (this.RowTracker10.GetSortOrder() > 0)
                            {
                                this.Scan_Result_btnGo.Enabled = true;
                                this.ActionButton.Enabled = true;
                            }
                        }
                        else if (this.RowTracker11.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 8:
                        if (this.RowTracker4.GetSortOrder() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown, so a tab change never passes an
                // exception up to the form.
                this.logger.WriteLog("MarkAsReadClick(30)", exception.Message);
            }
        }
      

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows frmLimitReminder through the main window. It reports zero traces fixed and
        /// m_TotalItemCount traces left.
        /// </summary>
        private void ShowLimitReminder()
        {
            try
            {
                frmLimitReminder lLimitReminderFrm = new frmLimitReminder();
                lLimitReminderFrm.TracesFixed = 0;
                lLimitReminderFrm.TracesLeft = this.m_TotalItemCount;
                this.mainWindow.ShowExternalForm(lLimitReminderFrm, true);
            }
            catch (Exception ex)
            {
                // A failure in the form's constructor or in ShowExternalForm is logged and
                // swallowed. The caller gets no sign that the reminder was not shown.
                this.logger.WriteLog("MarkAsReadClick(22)", ex.Message);
            }
        }     

      
        /// <summary>
        /// Shows frmRegistration_NL through the main window. Any exception is logged under
        /// MarkAsReadClick(31) and not rethrown.
        /// </summary>
        private void ShowRegistrationForm()
        {
            try
            {              
                frmRegistration_NL openFrmRegistration_NL = new frmRegistration_NL(true);
                this.mainWindow.ShowExternalForm(openFrmRegistration_NL, true);
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("MarkAsReadClick(31)", ex.Message);
            }
        }      

        
        private void RunPlaceholderCheck()
        {
            try
            {
             
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("MarkAsReadClick(33)", ex.Message);
            }
        }

        /// <summary>
        /// This public entry point shows AfterFree24HoursCleanNag through the main window.
        /// Exceptions are logged under MarkAsReadClick(18) and not rethrown.
        /// </summary>
        public void showAfter24HoursFreeClean()
        {
            try
            {
                AfterFree24HoursCleanNag freeCleanNag = new AfterFree24HoursCleanNag();
                mainWindow.ShowExternalForm(freeCleanNag, true);
            }
            catch (System.Exception ex)
            {
                logger.WriteLog("MarkAsReadClick(18)", ex.Message);
            }
            
        }
    }
}
