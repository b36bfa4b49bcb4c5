/*
 * Goes through the identity grid's checked rows; for each whose ID value the redaction library
 * reports as whitelisted, it removes the row from a working copy of the grid's table, updates
 * counters and the last scan time, and calls DeleteExclusionMatches. When optn is 0x15 the run is
 * silent: the log-record check, the browser check, the confirmation prompt and all result messages
 * are skipped. Spinner, progress and label updates go through UIThread lambdas, and
 * Application.DoEvents lets pending messages run. A stop request is read from m_StopScan, and any
 * exception ends the run with only its message logged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// optn only selects the mode; any value other than 0x15 gives the interactive run.
        /// </summary>
        private void UpdateLogoutTime(int optn)
        {
            // Set to true once any checked row is reached; it chooses which completion message an
            // interactive run shows.
            bool rowSelected = false;
            int tableIndex;
            string culture;
            string checkDLIDCulture, IDValue, BarcodeIdType;
            bool autoDeleteDone;
            try
            {
                string instanceChainId = string.Empty;
                instanceChainId = GetInstanceChainId(6);
                object barcodeFormat;
                DataTable idTable;

                if (optn != 0x15)
                {
                    // With no log records an interactive call returns before touching the grid,
                    // spinner or redactor.
                    if (oLogRecord.GetLogRecordCount() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("ErrorCCBlockScanNoLogFiles"), CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                }



                if (dgvIdentities.Rows.Count > 0)
                {

                    {
                        if (optn != 0x15)
                        {
                            // An interactive run stops while an iexplore.exe process exists, and
                            // otherwise asks the user to confirm; Cancel returns with nothing
                            // changed.
                            if (IsProcessRunning("iexplore.exe") == true)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("ErrorCCBlockScanCantCloseIEBrowser"), CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                return;
                            }
                            if (cMessageBox.Show(lang.cResourceManager.LoadString("RecheckEntireComputer"), CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                            {
                                return;
                            }

                            
                        }
                        rowSelected = false;
                        this.UIThread(() =>
                        {
                            annieSpinner1.Visible = true;
                        });
                        // Reset before the loop so a cancellation left over from an earlier run
                        // does not end this one at once.
                        m_isCanceled = false;
                        this.UIThread(() =>
                        {
                            annieSpinner1.Visible = true;

                        });
                        this.UIThread(() =>
                        {
                            annieSpinner1.Visible = true;

                        });
                        this.UIThread(() =>
                        {
                            annieSpinner1.Visible = true;

                        });
                        Application.DoEvents();

                        //initialize the local refrences
                        idTable = new DataTable();
                        if (dgvIdentities.DataSource != null)
                        {
                            // The copy is taken from the DefaultView, so it follows the view's
                            // current sort and filter; the loop relies on its row order matching
                            // the grid's. Without a data source it stays an empty table.
                            idTable = ((DataTable)dgvIdentities.DataSource).DefaultView.ToTable();
                        }
                        if (m_RedactLib == null)
                        {
                            // Created lazily and kept in the field, so later calls reuse the same
                            // instance.
                            m_RedactLib = new RedactLib();
                        }
                        this.UIThread(() =>
                        {
                            dgvIdentities.ClearSelection();
                        });

                        barcodeFormat = GetBarcodeFormat(10);

                        // index walks grid rows and tableIndex walks idTable, which is pulled back
                        // by one after each removal so both name the same row. Example: rows A, B,
                        // C with B whitelisted; at index 1 B is removed and tableIndex drops to 0,
                        // then both increment to index 2 and tableIndex 1, where C now sits in
                        // idTable.
                        int index = 0;
                        int selectedCount = 0;
                        tableIndex = 0;
                        while (index < dgvIdentities.Rows.Count && !m_isCanceled)
                        {
                            // Rows with an empty Check cell are skipped; a non-null value is cast
                            // to bool.
                            if (dgvIdentities.Rows[index].Cells[(int)ucIDManager.eGridCols.Check].Value != null)
                            {
                                if ((bool)dgvIdentities.Rows[index].Cells[(int)ucIDManager.eGridCols.Check].Value == true)
                                {
                                    // The stop flag is read only on checked rows; it ends the loop
                                    // and later selects the canceled message.
                                    if (m_StopScan == true)
                                    {
                                        m_isCanceled = true;
                                        break;
                                    }
                                    rowSelected = true;
                                    // selectedCount counts checked rows reached, not rows removed;
                                    // the progress bar moves one step per checked row.
                                    selectedCount++;
                                    this.UIThread(() =>
                                    {
                                        progressBar1.Increment(1);
                                    });
                                    this.UIThread(() =>
                                    {
                                        lblProgress.Text = Convert.ToString(selectedCount);
                                    });
                                    //set current language
                                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                    {
                                        // NameAbbv is lowercased, so "en-US" also matches; en-us
                                        // or missing language settings enable the control's
                                        // children, any other culture disables them, and this is
                                        // repeated for every checked row.
                                        culture = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                        if (culture == "en-us")
                                        {
                                            this.UIThread(() =>
                                            {
                                                EnableControls(this);
                                            });
                                        }
                                        else
                                        {
                                            this.UIThread(() =>
                                            {
                                                DisableControls(this);
                                            });
                                        }
                                    }
                                    else
                                    {
                                        this.UIThread(() =>
                                        {
                                            EnableControls(this);
                                        });
                                    }

                                    this.UIThread(() =>
                                    {
                                        lblIdentity.Text = ElreTia.ConstsSharedLib.cConstantsShared.cTotalProgress;
                                    });
                                    Application.DoEvents();



                                    // The IDValue and IDType cells are read with ToString, so a
                                    // null cell throws and the outer catch ends the whole run.
                                    IDValue = dgvIdentities.Rows[index].Cells[(int)ucIDManager.eGridCols.IDValue].Value.ToString();

                                    checkDLIDCulture = lang.cResourceManager.LoadString("BarcodeScanDLIdCheck");

                                    BarcodeIdType = dgvIdentities.Rows[index].Cells[(int)ucIDManager.eGridCols.IDType].Value.ToString();

                                    // Only whitelisted IDs are acted on; other checked rows stay
                                    // in idTable.
                                    if (m_RedactLib.IsIDWhitelisted(IDValue) == true)
                                    {
                                        idTable.Rows.RemoveAt(tableIndex);
                                        tableIndex -= 1;
                                        m_DeletedItemCount += 1;

                                        // The last scan time is updated only while log records
                                        // exist, which a silent run has not checked before this
                                        // point.
                                        if (oLogRecord.GetLogRecordCount() > 0)
                                        {
                                            this.UIThread(() =>
                                            {
                                                regStorage.UpdateLastScanTime(DateTime.Now);
                                            });
                                        }



                                        // The resource string loaded for this row is passed with
                                        // the row's ID type and "Scanner" as the source.
                                        autoDeleteDone = DeleteExclusionMatches(checkDLIDCulture, BarcodeIdType, "Scanner");

                                        // Each removal adds one to m_DeletedItemCount and takes
                                        // one from m_TotalItemCount.
                                        m_TotalItemCount--;
                                    }
                                }
                            }


                            index++;
                            tableIndex++;

                        }
                        barcodeFormat = null;
                        instanceChainId = null;
                        // The redactor is disposed and file monitoring restarted whether the loop
                        // finished or was canceled.
                        this.UIThread(() => m_Redactor.Dispose());
                        FileMonitorStart();
                        this.UIThread(() =>
                        {
                            progressBar1.Minimum = 0;

                        });
                        this.UIThread(() =>
                        {
                            lblTotalTime.Visible = true;

                        });
                        this.UIThread(() =>
                        {
                            lblTotalTimeProgress.Visible = true;

                        });
                        this.UIThread(() =>
                        {
                            annieSpinner1.Visible = false;

                        });
                        Application.DoEvents();
                        // Cancellation takes priority; otherwise the message depends on whether
                        // any checked row was reached.
                        if (optn != 0x15)
                        {
                            if (m_isCanceled == false)
                            {
                                if (rowSelected == true)
                                {
                                    cMessageBox.Show("AutoDeleteCompleted", CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                                else
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("IdentityScanComplete"), CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                            }
                            else
                            {
                                cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("ErrorScanCanceled"), CalsaDex.cConstants.strAppName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                        }

                        // Reloading uses the grid's bound DataSource, and the count comes from
                        // oLogRecord; this runs in both modes and after a cancel.
                        RefreshDBData(10, (DataTable)dgvIdentities.DataSource);
                        UpdateGridDataCount(oLogRecord);
                        if (oLogRecord != null)
                        {
                            this.UIThread(() =>
                            {
                                dgvIdentities.ClearSelection();
                            });
                        }
                    }

                }
                else
                {
                    // An empty grid gives a message only in interactive runs; a silent run returns
                    // quietly.
                    if (optn != 0x15)
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("NoNoIDsAvailable"), CalsaDex.cConstants.strAppName,
                        cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                }


            }
            catch (Exception e)
            {
                // The exception is logged under "Error_Scanner" and not rethrown, so the caller
                // sees a normal return.
                logger.WriteLog("Error_Scanner", e.Message);
            }

        }
    }
}
