using System;
using System.Collections.Generic;
using System.IO;
using UrlHistory;

namespace ElreTia
{
    /// <summary>
    /// Internet Explorer / Edge engine: runs the address and title of each URL-history entry
    /// through the filter; fixes delete the entry from the history.
    /// </summary>
    public class cInternetExplorer : cBrowserScan
    {
        public cInternetExplorer()
            : base("Website", "Risk", "Type", "Importance", "DateSeen", "SubKeyValue", "TypeID")
        {
        }

        public override bool Scan()
        {
            try
            {
                this.ScanResult.Clear();
                List<StatUrlData> lstUrls = new List<StatUrlData>();
                UrlHistoryManager.UrlEnumerator oUrls = new UrlHistoryManager().QueryUrlsNew();
                while (oUrls.MoveNext())
                {
                    lstUrls.Add(oUrls.Current);
                }
                for (int i = 0; i < lstUrls.Count && !this.Stop; i++)
                {
                    this.Progress(i, lstUrls.Count);
                    StatUrlData oUrl = lstUrls[i];
                    DateTime dtSeen = DateTime.FromFileTime((long)oUrl.CreationTime.dwHighDateTime << 32 | (uint)oUrl.CreationTime.dwLowDateTime);
                    this.Check(oUrl.URL + " " + oUrl.Title, this.ScanResult, r => new object[] { oUrl.URL, r[0], r[1], r[3], dtSeen.ToString(), oUrl.URL, r[4] });
                }
                this.Progress(lstUrls.Count, lstUrls.Count);
                return !this.Stop;
            }
            catch (Exception ex)
            {
                this.moLogger.WriteLog("Scan", ex.Message);
                return false;
            }
        }

        public bool IsWin8orUpper()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 2);
        }

        public void RemoveSavedURL(string sUrl)
        {
            new UrlHistoryManager().DeleteUrl(sUrl, 0);
        }

        public void RemovePassword_Edge(string sUrl, string sType)
        {
            this.RemoveSavedURL(sUrl);
        }

        public void RemoveIE_Win8(string sCachedFile, string sType, string sUrl, string sKey)
        {
            if (File.Exists(sCachedFile))
            {
                File.Delete(sCachedFile);
            }
            this.RemoveSavedURL(sUrl);
        }
    }
}
