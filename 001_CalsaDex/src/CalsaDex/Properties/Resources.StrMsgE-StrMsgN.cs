/*
 * Exposes a block of localized message strings as static read-only properties on the partial
 * Resources class, with names running from STR_MSG_ENCRYP_STOP to
 * STR_MSG_NOT_MATCH_MASTER_PASSWORD. Each getter evaluates a constant integer expression and
 * passes it to cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK. The returned string becomes
 * the key for Resources.ResourceManager.GetString, looked up under Resources.resourceCulture.
 * Nothing is stored between reads, so every access repeats both the key call and the resource
 * lookup. ResourceManager and resourceCulture live in another part of this partial class and must
 * be usable before any getter here runs.
 */
namespace CalsaDex.Properties
{
	internal partial class Resources
	{
		/// <summary>
		/// Every property in this class follows one pattern. The resource key is not written as a
		/// literal. It is produced at run time by passing an integer expression to
		/// the hidden-string call, and the result is looked up in ResourceManager under
		/// the culture held in resourceCulture. The property name and the key are therefore linked only
		/// through that integer. Renaming a property leaves the lookup unchanged, and editing the
		/// integer moves the lookup to whatever key the new value decodes to.
		/// </summary>
		internal static string STR_MSG_ENCRYP_STOP
		{
			// Nothing is cached here, so each read repeats the key call and the lookup. A change
			// to resourceCulture between two reads shows up on the next read.
			get
			{
				// ResourceManager.GetString returns null when the key is absent from the requested
				// culture and every fallback culture, so callers can receive null rather than an
				// exception. A null culture argument makes the lookup use the current UI culture.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266139521), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENCRYP_SUCCESSFUL
		{
			get
			{
				// Both operands are compile-time constants, so the compiler folds the XOR into a
				// single int. Editing either operand silently retargets the lookup to another key,
				// and nothing checks this at run time.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236686328), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENCRYPT_BUTTON
		{
			get
			{
				// In C#, a shift binds tighter than XOR. 1301399820 >> 3 is evaluated first,
				// giving 162674977, and only that result is XORed with 162530479. Writing
				// parentheses around 3 ^ 162530479 would shift by a different amount and produce
				// another key.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162530479), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENCRYPTION_TXT
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488735071), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENCRYPTION_WAIT
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471512537), Resources.resourceCulture);
			}
		}

		/// <summary>
		/// The mixed case of this name, unlike its neighbours, has no effect on the lookup. Only
		/// the integer expression inside the getter decides which key is read.
		/// </summary>
		internal static string STR_MSG_Enter_Email
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575169595), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENTER_SERIAL_KEY
		{
			get
			{
				// 1993276312 also appears on the left in STR_MSG_INFORMATIONSAVEPARTIAL. Only the
				// whole XOR result reaches the call, so two getters collide only if their results
				// are equal, not merely their left operands.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993131474), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENTER_SOME_INFORMATION
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830242888), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENTER_SOME_VALUE
		{
			get
			{
				// 75597977 is shared with STR_MSG_ERROR_EXTRACT_UPDATE. The right-hand constants
				// differ, so the two properties resolve different keys even though the expressions
				// look alike.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75615363), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENTER_TYPE_NAME
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521513678), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ENTER_USERNAME
		{
			get
			{
				// The left operand 2136986629 is reused by STR_MSG_INFORMATIONUPDATE. When adding
				// a property, check the final XOR value rather than the left constant to avoid
				// pointing two properties at one key.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136861365), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERR_UPDATEINFORMATION
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1626004615), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERROR_DOWNLOAD_UPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521930439), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERROR_EXTRACT_UPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75570361), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERROR_INSTALL_UPDATE_AND_UNABLE_FIND_DOWNLOAD_FILE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277920546), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERROR_OCCURED
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925375617), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ERROR_UPDATE_MASTER_PASS_LUNCH_APP_TRAILMODE
		{
			get
			{
				// 1190788766 is also the left operand in STR_MSG_NOT_MATCH_MASTER_PASSWORD, so the
				// two properties differ only through their right-hand constants.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190904084), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121597184), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149830978), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION_INFORMATION
		{
			get
			{
				// Subtraction outranks XOR, so -1219968201 - 531767198 is computed first as
				// -1751735399 and then XORed with -1751850039. Constant arithmetic is
				// overflow-checked at compile time, so an edit that pushes the difference past the
				// int range stops the build instead of wrapping.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1219968201 - 531767198 ^ -1751850039), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_Exclusion_lblSkipCurrentSection
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521959767), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION_STOPPED
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419111407), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957497405), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXCLUSION_WAIT
		{
			get
			{
				// In exact arithmetic, 543797298 << 2 is 2175189192, which exceeds int.MaxValue. A
				// shift is never overflow-checked, so the bits wrap into the sign and the value
				// becomes -2119778104 before the XOR. This differs from the + and - cases
				// elsewhere, which fail to compile on overflow.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119925372), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_EXPORT_LOG_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471517515), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FF_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688242841), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FF_LOG
		{
			get
			{
				// Addition binds tighter than ^. 788179915 + 964235362 is 1752415277, which still
				// fits in an int, and that sum is XORed with 1752301045.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(788179915 + 964235362 ^ 1752301045), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILE_DECRYP_SUCCESS
		{
			get
			{
				// The ~ applies to 1539932433 alone, giving -1539932434. That complement is the
				// left side of the XOR, because unary operators bind tighter than any binary
				// operator here.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540079850), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILE_SYSTEM
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186843405), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILES_ENCRYP_SUCCESSFUL
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957498137), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILES_REDACTION_COMPLETED
		{
			get
			{
				// Subtracting a negative constant adds its magnitude, so -1337640119 - -1833067740
				// is 495427621. The same difference feeds STR_MSG_MOZILLA_FIREFOX with a different
				// right operand.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1337640119 - -1833067740 ^ 495313489), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILES_SHREDDING_STOP
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827172090), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FILES_SHREDDING_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813798121), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FINISH
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701310975), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FORGOT_MASTER_PASSWORD
		{
			get
			{
				// Right shift on a negative int is arithmetic, so the sign is kept and the result
				// rounds toward negative infinity. -38344860 >> 6 gives -599139, not -599138,
				// before the XOR with -747323.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -747323), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FORMCLOSE_BEFORE_SENDMAIL
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604441920), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_FS_BUTTON
		{
			get
			{
				// -1156917186 is shared with STR_MSG_IDENTITY_TRACE_SHREDDED_SUCCESS and
				// STR_MSG_IDSECURE_UPTODATE, and each pairs it with its own right operand.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1157063712), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_GOOGLE_CHROME
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565070133), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_GOOGLECC_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028292826), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_GOOGLEPASSWORD_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1219968201 - 531767198 ^ -1751849047), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_EXCLUDED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964464247), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FIXED_SUCCESS
		{
			get
			{
				// Three constants are XORed from left to right. XOR is associative and
				// commutative, so reordering them leaves the key unchanged, while changing any
				// single constant does not.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236597099), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FIXED_SUCCESS_ONE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915050506), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FOUND
		{
			get
			{
				// Another three-way XOR. Only the combined value of all three constants matters,
				// not their order.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786465159), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_FOUND_ONE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121628588), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDENTITY_TRACE_SHREDDED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1157063264), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDSECURE_TRIALMODE
		{
			get
			{
				// -317918245 - -1739461530 is 1421543285, inside the int range, so the checked
				// constant subtraction compiles and then feeds the XOR.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-317918245 - -1739461530 ^ 1421427333), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IDSECURE_UPTODATE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156950736), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IE_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637126773), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IE_EDGE_PASSWORD_RENMOVED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955061385), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IE_LOG
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294851141), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_IE_PASSWORD_RENMOVED_SUCCESS
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604440676), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INDIVIDUAL_SELECTION_NOT_POSSIBLE
		{
			get
			{
				// 1328104876 - -775271754 is 2103376630, only about 44 million below int.MaxValue.
				// A slightly larger operand would make this checked constant expression a compile
				// error.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1328104876 - -775271754 ^ 2103229926), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INFORMATION_NOT_SAVE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941731562), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INFORMATIONDELETED
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917815288), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INFORMATIONSAVE
		{
			get
			{
				// 188250615 + -337073321 is -148822706. STR_MSG_INVALID_PASSWORD_NUMBERIC uses the
				// same sum with a different right operand.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(188250615 + -337073321 ^ -148805332), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INFORMATIONSAVEPARTIAL
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993257312), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INFORMATIONUPDATE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136972807), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INSTALLING_ONE
		{
			get
			{
				// The complement of a negative int is non-negative: ~-140622897 is 140622896, and
				// that value is XORed with 140770194.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140770194), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INSTALLING_THREE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985999708), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INSTALLING_TWO
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266136233), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INTERNET
		{
			get
			{
				// -1798506936 + 1416528240 is -381978696. STR_MSG_INVALID_NAME uses the same sum,
				// and only the right-hand constants separate the two keys.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1798506936 + 1416528240 ^ -382124146), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INTERNET_EXPLORER
		{
			get
			{
				// XOR over three constants again. As elsewhere, the operands can be written in any
				// order without changing the resulting key.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278007516), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_CREDITCARD
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-714187461 ^ -714140283), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_DATE_FORMAT
		{
			get
			{
				// -216817929 + -1891324788 is -2108142717, about 39 million above int.MinValue.
				// The checked constant addition compiles only because it stays within range.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-216817929 + -1891324788 ^ -2108096251), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_Invalid_Email
		{
			get
			{
				// For a positive value, >> 6 is integer division by 64 rounded down. 1569664117 >>
				// 6 is 24526001, and that is what the XOR receives.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24409323), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_NAME
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1798506936 + 1416528240 ^ -382124240), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_PASSWORD_NUMBERIC
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(188250615 + -337073321 ^ -148870026), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_PASSWORDLENGTH
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505023585), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_SSN_NO
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942176341), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_TELEPHONE_NO
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2035691302 ^ -2035770876), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_INVALID_USERNAME_OR_SERIAL_KEY
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955062819), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ITEMS_FOUND
		{
			get
			{
				// 579152714 + 221733856 is 800886570. This sum is shared with
				// STR_MSG_ITEMS_FOUND_ONE and STR_MSG_LOADING, each with its own right operand.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(579152714 + 221733856 ^ 801031710), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_ITEMS_FOUND_ONE
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(579152714 + 221733856 ^ 801031796), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LIVE_MAIL
		{
			get
			{
				// ~-2113434697 evaluates to 2113434696 before the XOR with 2113551832.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113551832), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOADING
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(579152714 + 221733856 ^ 800968638), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOG_DELETE_SUCESSFULLY
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163645774), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOG_EXPORT_NOTSELECTED
		{
			get
			{
				// In exact arithmetic, -1660295928 << 5 is far outside the int range. Keeping only
				// the low 32 bits gives -1589862144, which is then XORed with -1589841012.
				// Recompute with 32-bit wrap when editing a shift like this.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589841012), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOG_EXPORTED_AT
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129295338), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOG_HTML_FILE
		{
			get
			{
				// ~-672579841 is 672579840. The complement is taken first, then XORed with
				// 672567984.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672567984), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOGIN_BUTTON
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712661404), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_LOGIN_PWD
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056029655), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MAIL_CLEANING_STOP
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625991279), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MAIL_CLEANING_SUCCESS
		{
			get
			{
				// -697374464 << 1 is -1394748928. Doubling this value stays within the int range,
				// so no significant bits are lost here.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394632640), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MAIL_REDACTION_STOP
		{
			get
			{
				// The XOR of -1554577347 and -141230355 is shared with STR_MSG_NO_SELECTEDROW.
				// Only the third constant distinguishes the two keys.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421982894), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MAIL_SECURED_SUBJECT
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129156674), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MAIN_UI
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413541657), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MICROSOFT_OUTLOOK
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414160570), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MICROSOFT_OUTLOOK_LOG
		{
			get
			{
				// 654532069 >> 4 is integer division by 16 rounded down, giving 40908254, which is
				// then XORed with 41058036.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41058036), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MO_BUTTON
		{
			get
			{
				// -511828394 - 1222267166 is -1734095560. This still fits in an int, so the
				// checked constant subtraction compiles before the XOR.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-511828394 - 1222267166 ^ -1734244784), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MOZILLA_FIREFOX
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1337640119 - -1833067740 ^ 495315883), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_MS_OUTLOOK
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2102983981), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_NO_DELETEDROW
		{
			get
			{
				// Complementing a positive int gives a negative one: ~710865720 is -710865721,
				// which is then XORed with -710719697.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710719697), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_NO_EXCLUSION_DATA_LOG
		{
			get
			{
				// 1498761216 is an exact multiple of 8, so >> 3 loses no bits and gives 187345152
				// before the XOR.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187229462), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_NO_ITEM
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017234832), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_NO_SELECTEDROW
		{
			get
			{
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1421982374), Resources.resourceCulture);
			}
		}

		internal static string STR_MSG_NOT_MATCH_MASTER_PASSWORD
		{
			get
			{
				// Pairs 1190788766 with a different right operand than
				// STR_MSG_ERROR_UPDATE_MASTER_PASS_LUNCH_APP_TRAILMODE, so the two resolve
				// separate keys.
				return Resources.ResourceManager.GetString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190900280), Resources.resourceCulture);
			}
		}
	}
}
