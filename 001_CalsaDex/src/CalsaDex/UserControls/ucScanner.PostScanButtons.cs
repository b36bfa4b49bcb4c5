namespace CalsaDex.UserControls
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ElreTia;
    using cMGCcLTn6CnneXGbCHKn;

    public partial class ucScanner : UserControl
    {
        public void EnableDisableButtons_PostScan()
        {
            try
            {
                if (cGlobal.MainForm != null)
                {
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(EnableDisableButtons_PostScan));
                        return;
                    }
                }
                else
                {
                    if (cGlobal.MainForm != null)
                    {
                        if (cGlobal.MainForm.InvokeRequired)
                        {
                            cGlobal.MainForm.Invoke(new MethodInvoker(EnableDisableButtons_PostScan));
                            return;
                        }
                    }
                }

                btnOperaResult.Enabled = btnChromeResult.Enabled = btnThunderbirdResult.Enabled = btnRegistryResult.Enabled = btnMSOutlookResult.Enabled = btnIEResult.Enabled = btnFirefoxResult.Enabled = btnFileSystemResult.Enabled = true;

                dataGridView8.Enabled = dataGridView7.Enabled = dataGridView10.Enabled = dataGridView9.Enabled = dataGridView6.Enabled = dataGridView4.Enabled = dataGridView5.Enabled = dataGridView2.Enabled = dataGridView3.Enabled = dataGridView1.Enabled = true;
                resultTabButton1.Enabled = resultTabButton3.Enabled = true;
                resultTabButton2.Enabled = resultTabButton4.Enabled = true;
                if (cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                {
                    if (Environment.OSVersion.Version.Major == 10)
                    {
                        btnIEResult.Enabled = true;
                        btnIEResult.NormalIcon = (Image)Properties.Resources.microsoft_edge_icon;
                        btnIEResult.DownIcon = (Image)Properties.Resources.microsoft_edge_icon;
                        btnIEResult.HoverIcon = (Image)Properties.Resources.microsoft_edge_icon;
                    }
                    else
                    {
                        btnIEResult.Enabled = true;
                        btnIEResult.NormalIcon = (Image)Properties.Resources.ie;
                        btnIEResult.DownIcon = (Image)Properties.Resources.ie;
                        btnIEResult.HoverIcon = (Image)Properties.Resources.ie;
                    }
                }
                else if (Environment.OSVersion.Version.Major == 10)
                {
                    btnIEResult.NormalIcon = (Image)Properties.Resources.dis_microsoft_edge_icon;
                    btnIEResult.DownIcon = (Image)Properties.Resources.dis_microsoft_edge_icon;
                    btnIEResult.HoverIcon = (Image)Properties.Resources.dis_microsoft_edge_icon;
                    DisableResultTabBtn(btnIEResult);
                }
                else
                {
                    btnIEResult.NormalIcon = (Image)Properties.Resources.dis_ie;
                    btnIEResult.DownIcon = (Image)Properties.Resources.dis_ie;
                    btnIEResult.HoverIcon = (Image)Properties.Resources.dis_ie;
                    DisableResultTabBtn(btnIEResult);
                }

                var oFireFox = new cFireFox();
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string strLanguageCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    oFireFox.strLanguageCode = strLanguageCode;
                }

                if (oFireFox.Installed == false)
                {
                    btnFirefoxResult.NormalIcon = (Image)Properties.Resources.dis_fireFox;
                    btnFirefoxResult.DownIcon = (Image)(Properties.Resources.dis_fireFox);
                    btnFirefoxResult.HoverIcon = (Image)Properties.Resources.dis_fireFox;
                    DisableResultTabBtn(btnFirefoxResult);
                }
                else if (cGlobal.oWhat2Search.ScanOptions.Firefox)
                {
                    btnFirefoxResult.Enabled = true;
                    btnFirefoxResult.NormalIcon = (Image)Properties.Resources.fireFox;
                    btnFirefoxResult.DownIcon = (Image)Properties.Resources.fireFox;
                    btnFirefoxResult.HoverIcon = (Image)Properties.Resources.fireFox;
                }
                else
                {
                    btnFirefoxResult.NormalIcon = (Image)Properties.Resources.dis_fireFox;
                    btnFirefoxResult.DownIcon = (Image)Properties.Resources.dis_fireFox;
                    btnFirefoxResult.HoverIcon = (Image)Properties.Resources.dis_fireFox;
                    DisableResultTabBtn(btnFirefoxResult);
                }

                var oG = new cGoogleChrome();
                if (oG.Installed == false)
                {
                    btnChromeResult.NormalIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    btnChromeResult.DownIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    btnChromeResult.HoverIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    DisableResultTabBtn(btnChromeResult);
                }
                else if (cGlobal.oWhat2Search.ScanOptions.Chrome)
                {
                    btnChromeResult.Enabled = true;
                    btnChromeResult.NormalIcon = (Image)Properties.Resources.Chrome_icon;
                    btnChromeResult.DownIcon = (Image)Properties.Resources.Chrome_icon;
                    btnChromeResult.HoverIcon = (Image)Properties.Resources.Chrome_icon;
                }
                else
                {
                    btnChromeResult.NormalIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    btnChromeResult.DownIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    btnChromeResult.HoverIcon = (Image)Properties.Resources.dis_Chrome_icon;
                    DisableResultTabBtn(btnChromeResult);
                }

                var oOpera = new ElreTia.cOpera();
                if (oOpera.IsInstalled() == false)
                {
                    btnOperaResult.NormalIcon = (Image)Properties.Resources.dis_opera;
                    btnOperaResult.DownIcon = (Image)Properties.Resources.dis_opera;
                    btnOperaResult.HoverIcon = (Image)Properties.Resources.dis_opera;
                    DisableResultTabBtn(btnOperaResult);
                }
                else if (cGlobal.oWhat2Search.ScanOptions.Opera)
                {
                    btnOperaResult.Enabled = true;
                    btnOperaResult.NormalIcon = (Image)Properties.Resources.opera;
                    btnOperaResult.DownIcon = (Image)Properties.Resources.opera;
                    btnOperaResult.HoverIcon = (Image)Properties.Resources.opera;
                }
                else
                {
                    btnOperaResult.NormalIcon = (Image)Properties.Resources.dis_opera;
                    btnOperaResult.DownIcon = (Image)Properties.Resources.dis_opera;
                    btnOperaResult.HoverIcon = (Image)Properties.Resources.dis_opera;
                    DisableResultTabBtn(btnOperaResult);
                }

                if (cOutlook.IsOutlookInstalled() == false)
                {
                    btnMSOutlookResult.NormalIcon = (Image)Properties.Resources.dis_MSoutlook;
                    btnMSOutlookResult.DownIcon = (Image)Properties.Resources.dis_MSoutlook;
                    btnMSOutlookResult.HoverIcon = (Image)Properties.Resources.dis_MSoutlook;
                    DisableResultTabBtn(btnMSOutlookResult);
                }
                else if (cGlobal.oWhat2Search.ScanOptions.Outlook)
                {
                    btnMSOutlookResult.Enabled = true;
                    btnMSOutlookResult.NormalIcon = (Image)Properties.Resources.MSoutlook;
                    btnMSOutlookResult.DownIcon = (Image)Properties.Resources.MSoutlook;
                    btnMSOutlookResult.HoverIcon = (Image)Properties.Resources.MSoutlook;
                }
                else
                {
                    btnMSOutlookResult.NormalIcon = (Image)Properties.Resources.dis_MSoutlook;
                    btnMSOutlookResult.DownIcon = (Image)Properties.Resources.dis_MSoutlook;
                    btnMSOutlookResult.HoverIcon = (Image)Properties.Resources.dis_MSoutlook;

                    DisableResultTabBtn(btnMSOutlookResult);
                }

                if (cGlobal.oWhat2Search.ScanOptions.FileSystem)
                {
                    btnFileSystemResult.Enabled = true;
                    btnFileSystemResult.NormalIcon = (Image)Properties.Resources.fileSystem;
                    btnFileSystemResult.DownIcon = (Image)Properties.Resources.fileSystem;
                    btnFileSystemResult.HoverIcon = (Image)Properties.Resources.fileSystem;
                }
                else
                {
                    btnFileSystemResult.NormalIcon = (Image)Properties.Resources.dis_fileSystem;
                    btnFileSystemResult.DownIcon = (Image)Properties.Resources.dis_fileSystem;
                    btnFileSystemResult.HoverIcon = (Image)Properties.Resources.dis_fileSystem;
                    DisableResultTabBtn(btnFileSystemResult);
                }

                if (cGlobal.oWhat2Search.ScanOptions.Registry)
                {
                    btnRegistryResult.Enabled = true;
                    btnRegistryResult.NormalIcon = (Image)Properties.Resources.registry_icon1;
                    btnRegistryResult.DownIcon = (Image)Properties.Resources.registry_icon1;
                    btnRegistryResult.HoverIcon = (Image)Properties.Resources.registry_icon1;
                }
                else
                {
                    btnRegistryResult.NormalIcon = (Image)Properties.Resources.dis_registry_icon1;
                    btnRegistryResult.DownIcon = (Image)Properties.Resources.dis_registry_icon1;
                    btnRegistryResult.HoverIcon = (Image)Properties.Resources.dis_registry_icon1;
                    DisableResultTabBtn(btnRegistryResult);
                }

                ksqGZBfepyA();

                dataGridView6.Visible = dataGridView4.Visible = dataGridView5.Visible = dataGridView2.Visible = dataGridView3.Visible = dataGridView1.Visible = true;
                dataGridView8.Enabled = dataGridView7.Enabled = dataGridView10.Enabled = dataGridView9.Enabled = dataGridView6.Enabled = dataGridView4.Enabled = dataGridView5.Enabled = dataGridView2.Enabled = dataGridView3.Enabled = dataGridView1.Enabled = true;

                // force to refresh grids Auto size change
                dataGridView1.PerformLayout();
                dataGridView3.PerformLayout();
                dataGridView2.PerformLayout();
                dataGridView5.PerformLayout();
                dataGridView4.PerformLayout();
                dataGridView6.PerformLayout();
                dataGridView9.PerformLayout();
                dataGridView10.PerformLayout();
                dataGridView7.PerformLayout();
                dataGridView8.PerformLayout();
                tV6G0XRmtSO.Visible = true;
            }
            catch ( Exception ex )
            {
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(268284), ex.Message);
            }
        }
    }
}
