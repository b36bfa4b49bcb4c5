/*
 * Hosts an HTML registration page inside a borderless WebBrowser and lets that page's script call
 * back into the form, which is exposed to script through ObjectForScripting. Once the page loads,
 * the form pushes the display language, localized strings and any stored email address into the
 * script. The page then drives the flow: GetFreeKey requests a free key by email, KeyApply starts
 * a BackgroundWorker that either applies a one-time key or activates and installs a standard key,
 * and frmClose closes the form unless the page reports a successful activation. Worker code
 * reaches the DOM and message boxes through UIThread, and DisableEnableFrom switches the page
 * between its input and busy layouts. RestartApplication tells the caller, after the dialog
 * closes, whether a standard key was installed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ElreTia;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AIP.FreeTrail;
using System.Runtime.InteropServices;
using static ElreTia.cEnums;
using Microsoft.Win32;
using CalsaDex.lang;

namespace CalsaDex
{
  /// <summary>
  /// ComVisible is required because the form itself is the browser's ObjectForScripting, so every
  /// public method here can be called from page script.
  /// </summary>
  [PermissionSet( SecurityAction.Demand, Name = "FullTrust" )]
  [ComVisible( true )]
  public class frmOneTimeReg : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.WebBrowser WebBrowserOneTimeReg;
    /// <summary>
    /// Runs oInitilizeProcessWorker_DoWork on a thread-pool thread, so key activation does not
    /// block the UI thread while the page stays visible.
    /// </summary>
    private BackgroundWorker oInitilizeActivityClocksWorker;
    /// <summary>
    /// Set only by the constructor that takes a parent; when present, DisableEnableFrom casts it to
    /// frmMains, so any other form type makes that call throw and be logged.
    /// </summary>
    private Form _parent;
    /// <summary>
    /// Created anew at the start of every DoWork run and null before the first KeyApply.
    /// </summary>
    private cArmadilloHelper m_oArmaHelper;
    /// <summary>
    /// Becomes true only after a standard key is installed, on the path that also closes the form.
    /// </summary>
    private bool _restartApplication;

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// The browser fills the 620x430 client area of a borderless form, so the HTML page supplies
    /// the whole visible interface, including its own close button.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.WebBrowserOneTimeReg = new WebBrowser();
      this.oInitilizeActivityClocksWorker = new BackgroundWorker();
      this.SuspendLayout();

      this.WebBrowserOneTimeReg.Dock = DockStyle.Fill;
      this.WebBrowserOneTimeReg.Location = new System.Drawing.Point( 0, 0 );
      this.WebBrowserOneTimeReg.Margin = new Padding( 0 );
      this.WebBrowserOneTimeReg.MinimumSize = new System.Drawing.Size( 20, 20 );
      this.WebBrowserOneTimeReg.Name = "WebBrowserOneTimeReg";
      this.WebBrowserOneTimeReg.ScrollBarsEnabled = false;
      this.WebBrowserOneTimeReg.Size = new System.Drawing.Size( 620, 430 );
      this.WebBrowserOneTimeReg.TabIndex = 1;
      this.WebBrowserOneTimeReg.PreviewKeyDown += new PreviewKeyDownEventHandler( WebBrowserOneTimeReg_PreviewKeyDown );

      this.oInitilizeActivityClocksWorker.DoWork += new DoWorkEventHandler( oInitilizeProcessWorker_DoWork );
      this.oInitilizeActivityClocksWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( oInitilizeProcessWorker_RunWorkerCompleted );

      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size( 620, 430 );
      this.Controls.Add( this.WebBrowserOneTimeReg );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmOneTimeReg";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "One-Time Registration";
      this.ResumeLayout( false );
    }
    #region Constructor  -
    /// <summary>
    /// Read by the caller after the dialog closes to decide whether to restart; the worker sets the
    /// field before closing the form.
    /// </summary>
    public bool RestartApplication
    {
      get
      {
        return _restartApplication;
      }
      set
      {
        _restartApplication = value;
      }
    }


    public frmOneTimeReg()
      : base()
    {
      components = null;     
      _parent = null;
      m_oArmaHelper = null;
      InitializeComponent();



      // Drop, context menu and built-in shortcuts are switched off, which is why
      // WebBrowserOneTimeReg_PreviewKeyDown reissues clipboard keys as ExecCommand calls.
      WebBrowserOneTimeReg.AllowWebBrowserDrop = false;
      WebBrowserOneTimeReg.IsWebBrowserContextMenuEnabled = false;
      WebBrowserOneTimeReg.WebBrowserShortcutsEnabled = false;
      WebBrowserOneTimeReg.ObjectForScripting = this;
      WebBrowserOneTimeReg.ScriptErrorsSuppressed = cGlobal.bSuppressJavaScriptError;
      // The handler is attached before DocumentText is assigned so that it sees the first load;
      // the text loads asynchronously and DocumentCompleted fires later on the UI thread.
      WebBrowserOneTimeReg.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler( WebBrowserOneTimeReg_DocumentCompleted );
      WebBrowserOneTimeReg.DocumentText = Properties.Resources.DLG_OneTimeRegistration;
      _restartApplication = false;
    }



    /// <summary>
    /// The ref parameter is only read; the stored form is used to toggle its systray menu while
    /// work runs.
    /// </summary>
    public frmOneTimeReg( ref Form ParentForm ) : this()
    {
        _parent = ParentForm;
    }
    #endregion


    /// <summary>
    /// Runs once the page has loaded, because InvokeScript and element lookups need a parsed
    /// document. Any exception is logged and skips the remaining steps, so a failure in the
    /// selection script leaves the page in its default language and text.
    /// </summary>
    private void WebBrowserOneTimeReg_DocumentCompleted( object sender, WebBrowserDocumentCompletedEventArgs e )
    {
      try
      {
        // Disable selection
        htmlDisableSelection();

        // Call javascript function to change display language
        WebBrowserOneTimeReg.Document.InvokeScript( "ShowFrameAccordingToLang", new object[] { lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv } );

        // Set registert strings
        WebBrowserOneTimeReg.Document.InvokeScript( "SetXmlStrings", GetStrings() );

        // Check whether server has been informed that trial is cleaned to propose request email
        if( cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning == 1 )
        {
          // Last recorded email address
          string sEmailAddress = string.Empty;

          // Get last recorded email
          sEmailAddress = cGlobal.oSQLiteDB.GetFreeEmailAddress().Trim();
          // The email field is prefilled only when a non-empty address was stored; whitespace
          // alone counts as empty after Trim.
          if( !string.IsNullOrEmpty( sEmailAddress ) )
          {
            // Set email address
            this.WebBrowserOneTimeReg.Document.InvokeScript( "SetEmailAddress", new string[] { sEmailAddress } );
          }

          // Allow free edition prompt
          cGlobal.bCanShowFreeEditionPrompt = true;
        }


      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }
    }

    //-------
    // Show prompt
    public void showmsg()
    {
      // The global flag is set in DocumentCompleted only when the server has been informed of the
      // trial cleaning, so before that the page's call shows nothing.
      if( cGlobal.bCanShowFreeEditionPrompt == true )
      {
        cMessageBox.Show( cResourceManager.LoadString( "Messege_FreeTrialKeyReuest" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
      }
    }

    // Get all strings to use them in javascript
    public string[] GetStrings()
    {
      // The returned array is passed as the argument list of the page's SetXmlStrings, so each
      // string arrives as a separate positional argument; the page depends on this order of nine
      // entries.
      List<string> list = new List<string>( 12 );


      // Register equitment
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL1" ) );

      // Register free appliction
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL1a" ) );

      // Register equitment when expired
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL2" ) );

      // Register free appliction when expired
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL2a" ) );

      // Register equitment when no more trial
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL3" ) );

      // Register free appliction when no more trial
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL3a" ) );

      // Language code "_US" picks the US variant of the fourth template, and every other code uses
      // the default one.
      list.Add( lang.cGlobalSettings.oScanSettings.LanguageCode == "_US" ? cResourceManager.LoadString( "oneTimeReg_TPL4_US" ) : cResourceManager.LoadString( "oneTimeReg_TPL4" ) );
      list.Add( cResourceManager.LoadString( "oneTimeReg_TPL5" ) );

      list.Add( cResourceManager.LoadString( "Messege_SuccessfullyRecordedFreeEdition" ) );

      return list.ToArray();

    }

    private void htmlDisableSelection()
    {
      HtmlElement head = WebBrowserOneTimeReg.Document.GetElementsByTagName( "head" )[ 0 ];
      HtmlElement s = WebBrowserOneTimeReg.Document.CreateElement( "script" );
      // The page must contain an element with id disableSelection; if it is absent, scriptElement
      // is null, the cast throws, and DocumentCompleted logs it and skips its remaining steps.
      HtmlElement scriptElement = WebBrowserOneTimeReg.Document.GetElementById( "disableSelection" );
      ( (IfacesEnumsStructsClasses.IHTMLScriptElement)scriptElement.DomElement ).text = Properties.Resources.DisableSelection;
    }

    /// <summary>
    /// Clipboard keys are handled here because browser shortcuts are disabled. Ctrl combinations
    /// act only when the focused element is an INPUT, Shift+Insert pastes into whatever has focus,
    /// and any other key is checked only for Delete.
    /// </summary>
    private void WebBrowserOneTimeReg_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
    {
      try
      {
        if( e.Control )
        {
          HtmlElement _elem = WebBrowserOneTimeReg.Document.ActiveElement;
          // MSHTML reports tag names in upper case, so focused elements of any other tag ignore
          // Ctrl+X, C, V and A.
          if( _elem.TagName == "INPUT" )
            switch( e.KeyCode )
            {
              //cut
              case Keys.X:
                WebBrowserOneTimeReg.Document.ExecCommand( "Cut", true, _elem.GetAttribute( "value" ) );
                break;
              //copy
              case Keys.C:
                WebBrowserOneTimeReg.Document.ExecCommand( "Copy", true, _elem.GetAttribute( "value" ) );
                break;
              //paste
              case Keys.V:
                // The paste value is read from the managed clipboard, which returns an empty
                // string when no text is present.
                WebBrowserOneTimeReg.Document.ExecCommand( "Paste", true, Clipboard.GetText() );
                break;
              //selectAll
              case Keys.A:
                WebBrowserOneTimeReg.Document.ExecCommand( "SelectAll", true, _elem.GetAttribute( "value" ) );
                break;
            }
          // Clearing the local has no effect on the element itself.
          _elem = null;
        }
        else

          if( e.Shift )
        {
          if( e.KeyCode == Keys.Insert )
            WebBrowserOneTimeReg.Document.ExecCommand( "Paste", true, Clipboard.GetText() );
        }
        else
        {
          HtmlElement _elem = WebBrowserOneTimeReg.Document.ActiveElement;
          // Key value 46 is Keys.Delete; focus on a non-element leaves _elem null, and the
          // resulting exception is logged.
          if( e.KeyValue == 46 )//delete
            WebBrowserOneTimeReg.Document.ExecCommand( "Delete", true, _elem.GetAttribute( "value" ) );
          _elem = null;
        }
      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }
    }
    /// <summary>
    /// Called from page script. The page stores the result of activation in a hidden field, and the
    /// form closes only when that field does not read true, so a successful activation keeps the
    /// dialog open for the page to finish.
    /// </summary>
    public void frmClose()
    {
      try
      {
        // WebBrowser control needs to run in Main UI thread

        bool IsActivationSuccess = false; // Is activation success
        WebBrowserOneTimeReg.UIThread( () =>
          {
            // Convert.ToBoolean accepts "true" or "false" in any case; an empty or other value
            // throws FormatException, which is logged and leaves the form open.
            IsActivationSuccess = Convert.ToBoolean( WebBrowserOneTimeReg.Document.GetElementById( "IsSuccessfulActivation" ).GetAttribute( "value" ) );
          } );

        if( !IsActivationSuccess )
        {
          this.Close();// Close form
        }
      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }


    }

    /// <summary>
    /// The local part must start with a letter and end with a letter or digit, the domain label
    /// must start and end with a letter or digit, and the suffix must start and end with a letter.
    /// Each of these needs at least two characters, so a one-character local part, a one-character
    /// domain label or a one-letter suffix is rejected, and a leading digit in the local part
    /// fails.
    /// </summary>
    public bool IsEmailAddressValid( string sEmailAddress )
    {
      String pattern = "^[a-zA-Z][\\w\\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$";
      bool IsValid = Regex.IsMatch( sEmailAddress, pattern );
      return IsValid;
    }

    /// <summary>
    /// Checks the typed address in three stages (empty, badly formed, already used for a request),
    /// and each stage shows a message and returns before anything is sent. Only then does it call
    /// RequestKey, whose message and mail flag pick the dialog shown on failure.
    /// </summary>
    public void GetFreeKey()
    {
      try
      {
        string sMessegeAfterProcess = string.Empty;

        // WebBrowser control needs to run in Main UI thread
        String sEmailAddress = Convert.ToString( WebBrowserOneTimeReg.Document.GetElementById( "txtRequestEmail" ).GetAttribute( "value" ) ).Trim(); // Get Email adress

        // Email address is not empty
        if( string.IsNullOrEmpty( sEmailAddress ) )
        {
          cMessageBox.Show( cResourceManager.LoadString( "Messege_PleaseEnterEmailAddress" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
          return;
        }

        // Email form is valid
        if( !IsEmailAddressValid( sEmailAddress ) )
        {
          cMessageBox.Show( cResourceManager.LoadString( "Messege_FreeEmailIdNotValid" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
          return;
        }

        // Free key is not validaed
        if( cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning == 1 && string.Compare( cGlobal.oSQLiteDB.GetFreeEmailAddress().Trim(), sEmailAddress, true ) == 0 )
        {

          cMessageBox.Show( cResourceManager.LoadString( "Messege_AlreadyRequestedForFreeKey" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
          return;
        }


        bool bSendWithMailMessage = false;
        // On failure RequestKey fills sMessegeAfterProcess with the text to show and sets
        // bSendWithMailMessage when the user should be offered the support route instead.
        bool IsRequestSuccessful = FreeAppTrialProtection.RequestKey( sEmailAddress, ref sMessegeAfterProcess, ref bSendWithMailMessage );
        if( IsRequestSuccessful )
        {

          cMessageBox.Show( cResourceManager.LoadString( "Messege_FreeKeyRequestSuccessfulSendMail" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );

          // The page's SetAttribute function receives the id of the email field so that the page
          // can update it after a successful request.
          WebBrowserOneTimeReg.Document.InvokeScript( "SetAttribute", new string[] { "txtRequestEmail" } );
        }
        else
        {
          if( bSendWithMailMessage )
          {
            if( cMessageBox.Show( sMessegeAfterProcess, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this ) == DialogResult.Yes )
            {
              // Process.Start with an address opens it through the shell's default handler.
              Process.Start( cGlobal.BuildUrl( cGlobal.Pn2wMTs2jp, "support" ) ); // Goto Mail program
            }
          }
          else
          {
            cMessageBox.Show( sMessegeAfterProcess, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
          }
        }
      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }


    }


    /// <summary>
    /// RunWorkerAsync throws InvalidOperationException while the worker is still busy; that is
    /// logged, so a repeated Apply during a running activation starts nothing new.
    /// </summary>
    public void KeyApply()
    {
      try
      {
        oInitilizeActivityClocksWorker.RunWorkerAsync();
      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }
    }

    /// <summary>
    /// Runs on the worker thread, so every DOM read, message box and Close goes through UIThread.
    /// Standard keys are tried first; a key they reject is tried as a one-time free key, so a
    /// string that both would accept always takes the standard path. Every exit re-enables the page
    /// except the paths that close the form.
    /// </summary>
    private void oInitilizeProcessWorker_DoWork( object sender, DoWorkEventArgs e )
    {
      try
      {
        IntPtr parentWindowIntPtr = IntPtr.Zero;
        this.UIThread( () =>
          {
            // The handle is read on the UI thread because touching Handle from the worker would be
            // a cross-thread call.
            parentWindowIntPtr = this.Handle;
          } );


        using( var ho = new HourGlass( ref parentWindowIntPtr ) )
        {
          // The page is switched to its busy layout and the parent's systray item is disabled
          // until one of the later DisableEnableFrom(false) calls.
          DisableEnableFrom( true );

          string sMessegeAfterProcess = string.Empty;
          m_oArmaHelper = new cArmadilloHelper();

          // Last recorded email address
          string sRequestTempEmailAddress = cGlobal.oSQLiteDB.GetFreeEmailAddress().Trim();
          string sFullRegistration_KEY = string.Empty; // Will be used in facade registration

          // WebBrowser control needs to run in Main UI thread
          WebBrowserOneTimeReg.UIThread( () =>
            {


              // Get registration key that user typed
              sFullRegistration_KEY = Convert.ToString( this.WebBrowserOneTimeReg.Document.GetElementById( "txt_KEY" ).GetAttribute( "value" ) ).Trim(); //Get key

              // Get Email adress in request free key in case no email address was recorded
              if( string.IsNullOrEmpty( sRequestTempEmailAddress ) )
              {
                sRequestTempEmailAddress = Convert.ToString( this.WebBrowserOneTimeReg.Document.GetElementById( "txtRequestEmail" ).GetAttribute( "value" ) ).Trim();
              }
            } );

          // Checking empty key
          if( string.IsNullOrEmpty( sFullRegistration_KEY ) )
          {
            DisableEnableFrom( false ); //Enable From
            this.UIThread( new Action( () =>
            {
              cMessageBox.Show( cResourceManager.LoadString( "Messege_KeyIsEmpty" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this ); //Show messge
            } ) );

            return; // Exit
          }




          // Check whether key is free trial key or standard key
          if( !m_oArmaHelper.IsValidKey( string.Empty, sFullRegistration_KEY, false ) )
          {

            if( FreeAppTrialProtection.IsValidOneTimeKey( sFullRegistration_KEY ) )
            {

              DisableEnableFrom( true );

              // Validate and Clean
              bool bIsCleanSuccess = FreeAppTrialProtection.ValidateFreeKey( sRequestTempEmailAddress, sFullRegistration_KEY, out sMessegeAfterProcess );
              if( bIsCleanSuccess )
              {

                DisableEnableFrom( false ); //Enable From
                this.UIThread( new Action( () =>
                {
                  cMessageBox.Show( cResourceManager.LoadString( "Messege_FreeEditionAppliedSuccessfully" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this ); //Show messge
                } ) );

                // We should remember that trail has been cleaned
                cGlobal.bFreeEditionApplied = true;
                // Success is kept both in the global flag and in the database; the failure branch
                // below writes 0, overwriting an earlier stored 1.
                cGlobal.oSQLiteDB.SetFreeAppRegistered( 1 );

                this.UIThread( new Action( () =>
                {
                  Close(); // Close registration
                } ) );
              }
              else
              {
                this.UIThread( new Action( () =>
                {
                  cMessageBox.Show( sMessegeAfterProcess, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
                } ) );

                // We should remember that trail has not been cleaned
                cGlobal.oSQLiteDB.SetFreeAppRegistered( 0 );
                cGlobal.bFreeEditionApplied = false;
              }

              DisableEnableFrom( false ); //Enable From
            }
            else
            {
              DisableEnableFrom( false ); //Enable From
              this.UIThread( new Action( () =>
              {
                cMessageBox.Show( cResourceManager.LoadString( "Messege_FreeLicenceCodeEntationFailed" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
              } ) );
            }

          }
          else
          {
            // It is not "free license"

            int iRetVal = 0;
            int iActivationRetVal = 0;
            int iActivationReturnValueStatus = 0;
            eKeyActionToTake iActionToTake = eKeyActionToTake.KEY_RESERVED;

            // The parent window handle is passed along with the key; iActionToTake and
            // iActivationReturnValueStatus are outputs, and only iRetVal and iActionToTake steer
            // the code below.
            iRetVal = m_oArmaHelper.ActivateOnline( sFullRegistration_KEY, parentWindowIntPtr, 33, eVerificationTime.Register, out iActionToTake, out iActivationRetVal, out iActivationReturnValueStatus );
            if( iRetVal == 1 )// ActivateOnline returns value 1
            {
              
              // When return value 1 comes back, the key is installed only if the action reported
              // by the server allows it; otherwise the action is turned into a user message.
              if( m_oArmaHelper.IsKeyAllowedToRegister( iActionToTake ) )
              {
                if( m_oArmaHelper.InstallKey( string.Empty, sFullRegistration_KEY, true, false ) )
                {
                  // The flag is set before Close so that the caller reading RestartApplication
                  // after the dialog returns sees true.
                  _restartApplication = true;
                  this.UIThread( new Action( () =>
                  {
                    this.Close();
                  } ) );

                  // Returning skips the re-enable below because the form is closing.
                  return;
                }
                else
                {
                  this.UIThread( new Action( () =>
                  {
                    cMessageBox.Show( cResourceManager.LoadString( "Messege_Failed" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
                  } ) );
                }
              }
              else
              {
                this.UIThread( () =>
                {
                  // The action's integer value is parsed back as ACTIVATION_MESSAGES; Enum.Parse
                  // accepts a numeric string even for an unnamed value, and such a value has no
                  // case in GetActivationMessege, so it shows an empty message.
                  ACTIVATION_MESSAGES eMsgOuter = (ACTIVATION_MESSAGES)Enum.Parse( typeof( ACTIVATION_MESSAGES ), ( (int)iActionToTake ).ToString() );
                  string sLocalMsg = GetActivationMessege( eMsgOuter );
                  cMessageBox.Show( sLocalMsg, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this );
                } );
              }

              DisableEnableFrom( false ); //Enable From
            } // if(iRetVal == 1) 
            else
            {
              // Return value 0 installs the key straight away without checking the action; any
              // other return value skips installing and just re-enables the page.
              if( iRetVal == 0 ) // ActivateOnline returns value 0
              {
                if( m_oArmaHelper.InstallKey( string.Empty, sFullRegistration_KEY, true, false ) )
                {
                  _restartApplication = true;
                  this.UIThread( new Action( () =>
                  {
                    this.Close();
                  } ) );

                  return;
                }
                else
                {
                  this.UIThread( new Action( () =>
                  {
                    cMessageBox.Show( cResourceManager.LoadString( "Messege_Failed" ), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this ); //Show message
                  } ) );

                }
              } // iRetVal == 0 

              DisableEnableFrom( false ); //Enable From

            }
          }
        }

      }
      catch( Exception ex )
      {
        // Re-enables the page so that an exception does not leave the busy layout and the disabled
        // systray item behind.
        DisableEnableFrom( false );

        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      } // try...catch
    } // oInitilizeProcessWorker_DoWork(...)

    /// <summary>
    /// Maps activation codes to localized text in groups, for example both installation-count codes
    /// give Error_Related_InstalledTooMany. Success codes and codes with no case return an empty
    /// string, and any exception also yields an empty string.
    /// </summary>
    public string GetActivationMessege( ACTIVATION_MESSAGES oMsg )
    {
      string sMsg = string.Empty;
      string sLocalMsg = string.Empty;
      bool bIsSuccessKey = true;

      try
      {
        switch( oMsg )
        {
          case ACTIVATION_MESSAGES._KEY_OK:
          case ACTIVATION_MESSAGES._KEY_VALIDATED:
          case ACTIVATION_MESSAGES._KEY_ACTIVATED:
            bIsSuccessKey = true;
            sMsg = string.Empty;
            break;
          case ACTIVATION_MESSAGES._KEY_NOT_COMPATIBLE:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Key_Not_Compatible" );
            break;
          case ACTIVATION_MESSAGES._KEY_DIFFERENT_VERSION:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Request_Key_Not_Valid" );
            break;
          case ACTIVATION_MESSAGES._KEY_CORRUPT:
          case ACTIVATION_MESSAGES._KEY_BLOCKED:
          case ACTIVATION_MESSAGES._KEY_MAX_USERS:
          case ACTIVATION_MESSAGES._KEY_SN_MISMATCH:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Key_Not_Valid" );
            break;
          case ACTIVATION_MESSAGES._KEY_INSTALLED_TOO_MANY_TIMES:
          case ACTIVATION_MESSAGES._KEY_TIMES_INSTALLED_EXCEEDED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_InstalledTooMany" );
            break;
          case ACTIVATION_MESSAGES._KEY_BLACKLISTED:
          case ACTIVATION_MESSAGES._KEY_INVALIDATED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Blacklisted_by_Publisher" );
            break;
          case ACTIVATION_MESSAGES._KEY_TIMER_TAMPERING:
          case ACTIVATION_MESSAGES._KEY_TIMER_CHEATED:
          case ACTIVATION_MESSAGES._KEY_TIMER_IDENTICAL:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Timer_Messages" );
            break;
          case ACTIVATION_MESSAGES._KEY_EXPIRED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Expired_Messages" );
            break;
          case ACTIVATION_MESSAGES._KEY_PERIOD_EXPIRED:
          case ACTIVATION_MESSAGES._KEY_PERIOD_INVALID:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Period_Expired_Messages" );
            break;
          case ACTIVATION_MESSAGES._KEY_DATETIME_CORRUPTED:
          case ACTIVATION_MESSAGES._KEY_DATETIME_TAMPERED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_DateTime_Corrupted" );
            break;
          case ACTIVATION_MESSAGES._TIMER_TAMPERING:
          case ACTIVATION_MESSAGES._TIMER_KEY_TAMPERING:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_Timer_Key_Tampering" );
            break;
          case ACTIVATION_MESSAGES._KEY_TIMERS_EXPIRED:
          case ACTIVATION_MESSAGES._KEY_VALIDATE_DAYS_EXCEEDED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_UseTimes_Exceeded" );
            break;
          case ACTIVATION_MESSAGES._KEY_TIMER_NOT_STARTED:
            sLocalMsg = cResourceManager.LoadString( "Error_Related_TimerNotStarted" );
            break;
        } // switch (oMsg)
      }
      catch( Exception ) { }

      return sLocalMsg;
    }

    /// <summary>
    /// True switches to the busy layout (first_set hidden, button_set shown, smaller buttons, email
    /// field disabled), and false restores the input layout. The parent's systray item 1 is toggled
    /// first, so a failing cast there skips the page change.
    /// </summary>
    public void DisableEnableFrom( bool bDisable )
    {
      try
      {
        if( _parent != null )
        {
          _parent.UIThread( () =>
            {
              ( (frmMains)_parent).contextMenuForSystray.Items[ 1 ].Enabled = !bDisable;
            } );
        }

        if( bDisable )
        {
            WebBrowserOneTimeReg.UIThread(()=>{// WebBrowser control needs to run in Main UI thread

          // Assigning Style replaces the element's whole inline style, so each layout sets every
          // property it needs.
          WebBrowserOneTimeReg.Document.GetElementById( "first_set" ).Style = "DISPLAY: none";
          WebBrowserOneTimeReg.Document.GetElementById( "button_set" ).Style = "DISPLAY: block";
          WebBrowserOneTimeReg.Document.GetElementById( "btnClose" ).Style = "WIDTH: 80px; HEIGHT: 26px;";
          WebBrowserOneTimeReg.Document.GetElementById( "btnRequestKey" ).Style = "WIDTH: 240px; HEIGHT: 26px;";

          WebBrowserOneTimeReg.Document.GetElementById( "txtRequestEmailDisabled" ).SetAttribute( "disabled", "true" ); // Disabled the widget to be static

          // The language frame is reapplied after the layout change, because the set of visible
          // blocks has just changed.
          WebBrowserOneTimeReg.Document.InvokeScript( "ShowFrameAccordingToLang", new object[] { lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv } );
            }
            );
        }
        else
        {
           WebBrowserOneTimeReg.UIThread(()=>{//WebBrowser control needs to run in Main UI thread
          WebBrowserOneTimeReg.Document.GetElementById( "first_set" ).Style = "DISPLAY: block";
          WebBrowserOneTimeReg.Document.GetElementById( "button_set" ).Style = "DISPLAY: none";
          WebBrowserOneTimeReg.Document.GetElementById( "btnClose" ).Style = "WIDTH: 120px; HEIGHT: 36px;";
          WebBrowserOneTimeReg.Document.GetElementById( "btnRequestKey" ).Style = "WIDTH: 310px; HEIGHT: 36px;";
          WebBrowserOneTimeReg.Document.GetElementById( "txtRequestEmailDisabled" ).SetAttribute( "disabled", "" );

          WebBrowserOneTimeReg.Document.InvokeScript( "ShowFrameAccordingToLang", new object[] { lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv } );
          } );
        }
      }
      catch( Exception ex )
      {
        cGlobal.Logger.WriteLog( String.Format( "Form: {0}, Message: {1}", this.Name, ex.Message ) );
      }
    }


    private void oInitilizeProcessWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
    {
    }
  }
}
