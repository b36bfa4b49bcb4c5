/*
 * Holds the main form's tray hiding, process-name tests, language matching and many one-line
 * helpers that set the enabled, checked or colour state of the navigation controls and the scanner
 * panel. The two hide methods share a pattern: they minimize every open form, set flags on cGlobal
 * for other code to read, and take this form off screen, but only MinimizeToSystemTray leaves the
 * tray icon visible. The process tests lowercase ProcessName and compare it with fixed names, so
 * they fit as filters over a process list. The language tests compare an entry with the LanguageID
 * or LanguageCode held in cGlobalSettings.oScanSettings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElreTia;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms.VisualStyles;
using CalsaDex.lang;
using Microsoft.Win32.TaskScheduler;

namespace CalsaDex
{
	public partial class frmMains : Form
	{
		/// <summary>
		/// Runs once, before the type is first used, so oCurrentStep starts at enumSWelcome before
		/// any form instance exists.
		/// </summary>
		static frmMains()
		{
			oCurrentStep = frmMains.enumSetps.enumSWelcome;
		}

		/// <summary>
		/// Hides the form without a tray icon, because the icon ends up invisible with empty
		/// balloon text. Icon and context menu are still assigned, so setting Visible to true later
		/// is enough to bring the icon back.
		/// </summary>
		private void MinimizeAllAndHide()
		{
			// Application.OpenForms includes this form, so it is minimized too before it is
			// hidden. Disposed forms are skipped.
			foreach (Form openForm in Application.OpenForms)
			{
				bool flag = openForm.IsDisposed || openForm == null;
				if (!flag)
				{
					openForm.WindowState = FormWindowState.Minimized;
				}
			}
			// Only this hide path sets cGlobal.I2tGQlpLBbJ, while MinimizeToSystemTray sets
			// bHiddenToTray alone, so code reading the first flag can tell the two paths apart.
			cGlobal.I2tGQlpLBbJ = true;
			cGlobal.bHiddenToTray = true;
			base.Hide();
			base.ShowInTaskbar = false;
			this.notifyIconForSystray.Visible = false;
			this.notifyIconForSystray.Icon = base.Icon;
			this.notifyIconForSystray.ContextMenuStrip = this.contextMenuForSystray;
			this.notifyIconForSystray.BalloonTipText = "";
			this.notifyIconForSystray.BalloonTipTitle = "";
		}

		/// <summary>
		/// Same minimize loop as MinimizeAllAndHide, but the tray icon stays visible with the
		/// form's icon and menu. Setting the balloon text does not show a balloon; it only supplies
		/// what ShowBalloonTip would display.
		/// </summary>
		private void MinimizeToSystemTray()
		{
			foreach (Form openForm in Application.OpenForms)
			{
				bool flag = openForm.IsDisposed || openForm == null;
				if (!flag)
				{
					openForm.WindowState = FormWindowState.Minimized;
				}
			}
			cGlobal.bHiddenToTray = true;
			// Off the taskbar before it hides: under Mono a hidden form taken off the taskbar shows again.
			base.ShowInTaskbar = false;
			base.Hide();
			this.notifyIconForSystray.Visible = true;
			this.notifyIconForSystray.Icon = base.Icon;
			this.notifyIconForSystray.ContextMenuStrip = this.contextMenuForSystray;
			// The NotifyBalloonMsg resource is used as a format string with the product name as
			// {0}. A placeholder such as {1} in that text would make string.Format throw
			// FormatException.
			this.notifyIconForSystray.BalloonTipText = string.Format(cResourceManager.LoadString("NotifyBalloonMsg"), cGlobal.GetProductName());
			this.notifyIconForSystray.BalloonTipTitle = cGlobal.GetProductName();
		}

		private void StartCompleteScan()
		{
			// Reuses the home panel's click handler with a null sender and null args, so that
			// handler must not dereference either one.
			this.oHomeUI.cBtnCompleteScan_Click(null, null);
		}

		/// <summary>
		/// Appends an item with the language's display name and flag image in call order, with no
		/// check for repeats, so adding one language twice shows it twice.
		/// </summary>
		private void AddLanguageMenuItem(cLanguageSettings oLS)
		{
			ToolStripMenuItem value = new ToolStripMenuItem(oLS.DisplayName, oLS.ImageFlag);
			this.contextMenuLanguage.Items.Add(value);
		}

		/// <summary>
		/// Matches a language against the numeric LanguageID setting. The int is turned to its
		/// decimal string and parsed back by Enum.Parse as a member value, so 3 becomes the enum
		/// member whose value is 3.
		/// </summary>
		private static bool IsPreferredLanguage(cLanguageSettings a)
		{
			cLanguageSettings.LanguageIdentifier langIdentifier = a.LangIdentifier;
			Type typeFromHandle = typeof(cLanguageSettings.LanguageIdentifier);
			int num = cGlobalSettings.oScanSettings.LanguageID;
			// A numeric string always parses, even with no matching member. For example,
			// LanguageID 99 with no member of value 99 gives (LanguageIdentifier)99, which throws
			// nothing and equals no defined identifier, so the result is false.
			return langIdentifier == (cLanguageSettings.LanguageIdentifier)Enum.Parse(typeFromHandle, num.ToString());
		}

		private static bool IsCurrentLanguageCode(cLanguageSettings li)
		{
			// Lowercasing both sides makes the match case-insensitive, so "EN" matches "en". A
			// null NameAbbv or LanguageCode throws NullReferenceException.
			return li.NameAbbv.ToLower() == cGlobalSettings.oScanSettings.LanguageCode.ToLower();
		}

		/// <summary>
		/// ProcessName has no ".exe" suffix, so the names are compared bare. Reading it for a
		/// process that has already exited throws InvalidOperationException. Each two-name test is
		/// true if either name matches: "AVPUI" lowercases to "avpui", fails the first test and
		/// passes the second.
		/// </summary>
		private static bool IsFsavOrAvpProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "fsavgui"))
			{
				result = (process.ProcessName.ToLower() == "avpui");
			}
			else
			{
				result = true;
			}
			return result;
		}

		private static bool IsCtaProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "cta"))
			{
				result = (process.ProcessName.ToLower() == "ccupdate");
			}
			else
			{
				result = true;
			}
			return result;
		}

		private static bool IsBdAgentProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "bdagent"))
			{
				result = (process.ProcessName.ToLower() == "vsserv");
			}
			else
			{
				result = true;
			}
			return result;
		}

		private static bool IsPsimProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "psimsvc"))
			{
				result = (process.ProcessName.ToLower() == "psuaservice");
			}
			else
			{
				result = true;
			}
			return result;
		}

		private static bool IsCmdAgentProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "cmdagent"))
			{
				result = (process.ProcessName.ToLower() == "cmctrayicon");
			}
			else
			{
				result = true;
			}
			return result;
		}

		private static bool IsCpdProcess(Process process)
		{
			bool result;
			if (!(process.ProcessName.ToLower() == "cpdtrayicon"))
			{
				result = (process.ProcessName.ToLower() == "cpdservice");
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The single-name tests below work the same way, with one exact lowercase comparison.
		/// </summary>
		private static bool IsSptdProcess(Process process)
		{
			return process.ProcessName.ToLower() == "sptd";
		}

		private static bool IsNbAgentProcess(Process process)
		{
			return process.ProcessName.ToLower() == "nbagent";
		}

		private static bool IsNbuilAgentProcess(Process process)
		{
			return process.ProcessName.ToLower() == "nbuilagent";
		}

		private static bool IsBadprotProcess(Process process)
		{
			return process.ProcessName.ToLower() == "badprot";
		}

		/// <summary>
		/// Sets cRegister's normal text colour back to black. Each numbered ResetNavOptionColor
		/// method makes this same assignment.
		/// </summary>
		private void ResetNavOptionColor1()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void CheckWelcome1()
		{
			this.cNBWelcome.Checked = true;
		}

		private void ResetNavOptionColor2()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor3()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor4()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor5()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor6()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor7()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor8()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor9()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor10()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor11()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor12()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor13()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor14()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		/// <summary>
		/// Marks the cScanner navigation button as checked. CheckNavResults2 and CheckNavResults3
		/// do the same.
		/// </summary>
		private void CheckNavResults1()
		{
			this.cScanner.Checked = true;
		}

		private void ResetNavOptionColor15()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void SetWelcomeColorWhite()
		{
			this.cNBWelcome.NormalForeColor = Color.White;
		}

		/// <summary>
		/// Queues a repaint of cNBWelcome, which a colour change such as SetWelcomeColorWhite may
		/// need before it shows.
		/// </summary>
		private void InvalidateWelcome()
		{
			this.cNBWelcome.Invalidate();
		}

		private void ResetNavOptionColor16()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ShowRunningStatus()
		{
			// Fills the first info line from the GLOBAL_RUNNINGSYSIDSECURE resource string.
			this.lblInfoLine1.Text = cResourceManager.LoadString("GLOBAL_RUNNINGSYSIDSECURE");
		}

		private void ShowScanner()
		{
			this.oScannerUI.Visible = true;
		}

		private void CheckNavResults2()
		{
			this.cScanner.Checked = true;
		}

		private void EnableRescan()
		{
			this.oScannerUI.btnReScan.Enabled = true;
		}

		private void HideScanner()
		{
			this.oScannerUI.Visible = false;
		}

		private void CheckWelcome2()
		{
			this.cNBWelcome.Checked = true;
		}

		private void ResetNavOptionColor17()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		/// <summary>
		/// The Disable helpers that follow cover the navigation buttons, the header action button,
		/// the two language pictures and the scanner's controls. Among these helpers, the
		/// per-source result buttons (IE, Firefox, Chrome, Outlook, file system, registry) have
		/// only Disable versions.
		/// </summary>
		private void DisableWelcome()
		{
			this.cNBWelcome.Enabled = false;
		}

		private void DisableNavExtra()
		{
			this.cUtilityKit.Enabled = false;
		}

		private void DisableSecureVault()
		{
			this.cSecureValut.Enabled = false;
		}

		private void DisableSetting()
		{
			this.cSetting.Enabled = false;
		}

		private void DisableNavOption()
		{
			this.cRegister.Enabled = false;
		}

		private void DisableActionButton()
		{
			this.btnHeaderAction.Enabled = false;
		}

		private void DisableFirstPicture()
		{
			this.picLanguageFlag.Enabled = false;
		}

		private void DisableSecondPicture()
		{
			this.picLanguageArrow.Enabled = false;
		}

		private void DisableNavResults()
		{
			this.cScanner.Enabled = false;
		}

		/// <summary>
		/// Hands visibility of the scanner's grid view to oScannerUI; ShowScannerGrid passes true
		/// to show it again.
		/// </summary>
		private void HideScannerGrid()
		{
			this.oScannerUI.showHideGridView(false);
		}

		private void DisableShowInformation()
		{
			this.oScannerUI.chkShowInformation.Enabled = false;
		}

		private void DisableIEResult()
		{
			this.oScannerUI.btnIEResult.Enabled = false;
		}

		private void DisableFirefoxResult()
		{
			this.oScannerUI.btnFirefoxResult.Enabled = false;
		}

		private void DisableChromeResult()
		{
			this.oScannerUI.btnChromeResult.Enabled = false;
		}

		private void DisableOutlookResult()
		{
			this.oScannerUI.btnMSOutlookResult.Enabled = false;
		}

		private void DisableFileSystemResult()
		{
			this.oScannerUI.btnFileSystemResult.Enabled = false;
		}

		private void DisableRegistryResult()
		{
			this.oScannerUI.btnRegistryResult.Enabled = false;
		}

		/// <summary>
		/// The Enable helpers reverse the Disable ones for the navigation buttons, header action
		/// button, pictures, cScanner and chkShowInformation.
		/// </summary>
		private void EnableWelcome()
		{
			this.cNBWelcome.Enabled = true;
		}

		private void EnableNavExtra()
		{
			this.cUtilityKit.Enabled = true;
		}

		private void EnableSecureVault()
		{
			this.cSecureValut.Enabled = true;
		}

		private void EnableSetting()
		{
			this.cSetting.Enabled = true;
		}

		private void EnableNavOption()
		{
			this.cRegister.Enabled = true;
		}

		private void EnableActionButton()
		{
			this.btnHeaderAction.Enabled = true;
		}

		private void EnableFirstPicture()
		{
			this.picLanguageFlag.Enabled = true;
		}

		private void EnableSecondPicture()
		{
			this.picLanguageArrow.Enabled = true;
		}

		private void EnableNavResults()
		{
			this.cScanner.Enabled = true;
		}

		private void ShowScannerGrid()
		{
			this.oScannerUI.showHideGridView(true);
		}

		private void EnableShowInformation()
		{
			this.oScannerUI.chkShowInformation.Enabled = true;
		}

		private void ResetNavOptionColor18()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor19()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor20()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor21()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor22()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		private void ResetNavOptionColor23()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}

		/// <summary>
		/// Clears the checked state of the welcome, vault, setting and utility buttons, the states
		/// that CheckWelcome1 and CheckWelcome2 set on the welcome button.
		/// </summary>
		private void UncheckWelcome()
		{
			this.cNBWelcome.Checked = false;
		}

		private void UncheckSecureVault()
		{
			this.cSecureValut.Checked = false;
		}

		private void UncheckSetting()
		{
			this.cSetting.Checked = false;
		}

		private void UncheckNavExtra()
		{
			this.cUtilityKit.Checked = false;
		}

		/// <summary>
		/// Same assignment as EnableWelcome; the numbered Enable*2 helpers repeat their
		/// counterparts for the vault, setting and utility buttons.
		/// </summary>
		private void EnableWelcome2()
		{
			this.cNBWelcome.Enabled = true;
		}

		private void EnableSecureVault2()
		{
			this.cSecureValut.Enabled = true;
		}

		private void EnableSetting2()
		{
			this.cSetting.Enabled = true;
		}

		private void EnableNavExtra2()
		{
			this.cUtilityKit.Enabled = true;
		}

		private void CheckNavResults3()
		{
			this.cScanner.Checked = true;
		}

		private void ResetNavOptionColor24()
		{
			this.cRegister.NormalForeColor = Color.Black;
		}
	}
}
