namespace CalsaDex.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// Returns the cached flags_strip resource.
        /// </summary>
        internal static System.Drawing.Bitmap flags_strip {
            get {
                object obj = ResourceManager.GetObject("flags_strip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Free24CleanNag resource.
        /// </summary>
        internal static string Free24CleanNag {
            get {
                return ResourceManager.GetString("Free24CleanNag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached french_flag resource.
        /// </summary>
        internal static System.Drawing.Bitmap french_flag {
            get {
                object obj = ResourceManager.GetObject("french_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached frmResetMasterPassword_PasswordResetSuccessfully resource.
        /// </summary>
        internal static string frmResetMasterPassword_PasswordResetSuccessfully {
            get {
                return ResourceManager.GetString("frmResetMasterPassword_PasswordResetSuccessfully", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap G_ic_AIP_SelectedBg {
            get {
                object obj = ResourceManager.GetObject("G_ic_AIP_SelectedBg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached german_flag resource.
        /// </summary>
        internal static System.Drawing.Bitmap german_flag {
            get {
                object obj = ResourceManager.GetObject("german_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached gray_btn_left resource.
        /// </summary>
        internal static System.Drawing.Bitmap gray_btn_left {
            get {
                object obj = ResourceManager.GetObject("gray_btn_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached gray_btn_middle resource.
        /// </summary>
        internal static System.Drawing.Bitmap gray_btn_middle {
            get {
                object obj = ResourceManager.GetObject("gray_btn_middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached gray_btn_right resource.
        /// </summary>
        internal static System.Drawing.Bitmap gray_btn_right {
            get {
                object obj = ResourceManager.GetObject("gray_btn_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached green_btn_135x35_d resource.
        /// </summary>
        internal static System.Drawing.Bitmap green_btn_135x35_d {
            get {
                object obj = ResourceManager.GetObject("green_btn_135x35_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached green_btn_135x35_h resource.
        /// </summary>
        internal static System.Drawing.Bitmap green_btn_135x35_h {
            get {
                object obj = ResourceManager.GetObject("green_btn_135x35_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached green_btn_135x35_n resource.
        /// </summary>
        internal static System.Drawing.Bitmap green_btn_135x35_n {
            get {
                object obj = ResourceManager.GetObject("green_btn_135x35_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Green_down resource.
        /// </summary>
        internal static System.Drawing.Bitmap Green_down {
            get {
                object obj = ResourceManager.GetObject("Green_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Green_hover resource.
        /// </summary>
        internal static System.Drawing.Bitmap Green_hover {
            get {
                object obj = ResourceManager.GetObject("Green_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached greenTick_small resource.
        /// </summary>
        internal static System.Drawing.Bitmap greenTick_small {
            get {
                object obj = ResourceManager.GetObject("greenTick_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached header_Grid_BG resource.
        /// </summary>
        internal static System.Drawing.Bitmap header_Grid_BG {
            get {
                object obj = ResourceManager.GetObject("header_Grid_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached heading_bg resource.
        /// </summary>
        internal static System.Drawing.Bitmap heading_bg {
            get {
                object obj = ResourceManager.GetObject("heading_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached help resource.
        /// </summary>
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Help_hover resource.
        /// </summary>
        internal static System.Drawing.Bitmap Help_hover {
            get {
                object obj = ResourceManager.GetObject("Help_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Help_icon resource.
        /// </summary>
        internal static System.Drawing.Bitmap Help_icon {
            get {
                object obj = ResourceManager.GetObject("Help_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached hlp_about_icon resource.
        /// </summary>
        internal static System.Drawing.Bitmap hlp_about_icon {
            get {
                object obj = ResourceManager.GetObject("hlp_about_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached hlp_registerNow_icon resource.
        /// </summary>
        internal static System.Drawing.Bitmap hlp_registerNow_icon {
            get {
                object obj = ResourceManager.GetObject("hlp_registerNow_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached hlp_update_icon resource.
        /// </summary>
        internal static System.Drawing.Bitmap hlp_update_icon {
            get {
                object obj = ResourceManager.GetObject("hlp_update_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_1 resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_1 {
            get {
                object obj = ResourceManager.GetObject("icon_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_2 resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_2 {
            get {
                object obj = ResourceManager.GetObject("icon_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_3 resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_3 {
            get {
                object obj = ResourceManager.GetObject("icon_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_add resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_add {
            get {
                object obj = ResourceManager.GetObject("icon_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_add_dis resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_add_dis {
            get {
                object obj = ResourceManager.GetObject("icon_add_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_delete resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_delete {
            get {
                object obj = ResourceManager.GetObject("icon_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_delete_dis resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_delete_dis {
            get {
                object obj = ResourceManager.GetObject("icon_delete_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_lock_key resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_lock_key {
            get {
                object obj = ResourceManager.GetObject("icon_lock_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Icon_myComputer resource.
        /// </summary>
        internal static System.Drawing.Icon Icon_myComputer {
            get {
                object obj = ResourceManager.GetObject("Icon_myComputer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached icon_trust resource.
        /// </summary>
        internal static System.Drawing.Bitmap icon_trust {
            get {
                object obj = ResourceManager.GetObject("icon_trust", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached id_IconWithShadow resource.
        /// </summary>
        internal static System.Drawing.Bitmap id_IconWithShadow {
            get {
                object obj = ResourceManager.GetObject("id_IconWithShadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached id_IconWithShadow_32 resource.
        /// </summary>
        internal static System.Drawing.Bitmap id_IconWithShadow_32 {
            get {
                object obj = ResourceManager.GetObject("id_IconWithShadow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached IDS_ENTER_EMAILID resource.
        /// </summary>
        internal static string IDS_ENTER_EMAILID {
            get {
                return ResourceManager.GetString("IDS_ENTER_EMAILID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached IDS_ENTER_Password resource.
        /// </summary>
        internal static string IDS_ENTER_Password {
            get {
                return ResourceManager.GetString("IDS_ENTER_Password", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached IDS_LIVE_SUPPORT resource.
        /// </summary>
        internal static string IDS_LIVE_SUPPORT {
            get {
                return ResourceManager.GetString("IDS_LIVE_SUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached ie resource.
        /// </summary>
        internal static System.Drawing.Bitmap ie {
            get {
                object obj = ResourceManager.GetObject("ie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached ie_disable resource.
        /// </summary>
        internal static System.Drawing.Bitmap ie_disable {
            get {
                object obj = ResourceManager.GetObject("ie_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached ie_lineart resource.
        /// </summary>
        internal static System.Drawing.Bitmap ie_lineart {
            get {
                object obj = ResourceManager.GetObject("ie_lineart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached ie_Nag resource.
        /// </summary>
        internal static System.Drawing.Bitmap ie_Nag {
            get {
                object obj = ResourceManager.GetObject("ie_Nag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached info resource.
        /// </summary>
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached info1 resource.
        /// </summary>
        internal static System.Drawing.Bitmap info1 {
            get {
                object obj = ResourceManager.GetObject("info1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached information resource.
        /// </summary>
        internal static System.Drawing.Bitmap information {
            get {
                object obj = ResourceManager.GetObject("information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached italian_flag resource.
        /// </summary>
        internal static System.Drawing.Bitmap italian_flag {
            get {
                object obj = ResourceManager.GetObject("italian_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached japanese_flag resource.
        /// </summary>
        internal static System.Drawing.Bitmap japanese_flag {
            get {
                object obj = ResourceManager.GetObject("japanese_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached jcb resource.
        /// </summary>
        internal static System.Drawing.Bitmap jcb {
            get {
                object obj = ResourceManager.GetObject("jcb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached KEY_Valid_REG resource.
        /// </summary>
        internal static string KEY_Valid_REG {
            get {
                return ResourceManager.GetString("KEY_Valid_REG", resourceCulture);
            }
        }
        
        internal static string LANG_EN_INI {
            get {
                return ResourceManager.GetString("LANG_EN_INI", resourceCulture);
            }
        }
        
        internal static string LANGUAGE_GENRAL {
            get {
                return ResourceManager.GetString("LANGUAGE_GENRAL", resourceCulture);
            }
        }
        
        internal static string LANGUAGE_PACKAGE {
            get {
                return ResourceManager.GetString("LANGUAGE_PACKAGE", resourceCulture);
            }
        }
        
        internal static string LANGUAGE_USERDETAILS {
            get {
                return ResourceManager.GetString("LANGUAGE_USERDETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LblLoginVaultDetail resource.
        /// </summary>
        internal static string LblLoginVaultDetail {
            get {
                return ResourceManager.GetString("LblLoginVaultDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached left_bg_btn resource.
        /// </summary>
        internal static System.Drawing.Bitmap left_bg_btn {
            get {
                object obj = ResourceManager.GetObject("left_bg_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached left_bg_btn_orange resource.
        /// </summary>
        internal static System.Drawing.Bitmap left_bg_btn_orange {
            get {
                object obj = ResourceManager.GetObject("left_bg_btn_orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached left_panel resource.
        /// </summary>
        internal static System.Drawing.Bitmap left_panel {
            get {
                object obj = ResourceManager.GetObject("left_panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached leftdown_Button resource.
        /// </summary>
        internal static System.Drawing.Bitmap leftdown_Button {
            get {
                object obj = ResourceManager.GetObject("leftdown_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached leftNav_bg resource.
        /// </summary>
        internal static System.Drawing.Bitmap leftNav_bg {
            get {
                object obj = ResourceManager.GetObject("leftNav_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached leftNav_hover_btn resource.
        /// </summary>
        internal static System.Drawing.Bitmap leftNav_hover_btn {
            get {
                object obj = ResourceManager.GetObject("leftNav_hover_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached leftNav_select_btn resource.
        /// </summary>
        internal static System.Drawing.Bitmap leftNav_select_btn {
            get {
                object obj = ResourceManager.GetObject("leftNav_select_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached legend_scanning resource.
        /// </summary>
        internal static System.Drawing.Bitmap legend_scanning {
            get {
                object obj = ResourceManager.GetObject("legend_scanning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblDescription1 resource.
        /// </summary>
        internal static string LimitReminder_lblDescription1 {
            get {
                return ResourceManager.GetString("LimitReminder_lblDescription1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblDescriptionOne resource.
        /// </summary>
        internal static string LimitReminder_lblDescriptionOne {
            get {
                return ResourceManager.GetString("LimitReminder_lblDescriptionOne", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblHeadingText resource.
        /// </summary>
        internal static string LimitReminder_lblHeadingText {
            get {
                return ResourceManager.GetString("LimitReminder_lblHeadingText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblHeadingText_one resource.
        /// </summary>
        internal static string LimitReminder_lblHeadingText_one {
            get {
                return ResourceManager.GetString("LimitReminder_lblHeadingText_one", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblTracesRemaining resource.
        /// </summary>
        internal static string LimitReminder_lblTracesRemaining {
            get {
                return ResourceManager.GetString("LimitReminder_lblTracesRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached LimitReminder_lblTracesRemainingOne resource.
        /// </summary>
        internal static string LimitReminder_lblTracesRemainingOne {
            get {
                return ResourceManager.GetString("LimitReminder_lblTracesRemainingOne", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached list_hover resource.
        /// </summary>
        internal static System.Drawing.Bitmap list_hover {
            get {
                object obj = ResourceManager.GetObject("list_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached loading_image resource.
        /// </summary>
        internal static System.Drawing.Bitmap loading_image {
            get {
                object obj = ResourceManager.GetObject("loading_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Log_CreateLogText resource.
        /// </summary>
        internal static string Log_CreateLogText {
            get {
                return ResourceManager.GetString("Log_CreateLogText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Logo resource.
        /// </summary>
        internal static System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached maestro resource.
        /// </summary>
        internal static System.Drawing.Bitmap maestro {
            get {
                object obj = ResourceManager.GetObject("maestro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached main_bg resource.
        /// </summary>
        internal static System.Drawing.Bitmap main_bg {
            get {
                object obj = ResourceManager.GetObject("main_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnAddExcludeFolders resource.
        /// </summary>
        internal static string Main_btnAddExcludeFolders {
            get {
                return ResourceManager.GetString("Main_btnAddExcludeFolders", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnAddLocation resource.
        /// </summary>
        internal static string Main_btnAddLocation {
            get {
                return ResourceManager.GetString("Main_btnAddLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnAddNewItem resource.
        /// </summary>
        internal static string Main_btnAddNewItem {
            get {
                return ResourceManager.GetString("Main_btnAddNewItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnCreateLog resource.
        /// </summary>
        internal static string Main_btnCreateLog {
            get {
                return ResourceManager.GetString("Main_btnCreateLog", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnDelete resource.
        /// </summary>
        internal static string Main_btnDelete {
            get {
                return ResourceManager.GetString("Main_btnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnExportLog resource.
        /// </summary>
        internal static string Main_btnExportLog {
            get {
                return ResourceManager.GetString("Main_btnExportLog", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnNewProfile resource.
        /// </summary>
        internal static string Main_btnNewProfile {
            get {
                return ResourceManager.GetString("Main_btnNewProfile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnNext resource.
        /// </summary>
        internal static string Main_btnNext {
            get {
                return ResourceManager.GetString("Main_btnNext", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnNext1 resource.
        /// </summary>
        internal static string Main_btnNext1 {
            get {
                return ResourceManager.GetString("Main_btnNext1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnRemove resource.
        /// </summary>
        internal static string Main_btnRemove {
            get {
                return ResourceManager.GetString("Main_btnRemove", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnSave resource.
        /// </summary>
        internal static string Main_btnSave {
            get {
                return ResourceManager.GetString("Main_btnSave", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnScanResult resource.
        /// </summary>
        internal static string Main_btnScanResult {
            get {
                return ResourceManager.GetString("Main_btnScanResult", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnSchedule resource.
        /// </summary>
        internal static string Main_btnSchedule {
            get {
                return ResourceManager.GetString("Main_btnSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_btnStopScanning resource.
        /// </summary>
        internal static string Main_btnStopScanning {
            get {
                return ResourceManager.GetString("Main_btnStopScanning", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_chkChrome resource.
        /// </summary>
        internal static string Main_chkChrome {
            get {
                return ResourceManager.GetString("Main_chkChrome", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_FileSystemTraces resource.
        /// </summary>
        internal static string Main_FileSystemTraces {
            get {
                return ResourceManager.GetString("Main_FileSystemTraces", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the cached Main_FirefoxTraces resource.
        /// </summary>
        internal static string Main_FirefoxTraces {
            get {
                return ResourceManager.GetString("Main_FirefoxTraces", resourceCulture);
            }
        }
    }
}
