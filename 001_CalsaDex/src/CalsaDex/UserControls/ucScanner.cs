/*
 * Builds and refreshes the results screen of a scanner user control, with one result tab button
 * per source: Internet Explorer or Edge, Firefox, Chrome, Opera, Outlook, the file system and the
 * registry. The constructor first resets every field to a known value. Inside one try block it
 * then sets fonts and localized labels, turns off automatic grid columns and runs the setup
 * helpers in a fixed order. UpdateResultTabs first moves itself onto the main form's UI thread if
 * needed. It then enables every tab button and turns each one back off when its source is not
 * installed or not selected in cGlobal.oWhat2Search.ScanOptions. InitControl links the control to
 * the shared main form when none is registered yet.
 */
using System.Diagnostics;
using System.ServiceModel;
using CalsaDex.lang;
using System.Windows.Forms;
using ElreTia;
using System.Xml.Serialization;
using Microsoft.Win32.TaskScheduler;
using System.Collections;
using System;
using CalsaDex.Properties;
using System.Security.Cryptography;
using System.Diagnostics.Contracts;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        /// <summary>
        /// Public view of count3: get returns it and set overwrites it with no checks, so a caller
        /// can set negative values. The constructor starts it at 0.
        /// </summary>
        public int m_TotalItemCount
        {
            get
            {
                return count3;
            }
            set
            {
                count3 = value;
            }
        }

        private void CreateDrawingObjects()
        {
        }

        /// <summary>
        /// Registers the parent as the shared main form only when none is set yet, so a form
        /// registered earlier is kept. This code runs outside the try, so a parent that is not a
        /// frmMains makes the cast throw InvalidCastException back to the caller. A control with no
        /// parent stores null, and the next call checks again.
        /// </summary>
        public void InitControl()
        {
            if (cGlobal.MainForm == null)
            {
                cGlobal.MainForm = (frmMains)this.Parent;
            }

            try
            {

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies the global Logging and Area settings onto this control's logger and tags its
        /// entries with the class name, so log lines from here can be told apart.
        /// </summary>
        private void InitializeLogger()
        {
            logger.Logging = cGlobal.Logging;
            logger.Area = cGlobal.Area;
            logger.ClassName = "ucScanner";
        }

        /// <summary>
        /// Every field is set before InitializeComponent runs, so the helpers called later always
        /// see known values. Grid headers, source objects and tables start as null, the hashtables,
        /// dialog, context menu, tooltip, stopwatch and logger are created here, and the item
        /// counters start at zero.
        /// </summary>
        public ucScanner()
        {
            activeRowTracker = null;
            gridHeader1 = null;
            gridHeader2 = null;
            gridHeader3 = null;
            gridHeader4 = null;
            gridHeader5 = null;
            gridHeader6 = null;
            gridHeader7 = null;
            gridHeader8 = null;
            gridHeader9 = null;
            gridHeader10 = null;
            gridHeader11 = null;
            gridHeader12 = null;
            gridHeader13 = null;
            hashtable1 = new System.Collections.Hashtable();
            transDialog = new frmShowTransDialog();
            internetExplorer = null;
            outlook = null;
            thunderbird = null;
            fireFox = null;
            outlookExpress = null;
            windowsMail = null;
            fileSystem = null;
            registry = null;
            googleChrome = null;
            scanning = null;
            contentUpdater = null;
            shredder = null;
            rar = null;
            unrar = null;
            hashtable2 = new System.Collections.Hashtable();
            flag1 = false;
            flag2 = false;
            text1 = String.Empty;
            flag3 = false;
            flag4 = false;
            flag5 = false;
            count1 = -2;
            count2 = -2;
            count3 = 0;
            m_DeletedItemCount = 0;
            m_RedactedItemCount = 0;
            m_EncryptedItemCount = 0;
            m_ExclusionItemCount = 0;
            flag7 = false;
            contextMenu1 = new ContextMenu();
            m_ScanSilently = false;
            oIETable = null;
            oFFTable = null;
            oOETable = null;
            oMSTable = null;
            oTBTable = null;
            oFSTable = null;
            oRGTable = null;
            oChromeTable = null;
            oChromeCCTable = null;
            oOperaTable = null;
            oOperaCCTable = null;
            flag8 = false;
            flag9 = true;
            count4 = 1;
            toolTip1 = new ToolTip();
            utility = null;
            logger = new ElreTia.cLogger();

            count5 = byte.MaxValue;
            flag10 = true;
            count6 = 1;
            count7 = 10;
            stopwatch = new Stopwatch();
            count8 = 0;
            flag11 = false;
            flag12 = false;
            flag13 = false;
            flag14 = false;
            flag15 = false;
            text2 = string.Empty;
            flag16 = false;

            // All UI setup shares this one try. If any step throws, the steps after it are skipped
            // and the control is left partly set up, and only a log line records the error.
            try
            {
                InitializeComponent();
                setFonts();
                btnColor();
                // Fills the placeholder of the localized text with 0, so the threat and vendor
                // labels show a zero count until results arrive.
                lblScanningThreat.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("txtScanningThreat"), 0);

                lblProductName.Text = cGlobal.GetProductName();
                lblVendorDetected.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("txtsiVendorDetected"), 0);

                this.Text = cGlobal.GetProductName();

                btnReScan.Text = CalsaDex.lang.cResourceManager.LoadString("cmdScanAgain");
                btnReport.Text = CalsaDex.lang.cResourceManager.LoadString("report_cmd");

                SetLanguageText();

                /*
                 * initialize the datagrid views so that auto generate colum settings is removed upon initialization.
                 */
                dataGridView1.AutoGenerateColumns = false;
                // With AutoGenerateColumns off, binding a data source to these grids adds no
                // columns of its own. Only the columns set up by the designer or by
                // InitializeResultViews appear.
                dataGridView2.AutoGenerateColumns = false;
                dataGridView9.AutoGenerateColumns = false;
                dataGridView10.AutoGenerateColumns = false;
                dataGridView3.AutoGenerateColumns = false;
                dataGridView4.AutoGenerateColumns = false;
                dataGridView5.AutoGenerateColumns = false;
                dataGridView6.AutoGenerateColumns = false;
                dataGridView7.AutoGenerateColumns = false;
                dataGridView8.AutoGenerateColumns = false;

                InitializeScanSettings();
                InitializeResultViews();
                EnableDoubleBuffering();

                bool result = true;

                // The Outlook Express and Windows Mail result button and panel are hidden here
                // every time, whatever the OS or options.
                this.btnOEWinMailResult.Visible = false;
                this.pnlOEWinMailResult.Visible = false;

                // result is overwritten here, so its starting value of true is never read. It is
                // true only when the reported OS major version is exactly 10.
                result = (System.Environment.OSVersion.Version.Major == 10);

                if (result)
                {
                    // On major version 10 the IE result button is labeled and drawn as Edge, and
                    // otherwise as Internet Explorer. UpdateResultTabs repeats this choice a few
                    // steps later and may switch to the grayed icon.
                    btnIEResult.Text = CalsaDex.lang.cResourceManager.LoadString("btn_edge");
                    btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.microsoft_edge_icon;
                }
                else
                {
                    btnIEResult.Text = CalsaDex.lang.cResourceManager.LoadString("iesettings1");
                    btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.ie;
                }

                SetupMailResultGrid();
                // Runs after the IE button text and icons are set, so its install and scan-option
                // checks decide the final icon and enabled state of each tab button.
                UpdateResultTabs();

                // The Thunderbird result button and panel are hidden before its options are set
                // up, so the user never sees that tab here.
                btnThunderbirdResult.Visible = false;
                pnlThunderbirdResult.Visible = false;
                InitializeThunderbirdOptions();

                AddContextMenu();
                hgyGpji9EKj();
                InitializeTimers();

                // Called directly with a null sender and null event args to sync the first tab's
                // state. The handler must therefore not use either argument.
                OnResultTabChanged(null, null);

                utility = new cUtility(this);

                // The logger is configured only this late. An exception thrown before this line is
                // written through a logger that has not yet received the global Logging and Area
                // settings.
                InitializeLogger();
                CreateDrawingObjects();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Error  ctor(): " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the enabled state and icon of each result tab button. The choice depends on whether
        /// the source is installed and whether it is selected in the current scan options.
        /// </summary>
        private void UpdateResultTabs()
        {
            try
            {
                if (cGlobal.MainForm != null)
                {
                    // Invoke runs this same method on the main form's thread and waits for it to
                    // finish. The return then stops the background call, so the body only ever
                    // runs on the UI thread. When MainForm is null, the body runs on the calling
                    // thread.
                    if (cGlobal.MainForm.InvokeRequired)
                    {
                        cGlobal.MainForm.Invoke(new MethodInvoker(UpdateResultTabs));
                        return;
                    }
                }
                else
                {
                    if (cGlobal.MainForm != null)
                    {
                        if (cGlobal.MainForm.InvokeRequired)
                        {
                            cGlobal.MainForm.Invoke(new MethodInvoker(UpdateResultTabs));
                            return;
                        }
                    }
                }


                // Every tab button is enabled first. The sections below only gray out and disable
                // the sources that are missing or not selected.
                this.btnFileSystemResult.Enabled = this.btnFirefoxResult.Enabled = this.btnIEResult.Enabled = this.btnMSOutlookResult.Enabled = this.btnRegistryResult.Enabled = this.btnThunderbirdResult.Enabled = this.btnChromeResult.Enabled = this.btnOperaResult.Enabled = true;

                // Every result grid is disabled here and nothing in this method turns them back
                // on. The four resultTabButton controls are enabled here as well.
                this.dataGridView1.Enabled = this.dataGridView3.Enabled = this.dataGridView2.Enabled = this.dataGridView5.Enabled = this.dataGridView4.Enabled = this.dataGridView6.Enabled = this.dataGridView9.Enabled = this.dataGridView10.Enabled = this.dataGridView7.Enabled = this.dataGridView8.Enabled = false;
                this.resultTabButton3.Enabled = this.resultTabButton1.Enabled = true;
                this.resultTabButton4.Enabled = this.resultTabButton2.Enabled = true;
                // For IE or Edge only the scan option counts, with no install check. Example: on
                // Windows 10 with InternetExplorer off, the button gets dis_microsoft_edge_icon
                // and goes to DisableResultTabBtn.
                if (cGlobal.oWhat2Search.ScanOptions.InternetExplorer)
                {
                    if (System.Environment.OSVersion.Version.Major == 10)
                    {
                        btnIEResult.Enabled = true;
                        btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.microsoft_edge_icon;
                    }
                    else
                    {
                        btnIEResult.Enabled = true;
                        btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.ie;
                    }
                }
                else
                {
                    if (System.Environment.OSVersion.Version.Major == 10)
                    {
                        btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.dis_microsoft_edge_icon;
                        DisableResultTabBtn(btnIEResult);
                    }
                    else
                    {
                        btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = CalsaDex.Properties.Resources.dis_ie;
                        DisableResultTabBtn(btnIEResult);
                    }
                }

                // A new detector is built on each call. It gets the lowercased language
                // abbreviation before Installed is read, but only when language settings exist,
                // and otherwise its own default code stays.
                cFireFox FForiginal = new cFireFox();

                string langCode;
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    langCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    FForiginal.strLanguageCode = langCode;
                }


                // A missing Firefox install disables the tab even when the scan option asks for
                // Firefox. The option is only checked when Firefox is installed.
                if (!FForiginal.Installed)
                {
                    this.btnFirefoxResult.NormalIcon = this.btnFirefoxResult.HoverIcon = this.btnFirefoxResult.DownIcon = CalsaDex.Properties.Resources.dis_fireFox;
                    DisableResultTabBtn(btnFirefoxResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Firefox)
                    {
                        btnFirefoxResult.Enabled = true;
                        btnFirefoxResult.NormalIcon = btnFirefoxResult.HoverIcon = btnFirefoxResult.DownIcon = CalsaDex.Properties.Resources.fireFox;
                    }
                    else
                    {
                        this.btnFirefoxResult.NormalIcon = this.btnFirefoxResult.HoverIcon = this.btnFirefoxResult.DownIcon = CalsaDex.Properties.Resources.dis_fireFox;
                        DisableResultTabBtn(btnFirefoxResult);
                    }
                }

                // Chrome follows the same order as Firefox: first the install check, then the scan
                // option. When Chrome is installed but not selected, Enabled is set to false
                // before DisableResultTabBtn runs.
                var cGoogleChromeO = new ElreTia.cGoogleChrome();
                if (!cGoogleChromeO.Installed)
                {
                    this.btnChromeResult.NormalIcon = this.btnChromeResult.HoverIcon = this.btnChromeResult.DownIcon = CalsaDex.Properties.Resources.dis_Chrome_icon;
                    DisableResultTabBtn(btnChromeResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Chrome)
                    {
                        btnChromeResult.Enabled = true;
                        btnChromeResult.NormalIcon = btnChromeResult.HoverIcon = btnChromeResult.DownIcon = CalsaDex.Properties.Resources.Chrome_icon;
                    }
                    else
                    {
                        btnChromeResult.Enabled = false;
                        this.btnChromeResult.NormalIcon = this.btnChromeResult.HoverIcon = this.btnChromeResult.DownIcon = CalsaDex.Properties.Resources.dis_Chrome_icon;
                        DisableResultTabBtn(btnChromeResult);
                    }
                }

                // Opera is detected through the IsInstalled method instead of a property. Each
                // branch calls Invalidate so the button repaints with its new icon right away.
                var cOperaDetectionO = new ElreTia.cOpera();
                if (!cOperaDetectionO.IsInstalled())
                {
                    this.btnOperaResult.NormalIcon = this.btnOperaResult.HoverIcon = this.btnOperaResult.DownIcon = CalsaDex.Properties.Resources.dis_opera;
                    DisableResultTabBtn(btnOperaResult);

                    this.btnOperaResult.Invalidate();
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Opera)
                    {
                        btnOperaResult.Enabled = true;
                        btnOperaResult.NormalIcon = btnOperaResult.HoverIcon = btnOperaResult.DownIcon = CalsaDex.Properties.Resources.opera;
                        this.btnOperaResult.Invalidate();
                    }
                    else
                    {
                        btnOperaResult.Enabled = false;
                        this.btnOperaResult.NormalIcon = this.btnOperaResult.HoverIcon = this.btnOperaResult.DownIcon = CalsaDex.Properties.Resources.dis_opera;
                        DisableResultTabBtn(btnOperaResult);

                        this.btnOperaResult.Invalidate();
                    }
                }

                // Outlook is checked through a static method, so no object is created for it. Only
                // the not-selected branch forces a repaint with Invalidate.
                if (!cOutlook.IsOutlookInstalled())
                {
                    this.btnMSOutlookResult.NormalIcon = this.btnMSOutlookResult.HoverIcon = this.btnMSOutlookResult.DownIcon = CalsaDex.Properties.Resources.dis_MSoutlook;
                    DisableResultTabBtn(btnMSOutlookResult);
                }
                else
                {
                    if (cGlobal.oWhat2Search.ScanOptions.Outlook)
                    {
                        btnMSOutlookResult.Enabled = true;
                        btnMSOutlookResult.NormalIcon = btnMSOutlookResult.HoverIcon = btnMSOutlookResult.DownIcon = CalsaDex.Properties.Resources.MSoutlook;
                    }
                    else
                    {
                        this.btnMSOutlookResult.NormalIcon = this.btnMSOutlookResult.HoverIcon = this.btnMSOutlookResult.DownIcon = CalsaDex.Properties.Resources.dis_MSoutlook;
                        DisableResultTabBtn(btnMSOutlookResult);

                        this.btnMSOutlookResult.Invalidate();
                    }
                }

                // The file system and the registry have no install check, so only their scan
                // options decide the icon and enabled state.
                if (cGlobal.oWhat2Search.ScanOptions.FileSystem)
                {
                    btnFileSystemResult.Enabled = true;
                    btnFileSystemResult.NormalIcon = btnFileSystemResult.HoverIcon = btnFileSystemResult.DownIcon = CalsaDex.Properties.Resources.fileSystem;
                }
                else
                {
                    this.btnFileSystemResult.NormalIcon = this.btnFileSystemResult.HoverIcon = this.btnFileSystemResult.DownIcon = CalsaDex.Properties.Resources.dis_fileSystem;
                    DisableResultTabBtn(btnFileSystemResult);
                }
                if (cGlobal.oWhat2Search.ScanOptions.Registry)
                {
                    btnRegistryResult.Enabled = true;
                    btnRegistryResult.NormalIcon = btnRegistryResult.HoverIcon = btnRegistryResult.DownIcon = CalsaDex.Properties.Resources.registry_icon1;
                }
                else
                {
                    this.btnRegistryResult.NormalIcon = this.btnRegistryResult.HoverIcon = this.btnRegistryResult.DownIcon = CalsaDex.Properties.Resources.dis_registry_icon1;
                    DisableResultTabBtn(btnRegistryResult);
                }

            }
            catch (Exception ex)
            {
                // The error is logged under the name SetResultButtonsState. Buttons updated before
                // the exception keep their new state, and the rest stay enabled from the reset at
                // the top.
                logger.WriteLog("Error SetResultButtonsState()", ex.Message);
            }


        }
    }
}
