/*
 * Builds the home screen's default scan setup in the shared cGlobal.oWhat2Search object and links
 * the home page's radio buttons and links to other forms, to the main form and to new runs of the
 * executable. LoadDefaultScanLocations creates one cCommonSearchOptions object and attaches that
 * same object to both the Outlook and the file-system options. It also merges saved folder
 * exclusions and sets size limits, encryption and archive extension. The two location radio
 * buttons uncheck each other and then open a location form picked by language. Several methods
 * write exceptions to cGlobal.Logger instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using ElreTia;
using System.Collections.Generic;

namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Replaces cGlobal.oWhat2Search with a new object, so any choices held in the previous one
        /// are dropped. The explicit assignments after SelectAll are applied on top of whatever
        /// SelectAll sets.
        /// </summary>
        private void LoadDefaultScanLocations()
        {
            try
            {
                // This single instance is assigned to both OutlookSearchOptions and
                // FileSystemScanOptions further down, so a later change to its flags affects both
                // scan types.
                cCommonSearchOptions oCommonSearchOptions = new cCommonSearchOptions();
                cScanOptions oCScanOptions = new cScanOptions();

                cGlobal.oWhat2Search = new cWhat2Search();
        
                // Credit card and social security number searches are on, telephone search is off,
                // and vault information is searched too.
                oCommonSearchOptions.GeneralSearchOptions.CreditCard = true;
                oCommonSearchOptions.GeneralSearchOptions.SocialSecNo = true;
                oCommonSearchOptions.GeneralSearchOptions.Telephone = false;
                oCommonSearchOptions.SearchInfoFromVault = true;
                if ((cGlobal.oWhat2Search.ScanOptions == null))
                    cGlobal.oWhat2Search.ScanOptions = new ElreTia.cScanOptions();

                cGlobal.oWhat2Search.ScanOptions.SelectAll();
                cGlobal.oWhat2Search.ScanOptions.AddToVault = true;
                cGlobal.oWhat2Search.ScanOptions.insertiontblMiscOptions();

                if ((cGlobal.oWhat2Search.PersonalInformationVault == null))
                    cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                // Load runs whether the vault was just created or already existed.
                cGlobal.oWhat2Search.PersonalInformationVault.Load();

                if ((cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions == null))
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();

                if ((cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions == null))
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
                // A throwaway options object, loaded only to read the saved exclude folder list.
                cScanOptions oTempScanOptions = new cScanOptions();
                oTempScanOptions.Load();
                
                // Inserted at index 0, so the saved exclusions come ahead of any folders already
                // in the list; each call of this method inserts them again, and repeated calls can
                // leave duplicate entries. Nothing saved yet leaves nothing to insert.
                if (oTempScanOptions.FileSystemScanOptions != null)
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList.InsertRange(0, oTempScanOptions.FileSystemScanOptions.ExcludeFolderList);
                // The exclusions have already been inserted into the global list, so this object
                // is no longer needed.
                oTempScanOptions.Dispose();
                oTempScanOptions = null;

                cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = oCommonSearchOptions;
                cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments =true;

                cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = oCommonSearchOptions;
                cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;
                cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;

                cGlobal.oWhat2Search.ScanOptions.Registry = false;

                cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;

                cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;
                cGlobal.oWhat2Search.ScanOptions.AddToVault = true;
                cGlobal.oWhat2Search.ScanOptions.EncryptionType = eEncryptionType.enumXceed; //enumXceed
                cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = ".ipv";

            }
            catch (Exception ex)
            {
                // Only the message is logged. Settings applied before the failing step stay in
                // cGlobal.oWhat2Search, and later ones are never applied.
                cGlobal.Logger.WriteLog("Exception LoadDefaultScanLocations (Main Form)", ex.Message);
            }
        }

        private void rdDesktopOnlyHome_CheckedChanged(object sender, EventArgs e)
        {
            // The other button's handler is detached while it is unchecked. Otherwise that handler
            // would run too, uncheck this button and open the location form a second time. It is
            // attached again afterwards.
            this.rdFileSystemOnlyHome.CheckedChanged -= rdFileSystemOnlyHome_CheckedChanged;
            rdFileSystemOnlyHome.Checked = false;
            lblWhat2SearchLocation_LinkClicked(null, null);
            this.rdFileSystemOnlyHome.CheckedChanged += rdFileSystemOnlyHome_CheckedChanged;
        }

        private void rdFileSystemOnlyHome_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of rdDesktopOnlyHome_CheckedChanged, with the roles of the two buttons
            // swapped.
            this.rdDesktopOnlyHome.CheckedChanged -= rdDesktopOnlyHome_CheckedChanged;
            rdDesktopOnlyHome.Checked = false;
            lblWhat2SearchLocation_LinkClicked(null, null);
            this.rdDesktopOnlyHome.CheckedChanged += rdDesktopOnlyHome_CheckedChanged;
        }

        private void lblWhat2SearchLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only the abbreviation "EN" gets frmWhat2SearchLocation. Any other language gets
                // the _Multi form.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "EN")
                {
                    var What2SearchLocation = new frmWhat2SearchLocation();
                    cGlobal.MainForm.ShowExternalForm(What2SearchLocation, true);
                }
                else
                {
                    var What2SearchLocation_multi = new frmWhat2SearchLocation_Multi();
                    cGlobal.MainForm.ShowExternalForm(What2SearchLocation_multi, true);
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Exception lblWhat2SearchLocation_LinkClicked", ex.Message);
            }
        } //lblWhat2SearchLocation_LinkClicked

        /// <summary>
        /// Overload taking plain EventArgs. It runs the settings in a separate process, while the
        /// LinkLabelLinkClickedEventArgs overload below switches screens in this window.
        /// </summary>
        private void lnkCurrentScanSettings_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Starts a new copy of the application with the /Settings switch, then sends this
                // window back to its home page. If cGlobal.MainForm is still unset, the parent control is
                // used in its place.
                System.Diagnostics.Process.Start(cGlobal.BuildCommand(Application.ExecutablePath, "/Settings"));
                // If the parent is not a frmMains, the cast throws and the catch below logs it.
                if (cGlobal.MainForm == null)
                    cGlobal.MainForm = (frmMains)this.Parent;

                cGlobal.MainForm.HomeNavigationItemChanged(null, null);
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Exception lnkCurrentScanSettings_LinkClicked", ex.Message);
            }
        }

        private void lnkCurrentScanSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the option settings tab on the scan program settings subpage. It then checks
            // cSetting so the main form's navigation shows the settings item as selected.
            cGlobal.MainForm.ShowScreen(3, (int)CalsaDex.frmMains.eMainPageTabOption.OPTIONSETTINGS, (int)CalsaDex.frmMains.eSettingSubpage.PROGRAMSETTINGSSCAN);
            cGlobal.MainForm.cSetting.Checked = true;
        } //lnkCurrentScanSettings_LinkClicked

        private void cmdHomePageScan_Click(object sender, EventArgs e)
        {

            // Starts a separate run of the executable with the SCAN_COMMAND argument instead of
            // scanning in this process.
            System.Diagnostics.Process.Start(cGlobal.BuildCommand(Application.ExecutablePath, "SCAN_COMMAND"));

        } //cmdHomePageScan_Click

        private void cmdHomePageScanWhatsAppDB_Click(object sender, EventArgs e)
        {
            // Unlike cmdHomePageScan_Click, this runs the main form's scanner handler directly,
            // inside this process.
            cGlobal.MainForm.cScanner_Click(null, null);
        }

        private void ucHome_Paint(object sender, PaintEventArgs e)
        {
               
        }

        private void ucHome_EnabledChanged(object sender, EventArgs e)
        {

        } //UserControl_EnabledChanged
        

        /// <summary>
        /// Passes its own sender and arguments to the shared file-system handler, as
        /// rdMSOutlook_CheckedChanged does.
        /// </summary>
        private void rdSystemIdentitiesfiles_CheckedChanged(object sender, EventArgs e)
        {
            what2search_chkFileSystem_CheckedChanged(sender, e);
        }

        

        private void rdMSOutlook_CheckedChanged(object sender, EventArgs e)
        {
            what2search_chkFileSystem_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Components are disposed only when disposing is true. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
