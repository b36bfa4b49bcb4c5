/*
 * Paints the cells of several result grids and includes three unrelated helpers: one builds a free
 * file name, one updates a progress bar, and one empties the grids. Each paint handler follows one
 * pattern. Row -1, the header, goes to DataGridViewCustomHeaderPainter along with the select-all
 * state of that grid's own header control. In body cells, chosen columns get an information
 * tooltip, fixed resource text, or an icon. Setting Handled stops the grid's default drawing of
 * that cell. Every method catches its own exceptions and writes them to the logger instead of
 * passing them to the caller.
 */
using ElreTia;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Linq;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Returns a path in folderPath that does not exist yet. It first tries fileName, then
        /// fileName with a counter. If a candidate is longer than m_MaxPathLength, it switches to a
        /// shorter resource-based name with a zero-padded counter.
        /// </summary>
        private string GenerateFileNameWithIncrement(string folderPath, string fileName, string fileExtension, bool maxlimit)
        {
            //generate unique name for the file with incremental value along with filename
            string file = Path.Combine(folderPath, fileName + fileExtension);
            // i is the pad width given to PadLeft, not a counter: index 1 becomes "01", while 12
            // stays "12".
            int i = 2;
            try
            {
                // index is the suffix counter and starts at 1 in both naming forms.
                int index = 1;
                string number = Convert.ToString(index);
                // If the plain path is already longer than the limit, fileName is dropped
                // completely and the name becomes a resource prefix plus a zero-padded counter,
                // starting with "01".
                if (file.Length > m_MaxPathLength)
                {
                    maxlimit = true;
                    number = Convert.ToString(index);
                    file = Path.Combine(folderPath, CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-542929355 << 1 ^ 1084355626)) + number.PadLeft(i, '0') + fileExtension);
                    // Tries "01", "02" and so on until a name is free; from 100 onward the padding
                    // has no effect.
                    while (File.Exists(file))
                    {
                        index = index + 1;
                        number = Convert.ToString(index);
                        file = Path.Combine(folderPath, CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1004551510 >> 4 ^ 62534702)) + number.PadLeft(i, '0') + fileExtension);
                    }
                }
                else
                {
                    // This loop runs only when the plain name is taken; a free plain path is
                    // returned unchanged.
                    while (File.Exists(file))
                    {
                        // maxlimit is a by-value parameter, so the caller never sees it change. A
                        // caller that passes true skips the fileName-plus-counter form and gets
                        // the padded short form at the first collision.
                        if (maxlimit != true)
                        {
                            // Example: if "report" + ext exists, the next candidate is "report" +
                            // the resource separator + "1" + ext, then "2", and so on, without
                            // padding.
                            file = Path.Combine(folderPath, fileName + CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1135518555 ^ 1135502173)) + Convert.ToString(index) + fileExtension);
                            // Adding the counter can push the path over the limit. index is reset
                            // so the short form starts at "01", not at the current count.
                            if (file.Length > m_MaxPathLength)
                            {
                                maxlimit = true;
                                index = 1;
                                number = Convert.ToString(index);
                                file = Path.Combine(folderPath, CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028325382 << 1 ^ -1989380410)) + number.PadLeft(i, '0') + fileExtension);
                            }
                        }
                        else
                        {
                            number = Convert.ToString(index);
                            file = Path.Combine(folderPath, CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-621021131 ^ -620731067 ^ 1493795830)) + number.PadLeft(i, '0') + fileExtension);
                        }
                        // The increment comes after each candidate. After the reset to 1 above,
                        // this makes the next short-form candidate "02", so "01" is not built
                        // twice.
                        index = index + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the last candidate built is returned,
                // even if it was not yet checked with File.Exists.
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-508885788 ^ 508614080)), ex.Message);
            }                      
            return file;
        }
        
        /// <summary>
        /// Handles progress events by showing MaxLimit and Progress on the WrkGh7K3Rfd bar. Both
        /// values are cast to int.
        /// </summary>
        private void ShowProgress(object sender, cProgressEventArg e)
        {
            try
            {
                // Maximum is set before Value because a ProgressBar rejects a Value outside
                // Minimum..Maximum. Doing it the other way would fail whenever the new total grows
                // past the old one.
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;
                // Processes pending window messages so the bar repaints while the caller is still
                // busy on the UI thread.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1268988702 ^ 580271887)), ex.Message);
            }
        }
        /// <summary>
        /// Despite its name, this only removes the data binding from all ten grids, so each bound
        /// grid shows no rows. The local variables exist only to give the grids readable names.
        /// </summary>
        private void ControlVisibility(object sender, EventArgs e)
        {

            try
            {
                DataGridView myfilesGridView = dataGridView1;
                DataGridView myFolderTreeView = dataGridView3;
                DataGridView myScannedResultGridView = dataGridView2;
                DataGridView mypstFilesGridView = dataGridView5;
                DataGridView mysqlFilesGridView = dataGridView4;
                DataGridView myazureFilesGridView = dataGridView6;
                DataGridView myexchangeFilesGridView = dataGridView9;
                DataGridView mydrivesharedFilesGridView = dataGridView10;
                DataGridView mycontrollerGridView = dataGridView7;
                DataGridView mycurrentAccountGridView = dataGridView8;
                mycurrentAccountGridView.DataSource = null;
                mycontrollerGridView.DataSource = null;
                mydrivesharedFilesGridView.DataSource = null;
                myexchangeFilesGridView.DataSource = null;
                myazureFilesGridView.DataSource = null;
                mysqlFilesGridView.DataSource = null;
                mypstFilesGridView.DataSource = null;
                myScannedResultGridView.DataSource = null;
                myFolderTreeView.DataSource = null;
                myfilesGridView.DataSource = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-40119452 ^ -109746597 ^ 74293445)), ex.Message);
            }
        }

        private void ControlScanPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Column headers use the shared header painter. gridHeader1's select-all state
                // decides how the header is drawn.
                if (e.RowIndex == -1)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader1.IsSelectAll(), false);
                }

                if (e.RowIndex != -1)
                {
                    // ClearType grid fitting applies to all text that this handler or the grid
                    // draws in body cells.
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    
                    // Column 4 gets the information tooltip. The tooltip is refreshed while
                    // painting, so it follows the ShowInformation setting without a separate pass
                    // over the rows.
                    if (e.ColumnIndex == 4)
                    {                 
                        ToolTipView(ref sender, ref e);
                    }

                    if (e.ColumnIndex == 6)
                    {
                        // The full default paint comes first. The background repaint over the clip
                        // area then covers that content, so only the resource text drawn below is
                        // visible, at 4 px right and 8 px down.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        e.PaintBackground(e.ClipBounds, true);
                        Font tabFont = new Font(e.CellStyle.Font, FontStyle.Regular);                   
                        e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1985374031 ^ 1985619963)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        // Handled tells the grid the cell is finished, so it does not paint over
                        // the custom text.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236817530)), ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the scan grid, but uses gridHeader4. Here column 6 carries the tooltip
        /// and column 1 shows fixed text.
        /// </summary>
        private void ControlSQlPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader4.IsSelectAll(), false);
                }

                if (e.RowIndex != -1)
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    if (e.ColumnIndex == 6)
                    {
                        ToolTipView(ref sender, ref e);
                    }

                    if (e.ColumnIndex == 1)
                    {                   
                        // Unlike the scan handler, there is no default paint first: only the
                        // background is painted before the fixed text.
                        e.PaintBackground(e.ClipBounds, true);
                        Font tabFont = new Font(e.CellStyle.Font, FontStyle.Regular);                   
                        e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~(-1344164285) ^ 1344156800)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 954953823)), ex.Message);
            }
        }

        /// <summary>
        /// Azure grid painter using gridHeader2. Column 4 gets the tooltip, column 5 fixed text,
        /// and column 2 is replaced only for one particular value.
        /// </summary>
        private void ControlAzurePaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader2.IsSelectAll(), false);
                }

                if (e.RowIndex != -1)
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    if (e.ColumnIndex == 4)
                    {                    
                        ToolTipView(ref sender, ref e);
                    }

                    // Every row in column 5 shows the same resource string whatever the cell
                    // holds.
                    if (e.ColumnIndex == 5)
                    {
                        e.PaintBackground(e.ClipBounds, true);
                        Font tabFont = new Font(e.CellStyle.Font, FontStyle.Regular);
                        e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~(-977836673) ^ 977872720)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }

                    if (e.ColumnIndex == 2)
                    {
                        // Only a cell whose text equals this resource value is redrawn, in bold at
                        // 70 px from the left edge. Other values keep default painting. A null
                        // Value throws, and the catch logs it.
                        if (e.Value.ToString() == CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~(-183405730) ^ -1854092804)))
                        {                       
                            e.PaintBackground(e.ClipBounds, true);
                            Font tabFont = new Font(e.CellStyle.Font, FontStyle.Bold);
                            e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1852788000 ^ 1852665106)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 70, e.CellBounds.Y + 8));
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714447243)), ex.Message);
            }
        }

        /// <summary>
        /// The ref parameters are never reassigned; they only pass the grid and cell position
        /// through. Nothing happens when cGlobal.ShowInformation is off, so existing tooltips stay
        /// as they are.
        /// </summary>
        private void ToolTipView(ref object sender, ref DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (cGlobal.ShowInformation)
                {
                    DataGridView yourDataGridView = (DataGridView)sender;
                    // The tooltip text comes from a resource format string filled with the caption
                    // of chkShowInformation.
                    string newToolTip = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1591161924 >> 2 ^ -397790480)), chkShowInformation.Text);
                    // The tooltip is assigned only when it differs, so repeated paints of the same
                    // cell do not keep rewriting it.
                    if (yourDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText != newToolTip)
                    {
                        yourDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = newToolTip;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1401567076 ^ 1186381837)), ex.Message);
            }
        }

        /// <summary>
        /// Used by the Pst grid for data-controller columns. When ShowInformation is on, it widens
        /// the column, sets a fixed tooltip, and draws fixed bold text in place of the cell value.
        /// When it is off, the cell keeps default painting.
        /// </summary>
        private void DataControllerToolTipView(ref object sender, ref DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (cGlobal.ShowInformation)
                {
                    DataGridView yourDataGridView = (DataGridView)sender;                   
                    // Gives the column a minimum width of 150 px; a wider column keeps its width.
                    if (yourDataGridView.Columns[e.ColumnIndex].Width < 150)
                    {
                        yourDataGridView.Columns[e.ColumnIndex].Width = 150;
                    }
                    if (yourDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText != CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1789870953 ^ 1789804041)))
                    {
                        yourDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1350289353 ^ -1350176041));
                    }
                    // The background repaint and Handled happen only inside the ShowInformation
                    // branch, so the replacement text and the tooltip appear together.
                    e.PaintBackground(e.ClipBounds, true);
                    Font tabFont = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1770098099 ^ -1770166036)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-926223006 ^ -604332802)), ex.Message);
            }
        }

        /// <summary>
        /// Pst grid painter using gridHeader3. Column 1 shows a centred risk image, column 2 a
        /// data-type icon, and column 4 the tooltip. Further columns, chosen by OS version, go to
        /// DataControllerToolTipView.
        /// </summary>
        private void ControlPstPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int filenameIndex = -1;
                int fileiconIndex = -1;
                int lastitemIndex = -1;
                int sizeIndex = -1;
                // Both branches set the same indices 1 to 4, and one of them always runs. So the
                // first four column roles do not depend on the OS version, and the -1 defaults are
                // always replaced.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    filenameIndex = 1;
                    fileiconIndex = 2;
                    lastitemIndex = 3;
                    sizeIndex = 4;
                }
                else
                {
                    if ((Environment.OSVersion.Version.Major < 6))
                    {
                        filenameIndex = 1;
                        fileiconIndex = 2;
                        lastitemIndex = 3;
                        sizeIndex = 4;
                    }
                }
                if ((e.RowIndex == -1))
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader3.IsSelectAll(), false);
                }

                if ((e.RowIndex != -1))
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    if ((e.ColumnIndex == sizeIndex))
                    {
                        ToolTipView(ref sender, ref e);
                    }

                    if ((e.ColumnIndex == filenameIndex))
                    {
                        // Flag starts as a resource string and is passed by ref to GetRiskImage.
                        // Whatever value it has afterwards becomes the cell's tooltip.
                        string Flag = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561610145));
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        Image theImage = null;
                        // Row data is read from dataGridView3, not from sender. The row and column
                        // indices must therefore match that grid.
                        theImage = GetRiskImage(dataGridView3, e.RowIndex, fileiconIndex, filenameIndex, ref Flag);
                        Point p = new Point();
                        // Centres the image. For example, a 100×30 cell with a 16×16 image gives
                        // an offset of (42, 7).
                        p.X = (e.CellBounds.Width - theImage.Width) / 2;
                        p.Y = (e.CellBounds.Height - theImage.Height) / 2;
                        e.Graphics.DrawImage(theImage, new Rectangle(e.CellBounds.X + p.X, e.CellBounds.Y + p.Y, theImage.Width, theImage.Height));
                        e.Handled = true;
                        // The image is disposed right after drawing. GetRiskImage must therefore
                        // hand back an image that no other code keeps using.
                        theImage.Dispose();
                        theImage = null;
                        DataGridView yourDataGridView = (DataGridView)sender;
                        yourDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Flag;
                    }
                    else
                    {
                        if ((e.ColumnIndex == fileiconIndex))
                        {
                            // Paints every part except ContentForeground, so the cell's own text
                            // is not drawn under the icon placed 5 px in from the corner.
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                            Image icon = null;
                            icon = GetDataTypeImage(dataGridView3, e.RowIndex, fileiconIndex, lastitemIndex);
                            e.Graphics.DrawImage(icon, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, icon.Width, icon.Height));
                            e.Handled = true;
                            icon.Dispose();
                            icon = null;
                        }
                    }

                    // The data-controller columns depend on the OS version: 7, 9, 10, 11 and 13 on
                    // major version 6 or later; 6, 8, 10, 11, 12 and 16 before that. These checks
                    // run after the image columns and do not overlap with them.
                    if ((Environment.OSVersion.Version.Major >= 6))
                    {
                        if (e.ColumnIndex == 13
                            || e.ColumnIndex == 11
                            || e.ColumnIndex == 10
                            || e.ColumnIndex == 7
                            || e.ColumnIndex == 9)
                        {
                            DataControllerToolTipView(ref sender, ref e);
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex == 16
                            || e.ColumnIndex == 12
                            || e.ColumnIndex == 6
                            || e.ColumnIndex == 11
                            || e.ColumnIndex == 8
                            || e.ColumnIndex == 10)
                        {
                            DataControllerToolTipView(ref sender, ref e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(748713733 >> 4 ^ 485332004 ^ 515476143)), ex.Message);
            }
        }

        /// <summary>
        /// Painter for the grid with gridHeader5. Column 3 gets the tooltip, column 10 fixed text,
        /// and column 1 an icon.
        /// </summary>
        private void ControlFilePaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if ((e.RowIndex == -1))
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader5.IsSelectAll(), false);
                }

                if ((e.RowIndex != -1))
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    if ((e.ColumnIndex == 3))
                    {
                        ToolTipView(ref sender, ref e);
                    }

                    // Column 10 is tested before column 1 in an if/else chain. A cell can take
                    // only one of the two custom paints.
                    if ((e.ColumnIndex == 10))
                    {                       
                        e.PaintBackground(e.ClipBounds, true);
                        Font tabFont = new Font(e.CellStyle.Font, FontStyle.Regular);
                        e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772613658)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }
                    else
                    {
                        if ((e.ColumnIndex == 1))
                        {
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                            Image icon = null;
                            // The icon is built from dataGridView4 rows, using columns 1 and 2 as
                            // the two index arguments, whatever grid raised the event.
                            icon = GetDataTypeImage(dataGridView4, e.RowIndex, 1, 2);
                            e.Graphics.DrawImage(icon, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, icon.Width, icon.Height));
                            e.Handled = true;
                            icon.Dispose();
                            icon = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1054284231 ^ 1054514020)), ex.Message);
            }
        }

        /// <summary>
        /// Painter for the grid with gridHeader6. It matches ControlFilePaint except that column 7
        /// holds the fixed text and icons come from dataGridView5.
        /// </summary>
        private void ControlPersonalFilePaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if ((e.RowIndex == -1))
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader6.IsSelectAll(), false);
                }

                if ((e.RowIndex != -1))
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    if ((e.ColumnIndex == 3))
                    {
                        ToolTipView(ref sender, ref e);
                    }

                    if ((e.ColumnIndex == 7))
                    {                       
                        e.PaintBackground(e.ClipBounds, true);
                        Font tabFont = new Font(e.CellStyle.Font, FontStyle.Regular);                       
                        e.Graphics.DrawString(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915308394 ^ 1915224542)), tabFont, Brushes.Black, new Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }
                    else
                    {
                        if ((e.ColumnIndex == 1))
                        {
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                            Image icon = null;
                            // As in the other icon columns, the returned image is disposed right
                            // after drawing, so a new one must be produced for every paint.
                            icon = GetDataTypeImage(dataGridView5, e.RowIndex, 1, 2);
                            e.Graphics.DrawImage(icon, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, icon.Width, icon.Height));
                            e.Handled = true;
                            icon.Dispose();
                            icon = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1415465791 ^ 1415669227)), ex.Message);
            }
        }

    }
}
