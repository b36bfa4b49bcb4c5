 /*
  * Packs a folder into an archive and checks, appends or deletes single entries in an existing
  * archive; its operations log caught exceptions and return false instead of throwing. The
  * parameterless Compress builds the target from ArchivePath plus ArchiveName, and the
  * three-argument overload builds it from its arguments. Both lead into Compress(folder, archive),
  * which configures a fresh zip helper and relays its progress through ShowCompressProgress. Each
  * operation replaces the shared m_oZip with a new instance.
  */
 using System;
using Xceed.Compression;
using Xceed.Zip;

namespace ElreTia
{
    public class cFolderCompress:IDisposable
    {
        public delegate void delShowCompressProgress(cProgressEventArg oProgress);
        public event delShowCompressProgress ShowCompressProgress;
        private bool m_bStop;
        private string m_sFolderPath;
        private string m_sArchiveName;
        private string m_sArchivePath;
        private cProgressEventArg m_oProgress;
        /// <summary>
        /// The constructor and every operation assign a new helper here, so no zip state carries
        /// from one call to the next.
        /// </summary>
        private cXceedZip m_oZip;
        private cLogger mLogger;

        /// <summary>
        /// Sets the logger values.
        /// </summary>
        private void mLoggerValueSet()
        {
            // Copies the global logging switch and area so each entry this instance writes carries
            // them along with the class name.
            mLogger.Logging = cGlobal.Logging;
            mLogger.Area = cGlobal.Area;
            mLogger.ClassName = "cFolderCompress";

        } // mLoggerValueSet()

        public cFolderCompress()
        {
            // The logger is created outside the try so a failure building the zip helper can still
            // be logged; the instance stays usable because each operation builds its own helper.
            mLogger = new cLogger();
            mLoggerValueSet();
            try
            {
              m_bStop = false;
                m_oZip = new cXceedZip();
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("cFolderCompress", ex.Message);
            }
        }
        /// <summary>
        /// Stop Compression
        /// </summary>
        public bool Stop
        {
            get
            {
                return m_bStop;
            }
            set
            {
                m_bStop= value;
            }
        }
        /// <summary>
        /// Set/Get Folder Path
        /// </summary>
        public string FolderPath
        {
            get
            {
                return m_sFolderPath;
            }
            set
            {
                m_sFolderPath = value;
            }
        }
        /// <summary>
        /// Set/Get Archive Name
        /// </summary>
        public string ArchiveName
        {
            get
            {
                return m_sArchiveName;
            }
            set
            {
                m_sArchiveName = value;
            }
        }
        /// <summary>
        /// Set/Get Archive Path
        /// </summary>
        public string ArchivePath
        {
            get
            {
                return m_sArchivePath;
            }
            set
            {
                m_sArchivePath = value;
                // Adds a trailing backslash when it is missing, so C:\Data becomes C:\Data\ and
                // the archive name can be appended directly. An empty or null value throws here,
                // since the setter has no catch.
                if (m_sArchivePath[m_sArchivePath.Length - 1].ToString()!= @"\")
                {
                    m_sArchivePath = m_sArchivePath + @"\";
                }
            }
        }
        /// <summary>
        /// Main Compress
        /// </summary>
        public bool Compress()
        {
            bool bSuccess;
            try
            { 
                m_bStop = false;
                // With ArchivePath C:\Data\ and ArchiveName a.zip the target is C:\Data\a.zip; if
                // ArchivePath was never set, the null concatenates as empty and the name alone is
                // used.
                bSuccess = Compress(m_sFolderPath, m_sArchivePath + m_sArchiveName);
                return bSuccess;
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Compress", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }
        /// <summary>
        /// Compress Overload
        /// </summary>
        public bool Compress(string sFolderPath, string sArchiveName, string sArchivePath)
        {
            bool bSuccess;
            try
            {                
                m_bStop = false;
                // Same trailing-backslash rule as the ArchivePath setter, but an empty or null
                // path throws into the catch below and yields false.
                if (sArchivePath[sArchivePath.Length - 1].ToString() != @"\")
                {
                    sArchivePath = sArchivePath+@"\";
                }
                bSuccess = Compress(sFolderPath, sArchivePath + sArchiveName);
                return bSuccess;
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Compress", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        public bool FileExists(string sZipFilePathName, string sFileName)
        {
            bool bSuccess = true;
            try
            {
                // FileExists, Append and Delete each build a fresh helper and return its answer
                // directly; an exception is logged under the method's name and becomes false.
                m_oZip = new cXceedZip();
                bSuccess = m_oZip.FileExists(sZipFilePathName, sFileName);
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("FileExists", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        public bool Append(string sZipFilePathName, string sFilePathName, string sFilePathInZip)
        {
            bool bSuccess = true;
            try
            {
                m_oZip = new cXceedZip();
                bSuccess = m_oZip.Append(sZipFilePathName, sFilePathName, sFilePathInZip);
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Append", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        public bool Delete(string sZipFilePathName, string sFileName)
        {
            bool bSuccess = true;
            try
            {
                m_oZip = new cXceedZip();
                bSuccess = m_oZip.Delete(sZipFilePathName, sFileName);
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Delete", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        public bool Compress(string sFolderPath, string sArchivePathName)
        {
            m_bStop = false;
            // The result stays true unless an exception reaches the catch, so success means
            // CreateArchive returned without throwing.
            bool bSuccess = true;
            try
            {
                if (m_bStop)
                    bSuccess = false;

                m_oProgress = new cProgressEventArg();
                m_oProgress.Progress = 0;
                m_oProgress.StartTime = DateTime.Now;

                m_oZip = new cXceedZip();
                m_oZip.ArchiveFileName = sArchivePathName;
                m_oZip.SourceFileName = sFolderPath;
                m_oZip.Compressionlevel = Xceed.Compression.CompressionLevel.Normal;
                // The handler is attached only to the helper just created, so only this archive's
                // progress is relayed.
                m_oZip.ZipProgress += m_oZip_ZipProgress;
                m_oZip.CreateArchive();

            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Compress", ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        void m_oZip_ZipProgress(object sender, cProgressEventArg e)
        {
            try
            {
                // Passes the helper's progress argument through unchanged; an exception from a
                // subscriber is logged under Compress and does not propagate back to the helper.
                if (ShowCompressProgress != null)
                {
                    ShowCompressProgress.Invoke(e);
                }
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("Compress", ex.Message);
            }
            return;
        }
        public void Dispose()
        {
            // Only drops references and calls no cleanup on them; because the catch blocks write
            // through mLogger, no other member should be used after Dispose.
            if (m_oZip != null)
            {
                m_oZip = null;
            }
            if(m_oProgress != null)
            {
                m_oProgress = null;
            }
            if (mLogger != null)
            {
                mLogger = null;
            }
        }
    }
}
