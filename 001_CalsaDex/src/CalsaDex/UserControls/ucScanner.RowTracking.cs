/*
 * Keeps the check-box selection state of the scanner's result grids in step with their gridHeader
 * objects and the result buttons, and opens a few dialogs. A grid index picks a DataGridView, the
 * gridHeader object that tracks that grid's selected row keys and count, and an action-update
 * method. For indexes 6 and 7, the checked state of resultTabButton2 or resultTabButton1 chooses
 * between two grids. RefreshResultGrids re-runs a header check-box click on one grid,
 * TryCountSelectedRow records a selected row in the matching header and reports whether a
 * selection exists, and OnResultTabChanged enables the result buttons after a tab change. Most
 * methods catch exceptions and write them to logger under a tag string instead of rethrowing, and
 * the dialog methods show their forms through cGlobal.MainForm.ShowExternalForm.
 */
namespace CalsaDex.UserControls
{
    using ElreTia;
    using Microsoft.Win32;
    using Newtonsoft.Json;
    using CalsaDex.Nags;
    using CalsaDex.Properties;
    using System;
    using System.Security.AccessControl;
    using System.Windows.Forms;

    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Re-applies the header check-box state b to the result grid chosen by c (0 to 7). A grid
        /// is touched only if it exists and has rows. For such a grid, the header is first set to
        /// the opposite of b, and then HandleCheckBoxCellClick is called with column 0 and row -1,
        /// the row index DataGridView uses for the column header. After that the grid's action
        /// update runs, the header is set to b, and the grid repaints. Null or empty grids, and any
        /// c outside 0 to 7, leave everything unchanged.
        /// </summary>
        private void RefreshResultGrids(bool b, int c)
        {
            // c is the result-grid index, and every case returns at its end, so one call touches
            // at most one grid.
            switch (c)
            {
                case 0:
                    if ((this.dataGridView1 != null) && (this.dataGridView1.Rows.Count > 0))
                    {
                        // The header holds !b while HandleCheckBoxCellClick runs, and the later
                        // SetAllSelected(b) gives it its final value.
                        this.gridHeader1.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView1, this.gridHeader1, 0, -1);
                        // For index 0 the action update runs while the header still holds !b.
                        // Every other index sets the header to b first and runs its update
                        // afterwards.
                        this.UpdateGrid1Actions();
                        this.gridHeader1.SetAllSelected(b);
                        // Refresh invalidates and repaints the grid, so the check boxes show the
                        // new state.
                        this.dataGridView1.Refresh();
                    }
                    return;

                case 1:
                    if ((this.dataGridView2 != null) && (this.dataGridView2.Rows.Count > 0))
                    {
                        this.gridHeader2.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView2, this.gridHeader2, 0, -1);
                        this.gridHeader2.SetAllSelected(b);
                        this.UpdateGrid2Actions();
                        this.dataGridView2.Refresh();
                    }
                    return;

