/*
 * Drives the detail-entry part of the personal information wizard. Changing the type in
 * cmbPersonalInfoSensitive resets the watermark prompts of the two inputs and toggles dULGe2ywemD.
 * AddDetail_Click reads the typed title and the selected type and looks the title up in a freshly
 * loaded vault. It then appends a row to dgPersonalInformationKeywords and resets the inputs. The
 * grid handlers commit dirty cells at once and, on each selection change, ask
 * m_PvGrid_CellValidateing_AddRow whether the current cell may open for editing, updating mIsDirty
 * when it may not.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CalsaDex
{
    public partial class frmPersonalInformationWizard : Form
    {
        /// <summary>
        /// Sets the watermark prompt of vA6GezCXZUe, and in one case of dULGe2ywemD, from the row
        /// selected in cmbPersonalInfoSensitive. The visibility step comes before the selection
        /// guard, so it still runs when nothing is selected.
        /// </summary>
        void MessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's displayed text is compared with the localized
            // "scanSettingsLanguageDefault" string, so which entry shows dULGe2ywemD follows the
            // current resource language.
            if (((cmbPersonalInfoSensitive.Text == lang.cResourceManager.LoadString("scanSettingsLanguageDefault")) == true))
            {
                dULGe2ywemD.Visible = true;
            }
            else
            {
                dULGe2ywemD.Visible = false;
            }
            // SelectedIndex -1 means no selection; returning here keeps Items from being indexed
            // with -1, which would throw.
            if ((cmbPersonalInfoSensitive.SelectedIndex == -1) == true) { return; }
            // The switch key is column 0 of the bound row, not the displayed text. The cast throws
            // if the combo's items are not DataRowView objects.
            string sTempLang = ((DataRowView)(cmbPersonalInfoSensitive.Items[cmbPersonalInfoSensitive.SelectedIndex])).Row.ItemArray[0].ToString();
            // Without current language settings no prompt is touched, and both watermarks keep
            // their previous text.
            if ((lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null) == true)
            {
                // Lowercased so an abbreviation stored as "EN" still matches the "en" checks
                // below.
                string sLangAbbv = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                switch (sTempLang)
                {
                    case "Select Title":
                        // For English the prompt joins two resource strings with a space. Other
                        // languages get the "titleSelectDateTitle" string followed directly by the
                        // literal text, with no space.
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("titleSelectDate");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "titleSelectDate";
                        }
                        break;

                    // This case and the other cases without an "en" check build the prompt the
                    // same way in every language.
                    case "Types of title":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "typesOfTitle";
                        break;

                    case "Studies of title":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "studiesOfTitle";
                        break;

                    case "Copyright":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "copyright";
                        break;

                    case "Copyright abuse":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "copyrightAbuse";
                        break;

                    case "Malflation abuse":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "malflationAbuse";
                        break;

                    case "Misuse of title":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "abuseOfTitle";
                        break;

                    case "Trademark rulebook":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "tmRuleBook";
                        break;

                    case "SubType8":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "subType8";
                        break;

                    case "Trademark infringement":
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("tmInfringementTitle");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "tmInfringementTitle";
                        }
                        break;

                    case "Proposals letter":
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("Pl");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "Pl";
                        }
                        break;

                    case "Bankruptcy order":
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("bo");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "bo";
                        }
                        break;

                    case "Financial abuse":
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("fa");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "fa";
                        }
                        break;

                    case "Parish record":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "pr";
                        break;

                    case "SubType14":
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("subType14");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "subType14";
                        }
                        break;

                    case "SubType15":
                        vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "subType15";
                        break;

                    // Any column value not listed lands here, including one differing only in
                    // letter case, because string switch matching is case-sensitive. Only the
                    // English branch also sets dULGe2ywemD's prompt; in other languages that
                    // prompt keeps its earlier text.
                    default:
                        if ((sLangAbbv == "en") == true)
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("bItle");
                            dULGe2ywemD.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + " " + lang.cResourceManager.LoadString("clergy");
                        }
                        else
                        {
                            vA6GezCXZUe.WatermarkBanner = lang.cResourceManager.LoadString("titleSelectDateTitle") + "bItle";
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one grid row for the entered detail when FrvGmNopAfT() passes, linking it to a
        /// matching vault record if one exists.
        /// </summary>
        void AddDetail_Click(object sender, EventArgs e)
        {
            if ((FrvGmNopAfT() == true))
            {
                // Title, type and type code are read before LoadPersonalInformationType() runs and before the
                // inputs are reset below, so the row gets the values the user entered.
                string sTitle = vA6GezCXZUe.Text.Trim();
                // sType keeps the displayed text for the grid, while sSubTypeCode keeps column 0
                // of the bound row so the row carries the code as well.
                string sType = cmbPersonalInfoSensitive.Text;
                // Needs a selected item: with SelectedIndex -1 this Items lookup throws.
                string sSubTypeCode = ((DataRowView)(cmbPersonalInfoSensitive.Items[cmbPersonalInfoSensitive.SelectedIndex])).Row.ItemArray[0].ToString();

                LoadPersonalInformationType();

                // -1 stays in the row's Tag when no vault detail matches, marking the new row as
                // not linked to a stored record.
                int iDetID = -1;
                // A new vault object is created, loaded and disposed on every click, so the lookup
                // sees whatever Load reads at that moment.
                ElreTia.cPersonalInformationVault oPersonalInformationVault = new ElreTia.cPersonalInformationVault();

                oPersonalInformationVault.Load();
                // A null table or an empty table skips the filter and leaves iDetID at -1.
                if (oPersonalInformationVault.VaultDetailTable != null)
                {
                    if (oPersonalInformationVault.VaultDetailTable.Rows.Count > 0)
                    {
                        // Single quotes are doubled so the typed detail stays inside the quoted
                        // literal of the DataTable.Select filter; for example O'Neil becomes
                        // O''Neil. Convert.ToInt32 throws if txtPersonalInfoName.Tag is not numeric, and a
                        // null Tag gives 0.
                        DataRow[] rstrow = oPersonalInformationVault.VaultDetailTable.Select("PersonalInformationID=" + Convert.ToInt32(txtPersonalInfoName.Tag) + " AND Detail='" + vA6GezCXZUe.Text.Trim().Replace("'", "''") + "'");
                        // DataTable.Select returns an empty array when nothing matches, so in
                        // practice the Length check decides.
                        if (rstrow != null)
                        {
                            if (rstrow.Length > 0)
                            {
                                // With several matching rows, the first row in Select's order
                                // supplies the ID. A DBNull ID makes Convert.ToInt32 throw.
                                iDetID = Convert.ToInt32(rstrow[0]["PersonalInformationDetailID"]);
                            }
                            rstrow = null;
                        }
                    }
                }
                oPersonalInformationVault.Dispose();
                oPersonalInformationVault = null;

                // Raising RowCount by one appends a row; the RowCount setter throws if the grid
                // has a DataSource. Each following line addresses that row through RowCount - 1.
                dgPersonalInformationKeywords.RowCount++;
                // Columns 2 and 3 both receive the title. Column 2's Tag holds the vault detail ID
                // or -1, and column 1's Tag holds the type code.
                dgPersonalInformationKeywords.Rows[dgPersonalInformationKeywords.RowCount - 1].Cells[2].Value = sTitle;
                dgPersonalInformationKeywords.Rows[dgPersonalInformationKeywords.RowCount - 1].Cells[3].Value = sTitle;
                dgPersonalInformationKeywords.Rows[dgPersonalInformationKeywords.RowCount - 1].Cells[1].Value = sType;
                dgPersonalInformationKeywords.Rows[dgPersonalInformationKeywords.RowCount - 1].Cells[2].Tag = iDetID;
                dgPersonalInformationKeywords.Rows[dgPersonalInformationKeywords.RowCount - 1].Cells[1].Tag = sSubTypeCode;

                // Returns the combo to its first entry and clears both inputs for the next detail.
                // Setting index 0 throws if the combo has no items.
                cmbPersonalInfoSensitive.SelectedIndex = 0;
                dULGe2ywemD.Text = string.Empty;
                vA6GezCXZUe.Text = string.Empty;
            }
        }

        /// <summary>
        /// Commits the current cell's edit as soon as it turns dirty, so the new value reaches the
        /// cell without waiting for the cell to lose focus.
        /// </summary>
        void VaultGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if ((dgPersonalInformationKeywords.IsCurrentCellDirty == true)) { dgPersonalInformationKeywords.CommitEdit(DataGridViewDataErrorContexts.Commit); }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the exception is swallowed, so the edit
                // stays uncommitted and the form keeps running.
                mLogger.WriteLog("frmSettingsWizard.CurrentCellDirtyStateChanged", ex.Message);
            }
        }

        /// <summary>
        /// On each selection change the current cell is passed to m_PvGrid_CellValidateing_AddRow as a cancellable
        /// begin-edit request; when not cancelled the cell opens for editing with its text
        /// selected.
        /// </summary>
        void VaultGrid_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if ((dgPersonalInformationKeywords != null) == true)
                {
                    if ((dgPersonalInformationKeywords.CurrentCell != null) == true)
                    {
                        // The args object is kept in mPendingCellCancelArgs and passed by
                        // reference. m_PvGrid_CellValidateing_AddRow can set Cancel on this same
                        // instance, and the check below reads it afterwards.
                        mPendingCellCancelArgs = new DataGridViewCellCancelEventArgs(dgPersonalInformationKeywords.CurrentCell.ColumnIndex, dgPersonalInformationKeywords.CurrentCell.RowIndex);
                        m_PvGrid_CellValidateing_AddRow(sender, mPendingCellCancelArgs);

                        if ((mPendingCellCancelArgs.Cancel == false) == true)
                        {
                            // BeginEdit(true) opens the editor with the cell's text selected, and
                            // Focus moves keyboard input to the grid so typing replaces that text.
                            dgPersonalInformationKeywords.BeginEdit(true);
                            dgPersonalInformationKeywords.Focus();
                        }
                        else
                        {
                            // When the request is cancelled, mIsDirty is set only while
                            // mButtonClicked holds a dialog result other than None.
                            if ((mButtonClicked != DialogResult.None) == true) { mIsDirty = true; }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged by message and swallowed; the cell then stays out of edit mode
                // and mIsDirty is left as it was.
                mLogger.WriteLog("frmSettingsWizard.SelectionChanged", ex.Message);
            }
        }
    }
}
