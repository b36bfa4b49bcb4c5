/*
 * Builds the same borderless browser window as AfterFree24HoursCleanNag but loads a different
 * resource page, and it pushes data into that page once it loads. On DocumentCompleted it calls
 * three page functions in turn: ToggleFixNowButton with ShowFixNowBtn, SetStrings with the texts
 * from GetStrings, and SetPopUpNagImage with the current language abbreviation. It then injects
 * selection-blocking script and CSS. Page script calls back through window.external into
 * Start25PerFreeClean, BuyNow or ShowRegistration, which set a public flag and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using ElreTia;

using IfacesEnumsStructsClasses;

using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;

namespace CalsaDex.Nags
{
    /// <summary>
    /// Required so the WebBrowser accepts this form as ObjectForScripting and page script can reach
    /// its public methods.
    /// </summary>
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class AfterFree24HoursCleaningNag : Form
    {
        private IContainer components = null;

        private int firstCounter;
        private int secondCounter;

        private WebBrowser webBrowserMain;

        /// <summary>
        /// Set to true by both BuyNow and ShowRegistration before closing.
        /// </summary>
        private bool showRegistrationForm;
        private bool showFinishScreen;
        /// <summary>
        /// Sent to ToggleFixNowButton when loading completes, so it can still be changed after
        /// construction and before the page finishes.
        /// </summary>
        private bool showFixNowBtn;
        private bool startFreeClean;

        /// <summary>
        /// Only base disposal does real work here, since components stays null; it also disposes
        /// the WebBrowser child.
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
            // AfterFree24HoursCleaningNag
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(750, 491);
            this.Controls.Add(this.webBrowserMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AfterFree24HoursCleaningNag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AfterFree24HoursCleaningNag";
            this.ResumeLayout(false);
        }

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

        public AfterFree24HoursCleaningNag()
        {
            components = null;
            firstCounter = 0;
            secondCounter = 0;

            InitializeComponent();

            webBrowserMain.AllowWebBrowserDrop = false;
            webBrowserMain.IsWebBrowserContextMenuEnabled = true;
            webBrowserMain.WebBrowserShortcutsEnabled = false;
            webBrowserMain.ObjectForScripting = this;
            webBrowserMain.ScriptErrorsSuppressed = cGlobal.bSuppressJavaScriptError;
            // Subscribed before DocumentText is set so the completion of that load is caught.
            webBrowserMain.DocumentCompleted += webBrowserMain_DocumentCompleted;
            webBrowserMain.DocumentText = Resources.AfterOneTimeFrrCleanNag;
            ShowFinishScreen = false;
            ShowFixNowBtn = false;
        }

        /// <summary>
        /// Returns ten strings with no placeholder substitution; the capacity of 12 only presizes
        /// the list. Order matters because SetStrings receives each entry as a positional argument.
        /// </summary>
        public string[] GetStrings()
        {
            List<string> stringList = new List<string>(12);

            stringList.Add(cResourceManager.LoadString("IDS_S_HN_PAGE_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_PAGE_SUB_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE_1"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_TITLE_2"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_MAIN_DESC"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_1"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_2"));
            stringList.Add(cResourceManager.LoadString("IDS_S_HN_POINT_3"));
            stringList.Add(cResourceManager.LoadString("IDS_S_CNAG_PRICE_WAS"));

            return stringList.ToArray();
        }

        private void webBrowserMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowserMain.Document.InvokeScript("ToggleFixNowButton", new object[] { ShowFixNowBtn });
            // The string[] itself is the argument array, so SetStrings gets ten separate
            // arguments, not one array: the page title arrives first and IDS_S_CNAG_PRICE_WAS
            // tenth.
            webBrowserMain.Document.InvokeScript("SetStrings", GetStrings());
            // Takes the abbreviation from the global scan settings; a null anywhere in that chain
            // throws before the customizations below run.
            webBrowserMain.Document.InvokeScript("SetPopUpNagImage", new string[] { cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv });

            ApplyPageCustomizations();
        }

        /// <summary>
        /// Fills the element with id DS with selection-blocking script, then inserts the RCP CSS as
        /// a new style sheet at index 0; a missing DS element throws.
        /// </summary>
        private void ApplyPageCustomizations()
        {
            HtmlElement headElement = webBrowserMain.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptElement = webBrowserMain.Document.CreateElement("script");
            HtmlElement disableSelectionElement = webBrowserMain.Document.GetElementById("DS");
            ((IHTMLScriptElement)disableSelectionElement.DomElement).text = Resources.DisableSelection;
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowserMain.Document.DomDocument;
            IHTMLStyleSheet styleSheet = (IHTMLStyleSheet)htmlDocument.createStyleSheet("", 0);
            styleSheet.cssText = Resources.RCP;
        }

        /// <summary>
        /// Called from page script; the flag is set before Close, and a thrown exception is
        /// swallowed.
        /// </summary>
        public void Start25PerFreeClean()
        {
            try
            {
                StartFreeClean = true;
                Close();
            }
            catch (Exception)
            {
            }
        }

        public void BuyNow()
        {
            try
            {
                // A throw here skips both the flag and Close, so the form stays open.
                Process.Start(cGlobal.Pn2wMTs2jp + "/buy/ssc/pid/ids/lang/en/ref/refoff/");
                ShowRegistrationForm = true;
                Close();
            }
            catch (Exception)
            {
            }
        }

        public void ShowRegistration()
        {
            try
            {
                // Same as BuyNow but opens the registration path; both set ShowRegistrationForm.
                Process.Start(cGlobal.Pn2wMTs2jp + "/refoff/en/pid/ids/register");
                ShowRegistrationForm = true;
                Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
