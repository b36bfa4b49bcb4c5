/*
 * Wraps three archive or encryption back ends behind one settings object. The caller sets
 * EncryptionType, the source and target file names and the password, then calls Encrypt or
 * Decrypt. That call builds a helper for the chosen back end, copies the settings into it, runs it
 * and returns the helper's bool result. Any exception is logged through cls_log and turns into
 * false. Progress from the Xceed and custom helpers is relayed through EncryptionProgress, and
 * setting Stop from a progress handler makes the relay tell the running helper to stop.
 */
namespace ElreTia
{
    using System;
    using System.IO;

    /// <summary>
    /// Holds the settings for one job. A new helper object is created per call, so the same
    /// instance can be reused for several runs.
    /// </summary>
    public class cEncryptionType : IDisposable
    {
        private cLogger cls_log = new cLogger();
        /// <summary>
        /// With no type set, Encrypt and Decrypt go through the Xceed helper.
        /// </summary>
        private eEncryptionType mvarEncryptionType = eEncryptionType.enumXceed;
        private string mvarSourceFileName = null;
        private string mvarEncryptFileName = null;
        private string mvarPassword = null;
        /// <summary>
        /// Read by the progress relays after each event. Because Encrypt and Decrypt clear it at
        /// their start, setting Stop before a call has no effect; it only works while a job is
        /// running.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Only the Xceed branch of Encrypt passes this on; the other branches and Decrypt ignore
        /// it.
        /// </summary>
        private FileAttributes mvarZippedFileAttributes;

        public event delEncryptionProgress EncryptionProgress;
        public delegate void delEncryptionProgress(object sender, cProgressEventArg oProgressEventArg);

        /// <summary>
        /// The license call runs before the logger is set up by EncryptInit.
        /// </summary>
        public cEncryptionType()
        {
            cLicense.TurnistOnLicense();
            EncryptInit();
        }

        public eEncryptionType EncryptionType
        {
            get
            {
                return this.mvarEncryptionType;
            }

            set
            {
                this.mvarEncryptionType = value;
            }
        }

        public string SourceFileName
        {
            get
            {
                return this.mvarSourceFileName;
            }

            set
            {
                this.mvarSourceFileName = value;
            }
        }

        public string EncryptFileName
        {
            get
            {
                return this.mvarEncryptFileName;
            }

            set
            {
                this.mvarEncryptFileName = value;
            }
        }

        public string Password
        {
            get
            {
                return this.mvarPassword;
            }

            set
            {
                this.mvarPassword = value;
            }
        }

        public bool Stop
        {
            get
            {
                return this.bStop;
            }

            set
            {
                this.bStop = value;
            }
        }

        public FileAttributes ZippedFileAttributes
        {
            get
            {
                return this.mvarZippedFileAttributes;
            }

            set
            {
                this.mvarZippedFileAttributes = value;
            }
        }

        /// <summary>
        /// Copies the global logging switch and area into this instance's logger, so log output
        /// follows the global settings in force when the object is built.
        /// </summary>
        private void EncryptInit()
        {
            cls_log.Logging = cGlobal.Logging;
            cls_log.Area = cGlobal.Area;
            cls_log.ClassName = "cEncryptionType";
        }

