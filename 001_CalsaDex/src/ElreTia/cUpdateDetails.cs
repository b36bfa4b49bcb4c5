using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace ElreTia
{
    /// <summary>
    /// One update read from an update server's INI file.
    /// </summary>
    public class cUpdateDetails
    {
        public bool IsUpdate { get; set; }
        public string UpdateUrl { get; set; }
        public int DownloadedSize { get; set; }
        public string UpdateSha1 { get; set; }
        public int OpenInBrowser { get; set; }
        public string FileVersion { get; set; }
        public int IsMandatoryUpdate { get; set; }
        public int UpdateType { get; set; }
        public int Secquence { get; set; }
        public string LocalDownloadPath { get; set; }
        public string UpdateName { get; set; }
    }

    public static class cUpdateDetailsList
    {
        /// <summary>
        /// One table with a column per property and a row per update.
        /// </summary>
        public static DataSet ToDataSet(this List<cUpdateDetails> lsUpdates)
        {
            PropertyInfo[] oProperties = typeof(cUpdateDetails).GetProperties();
            DataTable dtUpdates = new DataTable("Updates");
            foreach (PropertyInfo oProperty in oProperties)
            {
                dtUpdates.Columns.Add(oProperty.Name, oProperty.PropertyType);
            }
            foreach (cUpdateDetails oUpdate in lsUpdates)
            {
                dtUpdates.Rows.Add(oProperties.Select(p => p.GetValue(oUpdate, null)).ToArray());
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dtUpdates);
            return ds;
        }
    }
}
