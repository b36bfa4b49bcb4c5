namespace CalsaDex.Properties
{
    internal partial class Resources
    {

        /// <summary>
        ///   Looks up a localized string similar to PIFR Thunderbird Clean-up: (only shows removable files)
        ///{0} entries found.
        ///
        ///{1} entries cleaned.
        ///
        ///{2} remain (copydel).
        ///
        ///{3} remain (shred).
        ///
        ///{4} excluded.
        ///
        ///See log for details.
        /// </summary>
        internal static string STR_MSG_THUNDERBIRD_LOG {
            get {
                return ResourceManager.GetString("STR_MSG_THUNDERBIRD_LOG", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thunderbird.
        /// </summary>
        internal static string STR_MSG_THUNDERBRD {
            get {
                return ResourceManager.GetString("STR_MSG_THUNDERBRD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        internal static string STR_MSG_TODAY {
            get {
                return ResourceManager.GetString("STR_MSG_TODAY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} records found in the registry.
        /// </summary>
        internal static string STR_MSG_TOTAL_RECORD_FOUND {
            get {
                return ResourceManager.GetString("STR_MSG_TOTAL_RECORD_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entries still remain...
        ///
        ///&lt;p /&gt;
        ///&lt;a href=&quot;external:?-run=excluded&quot;&gt;Show Them&lt;/a&gt;
        ///*Ip addresses still exist in some excluded files, for fewer traces you can change cookies settings in your browser
        ///&lt;p /&gt;
        /// </summary>
        internal static string STR_MSG_TRACE_FIXED_EXCLUDED_STILL_REMAIN {
            get {
                return ResourceManager.GetString("STR_MSG_TRACE_FIXED_EXCLUDED_STILL_REMAIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One entry still remains...
        ///
        ///&lt;p /&gt;
        ///&lt;a href=&quot;external:?-run=excluded&quot;&gt;Show it&lt;/a&gt; 
        ///&lt;p /&gt;
        ///*Ip address still exist in some excluded files, for fewer traces you can change cookies settings in your browser
        ///&lt;p /&gt;
        /// </summary>
        internal static string STR_MSG_TRACE_FIXED_EXCLUDED_STILL_REMAIN_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACE_FIXED_EXCLUDED_STILL_REMAIN_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities still remain*, affecting your privacy ... &lt;p /&gt;
        ///                    (Clicking yes below will fix remaining traces) 
        /// </summary>
        internal static string STR_MSG_TRACE_FIXED_STILL_REMAIN {
            get {
                return ResourceManager.GetString("STR_MSG_TRACE_FIXED_STILL_REMAIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities still remain*, affecting your privacy...
        ///&lt;p /&gt;
        ///(Clicking ok below will fix all remaining entries)
        /// </summary>
        internal static string STR_MSG_TRACE_FIXED_STILL_REMAIN_NEW {
            get {
                return ResourceManager.GetString("STR_MSG_TRACE_FIXED_STILL_REMAIN_NEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entity still remains* , affecting your privacy ...
        ///&lt;p /&gt;
        ///(Clicking yes below will fix remaining trace) 
        /// </summary>
        internal static string STR_MSG_TRACE_FIXED_STILL_REMAIN_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACE_FIXED_STILL_REMAIN_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} matching entities deleted (&lt;span&gt;{1}&lt;/span&gt; removed entirely)
        /// </summary>
        internal static string STR_MSG_TRACES_DELETED {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_DELETED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 matching entity deleted (&lt;span&gt;{0}&lt;/span&gt; removed entirely)
        /// </summary>
        internal static string STR_MSG_TRACES_DELETED_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_DELETED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} matching entities encrypted  (&lt;span&gt;{1}&lt;/span&gt; delete this encryption password and unsecure forever)
        /// </summary>
        internal static string STR_MSG_TRACES_ENCRYPTED {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_ENCRYPTED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 matching entity encrypted  (&lt;span&gt;{0}&lt;/span&gt;, delete this encryption password and unsecure forever)
        /// </summary>
        internal static string STR_MSG_TRACES_ENCRYPTED_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_ENCRYPTED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} matching entities found in the excluded files list. They&apos;ll be listed in the fix report and left intact.
        /// </summary>
        internal static string STR_MSG_TRACES_EXCLUDED {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_EXCLUDED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 matching entity found in the excluded files list. You&apos;ll need to run an additional check on this entity afterwards.
        /// </summary>
        internal static string STR_MSG_TRACES_EXCLUDED_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_EXCLUDED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities matching the selected search found in the profile(s)
        /// </summary>
        internal static string STR_MSG_TRACES_FOUND {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entity matching the selected search found in the profile(s)
        /// </summary>
        internal static string STR_MSG_TRACES_FOUND_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_FOUND_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt;p /&gt;{0} matching entities redacted (&lt;span&gt;{2}&lt;/span&gt; removed entirely, &lt;span&gt;{1}&lt;/span&gt; counter-replaced, and &lt;span&gt;{3}&lt;/span&gt; altered)
        /// </summary>
        internal static string STR_MSG_TRACES_REDACTED {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_REDACTED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt;p /&gt;1 matching entity redacted (&lt;span&gt;{1}&lt;/span&gt; removed entirely, &lt;span&gt;{0}&lt;/span&gt; counter-replaced, and &lt;span&gt;{2}&lt;/span&gt; altered)
        /// </summary>
        internal static string STR_MSG_TRACES_REDACTED_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_REDACTED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities resist matching the selected search (these may include Ip addresses or cookies that can be removed using your browser settings)
        /// </summary>
        internal static string STR_MSG_TRACES_REMAINING {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_REMAINING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entry resists matching the selected search (it may include an Ip address or cookie that can be removed using your browser settings)
        /// </summary>
        internal static string STR_MSG_TRACES_REMAINING_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_REMAINING_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} matching entities secured  (&lt;span&gt;{1}&lt;/span&gt; counter-replaced, and &lt;span&gt;{2}&lt;/span&gt; altered)
        /// </summary>
        internal static string STR_MSG_TRACES_SECURED {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_SECURED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 matching entity secured  (&lt;span&gt;{0}&lt;/span&gt; counter-replaced, and &lt;span&gt;{1}&lt;/span&gt; altered)
        /// </summary>
        internal static string STR_MSG_TRACES_SECURED_ONE {
            get {
                return ResourceManager.GetString("STR_MSG_TRACES_SECURED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm New password.
        /// </summary>
        internal static string STR_MSG_TYPE_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_CONFIRM_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is very important that you remember the password assigned to the file as this password will not be stored by IDP. Without it you can not view the file.
        ///
        ///Are you sure you want to protect this file with a password?
        /// </summary>
        internal static string STR_MSG_TYPE_EXISTS_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_EXISTS_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Password.
        /// </summary>
        internal static string STR_MSG_TYPE_MASTER_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_MASTER_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User name.
        /// </summary>
        internal static string STR_MSG_TYPE_NAME {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Password.
        /// </summary>
        internal static string STR_MSG_TYPE_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_NEW_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source file will not deleted. Do you want to stop remaining process immediately?
        /// </summary>
        internal static string STR_MSG_TYPE_NOT_DELETED {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_NOT_DELETED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Old Password.
        /// </summary>
        internal static string STR_MSG_TYPE_OLD_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_OLD_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secure Vault{0}Are you sure you want to remove this item from your Identity Protector vault?
        ///Once removed the item will no longer be visible in the vault but remain in the profile where the existing item was found..
        /// </summary>
        internal static string STR_MSG_TYPE_WANT_TO_REMOVE {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_WANT_TO_REMOVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm your password.
        /// </summary>
        internal static string STR_MSG_TYPE_YOUR_PASSWORD {
            get {
                return ResourceManager.GetString("STR_MSG_TYPE_YOUR_PASSWORD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to set password, please reinstall the app..
        /// </summary>
        internal static string STR_MSG_UNABLE_SETPASSWORD_REINSTALL_APP {
            get {
                return ResourceManager.GetString("STR_MSG_UNABLE_SETPASSWORD_REINSTALL_APP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PIFR thunderBirdClean-up: Unable to open database file for saving results (Database file may be in use).
        /// </summary>
        internal static string STR_MSG_UNABLEOPENDATABASE_SAVINGRESULTS {
            get {
                return ResourceManager.GetString("STR_MSG_UNABLEOPENDATABASE_SAVINGRESULTS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unselect All.
        /// </summary>
        internal static string STR_MSG_UNSELECTALL_CONTEXTMENU {
            get {
                return ResourceManager.GetString("STR_MSG_UNSELECTALL_CONTEXTMENU", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unselect All (except selected row).
        /// </summary>
        internal static string STR_MSG_UNSELECTALL_EXCEPT_SELE_ROW_CONTEXTMENU {
            get {
                return ResourceManager.GetString("STR_MSG_UNSELECTALL_EXCEPT_SELE_ROW_CONTEXTMENU", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string STR_MSG_UPDATE {
            get {
                return ResourceManager.GetString("STR_MSG_UPDATE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You have new due to upgrade(s) for users already logged in.
        /// </summary>
        internal static string STR_MSG_UPDATE_LOGIN {
            get {
                return ResourceManager.GetString("STR_MSG_UPDATE_LOGIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update Available..
        /// </summary>
        internal static string STR_MSG_UPDATES {
            get {
                return ResourceManager.GetString("STR_MSG_UPDATES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string STR_MSG_USER_NAME_LBL {
            get {
                return ResourceManager.GetString("STR_MSG_USER_NAME_LBL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is this you?.
        /// </summary>
        internal static string STR_MSG_VERIFYSCREEN_TITLE {
            get {
                return ResourceManager.GetString("STR_MSG_VERIFYSCREEN_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source file will not deleted, remove source file when done...
        /// </summary>
        internal static string STR_MSG_WAIT_REMOVING_SOURCEFILE {
            get {
                return ResourceManager.GetString("STR_MSG_WAIT_REMOVING_SOURCEFILE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Welcome to Cyberghost. I&apos;m here to help you&lt;p /&gt;(just use the right menu to message me anytime...)&lt;p /&gt;exit to finish.
        /// </summary>
        internal static string STR_MSG_WELCOME_CNB {
            get {
                return ResourceManager.GetString("STR_MSG_WELCOME_CNB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PIFR: What to Search, 
        ///must select any one of the option!.
        /// </summary>
        internal static string STR_MSG_WHAT2SEARCH_SELECT_ATLEAST_ONE_OPTIONS {
            get {
                return ResourceManager.GetString("STR_MSG_WHAT2SEARCH_SELECT_ATLEAST_ONE_OPTIONS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Computer Traces.
        /// </summary>
        internal static string STR_MSG_WINDOWS_REGISTRY {
            get {
                return ResourceManager.GetString("STR_MSG_WINDOWS_REGISTRY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string STR_MSG_WINDOWS_REGISTRY_BUTTON {
            get {
                return ResourceManager.GetString("STR_MSG_WINDOWS_REGISTRY_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mail Traces.
        /// </summary>
        internal static string STR_MSG_WM_BUTTON {
            get {
                return ResourceManager.GetString("STR_MSG_WM_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        internal static string STR_MSG_YESTERDAY {
            get {
                return ResourceManager.GetString("STR_MSG_YESTERDAY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} attachments successfully compressed and added with the email..
        /// </summary>
        internal static string STR_MSG_YOUR_ATTACTSUCCESS_COMPRESSED {
            get {
                return ResourceManager.GetString("STR_MSG_YOUR_ATTACTSUCCESS_COMPRESSED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Computer Diagnosis.
        /// </summary>
        internal static string STR_PC_DIAGNOSIS {
            get {
                return ResourceManager.GetString("STR_PC_DIAGNOSIS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clean your PDF, check to save to delete the files.
        /// </summary>
        internal static string STR_PDF_CHECK_TO_DELETE {
            get {
                return ResourceManager.GetString("STR_PDF_CHECK_TO_DELETE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Register Now.
        /// </summary>
        internal static string STR_REGISTER_NOW {
            get {
                return ResourceManager.GetString("STR_REGISTER_NOW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rescan.
        /// </summary>
        internal static string Str_Rescan {
            get {
                return ResourceManager.GetString("Str_Rescan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        internal static string Str_Show_Personal_Details {
            get {
                return ResourceManager.GetString("Str_Show_Personal_Details", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Securely shred the full file - Care: you will not be able to recover this file after shred.
        /// </summary>
        internal static string STR_SHRED_TOOLTIP {
            get {
                return ResourceManager.GetString("STR_SHRED_TOOLTIP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You can update this list yourself here:.
        /// </summary>
        internal static string Str_ShredExcludeBox_Heading {
            get {
                return ResourceManager.GetString("Str_ShredExcludeBox_Heading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to traces are excluded.
        /// </summary>
        internal static string Str_ShredExcludeBox_Traces {
            get {
                return ResourceManager.GetString("Str_ShredExcludeBox_Traces", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to trace is excluded.
        /// </summary>
        internal static string Str_ShredExcludeBox_Traces_One {
            get {
                return ResourceManager.GetString("Str_ShredExcludeBox_Traces_One", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You are sure you want to remove all logs?.
        /// </summary>
        internal static string Str_SureToDeleteAllLogs {
            get {
                return ResourceManager.GetString("Str_SureToDeleteAllLogs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thank you for registering.
        /// </summary>
        internal static string STR_THANKYOU_REGISTERED {
            get {
                return ResourceManager.GetString("STR_THANKYOU_REGISTERED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities cleaned (&lt;span&gt;{1}&lt;/span&gt; removed entirely)
        /// </summary>
        internal static string STR_TRACE_CLEANED {
            get {
                return ResourceManager.GetString("STR_TRACE_CLEANED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One entry still remains...
        ///
        ///&lt;p /&gt;
        ///&lt;a href=&quot;external:?-run=excluded&quot;&gt;Show it&lt;/a&gt; 
        ///&lt;p /&gt;
        ///*the excluded files may include stale traces that are not fixable
        ///&lt;p /&gt;
        /// </summary>
        internal static string STR_TRACE_EXCLUDED {
            get {
                return ResourceManager.GetString("STR_TRACE_EXCLUDED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entity still remains* , affecting your privacy ...
        ///&lt;p /&gt;
        ///(Clicking ok below will fix remaining trace) 
        /// </summary>
        internal static string STR_TRACE_FIXED_STILL_REMAIN_ONE_NEW {
            get {
                return ResourceManager.GetString("STR_TRACE_FIXED_STILL_REMAIN_ONE_NEW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entries in the excluded files list were shredded (&lt;span&gt;{1}&lt;/span&gt; removed entirely)
        /// </summary>
        internal static string STR_TRACES_SHREDED {
            get {
                return ResourceManager.GetString("STR_TRACES_SHREDED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entry in the excluded files list was shredded (&lt;span&gt;{0}&lt;/span&gt; removed entirely)
        /// </summary>
        internal static string STR_TRACES_SHREDED_ONE {
            get {
                return ResourceManager.GetString("STR_TRACES_SHREDED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entries in the excluded files list were ignored
        /// </summary>
        internal static string STR_TRACES_SKIPPED {
            get {
                return ResourceManager.GetString("STR_TRACES_SKIPPED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 entry in the excluded files list was ignored
        /// </summary>
        internal static string STR_TRACES_SKIPPED_ONE {
            get {
                return ResourceManager.GetString("STR_TRACES_SKIPPED_ONE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secure Vault{0}Add username and password.
        /// </summary>
        internal static string Str_Vault_Add_Details {
            get {
                return ResourceManager.GetString("Str_Vault_Add_Details", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exclude.
        /// </summary>
        internal static string STR_VERIFY_EXCLUDE {
            get {
                return ResourceManager.GetString("STR_VERIFY_EXCLUDE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shred completely removes the file from the internet browser and your computer - Once removed the file can not be restored..
        /// </summary>
        internal static string STR_VERIFY_SHRED {
            get {
                return ResourceManager.GetString("STR_VERIFY_SHRED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Once removed the file can not be restored..
        /// </summary>
        internal static string STR_VERIFY_SHRED_NOPROFILE {
            get {
                return ResourceManager.GetString("STR_VERIFY_SHRED_NOPROFILE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} entities still remain*, affecting your privacy ... &lt;p /&gt;
        ///(Clicking OK fixes remaining traces)&lt;p /&gt;
        ///&lt;a href=&quot;external:?-run=excluded&quot;&gt;(Show Excluded Entities)&lt;/a&gt;&lt;p /&gt;
        ///* some Ip addresses or cookies are in the safe list.
        /// </summary>
        internal static string str2 {
            get {
                return ResourceManager.GetString("str2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to deactivate the license.
        /// </summary>
        internal static string Subs_Exp_Error {
            get {
                return ResourceManager.GetString("Subs_Exp_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap summary_panel_bg {
            get {
                object obj = ResourceManager.GetObject("summary_panel_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap swedish_flag {
            get {
                object obj = ResourceManager.GetObject("swedish_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap system_status_bg {
            get {
                object obj = ResourceManager.GetObject("system_status_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap system_status_icon {
            get {
                object obj = ResourceManager.GetObject("system_status_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Me.
        /// </summary>
        internal static string SystemTray_ShowMeText {
            get {
                return ResourceManager.GetString("SystemTray_ShowMeText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identity Protector now integrated with CyberGhost §Exit↵for internal protection§Exit↵from now on..
        /// </summary>
        internal static string SystemTray_Text {
            get {
                return ResourceManager.GetString("SystemTray_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_1 {
            get {
                object obj = ResourceManager.GetObject("tab_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAB_2 {
            get {
                object obj = ResourceManager.GetObject("TAB_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_d {
            get {
                object obj = ResourceManager.GetObject("tab_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_h {
            get {
                object obj = ResourceManager.GetObject("tab_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_inner1_d {
            get {
                object obj = ResourceManager.GetObject("tab_inner1_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_inner1_dis {
            get {
                object obj = ResourceManager.GetObject("tab_inner1_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_n {
            get {
                object obj = ResourceManager.GetObject("tab_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab_normal {
            get {
                object obj = ResourceManager.GetObject("tab_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab3_h {
            get {
                object obj = ResourceManager.GetObject("tab3_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab3_n {
            get {
                object obj = ResourceManager.GetObject("tab3_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tab4_s {
            get {
                object obj = ResourceManager.GetObject("tab4_s", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TAG_FILTER_REMOVE_FIRST {
            get {
                return ResourceManager.GetString("TAG_FILTER_REMOVE_FIRST", resourceCulture);
            }
        }
        
        internal static string TAG_FILTER_REMOVE_SECOND {
            get {
                return ResourceManager.GetString("TAG_FILTER_REMOVE_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap thankyou_upgrading_bg {
            get {
                object obj = ResourceManager.GetObject("thankyou_upgrading_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap thunderbird_icon {
            get {
                object obj = ResourceManager.GetObject("thunderbird_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tick_gray {
            get {
                object obj = ResourceManager.GetObject("Tick_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cleans internet traces from all popular browsers and can quickly clean stale traces from Windows registry..
        /// </summary>
        internal static string ToolTipHelp {
            get {
                return ResourceManager.GetString("ToolTipHelp", resourceCulture);
            }
        }
    }
}
