using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;

namespace ElreTia
{
    /// <summary>
    /// Shared part of the browser engines: result table, events, the cFilterText pass and the
    /// SQLite reads and deletes on a browser's store files.
    /// </summary>
    public abstract class cBrowserScan : iBrowsers, IDisposable
    {
        public delegate void delShowProgress(cProgressEventArg oProgress);
        public delegate void delItemFoundProgress(int nItemFound, object[] itemFoundArray);
        public event delShowProgress ShowProgress;
        public event delItemFoundProgress ItemFoundProgress;

        protected cLogger moLogger = new cLogger();
        private cProgressEventArg moProgress = new cProgressEventArg();

        protected cBrowserScan(params string[] sColumns)
        {
            this.ScanResult = NewTable(sColumns);
            this.moLogger.Logging = cGlobal.Logging;
            this.moLogger.Area = cGlobal.Area;
            this.moLogger.ClassName = this.GetType().Name;
        }

        public bool Stop { get; set; }
        public cWhat2Search What2Search { get; set; }
        public string strLanguageCode { get; set; }
        public DataTable ScanResult { get; private set; }

        public abstract bool Scan();

        public virtual void Dispose()
        {
            this.ScanResult.Clear();
        }

        protected static DataTable NewTable(string[] sColumns)
        {
            DataTable dt = new DataTable();
            foreach (string sCol in sColumns)
            {
                dt.Columns.Add(sCol);
            }
            return dt;
        }

        protected void Progress(long nDone, long nMax)
        {
            this.moProgress.Progress = nDone;
            this.moProgress.MaxLimit = nMax;
            if (nDone == 0)
            {
                this.moProgress.StartTime = DateTime.Now;
            }
            if (this.ShowProgress != null)
            {
                this.ShowProgress(this.moProgress);
            }
        }

        /// <summary>
        /// Runs sText through cFilterText and adds one row per finding to dtTarget, made by fRow
        /// from the filter's row (PIIType, PII, PII_RefType, PII_MaskedValue, CategoryId).
        /// oFound defaults to ItemFoundProgress.
        /// </summary>
        protected void Check(string sText, DataTable dtTarget, Func<DataRow, object[]> fRow, delItemFoundProgress oFound = null)
        {
            if (this.Stop || string.IsNullOrEmpty(sText))
            {
                return;
            }
            oFound = oFound ?? this.ItemFoundProgress;
            using (cFilterText oFilter = new cFilterText())
            {
                oFilter.What2search = this.What2Search;
                oFilter.ScanProgress += delegate (object oSender) { ((cFilterText)oSender).Stop = this.Stop; };
                oFilter.ProcessText(sText);
                if (oFilter.Result == null)
                {
                    return;
                }
                foreach (DataRow dr in oFilter.Result.Rows)
                {
                    object[] oRow = fRow(dr);
                    dtTarget.Rows.Add(oRow);
                    if (oFound != null)
                    {
                        oFound(dtTarget.Rows.Count, oRow);
                    }
                }
            }
        }

        protected DataTable Query(string sFile, string sSql)
        {
            DataTable dt = new DataTable();
            try
            {
                if (File.Exists(sFile))
                {
                    using (SQLiteConnection oCon = new SQLiteConnection("Data Source=" + sFile))
                    using (SQLiteDataAdapter oAdapter = new SQLiteDataAdapter(sSql, oCon))
                    {
                        oAdapter.Fill(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                this.moLogger.WriteLog("Query", sFile + ": " + ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Runs sSql on sFile with the values as @p0, @p1 ...; returns the rows changed.
        /// </summary>
        protected int Execute(string sFile, string sSql, params object[] oValues)
        {
            try
            {
                if (File.Exists(sFile))
                {
                    using (SQLiteConnection oCon = new SQLiteConnection("Data Source=" + sFile))
                    using (SQLiteCommand oCmd = new SQLiteCommand(sSql, oCon))
                    {
                        oCon.Open();
                        for (int i = 0; i < oValues.Length; i++)
                        {
                            oCmd.Parameters.AddWithValue("@p" + i, oValues[i]);
                        }
                        return oCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                this.moLogger.WriteLog("Execute", sFile + ": " + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Text of a stored value; blobs the browser encrypted ("v10"/"v11") give an empty string.
        /// </summary>
        protected static string Text(object oValue)
        {
            byte[] bValue = oValue as byte[];
            if (bValue == null)
            {
                return Convert.ToString(oValue);
            }
            return bValue.Length > 2 && bValue[0] == 'v' && bValue[1] == '1' ? string.Empty : Encoding.UTF8.GetString(bValue);
        }
    }
}
