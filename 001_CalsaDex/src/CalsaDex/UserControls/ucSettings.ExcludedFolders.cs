/*
 * Manages the excluded-folder and history parts of the settings control: the user picks folders to
 * leave out of file-system scans, and checked history rows are deleted from the local database.
 * Adding a folder first checks the grid for duplicates and nesting. It then compares the folder
 * with the scan locations implied by the stored scan options, appends a grid row and calls
 * SaveExcludeFolders. That method rebuilds the shared cGlobal.oWhat2Search from stored or default
 * options and writes every grid path as the exclude list, so the grid alone decides what is saved.
 * Exceptions in the save, restore and delete handlers are written to oLogger.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using CalsaDex.lang;
using System.IO;
using System.Resources;
using System.Security.Permissions;

namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        #region Private Methods

        //Private method to load all default values
        private bool SaveExcludeFolders()
        {
            // Stays false unless every step up to and including the Save call finishes without
            // throwing, so callers can treat false as "nothing was written".
            bool bSuccess = false;

            try
            {
                // Replaces the global search object outright, so any options held by the previous
                // instance are dropped and rebuilt from storage or defaults below.
                cGlobal.oWhat2Search = new cWhat2Search();
                cScanOptions cScanOption = new cScanOptions();
                if (cScanOption.Load() == true) //if the scan option load user current
                {
                    // The stored options are kept as loaded, but the size limits below are forced
                    // on every save: files and attachments are limited to 10 whatever value was
                    // stored.
                    cGlobal.oWhat2Search.ScanOptions = cScanOption;
                    cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                    cGlobal.oWhat2Search.PersonalInformationVault.Load();
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchLocations = EmailSearchLocationOptions.SearchAllLocations;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;
                }
                else //default values 
                {
                    // One CommonSearchOptions value is built here and assigned to both the Outlook
                    // and the file-system options further down.
                    cCommonSearchOptions CommonSearchOptions = new cCommonSearchOptions();
                    CommonSearchOptions.GeneralSearchOptions.SelectAll();
                    CommonSearchOptions.SearchCompleteVault = true;
                    CommonSearchOptions.SearchInfoFromVault = true;
                    // SelectAll runs first, then the Outlook and file-system sub-options are
                    // replaced by new objects, so their settings come from their constructors and
                    // the assignments that follow.
                    cGlobal.oWhat2Search.ScanOptions = new cScanOptions();
                    cGlobal.oWhat2Search.ScanOptions.SelectAll();
                    cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                    cGlobal.oWhat2Search.PersonalInformationVault.Load();
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = CommonSearchOptions;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = CommonSearchOptions;
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
                }
                //sets the exclude folder list of cGlobalOptions.oWhat2Search
                cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList = new List<cIncludeExcludeFolder>();
                // Each grid row becomes one exclude entry from its column 1 path. Convert.ToString
                // turns a null cell into an empty string rather than skipping the row.
                foreach (DataGridViewRow row in gvExcludedFolders.Rows)
                {
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList.Add(new cIncludeExcludeFolder(Convert.ToString(row.Cells[1].Value), true));
                }

                // Only ScanOptions is saved; the vault loaded above is read, not written back.
                cGlobal.oWhat2Search.ScanOptions.Save();
                bSuccess = true;
            }
            catch (Exception ex)
            {
                // A failure is logged and the method returns false; callers decide whether to show
                // anything.
                oLogger.WriteLog(Resources.ExcepionsStr, ex.Message);
            }
            return bSuccess;
        }

        private void RestoreDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes unless the user answers Yes to the confirmation.
                if (cMessageBox.Show(cResourceManager.LoadString("IDMSG_DEFAULT"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.Yes)
                {
                    ResetExcludedFolderButtons();
                    // Clearing the grid before saving makes SaveExcludeFolders write an empty
                    // exclude list, which is how the defaults are restored.
                    gvExcludedFolders.Rows.Clear();
                    SaveExcludeFolders();
                    // This confirmation is shown whatever SaveExcludeFolders returned, because its
                    // result is not checked here.
                    cMessageBox.Show(cResourceManager.LoadString("IDMSG_REMOVED_EXC"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(Resources.ExcepionsStr, ex.Message);
            }
        }

        private void AddExcludeFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The folder dialog is modal, so the control may have been disposed while it was
                // open; returning avoids touching a disposed grid.
                if (IsDisposed)
                {
                    return;
                }

                //check specified path is already exist
                string folder = folderBrowserDialog.SelectedPath;
                // First pass compares the new path with every grid row. The first match shows a
                // message and returns, so nothing is added or saved.
                foreach (DataGridViewRow row in gvExcludedFolders.Rows)
                {
                    // Rows whose path cell is still null are skipped, so a blank row never blocks
                    // the new folder.
                    if (row.Cells[1].Value != null) //check cell value
                    {
                        // The exact comparison above this branch is case-sensitive; only the
                        // nesting checks below use lower-case matching.
                        string rFolder = Convert.ToString(row.Cells[1].Value);
                        //if parent folder already exist in folder list
                        if (folder == rFolder) //match
                        {
                            cMessageBox.Show(cResourceManager.LoadString("FID_MAT_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            return;
                        }
                        else
                        {
                            //if parent folder already exist in folder list
                            int ind = rFolder.IndexOf(folder);
                            if (ind != -1)
                            {
                                // Looks for the splitter at or after the end of the new path.
                                // Example with S as the splitter: folder "A", row "ASB" gives ind
                                // 0 and nxt 1, Substring(0, 1) is "A", so the row lies under the
                                // new folder and the parent message is shown.
                                int nxt = rFolder.IndexOf(Resources.DLCPersonalInformationVaultSplitter, folder.Length);
                                //Make sure this is not a *foofoo case where folder =foo && and rString=foofoo
                                if (nxt != -1)
                                {
                                    string cFolder = rFolder.Substring(0, nxt);
                                    if (cFolder == folder)
                                    {
                                        cMessageBox.Show(cResourceManager.LoadString("FID_PARENT_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                        return;
                                    }
                                }
                            }
                            //For combining existing folder with parent folder
                            ind = folder.IndexOf(rFolder);
                            if (ind != -1)
                            {
                                // When the row path occurs in the new path, this lower-cased
                                // containment test passes and the child message is shown.
                                if (folder.ToLower().Contains(rFolder.ToLower()))
                                {
                                    cMessageBox.Show(cResourceManager.LoadString("FID_CHILD_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                    return;
                                }
                                else //check if any subfolder exist in specified folder or has child folders
                                {
                                    // Same splitter-boundary test as above, with the roles of the
                                    // two paths swapped.
                                    int nxt = folder.IndexOf(Resources.DLCPersonalInformationVaultSplitter, rFolder.Length);
                                    if (nxt != -1)
                                    {
                                        string cFolder = folder.Substring(0, nxt);
                                        if (cFolder == rFolder)
                                        {
                                            cMessageBox.Show(cResourceManager.LoadString("FID_CHILD_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The return value of Load is ignored; a null FileSystemScanOptions skips every
                // location check and goes straight to adding the row.
                cScanOptions scanOptions = new cScanOptions();
                scanOptions.Load();
                if (scanOptions.FileSystemScanOptions != null)
                {
                    cIncludeExcludeFolder cIncludeExcludeFolder = null;
                    string strFolderPath = string.Empty;
                    List<cIncludeExcludeFolder> RemoveExcludeFolders = new List<cIncludeExcludeFolder>();
                    // Builds the list of scan roots implied by the stored search location, so the
                    // new exclude can be checked against them. Enum values not listed here leave
                    // the list empty and nothing is checked.
                    switch (scanOptions.FileSystemScanOptions.SearchLocationOptions)
                    {
                        case FileSearchLocationOptions.SearchInUserProfile:
                            // User-profile mode yields two roots, the Personal folder and the
                            // Desktop.
                            strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            cIncludeExcludeFolder = new cIncludeExcludeFolder(strFolderPath, true);
                            RemoveExcludeFolders.Add(cIncludeExcludeFolder);
                            strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            cIncludeExcludeFolder = new cIncludeExcludeFolder(strFolderPath, true);
                            RemoveExcludeFolders.Add(cIncludeExcludeFolder);
                            break;
                        case FileSearchLocationOptions.MyDocuments:
                            strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            cIncludeExcludeFolder = new cIncludeExcludeFolder(strFolderPath, true);
                            RemoveExcludeFolders.Add(cIncludeExcludeFolder);
                            break;
                        case FileSearchLocationOptions.SearchInCommonDocumentsFolder:
                            // Expands to the system drive string taken from the environment, not a
                            // documents path.
                            strFolderPath = Environment.ExpandEnvironmentVariables(@"%SystemDrive%");
                            cIncludeExcludeFolder = new cIncludeExcludeFolder(strFolderPath, true);
                            RemoveExcludeFolders.Add(cIncludeExcludeFolder);
                            break;
                        case FileSearchLocationOptions.SearchInAllLocalDrives:
                            // Only drives reporting IsReady are added, so a drive with no media
                            // present is not checked.
                            DriveInfo[] alldrives = DriveInfo.GetDrives();
                            foreach (DriveInfo drive in alldrives)
                            {
                                if (drive.IsReady)
                                {
                                    cIncludeExcludeFolder = new cIncludeExcludeFolder(drive.Name, true);
                                    RemoveExcludeFolders.Add(cIncludeExcludeFolder);
                                }
                            }
                            if (alldrives != null)
                            {
                                alldrives = null;
                            }
                            break;
                        case FileSearchLocationOptions.SearchInCustomLocations:
                            // In custom-location mode the list is the user's stored include list itself
                            // rather than a new list. The Clear below therefore empties that
                            // loaded list object after the checks.
                            RemoveExcludeFolders = scanOptions.FileSystemScanOptions.IncludeFolderList;
                            break;
                    }

                    // Second pass compares the new folder with every scan root,
                    // case-insensitively, and returns at the first conflict.
                    if (RemoveExcludeFolders != null)
                    {
                        foreach (cIncludeExcludeFolder cIncludeExcludeFolder1 in RemoveExcludeFolders)
                        {
                            //if parent folder already exist in folder list
                            if ((folder.ToLower() == cIncludeExcludeFolder1.Path.ToLower()))
                            {
                                cMessageBox.Show(cResourceManager.LoadString("FID_PRTFOLDER_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                return;
                            }
                            else if ((cIncludeExcludeFolder1.Path.ToLower() + Resources.DLCPersonalInformationVaultSplitter == folder.ToLower()))
                            {
                                cMessageBox.Show(cResourceManager.LoadString("FID_PRTFOLDER_EXIST1"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                return;
                            }
                            else
                            {
                                //if parent folder already exist in folder list
                                string cValue = cIncludeExcludeFolder1.Path;
                                // From here on the lower-cased folder is compared with the scan
                                // root, to see whether the root lies inside the new folder.
                                string m_folder = folder.ToLower();
                                int ind = cValue.ToLower().IndexOf(m_folder.ToLower());
                                if (ind != -1)
                                {
                                    // If the folder already ends with the splitter, the search
                                    // starts one character earlier so that trailing splitter is
                                    // found. Example: m_folder "aS", root "aSb" gives len 1, nxt
                                    // 1, then nxt++ gives 2 and Substring(0, 2) is "aS", a match.
                                    int len = m_folder.Length;
                                    if (m_folder.EndsWith(Resources.DLCPersonalInformationVaultSplitter))
                                    {
                                        len--;
                                    }
                                    // The splitter is searched in the root path in its original
                                    // case, starting at the folder length.
                                    int nxt = cValue.IndexOf(Resources.DLCPersonalInformationVaultSplitter, len);
                                    //Make sure this is not a *foofoo case where folder =foo && and rString=foofoo
                                    if (nxt != -1)
                                    {
                                        if (m_folder.EndsWith(Resources.DLCPersonalInformationVaultSplitter))
                                        {
                                            nxt++;
                                        }
                                        string cFolder = cValue.Substring(0, nxt);
                                        if (cFolder.ToLower() == m_folder.ToLower())
                                        {
                                            cMessageBox.Show(cResourceManager.LoadString("FID_PRTFOLDER_EXIST2"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                            return;
                                        }
                                    }
                                }
                                //For combining existing folder with parent folder
                                ind = m_folder.ToLower().IndexOf(cValue);
                                if (ind != -1)
                                {
                                    // nxt is found in the lower-cased folder and then used to cut
                                    // that same lower-cased string, so the indexes line up.
                                    int nxt = folder.ToLower().IndexOf(Resources.DLCPersonalInformationVaultSplitter, cValue.Length);
                                    if (nxt != -1)
                                    {
                                        string cFolder = folder.ToLower().Substring(0, nxt);
                                        if (cFolder.ToLower() == cValue.ToLower())
                                        {
                                            // Unlike the other messages here, this one passes
                                            // ParentForm as an extra argument.
                                            cMessageBox.Show(cResourceManager.LoadString("FID_PRTFOLDER_EXIST1"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        RemoveExcludeFolders.Clear();
                        RemoveExcludeFolders = null;
                    }
                }

                // Raising RowCount appends one empty row, which is then filled through index
                // RowCount - 1.
                gvExcludedFolders.RowCount++;
                this.gvExcludedFolders.Rows[gvExcludedFolders.RowCount - 1].Cells[1].Value = folderBrowserDialog.SelectedPath;
                ((DataGridViewImageButtonAddCell)this.gvExcludedFolders.Rows[gvExcludedFolders.RowCount - 1].Cells[0]).Enabled = (true);
                // The tooltip repeats the full path, so a path too long for the cell can still be
                // read.
                this.gvExcludedFolders.Rows[gvExcludedFolders.RowCount - 1].Cells[1].ToolTipText = folderBrowserDialog.SelectedPath;
                bool bSetting = false;
                // Saving rebuilds the exclude list from every grid row, including the one just
                // appended.
                bSetting = SaveExcludeFolders();
                if (bSetting == true)
                {
                    cMessageBox.Show(cResourceManager.LoadString("FMSG_CM_EXC_REMOVED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    this.btnRestoreDefaults.Enabled = (true);
                    // The grid is reloaded only after a successful save; on failure the appended
                    // row stays on screen unsaved.
                    LoadExcludedFolders();
                }
            }
        }

        private void DeleteSelectedInformation_Click(object sender, EventArgs e)
        {
            try
            {
                bool bRowFound = false;
                // Finds whether any history row is checked. Convert.ToBoolean treats a null cell
                // as false, so unset check boxes count as unchecked.
                for (int i = 0; i < gvHistory.RowCount; i++)
                {
                    //if any row cell having true
                    if (Convert.ToBoolean(gvHistory.Rows[i].Cells[0].Value) == true)
                    {
                        bRowFound = true;
                        break;
                    }
                }
                if (!bRowFound)
                {
                    cMessageBox.Show(cResourceManager.LoadString("FECP_DELETE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    return;
                }
                DialogResult dialogResult = cMessageBox.Show(cResourceManager.LoadString("FMSG_DELETE_INFORMATION"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);
                // Both No and Cancel stop here, before the database is touched.
                if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
                {
                    return;
                }
                cData localCData = new cData();
                // A missing database is created first, so the OpenDatabase call below has a file
                // to open.
                if (!localCData.IsDatabaseExists())
                {
                    localCData.CreateDatabase();
                }
                if (localCData.OpenDatabase())
                {
                    for (int i = 0; i < gvHistory.RowCount; i++)
                    {
                        //if any row cell having true
                        if (Convert.ToBoolean(gvHistory.Rows[i].Cells[0].Value))
                        {
                            //selecting row id and table name
                            int m_id = Convert.ToInt32(gvHistory.Rows[i].Cells[1].Value);
                            string m_tableName = Convert.ToString(gvHistory.Rows[i].Cells[2].Value);
                            // A new builder is made for every checked row, so each row runs its
                            // own command.
                            StringBuilder sbQuery = new StringBuilder();
                            // For each table that exists, one delete statement is appended, built
                            // from resource strings: the delete query, the id column of that
                            // table, an equals sign, the id and a terminator. Tables that do not
                            // exist add nothing.
                            if (localCData.IsTableExists(Resources.TabNamesMap))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TabNamesHealthRecord))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrRecordID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.KeyName))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrKeyID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TableNameCreditCard))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrCardID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TableNameSocialSecurity))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrSSID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TableNameDriversLicense))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrLicenseID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TableNamePersonalPresciption))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrPresID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            if (localCData.IsTableExists(Resources.TableNameBankAccountNum))
                            {
                                sbQuery.AppendLine(Resources.LDelRowQuery + Resources.AttrBankAccID + Resources.EqualStr + m_id + Resources.SemiColumn);
                            }
                            // The statements gathered for this row run together as one command
                            // text through ExecuteNonQuery; if no listed table exists, nothing
                            // runs.
                            if (!string.IsNullOrEmpty(sbQuery.ToString()))
                            {
                                localCData.oSQLitecommand.CommandText = (sbQuery.ToString());
                                localCData.oSQLitecommand.ExecuteNonQuery();
                                sbQuery = null;
                            }
                        }
                    }
                    // The history grid is reloaded once, after every checked row has been
                    // processed.
                    LoadHistoryGrid();
                }
                // The success message and CloseDatabase follow the open-database block, so they
                // run even when OpenDatabase returned false.
                cMessageBox.Show(cResourceManager.LoadString("FMSG_DELETE_SELECTED_INFO"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                localCData.CloseDatabase();
                // History buttons are disabled, since the reloaded grid starts with no selection.
                EnableHistoryButtons(false);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(Resources.ExcepionsStr, ex.Message);
            }
        }

        //Determines if user checked any of the checkboxes
        private bool IsAnyCheckBoxChecked()
        {
            bool retVal = false;

            // Returns true when at least one of these eight controls is checked; the OR stops at
            // the first true one.
            retVal = (QNyTRqLCth.Checked || fuyT1ddUiZ.Checked || yv4TDEQcht.Checked || Lx0Tl7bmFW.Checked || Lf1TNb2B4U.Checked ||
                gKWTVvjOjY.Checked || GXSTIbfLRN.Checked || ffMTSA7UsJ.Checked);

            return retVal;
        }

        #endregion
    }
}
