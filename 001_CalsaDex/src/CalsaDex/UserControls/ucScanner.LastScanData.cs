/*
 * Loads the stored results of the last scan into one DataTable field per source, binds those
 * tables to the result grids, and refreshes counts and captions on the scanner control.
 * f_FillLoadLastScanData takes a DoWorkEventArgs and fills only the table fields picked by the
 * global scan options, running each source's grid setup step as it goes. p_FillDataGridView binds
 * whatever the table fields hold when it runs, so the tables must be loaded first;
 * f_Initialize_FillDataGridView calls it after detaching every grid and then resets captions and
 * fix state. f_fillDataCount reloads every source's table to count rows, whatever the scan
 * options, and writes the counts into button headings. Each method catches and logs its own
 * exceptions.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElreTia;
using MyToolTip = System.Windows.Forms.ToolTip;
using Microsoft.Win32;
using Label = System.Windows.Forms.Label;
using Environment = System.Environment;
using Exception = System.Exception;
using Microsoft.Win32.TaskScheduler;
using System.ServiceModel;
using System.Web;
using System.Reflection;
using System.Security.Cryptography;
using System.Dynamic;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// For each included source, creates a table on the UI thread, then loads that ScanType's
        /// stored results into the field and runs the source's setup step. A source that is not
        /// included keeps whatever table its field already held.
        /// </summary>
        public void f_FillLoadLastScanData(ref DoWorkEventArgs e)
        {
            try
            {
                // Everything overrides the per-source flags, so each block below runs when either
                // Everything or that source's own flag is true.
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                {
                    // IE Data
                    this.UIThread(() => { oIETable = new DataTable(); });
                    oIETable = new DataTable();
                    // The table returned by LoadScanResultTable is what the field holds when the
                    // block ends.
                    oIETable = LoadScanResultTable((int)ScanType.IE);
                    CreateAndSetGridColumns();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Firefox)
                {
                    // Firefox Data
                    this.UIThread(() => { oFFTable = new DataTable(); });
                    oFFTable = new DataTable();
                    oFFTable = LoadScanResultTable((int)ScanType.FF);
                    LoadFireFoxData();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Chrome)
                {
                    // Chrome Data
                    this.UIThread(() => { oChromeTable = new DataTable(); });
                    // Chrome has two tables, the main results and the CC results, each loaded from
                    // its own ScanType.
                    this.UIThread(() => { oChromeCCTable = new DataTable(); });
                    oChromeTable = new DataTable();
                    oChromeTable = LoadScanResultTable((int)ScanType.Chrome);
                    // TpjGc8kt3lK runs between loading the main Chrome table and the CC table.
                    TpjGc8kt3lK();
                    oChromeCCTable = new DataTable();
                    oChromeCCTable = LoadScanResultTable((int)ScanType.ChromeCC);
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Opera)
                {
                    // Opera Data
                    this.UIThread(() => { oOperaTable = new DataTable(); });
                    this.UIThread(() => { oOperaCCTable = new DataTable(); });
                    oOperaTable = new DataTable();
                    oOperaTable = LoadScanResultTable((int)ScanType.Opera);
                    // Opera follows the same order as Chrome: main table, then OLhGcz6UjX6, then
                    // the CC table.
                    OLhGcz6UjX6();
                    oOperaCCTable = new DataTable();
                    oOperaCCTable = LoadScanResultTable((int)ScanType.OperaCC);
                }
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Outlook)
                {
                    // Outlook
                    this.UIThread(() => { oMSTable = new DataTable(); });
                    oMSTable = new DataTable();
                    oMSTable = LoadScanResultTable((int)ScanType.Outlook);
                }
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.FileSystem)
                {
                    // FileSystem Data
                    this.UIThread(() => { oFSTable = new DataTable(); });
                    oFSTable = new DataTable();
                    oFSTable = LoadScanResultTable((int)ScanType.FileSystem);
                    AddTableHeaderCheckBox();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Registry)
                {
                    // Registry Data
                    this.UIThread(() => { oRGTable = new DataTable(); });
                    oRGTable = new DataTable();
                    oRGTable = LoadScanResultTable((int)ScanType.Registry);
                    SetupProblemsListGrid();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception goes no further, so a failure in
                // one source leaves the later sources unloaded and the caller sees no error.
                logger.WriteLog("ucScanner -> f_FillLoadLastScanData", ex.Message);
            }
        }

        /// <summary>
        /// Binds each table field to its grid on the UI thread, calling itself again through Invoke
        /// when it is reached from another thread.
        /// </summary>
        private void p_FillDataGridView()
        {
            try
            {
                // Invoke blocks until the delegate has run on the UI thread, so the caller resumes
                // only after the grids are bound.
                if (InvokeRequired)
                {
                    MethodInvoker mInvoker2 = delegate()
                    {
                        p_FillDataGridView();
                    };
                    Invoke(mInvoker2);
                }
                else
                {
                    // Pairing of grids to sources: 1 IE, 2 Firefox, 9 and 10 Chrome main and CC, 7
                    // and 8 Opera main and CC, 6 Registry, 3 OE, 4 Outlook, 5 FileSystem.
                    this.dataGridView1.DataSource = this.oIETable;
                    this.dataGridView2.DataSource = this.oFFTable;
                    this.dataGridView10.DataSource = this.oChromeCCTable;
                    this.dataGridView9.DataSource = this.oChromeTable;
                    this.dataGridView8.DataSource = this.oOperaCCTable;
                    this.dataGridView7.DataSource = this.oOperaTable;
                    this.dataGridView6.DataSource = this.oRGTable;
                    this.dataGridView3.DataSource = this.oOETable;
                    this.dataGridView4.DataSource = this.oMSTable;
                    this.dataGridView5.DataSource = this.oFSTable;

                    // The grids keep their own reference through DataSource, so nulling these
                    // fields drops only this control's reference and the bound data stays on
                    // screen.
                    oIETable = null;
                    oFFTable = null;
                    oChromeCCTable = null;
                    oRGTable = null;
                    oOETable = null;
                    oMSTable = null;
                    oFSTable = null;
                    oOperaCCTable = null;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("ucScanner -> p_FillDataGridView", ex.Message);
            }
        }

        /// <summary>
        /// Resets the result view on the UI thread by detaching every grid, rebinding them from the
        /// table fields, rerunning the grid setup steps, restoring captions, clearing fix state and
        /// hiding the restore control.
        /// </summary>
        public void f_Initialize_FillDataGridView()
        {
            try
            {
                if (InvokeRequired)
                {
                    MethodInvoker mInvoker2 = delegate()
                    {
                        f_Initialize_FillDataGridView();
                    };
                    Invoke(mInvoker2);
                }
                else
                {
                    iBQGcQH2Xc1();

                    // Every grid is detached before p_FillDataGridView rebinds them from the
                    // current table fields.
                    this.dataGridView1.DataSource = null;
                    this.dataGridView2.DataSource = null;
                    this.dataGridView9.DataSource = null;
                    this.dataGridView10.DataSource = null;
                    
                    this.dataGridView7.DataSource = null;
                    this.dataGridView8.DataSource = null;
                    this.dataGridView3.DataSource = null;
                    this.dataGridView4.DataSource = null;
                    this.dataGridView6.DataSource = null;
                    this.dataGridView5.DataSource = null;

                    // This call is already on the UI thread, so p_FillDataGridView takes its
                    // direct branch rather than Invoke.
                    p_FillDataGridView();

                    // The setup steps run after binding, so they act on the grids as just bound.
                    CreateAndSetGridColumns();

                    BNnGcaWEJSG();

                    TpjGc8kt3lK();

                    AddTableHeaderCheckBox();

                    SetupProblemsListGrid();

                    MY8Gcj3uf1X();

                    OLhGcz6UjX6();

                    InitOperaGridColumns();

                    // Captions are looked up by resource key, so the text follows the loaded
                    // language strings; only these four result buttons are reset here.
                    this.UIThread(delegate() { btnIEResult.Text = CalsaDex.lang.cResourceManager.LoadString("Res_4279"); });

                   

                    this.UIThread(delegate() { btnChromeResult.Text = CalsaDex.lang.cResourceManager.LoadString("Res_4270"); });

                    this.UIThread(delegate() { btnFirefoxResult.Text = CalsaDex.lang.cResourceManager.LoadString("Res_4271"); });

                    this.UIThread(delegate() { btnRegistryResult.Text = CalsaDex.lang.cResourceManager.LoadString("Res_4273"); });


                    // Clears the fix state: the fix-all flag, the actual file path and last exe
                    // parameters in cFixInformation, along with YrEGMpYhS8j and text1.
                    YrEGMpYhS8j = false;
                    cFixInformation.blnFixAll = false;
                    text1 = string.Empty; cFixInformation.actualFilePath = string.Empty;
                    cFixInformation.lastExeParams = "";
                    E2pGZkjr0B4();

                    tV6G0XRmtSO.Visible = false;

                    this.UIThread(delegate() { RestoreFileDeleter.Visible = false; });

                    // The handler is called directly with null sender and args, so it must not
                    // depend on them; DoEvents then processes pending UI messages before the
                    // method returns.
                    chkShowInformation_CheckedChanged(null, null);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("ucScanner -> f_Initialize_FillDataGridView", ex.Message);
            }
        }
    
        /// <summary>
        /// Shows or hides the result area and its related controls together from one flag,
        /// marshalling to the UI thread when needed.
        /// </summary>
        public void showHideGridView_GetData(bool bVisible)
        {
            try
            {
                if (InvokeRequired)
                {
                    MethodInvoker mInvoker2 = delegate()
                    {
                        showHideGridView_GetData(bVisible);
                    };
                    Invoke(mInvoker2);
                }
                else
                {
                    this.W51GhVEQKQo.Visible = bVisible;
                    this.resultTabButton1.Visible = bVisible;
                    this.resultTabButton3.Visible = bVisible;

                    // BringToFront raises the two result tab buttons above overlapping controls in
                    // z-order so they are not hidden when shown.
                    resultTabButton1.BringToFront();
                    resultTabButton3.BringToFront();

                    this.ynBG0nFkoiJ.Visible = bVisible;
                    this.SelectedCountLbl.Visible = bVisible;
                    this.tV6G0XRmtSO.Visible = bVisible;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("ucScanner -> showHideGridView_GetData ", ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the total item count from every ScanType's stored results and writes
        /// per-source counts into headings. A heading whose source has zero rows is left as it was.
        /// </summary>
        public void f_fillDataCount()
        {
            try
            {
                // Reset first so the sum below is not added onto an earlier total.
                m_TotalItemCount = 0;

                int iNoOfRecIE = 0;
                int iNoOfRecFirfox = 0;
                int iNoOfRecChrome = 0;
                int iNoOfRecChromeCC = 0;
                int iNoOfRecOpera = 0;
                int iNoOfRecOperaCC = 0;
                int iNoOfRecOutlook = 0;
                int iNoOfRecOE = 0;
                int iNoOfRecFS = 0;
                int iNoOfRecRG = 0;


                // Each table is loaded only for its row count. If any load throws, the catch is
                // reached before the sum, so m_TotalItemCount stays zero and no heading changes.
                iNoOfRecIE = LoadScanResultTable((int)ScanType.IE).Rows.Count;
                iNoOfRecFirfox = LoadScanResultTable((int)ScanType.FF).Rows.Count;
                iNoOfRecChrome = LoadScanResultTable((int)ScanType.Chrome).Rows.Count;
                iNoOfRecChromeCC = LoadScanResultTable((int)ScanType.ChromeCC).Rows.Count;
                iNoOfRecOpera = LoadScanResultTable((int)ScanType.Opera).Rows.Count;
                iNoOfRecOperaCC = LoadScanResultTable((int)ScanType.OperaCC).Rows.Count;
                iNoOfRecOE = LoadScanResultTable((int)ScanType.OE).Rows.Count;
                iNoOfRecOutlook = LoadScanResultTable((int)ScanType.Outlook).Rows.Count;
                iNoOfRecFS = LoadScanResultTable((int)ScanType.FileSystem).Rows.Count;
                iNoOfRecRG = LoadScanResultTable((int)ScanType.Registry).Rows.Count;

                // Example: 3 IE rows and 2 Chrome rows with every other source empty gives a total
                // of 5.
                m_TotalItemCount = m_TotalItemCount + (iNoOfRecIE + iNoOfRecFirfox + iNoOfRecChrome + iNoOfRecChromeCC + iNoOfRecOpera + iNoOfRecOperaCC + iNoOfRecOutlook + iNoOfRecOE + iNoOfRecFS + iNoOfRecRG);


                if (iNoOfRecIE > 0)
                {
                    btnIEResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4340"), iNoOfRecIE);
                }
                if (iNoOfRecFirfox > 0)
                {
                    btnFirefoxResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4341"), iNoOfRecFirfox);
                }
                if (iNoOfRecChrome > 0)
                {
                    btnChromeResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecChrome);
                }
                if (iNoOfRecChrome > 0)
                {
                    resultTabButton3.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecChrome);
                }

                // When both this block and the one above apply, this later assignment wins, so 4
                // main rows and 1 CC row show as 5 formatted with Res_4348.
                if (iNoOfRecChrome + iNoOfRecChromeCC > 0)
                {
                    btnChromeResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecChrome + iNoOfRecChromeCC);
                }
                if (iNoOfRecChromeCC > 0)
                {
                    // resultTabButton1 shows only the CC count, while resultTabButton3 above shows
                    // only the main Chrome count.
                    resultTabButton1.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecChromeCC);
                }

                if (iNoOfRecOutlook > 0)
                {
                    btnMSOutlookResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4342"), iNoOfRecOutlook);
                }
                

                if (iNoOfRecFS > 0)
                {
                    btnFileSystemResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4346"), iNoOfRecFS);
                }
                if (iNoOfRecRG > 0)
                {
                    btnRegistryResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4347"), iNoOfRecRG);
                }

                if (iNoOfRecOpera > 0)
                {
                    btnOperaResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecOpera);
                }
                if (iNoOfRecOpera > 0)
                {
                    resultTabButton4.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecOpera);
                }

                // Same rule as Chrome: btnOperaResult ends with the combined count,
                // resultTabButton4 holds the main Opera count and resultTabButton2 the CC count.
                if (iNoOfRecOpera + iNoOfRecOperaCC > 0)
                {
                    btnOperaResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecOpera + iNoOfRecOperaCC);
                }
                if (iNoOfRecOperaCC > 0)
                {
                    resultTabButton2.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecOperaCC);
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, only the message is logged and headings set before the
                // failure keep their new text.
                logger.WriteLog("ucScanner -> f_fillDataCount ", ex.Message);
            }
        }
    }
}
