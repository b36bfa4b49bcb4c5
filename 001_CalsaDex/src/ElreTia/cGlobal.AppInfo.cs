using System;
using System.Linq; 
using System.Text;
using System.Windows.Forms; 
using System.Security.Principal;
using System.IO;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Reflection;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Runtime.Remoting.Messaging;
using System.Data.SQLite;

 
namespace ElreTia
{
    #region cGlobal
    public static partial class cGlobal
    {
        public static string GetSchedulerName()
        {
            // Appends a fixed build tag and the Windows user name to the company-and-product
            // title, giving something like "Northwind Labs - Product V10003 jsmith".
            return GetSchedulerNameWithoutUserName() + " V10003 " + Environment.UserName;
        }

        public static  string GetSchedulerNameWithoutUserName()
        {
            // The product name is joined into the format string itself, so only the company name
            // fills the {0} placeholder.
            return string.Format("{0} - " + GetProductName(), GetCompanyName());
        }
        public static string GetSchedulerName_Startup()
        {
            return GetProductName();
        }

       

        /// <summary>
        /// Gets and sets a shared static field, so any change affects every later reader in the
        /// process.
        /// </summary>
        public static char RedactChar
        {
            get
            {
                return zxZTAYJkVup;
            }
            set
            {
                zxZTAYJkVup = value;
            }
        }

        /// <summary>
        /// Returns the text with markup removed, or the unchanged input if any step throws; a null
        /// input makes Regex.Replace throw, so null is returned as is.
        /// </summary>
        public static string StripHTML(string sSource)
        {
            string Ret = string.Empty;
          

            try
            {


                // Removes every span from '<' to the next '>', across lines, before entities are
                // decoded.
                Ret = Regex.Replace(sSource, "<[^>]+>", "", RegexOptions.Multiline);
                // A quoted '&lt; and &gt;' pair turns back into real angle brackets, so such text
                // can become a tag that the final pass removes.
                Ret = Ret.Replace("'&lt;", "<");
                Ret = Ret.Replace("&gt;'", ">");
                // Non-breaking space entities are dropped rather than turned into spaces, so words
                // joined by them run together.
                Ret = Ret.Replace("&nbsp;", string.Empty);
                // Strips tags a second time, removing those just rebuilt from the decoded quoted
                // brackets.
                Ret = Regex.Replace(Ret, @"<[^>]+>", string.Empty);  // Remove HTML tags        
                // The tag-specific passes below work on whatever survives the two generic tag
                // removals and are applied in this fixed order.
                Ret = Regex.Replace(Ret, "<a.*?>(.*?)</a>", "$2", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</span>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<a\b[^>]*>(.*?)</a>", string.Empty, RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</span>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<span/b[^>]*>(.*?)</span>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</p>", string.Empty, RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<p/b[^>]*>(.*?)</p>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "<BR/>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<b/b[^>]*>(.*?)</b>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</DIV>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<DIV/b[^>]*>(.*?)</div>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</SPAN>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<SPAN/b[^>]*>(.*?)</Span>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<BR class=""Apple-interchange-newline""", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<br/b[^>]*>(.*?)<br>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<Span/b[^>]*>(.*?)<span>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</UL>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<UL/b[^>]*>(.*?)<UL>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<LI/b[^>]*>(.*?)</LI>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</LI>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<P/b[^>]*>(.*?)</P>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</P>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<li/b[^>]*>(.*?)</li>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</li>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<UL/b[^>]*>(.*?)</UL>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</UL>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<EM/b[^>]*>(.*?)</EM>", "", RegexOptions.IgnoreCase);
                Ret = Ret.Replace(@"<br class=""Apple-interchange-newline"">", "");
                Ret = Regex.Replace(Ret, "</EM>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<STRONG/b[^>]*>(.*?)</STRONG>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</STRONG>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<U/b[^>]*>(.*?)</U>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</U>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, @"<FONT/b[^>]*>(.*?)</FONT>", "", RegexOptions.IgnoreCase);
                Ret = Regex.Replace(Ret, "</FONT>", "", RegexOptions.IgnoreCase);
                // Closes with a generic tag removal, so no '<...>' span is left after all the
                // specific passes.
                Ret = Regex.Replace(Ret, @"<[^>]+>", "", RegexOptions.IgnoreCase);
            }
            catch 
            {
                return sSource;
            }

            return Ret;
        }

        public static  string GetCopyrightInformation()
        {
            // Indexing [0] needs the assembly to declare AssemblyCopyrightAttribute; without it
            // the call throws IndexOutOfRangeException.
            string sRENTEVO_CR_COMPANY_NAME = ((AssemblyCopyrightAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true)[0]).Copyright;
          
            return sRENTEVO_CR_COMPANY_NAME;
        }     
    

        public static string GetCompanyName()
        {
            // Fixed value that feeds the window titles, the LocalApplicationData folder and the
            // registry key paths, so changing it moves where settings are read and written.
            string COMPANY_NAME = "Northwind Labs";

            return COMPANY_NAME;
        }

        public static string GetProductName()
        {
            // Throws if the assembly has no AssemblyProductAttribute; this value also names the
            // per-user data folder.
            string sRENTEVO_CR_NAME = ((AssemblyProductAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), true)[0]).Product;

            return sRENTEVO_CR_NAME;
        }
        public static string GetApplicationVersion()
        {
            // Reads AssemblyFileVersionAttribute, not the assembly version, and throws if that
            // attribute is absent.
            string sRENTEVO_CR_VERSION = ((AssemblyFileVersionAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true)[0]).Version;

            return sRENTEVO_CR_VERSION;
        }
        public static string GetAppdataApplicationPath()
        {
            // Builds LocalApplicationData\company\product, so each Windows user gets a separate
            // folder.
            string sAPPDATA_CurrentUserPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Path.Combine(cGlobal.GetCompanyName(), cGlobal.GetProductName()));
            // Creates the folder on first call so callers can write into the returned path
            // straight away.
            if (!Directory.Exists(sAPPDATA_CurrentUserPath))
            {
                Directory.CreateDirectory(sAPPDATA_CurrentUserPath);
            }
            return sAPPDATA_CurrentUserPath;
        }

