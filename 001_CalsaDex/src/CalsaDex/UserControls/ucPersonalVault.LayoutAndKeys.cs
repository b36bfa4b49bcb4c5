/*
 * Handles grid interaction and layout for the personal vault control. It refreshes data on user
 * request or from backgroundWorker6, and keeps the checkbox column (column 1) in step with a
 * cDataGridViewCheckBoxHeaderCell's selected-row map, count and all-selected flag. It also
 * previews a row's source, location and icon on arrow keys, and sizes columns by row count. The
 * selected count decides whether btnSecondary is enabled, so every click path must move the count
 * and the map together. Each handler catches its own exceptions and only writes them to
 * loggingProcessor, so a failure leaves the grid as it stood instead of reaching the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using ElreTia;
using System.ComponentModel;
using System.Data.SQLite;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        #region Personal Vault
        /// <summary>
        /// Main refresher method for personal vault user control, it queues up to personal info instance array and retrives it from the array
        /// and rebind on data grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///
        private void ucPersonalVault_OnUserInitiated(object sender, EventArgs e)
        {
            try
            {
                // Runs on the caller's thread, unlike backgroundWorker6_DoWork; any exception is
                // logged under the "Personal Vault" tag and swallowed.
                RefreshData();
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("Personal Vault", ex.Message);
            }
        }

        /// <summary>
        /// Receives the grid, its header cell and the clicked cell's coordinates; row -1 means the
        /// header was clicked. Only column 1 changes selection, but the refresh and button update
        /// below run for any column.
        /// </summary>
        private void PvGvDetails_CellContentClick(DataGridView d, cDataGridViewCheckBoxHeaderCell e, int col, int row)
        {
            try
            {

                bool status = false;
                bool checkAll = false;

                if (col == 1)
                {
                    D2yiycekRZ = false;
                    if (row == -1)
                    {
                        for (int i = 0; i < d.Rows.Count; i++)
                        {
                            // Every row gets the opposite of the current all-selected state, so an
                            // all-checked grid is cleared and any other state, even partly
                            // checked, becomes fully checked.
                            d.Rows[i].Cells[1].Value = e.IsSelectAll() == true ? false : true;
                            try
                            {
                                // Indexes are added even when rows are being unchecked; the Clear
                                // below then empties the map. Errors from the add are ignored so
                                // the loop reaches every row.
                                if (!e.GetSelectedRows().ContainsKey(i))
                                    e.GetSelectedRows().Add(i, string.Empty);
                            }
                            catch
                            {

                            }
                        }
                        // The all-checked flag is flipped with the rows, so the next header
                        // click does the opposite.
                        if (e.IsSelectAll() == true)
                        {
                            e.GetSelectedRows().Clear();
                            e.SetSelectedCount(0);
                            e.SetAllSelected(false);
                        }
                        else
                        {
                            // After the loop the map holds every index, so setting the count to
                            // Rows.Count keeps count and map equal.
                            e.SetSelectedCount(d.Rows.Count);
                            e.SetAllSelected(true);
                        }
                    }
                    else
                    {
                        // A checkbox cell that was never set holds null and is treated as
                        // unchecked.
                        if (d.Rows[row].Cells[1].Value != null)
                            status = (bool)d.Rows[row].Cells[1].Value;

                        d.Rows[row].Cells[1].Value = !status;
                        FSXiYOgZoI = !status;
                        checkAll = !status;
                        // The header becomes all-selected only if this click checked a row and
                        // every other row is already true; a null or false row ends the scan.
                        // Example: three rows with 0 and 2 checked, clicking row 1 leaves checkAll
                        // true and the count goes from 2 to 3. Unchecking any row always clears
                        // the flag.
                        if (checkAll == true)
                        {
                            for (int j = 0; j < d.Rows.Count; j++)
                            {
                                if (j != row)
                                {
                                    if (d.Rows[j].Cells[1].Value == null)
                                    {
                                        checkAll = false;
                                        break;
                                    }
                                    else if ((bool)d.Rows[j].Cells[1].Value == false)
                                    {
                                        checkAll = false;
                                        break;
                                    }
                                }
                            }
                        }
                        e.SetAllSelected(checkAll);

                        if (Convert.ToBoolean(d.Rows[row].Cells[1].Value))
                        {
                            // The count moves by one per single click. It only stays equal to the
                            // size of the checked-row map because rows that are already present are not
                            // counted twice in the normal click flow.
                            e.SetSelectedCount(e.GetSelectedCount() + 1);
                            if (!e.GetSelectedRows().ContainsKey(row))
                                e.GetSelectedRows().Add(row, string.Empty);
                        }
                        else
                        {
                            // Unchecking decrements the count and drops the row's index from the
                            // map.
                            e.SetSelectedCount(e.GetSelectedCount() - 1);
                            e.GetSelectedRows().Remove(row);
                        }
                    }
                }

                d.Refresh();
                d.Invalidate();
                // FSXiYOgZoI is set from the clicked row only while that click is processed, and
                // is reset here on every path that reaches this line.
                FSXiYOgZoI = false;

                // btnSecondary follows the count, not the map: it is enabled exactly when the
                // count is above zero.
                if (e.GetSelectedCount() > 0)
                {
                    btnSecondary.Enabled = true;
                }
                else
                {
                    btnSecondary.Enabled = false;
                }

                if (d.Rows.Count <= 0)
                {
                    // With no rows the header is marked all-selected. The next header click
                    // therefore takes the clearing branch: the row loop does nothing, and the map
                    // and count are reset to empty and zero.
                    e.SetAllSelected(true);
                }
                btnSecondary.Invalidate();
                d.Refresh();
      
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("PersonalVault_CellContentClick", ex.Message);
            }
        }

        /// <summary>
        /// Tracking key pressed for data grid with keyboard for up and down arrows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PvGvDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Only Up and Down are handled. e.Handled is never set, so the grid still moves
                // the current cell itself.
                if (e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down))
                {
                    if (PvGvDetails.RowCount > 0)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            // Index of the row the arrow moves toward, clamped to the last row.
                            // Example: five rows with the current row at 4, so Down keeps index 4
                            // and the labels show the same row again.
                            Int32 selectedCellCount = PvGvDetails.CurrentCell.RowIndex;
                            if (selectedCellCount < PvGvDetails.Rows.Count - 1)
                            {
                                selectedCellCount = selectedCellCount + 1;

                            }
                            lblSource.Visible = true;
                            lblLocation.Visible = true;
                            picIdentityIcon.Visible = true;
                            pnlIdentityIcon.Visible = true;
                            // Cells 7 and 6 feed the source and location labels, and cells 5 and 3
                            // go to GetSecureItemImageType to pick the icon; Convert.ToString
                            // turns a null cell value into an empty string.
                            lblSource.Text = "Source: " + Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[7].Value);
                            lblLocation.Text = "Location: " + Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[6].Value);

                            picIdentityIcon.Image = GetSecureItemImageType(Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[5].Value), Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[3].Value));
                        }
                        if (e.KeyCode == Keys.Up)
                        {
                            // Same preview as Down, clamped at row 0 instead of the last row.
                            Int32 selectedCellCount = PvGvDetails.CurrentCell.RowIndex;
                            if (selectedCellCount > 0)
                            {
                                selectedCellCount = selectedCellCount - 1;

                            }
                            lblSource.Visible = true;
                            lblLocation.Visible = true;
                            picIdentityIcon.Visible = true;
                            pnlIdentityIcon.Visible = true;
                            lblSource.Text = "Source: " + Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[7].Value);
                            lblLocation.Text = "Location: " + Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[6].Value);
                            picIdentityIcon.Image = GetSecureItemImageType(Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[5].Value), Convert.ToString(PvGvDetails.Rows[selectedCellCount].Cells[3].Value));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null CurrentCell, which occurs when no cell is current, ends here as a logged
                // exception.
                loggingProcessor.WriteLog("PersonalVault_KeyUp", ex.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any error is only logged, so RunWorkerCompleted still runs
        /// and calls SetVisibility whether or not RefreshData succeeded.
        /// </summary>
        private void backgroundWorker6_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                RefreshData();
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("backgroundWorker6_DoWork", ex.Message);
            }
        }

        private void backgroundWorker6_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // SetVisibility(false) is called regardless of the outcome reported in e.
                SetVisibility(false);
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("backgroundWorker6_RunWorkerCompleted", ex.Message);
            }
        }

        private void ucPersonalVault_Paint(object sender, EventArgs e)
        {
            try
            {
                // Every repaint of this control clears the global navigation flag, so a value set
                // elsewhere lasts only until the control next paints.
                cGlobal.IsNavigate = false;
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault Paint", ex.Message);
            }

        }

        private void ucPersonalVault_Resize(object sender, EventArgs e)
        {
            try
            {
                // Skipped until the grid has columns, so resizing before data is bound changes
                // nothing.
                if (PvGvDetails.ColumnCount > 0)
                {
                    AdjustGridColumns();
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault_Resize", ex.Message);
            }
        }

        #endregion

        #region Data Grid Fill

        private void AdjustGridColumns()
        {
            try
            {
                // More than seven rows selects the Large width setters, and seven or fewer the
                // ExtraLarge ones; each setter is passed to ControlExtensions.UIThread with this
                // control.
                if (PvGvDetails.Rows.Count > 7)
                {
                    ControlExtensions.UIThread(this, SetInfoHiddenColumnWidthLarge);
                    ControlExtensions.UIThread(this, SetInformationColumnWidthLarge);
                }
                else
                {
                    ControlExtensions.UIThread(this, SetInfoHiddenColumnWidthExtraLarge);
                    ControlExtensions.UIThread(this, SetInformationColumnWidthExtraLarge);
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("AdjustGridColumns", ex.Message);
            }
        }

        private void CheckDGPV_Count()
        {
            try
            {
                // Columns 1 and 6 are indexed, so the grid needs at least seven columns; with
                // fewer, the indexer throws and the exception is only logged.
                if (PvGvDetails.ColumnCount > 0)
                {
                    // Over three rows the widths are fixed at 25 and 40 pixels. With three or
                    // fewer they scale with the grid using integer division, for example a
                    // 700-pixel grid gives 70 and 100.
                    if (PvGvDetails.Rows.Count > 3)
                    {
                        ControlExtensions.UIThread(this, () =>
                        {
                            PvGvDetails.Columns[1].Width = 25;
                        });
                        ControlExtensions.UIThread(this, () =>
                        {
                            PvGvDetails.Columns[6].Width = 40;
                        });
                    }
                    else
                    {
                        ControlExtensions.UIThread(this, () =>
                        {
                            PvGvDetails.Columns[1].Width = PvGvDetails.Width / 10;
                        });
                        ControlExtensions.UIThread(this, () =>
                        {
                            PvGvDetails.Columns[6].Width = PvGvDetails.Width / 7;
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("CheckDGPV_Count", ex.Message);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components field is released here, and only when disposing; the base class
            // disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
