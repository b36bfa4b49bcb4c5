using System.Drawing;
using System.Windows.Forms;
using CalsaDex.UserControls;
using System;
using System.Data;
using ElreTia;
using System.ServiceModel;
using CalsaDex.lang;

namespace CalsaDex
{
	public partial class frmMains : Form
	{
        public void ScanSilently(bool bComplete,bool isSilent=true)
        {

            notifyIconForSystray.Visible = false;
            
            
            dtScanDateTime = DateTime.Now;
            int flag = 0;
          
            if (bComplete)
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            if (oHomeUI != null)
                oHomeUI.SaveUISetting_Custom(flag);

            try
            {

                DataTable ieTable = new DataTable();
                DataTable ffTable = new DataTable();
                DataTable oeTable = new DataTable();
                DataTable msTable = new DataTable();
                DataTable chromeTable = new DataTable();
                DataTable fsTable = new DataTable();
                DataTable rgTable = new DataTable();
                DataTable chromeccTable = new DataTable();
                DataTable operaTable = new DataTable();
                DataTable operaccTable = new DataTable();
                DataTable edgeTable = new DataTable();
                //Internet Explorer
                internetExplorer = new ElreTia.cInternetExplorer();
                internetExplorer.What2Search = cGlobal.oWhat2Search;
                if (!(cGlobal.oWhat2Search.ScanOptions.InternetExplorer == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    internetExplorer.Scan();

                }

                if (internetExplorer.ScanResult != null)
                {
                    ieTable = internetExplorer.ScanResult.Copy();
                }
                internetExplorer = null;

                if ((Environment.OSVersion.Version.Major == 10))
                {
                    internetExplorer = new ElreTia.cInternetExplorer();
                    internetExplorer.What2Search = cGlobal.oWhat2Search;
                    if (!(cGlobal.oWhat2Search.ScanOptions.MicrosftEdge == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                    {
                        internetExplorer.Scan();

                    }
                    if (internetExplorer.ScanResult != null)
                    {
                        edgeTable = internetExplorer.ScanResult.Copy();
                    }
                    internetExplorer = null;

                }


                fireFox = new ElreTia.cFireFox();
                fireFox.What2Search = cGlobal.oWhat2Search;
                if (!(isScanCancelled == true || cGlobal.oWhat2Search.ScanOptions.Firefox == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    if (fireFox.Installed)
                    {
                        fireFox.Scan();
                    }

                }


                if (fireFox.ScanResult != null)
                {
                    ffTable = fireFox.ScanResult.Copy();
                }

                fireFox.Dispose();
                fireFox = null;



                googleChrome = new ElreTia.cGoogleChrome();
                googleChrome.What2Search = cGlobal.oWhat2Search;
                if (!(isScanCancelled == true || cGlobal.oWhat2Search.ScanOptions.Chrome == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    if (googleChrome.Installed)
                    {
                        googleChrome.Scan();
                    }
                }



                if (googleChrome.ScanResult != null)
                {
                    chromeTable = googleChrome.ScanResult.Copy();
                }


                if (googleChrome.ScanResultCC != null)
                {
                    chromeccTable = googleChrome.ScanResultCC.Copy();
                }
                googleChrome.Dispose();
                googleChrome = null;

                opera = new ElreTia.cOpera();
                opera.What2Search = cGlobal.oWhat2Search;

                if (!(isScanCancelled == true || cGlobal.oWhat2Search.ScanOptions.Opera == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    if (opera.IsInstalled())
                    {
                        opera.Scan();
                    }
                }


                if (opera.ScanResult != null)
                {
                    operaTable = opera.ScanResult.Copy();
                }



                if (opera.ScanResultCC != null)
                {
                    operaccTable = opera.ScanResultCC.Copy();
                }
                opera.Dispose();
                opera = null;


                fileSystem = new ElreTia.cFileSystem();
                fileSystem.What2Search = cGlobal.oWhat2Search;
                if (!(isScanCancelled == true || cGlobal.oWhat2Search.ScanOptions.FileSystem == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    fileSystem.Scan(null);

                }

                if (fileSystem.ScanResult != null)
                {
                    fsTable = fileSystem.ScanResult.Copy();
                }

                fileSystem.Dispose();
                fileSystem = null;


                registry = new ElreTia.cRegistry();
                registry.What2Search = cGlobal.oWhat2Search;

                if (!(isScanCancelled == true || cGlobal.oWhat2Search.ScanOptions.Registry == false && cGlobal.oWhat2Search.ScanOptions.Everything == false))
                {
                    registry.Scan(ucHome.ExclusionListInRecentScan);

                }
                if (registry.ScanResult != null)
                {
                    rgTable = registry.ScanResult.Copy();
                }


                registry.Dispose();
                registry = null;

                m_TotalItemCount = ieTable.Rows.Count + ffTable.Rows.Count + oeTable.Rows.Count + msTable.Rows.Count + fsTable.Rows.Count + rgTable.Rows.Count + chromeTable.Rows.Count + chromeccTable.Rows.Count;

                if (oScannerUI == null || oScannerUI.IsDisposed)
                {
                    oScannerUI = new CalsaDex.UserControls.ucScanner();

                    oScannerUI.showReScanButton(true);
                }
                oScannerUI.m_ScanSilently = isSilent;
                oScannerUI.oIETable = ieTable;
                oScannerUI.oFFTable = ffTable;
                oScannerUI.oFSTable = fsTable;
                oScannerUI.oMSTable = msTable;
                oScannerUI.oOETable = oeTable;
                oScannerUI.oRGTable = rgTable;
                oScannerUI.oChromeTable = chromeTable;
                oScannerUI.oChromeCCTable = chromeccTable;
                oScannerUI.oOperaTable = operaTable;
                oScannerUI.oOperaCCTable = operaccTable;
                oScannerUI.dtScanDateTime = dtScanDateTime;
                CheckLog();

                IsLog_CreateLogChecked = bCreateLog;

                oScannerUI.LoadData();
                oHomeUI.LoadLastScanSummary();
                oHomeUI.FillSummaryDetails();
                notifyIconForSystray.Visible = true;
                notifyIconForSystray.Icon = this.Icon;
                notifyIconForSystray.ContextMenuStrip = contextMenuForSystray;
            }
            catch (Exception ex)
            {
                logger.WriteLog("9000", ex.Message);
            }
        }
        public void ShowResultRoaster(int nItemsCnt, bool bComplete)
        {

            try
            {
                int total = 0;
                int count = 0;
                int bad = 0;
                int passwords = 0;
                dtScanDateTime = DateTime.Now;
                int flag = 0;
                bool bIsCustomScan = false;
                if (oHomeUI != null)
                {
                    bIsCustomScan = oHomeUI.IsLastScanCustomScan();
                }
                if (bIsCustomScan)
                {
                    flag = 1;

                }
                else
                {
                    flag = 0;
                }

                if (oScannerUI == null || oScannerUI.IsDisposed)
                {
                    oScannerUI = new CalsaDex.UserControls.ucScanner();
                    oScannerUI.showReScanButton(true);
                }
                if (oHomeUI != null)
                    oHomeUI.SaveUISetting_Custom(flag);


                DataTable scanResult = new DataTable();
                DataTable iedt = new DataTable();
                DataTable ffdt = new DataTable();
                DataTable etdt = new DataTable();
                DataTable msdt = new DataTable();
                DataTable rgdt = new DataTable();
                DataTable chromedt = new DataTable();
                DataTable fsdt = new DataTable();
                DataTable chromeccdt = new DataTable();
                DataTable operadt = new DataTable();
                DataTable operaccdt = new DataTable();
                DataTable edgedt = new DataTable();


                scanResult = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.IETBL);
                iedt = oScannerUI.oIETable;
                ffdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.FFTBL);
                chromedt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.CHROMETBL);
                chromeccdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.CHROMECCTBL);
                operadt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.OPERATBL);
                operaccdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.OPERACCTBL);
                etdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.EDGETBL);
                msdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.MSTBL);
                fsdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.FSTBL);
                rgdt = oScannerUI.LoadScanResultTable((int)ucScanner.GridType.RGTBL);

