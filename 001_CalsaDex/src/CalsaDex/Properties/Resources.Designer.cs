namespace CalsaDex.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap check_icon_green {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035796520), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap check_mark {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -382037346), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap checking_updates {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312595657), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Chrome_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942024067), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chrome_lineart {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140532044), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chrome_Nag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955166429), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chrome_tab_hover {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623765393), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chrome_tab_normal {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672605400), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chrome_tab_selected {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623765467), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clean_box {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827392104), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap close_btn {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957050718), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Close_btn_down {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1814034507), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Close_btn_hover {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593901913), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Close_btn_normal {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064001532), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap close_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589819462), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap close_icon2 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964309197), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string CloseGoogleChrome {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149936050), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap coll_btn {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941756062), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap company_logo {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957050438), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap congrat_bg {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78454176), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap corner_bottom_right {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017278110), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap corner_bottomLeft {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625884131), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap count_bg_left {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714098031), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap count_bg_mid {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417082726), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap count_bg_right {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434802608), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Credit_Other {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78451418), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cross_img_h {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190663870), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cross_img_n {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735469702), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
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
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap custom_scan_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162779509), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap danish_flag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521529884), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dankort {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421537255), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap date {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -545029), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delta {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143267246), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap description_bg {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017274720), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dinersclub {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200836793), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_back_main_left {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561811943), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_back_main_middle {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421536881), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_back_main_right {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917839212), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_button_main_left {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838566574), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_button_main_middle {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75522335), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dis_button_main_right {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512074778), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_Chrome_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565167871), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_fileSystem {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035795236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_fireFox {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312592337), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_ie {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993282008), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_microsoft_edge_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118896720), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_MSoutlook {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521529570), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_opera {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751692999), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_outlook_express {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827356068), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_registry_icon1 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521721424), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dis_thunderbird_icon_ {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521923964), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap disabledImage {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915155514), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DisableSelection {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405794650), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap discover {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827391288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap divider {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734203724), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DLG_LiveSupport {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986088728), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DLG_NAG_AFTER_UPDATE_OFFER_apc {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521529764), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DLG_NAG_AFTER_UPDATE_OFFER_ASP {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417084078), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DLG_NAG_AFTER_UPDATE_OFFER_PR {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37969919), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng.
        /// </summary>
        internal static string DLG_OneTimeRegistration {
            get {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056054859), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap down_arrow {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162780561), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap down_arrow_small {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730286024), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap drag_ico {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75523189), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dutch_flag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198846131), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap english_flag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277885652), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_1 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672607284), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_2 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752322411), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_3 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730285656), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_4 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148588340), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_5 {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589818244), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_Alert {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118658019), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error_icon {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312593503), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fileSystem {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128278124), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap finnish_flag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119750384), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fireFox {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521531288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap firefox_lineart {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405793288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap firefox_Nag {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827356990), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FixNow_btn_d {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413581011), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FixNow_btn_dis {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198845933), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FixNow_btn_h {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126593453), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret ressource af typen System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FixNow_btn_n {
            get {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512074550), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
