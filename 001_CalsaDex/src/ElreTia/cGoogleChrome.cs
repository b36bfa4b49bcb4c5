using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace ElreTia
{
    /// <summary>
    /// Chrome engine, also the base of the other browsers on the same profile stores: reads
    /// "Login Data" (logins), "Web Data" (autofill, credit_cards) and "History" (urls) of every
    /// profile under the root. Cards go to ScanResultCC, everything else to ScanResult.
    /// </summary>
    public class cGoogleChrome : cBrowserScan
    {
        private string msRoot;
        protected delItemFoundProgress mCardFound;

        public cGoogleChrome()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Chrome", "User Data"))
        {
        }

        protected cGoogleChrome(string sRoot)
            : base("Location", "UserName", "File", "Type", "Value", "ValueMasked", "TypeID")
        {
            this.msRoot = sRoot;
            this.ScanResultCC = NewTable(new string[] { "Type", "Card Number", "Card Number Masked", "Card Owner", "Expiration Date", "DateModified", "Guid", "TypeID" });
        }

        public DataTable ScanResultCC { get; private set; }

        public bool Installed
        {
            get { return Directory.Exists(this.msRoot); }
        }

        /// <summary>
        /// The root itself when it is a profile (Opera), and each profile folder below it.
        /// </summary>
        private List<string> Profiles()
        {
            if (!this.Installed)
            {
                return new List<string>();
            }
            return new[] { this.msRoot }.Concat(Directory.GetDirectories(this.msRoot))
                .Where(d => new[] { "Login Data", "Web Data", "History" }.Any(f => File.Exists(Path.Combine(d, f)))).ToList();
        }

        public override bool Scan()
        {
            try
            {
                this.ScanResult.Clear();
                this.ScanResultCC.Clear();
                List<string> lstProfiles = this.Profiles();
                for (int i = 0; i < lstProfiles.Count && !this.Stop; i++)
                {
                    this.Progress(i, lstProfiles.Count);
                    string sFile = Path.Combine(lstProfiles[i], "Login Data");
                    foreach (DataRow dr in this.Query(sFile, "SELECT origin_url, username_value, password_value FROM logins").Rows)
                    {
                        this.Item(sFile, dr[0], dr[1], dr[0] + " " + dr[1] + " " + Text(dr[2]));
                    }
                    sFile = Path.Combine(lstProfiles[i], "Web Data");
                    foreach (DataRow dr in this.Query(sFile, "SELECT name, value FROM autofill").Rows)
                    {
                        this.Item(sFile, dr[0], dr[1], Convert.ToString(dr[1]));
                    }
                    foreach (DataRow dr in this.Query(sFile, "SELECT guid, name_on_card, expiration_month, expiration_year, card_number_encrypted, date_modified FROM credit_cards").Rows)
                    {
                        DataRow drCard = dr;
                        this.Check(Text(dr[4]) + " " + dr[1], this.ScanResultCC,
                            r => new object[] { r[0], r[1], r[3], drCard[1], drCard[2] + "/" + drCard[3], drCard[5], drCard[0], r[4] }, this.mCardFound);
                    }
                    sFile = Path.Combine(lstProfiles[i], "History");
                    foreach (DataRow dr in this.Query(sFile, "SELECT url, IFNULL(title, '') FROM urls").Rows)
                    {
                        this.Item(sFile, dr[0], dr[1], dr[0] + " " + dr[1]);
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

        private void Item(string sFile, object oLocation, object oUser, string sText)
        {
            this.Check(sText, this.ScanResult, r => new object[] { oLocation, oUser, sFile, r[0], r[1], r[3], r[4] });
        }

        /// <summary>
        /// Deletes the stored item a ScanResult row stands for: a login (origin, user name), an
        /// autofill entry (name, value) or a history entry (url, title).
        /// </summary>
        public bool RemovePassword(string sLocation, string sUserName)
        {
            int nRemoved = 0;
            foreach (string sProfile in this.Profiles())
            {
                nRemoved += this.Execute(Path.Combine(sProfile, "Login Data"), "DELETE FROM logins WHERE origin_url = @p0 AND username_value = @p1", sLocation, sUserName)
                    + this.Execute(Path.Combine(sProfile, "Web Data"), "DELETE FROM autofill WHERE name = @p0 AND value = @p1", sLocation, sUserName)
                    + this.Execute(Path.Combine(sProfile, "History"), "DELETE FROM urls WHERE url = @p0 AND IFNULL(title, '') = @p1", sLocation, sUserName);
            }
            return nRemoved > 0;
        }

        public bool RemoveCreditCard(string sGuid)
        {
            return this.Profiles().Sum(p => this.Execute(Path.Combine(p, "Web Data"), "DELETE FROM credit_cards WHERE guid = @p0", sGuid)) > 0;
        }

        public override void Dispose()
        {
            base.Dispose();
            this.ScanResultCC.Clear();
        }
    }
}
