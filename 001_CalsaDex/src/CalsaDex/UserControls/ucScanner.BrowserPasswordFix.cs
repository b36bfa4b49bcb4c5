using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using CalsaDex;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Perform FireFox Passwords from GUI and INNER scanings.
        /// any selected inconsistency entries from the datagridview will be processed and deleted.
        /// each item in datagridview represents a inconsistency.
        /// and if any duplication found, those items also will get deleted.
        /// </summary>
        /// <param name="Item">m item type.</param>
        private void PerformFirefoxScanFix(int Item)
        {
            bool bNotifyScanInconsistency = false;

            try
            {
                string sDate = wyfGZSulPDs(1);

                // The silent item type skips this check, the confirmation and every result
                // message, so it can run without user interaction.
                if (Item != (int)ScanType.Scan_Nao_Autorizado && gridHeader2.GetSelectedCount() == 0)
                {
                    // Nothing selected to fix.
                    cMessageBox.Show(cResourceManager.LoadString("ScanNoItemSelectedToFix")
                        , cGlobal.GetProductName()
                        , cMessageBox.CMButtons.OK
                        , cMessageBox.CMIcon.Information);
                    return;
                }

                if (dataGridView2.Rows.Count > 0)
                {
                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        // Ask user for Show and Continue
                        DialogResult oDialogResult = cMessageBox.Show(cResourceManager.LoadString("btn14Fix_ConfirmToContinue")
                                    , cGlobal.GetProductName()
                                    , cMessageBox.CMButtons.OKCancel
                                    , cMessageBox.CMIcon.Question);
                        if (oDialogResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }                   

                    bNotifyScanInconsistency = false;

                    ControlExtensions.UIThread(this, delegate { ShowSelfProtectPanel(); });
                    // Clear the stop flag that is tested in the loop condition, so a stop left
                    // from an earlier run does not end this one before its first row.
                    m_isCanceled = false;
                    ControlExtensions.UIThread(this, delegate { SetVisibilityForScanInProgressControls(true); });
                    ControlExtensions.UIThread(this, delegate { BtnSetVisibilityForScannerControls(false); });
                    ControlExtensions.UIThread(this, delegate { ShowFixStatusLabel(true); });
                    // Let the form repaint and process pending input, including a stop request,
                    // before the long loop starts.
                    Application.DoEvents();

                    DataTable dtInconsFixedReport = new DataTable();
                    if (dataGridView2.DataSource != null)
                    {
                        // DefaultView.ToTable copies the rows in the view's current sort and
                        // filter order. The index matching in the loop therefore relies on the
                        // grid showing rows in that same order.
                        dtInconsFixedReport = ((DataTable)dataGridView2.DataSource).DefaultView.ToTable();
                    }

                    // Initialize the FireFox NSS DB interface.
                    if (fireFox == null)
                    {
                        fireFox = new cFireFox();
                    }

                    // set the Language Code.
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string sLCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        fireFox.strLanguageCode = sLCode;
                    }

                    // Invoke function to list out all entries in the database
                    ControlExtensions.UIThread(this, delegate { HideInfoLabel(); });

                    // GetScanReport and GetScanDate results are not read during the fix. Both are
                    // set to null once the loop ends.
                    var oScanReport = ovZGZ1rDoad(1);

                    Action UIAction_StartFix = null;
                    int rCount = 0;

                    int rowEvalIter = 0;
                    for (int rowIndex = 0; rowIndex < dataGridView2.Rows.Count && !m_isCanceled; rowIndex++)
                    {
                        // An empty check cell counts as unticked. A non-null value is cast
                        // straight to bool.
                        if (dataGridView2.Rows[rowIndex].Cells[0].Value != null)
                        {
                            if ((bool)dataGridView2.Rows[rowIndex].Cells[0].Value)
                            {
                                // The stop request is checked only when a ticked row is reached.
                                // Rows already removed stay removed, and the loop ends with the
                                // stop flag set so that the cancelled message is shown.
                                if (m_StopScan)
                                {
                                    m_isCanceled = true;
                                    break;
                                }
                                bNotifyScanInconsistency = true;
                                rCount++;

                                ControlExtensions.UIThread(this, delegate { SetStatusLabelText5(); });

                                ControlExtensions.UIThread(this, delegate { ShowStatusLabel5(); });

                                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    string sLCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                    // Progress text is localized only when a language is set and
                                    // it differs from the default code. Otherwise the default
                                    // display is used.
                                    if (sLCode != cGlobal.cGLOBAL_CODE_EN)
                                    {
                                        ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                    }
                                    else
                                    {
                                        ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                    }
                                }
                                else
                                {
                                    ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                }

                                ControlExtensions.UIThread(this, delegate { DisplayToQuarantine(rowIndex); });
                                // Pumps messages once per ticked row, so the progress display
                                // updates and a stop click can set the flag checked above.
                                Application.DoEvents();

                                string sAP = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                                string sInc = dataGridView2.Rows[rowIndex].Cells[2].Value.ToString();
                                // This is the column header name, not a cell value, so every log
                                // entry in this run gets the same application name.
                                string sAppNm = Convert.ToString(dataGridView2.Columns[3].Name);
                                string sAppPath = dataGridView2.Rows[rowIndex].Cells[3].Value.ToString();

                                // Remove any previously saved scanning records from database.

                                DataTable dtScanCleanLogTemp = new DataTable();
                                dtScanCleanLogTemp = cGlobal.GetScanCleanLog((int)ScanType.FF);
                                var waitingSaveScanItemsQuery = from myRow in dtScanCleanLogTemp.AsEnumerable()
                                                                where myRow.Field<string>(Constants.CON_COL_CPASSWORD) == sInc &&
                                                                    myRow.Field<string>(Constants.CON_COL_Application_Path) == sAppPath
                                                                select myRow;


                                // Matching scan records are deleted before the browser removal is
                                // tried. They are gone even when RemovePassword returns false for
                                // this row.
                                foreach (DataRow curRow in waitingSaveScanItemsQuery)
                                {
                                    // Remove from database after that.
                                    WriteCleanLog(Convert.ToInt32(curRow[Constants.CON_COL_ID]), (int)ScanType.FF);
                                }

                                // Perform the Fix by calling the Respective DLL functions
                                if (fireFox.RemovePassword(sAP, sInc))
                                {
                                    // The report table is a copy of the grid's rows, while the
                                    // grid itself is left untouched during the loop. Each removal
                                    // shifts the later copy rows down by one, so rowEvalIter steps
                                    // back here and then forward at the end of the iteration to
                                    // stay aligned with the grid. For example, with grid rows 0 to
                                    // 4 and rows 1 and 3 removed, row 1 is removed at copy index 1
                                    // and row 3 at copy index 2.
                                    dtInconsFixedReport.Rows.RemoveAt(rowEvalIter);
                                    rowEvalIter--;

                                    m_DeletedItemCount++;

                                    // Guard against the selected count going below zero when more
                                    // removals succeed than it recorded.
                                    if (gridHeader2.GetSelectedCount() > 0)
                                    {
                                        // Decrement the UI Label for Applications
                                        Action UIAction_SetAppCount = delegate { gridHeader2.SetSelectedCount(gridHeader2.GetSelectedCount() - 1); };
                                        ControlExtensions.UIThread(this, UIAction_SetAppCount);
                                    }

                                    // Add this to the ScanLog and Db also.
                                    bool add_sAddFixToScanLog = AddToScanLog(sAppNm, sAppPath, "Removed stored credential: " + sAP);
                                    // Update the stat for number of errors found.
                                    m_TotalItemCount--;
                                }
                            }
                        }
                        // This runs for every grid row, ticked or not, so rowEvalIter counts grid
                        // rows minus the removals made so far.
                        rowEvalIter++;
                    }// End of for

                    oScanReport = null;
                    sDate = null;

                    // Swap in the copy that holds only the rows that were not removed. This is
                    // done only after the loop, because the loop reads the grid by index and must
                    // not see rows disappear.
                    ControlExtensions.UIThread(this, delegate { dataGridView2.DataSource = dtInconsFixedReport; });
                    HideSelfProtectPanel4();

                    ControlExtensions.UIThread(this, delegate { HideSelfProtectPanel1(); });
                    ControlExtensions.UIThread(this, delegate { SetVisibilityForScanInProgressControls(false); });
                    ControlExtensions.UIThread(this, delegate { BtnSetVisibilityForScannerControls(true); });
                    ControlExtensions.UIThread(this, delegate { ShowFixStatusLabel(false); });
                    Application.DoEvents();

                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        // A stop takes precedence over the completion message.
                        // bNotifyScanInconsistency is set once any ticked row is reached, even if
                        // its removal then failed.
                        if (m_isCanceled)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("ScanCancelled_Firefox")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                        else if (bNotifyScanInconsistency)
                        {
                            // Inconsistency Scan is completed. Thanks For using our Software.
                            cMessageBox.Show(cResourceManager.LoadString("ScanCompleted_ThanksForUsingProtector")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            cMessageBox.Show(cResourceManager.LoadString("ScanNoItemSelectedToFix")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                    }

                    // This reads the data source set just above, so the labels reflect only the
                    // rows that remain.
                    this.GetScanSummary(1, (DataTable)dataGridView2.DataSource);

                    this.SetGridColumnFlags(gridHeader2);

                    if (gridHeader2 != null)
                    {
                        UIAction_StartFix = delegate { gridHeader2.SetSelectedCount(0); };
                        ControlExtensions.UIThread(this, UIAction_StartFix);
                    }
                }
                else
                {
                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        //No records present in Db
                        cMessageBox.Show(cResourceManager.LoadString("ScanNoDataFound_Firefox")
                            , cGlobal.GetProductName()
                            , cMessageBox.CMButtons.OK
                            , cMessageBox.CMIcon.Information);
                    }
                }// enf of dtcount

            }
            catch (Exception ex)
            {
                // Any exception ends the run and only its message is logged. No message box is
                // shown to the user.
                logger.WriteLog("ERR_005_24/07/2013 10:35 PM", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Perform Chrome or Google Passwords from GUI and INNER scanings.
        /// any selected inconsistency entries from the datagridview will be processed and deleted.
        /// each item in datagridview represents a inconsistency.
        /// and if any duplication found, those items also will get deleted.
        /// </summary>
        /// <param name="Item">m item type.</param>
        private void PerformReplastonScanFix(int Item)
        {
            bool bNotifyScanInconsistency = false;
            try
            {
                string sDate = wyfGZSulPDs(7);

                // The silent item type skips this selection check, the process check, the prompt
                // and all result messages.
                if (Item != (int)ScanType.Scan_Nao_Autorizado && gridHeader10.GetSelectedCount() == 0)
                {
                    // Nothing selected to fix.
                    cMessageBox.Show(cResourceManager.LoadString("ScanNoItemSelectedToFix")
                        , cGlobal.GetProductName()
                        , cMessageBox.CMButtons.OK
                        , cMessageBox.CMIcon.Information);
                    return;
                }

                if (dataGridView9.Rows.Count > 0)
                {
                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        // While the named process runs, the fix is refused. The flag set before
                        // returning is the same one set on Cancel below, so both exits look alike
                        // to the caller.
                        if (IsProcessRunning("Replaston") == true)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("REPLASTONVISHINGASA"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);

                            this.a3JGMXOGNNV = true;
                            return;
                        }

                        // Ask user for Show and Continue
                        DialogResult oDialogResult = cMessageBox.Show(cResourceManager.LoadString("btn14Fix_ConfirmToContinueDamagedSoftware")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OKCancel
                                , cMessageBox.CMIcon.Question);
                        if (oDialogResult == DialogResult.Cancel)
                        {
                            this.a3JGMXOGNNV = true;
                            return;
                        }
                    }

                    bNotifyScanInconsistency = false;

                    ControlExtensions.UIThread(this, delegate { ShowSelfProtectPanel(); });
                    // Clear the stop flag from any earlier run before the loop tests it.
                    m_isCanceled = false;
                    ControlExtensions.UIThread(this, delegate { SetVisibilityForScanInProgressControls(true); });
                    ControlExtensions.UIThread(this, delegate { BtnSetVisibilityForScannerControls(false); });
                    ControlExtensions.UIThread(this, delegate { ShowFixStatusLabel(true); });
                    Application.DoEvents();

                    DataTable dtInconsFixedReport = new DataTable();
                    if (dataGridView9.DataSource != null)
                    {
                        // Copy in view order. The loop matches copy indices to grid row indices,
                        // which assumes both use the same order.
                        dtInconsFixedReport = ((DataTable)dataGridView9.DataSource).DefaultView.ToTable();
                    }

                    // Initialize the Chrome interface.
                    if (googleChrome == null)
                    {
                        googleChrome = new cGoogleChrome();
                    }


                    // Invoke function to list out all entries in the database
                    ControlExtensions.UIThread(this, delegate { HideInfoLabel(); });

                    var oScanReport = ovZGZ1rDoad(7);

                    Action UIAction_StartFix = null;
                    int rCount = 0;

                    int rowEvalIter = 0;

                    for (int rowIndex = 0; rowIndex < dataGridView9.Rows.Count && !m_isCanceled; rowIndex++)
                    {
                        // A null check cell is treated as unticked.
                        if (dataGridView9.Rows[rowIndex].Cells[0].Value != null)
                        {
                            if ((bool)dataGridView9.Rows[rowIndex].Cells[0].Value)
                            {
                                // A stop ends the loop at the next ticked row. Earlier removals
                                // are kept.
                                if (m_StopScan)
                                {
                                    m_isCanceled = true;
                                    break;
                                }
                                bNotifyScanInconsistency = true;
                                rCount++;

                                ControlExtensions.UIThread(this, delegate { SetStatusLabelText5(); });

                                ControlExtensions.UIThread(this, delegate { ShowStatusLabel5(); });

                                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    string sLCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                                    if (sLCode != cGlobal.cGLOBAL_CODE_EN)
                                    {
                                        ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                    }
                                    else
                                    {
                                        ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                    }
                                }
                                else
                                {
                                    ControlExtensions.UIThread(this, delegate { ShowFixProgress(rowIndex, rCount); });
                                }

                                ControlExtensions.UIThread(this, delegate { DisplayToQuarantine(rowIndex); });

                                // Pumps messages so progress repaints and a stop click can be seen
                                // at the next ticked row.
                                Application.DoEvents();

                                string sAP = dataGridView9.Rows[rowIndex].Cells[1].Value.ToString();
                                string sInc = dataGridView9.Rows[rowIndex].Cells[2].Value.ToString();
                                // This is a column name, so it is the same for every row.
                                string sAppNm = Convert.ToString(dataGridView9.Columns[3].Name);
                                string sAppPath = dataGridView9.Rows[rowIndex].Cells[3].Value.ToString();

                                // Remove any previously saved scanning records from database.

                                DataTable dtScanCleanLogTemp = new DataTable();

                                dtScanCleanLogTemp = cGlobal.GetScanCleanLog((int)ScanType.Chrome);

                                var waitingSaveScanItemsQuery = from myRow in dtScanCleanLogTemp.AsEnumerable()
                                                                where myRow.Field<string>(Constants.CON_COL_CPASSWORD) == sInc &&
                                                                    myRow.Field<string>(Constants.CON_COL_Application_Path) == sAppPath
                                                                select myRow;


                                // Scan records for this entry are removed whether or not the
                                // browser removal below succeeds.
                                foreach (DataRow curRow in waitingSaveScanItemsQuery)
                                {
                                    // Remove from database after that.
                                    WriteCleanLog(Convert.ToInt32(curRow[Constants.CON_COL_ID]), (int)ScanType.Chrome);
                                }

                                // Perform the Fix by calling the Respective DLL functions
                                if (googleChrome.RemovePassword(sAP, sInc))
                                {
                                    // Same alignment rule as the Firefox loop: removing at
                                    // rowEvalIter and stepping back keeps later copy rows matched
                                    // to their grid rows.
                                    dtInconsFixedReport.Rows.RemoveAt(rowEvalIter);
                                    rowEvalIter--;

                                    m_DeletedItemCount++;

                                    // This guard keeps the selected count from going negative.
                                    if (gridHeader10.GetSelectedCount() > 0)
                                    {
                                        gridHeader10.SetSelectedCount(gridHeader10.GetSelectedCount() - 1);
                                    }

                                    // Add this to the ScanLog and Db also.
                                    bool add_sAddFixToScanLog = AddToScanLog(sAppNm, sAppPath, "Removed stored Chrome credential: " + sAP);

                                    // Update the stat for number of errors found.

                                    m_TotalItemCount--;
                                }
                            }
                        }
                        // This advances for every grid row, so after k removals the index is the
                        // grid row index minus k.
                        rowEvalIter++;
                    }// End of for

                    oScanReport = null;
                    sDate = null;

                    // Bind the filtered copy after the loop, so the indexed grid reads inside the
                    // loop are unaffected.
                    ControlExtensions.UIThread(this, delegate { dataGridView9.DataSource = dtInconsFixedReport; });
                    HideSelfProtectPanel5();

                    ControlExtensions.UIThread(this, delegate { HideSelfProtectPanel1(); });
                    ControlExtensions.UIThread(this, delegate { SetVisibilityForScanInProgressControls(false); });
                    ControlExtensions.UIThread(this, delegate { BtnSetVisibilityForScannerControls(true); });
                    ControlExtensions.UIThread(this, delegate { ShowFixStatusLabel(false); });
                    Application.DoEvents();

                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        // A stop outranks the completion message. Reaching any ticked row counts
                        // as completed, even if its removal failed.
                        if (m_isCanceled)
                        {
                            cMessageBox.Show(cResourceManager.LoadString("ScanCancelled_Chrome")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                        else if (bNotifyScanInconsistency)
                        {
                            // Inconsistency Scan is completed. Thanks For using our Software.
                            cMessageBox.Show(cResourceManager.LoadString("ScanCompleted_ThanksForUsingProtector")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            cMessageBox.Show(cResourceManager.LoadString("ScanNoItemSelectedToFix")
                                , cGlobal.GetProductName()
                                , cMessageBox.CMButtons.OK
                                , cMessageBox.CMIcon.Information);
                        }
                    }

                    // Labels are rebuilt from the data source bound just above.
                    this.GetScanSummary((int)ScanType.Chrome, (DataTable)dataGridView9.DataSource);

                    // Set the visibility of the HIPS buttons.
                    this.SetGridColumnFlags(gridHeader10);

                    if (gridHeader10 != null)
                    {
                        UIAction_StartFix = delegate { gridHeader10.SetSelectedCount(0); };
                        ControlExtensions.UIThread(this, UIAction_StartFix);
                    }
                }
                else
                {
                    if (Item != (int)ScanType.Scan_Nao_Autorizado)
                    {
                        //No records present in Db
                        cMessageBox.Show(cResourceManager.LoadString("ScanNoDataFound_Replaston")
                            , cGlobal.GetProductName()
                            , cMessageBox.CMButtons.OK
                            , cMessageBox.CMIcon.Information);

                    }
                }// enf of dtcount

            }
            catch (Exception ex)
            {
                // Only the exception message is logged. No message box is shown.
                logger.WriteLog("ERR_045_24/07/2013 10:35 PM", ex.Message.ToString());
            }

        }
    }
}
