/*
 * Detects whether products are installed and stores the language choice, moving it between the
 * public properties and the registry. The product checks build a file path under the Program Files
 * folder, using the 32-bit folder on 64-bit systems, and report Installed only when a file exists
 * there. The general check also needs a per-user registry key and looks first at the install path
 * stored in that key. SetLanguageInRegistry writes LanguageCode and LanguageID to a user key and a
 * machine key, and GetLanguageFromRegistry reads machine values first and lets user values
 * override them. Exceptions are swallowed throughout, so a failure shows up only as NotInstalled
 * or as default values.
 */
using ElreTia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using import = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l;

namespace CalsaDex.lang
{

    public partial class cScanSettings
    {
        #region idSecure Data Members...

        /// <summary>
        /// Language entries; the constructor starts this as an empty list, but the setter can
        /// replace it with any list, including null.
        /// </summary>
        List<cLanguageSettings>	    _LanguageDetails = null;
	    cLanguageSettings		    _CurrentLanguageSettings = null;
        /// <summary>
        /// Stays 0 until set by a caller or by GetLanguageFromRegistry, which also writes 0 when no
        /// ID value is found.
        /// </summary>
        int			                _LanguageID = 0;
        /// <summary>
        /// Null until assigned; SetLanguageInRegistry puts a default code here when it is null or
        /// empty, before it writes anything.
        /// </summary>
        string                      _LanguageCode = null;
        bool			            _ExitOnClose = true;
        int                         _LanguagePref = 0;
        #endregion

        #region Public Properties...

        public cLanguageSettings CurrentLangSettings
	    {
		    get { return _CurrentLanguageSettings; }
		    set { _CurrentLanguageSettings = value; }
	    }
        public int LanguagePref
	    {
		    get { return _LanguagePref; }
		    set { _LanguagePref = value; }
	    }
        public bool ExitOnClose
	    {
		    get { return _ExitOnClose; }
		    set { _ExitOnClose = value; }
	    }
        public List<cLanguageSettings> LanguageDetails
	    {
		    get { return _LanguageDetails; }
		    set { _LanguageDetails = value; }
	    }
        public string LanguageCode
        {
            get { return _LanguageCode; }
            set { _LanguageCode = value; }
        }

        public int LanguageID
        {
            get { return _LanguageID; }
            set { _LanguageID = value; }
        }

        #endregion

        #region Constructor...

        /// <summary>
        /// Builds an empty language list so callers can add entries without a null check; the code,
        /// ID and preference keep their field defaults.
        /// </summary>
        public cScanSettings()
        {
            _LanguageDetails = new List<cLanguageSettings>();
            _ExitOnClose = true;
        }

        #endregion

