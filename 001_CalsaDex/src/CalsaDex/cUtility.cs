/*
 * Validation and window helpers for a Windows Forms program. Each validator checks text with a
 * regex, a length rule or a parse. On failure it shows a localized message box and returns false.
 * Where the method has a ref DialogResult, the button the user pressed is passed back through it.
 * Message boxes are owned either by the form given to the constructor or by an explicit parent
 * form argument. Exceptions inside the validators are written to the instance's logger and the
 * method then returns false. The other helpers set control properties across threads, round a
 * form's corners, open the help file, hash a file, check the OS version and start processes.
 */
using ElreTia;
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Globalization;

namespace CalsaDex
{
  public partial class cUtility
  {
    #region Private Variables

    /// <summary>
    /// Logger created per instance by both constructors; each catch block writes to it.
    /// </summary>
    private ElreTia.cLogger oLogger;
    /// <summary>
    /// Owner for message boxes in the overloads without a parent form argument. It stays null when
    /// the instance was built from a UserControl, so those boxes then get a null owner.
    /// </summary>
    private System.Windows.Forms.Form oForm;
    private System.Windows.Forms.UserControl oUserControl;

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Stores a form as owner and clears the user control, so exactly one of the two owner fields
    /// is set.
    /// </summary>
    public cUtility(System.Windows.Forms.Form frmOwner )
    {
      this.oLogger = new cLogger();
      this.oForm = null;
      this.oUserControl = null;
      this.oForm = frmOwner;
    }

    /// <summary>
    /// Stores a user control and leaves the form owner null. The user control field is not read by
    /// any method shown.
    /// </summary>
    public cUtility(System.Windows.Forms.UserControl frmOwner)
    {
      this.oLogger = new cLogger();
      this.oForm = null;
      this.oUserControl = null;
      this.oUserControl = frmOwner;
    }

    #endregion
    
    #region Public Methods

