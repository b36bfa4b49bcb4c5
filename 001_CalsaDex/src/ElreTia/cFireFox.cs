using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElreTia
{
    /// <summary>
    /// Firefox engine: for each profile in profiles.ini reads places.sqlite (moz_places),
    /// formhistory.sqlite (moz_formhistory) and logins.json (site and form address; the user
    /// names and passwords there are encrypted and are not read).
    /// </summary>
    public class cFireFox : cBrowserScan
    {
        private string msRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox");

        public cFireFox()
            : base("Caption", "Description", "File", "Type", "Data", "ValueMasked", "TypeID")
        {
        }

        public bool Installed
        {
            get { return File.Exists(Path.Combine(this.msRoot, "profiles.ini")); }
        }

        private List<string> Profiles()
        {
            if (!this.Installed)
            {
                return new List<string>();
            }
            return File.ReadAllLines(Path.Combine(this.msRoot, "profiles.ini"))
                .Where(l => l.StartsWith("Path=", StringComparison.OrdinalIgnoreCase))
                .Select(l => Path.Combine(this.msRoot, l.Substring(5).Trim().Replace('/', Path.DirectorySeparatorChar)))
                .Where(Directory.Exists).ToList();
        }

        public override bool Scan()
        {
            try
            {
                this.ScanResult.Clear();
                List<string> lstProfiles = this.Profiles();
                for (int i = 0; i < lstProfiles.Count && !this.Stop; i++)
                {
                    this.Progress(i, lstProfiles.Count);
                    string sFile = Path.Combine(lstProfiles[i], "places.sqlite");
                    foreach (DataRow dr in this.Query(sFile, "SELECT url, IFNULL(title, '') FROM moz_places").Rows)
                    {
                        this.Item(sFile, dr[0], dr[1], dr[0] + " " + dr[1]);
                    }
                    sFile = Path.Combine(lstProfiles[i], "formhistory.sqlite");
                    foreach (DataRow dr in this.Query(sFile, "SELECT fieldname, value FROM moz_formhistory").Rows)
                    {
                        this.Item(sFile, dr[0], dr[1], Convert.ToString(dr[1]));
                    }
                    sFile = Path.Combine(lstProfiles[i], "logins.json");
                    foreach (JToken oLogin in this.Logins(sFile) ?? new JArray())
                    {
                        this.Item(sFile, (string)oLogin["hostname"], (string)oLogin["guid"], oLogin["hostname"] + " " + oLogin["formSubmitURL"]);
                    }
                }
                this.Progress(lstProfiles.Count, lstProfiles.Count);
                return !this.Stop;
            }
            catch (Exception ex)
            {
                this.moLogger.WriteLog("Scan", ex.Message);
                return false;
            }
        }

        private JArray Logins(string sFile)
        {
            return File.Exists(sFile) ? JObject.Parse(File.ReadAllText(sFile))["logins"] as JArray : null;
        }

        private void Item(string sFile, object oLocation, object oUser, string sText)
        {
            this.Check(sText, this.ScanResult, r => new object[] { oLocation, oUser, sFile, r[0], r[1], r[3], r[4] });
        }

        /// <summary>
        /// Deletes the stored item a ScanResult row stands for: a history entry (url, title), a
        /// form entry (field name, value) or a saved login (site, guid).
        /// </summary>
        public bool RemovePassword(string sLocation, string sUserName)
        {
            int nRemoved = 0;
            foreach (string sProfile in this.Profiles())
            {
                nRemoved += this.Execute(Path.Combine(sProfile, "places.sqlite"), "DELETE FROM moz_places WHERE url = @p0 AND IFNULL(title, '') = @p1", sLocation, sUserName)
                    + this.Execute(Path.Combine(sProfile, "formhistory.sqlite"), "DELETE FROM moz_formhistory WHERE fieldname = @p0 AND value = @p1", sLocation, sUserName);
                string sFile = Path.Combine(sProfile, "logins.json");
                try
                {
                    JArray oLogins = this.Logins(sFile);
                    List<JToken> lstHits = oLogins == null ? new List<JToken>() : oLogins.Where(l => (string)l["hostname"] == sLocation && (string)l["guid"] == sUserName).ToList();
                    if (lstHits.Count > 0)
                    {
                        lstHits.ForEach(l => l.Remove());
                        File.WriteAllText(sFile, oLogins.Root.ToString(Formatting.None));
                        nRemoved += lstHits.Count;
                    }
                }
                catch (Exception ex)
                {
                    this.moLogger.WriteLog("RemovePassword", ex.Message);
                }
            }
            return nRemoved > 0;
        }
    }
}
