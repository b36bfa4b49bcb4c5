/*
 * Shows a borderless, centred window whose whole client area is an embedded browser showing an
 * HTML page taken from the application resources, and lets that page's script drive the form. The
 * constructor registers the form as the browser's scripting object, so the page can call the
 * public methods CloseMain, Download, EULAClick and PPClick. After the page loads,
 * selection-blocking script and CSS are injected and the page's SetLangCode function receives the
 * current language abbreviation. The caller reads DownloadOffer once the window has closed; it is
 * true only if the page called Download. The constructor and the script-facing methods catch
 * exceptions and log them with the form's Name rather than rethrowing.
 */
using ElreTia;
using IfacesEnumsStructsClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using CalsaDex.lang;
using System.Configuration;

namespace CalsaDex.Nags
{
    /// <summary>
    /// Class used to show the Advanced Scan Profiles offer page
    /// </summary>
    [ComVisibleAttribute(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class frmUpdateOffer_ASP : Form
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public frmUpdateOffer_ASP()
        {
            try
            {
                InitializeComponent();

                // Reset before any page content exists, so closing the window by any route other
                // than Download leaves the answer as false.
                this.DownloadOffer = false;

                oBrowser.AllowWebBrowserDrop = false;
                // The right-click menu stays available while the browser's own keyboard shortcuts
                // are turned off on the next line.
                oBrowser.IsWebBrowserContextMenuEnabled = true;
                oBrowser.WebBrowserShortcutsEnabled = false;
                // Makes this form the page's window.external object; this relies on the class
                // being COM-visible, and without that the page's calls into the form fail.
                oBrowser.ObjectForScripting = this;
                oBrowser.ScriptErrorsSuppressed = cGlobal.bSuppressJavaScriptError;
                // Work is deferred to DocumentCompleted because the Document and its elements are
                // not available until loading finishes.
                oBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler((object oSender, WebBrowserDocumentCompletedEventArgs e) =>
                {
                    try
                    {
                        this.DisableSelection();

                        // If the page has no SetLangCode function or the language settings are not
                        // ready, the exception is logged here and the form still shows.
                        this.oBrowser.Document.InvokeScript("SetLangCode", new string[] { cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv });
                    }
                    catch (Exception ex)
                    {
                        cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
                    }
                });

                // Assigned only after the handler is attached, because loading the text raises
                // DocumentCompleted and the handler must already be in place.
                oBrowser.DocumentText = Properties.Resources.DLG_NAG_AFTER_UPDATE_OFFER_ASP;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }

        #endregion

        #region Designer
        /// <summary>
        /// Nothing is added to this container in InitializeComponent, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser oBrowser;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.oBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // oBrowser
            // 
            this.oBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oBrowser.Location = new System.Drawing.Point(0, 0);
            this.oBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.oBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.oBrowser.Name = "oBrowser";
            this.oBrowser.ScrollBarsEnabled = false;
            this.oBrowser.Size = new System.Drawing.Size(746, 466);
            this.oBrowser.TabIndex = 1;
            // 
            // frmUpdateOffer_ASP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(746, 466);
            this.Controls.Add(this.oBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUpdateOffer_ASP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUpdateOffer_ASP";
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Backing field for DownloadOffer, written only by the constructor and Download.
        /// </summary>
        private bool m_bDownloadOffer;
        #endregion

        #region Properties
        /// <summary>
        /// Determines if the user wants to download the Scan Profiles
        /// </summary>
        public bool DownloadOffer
        {
            get { return m_bDownloadOffer; }
            set { m_bDownloadOffer = value; }
        }
        #endregion

        #region JS Callback Functions
        /// <summary>
        /// Gets an array with the language resources
        /// </summary>
        /// <returns></returns>
        private string[] GetLanguageResources()
        {
            // The list is created outside the try block, so a failed lookup still returns the
            // strings loaded before it, in the order below; for example, a failure on the fourth
            // key returns three strings.
            List<string> oResources = new List<string>();
            try
            {
                oResources.Add(cResourceManager.LoadString("btnBuyNow"));
                oResources.Add(cResourceManager.LoadString("btnCancel"));
                oResources.Add(cResourceManager.LoadString("btnDownloadNow"));
                oResources.Add(cResourceManager.LoadString("btnNo"));
                oResources.Add(cResourceManager.LoadString("btnYes"));
                oResources.Add(cResourceManager.LoadString("cmdEULA"));
                oResources.Add(cResourceManager.LoadString("cmdPP"));
                oResources.Add(cResourceManager.LoadString("DLG_MFP_NAG_AFTER_UPDATE_OFFER"));
                oResources.Add(cResourceManager.LoadString("DLG_MFP_NAG_AFTER_UPDATE_OFFER_SUB"));
                oResources.Add(cResourceManager.LoadString("lblOR"));
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
            return oResources.ToArray();
        }

        /// <summary>
        /// Used to disable the default shortcuts of text selection
        /// </summary>
        private void DisableSelection()
        {
            try
            {
                HtmlElement head = oBrowser.Document.GetElementsByTagName("head")[0];
                HtmlElement scriptEl = oBrowser.Document.CreateElement("script");

                // The script text goes into an element with this id that already exists in the
                // page; if it is missing, element is null, the cast throws, and the stylesheet
                // below is not added either.
                HtmlElement element = oBrowser.Document.GetElementById("siaDisabledSelectionScript");
                ((IHTMLScriptElement)element.DomElement).text = Properties.Resources.DisableSelection;

                //Disable CSS mouse selection
                IHTMLDocument2 doc = (IHTMLDocument2)oBrowser.Document.DomDocument;
                // Adds a new style sheet with no URL to the loaded document, then fills it with
                // the CSS from the RCP resource.
                IHTMLStyleSheet ss = (IHTMLStyleSheet)doc.createStyleSheet("", 0);
                ss.cssText = Properties.Resources.RCP;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }
        #endregion

        #region JS Functions
        /// <summary>
        /// Closes the form
        /// </summary>
        public void CloseMain(bool nUrlHit = true)
        {
            try
            {
                // Only closes the form; DownloadOffer keeps its value, so a cancel from the page
                // is read as false.
                this.Close();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }

        /// <summary>
        /// Accepts the offered download and closes the form
        /// </summary>
        public void Download()
        {
            try
            {
                // Set before Close so that any code reacting to the close already sees the
                // accepted offer.
                this.DownloadOffer = true;

                this.Close();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }

        /// <summary>
        /// Launches the EULA URL
        /// </summary>
        public void EULAClick()
        {
            try
            {
                // The language code is appended with no separator, so the configured EULA URL must
                // end where the code belongs; a base ending in "lang=" with code "en" becomes
                // "...lang=en".
                string sEULA = Convert.ToString(ConfigurationManager.AppSettings["EULAUrl"]);
                string sLang = String.Format("{0}", cGlobalSettings.oScanSettings.LanguageCode);

                // Process.Start passes the URL to the shell, which opens it in the default
                // browser, not in this form.
                Process.Start(String.Format("{0}{1}", sEULA, sLang));
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }

        /// <summary>
        /// Launches the Privacy Policy URL
        /// </summary>
        public void PPClick()
        {
            try
            {
                string sPP = Convert.ToString(ConfigurationManager.AppSettings["PivacyPolicyUrl"]);

                // The privacy URL is opened exactly as configured, with no language code added,
                // unlike the EULA link.
                Process.Start(sPP);
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0}: {1}", this.Name, ex.Message));
            }
        }
        #endregion
    }
}
