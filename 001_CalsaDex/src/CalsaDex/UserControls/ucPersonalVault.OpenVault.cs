/*
 * Fills the personal vault details grid for one named vault master and picks an icon for a secure
 * item's type. OpenVaultFile resolves the master id, merges the vault detail table with the shared
 * not-displayed table, selects that master's rows and rebuilds them into a seven-column string
 * table. Rows matched in the shared removed-data table are dropped, a display name is chosen by
 * the current language, the value is also stored masked, and column 6 is split on '|'. The result
 * is bound to PvGvDetails, delete icons are added, and labels and the icon come from the first
 * grid row through GetSecureItemImageType.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        #region Methods

        /// <summary>
        /// Opens the specified vault master.
        /// </summary>
        /// <param name="vaultMaster">The vault master.</param>
        /// <returns>System.Boolean.</returns>
        private bool OpenVaultFile(string vaultMaster)
        {
            // Stays false unless the master id is found and every step up to the end of the outer
            // try completes.
            var retVal = false;
            try
            {
                // A result of -1 means no master has this name; the method then returns false
                // without touching any control.
                var masterid = m_oPersonalInformationVault.GetMasterIdFromName(vaultMaster);
                if (masterid != -1)
                {
                    // The button text and save state change before any rows load, so they stay
                    // changed even if a later step throws into the outer catch.
                    btnPrimary.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223714934));
                    btnSave.Enabled = true;
                    // A null or empty detail table skips the grid rebuild and goes to
                    // RemovePvDataTable below.
                    if (m_oPersonalInformationVault != null && (m_oPersonalInformationVault.VaultDetailTable != null && m_oPersonalInformationVault.VaultDetailTable.Rows.Count > 0))
                    {
                        // Turning off the new-row placeholder before the grid is set up means the
                        // delete-icon loop further down visits only bound data rows.
                        PvGvDetails.AllowUserToAddRows = false;
                        InitializeDetailsGrid();
                        // Merging into a fresh table combines the detail rows with the shared
                        // not-displayed rows without adding anything to either source table. A
                        // null not-displayed table makes Merge throw, which lands in the outer
                        // catch and returns false.
                        var tmpTable = new DataTable();
                        tmpTable.Merge(m_oPersonalInformationVault.VaultDetailTable);
                        tmpTable.Merge(cPersonalInformationVault.mNotDisplayedData);

                        // The filter is a looked-up expression with the master id appended, so for
                        // masterid 7 it ends in "7" and only that master's rows come back.
                        var result = tmpTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064017614) + masterid);

                        // The display table has seven string columns, all named by looked-up
                        // strings; cells later read by position depend on this order.
                        var showDt = new DataTable();
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187336376), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986951069), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828190267), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148692144), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1914976980), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24451421), typeof(string));
                        showDt.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148509034), typeof(string));
                        // Defaults to every matching row, so if the capping step throws, all rows
                        // are still shown and only the log records the failure.
                        DataRow[] dt = result;
                        try
                        {
                            // Rows are capped only when vault controls are hidden and the copy is
                            // unregistered; every other case keeps all rows.
                            if (!ShowVaultControls)
                            {
                                if (cGlobal.cRegDetails.IsRegistered)
                                {
                                    dt = result;
                                }
                                else
                                {
                                    // Take keeps the first five in Select order, so 12 matching
                                    // rows become 5 and 3 matching rows stay 3.
                                    dt = result.Take(5).ToArray();
                                }
                            }
                            else
                            {
                                dt = result;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs the failure and goes on with dt as it was, which is the full
                            // result.
                            cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107939931) + ex.Message);
                        }

                        foreach (var row in dt)
                        {

                            // The removed-data check runs only when that shared table exists and
                            // has rows.
                            if (cPersonalInformationVault.mRemovedData != null &&
                                cPersonalInformationVault.mRemovedData.Rows.Count > 0)
                            {
                                // Each filter wraps a row value between two looked-up strings;
                                // this one tests row[4].
                                var res =
                                    cPersonalInformationVault.mRemovedData.Select(
                                        cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830050856) +
                                        row[4] + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149992380));

                                // This filter tests row[1] against the removed data in the same
                                // way.
                                var resValue =
                                    cPersonalInformationVault.mRemovedData.Select(
                                        cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521574434) +
                                        row[1] + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957160322));

                                // Both searches are separate, so the row is skipped when one
                                // removed row matches row[4] and any removed row, not necessarily
                                // the same one, matches row[1].
                                if (res.Length != 0 && resValue.Length != 0)
                                {
                                    continue;
                                }
                            }
                            // Starts as included; only the hidden-controls branch can clear it.
                            var includeRow = true;
                            // With vault controls shown there is no comparison, so every row not
                            // skipped as removed is added.
                            if (ShowVaultControls)
                            {
                            }
                            else if (showDt != null && showDt.Rows.Count > 0)
                            {
                                // Checks each row already added to the display table; the first
                                // source row always passes because the table starts empty.
                                foreach (var dataRow in showDt.Rows)
                                {
                                    var drTmp = (DataRow)dataRow;
                                    // A row is excluded when an earlier display row holds the same
                                    // strings as row[4] and row[1] in the two compared columns.
                                    // Convert.ToString turns DBNull into an empty string, so two
                                    // missing values count as equal.
                                    if (System.Convert.ToString(drTmp[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163673342)]) == System.Convert.ToString(row[4]) &&
                                        System.Convert.ToString(drTmp[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976985934)]) == System.Convert.ToString(row[1]))
                                        includeRow = false;
                                }
                            }


                            if (includeRow)
                            {
                                // filter data
                                var newRow = showDt.NewRow();
                                // Without language settings the display name falls back to row[4].
                                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                {
                                    // The abbreviation is lower-cased before comparison, so the
                                    // looked-up abbreviations must be lower case to match.
                                    var locName = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv
                                        .ToLower();
                                    // One looked-up abbreviation uses row[4] directly; any other
                                    // abbreviation is checked against twelve looked-up values
                                    // below.
                                    if (locName != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916537210))
                                    {
                                        // Each of the twelve abbreviations maps, in order, to
                                        // source columns 7 through 18. An abbreviation matching
                                        // none of them sets no name column, which leaves that cell
                                        // DBNull.
                                        if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271886564))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434751476)] = System.Convert.ToString(row[7]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714182091))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028189030)] = System.Convert.ToString(row[8]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266013113))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772396768)] = System.Convert.ToString(row[9]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200787785))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955219327)] = System.Convert.ToString(row[10]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418990131))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236558616)] = System.Convert.ToString(row[11]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925502105))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651417671)] = System.Convert.ToString(row[12]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113428836))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052041499)] = System.Convert.ToString(row[13]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186861703))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -592859)] = System.Convert.ToString(row[14]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121734058))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651417671)] = System.Convert.ToString(row[15]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90150743))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589866824)] = System.Convert.ToString(row[16]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220756871))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915170996)] = System.Convert.ToString(row[17]);
                                        else if (locName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353490850))
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162666137)] = System.Convert.ToString(row[18]);
                                    }
                                    else
                                    {
                                        // The language matching the looked-up value above takes
                                        // the name from row[4], the same column used when no
                                        // settings exist.
                                        newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546413838)] = System.Convert.ToString(row[4]);
                                    }
                                }
                                else
                                {
                                    newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549001318)] = System.Convert.ToString(row[4]);
                                }

                                // These copy row[3] and row[0] unchanged into their display
                                // columns, whatever the language.
                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119787406)] = System.Convert.ToString(row[3]);
                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24451969)] = System.Convert.ToString(row[0]);
                                // row[1] is stored twice: once as is and once through
                                // cGlobal.returnMaskedValue, so the grid can switch between the
                                // plain and masked forms.
                                var s = System.Convert.ToString(row[1]);
                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564988561)] = s;
                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414205416)] = cGlobal.returnMaskedValue(s);

                                try
                                {
                                    // row[6] is split on '|'. For "abc|def", toksa[0] is "abc" and
                                    // ix1 is "def". For "abc" with no '|', toksa[1] throws and the
                                    // catch below writes a fallback.
                                    var tknIndex = System.Convert.ToString(row[6]);
                                    var toksa = tknIndex.Split('|');
                                    var ix1 = toksa[1];

                                    // Without language settings this uses the same rules as the
                                    // matching-language branch: ix1 is stored as is.
                                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                    {
                                        var status = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv
                                            .ToLower();

                                        // For any abbreviation other than this looked-up value, a
                                        // non-empty ix1 is stored after a looked-up prefix.
                                        if (status != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136997153))
                                        {
                                            if (!String.IsNullOrEmpty(ix1))
                                            {
                                                // Uses toksa[1], which is the same string as ix1,
                                                // placed after the looked-up prefix.
                                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223916322)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511975026) +
                                                                toksa[1];
                                            }
                                            else
                                            {
                                                // An empty second part, as in "abc|", stores a
                                                // looked-up resource string instead.
                                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827211672)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521998701));
                                            }
                                            // The first part of the split goes into its own column
                                            // in every branch.
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413694333)] = toksa[0];
                                        }
                                        else
                                        {
                                            if (!String.IsNullOrEmpty(ix1))
                                            {
                                                // Here the second part is stored without a prefix.
                                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291438595)] = ix1;
                                            }
                                            else
                                            {
                                                newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786330839)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604369428));
                                            }
                                            // As in the other branches, toksa[0] fills its own
                                            // column.
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266080067)] = toksa[0];
                                        }
                                    }
                                    else
                                    {
                                        if (!String.IsNullOrEmpty(ix1))
                                        {
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119079896)] = ix1;
                                        }
                                        else
                                        {
                                            newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540007114)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063883226));
                                        }
                                        newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -655759)] = toksa[0];
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Reached for a row[6] with no '|' or any other failure in the
                                    // split handling. The row still gets a resource string and is
                                    // still added below.
                                    newRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37852755)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929889115));
                                    loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353688658), ex.Message);
                                }

                                // The row is added even when the split handling fell back, so a
                                // bad row[6] never hides a row.
                                showDt.Rows.Add(newRow);
                            }
                        }

                        // clear reference
                        dt = null;
                        // showDt is never null here, so the grid is always rebound, even to an
                        // empty table when every row was skipped.
                        PvGvDetails.DataSource = showDt;

                        // add the delete image
                        foreach (DataGridViewRow r in PvGvDetails.Rows)
                        {
                            // Icons are set only when the looked-up column exists and is visible;
                            // the cell is then cast to DataGridViewImageButtonAddCell.
                            if (PvGvDetails.Columns.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916539234)) &&
                                PvGvDetails.Columns[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993263780)].Visible)
                            {
                                ((DataGridViewImageButtonAddCell)r.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24513933)]).Style.BackColor = Color.White;
                                ((DataGridViewImageButtonAddCell)r.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394744516)]).LoadOtherImages(Properties.Resources.icon_delete,
                                                     Properties.Resources.icon_delete,
                                                     Properties.Resources.icon_delete);
                            }
                        }
                    }
                    else
                    {
                        // With no detail rows, the grid data is removed instead of rebuilt, and
                        // the steps below still run.
                        RemovePvDataTable();
                    }
                    // When sQxipZ2ufQ is false, only the password visibility follows chkOption;
                    // labels and the icon are left unchanged.
                    if (!sQxipZ2ufQ)
                    {
                        ShowHidePasswordText(chkOption.Checked);
                    }
                    else
                    {
                        // With an empty grid, the labels, icon and show-password box keep their
                        // current state.
                        if (PvGvDetails.RowCount > 0)
                        {
                            PvChkShowPwd.Enabled = true;
                            lblSource.Visible = true;
                            lblLocation.Visible = true;
                            picIdentityIcon.Visible = true;
                            pnlIdentityIcon.Visible = true;
                            // Cells are read by position from the first grid row, so reordering
                            // showDt's columns or the grid setup changes what these labels show.
                            lblSource.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12431603)) + System.Convert.ToString(PvGvDetails.Rows[0].Cells[7].Value);
                            lblLocation.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186663925)) + System.Convert.ToString(PvGvDetails.Rows[0].Cells[6].Value);
                            // Cells 5 and 3 give the item type and the number used for card
                            // detection in GetSecureItemImageType.
                            picIdentityIcon.Image =
                                GetSecureItemImageType(System.Convert.ToString(PvGvDetails.Rows[0].Cells[5].Value), System.Convert.ToString(PvGvDetails.Rows[0].Cells[3].Value));
                            ShowHidePasswordText(PvChkShowPwd.Checked);
                        }
                    }
                    // Reached whenever the master id was found and nothing threw, even if the
                    // table was empty and the data was removed.
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method returns false. Controls changed before the
                // failure keep their new state.
                loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294813143), ex.Message);
            }

            return retVal;
        }


        /// <summary>
        /// Gets the type of the secure item image.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="ccNumber">The cc number.</param>
        /// <returns>Image.</returns>
        private Image GetSecureItemImageType(string type, string ccNumber = "")
        {
            // Other is the result for any type that matches none of the five looked-up values.
            var ret = Properties.Resources.Other;
            try
            {
                string disPlayResult;
                // Type is compared by exact string equality against each looked-up value, so case
                // and spacing must match.
                if (type == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651418467))
                {
                    ret = Properties.Resources.Security;
                }
                else if (type == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052050651))
                {
                    // Credit_Other is set first, so if cleaning or card detection throws, the
                    // catch returns this image instead of Other.
                    ret = Properties.Resources.Credit_Other;
                    // Removes every match of a looked-up pattern from the number before detection.
                    // The default empty ccNumber stays empty; a null one makes Regex.Replace
                    // throw, which leaves Credit_Other.
                    disPlayResult = Regex.Replace(ccNumber, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213668847), String.Empty);
                    // The image from ucScanner.GetCreditCardType replaces Credit_Other once the
                    // call succeeds.
                    ret = (Bitmap)ucScanner.GetCreditCardType(disPlayResult);
                }
                else if (type == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986129424))
                {
                    ret = Properties.Resources.phone;
                }
                else if (type == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672566210))
                {
                    ret = Properties.Resources.pasword;
                }
                else if (type == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53089601))
                {
                    ret = Properties.Resources.date;
                }
                else
                {
                    ret = Properties.Resources.Other;
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and returns whatever ret held at that moment.
                loggingProcessor.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853022746), ex.Message);
            }
            return ret;
        }
        #endregion
    }
}
