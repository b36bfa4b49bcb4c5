/*
 * Removes the rows the user has ticked in two result grids: saved credit cards through a Chrome
 * helper, and saved passwords through an Opera helper. Both methods follow the same path. They
 * check for an empty grid and ask the user to confirm, then copy the grid's data into a working
 * table. Each ticked row is passed to the browser helper, and rows it reports as removed are
 * dropped from the copy. The copy is then bound back to the grid and the summary and labels are
 * refreshed. Scan type 21 runs the same steps without any dialog. The two methods share the cancel
 * flags, the item counters and the lazily created browser helper fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Cleans the ticked rows of dataGridView10 as credit cards, using the card id in cell 7
        /// and the card name in cell 2. Progress is counted under scan log 8. Any exception is
        /// written to the logger under the caller name and not rethrown.
        /// </summary>
        private void RemoteCleanScanInfo(int nScanType)
        {
            var bHasError = false;
            var sCaller = string.Empty;

            try
            {
                // sCaller is fetched first so that the catch block and the progress display both
                // have a name to report under.
                sCaller = wyfGZSulPDs(7);

                // For any scan type other than 21, an empty grid gets an information box and the
                // method stops before any UI state changes.
                if (nScanType != 21)
                {
                    if (dataGridView10.RowCount == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE002"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                }

                if (dataGridView10.Rows.Count > 0)
                {
                    if (nScanType != 21)
                    {
                        // Cleaning is refused while a process named "chrome" is running, and the
                        // same message box shown after a cancel is used.
                        if (IsProcessRunning("chrome") == true)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB001"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            return;
                        }

                        // Choosing Cancel in the confirmation box returns before the self-protect
                        // panel, the labels or the cursor are touched, so nothing needs restoring.
                        if (cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB007"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    bHasError = false;

                    this.UIThread(() => { ShowSelfProtectPanel(); });

                    // The cancel flag is cleared before the loop because it both ends the loop and
                    // picks the final message.
                    m_isCanceled = false;

                    this.UIThread(() => { SetCurrentTaskText1(); });

                    this.UIThread(() => { lblScaning.Visible = true; });

                    this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });
                    // DoEvents pumps pending messages so the panel, label and wait cursor are
                    // painted before the long loop starts.
                    Application.DoEvents();

                    // The working table is a copy of the grid's current view, in its displayed
                    // sort and filter order. If the grid has no data source it stays an empty
                    // table with no rows.
                    var dtbScannedItem = new DataTable();
                    if (dataGridView10.DataSource != null)
                        dtbScannedItem = ((DataTable)dataGridView10.DataSource).DefaultView.ToTable();

                    #region Create obj(oChrome, log)

                    // The Chrome helper is created on first use only, then kept in the field for
                    // later runs.
                    if (googleChrome == null)
                        googleChrome = new cGoogleChrome();

                    this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });

                    // Start log
                    var nLogID = GetScanCleanLog(8);

                    #endregion Create obj(oChrome, log)

                    // nCleanCount counts ticked rows that were attempted, whether or not the
                    // removal succeeded; it is passed to the progress displays as the running
                    // number.
                    var nCleanCount = 0;
                    // idx tracks the position in the working table, which shrinks as rows are
                    // removed, while i tracks the position in the grid.
                    var idx = 0;
                    for (int i = 0; i < dataGridView10.Rows.Count && m_isCanceled == false; i++)
                    {
                        // Rows whose checkbox cell is null are skipped, as are unticked rows.
                        if (dataGridView10.Rows[i].Cells[0].Value != null)
                        {
                            if ((bool)dataGridView10.Rows[i].Cells[0].Value == true)
                            {
                                // The stop request is read only when a ticked row is reached. It
                                // turns into m_isCanceled, which ends the loop and later selects
                                // the cancel message.
                                if (m_StopScan == true)
                                {
                                    m_isCanceled = true;
                                    break;
                                }

                                bHasError = true;

                                nCleanCount = nCleanCount + 1;

                                this.UIThread(() => { SetCurrentTaskText2(); });
                                this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });

                                // Whichever language is set, and also when none is set, the same
                                // UI_ShowCleanProgress call runs with the caller name, grid index
                                // and clean count.
                                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    var sLangID = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                    if (sLangID == "ko")
                                    {
                                        this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                    }
                                    else
                                    {
                                        this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                    }
                                }
                                else
                                {
                                    this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                }

                                this.UIThread(() => { ShowFixProgress(i, nCleanCount); });
                                Application.DoEvents();

                                // Cells 7 and 2 are read with ToString, so a null value in either
                                // cell throws and ends the run in the catch block.
                                var sCardID = dataGridView10.Rows[i].Cells[7].Value.ToString();
                                var sBrowser = lang.cResourceManager.LoadString("stCCRSE001");
                                var sCardName = dataGridView10.Rows[i].Cells[2].Value.ToString();

                                // Only a successful removal changes the working table, the
                                // counters and the scan log; a failed one leaves the row in place.
                                if (googleChrome.RemoveCreditCard(sCardID))
                                {
                                    #region Delete from scanned list

                                    // Removing at idx and then stepping idx back one keeps it
                                    // aligned. Example: rows 0 to 2 with rows 0 and 2 ticked.
                                    // Removing at 0 sets idx to -1, and the loop end brings it to
                                    // 0. Row 1 is kept, so idx becomes 1. Original row 2 now sits
                                    // at index 1 and is removed there.
                                    dtbScannedItem.Rows.RemoveAt(idx);
                                    idx = idx - 1;

                                    // The deleted count goes up and the total count goes down,
                                    // once for each item actually removed.
                                    m_DeletedItemCount = m_DeletedItemCount + 1;

                                    if (dataGridView10.RowCount > 0)
                                        this.UIThread(() => { dataGridView10.RowCount = dataGridView10.RowCount - 1; });

                                    // The scan log entry records the browser label from resources,
                                    // the card name and the fixed type text "Credit card".
                                    var bShow = AddToScanLog(sBrowser, sCardName, "Credit card");
                                    m_TotalItemCount = m_TotalItemCount - 1;

                                    #endregion // Delete from scanned list
                                }
                            }
                        }

                        // idx advances for every grid row, ticked or not, because every grid row
                        // has a matching row in the working table.
                        idx = idx + 1;
                    }

                    nLogID = null;
                    sCaller = null;
                    // Binding the pruned copy replaces the grid contents, so only rows that were
                    // not removed are shown.
                    this.UIThread(() => { dataGridView10.DataSource = dtbScannedItem; });

                    RefreshGrid7();

                    // The scanning and server labels are hidden and the default cursor is restored
                    // only on this normal path, not after an exception.
                    this.UIThread(() => { lblScaning.Visible = false; });
                    this.UIThread(() => { lblScannedServer.Visible = false; });
                    this.UIThread(() => { lblServerNameBanner.Visible = false; });
                    this.UIThread(() => { this.Cursor = Cursors.Default; });
                    Application.DoEvents();

                    // The closing message depends on the outcome: a canceled run shows the stop
                    // message, otherwise the choice follows bHasError. Scan type 21 shows none.
                    if (nScanType != 21)
                    {
                        if (m_isCanceled == true)
                            cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB001"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        else
                        {
                            if (bHasError)
                                cMessageBox.Show("stDGS000002", cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            else
                                cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE005"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }

                    // The summary for scan log 8 is built from the newly bound table, so it
                    // reflects the rows that remain.
                    GetScanSummary(8, (DataTable)dataGridView10.DataSource);

                    SetGridColumnFlags(gridHeader11);

                    #region Clear uninstalled list

                    // The task labels are cleared only when gridHeader11 exists.
                    if (gridHeader11 != null)
                        this.UIThread(() => { ClearTaskLabels2(); });

                    #endregion // Clear uninstalled list
                }
                else
                {
                    // With scan type 21 an empty grid ends silently.
                    if (nScanType != 21)
                        cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE002"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the caller name and the message only, then swallowed.
                logger.WriteLog(sCaller, ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cleans the ticked rows of dataGridView7 as saved passwords, using the protocol in cell 1
        /// and the server in cell 2. Progress is counted under scan log 9. The structure matches
        /// RemoteCleanScanInfo, with extra clean-log writes inside the loop.
        /// </summary>
        private void RemoteMultiCleanScanInfo(int nScanType)
        {
            var bHasError = false;
            var sCaller = string.Empty;

            try
            {
                // The caller name used for logging and progress display comes from wyfGZSulPDs
                // with argument 6.
                sCaller = wyfGZSulPDs(6);

                if (nScanType != 21)
                {
                    if (dataGridView7.RowCount == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE002"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                }

                if (dataGridView7.Rows.Count > 0)
                {
                    if (nScanType != 21)
                    {
                        // The check for a running "chrome" process also applies here. a3JGMXOGNNV
                        // is set to true when the method leaves at this check or when the
                        // confirmation is cancelled.
                        if (IsProcessRunning("chrome") == true)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB001"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            a3JGMXOGNNV = true;
                            return;
                        }
                        else
                        {
                            if (cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB007"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                            {
                                a3JGMXOGNNV = true;
                                return;
                            }
                        }
                    }

                    bHasError = false;

                    this.UIThread(() => { ShowSelfProtectPanel(); });

                    m_isCanceled = false;

                    this.UIThread(() => { SetCurrentTaskText1(); });

                    this.UIThread(() => { lblScaning.Visible = true; });

                    this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });
                    Application.DoEvents();

                    // As in the credit card method, the working table is a copy of the grid's
                    // current view, and idx keeps it aligned with the grid as rows are removed.
                    var dtbScannedItem = new DataTable();
                    if (dataGridView7.DataSource != null)
                        dtbScannedItem = ((DataTable)dataGridView7.DataSource).DefaultView.ToTable();

                    #region Create obj(oChrome, log)

                    // The Opera helper is created on first use only, then reused through m_Opera.
                    if (m_Opera == null)
                        m_Opera = new ElreTia.cOpera();

                    this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });

                    // Start log
                    var nLogID = GetScanCleanLog(9);

                    #endregion Create obj(oChrome, log)

                    var nCleanCount = 0;
                    var idx = 0;
                    // The loop ends at the end of the grid or when m_isCanceled becomes true.
                    for (int i = 0; i < dataGridView7.Rows.Count && m_isCanceled == false; i++)
                    {
                        if (dataGridView7.Rows[i].Cells[0].Value != null)
                        {
                            if ((bool)dataGridView7.Rows[i].Cells[0].Value == true)
                            {
                                if (m_StopScan == true)
                                {
                                    m_isCanceled = true;
                                    break;
                                }

                                bHasError = true;

                                nCleanCount = nCleanCount + 1;

                                this.UIThread(() => { SetCurrentTaskText2(); });
                                this.UIThread(() => { this.Cursor = Cursors.WaitCursor; });

                                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    var sLangID = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                    if (sLangID == "ko")
                                    {
                                        this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                    }
                                    else
                                    {
                                        this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                    }
                                }
                                else
                                {
                                    this.UIThread(() => { UI_ShowCleanProgress(sCaller, i, nCleanCount); });
                                }

                                this.UIThread(() => { ShowFixProgress(i, nCleanCount); });
                                Application.DoEvents();

                                // Protocol, server and user name come from cells 1 to 3. A null
                                // value in any of them throws and ends the run in the catch block.
                                var sProtocol = dataGridView7.Rows[i].Cells[1].Value.ToString();
                                var sServer = dataGridView7.Rows[i].Cells[2].Value.ToString();
                                // The browser label written to the scan log is the name of column
                                // 3, not a value from the row.
                                var sBrowser = System.Convert.ToString(dataGridView7.Columns[3].Name);
                                var sUserName = dataGridView7.Rows[i].Cells[3].Value.ToString();

                                #region To create table with cleaned list

                                // For each ticked row, log table 9 is reloaded, and WriteCleanLog
                                // is called for each entry whose Scan_TotalID equals the log id
                                // from this run. This happens before the removal is attempted.
                                var dtbUsers = new DataTable();
                                dtbUsers = cGlobal.GetScanCleanLog(9);

                                // Field<int> throws if Scan_TotalID is null or not an int, so the
                                // log table must hold integer ids in that column.
                                var oUsers = from o in dtbUsers.AsEnumerable()
                                             where o.Field<int>("Scan_TotalID") == nLogID
                                             select o;

                                foreach (var item in oUsers)
                                {
                                    WriteCleanLog(System.Convert.ToInt32(item["Scan_CID"]), 9);
                                }

                                #endregion // To create table with cleaned list

                                // A password is removed by protocol and server. Only a true result
                                // updates the working table, the counters and the scan log.
                                if (m_Opera.RemovePassword(sProtocol, sServer))
                                {
                                    #region Delete from scanned list

                                    dtbScannedItem.Rows.RemoveAt(idx);
                                    idx = idx - 1;

                                    m_DeletedItemCount = m_DeletedItemCount + 1;

                                    // Unlike the credit card method, the grid's row count is
                                    // changed here directly, without going through UIThread.
                                    if (dataGridView7.RowCount > 0)
                                        dataGridView7.RowCount = dataGridView7.RowCount - 1;

                                    // The scan log entry records the column label, the user name
                                    // and the protocol after the text "Protocol: ".
                                    var bShow = AddToScanLog(sBrowser, sUserName, "Protocol: " + sProtocol);
                                    m_TotalItemCount = m_TotalItemCount - 1;

                                    #endregion Delete from scanned list
                                }
                            }
                        }

                        idx = idx + 1;
                    }

                    nLogID = null;
                    sCaller = null;
                    // The pruned copy becomes the grid's data source, and RefreshGrid8AfterDetail
                    // then redraws the grid from it.
                    this.UIThread(() => { dataGridView7.DataSource = dtbScannedItem; });

                    RefreshGrid8AfterDetail();

                    this.UIThread(() => { lblScaning.Visible = false; });
                    this.UIThread(() => { lblScannedServer.Visible = false; });
                    this.UIThread(() => { lblServerNameBanner.Visible = false; });
                    this.UIThread(() => { this.Cursor = Cursors.Default; });
                    Application.DoEvents();

                    // The closing message follows the same rules as in the credit card method, and
                    // scan type 21 suppresses it.
                    if (nScanType != 21)
                    {
                        if (m_isCanceled == true)
                            cMessageBox.Show(lang.cResourceManager.LoadString("stWBMB001"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        else
                        {
                            if (bHasError)
                                cMessageBox.Show(lang.cResourceManager.LoadString("stDGS000002"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            else
                                cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE005"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }

                    // The summary for scan log 9 is built from the rebound table, and the column
                    // flags are set on gridHeader12 before its labels are cleared.
                    GetScanSummary(9, (DataTable)dataGridView7.DataSource);

                    SetGridColumnFlags(gridHeader12);

                    #region Clear uninstalled list

                    if (gridHeader12 != null)
                        this.UIThread(() => { ClearTaskLabels3(); });

                    #endregion // Clear uninstalled list
                }
                else
                {
                    if (nScanType != 21)
                        cMessageBox.Show(lang.cResourceManager.LoadString("stCSPSE002"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // As above, any exception is logged under the caller name and not rethrown.
                logger.WriteLog(sCaller, ex.Message);
            }
            finally
            {
            }
        }
    }
}
