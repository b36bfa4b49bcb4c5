/*
 * Shows an update offer as an HTML page from embedded resources inside a borderless web browser
 * form with no taskbar button, and lets that page's script drive the form. The constructor loads
 * the page and exposes the form to script. When loading completes, selection-disabling script and
 * CSS are injected and the page's language setup function is called. Page script then calls the
 * public methods to close, accept the download, or open the EULA or privacy URLs. DownloadOffer
 * records the outcome for whoever shows the form, and each step logs failures instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex.Nags
{
    [ComVisibleAttribute(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public partial class frmUpdateOffer_APC : Form
    {
        /// <summary>
        /// DownloadOffer starts false, so a form closed any way other than through Download reports
        /// the offer as declined.
        /// </summary>
        public frmUpdateOffer_APC()
        {
            try
            {
                InitializeComponent();
                DownloadOffer = false;
                webBrowser1.AllowWebBrowserDrop = false;
                webBrowser1.IsWebBrowserContextMenuEnabled = true;
                webBrowser1.WebBrowserShortcutsEnabled = false;
                // Exposing the form here lets page script call CloseMain, Download, EULAClick and
                // PPClick, which relies on the class being COM-visible.
                webBrowser1.ObjectForScripting = this;
                webBrowser1.ScriptErrorsSuppressed = cGlobal.bSuppressJavaScriptError;
                // The handler is attached before the page text is assigned, so it is already in
                // place when that load completes.
                webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
                webBrowser1.DocumentText = Properties.Resources.DLG_NAG_AFTER_UPDATE_OFFER_apc;
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {                
                disableSelection();
                // Runs after the selection script and styles are injected, passing the current
                // language abbreviation as the only argument to the page's languageSetupObj
                // function.
                webBrowser1.Document.InvokeScript("languageSetupObj", new string[] { cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv });
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }     

        /// <summary>
        /// Collects the ten dialog strings in a fixed order. If a load throws, the strings gathered
        /// so far are still returned, so the array can hold fewer than ten.
        /// </summary>
        private string[] getReplacementParams()
        {
            List<string> _retval = new List<string>();

            try
            {
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_DEFAULT_MSG"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_APPNAME"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_HEADING"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_SUBHEADING"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_MSG"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_YES"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_CLICK_DOWNLOAD"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_NO"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_CLOSE"));
                _retval.Add(cResourceManager.LoadString("STR_DLGUPDATE_ACTION"));

            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }

            return _retval.ToArray();
        }

        private void disableSelection()
        {
            try
            {
                HtmlElement _head = webBrowser1.Document.GetElementsByTagName("head")[0];
                HtmlElement _scriptEl = webBrowser1.Document.CreateElement("script");
                // If no element has the id disable_selection, the next line throws. The exception
                // is logged, and the stylesheet below is then never added.
                HtmlElement _element = webBrowser1.Document.GetElementById("disable_selection");
                // Sets the text property through reflection on the underlying DOM object,
                // replacing that element's contents with the DisableSelection resource.
                _element.DomElement.GetType().InvokeMember("text",
                    System.Reflection.BindingFlags.SetProperty, null, _element.DomElement,
                    new object[] { Properties.Resources.DisableSelection });
                IfacesEnumsStructsClasses.IHTMLDocument2 _htmlDocument = (IfacesEnumsStructsClasses.IHTMLDocument2)webBrowser1.Document.DomDocument;
                // An empty URL with index 0 creates a new, empty stylesheet, whose text is then
                // filled from the RCP resource.
                IfacesEnumsStructsClasses.IHTMLStyleSheet _htmlDocument2 = (IfacesEnumsStructsClasses.IHTMLStyleSheet)_htmlDocument.createStyleSheet("", 0);
                _htmlDocument2.cssText = Properties.Resources.RCP;
               
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public bool DownloadOffer { get; set; }

        /// <summary>
        /// Closes without touching DownloadOffer, so it stays false unless Download ran first.
        /// </summary>
        public void CloseMain(bool nUrlHit = true)
        {
            try            
            {
                Close();
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }

        public void Download()
        {
            try
            {
                // Set before Close so the value is already true when the caller inspects it after
                // the form has closed.
                DownloadOffer = true;
                Close();
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }

        public void EULAClick()
        {
            try
            {
                string _url = Convert.ToString(ConfigurationManager.AppSettings["EULA_URL"]);
                // For example, an EULA_URL of x and a language code of en gives "x?h1=en", which
                // is opened with the system's default handler.
                string _lang = String.Format("h1={0}", cGlobalSettings.oScanSettings.LanguageCode);
                Process.Start(String.Format("{0}?{1}", _url, _lang));
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }

        public void PPClick()
        {
            try
            {
                string _url = Convert.ToString(ConfigurationManager.AppSettings["PP_URL"]);
                // Opens the configured privacy URL as it stands, with no language query added; a
                // failed start is only logged.
                Process.Start(_url);
            }
            catch (Exception _ex)
            {
                cGlobal.Logger.WriteLog(String.Format("{0} - {1}", Name, _ex.Message));
            }
        }
    }
}
