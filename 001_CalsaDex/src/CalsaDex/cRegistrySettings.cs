/*
 * Reads and writes this application's settings in the registry. Every member hands the work to
 * cGlobal: GetRegistryValue/SetRegistryValue, GetCompanyRegValue/SetCompanyRegValue or
 * GetMachineRegistryValue/SetMachineRegistryValue, with a value name returned by
 * rp2ypFTnXnVci03d146l.i1RTn12l1QK. The class has only constants and no instance fields, so any
 * instance behaves the same. Get-style methods catch exceptions, log them through cGlobal.Logger
 * and fall back to 0, an empty string or today's date. Setters and property getters let exceptions
 * reach the caller. GetSetupType is the only member that assigns a cGlobal field, turning the
 * stored setup number into cGlobal.SetupType.
 */
using System;
using ElreTia;
using Microsoft.VisualBasic;

namespace CalsaDex
{
    /// <summary>
    /// Used to Read / Write registry settings of this Application
    /// </summary>
    public class cRegistrySettings
    {
        #region Registry Constant String 
        /// <summary>
        /// Public string constants that name registry values; being const, they are static and
        /// readable without an instance.
        /// </summary>
        public const string REGSTR_APP_SETUP_TYPE = "setup_type";
        public const string REGSTR_FreeAppTrialKey = "FreeAppTrialKey";
        public const string REGSTR_EMAIL = "Email";
        public const string REGSTR_IS_SERVER_INFORMED_FOR_FREE_CLEANING = "IsServerInformedForFreeCleaning";
        public const string REGSTR_IS_FREE_CLEANING_DONE = "IsFreeCleanDone";
        public const string FREE_EMAIL = "FreeEmail";
        public const string REGSTR_FREE_APP_REGISTERED = "IsFreeAppReg";
        public const string CleaningAllowedInTrial = "CleaningAllowedInTrial";
        public const string One_Time_Clean_DateTime = "onetimecleandatetime";
       
        public const string NL_ITEM_CLEANED = "FreeItemsClenaedNL";
        public const string REGSTR_UTILITIESKIT_ENABLED = "showutk";
        public const string REGSTR_24hrCleanDone = "aip24hcc";
        public const string REGSTR_25PerCleanDone = "aip25cc";
        public const string REGSTR_OneTimeCleanDone = "aipotc";

        public const string REGSTR_AFTINSTS = "AFTINSTS";

        public const string offerbuild = "ofrbld";

        public const string offertype = "oftp";
        
        #endregion

