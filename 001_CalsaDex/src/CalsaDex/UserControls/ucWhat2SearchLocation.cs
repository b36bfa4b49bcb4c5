/*
 * Lets the user choose the folders a file-system scan will cover and saves that choice into the
 * stored scan options. The left tree lists fixed and network drives and fills in subfolders only
 * when a node is expanded. The right list holds the chosen folders. The constructor order matters:
 * LoadDrive creates the shared image lists and folderIcon, and LoadSearchLocation then uses
 * folderIcon to fill the list from the saved cScanOptions. The save button writes the list back
 * through cScanOptions.Save and closes the parent form. Most methods catch every exception and
 * either log it through cLogger1 or drop it, so a failure leaves the controls partly filled
 * instead of stopping the control.
 */
using System;
using ElreTia;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public class ucWhat2SearchLocation : UserControl
    {
        private ElreTia.cLogger cLogger1;

        /// <summary>
        /// Holds the 16x16 images and is shared by the tree and the list, so an index returned by
        /// folderIcon works in both controls.
        /// </summary>
        private ImageList cSmallIcons;

        /// <summary>
        /// Holds the 32x32 images and is the list's LargeImageList; LoadDrive sets its size before
        /// folderIcon is built over it.
        /// </summary>
        private ImageList cLargeIcons;

        /// <summary>
        /// Stays null until LoadDrive creates it, so no icon lookup can run before LoadDrive.
        /// </summary>
        private cFolderIcon folderIcon;

        private IContainer components;

        private cLabel lblHeaderStep;

        private cButton btnRemove;

        private cButton btnAdd;

        private cLabel lblSelectionCriteria;

        private CustomPanel pnlSelectionCriteria;

        private cOptionButton optSecificFileTypes;

        private cOptionButton optAllFile;

        private cLabel lblFilterFileType;

        private cListView lstWhereToScan;

        private ColumnHeader clmWhereToScan;

        private cTreeView tvSearch;

        private cCheckBox chkScanSubFolder;

        private CustomPanel panel1;

        private cMultiResButton btnPreviousStep;

        public ucWhat2SearchLocation()
        {
            cLogger1 = new ElreTia.cLogger();
            cSmallIcons = new ImageList();
            cLargeIcons = new ImageList();
            // InitializeComponent never assigns components, so Dispose skips it while it stays
            // null.
            components = null;
            InitializeComponent();
            setFonts();
            // LoadDrive must run before LoadSearchLocation because it creates folderIcon; in the
            // other order each GetFolderIcon call would throw, the exception would be logged, and
            // the list would stay empty.
            LoadDrive();
            LoadStrings();
            LoadSearchLocation();
        }

        /// <summary>
        /// Any failure leaves the remaining controls with their designer text, because the
        /// exception is dropped.
        /// </summary>
        private void LoadStrings()
        {
            try
            {
                lblHeaderStep.Text = CalsaDex.lang.cResourceManager.LoadString("str_id_WHAT2SEARCH_HEADER_STEP1");
                optAllFile.Text = CalsaDex.lang.cResourceManager.LoadString("str_id_SEARCHRESULTS_FIND_ALL_FILES");
                lblFilterFileType.Text = CalsaDex.lang.cResourceManager.LoadString("str_id_SELECT_PERSONAL_ID_OR_DOC");
                optSecificFileTypes.Text = CalsaDex.lang.cResourceManager.LoadString("str_id_FILTER_BY_KEYWORDS");
                btnPreviousStep.Text = CalsaDex.lang.cResourceManager.LoadString("str_id_SAVE");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The fonts come from shared cGlobal properties, and a failure keeps the designer fonts
        /// for the rest without any log entry.
        /// </summary>
        public void setFonts()
        {
            try
            {
                lblHeaderStep.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                cGlobal.SetButtonFont(btnPreviousStep, ElreTia.cGlobal.AppFontBoldBig);
                chkScanSubFolder.Font = ElreTia.cGlobal.AppFontBigRegular;
                lblFilterFileType.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                lblSelectionCriteria.Font = ElreTia.cGlobal.AppFontBigRegular;
                optSecificFileTypes.Font = ElreTia.cGlobal.AppFontBigRegular;
                optAllFile.Font = ElreTia.cGlobal.AppFontBigRegular;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The constructor does not call this, so cLogger1 keeps its default Logging, Area and
        /// ClassName until some caller does.
        /// </summary>
        public void FillLoggingDetails()
        {
            cLogger1.Logging = ElreTia.cGlobal.Logging;
            cLogger1.Area = CalsaDex.lang.cResourceManager.LoadString("str_id_FILE_SYSTEM");
            cLogger1.ClassName = "ucWhat2SearchLocation";
        }

        /// <summary>
        /// Fills lstWhereToScan and the two option buttons from the saved scan options. When
        /// nothing can be loaded it falls back to the all-users profile folder without saving
        /// anything.
        /// </summary>
        private void LoadSearchLocation()
        {
            try
            {
                ElreTia.cScanOptions scanOptions = new ElreTia.cScanOptions();
                if (scanOptions.Load())
                {
                    switch (scanOptions.FileSystemScanOptions.SearchLocationOptions)
                    {
                    // Adds both the Documents folder and the Desktop, with subfolders on.
                    case ElreTia.FileSearchLocationOptions.SearchInUserProfile:
                    {
                        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        int folderIcon2 = folderIcon.GetFolderIcon(folderPath, cFolderIcon.FolderType.Closed);
                        lstWhereToScan.Items.Add(folderPath, folderIcon2);
                        folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        folderIcon2 = folderIcon.GetFolderIcon(folderPath, cFolderIcon.FolderType.Closed);
                        lstWhereToScan.Items.Add(folderPath, folderIcon2);
                        chkScanSubFolder.Checked = true;
                        break;
                    }
                    case ElreTia.FileSearchLocationOptions.MyDocuments:
                    {
                        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        int folderIcon2 = folderIcon.GetFolderIcon(folderPath, cFolderIcon.FolderType.Closed);
                        lstWhereToScan.Items.Add(folderPath, folderIcon2);
                        chkScanSubFolder.Checked = true;
                        break;
                    }
                    // After showing the all-users profile folder, it rewrites the saved options as
                    // a custom location list holding that one folder and saves them, so the next
                    // load takes the SearchInCustomLocations branch.
                    case ElreTia.FileSearchLocationOptions.SearchInCommonDocumentsFolder:
                    {
                        string folderPath = Environment.ExpandEnvironmentVariables("%AllUsersProfile%");
                        int folderIcon2 = folderIcon.GetFolderIcon(folderPath, cFolderIcon.FolderType.Closed);
                        lstWhereToScan.Items.Add(folderPath, folderIcon2);
                        chkScanSubFolder.Checked = true;
                        scanOptions.FileSystemScanOptions.SearchLocationOptions = ElreTia.FileSearchLocationOptions.SearchInCustomLocations;
                        scanOptions.FileSystemScanOptions.IncludeFolderList = new List<ElreTia.cIncludeExcludeFolder>();
                        ElreTia.cIncludeExcludeFolder item = new ElreTia.cIncludeExcludeFolder(folderPath, isIncluded: true);
                        scanOptions.FileSystemScanOptions.IncludeFolderList.Add(item);
                        scanOptions.Save();
                        break;
                    }
                    // This choice adds no folder, so the list starts empty and the user must add
                    // at least one before saving.
                    case ElreTia.FileSearchLocationOptions.SearchInAllLocalDrives:
                        break;
                    case ElreTia.FileSearchLocationOptions.SearchInCustomLocations:
                        {
                            lstWhereToScan.Items.Clear();
                            if (scanOptions.FileSystemScanOptions.IncludeFolderList.Count > 0)
                            {
                                using (List<ElreTia.cIncludeExcludeFolder>.Enumerator enumerator = scanOptions.FileSystemScanOptions.IncludeFolderList.GetEnumerator())
                                {
                                    while (enumerator.MoveNext())
                                    {
                                        ElreTia.cIncludeExcludeFolder current = enumerator.Current;
                                        int iconIndex = folderIcon.GetFolderIcon(current.Path, cFolderIcon.FolderType.Closed);
                                        lstWhereToScan.Items.Add(current.Path, iconIndex);
                                        // Each pass overwrites the checkbox, so the last folder
                                        // decides it: folders saved with true and then false leave
                                        // it unchecked.
                                        chkScanSubFolder.Checked = current.IncludeSubDirectory;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // SearchInKeywords checks optAllFile and SearchInAllFilesTypes checks
                    // optSecificFileTypes. The other two values leave the designer default, which
                    // has optAllFile checked.
                    switch (scanOptions.FileSystemScanOptions.FileTypeScanOptions)
                    {
                    case ElreTia.SearchInFilters.SearchInKeywords:
                        optAllFile.Checked = true;
                        break;
                    case ElreTia.SearchInFilters.SearchInDefaultFilters:
                        break;
                    case ElreTia.SearchInFilters.SearchInFileTypes:
                        break;
                    case ElreTia.SearchInFilters.SearchInAllFilesTypes:
                        optSecificFileTypes.Checked = true;
                        break;
                    }
                }
                else
                {
                    // Load returned false, so the list shows %AllUsersProfile% with subfolders on.
                    // Nothing is saved until the user presses the save button.
                    string text = Environment.ExpandEnvironmentVariables("%AllUsersProfile%");
                    int iconIndex = folderIcon.GetFolderIcon(text, cFolderIcon.FolderType.Closed);
                    lstWhereToScan.Items.Add(text, iconIndex);
                    chkScanSubFolder.Checked = true;
                }
                scanOptions = null;
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("LoadsearchLocation", ex.Message);
            }
        }

        /// <summary>
        /// Sets up the shared image lists and builds the tree's single root node, with one child
        /// for each fixed or network drive.
        /// </summary>
        private void LoadDrive()
        {
            try
            {
                tvSearch.Nodes.Clear();
                cSmallIcons.ColorDepth = ColorDepth.Depth32Bit;
                cLargeIcons.ColorDepth = ColorDepth.Depth32Bit;
                cSmallIcons.ImageSize = new Size(16, 16);
                cLargeIcons.ImageSize = new Size(32, 32);
                // folderIcon is built only after both lists have their color depth and size, since
                // it adds its icons into these lists.
                folderIcon = new cFolderIcon(cSmallIcons, cLargeIcons);
                tvSearch.ImageList = cSmallIcons;
                lstWhereToScan.SmallImageList = cSmallIcons;
                lstWhereToScan.LargeImageList = cLargeIcons;
                DriveInfo[] drives = DriveInfo.GetDrives();
                int icon_index = 0;
                icon_index = folderIcon.AddIcon(CalsaDex.Properties.Resources.Icon_myComputer, "myComputer");
                TreeNode treeNode = new TreeNode(CalsaDex.lang.cResourceManager.LoadString("str_id_COMPUTER"), icon_index, icon_index);
                DriveInfo[] array = drives;
                foreach (DriveInfo driveInfo in array)
                {
                    // A name such as "C:\" gives 2 here and is cut to "C:". A name with no
                    // backslash, such as "/", stays as it is. The icon is still looked up with the
                    // full, untrimmed name.
                    int num = driveInfo.Name.LastIndexOf("\\");
                    string text = driveInfo.Name;
                    icon_index = folderIcon.GetFolderIcon(text, cFolderIcon.FolderType.Closed);
                    if (num != -1)
                    {
                        text = text.Substring(0, num);
                    }
                    // Removable, optical and other drive types are skipped, so they cannot be
                    // added from the tree.
                    if (driveInfo.DriveType == DriveType.Fixed || driveInfo.DriveType == DriveType.Network)
                    {
                        TreeNode treeNode2 = treeNode.Nodes.Add(text, text, icon_index, icon_index);
                        // Only a ready drive gets the dummy child that shows the expand glyph, so
                        // a drive that is not ready cannot be expanded.
                        if (driveInfo.IsReady)
                        {
                            treeNode2.Nodes.Add(CalsaDex.lang.cResourceManager.LoadString("str_id_TEMP_TREE_NODE_DUMMY"));
                        }
                    }
                }
                tvSearch.Nodes.Add(treeNode);
                // Expanding the root raises BeforeExpand at level 0, which the handler ignores, so
                // the drive nodes stay as they are.
                treeNode.Expand();
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("FillTreeView", ex.Message);
            }
        }

        /// <summary>
        /// Adds one node for each subfolder of directoryInfo under indexNode. Each new node gets a
        /// dummy child when that folder has subfolders of its own, so expansion can continue one
        /// level at a time.
        /// </summary>
        private void GetDirectories(TreeNode indexNode, DirectoryInfo directoryInfo)
        {
            try
            {
                DirectoryInfo[] directories = directoryInfo.GetDirectories();
                foreach (DirectoryInfo directoryInfo2 in directories)
                {
                    // Names are compared in lower case, so "Windows" and "WINNT" are skipped just
                    // like "windows".
                    if (directoryInfo2.Name.ToLower() == "windows" || directoryInfo2.Name.ToLower() == "winnt" || directoryInfo2.Name.ToLower() == "systemvolumeinformation")
                    {
                        continue;
                    }
                    try
                    {
                        // Reparse points such as junctions and symbolic links are not listed, so
                        // the tree never follows a link to somewhere else.
                        if ((directoryInfo2.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint)
                        {
                            // The icons are looked up by the folder's name alone, not its full
                            // path.
                            int num = folderIcon.GetFolderIcon(directoryInfo2.Name, cFolderIcon.FolderType.Closed);
                            int selectedImageIndex = folderIcon.GetFolderIcon(directoryInfo2.Name, cFolderIcon.FolderType.Open);
                            TreeNode treeNode = indexNode.Nodes.Add(directoryInfo2.Name, directoryInfo2.Name, num, selectedImageIndex);
                            // This reads one level ahead only to decide whether to add the dummy
                            // node. A folder that throws here, for example on access denied, is
                            // skipped by the inner catch while its siblings are still added.
                            string[] directories2 = Directory.GetDirectories(directoryInfo2.FullName);
                            if (directories2.Length > 0)
                            {
                                treeNode.Nodes.Add(CalsaDex.lang.cResourceManager.LoadString("str_id_TEMP_TREE_NODE_DUMMY"));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex2)
            {
                cLogger1.WriteLog("GetDirectories", ex2.Message);
            }
        }

        /// <summary>
        /// Each time a non-root node expands, its children are rebuilt from disk. For example, with
        /// a root text of "Computer" and separator "\", FullPath "Computer\C:\Users" becomes
        /// "C:\Users\".
        /// </summary>
        private void tvSearch_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // The root node's text and the tree's path separator are dropped from FullPath to
                // turn the tree path into a file-system path. Level 0 is the root itself and has
                // no path to expand.
                if (e.Node.Level != 0)
                {
                    string path = e.Node.FullPath.Substring(RootPathLength);
                    // Drive nodes show as "C:" (see LoadDrive), so the trailing backslash is
                    // needed to get "C:\", the drive root, rather than "C:", which means the
                    // current directory on that drive. A drive named "/" (Mono) already ends in
                    // a separator, so no backslash follows it: "//" would be taken for UNC.
                    path = (path + "\\").Replace("/\\", "/");
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);
                    // Clearing removes the dummy node and any children from an earlier expansion,
                    // so no entry appears twice; if GetDirectories then fails, the node is left
                    // with no children.
                    e.Node.Nodes.Clear();
                    GetDirectories(e.Node, directoryInfo);
                }
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("tvSource_BeforeExpand", ex.Message);
            }
        }

        /// <summary>
        /// For a root text of "Computer" and separator "\", this is 8 + 1 = 9. It reads Nodes[0],
        /// so it throws when the tree has no nodes.
        /// </summary>
        private int RootPathLength => tvSearch.Nodes[0].Text.Length + tvSearch.PathSeparator.Length;

        /// <summary>
        /// Adds the selected tree folder to the list unless it fails one of these checks: the
        /// folder exists, it is not in the list already, no listed folder is a parent of it, and
        /// the saved exclude list does not cover it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvSearch.SelectedNode != null)
                {
                    string text = tvSearch.SelectedNode.FullPath;
                    // This uses the same root prefix strip as tvSearch_BeforeExpand.
                    text = text.Substring(RootPathLength).Replace("/\\", "/");
                    if (Directory.Exists(text))
                    {
                        // Only a listed folder that equals the new path or contains it blocks the
                        // add. A new path that is a parent of listed folders is added next to
                        // them.
                        foreach (ListViewItem item in lstWhereToScan.Items)
                        {
                            string text2 = item.Text;
                            if (text == text2)
                            {
                                cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_FOLDER_ALREADY_ADDED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                return;
                            }
                            int num = text.IndexOf(text2);
                            if (num != -1)
                            {
                                // This checks for a real parent folder, not just a shared prefix.
                                // Listed "C:\Data" with new "C:\Data\Sub" gives a backslash at 7,
                                // and "C:\Data" matches, so the add is refused. New "C:\DataX\Sub"
                                // gives 8, and "C:\DataX" does not match.
                                int value = text.IndexOf("\\", text2.Length);
                                if (value != -1 && text.Substring(0, value) == text2)
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_PARENT_FOLDER_ALREADY_INCLUDED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                    return;
                                }
                            }
                        }
                        // The exclude list is read fresh from storage. The return value of Load is
                        // not checked, and the null tests below cover options that did not load.
                        ElreTia.cScanOptions cScanOptions = new ElreTia.cScanOptions();
                        cScanOptions.Load();
                        if (cScanOptions.FileSystemScanOptions != null && cScanOptions.FileSystemScanOptions.ExcludeFolderList != null && cScanOptions.FileSystemScanOptions.ExcludeFolderList.Count > 0)
                        {
                            foreach (ElreTia.cIncludeExcludeFolder excludeFolder in cScanOptions.FileSystemScanOptions.ExcludeFolderList)
                            {
                                if (excludeFolder.Path == text)
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_FOLDER_ALREADY_EXCLUDED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                    return;
                                }
                                if (excludeFolder.Path == text + "\\")
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_SUBFOLDER_ALREADY_EXCLUDED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                    return;
                                }
                                string path = excludeFolder.Path;
                                int num = text.IndexOf(path);
                                // A saved exclusion that includes subfolders blocks any path
                                // containing its text. Excluding "C:\Temp" this way blocks
                                // "C:\Temp\Logs".
                                if (num != -1 && text.Contains(path) && excludeFolder.IncludeSubDirectory)
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_PARENT_FOLDER_ALREADY_EXCLUDED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                                    return;
                                }
                            }
                        }
                        int num2 = folderIcon.GetFolderIcon(text, cFolderIcon.FolderType.Closed);
                        lstWhereToScan.Items.Add(text, num2);
                    }
                    else
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_FOLDER_NOT_EXIST"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                    }
                }
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("btnAdd_Click", ex.Message);
            }
        }

        /// <summary>
        /// The list is single-select, so this removes at most one item, and only from the screen;
        /// storage changes only when the save button is pressed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstWhereToScan.SelectedItems.Count <= 0)
                {
                    return;
                }
                foreach (ListViewItem selectedItem in lstWhereToScan.SelectedItems)
                {
                    selectedItem.Remove();
                }
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("btnRemove_Click", ex.Message);
            }
        }

        /// <summary>
        /// The root node has no file-system path: its FullPath is shorter than RootPathLength, so
        /// the Substring in btnAdd_Click would throw. Add is therefore disabled while the root is
        /// selected.
        /// </summary>
        private void tvSearch_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Level == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("tvSource_AfterSelect", ex.Message);
            }
        }

        private void lstWhereToScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstWhereToScan.SelectedItems.Count > 0)
                {
                    btnRemove.Enabled = true;
                    return;
                }
                // When the selection empties because btnRemove just removed the item, focus moves
                // to the tree first, so it does not stay on a button that is about to be disabled.
                if (ActiveControl != null && ActiveControl.Name == "btnRemove")
                {
                    tvSearch.Select();
                }
                btnRemove.Enabled = false;
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("lstSource_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Saves the list as the custom include folders and closes the parent form. An empty list
        /// shows a message and saves nothing. If FileSystemScanOptions is null, nothing is saved
        /// and the form stays open.
        /// </summary>
        private void btnPreviousStep_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstWhereToScan.Items.Count == 0)
                {
                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_id_MSG_SELECT_ANY_LOCATION"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, ParentForm);
                    return;
                }
                ElreTia.cScanOptions cScanOptions = new ElreTia.cScanOptions();
                cScanOptions.Load();
                if (cScanOptions.FileSystemScanOptions != null)
                {
                    if (lstWhereToScan.Items.Count > 0)
                    {
                        cScanOptions.FileSystemScanOptions.SearchLocationOptions = ElreTia.FileSearchLocationOptions.SearchInCustomLocations;
                    }
                    else
                    {
                        cScanOptions.FileSystemScanOptions.SearchLocationOptions = ElreTia.FileSearchLocationOptions.SearchInUserProfile;
                    }
                    // The include list is replaced in full, while the saved exclude list is left
                    // untouched.
                    cScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                    // A checked optSecificFileTypes is stored as SearchInAllFilesTypes, and
                    // otherwise SearchInDefaultFilters is stored. On load, SearchInAllFilesTypes
                    // checks optSecificFileTypes again.
                    if (optSecificFileTypes.Checked)
                    {
                        cScanOptions.FileSystemScanOptions.FileTypeScanOptions = ElreTia.SearchInFilters.SearchInAllFilesTypes;
                    }
                    else
                    {
                        cScanOptions.FileSystemScanOptions.FileTypeScanOptions = ElreTia.SearchInFilters.SearchInDefaultFilters;
                    }
                    // The checkbox state is passed as the second constructor argument for every
                    // folder. On the next load, the checkbox reads its value back from the last
                    // folder's IncludeSubDirectory.
                    bool isIncluded = chkScanSubFolder.Checked;
                    foreach (ListViewItem item in lstWhereToScan.Items)
                    {
                        cScanOptions.FileSystemScanOptions.IncludeFolderList.Add(new ElreTia.cIncludeExcludeFolder(item.Text, isIncluded));
                    }
                    cScanOptions.Save();
                    // The form closes only after Save returns. An exception from Save is logged
                    // and the form stays open.
                    ParentForm.Close();
                }
            }
            catch (Exception ex)
            {
                cLogger1.WriteLog("SaveSettings", ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, applies their layout from the resources and wires the tree,
        /// list and button events. optAllFile and chkScanSubFolder start checked here, and
        /// LoadSearchLocation may change both afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalsaDex.UserControls.ucWhat2SearchLocation));
            this.panel1 = new CalsaDex.CustomPanel();
            this.btnPreviousStep = new System.Windows.Forms.cMultiResButton();
            this.lblHeaderStep = new System.Windows.Forms.cLabel();
            this.btnRemove = new System.Windows.Forms.cButton();
            this.btnAdd = new System.Windows.Forms.cButton();
            this.lblSelectionCriteria = new System.Windows.Forms.cLabel();
            this.pnlSelectionCriteria = new CalsaDex.CustomPanel();
            this.optSecificFileTypes = new System.Windows.Forms.cOptionButton();
            this.optAllFile = new System.Windows.Forms.cOptionButton();
            this.lblFilterFileType = new System.Windows.Forms.cLabel();
            this.lstWhereToScan = new System.Windows.Forms.cListView();
            this.clmWhereToScan = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tvSearch = new System.Windows.Forms.cTreeView();
            this.chkScanSubFolder = new System.Windows.Forms.cCheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            this.pnlSelectionCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "xZvPXtdqWw");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = CalsaDex.Properties.Resources.bottom_btn_bg;
            this.panel1.BorderColor = System.Drawing.Color.Empty;
            this.panel1.BorderWidth = 0;
            this.panel1.Controls.Add(this.btnPreviousStep);
            this.panel1.Name = "panel1";
            // 
            // btnPreviousStep
            // 
            resources.ApplyResources(this.btnPreviousStep, "g8MP6XNGtv");
            this.btnPreviousStep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreviousStep.DecreaseFontSizeAccordingToContent = true;
            this.btnPreviousStep.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPreviousStep.DisabledFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnPreviousStep.DisabledForeColor = System.Drawing.Color.White;
            this.btnPreviousStep.DisabledIcon = null;
            this.btnPreviousStep.DownFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnPreviousStep.DownForeColor = System.Drawing.Color.White;
            this.btnPreviousStep.DownIcon = null;
            this.btnPreviousStep.DownShiftToBottom = 0;
            this.btnPreviousStep.DownShiftToRight = 0;
            this.btnPreviousStep.ForeColor = System.Drawing.Color.White;
            this.btnPreviousStep.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnPreviousStep.HoverForeColor = System.Drawing.Color.White;
            this.btnPreviousStep.HoverIcon = null;
            this.btnPreviousStep.IconLeft = 0F;
            this.btnPreviousStep.IconTop = 0F;
            this.btnPreviousStep.ImageContainsDisableImage = false;
            this.btnPreviousStep.LeftImage = CalsaDex.Properties.Resources.button_main_left;
            this.btnPreviousStep.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
            this.btnPreviousStep.MinimumFontSize = 7F;
            this.btnPreviousStep.Name = "btnPreviousStep";
            this.btnPreviousStep.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnPreviousStep.NormalForeColor = System.Drawing.Color.White;
            this.btnPreviousStep.NormalIcon = null;
            this.btnPreviousStep.RightImage = CalsaDex.Properties.Resources.button_main_right;
            this.btnPreviousStep.TabStop = false;
            this.btnPreviousStep.TextLeft = 0F;
            this.btnPreviousStep.TextTop = 4F;
            this.btnPreviousStep.ThreePartImage = true;
            this.btnPreviousStep.UseIconLeft = false;
            this.btnPreviousStep.UseIconTop = false;
            this.btnPreviousStep.UseTextLeft = false;
            this.btnPreviousStep.UseTextTop = true;
            this.btnPreviousStep.Click += new System.EventHandler(this.btnPreviousStep_Click);
            // 
            // lblHeaderStep
            // 
            this.lblHeaderStep.AlternateFont = null;
            resources.ApplyResources(this.lblHeaderStep, "anRPt2M5lb");
            this.lblHeaderStep.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderStep.MainFont = null;
            this.lblHeaderStep.Name = "lblHeaderStep";
            // 
            // btnRemove
            // 
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemove.DecreaseFontSizeAccordingToContent = true;
            this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemove.DisabledFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnRemove.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnRemove.DisabledIcon = null;
            this.btnRemove.DisabledImage = CalsaDex.Properties.Resources.arrow_remove;
            this.btnRemove.DownFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnRemove.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnRemove.DownIcon = null;
            this.btnRemove.DownImage = CalsaDex.Properties.Resources.arrow_remove;
            resources.ApplyResources(this.btnRemove, "GCkPcobQYu");
            this.btnRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnRemove.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnRemove.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnRemove.HoverIcon = null;
            this.btnRemove.HoverImage = CalsaDex.Properties.Resources.arrow_remove;
            this.btnRemove.IconLeft = 0F;
            this.btnRemove.IconTop = 0F;
            this.btnRemove.MinimumFontSize = 7F;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnRemove.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnRemove.NormalIcon = null;
            this.btnRemove.NormalImage = CalsaDex.Properties.Resources.arrow_remove;
            this.btnRemove.TabStop = false;
            this.btnRemove.TextLeft = 0F;
            this.btnRemove.TextTop = 0F;
            this.btnRemove.UseIconLeft = false;
            this.btnRemove.UseIconTop = false;
            this.btnRemove.UseTextLeft = false;
            this.btnRemove.UseTextTop = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.DecreaseFontSizeAccordingToContent = true;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisabledFont = null;
            this.btnAdd.DisabledForeColor = System.Drawing.Color.White;
            this.btnAdd.DisabledIcon = null;
            this.btnAdd.DisabledImage = CalsaDex.Properties.Resources.arrow_add;
            this.btnAdd.DownFont = null;
            this.btnAdd.DownForeColor = System.Drawing.Color.White;
            this.btnAdd.DownIcon = null;
            this.btnAdd.DownImage = CalsaDex.Properties.Resources.arrow_add;
            resources.ApplyResources(this.btnAdd, "wu8PZ7ZiY4");
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.HoverFont = null;
            this.btnAdd.HoverForeColor = System.Drawing.Color.White;
            this.btnAdd.HoverIcon = null;
            this.btnAdd.HoverImage = CalsaDex.Properties.Resources.arrow_add;
            this.btnAdd.IconLeft = 0F;
            this.btnAdd.IconTop = 0F;
            this.btnAdd.MinimumFontSize = 7F;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalFont = null;
            this.btnAdd.NormalForeColor = System.Drawing.Color.White;
            this.btnAdd.NormalIcon = null;
            this.btnAdd.NormalImage = CalsaDex.Properties.Resources.arrow_add;
            this.btnAdd.TabStop = false;
            this.btnAdd.TextLeft = 0F;
            this.btnAdd.TextTop = 0F;
            this.btnAdd.UseIconLeft = false;
            this.btnAdd.UseIconTop = false;
            this.btnAdd.UseTextLeft = false;
            this.btnAdd.UseTextTop = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblSelectionCriteria
            // 
            this.lblSelectionCriteria.AlternateFont = null;
            resources.ApplyResources(this.lblSelectionCriteria, "etAPBjlps8");
            this.lblSelectionCriteria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lblSelectionCriteria.MainFont = null;
            this.lblSelectionCriteria.Name = "lblSelectionCriteria";
            // 
            // pnlSelectionCriteria
            // 
            this.pnlSelectionCriteria.BackColor = System.Drawing.Color.White;
            this.pnlSelectionCriteria.BackColor2 = System.Drawing.Color.White;
            this.pnlSelectionCriteria.BorderColor = System.Drawing.Color.White;
            this.pnlSelectionCriteria.BorderWidth = 0;
            this.pnlSelectionCriteria.Controls.Add(this.optSecificFileTypes);
            this.pnlSelectionCriteria.Controls.Add(this.optAllFile);
            this.pnlSelectionCriteria.Controls.Add(this.lblFilterFileType);
            this.pnlSelectionCriteria.Curvature = 3;
            this.pnlSelectionCriteria.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            resources.ApplyResources(this.pnlSelectionCriteria, "C0TPpRBtNl");
            this.pnlSelectionCriteria.Name = "pnlSelectionCriteria";
            // 
            // optSecificFileTypes
            // 
            this.optSecificFileTypes.AutoEllipsis = true;
            this.optSecificFileTypes.BackColor = System.Drawing.Color.Transparent;
            this.optSecificFileTypes.DecreaseFontSizeAccordingToContent = true;
            resources.ApplyResources(this.optSecificFileTypes, "c3tPbwNNQu");
            this.optSecificFileTypes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.optSecificFileTypes.MinimumFontSize = 7F;
            this.optSecificFileTypes.Name = "optSecificFileTypes";
            this.optSecificFileTypes.UseCompatibleTextRendering = true;
            this.optSecificFileTypes.UseVisualStyleBackColor = false;
            // 
            // optAllFile
            // 
            this.optAllFile.AutoEllipsis = true;
            this.optAllFile.Checked = true;
            this.optAllFile.DecreaseFontSizeAccordingToContent = true;
            resources.ApplyResources(this.optAllFile, "FyeP4xqh2g");
            this.optAllFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.optAllFile.MinimumFontSize = 7F;
            this.optAllFile.Name = "optAllFile";
            this.optAllFile.TabStop = true;
            this.optAllFile.UseCompatibleTextRendering = true;
            this.optAllFile.UseVisualStyleBackColor = true;
            // 
            // lblFilterFileType
            // 
            this.lblFilterFileType.AlternateFont = null;
            resources.ApplyResources(this.lblFilterFileType, "pwxPycTlQD");
            this.lblFilterFileType.ForeColor = System.Drawing.Color.Black;
            this.lblFilterFileType.MainFont = null;
            this.lblFilterFileType.Name = "lblFilterFileType";
            // 
            // lstWhereToScan
            // 
            this.lstWhereToScan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmWhereToScan});
            this.lstWhereToScan.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.lstWhereToScan, "lG4PYtNdPu");
            this.lstWhereToScan.MultiSelect = false;
            this.lstWhereToScan.Name = "lstWhereToScan";
            this.lstWhereToScan.ShowItemToolTips = true;
            this.lstWhereToScan.UseCompatibleStateImageBehavior = false;
            this.lstWhereToScan.View = System.Windows.Forms.View.Details;
            this.lstWhereToScan.SelectedIndexChanged += new System.EventHandler(this.lstWhereToScan_SelectedIndexChanged);
            // 
            // clmWhereToScan
            // 
            resources.ApplyResources(this.clmWhereToScan, "AGIPK33SCd");
            // 
            // tvSearch
            // 
            resources.ApplyResources(this.tvSearch, "LbhPPjiaRY");
            this.tvSearch.Name = "tvSearch";
            this.tvSearch.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvSearch_BeforeExpand);
            this.tvSearch.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSearch_AfterSelect);
            // 
            // chkScanSubFolder
            // 
            resources.ApplyResources(this.chkScanSubFolder, "ULwPoE7rgp");
            this.chkScanSubFolder.Checked = true;
            this.chkScanSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScanSubFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.chkScanSubFolder.Name = "chkScanSubFolder";
            this.chkScanSubFolder.UseVisualStyleBackColor = true;
            // 
            // ucWhere2Save
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblHeaderStep);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblSelectionCriteria);
            this.Controls.Add(this.pnlSelectionCriteria);
            this.Controls.Add(this.lstWhereToScan);
            this.Controls.Add(this.tvSearch);
            this.Controls.Add(this.chkScanSubFolder);
            this.Name = "ucWhere2Save";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            this.pnlSelectionCriteria.ResumeLayout(false);
            this.pnlSelectionCriteria.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
