namespace CalsaDex.Properties {
    using global::System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_button_down {
            get {
                // The key string must match the resource name exactly, because the lookup is
                // case-sensitive unless the manager's IgnoreCase is set. Renaming this property
                // does not rename the key, so both must be changed together. resourceCulture is passed
                // as the culture on every lookup in this class, so its value at call time picks
                // which satellite set is searched first before the neutral resources.
                object obj = ResourceManager.GetObject("ok_button_down", resourceCulture);
                // The explicit cast returns null unchanged when no resource has this name. It
                // throws InvalidCastException when the entry exists but holds something other than
                // a Bitmap, so replacing an image with an icon or other type in the resource file
                // breaks this getter at run time, not at build time.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_button_hover {
            get {
                // The down, hover and normal images are separate keys looked up one by one. A
                // button that swaps between them depends on all three being present, because a
                // missing one comes back as null instead of failing.
                object obj = ResourceManager.GetObject("ok_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ok_button_normal {
            get {
                // Every read of this property makes a fresh lookup. Nothing here caches the
                // result, so callers that read it often may want to keep the image they get.
                object obj = ResourceManager.GetObject("ok_button_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap opera {
            get {
                // The opera, opera_lineart and opera_Nag keys are independent entries, and each
                // one can be localized or left out on its own.
                object obj = ResourceManager.GetObject("opera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap opera_lineart {
            get {
                object obj = ResourceManager.GetObject("opera_lineart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap opera_Nag {
            get {
                object obj = ResourceManager.GetObject("opera_Nag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OptionAddtoExclusion {
            get {
                // GetString returns null when no entry with this name exists in any culture
                // searched. Callers that put the result straight into a label or a format call
                // should expect null if the key is removed.
                return ResourceManager.GetString("OptionAddtoExclusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OptionAddToSecureVault {
            get {
                // GetString throws InvalidOperationException if the entry exists but is not a
                // string, so this key must stay a text entry.
                return ResourceManager.GetString("OptionAddToSecureVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OptionDeletePermanently {
            get {
                return ResourceManager.GetString("OptionDeletePermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OptionsExclude {
            get {
                // OptionsExclude and OptionAddtoExclusion are different keys, and the casing of
                // each must be kept as written for the lookup to succeed.
                return ResourceManager.GetString("OptionsExclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OptionsShred {
            get {
                return ResourceManager.GetString("OptionsShred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Other {
            get {
                // The key here starts with a capital letter, "Other". A lowercase entry in the
                // resource file would not be found while IgnoreCase is off.
                object obj = ResourceManager.GetObject("Other", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OtherSettings_AutoStartDesc {
            get {
                return ResourceManager.GetString("OtherSettings_AutoStartDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap outlook_express {
            get {
                object obj = ResourceManager.GetObject("outlook_express", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Outlook_NotInstalled {
            get {
                // The key and the property name match exactly, including the underscore and the
                // capitals.
                return ResourceManager.GetString("Outlook_NotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OutlookRunning_InstallPlugin {
            get {
                // This key and OutlookRunning_UninstallPlugin differ only after the underscore.
                // Each must exist on its own, because neither one falls back to the other.
                return ResourceManager.GetString("OutlookRunning_InstallPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string OutlookRunning_UninstallPlugin {
            get {
                return ResourceManager.GetString("OutlookRunning_UninstallPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Password_lblIntroTagName {
            get {
                return ResourceManager.GetString("Password_lblIntroTagName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Password_lblIntroTagName1 {
            get {
                // Password_lblIntroTagName1 is its own key and not a numbered variant that the
                // manager resolves. A missing entry returns null, not the text of
                // Password_lblIntroTagName.
                return ResourceManager.GetString("Password_lblIntroTagName1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Password_lblTitle {
            get {
                return ResourceManager.GetString("Password_lblTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pasword {
            get {
                // The key is spelled "pasword", and the entry in the resource file must use that
                // same spelling. Correcting only one side makes the lookup return null.
                object obj = ResourceManager.GetObject("pasword", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PATH_LANGUAGE_DIR {
            get {
                return ResourceManager.GetString("PATH_LANGUAGE_DIR", resourceCulture);
            }
        }
        
        internal static string PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR {
            get {
                return ResourceManager.GetString("PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR", resourceCulture);
            }
        }
        
        internal static string PATTERN_TWO_UNDERSCORE {
            get {
                return ResourceManager.GetString("PATTERN_TWO_UNDERSCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pbLoaging {
            get {
                // The key "pbLoaging" must match the resource entry as it is spelled. The same
                // rule applies to every key in this class.
                object obj = ResourceManager.GetObject("pbLoaging", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pc_apc {
            get {
                // The pc_apc, pc_asp and pc_pr keys are looked up by their literal names. Nothing
                // in this class links them to one another.
                object obj = ResourceManager.GetObject("pc_apc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pc_asp {
            get {
                object obj = ResourceManager.GetObject("pc_asp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pc_pr {
            get {
                object obj = ResourceManager.GetObject("pc_pr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PCPB_N1 {
            get {
                // The PCPB keys that exist are N1, N3, N5 and N6. No getter here reads any other
                // number, so adding an entry for a different number also needs a property.
                return ResourceManager.GetString("PCPB_N1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PCPB_N3 {
            get {
                return ResourceManager.GetString("PCPB_N3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PCPB_N5 {
            get {
                return ResourceManager.GetString("PCPB_N5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PCPB_N6 {
            get {
                return ResourceManager.GetString("PCPB_N6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Per25FreeCleaningNag {
            get {
                // Only the text is fetched here. Any count shown to the user comes from the stored
                // string itself or from whatever formatting the caller applies, not from this
                // getter.
                return ResourceManager.GetString("Per25FreeCleaningNag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard {
            get {
                return ResourceManager.GetString("PersonalInformationWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblAlphaNumeric {
            get {
                // The PersonalInformationWizard keys all share one prefix but are looked up one at
                // a time. A translation that leaves some of them out gives a mix of localized and
                // neutral text, because each lookup falls back separately.
                return ResourceManager.GetString("PersonalInformationWizard_lblAlphaNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblEnterCorrectEmailAddress {
            get {
                // If a satellite set lacks this entry, the lookup falls back through the parent
                // cultures to the neutral resources, and it returns null only if none of them has
                // the key.
                return ResourceManager.GetString("PersonalInformationWizard_lblEnterCorrectEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblEnterEmailAddress {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblEnterEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblEnterProfile {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblEnterProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblHeadingDescription1 {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblHeadingDescription1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblIntoTitle {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblIntoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblNoContainChar {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblNoContainChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblNoSplChar {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblNoSplChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblNoValidType {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblNoValidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_lblPersonalVault {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_lblPersonalVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PersonalInformationWizard_Skip {
            get {
                return ResourceManager.GetString("PersonalInformationWizard_Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap phone {
            get {
                // The phone and phone_icon keys are two separate images, so both must be kept in
                // the resource file.
                object obj = ResourceManager.GetObject("phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap phone_icon {
            get {
                object obj = ResourceManager.GetObject("phone_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap point_icon {
            get {
                object obj = ResourceManager.GetObject("point_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Popup_ASO {
            get {
                // The key begins with a capital P while the other popup keys are lowercase. Each
                // must match its entry exactly.
                object obj = ResourceManager.GetObject("Popup_ASO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap popup_bg {
            get {
                object obj = ResourceManager.GetObject("popup_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap popup_footor {
            get {
                // The key "popup_footor" is matched literally against the resource entry.
                object obj = ResourceManager.GetObject("popup_footor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap popup_green_tick {
            get {
                object obj = ResourceManager.GetObject("popup_green_tick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap portuguese_flag {
            get {
                // This flag image is loaded through the same culture argument as everything else,
                // so a satellite set may override it like any other entry.
                object obj = ResourceManager.GetObject("portuguese_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblChromeMessage {
            get {
                // The browser messages for Chrome, Firefox, IE, Safari and Windows are separate
                // keys. Each one falls back to the neutral text separately when a culture lacks
                // it.
                return ResourceManager.GetString("PrivacyProtector_lblChromeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblFirefoxMessage {
            get {
                return ResourceManager.GetString("PrivacyProtector_lblFirefoxMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblIEMessage {
            get {
                return ResourceManager.GetString("PrivacyProtector_lblIEMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblSafariMessage {
            get {
                return ResourceManager.GetString("PrivacyProtector_lblSafariMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblScanResCleanItem {
            get {
                // The scan result texts come back raw. Any placeholders in them are filled by the
                // caller and not here.
                return ResourceManager.GetString("PrivacyProtector_lblScanResCleanItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblScanResTracesItem {
            get {
                return ResourceManager.GetString("PrivacyProtector_lblScanResTracesItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string PrivacyProtector_lblWindowsMessage {
            get {
                return ResourceManager.GetString("PrivacyProtector_lblWindowsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap problemFound_icon {
            get {
                // The problemFound_icon and ProblemNotFound_Icon keys differ in casing style, so
                // each must be kept exactly as written.
                object obj = ResourceManager.GetObject("problemFound_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProblemNotFound_Icon {
            get {
                object obj = ResourceManager.GetObject("ProblemNotFound_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap progress_stop {
            get {
                object obj = ResourceManager.GetObject("progress_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap protect_now_btn {
            get {
                object obj = ResourceManager.GetObject("protect_now_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap protect_now_btn_down {
            get {
                object obj = ResourceManager.GetObject("protect_now_btn_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap protect_now_btn_hover {
            get {
                object obj = ResourceManager.GetObject("protect_now_btn_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchase_btn_left {
            get {
                // The purchase_btn left, middle and right pieces are meant to be drawn together.
                // Each is fetched on its own, so a missing piece comes back as null without
                // affecting the others.
                object obj = ResourceManager.GetObject("purchase_btn_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchase_btn_middle {
            get {
                object obj = ResourceManager.GetObject("purchase_btn_middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchase_btn_right {
            get {
                object obj = ResourceManager.GetObject("purchase_btn_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchse_btn_left {
            get {
                // The purchse_btn keys are separate entries from the purchase_btn keys. Both sets
                // are read by their own getters, and removing one set does not redirect lookups to
                // the other.
                object obj = ResourceManager.GetObject("purchse_btn_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchse_btn_middle {
            get {
                object obj = ResourceManager.GetObject("purchse_btn_middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchse_btn_right {
            get {
                object obj = ResourceManager.GetObject("purchse_btn_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PVWizard_Top {
            get {
                object obj = ResourceManager.GetObject("PVWizard_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PVWizard_Top_left {
            get {
                object obj = ResourceManager.GetObject("PVWizard_Top_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string RCP {
            get {
                // RCP is looked up under that exact name, and the result is whatever string the
                // resource holds.
                return ResourceManager.GetString("RCP", resourceCulture);
            }
        }
        
        internal static string RCP_INI {
            get {
                return ResourceManager.GetString("RCP_INI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap re_scan_icon {
            get {
                object obj = ResourceManager.GetObject("re_scan_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_button {
            get {
                // The register image keys include register_button, register_button_down,
                // register_button_h, register_d, register_down, register_h, register_hover,
                // register_n, register_normal and Register_Now. These are all distinct entries, so
                // each getter needs its own key to be present.
                object obj = ResourceManager.GetObject("register_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_button_down {
            get {
                object obj = ResourceManager.GetObject("register_button_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_button_h {
            get {
                object obj = ResourceManager.GetObject("register_button_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_d {
            get {
                object obj = ResourceManager.GetObject("register_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_down {
            get {
                object obj = ResourceManager.GetObject("register_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_h {
            get {
                object obj = ResourceManager.GetObject("register_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_hover {
            get {
                object obj = ResourceManager.GetObject("register_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Register_lblDetails {
            get {
                return ResourceManager.GetString("Register_lblDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_n {
            get {
                object obj = ResourceManager.GetObject("register_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap register_normal {
            get {
                object obj = ResourceManager.GetObject("register_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Register_Now {
            get {
                object obj = ResourceManager.GetObject("Register_Now", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Register_Title {
            get {
                // Register_Title is a string entry, while Register_Now above is a bitmap. Keeping
                // each key's type as the getter expects avoids an exception when the getter runs.
                return ResourceManager.GetString("Register_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap registeredVersion {
            get {
                object obj = ResourceManager.GetObject("registeredVersion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Registration_lblDescription1 {
            get {
                return ResourceManager.GetString("Registration_lblDescription1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Registration_lblIntoTitle {
            get {
                // The key reads "lblIntoTitle" and not "lblIntroTitle", and it must match the
                // entry as it is written.
                return ResourceManager.GetString("Registration_lblIntoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Registration_lblIntroTagName {
            get {
                // This is the last key in this part. Its lookup also uses resourceCulture, so changing
                // that culture value changes the language of every text and image served above at
                // once.
                return ResourceManager.GetString("Registration_lblIntroTagName", resourceCulture);
            }
        }
    }
}
