/*
 * Checks configured update servers for a newer application or plugin build, reads a support phone
 * number from the same server reply, and builds the list of optional utilities shown to the user.
 * CheckForUpdate and CheckPluginUpdate follow one path: build the query string, reuse a recently
 * downloaded reply or fetch one with timed retries, save it as a lowercase INI file, then compare
 * its FileVersion to the running or supplied version. A newer version adds one cUpdateDetails to
 * LsUpdates. LsLastUpdateCheckedStatus holds at most one cached reply, which both check methods
 * share within the cache window. Check_Utility_kit works on its own, filling cGlobal.dictUtilities
 * from a separate INI download.
 */
using Microsoft.Win32;
using CalsaDex.lang;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Threading;
using System.Windows.Forms;

namespace ElreTia
{
    public class cUpdator
    {
        #region "cUpdateAvaiableDetails"
        /// <summary>
        /// Snapshot of the last successful update-server reply; GetLastModifiedIniDetails compares
        /// LastCheckTime with the current time to decide whether IniDetails can be reused.
        /// </summary>
        public class cUpdateAvaiableDetails
        {
            private bool m_isIniChecked;
            private string m_IniFoundFromURL;
            private string m_IniDetails;
            private System.DateTime m_LastCheckTime;
            
            public bool isIniChecked
            {
                get { return m_isIniChecked; }
                set { m_isIniChecked = value; }
            }
            
            public string IniFoundFromURL
            {
                get { return m_IniFoundFromURL; }
                set { m_IniFoundFromURL = value; }
            }
            
            public string IniDetails
            {
                get { return m_IniDetails; }
                set { m_IniDetails = value; }
            }

            public System.DateTime LastCheckTime
            {
                get { return m_LastCheckTime; }
                set { m_LastCheckTime = value; }
            }
        }
        #endregion

        #region "Private Varlables"
        private bool m_AutoDetectIESettings;

        private cLogger oLog;
        #endregion

        #region "Public Variables"

        public bool AutoDetectIESettings
        {
            get
            {
                return (m_AutoDetectIESettings);
            }
            set
            {
                m_AutoDetectIESettings = value;
            }
        }

        /// <summary>
        /// Results of the latest check; cleared at the start of each check and given at most one
        /// entry, so callers must read it before the next check runs.
        /// </summary>
        public List<cUpdateDetails> LsUpdates;
        /// <summary>
        /// Holds at most one entry, because every successful download clears the list before
        /// adding; empty means no reusable reply is cached.
        /// </summary>
        public List<cUpdateAvaiableDetails> LsLastUpdateCheckedStatus;

        /// <summary>
        /// Stays null until a check reaches the point of reading the phone section of the server
        /// reply.
        /// </summary>
        public cPhoneNoDetails PhoneDetails;

        #region "Properties which are required to make Update request "

        /// <summary>
        /// Query string appended to each server URL; rebuilt from the current ids at the start of
        /// every check, so a value set by the caller is overwritten.
        /// </summary>
        private string m_UpdateParams;

        public string UpdateParams
        {
            get
            {
                return (m_UpdateParams);
            }
            set
            {
                m_UpdateParams = value;
            }
        }

        private string m_LocalSavePath;
        
        public string LocalSavePath
        {
            get
            {
                return (m_LocalSavePath);
            }
            set
            {
                m_LocalSavePath = value;
            }
        }

        private string m_ApplicationId;
        public string ApplicationId
        {
            get { return (m_ApplicationId); }
            set { m_ApplicationId = value; }
        }

        private string m_ProductName;
        public string ProductName
        {
            get { return (m_ProductName); }
            set { m_ProductName = value; }
        }

        /// <summary>
        /// Stays 0 unless the caller sets it before a check; it becomes the third placeholder of
        /// the query string.
        /// </summary>
        private uint m_CurrentUpdateVersion;
        public uint CurrentUpdateVersion
        {
            get { return (m_CurrentUpdateVersion); }
            set { m_CurrentUpdateVersion = value; }
        }
        #endregion

        public bool _RaiseEvents = true;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Reads the application id, short product name and local download folder once, so settings
        /// changed after construction are not picked up by this instance.
        /// </summary>
        public cUpdator()
        {
            m_ApplicationId = cGlobal.GetApplicationVersion();
            m_ProductName = GetShortProductName();
            m_LocalSavePath = cGlobal.GetUpdatePath();
            PhoneDetails = null;
            oLog = new cLogger();
            LsUpdates = new List<cUpdateDetails>();
            LsLastUpdateCheckedStatus = new List<cUpdateAvaiableDetails>();
        }

