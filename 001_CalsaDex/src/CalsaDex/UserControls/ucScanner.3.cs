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
        /// m_Count is not used. Each call adds exactly one to the running total.
        /// </summary>
        private void ItemFoundProgressSub(int m_Count) {

            try {
                m_TotalItemCount = (m_TotalItemCount + 1);
                // A count of exactly 1 uses a separate resource string, so the singular form can
                // be worded differently. Every other count, including the later ones, uses
                // res_1465.
                if ((m_TotalItemCount == 1)) {
                    x2xGMadYLkr.SetControlPropertyValue(DosGhr47bkA, "Text", string.Format(lang.cResourceManager.LoadString("res_1469"), m_TotalItemCount));
                } else {
                    x2xGMadYLkr.SetControlPropertyValue(DosGhr47bkA, "Text", string.Format(lang.cResourceManager.LoadString("res_1465"), m_TotalItemCount));
                }
                // Pumps pending messages so the updated label can repaint while the scan
                // continues.
                Application.DoEvents();
            } catch (Exception ex) {
                // Errors are only logged. A failed update leaves the label unchanged but keeps the
                // count already incremented.
                A0KGMw837gq.WriteLog("ItemFoundProgressSub", ex.Message);
            }

        }

        /// <summary>
        /// Marshals the visibility change onto the control's UI thread when it is called from the
        /// worker thread.
        /// </summary>
        private void ShowHideImage(PictureBox pictureBox, bool visible) {

            if (pictureBox.InvokeRequired) {
                SetPictureBoxEnabledCallback delEnableDisable = new SetPictureBoxEnabledCallback(EnableDisableImage);
                object[] objArray = { pictureBox, visible };
                // Uses a blocking Invoke, so the scan does not continue until the image has been
                // updated.
                this.Invoke(delEnableDisable, objArray);
            } else {
                pictureBox.Visible = visible;
            }
        }

        /// <summary>
        /// Runs the scan stages in a fixed order: Internet Explorer, Firefox, Chrome, Opera,
        /// Outlook, file system, registry. All stages share one try block, so an exception in any
        /// stage is logged and the remaining stages are skipped.
        /// </summary>
        public void StartScan(ref DoWorkEventArgs e) {

            ElreTia.cFireFox oFireFox = null;
            string strLangCode;
            cGoogleChrome oChrome = null;
            VNraKUGj81yW3FBhml0D.Nx18suGj3iAv8FmyGwIw oOpera = null;

            try {
                vVNGMu2TOEn.Start();

                cGlobal.H8SGQNSsTJt = true;
                xMjGc4Bdi1L();

                // An empty delegate run on the UI thread. It returns only after earlier queued UI
                // work has been processed.
                this.UIThread((() => { }));

                if (!XxKGMB1FoSd && (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.InternetExplorer)) {
                    ShowHideImage(d33G0GcAeV0, true);
                    x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 0);
                    x2xGMadYLkr.SetControlPropertyValue(btnIEResult, "Permanent", true);
                    x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                    d33G0GcAeV0.BackColor = Color.FromArgb(216, 242, 253);
                    ScanInternetExplorer();
                    aTDGcfyvW3N();
                    x2xGMadYLkr.SetControlPropertyValue(btnIEResult, "Enabled", true);
                    d33G0GcAeV0.BackColor = Color.Transparent;
                }

                Application.DoEvents();
                ShowHideImage(d33G0GcAeV0, false);
                // Every stage after this one checks XxKGMB1FoSd first. A stop request is therefore
                // only honoured between stages, never in the middle of one.
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!XxKGMB1FoSd) {
                    oFireFox = new ElreTia.cFireFox();
                    // Without current language settings, Firefox keeps its default language code.
                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null) {
                        // NameAbbv is lower-cased before being passed to Firefox.
                        strLangCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        oFireFox.strLanguageCode = strLangCode;
                    }

                    if (oFireFox.Installed) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Firefox) {

                            ShowHideImage(WlCG0AlfFip, true);
                            x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 1);
                            x2xGMadYLkr.SetControlPropertyValue(btnFirefoxResult, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                            WlCG0AlfFip.BackColor = Color.FromArgb(216, 242, 253);
                            LcgGcwiPvhd();
                            yn1Gc3VoqgW();
                            x2xGMadYLkr.SetControlPropertyValue(btnFirefoxResult, "Enabled", true);
                            WlCG0AlfFip.BackColor = Color.Transparent;
                        }
                    }
                    // Clearing the reference allows the browser object to be collected before the
                    // next stage starts.
                    oFireFox = null;
                }

                Application.DoEvents();
                ShowHideImage(WlCG0AlfFip, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!XxKGMB1FoSd) {
                    oChrome = new ElreTia.cGoogleChrome();
                    if (oChrome.Installed) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Chrome) {
                            ShowHideImage(LJtGhzYfr7E, true);
                            // Tab indices follow the tab layout, not the stage order. Chrome uses
                            // 7 and Opera uses 6.
                            x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 7);
                            x2xGMadYLkr.SetControlPropertyValue(btnChromeResult, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(X66GhDgSnZh, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                            LJtGhzYfr7E.BackColor = Color.FromArgb(216, 242, 253);
                            XbeGcdw7ycn();
                            TpjGc8kt3lK();
                            MY8Gcj3uf1X();
                            x2xGMadYLkr.SetControlPropertyValue(btnChromeResult, "Enabled", true);
                            LJtGhzYfr7E.BackColor = Color.Transparent;
                        }
                    }

                    oChrome = null;
                }

                Application.DoEvents();
                ShowHideImage(LJtGhzYfr7E, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!XxKGMB1FoSd) {
                    oOpera = new VNraKUGj81yW3FBhml0D.Nx18suGj3iAv8FmyGwIw();
                    if (oOpera.csXGzoQVwPj()) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Opera) {
                            ShowHideImage(TYtG0ujY25s, true);
                            x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 6);
                            x2xGMadYLkr.SetControlPropertyValue(btnOperaResult, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(PJGG05PQlV8, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                            TYtG0ujY25s.BackColor = Color.FromArgb(216, 242, 253);
                            TP9GcDZmg6K();
                            OLhGcz6UjX6();
                            WcZGZAayl5j();
                            x2xGMadYLkr.SetControlPropertyValue(btnOperaResult, "Enabled", true);
                            TYtG0ujY25s.BackColor = Color.Transparent;
                        }
                    }
                    oOpera = null;
                }

                Application.DoEvents();
                ShowHideImage(TYtG0ujY25s, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                Application.DoEvents();
                // This only hides the image. No scan stage runs for this source here.
                ShowHideImage(UjDG0oUk4Qx, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                // Mail is scanned by default. It is turned off only when the first-install
                // parameter and "nomail" are both present, so "nomail" alone has no effect.
                bool scanMail = true;
                if (ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL)) {
                    scanMail = !ElreTia.cGlobal.PARAM_LIST.Contains("nomail");
                }

                if (scanMail && !XxKGMB1FoSd) {

                    if (ElreTia.cOutlook.IsOutlookInstalled()) {
                        if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Outlook) {
                            ShowHideImage(wtoGhjts5nk, true);
                            x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 3);
                            x2xGMadYLkr.SetControlPropertyValue(btnMSOutlookResult, "Permanent", true);
                            x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                            wtoGhjts5nk.BackColor = Color.FromArgb(216, 242, 253);
                            uMwGc73NgNL();
                            x2xGMadYLkr.SetControlPropertyValue(btnMSOutlookResult, "Enabled", true);
                            wtoGhjts5nk.BackColor = Color.Transparent;
                        }
                    }

                }

                Application.DoEvents();
                ShowHideImage(wtoGhjts5nk, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                Application.DoEvents();
                // This only hides the image. No scan stage runs for this source here.
                ShowHideImage(VipGh8jGqcu, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!XxKGMB1FoSd) {
                    if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.FileSystem) {
                        ShowHideImage(x7KGh3o1mOx, true);
                        x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 4);
                        x2xGMadYLkr.SetControlPropertyValue(btnFileSystemResult, "Permanent", true);
                        x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                        x7KGh3o1mOx.BackColor = Color.FromArgb(216, 242, 253);
                        ScanFileSystem();
                        x2xGMadYLkr.SetControlPropertyValue(btnFileSystemResult, "Enabled", true);
                        x7KGh3o1mOx.BackColor = Color.Transparent;
                    }
                }
                Application.DoEvents();
                ShowHideImage(x7KGh3o1mOx, false);
                CheckForSuspend();
                x2xGMadYLkr.SetControlPropertyValue(QthG0mDJkGc, "Enabled", true);

                if (!XxKGMB1FoSd) {
                    if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Registry) {
                        ShowHideImage(LJ8GhfLRYIA, true);
                        x2xGMadYLkr.SetControlPropertyValue(dDVGhmSOYyE, "SelectedIndex", 5);
                        x2xGMadYLkr.SetControlPropertyValue(btnRegistryResult, "Permanent", true);
                        x2xGMadYLkr.SetControlPropertyValue(bBjG0ZbxPKy, "Text", string.Empty);
                        LJ8GhfLRYIA.BackColor = Color.FromArgb(216, 242, 253);
                        ScanRegistry();
                        xjQGZTWZZAj();
                        x2xGMadYLkr.SetControlPropertyValue(btnRegistryResult, "Enabled", true);
                        LJ8GhfLRYIA.BackColor = Color.Transparent;
                    }
                }
                Application.DoEvents();
                ShowHideImage(LJ8GhfLRYIA, false);

                // If a stop was requested, this tells the BackgroundWorker the work was cancelled.
                // Otherwise it reports normal completion, even when some stages were skipped
                // because they were not selected or not installed.
                if (XxKGMB1FoSd) {
                    e.Cancel = true;
                }

                this.UIThread((() => { }));

                // The current parameter list is moved aside and replaced with an empty one. Any
                // later scan therefore sees no start-up parameters, including the first-install
                // flag.
                ElreTia.cGlobal.PARAM_LIST_FOR_NL = ElreTia.cGlobal.PARAM_LIST;
                ElreTia.cGlobal.PARAM_LIST = new List<string>();

                Application.DoEvents();
            } catch (Exception ex) {
                A0KGMw837gq.WriteLog("StartScan", ex.Message);
            }
        }
        /// <summary>
        /// The stop flag is recomputed from AjxGhPMwnLN at every stage boundary. A stop request can
        /// therefore also be withdrawn before the next stage begins.
        /// </summary>
        private void CheckForSuspend() {
            if (AjxGhPMwnLN()) {
                XxKGMB1FoSd = true;
            } else {
                XxKGMB1FoSd = false;
            }
        }

        /// <summary>
        /// Adds one column per enum value that has a non-empty Description. Values without a
        /// description get no column. The description is used as both the column name and the
        /// header text.
        /// </summary>
        private void AddEnumColumns<TEnum>(ref cDataGridView grid) {
            //Create Columns
            foreach (TEnum value in Enum.GetValues(typeof(TEnum))) {
                // Round-tripping through ToString and Parse turns the generic TEnum value into a
                // boxed Enum. If two members share a numeric value, both resolve to the same
                // member.
                string description = EnumUtils.DescriptionValueOf((Enum)Enum.Parse(typeof(TEnum), value.ToString()));
                if (!string.IsNullOrEmpty(description)) {
                    grid.Columns.Add(description, description);
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly and from any thread. The call re-enters itself on the grid's UI
        /// thread, and the columns are added only once.
        /// </summary>
        private void CreateAndSetGridColumns() {
            try {
                bool columnsExist = false;
                if (Gr5GhhhvULQ.InvokeRequired) {
                    // Invoke blocks until the UI-thread call has finished, then this call returns
                    // without repeating the work.
                    Gr5GhhhvULQ.Invoke(new MethodInvoker(CreateAndSetGridColumns));
                } else {
                    // The header cell is created once and reused. It is the marker that shows
                    // whether the columns were already added.
                    if (tihG0R55uNs == null) {
                        tihG0R55uNs = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
                        tihG0R55uNs.yjLozWvOWG(false);
                    }

                    columnsExist = false;
                    if (Gr5GhhhvULQ.ColumnCount > 0) {
                        // Columns count as existing only if column 0 carries this exact header
                        // cell instance. Any other first column causes the full set to be inserted
                        // in front of it.
                        if (ReferenceEquals(Gr5GhhhvULQ.Columns[0].HeaderCell, tihG0R55uNs)) {
                            columnsExist = true;
                        }
                    }

                    if (!columnsExist) {
                        // Columns are inserted at fixed positions 0 to 6. Code that reads cells by
                        // index depends on this order.
                        Gr5GhhhvULQ.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                        Gr5GhhhvULQ.Columns[0].HeaderCell = tihG0R55uNs;
                        Gr5GhhhvULQ.Columns[0].Width = 25;
                        Gr5GhhhvULQ.Columns[0].Resizable = DataGridViewTriState.False;

                        Gr5GhhhvULQ.Columns.Insert(1, new DataGridViewTextBoxColumn());
                        Gr5GhhhvULQ.Columns[1].Name = "Website";
                        Gr5GhhhvULQ.Columns[1].HeaderText = lang.cResourceManager.LoadString("res_1455");
                        Gr5GhhhvULQ.Columns[1].DataPropertyName = "Website";

                        Gr5GhhhvULQ.Columns.Insert(2, new DataGridViewTextBoxColumn());
                        // The column Name may contain a space and can differ from DataPropertyName
                        // ("Potential Risk" versus "Risk"). Look columns up by Name, but bind data
                        // by property.
                        Gr5GhhhvULQ.Columns[2].Name = "Potential Risk";
                        Gr5GhhhvULQ.Columns[2].HeaderText = lang.cResourceManager.LoadString("res_1454");
                        Gr5GhhhvULQ.Columns[2].DataPropertyName = "Risk";

                        Gr5GhhhvULQ.Columns.Insert(3, new DataGridViewTextBoxColumn());
                        Gr5GhhhvULQ.Columns[3].Name = "Type";
                        Gr5GhhhvULQ.Columns[3].HeaderText = lang.cResourceManager.LoadString("res_1453");
                        Gr5GhhhvULQ.Columns[3].DataPropertyName = "Type";
                        Gr5GhhhvULQ.Columns[3].Visible = true;

                        Gr5GhhhvULQ.Columns.Insert(4, new DataGridViewTextBoxColumn());
                        Gr5GhhhvULQ.Columns[4].Name = "Importance";
                        Gr5GhhhvULQ.Columns[4].HeaderText = lang.cResourceManager.LoadString("res_1452");
                        Gr5GhhhvULQ.Columns[4].DataPropertyName = "Importance";
                        // The Importance column stays bound but hidden.
                        Gr5GhhhvULQ.Columns[4].Visible = false;

                        Gr5GhhhvULQ.Columns.Insert(5, new DataGridViewTextBoxColumn());
                        Gr5GhhhvULQ.Columns[5].Name = "Date Seen";
                        Gr5GhhhvULQ.Columns[5].HeaderText = lang.cResourceManager.LoadString("res_1451");
                        Gr5GhhhvULQ.Columns[5].DataPropertyName = "DateSeen";
                        Gr5GhhhvULQ.Columns[5].Width = 94;

                        Gr5GhhhvULQ.Columns.Insert(6, new DataGridViewTextBoxColumn());
                        // This column has no DataPropertyName, so data binding never fills it.
                        Gr5GhhhvULQ.Columns[6].HeaderText = lang.cResourceManager.LoadString("CurrentStatus");
                        Gr5GhhhvULQ.Columns[6].Width = 80;
                        Gr5GhhhvULQ.Columns[6].Resizable = DataGridViewTriState.False;
                    }

                    // Sorting is turned off for every column, including columns that already
                    // existed, on each call.
                    foreach (DataGridViewColumn column in Gr5GhhhvULQ.Columns) {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            } catch (Exception ex) {
                A0KGMw837gq.WriteLog("CreateAndSetGridColumns", ex.Message);
            }
        }

        #endregion Scaning sub

        #region Scan all supported browsers

        /// <summary>
        /// Creates a new scanner instance on each call and subscribes the progress handlers to that
        /// instance only.
        /// </summary>
        private void ScanInternetExplorer() {

            try {
                C37G0HLVFJy = new cInternetExplorer();
                C37G0HLVFJy.ShowProgress += RU7GcsN2iWZ;
                C37G0HLVFJy.ItemFoundProgress += sfYGcMXKgL1;
                C37G0HLVFJy.What2Search = cGlobal.oWhat2Search;
                // StartScan already checks this same condition. The repeat keeps the method
                // correct when it is called on its own.
                if (cGlobal.oWhat2Search.ScanOptions.InternetExplorer || cGlobal.oWhat2Search.ScanOptions.Everything) {
                    C37G0HLVFJy.Scan();
                }
                Application.DoEvents();
            } catch (Exception ex) {
                // Errors are logged under "IE_Scan", not under the method name.
                A0KGMw837gq.WriteLog("IE_Scan", ex.Message);
            }
        }

        #endregion Scan all supported browsers

    }
}