    /// <summary>
    /// To validate credit card
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <returns></returns>
    public bool IsValidCreditCard( string sText, ref System.Windows.Forms.DialogResult oDialogResult)
    {
      // Starts at OK so the caller sees OK unless one of the message boxes below replaces it.
      oDialogResult = DialogResult.OK;
      bool bIsTrue = false;
      try
      {
        // Matches either a prefixed group followed by two four-digit groups with optional single
        // whitespace between them, or a plain run of 11 to 16 digits. For example,
        // "4111111111111111" fits none of the prefixes and is matched whole by the 11–16 digit
        // alternative.
        string sCreditCardRegexPattern = "(?<V>((?<N>(V4\\d{3}|5[1-5]\\d{2}|378[2-3]|3[47]\\d{1}37|3(001[3-5]|089|096|19\\d{2}|6))\\s?\\d{4}\\s?\\d{4}|\\d{11,16})))";
        Match oMatchCC = Regex.Match(sText, sCreditCardRegexPattern, RegexOptions.IgnoreCase);
        // Regex.Match returns the first match anywhere in the text. An empty value means no
        // card-like run was found, which leads to the unrecognised message.
        if (!String.IsNullOrEmpty(oMatchCC.Value))
        {
          if (sText.Length > 100)
          {
            // Text over 100 characters is rejected before any content check, even when a card-like
            // run was found inside it.
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_TOOLONG), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          }
          else if (oMatchCC.Length != sText.Length)
          {
            // The match must span the whole text. A card-like run embedded in extra characters
            // gets the format message.
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          }
          else
          {
            // The library check decides first. The separator layout check below runs only when it
            // accepts, and a failure in either shows the same format message.
            bIsTrue = ElreTia.cCreditcard.IsValidCreditCard(sText);

            if (bIsTrue == true)
            {
              bIsTrue = this.IsValidCreditCardFormat(sText);
            }

            if (bIsTrue == false)
            {
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
            }
          }
        }
        else
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_UNRECOGNISED), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
        }
      }
      catch (System.Exception ex)
      {
        // On an exception the method returns false, and oDialogResult keeps whatever was last
        // assigned.
        this.oLogger.WriteLog("IsValidCreditCard", ex.Message);
      }
      return bIsTrue;
    }

    /// <summary>
    /// To validate credit card format
    /// </summary>
    /// <param name="sText"></param>
    /// <returns></returns>
    public bool IsValidCreditCardFormat( string sText )
    {
      bool bIsValidFormat = false;
      try
      {
        // Looks for a space first and falls back to a hyphen only when the text has no space. The
        // chosen character is then the only separator that is allowed.
        int iPosition = -1;
        string SPECIAL_CHAR = " ";
        iPosition = sText.IndexOf(SPECIAL_CHAR);
        if (iPosition == -1)
        {
          SPECIAL_CHAR = "-";
          iPosition = sText.IndexOf(SPECIAL_CHAR);
        }
        if (iPosition != -1)
        {
          int iMove = -1;
          // A first separator at index 3 means groups of three digits and a step of 4. At index 4
          // it means groups of four and a step of 5. Any other position leaves iMove at -1, and
          // the result stays false.
          if (iPosition == 3)
          {
            iMove = 4;
          }
          if (iPosition == 4)
          {
            iMove = 5;
          }
          if (iMove != -1)
          {
            // Walks from the first separator in steps and requires the separator at every landing
            // point. For "1234 5678 9012 3456": positions 4, 9 and 14 hold spaces, the next step
            // lands on 19, which equals the length, so the result is true. Characters between
            // landing points are not inspected.
            while (iPosition < sText.Length)
            {
              char chrCurrent = sText[iPosition];
              if (chrCurrent.ToString() != SPECIAL_CHAR)
              {
                return false;
              }
              else
              {
                iPosition = iPosition + iMove;
              }
            }
            bIsValidFormat = true;
          }
        }
        else
        {
          // With no space or hyphen, the text passes only if removing everything except digits,
          // spaces and hyphens leaves it unchanged. Any all-digit string therefore passes.
          string sRemoved = sText;
          sRemoved = Regex.Replace(sRemoved, "[^0-9 -]", string.Empty);
          if (sRemoved == sText)
          {
            bIsValidFormat = true;
          }
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidCreditCardFormat", ex.Message);
      }
      return bIsValidFormat;
    }

    /// <summary>
    /// To validate PassportNo
    /// </summary>
    /// <param name="sText"></param>
    /// <returns></returns>
    public bool IsValidPassportNo(string sText)
    {
      bool bIsValid = false;
      long lResult;
      try
      {
        // Requires exactly nine characters that long.TryParse accepts. The length message and the
        // number message are shown separately, and no dialog result is returned.
        if (sText.Length == 9)
        {
          bool bIsParsed = long.TryParse(sText, out lResult);
          if (bIsParsed == true)
          {
            bIsValid = true;
          }
          else
          {
            cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDPASSPORTNO), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.oForm);
          }
        }
        else
        {
          cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDPASSPORTNO_LENGTHFORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.oForm);
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidPassportNo", ex.Message);
      }
      return bIsValid;
    }

    /// <summary>
    /// To validate SSN
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <returns></returns>
    public bool IsValidSSN(string sText, ref System.Windows.Forms.DialogResult oDialogResult)
    {

      bool bResult = false;

      // The blacklist is rebuilt on every call. Entries are nine-digit strings without separators.
      ArrayList oBlacklist = new ArrayList();
      oBlacklist.Add("078051120");
      oBlacklist.Add("219099999");
      oBlacklist.Add("457555462");
      oBlacklist.Add("300051297");
      oBlacklist.Add("017096391");
      oBlacklist.Add("117096391");
      oBlacklist.Add("053098868");
      oBlacklist.Add("098427104");
      oBlacklist.Add("020084237");
      oBlacklist.Add("165161888");

      try
      {
        // Three digits, an optional hyphen, space or dot, two digits, another optional separator
        // and four digits, so a full match is 9 to 11 characters long.
        string sSSNRegexPattern = @"[0-9][0-9][0-9][- \.]?[0-9][0-9][- \.]?[0-9][0-9][0-9][0-9]";
        Match oMatchSSN = Regex.Match(sText, sSSNRegexPattern, RegexOptions.IgnoreCase);
        if (!string.IsNullOrEmpty(oMatchSSN.Value))
        {
          // Requires the match to cover the whole text. Otherwise the format message is shown.
          if (oMatchSSN.Length == sText.Length)
          {
            // Only hyphens are removed before the blacklist lookup. "123-45-6789" becomes
            // "123456789", while "123.45.6789" keeps its dots and cannot equal a nine-digit entry.
            string sInputSSN = oMatchSSN.Value.Replace("-", "");
            bool bFoundInBlacklist = false;
            int iFound = oBlacklist.IndexOf(sInputSSN);
            if (iFound > -1)
            {
              bFoundInBlacklist = true;
            }
            // Texts longer than 20 characters get the blacklist message. The flag is cleared in
            // both message branches and is not read afterwards.
            if (sText.Length > 20)
            {
              bFoundInBlacklist = false;
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_BLACKLIST), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
            }
            else if (bFoundInBlacklist == true)
            {
              bFoundInBlacklist = false;
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_BLACKLIST), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
            }
            else
            {
              // The first three characters of the matched value are passed to GetSSNState. Any
              // non-empty result accepts the number, and an empty result gives the format message.
              // oDialogResult is only assigned when a message is shown; on success the caller's
              // value is left as it was.
              string sLeft3Chars = oMatchSSN.Value.Substring(0, 3);
              if (ElreTia.cGlobal.GetSSNState(sLeft3Chars) != string.Empty)
              {
                bResult = true;
              }
              else
              {
                oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
              }
            }
          }
          else
          {
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          }
        }
        else
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidSSN", ex.Message);
      }
      return bResult;
    }


    /// <summary>
    /// To validate date
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <returns></returns>
    public bool IsValidDate(ref string sText, ref System.Windows.Forms.DialogResult oDialogResult)
    {
      bool bIsTrue = false;
      try
      {
        DateTime dtResult = new DateTime();
        // Accepts only the exact day-month-year pattern with hyphens under the invariant culture.
        // On success the reformatted date is written back through the ref parameter.
        if (DateTime.TryParseExact(sText, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtResult))
        {
          sText = dtResult.ToString("dd-MM-yyyy");
          bIsTrue = true;
        }
        else
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDDATE), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          bIsTrue = false;
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidDate", ex.Message);
      }
      return bIsTrue;
    }

    /// <summary>
    /// To validate telephone number
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <returns></returns>
    public bool IsValidTelephoneNo(string sText, ref System.Windows.Forms.DialogResult oDialogResult)
    {
      bool bResult = false;
      try
      {
        // Every element of the pattern is optional. The regex can therefore match an empty string
        // at position 0 when the text does not start with a phone character such as a digit, "+",
        // "(" or space.
        string sTelephoneRegexPattern = @"[\+]*[0-9\-]*[ \s ]*[(]*[0-9\+]*[)]*[ ]*[0-9]*[ ]*[0-9]*[ ]*[(]*[0-9]*[)]*[-]*[0-9]*[-]*[0-9]*[ ]*[0-9]*[ ]*[x]*[ ]*[0-9]*[ ]*[(]*[ex]*[ ]*[0-9]*[)]*[ ]*[x]*[ ]*[0-9]*[ ]*[-]*[0-9]*[ ]*[-]*[0-9]*[ ]*[-]*[0-9]*[ ]*";
        Match oMatch = Regex.Match(sText, sTelephoneRegexPattern, RegexOptions.IgnoreCase);
        // An empty match means the text starts with a character the pattern cannot consume. Each
        // message here is prefixed with the text that was entered.
        if (!string.IsNullOrEmpty(oMatch.Value))
        {
          if (sText.Length > 20)
          {
            oDialogResult = cMessageBox.Show(sText + " " + lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDTELEPHONE_TOOLONG), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          }
          else if (oMatch.Length == sText.Length)
          {
            // Accepted only when the text is at most 20 characters and the pattern consumes all of
            // it. For example, "555-1234" is matched whole.
            bResult = true;
          }
          else
          {
            oDialogResult = cMessageBox.Show(sText + " " + lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDTELEPHONE_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
          }
        }
        else
        {
          oDialogResult = cMessageBox.Show(sText + " " + lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDTELEPHONE_FORMAT), Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question, this.oForm);
        }
      }
      catch (System.Exception)
      {
      }
      // The empty catch block swallows exceptions without logging, and false is returned.
      return bResult;
    }
    
    /// <summary>
    /// To validate 4 digit SSN
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <param name="oParentForm"></param>
    /// <returns></returns>
    public bool IsValidFourDigitSSN(string sText, ref System.Windows.Forms.DialogResult oDialogResult, System.Windows.Forms.Form oParentForm)
    {
      oDialogResult = DialogResult.OK;
      bool bResult = false;
      try
      {
        // Removing every run of non-digits gives a digits-only copy. If that copy differs from the
        // input, the input held a non-digit. Here the message constants are passed to the message
        // box directly instead of through the resource manager.
        string sNumericOnlyRegex = @"[\D]*";
        string sSSNFormatRemoved = Regex.Replace(sText, sNumericOnlyRegex, string.Empty);

        if (sText != sSSNFormatRemoved)
        {
      	  // The non-digit check comes before the length check. For example, "12a4" gets the
      	  // non-digit message, not the length message.
      	  oDialogResult = cMessageBox.Show(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_SSN, Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, oParentForm);
        }

        else if (sText.Length != 4)
        {
      	  // An empty string passes the non-digit check unchanged and then fails here because its
      	  // length is 0.
      	  oDialogResult = cMessageBox.Show(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_SSNLENGTH, Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, oParentForm);
        }
        else
        {
          bResult = true;
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidFourDigitSSN", ex.Message);
      }
      return bResult;
    }

    /// <summary>
    /// To validate SSN
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <param name="oParentForm"></param>
    /// <returns></returns>
    public bool IsValidSSN(string sText, ref System.Windows.Forms.DialogResult oDialogResult, System.Windows.Forms.Form oParentForm)
    {
      // Same steps as the overload above, but message boxes are owned by oParentForm and offer OK
      // and Cancel, so the caller can receive Cancel through oDialogResult.
      bool bResult = false;

      ArrayList oBlacklist = new ArrayList();
      oBlacklist.Add("078051120");
      oBlacklist.Add("219099999");
      oBlacklist.Add("457555462");
      oBlacklist.Add("300051297");
      oBlacklist.Add("017096391");
      oBlacklist.Add("117096391");
      oBlacklist.Add("053098868");
      oBlacklist.Add("098427104");
      oBlacklist.Add("020084237");
      oBlacklist.Add("165161888");

      try
      {
        string sSSNRegexPattern = @"[0-9][0-9][0-9][- \.]?[0-9][0-9][- \.]?[0-9][0-9][0-9][0-9]";
        Match oMatchSSN = Regex.Match(sText, sSSNRegexPattern, RegexOptions.IgnoreCase);
        if (!string.IsNullOrEmpty(oMatchSSN.Value))
        {
          if (oMatchSSN.Length == sText.Length)
          {
            string sInputSSN = oMatchSSN.Value.Replace("-", "");
            bool bFoundInBlacklist = false;
            int iFound = oBlacklist.IndexOf(sInputSSN);
            if (iFound > -1)
            {
              bFoundInBlacklist = true;
            }
            if (sText.Length > 20)
            {
              bFoundInBlacklist = false;
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_BLACKLIST), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
            }
            else if (bFoundInBlacklist == true)
            {
              bFoundInBlacklist = false;
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_BLACKLIST), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
            }
            else
            {
              string sLeft3Chars = oMatchSSN.Value.Substring(0, 3);
              if (ElreTia.cGlobal.GetSSNState(sLeft3Chars) != string.Empty)
              {
                bResult = true;
              }
              else
              {
                oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
              }
            }
          }
          else
          {
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
          }
        }
        else
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDSSN_FORMAT), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidSSN", ex.Message);
      }
      return bResult;
    }

    /// <summary>
    /// To validate 4 digit CCN
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <param name="oParentForm"></param>
    /// <returns></returns>
    public bool IsValidFourDigitCCN(string sText, ref System.Windows.Forms.DialogResult oDialogResult, System.Windows.Forms.Form oParentForm)
    {
      oDialogResult = DialogResult.OK;
      bool bResult = false;
      try
      {
        // Same digits-only comparison as the four-digit SSN check: the input must be exactly four
        // digits, and the constants are shown without the resource manager.
        string sNumericOnlyRegex = @"[\D]*";
        string sWordsOnlyRemoved = Regex.Replace(sText, sNumericOnlyRegex, string.Empty);

        if (sText != sWordsOnlyRemoved)
        {
          oDialogResult = cMessageBox.Show(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_CCN, Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, oParentForm);
        }
        else if (sText.Length != 4)
        {
          oDialogResult = cMessageBox.Show(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_CCNLENGTH, Application.ProductName, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, oParentForm);
        }
        else
        {
          bResult = true;
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidFourDigitCCN", ex.Message);
      }
      return bResult;
    }

    /// <summary>
    /// To validate credit card
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <param name="oParentForm"></param>
    /// <returns></returns>
    public bool IsValidCreditCard(string sText, ref System.Windows.Forms.DialogResult oDialogResult, System.Windows.Forms.Form oParentForm)
    {
      oDialogResult = DialogResult.OK;
      bool bIsTrue = false;
      try
      {
        // Opening parentheses are removed from the local copy before matching. The caller's string
        // is not changed because sText is passed by value. The steps that follow match the
        // single-argument overload, but with OK/Cancel boxes owned by oParentForm.
        sText = sText.Replace("(", "");

        string sCreditCardRegexPattern = "(?<V>((?<N>(V4\\d{3}|5[1-5]\\d{2}|378[2-3]|3[47]\\d{1}37|3(001[3-5]|089|096|19\\d{2}|6))\\s?\\d{4}\\s?\\d{4}|\\d{11,16})))";
        Match oMatchCC = Regex.Match(sText, sCreditCardRegexPattern, RegexOptions.IgnoreCase);
        if (!string.IsNullOrEmpty(oMatchCC.Value))
        {
          if (sText.Length > 100)
          {
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_TOOLONG), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm );
          }
          else if (oMatchCC.Length != sText.Length)
          {
            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_FORMAT), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
          }
          else
          {
            bIsTrue = ElreTia.cCreditcard.IsValidCreditCard(sText);
            if (bIsTrue == true)
            {
              bIsTrue = this.IsValidCreditCardFormat(sText);
            }
            if (bIsTrue == false)
            {
              oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_FORMAT), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
            }
          }
        }
        else
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDCREDITCARD_UNRECOGNISED), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm );
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidCreditCard", ex.Message);
      }
      return bIsTrue;
    }


    /// <summary>
    /// This method is used to set a property of a control external to the current thread.
    /// </summary>
    /// <param name="oControl"></param>
    /// <param name="propName"></param>
    /// <param name="propValue"></param>
    private delegate void SetTextCallback(System.Windows.Forms.Control oControl, string propName, object propValue);
    /// <summary>
    /// Can be called from any thread. When the control belongs to another thread, the call is
    /// marshalled through Control.Invoke, which blocks until the same method has run again on the
    /// control's thread.
    /// </summary>
    public void SetControlPropertyValue(System.Windows.Forms.Control oControl, string propName, object propValue)
    {
      try
      {
        // The delegate points back at this method, so on the UI thread the reflection branch below
        // runs.
        if (oControl.InvokeRequired)
        {
          SetTextCallback oCallback = new SetTextCallback(SetControlPropertyValue);
          oControl.Invoke(oCallback, new object[] { oControl, propName, propValue });
        }
        else
        {
          Type typeValue = oControl.GetType();

          PropertyInfo[] oProps = typeValue.GetProperties();
          foreach (PropertyInfo p in oProps)
          {
            // Property names are compared after upper-casing both sides, so "text" sets Text.
            // Every public property whose name matches is set, and a value of the wrong type
            // throws and is logged.
            if (p.Name.ToUpper() == propName.ToUpper())
            {
              p.SetValue(oControl, propValue, null);
              // Pumps the message queue after each assignment so the change is painted before the
              // method returns.
              Application.DoEvents();
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("SetControlPropertyValue", ex.Message);
      }
    }

    /// <summary>
    /// This method is used to set form rounded corner
    /// </summary>
    /// <param name="objForm"></param>
    public void setRoundRectCorner(ref Form objForm)
    {
      // Traces the form's outline clockwise from the top-left, with an arc at each corner. The
      // top-left arc sits in an 8-pixel box, the top-right and bottom-left arcs in 10-pixel boxes,
      // and the bottom-right arc in a 9-pixel box. For a 300×200 form, the top edge runs from x 4
      // to 295 and the right edge from y 10 to 190.
      GraphicsPath oPath = new GraphicsPath();
      oPath.StartFigure();
      oPath.AddArc(new Rectangle(0, 0, 8, 8), 180, 90);
      oPath.AddLine(4, 0, objForm.Width - 5, 0);
      oPath.AddArc(new Rectangle(objForm.Width - 10, 0, 10, 10), -90, 90);
      oPath.AddLine(objForm.Width, 10, objForm.Width, objForm.Height - 10);
      oPath.AddArc(new RectangleF((float)(objForm.Width - 10), (float)(objForm.Height - 10), 9, 9), 0, 90);
      oPath.AddLine(objForm.Width - 10, objForm.Height, 10, objForm.Height);
      oPath.AddArc(new Rectangle(0, objForm.Height - 10, 10, 10), 90, 90);
      oPath.AddLine(0, objForm.Height - 10, 0, 11);
      oPath.CloseFigure();
      // Assigning the region clips the window to the path, cutting off the corner pixels outside
      // the arcs. It uses the current size, so it must be called again after the form is resized.
      objForm.Region = new Region(oPath);
      oPath.Dispose();
    }

    /// <summary>
    /// This method is used to launch help file
    /// </summary>
    /// <param name="oForm"></param>
    public static void LaunchHelpFile(Form oForm)
    {
      try
      {
        // Empty page text makes the two-argument overload open the table of contents.
        LaunchHelpFile(oForm, string.Empty);
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// This method is used to launch help file
    /// </summary>
    /// <param name="oForm"></param>
    /// <param name="sPage"></param>
    public static void LaunchHelpFile(Form oForm, string sPage)
    {
      try
      {
        // The help file is looked up in the folder of the running executable.
        string sHelpFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "RespectIdentity.chm");
        // An empty or null page opens the table of contents, and any other value is passed as the
        // topic to show. Errors are swallowed in both branches.
        if (string.IsNullOrEmpty(sPage))
        {
          Help.ShowHelp(oForm, sHelpFilePath, HelpNavigator.TableOfContents);
        }
        else
        {
          Help.ShowHelp(oForm, sHelpFilePath, HelpNavigator.Topic, sPage);
        }
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// To get sha128
    /// </summary>
    /// <param name="sFilepath"></param>
    /// <returns></returns>
    public string getSha128(string sFilepath)
    {
      string sResult = string.Empty;
      try
      {
        // The file is opened read-only and shared for read and write, so files held open by other
        // writers can still be hashed.
        FileStream objFile = new FileStream(sFilepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        SHA1 sha = new SHA1CryptoServiceProvider();
        byte[] objSHA = sha.ComputeHash(objFile);
        objFile.Close();
        StringBuilder sb = new StringBuilder(33);
        for (int i = 0; i < objSHA.Length; i++)
        {
          // Each byte becomes two lowercase hex digits, padded with a leading zero. For example,
          // 0x0A becomes "0a", and the 20-byte SHA-1 digest becomes 40 characters.
          sb.Append(Convert.ToString(objSHA[i], 16).PadLeft(2, '0'));
        }
        sResult = sb.ToString();
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog(string.Format(ElreTia.cGlobal.Messages.ERROR_SSENICON_FORMAT, sFilepath, ex.Message));
        // On failure the method logs a formatted message and then returns the exception text in
        // place of a hash. Callers cannot tell the two apart by the return type alone.
        sResult = ex.ToString();
      }
      return sResult;
    }

    /// <summary>
    /// To check whether OS is Windows XP
    /// </summary>
    /// <returns></returns>
    public bool IsWindowsXP()
    {
      // True for version 5.1 and 5.2, and false for every other major version.
      return (Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 1);
    }

    /// <summary>
    /// To validate 4 digit CCN
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="oDialogResult"></param>
    /// <returns></returns>
    public bool IsValidFourDigitCCN(string sText, ref System.Windows.Forms.DialogResult oDialogResult)
    {
      oDialogResult = DialogResult.OK;
      bool bResult = false;
      try
      {
        string sNumericOnlyRegex = @"[\D]*";
        string sWordsOnlyRemoved = Regex.Replace(sText, sNumericOnlyRegex, string.Empty);

        if (sText != sWordsOnlyRemoved)
        {
          // Unlike the Form overload, these messages are loaded through the resource manager and
          // offer OK and Cancel, owned by the constructor's form.
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_CCN), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.oForm);
        }
        else if (sText.Length != 4)
        {
          oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString(ElreTia.cGlobal.Messages.VALIDFOURDIGIT_CCNLENGTH), Application.ProductName, cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.oForm);
        }
        else
        {
          bResult = true;
        }
      }
      catch (System.Exception ex)
      {
        this.oLogger.WriteLog("IsValidFourDigitCCN", ex.Message);
      }
      return bResult;
    }

    /// <summary>
    /// This method is used to execute a process
    /// </summary>
    /// <param name="sProcName"></param>
    /// <param name="ProcArgs"></param>
    /// <param name="shellExecute"></param>
    /// <param name="CreateNoWindow"></param>
    /// <param name="WaitForExit"></param>
    /// <returns></returns>
    public int ExecuteProcess(string sProcName, string ProcArgs, bool shellExecute, bool CreateNoWindow, bool WaitForExit)
    {
      int returnValue = 0;
      // StartInfo is filled completely before Start. The window is requested hidden, output is not
      // redirected, and no error dialog is shown.
      Process pProcess = new Process();
      pProcess.StartInfo.FileName = sProcName;
      pProcess.StartInfo.Arguments = ProcArgs;
      pProcess.StartInfo.UseShellExecute = shellExecute;
      pProcess.StartInfo.CreateNoWindow = CreateNoWindow;
      pProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      pProcess.StartInfo.RedirectStandardOutput = false;
      pProcess.StartInfo.ErrorDialog = false;
      // There is no try block here, so a failure to start the process throws to the caller instead
      // of being logged.
      pProcess.Start();
      // The exit code is returned only when the caller waits. Without waiting, the method returns
      // 0 immediately and the process object is not closed.
      if (WaitForExit)
      {
        pProcess.WaitForExit();
        returnValue = pProcess.ExitCode;
        pProcess.Close();
        pProcess.Dispose();
      }

      return returnValue;
    }
    #endregion
  }
}
