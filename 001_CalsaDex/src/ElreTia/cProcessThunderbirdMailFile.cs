/*
 * Splits a Thunderbird mbox folder file into individual messages by reading the whole file as one
 * string, then finding every line that starts with the "From" separator pattern. Each separator
 * marks the start of a message, and that message runs to the next separator. Each message is kept
 * or skipped according to its cGlobal.sXIdHeader value or, where that header is absent, according
 * to its content. Kept messages are counted and, unless only a count is asked for, parsed into
 * cThunderbirdMail objects that record their character offset and length in the file. Results live
 * in the list and count fields, and each GetMails call resets them.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace ElreTia
{
    public class cProcessThunderbirdMailFile : IDisposable
    {
        /// <summary>
        /// Holds the parsed messages in file order; GetMails replaces it with a new list on each
        /// call, so a list fetched earlier keeps the old contents.
        /// </summary>
        private List<cThunderbirdMail> _oThunderbirdMailList;
        /// <summary>
        /// Counts the messages that pass the filter, including in count-only mode where the list
        /// stays empty.
        /// </summary>
        private int _nMailCount;
        private cLogger _oLogger;

        /// <summary>
        /// The logger is set up here so that GetMails can log caught exceptions from its first
        /// call.
        /// </summary>
        public cProcessThunderbirdMailFile()
        {
            _oThunderbirdMailList = new List<cThunderbirdMail>();
            _oLogger = new cLogger();

            InitialiseLogFile();

        }

        /// <summary>
        /// Gets the number of messages in the current file
        /// </summary>
        public int MailCount
        {
            get { return _nMailCount; }
            set { _nMailCount = value; }
        }

        /// <summary>
        /// Returns the List object when it has been populated with the Thunderbird
        /// emails as cThunderbirdMail objects.
        ///
        /// The list of mail items is created in the order that the items are
        /// encountered in the file available.
        /// </summary>
        
        public List<cThunderbirdMail> ThunderbirdMailList
        {
            get { return _oThunderbirdMailList; }
            set { _oThunderbirdMailList = value; }
        }

        /// <summary>
        /// Sets up the logger used by this class.
        /// </summary>
        private void InitialiseLogFile()
        {
            // Logging settings are copied from cGlobal once, so later changes to cGlobal do not
            // reach an existing instance.
            _oLogger.Logging = cGlobal.Logging;
            _oLogger.Area = cGlobal.Area;
            _oLogger.ClassName = "cProcessPST";

        }

        /// <summary>
        /// Wrapper function defaults to false for bCountOnly
        /// </summary>
        /// <param name="sPath">The path of the file</param>
        /// <returns>true or false for the success of the function</returns>
        /// 

        public bool GetMails(string sPath)
        {
            // Equivalent to a full parse, so the list is filled as well as the count.
            return GetMails(sPath, false);
        }

        /// <summary>
        /// start function to populate a list of emails located in a Thunderbird
        /// mbox folder file.
        /// </summary>
        /// <param name="sPath">
        /// This is the path of the mbox folder file.
        /// </param>
        /// <param name="bCountOnly">
        /// True will prevent the parsing of the email only count the emals
        /// False will add all the emals found to the List</param>
        /// <returns>true or false for the success of the function</returns>
        /// 

        public bool GetMails(string sPath, bool bCountOnly)
        {

            // Stays false for a null or empty path, a missing file or any caught exception; it
            // becomes true once the file is read, even if no message is found.
            bool bRetVal = false;

            _nMailCount = 0;
            _oThunderbirdMailList = new List<cThunderbirdMail>();


            try
            {

                if (!string.IsNullOrEmpty(sPath))
                {
                    if (File.Exists(sPath))
                    {

                        // The whole file is loaded into memory, and every index below is a
                        // character offset in this string, not a byte offset in the file.
                        string sMboxFolder = File.ReadAllText(sPath, Encoding.Default);
                        if (!string.IsNullOrEmpty(sMboxFolder))
                        {
                            int nStartPosition = -1;
                            int nEndPosition = -1;
                            int nXHeaderPosition = -1;

                            // Multiline makes ^ match at the start of every line, so each
                            // separator line anywhere in the file gives one match.
                            string sFirstLineOfEmail = "^(From\\s\\?@\\?)";
                            MatchCollection oMailMatchCollection = Regex.Matches(sMboxFolder, sFirstLineOfEmail, RegexOptions.Multiline);

                            if (oMailMatchCollection != null)
                            {
                                if (oMailMatchCollection.Count > 0)
                                {
                                    for (int i = 0; i < oMailMatchCollection.Count; i++)
                                    {
                                        nStartPosition = oMailMatchCollection[i].Index;

                                        // For the last message the end is set to Length - 1, so
                                        // its text stops one character before the end of the file;
                                        // other messages end where the next separator begins.
                                        if (i == (oMailMatchCollection.Count - 1))
                                        {
                                            nEndPosition = sMboxFolder.Length - 1;
                                        }
                                        else
                                        {
                                            nEndPosition = oMailMatchCollection[i + 1].Index;

                                        }

                                        // The search starts one past the separator so it stays
                                        // within this message, and a hit at or beyond nEndPosition
                                        // belongs to a later message and is ignored.
                                        nXHeaderPosition = sMboxFolder.IndexOf(cGlobal.sXIdHeader, nStartPosition + 1);
                                        if ((nXHeaderPosition != -1) & (nXHeaderPosition < nEndPosition))
                                        {
                                            // Reads the single character that sits header length +
                                            // 3 characters past the header start; if there are
                                            // fewer characters than that, Substring throws and the
                                            // catch below ends the whole run.
                                            string sXIdHeaderType = sMboxFolder.Substring(nXHeaderPosition + cGlobal.sXIdHeader.Length + 3, 1);
                                            // Messages whose value is 8 or 9 are skipped. A
                                            // non-digit character makes Convert.ToInt32 throw a
                                            // FormatException, which stops processing with the
                                            // list only partly filled and false returned. Both
                                            // tests use the non-short-circuit &, so the conversion
                                            // runs twice.
                                            if ((Convert.ToInt32(sXIdHeaderType) != 8) & (Convert.ToInt32(sXIdHeaderType) != 9))
                                            {
                                                _nMailCount++;

                                                if (!bCountOnly)
                                                {

                                                    cThunderbirdMailParser o = new cThunderbirdMailParser();
                                                    string sMail = sMboxFolder.Substring(nStartPosition, nEndPosition - nStartPosition);
                                                    cThunderbirdMail oThunderbirdMail = o.Parse(sMail);
                                                    // The offset and length let a caller find the raw
                                                    // message again within the file text.
                                                    oThunderbirdMail.ThunderbirdMailIndex = nStartPosition;
                                                    oThunderbirdMail.ThunderbirdMailIndexLength = nEndPosition - nStartPosition;
                                                    _oThunderbirdMailList.Add(oThunderbirdMail);

                                                    o = null;
                                                    sMail = null;
                                                    oThunderbirdMail = null;
                                                }
                                            }

                                            sXIdHeaderType = null;
                                        }
                                        else
                                        {
                                            // With no usable header, a message is kept only if
                                            // something other than whitespace and 'X' characters
                                            // remains after its first six characters.
                                            string sTail = sMboxFolder.Substring(nStartPosition, nEndPosition - nStartPosition);
                                            // Safe here because any match is longer than six
                                            // characters.
                                            sTail = sTail.Substring(6);
                                            sTail = sTail.Trim();
                                            sTail = sTail.Trim('X');
                                            if (!string.IsNullOrEmpty(sTail))
                                            {
                                                sTail = string.Empty;
                                                _nMailCount++;

                                                if (!bCountOnly)
                                                {

                                                    cThunderbirdMailParser o = new cThunderbirdMailParser();
                                                    string sMail = sMboxFolder.Substring(nStartPosition, nEndPosition - nStartPosition);
                                                    cThunderbirdMail oThunderbirdMail = o.Parse(sMail);
                                                    oThunderbirdMail.ThunderbirdMailIndex = nStartPosition;
                                                    oThunderbirdMail.ThunderbirdMailIndexLength = nEndPosition - nStartPosition;
                                                    _oThunderbirdMailList.Add(oThunderbirdMail);

                                                    o = null;
                                                    sMail = null;
                                                    oThunderbirdMail = null;
                                                }

                                            }

                                            sTail = null;
                                        }
                                    }

                                }

                            }

                            oMailMatchCollection = null;
                            sFirstLineOfEmail = null;

                        }
                        


                        sMboxFolder = null;
                        // Set even when the file is empty or has no separators, so a true result
                        // with MailCount 0 means an empty folder rather than a failure.
                        bRetVal = true;

                    }

                }

            }
            catch (Exception ex)
            {
                // Only the message text is logged; the method then returns false, and the count
                // and list keep whatever was built before the exception.
                _oLogger.WriteLog("GetMails", ex.Message);
            }
 
            return bRetVal;
        }



        /// <summary>
        /// IDisposable function for the class.
        /// </summary>

        public void Dispose()
        {
            // Clears and drops the list and disposes the logger. Using the instance afterwards
            // would find null fields, so Dispose must be the last call made.
            _oThunderbirdMailList.Clear();
            _oThunderbirdMailList = null;
            _oLogger.Dispose();
            _oLogger = null;
        }

    }
}