        public static string GetAssemblyName()
        {
            string sAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;

            return sAssemblyName;
        }

        public static string GetProductDescription()
        {
            // Throws IndexOutOfRangeException if AssemblyDescriptionAttribute is not declared.
            string sProductDescription = ((AssemblyDescriptionAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true)[0]).Description;

            return sProductDescription;
        }
        public static string GetCopyrightDetails()
        {
            // Reads the same attribute as GetCopyrightInformation and returns the same string.
            string copyrightDetails = ((AssemblyCopyrightAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true)[0]).Copyright;

            return copyrightDetails;
        }

        /// <summary>
        /// Masks a value for display, keeping the first character and the last two; null or empty
        /// input gives an empty string.
        /// </summary>
        public static string returnMaskedValue(string sValue)
        {
            string Ret = string.Empty;
            int lenValue = 0;

            try
            {
                if (string.IsNullOrEmpty(sValue) == false)
                {
                    lenValue = sValue.Length;                    

                    // Values of one or two characters are returned unmasked, which also keeps the
                    // star count lenValue - 3 from going negative.
                    if (lenValue > 2)
                    {
                        // Example: "secret" (length 6) gives "s" + "***" + "et" = "s***et"; length
                        // 3 gives zero stars and returns the value unchanged.
                        Ret = sValue.Substring(0, 1) + new String('*', (lenValue - 3)) + sValue.Substring(lenValue - 2);
                    }
                    else
                    {
                        Ret = sValue;

                    }

                }


            }
            catch (Exception )
            {


            }


            return Ret;
        }

