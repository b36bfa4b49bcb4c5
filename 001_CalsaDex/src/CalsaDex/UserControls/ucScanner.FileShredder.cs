/*
 * Runs a shred pass over the checked rows of dataGridView5 and keeps a working copy of the grid's
 * bound table in step with what was removed. It then recounts the rows shown in the result grids.
 * SupStartScanner builds one cShredder and walks the grid rows. It hands each existing, unlocked
 * file to startShredder, and after a true result filters the matching rows out of the copy through
 * JU0GBsfLew6 and RemoveMatchingRows. Locked or missing files raise warnings, once per path, until
 * the user picks apply-to-all. At the end the grid is rebound to the copy and UpdateScopeTotalCnt
 * overwrites m_TotalItemCount with a fresh sum, so the per-file decrements made in the loop only
 * last until then.
 */
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
using Xceed.Compression;
using Xceed.FileSystem;
using Xceed.Zip;
using Excel = Microsoft.Office.Interop.Excel;
using Task = System.Threading.Tasks.Task;


namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// A MalwareScan of 21 skips the selection check, CheckElevation, the confirmation and
        /// every closing message, though per-file lock and missing-file warnings still appear. Any
        /// other value needs at least one selected item in gridHeader6 and an OK from the user
        /// before anything is shredded.
        /// </summary>
        private void SupStartScanner(int MalwareScan)
        {
            try
            {
                string sLangIden = wyfGZSulPDs(4);

                if (MalwareScan != 21)
                {
                    if (gridHeader6.GetSelectedCount() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("msgSelectOneItem"), cGlobal.GetProductName(),
                            cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }


                    CheckElevation();

                    if (
                        cMessageBox.Show(lang.cResourceManager.LoadString("msgScanMsg"),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) ==
                        DialogResult.Cancel)
                        return;
                }
                
                // Becomes true once the loop reaches a checked row. It decides whether the grid is
                // rebound and summarised at the end, and which closing message is shown.
                bool bPremCred = false;
                
                // A fresh cShredder is built for every run, so the progress handler is attached to
                // this run's instance only. Its FilePath is set per row inside the loop.
                shredder = new cShredder();
                shredder.ShowShreddingProgress += OnShreddingProgress;
                shredder.DeleteDirectory = false;
                shredder.DeleteFolders = false;
                shredder.ProcessSubDirectories = false;
                shredder.CloseInstance = true;

                // Reset here so a stop left over from an earlier run does not end this one. The
                // while condition and the closing messages read it.
                m_isCanceled = false;

                // Each visibility change goes through UIThread on its own: the progress bar is
                // shown and both status grids are hidden for the pass.
                this.UIThread(() =>
                {
                    pbScanning.Visible = true;
                });

                this.UIThread(() =>
                {
                    dgvStart.Visible = false;
                });

                this.UIThread(() =>
                {
                    dgvupdstatus.Visible = false;
                });

                // Gives the message loop a turn so the visibility changes can be handled before
                // the table copy and the loop start.
                Application.DoEvents();
                DataTable dtFinalData = new DataTable();
                // The copy takes every row, the ones the view's filter hides too, and the view's
                // filter and sort. With no data source an empty table is used and the condition
                // updates match nothing.
                if (dataGridView5.DataSource != null)
                    dtFinalData = CopyWithView((DataTable)dataGridView5.DataSource);

                // GetExcel turns true when the user picks apply-to-all on a missing-file warning.
                // listExcel collects both PDF paths shredded with bDeletePdf set and paths already
                // warned about as missing.
                bool GetExcel = false;
                List<string> listExcel = new List<string>();
                // Records that some checked file was locked or missing; on a stopped run it picks
                // the lblUpdApplyWarningCaption1 message over msgScanCancel.
                bool apply = false;
                List<string> lstAppliedMsg = new List<string>();
                List<string> lstdelfiles = new List<string>();
                // Holds the apply-to-all choice for locked-file warnings, while lstAppliedMsg
                // keeps each locked path to a single warning.
                bool shown = false;

                this.UIThread(() =>
                {
                    pbScanning.Visible = true;
                });

                var oLangSettings = ovZGZ1rDoad(4);
                int iScannedIndex = 0;
                int i = 0;

                DataRow drStart;
                // The loop walks the grid's own rows, not dtFinalData, so rows already removed
                // from the copy are still visited until the grid is rebound after the loop. The
                // DoEvents calls let clicks such as Stop be handled between rows.
                while (i < dataGridView5.Rows.Count && !m_isCanceled)
                {
                    Application.DoEvents();

                    // Stop is copied from m_isCanceled once per row, before that row's file is
                    // handed to the shredder.
                    this.shredder.Stop = m_isCanceled;
                    // Column 0 is the check box; a null value is passed over like an unchecked
                    // row.
                    if (dataGridView5.Rows[i].Cells[0].Value != null)
                    {
                        if ((bool)dataGridView5.Rows[i].Cells[0].Value)
                        {
                            // m_StopScan is read only when a checked row is reached; when set it
                            // ends the loop and marks the run as stopped.
                            if (m_StopScan)
                            {
                                m_isCanceled = true;
                                break;
                            }

                            // Set before the file tests, so a run whose checked files were all
                            // locked or missing still counts as having reached a row.
                            bPremCred = true;

                            // Column 5 holds the full path, column 1 the file name and column 2
                            // the keyword. A null path cell throws here and the run ends in the
                            // catch block.
                            string sFilePath = dataGridView5.Rows[i].Cells[5].Value.ToString();
                            shredder.FilePath = sFilePath;
                            if (System.IO.File.Exists(shredder.FilePath))
                            {
                                FileInfo finfo = new FileInfo(sFilePath);
                                // Assigning Archive replaces the whole attribute set, which clears
                                // ReadOnly together with any other attribute before the lock test
                                // and shredding.
                                if (finfo.IsReadOnly)
                                {
                                    finfo.Attributes = FileAttributes.Archive;
                                }

                                if (!IsFileLocked(sFilePath))
                                {
                                    iScannedIndex = iScannedIndex + 1;
                                    // The progress bar and both status grids are cleared for each
                                    // file, so they show only the file now being processed.
                                    this.UIThread(() =>
                                    {
                                        pgrExtract.Value = 0;
                                        dgvupdstatus.Rows.Clear();
                                    });
                                    this.UIThread(() =>
                                    {
                                        dgvStart.Rows.Clear();
                                    });

                                    // dgvStart gets one row per file, and its first cell depends
                                    // on the language. "en" gives "defaultScan", any other
                                    // language gives "default-de" with a German account label, and
                                    // no language settings gives "default". NameAbbv is lowercased
                                    // first, so "EN" also matches.
                                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                    {
                                        string LanguageIden =
                                            cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                        if (LanguageIden == "en")
                                        {
                                            this.UIThread(() =>
                                            {
                                                // dgvStart must be bound to a DataTable with at
                                                // least four columns. Otherwise the cast or the
                                                // indexing throws and the run ends in the catch
                                                // block.
                                                drStart = ((DataTable)dgvStart.DataSource).NewRow();
                                                drStart[0] = "defaultScan";
                                                drStart[1] = "Default Account";
                                                drStart[2] = "user";
                                                drStart[3] = Environment.MachineName;
                                                ((DataTable)dgvStart.DataSource).Rows.Add(drStart);
                                            });

                                        }
                                        else
                                        {
                                            this.UIThread(() =>
                                            {
                                                drStart = ((DataTable)dgvStart.DataSource).NewRow();
                                                drStart[0] = "default-de";
                                                drStart[1] = "Standardkonto";
                                                drStart[2] = "user";
                                                drStart[3] = Environment.MachineName;
                                                ((DataTable)dgvStart.DataSource).Rows.Add(drStart);
                                            });
                                        }
                                    }
                                    else
                                    {
                                        this.UIThread(() =>
                                        {
                                            drStart = ((DataTable)dgvStart.DataSource).NewRow();
                                            drStart[0] = "default";
                                            drStart[1] = "Default Account";
                                            drStart[2] = "user";
                                            drStart[3] = Environment.MachineName;
                                            ((DataTable)dgvStart.DataSource).Rows.Add(drStart);
                                        });
                                    }

                                    this.UIThread(() =>
                                    {
                                        dgvStart.Visible = true;
                                    });

                                    string sFileName = dataGridView5.Rows[i].Cells[1].Value.ToString();
                                    string imgKey = dataGridView5.Rows[i].Cells[2].Value.ToString();
                                    // The keyword goes to startShredder wrapped in a one-item list
                                    // along with bDeletePdf. Only a true result leads to the copy
                                    // being updated.
                                    var smallimg = new List<string>();
                                    smallimg.Add(imgKey);
                                    var bSDel = shredder.startShredder(cShredExcludeBox.bDeletePdf, smallimg);
                                    if (bSDel)
                                    {
                                        string sCond = string.Empty;
                                        // For a PDF with bDeletePdf set, the condition matches on
                                        // the path alone, so every keyword row of that file leaves
                                        // the copy at once. Otherwise both path and keyword must
                                        // match. For x.pdf listed under keywords A and B, the
                                        // first case drops both rows and the second only the row
                                        // being processed.
                                        if (Path.GetExtension(sFilePath)
                                            .ToLower() == ".pdf" && cShredExcludeBox.bDeletePdf)                                        
                                        {
                                            listExcel.Add(sFilePath);
                                            // Single quotes are doubled so the path stays inside
                                            // the filter's string literal, as in O'Neil.txt
                                            // becoming O''Neil.txt. The % on both sides lets the
                                            // column merely contain the path.
                                            sCond = "PATTERN_FILE_NAME LIKE '%" +
                                                    sFilePath.Replace("'", "''") +
                                                    "%'";
                                        }
                                        else
                                        {
                                            sCond = "PATTERN_FILE_NAME LIKE '%" +
                                                    sFilePath.Replace("'", "''") +
                                                    "%'" + " AND PATTERN_KEYWORD = '" +
                                                    imgKey.Replace("'", "''") +
                                                    "'";
                                        }

                                        // JU0GBsfLew6 works on the copy with this condition first.
                                        // RemoveMatchingRows then gets the same condition and
                                        // m_DeletedItemCount by reference, so the deleted total is
                                        // updated in place.
                                        var bSucc = JU0GBsfLew6(dtFinalData, sCond,
                                            "FILE_NAME LIKE '%" + sFilePath,
                                            true);
                                        // Drops the running total by one per shredded row;
                                        // UpdateScopeTotalCnt replaces it with a fresh sum after
                                        // the loop.
                                        m_TotalItemCount = m_TotalItemCount - 1;
                                        RemoveMatchingRows(dtFinalData, sCond, ref m_DeletedItemCount);
                                    }
                                }
                                else
                                {
                                    // The file exists but IsFileLocked reported it locked, so
                                    // nothing is shredded and its rows stay in the copy.
                                    apply = true;
                                    if (!shown)
                                    {
                                        if (!lstAppliedMsg.Contains(sFilePath))
                                        {
                                            cMessageBox.Show(
                                                lang.cResourceManager.LoadString("lblUpdViewFile") +
                                                "\r\n\r\n" +
                                                sFilePath + "\r\n\r\n" +
                                                lang.cResourceManager.LoadString("lblUpdApplyWarningCaption1"),
                                                cGlobal.GetProductName(),
                                                cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, cGlobal.MainForm);
                                            // Once the user ticks apply-to-all, shown stays true
                                            // and no further lock warning appears this run; until
                                            // then each locked path is warned about once.
                                            shown = cMessageBox.bApplyToAll;
                                            lstAppliedMsg.Add(sFilePath);
                                        }

                                    }
                                }


                                finfo = null;
                            }
                            else
                            {

                                // The path no longer exists on disk. Once GetExcel is true this
                                // whole branch is skipped, including the row removal below.
                                apply = true;
                                if (!GetExcel)
                                {

                                    if (!listExcel.Contains(sFilePath))
                                    {
                                        cMessageBox.Show(
                                            lang.cResourceManager.LoadString("lblUpdViewFile") +
                                            "\r\n\r\n" +
                                            sFilePath + "\r\n\r\n" +
                                            lang.cResourceManager.LoadString("lblUpdApplyWarningCaption2"),
                                            cGlobal.GetProductName(),
                                            cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, cGlobal.MainForm);
                                        GetExcel = cMessageBox.bApplyToAll;
                                        listExcel.Add(sFilePath);
                                    }
                                    else
                                    {
                                        // A path already in listExcel reaches here, either because
                                        // it was shredded earlier as a PDF with bDeletePdf set or
                                        // because it was warned about. For report.pdf under
                                        // keywords A and B, row A shreds the file and records the
                                        // path; row B then finds no file and comes here, so its
                                        // path-and-keyword rows are removed from the copy.
                                        bool isExcel = Path.GetExtension(sFilePath)
                                            .ToLower() == ".pdf"
                                        && cShredExcludeBox.bDeletePdf;

                                        if (isExcel)
                                        {
                                            // Convert.ToString turns a null keyword into an empty
                                            // string, unlike the ToString call used for files that
                                            // still exist.
                                            string imgKey = Convert.ToString(dataGridView5.Rows[i].Cells[2].Value);

                                            string sCond = "PATTERN_FILE_NAME LIKE '%"
                                                            + sFilePath.Replace("'", "''") + "%'" + " AND PATTERN_KEYWORD = '"
                                                            + imgKey.Replace("'", "''") + "'";

                                            var bSucc = JU0GBsfLew6(dtFinalData, sCond,
                                                "FILE_NAME LIKE '%" + sFilePath, true);
                                            m_TotalItemCount = m_TotalItemCount - 1;
                                            RemoveMatchingRows(dtFinalData, sCond, ref m_DeletedItemCount);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    Application.DoEvents();

                    i = i + 1;
                }

                oLangSettings = null;
                sLangIden = null;

                // Restores the idle state: labels cleared, Start enabled and Stop disabled.
                this.UIThread(() =>
                {
                    lblAction.Text = string.Empty;
                    lblFile.Text = string.Empty;
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                });

                listExcel.Clear();
                lstAppliedMsg.Clear();
                lstdelfiles.Clear();

                ClearTaskLabels6();

                // The progress bar is hidden and both status grids are shown again, the same end
                // state the catch block sets.
                this.UIThread(() =>
                {
                    pbScanning.Visible = false;
                });

                this.UIThread(() =>
                {
                    dgvStart.Visible = true;
                });

                this.UIThread(() =>
                {
                    dgvupdstatus.Visible = true;
                });
                
                // Closing messages, when MalwareScan is not 21: a finished run shows msgDlgUpdate.
                // A stopped run shows lblUpdApplyWarningCaption1 if some file was locked or
                // missing, and msgScanCancel otherwise.
                if (bPremCred)
                {
                    if (MalwareScan != 21)
                    {
                        if (!m_isCanceled)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("msgDlgUpdate"),
                                            cGlobal.GetProductName(),
                                            cMessageBox.CMButtons.OK,
                                            cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            if (apply)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("lblUpdApplyWarningCaption1"),
                                                cGlobal.GetProductName(),
                                                cMessageBox.CMButtons.OK,
                                                cMessageBox.CMIcon.Information);
                            }
                            else
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("msgScanCancel"),
                                                cGlobal.GetProductName(),
                                                cMessageBox.CMButtons.OK,
                                                cMessageBox.CMIcon.Information);
                            }
                        }
                    }

                    // The grid is rebound to the updated copy and rebuilt only when at least one
                    // row was handled.
                    this.UIThread(() => { dataGridView5.DataSource = dtFinalData; });
                    // GetScanSummary reads the data source back from the grid, with 4 as its first
                    // argument.
                    GetScanSummary(4, (DataTable)this.dataGridView5.DataSource);
                }
                else
                {
                    // No checked row was reached: the grid keeps its old source and, outside mode
                    // 21, the same msgDlgUpdate message is shown.
                    if (MalwareScan != 21)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("msgDlgUpdate"),
                                       cGlobal.GetProductName(),
                                       cMessageBox.CMButtons.OK,
                                       cMessageBox.CMIcon.Information);
                    }
                    
                }
               
                // The recount runs on every path that reaches here, whether or not any row was
                // removed; the catch block skips it.
                UpdateScopeTotalCnt();
                
                SetGridColumnFlags(gridHeader6);

                if (gridHeader6 != null)
                {
                    this.UIThread(() => 
                    {
                        dataGridView5.Refresh();
                    });
                }
                
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // A failure is logged and counts as a stopped run for the caller's summary; the
                // progress bar is hidden, the grids shown and the buttons restored as at the end
                // of a run.
                logger.  WriteLog("SupStartScanner", ex.Message);
                m_isCanceled = true;
                this.UIThread(() =>
                {
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                    pbScanning.Visible = false;
                    dgvStart.Visible = dgvupdstatus.Visible = true;
                });
            }
        }

        /// <summary>
        /// Sums Rows.Count over dataGridView1 through dataGridView10, skipping any grid that is
        /// null, and stores the result in m_TotalItemCount. For example, grids holding 3 and 5 rows
        /// with the rest empty or null give 8.
        /// </summary>
        private void UpdateScopeTotalCnt()
        {
            try
            {
                int iCount = 0;

                if (dataGridView1 != null)
                {
                    // The greater-than-zero test only skips adding zero; the sum would be the same
                    // without it.
                    if (dataGridView1.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView1.Rows.Count;
                    }
                }

                if (dataGridView2 != null)
                {
                    if (dataGridView2.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView2.Rows.Count;
                    }
                }

                if (dataGridView3 != null)
                {
                    if (dataGridView3.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView3.Rows.Count;
                    }
                }


                if (dataGridView4 != null)
                {
                    if (dataGridView4.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView4.Rows.Count;
                    }
                }

                if (dataGridView5 != null)
                {
                    if (dataGridView5.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView5.Rows.Count;
                    }
                }

                if (dataGridView6 != null)
                {
                    if (dataGridView6.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView6.Rows.Count;
                    }
                }

                if (dataGridView9 != null)
                {
                    if (dataGridView9.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView9.Rows.Count;
                    }
                }

                if (dataGridView10 != null)
                {
                    if (dataGridView10.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView10.Rows.Count;
                    }
                }

                if (dataGridView7 != null)
                {
                    if (dataGridView7.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView7.Rows.Count;
                    }
                }

                if (dataGridView8 != null)
                {
                    if (dataGridView8.Rows.Count > 0)
                    {
                        iCount = iCount + dataGridView8.Rows.Count;
                    }
                }

                // The total is assigned once, after every grid is read. An exception partway
                // leaves the previous value in place rather than a partial sum, and is only
                // logged.
                m_TotalItemCount = iCount;
            }
            catch (Exception ex)
            {
                logger.WriteLog("UpdateScopeTotalCnt", ex.Message);
            }
        }
    }
}
