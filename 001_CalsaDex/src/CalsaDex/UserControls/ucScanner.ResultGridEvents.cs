/*
 * Handles painting, data errors, resizing, row addition and sorting for two grids of the scanner
 * control, dataGridView8 and dataGridView7, each paired with a check-box header (gridHeader13 and
 * gridHeader12). Also provides a static routine that appends rows from a DataTable to an SQLite
 * table inside one transaction, encrypting three values per row and skipping rows that an
 * existing-row query already matches. Header rows are drawn by the shared
 * DataGridViewCustomHeaderPainter, with the select-all state read from the paired header. Data
 * rows get custom drawing in a few fixed columns. The remaining members are small helpers that set
 * fixed column widths, toggle header select-all state, refresh grids and enable or disable
 * controls.
 */
namespace CalsaDex.UserControls {
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ElreTia;
    using Microsoft.Win32.TaskScheduler;
    using CalsaDex.lang;
    using System.Collections;

    #endregion
    public partial class ucScanner : UserControl {

        #region Event Handlers
        /// <summary>
        /// Row index -1 is the column header row, and every other index is a data row. For data
        /// rows, column 3 delegates to ToolTipView, column 8 replaces its content with a localized
        /// string, and column 1 draws a card-type image chosen from the text of column 2. Setting
        /// e.Handled to true stops the grid from painting that cell itself afterwards. Any
        /// exception is logged, and the grid's default painting then runs for that cell.
        /// </summary>
        private void ResultGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            try {
                Font cellFont = null;
                string cardNumber = null;
                string lineText = null;
                Image cardImage = null;
                DataGridViewCell itemCell = null;
                DataGridViewCell typeCell = null;
                StringFormat textFormat = null;
                Color textColor = Color.Empty;

                // The header image is assigned on the shared painter before each header paint.
                // IsSelectAll passes the header's check state, so the drawn header matches
                // gridHeader13.
                if (e.RowIndex == -1) {
                    DataGridViewCustomHeaderPainter.HeaderImage = global::CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader13.IsSelectAll(), false);
                }
                if (e.RowIndex != -1) {
                    // ClearType grid fitting applies to all text this handler draws into data
                    // cells.
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    if (e.ColumnIndex == 3) {
                        ToolTipView(ref sender, ref e);
                    }

                    if (e.ColumnIndex == 8) {
                        // Passing true paints the selection highlight on selected rows. The cell's
                        // own value is never drawn, only the localized text, which is offset 4
                        // pixels right and 8 pixels down from the cell corner.
                        e.PaintBackground(e.ClipBounds, true);
                        cellFont = new Font(e.CellStyle.Font, FontStyle.Regular);
                        e.Graphics.DrawString(cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126834029)), cellFont, Brushes.Black, new
                        Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }

                    if (e.ColumnIndex == 1) {
                        // Every paint part except ContentForeground is listed, so the grid draws
                        // background, border and selection but not the cell's value, leaving room
                        // for the image and text drawn below.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground
                        | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                        // Convert.ToString turns a null cell value into an empty string, so the
                        // Regex.Replace below always receives a string. The cleaned text of column
                        // 2 is what GetCreditCardType uses to pick the image.
                        lineText = Convert.ToString(dataGridView8.Rows[e.RowIndex].Cells[2].Value);
                        cardNumber = Regex.Replace(lineText, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129285960), string.Empty);
                        cardImage = GetCreditCardType(cardNumber);

                        if (e.ColumnIndex == 1) {
                            // The tooltip for column 1 comes from Get_QueryDesc, keyed by the
                            // value in column 9. If that value cannot be converted to Int32, the
                            // exception skips the image drawing and goes to the logger.
                            itemCell = dataGridView8.Rows[e.RowIndex].Cells[1];
                            typeCell = dataGridView8.Rows[e.RowIndex].Cells[9];
                            itemCell.ToolTipText = Get_QueryDesc(Convert.ToInt32(typeCell.Value));
                        }

                        // The image is drawn at its own size, 5 pixels in from the cell's top-left
                        // corner, and is not scaled to the cell bounds.
                        e.Graphics.DrawImage(cardImage, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 5, cardImage.Width, cardImage.Height));
                        textFormat = new StringFormat();
                        textFormat.Alignment = StringAlignment.Near;
                        textFormat.FormatFlags = StringFormatFlags.NoWrap;
                        textFormat.LineAlignment = StringAlignment.Center;
                        textFormat.Trimming = StringTrimming.Character;
                        textColor = Color.Empty;