                // Index 2 pairs dataGridView3 and gridHeader3 with UpdateGrid4Actions.
                case 2:
                    if ((this.dataGridView3 != null) && (this.dataGridView3.Rows.Count > 0))
                    {
                        this.gridHeader3.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView3, this.gridHeader3, 0, -1);
                        this.gridHeader3.SetAllSelected(b);
                        this.UpdateGrid4Actions();
                        this.dataGridView3.Refresh();
                    }
                    return;

                // Index 3 pairs dataGridView4 with gridHeader5 and UpdateGrid3Actions. From here
                // on, the header numbers no longer match the grid numbers.
                case 3:
                    if ((this.dataGridView4 != null) && (this.dataGridView4.Rows.Count > 0))
                    {
                        this.gridHeader5.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView4, this.gridHeader5, 0, -1);
                        this.gridHeader5.SetAllSelected(b);
                        this.UpdateGrid3Actions();
                        this.dataGridView4.Refresh();
                    }
                    return;

                // Index 4 continues the same offset: dataGridView5 uses gridHeader6, and index 5
                // uses dataGridView6 with gridHeader7.
                case 4:
                    if ((this.dataGridView5 != null) && (this.dataGridView5.Rows.Count > 0))
                    {
                        this.gridHeader6.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView5, this.gridHeader6, 0, -1);
                        this.gridHeader6.SetAllSelected(b);
                        this.UpdateGrid5Actions();
                        this.dataGridView5.Refresh();
                    }
                    return;

                case 5:
                    if ((this.dataGridView6 != null) && (this.dataGridView6.Rows.Count > 0))
                    {
                        this.gridHeader7.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView6, this.gridHeader7, 0, -1);
                        this.gridHeader7.SetAllSelected(b);
                        this.UpdateGrid6Actions();
                        this.dataGridView6.Refresh();
                    }
                    return;

                case 6:
                    // Index 6 covers two grids. With resultTabButton2 unchecked it works on
                    // dataGridView7 and gridHeader12. When checked, it works on dataGridView8 and
                    // gridHeader13 with SLqGpSEXrNt as the update step.
                    if (!this.resultTabButton2.Checked)
                    {
                        if ((this.dataGridView7 != null) && (this.dataGridView7.Rows.Count > 0))
                        {
                            this.gridHeader12.SetAllSelected(!b);
                            this.HandleCheckBoxCellClick(this.dataGridView7, this.gridHeader12, 0, -1);
                            this.gridHeader12.SetAllSelected(b);
                            this.UpdateGrid7Actions();
                            this.dataGridView7.Refresh();
                        }
                    }
                    else if ((this.dataGridView8 != null) && (this.dataGridView8.Rows.Count > 0))
                    {
                        this.gridHeader13.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView8, this.gridHeader13, 0, -1);
                        this.gridHeader13.SetAllSelected(b);
                        this.SLqGpSEXrNt();
                        this.dataGridView8.Refresh();
                    }
                    return;

                case 7:
                    // Index 7 is split the same way by resultTabButton1. Unchecked means
                    // dataGridView9 with gridHeader10 and T37GpDriXpe; checked means
                    // dataGridView10 with gridHeader11 and HaXGpVUYK2a.
                    if (!this.resultTabButton1.Checked)
                    {
                        if ((this.dataGridView9 != null) && (this.dataGridView9.Rows.Count > 0))
                        {
                            this.gridHeader10.SetAllSelected(!b);
                            this.HandleCheckBoxCellClick(this.dataGridView9, this.gridHeader10, 0, -1);
                            this.gridHeader10.SetAllSelected(b);
                            this.T37GpDriXpe();
                            this.dataGridView9.Refresh();
                        }
                    }
                    else if ((this.dataGridView10 != null) && (this.dataGridView10.Rows.Count > 0))
                    {
                        this.gridHeader11.SetAllSelected(!b);
                        this.HandleCheckBoxCellClick(this.dataGridView10, this.gridHeader11, 0, -1);
                        this.gridHeader11.SetAllSelected(b);
                        this.HaXGpVUYK2a();
                        this.dataGridView10.Refresh();
                    }
                    return;
            }
        }
       
        /// <summary>
        /// Records the d-th selected row of grid b in the header picked by e, and returns whether a
        /// selection exists. e maps as follows: -1 is gridHeader8, 0 to 2 are gridHeader1 to
        /// gridHeader3, 3 to 5 are gridHeader5 to gridHeader7, 6 and 7 are the toggle-chosen header
        /// pairs, and 8 is gridHeader4. With c true the row is counted and false is returned. With
        /// c false nothing changes and true is returned for every handled e. No selected rows, or
        /// an e outside -1 to 8, gives false.
        /// </summary>
        private bool TryCountSelectedRow(ref DataGridView b, bool c, int d, int e)
        {
            bool flag = false;
            // Every case below sits inside this test, so every case can rely on at least one
            // selected row.
            if (b.SelectedRows.Count > 0)
            {
                // d indexes SelectedRows, not Rows, so it must be below SelectedRows.Count. This
                // lookup is outside any try, so a bad d throws to the caller. key is the row's
                // position in the whole grid and is what gets stored in the header's selected-row
                // collection.
                int key = b.SelectedRows[d].Index;
                switch (e)
                {
                    // The -1 index only adjusts gridHeader8's count and, unlike the other indexes,
                    // stores no row key.
                    case -1:
                        if (c)
                        {
                            try
                            {
                                // If the stored count already reaches the grid's row count, it is
                                // set to exactly that count; for example, 7 stored for 5 rows
                                // becomes 5. Below that, the count grows by one only while flag4
                                // is set, so 3 of 5 becomes 4, and with flag4 clear it stays at 3.
                                if (this.gridHeader8.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader8.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader8.SetSelectedCount(this.gridHeader8.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception)
                            {
                                this.logger.WriteLog("MarkAsReadClick(3)", "Exception : " + exception.Message);
                            }
                        }
                        else if ((this.gridHeader8.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            // Because SelectedRows.Count is above zero here, this test always
                            // holds, so with c false the result is true whatever the header count
                            // is.
                            flag = true;
                        }
                        return flag;

                    // Indexes 0 to 3 and 5 to 8 follow the same pattern: store the key if it is
                    // new, then clamp or increment the count.
                    case 0:
                        if (c)
                        {
                            try
                            {
                                // The key is added only when absent, so a row index is stored
                                // once. The count, however, is adjusted whether or not the key was
                                // new. For example, two calls for the same row with flag4 set and
                                // 5 rows take the count from 0 to 1 and then to 2.
                                if (!this.gridHeader1.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader1.GetSelectedRows().Add(key, string.Empty);
                                }
                                // This is the same clamp-or-increment rule as for gridHeader8,
                                // applied after the key is stored.
                                if (this.gridHeader1.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader1.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader1.SetSelectedCount(this.gridHeader1.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception2)
                            {
                                // A failure inside the counting block is logged with a per-index
                                // tag and the method still returns false. A key added before the
                                // failure stays in the header.
                                this.logger.WriteLog("MarkAsReadClick(0)", "Exception : " + exception2.Message);
                            }
                        }
                        else if ((this.gridHeader1.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 1:
                        if (c)
                        {
                            try
                            {
                                if (!this.gridHeader2.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader2.GetSelectedRows().Add(key, string.Empty);
                                }
                                if (this.gridHeader2.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader2.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader2.SetSelectedCount(this.gridHeader2.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception3)
                            {
                                this.logger.WriteLog("MarkAsReadClick(1)", "Exception : " + exception3.Message);
                            }
                        }
                        else if ((this.gridHeader2.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 2:
                        if (c)
                        {
                            try
                            {
                                if (!this.gridHeader3.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader3.GetSelectedRows().Add(key, string.Empty);
                                }
                                if (this.gridHeader3.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader3.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader3.SetSelectedCount(this.gridHeader3.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception4)
                            {
                                this.logger.WriteLog("MarkAsReadClick(2)", "Exception : " + exception4.Message);
                            }
                        }
                        else if ((this.gridHeader3.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 3:
                        if (c)
                        {
                            try
                            {
                                // Index 3 records into gridHeader5, the header that
                                // RefreshResultGrids pairs with dataGridView4.
                                if (!this.gridHeader5.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader5.GetSelectedRows().Add(key, string.Empty);
                                }
                                if (this.gridHeader5.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader5.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader5.SetSelectedCount(this.gridHeader5.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception5)
                            {
                                this.logger.WriteLog("MarkAsReadClick(3)", "Exception : " + exception5.Message);
                            }
                        }
                        else if ((this.gridHeader5.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 4:
                        if (c)
                        {
                            try
                            {
                                if (!this.gridHeader6.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader6.GetSelectedRows().Add(key, string.Empty);
                                }
                                // Index 4 alone looks at the row's first cell before incrementing.
                                // An unchecked row adds one even with flag4 clear, while a checked
                                // row adds one only when flag4 is set.
                                if (this.gridHeader6.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader6.SetSelectedCount(b.Rows.Count);
                                }
                                else
                                {
                                    // Convert.ToBoolean returns false for a null value, so an
                                    // empty cell counts as unchecked. A value it cannot convert
                                    // throws, and the catch below logs it.
                                    bool isChecked = Convert.ToBoolean(b.SelectedRows[d].Cells[0].Value);
                                    if (!isChecked || this.flag4)
                                    {
                                        this.gridHeader6.SetSelectedCount(this.gridHeader6.GetSelectedCount() + 1);
                                    }
                                }
                            }
                            catch (Exception exception6)
                            {
                                this.logger.WriteLog("MarkAsReadClick(5)", "Exception : " + exception6.Message);
                            }
                        }
                        else if ((this.gridHeader6.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 5:
                        if (c)
                        {
                            try
                            {
                                if (!this.gridHeader7.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader7.GetSelectedRows().Add(key, string.Empty);
                                }
                                if (this.gridHeader7.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader7.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader7.SetSelectedCount(this.gridHeader7.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception7)
                            {
                                this.logger.WriteLog("MarkAsReadClick(7)", "Exception : " + exception7.Message);
                            }
                        }
                        else if ((this.gridHeader7.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 6:
                        if (c)
                        {
                            try
                            {
                                // The header is chosen by the same toggle RefreshResultGrids uses
                                // for index 6: resultTabButton2 unchecked records into
                                // gridHeader12, and checked records into gridHeader13.
                                if (!this.resultTabButton2.Checked)
                                {
                                    if (!this.gridHeader12.GetSelectedRows().ContainsKey(key))
                                    {
                                        this.gridHeader12.GetSelectedRows().Add(key, string.Empty);
                                    }
                                    if (this.gridHeader12.GetSelectedCount() >= b.Rows.Count)
                                    {
                                        this.gridHeader12.SetSelectedCount(b.Rows.Count);
                                    }
                                    else if (this.flag4)
                                    {
                                        this.gridHeader12.SetSelectedCount(this.gridHeader12.GetSelectedCount() + 1);
                                    }
                                }
                                else
                                {
                                    if (!this.gridHeader13.GetSelectedRows().ContainsKey(key))
                                    {
                                        this.gridHeader13.GetSelectedRows().Add(key, string.Empty);
                                    }
                                    if (this.gridHeader13.GetSelectedCount() >= b.Rows.Count)
                                    {
                                        this.gridHeader13.SetSelectedCount(b.Rows.Count);
                                    }
                                    else if (this.flag4)
                                    {
                                        this.gridHeader13.SetSelectedCount(this.gridHeader13.GetSelectedCount() + 1);
                                    }
                                }
                            }
                            catch (Exception exception8)
                            {
                                this.logger.WriteLog("MarkAsReadClick(9)", "Exception : " + exception8.Message);
                            }
                        }
                        else if (!this.resultTabButton2.Checked)
                        {
                            // With c false, the header read here depends on the toggle, but the
                            // selected-row test makes the result true either way.
                            if ((this.gridHeader12.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                            {
                                flag = true;
                            }
                        }
                        else if ((this.gridHeader13.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    case 7:
                        if (c)
                        {
                            try
                            {
                                // This is the same split as index 6, driven by resultTabButton1:
                                // unchecked uses gridHeader10, and checked uses gridHeader11.
                                if (!this.resultTabButton1.Checked)
                                {
                                    if (!this.gridHeader10.GetSelectedRows().ContainsKey(key))
                                    {
                                        this.gridHeader10.GetSelectedRows().Add(key, string.Empty);
                                    }
                                    if (this.gridHeader10.GetSelectedCount() >= b.Rows.Count)
                                    {
                                        this.gridHeader10.SetSelectedCount(b.Rows.Count);
                                    }
                                    else if (this.flag4)
                                    {
                                        this.gridHeader10.SetSelectedCount(this.gridHeader10.GetSelectedCount() + 1);
                                    }
                                }
                                else
                                {
                                    if (!this.gridHeader11.GetSelectedRows().ContainsKey(key))
                                    {
                                        this.gridHeader11.GetSelectedRows().Add(key, string.Empty);
                                    }
                                    if (this.gridHeader11.GetSelectedCount() >= b.Rows.Count)
                                    {
                                        this.gridHeader11.SetSelectedCount(b.Rows.Count);
                                    }
                                    else if (this.flag4)
                                    {
                                        this.gridHeader11.SetSelectedCount(this.gridHeader11.GetSelectedCount() + 1);
                                    }
                                }
                            }
                            catch (Exception exception9)
                            {
                                this.logger.WriteLog("MarkAsReadClick(8)", "Exception : " + exception9.Message);
                            }
                        }
                        else if (!this.resultTabButton1.Checked)
                        {
                            if ((this.gridHeader10.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                            {
                                flag = true;
                            }
                        }
                        else if ((this.gridHeader11.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;

                    // Index 8 uses gridHeader4, which has no index in RefreshResultGrids.
                    case 8:
                        if (c)
                        {
                            try
                            {
                                if (!this.gridHeader4.GetSelectedRows().ContainsKey(key))
                                {
                                    this.gridHeader4.GetSelectedRows().Add(key, string.Empty);
                                }
                                if (this.gridHeader4.GetSelectedCount() >= b.Rows.Count)
                                {
                                    this.gridHeader4.SetSelectedCount(b.Rows.Count);
                                }
                                else if (this.flag4)
                                {
                                    this.gridHeader4.SetSelectedCount(this.gridHeader4.GetSelectedCount() + 1);
                                }
                            }
                            catch (Exception exception10)
                            {
                                this.logger.WriteLog("MarkAsReadClick(10)", "Exception : " + exception10.Message);
                            }
                        }
                        else if ((this.gridHeader4.GetSelectedCount() > 0) || (b.SelectedRows.Count > 0))
                        {
                            flag = true;
                        }
                        return flag;
                }
            }
            // Reached when no row is selected, or when e matches none of the cases.
            return false;
        }

        /// <summary>
        /// Handles a tabResults tab change by enabling Scan_Result_btnGo and ActionButton. Each
        /// per-tab branch enables them again when that tab's header reports a selected count above
        /// zero. Nothing here sets them to false, so both buttons stay enabled whichever tab is
        /// selected. Tabs 0 to 5 and 8 read the same headers as the matching e values in
        /// TryCountSelectedRow.
        /// </summary>
        private void OnResultTabChanged(object b, EventArgs c)
        {
            try
            {
                this.Scan_Result_btnGo.Enabled = true;
                this.ActionButton.Enabled = true;
                // The tab index is read fresh on each call, and an index above 8 skips every
                // branch.
                switch (this.tabResults.SelectedIndex)
                {
                    case 0:
                        if (this.gridHeader1.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 1:
                        if (this.gridHeader2.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 2:
                        if (this.gridHeader3.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 3:
                        if (this.gridHeader5.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 4:
                        if (this.gridHeader6.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 5:
                        if (this.gridHeader7.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 6:
                        // Tab 6 reads gridHeader9 and ignores resultTabButton2, whereas index 6 in
                        // the other two methods uses gridHeader12 or gridHeader13.
                        if (this.gridHeader9.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 7:
                        // Tab 7 follows resultTabButton1 the same way as index 7 elsewhere:
                        // unchecked reads gridHeader10, and checked reads gridHeader11.
                        if (!this.resultTabButton1.Checked)
                        {
                            if (this.gridHeader10.GetSelectedCount() > 0)
                            {
                                this.Scan_Result_btnGo.Enabled = true;
                                this.ActionButton.Enabled = true;
                            }
                        }
                        else if (this.gridHeader11.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;

                    case 8:
                        if (this.gridHeader4.GetSelectedCount() > 0)
                        {
                            this.Scan_Result_btnGo.Enabled = true;
                            this.ActionButton.Enabled = true;
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // A failure while reading a header count is logged here. By then both buttons have
                // already been enabled before the switch.
                this.logger.WriteLog("MarkAsReadClick(30)", exception.Message);
            }
        }
      

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the limit reminder dialog with zero fixed traces and the control's total item
        /// count as the traces left. For example, an m_TotalItemCount of 42 gives TracesFixed 0 and
        /// TracesLeft 42. The form goes to cGlobal.MainForm.ShowExternalForm with true, and any
        /// exception from building or showing it is logged, not rethrown.
        /// </summary>
        private void ShowLimitReminder()
        {
            try
            {
                frmLimitReminder lLimitReminderFrm = new frmLimitReminder();
                lLimitReminderFrm.TracesFixed = 0;
                lLimitReminderFrm.TracesLeft = this.m_TotalItemCount;
                // Showing is handed to the main form, and this control keeps no reference to the
                // dialog after the call.
                cGlobal.MainForm.ShowExternalForm(lLimitReminderFrm, true);
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("MarkAsReadClick(22)", ex.Message);
            }
        }     

      
        /// <summary>
        /// Opens frmRegistration_NL, built with true, through the main form's ShowExternalForm. Any
        /// failure is logged under its own tag and not passed to the caller.
        /// </summary>
        private void ShowRegistrationForm()
        {
            try
            {              
                frmRegistration_NL openFrmRegistration_NL = new frmRegistration_NL(true);
                cGlobal.MainForm.ShowExternalForm(openFrmRegistration_NL, true);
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
        /// Public entry that shows the AfterFree24HoursCleanNag dialog through
        /// cGlobal.MainForm.ShowExternalForm. Any exception from creating or showing it is logged
        /// instead of reaching the caller.
        /// </summary>
        public void showAfter24HoursFreeClean()
        {
            try
            {
                AfterFree24HoursCleanNag freeCleanNag = new AfterFree24HoursCleanNag();
                cGlobal.MainForm.ShowExternalForm(freeCleanNag, true);
            }
            catch (System.Exception ex)
            {
                logger.WriteLog("MarkAsReadClick(18)", ex.Message);
            }
            
        }
    }
}
