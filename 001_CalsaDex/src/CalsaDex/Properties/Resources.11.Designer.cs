namespace CalsaDex.Properties {
    internal partial class Resources {

        internal static string CURLY_BRACKET_CLOSE {
            get {
                return ResourceManager.GetString("CURLY_BRACKET_CLOSE", resourceCulture);
            }
        }

        internal static string CURLY_BRACKET_OPEN {
            get {
                return ResourceManager.GetString("CURLY_BRACKET_OPEN", resourceCulture);
            }
        }

        internal static string FILTER_INI {
            get {
                return ResourceManager.GetString("FILTER_INI", resourceCulture);
            }
        }

        internal static string FILTER_NAME_LANGUAGE {
            get {
                return ResourceManager.GetString("FILTER_NAME_LANGUAGE", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap G_ic_AIP_SelectedBg {
            get {
                object obj = ResourceManager.GetObject("G_ic_AIP_SelectedBg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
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

        internal static string RCP_INI {
            get {
                return ResourceManager.GetString("RCP_INI", resourceCulture);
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
    }
}
