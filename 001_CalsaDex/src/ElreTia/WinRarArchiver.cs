using System;
using System.Diagnostics;
using System.IO;

using Microsoft.Win32;

namespace ElreTia
{
    /// <summary>
    /// Performs the actual functions for making archives.
    /// </summary>
    public class WinRarArchiver :IDisposable
    {
        #region " Private Members "
        private string m_sWinRarExe;
        private bool m_bRecursive;
        private string m_sSourcePath;
        private string m_sArchiveName;
        private string m_sArchivePath;
        private string m_sPassword;
        private bool m_bUsePassword;
        private long m_lLocalExitCode;
        private bool m_bIsInstalled;

        private cLogger m_Logger;

        /// <summary>
        /// Copies the global log settings once. Only the constructor calls this, so later changes
        /// to cGlobal do not reach this instance.
        /// </summary>
        private void HandleLogSettingsChanged()
        {
            m_Logger.Logging = cGlobal.Logging;
            m_Logger.Area = cGlobal.Area;
            m_Logger.ClassName = "cRarvNext";
        }
        #endregion

        #region " Constructors and Destructors "
        /// <summary>
        /// Sets the IsInstalled property and the WinRarExen property.
        /// </summary>
        public WinRarArchiver()
        {
            m_bIsInstalled = false;
            m_Logger = new cLogger();
            HandleLogSettingsChanged();

            // Construction does not throw when WinRAR is missing; check IsInstalled before
            // archiving.
            Initialise();
           
        }
        #endregion

        #region " Private Methods "
        /// <summary>
        /// Reads the registry to determine the install and the path of winrar.exe
        /// </summary>
        private void Initialise()
        {
            try
            {
                string sKLSoftware;
                object oVal;
                RegistryKey oParentKey;

                sKLSoftware = string.Empty;

                m_bIsInstalled = false;

                // The default value of this key holds the command WinRAR registers for opening
                // archives.
                oParentKey = Registry.ClassesRoot.OpenSubKey("WinRAR\\shell\\open\\command", false);

                if (oParentKey != null)
                {
                    oVal = oParentKey.GetValue("");

                    if (oVal != null)
                    {
                        sKLSoftware = oVal.ToString();
                        // Drops the first character and the last six. For example, "C:\Program
                        // Files\WinRAR\WinRAR.exe" "%1" yields the bare exe path. A value shorter
                        // than seven characters throws; the error is logged and IsInstalled stays
                        // false.
                        sKLSoftware = sKLSoftware.Substring(1, sKLSoftware.Length - 7);
                        m_bIsInstalled = true;
                    }
                    oParentKey.Close();
                    oParentKey = null;
                }
                // If the key or value is absent, this stores an empty string. Process.Start then
                // throws, and CreateArchive returns false.
                m_sWinRarExe = sKLSoftware;
            }
            catch (Exception e)
            {
                m_Logger.WriteLog("Initialise", e.Message);
            }

            
        }
        #endregion

        #region " Public Methods "

        /// <summary>
        /// Sets how to handle Sub Folders
        /// </summary>
        public bool Recursive
        {
            get { return m_bRecursive; }
            set { m_bRecursive = value; }
        }

        /// <summary>
        /// The Source to backup, must be a path
        /// </summary>
        public string SourcePath
        {
            get { return m_sSourcePath; }
            set { m_sSourcePath = value; }
        }

        /// <summary>
        /// The Name of the Destination file, excluding the path. Ie a GUID and the Machine name. ( C310MZSE_IHome.rar )
        /// </summary>
        public string ArchiveName
        {
            get { return m_sArchiveName; }
            set { m_sArchiveName = value; }
        }

