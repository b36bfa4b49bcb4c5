using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;
using ElreTia;

namespace ElreTia
{
    /// <summary>
    /// cEmlParser Class
    /// </summary>
    public partial class cEmlParser : IDisposable
    {
        #region Events

        /// <summary>
        /// Show Attachment Parse progress.
        /// </summary>
        /// <param name="oProgress">Progress Event Arg</param>
        public delegate void delShowParseProgress(cProgressEventArg oProgress);
        /// <summary>
        /// Show Parse progress handler, which will show the loaded Attachment details in timely.
        /// </summary>
        public event delShowParseProgress ShowParseProgress;

        /// <summary>
        /// Write errors on to Log
        /// </summary>
        private void setLoggingValue()
        {
            m_oLoger.Logging = cGlobal.Logging;
            m_oLoger.Area = cGlobal.Area;
            m_oLoger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(12346);
        }

        #endregion // Events

        #region Variables



        /// <summary>
        /// To Handle the progress event
        /// </summary>
        cProgressEventArg oProgress;
        /// <summary>
        /// to hold the Eml File name.
        /// </summary>
        string sEmlFileName;
        /// <summary>
        /// to hold the Eml File Name(Only the File name which is used in FileName property)
        /// </summary>
        string sEmlFileNm;
        /// <summary>
        /// to hold the boolean flag which is used in AutoLoadEmlList Property.
        /// </summary>
        bool isAutoLoadEmlList;
        /// <summary>
        /// List of Emails.
        /// </summary>
        List<cEml> lstEml;
        /// <summary>
        /// to hold the Email Body size.
        /// </summary>
        private Int64 MailBodySize;
        /// <summary>
        /// to Hold the name of different parts of the Email.
        /// </summary>
        private string[] strArrEmailfile;
        /// <summary>
        /// To hold the Entry of the Email.
        /// </summary>
        private cEml oEmailEntry;
        /// <summary>
        /// to hold the subject of the Email.
        /// </summary>
        private string sSubject;
        /// <summary>
        /// to handle the errors.
        /// </summary>
        private cLogger m_oLoger;


        #endregion // Variables

        #region Properties

        /// <summary>
        /// to hold the EmlFilepath
        /// </summary>
        public string EmlFilePath
        {
            get
            {
                return sEmlFileName;
            }
            set
            {
                sEmlFileName = value;
                // Null is not accepted here, since EndsWith would throw. A trailing backslash is
                // always added so that EmlFilePathName can join the folder and file name directly,
                // e.g. "C:\Mail" with "a.eml" gives "C:\Mail\a.eml".
                if (!sEmlFileName.EndsWith(@"\"))
                {
                    sEmlFileName += @"\";
                }
            }
        }
        /// <summary>
        /// to hold the EmlFileName.
        /// </summary>
        public string EmlFileName
        {
            get
            {
                return sEmlFileNm;
            }
            set
            {
                sEmlFileNm = value;
            }
        }
        /// <summary>
        /// To hold the EmlFilepath and File Name.
        /// </summary>
        public string EmlFilePathName
        {
            get
            {
                // This reads EmlFilePath, which is null until it is set, so the result is then
                // just the file name.
                return (EmlFilePath + sEmlFileNm);
            }
        }
        /// <summary>
        /// To Checks whether to Load all the files in Directory or not.
        /// </summary>
        public bool AutoLoadEmlList
        {
            get
            {
                return isAutoLoadEmlList;
            }
            set
            {
                isAutoLoadEmlList = value;
            }
        }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public cEmlParser()
        {
            // The body size and the current entry start empty. The logger is created before
            // setLoggingValue, which writes to it.
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            MailBodySize = 0; oEmailEntry = null;
            m_oLoger = new cLogger();
            setLoggingValue();
        }
        /// <summary>
        /// Read all Eml File(s) from a Directory.
        /// </summary>
        /// <returns>List of Emails</returns>
        public List<cEml> Parse()
        {
            StreamReader objRead = null;
            try
            {
                lstEml = new List<cEml>();
                // In auto-load mode every matching file in EmlFilePath is read and EmlFileName is
                // ignored. Otherwise only the single file at EmlFilePathName is read.
                if (isAutoLoadEmlList)
                {
                    string[] strFile = System.IO.Directory.GetFiles(sEmlFileName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(53652));
                    for (int iCount = 0; iCount < strFile.Length; iCount++)
                    {
                        string strEmlFile = strFile[iCount];
                        // The reader is created with encoding detection switched on, so a byte
                        // order mark at the start of the file chooses the encoding.
                        objRead = new StreamReader(strEmlFile, true);
                        lstEml.Add(Parse(objRead.ReadToEnd()));
                        // The reader is closed inside the loop so that only one file is open at a
                        // time. The finally block only covers the last reader created.
                        objRead.Close();
                    }
                }
                else
                {
                    objRead = new StreamReader(EmlFilePathName, true);
                    lstEml.Add(Parse(objRead.ReadToEnd()));
                    objRead.Close();
                }
            }
            catch (System.Exception oEx)
            {
                m_oLoger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(54043), oEx.Message);
                lstEml = null;
            }
            finally
            {
                // This releases a reader left open when a read or parse throws before the normal
                // Close.
                if (objRead != null)
                {
                    objRead.Close();
                    objRead.Dispose();
                    objRead = null;
                }
            }
            return lstEml;
        }



        /// <summary>
        /// This function filters the Given Subject. 
        /// </summary>
        /// <param name="subject">Email Subject</param>
        /// <returns>Filtered Subject</returns>
        private string GetValidfileName(string subject)
        {
            try
            {
                // A null or empty subject is returned as it is.
                if (!string.IsNullOrEmpty(subject))
                {
                    char[] invalid = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                    int pos = subject.IndexOfAny(invalid);
                    // The subject is cut at the first character that Windows forbids in file
                    // names, so everything after it is lost. For example "Re: invoice" becomes
                    // "Re".
                    if (pos != -1)
                    {
                        subject = subject.Substring(0, pos);
                    }
                }
            }
            catch (System.Exception oEx)
            {
                m_oLoger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(53652), oEx.Message);
            }
            return subject;
        }

        /// <summary>
        /// Raises the parse progress event.
        /// </summary>
        /// <param name="oProgress"> Progress Event Arg</param>
        private void ParseProgress(cProgressEventArg oProgress)
        {
            // This raises ShowParseProgress directly, so it throws when no handler is attached.
            ShowParseProgress(oProgress);
        }
        /// <summary>
        /// Method to Dispose objects.
        /// </summary>
        public void Dispose()
        {
            if (oProgress != null)
                oProgress = null;
            if (m_oLoger != null)
                m_oLoger = null;
            if (lstEml != null)
            {
                lstEml.Clear();
                lstEml = null;
            }
            if (oEmailEntry != null)
            {
                oEmailEntry = null;
            }
            if (strArrEmailfile != null)
            {
                strArrEmailfile = null;
            }
        }
        #endregion
    }
}
