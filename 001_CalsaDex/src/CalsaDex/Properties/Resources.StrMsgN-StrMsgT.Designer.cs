namespace CalsaDex.Properties
{
    internal partial class Resources
    {
        internal static string STR_MSG_NOT_MATCH_OLD_PASSWORD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((579152714 + 221733856) ^ 801031110), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_NOT_REGISTRATION
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353630632), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_NOT_VAILD_CREDITCARD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1639440134 + 1692548677) ^ 52957791), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_OTHER
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1986875927 ^ -1986994059), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_OUTLOOK_EXPRESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827168762), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_OUTLOOK_WINDOW_MAIL_LOG
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772519092), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PASS_DO_NOT_MATCH
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-757797282 + 639079221) ^ -118566979), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PDFPLUGIN_RARLINK
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1200797821 ^ 1200682521), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PERSONAL_VAULT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1328104876 - -775271754) ^ 2103227500), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PERSONAL_VAULT_EMPTY
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2102982695), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PERSONAL_VAULT_PROFILE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291500699), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PERSONL_VAULT_INFO_SAVE_SUCCESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838541554), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PERSONL_VAULT_INFO_UPDATE_SUCCESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1688066277 << 1) ^ 918946158), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PHONE_NUMBER_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786270881), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_ENTER_CON_PASSWORD_ERR
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1660295928 << 5) ^ -1589711128), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_ENTER_PASSANDCON_PASS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266134169), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_ENTER_PASSWORD_ERR
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421977170), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_WAIT_SHREDDING
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028297750), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_WAIT_WHILE_REDACTING
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-317918245 - -1739461530) ^ 1421432435), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLEASE_WAITING_SHREDDING
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561649771), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PLS_WAIT_REDACTING_MAILS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028298058), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_POPUP_DESC_1
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1301399820 >> 3) ^ 162556153), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_POPUP_DESC_2
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((188250615 + -337073321) ^ -148670646), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_POPUP_DESC_2_1
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((210146271 + -1038393200) ^ -828135841), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_POPUP_DESC_3
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925397437), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_ProductName
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291478661), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_PROFILENAME_CANNOT_BE_BLANK
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056022713), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_Screen
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561846517), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_Screen_BackMoney
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692181340), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_Screen_FullRevision
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970883402), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_Screen_Title
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1157068056), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_Screen_Title_One
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1328104876 - -775271754) ^ 2103424292), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_Purchase_ScreenOne
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414101590), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_RECOMMEND_FOR_VAULT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126676167), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACT_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1658193960 << 2) ^ 1957006382), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTING
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540084334), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTING_INFO_CONT_REPLACE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786267821), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTING_INFO_CONT_REPLACE_ENCRYPT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827575034), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTION_COMPLETE_SKIP_FEWFILES
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986004176), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTION_COMPLETE_SKIP_FEWMAIL
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910145011), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REDACTION_SUCCESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-216817929 + -1891324788) ^ -2108022929), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REGISTER_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((188250615 + -337073321) ^ -148672404), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REGISTER_NOW
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1122589943 + 22347831) ^ -1100344122), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REGISTERATION_SUCCESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190898634), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REGISTERED_VERSION
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353636630), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REGISTRY_LOG
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986004292), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REMOVING_FIREFOX_PASSWORD_SUCCESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186724975), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REMOVING_TXT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993125332), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_REPEAT_PASSWORD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198811083), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_RESET_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521490970), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_RESET_PWD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148562064), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_RESULT_CNB
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827576298), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002470405), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVE_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421976052), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVE_BUTTON1
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971042912), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVE_LOGIN
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236600491), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVE_LOGIN1
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357881719), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SAVEEXCLUDEDATA_LOG
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471523323), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SCAN_CNB
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405560328), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SCAN_DATED
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-216817929 + -1891324788) ^ -2108025943), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SCANNING_AVI_FILE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902650015), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SCANNING_STARTED
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627824277), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SCANNOW_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266131987), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SEARCH_AddToValut
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166640470), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SEARCH_IN_ATTACHMENTS_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-38344860 >> 6) ^ -752961), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SEARCH_INFO_FROM_VAULT_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986003432), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SECURE_TRACE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060682946), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SECURE_TRACES
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827572478), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SELECT_EXCLUDE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1986875927 ^ -1986988033), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SELECT_ONE_TO_DELETE_IN_VAULT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190896856), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SELECTALL_CONTEXTMENU
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1509369002 << 1) ^ 1276222648), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SELECTALL_EXCEPT_SELE_ROW_CONTEXTMENU
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604566580), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SelectAtleastOneTime
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-977836672 + 456431644) ^ -521558264), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SERIAL_KEY_LBL
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294850097), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SET_MASTER_PASSWORD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540086290), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHOW_INTRO
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1301399820 >> 3) ^ 162554395), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHRED
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838546582), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHRED_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405561230), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHRED_ONLY
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314703900), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHRED_WITH_sECURITY
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1569664117 >> 6) ^ 24405861), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHREDDING
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051922093), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHREDDING_IDENTITY
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405559354), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SHREDDING_TEXT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827573626), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SOCIAL_SECURITY_NO
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521954629), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SSN_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772515212), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STANDARD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942181405), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_START_SCAN_NOW_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277775084), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STILL_CONTINUE
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419118161), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STOP_BUTTON
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692265586), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STOP_DELETION
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-658146605 << 3) ^ -970355936), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STOP_MOVING_TO_VAULT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710717151), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_STOP_PROGRESS
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579229278), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SUBFOLDERALREADYADDED
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236583068), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SUCESSFULLY
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-78445278 ^ -78421408), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_SUMMARY_CNB
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925400575), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_DRAROTEC_WEBSITE_PRODUCT
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1337640119 - -1833067740) ^ 495320681), resourceCulture);
                return ((string)(obj));
            }
        }

        internal static string STR_MSG_TEMPERED_MASTER_PASSWORD
        {
            get
            {
                object obj = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-697374464 << 1) ^ -1394635632), resourceCulture);
                return ((string)(obj));
            }
        }
    }
}