                        if (dataGridView8.Rows[e.RowIndex].Selected) {
                            textColor = e.CellStyle.SelectionForeColor;
                        } else {
                            textColor = e.CellStyle.ForeColor;
                        }

                        e.Handled = true;

                        // Every image returned by GetCreditCardType is disposed right after
                        // drawing, so that method must hand back an image that nothing else still
                        // uses.
                        cardImage.Dispose();
                        cardImage = null;
                    }
                }
            } catch (Exception ex) {
                // Only the exception message is logged; the stack trace is not kept.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971173866), ex.Message);
            }
        }

        /// <summary>
        /// Setting ThrowException to false stops the grid from raising the error further. The full
        /// exception text, not just the message, is written to the log.
        /// </summary>
        private void ResultGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.ThrowException = false;
            logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489155021), Convert.ToString(e.Exception));
        }

        /// <summary>
        /// Column layout is re-applied only once the grid has columns, so a resize before binding
        /// does not index into an empty column collection.
        /// </summary>
        private void ResultGrid_Resize(object sender, EventArgs e) {
            try {
                if (dataGridView8.ColumnCount > 0) {
                    InitOperaGridColumns();
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838411950), ex.Message);
            }
        }

        /// <summary>
        /// Each newly added row starts with its column 0 value set to true. e.RowIndex is the first
        /// new row, so RowIndex 5 with RowCount 3 sets rows 5, 6 and 7.
        /// </summary>
        private void ResultGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            try {
                for (Int32 rowOffset = 0; rowOffset < e.RowCount; rowOffset++) {
                    dataGridView8.Rows[e.RowIndex + rowOffset].Cells[0].Value = true;
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291762265), ex.Message);
            }
        }

        /// <summary>
        /// After a sort the header is cleared, a header-row click on column 0 is passed through
        /// HandleCheckBoxCellClick, and then the header is set back to select-all before
        /// repainting. The null check skips all of this if gridHeader13 has not been created yet.
        /// </summary>
        private void ResultGrid_Sorted(object sender, EventArgs e) {
            try {
                if (gridHeader13 != null) {
                    gridHeader13.SetAllSelected(false);
                    HandleCheckBoxCellClick(dataGridView8, gridHeader13, 0, -1);
                    gridHeader13.SetAllSelected(true);
                    dataGridView8.Refresh();
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017633908), ex.Message);
            }
        }

        /// <summary>
        /// ColumnIndex 0 is the check-box column and -1 is the row header. Both go to the check-box
        /// handling, after which UpdateGrid7Actions runs. Clicks in other columns do nothing here.
        /// </summary>
        private void DetailGrid_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.ColumnIndex <= 0) {
                    HandleCheckBoxCellClick((DataGridView)sender, gridHeader12, e.ColumnIndex, e.RowIndex);
                    UpdateGrid7Actions();
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236839800), ex.Message);
            }
        }

        /// <summary>
        /// Follows the same scheme as ResultGrid_CellPainting, paired with gridHeader12. Column 5
        /// is replaced by a localized string drawn at offset 4,8, and column 4 delegates to
        /// ToolTipView.
        /// </summary>
        private void DetailGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            try {
                Font cellFont = null;
                if (e.RowIndex == -1) {
                    DataGridViewCustomHeaderPainter.HeaderImage = global::CalsaDex.Properties.Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, gridHeader12.IsSelectAll(), false);
                }
                if (e.RowIndex != -1) {
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    if (e.ColumnIndex == 5) {
                        e.PaintBackground(e.ClipBounds, true);
                        cellFont = new Font(e.CellStyle.Font, FontStyle.Regular);
                        e.Graphics.DrawString(global::CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1626134745)), cellFont, Brushes.Black, new
                        Point(e.CellBounds.X + 4, e.CellBounds.Y + 8));
                        e.Handled = true;
                    }

                    if (e.ColumnIndex == 4) {
                        ToolTipView(ref sender, ref e);
                    }
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710583611), ex.Message);
            }
        }

        /// <summary>
        /// Suppresses the grid's own exception for data errors and logs the full exception text, as
        /// ResultGrid_DataError does.
        /// </summary>
        private void DetailGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.ThrowException = false;
            logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -969965398), Convert.ToString(e.Exception));
        }

        /// <summary>
        /// OLhGcz6UjX6 is called only when dataGridView7 already has columns.
        /// </summary>
        private void DetailGrid_Resize(object sender, EventArgs e) {
            try {
                if (dataGridView7.ColumnCount > 0) {
                    OLhGcz6UjX6();
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710583653), ex.Message);
            }
        }

        /// <summary>
        /// Marks column 0 true for each row in the added range, starting at e.RowIndex.
        /// </summary>
        private void DetailGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            try {
                for (Int32 rowOffset = 0; rowOffset < e.RowCount; rowOffset++) {
                    dataGridView7.Rows[e.RowIndex + rowOffset].Cells[0].Value = true;
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838412660), ex.Message);
            }
        }

        /// <summary>
        /// Runs the same clear, header-click and set sequence as ResultGrid_Sorted, using
        /// gridHeader12 and dataGridView7.
        /// </summary>
        private void DetailGrid_Sorted(object sender, EventArgs e) {
            try {
                if (gridHeader12 != null) {
                    gridHeader12.SetAllSelected(false);
                    HandleCheckBoxCellClick(dataGridView7, gridHeader12, 0, -1);
                    gridHeader12.SetAllSelected(true);
                    dataGridView7.Refresh();
                }
            } catch (Exception ex) {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419248037), ex.Message);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Scan Clean Log
        /// </summary>
        public static Boolean StoreScanCleanLog(String sTableName, Int32 typeID, DataTable oDataTable) {
            // Defaults to true, so an input table with no rows returns true without opening the
            // database. A null oDataTable throws inside the try, which returns false with no
            // rollback because data is still null.
            Boolean success = true;
            cData data = null;
            DataSet logSet = null;
            string sql = null;

            try {
                if (oDataTable.Rows.Count > 0) {
                    data = new cData();

                    // The database and the target table are created on demand. The table's schema
                    // comes from the SQL string passed to CreateTable.
                    if (!data.IsDatabaseExists()) {
                        data.CreateDatabase();
                    }

                    data.OpenDatabase();

                    if (!data.IsTableExists(sTableName)) {
                        sql = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53348849);
                        data.CreateTable(sTableName, sql);
                    }

                    // The transaction starts before any adapter is built, so all inserts below are
                    // committed together or rolled back together by the catch block.
                    data.oSQLiteTransaction = data.oSQLiteConnection.BeginTransaction();
                    sql = string.Empty;
                    sql = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -522080694) + sTableName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419247849);
                    data.oSQLitecommand = data.oSQLiteConnection.CreateCommand();
                    data.oSQLitecommand.CommandText = sql;
                    // The command builder generates an insert command that is cloned into the
                    // adapter, and then the builder is detached so it no longer supplies commands
                    // to that adapter. Filling logSet provides the table schema that NewRow uses
                    // below.
                    data.oSQLiteDataAdapter = new SQLiteDataAdapter(data.oSQLitecommand);
                    data.oSQLiteCommandBuilder = new SQLiteCommandBuilder(data.oSQLiteDataAdapter);
                    data.oSQLiteDataAdapter.InsertCommand = (SQLiteCommand)data.oSQLiteCommandBuilder.GetInsertCommand().Clone();
                    data.oSQLiteCommandBuilder.DataAdapter = null;
                    logSet = new DataSet();
                    data.oSQLiteDataAdapter.Fill(logSet);
                    // typeID is appended to the second query, and existingSet holds the rows it
                    // returns for the duplicate check. This second adapter replaces the first in
                    // data.oSQLiteDataAdapter, so it is the one whose InsertCommand runs in the
                    // Update call below.
                    sql = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129545020) + sTableName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -1000265203) + typeID;
                    data.oSQLitecommand = data.oSQLiteConnection.CreateCommand();
                    data.oSQLitecommand.CommandText = sql;
                    data.oSQLiteDataAdapter = new SQLiteDataAdapter(data.oSQLitecommand);
                    data.oSQLiteCommandBuilder = new SQLiteCommandBuilder(data.oSQLiteDataAdapter);
                    data.oSQLiteDataAdapter.InsertCommand = (SQLiteCommand)data.oSQLiteCommandBuilder.GetInsertCommand().Clone();
                    data.oSQLiteCommandBuilder.DataAdapter = null;

                    DataSet existingSet = new DataSet();
                    data.oSQLiteDataAdapter.Fill(existingSet);

                    // Rows are built and inserted only inside this branch. One encryptor is
                    // created for the whole loop with the vault password and stopped only after
                    // the commit.
                    if (data.IsTableExists(sTableName)) {
                        cEncrypt encrypt = new cEncrypt();
                        encrypt.Password = cGlobal.sVaultPassword;
                        encrypt.StartEncrypt();

                        for (Int32 rowIndex = 0; rowIndex < oDataTable.Rows.Count; rowIndex++) {
                            Boolean alreadyLogged = false;

                            // Each source row gets its own df object carrying the row index, the
                            // source table and a fresh decryptor. Its GdwJmfjWoNc method is the
                            // filter applied to existingSet, and any match marks the row as
                            // already logged.
                            if (existingSet.Tables.Count > 0) {
                                df workQuery = new df();
                                workQuery.Index = rowIndex;
                                workQuery.ScanTable = oDataTable;
                                workQuery.decrypt = new cDecrypt();

                                workQuery.decrypt.Password = cGlobal.sVaultPassword;
                                workQuery.decrypt.StartDecrypt();
                                IEnumerable<DataRow> matchingRows = null;
                                matchingRows = existingSet.Tables[0].AsEnumerable().Where(workQuery.GdwJmfjWoNc);

                                // Where is lazy, so the filter only runs inside Count. An
                                // exception there is swallowed and leaves alreadyLogged false,
                                // which means the row is still inserted.
                                try {
                                    if (matchingRows.Count() > 0) {
                                        alreadyLogged = true;
                                    } else {
                                        alreadyLogged = false;
                                    }
                                } catch (Exception) {
                                }

                                // The per-row decryptor is stopped and released before moving to
                                // the next source row.
                                workQuery.decrypt.StopDecrypt();
                                workQuery.decrypt = null;
                            }

                            if (alreadyLogged == false) {
                                // Columns 1 to 6 are filled: typeID, a fixed string, three values
                                // read from named source columns and each encrypted separately,
                                // and the constant 1. Column 0 is left unset.
                                DataRow newRow = logSet.Tables[0].NewRow();
                                String cellValue = string.Empty;

                                newRow[1] = typeID;
                                newRow[2] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521728616);
                                cellValue = Convert.ToString(oDataTable.Rows[rowIndex][cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955178777)]);
                                cellValue = encrypt.EncryptString(cellValue);
                                newRow[3] = cellValue;
                                cellValue = Convert.ToString(oDataTable.Rows[rowIndex][cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593891571)]);
                                cellValue = encrypt.EncryptString(cellValue);
                                newRow[4] = cellValue;
                                cellValue = Convert.ToString(oDataTable.Rows[rowIndex][cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291549623)]);
                                cellValue = encrypt.EncryptString(cellValue);
                                newRow[5] = cellValue;
                                newRow[6] = 1;
                                logSet.Tables[0].Rows.Add(newRow);
                            }
                        }

                        // Rows filled from the database stay Unchanged, so Update issues inserts
                        // only for the rows added in the loop. Commit follows only after Update
                        // succeeds.
                        data.oSQLiteDataAdapter.Update(logSet.Tables[0]);
                        data.oSQLiteTransaction.Commit();
                        encrypt.StopEncrypt();
                        encrypt.Dispose();
                        encrypt = null;
                    }
                }
            } catch {
                // The rollback runs only if a transaction was started. Any failure makes the
                // method return false.
                if (data != null && data.oSQLiteTransaction != null) {
                    data.oSQLiteTransaction.Rollback();
                }
                success = false;
            } finally {
                // Disposes the adapter and command builder held in data at that moment, which are
                // the ones built from the second query.
                if (data != null) {
                    if (data.oSQLiteDataAdapter != null) {
                        data.oSQLiteDataAdapter.Dispose();
                    }

                    if (data.oSQLiteCommandBuilder != null) {
                        data.oSQLiteCommandBuilder.Dispose();
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Disabling UUCGhQcw6r1 also disables every control it contains; EnablePanel reverses
        /// this.
        /// </summary>
        private void DisablePanel() {
            UUCGhQcw6r1.Enabled = false;
        }

        private void EnablePanel() {
            UUCGhQcw6r1.Enabled = true;
        }

        /// <summary>
        /// The shrink and expand widths for column 1 of dataGridView1 and dataGridView2 differ by
        /// 18 pixels (199 against 217).
        /// </summary>
        private void ShrinkGrid1Column1() {
            dataGridView1.Columns[1].Width = 199;
        }

        private void ExpandGrid1Column1() {
            dataGridView1.Columns[1].Width = 217;
        }

        private void ShrinkGrid2Column1() {
            dataGridView2.Columns[1].Width = 199;
        }

        private void ExpandGrid2Column1() {
            dataGridView2.Columns[1].Width = 217;
        }

        /// <summary>
        /// Acts on dataGridView9 and switches column 1 between 194 and 212 pixels.
        /// </summary>
        private void ShrinkGrid8Column1() {
            dataGridView9.Columns[1].Width = 194;
        }

        private void ExpandGrid8Column1() {
            dataGridView9.Columns[1].Width = 212;
        }

        /// <summary>
        /// Acts on dataGridView10, column 4. Shrink and Reset both set 132 pixels, Expand sets 150
        /// and Widen sets 200.
        /// </summary>
        private void ShrinkGrid7Column4() {
            dataGridView10.Columns[4].Width = 132;
        }

        private void ExpandGrid7Column4() {
            dataGridView10.Columns[4].Width = 150;
        }

        private void ResetGrid7Column4() {
            dataGridView10.Columns[4].Width = 132;
        }

        private void WidenGrid7Column4() {
            dataGridView10.Columns[4].Width = 200;
        }

        /// <summary>
        /// Sets column 5 of dataGridView10 to a fixed 250 pixels.
        /// </summary>
        private void WidenGrid7Column5() {
            dataGridView10.Columns[5].Width = 250;
        }

        private void ShrinkDetailGridColumn1() {
            dataGridView7.Columns[1].Width = 194;
        }

        private void ExpandDetailGridColumn1() {
            dataGridView7.Columns[1].Width = 212;
        }

        /// <summary>
        /// Uses the same column 4 widths as the dataGridView10 helpers (132, 150, 132, 200),
        /// applied to dataGridView8.
        /// </summary>
        private void ShrinkResultGridColumn4() {
            dataGridView8.Columns[4].Width = 132;
        }

        private void ExpandResultGridColumn4() {
            dataGridView8.Columns[4].Width = 150;
        }

        private void ResetResultGridColumn4() {
            dataGridView8.Columns[4].Width = 132;
        }

        private void WidenResultGridColumn4() {
            dataGridView8.Columns[4].Width = 200;
        }

        /// <summary>
        /// Sets column 5 of dataGridView8 to 250 pixels.
        /// </summary>
        private void WidenResultGridColumn5() {
            dataGridView8.Columns[5].Width = 250;
        }

        /// <summary>
        /// Columns 5 and 6 of dataGridView5 switch between 355 and 372 pixels, a 17-pixel
        /// difference.
        /// </summary>
        private void ShrinkGrid5Column5() {
            dataGridView5.Columns[5].Width = 355;
        }

        private void ShrinkGrid5Column6() {
            dataGridView5.Columns[6].Width = 355;
        }

        private void ExpandGrid5Column5() {
            dataGridView5.Columns[5].Width = 372;
        }

        private void ExpandGrid5Column6() {
            dataGridView5.Columns[6].Width = 372;
        }

        /// <summary>
        /// Column 5 of dataGridView6 switches between 254 and 272 pixels.
        /// </summary>
        private void ShrinkGrid6Column5() {
            dataGridView6.Columns[5].Width = 254;
        }

        private void ExpandGrid6Column5() {
            dataGridView6.Columns[5].Width = 272;
        }

        /// <summary>
        /// For each header, the Off and Reset helpers both clear select-all and the On helper sets
        /// it. A grid refresh is done separately.
        /// </summary>
        private void Grid1HeaderOff() {
            gridHeader1.SetAllSelected(false);
        }

        private void Grid1HeaderOn() {
            gridHeader1.SetAllSelected(true);
        }

        private void Grid1HeaderReset() {
            gridHeader1.SetAllSelected(false);
        }

        private void RefreshGrid1() {
            dataGridView1.Refresh();
        }

        private void Grid2HeaderOff() {
            gridHeader2.SetAllSelected(false);
        }

        private void Grid2HeaderOn() {
            gridHeader2.SetAllSelected(true);
        }

        private void Grid2HeaderReset() {
            gridHeader2.SetAllSelected(false);
        }

        private void RefreshGrid2() {
            dataGridView2.Refresh();
        }

        /// <summary>
        /// Uses gridHeader10 and refreshes dataGridView9.
        /// </summary>
        private void Grid8HeaderOff() {
            gridHeader10.SetAllSelected(false);
        }

        private void Grid8HeaderOn() {
            gridHeader10.SetAllSelected(true);
        }

        private void Grid8HeaderReset() {
            gridHeader10.SetAllSelected(false);
        }

        private void RefreshGrid8() {
            dataGridView9.Refresh();
        }

        /// <summary>
        /// Uses gridHeader11 and refreshes dataGridView10.
        /// </summary>
        private void Grid7HeaderOff() {
            gridHeader11.SetAllSelected(false);
        }

        private void Grid7HeaderOn() {
            gridHeader11.SetAllSelected(true);
        }

        private void Grid7HeaderReset() {
            gridHeader11.SetAllSelected(false);
        }

        private void RefreshGrid7() {
            dataGridView10.Refresh();
        }

        /// <summary>
        /// Uses gridHeader12, but the paired refresh below redraws dataGridView9.
        /// </summary>
        private void DetailGridHeaderOff() {
            gridHeader12.SetAllSelected(false);
        }

        private void DetailGridHeaderOn() {
            gridHeader12.SetAllSelected(true);
        }

        private void DetailGridHeaderReset() {
            gridHeader12.SetAllSelected(false);
        }

        private void RefreshGrid8AfterDetail() {
            dataGridView9.Refresh();
        }

        /// <summary>
        /// Uses gridHeader13 and refreshes dataGridView8.
        /// </summary>
        private void ResultGridHeaderOff() {
            gridHeader13.SetAllSelected(false);
        }

        private void ResultGridHeaderOn() {
            gridHeader13.SetAllSelected(true);
        }

        private void ResultGridHeaderReset() {
            gridHeader13.SetAllSelected(false);
        }

        private void RefreshResultGrid() {
            dataGridView8.Refresh();
        }

        /// <summary>
        /// Uses gridHeader3 with two identical sets of off, on and reset helpers, and refreshes
        /// dataGridView3.
        /// </summary>
        private void Grid4HeaderOff() {
            gridHeader3.SetAllSelected(false);
        }

        private void Grid4HeaderOn() {
            gridHeader3.SetAllSelected(true);
        }

        private void Grid4HeaderReset() {
            gridHeader3.SetAllSelected(false);
        }

        private void Grid4HeaderOffAgain() {
            gridHeader3.SetAllSelected(false);
        }

        private void Grid4HeaderOnAgain() {
            gridHeader3.SetAllSelected(true);
        }

        private void Grid4HeaderResetAgain() {
            gridHeader3.SetAllSelected(false);
        }

        private void RefreshGrid4() {
            dataGridView3.Refresh();
        }

        /// <summary>
        /// Uses gridHeader5 and refreshes dataGridView4.
        /// </summary>
        private void Grid3HeaderOff() {
            gridHeader5.SetAllSelected(false);
        }

        private void Grid3HeaderOn() {
            gridHeader5.SetAllSelected(true);
        }

        private void Grid3HeaderReset() {
            gridHeader5.SetAllSelected(false);
        }

        private void RefreshGrid3() {
            dataGridView4.Refresh();
        }

        /// <summary>
        /// Uses gridHeader6 and refreshes dataGridView5.
        /// </summary>
        private void Grid5HeaderOff() {
            gridHeader6.SetAllSelected(false);
        }

        private void Grid5HeaderOn() {
            gridHeader6.SetAllSelected(true);
        }

        private void Grid5HeaderReset() {
            gridHeader6.SetAllSelected(false);
        }

        private void RefreshGrid5() {
            dataGridView5.Refresh();
        }

        /// <summary>
        /// Uses gridHeader7 and refreshes dataGridView6.
        /// </summary>
        private void Grid6HeaderOff() {
            gridHeader7.SetAllSelected(false);
        }

        private void Grid6HeaderOn() {
            gridHeader7.SetAllSelected(true);
        }

        private void Grid6HeaderReset() {
            gridHeader7.SetAllSelected(false);
        }

        private void RefreshGrid6() {
            dataGridView6.Refresh();
        }

        /// <summary>
        /// Scan_Result_btnGo is disabled and re-enabled by the helpers here, and tV6G0XRmtSO is
        /// only disabled.
        /// </summary>
        private void DisableGoButton() {
            Scan_Result_btnGo.Enabled = false;
        }

        private void DisableScanButton() {
            tV6G0XRmtSO.Enabled = false;
        }

        private void EnableGoButton() {
            Scan_Result_btnGo.Enabled = true;
        }

        #endregion
    }
}