        /// <summary>
        /// publc function that encrypts a given file
        /// </summary>
        public bool Encrypt()
        {
            bool ret = false;
            // a stop asked for in an earlier run does not carry over to this one
            bStop = false;

            try
            {
                switch(mvarEncryptionType)
                {
                    case eEncryptionType.enumXceed:
                        {
                            // use Xceed compression library for encryption
                            cXceedZip clsXceed = new cXceedZip();
                            clsXceed.SourceFileName = mvarSourceFileName;
                            clsXceed.ArchiveFileName = mvarEncryptFileName;
                            clsXceed.Password = mvarPassword;
                            clsXceed.Compressionlevel = Xceed.Compression.CompressionLevel.Normal;
                            clsXceed.ZipProgress += new cXceedZip.delZipProgress(clsXceed_ZipProgress);
                            clsXceed.ZippedFileAttributes = mvarZippedFileAttributes;
                            ret = clsXceed.CreateArchive();
                            clsXceed = null;
                            break;
                        }
                    case eEncryptionType.enumWinrar:
                        {
                            // use RAR compression library for encryption
                            WinRarArchiver clsRar = new WinRarArchiver();
                            // The full target name is split in two. For example, C:\out\data.rar
                            // gives ArchiveName data.rar and ArchivePath C:\out.
                            clsRar.ArchiveName = Path.GetFileName(mvarEncryptFileName);
                            clsRar.ArchivePath = Path.GetDirectoryName(mvarEncryptFileName);
                            clsRar.Password = mvarPassword;
                            clsRar.UsePassword = true;
                            // The RAR helper receives the whole source file name as a path and the
                            // wildcard *.* as the file pattern.
                            clsRar.SourcePath = mvarSourceFileName;
                            ret = clsRar.CreateArchive("*.*");
                            clsRar = null;
                            break;
                        }
                    // Only the password and the source name, split into file name and folder, are
                    // handed over; mvarEncryptFileName is not passed to this helper.
                    case eEncryptionType.enumEncryption:
                        {
                            // use custom written File Encryption routine
                            cFileEncrypt clsFileEnc = new cFileEncrypt();
                            clsFileEnc.Password = mvarPassword;
                            clsFileEnc.ShowEncryptionProgress += new cFileEncrypt.delShowEncryptionProgress(clsFileEnc_ShowEncryptionProgress);
                            clsFileEnc.SrcFileName = Path.GetFileName(mvarSourceFileName);
                            clsFileEnc.SrcFilePath = Path.GetDirectoryName(mvarSourceFileName);
                            ret = clsFileEnc.Encrypt();
                            clsFileEnc = null;
                            break;
                        }
                }
            }
            catch(Exception ex)
            {
                // Only the message is logged. Ret keeps the value it had when the exception was
                // thrown, normally false.
                cls_log.WriteLog("Encrypt", ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// public method to decrypt a given file
        /// </summary>
        public bool Decrypt()
        {
            bool ret = false;
            // a stop asked for in an earlier run does not carry over to this one
            bStop = false;

            try
            {
                // Only the Xceed type has a case here; any other type falls through and returns
                // false without logging anything.
                switch(mvarEncryptionType)
                {
                    case eEncryptionType.enumXceed:
                        {
                            // use Xceed compression library for decryption
                            cXceedZip clsXceed = new cXceedZip();
                            clsXceed.SourceFileName = mvarSourceFileName;
                            clsXceed.ArchiveFileName = mvarEncryptFileName;
                            clsXceed.Password = mvarPassword;
                            clsXceed.Compressionlevel = Xceed.Compression.CompressionLevel.Normal;
                            clsXceed.ZipProgress += new cXceedZip.delZipProgress(clsXceed_ZipProgress);
                            // Here SourceFileName and ArchiveFileName go to the same helper as in
                            // Encrypt, but ExtractArchive is called instead of CreateArchive.
                            ret = clsXceed.ExtractArchive();
                            clsXceed = null;
                            break;
                        }
                }
            }
            catch(Exception ex)
            {
                cls_log.WriteLog("Decrypt", ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// function is called when progress is to be updated while encrypting the file
        /// </summary>
        private void clsFileEnc_ShowEncryptionProgress(object sender, cProgressEventArg oProgressEventArg)
        {
            // With no subscriber the progress is dropped, and the stop check below is skipped too,
            // so Stop cannot reach the helper.
            if(EncryptionProgress != null)
            {
                EncryptionProgress(this, oProgressEventArg);

                // This check runs after subscribers return, so a handler that sets Stop stops the
                // job during the same callback.
                if(bStop)
                {
                    if(sender != null)
                    {
                        // stop the file backup
                        cFileEncrypt cls = (cFileEncrypt)sender;
                        cls.Stop = true;
                        cls = null;
                    }
                }
            }
        }

        /// <summary>
        /// function is called when progress is to be updated while zipping the file
        /// </summary>
        private void clsXceed_ZipProgress(object sender, cProgressEventArg oProgressEventArg)
        {
            if(EncryptionProgress != null)
            {
                EncryptionProgress(this, oProgressEventArg);

                // Works the same way as the custom routine's relay, but for the Xceed helper.
                if(bStop)
                {
                    if(sender != null)
                    {
                        // stop the archive job
                        cXceedZip cls = (cXceedZip)sender;
                        cls.Stop = true;
                        cls = null;
                    }
                }
            }
        }

        /// <summary>
        /// deconstructor
        /// </summary>
        public void Dispose()
        {
            // Only drops the logger reference; the helpers' event subscriptions are not removed
            // here.
            if(cls_log != null)
                cls_log = null;

        }
    }
}
