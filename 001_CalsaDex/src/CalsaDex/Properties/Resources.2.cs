namespace CalsaDex.Properties
{
	internal partial class Resources
	{
		/// <summary>
		/// Every property in this class follows one pattern. The resource key is not written as a
		/// literal. It is produced at run time by passing an integer expression to
		/// ProtectedStrings.Decoder.Decode, and the result is looked up in ResourceManager under
		/// the culture held in Va8dDSHfbk. The property name and the key are therefore linked only
		/// through that integer. Renaming a property leaves the lookup unchanged, and editing the
		/// integer moves the lookup to whatever key the new value decodes to.
		/// </summary>
		internal static string STR_MSG_ENCRYP_STOP
		{
			get
			{
				// ResourceManager.GetString returns null when the decoded key has no entry in the
				// neutral or satellite resources. Callers receive that null unchanged, because
				// nothing here substitutes a default text.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1266023599 ^ -1266139521), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENCRYP_SUCCESSFUL
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-236566192 ^ -236686328), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENCRYPT_BUTTON
		{
			get
			{
				// This key expression combines a shift with an XOR. The shift applies first,
				// because in C# shift binds tighter than XOR. Both operators work on 32-bit int,
				// so bits shifted out are lost. Adding parentheses or changing the operand types
				// would change the value handed to the decoder.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1301399820 >> 3 ^ 162530479), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENCRYPTION_TXT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(488881377 ^ 488735071), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENCRYPTION_WAIT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-471369783 ^ -471512537), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_Enter_Email
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1575030811 ^ -1575169595), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENTER_SERIAL_KEY
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1993276312 ^ 1993131474), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENTER_SOME_INFORMATION
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1830253642 ^ -1830242888), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENTER_SOME_VALUE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(75597977 ^ 75615363), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENTER_TYPE_NAME
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1521633968 ^ 1521513678), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ENTER_USERNAME
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2136986629 ^ 2136861365), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERR_UPDATEINFORMATION
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1625875047 ^ -1626004615), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERROR_DOWNLOAD_UPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(522074585 ^ 521930439), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERROR_EXTRACT_UPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(75597977 ^ 75570361), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERROR_INSTALL_UPDATE_AND_UNABLE_FIND_DOWNLOAD_FILE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1277891020 ^ 1277920546), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERROR_OCCURED
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-925508573 ^ -925375617), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ERROR_UPDATE_MASTER_PASS_LUNCH_APP_TRAILMODE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1190788766 ^ 1190904084), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2121744118 ^ 2121597184), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1149978462 ^ 1149830978), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION_INFORMATION
		{
			get
			{
				// Subtraction binds tighter than XOR, so the difference is computed first. That
				// difference falls below int.MinValue and wraps around in unchecked int arithmetic
				// before the XOR is applied. Building this file in a checked context would stop it
				// from compiling.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1219968201 - 531767198 ^ -1751850039), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_Exclusion_lblSkipCurrentSection
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(522074585 ^ 521959767), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION_STOPPED
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(418996495 ^ 419111407), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(957350187 ^ 957497405), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXCLUSION_WAIT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(543797298 << 2 ^ -2119925372), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_EXPORT_LOG_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-471369783 ^ -471517515), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FF_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1688390443 ^ -1688242841), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FF_LOG
		{
			get
			{
				// The sum goes past int.MaxValue and wraps around in unchecked int arithmetic
				// before the XOR. The decoder receives that wrapped value.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(788179915 + 964235362 ^ 1752301045), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILE_DECRYP_SUCCESS
		{
			get
			{
				// The bitwise complement (~) applies to the first literal alone, before the XOR.
				// Moving the operator changes the decoded key.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(~1539932433 ^ -1540079850), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILE_SYSTEM
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(186869657 ^ 186843405), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILES_ENCRYP_SUCCESSFUL
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(957350187 ^ 957498137), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILES_REDACTION_COMPLETED
		{
			get
			{
				// Subtracting a negative literal is an addition here. The sum is formed first and
				// only then combined with the XOR.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1337640119 - -1833067740 ^ 495313489), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILES_SHREDDING_STOP
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1827286080 ^ 1827172090), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FILES_SHREDDING_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1813913119 ^ -1813798121), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FINISH
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-701457607 ^ -701310975), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FORGOT_MASTER_PASSWORD
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-38344860 >> 6 ^ -747323), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FORMCLOSE_BEFORE_SENDMAIL
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1604555944 ^ -1604441920), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_FS_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1156917186 ^ -1157063712), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_GOOGLE_CHROME
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-565063451 ^ -565070133), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_GOOGLECC_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1028179166 ^ -1028292826), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_GOOGLEPASSWORD_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1219968201 - 531767198 ^ -1751849047), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_EXCLUDED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1964317727 ^ 1964464247), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FIXED_SUCCESS
		{
			get
			{
				// XOR is associative and commutative. The three literals can be regrouped without
				// changing the result, but altering any single one of them changes the key.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-159559624 ^ 127583255 ^ -236597099), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FIXED_SUCCESS_ONE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1915166476 ^ 1915050506), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FOUND
		{
			get
			{
				// This is the same three-way XOR as above. Only the combined result reaches the
				// decoder.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1248857304 ^ 537532375 ^ 1786465159), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FOUND_ONE
		{
			get
			{
				// This property reads a separate key from STR_MSG_IDENTITY_TRACE_FOUND. The two
				// texts are translated and maintained independently, and neither is derived from
				// the other.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2121744118 ^ 2121628588), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_SHREDDED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1156917186 ^ -1157063264), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDSECURE_TRIALMODE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-317918245 - -1739461530 ^ 1421427333), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IDSECURE_UPTODATE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1156917186 ^ -1156950736), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IE_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1637274717 ^ 1637126773), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IE_EDGE_PASSWORD_RENMOVED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(955208391 ^ 955061385), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IE_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(294737121 ^ 294851141), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_IE_PASSWORD_RENMOVED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1604555944 ^ -1604440676), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INDIVIDUAL_SELECTION_NOT_POSSIBLE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1328104876 - -775271754 ^ 2103229926), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INFORMATION_NOT_SAVE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-941877648 ^ -941731562), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INFORMATIONDELETED
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(917828700 ^ 917815288), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INFORMATIONSAVE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(188250615 + -337073321 ^ -148805332), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INFORMATIONSAVEPARTIAL
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1993276312 ^ 1993257312), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INFORMATIONUPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2136986629 ^ 2136972807), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INSTALLING_ONE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(~-140622897 ^ 140770194), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INSTALLING_THREE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-986148490 ^ -985999708), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INSTALLING_TWO
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1266023599 ^ -1266136233), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INTERNET
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1798506936 + 1416528240 ^ -382124146), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INTERNET_EXPLORER
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(717686496 ^ -978654582 ^ -278007516), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_CREDITCARD
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-714187461 ^ -714140283), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_DATE_FORMAT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-216817929 + -1891324788 ^ -2108096251), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_Invalid_Email
		{
			get
			{
				// An arithmetic right shift of a positive int keeps the sign bit clear, so the
				// shifted operand is non-negative before the XOR.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1569664117 >> 6 ^ 24409323), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_NAME
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1798506936 + 1416528240 ^ -382124240), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_PASSWORD_NUMBERIC
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(188250615 + -337073321 ^ -148870026), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_PASSWORDLENGTH
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1505074975 ^ 1505023585), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_SSN_NO
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1942031073 ^ -1942176341), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_TELEPHONE_NO
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-2035691302 ^ -2035770876), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_INVALID_USERNAME_OR_SERIAL_KEY
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(955208391 ^ 955062819), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ITEMS_FOUND
		{
			get
			{
				// STR_MSG_ITEMS_FOUND, STR_MSG_ITEMS_FOUND_ONE and STR_MSG_LOADING share the same
				// left-hand sum and differ only in the XOR operand. Changing that shared sum in
				// one place without the others separates their keys.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(579152714 + 221733856 ^ 801031710), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_ITEMS_FOUND_ONE
		{
			get
			{
				// This is a separate resource entry from STR_MSG_ITEMS_FOUND. Each is looked up on
				// its own, and either one can be missing while the other is present.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(579152714 + 221733856 ^ 801031796), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LIVE_MAIL
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(~-2113434697 ^ 2113551832), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOADING
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(579152714 + 221733856 ^ 800968638), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOG_DELETE_SUCESSFULLY
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-163666758 ^ -163645774), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOG_EXPORT_NOTSELECTED
		{
			get
			{
				// A left shift by 5 of a negative int discards the high bits and can flip the
				// sign. The value passed on is the truncated 32-bit result.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1660295928 << 5 ^ -1589841012), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOG_EXPORTED_AT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2129268986 ^ 2129295338), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOG_HTML_FILE
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(~-672579841 ^ 672567984), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOGIN_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1712810542 ^ -1712661404), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_LOGIN_PWD
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1056174645 ^ -1056029655), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MAIL_CLEANING_STOP
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1625875047 ^ -1625991279), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MAIL_CLEANING_SUCCESS
		{
			get
			{
				// A left shift by 1 doubles the value within 32 bits. Any bit pushed past bit 31
				// is dropped before the XOR.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-697374464 << 1 ^ -1394632640), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MAIL_REDACTION_STOP
		{
			get
			{
				// This line and STR_MSG_NO_SELECTEDROW start from the same pair of XORed literals.
				// Only the final operand distinguishes their keys.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1554577347 ^ -141230355 ^ 1421982894), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MAIL_SECURED_SUBJECT
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2129268986 ^ 2129156674), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MAIN_UI
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1413506705 ^ 1413541657), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MICROSOFT_OUTLOOK
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1414015566 ^ -1414160570), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MICROSOFT_OUTLOOK_LOG
		{
			get
			{
				// The right shift by 4 runs before the XOR, so the XOR operand is matched against
				// the shifted value, not the original literal.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(654532069 >> 4 ^ 41058036), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MO_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-511828394 - 1222267166 ^ -1734244784), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MOZILLA_FIREFOX
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1337640119 - -1833067740 ^ 495315883), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_MS_OUTLOOK
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(2103097069 ^ 2102983981), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_NO_DELETEDROW
		{
			get
			{
				// The complement of a positive literal is negative. The XOR operand is negative as
				// well, which brings the combined result back to a positive value.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(~710865720 ^ -710719697), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_NO_EXCLUSION_DATA_LOG
		{
			get
			{
				// The shift by 3 is applied before the XOR. Both operands stay within the positive
				// int range.
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1498761216 >> 3 ^ 187229462), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_NO_ITEM
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1017350596 ^ 1017234832), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_NO_SELECTEDROW
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(-1554577347 ^ -141230355 ^ 1421982374), Resources.Va8dDSHfbk);
			}
		}

		internal static string STR_MSG_NOT_MATCH_MASTER_PASSWORD
		{
			get
			{
				return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Decode(1190788766 ^ 1190900280), Resources.Va8dDSHfbk);
			}
		}
	}
}
