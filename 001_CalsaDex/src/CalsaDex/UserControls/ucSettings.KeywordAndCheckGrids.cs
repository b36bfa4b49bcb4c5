/*
 * Drives the settings control's grids: a keyword exclusion grid (gvExclusionlist), an
 * excluded-folders grid (gvExcludedFolders) with an image-button delete column, and a check-box
 * grid whose header cell gvHistoryHeader holds a select-all flag, a dictionary of selected row
 * indexes and a selected count. Folder deletions are written to the stored scan options first, and
 * the grid row is removed only after that succeeds. Clicks on the check grid flow through
 * ToggleRowCheck and CheckGrid_MouseUp, which keep the check values, the dictionary and the count
 * in step. The count then decides, through GetCheckAllState, which items of the h58kOZrGuE menu
 * are enabled, and decides whether EnableHistoryButtons gets true or false. Each handler catches
 * its own exceptions and logs only the message.
 */
using cMGCcLTn6CnneXGbCHKn;
using ElreTia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        /// <summary>
        /// Shows the new-keyword dialog through the main form and passes it the exclusion grid. It
        /// then rebuilds the grid and sets the controls from whether the rebuilt grid has any rows.
        /// </summary>
        private void lnkAddKeyword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmNewKeyword frmNewKeyword = new frmNewKeyword();
                frmNewKeyword.bIsVault = false;
                frmNewKeyword.PvDetails = this.gvExclusionlist;
                frmNewKeyword.DialogTitle = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471387283));
                frmNewKeyword.SaveButtonTitle = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575048399));
                frmNewKeyword.StartPosition = FormStartPosition.CenterParent;
                // The dialog is disposed as soon as ShowExternalForm returns, and the reload below
                // runs after that.
                this.oMainForm.ShowExternalForm(frmNewKeyword, true);
                frmNewKeyword.Dispose();
                frmNewKeyword = null;                
                // The grid is rebuilt before the row count is tested, so the test sees the
                // reloaded rows, not whatever the dialog left in the grid.
                this.LoadExclusionTable();
                if (this.gvExclusionlist.Rows.Count > 0)
                {
                    this.qqAkVCQFIP.Enabled = true;
                    this.lA2kDCTWuU.Text = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976789400));
                    this.qNPTbdswMy.Enabled = true;
                    this.enableDisableExcludedListBtn(false);
                }
                else
                {
                    this.qNPTbdswMy.Enabled = false;
                    this.lA2kDCTWuU.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the dialog or the reload ends up here. Only the message is
                // logged, and the controls keep whatever state they had reached.
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970907620), ex.Message);
            }
        }

        /// <summary>
        /// Appends one editable row and puts a starting value in column 1. It then moves the
        /// current cell of that row to column 2 when qNPTbdswMy is checked, or to column 3 when it
        /// is not, and opens that cell for editing.
        /// </summary>
        private void AddKeywordRow()
        {
            try
            {
                // Raising RowCount adds the row at the end, so RowCount - 1 is its index. For
                // example, 4 rows become 5 and the new row is index 4.
                this.gvExclusionlist.RowCount++;
                this.gvExclusionlist.Rows[this.gvExclusionlist.RowCount - 1].Cells[1].Value = rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294719911);
                int num = this.gvExclusionlist.RowCount - 1;
                this.gvExclusionlist.Rows[num].Cells[1].ReadOnly = false;
                if (this.qNPTbdswMy.Checked)
                {
                    this.oUtility.SetControlPropertyValue(this.gvExclusionlist, rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638440884), this.gvExclusionlist.Rows[num].Cells[2]);
                    // BeginEdit is posted with BeginInvoke instead of being called directly, so it
                    // runs on a later message-loop pass, after the cell change above has been
                    // handled. The true argument makes the edit select all of the cell's text.
                    this.gvExclusionlist.BeginInvoke(new delBoolCallback(this.gvExclusionlist.BeginEdit), new object[]
                    {
                        true
                    });
                }
                else
                {
                    // Same sequence as the checked branch, but the target is column 3 of the new
                    // row.
                    this.oUtility.SetControlPropertyValue(this.gvExclusionlist, rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052047011), this.gvExclusionlist.Rows[num].Cells[3]);
                    this.gvExclusionlist.BeginInvoke(new delBoolCallback(this.gvExclusionlist.BeginEdit), new object[]
                    {
                        true
                    });
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623789907), ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the exclusion grid each time the refresh event is raised.
        /// </summary>
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            this.LoadExclusionTable();
        }

        /// <summary>
        /// Acts only on a data cell of a DataGridViewImageButtonAddColumn. The named cell of that
        /// row must be in its delete state and the user must answer Yes. Only then is the folder
        /// removed from the stored options and afterwards from the grid.
        /// </summary>
        private void ExcludedFoldersGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the column-header row and ColumnIndex -1 is the row-header
                // column, so both are skipped. GetType().Equals accepts only that exact column
                // type, not a subclass.
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && this.gvExcludedFolders.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
                {
                    DataGridViewImageButtonCell dataGridViewImageButtonCell = (DataGridViewImageButtonCell)this.gvExcludedFolders.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Because && short-circuits, the confirmation box appears only when
                    // DeleteState is already true.
                    if (((DataGridViewImageButtonAddCell)this.gvExcludedFolders.Rows[e.RowIndex].Cells[rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434750840)]).DeleteState && cMessageBox.Show(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488896811)), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.Yes)
                    {
                        // Column 1 holds the folder path. Convert.ToString turns a null value into
                        // an empty string, so RemoveExcludedFolder never gets null.
                        string folderPath = System.Convert.ToString(this.gvExcludedFolders.Rows[e.RowIndex].Cells[1].Value);
                        // The grid row stays when RemoveExcludedFolder returns false, so a failed
                        // save leaves the row visible.
                        if (this.RemoveExcludedFolder(folderPath))
                        {
                            this.gvExcludedFolders.Rows.RemoveAt(e.RowIndex);
                            // An empty list takes the separate reset path in ResetExcludedFolderButtons instead of
                            // the re-enable path.
                            if (this.gvExcludedFolders.RowCount > 0)
                            {
                                // Rows are still left, so the restore-defaults button is enabled
                                // and iuNTaavi6O gets new text.
                                this.btnRestoreDefaults.Enabled = true;
                                this.iuNTaavi6O.Text = lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200787185));
                            }
                            else
                            {
                                this.ResetExcludedFolderButtons();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970907364), ex.Message);
            }
        }

        /// <summary>
        /// Loads the scan options, removes the matching cIncludeExcludeFolder from
        /// ExcludeFolderList and saves. It returns true once Save has run. That needs Load to
        /// succeed and both FileSystemScanOptions and ExcludeFolderList to be non-null; any gap
        /// returns false with nothing saved.
        /// </summary>
        private bool RemoveExcludedFolder(string folderPath)
        {
            bool result = false;
            try
            {
                // Replaces the shared cGlobal.oWhat2Search with a new instance on every call,
                // before the options are loaded.
                cGlobal.oWhat2Search = new ElreTia.cWhat2Search();
                cScanOptions cScanOptions = new cScanOptions();
                if (cScanOptions.Load())
                {
                    if (cScanOptions.FileSystemScanOptions != null)
                    {
                        if (cScanOptions.FileSystemScanOptions.ExcludeFolderList != null)
                        {
                            // Finding the entry depends on how cIncludeExcludeFolder compares. A
                            // new instance is built from the path and true, and the return value
                            // of Remove is not checked.
                            cScanOptions.FileSystemScanOptions.ExcludeFolderList.Remove(new cIncludeExcludeFolder(folderPath, true));
                            cScanOptions.Save();
                            result = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // After an exception, result stays false, so the caller keeps the grid row.
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381996592), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Shared by the four mouse handlers below. It changes ButtonState only for enabled
        /// image-button cells in data rows, so header cells, other columns and disabled buttons
        /// keep their look.
        /// </summary>
        private void SetImageButtonState(DataGridView grid, int rowIndex, int columnIndex, System.Windows.Forms.VisualStyles.PushButtonState state)
        {       
            try
            {               
                if (rowIndex > -1 && columnIndex > -1 && grid.Columns[columnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
                {               
                    DataGridViewImageButtonCell dataGridViewImageButtonCell = (DataGridViewImageButtonCell)grid.Rows[rowIndex].Cells[columnIndex];
                    if (dataGridViewImageButtonCell.Enabled)
                    {                        
                        dataGridViewImageButtonCell.ButtonState = state;
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213669621), ex.Message);
            }
        }

        /// <summary>
        /// Pressing the mouse shows the button as Pressed. Entering the cell shows it as Hot, and
        /// leaving or releasing the mouse returns it to Normal.
        /// </summary>
        private void ExcludedFoldersGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.SetImageButtonState(this.gvExcludedFolders, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Pressed);
        }

        private void ExcludedFoldersGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.SetImageButtonState(this.gvExcludedFolders, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Hot);
        }

        private void ExcludedFoldersGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.SetImageButtonState(this.gvExcludedFolders, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        /// <summary>
        /// Releasing the mouse sets Normal rather than Hot, even though the pointer is still over
        /// the cell.
        /// </summary>
        private void ExcludedFoldersGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.SetImageButtonState(this.gvExcludedFolders, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        /// <summary>
        /// Only the column-header row (RowIndex -1) is custom-painted here.
        /// </summary>
        private void ExcludedFoldersGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    // HeaderImage is a static setting shared with CheckGrid_CellPainting, so it is
                    // set again before every Paint call.
                    DataGridViewCustomHeaderPainter.HeaderImage = Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e);
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521814152), ex.Message);
            }
        }

        /// <summary>
        /// Gives the named cell of the row at e.RowIndex the delete icon for all three of its
        /// images. The placeholder new row is skipped.
        /// </summary>
        private void ExcludedFoldersGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (this.gvExcludedFolders.Rows[e.RowIndex].Cells.Count > 0 && !this.gvExcludedFolders.Rows[e.RowIndex].IsNewRow)
                {
                    ((DataGridViewImageButtonAddCell)this.gvExcludedFolders.Rows[e.RowIndex].Cells[rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955218557)]).LoadOtherImages(Properties.Resources.icon_delete, Properties.Resources.icon_delete, Properties.Resources.icon_delete);
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119792712), ex.Message);
            }
        }

        /// <summary>
        /// Forwards clicks in column 0 or the row-header column (-1) to ToggleRowCheck, together
        /// with gvHistoryHeader. Clicks in any other column are ignored.
        /// </summary>
        private void CheckGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex <= 0)
                {
                    this.ToggleRowCheck((DataGridView)sender, this.gvHistoryHeader, e.ColumnIndex, e.RowIndex);
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90175973), ex.Message);
            }
        }

        /// <summary>
        /// Keeps the check-column values, the selection dictionary and the count from GetSelectedCount in
        /// step: the count only rises while a row is newly selected and is held between 0 and
        /// grid.Rows.Count.
        /// </summary>
        private void ToggleRowCheck(System.Windows.Forms.DataGridView grid, cDataGridViewCheckBoxHeaderCell selection, int columnIndex, int rowIndex)
        {
            try
            {
                this.xpikl0Vbs9 = rowIndex;
                this.jgIkUJJhEf = rowIndex;
                bool flag = false;
                bool value = false;
                // Only column 0 changes check values. A row-header click (column -1) skips this
                // block and goes straight to the count bookkeeping below.
                if (columnIndex == 0)
                {
                    this.A80kEB3Te2 = false;
                    if (rowIndex == -1)
                    {
                        // A header click sets every row's box to the opposite of the current
                        // select-all state. The state is not changed inside the loop, so all rows
                        // get the same value. Every row index is also put in the dictionary.
                        for (int i = 0; i < grid.Rows.Count; i++)
                        {
                            grid.Rows[i].Cells[0].Value = !selection.IsSelectAll();
                            try
                            {
                                if (!selection.GetSelectedRows().ContainsKey(i))
                                {
                                    selection.GetSelectedRows().Add(i, string.Empty);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // If select-all was on, this click unticked every row, so the dictionary
                        // and the count are cleared. Otherwise the count becomes the row count;
                        // for example, 7 rows give a count of 7.
                        if (selection.IsSelectAll())
                        {
                            selection.GetSelectedRows().Clear();
                            selection.SetSelectedCount(0);
                        }
                        else
                        {
                            selection.SetSelectedCount(grid.Rows.Count);
                        }
                    }
                    else
                    {
                        // A null check value counts as unticked, so the first click on such a row
                        // ticks it.
                        if (grid.Rows[rowIndex].Cells[0].Value != null)
                        {
                            flag = (bool)grid.Rows[rowIndex].Cells[0].Value;
                        }
                        // The check value and the row selection are flipped together. R1FkW4LfTf
                        // records that this click selected the row, which lets the count rise
                        // below.
                        grid.Rows[rowIndex].Cells[0].Value = !flag;
                        grid.Rows[rowIndex].Selected = !flag;
                        if (grid.Rows[rowIndex].Selected)
                        {
                            this.R1FkW4LfTf = true;
                        }
                        value = !flag;
                        // After a tick, the select-all flag becomes true only if every other row
                        // is also ticked, and a null or false value stops the scan. For example,
                        // with rows 0 and 1 ticked, ticking row 2 of 3 gives true. An untick
                        // always passes false.
                        if (value)
                        {
                            for (int j = 0; j < grid.Rows.Count; j++)
                            {
                                if (j != rowIndex)
                                {
                                    if (grid.Rows[j].Cells[0].Value == null)
                                    {
                                        value = false;
                                        break;
                                    }
                                    if (!(bool)grid.Rows[j].Cells[0].Value)
                                    {
                                        value = false;
                                        break;
                                    }
                                }
                            }
                        }
                        selection.SetAllSelected(value);
                    }
                }
                grid.Refresh();
                if (rowIndex > -1)
                {
                    // For a selected row, the count rises by one only when the row is ticked,
                    // R1FkW4LfTf was set during this call and the count is below the row count.
                    // The index is added to the dictionary if it is absent.
                    if (grid.Rows[rowIndex].Selected)
                    {
                        bool flag2 = System.Convert.ToBoolean(grid.Rows[rowIndex].Cells[0].Value);
                        if (flag2 && this.R1FkW4LfTf)
                        {
                            if (selection.GetSelectedCount() < grid.Rows.Count)
                            {
                                selection.SetSelectedCount(selection.GetSelectedCount() + 1);
                            }
                        }
                        if (!selection.GetSelectedRows().ContainsKey(rowIndex))
                        {
                            selection.GetSelectedRows().Add(rowIndex, string.Empty);
                        }
                    }
                    else
                    {
                        // For a row that is not selected, a positive count drops by one and the
                        // index leaves the dictionary; for example, 2 becomes 1. A count of zero
                        // or less is pinned at 0.
                        if (selection.GetSelectedCount() <= 0)
                        {
                            selection.SetSelectedCount(0);
                        }
                        else
                        {
                            selection.SetSelectedCount(selection.GetSelectedCount() - 1);
                            selection.GetSelectedRows().Remove(rowIndex);
                        }
                    }
                }
                else if (rowIndex == -1 && columnIndex != 0)
                {
                    if (selection != null)
                    {
                        selection.SetSelectedCount(0);
                        selection.GetSelectedRows().Clear();
                        selection.SetAllSelected(false);
                    }
                    grid.Refresh();
                }
                // The history buttons follow the count alone, whichever branch ran above.
                if (selection.GetSelectedCount() > 0)
                {
                    this.EnableHistoryButtons(true);
                }
                else
                {
                    this.EnableHistoryButtons(false);
                }
                grid.Invalidate();
                // The flag is cleared on exit, so UpdateSelectionCount and the next call start
                // without it.
                this.R1FkW4LfTf = false;
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24178037), ex.Message);
            }
        }

        /// <summary>
        /// Paints only the header row, and passes the current select-all state so the header's
        /// check box matches gvHistoryHeader.
        /// </summary>
        private void CheckGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, this.gvHistoryHeader.IsSelectAll(), false);
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565077847), ex.Message);
            }
        }

        private void CheckGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                bool flag = false;
                flag = this.gvHistoryHeader.IsSelectAll();
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271894838), ex.Message);
            }
        }

        /// <summary>
        /// Ticks or unticks every row of gvHistory through ToggleRowCheck's header branch. It acts
        /// only for rowIndex -1 and a non-empty grid.
        /// </summary>
        private void SetAllRowsChecked(bool isChecked, int rowIndex)
        {
            int num = rowIndex;
            if (num == -1)
            {
                if (this.gvHistory != null && this.gvHistory.Rows.Count > 0)
                {
                    // The flag is first set to the opposite of isChecked, because the header
                    // branch gives rows the negation of IsSelectAll. For example, with isChecked
                    // true, the flag is set to false and then every row gets ticked. The flag is
                    // then set to isChecked.
                    this.gvHistoryHeader.SetAllSelected(!isChecked);
                    this.ToggleRowCheck(this.gvHistory, this.gvHistoryHeader, 0, -1);
                    this.gvHistoryHeader.SetAllSelected(isChecked);
                    this.gvHistory.Refresh();
                }
            }
        }

        /// <summary>
        /// A right click on a data row sets up menu items 0 to 2 and shows the menu at the pointer.
        /// A left click on a data row ticks every selected row and raises the count to match. Item
        /// 3 is hidden before either path.
        /// </summary>
        private void CheckGrid_MouseUp(object sender, MouseEventArgs e)
        {
            bool hasSelection = false;
            bool flag = false;
            System.Windows.Forms.DataGridView dataGridView = null;
            try
            {
                this.h58kOZrGuE.MenuItems[3].Visible = false;
                dataGridView = (System.Windows.Forms.DataGridView)sender;
                if (e.Button == MouseButtons.Right)
                {
                    if (dataGridView.HitTest(e.X, e.Y).RowIndex > -1)
                    {
                        if (dataGridView == null || dataGridView.Rows.Count <= 0)
                        {
                            this.h58kOZrGuE.MenuItems[0].Enabled = false;
                            this.h58kOZrGuE.MenuItems[1].Enabled = false;
                            this.h58kOZrGuE.MenuItems[2].Enabled = false;
                        }
                        else
                        {
                            this.h58kOZrGuE.MenuItems[0].Enabled = true;
                            this.h58kOZrGuE.MenuItems[1].Enabled = true;
                            this.h58kOZrGuE.MenuItems[2].Enabled = true;
                            // UpdateSelectionCount reads SelectedRows[0], so it is only called
                            // when the grid has selected rows.
                            hasSelection = dataGridView.SelectedRows.Count > 0 ? this.UpdateSelectionCount(ref dataGridView, false, 0, -1) : this.gvHistoryHeader.GetSelectedCount() > 0;
                        }
                        // Item 2 follows hasSelection alone, overriding the true set just above.
                        this.h58kOZrGuE.MenuItems[2].Enabled = hasSelection;
                        int num = this.GetCheckAllState(-1, ref dataGridView);
                        // State 1 (every row counted) disables item 0 and enables item 1. State 2
                        // (nothing counted) does the reverse. State 0 leaves the items as they
                        // were set above.
                        if (num.Equals(1))
                        {
                            this.h58kOZrGuE.MenuItems[0].Enabled = false;
                            this.h58kOZrGuE.MenuItems[1].Enabled = true;
                        }
                        else
                        {
                            num = this.GetCheckAllState(-1, ref dataGridView);
                            if (num.Equals(2))
                            {
                                this.h58kOZrGuE.MenuItems[1].Enabled = false;
                                this.h58kOZrGuE.MenuItems[0].Enabled = true;
                            }
                        }
                        // The menu opens at the click point, in the coordinates of the grid that
                        // raised the event.
                        this.h58kOZrGuE.Show((System.Windows.Forms.Control)sender, new System.Drawing.Point(e.X, e.Y));
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    // Only a click on a data row ticks the selected rows, so the header's
                    // untick-all is not undone here.
                    if (e.Button == MouseButtons.Left && dataGridView.HitTest(e.X, e.Y).RowIndex > -1)
                        {
                            if (dataGridView != null && dataGridView.Rows.Count > 0)
                            {
                                // Each selected row that is unticked gets ticked, and the count
                                // rises by one, capped at the row count. For example, 5 rows with
                                // a count of 3 and two newly ticked rows give 5, and a third would
                                // hold at 5.
                                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                                {
                                    bool flag2 = System.Convert.ToBoolean(dataGridView.SelectedRows[i].Cells[0].Value);
                                    if (!flag2)
                                    {
                                        dataGridView.SelectedRows[i].Cells[0].Value = true;
                                        if (this.gvHistoryHeader.GetSelectedCount() >= dataGridView.Rows.Count)
                                        {
                                            this.gvHistoryHeader.SetSelectedCount(dataGridView.Rows.Count);
                                        }
                                        else
                                        {
                                            this.gvHistoryHeader.SetSelectedCount(this.gvHistoryHeader.GetSelectedCount() + 1);
                                        }
                                    }
                                }
                                // The select-all flag turns true when every row is selected or
                                // when the count has reached the row count. Otherwise it is set
                                // false.
                                if (dataGridView.SelectedRows.Count.Equals(dataGridView.Rows.Count) || this.gvHistoryHeader.GetSelectedCount().Equals(dataGridView.Rows.Count))
                                {
                                    flag = true;
                                }
                                this.gvHistoryHeader.SetAllSelected(flag);
                                dataGridView.Refresh();
                            }
                        }
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271894868), ex.Message);
            }
        }

        /// <summary>
        /// Works only when rowIndex is -1. With increment false, it returns true when the count is
        /// positive or the grid has selected rows. With increment true, it adds one while
        /// R1FkW4LfTf is set and the count is below the row count, otherwise clamps the count to
        /// the row count, and returns false.
        /// </summary>
        private bool UpdateSelectionCount(ref System.Windows.Forms.DataGridView grid, bool increment, int selectedIndex, int rowIndex)
        {
            bool result = false;
            int index = grid.SelectedRows[selectedIndex].Index;
            if (rowIndex == -1)
            {
                if (increment)
                {
                    try
                    {
                        if (this.gvHistoryHeader.GetSelectedCount() < grid.Rows.Count)
                        {
                           
                            if (this.R1FkW4LfTf)
                            {
                                this.gvHistoryHeader.SetSelectedCount(this.gvHistoryHeader.GetSelectedCount() + 1);
                            }
                        }
                        else
                        {
                            this.gvHistoryHeader.SetSelectedCount(grid.Rows.Count);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Logs both strings with the message, and the count keeps whatever value
                        // it had.
                        this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413492689), rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549027508) + ex.Message);
                    }
                }
                else if (this.gvHistoryHeader.GetSelectedCount() > 0 || grid.SelectedRows.Count > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns 1 when the count equals the row count, 2 when the count is 0, and 0 otherwise or
        /// for any rowIndex other than -1. The row-count test comes first, so an empty grid with a
        /// count of 0 gives 1, not 2.
        /// </summary>
        private int GetCheckAllState(int rowIndex, ref System.Windows.Forms.DataGridView grid)
        {
            int result = 0;
            if (rowIndex == -1)
            {
                if (this.gvHistoryHeader.GetSelectedCount().Equals(grid.Rows.Count))
                {
                    result = 1;
                }
                else if (this.gvHistoryHeader.GetSelectedCount().Equals(0))
                {
                    result = 2;
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }

        private void CheckGrid_Changed(object sender, EventArgs e)
        {
            try
            {
                if (this.gvHistory.ColumnCount > 0)
                {
                }
            }
            catch (System.Exception ex)
            {
                this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009290294), ex.Message);
            }
        }

        /// <summary>
        /// Does nothing unless RowsValidate passes. An empty grid gets an information message built
        /// from three parts. Otherwise UpdateExclusionListEx saves the rows. Only on success does
        /// the user see a message, after which the grid is reloaded and qNPTbdswMy is re-enabled. A
        /// false result shows nothing here.
        /// </summary>
        private void SaveKeywords_Click(object sender, System.EventArgs e)
        {
            if (RowsValidate())
            {
                try
                {
                    string text = rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623793043);
                    if (this.gvExclusionlist.RowCount <= 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78426908)) + text + rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539950830), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                    else
                    {
                        bool saved = false;
                        saved = this.UpdateExclusionListEx();
                        if (saved)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549027292)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            this.LoadExclusionTable();
                            this.qNPTbdswMy.Enabled = true;
                            this.enableDisableExcludedListBtn(false);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions from saving or reloading are logged with the message only. No
                    // message box is shown for them.
                    this.oLogger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236462569), ex.Message);
                }
            }
        }
    }
}
