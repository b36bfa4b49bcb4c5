/*
 * Fills the wizard's sensitive-personal-information combo box with information types. A type table
 * is loaded through cPersonalInformationType. When a current language is set and it is not
 * English, the loaded rows are thrown away and the table is rebuilt from a fixed list of codes,
 * with display names taken from the resource manager. The resulting table is then bound to
 * cmbPersonalInfoSensitive and its first entry is selected. Any exception is logged rather than
 * raised, so the form stays open with whatever binding had been reached.
 */
using System;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex
{
    public partial class frmPersonalInformationWizard : Form
    {
        private void LoadPersonalInformationType()
        {
            try
            {
                // Clearing the binding first means a reload starts from an empty combo. If any
                // later step throws, the combo stays unbound instead of still showing the previous
                // list.
                cmbPersonalInfoSensitive.DataSource = null;
                cPersonalInformationType oPersonalInformationType = new cPersonalInformationType();
                oPersonalInformationType.Load();
                // A null table skips binding entirely, leaving the combo empty with nothing
                // logged.
                if (oPersonalInformationType.PersonalInformationTypeTable != null)
                {
                    System.Data.DataTable oPersonalInformationTypeTable = oPersonalInformationType.PersonalInformationTypeTable;
                    // With no current language settings, the loaded rows are used unchanged.
                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        // Lower-casing makes the check case-insensitive, so "EN" or "En" also
                        // count as English and keep the loaded rows.
                        string lang_abbv = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (lang_abbv != "en")
                        {
                            // For any other language the loaded rows are dropped and replaced by
                            // the 15 rows below, whose text comes from resource keys. The table's
                            // existing columns are reused, so it must already have pi_type,
                            // pi_name and pit_type_id columns; otherwise the indexers below throw
                            // and the error is only logged.
                            oPersonalInformationTypeTable.Rows.Clear();
                            System.Data.DataRow oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "PN";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("Name");
                            // pit_type_id is stored as a string: PN gets "0", AD gets "1", AE gets
                            // "2", GN gets "3", and every other code gets "4".
                            oRow["pit_type_id"] = 0.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "AD";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("my_address");
                            oRow["pit_type_id"] = 1.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "AE";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("Email");
                            oRow["pit_type_id"] = 2.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "CC";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("CreditCard");
                            oRow["pit_type_id"] = 4.ToString();
                            // From here on, several codes share pit_type_id "4", so only the
                            // two-letter pi_type tells those rows apart.
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "CD";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("cvd_login");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "CN";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("ocuppation");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "CO";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("NameCompany");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "LP";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("CarLicensePlate");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "LU";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("username");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "PA";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("password");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "PX";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("par_explanation");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "TC";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("MyPhone");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "UF";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("pid");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "WK";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("Keyword");
                            oRow["pit_type_id"] = 4.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);

                            oRow = oPersonalInformationTypeTable.NewRow();
                            oRow["pi_type"] = "GN";
                            oRow["pi_name"] = lang.cResourceManager.LoadString("guardian");
                            // GN is added last, so it appears at the end of the list even though
                            // its id "3" is lower than the "4" of the rows before it.
                            oRow["pit_type_id"] = 3.ToString();
                            oPersonalInformationTypeTable.Rows.Add(oRow);
                        }
                    }
                    cmbPersonalInfoSensitive.DataSource = oPersonalInformationTypeTable;
                    cmbPersonalInfoSensitive.ValueMember = "Id";
                    cmbPersonalInfoSensitive.DisplayMember = "Name";
                    // Rows keep the order in which they were added, so for non-English languages
                    // index 0 selects the PN row. An empty table makes this assignment throw, and
                    // that exception is caught and logged below.
                    cmbPersonalInfoSensitive.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, under the method's name. The stack trace is lost,
                // and the caller gets no sign that loading failed.
                mLogger.WriteLog("LoadPersonalInformationType", ex.Message);
            }

        }

    }
}
