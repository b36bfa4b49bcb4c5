/*
 * Talks to a remote service to request a free trial key, verify it and report cleaning use, and
 * keeps the local database's trial flags in step with the replies. PeformAction builds one request
 * address per action, downloads the reply as text and maps it to a FreeTrialKeyStatus, falling
 * back to ERROR on any exception or unusable reply. RequestKey, VerifyKey and UpdateCleanStatus
 * each call PeformAction and turn its status into a bool, and some also set a localized message
 * loaded through cResourceManager. ValidateFreeKey sits above VerifyKey and uses the stored email,
 * key and IsServerInformedForFreeCleaning to decide whether a server round trip is needed.
 * IsValidOneTimeKey only checks a string against a regular expression and uses no network or
 * database state.
 */
namespace AIP.FreeTrail
{
    using System;
    using System.Net;

    public class FreeAppTrialProtection
    {
        /// <summary>
        /// Returns the server's status for one action, or ERROR when the request throws or the
        /// reply is not an integer naming a defined FreeTrialKeyStatus member. For example, a reply
        /// of "abc" fails TryParse and a numeric reply outside the enum fails IsDefined, so both
        /// reach the final ERROR.
        /// </summary>
        public static FreeTrialKeyStatus PeformAction(FreeKeyAction action, string email, string key = "", int cleanCount = 0)
        {
            WebClientEx ex = null;
            try
            {
                string format = "";
                string str2 = "";
                // Each known action picks its own format string and first format argument; any
                // other action value leaves both empty and only asserts in debug builds.
                switch (action)
                {
                    case FreeKeyAction.RequestKey:
                        format = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -553387);
                        str2 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291565329);
                        break;

                    case FreeKeyAction.VerifyKey:
                        format = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977976348);
                        str2 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512039516);
                        break;

