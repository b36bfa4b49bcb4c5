/*
 * Shows a borderless 750x491 window whose whole area is a WebBrowser rendering an HTML page held
 * in the application's resources. The form registers itself as the page's scripting object, so
 * page script reaches its public members through window.external: it can ask GetStrings for
 * localized text, or call Start25PerFreeClean, BuyNow or ShowRegistration. Each of those three
 * methods records the choice in a public flag and closes the form. When the page finishes loading,
 * the fix-now button is toggled from ShowFixNowBtn and selection-blocking script and extra CSS are
 * injected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using ElreTia;

using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;

namespace CalsaDex.Nags
{
    /// <summary>
    /// COM visibility is what lets the WebBrowser accept this form as ObjectForScripting; without
    /// it the assignment in the constructor throws and page script cannot call back into the form.
    /// </summary>
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class AfterFree24HoursCleanNag : Form
    {
        private IContainer components = null;

        private WebBrowser webBrowserMain;

        private int firstCounter;
        private int secondCounter;

        /// <summary>
        /// Set to true by both BuyNow and ShowRegistration just before closing, so it alone does
        /// not tell which of the two was chosen.
        /// </summary>
        private bool showRegistrationForm;
        private bool showFinishScreen;
        /// <summary>
        /// Read only when the page finishes loading, so its value at that moment, not at
        /// construction, decides the button's state.
        /// </summary>
        private bool showFixNowBtn;
        /// <summary>
        /// Set to true only by Start25PerFreeClean.
        /// </summary>
        private bool startFreeClean;

        public bool ShowRegistrationForm
        {
            get
            {
                return showRegistrationForm;
            }
            set
            {
                showRegistrationForm = value;
            }
        }

        public bool ShowFinishScreen
        {
            get
            {
                return showFinishScreen;
            }
            set
            {
                showFinishScreen = value;
            }
        }

        public bool ShowFixNowBtn
        {
            get
            {
                return showFixNowBtn;
            }
            set
            {
                showFixNowBtn = value;
            }
        }

        public bool StartFreeClean
        {
            get
            {
                return startFreeClean;
            }
            set
            {
                startFreeClean = value;
            }
        }

        public AfterFree24HoursCleanNag()
        {
            firstCounter = 0;
            secondCounter = 0;
            components = null;

            InitializeComponent();

            webBrowserMain.AllowWebBrowserDrop = false;
            webBrowserMain.IsWebBrowserContextMenuEnabled = true;
            webBrowserMain.WebBrowserShortcutsEnabled = false;
            webBrowserMain.ObjectForScripting = this;
            webBrowserMain.ScriptErrorsSuppressed = cGlobal.bSuppressJavaScriptError;
            // Subscribed before DocumentText is assigned so the load started by that assignment is
            // not missed.
            webBrowserMain.DocumentCompleted += webBrowserMain_DocumentCompleted;
            // Assigning DocumentText starts loading the resource HTML; the injection and button
            // toggle wait for DocumentCompleted.
            webBrowserMain.DocumentText = Resources.AfterFree24CleanNag;
            ShowFinishScreen = false;
            ShowFixNowBtn = false;
        }

        /// <summary>
        /// The result is positional: 19 strings in a fixed order, so adding, removing or reordering
        /// an entry shifts every later index. Three entries have their {#} placeholder replaced
        /// with the product description from cGlobal. Public, so page script can fetch it through
        /// window.external.
        /// </summary>
        public string[] GetStrings()
        {
            List<string> stringList = new List<string>();

            stringList.Add(cResourceManager.LoadString("IDS_S_HN_DOCUMENT_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_PAGE_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_PAGE_SUB_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_TOP_MSG"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE").Replace("{#}", cGlobal.GetProductDescription()));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE_1"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE_2"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_TIME_TO_SECURE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_1").Replace("{#}", cGlobal.GetProductDescription()));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_2"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_3"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_4"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_5"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_6"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_7").Replace("{#}", cGlobal.GetProductDescription()));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MERCHANT_COUNTRY"));
            stringList.Add(cResourceManager.LoadString("IDS_S_CNAG_PRICE_WAS"));
            stringList.Add(cResourceManager.LoadString("IDS_S_CNAG_PRICE_NOW"));
            stringList.Add(cResourceManager.LoadString("IDS_S_PNAG_CLEAN_NOW"));

            return stringList.ToArray();
        }

        private void webBrowserMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The one-element array becomes a single boolean argument to the page's
            // ToggleFixNowButton function.
            webBrowserMain.Document.InvokeScript("ToggleFixNowButton", new object[] { ShowFixNowBtn });

            // Injection needs the loaded DOM, which is why it runs here and not in the
            // constructor.
            ApplyPageCustomizations();
        }

        /// <summary>
        /// Puts selection-blocking script text from resources into the page's element with id DS,
        /// then adds a new style sheet at index 0 of the document's sheets holding the RCP resource
        /// CSS. If the page has no element with id DS, or it is not a script element, the null
        /// access or cast throws.
        /// </summary>
        private void ApplyPageCustomizations()
        {
            HtmlElement headElement = webBrowserMain.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptElement = webBrowserMain.Document.CreateElement("script");
            HtmlElement disableSelectionElement = webBrowserMain.Document.GetElementById("DS");
            ((IfacesEnumsStructsClasses.IHTMLScriptElement)disableSelectionElement.DomElement).text = Resources.DisableSelection;
            IfacesEnumsStructsClasses.IHTMLDocument2 htmlDocument = (IfacesEnumsStructsClasses.IHTMLDocument2)webBrowserMain.Document.DomDocument;
            IfacesEnumsStructsClasses.IHTMLStyleSheet styleSheet = (IfacesEnumsStructsClasses.IHTMLStyleSheet)htmlDocument.createStyleSheet("", 0);
            styleSheet.cssText = Resources.RCP;
        }

        /// <summary>
        /// Called from page script. The flag is set before Close so it is already true when closing
        /// handlers run; any exception is swallowed, so the script call never sees an error.
        /// </summary>
        public void Start25PerFreeClean()
        {
            try
            {
                StartFreeClean = true;

                this.Close();
            }
            catch (Exception)
            {
            }
        }

        public void BuyNow()
        {
            try
            {
                // If opening the link built from cGlobal.Pn2wMTs2jp throws, the catch skips the
                // flag and Close, leaving the form open and ShowRegistrationForm unchanged.
                System.Diagnostics.Process.Start(cGlobal.Pn2wMTs2jp + "/buy/ssc/pid/ids/lang/en/ref/refoff/");
                ShowRegistrationForm = true;
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        public void ShowRegistration()
        {
            try
            {
                // Same flow as BuyNow with the registration path; a failure here likewise leaves
                // the form open.
                System.Diagnostics.Process.Start(cGlobal.Pn2wMTs2jp + "/refoff/en/pid/ids/register");
                ShowRegistrationForm = true;
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// components is never given a container, so the work falls to base disposal, which also
        /// disposes the WebBrowser as a child control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserMain = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserMain
            // 
            this.webBrowserMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserMain.Location = new System.Drawing.Point(0, 0);
            this.webBrowserMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserMain.Name = "webBrowserMain";
            this.webBrowserMain.ScrollBarsEnabled = false;
            this.webBrowserMain.Size = new System.Drawing.Size(750, 491);
            this.webBrowserMain.TabIndex = 1;
            // 
            // AfterFree24HoursCleanNag
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(750, 491);
            this.Controls.Add(this.webBrowserMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AfterFree24HoursCleanNag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Your Data Has Been Secured";
            this.ResumeLayout(false);
        }
    }
}