                try
                {
                    m_TotalItemCount = scanResult.Rows.Count + ffdt.Rows.Count + msdt.Rows.Count + rgdt.Rows.Count+fsdt.Rows.Count + chromedt.Rows.Count + chromeccdt.Rows.Count + operadt.Rows.Count + operaccdt.Rows.Count;

                    if (scanResult != null)
                    {
                        total = total + scanResult.Rows.Count;
                    }
                    if (chromedt != null)
                    {
                        total = total + chromedt.Rows.Count;
                    }

                    if (operadt != null)
                    {
                        total = total + operadt.Rows.Count;
                    }

                    if (operaccdt != null)
                    {
                        count = count + operaccdt.Rows.Count;
                    }


                    if (ffdt != null)
                    {
                        total = total + ffdt.Rows.Count;
                    }



                    if (chromeccdt != null)
                    {
                        count = count + chromeccdt.Rows.Count;
                    }


                    if (!(msdt == null) ? msdt.Rows.Count > 0 : false)
                    {
                        DataView dv = new DataView(msdt);
                        dv.RowFilter = "badrow = 'true'";
                        bad = bad + dv.Count;

                        DataView dv_count = new DataView(msdt);
                        dv_count.RowFilter = "badrow = 'false'";
                        count = count + dv_count.Count;

                        DataView dv_passw = new DataView(msdt);
                        dv_passw.RowFilter = "type like 'enc_%assw%'";
                        passwords = passwords + dv_passw.Count;

                        DataView dv_non_passw = new DataView(msdt);
                        dv_non_passw.RowFilter = "type not like 'enc_%assw%'";
                        total = total + dv_non_passw.Count;
                    }
                    if (!(fsdt == null))
                    {

                        DataView dvrg = new DataView(fsdt);
                        dvrg.RowFilter = "badrow = 'true'";
                        bad = bad + dvrg.Count;

                        DataView dv_count = new DataView(fsdt);
                        dv_count.RowFilter = "badrow = 'false'";
                        count = count + dv_count.Count;

                        DataView dv_passw = new DataView(fsdt);
                        dv_passw.RowFilter = "type like 'enc_%assw%'";
                        passwords = passwords + dv_passw.Count;

                        DataView dv_non_passw = new DataView(fsdt);
                        dv_non_passw.RowFilter = "type not like 'enc_%assw%'";
                        total = total + dv_non_passw.Count;

                    }
                }
                catch (Exception)
                {
                }