                    case FreeKeyAction.UpdateCleanStatus:
                        format = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565147409);
                        str2 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149902436);
                        break;

                    default:
                        System.Diagnostics.Debug.Assert(false);
                        break;
                }
                // The format strings depend on this order: {0} str2, {1} the constant 1590, {2}
                // email, {3} application version, {4} language code, {5} language identifier as
                // int, {6} MAC address, {7} OS as int, {8} key, {9} cleanCount. Reordering the
                // array changes what each placeholder receives.
                string address = string.Format(format, new object[] { str2, 1590, email, ElreTia.cGlobal.GetApplicationVersion(), CalsaDex.lang.cGlobalSettings.oScanSettings.LanguageCode, (int) CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.LangIdentifier, CalsaDex.lang.cGlobalSettings.MacAddress, (int) CalsaDex.lang.cGlobalSettings.systemOS, key, cleanCount });
                ex = new WebClientEx();
                // DownloadString blocks until the whole reply arrives, and any network error
                // throws into the catch below, so the method returns ERROR.
                string str3 = ex.DownloadString(address);
                int result = 0;
                // Both checks are needed: TryParse rejects non-numeric text, and IsDefined rejects
                // numbers that would otherwise cast to an enum value with no name.
                if (int.TryParse(str3, out result) && System.Enum.IsDefined(typeof(FreeTrialKeyStatus), result))
                {
                    return (FreeTrialKeyStatus) result;
                }
            }
            catch (System.Exception exception)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751647495) + exception.ToString());
            }
            finally
            {
                ex = null;
            }
            return FreeTrialKeyStatus.ERROR;
        }

        /// <summary>
        /// Asks the server to issue a key for email and returns true only on SUCCESS. nIspurchase
        /// is reset to false first and set to true only for KEY_ALREADY_USED. message is set for
        /// ERROR, KEY_ALREADY_USED and EMAIL_ALREADY_SEND, and left as passed in for any other
        /// status.
        /// </summary>
        public static bool RequestKey(string email, ref string message, ref bool nIspurchase)
        {
            bool flag = false;
            try
            {
                nIspurchase = false;
                FreeTrialKeyStatus status = PeformAction(FreeKeyAction.RequestKey, email, "", 0);
                switch (status)
                {
                    case FreeTrialKeyStatus.ERROR:
                        message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -1000068097));
                        flag = false;
                        break;

                    case FreeTrialKeyStatus.KEY_ALREADY_USED:
                        message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129348930));
                        nIspurchase = true;
                        flag = false;
                        break;

                    // This case and SUCCESS both store the email locally, so the address is saved
                    // whether the key was just sent or had been sent before, but only SUCCESS
                    // returns true.
                    case FreeTrialKeyStatus.EMAIL_ALREADY_SEND:
                        ElreTia.cGlobal.oSQLiteDB.SetFreeEmailAddress(email);
                        message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625930735));
                        flag = false;
                        break;

                    case FreeTrialKeyStatus.SUCCESS:
                        ElreTia.cGlobal.oSQLiteDB.SetFreeEmailAddress(email);
                        flag = true;
                        break;
                }
            }
            catch (System.Exception exception)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616519805) + exception.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Reports cleanCount for the email and key. On SUCCESS it sets
        /// IsServerInformedForFreeCleaning to 1 and returns true; any other status leaves the flag
        /// unchanged and returns false.
        /// </summary>
        public static bool UpdateCleanStatus(string email, string key, int cleanCount)
        {
            bool flag = false;
            try
            {
                FreeTrialKeyStatus status = PeformAction(FreeKeyAction.UpdateCleanStatus, email, key, cleanCount);
                if (status == FreeTrialKeyStatus.SUCCESS)
                {
                    ElreTia.cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning = 1;
                    flag = true;
                }
            }
            catch (System.Exception exception)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860181616) + exception.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Makes no request only when IsServerInformedForFreeCleaning is not 1 and both values
        /// match the stored ones. Matching ignores case and trims only the stored values. In that
        /// case IsFreeCleanDone becomes 1, a message is loaded and false is returned; otherwise the
        /// result of VerifyKey is returned.
        /// </summary>
        public static bool ValidateFreeKey(string emailAddress, string FreeKey, out string message)
        {
            bool flag = false;
            message = string.Empty;
            try
            {
                if ((ElreTia.cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning == 1 || string.Compare(ElreTia.cGlobal.oSQLiteDB.GetEmailAddress().Trim(), emailAddress, true) != 0) || (string.Compare(ElreTia.cGlobal.oSQLiteDB.FreeAppTrialKey.Trim(), FreeKey, true) != 0))
                {
                    flag = VerifyKey(emailAddress, FreeKey, ref message);
                    if (flag)
                    {
                        // With the flag at 0, the email or key differed from the stored pair, and
                        // only the flag and message change. With the flag at 1, the new email and
                        // key replace the stored ones and IsFreeCleanDone is reset to 0.
                        if (ElreTia.cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning == 0)
                        {
                            ElreTia.cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning = 1;
                            message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136903287));
                        }
                        else
                        {
                            ElreTia.cGlobal.oSQLiteDB.SetEmailAddress(emailAddress);
                            ElreTia.cGlobal.oSQLiteDB.FreeAppTrialKey = FreeKey;
                            ElreTia.cGlobal.oSQLiteDB.IsFreeCleanDone = 0;
                            ElreTia.cGlobal.oSQLiteDB.IsServerInformedForFreeCleaning = 1;
                        }
                    }
                }
                else
                {
                    ElreTia.cGlobal.oSQLiteDB.IsFreeCleanDone = 1;
                    message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162751315));
                }
            }
            catch (System.Exception exception)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925595795) + exception.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Checks key for email with the server and returns true only on SUCCESS. message is first
        /// loaded using a resource name made of a fixed prefix followed by the status name, so each
        /// status can have its own text.
        /// </summary>
        public static bool VerifyKey(string email, string key, ref string message)
        {
            bool flag = false;
            try
            {
                FreeTrialKeyStatus status = PeformAction(FreeKeyAction.VerifyKey, email, key, 0);
                message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546367734) + status.ToString());
                switch (status)
                {
                    // On ERROR a plain WebClient tries to open a second address. If it opens, the
                    // stream is disposed at once and the status-based message stays; if it throws,
                    // the message is replaced with a different loaded string, so the caller can
                    // tell the two failures apart.
                    case FreeTrialKeyStatus.ERROR:
                        try
                        {
                            using (System.Net.WebClient client = new System.Net.WebClient())
                            {
                                using (client.OpenRead(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -1000068919)))
                                {
                                }
                                break;
                            }
                        }
                        catch
                        {
                            message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353570166));
                        }
                        break;

                    case FreeTrialKeyStatus.KEY_ALREADY_USED:
                        flag = false;
                        message = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129349256));
                        break;

                    case FreeTrialKeyStatus.SUCCESS:
                        flag = true;
                        break;
                }
                // This return handles every normal path; the later return is reached only after an
                // exception, with flag still false.
                return flag;
            }
            catch (System.Exception exception)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002401585) + exception.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Returns true when sKey matches the pattern, which is built again on each call. A null
        /// sKey makes Match throw ArgumentNullException, and the catch turns that into false.
        /// </summary>
        public static bool IsValidOneTimeKey(string sKey)
        {
            bool flag = false;
            System.Text.RegularExpressions.Regex regex = null;
            System.Text.RegularExpressions.Match match = null;
            try
            {
                regex = new System.Text.RegularExpressions.Regex(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955124039));
                match = regex.Match(sKey);
                if (match.Success)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (System.Exception)
            {
                flag = false;
            }
            finally
            {
                regex = null;
                match = null;
            }
            return flag;
        }
    }
}