        /// <summary>
        /// Method to get product installed state 
        /// </summary>
        /// <param name="InstalledState"></param>
        public void GetProductDetails_PR(out cEnums.PBInstalledState InstalledState)
        {
            string sCompletePath = string.Empty;
            // Setting the out parameter first means an early exception still leaves a defined
            // NotInstalled result for the caller.
            InstalledState = cEnums.PBInstalledState.NotInstalled;

            try
            {
                // On 64-bit Windows, 32-bit programs install under the x86 Program Files folder,
                // so that folder is searched instead of the native one.
                if (cWin32APIs.GetPlatform() == cEnums.Platform.X64)
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILESX86), import.i1RTn12l1QK(-701457607 ^ -701489777));//CSIDL_PROGRAM_FILESX86
                }
                else
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILES), import.i1RTn12l1QK(2136986629 ^ 2136953523));//CSIDL_PROGRAM_FILES
                }
                // File.Exists is false for directories and missing paths, so the combined path
                // must name an existing file to count as Installed.
                if ((!string.IsNullOrEmpty(sCompletePath)) && (File.Exists(sCompletePath)))
                {
                    InstalledState = cEnums.PBInstalledState.Installed;
                }
                else
                {
                    InstalledState = cEnums.PBInstalledState.NotInstalled;
                }
            }
            catch (Exception)
            {
                InstalledState = cEnums.PBInstalledState.NotInstalled;
            }
        }//End of method GetProductDetails_PR

        /// <summary>
        /// Method to get product installed state 
        /// </summary>
        /// <param name="InstalledState"></param>
        public void GetProductDetails_ASP(out cEnums.PBInstalledState InstalledState)
        {
            // Same check as GetProductDetails_PR; only the relative path joined to the Program
            // Files folder differs.
            string sCompletePath = string.Empty;
            InstalledState = cEnums.PBInstalledState.NotInstalled;
            try
            {
                if (cWin32APIs.GetPlatform() == cEnums.Platform.X64)
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILESX86), import.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751767705));//CSIDL_PROGRAM_FILESX86
                }
                else
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILES), import.i1RTn12l1QK(-364872302 ^ -364840084));//CSIDL_PROGRAM_FILES
                }
                if ((!string.IsNullOrEmpty(sCompletePath)) && (File.Exists(sCompletePath)))
                {
                    InstalledState = cEnums.PBInstalledState.Installed;
                }
                else
                {
                    InstalledState = cEnums.PBInstalledState.NotInstalled;
                }
            }
            catch (Exception)
            {
                InstalledState = cEnums.PBInstalledState.NotInstalled;
            }
        }//End of method GetProductDetails_ASP


        /// <summary>
        /// Method to get product installed state 
        /// </summary>
        /// <param name="InstalledState"></param>
        public void GetProductDetails_APC(out cEnums.PBInstalledState InstalledState)
        {
            // Same check again, with its own relative path; any exception, including a failed
            // folder lookup, yields NotInstalled.
            string sCompletePath = string.Empty;
            InstalledState = cEnums.PBInstalledState.NotInstalled;
            try
            {
                if (cWin32APIs.GetPlatform() == cEnums.Platform.X64)
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILESX86), import.i1RTn12l1QK(-1561768763 ^ -1561736279));//CSIDL_PROGRAM_FILESX86
                }
                else
                {
                    sCompletePath = Path.Combine(cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILES), import.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53139539));//CSIDL_PROGRAM_FILES
                }
                if ((!string.IsNullOrEmpty(sCompletePath)) && (File.Exists(sCompletePath)))
                {
                    InstalledState = cEnums.PBInstalledState.Installed;
                }
                else
                {
                    InstalledState = cEnums.PBInstalledState.NotInstalled;
                }
            }
            catch (Exception)
            {
                InstalledState = cEnums.PBInstalledState.NotInstalled;
            }
        }//End of method GetProductDetails_APC

        /// <summary>
        /// Method to get installed state of a product
        /// </summary>
        /// <param name="InstalledState"></param>
        /// <param name="ErrorFound"></param>
        /// <param name="sKey"></param>
        /// <param name="sProductFolderName"></param>
        /// <param name="sExename"></param>
        /// <param name="sKeyValueInstallPath"></param>
        public void GetProductDetails(out cEnums.PBInstalledState InstalledState, out int ErrorFound, string sKey, string sProductFolderName, string sExename, string sKeyValueInstallPath, out string sCompletePath)
        {
            // All three outputs get defaults first; ErrorFound is not changed anywhere below, so
            // it always comes back 0.
            sCompletePath = string.Empty;
            InstalledState = cEnums.PBInstalledState.NotInstalled;
            ErrorFound = 0;
            try
            {
                if (cWin32APIs.GetPlatform() == cEnums.Platform.X64)
                {
                    // The folder path, a fixed string and the product folder name are joined by
                    // plain concatenation, and only the exe name goes through Path.Combine, so the
                    // fixed string has to supply any separator the folder name needs.
                    sCompletePath = Path.Combine((cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILESX86) + import.i1RTn12l1QK(1353485956 ^ 1353498794) + sProductFolderName), sExename);//CSIDL_PROGRAM_FILESX86
                }
                else
                {
                    sCompletePath = Path.Combine((cWin32APIs.GetShFolderPath(cEnums.CSIDL.CSIDL_PROGRAM_FILES) + import.i1RTn12l1QK(405668878 ^ 405686816) + sProductFolderName), sExename);//CSIDL_PROGRAM_FILES
                }
                string InstallPath;
                InstallPath = string.Empty;
                // Without this per-user key the result stays NotInstalled, even if the exe exists
                // at the default location; sCompletePath is still returned to the caller either
                // way.
                if (Registry.CurrentUser.OpenSubKey(sKey) != null)
                {
                    InstalledState = cEnums.PBInstalledState.NotInstalled;
                    // Each OpenSubKey call opens a fresh handle to the same key; the value is read
                    // through the third one.
                    if (Registry.CurrentUser.OpenSubKey(sKey) != null)
                    {
                        InstallPath = Convert.ToString(Registry.CurrentUser.OpenSubKey(sKey).GetValue(sKeyValueInstallPath, string.Empty));
                        // An empty or missing install path value also leaves NotInstalled, without
                        // checking the default location. Example: the key exists but the value is
                        // empty, and the exe is at sCompletePath; the result is still
                        // NotInstalled.
                        if (!string.IsNullOrEmpty(InstallPath))
                        {
                            if (File.Exists(Path.Combine(InstallPath, sExename)))
                            {
                                InstalledState = cEnums.PBInstalledState.Installed;
                            }
                            else if (File.Exists(sCompletePath))
                            {
                                InstalledState = cEnums.PBInstalledState.Installed;
                            }
                            else
                            {
                                InstalledState = cEnums.PBInstalledState.NotInstalled;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                InstalledState = cEnums.PBInstalledState.NotInstalled;
            }
        }//End of method GetProductDetails

        /// <summary>
        /// Method to set language in registry keys
        /// </summary>
        public void SetLanguageInRegistry()
        {
            RegistryKey localMachineKey, userKey;
            try
            {
                try
                {
                    // A null or empty code is replaced before writing, so the stored code value is
                    // never empty; LanguageID is written as it stands, even 0.
                    if (string.IsNullOrEmpty(this.LanguageCode))
                    {
                        this.LanguageCode = import.i1RTn12l1QK(-1942031073 ^ -1942037445);
                    }

                    // Opened writable so SetValue can work, and created if missing; the user write
                    // comes before the machine write, so it still happens if the machine part
                    // fails.
                    userKey = Registry.CurrentUser.OpenSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(-364872302 ^ -364840368), true);
                    if (userKey == null)
                    {
                        userKey = Registry.CurrentUser.CreateSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495396839));
                    }
                    if (userKey != null)
                    {
                        // The code is stored as a string value and the ID as a DWORD, the types
                        // GetLanguageFromRegistry converts back with Convert.ToString and
                        // Convert.ToInt32.
                        userKey.SetValue(import.i1RTn12l1QK(unchecked(-(735545536)) ^ -735514480), this.LanguageCode, RegistryValueKind.String);
                        userKey.SetValue(import.i1RTn12l1QK(-1266023599 ^ -1265990475), this.LanguageID, RegistryValueKind.DWord);
                    }

                    // Writing under LocalMachine usually needs elevated rights; if open or create
                    // throws, the inner catch skips the machine values and goes on to the second
                    // block.
                    localMachineKey = Registry.LocalMachine.OpenSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(-1266023599 ^ -1265990509), true);
                    if (localMachineKey == null)
                    {
                        localMachineKey = Registry.LocalMachine.CreateSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(955206465 ^ 955239555));
                    }
                    if (localMachineKey != null)
                    {
                        localMachineKey.SetValue(import.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204876856), this.LanguageCode, RegistryValueKind.String);
                        localMachineKey.SetValue(import.i1RTn12l1QK(543797298 << 2 ^ -2119809236), this.LanguageID, RegistryValueKind.DWord);
                        localMachineKey.Close();
                    }
                }
                catch (Exception)
                {
                }
                // Runs even when the first block failed, because each block has its own catch.
                try
                {

                    userKey = Registry.CurrentUser.OpenSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(unchecked(-(735545536)) ^ -735514494), true);
                    if (userKey != null)
                    {
                        // First throws when no value name matches the fixed name, which the
                        // surrounding catch absorbs, so the pair is rewritten only in a key that
                        // already holds such a value; names are lowercased before comparing, so
                        // the match ignores case as long as the fixed name is lowercase.
                        if (!string.IsNullOrEmpty(userKey.GetValueNames().First(n => n.ToLower() == import.i1RTn12l1QK(-2002478019 ^ -2002510903))))
                        {
                            userKey.SetValue(import.i1RTn12l1QK(917828700 ^ 917795724), this.LanguageCode, RegistryValueKind.String);
                            userKey.SetValue(import.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128350288), this.LanguageID, RegistryValueKind.DWord);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Method to get Language detail from registry keys
        /// </summary>
        public void GetLanguageFromRegistry()
        {
            // Starts from a default code and ID 0, which become the result when neither the
            // machine key nor the user key supplies values.
            string lancode = import.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381985124);
            int lanid = 0;
            RegistryKey userKey;
            try
            {
                try
                {
                    // Machine values are read-only and copied into the properties at once; a
                    // missing code value gives an empty string and a missing ID gives 0.
                    userKey = Registry.LocalMachine.OpenSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53139709), false);
                    if (userKey != null)
                    {
                        lancode = Convert.ToString(userKey.GetValue(import.i1RTn12l1QK(-1546213016 >> 6 ^ -24126091), string.Empty));
                        lanid = Convert.ToInt32(userKey.GetValue(import.i1RTn12l1QK(-1688390443 ^ -1688358095), 0));
                        // If converting the ID throws, this assignment is skipped, but lancode
                        // already holds the machine code, and the final assignment below then
                        // pairs it with ID 0.
                        this.LanguageID = lanid;
                        this.LanguageCode = lancode;
                    } //End of if (userKey != null)
                }
                catch (Exception)
                {
                }

                // This read is outside the inner try, so an exception here skips the final
                // assignment and keeps whatever the machine block already set.
                userKey = Registry.CurrentUser.OpenSubKey(cGlobalSettings.VersionIndependentCommonRootRegKeyNoHive + import.i1RTn12l1QK(-2052031651 ^ -2051998561), false);
                if (userKey != null)
                {
                    // FirstOrDefault returns null when no name matches, so the user values
                    // override the machine values only if the key holds a value with the matching
                    // lowercased name.
                    if (!string.IsNullOrEmpty(userKey.GetValueNames().FirstOrDefault(n => n.ToLower() == import.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434728896))))
                    {
                        lancode = Convert.ToString(userKey.GetValue(import.i1RTn12l1QK(-2052031651 ^ -2051998579), string.Empty));
                        lanid = Convert.ToInt32(userKey.GetValue(import.i1RTn12l1QK(~-140622897 ^ 140590036), 0));
                    }
                } //End of if (userKey != null) 
                // Both properties are always assigned here when the reads succeed. Example: the
                // machine key holds ID 9 and the user key holds a matching value with ID 5, so
                // LanguageID ends as 5; with neither key present it ends as 0, with the default
                // code.
                this.LanguageID = lanid;
                this.LanguageCode = lancode;
            }
            catch (Exception)
            {
            }

        }//End of method Getlanguagefrom registry

    }//End of class cScanSettings
} //End of namespace CalsaDex.lang
