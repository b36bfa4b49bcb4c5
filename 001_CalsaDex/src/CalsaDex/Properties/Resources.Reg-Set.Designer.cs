namespace CalsaDex.Properties {
    internal partial class Resources {
        
        internal static string Registration_lblInvalidSerial {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651291453), resourceCulture);
                return b;
            }
        }
        
        internal static string Registration_lbllicense {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103240694), resourceCulture);
                return b;
            }
        }
        
        internal static string Registration_lbllicenseDesciption {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638581894), resourceCulture);
                return b;
            }
        }
        
        internal static System.Drawing.Bitmap registry_icon1 {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521543452), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static string Reminder_lblSubHeading {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414109344), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_btnLogInClick {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1157053018), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_btnResetToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121605922), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_lblOldPassword {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638581664), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_lblOldPassword1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651291053), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_lblTitle {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -735985), resourceCulture);
                return b;
            }
        }
        
        internal static string ResetMasterPwd_lblTitle1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314688884), resourceCulture);
                return b;
            }
        }
        
        internal static System.Drawing.Bitmap restore_d {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394619144), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap restore_n {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701332425), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap result_bar_bg {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -272014988), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap result_bar_bg_new {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253457723), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static string ResultPopUp_lblHeading {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -382113584), resourceCulture);
                return b;
            }
        }
        
        internal static string ResultPopUp_lblHeading_one {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353617692), resourceCulture);
                return b;
            }
        }
        
        internal static string ResultPopUp_lnkClick {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294865713), resourceCulture);
                return b;
            }
        }
        
        internal static System.Drawing.Bitmap right_bg_btn {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925383713), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap right_bg_btn_orange {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41031110), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap right_mark_icon {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853086516), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap right_panel {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625997827), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap russian_flag {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910115095), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap sand_clock {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416966200), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scan_result_top_bar_bg_left {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941738302), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scan_result_top_bar_bg_middle {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594017217), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scan_result_top_bar_bg_middle_New {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929825477), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scan_result_top_bar_bg_right {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714310581), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static string Scanner_btnResultSubHeading {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416966402), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_btnResultSubHeadingPassword {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017227298), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_btnResultSubHeadinhCreditCard {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827570982), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseEdge {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564923749), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseFireFox {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009153000), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseGoogle {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413629005), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseInternetExplorer {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495289129), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseThunderBird {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357868421), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblCloseThunderBirdRedacting {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512126502), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblEncryptedIdentities {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113558430), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblEntireFile {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394608618), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblEntireMail {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853087538), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblEntireRegistry {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299122906), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblExcludeAllIdentities {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942171209), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblFewSkipEncrypt {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955086381), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblFewSkipFile {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163806822), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleEncrypt1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75738569), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleEncrypt3 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929824353), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleEncrypt4 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190910802), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleRedaction {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955086029), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleRedaction3 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1157038476), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleRedaction5 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915042176), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleRedaction6 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416967780), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoPossibleShreding {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623946037), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblNoTracesFound {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957490789), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblProgressHeading2 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12369507), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblProgressStatus {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902637425), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblRemoveChromePassword {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162537171), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblRequiredPrivileges {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918971906), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblShrededPasswords {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119010930), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblSkipCurrentSection {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672459180), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblStoppedEncryptMail {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236602171), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblStopRedaction {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186732209), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299122164), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage2 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119011214), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage4 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918972406), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage5 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108005775), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage7 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772526972), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage8 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957033270), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_lblTempMessage9 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488740457), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_Mail_Delete {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957033434), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_Mail_Synch {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915041256), resourceCulture);
                return b;
            }
        }
        
        internal static string Scanner_NotPossible {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277770432), resourceCulture);
                return b;
            }
        }
        
        internal static byte[] Scanning {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589736906), resourceCulture);
                return ((byte[])(b));
            }
        }
        
        internal static System.Drawing.Bitmap scanning1 {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710727795), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scanOption_icon {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162533953), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap scanprog5 {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752274863), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static string ScanResult_RegisteredVersionOnly {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941736472), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResult_StarColumnTooltip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986006870), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResultCombo_ContinueToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312774127), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResultCombo_EncryptToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623947391), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResultCombo_ExcludeToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710729635), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResultCombo_RedactToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546545264), resourceCulture);
                return b;
            }
        }
        
        internal static string ScanResultCombo_ShredToolTip {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028319686), resourceCulture);
                return b;
            }
        }
        
        internal static System.Drawing.Bitmap SearchArea_icon {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752273273), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap Security {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24383943), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static System.Drawing.Bitmap setting {
            get {
                object b = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838516350), resourceCulture);
                return ((System.Drawing.Bitmap)(b));
            }
        }
        
        internal static string Setting_lblDeletedSchedule {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53098027), resourceCulture);
                return b;
            }
        }
        
        internal static string Setting_lblIntoTitle {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1594017969), resourceCulture);
                return b;
            }
        }
        
        internal static string Setting_lblNoAddedPath1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604573726), resourceCulture);
                return b;
            }
        }
        
        internal static string Setting_lblScheduleCaption1 {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394740540), resourceCulture);
                return b;
            }
        }
        
        internal static string Setting_LogChkOE {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688266467), resourceCulture);
                return b;
            }
        }
        
        internal static string Settings_Adminprivileges {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970217576), resourceCulture);
                return b;
            }
        }
        
        internal static string Settings_CanNotBeApplied {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75626657), resourceCulture);
                return b;
            }
        }
        
        internal static string Settings_NoAdminprivileges {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009296396), resourceCulture);
                return b;
            }
        }
        
        internal static string Settings_OtherSettingsAppliedSuccessfully {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546423514), resourceCulture);
                return b;
            }
        }
        
        internal static string Settings_PleaseSelectALogToDelete {
            get {
                string b = ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294722061), resourceCulture);
                return b;
            }
        }
    }
}
