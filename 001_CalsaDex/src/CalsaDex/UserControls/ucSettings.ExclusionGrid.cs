/*
 * Removes exclusion entries from a database list and drives the exclusion grid on the settings
 * control. Each removal helper loads a fresh cExclusionList, deletes one entry through its Id,
 * disposes it and reports success as a bool. The grid handlers repaint the header and track the
 * hot, pressed and normal look of the per-row image buttons. They also enable or disable a row's
 * button as a cell value changes and remove rows either on request or after a cancelled
 * validation. The handlers share state with the rest of the control through gvExclusionlist,
 * validationResult and several flag and index fields, and every handler logs exceptions through
 * oLogger instead of rethrowing them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    #region User Control

    public partial class ucSettings : UserControl
    {
        // helper function to remove exlusions from database

        #region Exclusion from database
        private bool RemoveExclusion(string exclusion)
        {
            // Stays false unless Delete runs and reports success, so empty input, an empty table
            // or no match all return false.
            bool isdeleted = false;
            ElreTia.cExclusionList _ExclList;
            // Null or empty text returns false at once, without loading the list.
            if (!string.IsNullOrEmpty(exclusion))
            {
                try
                {
                    _ExclList = new ElreTia.cExclusionList();
                    // Load fills ExclusionTable with the whole stored list, which the filter below
                    // is run against.
                    _ExclList.Load();
                    if (null != _ExclList)
                    {
                        // An empty table skips the lookup, but the list is still disposed below.
                        if (_ExclList.ExclusionTable.Rows.Count > 0)
                        {
                            // The filter expression for DataTable.Select is the exclusion text,
                            // after one replacement, placed between two fixed pieces.
                            DataRow[] results = _ExclList.ExclusionTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830243994) + exclusion.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294743555), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653233746)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575037689));
                            //update row state  to Delete
                            if (results != null)
                            {
                                if (results.Length > 0)
                                {
                                    // Only the first match is deleted; its Id is taken from the
                                    // first column of the row, so if two rows match, one of them
                                    // stays in the database.
                                    int Id = Convert.ToInt32(results[0].ItemArray[0]);
                                    _ExclList.Id = Id;
                                    // Delete acts on whatever Id is set on the list object, so the
                                    // Id must be assigned first.
                                    isdeleted = _ExclList.Delete();
                                }
                                results = null;
                            }
                        }
                        _ExclList.Dispose();
                        _ExclList = null;
                    }
                }
                catch (Exception ex)
                {
                    // On an exception the message is logged and isdeleted keeps whatever value it
                    // had reached.
                    oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213658285), ex.Message);
                }
                return isdeleted;
            }
            else
            {
                return isdeleted;
            }
        }
        #endregion

        #region Exclusion from database by Id
        /// <summary>
        /// Unlike RemoveExclusion, this method does not check that the Id is present in the table;
        /// it only requires the table to have at least one row.
        /// </summary>
        private bool RemoveExclusionById(int Id)
        {
            bool isdeleted = false;
            ElreTia.cExclusionList _ExclList;
            try
            {
                _ExclList = new ElreTia.cExclusionList();
                _ExclList.Load();
                if (null != _ExclList)
                {
                    // With no rows loaded, Delete is never called and the result stays false.
                    if (_ExclList.ExclusionTable.Rows.Count > 0)
                    {
                        _ExclList.Id = Id;
                        isdeleted = _ExclList.Delete();
                    }
                    _ExclList.Dispose();
                    _ExclList = null;
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12493585), ex.Message);
            }
            return isdeleted;
        }
        #endregion

        #region hot,highlight effect on delete button of each row of grid

        /// <summary>
        /// The dgvView argument is not used; the state is always applied to gvExclusionlist.
        /// </summary>
        private void SetButtonState(DataGridView dgvView, int row, int col, System.Windows.Forms.VisualStyles.PushButtonState state)
        {
            // Negative indexes come from the header row or header column and are ignored.
            try
            {
                // Set button state of specified cell
                if (row > -1 && col > -1)
                {
                    // The column type must match DataGridViewImageButtonAddColumn exactly, so a
                    // subclass of that column type is not matched.
                    if (gvExclusionlist.Columns[col].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
                    {
                        DataGridViewImageButtonCell button = (DataGridViewImageButtonCell)gvExclusionlist.Rows[row].Cells[col];
                        // A disabled button keeps its Disabled look, so hovering or clicking
                        // cannot make it appear active again.
                        if (button.Enabled)
                        {
                            button.ButtonState = state;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830244184), ex.Message);
            }
        }

        private void myGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Pressed is set on mouse down; mouse up and mouse leave both return the button to
            // Normal.
            SetButtonState(gvExclusionlist, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Pressed);
        }

        private void myGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            SetButtonState(gvExclusionlist, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Hot);
        }

        private void myGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            SetButtonState(gvExclusionlist, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        private void myGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetButtonState(gvExclusionlist, e.RowIndex, e.ColumnIndex, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        private void myGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A RowIndex of -1 marks the column header row, which is drawn by
                // DataGridViewCustomHeaderPainter with the grid header image; other cells are left
                // to default painting.
                if (e.RowIndex == -1)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e);
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955215907), ex.Message);
            }
        }

        #endregion

        #region cell state for each row of clear button of grid

        private void myGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only changes in one named column matter, and a value there turns off the button
                // cell of another named column in the same row.
                if (gvExclusionlist.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12496009))
                {
                    // A non-null value disables that button and shows it as Disabled, and clearing
                    // the value back to null enables it again with a Normal look.
                    if (gvExclusionlist.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        ((DataGridViewImageButtonAddCell)gvExclusionlist.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002473727)]).Enabled = false;
                        ((DataGridViewImageButtonAddCell)gvExclusionlist.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688402455)]).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
                    }
                    else
                    {
                        ((DataGridViewImageButtonAddCell)gvExclusionlist.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941873332)]).Enabled = true;
                        ((DataGridViewImageButtonAddCell)gvExclusionlist.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918847242)]).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
                    }
                    // Invalidate forces a repaint so the new button state shows at once.
                    gvExclusionlist.Invalidate();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917819370), ex.Message);
            }
        }

        private void myGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing a dirty cell straight away makes CellValueChanged fire as soon as the
                // value is edited, rather than only when focus leaves the cell.
                if (gvExclusionlist.IsCurrentCellDirty)
                {
                    gvExclusionlist.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986883077), ex.Message);
            }

        }

        #endregion

        #region to handle exception if any since default gridview is well equiped with error handling mechanism
        private void myGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its default error dialog; the
            // exception message is only logged.
            oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187340166), e.Exception.Message);
        }
        #endregion

        #region cell editing event of gridview

        #region To be triggered before deleing a row from the grid
        private void myGridView_UserDeletingRow(object sender, EventArgs e)
        {
            try
            {
                if (gvExclusionlist != null)
                {
                    if (gvExclusionlist.CurrentCell != null)
                    {
                        //Get Cancel value of event handlers: the grid's own deletion passes its args and removes the
                        //row itself afterwards, so only a call without them (the remove button) removes it here
                        zgmkrpTMMl = new DataGridViewCellCancelEventArgs(gvExclusionlist.CurrentCell.ColumnIndex, gvExclusionlist.CurrentCell.RowIndex) { Cancel = e is DataGridViewRowCancelEventArgs };

                        // A removal of the current row moves focus back to the grid.
                        if (!zgmkrpTMMl.Cancel)
                        {
                            //remove row
                            gvExclusionlist.Rows.RemoveAt(gvExclusionlist.CurrentCell.RowIndex);
                            gvExclusionlist.Focus();
                        }
                        else
                        {
                            // When the grid deletes the row itself, W87kHffyc2 is set only if a
                            // validation result is pending.
                            if (validationResult != DialogResult.None)
                            {
                                //mark delete flag
                                W87kHffyc2 = true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546410082), ex.Message);
            }
        }
        #endregion

        #region Called to remove row from index
        private void RemoveRowAt(int _RowIndex)
        {
            try
            {
                // An invalid index throws and is logged rather than passed to the caller.
                gvExclusionlist.Rows.RemoveAt(_RowIndex);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616447871), ex.Message);
            }
        }
        #endregion

        #region Invoked when a new row is deleted/removed from the grid
        private void ReloadRowsOnDelete()
        {
            try
            {
                // Only acts after a validation that ended in Cancel; any other result leaves the
                // grid and fields unchanged.
                if (validationResult == DialogResult.Cancel)
                {
                    // A negative Ljuk2foY5n means no row is pending removal.
                    if (Ljuk2foY5n >= 0)
                    {
                        if (acakxnT3OA == false)
                        {
                            // The flag is set before RemoveAt, so a call made during the removal
                            // finds it true and does not remove a second row.
                            acakxnT3OA = true;
                            gvExclusionlist.Rows.RemoveAt(Ljuk2foY5n);
                        }
                        // The index, the flag and validationResult are reset so the next cancelled
                        // validation starts clean.
                        Ljuk2foY5n = -1;
                        acakxnT3OA = false;
                    }
                    validationResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002476727), ex.Message);
            }
        }
        #endregion

        #region Invoked when a new row is created in the grid
        private void gridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Only rows with exactly five cells are handled; rows with any other cell count
                // are left as they are.
                if (gvExclusionlist.Rows[e.RowIndex].Cells.Count == 5)
                {
                    // A committed row gets the delete icon for all three button images, so the
                    // icon looks the same in every state.
                    if (!gvExclusionlist.Rows[e.RowIndex].IsNewRow)
                    {
                        ((DataGridViewImageButtonAddCell)gvExclusionlist.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118886204)]).LoadOtherImages(CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete);
                    }
                    else
                    {
                        // The grid's new-row placeholder gets a fixed text in column 1 instead of
                        // button images.
                        gvExclusionlist[1, e.RowIndex].Value = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986136882);
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993262680), ex.Message);
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
