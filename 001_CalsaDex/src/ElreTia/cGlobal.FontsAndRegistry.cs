/*
 * Sets up the shared pixel-sized UI fonts and reads and writes program settings in the Windows
 * registry, as part of the static cGlobal class. InitFonts picks one font family and fills the
 * cGlobal font fields from it, so it must run before any form uses those fields. Most settings go
 * through GetRegistryValue and SetRegistryValue, and empty values are mapped to fixed defaults.
 * Two cached settings are read lazily, from GetMachineRegistryValue first and GetRegistryValue
 * second, and held in static fields. The rest registers COM DLLs through regsvr32, trims
 * DataTables, and sets the embedded browser emulation value once per process.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;


using System.IO;
using System.Globalization;
using System.Diagnostics;

using System.Resources;
using System.Security.Principal;
using System.Security.AccessControl;


namespace ElreTia
{
    public static partial class cGlobal
	{
		public static void InitFonts()
		{
			// Segoe UI is used only when it is installed and the OS major version is 6 or higher.
			// Otherwise the fallback family is used for every font below.
			string name = "Segoe UI";

			bool flag = cGlobal.IsFontInstalled(name) && Environment.OSVersion.Version.Major >= 6;

			if (!flag)
			{

				// Without a semibold face, the semibold fields fall back to the bold style of this
				// family, so text looks heavier than on the Segoe path.
				name = "Microsoft Sans Serif";


				cGlobal.AppFont12pxSemibold = new Font(name, 12f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont13pxSemibold = new Font(name, 13f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont14pxSemibold = new Font(name, 14f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont15pxSemibold = new Font(name, 15f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont16pxSemibold = new Font(name, 16f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont18pxSemibold = new Font(name, 18f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFontBiggestBold = new Font(name, 24f, FontStyle.Bold, GraphicsUnit.Pixel);

				cGlobal.AppFont22pxSemiBold = new Font(name, 22f, FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				// On this path the semibold look comes from the separate "Segoe UI Semibold"
				// family at regular style, not from a style flag.
				string semiboldName = "Segoe UI Semibold";

				cGlobal.AppFont12pxSemibold = new Font(semiboldName, 12f, GraphicsUnit.Pixel);

				cGlobal.AppFont13pxSemibold = new Font(semiboldName, 13f, GraphicsUnit.Pixel);

				cGlobal.AppFont14pxSemibold = new Font(semiboldName, 14f, GraphicsUnit.Pixel);

				cGlobal.AppFont15pxSemibold = new Font(semiboldName, 15f, GraphicsUnit.Pixel);

				cGlobal.AppFont16pxSemibold = new Font(semiboldName, 16f, GraphicsUnit.Pixel);

				cGlobal.AppFont18pxSemibold = new Font(semiboldName, 18f, GraphicsUnit.Pixel);

				cGlobal.AppFontBiggestBold = new Font(semiboldName, 24f, GraphicsUnit.Pixel);

				cGlobal.AppFont22pxSemiBold = new Font(semiboldName, 22f, GraphicsUnit.Pixel);
			}

			// From here every field uses name, whichever family was chosen. All sizes are in
			// pixels, so they are not converted from points.
			cGlobal.AppFont10pxRegular = new Font(name, 10f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFont10pxBold = new Font(name, 10f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFont9pxRegular = new Font(name, 9f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFont8pxRegular = new Font(name, 8f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontNormalRegular = new Font(name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontNormalBold = new Font(name, 12f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontBigRegular = new Font(name, 13f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontBigRegularUnderline = new Font(name, 13f, FontStyle.Underline, GraphicsUnit.Pixel);

			cGlobal.AppFontBigBold = new Font(name, 13f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontMoreBigRegular = new Font(name, 16f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontMoreBigBold = new Font(name, 16f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontMoreBiggerBold = new Font(name, 18f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontMoreBiggerUnderline = new Font(name, 18f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);

			cGlobal.AppFontMoreBiggerRegular = new Font(name, 18f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontSmallRegular = new Font(name, 11f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontSmallBold = new Font(name, 11f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontDAPTitleBold = new Font(name, 26f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.gfntSegoeUI11 = new Font(name, 11f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontMainBorderTitleBold = new Font(name, 15f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontMainBorderTitleReg = new Font(name, 15f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontMainBorderUnderline = new Font(name, 15f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);

			cGlobal.AppFontUKTitleBold = new Font(name, 24f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontUKTitleSmallBold = new Font(name, 14f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontUKTitleSmallReg = new Font(name, 14f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontUKTitleSemiBold = new Font(name, 20f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontUKTitleSemiBoldReg = new Font(name, 20f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontRegular = new Font(name, 10f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontNumberBold = new Font(name, 35f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppFontBoldBig = new Font(name, 17f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppUnderline = new Font(name, 13f, FontStyle.Underline, GraphicsUnit.Pixel);

			cGlobal.AppBoldUnderline = new Font(name, 14f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);

			cGlobal.AppFontBold22px = new Font(name, 22f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFontRegular22px = new Font(name, 22f, FontStyle.Regular, GraphicsUnit.Pixel);

			cGlobal.AppBold40px = new Font(name, 55f, FontStyle.Bold, GraphicsUnit.Pixel);

			cGlobal.AppFont20pxBold = new Font(name, 20f, FontStyle.Bold, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Reports whether cGlobal.LoadLibrary can load the named DLL, treating a positive return
		/// as success and releasing it again with FreeLibrary. Any exception gives false. COM
		/// registration itself is never consulted.
		/// </summary>
		public static bool IsDllRegistered(string DllName)
		{
			bool result;
			try
			{
				int num = cGlobal.LoadLibrary(DllName);
				bool flag = num > 0;
				if (flag)
				{
					cGlobal.FreeLibrary(num);
				}
				result = (num > 0);
			}
			catch (Exception ex)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Runs regsvr32 from the system folder in a hidden window and blocks until it exits. The
		/// /s switch suppresses its dialogs, /u switches to unregistering, and the path is quoted
		/// so spaces survive. Exceptions from starting the process are swallowed and the exit code
		/// is never read, so the caller learns nothing of the outcome.
		/// </summary>
		public static void RegisterComDll(string DllPath, bool bRegister)
		{
			Process process = null;
			try
			{
				process = new Process
				{
					StartInfo = 
				{
					FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "regsvr32.exe"),
					WindowStyle = ProcessWindowStyle.Hidden
				}
				};
				bool flag = bRegister;
				if (flag)
				{
					process.StartInfo.Arguments = "/s \"" + DllPath + "\"";
				}
				else
				{
					process.StartInfo.Arguments = "/u /s \"" + DllPath + "\"";
				}
				process.Start();
				process.WaitForExit();
			}
			catch (Exception ex)
			{
			}
			finally
			{
				// The process is closed and disposed whether Start succeeded or threw.
				bool flag2 = process != null;
				if (flag2)
				{
					process.Close();
					process.Dispose();
				}
			}
		}

		/// <summary>
		/// Keeps Redemption.dll from the application folder registered. On the first call in a
		/// process it unregisters and then re-registers the DLL; later calls register it only when
		/// IsRegistered reports false.
		/// </summary>
		public static void f_checkRedemption()
		{
			try
			{
				string text = Application.StartupPath + "\\Redemption.dll";

				bool flag = !cGlobal.bIsRedemptionDllUnRegistered;
				if (flag)
				{
					Redemption.RedemptionLoader.Register(text, false);
					// The flag is set between the two calls. If re-registration throws, the next
					// call skips the unregister; if the first unregister throws, the flag stays
					// false and the whole cycle is tried again.
					cGlobal.bIsRedemptionDllUnRegistered = true;
					Redemption.RedemptionLoader.Register(text, true);
				}
				flag = !Redemption.RedemptionLoader.IsRegistered(text);
				if (flag)
				{
					Redemption.RedemptionLoader.Register(text, true);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Backed by the FirstInstallDate registry value, and a missing or empty value reads as an
		/// empty string. GetDaysSinceInstall parses this text as MM/dd/yyyy.
		/// </summary>
		public static string FirstInstallDate
		{
			get
			{
				string str = Convert.ToString(cGlobal.GetRegistryValue("FirstInstallDate", ""));
				bool flag = string.IsNullOrEmpty(str);
				string result;
				if (flag)
				{
					result = "";
				}
				else
				{
					result = str;
				}
				return result;
			}
			set
			{
				cGlobal.SetRegistryValue("FirstInstallDate", value, Microsoft.Win32.RegistryValueKind.String);
			}
		}

		/// <summary>
		/// Raw registry text for isReg, empty when absent. The setter writes it back as a string
		/// value.
		/// </summary>
		public static string isReg
		{
			get
			{
				string str = Convert.ToString(cGlobal.GetRegistryValue("isReg", ""));
				bool flag = string.IsNullOrEmpty(str);
				string result;
				if (flag)
				{
					result = "";
				}
				else
				{
					result = str;
				}
				return result;
			}
			set
			{
				cGlobal.SetRegistryValue("isReg", value, Microsoft.Win32.RegistryValueKind.String);
			}
		}

		public static string UpdateDate
		{
			get
			{
				string str = Convert.ToString(cGlobal.GetRegistryValue("UpdateDate", ""));
				bool flag = string.IsNullOrEmpty(str);
				string result;
				if (flag)
				{
					result = "";
				}
				else
				{
					result = str;
				}
				return result;
			}
			set
			{
				cGlobal.SetRegistryValue("UpdateDate", value, Microsoft.Win32.RegistryValueKind.String);
			}
		}

		/// <summary>
		/// Counts whole days from FirstInstallDate to today and stores the count both in
		/// FXGTASLMhey and in the DaysSinceInstall registry value. Today's date is round-tripped
		/// through MM/dd/yyyy so both sides sit at midnight: a date stored five days before today
		/// gives "5".
		/// </summary>
		internal static string GetDaysSinceInstall()
		{
			bool flag = string.IsNullOrEmpty(cGlobal.FirstInstallDate);
			if (!flag)
			{
				CultureInfo cultureInfo = new CultureInfo("en-US");
				string format = "MM/dd/yyyy";
				// A stored value not in en-US MM/dd/yyyy form makes ParseExact throw, and nothing
				// in this method catches it.
				DateTime dateTime = DateTime.ParseExact(cGlobal.FirstInstallDate, format, cultureInfo.DateTimeFormat);
				DateTime now = DateTime.Now;
				string s = now.ToString(format);
				DateTime dateTime2 = DateTime.ParseExact(s, format, cultureInfo.DateTimeFormat);
				TimeSpan timeSpan = dateTime2 - dateTime;
				int days = timeSpan.Days;
				// A future install date gives a negative count. In that case FXGTASLMhey keeps its
				// earlier value, and that older value is written back below.
				flag = (days < 0);
				if (!flag)
				{
					cGlobal.FXGTASLMhey = days.ToString();
				}
			}
			else
			{
				cGlobal.FXGTASLMhey = string.Empty;
			}
			cGlobal.SetRegistryValue("DaysSinceInstall", cGlobal.FXGTASLMhey, Microsoft.Win32.RegistryValueKind.String);
			return cGlobal.FXGTASLMhey;
		}

		internal static void SetDaysSinceInstall(string value)
		{
			cGlobal.SetRegistryValue("DaysSinceInstall", value, Microsoft.Win32.RegistryValueKind.String);
		}

		public enum eUpdateOffer
		{
			ASPOffer,
			PROffer,
			APCOffer
		}

		/// <summary>
		/// Lazily loads CachedSettingA, trying GetMachineRegistryValue first and GetRegistryValue
		/// only if that is empty. An empty result is not remembered, so both lookups repeat on each
		/// call until a value exists.
		/// </summary>
		internal static string GetCachedSettingA()
		{
			bool flag = string.IsNullOrEmpty(cGlobal.hX6TA1nHMv2);
			if (flag)
			{
				cGlobal.hX6TA1nHMv2 = Convert.ToString(cGlobal.GetMachineRegistryValue("CachedSettingA", string.Empty));
			}
			flag = string.IsNullOrEmpty(cGlobal.hX6TA1nHMv2);
			if (flag)
			{
				cGlobal.hX6TA1nHMv2 = Convert.ToString(cGlobal.GetRegistryValue("CachedSettingA", string.Empty));
			}
			return cGlobal.hX6TA1nHMv2;
		}

		/// <summary>
		/// Changes only the in-memory copy and writes nothing to the registry, so the value lasts
		/// only until the process ends.
		/// </summary>
		internal static void SetCachedSettingA(string value)
		{
			cGlobal.hX6TA1nHMv2 = value;
		}

		/// <summary>
		/// Uses the same lookup order as GetCachedSettingA, for CachedSettingB. Both registry reads
		/// are skipped once the field holds a non-empty value.
		/// </summary>
		internal static string GetCachedSettingB()
		{
			bool flag = string.IsNullOrEmpty(cGlobal.eNXTANg2AHZ);
			if (flag)
			{
				flag = string.IsNullOrEmpty(cGlobal.eNXTANg2AHZ);
				if (flag)
				{
					cGlobal.eNXTANg2AHZ = Convert.ToString(cGlobal.GetMachineRegistryValue("CachedSettingB", string.Empty));
				}
				flag = string.IsNullOrEmpty(cGlobal.eNXTANg2AHZ);
				if (flag)
				{
					cGlobal.eNXTANg2AHZ = Convert.ToString(cGlobal.GetRegistryValue("CachedSettingB", string.Empty));
				}
			}
			return cGlobal.eNXTANg2AHZ;
		}

		internal static void SetCachedSettingB(string value)
		{
			cGlobal.eNXTANg2AHZ = value;
		}

		/// <summary>
		/// Returns a new table with the same schema, via Clone, holding copies of the first count
		/// rows of dt. With five rows and count 3 it holds rows 0 to 2. A count of zero or less
		/// gives an empty table, and dt itself is not changed.
		/// </summary>
		public static DataTable TopDataRow(DataTable dt, int count)
		{
			DataTable dataTable = dt.Clone();
			int num = 0;
			foreach (DataRow dataRow in dt.Rows)
			{
				bool flag = num < count;
				if (flag)
				{
					dataTable.ImportRow(dataRow);
					num++;
				}
				flag = (num > count);
				if (flag)
				{
					break;
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Integer arithmetic truncates: 10 gives 250 / 100 = 2, and 3 gives 0. The multiplication
		/// comes first, so in the default unchecked context a count above int.MaxValue / 25 wraps
		/// instead of throwing.
		/// </summary>
		public static int Claculate25Per(int count)
		{
			int num = 0;
			try
			{
				num = count * 25 / 100;
			}
			catch (Exception ex)
			{
			}
			return num;
		}

		/// <summary>
		/// Reads name under the key path built by n4UGzfNEtJB. Registry.GetValue returns the
		/// supplied default when the value is missing, but null when the key itself does not exist.
		/// Any exception yields an empty string.
		/// </summary>
		internal static object GetCompanyRegValue(string name, object RetDefaultValAtSubKeyNotExsits)
		{
			object result;
			try
			{
				result = Registry.GetValue(n4UGzfNEtJB(), name, RetDefaultValAtSubKeyNotExsits);
			}
			catch (Exception ex)
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Registry.SetValue creates the key if needed. Failures, such as denied access, are
		/// silently ignored.
		/// </summary>
		internal static void SetCompanyRegValue(string name, object value, Microsoft.Win32.RegistryValueKind valueType)
		{
			try
			{
				Registry.SetValue(n4UGzfNEtJB(), name, value, valueType);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Process-wide registration state with static defaults: unregistered, not expired, zero
		/// days left, and a limit of 100 items against a free count that starts at 0.
		/// </summary>
		public static class cRegDetails
		{
			public static bool IsRegistered { get; set; } = false;

			public static long DaysLeft { get; set; } = 0L;

			public static bool IsExpired { get; set; } = false;

			public static string Key { get; set; }

			public static int MaxItemsToClean_NL { get; set; } = 100;

			public static int CurrentFreeCleanItems_NL { get; set; } = 0;
		}


		/// <summary>
		/// Falls back to 18 when the NotificationDelay value is missing or empty. A non-numeric
		/// stored value makes Convert.ToInt32 throw FormatException.
		/// </summary>
		internal static int GetNotificationDelay()
		{
			string a = Convert.ToString(cGlobal.GetRegistryValue("NotificationDelay", ""));
			bool flag = string.IsNullOrEmpty(a);
			int result;
			if (flag)
			{
				result = 18;
			}
			else
			{
				result = Convert.ToInt32(a);
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern as GetNotificationDelay, with a default of 240.
		/// </summary>
		internal static int GetNotificationInterval()
		{
			string a = Convert.ToString(cGlobal.GetRegistryValue("NotificationInterval", ""));
			bool flag = string.IsNullOrEmpty(a);
			int result;
			if (flag)
			{
				result = 240;
			}
			else
			{
				result = Convert.ToInt32(a);
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern, defaulting to the RESULT_TOASTER_INTERVAL constant.
		/// </summary>
		internal static int GetResultToasterInterval()
		{
			string a = Convert.ToString(cGlobal.GetRegistryValue("ResultToasterInterval", ""));
			bool flag = string.IsNullOrEmpty(a);
			int result;
			if (flag)
			{
				result = cGlobal.RESULT_TOASTER_INTERVAL;
			}
			else
			{
				result = Convert.ToInt32(a);
			}
			return result;
		}

		/// <summary>
		/// True only for the exact text "1". An empty, missing or any other value, including
		/// "true", reads as false.
		/// </summary>
		public static bool IsOldBuild
		{
			get
			{
				string str = Convert.ToString(cGlobal.GetRegistryValue("IsOldBuild", ""));
				bool flag = string.IsNullOrEmpty(str);
				bool result;
				if (flag)
				{
					result = false;
				}
				else
				{
					flag = (str == "1");
					if (flag)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Writes the browser emulation value for this executable. giBTAI3SEMw limits this to once
		/// per process and is set before the work starts, so a failure is not retried.
		/// </summary>
		public static void settingWebBrowser()
		{
			try
			{
				if (cGlobal.giBTAI3SEMw)
				{
					return;
				}
				cGlobal.giBTAI3SEMw = true;
				int num;
				// A temporary WebBrowser is created only to read the installed engine's major
				// version, and it is disposed at once.
				using (WebBrowser webBrowser = new WebBrowser())
				{
					num = webBrowser.Version.Major;
				}
				int value;
				// Maps the major version to the value written below: 11 or later gives 11001, 10
				// gives 10001, 9 gives 9999, 8 gives 8888, and anything lower gives 7000.
				if (num >= 11)
				{
					value = 11001;
				}
				else
				{
					if (num == 10)
					{
						value = 10001;
					}
					else
					{
						if (num == 9)
						{
							value = 9999;
						}
						else
						{
							if (num == 8)
							{
								value = 8888;
							}
							else
							{
								value = 7000;
							}
						}
					}
				}
				// The value is keyed by the process name plus ".exe" under the current user's
				// FeatureControl key. It is written only when absent, so any existing setting,
				// even a different one, is kept.
				using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree))
				{
					bool flag = registryKey.GetValue(Process.GetCurrentProcess().ProcessName + ".exe") == null;
					if (flag)
					{
						registryKey.SetValue(Process.GetCurrentProcess().ProcessName + ".exe", value, Microsoft.Win32.RegistryValueKind.DWord);
					}
				}
			}
			catch (Exception ex)
			{
			}
		}
	}
}
