/*
 * Event handlers and helpers that run the scanner control's result grids. They tick newly added
 * rows, keep each grid header's select-all state in step with its row checkboxes, and custom-paint
 * header and data cells. They also switch one results tab between dataGridView9 and dataGridView10
 * and total the selected rows per result category. Most handlers catch any exception and pass its
 * message to logger.WriteLog with a string from i1RTn12l1QK, so a failing UI event is logged and
 * does not propagate. Shared state includes the gridHeader objects, resultTabButton1 (which
 * decides the header a tab-7 right-click reads) and m_isCanceled (which can stop a row count
 * early).
 */
namespace CalsaDex.UserControls
{
    using ElreTia;
    using Microsoft.Win32;
    using CalsaDex;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.IO;
    using System.Security.Principal;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Windows.Forms;

    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// RowsAdded handler for dataGridView9 that sets the first cell of every new row to true,
        /// so new results start selected. e.RowIndex is the first added row and e.RowCount how many
        /// were added; for example, RowIndex 5 and RowCount 3 tick rows 5, 6 and 7. If a write
        /// throws, the rest of the batch is skipped and the error is logged.
        /// </summary>
        private void NpQGpICeAUO(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int num = 0; num < e.RowCount; num++)
                {
                    this.dataGridView9.Rows[e.RowIndex + num].Cells[0].Value = true;
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1099961586), exception.Message);
            }
        }

        /// <summary>
        /// Resyncs gridHeader10 with dataGridView9. The select-all flag is cleared, then
        /// HandleCheckBoxCellClick runs for column 0 and row -1 (the header cell). The flag is then
        /// set true whatever the call did, and the grid is refreshed so the header repaints.
        /// </summary>
        private void RI8Gpl4Dbfo(object sender, EventArgs e)
        {
            try
            {
                if (this.gridHeader10 != null)
                {
                    this.gridHeader10.SetAllSelected(false);
                    this.HandleCheckBoxCellClick(this.dataGridView9, this.gridHeader10, 0, -1);
                    this.gridHeader10.SetAllSelected(true);
                    this.dataGridView9.Refresh();
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421823759), exception.Message);
            }
        }

        /// <summary>
        /// Picks the view for the results tab that holds dataGridView9 and dataGridView10. If both
        /// grids have rows, or neither does, gcjGpCDKfxk hides dataGridView10. Only when
        /// dataGridView9 is empty and dataGridView10 has rows does W0vGpvDvnJE show dataGridView10.
        /// </summary>
        private void QwgGpUYheAd(object sender, EventArgs e)
        {
            try
            {
                if ((this.dataGridView9.RowCount > 0) && (this.dataGridView10.RowCount > 0))
                {
                    this.gcjGpCDKfxk(sender, e);
                }
                else if (this.dataGridView10.RowCount > 0)
                {
                    this.W0vGpvDvnJE(sender, e);
                }
                else
                {
                    this.gcjGpCDKfxk(sender, e);
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1829977322), exception.Message);
            }
        }

        /// <summary>
        /// Cell-click handler. Only column 0 or lower (the checkbox column, or the row header at
        /// -1) is routed to HandleCheckBoxCellClick with gridHeader11, followed by HaXGpVUYK2a.
        /// Clicks on any other column do nothing.
        /// </summary>
        private void pdVGpEReIpi(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex <= 0)
                {
                    this.HandleCheckBoxCellClick((DataGridView)sender, this.gridHeader11, e.ColumnIndex, e.RowIndex);
                    this.HaXGpVUYK2a();
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291757321), exception.Message);
            }
        }

        /// <summary>
        /// CellPainting handler. Header cells are drawn by DataGridViewCustomHeaderPainter using
        /// gridHeader11's select-all state. In data rows, column 8 shows fixed localized text and
        /// column 1 shows an image chosen from the row's column 2 text. Every other column falls
        /// back to default painting.
        /// </summary>
        private void W94GpWSs2lW(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    // HeaderImage is assigned through the painter type on each header paint, just
                    // before Paint uses it.
                    DataGridViewCustomHeaderPainter.HeaderImage = global::CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, this.gridHeader11.IsSelectAll(), false);
                }
                // Header cells end here whatever Paint did; everything below handles data rows
                // (RowIndex 0 or more) only.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // The hint applies to text drawn through this cell's Graphics, including the
                // DrawString for column 8.
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                if (e.ColumnIndex == 3)
                {
                    // Column 3 only gets its tooltip set here. It then returns at the column-1
                    // check with e.Handled still false, so the grid paints its value normally.
                    this.ToolTipView(ref sender, ref e);
                }
                if (e.ColumnIndex == 8)
                {
                    // The background is painted and a localized string is drawn at offset (4, 8)
                    // from the cell's corner. Handled = true stops the grid from drawing the
                    // cell's own value, so column 8's stored value is never shown.
                    e.PaintBackground(e.ClipBounds, true);
                    Font font = new Font(e.CellStyle.Font, FontStyle.Regular);
                    e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637019363)), font, Brushes.Black, new System.Drawing.Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                    e.Handled = true;
                    return;
                }
                if (e.ColumnIndex != 1)
                {
                    return;
                }
                // Every part except ContentForeground is painted, so the border, background and
                // selection appear but the cell's text does not; the image is drawn in its place.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                // Column 2 is read from dataGridView10 by e.RowIndex whatever grid sent the event.
                // The regex match is removed before the text is passed to GetCreditCardType.
                string collection = Convert.ToString(this.dataGridView10.Rows[e.RowIndex].Cells[2].Value);
                string oldValue = Regex.Replace(collection, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103359812), string.Empty);
                Image image = GetCreditCardType(oldValue);
                // Always true at this point, because every other column returned above. The
                // tooltip comes from Get_QueryDesc of column 9 as an int. A null value converts to
                // 0, while non-numeric text throws; the error is then logged, the image is not
                // drawn and e.Handled stays false.
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell cell = this.dataGridView10.Rows[e.RowIndex].Cells[1];
                    DataGridViewCell cell2 = this.dataGridView10.Rows[e.RowIndex].Cells[9];
                    cell.ToolTipText = this.Get_QueryDesc(Convert.ToInt32(cell2.Value));
                }
                // The image is drawn at its own size, 5 px in from the cell corner; a cell at
                // (100, 40) gets the image at (105, 45). It is disposed right after, so the
                // handler treats the returned image as its own.
                e.Graphics.DrawImage(image, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, image.Width, image.Height));
                e.Handled = true;
                image.Dispose();
                image = null;
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -38206141), exception.Message);
            }
        }

        /// <summary>
        /// Calls MY8Gcj3uf1X only after dataGridView10 has columns, so it never runs against a grid
        /// with no column layout.
        /// </summary>
        private void LrBGpJQluRE(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridView10.ColumnCount > 0)
                {
                    this.MY8Gcj3uf1X();
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028427238), exception.Message);
            }
        }

        /// <summary>
        /// Same as the dataGridView9 RowsAdded handler: each new row of dataGridView10 gets its
        /// first cell set to true.
        /// </summary>
        private void KW9GpOi5NXs(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int num = 0; num < e.RowCount; num++)
                {
                    this.dataGridView10.Rows[e.RowIndex + num].Cells[0].Value = true;
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1150225980), exception.Message);
            }
        }

        /// <summary>
        /// Resyncs gridHeader11 with dataGridView10: the select-all flag is cleared, the header
        /// cell click (column 0, row -1) is handled, then the flag is set true and the grid
        /// repainted.
        /// </summary>
        private void g3MGpxUDfPn(object sender, EventArgs e)
        {
            try
            {
                if (this.gridHeader11 != null)
                {
                    this.gridHeader11.SetAllSelected(false);
                    this.HandleCheckBoxCellClick(this.dataGridView10, this.gridHeader11, 0, -1);
                    this.gridHeader11.SetAllSelected(true);
                    this.dataGridView10.Refresh();
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364628992), exception.Message);
            }
        }

        /// <summary>
        /// Shows the dataGridView9 view of the tab by hiding dataGridView10 and checking
        /// resultTabButton3. Both views pass position 7 to SetScanResultBtnPos, then refresh the
        /// clear/shred tooltip.
        /// </summary>
        private void gcjGpCDKfxk(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView10.Visible = false;
                this.resultTabButton3.Checked = true;
                this.SetScanResultBtnPos(7);
                this.setClearShredToolTip();
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103096138), exception.Message);
            }
        }

        /// <summary>
        /// Shows the dataGridView10 view and checks resultTabButton1. j7WGpHd3GUr reads that button
        /// to decide which header belongs to tab 7.
        /// </summary>
        private void W0vGpvDvnJE(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView10.Visible = true;
                this.resultTabButton1.Checked = true;
                this.SetScanResultBtnPos(7);
                this.setClearShredToolTip();
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521826343), exception.Message);
            }
        }

        /// <summary>
        /// Progress callback. The three UI updates are queued through ControlExtensions.UIThread in
        /// this order, and Application.DoEvents then pumps pending messages so they can appear
        /// during a long scan. The event argument is not read.
        /// </summary>
        private void kgpGp7Xd8pY(cProgressEventArg e)
        {
            try
            {
                ControlExtensions.UIThread(this, new Action(this.ShowSelfProtectPanel));
                ControlExtensions.UIThread(this, new Action(this.ShowStatusLabel4));
                ControlExtensions.UIThread(this, new Action(this.SetStatusLabelText4));
                Application.DoEvents();
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-(1253318777) ^ -1253075535), exception.Message);
            }
        }

        /// <summary>
        /// Sets the result buttons to position 8 and refreshes the clear/shred tooltip.
        /// </summary>
        private void PT5GpidK23W(object sender, EventArgs e)
        {
            try
            {
                this.SetScanResultBtnPos(8);
                this.setClearShredToolTip();
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957631471), exception.Message);
            }
        }

        /// <summary>
        /// Right-click on the column-0 header cell of a grid (RowIndex below 0). The select-all
        /// state of the header mapped to the current tab is passed to Ob3GBzo8Sic along with the
        /// tab index. The mapping is: tabs 0–2 to gridHeader1–3, 3 to gridHeader5, 4 to
        /// gridHeader6, 5 to gridHeader7, 6 to gridHeader9, 7 to gridHeader10 or 11, and 8 to
        /// gridHeader4. Any other index passes false. The header is chosen by tab, not by sender.
        /// </summary>
        private void j7WGpHd3GUr(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView view = null;
            bool allChecked = false;
            int selectedIndex = this.tabResults.SelectedIndex;
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            view = (DataGridView)sender;
            if (e.ColumnIndex != view.Columns[0].Index)
            {
                return;
            }
            if (e.RowIndex >= 0)
            {
                return;
            }
            if (selectedIndex == 0)
            {
                allChecked = this.gridHeader1.IsSelectAll();
            }
            if (selectedIndex == 1)
            {
                allChecked = this.gridHeader2.IsSelectAll();
            }
            if (selectedIndex == 2)
            {
                allChecked = this.gridHeader3.IsSelectAll();
            }
            if (selectedIndex == 3)
            {
                allChecked = this.gridHeader5.IsSelectAll();
            }
            if (selectedIndex == 4)
            {
                allChecked = this.gridHeader6.IsSelectAll();
            }
            if (selectedIndex == 5)
            {
                allChecked = this.gridHeader7.IsSelectAll();
            }
            if (selectedIndex == 6)
            {
                allChecked = this.gridHeader9.IsSelectAll();
            }
            // Tab 7 holds two grids. resultTabButton1 is checked when dataGridView10 is the shown
            // view, so its header, gridHeader11, is read in that case.
            if (selectedIndex == 7)
            {
                if (!this.resultTabButton1.Checked)
                {
                    allChecked = this.gridHeader10.IsSelectAll();
                }
                else
                {
                    allChecked = this.gridHeader11.IsSelectAll();
                }
            }
            if (selectedIndex == 8)
            {
                allChecked = this.gridHeader4.IsSelectAll();
            }
            this.Ob3GBzo8Sic(allChecked, selectedIndex);
        }

        /// <summary>
        /// Returns true when every row's first cell holds true; a null cell counts as unchecked.
        /// For example, 4 rows with 3 ticked returns false. An empty grid gives 0 == 0 and returns
        /// true. If m_isCanceled is set, counting stops early, so a grid with rows then returns
        /// false. A non-bool cell value makes the cast throw, and this method does not catch it.
        /// </summary>
        private bool ve9GpqYwHak(cDataGridView grid)
        {
            int num = 0;
            for (int i = 0; (i < grid.Rows.Count) && !this.m_isCanceled; i++)
            {
                if ((grid.Rows[i].Cells[0].Value != null) && ((bool)grid.Rows[i].Cells[0].Value))
                {
                    num++;
                }
            }
            if (num == grid.Rows.Count)
            {
                return true;
            }
            return false;
        }

        private void owSGp2v59fI(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs only when YrEGMpYhS8j is set and IdVG0t4U84S is visible. diJG0BmCQ6f is disabled
        /// and the worker suspended for as long as the modal message is open, then both are
        /// restored in reverse order.
        /// </summary>
        private void LU2GprADGVH(object sender, EventArgs e)
        {
            if (this.YrEGMpYhS8j)
            {
                if (this.IdVG0t4U84S.Visible)
                {
                    this.diJG0BmCQ6f.Enabled = false;
                    this.SuspendWorker();
                    cMessageBox.Show(this.text1, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    this.ResumeWorker();
                    this.diJG0BmCQ6f.Enabled = true;
                }
            }
        }

        private void VhHGpQHKdlS(object sender, PaintEventArgs e)
        {
        }

        private void FC7Gpf9GYhw()
        {
        }

        private void hecGp38FcP9(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One-shot notice: when JKQGMmRENCv is set, a localized message owned by cGlobal.MainForm
        /// is shown and the flag cleared, so later calls show nothing until the flag is set again.
        /// </summary>
        private void BgQGp8DOJxj()
        {
            if (this.JKQGMmRENCv)
            {
                cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964455675)), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, cGlobal.MainForm);
                this.JKQGMmRENCv = false;
            }
        }

        /// <summary>
        /// Times are in milliseconds: a tip appears after 0.1 s, stays 5 s, and takes 0.5 s to
        /// reshow when moving between controls. ShowAlways lets tips appear even when the form is
        /// not active.
        /// </summary>
        private void hgyGpji9EKj()
        {
            try
            {
                this.toolTip1.AutoPopDelay = 5000;
                this.toolTip1.InitialDelay = 100;
                this.toolTip1.ReshowDelay = 500;
                this.toolTip1.IsBalloon = true;
                this.toolTip1.ShowAlways = true;
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187622392), exception.Message);
            }
        }

        private void xIfGpzCCZTX(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds selected-row counts in a fixed order of seven entries. Index 0 is gridHeader1; 1
        /// is gridHeader2; 2 is gridHeader10, plus gridHeader11; 3 is gridHeader12, plus
        /// gridHeader13; 4 is gridHeader5; 5 is gridHeader6; 6 is gridHeader7. A slot is 0 when its
        /// grid is empty or its header is null. If a step throws, the error is logged and the list
        /// built so far is returned.
        /// </summary>
        private List<int> wGTGbAFRHHx()
        {
            List<int> list = null;
            try
            {
                list = new List<int>();
                // Every branch of this OS and browser-option check adds the same value, so index 0
                // is gridHeader1's count (or 0) in all cases.
                if (Environment.OSVersion.Version.Major >= 10)
                {
                    if (!cGlobal.oWhat2Search.ScanOptions.MicrosftEdge && cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                    {
                        if ((this.dataGridView1.RowCount > 0) && (this.gridHeader1 != null))
                        {
                            // The conditional turns any count of 0 or below into 0.
                            list.Add((this.gridHeader1.GetSelectedCount() > 0) ? this.gridHeader1.GetSelectedCount() : 0);
                        }
                        else
                        {
                            list.Add(0);
                        }
                    }
                    else if ((this.dataGridView1.RowCount > 0) && (this.gridHeader1 != null))
                    {
                        list.Add((this.gridHeader1.GetSelectedCount() > 0) ? this.gridHeader1.GetSelectedCount() : 0);
                    }
                    else
                    {
                        list.Add(0);
                    }
                }
                else if ((this.dataGridView1.RowCount > 0) && (this.gridHeader1 != null))
                {
                    list.Add((this.gridHeader1.GetSelectedCount() > 0) ? this.gridHeader1.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                if ((this.dataGridView2.RowCount > 0) && (this.gridHeader2 != null))
                {
                    list.Add((this.gridHeader2.GetSelectedCount() > 0) ? this.gridHeader2.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                if ((this.dataGridView9.RowCount > 0) && (this.gridHeader10 != null))
                {
                    list.Add((this.gridHeader10.GetSelectedCount() > 0) ? this.gridHeader10.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                // Index 2 is replaced by the sum of both tab-7 headers; for example, 3 selected in
                // gridHeader10 plus 2 in gridHeader11 gives 5. If gridHeader10 is null here, the
                // exception is logged and only three entries are returned.
                if ((this.dataGridView10.RowCount > 0) && (this.gridHeader11 != null) && (this.gridHeader11.GetSelectedCount() > 0))
                {
                    list[2] = this.gridHeader10.GetSelectedCount() + this.gridHeader11.GetSelectedCount();
                }
                if ((this.dataGridView7.RowCount > 0) && (this.gridHeader12 != null))
                {
                    list.Add((this.gridHeader12.GetSelectedCount() > 0) ? this.gridHeader12.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                // Index 3 likewise becomes gridHeader12 plus gridHeader13, for example 4 + 1 = 5,
                // when dataGridView8 has selected rows.
                if ((this.dataGridView8.RowCount > 0) && (this.gridHeader13 != null) && (this.gridHeader13.GetSelectedCount() > 0))
                {
                    list[3] = this.gridHeader12.GetSelectedCount() + this.gridHeader13.GetSelectedCount();
                }
                if ((this.dataGridView4.RowCount > 0) && (this.gridHeader5 != null))
                {
                    list.Add((this.gridHeader5.GetSelectedCount() > 0) ? this.gridHeader5.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                if ((this.dataGridView5.RowCount > 0) && (this.gridHeader6 != null))
                {
                    list.Add((this.gridHeader6.GetSelectedCount() > 0) ? this.gridHeader6.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
                if ((this.dataGridView6.RowCount > 0) && (this.gridHeader7 != null))
                {
                    list.Add((this.gridHeader7.GetSelectedCount() > 0) ? this.gridHeader7.GetSelectedCount() : 0);
                }
                else
                {
                    list.Add(0);
                }
            }
            catch (Exception exception)
            {
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120053880), exception.Message);
            }
            return list;
        }

        /// <summary>
        /// Counts selected rows of two kinds. In dataGridView5, a row counts when its path column
        /// names a file that exists and has a given extension. In dataGridView4, a row counts when
        /// a named column contains a given substring. Each row has its own try, so one bad row is
        /// logged and skipped. The result is true when the total is above 0. An outer failure
        /// resets the count to 0 and returns false.
        /// </summary>
        public bool isPdfFileSelected(out int nPdfCount)
        {
            try
            {
                // Assigned first so the out parameter is set on every path, including the outer
                // catch.
                nPdfCount = 0;
                if ((this.dataGridView5.RowCount > 0) && (this.gridHeader6 != null) && (this.gridHeader6.GetSelectedCount() > 0))
                {
                    for (int num = 0; num < this.dataGridView5.Rows.Count; num++)
                    {
                        try
                        {
                            if ((this.dataGridView5.Rows[num].Cells[0].Value != null) && Convert.ToBoolean(this.dataGridView5.Rows[num].Cells[0].Value))
                            {
                                string path = Convert.ToString(this.dataGridView5.Rows[num].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910009971)].Value);
                                if (!string.IsNullOrEmpty(path))
                                {
                                    FileInfo info = new FileInfo(path);
                                    // FileInfo.Exists checks the disk for each selected row.
                                    // Extension includes the leading dot and is compared with ==,
                                    // which is case-sensitive.
                                    if (info.Exists && (info.Extension == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734189998)))
                                    {
                                        nPdfCount++;
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278171822), exception.Message);
                        }
                    }
                }
                if ((this.dataGridView4.RowCount > 0) && (this.gridHeader5 != null) && (this.gridHeader5.GetSelectedCount() > 0))
                {
                    for (int num = 0; num < this.dataGridView4.Rows.Count; num++)
                    {
                        try
                        {
                            if ((this.dataGridView4.Rows[num].Cells[0].Value != null) && Convert.ToBoolean(this.dataGridView4.Rows[num].Cells[0].Value))
                            {
                                string str2 = Convert.ToString(this.dataGridView4.Rows[num].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143380036)].Value);
                                // Rows of dataGridView4 are counted by text match alone; no file
                                // is checked on disk.
                                if (!string.IsNullOrEmpty(str2) && str2.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253421331)))
                                {
                                    nPdfCount++;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540213364), exception.Message);
                        }
                    }
                }
                if (nPdfCount <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                nPdfCount = 0;
                this.logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136711079), exception.Message);
            }
            return false;
        }

        /// <summary>
        /// Starts a new scan from the results view. The button is disabled during the call, and
        /// cGlobal.MainForm is created if missing. If the last scan used the default, a
        /// cMultiResButton with a set name is passed as sender with step enumSScanArea; otherwise
        /// the step is enumSScanType and the sender is null.
        /// </summary>
        private void btnReScan_Click(object sender, EventArgs e)
        {
            this.btnReScan.Enabled = false;
            if (cGlobal.MainForm == null)
            {
                cGlobal.MainForm = new frmMains();
            }
            if (ucHome.IsLastScannedDefault)
            {
                cMultiResButton button = new cMultiResButton();
                button.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561662035);
                // oCurrentStep is set before the call, so it is in place when
                // cBtnCompleteScan_Click runs.
                frmMains.oCurrentStep = frmMains.enumSetps.enumSScanArea;
                cGlobal.MainForm.oHomeUI.cBtnCompleteScan_Click(button, null);
                this.btnReScan.Enabled = true;
            }
            else
            {
                frmMains.oCurrentStep = frmMains.enumSetps.enumSScanType;
                cGlobal.MainForm.oHomeUI.cBtnCompleteScan_Click(null, null);
                this.btnReScan.Enabled = true;
            }
            // Runs only after cBtnCompleteScan_Click returns on either path, so the grids are
            // cleared once the rescan call is done.
            this.clearAllDataGrids(true);
        }
    }
}
