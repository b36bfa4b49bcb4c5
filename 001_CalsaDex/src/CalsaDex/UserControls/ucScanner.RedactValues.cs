/*
 * Redacts the values the user checked in the scan-results grid. ProcessSelectedValues groups
 * checked rows that share the same matched text and location, and hands each group to the registry
 * object as one escaped regex alternation. When that succeeds, it purges the matching rows from a
 * working copy of the grid's table and passes the values on for the personal-information vault.
 * CopyWithView builds that copy so the grid keeps its filter and sort when the copy is bound back
 * at the end. Several near-identical handlers feed progress into one progress bar and call
 * Application.DoEvents, so queued UI events run between rows. IsFileLocked, IsPIVaultExists and
 * the three-argument AddIdentitiesToCustomVault are standalone checks and a vault insert against
 * the SQLite-backed data layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElreTia;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.IO;
namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Redacts the selected values.
        /// </summary>
        /// <param name="Window">The window.</param>
        private void ProcessSelectedValues(int Window)
        {
            // Set once any checked row is met; after the loop it picks between refreshing the scan
            // summary and the "nothing selected" message.
            bool Isitemselected= false;
            List<string> sSelectedValues = new List<string>();
            List<int> iRowRedacted = new List<int>();
            // The confirmation text joins two resource strings and a fixed question, and is shown
            // only when Window is not 21.
            string sRedactConfirmationMsg = lang.cResourceManager.LoadString("RedactionConfirmationMsg") + Environment.NewLine;
            sRedactConfirmationMsg += lang.cResourceManager.LoadString("RedactionConfirmationReview");
            sRedactConfirmationMsg += "Do you want to proceed?";

            try
            {
                // With Window 21 the run skips both the empty-selection check and the
                // confirmation, and later skips the result dialogs too.
                if (Window != 21)
                {
                    // An empty selection returns here, before the registry is touched or any label
                    // changes.
                    if (gridHeader7.GetSelectedCount() == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("RedactionSelectionMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                    if (cMessageBox.Show(sRedactConfirmationMsg, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.No)
                        return;
                }

                // The registry object is created lazily and kept in the field, so later runs reuse
                // it.
                if (registry == null)
                    registry = new cRegistry();

                registry.RedactProgress += new cRegistry.delRedactProgress(objRegistry_RedactProgress); 
                // RedactChar is copied from cGlobal on every run, so a changed setting applies
                // from the next run on.
                registry.RedactChar = cGlobal.RedactChar;
                // The cancel flag is reset before the loop, and the loop condition checks it
                // before each row.
                m_isCanceled = false;
                // The bar starts at 0 of 100; the progress handlers replace Maximum with each
                // event's limit.
                WrkGh7K3Rfd.Value = 0;
                WrkGh7K3Rfd.Maximum = 100;
                sSelectedValues = new List<string>();
                iRowRedacted = new List<int>(); 
                q94GhltSqq7.Visible = false;
                RxwGhOvFHTr.Text = lang.cResourceManager.LoadString("ScanStatusTitleMsg") + "...";
                AmTGhIxnQ0t.Text = string.Empty;
                cEJGhNyKl6r.Text = lang.cResourceManager.LoadString("ScanRedactItemMsg");
                // Repaints the reset labels before the long loop starts.
                Application.DoEvents();

                DataTable dTable = new DataTable();
                if (dataGridView6.DataSource != null )
                {                    
                    // Works on a copy of the bound table, the rows the view's filter hides
                    // included, with the view's filter and sort. Rows matched by the filters in
                    // this method are looked up in this copy, and the copy is bound back to the
                    // grid at the end.
                    dTable = CopyWithView((DataTable)dataGridView6.DataSource);
                }
             
                Isitemselected = false;
                int i = 0, iSelectedcount = 0,iRedactedItemProcessed=0;
                // Rows are visited by index; both branches below advance i themselves, so the
                // header has no increment.
                for (; i < dataGridView6.Rows.Count && !m_isCanceled; )
                {
                    // The null check guards the unboxing below; a non-bool value would throw, and
                    // the outer catch would end the run.
                    if (dataGridView6.Rows[i].Cells[0].Value != null)
                    {
                        if (((bool)dataGridView6.Rows[i].Cells[0].Value) == true)
                        {
                            Isitemselected = true;
                            iSelectedcount = iSelectedcount + 1;
                            cEJGhNyKl6r.Text = lang.cResourceManager.LoadString("lblItemDeleted") + ": " + lang.cResourceManager.LoadString("ItemCount") + " " + iSelectedcount + ".";
                            AmTGhIxnQ0t.Text = dataGridView6.Rows[i].Cells[6].Value.ToString() + "...";
                            
                            //Ignore this row id already processed. This is a workround to redact the row at different index
                            if(iRowRedacted.Contains(i))
                            {
                                // The continue bypasses the shared increment at the loop's end, so
                                // this path must advance i and the counter itself.
                                i++;
                                iRedactedItemProcessed++;
                                continue;
                            }


                            string RedactMatchString = string.Empty;
                            int iItemCounttoRedact = 0;

                            Dictionary<string, string> IdentityDictionary = new Dictionary<string, string>();
                            string sMatchPattern = string.Empty;
                            DataRow[] drItemSelcted = null;

                            string sText = dataGridView6.Rows[i].Cells[5].Value.ToString(); //Original String match according to unedited line
                            // A null in cell 5, 7, 2 or 1 makes ToString throw; the outer catch
                            // then logs it and the grid is never rebound.
                            string sOriginalValue = dataGridView6.Rows[i].Cells[7].Value.ToString();
                            string sItemValue = dataGridView6.Rows[i].Cells[2].Value.ToString();
                            string sIdentityType = dataGridView6.Rows[i].Cells[1].Value.ToString();
 
                            // The original casing is kept for the regex and the dictionary; only
                            // sFinalValue is lowercased, and only to detect duplicates.
                            string sMatchedItemValue = sItemValue;
                            string sFinalValue = sItemValue;

                            if (!(string.IsNullOrEmpty(sFinalValue)))
                                sFinalValue = sFinalValue.ToLower();

                            sSelectedValues.Add(sFinalValue);
                            // Maps each spelling in the group to its identity type, for the vault
                            // step after a successful redaction.
                            IdentityDictionary.Add(sMatchedItemValue, sIdentityType);

                            // Find Items From useed Matched String: It counts Case insensitive match also
                            sMatchPattern = Regex.Escape(sMatchedItemValue);
                            // Single quotes are doubled to keep them literal in the expression, so
                            // O'Neil becomes 'O''Neil'. The matching rows add to the count handed
                            // to the registry.
                            drItemSelcted = dTable.Select(("Original_Value = '" + sText.Replace("'", "''") + "' and  Item_Location = '" + (sOriginalValue).Replace("'", "''") + "'" + "AND SubNode = '" + (sMatchedItemValue).Replace("'", "''") + "'"));
                            if (drItemSelcted != null)
                                iItemCounttoRedact += drItemSelcted.Length;

                            // This opens an OR group that is closed later by " 1 = 0)". For values
                            // a and b the result is " AND (IsNull(Source, '') = 'a' OR  Source =
                            // 'b' OR  1 = 0)". The trailing false term lets every value end with "
                            // OR ".
                            RedactMatchString = " AND (IsNull(Source, '') = '" + (sItemValue).Replace("'", "''") + "' OR ";
                              
                            //Find all rows which contains same item value and remove them
                            foreach (DictionaryEntry Item in gridHeader7.GetSelectedRows())
                            {
                                // The selection keys are used as grid row indices, so the group is
                                // gathered from gridHeader7's selection rather than from cell 0.
                                int iRowSelected = Convert.ToInt32(Item.Key);
                                var sOriginalValueSel = dataGridView6.Rows[iRowSelected].Cells[5].Value.ToString();
                                var sItemLocation = dataGridView6.Rows[iRowSelected].Cells[7].Value.ToString();
                                var sIdentityvalue = dataGridView6.Rows[iRowSelected].Cells[1].Value.ToString();

                                // A selected row joins the current group only when both its
                                // matched text (cell 5) and its location (cell 7) equal the
                                // current row's. For example, checked rows 3 and 8 with the same
                                // text and location are redacted together when i is 3.
                                if ((sText == sOriginalValueSel) && (sOriginalValue == sItemLocation))
                                {
                                    // Recording the index makes the outer loop skip that row when
                                    // it reaches it. In the example above, row 8 is skipped but
                                    // still counted in iSelectedcount.
                                    if (!iRowRedacted.Contains(iRowSelected))
                                        iRowRedacted.Add(iRowSelected);

                                    var sOccuranceSource = dataGridView6.Rows[iRowSelected].Cells[2].Value.ToString();

                                    var sTempoccurance = sOccuranceSource;
                                    if (!string.IsNullOrEmpty(sTempoccurance))
                                        sTempoccurance = sTempoccurance.ToLower();

                                    // The comparison is on lowercased text, so "Bob" after "bob"
                                    // is not added again. The current row's own value is already
                                    // in the list, which also keeps the Add below from receiving a
                                    // key the dictionary already holds.
                                    if (!sSelectedValues.Contains(sTempoccurance))
                                    {
                                        sSelectedValues.Add(sTempoccurance);
                                        // Each new spelling becomes an escaped alternative:
                                        // "john.doe" then "jd" give "john\.doe|jd".
                                        sMatchPattern = sMatchPattern + "|" + Regex.Escape(sOccuranceSource);
                                        RedactMatchString = RedactMatchString + " Source = '" + (sOccuranceSource).Replace("'", "''") + "' OR ";
                                        IdentityDictionary.Add(sOccuranceSource, sIdentityvalue);


                                        // Find Items From useed Matched String: It counts Case insensitive match also
                                        drItemSelcted = dTable.Select(("Original_Value = '" + sText.Replace("'", "''") + "' and  Item_Location = '" + (sOriginalValue).Replace("'", "''") + "'" + "AND SubNode = '" + (sOccuranceSource).Replace("'", "''") + "'"));
                                        if (drItemSelcted != null)
                                            iItemCounttoRedact += drItemSelcted.Length;
                                    }
                                }
                            }
                            drItemSelcted = null;
                            // The total must be set before RedactValue runs; it is the sum of the
                            // per-value matches found above.
                            registry.MaxIdentitiesCount = iItemCounttoRedact;
                            // On false, no rows are purged, the counts stay as they were and
                            // nothing goes to the vault.
                            bool bRedacted = registry.RedactValue(sText, sOriginalValue, sMatchPattern); 
                            if (bRedacted == true)
                            {
                                // With text x, location L and values a and b, the filter is
                                // "Original_Value = 'x' and  Item_Location = 'L' AND
                                // (IsNull(Source, '') = 'a' OR  Source = 'b' OR  1 = 0)". Only the
                                // first value treats a null Source as empty.
                                string sRedactedRowFilter = "Original_Value = '" + sText.Replace("'", "''") + "' and  Item_Location = '" + sOriginalValue.Replace("'", "''") + "'" + RedactMatchString + " 1 = 0)";
                               
                                // Decremented once per redacted group, whatever number of rows the
                                // group holds.
                                m_TotalItemCount = m_TotalItemCount - 1 ;
                                PurgeMatchingRows(dTable, sRedactedRowFilter, ref m_RedactedItemCount);
                                AddIdentitiesToCustomVault(IdentityDictionary);
                                
                            }

                            // Clearing the per-group state here keeps duplicate detection and the
                            // pattern from carrying over into the next checked row.
                            sSelectedValues.Clear();
                            IdentityDictionary.Clear();
                            IdentityDictionary = null;
                            RedactMatchString = string.Empty;
                            sMatchPattern = string.Empty;
                            sItemValue = null;
                        }
                    }
                    // Shared advance for unchecked rows and for groups just processed.
                    i++;
                    iRedactedItemProcessed++;
                }
                
               
                //Clear selected Rows list 
                iRowRedacted.Clear();

                // Binding the working copy back to the grid keeps the view's filter and sort.
                dataGridView6.DataSource = dTable;
                // Runs after the working copy is bound, so the grid shows the table without the
                // purged rows.
                DeactivateGridG1();
                q94GhltSqq7.Visible = false;
                RxwGhOvFHTr.Text = string.Empty;
                cEJGhNyKl6r.Text = AmTGhIxnQ0t.Text = string.Empty;                   

                // The summary is refreshed whenever any checked row was seen, even under Window 21
                // or after a cancel. Only the dialogs depend on Window.
                if (Isitemselected == true)
                {
                    if (Window != 21)
                    {
                        if(!m_isCanceled)
                            cMessageBox.Show(lang.cResourceManager.LoadString("RedactionResultProcessCompleteSuccessMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        else
                            cMessageBox.Show(lang.cResourceManager.LoadString("RedactionAbortMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                    // Reads back the table just bound, so the summary reflects the purged rows.
                    GetScanSummary(5, (DataTable)dataGridView6.DataSource);
                }
                else
                {
                    if (Window != 21)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("RedactionNoSelectedItemMsg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                }

                //Update Complance
                SetGridColumnFlags(gridHeader7);
                // Clears the selection so the next run starts from nothing checked.
                if (gridHeader7 != null)
                    gridHeader7.SetAllSelected(false);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run here. The rebind and the label resets above are
                // skipped, and only the message is logged.
                logger.WriteLog("Error->ProcessSelectedValues", ex.Message);
            }
        }

        /// <summary>
        /// Maximum is set before Value because a Value above the current Maximum throws, while
        /// lowering Maximum pulls Value down with it. DoEvents repaints the bar and lets queued
        /// input run.
        /// </summary>
        void objRegistry_RedactProgress(object s, cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int) e.MaxLimit;
                WrkGh7K3Rfd.Value = (int) e.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->objRegistry_RedactProgress", ex.Message);
            }
        }



        /// <summary>
        /// Same update order as the registry handler, for delete progress; the casts to int assume
        /// the event values fit that range.
        /// </summary>
        void objFileRedact_DeleteProgress(object s, cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->objFileRedact_DeleteProgress", ex.Message);
            }
        }

        /// <summary>
        /// Same bar update as objRegistry_RedactProgress, taking only the event data so it can be
        /// called directly.
        /// </summary>
        private void OnRedactProgress(cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->objRegistry_RedactProgress", ex.Message);
            }
        }

        /// <summary>
        /// Direct-call counterpart for delete progress; errors are logged and the bar keeps its
        /// last state.
        /// </summary>
        private void OnDeleteProgress(cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->objRegistry_RedactProgress", ex.Message);
            }
        }       

        /// <summary>
        /// Direct-call counterpart for scan progress, with its own log label.
        /// </summary>
        private void OnScanProgress(cProgressEventArg e)
        {
            try
            {
                WrkGh7K3Rfd.Maximum = (int)e.MaxLimit;
                WrkGh7K3Rfd.Value = (int)e.Progress;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->OnScanProgress", ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the file cannot be used for writing, including when it does not exist;
        /// false only when it opens for read and write.
        /// </summary>
        private bool IsFileLocked(string sFileName)
        {
            bool bRet = false;
            FileStream fs = null;
            try
            {

                if (File.Exists(sFileName))
                {
                    // Any failure to open counts as locked: a sharing violation, denied access or
                    // a bad path all land in the catch.
                    fs = File.Open(sFileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                    fs.Close();
                }
                else
                {
                    //File does not exists.
                    bRet = true;
                }
            }
            catch (Exception )
            {
                bRet = true;
                
            }
            finally
            {
                fs = null;
            }
            return bRet;
        }


        /// <summary>
        /// True only when the database exists, opens, contains the PersonalInformationVault table
        /// and that table holds at least one row. Any exception logs and yields false.
        /// </summary>
        private bool IsPIVaultExists()
        {
            bool bRet = false;
            cData objData = new cData();
            bool bIsTableExists = false;

            try
            {
                if (objData.IsDatabaseExists())
                {
                    if (objData.OpenDatabase())
                    {
                        if (objData.IsTableExists("PersonalInformationVault"))
                        {
                            // SQLite evaluates the comparison to 0 or 1, so an empty table gives 0
                            // and thus false.
                            string Sqlquery = "select (count(*)>0) from PersonalInformationVault";
                            objData.oSQLitecommand.CommandText = Sqlquery;
                            object oExistingRecord = objData.oSQLitecommand.ExecuteScalar();
                            if (oExistingRecord != null)
                            {
                                bIsTableExists = Convert.ToBoolean(oExistingRecord);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->IsPIVaultExists", ex.Message);
            }
            finally
            {
                // The close and dispose happen only when the connection ended up open; a failed
                // open leaves objData as it is.
                if (objData.oSQLiteConnection != null && objData.oSQLiteConnection.State == ConnectionState.Open)
                {
                    objData.oSQLiteConnection.Close();
                    objData.Dispose();
                    objData = null;
                }
            }

            if (!bIsTableExists)
            {
                bRet = false;
            }
            else
            {
                bRet = true;
            }


            return bRet;
        }

        /// <summary>
        /// Returns false without writing when vault adding is off, the type is System Registry, the
        /// values are empty, no vault id is found, or the type's column 2 holds 3. A null
        /// sIdentityType throws at the comparison, before the try.
        /// </summary>
        private bool AddIdentitiesToCustomVault(string sIdentityType, string IdentityValues, string sIdentityName)
        {
            bool bRet = false;
            if (!bAddToVault)
                return bRet;

            int vaultId = -1;
            cPersonalInformationType objIdentityType = null;            
            string sDefaultVault = string.Empty;

            // Lowercasing both sides makes the System Registry test ignore case.
            if (sIdentityType.ToLower() == "System Registry".ToLower())
            {
                return bRet;
            }

            try
            {
                if (string.IsNullOrEmpty(IdentityValues))
                {
                    return bRet;
                }

                // A fresh vault object is loaded on every call and stored in the shared field,
                // replacing the previous one.
                m_PersonalInformationVault = new cPersonalInformationVault();
                m_PersonalInformationVault.Load();

                //Get the default vault name from the first vault.
                sDefaultVault = string.Empty;
                if (m_PersonalInformationVault.VaultMasterTable != null)
                {
                    if (m_PersonalInformationVault.VaultMasterTable.Rows.Count > 0)
                    {
                        // The first master row's Name is taken as the default vault. With no rows,
                        // the name stays empty and the id lookup decides.
                        sDefaultVault = Convert.ToString(m_PersonalInformationVault.VaultMasterTable.Rows[0]["Name"]);
                    }
                }

                m_PersonalInformationVault.Name = sDefaultVault;
                vaultId = m_PersonalInformationVault.GetMasterIdFromName(m_PersonalInformationVault.Name);

                //If Vault Id is -1 then Vault does not exists so we doesnt need to add it into an Identity.
                if (vaultId == -1)
                {
                    return bRet;
                }


                objIdentityType = new cPersonalInformationType();
                int iVaultPersonalInformationItemId = objIdentityType.GetPersonalInformationTypeId(sIdentityType);
                
                bool bCheckScanType = false;
                if(objIdentityType.Load())
                {
                    // The type id from the name is looked up in the loaded type table to read its
                    // column 2.
                    DataRow[] drItemSelcted = objIdentityType.PersonalInformationTypeTable.Select("Id = " + iVaultPersonalInformationItemId);
                    if (drItemSelcted != null)
                    {
                        if (drItemSelcted.Length > 0)
                        {
                            if (drItemSelcted[0].ItemArray[2] != null)
                            {
                                int iScanTypeIndex = Convert.ToInt32(drItemSelcted[0].ItemArray[2]);
                                // Column 2 holding 3 marks a type whose values are not inserted
                                // here, per the comment below.
                                if (iScanTypeIndex == 3)
                                {
                                    bCheckScanType = true;
                                }
                            }
                        }
                    }
                }
                             
                //We dont need to insert the values from the stored item type (as they are autoamtically inoculated, also the system autoamted values are already removed by then.
                if (!bCheckScanType)
                {
                    //INSERT THIS SINGLE RECORD AND INSERT INTO THE PERSONAL INFORMATION.
                    if (m_PersonalInformationVault.CanAddSelectedValues(IdentityValues, sIdentityName))
                    {
                        m_PersonalInformationVault.AddValues(iVaultPersonalInformationItemId, IdentityValues, sIdentityName);
                        // The vault id is set after the values are staged and before
                        // InsertSelectedRecords, whose result becomes the return value.
                        m_PersonalInformationVault.Id = vaultId;
                        bRet = m_PersonalInformationVault.InsertSelectedRecords();
                    }
                }                
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error->AddIdentitiesToCustomVault", ex.Message);
                bRet = false;
            }
            finally
            {
                objIdentityType = null;
            }
            return bRet;
        }

        /// <summary>
        /// Copies every row of a grid's table, the ones its view's filter hides too, and puts the
        /// view's filter and sort on the copy, so binding the copy back keeps both.
        /// </summary>
        private static DataTable CopyWithView(DataTable dtSource)
        {
            // Copy carries every row with its state and the schema. The new table's DefaultView
            // starts unfiltered and unsorted, so both settings are copied across.
            DataTable dtCopy = dtSource.Copy();
            dtCopy.DefaultView.RowFilter = dtSource.DefaultView.RowFilter;
            dtCopy.DefaultView.Sort = dtSource.DefaultView.Sort;
            return dtCopy;
        }
    }
}
