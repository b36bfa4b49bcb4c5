/*
 * Fills the cboCategories combo box of frmNewKeyword with personal-information types.
 * LoadPersonalInformationTypes loads a table through cPersonalInformationType, then picks one of
 * three outcomes from the current language abbreviation and the bIsVault flag: replace the loaded
 * rows with a built-in list, keep them, or append one extra row. It then binds the table and
 * selects the first entry. Column names and literal values come from
 * cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK, called with integer arguments. The method
 * reads the shared cGlobalSettings.oScanSettings and the form's bIsVault field, so both need their
 * intended values before it is called.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {
        /// <summary>
        /// Rebuilds the combo's list from scratch on every call. For example, a non-vault form
        /// whose language abbreviation differs from the fixed one ends with fifteen rows, and a
        /// vault form on that path ends with sixteen. When the abbreviation matches, only the
        /// loaded rows remain, plus one row in vault mode.
        /// </summary>
        private void LoadPersonalInformationTypes()
        {
            // Unbinding comes first, so if Load yields no table the method returns with the combo
            // holding no data source rather than a stale list.
            this.cboCategories.DataSource = null;
            // A fresh instance on each call means the table bound at the end is new and no rows
            // are shared with an earlier call. Load has to run before PersonalInformationTypeTable
            // is read.
            cPersonalInformationType cPersonalInformationType = new cPersonalInformationType();
            cPersonalInformationType.Load();
            // With a null table, nothing after this point runs and the combo stays unbound.
            bool flag = cPersonalInformationType.PersonalInformationTypeTable != null;
            if (flag)
            {
                DataTable personalInformationTypeTable = cPersonalInformationType.PersonalInformationTypeTable;
                // Null language settings skip both the rebuild and the vault row, so the loaded
                // table is bound unchanged.
                flag = (cGlobalSettings.oScanSettings.CurrentLangSettings != null);
                if (flag)
                {
                    // NameAbbv must be non-null here, or ToLower throws. Lower-casing makes the
                    // stored abbreviation's case irrelevant. The fetched string on the right is
                    // compared as-is with ordinal string inequality.
                    string value = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    // A differing abbreviation discards the loaded rows and substitutes the fixed
                    // list below. An equal one keeps the loaded rows and takes the else branch.
                    flag = (value != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993265852));
                    if (flag)
                    {
                        // After this clear, the table holds exactly the rows added below, whatever
                        // Load returned.
                        personalInformationTypeTable.Rows.Clear();
                        // Every fixed row follows the same pattern. NewRow gives a detached row
                        // with the table's schema, three columns are filled, and Rows.Add attaches
                        // it. The row is not part of the table, or the bound list, until it is
                        // added.
                        DataRow dataRow = personalInformationTypeTable.NewRow();
                        dataRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162686363)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143360738);
                        // The display text goes through cResourceManager.LoadString with a key, so
                        // the label follows the loaded resources. The first column, by contrast,
                        // receives fixed text.
                        dataRow[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278019118)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902523327));
                        DataRow dataRow2 = dataRow;
                        string columnName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925577717);
                        int num = 0;
                        // The number is stored in its string form, here "0". The column's DataType
                        // decides whether it stays text or is converted on assignment.
                        dataRow2[columnName] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow);
                        DataRow dataRow3 = personalInformationTypeTable.NewRow();
                        dataRow3[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035708832)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12506009);
                        dataRow3[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942037849)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489149771));
                        DataRow dataRow4 = dataRow3;
                        string columnName2 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751666255);
                        // The second row gets "1", and the third row below gets "2".
                        num = 1;
                        dataRow4[columnName2] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow3);
                        DataRow dataRow5 = personalInformationTypeTable.NewRow();
                        dataRow5[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162686363)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925526363);
                        dataRow5[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925502565)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75882821));
                        DataRow dataRow6 = dataRow5;
                        string columnName3 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035760398);
                        num = 2;
                        dataRow6[columnName3] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow5);
                        DataRow dataRow7 = personalInformationTypeTable.NewRow();
                        dataRow7[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213667047)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986129414);
                        dataRow7[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 358002541)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271641514));
                        DataRow dataRow8 = dataRow7;
                        string columnName4 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800955650);
                        // From here on, eleven consecutive rows (dataRow7 through dataRow27) all
                        // receive "4". This column therefore does not single out one row, and a
                        // lookup by its value finds several matches.
                        num = 4;
                        dataRow8[columnName4] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow7);
                        DataRow dataRow9 = personalInformationTypeTable.NewRow();
                        dataRow9[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213667047)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688371615);
                        dataRow9[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830247410)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113674864));
                        DataRow dataRow10 = dataRow9;
                        string columnName5 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417020038);
                        num = 4;
                        dataRow10[columnName5] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow9);
                        DataRow dataRow11 = personalInformationTypeTable.NewRow();
                        dataRow11[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800904080)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712791686);
                        dataRow11[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941868600)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276501186));
                        DataRow dataRow12 = dataRow11;
                        string columnName6 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -538187);
                        num = 4;
                        dataRow12[columnName6] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow11);
                        DataRow dataRow13 = personalInformationTypeTable.NewRow();
                        dataRow13[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653227012)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672566162);
                        dataRow13[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060579014)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800646556));
                        DataRow dataRow14 = dataRow13;
                        string columnName7 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734156528);
                        num = 4;
                        dataRow14[columnName7] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow13);
                        DataRow dataRow15 = personalInformationTypeTable.NewRow();
                        dataRow15[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421564879)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838673754);
                        dataRow15[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052041499)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405434094));
                        DataRow dataRow16 = dataRow15;
                        string columnName8 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638517148);
                        num = 4;
                        dataRow16[columnName8] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow15);
                        DataRow dataRow17 = personalInformationTypeTable.NewRow();
                        dataRow17[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714210943)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860243382);
                        dataRow17[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200789445)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1504834561));
                        DataRow dataRow18 = dataRow17;
                        string columnName9 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546349214);
                        num = 4;
                        dataRow18[columnName9] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow17);
                        DataRow dataRow19 = personalInformationTypeTable.NewRow();
                        dataRow19[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198940425)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860243368);
                        dataRow19[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942037849)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236838374));
                        DataRow dataRow20 = dataRow19;
                        string columnName10 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521703064);
                        num = 4;
                        dataRow20[columnName10] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow19);
                        DataRow dataRow21 = personalInformationTypeTable.NewRow();
                        dataRow21[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028167784)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118699213);
                        dataRow21[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521808332)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156664486));
                        DataRow dataRow22 = dataRow21;
                        string columnName11 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957420291);
                        num = 4;
                        dataRow22[columnName11] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow21);
                        DataRow dataRow23 = personalInformationTypeTable.NewRow();
                        dataRow23[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143389384)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929684775);
                        dataRow23[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692146248)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253067521));
                        DataRow dataRow24 = dataRow23;
                        string columnName12 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126627323);
                        num = 4;
                        dataRow24[columnName12] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow23);
                        DataRow dataRow25 = personalInformationTypeTable.NewRow();
                        dataRow25[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830234356)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941859608);
                        dataRow25[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999989835)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521818711));
                        DataRow dataRow26 = dataRow25;
                        string columnName13 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539871546);
                        num = 4;
                        dataRow26[columnName13] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow25);
                        DataRow dataRow27 = personalInformationTypeTable.NewRow();
                        dataRow27[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918819468)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970907052);
                        dataRow27[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126576747)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41180790));
                        DataRow dataRow28 = dataRow27;
                        string columnName14 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579325948);
                        num = 4;
                        dataRow28[columnName14] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow27);
                        DataRow dataRow31 = personalInformationTypeTable.NewRow();
                        dataRow31[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126548841)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692139394);
                        dataRow31[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999989835)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413745993));
                        DataRow dataRow32 = dataRow31;
                        string columnName16 = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056104477);
                        // The last fixed row gets "3". In insertion order the values run 0, 1, 2,
                        // eleven 4s, then 3. Nothing in this method sorts them, so the combo lists
                        // them in that order.
                        num = 3;
                        dataRow32[columnName16] = num.ToString();
                        personalInformationTypeTable.Rows.Add(dataRow31);
                        // Vault mode appends a sixteenth row after the fixed list.
                        bool flag2 = this.bIsVault;
                        if (flag2)
                        {
                            DataRow dataRow33 = personalInformationTypeTable.NewRow();
                            // Only two columns are set on this row, so its other columns keep
                            // their defaults. The value is assigned as the int 16 rather than a
                            // string. DataRow converts it to the column's DataType and throws if
                            // that conversion fails.
                            dataRow33[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734110846)] = 16;
                            dataRow33[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546413838)] = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627829633));
                            personalInformationTypeTable.Rows.Add(dataRow33);
                        }
                    }
                    else
                    {
                        // The abbreviation matched, so the loaded rows are kept. Vault mode
                        // appends one row to them.
                        bool flag2 = this.bIsVault;
                        if (flag2)
                        {
                            DataRow dataRow34 = personalInformationTypeTable.NewRow();
                            // The int 0 goes into this column. The display column receives the
                            // fetched string directly rather than through
                            // cResourceManager.LoadString, so its text does not depend on the
                            // loaded resources.
                            dataRow34[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312630605)] = 0;
                            dataRow34[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701451135)] = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90026441);
                            personalInformationTypeTable.Rows.Add(dataRow34);
                        }
                    }
                }
                // Binding happens after all row changes, so the combo reads the finished table.
                this.cboCategories.DataSource = personalInformationTypeTable;
                // This changes the control's own Name property, not a binding setting. Code that
                // finds the control by name sees the new value.
                this.cboCategories.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561784193);
                // DisplayMember is set after DataSource and picks the column whose text the combo
                // shows. ValueMember is not set in this method.
                this.cboCategories.DisplayMember = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12498521);
                // Selecting index 0 requires at least one item. Setting it on an empty list raises
                // ArgumentOutOfRangeException. The rebuild path always supplies rows, and a vault
                // form on the else branch always has its extra row. A non-vault form on the else
                // branch, or one with no language settings, depends on Load having returned rows.
                this.cboCategories.SelectedIndex = 0;
            }
        }
    }
}
