/*
 * Resets the scanner control to its pre-scan state and then fills each result grid with fresh
 * results from the ElreTia scanner classes. It shows the loading panel, hides the result-count
 * panel, sets the shared scan flags and clears every grid and header checkbox. For each source it
 * builds a scanner, binds a copy of its result table to that source's grid, and then releases the
 * scanner. It then disables the result tab buttons and grids, resets the progress bar and pumps
 * pending messages. Any exception is logged and swallowed, so a failure partway leaves the later
 * steps undone.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceModel;
using CalsaDex;
using ElreTia;
using CalsaDex.UserControls;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        public void PreScanTask()
        {
            // One try block covers every step, so an exception in one scanner skips every step
            // after it. For example, a failure in the Firefox scanner leaves the Chrome, Opera,
            // mail, file system and registry grids unbound and the tab buttons enabled.
            try
            {

                CustomPanel LoadingPanelbetweenScan = IdVG0t4U84S;

                LoadingPanelbetweenScan.Visible = true;

                CustomPanel ScanResultsCount = cpScanResItemCount;
                // The count panel is hidden and given the loading panel's size and location, so it
                // covers exactly the same area when it is shown later.
                ScanResultsCount.Visible = false;
                ScanResultsCount.Size = LoadingPanelbetweenScan.Size;
                ScanResultsCount.Location = LoadingPanelbetweenScan.Location;

                cMultiResButton BtnRefresh = QthG0mDJkGc;
                BtnRefresh.Visible = true;

                cButton BtnNext = Scan_Result_btnGo, BtnStop = tV6G0XRmtSO;
                BtnNext.Visible = false;
                BtnStop.Visible = false;

               
                    // YrEGMpYhS8j and the shared blnIsAnalyticsSend flag are both set true before
                    // each scan.
                    YrEGMpYhS8j = true;
                    cGlobalSettings.oScanSettings.ucScanner.blnIsAnalyticsSend = true;



                // The localized scanner name is kept in text1 and in the global settings, so code
                // that reads either one sees the same text.
                String strScannerName = cResourceManager.LoadString("SCAN.TAB.SCANNER");
                text1 = strScannerName;
                cGlobalSettings.oScanSettings.ucScanner.strScannerName = strScannerName;

                cGlobalSettings.oScanSettings.ucScanner.strProductName = "BL";
                                 

    
                // The stop request is cleared here so that a stop from an earlier run does not end
                // this one.
                m_StopScan = false;

                DataGridView DataGridViewname_ = dataGridView1, DataGrid_ = dataGridView3, dg_ = dataGridView2,
                             dataGrid_ = dataGridView5, _dgds = dataGridView4,
                             dataGridView_ = dataGridView6, d4ata = dataGridView9, datagridview = dataGridView10, AS4 = dataGridView7, a4S = dataGridView8;


                // The chained assignment is evaluated right to left and sets all ten grids'
                // DataSource to null. The old tables are detached before the new ones are bound
                // below.
                DataGrid_.DataSource = dg_.DataSource = _dgds.DataSource = dataGrid_.DataSource = dataGridView_.DataSource = DataGridViewname_.DataSource
                = d4ata.DataSource = datagridview.DataSource = AS4.DataSource = a4S.DataSource = null;

                cDataGridViewCheckBoxHeaderCell btnIEScan_ = gridHeader1, btnFFScan_ = gridHeader2, btnMSOutlook = gridHeader6,
                                btnOutlookExpress = gridHeader5, btnGoogleChrome = gridHeader3, btnRegistryScan = gridHeader7,
                                btnSkype = gridHeader9, btnThunderbird = gridHeader10, btnFS_ = gridHeader11, btnoperaEnableDisable = gridHeader4,
                                btnDropBox_ = gridHeader12, btnBox_ = gridHeader13;

                // A header cell that is null is skipped. Each non-null header has its check state
                // cleared so that no rows carry a selection from the last scan.
                if (btnFFScan_ != null)
                {
                    btnFFScan_.SetAllSelected(false);
                }

                if (btnMSOutlook != null)
                {
                    btnMSOutlook.SetAllSelected(false);
                }

                if (btnIEScan_ != null)
                {
                    btnIEScan_.SetAllSelected(false);
                }


                if (btnOutlookExpress != null)
                {
                    btnOutlookExpress.SetAllSelected(false);
                }

                if (btnGoogleChrome != null)
                {
                    btnGoogleChrome.SetAllSelected(false);
                }

                if (btnRegistryScan != null)
                {
                    btnRegistryScan.SetAllSelected(false);
                }

                if (btnSkype != null)
                {
                    btnSkype.SetAllSelected(false);
                }

                if (btnThunderbird != null)
                {
                    btnThunderbird.SetAllSelected(false);
                }

                if (btnFS_ != null)
                {
                    btnFS_.SetAllSelected(false);
                }

                if (btnoperaEnableDisable != null)
                {
                    btnoperaEnableDisable.SetAllSelected(false);
                }

                if (btnDropBox_ != null)
                {
                    btnDropBox_.SetAllSelected(false);
                }

                if (btnBox_ != null)
                {
                    btnBox_.SetAllSelected(false);
                }
                // This variable is reused to hold each scanner's result table in turn.
                System.Data.DataTable dataTBT = null;


                

                ElreTia.cInternetExplorer IECustScann = new ElreTia.cInternetExplorer();
                // DataTable.Copy duplicates both the schema and the rows. The grid therefore holds
                // its own table, which does not depend on the scanner instance after the reference
                // is dropped.
                dataTBT = IECustScann.ScanResult.Copy();
                // The DataSource is assigned by property name through
                // utility.SetControlPropertyValue rather than set on the grid directly.
                utility.SetControlPropertyValue(dataGridView1, "DataSource", dataTBT);
                IECustScann = null;

                ElreTia.cFireFox FirefoxCustScan = new ElreTia.cFireFox();
                // The language code is passed only when language settings exist; otherwise the
                // scanner keeps its own value. NameAbbv is lowercased, so "EN" becomes "en", and
                // it is set before ScanResult is read.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string currentLanguageCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    FirefoxCustScan.strLanguageCode = currentLanguageCode;
                }
                dataTBT = FirefoxCustScan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView2, "DataSource", dataTBT);

                FirefoxCustScan.Dispose();
                FirefoxCustScan = null;

                ElreTia.cGoogleChrome ChromeCustScan = new ElreTia.cGoogleChrome();
                dataTBT = ChromeCustScan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView9, "DataSource", dataTBT);
                // Chrome provides two tables: ScanResult goes to dataGridView9 and ScanResultCC
                // goes to dataGridView10. Opera below uses the same pattern with dataGridView7 and
                // dataGridView8.
                dataTBT = ChromeCustScan.ScanResultCC.Copy();
                utility.SetControlPropertyValue(dataGridView10, "DataSource", dataTBT);
                ChromeCustScan.Dispose();
                ChromeCustScan = null;

                ElreTia.cOpera OperaCustScan = new ElreTia.cOpera();
                dataTBT = OperaCustScan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView7, "DataSource", dataTBT);
                dataTBT = OperaCustScan.ScanResultCC.Copy();
                utility.SetControlPropertyValue(dataGridView8, "DataSource", dataTBT);
                OperaCustScan.Dispose();
                OperaCustScan = null;

                // Only the major version is checked. Version 6.1 gives major 6 and uses the
                // Windows Mail scanner, while 5.1 gives major 5 and uses the Outlook Express
                // scanner. Both write to dataGridView3.
                bool windowsOsIsVista7_8_2012 = Environment.OSVersion.Version.Major >= 6;

                if (windowsOsIsVista7_8_2012 == false)
                {
                    ElreTia.cOutlookExpress OuExpScann = new ElreTia.cOutlookExpress();
                    dataTBT = OuExpScann.ScanResult.Copy();
                    utility.SetControlPropertyValue(dataGridView3, "DataSource", dataTBT);
                    OuExpScann.Dispose();
                    OuExpScann = null;
                }
                else
                {
                    ElreTia.cWindowsMail WMscann = new ElreTia.cWindowsMail(); 
                    dataTBT = WMscann.ScanResult.Copy();
                    utility.SetControlPropertyValue(dataGridView3, "DataSource", dataTBT);
                    WMscann.Dispose();
                    WMscann = null;


                }

                ElreTia.cOutlook OutlookScan = new ElreTia.cOutlook();
                dataTBT = OutlookScan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView4, "DataSource", dataTBT);
                OutlookScan.Dispose();
                OutlookScan = null;

                ElreTia.cFileSystem FileSCan = new ElreTia.cFileSystem();
                dataTBT = FileSCan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView5, "DataSource", dataTBT);
                FileSCan.Dispose();
                FileSCan = null;

                ElreTia.cRegistry RgScan = new ElreTia.cRegistry();
                dataTBT = RgScan.ScanResult.Copy();
                utility.SetControlPropertyValue(dataGridView6, "DataSource", dataTBT);
                RgScan.Dispose();
                RgScan = null;

                cResultTabButtonPb ResultFileSystem = btnFileSystemResult, ResultFirefox = btnFirefoxResult, ResultIE = btnIEResult, ResultMSOutlook = btnMSOutlookResult,
                                   ResultRegisrty = btnRegistryResult, ResultChrome = btnChromeResult;

                cResultTabButton ResultMessanger = resultTabButton1, ResultBoxBin = resultTabButton3;

                cResultTabButtonPb ResultOpera = btnOperaResult;

                cResultTabButton OLResult = resultTabButton2, TBResult = resultTabButton4;

                // The chained assignment disables all eleven result tab buttons, so none can be
                // opened while the new results are incomplete.
                TBResult.Enabled = OLResult.Enabled = ResultOpera.Enabled = ResultBoxBin.Enabled =
                ResultMessanger.Enabled = ResultChrome.Enabled = ResultRegisrty.Enabled = ResultMSOutlook.Enabled =
                ResultIE.Enabled = ResultFirefox.Enabled = ResultFileSystem.Enabled = false;

                DataGridView gMain = dataGridView1, gOuExp = dataGridView3, gFF = dataGridView2, gFS = dataGridView5,
                            gMOutlook = dataGridView4, gReg = dataGridView6, gGC = dataGridView9,
                            dgvBnPay = dataGridView10, dgS = dataGridView7,
                            dgO = dataGridView8;

                // The ten grids have already been bound but are disabled here, so their rows
                // cannot be edited or checked during the scan.
                gMain.Enabled = gOuExp.Enabled = gFF.Enabled = gFS.Enabled =
                         gMOutlook.Enabled = gReg.Enabled = gGC.Enabled = dgvBnPay.Enabled = dgO.Enabled =
                         dgS.Enabled = false;


                // The progress bar starts from zero for the coming scan.
                pbScanProgress.Value = 0;
               
                chkShowInformation.Enabled = false;

                btnReScan.Enabled = false;
                
                // Application.DoEvents handles the queued window messages now, so the visibility
                // and enabled changes above are painted before the method returns. It can also run
                // other event handlers re-entrantly at this point.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Only the exception message is written, with a fixed error code that marks this
                // method as the source. The stack trace is not recorded.
                logger.WriteLog("ERROR CODE: PREBTNSCAN_O1", ex.Message);                
            }
        }
    }
}
