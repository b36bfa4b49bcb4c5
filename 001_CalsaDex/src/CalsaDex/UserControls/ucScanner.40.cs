using System;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElreTia;
using MyToolTip = System.Windows.Forms.ToolTip;
using CalsaDex.Resources;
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
        /// Reloads the stored results of the last scan. Each source is loaded only when its own
        /// scan option or the Everything option is set, so tables for unselected sources keep
        /// whatever they held before.
        /// </summary>
        public void f_FillLoadLastScanData(ref DoWorkEventArgs e)
        {
            try
            {
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                {
                    // IE Data
                    this.UIThread(() => { oIETable = new DataTable(); });
                    oIETable = new DataTable();
                    // The loaded table replaces the empty one just assigned, so the field ends up
                    // holding the stored results for this source.
                    oIETable = LoadScanResultTable((int)ScanType.IE);
                    aTDGcfyvW3N();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Firefox)
                {
                    // Firefox Data
                    this.UIThread(() => { oFFTable = new DataTable(); });
                    oFFTable = new DataTable();
                    oFFTable = LoadScanResultTable((int)ScanType.FF);
                    yn1Gc3VoqgW();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Chrome)
                {
                    // Chrome Data
                    this.UIThread(() => { oChromeTable = new DataTable(); });
                    // Chrome has two result tables, the general one and the CC one, and both are
                    // reset and reloaded together.
                    this.UIThread(() => { oChromeCCTable = new DataTable(); });
                    oChromeTable = new DataTable();
                    oChromeTable = LoadScanResultTable((int)ScanType.Chrome);
                    TpjGc8kt3lK();
                    oChromeCCTable = new DataTable();
                    oChromeCCTable = LoadScanResultTable((int)ScanType.ChromeCC);
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Opera)
                {
                    // Opera Data
                    this.UIThread(() => { oOperaTable = new DataTable(); });
                    // Opera, like Chrome, keeps a general table and a CC table, both reloaded
                    // here.
                    this.UIThread(() => { oOperaCCTable = new DataTable(); });
                    oOperaTable = new DataTable();
                    oOperaTable = LoadScanResultTable((int)ScanType.Opera);
                    OLhGcz6UjX6();
                    oOperaCCTable = new DataTable();
                    oOperaCCTable = LoadScanResultTable((int)ScanType.OperaCC);
                }
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Outlook)
                {
                    // Outlook
                    this.UIThread(() => { oMSTable = new DataTable(); });
                    // Outlook results are loaded without a follow-up call, unlike the browser,
                    // file system and registry sources.
                    oMSTable = new DataTable();
                    oMSTable = LoadScanResultTable((int)ScanType.Outlook);
                }
                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.FileSystem)
                {
                    // FileSystem Data
                    this.UIThread(() => { oFSTable = new DataTable(); });
                    oFSTable = new DataTable();
                    oFSTable = LoadScanResultTable((int)ScanType.FileSystem);
                    fdbGZGQf4XV();
                }

                if (cGlobal.oWhat2Search.ScanOptions.Everything || cGlobal.oWhat2Search.ScanOptions.Registry)
                {
                    // Registry Data
                    this.UIThread(() => { oRGTable = new DataTable(); });
                    oRGTable = new DataTable();
                    oRGTable = LoadScanResultTable((int)ScanType.Registry);
                    xjQGZTWZZAj();
                }
            }
            catch (Exception ex)
            {
                // Any failure is written to the log with its message only and goes no further, so
                // a source that throws leaves the sources after it unloaded.
                A0KGMw837gq.WriteLog("ucScanner -> f_FillLoadLastScanData", ex.Message);
            }
        }

        /// <summary>
        /// Binds every result table to its grid. Invoke is synchronous, so the call returns only
        /// after the UI thread has done the binding.
        /// </summary>
        private void p_FillDataGridView()
        {
            try
            {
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
                    this.Gr5GhhhvULQ.DataSource = this.oIETable;
                    this.W8ZGhsWwYbs.DataSource = this.oFFTable;
                    this.hQ6GhSFjR18.DataSource = this.oChromeCCTable;
                    this.sYVGh1YX5k0.DataSource = this.oChromeTable;
                    this.R0tG0DKjQIK.DataSource = this.oOperaCCTable;
                    this.pDcG0VIijA9.DataSource = this.oOperaTable;
                    this.KfSGhFrAGE0.DataSource = this.oRGTable;
                    this.zUXGhgY3fFK.DataSource = this.oOETable;
                    this.RjPGhap8KUE.DataSource = this.oMSTable;
                    this.ymnGhdO1DBL.DataSource = this.oFSTable;

                    // The grids still hold their tables as DataSource, so clearing these fields
                    // drops only this control's own reference. The next load starts from new
                    // tables.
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
                A0KGMw837gq.WriteLog("ucScanner -> p_FillDataGridView", ex.Message);
            }
        }

        /// <summary>
        /// Resets the result view to its starting state and then binds whatever tables are
        /// currently held. It must run on the UI thread, so calls from other threads go back
        /// through Invoke.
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

                    // All grids are unbound before rebinding, so none of them keeps showing the
                    // previous results.
                    this.Gr5GhhhvULQ.DataSource = null;
                    this.W8ZGhsWwYbs.DataSource = null;
                    this.sYVGh1YX5k0.DataSource = null;
                    this.hQ6GhSFjR18.DataSource = null;
                    
                    this.pDcG0VIijA9.DataSource = null;
                    this.R0tG0DKjQIK.DataSource = null;
                    this.zUXGhgY3fFK.DataSource = null;
                    this.RjPGhap8KUE.DataSource = null;
                    this.KfSGhFrAGE0.DataSource = null;
                    this.ymnGhdO1DBL.DataSource = null;

                    p_FillDataGridView();

                    aTDGcfyvW3N();

                    BNnGcaWEJSG();

                    TpjGc8kt3lK();

                    fdbGZGQf4XV();

                    xjQGZTWZZAj();

                    MY8Gcj3uf1X();

                    OLhGcz6UjX6();

                    WcZGZAayl5j();

                    // The headings are reset to their default resource text. The counts are added
                    // later by f_fillDataCount.
                    this.UIThread(delegate() { btnIEResult.Heading = CalsaDex.lang.cResourceManager.LoadString("Res_4279"); });

                   

                    this.UIThread(delegate() { btnChromeResult.Heading = CalsaDex.lang.cResourceManager.LoadString("Res_4270"); });

                    this.UIThread(delegate() { btnFirefoxResult.Heading = CalsaDex.lang.cResourceManager.LoadString("Res_4271"); });

                    this.UIThread(delegate() { btnRegistryResult.Heading = CalsaDex.lang.cResourceManager.LoadString("Res_4273"); });


                    // Clears the fix state left from an earlier run, so a new fix does not reuse
                    // the last file path or exe parameters.
                    YrEGMpYhS8j = false;
                    cFixInformation.blnFixAll = false;
                    odnGMb3KU8u = string.Empty; cFixInformation.actualFilePath = string.Empty;
                    cFixInformation.lastExeParams = "";
                    E2pGZkjr0B4();

                    tV6G0XRmtSO.Visible = false;

                    this.UIThread(delegate() { RestoreFileDeleter.Visible = false; });

                    FavGpwqONCi(null, null);
                    // Lets pending UI messages run so the reset view is painted before this method
                    // returns.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("ucScanner -> f_Initialize_FillDataGridView", ex.Message);
            }
        }
    
        /// <summary>
        /// Shows or hides the result grids and their labels as one group. It is marshalled to the
        /// UI thread like the other view methods.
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
                    this.vSEGhL8nLL0.Visible = bVisible;
                    this.X66GhDgSnZh.Visible = bVisible;

                    // The control brought to front last ends up on top, so X66GhDgSnZh is drawn
                    // over vSEGhL8nLL0 where they overlap.
                    vSEGhL8nLL0.BringToFront();
                    X66GhDgSnZh.BringToFront();

                    this.ynBG0nFkoiJ.Visible = bVisible;
                    this.SelectedCountLbl.Visible = bVisible;
                    this.tV6G0XRmtSO.Visible = bVisible;
                }
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("ucScanner -> showHideGridView_GetData ", ex.Message);
            }
        }

        /// <summary>
        /// Totals the items found for all ten sources, whatever the current scan options are, by
        /// reloading each stored result table.
        /// </summary>
        public void f_fillDataCount()
        {
            try
            {
                // The total is reset first, so m_TotalItemCount holds only this run's sum and
                // never adds to a previous one.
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

                m_TotalItemCount = m_TotalItemCount + (iNoOfRecIE + iNoOfRecFirfox + iNoOfRecChrome + iNoOfRecChromeCC + iNoOfRecOpera + iNoOfRecOperaCC + iNoOfRecOutlook + iNoOfRecOE + iNoOfRecFS + iNoOfRecRG);


                // A sub-heading or label is set only when its count is above zero. With a count of
                // zero the text set earlier stays as it was.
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
                    X66GhDgSnZh.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecChrome);
                }

                // This overwrites the Chrome-only sub-heading set above whenever there are any
                // Chrome or CC items. For example, 3 Chrome items and 2 CC items give a
                // sub-heading built from 5.
                if (iNoOfRecChrome + iNoOfRecChromeCC > 0)
                {
                    btnChromeResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecChrome + iNoOfRecChromeCC);
                }
                if (iNoOfRecChromeCC > 0)
                {
                    vSEGhL8nLL0.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecChromeCC);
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
                    PJGG05PQlV8.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4343"), iNoOfRecOpera);
                }

                // Opera follows the same rule as Chrome: the combined count replaces the
                // Opera-only sub-heading, so 4 Opera items and 1 CC item give 5.
                if (iNoOfRecOpera + iNoOfRecOperaCC > 0)
                {
                    btnOperaResult.SubHeading = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecOpera + iNoOfRecOperaCC);
                }
                if (iNoOfRecOperaCC > 0)
                {
                    Ow1G0Fu3waH.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("Res_4348"), iNoOfRecOperaCC);
                }
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("ucScanner -> f_fillDataCount ", ex.Message);
            }
        }
    }
}