        /// <summary>
        /// Get Setup Type from registry
        /// </summary>
        public void GetSetupType()
        {
            try
            {

                // Assigned before the read, so SetupType is already Normal if anything later in
                // the try throws and only the log line runs.
                cGlobal.SetupType = cEnums.eSetupType.Normal;
                // GetSetupTypeRegistry catches its own read and conversion failures and returns 0,
                // so bad registry data reaches the switch as 0 rather than as an exception.
                int lSetupType = GetSetupTypeRegistry();

                // Only 6 selects a non-Normal type. For example, a stored 6 gives
                // NL_ONE_TIME_EMAIL_REGISTER, while 0, 3 or -1 all leave Normal.
                switch (lSetupType)
                {
                    case 0:
                        {
                         
                            cGlobal.SetupType = cEnums.eSetupType.Normal;
                        }
                        break;
                    case 6:
                        {
                         
                            cGlobal.SetupType = cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER;

                        }
                        break;
                    default:
                        {
                            cGlobal.SetupType = cEnums.eSetupType.Normal;
                           
                        }
                        break;
                }
            }
            catch (Exception ee)
            {
                // Unlike the later catch blocks, this builds the log line by concatenating the
                // exception message instead of using string.Format.
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970379648) + ee.Message);
            }
        }


      

        /// <summary>
        /// Read setup Type from registry
        /// </summary>
        public int GetSetupTypeRegistry()
        {
            // 0 is returned unchanged when the read below fails.
            int type =  0 ;  //normal
            try
            {
                // Convert.ToInt16 turns a null result into 0 and parses numeric strings. It throws
                // OverflowException outside -32768..32767 and FormatException for non-numeric
                // text, and both are handled by the catch.
                type = Convert.ToInt16(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853133584), 0));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -382103610) + ee.Message);
                // The failed assignment never completed, so type still holds its initial 0 here;
                // this line restates it.
                type = 0;
            }
            return type;
        }

        /// <summary>
        /// Set setup type to registry
        /// </summary>
        public void setSetupTypeRegistry(int nValue)
        {
            // Stored as a DWord with no try/catch, so registry errors surface to the caller.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353610978), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Gets / Sets registered Key for Free AIP product
        /// </summary>
        public string FreeAppTrialKey
        {
            get
            {
                // Convert.ToString returns an empty string for a null object, so this getter never
                // returns null.
                string strReturn = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735408228)));
                return string.IsNullOrEmpty(strReturn) ? string.Empty : strReturn;

            }
            set
            {
                // Written as a String value without validation; exceptions from SetRegistryValue
                // propagate.
                cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166615910), value, Microsoft.Win32.RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Gets and Sets whether communication with server for Free cleaning is done
        /// </summary>
        public int IsServerInformedForFreeCleaning
        {
            get
            {
                string strReturn = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129192964)));
                // A missing or empty value reads as 1, the opposite default from IsFreeCleanDone.
                // Otherwise the inner Convert.ToByte parses the text ("1" gives 1), and the outer
                // one narrows the int-typed conditional back to byte before it widens to the int
                // return. Text outside 0..255 or non-numeric text throws out of the getter.
                return Convert.ToByte(string.IsNullOrEmpty(strReturn)? 1: Convert.ToByte(strReturn));

            }
            set
            {
                // Accepts any int as a DWord, but the getter only reads back values from 0 to 255
                // without throwing.
                cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186752871), value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }


        /// <summary>
        /// Gets and Sets whether Free cleaning is done
        /// </summary>
        public int IsFreeCleanDone
        {
            get
            {
                string strReturn = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129193402)));
                // A missing or empty value reads as 0. Other text goes through the same byte
                // parsing as IsServerInformedForFreeCleaning, so "1" gives 1 and "300" throws
                // OverflowException to the caller.
                return Convert.ToByte(string.IsNullOrEmpty(strReturn) ? 0 : Convert.ToByte(strReturn));

            }
            set
            {
                // Any int is written as a DWord; the same 0..255 read-back range applies.
                cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291327131), value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Sets AIP email Address 
        /// </summary>
        public void SetEmailAddress(string nValue)
        {
            // Stored as a String with no check on the address format; exceptions propagate.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714302913), nValue, Microsoft.Win32.RegistryValueKind.String);
        }


        /// <summary>
        /// Sets free AIP email Address 
        /// </summary>
        public void SetFreeEmailAddress(string nValue)
        {
            // The address goes through two helpers, SetRegistryValue and SetCompanyRegValue.
            // GetFreeEmailAddress consults GetRegistryValue and then GetCompanyRegValue in that
            // order.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -777473), nValue, Microsoft.Win32.RegistryValueKind.String);
            cGlobal.SetCompanyRegValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735408606), nValue, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Gets Free AIP email address from registry
        /// </summary>
        public string GetFreeEmailAddress()
        {
            string strReturn = string.Empty;
            try
            {

                // Convert.ToString turns a null result into an empty string, which triggers the
                // fallback below.
                strReturn = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941691118), ""));

                if (string.IsNullOrEmpty(strReturn))
                {
                    // Consulted only when the first source yields nothing, so a non-empty first
                    // value always wins.
                    strReturn = Convert.ToString(cGlobal.GetCompanyRegValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549179068), ""));
                }

                return strReturn;
            }
            catch (Exception ee)
            {
                // The object itself and the exception message are the format arguments. The class
                // has no ToString override, so this formats as its type name.
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955101753), this, ee.Message));
            }

            // Reached only after an exception. strReturn is empty in either case: the first read
            // failed before assigning, or the fallback failed after an empty first read.
            return strReturn;
        }

        /// <summary>
        /// Gets AIP email address from regsitry
        /// </summary>
        public string GetEmailAddress()
        {
            string strReturn = string.Empty;
            try
            {

                // Reads a single source with no company-level fallback, unlike
                // GetFreeEmailAddress.
                strReturn = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312799987), ""));

              
                return strReturn;
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786307191), this, ee.Message));
            }

            // Reached only through the catch, and returns the initial empty string.
            return strReturn;
        }

        /// <summary>
        /// Set if ihis is free app registered in Regitrsy
        /// </summary>
        public void SetFreeAppRegistered(short nValue)
        {
            // The short is stored widened into a DWord.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236670826), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Gets Is This AIP Free App registered or not from registry
        /// </summary>
        public short GetFreeAppRegistered()
        {
            short nReturn = 0;
            try
            {
                // Empty or non-numeric text makes Convert.ToInt16 throw FormatException, which is
                // logged and yields 0. So 0 means either not registered or unreadable.
                nReturn = Convert.ToInt16(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964500441), ""));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312785039), this, ee.Message));
                nReturn = 0;
            }
            return nReturn;
        }
 

        /// <summary>
        /// Save Network Locations items cleaned for NL user
        /// </summary>
        public void SetNLItemCleaned(int nValue)
        {
            // The int count is written as a DWord without range checks.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162578627), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Get NL Items cleaned for NL user
        /// </summary>
        public int GetNLItemCleaned()
        {
            int nReturn = 0;
            try
            {
                // Read through Int16 and widened to int, so the stored count must stay within
                // 32767 even though SetNLItemCleaned accepts any int. For example, 40000
                // overflows, is logged and reads as 0.
                nReturn = Convert.ToInt16(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017212966), 0));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103182222), this, ee.Message));
                nReturn = 0;
            }
            return nReturn;
        }

      
        /// <summary>
        /// Gets NL Protect Now NAg count from Registsry
        /// </summary>
        public int Get_NL_ProtectNowNagCount()
        {
            int iReturn = 0;
            try
            {
                // Has the same Int16 limit as GetNLItemCleaned; any failure is logged and gives a
                // count of 0.
                iReturn = Convert.ToInt16(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163815760), 0));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910166033), this, ee.Message));
                iReturn = 0;
            }
            return iReturn;
        }

        /// <summary>
        /// Saves NL Protect Now NAg count to registry
        /// </summary>
        public void Set_NL_ProtectNowNagCount(int nValue)
        {
            // Written as a DWord; values above 32767 will not read back through
            // Get_NL_ProtectNowNagCount.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364738664), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Read NL date from registry
        /// </summary>
        public string Get_NL_Date()
        {
            // Today's short date in the current culture survives only if the read throws. A
            // successful read replaces it, even with an empty string.
            string strValue = DateTime.Now.ToShortDateString();
            try
            {
                // Convert.ToString turns whatever comes back, including a non-string, into text
                // without parsing it as a date.
                strValue = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394661326), 1));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1956980248), this, ee.Message));
            }

            return strValue;

        }
        /// <summary>
        /// Set NL date to registry
        /// </summary>
        public void Set_NL_Date(string nValue)
        {
            // The caller's string is stored as given with no format check, so callers must agree
            // on the date format.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1978018508), nValue, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Get NL NAg Count 50 per for showing nag
        /// </summary>
        public int Get_NL_50PerNagCount()
        {
            int iReturn = 0;
            try
            {
                // Int16 conversion again: counts beyond 32767 or non-numeric text are logged and
                // read as 0.
                iReturn = Convert.ToInt16(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75723483), 0));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623960925), this, ee.Message));
                iReturn = 0;
            }
            return iReturn;
        }

        /// <summary>
        /// Set AIP NAg Count 50 per for showing nag
        /// </summary>
        public void Set_NL_50PerNagCount(int nValue)
        {
            // Written as a DWord without range checks.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830129164), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Read 50 per NL date from registry
        /// </summary>
        public string Get_50PerNL_Date()
        {
            // Same pattern as Get_NL_Date: the current short date is kept only when the read
            // throws.
            string strValue = DateTime.Now.ToShortDateString();
            try
            {
                strValue = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41078718), 1));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993081568), this, ee.Message));
            }

            return strValue;

        }

        /// <summary>
        /// Set 50 per NL date to registry
        /// </summary>
        public void Set_50PerNL_Date(string nValue)
        {
            // Stored as a String exactly as passed.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37767647), nValue, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Save registry for Showing NL Nag every 30 mins if ProtectNow NAg is ignored
        /// </summary>
        public void Set_ShowNag30Mnts(int nValue)
        {

            // The int flag or count is written as a DWord with no try/catch.
            cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623961183), nValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Get registry value for Showing NL Nag every 30 mins if ProtectNow NAg is ignored
        /// </summary>
        public int Get_ShowNag30Mnts()
        {
            int iReturn = 0;
            try
            {
                // Uses ToInt32, so the full int range reads back, unlike the Int16-based counters
                // above.
                iReturn = Convert.ToInt32(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471495245), 0));
            }
            catch (Exception ee)
            {
                // iReturn is not reset here, but it stays 0 because the failed assignment never
                // took effect.
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627783525), this, ee.Message));
            }
            return iReturn;
        }

        /// <summary>
        /// Gets whether cleaning is allowed in trial from registry
        /// </summary>
        public int IsCleaninngAllowInTrail()
        {
            int iReturn = 0;
            try
            {
                // Convert.ToInt32 maps a Boolean result to 0 or 1 and parses numeric strings. Any
                // other result throws, is logged and leaves 0, which callers see the same as a
                // stored 0.
                iReturn = Convert.ToInt32(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186752315), false));
            }
            catch (Exception ee)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136812925), this, ee.Message));
            
            }

            return iReturn;
        }
      


        /// <summary>
        /// Gets / Sets One Time Clean Date Time
        /// </summary>
        public string OneTimeCleanDateTime
        {
            get
            {
                // Uses the machine-level accessors, unlike the GetRegistryValue-based members
                // above.
                string onetimecleandatetime = Convert.ToString(cGlobal.GetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187192274), ""));
                // The value returned is never null: an empty string stands for nothing stored.
                return onetimecleandatetime == null ? "" : onetimecleandatetime;
            }
            set
            {
                // Stored as a String through SetMachineRegistryValue; failures propagate to the
                // caller.
                cGlobal.SetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955099157), value, Microsoft.Win32.RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Gets / Sets 25 percent clean date time
        /// </summary>
        public string b25PerCleanDone
        {
            get
            {
                // Also machine-level, but returned without a null guard. Convert.ToString already
                // yields an empty string for a null result.
                string PerCleanDone = Convert.ToString(cGlobal.GetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -777861), ""));
                return PerCleanDone;
            }
            set
            {
                // The text is written unchanged as a String value.
                cGlobal.SetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12346119), value, Microsoft.Win32.RegistryValueKind.String);
            }
        }


        /// <summary>
        /// Gets / Sets One Time Free Cleaning
        /// </summary>
        public string OneTimeFreeCleaning
        {
            get
            {
                // Machine-level read following the same text-with-empty-default pattern as
                // OneTimeCleanDateTime.
                string OneTimeFreeClean = Convert.ToString(cGlobal.GetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421937704), ""));
                return OneTimeFreeClean == null ? "" : OneTimeFreeClean;
            }
            set
            {
                // Written through SetMachineRegistryValue as a String; exceptions are not caught.
                cGlobal.SetMachineRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827548654), value, Microsoft.Win32.RegistryValueKind.String);
            }        }
        /// <summary>
        /// Gets / Sets if value of AFTINSTS int the register
        /// </summary>
        public string Get_AFTINSTS
        {
            get
            {
                // Read through GetRegistryValue and returned as text, empty when nothing comes
                // back.
                string UpAFTINSTS = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413651865), ""));
                return UpAFTINSTS == null ? "" : UpAFTINSTS;
            }
            set
            {

            }
        }

        /// <summary>
        /// Gets / Sets value of ofrbuild in the registry
        /// </summary>
        public string Get_offerbuild
        {
            get
            {
                // Same read-as-text pattern as Get_AFTINSTS, with no catch, so read errors reach
                // the caller.
                string UpDOWNGrade = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299174836), ""));
                return UpDOWNGrade == null ? "" : UpDOWNGrade;
            }
            set
            {

            }
        }

        /// <summary>
        /// Gets / Sets value of oftyp in the registry
        /// </summary>
        public string Get_offertype
        {
            get
            {
                // Same read-as-text pattern, returning an empty string rather than null when the
                // read gives nothing.
                string UpType = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035602442), ""));
                return UpType == null ? "" : UpType;
            }
            set
            {

            }
        }
    }
}
