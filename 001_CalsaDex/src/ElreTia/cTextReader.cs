/*
 * Reads a whole file into a string in 100 KB blocks, decoding each block with the system default
 * encoding and raising ReadProgress after each one. The parameterless GetText reads the path held
 * in FilePathName, and the overload takes an explicit path. A handler can set Stop to end the loop
 * after the current block, and the text read so far is then returned. Errors are written to a
 * logger set up from cGlobal, and the caller gets whatever text was gathered, which may be empty.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ElreTia
{
    public class cTextReader : IDisposable
    {
        public delegate void delReadProgress(object Sender, cProgressEventArg oProgress);

        /// <summary>
        /// Class for reading Text file.
        /// </summary>
        private string mFilePathName;

        /// <summary>
        /// Read after each block and its event. GetText never resets it, so once it is true every
        /// later read stops after its first block.
        /// </summary>
        private bool mStop;
        private cLogger oLog;

        public event delReadProgress ReadProgress;

        public cTextReader()
        {
            mFilePathName = string.Empty;
            mStop = false;
            oLog = new cLogger();
            initializeData();
        }

        public string FilePathName
        {
            get { string r = mFilePathName; return r; }
            set { mFilePathName = value; }
        }

        public bool Stop
        {
            get { bool r = mStop; return r; }
            set { mStop = value; }
        }

        private void initializeData()
        {
            // The logger takes its logging switch and area from cGlobal once, when the reader is
            // constructed.
            oLog.Logging = cGlobal.Logging;
            oLog.Area = cGlobal.Area;

            oLog.ClassName = "cTextReader";

        }

        public string GetText()
        {
            string strText = string.Empty;
            try
            {
                // The overload catches and logs its own exceptions, so this catch only sees
                // anything that escapes it, and then returns an empty string.
                strText = GetText(mFilePathName);
            }
            catch (Exception ex)
            {
                oLog.WriteLog("GetText",
                    ex.Message);
            }
            ;
            string r = strText; return r;
        }

        public string GetText(string sFilePathName)
        {
            string strText = string.Empty;
            try
            {
                // A missing file returns an empty string and writes nothing to the log.
                if (File.Exists(sFilePathName))
                {
                    Encoding encoding = Encoding.Default;

                    string strReadData = string.Empty;
                    FileStream oSteamReader = new FileStream(sFilePathName, FileMode.Open, FileAccess.Read);
                    int iPosition = 0;
                    int iReadingBlock = 0;
                    int bLockSize = 102400;

                    StreamReader t = new StreamReader(oSteamReader);

                    // A zero-length file skips the loop and raises no progress event, so the
                    // result is empty.
                    if (oSteamReader.Length > 0)
                    {
                        cProgressEventArg oProgress = new cProgressEventArg();
                        oProgress.Progress = 0;
                        oProgress.StartTime = DateTime.Now;
                        oProgress.Path = Path.GetDirectoryName(sFilePathName);
                        oProgress.FileName = Path.GetFileName(sFilePathName);
                        // MaxLimit is the number of blocks, rounded up. For example, 250,000 bytes
                        // / 102,400 gives 2 with a remainder of 45,200, so MaxLimit is 3 and
                        // Progress reports 1, 2 and 3.
                        long l_MaxLimit = oSteamReader.Length / bLockSize;
                        if ((oSteamReader.Length % bLockSize) > 0)
                        {
                            l_MaxLimit = l_MaxLimit + 1;
                        }
                        oProgress.MaxLimit = l_MaxLimit;
                        while (iPosition < (oSteamReader.Length))
                        {
                            // The last block shrinks to the bytes that remain, for example 45,200.
                            // After that, iPosition reaches Length and the loop ends.
                            iReadingBlock = (int)((oSteamReader.Length) - iPosition);
                            if (iReadingBlock < bLockSize)
                            {
                                bLockSize = iReadingBlock;
                            }
                            byte[] bytes = new byte[bLockSize];
                            oSteamReader.Read(
                                bytes,
                                0,
                                bLockSize);
                            // Each block is decoded by itself and appended to the accumulated
                            // text.
                            string strDataRead = encoding.GetString(bytes);
                            strText = strText + strDataRead;
                            oProgress.Progress = oProgress.Progress + 1;
                            if (ReadProgress != null)
                            {
                                ReadProgress(
                                    this,
                                    oProgress);
                            }
                            // Stop is checked after the event, so a handler that sets it still
                            // gets the current block's text in the result.
                            if (mStop)
                            {
                                break;
                            }
                            iPosition = iPosition + bLockSize;
                            bytes = new byte[0];
                        }
                        if (oProgress != null)
                        {
                            oProgress = null;
                        }
                    }
                    t.Close();
                    t.Dispose();
                    oSteamReader.Close();
                    oSteamReader.Dispose();
                    oSteamReader = null;
                    t = null;
                }
            }
            catch (UnauthorizedAccessException exUnauthorisedAccess)
            {
                oLog.WriteLog("GetText",
                    exUnauthorisedAccess.Message);
            }
            catch (IOException exIO)
            {
                oLog.WriteLog("GetText",
                    exIO.Message);
            }
            catch (Exception ex)
            {
                oLog.WriteLog(
                    "GetText",
                    ex.Message);
                oLog.WriteLog("GetText " + sFilePathName);
            }
            ;
            string r = strText; return r;
        }

        /// <summary>
        /// Only the logger is released here, because GetText closes its own streams before it
        /// returns.
        /// </summary>
        public void Dispose()
        {
            if (oLog != null)
            {
                oLog.Dispose();
                oLog = null;
            }
        }
    }
}
