/*
 * Holds one language's display settings: an abbreviation, display, INI and plain names, a font
 * with a size reduction, a character set, a flag image and an HTML image name. It also holds a
 * LanguageIdentifier whose Description attribute carries a culture-style code. Each instance also
 * owns a list of further instances, so one object can serve as the container for a whole set of
 * languages. A single static instance is shared through CurrentLangSettings. The class has no
 * logic of its own: every property reads or writes its backing field or is an auto-property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CalsaDex.lang
{
	public class cLanguageSettings
	{
		/// <summary>
		/// Numbering starts at 1, so an unset field of this type reads as 0, which matches no
		/// member and not Lang_Afrikaans. Later members count up from there (Lang_Albanian is 2).
		/// Inserting or removing a member shifts every later number, and stored numeric values
		/// would then no longer match. The code string lives only in the Description attribute and
		/// has to be read by reflection; ToString gives the member name instead.
		/// </summary>
		public enum LanguageIdentifier
		{
			[Description("af")]
			Lang_Afrikaans = 1,
			[Description("sq")]
			Lang_Albanian,
			[Description("ar-ae")]
			Lang_Arabic__U_A_E__,
			[Description("ar-bh")]
			Lang_Arabic__Bahrain_,
			[Description("ar-dz")]
			Lang_Arabic__Algeria_,
			[Description("ar-eg")]
			Lang_Arabic__Egypt_,
			[Description("ar-iq")]
			Lang_Arabic__Iraq_,
			[Description("ar-jo")]
			Lang_Arabic__Jordan_,
			[Description("ar-kw")]
			Lang_Arabic__Kuwait_,
			[Description("ar-lb")]
			Lang_Arabic__Lebanon_,
			[Description("ar-ly")]
			Lang_Arabic__Libya_,
			[Description("ar-ma")]
			Lang_Arabic__Morocco_,
			[Description("ar-om")]
			Lang_Arabic__Oman_,
			[Description("ar-qa")]
			Lang_Arabic__Qatar_,
			[Description("ar-sa")]
			Lang_Arabic__Saudi_Arabia_,
			[Description("ar-sy")]
			Lang_Arabic__Syria_,
			[Description("ar-tn")]
			Lang_Arabic__Tunisia_,
			[Description("ar-ye")]
			Lang_Arabic__Yemen_,
			[Description("eu")]
			Lang_Basque,
			[Description("be")]
			Lang_Belarusian,
			[Description("bg")]
			Lang_Bulgarian,
			[Description("ca")]
			Lang_Catalan,
			[Description("zh-cn")]
			Lang_Chinese__PRC_,
			[Description("zh-hk")]
			Lang_Chinese__Hong_Kong_SAR_,
			[Description("zh-sg")]
			Lang_Chinese__Singapore_,
			[Description("zh-tw")]
			Lang_Chinese__Taiwan_,
			[Description("hr")]
			Lang_Croatian,
			[Description("cs")]
			Lang_Czech,
			[Description("da")]
			Lang_Danish,
			[Description("nl")]
			Lang_Dutch__Standard_,
			[Description("nl-be")]
			Lang_Dutch__Belgium_,
			/// <summary>
			/// This member and Lang_English both carry "en". Korean and Korean Johab share "ko",
			/// both Norwegian members share "no", and both Serbian members share "sr". A code
			/// therefore cannot be mapped back to a single member: a lookup by code gets whichever
			/// matching member it meets first.
			/// </summary>
			[Description("en")]
			Lang_English__Caribbean_,
			[Description("en")]
			Lang_English,
			[Description("en-au")]
			Lang_English__Australia_,
			[Description("en-bz")]
			Lang_English__Belize_,
			[Description("en-ca")]
			Lang_English__Canada_,
			[Description("en-gb")]
			Lang_English__United_Kingdom_,
			[Description("en-ie")]
			Lang_English__Ireland_,
			[Description("en-jm")]
			Lang_English__Jamaica_,
			[Description("en-nz")]
			Lang_English__New_Zealand_,
			[Description("en-tt")]
			Lang_English__Trinidad_,
			[Description("en-us")]
			Lang_English__United_States_,
			[Description("en-za")]
			Lang_English__South_Africa_,
			[Description("et")]
			Lang_Estonian,
			[Description("fo")]
			Lang_Faeroese,
			[Description("fa")]
			Lang_Farsi,
			[Description("fi")]
			Lang_Finnish,
			[Description("fr")]
			Lang_French__Standard_,
			[Description("fr-be")]
			Lang_French__Belgium_,
			[Description("fr-ca")]
			Lang_French__Canada_,
			[Description("fr-ch")]
			Lang_French__Switzerland_,
			[Description("fr-lu")]
			Lang_French__Luxembourg_,
			[Description("gd")]
			Lang_Gaelic__Scotland_,
			[Description("de")]
			Lang_German__Standard_,
			[Description("de-at")]
			Lang_German__Austria_,
			[Description("de-ch")]
			Lang_German__Switzerland_,
			[Description("de-li")]
			Lang_German__Liechtenstein_,
			[Description("de-lu")]
			Lang_German__Luxembourg_,
			[Description("el")]
			Lang_Greek,
			[Description("he")]
			Lang_Hebrew,
			[Description("hi")]
			Lang_Hindi,
			[Description("hu")]
			Lang_Hungarian,
			[Description("is")]
			Lang_Icelandic,
			[Description("id")]
			Lang_Indonesian,
			[Description("ga")]
			Lang_Irish,
			[Description("it")]
			Lang_Italian__Standard_,
			[Description("it-ch")]
			Lang_Italian__Switzerland_,
			[Description("ja")]
			Lang_Japanese,
			[Description("ko")]
			Lang_Korean,
			[Description("ko")]
			Lang_Korean__Johab_,
			[Description("lv")]
			Lang_Latvian,
			[Description("lt")]
			Lang_Lithuanian,
			[Description("mk")]
			Lang_Macedonian__FYROM_,
			[Description("ms")]
			Lang_Malaysian,
			[Description("mt")]
			Lang_Maltese,
			[Description("no")]
			Lang_Norwegian__Nynorsk_,
			[Description("no")]
			Lang_Norwegian__Bokmal_,
			[Description("pl")]
			Lang_Polish,
			[Description("pt")]
			Lang_Portuguese__Portugal_,
			[Description("pt-br")]
			Lang_Portuguese__Brazil_,
			[Description("rm")]
			Lang_Rhaeto_Romanic,
			[Description("ro")]
			Lang_Romanian,
			[Description("ro-mo")]
			Lang_Romanian__Republic_of_Moldova_,
			[Description("ru")]
			Lang_Russian,
			[Description("ru-mo")]
			Lang_Russian__Republic_of_Moldova_,
			[Description("sz")]
			Lang_Sami__Lappish_,
			[Description("sr")]
			Lang_Serbian__Cyrillic_,
			[Description("sr")]
			Lang_Serbian__Latin_,
			[Description("sk")]
			Lang_Slovak,
			[Description("sl")]
			Lang_Slovenian,
			[Description("sb")]
			Lang_Sorbian,
			[Description("es")]
			Lang_Spanish__Spain_,
			[Description("es-ar")]
			Lang_Spanish__Argentina_,
			[Description("es-bo")]
			Lang_Spanish__Bolivia_,
			[Description("es-cl")]
			Lang_Spanish__Chile_,
			[Description("es-co")]
			Lang_Spanish__Colombia_,
			[Description("es-cr")]
			Lang_Spanish__Costa_Rica_,
			[Description("es-do")]
			Lang_Spanish__Dominican_Republic_,
			[Description("es-ec")]
			Lang_Spanish__Ecuador_,
			[Description("es-gt")]
			Lang_Spanish__Guatemala_,
			[Description("es-hn")]
			Lang_Spanish__Honduras_,
			[Description("es-mx")]
			Lang_Spanish__Mexico_,
			[Description("es-ni")]
			Lang_Spanish__Nicaragua_,
			[Description("es-pa")]
			Lang_Spanish__Panama_,
			[Description("es-pe")]
			Lang_Spanish__Peru_,
			[Description("es-pr")]
			Lang_Spanish__Puerto_Rico_,
			[Description("es-py")]
			Lang_Spanish__Paraguay_,
			[Description("es-sv")]
			Lang_Spanish__El_Salvador_,
			[Description("es-uy")]
			Lang_Spanish__Uruguay_,
			[Description("es-ve")]
			Lang_Spanish__Venezuela_,
			[Description("sx")]
			Lang_Sutu,
			[Description("sv")]
			Lang_Swedish,
			[Description("sv-fi")]
			Lang_Swedish__Finland_,
			[Description("th")]
			Lang_Thai,
			[Description("ts")]
			Lang_Tsonga,
			[Description("tn")]
			Lang_Tswana,
			[Description("tr")]
			Lang_Turkish,
			[Description("uk")]
			Lang_Ukrainian,
			[Description("ur")]
			Lang_Urdu,
			[Description("ve")]
			Lang_Venda,
			[Description("vi")]
			Lang_Vietnamese,
			[Description("xh")]
			Lang_Xhosa,
			[Description("ji")]
			Lang_Yiddish,
			[Description("zu")]
			Lang_Zulu
		}

		/// <summary>
		/// Creates only the empty LanguageDetails list. Strings and the image stay null, the ints
		/// stay 0, and LangIdentifier stays 0, which is no defined member. This suits an instance
		/// used purely as a container for other language entries.
		/// </summary>
		public cLanguageSettings()
		{
			this._languageDetails = new List<cLanguageSettings>();
		}

		/// <summary>
		/// Sets the nine core values but leaves ImagePosition, CharSet, ChangeSize, CountryAbbv,
		/// DefaultLangFlag, LanguageCode, LanguageID and LanguagePref at their defaults. Callers
		/// must assign those through the properties afterwards if they need them.
		/// </summary>
		public cLanguageSettings(string oNameAbbv, string oDisplayName, string oIniName, string oName, string oFontName, int oReduceFontSize, cLanguageSettings.LanguageIdentifier oLangIdentifier, Image oImgFlag, string oHtmlImgName)
		{
			this._languageDetails = new List<cLanguageSettings>();
			this.NameAbbv = oNameAbbv;
			this.DisplayName = oDisplayName;
			this.IniName = oIniName;
			this.Name = oName;
			this.FontName = oFontName;
			this.ReduceFontSize = oReduceFontSize;
			this.LangIdentifier = oLangIdentifier;
			this.ImageFlag = oImgFlag;
			this.HTMLImageName = oHtmlImgName;
		}

		/// <summary>
		/// Repeats every assignment of the nine-argument constructor and adds ImagePosition. A new
		/// constructor-set value therefore has to be added in both places, or the two constructors
		/// will produce differently filled objects.
		/// </summary>
		public cLanguageSettings(string oNameAbbv, string oDisplayName, string oIniName, string oName, string oFontName, int oReduceFontSize, cLanguageSettings.LanguageIdentifier oLangIdentifier, Image oImgFlag, string oHtmlImgName, int nImagePosition)
		{
			this._languageDetails = new List<cLanguageSettings>();
			this.NameAbbv = oNameAbbv;
			this.DisplayName = oDisplayName;
			this.IniName = oIniName;
			this.Name = oName;
			this.FontName = oFontName;
			this.ReduceFontSize = oReduceFontSize;
			this.LangIdentifier = oLangIdentifier;
			this.ImageFlag = oImgFlag;
			this.HTMLImageName = oHtmlImgName;
			this.ImagePosition = nImagePosition;
		}

		/// <summary>
		/// No constructor sets this auto-property or CountryAbbv below, so both start as false and
		/// null until assigned.
		/// </summary>
		public bool DefaultLangFlag { get; set; }

		public string CountryAbbv { get; set; }

		public string NameAbbv
		{
			get
			{
				return this._nameAbbv;
			}
			set
			{
				this._nameAbbv = value;
			}
		}

		public string DisplayName
		{
			get
			{
				return this._displayName;
			}
			set
			{
				this._displayName = value;
			}
		}

		public string IniName
		{
			get
			{
				return this._iniName;
			}
			set
			{
				this._iniName = value;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public string FontName
		{
			get
			{
				return this._fontName;
			}
			set
			{
				this._fontName = value;
			}
		}

		/// <summary>
		/// The value is stored as given, with no range check, so zero or negative numbers pass
		/// through unchanged to whatever reads it.
		/// </summary>
		public int ReduceFontSize
		{
			get
			{
				return this._reduceFontSize;
			}
			set
			{
				this._reduceFontSize = value;
			}
		}

		/// <summary>
		/// Neither constructor sets this, so it stays 0 unless assigned explicitly.
		/// </summary>
		public int CharSet
		{
			get
			{
				return this._charSet;
			}
			set
			{
				this._charSet = value;
			}
		}

		public cLanguageSettings.LanguageIdentifier LangIdentifier
		{
			get
			{
				return this._langIdentifier;
			}
			set
			{
				this._langIdentifier = value;
			}
		}

		public bool ChangeSize
		{
			get
			{
				return this._changeSize;
			}
			set
			{
				this._changeSize = value;
			}
		}

		/// <summary>
		/// Stores the Image reference passed in. The class has no Dispose of its own, so the
		/// image's lifetime stays with whoever created it.
		/// </summary>
		public Image ImageFlag
		{
			get
			{
				return this._imageFlag;
			}
			set
			{
				this._imageFlag = value;
			}
		}

		public string HTMLImageName
		{
			get
			{
				return this._htmlImageName;
			}
			set
			{
				this._htmlImageName = value;
			}
		}

		public int ImagePosition
		{
			get
			{
				return this._imagePosition;
			}
			set
			{
				this._imagePosition = value;
			}
		}

		/// <summary>
		/// The setter replaces the whole list and accepts null, which discards the list the
		/// constructor created. Each entry added here is itself a cLanguageSettings with its own,
		/// normally empty, LanguageDetails list.
		/// </summary>
		public List<cLanguageSettings> LanguageDetails
		{
			get
			{
				return this._languageDetails;
			}
			set
			{
				this._languageDetails = value;
			}
		}

		/// <summary>
		/// A single static slot shared by all code that reads it, with no locking. It is null until
		/// something assigns it, so readers must handle the unset case.
		/// </summary>
		public static cLanguageSettings CurrentLangSettings
		{
			get
			{
				return cLanguageSettings._currentLangSettings;
			}
			set
			{
				cLanguageSettings._currentLangSettings = value;
			}
		}

		/// <summary>
		/// Stored independently of LangIdentifier and its Description code; nothing in this class
		/// keeps the two in agreement.
		/// </summary>
		public string LanguageCode
		{
			get
			{
				return this._languageCode;
			}
			set
			{
				this._languageCode = value;
			}
		}

		/// <summary>
		/// This value and LanguagePref are plain ints that default to 0 and are set only through
		/// their properties.
		/// </summary>
		public int LanguageID
		{
			get
			{
				return this._languageId;
			}
			set
			{
				this._languageId = value;
			}
		}

		public int LanguagePref
		{
			get
			{
				return this._languagePref;
			}
			set
			{
				this._languagePref = value;
			}
		}

		/// <summary>
		/// This is the only field every constructor initializes, so it is non-null after
		/// construction until the LanguageDetails setter changes it.
		/// </summary>
		private List<cLanguageSettings> _languageDetails;

		private string _nameAbbv;

		private string _displayName;

		private string _iniName;

		private string _name;

		private string _fontName;

		private int _reduceFontSize;

		private int _charSet;

		private cLanguageSettings.LanguageIdentifier _langIdentifier;

		private bool _changeSize;

		private Image _imageFlag;

		private string _htmlImageName;

		private int _imagePosition;

		/// <summary>
		/// Static backing field, one per application domain, shared by every instance of the class.
		/// </summary>
		private static cLanguageSettings _currentLangSettings;

		private string _languageCode;

		private int _languageId;

		private int _languagePref;
	}
}
