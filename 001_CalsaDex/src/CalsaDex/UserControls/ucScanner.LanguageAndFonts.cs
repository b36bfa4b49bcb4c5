/*
 * Fills the scanner control's captions and fonts, shows or hides the rescan button, and turns on
 * flicker-reducing paint styles. SetLanguageText reads each caption from cResourceManager by a
 * fixed key and picks browser text and icons from the OS major version. setFonts first gives every
 * control a shared cGlobal font, then, for the language in cGlobalSettings, overrides fonts and
 * the status caption's position. Those overrides work only because they run after the defaults in
 * the same call. Failures are swallowed: SetLanguageText logs the message, while setFonts discards
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using ElreTia;
namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		/// <summary>
		/// Assigns captions one at a time, so an exception from any lookup stops the rest: captions
		/// set before it keep their new text and those after it keep their old text.
		/// </summary>
		private void SetLanguageText()
		{
			try
			{
				btnScanResults.Text = cResourceManager.LoadString("Scan_Results");
				Scan_Result_btnGo.Text = cResourceManager.LoadString("SmtButtonText");
				btnReScan.Text = cResourceManager.LoadString("ScanAgainButtonText");
				chkShowInformation.Text = cResourceManager.LoadString("RecommendMoreInfo");
				lblScanNowMaxTitle.Text = cResourceManager.LoadString("ScanNowMaxTitle");
				// Only a major version of exactly 10 picks the Edge caption and icon; every other
				// value, higher or lower, falls to the IE branch.
				if (Environment.OSVersion.Version.Major == 10)
				{
					btnIEResult.Text = cResourceManager.LoadString("Edge");
					// The chained assignment puts one image on the normal, hover and pressed
					// states, so the icon does not change when the pointer moves over or presses
					// the button.
					btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = Resources.microsoft_edge_icon;
				}
				else
				{
					btnIEResult.Text = cResourceManager.LoadString("IE");
					btnIEResult.NormalIcon = btnIEResult.HoverIcon = btnIEResult.DownIcon = Resources.ie;
				}
				btnFirefoxResult.Text = cResourceManager.LoadString("Firefox");
				btnChromeResult.Text = cResourceManager.LoadString("Chrome");
				btnMSOutlookResult.Text = cResourceManager.LoadString("MSOutlook");
				btnThunderbirdResult.Text = cResourceManager.LoadString("Thunderbird");
				btnFileSystemResult.Text = cResourceManager.LoadString("FileSystem");
				btnRegistryResult.Text  = cResourceManager.LoadString("Registry");
				btnOEWinMailResult.Text = cResourceManager.LoadString("OEWinMail");
				lblDetails.Text = cResourceManager.LoadString("Common_Details");
				lblScanResultsTitle.Text = cResourceManager.LoadString("Scan_Results_title");
			}
			catch (Exception tttt)
			{
				// Only the exception message is logged, under a fixed tag; the stack trace is
				// dropped and the method returns normally.
				logger.WriteLog("dSq7P0lxCaqfFbr9", tttt.Message);
			}
		}
		/// <summary>
		/// Sets default fonts first, then applies per-language overrides. Any exception ends the
		/// method silently, leaving whatever fonts were already assigned.
		/// </summary>
		public void setFonts ()
		{
			try
			{
				lblLogoName.Font = cGlobal.AppFontNormalRegular;
				lblHeading1.Font = cGlobal.AppFontNormalBold;
				lblHeading2.Font = cGlobal.AppFontNormalBold;
				btnChromeResult.Font = cGlobal.AppFontBigRegular;
				btnFileSystemResult.Font = cGlobal.AppFontBigRegular;
				btnFirefoxResult.Font = cGlobal.AppFontBigRegular;
				btnIEResult.Font = cGlobal.AppFontBigRegular;
				btnMSOutlookResult.Font = cGlobal.AppFontBigRegular;
				btnOEWinMailResult.Font = cGlobal.AppFontBigRegular;
				lblScanNowMaxTitle.Font = cGlobal.AppFontBigBold;
				lblMaxTitle.Font = cGlobal.AppFontMoreBiggerBold;
				btnRegistryResult.Font = cGlobal.AppFontBigRegular;
				lblHeading3.Font = cGlobal.AppFontNormalBold;
				lblHeading4.Font = cGlobal.AppFontNormalBold;
				this.btnOperaResult.Font = cGlobal.AppFontBigRegular;
				// A single chained assignment gives the same bold font to all four sub-heading
				// states of the seven result buttons, so sub-heading text keeps one size whether
				// normal, disabled, hovered or pressed.
				this.btnChromeResult.SubHeadingNormalFont = 
				this.btnFileSystemResult.SubHeadingNormalFont = 
				this.btnFirefoxResult.SubHeadingNormalFont =
				this.btnIEResult.SubHeadingNormalFont = 
				this.btnMSOutlookResult.SubHeadingNormalFont =
				this.btnRegistryResult.SubHeadingNormalFont = 
				this.btnOperaResult.SubHeadingNormalFont =
				this.btnChromeResult.SubHeadingDisabledFont = 
				this.btnFileSystemResult.SubHeadingDisabledFont = 
				this.btnFirefoxResult.SubHeadingDisabledFont =
				this.btnIEResult.SubHeadingDisabledFont = 
				this.btnMSOutlookResult.SubHeadingDisabledFont =
				this.btnRegistryResult.SubHeadingDisabledFont = 
				this.btnOperaResult.SubHeadingDisabledFont =
				this.btnChromeResult.SubHeadingHoverFont = 
				this.btnFileSystemResult.SubHeadingHoverFont = 
				this.btnFirefoxResult.SubHeadingHoverFont =
				this.btnIEResult.SubHeadingHoverFont = 
				this.btnMSOutlookResult.SubHeadingHoverFont =
				this.btnRegistryResult.SubHeadingHoverFont = 
				this.btnOperaResult.SubHeadingHoverFont =
				this.btnChromeResult.SubHeadingDownFont = 
				this.btnFileSystemResult.SubHeadingDownFont = 
				this.btnFirefoxResult.SubHeadingDownFont =
				this.btnIEResult.SubHeadingDownFont = 
				this.btnMSOutlookResult.SubHeadingDownFont =
				this.btnRegistryResult.SubHeadingDownFont = 
				this.btnOperaResult.SubHeadingDownFont = cGlobal.AppFontNormalBold;

				// Puts the sub-heading text of the same seven buttons 3 units from the top, so
				// their sub-headings line up.
				this.btnChromeResult.SubHeadingTextTop =
				this.btnFileSystemResult.SubHeadingTextTop =
				this.btnFirefoxResult.SubHeadingTextTop =
				this.btnIEResult.SubHeadingTextTop =
				this.btnMSOutlookResult.SubHeadingTextTop =
				this.btnRegistryResult.SubHeadingTextTop =
				this.btnOperaResult.SubHeadingTextTop = 3;
				btnReScan.Font = cGlobal.AppFontBigRegular;
				btnThunderbirdResult.Font = cGlobal.AppFontBigRegular;
				btnScanResults.Font = cGlobal.AppFontMoreBiggerBold;
				lblScanResultsTitle.Font = cGlobal.AppFontUKTitleSemiBold;
				chkShowInformation.Font = cGlobal.AppFontBigRegular;
				lblDetails.Font = cGlobal.AppFontNormalRegular;
				lblDescription1.Font = cGlobal.AppFontNormalRegular;
				lblSubTitle.Font = cGlobal.AppFontUKTitleSmallBold;
				lblHeading5.Font = cGlobal.AppFontNormalBold;
				lblDescription2.Font = cGlobal.AppFontNormalRegular;
				lblDescription3.Font = cGlobal.AppFontNormalRegular;
				lblDescription4.Font = cGlobal.AppFontNormalRegular;
				lblStatusCaption.Font = cGlobal.AppFont12pxSemibold;
				lblStatusValue.Font = cGlobal.AppFont16pxSemibold;
				Scan_Result_btnGo.Font = cGlobal.AppFontMoreBiggerBold;
				this.Scan_Result_btnGo.Font = cGlobal.AppFontMoreBiggerBold;
				// Normal, down and hover fonts get the same value as Font, so the button text does
				// not change size between states.
				this.Scan_Result_btnGo.NormalFont = cGlobal.AppFontMoreBiggerBold;
				this.Scan_Result_btnGo.DownFont = cGlobal.AppFontMoreBiggerBold;
				this.Scan_Result_btnGo.HoverFont = cGlobal.AppFontMoreBiggerBold;
				this.Scan_Result_btnGo.Cursor = Cursors.Hand;
				// The secondary go button is styled exactly like Scan_Result_btnGo, with the same
				// font in every state and a hand cursor.
				this.btnGoSecondary.Font = cGlobal.AppFontMoreBiggerBold;
				this.btnGoSecondary.NormalFont = cGlobal.AppFontMoreBiggerBold;
				this.btnGoSecondary.DownFont = cGlobal.AppFontMoreBiggerBold;
				this.btnGoSecondary.HoverFont = cGlobal.AppFontMoreBiggerBold;
				this.btnGoSecondary.Cursor = Cursors.Hand;
				lblDescription5.Font = cGlobal.AppFontNormalRegular;
				lblScanResultsTitle.Font = cGlobal.AppFontUKTitleSemiBold;
				lblScanSummary.Font = cGlobal.AppFontBigRegular;
				SelectedCountLbl.Font = cGlobal.AppFontMoreBigBold;
				// With no current language settings, none of the adjustments below run and the
				// defaults set above stay in place.
				if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
				{
					// Lower-casing makes the comparisons below case-insensitive; a null NameAbbv
					// throws here and the empty catch leaves the defaults unchanged.
					string nc = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
					// Arabic skips every adjustment, so lblStatusCaption keeps the location it
					// already had.
					if (nc != "ar")
					{
						// Default x of 130 for all other languages. The checks below are separate
						// ifs rather than else-ifs, so a matching one overwrites this: for "fr", x
						// is set to 130 and then to 90.
						lblStatusCaption.Location = new Point(130, 6);
						if (nc == "zh" ||
							nc == "ja")
						{
							// Chinese and Japanese move the caption 10 units left of the default.
							lblStatusCaption.Location = new Point(120, 6);
						}
						if (nc == "fr" ||
							nc == "es-mx" ||
							nc == "pt-br")
						{
							// French, Mexican Spanish and Brazilian Portuguese move it to 90.
							lblStatusCaption.Location = new Point(90, 6);
						}
						if (nc == "he")
						{
							// Hebrew gets a smaller summary font and a small title font for the
							// registry and file system buttons, covering the disabled state too,
							// so the text keeps one size even when the button is disabled.
							this.lblScanSummary.Font = cGlobal.AppFontSmallRegular;
							this.btnRegistryResult.Font = 
							this.btnRegistryResult.NormalFont = 
							this.btnRegistryResult.HoverFont = 
							this.btnRegistryResult.DownFont = 
							this.btnRegistryResult.DisabledFont = cGlobal.AppFontUKTitleSmallReg;

							this.btnFileSystemResult.Font =
							this.btnFileSystemResult.NormalFont = 
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont = 
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFontUKTitleSmallReg;
						}
						if (nc == "sv")
						{
							// Swedish shrinks the summary and the registry button only; the file
							// system button keeps its default font.
							this.lblScanSummary.Font = cGlobal.AppFontSmallRegular;
							this.btnRegistryResult.Font =
							this.btnRegistryResult.NormalFont =
							this.btnRegistryResult.HoverFont =
							this.btnRegistryResult.DownFont =
							this.btnRegistryResult.DisabledFont = cGlobal.AppFontSmallRegular;
						}
						if (nc == "nb")
						{
							// Norwegian Bokmål moves the caption to 70, the same x as Turkish.
							lblStatusCaption.Location = new Point(70, 6);
						}
						if (nc == "da" ||
							nc == "nn")
						{
							// Danish and Nynorsk share x 80.
							lblStatusCaption.Location = new Point(80, 6);
						}
						if (nc == "id")
						{
							// Indonesian puts the caption at 95, keeps the file system button at
							// the big font in every state, and drops the registry button to the
							// normal-size font.
							lblStatusCaption.Location = new Point(95, 6);
							this.btnFileSystemResult.Font = 
							this.btnFileSystemResult.NormalFont = 
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont =
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFontBigRegular;

							this.btnRegistryResult.Font =
							this.btnRegistryResult.NormalFont =
							this.btnRegistryResult.HoverFont =
							this.btnRegistryResult.DownFont =
							this.btnRegistryResult.DisabledFont = cGlobal.AppFontNormalRegular;
						}
						if (nc == "th")
						{
							// Thai moves the caption to 110 and switches both result buttons to
							// the 9px font in every state, including disabled.
							lblStatusCaption.Location = new Point(110, 6);
							this.btnFileSystemResult.Font =
							this.btnFileSystemResult.NormalFont =
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont =
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFont9pxRegular;

							this.btnRegistryResult.Font =
							this.btnRegistryResult.NormalFont =
							this.btnRegistryResult.HoverFont =
							this.btnRegistryResult.DownFont =
							this.btnRegistryResult.DisabledFont = cGlobal.AppFont9pxRegular;

							// For Thai, both the scan-results button and the go buttons are
							// reduced from the larger bold font to the small title bold font. The
							// repeated plain and chained assignments that follow all set that same
							// value, so the final font is the same whichever runs last.
							btnScanResults.Font = cGlobal.AppFontUKTitleSmallBold;
							Scan_Result_btnGo.Font = cGlobal.AppFontUKTitleSmallBold;
							this.btnScanResults.Font =
							this.btnScanResults.NormalFont =
							this.btnScanResults.HoverFont =
							this.btnScanResults.DownFont =
							this.btnScanResults.DisabledFont = cGlobal.AppFontUKTitleSmallBold;
							this.Scan_Result_btnGo.Font =
							this.Scan_Result_btnGo.NormalFont =
							this.Scan_Result_btnGo.HoverFont =
							this.Scan_Result_btnGo.DownFont =
							this.Scan_Result_btnGo.DisabledFont = cGlobal.AppFontUKTitleSmallBold;
							Scan_Result_btnGo.Font = cGlobal.AppFontUKTitleSmallBold;
							Scan_Result_btnGo.Font = cGlobal.AppFontUKTitleSmallBold;
							this.Scan_Result_btnGo.NormalFont = cGlobal.AppFontUKTitleSmallBold;
							this.Scan_Result_btnGo.DownFont = cGlobal.AppFontUKTitleSmallBold;
							this.Scan_Result_btnGo.HoverFont = cGlobal.AppFontUKTitleSmallBold;
							this.btnGoSecondary.Font = cGlobal.AppFontUKTitleSmallBold;
							this.btnGoSecondary.NormalFont = cGlobal.AppFontUKTitleSmallBold;
							this.btnGoSecondary.DownFont = cGlobal.AppFontUKTitleSmallBold;
							this.btnGoSecondary.HoverFont = cGlobal.AppFontUKTitleSmallBold;
						}
						if (nc == "tr")
						{
							// Turkish moves the caption to 70 and keeps the file system button at
							// the big font in all states.
							lblStatusCaption.Location = new Point(70, 6);
							this.btnFileSystemResult.Font = 
							this.btnFileSystemResult.NormalFont = 
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont = 
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFontBigRegular;
						}
						// KO
						if (nc == "ko")
						{
							// Korean shrinks the summary and sets both result buttons to the big
							// font in every state; the file system chain appears twice, and the
							// second has the same effect as the first.
							this.lblScanSummary.Font = cGlobal.AppFontSmallRegular;
							this.btnFileSystemResult.Font =
							this.btnFileSystemResult.NormalFont =
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont =
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFontBigRegular;

							this.btnFileSystemResult.Font =
							this.btnFileSystemResult.NormalFont =
							this.btnFileSystemResult.HoverFont =
							this.btnFileSystemResult.DownFont =
							this.btnFileSystemResult.DisabledFont = cGlobal.AppFontBigRegular;

							this.btnRegistryResult.Font =
							this.btnRegistryResult.NormalFont =
							this.btnRegistryResult.HoverFont =
							this.btnRegistryResult.DownFont =
							this.btnRegistryResult.DisabledFont = cGlobal.AppFontBigRegular;
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The rescan button and pbIcon are always shown or hidden together, following the show
		/// flag.
		/// </summary>
		public void showReScanButton (bool show)
		{
			if (show == true)
			{
				btnReScan.Visible = true;
				pbIcon.Visible = true;
			}
			else
			{
				btnReScan.Visible = false;
				pbIcon.Visible = false;
			}
		}

		/// <summary>
		/// Turns on double buffering for the control itself, then calls the SetDoubleBuffered
		/// extension on each layout panel and custom panel listed.
		/// </summary>
		private void EnableDoubleBuffering ()
		{
			DoubleBuffered = true;
			// UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes
			// WinForms do all painting in WM_PAINT into an off-screen buffer. ResizeRedraw
			// repaints the whole control on every resize, and SupportsTransparentBackColor allows
			// a BackColor with alpha below 255.
			SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			this.pnlLayout1.SetDoubleBuffered();
			this.pnlLayout2.SetDoubleBuffered();
			this.pnlLayout3.SetDoubleBuffered();
			this.pnlLayout1.SetDoubleBuffered();
			this.pnlLayout4.SetDoubleBuffered();
			this.pnlLayout5.SetDoubleBuffered();
			this.pnlLayout6.SetDoubleBuffered();
			this.pnlLayout7.SetDoubleBuffered();
			this.pnlLayout8.SetDoubleBuffered();
			this.pnlLayout9.SetDoubleBuffered();
			this.pnlLayout10.SetDoubleBuffered();
			this.cpScanResItemCount.SetDoubleBuffered();
			this.pnlLayout11.SetDoubleBuffered();
			this.customPanel2.SetDoubleBuffered();
			this.pnlLayout12.SetDoubleBuffered();
			this.customPanel3.SetDoubleBuffered();
			this.pnlLayout13.SetDoubleBuffered();
			this.pnlLayout14.SetDoubleBuffered();
			this.cplScanningBottom.SetDoubleBuffered();
			this.pnlLayout15.SetDoubleBuffered();
		}
	}
}
