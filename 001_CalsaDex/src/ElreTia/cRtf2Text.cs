using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// Converts RTF to plain text through a RichTextBox and overwrites listed identities in an RTF
    /// file with runs of 'X'.
    /// </summary>
    public class cRtf2Text : IDisposable
    {
        #region Member Variables

        private string _sFilePath;
        private List<string> _olstContentFound;
        private int _iMaxCountIdentities;
        /// <summary>
        /// Shared by every instance; disposed and set to null when the last instance holding it
        /// (counted in _iMainHolders) is disposed.
        /// </summary>
        private static RichTextBox _oMainRichTextBox;
        private static int _iMainHolders;
        private RichTextBox _oRichTextBox;

        #endregion Member Variables

        // Private Objects
        private cLogger ologgerThis = null;
        public delegate void delRedactProgress(object sender, cProgressEventArg oProgressEventArg);
        public event delRedactProgress RedactProgress;

        private void Logging()
        {
            //Do not remove this function. It is used for auto logging only.
            ologgerThis.Logging = cGlobal.Logging;
            ologgerThis.Area = cGlobal.Area;
            ologgerThis.ClassName = "tp37Mo36c2F";
        }

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public cRtf2Text()
        {
            ologgerThis = new cLogger();
            // -1 means no limit: Redact then uses the number of entries in olstContentFound as the
            // progress maximum.
            MaxIdentitiesCount = -1;
            _oRichTextBox = null;
            Logging();
        }

        /// <summary>
        /// Static Constructor - Resets the RichTextBox that is shared by all instances of this class.
        /// </summary>
        static cRtf2Text() { _oMainRichTextBox = null; }

        /// <summary>
        /// Creates the static rich text box instance, if it doesn't exist.
        /// </summary>
        public static void CreateObject()
        {
            if (_oMainRichTextBox == null)
            {
                _oMainRichTextBox = new RichTextBox();
            }
        }
        #endregion

        #region Member properties

        /// <summary>
        /// File Path location
        /// </summary>
        public string FilePathName
        {
            get { return _sFilePath; }
            set { _sFilePath = value; }
        }


        /// <summary>
        /// Identities Found
        /// </summary>
        public List<string> olstContentFound
        {
            get
            {
                if (_olstContentFound == null)
                {
                    _olstContentFound = new List<string>();
                }
                return _olstContentFound;
            }
            set { _olstContentFound = value; }
        }

        /// <summary>
        /// Maximum number of identities to redact.
        /// </summary>
        public int MaxIdentitiesCount
        {
            get { return _iMaxCountIdentities; }
            set { _iMaxCountIdentities = value; }
        }

        #endregion Member properties

        #region Methods
        /// <summary>
        /// Returns this instance's box if it has one, otherwise the shared box, creating it when
        /// missing, and keeps it in _oRichTextBox as one more holder of the shared box.
        /// </summary>
        private RichTextBox GetRichTextBox()
        {
            try
            {
                if (_oRichTextBox != null)
                {
                    return _oRichTextBox;
                }
                else if (_oMainRichTextBox == null)
                {
                    _oMainRichTextBox = new RichTextBox();
                    _oRichTextBox = _oMainRichTextBox;
                    _iMainHolders++;
                    return _oMainRichTextBox;
                }
                else
                {
                    _oRichTextBox = _oMainRichTextBox;
                    _iMainHolders++;
                    return _oRichTextBox;
                }
            }
            catch (Exception) { }

            return _oRichTextBox;
        }

        /// <summary>
        /// Populates the temporary viewing field used for mining text.  
        /// Converts the value to generic text.
        /// </summary>
        /// <param name="sContents">RTF based content</param>
        /// <returns>COnverted string that represents RTF</returns>
        public string Convert(string sContents)
        {
            string sReturn = string.Empty;
            // Null or empty input returns an empty string without touching any RichTextBox.
            if (String.IsNullOrEmpty(sContents))
            {
                return sReturn;
            }
            else
            {
                try
                {
                    RichTextBox oRichTextBox = this.GetRichTextBox();
                    // Setting Rtf parses the markup; Text then yields the content without
                    // formatting codes. Any parse or control failure is logged and gives an empty
                    // result.
                    oRichTextBox.Rtf = sContents;
                    sReturn = oRichTextBox.Text;
                }
                catch (Exception oErr)
                {
                    sReturn = String.Empty;

                    ologgerThis.WriteLog("TA1NWCEtXA==", oErr.Message);
                }

                return sReturn;
            }
        }

        public string GetText()
        {
            string sReturn = string.Empty;
            try
            {
                sReturn = GetText(_sFilePath);                
            }
            catch (Exception oErr)
            {
                sReturn = string.Empty;
                ologgerThis.WriteLog("+gUZkM/NXcG9uWw==", oErr.Message);
            }
            return sReturn;
        }

        public string GetText(string sFilePathName)
        {
            string sReturn = string.Empty;
            string sText;
            try
            {
                // Reads the whole file as text and passes it to Convert, so the file must hold RTF
                // markup.
                sText = File.ReadAllText(sFilePathName);
                sReturn = Convert(sText);
            }
            catch (Exception oErr)
            {
                sReturn = string.Empty;
                ologgerThis.WriteLog("Xn0w25/uxdbc/m5btnuv", oErr.Message);                
            }

            return sReturn;
        }

        /// <summary>
        /// Replaces each identity found in the file with 'X' characters.
        /// </summary>
        /// <returns>True if the redaction completed without error; false for a missing file.</returns>
        public bool Redact()
        {
            bool isObfuscated = false;
            bool isCancelled = false;

            try
            {
                if (File.Exists(this._sFilePath) == true)
                {
                    #region "Initialize Progress"

                    int sTotalCountToScan = this._iMaxCountIdentities;
                    // Zero or negative limit: progress runs against the number of identity strings
                    // instead.
                    if (sTotalCountToScan <= 0)
                    {
                        sTotalCountToScan = this._olstContentFound.Count;
                    }

                    //send out first update right away.
                    cProgressEventArg ofProgressEventArg = new cProgressEventArg();
                    ofProgressEventArg.Progress = 0;
                    ofProgressEventArg.MaxLimit = sTotalCountToScan;
                    ofProgressEventArg.StartTime = DateTime.Now;
                    ofProgressEventArg.Path = Path.GetDirectoryName(this._sFilePath);
                    ofProgressEventArg.FileName = Path.GetFileName(this._sFilePath);
                    int iLastProgressPercentage = 0;

                    if (this.RedactProgress != null)
                    {
                        this.RedactProgress(this, ofProgressEventArg);
                    }
                    
                    #endregion

                    //Prepare the textbox to be accessed.
                    RichTextBox oGetRichTextBox = new RichTextBox();                    
                    oGetRichTextBox.LoadFile(this._sFilePath);

                    foreach (string sIdentity in this._olstContentFound)
                    {
                        string sCurrText = string.Empty;
                        // Pads an empty string to the identity's length, so the replacement keeps
                        // each match's length. For example, "12345" becomes "XXXXX".
                        sCurrText = sCurrText.PadLeft(sIdentity.Length, 'X');

                        // WholeWord matches only complete words, so an identity embedded inside a
                        // longer word is left unchanged.
                        int MyStringPosStart = oGetRichTextBox.Find(sIdentity, RichTextBoxFinds.WholeWord);
                        if (MyStringPosStart != -1)
                        {
                            while (MyStringPosStart != -1)
                            {
                                oGetRichTextBox.Select(MyStringPosStart, sIdentity.Length);
                                oGetRichTextBox.SelectedText = sCurrText;
                                // Searches again from one past the previous start. The replaced
                                // span is now X's, so the same text is not found at that spot
                                // again.
                                MyStringPosStart = oGetRichTextBox.Find(sIdentity, MyStringPosStart + 1, RichTextBoxFinds.WholeWord);

                                //8) Identity found progress update
                                ofProgressEventArg.Progress = ofProgressEventArg.Progress + 1;
                                if (this._iMaxCountIdentities > 0)
                                {
                                    // Reaching the limit sends a final update only when its
                                    // percentage has changed since the last one sent, then stops
                                    // both loops.
                                    if (ofProgressEventArg.Progress >= this._iMaxCountIdentities)
                                    {
                                        if (ofProgressEventArg.Progress == this._iMaxCountIdentities)
                                        {
                                            if (ofProgressEventArg.ProgressPercentage != iLastProgressPercentage)
                                            {
                                                if (this.RedactProgress != null)
                                                {
                                                    this.RedactProgress(this, ofProgressEventArg);
                                                }
                                            }
                                        }
                                        isCancelled = true;
                                        break;
                                    }
                                }

                                // Sends events only when the whole-number percentage changes,
                                // which limits how often handlers run on large files.
                                if (ofProgressEventArg.ProgressPercentage != iLastProgressPercentage)
                                {
                                    if (this.RedactProgress != null)
                                    {
                                        this.RedactProgress(this, ofProgressEventArg);
                                    }

                                    iLastProgressPercentage = ofProgressEventArg.ProgressPercentage;
                                }
                            }
                        }

                        if (isCancelled == true) { break; }
                    }

                    // Saving happens even after stopping at the limit, so the replacements made up
                    // to that point are kept.
                    oGetRichTextBox.SaveFile(this._sFilePath);
                    oGetRichTextBox.Dispose();
                    oGetRichTextBox = null;
                    isObfuscated = true;
                }
            }
            catch (Exception oErr)
            {
                ologgerThis.WriteLog("oyslomCts8WCK58+z8KGow==", oErr.Message);
            }

            return isObfuscated;
        }

        /// <summary>
        /// Releases any unmanaged resources for this object.
        /// </summary>
        public void Dispose()
        {
            if(ologgerThis != null)
            {
                ologgerThis.Dispose();
                ologgerThis = null;
            }
            
            // The box is the shared one: it is disposed only when no other instance still holds
            // it.
            if (_oRichTextBox != null)
            {
                _oRichTextBox = null;
                if (--_iMainHolders == 0 && _oMainRichTextBox != null)
                {
                    _oMainRichTextBox.Dispose();
                    _oMainRichTextBox = null;
                }
            }

        }

        #endregion Methods
    }
}
