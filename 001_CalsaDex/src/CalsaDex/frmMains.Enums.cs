/*
 * Holds the frmMains enums and the delegate type, plus the routine that shows or hides a scanning
 * loader over the scanner screen. The loader control is created on first use and kept in the
 * loader field, so later calls reuse the same instance. Showing disables the scanner's bottom
 * panel, the Go button and the per-source result buttons, and also disables the four tab controls.
 * Hiding reverses only part of that. Both paths need oScannerUI to be set.
 */
#region NameSpace Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;
using ElreTia;
using System.Web;
using CalsaDex.lang;
using System.Web.Services.Protocols;

using System.Data.SqlClient;

using Newtonsoft.Json.Linq;
using CalsaDex.UserControls;


using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using CalsaDex.Properties;
#endregion

namespace CalsaDex
{
    /// <summary>
    /// Main form
    /// </summary>
    public partial class frmMains : Form
    {
        #region Public enums
        /// <summary>
        /// The Browser Type
        /// </summary>
        public enum BrowserType
        {
            IE,
            EDGE,
            CHROME,
            OPERA,
            FIREFOX
        }

        /// <summary>
        /// multiple form in single mainform so 
        /// this enum name for each screen to differentiate it.
        /// </summary>
        public enum eScreenName
        {
            /// <summary>
            /// Numbering starts at 1, so idTabButtonAbout is 13 and the value 0 names no screen.
            /// </summary>
            idTabButtonHome = 1,
            idTabButtonSecureVault,
            idTabButtonSettings,
            idTabButtonRegister,
            idTabButtonScanner,
            idTabButtonLoadLastScan,
            idTabButtonSummary,
            idTabButtonOneDayAfterClean,
            idTabUtilitiesKit,
            idTabButtonAdminSetup,
            idTabButtonResult,
            idTabButtonBuyNow,
            idTabButtonAbout
        };

        /// <summary>
        /// Members take 0 through 5. The last one, enumVaultSearchCols, equals 5, which is the
        /// number of members before it.
        /// </summary>
        public enum enumWhat2search_gvVaultSearchEnum
        {
            enumVaultSearchImageCol, enumVaultSearchCategory,
            enumVaultSearchTypeId, enumVaultSearchTypeName, enumVaultSearchSearch, enumVaultSearchCols
        };

        public enum enumSetps
        {
            /// <summary>
            /// Steps are numbered 0 to 4 in declaration order, from welcome through finish.
            /// </summary>
            enumSWelcome,
            enumSScanType,
            enumSScanArea,
            enumSScanResult,
            enumSFinish
        };
        #endregion

        #region Public delegate

        public delegate void delPhoneno(cPhoneNoDetails PhoneDetails);

        #endregion
        private void ShowAndHideScanningLoader(bool show)
        {
            if (show == true)
            {
                // The loader is created lazily and then kept, so showing again reuses the same
                // control.
                if (loader == null)
                {
                    loader = new ucLoader();
                }
                // Without a scanner screen, nothing is disabled and the loader is not displayed,
                // though it has already been created.
                if (oScannerUI != null)
                {
                    oScannerUI.cplScanningBottom.Enabled = false;
                    // The Go button is made visible but disabled, so it appears greyed out during
                    // the scan.
                    oScannerUI.Scan_Result_btnGo.Visible = true;
                    oScannerUI.Scan_Result_btnGo.Enabled = false;
                    oScannerUI.Scan_Result_btnGo.Invalidate();
                    oScannerUI.btnIEResult.Enabled = false;
                    oScannerUI.btnFirefoxResult.Enabled = false;
                    oScannerUI.btnChromeResult.Enabled = false;
                    oScannerUI.btnMSOutlookResult.Enabled = false;
                    oScannerUI.btnFileSystemResult.Enabled = false;
                    oScannerUI.btnRegistryResult.Enabled = false;

                    // The tab controls are changed through UIThread, which marshals each change
                    // onto the form's thread and waits for it. The scanner controls above are set
                    // directly.
                    this.UIThread(delegate
                    {
                        cNBWelcome.Enabled = false;

                    });
                    this.UIThread(delegate
                    {
                        cSecureValut.Enabled = false;

                    });
                    this.UIThread(delegate
                    {
                        cSetting.Enabled = false;

                    });
                    this.UIThread(delegate
                    {
                        cUtilityKit.Enabled = false;

                    });

                    // The animation is started only on non-standard DPI. On standard DPI the
                    // loader is shown without playing it.
                    if (cGlobal.IsStandardDpi() == false)
                    {
                        loader.PlayScanningAvi(loader.pictureBoxAVI.Handle);
                    }
                    // The fixed size and offset place the loader inside the scanner screen in that
                    // screen's own pixel coordinates.
                    loader.Size = new Size(453, 250);
                    loader.Location = new Point(260, 110);
                    oScannerUI.Controls.Add(loader);
                    loader.Visible = true;
                    loader.BringToFront();
                    loader.Show();
                }


            }

            else if (loader != null && oScannerUI != null)
            {
                // Hiding requires both the loader and the scanner screen. This path re-enables
                // only the bottom panel and the Go button; the result buttons and tab controls are
                // left as they are.
                loader.StopScanningAvi();
                loader.Visible = false;
                oScannerUI.Controls.Remove(loader);
                oScannerUI.cplScanningBottom.Enabled = true;
                oScannerUI.Scan_Result_btnGo.Enabled = true;
                oScannerUI.Scan_Result_btnGo.Invalidate();
                loader.Hide();
            }
        }
    }
}
