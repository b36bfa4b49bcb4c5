namespace CalsaDex.Properties
{
    internal partial class Resources
    {
        internal static global::System.Drawing.Bitmap Main_Frame
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(-317918245 - -1739461530) ^ 1421541231)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Main_Free_Scan_Lable
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-471369783 ^ -471429125)), resourceCulture);
            }
        }

        internal static string Main_Identity_TraceFixed
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-140622897 ^ 140526702)), resourceCulture);
            }
        }
        
        internal static string Main_Identity_TraceFixed_one
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1827286080 ^ 1827394770)), resourceCulture);
            }
        }
        
        internal static string Main_IETraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(-(735545536)) ^ -735473778)), resourceCulture);
            }
        }
        
        internal static string Main_lbl_ScanResult
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1964317727 ^ 1964303603)), resourceCulture);
            }
        }
        
        internal static string Main_lbl21
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1688066277 << 1 ^ 918927136)), resourceCulture);
            }
        }
        
        internal static string Main_lbl251
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1291523829 ^ 1291513819)), resourceCulture);
            }
        }
        
        internal static string Main_lbl30
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-827431190 ^ -827351134)), resourceCulture);
            }
        }
        
        internal static string Main_lblAbortedScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-978654582 ^ -278129398 ^ 717686496)), resourceCulture);
            }
        }
        
        internal static string Main_lblAlreadyElapsedSchedule
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1942053651 ^ -1942031073)), resourceCulture);
            }
        }
        
        internal static string Main_lblAlreadyExistPath
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1277891020 ^ 1277910070)), resourceCulture);
            }
        }
        
        internal static string Main_lblAlreadyProgressScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((399719476 >> 5 ^ 12542059)), resourceCulture);
            }
        }
        
        internal static string Main_lblAlreadyScanSchedule
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-2002478019 ^ -2002455217)), resourceCulture);
            }
        }
        
        internal static string Main_lblChangesPersonalVault
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1301403935 - -1158032033 ^ -143284154)), resourceCulture);
            }
        }
        
        internal static string Main_lblChangesSetting
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1798506936 + 1416528240 ^ -382038600)), resourceCulture);
            }
        }
        
        internal static string Main_lblChooseDay
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-141230355 ^ 1422106524 ^ -1554577347)), resourceCulture);
            }
        }
        
        internal static string Main_lblCloseGoogle
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1248857304 ^ 537532375 ^ 1786503487)), resourceCulture);
            }
        }
        
        internal static string Main_lblExistExcludeFolder
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1575030811 ^ -1574982171)), resourceCulture);
            }
        }
        
        internal static string Main_lblIdentityInfo
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1056174645 ^ -1056049263)), resourceCulture);
            }
        }
        
        internal static string Main_lblLastScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1897730101 ^ unchecked(1485880184 + 911366613))), resourceCulture);
            }
        }
        
        internal static string Main_lblLastScanText
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1546213016 >> 6 ^ -24207345)), resourceCulture);
            }
        }
        
        internal static string Main_lblLogToExport
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((976796356 ^ 976808102)), resourceCulture);
            }
        }
        
        internal static string Main_lblMessage
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-549009375 ^ 548982024)), resourceCulture);
            }
        }
        
        internal static string Main_lblNoAddedPath
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1638456244 ^ 1638438180)), resourceCulture);
            }
        }
        
        internal static string Main_lblNotPerformedYet
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(-2119952576 - 1272256115) ^ 902756917)), resourceCulture);
            }
        }
        
        internal static string Main_lblNowScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(-1337640119 - -1833067740) ^ 495344399)), resourceCulture);
            }
        }
        
        internal static string Main_lblParentFolderExistExcludeFolder
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1638456244 ^ 1638504844)), resourceCulture);
            }
        }
        
        internal static string Main_lblProgressText
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((2121744118 ^ 2121713082)), resourceCulture);
            }
        }
        
        internal static string Main_lblProgressText1
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1575021411 ^ -1575030811)), resourceCulture);
            }
        }
        
        internal static string Main_lblProgressText2
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(188250615 + -337073321) ^ -148840728)), resourceCulture);
            }
        }
        
        internal static string Main_lblRegisteredApplicationVersion
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1569664117 >> 6 ^ 24627045)), resourceCulture);
            }
        }
        
        internal static string Main_lblRegisteredVersion
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(714187461) ^ -714104549)), resourceCulture);
            }
        }
        
        internal static string Main_lblRemainingIdentityTraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-549009375 ^ 548981640)), resourceCulture);
            }
        }
        
        internal static string Main_lblRemainingIdentityTraces_one
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1248857304 ^ 537532375 ^ 1786505111)), resourceCulture);
            }
        }
        
        internal static string Main_lblRemovePath
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1798506936 + 1416528240 ^ -381996430)), resourceCulture);
            }
        }
        
        internal static string Main_lblSavedSchedule
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1660295928 << 5 ^ -1589851964)), resourceCulture);
            }
        }
        
        internal static string Main_lblSavedSetting
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-565063451 ^ -565171193)), resourceCulture);
            }
        }
        
        internal static string Main_lblScanTime
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((955206465 ^ 955168335)), resourceCulture);
            }
        }
        
        internal static string Main_lblScanWCDescription1
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1301399820 >> 3 ^ 162776083)), resourceCulture);
            }
        }
        
        internal static string Main_lblSchedule1
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(714187461) ^ -714184315)), resourceCulture);
            }
        }
        
        internal static string Main_lblSchedule2
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(788179915 + 964235362) ^ 1752402121)), resourceCulture);
            }
        }
        
        internal static string Main_lblSchedule3
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1813913119 ^ -1813916437)), resourceCulture);
            }
        }
        
        internal static string Main_lblScheduleInfoCap
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1248857304 ^ 537532375 ^ 1786396197)), resourceCulture);
            }
        }
        
        internal static string Main_lblSelectAtleastOneArea
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-220835717 ^ -220746479)), resourceCulture);
            }
        }
        
        internal static string Main_lblSelectAtleastOneLOcation
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((418996495 ^ 418915591)), resourceCulture);
            }
        }
        
        internal static string Main_lblSelectAtleatOneOption
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-521927638 ^ -521799284)), resourceCulture);
            }
        }
        
        internal static string Main_lblTaskSchedule
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1460491776 >> 1 ^ 730289892)), resourceCulture);
            }
        }
        
        internal static string Main_lblWCScanning
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1712810542 ^ -1712755774)), resourceCulture);
            }
        }
        
        internal static string Main_lblWelcome
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1604555944 ^ -1604479648)), resourceCulture);
            }
        }
        
        internal static string Main_LogHavingIdentities
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-364892322 ^ -364872302)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAbortScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1964302917 ^ 1964317727)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAddAtleastOneItem
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-2126566356 ^ 2126551573)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAddAtleastOnePath
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-140622897 ^ 140636188)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAllDeleteExcludeItem
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1909992297 ^ -1910005761)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAllDeleteExcludePath
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1627715613 ^ -1627698491)), resourceCulture);
            }
        }
        
        internal static string Main_MsgAllPathRemoved
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-2113434697 ^ 2113419562)), resourceCulture);
            }
        }
        
        internal static string Main_MsgDeleteExcludeItem
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((917818896 ^ 917828700)), resourceCulture);
            }
        }
        
        internal static string Main_MsgDeleteIdentity
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((75597977 ^ 75527705)), resourceCulture);
            }
        }
        
        internal static string Main_MsgDeleteProfile
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((479398716 ^ -517060739 ^ -37965071)), resourceCulture);
            }
        }
        
        internal static string Main_MsgSameExistProfile
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(735545536) ^ -735475298)), resourceCulture);
            }
        }
        
        internal static string Main_MsgSkipPriviledges
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1028209616 ^ -1028179166)), resourceCulture);
            }
        }
        
        internal static string Main_MsgStopScan
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1827394308 ^ 1827286080)), resourceCulture);
            }
        }
        
        internal static string Main_MSOutlookTraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-2119745632 ^ 543797298 << 2)), resourceCulture);
            }
        }
        
        internal static string Main_OETraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-471369783 ^ -471431075)), resourceCulture);
            }
        }
        
        internal static string Main_RegistryTraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1118902194 ^ -854932576 << 6)), resourceCulture);
            }
        }
        
        internal static string Main_thunderBird
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-521927088 ^ -521799284)), resourceCulture);
            }
        }
        
        internal static string Main_ThunderBirdTraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(651425791) ^ -651294719)), resourceCulture);
            }
        }
        
        internal static string Main_WMTraces
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1498761216 >> 3 ^ 187214128)), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap mastercard
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(-1200797821) ^ 1200666675)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap maximize
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1353485956 ^ 1353617122)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Maximum_AllowKey_Error
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1626006045 ^ -1625875047)), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap me_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1291513819 ^ 1291382641)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap me_Nag
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1156917186 ^ -1157048068)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Message_Save_Before_Folder
        {
            get
            {
                return ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(-317918245 - -1739461530) ^ 1421412263)), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap microsoft_certified
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((955208391 ^ 955077581)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap microsoft_certified_s
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1569664117 >> 6 ^ 24395141)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap microsoft_certified_small
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(-1200797821) ^ 1200666911)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap microsoft_edge_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-521536508 ^ unchecked(-977836672 + 456431644))), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap microsoft_edge_lineart
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-90160644 ^ 90030017)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap middel_bg_btn
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~710865720 ^ -710734539)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap middel_bg_btn_orange
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1266023599 ^ -1266155199)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((917828700 ^ 917960288)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1626005563 ^ -1625875047)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_danish
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~1539932433 ^ -1540064148)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_finnish
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-220876889 ^ -220746479)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_fr
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((479398716 ^ -517060739 ^ -37794131)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_german
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-925376709 ^ -925508573)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_italian
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-1712679266 ^ -1712810542)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_japanese
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((unchecked(788179915 + 964235362) ^ 1752285103)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_nl
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((~-1929702896 ^ 1929834069)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_Norweign
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1277891020 ^ 1277760042)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_pt_br
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((1569664117 >> 6 ^ 24393903)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_russian
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((-(651425791) ^ -651293615)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap moneyback_logo_48_spanish
        {
            get
            {
                object obj = ResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK((522074585 ^ 521944415)), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
