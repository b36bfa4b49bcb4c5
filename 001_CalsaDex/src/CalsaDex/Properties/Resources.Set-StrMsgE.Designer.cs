namespace CalsaDex.Properties {
	internal partial class Resources {

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Settings_PleaseWaitWhileApplyingSettings {
			get {
				return ResourceManager.GetString("Settings_PleaseWaitWhileApplyingSettings", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SeverityBack {
			get {
				object obj = ResourceManager.GetObject("SeverityBack", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap show_personal_information {
			get {
				object obj = ResourceManager.GetObject("show_personal_information", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap show_personal_information_active {
			get {
				object obj = ResourceManager.GetObject("show_personal_information_active", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Skip_icon {
			get {
				object obj = ResourceManager.GetObject("Skip_icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap solo {
			get {
				object obj = ResourceManager.GetObject("solo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap spanish_flag {
			get {
				object obj = ResourceManager.GetObject("spanish_flag", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Splash {
			get {
				object obj = ResourceManager.GetObject("Splash", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Srt_Traces_Marked {
			get {
				return ResourceManager.GetString("Srt_Traces_Marked", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_d {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_d", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_h {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_h", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap StartScanNow_n {
			get {
				object obj = ResourceManager.GetObject("StartScanNow_n", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_alert_icon {
			get {
				object obj = ResourceManager.GetObject("startup_alert_icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_BackgroundImage {
			get {
				object obj = ResourceManager.GetObject("startup_BackgroundImage", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_left {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_left", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_middle {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_middle", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_button_main_right {
			get {
				object obj = ResourceManager.GetObject("startup_button_main_right", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_right_mark {
			get {
				object obj = ResourceManager.GetObject("startup_right_mark", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap startup_start_scan_icon {
			get {
				object obj = ResourceManager.GetObject("startup_start_scan_icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step_5_normal {
			get {
				object obj = ResourceManager.GetObject("step_5_normal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step1_disable {
			get {
				object obj = ResourceManager.GetObject("step1_disable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step1_enable {
			get {
				object obj = ResourceManager.GetObject("step1_enable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step2_disable {
			get {
				object obj = ResourceManager.GetObject("step2_disable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step2_enable {
			get {
				object obj = ResourceManager.GetObject("step2_enable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step3_disable {
			get {
				object obj = ResourceManager.GetObject("step3_disable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap step3_enable {
			get {
				object obj = ResourceManager.GetObject("step3_enable", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_ALL_IDENTITY_EXCLUDED {
			get {
				return ResourceManager.GetString("STR_ALL_IDENTITY_EXCLUDED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_ALL_IDENTITY_FIXED {
			get {
				return ResourceManager.GetString("STR_ALL_IDENTITY_FIXED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_BTN_APPLY {
			get {
				return ResourceManager.GetString("STR_BTN_APPLY", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string Str_Btn_Continue {
			get {
				return ResourceManager.GetString("Str_Btn_Continue", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_DAYS_LEFT {
			get {
				return ResourceManager.GetString("STR_DAYS_LEFT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_DELETE_TOOLTIP {
			get {
				return ResourceManager.GetString("STR_DELETE_TOOLTIP", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_EXCLUDE_TOOLTIP {
			get {
				return ResourceManager.GetString("STR_EXCLUDE_TOOLTIP", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_FEATURE_REGISTERED_VERIOSN {
			get {
				return ResourceManager.GetString("STR_FEATURE_REGISTERED_VERIOSN", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_FIX_IDENTITY_TRACES {
			get {
				return ResourceManager.GetString("STR_FIX_IDENTITY_TRACES", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_Free_scan {
			get {
				return ResourceManager.GetString("STR_Free_scan", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_HeaderTitleVault {
			get {
				return ResourceManager.GetString("STR_HeaderTitleVault", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_LBL_ADD_NEW_KEYWORD_EXCLUSION {
			get {
				return ResourceManager.GetString("STR_LBL_ADD_NEW_KEYWORD_EXCLUSION", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_LBL_ADD_NEW_KEYWORD_VAULT {
			get {
				return ResourceManager.GetString("STR_LBL_ADD_NEW_KEYWORD_VAULT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG__INVALID_SSN_FORMAT {
			get {
				return ResourceManager.GetString("STR_MSG__INVALID_SSN_FORMAT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ADD_NEW_EXCLUSION_DETAILS_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_ADD_NEW_EXCLUSION_DETAILS_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ADD_NEW_PROFILE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_ADD_NEW_PROFILE_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_AddedManually {
			get {
				return ResourceManager.GetString("STR_MSG_AddedManually", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ALL_PASSWORD_WILL_DELETED {
			get {
				return ResourceManager.GetString("STR_MSG_ALL_PASSWORD_WILL_DELETED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ALREADY_EXISTS {
			get {
				return ResourceManager.GetString("STR_MSG_ALREADY_EXISTS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ATTACHMENT {
			get {
				return ResourceManager.GetString("STR_MSG_ATTACHMENT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BANK_ACCOUNT {
			get {
				return ResourceManager.GetString("STR_MSG_BANK_ACCOUNT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_PASSWORD {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_PASSWORD", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_PASSWORD_NOT_EXCLUSION {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_PASSWORD_NOT_EXCLUSION", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_BLANK_TYPE {
			get {
				return ResourceManager.GetString("STR_MSG_BLANK_TYPE", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON1 {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON1", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CANCEL_BUTTON2 {
			get {
				return ResourceManager.GetString("STR_MSG_CANCEL_BUTTON2", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CATEGORY_NOT_BLANK {
			get {
				return ResourceManager.GetString("STR_MSG_CATEGORY_NOT_BLANK", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CC_NUMBER_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CC_NUMBER_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Check_Email {
			get {
				return ResourceManager.GetString("STR_MSG_Check_Email", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CLEAN_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_MAILS {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_MAILS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_STOP {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_STOP", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLEANING_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_CLEANING_SUCCESS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLICK_HERE {
			get {
				return ResourceManager.GetString("STR_MSG_CLICK_HERE", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE_WINDOWS_BOFORE_REDACTING {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE_WINDOWS_BOFORE_REDACTING", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CLOSE_WINDOWSMAIL {
			get {
				return ResourceManager.GetString("STR_MSG_CLOSE_WINDOWSMAIL", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_COMPLETE_SCAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_COMPLETE_SCAN_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CONFIRM_PASSWORD_NOT_MATCH {
			get {
				return ResourceManager.GetString("STR_MSG_CONFIRM_PASSWORD_NOT_MATCH", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CONTINUE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CONTINUE_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CREATE_VAULT {
			get {
				return ResourceManager.GetString("STR_MSG_CREATE_VAULT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CREDIT_CARD {
			get {
				return ResourceManager.GetString("STR_MSG_CREDIT_CARD", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CUSTOM_SCAN_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_CUSTOM_SCAN_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_CustomFolder {
			get {
				return ResourceManager.GetString("STR_MSG_CustomFolder", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DAYS_LEFT_LBL {
			get {
				return ResourceManager.GetString("STR_MSG_DAYS_LEFT_LBL", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DECRYP_NOT_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DECRYP_NOT_SUCCESS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DECRYP_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DECRYP_SUCCESS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_BUTTON1 {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_BUTTON1", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DELETE_ROWS_IN_VAULT {
			get {
				return ResourceManager.GetString("STR_MSG_DELETE_ROWS_IN_VAULT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DISABLED {
			get {
				return ResourceManager.GetString("STR_MSG_DISABLED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_ERROR_UPDATE_COMPLETE {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_ERROR_UPDATE_COMPLETE", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_FAILED {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_FAILED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_INTRRUPED {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_INTRRUPED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLOAD_UPDATE_AND_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLOAD_UPDATE_AND_SUCCESS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_DOWNLODING_PERCENT_LOG {
			get {
				return ResourceManager.GetString("STR_MSG_DOWNLODING_PERCENT_LOG", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_BUTTON {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_BUTTON", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_LOG {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_LOG", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_EDGE_PASSWORD_RENMOVED_SUCCESS {
			get {
				return ResourceManager.GetString("STR_MSG_EDGE_PASSWORD_RENMOVED_SUCCESS", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Email_Button {
			get {
				return ResourceManager.GetString("STR_MSG_Email_Button", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_Email_Text {
			get {
				return ResourceManager.GetString("STR_MSG_Email_Text", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENABLED {
			get {
				return ResourceManager.GetString("STR_MSG_ENABLED", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENCRYP_ABORT {
			get {
				return ResourceManager.GetString("STR_MSG_ENCRYP_ABORT", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string.
		/// </summary>
		internal static string STR_MSG_ENCRYP_COMP_SKIP_FEWMAIL {
			get {
				return ResourceManager.GetString("STR_MSG_ENCRYP_COMP_SKIP_FEWMAIL", resourceCulture);
			}
		}
	}
}
