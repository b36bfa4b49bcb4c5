/*
 * Runs a scan in fixed stages over Internet Explorer, Firefox, Chrome, Opera, Outlook, the file
 * system and the registry, and updates the scanner control's icons, result tabs and result buttons
 * as each stage starts and ends. StartScan takes DoWorkEventArgs, so it is written to run as a
 * background worker's DoWork. Control changes go through utility.SetControlPropertyValue or an
 * Invoke rather than direct property sets. Between stages CheckForSuspend rewrites the shared
 * m_StopScan flag, each later stage is skipped while it is set, and a stop ends with e.Cancel set.
 * ItemFoundProgressSub keeps the running total of findings in m_TotalItemCount and shows it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Xml.Serialization;
using ElreTia;
using System.ServiceModel.PeerResolvers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {

        #region Scaning sub

        /// <summary>
        /// Adds one to the total and shows it; m_TotalItemCount is a field and is not reset here,
        /// so the count keeps growing across every stage of the scan.
        /// </summary>
        private void ItemFoundProgressSub(int m_Count) {

            try {
                m_TotalItemCount = (m_TotalItemCount + 1);
                // A total of exactly one picks resource res_1469; any other total, such as 2 or
                // 40, picks res_1465, and the number is formatted into the chosen string.
                if ((m_TotalItemCount == 1)) {
                    utility.SetControlPropertyValue(lblFoundCount, "Text", string.Format(lang.cResourceManager.LoadString("res_1469"), m_TotalItemCount));
                } else {
                    utility.SetControlPropertyValue(lblFoundCount, "Text", string.Format(lang.cResourceManager.LoadString("res_1465"), m_TotalItemCount));
                }
                // The results' own count follows every finding too, whichever stage found it.
                E2pGZkjr0B4();
                // Lets pending messages on the calling thread be processed before the scanner that
                // reported this finding goes on.
                Application.DoEvents();
            } catch (Exception ex) {
                // Only the message is logged and the exception is swallowed, so a failure while
                // reporting never stops the scanner that raised it.
                logger.WriteLog("ItemFoundProgressSub", ex.Message);
            }

        }

        /// <summary>
        /// Off the UI thread, the picture box and flag are packed into an argument array and passed
        /// to EnableDisableImage through this.Invoke, which waits until the UI thread has run it;
        /// on the UI thread Visible is set directly.
        /// </summary>
        private void ShowHideImage(PictureBox pictureBox, bool visible) {

            if (pictureBox.InvokeRequired) {
                SetPictureBoxEnabledCallback delEnableDisable = new SetPictureBoxEnabledCallback(EnableDisableImage);
                object[] objArray = { pictureBox, visible };
                this.Invoke(delEnableDisable, objArray);
            } else {
                pictureBox.Visible = visible;
            }
        }

        /// <summary>
        /// Stages run in the order IE, Firefox, Chrome, Opera, Outlook, file system, registry. Each
        /// one runs only when m_StopScan is clear and either ScanOptions.Everything or its own
        /// option is set; Firefox, Chrome, Opera and Outlook must also be detected as installed. An
        /// exception from any step is logged and swallowed, which skips every later stage, the
        /// setting of e.Cancel and the parameter-list hand-over at the end.
        /// </summary>
        public void StartScan(ref DoWorkEventArgs e) {

            ElreTia.cFireFox oFireFox = null;
            string strLangCode;
            cGoogleChrome oChrome = null;
            ElreTia.cOpera oOpera = null;

            try {
                // Stopwatch.Start resumes rather than restarts, so time from an earlier run that
                // was not reset is added to this one.
                stopwatch.Start();

                cGlobal.H8SGQNSsTJt = true;
                xMjGc4Bdi1L();

                this.UIThread((() => { }));

                // Internet Explorer has no installed check, unlike the other browsers. Tab indexes
                // are not in stage order (IE 0, Firefox 1, Outlook 3, file system 4, registry 5,
                // Opera 6, Chrome 7), so they must follow the tab layout, not this sequence.
                if (!m_StopScan && (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.InternetExplorer)) {
                    ShowHideImage(ieIcon, true);
                    utility.SetControlPropertyValue(tabResults, "SelectedIndex", 0);
                    utility.SetControlPropertyValue(btnIEResult, "Permanent", true);
                    utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                    utility.SetControlPropertyValue(ieIcon, "BackColor", Color.FromArgb(216, 242, 253));
                    ScanInternetExplorer();
                    // The grid columns are set up after the scan has run; CreateAndSetGridColumns
                    // adds them only on its first call.
                    CreateAndSetGridColumns();
                    utility.SetControlPropertyValue(btnIEResult, "Enabled", true);
                    utility.SetControlPropertyValue(ieIcon, "BackColor", Color.Transparent);
                }

                Application.DoEvents();
                // These four steps follow every stage even when the stage was skipped: the icon is
                // hidden, the stop flag is refreshed and QthG0mDJkGc is enabled again.
                ShowHideImage(ieIcon, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!m_StopScan) {
                    oFireFox = new ElreTia.cFireFox();
                    // Without current language settings strLanguageCode is left as the cFireFox
                    // object sets it.
                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
                        strLangCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        oFireFox.strLanguageCode = strLangCode;
                    }

                    // The cFireFox object is created and asked whether Firefox is installed before
                    // the options are checked, so detection runs even when Firefox is not
                    // selected.
                    if (oFireFox.Installed) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Firefox) {

                            ShowHideImage(firefoxIcon, true);
                            utility.SetControlPropertyValue(tabResults, "SelectedIndex", 1);
                            utility.SetControlPropertyValue(btnFirefoxResult, "Permanent", true);
                            utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                            utility.SetControlPropertyValue(firefoxIcon, "BackColor", Color.FromArgb(216, 242, 253));
                            LoadFirefoxInfo();
                            LoadFireFoxData();
                            utility.SetControlPropertyValue(btnFirefoxResult, "Enabled", true);
                            utility.SetControlPropertyValue(firefoxIcon, "BackColor", Color.Transparent);
                        }
                    }
                    oFireFox = null;
                }

                Application.DoEvents();
                ShowHideImage(firefoxIcon, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!m_StopScan) {
                    oChrome = new ElreTia.cGoogleChrome();
                    if (oChrome.Installed) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Chrome) {
                            ShowHideImage(LJtGhzYfr7E, true);
                            utility.SetControlPropertyValue(tabResults, "SelectedIndex", 7);
                            // Chrome and Opera each mark two result buttons as permanent, their
                            // own result button and a second tab button.
                            utility.SetControlPropertyValue(btnChromeResult, "Permanent", true);
                            utility.SetControlPropertyValue(resultTabButton3, "Permanent", true);
                            utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                            utility.SetControlPropertyValue(LJtGhzYfr7E, "BackColor", Color.FromArgb(216, 242, 253));
                            XbeGcdw7ycn();
                            TpjGc8kt3lK();
                            MY8Gcj3uf1X();
                            utility.SetControlPropertyValue(btnChromeResult, "Enabled", true);
                            utility.SetControlPropertyValue(LJtGhzYfr7E, "BackColor", Color.Transparent);
                        }
                    }

                    oChrome = null;
                }

                Application.DoEvents();
                ShowHideImage(LJtGhzYfr7E, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!m_StopScan) {
                    oOpera = new ElreTia.cOpera();
                    // Opera is detected through a method call, IsInstalled(), while Firefox and
                    // Chrome use an Installed property.
                    if (oOpera.IsInstalled()) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Opera) {
                            ShowHideImage(TYtG0ujY25s, true);
                            utility.SetControlPropertyValue(tabResults, "SelectedIndex", 6);
                            utility.SetControlPropertyValue(btnOperaResult, "Permanent", true);
                            utility.SetControlPropertyValue(resultTabButton4, "Permanent", true);
                            utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                            utility.SetControlPropertyValue(TYtG0ujY25s, "BackColor", Color.FromArgb(216, 242, 253));
                            ScanOpera();
                            OLhGcz6UjX6();
                            InitOperaGridColumns();
                            utility.SetControlPropertyValue(btnOperaResult, "Enabled", true);
                            utility.SetControlPropertyValue(TYtG0ujY25s, "BackColor", Color.Transparent);
                        }
                    }
                    oOpera = null;
                }

                Application.DoEvents();
                ShowHideImage(TYtG0ujY25s, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                // No stage comes before this step; it hides picGrabing and gives one more pause or
                // stop check before Outlook.
                Application.DoEvents();
                ShowHideImage(picGrabing, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                // Mail is scanned by default. "nomail" only counts when PARAM_FIRSTINSTALL is also
                // in the list: with both present scanMail is false; with "nomail" alone it stays
                // true.
                bool scanMail = true;
                if (ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL)) {
                    scanMail = !ElreTia.cGlobal.PARAM_LIST.Contains("nomail");
                }

                if (scanMail && !m_StopScan) {

                    if (ElreTia.cOutlook.IsOutlookInstalled()) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Outlook) {
                            ShowHideImage(wtoGhjts5nk, true);
                            utility.SetControlPropertyValue(tabResults, "SelectedIndex", 3);
                            utility.SetControlPropertyValue(btnMSOutlookResult, "Permanent", true);
                            utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                            utility.SetControlPropertyValue(wtoGhjts5nk, "BackColor", Color.FromArgb(216, 242, 253));
                            ScanOutlook();
                            utility.SetControlPropertyValue(btnMSOutlookResult, "Enabled", true);
                            utility.SetControlPropertyValue(wtoGhjts5nk, "BackColor", Color.Transparent);
                        }
                    }

                }

                Application.DoEvents();
                ShowHideImage(wtoGhjts5nk, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                // Like the picGrabing step, this hides VipGh8jGqcu and checks for a stop without
                // running a stage.
                Application.DoEvents();
                ShowHideImage(VipGh8jGqcu, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                // The file system and registry stages have no installed check and depend only on
                // the stop flag and the scan options.
                if (!m_StopScan) {
                    if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.FileSystem) {
                        ShowHideImage(fileSystemResultIndicator, true);
                        utility.SetControlPropertyValue(tabResults, "SelectedIndex", 4);
                        utility.SetControlPropertyValue(btnFileSystemResult, "Permanent", true);
                        utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                        utility.SetControlPropertyValue(fileSystemResultIndicator, "BackColor", Color.FromArgb(216, 242, 253));
                        ScanFileSystem();
                        utility.SetControlPropertyValue(btnFileSystemResult, "Enabled", true);
                        utility.SetControlPropertyValue(fileSystemResultIndicator, "BackColor", Color.Transparent);
                    }
                }
                Application.DoEvents();
                ShowHideImage(fileSystemResultIndicator, false);
                CheckForSuspend();
                utility.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!m_StopScan) {
                    if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Registry) {
                        ShowHideImage(LJ8GhfLRYIA, true);
                        utility.SetControlPropertyValue(tabResults, "SelectedIndex", 5);
                        utility.SetControlPropertyValue(btnRegistryResult, "Permanent", true);
                        utility.SetControlPropertyValue(lblCurrentFile, "Text", string.Empty);
                        utility.SetControlPropertyValue(LJ8GhfLRYIA, "BackColor", Color.FromArgb(216, 242, 253));
                        ScanRegistry();
                        SetupProblemsListGrid();
                        utility.SetControlPropertyValue(btnRegistryResult, "Enabled", true);
                        utility.SetControlPropertyValue(LJ8GhfLRYIA, "BackColor", Color.Transparent);
                    }
                }
                Application.DoEvents();
                ShowHideImage(LJ8GhfLRYIA, false);

                // No CheckForSuspend runs after the registry stage, so no pause check happens
                // after it and the cancel state comes from m_StopScan as it stands here.
                if (m_StopScan) {
                    e.Cancel = true;
                }

                this.UIThread((() => { }));

                // The current list is handed over by reference and replaced with an empty one, so
                // parameters apply to one scan only; a later StartScan sees no PARAM_FIRSTINSTALL,
                // and scanMail stays true.
                ElreTia.cGlobal.PARAM_LIST_FOR_NL = ElreTia.cGlobal.PARAM_LIST;
                ElreTia.cGlobal.PARAM_LIST = new List<string>();

                Application.DoEvents();
            } catch (Exception ex) {
                logger.WriteLog("StartScan", ex.Message);
            }
        }
        /// <summary>
        /// The flag is set or cleared on every call, so a stop seen at one check is undone if
        /// AjxGhPMwnLN returns false at the next one, and later stages run again.
        /// </summary>
        private void CheckForSuspend() {
            if (AjxGhPMwnLN()) {
                m_StopScan = true;
            } else {
                m_StopScan = false;
            }
        }

        /// <summary>
        /// Adds one column per enum value, using the value's description as both column name and
        /// header text; values whose description is null or empty get no column. Enum.GetValues
        /// throws ArgumentException when TEnum is not an enum type.
        /// </summary>
        private void AddEnumColumns<TEnum>(ref cDataGridView grid) {
            //Create Columns
            foreach (TEnum value in Enum.GetValues(typeof(TEnum))) {
                string description = EnumUtils.DescriptionValueOf((Enum)Enum.Parse(typeof(TEnum), value.ToString()));
                if (!string.IsNullOrEmpty(description)) {
                    grid.Columns.Add(description, description);
                }
            }
        }

        /// <summary>
        /// Off the UI thread the method calls itself again through dataGridView1.Invoke and does
        /// nothing more on the calling thread, so the grid is only changed on the UI thread.
        /// </summary>
        private void CreateAndSetGridColumns() {
            try {
                bool columnsExist = false;
                if (dataGridView1.InvokeRequired) {
                    dataGridView1.Invoke(new MethodInvoker(CreateAndSetGridColumns));
                } else {
                    // The checkbox header cell is created once, with nothing selected, and kept in
                    // gridHeader1 for later calls.
                    if (gridHeader1 == null) {
                        gridHeader1 = new cDataGridViewCheckBoxHeaderCell();
                        gridHeader1.SetAllSelected(false);
                    }

                    columnsExist = false;
                    if (dataGridView1.ColumnCount > 0) {
                        // Columns count as present only when column 0 carries that same header
                        // cell object; if any other column sits at index 0, a full new set of
                        // seven columns is inserted in front of it.
                        if (ReferenceEquals(dataGridView1.Columns[0].HeaderCell, gridHeader1)) {
                            columnsExist = true;
                        }
                    }

                    if (!columnsExist) {
                        // Insert places each new column at a fixed index and shifts any columns
                        // already there to the right, so indexes 0 to 6 always hold this set in
                        // this order.
                        dataGridView1.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                        dataGridView1.Columns[0].HeaderCell = gridHeader1;
                        dataGridView1.Columns[0].Width = 25;
                        dataGridView1.Columns[0].Resizable = DataGridViewTriState.False;

                        dataGridView1.Columns.Insert(1, new DataGridViewTextBoxColumn());
                        dataGridView1.Columns[1].Name = "Website";
                        dataGridView1.Columns[1].HeaderText = lang.cResourceManager.LoadString("res_1455");
                        dataGridView1.Columns[1].DataPropertyName = "Website";

                        dataGridView1.Columns.Insert(2, new DataGridViewTextBoxColumn());
                        dataGridView1.Columns[2].Name = "Potential Risk";
                        dataGridView1.Columns[2].HeaderText = lang.cResourceManager.LoadString("res_1454");
                        // The Name "Potential Risk" differs from the bound DataPropertyName
                        // "Risk"; rows are matched to data by the DataPropertyName.
                        dataGridView1.Columns[2].DataPropertyName = "Risk";

                        dataGridView1.Columns.Insert(3, new DataGridViewTextBoxColumn());
                        dataGridView1.Columns[3].Name = "Type";
                        dataGridView1.Columns[3].HeaderText = lang.cResourceManager.LoadString("res_1453");
                        dataGridView1.Columns[3].DataPropertyName = "Type";
                        dataGridView1.Columns[3].Visible = true;

                        dataGridView1.Columns.Insert(4, new DataGridViewTextBoxColumn());
                        dataGridView1.Columns[4].Name = "Importance";
                        dataGridView1.Columns[4].HeaderText = lang.cResourceManager.LoadString("res_1452");
                        dataGridView1.Columns[4].DataPropertyName = "Importance";
                        // Importance is bound to data but hidden from view.
                        dataGridView1.Columns[4].Visible = false;

                        dataGridView1.Columns.Insert(5, new DataGridViewTextBoxColumn());
                        dataGridView1.Columns[5].Name = "Date Seen";
                        dataGridView1.Columns[5].HeaderText = lang.cResourceManager.LoadString("res_1451");
                        dataGridView1.Columns[5].DataPropertyName = "DateSeen";
                        dataGridView1.Columns[5].Width = 94;

                        dataGridView1.Columns.Insert(6, new DataGridViewTextBoxColumn());
                        // This status column has no Name and no DataPropertyName, so a data source
                        // does not fill it.
                        dataGridView1.Columns[6].HeaderText = lang.cResourceManager.LoadString("CurrentStatus");
                        dataGridView1.Columns[6].Width = 80;
                        dataGridView1.Columns[6].Resizable = DataGridViewTriState.False;
                    }

                    // This runs on every call and reaches all columns, including any added outside
                    // this method, so none of the grid's columns can be sorted by clicking a
                    // header.
                    foreach (DataGridViewColumn column in dataGridView1.Columns) {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            } catch (Exception ex) {
                logger.WriteLog("CreateAndSetGridColumns", ex.Message);
            }
        }

        #endregion Scaning sub

        #region Scan all supported browsers

        /// <summary>
        /// A new cInternetExplorer is stored in the field on each call and the two progress
        /// handlers are attached to that new instance. The option check is repeated here, so
        /// without Everything or InternetExplorer only the setup runs and no scan starts. Failures
        /// are logged under "IE_Scan".
        /// </summary>
        private void ScanInternetExplorer() {

            try {
                internetExplorer = new cInternetExplorer();
                internetExplorer.ShowProgress += OIExplorer_ShowProgress;
                internetExplorer.ItemFoundProgress += OIExplorer_ItemFoundProgress;
                internetExplorer.What2Search = cGlobal.oWhat2Search;
                if (cGlobal.oWhat2Search.ScanOptions.InternetExplorer || cGlobal.oWhat2Search.ScanOptions.Everything) {
                    internetExplorer.Scan();
                }
                Application.DoEvents();
            } catch (Exception ex) {
                logger.WriteLog("IE_Scan", ex.Message);
            }
        }

        #endregion Scan all supported browsers

    }
}
