/*
 * Deletes the grid rows the user has checked as personal-data matches, then refreshes the grid and
 * reports the outcome. On Windows Vista and later (OS major version 6 or higher), each checked row
 * names a file: it is shredded with cShredder and its path is queued with cWindowsMail, which
 * purges all queued paths in one call after the loop. On older systems each checked row holds a
 * match text and a count, which are passed to cDBX.Delete. In both branches each deleted row is
 * matched against a copy of the grid's data and removed from it, and the counters are updated.
 * Cancelling through m_StopScan is checked once per checked row, and Application.DoEvents keeps
 * the UI pumping during the work.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Security.AccessControl;

using Microsoft.VisualBasic;
using System.Xml.XPath;

using Microsoft.Win32.TaskScheduler;

using Xceed.Compression;
using Xceed.FileSystem;
using System.Data.SqlClient;
using ElreTia;

using System.Windows.Forms.VisualStyles;

using System.Data.Common;
using System.Linq.Expressions;
using System.Data.Odbc;
using System.Runtime.CompilerServices;
using System.Web.Configuration;
using System.Data.SQLite;
using CalsaDex.UserControls;

using System.Security;
using Newtonsoft.Json;
using System.Data.OleDb;
using cMGCcLTn6CnneXGbCHKn;
using System.IO.Compression;
using System.Security.Principal;

using System.Runtime.InteropServices.ComTypes;
using CalsaDex.lang;


namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {

        #region "   cScanBackground   "
        /// <summary>
        /// Passing 21 runs silently: it skips the empty-selection check, the running-process check
        /// and every message box, so the deletion and summary run with no prompts. Any other value
        /// gets all the confirmations and result dialogs.
        /// </summary>
        private void cScanBackground(int p_IsCalledFromBOX)
        {
            bool bIsMainProcCompleted = false;
            string file_path, file_arg, fname, fpath, SrcId;
            string strSearchString;
            bool bIsDeleted;
            string file_arg_picMatch;
            int objMICount1;

            try
            {
                string strPIIText = "";

                // Both helper results computed with argument 2 are later set to null without being
                // read in this method.
                strPIIText = wyfGZSulPDs(2);

                BgQGp8DOJxj();

                // In interactive mode, nothing checked in gridHeader3 means there is nothing to
                // delete, so the user is told and the method returns before any UI state changes.
                if (p_IsCalledFromBOX != 21)
                {
                    if (gridHeader3.GetSelectedCount() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("strPIIValidationFailed"),
                            cGlobal.GetProductName(),
                            cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                }


                bIsMainProcCompleted = false;


                // Major version 6 or higher selects the file-shredding branch. Lower versions go
                // to the cDBX branch further down, which works from match text and count instead
                // of file paths.
                if (Environment.OSVersion.Version.Major >= 6)
                {

                    if (p_IsCalledFromBOX != 21)
                    {

                        // A blocking process with that name must not be running before shredding
                        // starts. If it is, the user is told and nothing is touched.
                        if (IsProcessRunning(
                            cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118970327)))
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("strValidationFailedSubProcess"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                cMessageBox.CMIcon.Information);
                            return;
                        }

                        if (cMessageBox.Show(lang.cResourceManager.LoadString("strWarningMainBoxWindow"),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                            cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                            return;
                    }


                    this.UIThread(ShowSelfProtectPanel);


                    // A fresh shredder for each run, limited to single files: no directory
                    // deletion, no folder removal and no recursion. Progress is reported through
                    // OnShreddingProgress.
                    shredder = new cShredder();
                    shredder.ShowShreddingProgress += OnShreddingProgress;
                    shredder.DeleteDirectory = false;
                    shredder.DeleteFolders = false;
                    shredder.ProcessSubDirectories = false;
                    shredder.CloseInstance = true;


                    // Reset before the loop so a cancel left over from an earlier run doesn't end
                    // this one at once. From here, only m_StopScan can set it again.
                    m_isCanceled = false;

                    // Store paths are loaded first, so the delete-from-DB helper can collect the
                    // shredded paths during the loop and remove them in one pass afterwards.
                    var oWindowsMail = new cWindowsMail();
                    oWindowsMail.GetStorePaths();
                    oWindowsMail.oWindowsMailDeleteFromDB.DeleteProgress += OnFileProgress;


                    this.UIThread(ResetTaskProgress1);
                    this.UIThread(ClearTaskLabels1);
                    this.UIThread(SetLastRunText1);
                    this.UIThread(ShowStatusLabel1);

                    Application.DoEvents();


                    // Works on a copy of the bound table's current view (its filter and sort
                    // applied), with the sort order copied over. Rows are removed from this copy,
                    // not from the bound table. If the grid has no data source, the copy stays an
                    // empty table.
                    DataTable dtMayS5 = new DataTable();

                    if (dataGridView3.DataSource != null)
                    {
                        dtMayS5 = ((DataTable)dataGridView3.DataSource).DefaultView.ToTable();
                        dtMayS5.DefaultView.Sort = ((DataTable)dataGridView3.DataSource).DefaultView.Sort;
                    }

                    var oStopWords = ovZGZ1rDoad(2);


                    // The loop runs over every grid row but only acts on checked ones. It ends
                    // early when m_isCanceled turns true, either from m_StopScan or from an
                    // earlier break.
                    for (int i = 0, iProcessedCount = 0; i < dataGridView3.Rows.Count && !m_isCanceled; i++)
                    {
                        // Passes the current cancel state into the shredder before each row, so a
                        // running shred can see a cancel request.
                        shredder.Stop = m_isCanceled;

                        // Column 0 is the check box. A null value counts as unchecked, and only a
                        // true value goes on.
                        if (dataGridView3.Rows[i].Cells[0].Value != null && (bool)dataGridView3.Rows[i].Cells[0].Value)
                        {

                            // The stop request is checked only for checked rows, after the
                            // previous one has finished, so a file already being shredded is not
                            // interrupted here.
                            if (m_StopScan)
                            {
                                m_isCanceled = true;
                                break;
                            }


                            // Set once any checked row is reached, whether or not its file exists
                            // or the shred succeeds. This flag picks the summary path over the
                            // "validation failed" message at the end.
                            bIsMainProcCompleted = true;

                            iProcessedCount++;

                            this.UIThread(SetStatusLabelText1);
                            this.UIThread(ClearNumber1);

                            // One language abbreviation shows panel_SPMay8 and hides the
                            // alternative panel. Any other language, or no language settings at
                            // all, hides panel_SPMay8.
                            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                            {
                                string LgAbbv = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                if ((LgAbbv == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060580442)))
                                {
                                    this.UIThread(delegate
                                    {
                                        panel_SPMay8_NameAbbvNotEN.Visible = false;
                                        panel_SPMay8.Visible = true;
                                    });
                                }
                                else
                                {
                                    this.UIThread(delegate
                                    {
                                        panel_SPMay8.Visible = false;
                                    });
                                }
                            }
                            else
                            {
                                this.UIThread(delegate
                                {
                                    panel_SPMay8.Visible = false;
                                });
                            }
                            this.UIThread(delegate
                            {
                                label_CurrProcessing.Text = lang.cResourceManager.LoadString("strCurrentPIIMatch");
                                label_PIIText.Text = ((dataGridView3.Rows[i].Cells[13].Value != null)
                                    ? dataGridView3.Rows[i].Cells[13].Value.ToString()
                                    : label_PIIText.Text);
                            });


                            // The full path is the folder in column 11, plus the separator string
                            // if the folder doesn't already end with it, plus the file name in
                            // column 6. Either cell being null throws here, which leaves the loop
                            // through the outer catch.
                            file_path = dataGridView3.Rows[i].Cells[11].Value.ToString();
                            if (!file_path.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522090487)))
                                file_path += cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204830154);

                            file_path += dataGridView3.Rows[i].Cells[6].Value.ToString();

                            shredder.FilePath = file_path;

                            file_arg = dataGridView3.Rows[i].Cells[11].Value.ToString();
                            fname = dataGridView3.Rows[i].Cells[6].Value.ToString();
                            fpath = dataGridView3.Rows[i].Cells[2].Value.ToString();
                            SrcId = dataGridView3.Rows[i].Cells[3].Value.ToString();

                            // Rows whose file is already gone are skipped silently. They still set
                            // bIsMainProcCompleted, but the counters are not changed.
                            if (File.Exists(shredder.FilePath))
                            {

                                // Only a successful shred leads to the grid and database cleanup
                                // below. A failed shred leaves the row and its counters as they
                                // were.
                                if (shredder.startShredder(cShredExcludeBox.bDeletePdf, null))
                                {
                                    // Builds a match expression from the file name and folder,
                                    // each with a character sequence replaced first, so the same
                                    // string can select this row in both calls that follow.
                                    strSearchString = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916276244) +
                                                      fname.Replace(
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653233756),
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121729054)) +
                                                      cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156647328) +
                                                      file_arg.Replace(
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381989542),
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414008998)) +
                                                      cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604562502);
                                    // Only queues the path. The actual removal happens in
                                    // DeleteMailsFromDB after the loop.
                                    oWindowsMail.oWindowsMailDeleteFromDB.AddToRemoveList(file_path);


                                    bIsDeleted = JU0GBsfLew6(dtMayS5, strSearchString,
                                        cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 977048762), true);

                                    // One item less remains for each successful shred: with 5
                                    // items and 3 shredded, m_TotalItemCount ends at 2.
                                    // m_DeletedItemCount is raised by RemoveMatchingRows through
                                    // its ref argument.
                                    m_TotalItemCount -= 1;

                                    RemoveMatchingRows(dtMayS5, strSearchString, ref m_DeletedItemCount);
                                }

                            }

                        }

                    }


                    oStopWords = null;
                    strPIIText = null;

                    // Runs once, even if the loop was cancelled, so files shredded before the
                    // cancel are also removed from the mail store.
                    oWindowsMail.oWindowsMailDeleteFromDB.DeleteMailsFromDB();

                    this.UIThread(delegate
                        {
                            panel_Search.Visible = false;
                            panel_Searching.Visible = false;
                        });

                    // Refreshes the grid after the search panels are hidden, before the
                    // self-protect panel and status labels are cleared.
                    UpdateGrid4Actions();

                    this.UIThread(HideSelfProtectPanel1);
                    this.UIThread(ClearLastRun1);
                    this.UIThread(ClearTaskLabels2);
                    this.UIThread(HideStatusLabel);


                    // The summary and result message depend only on whether a checked row was
                    // reached. Cancelled runs that reached one also get a summary, after the
                    // "aborted" message.
                    if (bIsMainProcCompleted)
                    {

                        if (p_IsCalledFromBOX != 21)
                        {

                            if (m_isCanceled)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("strValidationAborted"),
                                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                    cMessageBox.CMIcon.Information);
                            }
                            else
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("strPIIFilesDetected"),
                                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                    cMessageBox.CMIcon.Information);
                            }

                        }

                        // The summary reads the bound table, not the working copy from which rows
                        // were removed.
                        GetScanSummary(2, (DataTable)dataGridView3.DataSource);
                    }
                    else
                    {
                        if (p_IsCalledFromBOX != 21)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("strPIIValidationFailed"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                cMessageBox.CMIcon.Information);

                        }
                    }


                    // Column flags are reset and the grid is deactivated in both outcomes, so the
                    // grid is left in the same state whether or not anything was deleted.
                    SetGridColumnFlags(gridHeader3);

                    if (gridHeader3 != null)
                    {
                        this.UIThread(DeactivateGridC1);
                    }

                    Application.DoEvents();

                }

                else
                {

                    // Below code is for 2000, XP & 2003 OS

                    bIsMainProcCompleted = false;

                    if (p_IsCalledFromBOX != 21)
                    {
                        if (cMessageBox.Show(lang.cResourceManager.LoadString("strWarningMainBoxWindow"),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                            cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                            return;
                    }



                    this.UIThread(ShowSelfProtectPanel);
                    this.UIThread(ResetTaskProgress2);
                    this.UIThread(ClearTaskLabels3);
                    this.UIThread(SetLastRunText2);
                    this.UIThread(ShowStatusLabel2);

                    Application.DoEvents();


                    // The legacy branch reports progress through UpdateScanProgress and uses a
                    // plain copy of the view, without copying the sort as the newer branch does.
                    var oDBX = new cDBX();
                    oDBX.UpdateProgress += UpdateScanProgress;

                    DataTable dtSearchResults = new DataTable();
                    if (dataGridView3.DataSource != null)
                        dtSearchResults = ((DataTable)dataGridView3.DataSource).DefaultView.ToTable();

                    this.UIThread(ResetTaskProgress3);


                    // Unlike the newer branch, the status label is updated for every row, checked
                    // or not.
                    for (int i = 0, iProcessedCount = 0; i < dataGridView3.Rows.Count && !m_isCanceled; i++)
                    {
                        this.UIThread(SetStatusLabelText2);

                        if (dataGridView3.Rows[i].Cells[0].Value != null && (bool)dataGridView3.Rows[i].Cells[0].Value)
                        { // If cBox checked

                            // Set before the null checks and before the stop check, so a checked
                            // row with an empty match or count still counts as processed.
                            bIsMainProcCompleted = true;

                            // Column 13 holds the match text and column 14 its count. A row
                            // missing either is passed over.
                            if (dataGridView3.Rows[i].Cells[13].Value != null &&
                                dataGridView3.Rows[i].Cells[14].Value != null)
                            {

                                try
                                {
                                    // A stop request breaks out here. The catch below only covers
                                    // errors inside this block and does not swallow the break.
                                    if (m_StopScan)
                                    {
                                        m_isCanceled = true;
                                        break;
                                    }

                                    iProcessedCount++;

                                    this.UIThread(delegate
                                    {
                                        label_CurrProcessing.Text = lang.cResourceManager.LoadString("strCurrentPIIMatch");
                                    });

                                    this.UIThread(delegate
                                    {
                                        label_PIIText.Text = ((dataGridView3.Rows[i].Cells[13].Value != null)
                                            ? dataGridView3.Rows[i].Cells[13].Value.ToString()
                                            : label_PIIText.Text);
                                    });

                                    file_arg_picMatch =
                                        dataGridView3.Rows[i].Cells[13].Value.ToString();
                                    // Convert.ToInt32 throws on a count it can't read. The catch
                                    // then moves on to the next row instead of ending the run.
                                    objMICount1 = Convert.ToInt32(dataGridView3.Rows[i].Cells[14].Value);

                                    fpath = dataGridView3.Rows[i].Cells[2].Value.ToString();
                                    SrcId = dataGridView3.Rows[i].Cells[3].Value.ToString();

                                    // A true result means the match was deleted. The row's
                                    // expression is then built from the match text and its count,
                                    // so two rows with the same text but different counts select
                                    // different rows.
                                    if (oDBX.Delete(file_arg_picMatch, objMICount1))
                                    {
                                        strSearchString = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925764931) +
                                                          file_arg_picMatch.Replace(
                                                              cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902773295),
                                                              cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539947514)) +
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 977048690) +
                                                          objMICount1 +
                                                          cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 548998460);

                                        bIsDeleted = JU0GBsfLew6(dtSearchResults,
                                            strSearchString,
                                            cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1205100350) + file_arg_picMatch,
                                            true);
                                        // Same bookkeeping as the newer branch: one less remaining
                                        // item, and deleted rows removed from the working copy.
                                        m_TotalItemCount -= 1;
                                        RemoveMatchingRows(dtSearchResults, strSearchString, ref m_DeletedItemCount);

                                    }
                                }
                                catch
                                {
                                    // Any failure while handling a row skips to the next row. This
                                    // continue also skips the DoEvents call for that row.
                                    continue;
                                }

                            }

                        }
                        // Pumps messages after each row, so the UI stays responsive and a stop
                        // request can set m_StopScan between rows.
                        Application.DoEvents();
                    }


                    this.UIThread(delegate
                    {
                        panel_Search.Visible = false;
                        panel_Searching.Visible = false;
                    });

                    // The legacy grid refresh. Unlike the newer branch, this path doesn't hide the
                    // status label afterwards.
                    UpdateGrid4ActionsLegacy();

                    this.UIThread(HideSelfProtectPanel2);
                    this.UIThread(ClearLastRun2);
                    this.UIThread(ClearTaskLabels4);


                    if (bIsMainProcCompleted)
                    {

                        if (p_IsCalledFromBOX != 21)
                        {

                            if (m_isCanceled)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("strValidationAborted"),
                                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                    cMessageBox.CMIcon.Information);
                            }
                            else
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("strPIIFilesDetected"),
                                    cGlobal.GetProductName(),
                                    cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }

                        }

                        GetScanSummary(2, (DataTable)dataGridView3.DataSource);
                    }
                    else
                    {

                        if (p_IsCalledFromBOX != 21)
                        {

                            cMessageBox.Show(lang.cResourceManager.LoadString("strPIIValidationFailed"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                cMessageBox.CMIcon.Information);
                        }


                    }

                    SetGridColumnFlags(gridHeader3);

                    if (gridHeader3 != null)
                    {
                        this.UIThread(DeactivateGridC2);
                    }

                    Application.DoEvents();

                }



            }
            catch (Exception ex)
            {
                // Any exception outside the legacy per-row catch ends up here. Only its message is
                // logged, and the hide, clear and summary steps after the failing point are not
                // run.
                logger.WriteLog(
                    cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752666835),
                    ex.Message);
            }
        }

        #endregion
    }
}
