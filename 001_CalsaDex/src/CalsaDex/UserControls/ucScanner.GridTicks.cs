/*
 * Handles clicks in the first column of several scanner grids. Each Grid*_CellClick handler
 * ignores columns right of column 0, passes the grid and its header cell to
 * HandleCheckBoxCellClick, then runs a per-grid Update*Actions method. HandleCheckBoxCellClick
 * treats a header click (row -1) as a pass over every row and a row click as a flip of that row's
 * first cell. It keeps the header cell's selected-row collection and the number shown in
 * SelectedCountLbl in step, and calls SetSelectionState(false) when that number reaches 0. Every
 * UI step goes to ControlExtensions.UIThread as an Action in a fixed order, after the values it
 * reads are stored on helper objects; each method logs and swallows its own exceptions.
 */
using ElreTia;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Windows.Forms;
using cMGCcLTn6CnneXGbCHKn;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Callers pass a column index of 0 or less, since every Grid*_CellClick returns early for
        /// columns above 0. Row -1 with column 0 is the column header cell, and row -1 with column
        /// -1 is the top-left corner cell. The SelectColumnIndex == 0 block handles the first case,
        /// and the branch further down that tests SelectColumnIndex != 0 handles the corner.
        /// </summary>
        private void HandleCheckBoxCellClick(DataGridView dataGridView1, cDataGridViewCheckBoxHeaderCell ActiveDGV, int SelectColumnIndex, int SelectRowIndex)
        {
            // The grid, header cell, row index and this control are stored on context before any
            // of its methods are passed to UIThread, so those Actions have these values when they
            // are invoked.
            aq context = new aq();
            context.BboT0VC9DsP = dataGridView1;
            context.fQQT0RAgOBI = ActiveDGV;
            context.Tq2T0SWNSUE = SelectRowIndex;
            context.LK7T0DZc3nR = this;
            try
            {
                // rowState links back to context, and the later helper objects link to both, so
                // Actions on them can reach values set at each level.
                ar rowState = new ar();
                rowState.bOhT0ly0ALs = context;
                // count1 and count2 both take the clicked row index, so for a header click both
                // become -1.
                count1 = context.Tq2T0SWNSUE;
                count2 = context.Tq2T0SWNSUE;
                rowState.Xj6T0UdIc1d = false;
                rowState.lhTT0ErM71K = false;
                if (SelectColumnIndex == 0)
                {
                    // flag4 is cleared only for clicks in column 0; corner-cell clicks leave it
                    // unchanged.
                    flag4 = false;
                    if (context.Tq2T0SWNSUE == -1)
                    {
                        at headerState = new at();
                        headerState.mGtT0OB5iGL = rowState;
                        headerState.w3yT0x2RO2H = context;
                        au loopState = new au();
                        loopState.i4mT0743d7a = headerState;
                        loopState.xryT0iasfKt = rowState;
                        loopState.yqQT0H2H2BY = context;
                        // The loop counter lives on loopState instead of a local variable, so the
                        // Action passed on the next line reads whatever index that field holds
                        // when it runs.
                        for (loopState.yyOT0qyBNZU = 0; loopState.yyOT0qyBNZU < context.BboT0VC9DsP.Rows.Count; loopState.yyOT0qyBNZU++)
                        {
                            ControlExtensions.UIThread(this, new Action(loopState.lVRT0v88kgm));
                            try
                            {
                                bool alreadyAdded;
                                // ContainsKey is checked first so each row index is added only
                                // once, and a row already in the collection keeps its entry; any
                                // exception from the lookup or Add is swallowed so the loop moves
                                // on to the next row.
                                alreadyAdded = context.fQQT0RAgOBI.GetSelectedRows().ContainsKey(loopState.yyOT0qyBNZU);
                                if (!alreadyAdded)
                                {
                                    context.fQQT0RAgOBI.GetSelectedRows().Add(loopState.yyOT0qyBNZU, string.Empty);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The running count starts from the label's current text; text that
                        // Convert.ToInt32 cannot parse throws, and the outer catch logs it,
                        // skipping every later step of this click.
                        headerState.yhFT0CSmkNm = Convert.ToInt32(SelectedCountLbl.Text);
                        // When IsSelectAll() is true, three Actions run and the count read from
                        // the label is kept unchanged. Otherwise the count grows by the number of
                        // rows not yet counted as selected.
                        if (context.fQQT0RAgOBI.IsSelectAll())
                        {
                            ControlExtensions.UIThread(this, new Action(headerState.DdnT0W6emV3));
                            ControlExtensions.UIThread(this, new Action(context.yT4T0MqXY0x));
                            ControlExtensions.UIThread(this, new Action(context.hQIT0sDAu1o));

                        }
                        else
                        {
                            int addedCount;
                            // Example: with 10 rows and GetSelectedCount() returning 4, the label count
                            // rises by 6.
                            addedCount = context.BboT0VC9DsP.Rows.Count - context.fQQT0RAgOBI.GetSelectedCount();
                            ControlExtensions.UIThread(this, new Action(context.fhjT0aYfTOV));
                            headerState.yhFT0CSmkNm = headerState.yhFT0CSmkNm + addedCount;
                        }
                        // The new count is handed back through an Action queued on
                        // SelectedCountLbl rather than on this control.
                        ControlExtensions.UIThread(SelectedCountLbl, new System.Action(headerState.Dk4T0Jpf1cm));
                        // A count of exactly 0 after the header click clears the selection state;
                        // a negative or positive count leaves it alone.
                        if (headerState.yhFT0CSmkNm == 0)
                        {
                            SetSelectionState(false);
                        }

                    }
                    else
                    {
                        av countState;
                        countState = new av();
                        countState.GIRT0rZEYLF = rowState;
                        countState.NSkT0QnKtqT = context;

                        // A null first cell counts as unticked, because Xj6T0UdIc1d stays at its
                        // false default. A non-bool value makes the cast throw, and the outer
                        // catch logs it.
                        if (context.BboT0VC9DsP.Rows[context.Tq2T0SWNSUE].Cells[0].Value != null)
                        {
                            rowState.Xj6T0UdIc1d = ((bool)(context.BboT0VC9DsP.Rows[context.Tq2T0SWNSUE].Cells[0].Value));
                        }

                        ControlExtensions.UIThread(this, new Action(rowState.oKNT01iWHFw));
                        ControlExtensions.UIThread(this, new Action(rowState.O6aT0NnbPIG));
                        // boUGMyl2FeP is only ever set to true here and nothing in this method
                        // clears it, so once a selected row is clicked it also feeds the test
                        // further down on later clicks.
                        if (context.BboT0VC9DsP.Rows[context.Tq2T0SWNSUE].Selected)
                        {
                            boUGMyl2FeP = true;

                        }
                        // lhTT0ErM71K ends up true only when the clicked row was unticked and
                        // every other row is ticked. Example: with three rows where rows 0 and 2
                        // are ticked and row 1 is clicked while unticked, no break is hit and the
                        // flag stays true.
                        rowState.lhTT0ErM71K = !rowState.Xj6T0UdIc1d;
                        if (rowState.lhTT0ErM71K)
                        {
                            for (int rowIndex = 0; rowIndex < context.BboT0VC9DsP.Rows.Count; rowIndex = rowIndex + 1)
                            {
                                if (rowIndex != context.Tq2T0SWNSUE)
                                {
                                    // A null first cell in another row counts as unticked and ends
                                    // the scan as early as a false value does.
                                    if (context.BboT0VC9DsP.Rows[rowIndex].Cells[0].Value == null)
                                    {
                                        rowState.lhTT0ErM71K = false;
                                        break;
                                    }

                                    if (!((bool)(context.BboT0VC9DsP.Rows[rowIndex].Cells[0].Value)))
                                    {
                                        rowState.lhTT0ErM71K = false;
                                        break;
                                    }

                                }

                            }
                        }
                        
                        ControlExtensions.UIThread(this, new Action(rowState.MvoT0IW3mo1));
                        // The label count moves opposite to the row's old state. Example: a label
                        // showing 5 with the clicked row previously ticked gives 4, and previously
                        // unticked gives 6.
                        countState.zvBT0fClUsk = Convert.ToInt32(SelectedCountLbl.Text);
                        if (rowState.Xj6T0UdIc1d)
                        {
                            countState.zvBT0fClUsk = countState.zvBT0fClUsk - 1;
                        }
                        else
                        {
                            countState.zvBT0fClUsk = countState.zvBT0fClUsk + 1;
                        }
                        ControlExtensions.UIThread(SelectedCountLbl, new System.Action(countState.aKtT02gZBQ2));
                        // Reaching exactly 0 by this single-row change clears the selection state,
                        // the same as after a header click.
                        if (countState.zvBT0fClUsk == 0)
                        {
                            SetSelectionState(false);
                        }
                    }

                }
                // This Action runs for every click, including header and corner clicks, before the
                // row-specific updates.
                ControlExtensions.UIThread(this, new Action(context.imXT0wOK6qt));
                if (context.Tq2T0SWNSUE > -1)
                {
                    if (context.BboT0VC9DsP.Rows[context.Tq2T0SWNSUE].Selected)
                    {
                        // Convert.ToBoolean on a null cell value gives false, so a cleared cell
                        // goes to the else-if branch instead of throwing.
                        if (Convert.ToBoolean(context.BboT0VC9DsP.Rows[context.Tq2T0SWNSUE].Cells[0].Value) && boUGMyl2FeP) 
                        {
                            // The Action runs only while fewer rows are counted as selected than
                            // the grid has, so a full selection does not push the count past the
                            // row count.
                            if (context.fQQT0RAgOBI.GetSelectedCount() < context.BboT0VC9DsP.Rows.Count) 
                            {
                                ControlExtensions.UIThread(this, new Action(context.QdZT0gdVANi));
                            }
                        }
                        // An untick takes its row off the count again (a click leaves its row selected).
                        else if (context.fQQT0RAgOBI.GetSelectedCount() > 0)
                        {
                            ControlExtensions.UIThread(this, new Action(context.CljT0m7cCoq));
                        }
                        // A selected clicked row is put in the header cell's collection if it is
                        // missing, the same way the header loop adds rows.
                        if (!context.fQQT0RAgOBI.GetSelectedRows().ContainsKey(context.Tq2T0SWNSUE))
                        {
                            context.fQQT0RAgOBI.GetSelectedRows().Add(context.Tq2T0SWNSUE, string.Empty);
                        }
                    }
                    else
                    {
                        // GetSelectedCount() decides which of the two UI updates runs when the row is
                        // not selected.
                        if (context.fQQT0RAgOBI.GetSelectedCount() > 0)
                        {
                            ControlExtensions.UIThread(this, new Action(context.CljT0m7cCoq));
                            ControlExtensions.UIThread(this, new Action(context.DTtT0eIEX4x));
                        }
                        else
                        {
                            ControlExtensions.UIThread(this, new Action(context.T98T0n8wH6w));
                        }

                    }


                }
                else
                {
                    // With row -1 this holds only for column -1, the top-left corner cell; a
                    // column header click in column 0 does nothing in this branch.
                    if ((context.Tq2T0SWNSUE == -1) && (SelectColumnIndex != 0))
                    {
                        // The header cell is tested for null only here; the code above calls its
                        // methods directly and would throw to the outer catch if it were null.
                        if (context.fQQT0RAgOBI  != null)
                        {
                            ControlExtensions.UIThread(this, new Action(context.j0HT0dSnBWg));
                            ControlExtensions.UIThread(this, new Action(context.sFqT0utrKYg));
                            ControlExtensions.UIThread(this, new Action(context.YxJT0F4TS6U));
                        }
                        ControlExtensions.UIThread(this, new Action(context.z3MT059JvsI));
                    }
                }
                // A grid with no rows gets an extra Action after the click handling.
                if (context.BboT0VC9DsP.Rows.Count <= 0)
                {
                    ControlExtensions.UIThread(this, new Action(context.JIgT09Wh8pA));
                }
                // These two Actions always come last on a path with no exception, so ResetBusyFlag
                // runs only after every other UI step for the click has been queued.
                ControlExtensions.UIThread(this, new Action(context.wbQT0LurIa7));
                ControlExtensions.UIThread(this, new Action(ResetBusyFlag));

            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends the click handling here, and its message
                // is logged with a string from i1RTn12l1QK.
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(18478), ex.Message);
            }

        }

        /// <summary>
        /// The flag and this control are stored on selectionState before its two methods are passed
        /// to UIThread, followed by InvalidateGoButton and InvalidateSecondButton in that order.
        /// Both callers above pass false.
        /// </summary>
        private void SetSelectionState(bool b)
        {
            aw selectionState;
            selectionState = new aw();
            selectionState.TLdT0zIDqvY = b;
            selectionState.SJTT0jyJg8a = this;
            try
            {
                ControlExtensions.UIThread(this, new Action(selectionState.WbkT03GIwmG));
                ControlExtensions.UIThread(this, new Action(selectionState.IKFT08uLyIx));
                ControlExtensions.UIThread(this, new Action(InvalidateGoButton));
                ControlExtensions.UIThread(this, new Action(InvalidateSecondButton));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(270980), ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other grid handlers, this one also compares the column's cell type name with
        /// a string from i1RTn12l1QK. The click handler and UpdateGrid1Actions run only when they
        /// match.
        /// </summary>
        private void Grid1_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                // Clicks right of column 0 are ignored, so only the first column and the row
                // header column (index -1) reach the checks below.
                if (c.ColumnIndex > 0)
                {
                    return;
                }

                int columnIndex = c.ColumnIndex;

                if (dataGridView1.Columns[columnIndex].CellType.FullName.ToString() == rp2ypFTnXnVci03d146l.i1RTn12l1QK(271032))
                {
                    HandleCheckBoxCellClick((DataGridView)b, gridHeader1, c.ColumnIndex, c.RowIndex);
                    UpdateGrid1Actions();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271126), ex.Message);
            }
        }

        /// <summary>
        /// Stops at the first row whose first cell converts to true, so EnableGoButton10 and
        /// EnableSecondButton11 run at most once. RefreshGoButton1 runs whether or not a ticked row
        /// was found, including for an empty grid.
        /// </summary>
        private void UpdateGrid1Actions()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // The null test is needed because Convert.ToBoolean(null) would return false
                    // anyway, but this keeps null cells from being converted at all; a value that
                    // cannot convert throws and is logged.
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton10));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton11));
                        break;
                    }


                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton1));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271192), ex.Message);
            }
        }

        /// <summary>
        /// Works like Grid1_CellClick but with no cell-type check, using gridHeader2 and
        /// UpdateGrid2Actions.
        /// </summary>
        private void Grid2_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }

                HandleCheckBoxCellClick((DataGridView)b, gridHeader2, c.ColumnIndex, c.RowIndex);
                UpdateGrid2Actions();
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271264), ex.Message);
            }
        }

        /// <summary>
        /// Same scan as UpdateGrid1Actions over dataGridView2, running EnableGoButton11 and
        /// EnableSecondButton12 at the first ticked row, then RefreshGoButton2 in every case.
        /// </summary>
        private void UpdateGrid2Actions()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView2.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton11));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton12));
                       
                        break;
                    }

                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton2));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271312), ex.Message);
            }
        }

        /// <summary>
        /// Pairs gridHeader3 with the dataGridView3 scans. The operating system's major version
        /// picks the follow-up: 6 or above goes to UpdateGrid4Actions, anything lower to
        /// UpdateGrid4ActionsLegacy.
        /// </summary>
        private void Grid4_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }

                HandleCheckBoxCellClick((DataGridView)b, gridHeader3, c.ColumnIndex, c.RowIndex);
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    UpdateGrid4Actions();
                }
                else
                {
                    UpdateGrid4ActionsLegacy();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271366), ex.Message);
            }
        }

        /// <summary>
        /// EnableGoButton12 and EnableSecondButton13 run before the scan on every call. The second
        /// pair runs only if a ticked row is found, and RefreshGoButton3 always runs last.
        /// </summary>
        private void UpdateGrid4Actions()
        {
            try
            {
                ControlExtensions.UIThread(this, new Action(EnableGoButton12));
                ControlExtensions.UIThread(this, new Action(EnableSecondButton13));

                foreach (DataGridViewRow row in dataGridView3.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton13));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton14));
                       
                        break;
                    }

                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton3));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271402), ex.Message);
            }
        }

        /// <summary>
        /// Same shape as UpdateGrid4Actions over dataGridView3, but with button methods 14/15
        /// before the scan, 15/16 at the first ticked row, and RefreshGoButton4 at the end.
        /// </summary>
        private void UpdateGrid4ActionsLegacy()
        {
            try
            {
                ControlExtensions.UIThread(this, new Action(EnableGoButton14));
                ControlExtensions.UIThread(this, new Action(EnableSecondButton15));

                foreach (DataGridViewRow row in dataGridView3.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton15));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton16));
                        
                        break;
                    }

                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton4));
            }


            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271464), ex.Message);
            }
        }

        /// <summary>
        /// Only RefreshGoButton5 runs; no grid rows are scanned for this grid.
        /// </summary>
        private void UpdateGrid7Actions()
        {
            try
            {
                ControlExtensions.UIThread(this, new Action(RefreshGoButton5));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271518), ex.Message);
            }
        }

        /// <summary>
        /// Scans dataGridView4, not dataGridView3, and is reached from Grid3_CellClick, whose
        /// header cell is gridHeader5.
        /// </summary>
        private void UpdateGrid3Actions()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView4.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton16));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton17));
                        
                        break;
                    }

                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton6));
            }

            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271580), ex.Message);
            }
        }
        /// <summary>
        /// Uses gridHeader5 for the click handling; the follow-up scan in UpdateGrid3Actions reads
        /// dataGridView4.
        /// </summary>
        private void Grid3_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }

                HandleCheckBoxCellClick((DataGridView)b, gridHeader5, c.ColumnIndex, c.RowIndex);
                UpdateGrid3Actions();
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271652), ex.Message);
            }
        }

        /// <summary>
        /// Uses gridHeader9, and its follow-up, UpdateGrid7Actions, does not look at row values.
        /// </summary>
        private void Grid7_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }
                HandleCheckBoxCellClick((DataGridView)b, gridHeader9, c.ColumnIndex, c.RowIndex);
                UpdateGrid7Actions();
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271716), ex.Message);
            }
        }

        /// <summary>
        /// Uses gridHeader6 and then scans dataGridView5 through UpdateGrid5Actions.
        /// </summary>
        private void Grid5_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }

                HandleCheckBoxCellClick((DataGridView)b, gridHeader6, c.ColumnIndex, c.RowIndex);
                UpdateGrid5Actions();
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271770), ex.Message);
            }
        }

        /// <summary>
        /// Same scan as the other Update*Actions methods over dataGridView5, with
        /// EnableGoButton17/EnableSecondButton18 at the first ticked row and RefreshGoButton7
        /// always.
        /// </summary>
        private void UpdateGrid5Actions()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView5.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton17));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton18));
                        
                        break;
                    }


                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton7));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271822), ex.Message);
            }
        }

        /// <summary>
        /// Uses gridHeader7 and then scans dataGridView6 through UpdateGrid6Actions.
        /// </summary>
        private void Grid6_CellClick(object b, DataGridViewCellEventArgs c)
        {
            try
            {
                if (c.ColumnIndex > 0)
                {
                    return;
                }
                HandleCheckBoxCellClick((DataGridView)b, gridHeader7, c.ColumnIndex, c.RowIndex);
                UpdateGrid6Actions();
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271882), ex.Message);
            }
        }

        /// <summary>
        /// Same scan over dataGridView6, with EnableGoButton18/EnableSecondButton19 at the first
        /// ticked row and RefreshGoButton8 always.
        /// </summary>
        private void UpdateGrid6Actions()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView6.Rows)
                {
                    if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                    {
                        ControlExtensions.UIThread(this, new Action(EnableGoButton18));
                        ControlExtensions.UIThread(this, new Action(EnableSecondButton19));
                       
                        break;
                    }

                }
                ControlExtensions.UIThread(this, new Action(RefreshGoButton8));
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271928), ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when WorkerThread is null; any exception thrown by Suspend is logged and
        /// not passed on to the caller.
        /// </summary>
        private void SuspendWorker()
        {

            try
            {
                if (WorkerThread != null)
                {
                    WorkerThread.Suspend();

                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(271984), ex.Message);
            }
        }
        /// <summary>
        /// Counterpart of SuspendWorker: skips a null WorkerThread and logs any exception thrown by
        /// Resume instead of passing it on.
        /// </summary>
        private void ResumeWorker()
        {

            try
            {

                if (WorkerThread != null)
                {
                    WorkerThread.Resume();

                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(272030), ex.Message);
            }
        }
    }
}
