/*
 * Runs the data export behind the export button on the settings control. It first checks which
 * rows of the dtgDataFormat grid are ticked and whether any ticked row has a positive count, then
 * shows a trial-version notice or asks for the vault master password before any data is read.
 * After that it asks for a target file and an archive password, opens the SQLite database and, for
 * every ticked grid row, reads that item's rows from each vault table that exists. Each table is
 * decrypted and collected into a per-item DataSet, which one shared cLogWriter writes out as XML.
 * The log writer's header goes out once before the first item, captions are set on it as matching
 * tables are found, and its footer goes out only if the header succeeded. ZipFiles then packs the
 * output with the archive password, and any exception along the way is caught and written to
 * oLogger under a fixed tag.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using CalsaDex.lang;

using ElreTia;

namespace CalsaDex.UserControls
{
    [PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]

    //-----------------------------------------------
    public partial class ucSettings : System.Windows.Forms.UserControl
    {
        //-----------------------------------------------
        private void btnDataExport_Click(object sender, EventArgs e)
        {
            // Everything, including the dialogs, the database work and the zip step, runs inside
            // this try, so any exception ends the export and goes only to the error log below;
            // this method shows no message box for it.
            try
            {
                // Becomes true as soon as any grid row has its checkbox in column 0 ticked,
                // whether or not that row has data to export.
                bool lHaveTopChecked = false;
                // Becomes true only for a ticked row whose column 3 count is above zero. Because
                // it is only set inside the ticked branch, it can never be true while
                // lHaveTopChecked is false.
                bool lIsBottomAllChecked = false;

                //-----------------------------------------------
                for (int i = 0; i < dtgDataFormat.RowCount; i++)
                {

                    // Convert.ToBoolean returns false for a null cell value, so a row whose
                    // checkbox was never touched counts as unticked rather than throwing.
                    if (Convert.ToBoolean(dtgDataFormat.Rows[i].Cells[0].Value)) //checkbox true
                    {
                        // This is set before the count is checked, so a ticked row with a zero or
                        // empty count still marks that something was selected. The third message
                        // below relies on this to tell "selected but empty" apart from "nothing
                        // selected".
                        lHaveTopChecked = true; //set to true

                        // Convert.ToInt64 turns a null cell into 0, so a row with no count, such
                        // as a file-type row, never sets the second flag. For example, ticked rows
                        // with counts 0 and 5 give true/false after the first row and true/true
                        // after the second.
                        if (Convert.ToInt64(dtgDataFormat.Rows[i].Cells[3].Value) > 0) //check count, file type doesn't have a count
                        {
                            lIsBottomAllChecked = true; //set to true
                            // Once a ticked row with a positive count is found, both flags are
                            // true and no later row can change them, so the scan can stop early.
                            break;
                        }

                    }

                }

                //-----------------------------------------------
                if (!IsAnyDataFormatChecked())
                {
                    // This helper check runs before the two flags are looked at, so its message
                    // wins whenever it reports that nothing in the format grid is checked, even if
                    // the loop above found a ticked row.
                    cMessageBox.Show(cResourceManager.LoadString("IDS_DATAEXPORTMAKESELECT"), cGlobal.GetProductName(),
                                                 cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
                //-----------------------------------------------
                else if (!lHaveTopChecked && !lIsBottomAllChecked)
                {
                    // Since the second flag implies the first, this branch is effectively taken
                    // when the helper reports a selection but no grid row had column 0 ticked.
                    cMessageBox.Show(cResourceManager.LoadString("IDS_DATAEXPORTNOINFO"), cGlobal.GetProductName(),
                                                 cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
                //-----------------------------------------------
                else if (lHaveTopChecked && !lIsBottomAllChecked)
                {
                    // Reached when at least one row is ticked but every ticked row has a zero or
                    // missing count, so there is nothing to export for them. The user is told
                    // instead of getting an empty archive.
                    cMessageBox.Show(cResourceManager.LoadString("IDS_DATAEXPORTONLYPARTIAL"), cGlobal.GetProductName(),
                                                 cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
                //-----------------------------------------------
                else
                {
                    //-----------------------------------------------
                    // If license not valid direct user to buy license else make message box for license
                    //-----------------------------------------------

                    if (cGlobal.IsTrialVersion) //not licensed
                    {
                        // Starts as None so the check below depends only on what the message box
                        // returns.
                        DialogResult msgResult = DialogResult.None;

                        // The notice offers only an OK button. Navigation below still happens for
                        // any result except Cancel, so closing the box by other means also moves
                        // the user on unless it reports Cancel.
                        msgResult = cMessageBox.Show(cResourceManager.LoadString("IDS_DATAEXPORTNOREGISTER"), cGlobal.GetProductName(),
                                                  cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);

                        if (msgResult != DialogResult.Cancel)
                        {
                            // The main form reference is filled lazily from this control's parent.
                            // If the parent is not a frmMains, the cast throws and the outer catch
                            // logs it, so no navigation happens.
                            if (oMainForm == null)
                            {
                                oMainForm = (frmMains)this.Parent;
                            }

                            // Passes null for both sender and event arguments. The call itself
                            // decides where the user is taken; this method adds no destination of
                            // its own.
                            oMainForm.NavigationItemChanged(null, null);
                        }

                        // A trial version always stops here, whatever the user answered, so no
                        // database is opened and no file is written.
                        return;
                    }

                    //-----------------------------------------------
                    //-----------------------------------------------
                    //license is valid
                    //-----------------------------------------------
                    //-----------------------------------------------
                    DialogResult lResult = System.Windows.Forms.DialogResult.Abort;

                    //-----------------------------------------------
                    // Personal Information Vault / Check for Master Password
                    //-----------------------------------------------
                    cPersonalInformationVault oPIV = new cPersonalInformationVault();

                    // The vault is loaded only to find out whether a master password already
                    // exists. The export itself later reads the database through cData, not
                    // through this object.
                    oPIV.Load();

                    // A non-null master table with at least one row is treated as "master password
                    // exists". Both a missing table and an empty one fall through to the
                    // create-password question.
                    if (oPIV.VaultMasterTable != null && oPIV.VaultMasterTable.Rows.Count != 0)
                    {
                        frmResetMasterPwd rfrmResetMasterPwd = new frmResetMasterPwd();
                        // The reset form is shown through the main form, and its DialogResult is
                        // read once it is dismissed. Only an OK result lets the export continue
                        // past the check further down.
                        oMainForm.ShowExternalForm(rfrmResetMasterPwd, true);

                        // Any result other than OK, for example Cancel or Abort, leaves lResult so
                        // that the export is skipped.
                        lResult = rfrmResetMasterPwd.DialogResult;
                    }
                    else //no master password yet
                    {
                        // With no master password yet, the user is offered the chance to create
                        // one first. Declining means no export, because the export always requires
                        // a confirmed master password.
                        DialogResult lCreateResult = cMessageBox.Show(cResourceManager.LoadString("IDS_PIVCREATEMASTERPWD"), cGlobal.GetProductName(),
                                                  cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);

                        if (DialogResult.Yes == lCreateResult)
                        {
                            // The two constructor flags are passed as false for this use. The
                            // wizard's own DialogResult is then treated the same as a confirmed
                            // password.
                            frmPersonalInformationWizard rfrmWizard = new frmPersonalInformationWizard(false, false);
                            rfrmWizard.StartPosition = FormStartPosition.CenterParent;
                            oMainForm.ShowExternalForm(rfrmWizard, true);

                            // An OK from the wizard counts as a freshly set master password and
                            // lets the export go ahead in the same run.
                            lResult = rfrmWizard.DialogResult;
                        }
                        else
                        {
                            // Answering No sets Abort explicitly, so the OK test below fails and
                            // the method ends without asking for a file.
                            lResult = System.Windows.Forms.DialogResult.Abort;
                        }
                    }

                    // The vault object is released here on every path of the password check,
                    // before any file dialog opens. Nothing after this point uses it.
                    oPIV.Dispose();
                    oPIV = null;

                    //-----------------------------------------------
                    //-----------------------------------------------
                    if (lResult == System.Windows.Forms.DialogResult.OK) //master password confirmed **continue with export
                    {
                        //-----------------------------------------------
                        cLogWriter oLog = new cLogWriter();

                        // The filter comes from the resource file, so the allowed extensions
                        // follow the current language resources rather than being fixed here.
                        SaveFileDialog lSaveFileDialog = new SaveFileDialog();
                        lSaveFileDialog.Filter = cResourceManager.LoadString("IDS_XMLFILE");
                        // The suggested file name is a resource string with the IDS_BBSTIME text
                        // removed and then every colon stripped, since Windows does not allow ':'
                        // in file names. For example, a suggested name such as "Export 10:45"
                        // would become "Export 1045".
                        lSaveFileDialog.FileName = cResourceManager.LoadString("IDS_EXPORTEDFILENAME")
                            .Replace(cResourceManager.LoadString("IDS_BBSTIME"), string.Empty)
                            .Replace(":", string.Empty);

                        //-----------------------------------------------
                        if (DialogResult.OK == lSaveFileDialog.ShowDialog())
                        {
                            //-----------------------------------------------
                            string lFullFilePath = "";
                            // lFilePath and lFileName are only set once both dialogs have
                            // succeeded, and they name the folder and the file that the log writer
                            // and ZipFiles use.
                            string lFilePath, lFileName;

                            // The full path as chosen, extension included, is kept for ZipFiles
                            // and for the success message.
                            lFullFilePath = lSaveFileDialog.FileName;

                            //-----------------------------------------------
                            frmPassword rfrmPassword = new frmPassword(oMainForm.Location, this.Size);
                            // The "apply for all" option of the shared password form is turned off
                            // because only one archive password is being asked for here.
                            rfrmPassword.ShowApplyForAll = false;

                            oMainForm.ShowExternalForm(rfrmPassword, true);

                            // Only Abort cancels at this point. Any other result, including OK
                            // with an empty password, goes on with whatever Password holds.
                            if (rfrmPassword.DialogResult == System.Windows.Forms.DialogResult.Abort)
                            {
                                return;
                            }

                            // This is the archive password. It is used only when ZipFiles is
                            // called at the end and plays no part in decrypting the vault data.
                            string lXMLFilePassword = rfrmPassword.Password;

                            // The password form is disposed right after its Password has been
                            // copied to the local string.
                            rfrmPassword.Dispose();
                            rfrmPassword = null;

                            //-----------------------------------------------
                            lFilePath = Path.GetDirectoryName(lFullFilePath);
                            // The working file name keeps the chosen base name but replaces the
                            // extension with the IDS_ZIP resource text. For example,
                            // "C:\Out\MyData.xml" gives the folder "C:\Out" and a name of "MyData"
                            // followed by that text.
                            lFileName = Path.GetFileNameWithoutExtension(lFullFilePath) + cResourceManager.LoadString("IDS_ZIP");

                            // Pointing the log writer at the chosen folder and derived name makes
                            // the XML output land where ZipFiles is later told to look, through
                            // the same lFileName.
                            oLog.LogFilePath = lFilePath;
                            oLog.LogFileName = lFileName;

                            // cData owns the SQLite connection that every adapter below is built
                            // on. That connection is closed only after ZipFiles returns.
                            cData lcData = new cData();

                            // A missing database is created before opening, so OpenDatabase has a
                            // file. A fresh database has none of the vault tables, which makes
                            // every IsTableExists check below false, so no item produces XML.
                            if (!lcData.IsDatabaseExists())
                            {
                                lcData.CreateDatabase();
                            }

                            // If the database cannot be opened, the whole gathering block is
                            // skipped. Execution still goes on to ZipFiles and CloseDatabase after
                            // it.
                            if (lcData.OpenDatabase())
                            {
                                // ldtTemp is replaced with a new DataTable for every table read,
                                // because each filled table is handed to the item's DataSet and
                                // must not be refilled.
                                DataTable ldtTemp;
                                DataSet ldsXML;
                                SQLiteDataAdapter lDataAdapter = null;

                                // Tracks whether the XML header has been written, so it is written
                                // at most once per export no matter how many rows are ticked.
                                bool lCreatedXMLHeader = false;
                                // Holds the result of writing the footer. It stays false when no
                                // header was written, because the footer is then never attempted.
                                bool lWriteXMLFooter = false;

                                //-----------------------------------------------
                                cDecrypt oDecrypt = new cDecrypt();
                                // The decryptor uses the vault password held in
                                // ElreTia.cGlobal, not the archive password entered above.
                                oDecrypt.Password = ElreTia.cGlobal.sVaultPassword;
                                // Decryption is started once for the whole export and stopped
                                // after the grid loop. Every decryptTable call below uses this
                                // same started decryptor.
                                oDecrypt.StartDecrypt();

                                // The grid is walked again from the top. This time the row index
                                // drives the data read, and each ticked row becomes one item in
                                // the XML output.
                                for (int i = 0; i < dtgDataFormat.RowCount; i++)
                                {
                                    // A new DataSet is made for every grid row, even unticked
                                    // ones, and disposed at the end of each pass. That way the
                                    // tables found for one item never appear in the next item's
                                    // XML.
                                    ldsXML = new DataSet();

                                    //-----------------------------------------------
                                    //Check value of variable
                                    if (Convert.ToBoolean(dtgDataFormat.Rows[i].Cells[0].Value) == true)
                                    {
                                        // lItemRef is the key that every vault query below filters
                                        // on.
                                        int lItemRef;
                                        string lTitle, lProfile;

                                        // Column 1 holds the item reference. Converting it to int
                                        // means the value put into each SELECT text is always a
                                        // plain number, and a non-numeric cell throws into the
                                        // outer catch.
                                        lItemRef = Convert.ToInt32(dtgDataFormat.Rows[i].Cells[1].Value);

                                        // Title and profile each join a localized label with the
                                        // text of grid columns 2 and 4, and both make up the
                                        // heading passed to CreateLogXmlFile for this item.
                                        lTitle = cResourceManager.LoadString("IDS_ITEMTYPE") + Convert.ToString(dtgDataFormat.Rows[i].Cells[2].Value);
                                        lProfile = cResourceManager.LoadString("IDS_PROFILENAME") + Convert.ToString(dtgDataFormat.Rows[i].Cells[4].Value);

                                        //-----------------------------------------------
                                        if (lCreatedXMLHeader == false)
                                        {
                                            // The header is written at the first ticked row. If
                                            // WriteXMLHeader reports false, the flag stays false,
                                            // the next ticked row tries again, and the footer is
                                            // skipped unless some attempt succeeds.
                                            lCreatedXMLHeader = oLog.WriteXMLHeader();
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Credit Card
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_CREDITCARD))
                                        {
                                            // A new table is used for each source so it keeps its
                                            // own schema. Once added to ldsXML it is disposed
                                            // along with that DataSet.
                                            ldtTemp = new DataTable();

                                            // Every table query has the same shape: all columns of
                                            // one vault table, filtered on ItemReference equal to
                                            // the ticked row's reference. The adapter is disposed
                                            // on leaving the using block, while the shared
                                            // connection stays open.
                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_CreditCard WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                // Only tables that returned rows are decrypted and
                                                // added. An item whose tables are all empty adds
                                                // nothing to ldsXML, so no XML is written for it.
                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Decryption goes through decryptTable with the
                                                    // shared decryptor, before the table name is set and
                                                    // before the table is added to the DataSet.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    // The TableName set here is what tells the tables
                                                    // apart inside the DataSet that is passed to the log
                                                    // writer.
                                                    ldtTemp.TableName = "Credit Card";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Drive Locations
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_DRIVELOCATION))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_DriveLocation WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Drive location rows follow the same path as credit
                                                    // card rows: fill, skip if empty, decrypt, name,
                                                    // add.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Drive Location";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Email Messages
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_EMAILINFOLOCATION))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_EmailInfoLocation WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Email message rows are decrypted and added
                                                    // unchanged, with the table name used as their
                                                    // label.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Email Message";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Browser Credit Cards
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists("PersonalInformationVault_BrowserCreditCard"))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_BrowserCreditCard WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Browser Credit Card";
                                                    // The card number column is renamed to
                                                    // Credit_Card_Number after decryption and before the
                                                    // table is added. Columns["CardNumber"] returns null
                                                    // if that column is missing, and the property access
                                                    // then throws into the outer catch, ending the
                                                    // export.
                                                    ldtTemp.Columns["CardNumber"].ColumnName = "Credit_Card_Number";
                                                    ldsXML.Tables.Add(ldtTemp);

                                                    // These captions go onto the shared log writer only
                                                    // when browser card rows exist. Because the writer
                                                    // is reused for every item, they stay set for all
                                                    // later items in the same export.
                                                    oLog.GCC_Credit_Card_Number = cResourceManager.LoadString("IDS_GCC_CREDITCARDNUMBER");
                                                    oLog.GCC_Credit_Card_Owner = cResourceManager.LoadString("IDS_GCC_CREDITCARDOWNER");
                                                    oLog.GCC_Expiration_Date = cResourceManager.LoadString("IDS_GCC_EXPIRATIONDATE");
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Browser Passwords
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists("PersonalInformationVault_BrowserPassword"))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_BrowserPassword WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Browser password rows are decrypted and added with
                                                    // no column changes.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Browser Password";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Browser Autofill Credit Cards
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists("PersonalInformationVault_BrowserAutofillCard"))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_BrowserAutofillCard WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Browser Autofill Card";
                                                    // Autofill cards get the same rename as browser
                                                    // cards, so both tables carry the card number under
                                                    // Credit_Card_Number.
                                                    ldtTemp.Columns["CardNumber"].ColumnName = "Credit_Card_Number";
                                                    ldsXML.Tables.Add(ldtTemp);

                                                    // Autofill cards set the same three card captions as
                                                    // browser cards, so whichever of the two tables is
                                                    // found last leaves identical values behind.
                                                    oLog.GCC_Credit_Card_Number = cResourceManager.LoadString("IDS_GCC_CREDITCARDNUMBER");
                                                    oLog.GCC_Credit_Card_Owner = cResourceManager.LoadString("IDS_GCC_CREDITCARDOWNER");
                                                    oLog.GCC_Expiration_Date = cResourceManager.LoadString("IDS_GCC_EXPIRATIONDATE");
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Browser Autofill
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists("PersonalInformationVault_BrowserAutofill"))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_BrowserAutofill WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Browser autofill rows are decrypted and added as
                                                    // read, with no renaming.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Browser Autofill";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // File System Locations
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_FILESYSTEMLOCATION))
                                        {
                                            ldtTemp = new DataTable();
                                            // The SQL text is built into a local here, but it is
                                            // the same ItemReference filter used for the other
                                            // tables.
                                            string lSQL = "SELECT * FROM PersonalInformationVault_FileSystemLocation WHERE ItemReference=" + lItemRef;

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter(lSQL, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // For file system locations the raw table is not
                                                    // exported. Instead a fixed nine-column projection
                                                    // is built. Columns.Add with only a name creates
                                                    // string columns, and each value is copied with
                                                    // ToString, so DBNull becomes an empty string.
                                                    DataTable ldtTemp2 = new DataTable();
                                                    ldtTemp2.Columns.Add("ItemType");
                                                    ldtTemp2.Columns.Add("ItemReference");
                                                    ldtTemp2.Columns.Add("Location");
                                                    ldtTemp2.Columns.Add("Value");
                                                    ldtTemp2.Columns.Add("ImageFilePath");
                                                    ldtTemp2.Columns.Add("HasImageContent");
                                                    ldtTemp2.Columns.Add("IsImageRemoved");
                                                    ldtTemp2.Columns.Add("ImageName");
                                                    ldtTemp2.Columns.Add("HasBlobContent");

                                                    // Both tables get the same name, but only the
                                                    // projection ldtTemp2 is added to the DataSet; the
                                                    // raw table is only read from.
                                                    ldtTemp.TableName = "File System Location";
                                                    ldtTemp2.TableName = "File System Location";

                                                    // Each raw row produces exactly one projected row,
                                                    // so the projection has the same row count as the
                                                    // query result.
                                                    foreach (System.Data.DataRow x in ldtTemp.Rows)
                                                    {
                                                        DataRow ldrTemp = ldtTemp2.NewRow();

                                                        // Location is first filled from the default column
                                                        // and is only overwritten below when a non-English
                                                        // language setting picks a localized column.
                                                        ldrTemp["ItemReference"] = x["ItemReference"].ToString();
                                                        ldrTemp["Location"] = x["Location"].ToString();

                                                        // The localized column is chosen from the
                                                        // lower-cased abbreviation of the current scan
                                                        // language. When no language settings exist, the
                                                        // English Location value is kept.
                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                        {
                                                            // ToLower makes the comparisons with the cGlobal
                                                            // language codes case-insensitive on the settings
                                                            // side.
                                                            string lLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                                                            if (lLangAbbv != cGlobal.cGLOBAL_CODE_EN)
                                                            {
                                                                switch (lLangAbbv)
                                                                {
                                                                    case cGlobal.cGLOBAL_CODE_EN:
                                                                        ldrTemp["Location"] = x["Location"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_DUTCH:
                                                                        // Each language code maps to its own Location
                                                                        // column. For example, the Dutch code reads
                                                                        // LocatieNL, and the Portuguese code reads
                                                                        // LocationGPO.
                                                                        ldrTemp["Location"] = x["LocatieNL"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_GERMAN:
                                                                        ldrTemp["Location"] = x["LocationGR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_FRENCH:
                                                                        ldrTemp["Location"] = x["LocationFR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_SPANISCH:
                                                                        ldrTemp["Location"] = x["LocationSP"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_ITALIAN:
                                                                        ldrTemp["Location"] = x["LocationIT"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_RUSSIAN:
                                                                        ldrTemp["Location"] = x["LocationRU"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_PORTUGESE:
                                                                        ldrTemp["Location"] = x["LocationGPO"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_BULGARIAN:
                                                                        ldrTemp["Location"] = x["LocationBG"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_CANADIANFRENCH:
                                                                        ldrTemp["Location"] = x["LocationCFR"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_AUSTRALIAENGLISH:
                                                                        ldrTemp["Location"] = x["LocationAUE"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_SWEDISH:
                                                                        ldrTemp["Location"] = x["LocationSW"].ToString();
                                                                        break;

                                                                    // An abbreviation not listed here keeps the Location
                                                                    // value already copied, so an unknown language falls
                                                                    // back to the default column.
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ldrTemp["Location"] = x["Location"].ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ldrTemp["Location"] = x["Location"].ToString();
                                                        }

                                                        // The source column Type is exported under the name
                                                        // ItemType.
                                                        ldrTemp["ItemType"] = x["Type"].ToString();
                                                        ldrTemp["HasImageContent"] = x["HasImageContent"].ToString();
                                                        ldrTemp["ImageFilePath"] = x["ImageFilePath"].ToString();
                                                        ldrTemp["IsImageRemoved"] = x["IsImageRemoved"].ToString();
                                                        ldrTemp["ImageName"] = x["ImageName"].ToString();
                                                        ldrTemp["HasBlobContent"] = x["HasBlobContent"].ToString();
                                                        // The file value is stored in FileValue in the
                                                        // database but exported under the common name Value,
                                                        // matching the Outlook and registry projections.
                                                        ldrTemp["Value"] = x["FileValue"].ToString();

                                                        ldtTemp2.Rows.Add(ldrTemp);
                                                    }

                                                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                    {
                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != cGlobal.cGLOBAL_CODE_EN)
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                        else
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                    }

                                                    // Only the projected table is added. Its column set
                                                    // is fixed by the Columns.Add calls above, whatever
                                                    // extra columns the raw table has.
                                                    ldsXML.Tables.Add(ldtTemp2);
                                                    ldtTemp2 = null;

                                                    // The file system captions are set on the shared log
                                                    // writer only when at least one file system row
                                                    // exists for some item.
                                                    oLog.FS_Location = cResourceManager.LoadString("IDS_FS_LOCATION");
                                                    oLog.FS_Type = cResourceManager.LoadString("IDS_FS_TYPE");
                                                    oLog.FS_Value = cResourceManager.LoadString("IDS_FS_VALUE");
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Outlook
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_OUTLOOK))
                                        {
                                            ldtTemp = new DataTable();
                                            string lSQL = "SELECT * FROM PersonalInformationVault_Outlook WHERE ItemReference=" + lItemRef;

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter(lSQL, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Outlook rows use a fixed sixteen-column projection
                                                    // built the same way. Every column is a string
                                                    // column, and DBNull values end up as empty strings.
                                                    DataTable ldtTemp2 = new DataTable();
                                                    ldtTemp2.Columns.Add("ItemType");
                                                    ldtTemp2.Columns.Add("ItemReference");
                                                    ldtTemp2.Columns.Add("Location");
                                                    ldtTemp2.Columns.Add("Value");
                                                    ldtTemp2.Columns.Add("ImageFilePath");
                                                    ldtTemp2.Columns.Add("AttachmentFile");
                                                    ldtTemp2.Columns.Add("Subject");
                                                    ldtTemp2.Columns.Add("Sender");
                                                    ldtTemp2.Columns.Add("ProfileName");
                                                    ldtTemp2.Columns.Add("Folder");
                                                    ldtTemp2.Columns.Add("Receiver");
                                                    ldtTemp2.Columns.Add("ReceivedDate");
                                                    ldtTemp2.Columns.Add("EntryId");
                                                    ldtTemp2.Columns.Add("StoreId");
                                                    ldtTemp2.Columns.Add("AttachmentIndex");
                                                    ldtTemp2.Columns.Add("ImageName");

                                                    ldtTemp.TableName = "Outlook";
                                                    ldtTemp2.TableName = "Outlook";

                                                    // The Outlook projection copies rows one to one,
                                                    // with the same Location language selection as the
                                                    // file system block.
                                                    foreach (System.Data.DataRow x in ldtTemp.Rows)
                                                    {
                                                        DataRow ldrTemp = ldtTemp2.NewRow();

                                                        ldrTemp["ItemReference"] = x["ItemReference"].ToString();
                                                        ldrTemp["Location"] = x["Location"].ToString();

                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                        {
                                                            // The same lower-cased language abbreviation picks
                                                            // the localized Location column for Outlook rows.
                                                            string lLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                                                            if (lLangAbbv != cGlobal.cGLOBAL_CODE_EN)
                                                            {
                                                                switch (lLangAbbv)
                                                                {
                                                                    case cGlobal.cGLOBAL_CODE_EN:
                                                                        ldrTemp["Location"] = x["Location"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_DUTCH:
                                                                        ldrTemp["Location"] = x["LocatieNL"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_GERMAN:
                                                                        ldrTemp["Location"] = x["LocationGR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_FRENCH:
                                                                        ldrTemp["Location"] = x["LocationFR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_SPANISCH:
                                                                        ldrTemp["Location"] = x["LocationSP"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_ITALIAN:
                                                                        ldrTemp["Location"] = x["LocationIT"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_RUSSIAN:
                                                                        ldrTemp["Location"] = x["LocationRU"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_PORTUGESE:
                                                                        ldrTemp["Location"] = x["LocationGPO"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_BULGARIAN:
                                                                        ldrTemp["Location"] = x["LocationBG"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_CANADIANFRENCH:
                                                                        ldrTemp["Location"] = x["LocationCFR"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_AUSTRALIAENGLISH:
                                                                        ldrTemp["Location"] = x["LocationAUE"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_SWEDISH:
                                                                        ldrTemp["Location"] = x["LocationSW"].ToString();
                                                                        break;

                                                                    // Unknown language codes fall through and keep the
                                                                    // default Location value.
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ldrTemp["Location"] = x["Location"].ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ldrTemp["Location"] = x["Location"].ToString();
                                                        }

                                                        // Unlike file system rows, the Outlook value is read
                                                        // from a column already named Value.
                                                        ldrTemp["ItemType"] = x["Type"].ToString();
                                                        ldrTemp["Value"] = x["Value"].ToString();
                                                        ldrTemp["ImageFilePath"] = x["ImageFilePath"].ToString();
                                                        ldrTemp["AttachmentFile"] = x["AttachmentFile"].ToString();
                                                        ldrTemp["Sender"] = x["Sender"].ToString();
                                                        ldrTemp["Subject"] = x["Subject"].ToString();
                                                        ldrTemp["Sender"] = x["Sender"].ToString();
                                                        ldrTemp["Folder"] = x["Folder"].ToString();
                                                        ldrTemp["ProfileName"] = x["ProfileName"].ToString();
                                                        ldrTemp["Receiver"] = x["Receiver"].ToString();
                                                        ldrTemp["ReceivedDate"] = x["ReceivedDate"].ToString();
                                                        ldrTemp["EntryId"] = x["EntryId"].ToString();
                                                        ldrTemp["StoreId"] = x["StoreId"].ToString();
                                                        ldrTemp["AttachmentIndex"] = x["AttachmentIndex"].ToString();
                                                        ldrTemp["ImageName"] = x["ImageName"].ToString();

                                                        ldtTemp2.Rows.Add(ldrTemp);
                                                    }

                                                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                    {
                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != cGlobal.cGLOBAL_CODE_EN)
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                        else
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                    }

                                                    // The Outlook projection is added under the table
                                                    // name "Outlook", and the raw filled table is left
                                                    // out.
                                                    ldsXML.Tables.Add(ldtTemp2);
                                                    ldtTemp2 = null;

                                                    // These nine Outlook captions are pushed to the log
                                                    // writer only when Outlook rows were found, and they
                                                    // persist for every later item.
                                                    oLog.OL_AttachmentFile = cResourceManager.LoadString("IDS_ATTACHEMENTFILE");
                                                    oLog.OL_Type = cResourceManager.LoadString("IDS_TYPE");
                                                    oLog.OL_Value = cResourceManager.LoadString("IDS_OLSPACIFIC_VALUE");
                                                    oLog.OL_Subject = cResourceManager.LoadString("IDS_SUBJECT");
                                                    oLog.OL_Sender = cResourceManager.LoadString("IDS_SENDER");
                                                    oLog.OL_ProfileName = cResourceManager.LoadString("IDS_PROFILENAME");
                                                    oLog.OL_Folder = cResourceManager.LoadString("IDS_FOLDER");
                                                    oLog.OL_Receiver = cResourceManager.LoadString("IDS_RECEIVER");
                                                    oLog.OL_ReceivedDate = cResourceManager.LoadString("IDS_RECEIVEDDATE");
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Email Attachments
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists("PersonalInformationVault_EmailAttachment"))
                                        {
                                            ldtTemp = new DataTable();

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter("SELECT * FROM PersonalInformationVault_EmailAttachment WHERE ItemReference=" + lItemRef, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Email attachment rows are decrypted and added as
                                                    // read.
                                                    decryptTable(ldtTemp, oDecrypt);

                                                    ldtTemp.TableName = "Email Attachment";
                                                    ldsXML.Tables.Add(ldtTemp);
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Registry Locations
                                        //
                                        //-----------------------------------------------
                                        if (lcData.IsTableExists(cGlobal.TABLE_REGISTRY_LOCATIONS))
                                        {
                                            ldtTemp = new DataTable();
                                            string lSQL = "SELECT * FROM PersonalInformationVault_RegistryLocations WHERE ItemReference=" + lItemRef;

                                            using (SQLiteDataAdapter lAdapter = new SQLiteDataAdapter(lSQL, lcData.oSQLiteConnection))
                                            {
                                                lAdapter.Fill(ldtTemp);

                                                if (ldtTemp.Rows.Count > 0)
                                                {
                                                    // Registry rows use a ten-column projection that
                                                    // adds the key, value name and hive. As with the
                                                    // other projections, values are copied as strings.
                                                    DataTable ldtTemp2 = new DataTable();
                                                    ldtTemp2.Columns.Add("ItemType");
                                                    ldtTemp2.Columns.Add("ItemReference");
                                                    ldtTemp2.Columns.Add("Location");
                                                    ldtTemp2.Columns.Add("Value");
                                                    ldtTemp2.Columns.Add("ImageFilePath");
                                                    ldtTemp2.Columns.Add("RegistryKey");
                                                    ldtTemp2.Columns.Add("ValueName");
                                                    ldtTemp2.Columns.Add("RegistryHive");
                                                    ldtTemp2.Columns.Add("ImageName");
                                                    ldtTemp2.Columns.Add("HasBlobContent");

                                                    ldtTemp.TableName = "Registry Location";
                                                    ldtTemp2.TableName = "Registry Location";

                                                    foreach (System.Data.DataRow x in ldtTemp.Rows)
                                                    {
                                                        DataRow ldrTemp = ldtTemp2.NewRow();

                                                        ldrTemp["ItemReference"] = x["ItemReference"].ToString();
                                                        ldrTemp["Location"] = x["Location"].ToString();

                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                        {
                                                            // The same lower-cased language abbreviation selects
                                                            // which Location column fills the registry
                                                            // projection.
                                                            string lLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                                                            if (lLangAbbv != cGlobal.cGLOBAL_CODE_EN)
                                                            {
                                                                switch (lLangAbbv)
                                                                {
                                                                    case cGlobal.cGLOBAL_CODE_EN:
                                                                        ldrTemp["Location"] = x["Location"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_DUTCH:
                                                                        ldrTemp["Location"] = x["LocatieNL"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_GERMAN:
                                                                        ldrTemp["Location"] = x["LocationGR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_FRENCH:
                                                                        ldrTemp["Location"] = x["LocationFR"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_SPANISCH:
                                                                        ldrTemp["Location"] = x["LocationSP"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_ITALIAN:
                                                                        ldrTemp["Location"] = x["LocationIT"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_RUSSIAN:
                                                                        ldrTemp["Location"] = x["LocationRU"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_PORTUGESE:
                                                                        ldrTemp["Location"] = x["LocationGPO"].ToString();
                                                                        break;
                                                                    case cGlobal.cGLOBAL_CODE_BULGARIAN:
                                                                        ldrTemp["Location"] = x["LocationBG"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_CANADIANFRENCH:
                                                                        ldrTemp["Location"] = x["LocationCFR"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_AUSTRALIAENGLISH:
                                                                        ldrTemp["Location"] = x["LocationAUE"].ToString();
                                                                        break;

                                                                    case cGlobal.cGLOBAL_CODE_SWEDISH:
                                                                        ldrTemp["Location"] = x["LocationSW"].ToString();
                                                                        break;

                                                                    // An unlisted language code keeps the default
                                                                    // Location value.
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ldrTemp["Location"] = x["Location"].ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ldrTemp["Location"] = x["Location"].ToString();
                                                        }

                                                        // Registry Type is exported as ItemType, and Value
                                                        // is copied under its own name.
                                                        ldrTemp["ItemType"] = x["Type"].ToString();
                                                        ldrTemp["Value"] = x["Value"].ToString();
                                                        ldrTemp["ImageFilePath"] = x["ImageFilePath"].ToString();
                                                        ldrTemp["RegistryKey"] = x["RegistryKey"].ToString();
                                                        ldrTemp["ValueName"] = x["ValueName"].ToString();
                                                        ldrTemp["RegistryHive"] = x["RegistryHive"].ToString();
                                                        ldrTemp["ImageName"] = x["ImageName"].ToString();
                                                        ldrTemp["HasBlobContent"] = x["HasBlobContent"].ToString();

                                                        ldtTemp2.Rows.Add(ldrTemp);
                                                    }

                                                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                                                    {
                                                        if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != cGlobal.cGLOBAL_CODE_EN)
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                        else
                                                        {
                                                            decryptTable(ldtTemp2, oDecrypt);
                                                        }
                                                    }

                                                    // Only the projection goes into the DataSet, under
                                                    // the name "Registry Location".
                                                    ldsXML.Tables.Add(ldtTemp2);
                                                    ldtTemp2 = null;

                                                    // The registry captions are set on the shared log
                                                    // writer only when registry rows exist.
                                                    oLog.REG_Type = cResourceManager.LoadString("IDS_REG_TYPE");
                                                    oLog.REG_Value = cResourceManager.LoadString("IDS_REG_VALUE");
                                                    oLog.REG_RegistryKey = cResourceManager.LoadString("IDS_REG_REGISTRYKEY");
                                                    oLog.REG_ValueName = cResourceManager.LoadString("IDS_REG_VALUENAME");
                                                }
                                            }
                                        }

                                        //-----------------------------------------------
                                        //
                                        // Write the XML log for this item
                                        //
                                        //-----------------------------------------------
                                        if (ldsXML != null)
                                        {
                                            // XML is written for an item only when at least one
                                            // vault table returned rows for its item reference.
                                            // Items with no rows are left out of the output
                                            // entirely.
                                            if (ldsXML.Tables.Count > 0)
                                            {
                                                // The three general captions are set again before
                                                // every write, so they are in place even for items
                                                // that set none of the table-specific captions.
                                                oLog.GC_location = cResourceManager.LoadString("IDS_GC_LOCATION");
                                                oLog.GC_password = cResourceManager.LoadString("IDS_GC_PASSWORD");
                                                oLog.GC_username = cResourceManager.LoadString("IDS_GC_USERNAME");

                                                // The heading starts and ends lines with CRLF pairs
                                                // around the title and profile. The remaining
                                                // arguments are resource strings, two of them joined
                                                // to the IDS_BBSDATE text with a blank line between.
                                                oLog.CreateLogXmlFile("\r\n" + lTitle + "\r\n" + lProfile,
                                                                      ldsXML,
                                                                      cResourceManager.LoadString("IDS_CREDITCARDINFORMATION") + "\n\n" + cResourceManager.LoadString("IDS_BBSDATE"),
                                                                      cResourceManager.LoadString("IDS_FROMPROFILENAME"),
                                                                      cResourceManager.LoadString("IDS_CREDITCARDNUMBER"),
                                                                      cResourceManager.LoadString("IDS_FILEEXPORTED") + "\n\n" + cResourceManager.LoadString("IDS_BBSDATE"));
                                            }
                                        }
                                    }

                                    //-----------------------------------------------
                                    ldsXML.Dispose();
                                }

                                // Decryption is stopped once, after every grid row has been
                                // handled, matching the single StartDecrypt before the loop.
                                oDecrypt.StopDecrypt();
                                oDecrypt = null;

                                //-----------------------------------------------
                                if (lCreatedXMLHeader == true)
                                {
                                    // The result is kept in lWriteXMLFooter, but the zip step that
                                    // follows does not depend on it.
                                    lWriteXMLFooter = oLog.WriteXMLFooter();
                                }

                                //-----------------------------------------------
                                if (lDataAdapter != null) lDataAdapter.Dispose();
                                //-----------------------------------------------
                            }

                            // ZipFiles receives the full chosen path, the derived file name the
                            // log writer used, and the archive password. The success message,
                            // which includes the full chosen path, appears only when it returns
                            // true.
                            if (ZipFiles(lFullFilePath, lFileName, lXMLFilePassword))
                            {
                                //-----------------------------------------------
                                cMessageBox.Show(cResourceManager.LoadString("IDS_DATAEXPORTSUCCEED") + "\n\n" + lFullFilePath + "\n\n" + cResourceManager.LoadString("IDS_DATAEXPORTSUCCEED2"), cGlobal.GetProductName(),
                                                             cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }

                            //-----------------------------------------------
                            lcData.CloseDatabase();
                        }
                    }
                    //-----------------------------------------------
                    //-----------------------------------------------
                }

            }
            catch (Exception ex)
            {
                //-----------------------------------------------
                // Write Errog Log
                //-----------------------------------------------
                oLogger.WriteLog("DataExportImportDialog", ex.Message);
                //-----------------------------------------------
            }
        }
    }
}
