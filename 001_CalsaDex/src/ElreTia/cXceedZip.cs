using System;
using System.IO;
using System.Text.RegularExpressions;
using Ionic.Zip;

namespace ElreTia
{
    /// <summary>
    /// Zip archives with an optional password: a file or a folder's content in, a folder out.
    /// </summary>
    public class cXceedZip
    {
        public delegate void delZipProgress(object sender, cProgressEventArg oProgress);
        public event delZipProgress ZipProgress;

        /// <summary>
        /// The file or folder to archive, or the archive to extract.
        /// </summary>
        public string SourceFileName { get; set; }
        /// <summary>
        /// The archive to create, or the folder to extract into.
        /// </summary>
        public string ArchiveFileName { get; set; }
        public string Password { get; set; }
        public Xceed.Compression.CompressionLevel Compressionlevel { get; set; } = Xceed.Compression.CompressionLevel.Normal;
        public FileAttributes ZippedFileAttributes { get; set; }
        /// <summary>
        /// Set while a job runs (from ZipProgress) to end it after the entry in hand; the job then
        /// returns false, and a stopped archive is not written.
        /// </summary>
        public bool Stop { get; set; }

        public bool CreateArchive()
        {
            using (ZipFile oZip = new ZipFile())
            {
                oZip.Password = String.IsNullOrEmpty(Password) ? null : Password;
                oZip.CompressionLevel = (Ionic.Zlib.CompressionLevel)Compressionlevel;
                string sSource = Local(SourceFileName);
                if (Directory.Exists(sSource))
                    oZip.AddDirectory(sSource, "");
                else
                    oZip.AddFile(sSource, "");
                foreach (ZipEntry oEntry in oZip)
                    if (ZippedFileAttributes != 0 && !oEntry.IsDirectory)
                        oEntry.Attributes = ZippedFileAttributes;
                cProgressEventArg oProgress = NewProgress(oZip.Count);
                oZip.SaveProgress += (s, e) => { if (e.EventType == ZipProgressEventType.Saving_AfterWriteEntry) Report(oProgress, e.EntriesSaved, e.CurrentEntry.FileName); e.Cancel = Stop; };
                oZip.Save(Local(ArchiveFileName));
            }
            return !Stop;
        }

        public bool ExtractArchive()
        {
            return ExtractArchive(SourceFileName, ArchiveFileName, "*", Password);
        }

        /// <summary>
        /// Extracts the entries whose name matches sFilesToExtract (* and ? wildcards).
        /// </summary>
        public bool ExtractArchive(string sArchive, string sExtractionPath, string sFilesToExtract, string sPassword)
        {
            Regex oMask = new Regex("^" + Regex.Escape(sFilesToExtract).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            using (ZipFile oZip = ZipFile.Read(Local(sArchive)))
            {
                oZip.Password = String.IsNullOrEmpty(sPassword) ? null : sPassword;
                cProgressEventArg oProgress = NewProgress(oZip.Count);
                int nDone = 0;
                foreach (ZipEntry oEntry in oZip)
                {
                    if (Stop)
                        break;
                    if (oMask.IsMatch(oEntry.FileName))
                        oEntry.Extract(Local(sExtractionPath), ExtractExistingFileAction.OverwriteSilently);
                    Report(oProgress, ++nDone, oEntry.FileName);
                }
            }
            return !Stop;
        }

        public bool FileExists(string sArchive, string sFileName)
        {
            using (ZipFile oZip = ZipFile.Read(Local(sArchive)))
                return oZip.ContainsEntry(sFileName.Replace('\\', '/'));
        }

        /// <summary>
        /// Adds or replaces a file in the archive, under the folder sFolderInZip.
        /// </summary>
        public bool Append(string sArchive, string sFileName, string sFolderInZip)
        {
            using (ZipFile oZip = ZipFile.Read(Local(sArchive)))
            {
                oZip.UpdateFile(Local(sFileName), sFolderInZip.Replace('\\', '/'));
                oZip.Save();
            }
            return true;
        }

        public bool Delete(string sArchive, string sFileName)
        {
            using (ZipFile oZip = ZipFile.Read(Local(sArchive)))
            {
                oZip.RemoveEntry(sFileName.Replace('\\', '/'));
                oZip.Save();
            }
            return true;
        }

        private cProgressEventArg NewProgress(int nTotal)
        {
            cProgressEventArg oProgress = new cProgressEventArg();
            oProgress.MaxLimit = nTotal;
            oProgress.Progress = 0;
            oProgress.StartTime = DateTime.Now;
            return oProgress;
        }

        private void Report(cProgressEventArg oProgress, long nDone, string sFileName)
        {
            oProgress.Progress = nDone;
            oProgress.FileName = sFileName;
            if (ZipProgress != null)
                ZipProgress(this, oProgress);
        }

        /// <summary>
        /// Paths come built with '\'; entry names are taken from the local form.
        /// </summary>
        private static string Local(string sPath)
        {
            return sPath.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
