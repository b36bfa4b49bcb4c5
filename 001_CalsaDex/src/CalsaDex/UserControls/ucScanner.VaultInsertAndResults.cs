/*
 * Copies selected personal-information values into the vault and handles progress and result steps
 * for the scanner control. Both insert methods load a new vault into the shared
 * m_PersonalInformationVault field and find the master record from the first NAME in its master
 * table. They map each display name to a type ID through the loaded type table and skip entries of
 * type 3. They queue each accepted value with AddValues, then write the queued values with one
 * InsertSelectedRecords call. The progress handlers copy event limits onto WrkGh7K3Rfd and pump
 * window messages, and ProcessResults acts on a scan type code before it refreshes result sections
 * and clears several controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using CalsaDex.lang;
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;


namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        #region Method Implementation
        /// <summary>
        /// Returns false when vault adding is off, when no master record is found, when the type
        /// table does not load, when the dictionary is null or empty, or when any exception occurs.
        /// Otherwise it returns what InsertSelectedRecords reports.
        /// </summary>
        private bool InsertSelectedTypes(Dictionary<string, string> pkvRulesSelectedCat)
        {
            bool result = false;
            bool ReturnValue = false;
            // Reads bAddToVault once on entry, so a change to that field during the call has no
            // effect on this call.
            bool pkvAddToVault = bAddToVault;
            int masterId = -1;
            cPersonalInformationType objPII = default(cPersonalInformationType);
            string cName = string.Empty;
            if (!(pkvAddToVault))
            {
                return ReturnValue;
            }

            try
            {
                // A new vault is loaded on every call and replaces whatever the field held, so
                // other members that read m_PersonalInformationVault afterwards see this instance
                // and its queued values.
                m_PersonalInformationVault = new cPersonalInformationVault();
                m_PersonalInformationVault.Load();
                var withBlock = m_PersonalInformationVault;
                cName = string.Empty;
                // Only the first master row's NAME is used; with no table or no rows the name
                // stays empty and the master lookup decides the outcome.
                if (withBlock.VaultMasterTable != null)
                {
                    if (withBlock.VaultMasterTable.Rows.Count > 0)
                    {
                        cName = Convert.ToString(withBlock.VaultMasterTable.Rows[0]["NAME"]);
                    }
                }
                withBlock.Name = cName;
                masterId = withBlock.GetMasterIdFromName(withBlock.Name);
                // A missing master yields false; because this return sits inside the try, the
                // finally block still runs.
                if (masterId == -1)
                    return ReturnValue;
                objPII = new cPersonalInformationType();
                // If the type table fails to load, nothing is queued and the result stays false.
                if (objPII.Load())
                {
                    if ((pkvRulesSelectedCat != null))
                    {
                        // An empty selection never reaches InsertSelectedRecords, so the method
                        // returns false rather than writing an empty batch.
                        if ((pkvRulesSelectedCat.Count > 0))
                        {
                            foreach (KeyValuePair<string, string> kvPair in pkvRulesSelectedCat)
                            {
                                // The dictionary's value is treated as the display name and its
                                // key as the value to store.
                                string key = kvPair.Value;
                                string val = kvPair.Key;
                                // Entries named NAME, compared without regard to case, are
                                // skipped, as are entries with an empty value.
                                if ((key.ToLower() == "NAME".ToLower()))
                                {
                                    continue;
                                }
                                else if ((string.IsNullOrEmpty(val)))
                                {
                                    continue;
                                }
                                int keyIdx = -1;
                                if ((objPII.PersonalInformationTypeTable != null))
                                {
                                    if ((objPII.PersonalInformationTypeTable.Rows.Count > 0))
                                    {
                                        // Apostrophes are doubled so a display name containing one
                                        // stays inside the quoted filter literal; the pattern has
                                        // no wildcard, so it matches the whole display name.
                                        DataRow[] dr = objPII.PersonalInformationTypeTable.Select("DISPLAYNAME LIKE '" + key.Replace("'", "''") + "'");
                                        if ((dr != null))
                                        {
                                            if ((dr.Length > 0))
                                            {
                                                // The first matching row wins, and its first column
                                                // is taken as the type ID that the next lookup
                                                // filters on.
                                                keyIdx = Convert.ToInt32(dr[0].ItemArray[0]);
                                            }
                                        }
                                        dr = null;
                                    }
                                }
                                // Display names with no matching type row are dropped without
                                // logging.
                                if ((keyIdx != -1))
                                {
                                    {
                                        bool skipValue = false;
                                        // Looks the type row up again by ID to read its third
                                        // column, the type code checked below.
                                        DataRow[] dr = objPII.PersonalInformationTypeTable.Select("ID=" + keyIdx);
                                        if ((dr != null))
                                        {
                                            if ((dr.Length > 0))
                                            {
                                                if ((dr[0].ItemArray[2] != null))
                                                {
                                                    int tempInt = Convert.ToInt32(dr[0].ItemArray[2]);
                                                    if ((tempInt == 3))
                                                    {
                                                        //additional types are not inserted
                                                        skipValue = true;
                                                    }
                                                }
                                            }
                                        }
                                        dr = null;
                                        if (!(skipValue))
                                        {
                                            if ((key.ToLower() == cResourceManager.LoadString("str_SocialSecurityNumber").ToLower()))
                                            {
                                                string cleanNumber = val;
                                                cleanNumber = Regex.Replace(val, "[^\\d]", string.Empty);
                                            }
                                            // CanAddSelectedValues decides per value against the
                                            // master ID whether it may be queued; a refused value
                                            // is skipped without stopping the loop.
                                            if ((withBlock.CanAddSelectedValues(val, masterId)))
                                            {
                                                withBlock.AddValues(keyIdx, val);
                                            }
                                        }
                                    }
                                }
                            }
                            // The master ID must be set before InsertSelectedRecords, which writes
                            // every value queued by AddValues in this loop.
                            withBlock.Id = masterId;
                            result = withBlock.InsertSelectedRecords();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in loading, lookup or insertion is logged and turns the result into
                // false.
                logger.WriteLog("Error in IthrowExceptionInsertSelType: ", ex.Message);
                result = false;
            }
            finally
            {
                objPII = null;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Rows come from a source table narrowed by a DataTable.Select filter instead of a
        /// dictionary. sessionId is passed to both the per-value check and AddValues. When
        /// includeAdditionalTypes is false, rows whose CATEGORY contains the text Additional Types
        /// are skipped before the type lookup.
        /// </summary>
        private bool InsertSelectedTypesFromTable(DataTable cSources, string filter, string sessionId, bool includeAdditionalTypes = true)
        {
            bool ReturnValue = false;
            // The vault flag is read once, as in InsertSelectedTypes, and an off flag returns
            // false without loading anything.
            bool pkvAddToVault = bAddToVault;
            int masterId = -1;
            cPersonalInformationType objPII = default(cPersonalInformationType);
            string cName = string.Empty;
            if (!(pkvAddToVault))
            {
                return ReturnValue;
            }
            try
            {
                m_PersonalInformationVault = new cPersonalInformationVault();
                m_PersonalInformationVault.Load();
                var withBlock = m_PersonalInformationVault;
                cName = string.Empty;
                if (withBlock.VaultMasterTable != null)
                {
                    if (withBlock.VaultMasterTable.Rows.Count > 0)
                    {
                        cName = Convert.ToString(withBlock.VaultMasterTable.Rows[0]["NAME"]);
                    }
                }
                withBlock.Name = cName;
                // A master ID of -1 ends the call with false, and the finally block still runs.
                masterId = withBlock.GetMasterIdFromName(withBlock.Name);
                if (masterId == -1)
                    return ReturnValue;
                objPII = new cPersonalInformationType();
                if (objPII.Load())
                {
                    if ((cSources != null))
                    {
                        if ((cSources.Rows.Count > 0))
                        {
                            // filter is a DataTable expression; an empty filter selects every row,
                            // and an invalid one throws and is logged by the catch below.
                            DataRow[] drCategories = cSources.Select(filter);
                            if ((drCategories != null))
                            {
                                if (drCategories.Length > 0)
                                {
                                    foreach (DataRow objRw in drCategories)
                                    {
                                        // This category check runs before the type lookup; rows of
                                        // type 3 are still skipped further down even when
                                        // includeAdditionalTypes is true.
                                        if (!(includeAdditionalTypes))
                                        {
                                            string cCategory = Convert.ToString(objRw["CATEGORY"]);
                                            if ((!string.IsNullOrEmpty(cCategory)))
                                            {
                                                // Contains is case-sensitive, so only that exact
                                                // casing of the category text is excluded.
                                                if ((cCategory.Contains("Additional Types")))
                                                {
                                                    continue;
                                                }
                                            }
                                            cCategory = null;
                                        }
                                        {
                                            // DISPLAYNAME and VALUE must exist as columns in
                                            // cSources, or Convert reads throw and the whole
                                            // insert returns false.
                                            string key = Convert.ToString(objRw["DISPLAYNAME"]);
                                            string val = Convert.ToString(objRw["VALUE"]);
                                            if ((key.ToLower() == "NAME".ToLower()))
                                            {
                                                continue;
                                            }
                                            else if ((string.IsNullOrEmpty(val)))
                                            {
                                                continue;
                                            }
                                            int keyIdx = -1;
                                            if ((objPII.PersonalInformationTypeTable != null))
                                            {
                                                if ((objPII.PersonalInformationTypeTable.Rows.Count > 0))
                                                {
                                                    // The apostrophe escaping and whole-name LIKE match
                                                    // work as in InsertSelectedTypes, taking the first
                                                    // matching row's first column as the ID.
                                                    DataRow[] dr = objPII.PersonalInformationTypeTable.Select("DISPLAYNAME LIKE '" + key.Replace("'", "''") + "'");
                                                    if ((dr != null))
                                                    {
                                                        if ((dr.Length > 0))
                                                        {
                                                            keyIdx = Convert.ToInt32(dr[0].ItemArray[0]);
                                                        }
                                                    }
                                                    dr = null;
                                                }
                                            }
                                            if ((keyIdx != -1))
                                            {
                                                {
                                                    bool skipValue = false;
                                                    DataRow[] dr = objPII.PersonalInformationTypeTable.Select("ID=" + keyIdx);
                                                    if ((dr != null))
                                                    {
                                                        if ((dr.Length > 0))
                                                        {
                                                            if ((dr[0].ItemArray[2] != null))
                                                            {
                                                                int tempInt = Convert.ToInt32(dr[0].ItemArray[2]);
                                                                if ((tempInt == 3))
                                                                {
                                                                    //additional types are not inserted
                                                                    skipValue = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    dr = null;
                                                    if (!(skipValue))
                                                    {
                                                        // Compares against the localized social security
                                                        // label, ignoring case. For that type, every
                                                        // non-digit is removed: 123-45-6789 becomes
                                                        // 123456789 before the check and the insert.
                                                        if ((key.ToLower() == cResourceManager.LoadString("str_SocialSecurityNumber").ToLower()))
                                                        {
                                                            string cleanNumber = val;
                                                            cleanNumber = Regex.Replace(val, "[^\\d]", string.Empty);
                                                            val = cleanNumber;
                                                        }
                                                        // The same sessionId goes to both calls, so the
                                                        // check and the queued value belong to one session.
                                                        if ((withBlock.CanAddSelectedValues(val, masterId, sessionId)))
                                                        {
                                                            withBlock.AddValues(keyIdx, val, sessionId);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                drCategories = null;
                            }
                            // This runs whenever cSources has rows, even if the filter matched
                            // none, so InsertSelectedRecords can be called with nothing queued.
                            withBlock.Id = masterId;
                            ReturnValue = withBlock.InsertSelectedRecords();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.WriteLog("Error in ChangesInsertSelType: ", ex.Message);
                ReturnValue = false;
            }
            finally
            {
                objPII = null;
            }
            return ReturnValue;
        }

        #region userdefined methods
        /// <summary>
        /// Updates WrkGh7K3Rfd from file system reading progress events.
        /// </summary>
        private void FileSystemScan_MainReadingProgress(object pbkvCurrItem, cProgressEventArg pkvProgressInfo)
        {
            try
            {
                // MaxLimit and Progress are cast to int, and Maximum is assigned before Value so
                // the new value is set against the updated limit.
                WrkGh7K3Rfd.Maximum = (int)pkvProgressInfo.MaxLimit;
                WrkGh7K3Rfd.Value = (int)pkvProgressInfo.Progress;
                // DoEvents lets pending window messages run so the form repaints during long work
                // on the UI thread; other event handlers can also run at this point.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // A failed update is only logged, so a bad progress value never stops the scan
                // that raised the event.
                logger.WriteLog("Error in FileSystemScan_MainReadingProgress: ", ex.Message);
            }
        }

        /// <summary>
        /// Same progress update as the file system handler, fed by IxDB reading events.
        /// </summary>
        private void IxDB_MainReadingProgress(object pbkvCurrItem, cProgressEventArg pkvProgressInfo)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)pkvProgressInfo.MaxLimit;
                WrkGh7K3Rfd.Value = (int)pkvProgressInfo.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in IxDB_MainReadingProgress: ", ex.Message);
            }
        }

        /// <summary>
        /// Same progress update, fed by IxDBAttachment reading events.
        /// </summary>
        private void IxDBAttachment_MainReadingProgress(object pbkvCurrItem, cProgressEventArg pkvProgressInfo)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)pkvProgressInfo.MaxLimit;
                WrkGh7K3Rfd.Value = (int)pkvProgressInfo.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in IxDBAttachment_MainReadingProgress: ", ex.Message);
            }
        }

        /// <summary>
        /// Same progress update, fed by IxRM reading events.
        /// </summary>
        private void IxRM_MainReadingProgress(object pbkvCurrItem, cProgressEventArg pkvProgressInfo)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)pkvProgressInfo.MaxLimit;
                WrkGh7K3Rfd.Value = (int)pkvProgressInfo.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in IxRM_MainReadingProgress: ", ex.Message);
            }
        }

        /// <summary>
        /// Accepts only six text-like extensions, matched without regard to case. For example,
        /// Settings.CONFIG gives .config and true; archive.tar.gz gives .gz and false; a name with
        /// no extension gives an empty string and false.
        /// </summary>
        private bool IsValidExtension(string cFileName)
        {
            bool result = false;
            try
            {
                // A null file name makes ToLower throw; the catch logs it and the method returns
                // false.
                string cExetion = Path.GetExtension(cFileName).ToLower();
                switch (cExetion)
                {
                    case ".txt":
                    case ".ini":
                    case ".cfg":
                    case ".xml":
                    case ".reg":
                    case ".config":
                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                logger.WriteLog("In IsValidExtension: ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Takes only the progress argument, with no sender, but updates WrkGh7K3Rfd the same way
        /// as the reading handlers.
        /// </summary>
        private void AllFileSearch_SpanProgress(cProgressEventArg pkvProgressInfo)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)pkvProgressInfo.MaxLimit;
                WrkGh7K3Rfd.Value = (int)pkvProgressInfo.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in AllFileSearch_SpanProgress: ", ex.Message);
            }
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Hides q94GhltSqq7 on every tick; the timer itself is not stopped here.
        /// </summary>
        private void tScanResultPanel_Tick(object sender, EventArgs e)
        {
            try
            {
                q94GhltSqq7.Visible = false;
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in tScanResultPanel_Tick: ", ex.Message);
            }
        }
        #endregion

        #region User Defined Methods

        /// <summary>
        /// Acts on a scan type code. Codes 3 and 4 pass it straight to StartDeletion or
        /// SupStartScanner, while 0, 1, 2, 5 and 6 do nothing in the switch. Code 21 asks the user
        /// before running the selected steps. Every path that does not return early then calls
        /// UpdateScanResultSections and E2pGZkjr0B4 and clears the controls at the end.
        /// </summary>
        private void ProcessResults(int scanType)
        {
            string Msg;
            try
            {
                switch (scanType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }

                    case 3:

                        StartDeletion(scanType);
                        break;

                    case 4:

                        SupStartScanner(scanType);
                        break;

                    case 5:
                        {
                            break;
                        }

                    case 6:
                        {
                            break;
                        }

                    // Code 21 may run both the deletion step and the scanner step in turn, passing
                    // 21 to each.
                    case 21:
                        {
                            Msg = string.Empty;
                            // CheckElevation runs only when dataGridView5 has rows, before the
                            // user is asked anything.
                            if (dataGridView5.RowCount > 0)
                            {
                                CheckElevation();
                            }
                            Msg = cResourceManager.LoadString("str_ScanCompletedMsg");

                            // If the completion message resource is empty, the whole prompt and
                            // both steps are skipped, but the result sections are still updated.
                            if (!string.IsNullOrEmpty(Msg))
                            {
                                // Cancel returns at once; because the cleanup lines after the try
                                // are not in a finally block, q94GhltSqq7 and the three text
                                // controls keep their current state.
                                if (cMessageBox.Show(Msg, cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                                {
                                    return;
                                }
                                // Clears the apply-for-all flag and the stored password before
                                // either step runs, so neither step starts with a password left
                                // from an earlier run.
                                m_PasswordApplyForAll = false;
                                m_EncryptionPassword = string.Empty;
                                // The deletion step needs rows in dataGridView4 and at least one
                                // selection counted by gridHeader5; the matching result button and
                                // tab index 3 are selected first.
                                if (dataGridView4.RowCount > 0 && gridHeader5 != null && gridHeader5.GetSelectedCount() > 0)
                                {
                                    btnMSOutlookResult.Checked = true;
                                    tabResults.SelectedIndex = 3;
                                    StartDeletion(scanType);
                                }
                                // The scanner step needs rows in dataGridView5 and a selection
                                // counted by gridHeader6, and it switches to tab index 4 before
                                // starting.
                                if (dataGridView5.RowCount > 0 && gridHeader6 != null && gridHeader6.GetSelectedCount() > 0)
                                {
                                    btnFileSystemResult.Checked = true;
                                    tabResults.SelectedIndex = 4;
                                    SupStartScanner(scanType);
                                }
                                Msg = cResourceManager.LoadString("str_FindResultMsg");
                                // Reads m_isCanceled after both steps, so the extra vault text is
                                // added when a step has set it.
                                if (m_isCanceled)
                                {
                                    Msg = Msg + cResourceManager.LoadString("str_IfScanToVaultmsg");
                                }
                                Msg = Msg + "  ";
                                cMessageBox.Show(Msg, cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                            break;
                        }
                }
                // Runs for every code, including those the switch ignores and codes with no case.
                UpdateScanResultSections(scanType);
                E2pGZkjr0B4();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error in ProcessResults: ", ex.Message);
            }
            // These lines also run after a logged exception, but not after the Cancel return in
            // code 21.
            q94GhltSqq7.Visible = false;
            RxwGhOvFHTr.Text = string.Empty;
            cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;
        }
        #endregion

    }

}
