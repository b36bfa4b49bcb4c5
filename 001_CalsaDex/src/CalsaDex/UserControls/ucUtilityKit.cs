using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
	[ComVisible(true), PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class ucUtilityKit : UserControl
	{
		private IContainer components;

		private CustomPanel pnlHeader;

		private PictureBox picLogo;

		private cLabel lblHeading;

		private Label lblPoweredBy;

		private ucProducts[] products;

		private frmMains mainForm;

		private cLogger logger;

		private string languageName;

		public ucUtilityKit()
		{
			this.components = null;
			this.products = null;
			this.mainForm = null;
			this.logger = new cLogger();
			// This is the thread culture's three-letter code. It is separate from the settings
			// LanguageCode that the rest of the layout checks, and it is used only for the install
			// button position.
			this.languageName = Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName.ToLower();
			this.InitializeComponent();
		}

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlHeader = new CustomPanel();
			this.lblPoweredBy = new Label();
			this.lblHeading = new cLabel();
			this.picLogo = new PictureBox();
			this.pnlHeader.SuspendLayout();
			((ISupportInitialize)this.picLogo).BeginInit();
			base.SuspendLayout();
			this.pnlHeader.BackColor = Color.FromArgb(246, 246, 246);
			this.pnlHeader.Controls.Add(this.lblPoweredBy);
			this.pnlHeader.Controls.Add(this.lblHeading);
			this.pnlHeader.Controls.Add(this.picLogo);
			this.pnlHeader.Location = new System.Drawing.Point(40, 7);
			this.pnlHeader.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53103021);
			this.pnlHeader.Size = new System.Drawing.Size(746, 61);
			this.pnlHeader.TabIndex = 0;
			this.lblPoweredBy.AutoSize = true;
			this.lblPoweredBy.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75625455), 22f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.lblPoweredBy.ForeColor = Color.Black;
			this.lblPoweredBy.Location = new System.Drawing.Point(422, 18);
			this.lblPoweredBy.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002458721);
			this.lblPoweredBy.Size = new System.Drawing.Size(159, 26);
			this.lblPoweredBy.TabIndex = 2;
			this.lblPoweredBy.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103102807);
			this.lblHeading.AlternateFont = null;
			this.lblHeading.AutoSize = true;
			this.lblHeading.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100228554), 22f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblHeading.ForeColor = Color.FromArgb(77, 77, 77);
			this.lblHeading.Location = new System.Drawing.Point(53, 17);
			this.lblHeading.MainFont = null;
			this.lblHeading.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236572026);
			this.lblHeading.Size = new System.Drawing.Size(404, 31);
			this.lblHeading.TabIndex = 1;
			this.lblHeading.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653217612);
			this.lblHeading.UseCompatibleTextRendering = true;
			this.picLogo.Location = new System.Drawing.Point(12, 6);
			this.picLogo.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056149105);
			this.picLogo.Size = new System.Drawing.Size(45, 50);
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(246, 246, 246);
			base.Controls.Add(this.pnlHeader);
			base.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565072709);
			base.Size = new System.Drawing.Size(803, 511);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((ISupportInitialize)this.picLogo).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Must run after the control has been placed in its parent, because the parent is cast to
		/// frmMains. Any other parent type throws InvalidCastException. The steps run in order:
		/// strings and fonts, then the three-slot card array, then the installed state, then
		/// layout. ArrangeProducts sorts by the IsInstalled values that RefreshDetails writes.
		/// </summary>
		public void InitControl()
		{
			if (this.mainForm == null)
			{
				this.mainForm = (frmMains)base.Parent;
			}
			ControlCollection controls = base.Controls;
			this.LoadStrings();
			// A fresh array is created on each call, so calling again adds new cards to Controls
			// without removing the previous ones.
			this.products = new ucProducts[3];
			this.RefreshDetails(true);
			this.ArrangeProducts();
		}

		/// <summary>
		/// When isRefreshNormal is true, this re-reads the install state of every known utility and
		/// stores the button caption, installed flag and install path on each entry. When it is
		/// false, it runs the updater's utility-kit check instead and leaves the entries unchanged.
		/// </summary>
		public void RefreshDetails(bool isRefreshNormal)
		{
			if (isRefreshNormal)
			{
				string str = cResourceManager.LoadString(IdSecureUI.CalsaDex_uc_Strings_For_Installed);
				string str1 = cResourceManager.LoadString(IdSecureUI.CalsaDex_uc_Strings_For_Install);
				foreach (KeyValuePair<short, cUtilitiesDetails> utility in cGlobal.dictUtilities)
				{
					int num = 0;
					cEnums.PBInstalledState notInstalled = cEnums.PBInstalledState.NotInstalled;
					string empty = string.Empty;
					string productkey = utility.Value.Productkey;
					string productFolder = utility.Value.ProductFolder;
					string productexe = utility.Value.Productexe;
					string productkeyVal = utility.Value.ProductkeyVal;
					string scanparams = utility.Value.Scanparams;
					// The installed state, a numeric output and the install path come back through
					// out parameters, and the path is stored as CompletePath.
					cGlobalSettings.oScanSettings.GetProductDetails(out notInstalled, out num, productkey, productFolder, productexe, productkeyVal, out empty);
					KeyValuePair<short, cUtilitiesDetails> value = utility;
					// Any state other than Installed gets the "Install" caption.
					value.Value.ButtonText = (notInstalled != cEnums.PBInstalledState.Installed ? str1 : str);
					KeyValuePair<short, cUtilitiesDetails> keyValuePair = utility;
					keyValuePair.Value.IsInstalled = (notInstalled == cEnums.PBInstalledState.Installed ? true : false);
					utility.Value.CompletePath = empty;
				}
				return;
			}
			(new cUpdator()).Check_Utility_kit();
		}

		/// <summary>
		/// Fills the header texts, then chooses fonts and the PoweredBy label's position for the
		/// current interface language.
		/// </summary>
		public void LoadStrings()
		{
			// The localized title is inserted into a format string, so that format must contain a
			// {0} placeholder.
			this.lblHeading.Text = string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672579010), cResourceManager.LoadString(IdSecureUI.CalsaDex_frmMains_UtilityKit_Title));
			this.lblPoweredBy.Text = cResourceManager.LoadString(IdSecureUI.CalsaDex_ucUtilityKit_Powered_By);
			int num = 0;
			if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103366594) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916537098))
			{
				this.lblHeading.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488884119), 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				this.lblPoweredBy.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653217744), 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				// num holds the heading's right edge, computed from its width before the
				// MeasureText resize below. PoweredBy starts at that X.
				num = this.lblHeading.Width + this.lblHeading.Location.X;
			}
			else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625869147))
			{
				this.lblHeading.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616462611), 14.75f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				this.lblPoweredBy.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692126858), 14.75f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				num = this.lblHeading.Width + this.lblHeading.Location.X;
			}
			else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589868440) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511993068) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860267052) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298989454) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156909272))
			{
				this.lblHeading.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -382006066), 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				this.lblPoweredBy.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701439921), 18f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				num = this.lblHeading.Width + this.lblHeading.Location.X;
			}
			else if (cGlobalSettings.oScanSettings.LanguageCode != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119767572))
			{
				num = this.lblHeading.Width + this.lblHeading.Location.X;
			}
			else
			{
				// This language also moves the heading left to X=35.
				this.lblHeading.Location = new System.Drawing.Point(35, this.lblHeading.Location.Y);
				this.lblHeading.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40914600), 22f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				this.lblPoweredBy.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24174125), 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
				num = this.lblHeading.Width + this.lblHeading.Location.X;
			}
			cLabel _cLabel = this.lblHeading;
			// The heading's width is reset to fit the text in its current font.
			Size size = TextRenderer.MeasureText(this.lblHeading.Text, this.lblHeading.Font);
			_cLabel.Width = size.Width;
			int y = this.lblHeading.Location.Y;
			// Only one language drops the PoweredBy label 4 px below the heading's Y.
			if (cGlobalSettings.oScanSettings.LanguageCode != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143361882))
			{
				this.lblPoweredBy.Location = new System.Drawing.Point(num, y);
				return;
			}
			this.lblPoweredBy.Location = new System.Drawing.Point(num, y + 4);
		}

		/// <summary>
		/// Lays out up to three product cards, not-installed utilities first. The first card is
		/// full width (764x178 at 20,65). Each later card moves the running Y by 21 + 163 = 184, so
		/// the second card sits at (20,249) and the third sits beside it at (415,249), each
		/// 366x178.
		/// </summary>
		private void ArrangeProducts()
		{
			try
			{
				int num = 65;
				int num1 = 0;
				int num2 = 0;
				// OrderBy on Convert.ToInt16(IsInstalled) maps false to 0 and true to 1, so
				// uninstalled utilities come first. OrderBy is stable, so ties keep the
				// dictionary's enumeration order. This relies on RefreshDetails having set
				// IsInstalled beforehand.
				foreach (KeyValuePair<short, cUtilitiesDetails> utility in 
					from x in cGlobal.dictUtilities
					orderby Convert.ToInt16(x.Value.IsInstalled)
					select x)
				{
					num2++;
					// Priority follows the display order, starting at 1, for each entry the loop
					// reaches.
					utility.Value.Priority = Convert.ToInt16(num2);
					this.products[num1] = new ucProducts(utility.Value);
					if (num1 > 2)
					{
						break;
					}
					// Cards after the first are compact. Key benefits are hidden, the image
					// shrinks to 90x90 and the title is capped at 225 px wide so that it wraps
					// beside the image.
					if (num1 > 0)
					{
						this.products[num1].Size = new System.Drawing.Size(366, 178);
						this.products[num1].pnlKeybenifit.Visible = false;
						this.products[num1].lblTitle.MaximumSize = new System.Drawing.Size(225, 0);
						this.products[num1].lblname.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917828708), 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
						this.products[num1].lblname.Location = new System.Drawing.Point(126, 12);
						this.products[num1].lblKeybenefits.Visible = false;
						this.products[num1].lblTitle.Location = new System.Drawing.Point(127, 40);
						this.products[num1].imgProduct.Size = new System.Drawing.Size(90, 90);
						if (this.languageName == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223697378))
						{
							this.products[num1].cBtnInstall.Location = new System.Drawing.Point(150, 82);
						}
						else
						{
							this.products[num1].cBtnInstall.Location = new System.Drawing.Point(130, 80);
						}
						this.products[num1].cBtnInstall.Size = new System.Drawing.Size(125, 38);
						// The progress bar takes the install button's exact position and size, so
						// it covers the button while an install is running.
						CustomPbar.ucPbar _ucPbar = this.products[num1].pProgressbar;
						Point location = this.products[num1].cBtnInstall.Location;
						int num3 = location.X;
						location = this.products[num1].cBtnInstall.Location;
						_ucPbar.Location = new System.Drawing.Point(num3, location.Y);
						this.products[num1].pProgressbar.Size = new System.Drawing.Size(this.products[num1].cBtnInstall.Width, this.products[num1].cBtnInstall.Height);
						this.products[num1].pnlPrivacyPolicy.MaximumSize = new System.Drawing.Size(350, 24);
						// Only for this language are the privacy link and its joining label shown,
						// and only while the product is not installed. Other languages always hide
						// both.
						if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413500853))
						{
							if (this.products[num1].nIsInstalled)
							{
								this.products[num1].lnkPrivacy.Visible = false;
								this.products[num1].lbland.Visible = false;
							}
							else
							{
								this.products[num1].lnkPrivacy.Visible = true;
								this.products[num1].lbland.Visible = true;
								this.products[num1].lblPrivacyPolicy.Location = new System.Drawing.Point(this.products[num1].lblPrivacyPolicy.Location.X, this.products[num1].lblPrivacyPolicy.Location.Y - 5);
							}
							this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 1);
						}
						else
						{
							this.products[num1].lnkPrivacy.Visible = false;
							this.products[num1].lbland.Visible = false;
							this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
						}
						// The index decides the column. Index 2 goes in the right-hand column on
						// the same row as index 1, so num is not used for its Y.
						if (num1 == 2)
						{
							this.products[num1].Location = new System.Drawing.Point(415, 249);
							if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37919913))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236560260) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955212413))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056168825) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471377705) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414005530))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561762869))
							{
								if (this.logger.IsWindowsXP())
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(15, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
								else
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422122936))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521416006) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999990447))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								this.products[num1].lblPrivacyPolicy.Location = new System.Drawing.Point(this.products[num1].lblPrivacyPolicy.Location.X, this.products[num1].lblPrivacyPolicy.Location.Y - 2);
							}
						}
						else
						{
							// Index 1 uses the running Y, which is 249 after the first card.
							this.products[num1].Location = new System.Drawing.Point(20, num);
							if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772396622))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156910830) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637285217))
							{
								if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198959759))
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
								else
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -511993060) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198960301) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917822728))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414006084))
							{
								if (this.logger.IsWindowsXP())
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
								else
								{
									this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								}
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637285173))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							}
							else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119766034) || cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271886580))
							{
								this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
								this.products[num1].lblPrivacyPolicy.Location = new System.Drawing.Point(this.products[num1].lblPrivacyPolicy.Location.X, this.products[num1].lblPrivacyPolicy.Location.Y - 2);
							}
						}
						if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955218915))
						{
							this.products[num1].pnlPrivacyPolicy.Location = new System.Drawing.Point(128, this.products[num1].pnlPrivacyPolicy.Location.Y - 4);
							this.products[num1].linkEULA.Location = new System.Drawing.Point(this.products[num1].linkEULA.Location.X, this.products[num1].linkEULA.Location.Y - 3);
							// The lbland label starts at (2,11) and is sized to its measured text.
							// lnkPrivacy then starts 3 px before lbland's right edge, so the two
							// read as one phrase. For example, a 30 px wide label puts the link at
							// X = 2 + 30 - 3 = 29.
							int num5 = 2;
							int num6 = 11;
							this.products[num1].lbland.Location = new System.Drawing.Point(num5, num6);
							this.products[num1].lbland.Width = TextRenderer.MeasureText(this.products[num1].lbland.Text, this.products[num1].lbland.Font).Width;
							num5 = num5 + this.products[num1].lbland.Width - 3;
							this.products[num1].lnkPrivacy.Location = new System.Drawing.Point(num5, num6);
							this.products[num1].lblPrivacyPolicy.Location = new System.Drawing.Point(this.products[num1].lblPrivacyPolicy.Location.X, this.products[num1].lblPrivacyPolicy.Location.Y + 2);
						}
						else if (cGlobalSettings.oScanSettings.LanguageCode == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539943944))
						{
							// The privacy panel grows by 4 px here so that the EULA link, pushed
							// 11 px down, stays inside it.
							this.products[num1].pnlPrivacyPolicy.Size = new System.Drawing.Size(this.products[num1].pnlPrivacyPolicy.Size.Width, this.products[num1].pnlPrivacyPolicy.Size.Height + 4);
							this.products[num1].linkEULA.Location = new System.Drawing.Point(1, this.products[num1].linkEULA.Location.Y + 11);
						}
						else
						{
							this.products[num1].linkEULA.Location = new System.Drawing.Point(1, this.products[num1].linkEULA.Location.Y + 10);
						}
					}
					else
					{
						// The first card keeps its key-benefit area and hides the short title,
						// because it has the full width available.
						this.products[num1].Size = new System.Drawing.Size(764, 178);
						this.products[num1].Location = new System.Drawing.Point(20, num);
						this.products[num1].lblTitle.Visible = false;
					}
					// Clips each card to a rectangle with 8 px arcs at the corners. The clip is
					// built from the card's final Width and Height, so it must come after the size
					// is set above.
					Rectangle rectangle = new Rectangle(0, 0, this.products[num1].Width, this.products[num1].Height);
					GraphicsPath graphicsPath = new GraphicsPath();
					int num4 = 8;
					graphicsPath.AddArc(rectangle.X, rectangle.Y, num4, num4, 180f, 90f);
					graphicsPath.AddArc(rectangle.X + rectangle.Width - num4, rectangle.Y, num4, num4, 270f, 90f);
					graphicsPath.AddArc(rectangle.X + rectangle.Width - num4, rectangle.Y + rectangle.Height - num4, num4, num4, 0f, 90f);
					graphicsPath.AddArc(rectangle.X, rectangle.Y + rectangle.Height - num4, num4, num4, 90f, 90f);
					this.products[num1].Region = new System.Drawing.Region(graphicsPath);
					base.Controls.Add(this.products[num1]);
					this.products[num1].Visible = true;
					this.products[num1].BringToFront();
					// 21 is the gap between rows and 163 is the step height used for the Y offset.
					num = num + 21 + 163;
					num1++;
				}
			}
			catch (Exception exception)
			{
				// Any exception here only gets logged, and cards already added stay on screen.
				this.logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90161953), this, exception.Message));
			}
		}

		public void DiableEnableControls(bool isDisable, int nScreenID)
		{
		}
	}
}