        #endregion
        #region "Functions"
        /// <summary>
        /// To Check for Update this function must send Update request to update server provided in the application settings
        /// </summary>
        public cEnumUpdator.eUpdateStatus CheckForUpdate(bool bRaiseEvents, cEnumUpdator.eCheckForUpdateType eCheckUpdateType, string fileversion, bool Isonlychecknumber=false)
        {
            // Becomes true only when the server version is strictly greater than the running
            // product version; otherwise the method ends with None.
            bool NewUpdateExists = false;
            string PageContent = string.Empty;

            try
            {
                // Clearing the previous results up front means an error or "no update" result
                // leaves LsUpdates empty rather than stale.
                if (LsUpdates == null)
                {
                    LsUpdates = new List<cUpdateDetails>();
                }
                else
                {
                    LsUpdates.Clear();
                }

                // If the UpdateBaseURL setting is missing, string.Format receives a null format
                // and throws, and the catch reports ConnectionError.
                UpdateParams = GetUpdateParamsBasic(m_ApplicationId, m_ProductName, m_CurrentUpdateVersion);

                PageContent = string.Empty;
                // An enum value the switch does not handle, or a zero URL count, gives an empty
                // list; every retry pass then sleeps and the check ends as ConnectionError.
                List<string> ls = GetUpdateUrlCollection(eCheckUpdateType);

                // A reply cached within cGlobal.dSaveOldStateMinutes is reused, so repeated checks
                // in that window send no network request, even if the servers have changed.
                bool IsPageDownloaded = GetLastModifiedIniDetails(out PageContent);
                if (IsPageDownloaded == false)
                {
                    // Each pass tries every URL in order and stops at the first success. For
                    // example, with 3 passes and 2 URLs that all fail, there are 6 requests and 3
                    // sleeps, because the sleep also follows the last failed pass.
                    for (int ICount = 0; ICount < cGlobal.strSkipLogicCount; ICount++)
                    {
                        foreach (string sUrl in ls)
                        {
                            if (DownloadWebPage(sUrl + UpdateParams, out PageContent))
                            {
                                // Only a freshly downloaded reply resets the cache timestamp; a
                                // reused reply keeps its original time, so the cache still expires
                                // on schedule.
                                LsLastUpdateCheckedStatus.Clear();
                                LsLastUpdateCheckedStatus.Add(new cUpdateAvaiableDetails { isIniChecked = true, IniFoundFromURL = sUrl, IniDetails = PageContent, LastCheckTime = DateTime.Now });
                                IsPageDownloaded = true;
                                break;
                            }
                        }
                        if (IsPageDownloaded)
                        {
                            break;
                        }
                        else
                        {
                            Thread.Sleep(cGlobal.iHaFintevalmilliSeconds);
                        }
                    }
                }

                if (IsPageDownloaded == false)
                {
                    return (cEnumUpdator.eUpdateStatus.ConnectionError); ;
                }

                // Overwritten on every check (FileMode.Create), so the file always reflects the
                // reply just used.
                string tpath = Path.Combine(cGlobal.GetAppdataApplicationPath(), cGlobal.strsIdentityProtectorUpdate);

                FileStream fs = new FileStream(tpath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamWriter sr = new StreamWriter(fs);
                // The reply is lowercased before saving, so every value read back from this file,
                // including the download URL, SHA1 and file name, is lowercase.
                sr.Write(PageContent.ToLower());
                sr.Close();
                fs.Close();

                string NewVersion = string.Empty;
                Version vCurrentFileVersion = null;
                Version vUpdateFileVersion = null;

                if (Isonlychecknumber == true)
                {
                    // Both branches read the phone section; the flag only decides whether the
                    // version comparison is skipped, and in that case the status is returned
                    // without checking for a newer version.
                    PhoneDetails = ReadPhoneSection(tpath);

                    return cEnumUpdator.eUpdateStatus.NewFileUpdateAvailable;
                }
                else
                {
                    PhoneDetails = ReadPhoneSection(tpath);
                }

                NewVersion = string.Empty;
                // Read from the saved file rather than from PageContent, which is why the file
                // must be written first.
                NewVersion = cWin32APIs.IniReadValue("Update", "FileVersion", tpath);

                if (string.IsNullOrEmpty(NewVersion)==true)
                {
                    NewVersion = "1.0.0.0";
                }

                vCurrentFileVersion = new Version(Application.ProductVersion);
                vUpdateFileVersion = new Version(NewVersion);

                if (vUpdateFileVersion > vCurrentFileVersion)
                {
                    cUpdateDetails oUpdateInfo = new cUpdateDetails();
                    oUpdateInfo.IsUpdate = true;
                    oUpdateInfo.UpdateUrl = cWin32APIs.IniReadValue("Update", "DownloadPath", tpath);
                    // Convert.ToInt32 throws on an empty or non-numeric value, which aborts the
                    // whole check as ConnectionError; IsMandatoryUpdate below uses TryParse
                    // instead and falls back to 0.
                    oUpdateInfo.DownloadedSize = Convert.ToInt32(cWin32APIs.IniReadValue("Update", "DownloadFileSize", tpath));
                    oUpdateInfo.UpdateSha1 = Convert.ToString(cWin32APIs.IniReadValue("Update", "DownloadSHA1", tpath));
                    oUpdateInfo.OpenInBrowser = Convert.ToInt32(cWin32APIs.IniReadValue("Update", "OpenInBrowser", tpath));
                    oUpdateInfo.FileVersion = NewVersion;


                    Int32 inumber = 0;

                    Int32.TryParse(cWin32APIs.IniReadValue("Update", "IsMandatoryUpdate", tpath), out inumber);

                    oUpdateInfo.IsMandatoryUpdate = inumber;
                    // Type 1 marks an application update; CheckPluginUpdate uses 0 for the same
                    // structure.
                    oUpdateInfo.UpdateType = 1;

                    oUpdateInfo.Secquence = 1;
                    
                    string LocalFileName = Convert.ToString(cWin32APIs.IniReadValue("Update", "FileName", tpath));

                    // The folder is created before the path is resolved, so the later download has
                    // somewhere to write.
                    if (Directory.Exists(m_LocalSavePath) == false)
                    {
                        Directory.CreateDirectory(m_LocalSavePath);
                    }

                    // Throws if the server-supplied file name would resolve outside the download
                    // folder; the catch then turns it into ConnectionError and no update is
                    // listed.
                    oUpdateInfo.LocalDownloadPath = CombineInsideFolder(m_LocalSavePath, LocalFileName);
                    oUpdateInfo.UpdateName = LocalFileName;

                    LsUpdates.Add(oUpdateInfo);
                    oUpdateInfo = null;

                    NewUpdateExists = true;
                }

                if (NewUpdateExists)
                {
                    return (cEnumUpdator.eUpdateStatus.NewAppUpdateAvailable);
                }
            }
            catch (System.Exception ex)
            {
                // Every exception in the method, whether from file I/O, version parsing or numeric
                // conversion, lands here and is reported as ConnectionError, just like a network
                // failure.
                oLog.WriteLog("CheckForUpdate Error", ex.Message);
                return (cEnumUpdator.eUpdateStatus.ConnectionError);
            }

            return (cEnumUpdator.eUpdateStatus.None);
        }



        /// <summary>
        /// Same download, caching and retry path as CheckForUpdate, but it saves to
        /// PluginUpdate.ini and compares against the fileversion argument instead of the running
        /// product version.
        /// </summary>
        public cEnumUpdator.eUpdateStatus CheckPluginUpdate(bool bRaiseEvents, cEnumUpdator.eCheckForUpdateType eCheckUpdateType, string fileversion, bool Isonlychecknumber = false)
        {
            bool NewUpdateExists = false;
            string PageContent = string.Empty;

            

            try
            {
                if (LsUpdates == null)
                {
                    LsUpdates = new List<cUpdateDetails>();
                }
                else
                {
                    LsUpdates.Clear();
                }

                UpdateParams = GetUpdateParamsBasic(m_ApplicationId, m_ProductName, m_CurrentUpdateVersion);

                PageContent = string.Empty;
                List<string> ls = GetUpdateUrlCollection(eCheckUpdateType);

                // Shares the cached reply with CheckForUpdate, so a plugin check made soon after
                // an application check reads the same server response.
                bool IsPageDownloaded = GetLastModifiedIniDetails(out PageContent);
                if (IsPageDownloaded == false)
                {
                    for (int ICount = 0; ICount < cGlobal.strSkipLogicCount; ICount++)
                    {
                        foreach (string sUrl in ls)
                        {
                            if (DownloadWebPage(sUrl + UpdateParams, out PageContent))
                            {
                                LsLastUpdateCheckedStatus.Clear();
                                LsLastUpdateCheckedStatus.Add(new cUpdateAvaiableDetails { isIniChecked = true, IniFoundFromURL = sUrl, IniDetails = PageContent, LastCheckTime = DateTime.Now });
                                IsPageDownloaded = true;
                                break;
                            }
                        }
                        if (IsPageDownloaded)
                        {
                            break;
                        }
                        else
                        {
                            Thread.Sleep(cGlobal.iHaFintevalmilliSeconds);
                        }
                    }
                }

                if (IsPageDownloaded == false)
                {
                    return (cEnumUpdator.eUpdateStatus.ConnectionError); ;
                }

                // A separate file name keeps a plugin check from overwriting the file saved by the
                // application check.
                string tpath = Path.Combine(cGlobal.GetAppdataApplicationPath(), "PluginUpdate.ini");

                FileStream fs = new FileStream(tpath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamWriter sr = new StreamWriter(fs);
                sr.Write(PageContent.ToLower());
                sr.Close();
                fs.Close();

                Version vCurrentFileVersion = null;
                Version vUpdateFileVersion = null;


                if (Isonlychecknumber == true)
                {
                    PhoneDetails = ReadPhoneSection(tpath);

                    return cEnumUpdator.eUpdateStatus.NewFileUpdateAvailable;
                }
                else
                {
                    PhoneDetails = ReadPhoneSection(tpath);
                }


                string NewVersion = string.Empty;
                NewVersion = cWin32APIs.IniReadValue("Update", "FileVersion", tpath);

                if (string.IsNullOrEmpty(NewVersion) == true)
                {
                    NewVersion = "1.0.0.0";
                }

                // fileversion must be a parsable version string; null or malformed input throws
                // and the method returns ConnectionError.
                vCurrentFileVersion = new Version(fileversion);
                vUpdateFileVersion = new Version(NewVersion);

                if (vUpdateFileVersion > vCurrentFileVersion)
                {
                    cUpdateDetails oUpdateInfo = new cUpdateDetails();

                    oUpdateInfo.UpdateUrl = cWin32APIs.IniReadValue("Update", "DownloadPath", tpath);
                    oUpdateInfo.DownloadedSize = Convert.ToInt32(cWin32APIs.IniReadValue("Update", "DownloadFileSize", tpath));
                    oUpdateInfo.UpdateSha1 = Convert.ToString(cWin32APIs.IniReadValue("Update", "DownloadSHA1", tpath));
                    oUpdateInfo.OpenInBrowser = Convert.ToInt32(cWin32APIs.IniReadValue("Update", "OpenInBrowser", tpath));
                    oUpdateInfo.FileVersion = NewVersion;

           

                    Int32 inumber = 0;

                    Int32.TryParse(cWin32APIs.IniReadValue("Update", "IsMandatoryUpdate", tpath), out inumber);   

                    oUpdateInfo.IsMandatoryUpdate = inumber;
                    oUpdateInfo.IsUpdate = true;

                    // Type 0 distinguishes plugin updates from the application updates (type 1)
                    // created by CheckForUpdate.
                    oUpdateInfo.UpdateType = 0;

                    oUpdateInfo.Secquence = 1;

                    string LocalFileName = Convert.ToString(cWin32APIs.IniReadValue("Update", "FileName", tpath));

                    if (Directory.Exists(m_LocalSavePath) == false)
                    {
                        Directory.CreateDirectory(m_LocalSavePath);
                    }

                    oUpdateInfo.LocalDownloadPath = CombineInsideFolder(m_LocalSavePath, LocalFileName);
                    oUpdateInfo.UpdateName = LocalFileName;

                    LsUpdates.Add(oUpdateInfo);
                    oUpdateInfo = null;

                    NewUpdateExists = true;
                }

                if (NewUpdateExists)
                {
                    // A plugin update reports NewFileUpdateAvailable, while CheckForUpdate reports
                    // NewAppUpdateAvailable for an application update.
                    return (cEnumUpdator.eUpdateStatus.NewFileUpdateAvailable);
                }
            }
            catch (System.Exception ex)
            {
                oLog.WriteLog("CheckForPluginUpdate Error", ex.Message);
                return (cEnumUpdator.eUpdateStatus.ConnectionError);
            }

            return (cEnumUpdator.eUpdateStatus.None);
        }







        /// <summary>
        /// Both paths are made absolute and stripped of trailing separators before comparing, so
        /// "..\" segments are resolved first. For example, base C:\Upd with "..\x.exe" resolves to
        /// C:\x.exe, which does not start with "C:\Upd\", so the method throws.
        /// </summary>
        private static string CombineInsideFolder(string baseFolder, string fileName)
        {
            string combined = Path.Combine(baseFolder, fileName);
            // An empty base folder is treated as the current directory, so GetFullPath gets a
            // valid argument.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(combined) ? "." : combined)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            // The separator is appended to the prefix so that a sibling folder such as C:\Upd2 is
            // not taken to be inside C:\Upd. The comparison ignores case to match Windows paths.
            if (!string.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase) &&
                !fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Update file name points outside the download folder.");
            }

            return (combined);
        }

        /// <summary>
        /// Returns true and the cached reply only while the cache is younger than
        /// cGlobal.dSaveOldStateMinutes; an expired entry is removed, so the next check downloads
        /// again.
        /// </summary>
        public bool GetLastModifiedIniDetails(out string sIniDetails)
        {
            sIniDetails = string.Empty;
            bool isIniChecked = false;
            try
            {
                if (LsLastUpdateCheckedStatus.Count > 0)
                {
                    DateTime dtCurrent = DateTime.Now;
                    TimeSpan ts = dtCurrent.Subtract(LsLastUpdateCheckedStatus[0].LastCheckTime);

                    // Uses local time, so a clock change can extend or shorten the cache window.
                    if (ts.TotalMinutes < cGlobal.dSaveOldStateMinutes)
                    {
                        sIniDetails = LsLastUpdateCheckedStatus[0].IniDetails;
                        isIniChecked = true;
                    }
                    else
                    {
                        LsLastUpdateCheckedStatus.Clear();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On an error the method returns false, and the caller falls back to downloading.
                oLog.WriteLog("iGetLastModifiedIniDetails  - [" + ex.Message);
            }

            return (isIniChecked);
        }

        /// <summary>
        /// Returns true with the response body, or false after logging. On failure PageContent
        /// holds the exception text, so callers must check the return value before using the
        /// content.
        /// </summary>
        public bool DownloadWebPage(string Url, out string PageContent)
        {
            PageContent = string.Empty;

            try
            {
                // A timeout of 0 keeps the WebRequest default timeout.
                WebResponse myResponse = GetResponseNoCache(new Uri(Url), 0);
                
                Stream ReceiveStream = myResponse.GetResponseStream();
                StreamReader sr = new StreamReader(ReceiveStream);

                PageContent = sr.ReadToEnd();
                sr.Close();
                ReceiveStream.Close();
                // Streams are closed only on the success path; an exception goes straight to the
                // catch.
                myResponse.Close();
            }
            catch (System.Exception ex)
            {
                PageContent = ex.ToString();
                oLog.WriteLog("DownloadWebPage : URL [" + Url + "] " + PageContent);
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// The caller owns the returned response and must close it.
        /// </summary>
        public WebResponse GetResponseNoCache(Uri uri, int nTimeOutInMilliSecond)
        {
            WebRequest webRequest = WebRequest.Create(uri);

            // Values of zero or less leave the request's default timeout in place.
            if (nTimeOutInMilliSecond > 0)
            {
                webRequest.Timeout = nTimeOutInMilliSecond;
            }

            // NoCacheNoStore forces a round trip to the server each time, so a newly published
            // reply is seen at once rather than a cached copy.
            HttpRequestCachePolicy policy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            webRequest.CachePolicy = policy;

            WebResponse webResponse = webRequest.GetResponse();

            Console.WriteLine("IsFromCache={0}", webResponse.IsFromCache);

            return (webResponse);
        }



        #region "Events"
        #endregion

        #region "Utility Functions"

        /// <summary>
        /// The UpdateBaseURL setting is used as a format string with {0} = product name, {1} =
        /// application id, {2} = update version. For example, a format of
        /// "?p={0}&amp;v={1}&amp;u={2}" with ABC, 1.2 and 5 gives "?p=ABC&amp;v=1.2&amp;u=5", which
        /// callers append to each server URL.
        /// </summary>
        public static string GetUpdateParamsBasic(string m_ApplicationId, string m_ProductName, uint m_CurrentUpdateVersion)
        {
            string sUpdateBaseURL = Convert.ToString(ConfigurationManager.AppSettings["UpdateBaseURL"]);
            string sUpdateParams = string.Format(sUpdateBaseURL, m_ProductName, m_ApplicationId, m_CurrentUpdateVersion);

            return (sUpdateParams);
        }

        /// <summary>
        /// A missing TotalUpdateUrls converts to 0 and gives an empty list. A non-numeric value
        /// throws inside the try, and the exception is swallowed, so an empty or partly filled list
        /// comes back instead.
        /// </summary>
        public static List<string> GetUpdateUrlCollection(cEnumUpdator.eCheckForUpdateType oCheckForUpdateType)
        {
            List<string> UpdateCollectionUrlList = new List<string>();

            try
            {
                switch (oCheckForUpdateType)
                {
                    case cEnumUpdator.eCheckForUpdateType.Check_All_Servers:
                        int nCount = Convert.ToInt32(ConfigurationManager.AppSettings["TotalUpdateUrls"]);
                        // Server keys are numbered from 1, so a count of 3 reads UpdateUrl1,
                        // UpdateUrl2 and UpdateUrl3 in that order, which is also the order they
                        // are tried.
                        for (int i = 1; i <= nCount; i++)
                        {
                            UpdateCollectionUrlList.Add(Convert.ToString(ConfigurationManager.AppSettings["UpdateUrl" + i]));
                        }
                        break;
                    case cEnumUpdator.eCheckForUpdateType.Check_Primary_Server:
                        UpdateCollectionUrlList.Add(Convert.ToString(ConfigurationManager.AppSettings["UpdateUrl" + "1"]));
                        break;
                    case cEnumUpdator.eCheckForUpdateType.Check_Alternate_Server_1:
                        UpdateCollectionUrlList.Add(Convert.ToString(ConfigurationManager.AppSettings["UpdateUrl" + "2"]));
                        break;
                }

            }
            catch (System.Exception)
            {
            }

            return (UpdateCollectionUrlList);
        }

        public string GetUpdateUrl()
        {
            // Reads a single unnumbered UpdateUrl key, separate from the numbered keys used by
            // GetUpdateUrlCollection; returns null if the key is absent.
            return (Convert.ToString(ConfigurationManager.AppSettings["UpdateUrl"]));
        }

        public string GetShortProductName()
        {
            // Returns null if the setting is missing; string.Format then puts an empty string in
            // the product placeholder.
            return (Convert.ToString(ConfigurationManager.AppSettings["ShortProductName"]));
        }

        /// <summary>
        /// The result object is created before any INI access, so after an error the caller gets an
        /// object whose fields may be unset, not null.
        /// </summary>
        public cPhoneNoDetails ReadPhoneSection(string TempPathForUpdate)
        {
            cPhoneNoDetails oPhoneDetails = null;
            try
            {
                oPhoneDetails = new cPhoneNoDetails();
                cIniFile cIni = new cIniFile(TempPathForUpdate);

                // Reads the PhNo key of the Default section from the given file; because update
                // files are saved in lowercase, the number comes back lowercase as well.
                oPhoneDetails.DefaultPhoneNo = Convert.ToString(cIni.IniReadValue("Default", "PhNo"));
                List<KeyValuePair<string, string>> lsPhone = cIni.GetSectionValuesAsList("PhoneList");
            }
            catch (System.Exception ex)
            {
                oLog.WriteLog("ReadPhoneSection" + ex.Message);
            }

            return (oPhoneDetails);
        }

        /// <summary>
        /// This function updates phone number other wise update default phone number in registry to ini file
        /// </summary>
        public bool UpdateTelephoneNo(cPhoneNoDetails m_PhoneDetails)
        {
            bool bIsSuccessfull = false;
            try
            {
                string NewTelephoneNo;

                // Without details from a check there is nothing to compare, so the registry is
                // left untouched.
                if (m_PhoneDetails == null)
                {
                    return (false);
                }

                NewTelephoneNo = string.Empty;

                string InitialUserDefinedPhoneNo = Convert.ToString(cGlobal.GetRegistryValue(cGlobal.UserDefinedPhoneNo, string.Empty));

                if (string.IsNullOrEmpty(InitialUserDefinedPhoneNo) == true)
                {
                    NewTelephoneNo = m_PhoneDetails.DefaultPhoneNo;
                }
                else
                {
                    NewTelephoneNo = m_PhoneDetails.DefaultPhoneNo;
                    if (m_PhoneDetails.PhoneListForUpdate != null && m_PhoneDetails.PhoneListForUpdate.Count > 0)
                    {
                        if (m_PhoneDetails.PhoneListForUpdate.ContainsKey(InitialUserDefinedPhoneNo) == true)
                        {
                            NewTelephoneNo = m_PhoneDetails.PhoneListForUpdate[InitialUserDefinedPhoneNo];
                        }

                    }
                }


                // Writes only when the new number is non-empty and differs from the stored one.
                // For example, stored "A" with default "A" and no map entry returns false and
                // changes nothing.
                if (string.IsNullOrEmpty(NewTelephoneNo) == false && InitialUserDefinedPhoneNo != NewTelephoneNo)
                {
                    bIsSuccessfull = true;
                    // Both registry values are set to the same number, so the user-defined value
                    // keeps matching on the next comparison.
                    cGlobal.SetRegistryValue(cGlobal.CopiedPhoneNumber, NewTelephoneNo, RegistryValueKind.String);
                    cGlobal.SetRegistryValue(cGlobal.UserDefinedPhoneNo, NewTelephoneNo, RegistryValueKind.String);
                }

                return (bIsSuccessfull);
            }
            catch (System.Exception ex)
            {
                oLog.WriteLog("UpdateTelephoneNo" + ex.Message);
            }

            return (bIsSuccessfull);
        }

        /// <summary>
        /// Rebuilds cGlobal.dictUtilities from scratch on every call, so after a failed download or
        /// an error the dictionary is left empty, not holding the previous entries.
        /// </summary>
        public void Check_Utility_kit()
        {


            try
            {
                cGlobal.dictUtilities = new Dictionary<short, cUtilitiesDetails>();
                string PageContent = string.Empty;
                string sUtilityUrl = Convert.ToString(ConfigurationManager.AppSettings["UtilitiesUrl"]);
                string tpath = Path.Combine(cGlobal.GetAppdataApplicationPath(), "utilitieskit.ini");
                // On a failed download the previous INI is deleted in the else branch, so no stale
                // utility list remains on disk.
                if (DownloadWebPage(sUtilityUrl, out PageContent))
                {
                    FileStream fs = new FileStream(tpath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    StreamWriter sr = new StreamWriter(fs);
                    // Unlike the update files, this file is saved without lowercasing, so the
                    // language-specific keys and display text keep their case.
                    sr.Write(PageContent);
                    sr.Close();
                    fs.Close();

                    #region Calling Code

                    Int16 nTotalUtility = 0;


                    // An empty or non-numeric TotalPBUtilities makes Convert.ToInt16 throw; the
                    // catch then marks utilities as not present.
                    nTotalUtility = Convert.ToInt16(cWin32APIs.IniReadValue("AUXTutilitiesSection", "TotalPBUtilities", tpath));

                    string sStateInstalled = cResourceManager.LoadString("Installed");
                    string sStateInstallnow = cResourceManager.LoadString("InstallNow");

                    // With a count of zero the dictionary stays empty, and bIsPBUtilitiesPresent
                    // keeps whatever value it already had.
                    if (nTotalUtility > 0)
                    {
                        // The registry flag counts as present only when it equals exactly 1; any
                        // other value, or the default 0, means false.
                        cGlobal.bIsPBUtilitiesPresent = Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.IsUtilitiesOK, 0)) == 1;
                        cEnums.PBInstalledState ePBState = cEnums.PBInstalledState.NotInstalled;
                        // Utility sections are numbered from 1, so utility i reads sections such
                        // as UtilityProductName{i} and UtilityDownloadURL{i}; that index also
                        // becomes the dictionary key.
                        for (int i = 1; i <= nTotalUtility; i++)
                        {
                            int CountState = 0;
                            string completePath = string.Empty;
                            string sLanguageCode = cGlobalSettings.oScanSettings.LanguageCode;

                            string tPath = cWin32APIs.IniReadValue("AUXTutilitiesSection", "TemporaryPath", tpath);

                            cUtilitiesDetails oUtility = new cUtilitiesDetails();
                            oUtility.ProductName = cWin32APIs.IniReadValue(string.Format("UtilityProductName{0}", i), "Value", tpath);
                            oUtility.ImageURL = cWin32APIs.IniReadValue(string.Format("UtilityImageSourceURL{0}", i), "Value", tpath);
                            // Downloads the image synchronously for each utility, so slow image
                            // hosts delay the whole loop; a failed download leaves an empty
                            // string.
                            oUtility.Base64String = Getbase64(oUtility.ImageURL);
                            var sProductKey = cWin32APIs.IniReadValue(string.Format("UtilityProductKey{0}", i), "Value", tpath);
                            var tProductFolder = cWin32APIs.IniReadValue(string.Format("UtilityProductFolder{0}", i), "Value", tpath);

                            var tproductexe = cWin32APIs.IniReadValue(string.Format("UtilityProductExe{0}", i), "Value", tpath);

                            var tproductkeyvalue = cWin32APIs.IniReadValue(string.Format("UtilityProductKeyValue{0}", i), "Value", tpath);

                            // The product key, folder, exe and key value from the INI decide the
                            // installed state and the install path, which then set the button text
                            // and IsInstalled.
                            cGlobalSettings.oScanSettings.GetProductDetails(out ePBState, out CountState, sProductKey, tProductFolder, tproductexe, tproductkeyvalue, out completePath);

                            oUtility.ButtonText = ePBState == cEnums.PBInstalledState.Installed ? sStateInstalled : sStateInstallnow;
                            oUtility.IsInstalled = ePBState == cEnums.PBInstalledState.Installed;


                            oUtility.CompletePath = completePath;

                            oUtility.DownloadURL = cWin32APIs.IniReadValue(string.Format("UtilityDownloadURL{0}", i), "Value", tpath);
                            oUtility.EULA = cWin32APIs.IniReadValue(string.Format("UtilityEULA{0}", i), "Value", tpath);
                            oUtility.PrivacyPolicy = cWin32APIs.IniReadValue(string.Format("UtilityPrivacyPolicy{0}", i), "Value", tpath);
                            oUtility.Productkey = sProductKey;
                            oUtility.ProductFolder = tProductFolder;
                            oUtility.Productexe = tproductexe;
                            oUtility.ProductkeyVal = tproductkeyvalue;
                            oUtility.Key = Convert.ToInt16(i);
                            {
                                var sScanparams = cWin32APIs.IniReadValue(string.Format("UIATTSCANPARAMS{0}", i), "Value", tpath);
                                oUtility.Scanparams = sScanparams;
                            }


                            {
                                cReadINI objinireader = new cReadINI();
                                objinireader.FileName = tpath;
                                string ProductTitle = string.Empty;
                                string keyfeaturestr1 = string.Empty;
                                string keyfeaturestr2 = string.Empty;
                                string keyfeaturestr3 = string.Empty;
                                // Localized text is read first from a key such as Value_fr
                                // (language code fr) and falls back to the plain Value key when
                                // empty; for example, UtilityProductName2 is read as Value_fr,
                                // then Value.
                                objinireader.ReadFromIni(string.Format("UtilityProductName{0}", i), string.Format("Value_{0}", sLanguageCode), ref ProductTitle);
                                objinireader.ReadFromIni(string.Format("UtilityKeyFeatures1Str{0}", i), string.Format("Value_{0}", sLanguageCode), ref keyfeaturestr1);
                                objinireader.ReadFromIni(string.Format("UtilityKeyFeatures2Str{0}", i), string.Format("Value_{0}", sLanguageCode), ref keyfeaturestr2);
                                objinireader.ReadFromIni(string.Format("UtilityKeyFeatures3Str{0}", i), string.Format("Value_{0}", sLanguageCode), ref keyfeaturestr3);
                                if (string.IsNullOrEmpty(ProductTitle) == true)
                                {
                                    objinireader.ReadFromIni(string.Format("UtilityProductName{0}", i), "Value", ref ProductTitle);
                                }
                                if (string.IsNullOrEmpty(keyfeaturestr1) == true)
                                {
                                    objinireader.ReadFromIni(string.Format("UtilityKeyFeatures1Str{0}", i), "Value", ref keyfeaturestr1);
                                }

                                if (string.IsNullOrEmpty(keyfeaturestr2) == true)
                                {
                                    objinireader.ReadFromIni(string.Format("UtilityKeyFeatures2Str{0}", i), "Value", ref keyfeaturestr2);
                                }
                                if (string.IsNullOrEmpty(keyfeaturestr3) == true)
                                {
                                    objinireader.ReadFromIni(string.Format("UtilityKeyFeatures3Str{0}", i), "Value", ref keyfeaturestr3);
                                }


                                oUtility.ProductTitle = ProductTitle;
                                oUtility.KeyFeaturestr1 = keyfeaturestr1;
                                oUtility.KeyFeaturestr2 = keyfeaturestr2;
                                oUtility.KeyFeaturestr3 = keyfeaturestr3;
                            }


                            // Keys 1 to N are unique within one call, and the dictionary was
                            // recreated at the start, so Add does not hit duplicates.
                            cGlobal.dictUtilities.Add(Convert.ToInt16(i), oUtility);
                            oUtility = null;
                        }
                    }

                    #endregion
                }
                else
                {
                    // A failed download is treated as having no utilities, both in the global flag
                    // and by removing the saved file.
                    cGlobal.bIsPBUtilitiesPresent = false;
                    if (System.IO.File.Exists(tpath) == true)
                    {
                        System.IO.File.Delete(tpath);
                    }
                }

            }
            catch (System.Exception ex)
            {
                oLog.WriteLog("Check_Utility_kit" + ex.Message);
                // Any exception clears the presence flag, but entries already added to
                // cGlobal.dictUtilities before the error stay in the dictionary.
                cGlobal.bIsPBUtilitiesPresent = false;
            }
        }

        /// <summary>
        /// Returns the image bytes at the URL as a Base64 string, or an empty string when the URL
        /// is empty, relative, unreachable or otherwise fails.
        /// </summary>
        private string Getbase64(string url_path)
        {
            #region "Convert Url to Base64"

            string result = string.Empty;
            try
            {
                // Uri requires an absolute URL here, so an empty or relative ImageURL throws and
                // ends up as an empty result.
                Uri u = new Uri(url_path);


                WebClient wc = new WebClient();

                byte[] data;


                data = wc.DownloadData(u);

                result = Convert.ToBase64String(data);

                u = null;

                wc = null;

                data = null;
            }
            catch (Exception ex)
            {
                oLog.WriteLog("EncodeToBase64Image" + ex.Message);
            }

            return (result);

            #endregion
        }

        #endregion
        
        
        #endregion
    }
}