                oScannerUI.m_ScanSilently = true;
                oScannerUI.oIETable = scanResult;
                oScannerUI.oFFTable = ffdt;
                oScannerUI.oFSTable = fsdt;
                oScannerUI.oMSTable = msdt;
                oScannerUI.oOETable = etdt;
                oScannerUI.oRGTable = rgdt;
                oScannerUI.oChromeTable = chromedt;
                oScannerUI.oChromeCCTable = chromeccdt;
                oScannerUI.oOperaTable = operadt;
                oScannerUI.oOperaCCTable = operaccdt;
                oScannerUI.dtScanDateTime = dtScanDateTime;
                CheckLog();
                IsLog_CreateLogChecked = bCreateLog;

                if (!ElreTia.cGlobal.IsstartupStatus)
                {
                    if (!cGlobal.bPreview)
                    {
                        oScannerUI.LoadData();
                    }
                }
                 
                oHomeUI.LoadLastScanSummary();
                if (!cGlobal.m_LoadGlaseCleanerOptions && !cGlobal.bCleanerOptionsOnly)
                {
                    oHomeUI.FillSummaryDetails();
                }
                
                                                                                                           
                if (cGlobal.SetupType != cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER && cGlobal.cRegDetails.IsExpired == true )
                {

                    oResultPopupExpired = new frmResultRoasterExpired();
                    oResultPopupExpired.IdentityCount = m_TotalItemCount;
                    System.Windows.Forms.DialogResult dr = oResultPopupExpired.ShowDialog();
                    if (dr != DialogResult.OK)
                    {
                        cGlobal.m_ExitCleaner = true;
                        Application.Exit();
                    }
                    else
                    {
                        DoToggleIsVisibleExpire();
                        Application.Run(this);
                    }
                }
                else if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER && (!cGlobal.cRegDetails.IsRegistered || cGlobal.cRegDetails.IsExpired))
                {
                    if (Convert.ToBoolean(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(8685621516947216724UL, 3071120154113365449UL), 1)))
                    {
                        try
                        {
                            logger.WriteLog("Free Privacy cleaner Window pop up status");

                            frmBeforeFreeClean freePC = new frmBeforeFreeClean();
                            freePC.StartFreeClean = false;
                            freePC.ShowRegistration = false;
                            freePC.ShowInTaskbar = false;
                            freePC.StartPosition = FormStartPosition.CenterScreen;
                            freePC.Activate();
                            freePC.TopLevel = false;
                            freePC.TopLevel = true;
                            freePC.Focus();
                            freePC.BringToFront();
                            freePC.Activate();
                            freePC.ShowDialog();
                            if (freePC.ShowRegistration)
                            {
                                NavigationItemChanged(null, null);
                                cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                            }
                            else
                            {
                                Application.Exit();
                                Environment.Exit(0);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.WriteLog("Free Privacy cleaner Window pop up Error:", ex.Message);
                        }
                    }
                }
                else if (Convert.ToBoolean(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(13162011246840555415UL, 13162011591804619057UL), 1)))
                {
                    if (ElreTia.cGlobal.bOnlyScan25Per)
                    {
                        try
                        {
                            logger.WriteLog("Free Privacy cleaner Window pop up status");

                            frmBeforeFreeClean freePC = new frmBeforeFreeClean();
                            freePC.StartFreeClean = false;
                            freePC.ShowRegistration = false;
                            freePC.ShowInTaskbar = false;
                            freePC.StartPosition = FormStartPosition.CenterScreen;
                            freePC.BringToFront();
                            freePC.TopLevel = true;
                            freePC.Focus();
                            freePC.Activate();
                            freePC.ShowDialog();
                            if (freePC.ShowRegistration)
                            {
                                NavigationItemChanged(null, null);
                                cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.WriteLog("Free Privacy cleaner Window pop up Error:", ex.Message);
                        }
                    }

                    else
                    {

                        cGlobal.Logger.WriteLog("Showing result roaster");
                        if (oResultPopup == null)
                        {
                            oResultPopup = new frmResultRoaster();
                        }

                        systrayOpenMenuItem.Text = string.Format(lang.cResourceManager.LoadString("Issues_Found"), cGlobal.GetProductName());
                        oResultPopup.IdentityCount = m_TotalItemCount;
                        DialogResult result = oResultPopup.ShowDialog();
                        switch (result)
                        {
                            case DialogResult.Cancel://not interested now later button
                                Application.Exit();
                                Environment.Exit(0);
                                break;


                            case DialogResult.Abort://cancel option
                                if (!oScannerUI.IsDisposed)
                                {
                                    oHomeUI.timer1.Enabled = true;
                                }
                                ShowScreen(1, 1, 0);
                                Application.Run(this);

                                break;


                            case DialogResult.Retry:
                                cGlobal.bSilent = false;
                                this.Visible = true;
                                this.Opacity = 1;
                                this.ShowInTaskbar = true;
                                startScanFromschdeule();

                                break;

                            default:
                                if (!oScannerUI.IsDisposed)
                                {
                                    oHomeUI.timer1.Enabled = true;
                                }
                                if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                                {
                                    NavigationItemChanged(null, null);
                                }
                                else
                                {
                                    //Proceed for upgrad purchase if Registered
                                    DoToggleIsVisibleExpire();
                                }


                                if ((nItemsCnt > 0))
                                {
                                    if (!(ucScanner.ParseDateToTimeInHours() > 24))
                                    {
                                        ElreTia.cGlobal.isStartExpiredNag = true;
                                        ElreTia.cGlobal.IsstartupStatus = true;
                                    }
                                    else
                                    {
                                        Application.Run(this);
                                    }
                                }
                                else
                                {
                                    ElreTia.cGlobal.isStartExpiredNag = true;
                                    ElreTia.cGlobal.IsstartupStatus = true;
                                }

                                break;

                        }
                    }
                }
                else
                {
                    cGlobal.m_ShowIconInSystemTray = false;
                    cGlobal.m_MinimizeToTray = false;
                    this.Visible = true;
                    this.Opacity = 1;
                    this.ShowInTaskbar = true;
                    Application.Run(this);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Show result roaster error:", ex.StackTrace);
            }
        }

        public void ShowStartupNag()
        {
            try
            {
                if (!(ElreTia.cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(17267120530080074957UL, 1786462120388877481UL), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(17267120530080074957UL, 1786462120388877481UL)).ToString() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(3322011402002552713UL, 11499821567437703132UL)))
                {
                    if (Convert.ToBoolean(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(3778219527108957546UL, 3778205720305352506UL), 1))) //checkbox status
                    {
                        if (oResultPopup == null)
                        {
                            oResultPopup = new frmResultRoaster();
                        }
                        systrayOpenMenuItem.Text = string.Format(lang.cResourceManager.LoadString("Issues_Found"), cGlobal.GetProductName());
                        oResultPopup.IdentityCount = m_TotalItemCount;
                        DialogResult result = oResultPopup.ShowDialog();

                        DeleteScheduleSTARTUPTask("");
                        switch (result)
                        {
                            case DialogResult.Cancel://not interested now later button
                                Application.Exit();
                                Environment.Exit(0);
                                break;


                            case DialogResult.Abort://cancel option

                                break;


                            case DialogResult.Retry:
                                cGlobal.bSilent = false;
                              
                                this.Visible = true;
                                this.Opacity = 1;
                                this.ShowInTaskbar = true;
                                startScanFromschdeule();
                                break;

                            default:
                                if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                                {
                                    if (oResultPopup != null)
                                    {
                                        oResultPopup.closeDialog();
                                    }

                                    if (oResultPopupExpired != null)
                                    {
                                        oResultPopupExpired.closeDialog();
                                    }
                                    this.ShowInTaskbar = true;
                                    this.Opacity = 1;
                                    if (this.WindowState == FormWindowState.Minimized)
                                        this.WindowState = FormWindowState.Normal;
                                    if (!this.Visible)//from system tray
                                        this.Visible = true;
                                    bool curValue = this.TopMost;
                                    this.TopMost = true;
                                    this.TopMost = curValue;
                                    cGlobal.m_blnCleanerWinPopup = false;
                                    cGlobal.bShowPrvOrOpt = false;
                                    if (!oBgWorker1.IsBusy && !ElreTia.cGlobal.bScheduleStarted && !cGlobal.bCleanInProgress)
                                    {
                                        {
                                            if (m_TotalItemCount > 0)
                                            {
                                                if (cGlobal.bShowResultPopup)
                                                {
                                                    ShowScreen(1, 1, 0);
                                                    cGlobal.bShowResultPopup = false;
                                                    cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                                                }
                                                else {
                                                    ShowScreen(1, 1, 0);
                                                    cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                                                }
                                            }
                                            else
                                            {
                                                ShowScreen(1, 1, 0);
                                                cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                                            }
                                        }
                                    
                                    }

                                }
                                else
                                {
                                    //Proceed for upgrad purchase if Registered
                                    DoToggleIsVisibleExpire();
                                }
                                break;

                        }
                    }
                    else
                    {
                        DeleteScheduleSTARTUPTask("");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void showBNag(CalsaDex.Nags.StartUpBrowserNag objBrowserNag)
        {
            try
            {
                if (objBrowserNag != null)
                {
                    WindowState = FormWindowState.Minimized;
                    DialogResult drBN = objBrowserNag.ShowDialog();

                    if (drBN == DialogResult.Abort)
                    {
                        cGlobal.m_ExitCleaner = true;
                        Application.Exit();
                        Environment.Exit(0);
                    }
                    else if (objBrowserNag.ShowRegistration)
                    {
                        DoToggleIsVisibleExpire();
                        cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                    }
                    else
                    {
                        if (drBN == DialogResult.OK)
                        {
                            DoToggleIsVisibleExpire();
                            Application.Run(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Start up nag: ", ex.Message);
            }
        }

	}
}
