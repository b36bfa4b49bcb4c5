using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceModel;
using CalsaDex;
using ElreTia;
using ElreTia.cFileDigitalSignatureChecker;
using IdSecureUI;
using CalsaDex.UserControls;
using ElreTia.cAppLogicalLib;
using IdSecureUI.src;
using SysIdSecureSU.Services.Model;
using CalsaDex.lang;
using SysIdSecureSU.cLogic;
using ServiceReference1;
using ElreTia.IPC_Factory;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Resets the scanner screen before a scan starts: loading panel shown, result grids
        /// cleared and reloaded, result tabs and grids disabled, progress reset. Any exception is
        /// logged under code PREBTNSCAN_O1 rather than rethrown, so a failure part way leaves the
        /// screen partly reset.
        /// </summary>
        public void PreScanTask()
        {
            try
            {

                CustomPanel LoadingPanelbetweenScan = IdVG0t4U84S;

                LoadingPanelbetweenScan.Visible = true;

                CustomPanel ScanResultsCount = cpScanResItemCount;
                ScanResultsCount.Visible = false;
                // The item-count panel takes the loading panel's size and location so both panels
                // occupy the same spot and only their visibility changes.
                ScanResultsCount.Size = LoadingPanelbetweenScan.Size;
                ScanResultsCount.Location = LoadingPanelbetweenScan.Location;

                cMultiResButton BtnRefresh = QthG0mDJkGc;
                BtnRefresh.Visible = true;

                cButton BtnNext = Scan_Result_btnGo, BtnStop = tV6G0XRmtSO;
                BtnNext.Visible = false;
                BtnStop.Visible = false;

               
                    YrEGMpYhS8j = true;
                    cGlobalSettings.oScanSettings.ucScanner.blnIsAnalyticsSend = true;



                String strScannerName = cResourceManager.LoadString("SCAN.TAB.SCANNER");
                odnGMb3KU8u = strScannerName;
                cGlobalSettings.oScanSettings.ucScanner.strScannerName = strScannerName;

                cGlobalSettings.oScanSettings.ucScanner.strProductName = "BL";
                                 

    
                XxKGMB1FoSd = false;

                DataGridView DataGridViewname_ = Gr5GhhhvULQ, DataGrid_ = zUXGhgY3fFK, dg_ = W8ZGhsWwYbs,
                             dataGrid_ = ymnGhdO1DBL, _dgds = RjPGhap8KUE,
                             dataGridView_ = KfSGhFrAGE0, d4ata = sYVGh1YX5k0, datagridview = hQ6GhSFjR18, AS4 = pDcG0VIijA9, a4S = R0tG0DKjQIK;


                // Every grid's DataSource is set to null before new tables are bound, so no grid
                // keeps showing rows from an earlier scan while the scanners below are built.
                DataGrid_.DataSource = dg_.DataSource = _dgds.DataSource = dataGrid_.DataSource = dataGridView_.DataSource = DataGridViewname_.DataSource
                = d4ata.DataSource = datagridview.DataSource = AS4.DataSource = a4S.DataSource = null;

                cMultiResButton btnIEScan_ = tihG0R55uNs, btnFFScan_ = EwLG0SDHIcN, btnMSOutlook = bPTG0lj6vKb,
                                btnOutlookExpress = SOwG0IcAkcq, btnGoogleChrome = yByG01U51Fu, btnRegistryScan = uPHG0Uj5iYR,
                                btnSkype = cG6G0Wm2XLa, btnThunderbird = JUDG0JWpTtQ, btnFS_ = DO7G0OR9D7S, btnoperaEnableDisable = qltG0Nwkwev,
                                btnDropBox_ = O8HG0xtdShY, btnBox_ = P7dG0CAGZkX;

                // Each scan-source button is null-checked on its own, so one missing button does
                // not stop the rest from being switched off.
                if (btnFFScan_ != null)
                {
                    btnFFScan_.SetButtonStatus(false);
                }

                if (btnMSOutlook != null)
                {
                    btnMSOutlook.SetButtonStatus(false);
                }

                if (btnIEScan_ != null)
                {
                    btnIEScan_.SetButtonStatus(false);
                }


                if (btnOutlookExpress != null)
                {
                    btnOutlookExpress.SetButtonStatus(false);
                }

                if (btnGoogleChrome != null)
                {
                    btnGoogleChrome.SetButtonStatus(false);
                }

                if (btnRegistryScan != null)
                {
                    btnRegistryScan.SetButtonStatus(false);
                }

                if (btnSkype != null)
                {
                    btnSkype.SetButtonStatus(false);
                }

                if (btnThunderbird != null)
                {
                    btnThunderbird.SetButtonStatus(false);
                }

                if (btnFS_ != null)
                {
                    btnFS_.SetButtonStatus(false);
                }

                if (btnoperaEnableDisable != null)
                {
                    btnoperaEnableDisable.SetButtonStatus(false);
                }

                if (btnDropBox_ != null)
                {
                    btnDropBox_.SetButtonStatus(false);
                }

                if (btnBox_ != null)
                {
                    btnBox_.SetButtonStatus(false);
                }
                System.Data.DataTable dataTBT = null;


                

                ElreTia.cInternetExplorer IECustScann = new ElreTia.cInternetExplorer();
                // The scanner's ScanResult is bound through Copy(), so the grid holds its own
                // table; later changes to the scanner's table do not reach the grid, and the
                // scanner object can be dropped afterwards.
                dataTBT = IECustScann.ScanResult.Copy();
                // Binding goes through SetControlPropertyValue rather than setting DataSource
                // directly, while the earlier clear sets it directly; both paths must finish
                // before the grids are shown.
                x2xGMadYLkr.SetControlPropertyValue(Gr5GhhhvULQ, "DataSource", dataTBT);
                IECustScann = null;

                ElreTia.cFireFox FirefoxCustScan = new ElreTia.cFireFox();
                // The language code is passed to the Firefox scanner only when language settings
                // exist; with none set it keeps its own default. The code is lower-cased, so "EN"
                // becomes "en".
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string currentLanguageCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    FirefoxCustScan.strLanguageCode = currentLanguageCode;
                }
                dataTBT = FirefoxCustScan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(W8ZGhsWwYbs, "DataSource", dataTBT);

                // Dispose is called on each scanner after its tables are copied; calling it before
                // Copy would read from a disposed object.
                FirefoxCustScan.Dispose();
                FirefoxCustScan = null;

                ElreTia.cGoogleChrome ChromeCustScan = new ElreTia.cGoogleChrome();
                dataTBT = ChromeCustScan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(sYVGh1YX5k0, "DataSource", dataTBT);
                // Chrome fills two grids, one from ScanResult and one from ScanResultCC, both
                // copied from the same scanner before it is disposed.
                dataTBT = ChromeCustScan.ScanResultCC.Copy();
                x2xGMadYLkr.SetControlPropertyValue(hQ6GhSFjR18, "DataSource", dataTBT);
                ChromeCustScan.Dispose();
                ChromeCustScan = null;

                VNraKUGj81yW3FBhml0D.Nx18suGj3iAv8FmyGwIw OperaCustScan = new VNraKUGj81yW3FBhml0D.Nx18suGj3iAv8FmyGwIw();
                dataTBT = OperaCustScan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(pDcG0VIijA9, "DataSource", dataTBT);
                // The second Opera grid is filled from the result of UCustScan(), not from a
                // property, so that call runs here during the reset.
                dataTBT = OperaCustScan.ScanResultCC.Copy();
                x2xGMadYLkr.SetControlPropertyValue(R0tG0DKjQIK, "DataSource", dataTBT);
                OperaCustScan.Dispose();
                OperaCustScan = null;

                // A major version of 6 or higher means Vista or later. For example, Windows 7
                // reports 6.1 and gets the Windows Mail scanner, while XP reports 5.1 and gets
                // Outlook Express. Both results go into the same grid.
                bool windowsOsIsVista7_8_2012 = Environment.OSVersion.Version.Major >= 6;

                if (windowsOsIsVista7_8_2012 == false)
                {
                    ElreTia.cOutlookExpress OuExpScann = new ElreTia.cOutlookExpress();
                    dataTBT = OuExpScann.ScanResult.Copy();
                    x2xGMadYLkr.SetControlPropertyValue(zUXGhgY3fFK, "DataSource", dataTBT);
                    OuExpScann.Dispose();
                    OuExpScann = null;
                }
                else
                {
                    ElreTia.cWindowsMail WMscann = new ElreTia.cWindowsMail(); 
                    dataTBT = WMscann.ScanResult.Copy();
                    x2xGMadYLkr.SetControlPropertyValue(zUXGhgY3fFK, "DataSource", dataTBT);
                    WMscann.Dispose();
                    WMscann = null;


                }

                ElreTia.cOutlook OutlookScan = new ElreTia.cOutlook();
                dataTBT = OutlookScan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(RjPGhap8KUE, "DataSource", dataTBT);
                OutlookScan.Dispose();
                OutlookScan = null;

                ElreTia.cFileSystem FileSCan = new ElreTia.cFileSystem();
                dataTBT = FileSCan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(ymnGhdO1DBL, "DataSource", dataTBT);
                FileSCan.Dispose();
                FileSCan = null;

                ElreTia.cRegistry RgScan = new ElreTia.cRegistry();
                dataTBT = RgScan.ScanResult.Copy();
                x2xGMadYLkr.SetControlPropertyValue(KfSGhFrAGE0, "DataSource", dataTBT);
                RgScan.Dispose();
                RgScan = null;

                cResultTabButtonPb ResultFileSystem = btnFileSystemResult, ResultFirefox = btnFirefoxResult, ResultIE = btnIEResult, ResultMSOutlook = btnMSOutlookResult,
                                   ResultRegisrty = btnRegistryResult, ResultChrome = btnChromeResult;

                cResultTabButton ResultMessanger = vSEGhL8nLL0, ResultBoxBin = X66GhDgSnZh;

                cResultTabButtonPb ResultOpera = btnOperaResult;

                cResultTabButton OLResult = Ow1G0Fu3waH, TBResult = PJGG05PQlV8;

                // The tabs stay disabled until results are ready again; any new result tab has to
                // be added to this chain or it stays clickable during the scan.
                TBResult.Enabled = OLResult.Enabled = ResultOpera.Enabled = ResultBoxBin.Enabled =
                ResultMessanger.Enabled = ResultChrome.Enabled = ResultRegisrty.Enabled = ResultMSOutlook.Enabled =
                ResultIE.Enabled = ResultFirefox.Enabled = ResultFileSystem.Enabled = false;

                DataGridView gMain = Gr5GhhhvULQ, gOuExp = zUXGhgY3fFK, gFF = W8ZGhsWwYbs, gFS = ymnGhdO1DBL,
                            gMOutlook = RjPGhap8KUE, gReg = KfSGhFrAGE0, gGC = sYVGh1YX5k0,
                            dgvBnPay = hQ6GhSFjR18, dgS = pDcG0VIijA9,
                            dgO = R0tG0DKjQIK;

                // The grids are disabled as well as cleared, so the user cannot work with
                // half-loaded rows while the scan runs.
                gMain.Enabled = gOuExp.Enabled = gFF.Enabled = gFS.Enabled =
                         gMOutlook.Enabled = gReg.Enabled = gGC.Enabled = dgvBnPay.Enabled = dgO.Enabled =
                         dgS.Enabled = false;


                XVsG0p0etm9.Value = 0;
               
                chkShowInformation.Enabled = false;

                btnReScan.Enabled = false;
                
                // DoEvents lets the form repaint, showing the loading panel and the cleared state
                // before the caller starts the long-running scan on this thread. It also lets
                // other queued input run at this point.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("ERROR CODE: PREBTNSCAN_O1", ex.Message);                
            }
        }
    }
}