        /// <summary>
        /// The Destination Path to store the archive in. Ie. C:\LocalBackup  ( trailing back slash is optional )
        /// </summary>
        public string ArchivePath
        {
            get 
            {
                // A null path throws NullReferenceException here, which the CreateArchive
                // overloads catch before returning false. For example, "C:\LocalBackup" is
                // returned as "C:\LocalBackup\".
                if (m_sArchivePath.EndsWith(@"\"))
                {
                    return m_sArchivePath;
                }
                else
                {
                    return m_sArchivePath + @"\";
                }
            }
            set { m_sArchivePath = value; }
        }

        /// <summary>
        /// Sets the password for accessing the archive, if enabled.
        /// </summary>
        public string Password
        {
            get { return m_sPassword; }
            set { m_sPassword = value; }
        }

        /// <summary>
        /// Uses the Password.
        /// </summary>
        public bool UsePassword
        {
            get { return m_bUsePassword; }
            set { m_bUsePassword = value; }
        }

        /// <summary>
        /// Returns true if WinRAR is installed.
        /// </summary>
        public bool IsInstalled
        {
            get { return m_bIsInstalled; }
        }

        /// <summary>
        /// Makes a RAR or ZIP archive based on the properties set.
        /// Requires atleast SourcePath, ArchivePath & Archivename to be set.
        /// </summary>
        /// <returns>True if the archive was created sucessfully.</returns>
        public bool CreateArchive()
        {
            try
            {
                // Uses the ArchivePath getter rather than the field, so a separator always
                // precedes the archive name.
                return CreateArchive(m_sSourcePath, ArchivePath + m_sArchiveName);
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("CreateArchive", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Makes a RAR or ZIP archive according to Exe command line arguments.
        /// </summary>
        /// <param name="sCommandArgument">The command line arguments to pass to the exe</param>
        /// <returns>True if the archive was created sucessfully.</returns>
        public bool CreateArchive(string sCommandArgument)
        {
            try
            {
                return CreateArchive(m_sSourcePath, ArchivePath + m_sArchiveName, sCommandArgument);
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("CreateArchive", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Makes a RAR or ZIP archive from supplied source and destinations.
        /// </summary>
        /// <param name="sSourcePathName">The source to archive.</param>
        /// <param name="sArchivePathName">The full path of the archive to create.</param>
        /// <returns>True if the archive was created sucessfully.</returns>
        public bool CreateArchive(string sSourcePathName, string sArchivePathName)
        {
            try
            {
                return CreateArchive(sSourcePathName, sArchivePathName, String.Empty);
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("CreateArchive", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes a RAR or ZIP archive based according to Exe command line arguments.
        /// </summary>
        /// <param name="sSourcePathName">The source to archive.</param>
        /// <param name="sArchivePathName">The full path of the archive to create.</param>
        /// <param name="sCommandArgument">The command line arguments to pass to the exe</param>
        /// <returns>True if the archive was created sucessfully.</returns>
        public bool CreateArchive(string sSourcePathName, string sArchivePathName ,string sCommandArgument)
        {
            try
            {
                
                Process pProc = new Process();
                // Shell execution must be off for stream redirection to be allowed.
                pProc.StartInfo.UseShellExecute = false;
                pProc.StartInfo.RedirectStandardInput = true;
                pProc.StartInfo.RedirectStandardOutput = true;
                pProc.StartInfo.FileName = m_sWinRarExe;
                if (string.IsNullOrEmpty(sCommandArgument))
                {
                    // Produces, for example: a -r -p"pw" "C:\LocalBackup\x.rar" "C:\Data" with the
                    // archive path placed before the source.
                    pProc.StartInfo.Arguments = "a " + GetCommandArguments() + " \"" + sArchivePathName + "\" \"" + sSourcePathName + "\" ";
                }
                else
                {
                    // The caller's argument is inserted verbatim after the generated switches,
                    // with no quoting added.
                    pProc.StartInfo.Arguments = "a " + GetCommandArguments() + " " + sCommandArgument + " \"" + sArchivePathName + "\" \"" + sSourcePathName + "\" ";
                }
                pProc.Exited += new EventHandler(LocalExit); // we want an event when the process ends;
                pProc.EnableRaisingEvents = true;

                // Cleared before each run so a previous archive's exit code is never reported for
                // this one.
                m_lLocalExitCode = 0; // restart the exit code to 0;

                pProc.Start();
                // Waits with no timeout, so this call blocks until WinRAR exits.
                pProc.WaitForExit();
                pProc.Dispose();
                pProc = null;

                // Every non-zero exit code maps to false; the exact code is not exposed to
                // callers.
                if( m_lLocalExitCode == 0 ) // 0 for success.
                {
                    return true;
                }
                else
                {
                    return false ;
                }

            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("CreateArchive", ex.Message);
                return false  ;
            }

        }

        private string GetCommandArguments()
        {
            string sAry= string.Empty;

            try
            {
                if (m_bRecursive)
                {
                    // The recursion switch always comes first, so the result is empty only when an
                    // exception occurs.
                    sAry = sAry + "-r" ;
                }
                else
                {
                    sAry = sAry + "-r-"; // disable subfolder recursion ;
                }

                if (m_bUsePassword)
                {
                    if (!string.IsNullOrEmpty(m_sPassword))
                    {
                        // Quotes are removed so the password cannot close the quoted switch early;
                        // for example, a"b becomes -p"ab". With UsePassword on but an empty
                        // password, no switch is added.
                        sAry = sAry + " -p" + "\"" + m_sPassword.Replace("\"", string.Empty) + "\"";
                    }
                }
            }
            catch (Exception ex)
            {
                sAry = string.Empty;
                m_Logger.WriteLog("GetCommamdArguments", ex.Message);
            }
            return sAry;
        }

        private void LocalExit(object sender, EventArgs e)
        {
            Process oProc = (Process)sender;
            // The Exited handler runs when the process ends and only records its exit code for
            // CreateArchive to test.
            m_lLocalExitCode = oProc.ExitCode;
        }

        #endregion

        #region " Public Properties "
        /// <summary>
        /// Supply the winrar.exe version. Must have the full path.
        /// </summary>
        public string WinRarExePathName
        {
            get { return m_sWinRarExe; }
            set { m_sWinRarExe = value; }
        }
        #endregion

        #region "  IDisposable Implementation  "

        public void Dispose()
        {
            // Only the logger is owned here; each process is already disposed inside
            // CreateArchive.
            if (m_Logger != null)
            {
                m_Logger.Dispose();
                m_Logger = null;
            }
        }

        #endregion
    }
}
