/*
 * Wraps a native licensing library (aipsys.dll) so the rest of the program can query and change
 * the product's trial and registration state with managed types. Most public methods make one
 * native call inside a try block, turn any returned pointer into a string, log exceptions through
 * the shared cLogger field and return a neutral default such as false, 0 or an empty string.
 * ActivateOnline is the main flow: it reads the shared registration flags in cGlobal.cRegDetails,
 * fills a SERVICE_ACTIVATION_INFO block, passes it by reference to the native installer and maps
 * the fields written back into cEnums values. The IsKey/IsClient predicates then decide what each
 * returned key status means for expiry and registration.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.Win32;
using System.IO;
namespace ElreTia
{
    public class cArmadilloHelper
    {
 
        public const string ProductName = "ADNPR";

        /// <summary>
        /// Managed mirror of the block the native installer reads and writes. It uses sequential
        /// layout with UTF-16 strings, so field order, the Int32 widths and every SizeConst must
        /// match the native definition exactly; reordering or resizing any field shifts every later
        /// field. Each ByValTStr field is a fixed inline buffer of that many characters, so a
        /// longer string can't fit and is cut by the marshaller.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet =CharSet.Unicode )]
        internal struct SERVICE_ACTIVATION_INFO
        {
            public IntPtr hParentWindow;

            [MarshalAs(UnmanagedType.Bool)]
            public bool bActivationRequired;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bGeneratePCKey;

            public Int32 nCompanyIndex;

            public Int32 nLangIndex;

            public Int32 nIPAddress;

            public Int32 nRegStatus;

            public Int32 nReturnKey;

            public Int32 nFunctionMode;

            public Int32 nKeyPress;

            public Int32 nDaysLeft;

            public Int32 nEvalKey;

            public Int32 nPromptKey;

            public Int32 nMsgid;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 96)]
            public String sProductKey;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String sStatusString;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 96)]
            public String sEmail;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String sVersion;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String sAdd1Profile;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String sAdd2Profile;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public String sStoragePath;

        }


        /// <summary>
        /// P/Invoke declarations bound by export ordinal ("#n") rather than by name, so each
        /// ordinal must stay paired with the signature the DLL exports at that slot. If aipsys.dll
        /// can't be loaded, the first call throws, and the try/catch in most wrappers below turns
        /// that into a logged failure and a default result.
        /// </summary>
        internal static class NativeMethods
        {
 
            [DllImport("aipsys.dll", EntryPoint = "#2", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool GetUserStringNative(Int32 nIndex, Byte[] bBuffer, Int32 nLength);

            [DllImport("aipsys.dll", EntryPoint = "#4", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool SetUserStringNative(Int32 nIndex, String sUserString);

            [DllImport("aipsys.dll", EntryPoint = "#5", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool StartActivation();

            [DllImport("aipsys.dll", EntryPoint = "#6", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool ConfirmActivation();

            [DllImport("aipsys.dll", EntryPoint = "#8", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 GetDaysUsed();

            [DllImport("aipsys.dll", EntryPoint = "#9", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetHardwareKey();

            [DllImport("aipsys.dll", EntryPoint = "#11", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 GetInstallDays();

            [DllImport("aipsys.dll", EntryPoint = "#12", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetPcKey();

            [DllImport("aipsys.dll", EntryPoint = "#13", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetUserNameNative();

            [DllImport("aipsys.dll", EntryPoint = "#14", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool IsServiceMode(String sFirst, String sSecond);

            [DllImport("aipsys.dll", EntryPoint = "#15", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool IsDownLevel();

            [DllImport("aipsys.dll", EntryPoint = "#16", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool IsUpLevel();

            [DllImport("aipsys.dll", EntryPoint = "#17", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool IsProductMode();

            [DllImport("aipsys.dll", EntryPoint = "#18", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool RemoveProductKey();

            [DllImport("aipsys.dll", EntryPoint = "#3", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool UpdateEnvironmentNative();

            [DllImport("aipsys.dll", EntryPoint = "#19", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool GenerateEnvironmentKey(String sUserName, String sSerialNumber);

            [DllImport("aipsys.dll", EntryPoint = "#20", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetEnvironmentKey(String sValueName);

            [DllImport("aipsys.dll", EntryPoint = "#22", ExactSpelling = true, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
            internal static extern Boolean InstallProduct(ref SERVICE_ACTIVATION_INFO pServiceActivationInfo, IntPtr pReserved);

            [DllImport("aipsys.dll", EntryPoint = "#23", ExactSpelling = true, CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
            internal static extern IntPtr GetProductKey();

            [DllImport("aipsys.dll", EntryPoint = "#29", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 GetDaysLeft();

            [DllImport("aipsys.dll", EntryPoint = "#30", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetProductName();

            [DllImport("aipsys.dll", EntryPoint = "#31", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool InstallProductKey(String sKey);

            [DllImport("aipsys.dll", EntryPoint = "#32", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool IsProductKeyInstalled();

            [DllImport("aipsys.dll", EntryPoint = "#33", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern bool VerifyProductKey(String sKey);

            [DllImport("aipsys.dll", EntryPoint = "#34", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 GetExpiredStatus();

            [DllImport("aipsys.dll", EntryPoint = "#35", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 SetExpire();

            [DllImport("aipsys.dll", EntryPoint = "#36", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern Int32 Uninstall();

        } 


        /// <summary>
        /// Despite its name, reads the string from the GetProductKey export, not GetHardwareKey.
        /// The pointer is read as ANSI text. An empty string is returned when the pointer is null
        /// or the call throws.
        /// </summary>
        public string GetHardwareHash()
        {
            string sHardwareKey = String.Empty;
            IntPtr pPtr;
            try
            {
                pPtr = NativeMethods.GetProductKey();
                if (pPtr != IntPtr.Zero)
                {
                    sHardwareKey = Marshal.PtrToStringAnsi(pPtr);
                    Marshal.Release(pPtr);

                }

            }
            catch (Exception ex)
            {
                iLog.WriteLog( cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894  ^ -1064323846), ex.Message);


            }
            return sHardwareKey;
        }


        /// <summary>
        /// Shared logger written to by every catch block in this class; it is also the source of
        /// the storage path sent during activation.
        /// </summary>
        private ElreTia.cLogger iLog;

        /// <summary>
        /// The static call runs before the logger exists, so if it throws, construction fails and
        /// no instance is created.
        /// </summary>
        public cArmadilloHelper()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            iLog = new cLogger();
        }
        private void InitLogger()
        { 
        
        }

        /// <summary>
        /// Passes the block by reference, so the native side can write results back into it.
        /// ActivateOnline reads nMsgid, nFunctionMode, nReturnKey and nRegStatus from this same
        /// struct after the call, and only when this returns true. A null or zero reserved pointer
        /// is passed.
        /// </summary>
        internal bool InitializeActivationWrapper(ref SERVICE_ACTIVATION_INFO pServiceActivationInfo)
        {
            bool nBool = NativeMethods.InstallProduct(ref pServiceActivationInfo, IntPtr.Zero);
            return nBool; 
        }

        /// <summary>
        /// Upper-cases the key, then runs three prefix tests in sequence, each on the result of the
        /// previous one. A match removes 3, 4 or 4 leading characters, and only when the key is
        /// longer than that count, so a key equal to a prefix is kept as it is. For example, a
        /// 10-character key matching the first test becomes its last 7 characters. It can then lose
        /// 4 more if the shortened key matches a later test. A null key throws at ToUpper, outside
        /// the try.
        /// </summary>
        public string CheckAndRemovePrependedKey(string sKey)
        {
            string sRetKey = sKey.ToUpper();

            try
            {
                if (sRetKey.StartsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1275806764)) && sRetKey.Length > 3)
                {
                    sRetKey = sRetKey.Substring(3);
                }

                if (sRetKey.StartsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2135238287)) && sRetKey.Length > 4)
                {
                    sRetKey = sRetKey.Substring(4);
                }

                if (sRetKey.StartsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -987601952)) && sRetKey.Length > 4)
                {
                    sRetKey = sRetKey.Substring(4);
                }
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -998276945), this, ex.Message));
            }

            return sRetKey;
        }

        /// <summary>
        /// Returns ACTIVATION_CHECK_SUCCESS (1) or ACTIVATION_CHECK_FAILED (0).
        /// eServiceReturnStatus doesn't always track that return value: when there is no connection
        /// or an exception is caught, it keeps its earlier value, which may be
        /// ACTIVATION_VERIFICATION_IN_PROCESS (2). oKeyStatus and nMsgid are only overwritten when
        /// the native call succeeds.
        /// </summary>
        public int ActivateOnline(string sKey, IntPtr oHandle, int LanguageID, cEnums.eVerificationTime oVerificationTime, out cEnums.eKeyActionToTake oKeyStatus, out int eServiceReturnStatus, out int nMsgid)
        {
            nMsgid = 0;
            oKeyStatus = cEnums.eKeyActionToTake.KEY_RESERVED;
            eServiceReturnStatus = ACTIVATION_VERIFICATION_IN_PROCESS;

            try
            {
                // A Register call needs a key. Any other call skips the online check entirely
                // while the program is neither registered nor expired (a running trial), and
                // reports success.
                if (oVerificationTime == cEnums.eVerificationTime.Register)
                {
                    if (string.IsNullOrEmpty(sKey))
                    {
                        eServiceReturnStatus = ACTIVATION_CHECK_FAILED;
                        return eServiceReturnStatus;
                    }
                }
                else
                {
                    if (cGlobal.cRegDetails.IsRegistered == false && cGlobal.cRegDetails.IsExpired == false)
                    {
                        eServiceReturnStatus = ACTIVATION_CHECK_SUCCESS;
                        return eServiceReturnStatus;
                    }
                }

                // On the non-Register path a null key reaches here and throws inside this try, so
                // the catch logs it and the method returns ACTIVATION_CHECK_FAILED.
                sKey = CheckAndRemovePrependedKey(sKey);

                iLog.WriteLog(string.Concat(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -147073108), cWin32APIs.IsInternetConnected()));

                // Offline means failure without touching the native library. eServiceReturnStatus
                // is still ACTIVATION_VERIFICATION_IN_PROCESS on this path.
                if (!cWin32APIs.IsInternetConnected())
                {
                    return ACTIVATION_CHECK_FAILED;
                }

                SERVICE_ACTIVATION_INFO oActivationInfo = new SERVICE_ACTIVATION_INFO();
                oActivationInfo.hParentWindow = oHandle;
                // True only for an explicit Register call; periodic verification passes false.
                oActivationInfo.bActivationRequired = oVerificationTime == cEnums.eVerificationTime.Register;
                oActivationInfo.bGeneratePCKey = false;
                oActivationInfo.nCompanyIndex = 1590;
                oActivationInfo.nLangIndex = LanguageID;
                oActivationInfo.nIPAddress = 0;

                cEnums.eREG_STATUS eRegStatus;
                // Expiry outranks registration. Registered and not expired gives REGISTERED;
                // expired gives EXPIRED whether registered or not; everything else gives
                // TRIAL_VERSION. For example, IsRegistered true with IsExpired true yields
                // EXPIRED.
                if (cGlobal.cRegDetails.IsRegistered && cGlobal.cRegDetails.IsExpired == false)
                {
                    eRegStatus = cEnums.eREG_STATUS.REGISTERED;
                }
                else if (cGlobal.cRegDetails.IsExpired)
                {
                    eRegStatus = cEnums.eREG_STATUS.EXPIRED;
                }
                else
                {
                    eRegStatus = cEnums.eREG_STATUS.TRIAL_VERSION;
                }

                oActivationInfo.nRegStatus = (int)eRegStatus;
                oActivationInfo.nReturnKey = 0;
                oActivationInfo.nFunctionMode = 0;
                oActivationInfo.nKeyPress = 0;
                // Convert.ToInt32 throws OverflowException if DaysLeft is outside the Int32 range;
                // the catch below then makes the whole call return failure.
                oActivationInfo.nDaysLeft = Convert.ToInt32(cGlobal.cRegDetails.DaysLeft);
                oActivationInfo.nEvalKey = 0;
                oActivationInfo.nPromptKey = 0;
                oActivationInfo.nMsgid = 0;
                oActivationInfo.sProductKey = sKey;
                // The status text is chosen only by IsRegistered, independent of the expiry-aware
                // eRegStatus above.
                oActivationInfo.sStatusString = cGlobal.cRegDetails.IsRegistered
                    ? cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1311213783)
                    : cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -520156514);
                oActivationInfo.sEmail = string.Empty;
                // Lower-cases the registry key name and strips one fixed substring from it before
                // sending it as the version.
                oActivationInfo.sVersion = cGlobal.VersionIndependentRegKey.ToLower().Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1829603186), "");
                oActivationInfo.sAdd1Profile = string.Empty;
                oActivationInfo.sAdd2Profile = string.Empty;
                oActivationInfo.sStoragePath = iLog.getCommonAppDataApplicationPath();

                if (InitializeActivationWrapper(ref oActivationInfo))
                {
                    nMsgid = oActivationInfo.nMsgid;

                    // The native function mode and return key arrive as integers and are parsed
                    // through their decimal text. Enum.Parse accepts a number that matches no
                    // named member, so an unknown code passes through as an unnamed value and
                    // reaches the default branches of the predicates below.
                    oKeyStatus = (cEnums.eKeyActionToTake)Enum.Parse(typeof(cEnums.eKeyActionToTake), oActivationInfo.nFunctionMode.ToString());
                    iLog.WriteLog(string.Concat(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925946045), oKeyStatus));

                    cEnums.eKeyActionToTake oReturnKey = (cEnums.eKeyActionToTake)Enum.Parse(typeof(cEnums.eKeyActionToTake), oActivationInfo.nReturnKey.ToString());

                    eServiceReturnStatus = ACTIVATION_CHECK_SUCCESS;

                    // For non-Register calls, ConfirmActivation runs only when four conditions
                    // hold. The returned nRegStatus must be non-zero, the program must be globally
                    // expired, either returned code must be one that IsKeyNeedToExpire flags, and
                    // the app must still be in ONLINE_ACTIVATION_NEEDED.
                    if (oVerificationTime != cEnums.eVerificationTime.Register)
                    {
                        if (oActivationInfo.nRegStatus != 0 && cGlobal.cRegDetails.IsExpired)
                        {
                            if (IsKeyNeedToExpire(oReturnKey) || IsKeyNeedToExpire(oKeyStatus))
                            {
                                if (cGlobal.App_Activation_Status == cEnums.ACTIVATION_STATUS.ONLINE_ACTIVATION_NEEDED)
                                {
                                    NativeMethods.ConfirmActivation();
                                }
                            }
                        }
                    }

                    // A successful native call reports success even when the decoded key status is
                    // a rejection. Callers must inspect oKeyStatus, for example with
                    // IsKeyAllowedToRegister, to learn the outcome.
                    return ACTIVATION_CHECK_SUCCESS;
                }
                else
                {
                    eServiceReturnStatus = ACTIVATION_CHECK_FAILED;
                }
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -650708317), this, ex.Message));
            }

            return ACTIVATION_CHECK_FAILED;
        }

        /// <summary>
        /// True for exactly six statuses: not-latest version, second chance, invalid key, invalid
        /// user, install count exceeded and max on range. Every other status, including unnamed
        /// numeric values from ActivateOnline, gives false.
        /// </summary>
        public bool IsKeyNeedToExpire(cEnums.eKeyActionToTake nReturnStatus)
        {
            bool nRetValue = false;
             
            switch (nReturnStatus)
            {
                    case cEnums.eKeyActionToTake.KEY_VERSION : 
                    case cEnums.eKeyActionToTake.KEY_VERSION_INVALID:
                    case cEnums.eKeyActionToTake.KEY_VERSION_IS_LATEST:
                    case cEnums.eKeyActionToTake.FIRST_CHANCE_TO_ACTIVATE:
                    case cEnums.eKeyActionToTake.EXPIRED_FIRST_CHANCE_TO_ACTIVATE:
                    case cEnums.eKeyActionToTake.INVALID_COMPANY_ID:
                    case cEnums.eKeyActionToTake.DAYS_LEFT:
                    case cEnums.eKeyActionToTake.ADD_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.ADD_2_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.ADD_3_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.KEY_ACTIVE_ALWAYS:
                        nRetValue = false;
                           break;

                case cEnums.eKeyActionToTake.KEY_VERSION_IS_NOT_LATEST:
                case cEnums.eKeyActionToTake.SECOND_CHANCE_TO_ACTIVATE:
                case cEnums.eKeyActionToTake.INVALID_KEY:
                case cEnums.eKeyActionToTake.INVALID_USER:
                case cEnums.eKeyActionToTake.PRODUCT_INSTALL_COUNT_EXCEED:
                case cEnums.eKeyActionToTake.MAX_ON_RANGE:
                        nRetValue = true;
                            break;
                        
                default:                        
                        nRetValue=false;
                        break;
            

            }


            return nRetValue;
        }

        /// <summary>
        /// Starts from true, so any status not listed, such as KEY_RESERVED or an unnamed value, is
        /// allowed. Stricter than IsClientAllowedToRegister: it also rejects
        /// FIRST_CHANCE_TO_ACTIVATE, EXPIRED_FIRST_CHANCE_TO_ACTIVATE, INVALID_COMPANY_ID and
        /// DAYS_LEFT.
        /// </summary>
        public bool IsKeyAllowedToRegister(cEnums.eKeyActionToTake nReturnStatus)
        {
            bool nRetValue = true;
           
            switch (nReturnStatus)
            {
                    case cEnums.eKeyActionToTake.KEY_VERSION : 
                    case cEnums.eKeyActionToTake.KEY_VERSION_INVALID:
                    case cEnums.eKeyActionToTake.KEY_VERSION_IS_LATEST:
                    case cEnums.eKeyActionToTake.ADD_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.ADD_2_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.ADD_3_KEY_VALIDATED:
                    case cEnums.eKeyActionToTake.KEY_ACTIVE_ALWAYS:
                        nRetValue = true;
                        break;

                    case cEnums.eKeyActionToTake.KEY_VERSION_IS_NOT_LATEST:
                    case cEnums.eKeyActionToTake.FIRST_CHANCE_TO_ACTIVATE:
                    case cEnums.eKeyActionToTake.EXPIRED_FIRST_CHANCE_TO_ACTIVATE:
                    case cEnums.eKeyActionToTake.SECOND_CHANCE_TO_ACTIVATE:
                    case cEnums.eKeyActionToTake.INVALID_KEY:
                    case cEnums.eKeyActionToTake.INVALID_COMPANY_ID:
                    case cEnums.eKeyActionToTake.INVALID_USER:
                    case cEnums.eKeyActionToTake.DAYS_LEFT:
                    case cEnums.eKeyActionToTake.PRODUCT_INSTALL_COUNT_EXCEED:
                    case cEnums.eKeyActionToTake.MAX_ON_RANGE:
                        nRetValue=false;
                        break;
            }

            return nRetValue;
        }

        /// <summary>
        /// Returns false for exactly the six statuses for which IsKeyNeedToExpire returns true, and
        /// true for everything else, so for every input it is that method's negation. The
        /// first-chance, company-ID and days-left cases are listed explicitly but give the same
        /// true as the default.
        /// </summary>
        public bool IsClientAllowedToRegister(cEnums.eKeyActionToTake nReturnStatus)
        {
            bool nRetValue =true;

            switch (nReturnStatus)
            {
                case cEnums.eKeyActionToTake.KEY_VERSION:
                case cEnums.eKeyActionToTake.KEY_VERSION_INVALID:
                case cEnums.eKeyActionToTake.KEY_VERSION_IS_LATEST:
                case cEnums.eKeyActionToTake.ADD_KEY_VALIDATED:
                case cEnums.eKeyActionToTake.ADD_2_KEY_VALIDATED:
                case cEnums.eKeyActionToTake.ADD_3_KEY_VALIDATED:
                case cEnums.eKeyActionToTake.KEY_ACTIVE_ALWAYS:
                    nRetValue = true;
                    break;

                case cEnums.eKeyActionToTake.KEY_VERSION_IS_NOT_LATEST:
                case cEnums.eKeyActionToTake.SECOND_CHANCE_TO_ACTIVATE:
                case cEnums.eKeyActionToTake.INVALID_KEY:
                case cEnums.eKeyActionToTake.INVALID_USER:
                case cEnums.eKeyActionToTake.PRODUCT_INSTALL_COUNT_EXCEED:
                case cEnums.eKeyActionToTake.MAX_ON_RANGE:
                    nRetValue = false;
                    break;

                case cEnums.eKeyActionToTake.FIRST_CHANCE_TO_ACTIVATE:
                case cEnums.eKeyActionToTake.EXPIRED_FIRST_CHANCE_TO_ACTIVATE:
                case cEnums.eKeyActionToTake.INVALID_COMPANY_ID:
                case cEnums.eKeyActionToTake.DAYS_LEFT:
                    nRetValue = true;
                    break;


            }


            return nRetValue;
        }


        /// <summary>
        /// Only sErrorMessege is returned. The version messages, MSG_INVALID_USER and any unlisted
        /// value all give an empty string. MSG_INVALID_KEY and MSG_EXPIRED_KEY_DATA pass the same
        /// computed argument, so they produce the same text.
        /// </summary>
        public string GetActivationMessege(cEnums.ACTIVATION_MESSAGES oMsg)
        {
            string sRetMessege = string.Empty;
            string sErrorMessege = string.Empty;
            bool disp_msg = true;

            try
            {

                switch (oMsg)
                {
                    case cEnums.ACTIVATION_MESSAGES.MSG_VERSION:
                    case cEnums.ACTIVATION_MESSAGES.MSG_VERSION_INVALID:
                    case cEnums.ACTIVATION_MESSAGES.MSG_VERSION_IS_LATEST:
                        disp_msg = true;
                        sRetMessege = string.Empty;
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_FIRST_CHANCE:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878  ^ 406122608);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_EXPIRED_FIRST_CHANCE:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550  ^ 212263861);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_SECOND_CHANCE:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377  ^ 490293455);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_INVALID_KEY:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935  - -1158032033) ^ -143743572);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_INVALID_COMP:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -39338023);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_INVALID_USER:
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_DAYS_LEFT:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944  ^ -1605986128);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_ADD_KEY_VALIDATED:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377  ^ 490295049);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_SERVER_BUSY_MSG:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279  ^ 1311215365);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_INSTALL_COUNT_EXCEED:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476  ^ 1916660594);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_FUNCTION_MODE_MESSAGE:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312  ^ 1993609142);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_EXPIRED_KEY_DATA:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935  - -1158032033) ^ -143743572);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_INVALID_DATE_SYNC:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1189284528);
                        break;

                    case cEnums.ACTIVATION_MESSAGES.MSG_UPDATE_DEMO_DATA:
                        sErrorMessege = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783  ^ -469924889);
                        break;

                        
                }


            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375  ^ 547603110), ex.Message));
            }
             


            return sErrorMessege;
        
        
        }
        /// <summary>
        /// Raw codes returned by the GetExpiredStatus export. Expired() compares against them
        /// directly, so they must equal the native values.
        /// </summary>
        public enum eSYS_TRIAL_VERSION_STATUS
        {
            STATUS_EVAL_VERSION_EXPIRED = 181991,

            STATUS_SUBSCRIPTION_EXPIRED = 162997,

            STATUS_SUBSCRIPTION_ACTIVATION_FAILED = 324931,

            STATUS_EVAL_PERIOD_REMAINING = 648973,

            STATUS_SUBSCRIPTION_REMAINING = 1896161
        }

        /// <summary>
        /// Return codes of ActivateOnline and the values written to its eServiceReturnStatus out
        /// parameter.
        /// </summary>
        public const int ACTIVATION_CHECK_FAILED = 0;

        public const int ACTIVATION_CHECK_SUCCESS = 1;

        public const int ACTIVATION_VERIFICATION_IN_PROCESS = 2;

        /// <summary>
        /// Asks the native library directly and ignores the cached cGlobal.cRegDetails.IsRegistered
        /// flag. An exception is logged and reported as not registered.
        /// </summary>
        public bool IsRegistered()
        {
            bool nRetValue = false;

            try
            {
                nRetValue = NativeMethods.IsProductKeyInstalled();
                
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975  ^ 1504668323), ex.Message));
               
            }
            return nRetValue;
        }
        /// <summary>
        /// Reads the returned pointer with the platform's default character set. It returns an
        /// empty string for a null pointer or a caught exception.
        /// </summary>
        public string UserName()
        {
            string sdUtf8Str = String.Empty;
            IntPtr pPtr;
            string sRetVal;

            try
            {
                pPtr = NativeMethods.GetUserNameNative();
                if (pPtr != IntPtr.Zero)
                {

                    sdUtf8Str = Marshal.PtrToStringAuto(pPtr);
                    Marshal.Release(pPtr);

                }

            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1908596377), ex.Message));
            }

            sRetVal = sdUtf8Str;
            return sRetVal;
        }


        /// <summary>
        /// The native Int32 count is widened to Int64. The result is 0 when the call throws.
        /// </summary>
        public Int64 DaysInstalled()
        {
            Int64 nRetValue = 0;

            try
            {
                nRetValue = NativeMethods.GetDaysUsed();
                
            }
            catch (Exception ex)
            {
             
                iLog.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 10776573), ex.Message);
            }
            return nRetValue;
        }

        /// <summary>
        /// Prefers the value stored under a registry name. Only when that value is null or empty,
        /// and the native library reports an installed key, does it fall back to the string from
        /// the GetProductName export. Otherwise it returns the empty registry result.
        /// </summary>
        public string UserKey()
        {
 
            string retVal = string.Empty;
            IntPtr pPtr;
            string sRetVal;
            
            try
            {
                retVal = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119  - -1833067740) ^ 495069883)));
                if (string.IsNullOrEmpty(retVal)) { 
                if (IsRegistered())
                {
                    pPtr = NativeMethods.GetProductName();
                    if (pPtr != IntPtr.Zero)
                    {
                        retVal = Marshal.PtrToStringAuto(pPtr);
                        // The pointer is released only after a non-empty string was read from it.
                        if (!string.IsNullOrEmpty(retVal))
                        {
                        Marshal.Release(pPtr);

                        }


                    }


                }
                }
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763  ^ -1561085189), ex.Message));
            }

            sRetVal = retVal;
            return sRetVal;
        }

        /// <summary>
        /// Widens the native Int32 to Int64; 0 is returned after a caught exception.
        /// </summary>
        public Int64 DaysLeft()
        {
            int nRetValue = 0;

            try
            {
                nRetValue = NativeMethods.GetDaysLeft();
                

            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651  ^ -2052420299), ex.Message));
            }
            return nRetValue;
     
        }

        /// <summary>
        /// Maps the native status code to a yes/no answer. Only the two *_EXPIRED codes give true.
        /// The remaining-period and activation-failed codes, any unknown code and any exception
        /// give false.
        /// </summary>
        public bool Expired()
        {
            bool nRetValue = false;

            Int32 ret;
            eSYS_TRIAL_VERSION_STATUS tmp;
            try
            {
                ret = NativeMethods.GetExpiredStatus();
                
                

                tmp = (eSYS_TRIAL_VERSION_STATUS)ret;
                switch (tmp)
                {
                    case eSYS_TRIAL_VERSION_STATUS.STATUS_SUBSCRIPTION_EXPIRED:
                    case eSYS_TRIAL_VERSION_STATUS.STATUS_EVAL_VERSION_EXPIRED:

                        nRetValue = true;
                        break;


                    case eSYS_TRIAL_VERSION_STATUS.STATUS_EVAL_PERIOD_REMAINING:
                    case eSYS_TRIAL_VERSION_STATUS.STATUS_SUBSCRIPTION_REMAINING:
                    case eSYS_TRIAL_VERSION_STATUS.STATUS_SUBSCRIPTION_ACTIVATION_FAILED:
                        nRetValue = false;
                        break;
                    default:
                        break;
                }
                 
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013  ^ -1624482481), ex.Message));
            }

            return nRetValue;
        }

        /// <summary>
        /// Cleanup runs in four steps in a fixed order: the roaming AppData folder, an HKLM
        /// subtree, an HKCU subtree and one HKLM value. The folder step has its own try, so a
        /// locked or missing folder doesn't stop the registry steps. Any registry failure jumps to
        /// the outer catch and skips the steps after it. Writing under HKLM typically needs
        /// administrator rights, and opening a key for writing without them throws.
        /// </summary>
        public void ResetKey()
        {

            try
            {
                try
                {
                  string sAppDir  = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 23906831));
                    // Deletes the whole folder recursively, including every file beneath it.
                    if (Directory.Exists(sAppDir))
                    {
                        Directory.Delete(sAppDir, true);
                    }
                }
                catch (Exception ex)
                {
                    iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1167141750), ex.Message));
                }

                // The first key is opened read-only to test whether it exists. Deletion goes
                // through a second, writable handle on another key, which removes the lower-cased
                // subtree by name.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050  ^ -699931832 ^ -1416488838), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -826604715), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897  ^ 142297742).ToLower()));
                if (rk != null)
            {


                    RegistryKey rkRegisterdVal = Registry.LocalMachine.OpenSubKey(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000  ^ 1299700114), true);
                rkRegisterdVal.DeleteSubKeyTree(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035079580).ToLower());
                rkRegisterdVal.Close();
                rk.Close();
            }


                // Repeats the same probe-then-delete pattern under HKEY_CURRENT_USER.
                rk = Registry.CurrentUser.OpenSubKey(unchecked(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-(-1200797821) ^ 1200115541), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1798506936 + 1416528240 ^ -383680382), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1639440134 + 1692548677 ^ 53520769).ToLower())));
            if (rk != null)
            {


                    RegistryKey rkRegisterdVal = Registry.CurrentUser.OpenSubKey(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929  + -1891324788) ^ -2109555527), true);

                rkRegisterdVal.DeleteSubKeyTree(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 88426685).ToLower());
                rkRegisterdVal.Close();
                rk.Close();
            }



                // This key path is built from the company name and database directory name.
                // RegistryKey.DeleteValue throws when the named value is absent, and that
                // exception is caught by the outer handler.
                rk = Registry.LocalMachine.OpenSubKey(unchecked(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-(78445278) ^ -79039892), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-(2035691302) ^ -2035079200), cGlobal.GetCompanyName(), cGlobal.DATABASE_DIR_APP_NAME)), true);

                if (rk != null)
                {
                    rk.DeleteValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727  ^ 1963977591));
                    rk.Close();
                }

            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894  ^ -1064324640), ex.Message));
            }

        }

        /// <summary>
        /// Asks the native library to mark the product expired, then reads the expired status back.
        /// Neither result is inspected, and the method returns false on every path.
        /// </summary>
        public bool SetExpireKey()
        {
            bool nRetValue = false;
          


            try
            {
                Int32 nMsgId = NativeMethods.SetExpire();
                Int32 ret = NativeMethods.GetExpiredStatus();

            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496  ^ -978654582 ^ -277406732), ex.Message));
            }
            return nRetValue;
        }

        /// <summary>
        /// Only sKey is passed to the native installer. On success the shared
        /// cGlobal.cRegDetails.IsRegistered flag is set, so later ActivateOnline calls take the
        /// registered paths.
        /// </summary>
        public bool InstallKey(string sName, string sKey, bool bInstallOnExit, bool isResetKey = false)
        {
            bool nRetValue = false;

            try
            {
                 
                    nRetValue = NativeMethods.InstallProductKey(sKey);



                    if (nRetValue) {
                        cGlobal.cRegDetails.IsRegistered = true;

                    }


            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -79039760), ex.Message));
    
            
            }

            return nRetValue;
 
        }

        /// <summary>
        /// Installs nothing. It only reports whether the native library already holds a product
        /// key, with false after an exception.
        /// </summary>
        public bool InstallKeyNew(string sName, string sKey, bool bInstallOnExit)
        {
            bool nRetValue = false;

            try
            {

                nRetValue = NativeMethods.IsProductKeyInstalled();
              


            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876  - -775271754) ^ 2101611812), ex.Message));
                
                
            }

            return nRetValue;

        }

        /// <summary>
        /// Removes the key from the native library but doesn't clear
        /// cGlobal.cRegDetails.IsRegistered, unlike InstallKey, which sets it.
        /// </summary>
        public bool UninstallKey()
        {
            bool nRetValue = false;

            try
            {
                nRetValue = NativeMethods.RemoveProductKey();
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443  ^ -1689793321), ex.Message));
            }

            return nRetValue;
        }

        /// <summary>
        /// Validation is delegated entirely to the native VerifyProductKey with the given key. A
        /// caught exception gives false.
        /// </summary>
        public bool IsValidKey(string sName, string sKey, bool bUpdateEnvironment)
        {
            bool nRetValue = false;

            try
            {

                   nRetValue = NativeMethods.VerifyProductKey(sKey);

             }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585  ^ 520405487), ex.Message));
            }
            return nRetValue;
        }

        /// <summary>
        /// Returns the native result of the ordinal #3 call, or false after a caught exception.
        /// </summary>
        public bool UpdateEnvironment()
        {
            bool nRetValue = false;

            try
            {
                nRetValue = NativeMethods.UpdateEnvironmentNative();
                
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642  ^ -1829604400), ex.Message));
            }
            return nRetValue;
        }

        /// <summary>
        /// Allocates an nLength-byte buffer for the native call to fill. A negative nLength throws
        /// while creating the array, and the catch then leaves false and an empty string. The bytes
        /// are decoded with Encoding.Default and NUL characters are trimmed from both ends. For
        /// example, with nLength 8 and "ab" followed by six zero bytes, sUserString becomes "ab".
        /// sUserString is always assigned, and is empty when the call fails.
        /// </summary>
        public bool GetUserString(Int32 nIndex, out string sUserString, Int32 nLength)
        {
            bool nRetValue = false;
            string sTempVal = string.Empty;

            try
            {
            Byte[] retval = new Byte[nLength];
            nRetValue = NativeMethods.GetUserStringNative(nIndex, retval, nLength);
            if (nRetValue)
            {
            sTempVal = System.Text.Encoding.Default.GetString(retval);

                if (!string.IsNullOrEmpty(sTempVal))
                {
                    sTempVal = sTempVal.Trim(new char[] { (char)0x0 });
                }



            }
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200111833), ex.Message));
            
            
            }

            sUserString = sTempVal;


            return nRetValue;
        }

        /// <summary>
        /// Passes the string to the native side as UTF-16, per the declaration's CharSet. Returns
        /// false after a caught exception.
        /// </summary>
        public bool SetUserString(Int32 nIndex, string sUserString)
        {
            bool nRetValue = false;

            try
            {
            nRetValue = NativeMethods.SetUserStringNative(nIndex, sUserString);
                
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271481208), ex.Message));
                
            }
            return nRetValue;
        }

        /// <summary>
        /// Returns the native install-days count widened to Int64, or 0 after a caught exception.
        /// </summary>
        public Int64 TotalAllowedTrialPeriod()
        {
            Int64 nRetValue = 0;
             
            try
            {
                  nRetValue = NativeMethods.GetInstallDays();
                    
            }
            catch (Exception ex)
            {
                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462  ^ 1150402130), ex.Message));
            }

            return nRetValue;
        }

        /// <summary>
        /// Reads a named value from the native library rather than from the process environment.
        /// The string is read with the platform default character set. An empty string is returned
        /// for a null pointer or a caught exception.
        /// </summary>
        public string GetEnvironmentVariable(string sEnvName)
        {
            string sRetvalue = string.Empty;
            IntPtr pPtr;
            try
            {
                pPtr = NativeMethods.GetEnvironmentKey(sEnvName);
                
                if (pPtr != IntPtr.Zero)
                {
                    sRetvalue = Marshal.PtrToStringAuto(pPtr);                    
                } 
            }
            catch (Exception ex)
            {

                iLog.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -39340777), ex.Message));
            }

            return sRetvalue;
        }

    }
}
