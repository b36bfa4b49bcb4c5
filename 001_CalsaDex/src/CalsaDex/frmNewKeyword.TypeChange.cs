/*
 * When the selected category changes, this handler lays out the dialog's comment box and label,
 * then sets the placeholder ("watermark") text of the keyword box to match the selected category
 * and the current language. The layout step runs on every selection. The watermark step runs only
 * when there is a selected row and the language settings are present. The selected row's first
 * column is compared against a chain of looked-up strings, and the first match picks a watermark.
 * For many matches, the wording also depends on whether the current language's lowercased
 * abbreviation equals another looked-up string.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {
        /// <summary>
        /// Runs on each selection change of cboCategories, including a change to no selection. It
        /// reads the layout from the combo's display text and the watermark from the bound row, so
        /// the two decisions can come from different sources.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The display text is compared with a localized resource string using ordinal,
            // case-sensitive equality. Only this one category shows the comment box.
            if (cboCategories.Text == lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198805039)))
            {
                // Showing the comment box needs room, so the label and keyword box are pushed down
                // by 40 pixels from wherever they sit now. For example, a keyword box at Y = 108
                // moves to Y = 148.
                txtComment.Visible = true;
                lblComment.Location = new System.Drawing.Point(lblComment.Location.X, lblComment.Location.Y + 40);
                txtKeyword.Location = new System.Drawing.Point(txtKeyword.Location.X, txtKeyword.Location.Y + 40);
            }
            else
            {
                // Every other category hides the comment box and puts the label at Y = 150 and the
                // keyword box at Y = 148, whatever their previous positions were.
                txtComment.Visible = false;
                lblComment.Location = new System.Drawing.Point(lblComment.Location.X, 150);
                txtKeyword.Location = new System.Drawing.Point(txtKeyword.Location.X, 148);
            }
            // SelectedIndex is -1 when nothing is selected, and indexing Items with it would
            // throw. The layout above has already been applied, but the watermark keeps its
            // previous value.
            if (cboCategories.SelectedIndex == -1)
                return;
            // The item must be a DataRowView, meaning the combo is bound to a DataTable or
            // DataView; any other item type throws InvalidCastException here. Column 0 of the row
            // is the key compared below, and a DBNull value becomes an empty string through
            // ToString().
            string _KeywordName = ((DataRowView)cboCategories.Items[cboCategories.SelectedIndex]).Row.ItemArray[0].ToString();
            // Without current language settings no watermark is chosen, so the keyword box keeps
            // its previous text.
            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
            {
                // Lowercased with the current culture before every language comparison below. A
                // looked-up comparison value that contains uppercase letters can therefore never
                // match. A null NameAbbv would throw NullReferenceException here.
                string langNameAbbv = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                // The branches are tested top to bottom and only the first match runs, so a key
                // equal to two lookups always takes the earlier branch. Every comparison uses
                // ordinal string equality.
                if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 548976046))
                {
                    // In this branch and the other two-way branches, a language that differs from
                    // the looked-up abbreviation gets a three-part banner: a resource string, a
                    // looked-up separator, and a second resource string. The matching language
                    // gets a two-part banner instead.
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148829078))
                    {
                        // The resource strings are loaded again on every selection change rather
                        // than cached, so a change of the resource manager's language shows up the
                        // next time a category is picked.
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017638570)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41097278) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156661322));
                    }
                    else
                    {
                        // The two-part form has only one resource lookup followed by a looked-up
                        // string, with no trailing resource text.
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 578992826)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78157564);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827274972))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103091145))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24271839)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471604789);
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 187105527)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236781011);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623793245))
                {
                    // Some categories, such as this one, ignore the language and always get a
                    // single two-part banner.
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298745798)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521819527);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414029516))
                {
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604842442)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604843562);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -618223))
                {
                    // Each two-way branch compares against its own looked-up abbreviation, so
                    // different categories can single out different languages.
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417099658))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236835266)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860331672) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712585744));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41177776)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1733862556);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637261033))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735551900))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1191025136)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830019784);
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637004083)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136687243);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002463083))
                {
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925779123)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830019836);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521817314))
                {
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735309778)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1733844958);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381993706))
                {
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964079985)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575320879);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418982861))
                {
                    // Same three-part versus two-part choice as the other language-dependent
                    // branches. Only the keys passed to the lookup differ.
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999990487))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827556142)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957557963) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712523126));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916290864)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692392588);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118872272))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -593223))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957638213)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136799717) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -870885));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772644406)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162944137);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253337817))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986886451))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828009727)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12432385) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627428311));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434507558)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422367542);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800900578))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714181601))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413743103)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434948524) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964077599));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002715821)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521170046);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294723193))
                {
                    // Another category whose banner does not depend on the language.
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364635396)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637005921);
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103114839))
                {
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688396303))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985860584)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434948524) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942316209));
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163920940)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199206203);
                    }
                }
                else if (_KeywordName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929684881))
                {
                    // The last category-specific branch. Its three-part-style test produces only
                    // two parts on either side: a resource string plus a looked-up suffix.
                    if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405679402))
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827556142)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294992509);
                    }
                    else
                    {
                        txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916290864)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918560938);
                    }
                }
                else if (langNameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118708041))
                {
                    // This is the only branch that also sets txtComment's watermark. Every earlier
                    // branch leaves the comment box's placeholder as it was, even when the layout
                    // step above made that box visible.
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129557396)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546479958) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575321249));
                    // The comment banner uses the same three-part pattern as the keyword banner: a
                    // resource string, a looked-up middle string, and a second resource string.
                    txtComment.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575319413)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187270368) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120045036));
                }
                else
                {
                    // For the matching language the fallback sets only the keyword banner, in the
                    // two-part form, and leaves the comment banner untouched.
                    txtKeyword.WatermarkBanner = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917541682)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772642726);
                }
            }
        }
    }
}
