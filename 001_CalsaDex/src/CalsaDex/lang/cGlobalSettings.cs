/*
 * Shared application settings: ini file paths, a per-user registry key, a cached MAC address and a
 * detected OS flag. In this file the field initializers run before the static constructor body, so
 * sLoginINIFilePath is built from the base directory first, and the constructor then opens two ini
 * files in the roaming AppData folder named by cGlobal.DATABASE_DIR_APP_NAME. Folders are created
 * on demand when a path is built. MacAddress fills itself on first read, while systemOS stays
 * other until GetOSVersion has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;

using ElreTia;

namespace CalsaDex.lang
{
    public static partial class cGlobalSettings
    {
        public static Dictionary<string, string> dResStrings = new Dictionary<string, string>();
        /// <summary>
        /// Copied once at type initialization; the registry key properties use this copy, while
        /// getAppDataApplicationPath reads cGlobal directly.
        /// </summary>
        public static string DATABASE_DIR_APP_NAME = cGlobal.DATABASE_DIR_APP_NAME;
        
        //Store the unique identifier and related settings values for the current computer
        internal static cIniFile oUniqueIniFile = null;
        internal static cIniFile oStringsNotFoundIniFile = null;

        /// <summary>
        /// Evaluated during type initialization, so first use of the class resolves the login ini
        /// path.
        /// </summary>
        public static string sLoginINIFilePath = getStringsNotFoundINIHardDrivePath();
        public static cScanSettings oScanSettings = new cScanSettings();
       
        static cGlobalSettings()
        {
            // Both ini files share one per-user folder, which getAppDataApplicationPath creates if
            // it is missing.
            oUniqueIniFile = new cIniFile(getUniqueINIAppDataApplicationPath());
            oStringsNotFoundIniFile = new cIniFile(getStringsNotFoundINIAppDataApplicationPath());
        }


        /// <summary>
        /// Get the absolute path to the login ini in the application's base directory,
        /// ensuring the directory exists.
        /// Combined with file name: Login.ini
        /// </summary>
        /// <returns></returns>
        private static string getStringsNotFoundINIHardDrivePath()
        {
            string sPath = getCommonAppDataApplicationPath();
            {
                if (!Directory.Exists(sPath))
                    Directory.CreateDirectory(sPath);
            }

            sPath = PathEx.Combine(sPath, "Login.ini");
            return sPath;
        }



        public static string getUniqueINIAppDataApplicationPath()
        {
            return Path.Combine(getAppDataApplicationPath(), "is.ini");
        }

        public static string getStringsNotFoundINIAppDataApplicationPath()
        {
            return Path.Combine(getAppDataApplicationPath(), "iis.ini");
        }

        public static string getAppDataApplicationPath()
        {
            string path = string.Empty;

            try
            {
                // Only a TypeInitializationException, as from cGlobal failing to initialize, is
                // swallowed and leaves path empty; Path.Combine then yields a bare name such as
                // is.ini, relative to the working directory. Other IO errors propagate and, from
                // the static constructor, surface as a TypeInitializationException of this class.
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), cGlobal.DATABASE_DIR_APP_NAME);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch (TypeInitializationException)
            {

            }
            return path;
        }

        public static string getCommonAppDataApplicationPath()
        {
            // The application's own install folder, used for Login.ini.
            return AppDomain.CurrentDomain.BaseDirectory;
        }



        public static string VersionIndependentCommonRootRegKeyNoHive
        {
            get
            {
                // Hive-less path, e.g. with DATABASE_DIR_APP_NAME "X" it is Software\SYMEVO\X, so
                // the caller picks the hive.
                return String.Format(@"Software\{0}\{1}", cGlobalSettings.GetCompanyName(), cGlobalSettings.DATABASE_DIR_APP_NAME);
            }
        }

        public static string GetCompanyName()
        {
            return "SYMEVO";
        }

        internal static string UserAppDataRegistryKey
        {
            get
            {
                String SettingsKey = String.Format(@"Software\{0}\{1}", cGlobalSettings.GetCompanyName(), cGlobalSettings.DATABASE_DIR_APP_NAME);
                return SettingsKey; ;
            }
        }

        /// <summary>
        /// Writes under the current user's hive, where cScanSettings reads the same key.
        /// </summary>
        public static void SetUserAppDataRegistryValue(String name, Object value, RegistryValueKind kind)
        {
            // Registry.SetValue creates the key if it does not exist yet.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + UserAppDataRegistryKey, name, value, kind);
        }



        private static string sMacAddress;
        public static string MacAddress
        {
            get
            {
               

                // A failed lookup also returns empty, so a failure is retried on every read.
                if (String.IsNullOrEmpty(sMacAddress))
                    sMacAddress = getMACAddress(System.Environment.MachineName);

                return sMacAddress; 
            }
        }

        /// <summary>
        /// Returns the MAC address
        /// </summary>
        /// <param name="nodeName">The host or node name</param>
        /// <returns>The MAC address of the node name given or Empty if error</returns>
        public static string getMACAddress(String nodeName)
        {
            try
            {
                // Get the IP from the machine name - there can be more than one IP address
                System.Net.IPHostEntry hostDetails = null;

                try
                {
                    // Any resolution failure ends the method with an empty string.
                    hostDetails = System.Net.Dns.GetHostByName(nodeName);
                }
                catch (Exception exc)
                {
                    return String.Empty;
                }

                System.Net.IPAddress[] ipAddr = hostDetails.AddressList;

                // Byte array for the MAC address
                byte[] macAddr = new byte[6];
                // SendARP takes the buffer length by reference; the first resolved address is the
                // ARP target, and IPAddress.Address throws for IPv6, which the outer catch turns
                // into an empty result.
                int macAddrLen = macAddr.Length;

                // Call the API send ARP to get the MAC address
                int retVal = cWin32APIs.SendARP((int)ipAddr[0].Address, 0, macAddr, ref macAddrLen);

                // Convert the hexidecimal MAC address bytes to a string.
                String strReturn = BitConverter.ToString(macAddr, 0, 6);

                // BitConverter.ToString gives dash-separated hex pairs, e.g. bytes
                // 0x0A,0x1B,0x2C,0x3D,0x4E,0x5F give 0A-1B-2C-3D-4E-5F; retVal is not checked, so
                // a failed ARP call yields the zero-filled buffer's text.
                return strReturn;
            }
            catch (Exception Exc)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Stays other until GetOSVersion runs, and also for versions it does not map.
        /// </summary>
        public static cEnums.eOS systemOS = cEnums.eOS.other;
        /// <summary>
        /// Determines the OS version and stores the matching enum flag for later use
        /// </summary>
        public static void GetOSVersion()
        {
            try
            {
                Version os = Environment.OSVersion.Version;
                // Maps major.minor to a flag: 5.1 XP, 5.2 XP64, 6.0 Vista, 6.1 Win7, 6.2 Win8, 6.3
                // Win10. Example: 6.1 takes case 6, then minor case 1, setting Win7. An unmatched
                // pair leaves systemOS unchanged.
                switch (os.Major)
                {
                    case 5:
                        switch (os.Minor)
                        {
                            case 1:
                                systemOS = cEnums.eOS.XP;
                                break;
                            case 2:
                                systemOS = cEnums.eOS.XP64;
                                break;
                        }
                        return;

                    case 6:
                        switch (os.Minor)
                        {
                            case 0:
                                systemOS = cEnums.eOS.Vista;
                                break;
                            case 1:
                                systemOS = cEnums.eOS.Win7;
                                break;
                            case 2:
                                systemOS = cEnums.eOS.Win8;
                                break;
                            case 3:
                                systemOS = cEnums.eOS.Win10;
                                break;
                        }
                        return;


                    default:
                        break;
                }
            }
            catch (Exception Exc)
            {
                cGlobal.Logger.WriteLog(string.Format("2) KSKreOHCNS.getSupportedOS() got an error {0}", Exc.Message));
            }
        }

    }


}
