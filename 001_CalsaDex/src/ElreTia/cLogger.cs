/*
 * Appends timestamped lines to a log file whose folder, name and on/off switch are copied from
 * cGlobal when the logger is created. Each write builds one line from Area, ClassName,
 * FunctionName and the message, then opens, appends to and closes the file. A failed write returns
 * false rather than throwing.
 */
using System;
using System.IO;

namespace ElreTia
{
    public class cLogger : IDisposable
    {
        private string _LogFileName;
        private string _LogPath;
        private bool _Logging;
        private string _Area;
        private string m_ClassName;
        private string _FunctionName;
        private StreamWriter m_LogFile;

        public string LogFileName
        {
            get { return _LogFileName; }
            set { _LogFileName = value; }
        }
        public string LogPath
        {
            get { return _LogPath; }
            // Requires a non-empty value, because the last character is read. A path without a
            // trailing backslash gets one, so C:\Logs becomes C:\Logs\ and the file name can be
            // appended directly.
            set
            {
                _LogPath = value;
                if (_LogPath[_LogPath.Length - 1].ToString() != "\\")
                {
                    _LogPath = _LogPath + "\\";
                }
            }
        }
        public bool Logging
        {
            get { return _Logging; }
            set { _Logging = value; }
        }
        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        public string ClassName
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }
        public string FunctionName
        {
            get { return _FunctionName; }
            set { _FunctionName = value; }
        }
        /// <summary>
        /// If reading cGlobal throws, the exception is swallowed and the fields keep their
        /// defaults, which leaves Logging false.
        /// </summary>
        public cLogger()
        {
            try
            {
                _Logging = cGlobal.Logging;
                _LogPath = cGlobal.LogPath;
                _LogFileName = cGlobal.LogFileName;
            }
            catch (Exception ex)
            {
            }
        }
        ~cLogger()
        {
            try
            {
                Dispose(false);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Stores the function name only when logging is on, and it stays on the instance for later
        /// one-argument calls; returns true when logging is off.
        /// </summary>
        public bool WriteLog(string sFunctionName, string sMessage)
        {
            bool WriteLog_Ret = true;

            try
            {
                if (_Logging == true)
                {
                    this._FunctionName = sFunctionName;
                    WriteLog_Ret = this.WriteLog(sMessage);
                }
            }
            catch (Exception ex)
            {
                WriteLog_Ret = false;
            }
            return WriteLog_Ret;
        }

        public bool WriteLog(string sMessage)
        {
            bool WriteLog_Ret = true;
            string sLogFileName;
            string sLogLine;

            try
            {
                if (_Logging == true)
                {
                    sLogFileName = _LogPath + _LogFileName;
                    if (!Directory.Exists(_LogPath))
                    {
                        Directory.CreateDirectory(_LogPath);
                    }
                    sLogLine = string.Empty;
                    // WriteLine adds a second line break after the one built in here, so entries
                    // are separated by a blank line; DateTime.Now is formatted with the current
                    // culture.
                    sLogLine = DateTime.Now + ": " + _Area + "-" + m_ClassName + "-" + _FunctionName + ": " + sMessage + Environment.NewLine;
                    // The file is opened and closed on every call, so no handle is held between
                    // writes; if writing throws before Close, the writer stays in m_LogFile until
                    // Dispose.
                    m_LogFile = File.AppendText(sLogFileName);
                    m_LogFile.WriteLine(sLogLine);
                    m_LogFile.Close();
                }
            }
            catch (Exception ex)
            {
                WriteLog_Ret = false;
            }
            return WriteLog_Ret;
        }
        public string getCommonAppDataApplicationPath()
        {
            // Joins the common application data folder with the company name and the application
            // directory name, and creates that folder if it is missing.
            string sAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(cGlobal.GetCompanyName(), cGlobal.DATABASE_DIR_APP_NAME));
            if (!Directory.Exists(sAppDataPath))
            {
                Directory.CreateDirectory(sAppDataPath);
            }
            return sAppDataPath;
        }
        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Disposing is not read, so the finalizer and Dispose both release any writer still
        /// referenced.
        /// </summary>
        private void Dispose(bool Disposing)
        {
            try
            {
                if (m_LogFile != null)
                {
                    m_LogFile.Dispose();
                    m_LogFile = null;
                }
            }
            catch (Exception ex)
            {
            }
        }
        public bool IsWindowsXP()
        {
            // True for versions 5.1 and 5.2, false for 5.0 and for any other major version.
            return (Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 1);
        }
    }
}