        /// <summary>
        /// Guesses a text file's encoding from its first bytes, returning ASCII when the file is
        /// missing, has no known mark or cannot be read.
        /// </summary>
        public static System.Text.Encoding GetEncoding(string m_FilePathName)
        {
            System.Text.Encoding encodingRet = System.Text.Encoding.ASCII;
            FileStream fsFileToBeReadzip = null;

            try
            {
                if (File.Exists(m_FilePathName))
                {
                    fsFileToBeReadzip = new FileStream(m_FilePathName, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    if (fsFileToBeReadzip.CanSeek)
                    {
                        byte[] bom = new byte[4];
                        // Files shorter than four bytes leave the unread slots at zero, so only
                        // the two- and three-byte checks can then match.
                        fsFileToBeReadzip.Read(bom, 0, 4);

                        // Analyze the BOM
                        if (bom[0] == 0xfe && bom[1] == 0xff) { encodingRet = System.Text.Encoding.BigEndianUnicode; } //UTF-16BE 
                        else if (bom[0] == 0xff && bom[1] == 0xfe) { encodingRet = System.Text.Encoding.Unicode; } //UTF-16LE 
                        else if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) { encodingRet = System.Text.Encoding.UTF8; } //UTF-8 
                        else if (bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xfe && bom[3] == 0xff) { encodingRet = System.Text.Encoding.UTF32; } //UTF-32 
                        else if (bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xfe && bom[3] == 0xff) { encodingRet = System.Text.Encoding.UTF32; } //UTF-32 
                        else { encodingRet = System.Text.Encoding.ASCII; } //ASCII 
                    }
                    else
                    {
                        encodingRet = System.Text.Encoding.ASCII;
                    }
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                // Releases the file handle on every path, including after an exception that was
                // swallowed above.
                if (fsFileToBeReadzip != null)
                {
                    fsFileToBeReadzip.Close();
                    fsFileToBeReadzip.Dispose();
                    fsFileToBeReadzip = null;
                }
            }
            return encodingRet;
        }

        public static string getCommonAppDataApplicationPath()
        {
            // Application.CommonAppDataPath ends in a version folder and is created by the
            // framework when read.
            string sAPPDATA_CurrentUserPath = Application.CommonAppDataPath;
            // Drops the last path segment so the returned folder stays the same across product
            // versions.
            sAPPDATA_CurrentUserPath = sAPPDATA_CurrentUserPath.Substring(0, sAPPDATA_CurrentUserPath.LastIndexOf(Path.DirectorySeparatorChar));

            if (!Directory.Exists(sAPPDATA_CurrentUserPath))
            {
                Directory.CreateDirectory(sAPPDATA_CurrentUserPath);
            }
            return sAPPDATA_CurrentUserPath;
        }

       

        public static string VersionIndependentRegKey
        {
            get
            {
                // Same key string that GetVersionIndependentKeyPath builds; both change together
                // if the company name or DATABASE_DIR_APP_NAME changes.
                return string.Format(@"HKEY_CURRENT_USER\SOFTWARE\{0}\{1}", cGlobal.GetCompanyName(), DATABASE_DIR_APP_NAME);
            }
        }

      
        public static string GetUpdatePath()
        {
            // Places the subfolder under the version-independent common data folder and creates it
            // when missing.
            string Production_InstallationDownloadFilePath = Path.Combine(getCommonAppDataApplicationPath(), OvxTA04R0dM);
            if (!Directory.Exists(Production_InstallationDownloadFilePath))
            {
                Directory.CreateDirectory(Production_InstallationDownloadFilePath);
            }
               
            return Production_InstallationDownloadFilePath;
        }

        /// <summary>
        /// True only when the install flag under the version-independent key is 1 and the
        /// registration flag under cRENTEVO_CR.cREG_USER_INFO_KEY is also 1.
        /// </summary>
        public static bool IS_SMART_PC_CARE_REGISTERED()
        {
            bool bRet = false;
            string sKEY;
            short iPCHEALTH_INSTALLED;
            short iPCHEALTH_STATUS_REGISTERED;

            try
            {
                sKEY = string.Format(@"HKEY_CURRENT_USER\SOFTWARE\{0}\{1}", cGlobal.GetCompanyName(), cGlobal.DATABASE_DIR_APP_NAME);
                // Registry.GetValue returns null for a missing key and the supplied 0 for a
                // missing value, and Convert.ToInt16 turns null into 0, so absent data reads as
                // not installed.
                iPCHEALTH_INSTALLED = System.Convert.ToInt16(Microsoft.Win32.Registry.GetValue(sKEY, "PCHealthOptimizerInstalled", 0));
                if (iPCHEALTH_INSTALLED == 1)
                {
                    sKEY = cRENTEVO_CR.cREG_USER_INFO_KEY;
                    // A stored value that is not numeric, or is too large for a short, throws here
                    // and is reported as false by the catch.
                    iPCHEALTH_STATUS_REGISTERED = System.Convert.ToInt16(Microsoft.Win32.Registry.GetValue(sKEY, "PCHealthOptimizerStatusRegistered", 0));
                    if (iPCHEALTH_STATUS_REGISTERED == 1)
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                iPCHEALTH_INSTALLED = 0;
            }
            catch (Exception)
            {
                bRet = false;
            }
            return bRet;
        }
        internal static string GetVersionIndependentKeyPath()
        {
           
            try
            {
                // Reads no registry data; it only formats the key path from the company name and
                // DATABASE_DIR_APP_NAME.
                string ARMOR_REG_VERSION_INDEPENDENT_KEY = string.Format(@"HKEY_CURRENT_USER\SOFTWARE\{0}\{1}", cGlobal.GetCompanyName(), cGlobal.DATABASE_DIR_APP_NAME);

                return   ARMOR_REG_VERSION_INDEPENDENT_KEY;  

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        internal static object GetRegistryValue(string Key, object Value)
        {
            try
            {

                // Returns the supplied default when the value is missing, and null when the key
                // itself does not exist.
                object oVal = Microsoft.Win32.Registry.GetValue(GetVersionIndependentKeyPath(), Key, Value);

                return oVal;

            }
            catch (Exception)
            {
                // Failures return an empty string rather than null, so callers cannot tell a
                // failed read from a stored empty string.
                return string.Empty;
            }
        }

        internal static object GetRegistryValue(string Key)
        {


            // Passes null as the default, so a missing value comes back as null.
            object oVal = GetRegistryValue(Key, null);

            return oVal;
        }
        #region License
        /// <summary>
        /// Wraps a shared static field, so the status set here is what every later reader in the
        /// process sees.
        /// </summary>
        public static cEnums.ACTIVATION_STATUS  App_Activation_Status 
        {
            get 
            {
                return FWLTADWuHPe;
            }
            set 
            {
                FWLTADWuHPe = value;
            }
        }

        #endregion


        #region Is_Font_Marketplace_Available
        private static bool IsFontInstalled(string ARMOR_AIP_FONT)
        {
            // Disposes the font collection after the lookup through the using block.
            using (System.Drawing.Text.InstalledFontCollection fontsCollection = new InstalledFontCollection())
            {
                // Compares family names exactly and case-sensitively, so a name that differs only
                // in letter case is not found.
                return fontsCollection.Families.Any(x => x.Name == ARMOR_AIP_FONT);
            }
        }

       
        #endregion
    }
    #endregion
}
