namespace CalsaDex.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.ResxCodeGenerator", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalsaDex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _30daysguarenty {
            get {
                object obj = ResourceManager.GetObject("_30daysguarenty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _60days_Nag {
            get {
                object obj = ResourceManager.GetObject("_60days_Nag", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _switch {
            get {
                object obj = ResourceManager.GetObject("_switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap add_btn_left {
            get {
                object obj = ResourceManager.GetObject("add_btn_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap add_btn_middle {
            get {
                object obj = ResourceManager.GetObject("add_btn_middle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap add_btn_right {
            get {
                object obj = ResourceManager.GetObject("add_btn_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AfterFree24CleanNag {
            get {
                return ResourceManager.GetString("AfterFree24CleanNag", resourceCulture);
            }
        }

        internal static string AfterOneTimeFrrCleanNag {
            get {
                return ResourceManager.GetString("AfterOneTimeFrrCleanNag", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap aip_icon_small {
            get {
                object obj = ResourceManager.GetObject("aip_icon_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_bg {
            get {
                object obj = ResourceManager.GetObject("alert_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_icon {
            get {
                object obj = ResourceManager.GetObject("alert_icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_icon_Black {
            get {
                object obj = ResourceManager.GetObject("alert_icon_Black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_Nag {
            get {
                object obj = ResourceManager.GetObject("alert_Nag", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_Nag_2 {
            get {
                object obj = ResourceManager.GetObject("alert_Nag_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert_trial {
            get {
                object obj = ResourceManager.GetObject("alert_trial", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap amex {
            get {
                object obj = ResourceManager.GetObject("amex", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AppTitle {
            get {
                return ResourceManager.GetString("AppTitle", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap arrow_add {
            get {
                object obj = ResourceManager.GetObject("arrow_add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap arrow_remove {
            get {
                object obj = ResourceManager.GetObject("arrow_remove", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap australianbankcard {
            get {
                object obj = ResourceManager.GetObject("australianbankcard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap back_main_left {
            get {
                object obj = ResourceManager.GetObject("back_main_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap back_main_middle {
            get {
                object obj = ResourceManager.GetObject("back_main_middle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap back_main_right {
            get {
                object obj = ResourceManager.GetObject("back_main_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bluenbtn_med_left {
            get {
                object obj = ResourceManager.GetObject("bluenbtn_med_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bluenbtn_med_middle {
            get {
                object obj = ResourceManager.GetObject("bluenbtn_med_middle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bluenbtn_med_right {
            get {
                object obj = ResourceManager.GetObject("bluenbtn_med_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_btn_bg {
            get {
                object obj = ResourceManager.GetObject("bottom_btn_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_bigblue_d {
            get {
                object obj = ResourceManager.GetObject("btn_bigblue_d", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_bigblue_dis {
            get {
                object obj = ResourceManager.GetObject("btn_bigblue_dis", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_bigblue_h {
            get {
                object obj = ResourceManager.GetObject("btn_bigblue_h", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_bigblue_n {
            get {
                object obj = ResourceManager.GetObject("btn_bigblue_n", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_CloseWithMin_d {
            get {
                object obj = ResourceManager.GetObject("btn_CloseWithMin_d", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_CloseWithMin_h {
            get {
                object obj = ResourceManager.GetObject("btn_CloseWithMin_h", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_CloseWithMin_n {
            get {
                object obj = ResourceManager.GetObject("btn_CloseWithMin_n", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_gray_d {
            get {
                object obj = ResourceManager.GetObject("btn_gray_d", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_gray_h {
            get {
                object obj = ResourceManager.GetObject("btn_gray_h", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_gray_n {
            get {
                object obj = ResourceManager.GetObject("btn_gray_n", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_green {
            get {
                object obj = ResourceManager.GetObject("btn_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_green_down {
            get {
                object obj = ResourceManager.GetObject("btn_green_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_green_hover {
            get {
                object obj = ResourceManager.GetObject("btn_green_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Min_d {
            get {
                object obj = ResourceManager.GetObject("btn_Min_d", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Min_h {
            get {
                object obj = ResourceManager.GetObject("btn_Min_h", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Min_n {
            get {
                object obj = ResourceManager.GetObject("btn_Min_n", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Upgrade_full_version_down {
            get {
                object obj = ResourceManager.GetObject("btn_Upgrade_full_version_down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Upgrade_full_version_hover {
            get {
                object obj = ResourceManager.GetObject("btn_Upgrade_full_version_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_Upgrade_full_version_normal {
            get {
                object obj = ResourceManager.GetObject("btn_Upgrade_full_version_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_main_left {
            get {
                object obj = ResourceManager.GetObject("button_main_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_main_middle {
            get {
                object obj = ResourceManager.GetObject("button_main_middle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap button_main_right {
            get {
                object obj = ResourceManager.GetObject("button_main_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
