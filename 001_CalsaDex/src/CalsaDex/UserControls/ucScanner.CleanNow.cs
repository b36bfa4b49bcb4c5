/*
 * Removes the rows checked in the scan result grid from the browser data they point to and records
 * each removal. The pass asks for confirmation first, then walks the grid rows in order, updating
 * the found-items counter and logging the item. It then chooses a removal call by Windows version
 * and the row's version column, and purges every matching row from a copy of the grid's table. The
 * user can stop it between rows through m_StopScan. Afterwards it refreshes filters, summary and
 * column flags and shows a result message unless messages are suppressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElreTia;


namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Holds the grid's header checkbox, refreshed on the UI thread at the start of each clean
        /// pass.
        /// </summary>
        private CheckBox chkHeader;

        #region CleanNow

        /// <summary>
        /// Runs one clean pass over the checked grid rows. When i is 21 or showmsg is false, it
        /// skips the selection check, the confirmation prompt and the final message box. Any
        /// exception ends the pass and is only logged.
        /// </summary>
        private void cleanNow_click(int i, bool showmsg = true)
        {
            try
            {
                string strPassword;
                scanning = new cScanning();
                strPassword = string.Empty;
                strPassword = wyfGZSulPDs(0);

                bool cleanClicked;
                cleanClicked = false;
                // With messages enabled and nothing selected in the header control, the user only
                // gets an informational box and nothing is removed.
                if (i != 21 && showmsg && gridHeader1.GetSelectedCount() == 0)
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("allowRCMRtofinish"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
                else
                {
                    if (dataGridView1.Rows.Count > 0)
                    {
                        if (i != 21 && showmsg)
                        {
                            // Cancel here leaves before the scan object is started or any row is
                            // touched.
                            if (cMessageBox.Show(lang.cResourceManager.LoadString("MakeSureCloseAllWebPage"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        cleanClicked = false;
                        // m_StopScan is cleared before the loop so a stop request from an earlier
                        // pass does not cancel this one at once.
                        this.UIThread(() => { m_StopScan = false; });
                        m_isCanceled = false;

                        // The handler is attached before Scan_Start so the initialization event of
                        // this start is received.
                        scanning.ScanInitialization += Scan_ScanInitialization;
                        scanning.Scan_Start();

                        Application.DoEvents();

                        DataTable dtURLList = new DataTable();
                        if (dataGridView1.DataSource != null)
                        {
                            // DefaultView.ToTable builds a separate table from the rows the view
                            // currently shows. Later row selection and purging work on that copy,
                            // not on the bound table.
                            dtURLList = ((DataTable)dataGridView1.DataSource).DefaultView.ToTable();
                        }
                        this.UIThread(() => { chkHeader = GetHeaderCheckbox(); });

                        // Tracks URLs already removed on systems older than Windows 8, so
                        // RemoveSavedURL runs at most once per URL in a pass.
                        List<string> TempURLList = new List<string>();

                        var written = ovZGZ1rDoad(0);
                        String TMP = lang.cResourceManager.LoadString("MSSTypedURLsNodeRelKey");

                        // Counts checked rows processed so far. It drives the items label and does
                        // not depend on how many table rows each one matches.
                        int cleanedCount = 0;
                        //Clean clicked items
                        for (int i1 = 0; i1 < dataGridView1.Rows.Count && !m_isCanceled; i1++)
                        {
                            // Only rows whose first cell holds true are processed. A null cell
                            // counts as unchecked.
                            if (dataGridView1.Rows[i1].Cells[0].Value != null && (bool)dataGridView1.Rows[i1].Cells[0].Value)
                            {
                                // The stop request is checked once per checked row, so the row
                                // being removed always finishes before the pass stops.
                                if (m_StopScan)
                                {
                                    m_isCanceled = true;
                                    break;
                                }
                                cleanClicked = true;
                                String strURL = dataGridView1.Rows[i1].Cells[1].Value.ToString();
                                cleanedCount = cleanedCount + 1;

                                this.UIThread(() => { pb_ItemsFound.Visible = true; });
                                this.UIThread(() => { lblItemsFound.Visible = true; });
                                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    switch (lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower())
                                    {
                                        case "ja":
                                            this.UIThread(() => { lblItemsFound.Text = cleanedCount.ToString() + "個"; });
                                            break;
                                        default:
                                            this.UIThread(() => { lblItemsFound.Text = cleanedCount.ToString() + " items"; });
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without language settings, the label uses the singular
                                    // resource for counts of 0 or 1, so 1 shows as "1 " plus the
                                    // "Item" text.
                                    this.UIThread(() => { lblItemsFound.Text = cleanedCount + " " + ((cleanedCount <= 1) ? lang.cResourceManager.LoadString("Item") : lang.cResourceManager.LoadString("Items")); });
                                }

                                this.UIThread(() => { this.Update(); });
                                // DoEvents lets the label change paint and lets a stop click set
                                // m_StopScan before the next row.
                                Application.DoEvents();

                                string SubKey = Convert.ToString(dataGridView1.Columns[3].Name);
                                string SubKeyValue = dataGridView1.Rows[i1].Cells[3].Value.ToString();
                                string type = dataGridView1.Rows[i1].Cells[2].Value.ToString();
                                DataTable dt = new DataTable();
                                dt = cGlobal.GetScanCleanLog(0);
                                // Selects every clean-log row in which any field, trimmed and
                                // lowercased, equals this row's SubKeyValue or its form from
                                // GetInputWithoutProtocolOrWWW. For example, " Example.COM " is
                                // compared as "example.com".
                                var recordFound = from r in dt.AsEnumerable() where (from br in r.ItemArray where br.ToString().Trim().ToLower().Equals(SubKeyValue.Trim().ToLower(), StringComparison.Ordinal) || br.ToString().Trim().ToLower().Equals(cGlobal.GetInputWithoutProtocolOrWWW(SubKeyValue.Trim().ToLower()), StringComparison.Ordinal) select br).Count() > 0 select r;

                                foreach (var record in recordFound)
                                {
                                    // Each matching log entry is written back by its indexKey
                                    // column, so one grid row can produce several log writes.
                                    WriteCleanLog(Convert.ToInt32(record["indexKey"]), 0);
                                }

                                string strThumb = string.Empty;
                                string dVersion = string.Empty;
                                dVersion = dataGridView1.Rows[i1].Cells[5].Value.ToString();

                                if (internetExplorer == null)
                                {
                                    internetExplorer = new cInternetExplorer();
                                }
                                // On Windows 8 or later, the row's version column chooses the
                                // path. WIN8 rows go to RemoveIE_Win8 with their cached file name,
                                // and all other rows go to RemovePassword_Edge.
                                if (internetExplorer.IsWin8orUpper())
                                {
                                    if (dVersion == utils.WIN_VERSIONS.WIN8.ToString())
                                    {
                                        // On Windows 8 the cache name is read from the row being
                                        // cleaned.
                                        strThumb = Convert.ToString(((DataRowView)dataGridView1.Rows[i1].DataBoundItem)["CachedRemoteFileNameColumn"]);
                                        internetExplorer.RemoveIE_Win8(strThumb, type, strURL, TMP);
                                    }
                                    else
                                    {
                                        // An empty strThumb makes the third LIKE clause below
                                        // '%%', so the cache-name column does not narrow the match
                                        // for these rows.
                                        strThumb = string.Empty;
                                        internetExplorer.RemovePassword_Edge(strURL, type);
                                    }
                                }
                                else
                                {
                                    // On older systems, duplicate URLs in the grid are removed
                                    // only once.
                                    if (!TempURLList.Contains(strURL))
                                    {
                                        internetExplorer.RemoveSavedURL(strURL);

                                        TempURLList.Add(strURL);
                                    }
                                }

                                string exp = string.Empty;
                                if (internetExplorer.IsWin8orUpper())
                                {
                                    // On Windows 8 or later, rows must contain the URL, the type
                                    // and the cache name. Single quotes are doubled for the
                                    // DataTable expression syntax, so "o'neil" becomes
                                    // '%o''neil%'.
                                    exp = string.Format("{0} like '%{1}%'{2}{3} like '%{4}%'{5}{6} like '%{7}%'",
                                        "SubKeyValue",
                                        strURL.Replace("'", "''"),
                                        " AND ",
                                        cReg.REG_COLUMN_TYPE,
                                        type.Replace("'", "''"),
                                        " AND ",
                                        "CachedRemoteFileNameColumn",
                                        strThumb.Replace("'", "''")
                                        );
                                }
                                else
                                {
                                    // On older systems, only the URL substring is matched, so
                                    // every table row whose SubKeyValue contains it is affected.
                                    exp = "SubKeyValue like '%" + strURL.Replace("'", "''") + "%'";
                                }

                                bool isMulti = false; // management of several files of the same URL

                                // Substring matching can select several table rows for one checked
                                // grid row, for example several cached files of the same URL.
                                DataRow[] rows = dtURLList.Select(exp);
                                if (rows != null)
                                {
                                    if (rows.Length > 0)
                                    {
                                        foreach (DataRow urlrow in rows)
                                        {
                                            // SubKeyValue and strURL are overwritten with each
                                            // matched row's values for the scan log entry. The
                                            // filter in exp was built earlier, so the purge below
                                            // still uses the original URL.
                                            SubKeyValue = Convert.ToString(urlrow[cReg.REG_COLUMN_SUBKEYVALUE]);
                                            strURL = Convert.ToString(urlrow[cReg.REG_COLUMN_SUBKEY]);

                                            // The scan log path is the row's version followed by a
                                            // backslash and the matched row's SubKey value.
                                            isMulti = AddToScanLog(SubKey, SubKeyValue, dVersion + "\\" + strURL);
                                        }
                                    }
                                }
                                rows = null;

                                // The total drops by exactly one per checked grid row, however
                                // many table rows matched.
                                this.m_TotalItemCount = this.m_TotalItemCount - 1;

                                // The purge takes the same expression used for logging, so the
                                // logged rows and the purged rows come from one filter. The
                                // deleted count is passed by reference so the purge can update it.
                                PurgeMatchingRows(dtURLList, exp, ref m_DeletedItemCount);
                            }
                        }
                        written = null;
                        strPassword = null;

                        // Everything from here to the message boxes runs only when the loop ends
                        // normally or by stop request, not after an exception.
                        this.UIThread(() => { HideSelfProtectPanel7(); });

                        ApplyResultFilters();

                        this.UIThread(() => { cleanToolStripMenuItem.Visible = false; });

                        TempURLList.Clear();

                        // The progress text and the found-items controls are reset for the next
                        // pass.
                        this.UIThread(() => { lblProgressLog.Text = "0%"; });
                        this.UIThread(() => { pb_ItemsFound.Visible = false; });
                        this.UIThread(() => { lblItemsFound.Visible = false; });

                        Application.DoEvents();

                        if (i != 21 && showmsg)
                        {
                            // A stop request takes priority over the cleaned or nothing-found
                            // result when the message is chosen.
                            if (!m_isCanceled)
                            {
                                // cleanClicked is true only when at least one checked row was
                                // processed.
                                if (cleanClicked)
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("AllTrackingInformationHasBeenDeleted"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                                else
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("NoTrackingInformationHasBeenFoundMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                            }
                            else
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("ProcessStopByUser"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                        }
                        // The summary is rebuilt from the grid's bound table as it stands after
                        // the purges.
                        GetScanSummary(0, (System.Data.DataTable)dataGridView1.DataSource);
                        SetGridColumnFlags(gridHeader1);

                        if (gridHeader1 != null)
                        {
                            this.UIThread(() => { dataGridView1.Show(); });
                        }
                    }
                    else
                    {
                        // An empty grid shows "nothing to clean" only when messages are enabled.
                        if (i != 21 && showmsg)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("NothingToClean"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message is logged under the typed-URLs key whatever step failed.
                // Rows after the failing one are not processed.
                logger.WriteLog("MSSTypedURLsNodeRelKey", ex.Message);
            }
        }

        #endregion
    }
}
