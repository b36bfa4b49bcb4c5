/*
 * Drives the check-box selection of the scanner's result grids from their context menus, and
 * paints some of their cells. Each result tab maps to a DataGridView and a
 * cDataGridViewCheckBoxHeaderCell, which keeps a selected count and a map of selected row indexes.
 * Tabs 6 and 7 each hold two grids, chosen by resultTabButton2 and resultTabButton1. Menu handlers
 * read tabResults.SelectedIndex and pass it to InvertChecks or Ob3GBzo8Sic; InvertChecks flips
 * column 0 of every row, adjusts the header cell and pushes the change in count onto
 * SelectedCountLbl. GetCheckState reads the same header cells back as a three-way state, and
 * OpenMenu_Click gathers file paths from dataGridView5 for OpenFiles to start. Every event handler
 * here catches its exceptions and writes them to logger.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Returns 1 when the header cell for tabIndex counts as many selected rows as grid has, 2
        /// when it counts none, and 0 for a partial selection, an index outside -1..8, or any
        /// exception. grid only supplies the row count; the ref is never reassigned. The header
        /// numbers do not follow the tab numbers: -1 reads gridHeader8, 3 reads gridHeader5 and 8
        /// reads gridHeader4.
        /// </summary>
        private int GetCheckState(int tabIndex, ref DataGridView grid)
        {
            int state = 0;
            int result;
            try
            {
                int count;
                if (tabIndex == -1)
                {
                    count = gridHeader8.GetSelectedCount();
                    // The equality test runs first, so an empty grid whose count is 0 gives 1, not
                    // 2, because 0 equals Rows.Count.
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader8.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 0)
                {
                    count = gridHeader1.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader1.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 1)
                {
                    count = gridHeader2.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader2.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 2)
                {
                    count = gridHeader3.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader3.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 3)
                {
                    count = gridHeader5.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader5.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 4)
                {
                    count = gridHeader6.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader6.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 5)
                {
                    count = gridHeader7.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader7.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else if (tabIndex == 6)
                {
                    // Tab 6 holds two grids: a checked resultTabButton2 picks gridHeader13,
                    // otherwise gridHeader12. This is the same pairing InvertChecks uses for
                    // dataGridView8 and dataGridView7.
                    if ((resultTabButton2.Checked))
                    {
                        count = gridHeader13.GetSelectedCount();
                        if ((count.Equals(grid.Rows.Count)))
                        {
                            state = 1;
                        }
                        else
                        {
                            count = gridHeader13.GetSelectedCount();
                            if ((count.Equals(0)))
                                state = 2;
                        }
                    }
                    else
                    {
                        count = gridHeader12.GetSelectedCount();
                        if ((count.Equals(grid.Rows.Count)))
                        {
                            state = 1;
                        }
                        else
                        {
                            count = gridHeader12.GetSelectedCount();
                            if ((count.Equals(0)))
                                state = 2;
                        }
                    }
                }
                else if (tabIndex == 7)
                {
                    // Tab 7 likewise: a checked resultTabButton1 picks gridHeader11, otherwise
                    // gridHeader10. These match dataGridView10 and dataGridView9 in InvertChecks.
                    if ((resultTabButton1.Checked))
                    {
                        count = gridHeader11.GetSelectedCount();
                        if ((count.Equals(grid.Rows.Count)))
                        {
                            state = 1;
                        }
                        else
                        {
                            count = gridHeader11.GetSelectedCount();
                            if ((count.Equals(0)))
                                state = 2;
                        }
                    }
                    else
                    {
                        count = gridHeader10.GetSelectedCount();
                        if ((count.Equals(grid.Rows.Count)))
                        {
                            state = 1;
                        }
                        else
                        {
                            count = gridHeader10.GetSelectedCount();
                            if ((count.Equals(0)))
                                state = 2;
                        }
                    }
                }
                else if (tabIndex == 8)
                {
                    // Tab 8 has a header cell here but no case in InvertChecks, so it can be read
                    // but not inverted.
                    count = gridHeader4.GetSelectedCount();
                    if ((count.Equals(grid.Rows.Count)))
                    {
                        state = 1;
                    }
                    else
                    {
                        count = gridHeader4.GetSelectedCount();
                        if ((count.Equals(0)))
                            state = 2;
                    }
                }
                else
                {
                    state = 0;
                }
            }
            catch (Exception ex)
            {
                // A null grid or header cell throws before state is assigned, so the method logs
                // and returns 0.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897453315), ex.Message);

            }
            result = state;
            return result;
        }

        /// <summary>
        /// Header cells get the shared header image, and column 8 gets a fixed localized caption.
        /// Column 1 gets a data-type icon from dataGridView6. Other columns keep default painting
        /// unless ToolTipView marks them handled.
        /// </summary>
        private void RegistryGrid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                Font font;
                Image icon;
                StringFormat format;
                Color textColor;
                if ((e.RowIndex == -1))
                {
                    // HeaderImage is set before each header paint. The select-all box is then
                    // drawn from gridHeader7, with false as the third argument.
                    DataGridViewCustomHeaderPainter.HeaderImage = global::CalsaDex.Properties.Resources.header_Grid_BG;
                    // The header painter always takes uPHG0Uj5iYR.IsSelectAll(), whichever grid
                    // raised the event.
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader7.IsSelectAll(), false);
                }

                if ((e.RowIndex != -1))
                {
                    e.Graphics.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Column 3 goes to ToolTipView with sender and e by ref. Since 3 matches
                    // neither 8 nor 1 below, the cell is then painted by default unless
                    // ToolTipView set e.Handled.
                    if ((e.ColumnIndex == 3))
                        ToolTipView(ref sender, ref e);
                    if ((e.ColumnIndex == 8))
                    {
                        // Column 8 paints only its background and then draws one localized string
                        // 4 pixels right and 8 down from the cell corner, ignoring the cell's own
                        // value. Setting e.Handled stops the grid from drawing the value over it.
                        e.PaintBackground(e.ClipBounds, true);
                        font = new Font(e.CellStyle.Font, global::System.Drawing.FontStyle.Regular);
                        e.Graphics.DrawString(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1504814497)), font, global::System.Drawing.Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }
                    else
                    {
                        if ((e.ColumnIndex == 1))
                        {
                            // Every part except the content foreground is painted, so the
                            // selection back colour and borders stay and the icon takes the place
                            // of the value.
                            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                            // The icon is looked up in dataGridView6 by the row index of the
                            // event. It is drawn at its own size, 5 pixels in from the cell's
                            // top-left corner.
                            icon = GetDataTypeImage(this.dataGridView6, e.RowIndex, 1, 2);
                            e.Graphics.DrawImage(icon, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, icon.Width, icon.Height));
                            format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            format.FormatFlags = StringFormatFlags.NoWrap;
                            format.LineAlignment = StringAlignment.Center;
                            format.Trimming = StringTrimming.Character;
                            textColor = Color.Empty;
                            if (this.dataGridView6.Rows[e.RowIndex].Selected)
                            {
                                textColor = e.CellStyle.SelectionForeColor;
                            }
                            else
                            {
                                textColor = e.CellStyle.ForeColor;
                            }
                            e.Handled = true;
                            // GetDataTypeImage must return an image nothing else keeps, since it
                            // is disposed here after a single draw.
                            icon.Dispose();
                            icon = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916280196), ex.Message);

            }
        }

        /// <summary>
        /// Inverts every row of the grid on the result tab shown; InvertChecks has no case for
        /// -1, so the tab index is passed as the tab menu items pass it.
        /// </summary>
        private void InvertAllTracked_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.InvertChecks(true, this.tabResults.SelectedIndex);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143361938), ex.Message);

            }
        }
        /// <summary>
        /// Same as InvertAllTracked_Click but with tracked false, so rows the inversion unchecks
        /// are not removed from the header cell's map of selected rows.
        /// </summary>
        private void InvertAllUntracked_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.InvertChecks(false, this.tabResults.SelectedIndex);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -827995551), ex.Message);

            }
        }
        /// <summary>
        /// Passes -1 as the tab index, the same index GetCheckState maps to gridHeader8.
        /// </summary>
        private void CheckAllTabs_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Ob3GBzo8Sic(true, -1);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199226759), ex.Message);

            }
        }
        /// <summary>
        /// Clears with the same -1 index as CheckAllTabs_Click.
        /// </summary>
        private void UncheckAllTabs_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Ob3GBzo8Sic(false, -1);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24249061), ex.Message);
            }
        }
        /// <summary>
        /// Reads the selected rows of dataGridView5, whichever grid the menu was opened over, takes
        /// the distinct paths in column 5 and opens them. The clicked menu item decides the mode.
        /// </summary>
        private void OpenMenu_Click(object sender, System.EventArgs e)
        {
            // The Hashtable serves as a set, with 0 as a dummy value, so a path shared by several
            // selected rows is opened once.
            Hashtable files = new Hashtable();
            DataGridView grid = null;
            try
            {
                grid = this.dataGridView5;
                if (grid != null && grid.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in grid.SelectedRows)
                    {
                        // Convert.ToString turns a null cell into an empty string. That key is
                        // still added, but OpenFiles skips it.
                        string path = Convert.ToString(row.Cells[5].Value);
                        if ((!files.ContainsKey(path)))
                            files.Add(path, 0);
                    }

                    // A match between the clicked item's text and a localized string gives mode 0;
                    // any other item gives mode 1. A sender that is not a MenuItem throws
                    // InvalidCastException, which is caught below, and nothing opens.
                    MenuItem item = (MenuItem)sender;
                    if ((item.Text.Equals(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-735545536 ^ -735295176)))))
                        this.OpenFiles(files, 0);
                    else
                        this.OpenFiles(files, 1);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75871793), ex.Message);

            }
        }
        /// <summary>
        /// Starts one process per non-empty key of files and returns true once all have started.
        /// The first failure stops the loop, logs and returns false, so later files are not opened.
        /// Hashtable enumeration order is unspecified, so which files those are is not fixed.
        /// </summary>
        private bool OpenFiles(Hashtable files, int mode)
        {
            string path = string.Empty;
            System.Collections.IDictionaryEnumerator entries;
            ProcessStartInfo startInfo;
            Process process;
            bool result;
            try
            {
                entries = files.GetEnumerator();
                while ((entries.MoveNext()))
                {
                    path = System.Convert.ToString(entries.Key);
                    if ((!string.IsNullOrEmpty(path)))
                    {
                        startInfo = new ProcessStartInfo();
                        // Mode 0 starts the path itself as FileName. Any other mode starts a fixed
                        // program and passes the path through a format string as its argument.
                        if ((mode == 0))
                        {
                            startInfo.FileName = path;
                        }
                        else
                        {
                            startInfo.FileName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187602886);
                            // Double quotes are removed from the path first, so the path cannot
                            // add quote characters of its own to the argument line.
                            startInfo.Arguments = string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800633328), path.Replace("\"", string.Empty));
                        }

                        process = new Process();
                        process.StartInfo = startInfo;
                        process.Start();
                        // Dispose releases only this Process object's resources; the started
                        // program keeps running.
                        process.Dispose();
                        process = null;
                        startInfo = null;
                    }
                    path = string.Empty;

                }

                result = true;

            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -522074482), ex.Message);

                result = false;
            }
            return result;
        }
        /// <summary>
        /// Does the same work as InvertAllTracked_Click: both invert only the grid of the shown
        /// tab. When no tab is selected, SelectedIndex is -1, which InvertChecks ignores.
        /// </summary>
        private void InvertTabTracked_Click(object sender, System.EventArgs e)
        {
            try
            {
                int tabIndex = 0;
                tabIndex = this.tabResults.SelectedIndex;
                this.InvertChecks(true, tabIndex);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119147830), ex.Message);

            }
        }
        private void InvertTabUntracked_Click(object sender, System.EventArgs e)
        {
            try
            {
                int tabIndex = 0;
                tabIndex = this.tabResults.SelectedIndex;
                this.InvertChecks(false, tabIndex);
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -522074238), ex.Message);

            }
        }
        /// <summary>
        /// After Ob3GBzo8Sic runs on the shown tab, the first context menu item is disabled and the
        /// second enabled. If Ob3GBzo8Sic throws, both items are left as they were.
        /// </summary>
        private void CheckTab_Click(object sender, System.EventArgs e)
        {
            try
            {
                int tabIndex = 0;
                tabIndex = this.tabResults.SelectedIndex;
                this.Ob3GBzo8Sic(true, tabIndex);
                this.contextMenu1.MenuItems[0].Enabled = false;
                this.contextMenu1.MenuItems[1].Enabled = true;
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1829980798), ex.Message);

            }
        }
        /// <summary>
        /// Mirror of CheckTab_Click: after clearing the tab, item 0 is enabled and item 1 disabled.
        /// </summary>
        private void UncheckTab_Click(object sender, System.EventArgs e)
        {
            try
            {
                int tabIndex = 0;
                tabIndex = this.tabResults.SelectedIndex;
                this.Ob3GBzo8Sic(false, tabIndex);
                this.contextMenu1.MenuItems[0].Enabled = true;
                this.contextMenu1.MenuItems[1].Enabled = false;
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278160792), ex.Message);

            }
        }


        /// <summary>
        /// Flips column 0 of every row of one tab's grid and keeps that tab's header cell count,
        /// selected-row map and select-all flag in step. It also moves SelectedCountLbl by the
        /// change in count. Nothing happens when tabIndex has no case or the chosen grid is null or
        /// empty. The label update is not inside a try here, so its exceptions reach the caller's
        /// handler.
        /// </summary>
        private void InvertChecks(bool tracked, int tabIndex)
        {
            System.Windows.Forms.DataGridView grid = null;
            cDataGridViewCheckBoxHeaderCell selection = null;
            int before, after, i;
            bool isChecked, allChecked;
            cz update;
            // Tab 3 pairs dataGridView4 with gridHeader5, and tab 4 pairs dataGridView5 with
            // gridHeader6. Tabs 6 and 7 each take one of two grids by their result tab buttons. A
            // grid with no rows leaves grid null.
            switch (tabIndex)
            {
                case 0:
                    if (this.dataGridView1 != null && this.dataGridView1.Rows.Count > 0)
                    {
                        grid = this.dataGridView1;
                        selection = this.gridHeader1;
                    }
                    break;
                case 1:
                    if (this.dataGridView2 != null && this.dataGridView2.Rows.Count > 0)
                    {
                        grid = this.dataGridView2;
                        selection = this.gridHeader2;
                    }
                    break;
                case 2:
                    if (this.dataGridView3 != null && this.dataGridView3.Rows.Count > 0)
                    {
                        grid = this.dataGridView3;
                        selection = this.gridHeader3;
                    }
                    break;
                case 3:
                    if (this.dataGridView4 != null && this.dataGridView4.Rows.Count > 0)
                    {
                        grid = this.dataGridView4;
                        selection = this.gridHeader5;
                    }
                    break;
                case 4:
                    if (this.dataGridView5 != null && this.dataGridView5.Rows.Count > 0)
                    {
                        grid = this.dataGridView5;
                        selection = this.gridHeader6;
                    }
                    break;
                case 5:
                    if (this.dataGridView6 != null && this.dataGridView6.Rows.Count > 0)
                    {
                        grid = this.dataGridView6;
                        selection = this.gridHeader7;
                    }
                    break;

                case 6:
                    if (this.resultTabButton2.Checked == false)
                    {
                        if (this.dataGridView7 != null && this.dataGridView7.Rows.Count > 0)
                        {
                            grid = this.dataGridView7;
                            selection = this.gridHeader12;
                        }
                    }
                    else
                    {
                        if (this.dataGridView8 != null && this.dataGridView8.Rows.Count > 0)
                        {
                            grid = this.dataGridView8;
                            selection = this.gridHeader13;
                        }
                    }
                    break;
                case 7:
                    if (this.resultTabButton1.Checked == false)
                    {
                        if (this.dataGridView9 != null && this.dataGridView9.Rows.Count > 0)
                        {
                            grid = this.dataGridView9;
                            selection = this.gridHeader10;
                        }
                    }
                    else
                    {
                        if (this.dataGridView10 != null && this.dataGridView10.Rows.Count > 0)
                        {
                            grid = this.dataGridView10;
                            selection = this.gridHeader11;
                        }
                    }
                    break;
                default:
                    break;
            }

            before = 0;
            after = 0;
            if (grid != null && grid.Rows.Count > 0)
            {
                // update carries this control and, further down, the new label total into the call
                // handed to SelectedCountLbl.UIThread.
                update = new cz();
                update.EmhTwdMWdXY = this;
                // before is the header count prior to flipping. The label later moves by the
                // difference rather than by a recount.
                before = selection.GetSelectedCount();
                for (i = 0; i < grid.Rows.Count; ++i)
                {
                    // Convert.ToBoolean reads a null cell as false, so an empty check cell becomes
                    // checked.
                    isChecked = System.Convert.ToBoolean(grid.Rows[i].Cells[0].Value);
                    if ((tracked == true))
                    {
                        if ((isChecked == true))
                        {
                            grid.Rows[i].Cells[0].Value = false;
                            try
                            {
                                if ((tabIndex >= 0))
                                {
                                    // Row indexes are the keys of the selected-row map. Removing
                                    // here and adding below keeps the map in step with the checked
                                    // rows on the tracked path.
                                    if ((selection.GetSelectedRows().ContainsKey(i)))
                                        selection.GetSelectedRows().Remove(i);
                                }

                                // The count drops by one per row unchecked and never goes below 0.
                                if ((selection.GetSelectedCount() > 0))
                                {
                                    selection.SetSelectedCount(selection.GetSelectedCount() - 1);
                                }
                                else
                                    selection.SetSelectedCount(0);
                            }
                            catch
                            {

                            }

                        }
                        else
                        {
                            grid.Rows[i].Cells[0].Value = true;
                            try
                            {
                                if ((tabIndex >= 0))
                                {
                                    if ((!selection.GetSelectedRows().ContainsKey(i)))
                                        selection.GetSelectedRows().Add(i, System.Convert.ToString(System.String.Empty));
                                }

                            }
                            catch
                            {

                            }
                            // The count rises by one per row checked and never goes above
                            // Rows.Count. With 5 rows and a count already at 5, it stays 5.
                            if ((selection.GetSelectedCount() < grid.Rows.Count))
                            {
                                selection.SetSelectedCount(selection.GetSelectedCount() + 1);
                            }
                            else
                                selection.SetSelectedCount(grid.Rows.Count);
                        }
                    }
                    else
                    {
                        // The untracked path flips rows and moves the count the same way, but it
                        // only adds to the map: rows it unchecks stay in it.
                        if ((isChecked == false))
                        {
                            grid.Rows[i].Cells[0].Value = true;
                            try
                            {
                                if ((tabIndex >= 0))
                                {
                                    if ((!selection.GetSelectedRows().ContainsKey(i)))
                                        selection.GetSelectedRows().Add(i, System.Convert.ToString(System.String.Empty));
                                }

                            }
                            catch
                            {
                            }
                            if ((selection.GetSelectedCount() < grid.Rows.Count))
                            {
                                selection.SetSelectedCount(selection.GetSelectedCount() + 1);
                            }
                            else
                                selection.SetSelectedCount(System.Convert.ToInt32(grid.Rows.Count));
                        }
                        else
                        {
                            grid.Rows[i].Cells[0].Value = false;
                            try
                            {

                                if ((selection.GetSelectedCount() > 0))
                                {
                                    selection.SetSelectedCount(selection.GetSelectedCount() - 1);
                                }
                                else
                                    selection.SetSelectedCount(0);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                // Each tab then refreshes its actions. Tab 2 calls UpdateGrid4Actions and tab 3
                // calls UpdateGrid3Actions. dataGridView8 calls SLqGpSEXrNt, dataGridView9 calls
                // T37GpDriXpe and dataGridView10 calls HaXGpVUYK2a.
                switch (tabIndex)
                {
                    case 0:
                        if (this.dataGridView1 != null && this.dataGridView1.Rows.Count > 0)
                        {
                            this.UpdateGrid1Actions();
                        }
                        break;
                    case 1:
                        if (this.dataGridView2 != null && this.dataGridView2.Rows.Count > 0)
                        {
                            this.UpdateGrid2Actions();
                        }
                        break;
                    case 2:
                        if (this.dataGridView3 != null && this.dataGridView3.Rows.Count > 0)
                        {
                            this.UpdateGrid4Actions();
                        }
                        break;
                    case 3:
                        if (this.dataGridView4 != null && this.dataGridView4.Rows.Count > 0)
                        {
                            this.UpdateGrid3Actions();
                        }
                        break;
                    case 4:
                        if (this.dataGridView5 != null && this.dataGridView5.Rows.Count > 0)
                        {
                            this.UpdateGrid5Actions();
                        }
                        break;
                    case 5:
                        if (this.dataGridView6 != null && this.dataGridView6.Rows.Count > 0)
                        {
                            this.UpdateGrid6Actions();
                        }
                        break;
                    case 6:
                        if (this.resultTabButton2.Checked == false)
                        {
                            if (this.dataGridView7 != null && this.dataGridView7.Rows.Count > 0)
                            {
                                this.UpdateGrid7Actions();
                            }
                        }
                        else
                        {
                            if (this.dataGridView8 != null && this.dataGridView8.Rows.Count > 0)
                            {
                                this.SLqGpSEXrNt();
                            }
                        }
                        break;
                    case 7:
                        if (this.resultTabButton1.Checked == false)
                        {
                            if (this.dataGridView9 != null && this.dataGridView9.Rows.Count > 0)
                            {
                                this.T37GpDriXpe();
                            }
                        }
                        else
                        {
                            if (this.dataGridView10 != null && this.dataGridView10.Rows.Count > 0)
                            {
                                this.HaXGpVUYK2a();
                            }
                        }
                        break;
                    default:
                        break;
                }


                allChecked = false;
                after = selection.GetSelectedCount();
                if ((selection.GetSelectedCount().Equals(System.Convert.ToInt32(grid.Rows.Count))))
                {
                    allChecked = true;
                }
                // The label moves by this grid's change in count, so whatever else it counted is
                // kept. Example: label 10, count 3, five rows with the first three checked. The
                // loop takes the count 3, 2, 1, 0, 1, 2, so after is 2 and the label becomes 10 +
                // (2 - 3) = 9. A label text that is not an integer throws FormatException here,
                // skipping SetAllSelected and Refresh.
                update.j06TwegeqY5 = System.Convert.ToInt32(this.SelectedCountLbl.Text) + (after - before);
                this.SelectedCountLbl.UIThread(new Action(update.Y1BTwmem7Uv));
                // The select-all flag is true only when the count equals the row count, for
                // example all 5 of 5 rows checked.
                selection.SetAllSelected(allChecked);
                // Refresh repaints the grid at once so its check boxes show the flipped values.
                grid.Refresh();

            }
        }

    }
}
