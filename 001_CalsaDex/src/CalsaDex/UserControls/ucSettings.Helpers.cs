using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucSettings
    {
        private const string UIMessageFormat = "\n\n";

        /// <summary>
        /// Collects the localised names of the days GetWeekDaysString splits from the day flags.
        /// </summary>
        private sealed class a
        {
            public System.Collections.Generic.List<string> lroTh0vELHo;

            public bool SAGThhHwqtn(string sDay)
            {
                lroTh0vELHo.Add(lang.cResourceManager.LoadString(sDay.Trim()));
                return true;
            }
        }

        /// <summary>
        /// Fills the screen when it is shown: general options, excluded values and the schedule.
        /// </summary>
        private void hvtnTvXBu(object sender, EventArgs e)
        {
            LoadGeneralSettings();
            SetTheDataGridView();
            LoadExclusionTable();
            ScheduleLoad();
        }

        /// <summary>
        /// Re-reads the licence state from the licence library before a licensed tab opens.
        /// </summary>
        private void ValidateLicenseAndShowFileSystemScan()
        {
            cGlobal.cRegDetails.IsRegistered = new cArmadilloHelper().IsRegistered();
        }

        private void CheckUnCheckedRow(bool bCheck, int nRowIndex)
        {
            DataGridViewRow oRow = gvHistory.CurrentRow;
            if (oRow != null && Convert.ToBoolean(oRow.Cells[0].Value) != bCheck)
            {
                ToggleRowCheck(gvHistory, gvHistoryHeader, 0, oRow.Index);
            }
        }

        private void gvExclusionlist_gvExclusionRemoveRow()
        {
            RemoveRowAt(objvalue);
        }

        /// <summary>
        /// Inline hidden strings: a token made from the key, as the hidden-string stand-in gives.
        /// </summary>
        private static string X(string sKey)
        {
            int nKey = 0;
            foreach (char c in sKey)
            {
                nKey = unchecked(nKey * 31 + c);
            }
            return cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(nKey);
        }

        private static bool IsValidEncoding(string sText) => !sText.Any(char.IsControl);

        private static bool IsWhiteSpaceChar(string sText) => sText.Any(char.IsWhiteSpace);

        private static bool IsSpecialChar(string sText) => sText.Any(c => !char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c));

        private static bool IsValidName(string sText) => sText.All(c => char.IsLetter(c) || " .'-".IndexOf(c) >= 0);

        private static bool HasInvalidMiddleInitialChar(string sText) => !IsValidName(sText);

        private static bool HasAnInvalidSpecialCharacter(string sText) => sText.IndexOfAny("<>\"|;".ToCharArray()) >= 0 || !IsValidEncoding(sText);

        private bool IsAnyDataFormatChecked() => dtgDataFormat.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToBoolean(r.Cells[0].Value));

        /// <summary>
        /// Lists in the export grid each personal-information type the program offers, in the columns
        /// btnDataExport_Click reads: check box, type id (the item reference), type name, how many vault
        /// values are of that type, and the vault profiles holding them.
        /// </summary>
        private void LoadDataFormatGrid()
        {
            var oTypes = new cPersonalInformationType();
            var oVault = new cPersonalInformationVault();
            oTypes.Load();
            bool bVault = oVault.Load();
            dtgDataFormat.Columns.Clear();
            dtgDataFormat.Columns.Add(new DataGridViewCheckBoxColumn { Width = 25, ReadOnly = true });
            dtgDataFormat.Columns.Add("ItemReference", "");
            dtgDataFormat.Columns.Add("ItemType", lang.cResourceManager.LoadString("IDS_TYPE"));
            dtgDataFormat.Columns.Add("ItemCount", lang.cResourceManager.LoadString("ItemCount"));
            dtgDataFormat.Columns.Add("ProfileName", lang.cResourceManager.LoadString("IDS_PROFILENAME").TrimEnd(':'));
            dtgDataFormat.Columns[1].Visible = false;
            foreach (DataRow oType in oTypes.PersonalInformationTypeTable.Rows)
            {
                DataRow[] oValues = bVault ? oVault.VaultDetailTable.Select("type = " + oType["Id"]) : new DataRow[0];
                dtgDataFormat.Rows.Add(false, oType["Id"], oType["Name"], oValues.Length,
                    string.Join(", ", oValues.SelectMany(v => oVault.VaultMasterTable.Select("id = " + v["tab_id"])).Select(p => Convert.ToString(p["name"])).Distinct()));
            }
        }

        /// <summary>
        /// Packs the exported file, written beside the target under sFileName, into the target
        /// archive with the password, and removes the plain file.
        /// </summary>
        private bool ZipFiles(string sTarget, string sFileName, string sPassword)
        {
            string sSource = Path.Combine(Path.GetDirectoryName(sTarget), sFileName);
            bool bZipped = new cXceedZip { SourceFileName = sSource, ArchiveFileName = sTarget, Password = sPassword }.CreateArchive();
            File.Delete(sSource);
            return bZipped;
        }
    }
}
