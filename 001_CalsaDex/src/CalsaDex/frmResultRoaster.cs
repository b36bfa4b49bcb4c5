/*
 * Shows a borderless, topmost popup with a startup scan result, one action button and one close
 * button. The constructor builds the controls, applies shared fonts, sets up logging and places
 * the window in the lower-right corner of the primary screen's working area. On Load, the title,
 * message, button text and icon are chosen from the current language, registration state, setup
 * type, a stored free-cleaning value and IdentityCount, so callers must set IdentityCount before
 * the form loads. The action and close buttons each set a DialogResult for the caller, write
 * registry values through cGlobal and close the form. Most methods catch exceptions and log
 * ex.Message instead of rethrowing.
 */
using ElreTia;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalsaDex
{
    public class frmResultRoaster : Form
	{
		/// <summary>
		/// Drives both the Load layout and the DialogResult: 0 selects the zero-count layout, 1 the
		/// singular title format, and anything above 1 the plural format.
		/// </summary>
		private int identityCount;
		private cLogger logger;
		/// <summary>
		/// Created in the constructor. StoptmrClose disables it as soon as the user presses either
		/// button.
		/// </summary>
		private Timer tmrClose;
		/// <summary>
		/// Stays null until StartHideTimer creates it when the form is closed with the close
		/// button. Its first tick hides the main window.
		/// </summary>
		private Timer tmrHide;
		/// <summary>
		/// Mirrors the checkbox. The registry value derived from it is the inverse, as shown in
		/// chkDontAskAgain_Click.
		/// </summary>
		private bool neverShowDialog;
		private System.ComponentModel.IContainer components;
		private CustomPanel pnlMain;
		private cMultiResButton btnAction;
		private cLabel lblTitle;
		private cLabel lblHighlight;
		private cLabel lblMessage;
		private PictureBox picAlert;
		private cButton btnLogo;
		private cButton btnClose;
		private cLabel lblCaption;
		/// <summary>
		/// Public and hidden by default in InitializeComponent, so any caller that wants it must
		/// make it visible.
		/// </summary>
		public cCheckBox chkDontAskAgain;
        public frmResultRoaster()
		{
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            identityCount = 0;
			logger = new cLogger();
			tmrClose = new Timer();
			tmrHide = null;
			components = null;
			try
			{
				// InitializeComponent must run first because setFonts and the next line
				// dereference the controls it creates. A failure at any step is logged and leaves
				// the form only partly set up.
				InitializeComponent();
				setFonts();
				chkDontAskAgain.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540050372));
				// Runs after setFonts, so a failure inside setFonts is logged before Area and
				// ClassName are filled in.
				FillLoggingDetails();
				// Worked example: a working area of 1920x1040 at (0,0) and a 437x265 form give Top
				// = 1040-265+0-1 = 774 and Left = 1920-437+0-1 = 1482. The form has no border, so
				// Height equals the client height.
				Rectangle rectangle = Screen.PrimaryScreen.WorkingArea;
				Top = ((rectangle.Height - Height) + rectangle.Top - 1);
				Left = ((rectangle.Width - Width) + rectangle.Left - 1);
				TopMost = true;
				cUtility cUtility = new cUtility(this);
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710886187), ex.Message);
			}
		}

		/// <summary>
		/// Can be called more than once. The null check skips the work if the timer is missing, and
		/// disabling an already stopped timer does nothing.
		/// </summary>
		public void StoptmrClose()
		{
			try
			{
				bool flag = tmrClose == null;
				if (!flag)
				{
					tmrClose.Enabled = false;
					tmrClose.Stop();
				}
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964495085), ex.Message);
			}
		}

		/// <summary>
		/// Replaces the designer fonts with cGlobal's shared fonts. Load may later override
		/// lblTitle and lblHighlight for specific languages.
		/// </summary>
		public void setFonts()
		{
			try
			{
				btnAction.SetButtonFont(cGlobal.AppFont14pxSemibold);
                chkDontAskAgain.Font = cGlobal.AppFontSmallRegular;
                lblTitle.Font = cGlobal.AppFontBigBold;
				lblHighlight.Font = cGlobal.AppFontBigBold;
				lblMessage.Font = cGlobal.AppFont13pxSemibold;
				lblCaption.Font = cGlobal.AppFont16pxSemibold;
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204928990), ex.Message);
			}
		}

		/// <summary>
		/// Builds a fresh timer on each call, so the -= line removes nothing from the new instance.
		/// The 1000 ms interval hides the main window about one second after the popup closes.
		/// </summary>
		private void StartHideTimer()
		{
			try
			{
				tmrHide = new Timer();
				tmrHide.Tick -= new EventHandler(tmrHide_Tick);
				tmrHide.Tick += new EventHandler(tmrHide_Tick);
				tmrHide.Interval = 1000;
				tmrHide.Start();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166610562), ex.Message);
			}
		}

		/// <summary>
		/// Copies the global logging switch and labels this logger with an area and class name for
		/// later WriteLog calls.
		/// </summary>
		public void FillLoggingDetails()
		{
			logger.Logging = cGlobal.Logging;
			logger.Area = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113469888));
			logger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735459756);
		}

		/// <summary>
		/// Read by Load and both button handlers, so it must be set before the form is shown.
		/// </summary>
		public int IdentityCount
		{
			get
			{
				return identityCount;
			}
			set
			{
				identityCount = value;
			}
		}

		public bool NeverShowDialog
		{
			get
			{
				return neverShowDialog;
			}
			set
			{
				neverShowDialog = value;
			}
		}

		/// <summary>
		/// The first two registry writes run on every load, whatever branch follows. The layout
		/// then splits first on one language code, then on registration, setup type and count.
		/// </summary>
		private void frmResultRoaster_Load(object sender, EventArgs e)
		{
			try
			{
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162700803), 1, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495283533), cGlobal.GetCurrentDateString(), RegistryValueKind.String);
				// Only for this language code is registration checked. Other languages go to the
				// else branch, which decides by setup type and count alone.
				bool flag = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579269872);
				if (flag)
				{
					flag = cGlobal.cRegDetails.IsRegistered;
					if (!flag)
					{
						flag = (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER);
						if (flag)
						{
							flag = (cGlobal.oSQLiteDB.OneTimeFreeCleaning == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421552617));
							if (flag)
							{
								lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140734898));
							}
							else
							{
								lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734278934));
							}
						}
						else
						{
							// A value strictly above 24.0 hours picks the first title, so exactly
							// 24 picks the second.
							flag = (UserControls.ucScanner.ParseDateToTimeInHours() > 24.0);
							if (flag)
							{
								lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540050742));
							}
							else
							{
								lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118599743));
							}
						}
						// Every unregistered variant here uses an orange title, hides the
						// highlight label and uses the start-scan icon on a 160-wide button.
						lblTitle.ForeColor = System.Drawing.Color.FromArgb(235, 81, 0);
						lblHighlight.Visible = false;
						lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143220986));
						btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118861226));
						btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_start_scan_icon;
						btnAction.TextLeft = 35f;
						btnAction.Width = 160;
						btnAction.Invalidate();
					}
					else
					{
						// For a positive count, the string from LoadString is used as a format
						// whose placeholder receives the count as text, for example "3" when
						// identityCount is 3.
						flag = (identityCount > 0);
						if (flag)
						{
							flag = (identityCount == 1);
							if (flag)
							{
								lblTitle.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266134687)), Convert.ToString(identityCount));
							}
							else
							{
								lblTitle.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41052122)), Convert.ToString(identityCount));
							}
							lblTitle.ForeColor = System.Drawing.Color.Red;
							lblHighlight.Visible = false;
							lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916695102));
							btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488842059));
							btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_right_mark;
							btnAction.Width = 160;
							btnAction.TextLeft = 35f;
							btnAction.Invalidate();
						}
						else
						{
							lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009190910));
							lblHighlight.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993094496));
							lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521718088));
							btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405588862)).ToUpper();
							lblTitle.ForeColor = System.Drawing.Color.Black;
							lblHighlight.Visible = true;
							lblHighlight.ForeColor = System.Drawing.Color.FromArgb(255, 78, 0);
							// Places the highlight label directly right of the title. lblTitle is
							// AutoSize, so its Width follows the text just set: a title at (47,13)
							// that is 120 wide puts the highlight at (167,13).
							cLabel highlightLabel = lblHighlight;
							Point location = lblTitle.Location;
							int num = location.X + lblTitle.Width;
							location = lblTitle.Location;
							highlightLabel.Location = new Point(num, location.Y);
							btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_start_scan_icon;
							btnAction.TextLeft = 40f;
							btnAction.Width = 190;
							btnAction.Invalidate();
						}
					}
				}
				else
				{
					// For other languages, the one-time email setup type always shows the
					// free-cleaning layout, whatever IdentityCount is.
					flag = (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER);
					if (flag)
					{
						flag = (cGlobal.oSQLiteDB.OneTimeFreeCleaning == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056169641));
						if (flag)
						{
							lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126650961));
						}
						else
						{
							lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394663470));
						}
						lblTitle.ForeColor = System.Drawing.Color.FromArgb(235, 81, 0);
						lblHighlight.Visible = false;
						lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060482972));
						btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417121544));
						btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_start_scan_icon;
						btnAction.Invalidate();
					}
					else
					{
						flag = (identityCount > 0);
						if (flag)
						{
							flag = (identityCount == 1);
							if (flag)
							{
								lblTitle.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198809987)), Convert.ToString(identityCount));
							}
							else
							{
								lblTitle.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616321121)), Convert.ToString(identityCount));
							}
							lblTitle.ForeColor = System.Drawing.Color.Red;
							lblHighlight.Visible = false;
							lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714338469));
							btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143339992));
							btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_right_mark;
							btnAction.Width = 160;
							btnAction.TextLeft = 35f;
							btnAction.Invalidate();
						}
						else
						{
							lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126650735));
							lblHighlight.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103194638));
							lblMessage.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128467104));
							btnAction.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976909748)).ToUpper();
							lblTitle.ForeColor = System.Drawing.Color.Black;
							lblHighlight.Visible = true;
							lblHighlight.ForeColor = System.Drawing.Color.FromArgb(255, 78, 0);
							cLabel highlightLabel2 = lblHighlight;
							Point location = lblTitle.Location;
							int num2 = location.X + lblTitle.Width;
							location = lblTitle.Location;
							highlightLabel2.Location = new Point(num2, location.Y);
							btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_start_scan_icon;
							btnAction.TextLeft = 40f;
							btnAction.Width = 190;
							btnAction.Invalidate();
							// Only this zero-count branch has the extra check. For one language
							// code on a non-standard DPI, it widens the button to 230 and
							// reapplies its font so the longer text fits.
							flag = (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null);
							if (flag)
							{
								string text = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
								flag = (text != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417099658));
								if (flag)
								{
									flag = (text == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546413450));
									if (flag)
									{
										flag = cGlobal.IsStandardDpi();
										if (!flag)
										{
											btnAction.SetButtonFont(cGlobal.AppFont14pxSemibold);
											btnAction.TextLeft = 40f;
											btnAction.Width = 230;
											btnAction.Invalidate();
										}
									}
								}
							}
						}
					}
				}
				// Runs after every branch. For two language codes it switches the title to the
				// small bold font and the highlight to the big bold font, undoing part of
				// setFonts.
				flag = (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null);
				if (flag)
				{
					string text2 = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
					flag = (text2 != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710859293));
					if (flag)
					{
						flag = (text2 == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897710495));
						if (flag)
						{
							flag = (IdentityCount > 1000);
							if (flag)
							{
								lblTitle.Font = cGlobal.AppFontSmallBold;
							}
							else
							{
								lblTitle.Font = cGlobal.AppFontSmallBold;
							}
							lblHighlight.Font = cGlobal.AppFontBigBold;
						}
						flag = (text2 == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298991100));
						if (flag)
						{
							flag = (IdentityCount > 1000);
							if (flag)
							{
								lblTitle.Font = cGlobal.AppFontSmallBold;
							}
							else
							{
								lblTitle.Font = cGlobal.AppFontSmallBold;
							}
							lblHighlight.Font = cGlobal.AppFontBigBold;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// On an exception, the form still shows with whatever texts were assigned before
				// the failure.
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009247368), ex.Message);
			}
		}

		/// <summary>
		/// Gives the caller Abort when results exist and Cancel when none were found, so these two
		/// cases can be told apart from the action button's OK and Retry.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				bool flag = IdentityCount > 0;
				if (flag)
				{
					DialogResult = DialogResult.Abort;
				}
				else
				{
					DialogResult = DialogResult.Cancel;
				}
				StoptmrClose();
				// tmrHide is not added to components, so disposing this form does not stop it. Its
				// tick still hides the main window after Close.
				StartHideTimer();
				cGlobal.MainForm.BrowserStartupCountNag();
				// Resets two DWORD registry values to 0. btnAction_Click writes the same pair.
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505048637), 0, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986030358), 0, RegistryValueKind.DWord);
				Close();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236575273), ex.Message);
			}
		}

		/// <summary>
		/// Stops itself on the first tick, so it runs once. It clears the popup and startup-scan
		/// flags, then hides the main window and marks it as in the tray.
		/// </summary>
		private void tmrHide_Tick(object sender, EventArgs e)
		{
			try
			{
				cGlobal.IsPopupActive = false;
				tmrHide.Enabled = false;
				tmrHide.Stop();
				cGlobal.IsStartupScan = false;
				cGlobal.bHiddenToTray = true;
				cGlobal.MainForm.Hide();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186755163), ex.Message);
			}
		}

		/// <summary>
		/// Lets outside code close the popup with Abort, without the close button's hide timer, nag
		/// call or registry writes.
		/// </summary>
		public void closeDialog()
		{
			try
			{
				DialogResult = DialogResult.Abort;
				Close();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910170757), ex.Message);
			}
		}

		/// <summary>
		/// Writes the inverse of the checkbox: checked stores 0 and unchecked stores 1.
		/// </summary>
		private void chkDontAskAgain_Click(object sender, EventArgs e)
		{
			try
			{
				neverShowDialog = chkDontAskAgain.Checked;
				string text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964322915);
				int value;
				if (!NeverShowDialog)
				{
					value = 1;
				}
				else
				{
					value = 0;
				}
				cGlobal.SetRegistryValue(text, value, RegistryValueKind.DWord);
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -783465), ex.Message);
			}
		}

		/// <summary>
		/// Sets UserActed first, so it is recorded even if a later step throws.
		/// </summary>
		private void btnAction_Click(object sender, EventArgs e)
		{
			try
			{
				cGlobal.UserActed = true;
				StoptmrClose();
				bool flag = cGlobal.cRegDetails.IsRegistered;
				// Unregistered users get a browser opened on a URL from BuildUrl, the upgrade flag
				// set, and OK whatever the count. Registered users get OK with results and Retry
				// without.
				if (!flag)
				{
					System.Diagnostics.Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521721424)));
					cGlobal.isStartupUpgradeNow = true;
					flag = (IdentityCount > 0);
					if (flag)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
					else
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
				else
				{
					flag = (IdentityCount > 0);
					if (flag)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
					else
					{
						DialogResult = DialogResult.Retry;
						Close();
					}
				}
				// Close does not end this method, so the nag call and registry writes below still
				// run after the form closes.
				cGlobal.MainForm.BrowserStartupCountNag();
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546379160), 0, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917912512), 0, RegistryValueKind.DWord);
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593980279), ex.Message);
			}
		}

		/// <summary>
		/// Disposes only the designer container, which stays null because the constructor clears
		/// it, before the base Form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && components != null;
			if (flag)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a 437x265 borderless form with manual start position, so the Top and
		/// Left set in the constructor take effect. The Load, button and checkbox handlers are
		/// wired here, and each BeginInit and SuspendLayout is paired with its EndInit and
		/// ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmResultRoaster));
			chkDontAskAgain = new cCheckBox();
			btnLogo = new cButton();
			pnlMain = new CustomPanel();
			picAlert = new PictureBox();
			lblTitle = new cLabel();
			lblHighlight = new cLabel();
			lblMessage = new cLabel();
			btnAction = new cMultiResButton();
			btnClose = new cButton();
			lblCaption = new cLabel();
			((System.ComponentModel.ISupportInitialize)btnLogo).BeginInit();
			pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picAlert).BeginInit();
			((System.ComponentModel.ISupportInitialize)btnAction).BeginInit();
			((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
			SuspendLayout();
			chkDontAskAgain.BackColor = System.Drawing.Color.Transparent;
			chkDontAskAgain.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434761752), 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			chkDontAskAgain.Location = new Point(14, 236);
			chkDontAskAgain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236515589);
			chkDontAskAgain.Size = new System.Drawing.Size(363, 23);
			chkDontAskAgain.TabIndex = 8;
			chkDontAskAgain.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813827261);
			chkDontAskAgain.UseCompatibleTextRendering = true;
			chkDontAskAgain.UseVisualStyleBackColor = false;
			chkDontAskAgain.Visible = false;
			chkDontAskAgain.Click += new EventHandler(chkDontAskAgain_Click);
			btnLogo.BackColor = System.Drawing.Color.Transparent;
			btnLogo.Cursor = Cursors.Hand;
			btnLogo.DecreaseFontSizeAccordingToContent = true;
			btnLogo.DialogResult = DialogResult.None;
			btnLogo.DisabledFont = null;
			btnLogo.DisabledForeColor = System.Drawing.Color.Empty;
			btnLogo.DisabledIcon = null;
			btnLogo.DisabledImage = null;
			btnLogo.DownFont = null;
			btnLogo.DownForeColor = System.Drawing.Color.Empty;
			btnLogo.DownIcon = null;
			btnLogo.DownImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813945361))));
			btnLogo.HoverFont = null;
			btnLogo.HoverForeColor = System.Drawing.Color.Empty;
			btnLogo.HoverIcon = null;
			btnLogo.HoverImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265991321))));
			btnLogo.IconLeft = 0f;
			btnLogo.IconTop = 0f;
			btnLogo.InitialImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917796412))));
			btnLogo.Location = new Point(9, 10);
			btnLogo.MinimumFontSize = 7f;
			btnLogo.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53140913);
			btnLogo.NormalFont = null;
			btnLogo.NormalForeColor = System.Drawing.Color.Empty;
			btnLogo.NormalIcon = null;
			btnLogo.NormalImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910024651))));
			btnLogo.Size = new System.Drawing.Size(19, 19);
			btnLogo.TabIndex = 15;
			btnLogo.TabStop = false;
			btnLogo.TextLeft = 0f;
			btnLogo.TextTop = 0f;
			btnLogo.UseIconLeft = false;
			btnLogo.UseIconTop = false;
			btnLogo.UseTextLeft = false;
			btnLogo.UseTextTop = false;
			pnlMain.BackColor = System.Drawing.Color.Transparent;
			pnlMain.BackColor2 = System.Drawing.Color.Transparent;
			pnlMain.BorderColor = System.Drawing.Color.Transparent;
			pnlMain.Controls.Add(picAlert);
			pnlMain.Controls.Add(lblTitle);
			pnlMain.Controls.Add(lblHighlight);
			pnlMain.Controls.Add(lblMessage);
			pnlMain.Controls.Add(btnAction);
			pnlMain.Curvature = 1;
			pnlMain.Location = new Point(1, 36);
			pnlMain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103372900);
			pnlMain.Size = new System.Drawing.Size(435, 193);
			pnlMain.TabIndex = 0;
			picAlert.Image = CalsaDex.Properties.Resources.startup_alert_icon;
			picAlert.Location = new Point(17, 12);
			picAlert.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651398075);
			picAlert.Size = new System.Drawing.Size(23, 20);
			picAlert.TabIndex = 77;
			picAlert.TabStop = false;
			lblTitle.AlternateFont = null;
			lblTitle.AutoSize = true;
			lblTitle.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772406532), 11f, FontStyle.Bold, GraphicsUnit.Pixel);
			lblTitle.ForeColor = System.Drawing.Color.Black;
			lblTitle.Location = new Point(47, 13);
			lblTitle.MainFont = null;
			lblTitle.Margin = new Padding(1, 0, 1, 0);
			lblTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276339814);
			lblTitle.Size = new System.Drawing.Size(10, 17);
			lblTitle.TabIndex = 0;
			lblTitle.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(717686496 ^ -978654582 ^ -278019850);
			lblTitle.UseCompatibleTextRendering = true;
			lblHighlight.AlternateFont = null;
			lblHighlight.AutoEllipsis = true;
			lblHighlight.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941878740), 11f, FontStyle.Bold, GraphicsUnit.Pixel);
			lblHighlight.ForeColor = System.Drawing.Color.FromArgb(199, 43, 43);
			lblHighlight.Location = new Point(109, 13);
			lblHighlight.MainFont = null;
			lblHighlight.Margin = new Padding(1, 0, 1, 0);
			lblHighlight.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593980365);
			lblHighlight.Size = new System.Drawing.Size(318, 24);
			lblHighlight.TabIndex = 1;
			lblHighlight.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853220842);
			lblHighlight.UseCompatibleTextRendering = true;
			lblMessage.AlternateFont = null;
			lblMessage.AutoEllipsis = true;
			lblMessage.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052030719), 11f, FontStyle.Bold, GraphicsUnit.Pixel);
			lblMessage.ForeColor = System.Drawing.Color.Black;
			lblMessage.Location = new Point(17, 45);
			lblMessage.MainFont = null;
			lblMessage.Margin = new Padding(1, 0, 1, 0);
			lblMessage.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121657856);
			lblMessage.Size = new System.Drawing.Size(410, 91);
			lblMessage.TabIndex = 2;
			lblMessage.UseCompatibleTextRendering = true;
			lblMessage.UseMnemonic = false;
			btnAction.BackColor = System.Drawing.Color.Transparent;
			btnAction.Cursor = Cursors.Hand;
			btnAction.DecreaseFontSizeAccordingToContent = true;
			btnAction.DialogResult = DialogResult.None;
			btnAction.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78444680), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAction.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
			btnAction.DisabledIcon = null;
			btnAction.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925507975), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAction.DownForeColor = System.Drawing.Color.White;
			btnAction.DownIcon = null;
			btnAction.DownShiftToBottom = 0;
			btnAction.DownShiftToRight = 0;
			btnAction.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800886128), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAction.ForeColor = System.Drawing.Color.White;
			btnAction.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916543492), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAction.HoverForeColor = System.Drawing.Color.White;
			btnAction.HoverIcon = null;
			btnAction.IconLeft = 15f;
			btnAction.IconTop = 0f;
			btnAction.ImageContainsDisableImage = false;
			btnAction.ImeMode = ImeMode.NoControl;
			btnAction.LeftImage = CalsaDex.Properties.Resources.startup_button_main_left;
			btnAction.Location = new Point(17, 146);
			btnAction.MiddleImage = CalsaDex.Properties.Resources.startup_button_main_middle;
			btnAction.MinimumFontSize = 7f;
			btnAction.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236632797);
			btnAction.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902759063), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAction.NormalForeColor = System.Drawing.Color.White;
			btnAction.NormalIcon = CalsaDex.Properties.Resources.startup_right_mark;
			btnAction.RightImage = CalsaDex.Properties.Resources.startup_button_main_right;
			btnAction.Size = new System.Drawing.Size(202, 39);
			btnAction.TabIndex = 76;
			btnAction.TabStop = false;
			btnAction.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730216130);
			btnAction.TextLeft = 35f;
			btnAction.TextTop = 2f;
			btnAction.ThreePartImage = true;
			btnAction.UseIconLeft = true;
			btnAction.UseIconTop = false;
			btnAction.UseTextLeft = true;
			btnAction.UseTextTop = false;
			btnAction.Click += new EventHandler(btnAction_Click);
			btnClose.BackColor = System.Drawing.Color.Transparent;
			btnClose.Cursor = Cursors.Hand;
			btnClose.DecreaseFontSizeAccordingToContent = true;
			btnClose.DialogResult = DialogResult.None;
			btnClose.DisabledFont = null;
			btnClose.DisabledForeColor = System.Drawing.Color.Empty;
			btnClose.DisabledIcon = null;
			btnClose.DisabledImage = null;
			btnClose.DownFont = null;
			btnClose.DownForeColor = System.Drawing.Color.Empty;
			btnClose.DownIcon = null;
			btnClose.DownImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672403498))));
			btnClose.DownShiftToBottom = 0;
			btnClose.DownShiftToRight = 0;
			btnClose.HoverFont = null;
			btnClose.HoverForeColor = System.Drawing.Color.Empty;
			btnClose.HoverIcon = null;
			btnClose.HoverImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955095573))));
			btnClose.IconLeft = 0f;
			btnClose.IconTop = 0f;
			btnClose.Location = new Point(415, 12);
			btnClose.MinimumFontSize = 7f;
			btnClose.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929788527);
			btnClose.NormalFont = null;
			btnClose.NormalForeColor = System.Drawing.Color.Empty;
			btnClose.NormalIcon = null;
			btnClose.NormalImage = ((Image)(componentResourceManager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128469566))));
			btnClose.Size = new System.Drawing.Size(13, 13);
			btnClose.TabIndex = 14;
			btnClose.TabStop = false;
			btnClose.TextLeft = 0f;
			btnClose.TextTop = 0f;
			btnClose.UseIconLeft = false;
			btnClose.UseIconTop = false;
			btnClose.UseTextLeft = false;
			btnClose.UseTextTop = false;
			btnClose.Click += new EventHandler(btnClose_Click);
			lblCaption.AlternateFont = null;
			lblCaption.BackColor = System.Drawing.Color.Transparent;
			lblCaption.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800923654), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCaption.ForeColor = System.Drawing.Color.White;
			lblCaption.ImageAlign = ContentAlignment.TopCenter;
			lblCaption.Location = new Point(33, 7);
			lblCaption.MainFont = null;
			lblCaption.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53211255);
			lblCaption.Size = new System.Drawing.Size(246, 22);
			lblCaption.TabIndex = 5;
			lblCaption.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136954595);
			lblCaption.UseCompatibleTextRendering = true;
			AutoScaleMode = AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			BackgroundImage = CalsaDex.Properties.Resources.startup_BackgroundImage;
			BackgroundImageLayout = ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(437, 265);
			Controls.Add(chkDontAskAgain);
			Controls.Add(btnLogo);
			Controls.Add(pnlMain);
			Controls.Add(btnClose);
			Controls.Add(lblCaption);
			DoubleBuffered = true;
			Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772406532), 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.None;
			Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113578380);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955186445);
			TopMost = true;
			Load += new EventHandler(frmResultRoaster_Load);
			((System.ComponentModel.ISupportInitialize)btnLogo).EndInit();
			pnlMain.ResumeLayout(false);
			pnlMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picAlert).EndInit();
			((System.ComponentModel.ISupportInitialize)btnAction).EndInit();
			((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
			ResumeLayout(false);
		}
	}
}
