namespace CalsaDex.Properties {
	internal partial class Resources {

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Settings_PleaseWaitWhileApplyingSettings {
			get {
				return ResourceManager.GetString("Settings_PleaseWaitWhileApplyingSettings", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SeverityBack {
			get {
				object obj = ResourceManager.GetObject("SeverityBack", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap show_personal_information {
			get {
				object obj = ResourceManager.GetObject("show_personal_information", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap show_personal_information_active {
			get {
				object obj = ResourceManager.GetObject("show_personal_information_active", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Skip_icon {
			get {
				object obj = ResourceManager.GetObject("Skip_icon", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap solo {
			get {
				object obj = ResourceManager.GetObject("solo", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap spanish_flag {
			get {
				object obj = ResourceManager.GetObject("spanish_flag", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Splash {
			get {
				object obj = ResourceManager.GetObject("Splash", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Srt_Traces_Marked {
			get {
				return ResourceManager.GetString("Srt_Traces_Marked", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_d {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_d", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_h {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_h", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_n {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_n", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_alert_icon {
			get {
				object obj = ResourceManager.GetObject("startup_alert_icon", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_BackgroundImage {
			get {
				object obj = ResourceManager.GetObject("startup_BackgroundImage", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_left {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_left", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_middle {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_middle", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_right {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_right", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_right_mark {
			get {
				object obj = ResourceManager.GetObject("startup_right_mark", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_start_scan_icon {
			get {
				object obj = ResourceManager.GetObject("startup_start_scan_icon", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step_5_normal {
			get {
				object obj = ResourceManager.GetObject("step_5_normal", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step1_disable {
			get {
				object obj = ResourceManager.GetObject("step1_disable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step1_enable {
			get {
				object obj = ResourceManager.GetObject("step1_enable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step2_disable {
			get {
				object obj = ResourceManager.GetObject("step2_disable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step2_enable {
			get {
				object obj = ResourceManager.GetObject("step2_enable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step3_disable {
			get {
				object obj = ResourceManager.GetObject("step3_disable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step3_enable {
			get {
				object obj = ResourceManager.GetObject("step3_enable", Va8dDSHfbk);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_ALL_IDENTITY_EXCLUDED {
			get {
				return ResourceManager.GetString("STR_ALL_IDENTITY_EXCLUDED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_ALL_IDENTITY_FIXED {
			get {
				return ResourceManager.GetString("STR_ALL_IDENTITY_FIXED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_BTN_APPLY {
			get {
				return ResourceManager.GetString("STR_BTN_APPLY", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Str_Btn_Continue {
			get {
				return ResourceManager.GetString("Str_Btn_Continue", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_DAYS_LEFT {
			get {
				return ResourceManager.GetString("STR_DAYS_LEFT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_DELETE_TOOLTIP {
			get {
				return ResourceManager.GetString("STR_DELETE_TOOLTIP", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_EXCLUDE_TOOLTIP {
			get {
				return ResourceManager.GetString("STR_EXCLUDE_TOOLTIP", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_FEATURE_REGISTERED_VERIOSN {
			get {
				return ResourceManager.GetString("STR_FEATURE_REGISTERED_VERIOSN", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_FIX_IDENTITY_TRACES {
			get {
				return ResourceManager.GetString("STR_FIX_IDENTITY_TRACES", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_Free_scan {
			get {
				return ResourceManager.GetString("STR_Free_scan", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_HeaderTitleVault {
			get {
				return ResourceManager.GetString("STR_HeaderTitleVault", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_LBL_ADD_NEW_KEYWORD_EXCLUSION {
			get {
				return ResourceManager.GetString("STR_LBL_ADD_NEW_KEYWORD_EXCLUSION", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_LBL_ADD_NEW_KEYWORD_VAULT {
			get {
				return ResourceManager.GetString("STR_LBL_ADD_NEW_KEYWORD_VAULT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG__INVALID_SSN_FORMAT {
			get {
				return ResourceManager.GetString("STR_MSG__INVALID_SSN_FORMAT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ADD_NEW_EXCLUSION_DETAILS_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_ADD_NEW_EXCLUSION_DETAILS_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ADD_NEW_PROFILE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_ADD_NEW_PROFILE_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_AddedManually {
			get {
				return ResourceManager.GetString("STR_MSG_AddedManually", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ALL_PASSWORD_WILL_DELETED {
			get {
				return ResourceManager.GetString("STR_MSG_ALL_PASSWORD_WILL_DELETED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ALREADY_EXISTS {
			get {
				return ResourceManager.GetString("STR_MSG_ALREADY_EXISTS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ATTACHMENT {
			get {
				return ResourceManager.GetString("STR_MSG_ATTACHMENT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BANK_ACCOUNT {
			get {
				return ResourceManager.GetString("STR_MSG_BANK_ACCOUNT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_PASSWORD {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_PASSWORD", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_PASSWORD_NOT_EXCLUSION {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_PASSWORD_NOT_EXCLUSION", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_TYPE {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_TYPE", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON1 {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON1", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON2 {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON2", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CATEGORY_NOT_BLANK {
			get {
				return ResourceManager.GetString("STR_MSG_CATEGORY_NOT_BLANK", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CC_NUMBER_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CC_NUMBER_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Check_Email {
			get {
				return ResourceManager.GetString("STR_MSG_Check_Email", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CLEAN_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_MAILS {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_MAILS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_STOP {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_STOP", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_SUCCESS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLICK_HERE {
			get {
				return ResourceManager.GetString("STR_MSG_CLICK_HERE", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE_WINDOWS_BOFORE_REDACTING {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE_WINDOWS_BOFORE_REDACTING", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE_WINDOWSMAIL {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE_WINDOWSMAIL", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_COMPLETE_SCAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_COMPLETE_SCAN_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CONFIRM_PASSWORD_NOT_MATCH {
			get {
				return ResourceManager.GetString("STR_MSG_CONFIRM_PASSWORD_NOT_MATCH", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CONTINUE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CONTINUE_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CREATE_VAULT {
			get {
				return ResourceManager.GetString("STR_MSG_CREATE_VAULT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CREDIT_CARD {
			get {
				return ResourceManager.GetString("STR_MSG_CREDIT_CARD", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CUSTOM_SCAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CUSTOM_SCAN_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CustomFolder {
			get {
				return ResourceManager.GetString("STR_MSG_CustomFolder", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DAYS_LEFT_LBL {
			get {
				return ResourceManager.GetString("STR_MSG_DAYS_LEFT_LBL", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DECRYP_NOT_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DECRYP_NOT_SUCCESS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DECRYP_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DECRYP_SUCCESS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_BUTTON1 {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_BUTTON1", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_ROWS_IN_VAULT {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_ROWS_IN_VAULT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DISABLED {
			get {
				return ResourceManager.GetString("STR_MSG_DISABLED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_ERROR_UPDATE_COMPLETE {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_ERROR_UPDATE_COMPLETE", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_FAILED {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_FAILED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_INTRRUPED {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_INTRRUPED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_UPDATE_AND_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_UPDATE_AND_SUCCESS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLODING_PERCENT_LOG {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLODING_PERCENT_LOG", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_BUTTON", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_LOG {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_LOG", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_PASSWORD_RENMOVED_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_PASSWORD_RENMOVED_SUCCESS", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Email_Button {
			get {
				return ResourceManager.GetString("STR_MSG_Email_Button", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Email_Text {
			get {
				return ResourceManager.GetString("STR_MSG_Email_Text", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENABLED {
			get {
				return ResourceManager.GetString("STR_MSG_ENABLED", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENCRYP_ABORT {
			get {
				return ResourceManager.GetString("STR_MSG_ENCRYP_ABORT", Va8dDSHfbk);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENCRYP_COMP_SKIP_FEWMAIL {
			get {
				return ResourceManager.GetString("STR_MSG_ENCRYP_COMP_SKIP_FEWMAIL", Va8dDSHfbk);
			}
		}
	}
}
