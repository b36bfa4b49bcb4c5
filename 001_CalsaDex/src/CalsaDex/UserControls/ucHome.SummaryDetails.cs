/*
 * Fills the home screen's post-scan summary. It reads item counters from the main form and the
 * last scan summary, then picks localized label texts, singular or plural variants, icons, colors,
 * fonts and layout for the current language, and finally hides the scan-in-progress controls. It
 * also loads the logging flag from the SQLite usage-history table, switches between the footer and
 * the fix button, and sends the read-more link to one of two vault dialogs. FillSummaryDetails
 * both reads and overwrites the shared statics cGlobal.iScanTaskEmailsProcessed and
 * cGlobal.iScanTaskInfectedFiles, so the order of its calls matters.
 */
namespace CalsaDex.UserControls
{
    using ElreTia;
    using Microsoft.Win32;
    using CalsaDex;
    using CalsaDex.lang;
    using CalsaDex.Properties;
    using Resources = CalsaDex.Properties.Resources;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Loads the stored logging preference into MainForm.bCreateLog from the opValue row keyed
        /// CreateLog in tbUsageHistory, when the database, its connection and the table all exist.
        /// </summary>
        private void AddBeatenScannerTracesEntry()
        {
            // The default is set before the database is touched, so a missing database, missing
            // table, missing row or any exception leaves logging switched on.
            cGlobal.MainForm.bCreateLog = true;
            cData data = new cData();
            try
            {
                if (data.IsDatabaseExists() && data.OpenDatabase())
                {
                    if (data.IsTableExists("tbUsageHistory"))
                    {
                        string cmdText = "SELECT opValue FROM tbUsageHistory WHERE opKey = 'CreateLog'";
                        data.oSQLitecommand.CommandText = cmdText;
                        object obj2 = data.oSQLitecommand.ExecuteScalar();
                        // ExecuteScalar gives null when no row matches and DBNull when the column
                        // is null; both keep the default. A string value such as "True" or "False"
                        // is parsed, while text that is not a boolean throws FormatException,
                        // which is caught below with the default kept.
                        if ((obj2 != null) && !Convert.IsDBNull(obj2))
                        {
                            cGlobal.MainForm.bCreateLog = Convert.ToBoolean(obj2);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged and not rethrown, so callers never see an exception
                // from this lookup.
                cGlobal.Logger.WriteLog(Resource.GetError(Resource.Errors.DATABASE_CHECK_EXIST_ERROR), exception.Message);
            }
            finally
            {
                // Close and Dispose run only when the connection still reports Open at this point.
                if (data.oSQLiteConnection != null)
                {
                    if (data.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        data.oSQLiteConnection.Close();
                        data.Dispose();
                        data = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the summary from the main form's counters plus the two out values of
        /// ucScanner.Get_LastScanSummary. A positive totalItemCount selects the removed-items
        /// texts; zero or less selects the recommended-fix texts. Both paths then fill the shared
        /// counter labels and the registration-dependent layout.
        /// </summary>
        public void FillSummaryDetails()
        {
            try
            {
                int identitiesFound;
                int num2;
                int num5;
                // When MainForm is unset it is taken from the parent control; a parent that is not
                // a frmMains throws InvalidCastException, and a null parent fails at the counter
                // sum below, both ending in the outer catch.
                if (cGlobal.MainForm == null)
                {
                    cGlobal.MainForm = (frmMains) base.Parent;
                }
                identitiesFound = 0;
                num2 = 0;
                num5 = 0;
                // Example: 3 deleted, 1 redacted, 0 encrypted and 2 excluded give num4 = 6, which
                // selects the "Not" resource variants below.
                int num4 = (cGlobal.MainForm.m_DeletedItemCount + cGlobal.MainForm.m_RedactedItemCount) + cGlobal.MainForm.m_EncryptedItemCount + cGlobal.MainForm.m_ExclusionItemCount;
                int totalItemCount = cGlobal.MainForm.m_TotalItemCount;
                // The out parameters replace the zeros set above, so the branches below see the
                // last scan's values.
                ucScanner.Get_LastScanSummary(out num2, out identitiesFound);
                if (totalItemCount > 0)
                {
                    if (num4 > 0)
                    {
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            string nameAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                            // German uses separate singular and plural resource keys chosen by
                            // totalItemCount == 1, and keeps the label's current font. Every other
                            // language uses one format key and the 16px semibold font. With no
                            // language settings, the German-style pair is used.
                            if (nameAbbv != "de")
                            {
                                this.YhfjHBSBX3.Font = cGlobal.AppFont16pxSemibold;
                                this.YhfjHBSBX3.Text = string.Format(cResourceManager.LoadString("lblIdentitiesRemovedNot"), totalItemCount);
                            }
                            else
                            {
                                this.YhfjHBSBX3.Text = (totalItemCount == 1) ? string.Format(cResourceManager.LoadString("lblIdentitiesRemovedNot1"), totalItemCount) : string.Format(cResourceManager.LoadString("lblIdentitiesRemovedNot2"), totalItemCount);
                            }
                        }
                        else
                        {
                            this.YhfjHBSBX3.Text = (totalItemCount == 1) ? string.Format(cResourceManager.LoadString("lblIdentitiesRemovedNot1"), totalItemCount) : string.Format(cResourceManager.LoadString("lblIdentitiesRemovedNot2"), totalItemCount);
                        }
                    }
                    else if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string str2 = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (str2 != "de")
                        {
                            this.YhfjHBSBX3.Font = cGlobal.AppFont16pxSemibold;
                            this.YhfjHBSBX3.Text = string.Format(cResourceManager.LoadString("lblIdentitiesRemoved"), totalItemCount);
                        }
                        else
                        {
                            this.YhfjHBSBX3.Text = (totalItemCount == 1) ? string.Format(cResourceManager.LoadString("lblIdentitiesRemoved1"), totalItemCount) : string.Format(cResourceManager.LoadString("lblIdentitiesRemoved2"), totalItemCount);
                        }
                    }
                    else
                    {
                        this.YhfjHBSBX3.Text = (totalItemCount == 1) ? string.Format(cResourceManager.LoadString("lblIdentitiesRemoved1"), totalItemCount) : string.Format(cResourceManager.LoadString("lblIdentitiesRemoved2"), totalItemCount);
                    }
                    this.clblIdentityTracesHeading.Visible = true;
                    this.pbOkalert.Visible = true;
                    // When cbgjsSWe7f is false, the heading uses the raw identitiesFound. When it
                    // is true, the heading uses the difference from the value stored by the
                    // previous call.
                    if (!this.cbgjsSWe7f)
                    {
                        // A nonzero identitiesFound takes priority; otherwise num2 picks the
                        // singular key when exactly 1 and the plural key for anything else,
                        // including 0.
                        if (0 != identitiesFound)
                        {
                            if (identitiesFound == 1)
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lbldetlIdentityTracesHeadingFoundOn"), identitiesFound);
                            }
                            else
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lbldetlIdentityTracesHeadingFoundOnP"), identitiesFound);
                            }
                        }
                        else if (num2 == 1)
                        {
                            this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFoundOn"), num2);
                        }
                        else
                        {
                            this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFoundOnP"), num2);
                        }
                        // This overrides the text set just above. Example: identitiesFound 0 and
                        // num2 0 first format the plural key with 0, then switch to the not-found
                        // text, the warning icon and orange (254, 144, 0).
                        if ((identitiesFound <= 0) && (num2 <= 0))
                        {
                            this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFoundOnNF"), new object[0]);
                            this.pbOkalert.Image = Resources.warning_icon;
                            this.clblIdentityTracesHeading.ForeColor = Color.FromArgb(0xfe, 0x90, 0);
                        }
                        else
                        {
                            this.pbOkalert.Image = Resources.right_mark_icon;
                            this.clblIdentityTracesHeading.ForeColor = Color.Green;
                        }
                    }
                    else
                    {
                        // Example: identitiesFound 5 with 3 stored from the previous call gives
                        // num3 = 2 and the plural email key; 4 stored would give 1 and the
                        // singular key.
                        if (identitiesFound > cGlobal.iScanTaskEmailsProcessed)
                        {
                            int num3 = Math.Abs(identitiesFound - cGlobal.iScanTaskEmailsProcessed);
                            if (num3 == 1)
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblidentityTracesHeadingEmailFound"), num3);
                            }
                            else
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblidentityTracesHeadingEmailFound1"), num3);
                            }
                        }
                        else
                        {
                            int num3 = num2;
                            if (num3 == 1)
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFound1"), num3);
                            }
                            else
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFound2"), num3);
                            }
                        }
                        // Example: identitiesFound 3 with 3 stored and num2 0 gives a difference
                        // of 0, so the not-found text and warning icon replace whatever heading
                        // was chosen above.
                        if (((identitiesFound - cGlobal.iScanTaskEmailsProcessed) <= 0) && (num2 <= 0))
                        {
                            this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingFoundNF"), new object[0]);
                            this.pbOkalert.Image = Resources.warning_icon;
                            this.clblIdentityTracesHeading.ForeColor = Color.FromArgb(0xfe, 0x90, 0);
                        }
                        else
                        {
                            this.pbOkalert.Image = Resources.right_mark_icon;
                            this.clblIdentityTracesHeading.ForeColor = Color.Green;
                        }
                    }
                }
                else
                {
                    // With no items, the heading starts as a green check with the recommended-fix
                    // text, and the texts below may replace it.
                    this.pbOkalert.Image = Resources.right_mark_icon;
                    this.clblIdentityTracesHeading.ForeColor = Color.Green;
                    this.clblIdentityTracesHeading.Text = cResourceManager.LoadString("recomm_fix");
                    // A positive difference between identitiesFound and the previously stored
                    // count selects the email texts; zero or a negative difference selects the
                    // no-traces texts.
                    if ((identitiesFound - cGlobal.iScanTaskEmailsProcessed) > 0)
                    {
                        // Unlike the branch above, CurrentLangSettings is not checked for null
                        // here, so a null value throws and the outer catch stops the rest of the
                        // update.
                        string langAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (langAbbv == "ru")
                        {
                            // For Russian, non-standard DPI gets the 13px semibold font and
                            // standard DPI the 12px one.
                            if (!cGlobal.IsStandardDpi())
                            {
                                this.YhfjHBSBX3.Font = cGlobal.AppFont13pxSemibold;
                            }
                            else
                            {
                                this.YhfjHBSBX3.Font = cGlobal.AppFont12pxSemibold;
                            }
                        }
                        if (langAbbv == "ja")
                        {
                            // Japanese also gets a fixed position and size for the label besides
                            // the 15px font.
                            this.YhfjHBSBX3.Location = new Point(0xac, 0x41);
                            this.YhfjHBSBX3.Size = new Size(0x163, 40);
                            this.YhfjHBSBX3.Font = cGlobal.AppFont15pxSemibold;
                        }
                        this.clblIdentityTracesHeading.Text = cResourceManager.LoadString("IDTRACES_EMAIL");
                        this.YhfjHBSBX3.Text = cResourceManager.LoadString("IDFIXED_EMAIL");
                    }
                    else
                    {
                        this.clblIdentityTracesHeading.Text = cResourceManager.LoadString("IDTRACES_NO");
                        this.YhfjHBSBX3.Text = cResourceManager.LoadString("IDFIXED_NO");
                        string str4 = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (str4 == "ru")
                        {
                            if (!cGlobal.IsStandardDpi())
                            {
                                this.YhfjHBSBX3.Font = cGlobal.AppFont13pxSemibold;
                            }
                            else
                            {
                                this.YhfjHBSBX3.Font = cGlobal.AppFont12pxSemibold;
                            }
                        }
                    }
                    if (cGlobal.MainForm.m_TotalItemCount > 0)
                    {
                        this.clblIdentityTracesHeading.Visible = true;
                        this.pbOkalert.Visible = true;
                        if (cGlobal.MainForm.m_ExclusionItemCount > 0)
                        {
                            if (cGlobal.MainForm.m_ExclusionItemCount == 1)
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingSKIPPED"), cGlobal.MainForm.m_ExclusionItemCount);
                            }
                            else
                            {
                                this.clblIdentityTracesHeading.Text = string.Format(cResourceManager.LoadString("lblIdentityTracesHeadingSKIPPED1"), cGlobal.MainForm.m_ExclusionItemCount);
                            }
                        }
                        else
                        {
                            this.clblIdentityTracesHeading.Text = cResourceManager.LoadString("recomm_fix");
                        }
                    }
                }
                // The second counter shows Deleted with the deleted count when identitiesFound
                // differs from the stored value. Otherwise, a nonzero num2 shows Skipped with the
                // exclusion count, and anything else shows the Redacted label with the deleted
                // count. num5 keeps whichever count was shown.
                if (Math.Abs(identitiesFound - cGlobal.iScanTaskEmailsProcessed) > 0)
                {
                    this.VLRjWdij3K.Text = cResourceManager.LoadString("lblDeleted");
                    this.wDVj7ImvXf.Text = cGlobal.MainForm.m_DeletedItemCount.ToString();
                    num5 = cGlobal.MainForm.m_DeletedItemCount;
                }
                else if (Math.Abs(num2) > 0)
                {
                    this.wDVj7ImvXf.Text = cGlobal.MainForm.m_ExclusionItemCount.ToString();
                    num5 = cGlobal.MainForm.m_ExclusionItemCount;
                    this.VLRjWdij3K.Text = cResourceManager.LoadString("lblSkipped");
                }
                else
                {
                    this.VLRjWdij3K.Text = cResourceManager.LoadString("lblRedacted");
                    this.wDVj7ImvXf.Text = cGlobal.MainForm.m_DeletedItemCount.ToString();
                    num5 = cGlobal.MainForm.m_DeletedItemCount;
                }
                // These statics are overwritten with this pass's counts, so every earlier
                // comparison against cGlobal.iScanTaskEmailsProcessed used the value stored by
                // the previous call. Calling this twice in a row changes what the second call
                // shows.
                cGlobal.iScanTaskEmailsProcessed = identitiesFound;
                // Stored with the email count so later calls compare against this scan.
                cGlobal.iScanTaskInfectedFiles = num2;
                this.ltczUCcoHq.Text = totalItemCount.ToString();
                // Example: num5 = 2 and totalItemCount = 4 display "6".
                this.nErjxUecke.Text = (num5 + totalItemCount).ToString();
                cArmadilloHelper helper = new cArmadilloHelper();
                // A registered copy with days left, or NoTrialString mode, hides wSKjUkXa7q, moves
                // jLvjlA6e8k into its place and sets U6PjEbJkyu's height to 260 while keeping its
                // width. Otherwise wSKjUkXa7q is shown, but nothing moved earlier is restored.
                if ((cGlobal.cRegDetails.IsRegistered && (cGlobal.cRegDetails.DaysLeft != 0)) || (cGlobal.AppMode == cEnums.AppMode.NoTrialString))
                {
                    this.wSKjUkXa7q.Visible = false;
                    this.jLvjlA6e8k.Location = this.wSKjUkXa7q.Location;
                    this.U6PjEbJkyu.Size = new Size(this.U6PjEbJkyu.Size.Width, 260);
                }
                else
                {
                    this.wSKjUkXa7q.Visible = true;
                }
                // Hides the scanning and introduction controls so only the summary stays on
                // screen.
                this.lblScanIdentities.Visible = false;
                this.cNBResult.Visible = false;
                this.cNBScanning.Visible = false;
                this.cNBSummary.Visible = false;
                this.lblScanIdentitiesText.Visible = false;
                this.linkReadMore.Visible = false;
                this.cNBWhatToSearch.Visible = false;
                // Pumps pending window messages so the new texts and visibility are painted before
                // returning.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exception)
            {
                // Every failure is logged with the home-update error and swallowed, so labels set
                // before the failing step keep their new values.
                cGlobal.Logger.WriteLog(Resource.GetError(Resource.Errors.HOME_UPDATE_ERROR), exception.Message);
            }
        }

        /// <summary>
        /// The footer is hidden, and the continue control is shown only when totalIDCount is
        /// positive.
        /// </summary>
        private void MakeFooterVisible()
        {
            this.cplFooterMain.Visible = false;
            if (this.totalIDCount <= 0)
            {
                this.hideBtnFix(false);
            }
            else
            {
                this.hideBtnFix(true);
            }
        }

        /// <summary>
        /// Shows the footer on top of sibling controls and hides btnWelcomeFixNow and kQCGAtITZQ7,
        /// the reverse of MakeFooterVisible's footer hiding.
        /// </summary>
        private void MakeHomeScreenVisible()
        {
            this.cplFooterMain.Visible = true;
            this.cplFooterMain.BringToFront();
            this.btnWelcomeFixNow.Visible = false;
            this.kQCGAtITZQ7.Visible = false;
        }

        /// <summary>
        /// Loads the vault only to learn whether it already holds rows, which decides between
        /// resetting the master password and running the personal-information wizard.
        /// </summary>
        private void readmore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cPersonalInformationVault vault = new cPersonalInformationVault();
            vault.Load();
            // Abort is the starting value and is treated like Cancel below, so only a different
            // result from the shown form leads to navigation.
            DialogResult abort = DialogResult.Abort;
            if ((vault.VaultMasterTable != null) && (vault.VaultMasterTable.Rows.Count > 0))
            {
                frmResetMasterPwd resetForm = new frmResetMasterPwd();
                cGlobal.MainForm.ShowExternalForm(resetForm, true);
                // The result is read from the form after ShowExternalForm returns.
                abort = resetForm.DialogResult;
            }
            else
            {
                frmPersonalInformationWizard form = new frmPersonalInformationWizard(false, false);
                form.StartPosition = FormStartPosition.CenterParent;
                cGlobal.MainForm.ShowExternalForm(form, true);
                abort = form.DialogResult;
            }
            // The vault is disposed before any navigation, so the refreshed vault screen does not
            // reuse this instance.
            vault.Dispose();
            vault = null;
            // Any result other than Cancel or Abort, such as OK, opens screen (2, 2, 0), checks
            // the secure-vault item and reloads ucPersonalVault1's data.
            if (abort != DialogResult.Cancel)
            {
                if (abort == DialogResult.Abort)
                {
                    return;
                }
                cGlobal.MainForm.ShowScreen(2, 2, 0);
                cGlobal.MainForm.cSecureValut.Checked = true;
                this.ucPersonalVault1.f_RefreshData();
            }
        }
    }
}
