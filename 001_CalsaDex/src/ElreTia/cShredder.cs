using System;
using System.Collections.Generic;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// Shreds FilePath. A file is overwritten with random bytes, cut to zero length and deleted. A
    /// folder has its files shredded, its subfolders too when ProcessSubDirectories is set (removed
    /// when DeleteFolders is set), and is removed itself when DeleteDirectory is set. Given keywords,
    /// only their whole-word occurrences in the file are overwritten with spaces; a PDF cannot be
    /// edited, so it is shredded whole when bDeletePdf is set and left alone otherwise.
    /// </summary>
    public class cShredder
    {
        public delegate void delShowShreddingProgress(cShreddingProcessEventArg oShreddingEventProgress);
        public event delShowShreddingProgress ShowShreddingProgress;

        private static readonly Random oRandom = new Random();
        private cShreddingProcessEventArg oProgress;
        private cLogger oLog = new cLogger { Logging = cGlobal.Logging, Area = cGlobal.Area, ClassName = "cShredder" };

        public string FilePath { get; set; }
        public bool DeleteDirectory { get; set; }
        public bool DeleteFolders { get; set; }
        public bool ProcessSubDirectories { get; set; }
        public bool CloseInstance { get; set; }
        public bool Stop { get; set; }

        public bool startShredder(bool bDeletePdf, List<string> lstKeywords)
        {
            bool bResult = false;
            bool bPdf = string.Equals(Path.GetExtension(FilePath), ".pdf", StringComparison.OrdinalIgnoreCase);
            oProgress = new cShreddingProcessEventArg();
            oProgress.StartTime = DateTime.Now;
            oProgress.MaxLimit = 1;
            try
            {
                if (Directory.Exists(FilePath))
                {
                    oProgress.MaxLimit = Directory.GetFiles(FilePath, "*", ProcessSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Length;
                    bResult = ShredFolder(FilePath, DeleteDirectory);
                }
                else if (lstKeywords != null && lstKeywords.Count > 0 && !(bPdf && bDeletePdf))
                {
                    if (!bPdf && !Stop)
                    {
                        cContentUpdater oUpdater = new cContentUpdater();
                        oUpdater.FilePathName = FilePath;
                        oUpdater.RedactChar = ' ';
                        bResult = oUpdater.Update(lstKeywords);
                        oUpdater.Dispose();
                    }
                }
                else
                {
                    bResult = ShredFile(FilePath);
                }
            }
            catch (Exception ex)
            {
                oProgress.ErrorMessage = ex.Message;
                oLog.WriteLog("startShredder", ex.Message);
            }
            oProgress.Finished = true;
            Report(FilePath);
            return bResult;
        }

        private bool ShredFile(string sFile)
        {
            if (Stop || !File.Exists(sFile)) return false;
            File.SetAttributes(sFile, FileAttributes.Normal);
            using (FileStream oStream = new FileStream(sFile, FileMode.Open, FileAccess.Write, FileShare.None))
            {
                byte[] aBuffer = new byte[65536];
                for (long n = oStream.Length; n > 0; n -= aBuffer.Length)
                {
                    oRandom.NextBytes(aBuffer);
                    oStream.Write(aBuffer, 0, (int)Math.Min(n, aBuffer.Length));
                }
                oStream.Flush(true);
                oStream.SetLength(0);
            }
            File.Delete(sFile);
            oProgress.FileCount++;
            oProgress.Progress++;
            Report(sFile);
            return true;
        }

        private bool ShredFolder(string sFolder, bool bRemove)
        {
            bool bResult = true;
            foreach (string sFile in Directory.GetFiles(sFolder))
                bResult &= ShredFile(sFile);
            if (ProcessSubDirectories)
                foreach (string sSubFolder in Directory.GetDirectories(sFolder))
                    bResult &= ShredFolder(sSubFolder, DeleteFolders);
            if (bRemove && !Stop && Directory.GetFileSystemEntries(sFolder).Length == 0)
            {
                Directory.Delete(sFolder);
                oProgress.DirectoryCount++;
            }
            return bResult && !Stop;
        }

        private void Report(string sPath)
        {
            oProgress.FileName = Path.GetFileName(sPath);
            oProgress.Path = Path.GetDirectoryName(sPath);
            if (ShowShreddingProgress != null) ShowShreddingProgress(oProgress);
        }
    }
}
